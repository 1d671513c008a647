/*
 * Writes a minimal .xlsx package by hand. Write opens a zip at path and writes one worksheet part
 * per sheet. While doing so it builds the content-type list, the workbook sheet list and the
 * workbook relationships. It then writes those shared parts and a fixed stylesheet. Sheet names
 * pass through SheetName with one case-insensitive set per call, so repeated names get suffixes.
 * SheetXml turns rows into cells addressed by Column, with text passed through Escape. Every part
 * goes through Part as UTF-8.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Text;

namespace MelraRia.GSTReturns
{
    /// <summary>
    /// Writes sheets to an .xlsx file (SpreadsheetML parts in a zip). Numbers become numeric
    /// cells, everything else inline text; the first row of each sheet is shown bold.
    /// </summary>
    internal static class GstOpenXmlWorkbook
    {
        /// <summary>
        /// The SpreadsheetML namespace shared by the workbook, each worksheet and the stylesheet.
        /// </summary>
        const string MainNs = "http://schemas.openxmlformats.org/spreadsheetml/2006/main";
        const string RelNs = "http://schemas.openxmlformats.org/officeDocument/2006/relationships";
        const string PkgRelNs = "http://schemas.openxmlformats.org/package/2006/relationships";

        public static void Write(string path, IList<GstWorkbookSheet> sheets)
        {
            // The check comes before the FileStream opens, so bad input leaves any existing file
            // at path untouched.
            if (sheets == null || sheets.Count == 0) throw new ArgumentException("At least one worksheet is required.");
            StringBuilder types = new StringBuilder("<?xml version=\"1.0\" encoding=\"UTF-8\" standalone=\"yes\"?><Types xmlns=\"http://schemas.openxmlformats.org/package/2006/content-types\">"
                + "<Default Extension=\"rels\" ContentType=\"application/vnd.openxmlformats-package.relationships+xml\"/><Default Extension=\"xml\" ContentType=\"application/xml\"/>"
                + "<Override PartName=\"/xl/workbook.xml\" ContentType=\"application/vnd.openxmlformats-officedocument.spreadsheetml.sheet.main+xml\"/>"
                + "<Override PartName=\"/xl/styles.xml\" ContentType=\"application/vnd.openxmlformats-officedocument.spreadsheetml.styles+xml\"/>");
            StringBuilder book = new StringBuilder("<?xml version=\"1.0\" encoding=\"UTF-8\" standalone=\"yes\"?><workbook xmlns=\"" + MainNs + "\" xmlns:r=\"" + RelNs + "\"><sheets>");
            StringBuilder bookRels = new StringBuilder("<?xml version=\"1.0\" encoding=\"UTF-8\" standalone=\"yes\"?><Relationships xmlns=\"" + PkgRelNs + "\">");
            // Case-insensitive, because Excel treats sheet names that differ only in case as the
            // same name.
            HashSet<string> names = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
            using (FileStream file = new FileStream(path, FileMode.Create, FileAccess.Write))
            using (ZipArchive zip = new ZipArchive(file, ZipArchiveMode.Create))
            {
                // Numbering is 1-based and kept in step. For example, the third sheet gets sheetId
                // 3, relationship rId3 and part xl/worksheets/sheet3.xml.
                for (int i = 1; i <= sheets.Count; i++)
                {
                    types.Append("<Override PartName=\"/xl/worksheets/sheet" + i + ".xml\" ContentType=\"application/vnd.openxmlformats-officedocument.spreadsheetml.worksheet+xml\"/>");
                    book.Append("<sheet name=\"" + Escape(SheetName(sheets[i - 1].Name, i, names)) + "\" sheetId=\"" + i + "\" r:id=\"rId" + i + "\"/>");
                    bookRels.Append("<Relationship Id=\"rId" + i + "\" Type=\"" + RelNs + "/worksheet\" Target=\"worksheets/sheet" + i + ".xml\"/>");
                    Part(zip, "xl/worksheets/sheet" + i + ".xml", SheetXml(sheets[i - 1]));
                }
                // The styles relationship takes the next id after the sheets, so with two sheets
                // it is rId3 and never collides with a sheet id.
                bookRels.Append("<Relationship Id=\"rId" + (sheets.Count + 1) + "\" Type=\"" + RelNs + "/styles\" Target=\"styles.xml\"/></Relationships>");
                // The content types and the workbook parts are written after the loop, because
                // they must list every sheet.
                Part(zip, "[Content_Types].xml", types.Append("</Types>").ToString());
                Part(zip, "_rels/.rels", "<?xml version=\"1.0\" encoding=\"UTF-8\" standalone=\"yes\"?><Relationships xmlns=\"" + PkgRelNs + "\"><Relationship Id=\"rId1\" Type=\"" + RelNs + "/officeDocument\" Target=\"xl/workbook.xml\"/></Relationships>");
                Part(zip, "xl/workbook.xml", book.Append("</sheets></workbook>").ToString());
                Part(zip, "xl/_rels/workbook.xml.rels", bookRels.ToString());
                // cellXfs entry 0 uses the plain font and entry 1 the bold font. The s="1" that
                // SheetXml puts on first-row cells refers to entry 1.
                Part(zip, "xl/styles.xml", "<?xml version=\"1.0\" encoding=\"UTF-8\" standalone=\"yes\"?><styleSheet xmlns=\"" + MainNs + "\">"
                    + "<fonts count=\"2\"><font><sz val=\"11\"/><name val=\"Calibri\"/></font><font><b/><sz val=\"11\"/><name val=\"Calibri\"/></font></fonts>"
                    + "<fills count=\"2\"><fill><patternFill patternType=\"none\"/></fill><fill><patternFill patternType=\"gray125\"/></fill></fills>"
                    + "<borders count=\"1\"><border><left/><right/><top/><bottom/><diagonal/></border></borders>"
                    + "<cellStyleXfs count=\"1\"><xf numFmtId=\"0\" fontId=\"0\" fillId=\"0\" borderId=\"0\"/></cellStyleXfs>"
                    + "<cellXfs count=\"2\"><xf numFmtId=\"0\" fontId=\"0\" fillId=\"0\" borderId=\"0\" xfId=\"0\"/><xf numFmtId=\"0\" fontId=\"1\" fillId=\"0\" borderId=\"0\" xfId=\"0\" applyFont=\"1\"/></cellXfs>"
                    + "</styleSheet>");
            }
        }

        static string SheetXml(GstWorkbookSheet sheet)
        {
            StringBuilder xml = new StringBuilder("<?xml version=\"1.0\" encoding=\"UTF-8\" standalone=\"yes\"?><worksheet xmlns=\"" + MainNs + "\"><sheetData>");
            for (int r = 0; r < sheet.Rows.Count; r++)
            {
                xml.Append("<row r=\"" + (r + 1) + "\">");
                // A null row still produces an empty row element, so the rows after it keep their
                // numbers.
                IList<object> cells = sheet.Rows[r] ?? new object[0];
                for (int c = 0; c < cells.Count; c++)
                {
                    object value = cells[c];
                    // Skipped cells still advance c, so later values keep their columns. For
                    // example, {"a", null, 5} fills A1 and C1 only.
                    if (value == null || value == DBNull.Value) continue;
                    // The reference carries the closing quote of the r attribute and, on row 1,
                    // the style attribute. For r = 0 and c = 1 it is B1" s="1".
                    string reference = Column(c) + (r + 1) + "\"" + (r == 0 ? " s=\"1\"" : string.Empty);
                    // Numbers use the invariant culture, so 12.5m is written as 12.5. Any other
                    // type becomes text, including bool, and DateTime values become dd-MM-yyyy
                    // text rather than Excel date serials.
                    if (value is decimal || value is int || value is long || value is double || value is float || value is short)
                        xml.Append("<c r=\"" + reference + "><v>" + Convert.ToString(value, CultureInfo.InvariantCulture) + "</v></c>");
                    else
                        xml.Append("<c r=\"" + reference + " t=\"inlineStr\"><is><t xml:space=\"preserve\">" + Escape(value is DateTime ? ((DateTime)value).ToString("dd-MM-yyyy", CultureInfo.InvariantCulture) : Convert.ToString(value, CultureInfo.InvariantCulture)) + "</t></is></c>");
                }
                xml.Append("</row>");
            }
            return xml.Append("</sheetData></worksheet>").ToString();
        }

        /// <summary>Excel names: at most 31 characters, none of []:*?/\ and unique in the book.</summary>
        static string SheetName(string name, int index, HashSet<string> used)
        {
            StringBuilder sb = new StringBuilder();
            // Each of the seven characters that Excel forbids becomes an underscore, and a null
            // name is treated as empty.
            foreach (char ch in name ?? string.Empty) sb.Append("[]:*?/\\".IndexOf(ch) >= 0 ? '_' : ch);
            string result = sb.ToString().Trim();
            // Truncation happens before the uniqueness test, so two long names that share their
            // first 31 characters count as duplicates.
            if (result.Length > 31) result = result.Substring(0, 31);
            // An empty or taken name is cut to 27 characters and given "_" plus the sheet index.
            // For example, a second "Sales" at index 3 becomes "Sales_3". With an index of up to
            // three digits the result stays within 31 characters.
            if (result.Length == 0 || !used.Add(result))
            {
                result = (result.Length > 27 ? result.Substring(0, 27) : result) + "_" + index;
                used.Add(result);
            }
            return result;
        }

        /// <summary>0 gives A, 25 Z, 26 AA.</summary>
        static string Column(int index)
        {
            string name = string.Empty;
            // index is made 1-based so each digit runs 1 to 26. For example, 27 becomes 28:
            // (28-1)%26 is 1, giving B; then (28-1)/26 is 1, giving A; so the result is "AB".
            for (index++; index > 0; index = (index - 1) / 26) name = (char)('A' + (index - 1) % 26) + name;
            return name;
        }

        static string Escape(string text)
        {
            StringBuilder sb = new StringBuilder();
            foreach (char ch in text ?? string.Empty)
            {
                if (ch == '&') sb.Append("&amp;");
                else if (ch == '<') sb.Append("&lt;");
                else if (ch == '>') sb.Append("&gt;");
                else if (ch == '"') sb.Append("&quot;");
                else if (ch >= ' ' || ch == '\t' || ch == '\n' || ch == '\r') sb.Append(ch);
            }
            return sb.ToString();
        }

        static void Part(ZipArchive zip, string name, string content)
        {
            // UTF8Encoding(false) writes no byte-order mark. Disposing the writer closes the entry
            // stream, which ZipArchive in Create mode needs before the next CreateEntry.
            using (StreamWriter writer = new StreamWriter(zip.CreateEntry(name, CompressionLevel.Optimal).Open(), new UTF8Encoding(false)))
                writer.Write(content);
        }
    }
}
