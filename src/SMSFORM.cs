/*
 * Sends one text message to a follow-up customer with a single GET request. The name and number
 * fields start from FollowUp's static values, and the message starts with a greeting to that name;
 * all three can be edited before sending. btnSend_Click checks the input and the configuration,
 * may charge the SMS limit, builds the query string, reads and discards the reply, and closes the
 * form. Any exception on that path is logged through SendExcepToDB and shown to the user.
 */
using System;
using System.Configuration;
using System.Data;
using System.IO;
using System.Net;
using System.Windows.Forms;
using DataAccessLayer;

namespace MelraRia
{
    /// <summary>
    /// SMS to the follow-up customer that FollowUp names in its CustomerName and Contact. It goes
    /// through the SMS gateway with the API key and sender id of an active SMSConfig row, as the
    /// bill forms send theirs; the gateway address is appSettings SmsApiUrl. A RENRODOR sender
    /// id uses up one of the company's SmsLimit.
    /// </summary>
    public class SMSFORM : Form
    {
        private readonly DataAccessClass objdal = new DataAccessClass();
        private TextBox txtName, txtContact, txtMessage;

        public SMSFORM()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            Text = "SEND SMS";
            Width = 560;
            Height = 330;
            StartPosition = FormStartPosition.CenterParent;
            ScreenUi.EscapeCloses(this);
            ScreenUi.Caption(this, "CUSTOMER NAME", 10, 15);
            txtName = ScreenUi.Put(this, new TextBox { Name = "txtName", Text = FollowUp.CustomerName }, 130, 15, 390);
            ScreenUi.Caption(this, "CONTACT NO", 10, 50);
            txtContact = ScreenUi.Put(this, new TextBox { Name = "txtContact", Text = FollowUp.Contact }, 130, 50, 390);
            ScreenUi.Caption(this, "MESSAGE", 10, 85);
            txtMessage = ScreenUi.Put(this, new TextBox { Name = "txtMessage", Multiline = true, Height = 120, Text = "Dear " + FollowUp.CustomerName + ", " }, 130, 85, 390);
            ScreenUi.Button(this, "btnSend", "&SEND", 130, 220, btnSend_Click);
            ScreenUi.Button(this, "btnClose", "&CLOSE", 250, 220, (s, e) => Close());
        }

        private void btnSend_Click(object sender, EventArgs e)
        {
            try
            {
                string contact = txtContact.Text.Trim();
                if (contact == "" || txtMessage.Text.Trim() == "")
                {
                    MessageBox.Show("Please enter contact no and message.");
                    return;
                }
                // A row whose IsActive is NULL is not matched, because NULL<>'DEACTIVATE' is not
                // true in SQL.
                DataTable sms = ParamSql.Query("SELECT TOP 1 * FROM SMSConfig WHERE IsActive<>'DEACTIVATE'");
                string url = ConfigurationManager.AppSettings["SmsApiUrl"];
                if (sms.Rows.Count == 0 || string.IsNullOrWhiteSpace(url))
                {
                    MessageBox.Show("SMS is not configured (SMS CONFIG and appSettings SmsApiUrl).");
                    return;
                }
                string senderId = Convert.ToString(sms.Rows[0]["SenderId"]).Trim();
                if (senderId.Contains("RENRODOR"))
                {
                    // A limit of zero or below stops here before anything is charged. Otherwise
                    // the company row with Id=0 loses one message.
                    if (objdal.SmsLimit() <= 0)
                    {
                        MessageBox.Show("Your SMS limit has been ended.", Text);
                        return;
                    }
                    ParamSql.Execute("UPDATE CompanyDtls SET SmsLimit=SmsLimit-1 WHERE Id=0");
                }
                // Each value goes through Uri.EscapeDataString, so a space, '&' or '+' in the
                // message reaches the gateway as text. The separator is '&' when SmsApiUrl already
                // has a query string and '?' otherwise.
                WebRequest request = WebRequest.Create(url + (url.Contains("?") ? "&" : "?") + "APIKey=" + Uri.EscapeDataString(Convert.ToString(sms.Rows[0]["ApiKey"]).Trim()) + "&senderid=" + Uri.EscapeDataString(senderId) +
                    "&channel=2&DCS=0&flashsms=0&number=" + Uri.EscapeDataString(contact) + "&text=" + Uri.EscapeDataString(txtMessage.Text.Trim()) + "&route=2");
                // GetResponse throws on an HTTP error status, which lands in the catch. The body
                // is read only to finish the request and is never checked.
                using (StreamReader reader = new StreamReader(request.GetResponse().GetResponseStream()))
                {
                    reader.ReadToEnd();
                }
                MessageBox.Show("SMS sent to " + contact + ".");
                Close();
            }
            catch (Exception ex)
            {
                DataAccessClass.SendExcepToDB(ex);
                MessageBox.Show("Check sms api. " + ex.Message);
            }
        }
    }
}
