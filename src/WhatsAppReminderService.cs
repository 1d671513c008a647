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
            return bool.TryParse(Setting("WhatsAppInvoicePrompt"), out enabled) && enabled;
        }

        /// <summary>
        /// The appSettings value as saved in the config file, read each time, so that what WHATSAPP
        /// INVOICE SETTINGS saves applies at once (under Mono RefreshSection reads nothing again).
        /// </summary>
        public static string Setting(string key)
        {
            KeyValueConfigurationElement setting = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None).AppSettings.Settings[key];
            return setting == null ? null : setting.Value;
        }
    }
}
