/*
 * Audits and repairs supplier and customer balance fields for one financial year by checking them
 * against the receipt rows. Each public method reads stored totals and receipt sums through objdal
 * and loads them into a BalanceSnapshot. The snapshot's computed properties derive the expected
 * opening, advance and net balance. The audit methods report only differences larger than 1. The
 * repair methods rewrite PurchaseProduct, Voucher and the opening tables in a fixed order:
 * purchase or voucher rows first, then opening and advance, then, for suppliers only, the rollover
 * from the previous year. Each later step reads a fresh snapshot, so it sees the updates made by
 * the earlier ones. All amounts are rounded to two decimals.
 */
using System;
using System.Data;

namespace MelraRia
{
    internal static class SupplierVoucherBalanceHelper
    {
        /// <summary>
        /// Repair comparisons treat a gap smaller than 0.01 as equal, so a stored value within a
        /// cent of the computed one is not rewritten. The same value decides whether advance
        /// movement counts as present.
        /// </summary>
        private const double Tolerance = 0.01d;
        /// <summary>
        /// Audit output and the rollover repair act only on gaps strictly above 1. For example, a
        /// difference of 0.75 is ignored and one of 1.01 is reported.
        /// </summary>
        private const double AuditDisplayTolerance = 1d;

        /// <summary>
        /// Supplier rows are appended before voucher rows in the same table, and the TYPE column
        /// tells them apart. The table always comes back with its full column set, even when
        /// nothing is added.
        /// </summary>
        public static DataTable GetAuditData(DataAccessLayer.DataAccessClass objdal, string fYearId, bool includeSupplier, bool includeVoucher)
        {
            DataTable result = CreateAuditTable();
            // A null objdal or an empty year gives an empty table instead of running any query.
            if (objdal == null || string.IsNullOrEmpty(fYearId))
                return result;

            if (includeSupplier)
                AppendSupplierAuditRows(objdal, result, fYearId);
            if (includeVoucher)
                AppendVoucherAuditRows(objdal, result, fYearId);

            return result;
        }

        /// <summary>
        /// Lists each purchase whose paid or due amount disagrees with its receipts, then adds
        /// opening, advance and year-rollover lines for the same supplier.
        /// </summary>
        public static DataTable GetSupplierAuditDetails(DataAccessLayer.DataAccessClass objdal, string storeId, string fYearId)
        {
            DataTable details = CreateDetailsTable();
            if (objdal == null || string.IsNullOrEmpty(storeId) || string.IsNullOrEmpty(fYearId))
                return details;

            // For each active, approved purchase of this store and year, the query sums PurPaid
            // from the matching receipt rows with PPId > 0. The LEFT JOIN turns a purchase with no
            // receipts into ReceiptPaid 0. StoredDue subtracts RemainDrAmt so that it can be
            // compared with expectedDue, which subtracts it as well.
            DataTable purchases = objdal.GetDataTable(
                "SELECT pp.PPId,ISNULL(pp.FinalPurAmt,0) AS FinalAmt,ISNULL(pp.RemainDrAmt,0) AS RemainDrAmt, " +
                "ISNULL(pp.PurPaid,0) AS StoredPaid,ISNULL(pp.PurDue,0)-ISNULL(pp.RemainDrAmt,0) AS StoredDue, " +
                "ISNULL(r.ReceiptPaid,0) AS ReceiptPaid FROM PurchaseProduct pp LEFT JOIN ( " +
                "SELECT PPId,SUM(ISNULL(PurPaid,0)) AS ReceiptPaid FROM PurReceiptDtls " +
                "WHERE Flag='A' AND ISNULL(ApproveType,'Approve')='Approve' AND StoreId='" + SqlText(storeId) + "' AND FYearId='" + SqlText(fYearId) + "' AND ISNULL(PPId,0)>0 GROUP BY PPId) r " +
                "ON r.PPId=pp.PPId WHERE pp.Flag='A' AND ISNULL(pp.ApproveType,'Approve')='Approve' AND pp.StoreId='" + SqlText(storeId) + "' AND pp.FYearId='" + SqlText(fYearId) + "' ORDER BY pp.PurDate,pp.PPId");
            foreach (DataRow row in purchases.Rows)
            {
                double final = ToDouble(row["FinalAmt"]);
                double remain = ToDouble(row["RemainDrAmt"]);
                double stored = ToDouble(row["StoredPaid"]);
                double receipt = ToDouble(row["ReceiptPaid"]);
                // Expected due is the final amount minus receipts minus RemainDrAmt, floored at
                // zero. For example, final 1000, receipts 300 and remain 50 give 650. A stored
                // PurDue of 700 then yields StoredDue 650 and a dueDiff of 0.
                double expectedDue = Round(final - receipt - remain);
                if (expectedDue < 0) expectedDue = 0;
                // The DIFFERENCE column always shows the paid gap, even when only the due gap
                // triggered the row.
                double diff = Round(stored - receipt);
                double dueDiff = Round(ToDouble(row["StoredDue"]) - expectedDue);
                if (IsAuditSignificant(diff) || IsAuditSignificant(dueDiff))
                    details.Rows.Add(new object[] { "PURCHASE", Convert.ToString(row["PPId"]), Round(stored), Round(receipt), diff, "Recalculate PurPaid/PurDue from active purchase receipt rows." });
            }

            // The snapshot comes from the per-supplier aggregate query. The two labels name the
            // receipt groups: opening receipts use PPId 0 and advance receipts use PPId -1.
            SupplierVoucherBalanceHelper.BalanceSnapshot snapshot = GetSupplierSnapshot(objdal, storeId, fYearId);
            AppendOpeningAdvanceDetails(details, snapshot, "PPId 0 receipts", "PPId -1 receipts");
            // Passing true enables the rollover check; the voucher details method never adds
            // rollover lines.
            AppendRolloverDetails(objdal, details, snapshot, fYearId, true);
            return details;
        }

        /// <summary>
        /// Covers invoice vouchers with an empty BillId only. Receipts numbered 0 or -1 are left
        /// out of the per-voucher sums because the snapshot counts them as opening and advance
        /// receipts.
        /// </summary>
        public static DataTable GetVoucherAuditDetails(DataAccessLayer.DataAccessClass objdal, string custId, string fYearId)
        {
            DataTable details = CreateDetailsTable();
            if (objdal == null || string.IsNullOrEmpty(custId) || string.IsNullOrEmpty(fYearId))
                return details;

            // VoucherNo is converted to nvarchar on both sides of the join, so the match works
            // whatever the column types hold.
            DataTable vouchers = objdal.GetDataTable(
                "SELECT v.VoucherNo,ISNULL(v.TotalVocAmt,0) AS FinalAmt,ISNULL(v.VoucherPaid,0) AS StoredPaid, " +
                "ISNULL(v.VoucherPending,0) AS StoredDue,ISNULL(r.ReceiptPaid,0) AS ReceiptPaid FROM Voucher v LEFT JOIN ( " +
                "SELECT VoucherNo,SUM(ISNULL(VoucherPaid,0)) AS ReceiptPaid FROM VoucherReceiptDtls " +
                "WHERE VFlag='A' AND VCustid='" + SqlText(custId) + "' AND FYearId='" + SqlText(fYearId) + "' AND CONVERT(nvarchar(100),VoucherNo) NOT IN (N'0',N'-1') GROUP BY VoucherNo) r " +
                "ON CONVERT(nvarchar(100),r.VoucherNo)=CONVERT(nvarchar(100),v.VoucherNo) WHERE v.Flag='A' AND v.VoucherType='Invoice' AND ISNULL(CONVERT(nvarchar(100),v.BillId),N'')=N'' " +
                "AND v.CustId='" + SqlText(custId) + "' AND v.FYearId='" + SqlText(fYearId) + "' ORDER BY v.TransDate,v.VoucherNo");
            foreach (DataRow row in vouchers.Rows)
            {
                double final = ToDouble(row["FinalAmt"]);
                double stored = ToDouble(row["StoredPaid"]);
                double receipt = ToDouble(row["ReceiptPaid"]);
                double storedDue = ToDouble(row["StoredDue"]);
                // Vouchers have no RemainDrAmt term, so the expected due is the total minus
                // receipts, floored at zero.
                double expectedDue = Round(final - receipt);
                if (expectedDue < 0) expectedDue = 0;
                double diff = Round(stored - receipt);
                double dueDiff = Round(storedDue - expectedDue);
                if (IsAuditSignificant(diff) || IsAuditSignificant(dueDiff))
                    details.Rows.Add(new object[] { "VOUCHER", Convert.ToString(row["VoucherNo"]), Round(stored), Round(receipt), diff, "Recalculate VoucherPaid/VoucherPending from active voucher receipt rows." });
            }

            SupplierVoucherBalanceHelper.BalanceSnapshot snapshot = GetVoucherSnapshot(objdal, custId, fYearId);
            AppendOpeningAdvanceDetails(details, snapshot, "VoucherNo 0 receipts", "VoucherNo -1 receipts");
            return details;
        }

        /// <summary>
        /// The three steps must run in this order, because each one reads balances after the
        /// previous step's updates. ChangedRows adds up the affected-row counts returned by objdal.
        /// RolloverChanged is true only when the rollover step itself updated a row.
        /// </summary>
        public static SupplierVoucherBalanceHelper.RepairResult RepairSupplierBalance(DataAccessLayer.DataAccessClass objdal, string storeId, string fYearId)
        {
            SupplierVoucherBalanceHelper.RepairResult result = new SupplierVoucherBalanceHelper.RepairResult();
            if (objdal == null || string.IsNullOrEmpty(storeId) || string.IsNullOrEmpty(fYearId))
            {
                // On invalid input, ChangedRows stays 0 and only the message is set.
                result.Message = "Invalid repair input.";
                return result;
            }

            result.ChangedRows += RepairSupplierPurchaseMismatch(objdal, storeId, fYearId);
            result.ChangedRows += RepairSupplierOpeningAndAdvanceMismatch(objdal, storeId, fYearId);
            // The rollover step may overwrite the OpeningBal and Advance values that the previous
            // step has just written, and it also sets OpenBal.
            int rolloverChanged = RepairSupplierOpeningFromPreviousClosing(objdal, storeId, fYearId);
            result.ChangedRows += rolloverChanged;
            result.RolloverChanged = rolloverChanged > 0;
            result.Message = "Rows updated: " + result.ChangedRows;
            return result;
        }

        /// <summary>
        /// Vouchers have no rollover step, so RolloverChanged stays false.
        /// </summary>
        public static SupplierVoucherBalanceHelper.RepairResult RepairVoucherBalance(DataAccessLayer.DataAccessClass objdal, string custId, string fYearId)
        {
            SupplierVoucherBalanceHelper.RepairResult result = new SupplierVoucherBalanceHelper.RepairResult();
            if (objdal == null || string.IsNullOrEmpty(custId) || string.IsNullOrEmpty(fYearId))
            {
                result.Message = "Invalid repair input.";
                return result;
            }

            result.ChangedRows += RepairVoucherReceiptMismatch(objdal, custId, fYearId);
            result.ChangedRows += RepairVoucherOpeningAndAdvanceMismatch(objdal, custId, fYearId);
            result.Message = "Rows updated: " + result.ChangedRows;
            return result;
        }

        /// <summary>
        /// Runs the same first two steps as RepairSupplierBalance but skips the rollover, so
        /// OpenBal is never changed here.
        /// </summary>
        public static SupplierVoucherBalanceHelper.RepairResult NormalizeSupplierBalanceAfterEntry(DataAccessLayer.DataAccessClass objdal, string storeId, string fYearId)
        {
            SupplierVoucherBalanceHelper.RepairResult result = new SupplierVoucherBalanceHelper.RepairResult();
            if (objdal == null || string.IsNullOrEmpty(storeId) || string.IsNullOrEmpty(fYearId))
            {
                result.Message = "Invalid normalization input.";
                return result;
            }

            result.ChangedRows += RepairSupplierPurchaseMismatch(objdal, storeId, fYearId);
            result.ChangedRows += RepairSupplierOpeningAndAdvanceMismatch(objdal, storeId, fYearId);
            result.Message = "Supplier balance normalized. Rows updated: " + result.ChangedRows;
            return result;
        }

        /// <summary>
        /// Same steps as RepairVoucherBalance; only the message text differs.
        /// </summary>
        public static SupplierVoucherBalanceHelper.RepairResult NormalizeVoucherBalanceAfterEntry(DataAccessLayer.DataAccessClass objdal, string custId, string fYearId)
        {
            SupplierVoucherBalanceHelper.RepairResult result = new SupplierVoucherBalanceHelper.RepairResult();
            if (objdal == null || string.IsNullOrEmpty(custId) || string.IsNullOrEmpty(fYearId))
            {
                result.Message = "Invalid normalization input.";
                return result;
            }

            result.ChangedRows += RepairVoucherReceiptMismatch(objdal, custId, fYearId);
            result.ChangedRows += RepairVoucherOpeningAndAdvanceMismatch(objdal, custId, fYearId);
            result.Message = "Voucher balance normalized. Rows updated: " + result.ChangedRows;
            return result;
        }

        /// <summary>
        /// The net balance is computed from receipt movement, not from the stored paid/due fields:
        /// opening due plus purchase due minus advance. A store with no SupplierOpening row for the
        /// year gives 0.
        /// </summary>
        public static double GetSupplierNetBalance(DataAccessLayer.DataAccessClass objdal, string storeId, string fYearId)
        {
            return GetSupplierSnapshot(objdal, storeId, fYearId).MovementBalance;
        }

        public static double GetVoucherNetBalance(DataAccessLayer.DataAccessClass objdal, string custId, string fYearId)
        {
            return GetVoucherSnapshot(objdal, custId, fYearId).MovementBalance;
        }

        /// <summary>
        /// An empty name or "--Select--" means every supplier; any other value filters on an exact
        /// StoreName match.
        /// </summary>
        public static DataTable GetSupplierOutstandingData(DataAccessLayer.DataAccessClass objdal, string fYearId, string supplierName)
        {
            string supplierFilter = (string.IsNullOrEmpty(supplierName) || supplierName == "--Select--") ? "" :
                " AND sm.StoreName=N'" + SqlText(supplierName) + "' ";
            // Per supplier, the query computes three parts. Purchase due is final amounts net of
            // RemainDrAmt minus receipts with PPId > 0, floored at 0. Opening is OpenBal minus
            // PPId 0 receipts, floored at 0. Advance is the stored Advance, unless PPId -1
            // receipts are at least 0.01 and larger. The total is purchase due plus opening minus
            // advance. The INNER JOIN drops suppliers with no opening row for the year, and the
            // last filter drops suppliers whose every part is under 0.01.
            string query =
                "WITH PurchaseAgg AS ( " +
                "SELECT StoreId,ISNULL(SUM(ISNULL(FinalPurAmt,0)-ISNULL(RemainDrAmt,0)),0) AS FinalAmt " +
                " FROM PurchaseProduct WHERE Flag='A' AND ISNULL(ApproveType,'Approve')='Approve' AND FYearId='" + SqlText(fYearId) + "' GROUP BY StoreId), " +
                "ReceiptAgg AS ( " +
                "SELECT StoreId, " +
                "ISNULL(SUM(CASE WHEN ISNULL(PPId,0)>0 THEN ISNULL(PurPaid,0) ELSE 0 END),0) AS PurchaseReceiptPaid, " +
                "ISNULL(SUM(CASE WHEN ISNULL(PPId,0)=0 THEN ISNULL(PurPaid,0) ELSE 0 END),0) AS OpeningReceiptPaid, " +
                "ISNULL(SUM(CASE WHEN ISNULL(PPId,0)=-1 THEN ISNULL(PurPaid,0) ELSE 0 END),0) AS AdvanceReceiptPaid " +
                "FROM PurReceiptDtls WHERE Flag='A' AND ISNULL(ApproveType,'Approve')='Approve' AND FYearId='" + SqlText(fYearId) + "' GROUP BY StoreId) " +
                "SELECT sm.StoreName,sm.StoreAdd,sm.Contno, " +
                "CASE WHEN ISNULL(pa.FinalAmt,0)-ISNULL(ra.PurchaseReceiptPaid,0)<0 THEN 0 ELSE ISNULL(pa.FinalAmt,0)-ISNULL(ra.PurchaseReceiptPaid,0) END AS PurDue, " +
                "CASE WHEN ISNULL(so.OpenBal,0)-ISNULL(ra.OpeningReceiptPaid,0)<0 THEN 0 ELSE ISNULL(so.OpenBal,0)-ISNULL(ra.OpeningReceiptPaid,0) END AS OpeningBal, " +
                "CASE WHEN ABS(ISNULL(ra.AdvanceReceiptPaid,0))>=0.01 AND ISNULL(ra.AdvanceReceiptPaid,0)>ISNULL(so.Advance,0) THEN ISNULL(ra.AdvanceReceiptPaid,0) ELSE ISNULL(so.Advance,0) END AS Advance, " +
                "(CASE WHEN ISNULL(pa.FinalAmt,0)-ISNULL(ra.PurchaseReceiptPaid,0)<0 THEN 0 ELSE ISNULL(pa.FinalAmt,0)-ISNULL(ra.PurchaseReceiptPaid,0) END " +
                "+ CASE WHEN ISNULL(so.OpenBal,0)-ISNULL(ra.OpeningReceiptPaid,0)<0 THEN 0 ELSE ISNULL(so.OpenBal,0)-ISNULL(ra.OpeningReceiptPaid,0) END " +
                "- CASE WHEN ABS(ISNULL(ra.AdvanceReceiptPaid,0))>=0.01 AND ISNULL(ra.AdvanceReceiptPaid,0)>ISNULL(so.Advance,0) THEN ISNULL(ra.AdvanceReceiptPaid,0) ELSE ISNULL(so.Advance,0) END) AS total " +
                "FROM SupplierMaster sm INNER JOIN SupplierOpening so ON sm.StoreId=so.StoreId " +
                "LEFT JOIN PurchaseAgg pa ON pa.StoreId=sm.StoreId LEFT JOIN ReceiptAgg ra ON ra.StoreId=sm.StoreId " +
                "WHERE so.FYearId='" + SqlText(fYearId) + "' " + supplierFilter + " AND (ABS(ISNULL(pa.FinalAmt,0)-ISNULL(ra.PurchaseReceiptPaid,0))>=0.01 OR ABS(ISNULL(so.OpenBal,0)-ISNULL(ra.OpeningReceiptPaid,0))>=0.01 OR ABS(ISNULL(so.Advance,0))>=0.01 OR ABS(ISNULL(ra.AdvanceReceiptPaid,0))>=0.01) " +
                "ORDER BY sm.StoreName";
            return objdal.GetDataTable(query);
        }

        /// <summary>
        /// Runs one receipt-sum query per purchase and rewrites PurPaid and PurDue only when either
        /// is off by 0.01 or more. The return value counts the rows actually updated.
        /// </summary>
        private static int RepairSupplierPurchaseMismatch(DataAccessLayer.DataAccessClass objdal, string storeId, string fYearId)
        {
            DataTable purchases = objdal.GetDataTable(
                "SELECT PPId,ISNULL(FinalPurAmt,0) AS FinalPurAmt,ISNULL(PurPaid,0) AS PurPaid,ISNULL(PurDue,0) AS PurDue " +
                "FROM PurchaseProduct WHERE Flag='A' AND ISNULL(ApproveType,'Approve')='Approve' AND StoreId='" + SqlText(storeId) + "' AND FYearId='" + SqlText(fYearId) + "'");

            int changed = 0;
            foreach (DataRow purchase in purchases.Rows)
            {
                string ppId = Convert.ToString(purchase["PPId"]);
                double finalAmt = ToDouble(purchase["FinalPurAmt"]);
                // An empty receipt set sums to NULL, and ISNULL turns that into 0.
                double receiptPaid = ToDouble(GetSingleValue(objdal,
                    "SELECT ISNULL(SUM(PurPaid),0) FROM PurReceiptDtls WHERE Flag='A' AND ISNULL(ApproveType,'Approve')='Approve' AND StoreId='" + SqlText(storeId) + "' AND FYearId='" + SqlText(fYearId) + "' AND PPId='" + SqlText(ppId) + "'"));
                // Paid is clamped to the range 0 to the final amount. For example, final 500 with
                // receipts 620 gives paid 500 and due 0.
                double paid = receiptPaid > finalAmt ? finalAmt : receiptPaid;
                if (paid < 0)
                    paid = 0;
                // PurDue is stored without subtracting RemainDrAmt. The audit subtracts
                // RemainDrAmt from both the stored and expected due, so this value audits clean.
                double due = Round(finalAmt - paid);
                if (due < 0)
                    due = 0;

                if (Math.Abs(ToDouble(purchase["PurPaid"]) - paid) < SupplierVoucherBalanceHelper.Tolerance &&
                    Math.Abs(ToDouble(purchase["PurDue"]) - due) < SupplierVoucherBalanceHelper.Tolerance)
                    continue;

                // Amounts are written as quoted invariant text from SqlNumber, such as '1234.5'.
                string update = "UPDATE PurchaseProduct SET PurPaid='" + SqlNumber(paid) + "',PurDue='" + SqlNumber(due) + "' " +
                    "WHERE Flag='A' AND StoreId='" + SqlText(storeId) + "' AND FYearId='" + SqlText(fYearId) + "' AND PPId='" + SqlText(ppId) + "'";
                changed += objdal.InsertUpdateDeleteData(update);
            }

            return changed;
        }

        /// <summary>
        /// Same algorithm as the purchase repair, applied to invoice vouchers. Receipts are matched
        /// on the VoucherNo text, and the due is written to VoucherPending.
        /// </summary>
        private static int RepairVoucherReceiptMismatch(DataAccessLayer.DataAccessClass objdal, string custId, string fYearId)
        {
            DataTable vouchers = objdal.GetDataTable(
                "SELECT VoucherNo,ISNULL(TotalVocAmt,0) AS TotalVocAmt,ISNULL(VoucherPaid,0) AS VoucherPaid,ISNULL(VoucherPending,0) AS VoucherPending " +
                "FROM Voucher WHERE Flag='A' AND VoucherType='Invoice' AND ISNULL(CONVERT(nvarchar(100),BillId),N'')=N'' AND CustId='" + SqlText(custId) + "' AND FYearId='" + SqlText(fYearId) + "'");

            int changed = 0;
            foreach (DataRow voucher in vouchers.Rows)
            {
                string voucherNo = Convert.ToString(voucher["VoucherNo"]);
                double totalAmt = ToDouble(voucher["TotalVocAmt"]);
                double receiptPaid = ToDouble(GetSingleValue(objdal,
                    "SELECT ISNULL(SUM(VoucherPaid),0) FROM VoucherReceiptDtls WHERE VFlag='A' AND VCustid='" + SqlText(custId) + "' AND FYearId='" + SqlText(fYearId) + "' AND VoucherNo=N'" + SqlText(voucherNo) + "'"));
                // Paid is clamped between 0 and the voucher total, so overpaid receipts never push
                // VoucherPaid above TotalVocAmt.
                double paid = receiptPaid > totalAmt ? totalAmt : receiptPaid;
                if (paid < 0)
                    paid = 0;
                double due = Round(totalAmt - paid);
                if (due < 0)
                    due = 0;

                if (Math.Abs(ToDouble(voucher["VoucherPaid"]) - paid) < SupplierVoucherBalanceHelper.Tolerance &&
                    Math.Abs(ToDouble(voucher["VoucherPending"]) - due) < SupplierVoucherBalanceHelper.Tolerance)
                    continue;

                string update = "UPDATE Voucher SET VoucherPaid='" + SqlNumber(paid) + "',VoucherPending='" + SqlNumber(due) + "' " +
                    "WHERE Flag='A' AND VoucherType='Invoice' AND CustId='" + SqlText(custId) + "' AND FYearId='" + SqlText(fYearId) + "' AND VoucherNo=N'" + SqlText(voucherNo) + "'";
                changed += objdal.InsertUpdateDeleteData(update);
            }

            return changed;
        }

        /// <summary>
        /// Takes a fresh snapshot, which reflects any purchase rows updated just before this call.
        /// </summary>
        private static int RepairSupplierOpeningAndAdvanceMismatch(DataAccessLayer.DataAccessClass objdal, string storeId, string fYearId)
        {
            SupplierVoucherBalanceHelper.BalanceSnapshot snapshot = GetSupplierSnapshot(objdal, storeId, fYearId);
            return RepairOpeningAndAdvance(objdal, "SupplierOpening", "StoreId", storeId, fYearId, snapshot);
        }

        /// <summary>
        /// Uses CustomerOpening keyed by CustId; both tables are assumed to have OpeningBal,
        /// Advance and FYearId columns.
        /// </summary>
        private static int RepairVoucherOpeningAndAdvanceMismatch(DataAccessLayer.DataAccessClass objdal, string custId, string fYearId)
        {
            SupplierVoucherBalanceHelper.BalanceSnapshot snapshot = GetVoucherSnapshot(objdal, custId, fYearId);
            return RepairOpeningAndAdvance(objdal, "CustomerOpening", "CustId", custId, fYearId, snapshot);
        }

        /// <summary>
        /// Sets OpeningBal to OpenBal minus opening receipts, floored at 0. Advance keeps its
        /// stored value unless advance receipts or an opening overpayment exist; then it becomes
        /// the larger of the stored value and that movement. For example, OpenBal 1000, opening
        /// receipts 1200, advance receipts 300 and stored advance 250 give OpeningBal 0, overpay
        /// 200, movement 500 and Advance 500.
        /// </summary>
        private static int RepairOpeningAndAdvance(DataAccessLayer.DataAccessClass objdal, string openingTable, string idColumn, string id, string fYearId, SupplierVoucherBalanceHelper.BalanceSnapshot snapshot)
        {
            double openingDue = snapshot.OpeningDue;
            double openingOverpay = snapshot.OpeningOverpay;
            double advance = snapshot.StoredAdvance;
            if (Math.Abs(snapshot.AdvanceReceiptPaid) >= SupplierVoucherBalanceHelper.Tolerance || openingOverpay >= SupplierVoucherBalanceHelper.Tolerance)
                advance = ResolveAdvance(snapshot.StoredAdvance, snapshot.AdvanceReceiptPaid + openingOverpay);
            // When both fields already match within 0.01, no UPDATE runs and 0 is returned.
            if (Math.Abs(snapshot.StoredOpening - openingDue) < SupplierVoucherBalanceHelper.Tolerance &&
                Math.Abs(snapshot.StoredAdvance - advance) < SupplierVoucherBalanceHelper.Tolerance)
                return 0;

            // Table and column names are joined into the statement unescaped; both wrappers pass
            // fixed literals. OpenBal is not touched here.
            string update = "UPDATE " + openingTable + " SET OpeningBal='" + SqlNumber(openingDue) + "',Advance='" + SqlNumber(advance) + "' " +
                "WHERE " + idColumn + "='" + SqlText(id) + "' AND FYearId='" + SqlText(fYearId) + "'";
            return objdal.InsertUpdateDeleteData(update);
        }

        /// <summary>
        /// Resets this year's supplier opening so that it continues the previous year's computed
        /// closing. Returns 0 when there is no earlier year or when the gap is 1 or less.
        /// </summary>
        private static int RepairSupplierOpeningFromPreviousClosing(DataAccessLayer.DataAccessClass objdal, string storeId, string fYearId)
        {
            string previousFYearId = GetPreviousFYearId(objdal, fYearId);
            if (string.IsNullOrEmpty(previousFYearId))
                return 0;

            SupplierVoucherBalanceHelper.BalanceSnapshot snapshot = GetSupplierSnapshot(objdal, storeId, fYearId);
            // The previous closing is computed from that year's receipt movement, not from its
            // stored balance fields.
            double previousClosing = GetSupplierNetBalance(objdal, storeId, previousFYearId);
            // CarriedOpeningNet is OpenBal minus the part of the stored advance that this year's
            // movement does not explain. Only a gap above 1 triggers the rewrite.
            if (!IsAuditSignificant(snapshot.CarriedOpeningNet - previousClosing))
                return 0;

            double expectedOpenBal;
            double expectedOpening;
            double expectedAdvance;

            // A positive closing becomes OpenBal. Opening receipts beyond it move into the
            // advance. For example, closing 800 with opening receipts 1000 gives OpeningBal 0 and
            // an excess of 200, which is added to the advance receipts.
            if (previousClosing >= 0)
            {
                expectedOpenBal = previousClosing;
                expectedOpening = Round(previousClosing - snapshot.OpeningReceiptPaid);
                double excess = 0;
                if (expectedOpening < 0)
                {
                    excess = Math.Abs(expectedOpening);
                    expectedOpening = 0;
                }
                expectedAdvance = Round(snapshot.AdvanceReceiptPaid + excess);
            }
            else
            {
                // A negative closing means the supplier ended in advance. For example, closing
                // -300, advance receipts 50 and opening receipts 20 give Advance 370, with both
                // opening fields at 0.
                expectedOpenBal = 0;
                expectedOpening = 0;
                expectedAdvance = Round(Math.Abs(previousClosing) + snapshot.AdvanceReceiptPaid + snapshot.OpeningReceiptPaid);
            }

            // Writes all three opening fields at once and returns the affected-row count.
            string update = "UPDATE SupplierOpening SET OpenBal='" + SqlNumber(expectedOpenBal) + "',OpeningBal='" + SqlNumber(expectedOpening) + "',Advance='" + SqlNumber(expectedAdvance) + "' " +
                "WHERE StoreId='" + SqlText(storeId) + "' AND FYearId='" + SqlText(fYearId) + "'";
            return objdal.InsertUpdateDeleteData(update);
        }

        /// <summary>
        /// Looks up the previous year once for all suppliers. A single aggregate query then covers
        /// every supplier with an opening row for the year, ordered by name.
        /// </summary>
        private static void AppendSupplierAuditRows(DataAccessLayer.DataAccessClass objdal, DataTable result, string fYearId)
        {
            string previousFYearId = GetPreviousFYearId(objdal, fYearId);
            DataTable rows = objdal.GetDataTable(
                "WITH PurchaseAgg AS ( " +
                "SELECT StoreId,ISNULL(SUM(ISNULL(PurDue,0)-ISNULL(RemainDrAmt,0)),0) AS StoredDue," +
                "ISNULL(SUM(ISNULL(FinalPurAmt,0)-ISNULL(RemainDrAmt,0)),0) AS FinalAmt," +
                "ISNULL(SUM(ISNULL(PurPaid,0)),0) AS Paid FROM PurchaseProduct WHERE Flag='A' AND ISNULL(ApproveType,'Approve')='Approve' AND FYearId='" + SqlText(fYearId) + "' GROUP BY StoreId), " +
                "ReceiptAgg AS ( SELECT StoreId, " +
                "ISNULL(SUM(CASE WHEN ISNULL(PPId,0)>0 THEN PurPaid ELSE 0 END),0) AS ReceiptPaid, " +
                "ISNULL(SUM(CASE WHEN ISNULL(PPId,0)=0 THEN PurPaid ELSE 0 END),0) AS OpeningReceiptPaid, " +
                "ISNULL(SUM(CASE WHEN ISNULL(PPId,0)=-1 THEN PurPaid ELSE 0 END),0) AS AdvanceReceiptPaid " +
                "FROM PurReceiptDtls WHERE Flag='A' AND ISNULL(ApproveType,'Approve')='Approve' AND FYearId='" + SqlText(fYearId) + "' GROUP BY StoreId) " +
                "SELECT sm.StoreId,sm.StoreName,ISNULL(so.OpenBal,0) AS OriginalOpening,ISNULL(so.OpeningBal,0) AS CurrentOpening,ISNULL(so.Advance,0) AS Advance, ISNULL(pa.StoredDue,0) AS StoredDue,ISNULL(pa.FinalAmt,0) AS FinalAmt,ISNULL(pa.Paid,0) AS Paid, ISNULL(ra.ReceiptPaid,0) AS ReceiptPaid,ISNULL(ra.OpeningReceiptPaid,0) AS OpeningReceiptPaid,ISNULL(ra.AdvanceReceiptPaid,0) AS AdvanceReceiptPaid " +
                "FROM SupplierMaster sm INNER JOIN SupplierOpening so ON sm.StoreId=so.StoreId " +
                "LEFT JOIN PurchaseAgg pa ON pa.StoreId=sm.StoreId LEFT JOIN ReceiptAgg ra ON ra.StoreId=sm.StoreId " +
                "WHERE so.FYearId='" + SqlText(fYearId) + "' ORDER BY sm.StoreName");

            foreach (DataRow row in rows.Rows)
            {
                // Builds the snapshot from the shared row, so no per-supplier snapshot query runs.
                // AppendAuditRow still queries the previous-year closing for each supplier.
                SupplierVoucherBalanceHelper.BalanceSnapshot snapshot = SnapshotFromRow(row, "StoreId");
                AppendAuditRow(objdal, result, "SUPPLIER", fYearId, snapshot, Convert.ToString(row["StoreName"]), previousFYearId);
            }
        }

        /// <summary>
        /// Only customers with some invoice total or some receipt in the year are returned.
        /// </summary>
        private static void AppendVoucherAuditRows(DataAccessLayer.DataAccessClass objdal, DataTable result, string fYearId)
        {
            DataTable rows = objdal.GetDataTable(
                "WITH VoucherAgg AS ( SELECT CustId,ISNULL(SUM(ISNULL(VoucherPending,0)),0) AS StoredDue," +
                "ISNULL(SUM(ISNULL(TotalVocAmt,0)),0) AS FinalAmt,ISNULL(SUM(ISNULL(VoucherPaid,0)),0) AS Paid FROM Voucher WHERE Flag='A' AND VoucherType='Invoice' AND ISNULL(CONVERT(nvarchar(100),BillId),N'')=N'' AND FYearId='" + SqlText(fYearId) + "' GROUP BY CustId), " +
                "ReceiptAgg AS ( SELECT VCustid AS CustId, " +
                "ISNULL(SUM(CASE WHEN CONVERT(nvarchar(100),VoucherNo) NOT IN (N'0',N'-1') THEN VoucherPaid ELSE 0 END),0) AS ReceiptPaid, " +
                "ISNULL(SUM(CASE WHEN CONVERT(nvarchar(100),VoucherNo)=N'0' THEN VoucherPaid ELSE 0 END),0) AS OpeningReceiptPaid, " +
                "ISNULL(SUM(CASE WHEN CONVERT(nvarchar(100),VoucherNo)=N'-1' THEN VoucherPaid ELSE 0 END),0) AS AdvanceReceiptPaid " +
                "FROM VoucherReceiptDtls WHERE VFlag='A' AND FYearId='" + SqlText(fYearId) + "' GROUP BY VCustid) " +
                "SELECT cm.CustId,cm.Custname,ISNULL(co.OpenBal,0) AS OriginalOpening,ISNULL(co.OpeningBal,0) AS CurrentOpening,ISNULL(co.Advance,0) AS Advance, ISNULL(va.StoredDue,0) AS StoredDue,ISNULL(va.FinalAmt,0) AS FinalAmt,ISNULL(va.Paid,0) AS Paid, ISNULL(ra.ReceiptPaid,0) AS ReceiptPaid,ISNULL(ra.OpeningReceiptPaid,0) AS OpeningReceiptPaid,ISNULL(ra.AdvanceReceiptPaid,0) AS AdvanceReceiptPaid " +
                "FROM CustomerMaster cm INNER JOIN CustomerOpening co ON cm.CustId=co.CustId " +
                "LEFT JOIN VoucherAgg va ON va.CustId=cm.CustId LEFT JOIN ReceiptAgg ra ON ra.CustId=cm.CustId " +
                "WHERE co.FYearId='" + SqlText(fYearId) + "' AND (ISNULL(va.FinalAmt,0)<>0 OR ISNULL(ra.ReceiptPaid,0)<>0 OR ISNULL(ra.OpeningReceiptPaid,0)<>0 OR ISNULL(ra.AdvanceReceiptPaid,0)<>0) ORDER BY cm.Custname");

            foreach (DataRow row in rows.Rows)
            {
                SupplierVoucherBalanceHelper.BalanceSnapshot snapshot = SnapshotFromRow(row, "CustId");
                // An empty previous year keeps rolloverDiff at 0 for vouchers.
                AppendAuditRow(objdal, result, "VOUCHER", fYearId, snapshot, Convert.ToString(row["Custname"]), "");
            }
        }

        /// <summary>
        /// Compares the balance built from the stored fields with the balance built from movement.
        /// It adds a row only when that gap, or any component gap, exceeds 1.
        /// </summary>
        private static void AppendAuditRow(DataAccessLayer.DataAccessClass objdal, DataTable result, string typeName, string fYearId, SupplierVoucherBalanceHelper.BalanceSnapshot snapshot, string name, string previousFYearId)
        {
            double paymentBalance = snapshot.PaymentFormBalance;
            double ledgerBalance = snapshot.MovementBalance;
            double diff = Round(paymentBalance - ledgerBalance);
            double paidDiff = snapshot.PaidDiff;
            double dueDiff = snapshot.OpeningDiff;
            double advanceDiff = snapshot.AdvanceDiff;
            double previousClosing = 0;
            double currentOpeningNet = snapshot.CarriedOpeningNet;
            double rolloverDiff = 0;

            // The rollover check runs only for suppliers, and only when an earlier year exists.
            if (typeName == "SUPPLIER" && !string.IsNullOrEmpty(previousFYearId))
            {
                previousClosing = GetSupplierNetBalance(objdal, snapshot.EntityId, previousFYearId);
                rolloverDiff = Round(currentOpeningNet - previousClosing);
            }

            if (!IsAuditSignificant(diff) && !IsAuditSignificant(paidDiff) && !IsAuditSignificant(dueDiff) && !IsAuditSignificant(advanceDiff) && !IsAuditSignificant(rolloverDiff))
                return;

            // The reported difference is the gap with the largest magnitude. For example, a diff
            // of -40 and a paidDiff of 25 show -40.
            double displayDiff = GetDisplayDifference(diff, paidDiff, dueDiff, advanceDiff, rolloverDiff);
            // The cause comes from the first significant gap in this order: paid, opening,
            // advance, rollover. When only the overall diff is significant, the default cause
            // stays and CAN REPAIR is NO.
            string cause = "Balance fields and ledger movement do not match";
            string canRepair = "NO";
            if (IsAuditSignificant(paidDiff))
            {
                cause = (typeName == "SUPPLIER" ? "Purchase" : "Voucher") + " paid/due total differs from active receipt rows by " + SqlNumber(paidDiff);
                canRepair = "YES";
            }
            else if (IsAuditSignificant(dueDiff))
            {
                cause = "Opening balance differs from active opening-payment rows by " + SqlNumber(dueDiff);
                canRepair = "YES";
            }
            else if (IsAuditSignificant(advanceDiff))
            {
                cause = "Advance balance differs from active advance rows by " + SqlNumber(advanceDiff);
                canRepair = "YES";
            }
            else if (IsAuditSignificant(rolloverDiff))
            {
                cause = "Current FY opening differs from previous FY closing by " + SqlNumber(rolloverDiff);
                canRepair = "YES";
            }

            // The values are positional and must follow CreateAuditTable's column order. The
            // CUSTID column receives StoreId for suppliers.
            result.Rows.Add(new object[]
            {
                typeName, fYearId, snapshot.EntityId, name, paymentBalance, ledgerBalance, displayDiff, cause, canRepair,
                snapshot.StoredAdvance, snapshot.AdvanceReceiptPaid, previousClosing, currentOpeningNet, rolloverDiff
            });
        }

        /// <summary>
        /// SupplierOpening drives the query, so a store with no opening row for the year gives a
        /// snapshot of all zeros.
        /// </summary>
        private static SupplierVoucherBalanceHelper.BalanceSnapshot GetSupplierSnapshot(DataAccessLayer.DataAccessClass objdal, string storeId, string fYearId)
        {
            string query =
                "WITH PurchaseAgg AS ( SELECT StoreId,ISNULL(SUM(ISNULL(PurDue,0)-ISNULL(RemainDrAmt,0)),0) AS StoredDue," +
                "ISNULL(SUM(ISNULL(FinalPurAmt,0)-ISNULL(RemainDrAmt,0)),0) AS FinalAmt," +
                "ISNULL(SUM(ISNULL(PurPaid,0)),0) AS Paid FROM PurchaseProduct WHERE Flag='A' AND ISNULL(ApproveType,'Approve')='Approve' AND StoreId='" + SqlText(storeId) + "' AND FYearId='" + SqlText(fYearId) + "' GROUP BY StoreId), " +
                "ReceiptAgg AS ( SELECT StoreId, ISNULL(SUM(CASE WHEN ISNULL(PPId,0)>0 THEN PurPaid ELSE 0 END),0) AS ReceiptPaid, ISNULL(SUM(CASE WHEN ISNULL(PPId,0)=0 THEN PurPaid ELSE 0 END),0) AS OpeningReceiptPaid, ISNULL(SUM(CASE WHEN ISNULL(PPId,0)=-1 THEN PurPaid ELSE 0 END),0) AS AdvanceReceiptPaid FROM PurReceiptDtls WHERE Flag='A' AND ISNULL(ApproveType,'Approve')='Approve' AND StoreId='" + SqlText(storeId) + "' AND FYearId='" + SqlText(fYearId) + "' GROUP BY StoreId) " +
                "SELECT ISNULL(so.OpenBal,0) AS OriginalOpening,ISNULL(so.OpeningBal,0) AS CurrentOpening,ISNULL(so.Advance,0) AS Advance, ISNULL(pa.StoredDue,0) AS StoredDue,ISNULL(pa.FinalAmt,0) AS FinalAmt,ISNULL(pa.Paid,0) AS Paid, ISNULL(ra.ReceiptPaid,0) AS ReceiptPaid,ISNULL(ra.OpeningReceiptPaid,0) AS OpeningReceiptPaid,ISNULL(ra.AdvanceReceiptPaid,0) AS AdvanceReceiptPaid " +
                "FROM SupplierOpening so LEFT JOIN PurchaseAgg pa ON pa.StoreId=so.StoreId LEFT JOIN ReceiptAgg ra ON ra.StoreId=so.StoreId " +
                "WHERE so.StoreId='" + SqlText(storeId) + "' AND so.FYearId='" + SqlText(fYearId) + "'";
            return GetSnapshot(objdal, query, storeId);
        }

        private static SupplierVoucherBalanceHelper.BalanceSnapshot GetVoucherSnapshot(DataAccessLayer.DataAccessClass objdal, string custId, string fYearId)
        {
            // Same shape as the supplier query, so GetSnapshot can read both. Receipts are split
            // by VoucherNo text: '0' for opening, '-1' for advance, anything else for vouchers.
            string query =
                "WITH VoucherAgg AS ( SELECT CustId,ISNULL(SUM(ISNULL(VoucherPending,0)),0) AS StoredDue,ISNULL(SUM(ISNULL(TotalVocAmt,0)),0) AS FinalAmt,ISNULL(SUM(ISNULL(VoucherPaid,0)),0) AS Paid FROM Voucher WHERE Flag='A' AND VoucherType='Invoice' AND ISNULL(CONVERT(nvarchar(100),BillId),N'')=N'' AND CustId='" + SqlText(custId) + "' AND FYearId='" + SqlText(fYearId) + "' GROUP BY CustId), " +
                "ReceiptAgg AS ( SELECT VCustid AS CustId, ISNULL(SUM(CASE WHEN CONVERT(nvarchar(100),VoucherNo) NOT IN (N'0',N'-1') THEN VoucherPaid ELSE 0 END),0) AS ReceiptPaid, ISNULL(SUM(CASE WHEN CONVERT(nvarchar(100),VoucherNo)=N'0' THEN VoucherPaid ELSE 0 END),0) AS OpeningReceiptPaid, ISNULL(SUM(CASE WHEN CONVERT(nvarchar(100),VoucherNo)=N'-1' THEN VoucherPaid ELSE 0 END),0) AS AdvanceReceiptPaid FROM VoucherReceiptDtls WHERE VFlag='A' AND VCustid='" + SqlText(custId) + "' AND FYearId='" + SqlText(fYearId) + "' GROUP BY VCustid) " +
                "SELECT ISNULL(co.OpenBal,0) AS OriginalOpening,ISNULL(co.OpeningBal,0) AS CurrentOpening,ISNULL(co.Advance,0) AS Advance, ISNULL(va.StoredDue,0) AS StoredDue,ISNULL(va.FinalAmt,0) AS FinalAmt,ISNULL(va.Paid,0) AS Paid, ISNULL(ra.ReceiptPaid,0) AS ReceiptPaid,ISNULL(ra.OpeningReceiptPaid,0) AS OpeningReceiptPaid,ISNULL(ra.AdvanceReceiptPaid,0) AS AdvanceReceiptPaid " +
                "FROM CustomerOpening co LEFT JOIN VoucherAgg va ON va.CustId=co.CustId LEFT JOIN ReceiptAgg ra ON ra.CustId=co.CustId " +
                "WHERE co.CustId='" + SqlText(custId) + "' AND co.FYearId='" + SqlText(fYearId) + "'";
            return GetSnapshot(objdal, query, custId);
        }

        /// <summary>
        /// EntityId is set even when no row comes back, so rollover lookups still receive the id.
        /// </summary>
        private static SupplierVoucherBalanceHelper.BalanceSnapshot GetSnapshot(DataAccessLayer.DataAccessClass objdal, string query, string entityId)
        {
            DataTable dt = objdal.GetDataTable(query);
            SupplierVoucherBalanceHelper.BalanceSnapshot snapshot = new SupplierVoucherBalanceHelper.BalanceSnapshot();
            snapshot.EntityId = entityId;
            if (dt.Rows.Count == 0)
                return snapshot;

            DataRow row = dt.Rows[0];
            snapshot.OriginalOpening = ToDouble(row["OriginalOpening"]);
            snapshot.StoredOpening = ToDouble(row["CurrentOpening"]);
            snapshot.StoredAdvance = ToDouble(row["Advance"]);
            snapshot.StoredDue = ToDouble(row["StoredDue"]);
            snapshot.FinalAmount = ToDouble(row["FinalAmt"]);
            snapshot.StoredPaid = ToDouble(row["Paid"]);
            snapshot.ReceiptPaid = ToDouble(row["ReceiptPaid"]);
            snapshot.OpeningReceiptPaid = ToDouble(row["OpeningReceiptPaid"]);
            snapshot.AdvanceReceiptPaid = ToDouble(row["AdvanceReceiptPaid"]);
            return snapshot;
        }

        /// <summary>
        /// The column names must match the aliases in both aggregate audit queries.
        /// </summary>
        private static SupplierVoucherBalanceHelper.BalanceSnapshot SnapshotFromRow(DataRow row, string idColumn)
        {
            return new SupplierVoucherBalanceHelper.BalanceSnapshot
            {
                EntityId = Convert.ToString(row[idColumn]),
                OriginalOpening = ToDouble(row["OriginalOpening"]),
                StoredOpening = ToDouble(row["CurrentOpening"]),
                StoredAdvance = ToDouble(row["Advance"]),
                StoredDue = ToDouble(row["StoredDue"]),
                FinalAmount = ToDouble(row["FinalAmt"]),
                StoredPaid = ToDouble(row["Paid"]),
                ReceiptPaid = ToDouble(row["ReceiptPaid"]),
                OpeningReceiptPaid = ToDouble(row["OpeningReceiptPaid"]),
                AdvanceReceiptPaid = ToDouble(row["AdvanceReceiptPaid"])
            };
        }

        /// <summary>
        /// Column order matters because AppendAuditRow adds values by position.
        /// </summary>
        private static DataTable CreateAuditTable()
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("TYPE", typeof(string));
            dt.Columns.Add("FYEARID", typeof(string));
            dt.Columns.Add("CUSTID", typeof(string));
            dt.Columns.Add("CUSTOMER NAME", typeof(string));
            dt.Columns.Add("PAYMENT FORM BALANCE", typeof(double));
            dt.Columns.Add("LEDGER BALANCE", typeof(double));
            dt.Columns.Add("DIFFERENCE", typeof(double));
            dt.Columns.Add("LIKELY CAUSE", typeof(string));
            dt.Columns.Add("CAN REPAIR", typeof(string));
            dt.Columns.Add("STORED ADVANCE", typeof(double));
            dt.Columns.Add("ADVANCE MOVEMENT", typeof(double));
            dt.Columns.Add("PREV FY CLOSING", typeof(double));
            dt.Columns.Add("CURRENT FY OPENING", typeof(double));
            dt.Columns.Add("ROLLOVER DIFF", typeof(double));
            return dt;
        }

        /// <summary>
        /// Shared by both details methods. STORED and MOVEMENT hold the two sides being compared,
        /// and DIFFERENCE holds stored minus movement.
        /// </summary>
        private static DataTable CreateDetailsTable()
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("AREA", typeof(string));
            dt.Columns.Add("REFERENCE", typeof(string));
            dt.Columns.Add("STORED", typeof(double));
            dt.Columns.Add("MOVEMENT", typeof(double));
            dt.Columns.Add("DIFFERENCE", typeof(double));
            dt.Columns.Add("ACTION", typeof(string));
            return dt;
        }

        /// <summary>
        /// The opening line compares stored OpeningBal with OpenBal minus opening receipts. The
        /// advance line compares stored Advance with MovementAdvance.
        /// </summary>
        private static void AppendOpeningAdvanceDetails(DataTable details, SupplierVoucherBalanceHelper.BalanceSnapshot snapshot, string openingReference, string advanceReference)
        {
            if (IsAuditSignificant(snapshot.OpeningDiff))
                details.Rows.Add(new object[] { "OPENING", openingReference, snapshot.StoredOpening, snapshot.OpeningDue, snapshot.OpeningDiff, "Sync current opening with original opening minus active opening receipts." });
            if (IsAuditSignificant(snapshot.AdvanceDiff))
                details.Rows.Add(new object[] { "ADVANCE", advanceReference, snapshot.StoredAdvance, snapshot.MovementAdvance, snapshot.AdvanceDiff, "Sync advance with active advance movement while preserving carried advance." });
        }

        /// <summary>
        /// Does nothing unless the supplier flag is true and an earlier year exists.
        /// </summary>
        private static void AppendRolloverDetails(DataAccessLayer.DataAccessClass objdal, DataTable details, SupplierVoucherBalanceHelper.BalanceSnapshot snapshot, string fYearId, bool supplier)
        {
            if (!supplier)
                return;

            string previousFYearId = GetPreviousFYearId(objdal, fYearId);
            if (string.IsNullOrEmpty(previousFYearId))
                return;

            double previousClosing = GetSupplierNetBalance(objdal, snapshot.EntityId, previousFYearId);
            double currentOpening = snapshot.CarriedOpeningNet;
            double diff = Round(currentOpening - previousClosing);
            if (IsAuditSignificant(diff))
                details.Rows.Add(new object[] { "FY ROLLOVER", previousFYearId + " to " + fYearId, currentOpening, previousClosing, diff, "Repair current financial-year supplier opening from previous verified closing." });
        }

        /// <summary>
        /// Picks the numerically largest FYearId below the given one; for example, with years 3, 4
        /// and 5, year 5 gives 4. TRY_CONVERT turns non-numeric ids into NULL, which drops them
        /// from the comparison. With no earlier year, the result is an empty string.
        /// </summary>
        private static string GetPreviousFYearId(DataAccessLayer.DataAccessClass objdal, string fYearId)
        {
            return GetSingleValue(objdal,
                "SELECT TOP 1 FYearId FROM FinancialYear WHERE TRY_CONVERT(int,FYearId)<TRY_CONVERT(int,'" + SqlText(fYearId) + "') ORDER BY TRY_CONVERT(int,FYearId) DESC");
        }

        /// <summary>
        /// Returns the first cell as invariant text, or "" when there are no rows or columns.
        /// </summary>
        private static string GetSingleValue(DataAccessLayer.DataAccessClass objdal, string query)
        {
            DataTable dt = objdal.GetDataTable(query);
            if (dt.Rows.Count == 0 || dt.Columns.Count == 0)
                return "";
            return Convert.ToString(dt.Rows[0][0], System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// When the movement is under 0.01, the stored advance is kept, floored at 0. Otherwise the
        /// larger of the two wins, so a carried advance larger than this year's movement is never
        /// reduced. For example, stored 400 and movement 150 give 400.
        /// </summary>
        private static double ResolveAdvance(double storedAdvance, double movementAdvance)
        {
            double stored = Round(storedAdvance);
            double movement = Round(movementAdvance);
            if (Math.Abs(movement) < SupplierVoucherBalanceHelper.Tolerance)
                return stored < 0 ? 0 : stored;
            double existingAdvance = stored > movement ? stored : movement;
            return existingAdvance < 0 ? 0 : Round(existingAdvance);
        }

        /// <summary>
        /// Null and DBNull become 0. Parsing tries the invariant culture first, then the current
        /// culture, and falls back to 0 when neither parses.
        /// </summary>
        private static double ToDouble(object value)
        {
            if (value == null || value == DBNull.Value)
                return 0;
            double result;
            return double.TryParse(Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture), System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out result) || double.TryParse(Convert.ToString(value), out result) ? result : 0;
        }

        /// <summary>
        /// Doubles single quotes so the value can sit inside a quoted SQL literal; null becomes
        /// empty.
        /// </summary>
        private static string SqlText(string value)
        {
            return (value ?? "").Replace("'", "''");
        }

        /// <summary>
        /// The format gives at most two decimals and no group separators: 1234.5 gives "1234.5" and
        /// 1000 gives "1000".
        /// </summary>
        private static string SqlNumber(double value)
        {
            return Round(value).ToString("0.##", System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// The test is strict, so a gap of exactly 1 is not significant.
        /// </summary>
        private static bool IsAuditSignificant(double value)
        {
            return Math.Abs(value) > SupplierVoucherBalanceHelper.AuditDisplayTolerance;
        }

        /// <summary>
        /// Ties keep the earlier value. When every input is 0, the result is 0.
        /// </summary>
        private static double GetDisplayDifference(params double[] values)
        {
            double result = 0;
            foreach (double value in values)
            {
                if (Math.Abs(value) > Math.Abs(result))
                    result = value;
            }
            return Round(result);
        }

        /// <summary>
        /// Math.Round's default rounds midpoints to the even digit, so 0.125 becomes 0.12.
        /// </summary>
        private static double Round(double value)
        {
            return Math.Round(value, 2);
        }

        /// <summary>
        /// ChangedRows adds up the affected-row counts from every update, and Message holds the
        /// text returned to the caller.
        /// </summary>
        internal sealed class RepairResult
        {
            public int ChangedRows { get; set; }
            public bool RolloverChanged { get; set; }
            public string Message { get; set; }
        }

        /// <summary>
        /// Holds the raw stored and receipt amounts for one entity and year. Every derived balance
        /// is computed on read and rounded to two decimals.
        /// </summary>
        private sealed class BalanceSnapshot
        {
            public string EntityId { get; set; }
            public double OriginalOpening { get; set; }
            public double StoredOpening { get; set; }
            public double StoredAdvance { get; set; }
            public double FinalAmount { get; set; }
            public double StoredPaid { get; set; }
            public double StoredDue { get; set; }
            public double ReceiptPaid { get; set; }
            public double OpeningReceiptPaid { get; set; }
            public double AdvanceReceiptPaid { get; set; }

            /// <summary>
            /// Opening still owed after opening receipts, never negative.
            /// </summary>
            public double OpeningDue
            {
                get { return Round(Math.Max(OriginalOpening - OpeningReceiptPaid, 0)); }
            }

            /// <summary>
            /// Opening receipts above OpenBal. This excess is treated as extra advance.
            /// </summary>
            public double OpeningOverpay
            {
                get { return Round(Math.Max(OpeningReceiptPaid - OriginalOpening, 0)); }
            }

            /// <summary>
            /// Advance receipts plus opening overpay, resolved against the stored advance by
            /// ResolveAdvance.
            /// </summary>
            public double MovementAdvance
            {
                get { return ResolveAdvance(StoredAdvance, AdvanceReceiptPaid + OpeningOverpay); }
            }

            /// <summary>
            /// The part of the stored advance that this year's movement does not explain. For
            /// example, stored 500 with advance receipts 300 and no overpay gives 200.
            /// </summary>
            public double CarriedAdvance
            {
                get { return Round(Math.Max(StoredAdvance - AdvanceReceiptPaid - OpeningOverpay, 0)); }
            }

            /// <summary>
            /// OpenBal minus the carried advance. For example, 1000 minus 200 gives 800, which the
            /// rollover check compares with the previous year's closing.
            /// </summary>
            public double CarriedOpeningNet
            {
                get { return Round(OriginalOpening - CarriedAdvance); }
            }

            /// <summary>
            /// Not floored, so receipts above the final amounts make this value negative.
            /// </summary>
            public double MovementDue
            {
                get { return Round(FinalAmount - ReceiptPaid); }
            }

            /// <summary>
            /// Built only from stored fields: current opening plus stored due minus stored advance.
            /// </summary>
            public double PaymentFormBalance
            {
                get { return Round(StoredOpening + StoredDue - StoredAdvance); }
            }

            /// <summary>
            /// Built from receipts instead: for example, opening due 300 plus movement due 700
            /// minus advance 100 gives 900.
            /// </summary>
            public double MovementBalance
            {
                get { return Round(OpeningDue + MovementDue - MovementAdvance); }
            }

            /// <summary>
            /// Stored paid total minus the purchase or voucher receipts.
            /// </summary>
            public double PaidDiff
            {
                get { return Round(StoredPaid - ReceiptPaid); }
            }

            /// <summary>
            /// Stored OpeningBal minus the opening due computed from receipts.
            /// </summary>
            public double OpeningDiff
            {
                get { return Round(StoredOpening - OpeningDue); }
            }

            /// <summary>
            /// Stored Advance minus the resolved movement advance.
            /// </summary>
            public double AdvanceDiff
            {
                get { return Round(StoredAdvance - MovementAdvance); }
            }
        }
    }
}
