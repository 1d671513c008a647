/*
 * A Windows Forms screen for recording customer follow-ups and listing them. On load it builds SQL
 * text for completed and open follow-ups, fills the follow-up, comment, expired, product and
 * status grids, and then shapes the layout and status choices. Two string flags decide most of
 * this. CustomerWiseFollowup picks which product table the queries join, and BatteryFollowup picks
 * which panels and status entries appear. The string fields str and StrQr are shared scratch space
 * for query text: each method that builds a query overwrites str, so its value only lasts until
 * the next such call.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;

namespace MelraRia
{
    public partial class FollowUp : Form
    {
        #region "Variable Declaration"
            /// <summary>
            /// Shared data-access object: FollowUp_Load calls CreateDtTransationForDataSet on it
            /// before copying its FYearId and UserId, and later every grid helper and query goes
            /// through it.
            /// </summary>
            private DataAccessLayer.DataAccessClass objdal = new DataAccessLayer.DataAccessClass();
            CommonUtility clsUti = new CommonUtility();
            /// <summary>
            /// Form-level table; DisplayStatus and DisplayProductList declare their own local dt,
            /// which hides this field inside those methods.
            /// </summary>
            DataTable dt = new DataTable();
            /// <summary>
            /// Gets its single TransactionQuery string column during load.
            /// </summary>
            DataTable dtTransaction = new DataTable();
                string TableName = "";
                /// <summary>
                /// Scratch query text reused by FollowUp_Load, DisplayStatus and
                /// DisplayProductList; each assignment replaces the previous query.
                /// </summary>
                private string str = "";
                private string str1 = "";
                /// <summary>
                /// Holds the completed (Status='DONE') follow-up query built during load.
                /// </summary>
                private string StrQr = "";
                private string StrQr1 = "";
                private string StrQrTODYSgrdview = "";
                private string maxid;
                private int Eid;
                private string query;
                public bool IsMsg;
                public int Emty;
                string FYearId;
                string UserId;
                DataTable dtStatus = new DataTable();
                string companyName;
                /// <summary>
                /// Compared with the exact string "True"; any other value, including null, takes
                /// the non-battery layout.
                /// </summary>
                string BatteryFollowup = "";
                string Field1LabelValue = "";
                string Field2LabelValue = "";
                string Field3LabelValue = "";
                string Field4LabelValue = "";
                /// <summary>
                /// Compared with the exact string "True"; when left null the product-table join is
                /// used.
                /// </summary>
                string CustomerWiseFollowup;
                string ExtraField = "";
                string ExtraFieldValue = "";
                string Field5LabelValue = "";
                string Field6LabelValue = "";
                /// <summary>
                /// Assigned only in the battery branch for companies that load statuses from
                /// StatusMaster.
                /// </summary>
                int screenWidth;
                string maxidQr = "";
                /// <summary>
                /// SQL join fragment spliced after "left join" in the follow-up queries; it must
                /// keep its alias pd.
                /// </summary>
                string ProductTableName ="";
                /// <summary>
                /// SQL select fragment that gives every follow-up query an Itemname column and a
                /// SalePrice column.
                /// </summary>
                string Iname = "";
                string maxcustId;
                string custid;
                string CustId = "";
                string custName = "";
                string cont = "";
                string address = "";
                string gstin = "";
                string FlagExt = "False";
                string Nfdate = "";
                string ExpiryDate = "";
                string Status = "";
                string TotWarranty = "";
                string Interval = "";
                string InterValType = "";
                int IntervalSlab;
                DateTime EnqDate;
        #endregion

        #region "Controls"
            private System.ComponentModel.IContainer components;
            private Panel panelHeader;
            private Label label1;
            private Panel panelItemControls;
            private Label lblComment;
            private TextBox txtComments;
            private Label lblLastFollowUpDate;
            private Label lblCustName;
            private Label lblFinance;
            private Label lblContactNo;
            private Label lblEnquiryDate;
            private Button btnClear;
            private TextBox txtcontactno1;
            private Button btnEdit;
            private TextBox txtFinance;
            private ComboBox cbCustName;
            private DateTimePicker dateTimePickerLFdate;
            private Label lblNextFollowdate;
            private DateTimePicker dateTimePickerNFdate;
            private ComboBox cbSpecification;
            private Label lblSpecification;
            private ComboBox cbCategory;
            private Label lblCategory;
            private DataGridView itemsDataGridView;
            private Panel panel1;
            private Label lblOldComment;
            private TextBox txtoldcomments;
            private Panel pnlExpCom;
            private DataGridView dataGridViewComments;
            private DataGridView dgvTodaysFollowupList;
            private Label label12;
            private Label label11;
            private Label label13;
            private TextBox txtRoot;
            private Label lblRoot;
            private TextBox txtLocation;
            private Label lblLocation;
            private Label lblStatus;
            private ComboBox CmbStatus;
            private DateTimePicker dtpDeploymentDate;
            private Label lblDeloymentDate;
            private Button btnSearch;
            private Button btnPrint;
            private Label label18;
            private TextBox txtCustSearch;
            private Button btnCustSearch;
            private DateTimePicker dtpTodate;
            private Button btnSearchDate;
            private Button btnSMS;
            private Button btnViewAllTodaysClient;
            private Button btnViewAllClient;
            private DateTimePicker dtpEnquiryDate;
            private Label lblCustId;
            private ComboBox cbCustId;
            private TextBox txtDesignation;
            private Label lblDesingnation;
            private Panel pnlAuto;
            private Panel pnlField1;
            private TextBox txtFieldValue1;
            private Label lblField1Label;
            private Panel pnlField6;
            private Label lblField6Label;
            private TextBox txtFieldValue6;
            private Panel pnlField4;
            private Label lblField4Label;
            private TextBox txtFieldValue4;
            private Panel pnlField2;
            private Label lblField2Label;
            private TextBox txtFieldValue2;
            private Panel pnlField5;
            private TextBox txtFieldValue5;
            private Label lblField5Label;
            private Panel pnlField3;
            private Label lblField3Label;
            private TextBox txtFieldValue3;
            private TextBox txtInterval;
            private Label lblInterVal;
            private ComboBox cbIntervalType;
            private DateTimePicker dtpExpiryDate;
            private Label lblExpiryDate;
            private DataGridView dgvExpired;
            private Label label4;
            private ComboBox cmbProductName;
            private Label label3;
            private Panel pnlCatloc;
            private Panel pnlFinance;
            private Panel pnlOldComt;
            private Panel pnlDesignation;
            private TextBox txtFollowupCust;
            private Label label5;
            private DateTimePicker dtpFromdate;
            private Panel pnlRoot;
            private TextBox txtTotalWarranty;
            private Label lblTotWarranty;
            private Panel pnlProduct;
            private DataGridView dgvProduct;
            private Button btnSubmitProduct;
            private Button btnBack;
            private Panel pnlCurrFollowup;
            private Label label7;
            private Label label8;
            private Panel panel2;
            private Panel panel3;
            private Panel panel4;
            private Label label9;
            private Label label6;
            private Button btnShow;
            private ComboBox cbService;
            private Label lblService;
            private Button btnTomoFollowupCount;
            private Button btnTodaysFollowupCount;
            private Panel pnlStatus;
            private Panel panel6;
            private Label label2;
            private DataGridView dgvStatus;
            private Button btnStatusSubmit;
            private Button btnStatus;
            private DataGridViewTextBoxColumn Srno;
            private DataGridViewTextBoxColumn st;
            private DataGridViewCheckBoxColumn chkbox;
        #endregion

            public FollowUp()
            {
                InitializeComponent();
            }

            /// <summary>
            /// Load order matters: the SQL fragments must be set before the two follow-up queries
            /// are built, and CmbStatus must be filled before its index is set. Any exception jumps
            /// to the single catch, which leaves every later step undone.
            /// </summary>
            private void FollowUp_Load(object sender, EventArgs e)
            {
                try
                {
                Resolution();
                // Lower-cased so the Contains checks in the battery branch match the company name
                // regardless of case; a null _CName throws here and ends the load through the
                // catch.
                companyName = DataAccessLayer.DataAccessClass._CName.ToLower();
                objdal.CreateDtTransationForDataSet();
                FYearId = objdal.FYearId;
                UserId = objdal.UserId;
                bindCustName();
                // The column is added on every load of this form instance; a second call would
                // throw on the duplicate name and the catch would show the error and end the load early.
                dtTransaction.Columns.Add("TransactionQuery", typeof(string));
                GetConfigDtls();
                ExtraFieldVisibilty();
                getCustDtls();
                // Chooses the product source. With "True", rows join FollowupCustTemp on
                // f.Pid=pd.fid and SalePrice is the constant 0. Otherwise they join ProductDtls on
                // f.Pid=pd.id with the real SalePrice, so both shapes expose the same two column
                // names.
                if (CustomerWiseFollowup == "True")
                {
                    Iname = " ItemNameCol as Itemname,0 as SalePrice ";
                    ProductTableName = " FollowupCustTemp pd on f.Pid=pd.fid ";
                }
                else
                {
                    ProductTableName = " ProductDtls pd on f.Pid=pd.id ";
                    Iname = " ItemName as Itemname,pd.SalePrice ";
                }
                // Completed follow-ups ordered by NextDate; the left join keeps follow-ups without
                // a matching product row, with a null Itemname. It is assigned before
                // DisplayDatagdvALLCustomer is called.
                StrQr = "Select f.*,c.Custadd," + Iname + "  from FollowUp f inner join CustomerMaster c on f.CustomerId=c.CustId left join " + ProductTableName + " where Status='DONE' order by NextDate";
                               
                DisplayDatagdvALLCustomer();
                // Same select and joins as StrQr but for every follow-up whose Status is not
                // 'DONE', passed directly to the grid loader.
                str = "Select f.*,c.Custadd," + Iname + "  from FollowUp f inner join CustomerMaster c on f.CustomerId=c.CustId left join " + ProductTableName + " where Status!='DONE' order by NextDate";
                DisplayDatadgvTodaysFollowupList(str);
                bindCustName();
                BindCustId();
                pnlFieldLocation();
                DisplayProductList();
                // The four list grids are made read-only with no new-row line. dgvProduct is
                // deliberately not made read-only so its checkbox column stays editable;
                // DisplayProductList locks its other columns one by one.
                objdal.GridViewReadOnlyTrueFalse(itemsDataGridView, true);
                objdal.GridViewAllowUserToAddRows(itemsDataGridView, false);
                objdal.GridViewColumnHeaderCellBold(itemsDataGridView);
                objdal.GridViewReadOnlyTrueFalse(dgvTodaysFollowupList, true);
                objdal.GridViewAllowUserToAddRows(dgvTodaysFollowupList, false);
                objdal.GridViewColumnHeaderCellBold(dgvTodaysFollowupList);
                objdal.GridViewReadOnlyTrueFalse(dataGridViewComments, true);
                objdal.GridViewAllowUserToAddRows(dataGridViewComments, false);
                objdal.GridViewColumnHeaderCellBold(dataGridViewComments);
                objdal.GridViewReadOnlyTrueFalse(dgvExpired, true);
                objdal.GridViewAllowUserToAddRows(dgvExpired, false);
                objdal.GridViewColumnHeaderCellBold(dgvExpired);
                objdal.GridViewAllowUserToAddRows(dgvProduct, false);
                objdal.GridViewColumnHeaderCellBold(dgvProduct);
                // The status grid is filled now but kept hidden until its panel is shown.
                DisplayStatus();
                pnlStatus.Visible = false;
                DisplayExpiredList();
                // Battery mode fixes the interval type at index 1, disables it, hides the
                // category/location, finance, old-comment and expiry-comment panels, and empties
                // CmbStatus so one of the two branches below refills it.
                if (BatteryFollowup == "True")
                {
                    cbIntervalType.SelectedIndex = 1;
                    cbIntervalType.Enabled = false;
                    pnlCatloc.Visible = false;
                    pnlRoot.Visible = false;
                    pnlFinance.Visible = false;
                    pnlOldComt.Visible = false;
                    CmbStatus.Items.Clear();
                    CmbStatus.Refresh();
                    pnlExpCom.Visible = false;
                    // For two specific companies the status list is a fixed four entries and the
                    // comment and follow-up grids are moved and enlarged. All other companies load
                    // statuses from StatusMaster rows whose flag is 'A'.
                    if (companyName.Contains("brightfield energy") || companyName.Contains("coastline maintenance")) 
                    {
                        CmbStatus.Items.Add("--Select--");
                        CmbStatus.Items.Add("WARRANTY");
                        CmbStatus.Items.Add("NOT AVAILABLE");
                        CmbStatus.Items.Add("DONE");
                        panel1.Location = new System.Drawing.Point(6, 441);
                        panel1.Size = new System.Drawing.Size(1306, 185);
                        itemsDataGridView.Location = new System.Drawing.Point(3, 28);
                        itemsDataGridView.Size = new System.Drawing.Size(1254, 157);
                        dgvTodaysFollowupList.Location = new System.Drawing.Point(6, 273);
                        dgvTodaysFollowupList.Size = new System.Drawing.Size(1257, 166);
                    }
                    else
                    {
                        objdal.bindComboBox(CmbStatus, "Sid", "Status", "StatusMaster where flag='A'");
                        pnlRoot.Visible = true;
                        screenWidth = Screen.PrimaryScreen.WorkingArea.Width;
                        // The working-area width decides the layout. At 1366 px the root panel
                        // takes the place of the hidden category/location panel; at 1280 px or
                        // less it stays put and the customer-id label, combo and search button are
                        // hidden instead.
                        if (screenWidth> 1280)
                        {
                            pnlRoot.Location = pnlCatloc.Location;
                        }
                        else
                        {
                            lblCustId.Visible = false;
                            cbCustId.Visible = false;
                            btnSearch.Visible = false;
                        }
                    }
                }
                else
                {
                    // Non-battery mode uses interval type index 0, shows every optional panel and
                    // fills CmbStatus with a fixed list of 15 entries, with "--Select--" first.
                    // Saved status text has to match these strings exactly, spacing included.
                    cbIntervalType.SelectedIndex = 0;
                    cbIntervalType.Enabled = true;
                    pnlCatloc.Visible = true;
                    pnlRoot.Visible = true;
                    pnlFinance.Visible = true;
                    pnlOldComt.Visible = true;
                    CmbStatus.Items.Clear();
                    CmbStatus.Refresh();
                    CmbStatus.Items.Add("--Select--");
                    CmbStatus.Items.Add("REGULAR SERVICE");
                    CmbStatus.Items.Add("WARRANTY");
                    CmbStatus.Items.Add("REGULAR FOLLOWUP");
                    CmbStatus.Items.Add("NEW   ENQUIRY");
                    CmbStatus.Items.Add("DEMO");
                    CmbStatus.Items.Add("SEND QUOTATION");
                    CmbStatus.Items.Add("READY TO CONVERT");
                    CmbStatus.Items.Add("WAITING");
                    CmbStatus.Items.Add("CANCEL");
                    CmbStatus.Items.Add("WAITING FOR INSTALLATON");
                    CmbStatus.Items.Add("WORKING");
                    CmbStatus.Items.Add("UPDATE");
                    CmbStatus.Items.Add("DONE");
                    CmbStatus.Items.Add("PAYMENT");
                    pnlExpCom.Visible = true;
                }
                // Throws if CmbStatus ended up empty, for example when StatusMaster has no
                // flag='A' rows; the catch then shows the error and skips everything after this line.
                CmbStatus.SelectedIndex = 0;
                pnlProduct.Visible = false;
                pnlCurrFollowup.Visible = true;
                pnlProduct.Location = new System.Drawing.Point(3, 37);
                pnlProduct.Size = new System.Drawing.Size(818, 526);
                // Starts the total-warranty box at zero.
                txtTotalWarranty.Text = "0";
                // Counts follow-ups not yet done that are due today. The date text comes from the
                // machine's short date pattern and SQL reads it with style 103 (day/month/year).
                // This only matches when that pattern is day-first: "05/03/2024" is read as 5
                // March.
                str = "Select Count(*) from Followup where Status!='Done' and NextDate=Convert(DateTime,'" + DateTime.Now.ToShortDateString() + "',103)";
                // The scalar count from clsUti.getvalue becomes the button caption, for example
                // "7".
                btnTodaysFollowupCount.Text = clsUti.getvalue(str);
                // Same count for tomorrow, using AddDays(1), so month and year ends roll over
                // correctly.
                str = "Select Count(*) from Followup where Status!='Done' and NextDate=Convert(DateTime,'" + DateTime.Now.AddDays(1).ToShortDateString() + "',103)";
                btnTomoFollowupCount.Text = clsUti.getvalue(str);
                // Throws if cbService has no items, which would skip adding the dtStatus column
                // below.
                cbService.SelectedIndex = 0;
                // The dtStatus column is added last, so it exists only when every earlier load
                // step succeeded.
                dtStatus.Columns.Add("Status", typeof(string));
                }
                catch (Exception ex)
                {
                    // Any failure in the load only shows its message; the form stays open with
                    // whatever was set up before the failing line.
                    MessageBox.Show(ex.Message);
                }
            }

            /// <summary>
            /// Rebuilds dgvStatus from every StatusMaster row, with no flag filter, unlike the
            /// status combo. Each row fills the first two columns with Sid and Status. Any error is
            /// swallowed, so a failed query just leaves the grid empty.
            /// </summary>
            private void DisplayStatus()
            {
                try
                {
                dgvStatus.Rows.Clear();
                dgvStatus.Refresh();
                str = "Select Sid,Status from StatusMaster";
                DataTable dt = objdal.GetDataTable(str);
                if (dt.Rows.Count > 0)
                {
                    foreach (DataRow dr in dt.Rows)
                    {
                        dgvStatus.Rows.Add(dr["Sid"].ToString(), dr["Status"].ToString());
                    }
                }
                }
                catch (Exception)
                {
                }
            }

            /// <summary>
            /// Rebuilds the product picker. It clears the rows and re-creates the header, then adds
            /// one row per ProductDtls record with a running serial from 1, the hidden id and the
            /// name. There is no try block, so an error goes to FollowUp_Load's catch.
            /// </summary>
            private void DisplayProductList()
            {
                dgvProduct.Rows.Clear();
                dgvProduct.Refresh();
                str = "Select id ,Itemname FROM ProductDtls";
                // The header has to exist before Rows.Add, because Add places its three values by
                // column position: serial, id, name.
                addProductHeader();
                DataTable dt = objdal.GetDataTable(str);
                int srno = 1;
                foreach (DataRow dr in dt.Rows)
                {
                    // The checkbox column gets no value here, so each new row starts unchecked.
                    dgvProduct.Rows.Add(srno, dr["id"].ToString(), dr["Itemname"].ToString());
                    dgvProduct.Refresh();
                    srno++;
                }
                // Locks the serial and name columns by name; the hidden id and the checkbox column
                // stay editable.
                var column = new[] { "SRNO", "PRODUCT NAME" };
                objdal.GridColumnReadOnlyTrue(dgvProduct, column); 
            }

            /// <summary>
            /// Sets up the product grid columns: serial at index 0, a hidden id at index 1, the
            /// product name at index 2 and an unbound checkbox column at index 3.
            /// </summary>
            void addProductHeader()
            {

                // Setting ColumnCount to 3 removes extra columns from the end. On a repeat call
                // this drops the checkbox column added last time, and the Contains check below
                // then adds a fresh one.
                dgvProduct.ColumnCount = 3;
                dgvProduct.Columns[0].Name = "SRNO";
                dgvProduct.Columns[1].Name = "id";
                dgvProduct.Columns[2].Name = "PRODUCT NAME";
                dgvProduct.Columns[1].Visible = false;
                dgvProduct.Columns[0].Width = 65;
                dgvProduct.Columns[2].Width = 500;
                dgvProduct.Columns[1].Width = 10;

                // The empty header text leaves the checkbox column untitled; its width of 55 sits
                // beside the 500-wide name column.
                DataGridViewCheckBoxColumn chk_box = new DataGridViewCheckBoxColumn();
                chk_box.Name = "chk_column";
                chk_box.HeaderText = "";
                chk_box.Width = 55;
                chk_box.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                // The name check keeps the grid from getting a second column named chk_column.
                if (!dgvProduct.Columns.Contains("chk_column"))
                {
                    dgvProduct.Columns.Add(chk_box);
                }
            }

        }
}
