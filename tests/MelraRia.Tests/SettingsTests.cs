/*
 * Tests the settings, product, label and follow-up screens by opening them from the main window's
 * menu, filling fields, saving and reopening to check what was stored. Where a test changes shared
 * configuration, it reads the old values first and writes them back in a finally block. This keeps
 * later tests in the "db" collection starting from the same settings. The checks use the screens'
 * own grids and fields and also direct SQL queries.
 */
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace MelraRia.Tests
{
    // The settings, product master and follow-up screens, opened from the main window's menu.
    [Collection("db")]
    public class SettingsTests
    {
        /// <summary>
        /// Searches only the second level of the menu, taking the first item with that exact text.
        /// Single then requires exactly one open child of type T, so every test closes the screens
        /// it opens.
        /// </summary>
        static T Open<T>(string menu) where T : Form
        {
            MDIParent main = Ui.LogIn();
            main.MainMenuStrip.Items.OfType<ToolStripMenuItem>().SelectMany(g => g.DropDownItems.OfType<ToolStripMenuItem>()).First(i => i.Text == menu).PerformClick();
            Application.DoEvents();
            return main.MdiChildren.OfType<T>().Single();
        }

        static string Text(Form f, string name) { return Ui.Find<Control>(f, name).Text; }

        static void Set(Form f, string name, string text) { Ui.Find<Control>(f, name).Text = text; }

        static string Click(Form f, string button)
        {
            Ui.Messages.Clear();
            Ui.Click(f, button);
            return string.Join(" | ", Ui.Messages);
        }

        // Clicks the first cell of the grid row whose column holds the text (the first row when text is null).
        static void ClickRow(Form f, string grid, string col, string text)
        {
            DataGridView g = Ui.Find<DataGridView>(f, grid);
            // With text null, row 0 is clicked. Otherwise First throws if no row's cell in the
            // column equals the text.
            int row = text == null ? 0 : g.Rows.Cast<DataGridViewRow>().First(r => System.Convert.ToString(r.Cells[col].Value) == text).Index;
            // OnCellClick is protected, so it is called by reflection to raise CellClick as a
            // mouse click would.
            typeof(DataGridView).GetMethod("OnCellClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(g, new object[] { new DataGridViewCellEventArgs(g.Columns[col].Index, row) });
            Application.DoEvents();
        }

        [Fact]
        public void GstBillSettingsSavedAreShownAgainAndNumberTheNextBill()
        {
            Ui.Run(() =>
            {
                var f = Open<BillInvoiceConfig>("GST BILL SETTINGS");
                // "&UPDATE", with the ampersand marking the mnemonic, shows that a settings row
                // already exists and the screen is in update mode.
                Assert.Equal("&UPDATE", Ui.Find<Button>(f, "btnEdit").Text);
                string pre = Text(f, "txtBillPreStart"), no = Text(f, "txtBillNo");
                try
                {
                    Set(f, "txtBillPreStart", "S12/"); Set(f, "txtBillNo", "700");
                    Assert.Contains("updated", Click(f, "btnEdit"));
                    var bill = Open<Bill>("GST BILL");
                    // The next bill number is the prefix joined to the start number: "S12/" +
                    // "700" = "S12/700".
                    Assert.Equal("S12/700", Ui.Find<ComboBox>(bill, "cmbBillno").Text);
                    bill.Close();
                    f = Open<BillInvoiceConfig>("GST BILL SETTINGS");
                    Assert.Equal("S12/|700", Text(f, "txtBillPreStart") + "|" + Text(f, "txtBillNo"));
                }
                finally
                {
                    Set(f, "txtBillPreStart", pre); Set(f, "txtBillNo", no);
                    Click(f, "btnEdit");
                    f.Close();
                }
                // Saving twice must update the financial year's single settings row rather than
                // add another.
                Assert.Equal("1", Ui.Scalar("SELECT COUNT(*) FROM BillConfig WHERE FYearId=" + new DataAccessLayer.DataAccessClass().FYearId));
            });
        }

        [Fact]
        public void ProductSavedWithGstAndUnitIsFoundByTheBillsItemSearch()
        {
            Ui.Run(() =>
            {
                Ui.LogIn();
                // The unit is inserted only when absent, so reruns do not duplicate it.
                if (Ui.Scalar("SELECT COUNT(*) FROM UnitMaster WHERE UOM='KG'") == "0") Ui.Exec("INSERT INTO UnitMaster(Uid,UOM,WholesaleUnit,Size) VALUES(12,'KG','BAG',25)");
                var p = Open<Product>("PRODUCT MASTER");
                Set(p, "txtItemName", "S12 CEMENT"); Set(p, "txtHSNCode", "2523"); Set(p, "comprounit", "KG"); Set(p, "cbGSTpercent", "28");
                Set(p, "txtWithAllTax", "300"); Set(p, "txtSalePrice", "350"); Set(p, "txtStock", "40");
                Assert.Contains("saved", Click(p, "btnEdit"));
                p.Close();
                p = Open<Product>("PRODUCT MASTER");
                // Clicking the saved product's row loads it into the fields and turns the save
                // button into "&UPDATE".
                ClickRow(p, "itemsDataGridView", "PRODUCT NAME", "S12 CEMENT");
                Assert.Equal("S12 CEMENT|KG|28|350|&UPDATE", string.Join("|", new[] { "txtItemName", "comprounit", "cbGSTpercent", "txtSalePrice", "btnEdit" }.Select(n => Text(p, n))));
                p.Close();
                var bill = Open<Bill>("GST BILL");
                var g = Ui.Find<DataGridView>(bill, "dataGridViewBillGeneration");
                Data.SetCell(g, 0, "ItemName", "S12 CEMENT");
                Data.SetCell(g, 0, "Qty", 2);
                // The bill's item lookup must copy the product's HSN code, unit and GST rate into
                // the row.
                Assert.Equal("2523|KG|28", g["HSNcode", 0].Value + "|" + g["unit", 0].Value + "|" + g["GSTrate", 0].Value);
                bill.Close();
            });
        }

        [Fact]
        public void ProductMasterShowsTheCaptionsOfTheProductLabelMaster()
        {
            Ui.Run(() =>
            {
                Ui.LogIn();
                // The product screen must take its title and label captions from this table; the
                // finally block writes fixed captions back.
                Ui.Exec("UPDATE ProductLabelMaster SET lblProdName=N'ITEM NAME',lblMRP=N'M.R.P.',lblFormHeader=N'ITEM MASTER'");
                try
                {
                    var p = Open<Product>("PRODUCT MASTER");
                    var captions = Ui.All(p).OfType<Label>().Select(l => l.Text).ToList();
                    Assert.Equal("ITEM MASTER|True|True", p.Text + "|" + captions.Contains("ITEM NAME") + "|" + captions.Contains("M.R.P."));
                    p.Close();
                }
                finally
                {
                    Ui.Exec("UPDATE ProductLabelMaster SET lblProdName=N'PRODUCT NAME',lblMRP=N'PRODUCT MRP',lblFormHeader=N'PRODUCT DETAILS'");
                }
            });
        }

        [Fact]
        public void FollowUpOfANewLeadMakesItACustomerAndIsListedAgain()
        {
            Ui.Run(() =>
            {
                var f = Open<FollowUp>("FOLLOW UP");
                Set(f, "cbCustName", "S12 LEAD"); Set(f, "txtcontactno1", "9822012012"); Set(f, "txtLocation", "NASIK");
                Set(f, "txtComments", "wants a quote"); Set(f, "CmbStatus", "DEMO"); Set(f, "txtInterval", "30"); Set(f, "txtTotalWarranty", "12");
                // Saving a new lead must also create a customer with its contact number and
                // exactly one follow-up row.
                Assert.Contains("save", Click(f, "btnEdit"));
                Assert.Equal("9822012012", Ui.Scalar("SELECT Contno FROM CustomerMaster WHERE Custname='S12 LEAD'"));
                Assert.Equal("1", Ui.Scalar("SELECT COUNT(*) FROM FollowUp f JOIN CustomerMaster c ON f.CustomerId=c.Custid WHERE c.Custname='S12 LEAD'"));
                f.Close();
                f = Open<FollowUp>("FOLLOW UP");
                Assert.Contains(Ui.Find<DataGridView>(f, "dgvTodaysFollowupList").Rows.Cast<DataGridViewRow>(), r => r.Cells.Cast<DataGridViewCell>().Any(c => System.Convert.ToString(c.Value) == "S12 LEAD"));
                Set(f, "cbCustName", "S12 LEAD");
                // Converting is expected to open the customer screen as a child of the main
                // window, listing the lead.
                Click(f, "btnConvertToCustomer");
                var c = Ui.LogIn().MdiChildren.OfType<CustomerMaster>().Single();
                Assert.Contains(Ui.Find<DataGridView>(c, "itemsDataGridView").Rows.Cast<DataGridViewRow>(), r => System.Convert.ToString(r.Cells["CUSTOMER NAME"].Value) == "S12 LEAD");
                c.Close();
                f.Close();
            });
        }

        [Fact]
        public void LabelSettingsSavedAreShownOnReopening()
        {
            Ui.Run(() =>
            {
                var f = Open<Config1>("LABEL SETTINGS");
                // The combo chooses which label master is shown in the grid, and the first row is
                // then loaded into the fields.
                Ui.Find<ComboBox>(f, "cbSearch").Text = "FOLLOW UP LABEL MASTER"; Application.DoEvents();
                ClickRow(f, "dgvFollowUpLblMaster", "lblLoaction", null);
                string old = Text(f, "txtLoaction");
                try
                {
                    Set(f, "txtLoaction", "AREA"); Set(f, "txtFieldLabel11", "SOURCE");
                    Assert.Contains("updated", Click(f, "btnEdit"));
                    f.Close();
                    f = Open<Config1>("LABEL SETTINGS");
                    Ui.Find<ComboBox>(f, "cbSearch").Text = "FOLLOW UP LABEL MASTER"; Application.DoEvents();
                    // After reopening, the row is found by its new caption, which proves the
                    // update was stored.
                    ClickRow(f, "dgvFollowUpLblMaster", "lblLoaction", "AREA");
                    Assert.Equal("AREA|SOURCE|&UPDATE", Text(f, "txtLoaction") + "|" + Text(f, "txtFieldLabel11") + "|" + Text(f, "btnEdit"));
                }
                finally
                {
                    // Restores the old location caption and clears the extra field label, then
                    // saves them.
                    Set(f, "txtLoaction", old); Set(f, "txtFieldLabel11", "");
                    Click(f, "btnEdit");
                    f.Close();
                }
            });
        }
    }
}
