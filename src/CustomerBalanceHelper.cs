using System;
using System.Data;
using System.Data.SqlClient;

namespace MelraRia
{
    /// <summary>
    /// Customer-side twin of SupplierVoucherBalanceHelper. nonGst picks the non-GST books
    /// (BillWithoutGST, NonGSTCustomerOpening) instead of Bill and CustomerOpening. The customer
    /// forms keep the balance in the stored fields (advance used on a bill leaves no receipt row),
    /// so the stored fields are the truth here and receipt rows are not replayed.
    /// </summary>
    internal static class CustomerBalanceHelper
    {
        private const double Tolerance = 0.01d;

        /// <summary>
        /// Makes the customer's stored balance consistent after an entry: each active bill gets
        /// Billpaid within 0..Finalbillamt and Billdue = Finalbillamt - Billpaid; a negative opening
        /// moves into advance and a negative advance moves into opening. Returns rows updated.
        /// </summary>
        public static int NormalizeCustomerBalanceAfterEntry(DataAccessLayer.DataAccessClass objdal, string custId, string fYearId, bool nonGst)
        {
            if (string.IsNullOrEmpty(custId) || string.IsNullOrEmpty(fYearId))
                return 0;
            int changed = 0;
            try
            {
                string billTable = nonGst ? "BillWithoutGST" : "Bill";
                DataTable bills = Query("SELECT Billid,Finalbillamt,Billpaid,Billdue FROM " + billTable + " WHERE Custid=@CustId AND FYearId=@FYearId AND Flag='A'",
                    Param("@CustId", custId), Param("@FYearId", fYearId));
                foreach (DataRow bill in bills.Rows)
                {
                    double final = ToDouble(bill["Finalbillamt"]);
                    double paid = Math.Max(0, Math.Min(ToDouble(bill["Billpaid"]), final));
                    double due = Round(final - paid);
                    if (Math.Abs(ToDouble(bill["Billpaid"]) - paid) < Tolerance && Math.Abs(ToDouble(bill["Billdue"]) - due) < Tolerance)
                        continue;
                    changed += Execute("UPDATE " + billTable + " SET Billpaid=@Paid,Billdue=@Due WHERE Billid=@BillId AND FYearId=@FYearId AND Flag='A'",
                        Amount("@Paid", paid), Amount("@Due", due), Param("@BillId", Convert.ToString(bill["Billid"])), Param("@FYearId", fYearId));
                }

                string openingTable = nonGst ? "NonGSTCustomerOpening" : "CustomerOpening";
                DataTable opening = Query("SELECT OpeningBal,Advance FROM " + openingTable + " WHERE CustId=@CustId AND FYearId=@FYearId",
                    Param("@CustId", custId), Param("@FYearId", fYearId));
                if (opening.Rows.Count > 0)
                {
                    double storedOpening = ToDouble(opening.Rows[0]["OpeningBal"]);
                    double storedAdvance = ToDouble(opening.Rows[0]["Advance"]);
                    double net = Round(storedOpening - storedAdvance);
                    // Only a negative side is folded into the other one; both positive is valid.
                    double openingBal = storedOpening < 0 || storedAdvance < 0 ? Math.Max(net, 0) : storedOpening;
                    double advance = storedOpening < 0 || storedAdvance < 0 ? Math.Max(-net, 0) : storedAdvance;
                    if (Math.Abs(openingBal - storedOpening) >= Tolerance || Math.Abs(advance - storedAdvance) >= Tolerance)
                        changed += Execute("UPDATE " + openingTable + " SET OpeningBal=@Opening,Advance=@Advance WHERE CustId=@CustId AND FYearId=@FYearId",
                            Amount("@Opening", openingBal), Amount("@Advance", advance), Param("@CustId", custId), Param("@FYearId", fYearId));
                }
            }
            catch (Exception ex)
            {
                // The entry itself is already saved; a failed normalisation must not look like a failed save.
                DataAccessLayer.DataAccessClass.SendExcepToDB(ex);
            }
            return changed;
        }

        /// <summary>
        /// Closing balance of the year: opening still due + bill dues (less credit still to adjust
        /// on GST bills) - advance. Positive means the customer owes, negative is an advance.
        /// </summary>
        public static double GetCustomerNetBalance(DataAccessLayer.DataAccessClass objdal, string custId, string fYearId, bool nonGst)
        {
            string openingTable = nonGst ? "NonGSTCustomerOpening" : "CustomerOpening";
            DataTable dt = Query(
                "SELECT (SELECT ISNULL(SUM(" + BillDue(nonGst) + "),0) FROM " + (nonGst ? "BillWithoutGST" : "Bill") + " WHERE Custid=@CustId AND FYearId=@FYearId AND Flag='A') AS BillDue," +
                " (SELECT ISNULL(SUM(" + Num("OpeningBal") + "),0) FROM " + openingTable + " WHERE CustId=@CustId AND FYearId=@FYearId) AS OpeningBal," +
                " (SELECT ISNULL(SUM(" + Num("Advance") + "),0) FROM " + openingTable + " WHERE CustId=@CustId AND FYearId=@FYearId) AS Advance",
                Param("@CustId", custId), Param("@FYearId", fYearId));
            DataRow row = dt.Rows[0];
            return Round(ToDouble(row["OpeningBal"]) + ToDouble(row["BillDue"]) - ToDouble(row["Advance"]));
        }

        /// <summary>
        /// One row per customer with an opening row in the year: Custid, Custname, Custadd, Contno,
        /// Qty (items on bills still due), Billdue, OpeningBal, Advance, total. The name "--Select--"
        /// or empty means all customers; onlyPending leaves out customers with nothing to show.
        /// </summary>
        public static DataTable GetOutstandingData(DataAccessLayer.DataAccessClass objdal, string fYearId, string customerName, bool nonGst, bool onlyPending)
        {
            string bill = nonGst ? "BillWithoutGST" : "Bill";
            string opening = Num("co.OpeningBal");
            string advance = Num("co.Advance");
            bool allCustomers = string.IsNullOrEmpty(customerName) || customerName == "--Select--";
            string query =
                "SELECT cm.Custid,cm.Custname,cm.Custadd,cm.Contno,ISNULL(q.Qty,0) AS Qty,ISNULL(b.Billdue,0) AS Billdue," +
                opening + " AS OpeningBal," + advance + " AS Advance,ISNULL(b.Billdue,0)+" + opening + "-" + advance + " AS total " +
                "FROM CustomerMaster cm INNER JOIN " + (nonGst ? "NonGSTCustomerOpening" : "CustomerOpening") + " co ON co.CustId=cm.Custid AND co.FYearId=@FYearId " +
                "LEFT JOIN (SELECT Custid,SUM(" + BillDue(nonGst) + ") AS Billdue FROM " + bill + " WHERE Flag='A' AND FYearId=@FYearId GROUP BY Custid) b ON b.Custid=cm.Custid " +
                "LEFT JOIN (SELECT bh.Custid,SUM(" + Num("bd.qty") + ") AS Qty FROM " + bill + " bh INNER JOIN " + (nonGst ? "BillDtlsWithoutGST" : "BillDtls") +
                " bd ON bd.BillNo=bh.BillNo AND bd.FYearId=bh.FYearId AND bd.Flag='A' WHERE bh.Flag='A' AND bh.FYearId=@FYearId AND " + Num("bh.Billdue") + ">0 GROUP BY bh.Custid) q ON q.Custid=cm.Custid " +
                "WHERE 1=1" + (allCustomers ? "" : " AND cm.Custname=@CustName") +
                (onlyPending ? " AND (ABS(ISNULL(b.Billdue,0))>=0.01 OR ABS(" + opening + ")>=0.01 OR ABS(" + advance + ")>=0.01)" : "") +
                " ORDER BY cm.Custname";
            return Query(query, Param("@FYearId", fYearId), new SqlParameter("@CustName", customerName ?? string.Empty));
        }

        private static string Num(string column)
        {
            return "ISNULL(" + NumericCompatibilityHelper.SqlNumber(column) + ",0)";
        }

        /// <summary>
        /// GST bills keep a credit-note amount still to adjust in RemainCrAmt; the payment form shows
        /// Billdue-RemainCrAmt as due.
        /// </summary>
        private static string BillDue(bool nonGst)
        {
            return nonGst ? Num("Billdue") : Num("Billdue") + "-" + Num("RemainCrAmt");
        }

        internal static DataTable Query(string sql, params SqlParameter[] parameters)
        {
            using (SqlConnection connection = new SqlConnection(DataAccessLayer.DataAccessClass.sGetString))
            using (SqlDataAdapter adapter = new SqlDataAdapter(sql, connection))
            {
                adapter.SelectCommand.Parameters.AddRange(parameters);
                DataTable dt = new DataTable();
                adapter.Fill(dt);
                return dt;
            }
        }

        internal static int Execute(string sql, params SqlParameter[] parameters)
        {
            using (SqlConnection connection = new SqlConnection(DataAccessLayer.DataAccessClass.sGetString))
            using (SqlCommand command = new SqlCommand(sql, connection))
            {
                command.Parameters.AddRange(parameters);
                connection.Open();
                return command.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Ids such as CustId and FYearId go as int when they are numbers, otherwise as text.
        /// </summary>
        internal static SqlParameter Param(string name, string value)
        {
            int number;
            return int.TryParse(value, out number) ? new SqlParameter(name, number) : new SqlParameter(name, value ?? string.Empty);
        }

        private static SqlParameter Amount(string name, double value)
        {
            return new SqlParameter(name, (decimal)Round(value));
        }

        private static double ToDouble(object value)
        {
            return NumericCompatibilityHelper.ToDouble(value);
        }

        private static double Round(double value)
        {
            return Math.Round(value, 2);
        }
    }
}
