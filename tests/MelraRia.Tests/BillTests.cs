/*
 * Drives the billing screens end to end, the way a person would. Each test logs in and seeds
 * customers and products through the Data helpers. It then opens a bill from the main window's
 * menu, fills the bill's grid and fields, and presses its buttons. Finally it checks the saved
 * rows with SQL scalar queries. Open finds the menu item with Item and returns the one MDI child
 * of the asked type, Fill types the customer, bill type and item/quantity pairs, and Close shuts
 * the bill along with any report viewer its save opened. Ui.Messages gathers the message texts
 * raised along the way and is cleared at chosen points, so later asserts see only what followed.
 * Settings changed in BillConfig rows or in DataAccessClass statics are put back in finally
 * blocks, because later tests read the same settings.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace MelraRia.Tests
{
    /// <summary>
    /// The xUnit collection named "db" keeps these tests from running in parallel with each other
    /// or with other classes in that collection, since they write to the same tables and static
    /// settings.
    /// </summary>
    [Collection("db")]
    public class BillTests
    {
        /// <summary>
        /// Depth-first search of a menu tree. Each item's own text is compared, exactly and
        /// case-sensitively, before its drop-down items are searched, so the first match in menu
        /// order wins. Separators and other non-menu items are skipped by OfType. When nothing
        /// matches, the result is null, and the PerformClick in Open then throws.
        /// </summary>
        static ToolStripMenuItem Item(ToolStripItemCollection items, string text)
        {
            foreach (ToolStripMenuItem m in items.OfType<ToolStripMenuItem>())
            {
                if (m.Text == text) return m;
                // An item with no drop-down items returns null at once, so the loop moves on to
                // the next sibling.
                ToolStripMenuItem r = Item(m.DropDownItems, text);
                if (r != null) return r;
            }
            return null;
        }

        // Opens a bill from the main window's menu, as a person would after logging in.
        static T Open<T>(string menu) where T : Form
        {
            MDIParent main = Ui.LogIn();
            // Messages raised by logging in are dropped, so a test can assert that opening the
            // bill raised none of its own.
            Ui.Messages.Clear();
            Item(main.MainMenuStrip.Items, menu).PerformClick();
            // DoEvents lets the click's work, such as loading the bill form, run before the MDI
            // children are read.
            Application.DoEvents();
            // Single throws if no form of type T, or more than one, is open, so each test closes
            // its bill before opening another.
            return main.MdiChildren.OfType<T>().Single();
        }

        // Customer, bill type, then item/quantity pairs typed into the grid.
        static DataGridView Fill(Form bill, string customer, string type, params object[] items)
        {
            // DoEvents after each combo lets the form act on the new text before the next field is
            // set.
            Ui.Find<ComboBox>(bill, "cbCustName").Text = customer; Application.DoEvents();
            Ui.Find<ComboBox>(bill, "cbBillType").Text = type; Application.DoEvents();
            var g = Ui.Find<DataGridView>(bill, "dataGridViewBillGeneration");
            // Items come in pairs, so the loop runs items.Length / 2 times and an odd trailing
            // element is ignored. For example, ("PEN", 5, "BOOK", 2) fills rows 0 and 1.
            for (int i = 0; i < items.Length / 2; i++)
            {
                Data.SetCell(g, i, "ItemName", items[2 * i]);
                Data.SetCell(g, i, "Qty", items[2 * i + 1]);
            }
            // Making the row after the last filled one current (row 2 in that example) ends the
            // edit of the last line, so the form handles it before any total is read. That row
            // must already exist, such as the grid's new-row placeholder.
            g.CurrentCell = g["ItemName", items.Length / 2]; Application.DoEvents();
            return g;
        }

        static void Close(Form bill)
        {
            bill.Close();
            // ToList copies the matches first, because closing a form removes it from
            // Application.OpenForms while the loop would still be walking it. Viewers are matched
            // by type name; any left open would still be there for the next test.
            foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "ReportViewer").ToList()) f.Close();
        }

        static string Q(string sql)
        {
            // Results come back as text, so every expected value in the asserts is written as a
            // string such as "295".
            return Ui.Scalar(sql);
        }

        [Fact]
        public void GstBillFromTheMenuSavesTwoItemsWithGstLowersStockAndPrints()
        {
            Ui.Run(() =>
            {
                Ui.LogIn();
                string cust = Data.Customer("RAM TRADERS");
                Data.Product("GST PEN", 50, 10);
                Data.Product("GST BOOK", 20, 100);
                // The bill is opened after seeding, so its customer and product lists include the
                // new rows.
                var bill = Open<Bill>("GST BILL");
                // Opening the GST bill must raise no message, and a fresh bill starts on the CASH
                // customer.
                Assert.Empty(Ui.Messages);
                Assert.Equal("CASH", Ui.Find<ComboBox>(bill, "cbCustName").Text);
                Fill(bill, "RAM TRADERS", "CREDIT", "GST PEN", 5, "GST BOOK", 2);
                string no = Ui.Find<ComboBox>(bill, "cmbBillno").Text;
                // 5 pens at 10 plus 2 books at 100 make 250. With 18 percent GST on both lines,
                // 45, the final amount is 295.
                Assert.Equal("295", Ui.Find<Control>(bill, "lblFinalamt").Text);
                // Paying 100 of 295 on a credit bill should leave 195 due.
                Ui.Find<TextBox>(bill, "txtPaidamt").Text = "100";
                Ui.Click(bill, "btnSaveOnly");
                // Every collected message must be the save-and-print prompt; no warning or error
                // may appear.
                Assert.All(Ui.Messages, m => Assert.Contains("Save And Print Bill?", m));
                // The save opens a report window whose caption names the standard bill layout.
                Assert.Contains(Application.OpenForms.Cast<Form>(), f => f.Text.Contains("BillGenerateStandard"));
                Close(bill);

                // b is a shared FROM/WHERE suffix that picks the active row (Flag 'A') of this
                // bill number for this customer.
                string b = " FROM Bill WHERE BillNo='" + no + "' AND Custid=" + cust + " AND Flag='A'";
                // The three amounts are joined with "|", so a failure shows all of them in one
                // assert.
                Assert.Equal("295|100|195", Q("SELECT Finalbillamt" + b) + "|" + Q("SELECT Billpaid" + b) + "|" + Q("SELECT Billdue" + b));
                // The lines' GST adds up to 45: 9 on the pens and 36 on the books.
                Assert.Equal("45", Q("SELECT SUM(GSTamt) FROM BillDtls WHERE BillNo='" + no + "' AND Itemname LIKE 'GST %'"));
                // Stock falls by the quantities sold: 50 − 5 = 45 pens and 20 − 2 = 18 books.
                Assert.Equal("45", Q("SELECT Stock FROM ProductDtls WHERE Itemname='GST PEN'"));
                Assert.Equal("18", Q("SELECT Stock FROM ProductDtls WHERE Itemname='GST BOOK'"));
                // The part paid is booked as a sale receipt against this bill.
                Assert.Equal("100", Q("SELECT Billpaid FROM SaleReceiptDtls WHERE BillNo='" + no + "' AND Custid=" + cust));
                // The day book carries the whole 295 as a debit entry of type Bill for the
                // customer.
                Assert.Equal("295", Q("SELECT Amount FROM DayBook WHERE Custid=" + cust + " AND EntryType='Bill' AND AccType='Debit'"));
            });
        }

        // A new customer typed with an apostrophe, and an address with one: the bill is saved against that customer.
        [Fact]
        public void ABillForANewCustomerNamedWithAnApostropheIsSavedWithThatName()
        {
            Ui.Run(() =>
            {
                Ui.LogIn();
                Data.Product("QUOTE PEN", 50, 10);
                var bill = Open<Bill>("GST BILL");
                // The customer name is typed, not picked from the list, so the save has to create
                // that customer.
                Fill(bill, "O'BRIEN STORES", "CREDIT", "QUOTE PEN", 2);
                Ui.Find<TextBox>(bill, "txtAddress").Text = "ST MARY'S ROAD";
                string no = Ui.Find<ComboBox>(bill, "cmbBillno").Text;
                Ui.Click(bill, "btnSaveOnly");
                Close(bill);
                // SQL doubles the apostrophe inside the literal, so the lookup matches the name as
                // typed, with one apostrophe.
                string c = " FROM CustomerMaster WHERE Custname=N'O''BRIEN STORES'";
                // The count of 1 shows that one active bill with this number was saved under the
                // id of the customer the save created.
                Assert.Equal("ST MARY'S ROAD|1", Q("SELECT Custadd" + c) + "|" + Q("SELECT COUNT(*) FROM Bill WHERE BillNo='" + no + "' AND Flag='A' AND Custid=(SELECT Custid" + c + ")"));
                // The typed quantity of 2 reached the saved line.
                Assert.Equal("2", Q("SELECT Qty FROM BillDtls WHERE BillNo='" + no + "' AND Itemname='QUOTE PEN'"));
            });
        }

        [Fact]
        public void NonGstBillFromTheMenuSavesTwoItemsPaidInCash()
        {
            Ui.Run(() =>
            {
                Ui.LogIn();
                string cust = Data.Customer("SHAM STORES");
                // The non-GST bill reads a separate opening row per customer and financial year,
                // so one with zero balances is inserted for the current FYearId.
                Ui.Exec("INSERT INTO NonGSTCustomerOpening(CustId,OpeningBal,Advance,OpenBal,FYearId,UserId) VALUES(" + cust + ",0,0,0," + new DataAccessLayer.DataAccessClass().FYearId + ",1)");
                Data.Product("PLAIN CHALK", 40, 5);
                Data.Product("PLAIN SLATE", 10, 30);
                // Both products have their NonGststock set equal to their seeded stock.
                Ui.Exec("UPDATE ProductDtls SET NonGststock=Stock WHERE Itemname LIKE 'PLAIN %'");
                var bill = Open<BillWithoutGST>("NON GST BILL");
                // 4 chalks at 5 and 3 slates at 30 make 110, paid in cash.
                Fill(bill, "SHAM STORES", "CASH", "PLAIN CHALK", 4, "PLAIN SLATE", 3);
                string no = Ui.Find<ComboBox>(bill, "cmbBillno").Text;
                Ui.Click(bill, "btnSaveOnly");
                Assert.All(Ui.Messages, m => Assert.Contains("Save And Print Bill?", m));
                Close(bill);

                string b = " FROM BillWithoutGST WHERE BillNo='" + no + "' AND Custid=" + cust + " AND Flag='A'";
                // A cash bill leaves nothing due: 110 billed, 110 paid, 0 due.
                Assert.Equal("110|110|0", Q("SELECT Finalbillamt" + b) + "|" + Q("SELECT Billpaid" + b) + "|" + Q("SELECT Billdue" + b));
                // Both lines are stored in the non-GST detail table.
                Assert.Equal("2", Q("SELECT COUNT(*) FROM BillDtlsWithoutGST WHERE BillNo='" + no + "' AND Itemname LIKE 'PLAIN %'"));
                Assert.Equal("110", Q("SELECT Billpaid FROM SaleReceiptDtlsWithoutGST WHERE BillNo='" + no + "' AND Custid=" + cust));
                // NonGststock falls by the quantities sold: 40 − 4 = 36 chalks and 10 − 3 = 7
                // slates.
                Assert.Equal("36", Q("SELECT NonGststock FROM ProductDtls WHERE Itemname='PLAIN CHALK'"));
                Assert.Equal("7", Q("SELECT NonGststock FROM ProductDtls WHERE Itemname='PLAIN SLATE'"));
                // The save is expected to write three day book rows of type NonGSTBill for this
                // customer.
                Assert.Equal("3", Q("SELECT COUNT(*) FROM DayBook WHERE Custid=" + cust + " AND EntryType='NonGSTBill'"));
            });
        }

        [Fact]
        public void MarbleBillFromTheMenuSavesItsItemsWithTheirMeasurements()
        {
            Ui.Run(() =>
            {
                Ui.LogIn();
                string cust = Data.Customer("GANESH BUILDERS");
                Data.Product("WHITE MARBLE", 500, 60);
                Data.Product("BLACK GRANITE", 300, 90);
                var bill = Open<MarbleBill>("MARBLE BILL");
                // Fill returns the grid, so measurements can be typed on the first line
                // afterwards.
                var g = Fill(bill, "GANESH BUILDERS", "CREDIT", "WHITE MARBLE", 2, "BLACK GRANITE", 1);
                // Height and width are typed after Fill has moved away, so row 2 is made current
                // again to end this later edit.
                Data.SetCell(g, 0, "SHeight", 4);
                Data.SetCell(g, 0, "SWidth", 3);
                g.CurrentCell = g["ItemName", 2]; Application.DoEvents();
                string no = Ui.Find<ComboBox>(bill, "cmbBillno").Text;
                // The marble bill saves through btnGenerateBill rather than btnSaveOnly.
                Ui.Click(bill, "btnGenerateBill");
                Assert.All(Ui.Messages, m => Assert.Contains("Save And Print Bill?", m));
                Close(bill);

                // The typed height 4 and width 3 are stored with the marble line.
                Assert.Equal("4|3", Q("SELECT Height FROM BillDtls WHERE BillNo='" + no + "' AND Itemname='WHITE MARBLE'") + "|" + Q("SELECT Width FROM BillDtls WHERE BillNo='" + no + "' AND Itemname='WHITE MARBLE'"));
                // 2 at 60 plus 1 at 90 is 210 with no GST added, and all of it is due on credit.
                Assert.Equal("210", Q("SELECT Billdue FROM Bill WHERE BillNo='" + no + "' AND Custid=" + cust + " AND Flag='A'"));
                // Stock falls to 500 − 2 = 498 and 300 − 1 = 299.
                Assert.Equal("498", Q("SELECT Stock FROM ProductDtls WHERE Itemname='WHITE MARBLE'"));
                Assert.Equal("299", Q("SELECT Stock FROM ProductDtls WHERE Itemname='BLACK GRANITE'"));
                // The day book debit matches the bill's 210.
                Assert.Equal("210", Q("SELECT Amount FROM DayBook WHERE Custid=" + cust + " AND EntryType='Bill' AND AccType='Debit'"));
            });
        }

        [Fact]
        public void MarbleBillNewBillAfterASaveClearsWithoutErrorAndSavesTheNextNumber()
        {
            Ui.Run(() =>
            {
                Ui.LogIn();
                Data.Customer("SAI TILES");
                Data.Product("PINK MARBLE", 100, 40);
                var bill = Open<MarbleBill>("MARBLE BILL");
                Fill(bill, "SAI TILES", "CASH", "PINK MARBLE", 1);
                // The bill number is parsed to an int so the next number can be worked out.
                int no = Convert.ToInt32(Ui.Find<ComboBox>(bill, "cmbBillno").Text);
                Ui.Click(bill, "btnGenerateBill");
                // Messages from the first save are cleared, so the new-bill click is checked on
                // its own.
                Ui.Messages.Clear();

                Ui.Click(bill, "btnNewBill");
                // Clearing the form after a save must raise no message and move to the next
                // number.
                Assert.Empty(Ui.Messages);
                Assert.Equal((no + 1).ToString(), Ui.Find<ComboBox>(bill, "cmbBillno").Text);
                // The same customer is billed again, this time for 2.
                Fill(bill, "SAI TILES", "CASH", "PINK MARBLE", 2);
                Ui.Click(bill, "btnGenerateBill");
                Close(bill);
                // Both saves take from stock: 100 − 1 − 2 = 97.
                Assert.Equal("97", Q("SELECT Stock FROM ProductDtls WHERE Itemname='PINK MARBLE'"));
                // The second bill is 2 at 40 = 80, with no GST added.
                Assert.Equal("80", Q("SELECT Finalbillamt FROM Bill WHERE BillNo='" + (no + 1) + "' AND Flag='A'"));
            });
        }

        // Bill-wise GST of 18 percent on a marble bill of 100, then a key pressed in the round-off box: the final amount stays 118.
        [Fact]
        public void AKeyInTheMarbleBillRoundOffKeepsTheBillWiseGstInTheFinalAmount()
        {
            Ui.Run(() =>
            {
                Ui.LogIn();
                Data.Customer("ROUND GST BUILDERS");
                Data.Product("ROUND GST MARBLE", 100, 50);
                // The current BillConfig value is read first and written back in the finally
                // block, whatever the outcome.
                string gst = Q("SELECT GstProductOrBillWise FROM BillConfig");
                Ui.Exec("UPDATE BillConfig SET GstProductOrBillWise=N'BillWise'");
                try
                {
                    var bill = Open<MarbleBill>("MARBLE BILL");
                    Fill(bill, "ROUND GST BUILDERS", "CASH", "ROUND GST MARBLE", 2);
                    // The 18 percent is picked after Fill here, so it applies to the 100 already
                    // on the grid (2 at 50).
                    Ui.Find<ComboBox>(bill, "cbBillGstPer").SelectedItem = "18"; Application.DoEvents();
                    // txtRoundOff_KeyDown is non-public, so it is found through reflection. It is
                    // then called with the round-off box as sender and a Right-arrow key, standing
                    // for a key pressed in that box.
                    var key = typeof(MarbleBill).GetMethod("txtRoundOff_KeyDown", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
                    key.Invoke(bill, new object[] { Ui.Find<TextBox>(bill, "txtRoundOff"), new KeyEventArgs(Keys.Right) });
                    // The amount is read before Close, while the label still shows it.
                    string final = Ui.Find<Control>(bill, "lblFinalamt").Text;
                    Close(bill);
                    Assert.Equal("118", final);
                }
                finally { Ui.Exec("UPDATE BillConfig SET GstProductOrBillWise=N'" + gst + "'"); }
            });
        }

        // A customer whose opening row holds no opening balance: the marble bill says why it cannot work out the amounts.
        // Bill-wise GST of 18 percent on a GST bill of 100, then a key pressed in the round-off box: the final amount stays 118.
        [Fact]
        public void AKeyInTheGstBillRoundOffKeepsTheBillWiseGstInTheFinalAmount()
        {
            Ui.Run(() =>
            {
                Ui.LogIn();
                Data.Customer("ROUND GST TRADERS");
                Data.Product("ROUND GST PEN", 100, 50);
                // Here bill-wise mode comes from the static DataAccessClass.GstCalculation, not
                // from the BillConfig row. final is declared outside try so the assert can follow
                // the finally.
                string gst = DataAccessLayer.DataAccessClass.GstCalculation, final;
                try
                {
                    DataAccessLayer.DataAccessClass.GstCalculation = "BillWise";
                    var bill = Open<Bill>("GST BILL");
                    // The rate is picked before Fill, the reverse of the marble case, and the grid
                    // line is typed afterwards.
                    Ui.Find<ComboBox>(bill, "cbBillGstPer").SelectedItem = "18";
                    Fill(bill, "ROUND GST TRADERS", "CASH", "ROUND GST PEN", 2);
                    var key = typeof(Bill).GetMethod("txtRoundOff_KeyDown", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
                    key.Invoke(bill, new object[] { Ui.Find<TextBox>(bill, "txtRoundOff"), new KeyEventArgs(Keys.Right) });
                    // DoEvents lets anything the key started finish before the boxes are read.
                    Application.DoEvents();
                    // 18 percent of 100 (2 at 50) is 18, making 118. Both the bill GST box and the
                    // final amount are checked.
                    final = Ui.Find<Control>(bill, "txtBillGstAmt").Text + "|" + Ui.Find<Control>(bill, "lblFinalamt").Text;
                    Close(bill);
                }
                finally { DataAccessLayer.DataAccessClass.GstCalculation = gst; }
                // The assert sits after the finally, so it runs only once the static setting is
                // back.
                Assert.Equal("18|118", final);
            });
        }

        [Fact]
        public void AMarbleBillThatCannotWorkOutItsAmountsSaysWhy()
        {
            Ui.Run(() =>
            {
                Ui.LogIn();
                string cust = Data.Customer("NO OPENING BUILDERS");
                // A NULL opening balance on the customer's opening row is the case under test.
                Ui.Exec("UPDATE CustomerOpening SET OpeningBal=NULL WHERE CustId=" + cust);
                Data.Product("NO OPENING MARBLE", 100, 50);
                var bill = Open<MarbleBill>("MARBLE BILL");
                Fill(bill, "NO OPENING BUILDERS", "CREDIT", "NO OPENING MARBLE", 2);
                // No save is pressed: the message comes while the line is being filled, and it is
                // looked for after Close.
                Close(bill);
                // The phrase is part of .NET's FormatException message for text that cannot be
                // parsed as a number.
                Assert.Contains(Ui.Messages, m => m.Contains("not in a correct format"));
            });
        }

        [Fact]
        public void ACreditPartPaymentLeavesTheRestDueAndTheNextBillTakesTheNextNumber()
        {
            Ui.Run(() =>
            {
                Ui.LogIn();
                Data.Customer("LAXMAN KIRANA");
                Data.Product("DUE SOAP", 30, 100);
                var bill = Open<Bill>("GST BILL");
                // 1 soap at 100 plus 18 percent GST makes a credit bill of 118.
                Fill(bill, "LAXMAN KIRANA", "CREDIT", "DUE SOAP", 1);
                int no = Convert.ToInt32(Ui.Find<ComboBox>(bill, "cmbBillno").Text);
                Ui.Find<TextBox>(bill, "txtPaidamt").Text = "50";
                Ui.Click(bill, "btnSaveOnly");
                // 118 − 50 = 68 stays due, read from the database while the bill is still open.
                Assert.Equal("68", Q("SELECT Billdue FROM Bill WHERE BillNo='" + no + "' AND Flag='A'"));

                // The new bill must take the next number, no + 1.
                Ui.Click(bill, "btnNewBill");
                Assert.Equal((no + 1).ToString(), Ui.Find<ComboBox>(bill, "cmbBillno").Text);
                Ui.Find<ComboBox>(bill, "cbCustName").Text = "LAXMAN KIRANA"; Application.DoEvents();
                // Choosing the same customer again shows the 68 left from the first bill as
                // pending.
                Assert.Equal("68", Ui.Find<TextBox>(bill, "txtPreBillPendingAmt").Text);
                Close(bill);
            });
        }

        [Fact]
        public void ATypedLinePriceStaysAndChoosingTheCustomerRepricesTheLineWithoutItsGst()
        {
            Ui.Run(() =>
            {
                Ui.LogIn();
                Data.Customer("MOHAN AGENCIES");
                Data.Product("RATE TILE", 50, 118);
                var bill = Open<Bill>("GST BILL");
                var g = Ui.Find<DataGridView>(bill, "dataGridViewBillGeneration");
                Data.SetCell(g, 0, "ItemName", "RATE TILE");
                // The typed 110 replaces the product's 118 on the line and is still there once the
                // cell is set.
                Data.SetCell(g, 0, "Price", 110);
                Assert.Equal(110, Convert.ToDouble(g["Price", 0].Value));
                // The seeded setting is ExcludedGst: 118 at 18% is 100 without its GST.
                Ui.Find<ComboBox>(bill, "cbCustName").Text = "MOHAN AGENCIES"; Application.DoEvents();
                Assert.Equal(100, Convert.ToDouble(g["Price", 0].Value));
                Close(bill);
            });
        }

        [Fact]
        public void ABillTypeTypedInsteadOfPickedSavesTheBillOfThatType()
        {
            // The locals sit outside both Ui.Run blocks, so the form, its type box and the bill
            // number carry from the setup to the save.
            Bill bill = null; ComboBox type = null; string no = null;
            Ui.Run(() =>
            {
                Ui.LogIn();
                Data.Customer("TYPED TYPE TRADERS");
                Data.Product("TYPED PEN", 20, 10);
                bill = Open<Bill>("GST BILL");
                Fill(bill, "TYPED TYPE TRADERS", "CASH", "TYPED PEN", 1);
                no = Ui.Find<ComboBox>(bill, "cmbBillno").Text;
                type = Ui.Find<ComboBox>(bill, "cbBillType");
            });
            // Ui.Keys is called between the two Ui.Run blocks with a key sequence that spells
            // CREDIT after ctrl+a and ends with Tab. Its lambda becomes true once the type box no
            // longer has focus.
            Ui.Keys(type, "ctrl+a C R E D I T Tab", () => !type.Focused);
            Ui.Run(() =>
            {
                // The GST bill is saved with btnGenerateBill in this case.
                Ui.Click(bill, "btnGenerateBill");
                Close(bill);
                // The saved payment mode shows that the typed type took effect.
                Assert.Equal("CREDIT", Q("SELECT PaymentMode FROM Bill WHERE BillNo='" + no + "' AND Flag='A'"));
            });
        }

        [Fact]
        public void ANonGstBillTypeTypedInsteadOfPickedSavesTheBill()
        {
            BillWithoutGST bill = null; ComboBox type = null; string no = null, cust = null;
            Ui.Run(() =>
            {
                Ui.LogIn();
                cust = Data.Customer("TYPED PLAIN TRADERS");
                // As with the other non-GST bills, the customer needs an opening row for the
                // current year.
                Ui.Exec("INSERT INTO NonGSTCustomerOpening(CustId,OpeningBal,Advance,OpenBal,FYearId,UserId) VALUES(" + cust + ",0,0,0," + new DataAccessLayer.DataAccessClass().FYearId + ",1)");
                Data.Product("TYPED CHALK", 20, 10);
                // The product's NonGststock is set equal to its seeded stock.
                Ui.Exec("UPDATE ProductDtls SET NonGststock=Stock WHERE Itemname='TYPED CHALK'");
                bill = Open<BillWithoutGST>("NON GST BILL");
                Fill(bill, "TYPED PLAIN TRADERS", "CASH", "TYPED CHALK", 1);
                no = Ui.Find<ComboBox>(bill, "cmbBillno").Text;
                type = Ui.Find<ComboBox>(bill, "cbBillType");
            });
            // The same keystrokes as on the GST bill, aimed at the non-GST bill's type box.
            Ui.Keys(type, "ctrl+a C R E D I T Tab", () => !type.Focused);
            Ui.Run(() =>
            {
                Ui.Click(bill, "btnSaveOnly");
                Close(bill);
                // One active row shows that the save went through with the typed type.
                Assert.Equal("1", Q("SELECT COUNT(*) FROM BillWithoutGST WHERE BillNo='" + no + "' AND Custid=" + cust + " AND Flag='A'"));
            });
        }

        // 4.28 + 18% GST = 5.05: the line's decimals ".05" decide its rounding, not "5.05" with every "5" removed.
        [Fact]
        public void ALineWhoseWholeDigitsRecurAfterThePointIsRoundedByItsDecimals()
        {
            Ui.Run(() =>
            {
                Ui.LogIn();
                string cust = Data.Customer("HARI AGENCIES");
                // The price is 4.28; with 18 percent GST one unit comes to 5.0504, shown as 5.05.
                Data.Product("GST CLIP", 50, 4.28);
                var bill = Open<Bill>("GST BILL");
                Fill(bill, "HARI AGENCIES", "CASH", "GST CLIP", 1);
                string no = Ui.Find<ComboBox>(bill, "cmbBillno").Text;
                Ui.Click(bill, "btnSaveOnly");
                Assert.All(Ui.Messages, m => Assert.Contains("Save And Print Bill?", m));
                Close(bill);
                // The saved line total is 5, with the .05 rounded away.
                Assert.Equal("5", Q("SELECT TotalAmt FROM BillDtls WHERE BillNo='" + no + "' AND Itemname='GST CLIP'"));
            });
        }

        // An advance of 100.50 against a bill of 59 leaves 41.50: the bill is saved and takes over the advance receipt.
        [Fact]
        public void ABillAgainstAnAdvanceWithPaiseLeftOverIsSaved()
        {
            Ui.Run(() =>
            {
                Ui.LogIn();
                string cust = Data.Customer("PAISE TRADERS");
                // The active year's FYearId is read once, for the receipt row below.
                string fy = new DataAccessLayer.DataAccessClass().FYearId;
                // The advance of 100.5 is set on the opening row and also given a receipt row with
                // BillNo '-1'. That row's SaleRecId is one above the table's highest, or 1 when
                // the table is empty.
                Ui.Exec("UPDATE CustomerOpening SET Advance=100.5 WHERE CustId=" + cust);
                Ui.Exec("INSERT INTO SaleReceiptDtls(SaleRecId,BillNo,Custid,Billpaid,FYearId,UserId) SELECT ISNULL(MAX(SaleRecId),0)+1,'-1'," + cust + ",100.5," + fy + ",1 FROM SaleReceiptDtls");
                Data.Product("PAISE PEN", 50, 10);
                var bill = Open<Bill>("GST BILL");
                // 5 at 10 plus 18 percent GST is 59, leaving 100.5 − 59 = 41.5 of the advance.
                Fill(bill, "PAISE TRADERS", "CREDIT", "PAISE PEN", 5);
                string no = Ui.Find<ComboBox>(bill, "cmbBillno").Text;
                Ui.Click(bill, "btnSaveOnly");
                Close(bill);
                // Only the bill's amount is checked; the save must not fail on the paise left
                // over.
                Assert.Equal("59", Q("SELECT Finalbillamt FROM Bill WHERE BillNo='" + no + "' AND Custid=" + cust + " AND Flag='A'"));
            });
        }

        [Fact]
        public void AMarbleBillForANewCustomerWithCustomerWiseRatesGivesEachRateItsOwnId()
        {
            Ui.Run(() =>
            {
                Ui.LogIn();
                Data.Product("RATE MARBLE", 100, 70);
                Data.Product("RATE GRANITE", 100, 30);
                // This case changes BillConfig directly, and the finally sets TempletType to
                // 'TEMPLATE WISE'.
                Ui.Exec("UPDATE BillConfig SET TempletType=N'CUSTOMER WISE'");
                // rates joins each rate row to its customer by name, so both counts cover only the
                // customer this bill creates.
                string rates = " FROM RateMaster r JOIN CustomerMaster c ON c.Custid=r.CustId WHERE c.Custname='NEW RATE BUILDERS'", saved;
                try
                {
                    var bill = Open<MarbleBill>("MARBLE BILL");
                    // A customer not in the master, billed for two products, so two rate rows are
                    // expected.
                    Fill(bill, "NEW RATE BUILDERS", "CASH", "RATE MARBLE", 1, "RATE GRANITE", 1);
                    Ui.Click(bill, "btnGenerateBill");
                    Close(bill);
                    // Both counts are joined as text, and the assert waits until the cleanup has
                    // run.
                    saved = Q("SELECT COUNT(*)" + rates) + "|" + Q("SELECT COUNT(DISTINCT RateId)" + rates);
                }
                finally
                {
                    // Its template would be offered to the template-wise bills of later tests; the identity goes
                    // back with it, as the rate screen takes the next template's id as MAX(Tid)+1.
                    Ui.Exec("UPDATE BillConfig SET TempletType=N'TEMPLATE WISE'");
                    // RateMaster rows are removed first, found through their template's Tid,
                    // because the template row that finds them is deleted next.
                    Ui.Exec("DELETE FROM RateMaster WHERE Tid IN (SELECT Tid FROM ProductTemplate WHERE TemplateName=N'NEW RATE BUILDERS')");
                    Ui.Exec("DELETE FROM ProductTemplate WHERE TemplateName=N'NEW RATE BUILDERS'");
                    Ui.Exec("DBCC CHECKIDENT('ProductTemplate', RESEED, " + Q("SELECT ISNULL(MAX(Tid),0) FROM ProductTemplate") + ")");
                }
                // Two rate rows with two distinct RateIds: no id is shared between them.
                Assert.Equal("2|2", saved);
            });
        }

        [Fact]
        public void NonGstBillWithAFractionalDiscountWithinTheProductsRangeIsSaved()
        {
            Ui.Run(() =>
            {
                Ui.LogIn();
                string cust = Data.Customer("HALF DISCOUNT STORES");
                // The customer needs an opening row for the current year, as with the other
                // non-GST bills.
                Ui.Exec("INSERT INTO NonGSTCustomerOpening(CustId,OpeningBal,Advance,OpenBal,FYearId,UserId) VALUES(" + cust + ",0,0,0," + new DataAccessLayer.DataAccessClass().FYearId + ",1)");
                Data.Product("RANGED INK", 20, 40);
                // MinDiscount 1 and MaxDiscount 10 give the range that the 2.5 percent must fall
                // within.
                Ui.Exec("UPDATE ProductDtls SET NonGststock=Stock,MinDiscount=1,MaxDiscount=10 WHERE Itemname='RANGED INK'");
                // ShowDiscount is turned on for the non-GST bill, and the finally turns it off
                // again.
                Ui.Exec("UPDATE BillConfigWithoutGST SET ShowDiscount=1");
                try
                {
                    var bill = Open<BillWithoutGST>("NON GST BILL");
                    var g = Fill(bill, "HALF DISCOUNT STORES", "CREDIT", "RANGED INK", 2);
                    // Typed through SetCell the percent comes back as 0 here, so it is set as the value.
                    g["CellDisPercent", 0].Value = "2.5"; Application.DoEvents();
                    // Making row 1 current ends the edit of the percent.
                    g.CurrentCell = g["ItemName", 1]; Application.DoEvents();
                    string no = Ui.Find<ComboBox>(bill, "cmbBillno").Text;
                    Ui.Click(bill, "btnSaveOnly");
                    Close(bill);
                    // 2 at 40 = 80, less 2.5 percent (2) = 78.
                    Assert.Equal("78", Q("SELECT Finalbillamt FROM BillWithoutGST WHERE BillNo='" + no + "' AND Custid=" + cust + " AND Flag='A'"));
                }
                finally
                {
                    Ui.Exec("UPDATE BillConfigWithoutGST SET ShowDiscount=0");
                }
            });
        }

        // A bill discount of 10 percent, the percent field left twice: 1180 less 118 is saved, not less 10 percent of 1062.
        [Fact]
        public void ABillDiscountPercentLeftTwiceIsTakenOnceOffTheSavedBill()
        {
            Ui.Run(() =>
            {
                Ui.LogIn();
                string cust = Data.Customer("TWICE DISCOUNT TRADERS");
                Data.Product("TWICE FILE", 100, 100);
                // The bill discount option is the static DataAccessClass.BillDiscount, saved here
                // and restored in the finally.
                string flag = DataAccessLayer.DataAccessClass.BillDiscount;
                try
                {
                    DataAccessLayer.DataAccessClass.BillDiscount = "True";
                    var bill = Open<Bill>("GST BILL");
                    // 10 files at 100 plus 18 percent GST come to 1180 on credit.
                    Fill(bill, "TWICE DISCOUNT TRADERS", "CREDIT", "TWICE FILE", 10);
                    string no = Ui.Find<ComboBox>(bill, "cmbBillno").Text;
                    Ui.Find<TextBox>(bill, "txtDisPercent").Text = "10";
                    // txtDisPercent_Leave is non-public, so it is found through reflection. It is
                    // then called twice with the form as sender, standing for the field being left
                    // twice.
                    var leave = bill.GetType().GetMethod("txtDisPercent_Leave", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
                    leave.Invoke(bill, new object[] { bill, EventArgs.Empty });
                    leave.Invoke(bill, new object[] { bill, EventArgs.Empty });
                    Ui.Click(bill, "btnSaveOnly");
                    Close(bill);
                    // 1180 − 118 = 1062; taking the percent a second time would give 955.8.
                    Assert.Equal("1062", Q("SELECT Finalbillamt FROM Bill WHERE BillNo='" + no + "' AND Custid=" + cust + " AND Flag='A'"));
                }
                finally { DataAccessLayer.DataAccessClass.BillDiscount = flag; }
            });
        }

        // CESS 12% ticked and cleared again: the bill is back to its amount without cess, and no cess is saved.
        [Fact]
        public void ACessTickedAndClearedLeavesTheBillWithoutCess()
        {
            Ui.Run(() =>
            {
                Ui.LogIn();
                string cust = Data.Customer("CESS CLEAR TRADERS");
                Data.Product("CESS CLEAR PEN", 50, 100);
                var bill = Open<Bill>("GST BILL");
                // The cess report type is chosen before any line is filled.
                Ui.Find<ComboBox>(bill, "cbReportType").Text = "A5 HORIZONTAL CESS"; Application.DoEvents();
                Fill(bill, "CESS CLEAR TRADERS", "CASH", "CESS CLEAR PEN", 1);
                string no = Ui.Find<ComboBox>(bill, "cmbBillno").Text;
                var cess = Ui.Find<CheckBox>(bill, "chbCessGst");
                cess.Checked = true; Application.DoEvents();
                // 1 pen at 100 plus 18 GST is 118; 12 percent cess on the 100 adds 12, making 132.
                Assert.Equal("132", Ui.Find<Control>(bill, "lblFinalamt").Text);
                cess.Checked = false; Application.DoEvents();
                // Unticking must take the 12 back off.
                Assert.Equal("118", Ui.Find<Control>(bill, "lblFinalamt").Text);
                Ui.Click(bill, "btnSaveOnly");
                Close(bill);
                // The final amount and the stored cess are joined in one assert: 118 and 0.
                Assert.Equal("118|0", Q("SELECT Finalbillamt FROM Bill WHERE BillNo='" + no + "' AND Custid=" + cust + " AND Flag='A'") + "|" + Q("SELECT CessGstAmt FROM Bill WHERE BillNo='" + no + "' AND Custid=" + cust + " AND Flag='A'"));
            });
        }

        // The laundry layout has no copy caption: its printed bill is not given one.
        [Fact]
        public void ALaundryFormatBillPrintsWithoutTheCopyCaption()
        {
            Ui.Run(() =>
            {
                Ui.LogIn();
                Data.Customer("LAUNDRY CAPTION CLEANERS");
                Data.Product("LAUNDRY SHIRT", 50, 20);
                var bill = Open<Bill>("GST BILL");
                // The laundry layout is picked through its report type text before the line is
                // filled.
                Ui.Find<ComboBox>(bill, "cbReportType").Text = "LAUNDRY FORMAT"; Application.DoEvents();
                Fill(bill, "LAUNDRY CAPTION CLEANERS", "CASH", "LAUNDRY SHIRT", 2);
                Ui.Click(bill, "btnSaveOnly");
                // The last ReportViewer in the open forms is taken as the one this save opened.
                ReportViewer viewer = Application.OpenForms.OfType<ReportViewer>().Last();
                // The viewer's one ListBox holds the texts it was given. They are copied to
                // strings before Close disposes the viewer.
                var texts = Ui.All(viewer).OfType<ListBox>().Single().Items.Cast<object>().Select(Convert.ToString).ToList();
                Close(bill);
                // One entry ends with the laundry report's file name, and no entry may name Text4.
                Assert.Contains(texts, t => t.EndsWith("BillGenerateLaundry.rpt"));
                Assert.DoesNotContain(texts, t => t.Contains("Text4"));
            });
        }

        // Unit calculation with the unit shown fixed to the retail unit, then to the wholesale unit: the line takes the
        // product's price for that unit, not 0.
        [Fact]
        public void AFixedDisplayUnitGivesTheLineThePriceOfThatUnit()
        {
            Ui.Run(() =>
            {
                Ui.LogIn();
                Data.Product("UNIT SOAP", 100, 25);
                // The product gets a wholesale unit, BOX, priced at 240 with a box size of 10,
                // beside its retail price of 25.
                Ui.Exec("UPDATE ProductDtls SET WholesaleUnit=N'BOX',WholesalePrice=240,BoxSize=10 WHERE Itemname='UNIT SOAP'");
                // Both statics are saved here and set back in the finally.
                string calc = DataAccessLayer.DataAccessClass.CalculationByWholesaleUnit, unit = DataAccessLayer.DataAccessClass.OnlyDisplayWholesaleUnit;
                try
                {
                    DataAccessLayer.DataAccessClass.CalculationByWholesaleUnit = "True";
                    // A fresh bill is opened and closed for each display value, so the two cases
                    // do not share a form.
                    foreach (string shown in new[] { "RetailUnit", "WholesaleUnit" })
                    {
                        DataAccessLayer.DataAccessClass.OnlyDisplayWholesaleUnit = shown;
                        var bill = Open<Bill>("GST BILL");
                        var g = Ui.Find<DataGridView>(bill, "dataGridViewBillGeneration");
                        Data.SetCell(g, 0, "ItemName", "UNIT SOAP");
                        Data.SetCell(g, 0, "Qty", 1);
                        string line = g["unit", 0].Value + "|" + Convert.ToDouble(g["Price", 0].Value);
                        Close(bill);
                        // The retail unit gives NOS at 25, and the wholesale unit gives BOX at
                        // 240.
                        Assert.Equal(shown == "RetailUnit" ? "NOS|25" : "BOX|240", line);
                    }
                }
                finally
                {
                    DataAccessLayer.DataAccessClass.CalculationByWholesaleUnit = calc;
                    DataAccessLayer.DataAccessClass.OnlyDisplayWholesaleUnit = unit;
                }
            });
        }

        // A past (inactive) financial year: the bill opens empty after its warning, and Escape closes it.
        [Fact]
        public void AnEmptyBillOfAnInactiveYearClosesOnEscape()
        {
            Ui.Run(() =>
            {
                Ui.LogIn();
                // _IsActive is saved and put back. bill is declared before try so the finally can
                // close it if Escape did not.
                string active = DataAccessLayer.DataAccessClass._IsActive;
                Bill bill = null;
                try
                {
                    DataAccessLayer.DataAccessClass._IsActive = "False";
                    bill = Open<Bill>("GST BILL");
                    // In an inactive year the warning is raised, yet the form still opens.
                    Assert.Contains(Ui.Messages, m => m.Contains("You can only view reports in"));
                    var key = typeof(Bill).GetMethod("ProcessCmdKey", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
                    // ProcessCmdKey is non-public, so it is called through reflection with an
                    // empty Message and the Escape key.
                    key.Invoke(bill, new object[] { new Message(), Keys.Escape });
                    // A disposed form shows that Escape closed it.
                    Assert.True(bill.IsDisposed);
                }
                finally
                {
                    DataAccessLayer.DataAccessClass._IsActive = active;
                    if (bill != null && !bill.IsDisposed) bill.Close();
                }
            });
        }

        // A voucher converted, GET DETAILS pressed (the lines are dropped) and the same voucher converted again: its line
        // comes back, and the save bills the voucher with that line.
        [Fact]
        public void ANonGstBillConvertsAVoucherAgainAfterGetDetailsAndBillsItsLine()
        {
            Ui.Run(() =>
            {
                Ui.LogIn();
                string fy = new DataAccessLayer.DataAccessClass().FYearId;
                string cust = Data.Customer("REVOC STORES");
                Ui.Exec("INSERT INTO NonGSTCustomerOpening(CustId,OpeningBal,Advance,OpenBal,FYearId,UserId) VALUES(" + cust + ",0,0,0," + fy + ",1)");
                Data.Product("REVOC BRICK", 100, 10);
                Ui.Exec("UPDATE ProductDtls SET NonGststock=Stock WHERE Itemname='REVOC BRICK'");
                // The next voucher number is one above the highest numeric VoucherNo, or 1 on an
                // empty table.
                string v = Q("SELECT ISNULL(MAX(CONVERT(int,VoucherNo)),0)+1 FROM Voucher");
                // An Invoice voucher of 3 bricks at 10, 30 in all, with nothing paid, for this
                // customer and year.
                Ui.Exec("INSERT INTO Voucher(VoucherNo,VoucherType,Vdate,Custid,StoreId,VehcNo,AllMaterialName,TotalQty,TotalVocAmt,VoucherPaid,VoucherPending,Flag,FYearId) VALUES(" + v + ",'Invoice',GETDATE()," + cust + ",0,'',N'REVOC BRICK',3,30,0,30,'A'," + fy + ")");
                // Its one detail line carries the same 3 at 10.
                Ui.Exec("INSERT INTO VoucherDtls(VoucherNo,VoucherType,MaterialName,Qty,PricePerUnit,Total,Flag,FYearId) VALUES(" + v + ",'Invoice',N'REVOC BRICK',3,10,30,'A'," + fy + ")");
                try
                {
                    var bill = Open<BillWithoutGST>("NON GST BILL");
                    // The customer is chosen so that GET DETAILS can list that customer's
                    // vouchers.
                    Ui.Find<ComboBox>(bill, "cbCustName").Text = "REVOC STORES"; Application.DoEvents();
                    var vg = Ui.Find<DataGridView>(bill, "dgvVoucherDtls");
                    var g = Ui.Find<DataGridView>(bill, "dataGridViewBillGeneration");
                    // Two rounds: the second convert follows a fresh GET DETAILS, which drops the
                    // lines from the first round.
                    for (int i = 0; i < 2; i++)
                    {
                        Ui.Click(bill, "btngetdtls");
                        // The voucher's row is found by its number and ticked through its
                        // chk_column cell.
                        vg.Rows.Cast<DataGridViewRow>().Single(r => Convert.ToString(r.Cells["VOUCHER NO"].Value) == v).Cells["chk_column"].Value = true;
                        Ui.Messages.Clear();
                        Ui.Click(bill, "btnConvert");
                        // After each convert there must be no "already" message, and the brick
                        // must sit on exactly one grid line.
                        Assert.DoesNotContain(Ui.Messages, m => m.Contains("already"));
                        Assert.Single(g.Rows.Cast<DataGridViewRow>(), r => Convert.ToString(r.Cells["ItemName"].Value) == "REVOC BRICK");
                    }
                    string no = Ui.Find<ComboBox>(bill, "cmbBillno").Text;
                    Ui.Click(bill, "btnSaveOnly");
                    Close(bill);
                    // The save stamps the voucher with both the bill number and the bill's Billid.
                    Assert.Equal(no, Q("SELECT BillNo FROM Voucher WHERE VoucherNo=" + v));
                    Assert.Equal(Q("SELECT Billid FROM BillWithoutGST WHERE BillNo='" + no + "' AND Flag='A'"), Q("SELECT billid FROM Voucher WHERE VoucherNo=" + v));
                    // One brick line on the bill, and a final amount of 30.
                    Assert.Equal("1|30", Q("SELECT COUNT(*) FROM BillDtlsWithoutGST WHERE BillNo='" + no + "' AND Itemname='REVOC BRICK'") + "|" + Q("SELECT Finalbillamt FROM BillWithoutGST WHERE BillNo='" + no + "' AND Custid=" + cust + " AND Flag='A'"));
                }
                finally
                {
                    // Detail rows are removed before their voucher.
                    Ui.Exec("DELETE FROM VoucherDtls WHERE VoucherNo=" + v);
                    Ui.Exec("DELETE FROM Voucher WHERE VoucherNo=" + v);
                }
            });
        }

        // A new customer's first save is turned back (a line priced above the product's range), then saved at a price
        // in range: with customer-wise templates the customer gets its template all the same.
        [Fact]
        public void ANewCustomersBillSavedAfterATurnedBackSaveGetsItsTemplate()
        {
            Ui.Run(() =>
            {
                Ui.LogIn();
                Data.Product("TPL SOAP", 50, 10);
                // A price range of 5 to 20 makes 30 out of range and 15 within it.
                Ui.Exec("UPDATE ProductDtls SET MinPrice=5,MaxPrice=20 WHERE Itemname='TPL SOAP'");
                string type = DataAccessLayer.DataAccessClass.TempletType, saved;
                try
                {
                    // Customer-wise templates come from the static TempletType in this case.
                    DataAccessLayer.DataAccessClass.TempletType = "CUSTOMER WISE";
                    var bill = Open<Bill>("GST BILL");
                    // The customer name is new, so it is not in the master before the save.
                    var g = Fill(bill, "NEW TPL STORES", "CREDIT", "TPL SOAP", 2);
                    string no = Ui.Find<ComboBox>(bill, "cmbBillno").Text;
                    // 30 is above MaxPrice, so the first save is turned back with a message about
                    // that item's rate.
                    Data.SetCell(g, 0, "Price", 30);
                    Ui.Click(bill, "btnSaveOnly");
                    Assert.Contains(Ui.Messages, m => m.Contains("Please enter Rate of 'TPL SOAP'"));
                    // 15 lies within the range, so the second save goes through.
                    Data.SetCell(g, 0, "Price", 15);
                    Ui.Click(bill, "btnSaveOnly");
                    Close(bill);
                    string c = "(SELECT Custid FROM CustomerMaster WHERE Custname=N'NEW TPL STORES')";
                    // One active bill and one template for the customer the save created.
                    saved = Q("SELECT COUNT(*) FROM Bill WHERE BillNo='" + no + "' AND Flag='A' AND Custid=" + c) + "|" + Q("SELECT COUNT(*) FROM ProductTemplate WHERE CustId=" + c);
                }
                finally
                {
                    // As in the marble bill's case above: the template and its identity go back for later tests.
                    DataAccessLayer.DataAccessClass.TempletType = type;
                    Ui.Exec("DELETE FROM RateMaster WHERE Tid IN (SELECT Tid FROM ProductTemplate WHERE TemplateName=N'NEW TPL STORES')");
                    Ui.Exec("DELETE FROM ProductTemplate WHERE TemplateName=N'NEW TPL STORES'");
                    Ui.Exec("DBCC CHECKIDENT('ProductTemplate', RESEED, " + Q("SELECT ISNULL(MAX(Tid),0) FROM ProductTemplate") + ")");
                }
                Assert.Equal("1|1", saved);
            });
        }

        // As above on the marble bill, its first save turned back for want of stock: the second gives the customer its template.
        [Fact]
        public void ANewCustomersMarbleBillSavedAfterATurnedBackSaveGetsItsTemplate()
        {
            Ui.Run(() =>
            {
                Ui.LogIn();
                // A stock of 1 against a quantity of 2, with negative stock turned off below,
                // makes the first save fail.
                Data.Product("TPL TILE", 1, 10);
                // Both settings are changed in BillConfig, and the finally sets them to 'TEMPLATE
                // WISE' and 1.
                Ui.Exec("UPDATE BillConfig SET TempletType=N'CUSTOMER WISE',IsAllowedStkInNegative=0");
                string saved;
                try
                {
                    var bill = Open<MarbleBill>("MARBLE BILL");
                    var g = Fill(bill, "NEW TPL BUILDERS", "CASH", "TPL TILE", 2);
                    string no = Ui.Find<ComboBox>(bill, "cmbBillno").Text;
                    Ui.Click(bill, "btnGenerateBill");
                    Assert.Contains(Ui.Messages, m => m.Contains("TPL TILE's stock is not available"));
                    // The quantity is lowered to 1, which the stock covers.
                    Data.SetCell(g, 0, "Qty", 1);
                    Ui.Click(bill, "btnGenerateBill");
                    Close(bill);
                    string c = "(SELECT Custid FROM CustomerMaster WHERE Custname=N'NEW TPL BUILDERS')";
                    saved = Q("SELECT COUNT(*) FROM Bill WHERE BillNo='" + no + "' AND Flag='A' AND Custid=" + c) + "|" + Q("SELECT COUNT(*) FROM ProductTemplate WHERE CustId=" + c);
                }
                finally
                {
                    Ui.Exec("UPDATE BillConfig SET TempletType=N'TEMPLATE WISE',IsAllowedStkInNegative=1");
                    Ui.Exec("DELETE FROM RateMaster WHERE Tid IN (SELECT Tid FROM ProductTemplate WHERE TemplateName=N'NEW TPL BUILDERS')");
                    Ui.Exec("DELETE FROM ProductTemplate WHERE TemplateName=N'NEW TPL BUILDERS'");
                    Ui.Exec("DBCC CHECKIDENT('ProductTemplate', RESEED, " + Q("SELECT ISNULL(MAX(Tid),0) FROM ProductTemplate") + ")");
                }
                Assert.Equal("1|1", saved);
            });
        }

        // A product not in the master sold on two lines of a marble bill whose second line is turned back for want of
        // stock: that save makes no product, and the save with the quantity put right makes it once, 2 + 1 short,
        // with both its lines on its id.
        [Fact]
        public void AMarbleBillTurnedBackLeavesNoDirectSaleProductAndItsNextSaveMakesItOnce()
        {
            Ui.Run(() =>
            {
                Ui.LogIn();
                Data.Customer("DIRECT BUILDERS");
                Data.Product("SHORT TILE", 1, 10);
                Ui.Exec("UPDATE BillConfig SET IsAllowedStkInNegative=0");
                string saved;
                try
                {
                    var bill = Open<MarbleBill>("MARBLE BILL");
                    // DIRECT ONYX is on two lines (2 and 1) and is not in the product master,
                    // while SHORT TILE holds 1 but is asked for 2.
                    var g = Fill(bill, "DIRECT BUILDERS", "CASH", "DIRECT ONYX", 2, "SHORT TILE", 2, "DIRECT ONYX", 1);
                    // The unlisted product's two lines are given a price of 50, and row 3 is made
                    // current to end that edit.
                    Data.SetCell(g, 0, "Price", 50);
                    Data.SetCell(g, 2, "Price", 50);
                    g.CurrentCell = g["ItemName", 3]; Application.DoEvents();
                    string no = Ui.Find<ComboBox>(bill, "cmbBillno").Text;
                    Ui.Click(bill, "btnGenerateBill");
                    Assert.Contains(Ui.Messages, m => m.Contains("SHORT TILE's stock is not available"));
                    // The product master is counted right after the refused save.
                    saved = Q("SELECT COUNT(*) FROM ProductDtls WHERE Itemname=N'DIRECT ONYX'");
                    // Row 1, the tile line, is lowered to the 1 in stock.
                    Data.SetCell(g, 1, "Qty", 1);
                    Ui.Click(bill, "btnGenerateBill");
                    Close(bill);
                    saved += "|" + Q("SELECT COUNT(*) FROM Bill WHERE BillNo='" + no + "' AND Flag='A'") + "|" + Q("SELECT COUNT(*) FROM ProductDtls WHERE Itemname=N'DIRECT ONYX'")
                        + "|" + Q("SELECT Stock FROM ProductDtls WHERE Itemname=N'DIRECT ONYX'")
                        + "|" + Q("SELECT COUNT(*) FROM BillDtls WHERE BillNo='" + no + "' AND Flag='A' AND Pid=(SELECT Id FROM ProductDtls WHERE Itemname=N'DIRECT ONYX')");
                }
                finally
                {
                    Ui.Exec("UPDATE BillConfig SET IsAllowedStkInNegative=1");
                    // The month's GST return checks every bill's products, so this one is given what the master's products have.
                    Ui.Exec("UPDATE ProductDtls SET HSN=N'9608',UOM=N'NOS',GST=18 WHERE Itemname=N'DIRECT ONYX'");
                }
                // In order: no product after the refused save, one active bill, one product row, a
                // stock of −3, and two bill lines on that product's id.
                Assert.Equal("0|1|1|-3|2", saved);
            });
        }

        // Bill-wise GST: a product with 18% in its master takes no GST on its line.
        [Fact]
        public void UnderBillWiseGstALineTakesNoGstOfItsOwn()
        {
            Ui.Run(() =>
            {
                Ui.LogIn();
                Data.Customer("BILLWISE TRADERS");
                // The product is seeded at 10 a unit, with a stock of 50.
                Data.Product("BILLWISE PEN", 50, 10);
                string gst = DataAccessLayer.DataAccessClass.GstCalculation;
                try
                {
                    DataAccessLayer.DataAccessClass.GstCalculation = "BillWise";
                    var bill = Open<Bill>("GST BILL");
                    // 5 at 10 = 50.
                    var g = Fill(bill, "BILLWISE TRADERS", "CREDIT", "BILLWISE PEN", 5);
                    // The line's GST rate, the line's GST amount and the final amount: 0, 0 and
                    // 50, with no bill rate picked.
                    string line = Convert.ToDouble(g["GSTrate", 0].Value) + "|" + Convert.ToDouble(g["GSTamt", 0].Value) + "|" + Ui.Find<Control>(bill, "lblFinalamt").Text;
                    Close(bill);
                    Assert.Equal("0|0|50", line);
                }
                finally
                {
                    DataAccessLayer.DataAccessClass.GstCalculation = gst;
                }
            });
        }

        // Bill-wise GST: a product picked with Alt+P (the scanned-item path) takes no GST on its line either.
        [Fact]
        public void UnderBillWiseGstAProductPickedWithAltPTakesNoGstOfItsOwn()
        {
            Ui.Run(() =>
            {
                Ui.LogIn();
                Data.Product("BILLWISE INK", 50, 10);
                string gst = DataAccessLayer.DataAccessClass.GstCalculation, line;
                try
                {
                    DataAccessLayer.DataAccessClass.GstCalculation = "BillWise";
                    var bill = Open<Bill>("GST BILL");
                    // A Forms timer ticks only while a message loop is pumping, so it finds the
                    // search window while the Alt+P call is still running. It sets the chosen
                    // product through the static ProductName and closes the window.
                    var t = new Timer { Interval = 50 };
                    t.Tick += delegate
                    {
                        var d = Application.OpenForms.OfType<ProductNameSearch>().FirstOrDefault(x => x.Visible);
                        if (d == null) return;
                        // The timer stops on its first find, so it does not act on any later
                        // window.
                        t.Stop();
                        DataAccessLayer.DataAccessClass.ProductName = "BILLWISE INK";
                        d.Close();
                    };
                    t.Start();
                    // ProcessCmdKey is non-public and is invoked with Alt+P, the key that opens
                    // the product search.
                    typeof(Bill).GetMethod("ProcessCmdKey", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(bill, new object[] { new Message(), Keys.Alt | Keys.P });
                    // The timer is disposed once the key call has returned.
                    t.Dispose();
                    var g = Ui.Find<DataGridView>(bill, "dataGridViewBillGeneration");
                    Data.SetCell(g, 0, "Qty", 5);
                    // Quantity 5 goes on row 0, then row 1 is made current to end that line.
                    g.CurrentCell = g["ItemName", 1]; Application.DoEvents();
                    line = Convert.ToDouble(g["GSTrate", 0].Value) + "|" + Ui.Find<Control>(bill, "lblFinalamt").Text;
                    Close(bill);
                }
                finally
                {
                    DataAccessLayer.DataAccessClass.GstCalculation = gst;
                }
                // A line GST rate of 0, and a final amount of 5 at 10 = 50.
                Assert.Equal("0|50", line);
            });
        }

        // Lines waiting in the temporary bill table open on a new GST bill with their own quantities: a product twice adds up, a fractional quantity stays.
        [Fact]
        public void TemporaryBillLinesOpenOnTheGstBillWithTheirQuantities()
        {
            Ui.Run(() =>
            {
                Ui.LogIn();
                Data.Product("TEMP LINE NUT", 100, 10);
                Data.Product("TEMP LINE WIRE", 100, 20);
                string lines;
                try
                {
                    // Three waiting rows: the nut twice, at 3 and at 2, and the wire once, at 1.5.
                    Ui.Exec("INSERT INTO BillDtlsTemp(ITEMNAME,qty) VALUES(N'TEMP LINE NUT',3)");
                    Ui.Exec("INSERT INTO BillDtlsTemp(ITEMNAME,qty) VALUES(N'TEMP LINE WIRE',1.5)");
                    Ui.Exec("INSERT INTO BillDtlsTemp(ITEMNAME,qty) VALUES(N'TEMP LINE NUT',2)");
                    var bill = Open<Bill>("GST BILL");
                    var g = Ui.Find<DataGridView>(bill, "dataGridViewBillGeneration");
                    // The new-row placeholder is skipped and each line is written as name=qty. Any
                    // messages follow the "|".
                    lines = string.Join(" ", g.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).Select(r => r.Cells["ItemName"].Value + "=" + r.Cells["Qty"].Value)) + "|" + string.Join(" ", Ui.Messages);
                    Close(bill);
                }
                finally { Ui.Exec("DELETE FROM BillDtlsTemp"); }
                // 3 + 2 = 5 nuts on one line and 1.5 wire kept; nothing after "|" means no message
                // was raised.
                Assert.Equal("TEMP LINE NUT=5 TEMP LINE WIRE=1.5|", lines);
            });
        }

        // Editable final amounts and a calculation field typed as 50/-: typing a line's final amount says the totals cannot be worked out, instead of leaving them stale without a word.
        [Fact]
        public void AnUnreadableCalculationFieldIsReportedWhenALineFinalAmountIsTyped()
        {
            Ui.Run(() =>
            {
                Ui.LogIn();
                Data.Customer("CALC FIELD TRADERS");
                Data.Product("CALC FIELD PEN", 50, 100);
                // The two statics are saved for the finally, and seen carries the messages past it
                // to the assert.
                string editable = DataAccessLayer.DataAccessClass.EditableFinalAmount, label = DataAccessLayer.DataAccessClass.CalculationFieldLabel, seen;
                try
                {
                    // The final amount is made editable and the calculation field is given the
                    // label LOADING.
                    DataAccessLayer.DataAccessClass.EditableFinalAmount = "True";
                    DataAccessLayer.DataAccessClass.CalculationFieldLabel = "LOADING";
                    var bill = Open<Bill>("GST BILL");
                    var g = Fill(bill, "CALC FIELD TRADERS", "CASH", "CALC FIELD PEN", 1);
                    // "50/-" cannot be parsed as a number.
                    Ui.Find<TextBox>(bill, "txtCalculationField").Text = "50/-";
                    // Cleared so that only messages raised by typing the final amount are seen.
                    Ui.Messages.Clear();
                    // 118 is typed into the first line's final amount.
                    Data.SetCell(g, 0, "FinalAmt", 118);
                    // Making row 1 current ends the FinalAmt edit.
                    g.CurrentCell = g["ItemName", 1]; Application.DoEvents();
                    seen = string.Join(" ", Ui.Messages);
                    Close(bill);
                }
                finally
                {
                    DataAccessLayer.DataAccessClass.EditableFinalAmount = editable;
                    DataAccessLayer.DataAccessClass.CalculationFieldLabel = label;
                }
                // The FormatException text must reach the messages instead of the totals silently
                // staying as they were.
                Assert.Contains("Input string was not in a correct format", seen);
            });
        }
    }
}
