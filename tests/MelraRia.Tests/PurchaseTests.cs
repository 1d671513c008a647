/*
 * Drives the purchase entry and purchase edit screens through the PURCHASE menu and checks stock,
 * supplier due, advance and opening balance in the database. Open logs in and clicks a menu item,
 * Supplier and Product seed the masters by SQL, Buy fills and saves a credit purchase, and Find
 * loads a saved purchase into the edit screen by invoice number. Tests that change PurchaseConfig,
 * UserAccess or Voucher rows undo those changes in finally blocks, so later tests in the shared
 * "db" collection start from the default settings.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DataAccessLayer;
using Xunit;

namespace MelraRia.Tests
{
    [Collection("db")]
    public class PurchaseTests
    {
        // Opens an item of the main window's PURCHASE menu, as a person would after logging in.
        static Form Open(string item)
        {
            // Logs in on every call, then treats the last entry in MdiChildren as the screen that
            // the click just opened.
            MDIParent main = Ui.LogIn();
            var group = main.MainMenuStrip.Items.OfType<ToolStripMenuItem>().First(m => m.Text == "PURCHASE");
            group.DropDownItems.OfType<ToolStripMenuItem>().First(m => m.Text == item).PerformClick();
            Application.DoEvents();
            return main.MdiChildren.Last();
        }

        internal static string Supplier(string name)
        {
            // The contact number is "97" followed by eight digits taken from the name's hash,
            // padded with zeros. For the remainder to fit eight digits, the modulus is applied
            // before Abs.
            Ui.Exec("INSERT INTO SupplierMaster(StoreName,Contno) VALUES(N'" + name + "','97" + Math.Abs(name.GetHashCode() % 100000000).ToString("00000000") + "')");
            // Filtering MAX by name takes the newest supplier with that name when a name is
            // already present.
            string id = Ui.Scalar("SELECT MAX(StoreId) FROM SupplierMaster WHERE StoreName=N'" + name + "'");
            // The opening row uses the financial year from DataAccessClass rather than a fixed 1.
            Ui.Exec("INSERT INTO supplierOpening(StoreId,OpeningBal,Advance,OpenBal,FYearId,UserId) VALUES(" + id + ",0,0,0," + new DataAccessClass().FYearId + ",1)");
            return id;
        }

        // A product as Data makes it, in a company and group of its own, as the purchase grid joins them.
        internal static void Product(string name, int stock, double price)
        {
            // The purchase grid joins products to a company and a group, so each product gets its
            // own pair, named after it and linked by their newest ids. MRP is set to the price and
            // non-GST stock to 0.
            Data.Product(name, stock, price);
            Ui.Exec("INSERT INTO ProComMaster(ProComName,Flag) VALUES(N'" + name + "','A')");
            Ui.Exec("INSERT INTO ProGroupMaster(ProGroupName,Flag) VALUES(N'" + name + "','A')");
            Ui.Exec("UPDATE ProductDtls SET MRP=" + price + ",NonGststock=0,ProComId=(SELECT MAX(ProComId) FROM ProComMaster WHERE ProComName=N'" + name + "'),ProGroupId=(SELECT MAX(ProGroupId) FROM ProGroupMaster WHERE ProGroupName=N'" + name + "') WHERE Itemname=N'" + name + "'");
        }

        // Supplier, invoice, then item/quantity pairs typed into the grid; saves.
        internal static Form Buy(string supplier, string invoice, params object[] items)
        {
            Form f = Open("PURCHASE");
            var sup = Ui.Find<ComboBox>(f, "cbStoreName");
            // Setting Text and then SelectedIndex fires the selection handlers that load the
            // supplier. DoEvents lets them finish before the invoice is typed.
            sup.Text = supplier; sup.SelectedIndex = sup.FindStringExact(supplier); Application.DoEvents();
            Ui.Find<TextBox>(f, "txtinvoiceno").Text = invoice;
            Ui.Find<ComboBox>(f, "cbBillType").SelectedItem = "CREDIT";
            var g = Ui.Find<DataGridView>(f, "dataGridViewBillGeneration");
            // Items come in name/quantity pairs and integer division ignores any unpaired trailing
            // value. For example, four arguments fill rows 0 and 1.
            for (int i = 0; i < items.Length / 2; i++)
            {
                Data.SetCell(g, i, "ItemName", items[2 * i]);
                Data.SetCell(g, i, "Qty", items[2 * i + 1]);
            }
            // Moving to the row after the last item commits the final quantity edit, so the bill
            // totals are recalculated before the save.
            g.CurrentCell = g["ItemName", items.Length / 2]; Application.DoEvents();
            Ui.Messages.Clear();
            // The form is returned still open, so callers can inspect it or close it themselves.
            Ui.Click(f, "btnGenerateBill");
            return f;
        }

        static Form Find(string invoice)
        {
            Form f = Open("PURCHASE EDIT");
            Ui.Find<ComboBox>(f, "dropDownSearchBy").SelectedItem = "INVOICE NO";
            Ui.Find<ComboBox>(f, "cbSearchParam").Text = invoice;
            Ui.Click(f, "btnSearch");
            // Clicking column 1 of the first result row loads that purchase into the edit grid,
            // and DoEvents then lets the form finish filling.
            typeof(DataGridView).GetMethod("OnCellClick", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(Ui.Find<DataGridView>(f, "dataGridViewBillDetails"), new object[] { new DataGridViewCellEventArgs(1, 0) });
            Application.DoEvents();
            return f;
        }

        /// <summary>
        /// Returns "stockA/stockB due", where due is the sum of the supplier's active dues rounded
        /// to a whole number, and ISNULL turns no purchases into 0. An example is "15/15 1000".
        /// </summary>
        static string State(string a, string b, string store)
        {
            return Ui.Scalar("SELECT Stock FROM ProductDtls WHERE Itemname='" + a + "'") + "/" + Ui.Scalar("SELECT Stock FROM ProductDtls WHERE Itemname='" + b + "'")
                + " " + Convert.ToDouble(Ui.Scalar("SELECT ISNULL(SUM(PurDue),0) FROM PurchaseProduct WHERE Flag='A' AND StoreId=" + store)).ToString("0");
        }

        /// <summary>
        /// Both stocks start at 10 and both prices at 100. Buying 5 of each gives 15/15 and a due
        /// of 1000. Editing the nails to 3 gives 13 and 3×100 + 5×100 = 800. Cancelling the
        /// purchase restores 10/10 and 0.
        /// </summary>
        [Fact]
        public void APurchaseAddsStockAndSupplierDueAndItsEditAndCancelPutThemBack()
        {
            Ui.Run(() =>
            {
                Ui.LogIn();
                string store = Supplier("PUR SUPPLIER");
                Product("PUR NAIL", 10, 100);
                Product("PUR SCREW", 10, 100);
                Buy("PUR SUPPLIER", "PUR-INV-1", "PUR NAIL", 5, "PUR SCREW", 5).Close();
                Assert.Equal("15/15 1000", State("PUR NAIL", "PUR SCREW", store));

                Form f = Find("PUR-INV-1");
                var g = Ui.Find<DataGridView>(f, "dataGridViewBillGeneration");
                Data.SetCell(g, 0, "Qty", "3");
                g.CurrentCell = g["ItemName", 1]; Application.DoEvents();
                Ui.Click(f, "btnUpdate");
                f.Close();
                Assert.Equal("13/15 800", State("PUR NAIL", "PUR SCREW", store));

                f = Find("PUR-INV-1");
                Ui.Click(f, "btnCancel");
                f.Close();
                Assert.Equal("10/10 0", State("PUR NAIL", "PUR SCREW", store));
            });
        }

        [Fact]
        public void WithoutTheSavePurchaseRightTheSaveIsRefused()
        {
            Ui.Run(() =>
            {
                Ui.LogIn();
                Supplier("NORIGHT SUPPLIER");
                Product("NORIGHT BOLT", 10, 50);
                string right = "(SELECT Menuid FROM MenuMaster WHERE Manuname='SAVE PURCHASE')";
                // Revokes the right for user 1 in the database. UserFunctionAccess then reloads
                // the rights so the screen reads the new setting, and the finally block restores
                // and reloads it the same way.
                Ui.Exec("UPDATE UserAccess SET Access='No' WHERE Userid=1 AND Menuid=" + right);
                new DataAccessClass().UserFunctionAccess(DataAccessClass.FunctionName);
                try
                {
                    Buy("NORIGHT SUPPLIER", "NORIGHT-1", "NORIGHT BOLT", 2).Close();
                    // A refused save must show the permission message, leave stock at 10 and write
                    // no purchase row.
                    Assert.Contains(Ui.Messages, m => m.Contains("You DoNot have Permission to Save Purchase."));
                    Assert.Equal("10", Ui.Scalar("SELECT Stock FROM ProductDtls WHERE Itemname='NORIGHT BOLT'"));
                    Assert.Equal("0", Ui.Scalar("SELECT COUNT(*) FROM PurchaseProduct WHERE InvoiceNo='NORIGHT-1'"));
                }
                finally
                {
                    Ui.Exec("UPDATE UserAccess SET Access='Yes' WHERE Userid=1 AND Menuid=" + right);
                    new DataAccessClass().UserFunctionAccess(DataAccessClass.FunctionName);
                }
            });
        }

        // PURCHASE for the supplier with 10 of the product in the grid, and DIS % 10 entered and left.
        static Form TenWithTenPercentOff(string supplier, string product)
        {
            Form f = Open("PURCHASE");
            var sup = Ui.Find<ComboBox>(f, "cbStoreName");
            sup.SelectedIndex = sup.FindStringExact(supplier); Application.DoEvents();
            var g = Ui.Find<DataGridView>(f, "dataGridViewBillGeneration");
            Data.SetCell(g, 0, "ItemName", product);
            Data.SetCell(g, 0, "Qty", 10);
            g.CurrentCell = g["ItemName", 1]; Application.DoEvents();
            var dis = Ui.Find<TextBox>(f, "txtDisPercent");
            dis.Text = "10";
            // OnLeave is protected, so it is invoked by reflection to raise Leave. This runs the
            // discount handler without moving focus.
            typeof(Control).GetMethod("OnLeave", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(dis, new object[] { EventArgs.Empty });
            return f;
        }

        /// <summary>
        /// 10 × 118 gives a subtotal of 1180, and 10 percent of that is 118.
        /// </summary>
        [Fact]
        public void ThePercentDiscountIsTakenOnTheBillsSubtotal()
        {
            Ui.Run(() =>
            {
                Ui.LogIn();
                Supplier("DIS SUPPLIER");
                Product("DIS TILE", 10, 118);
                Form f = TenWithTenPercentOff("DIS SUPPLIER", "DIS TILE");
                Assert.Equal("1180", Ui.Find<TextBox>(f, "txtOtherPlusTot").Text);
                Assert.Equal("118", Ui.Find<TextBox>(f, "txtDisAmt").Text);
                f.Close();
            });
        }

        /// <summary>
        /// Product GST is zeroed so only the bill-wise rate applies. 10 × 100 = 1000, less 100
        /// discount is 900, GST at 18 percent is 162, and the final amount is 900 + 162 = 1062.
        /// </summary>
        [Fact]
        public void BillWiseGstIsTakenOnTheDiscountedAmount()
        {
            Ui.Run(() =>
            {
                Ui.LogIn();
                Supplier("BWGST SUPPLIER");
                Product("BWGST TILE", 10, 100);
                Ui.Exec("UPDATE ProductDtls SET GST=0 WHERE Itemname=N'BWGST TILE'");
                Ui.Exec("UPDATE PurchaseConfig SET GstProductOrBillWise=N'BillWise'");
                try
                {
                    Form f = TenWithTenPercentOff("BWGST SUPPLIER", "BWGST TILE");
                    Ui.Find<ComboBox>(f, "cbBillGstPer").SelectedItem = "18";
                    Application.DoEvents();
                    Assert.Equal("1000", Ui.Find<TextBox>(f, "txtOtherPlusTot").Text);
                    Assert.Equal("100", Ui.Find<TextBox>(f, "txtDisAmt").Text);
                    Assert.Equal("162", Ui.Find<TextBox>(f, "txtBillGstAmt").Text);
                    Assert.Equal("1062", Ui.Find<Label>(f, "lblFinalamt").Text);
                    f.Close();
                }
                finally
                {
                    Ui.Exec("UPDATE PurchaseConfig SET GstProductOrBillWise=N'ProductWise'");
                }
            });
        }

        // Bill-wise GST of 18 percent on a purchase of 100, then 1 typed into the round-off box: the final amount is 100 + 18 + 1.
        [Fact]
        public void ARoundOffTypedOnABillWiseGstPurchaseKeepsTheGstInTheFinalAmount()
        {
            // The form and the round-off box are kept outside the lambda, because the keystrokes
            // are sent outside Ui.Run and the checks then run in a second Ui.Run.
            Form f = null; TextBox round = null;
            Ui.Run(() =>
            {
                Ui.LogIn();
                Supplier("BWROUND SUPPLIER");
                Product("BWROUND TILE", 10, 100);
                Ui.Exec("UPDATE ProductDtls SET GST=0 WHERE Itemname=N'BWROUND TILE'");
                Ui.Exec("UPDATE PurchaseConfig SET GstProductOrBillWise=N'BillWise'");
                f = Open("PURCHASE");
                var sup = Ui.Find<ComboBox>(f, "cbStoreName");
                sup.SelectedIndex = sup.FindStringExact("BWROUND SUPPLIER"); Application.DoEvents();
                var g = Ui.Find<DataGridView>(f, "dataGridViewBillGeneration");
                Data.SetCell(g, 0, "ItemName", "BWROUND TILE");
                Data.SetCell(g, 0, "Qty", 1);
                g.CurrentCell = g["ItemName", 1]; Application.DoEvents();
                Ui.Find<ComboBox>(f, "cbBillGstPer").SelectedItem = "18"; Application.DoEvents();
                round = Ui.Find<TextBox>(f, "txtRoundOff");
            });
            try
            {
                // ctrl+a selects the current text so the typed 1 replaces it, and the call waits
                // until the box reads exactly "1".
                Ui.Keys(round, "ctrl+a 1", () => round.Text == "1");
                Ui.Run(() =>
                {
                    Application.DoEvents();
                    string final = Ui.Find<Label>(f, "lblFinalamt").Text;
                    f.Close();
                    Assert.Equal("119", final);
                });
            }
            finally { Ui.Run(() => Ui.Exec("UPDATE PurchaseConfig SET GstProductOrBillWise=N'ProductWise'")); }
        }

        [Fact]
        public void AVoucherConvertedAgainAfterGetVoucherFillsTheGridAgain()
        {
            Ui.Run(() =>
            {
                Ui.LogIn();
                string store = Supplier("REVOC SUPPLIER"), fy = new DataAccessClass().FYearId;
                Product("REVOC SAND", 10, 50);
                // The voucher number is the largest existing numeric VoucherNo plus one. The
                // seeded voucher holds 2 × 50 = 100, all of it pending.
                string no = Ui.Scalar("SELECT ISNULL(MAX(CONVERT(int,VoucherNo)),0)+1 FROM Voucher");
                Ui.Exec("INSERT INTO Voucher(VoucherNo,VoucherType,Vdate,StoreId,VehcNo,AllMaterialName,TotalQty,TotalVocAmt,VoucherPaid,VoucherPending,Flag,FYearId) VALUES(" + no + ",'PostPurchase',GETDATE()," + store + ",'',N'REVOC SAND',2,100,0,100,'A'," + fy + ")");
                Ui.Exec("INSERT INTO VoucherDtls(VoucherNo,VoucherType,MaterialName,Qty,PricePerUnit,Total,Flag,FYearId) VALUES(" + no + ",'PostPurchase',N'REVOC SAND',2,50,100,'A'," + fy + ")");
                try
                {
                    Form f = Open("PURCHASE");
                    var sup = Ui.Find<ComboBox>(f, "cbStoreName");
                    sup.SelectedIndex = sup.FindStringExact("REVOC SUPPLIER"); Application.DoEvents();
                    var v = Ui.Find<DataGridView>(f, "dgvVoucherDtls");
                    var g = Ui.Find<DataGridView>(f, "dataGridViewBillGeneration");
                    // Converting the same voucher a second time after reloading the details must
                    // raise no message and leave exactly one REVOC SAND row in the grid, not two.
                    for (int i = 0; i < 2; i++)
                    {
                        Ui.Click(f, "btngetdtls");
                        v.Rows.Cast<DataGridViewRow>().Single(r => Convert.ToString(r.Cells["VOUCHER NO"].Value) == no).Cells["chk_column"].Value = true;
                        Ui.Messages.Clear();
                        Ui.Click(f, "btnConvert");
                        Assert.Empty(Ui.Messages);
                        Assert.Single(g.Rows.Cast<DataGridViewRow>(), r => Convert.ToString(r.Cells["ItemName"].Value) == "REVOC SAND");
                    }
                    f.Close();
                }
                finally
                {
                    // The voucher lines are deleted before their header.
                    Ui.Exec("DELETE FROM VoucherDtls WHERE VoucherNo=" + no);
                    Ui.Exec("DELETE FROM Voucher WHERE VoucherNo=" + no);
                }
            });
        }

        /// <summary>
        /// A 1 × 100 purchase must store a FinalPurAmt of 100, and the edit screen must show that
        /// same saved value.
        /// </summary>
        [Fact]
        public void PurchaseEditShowsTheSavedRoundedFinalAmount()
        {
            Ui.Run(() =>
            {
                Ui.LogIn();
                Supplier("ROUND SUPPLIER");
                Product("ROUND TILE", 10, 100);
                Buy("ROUND SUPPLIER", "ROUND-1", "ROUND TILE", 1).Close();
                Assert.Equal("100", Ui.Scalar("SELECT FinalPurAmt FROM PurchaseProduct WHERE InvoiceNo='ROUND-1'"));
                Form f = Find("ROUND-1");
                Assert.Equal("100", Ui.Find<Label>(f, "lblFinalamt").Text);
                f.Close();
            });
        }

        /// <summary>
        /// The opening balance is 250. OBPART-2 is 3 × 118 = 354, paid in full. Editing it to 2
        /// makes it 236, so 118 has been paid over. That 118 becomes a receipt row with PPId 0, and
        /// the opening balance drops to 250 − 118 = 132.
        /// </summary>
        [Fact]
        public void AnEditsSurplusBelowTheOpeningBalanceIsWhatIsTakenOffIt()
        {
            Ui.Run(() =>
            {
                Ui.LogIn();
                string store = Supplier("OBPART SUPPLIER");
                Ui.Exec("UPDATE supplierOpening SET OpenBal=250,OpeningBal=250 WHERE StoreId=" + store);
                Product("OBPART NAIL", 10, 100);
                Product("OBPART TILE", 10, 118);
                Buy("OBPART SUPPLIER", "OBPART-1", "OBPART NAIL", 1).Close();
                Buy("OBPART SUPPLIER", "OBPART-2", "OBPART TILE", 3).Close();
                // OBPART-2 was paid in full in cash.
                Ui.Exec("UPDATE PurchaseProduct SET PaymentMode='CASH',PurPaid=FinalPurAmt,PurDue=0 WHERE InvoiceNo='OBPART-2'");
                // The receipt id is the next number after the highest existing PurRecId, with the
                // amount taken from the saved final amount.
                Ui.Exec("INSERT INTO PurReceiptDtls(PurRecId,PPId,StoreId,PurPaid,PaymentMode,FYearId,UserId,ApproveType) SELECT (SELECT ISNULL(MAX(PurRecId),0)+1 FROM PurReceiptDtls),PPId,StoreId,FinalPurAmt,'CASH',FYearId,1,'Approve' FROM PurchaseProduct WHERE InvoiceNo='OBPART-2'");

                // 2 of the 3 came: the 118 paid over goes off the opening balance of 250.
                Form f = Find("OBPART-2");
                var g = Ui.Find<DataGridView>(f, "dataGridViewBillGeneration");
                Data.SetCell(g, 0, "Qty", "2");
                g.CurrentCell = g["ItemName", 1]; Application.DoEvents();
                Ui.Click(f, "btnUpdate");
                f.Close();
                Assert.Equal("118", Ui.Scalar("SELECT SUM(PurPaid) FROM PurReceiptDtls WHERE PPId=0 AND Flag='A' AND StoreId=" + store));
                Assert.Equal("132", Ui.Scalar("SELECT OpeningBal FROM supplierOpening WHERE StoreId=" + store));
            });
        }

        /// <summary>
        /// Two identical setups each raise a one-item quantity to 2 with an advance of 500. Only
        /// the second is first refused for a zero quantity, so equal advance-and-due strings show
        /// that the refused try changed nothing.
        /// </summary>
        [Fact]
        public void AnEditRefusedForAZeroQtyLeavesNothingBehindForTheRetry()
        {
            Ui.Run(() =>
            {
                Ui.LogIn();
                // Two like bills: the first is updated at once, the second after a refused try.
                string[] end = new string[2];
                for (int i = 0; i < 2; i++)
                {
                    string s = "RETRY" + i;
                    string store = Supplier(s + " SUPPLIER");
                    Product(s + " NUT", 10, 100);
                    Product(s + " WASHER", 10, 100);
                    Buy(s + " SUPPLIER", s + "-1", s + " NUT", 1, s + " WASHER", 1).Close();
                    Ui.Exec("UPDATE supplierOpening SET Advance=500 WHERE StoreId=" + store);
                    Form f = Find(s + "-1");
                    var g = Ui.Find<DataGridView>(f, "dataGridViewBillGeneration");
                    if (i == 1)
                    {
                        Data.SetCell(g, 0, "Qty", "0");
                        // Row 2 is the row after the two items, so moving there commits the typed
                        // quantity before the update.
                        g.CurrentCell = g["ItemName", 2]; Application.DoEvents();
                        Ui.Messages.Clear();
                        Ui.Click(f, "btnUpdate");
                        Assert.Contains(Ui.Messages, m => m.Contains("Qty should be greater than zero"));
                    }
                    Data.SetCell(g, 0, "Qty", "2");
                    g.CurrentCell = g["ItemName", 2]; Application.DoEvents();
                    Ui.Click(f, "btnUpdate");
                    f.Close();
                    end[i] = Ui.Scalar("SELECT Advance FROM supplierOpening WHERE StoreId=" + store) + " " + Ui.Scalar("SELECT PurDue FROM PurchaseProduct WHERE Flag='A' AND InvoiceNo='" + s + "-1'");
                }
                Assert.Equal(end[0], end[1]);
            });
        }
    }
}
