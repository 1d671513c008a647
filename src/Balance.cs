/*
 * Shows each customer's balances for the year in a grid. On load it fills the customer list, hooks
 * its selection change, and redraws the grid from CustomerBalanceHelper each time the choice
 * changes.
 */
using System;
using System.Windows.Forms;
using DataAccessLayer;

namespace MelraRia
{
    /// <summary>
    /// Alt+Y of the GST bill forms: the customers' balances of the year (bill due, opening,
    /// advance and total) from CustomerBalanceHelper; all customers with something to show, or
    /// the one chosen.
    /// </summary>
    public class Balance : Form
    {
        private readonly DataAccessClass objdal = new DataAccessClass();
        private ComboBox cbCustName;
        private DataGridView dgvBalance;

        public Balance()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            Text = "CUSTOMER BALANCE";
            Width = 900;
            Height = 450;
            StartPosition = FormStartPosition.CenterParent;
            ScreenUi.EscapeCloses(this);
            Panel top = ScreenUi.Top(this, 40);
            ScreenUi.Caption(top, "CUSTOMER NAME", 10, 8);
            cbCustName = ScreenUi.Put(top, new ComboBox { Name = "cbCustName", AutoCompleteMode = AutoCompleteMode.SuggestAppend, AutoCompleteSource = AutoCompleteSource.ListItems }, 130, 8, 300);
            dgvBalance = ScreenUi.Grid(this, "dgvBalance", true);
            Load += Balance_Load;
        }

        private void Balance_Load(object sender, EventArgs e)
        {
            try
            {
                objdal.bindComboBox(cbCustName, "Custid", "Custname", "CustomerMaster");
                // Hooked only after the list is bound, so filling it does not run DisplayData; the
                // next call draws the first view.
                cbCustName.SelectedIndexChanged += (s, a) => DisplayData();
                DisplayData();
            }
            catch (Exception ex)
            {
                DataAccessClass.SendExcepToDB(ex);
                MessageBox.Show(ex.Message);
            }
        }

        private void DisplayData()
        {
            try
            {
                // With no customer chosen, the name is passed empty and the all flag is true;
                // otherwise the typed name is passed with the flag false.
                bool all = ScreenUi.Selected(cbCustName) == "";
                dgvBalance.DataSource = CustomerBalanceHelper.GetOutstandingData(objdal, objdal.FYearId, all ? "" : cbCustName.Text, false, all);
                // Custid stays in the data source but is hidden; if the result has no such column,
                // the catch below reports the error.
                dgvBalance.Columns["Custid"].Visible = false;
            }
            catch (Exception ex)
            {
                DataAccessClass.SendExcepToDB(ex);
                MessageBox.Show(ex.Message);
            }
        }
    }
}
