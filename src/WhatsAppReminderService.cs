using System.Configuration;

namespace MelraRia
{
    internal static class WhatsAppReminderService
    {
        /// <summary>
        /// appSettings WhatsAppInvoicePrompt = true makes the bill forms offer the invoice on
        /// WhatsApp after each save; missing or anything else means off.
        /// </summary>
        public static bool IsInvoicePromptEnabled()
        {
            bool enabled;
            return bool.TryParse(ConfigurationManager.AppSettings["WhatsAppInvoicePrompt"], out enabled) && enabled;
        }
    }
}
