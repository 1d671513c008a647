/*
 * Tests the screens whose work passes through outside code: the report viewer with its export, the
 * fingerprint buttons when no device is attached, the rich-text print header and the trial licence
 * check at login. Each test runs inside Ui.Run on the shared UI thread. Screens are opened as
 * children of the logged-in main window. Message boxes are answered by Ui's timer, and their text
 * comes back from Click. The class is in the "db" collection, so xUnit never runs these tests in
 * parallel with the other tests that share the database.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace MelraRia.Tests
{
    // Screens that go through outside code: printing (Crystal Reports stand-in), the fingerprint
    // device (none attached), the rich-text editor and the licence check.
    [Collection("db")]
    public class OutsideLibraryTests
    {
        /// <summary>
        /// Parents the form to the main window, logging in first if needed, then shows it and pumps
        /// events so its Load handlers finish before the test reads any control.
        /// </summary>
        static T Open<T>() where T : Form, new()
        {
            T f = new T { MdiParent = Ui.LogIn() };
            f.Show();
            Application.DoEvents();
            return f;
        }

        /// <summary>
        /// Clears the recorded messages first, so the returned text holds only the boxes raised by
        /// this click, joined with " | "; it is empty if none appeared.
        /// </summary>
        static string Click(Form f, string button)
        {
            Ui.Messages.Clear();
            Ui.Click(f, button);
            return string.Join(" | ", Ui.Messages);
        }

        // The report viewer the action opens must show the table's rows; its Export button (the Save As
        // box answered with a new file) writes the report, whose text is returned.
        static string Printed(Action action, string table)
        {
            // Closes any viewer left open so that LastOrDefault below can only find the one opened
            // by this action.
            foreach (var v in Application.OpenForms.OfType<ReportViewer>().ToList()) v.Close();
            action();
            ReportViewer viewer = Application.OpenForms.OfType<ReportViewer>().LastOrDefault();
            Assert.True(viewer != null, "no report viewer: " + string.Join(" | ", Ui.Messages));
            // Each table in the report has its own tab, titled with the table name followed by "
            // (", so Single fails if the table is missing or appears twice.
            TabPage page = Ui.All(viewer).OfType<TabPage>().Single(p => p.Text.StartsWith(table + " ("));
            Assert.NotEmpty(Ui.All(page).OfType<DataGridView>().Single().Rows);
            string file = Path.Combine(Path.GetTempPath(), "print-" + Guid.NewGuid().ToString("N") + ".txt");
            // Export opens a modal Save As box, and PerformClick does not return until that box
            // closes, so this timer polls every 100 ms from inside the modal loop to fill in the
            // file name and press Save.
            var t = new Timer { Interval = 100 };
            t.Tick += delegate
            {
                Form d = Application.OpenForms.Cast<Form>().FirstOrDefault(x => x.Visible && x.Text == "Save As");
                if (d == null) return;
                t.Stop();
                // The file-name box is the combo whose text ends in ".txt"; its text is replaced
                // with the unique temp path.
                Ui.All(d).OfType<ComboBox>().First(c => c.Text.EndsWith(".txt")).Text = file;
                Ui.All(d).OfType<Button>().First(b => b.Text == "Save").PerformClick();
            };
            t.Start();
            Ui.All(viewer).OfType<ToolStrip>().Single().Items.Cast<ToolStripItem>().Single(i => i.Text.StartsWith("Export")).PerformClick();
            // The file has been written by the time the Export click returns, so it can be read
            // straight away and then deleted.
            t.Dispose();
            viewer.Close();
            string text = File.ReadAllText(file);
            File.Delete(file);
            return text;
        }

        [Fact]
        public void ASavedGstBillAndItsPaymentReceiptPrintTheirRowsAndExportThem()
        {
            Ui.Run(() =>
            {
                Ui.LogIn();
                string cust = Data.Customer("PRINT HOUSE");
                Data.Product("PRINT INK", 20, 40);
                var bill = Open<Bill>();
                Ui.Find<ComboBox>(bill, "cbCustName").Text = "PRINT HOUSE"; Application.DoEvents();
                Ui.Find<ComboBox>(bill, "cbBillType").Text = "CREDIT"; Application.DoEvents();
                var g = Ui.Find<DataGridView>(bill, "dataGridViewBillGeneration");
                Data.SetCell(g, 0, "ItemName", "PRINT INK");
                Data.SetCell(g, 0, "Qty", 3);
                // Moves the current cell to row 1, off the edited row, before the bill number is
                // read and the bill is saved.
                g.CurrentCell = g["ItemName", 1]; Application.DoEvents();
                // The number is read before saving so that the SQL checks below can address this
                // bill together with the customer id.
                string no = Ui.Find<ComboBox>(bill, "cmbBillno").Text;
                string text = Printed(() => Click(bill, "btnSaveOnly"), "Bill");
                // Worked total: 3 × 40 = 120 taxable, plus 18% GST of 21.6, gives 141.6, which the
                // test expects as 142; the exported row below shows the same figures.
                Assert.Equal("142", Ui.Scalar("SELECT Finalbillamt FROM Bill WHERE BillNo='" + no + "' AND Custid=" + cust));
                Assert.Contains("Section1.Text4 = ORIGINAL COPY", text);
                Assert.Contains("PRINT INK\t3\tNOS\t40\t120\t0\t120\t9608\t18\t21.6\t142", text);
                // Printing again through btnPrint must produce the same item row; only its start
                // is checked.
                Assert.Contains("PRINT INK\t3\tNOS", Printed(() => Click(bill, "btnPrint"), "Bill"));
                bill.Close();

                // Paying 42 against the 142 bill should leave 100 due, and the receipt must show
                // the paid amount followed by the customer name.
                var pay = Open<BillPayment>();
                Ui.Find<ComboBox>(pay, "dropDownSearchBy").SelectedItem = "Bill No";
                Ui.Find<Control>(pay, "cbSearchParam").Text = no;
                Click(pay, "btnSearch");
                Ui.Find<TextBox>(pay, "txtPaymentNow").Text = "42";
                text = Printed(() => Click(pay, "btnUpdate"), "dtReceipt");
                Assert.Equal("100", Ui.Scalar("SELECT Billdue FROM Bill WHERE BillNo='" + no + "' AND Custid=" + cust));
                Assert.Contains("\t42\tPRINT HOUSE\t", text);
                pay.Close();
            });
        }

        [Fact]
        public void WithNoFingerprintDeviceTheScanSaysSoAndNoTemplateIsSaved()
        {
            Ui.Run(() =>
            {
                // On every screen, both fingerprint buttons must report the missing device rather
                // than throw.
                foreach (Form s in new Form[] { Open<CustomerMaster>(), Open<CustomerMasterMarathi>(), Open<ThirdPartyMaster>() })
                {
                    Assert.Contains("device not found", Click(s, "btnVerifyLti"));
                    Assert.Contains("device not found", Click(s, "btnScanLti"));
                    s.Close();
                }
                var f = Open<CustomerMaster>();
                // The failed verify comes first, so the save below shows that a record can still
                // be stored after a failed scan.
                Click(f, "btnVerifyLti");
                Ui.Find<Control>(f, "txtCustName").Text = "NO FINGER TRADERS";
                Ui.Find<Control>(f, "txtcontactno").Text = "90000";
                Assert.Contains("saved", Click(f, "btnEdit"));
                // Expects "1|0": exactly one customer row with this name, and none with a stored
                // image.
                Assert.Equal("1|0", Ui.Scalar("SELECT COUNT(*) FROM CustomerMaster WHERE Custname='NO FINGER TRADERS'") + "|" + Ui.Scalar("SELECT COUNT(*) FROM CustomerMaster WHERE Custname='NO FINGER TRADERS' AND CustImg IS NOT NULL"));
                f.Close();

                var t = Open<ThirdPartyMaster>();
                Click(t, "btnVerifyLti");
                Ui.Find<Control>(t, "txtPartyName").Text = "NO FINGER COURIER";
                Ui.Find<Control>(t, "txtcontactno").Text = "90001";
                Assert.Contains("saved", Click(t, "btnEdit"));
                Assert.Equal("1|0", Ui.Scalar("SELECT COUNT(*) FROM ThirdPartyMaster WHERE Tname='NO FINGER COURIER'") + "|" + Ui.Scalar("SELECT COUNT(*) FROM ThirdPartyMaster WHERE Tname='NO FINGER COURIER' AND TImg IS NOT NULL"));
                t.Close();
            });
        }

        [Fact]
        public void TheEstimatePrintHeaderKeepsItsRichText()
        {
            Ui.Run(() =>
            {
                Ui.LogIn();
                string cust = Data.Customer("RICH TEXT CO");
                string fy = new DataAccessLayer.DataAccessClass().FYearId;
                // Seeds a quotation and its single detail line directly by SQL, with an empty
                // print header, in the current financial year.
                Ui.Exec("INSERT INTO Estimation(QuoNo,Custid,TotalQuoAmt,Quodiscount,FinalQuoamt,Quodate,StateType,Discountper,Discountamt,RoundOffValue,OtherCharges,PAndF,TotalBillGstSlab,TotalBillGstAmt,Remark,EstimationPrintHeader,EstimationHeaderPrintFormat,FYearId,UserId,Flag) VALUES('RICH1'," + cust + ",100,0,118,GETDATE(),'IN STATE',0,0,0,0,'0',0,0,'','','IMAGE 100%'," + fy + ",1,'A')");
                Ui.Exec("INSERT INTO EstimationDtls(QuoNo,Itemname,qty,UOM,PricePerUnit,total,DiscountPer,discount,taxableAmt,HSN,GSTrate,GSTamt,TotalAmt,FYearId,UserId,Flag) VALUES('RICH1','RICH PEN',1,'NOS',100,100,'0',0,100,'9608',18,18,118," + fy + ",1,'A')");
                // Searches by quotation number and clicks the first detail row through the
                // protected OnCellClick, loading RICH1 into the editor. It returns the RichTextBox
                // nested inside the txtPrintHeader control.
                Func<EstimationEdit, RichTextBox> find = f =>
                {
                    Ui.Find<ComboBox>(f, "ddlSearchBy").SelectedItem = "QUO NO";
                    Ui.Find<Control>(f, "cbSearchParam").Text = "RICH1";
                    Click(f, "btnSearch");
                    DataGridView g = Ui.Find<DataGridView>(f, "dataGridViewEstimationDtls");
                    typeof(DataGridView).GetMethod("OnCellClick", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                        .Invoke(g, new object[] { new DataGridViewCellEventArgs(0, 0) });
                    Application.DoEvents();
                    return Ui.All(Ui.Find<Control>(f, "txtPrintHeader")).OfType<RichTextBox>().Single();
                };
                var edit = Open<EstimationEdit>();
                RichTextBox box = find(edit);
                box.Text = "SHREE TRADERS";
                box.SelectAll();
                // Selects the whole text and presses the editor's "B" toolbar button, so the saved
                // header must carry bold formatting.
                Ui.All(Ui.Find<Control>(edit, "txtPrintHeader")).OfType<ToolStrip>().Single().Items.Cast<ToolStripItem>().Single(i => i.Text == "B").PerformClick();
                Click(edit, "btnUpdate");
                edit.Close();
                string saved = Ui.Scalar("SELECT EstimationPrintHeader FROM Estimation WHERE QuoNo='RICH1'");
                // The header is stored as RTF markup, not plain text, with the bold control word
                // in front of the text.
                Assert.StartsWith("{\\rtf", saved);
                Assert.Contains("\\b SHREE TRADERS", saved);

                edit = Open<EstimationEdit>();
                box = find(edit);
                // Reopening must restore both the text and the formatting, checked on the first
                // five characters.
                Assert.Equal("SHREE TRADERS", box.Text.Trim());
                box.Select(0, 5);
                Assert.True(box.SelectionFont.Bold);
                edit.Close();
            });
        }

        [Fact]
        public void AnExpiredTrialIsRefusedWithItsExpiryDate()
        {
            Ui.Run(() =>
            {
                Ui.StartTrial();
                // Backdates the active trial by 11 days; the assertion expects expiry yesterday,
                // i.e. ten days after that activation date.
                Ui.Exec("UPDATE ActivationDtls SET ActivationDate=DATEADD(day,-11,GETDATE()) WHERE Status=1");
                var login = new Login();
                login.Show();
                Ui.Find<TextBox>(login, "txtUserName").Text = "admin";
                Ui.Find<TextBox>(login, "txtPassword").Text = "admin";
                string said = Click(login, "btnLogin");
                // The date is restored before asserting, so a failed assertion cannot leave an
                // expired trial behind for later tests.
                Ui.Exec("UPDATE ActivationDtls SET ActivationDate=GETDATE() WHERE Status=1");
                Assert.Contains("trial period expired on " + DateTime.Today.AddDays(-1).ToString("dd/MM/yyyy"), said);
                // A refused login must leave the login form showing.
                Assert.True(login.Visible);
                login.Dispose();
            });
        }
    }
}
