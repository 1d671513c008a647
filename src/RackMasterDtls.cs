/*
 * Lists the location addresses from RackMasterDtls in a read-only grid sorted by address, and
 * saves the text box either as a new row or as a new name for the row last clicked. The Eid field
 * decides which: zero means insert, and a clicked row's RmId means update. clearFormFields sets
 * Eid back to zero after every save or clear, so the next submit inserts again. The constructor
 * builds the controls only when ScreenUi.ActiveYear passes, so outside an active year the form
 * opens with no controls and loads nothing.
 */
using System;
using System.Windows.Forms;
using DataAccessLayer;

namespace MelraRia
{
    /// <summary>
    /// Rack / location master (RackMasterDtls): the location addresses that UpdateProductLocation
    /// assigns to products. Add one, or pick one in the list to rename it.
    /// </summary>
    public class RackMasterDtls : Form
    {
        private TextBox txtLocationAddress;
        private Button btnEdit;
        private DataGridView itemsDataGridView;
        private int Eid;

        public RackMasterDtls()
        {
            if (ScreenUi.ActiveYear())
            {
                InitializeComponent();
            }
        }

        private void InitializeComponent()
        {
            Text = "RACK MASTER";
            Width = 600;
            Height = 450;
            StartPosition = FormStartPosition.CenterParent;
            ScreenUi.EscapeCloses(this);
            Panel top = ScreenUi.Top(this, 80);
            ScreenUi.Caption(top, "LOCATION ADDRESS", 10, 10);
            txtLocationAddress = ScreenUi.Put(top, new TextBox { Name = "txtLocationAddress" }, 140, 10, 300);
            btnEdit = ScreenUi.Button(top, "btnEdit", "&SUBMIT", 140, 45, btnEdit_Click);
            ScreenUi.Button(top, "btnClear", "&CLEAR", 260, 45, (s, e) => clearFormFields());
            itemsDataGridView = ScreenUi.Grid(this, "itemsDataGridView", true);
            itemsDataGridView.CellClick += itemsDataGridView_CellClick;
            Load += (s, e) => DisplayData();
        }

        private void DisplayData()
        {
            try
            {
                // The aliases SR.NO. and LOCATION ADDRESS become the grid's column names, which
                // the cell-click handler reads back by name.
                itemsDataGridView.DataSource = ParamSql.Query("SELECT RmId AS [SR.NO.],LocationAddress AS [LOCATION ADDRESS] FROM RackMasterDtls ORDER BY LocationAddress");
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
            txtLocationAddress.Text = string.Empty;
            btnEdit.Text = "&SUBMIT";
            DisplayData();
        }

        private void btnEdit_Click(object sender, EventArgs e)
        {
            try
            {
                string location = txtLocationAddress.Text.Trim();
                if (location == "")
                {
                    MessageBox.Show("Please fill all the fields.");
                    return;
                }
                // Excluding RmId=Eid lets an update keep its own address without being flagged as
                // a duplicate. On insert, Eid is 0.
                if (ParamSql.Query("SELECT RmId FROM RackMasterDtls WHERE LocationAddress=@p0 AND RmId<>@p1", location, Eid).Rows.Count > 0)
                {
                    MessageBox.Show("Location already exists.");
                    return;
                }
                int n = Eid == 0
                    ? ParamSql.Execute("INSERT INTO RackMasterDtls(LocationAddress) VALUES(@p0)", location)
                    : ParamSql.Execute("UPDATE RackMasterDtls SET LocationAddress=@p0 WHERE RmId=@p1", location, Eid);
                // n is the count of affected rows, so an update whose RmId no longer matches any
                // row reports "not saved".
                MessageBox.Show(n > 0 ? "Record saved successfully." : "Record not saved.");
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
            // Clicking a header cell gives RowIndex -1, which has no row to read.
            if (e.RowIndex < 0)
            {
                return;
            }
            Eid = Convert.ToInt32(itemsDataGridView.Rows[e.RowIndex].Cells["SR.NO."].Value);
            txtLocationAddress.Text = Convert.ToString(itemsDataGridView.Rows[e.RowIndex].Cells["LOCATION ADDRESS"].Value);
            btnEdit.Text = "&UPDATE";
        }
    }
}
