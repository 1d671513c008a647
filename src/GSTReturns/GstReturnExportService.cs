using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Web.Script.Serialization;

namespace MelraRia.GSTReturns
{
    public sealed class GstReturnExportService : IGstReturnExportStore
    {
        private readonly GstReturnRepository repository;
        private readonly IGstr1PackageBuilder builder;

        public GstReturnExportService(GstReturnRepository repository)
        {
            this.repository = repository;
            builder = new Gstr1PackageBuilder(repository);
        }

        public GstExportResult Export(GstReturnData data, int userId)
        {
            GstExportResult result = new GstExportResult();
            try
            {
                if (data == null || data.Request == null || data.Taxpayer == null)
                    throw new ArgumentException("Validated GST return data is required.");
                if (data.HasBlockers)
                    throw new InvalidOperationException("Resolve all validation blockers before export.");
                GstBuiltPackage package = builder.Build(data);
                string exportId = DateTime.Now.ToString("yyyyMMddHHmmss", CultureInfo.InvariantCulture) + "-" + Guid.NewGuid().ToString("N").Substring(0, 8);
                string root = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "MelraRia", "GSTReturns", GstSafe.NormalizeGstin(data.Taxpayer.Gstin), data.Request.ReturnPeriod, exportId);
                Directory.CreateDirectory(root);
                result.ExportId = exportId;
                result.ExportFolder = root;
                result.PortalSchemaVerified = package.PortalSchemaVerified;
                for (int i = 0; i < package.JsonFiles.Count; i++)
                {
                    string prefix = data.Request.ReturnKind == GstReturnKind.Iff ? "IFF_UPLOAD_" : "GSTR1_UPLOAD_";
                    string name = prefix + (i + 1).ToString("00", CultureInfo.InvariantCulture) + "_OF_" + package.JsonFiles.Count.ToString("00", CultureInfo.InvariantCulture) + ".json";
                    WriteText(root, name, package.JsonFiles[i], result);
                }
                string offline = Path.Combine(root, "GSTR1_OFFICIAL_TEMPLATE.xlsx");
                GstOpenXmlWorkbook.Write(offline, BuildOfflineWorkbook(data));
                AddFile(offline, result);
                string summary = Path.Combine(root, "GSTR1_SECTION_SUMMARY.xlsx");
                GstOpenXmlWorkbook.Write(summary, BuildSummaryWorkbook(data));
                AddFile(summary, result);
                WriteValidationCsv(root, data, result);
                WriteReadme(root, data, package, result);
                string allJson = string.Join(Environment.NewLine, package.JsonFiles.ToArray());
                int snapshotId = repository.SaveSnapshot(exportId, data.Request, data.Taxpayer.Gstin, allJson, false, string.Empty, null, userId);
                repository.SaveDocumentLinks(snapshotId, package.DocumentLinks);
                WriteManifest(root, data, package, snapshotId, result);
                result.Success = true;
                result.Message = package.PortalSchemaVerified
                    ? "GST return package generated with a portal-verified schema profile."
                    : "GST review package generated. Import its JSON into the latest GST Returns Offline Tool before portal upload because this local schema profile is not yet marked portal-verified.";
            }
            catch (Exception ex)
            {
                result.Success = false;
                result.Message = ex.Message;
                GstSafe.Log("Export", "GST return package generation failed.", ex);
            }
            return result;
        }

        public IList<GstValidationIssue> ImportPortalErrors(string path, string gstin, string returnPeriod)
        {
            string raw = File.ReadAllText(path);
            object value = new JavaScriptSerializer { MaxJsonLength = int.MaxValue, RecursionLimit = 250 }.DeserializeObject(raw);
            List<GstValidationIssue> issues = new List<GstValidationIssue>();
            ExtractErrors(value, issues, string.Empty, string.Empty);
            if (issues.Count == 0)
                issues.Add(new GstValidationIssue { Severity = GstValidationSeverity.Warning, Code = "PORTAL_RESPONSE", Section = "PORTAL", Message = "The selected JSON did not contain a recognised GST portal error structure. The raw response was stored for technician review." });
            repository.SavePortalErrors(Path.GetFileName(path), gstin, returnPeriod, issues, raw);
            return issues;
        }

        public void OpenExportFolder(string path)
        {
            if (!string.IsNullOrWhiteSpace(path) && Directory.Exists(path))
                Process.Start("explorer.exe", "\"" + path + "\"");
        }

        private static IList<GstWorkbookSheet> BuildOfflineWorkbook(GstReturnData data)
        {
            List<GstWorkbookSheet> sheets = new List<GstWorkbookSheet>();
            GstWorkbookSheet b2b = Sheet("b2b", "GSTIN/UIN of Recipient", "Receiver Name", "Invoice Number", "Invoice date", "Invoice Value", "Place Of Supply", "Reverse Charge", "Invoice Type", "E-Commerce GSTIN", "Rate", "Taxable Value", "Cess Amount");
            GstWorkbookSheet b2cl = Sheet("b2cl", "Invoice Number", "Invoice date", "Invoice Value", "Place Of Supply", "Rate", "Taxable Value", "Cess Amount", "E-Commerce GSTIN");
            GstWorkbookSheet b2cs = Sheet("b2cs", "Type", "Place Of Supply", "Rate", "Taxable Value", "Cess Amount", "E-Commerce GSTIN");
            GstWorkbookSheet exp = Sheet("exp", "Export Type", "Invoice Number", "Invoice date", "Invoice Value", "Port Code", "Shipping Bill Number", "Shipping Bill Date", "Rate", "Taxable Value", "Cess Amount");
            GstWorkbookSheet exemp = Sheet("exemp", "Description", "Nil Rated Supplies", "Exempted Supplies", "Non-GST Supplies");
            GstWorkbookSheet cdnr = Sheet("cdnr", "GSTIN/UIN of Recipient", "Receiver Name", "Note Number", "Note Date", "Note Type", "Place Of Supply", "Note Value", "Rate", "Taxable Value", "Cess Amount", "Reason");
            GstWorkbookSheet cdnur = Sheet("cdnur", "UR Type", "Note Number", "Note Date", "Note Type", "Place Of Supply", "Note Value", "Rate", "Taxable Value", "Cess Amount", "Reason");
            GstWorkbookSheet hsnB2B = HsnSheet("hsn(b2b)");
            GstWorkbookSheet hsnB2C = HsnSheet("hsn(b2c)");
            GstWorkbookSheet docs = Sheet("docs", "Nature of Document", "Sr. No. From", "Sr. No. To", "Total Number", "Cancelled", "Net Issued");
            Dictionary<string, HsnWorkbookAccumulator> registeredHsn = new Dictionary<string, HsnWorkbookAccumulator>(StringComparer.OrdinalIgnoreCase);
            Dictionary<string, HsnWorkbookAccumulator> unregisteredHsn = new Dictionary<string, HsnWorkbookAccumulator>(StringComparer.OrdinalIgnoreCase);
            foreach (GstInvoice invoice in data.Invoices)
            {
                string category = GstReturnClassifier.ClassifyInvoice(invoice, data.Taxpayer, new GstReturnRepository());
                string pos = GstReturnClassifier.ResolvePlaceOfSupply(invoice, data.Taxpayer, new GstReturnRepository());
                foreach (IGrouping<decimal, GstInvoiceLine> rateGroup in invoice.Lines.Where(l => string.Equals(l.Taxability, "TAXABLE", StringComparison.OrdinalIgnoreCase)).GroupBy(l => l.GstRate))
                {
                    decimal taxable = rateGroup.Sum(l => l.TaxableValue);
                    decimal cess = rateGroup.Sum(l => l.CessAmount);
                    if (category == "B2B")
                        b2b.Rows.Add(Row(invoice.CustomerGstin, invoice.CustomerName, invoice.BillNumber, D(invoice.BillDate), invoice.InvoiceValue, pos, invoice.Metadata.ReverseCharge ? "Y" : "N", InvoiceType(invoice.Metadata), invoice.Metadata.EcommerceGstin, rateGroup.Key, taxable, cess));
                    else if (category == "B2CL")
                        b2cl.Rows.Add(Row(invoice.BillNumber, D(invoice.BillDate), invoice.InvoiceValue, pos, rateGroup.Key, taxable, cess, invoice.Metadata.EcommerceGstin));
                    else if (category == "B2CS")
                        b2cs.Rows.Add(Row("OE", pos, rateGroup.Key, taxable, cess, invoice.Metadata.EcommerceGstin));
                    else if (category == "EXP")
                        exp.Rows.Add(Row(invoice.Metadata.ExportType, invoice.BillNumber, D(invoice.BillDate), invoice.InvoiceValue, invoice.Metadata.PortCode, invoice.Metadata.ShippingBillNumber, invoice.Metadata.ShippingBillDate == null ? string.Empty : D(invoice.Metadata.ShippingBillDate.Value), rateGroup.Key, taxable, cess));
                }
                foreach (GstInvoiceLine line in invoice.Lines)
                    AddHsnWorkbook(invoice.IsRegistered ? registeredHsn : unregisteredHsn, line, 1m, GstSafe.IsInterState(data.Taxpayer.StateCode, pos));
            }
            AddNilRows(exemp, data);
            foreach (GstCreditDebitNote note in data.CreditDebitNotes)
            {
                bool registered = GstSafe.IsValidGstin(note.CustomerGstin);
                foreach (IGrouping<decimal, GstInvoiceLine> group in note.Lines.GroupBy(l => l.GstRate))
                {
                    decimal taxable = group.Sum(l => l.TaxableValue);
                    decimal cess = group.Sum(l => l.CessAmount);
                    if (registered)
                        cdnr.Rows.Add(Row(note.CustomerGstin, note.CustomerName, note.NoteNumber, D(note.NoteDate), note.IsCredit ? "C" : "D", ResolveNotePos(data, note), note.NoteValue, group.Key, taxable, cess, note.Reason));
                    else
                        cdnur.Rows.Add(Row(note.StateType.IndexOf("OUT", StringComparison.OrdinalIgnoreCase) >= 0 ? "B2CL" : "B2CS", note.NoteNumber, D(note.NoteDate), note.IsCredit ? "C" : "D", ResolveNotePos(data, note), note.NoteValue, group.Key, taxable, cess, note.Reason));
                }
                decimal multiplier = note.IsCredit ? -1m : 1m;
                foreach (GstInvoiceLine line in note.Lines)
                    AddHsnWorkbook(registered ? registeredHsn : unregisteredHsn, line, multiplier, note.StateType.IndexOf("OUT", StringComparison.OrdinalIgnoreCase) >= 0);
            }
            AddHsnRows(hsnB2B, registeredHsn.Values);
            AddHsnRows(hsnB2C, unregisteredHsn.Values);
            foreach (GstDocumentSeries series in data.DocumentSeries)
                docs.Rows.Add(Row(series.DocumentType, series.FromNumber, series.ToNumber, series.TotalIssued, series.Cancelled, series.NetIssued));
            AddIfRows(sheets, b2b);
            AddIfRows(sheets, b2cl);
            AddIfRows(sheets, b2cs);
            AddIfRows(sheets, cdnr);
            AddIfRows(sheets, cdnur);
            AddIfRows(sheets, exp);
            AddIfRows(sheets, exemp);
            AddIfRows(sheets, hsnB2B);
            AddIfRows(sheets, hsnB2C);
            AddIfRows(sheets, docs);
            return sheets;
        }

        private static IList<GstWorkbookSheet> BuildSummaryWorkbook(GstReturnData data)
        {
            GstWorkbookSheet summary = Sheet("Section Summary", "Section", "Documents", "Document Value", "Taxable Value", "IGST", "CGST", "SGST", "Cess");
            foreach (GstSectionSummary item in data.SectionSummaries)
                summary.Rows.Add(Row(item.Section, item.DocumentCount, item.DocumentValue, item.TaxableValue, item.Igst, item.Cgst, item.Sgst, item.Cess));
            GstWorkbookSheet profile = Sheet("Return Profile", "Field", "Value");
            profile.Rows.Add(Row("GSTIN", data.Taxpayer.Gstin));
            profile.Rows.Add(Row("Legal Name", data.Taxpayer.LegalName));
            profile.Rows.Add(Row("Return Period", data.Request.ReturnPeriod));
            profile.Rows.Add(Row("Return Type", data.Request.ReturnKind.ToString().ToUpperInvariant()));
            profile.Rows.Add(Row("Schema", data.Request.SchemaVersion));
            profile.Rows.Add(Row("AATO Band", data.Taxpayer.AatoBand));
            profile.Rows.Add(Row("Filing Frequency", data.Taxpayer.FilingFrequency));
            return new List<GstWorkbookSheet> { profile, summary };
        }

        private static void WriteValidationCsv(string root, GstReturnData data, GstExportResult result)
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("Severity,Code,Section,SourceType,SourceId,DocumentNumber,Product,Field,Message");
            foreach (GstValidationIssue issue in data.Issues)
                sb.Append(Csv(issue.Severity.ToString())).Append(',').Append(Csv(issue.Code)).Append(',').Append(Csv(issue.Section)).Append(',').Append(Csv(issue.SourceType)).Append(',').Append(Csv(issue.SourceId)).Append(',').Append(Csv(issue.DocumentNumber)).Append(',').Append(Csv(issue.ProductName)).Append(',').Append(Csv(issue.FieldName)).Append(',').Append(Csv(issue.Message)).AppendLine();
            WriteText(root, "VALIDATION_REPORT.csv", sb.ToString(), result);
        }

        private static void WriteReadme(string root, GstReturnData data, GstBuiltPackage package, GstExportResult result)
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("AccountFlow GST Return Package");
            sb.AppendLine("GSTIN: " + data.Taxpayer.Gstin);
            sb.AppendLine("Period: " + data.Request.ReturnPeriod);
            sb.AppendLine("Return: " + data.Request.ReturnKind.ToString().ToUpperInvariant());
            sb.AppendLine("Schema: " + package.SchemaVersion);
            sb.AppendLine("Portal schema verified: " + (package.PortalSchemaVerified ? "YES" : "NO"));
            sb.AppendLine();
            sb.AppendLine("IMPORTANT:");
            if (!package.PortalSchemaVerified)
            {
                sb.AppendLine("This schema profile has not yet passed the latest official GST Returns Offline Tool acceptance test.");
                sb.AppendLine("Import and validate the JSON in the latest official utility before uploading it to gst.gov.in.");
            }
            sb.AppendLine("Final review, upload, submission and DSC/EVC filing remain the taxpayer/CA's responsibility.");
            sb.AppendLine("Do not edit JSON manually. Correct source data in AccountFlow and regenerate the package.");
            WriteText(root, "README_FIRST.txt", sb.ToString(), result);
        }

        private static void WriteManifest(string root, GstReturnData data, GstBuiltPackage package, int snapshotId, GstExportResult result)
        {
            Dictionary<string, object> manifest = new Dictionary<string, object>();
            manifest.Add("product", "AccountFlow");
            manifest.Add("exportId", result.ExportId);
            manifest.Add("snapshotId", snapshotId);
            manifest.Add("gstin", data.Taxpayer.Gstin);
            manifest.Add("returnPeriod", data.Request.ReturnPeriod);
            manifest.Add("returnKind", data.Request.ReturnKind.ToString().ToUpperInvariant());
            manifest.Add("schemaVersion", package.SchemaVersion);
            manifest.Add("masterVersion", "2026.07");
            manifest.Add("portalSchemaVerified", package.PortalSchemaVerified);
            manifest.Add("generatedAt", DateTime.Now.ToString("yyyy-MM-ddTHH:mm:sszzz", CultureInfo.InvariantCulture));
            List<object> files = new List<object>();
            foreach (GstExportFile file in result.Files)
                files.Add(new Dictionary<string, object> { { "name", file.FileName }, { "size", file.Size }, { "sha256", file.Sha256 } });
            manifest.Add("files", files);
            JavaScriptSerializer serializer = new JavaScriptSerializer { MaxJsonLength = int.MaxValue };
            WriteText(root, "manifest.json", serializer.Serialize(manifest), result);
        }

        private static void ExtractErrors(object value, IList<GstValidationIssue> output, string inheritedSection, string inheritedDocument)
        {
            IDictionary<string, object> dict = value as IDictionary<string, object>;
            if (dict != null)
            {
                string section = GetAny(dict, "section", "sec_nm", "table", "type");
                if (string.IsNullOrEmpty(section)) section = inheritedSection;
                string doc = GetAny(dict, "inum", "nt_num", "invoice_number", "doc_num", "documentNumber");
                if (string.IsNullOrEmpty(doc)) doc = inheritedDocument;
                string message = GetAny(dict, "error_msg", "error_message", "err_msg", "message", "error");
                string code = GetAny(dict, "error_cd", "error_code", "err_cd", "code");
                string field = GetAny(dict, "field", "field_name", "path");
                if (!string.IsNullOrEmpty(message))
                    output.Add(new GstValidationIssue { Severity = GstValidationSeverity.Blocker, Code = string.IsNullOrEmpty(code) ? "PORTAL_ERROR" : code, Section = section, DocumentNumber = doc, FieldName = field, SourceType = "Portal", Message = message });
                foreach (KeyValuePair<string, object> pair in dict)
                    ExtractErrors(pair.Value, output, section, doc);
                return;
            }
            System.Collections.IEnumerable enumerable = value as System.Collections.IEnumerable;
            if (enumerable != null && !(value is string))
                foreach (object item in enumerable)
                    ExtractErrors(item, output, inheritedSection, inheritedDocument);
        }

        private static string GetAny(IDictionary<string, object> values, params string[] names)
        {
            foreach (string name in names)
                foreach (KeyValuePair<string, object> pair in values)
                    if (string.Equals(pair.Key, name, StringComparison.OrdinalIgnoreCase) && pair.Value != null && !(pair.Value is System.Collections.IDictionary) && (!(pair.Value is System.Collections.IEnumerable) || pair.Value is string))
                        return Convert.ToString(pair.Value);
            return string.Empty;
        }

        private static void AddNilRows(GstWorkbookSheet sheet, GstReturnData data)
        {
            Dictionary<string, decimal[]> totals = new Dictionary<string, decimal[]>(StringComparer.OrdinalIgnoreCase);
            foreach (GstInvoice invoice in data.Invoices)
            {
                string pos = GstReturnClassifier.ResolvePlaceOfSupply(invoice, data.Taxpayer, new GstReturnRepository());
                string label = (GstSafe.IsInterState(data.Taxpayer.StateCode, pos) ? "Inter-State" : "Intra-State") + " supplies to " + (invoice.IsRegistered ? "registered persons" : "unregistered persons");
                decimal[] values;
                if (!totals.TryGetValue(label, out values))
                {
                    values = new decimal[3];
                    totals.Add(label, values);
                }
                foreach (GstInvoiceLine line in invoice.Lines)
                {
                    if (string.Equals(line.Taxability, "NIL", StringComparison.OrdinalIgnoreCase)) values[0] += line.TaxableValue;
                    else if (string.Equals(line.Taxability, "EXEMPT", StringComparison.OrdinalIgnoreCase)) values[1] += line.TaxableValue;
                    else if (string.Equals(line.Taxability, "NON_GST", StringComparison.OrdinalIgnoreCase)) values[2] += line.TaxableValue;
                }
            }
            foreach (KeyValuePair<string, decimal[]> pair in totals)
                if (pair.Value.Sum() != 0m) sheet.Rows.Add(Row(pair.Key, pair.Value[0], pair.Value[1], pair.Value[2]));
        }

        private static GstWorkbookSheet HsnSheet(string name)
        {
            return Sheet(name, "HSN", "Description", "UQC", "Total Quantity", "Rate", "Taxable Value", "Integrated Tax", "Central Tax", "State/UT Tax", "Cess");
        }

        private static void AddHsnWorkbook(Dictionary<string, HsnWorkbookAccumulator> target, GstInvoiceLine line, decimal sign, bool interState)
        {
            string key = (line.HsnSac ?? string.Empty) + "|" + (line.Uqc ?? string.Empty) + "|" + line.GstRate.ToString(CultureInfo.InvariantCulture);
            HsnWorkbookAccumulator acc;
            if (!target.TryGetValue(key, out acc))
            {
                acc = new HsnWorkbookAccumulator { Hsn = line.HsnSac, Description = line.Description, Uqc = line.Uqc, Rate = line.GstRate };
                target.Add(key, acc);
            }
            acc.Quantity += sign * line.Quantity;
            acc.Taxable += sign * line.TaxableValue;
            acc.Cess += sign * line.CessAmount;
            acc.TotalTax += sign * line.GstAmount;
            if (interState)
                acc.IntegratedTax += sign * line.GstAmount;
        }

        private static void AddHsnRows(GstWorkbookSheet sheet, IEnumerable<HsnWorkbookAccumulator> rows)
        {
            foreach (HsnWorkbookAccumulator row in rows.OrderBy(r => r.Hsn).ThenBy(r => r.Rate))
                sheet.Rows.Add(Row(row.Hsn, row.Description, row.Uqc, row.Quantity, row.Rate, row.Taxable, row.IntegratedTax, (row.TotalTax - row.IntegratedTax) / 2m, (row.TotalTax - row.IntegratedTax) / 2m, row.Cess));
        }

        private static string ResolveNotePos(GstReturnData data, GstCreditDebitNote note)
        {
            if (note.Metadata != null && !string.IsNullOrWhiteSpace(note.Metadata.PlaceOfSupplyCode))
                return note.Metadata.PlaceOfSupplyCode;
            string customer = GstSafe.StateCodeFromGstin(note.CustomerGstin);
            if (!string.IsNullOrEmpty(customer)) return customer;
            return data.Taxpayer.StateCode;
        }

        private static string InvoiceType(GstDocumentMetadata metadata)
        {
            string category = metadata == null ? string.Empty : (metadata.SupplyCategory ?? string.Empty).ToUpperInvariant();
            if (category == "SEZWP") return "SEWP";
            if (category == "SEZWOP") return "SEWOP";
            if (category == "DE") return "DE";
            return "Regular B2B";
        }

        private static GstWorkbookSheet Sheet(string name, params string[] header)
        {
            GstWorkbookSheet sheet = new GstWorkbookSheet(name);
            sheet.Rows.Add(header.ToList<object>());
            return sheet;
        }

        private static IList<object> Row(params object[] values)
        {
            return values.ToList();
        }

        private static void AddIfRows(ICollection<GstWorkbookSheet> sheets, GstWorkbookSheet sheet)
        {
            if (sheet.Rows.Count > 1) sheets.Add(sheet);
        }

        private static string D(DateTime date)
        {
            return date.ToString("dd-MM-yyyy", CultureInfo.InvariantCulture);
        }

        private static string Csv(string value)
        {
            return "\"" + (value ?? string.Empty).Replace("\"", "\"\"").Replace("\r", " ").Replace("\n", " ") + "\"";
        }

        private static void WriteText(string root, string name, string content, GstExportResult result)
        {
            string path = Path.Combine(root, name);
            File.WriteAllText(path, content ?? string.Empty, new UTF8Encoding(false));
            AddFile(path, result);
        }

        private static void AddFile(string path, GstExportResult result)
        {
            FileInfo file = new FileInfo(path);
            result.Files.Add(new GstExportFile { FileName = file.Name, FullPath = file.FullName, Size = file.Length, Sha256 = GstSafe.Sha256File(file.FullName) });
        }

        private sealed class HsnWorkbookAccumulator
        {
            public string Hsn;
            public string Description;
            public string Uqc;
            public decimal Quantity;
            public decimal Rate;
            public decimal Taxable;
            public decimal TotalTax;
            public decimal IntegratedTax;
            public decimal Cess;
        }
    }

    public sealed class Gst2BImportResult
    {
        public Gst2BImportResult()
        {
            Records = new List<Gst2BRecord>();
            Matches = new List<Gst2BMatchResult>();
        }

        public int ImportId { get; set; }
        public string Gstin { get; set; }
        public string ReturnPeriod { get; set; }
        public List<Gst2BRecord> Records { get; private set; }
        public List<Gst2BMatchResult> Matches { get; private set; }
    }
}
