/*
 * Searches products and shows the matches in a read-only grid. On load the form selects the first
 * search field and lists every product, highest id first. Picking a field in cbSearchBy fills the
 * txtSearchBy combo with that column's distinct values for picking or autocomplete. The search
 * button builds a SELECT with a WHERE clause for that field, and DisplayData runs it and binds the
 * rows. Qry is the shared state between these steps: load and the click handler write it and
 * DisplayData reads it, so it must be set before DisplayData runs.
 */
using System;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using DataAccessLayer;
using System.Data.SqlClient;

namespace MelraRia
{
    public partial class SearchProduct : Form
    {

        int Eid;
        public SearchProduct()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Supplies the combo binding, the autocomplete and the query execution used by every
        /// method below.
        /// </summary>
        DataAccessClass objdal = new DataAccessClass();
        public static string formflag = "";
        /// <summary>
        /// Replaced on each DisplayData call by the table from the latest query.
        /// </summary>
        System.Data.DataTable dt = new System.Data.DataTable();
        System.Data.DataTable dtTransaction = new System.Data.DataTable();
        CommonUtility objCU = new CommonUtility();
        /// <summary>
        /// Holds the SQL text that DisplayData will run next. Load and btnEdit_Click overwrite it
        /// in full before each run.
        /// </summary>
        string Qry = "";
        public static string groupFlag = "";
        public static string compFlag = "";
        /// <summary>
        /// Escape closes the form, and base processing still runs for the same key afterwards.
        /// Ctrl+E and Ctrl+Y only move focus. The method returns what the base handler reported, so
        /// those shortcuts do not mark the key as handled themselves.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == (Keys.Escape))
            {
                this.Close();
            }
            bool result = base.ProcessCmdKey(ref msg, keyData);
            if (keyData == (Keys.Control | Keys.E))
            {
                txtSearchBy.Focus();
            }
            if (keyData == (Keys.Control | Keys.Y))
            {
                cbSearchBy.Focus();
            }
            return result;
        }
        /// <summary>
        /// Also fires when Load sets SelectedIndex to 0, so the product-name list is filled before
        /// the first grid load. Any exception from SearchBy is discarded here.
        /// </summary>
        private void cbSearchBy_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                SearchBy();
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Matches the selected item text against literal strings, then relabels the prompt. It
        /// refills txtSearchBy through bindComboBox from the given column and table, and attaches
        /// autocomplete from a DISTINCT query on the same column. SERIAL NO and BARCODE have no
        /// branch here, so choosing them leaves the label and the list as they were.
        /// </summary>
        private void SearchBy()
        {
            // These literals must equal the cbSearchBy.Items strings in the designer and the ones
            // in btnEdit_Click. Renaming an item in one place without the others makes that field
            // fall through every branch.
            if (cbSearchBy.SelectedItem.ToString() == "PRODUCT NAME")
            {
                lblSearchBy.Text = "PRODUCT NAME";
                objdal.bindComboBox(txtSearchBy, "ItemName", "Productdtls", false);
                objdal.AutoComplete(txtSearchBy, "SELECT DISTINCT ItemName FROM ProductDtls ");
                txtSearchBy.Select();
            }
            else if (cbSearchBy.SelectedItem.ToString() == "STOCK")
            {
                lblSearchBy.Text = "STOCK";
                objdal.bindComboBox(txtSearchBy, "STOCK", "Productdtls", 0);
                objdal.AutoComplete(txtSearchBy, "SELECT DISTINCT STOCK FROM ProductDtls ");
                // Numeric fields clear the text after binding so the box starts empty. The PRODUCT
                // NAME, HSN and UOM branches do not clear it.
                txtSearchBy.Text = "";
                txtSearchBy.Select();
            }
            else if (cbSearchBy.SelectedItem.ToString() == "HSN")
            {
                lblSearchBy.Text = "HSN";
                objdal.bindComboBox(txtSearchBy, "HSN", "Productdtls", false);
                objdal.AutoComplete(txtSearchBy, "SELECT DISTINCT HSN FROM ProductDtls ");
                txtSearchBy.Select();
            }
            else if (cbSearchBy.SelectedItem.ToString() == "UOM")
            {
                lblSearchBy.Text = "UOM";
                objdal.bindComboBox(txtSearchBy, "UOM", "Productdtls", false);
                objdal.AutoComplete(txtSearchBy, "SELECT DISTINCT UOM FROM ProductDtls ");
                txtSearchBy.Select();
            }
            else if (cbSearchBy.SelectedItem.ToString() == "PURCHASE PRICE")
            {
                lblSearchBy.Text = "PURCHASE PRICE";
                objdal.bindComboBox(txtSearchBy, "PricePerUnit", "Productdtls", 0);
                objdal.AutoComplete(txtSearchBy, "SELECT DISTINCT PricePerUnit FROM ProductDtls ");
                txtSearchBy.Text = "";
                txtSearchBy.Select();
            }
            else if (cbSearchBy.SelectedItem.ToString() == "SALE PRICE")
            {
                lblSearchBy.Text = "SALE PRICE";
                objdal.bindComboBox(txtSearchBy, "SalePrice", "Productdtls", 0);
                objdal.AutoComplete(txtSearchBy, "SELECT DISTINCT SalePrice FROM ProductDtls ");
                txtSearchBy.Text = "";
                txtSearchBy.Select();
            }
            else if (cbSearchBy.SelectedItem.ToString() == "MRP")
            {
                lblSearchBy.Text = "MRP";
                objdal.bindComboBox(txtSearchBy, "MRP", "Productdtls", 0);
                objdal.AutoComplete(txtSearchBy, "SELECT DISTINCT MRP FROM ProductDtls ");
                txtSearchBy.Text = "";
                txtSearchBy.Select();
            }
            else if (cbSearchBy.SelectedItem.ToString() == "GST")
            {
                // The prompt shows "GST %" while the item and the comparison string stay "GST".
                lblSearchBy.Text = "GST %";
                objdal.bindComboBox(txtSearchBy, "GST", "Productdtls", 0);
                objdal.AutoComplete(txtSearchBy, "SELECT DISTINCT GST FROM ProductDtls ");
                txtSearchBy.Text = "";
                txtSearchBy.Select();
            }
            else if (cbSearchBy.SelectedItem.ToString() == "GROUP NAME")
            {
                lblSearchBy.Text = "GROUP NAME";
                // Group and company choices come from their master tables rather than from
                // ProductDtls. They can therefore list names that no product uses.
                objdal.bindComboBox(txtSearchBy, "ProGroupName", "ProGroupMaster", false);
                objdal.AutoComplete(txtSearchBy, "SELECT DISTINCT ProGroupName FROM ProGroupMaster ");
                txtSearchBy.Text = "";
                txtSearchBy.Select();
            }
            else if (cbSearchBy.SelectedItem.ToString() == "COMPANY NAME")
            {
                lblSearchBy.Text = "COMPANY NAME";
                objdal.bindComboBox(txtSearchBy, "ProComName", "ProComMaster", false);
                objdal.AutoComplete(txtSearchBy, "SELECT DISTINCT ProComName FROM ProComMaster ");
                txtSearchBy.Text = "";
                txtSearchBy.Select();
            }
            else if (cbSearchBy.SelectedItem.ToString() == "LOCATION NAME")
            {
                lblSearchBy.Text = "LOCATION NAME";
                // Locations come from RackMasterDtls. This call passes three arguments, where the
                // other branches pass four.
                objdal.bindComboBox(txtSearchBy, "LocationAddress", "RackMasterDtls");
                objdal.AutoComplete(txtSearchBy, "SELECT DISTINCT LocationAddress FROM RackMasterDtls");
                txtSearchBy.Text = "";
                txtSearchBy.Select();
            }
        }

        /// <summary>
        /// Doubles each single quote so the value stays inside the quoted SQL literal, and turns
        /// null into an empty string. For example, O'Neil becomes O''Neil. An empty value inside
        /// LIKE N'%%' matches every non-null value in that column.
        /// </summary>
        private static string SqlText(string value)
        {
            return (value ?? "").Replace("'", "''");
        }

        /// <summary>
        /// Parses with the invariant culture, so a comma is a thousands separator and a dot is the
        /// decimal point. "1,250.50" becomes 1250.50, and "12.50" stays 12.50 because decimal keeps
        /// its scale. Unparsable or empty text yields the literal NULL, so the clause reads "=
        /// NULL" and, under the default ANSI null handling, matches no rows.
        /// </summary>
        private static string SqlNumber(string value)
        {
            decimal number;
            if (decimal.TryParse(value, NumberStyles.Number, CultureInfo.InvariantCulture, out number))
            {
                return number.ToString(CultureInfo.InvariantCulture);
            }
            return "NULL";
        }

        /// <summary>
        /// Every one of the 13 cbSearchBy items has a branch here. Each branch appends the same
        /// FROM and joins plus its own WHERE. Name, HSN, UOM, group and company use substring LIKE,
        /// while the numeric fields, serial number, barcode and location use exact equality. The
        /// inner join on ProGroupMaster drops products without a matching group. The left joins
        /// keep products lacking a company or a rack, with LOCATION ADDRESS left null.
        /// </summary>
        private void btnEdit_Click(object sender, EventArgs e)
        {
            try
            {
                // This column list repeats the one in SearchProduct_Load, so the grid shows the
                // same columns after load and after a search. A change to one list should be
                // mirrored in the other.
                Qry = "select pd.id,pd.Itemname as [PRODUCT NAME],pd.Stock as [STOCK],pd.UOM as [UOM],pd.PricePerUnit as [PURCHASE PRICE] ,SalePrice as [SALE PRICE],MRP ,rmd.LocationAddress AS [LOCATION ADDRESS],Field1Value AS [PRODUCT CODE] ";
                if (cbSearchBy.SelectedItem.ToString() == "PRODUCT NAME")
                {
                    // Typing soap yields WHERE pd.ItemName LIKE N'%soap%', matching any name that
                    // contains soap.
                    Qry = Qry + "      from ProductDtls pd inner join ProGroupMaster pgm on pd.ProGroupId=pgm.ProGroupId left join ProComMaster pcm on pd.ProComId=pcm.ProComId " +
                    " " +
                    " left join RackMasterDtls rmd on  rmd.RmId=pd.rmid  where pd.ItemName LIKE N'%" + SqlText(txtSearchBy.Text.Trim()) + "%'";
                }
                else if (cbSearchBy.SelectedItem.ToString() == "STOCK")
                {
                    // Typing 5 yields pd.STOCK=5, and typing abc yields pd.STOCK=NULL.
                    Qry = Qry + "      from ProductDtls pd inner join ProGroupMaster pgm on pd.ProGroupId=pgm.ProGroupId left join ProComMaster pcm on pd.ProComId=pcm.ProComId left join RackMasterDtls rmd on  rmd.RmId=pd.rmid  where pd.STOCK=" + SqlNumber(txtSearchBy.Text.Trim()) + "";
                }
                else if (cbSearchBy.SelectedItem.ToString() == "HSN")
                {
                    Qry = Qry + "      from ProductDtls pd inner join ProGroupMaster pgm on pd.ProGroupId=pgm.ProGroupId left join ProComMaster pcm on pd.ProComId=pcm.ProComId left join RackMasterDtls rmd on  rmd.RmId=pd.rmid  where pd.hsn LIKE N'%" + SqlText(txtSearchBy.Text.Trim()) + "%'";
                }
                else if (cbSearchBy.SelectedItem.ToString() == "UOM")
                {
                    Qry = Qry + "      from ProductDtls pd inner join ProGroupMaster pgm on pd.ProGroupId=pgm.ProGroupId left join ProComMaster pcm on pd.ProComId=pcm.ProComId left join RackMasterDtls rmd on  rmd.RmId=pd.rmid  where pd.uom LIKE N'%" + SqlText(txtSearchBy.Text.Trim()) + "%'";
                }
                else if (cbSearchBy.SelectedItem.ToString() == "PURCHASE PRICE")
                {
                    Qry = Qry + "      from ProductDtls pd inner join ProGroupMaster pgm on pd.ProGroupId=pgm.ProGroupId left join ProComMaster pcm on pd.ProComId=pcm.ProComId left join RackMasterDtls rmd on  rmd.RmId=pd.rmid  where pd.PricePerUnit=" + SqlNumber(txtSearchBy.Text.Trim()) + "";
                }
                else if (cbSearchBy.SelectedItem.ToString() == "SALE PRICE")
                {
                    Qry = Qry + "      from ProductDtls pd inner join ProGroupMaster pgm on pd.ProGroupId=pgm.ProGroupId left join ProComMaster pcm on pd.ProComId=pcm.ProComId left join RackMasterDtls rmd on  rmd.RmId=pd.rmid  where pd.SalePrice=" + SqlNumber(txtSearchBy.Text.Trim()) + "";
                }
                else if (cbSearchBy.SelectedItem.ToString() == "MRP")
                {
                    Qry = Qry + "      from ProductDtls pd inner join ProGroupMaster pgm on pd.ProGroupId=pgm.ProGroupId left join ProComMaster pcm on pd.ProComId=pcm.ProComId left join RackMasterDtls rmd on  rmd.RmId=pd.rmid  where pd.MRP=" + SqlNumber(txtSearchBy.Text.Trim()) + "";
                }
                else if (cbSearchBy.SelectedItem.ToString() == "GST")
                {
                    Qry = Qry + "      from ProductDtls pd inner join ProGroupMaster pgm on pd.ProGroupId=pgm.ProGroupId left join ProComMaster pcm on pd.ProComId=pcm.ProComId left join RackMasterDtls rmd on  rmd.RmId=pd.rmid where pd.GST=" + SqlNumber(txtSearchBy.Text.Trim()) + "";
                }
                else if (cbSearchBy.SelectedItem.ToString() == "GROUP NAME")
                {
                    Qry = Qry + "      from ProductDtls pd inner join ProGroupMaster pgm on pd.ProGroupId=pgm.ProGroupId left join ProComMaster pcm on pd.ProComId=pcm.ProComId left join RackMasterDtls rmd on  rmd.RmId=pd.rmid  where pgm.ProGroupName LIKE N'%" + SqlText(txtSearchBy.Text.Trim()) + "%'";
                }
                else if (cbSearchBy.SelectedItem.ToString() == "COMPANY NAME")
                {
                    Qry = Qry + "      from ProductDtls pd inner join ProGroupMaster pgm on pd.ProGroupId=pgm.ProGroupId left join ProComMaster pcm on pd.ProComId=pcm.ProComId " +
                    " " +
                    " left join RackMasterDtls rmd on  rmd.RmId=pd.rmid where pcm.ProComName LIKE N'%" + SqlText(txtSearchBy.Text.Trim()) + "%'";
                }
                else if (cbSearchBy.SelectedItem.ToString() == "SERIAL NO")
                {
                    // Serial number, barcode and location compare the whole trimmed text as a
                    // non-Unicode literal, so a partial value finds nothing.
                    Qry = Qry + "      from ProductDtls pd inner join ProGroupMaster pgm on pd.ProGroupId=pgm.ProGroupId left join ProComMaster pcm on pd.ProComId=pcm.ProComId " +
                    " " +
                    " left join RackMasterDtls rmd on  rmd.RmId=pd.rmid where pd.Serialno= '" + SqlText(txtSearchBy.Text.Trim()) + "'";
                }
                else if (cbSearchBy.SelectedItem.ToString() == "BARCODE")
                {
                    Qry = Qry + "      from ProductDtls pd inner join ProGroupMaster pgm on pd.ProGroupId=pgm.ProGroupId left join ProComMaster pcm on pd.ProComId=pcm.ProComId left join RackMasterDtls rmd on  rmd.RmId=pd.rmid  where pd.Barcode='" + SqlText(txtSearchBy.Text.Trim()) + "'";
                }
                else if (cbSearchBy.SelectedItem.ToString() == "LOCATION NAME")
                {
                    Qry = Qry + "      from ProductDtls pd inner join ProGroupMaster pgm on pd.ProGroupId=pgm.ProGroupId left join ProComMaster pcm on pd.ProComId=pcm.ProComId left join RackMasterDtls rmd on  rmd.RmId=pd.rmid  where rmd.LocationAddress='" + SqlText(txtSearchBy.Text.Trim()) + "'";
                }
                // DisplayData runs whatever Qry now holds.
                DisplayData();
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Runs Qry through GetDataTable, keeps the result in dt and binds it to the grid. If the
        /// query or the binding throws, the exception is logged through SendExcepToDB and shown to
        /// the user. When the query itself fails, the grid keeps its previous rows.
        /// </summary>
        private void DisplayData()
        {
            try
            {
                itemsDataGridView.Refresh();
                // The grid is bound to the new table object rather than updated in place.
                dt = objdal.GetDataTable(Qry);
                // The grid is rebound on every search, so a search with no matches shows an empty
                // grid.
                itemsDataGridView.DataSource = dt;

            }
            catch (Exception ex)
            {
                DataAccessClass.SendExcepToDB(ex);
                MessageBox.Show(ex.Message.ToString());
            }
        }

        /// <summary>
        /// The order of steps matters here. Setting SelectedIndex raises SelectedIndexChanged,
        /// which fills the product-name list, and only then is Qry assigned and run. The unfiltered
        /// query lists every product that has a matching group, newest id first. Errors here are
        /// only shown and are not logged.
        /// </summary>
        private void SearchProduct_Load(object sender, EventArgs e)
        {
            try
            {
                cbSearchBy.SelectedIndex = 0;
                Qry = " select pd.id,pd.Itemname as [PRODUCT NAME],pd.Stock as [STOCK],pd.UOM as [UOM],pd.PricePerUnit as [PURCHASE PRICE] ,SalePrice as [SALE PRICE],MRP ,rmd.LocationAddress AS [LOCATION ADDRESS],Field1Value AS [PRODUCT CODE] " +
                    "   from ProductDtls pd inner join ProGroupMaster pgm on pd.ProGroupId=pgm.ProGroupId left join ProComMaster pcm on pd.ProComId=pcm.ProComId " +
                    " " +
                    " left join RackMasterDtls rmd on  rmd.RmId=pd.rmid  order by id desc";
                DisplayData();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
    }
}
