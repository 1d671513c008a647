/*
 * Helps SQL and C# code read numeric values that may be stored as text. It builds T-SQL that maps
 * NULL or non-numeric text to 0, parses boxed values to double, and rewrites NULL or blank text in
 * known stock columns to '0'. Repair failures go to a dated log file instead of being thrown, and
 * logging itself never throws.
 */
using System;
using System.Globalization;
using System.IO;
using DataAccessLayer;

namespace MelraRia
{
    internal static class NumericCompatibilityHelper
    {
        /// <summary>
        /// The expression is pasted in verbatim, twice, so it must be SQL such as a column name. A
        /// value of 'abc' or NULL yields 0, and '12.5' yields 12.5.
        /// </summary>
        public static string SqlNumber(string expression)
        {
            return "CASE WHEN ISNUMERIC(CONVERT(nvarchar(100),ISNULL(" + expression + ",0)))=1 THEN CONVERT(float,ISNULL(" + expression + ",0)) ELSE 0 END";
        }

        public static string SqlSum(string expression)
        {
            return "ISNULL(SUM(" + SqlNumber(expression) + "),0)";
        }

        public static double ToDouble(object value)
        {
            if (value == null || value == DBNull.Value) return 0;
            double parsed;
            // Invariant culture is tried first, so "12.5" reads as 12.5 on any machine. The
            // current culture is only a fallback, and anything neither parses becomes 0.
            if (double.TryParse(Convert.ToString(value, CultureInfo.InvariantCulture), NumberStyles.Any, CultureInfo.InvariantCulture, out parsed)) return parsed;
            if (double.TryParse(Convert.ToString(value), NumberStyles.Any, CultureInfo.CurrentCulture, out parsed)) return parsed;
            return 0;
        }

        public static string SqlText(string value)
        {
            // Doubles single quotes for use inside a SQL literal, e.g. it's becomes it''s; null
            // becomes empty text.
            return (value ?? string.Empty).Replace("'", "''");
        }

        public static void RepairKnownBlankNumericText(DataAccessClass objdal)
        {
            if (objdal == null) return;
            RepairBlankColumn(objdal, "PurchaseProductDtls", "NonGststock");
            RepairBlankColumn(objdal, "PurchaseProductDtls", "WholesaleStock");
            // The BillDtls repair runs only when this setting holds the exact string "True".
            if (DataAccessClass.FreeQtyCalculation == "True")
            {
                RepairBlankColumn(objdal, "BillDtls", "Field1Value");
            }
        }

        private static void RepairBlankColumn(DataAccessClass objdal, string tableName, string columnName)
        {
            try
            {
                if (!objdal.CheckExistingColumnInTable(tableName, columnName)) return;
                // Matches NULL and whitespace-only text, e.g. '  ' becomes '0'.
                string query = "UPDATE " + tableName + " SET " + columnName + "='0' WHERE " + columnName + " IS NULL OR LTRIM(RTRIM(CONVERT(nvarchar(100)," + columnName + ")))=''";
                objdal.InsertUpdateDeleteData(query);
            }
            catch (Exception ex)
            {
                LogCompatibilityIssue(tableName, columnName, string.Empty, string.Empty, ex);
            }
        }

        public static void LogCompatibilityIssue(string tableName, string columnName, string key, string value, Exception ex)
        {
            try
            {
                string dir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "MelraRia", "UpdateLogs");
                // Creates the folder if needed; the file name carries the day, so each day's
                // entries go to one file.
                Directory.CreateDirectory(dir);
                File.AppendAllText(Path.Combine(dir, "numeric-compatibility-" + DateTime.Now.ToString("yyyyMMdd") + ".log"),
                    DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff") + " Table=" + tableName + " Column=" + columnName + " Key=" + key + " Value=" + value + " Error=" + (ex == null ? string.Empty : ex.Message) + Environment.NewLine);
            }
            catch
            {
            }
        }
    }
}
