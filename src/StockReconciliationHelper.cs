/*
 * Keeps each active product's three stock figures in ProductDtls (GST stock, non-GST stock and
 * wholesale stock) equal to a stored opening figure plus the quantities moved by purchases, sales,
 * returns and sales-return credit notes in one financial year. The public entry points gather item
 * names from a saved bill, purchase, return or grid, remove duplicates, and pass them to
 * NormalizeAffectedProductsAfterEntry. For each product that method first runs
 * EnsureProductBaseline, which sets the opening figure once, and then RepairProductStock, which
 * rewrites the stock columns to the expected values. GetAuditData applies the same formulas
 * read-only and returns a table of mismatches. GetMovement and AddPurchaseMovement run all the
 * quantity queries, and each writer first calls EnsureStockBaselineColumns to add missing columns.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Windows.Forms;
using DataAccessLayer;

namespace MelraRia
{
    /// <summary>
    /// Stock reconciliation and repair helpers.
    /// Current product stock is treated as the saved baseline plus later movements.
    /// Baseline adjustment values are stored on ProductDtls itself.
    /// </summary>
    internal static class StockReconciliationHelper
    {
        /// <summary>
        /// Used for every "has this changed" comparison. Stored values are rounded to two decimals,
        /// so any gap below one hundredth is treated as equal.
        /// </summary>
        private const double Tolerance = 0.01d;

        /// <summary>
        /// The outcome of a normalization run: a count of updated rows plus a summary text meant
        /// for display.
        /// </summary>
        internal sealed class RepairResult
        {
            /// <summary>
            /// The sum of the values returned by InsertUpdateDeleteData for each product that
            /// RepairProductStock actually rewrote. Products that already matched add nothing.
            /// </summary>
            public int ChangedRows { get; set; }
            public string Message { get; set; }
        }

        /// <summary>
        /// Names are trimmed and de-duplicated without regard to case, so " Soap" and "soap" are
        /// handled once. Each product gets its baseline set before repair, because
        /// RepairProductStock trusts the stored opening adjustments. With a null data layer, an
        /// empty year or no names, nothing touches the database and only Message is set.
        /// </summary>
        public static RepairResult NormalizeAffectedProductsAfterEntry(DataAccessClass objdal, string fYearId, params string[] itemNames)
        {
            RepairResult result = new RepairResult();

            if (objdal == null || string.IsNullOrEmpty(fYearId) || itemNames == null || itemNames.Length == 0)
            {
                result.Message = "No stock products supplied for normalization.";
                return result;
            }

            // Adds the opening-adjustment and flag columns first, so the SELECT and UPDATE
            // statements below can rely on them.
            EnsureStockBaselineColumns(objdal);

            HashSet<string> processed = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
            foreach (string itemName in itemNames)
            {
                if (string.IsNullOrWhiteSpace(itemName))
                {
                    continue;
                }

                string safeName = itemName.Trim();
                // HashSet.Add returns false for a name already seen, so a duplicate is skipped and
                // processed.Count ends up as the number of distinct names.
                if (!processed.Add(safeName))
                {
                    continue;
                }

                // Order matters. The opening figure must be back-solved from the stock before any
                // repair. Otherwise an uninitialized product would be repaired against an opening
                // of 0.
                EnsureProductBaseline(objdal, safeName, fYearId);
                result.ChangedRows += RepairProductStock(objdal, safeName, fYearId);
            }

            // The product count includes names with no matching active product, because such names
            // are still added to processed.
            result.Message = "Stock normalized. Products checked: " + processed.Count + ", rows updated: " + result.ChangedRows;
            return result;
        }

        /// <summary>
        /// Does the same input filtering as NormalizeAffectedProductsAfterEntry but only fixes
        /// opening figures and never rewrites stock. This lets a caller freeze the baseline from
        /// the current stock before new movements are saved.
        /// </summary>
        public static void EnsureBaselineForProducts(DataAccessClass objdal, string fYearId, params string[] itemNames)
        {
            if (objdal == null || string.IsNullOrEmpty(fYearId) || itemNames == null || itemNames.Length == 0)
            {
                return;
            }

            EnsureStockBaselineColumns(objdal);

            HashSet<string> processed = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
            foreach (string itemName in itemNames)
            {
                if (string.IsNullOrWhiteSpace(itemName))
                {
                    continue;
                }

                string safeName = itemName.Trim();
                if (!processed.Add(safeName))
                {
                    continue;
                }

                EnsureProductBaseline(objdal, safeName, fYearId);
            }
        }

        /// <summary>
        /// Defaults to reporting only products whose stock differs from the expected value.
        /// </summary>
        public static DataTable GetAuditData(DataAccessClass objdal, string fYearId)
        {
            return GetAuditData(objdal, fYearId, false);
        }

        /// <summary>
        /// includeMatchedProducts=False returns only real reconciliation differences.
        /// </summary>
        public static DataTable GetAuditData(DataAccessClass objdal, string fYearId, bool includeMatchedProducts)
        {
            // The column check runs before the argument check, so it uses the data layer even when
            // the call then returns an empty table.
            EnsureStockBaselineColumns(objdal);
            DataTable audit = CreateAuditTable();

            if (objdal == null || string.IsNullOrEmpty(fYearId))
            {
                return audit;
            }

            // ISNULL turns missing stock or adjustment values into 0, so rows whose new columns
            // were never filled still compute.
            DataTable products = objdal.GetDataTable(
                @"SELECT ItemName,
                         ISNULL(Stock,0) AS Stock,
                         ISNULL(NonGststock,0) AS NonGststock,
                         ISNULL(WholesaleStock,0) AS WholesaleStock,
                         ISNULL(StockOpeningAdjustment,0) AS StockOpeningAdjustment,
                         ISNULL(NonGstStockOpeningAdjustment,0) AS NonGstStockOpeningAdjustment,
                         ISNULL(WholesaleStockOpeningAdjustment,0) AS WholesaleStockOpeningAdjustment
                  FROM ProductDtls
                  WHERE Flag='A'");

            foreach (DataRow product in products.Rows)
            {
                string itemName = Convert.ToString(product["ItemName"]);
                Movement movement = GetMovement(objdal, itemName, fYearId);

                // Uses the stored openings without back-solving them, so a product never
                // initialized is audited against an opening of 0. A negative stored opening is
                // shown as 0, which matches what RepairProductStock would write.
                double gstOpening = NormalizeOpening(ToDouble(product["StockOpeningAdjustment"]));
                double nonGstOpening = NormalizeOpening(ToDouble(product["NonGstStockOpeningAdjustment"]));
                double wholesaleOpening = NormalizeOpening(ToDouble(product["WholesaleStockOpeningAdjustment"]));

                // Expected GST stock is opening + GST purchases - GST sales + returns. For
                // example, opening 10, purchases 40, sales 25 and returns 2 give 27.
                double expectedGst = Round(gstOpening + movement.GstPurchaseQty - movement.GstSaleQty + movement.ReturnQty);
                double expectedNonGst = Round(nonGstOpening + movement.NonGstPurchaseQty - movement.NonGstSaleQty);
                // Only purchases enter the wholesale figure. No sale or return quantity changes
                // the expected wholesale stock.
                double expectedWholesale = Round(wholesaleOpening + movement.PurchaseWholesaleQty);

                double currentGst = Round(ToDouble(product["Stock"]));
                double currentNonGst = Round(ToDouble(product["NonGststock"]));
                double currentWholesale = Round(ToDouble(product["WholesaleStock"]));

                // A product counts as differing if any one of the three stocks is off by more than
                // Tolerance.
                bool hasDifference = Math.Abs(currentGst - expectedGst) > Tolerance
                                  || Math.Abs(currentNonGst - expectedNonGst) > Tolerance
                                  || Math.Abs(currentWholesale - expectedWholesale) > Tolerance;

                if (!includeMatchedProducts && !hasDifference)
                {
                    continue;
                }

                // The values must follow the column order of CreateAuditTable: name, then 7 GST, 6
                // non-GST and 5 wholesale values, 19 in all.
                audit.Rows.Add(
                    itemName,
                    gstOpening, movement.GstPurchaseQty, movement.GstSaleQty, movement.ReturnQty, currentGst, expectedGst, Round(currentGst - expectedGst),
                    nonGstOpening, movement.NonGstPurchaseQty, movement.NonGstSaleQty, currentNonGst, expectedNonGst, Round(currentNonGst - expectedNonGst),
                    wholesaleOpening, movement.PurchaseWholesaleQty, currentWholesale, expectedWholesale, Round(currentWholesale - expectedWholesale)
                );
            }

            return audit;
        }

        /// <summary>
        /// The withoutGst flag picks which bill detail table supplies the item names. The affected
        /// products are then normalized through the shared path.
        /// </summary>
        public static RepairResult NormalizeBillAfterEntry(DataAccessClass objdal, string billNo, string fYearId, bool withoutGst)
        {
            string tableName = withoutGst ? "BillDtlsWithoutGST" : "BillDtls";
            return NormalizeAffectedProductsAfterEntry(objdal, fYearId, GetItemsForDocument(objdal, tableName, "BillNo", billNo, fYearId));
        }

        /// <summary>
        /// Returns the bill's items without normalizing them. A caller can read them before an edit
        /// and merge them with the new grid items, so products removed from a bill are repaired
        /// too.
        /// </summary>
        public static string[] GetBillItems(DataAccessClass objdal, string billNo, string fYearId, bool withoutGst)
        {
            string tableName = withoutGst ? "BillDtlsWithoutGST" : "BillDtls";
            return GetItemsForDocument(objdal, tableName, "BillNo", billNo, fYearId);
        }

        /// <summary>
        /// Reads trimmed, non-blank names from a grid column. The uncommitted new row is skipped,
        /// and duplicates are kept for the merge or normalize step to remove. A missing grid or
        /// column gives an empty array.
        /// </summary>
        public static string[] GetGridItemNames(DataGridView grid, string itemColumnName)
        {
            List<string> names = new List<string>();

            if (grid == null || string.IsNullOrEmpty(itemColumnName) || !grid.Columns.Contains(itemColumnName))
            {
                return names.ToArray();
            }

            foreach (DataGridViewRow row in grid.Rows)
            {
                if (row == null || row.IsNewRow)
                {
                    continue;
                }

                string itemName = Convert.ToString(row.Cells[itemColumnName].Value);
                if (!string.IsNullOrWhiteSpace(itemName))
                {
                    names.Add(itemName.Trim());
                }
            }

            return names.ToArray();
        }

        /// <summary>
        /// Combines several name arrays into one set of trimmed names without duplicates, ignoring
        /// case. Null arrays and blank names are ignored. The output order follows HashSet
        /// enumeration, which is not guaranteed to match the input order.
        /// </summary>
        public static string[] MergeItems(params string[][] itemSets)
        {
            HashSet<string> set = new HashSet<string>(StringComparer.OrdinalIgnoreCase);

            if (itemSets == null)
            {
                return new string[0];
            }

            foreach (string[] itemSet in itemSets)
            {
                if (itemSet == null)
                {
                    continue;
                }

                foreach (string itemName in itemSet)
                {
                    if (!string.IsNullOrWhiteSpace(itemName))
                    {
                        set.Add(itemName.Trim());
                    }
                }
            }

            // CopyTo fills an array sized exactly to the set count.
            string[] result = new string[set.Count];
            set.CopyTo(result);
            return result;
        }

        /// <summary>
        /// Repairs every product listed on the given purchase in that year.
        /// </summary>
        public static RepairResult NormalizePurchaseAfterEntry(DataAccessClass objdal, string ppId, string fYearId)
        {
            return NormalizeAffectedProductsAfterEntry(objdal, fYearId, GetItemsForDocument(objdal, "PurchaseProductDtls", "PPId", ppId, fYearId));
        }

        /// <summary>
        /// Repairs every product listed on the given return in that year.
        /// </summary>
        public static RepairResult NormalizeReturnAfterEntry(DataAccessClass objdal, string returnId, string fYearId)
        {
            return NormalizeAffectedProductsAfterEntry(objdal, fYearId, GetItemsForDocument(objdal, "ReturnProductDtls", "ReturnId", returnId, fYearId));
        }

        /// <summary>
        /// Forces every active product to recompute its opening from its current stock, then
        /// repairs it. If a back-solved opening comes out negative it is clamped to 0, and the
        /// repair then moves the stock. For example, stock 10 with purchases 20 and sales 40 gives
        /// an opening of -10, which is stored as 0, and the stock is rewritten to 0 + 20 - 40 =
        /// -20.
        /// </summary>
        public static RepairResult ResetAndRepairAllBaselines(DataAccessClass objdal, string fYearId)
        {
            RepairResult result = new RepairResult();

            if (objdal == null || string.IsNullOrEmpty(fYearId))
            {
                result.Message = "Invalid parameters for baseline reset.";
                return result;
            }

            EnsureStockBaselineColumns(objdal);

            // Clearing the flag is what makes EnsureProductBaseline recompute each product.
            // Zeroing the adjustments keeps a product that is skipped later from holding a stale
            // opening.
            objdal.InsertUpdateDeleteData(
                "UPDATE ProductDtls SET IsStockBaselineInitialized=0, StockOpeningAdjustment=0, NonGstStockOpeningAdjustment=0, WholesaleStockOpeningAdjustment=0 WHERE Flag='A'");

            DataTable products = objdal.GetDataTable("SELECT ItemName FROM ProductDtls WHERE Flag='A'");
            List<string> names = new List<string>();
            foreach (DataRow row in products.Rows)
            {
                string itemName = Convert.ToString(row["ItemName"]);
                if (!string.IsNullOrWhiteSpace(itemName))
                {
                    names.Add(itemName);
                }
            }

            // Item names go through unchanged here. The trimming and de-duplication happen inside
            // the call.
            return NormalizeAffectedProductsAfterEntry(objdal, fYearId, names.ToArray());
        }

        /// <summary>
        /// Writes expected stock values derived from the stored openings and this year's movements,
        /// and also marks the product as initialized. It returns 0 when the product is missing or
        /// nothing needs changing, otherwise the value returned by InsertUpdateDeleteData.
        /// </summary>
        private static int RepairProductStock(DataAccessClass objdal, string itemName, string fYearId)
        {
            DataTable product = objdal.GetDataTable(
                "SELECT ISNULL(Stock,0) AS Stock, ISNULL(NonGststock,0) AS NonGststock, ISNULL(WholesaleStock,0) AS WholesaleStock, " +
                "ISNULL(StockOpeningAdjustment,0) AS StockOpeningAdjustment, ISNULL(NonGstStockOpeningAdjustment,0) AS NonGstStockOpeningAdjustment, ISNULL(WholesaleStockOpeningAdjustment,0) AS WholesaleStockOpeningAdjustment " +
                "FROM ProductDtls WHERE Flag='A' AND ItemName=N'" + SqlText(itemName) + "'");

            // An unknown or inactive item name is not an error; it simply contributes no updated
            // rows.
            if (product.Rows.Count <= 0)
            {
                return 0;
            }

            DataRow row = product.Rows[0];
            Movement movement = GetMovement(objdal, itemName, fYearId);

            double gstStock = ToDouble(row["Stock"]);
            double nonGstStock = ToDouble(row["NonGststock"]);
            double wholesaleStock = ToDouble(row["WholesaleStock"]);
            double gstOpening = ToDouble(row["StockOpeningAdjustment"]);
            double nonGstOpening = ToDouble(row["NonGstStockOpeningAdjustment"]);
            double wholesaleOpening = ToDouble(row["WholesaleStockOpeningAdjustment"]);

            double normalizedGstOpening = NormalizeOpening(gstOpening);
            double normalizedNonGstOpening = NormalizeOpening(nonGstOpening);
            double normalizedWholesaleOpening = NormalizeOpening(wholesaleOpening);

            double expectedGst = Round(normalizedGstOpening + movement.GstPurchaseQty - movement.GstSaleQty + movement.ReturnQty);
            double expectedNonGst = Round(normalizedNonGstOpening + movement.NonGstPurchaseQty - movement.NonGstSaleQty);
            double expectedWholesale = Round(normalizedWholesaleOpening + movement.PurchaseWholesaleQty);

            // Notices stored openings that NormalizeOpening would change, such as negatives below
            // -0.01, so they are written back even when the stock already matches.
            bool openingChanged = Math.Abs(gstOpening - normalizedGstOpening) > Tolerance
                               || Math.Abs(nonGstOpening - normalizedNonGstOpening) > Tolerance
                               || Math.Abs(wholesaleOpening - normalizedWholesaleOpening) > Tolerance;

            // Uses >= where the audit uses >, so a gap of exactly 0.01 is repaired here but not
            // reported by GetAuditData.
            bool productChanged = Math.Abs(gstStock - expectedGst) >= Tolerance
                               || Math.Abs(nonGstStock - expectedNonGst) >= Tolerance
                               || Math.Abs(wholesaleStock - expectedWholesale) >= Tolerance;

            if (!openingChanged && !productChanged)
            {
                return 0;
            }

            // All three stocks and all three openings are written together. Numbers use SqlNumber
            // for a culture-independent decimal point, and the item name goes through SqlText to
            // double its quotes.
            string update =
                "UPDATE ProductDtls SET Stock='" + SqlNumber(expectedGst) +
                "',NonGststock='" + SqlNumber(expectedNonGst) +
                "',WholesaleStock='" + SqlNumber(expectedWholesale) +
                "',StockOpeningAdjustment='" + SqlNumber(normalizedGstOpening) +
                "',NonGstStockOpeningAdjustment='" + SqlNumber(normalizedNonGstOpening) +
                "',WholesaleStockOpeningAdjustment='" + SqlNumber(normalizedWholesaleOpening) +
                "',IsStockBaselineInitialized=1 WHERE Flag='A' AND ItemName=N'" + SqlText(itemName) + "'";

            return objdal.InsertUpdateDeleteData(update);
        }

        /// <summary>
        /// Returns the distinct item names on one document. The table and key column names are
        /// inserted verbatim into the SQL, and the callers shown pass fixed names. An empty array
        /// comes back if any argument is missing.
        /// </summary>
        private static string[] GetItemsForDocument(DataAccessClass objdal, string tableName, string keyColumn, string keyValue, string fYearId)
        {
            List<string> names = new List<string>();
            if (objdal == null || string.IsNullOrEmpty(tableName) || string.IsNullOrEmpty(keyColumn) || string.IsNullOrEmpty(keyValue) || string.IsNullOrEmpty(fYearId))
            {
                return names.ToArray();
            }

            DataTable dt = objdal.GetDataTable(
                "SELECT DISTINCT ItemName FROM " + tableName + " WHERE " + keyColumn + "=N'" + SqlText(keyValue) + "' AND FYearId='" + SqlText(fYearId) + "'");

            foreach (DataRow row in dt.Rows)
            {
                string itemName = Convert.ToString(row["ItemName"]);
                if (!string.IsNullOrWhiteSpace(itemName))
                {
                    names.Add(itemName);
                }
            }

            return names.ToArray();
        }

        /// <summary>
        /// Computes the opening figure only once per product: when IsStockBaselineInitialized is
        /// already set, the method returns without writing. The opening is whatever, added to this
        /// year's movements, gives the current stock, so initializing never changes the stock
        /// columns themselves.
        /// </summary>
        private static void EnsureProductBaseline(DataAccessClass objdal, string itemName, string fYearId)
        {
            DataTable product = objdal.GetDataTable(
                "SELECT ISNULL(Stock,0) AS Stock, ISNULL(NonGststock,0) AS NonGststock, ISNULL(WholesaleStock,0) AS WholesaleStock, ISNULL(IsStockBaselineInitialized,0) AS IsStockBaselineInitialized " +
                "FROM ProductDtls WHERE Flag='A' AND ItemName=N'" + SqlText(itemName) + "'");

            if (product.Rows.Count <= 0)
            {
                return;
            }

            // ISNULL yields a bit, which the data table reads as a Boolean, and Convert.ToString
            // turns true into "True". A NULL flag becomes 0 and so counts as not initialized.
            if (Convert.ToString(product.Rows[0]["IsStockBaselineInitialized"]) == "True")
            {
                return;
            }

            double gstStock = ToDouble(product.Rows[0]["Stock"]);
            double nonGstStock = ToDouble(product.Rows[0]["NonGststock"]);
            double wholesaleStock = ToDouble(product.Rows[0]["WholesaleStock"]);
            Movement movement = GetMovement(objdal, itemName, fYearId);

            // Back-solves the formula used in GetAuditData. For example, stock 50, purchases 40,
            // sales 30 and returns 5 give an opening of 50 - 40 + 30 - 5 = 35, and then 35 + 40 -
            // 30 + 5 = 50 again.
            double gstOpening = Round(gstStock - movement.GstPurchaseQty + movement.GstSaleQty - movement.ReturnQty);
            double nonGstOpening = Round(nonGstStock - movement.NonGstPurchaseQty + movement.NonGstSaleQty);
            double wholesaleOpening = Round(wholesaleStock - movement.PurchaseWholesaleQty);

            // A negative opening is clamped to 0. A later repair will then move the stock away
            // from its current value.
            gstOpening = NormalizeOpening(gstOpening);
            nonGstOpening = NormalizeOpening(nonGstOpening);
            wholesaleOpening = NormalizeOpening(wholesaleOpening);

            // Only the openings and the flag are written here. The stock columns are left for
            // RepairProductStock to change.
            string update =
                "UPDATE ProductDtls SET StockOpeningAdjustment='" + SqlNumber(gstOpening) +
                "',NonGstStockOpeningAdjustment='" + SqlNumber(nonGstOpening) +
                "',WholesaleStockOpeningAdjustment='" + SqlNumber(wholesaleOpening) +
                "',IsStockBaselineInitialized=1 WHERE Flag='A' AND ItemName=N'" + SqlText(itemName) + "'";

            objdal.InsertUpdateDeleteData(update);
        }

        /// <summary>
        /// Collects one product's quantity totals for a year from purchases, GST bills, non-GST
        /// bills, returns and sales-return credit notes. Every total comes from a separate query,
        /// and a missing or NULL sum becomes 0.
        /// </summary>
        private static Movement GetMovement(DataAccessClass objdal, string itemName, string fYearId)
        {
            Movement movement = new Movement();
            string safeItem = SqlText(itemName);
            string safeYear = SqlText(fYearId);

            // The SQL snippets come from NumericCompatibilityHelper.SqlNumber and are spliced into
            // the SUM expressions below.
            string billQtySql = NumericCompatibilityHelper.SqlNumber("bd.Qty");
            string freeQtySql = NumericCompatibilityHelper.SqlNumber("bd.Field1Value");

            // Passed by ref because Movement is a struct; without ref the purchase totals would be
            // added to a copy and lost.
            AddPurchaseMovement(objdal, itemName, fYearId, ref movement);

            // GST sales add bd.Field1Value to bd.Qty. Only active bills whose BillType is 'Bill'
            // or NULL are counted.
            movement.GstSaleQty = ToDouble(GetSingleValue(objdal,
                "SELECT ISNULL(SUM(" + billQtySql + "+" + freeQtySql + "),0) FROM BillDtls bd INNER JOIN Bill b ON b.BillNo=bd.BillNo AND b.FYearId=bd.FYearId " +
                "WHERE b.Flag='A' AND bd.Flag='A' AND ISNULL(b.BillType,'Bill')='Bill' AND bd.ItemName=N'" + safeItem + "' AND bd.FYearId='" + safeYear + "'"));

            // Non-GST sales count only Qty, from active bills in the non-GST tables.
            movement.NonGstSaleQty = ToDouble(GetSingleValue(objdal,
                "SELECT ISNULL(SUM(" + NumericCompatibilityHelper.SqlNumber("bd.Qty") + "),0) FROM BillDtlsWithoutGST bd INNER JOIN BillWithoutGST b ON b.BillNo=bd.BillNo AND b.FYearId=bd.FYearId " +
                "WHERE b.Flag='A' AND bd.Flag='A' AND bd.ItemName=N'" + safeItem + "' AND bd.FYearId='" + safeYear + "'"));

            // This query has no Flag filter, so every return row for the item and year is counted.
            movement.ReturnQty = ToDouble(GetSingleValue(objdal,
                "SELECT ISNULL(SUM(" + NumericCompatibilityHelper.SqlNumber("rpd.Qty") + "),0) FROM ReturnProductDtls rpd INNER JOIN ReturnProduct rp ON rp.ReturnId=rpd.ReturnId AND rp.FYearId=rpd.FYearId " +
                "WHERE rpd.ItemName=N'" + safeItem + "' AND rpd.FYearId='" + safeYear + "'"));

            // Credit Note (sales return) also positively impacts stock.
            movement.ReturnQty += ToDouble(GetSingleValue(objdal,
                "SELECT ISNULL(SUM(" + NumericCompatibilityHelper.SqlNumber("bd.Qty") + "),0) FROM BillDtlsCreditDebitNote bd INNER JOIN BillCreditDebitNote bn ON bn.CreditDebitNoteNo=bd.CreditDebitNoteNo AND bn.FYearId=bd.FYearId " +
                "WHERE ISNULL(bn.Flag,'A')='A' AND ISNULL(bd.Flag,'A')='A' AND ISNULL(bn.CrDrType,'')='CrDrProduct' AND ISNULL(bn.ReasonForIssuingNote,'') LIKE '01-Sales Return%' " +
                "AND bd.ItemName=N'" + safeItem + "' AND bd.FYearId='" + safeYear + "'"));

            return movement;
        }

        /// <summary>
        /// Loops over the product's active purchase lines rather than using one SUM. Each line
        /// needs its own free-quantity and unit conversion, and its GstType decides which purchase
        /// total it adds to.
        /// </summary>
        private static void AddPurchaseMovement(DataAccessClass objdal, string itemName, string fYearId, ref Movement movement)
        {
            string safeItem = SqlText(itemName);
            string safeYear = SqlText(fYearId);

            // Each line is joined to the unit-master row whose retail UOM or wholesale unit equals
            // the purchase UOM. This supplies the unit names and the retail Size used for
            // conversion. Without a matching unit-master row the names read as '' and the size as
            // 0.
            DataTable purchases = objdal.GetDataTable(
                "SELECT ppd.Qty, ISNULL(ppd.FreeQty,0) AS FreeQty, ISNULL(ppd.Total,0) AS Total, ISNULL(ppd.PricePerUnit,0) AS PricePerUnit, ISNULL(ppd.NonGststock,0) AS NonGststock, " +
                "ISNULL(ppd.WholesaleStock,0) AS WholesaleStock, ISNULL(ppd.UOM,'') AS PurchaseUom, ISNULL(pp.GstType,'Gst') AS GstType, ISNULL(um.UOM,'') AS RetailUom, ISNULL(um.WholesaleUnit,'') AS WholesaleUom, ISNULL(um.Size,0) AS RetailUnitSize " +
                "FROM PurchaseProductDtls ppd INNER JOIN PurchaseProduct pp ON pp.PPId=ppd.PPId AND pp.FYearId=ppd.FYearId LEFT JOIN UnitMaster um ON um.UOM=ppd.UOM OR um.WholesaleUnit=ppd.UOM " +
                "WHERE pp.Flag='A' AND ppd.Flag='A' AND ppd.ItemName=N'" + safeItem + "' AND ppd.FYearId='" + safeYear + "'");

            foreach (DataRow purchase in purchases.Rows)
            {
                // Only the exact type "NonGst" (ignoring case) counts as non-GST. A NULL type is
                // read as 'Gst', so any other value goes to the GST totals.
                bool isNonGst = string.Equals(Convert.ToString(purchase["GstType"]), "NonGst", StringComparison.OrdinalIgnoreCase);
                // This quantity is still in the purchase's own unit. It is converted to the retail
                // unit afterwards.
                double rawQty = ResolvePurchaseStockQty(purchase);

                // Fallback for legacy purchase rows where qty may be missing/misaligned.
                if (isNonGst && rawQty <= Tolerance)
                {
                    rawQty = ToDouble(purchase["NonGststock"]);
                }

                // A wholesale-unit purchase is scaled up to retail units before it is added to the
                // GST or non-GST purchase total.
                double retailQty = ConvertPurchaseQtyToRetailQty(rawQty, purchase);

                double wholesaleQty = ToDouble(purchase["WholesaleStock"]);

                // Some purchase rows keep wholesale at 0 even when qty is wholesale UOM.
                // Derive it from unit semantics so reconciliation matches displayed stock.
                if (Math.Abs(wholesaleQty) < Tolerance)
                {
                    wholesaleQty = ConvertPurchaseQtyToWholesaleQty(rawQty, purchase);
                }

                // A line adds its retail quantity to exactly one of the two purchase totals.
                if (isNonGst)
                {
                    movement.NonGstPurchaseQty += retailQty;
                }
                else
                {
                    movement.GstPurchaseQty += retailQty;
                }

                // Every purchase line adds to the wholesale total, whether it is GST or non-GST.
                movement.PurchaseWholesaleQty += wholesaleQty;
            }
        }

        /// <summary>
        /// Decides whether the stored Qty already includes free items. If Total divided by
        /// PricePerUnit, plus FreeQty, equals Qty, then Qty is returned as it is. For example, Qty
        /// 12, FreeQty 2, Total 100 and PricePerUnit 10 give 10 + 2 = 12, so the result is 12. With
        /// Qty 10 and the same other values, the result is 10 + 2 = 12.
        /// </summary>
        private static double ResolvePurchaseStockQty(DataRow row)
        {
            double qty = ToDouble(row["Qty"]);
            double freeQty = ToDouble(row["FreeQty"]);

            // With no free quantity, no check is needed and Qty is the stock quantity.
            if (Math.Abs(freeQty) < Tolerance)
            {
                return qty;
            }

            double price = ToDouble(row["PricePerUnit"]);
            double total = ToDouble(row["Total"]);

            // The check is only possible when both price and total are positive. Otherwise the
            // free quantity is always added.
            if (price > Tolerance && total > Tolerance)
            {
                double paidQtyFromTotal = Round(total / price);
                double qtyWithFree = Round(paidQtyFromTotal + freeQty);
                if (Math.Abs(qty - qtyWithFree) < Tolerance)
                {
                    return qty;
                }
            }

            // Either the free items are assumed not to be in Qty, or the total could not be
            // checked.
            return Round(qty + freeQty);
        }

        /// <summary>
        /// Scales a quantity up to retail units only when it was bought in the wholesale unit and
        /// the unit master has a positive Size. For example, 3 units with Size 12 give 36. In every
        /// other case the quantity is just rounded.
        /// </summary>
        private static double ConvertPurchaseQtyToRetailQty(double qty, DataRow row)
        {
            string purchaseUom = Convert.ToString(row["PurchaseUom"]);
            string wholesaleUom = Convert.ToString(row["WholesaleUom"]);
            double retailUnitSize = ToDouble(row["RetailUnitSize"]);

            if (!string.IsNullOrWhiteSpace(purchaseUom)
                && !string.IsNullOrWhiteSpace(wholesaleUom)
                && string.Equals(purchaseUom, wholesaleUom, StringComparison.OrdinalIgnoreCase)
                && retailUnitSize > Tolerance)
            {
                return Round(qty * retailUnitSize);
            }

            return Round(qty);
        }

        /// <summary>
        /// Expresses a purchase in wholesale units. If it was bought in the wholesale unit, the
        /// quantity is used as it is. If it was bought in the retail unit, it is divided by Size,
        /// so 36 with Size 12 gives 3. If neither unit matches, or the retail Size is not positive,
        /// the result is 0.
        /// </summary>
        private static double ConvertPurchaseQtyToWholesaleQty(double qty, DataRow row)
        {
            string purchaseUom = Convert.ToString(row["PurchaseUom"]);
            string wholesaleUom = Convert.ToString(row["WholesaleUom"]);
            string retailUom = Convert.ToString(row["RetailUom"]);
            double retailUnitSize = ToDouble(row["RetailUnitSize"]);

            // The wholesale check comes first, so if a unit-master row uses one name for both
            // units, the quantity is treated as wholesale.
            if (!string.IsNullOrWhiteSpace(purchaseUom)
                && !string.IsNullOrWhiteSpace(wholesaleUom)
                && string.Equals(purchaseUom, wholesaleUom, StringComparison.OrdinalIgnoreCase))
            {
                return Round(qty);
            }

            if (!string.IsNullOrWhiteSpace(purchaseUom)
                && !string.IsNullOrWhiteSpace(retailUom)
                && string.Equals(purchaseUom, retailUom, StringComparison.OrdinalIgnoreCase)
                && retailUnitSize > Tolerance)
            {
                return Round(qty / retailUnitSize);
            }

            return 0;
        }

        /// <summary>
        /// Adds each missing column on demand, so older databases gain them the first time any
        /// writer or the audit runs. The columns are nullable, and reads wrap them in ISNULL
        /// because rows can still hold NULL.
        /// </summary>
        private static void EnsureStockBaselineColumns(DataAccessClass objdal)
        {
            if (!objdal.CheckExistingColumnInTable("ProductDtls", "StockOpeningAdjustment"))
            {
                objdal.InsertUpdateDeleteData("ALTER TABLE ProductDtls ADD StockOpeningAdjustment float NULL DEFAULT 0");
            }
            if (!objdal.CheckExistingColumnInTable("ProductDtls", "NonGstStockOpeningAdjustment"))
            {
                objdal.InsertUpdateDeleteData("ALTER TABLE ProductDtls ADD NonGstStockOpeningAdjustment float NULL DEFAULT 0");
            }
            if (!objdal.CheckExistingColumnInTable("ProductDtls", "WholesaleStockOpeningAdjustment"))
            {
                objdal.InsertUpdateDeleteData("ALTER TABLE ProductDtls ADD WholesaleStockOpeningAdjustment float NULL DEFAULT 0");
            }
            if (!objdal.CheckExistingColumnInTable("ProductDtls", "IsStockBaselineInitialized"))
            {
                objdal.InsertUpdateDeleteData("ALTER TABLE ProductDtls ADD IsStockBaselineInitialized bit NULL DEFAULT 0");
            }
        }

        private static string GetSingleValue(DataAccessClass objdal, string query)
        {
            DataTable dt = objdal.GetDataTable(query);
            if (dt.Rows.Count <= 0 || dt.Columns.Count <= 0)
            {
                return "0";
            }

            return Convert.ToString(dt.Rows[0][0]);
        }

        /// <summary>
        /// Defines the 19-column layout filled by GetAuditData; the item name is text and the rest
        /// are doubles.
        /// </summary>
        private static DataTable CreateAuditTable()
        {
            DataTable audit = new DataTable();
            audit.Columns.Add("ITEM NAME");
            audit.Columns.Add("GST OPENING", typeof(double));
            audit.Columns.Add("GST PURCHASE QTY", typeof(double));
            audit.Columns.Add("GST SALE QTY", typeof(double));
            audit.Columns.Add("GST RETURN QTY", typeof(double));
            audit.Columns.Add("CURRENT GST STOCK", typeof(double));
            audit.Columns.Add("EXPECTED GST STOCK", typeof(double));
            audit.Columns.Add("GST DIFF", typeof(double));
            audit.Columns.Add("NON GST OPENING", typeof(double));
            audit.Columns.Add("NON GST PURCHASE QTY", typeof(double));
            audit.Columns.Add("NON GST SALE QTY", typeof(double));
            audit.Columns.Add("CURRENT NON GST STOCK", typeof(double));
            audit.Columns.Add("EXPECTED NON GST STOCK", typeof(double));
            audit.Columns.Add("NON GST DIFF", typeof(double));
            audit.Columns.Add("WHOLESALE OPENING", typeof(double));
            audit.Columns.Add("WHOLESALE PURCHASE QTY", typeof(double));
            audit.Columns.Add("CURRENT WHOLESALE STOCK", typeof(double));
            audit.Columns.Add("EXPECTED WHOLESALE STOCK", typeof(double));
            audit.Columns.Add("WHOLESALE DIFF", typeof(double));
            return audit;
        }

        /// <summary>
        /// Openings below -0.01 become 0 and all others are rounded to two decimals. For example,
        /// -3 gives 0, -0.01 stays -0.01, and 4.567 gives 4.57.
        /// </summary>
        private static double NormalizeOpening(double value)
        {
            return value < -Tolerance ? 0 : Round(value);
        }

        /// <summary>
        /// Returns 0 for null, DBNull, or any text that double.TryParse cannot read in the current
        /// culture, so bad data counts as no quantity.
        /// </summary>
        private static double ToDouble(object value)
        {
            double result;
            return value == null || value == DBNull.Value || !double.TryParse(Convert.ToString(value), out result)
                ? 0
                : result;
        }

        /// <summary>
        /// Rounds to two decimals with Math.Round's default midpoint rule, which rounds to even.
        /// </summary>
        private static double Round(double value)
        {
            return Math.Round(value, 2);
        }

        /// <summary>
        /// Doubles single quotes so the text can sit inside an N'...' literal; null becomes an
        /// empty string.
        /// </summary>
        private static string SqlText(string value)
        {
            return (value ?? string.Empty).Replace("'", "''");
        }

        /// <summary>
        /// Rounds to two decimals and formats with the invariant culture, so the SQL literal always
        /// uses a dot as the decimal point.
        /// </summary>
        private static string SqlNumber(double value)
        {
            return Round(value).ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Holds one product's totals for one year, all in retail units except
        /// PurchaseWholesaleQty. ReturnQty holds returns plus sales-return credit notes.
        /// </summary>
        private struct Movement
        {
            public double GstPurchaseQty;
            public double NonGstPurchaseQty;
            public double PurchaseWholesaleQty;
            public double GstSaleQty;
            public double NonGstSaleQty;
            public double ReturnQty;
        }
    }
}
