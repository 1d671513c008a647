/*
 * Keeps the supplier types in SUPPLIERTYPERATE. The grid lists every row. A click on a row loads
 * its id, type and rate into the fields and turns the button into UPDATE. Submit inserts a new row
 * when no row is loaded and updates the loaded row otherwise. Eid is the state that the click
 * handler, submit and clear share, and clearing after each save sets it back to 0 and reloads the
 * grid.
 */
using System;
using System.Windows.Forms;
using DataAccessLayer;

namespace MelraRia
{
    /// <summary>
    /// Supplier types with their rate (SUPPLIERTYPERATE), the list SupplierMaster offers for a
    /// supplier's type: add a type, or pick one in the list to change it.
    /// </summary>
    public class SupplierTypeAndRate : Form
    {
        private TextBox txtSupplierType, txtRate;
        private Button btnEdit;
        private DataGridView itemsDataGridView;
        /// <summary>
        /// StrId of the row loaded for editing. At 0 the next submit inserts a new type.
        /// </summary>
        private int Eid;

        public SupplierTypeAndRate()
        {
            // The controls are built only when ScreenUi.ActiveYear() returns true. Otherwise the
            // form has no fields and no Load handler.
            if (ScreenUi.ActiveYear())
            {
                InitializeComponent();
            }
        }

        private void InitializeComponent()
        {
            Text = "SUPPLIER TYPE AND RATE";
            Width = 700;
            Height = 450;
            StartPosition = FormStartPosition.CenterParent;
            ScreenUi.EscapeCloses(this);
            Panel top = ScreenUi.Top(this, 80);
            ScreenUi.Caption(top, "SUPPLIER TYPE", 10, 10);
            txtSupplierType = ScreenUi.Put(top, new TextBox { Name = "txtSupplierType" }, 120, 10, 250);
            ScreenUi.Caption(top, "RATE", 390, 10);
            txtRate = ScreenUi.Amount(top, "txtRate", 440, 10, false);
            btnEdit = ScreenUi.Button(top, "btnEdit", "&SUBMIT", 120, 45, btnEdit_Click);
            ScreenUi.Button(top, "btnClear", "&CLEAR", 240, 45, (s, e) => clearFormFields());
            itemsDataGridView = ScreenUi.Grid(this, "itemsDataGridView", true);
            itemsDataGridView.CellClick += itemsDataGridView_CellClick;
            Load += (s, e) => DisplayData();
        }

        private void DisplayData()
        {
            try
            {
                // The aliases become the grid's column names, and the click handler reads cells by
                // these names (SR.NO., SUPPLIER TYPE, RATE), so an alias changed here breaks that
                // lookup.
                itemsDataGridView.DataSource = ParamSql.Query("SELECT StrId AS [SR.NO.],SupplierType AS [SUPPLIER TYPE],Rate AS [RATE] FROM SUPPLIERTYPERATE ORDER BY SupplierType");
            }
            catch (Exception ex)
            {
                DataAccessClass.SendExcepToDB(ex);
                MessageBox.Show(ex.Message);
            }
        }

        private void clearFormFields()
        {
            Eid = 0;
            txtSupplierType.Text = string.Empty;
            txtRate.Text = "0";
            btnEdit.Text = "&SUBMIT";
            DisplayData();
        }

        private void btnEdit_Click(object sender, EventArgs e)
        {
            try
            {
                string type = txtSupplierType.Text.Trim();
                if (type == "")
                {
                    MessageBox.Show("Please fill all the fields.");
                    return;
                }
                // The loaded row is left out of the duplicate check. With Eid 0 any row of that
                // name blocks the insert. With Eid 5, saving row 5 under its own name passes.
                if (ParamSql.Query("SELECT StrId FROM SUPPLIERTYPERATE WHERE SupplierType=@p0 AND StrId<>@p1", type, Eid).Rows.Count > 0)
                {
                    MessageBox.Show("Supplier type already exists.");
                    return;
                }
                decimal rate = ParamSql.Amount(ScreenUi.Num(txtRate.Text));
                int n = Eid == 0
                    ? ParamSql.Execute("INSERT INTO SUPPLIERTYPERATE(SupplierType,Rate) VALUES(@p0,@p1)", type, rate)
                    : ParamSql.Execute("UPDATE SUPPLIERTYPERATE SET SupplierType=@p0,Rate=@p1 WHERE StrId=@p2", type, rate, Eid);
                MessageBox.Show(n > 0 ? "Record saved successfully." : "Record not saved.");
                // Also runs when no row changed, so Eid goes back to 0 and the next submit
                // inserts.
                clearFormFields();
            }
            catch (Exception ex)
            {
                DataAccessClass.SendExcepToDB(ex);
                MessageBox.Show(ex.Message);
            }
        }

        private void itemsDataGridView_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // A click on the header row gives RowIndex -1.
            if (e.RowIndex < 0)
            {
                return;
            }
            DataGridViewRow row = itemsDataGridView.Rows[e.RowIndex];
            Eid = Convert.ToInt32(row.Cells["SR.NO."].Value);
            txtSupplierType.Text = Convert.ToString(row.Cells["SUPPLIER TYPE"].Value);
            txtRate.Text = Convert.ToString(row.Cells["RATE"].Value);
            btnEdit.Text = "&UPDATE";
        }
    }
}
