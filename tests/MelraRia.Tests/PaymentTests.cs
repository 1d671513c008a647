/*
 * Drives the payment, receipt, account-entry, estimate, salary and measurement screens of the
 * running application as a user would, then checks the database rows and the printed report text
 * that each action leaves. Each test body runs through Run, which logs in and passes the main MDI
 * window in. Rows the screens need are seeded with raw SQL through Ui.Exec, and new keys are read
 * back with MAX. Screens are opened with Menu, filled with Set and driven by button clicks or a
 * reflected cell click. Report reads the newest report viewer and then closes every viewer, so it
 * has to follow the action that prints. The xUnit "db" collection keeps these tests from running
 * in parallel with others that share the database.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Windows.Forms;
using Xunit;

namespace MelraRia.Tests
{
    // Payments, accounts and entry screens, opened from the main menu and driven as a user would.
    [Collection("db")]
    public class PaymentTests
    {
        /// <summary>
        /// Wraps Ui.Run so that each test body receives the logged-in main window and all of its UI
        /// work happens inside that call.
        /// </summary>
        static void Run(Action<MDIParent> test)
        {
            Ui.Run(() => test(Ui.LogIn()));
        }

        static Form Menu(MDIParent main, string formname)
        {
            // The click handler creates the child form, and DoEvents lets it load before the
            // lookup. First picks the earliest open child whose type name matches and throws if
            // none is open.
            Ui.MenuItem(formname).PerformClick();
            Application.DoEvents();
            return main.MdiChildren.First(f => f.GetType().Name == formname);
        }

        /// <summary>
        /// Assigns Text to any named control, so TextChanged handlers fire as they would when a
        /// user types.
        /// </summary>
        static void Set(Form f, string control, string text) { Ui.Find<Control>(f, control).Text = text; }

        static void CellClick(Form f, string grid, int row)
        {
            // OnCellClick is protected, so it is reached by reflection. This raises CellClick for
            // column 0 of the given row without mouse input, and the form's handler runs
            // synchronously before the call returns.
            typeof(DataGridView).GetMethod("OnCellClick", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(Ui.Find<DataGridView>(f, grid), new object[] { new DataGridViewCellEventArgs(0, row) });
        }

        // The text of the report the screen last showed (the stand-in exports its data as text).
        static string Report()
        {
            // Takes the most recently opened viewer. Its CrystalReportViewer's ReportSource is
            // exported to a stream and read back as one string, which the assertions then search
            // for names.
            ReportViewer v = Application.OpenForms.OfType<ReportViewer>().Last();
            var rd = (ReportDocument)Ui.All(v).OfType<CrystalReportViewer>().First().ReportSource;
            string text = new StreamReader(rd.ExportToStream(CrystalDecisions.Shared.ExportFormatType.PortableDocFormat)).ReadToEnd();
            // Closes every viewer, not just the one that was read, so a later call cannot pick up
            // a stale report. ToList copies the collection first because closing forms changes
            // OpenForms.
            foreach (ReportViewer r in Application.OpenForms.OfType<ReportViewer>().ToList()) r.Close();
            return text;
        }

        /// <summary>
        /// Runs the insert and returns the largest key in the table as a string. This relies on the
        /// new row holding the highest key, and the result is concatenated straight into later SQL.
        /// </summary>
        static string Id(string table, string key, string insert)
        {
            Ui.Exec(insert);
            return Ui.Scalar("SELECT MAX(" + key + ") FROM " + table);
        }

        static string Customer(string name)
        {
            // Besides the master row, writes zero opening-balance rows in both the GST and non-GST
            // customer ledgers, for financial year 1 and user 1, which the receipt screens read.
            string id = Id("CustomerMaster", "Custid", "INSERT INTO CustomerMaster(Custname,Contno,Custadd) VALUES(N'" + name + "',N'9811111111',N'Pune')");
            Ui.Exec("INSERT INTO CustomerOpening(CustId,OpeningBal,Advance,FYearId,UserId) VALUES(" + id + ",0,0,1,1)");
            Ui.Exec("INSERT INTO NonGSTCustomerOpening(CustId,OpeningBal,Advance,FYearId,UserId) VALUES(" + id + ",0,0,1,1)");
            return id;
        }

        static string Supplier(string name)
        {
            // Adds a zero opening row for financial year 1 alongside the supplier master row.
            string id = Id("SupplierMaster", "StoreId", "INSERT INTO SupplierMaster(StoreName,Contno,StoreAdd) VALUES(N'" + name + "',N'9833333333',N'Nashik')");
            Ui.Exec("INSERT INTO SupplierOpening(StoreId,OpeningBal,Advance,OpenBal,FYearId,UserId) VALUES(" + id + ",0,0,0,1,1)");
            return id;
        }

        static string Purchase(string storeId, double amount)
        {
            // Seeds an approved purchase with nothing paid, so the due equals the amount and the
            // invoice number is INV- followed by the store id. For example, amount 100 gives
            // TotalPurAmt 100, PurPaid 0 and PurDue 100.
            return Id("PurchaseProduct", "PPId", "INSERT INTO PurchaseProduct(StoreId,InvoiceNo,TotalPurAmt,FinalPurAmt,PurPaid,PurDue,PurDate,FYearId,UserId,PurchaseType,ApproveType,RemainDrAmt) VALUES("
                + storeId + ",N'INV-" + storeId + "'," + amount + "," + amount + ",0," + amount + ",GETDATE(),1,1,N'Purchase',N'Approve',0)");
        }

        /// <summary>
        /// One payment covering more than the first bill's due clears that bill and carries the
        /// rest onto the next. Paying due1 + 50 leaves bill 1 at 0 and bill 2 at due2 − 50, records
        /// a 50 receipt against bill 2, and writes a single DayBook entry for the whole due1 + 50.
        /// </summary>
        [Fact]
        public void ReceiptAgainstTwoPendingBillsSettlesThemInOrderAndWritesTheDayBook()
        {
            Run(main =>
            {
                string c = Data.Customer("RECEIPT CUSTOMER");
                Data.Product("RECEIPT PEN", 50, 100);
                string b1 = Data.SaveGstBill("RECEIPT CUSTOMER", "RECEIPT PEN", 1, "CREDIT", "0");
                string b2 = Data.SaveGstBill("RECEIPT CUSTOMER", "RECEIPT PEN", 2, "CREDIT", "0");
                // The dues are read back from the saved bills rather than computed here, because
                // their totals come from the bill screen's own tax calculation.
                double due1 = double.Parse(Ui.Scalar("SELECT Billdue FROM Bill WHERE BillNo='" + b1 + "'"));
                double due2 = double.Parse(Ui.Scalar("SELECT Billdue FROM Bill WHERE BillNo='" + b2 + "'"));
                Form f = Menu(main, "BillPayment");
                // The search mode is chosen before the parameter is typed, so btnSearch looks the
                // customer up by name.
                Ui.Find<ComboBox>(f, "dropDownSearchBy").SelectedItem = "Customer Name";
                Set(f, "cbSearchParam", "RECEIPT CUSTOMER");
                Ui.Click(f, "btnSearch");
                Set(f, "txtPaymentNow", (due1 + 50).ToString());
                Ui.Click(f, "btnUpdate");
                Assert.Equal("0", Ui.Scalar("SELECT Billdue FROM Bill WHERE BillNo='" + b1 + "'"));
                Assert.Equal((due2 - 50).ToString(), Ui.Scalar("SELECT Billdue FROM Bill WHERE BillNo='" + b2 + "'"));
                Assert.Equal("50", Ui.Scalar("SELECT SUM(Billpaid) FROM SaleReceiptDtls WHERE BillNo='" + b2 + "' AND Custid=" + c));
                Assert.Equal((due1 + 50).ToString(), Ui.Scalar("SELECT Amount FROM DayBook WHERE Custid=" + c + " AND SubId=143 AND EntryType='Bill' AND Remark='By Bill Payment'"));
                Assert.Contains("RECEIPT CUSTOMER", Report());
            });
        }

        /// <summary>
        /// Seeds a non-GST bill of 100 with nothing paid and finds it by its number. A payment of
        /// 40 leaves a due of 100 − 40 = 60 and a receipt total of 40.
        /// </summary>
        [Fact]
        public void NonGstReceiptPaysTheBillByNumber()
        {
            Run(main =>
            {
                string c = Customer("NONGST RECEIPT CUSTOMER");
                Ui.Exec("INSERT INTO BillWithoutGST(BillNo,Custid,Finalbillamt,Billpaid,Billdue,Billdate,FYearId,UserId) VALUES(N'N7'," + c + ",100,0,100,GETDATE(),1,1)");
                Form f = Menu(main, "BillPaymentWithoutGST");
                Ui.Find<ComboBox>(f, "dropDownSearchBy").SelectedItem = "Bill No";
                Set(f, "cbSearchParam", "N7");
                Ui.Click(f, "btnSearch");
                Set(f, "txtPaymentNow", "40");
                Ui.Click(f, "btnUpdate");
                Assert.Equal("60", Ui.Scalar("SELECT Billdue FROM BillWithoutGST WHERE BillNo='N7'"));
                Assert.Equal("40", Ui.Scalar("SELECT SUM(Billpaid) FROM SaleReceiptDtlsWithoutGST WHERE Custid=" + c));
                Assert.Contains("NONGST RECEIPT CUSTOMER", Report());
            });
        }

        /// <summary>
        /// The customer already holds an advance of 20 on a bill due of 100, and pays 150. The bill
        /// takes 100 and is cleared, the surplus 50 is added to the advance for 20 + 50 = 70, and
        /// the receipt rows together record the full 150.
        /// </summary>
        [Fact]
        public void NonGstReceiptAboveTheDueAddsTheSurplusToTheHeldAdvance()
        {
            Run(main =>
            {
                string c = Customer("NONGST ADVANCE CUSTOMER");
                Ui.Exec("UPDATE NonGSTCustomerOpening SET Advance=20 WHERE CustId=" + c);
                Ui.Exec("INSERT INTO BillWithoutGST(BillNo,Custid,Finalbillamt,Billpaid,Billdue,Billdate,FYearId,UserId,Flag) VALUES(N'N8'," + c + ",100,0,100,GETDATE(),1,1,'A')");
                Form f = Menu(main, "BillPaymentWithoutGST");
                Ui.Find<ComboBox>(f, "dropDownSearchBy").SelectedItem = "Customer Name";
                Set(f, "cbSearchParam", "NONGST ADVANCE CUSTOMER");
                Ui.Click(f, "btnSearch");
                Set(f, "txtPaymentNow", "150");
                Ui.Click(f, "btnUpdate");
                Assert.Equal("0", Ui.Scalar("SELECT Billdue FROM BillWithoutGST WHERE BillNo='N8'"));
                Assert.Equal("70", Ui.Scalar("SELECT Advance FROM NonGSTCustomerOpening WHERE CustId=" + c));
                Assert.Equal("150", Ui.Scalar("SELECT SUM(Billpaid) FROM SaleReceiptDtlsWithoutGST WHERE Custid=" + c));
            });
        }

        /// <summary>
        /// A 60 payment against a 100 purchase, found by supplier name, leaves PurDue 40 and writes
        /// a DayBook amount of 60.
        /// </summary>
        [Fact]
        public void SupplierPaymentLowersThePurchaseDue()
        {
            Run(main =>
            {
                string s = Supplier("PAYMENT SUPPLIER");
                string p = Purchase(s, 100);
                Form f = Menu(main, "PurchasePayment");
                Ui.Find<ComboBox>(f, "dropDownSearchBy").SelectedItem = "SUPPLIER NAME";
                Set(f, "cbSearchParam", "PAYMENT SUPPLIER");
                Ui.Click(f, "btnSearch");
                Set(f, "txtPaymentNow", "60");
                Ui.Click(f, "btnUpdateRecord");
                Assert.Equal("40", Ui.Scalar("SELECT PurDue FROM PurchaseProduct WHERE PPId=" + p));
                Assert.Equal("60", Ui.Scalar("SELECT Amount FROM DayBook WHERE Storeid=" + s + " AND SubId=143"));
                Assert.Contains("PAYMENT SUPPLIER", Report());
            });
        }

        /// <summary>
        /// This screen saves a payment as UnApprove, so a 200 payment on a 500 purchase leaves
        /// PurDue at 500. Switching cbApprove to APPROVE, searching again and reselecting the row
        /// lets btnApprove apply it, which brings the due to 500 − 200 = 300.
        /// </summary>
        [Fact]
        public void SupplierPaymentNotApprovedDoesNotCountUntilApproved()
        {
            Run(main =>
            {
                string s = Supplier("APPROVAL SUPPLIER");
                string p = Purchase(s, 500);
                Form f = Menu(main, "PurchasePayment2");
                Set(f, "cbSearchParam", "APPROVAL SUPPLIER");
                Ui.Click(f, "btnSearch");
                CellClick(f, "dataGridViewReport", 0);
                Set(f, "txtPaymentNow", "200");
                Ui.Click(f, "btnUpdateRecord");
                // Reads and closes the viewer that the save opened, so it is not left open when
                // the approval step runs.
                Report();
                Assert.Equal("500", Ui.Scalar("SELECT PurDue FROM PurchaseProduct WHERE PPId=" + p));
                Assert.Equal("UnApprove", Ui.Scalar("SELECT ApproveType FROM PurReceiptDtls WHERE PPId=" + p));
                Ui.Find<ComboBox>(f, "cbApprove").SelectedItem = "APPROVE";
                Set(f, "cbSearchParam", "APPROVAL SUPPLIER");
                Ui.Click(f, "btnSearch");
                CellClick(f, "dataGridViewReport", 0);
                Ui.Click(f, "btnApprove");
                Assert.Equal("300", Ui.Scalar("SELECT PurDue FROM PurchaseProduct WHERE PPId=" + p));
                Assert.Equal("Approve", Ui.Scalar("SELECT ApproveType FROM PurReceiptDtls WHERE PPId=" + p));
            });
        }

        /// <summary>
        /// Seeds a purchase of 100 with 60 paid by one approved receipt, then edits that receipt to
        /// 80. The due becomes 100 − 80 = 20 and the active receipts sum to 80, which shows the old
        /// amount is replaced rather than added to.
        /// </summary>
        [Fact]
        public void PaymentEditReplacesTheReceiptAmount()
        {
            Run(main =>
            {
                string s = Supplier("EDIT PAYMENT SUPPLIER");
                string p = Purchase(s, 100);
                Ui.Exec("UPDATE PurchaseProduct SET PurPaid=60,PurDue=40 WHERE PPId=" + p);
                Ui.Exec("INSERT INTO PurReceiptDtls(PurRecId,PPId,StoreId,PurPaid,Receptdate,PaymentMode,FYearId,UserId,ApproveType) VALUES(90," + p + "," + s + ",60,GETDATE(),N'CASH',1,1,N'Approve')");
                Form f = Menu(main, "PurchasePaymentEdit");
                Ui.Find<ComboBox>(f, "dropDownSearchBy").SelectedItem = "PURCHASE_ID";
                Set(f, "cbSearchParam", p);
                Ui.Click(f, "btnSearch");
                CellClick(f, "dgvPurPaymentEdit", 0);
                Set(f, "txtPaymentNow", "80");
                Ui.Click(f, "btnPayBill");
                Assert.Equal("20", Ui.Scalar("SELECT PurDue FROM PurchaseProduct WHERE PPId=" + p));
                Assert.Equal("80", Ui.Scalar("SELECT SUM(PurPaid) FROM PurReceiptDtls WHERE Flag='A' AND PPId=" + p));
                Assert.Contains("EDIT PAYMENT SUPPLIER", Report());
            });
        }

        /// <summary>
        /// Each note string packs reason|amount|expected due|expected DayBook AccType. Starting
        /// from a 300 due, a debit note of 100 gives 200 with Debit, and a credit note of 50 then
        /// gives 250 with Credit. Each pass checks the latest DayBook row for the supplier and the
        /// printed reason.
        /// </summary>
        [Fact]
        public void SupplierDebitNoteLowersTheBalanceAndCreditNoteRaisesIt()
        {
            Run(main =>
            {
                string s = Supplier("NOTE SUPPLIER");
                Purchase(s, 300);
                Form f = Menu(main, "SupplierwiseCrDrNote");
                string due = "SELECT SUM(PurDue) FROM PurchaseProduct WHERE Flag='A' AND StoreId=" + s;
                foreach (string note in new[] { "SUPPLIER WISE DEBIT NOTE|100|200|Debit", "SUPPLIER WISE CREDIT NOTE|50|250|Credit" })
                {
                    string[] n = note.Split('|');
                    Set(f, "cbSearchParam", "NOTE SUPPLIER");
                    Ui.Find<ComboBox>(f, "cbReason").SelectedItem = n[0];
                    Ui.Click(f, "btnSearch");
                    Set(f, "txtPaymentNow", n[1]);
                    Ui.Click(f, "btnSubmit");
                    Assert.Equal(n[2], Ui.Scalar(due));
                    Assert.Equal(n[3], Ui.Scalar("SELECT AccType FROM DayBook WHERE Dayid=(SELECT MAX(Dayid) FROM DayBook WHERE Storeid=" + s + ")"));
                    Assert.Contains(n[0], Report());
                }
                // Finds the balance helper type by name in the application's assembly and invokes
                // its static method with a null target, passing a new DataAccessClass, "1" and the
                // supplier name. The first row's total has to match the 250 left after both notes.
                var o = (DataTable)typeof(MDIParent).Assembly.GetType("MelraRia.SupplierVoucherBalanceHelper").GetMethod("GetSupplierOutstandingData")
                    .Invoke(null, new object[] { new DataAccessLayer.DataAccessClass(), "1", "NOTE SUPPLIER" });
                Assert.Equal(250d, Convert.ToDouble(o.Rows[0]["total"]));
            });
        }

        [Fact]
        public void LoanIsEnteredAndRepaid()
        {
            // Each step re-selects the loan mode and searches again before submitting. Entering
            // 1000 and then paying 300 leaves LoanPaid 300 and LoanDue 1000 − 300 = 700, with one
            // receipt row of 300.
            Run(main =>
            {
                string c = Customer("LOAN CUSTOMER");
                Form f = Menu(main, "LoanMaster");
                foreach (string step in new[] { "LOAN ENTRY|1000", "LOAN PAY|300" })
                {
                    Ui.Find<ComboBox>(f, "cbLoan").SelectedItem = step.Split('|')[0];
                    Set(f, "cbSearchParam", "LOAN CUSTOMER");
                    Ui.Click(f, "btnSearch");
                    Set(f, "txtPaymentNow", step.Split('|')[1]);
                    Ui.Click(f, "btnSubmit");
                }
                // Casting and joining the two columns with '|' lets one Scalar call check both
                // values at once.
                Assert.Equal("300|700", Ui.Scalar("SELECT CAST(LoanPaid AS varchar(10))+'|'+CAST(LoanDue AS varchar(10)) FROM LoanMaster WHERE Custid=" + c));
                Assert.Equal("300", Ui.Scalar("SELECT LoanPaid FROM LoanReceiptDtls WHERE Custid=" + c));
            });
        }

        [Fact]
        public void DayBookEntryIsSavedAgainstItsHeadAndListed()
        {
            Run(main =>
            {
                // Creates the account head directly and keeps its SubId, so the saved DayBook row
                // can be matched to that head.
                string head = Id("SubHead", "SubId", "INSERT INTO SubHead(MainId,Subhead,Acchead,Acctype,Transdt,Action) VALUES(7,N'OFFICE RENT',N'PROFIT AND LOSS',N'Debit',GETDATE(),N'ON')");
                Form f = Menu(main, "DayBook");
                Set(f, "ddlaccname", "OFFICE RENT");
                Ui.Find<ComboBox>(f, "ddlacctype").SelectedItem = "Debit";
                Set(f, "txtamount", "500");
                Set(f, "txtRemark", "December rent");
                Ui.Click(f, "btnAddCust");
                Assert.Equal("500", Ui.Scalar("SELECT Amount FROM DayBook WHERE EntryType='Daybook' AND AccType='Debit' AND SubId=" + head));
                // After saving, the entry must also appear in the form's grid under its ACCOUNT
                // NAME column.
                Assert.Contains(Ui.Find<DataGridView>(f, "itemsDataGridView").Rows.Cast<DataGridViewRow>(), r => "OFFICE RENT".Equals(r.Cells["ACCOUNT NAME"].Value));
            });
        }

        /// <summary>
        /// A cash double entry saved without a contra account shows "Select Account Details" and
        /// writes no row for 275. Once DOUBLE CASH BOX is chosen as the Credit contra, the save
        /// writes two rows for 275, and exactly one of them is a credit on the cash head. The
        /// contra account also stays in its list afterwards.
        /// </summary>
        [Fact]
        public void DayBookCashDoubleEntryNeedsItsContraAccountWhichStaysListedAfterSaving()
        {
            Run(main =>
            {
                Ui.Exec("INSERT INTO SubHead(MainId,Subhead,Acchead,Acctype,Transdt,Action) VALUES(7,N'DOUBLE RENT',N'PROFIT AND LOSS',N'Debit',GETDATE(),N'ON')");
                string cash = Id("SubHead", "SubId", "INSERT INTO SubHead(MainId,Subhead,Acchead,Acctype,Transdt,Action) VALUES(7,N'DOUBLE CASH BOX',N'PROFIT AND LOSS',N'Credit',GETDATE(),N'ON')");
                Form f = Menu(main, "DayBook");
                ComboBox an = Ui.Find<ComboBox>(f, "ddlan");
                Ui.Find<ComboBox>(f, "ddlentrytype").SelectedItem = "Double Entry";
                Ui.Find<ComboBox>(f, "ddlPaymode").SelectedItem = "By Cash";
                Set(f, "ddlaccname", "DOUBLE RENT");
                Ui.Find<ComboBox>(f, "ddlacctype").SelectedItem = "Debit";
                Set(f, "txtamount", "275");
                // Clears the collected messages so that only the ones raised by this click are
                // checked.
                Ui.Messages.Clear();
                Ui.Click(f, "btnAddCust");
                Assert.Contains(Ui.Messages, m => m.Contains("Select Account Details"));
                Assert.Equal("0", Ui.Scalar("SELECT COUNT(*) FROM DayBook WHERE Amount=275"));
                an.SelectedIndex = an.FindStringExact("DOUBLE CASH BOX");
                Ui.Find<ComboBox>(f, "ddlat").SelectedItem = "Credit";
                Ui.Click(f, "btnAddCust");
                Assert.Equal("2|1", Ui.Scalar("SELECT CAST(COUNT(*) AS varchar(10))+'|'+CAST(SUM(CASE WHEN SubId=" + cash + " AND AccType='Credit' THEN 1 ELSE 0 END) AS varchar(10)) FROM DayBook WHERE Amount=275"));
                Assert.NotEqual(-1, an.FindStringExact("DOUBLE CASH BOX"));
                f.Close();
            });
        }

                /// <summary>
                /// Seeds an estimate line of 2 × 100 = 200 plus 18 percent GST of 36, totalling
                /// 236. Editing the quantity to 3 gives 300 + 54 = 354. The same estimate is then
                /// transferred to the second customer, which must change its Custid and print under
                /// the new name.
                /// </summary>
                [Fact]
        public void EstimateIsEditedPrintedAndMovedToAnotherCustomer()
        {
            Run(main =>
            {
                string c1 = Customer("ESTIMATE FIRST CUSTOMER"), c2 = Customer("ESTIMATE SECOND CUSTOMER");
                Ui.Exec("INSERT INTO Estimation(QuoNo,Custid,TotalQuoAmt,FinalQuoamt,Quodate,StateType,FYearId,UserId) VALUES(N'Q-PAY-1'," + c1 + ",200,236,GETDATE(),N'IN STATE',1,1)");
                Ui.Exec("INSERT INTO EstimationDtls(QuoNo,Itemname,qty,UOM,PricePerUnit,total,DiscountPer,discount,taxableAmt,HSN,GSTrate,GSTamt,TotalAmt,FYearId,UserId) VALUES(N'Q-PAY-1',N'CEMENT BAG',2,N'NOS',100,200,N'0',0,200,N'2523',18,36,236,1,1)");
                Form f = Menu(main, "EstimationEdit");
                Ui.Find<ComboBox>(f, "ddlSearchBy").SelectedItem = "QUO NO";
                Set(f, "cbSearchParam", "Q-PAY-1");
                Ui.Click(f, "btnSearch");
                // Clicking the estimate row loads its lines into the edit grid, and only then does
                // the Qty cell of that grid exist to be changed.
                CellClick(f, "dataGridViewEstimationDtls", 0);
                Ui.Find<DataGridView>(f, "dataGridViewEstimationEdit").Rows[0].Cells["Qty"].Value = "3";
                Ui.Click(f, "btnUpdate");
                Assert.Equal("3|354", Ui.Scalar("SELECT CAST(qty AS varchar(10))+'|'+CAST(TotalAmt AS varchar(10)) FROM EstimationDtls WHERE QuoNo='Q-PAY-1' AND Flag='A'"));
                Assert.Contains("ESTIMATE FIRST CUSTOMER", Report());
                Set(f, "cbCustName", "ESTIMATE SECOND CUSTOMER");
                Ui.Click(f, "btnTransferBill");
                Assert.Equal(c2, Ui.Scalar("SELECT Custid FROM Estimation WHERE QuoNo='Q-PAY-1'"));
                Assert.Contains("ESTIMATE SECOND CUSTOMER", Report());
            });
        }

        /// <summary>
        /// m is the first day of last month. Attendance of 500 is recorded on m, m+1 and m+2, and
        /// on m−1, the last day of the month before. The search range m to m+27 takes in only the
        /// first three, so the salary is 3 × 500 = 1500, those three rows become Paid and a Salary
        /// DayBook entry of 1500 is written.
        /// </summary>
        [Fact]
        public void SalaryIsComputedFromTheMonthsAttendance()
        {
            Run(main =>
            {
                string e = Id("employee", "eid", "INSERT INTO employee(ename,Doj,Etype,SalaryType) VALUES(N'SALARY WORKER',GETDATE(),N'WORKER',N'MONTH WISE')");
                Ui.Exec("INSERT INTO salarySet(eid,Etype,salary) VALUES(" + e + ",N'WORKER',500)");
                DateTime m = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1).AddMonths(-1);
                foreach (DateTime d in new[] { m, m.AddDays(1), m.AddDays(2), m.AddDays(-1) })
                    Ui.Exec("INSERT INTO Attendance(eid,date,PresentyFlag,TotalHr,amt,flag) VALUES(" + e + ",'" + d.ToString("yyyy-MM-dd") + "',N'P',N'08:00',500,N'Unpaid')");
                // The form is created directly and shown as an MDI child in Normal state. DoEvents
                // lets its Load handler run before the controls are used.
                Form f = new PaymentOfsalary { MdiParent = main, WindowState = FormWindowState.Normal };
                f.Show(); Application.DoEvents();
                Ui.Find<RadioButton>(f, "rdMonthwise").Checked = true;
                Ui.Find<DateTimePicker>(f, "dtpFrom").Value = m;
                Ui.Find<DateTimePicker>(f, "dtpTo").Value = m.AddDays(27);
                Ui.Click(f, "btnSearch");
                Assert.Equal(1500d, Convert.ToDouble(Ui.Find<DataGridView>(f, "dgvEmployee").Rows[0].Cells["Salary"].Value));
                Ui.Click(f, "btnSave");
                Assert.Equal("1500|3", Ui.Scalar("SELECT CAST(TotalSalary AS varchar(10))+'|'+(SELECT CAST(COUNT(*) AS varchar(10)) FROM Attendance WHERE flag='Paid' AND eid=" + e + ") FROM SalaryDetails WHERE eid=" + e));
                Assert.Equal("1500", Ui.Scalar("SELECT Amount FROM DayBook WHERE EntryType='Salary' AND eid=" + e));
                Assert.Contains("SALARY WORKER", Report());
            });
        }

        [Fact]
        public void MeasurementSheetIsSavedAndPrinted()
        {
            Run(main =>
            {
                Form f = Menu(main, "MesurementSheet");
                // The sheet number is read from the label before saving, and it is the key used to
                // find the saved rows.
                string no = Ui.Find<Label>(f, "lblMeasurementNo").Text;
                DataGridView g = Ui.Find<DataGridView>(f, "DgvMesurementSheet");
                foreach (var c in new[] { "ItemName|PAY WALL", "No|2", "Length|3.5", "Breadth|1.2", "Depth|0.5" })
                    Data.SetCell(g, 0, c.Split('|')[0], c.Split('|')[1]);
                // Moving the current cell commits the edit of the last typed cell, so the grid and
                // the total see it before the save.
                g.CurrentCell = g.Rows[0].Cells["ItemName"];
                Ui.Click(f, "btnSaveAndPrint");
                // A quantity of 2 × 3.5 × 1.2 × 0.5 = 4.2 must be stored on the detail row and as
                // the sheet's total.
                Assert.Equal("4.2", Ui.Scalar("SELECT Quantity FROM MeasurementDtls WHERE Itemname='PAY WALL' AND MesurementNo=" + no));
                Assert.Equal("4.2", Ui.Scalar("SELECT TotalMeasurment FROM Measurement WHERE MesurementNo=" + no));
                Assert.Contains("PAY WALL", Report());
            });
        }

        /// <summary>
        /// Rows of 2×1×1×1 = 2 and 1×1×1×1 = 1 give a total of 3. Clicking the first row's BtnImage
        /// column removes it, which moves KEPT WALL up to row 0, leaves 2 grid rows and
        /// recalculates the total to 1.
        /// </summary>
        [Fact]
        public void AMeasurementRowIsDeletedByItsDelButton()
        {
            Run(main =>
            {
                Form f = Menu(main, "MesurementSheet");
                DataGridView g = Ui.Find<DataGridView>(f, "DgvMesurementSheet");
                foreach (var c in new[] { "0|ItemName|GONE WALL", "0|No|2", "1|ItemName|KEPT WALL", "1|No|1" })
                    Data.SetCell(g, int.Parse(c.Split('|')[0]), c.Split('|')[1], c.Split('|')[2]);
                foreach (var c in new[] { "Length", "Breadth", "Depth" }) { Data.SetCell(g, 0, c, "1"); Data.SetCell(g, 1, c, "1"); }
                g.CurrentCell = g.Rows[0].Cells["ItemName"];
                Assert.Equal("3", Ui.Find<TextBox>(f, "txtTotalQty").Text);
                g.CurrentCell = g.Rows[0].Cells["BtnImage"];
                // The column index passed is BtnImage's own, so the handler sees a click on the
                // delete button and not on the item name.
                typeof(DataGridView).GetMethod("OnCellClick", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(g, new object[] { new DataGridViewCellEventArgs(g.Columns["BtnImage"].Index, 0) });
                Assert.Equal("KEPT WALL", Convert.ToString(g.Rows[0].Cells["ItemName"].Value));
                Assert.Equal(2, g.Rows.Count);
                Assert.Equal("1", Ui.Find<TextBox>(f, "txtTotalQty").Text);
                f.Close();
            });
        }

        /// <summary>
        /// The first save is attempted with a length that is not a number. After the length is
        /// corrected and saved again, exactly one sheet row and one detail row must exist, so the
        /// first attempt leaves nothing that would duplicate them.
        /// </summary>
        [Fact]
        public void AMeasurementSheetSavedAgainAfterABadLengthIsStoredOnce()
        {
            Run(main =>
            {
                Form f = Menu(main, "MesurementSheet");
                string no = Ui.Find<Label>(f, "lblMeasurementNo").Text;
                DataGridView g = Ui.Find<DataGridView>(f, "DgvMesurementSheet");
                foreach (var c in new[] { "ItemName|ONCE WALL", "No|1", "Length|2 m", "Breadth|3", "Depth|1" })
                    Data.SetCell(g, 0, c.Split('|')[0], c.Split('|')[1]);
                g.CurrentCell = g.Rows[0].Cells["ItemName"];
                Ui.Click(f, "btnSaveAndPrint");
                Data.SetCell(g, 0, "Length", "2");
                g.CurrentCell = g.Rows[0].Cells["ItemName"];
                Ui.Click(f, "btnSaveAndPrint");
                // Closes the report opened by the second save before the row counts are checked.
                Report();
                Assert.Equal("1|1", Ui.Scalar("SELECT COUNT(*) FROM Measurement WHERE MesurementNo=" + no) + "|" + Ui.Scalar("SELECT COUNT(*) FROM MeasurementDtls WHERE Itemname='ONCE WALL'"));
            });
        }
    }
}
