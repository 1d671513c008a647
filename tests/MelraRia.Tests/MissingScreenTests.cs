using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace MelraRia.Tests
{
    [Collection("db")]
    public class MissingScreenTests
    {
        const BindingFlags All = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

        static void Call(object o, string method, params object[] args)
        {
            o.GetType().GetMethod(method, All).Invoke(o, args);
            Application.DoEvents();
        }

        [Fact]
        public void CustomerMastersBackOpensADeliveryNoteThatTheRegisterLists()
        {
            Ui.Run(() =>
            {
                var main = Ui.LogIn();
                Data.Customer("DN CUSTOMER");
                Data.Product("DN CEMENT", 50, 300);
                DeliveryNote.formflag = "Delivery";
                var cm = new CustomerMaster { MdiParent = main };
                cm.Show(); Application.DoEvents();
                Call(cm, "btnBack_Click", null, EventArgs.Empty);
                var dn = Application.OpenForms.OfType<DeliveryNote>().Last();
                var cust = Ui.Find<ComboBox>(dn, "cbCustName");
                cust.SelectedIndex = Enumerable.Range(0, cust.Items.Count).First(i => cust.GetItemText(cust.Items[i]) == "DN CUSTOMER");
                object items = dn.GetType().GetField("items", All).GetValue(dn);
                var g = (DataGridView)items.GetType().GetField("Grid").GetValue(items);
                int r = g.Rows.Add();
                g.Rows[r].Cells["PRODUCT"].Value = "DN CEMENT";
                g.Rows[r].Cells["QTY"].Value = "2";
                Call(items, "Grid_CellEndEdit", g, new DataGridViewCellEventArgs(0, r));
                Call(dn, "btnSave_Click", null, EventArgs.Empty);
                dn.Close();

                var rpt = new DeliveryNoteRpt { MdiParent = main };
                rpt.Show(); Application.DoEvents();
                Ui.Find<RadioButton>(rpt, "rbtd").Checked = true;
                Call(rpt, "bindGrid");
                var grid = Ui.Find<DataGridView>(rpt, "dataGridViewReport");
                Assert.Contains(grid.Rows.Cast<DataGridViewRow>(), x => Convert.ToString(x.Cells["DELIVERY NO"].Value) == Ui.Scalar("SELECT MAX(DeliveryNo) FROM DeliveryNote"));
                rpt.Close();
            });
        }
    }
}
