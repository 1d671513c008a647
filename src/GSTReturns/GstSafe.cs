using System;
using System.Globalization;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;

namespace MelraRia.GSTReturns
{
    /// <summary>
    /// Null-safe conversions of database values, GST rounding, GSTIN checks, hashes and the GST
    /// log. Nothing here throws on bad input: null, DBNull and unreadable text give 0, empty or null.
    /// </summary>
    internal static class GstSafe
    {
        const string Base36 = "0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZ";
        static readonly string[] DateFormats = { "dd/MM/yyyy", "dd-MM-yyyy", "dd/MM/yyyy HH:mm:ss", "yyyy-MM-dd", "yyyy-MM-dd HH:mm:ss", "yyyy-MM-ddTHH:mm:ss", "dd-MMM-yyyy" };

        public static string Text(object value)
        {
            if (value == null || value == DBNull.Value) return string.Empty;
            return Convert.ToString(value, CultureInfo.InvariantCulture).Trim();
        }

        public static decimal Decimal(object value)
        {
            if (value == null || value == DBNull.Value) return 0m;
            if (value is decimal) return (decimal)value;
            if (value is string || value is char)
            {
                decimal parsed;
                string text = value.ToString().Trim();
                return decimal.TryParse(text, NumberStyles.Any, CultureInfo.InvariantCulture, out parsed) || decimal.TryParse(text, NumberStyles.Any, CultureInfo.CurrentCulture, out parsed) ? parsed : 0m;
            }
            try { return Convert.ToDecimal(value, CultureInfo.InvariantCulture); }
            catch (Exception) { return 0m; }
        }

        /// <summary>Whole part of the value; a value outside the int range gives 0.</summary>
        public static int Integer(object value)
        {
            if (value is int) return (int)value;
            decimal number = Math.Truncate(Decimal(value));
            return number > int.MaxValue || number < int.MinValue ? 0 : (int)number;
        }

        /// <summary>Dates as stored or as text (dd/MM/yyyy first, as the program writes them).</summary>
        public static DateTime? Date(object value)
        {
            if (value == null || value == DBNull.Value) return null;
            if (value is DateTime) return (DateTime)value;
            if (value is DateTimeOffset) return ((DateTimeOffset)value).DateTime;
            string text = Text(value);
            DateTime date;
            if (DateTime.TryParseExact(text, DateFormats, CultureInfo.InvariantCulture, DateTimeStyles.AllowWhiteSpaces, out date)
                || DateTime.TryParse(text, CultureInfo.InvariantCulture, DateTimeStyles.AllowWhiteSpaces, out date)
                || DateTime.TryParse(text, CultureInfo.CurrentCulture, DateTimeStyles.AllowWhiteSpaces, out date))
                return date;
            return null;
        }

        /// <summary>Rupees to paise, half away from zero: 10.005 gives 10.01.</summary>
        public static decimal Money(decimal value)
        {
            return Math.Round(value, 2, MidpointRounding.AwayFromZero);
        }

        public static decimal Quantity(decimal value)
        {
            return Math.Round(value, 2, MidpointRounding.AwayFromZero);
        }

        public static string NormalizeGstin(string value)
        {
            return (value ?? string.Empty).Replace(" ", string.Empty).Trim().ToUpperInvariant();
        }

        /// <summary>
        /// 15 characters: 2-digit state code, 12 letters/digits and a base-36 check character
        /// (factors 1,2,1,2... over the first 14, each product folded as quotient + remainder by 36).
        /// </summary>
        public static bool IsValidGstin(string value)
        {
            string gstin = NormalizeGstin(value);
            if (!Regex.IsMatch(gstin, "^[0-9]{2}[0-9A-Z]{13}$")) return false;
            int sum = 0;
            for (int i = 0; i < 14; i++)
            {
                int product = Base36.IndexOf(gstin[i]) * (i % 2 == 0 ? 1 : 2);
                sum += product / 36 + product % 36;
            }
            return gstin[14] == Base36[(36 - sum % 36) % 36];
        }

        /// <summary>The state prefix of a valid GSTIN, otherwise empty.</summary>
        public static string StateCodeFromGstin(string gstin)
        {
            return IsValidGstin(gstin) ? NormalizeGstin(gstin).Substring(0, 2) : string.Empty;
        }

        /// <summary>True only when both state codes are known and differ.</summary>
        public static bool IsInterState(string supplierStateCode, string placeOfSupplyCode)
        {
            string supplier = (supplierStateCode ?? string.Empty).Trim();
            string pos = (placeOfSupplyCode ?? string.Empty).Trim();
            return supplier.Length > 0 && pos.Length > 0 && !string.Equals(supplier, pos, StringComparison.Ordinal);
        }

        /// <summary>SHA-256 of the UTF-8 text as 64 lower-case hex characters.</summary>
        public static string Sha256Text(string text)
        {
            using (SHA256 sha = SHA256.Create())
                return Hex(sha.ComputeHash(Encoding.UTF8.GetBytes(text ?? string.Empty)));
        }

        public static string Sha256File(string path)
        {
            using (SHA256 sha = SHA256.Create())
            using (FileStream stream = File.OpenRead(path))
                return Hex(sha.ComputeHash(stream));
        }

        /// <summary>Appends to ProgramData\MelraRia\Logs\GstReturns.log; a failing log is ignored.</summary>
        public static void Log(string area, string message, Exception exception)
        {
            try
            {
                string folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "MelraRia", "Logs");
                Directory.CreateDirectory(folder);
                File.AppendAllText(Path.Combine(folder, "GstReturns.log"), DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture) + " [" + area + "] " + message
                    + (exception == null ? string.Empty : " " + exception) + Environment.NewLine, Encoding.UTF8);
            }
            catch (Exception)
            {
            }
        }

        static string Hex(byte[] bytes)
        {
            StringBuilder sb = new StringBuilder(bytes.Length * 2);
            foreach (byte b in bytes) sb.Append(b.ToString("x2", CultureInfo.InvariantCulture));
            return sb.ToString();
        }
    }
}
