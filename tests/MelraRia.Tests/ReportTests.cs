/*
 * Drives the report screens end to end. ReportTests opens each screen through the MDI parent, sets
 * its criterion and range, and clicks its buttons or grid cells. It then checks grid columns,
 * total labels and the tables the printed report was given. ReportData seeds one fixed set of
 * customers, bills, purchases, vouchers, notes and ledger entries into the shared database and
 * fills the static number arrays the assertions compare against, so a test reads those arrays only
 * after Open has run Ensure. Some tests add rows of their own, and two of them delete those rows
 * in finally blocks.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using DataAccessLayer;
using Xunit;
using static MelraRia.Tests.ReportData;

namespace MelraRia.Tests
{
    // The report screens, opened from the menu on bills, purchases, payments, vouchers and delivery
    // notes saved as their screens save them. The range is 01/12/2026 - 10/12/2026.
    [Collection("db")]
    public class ReportTests
    {
        // ---- sales ----
        [Fact]
        public void BillReportListsTheRangeWithTotalsAndPrints()
        {
            Ui.Run(() =>
            {
                // With the DATE criterion and the default range, only the first two seeded GST
                // bills qualify: the third is cancelled, the fourth falls before the range and the
                // fifth after it.
                Form f = Open("BillRpt", "DATE");
                Ui.Click(f, "btnGenerateReport");
                DataGridView g = Grid(f);
                Assert.Equal(new[] { B[0], B[1] }, Col(g, "BILL NO"));
                // 3540 is 1180 + 2360, the finals of the two listed bills; the cash total holds
                // only the cash bill (1180) and the credit total only the credit bill (2360).
                Assert.Equal("3540", Text(f, "lblTotalAmt"));
                Assert.Equal("1180", Text(f, "lblTotalAmtCash"));
                Assert.Equal("2360", Text(f, "lblTotalCreditIssue"));
                // 1360 is the credit bill's 2360 less the seeded payment of 1000.
                Assert.Equal("1360", Text(f, "lblBillDue"));
                // Each print button feeds its report one row per listed bill, and the file names
                // pin which layout each button picks.
                Assert.Equal(2, Printed(() => Ui.Click(f, "btnPrint"), "BillReport.rpt").Tables["Bill"].Rows.Count);
                Assert.Equal(2, Printed(() => Ui.Click(f, "btndetails"), "BillReportWithDetails.rpt").Tables["BillReport"].Rows.Count);
                Assert.Equal(2, Printed(() => Ui.Click(f, "btnMultipleBillPrint"), "MultiTransportBillFormat.rpt").Tables["Bill"].Rows.Count);
                // The duplicate of grid row 0 is printed in the screen's current format, whose
                // file is left unchecked; it must carry that row's bill number.
                Assert.Equal(B[0], Printed(() => Cell(g, "DUPLICATE BILL ", 0), null).Tables["Bill"].Rows[0]["BillNo"].ToString());
                // Choosing another format in the combo switches the duplicate print to the
                // two-copy layout checked on the next line.
                Ui.Find<ComboBox>(f, "cbBillFormat").Text = "A5 VERTICAL DOUBLE COPY";
                Assert.Equal(B[0], Printed(() => Cell(g, "DUPLICATE BILL ", 0), "BillGenerateA4verticleTwoCopy.rpt").Tables["Bill"].Rows[0]["BillNo"].ToString());
                // The export's Save As dialog is answered by SaveAs; the CSV must hold the credit
                // bill's number, quoted, with its customer's name as the next field.
                Assert.Contains("\"" + B[1] + "\",\"BHARAT TRADERS\"", File.ReadAllText(SaveAs(() => Ui.Click(f, "btnExportToExcel"))));
                // A plain cell click on the BILL column of row 1 opens the edit screen; InvoiceNo
                // is read from the BillEdit type itself, not from an instance.
                Cell(g, "BILL", 1);
                Assert.Equal(B[1], BillEdit.InvoiceNo);
                Assert.Contains(Application.OpenForms.Cast<Form>(), x => x is BillEdit);
                Close<BillEdit>();
                f.Close();
            });
        }

        /// <summary>
        /// Each step builds on the state the one before left: cancelling the second voucher removes
        /// it from every later grid, so the steps must keep this order.
        /// </summary>
        [Fact]
        public void VoucherReportsPrintCancelAndConvert()
        {
            Ui.Run(() =>
            {
                Form f = Open("VoucherRpt");
                Ui.Click(f, "btnGenerateReport");
                DataGridView g = Grid(f);
                // Only the two Invoice vouchers are listed; the third is of the PostPurchase type
                // and appears only once that type is chosen further down.
                Assert.Equal(new[] { V[0], V[1] }, Col(g, "VOUCHER NO"));
                Assert.Equal(2, Printed(() => Ui.Click(f, "btnPrint"), null).Tables["Voucher"].Rows.Count);
                // The duplicate and convert columns react to CellContentClick, hence the content
                // flag; the duplicate prints only its own voucher.
                Assert.Equal(1, Printed(() => Cell(g, "DUPLICATE VOUCHER NOTE", 0, true), null).Tables["Voucher"].Rows.Count);
                Cell(g, "CONVERT TO BILL", 0, true);
                // Single also asserts that exactly one bill screen came from the conversion.
                Assert.Equal(V[0], Application.OpenForms.OfType<Bill>().Single().VOCHERID);
                Close<Bill>();
                // Cancelling row 1 writes flag R to that voucher and regenerates the grid, which
                // then keeps only the first voucher.
                Cell(g, "REJECT/CANCEL", 1, true);
                Assert.Equal("R", Ui.Scalar("SELECT Flag FROM Voucher WHERE VoucherNo=" + V[1]));
                Assert.Equal(new[] { V[0] }, Col(g, "VOUCHER NO"));
                Ui.Find<ComboBox>(f, "cbSearchBy").Text = "DATE AND CUSTOMER NAME";
                Ui.Click(f, "btnGenerateReport");
                // Ticking the checkbox column of row 0 picks the voucher the multi-convert button
                // sends to a new bill screen.
                g.Rows[0].Cells["chk_column"].Value = true;
                Ui.Click(f, "btnMultiConvertBill");
                Assert.Equal(V[0], Application.OpenForms.OfType<Bill>().Single().VOCHERID);
                Close<Bill>();
                // With the post-purchase type and a supplier criterion the third voucher is
                // listed, and its conversion opens a purchase screen instead of a bill.
                Ui.Find<ComboBox>(f, "cbVoucherType").Text = "POST PURCHASE";
                Ui.Find<ComboBox>(f, "cbSearchBy").Text = "DATE AND SUPPLIER NAME";
                Ui.Click(f, "btnGenerateReport");
                Cell(g, "CONVERT TO BILL", 0, true);
                Assert.Equal(V[2], Application.OpenForms.OfType<Purchase>().Single().VOCHERID);
                Close<Purchase>();
                f.Close();
                f = Open("VoucherLedgerRpt");
                Ui.Click(f, "btnGenerateReport");
                g = Grid(f);
                // The ledger lists customers, so the row is found by name; 200 is the first
                // voucher's total of 3 × 100 = 300 less the 100 paid on it.
                int i = Array.IndexOf(Col(g, "CUSTOMER NAME"), "ASHA STORES");
                Assert.Equal("200", Col(g, "PENDING AMOUNT")[i]);
                // The ledger print is only required to carry some rows in its receipt table.
                Assert.NotEqual(0, Printed(() => Ui.Click(f, "btnPrint"), "VoucherLedgerReport.rpt").Tables["dtReceipt"].Rows.Count);
                f.Close();
            });
        }

        // With the year chosen (the current one, as the screen opens), a customer with an opening
        // balance and no voucher is listed and printed with that balance.
        [Fact]
        public void VoucherLedgerListsACustomerWithNoVoucherInTheYear()
        {
            Ui.Run(() =>
            {
                Ui.LogIn();
                // Data.Customer returns the new customer's id, which is used to set that
                // customer's opening balance row to 350 directly.
                string c = Data.Customer("LEDGER NEWCOMER");
                Ui.Exec("UPDATE CustomerOpening SET OpenBal=350 WHERE CustId=" + c);
                Form f = Open("VoucherLedgerRpt");
                Ui.Click(f, "btnGenerateReport");
                DataGridView g = Grid(f);
                // The 350 must surface as the newcomer's TOTAL PRICE although no voucher exists
                // for that customer.
                Assert.Equal("350", Col(g, "TOTAL PRICE")[Array.IndexOf(Col(g, "CUSTOMER NAME"), "LEDGER NEWCOMER")]);
                Assert.Contains(Printed(() => Ui.Click(f, "btnPrint"), "VoucherLedgerReport.rpt").Tables["Bill"].Rows.Cast<DataRow>(), r => r["Custname"].ToString() == "LEDGER NEWCOMER");
                f.Close();
            });
        }

        /// <summary>
        /// Saves a credit bill through the bill screen's own path (Data.SaveGstBill) rather than by
        /// SQL, then checks that the bill report and the pending report read what that path wrote.
        /// </summary>
        [Fact]
        public void ABillSavedOnTheBillScreenIsListedWithWhatItsPaymentLeft()
        {
            Ui.Run(() =>
            {
                Ui.LogIn();
                string c = Data.Customer("REPORT CLIENT");
                Data.Product("REPORT SOAP", 30, 100);
                Data.SaveGstBill("REPORT CLIENT", "REPORT SOAP", 2, "CREDIT", "100");
                string no = Ui.Scalar("SELECT MAX(BillNo) FROM Bill WHERE Custid=" + c);
                Close<ReportViewer>();
                // The saved bill is dated today, so both screens are narrowed to today in the
                // dd/MM/yyyy form that Range parses.
                string today = DateTime.Today.ToString("dd/MM/yyyy");
                Form f = Open("BillRpt", "DATE AND CUSTOMER NAME");
                ReportData.Range(f, today, today);
                Ui.Find<ComboBox>(f, "txtCustomerName").Text = "REPORT CLIENT";
                Ui.Click(f, "btnGenerateReport");
                Assert.Equal(new[] { no }, Col(Grid(f), "BILL NO"));
                // 236 is the bill's final amount and 136 its due after the 100 paid at saving;
                // joining both labels lets one assertion show both on failure.
                Assert.Equal("236|136", Text(f, "lblTotalAmt") + "|" + Text(f, "lblBillDue"));
                f.Close();
                f = Open("BillPendingRpt");
                ReportData.Range(f, today, today);
                Ui.Click(f, "btnGenerateReport");
                // The pending report lists the same 136 as pending against the new customer.
                Assert.Equal("136", Col(Grid(f), "PENDING AMOUNT")[Array.IndexOf(Col(Grid(f), "CUSTOMER NAME"), "REPORT CLIENT")]);
                f.Close();
            });
        }

        // A bill paid by bank (NEFT/IMPS) is what the DATE AND BANK prints and the NEFT/IMPS total
        // hold; the user criteria print their bills' details.
        [Fact]
        public void BillReportPrintsBankBillsAndTheDetailsOfAUsersBills()
        {
            Ui.Run(() =>
            {
                Ui.LogIn();
                // The bank criterion draws on active heads under main head 7; one is added only
                // when none exists, so repeated runs do not pile up heads.
                if (Ui.Scalar("SELECT COUNT(*) FROM SubHead WHERE MainId=7 AND Action='ON'") == "0")
                    Ui.Exec("INSERT INTO SubHead(MainId,Subhead,Acchead,Acctype,Transdt,Action) VALUES(7,N'REPORT BANK',N'BANK ACCOUNT','Debit',GETDATE(),'ON')");
                Data.Customer("BANK CLIENT");
                Data.Product("BANK SOAP", 30, 100);
                // SaveGstBill returns the saved bill's number, which the grid and both prints must
                // then list alone.
                string no = Data.SaveGstBill("BANK CLIENT", "BANK SOAP", 1, "BANK", "118");
                // The stored payment mode and final amount are checked first, so a failure here
                // lies in the save rather than in the report.
                Assert.Equal("BANK|118", Ui.Scalar("SELECT PaymentMode+'|'+CAST(Finalbillamt AS varchar) FROM Bill WHERE BillNo=N'" + no + "'"));
                Close<ReportViewer>();
                string today = DateTime.Today.ToString("dd/MM/yyyy");
                Form f = Open("BillRpt", "DATE AND BANK");
                ReportData.Range(f, today, today);
                Ui.Click(f, "btnGenerateReport");
                Assert.Equal(new[] { no }, Col(Grid(f), "BILL NO"));
                // The NEFT/IMPS total label picks up the bank bill's 118.
                Assert.Equal("118", Text(f, "lblTotalAmtNEFT_IMPS"));
                Assert.Equal(new[] { no }, Printed(() => Ui.Click(f, "btnPrint"), "BillReport.rpt").Tables["Bill"].Rows.Cast<DataRow>().Select(r => r["BillNo"].ToString()));
                Assert.Equal(new[] { no }, Printed(() => Ui.Click(f, "btndetails"), "BillReportWithDetails.rpt").Tables["BillReport"].Rows.Cast<DataRow>().Select(r => r["BillNo"].ToString()));
                // Multi print prints the DATE criterion's bills only; under another it asks for DATE
                // instead of printing the company row as the bills.
                Ui.Messages.Clear();
                // Ui.Messages was cleared just above, so the check sees only this click's
                // messages, and no report viewer may be open afterwards.
                Ui.Click(f, "btnMultipleBillPrint");
                Assert.Empty(Application.OpenForms.OfType<ReportViewer>());
                Assert.Contains(Ui.Messages, m => m.Contains("Please select DATE criteria for multiple bill print."));
                f.Close();
                f = Open("BillRpt", "DATE AND USER NAME");
                // Under DATE AND USER NAME the customer combo takes the user name, and the details
                // print then carries two bills.
                Ui.Find<ComboBox>(f, "txtCustomerName").Text = "admin";
                Ui.Click(f, "btnGenerateReport");
                Assert.Equal(2, Printed(() => Ui.Click(f, "btndetails"), "BillReportWithDetails.rpt").Tables["BillReport"].Rows.Count);
                // The USER criterion drops the date: the printed details must hold the first two
                // seeded bills and leave out the cancelled third.
                Ui.Find<ComboBox>(f, "cbSearchCriteria").Text = "USER";
                Ui.Click(f, "btnGenerateReport");
                string[] printed = Printed(() => Ui.Click(f, "btndetails"), "BillReportWithDetails.rpt").Tables["BillReport"].Rows.Cast<DataRow>().Select(r => r["BillNo"].ToString()).ToArray();
                Assert.Equal(new[] { true, true, false }, new[] { B[0], B[1], B[2] }.Select(b => printed.Contains(b)));
                f.Close();
            });
        }

        // The product criteria total the bills they list, as the other criteria do.
        [Fact]
        public void BillReportTotalsTheBillsOfAProduct()
        {
            Ui.Run(() =>
            {
                // In range, only the credit bill holds STEEL ROD, so the totals are its 2360
                // final, 0 cash, 2360 credit and 1360 due.
                Form f = Open("BillRpt", "DATE AND PRODUCT NAME");
                Ui.Find<ComboBox>(f, "txtCustomerName").Text = "STEEL ROD";
                Ui.Click(f, "btnGenerateReport");
                Assert.Equal(new[] { B[1] }, Col(Grid(f), "BILL NO"));
                Assert.Equal("2360|0|2360|1360", Text(f, "lblTotalAmt") + "|" + Text(f, "lblTotalAmtCash") + "|" + Text(f, "lblTotalCreditIssue") + "|" + Text(f, "lblBillDue"));
                // The product name is set again after the criterion switch. Without the date, the
                // fifth bill (a cash bill of 236 for the same item) joins, giving 2596 = 2360 +
                // 236, cash 236 and credit 2360.
                Ui.Find<ComboBox>(f, "cbSearchCriteria").Text = "PRODUCT NAME";
                Ui.Find<ComboBox>(f, "txtCustomerName").Text = "STEEL ROD";
                Ui.Click(f, "btnGenerateReport");
                Assert.Equal(new[] { B[1], B[4] }, Col(Grid(f), "BILL NO"));
                Assert.Equal("2596|236|2360", Text(f, "lblTotalAmt") + "|" + Text(f, "lblTotalAmtCash") + "|" + Text(f, "lblTotalCreditIssue"));
                f.Close();
            });
        }

        [Fact]
        public void NonGstBillReportAndLedgerList()
        {
            Ui.Run(() =>
            {
                Form f = Open("BillRptWithoutGST");
                Ui.Click(f, "btnGenerateReport");
                // The third non-GST bill is cancelled, so only the first two are listed.
                Assert.Equal(new[] { N[0], N[1] }, Col(Grid(f), "BILL NO"));
                Assert.Equal(2, Printed(() => Ui.Click(f, "btnPrint"), "BillReportWithoutGST.rpt").Tables["Bill"].Rows.Count);
                Assert.Equal(2, Printed(() => Ui.Click(f, "btndetails"), "BillReportWithDetailsWithoutGST.rpt").Tables["BillReport"].Rows.Count);
                f.Close();
                f = Open("BillLedgerRptWithoutGST");
                Ui.Click(f, "btnGenerateReport");
                DataGridView g = Grid(f);
                // 500 is the second customer's non-GST bill of 3 × 200 = 600 less the 100 paid on
                // it.
                int i = Array.IndexOf(Col(g, "CUSTOMER NAME"), "BHARAT TRADERS");
                Assert.Equal("500", Col(g, "PENDING AMOUNT")[i]);
                // The ledger print carries one row per customer listed in the grid.
                Assert.Equal(Col(g, "CUSTOMER NAME").Length, Printed(() => Ui.Click(f, "btnPrint"), "BillLedgerReportWithoutGST.rpt").Tables["Bill"].Rows.Count);
                f.Close();
            });
        }

        [Fact]
        public void PendingBillReportShowsWhatThePaymentsLeft()
        {
            Ui.Run(() =>
            {
                Form f = Open("BillPendingRpt");
                Ui.Click(f, "btnGenerateReport");
                DataGridView g = Grid(f);
                // Only the credit bill's customer has anything pending: 1000 paid of 2360 leaves
                // 1360, while the cash bills were seeded as paid in full.
                Assert.Equal(new[] { "BHARAT TRADERS" }, Col(g, "CUSTOMER NAME"));
                Assert.Equal("1000", Col(g, "PAID AMOUNT")[0]);
                Assert.Equal("1360", Col(g, "PENDING AMOUNT")[0]);
                Assert.Equal(1, Printed(() => Ui.Click(f, "btnPrint"), "PendingReport.rpt").Tables["Bill"].Rows.Count);
                f.Close();
            });
        }

        [Fact]
        public void VehicleLoadSheetAndProductSalesReports()
        {
            Ui.Run(() =>
            {
                Form f = Open("BillRptVehicle");
                Ui.Click(f, "btnGenerateReport");
                // Both listed bills were seeded with the same vehicle number, so the column
                // repeats it.
                Assert.Equal(new[] { "MH14RP9001", "MH14RP9001" }, Col(Grid(f), "VEHICLE NAME"));
                Assert.Equal(2, Printed(() => Ui.Click(f, "btnPrint"), "BillReportVehicle.rpt").Tables["Bill"].Rows.Count);
                f.Close();
                f = Open("BillWiseLoadSheet");
                Ui.Click(f, "btnGenerateReport");
                DataGridView g = Grid(f);
                Assert.Equal(new[] { B[0], B[1] }, Col(g, "BILL NO"));
                // Only row 1, the credit bill, is ticked, so the load sheet's second table must
                // hold its one item.
                g.Rows[1].Cells["chk_column"].Value = true;
                DataTable sheet = Printed(() => Ui.Click(f, "btnPrint"), null).Tables[1];
                Assert.Equal("STEEL ROD", sheet.Rows.Cast<DataRow>().Single()["Itemname"]);
                f.Close();
                f = Open("ProductSalesRpt");
                Ui.Click(f, "btnGenerateReport");
                // Each of the two bills in range sold 10 units.
                Assert.Equal(new[] { "10", "10" }, Col(Grid(f), "QTY"));
                Assert.Equal(2, Printed(() => Ui.Click(f, "btnPrint"), "SaleReport.rpt").Tables["dtProduct"].Rows.Count);
                f.Close();
            });
        }

        [Fact]
        public void DeliveryNoteReportPrintsCancelsAndConverts()
        {
            Ui.Run(() =>
            {
                Form f = Open("DeliveryNoteRpt");
                Ui.Click(f, "btnGenerateReport");
                DataGridView g = Grid(f);
                // The third note is dated after the range.
                Assert.Equal(new[] { Dn[0], Dn[1] }, Col(g, "DELIVERY NO"));
                Assert.Equal(2, Printed(() => Ui.Click(f, "btnPrint"), "DeliveryNoteRpt.rpt").Tables["DeliveryNote"].Rows.Count);
                // Cancelling row 0 flags the first note R and regenerates the grid; row 0 then
                // holds the second note, which the conversion hands to the bill screen as
                // DeliveryID.
                Cell(g, "REJECT/CANCEL", 0, true);
                Assert.Equal("R", Ui.Scalar("SELECT Flag FROM DeliveryNote WHERE DeliveryNo=" + Dn[0]));
                Assert.Equal(new[] { Dn[1] }, Col(g, "DELIVERY NO"));
                Cell(g, "CONVERT TO BILL", 0, true);
                Assert.Equal(Dn[1], Application.OpenForms.OfType<Bill>().Single().DeliveryID);
                Close<Bill>();
                f.Close();
            });
        }

                /// <summary>
                /// Checks three report screens on the seeded data, then grants user 1 the dairy
                /// bill menu and adds a customer with rows in two years to check the dairy print.
                /// </summary>
                [Fact]
        public void CreditNoteOutstandingAndDeductionReports()
        {
            Ui.Run(() =>
            {
                Form f = Open("SaleCreditNoteReport");
                Ui.Click(f, "btnGenerateReport");
                DataGridView g = Grid(f);
                Assert.Equal(new[] { Cn }, Col(g, "CREDIT NO"));
                Assert.StartsWith("10/12/2026", Col(g, "CREDITNOTE DATE")[0]);
                // The printed rows are read from the second table by position, because the table's
                // name is not checked.
                Assert.Equal(1, Printed(() => Ui.Click(f, "btnPrint"), "CreditNoteReport.rpt").Tables[1].Rows.Count);
                Printed(() => Ui.Click(f, "btndetails"), "CreditNoteReportWithDetails.rpt");
                f.Close();
                f = Open("NonGstCustomerOutstanding");
                Ui.Click(f, "btnGenerateReport");
                // The second customer still owes 500 of 600 on non-GST bills; the first customer
                // paid its live non-GST bill in full and its other one is cancelled, so it is
                // absent.
                Assert.Equal("500", Col(Grid(f), "TOTAL")[Array.IndexOf(Col(Grid(f), "CUSTOMER NAME"), "BHARAT TRADERS")]);
                Assert.DoesNotContain("ASHA STORES", Col(Grid(f), "CUSTOMER NAME"));
                Printed(() => Ui.Click(f, "btnPrint"), "NonGstCustomerOutstandingRpt.rpt");
                f.Close();
                f = Open("DeductionRpt");
                Ui.Find<RadioButton>(f, "rbtd").Checked = true;
                Ui.Click(f, "btnGenerateReport");
                // The deposits are the first customer's two milk entries (300 and 240), and each
                // total runs 50 above its deposit.
                Assert.Equal(new[] { "300", "240" }, Col(Grid(f), "DEPOSITE"));
                Assert.Equal(new[] { "350", "290" }, Col(Grid(f), "TOTAL PRICE"));
                Assert.Equal(2, Printed(() => Ui.Click(f, "btnPrint"), "BillReportDairy.rpt").Tables["Bill"].Rows.Count);
                f.Close();
                // A dairy user (access to the dairy bill) prints one collection from the grid.
                Ui.Exec("INSERT INTO MenuMaster(ParentId,Manuname,Formname,MenuCreDate,UserId) VALUES(2,N'DAIRY BILL',N'BillForDairy',GETDATE(),1)");
                Ui.Exec("INSERT INTO UserAccess(Menuid,Userid,Access,CreationId,AccessDate) SELECT MAX(Menuid),1,'Yes',1,GETDATE() FROM MenuMaster");
                f = Open("DeductionRpt");
                Ui.Find<RadioButton>(f, "rbtd").Checked = true;
                Ui.Click(f, "btnGenerateReport");
                // With that access, the grid's PRINT cell prints one collection, whose 350 is the
                // first entry's total shown above.
                Assert.Equal("350", Printed(() => Cell(Grid(f), "PRINT", 0), "DairyDtlsRpt.rpt").Tables["Bill"].Rows[0]["Totalbillamt"].ToString());
                f.Close();
                // A collection of the second year prints the bill dues of that year (70), not of the first (40).
                string c = Data.Customer("DAIRY SECOND YEAR");
                // The milk entry, the receipt and the bills below use financial year ids 2 and 1
                // written directly.
                Ui.Exec("INSERT INTO MilkEntryDtls(Custid,Qty,Ltr,Deposit,TransDt,FYEARID) VALUES(" + c + ",5,5,150,CONVERT(date,'20/11/2026',103),2)");
                Ui.Exec("INSERT INTO SaleReceiptDtls(SaleRecId,BillNo,Custid,Billpaid,Receptdate,PaymentMode,FYearId,UserId,Flag) SELECT ISNULL(MAX(SaleRecId),0)+1,'0'," + c + ",20,CONVERT(date,'20/11/2026',103),'CASH',2,1,'A' FROM SaleReceiptDtls");
                // (the first year's bill is added last, so that it keeps the highest id, as the bill screen expects of its year)
                string no = Ui.Scalar("SELECT ISNULL(MAX(TRY_CONVERT(int,BillNo)),0)+1 FROM Bill");
                // Both bill rows share one number from a single Next-style lookup over all bills,
                // and differ only in year and due: 70 in year 2 and 40 in year 1.
                Ui.Exec("INSERT INTO Bill(BillNo,Custid,Billdue,Billdate,FYearId,Flag) VALUES(N'" + no + "'," + c + ",70,CONVERT(date,'20/11/2026',103),2,'A'),(N'" + no + "'," + c + ",40,CONVERT(date,'20/11/2026',103),1,'A')");
                f = Open("DeductionRpt");
                Ui.Find<TextBox>(f, "txtCustomerName").Text = "DAIRY SECOND YEAR";
                Ui.Click(f, "btnGenerateReport");
                // The print must take the 70 due of the collection's own year.
                Assert.Equal("70", Printed(() => Cell(Grid(f), "PRINT", 0), "DairyDtlsRpt.rpt").Tables["Bill"].Rows[0]["Billdue"].ToString());
                f.Close();
            });
        }

        // The credit note report reads its range and sends it to SQL day first whatever the
        // workstation's culture: under a month-first one a day past the 12th was refused, under
        // a Thai one (Buddhist years) the range missed the notes.
        [Fact]
        public void CreditNoteReportUnderAnotherCultureKeepsItsRange()
        {
            Ui.Run(() =>
            {
                // The thread culture is saved so the finally block can restore it after each pass,
                // even when an assertion fails.
                var culture = System.Threading.Thread.CurrentThread.CurrentCulture;
                foreach (string name in new[] { "en-US", "th-TH" })
                {
                    Form f = Open("SaleCreditNoteReport");
                    // The culture is switched only after the screen has opened, so just the range
                    // handling and the report runs happen under it.
                    System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo(name);
                    try
                    {
                        Ui.Find<DateTimePicker>(f, "dateTimePickerFromDate").Value = new DateTime(2026, 12, 5);
                        // The range ends on a day number above 12, which a reading that takes the
                        // first field as the month cannot accept.
                        Ui.Find<DateTimePicker>(f, "dateTimePickerToDate").Value = new DateTime(2026, 12, 13);
                        Ui.Click(f, "btnGenerateReport");
                        Assert.Equal(new[] { Cn }, Col(Grid(f), "CREDIT NO"));
                        Assert.Equal(1, Printed(() => Ui.Click(f, "btnPrint"), "CreditNoteReport.rpt").Tables[1].Rows.Count);
                        Assert.Equal(1, Printed(() => Ui.Click(f, "btndetails"), "CreditNoteReportWithDetails.rpt").Tables[1].Rows.Count);
                    }
                    finally { System.Threading.Thread.CurrentThread.CurrentCulture = culture; }
                    f.Close();
                }
            });
        }

        [Fact]
        public void DeductionReportForACustomerAndAYear()
        {
            Ui.Run(() =>
            {
                Form f = Open("DeductionRpt");
                // The rbtdn option filters by customer and financial year; the year combo is set
                // to the current year id from DataAccessClass.
                Ui.Find<RadioButton>(f, "rbtdn").Checked = true;
                Ui.Find<TextBox>(f, "txtCustomerName").Text = "ASHA STORES";
                Ui.Find<ComboBox>(f, "cbFinancialYear").SelectedValue = new DataAccessClass().FYearId;
                Ui.Click(f, "btnGenerateReport");
                Assert.Equal(new[] { "300", "240" }, Col(Grid(f), "DEPOSITE"));
                Assert.Equal(2, Printed(() => Ui.Click(f, "btnPrint"), "BillReportDairy.rpt").Tables["Bill"].Rows.Count);
                f.Close();
            });
        }

        // ---- purchase ----
        [Fact]
        public void PurchaseReportsListTheRange()
        {
            Ui.Run(() =>
            {
                Form f = Open("PurchaseRpt");
                Ui.Click(f, "btnGenerateReport");
                // P-3 is cancelled, so only P-1 and P-2 are listed, and both prints hold those
                // two.
                Assert.Equal(new[] { "P-1", "P-2" }, Col(Grid(f), "INVOICE NO"));
                Assert.Equal(2, Printed(() => Ui.Click(f, "btnPrint"), "PurchaseReport.rpt").Tables["PurchaseProduct"].Rows.Count);
                Assert.Equal(2, Printed(() => Ui.Click(f, "btndetails"), "PurchaseWithDetailsReport.rpt").Tables["GstPurchase"].Rows.Count);
                f.Close();
                f = Open("PurchaseRpt2");
                // The second purchase report is run with the APPROVE filter; both seeded purchases
                // were written with ApproveType Approve.
                Ui.Find<ComboBox>(f, "cbApprove").Text = "APPROVE";
                Ui.Click(f, "btnGenerateReport");
                Assert.Equal(new[] { "P-1", "P-2" }, Col(Grid(f), "INVOICE NO"));
                Printed(() => Ui.Click(f, "btnPrint"), null);
                f.Close();
                f = Open("PurchasePendingRpt");
                Ui.Click(f, "btnGenerateReport");
                // Only P-2 has a due (1770 final less 770 paid leaves 1000), since P-1 was paid in
                // full.
                Assert.Equal(new[] { "1000" }, Col(Grid(f), "PENDING AMOUNT"));
                Printed(() => Ui.Click(f, "btnPrint"), "PurPendingReport.rpt");
                f.Close();
                f = Open("SupplierOutstanding");
                Ui.Click(f, "btnGenerateReport");
                // The supplier outstanding is looked up by store name and shows the same 1000.
                Assert.Equal("1000", Col(Grid(f), "BILL DUE")[Array.IndexOf(Col(Grid(f), "STORE NAME"), "KIRAN SUPPLIES")]);
                Printed(() => Ui.Click(f, "btnPrint"), "SupplierOutstandingRpt.rpt");
                f.Close();
            });
        }

        // The grid hides "ppid" though the result names it PPId (column names match case-blind).
        [Fact]
        public void PurchaseReport2HidesThePurchaseId()
        {
            Ui.Run(() =>
            {
                Form f = Open("PurchaseRpt2");
                Ui.Find<ComboBox>(f, "cbApprove").Text = "APPROVE";
                Ui.Click(f, "btnGenerateReport");
                // Names are lowered before the compare, so a visible PPId column in any letter
                // case fails the check.
                Assert.DoesNotContain(Grid(f).Columns.Cast<DataGridViewColumn>(), c => c.Visible && c.Name.ToLower() == "ppid");
                f.Close();
            });
        }

        [Fact]
        public void PurchaseOrderAndAnalysisReports()
        {
            Ui.Run(() =>
            {
                Form f = Open("PurchaseOrderReport");
                Ui.Click(f, "btnGenerateReport");
                DataGridView g = Grid(f);
                // Po holds the two seeded order ids in insertion order.
                Assert.Equal(Po, Col(g, "PO NUMBER"));
                Assert.Equal(2, Printed(() => Ui.Click(f, "btnPrint"), "OrderPurchase.rpt").Tables["PurchaseOrder"].Rows.Count);
                // The PRINT cell of row 0 prints that single order in its own layout.
                Assert.Equal(1, Printed(() => Cell(g, "PRINT", 0), "PurchaseOrderRpt.rpt").Tables["PurchaseOrder"].Rows.Count);
                f.Close();
                f = Open("PurchaseAndSalesAnalysisDtls");
                Ui.Find<ComboBox>(f, "cbSearchCriteria").Text = "DATE";
                Ui.Click(f, "btnGenerateReport");
                // Sales analysis shows the line totals of the two bills in range (10 × 100 and 10
                // × 200); purchase analysis shows those of P-1 and P-2 (20 × 80 = 1600 and 10 ×
                // 150 = 1500).
                Assert.Equal(new[] { "1000", "2000" }, Col(Grid(f, "dgvSalesAnalysis"), "TOTAL BILL AMT"));
                Assert.Equal(new[] { "1600", "1500" }, Col(Grid(f, "dgvPurchaseAnalysis"), "TOTAL PUR AMT"));
                f.Close();
            });
        }

        // "DATE SUPLLIER AND PRODUCT NAME" offers the products and leaves out the cancelled P-3.
        [Fact]
        public void PurchaseAnalysisByDateSupplierAndProductCountsActivePurchasesOnly()
        {
            Ui.Run(() =>
            {
                // 1500 is P-2's line total; the cancelled P-3, from the same supplier for the same
                // item, would add 1 × 150 if it were counted.
                Form f = Open("PurchaseAndSalesAnalysisDtls", "DATE SUPLLIER AND PRODUCT NAME");
                Ui.Find<ComboBox>(f, "cbCustName").Text = "KIRAN SUPPLIES";
                Ui.Find<ComboBox>(f, "cbProductName").Text = "STEEL ROD";
                Ui.Click(f, "btnGenerateReport");
                Assert.Equal(new[] { "1500" }, Col(Grid(f, "dgvPurchaseAnalysis"), "TOTAL PUR AMT"));
                Assert.Equal("1500", Text(f, "lblPurTotalSum"));
                f.Close();
            });
        }

        // A pending purchase with no next date (NULL) is listed with that date empty.
        [Fact]
        public void PurchasePendingReportListsAPurchaseWithNoNextDate()
        {
            Ui.Run(() =>
            {
                // The row goes in after the screen opens, and the finally block deletes it even
                // when an assertion fails, because the database is shared with the other tests.
                Form f = Open("PurchasePendingRpt");
                // The purchase is dated inside the range and owes 500, with its next date NULL;
                // the year id from DataAccessClass is passed as a quoted string.
                Ui.Exec("INSERT INTO PurchaseProduct(StoreId,InvoiceNo,TotalPurAmt,PurDiscount,FinalPurAmt,PurPaid,PurDue,NxtServieDt,PurDate,FYearId,UserId,Flag) SELECT StoreId,'P-NONEXT',500,0,500,0,500,NULL,CONVERT(date,'05/12/2026',103),'" + new DataAccessClass().FYearId + "',1,'A' FROM SupplierMaster WHERE StoreName=N'KIRAN SUPPLIES'");
                try
                {
                    Ui.Click(f, "btnGenerateReport");
                    string[] due = Col(Grid(f), "PENDING AMOUNT");
                    // Two pending rows are expected: P-2 with 1000 and the new one with 500, and
                    // the 500 picks the row to check.
                    Assert.Equal(2, due.Length);
                    // Col turns a null or DBNull cell into an empty string, which is what the
                    // missing next date must yield.
                    Assert.Equal("", Col(Grid(f), "NEXT DATE")[Array.IndexOf(due, "500")]);
                }
                finally
                {
                    Ui.Exec("DELETE FROM PurchaseProduct WHERE InvoiceNo='P-NONEXT'");
                }
                f.Close();
            });
        }

        [Fact]
        public void PurchaseOrderReportKeepsToTheChosenYear()
        {
            Ui.Run(() =>
            {
                Form f = Open("PurchaseOrderReport", "SUPPLIER NAME");
                string fy = new DataAccessClass().FYearId;
                // PO-OLD is added once, in the year after the current one, with an id one above
                // the highest order id; choosing the current year must leave it out.
                if (Ui.Scalar("SELECT COUNT(*) FROM PurchaseOrder WHERE InvoiceNo='PO-OLD'") == "0")
                    Ui.Exec("INSERT INTO PurchaseOrder(PPId,StoreId,InvoiceNo,FinalPurAmt,PurAmtDue,Transdate,FYearId,UserId,Flag) SELECT MAX(PPId)+1,MAX(StoreId),'PO-OLD',100,100,CONVERT(date,'15/11/2026',103)," + fy + "+1,1,'A' FROM PurchaseOrder");
                Ui.Find<ComboBox>(f, "cbFinancialYear").SelectedValue = fy;
                Ui.Click(f, "btnGenerateReport");
                Assert.Equal(Po, Col(Grid(f), "PO NUMBER"));
                // The supplier name set here is that of the lowest store id holding an order, and
                // the details print must then carry a GstPurchase table.
                Ui.Find<ComboBox>(f, "txtCustomerName").Text = Ui.Scalar("SELECT StoreName FROM SupplierMaster WHERE StoreId=(SELECT MIN(StoreId) FROM PurchaseOrder)");
                Assert.NotNull(Printed(() => Ui.Click(f, "btndetails"), "PurchaseWithDetailsReport.rpt").Tables["GstPurchase"]);
                f.Close();
            });
        }

        // ---- accounts ----
        [Fact]
        public void ProfitAndLossSumsTheHeads()
        {
            Ui.Run(() =>
            {
                // PLBLsheet takes its range in txtstartdt and txtenddt, which are set directly
                // here.
                Form f = Open("PLBLsheet");
                Ui.Find<DateTimePicker>(f, "txtstartdt").Value = new DateTime(2026, 12, 1);
                Ui.Find<DateTimePicker>(f, "txtenddt").Value = new DateTime(2026, 12, 10);
                DataRow r = Printed(() => Ui.Click(f, "btnPrint"), "ProfitLoss_BalanceSheetRpt.rpt").Tables[0].Rows[0];
                // Row 0 pairs a credit head with a debit head: SERVICE INCOME 1000 is 700 + 300 in
                // range, and SHOP RENT 450 leaves out the 999 entered after the range. The values
                // compare as boxed ints, so the column types must be int too.
                Assert.Equal(new object[] { "SERVICE INCOME", 1000, "SHOP RENT", 450 }, r.ItemArray);
                f.Close();
            });
        }

        [Fact]
        public void ProfitAndLossShowsTheSalesPurchasesAndSalaryTheScreensPost()
        {
            Ui.Run(() =>
            {
                // pl opens a fresh PLBLsheet and returns the first table its print received, so
                // the before and after figures are read the same way.
                Func<DataTable> pl = () => Printed(() => Ui.Click(Open("PLBLsheet"), "btnPrint"), "ProfitLoss_BalanceSheetRpt.rpt").Tables[0];
                DataTable before = pl();
                Data.Customer("PL CUSTOMER");
                Data.Product("PL CEMENT", 10, 100);
                Data.SaveGstBill("PL CUSTOMER", "PL CEMENT", 2, "CREDIT", "0");
                PurchaseTests.Supplier("PL SUPPLIER");
                PurchaseTests.Product("PL ROD", 10, 100);
                // Buy saves a purchase of 3 units through the purchase screen and returns that
                // screen, which is closed at once.
                PurchaseTests.Buy("PL SUPPLIER", "PL-INV-1", "PL ROD", 3).Close();
                // An employee with a monthly salary of 400 and one unpaid attendance day gives the
                // salary screen something to pay.
                Ui.Exec("INSERT INTO employee(ename,Doj,Etype,SalaryType) VALUES(N'PL WORKER',GETDATE(),N'HELPER',N'MONTH WISE')");
                Ui.Exec("INSERT INTO salarySet(eid,Etype,salary) SELECT MAX(eid),N'HELPER',400 FROM employee");
                Ui.Exec("INSERT INTO Attendance(eid,date,PresentyFlag,TotalHr,amt,flag) SELECT MAX(eid),'2026-08-03',N'P',N'08:00',400,N'Unpaid' FROM employee");
                // The salary screen is shown as an MDI child of the logged-in parent, and DoEvents
                // lets it finish loading before its controls are set.
                Form s = new PaymentOfsalary { MdiParent = Ui.LogIn(), WindowState = FormWindowState.Normal };
                s.Show(); Application.DoEvents();
                Ui.Find<RadioButton>(s, "rdMonthwise").Checked = true;
                Ui.Find<DateTimePicker>(s, "dtpFrom").Value = new DateTime(2026, 8, 1);
                Ui.Find<DateTimePicker>(s, "dtpTo").Value = new DateTime(2026, 8, 28);
                Ui.Click(s, "btnSearch");
                // Searching the month-wise span that holds the attendance day, then saving, posts
                // the salary.
                Ui.Click(s, "btnSave");
                s.Close();
                DataTable after = pl();
                // Taking differences keeps other tests' postings out of the figures: 236 for the
                // two-unit bill, 300 for the three units bought and 400 for the salary.
                Assert.Equal(new[] { 236, 300, 400 }, new[] { "SALES", "PURCHASE", "SALARY" }.Select(h => Figure(after, h) - Figure(before, h)));
            });
        }

        [Fact]
        public void BalanceSheetListsAHeadSortedAfterTwoHeadsWithNothingInTheRange()
        {
            Ui.Run(() =>
            {
                Form f = Open("PLBLsheet");
                string fy = new DataAccessClass().FYearId;
                // Heads under main heads 1 and 2 have entries only in the year before, head 3 in the range.
                foreach (string[] h in new[] { new[] { "1", "15/11/2025" }, new[] { "2", "16/11/2025" }, new[] { "3", "05/12/2026" } })
                {
                    // Main ids 91, 92 and 93 come from prefixing 9 to each index, and each main
                    // head gets one Liability head and one Assests head.
                    Ui.Exec("INSERT INTO MainHead(MainId,Mainhead) VALUES(9" + h[0] + ",N'AA" + h[0] + " HEADS')");
                    foreach (string t in new[] { "Liability", "Assests" })
                    {
                        Ui.Exec("INSERT INTO SubHead(MainId,Subhead,Acchead,Acctype,Transdt,Action,OpeningBal,Advance,OpenBal) VALUES(9" + h[0] + ",N'BS " + t + " " + h[0] + "','Balancesheet','" + t + "',GETDATE(),'ON','0','0','0')");
                        // The amount is 6, the index and 0 written together, giving 610, 620 and
                        // 630. The entry attaches to the newest head, so it must follow that
                        // head's insert, and it carries the current year id whatever its date.
                        Ui.Exec("Insert into DayBook(SubId,AccType,Amount,Paymode,Remark,EntryType,TransDt,FYearID,UserID,Flag) values((SELECT MAX(SubId) FROM SubHead),'Credit','6" + h[0] + "0','By Cash','Entry','Daybook',CONVERT(date,'" + h[1] + "',103),'" + fy + "','1','A')");
                    }
                }
                Ui.Find<DateTimePicker>(f, "txtstartdt").Value = new DateTime(2026, 12, 1);
                Ui.Find<DateTimePicker>(f, "txtenddt").Value = new DateTime(2026, 12, 10);
                // Of the printed tables only the balance sheet has a Liability column; Single also
                // asserts there is just one such table.
                DataTable bs = Printed(() => Ui.Click(f, "btnPrint"), "ProfitLoss_BalanceSheetRpt.rpt").Tables.Cast<DataTable>().Single(t => t.Columns.Contains("Liability"));
                // Head 3's 630 must show on the liability side by AccountName and on the asset
                // side by Subhead, although heads 1 and 2, sorted before it, have nothing in
                // range.
                Assert.Contains(bs.Rows.Cast<DataRow>(), r => "BS Liability 3".Equals(r["AccountName"]) && 630.Equals(r["Liability"]));
                Assert.Contains(bs.Rows.Cast<DataRow>(), r => "BS Assests 3".Equals(r["Subhead"]) && 630.Equals(r["Assests"]));
                f.Close();
            });
        }

        [Fact]
        public void BalanceSheetShowsAHeadsAmountInTheYearBefore()
        {
            Ui.Run(() =>
            {
                Form f = Open("PLBLsheet");
                string fy = new DataAccessClass().FYearId;
                // Heads under main head 4 have 640 in the year before the range and 650 in it.
                Ui.Exec("INSERT INTO MainHead(MainId,Mainhead) VALUES(94,N'AA4 HEADS')");
                foreach (string t in new[] { "Liability", "Assests" })
                {
                    Ui.Exec("INSERT INTO SubHead(MainId,Subhead,Acchead,Acctype,Transdt,Action,OpeningBal,Advance,OpenBal) VALUES(94,N'BS " + t + " 4','Balancesheet','" + t + "',GETDATE(),'ON','0','0','0')");
                    foreach (string[] e in new[] { new[] { "640", "15/11/2025" }, new[] { "650", "05/12/2026" } })
                    {
                        // Each head gets 640 dated in the year before the range and 650 dated
                        // inside it.
                        Ui.Exec("Insert into DayBook(SubId,AccType,Amount,Paymode,Remark,EntryType,TransDt,FYearID,UserID,Flag) values((SELECT MAX(SubId) FROM SubHead),'Credit','" + e[0] + "','By Cash','Entry','Daybook',CONVERT(date,'" + e[1] + "',103),'" + fy + "','1','A')");
                    }
                }
                Ui.Find<DateTimePicker>(f, "txtstartdt").Value = new DateTime(2026, 12, 1);
                Ui.Find<DateTimePicker>(f, "txtenddt").Value = new DateTime(2026, 12, 10);
                DataTable bs = Printed(() => Ui.Click(f, "btnPrint"), "ProfitLoss_BalanceSheetRpt.rpt").Tables.Cast<DataTable>().Single(t => t.Columns.Contains("Liability"));
                // The earlier entry must feed the Pre columns and the in-range entry the current
                // columns.
                Assert.Contains(bs.Rows.Cast<DataRow>(), r => "BS Liability 4".Equals(r["AccountName"]) && 640.Equals(r["PreLiability"]) && 650.Equals(r["Liability"]));
                Assert.Contains(bs.Rows.Cast<DataRow>(), r => "BS Assests 4".Equals(r["Subhead"]) && 640.Equals(r["PreAssests"]) && 650.Equals(r["Assests"]));
                f.Close();
            });
        }

        [Fact]
        public void BalanceSheetOfARangeInFebruaryShowsTheYearBefore()
        {
            Ui.Run(() =>
            {
                Form f = Open("PLBLsheet");
                string fy = new DataAccessClass().FYearId;
                // Heads under main head 5 have 660 in the year before (2025-26) and 670 in February 2027.
                Ui.Exec("INSERT INTO MainHead(MainId,Mainhead) VALUES(95,N'AA5 HEADS')");
                foreach (string t in new[] { "Liability", "Assests" })
                {
                    Ui.Exec("INSERT INTO SubHead(MainId,Subhead,Acchead,Acctype,Transdt,Action,OpeningBal,Advance,OpenBal) VALUES(95,N'BS " + t + " 5','Balancesheet','" + t + "',GETDATE(),'ON','0','0','0')");
                    foreach (string[] e in new[] { new[] { "660", "15/11/2025" }, new[] { "670", "05/02/2027" } })
                    {
                        Ui.Exec("Insert into DayBook(SubId,AccType,Amount,Paymode,Remark,EntryType,TransDt,FYearID,UserID,Flag) values((SELECT MAX(SubId) FROM SubHead),'Credit','" + e[0] + "','By Cash','Entry','Daybook',CONVERT(date,'" + e[1] + "',103),'" + fy + "','1','A')");
                    }
                }
                // The range falls early in the next calendar year; the 660 entry must still feed
                // the Pre columns and the 670 entry the current ones.
                Ui.Find<DateTimePicker>(f, "txtstartdt").Value = new DateTime(2027, 2, 1);
                Ui.Find<DateTimePicker>(f, "txtenddt").Value = new DateTime(2027, 2, 10);
                DataTable bs = Printed(() => Ui.Click(f, "btnPrint"), "ProfitLoss_BalanceSheetRpt.rpt").Tables.Cast<DataTable>().Single(t => t.Columns.Contains("Liability"));
                Assert.Contains(bs.Rows.Cast<DataRow>(), r => "BS Liability 5".Equals(r["AccountName"]) && 660.Equals(r["PreLiability"]) && 670.Equals(r["Liability"]));
                Assert.Contains(bs.Rows.Cast<DataRow>(), r => "BS Assests 5".Equals(r["Subhead"]) && 660.Equals(r["PreAssests"]) && 670.Equals(r["Assests"]));
                f.Close();
            });
        }

        // A head's figure in the P&L: credit heads on the left (AccountName), debit heads on the right (Subhead).
        static int Figure(DataTable t, string head)
        {
            // Scans rows in order and returns the first match. A head found neither as AccountName
            // nor as Subhead yields 0, so a head missing before a posting counts its whole later
            // figure. The casts expect int columns.
            foreach (DataRow r in t.Rows)
            {
                if (head.Equals(r["AccountName"])) return (int)r["Credit"];
                if (head.Equals(r["Subhead"])) return (int)r["Debit"];
            }
            return 0;
        }

        [Fact]
        public void AttendanceReportCountsTheDays()
        {
            Ui.Run(() =>
            {
                // No Generate click is made, so the grid is filled as the screen opens; two
                // present days at 500 each give 2 days and 1000.
                Form f = Open("AttendanceReportDayWise");
                DataGridViewRow r = Grid(f, "dataGridView1").Rows.Cast<DataGridViewRow>().Single(x => Convert.ToString(x.Cells["Emp Name"].Value) == "RAMESH");
                Assert.Equal("2", Convert.ToString(r.Cells["Total Attendance"].Value));
                Assert.Equal("1000", Convert.ToString(r.Cells["Total Salary"].Value));
                f.Close();
            });
        }

        [Fact]
        public void LoadSheetScrollsToItsTickColumnWhenWiderThanTheWindow()
        {
            Ui.Run(() =>
            {
                // Mono's font scales the window as laid out past a 1366 px screen; its panel must scroll.
                Form m = Ui.LogIn();
                m.WindowState = FormWindowState.Normal;
                // The parent is shrunk to a 1366 × 768 window and restored to maximized at the
                // end.
                m.Bounds = new System.Drawing.Rectangle(0, 0, 1366, 768);
                Form f = Open("BillWiseLoadSheet");
                Panel main = Ui.Find<Panel>(f, "mainPanel");
                // Passes when the item panel's right edge fits within the main panel's client
                // width, or when the main panel shows a horizontal scroll bar.
                Assert.True(Ui.Find<Panel>(f, "panelItemControls").Right <= main.ClientSize.Width || main.HorizontalScroll.Visible);
                f.Close();
                m.WindowState = FormWindowState.Maximized;
            });
        }

        // ---- rules ----
        [Fact]
        public void ADateRangeKeepsTheBillsOfItsFirstAndLastDay()
        {
            Ui.Run(() =>
            {
                Form f = Open("BillRpt", "DATE");
                ReportData.Range(f, "01/12/2026", "01/12/2026");
                Ui.Click(f, "btnGenerateReport");
                // A one-day range on the first day keeps the first bill, which is stored with a
                // morning time.
                Assert.Equal(new[] { B[0] }, Col(Grid(f), "BILL NO"));
                // The credit paid and opening balance totals keep to the range as well: ASHA STORES'
                // cash bill, her opening balance of 0 and its payment of 50.
                Assert.Equal("0|0|50", Text(f, "lblTotalAmtCredit") + "|" + Text(f, "lblTotalOpenBal") + "|" + Text(f, "lblTotalOpenBalPaid"));
                // A one-day range on the last day keeps the credit bill although it is stored with
                // an evening time, so the end of the range must cover the whole day.
                ReportData.Range(f, "10/12/2026", "10/12/2026");
                Ui.Click(f, "btnGenerateReport");
                Assert.Equal(new[] { B[1] }, Col(Grid(f), "BILL NO"));
                Assert.Equal("1000|0|0", Text(f, "lblTotalAmtCredit") + "|" + Text(f, "lblTotalOpenBal") + "|" + Text(f, "lblTotalOpenBalPaid"));
                // MONTH WISE groups both bills of the range into one row of 3540.
                Ui.Find<ComboBox>(f, "cbFillterBy").Text = "MONTH WISE";
                ReportData.Range(f, "01/12/2026", "10/12/2026");
                Ui.Click(f, "btnGenerateReport");
                Assert.Equal(new[] { "3540" }, Col(Grid(f), "FINAL BILLAMT"));
                f.Close();
            });
        }

        // The day, month and year layouts group the bills of a customer or a user, and ask for
        // another criterion where they have no condition instead of listing every bill of every day.
        [Fact]
        public void GroupedBillReportsKeepToTheirCriterion()
        {
            Ui.Run(() =>
            {
                Form f = Open("BillRpt", "DATE AND CUSTOMER NAME");
                Ui.Find<ComboBox>(f, "cbFillterBy").Text = "DATE WISE";
                Ui.Find<ComboBox>(f, "txtCustomerName").Text = "ASHA STORES";
                Ui.Click(f, "btnGenerateReport");
                // Date-wise for the first customer gives one row of 1180, its live cash bill in
                // range; its cancelled bill and its earlier bill stay out.
                Assert.Equal(new[] { "1180" }, Col(Grid(f), "FINAL BILLAMT"));
                Assert.Equal("1180", Text(f, "lblTotalAmt"));
                Ui.Find<ComboBox>(f, "cbFillterBy").Text = "MONTH WISE";
                Ui.Find<ComboBox>(f, "cbSearchCriteria").Text = "DATE AND USER NAME";
                Ui.Find<ComboBox>(f, "txtCustomerName").Text = "admin";
                Ui.Click(f, "btnGenerateReport");
                // Month-wise for user admin groups both bills in range into 3540.
                Assert.Equal(new[] { "3540" }, Col(Grid(f), "FINAL BILLAMT"));
                Assert.Equal("3540", Text(f, "lblTotalAmt"));
                Ui.Find<ComboBox>(f, "cbFillterBy").Text = "DATE WISE";
                Ui.Find<ComboBox>(f, "cbSearchCriteria").Text = "PRODUCT NAME";
                ReportData.Range(f, "01/12/2026", "01/12/2026");
                // The product criterion with no product under DATE WISE must raise the message and
                // leave the grid empty.
                Ui.Messages.Clear();
                Ui.Click(f, "btnGenerateReport");
                Assert.Contains("Please Change Search Criteria", string.Join(" | ", Ui.Messages));
                Assert.Empty(Col(Grid(f), "FINAL BILLAMT"));
                f.Close();
            });
        }

        // Bill numbers start again each year: a bill of the next year numbered as the credit bill
        // adds none of its lines to the credit bill's quantity.
        [Fact]
        public void ACreditBillCountsOnlyItsOwnYearsLines()
        {
            Ui.Run(() =>
            {
                Form f = Open("BillRpt", "DATE AND CREDIT");
                // next is the year id after the current one; the bill inserted for it reuses the
                // credit bill's number and has 3 units on its line.
                string next = (int.Parse(new DataAccessClass().FYearId) + 1).ToString();
                Ui.Exec("INSERT INTO Bill(BillNo,Custid,Totalbillamt,Billdiscount,Finalbillamt,Billpaid,Billdue,Billdate,StateType,FYearId,Userid,BillType,PaymentMode,Flag) VALUES(N'" + B[1] + "',(SELECT Custid FROM CustomerMaster WHERE Custname=N'ASHA STORES'),354,0,354,354,0,CONVERT(DATETIME,'10/12/2027',103),'IN STATE'," + next + ",1,'Bill','CASH','A')");
                Ui.Exec("INSERT INTO BillDtls(BillNo,Itemname,qty,UOM,PricePerUnit,total,discount,taxableAmt,HSN,GSTrate,GSTamt,TotalAmt,FYearId,UserId,Flag) VALUES(N'" + B[1] + "',N'CEMENT BAG',3,'NOS',100,300,0,300,'2523',18,54,354," + next + ",1,'A')");
                try
                {
                    Ui.Click(f, "btnGenerateReport");
                    Assert.Equal(new[] { B[1] }, Col(Grid(f), "BILL NO"));
                    // TOTAL QTY stays at 10, the credit bill's own line, rather than 13.
                    Assert.Equal(new[] { "10" }, Col(Grid(f), "TOTAL QTY"));
                }
                finally
                {
                    // Details go before bills, and both deletions take every row of that next
                    // year.
                    Ui.Exec("DELETE FROM BillDtls WHERE FYearId=" + next);
                    Ui.Exec("DELETE FROM Bill WHERE FYearId=" + next);
                }
                f.Close();
            });
        }

        [Fact]
        public void ACancelledBillIsNotListed()
        {
            Ui.Run(() =>
            {
                // Each screen is opened, generated and closed in turn; the non-GST screen is
                // checked against its own cancelled bill and the other two against the cancelled
                // GST bill.
                foreach (string name in new[] { "BillRpt", "BillRptWithoutGST", "BillWiseLoadSheet" })
                {
                    Form f = Open(name);
                    Ui.Click(f, "btnGenerateReport");
                    Assert.DoesNotContain(name == "BillRptWithoutGST" ? N[2] : B[2], Col(Grid(f), "BILL NO"));
                    f.Close();
                }
            });
        }

        // ---- helpers ----
        static Form Open(string name, string criterion = null)
        {
            // ReportData.Open logs in and runs the seed before the screen is created.
            Form f = ReportData.Open(name);
            if (criterion != null)
            {
                // The criterion is set before the range and before the caller generates.
                Ui.Find<ComboBox>(f, "cbSearchCriteria").Text = criterion;
            }
            // If setting the default range throws InvalidOperationException, the screen is
            // returned with the dates it opened with.
            try { ReportData.Range(f, "01/12/2026", "10/12/2026"); } catch (InvalidOperationException) { }
            // Messages raised while opening are dropped, so a test's message checks see only what
            // its own clicks raised.
            Ui.Messages.Clear();
            return f;
        }

        static DataGridView Grid(Form f, string name = "dataGridViewReport")
        {
            // Most screens keep their grid in dataGridViewReport; others pass the grid's name.
            return Ui.Find<DataGridView>(f, name);
        }

        static string[] Col(DataGridView g, string col)
        {
            // Skips the blank new-row placeholder and trims each value; Convert.ToString gives an
            // empty string for a null or DBNull cell.
            return g.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).Select(r => Convert.ToString(r.Cells[col].Value).Trim()).ToArray();
        }

        static string Text(Form f, string label)
        {
            return Ui.Find<Label>(f, label).Text;
        }

        // Clicks a grid cell as a person does (CellClick, or CellContentClick for link-like cells).
        static void Cell(DataGridView g, string col, int row, bool content = false)
        {
            // The column index comes from the column's name, and row indexes the grid's current
            // rows, which may have been regenerated since the last read.
            var e = new DataGridViewCellEventArgs(g.Columns[col].Index, row);
            // The protected OnCellContentClick or OnCellClick method is invoked by reflection, so
            // the grid raises the same event its handlers get from a real click.
            typeof(DataGridView).GetMethod(content ? "OnCellContentClick" : "OnCellClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(g, new object[] { e });
            // DoEvents lets forms or messages the handler started finish before the caller checks
            // them.
            Application.DoEvents();
        }

        // The data set the report stand-in was given by the viewer the action opened.
        static DataSet Printed(Action action, string report)
        {
            // Earlier viewers are closed first so the one found afterwards is the one this action
            // opened; SingleOrDefault throws if two are open.
            Close<ReportViewer>();
            action();
            ReportViewer v = Application.OpenForms.OfType<ReportViewer>().SingleOrDefault();
            // The failure message carries the raised messages, which tell why no viewer came up.
            Assert.True(v != null, "no report viewer opened: " + string.Join(" | ", Ui.Messages));
            // The report document is taken from the ReportSource of the single CrystalReportViewer
            // inside the viewer form.
            var doc = (ReportDocument)Ui.All(v).OfType<CrystalDecisions.Windows.Forms.CrystalReportViewer>().Single().ReportSource;
            if (report != null)
            {
                // Backslashes become forward slashes, so the suffix check works on either path
                // form.
                Assert.EndsWith(report, doc.FileName.Replace('\\', '/'));
            }
            var ds = new DataSet();
            // A non-public AllTables method of ReportDocument is called with an empty argument and
            // yields pairs of names and tables.
            foreach (var t in (System.Collections.Generic.IEnumerable<System.Collections.Generic.KeyValuePair<string, DataTable>>)typeof(ReportDocument).GetMethod("AllTables", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(doc, new object[] { "" }))
            {
                // Each table is copied, since a DataTable cannot belong to two DataSets, and the
                // copy stays independent once the viewer closes.
                DataTable c = t.Value.Copy();
                // An empty or repeated name becomes T plus the set's current count: names "", Bill
                // and Bill give T0, Bill and T2.
                c.TableName = ds.Tables.Contains(t.Key) || t.Key == "" ? "T" + ds.Tables.Count : t.Key;
                ds.Tables.Add(c);
            }
            v.Close();
            return ds;
        }

        // Answers the Save As dialog an export opens with a new file, and returns its name.
        static string SaveAs(Action action)
        {
            // Each call gets a unique temp file ending in .csv, so it matches the dialog's file
            // name box.
            string file = Path.Combine(Path.GetTempPath(), "report-" + Guid.NewGuid().ToString("N") + ".csv");
            // A WinForms timer ticks on the UI thread, so it keeps firing while the action blocks
            // inside the modal dialog.
            var t = new Timer { Interval = 100 };
            t.Tick += delegate
            {
                Form d = Application.OpenForms.Cast<Form>().FirstOrDefault(x => x.Visible && x.Text == "Save As");
                // Each tick does nothing until a visible form titled Save As exists among the open
                // forms.
                if (d == null) return;
                // The timer is stopped before answering, so the dialog is answered only once.
                t.Stop();
                // The file name box is taken as the first combo box whose text ends in .csv; its
                // text is replaced with the temp path before Save is clicked.
                Ui.All(d).OfType<ComboBox>().First(c => c.Text.EndsWith(".csv")).Text = file;
                Ui.All(d).OfType<Button>().First(b => b.Text == "Save").PerformClick();
            };
            t.Start();
            action();
            // If no dialog ever appeared, the file was never written, and reading it fails in the
            // caller.
            t.Dispose();
            return file;
        }

        static void Close<T>() where T : Form
        {
            // ToList takes a snapshot, because closing a form changes Application.OpenForms during
            // the loop.
            foreach (T x in Application.OpenForms.OfType<T>().ToList()) x.Close();
        }
    }

    // Rows shaped as the bill, purchase, payment, voucher and delivery note screens write them.
    public static class ReportData
    {
        // Numbers as the screens give them (one above the highest used): GST bills, non-GST bills,
        // delivery notes, vouchers, purchase orders.
        public static string[] B = new string[5], N = new string[3], Dn = new string[3], V = new string[3], Po = new string[2];
        /// <summary>
        /// Cn is the seeded credit note number; fy is the current year id that Ensure reads, and st
        /// is the seeded supplier's StoreId.
        /// </summary>
        public static string Cn;
        static string fy, st;
        /// <summary>
        /// Returns one above the largest numeric value in a column: TRY_CONVERT turns non-numeric
        /// text into NULL, which MAX ignores, and ISNULL gives 1 for an empty table. With 5, 7 and
        /// X stored, it returns 8.
        /// </summary>
        static string Next(string col, string table) { return Ui.Scalar("SELECT ISNULL(MAX(TRY_CONVERT(int," + col + ")),0)+1 FROM " + table); }
        /// <summary>
        /// Every seed statement passes through X, so the {fy} placeholder becomes the current year
        /// id.
        /// </summary>
        static void X(string sql) { Ui.Exec(sql.Replace("{fy}", fy)); }
        /// <summary>
        /// Style 103 reads the string as day/month/year.
        /// </summary>
        static string D(string ddMMyyyy) { return "CONVERT(date,'" + ddMMyyyy + "',103)"; }

        public static Form Open(string name)
        {
            // Logging in gives the MDI parent whose OpenForm creates the screen.
            MDIParent main = Ui.LogIn();
            Ensure();
            // OpenForm is non-public and takes the form's class name, so it is reached by
            // reflection.
            typeof(MDIParent).GetMethod("OpenForm", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(main, new object[] { name });
            Application.DoEvents();
            // Returns the first child of that type, so callers close a screen before opening
            // another of the same type.
            return main.MdiChildren.First(x => x.GetType().Name == name);
        }

        public static void Range(Form f, string from, string to)
        {
            // With a null provider ParseExact uses the current culture, so the slash stands for
            // that culture's date separator and the year is read in its calendar.
            Ui.Find<DateTimePicker>(f, "dateTimePickerFromDate").Value = DateTime.ParseExact(from, "dd/MM/yyyy", null);
            Ui.Find<DateTimePicker>(f, "dateTimePickerToDate").Value = DateTime.ParseExact(to, "dd/MM/yyyy", null);
        }

        static void Ensure()
        {
            // fy is refreshed on every call, even when the seed is skipped.
            fy = new DataAccessClass().FYearId;
            // The first seeded customer's presence marks the whole seed as done; in that case
            // nothing is inserted and the number arrays keep whatever they hold.
            if (Ui.Scalar("SELECT COUNT(*) FROM CustomerMaster WHERE Custname=N'ASHA STORES'") != "0") return;
            // Each entry joins a name and a contact number with ',' so that one concatenation
            // fills both columns of VALUES(N'...').
            foreach (string c in new[] { "ASHA STORES','9000000001", "BHARAT TRADERS','9000000002" })
            {
                X("INSERT INTO CustomerMaster(Custname,Contno,Custadd,Transdate,UserId,CustType) VALUES(N'" + c + "',N'Pune',GETDATE(),1,'REGULAR')");
                X("INSERT INTO CustomerOpening(Custid,OpeningBal,OpenBal,FYearId,UserId) VALUES((SELECT MAX(CustId) FROM CustomerMaster),'0','0','{fy}','1')");
                X("INSERT INTO NonGSTCustomerOpening(Custid,OpeningBal,OpenBal,FYearId,UserId) VALUES((SELECT MAX(CustId) FROM CustomerMaster),'0','0','{fy}','1')");
            }
            // b is derived as a + 1, so the second customer's id must directly follow the first's.
            int a = int.Parse(Ui.Scalar("SELECT Custid FROM CustomerMaster WHERE Custname=N'ASHA STORES'")), b = a + 1;
            X("Insert Into SupplierMaster(StoreName,Contno,StoreAdd,Transdate,Userid) VALUES(N'KIRAN SUPPLIES','9100000001',N'Nashik',GETDATE(),'1')");
            st = Ui.Scalar("SELECT MAX(StoreId) FROM SupplierMaster");
            X("Insert Into supplierOpening(StoreId,OpeningBal,Advance,OpenBal,FYearId,Userid) VALUES(" + st + ",'0','0','0','{fy}','1')");
            X("INSERT INTO ProductDtls(Itemname,Stock,PricePerUnit,UOM,HSN,GST,FYearId,SalePrice,UserId) VALUES(N'CEMENT BAG',100,100,'NOS','2523',18,'{fy}',100,1)");
            X("INSERT INTO ProductDtls(Itemname,Stock,PricePerUnit,UOM,HSN,GST,FYearId,SalePrice,UserId) VALUES(N'STEEL ROD',100,200,'NOS','7214',18,'{fy}',200,1)");
            // GST bills: 1 early on the first day, 2 late on the last day, 3 cancelled, 4 and 5 outside.
            Bill(0, a, "01/12/2026 09:15:00 AM", "CEMENT BAG", 10, 100, 1180, "CASH", "A");
            Bill(1, b, "10/12/2026 06:30:00 PM", "STEEL ROD", 10, 200, 2360, "CREDIT", "A");
            Bill(2, a, "05/12/2026 11:00:00 AM", "CEMENT BAG", 5, 100, 590, "CASH", "R");
            Bill(3, a, "30/11/2026 10:00:00 AM", "CEMENT BAG", 2, 100, 236, "CASH", "A");
            Bill(4, b, "11/12/2026 10:00:00 AM", "STEEL ROD", 1, 200, 236, "CASH", "A");
            // A payment of 1000 on bill 2 (the BillPayment screen's statements), leaving 1360.
            X("update Bill set Billpaid=  '1000',Billdue='1360',RemainCrAmt='0' where Billno=N'" + B[1] + "' and FYearId='{fy}'");
            X("Insert into SaleReceiptDtls(SaleRecId,Billno,Custid,Billpaid,Receptdate,PaymentMode,BankDtls,ChequeDtls,FYearId,UserId,Remark) values('" + Next("SaleRecId", "SaleReceiptDtls") + "','" + B[1] + "','" + b + "','1000'," + D("12/12/2026") + ",'CASH',N'',N'','{fy}','1',N'')");
            // An opening-balance payment of 50 by ASHA STORES (BillNo 0), its latest receipt.
            X("Insert into SaleReceiptDtls(SaleRecId,Billno,Custid,Billpaid,Receptdate,PaymentMode,BankDtls,ChequeDtls,FYearId,UserId,Remark,IntRemark) values('" + Next("SaleRecId", "SaleReceiptDtls") + "',0,'" + a + "','50'," + D("10/12/2026") + ",'CASH',N'',N'','{fy}','1',N'',N'')");
            // Non-GST bills: 400 paid in full, 600 with 100 paid, and a cancelled one with nothing
            // paid and so no receipt.
            NonGst(0, a, "01/12/2026", "CEMENT BAG", 4, 100, 400);
            NonGst(1, b, "10/12/2026", "STEEL ROD", 3, 200, 100);
            NonGst(2, a, "06/12/2026", "STEEL ROD", 1, 200, 0, "R");
            // P-1 (20 × 80) is paid in full, P-2 (10 × 150, final 1770) has 770 paid, and P-3 is
            // cancelled.
            Purchase("P-1", "01/12/2026", "CEMENT BAG", 20, 80, 1888, 1888, "A");
            Purchase("P-2", "10/12/2026", "STEEL ROD", 10, 150, 1770, 770, "A");
            Purchase("P-3", "04/12/2026", "STEEL ROD", 1, 150, 177, 0, "R");
            // One credit head and one debit head for the P&L; their day book entries lie on both
            // sides of the range, so only 700 + 300 and 450 fall inside it.
            X("INSERT INTO SubHead(MainId,Subhead,Acchead,Acctype,Transdt,Action,OpeningBal,Advance,OpenBal) VALUES(2,N'SERVICE INCOME','P&L','Credit'," + D("01/12/2026") + ",'ON','0','0','0')");
            X("INSERT INTO SubHead(MainId,Subhead,Acchead,Acctype,Transdt,Action,OpeningBal,Advance,OpenBal) VALUES(2,N'SHOP RENT','P&L','Debit'," + D("01/12/2026") + ",'ON','0','0','0')");
            DayBook("SERVICE INCOME", "Credit", 700, "01/12/2026");
            DayBook("SERVICE INCOME", "Credit", 300, "10/12/2026");
            DayBook("SHOP RENT", "Debit", 450, "05/12/2026");
            DayBook("SHOP RENT", "Debit", 999, "11/12/2026");
            // Delivery notes: two in range and one after it.
            Delivery(0, a, "01/12/2026", "CEMENT BAG", 5, 100);
            Delivery(1, b, "10/12/2026", "STEEL ROD", 2, 200);
            Delivery(2, a, "11/12/2026", "CEMENT BAG", 1, 100);
            X("Insert into VehicleDtls(VehcName,VehcNo,OwnerContact,OwnerAdd,OwnerName,TransDate,FYearId,UserId,Flag) values(N'TEMPO','MH14RP9001','','',N'',GETDATE(),'{fy}','1','A')");
            // Vouchers: two invoice vouchers for the customers (300 with 100 paid, 500 unpaid) and
            // a post-purchase one for the supplier, with customer id 0.
            Voucher(0, "Invoice", a, 0, "01/12/2026", "CEMENT BAG", 3, 100, 100);
            Voucher(1, "Invoice", b, 0, "10/12/2026", "STEEL ROD", 2, 250, 0);
            Voucher(2, "PostPurchase", 0, int.Parse(st), "05/12/2026", "STEEL ROD", 4, 200, 0);
            X("INSERT INTO ProjectMaster(ProjectName) VALUES(N'SITE A')");
            for (int i = 0; i < 2; i++)
            {
                // Each order's fields travel as one comma-separated string: p[0] is the id from
                // Next, p[1] the quoted number, p[2] the amount, p[3] the quoted date and p[4] the
                // quantity. Po[i] is then reset to the id alone.
                string[] p = (Po[i] = Next("PPId", "PurchaseOrder") + (i == 0 ? ",'PO-1',1180,'01/12/2026',10" : ",'PO-2',590,'10/12/2026',5")).Split(',');
                Po[i] = p[0];
                X("INSERT INTO PurchaseOrder(PPId,StoreId,Id,InvoiceNo,FinalPurAmt,PurAmtDue,StateType,Transdate,FYearId,UserId,Flag) VALUES(" + p[0] + "," + st + ",(SELECT MAX(Id) FROM ProjectMaster)," + p[1] + "," + p[2] + "," + p[2] + ",'IN STATE',CONVERT(date," + p[3] + ",103),'{fy}',1,'A')");
                // Amounts are built as text: the quantity followed by 00 gives 1000 or 500 at rate
                // 100, and quantity*18 is left for SQL to compute as 180 or 90; TotalAmt is the
                // order's 1180 or 590.
                X("INSERT INTO PurchaseOrderDtls(PPId,Itemname,Qty,UOM,PricePerUnit,Total,Discount,DiscountSlab,taxableAmt,HSN,GSTrate,GSTamt,TotalAmt,FYearId,UserId,Flag) VALUES(" + p[0] + ",N'CEMENT BAG'," + p[4] + ",'NOS',100," + p[4] + "00,0,'0'," + p[4] + "00,'2523',18," + p[4] + "*18," + p[2] + ",'{fy}',1,'A')");
            }
            // The credit note takes the next note number and points at the highest Billid among
            // rows holding the first GST bill's number.
            string cn = Cn = Next("CreditDebitNoteNo", "BillCreditDebitNote");
            // It credits 118 against a fully paid 1180 bill; its single line is one unit at 100
            // plus 18 tax.
            X("INSERT INTO BillCreditDebitNote(Billid,CreditDebitNoteNo,Custid,Totalbillamt,Billdiscount,Finalbillamt,Billpaid,Billdue,CreditDebitAmount,NxtServieDt,Billdate,CrDrDate,StateType,CrDrType,ReasonForIssuingNote,Remark,FYearId,UserId,Flag) VALUES((SELECT MAX(Billid) FROM Bill WHERE BillNo=N'" + B[0] + "')," + cn + "," + a + ",1180,0,1180,1180,0,118," + D("01/12/2026") + "," + D("01/12/2026") + "," + D("10/12/2026") + ",'IN STATE','Credit','Sales Return','',{fy},1,'A')");
            X("INSERT INTO BillDtlsCreditDebitNote(CreditDebitNoteNo,Itemname,qty,UOM,PricePerUnit,total,discount,taxableAmt,HSN,GSTrate,GSTamt,TotalAmt,FYearId,UserId,Flag) VALUES(" + cn + ",N'CEMENT BAG',1,'NOS',100,100,0,100,'2523',18,18,118,{fy},1,'A')");
            // Two milk entries of the first customer lie inside the range, with deposits of 300
            // and 240.
            X("INSERT INTO MilkEntryDtls(Custid,Qty,Ltr,Deposit,TransDt,FYEARID) VALUES(" + a + ",10,10.5,300," + D("01/12/2026") + ",{fy})");
            X("INSERT INTO MilkEntryDtls(Custid,Qty,Ltr,Deposit,TransDt,FYEARID) VALUES(" + a + ",8,8,240," + D("10/12/2026") + ",{fy})");
            // One employee with two present days at 500 each.
            X("INSERT INTO employee(ename,Doj,Etype,SalaryType) VALUES(N'RAMESH'," + D("01/04/2026") + ",'Worker','Day')");
            X("INSERT INTO Attendance(eid,date,PresentyFlag,TotalHr,amt,flag) SELECT MAX(eid)," + D("01/12/2026") + ",'P','8',500,'A' FROM employee");
            X("INSERT INTO Attendance(eid,date,PresentyFlag,TotalHr,amt,flag) SELECT MAX(eid)," + D("02/12/2026") + ",'P','8',500,'A' FROM employee");
        }

        // Bill.Save.cs generateBill: the bill, its line, and the receipt of what was paid.
        static void Bill(int i, int cust, string when, string item, double qty, double rate, double final, string mode, string flag)
        {
            // The number comes from Next over all bills and is kept in B[i] for the tests.
            string no = B[i] = Next("BillNo", "Bill");
            // A cash bill is paid in full and any other mode not at all, so the credit bill of
            // 2360 starts with 2360 due.
            double taxable = qty * rate, paid = mode == "CASH" ? final : 0;
            // The first ten characters of when are the day part, used for the date-only columns.
            string day = D(when.Substring(0, 10));
            // Billdate keeps the time of when, turned by style 121 into a yyyy-mm-dd hh:mi:ss.mmm
            // string.
            X("Insert into Bill (BillNo,Custid,Totalbillamt,Billdiscount,Finalbillamt,Billpaid,Billdue,NxtServieDt,Billdate,bankname,Chequekdtls,OtherCharges,RoundOffValue,StateType,StateName,DiscountSlab,Discountamt,FYearId,Userid,PaymentTerms,BuyerOrderNo,OrderDate,DispatchedThrough,Destination,TotalBillGstSlab,TotalBillGstAmt,Remark,BillType,PaymentMode,ItemRateGstCalculation,CalculationFieldValue,VehicleName,SubId,Salesmanid,CessGstAmt,Flag) values(N'"
              + no + "','" + cust + "','" + final + "','0','" + final + "','" + paid + "','" + (final - paid) + "'," + day + ",CONVERT(CHAR(23),CONVERT(DATETIME,'" + when + "',103),121),'','','0','0','IN STATE','MAHARASHTRA','0','0','{fy}','1','',''," + day
              + ",'','','0','0','','Bill','" + mode + "','Exclusive','',N'MH14RP9001','','0','0','" + flag + "')");
            // GSTamt is final less taxable: 1180 − 10 × 100 = 180.
            X("Insert into billDtls (BillNo,Itemname,qty,UOM,PricePerUnit,total,discount,taxableAmt,HSN,GSTrate,GSTamt,TotalAmt,DiscountPer,FYearId,UserId,ItemDesc,UnitQty,BoxSize,GSTCalculator,PcsPrice,FreeQty,Flag) values('"
              + no + "',N'" + item + "','" + qty + "',N'NOS','" + rate + "','" + taxable + "','0','" + taxable + "',N'2523','18','" + (final - taxable) + "','" + final + "','0','{fy}','1',N'','" + qty + "','0','Exclusive','0','0','" + flag + "')");
            // Only a bill with something paid gets a receipt, numbered with the bill's own number.
            if (paid > 0)
                X("Insert into SaleReceiptDtls(SaleRecId,BillNo,Custid,Billpaid,Receptdate,PaymentMode,BankDtls,ChequeDtls,FYearId,UserId,Flag) values('" + no + "','" + no + "','" + cust + "','" + paid + "'," + day + ",'" + mode + "','','','{fy}','1','" + flag + "')");
        }

        // BillWithoutGST.Save.cs generateBill (the bill date is stored as a date).
        static void NonGst(int i, int cust, string date, string item, double qty, double rate, double paid, string flag = "A")
        {
            string no = N[i] = Next("BillNo", "BillWithoutGST");
            // Final is quantity times rate with no tax, and the due is final less paid: 600 − 100
            // = 500 for the second bill.
            double final = qty * rate;
            X("Insert into BillWithoutGST (BillNo,Custid,Totalbillamt,Billdiscount,Finalbillamt,Billpaid,Billdue,NxtServieDt,Billdate,bankname,Chequekdtls,OtherCharges,RoundOffValue,Discountper,Discountamt,FYearId,Userid,VehicalNo,Flag) values(N'"
              + no + "','" + cust + "','" + final + "','0','" + final + "','" + paid + "','" + (final - paid) + "'," + D(date) + "," + D(date) + ",'','','0','0','0','0','{fy}','1',N'MH14RP9001','" + flag + "')");
            X("INSERT INTO BillDtlsWithoutGST(BillNo,Itemname,qty,UOM,PricePerUnit,total,discount,HSN,TotalAmt,DiscountSlab,FYearId,UserId,UnitQty,Flag) VALUES('" + no + "',N'" + item + "','" + qty + "','NOS','" + rate + "','" + final + "','0','','" + final + "','0','{fy}','1','" + qty + "','" + flag + "')");
            // A receipt is written only when something was paid, so the cancelled bill gets none.
            if (paid > 0)
                X("INSERT INTO SaleReceiptDtlsWithoutGST(SaleRecId,BillNo,Custid,Billpaid,Receptdate,PaymentMode,BankDtls,ChequeDtls,FYearId,UserId,Flag) VALUES('" + no + "','" + no + "','" + cust + "','" + paid + "'," + D(date) + ",'CASH','','','{fy}','1','" + flag + "')");
        }

        // Purchase.Save.cs: the purchase, its line, and the receipt of what was paid.
        static void Purchase(string inv, string date, string item, double qty, double rate, double final, double paid, string flag)
        {
            // Tax is final less taxable: for P-2, 1770 − 1500 = 270.
            double taxable = qty * rate;
            X(" Insert into PurchaseProduct (StoreId,InvoiceNo,TotalPurAmt,PurDiscount,FinalPurAmt,PurPaid,PurDue,NxtServieDt,PurDate,BankName,Chequekdtls,OtherCharges,RoundOffValue,StateType,FYearId,UserId,PurchaseType,ItemRateGstCalculation,Remark,SystemDateTime,PoId,ApproveType,PaymentMode,TotalBillDiscountPer,TotalBillDiscount,TotalGstPer,TotalGstAmt,GstType,Flag) values('" + st + "','"
              + inv + "','" + final + "','0','" + final + "','" + paid + "','" + (final - paid) + "'," + D(date) + ",Convert(date,'" + date + "',103),N'',N'','0','0','IN STATE','{fy}','1','Purchase','Exclusive',N''," + D(date) + ",'0','Approve','CASH','0','0','0','0','GST','" + flag + "')");
            // The detail row takes the highest PPId, which is the purchase inserted just before.
            X(" Insert into PurchaseProductDtls (PPId,Itemname,qty,UOM,PricePerUnit,total,discount,taxableAmt,HSN,GSTrate,GSTamt,TotalAmt,DiscountSlab,FYearId,UserId,BoxSize,WholesaleStock,PerPcsPrice,GSTCalculator,ApproveType,FreeQty,WholesalePrice,NonGststock,Flag) values((select max(PPId) from PurchaseProduct),N'"
              + item + "','" + qty + "',N'NOS','" + rate + "','" + taxable + "','0','" + taxable + "',N'', '18','" + (final - taxable) + "','" + final + "','0','{fy}','1','0',0,0,'Exclusive','Approve','0','0','0','" + flag + "')");
            // PurRecId is one above the current highest, or 1 on an empty table.
            X(" Insert into  PurReceiptDtls(PurRecId,PPId,StoreId,PurPaid,Receptdate,PaymentMode,BankDtls,ChequeDtls,FYearId,UserId,Flag,ApproveType) values((SELECT ISNULL(MAX(PurRecId),0)+1 FROM PurReceiptDtls),(select max(PPId) from PurchaseProduct),'" + st + "','" + paid + "',Convert(date,'" + date + "',103),'CASH','','','{fy}','1','" + flag + "','Approve')");
        }

        static void DayBook(string head, string type, double amt, string date)
        {
            // The head is found by name, so its SubHead row must already exist and its name must
            // be unique.
            X("Insert into DayBook(SubId,AccType,Amount,Paymode,Remark,EntryType,TransDt,FYearID,UserID,Flag) values((SELECT SubId FROM SubHead WHERE Subhead=N'" + head + "'),'" + type + "','" + amt + "','By Cash','Entry','Expense'," + D(date) + ",'{fy}','1','A')");
        }

        // DeliveryNote.cs Save.
        static void Delivery(int i, int cust, string date, string item, double qty, double rate)
        {
            // A note's total is quantity times rate: 5 × 100 = 500 for the first note.
            string no = Dn[i] = Next("DeliveryNo", "DeliveryNote");
            X("INSERT INTO DeliveryNote(DeliveryNo,Custid,OrderDate,DispatchDate,DeliveryMethod,Totalbillamt,Billdiscount,Finalbillamt,BillId,Flag,FYearID,UserId) VALUES(" + no + "," + cust + "," + D(date) + "," + D(date) + ",N'BY HAND'," + qty * rate + ",0," + qty * rate + ",0,'A',{fy},1)");
            X("INSERT INTO DeliveryDtls(DeliveryNo,ItemName,Qty,PricePerUnit,Flag,FYearID,UserId) VALUES(" + no + ",N'" + item + "'," + qty + "," + rate + ",'A',{fy},1)");
        }

        // Voucher.cs Save.
        static void Voucher(int i, string type, int cust, int store, string date, string item, double qty, double rate, double paid)
        {
            string no = V[i] = Next("VoucherNo", "Voucher");
            // The pending amount is total less paid: 3 × 100 − 100 = 200 for the first voucher.
            double total = qty * rate;
            X("INSERT INTO Voucher(VoucherNo,VoucherType,Vdate,TransDate,Custid,StoreId,VehcNo,AllMaterialName,TotalQty,TotalVocAmt,VoucherPaid,VoucherPending,BillType,Remark,Flag,FYearId,UserId) VALUES("
              + no + ",'" + type + "'," + D(date) + "," + D(date) + "," + cust + "," + store + ",'MH14RP9001',N'" + item + "'," + qty + "," + total + "," + paid + "," + (total - paid) + ",'By Cash','','A',{fy},1)");
            X("INSERT INTO VoucherDtls(VoucherNo,VoucherType,MaterialName,Qty,PricePerUnit,Total,Flag,FYearId,UserId) VALUES(" + no + ",'" + type + "',N'" + item + "'," + qty + "," + rate + "," + total + ",'A',{fy},1)");
            // The receipt's SELECT has no GROUP BY, so it returns one row even on an empty table,
            // where VRecId becomes 1.
            if (paid > 0)
                X("INSERT INTO VoucherReceiptDtls(VRecId,VoucherNo,VCustid,VoucherPaid,VReceptdate,VPaymentMode,VRemark,VFlag,FYearId,UserId) SELECT ISNULL(MAX(VRecId),0)+1,'" + no + "'," + cust + "," + paid + "," + D(date) + ",'By Cash','','A',{fy},1 FROM VoucherReceiptDtls");
        }
    }
}
