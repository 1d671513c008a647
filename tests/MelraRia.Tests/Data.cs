/*
 * Test helpers that write a customer, with a zero opening row, and a product straight into the
 * database through Ui.Exec, each tagged with the FYearId of a new DataAccessClass, and that fill
 * and save the Bill or Marble Bill screen as a user would, then read back the newest bill number.
 */
using System;
using System.Windows.Forms;
using DataAccessLayer;

namespace MelraRia.Tests
{
    // Master rows for the tests, shaped as the master screens save them.
    public static class Data
    {
        public static string Customer(string name)
        {
            string fy = new DataAccessClass().FYearId;
            // Contno is 98 followed by eight digits taken from the name's hash: a remainder of
            // 1234 gives 9800001234.
            Ui.Exec("INSERT INTO CustomerMaster(Custname,Contno,CustType,Transdate) VALUES(N'" + name + "','98" + Math.Abs(name.GetHashCode() % 100000000).ToString("00000000") + "',N'REGULAR',GETDATE())");
            // MAX picks the highest Custid if the same name was saved more than once.
            string id = Ui.Scalar("SELECT MAX(Custid) FROM CustomerMaster WHERE Custname=N'" + name + "'");
            Ui.Exec("INSERT INTO CustomerOpening(CustId,OpeningBal,Advance,OpenBal,FYearId,UserId) VALUES(" + id + ",0,0,0," + fy + ",1)");
            return id;
        }

        public static void Product(string name, int stock, double price)
        {
            string fy = new DataAccessClass().FYearId;
            Ui.Exec("INSERT INTO ProductDtls(Itemname,Stock,PricePerUnit,SalePrice,UOM,HSN,GST,FYearId,Flag,MinQty,MinDiscount,MaxDiscount,MinPrice,MaxPrice,WholesalePrice,BoxSize) VALUES(N'" + name + "'," + stock + "," + price + "," + price + ",N'NOS',N'9608',18," + fy + ",N'A',0,0,0,0,0," + price + ",1)");
        }

        public static void SetCell(DataGridView g, int row, string col, object v)
        {
            g.CurrentCell = g[col, row];
            g.BeginEdit(true);
            // Typing into the editing control and marking the cell dirty goes through the grid's
            // edit path as a keystroke would; a cell with no editing control gets its value set
            // directly.
            if (g.EditingControl != null) { g.EditingControl.Text = Convert.ToString(v); g.NotifyCurrentCellDirty(true); }
            else g[col, row].Value = v;
            g.EndEdit();
            Application.DoEvents();
        }

        // Saves a GST bill through the Bill screen (or the Marble Bill screen): its items (comma between), each with the quantity, the bill type.
        public static string SaveGstBill(string customer, string item, int qty, string type, string paid = null, bool marble = false)
        {
            Form bill = marble ? (Form)new MarbleBill() : new Bill();
            bill.Show(); Application.DoEvents();
            Ui.Find<ComboBox>(bill, "cbCustName").Text = customer; Application.DoEvents();
            Ui.Find<ComboBox>(bill, "cbBillType").Text = type; Application.DoEvents();
            var g = Ui.Find<DataGridView>(bill, "dataGridViewBillGeneration");
            string[] items = item.Split(',');
            for (int r = 0; r < items.Length; r++) { SetCell(g, r, "ItemName", items[r]); SetCell(g, r, "Qty", qty); }
            // Moving off the last filled row commits it: with two items and three grid rows the
            // cell goes to row 2, with no spare row back to row 0.
            g.CurrentCell = g["ItemName", g.Rows.Count > items.Length ? items.Length : 0]; Application.DoEvents();
            if (paid != null) Ui.Find<TextBox>(bill, "txtPaidamt").Text = paid;
            Ui.Click(bill, marble ? "btnGenerateBill" : "btnSaveOnly");
            bill.Close();
            // The bill with the highest Billid is taken as the one just saved.
            return Ui.Scalar("SELECT BillNo FROM Bill WHERE Billid=(SELECT MAX(Billid) FROM Bill)");
        }
    }
}
