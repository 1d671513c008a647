/*
 * Drives the two bill edit screens, BillEdit and BillEditMarble, against the database. Each test
 * logs in, makes a customer and products, and saves a bill through Data.SaveGstBill. It then opens
 * that bill with Find, works its grid cells, text boxes and buttons, and checks stock, bill rows
 * and amounts with SQL through Ui.Scalar. Find is the shared way into a bill: it searches for the
 * bill number and loads the first listed result into the edit grid. Tests that change a static
 * DataAccessClass setting keep the old value and set it back in a finally block, so the change
 * does not reach later tests.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace MelraRia.Tests
{
    /// <summary>
    /// Putting the class in the xUnit collection named db makes its tests run one at a time with
    /// any other class in that collection, never in parallel with them.
    /// </summary>
    [Collection("db")]
    public class BillEditTests
    {
        /// <summary>
        /// When f is null a new screen of the chosen kind is made and shown, and DoEvents lets its
        /// load work finish before the search box is used. A form passed in is reused, so a second
        /// bill can be opened on a screen that has already handled one. The caller closes the
        /// returned form.
        /// </summary>
        static Form Find(string billNo, bool marble, Form f = null)
        {
            if (f == null) { f = marble ? (Form)new BillEditMarble() : new BillEdit(); f.Show(); Application.DoEvents(); }
            Ui.Find<ComboBox>(f, "cbSearchParam").Text = billNo;
            Ui.Click(f, "btnSearch");
            var d = Ui.Find<DataGridView>(f, "dataGridViewBillDetails");
            // The details grid's cell-click handler is private, so it is found and called by
            // reflection. Cell (0,0) is the first row of the search result, so the bill searched
            // for must come back as the first row.
            f.GetType().GetMethod("dataGridViewBillDetails_CellClick", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                .Invoke(f, new object[] { d, new DataGridViewCellEventArgs(0, 0) });
            Application.DoEvents();
            return f;
        }

        [Fact]
        public void AnEditedBillMovesTheStockAndACancelledBillPutsItBack()
        {
            // Worked numbers: stock starts at 100 and a bill of 5 leaves 95. Raising the line to 8
            // takes 3 more, leaving 92. Cancelling the bill returns all 8, giving 100 again.
            Ui.Run(() =>
            {
                Ui.LogIn();
                Data.Customer("EDIT CUSTOMER");
                Data.Product("EDIT PEN", 100, 10);
                string billNo = Data.SaveGstBill("EDIT CUSTOMER", "EDIT PEN", 5, "CREDIT", "20");
                Assert.Equal("95", Ui.Scalar("SELECT Stock FROM ProductDtls WHERE Itemname='EDIT PEN'"));

                // The amount is read from the live row (Flag 'A') before editing, so the final
                // amount after the edit can be checked against it.
                double before = Convert.ToDouble(Ui.Scalar("SELECT Finalbillamt FROM Bill WHERE BillNo='" + billNo + "' AND Flag='A'"));
                Form f = Find(billNo, false);
                var g = Ui.Find<DataGridView>(f, "dataGridViewBillGeneration");
                Data.SetCell(g, 0, "Qty", "8");
                // Moving the current cell to the next row ends the edit in row 0, so the new
                // quantity is committed before Update is clicked.
                g.CurrentCell = g["ItemName", 1]; Application.DoEvents();
                Ui.Click(f, "btnUpdate");
                f.Close();
                Assert.Equal("92", Ui.Scalar("SELECT Stock FROM ProductDtls WHERE Itemname='EDIT PEN'"));
                double after = Convert.ToDouble(Ui.Scalar("SELECT Finalbillamt FROM Bill WHERE BillNo='" + billNo + "' AND Flag='A'"));
                // The final amount must grow in the ratio 8/5, with a margin of 1 each way for
                // rounding. If before were 50, after must lie between 79 and 81.
                Assert.InRange(after, before * 8 / 5 - 1, before * 8 / 5 + 1);

                f = Find(billNo, false);
                Ui.Click(f, "btnCancel");
                f.Close();
                Assert.Equal("100", Ui.Scalar("SELECT Stock FROM ProductDtls WHERE Itemname='EDIT PEN'"));
                // Once the bill is cancelled, its row carries the flag 'R', so this query has no
                // Flag filter.
                Assert.Equal("R", Ui.Scalar("SELECT Flag FROM Bill WHERE BillNo='" + billNo + "'"));
            });
        }

        [Fact]
        public void AfterACancelTheNextBillOpenedShowsAndSavesOnlyItsOwnLines()
        {
            // One bill is cancelled and a second bill is then opened on the same form. This checks
            // that no lines from the cancelled bill stay behind on the screen or get saved.
            Ui.Run(() =>
            {
                Ui.LogIn();
                Data.Customer("CANCEL CUSTOMER");
                Data.Product("KEEP CLIP", 50, 10);
                Data.Product("GONE INK", 50, 10);
                string keep = Data.SaveGstBill("CANCEL CUSTOMER", "KEEP CLIP", 2, "CREDIT");
                string gone = Data.SaveGstBill("CANCEL CUSTOMER", "GONE INK", 1, "CREDIT");
                Form f = Find(gone, false);
                Ui.Click(f, "btnCancel");
                // Passing f reuses the screen that just cancelled the other bill instead of
                // opening a fresh one.
                Find(keep, false, f);
                var g = Ui.Find<DataGridView>(f, "dataGridViewBillGeneration");
                // This joins the item names of all rows except the grid's blank new row. Any line
                // left over from the cancelled bill would add a second name to the string.
                Assert.Equal("KEEP CLIP", string.Join(",", g.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).Select(r => r.Cells["ItemName"].Value)));
                Ui.Click(f, "btnUpdate");
                f.Close();
                // Exactly one live detail row must be saved for the kept bill, and it must be its
                // own product.
                Assert.Equal("1|KEEP CLIP", Ui.Scalar("SELECT COUNT(*) FROM BillDtls WHERE BillNo='" + keep + "' AND Flag='A'") + "|" + Ui.Scalar("SELECT MAX(Itemname) FROM BillDtls WHERE BillNo='" + keep + "' AND Flag='A'"));
                // GONE INK went to 49 when its bill was saved and back to 50 on cancel. Updating
                // the other bill must not take it again.
                Assert.Equal("50", Ui.Scalar("SELECT Stock FROM ProductDtls WHERE Itemname='GONE INK'"));
            });
        }

        [Fact]
        public void EditingABillLeavesTheStockOfAnotherProductWithMarbleLinesAlone()
        {
            // Two bills sell the same product: the one edited here, and a marble bill saved
            // afterwards.
            Ui.Run(() =>
            {
                Ui.LogIn();
                Data.Customer("TILE CUSTOMER");
                Data.Product("TILE ADHESIVE", 100, 10);
                Data.Product("TILE SPACER", 100, 10);
                string bill = Data.SaveGstBill("TILE CUSTOMER", "TILE ADHESIVE", 1, "CREDIT");
                // The last argument true saves this bill as a marble bill. Stock goes 100 to 99
                // from the first bill, then to 93 after this bill of 6.
                Data.SaveGstBill("TILE CUSTOMER", "TILE ADHESIVE", 6, "CREDIT", null, true);
                Assert.Equal("93", Ui.Scalar("SELECT Stock FROM ProductDtls WHERE Itemname='TILE ADHESIVE'"));
                Form f = Find(bill, false);
                var g = Ui.Find<DataGridView>(f, "dataGridViewBillGeneration");
                // Row 1 is the blank line under the bill's single line, so these cells add a new
                // line of 2 spacers at 10.
                Data.SetCell(g, 1, "ItemName", "TILE SPACER");
                Data.SetCell(g, 1, "Qty", 2);
                Data.SetCell(g, 1, "Price", 10);
                g.CurrentCell = g["ItemName", 2]; Application.DoEvents();
                Ui.Click(f, "btnUpdate");
                f.Close();
                Assert.Equal("98", Ui.Scalar("SELECT Stock FROM ProductDtls WHERE Itemname='TILE SPACER'"));
                // Adhesive stock stays at 93, so editing the first bill did not touch the stock
                // the marble bill's lines took. Spacer stock falls by the 2 added.
                Assert.Equal("93", Ui.Scalar("SELECT Stock FROM ProductDtls WHERE Itemname='TILE ADHESIVE'"));
            });
        }

        [Fact]
        public void AMarbleBillOfTwoLinesOpensWithBothInItsTotalsAndKeepsThemOnUpdate()
        {
            // A marble bill of two products is saved with 850 as the fifth argument. It must open
            // with that total and keep it when updated unchanged.
            Ui.Run(() =>
            {
                Ui.LogIn();
                Data.Customer("SLAB CUSTOMER");
                Data.Product("SLAB WHITE", 100, 120);
                Data.Product("SLAB GREY", 100, 50);
                string bill = Data.SaveGstBill("SLAB CUSTOMER", "SLAB WHITE,SLAB GREY", 5, "CASH", "850", true);
                // The message list is cleared so that only messages raised while the bill opens
                // are checked. The empty text after the last bar in the expected value means there
                // were none.
                Ui.Messages.Clear();
                Form f = Find(bill, true);
                Assert.Equal("849.95|850|", Ui.Find<TextBox>(f, "SubTotalg").Text + "|" + Ui.Find<Label>(f, "lblFinalamt").Text + "|" + string.Join(" ", Ui.Messages));
                Ui.Click(f, "btnUpdate");
                f.Close();
                Assert.Equal("850", Ui.Scalar("SELECT Finalbillamt FROM Bill WHERE BillNo='" + bill + "' AND Flag='A'"));
            });
        }

        [Fact]
        public void AMarbleBillUpdatedWithUnitSizeCalculationKeepsItsBillTotal()
        {
            // With unit-size calculation turned on for the edit only, an update with no changes
            // must leave the stored Totalbillamt as it was.
            Ui.Run(() =>
            {
                Ui.LogIn();
                Data.Customer("UNIT CUSTOMER");
                Data.Product("UNIT SLAB", 100, 120);
                string bill = Data.SaveGstBill("UNIT CUSTOMER", "UNIT SLAB", 5, "CREDIT", null, true);
                string before = Ui.Scalar("SELECT Totalbillamt FROM Bill WHERE BillNo='" + bill + "' AND Flag='A'");
                DataAccessLayer.DataAccessClass.CalculationByUnitSize = "True";
                try
                {
                    Form f = Find(bill, true);
                    Ui.Click(f, "btnUpdate");
                    f.Close();
                }
                finally { DataAccessLayer.DataAccessClass.CalculationByUnitSize = ""; }
                Assert.Equal(before, Ui.Scalar("SELECT Totalbillamt FROM Bill WHERE BillNo='" + bill + "' AND Flag='A'"));
            });
        }

        // A product not in the master typed into a new line of a marble bill opened for editing, updated as a bank bill
        // with no bank account chosen: that update, turned back, makes no product; the update as a credit bill makes it once.
        [Fact]
        public void AMarbleBillEditTurnedBackLeavesNoDirectSaleProductAndItsUpdateMakesItOnce()
        {
            Ui.Run(() =>
            {
                Ui.LogIn();
                Data.Customer("EDIT DIRECT CUSTOMER");
                Data.Product("EDIT DIRECT SLAB", 100, 50);
                string bill = Data.SaveGstBill("EDIT DIRECT CUSTOMER", "EDIT DIRECT SLAB", 1, "CREDIT", null, true);
                // The product count is read between the two updates, so it records whether the
                // refused update made the product.
                string made;
                Form f = Find(bill, true);
                var g = Ui.Find<DataGridView>(f, "dataGridViewBillGeneration");
                // Row 1 is the new line under the bill's one line. The item name typed there is
                // not among the products the test creates.
                Data.SetCell(g, 1, "ItemName", "EDIT DIRECT ONYX");
                Data.SetCell(g, 1, "Qty", 2);
                Data.SetCell(g, 1, "Price", 50);
                g.CurrentCell = g["ItemName", 2]; Application.DoEvents();
                // BANK is chosen without choosing a bank account, so Update is refused with the
                // mandatory-fields message.
                Ui.Find<ComboBox>(f, "cbBillType").Text = "BANK"; Application.DoEvents();
                Ui.Click(f, "btnUpdate");
                Assert.Contains(Ui.Messages, m => m.Contains("Please fill all manadatory fields"));
                made = Ui.Scalar("SELECT COUNT(*) FROM ProductDtls WHERE Itemname=N'EDIT DIRECT ONYX'");
                Ui.Find<ComboBox>(f, "cbBillType").Text = "CREDIT"; Application.DoEvents();
                Ui.Click(f, "btnUpdate");
                f.Close();
                // Any ReportViewer windows still open after the credit update are closed, so none
                // stay open into later tests.
                foreach (Form r in Application.OpenForms.Cast<Form>().Where(x => x.GetType().Name == "ReportViewer").ToList()) r.Close();
                // The expected values mean: no product after the refused update, one after the
                // credit update, stock of -2 once the line's 2 are taken, and two live detail
                // lines (the original and the new one).
                Assert.Equal("0|1|-2|2", made + "|" + Ui.Scalar("SELECT COUNT(*) FROM ProductDtls WHERE Itemname=N'EDIT DIRECT ONYX'") + "|"
                    + Ui.Scalar("SELECT Stock FROM ProductDtls WHERE Itemname=N'EDIT DIRECT ONYX'") + "|" + Ui.Scalar("SELECT COUNT(*) FROM BillDtls WHERE BillNo='" + bill + "' AND Flag='A'"));
                // The month's GST return checks every bill's products, so this one is given what the master's products have.
                Ui.Exec("UPDATE ProductDtls SET HSN=N'9608',UOM=N'NOS',GST=18 WHERE Itemname=N'EDIT DIRECT ONYX'");
            });
        }

        // A product entered in a new line of a bill opened for editing takes its price on both edit screens.
        [Fact]
        public void AProductEnteredInANewLineOfAnEditedBillTakesItsPrice()
        {
            Ui.Run(() =>
            {
                Ui.LogIn();
                Data.Customer("NEW LINE CUSTOMER");
                Data.Product("NEW LINE PAD", 100, 10);
                Data.Product("NEW LINE INK", 100, 118);
                string bill = Data.SaveGstBill("NEW LINE CUSTOMER", "NEW LINE PAD", 1, "CREDIT");
                string prices = "";
                // The same steps run on the bill edit screen first and then on the marble one, so
                // prices builds up in that order.
                foreach (bool marble in new[] { false, true })
                {
                    Form f = Find(bill, marble);
                    var g = Ui.Find<DataGridView>(f, "dataGridViewBillGeneration");
                    Data.SetCell(g, 1, "ItemName", "NEW LINE INK");
                    Data.SetCell(g, 1, "Qty", 1);
                    // The price is read after the quantity is set. A leading bar separates the two
                    // readings.
                    prices += "|" + g["Price", 1].Value;
                    f.Close();
                }
                // The bill edit line keeps the product's price as the GST bill does; the marble one takes it without its GST.
                Assert.Equal("|118|100", prices);
            });
        }

        // Unit calculation with the unit shown fixed to the retail unit, then to the wholesale unit: a product entered in a
        // new line of a bill opened for editing takes its price for that unit, not 0, on both edit screens.
        [Fact]
        public void AFixedDisplayUnitGivesANewLineThePriceOfThatUnitOnBothEditScreens()
        {
            Ui.Run(() =>
            {
                Ui.LogIn();
                Data.Customer("FIXED UNIT CUSTOMER");
                Data.Product("FIXED UNIT PAD", 100, 10);
                Data.Product("FIXED UNIT SOAP", 100, 118);
                // No per-piece price, as the product master saves a product.
                Ui.Exec("UPDATE ProductDtls SET WholesaleUnit=N'BOX',WholesalePrice=1180,BoxSize=10 WHERE Itemname='FIXED UNIT SOAP'");
                string bill = Data.SaveGstBill("FIXED UNIT CUSTOMER", "FIXED UNIT PAD", 1, "CREDIT");
                // Both settings are saved here, before anything changes them, so the finally block
                // can put back the values that were there before.
                string calc = DataAccessLayer.DataAccessClass.CalculationByWholesaleUnit, unit = DataAccessLayer.DataAccessClass.OnlyDisplayWholesaleUnit;
                string lines = "";
                try
                {
                    DataAccessLayer.DataAccessClass.CalculationByWholesaleUnit = "True";
                    // The loops give four readings in this order: bill edit with retail unit, bill
                    // edit with wholesale unit, marble with retail unit, marble with wholesale
                    // unit.
                    foreach (bool marble in new[] { false, true })
                        foreach (string shown in new[] { "RetailUnit", "WholesaleUnit" })
                        {
                            DataAccessLayer.DataAccessClass.OnlyDisplayWholesaleUnit = shown;
                            Form f = Find(bill, marble);
                            var g = Ui.Find<DataGridView>(f, "dataGridViewBillGeneration");
                            Data.SetCell(g, 1, "ItemName", "FIXED UNIT SOAP");
                            Data.SetCell(g, 1, "Qty", 1);
                            // Each reading is the line's unit and price joined by a bar, with a
                            // space before it. For example, the bill edit screen showing the box
                            // gives " BOX|1180".
                            lines += " " + g["unit", 1].Value + "|" + g["Price", 1].Value;
                            f.Close();
                        }
                }
                finally
                {
                    DataAccessLayer.DataAccessClass.CalculationByWholesaleUnit = calc;
                    DataAccessLayer.DataAccessClass.OnlyDisplayWholesaleUnit = unit;
                }
                // Bill edit keeps the product's price; marble bill edit takes it without its GST.
                Assert.Equal(" NOS|118 BOX|1180 NOS|100 BOX|1000", lines);
            });
        }

        [Fact]
        public void EnterAfterABillNoTypedInTheSearchBoxListsTheBillAndTheBoxTakesTheNextSearch()
        {
            // Setup and opening the form run inside Ui.Run, while keys are sent from outside it.
            // So the form, f, and both bill numbers live in locals that the lambdas share.
            Form f = null; string first = null, second = null;
            Ui.Run(() =>
            {
                Ui.LogIn();
                Data.Customer("ENTER CUSTOMER");
                Data.Product("ENTER PAD", 100, 10);
                first = Data.SaveGstBill("ENTER CUSTOMER", "ENTER PAD", 1, "CREDIT");
                second = Data.SaveGstBill("ENTER CUSTOMER", "ENTER PAD", 2, "CREDIT");
                f = new BillEdit(); f.Show(); Application.DoEvents();
            });
            var d = Ui.Find<DataGridView>(f, "dataGridViewBillDetails");
            var box = Ui.Find<ComboBox>(f, "cbSearchParam");
            // A bill counts as listed when the details grid has at least one row and its first
            // cell holds that bill number.
            Func<string, bool> listed = bill => d.Rows.Count > 0 && Convert.ToString(d[0, 0].Value) == bill;
            // Key names are separated by spaces: each character of the bill number, then Return.
            Ui.Keys(box, string.Join(" ", first.ToCharArray()) + " Return", () => listed(first));
            Ui.Run(() => Assert.True(listed(first)));
            // One BackSpace is sent per character of the first number, so a bill number of 4
            // characters gives four. This empties the box before the second number is typed, and
            // box.Text must then equal exactly the second number.
            string erase = string.Join(" ", Enumerable.Repeat("BackSpace", first.Length));
            Ui.Keys(box, erase + " " + string.Join(" ", second.ToCharArray()) + " Return", () => listed(second));
            Ui.Run(() =>
            {
                Assert.Equal(second, box.Text);
                Assert.True(listed(second));
                f.Close();
            });
        }

        [Fact]
        public void CancellingABillWhosePaidAmountEqualsTheOpeningBalanceClearsTheOpeningBalance()
        {
            // The bill is saved with 15 as the fifth argument, and the customer's opening balance
            // is then set to the same 15. Cancelling the bill must set that balance to 0.
            Ui.Run(() =>
            {
                Ui.LogIn();
                string cust = Data.Customer("OPENING BALANCE BUYER");
                Data.Product("OPENING PAD", 100, 10);
                string bill = Data.SaveGstBill("OPENING BALANCE BUYER", "OPENING PAD", 2, "CREDIT", "15");
                // The customer id comes back from Data.Customer as text, so it goes into the SQL
                // without quotes.
                Ui.Exec("UPDATE CustomerOpening SET OpeningBal=15 WHERE CustId=" + cust);
                Form f = Find(bill, false);
                Ui.Click(f, "btnCancel");
                f.Close();
                Assert.Equal("R", Ui.Scalar("SELECT Flag FROM Bill WHERE BillNo='" + bill + "'"));
                Assert.Equal("0", Ui.Scalar("SELECT OpeningBal FROM CustomerOpening WHERE CustId=" + cust));
            });
        }

        [Fact]
        public void ABillDiscountPercentLeftTwiceIsTakenOnceOffTheSavedFinalAmount()
        {
            // The discount percent's Leave handler is called twice with the same 10. The saved
            // final amount must show the discount only once.
            Ui.Run(() =>
            {
                Ui.LogIn();
                Data.Customer("DISCOUNT CUSTOMER");
                Data.Product("DISCOUNT FILE", 100, 100);
                string bill = Data.SaveGstBill("DISCOUNT CUSTOMER", "DISCOUNT FILE", 10, "CREDIT");
                double before = Convert.ToDouble(Ui.Scalar("SELECT Finalbillamt FROM Bill WHERE BillNo='" + bill + "' AND Flag='A'"));
                string flag = DataAccessLayer.DataAccessClass.BillDiscount;
                try
                {
                    DataAccessLayer.DataAccessClass.BillDiscount = "True";
                    Form f = Find(bill, false);
                    Ui.Find<TextBox>(f, "txtDisPercent").Text = "10";
                    // The Leave handler is private, so it is called through reflection, once for
                    // each time focus would leave the box.
                    var leave = f.GetType().GetMethod("txtDisPercent_Leave", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
                    leave.Invoke(f, new object[] { f, EventArgs.Empty });
                    leave.Invoke(f, new object[] { f, EventArgs.Empty });
                    Ui.Click(f, "btnUpdate");
                    f.Close();
                }
                finally { DataAccessLayer.DataAccessClass.BillDiscount = flag; }
                // The expected text is the final amount before the edit, times 0.9, rounded half
                // away from zero. If before were 1180, the stored value must read 1062. A second
                // 10% off would give 956 instead.
                Assert.Equal(Math.Round(before * 0.9, MidpointRounding.AwayFromZero).ToString(), Ui.Scalar("SELECT Finalbillamt FROM Bill WHERE BillNo='" + bill + "' AND Flag='A'"));
            });
        }

        // With editable final amounts, a bill-wise discount percent stays taken off the bill after a line's final amount is typed in.
        [Fact]
        public void ABillDiscountPercentStaysOnTheBillAfterALineFinalAmountIsTypedInOnBothEditScreens()
        {
            // For each screen a bill of 10 at 100 is saved. A 10% bill discount is set, and then
            // the line's final amount is typed as 2000.
            Ui.Run(() =>
            {
                Ui.LogIn();
                Data.Customer("FINAL AMOUNT CUSTOMER");
                Data.Product("FINAL AMOUNT FILE", 100, 100);
                string flag = DataAccessLayer.DataAccessClass.BillDiscount, editable = DataAccessLayer.DataAccessClass.EditableFinalAmount;
                string saved = "";
                try
                {
                    DataAccessLayer.DataAccessClass.BillDiscount = "True";
                    DataAccessLayer.DataAccessClass.EditableFinalAmount = "True";
                    foreach (bool marble in new[] { false, true })
                    {
                        // A new bill is saved on each pass; the marble flag decides which kind of
                        // bill it is.
                        string bill = Data.SaveGstBill("FINAL AMOUNT CUSTOMER", "FINAL AMOUNT FILE", 10, "CREDIT", null, marble);
                        Form f = Find(bill, marble);
                        Ui.Find<TextBox>(f, "txtDisPercent").Text = "10";
                        f.GetType().GetMethod("txtDisPercent_Leave", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(f, new object[] { f, EventArgs.Empty });
                        var g = Ui.Find<DataGridView>(f, "dataGridViewBillGeneration");
                        // The current cell goes to ItemName first and then to subtotal, so the
                        // grid is on row 0 before the editable final-amount cell opens.
                        g.CurrentCell = g["ItemName", 0];
                        g.CurrentCell = g["subtotal", 0];
                        g.BeginEdit(true);
                        // NotifyCurrentCellDirty marks the typed text as a change. Moving to row 1
                        // then commits it before the update.
                        g.EditingControl.Text = "2000"; g.NotifyCurrentCellDirty(true);
                        g.CurrentCell = g["ItemName", 1]; Application.DoEvents();
                        Ui.Click(f, "btnUpdate");
                        f.Close();
                        saved += " " + Ui.Scalar("SELECT DiscountAmt FROM Bill WHERE BillNo='" + bill + "' AND Flag='A'") + "|" + Ui.Scalar("SELECT Finalbillamt FROM Bill WHERE BillNo='" + bill + "' AND Flag='A'");
                    }
                }
                finally
                {
                    DataAccessLayer.DataAccessClass.BillDiscount = flag;
                    DataAccessLayer.DataAccessClass.EditableFinalAmount = editable;
                }
                // 10% of the typed 2000 gives a discount of 200 and a final amount of 1800, the
                // same on both screens.
                Assert.Equal(" 200|1800 200|1800", saved);
            });
        }

        // A final amount typed wrongly into a line of a bill opened for editing is reported, not silently dropped, on both edit screens.
        [Fact]
        public void AMistypedLineFinalAmountOnBothEditScreensIsReported()
        {
            Ui.Run(() =>
            {
                Ui.LogIn();
                Data.Customer("TYPO CUSTOMER");
                Data.Product("TYPO SLAB", 100, 100);
                string editable = DataAccessLayer.DataAccessClass.EditableFinalAmount, seen = "";
                try
                {
                    DataAccessLayer.DataAccessClass.EditableFinalAmount = "True";
                    foreach (bool marble in new[] { false, true })
                    {
                        string bill = Data.SaveGstBill("TYPO CUSTOMER", "TYPO SLAB", 10, "CREDIT", null, marble);
                        // The message list is cleared after the bill opens, so only messages from
                        // the mistyped amount are counted.
                        Form f = Find(bill, marble);
                        Ui.Messages.Clear();
                        var g = Ui.Find<DataGridView>(f, "dataGridViewBillGeneration");
                        g.CurrentCell = g["ItemName", 0];
                        g.CurrentCell = g["subtotal", 0];
                        g.BeginEdit(true);
                        // The text "1l80" has a letter in it, so it is not a number.
                        g.EditingControl.Text = "1l80"; g.NotifyCurrentCellDirty(true);
                        g.CurrentCell = g["ItemName", 1]; Application.DoEvents();
                        f.Close();
                        // This appends True or False for each screen. The text searched for is the
                        // message .NET gives a FormatException when a number fails to parse.
                        seen += " " + string.Join(" ", Ui.Messages).Contains("Input string was not in a correct format");
                    }
                }
                finally { DataAccessLayer.DataAccessClass.EditableFinalAmount = editable; }
                Assert.Equal(" True True", seen);
            });
        }

        [Fact]
        public void ABillReprintedInTheAutomobileFormatOpensTheAutomobileReportOnBothEditScreens()
        {
            Ui.Run(() =>
            {
                Ui.LogIn();
                Data.Customer("AUTO CUSTOMER");
                Data.Product("AUTO FILTER", 100, 10);
                string bill = Data.SaveGstBill("AUTO CUSTOMER", "AUTO FILTER", 1, "CREDIT");
                foreach (bool marble in new[] { false, true })
                {
                    // Report viewers left open from earlier are closed first, so the LastOrDefault
                    // below can only find the one this print opens.
                    foreach (var v in Application.OpenForms.OfType<ReportViewer>().ToList()) v.Close();
                    Ui.Messages.Clear();
                    Form f = Find(bill, marble);
                    Ui.Find<ComboBox>(f, "cbReportType").Text = "AUTOMOBILE BILL FORMAT";
                    // PrintShowBill is found with no binding flags, so it must be a public
                    // instance method that takes no arguments.
                    f.GetType().GetMethod("PrintShowBill").Invoke(f, null);
                    ReportViewer viewer = Application.OpenForms.OfType<ReportViewer>().LastOrDefault();
                    f.Close();
                    // If no viewer opened, the failure message shows the messages gathered during
                    // the print.
                    Assert.True(viewer != null, "no report viewer opened: " + string.Join(" | ", Ui.Messages));
                    var doc = (CrystalDecisions.CrystalReports.Engine.ReportDocument)Ui.All(viewer).OfType<CrystalDecisions.Windows.Forms.CrystalReportViewer>().Single().ReportSource;
                    viewer.Close();
                    // Backslashes are turned into forward slashes so the ending check works
                    // whichever separator the path uses.
                    Assert.EndsWith("BillGenerateStandardForValravex.rpt", doc.FileName.Replace('\\', '/'));
                }
            });
        }

        [Fact]
        public void ABillOpenedForEditingShowsAndKeepsItsDestinationAndItsVehicleName()
        {
            Ui.Run(() =>
            {
                Ui.LogIn();
                Data.Customer("DESTINATION CUSTOMER");
                Data.Product("DESTINATION BOX", 100, 10);
                string bill = Data.SaveGstBill("DESTINATION CUSTOMER", "DESTINATION BOX", 1, "CREDIT");
                // Destination and VehicleName are written straight to the bill row, since the
                // test's bill is saved without them.
                Ui.Exec("UPDATE Bill SET Destination='PUNE',VehicleName='TATA ACE' WHERE BillNo='" + bill + "'");
                Form f = Find(bill, false);
                // Only the destination is checked on screen. Both values are checked in the
                // database after the update.
                Assert.Equal("PUNE", Ui.Find<TextBox>(f, "txtDestination").Text);
                Ui.Click(f, "btnUpdate");
                f.Close();
                Assert.Equal("PUNE|TATA ACE", Ui.Scalar("SELECT Destination FROM Bill WHERE BillNo='" + bill + "' AND Flag='A'") + "|" + Ui.Scalar("SELECT VehicleName FROM Bill WHERE BillNo='" + bill + "' AND Flag='A'"));
            });
        }
        [Fact]
        public void AnUpdatedBillKeepsItsOrderDateOnBothEditScreens()
        {
            // The order date is set by SQL for each screen's own bill, and that bill is updated
            // unchanged.
            Ui.Run(() =>
            {
                Ui.LogIn();
                Data.Customer("ORDER DATE CUSTOMER");
                Data.Product("ORDER DATE PAD", 100, 10);
                foreach (bool marble in new[] { false, true })
                {
                    string bill = Data.SaveGstBill("ORDER DATE CUSTOMER", "ORDER DATE PAD", 1, "CREDIT", null, marble);
                    // Style 103 is day/month/year in SQL Server, both when writing the date here
                    // and when reading it back below, so the strings can be compared directly.
                    Ui.Exec("UPDATE Bill SET OrderDate=CONVERT(date,'15/03/2024',103) WHERE BillNo='" + bill + "' AND Flag='A'");
                    Form f = Find(bill, marble);
                    Ui.Click(f, "btnUpdate");
                    f.Close();
                    Assert.Equal("15/03/2024", Ui.Scalar("SELECT CONVERT(varchar(10),OrderDate,103) FROM Bill WHERE BillNo='" + bill + "' AND Flag='A'"));
                }
            });
        }
            [Fact]
        public void ABillOpenedFromTheBillReportKeepsItsDateAndTransportDetailsOnUpdate()
        {
            Ui.Run(() =>
            {
                Ui.LogIn();
                string cust = Data.Customer("REPORT EDIT CUSTOMER");
                Data.Product("REPORT EDIT BOX", 100, 10);
                string bill = Data.SaveGstBill("REPORT EDIT CUSTOMER", "REPORT EDIT BOX", 1, "CREDIT");
                // The bill date is moved back one day, so an update that wrote the current date
                // instead of keeping the bill's own date would change the checked text.
                Ui.Exec("UPDATE Bill SET Destination='PUNE',VehicleName='TATA ACE',BuyerOrderNo='PO1',PaymentTerms='30 DAYS',DispatchedThrough='ROAD',Billdate=DATEADD(day,-1,Billdate) WHERE BillNo='" + bill + "'");
                // All five transport fields and the bill date are joined into one string, so one
                // comparison covers them all.
                string q = "SELECT Destination+'|'+VehicleName+'|'+BuyerOrderNo+'|'+PaymentTerms+'|'+DispatchedThrough+'|'+CONVERT(varchar(10),Billdate,103) FROM Bill WHERE BillNo='" + bill + "' AND Flag='A'";
                string before = Ui.Scalar(q);
                // The bill report's BILL link opens the screen this way.
                BillEdit.BillEditFlag = "True";
                BillEdit.InvoiceNo = bill;
                BillEdit.CustomerId = Convert.ToInt32(cust);
                Form f = new BillEdit(); f.Show(); Application.DoEvents();
                Ui.Click(f, "btnUpdate");
                f.Close();
                Assert.Equal(before, Ui.Scalar(q));
            });
        }

        // Bill-wise GST: a bill saved without line GST opens for editing without it, and a line added there takes none.
        [Fact]
        public void UnderBillWiseGstABillOpenedForEditingAndItsNewLineTakeNoLineGst()
        {
            Ui.Run(() =>
            {
                Ui.LogIn();
                Data.Customer("BILLWISE EDIT CUSTOMER");
                Data.Product("BILLWISE EDIT PEN", 100, 10);
                // The GST setting is saved before being changed to BillWise, and the finally block
                // puts it back.
                string gst = DataAccessLayer.DataAccessClass.GstCalculation, shown;
                try
                {
                    DataAccessLayer.DataAccessClass.GstCalculation = "BillWise";
                    string bill = Data.SaveGstBill("BILLWISE EDIT CUSTOMER", "BILLWISE EDIT PEN", 5, "CREDIT");
                    Form f = Find(bill, false);
                    // The final amount shown as the bill opens is read before the new line is
                    // added.
                    shown = Ui.Find<Label>(f, "lblFinalamt").Text;
                    var g = Ui.Find<DataGridView>(f, "dataGridViewBillGeneration");
                    // Row 1 is the blank line, and the same product is added again for another 5.
                    Data.SetCell(g, 1, "ItemName", "BILLWISE EDIT PEN");
                    Data.SetCell(g, 1, "Qty", 5);
                    g.CurrentCell = g["ItemName", 2]; Application.DoEvents();
                    shown += "|" + Ui.Find<Label>(f, "lblFinalamt").Text;
                    f.Close();
                }
                finally
                {
                    DataAccessLayer.DataAccessClass.GstCalculation = gst;
                }
                // Five at 10 shows as 50 with no line GST. The added five bring it to 100, so the
                // new line took no line GST either.
                Assert.Equal("50|100", shown);
            });
        }
    }
}
