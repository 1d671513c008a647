/*
 * Drives the settings screens, financial-year creation and deletion, the stock audit screen and
 * the start-up and update services, then reads the database back through Ui.Scalar to check the
 * result. OwnDb swaps in a fresh DatabaseFixture for one action and puts the previous connection
 * string back afterwards. Open logs in and shows a form as an MDI child. Click clears Ui.Messages,
 * presses a button and returns every message raised during that click. A test whose code ends the
 * process runs in a separate mono process. A test that needs its own config file runs in a
 * separate AppDomain through WithConfig and CallService.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DataAccessLayer;
using Xunit;

namespace MelraRia.Tests
{
    // The settings screens, the year change and clean-up, the stock audit and the start-up
    // services. Each test that changes data works on a fresh database of its own.
    [Collection("db")]
    public class ConfigTests
    {
        /// <summary>
        /// The current connection string is saved before the fixture is created. The finally block
        /// disposes the fixture and writes the saved string back into both
        /// DataAccessClass.sGetString and CommonUtility.sDecrpt, so that code running after this
        /// test uses the earlier database again, even when the action throws.
        /// </summary>
        static void OwnDb(Action action)
        {
            string old = DataAccessClass.sGetString;
            var db = new DatabaseFixture();
            try { Ui.Run(action); }
            finally { db.Dispose(); CommonUtility.sDecrpt = DataAccessClass.sGetString = old; }
        }

        /// <summary>
        /// Logs in through Ui.LogIn to get the main window, then shows a new T as its MDI child.
        /// DoEvents handles the window messages queued by showing it before the test reads any
        /// control.
        /// </summary>
        static T Open<T>() where T : Form, new()
        {
            MDIParent main = Ui.LogIn();
            T f = new T { MdiParent = main };
            f.Show();
            Application.DoEvents();
            return f;
        }

        /// <summary>
        /// A button is looked up by its Text first, as with "Run Audit", and by control name
        /// through Ui.Find otherwise, as with "btnEdit". Messages are cleared beforehand, so the
        /// returned " | "-joined string holds only what this click raised, such as "Record updated
        /// successfully".
        /// </summary>
        static string Click(Form f, string button)
        {
            Ui.Messages.Clear();
            (Ui.All(f).OfType<Button>().FirstOrDefault(b => b.Text == button) ?? Ui.Find<Button>(f, button)).PerformClick();
            Application.DoEvents();
            return string.Join(" | ", Ui.Messages);
        }

        /// <summary>
        /// Sets a check box found by control name; the form reads the value when its save button is
        /// clicked.
        /// </summary>
        static void Check(Form f, string name, bool on) { Ui.Find<CheckBox>(f, name).Checked = on; }

        [Fact]
        public void BillInvoiceConfigWithoutGstSavesAndShowsItsSettingsAgain()
        {
            OwnDb(() =>
            {
                var f = Open<BillInvoiceConfigWithoutGST>();
                // The button already reads &UPDATE when the form opens, so the save below takes
                // the update path against the year-1 row.
                Assert.Equal("&UPDATE", Ui.Find<Button>(f, "btnEdit").Text);
                Ui.Find<TextBox>(f, "txtBillPreStart").Text = "NG/";
                Check(f, "chbShowStock", false);
                Check(f, "chbQtyCalculation", true);
                Assert.Contains("Record updated successfully", Click(f, "btnEdit"));
                f.Close();
                // The three values come back as one string: the prefix NG/, then ShowStock
                // unticked as 0, then QtyCalculation ticked as 1.
                Assert.Equal("NG/|0|1", Ui.Scalar("SELECT BillNoIntial+'|'+CAST(ShowStock AS varchar)+'|'+CAST(QtyCalculation AS varchar) FROM BillConfigWithoutGST WHERE FYearID=1"));
                // The form is reopened to prove that it loads the stored values into its controls,
                // not merely keeps what was typed.
                f = Open<BillInvoiceConfigWithoutGST>();
                Assert.Equal("NG/", Ui.Find<TextBox>(f, "txtBillPreStart").Text);
                Assert.False(Ui.Find<CheckBox>(f, "chbShowStock").Checked);
                Assert.True(Ui.Find<CheckBox>(f, "chbQtyCalculation").Checked);
                f.Close();
            });
        }

        // The save dates go to SQL day first whatever the workstation's culture: under a Thai
        // one (Buddhist years) or a month-first one they were stored wrong or refused.
        [Fact]
        public void BillSettingsAndRatesSavedUnderAnotherCultureKeepTodaysDate()
        {
            OwnDb(() =>
            {
                var culture = System.Threading.Thread.CurrentThread.CurrentCulture;
                // The culture is changed inside the OwnDb action, and the inner finally restores
                // it before the date counts at the end are run.
                System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("th-TH");
                try
                {
                    // Both config tables are emptied, so each save below takes the insert path and
                    // reports "Details added successfully!".
                    Ui.Exec("DELETE FROM BillConfig; DELETE FROM BillConfigWithoutGST");
                    var f = Open<BillInvoiceConfig>();
                    Ui.Find<TextBox>(f, "txtBillPreStart").Text = "TH/";
                    Ui.Find<TextBox>(f, "txtBillNo").Text = "1";
                    Assert.Contains("Details added successfully!", Click(f, "btnEdit"));
                    // With cbSetting switched to PRODUCT RATE CONFIG, btnEdit saves a rate for the
                    // REGULAR customer type, here an increase of 5 percent.
                    Ui.Find<ComboBox>(f, "cbSetting").Text = "PRODUCT RATE CONFIG";
                    Ui.Find<ComboBox>(f, "cbCustomerType").Text = "REGULAR";
                    Ui.Find<ComboBox>(f, "cbRateIncDec").Text = "INCREMENT IN %";
                    Ui.Find<TextBox>(f, "txtRate").Text = "5";
                    Assert.Contains("Details added successfully!", Click(f, "btnEdit"));
                    DataGridView g = Ui.Find<DataGridView>(f, "itemsDataGridView");
                    // OnCellClick is protected, so it is called by reflection with cell (0, 0).
                    // This raises CellClick as a mouse click would and turns the next btnEdit into
                    // an update.
                    typeof(DataGridView).GetMethod("OnCellClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(g, new object[] { new DataGridViewCellEventArgs(0, 0) });
                    Ui.Find<TextBox>(f, "txtRate").Text = "6";
                    Assert.Contains("Record updated successfully", Click(f, "btnEdit"));
                    f.Close();
                    // The second settings screen adds its own row under the same Thai culture.
                    var n = Open<BillInvoiceConfigWithoutGST>();
                    Ui.Find<TextBox>(n, "txtBillPreStart").Text = "NG/";
                    Assert.Contains("Details added successfully!", Click(n, "btnEdit"));
                    n.Close();
                }
                finally { System.Threading.Thread.CurrentThread.CurrentCulture = culture; }
                // Each count compares only the date part of the stored value with the server's
                // today. A row stored with a Buddhist year, or with day and month swapped, falls
                // on another day and drops out of its count. Expected: 1 BillConfig row, 1
                // BillConfigWithoutGST row and 2 CustomerTypeRate rows.
                Assert.Equal("1|1|2", Ui.Scalar("SELECT (SELECT CAST(COUNT(*) AS varchar) FROM BillConfig WHERE CAST(Transdate AS date)=CAST(GETDATE() AS date))+'|'+(SELECT CAST(COUNT(*) AS varchar) FROM BillConfigWithoutGST WHERE CAST(Transdate AS date)=CAST(GETDATE() AS date))+'|'+(SELECT CAST(COUNT(*) AS varchar) FROM CustomerTypeRate WHERE CAST(TransDt AS date)=CAST(GETDATE() AS date))"));
            });
        }

        [Fact]
        public void PurchaseConfigSavesAndShowsItsSettingsAgain()
        {
            OwnDb(() =>
            {
                var f = Open<PurchaseConfig>();
                // As with the bill screen, the fresh database starts this form in update mode for
                // year 1.
                Assert.Equal("&UPDATE", Ui.Find<Button>(f, "btnEdit").Text);
                Ui.Find<TextBox>(f, "txtBillPreStart").Text = "PUR/";
                Check(f, "chbShowBarcode", true);
                Check(f, "chbShowMrp", false);
                Assert.Contains("Record updated successfully", Click(f, "btnEdit"));
                f.Close();
                // Only the prefix is read back from PurchaseConfig; the check boxes are verified
                // by reopening the form.
                Assert.Equal("PUR/", Ui.Scalar("SELECT BillNoIntial FROM PurchaseConfig WHERE FYearID=1"));
                f = Open<PurchaseConfig>();
                Assert.Equal("PUR/", Ui.Find<TextBox>(f, "txtBillPreStart").Text);
                Assert.True(Ui.Find<CheckBox>(f, "chbShowBarcode").Checked);
                Assert.False(Ui.Find<CheckBox>(f, "chbShowMrp").Checked);
                f.Close();
            });
        }

        [Fact]
        public void SmsConfigSavesThroughItsProcedureAndUpdatesAGridRow()
        {
            OwnDb(() =>
            {
                // The SMS screen is filled for the BILL PAYMENT form and submitted through
                // btnSubmit, not btnEdit.
                var f = Open<SMSConfig>();
                Ui.Find<ComboBox>(f, "comFormName").Text = "BILL PAYMENT";
                Ui.Find<TextBox>(f, "txtApiKey").Text = "KEY1";
                Ui.Find<TextBox>(f, "txtSenderId").Text = "SENDER";
                Ui.Find<TextBox>(f, "txtRespect").Text = "Dear";
                Ui.Find<TextBox>(f, "txtBeforePaidAmt").Text = "Paid";
                Ui.Find<TextBox>(f, "txtGreeting").Text = "Thanks";
                Assert.Contains("Record saved successfully.", Click(f, "btnSubmit"));
                // comboService is not touched before this first save, and the row is stored with
                // IsActive reading ACTIVATE.
                Assert.Equal("BILL PAYMENT|KEY1|Paid|Thanks|ACTIVATE", Ui.Scalar("SELECT FormName+'|'+ApiKey+'|'+BeforeTotalPaid+'|'+Greeting+'|'+IsActive FROM SMSConfig"));
                DataGridView g = Ui.Find<DataGridView>(f, "dgvSms");
                Assert.Equal(1, g.Rows.Count);
                // Clicking cell (1, 0) of dgvSms loads the saved row back into the fields, which
                // the greeting check below confirms.
                typeof(DataGridView).GetMethod("OnCellClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(g, new object[] { new DataGridViewCellEventArgs(1, 0) });
                Assert.Equal("Thanks", Ui.Find<TextBox>(f, "txtGreeting").Text);
                Ui.Find<TextBox>(f, "txtGreeting").Text = "Thank you";
                Ui.Find<ComboBox>(f, "comboService").Text = "DEACTIVATE";
                Assert.Contains("Record updated successfully.", Click(f, "btnSubmit"));
                // A count of 1 shows that the second submit changed the loaded row instead of
                // adding another one.
                Assert.Equal("1|Thank you|DEACTIVATE", Ui.Scalar("SELECT CAST(COUNT(*) AS varchar)+'|'+MAX(Greeting)+'|'+MAX(IsActive) FROM SMSConfig"));
                f.Close();
            });
        }

        [Fact]
        public void NextFinancialYearCopiesTheConfigRowsAndCarriesBalancesForward()
        {
            OwnDb(() =>
            {
                Ui.Exec("INSERT INTO CustomerMaster(Custname,Transdate) VALUES('RAVI',GETDATE()),('SITA',GETDATE())");
                // The first customer opens year 1 owing 500 with no advance. The second customer
                // has an advance of 200 and no balance.
                Ui.Exec("INSERT INTO CustomerOpening(CustId,OpeningBal,Advance,OpenBal,FYearId) SELECT Custid,CASE Custname WHEN 'RAVI' THEN 500 ELSE 0 END,CASE Custname WHEN 'RAVI' THEN 0 ELSE 200 END,0,1 FROM CustomerMaster WHERE Custname IN ('RAVI','SITA')");
                // A year-1 bill of 1000 with 700 paid leaves 300 due for the first customer.
                Ui.Exec("INSERT INTO Bill(BillNo,Custid,Finalbillamt,Billpaid,Billdue,FYearId,Flag) SELECT '1',Custid,1000,700,300,1,'A' FROM CustomerMaster WHERE Custname='RAVI'");
                // Each listed settings form must have its own menu item after login.
                foreach (string form in new[] { "BillInvoiceConfigWithoutGST", "PurchaseConfig", "SMSConfig", "CleanFinancialYear", "StockAuditRepairForm" })
                    Assert.NotNull(Ui.MenuItem(form));
                Ui.MenuItem("FinancialYearMaster").PerformClick();
                var f = Application.OpenForms.OfType<FinancialYearMaster>().Single();
                // _enddt is the end of the active year. For a year ending 31 March N, the form
                // proposes 01-04-N to 31-03-(N+1), written as dd-MM-yyyy.
                int next = DataAccessClass._enddt.Year;
                Assert.Equal("01-04-" + next, Ui.Find<TextBox>(f, "txtStartDate").Text);
                Assert.Equal("31-03-" + (next + 1), Ui.Find<TextBox>(f, "txtEndDate").Text);
                Assert.Contains("Record saved successfully.", Click(f, "btnSubmit"));
                // Saving disposes the year form and leaves a visible Login. The test takes that
                // Login and disposes it, because no login is made here.
                Assert.True(f.IsDisposed);
                Login login = Application.OpenForms.OfType<Login>().Last(l => l.Visible);
                login.Dispose();
                // Style 103 is dd/mm/yyyy, so the active year must be ID 2, starting 1 April N.
                Assert.Equal("2|01/04/" + next, Ui.Scalar("SELECT CAST(FYearID AS varchar)+'|'+CONVERT(varchar(10),StartDate,103) FROM FinancialYear WHERE IsActive=1"));
                // The first customer's balance is carried forward as 500 opening plus 300 still
                // due on the bill, giving 800, with no advance. The second customer keeps the
                // advance of 200 and a balance of 0.
                Assert.Equal("800|0", Ui.Scalar("SELECT CAST(co.OpeningBal AS varchar)+'|'+CAST(co.Advance AS varchar) FROM CustomerOpening co JOIN CustomerMaster cm ON cm.Custid=co.CustId WHERE cm.Custname='RAVI' AND co.FYearId=2"));
                Assert.Equal("0|200", Ui.Scalar("SELECT CAST(co.OpeningBal AS varchar)+'|'+CAST(co.Advance AS varchar) FROM CustomerOpening co JOIN CustomerMaster cm ON cm.Custid=co.CustId WHERE cm.Custname='SITA' AND co.FYearId=2"));
                // Each of the four config tables must have a year-2 row using STANDARD FORMAT.
                foreach (string t in new[] { "BillConfig", "BillConfigWithoutGST", "PurchaseConfig", "EstimationConfig" })
                    Assert.Equal("STANDARD FORMAT", Ui.Scalar("SELECT BillFormat FROM " + t + " WHERE FYearId=2"));
            });
        }

        [Fact]
        public void NewFinancialYearAndANewLoginLeaveOneMainWindow()
        {
            OwnDb(() =>
            {
                Ui.MenuItem("FinancialYearMaster").PerformClick();
                Assert.Contains("Record saved successfully.", Click(Application.OpenForms.OfType<FinancialYearMaster>().Single(), "btnSubmit"));
                // The Login left visible by the year save is used for a fresh login with the admin
                // account.
                Login login = Application.OpenForms.OfType<Login>().Last(l => l.Visible);
                Ui.StartTrial();
                Ui.Find<TextBox>(login, "txtUserName").Text = "admin";
                Ui.Find<TextBox>(login, "txtPassword").Text = "admin";
                Ui.Click(login, "btnLogin");
                // Single throws if the main window from before the year change is still open next
                // to the new one.
                MDIParent main = Application.OpenForms.OfType<MDIParent>().Single();
                // A new DataAccessClass reports the year of the session, which is now 2.
                Assert.Equal("2", new DataAccessClass().FYearId);
                main.Dispose();
                login.Dispose();
            });
        }

        [Fact]
        public void CleanFinancialYearRefusesAWrongPassword()
        {
            // This test uses the shared database without OwnDb. A refused password changes
            // nothing, which the unchanged year count confirms.
            Ui.Run(() =>
            {
                string years = Ui.Scalar("SELECT COUNT(*) FROM FinancialYear");
                var f = Open<CleanFinancialYear>();
                Ui.Find<TextBox>(f, "txtPassword").Text = "wrong";
                Assert.Contains("Invalid password.", Click(f, "btnLogin"));
                // The delete button stays hidden until a password is accepted.
                Assert.False(Ui.Find<Button>(f, "btnDeleteCurrentFinancialYear").Visible);
                Assert.Equal(years, Ui.Scalar("SELECT COUNT(*) FROM FinancialYear"));
                f.Close();
            });
        }

        // The delete ends the program (Environment.Exit), so it runs in a child process.
        [Fact]
        public void CleanFinancialYearDeletesTheCurrentYearAndEndsTheProgram()
        {
            OwnDb(() =>
            {
                // Year 1 is made inactive, and a year 2 one year later becomes the active year.
                Ui.Exec("UPDATE FinancialYear SET IsActive=0");
                Ui.Exec("INSERT INTO FinancialYear(StartDate,EndDate,IsActive) VALUES(DATEADD(year,1,(SELECT StartDate FROM FinancialYear)),DATEADD(year,1,(SELECT EndDate FROM FinancialYear)),1)");
                // Year 2 gets its own config row, a bill with 70 due and a bill line. Year 1 keeps
                // a bill with 50 due.
                Ui.Exec("INSERT INTO BillConfig(BillNoIntial,BillFormat,FYearID) VALUES('NEW','STANDARD FORMAT',2)");
                Ui.Exec("INSERT INTO Bill(BillNo,Custid,Billdue,FYearId,Flag) VALUES('1',1,50,1,'A'),('1',1,70,2,'A')");
                Ui.Exec("INSERT INTO BillDtls(BillNo,Itemname,qty,FYearId) VALUES('1','NAIL',2,2)");
                // A uniquely named temp folder holds the helper program. bin is the test output
                // folder, which supplies the assemblies that the helper references.
                string dir = Path.Combine(Path.GetTempPath(), "melraria-child-" + Guid.NewGuid().ToString("N")), bin = AppDomain.CurrentDomain.BaseDirectory;
                Directory.CreateDirectory(dir);
                // The helper receives the connection string as its first argument and passes it,
                // encrypted, to decryptconstring. It then logs in, types the password and clicks
                // the delete button inside Ui.Run. If it runs to the end without being stopped, it
                // exits with 3, so exit code 0 means the delete itself ended the process.
                File.WriteAllText(Path.Combine(dir, "c.cs"), "using System.Windows.Forms; using MelraRia.Tests; class C { static void Main(string[] a) { CommonUtility.decryptconstring(EnCryptDecrypt.CryptorEngine.Encrypt(a[0], true)); Ui.Run(() => { var f = new MelraRia.CleanFinancialYear { MdiParent = Ui.LogIn() }; f.Show(); Ui.Find<TextBox>(f, \"txtPassword\").Text = \"1234567890\"; Ui.Click(f, \"btnLogin\"); Ui.Click(f, \"btnDeleteCurrentFinancialYear\"); }); System.Environment.Exit(3); } }");
                // The test config is copied as c.exe.config, so the helper reads the same settings
                // as the tests.
                File.Copy(Path.Combine(bin, "MelraRia.Tests.dll.config"), Path.Combine(dir, "c.exe.config"));
                // mcs compiles the helper against the application and this test assembly, and the
                // test waits for compilation to finish before starting it.
                Process.Start("mcs", string.Format("-nologo -out:{0}/c.exe -r:{1}/MelraRia.exe -r:{1}/MelraRia.Tests.dll -r:System.Windows.Forms {0}/c.cs", dir, bin)).WaitForExit();
                // The connection string is passed in quotes as one argument. MONO_PATH lets the
                // runtime find the referenced assemblies in bin.
                var psi = new ProcessStartInfo("mono", dir + "/c.exe \"" + DataAccessClass.sGetString + "\"") { UseShellExecute = false };
                psi.EnvironmentVariables["MONO_PATH"] = bin;
                Process child = Process.Start(psi);
                // The test waits up to 120000 ms. A helper that is still running after that is
                // killed before the assert fails.
                bool ended = child.WaitForExit(120000);
                if (!ended) child.Kill();
                Assert.True(ended);
                Assert.Equal(0, child.ExitCode);
                Directory.Delete(dir, true);
                // After the delete only year 1 is active, and the year-2 row is gone.
                Assert.Equal("1|1", Ui.Scalar("SELECT CAST(COUNT(*) AS varchar)+'|'+CAST(MAX(FYearID) AS varchar) FROM FinancialYear WHERE IsActive=1"));
                Assert.Equal("0", Ui.Scalar("SELECT COUNT(*) FROM FinancialYear WHERE FYearID=2"));
                // The year-2 bill, its line and its config row are removed, while the year-1 bill
                // with 50 due and its config row remain.
                Assert.Equal("1|50", Ui.Scalar("SELECT CAST(COUNT(*) AS varchar)+'|'+CAST(SUM(Billdue) AS varchar) FROM Bill"));
                Assert.Equal("0", Ui.Scalar("SELECT COUNT(*) FROM BillDtls"));
                Assert.Equal("1|1", Ui.Scalar("SELECT CAST(COUNT(*) AS varchar)+'|'+CAST(MAX(FYearID) AS varchar) FROM BillConfig"));
            });
        }

        [Fact]
        public void StockAuditFindsAWrongStockExportsItAndRepairsIt()
        {
            OwnDb(() =>
            {
                // The recorded stock is 5, but 10 bought minus 3 sold gives 7, so the audit must
                // report this item.
                Ui.Exec("INSERT INTO ProductDtls(Itemname,Stock,UOM,Flag) VALUES('NAIL',5,'PCS','A')");
                Ui.Exec("INSERT INTO PurchaseProduct(InvoiceNo,FYearId,Flag) VALUES('P1',1,'A')");
                Ui.Exec("INSERT INTO PurchaseProductDtls(PPId,Itemname,qty,UOM,FYearId,Flag) VALUES(1,'NAIL',10,'PCS',1,'A')");
                Ui.Exec("INSERT INTO Bill(BillNo,FYearId,Flag) VALUES('1',1,'A')");
                Ui.Exec("INSERT INTO BillDtls(BillNo,Itemname,qty,Field1Value,FYearId,Flag) VALUES('1','NAIL',3,'0',1,'A')");
                var f = Open<StockAuditRepairForm>();
                Click(f, "Run Audit");
                // The result grid is taken as the first DataGridView in the form's control tree.
                DataGridView g = Ui.All(f).OfType<DataGridView>().First();
                Assert.Equal(1, g.Rows.Count);
                // The columns show the item with a current stock of 5 and an expected stock of 7.
                Assert.Equal("NAIL|5|7", g.Rows[0].Cells["ITEM NAME"].Value + "|" + g.Rows[0].Cells["CURRENT GST STOCK"].Value + "|" + g.Rows[0].Cells["EXPECTED GST STOCK"].Value);
                // The export message includes the file path. The regex takes the run of non-space
                // characters ending in manual-export.csv.
                string path = System.Text.RegularExpressions.Regex.Match(Click(f, "Export CSV"), @"\S+manual-export\.csv").Value;
                // In the CSV each value is quoted: the item name, then 0, then the 10 bought and
                // the 3 sold.
                Assert.Contains("\"NAIL\",\"0\",\"10\",\"3\"", File.ReadAllText(path));
                // The repair writes 7 into ProductDtls, reruns the audit and reports no mismatches
                // left, which also empties the grid.
                Assert.Contains("Remaining mismatches: 0", Click(f, "Repair Stock"));
                Assert.Equal("7", Ui.Scalar("SELECT Stock FROM ProductDtls WHERE Itemname='NAIL'"));
                Assert.Equal(0, g.Rows.Count);
                f.Close();
            });
        }

        [Fact]
        public void StartOnAnEmptyDatabaseSeedsTheYearMenusAndFormatsOnce()
        {
            OwnDb(() =>
            {
                DateTime now = DateTime.Today;
                // The financial year starts in April. From April onward today belongs to the year
                // starting this calendar year; in January to March it belongs to the year that
                // started the year before. For example, February of year N gives 1 April N-1 to 31
                // March N.
                int y = now.Month >= 4 ? now.Year : now.Year - 1;
                Assert.Equal("1|01/04/" + y + "|31/03/" + (y + 1), Ui.Scalar("SELECT CAST(COUNT(*) AS varchar)+'|'+CONVERT(varchar(10),MAX(StartDate),103)+'|'+CONVERT(varchar(10),MAX(EndDate),103) FROM FinancialYear WHERE IsActive=1"));
                // One query counts three things: how many of three report menus user 1 may open,
                // the print formats, and the GST states.
                string counts = "SELECT CAST((SELECT COUNT(*) FROM MenuMaster m JOIN UserAccess a ON a.Menuid=m.Menuid AND a.Userid=1 AND a.Access='Yes' WHERE m.Formname IN ('CustomerBalanceAudit','WhatsAppSettings','GstReturnCenter')) AS varchar)+'|'+CAST((SELECT COUNT(*) FROM PrintFormat) AS varchar)+'|'+CAST((SELECT COUNT(*) FROM GstStateMaster) AS varchar)";
                string first = Ui.Scalar(counts);
                // Expected: all 3 menus granted, between 60 and 69 print formats, and at least one
                // state.
                Assert.Matches(@"^3\|6\d\|[1-9]\d*$", first);
                // RunStartupServices is a private static method of Program, so it is called by
                // reflection for a second run. The counts and the single financial year must come
                // out unchanged.
                typeof(Login).Assembly.GetType("MelraRia.Program").GetMethod("RunStartupServices", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);
                Assert.Equal(first, Ui.Scalar(counts));
                Assert.Equal("1", Ui.Scalar("SELECT COUNT(*) FROM FinancialYear"));
            });
        }

        // Runs a start-up service in an application domain whose config file is the given text.
        static string WithConfig(string xml, string service, string method)
        {
            // The XML goes into a temp file that the new domain uses as its configuration file.
            // ApplicationBase is the test folder, so the application assembly loads from there.
            string file = Path.GetTempFileName();
            File.WriteAllText(file, xml);
            var d = AppDomain.CreateDomain("cfg", null, new AppDomainSetup { ApplicationBase = AppDomain.CurrentDomain.BaseDirectory, ConfigurationFile = file });
            // DoCallBack takes a static delegate with no arguments, so the service and method
            // travel to the domain as one "Type.Method" string in domain data.
            d.SetData("call", service + "." + method);
            d.DoCallBack(CallService);
            string error = (string)d.GetData("error");
            AppDomain.Unload(d);
            // The file is read after the call, so it shows whatever the service wrote to its
            // config. When the service threw, its message is returned instead.
            string after = File.ReadAllText(file);
            File.Delete(file);
            return error ?? after;
        }

        /// <summary>
        /// Runs inside the new domain. It splits "Type.Method" and finds the type in the
        /// application assembly. It then invokes the public method with no target for an abstract
        /// class, including a static one, or on an instance built through a possibly non-public
        /// constructor. Only a TargetInvocationException is caught, and its inner message is stored
        /// under "error"; other exceptions propagate through DoCallBack.
        /// </summary>
        static void CallService()
        {
            string[] call = ((string)AppDomain.CurrentDomain.GetData("call")).Split('.');
            Type t = typeof(Login).Assembly.GetType("MelraRia." + call[0]);
            try { t.GetMethod(call[1]).Invoke(t.IsAbstract ? null : Activator.CreateInstance(t, true), null); }
            catch (TargetInvocationException ex) { AppDomain.CurrentDomain.SetData("error", ex.InnerException.Message); }
        }

        const string Complete = "<?xml version=\"1.0\" encoding=\"utf-8\"?><configuration><connectionStrings><add name=\"con\" connectionString=\"abc\" /></connectionStrings><appSettings><add key=\"SecurityKey\" value=\"123\" /><add key=\"Key0\" value=\"def\" /><add key=\"OtaUpdateFeedUrl\" value=\"https://127.0.0.1:9/ota/feed.json\" /></appSettings></configuration>";

        [Fact]
        public void FreshInstallRepairFillsABlankConfigAndLeavesACompleteOneAlone()
        {
            // The repair makes its database folder (C:\renroDor\DB) below the current directory here.
            string cwd = Environment.CurrentDirectory, tmp = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            // The temp folder becomes the current directory during the test, and the finally block
            // restores the old one and removes the folder.
            Directory.CreateDirectory(tmp);
            Environment.CurrentDirectory = tmp;
            try
            {
                // A complete config must be written back exactly as it was.
                Assert.Equal(Complete, WithConfig(Complete, "FreshInstallConfigRepairHelper", "EnsureFreshInstallConfig"));
                // Emptying the connection string, Key0 and the feed URL gives the file that the
                // repair has to fill.
                string blank = Complete.Replace("\"abc\"", "\"\"").Replace("\"def\"", "\"\"").Replace("https://127.0.0.1:9/ota/feed.json", "");
                string repaired = WithConfig(blank, "FreshInstallConfigRepairHelper", "EnsureFreshInstallConfig");
                // The repaired file must have a non-empty connection string and Key0, an https
                // feed URL and a startup element.
                foreach (string set in new[] { "name=\"con\" connectionString=\"[^\"]+\"", "key=\"Key0\" value=\"[^\"]+\"", "key=\"OtaUpdateFeedUrl\" value=\"https://[^\"]+\"", "<startup" })
                    Assert.Matches(set, repaired);
            }
            finally { Environment.CurrentDirectory = cwd; Process.Start("rm", "-rf " + tmp).WaitForExit(); }
        }

        [Fact]
        public void OtaCheckAsksOnlyTheFeedTheSettingNames()
        {
            // The feed on port 9 of the local host fails, and the error lists each URL tried after
            // "URL: ".
            string error = WithConfig(Complete, "OtaUpdateService", "CheckForUpdate");
            // Splitting on "URL: " gives one more piece than there are matches, so 3 matches mean
            // exactly three URLs were tried. None of them may start with the two prefixes checked
            // next, and one must be the configured feed.
            Assert.Equal(3, error.Split(new[] { "URL: " }, StringSplitOptions.None).Length - 1);
            Assert.DoesNotContain("URL: https://otaupdates", error);
            Assert.DoesNotContain("URL: https://www.", error);
            Assert.Contains("URL: https://127.0.0.1:9/ota/feed.json", error);
        }

        [Fact]
        public void OtaManifestThatTouchesTheConfigIsRefused()
        {
            Type t = typeof(Login).Assembly.GetType("MelraRia.OtaUpdateService");
            object ota = Activator.CreateInstance(t, true);
            // The service's private serializer field is reused, so the JSON is parsed exactly as
            // the service parses it.
            object ser = t.GetField("serializer", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(ota);
            // The manifest lists the application's own config file among the files to replace.
            string json = "{\"Version\":\"9.0.0.0\",\"PackageUrl\":\"https://127.0.0.1:9/p.zip\",\"PackageSha256\":\"AB\",\"ManifestSignature\":\"AA==\",\"Files\":[{\"Path\":\"MelraRia.exe.config\",\"Sha256\":\"CD\"}]}";
            object manifest = ser.GetType().GetMethod("Deserialize", new[] { typeof(string), typeof(Type) }).Invoke(ser, new object[] { json, t.Assembly.GetType("MelraRia.OtaLatestManifest") });
            // ValidateManifest is private and reached by reflection, so its exception arrives
            // wrapped in a TargetInvocationException. The inner message names the refused file.
            var ex = Assert.Throws<TargetInvocationException>(() => t.GetMethod("ValidateManifest", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(ota, new[] { manifest, json }));
            Assert.Equal("OTA manifest contains protected file: MelraRia.exe.config", ex.InnerException.Message);
        }
    }
}
