/*
 * Drives the master screens through their controls, the way a person uses them. Each test opens a
 * screen as an MDI child after logging in, fills controls by name and clicks buttons and grid
 * cells. It then checks the messages shown and the rows written. ClickCell and Key call the
 * protected OnCellClick and OnKeyDown through reflection, so the form's own handlers run. Seed
 * adds groups, companies, a rack and two products the first time a product test needs them. Row
 * and Tick find grid rows by the text in one column.
 */
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace MelraRia.Tests
{
    // The master screens, opened as the menu opens them and driven through their controls.
    [Collection("db")]
    public class MasterTests
    {
        /// <summary>
        /// Logs in, shows a new T as a child of the main window and handles the pending window
        /// messages before the caller touches its controls.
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
        /// Sets Text on any control found by name, so the same call fills text boxes and combo
        /// boxes; ddlAccType, for example, takes "Debit".
        /// </summary>
        static void Set(Form f, string name, string text)
        {
            Ui.Find<Control>(f, name).Text = text;
        }

        /// <summary>
        /// Unlike the ConfigTests helper, the button is found only by control name, through
        /// Ui.Click. The messages raised by that click are returned joined by " | ".
        /// </summary>
        static string Click(Form f, string button)
        {
            Ui.Messages.Clear();
            Ui.Click(f, button);
            return string.Join(" | ", Ui.Messages);
        }

        /// <summary>
        /// Returns the first row of itemsDataGridView whose cell in col reads as text, or null if
        /// none does. Cell values are compared as strings through Convert.ToString, so 1 matches
        /// "1".
        /// </summary>
        static DataGridViewRow Row(Form f, string col, string text)
        {
            return Ui.Find<DataGridView>(f, "itemsDataGridView").Rows.Cast<DataGridViewRow>().FirstOrDefault(r => System.Convert.ToString(r.Cells[col].Value) == text);
        }

        // Clicks a cell of the row whose column holds the text, as a person clicks it.
        static void ClickCell(Form f, string col, string text, string clickCol)
        {
            // OnCellClick gets the column index of clickCol and the index of the matching row.
            // Clicking a name cell loads that row for editing, and clicking the DELETE cell
            // deletes it.
            DataGridView g = Ui.Find<DataGridView>(f, "itemsDataGridView");
            typeof(DataGridView).GetMethod("OnCellClick", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(g, new object[] { new DataGridViewCellEventArgs(g.Columns[clickCol].Index, Row(f, col, text).Index) });
            Application.DoEvents();
        }

        /// <summary>
        /// Raises KeyDown on the control with the given key; the search tests press Return to run a
        /// search.
        /// </summary>
        static void Key(Control c, Keys k)
        {
            typeof(Control).GetMethod("OnKeyDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(c, new object[] { new KeyEventArgs(k) });
            Application.DoEvents();
        }

        /// <summary>
        /// Ticks the checkBoxColumn cell of the matching row. When no row matches, Row returns null
        /// and this line throws.
        /// </summary>
        static void Tick(Form f, string col, string text)
        {
            Row(f, col, text).Cells["checkBoxColumn"].Value = true;
        }

        static void Seed()
        {
            // After the first seeding RED PAINT exists, and every later call returns here without
            // inserting again.
            if (Ui.Scalar("SELECT COUNT(*) FROM ProductDtls WHERE Itemname='RED PAINT'") != "0") return;
            Ui.Exec("INSERT INTO ProGroupMaster(ProGroupName,Flag) VALUES('PAINTS','A'),('TOOLS','A')");
            Ui.Exec("INSERT INTO ProComMaster(ProComName) VALUES('ASIAN'),('STANLEY')");
            Ui.Exec("INSERT INTO RackMasterDtls(LocationAddress) VALUES('RACK A1')");
            // PCS gets the wholesale unit BOX with a size of 12, which the UnitPopup test reads
            // back.
            Ui.Exec("UPDATE UnitMaster SET WholesaleUnit='BOX',Size=12 WHERE UOM='PCS'");
            // Each product takes its group ID from the matching ProGroupMaster row and its unit ID
            // from PCS. The paint gets company 1 and the hammer company 2.
            Ui.Exec("INSERT INTO ProductDtls(Itemname,Stock,PricePerUnit,SalePrice,UOM,HSN,GST,Uid,ProGroupId,ProComId,Flag) SELECT 'RED PAINT',5,80,100,'PCS','3208',18,(SELECT Uid FROM UnitMaster WHERE UOM='PCS'),ProGroupId,1,'A' FROM ProGroupMaster WHERE ProGroupName='PAINTS'");
            Ui.Exec("INSERT INTO ProductDtls(Itemname,Stock,PricePerUnit,SalePrice,UOM,HSN,GST,Uid,ProGroupId,ProComId,Flag) SELECT 'HAMMER',3,150,200,'PCS','8205',18,(SELECT Uid FROM UnitMaster WHERE UOM='PCS'),ProGroupId,2,'A' FROM ProGroupMaster WHERE ProGroupName='TOOLS'");
        }

        [Fact]
        public void CustomerMasterSavesFindsUpdatesAndDeletesCustomers()
        {
            Ui.Run(() =>
            {
                var f = Open<CustomerMaster>();
                foreach (var n in new[] { "RAVI TRADERS", "SITA STORES" })
                {
                    // Each customer gets a contact number, an opening balance of 500 and the Debit
                    // account type, which a non-zero balance needs.
                    Set(f, "txtCustName", n); Set(f, "txtcontactno", "98765"); Set(f, "txtopeningbal", "500"); Set(f, "ddlAccType", "Debit");
                    Assert.Contains("saved", Click(f, "btnEdit"));
                    // After each save the grid must already list the new customer.
                    Assert.NotNull(Row(f, "CUSTOMER NAME", n));
                }
                // Clicking the name cell loads the second customer, so the next btnEdit updates
                // it.
                ClickCell(f, "CUSTOMER NAME", "SITA STORES", "CUSTOMER NAME");
                Set(f, "txtcontactno", "11111");
                Assert.Contains("updated", Click(f, "btnEdit"));
                Assert.Equal("11111", Ui.Scalar("SELECT Contno FROM CustomerMaster WHERE Custname='SITA STORES'"));
                // A click on the DELETE cell deletes the customer; the count of 0 shows it is
                // gone.
                ClickCell(f, "CUSTOMER NAME", "SITA STORES", "DELETE");
                Assert.Equal("0", Ui.Scalar("SELECT COUNT(*) FROM CustomerMaster WHERE Custname='SITA STORES'"));
                f.Close();
            });
        }

        [Fact]
        public void CustomerWithABirthDateIsLoadedForUpdate()
        {
            Ui.Run(() =>
            {
                var f = Open<CustomerMaster>();
                Set(f, "txtCustName", "BIRTHDAY CUSTOMER"); Set(f, "txtcontactno", "97000");
                // Unticking chkEmpty makes the birth date in dtpCustoDOB part of the save.
                Ui.Find<CheckBox>(f, "chkEmpty").Checked = false;
                Ui.Find<DateTimePicker>(f, "dtpCustoDOB").Value = new System.DateTime(1990, 3, 15);
                Assert.Contains("saved", Click(f, "btnEdit"));
                ClickCell(f, "CUSTOMER NAME", "BIRTHDAY CUSTOMER", "CUSTOMER NAME");
                Set(f, "txtcontactno", "97001");
                Assert.Contains("updated", Click(f, "btnEdit"));
                // Style 103 shows the stored birth date as 15/03/1990 next to the updated number,
                // so loading the row for the update kept the date.
                Assert.Equal("97001 15/03/1990", Ui.Scalar("SELECT Contno+' '+CONVERT(varchar(10),CustDOB,103) FROM CustomerMaster WHERE Custname='BIRTHDAY CUSTOMER'"));
                f.Close();
            });
        }

        [Fact]
        public void CustomerMasterMarathiOpenedFromTheBillSavesAndUpdatesCustomers()
        {
            Ui.Run(() =>
            {
                // The static Bill.formflag set to "Bill" makes the screen open as it does from a
                // bill, with btnBack visible.
                Bill.formflag = "Bill";
                var f = Open<CustomerMasterMarathi>();
                Assert.True(Ui.Find<Button>(f, "btnBack").Visible);
                foreach (var n in new[] { "GANESH HARDWARE", "LAXMI ENTERPRISES" })
                {
                    Set(f, "txtCustName", n); Set(f, "txtcontactno", "8888");
                    Assert.Contains("saved", Click(f, "btnEdit"));
                }
                ClickCell(f, "CUSTOMER NAME", "LAXMI ENTERPRISES", "CUSTOMER NAME");
                Set(f, "txtcontactno", "1234");
                Assert.Contains("updated", Click(f, "btnEdit"));
                Assert.Equal("1234", Ui.Scalar("SELECT Contno FROM CustomerMaster WHERE Custname='LAXMI ENTERPRISES'"));
                f.Close();
            });
        }

        [Fact]
        public void SupplierMasterSavesSearchesUpdatesAndDeletesSuppliers()
        {
            Ui.Run(() =>
            {
                var f = Open<SupplierMaster>();
                foreach (var n in new[] { "ASHA AGENCIES", "BHARAT SUPPLY" })
                {
                    Set(f, "txtSuppName", n); Set(f, "txtcontactno", "9000");
                    Assert.Contains("saved", Click(f, "btnEdit"));
                }
                // Typing part of a name and pressing Return filters the grid to matching
                // suppliers, which here leaves one row.
                Set(f, "txtSuppName", "BHARAT"); Key(Ui.Find<TextBox>(f, "txtSuppName"), Keys.Return);
                Assert.Single(Ui.Find<DataGridView>(f, "itemsDataGridView").Rows.Cast<DataGridViewRow>());
                ClickCell(f, "StoreName", "BHARAT SUPPLY", "StoreName");
                // An update also needs an account type, so Credit is chosen along with the new
                // number.
                Set(f, "txtcontactno", "1111"); Set(f, "ddlAccType", "Credit");
                Assert.Contains("updated", Click(f, "btnEdit"));
                ClickCell(f, "StoreName", "BHARAT SUPPLY", "DELETE");
                Assert.Equal("0", Ui.Scalar("SELECT COUNT(*) FROM SupplierMaster WHERE StoreName='BHARAT SUPPLY'"));
                f.Close();
            });
        }

        // Loading one supplier and then deleting another, cancelled or done, keeps the update on the one shown.
        [Fact]
        public void SupplierMasterUpdatesTheSupplierShownAfterADeleteOfAnother()
        {
            Ui.Run(() =>
            {
                var f = Open<SupplierMaster>();
                foreach (var n in new[] { "CHETAN TRADERS", "DEEPAK STORES", "EKTA SALES" })
                {
                    Set(f, "txtSuppName", n); Set(f, "txtcontactno", "9000");
                    Assert.Contains("saved", Click(f, "btnEdit"));
                }
                string chetan = Ui.Scalar("SELECT StoreId FROM SupplierMaster WHERE StoreName='CHETAN TRADERS'");
                ClickCell(f, "StoreName", "CHETAN TRADERS", "StoreName");
                Ui.Answer = DialogResult.Cancel; // Mono's message box gives its No button DialogResult.Cancel
                // The delete prompt is answered with Cancel, so the second supplier stays. The
                // finally block sets the answer back to Yes for later prompts.
                try { ClickCell(f, "StoreName", "DEEPAK STORES", "DELETE"); }
                finally { Ui.Answer = DialogResult.Yes; }
                // The update made after the cancelled delete must still go to the first supplier's
                // StoreId, while the other supplier keeps its number 9000.
                Set(f, "txtSuppName", "CHETAN TRADING"); Set(f, "txtcontactno", "1111"); Set(f, "ddlAccType", "Credit");
                Assert.Contains("updated", Click(f, "btnEdit"));
                Assert.Equal("CHETAN TRADING|1111", Ui.Scalar("SELECT StoreName+'|'+Contno FROM SupplierMaster WHERE StoreId=" + chetan));
                Assert.Equal("1|9000", Ui.Scalar("SELECT CAST(COUNT(*) AS varchar)+'|'+MAX(Contno) FROM SupplierMaster WHERE StoreName='DEEPAK STORES'"));
                // The same check again, this time with a delete that goes through while the
                // renamed supplier is loaded.
                ClickCell(f, "StoreName", "CHETAN TRADING", "StoreName");
                ClickCell(f, "StoreName", "EKTA SALES", "DELETE");
                Assert.Equal("0", Ui.Scalar("SELECT COUNT(*) FROM SupplierMaster WHERE StoreName='EKTA SALES'"));
                Set(f, "txtcontactno", "2222"); Set(f, "ddlAccType", "Credit");
                Assert.Contains("updated", Click(f, "btnEdit"));
                // The second update lands on the same StoreId and changes only the number.
                Assert.Equal("CHETAN TRADING|2222", Ui.Scalar("SELECT StoreName+'|'+Contno FROM SupplierMaster WHERE StoreId=" + chetan));
                f.Close();
            });
        }

        // The save dates and the birth date go to SQL day first whatever the workstation's culture: under a
        // month-first one the picker's long text was refused and a date up to the 12th had day and month swapped
        // (later ones refused by SQL Server); under a Thai one the Buddhist year was stored.
        [Fact]
        public void SupplierMasterSavesItsDatesUnderAnotherCulture()
        {
            Ui.Run(() =>
            {
                var f = Open<SupplierMaster>();
                var culture = System.Threading.Thread.CurrentThread.CurrentCulture;
                // The expected save date is today written day first in invariant digits, the same
                // form as style 103.
                string today = System.DateTime.Today.ToString("dd/MM/yyyy", System.Globalization.CultureInfo.InvariantCulture);
                // en-US is a month-first culture, and th-TH counts years in the Buddhist era.
                foreach (string name in new[] { "en-US", "th-TH" })
                {
                    System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo(name);
                    try
                    {
                        Set(f, "txtSuppName", "BORN " + name);
                        // With chkEmpty unticked, the birth date is saved. The update then moves
                        // it one day later, to 16 March.
                        Ui.Find<CheckBox>(f, "chkEmpty").Checked = false;
                        Ui.Find<DateTimePicker>(f, "dtpStoreDOB").Value = new System.DateTime(1990, 3, 15);
                        Assert.Contains("saved successfully", Click(f, "btnEdit"));
                        ClickCell(f, "StoreName", "BORN " + name, "StoreName");
                        Ui.Find<DateTimePicker>(f, "dtpStoreDOB").Value = new System.DateTime(1990, 3, 16);
                        Set(f, "txtopeningbal", "300"); Set(f, "ddlAccType", "Credit");
                        Assert.Contains("updated successfully", Click(f, "btnEdit"));
                        // The second supplier has no birth date but an opening balance of 200. Its
                        // DayBook row therefore tests the save date on its own.
                        Ui.Find<CheckBox>(f, "chkEmpty").Checked = true;
                        Set(f, "txtSuppName", "OWING " + name); Set(f, "txtopeningbal", "200"); Set(f, "ddlAccType", "Credit");
                        Assert.Contains("saved successfully", Click(f, "btnEdit"));
                    }
                    finally { System.Threading.Thread.CurrentThread.CurrentCulture = culture; }
                    foreach (string n in new[] { "BORN ", "OWING " })
                    {
                        // Both the supplier's Transdate and the DayBook TransDt of its opening
                        // entry must read as today in style 103.
                        Assert.Equal(today + "|" + today, Ui.Scalar("SELECT CONVERT(varchar(10),s.Transdate,103)+'|'+CONVERT(varchar(10),d.TransDt,103) FROM SupplierMaster s JOIN DayBook d ON d.Storeid=s.StoreId WHERE s.StoreName='" + n + name + "'"));
                    }
                    // Only the updated birth date, 16 March 1990, may be stored.
                    Assert.Equal("16/03/1990", Ui.Scalar("SELECT CONVERT(varchar(10),StoreDOB,103) FROM SupplierMaster WHERE StoreName='BORN " + name + "'"));
                }
                f.Close();
            });
        }

        // A save stopped for want of an account type leaves nothing behind for a later delete to run.
        [Fact]
        public void SupplierMasterDeleteAfterAStoppedSaveAddsNoSupplier()
        {
            Ui.Run(() =>
            {
                var f = Open<SupplierMaster>();
                Set(f, "txtSuppName", "FARIDA TRADERS"); Set(f, "txtcontactno", "9000");
                Assert.Contains("saved", Click(f, "btnEdit"));
                // With a balance of 500, the --Select-- account type stops the save with a
                // message.
                Set(f, "txtSuppName", "GANESH STORES"); Set(f, "txtopeningbal", "500"); Set(f, "ddlAccType", "--Select--");
                Assert.Contains("Please Select AcccountDtls", Click(f, "btnEdit"));
                ClickCell(f, "StoreName", "FARIDA TRADERS", "DELETE");
                // The first supplier is deleted, and the stopped second one was never stored, so
                // neither name remains.
                Assert.Equal("0", Ui.Scalar("SELECT COUNT(*) FROM SupplierMaster WHERE StoreName IN ('FARIDA TRADERS','GANESH STORES')"));
                f.Close();
            });
        }

        [Fact]
        public void ThirdPartyMasterSavesUpdatesAndFindsParties()
        {
            Ui.Run(() =>
            {
                var f = Open<ThirdPartyMaster>();
                foreach (var n in new[] { "KIRAN TRANSPORT", "MEERA COURIER" })
                {
                    // txtFieldValue1 fills the first extra field, which is stored as Field1Value.
                    Set(f, "txtPartyName", n); Set(f, "txtcontactno", "7000"); Set(f, "txtadd", "PUNE"); Set(f, "txtFieldValue1", "BLUE VAN");
                    Assert.Contains("saved", Click(f, "btnEdit"));
                }
                ClickCell(f, "PARTY NAME", "MEERA COURIER", "PARTY NAME");
                Set(f, "txtcontactno", "7111"); Set(f, "txtadd", "NASHIK");
                Assert.Contains("updated", Click(f, "btnEdit"));
                // The contact number changed, and the extra field value from the save is kept.
                Assert.Equal("7111 BLUE VAN", Ui.Scalar("SELECT TContno+' '+Field1Value FROM ThirdPartyMaster WHERE Tname='MEERA COURIER'"));
                ClickCell(f, "PARTY NAME", "MEERA COURIER", "PARTY NAME");
                // After the party is loaded again, pressing Return in the address box filters the
                // grid to that one party.
                Key(Ui.Find<TextBox>(f, "txtadd"), Keys.Return);
                Assert.Equal(new[] { "MEERA COURIER" }, Ui.Find<DataGridView>(f, "itemsDataGridView").Rows.Cast<DataGridViewRow>().Select(r => Convert(r.Cells["PARTY NAME"].Value)));
                f.Close();
            });
        }

        // The birth date and the save date go to SQL day first whatever the workstation's culture: under a
        // month-first one the picker's long text (weekday, month, day, year) was refused and nothing saved.
        [Fact]
        public void ThirdPartyMasterSavesABirthDateUnderAMonthFirstCulture()
        {
            Ui.Run(() =>
            {
                var f = Open<ThirdPartyMaster>();
                var culture = System.Threading.Thread.CurrentThread.CurrentCulture;
                System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-US");
                try
                {
                    Set(f, "txtPartyName", "STATES COURIER");
                    Ui.Find<CheckBox>(f, "chkEmpty").Checked = false;
                    Ui.Find<DateTimePicker>(f, "dtpPartyDOB").Value = new System.DateTime(1990, 3, 15);
                    Assert.Contains("saved successfully", Click(f, "btnEdit"));
                    // The birth date and today's save date are both read back in style 103.
                    Assert.Equal("15/03/1990|" + System.DateTime.Today.ToString("dd/MM/yyyy", System.Globalization.CultureInfo.InvariantCulture), Ui.Scalar("SELECT CONVERT(varchar(10),TDOB,103)+'|'+CONVERT(varchar(10),Transdate,103) FROM ThirdPartyMaster WHERE Tname='STATES COURIER'"));
                    ClickCell(f, "PARTY NAME", "STATES COURIER", "PARTY NAME");
                    Ui.Find<DateTimePicker>(f, "dtpPartyDOB").Value = new System.DateTime(1990, 3, 16);
                    Assert.Contains("updated successfully", Click(f, "btnEdit"));
                }
                finally { System.Threading.Thread.CurrentThread.CurrentCulture = culture; }
                // The value is read after the culture is restored and must be the updated day, 16
                // March.
                Assert.Equal("16/03/1990", Ui.Scalar("SELECT CONVERT(varchar(10),TDOB,103) FROM ThirdPartyMaster WHERE Tname='STATES COURIER'"));
                f.Close();
            });
        }

        [Fact]
        public void ThirdPartyMasterSavesTheOpeningBalanceOfANewParty()
        {
            Ui.Run(() =>
            {
                var f = Open<ThirdPartyMaster>();
                Set(f, "txtPartyName", "OPENING COURIER"); Set(f, "txtopeningbal", "500");
                Assert.Contains("saved", Click(f, "btnEdit"));
                // The opening balance of a new party is stored in the column lblOpeningBal.
                Assert.Equal("500", Ui.Scalar("SELECT lblOpeningBal FROM ThirdPartyMaster WHERE Tname='OPENING COURIER'"));
                f.Close();
            });
        }

        [Fact]
        public void ThirdPartyMasterFindsPartiesByNameWhileAddingOne()
        {
            Ui.Run(() =>
            {
                // The party is inserted directly, so the search has to find a row the form did not
                // create.
                Ui.Exec("INSERT INTO ThirdPartyMaster(Tname,Transdate) VALUES('SAGAR ROADLINES',GETDATE())");
                var f = Open<ThirdPartyMaster>();
                Set(f, "txtPartyName", "ROADLINES");
                // Pressing Return in the name box searches instead of saving; the partial name
                // finds one party.
                Key(Ui.Find<TextBox>(f, "txtPartyName"), Keys.Return);
                Assert.Equal(new[] { "SAGAR ROADLINES" }, Ui.Find<DataGridView>(f, "itemsDataGridView").Rows.Cast<DataGridViewRow>().Select(r => Convert(r.Cells["PARTY NAME"].Value)));
                f.Close();
            });
        }

        [Fact]
        public void ThirdPartyMasterShowsItsLabelledExtraFieldWhenOpened()
        {
            Ui.Run(() =>
            {
                // A non-empty label makes the form show the panel for that field. The label is
                // emptied again afterwards because the row is shared.
                Ui.Exec("UPDATE ThirdPartyMasterLabel SET Field1Label='VEHICLE'");
                var f = Open<ThirdPartyMaster>();
                Assert.True(Ui.Find<Panel>(f, "pnlField1").Visible);
                f.Close();
                Ui.Exec("UPDATE ThirdPartyMasterLabel SET Field1Label=''");
            });
        }

        [Fact]
        public void ThirdPartyMasterSetsItsExtraFieldsSideBySide()
        {
            Ui.Run(() =>
            {
                Ui.Exec("UPDATE ThirdPartyMasterLabel SET Field2Label='VEHICLE', Field3Label='ROUTE'");
                var f = Open<ThirdPartyMaster>();
                // With two labels set, their panels must be placed at different locations.
                Assert.NotEqual(Ui.Find<Panel>(f, "pnlField2").Location, Ui.Find<Panel>(f, "pnlField3").Location);
                f.Close();
                Ui.Exec("UPDATE ThirdPartyMasterLabel SET Field2Label='', Field3Label=''");
            });
        }

        [Fact]
        public void CustomerMasterNextLastAndPreviousPageTheGrid()
        {
            Ui.Run(() =>
            {
                Ui.LogIn();
                // Fifteen customers are added, each with an opening row for the current year, so
                // that the grid has rows to page through.
                for (int i = 1; i <= 15; i++) Ui.Exec("INSERT INTO CustomerMaster(Custname,Transdate) VALUES('PAGE CUSTOMER " + i + "',GETDATE())");
                Ui.Exec("INSERT INTO CustomerOpening(CustId,OpeningBal,Advance,OpenBal,FYearId) SELECT Custid,0,0,0," + new DataAccessLayer.DataAccessClass().FYearId + " FROM CustomerMaster WHERE Custname LIKE 'PAGE CUSTOMER%'");
                var f = Open<CustomerMaster>();
                var g = Ui.Find<DataGridView>(f, "itemsDataGridView");
                // page is the number of fully shown rows. The new-row placeholder is left out of
                // rows when the grid allows adding rows.
                int page = g.DisplayedRowCount(false), rows = g.Rows.Count - (g.AllowUserToAddRows ? 1 : 0);
                // Next moves the top row to page. Last moves it to rows - page. Previous moves it
                // back one page from there, not below 0. For example, 20 rows with 8 per page give
                // 8, then 12, then 4.
                Click(f, "btnNext");
                Assert.Equal(page, TopRow(g));
                Click(f, "btnLast");
                Assert.Equal(rows - page, TopRow(g));
                Click(f, "btnPrevious");
                Assert.Equal(System.Math.Max(0, rows - 2 * page), TopRow(g));
                f.Close();
            });
        }

        [Fact]
        public void ThirdPartyMasterNextPagesTheGrid()
        {
            Ui.Run(() =>
            {
                for (int i = 1; i <= 15; i++) Ui.Exec("INSERT INTO ThirdPartyMaster(Tname,Transdate) VALUES('PAGE PARTY " + i + "',GETDATE())");
                var f = Open<ThirdPartyMaster>();
                var g = Ui.Find<DataGridView>(f, "itemsDataGridView");
                // As with the customer screen, one Next moves the top row down by the number of
                // fully shown rows.
                int page = g.DisplayedRowCount(false);
                Click(f, "btnNext");
                Assert.Equal(page, TopRow(g));
                f.Close();
            });
        }

        [Fact]
        public void ProductGroupMasterSavesSearchesAndRenamesGroups()
        {
            Ui.Run(() =>
            {
                var f = Open<ProductGroupMaster>();
                foreach (var n in new[] { "Cement", "Tiles" })
                {
                    Set(f, "txtGroupName", n);
                    Assert.Contains("added", Click(f, "btnEdit"));
                }
                // Pressing Return on "Til" filters the grid to the one group whose name contains
                // it.
                Set(f, "txtGroupName", "Til"); Key(Ui.Find<TextBox>(f, "txtGroupName"), Keys.Return);
                Assert.Single(Ui.Find<DataGridView>(f, "itemsDataGridView").Rows.Cast<DataGridViewRow>());
                // Clicking the group loads it, so the next save renames it instead of adding a new
                // group.
                ClickCell(f, "GROUP NAME", "Tiles", "GROUP NAME");
                Set(f, "txtGroupName", "Floor Tiles");
                Assert.Contains("updated", Click(f, "btnEdit"));
                Assert.NotNull(Row(f, "GROUP NAME", "Floor Tiles"));
                f.Close();
            });
        }

        // The "+" beside GROUP NAME hides the product screen, BACK hides the group screen: the menu item
        // must still show a group screen, and a shown one is only brought to the front.
        [Fact]
        public void ProductGroupMasterMenuItemShowsTheScreenAfterItsBackButtonHidIt()
        {
            Ui.Run(() =>
            {
                MDIParent main = Ui.LogIn();
                // The Product screen's new-group button shows the group screen, and Back on that
                // screen hides it.
                Ui.MenuItem("Product").PerformClick(); Application.DoEvents();
                Click(main.MdiChildren.OfType<Product>().Single(), "btnNewGroup");
                Click(main.MdiChildren.OfType<ProductGroupMaster>().Single(), "btnBack");
                // The menu item is clicked twice: the first click must show the hidden screen, and
                // the second must find it shown without making another. Single throws if two
                // exist.
                Ui.MenuItem("ProductGroupMaster").PerformClick(); Application.DoEvents();
                Ui.MenuItem("ProductGroupMaster").PerformClick(); Application.DoEvents();
                Assert.True(main.MdiChildren.OfType<ProductGroupMaster>().Single().Visible);
                // Every child is closed, including the hidden Product screen.
                foreach (Form f in main.MdiChildren) f.Close();
            });
        }

        [Fact]
        public void PhoneBookMasterSavesAndUpdatesContacts()
        {
            Ui.Run(() =>
            {
                var f = Open<PhoneBookMaster>();
                foreach (var n in new[] { "ANIL", "SUNIL" })
                {
                    Set(f, "txtName", n); Set(f, "txtcontactno", "9822"); Set(f, "txtRemark", "PLUMBER");
                    // The phone book confirms a save with a message containing "Added", with a
                    // capital A.
                    Assert.Contains("Added", Click(f, "btnEdit"));
                }
                ClickCell(f, "NAME", "SUNIL", "NAME");
                Set(f, "txtcontactno", "9999");
                Assert.Contains("updated", Click(f, "btnEdit"));
                // The grid is refreshed after the update and shows the new number.
                Assert.Equal("9999", Convert(Row(f, "NAME", "SUNIL").Cells["CONTACT NO"].Value));
                f.Close();
            });
        }

        /// <summary>
        /// This method named Convert hides System.Convert inside the class, which is why the other
        /// helpers write System.Convert in full.
        /// </summary>
        static string Convert(object o) { return System.Convert.ToString(o); }

        // The first row shown, as painted (Mono's FirstDisplayedScrollingRowIndex only echoes what was set).
        static int TopRow(DataGridView g) { g.Refresh(); Application.DoEvents(); return g.Rows.Cast<DataGridViewRow>().First(r => r.Displayed).Index; }

        [Fact]
        public void VehicleDetailsSavesAndUpdatesVehicles()
        {
            Ui.Run(() =>
            {
                var f = Open<VehicleDetails>();
                foreach (var n in new[] { "MH12AB1234", "MH14CD5678" })
                {
                    Set(f, "txtVehicleName", "TEMPO"); Set(f, "txtVeNo", n); Set(f, "txtOwnerName", "RAJU");
                    Assert.Contains("added", Click(f, "btnEdit"));
                }
                ClickCell(f, "VEHICLE NO", "MH14CD5678", "VEHICLE NO");
                Set(f, "txtOwnerName", "SHAM");
                Assert.Contains("updated", Click(f, "btnEdit"));
                // The owner column of the updated row shows the new owner.
                Assert.Equal("SHAM", Convert(Row(f, "VEHICLE NO", "MH14CD5678").Cells["OWNER NAME"].Value));
                f.Close();
            });
        }

        // A number changed on an edited row is stored, not only reported as updated.
        [Fact]
        public void VehicleDetailsUpdateStoresTheChangedVehicleNumber()
        {
            Ui.Run(() =>
            {
                var f = Open<VehicleDetails>();
                // The suffix is one more than the largest Vid, or 1 on an empty table, and it is
                // added to both vehicle numbers.
                string n = Ui.Scalar("SELECT ISNULL(MAX(Vid),0)+1 FROM VehicleDtls");
                foreach (var no in new[] { "MH31VA" + n, "MH31VB" + n })
                {
                    Set(f, "txtVehicleName", "TRUCK"); Set(f, "txtVeNo", no); Set(f, "txtOwnerName", "MOHAN");
                    Assert.Contains("added", Click(f, "btnEdit"));
                }
                ClickCell(f, "VEHICLE NO", "MH31VB" + n, "VEHICLE NO");
                Set(f, "txtVeNo", "MH31VC" + n);
                Assert.Contains("updated", Click(f, "btnEdit"));
                // The sums count rows with the old and the new number: 0 rows keep the old one and
                // 1 row has the new one.
                Assert.Equal("0|1", Ui.Scalar("SELECT CAST(SUM(CASE WHEN VehcNo='MH31VB" + n + "' THEN 1 ELSE 0 END) AS varchar)+'|'+CAST(SUM(CASE WHEN VehcNo='MH31VC" + n + "' THEN 1 ELSE 0 END) AS varchar) FROM VehicleDtls"));
                f.Close();
            });
        }

        [Fact]
        public void ProductRateCustWiseSavesATemplateRate()
        {
            Ui.Run(() =>
            {
                Seed();
                var f = Open<ProductRateCustWise>();
                // Saving with no product ticked gives a "Please check" message.
                Assert.Contains("Please check", Click(f, "btnEdit"));
                Tick(f, "Itemname", "HAMMER");
                // Only the ticked row gets the rate of 190 including all taxes, saved under the
                // template WHOLESALE.
                Row(f, "Itemname", "HAMMER").Cells["Rate(inc all tax)"].Value = 190;
                Set(f, "cbTemplateName", "WHOLESALE");
                Assert.Contains("updated successfully", Click(f, "btnEdit"));
                Assert.Equal("190", Ui.Scalar("SELECT Rate FROM RateMaster r JOIN ProductTemplate t ON r.Tid=t.Tid WHERE t.TemplateName='WHOLESALE'"));
                // The saved rate is listed once in dgvRateMaster.
                Assert.Equal(1, Ui.Find<DataGridView>(f, "dgvRateMaster").Rows.Count);
                f.Close();
            });
        }

        [Fact]
        public void RateChangeByPercentAppliesToTheChosenGroupOnly()
        {
            Ui.Run(() =>
            {
                Seed();
                // Both prices are read before the change, so the expected values do not depend on
                // earlier runs.
                string paint = Ui.Scalar("SELECT SalePrice FROM ProductDtls WHERE Itemname='RED PAINT'"), hammer = Ui.Scalar("SELECT SalePrice FROM ProductDtls WHERE Itemname='HAMMER'");
                var f = Open<ProductUpdateRateGroupCompany>();
                Ui.Find<ComboBox>(f, "cbUpdateCriteria").SelectedItem = "GROUP NAME";
                Ui.Find<ComboBox>(f, "cbGroupName").Text = "PAINTS";
                // A save without the amount asks for it and changes nothing.
                Assert.Contains("Please enter", Click(f, "btnEdit"));
                Set(f, "txtWithAllTax", "10"); Ui.Find<ComboBox>(f, "cbRateIncDec").SelectedItem = "INCREMENT IN %";
                Assert.Contains("updated", Click(f, "btnEdit"));
                // The paint group's price is raised 10 percent and rounded to 2 places; for
                // example, 100 becomes 110. The tool group's product keeps its price.
                Assert.Equal(System.Math.Round(double.Parse(paint) * 1.1, 2), double.Parse(Ui.Scalar("SELECT SalePrice FROM ProductDtls WHERE Itemname='RED PAINT'")));
                Assert.Equal(hammer, Ui.Scalar("SELECT SalePrice FROM ProductDtls WHERE Itemname='HAMMER'"));
                f.Close();
            });
        }

        [Fact]
        public void UpdateProductGroupCompanyMovesTickedProductsToACompany()
        {
            Ui.Run(() =>
            {
                Seed();
                var f = Open<UpdateProductGroupCompany>();
                Ui.Find<ComboBox>(f, "cbUpdateCriteria").SelectedItem = "COMPANY NAME";
                // Choosing the company criterion without a company is refused.
                Assert.Contains("Please Select Company", Click(f, "btnEdit"));
                Ui.Find<ComboBox>(f, "cbCompanyName").Text = "STANLEY";
                Tick(f, "PRODUCT_NAME", "RED PAINT");
                Assert.Contains("updated", Click(f, "btnEdit"));
                // The grid now shows the ticked product under the chosen company.
                Assert.Equal("STANLEY", Convert(Row(f, "PRODUCT_NAME", "RED PAINT").Cells["COMPANY_NAME"].Value));
                f.Close();
            });
        }

        [Fact]
        public void UpdateProductGroupCompanyWithNoCriteriaLeavesTheCompany()
        {
            Ui.Run(() =>
            {
                Seed();
                var f = Open<UpdateProductGroupCompany>();
                string company = Ui.Scalar("SELECT ProComId FROM ProductDtls WHERE Itemname='HAMMER'");
                Tick(f, "PRODUCT_NAME", "HAMMER");
                // With no criterion chosen the save is refused, and the ticked product keeps its
                // company ID.
                Assert.Contains("Please Select Criteria", Click(f, "btnEdit"));
                Assert.Equal(company, Ui.Scalar("SELECT ProComId FROM ProductDtls WHERE Itemname='HAMMER'"));
                f.Close();
            });
        }

        [Fact]
        public void UpdateProductLocationPutsAFoundProductOnARack()
        {
            Ui.Run(() =>
            {
                Seed();
                var f = Open<UpdateProductLocation>();
                // A save without a location is refused first.
                Assert.Contains("Please select Location", Click(f, "btnEdit"));
                Ui.Find<ComboBox>(f, "cbLocationAddr").Text = "RACK A1";
                Ui.Find<ComboBox>(f, "cbSearchBy").SelectedItem = "PRODUCT NAME";
                // The search by product name uses a partial name and Return to bring the product
                // into the grid, where it can then be ticked.
                Set(f, "txtSearchBy", "HAMM"); Key(Ui.Find<TextBox>(f, "txtSearchBy"), Keys.Return);
                Tick(f, "PRODUCT_NAME", "HAMMER");
                Assert.Contains("updated", Click(f, "btnEdit"));
                Assert.Equal("RACK A1", Convert(Row(f, "PRODUCT_NAME", "HAMMER").Cells["LOCATION ADDRESS"].Value));
                f.Close();
            });
        }

        // The sheet as btnSelect reads it (the Excel provider is Windows-only), laid out as the sample grid.
        static string Upload(Form f, params object[][] rows)
        {
            // The sheet's columns take the names of the dgvExcelHeader columns, so each row's
            // values must follow that column order. The table is bound as the grid's data.
            var sheet = new DataTable();
            foreach (DataGridViewColumn c in Ui.Find<DataGridView>(f, "dgvExcelHeader").Columns) sheet.Columns.Add(c.Name);
            foreach (var r in rows) sheet.Rows.Add(r);
            Ui.Find<DataGridView>(f, "itemsDataGridView").DataSource = sheet;
            // The panel is shown and InsertRecord enabled, then both duplicate checks run in
            // order: first within the sheet, then against ProductDtls. Only after both does the
            // insert run.
            Ui.Find<Control>(f, "panel1").Visible = Ui.Find<Control>(f, "InsertRecord").Enabled = true;
            Ui.Click(f, "btnCheckDuplicateInExelGrid");
            Ui.Click(f, "btnCheckDuplicateInProductDtls");
            return Click(f, "InsertRecord");
        }

        [Fact]
        public void ExcelUploadProductListAddsNewProductsAndRefusesKnownOnes()
        {
            Ui.Run(() =>
            {
                Seed();
                var f = Open<ExcelUploadProductList>();
                // The third row repeats the first. After the in-sheet duplicate check, only two
                // products named BRUSH or ROLLER are stored.
                Assert.Contains("uploaded successfully", Upload(f, new object[] { 1, "BRUSH", 4, "PCS", 30, "9603", 18, 40, 45 }, new object[] { 2, "ROLLER", 2, "PCS", 60, "9603", 18, 75, 80 }, new object[] { 3, "BRUSH", 4, "PCS", 30, "9603", 18, 40, 45 }));
                Assert.Equal("2", Ui.Scalar("SELECT COUNT(*) FROM ProductDtls WHERE Itemname IN ('BRUSH','ROLLER')"));
                f = Open<ExcelUploadProductList>();
                // A sheet naming an existing product is refused with an "already exist" message.
                Assert.Contains("already exist", Upload(f, new object[] { 1, "HAMMER", 4, "PCS", 30, "9603", 18, 40, 45 }));
                f.Close();
            });
        }

        [Fact]
        public void ExcelUploadForAutomobileAddsProductsWithLabelledFieldsCompanyAndGroup()
        {
            Ui.Run(() =>
            {
                // Labelling the first extra field makes the upload store the sheet's first extra
                // column in Field1Value.
                Ui.Exec("UPDATE ProductLabelMaster SET Field1Label='COLOUR'");
                var f = Open<ExcelUploadProductListforAutomobile>();
                Assert.Contains("uploaded successfully", Upload(f, new object[] { 1, "RED", "", "", "", "", "", "OIL FILTER", "FOR CARS", 6, "PCS", 120, "8421", 28, 150, 160, "BOSCH", "FILTERS" },
                    new object[] { 2, "", "", "", "", "", "", "AIR FILTER", "", 3, "PCS", 200, "8421", 28, 240, 250, "BOSCH", "FILTERS" }));
                // Both products get the company and group named in their last two columns, checked
                // by joining on the names.
                Assert.Equal("2", Ui.Scalar("SELECT COUNT(*) FROM ProductDtls p JOIN ProGroupMaster g ON p.ProGroupId=g.ProGroupId JOIN ProComMaster c ON p.ProComId=c.ProComId WHERE g.ProGroupName='FILTERS' AND c.ProComName='BOSCH'"));
                Assert.Equal("RED", Ui.Scalar("SELECT Field1Value FROM ProductDtls WHERE Itemname='OIL FILTER'"));
            });
        }

        [Fact]
        public void LabelMastersUpdateTheirCaptionsAndRefuseASecondRow()
        {
            Ui.Run(() =>
            {
                var f = Open<ProductLabelMaster>();
                // Each label table holds a single row, and adding another is refused with the
                // form's own message.
                Assert.Contains("Record Already Exit", Click(f, "btnEdit"));
                // The row is found by its own stored lblProdName value and clicked to load it for
                // the update.
                ClickCell(f, "lblProdName", Ui.Scalar("SELECT lblProdName FROM ProductLabelMaster"), "lblProdName");
                Set(f, "txtFieldLabel1", "COLOUR");
                Assert.Contains("updated", Click(f, "btnEdit"));
                Assert.Equal("COLOUR", Ui.Scalar("SELECT Field1Label FROM ProductLabelMaster"));
                f.Close();
                var s = Open<SupplierLabelMaster>();
                Assert.Contains("Record Already Exit", Click(s, "btnEdit"));
                // The supplier label row is found by SR.NO 1 and loaded by clicking its name
                // column.
                ClickCell(s, "SR.NO", "1", "SUPPLIER NAME");
                Set(s, "txtSuppName", "VENDOR NAME");
                Assert.Contains("updated", Click(s, "btnEdit"));
                Assert.Equal("VENDOR NAME", Ui.Scalar("SELECT lblSuppname FROM SupplierLabelMaster"));
                s.Close();
            });
        }

        [Fact]
        public void UnitPopupAndSearchProductFindTheProduct()
        {
            Ui.Run(() =>
            {
                Seed();
                var u = new UnitPopup("HAMMER");
                u.Show();
                ComboBox cb = Ui.Find<ComboBox>(u, "cbUom");
                cb.Text = "BOX";
                // Choosing BOX and pressing Enter stores the static UnitId and UnitSize from the
                // seeded unit, size 12, and closes the popup.
                Key(cb, Keys.Enter);
                Assert.Equal("BOX", DataAccessLayer.DataAccessClass.UnitId);
                Assert.Equal(12, DataAccessLayer.DataAccessClass.UnitSize);
                Assert.True(u.IsDisposed);
                var f = Open<SearchProduct>();
                // A search by group name on TOOL finds only the product in the TOOLS group.
                Ui.Find<ComboBox>(f, "cbSearchBy").SelectedItem = "GROUP NAME";
                Set(f, "txtSearchBy", "TOOL");
                Click(f, "btnEdit");
                Assert.Equal(new[] { "HAMMER" }, Ui.Find<DataGridView>(f, "itemsDataGridView").Rows.Cast<DataGridViewRow>().Select(r => Convert(r.Cells["PRODUCT NAME"].Value)));
                f.Close();
            });
        }

        [Fact]
        public void OpeningBalanceIsCarriedIntoTheBalanceTables()
        {
            Ui.Run(() =>
            {
                var f = Open<CustomerMaster>();
                Set(f, "txtCustName", "OPENING CUSTOMER"); Set(f, "txtcontactno", "5"); Set(f, "txtopeningbal", "750");
                // An opening balance without an account type stops the save.
                Assert.Contains("Please Select AccountName", Click(f, "btnEdit"));
                Set(f, "ddlAccType", "Debit");
                Assert.Contains("saved", Click(f, "btnEdit"));
                string id = Ui.Scalar("SELECT Custid FROM CustomerMaster WHERE Custname='OPENING CUSTOMER'");
                // The 750 is written to three places: CustomerOpening, the SubHead row named after
                // the customer and a DayBook CustomerInfo entry.
                Assert.Equal("750", Ui.Scalar("SELECT OpeningBal FROM CustomerOpening WHERE CustId=" + id));
                Assert.Equal("750", Ui.Scalar("SELECT OpeningBal FROM SubHead WHERE Subhead='OPENING CUSTOMER'"));
                Assert.Equal("750", Ui.Scalar("SELECT Amount FROM DayBook WHERE EntryType='CustomerInfo' AND custid=" + id));
                f.Close();
                var s = Open<SupplierMaster>();
                Set(s, "txtSuppName", "OPENING SUPPLIER"); Set(s, "txtopeningbal", "640"); Set(s, "ddlAccType", "Credit");
                Assert.Contains("saved", Click(s, "btnEdit"));
                // The supplier's 640 goes both to SupplierOpening and to a DayBook row linked by
                // StoreId.
                Assert.Equal("640", Ui.Scalar("SELECT so.OpeningBal FROM SupplierOpening so JOIN SupplierMaster s ON s.StoreId=so.StoreId WHERE StoreName='OPENING SUPPLIER'"));
                Assert.Equal("640", Ui.Scalar("SELECT d.Amount FROM DayBook d JOIN SupplierMaster s ON s.StoreId=d.StoreId WHERE StoreName='OPENING SUPPLIER'"));
                s.Close();
            });
        }

        [Fact]
        public void DuplicateAndEmptyNamesAreRefusedWithTheScreensMessage()
        {
            Ui.Run(() =>
            {
                var c = Open<CustomerMaster>();
                // The first save adds the name, and the same name is then refused and still
                // counted once.
                Set(c, "txtCustName", "DUP CUSTOMER"); Click(c, "btnEdit");
                Set(c, "txtCustName", "DUP CUSTOMER");
                Assert.Contains("Record already exist.", Click(c, "btnEdit"));
                Assert.Equal("1", Ui.Scalar("SELECT COUNT(*) FROM CustomerMaster WHERE Custname='DUP CUSTOMER'"));
                // An empty name with a contact number is refused as missing details.
                Set(c, "txtCustName", ""); Set(c, "txtcontactno", "1");
                Assert.Contains("Please fill all the details.", Click(c, "btnEdit"));
                c.Close();
                var p = Open<PhoneBookMaster>();
                Set(p, "txtName", "NO NUMBER");
                // Each screen refuses missing details with its own wording, here a contact without
                // a number.
                Assert.Contains("Please Fill All Feilds Record", Click(p, "btnEdit"));
                p.Close();
                var v = Open<VehicleDetails>();
                Set(v, "txtVeNo", "MH01ZZ0001");
                Assert.Contains("compulsary", Click(v, "btnEdit"));
                v.Close();
            });
        }

        [Fact]
        public void OpeningBalanceDayBookEntryRefersToTheExistingLedgerHead()
        {
            Ui.Run(() =>
            {
                // A ledger head with the customer's name exists before the customer does. The
                // opening entry's DayBook SubId must point at it.
                Ui.Exec("INSERT INTO SubHead(MainId,Subhead,Acchead,Acctype,Action,OpeningBal,Advance,OpenBal) VALUES(2,N'HEAD FIRST CUSTOMER','P&L','Debit','ON','0','0','0')");
                var f = Open<CustomerMaster>();
                Set(f, "txtCustName", "HEAD FIRST CUSTOMER"); Set(f, "txtcontactno", "61"); Set(f, "txtopeningbal", "300"); Set(f, "ddlAccType", "Debit");
                Assert.Contains("saved", Click(f, "btnEdit"));
                Assert.Equal(Ui.Scalar("SELECT SubId FROM SubHead WHERE Subhead='HEAD FIRST CUSTOMER'"), Ui.Scalar("SELECT d.SubId FROM DayBook d JOIN CustomerMaster c ON c.Custid=d.Custid WHERE c.Custname='HEAD FIRST CUSTOMER'"));
                // The second customer is first saved with no balance and then updated with 400.
                Set(f, "txtCustName", "HEAD LATER CUSTOMER"); Set(f, "txtcontactno", "62"); Set(f, "txtopeningbal", "0");
                Assert.Contains("saved", Click(f, "btnEdit"));
                ClickCell(f, "CUSTOMER NAME", "HEAD LATER CUSTOMER", "CUSTOMER NAME");
                Set(f, "txtopeningbal", "400"); Set(f, "ddlAccType", "Debit");
                Assert.Contains("updated", Click(f, "btnEdit"));
                // For a balance added in an update, the DayBook entry must refer to the newest
                // head of that name, MAX(SubId).
                Assert.Equal(Ui.Scalar("SELECT MAX(SubId) FROM SubHead WHERE Subhead='HEAD LATER CUSTOMER'"), Ui.Scalar("SELECT d.SubId FROM DayBook d JOIN CustomerMaster c ON c.Custid=d.Custid WHERE c.Custname='HEAD LATER CUSTOMER'"));
                f.Close();
            });
        }

        [Fact]
        public void ExcelUploadProductListTakesEmptyStockAndMrpCellsAsZero()
        {
            Ui.Run(() =>
            {
                var f = Open<ExcelUploadProductList>();
                // DBNull in the stock and MRP positions is what an empty sheet cell reads as, and
                // both must be stored as 0.
                Assert.Contains("uploaded successfully", Upload(f, new object[] { 1, "SPONGE", System.DBNull.Value, "PCS", 25, "9603", 18, 30, System.DBNull.Value }));
                Assert.Equal("0|0", Ui.Scalar("SELECT CAST(Stock AS varchar(10))+'|'+CAST(MRP AS varchar(10)) FROM ProductDtls WHERE Itemname='SPONGE'"));
            });
        }
    }
}
