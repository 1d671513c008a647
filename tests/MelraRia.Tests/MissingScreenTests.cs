/*
 * Opens screens from other screens' buttons, menu entries and key shortcuts, and checks what they
 * save or list. Call runs private handlers such as btnSave_Click by reflection. Dialog works modal
 * dialogs, and its timer must be running before the call that shows them. Ui.Scalar reads the
 * results back from the database. Some tests set static formflag fields first, rewrite the
 * application configuration and restore it, or start a local HTTP listener to capture a request.
 */
using System;
using System.Configuration;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace MelraRia.Tests
{
    /// <summary>
    /// Classes in the same xUnit collection do not run in parallel, so these tests do not overlap
    /// others that share the database.
    /// </summary>
    [Collection("db")]
    public class MissingScreenTests
    {
        /// <summary>
        /// Lets Call reach private event handlers and helpers as well as public ones.
        /// </summary>
        const BindingFlags All = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

        static void Call(object o, string method, params object[] args)
        {
            // The method is looked up by name, so args must match its parameters, such as a sender
            // and EventArgs for a handler. DoEvents then processes messages the call posted before
            // the caller inspects the form.
            o.GetType().GetMethod(method, All).Invoke(o, args);
            Application.DoEvents();
        }

        static T Open<T>() where T : Form, new()
        {
            // Ui.LogIn supplies the main window that the new form joins as an MDI child.
            var f = new T { MdiParent = Ui.LogIn() };
            f.Show(); Application.DoEvents();
            return f;
        }

        static void Menu(string form)
        {
            Ui.MenuItem(form).PerformClick();
            Application.DoEvents();
        }

        static bool Lists(ComboBox cb, string text)
        {
            // Items are compared by their displayed text, so data-bound items are matched through
            // what the combo shows.
            return Enumerable.Range(0, cb.Items.Count).Any(i => cb.GetItemText(cb.Items[i]) == text);
        }

        static void Line(Form f, string product, string qty)
        {
            // Through the grid's edit, in its "*" row, as a user picks.
            var g = Ui.Find<DataGridView>(f, "dgvItems");
            int r = g.NewRowIndex;
            // Product is set before quantity, the order in which a user fills the line.
            Data.SetCell(g, r, "PRODUCT", product);
            Data.SetCell(g, r, "QTY", qty);
        }

        static void Pick(ComboBox cb, string text)
        {
            // First throws when no item shows the text. Setting SelectedIndex raises the combo's
            // selection events, and DoEvents lets their effects settle.
            cb.SelectedIndex = Enumerable.Range(0, cb.Items.Count).First(i => cb.GetItemText(cb.Items[i]) == text);
            Application.DoEvents();
        }

        // Runs open, which shows the modal dialog T; act works the dialog, which is then closed.
        static void Dialog<T>(Action open, Action<T> act) where T : Form
        {
            // Carries an exception from the tick handler out to the caller.
            Exception error = null;
            // Started before open, because open blocks in the dialog's modal loop until it closes
            // and the timer ticks inside that loop.
            var t = new Timer { Interval = 50 };
            t.Tick += delegate
            {
                T f = Application.OpenForms.OfType<T>().FirstOrDefault(x => x.Visible);
                if (f == null) return;
                // Stopping on the first visible match keeps act from running twice.
                t.Stop();
                // An exception from act is held rather than raised inside the tick. The dialog is
                // closed either way so open can return.
                try { act(f); } catch (Exception ex) { error = ex; }
                f.Close();
            };
            t.Start();
            open();
            // If no dialog appeared, the timer is still disposed once open returns.
            t.Dispose();
            // A held failure from act is rethrown here, after the dialog is gone.
            if (error != null) throw error;
        }

        [Fact]
        public void CustomerMastersBackOpensADeliveryNoteThatTheRegisterLists()
        {
            Ui.Run(() =>
            {
                var main = Ui.LogIn();
                Data.Customer("DN CUSTOMER");
                Data.Product("DN CEMENT", 50, 300);
                // The static formflag is set before the back button is used; a DeliveryNote is
                // then expected among the open forms.
                DeliveryNote.formflag = "Delivery";
                var cm = new CustomerMaster { MdiParent = main };
                cm.Show(); Application.DoEvents();
                Call(cm, "btnBack_Click", null, EventArgs.Empty);
                // Last picks the most recently opened DeliveryNote.
                var dn = Application.OpenForms.OfType<DeliveryNote>().Last();
                Pick(Ui.Find<ComboBox>(dn, "cbCustName"), "DN CUSTOMER");
                Line(dn, "DN CEMENT", "2");
                Call(dn, "btnSave_Click", null, EventArgs.Empty);
                dn.Close();

                var rpt = new DeliveryNoteRpt { MdiParent = main };
                rpt.Show(); Application.DoEvents();
                // The register's rbtd option is chosen before bindGrid fills the grid.
                Ui.Find<RadioButton>(rpt, "rbtd").Checked = true;
                Call(rpt, "bindGrid");
                var grid = Ui.Find<DataGridView>(rpt, "dataGridViewReport");
                // The saved note must appear, matched by the highest DeliveryNo in the table.
                Assert.Contains(grid.Rows.Cast<DataGridViewRow>(), x => Convert.ToString(x.Cells["DELIVERY NO"].Value) == Ui.Scalar("SELECT MAX(DeliveryNo) FROM DeliveryNote"));
                rpt.Close();
            });
        }

        [Fact]
        public void UpdateProductLocationsRackButtonSavesARackItThenOffers()
        {
            Ui.Run(() =>
            {
                var f = Open<UpdateProductLocation>();
                // The rack dialog's btnEdit saves the typed address; after the dialog closes, the
                // combo on the calling form must list it.
                Dialog<RackMasterDtls>(() => Call(f, "btnRackDtls_Click", null, EventArgs.Empty), d => { Ui.Find<TextBox>(d, "txtLocationAddress").Text = "MS RACK Z9"; Ui.Click(d, "btnEdit"); });
                Assert.True(Lists(Ui.Find<ComboBox>(f, "cbLocationAddr"), "MS RACK Z9"));
                f.Close();
            });
        }

        [Fact]
        public void UpdateProductGroupCompanysNewCompanySavesACompanyItThenOffers()
        {
            Ui.Run(() =>
            {
                var f = Open<UpdateProductGroupCompany>();
                // The company dialog saves through btnEdit; the calling form's combo must then
                // offer the new name.
                Dialog<ProductCompanyMaster>(() => Call(f, "btnNewCompany_Click", null, EventArgs.Empty), d => { Ui.Find<TextBox>(d, "txtCompanyName").Text = "MS CEMCO"; Ui.Click(d, "btnEdit"); });
                Assert.True(Lists(Ui.Find<ComboBox>(f, "cbCompanyName"), "MS CEMCO"));
                f.Close();
            });
        }

        [Fact]
        public void SupplierMastersTypeButtonSavesATypeAndRateItThenOffers()
        {
            Ui.Run(() =>
            {
                var f = Open<SupplierMaster>();
                // Both the type and its rate are typed before saving; the rate is checked in
                // SUPPLIERTYPERATE below.
                Dialog<SupplierTypeAndRate>(() => Call(f, "btnSupplierType_Click", null, EventArgs.Empty), d => { Ui.Find<TextBox>(d, "txtSupplierType").Text = "MS WHOLESALE"; Ui.Find<TextBox>(d, "txtRate").Text = "7.5"; Ui.Click(d, "btnEdit"); });
                Assert.True(Lists(Ui.Find<ComboBox>(f, "cbSupplierType"), "MS WHOLESALE"));
                // TrimEnd drops trailing zeros of the stored decimal, so "7.50" compares as "7.5".
                Assert.Equal("7.5", Ui.Scalar("SELECT Rate FROM SUPPLIERTYPERATE WHERE SupplierType='MS WHOLESALE'").TrimEnd('0'));
                f.Close();
            });
        }

        [Fact]
        public void CustomerMastersUploadAddsTheSheetsNewCustomersWithTheirOpening()
        {
            Ui.Run(() =>
            {
                var f = Open<CustomerMaster>();
                var sheet = new DataTable();
                foreach (var c in new[] { "Custname", "Contno", "OpeningBal" }) sheet.Columns.Add(c);
                sheet.Rows.Add("MS UPLOADED", "9811111111", "250");
                // The CASH row is expected to be skipped, giving one added and one skipped.
                sheet.Rows.Add("CASH", "1", "0");
                Dialog<CustomerMasterExcelUpload>(() => Call(f, "btnUpload_Click", null, EventArgs.Empty), d => { Ui.Find<DataGridView>(d, "dgvCustomers").DataSource = sheet; Ui.Click(d, "btnUpload"); });
                Assert.Contains("1 customers added, 1 skipped.", string.Join("|", Ui.Messages));
                // The sheet's opening balance 250 must be stored in CustomerOpening under the new
                // customer's id.
                Assert.Equal("250", Ui.Scalar("SELECT CAST(o.OpeningBal AS int) FROM CustomerMaster c JOIN CustomerOpening o ON o.CustId=c.Custid WHERE c.Custname='MS UPLOADED'"));
                f.Close();
            });
        }

        [Fact]
        public void CustomerBalanceAuditFromTheMenuFindsAndRepairsAVoucherPaidWrongly()
        {
            Ui.Run(() =>
            {
                Ui.LogIn();
                string id = Data.Customer("MS AUDIT CUSTOMER"), fy = new DataAccessLayer.DataAccessClass().FYearId;
                // One above the highest numeric voucher number, or 1 when the table has none.
                string no = Ui.Scalar("SELECT ISNULL(MAX(CONVERT(int,VoucherNo)),0)+1 FROM Voucher");
                // The voucher claims 1000 total, 0 paid and 1000 pending. The receipt below
                // records 400 paid against it, the mismatch the audit is expected to find.
                Ui.Exec("INSERT INTO Voucher(VoucherNo,VoucherType,Vdate,Custid,StoreId,TotalVocAmt,VoucherPaid,VoucherPending,Flag,FYearId) VALUES(" + no + ",'Invoice',GETDATE()," + id + ",0,1000,0,1000,'A'," + fy + ")");
                // The receipt id is one above the highest, computed in the same statement.
                Ui.Exec("INSERT INTO VoucherReceiptDtls(VRecId,VoucherNo,VCustid,VoucherPaid,VReceptdate,VFlag,FYearId) SELECT ISNULL(MAX(VRecId),0)+1," + no + "," + id + ",400,GETDATE(),'A'," + fy + " FROM VoucherReceiptDtls");
                Menu("CustomerBalanceAudit");
                var f = Application.OpenForms.OfType<CustomerBalanceAudit>().Single();
                Ui.Click(f, "btnRunAudit");
                var g = Ui.Find<DataGridView>(f, "dgvAudit");
                // The current cell picks the row btnRepair works on; Single throws unless the
                // customer is listed exactly once.
                g.CurrentCell = g.Rows.Cast<DataGridViewRow>().Single(r => Convert.ToString(r.Cells["CUSTID"].Value) == id).Cells[0];
                Ui.Click(f, "btnRepair");
                // After repair VoucherPaid equals the 400 receipt, and the customer must drop out
                // of the audit grid.
                Assert.Equal("400", Ui.Scalar("SELECT CAST(VoucherPaid AS int) FROM Voucher WHERE VoucherNo=" + no));
                Assert.DoesNotContain(g.Rows.Cast<DataGridViewRow>(), r => Convert.ToString(r.Cells["CUSTID"].Value) == id);
                f.Close();
            });
        }

        [Fact]
        public void WhatsAppSettingsFromTheMenuSavesTheGatewayAndThePrompt()
        {
            Ui.Run(() =>
            {
                // The configuration file's text is kept so the finally block can write it back
                // whatever the test does.
                string file = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None).FilePath, kept = System.IO.File.ReadAllText(file);
                try
                {
                    Menu("WhatsAppSettings");
                    var f = Application.OpenForms.OfType<WhatsAppSettings>().Single();
                    Ui.Find<TextBox>(f, "txtApiUrl").Text = "http://127.0.0.1:9/wa";
                    Ui.Find<CheckBox>(f, "chkInvoicePrompt").Checked = true;
                    Ui.Click(f, "btnSave");
                    f.Close();
                    var saved = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None).AppSettings.Settings;
                    // A freshly opened configuration must hold the saved values, with the checkbox
                    // stored as lowercase "true".
                    Assert.Equal("http://127.0.0.1:9/wa", saved["WhatsAppApiUrl"].Value);
                    Assert.Equal("true", saved["WhatsAppInvoicePrompt"].Value);
                    // Reopening from the menu checks that the form loads what was saved; a bool
                    // prints as "True".
                    Menu("WhatsAppSettings");
                    f = Application.OpenForms.OfType<WhatsAppSettings>().Single();
                    Assert.Equal("http://127.0.0.1:9/wa|True", Ui.Find<TextBox>(f, "txtApiUrl").Text + "|" + Ui.Find<CheckBox>(f, "chkInvoicePrompt").Checked);
                    f.Close();
                }
                finally
                {
                    // Writing the file back and refreshing appSettings returns later code to the
                    // original settings.
                    System.IO.File.WriteAllText(file, kept);
                    ConfigurationManager.RefreshSection("appSettings");
                }
            });
        }

        [Fact]
        public void AVoucherFromTheMenuIsListedAndReprintedByVoucherRpt()
        {
            Ui.Run(() =>
            {
                Ui.LogIn();
                Data.Customer("MS VOUCHER CUSTOMER");
                Data.Product("MS VOUCHER SAND", 40, 1200);
                // The vehicle's number is what cbVehcNo is expected to list.
                Ui.Exec("INSERT INTO VehicleDtls(VehcName,VehcNo,Flag) VALUES(N'MS TRUCK','MH12MS0001','A')");
                Menu("Voucher");
                var v = Application.OpenForms.OfType<Voucher>().Single();
                Pick(Ui.Find<ComboBox>(v, "cbName"), "MS VOUCHER CUSTOMER");
                Pick(Ui.Find<ComboBox>(v, "cbVehcNo"), "MH12MS0001");
                // Two units at 1200 make 2400, so 1000 paid leaves 1400 pending.
                Line(v, "MS VOUCHER SAND", "2");
                Ui.Find<TextBox>(v, "txtPaid").Text = "1000";
                Ui.Click(v, "btnSave");
                Assert.Equal("2400|1000|1400", Ui.Scalar("SELECT CAST(CAST(TotalVocAmt AS int) AS varchar)+'|'+CAST(CAST(VoucherPaid AS int) AS varchar)+'|'+CAST(CAST(VoucherPending AS int) AS varchar) FROM Voucher WHERE VoucherNo=" + v.maxVocNo));
                v.Close();

                var rpt = Open<VoucherRpt>();
                Ui.Find<ComboBox>(rpt, "cbSearchBy").Text = "CUSTOMER";
                Ui.Find<ComboBox>(rpt, "txtCustomerName").Text = "MS VOUCHER CUSTOMER";
                Call(rpt, "bindGrid");
                var g = Ui.Find<DataGridView>(rpt, "dataGridViewReport");
                var row = g.Rows.Cast<DataGridViewRow>().Single(r => Convert.ToString(r.Cells["VOUCHER NO"].Value) == v.maxVocNo);
                // Report viewers are counted before the click so a new one shows as an increase.
                int viewers = Application.OpenForms.OfType<ReportViewer>().Count();
                // The cell-content handler is called directly, with the duplicate-note column and
                // the voucher's row as event arguments.
                Call(rpt, "dataGridViewReport_CellContentClick", g, new DataGridViewCellEventArgs(g.Columns["DUPLICATE VOUCHER NOTE"].Index, row.Index));
                Assert.True(Application.OpenForms.OfType<ReportViewer>().Count() > viewers);
                // ToList copies the list first, since closing forms changes OpenForms while it is
                // enumerated.
                foreach (var f in Application.OpenForms.OfType<ReportViewer>().ToList()) f.Close();
                rpt.Close();
            });
        }

        [Fact]
        public void SupplierwiseCrDrNotesBackOpensThePurchaseNoteWhichSavesADebitNote()
        {
            Ui.Run(() =>
            {
                Ui.LogIn();
                string fy = new DataAccessLayer.DataAccessClass().FYearId;
                Ui.Exec("INSERT INTO SupplierMaster(StoreName,Contno) VALUES(N'MS NOTE SUPPLIER','9822222222')");
                string store = Ui.Scalar("SELECT MAX(StoreId) FROM SupplierMaster");
                // A supplier bill of 3540 with RemainDrAmt 0: ten units at 300 are 3000, plus 540
                // at 18%.
                Ui.Exec("INSERT INTO PurchaseProduct(StoreId,InvoiceNo,TotalPurAmt,FinalPurAmt,PurPaid,PurDue,PurDate,FYearId,ApproveType,Flag,RemainDrAmt) VALUES(" + store + ",'MS-INV-1',3540,3540,0,3540,GETDATE()," + fy + ",'Approve','A',0)");
                string pp = Ui.Scalar("SELECT MAX(PPId) FROM PurchaseProduct");
                Ui.Exec("INSERT INTO PurchaseProductDtls(PPId,Itemname,qty,PricePerUnit,GSTrate,TotalAmt,FYearId,Flag) VALUES(" + pp + ",N'MS NOTE CEMENT',10,300,18,3540," + fy + ",'A')");
                Menu("PurchaseCreditDebitNote");
                Ui.Click(Application.OpenForms.OfType<PurchaseCreditDebitNote>().Single(), "btnSupplierWise");
                // Going back from the supplier-wise screen must leave exactly one
                // PurchaseCreditDebitNote open.
                Call(Application.OpenForms.OfType<SupplierwiseCrDrNote>().Single(), "btnBack_Click", null, EventArgs.Empty);
                var f = Application.OpenForms.OfType<PurchaseCreditDebitNote>().Single();
                Pick(Ui.Find<ComboBox>(f, "cbSupplier"), "MS NOTE SUPPLIER");
                var g = Ui.Find<DataGridView>(f, "dgvItems");
                g.Rows[0].Cells["NOTE QTY"].Value = "2";
                // Setting a cell's Value in code does not end an edit, so the end-edit handler is
                // called directly to recompute the note.
                Call(f, "dgvItems_CellEndEdit", g, new DataGridViewCellEventArgs(g.Columns["NOTE QTY"].Index, 0));
                Ui.Click(f, "btnSave");
                // Two units at 300 plus 18% are 600 + 108 = 708, expected both as the debit note
                // and as the purchase's RemainDrAmt.
                Assert.Equal("708", Ui.Scalar("SELECT CAST(CreditDebitAmount AS int) FROM PurchaseProductCreditDebitNote WHERE PPId=" + pp + " AND CrDrType='PurchaseWiseDebit'"));
                Assert.Equal("708", Ui.Scalar("SELECT CAST(RemainDrAmt AS int) FROM PurchaseProduct WHERE PPId=" + pp));
                f.Close();
            });
        }

        [Fact]
        public void EstimationFromTheMenuStoresItsTaxableTotalAsEstimationEditDoes()
        {
            Ui.Run(() =>
            {
                Ui.LogIn();
                Data.Customer("MS TAXABLE CUSTOMER");
                Data.Product("MS TAXABLE TILE", 50, 300);
                Menu("Estimation");
                var es = Application.OpenForms.OfType<Estimation>().Last();
                Pick(Ui.Find<ComboBox>(es, "cbCustName"), "MS TAXABLE CUSTOMER");
                // Two tiles at 300 make 600 before tax.
                Line(es, "MS TAXABLE TILE", "2");
                Call(es, "btnSave_Click", null, EventArgs.Empty);
                es.Close();
                // EstimationEdit's update and the estimate print read TotalQuoAmt as the total before GST.
                Assert.Equal(600, Convert.ToDouble(Ui.Scalar("SELECT TotalQuoAmt FROM Estimation WHERE QuoId=(SELECT MAX(QuoId) FROM Estimation)")));
            });
        }

        [Fact]
        public void CustomerMastersBackOpensAnEstimationThatEstimationEditFinds()
        {
            Ui.Run(() =>
            {
                Ui.LogIn();
                Data.Customer("MS ESTIMATE CUSTOMER");
                Data.Product("MS ESTIMATE TILE", 50, 300);
                // The static formflag is set before the back button; an Estimation is then
                // expected among the open forms.
                Estimation.formflag = "Estimation";
                var cm = Open<CustomerMaster>();
                Call(cm, "btnBack_Click", null, EventArgs.Empty);
                var es = Application.OpenForms.OfType<Estimation>().Last();
                Pick(Ui.Find<ComboBox>(es, "cbCustName"), "MS ESTIMATE CUSTOMER");
                Line(es, "MS ESTIMATE TILE", "2");
                // 600 taxable plus 108 tax at 18% shows as 708.00.
                Assert.Equal("708.00", Ui.Find<TextBox>(es, "txtFinal").Text);
                Call(es, "btnSave_Click", null, EventArgs.Empty);
                es.Close();
                // The highest QuoNo is taken as the number of the estimate just saved.
                string quo = Ui.Scalar("SELECT MAX(QuoNo) FROM Estimation");

                var ee = Open<EstimationEdit>();
                Pick(Ui.Find<ComboBox>(ee, "ddlSearchBy"), "QUO NO");
                Ui.Find<ComboBox>(ee, "cbSearchParam").Text = quo;
                Call(ee, "fillGrid");
                var row = Ui.Find<DataGridView>(ee, "dataGridViewEstimationDtls").Rows[0];
                // The first row found must be this estimate, with its customer and a final amount
                // of 708.
                Assert.Equal("MS ESTIMATE CUSTOMER|708", row.Cells["CUSTOMER_NAME"].Value + "|" + Convert.ToDouble(row.Cells["FINAL_QUOAMT"].Value));
                ee.Close();
            });
        }

        [Fact]
        public void BillsAltPPicksAProductIntoTheBillAndAltYShowsCustomerBalances()
        {
            Ui.Run(() =>
            {
                Ui.LogIn();
                string id = Data.Customer("MS BALANCE CUSTOMER");
                // The opening balance 500 is the total the balance dialog is expected to show.
                Ui.Exec("UPDATE CustomerOpening SET OpeningBal=500 WHERE CustId=" + id);
                Data.Product("MS PICKED PAINT", 10, 450);
                var bill = Open<Bill>();
                // ProcessCmdKey gets an empty Message and Alt+P as if the keys were pressed. Part
                // of the name filters the search dialog before Pick adds the product to the bill.
                Dialog<ProductNameSearch>(() => Call(bill, "ProcessCmdKey", new Message(), Keys.Alt | Keys.P), d => { Ui.Find<TextBox>(d, "txtSearch").Text = "PICKED PA"; Application.DoEvents(); Call(d, "Pick"); });
                Assert.Contains(Ui.Find<DataGridView>(bill, "dataGridViewBillGeneration").Rows.Cast<DataGridViewRow>(), r => Convert.ToString(r.Cells["ItemName"].Value) == "MS PICKED PAINT");
                string shown = "";
                // Only this customer's rows are kept and their totals joined, so a single row of
                // 500 gives "500".
                Dialog<Balance>(() => Call(bill, "ProcessCmdKey", new Message(), Keys.Alt | Keys.Y), d => shown = string.Join("|", Ui.Find<DataGridView>(d, "dgvBalance").Rows.Cast<DataGridViewRow>().Where(r => Convert.ToString(r.Cells["Custname"].Value) == "MS BALANCE CUSTOMER").Select(r => Convert.ToDouble(r.Cells["total"].Value))));
                Assert.Equal("500", shown);
                bill.Close();
            });
        }

        [Fact]
        public void DayBooksButtonOpensTheNormalDaybookWithTheDaysEntries()
        {
            Ui.Run(() =>
            {
                Ui.LogIn();
                string fy = new DataAccessLayer.DataAccessClass().FYearId;
                Ui.Exec("INSERT INTO SubHead(Subhead,Action) VALUES(N'MS RENT','ON')");
                // A 321 debit under the new sub-head, dated today, which the normal day book is
                // expected to list.
                Ui.Exec("INSERT INTO DayBook(SubId,AccType,Amount,Paymode,Remark,EntryType,TransDt,FYearID,Flag) SELECT MAX(SubId),'Debit',321,'By Cash','MS RENT PAID','Daybook',CONVERT(date,GETDATE())," + fy + ",'A' FROM SubHead");
                var db = Open<DayBook>();
                // The day book must still be open after it is shown.
                Assert.False(db.IsDisposed);
                Call(db, "button1_Click", null, EventArgs.Empty);
                var dn = Application.OpenForms.OfType<DaybookNormal>().Single();
                var row = Ui.Find<DataGridView>(dn, "dgvDaybook").Rows.Cast<DataGridViewRow>().Single(r => Convert.ToString(r.Cells["REMARK"].Value) == "MS RENT PAID");
                // The account name must come from the sub-head, and the amount must show as a
                // debit.
                Assert.Equal("MS RENT|321", row.Cells["ACCOUNT NAME"].Value + "|" + Convert.ToDouble(row.Cells["DEBIT"].Value));
                dn.Close();
                db.Close();
            });
        }

        [Fact]
        public void FollowUpsSmsButtonSendsTheTypedSmsToTheFollowUpContact()
        {
            // Binding to port 0 lets the operating system choose a free port, which is read and
            // released for the HTTP listener.
            var l = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0); l.Start(); int port = ((System.Net.IPEndPoint)l.LocalEndpoint).Port; l.Stop();
            var http = new System.Net.HttpListener();
            http.Prefixes.Add("http://127.0.0.1:" + port + "/sms/");
            http.Start();
            string query = null;
            // Only the first request is captured: its query string is kept and the response is
            // closed so the sender is not left waiting.
            http.GetContextAsync().ContinueWith(t => { query = t.Result.Request.Url.Query; t.Result.Response.Close(); });
            // Mono reads appSettings once (RefreshSection reads nothing again): the gateway goes into the settings it keeps.
            object config = typeof(ConfigurationManager).GetField("configSystem", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);
            var settings = ((Configuration)config.GetType().GetField("cfg", All).GetValue(config)).AppSettings.Settings;
            // Added before the form runs so the send reads this gateway; removed in finally.
            settings.Add("SmsApiUrl", "http://127.0.0.1:" + port + "/sms/");
            try
            {
                Ui.Run(() =>
                {
                    Ui.LogIn();
                    // An active SMS configuration for the follow-up form, supplying key and
                    // sender.
                    Ui.Exec("INSERT INTO SMSConfig(FormName,ApiKey,SenderId,IsActive) VALUES(N'FOLLOW UP',N'MSKEY',N'MSSEND',N'ACTIVATE')");
                    Ui.Exec("INSERT INTO FollowUp(CustomerName,Contactno1) VALUES(N'MS FOLLOW CUSTOMER','9833333333')");
                    var f = Open<FollowUp>();
                    Ui.Find<ComboBox>(f, "cbCustName").Text = "MS FOLLOW CUSTOMER";
                    Ui.Find<TextBox>(f, "txtcontactno1").Text = "9833333333";
                    // The test's words are appended to the text the dialog already holds, which
                    // the expected query shows beginning with "Dear" and the customer's name.
                    Dialog<SMSFORM>(() => Call(f, "btnSMS_Click", null, EventArgs.Empty), d => { Ui.Find<TextBox>(d, "txtMessage").Text += "your order is ready"; Ui.Click(d, "btnSend"); });
                    f.Close();
                });
                // Checked after Ui.Run, using what the listener captured: the contact number and
                // the URL-encoded message, where %20 is a space and %2C a comma.
                Assert.Contains("number=9833333333&text=Dear%20MS%20FOLLOW%20CUSTOMER%2C%20your%20order%20is%20ready", query);
            }
            finally
            {
                // Removes the setting, listener and configuration row this test added, even when
                // the test fails.
                settings.Remove("SmsApiUrl");
                http.Close();
                Ui.Exec("DELETE FROM SMSConfig WHERE FormName=N'FOLLOW UP'");
            }
        }
    }
}
