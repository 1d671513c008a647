using System;
using System.Data;
using System.Globalization;

namespace MelraRia
{
    /// <summary>
    /// GST bill numbers of a year form a series: BillConfig.BillNoIntial as prefix ("INV17") or
    /// postfix ("17/A") around a running number that starts at BillConfig.BillNo.
    /// </summary>
    internal static class BillNumberSeriesHelper
    {
        /// <summary>
        /// Next number of the series: one above the highest number already used in it this year
        /// (any flag, so cancelled and reserved numbers are not reused), never below startNo.
        /// Bill numbers of other series are ignored, so a changed prefix restarts at startNo.
        /// </summary>
        public static string GetNextGstBillNo(DataAccessLayer.DataAccessClass objdal, string fYearId, string prefix, string prefixOrPostfix, string startNo)
        {
            string series = (prefix ?? string.Empty).Trim();
            bool postfix = string.Equals((prefixOrPostfix ?? string.Empty).Trim(), "POSTFIX", StringComparison.OrdinalIgnoreCase);
            long next;
            if (!long.TryParse((startNo ?? string.Empty).Trim(), NumberStyles.None, CultureInfo.InvariantCulture, out next) || next < 1)
                next = 1;

            DataTable bills = CustomerBalanceHelper.Query("SELECT BillNo FROM Bill WHERE FYearId=@FYearId", CustomerBalanceHelper.Param("@FYearId", fYearId));
            foreach (DataRow row in bills.Rows)
            {
                string billNo = Convert.ToString(row["BillNo"]).Trim();
                if (billNo.Length <= series.Length)
                    continue;
                if (postfix ? !billNo.EndsWith(series, StringComparison.OrdinalIgnoreCase) : !billNo.StartsWith(series, StringComparison.OrdinalIgnoreCase))
                    continue;
                string number = postfix ? billNo.Substring(0, billNo.Length - series.Length) : billNo.Substring(series.Length);
                long used;
                if (long.TryParse(number, NumberStyles.None, CultureInfo.InvariantCulture, out used) && used >= next)
                    next = used + 1;
            }
            return postfix ? next + series : series + next;
        }

        public static int GetActiveGstBillCount(DataAccessLayer.DataAccessClass objdal, string fYearId)
        {
            DataTable dt = CustomerBalanceHelper.Query("SELECT COUNT(*) FROM Bill WHERE FYearId=@FYearId AND Flag='A'", CustomerBalanceHelper.Param("@FYearId", fYearId));
            return Convert.ToInt32(dt.Rows[0][0]);
        }
    }
}
