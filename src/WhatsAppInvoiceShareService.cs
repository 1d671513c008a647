using System;
using System.IO;
using System.Net;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace MelraRia
{
    /// <summary>
    /// Sends a bill's PDF to the customer through the WhatsApp gateway whose address is appSettings
    /// WhatsAppApiUrl: an HTTP POST of the PDF (multipart field "file") with phone and message in
    /// the query string. PDFs and logs go under the user's local application data.
    /// </summary>
    internal sealed class WhatsAppInvoiceShareService
    {
        public static bool IsValidWhatsAppMobile(string mobile)
        {
            return ToWhatsAppNumber(mobile) != null;
        }

        public static string GetWhatsAppLogDirectory()
        {
            return DataDirectory("WhatsAppLogs");
        }

        /// <summary>
        /// Where the bill form writes the PDF to share; a file left there earlier is removed so a
        /// failed export cannot pass for a fresh one.
        /// </summary>
        public string GetInvoicePdfPath(string billType, string billNo)
        {
            string path = PdfPath(billType, billNo);
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            if (File.Exists(path))
                File.Delete(path);
            return path;
        }

        public void AskAndSendInvoice(IWin32Window owner, string mobile, string customerName, string billNo, string billType, string amount)
        {
            if (MessageBox.Show(owner, "Send invoice " + billNo + " to " + customerName + " (" + mobile + ") on WhatsApp?", "WhatsApp Invoice",
                MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;

            string url = WhatsAppReminderService.Setting("WhatsAppApiUrl");
            string phone = ToWhatsAppNumber(mobile);
            string pdf = PdfPath(billType, billNo);
            if (string.IsNullOrWhiteSpace(url))
                throw new InvalidOperationException("WhatsApp gateway address is not set (appSettings WhatsAppApiUrl).");
            if (phone == null)
                throw new ArgumentException("Invalid WhatsApp mobile number: " + mobile);
            if (!File.Exists(pdf))
                throw new FileNotFoundException("Invoice PDF not found.", pdf);

            string message = "Dear " + customerName + ", please find attached invoice " + billNo + " of Rs. " + amount + ". " + DataAccessLayer.DataAccessClass._CName;
            try
            {
                using (WebClient client = new WebClient())
                {
                    client.UploadFile(url + (url.Contains("?") ? "&" : "?") + "phone=" + phone + "&message=" + Uri.EscapeDataString(message), "POST", pdf);
                }
                Log("SENT " + billType + " " + billNo + " to " + phone);
            }
            catch (Exception ex)
            {
                Log("FAILED " + billType + " " + billNo + " to " + phone + ": " + ex.Message);
                throw;
            }
            MessageBox.Show(owner, "Invoice " + billNo + " sent on WhatsApp.", "WhatsApp Invoice", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// A 10 digit Indian mobile (6-9 first), optionally with +91, 91 or 0 and spaces or dashes,
        /// becomes "91" + the 10 digits; anything else gives null.
        /// </summary>
        private static string ToWhatsAppNumber(string mobile)
        {
            string digits = Regex.Replace(mobile ?? string.Empty, @"[\s\-()+]", string.Empty);
            return Regex.IsMatch(digits, "^(91|0)?[6-9][0-9]{9}$") ? "91" + digits.Substring(digits.Length - 10) : null;
        }

        private static string PdfPath(string billType, string billNo)
        {
            string name = billType + "_" + billNo;
            foreach (char c in Path.GetInvalidFileNameChars())
                name = name.Replace(c, '_');
            return Path.Combine(DataDirectory("WhatsAppInvoices"), name.Replace('\\', '_') + ".pdf");
        }

        private static string DataDirectory(string name)
        {
            return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "MelraRia", name);
        }

        private static void Log(string line)
        {
            try
            {
                Directory.CreateDirectory(GetWhatsAppLogDirectory());
                File.AppendAllText(Path.Combine(GetWhatsAppLogDirectory(), "whatsapp-" + DateTime.Now.ToString("yyyyMMdd") + ".log"),
                    DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " " + line + Environment.NewLine);
            }
            catch
            {
            }
        }
    }
}
