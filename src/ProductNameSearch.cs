using System;
using System.Data;
using System.Windows.Forms;
using DataAccessLayer;

namespace MelraRia
{
    /// <summary>
    /// Alt+P product picker of the bill and purchase forms: type part of a name, pick a product
    /// with Enter or a double-click. The pick is left in DataAccessClass.ProductName (empty when
    /// the dialog is closed without one), which the caller then looks up.
    /// </summary>
    public class ProductNameSearch : Form
    {
        private TextBox txtSearch;
        private DataGridView dgvProducts;

        public ProductNameSearch()
        {
            DataAccessClass.ProductName = "";
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            Text = "PRODUCT NAME SEARCH";
            Width = 700;
            Height = 450;
            StartPosition = FormStartPosition.CenterParent;
            ScreenUi.EscapeCloses(this);
            Panel top = ScreenUi.Top(this, 40);
            ScreenUi.Caption(top, "PRODUCT NAME", 10, 8);
            txtSearch = ScreenUi.Put(top, new TextBox { Name = "txtSearch" }, 120, 8, 400);
            dgvProducts = ScreenUi.Grid(this, "dgvProducts", true);
            txtSearch.TextChanged += (s, e) => DisplayData();
            txtSearch.KeyDown += txtSearch_KeyDown;
            dgvProducts.CellDoubleClick += (s, e) => Pick();
            Load += (s, e) => DisplayData();
        }

        private void DisplayData()
        {
            try
            {
                dgvProducts.DataSource = ParamSql.Query("SELECT Itemname AS [PRODUCT NAME],Stock AS [STOCK],UOM,PricePerUnit AS [PRICE],SalePrice AS [SALE PRICE],MRP FROM ProductDtls WHERE Flag='A' AND Itemname LIKE @p0 ORDER BY Itemname",
                    "%" + txtSearch.Text.Trim() + "%");
            }
            catch (Exception ex)
            {
                DataAccessClass.SendExcepToDB(ex);
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>Enter picks, in the box and in the list alike (before the grid moves a row).</summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Enter)
            {
                Pick();
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void txtSearch_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down)
            {
                dgvProducts.Focus();
            }
        }

        /// <summary>Takes the current row (the first when none is current) and closes.</summary>
        private void Pick()
        {
            DataGridViewRow row = dgvProducts.CurrentRow ?? (dgvProducts.Rows.Count > 0 ? dgvProducts.Rows[0] : null);
            if (row != null)
            {
                DataAccessClass.ProductName = Convert.ToString(row.Cells["PRODUCT NAME"].Value);
                Close();
            }
        }
    }
}
