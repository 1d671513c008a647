using System;
using System.Windows.Forms;
using Xunit;

namespace MelraRia.Tests
{
    [Collection("db")]
    public class BillEditTests
    {
        static Form Find(string billNo, bool marble)
        {
            Form f = marble ? (Form)new BillEditMarble() : new BillEdit();
            f.Show(); Application.DoEvents();
            Ui.Find<ComboBox>(f, "cbSearchParam").Text = billNo;
            Ui.Click(f, "btnSearch");
            var d = Ui.Find<DataGridView>(f, "dataGridViewBillDetails");
            f.GetType().GetMethod("dataGridViewBillDetails_CellClick", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                .Invoke(f, new object[] { d, new DataGridViewCellEventArgs(0, 0) });
            Application.DoEvents();
            return f;
        }

        [Fact]
        public void AnEditedBillMovesTheStockAndACancelledBillPutsItBack()
        {
            Ui.Run(() =>
            {
                Ui.LogIn();
                Data.Customer("EDIT CUSTOMER");
                Data.Product("EDIT PEN", 100, 10);
                string billNo = Data.SaveGstBill("EDIT CUSTOMER", "EDIT PEN", 5, "CREDIT", "20");
                Assert.Equal("95", Ui.Scalar("SELECT Stock FROM ProductDtls WHERE Itemname='EDIT PEN'"));

                double before = Convert.ToDouble(Ui.Scalar("SELECT Finalbillamt FROM Bill WHERE BillNo='" + billNo + "' AND Flag='A'"));
                Form f = Find(billNo, false);
                var g = Ui.Find<DataGridView>(f, "dataGridViewBillGeneration");
                Data.SetCell(g, 0, "Qty", "8");
                g.CurrentCell = g["ItemName", 1]; Application.DoEvents();
                Ui.Click(f, "btnUpdate");
                f.Close();
                Assert.Equal("92", Ui.Scalar("SELECT Stock FROM ProductDtls WHERE Itemname='EDIT PEN'"));
                double after = Convert.ToDouble(Ui.Scalar("SELECT Finalbillamt FROM Bill WHERE BillNo='" + billNo + "' AND Flag='A'"));
                Assert.InRange(after, before * 8 / 5 - 1, before * 8 / 5 + 1);

                f = Find(billNo, false);
                Ui.Click(f, "btnCancel");
                f.Close();
                Assert.Equal("100", Ui.Scalar("SELECT Stock FROM ProductDtls WHERE Itemname='EDIT PEN'"));
                Assert.Equal("R", Ui.Scalar("SELECT Flag FROM Bill WHERE BillNo='" + billNo + "'"));
            });
        }
    }
}
