/*
 * Before the DN report is rendered, each Bill row's Totalbillamt is overwritten in place with its
 * Finalbillamt converted to double. Nothing changes for other reports, a null dataset, a missing
 * Bill table, or either column missing.
 */
using System;
using System.Data;

namespace MelraRia
{
    internal static class DnReportDatasetHelper
    {
        public const string DnReportName = "BillGenerateStandardTradersDN.rpt";

        public static void Prepare(DataSet dataSet, string reportName)
        {
            // The report name is compared ignoring case.
            if (dataSet == null || !string.Equals(reportName, DnReportName, StringComparison.OrdinalIgnoreCase))
            {
                return;
            }

            if (!dataSet.Tables.Contains("Bill"))
            {
                return;
            }

            DataTable billTable = dataSet.Tables["Bill"];
            if (!billTable.Columns.Contains("Finalbillamt") || !billTable.Columns.Contains("Totalbillamt"))
            {
                return;
            }

            foreach (DataRow row in billTable.Rows)
            {
                double finalbillamt = NumericCompatibilityHelper.ToDouble(row["Finalbillamt"]);
                // Any earlier Totalbillamt value is lost.
                row["Totalbillamt"] = finalbillamt;
            }
        }
    }
}
