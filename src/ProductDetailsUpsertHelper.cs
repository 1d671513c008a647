/*
 * Builds one T-SQL batch that saves product details by item name. It updates the active row, else
 * updates and reactivates an inactive row, else inserts a new one, and it can queue that batch on
 * the data access object's transaction table. The column list of ProductDtls is read once and
 * cached for the process. Every SET and INSERT clause is dropped for a column the table lacks, so
 * the same code runs on older schemas. Values are written as escaped literals, and zero or blank
 * inputs mean keep the stored value when updating.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using DataAccessLayer;

namespace MelraRia
{
    /// <summary>
    /// Zero, blank and null fields mean leave unchanged on the update branches. On insert they are
    /// written as 0 or empty text, except Barcode and SerialNo, which are then generated.
    /// </summary>
    internal sealed class ProductDetailsUpsertInfo
    {
        public string ItemName;
        public string Hsn;
        public double Gst;
        public string Uom;
        public double PurchaseRate;
        public double SalePrice;
        public double Mrp;
        public string ItemDesc;
        public string Field1Value;
        public string Field2Value;
        public string Field3Value;
        public string Field4Value;
        public string Field5Value;
        public string Field6Value;
        public int ProComId;
        public int ProGroupId;
        public string RmId;
        public string Barcode;
        public string SerialNo;
        public double BoxSize;
        public string WholesaleUnit;
        public double WholesalePrice;
        public double PerPcsPrice;
        public string Uid;
        public double MaxDiscount;
        public string FYearId;
        public string UserId;
    }

    internal static class ProductDetailsUpsertHelper
    {
        private static readonly object SchemaLock = new object();
        /// <summary>
        /// Column-name cache for ProductDtls, filled on first use under SchemaLock and never
        /// refreshed, so a column added later is not seen until the process restarts.
        /// </summary>
        private static Dictionary<string, bool> productColumns;

        public static void QueueMetadataUpsert(DataAccessClass objdal, ProductDetailsUpsertInfo info)
        {
            // Drops the call when the name is blank, since every branch keys on Itemname. The
            // batch text is built at this call, so later changes to info do not affect it.
            if (objdal == null || info == null || string.IsNullOrWhiteSpace(info.ItemName)) return;
            objdal.dtTransaction.Rows.Add(new object[] { BuildMetadataUpsertSql(objdal, info) });
        }

        public static string BuildMetadataUpsertSql(DataAccessClass objdal, ProductDetailsUpsertInfo info)
        {
            Dictionary<string, bool> columns = GetProductColumns(objdal);
            string item = SqlText(info.ItemName);
            // A NULL Flag counts as 'A', so the first branch treats NULL-flag rows as active and
            // the second sees only rows with another flag. Without a Flag column both filters are
            // empty, and the second branch cannot match anything the first did not.
            string activeNameWhere = Has(columns, "Flag") ? " AND ISNULL(Flag,'A')='A'" : string.Empty;
            string anyNameWhere = Has(columns, "Flag") ? " AND ISNULL(Flag,'A')<>'A'" : string.Empty;

            // Each entry is a SET clause that writes the new value only when it is meaningful and
            // otherwise keeps the column, mapping NULL to 0 or empty text.
            List<string> updates = new List<string>();
            AddTextUpdate(updates, columns, "HSN", info.Hsn);
            AddNumericUpdate(updates, columns, "GST", info.Gst, true);
            AddTextUpdate(updates, columns, "UOM", info.Uom);
            AddNumericUpdate(updates, columns, "PricePerUnit", info.PurchaseRate, true);
            AddNumericUpdate(updates, columns, "SalePrice", info.SalePrice, true);
            AddNumericUpdate(updates, columns, "MRP", info.Mrp, true);
            AddTextUpdate(updates, columns, "ItemDesc", info.ItemDesc);
            AddTextUpdate(updates, columns, "Field1Value", info.Field1Value);
            AddTextUpdate(updates, columns, "Field2Value", info.Field2Value);
            AddTextUpdate(updates, columns, "Field3Value", info.Field3Value);
            AddTextUpdate(updates, columns, "Field4Value", info.Field4Value);
            AddTextUpdate(updates, columns, "Field5Value", info.Field5Value);
            AddTextUpdate(updates, columns, "Field6Value", info.Field6Value);
            AddIntUpdate(updates, columns, "ProComId", info.ProComId);
            AddIntUpdate(updates, columns, "ProGroupId", info.ProGroupId);
            // Passing true also treats the text "0" as empty, so a RmId or Barcode of "0" never
            // overwrites a stored one.
            AddTextUpdate(updates, columns, "RmId", info.RmId, true);
            AddTextUpdate(updates, columns, "Barcode", info.Barcode, true);
            AddNumericUpdate(updates, columns, "BoxSize", info.BoxSize, true);
            AddTextUpdate(updates, columns, "WholesaleUnit", info.WholesaleUnit);
            AddNumericUpdate(updates, columns, "WholesalePrice", info.WholesalePrice, true);
            AddNumericUpdate(updates, columns, "PerPcsPrice", info.PerPcsPrice, true);
            AddTextUpdate(updates, columns, "Uid", info.Uid);
            AddNumericUpdate(updates, columns, "MaxDiscount", info.MaxDiscount, true);

            // T-SQL needs a statement inside BEGIN ... END, so SELECT 1 stands in when no
            // updatable column exists.
            string updateActive = updates.Count > 0
                ? "UPDATE ProductDtls SET " + string.Join(",", updates.ToArray()) + " WHERE Itemname=N'" + item + "'" + activeNameWhere + " "
                : "SELECT 1 ";

            // Copies the active-row clauses and adds Flag='A', so an inactive row is reactivated
            // with the same changes.
            List<string> revivalUpdates = new List<string>(updates);
            if (Has(columns, "Flag")) revivalUpdates.Add("Flag='A'");
            string updateAny = revivalUpdates.Count > 0
                ? "UPDATE ProductDtls SET " + string.Join(",", revivalUpdates.ToArray()) + " WHERE Itemname=N'" + item + "'" + anyNameWhere + " "
                : "SELECT 1 ";

            List<string> insertCols = new List<string>();
            List<string> insertVals = new List<string>();
            AddInsertText(insertCols, insertVals, columns, "Itemname", info.ItemName);
            // A new product starts with zero in every stock column; stock is not taken from info.
            AddInsertNumber(insertCols, insertVals, columns, "Stock", 0);
            AddInsertNumber(insertCols, insertVals, columns, "NonGststock", 0);
            AddInsertNumber(insertCols, insertVals, columns, "WholesaleStock", 0);
            AddInsertNumber(insertCols, insertVals, columns, "PricePerUnit", info.PurchaseRate);
            AddInsertText(insertCols, insertVals, columns, "UOM", info.Uom);
            AddInsertText(insertCols, insertVals, columns, "HSN", info.Hsn);
            AddInsertNumber(insertCols, insertVals, columns, "GST", info.Gst);
            AddInsertText(insertCols, insertVals, columns, "FYearId", info.FYearId);
            AddInsertText(insertCols, insertVals, columns, "UserId", info.UserId);
            AddInsertBarcode(insertCols, insertVals, columns, info);
            AddInsertSerial(insertCols, insertVals, columns, info);
            AddInsertText(insertCols, insertVals, columns, "ItemDesc", info.ItemDesc);
            AddInsertText(insertCols, insertVals, columns, "Field1Value", info.Field1Value);
            AddInsertText(insertCols, insertVals, columns, "Field2Value", info.Field2Value);
            AddInsertText(insertCols, insertVals, columns, "Field3Value", info.Field3Value);
            AddInsertText(insertCols, insertVals, columns, "Field4Value", info.Field4Value);
            AddInsertText(insertCols, insertVals, columns, "Field5Value", info.Field5Value);
            AddInsertText(insertCols, insertVals, columns, "Field6Value", info.Field6Value);
            AddInsertNumber(insertCols, insertVals, columns, "SalePrice", info.SalePrice);
            AddInsertNumber(insertCols, insertVals, columns, "MRP", info.Mrp);
            AddInsertNumber(insertCols, insertVals, columns, "BoxSize", info.BoxSize);
            AddInsertText(insertCols, insertVals, columns, "WholesaleUnit", info.WholesaleUnit);
            AddInsertNumber(insertCols, insertVals, columns, "WholesalePrice", info.WholesalePrice);
            AddInsertNumber(insertCols, insertVals, columns, "PerPcsPrice", info.PerPcsPrice);
            AddInsertText(insertCols, insertVals, columns, "Uid", info.Uid);
            AddInsertNumber(insertCols, insertVals, columns, "ProComId", info.ProComId);
            AddInsertNumber(insertCols, insertVals, columns, "ProGroupId", info.ProGroupId);
            AddInsertText(insertCols, insertVals, columns, "RmId", info.RmId);
            AddInsertNumber(insertCols, insertVals, columns, "MaxDiscount", info.MaxDiscount);
            AddInsertText(insertCols, insertVals, columns, "Flag", "A");

            string insert = "INSERT INTO ProductDtls(" + string.Join(",", insertCols.ToArray()) + ") VALUES(" + string.Join(",", insertVals.ToArray()) + ")";
            // Example for the name Pen: an active Pen row is updated. If there is only a Pen row
            // whose Flag is 'D', that row is updated and set to 'A'. If there is neither, a new
            // Pen row is inserted. Rows are matched by name only, so every matching row in the
            // chosen branch is updated together.
            return "IF EXISTS (SELECT 1 FROM ProductDtls WHERE Itemname=N'" + item + "'" + activeNameWhere + ") BEGIN " + updateActive + " END " +
                   "ELSE IF EXISTS (SELECT 1 FROM ProductDtls WHERE Itemname=N'" + item + "'" + anyNameWhere + ") BEGIN " + updateAny + " END " +
                   "ELSE BEGIN " + insert + " END";
        }

        private static Dictionary<string, bool> GetProductColumns(DataAccessClass objdal)
        {
            // The lock lets only the first caller run the schema query; later callers get its
            // cached result.
            lock (SchemaLock)
            {
                if (productColumns != null) return productColumns;
                // The dictionary ignores case, so lookups such as Serialno match a column spelled
                // SerialNo.
                Dictionary<string, bool> columns = new Dictionary<string, bool>(StringComparer.OrdinalIgnoreCase);
                try
                {
                    DataTable dt = objdal.GetDataTable("SELECT COLUMN_NAME FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME='ProductDtls'");
                    foreach (DataRow row in dt.Rows)
                    {
                        string column = Convert.ToString(row["COLUMN_NAME"]);
                        if (!string.IsNullOrWhiteSpace(column) && !columns.ContainsKey(column)) columns.Add(column, true);
                    }
                }
                catch
                {
                    // If the schema query throws, this minimal set is assumed and cached like a
                    // real result, so optional columns stay skipped until restart.
                    columns["Itemname"] = true;
                    columns["Stock"] = true;
                    columns["PricePerUnit"] = true;
                    columns["UOM"] = true;
                    columns["HSN"] = true;
                    columns["GST"] = true;
                    columns["FYearId"] = true;
                    columns["UserId"] = true;
                    columns["Flag"] = true;
                }
                productColumns = columns;
                return productColumns;
            }
        }

        private static bool Has(Dictionary<string, bool> columns, string columnName)
        {
            return columns != null && columns.ContainsKey(columnName);
        }

        private static void AddTextUpdate(List<string> updates, Dictionary<string, bool> columns, string columnName, string value, bool skipZero = false)
        {
            if (!Has(columns, columnName)) return;
            string text = SqlText(value);
            string nonEmpty = "N'" + text + "'<>N''";
            if (skipZero) nonEmpty += " AND N'" + text + "'<>N'0'";
            // Example with HSN 8471: HSN=CASE WHEN N'8471'<>N'' THEN N'8471' ELSE
            // ISNULL(CONVERT(nvarchar(max),HSN),N'') END. An empty value keeps the stored text,
            // and a stored NULL becomes empty text.
            updates.Add(columnName + "=CASE WHEN " + nonEmpty + " THEN N'" + text + "' ELSE ISNULL(CONVERT(nvarchar(max)," + columnName + "),N'') END");
        }

        private static void AddNumericUpdate(List<string> updates, Dictionary<string, bool> columns, string columnName, double value, bool onlyPositive)
        {
            if (!Has(columns, columnName)) return;
            string number = SqlNumber(value);
            // The test runs in SQL against the literal, so with onlyPositive a value of 0 or -2.5
            // keeps the column and 12.5 replaces it; every caller passes true.
            string condition = onlyPositive ? number + ">0" : "1=1";
            updates.Add(columnName + "=CASE WHEN " + condition + " THEN " + number + " ELSE ISNULL(" + columnName + ",0) END");
        }

        private static void AddIntUpdate(List<string> updates, Dictionary<string, bool> columns, string columnName, int value)
        {
            if (!Has(columns, columnName)) return;
            // Same rule for whole numbers: an id of 0 or below keeps the stored id, e.g. ProComId
            // 0 leaves it as it was.
            updates.Add(columnName + "=CASE WHEN " + value.ToString(CultureInfo.InvariantCulture) + ">0 THEN " + value.ToString(CultureInfo.InvariantCulture) + " ELSE ISNULL(" + columnName + ",0) END");
        }

        private static void AddInsertText(List<string> cols, List<string> vals, Dictionary<string, bool> columns, string columnName, string value)
        {
            if (!Has(columns, columnName)) return;
            cols.Add(columnName);
            // A null value is inserted as empty text, not NULL.
            vals.Add("N'" + SqlText(value) + "'");
        }

        private static void AddInsertNumber(List<string> cols, List<string> vals, Dictionary<string, bool> columns, string columnName, double value)
        {
            if (!Has(columns, columnName)) return;
            cols.Add(columnName);
            vals.Add(SqlNumber(value));
        }

        private static void AddInsertBarcode(List<string> cols, List<string> vals, Dictionary<string, bool> columns, ProductDetailsUpsertInfo info)
        {
            if (!Has(columns, "Barcode")) return;
            string barcode = SqlText(info.Barcode);
            cols.Add("Barcode");
            if (string.IsNullOrWhiteSpace(barcode) || barcode == "0")
            {
                string flagWhere = Has(columns, "Flag") ? " AND Flag='A'" : string.Empty;
                // Generates the next five-character barcode, counting only rows with Flag 'A' when
                // that column exists. Non-numeric five-character codes count as 10000, so with
                // 10007 and AB12C present the result is 10008; with none it is 10001.
                vals.Add("CONVERT(nvarchar(50),(SELECT ISNULL(MAX(CASE WHEN CONVERT(nvarchar(100),Barcode) NOT LIKE N'%[^0-9]%' THEN CONVERT(int,Barcode) ELSE 10000 END),10000)+1 FROM ProductDtls WHERE LEN(CONVERT(nvarchar(50),Barcode))=5" + flagWhere + "))");
            }
            else vals.Add("N'" + barcode + "'");
        }

        private static void AddInsertSerial(List<string> cols, List<string> vals, Dictionary<string, bool> columns, ProductDetailsUpsertInfo info)
        {
            if (!Has(columns, "Serialno")) return;
            string serial = SqlText(info.SerialNo);
            cols.Add("Serialno");
            // A blank or "0" serial becomes one more than the highest Serialno, or 1 for an empty
            // table; any other text is stored as given.
            vals.Add(string.IsNullOrWhiteSpace(serial) || serial == "0" ? "ISNULL((SELECT MAX(Serialno)+1 FROM ProductDtls),1)" : "N'" + serial + "'");
        }

        private static string SqlText(string value)
        {
            return (value ?? string.Empty).Replace("'", "''");
        }

        private static string SqlNumber(double value)
        {
            // NaN and infinity have no SQL literal form, so both become 0.
            if (double.IsNaN(value) || double.IsInfinity(value)) value = 0;
            // Invariant culture keeps a period as the decimal mark, e.g. 12.5 rather than 12,5,
            // which SQL would read as two values.
            return value.ToString(CultureInfo.InvariantCulture);
        }
    }
}
