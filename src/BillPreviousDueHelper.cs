using System;
using System.Data;
using System.Globalization;

namespace MelraRia
{
    /// <summary>
    /// The customer's previous due printed on a GST bill: the dues of the customer's other active
    /// bills of the year (valpen) and the opening balance still due (OpeningBal), the two columns
    /// the bill reports read, as the marble and deduction prints fill them.
    /// </summary>
    internal static class BillPreviousDueHelper
    {
        public static BillPreviousDueHelper.PreviousDueBreakdown GetPreviousDue(DataAccessLayer.DataAccessClass objdal, string custId, string fYearId, string billNo)
        {
            BillPreviousDueHelper.PreviousDueBreakdown breakdown = new BillPreviousDueHelper.PreviousDueBreakdown();
            if (string.IsNullOrEmpty(custId) || string.IsNullOrEmpty(fYearId))
                return breakdown;

            DataTable dt = CustomerBalanceHelper.Query(
                "SELECT (SELECT " + NumericCompatibilityHelper.SqlSum("Billdue") + " FROM Bill WHERE Custid=@CustId AND FYearId=@FYearId AND Flag='A' AND BillNo<>@BillNo) AS PreviousBillDue," +
                " (SELECT " + NumericCompatibilityHelper.SqlSum("OpeningBal") + " FROM CustomerOpening WHERE CustId=@CustId AND FYearId=@FYearId) AS OpeningBal",
                CustomerBalanceHelper.Param("@CustId", custId), CustomerBalanceHelper.Param("@FYearId", fYearId),
                new System.Data.SqlClient.SqlParameter("@BillNo", billNo ?? string.Empty));
            breakdown.PreviousBillDue = Math.Round(NumericCompatibilityHelper.ToDouble(dt.Rows[0]["PreviousBillDue"]), 2);
            breakdown.OpeningBal = Math.Round(NumericCompatibilityHelper.ToDouble(dt.Rows[0]["OpeningBal"]), 2);
            return breakdown;
        }

        internal sealed class PreviousDueBreakdown
        {
            public double PreviousBillDue { get; set; }
            public double OpeningBal { get; set; }

            /// <summary>
            /// Extra select columns, leading comma included: ",500 AS valpen,120.5 AS OpeningBal".
            /// </summary>
            public string SqlSelectAliases()
            {
                return "," + PreviousBillDue.ToString("0.##", CultureInfo.InvariantCulture) + " AS valpen," +
                    OpeningBal.ToString("0.##", CultureInfo.InvariantCulture) + " AS OpeningBal";
            }
        }
    }
}
