/*
 * Shows the gateway address and the invoice prompt flag as they stand in the config file when the
 * form is built, and the log folder read-only. Save writes both keys back to the executable's
 * config file. An empty address is accepted and saved as empty. A non-empty one must be a
 * well-formed absolute URI.
 */
using System;
using System.Configuration;
using System.Windows.Forms;
using DataAccessLayer;

namespace MelraRia
{
    /// <summary>
    /// MY ACCOUNT > WHATSAPP INVOICE SETTINGS: the two appSettings the invoice sharing reads, the
    /// gateway address (WhatsAppApiUrl, WhatsAppInvoiceShareService) and whether the bill forms
    /// offer the invoice after a save (WhatsAppInvoicePrompt, WhatsAppReminderService), saved in
    /// the program's config file.
    /// </summary>
    public class WhatsAppSettings : Form
    {
        private TextBox txtApiUrl;
        private CheckBox chkInvoicePrompt;

        public WhatsAppSettings()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            Text = "WHATSAPP INVOICE SETTINGS";
            Width = 640;
            Height = 250;
            ScreenUi.EscapeCloses(this);
            ScreenUi.Caption(this, "GATEWAY ADDRESS", 10, 15);
            txtApiUrl = ScreenUi.Put(this, new TextBox { Name = "txtApiUrl", Text = WhatsAppReminderService.Setting("WhatsAppApiUrl") }, 140, 15, 460);
            chkInvoicePrompt = ScreenUi.Put(this, new CheckBox { Name = "chkInvoicePrompt", Text = "Offer the invoice on WhatsApp after saving a bill", Checked = WhatsAppReminderService.IsInvoicePromptEnabled() }, 140, 50, 460);
            ScreenUi.Caption(this, "LOG FOLDER", 10, 85);
            ScreenUi.Put(this, new TextBox { Name = "txtLogFolder", ReadOnly = true, Text = WhatsAppInvoiceShareService.GetWhatsAppLogDirectory() }, 140, 85, 460);
            ScreenUi.Button(this, "btnSave", "&SAVE", 140, 130, btnSave_Click);
            ScreenUi.Button(this, "btnClose", "&CLOSE", 260, 130, (s, e) => Close());
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                string url = txtApiUrl.Text.Trim();
                if (url != "" && !Uri.IsWellFormedUriString(url, UriKind.Absolute))
                {
                    MessageBox.Show("Please enter a valid gateway address (http://...).");
                    return;
                }
                // The config file is opened afresh at save. WhatsAppReminderService.Setting opens
                // it again on each read, so the saved values apply to the next send.
                Configuration config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
                Set(config, "WhatsAppApiUrl", url);
                Set(config, "WhatsAppInvoicePrompt", chkInvoicePrompt.Checked ? "true" : "false");
                // Modified writes only the entries that changed.
                config.Save(ConfigurationSaveMode.Modified);
                MessageBox.Show("WhatsApp settings saved.");
            }
            catch (Exception ex)
            {
                DataAccessClass.SendExcepToDB(ex);
                MessageBox.Show("Settings not saved. " + ex.Message);
            }
        }

        /// <summary>
        /// Adds the key when it is missing and overwrites it otherwise, so saving works even when
        /// the config file lacks either key.
        /// </summary>
        private static void Set(Configuration config, string key, string value)
        {
            if (config.AppSettings.Settings[key] == null)
            {
                config.AppSettings.Settings.Add(key, value);
            }
            else
            {
                config.AppSettings.Settings[key].Value = value;
            }
        }
    }
}
