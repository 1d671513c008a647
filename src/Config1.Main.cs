// Config1's main piece: fields, constructor, load and the grids of the four label tables.
using System;
using System.Data;
using System.Windows.Forms;
using DataAccessLayer;

namespace MelraRia
{
    public partial class Config1 : Form
    {
        DataAccessClass objdal = new DataAccessClass();
        CommonUtility clscom = new CommonUtility();
        CommonUtility objcu = new CommonUtility();
        /// <summary>
        /// DisplayData replaces this table on the product, customer and follow-up branches, so
        /// after a switch of master it holds the rows of the master now shown.
        /// </summary>
        DataTable dt = new DataTable();
        /// <summary>
        /// Config1_Load gives it one string column named TransactionQuery.
        /// </summary>
        DataTable dtTransaction = new DataTable();
        /// <summary>
        /// Id of the label row loaded by a grid click; 0 while a new row is entered.
        /// </summary>
        int Eid;
        int Email, Gstin, Reference, ShowDob, Outstanding, Opening;
        string str = "", StrQr = "";
        string Field1Value = "", Field2Value = "", Field3Value = "", Field4Value = "", Field5Value = "", Field6Value = "";

        public Config1()
        {
            // InitializeComponent runs only when _IsActive is the exact string "True"; in any
            // other case just the financial-year message is shown and no controls are built.
            if (DataAccessClass._IsActive == "True")
            {
                InitializeComponent();
            }
            else
            {
                MessageBox.Show("You can only view reports in " + DataAccessClass._startdt.Year.ToString() + " - " + DataAccessClass._enddt.Year.ToString() + "  financial year.");
            }
        }

        /// <summary>
        /// The customer screens set FlgSearch to "Customer" before opening this form, so their
        /// label master is shown first.
        /// </summary>
        private void Config1_Load(object sender, EventArgs e)
        {
            try
            {
                dtTransaction.Columns.Add("TransactionQuery", typeof(string));
                // All four grids get the same three settings: read-only cells, no blank add-row,
                // and the shared font size.
                foreach (DataGridView g in new[] { itemsDataGridView, dataGridView1, dataGridView2, dgvFollowUpLblMaster })
                {
                    objdal.GridViewReadOnlyTrueFalse(g, true);
                    objdal.GridViewAllowUserToAddRows(g, false);
                    objdal.SetGridViewFontSize(g);
                }
                // Index 0 of each of these three lists is "--Select--", so they start with no
                // choice made.
                chbOperater1.SelectedIndex = 0;
                chbOperator2.SelectedIndex = 0;
                cbRoundOff.SelectedIndex = 0;
                // Setting SelectedIndex raises SelectedIndexChanged, which shows the panel and
                // fills the grid. Index 1 opens the customer master when either customer screen
                // set FlgSearch to "Customer"; any other value opens index 0, the product master.
                cbSearch.SelectedIndex = CustomerMaster.FlgSearch == "Customer" || CustomerMasterMarathi.FlgSearch == "Customer" ? 1 : 0;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Shows the panel of the chosen label master and reloads its grid.
        /// </summary>
        private void cbSearch_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Each panel is compared with a distinct item text, so one panel at most is visible;
            // with no selection all four stay hidden.
            pnlProduct.Visible = cbSearch.Text == "PRODUCT LABEL MASTER";
            pnlCustomer.Visible = cbSearch.Text == "CUSTOMER LABEL MASTER";
            pnlThirdParty.Visible = cbSearch.Text == "THIRD PARTY MASTER";
            pnlFollowUp.Visible = cbSearch.Text == "FOLLOW UP LABEL MASTER";
            // Clearing the fields, setting Eid to 0 and restoring the SUBMIT caption put the form
            // back in the new-row state whenever the master changes.
            clearFormFields();
            Eid = 0;
            btnEdit.Text = "&SUBMIT";
            DisplayData();
        }

        /// <summary>
        /// Loads the label table of the selected master into dt and its grid. The cell-click
        /// handlers read the field labels from dt.Rows[0].
        /// </summary>
        private void DisplayData()
        {
            try
            {
                if (cbSearch.Text == "PRODUCT LABEL MASTER")
                {
                    dt = objdal.GetDataTable("Select * from ProductLabelMaster");
                    itemsDataGridView.DataSource = dt;
                }
                else if (cbSearch.Text == "CUSTOMER LABEL MASTER")
                {
                    // The aliases become the grid headers. The Show flag columns and Field1Label
                    // to Field6Label are also selected so that they are in dt for the cell-click
                    // handler.
                    dt = objdal.GetDataTable("Select CustId,lblCustname as [CUSTOMER NAME],lblContno as [CONTACT NO],lblEmail as [EMAIL-ID],lblCustDOB as DOB,lblCustadd as ADDRESS,lblRefdtls as [REFERENCE BY],lblGstinnumber as [GSTIN NO],lblPendingAmtlimit as [OUTSTANDING AMOUNT],lblopeningBal as [OPENING BALANCE],lblEmailShow,lblRefdtlsShow,lblGstinnumberShow,lblPendingAmtlimitShow,lblCustDOBShow,lblOpeningBalShow,Field1Label,Field2Label,Field3Label,Field4Label,Field5Label,Field6Label from CustomerMasterLabel");
                    dataGridView1.DataSource = dt;
                }
                else if (cbSearch.Text == "THIRD PARTY MASTER")
                {
                    // This grid is not data-bound; the loop copies rows from dt after labletext
                    // runs, so dt must then hold columns with these names.
                    labletext();
                    // Rows are added by hand, so without this clear every reload would append a
                    // second copy of the rows.
                    dataGridView2.Rows.Clear();
                    foreach (DataRow dr in dt.Rows)
                    {
                        // Convert.ToString turns a DBNull cell into an empty string, so empty
                        // database values show as blank cells; the nine values follow the column
                        // order set in InitializeComponent.
                        dataGridView2.Rows.Add(Convert.ToString(dr["ThirdPartyId"]), Convert.ToString(dr["lblPartyname"]), Convert.ToString(dr["lblContno"]), Convert.ToString(dr["lblEmail"]), Convert.ToString(dr["lblPartyDOB"]), Convert.ToString(dr["lblPartyadd"]), Convert.ToString(dr["lblRefdtls"]), Convert.ToString(dr["lblGstinnumber"]), Convert.ToString(dr["lblPendingAmtlimit"]));
                    }
                }
                else if (cbSearch.Text == "FOLLOW UP LABEL MASTER")
                {
                    dt = objdal.GetDataTable("Select * from FollowUpLabelMaster");
                    dgvFollowUpLblMaster.DataSource = dt;
                }
            }
            catch (Exception ex)
            {
                // On failure the message is shown and the grid keeps whatever it showed before.
                MessageBox.Show(ex.Message);
            }
        }

        private void AutoCompleteAllFields()
        {
            // Offers the distinct customer-name labels already stored as autocomplete suggestions
            // for txtCustName.
            objdal.AutoComplete(txtCustName, "SELECT DISTINCT lblCustname FROM CustomerMasterLabel");
        }
    }
}
