/*
 * Provides a maximized form for adding, renaming and switching active or deactive the product
 * groups kept in ProGroupMaster. On load it adds a placeholder group if the table is empty, fills
 * the grid and sets up autocomplete. Clicking a grid row loads that group into the text box and
 * radio buttons and switches the main button from SUBMIT to UPDATE. The main button's caption
 * decides whether a save inserts or updates. The shared query string StrQr decides what
 * DisplayData shows: the full list or the filter typed before pressing Enter.
 */
namespace MelraRia
{
    using System;
    using System.Data;
    using System.Windows.Forms;

    public class ProductGroupMaster : Form
    {
        /// <summary>
        /// Id of the group loaded from the grid for editing; 0 means none is selected, and
        /// clearFormFields resets it to 0 alongside the SUBMIT caption.
        /// </summary>
        private int Eid;
        /// <summary>
        /// Scratch table overwritten by every lookup (load, display, duplicate checks, labels), so
        /// its contents are only meaningful right after the call that filled it.
        /// </summary>
        private DataTable dt = new DataTable();
        /// <summary>
        /// Holds the statements for one save, one string per row in the single TransactionQuery
        /// column added on load; rows can only be added after that column exists.
        /// </summary>
        private DataTable dtTransaction = new DataTable();
        /// <summary>
        /// Query that DisplayData runs; callers set it first, so whatever was stored last decides
        /// what the grid shows.
        /// </summary>
        private string StrQr = "";
        /// <summary>
        /// "A" when Active is chosen, otherwise "D"; written to Flag on save and read back from the
        /// grid on row click.
        /// </summary>
        private string status = "";
        private System.ComponentModel.IContainer components;
        private Button btnClear;
        private Button btnEdit;
        private Panel mainPanel;
        private Panel panelItemControls;
        private Panel panelHeader;
        private Label lblFormHeader;
        private TextBox txtGroupName;
        private Label lblGroupName;
        private OpenFileDialog openFileDialog1;
        private Label label15;
        private DataGridView itemsDataGridView;
        private RadioButton rbDeactive;
        private RadioButton rbActive;
        private Button btnBack;
        private Panel pnlFooter;
        private Button btnNext;
        private Button btnPrevious;
        private Label lblTotalRecord;
        private Button btnLast;
        private Label label9;
        private Button btnFirst;
        private Panel pnlHeader;
        private CommonUtility clscom = new CommonUtility();
        private DataAccessLayer.DataAccessClass objdal = new DataAccessLayer.DataAccessClass();
        private DataTable dtCSV = new DataTable();

        /// <summary>
        /// When the year is not active, the controls are never built and only a message naming the
        /// financial-year range is shown.
        /// </summary>
        public ProductGroupMaster()
        {
            if (DataAccessLayer.DataAccessClass._IsActive == "True")
            {
                this.InitializeComponent();
            }
            else
            {
                MessageBox.Show("You can only view reports in " + DataAccessLayer.DataAccessClass._startdt.Year.ToString() + " - " + DataAccessLayer.DataAccessClass._enddt.Year.ToString() + "  financial year.");
            }
            this.objdal.SetGridViewFontSize(this.itemsDataGridView);
        }

        /// <summary>
        /// Escape closes the form, but the key is still passed on to the base handling afterwards.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Escape)
            {
                base.Close();
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            this.clearFormFields();
        }

        /// <summary>
        /// Restores the full list and insert mode: the SUBMIT caption and Eid 0 together make the
        /// next save an insert.
        /// </summary>
        private void clearFormFields()
        {
            this.StrQr = "Select * from ProGroupMaster";
            this.DisplayData();
            this.txtGroupName.Text = string.Empty;
            this.Eid = 0;
            this.btnEdit.Text = "&SUBMIT";
        }

        /// <summary>
        /// Relabels the form from the first row of ProGroupLabelMaster. The "GROUP NAME" column
        /// must already exist. The header and title change only when lblFormHeader is non-empty.
        /// This overwrites StrQr and dt.
        /// </summary>
        public void GridExtraField()
        {
            try
            {
                this.StrQr = "select * from ProGroupLabelMaster ";
                this.dt = this.objdal.GetDataTable(this.StrQr);
                if (this.dt.Rows.Count > 0)
                {
                    this.itemsDataGridView.Columns["GROUP NAME"].HeaderText = this.lblGroupName.Text = Convert.ToString(this.dt.Rows[0]["lblProGroupName"]);
                    if (Convert.ToString(this.dt.Rows[0]["lblFormHeader"]) != string.Empty)
                    {
                        this.lblFormHeader.Text = Convert.ToString(this.dt.Rows[0]["lblFormHeader"]);
                        this.Text = this.lblFormHeader.Text;
                    }
                }
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message, this.Text);
            }
        }

        /// <summary>
        /// The column names are the keys that CellClick and GridExtraField look up. Running it
        /// again on a grid that already has 3 columns just renames them.
        /// </summary>
        private void addGridColumns()
        {
            this.itemsDataGridView.ColumnCount = 3;
            this.itemsDataGridView.Columns[0].Name = "SR.NO.";
            this.itemsDataGridView.Columns[1].Name = "GROUP NAME";
            this.itemsDataGridView.Columns[2].Name = "FLAG";
        }

        /// <summary>
        /// Clears the grid, runs StrQr, and adds each row as id, name and flag; the total label
        /// shows the row count, e.g. 0 when a filter matches nothing.
        /// </summary>
        private void DisplayData()
        {
            this.itemsDataGridView.Rows.Clear();
            this.itemsDataGridView.Refresh();
            try
            {
                this.dt = this.objdal.GetDataTable(this.StrQr);
                this.addGridColumns();
                foreach (DataRow row in this.dt.Rows)
                {
                    this.itemsDataGridView.Rows.Add(Convert.ToString(row["ProGroupId"]), Convert.ToString(row["ProGroupName"]), Convert.ToString(row["Flag"]));
                }
                this.lblTotalRecord.Text = Convert.ToString(this.dt.Rows.Count);
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message);
                DataAccessLayer.DataAccessClass.SendExcepToDB(exception);
            }
        }

        /// <summary>
        /// The TransactionQuery column is added here, once per form, and btnEdit_Click depends on
        /// it.
        /// </summary>
        private void ProductGroupMaster_Load(object sender, EventArgs e)
        {
            try
            {
                this.lblFormHeader.Text = this.Text;
                this.dtTransaction.Columns.Add("TransactionQuery", typeof(string));
                this.txtGroupName.Focus();
                this.addGridColumns();
                this.StrQr = "Select * from ProGroupMaster";
                this.dt.Rows.Clear();
                this.dt = this.objdal.GetDataTable(this.StrQr);
                // An empty table gets a single 'NA' group so the grid never starts empty.
                if (this.dt.Rows.Count <= 0)
                {
                    this.objdal.InsertUpdateDeleteData("Insert into ProGroupMaster(ProGroupName)values('NA')");
                }
                // The Back button shows only when Product set groupFlag to "Product"; the flag is
                // then cleared so a later opening from elsewhere hides it.
                if ((Product.groupFlag == "Product") && (Product.groupFlag != string.Empty))
                {
                    this.btnBack.Visible = true;
                    Product.groupFlag = string.Empty;
                }
                else
                {
                    this.btnBack.Visible = false;
                }
                this.DisplayData();
                this.objdal.GridViewAllowUserToAddRows(this.itemsDataGridView, false);
                this.objdal.GridViewReadOnlyTrueFalse(this.itemsDataGridView, true);
                this.objdal.GridViewColumnHeaderCellBold(this.itemsDataGridView);
                this.objdal.AutoComplete(this.txtGroupName, "SELECT DISTINCT ISNULL(ProGroupName,'') FROM ProGroupMaster");
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message);
                DataAccessLayer.DataAccessClass.SendExcepToDB(exception);
            }
        }

        /// <summary>
        /// Saves the text box as a new group or as an update of Eid, chosen by the button caption.
        /// It rejects a name already used by another row, then runs one queued statement and treats
        /// a result above 0 as success.
        /// </summary>
        private void btnEdit_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.txtGroupName.Text.Trim() != string.Empty)
                {
                    this.dtTransaction.Clear();
                    string item = "";
                    // Single quotes are doubled because the name is placed inside N'...' literals
                    // in the SQL below.
                    string groupName = this.txtGroupName.Text.Trim().Replace("'", "''");
                    if (this.btnEdit.Text == "&SUBMIT")
                    {
                        // In insert mode, any existing row with the same name counts as a
                        // duplicate.
                        this.dt = this.objdal.GetDataTable("Select * from ProGroupMaster where ProGroupName=N'" + groupName + "'");
                        if (this.dt.Rows.Count > 0)
                        {
                            MessageBox.Show("Group details already exist.");
                        }
                        else
                        {
                            if (this.rbActive.Checked)
                            {
                                this.status = "A";
                            }
                            else
                            {
                                this.status = "D";
                            }
                            item = "Insert into ProGroupMaster(ProGroupName,Flag)values(N'" + groupName + "','" + this.status + "')";
                            this.dtTransaction.Rows.Add(item);
                            if (this.objdal.InsertUpdateDeleteData(this.dtTransaction) > 0)
                            {
                                MessageBox.Show("Group details added successfully.");
                                // clearFormFields reloads the grid again, this time with the
                                // unfiltered query.
                                this.DisplayData();
                                this.clearFormFields();
                                this.txtGroupName.Focus();
                            }
                            else
                            {
                                MessageBox.Show("Group not added.");
                            }
                        }
                    }
                    else
                    {
                        // In update mode the row being edited is excluded, so saving a group under
                        // its own unchanged name passes the check.
                        this.dt = this.objdal.GetDataTable("Select * from ProGroupMaster where ProGroupId<>'" + this.Eid.ToString() + "' and ProGroupName=N'" + groupName + "'");
                        if (this.dt.Rows.Count > 0)
                        {
                            MessageBox.Show("Group details already exist.");
                        }
                        else
                        {
                            if (this.rbActive.Checked)
                            {
                                this.status = "A";
                            }
                            else
                            {
                                this.status = "D";
                            }
                            item = "update ProGroupMaster set ProGroupName=N'" + groupName + "',Flag='" + this.status + "' where ProGroupId=" + this.Eid.ToString() + " ";
                            this.dtTransaction.Rows.Add(item);
                            if (this.objdal.InsertUpdateDeleteData(this.dtTransaction) > 0)
                            {
                                MessageBox.Show("Record updated successfully.");
                                this.DisplayData();
                                this.clearFormFields();
                                this.txtGroupName.Focus();
                            }
                            else
                            {
                                MessageBox.Show("Record not updated.");
                            }
                        }
                    }
                }
                else if (this.txtGroupName.Text != "")
                {
                    MessageBox.Show("Please fill all the fields.");
                }
                else
                {
                    MessageBox.Show("Please select a record.");
                }
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message);
                DataAccessLayer.DataAccessClass.SendExcepToDB(exception);
            }
        }

        /// <summary>
        /// Clicks on the header row or the row-header column (index -1) are ignored. The SR.NO.
        /// cell holds ProGroupId, and that value becomes Eid.
        /// </summary>
        private void itemsDataGridView_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.RowIndex != -1)
                {
                    if (e.ColumnIndex != -1)
                    {
                        this.Eid = Convert.ToInt32(this.itemsDataGridView.Rows[e.RowIndex].Cells["SR.NO."].Value.ToString());
                        // Id 0 is refused with a message, leaving the form in its current mode.
                        if (this.Eid == 0)
                        {
                            MessageBox.Show("You CanNot Delete This Record");
                        }
                        else
                        {
                            this.txtGroupName.Text = this.itemsDataGridView.Rows[e.RowIndex].Cells["GROUP NAME"].Value.ToString();
                            this.status = this.itemsDataGridView.Rows[e.RowIndex].Cells["FLAG"].Value.ToString();
                            // Any flag other than "A", including an empty one, selects Deactive.
                            if (this.status == "A")
                            {
                                this.rbActive.Checked = true;
                            }
                            else
                            {
                                this.rbDeactive.Checked = true;
                            }
                            this.btnEdit.Text = "&UPDATE";
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Enter filters the grid to names containing the typed text; StrQr keeps this filter until
        /// clearFormFields resets it.
        /// </summary>
        private void txtCustName_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.StrQr = "SELECT * FROM ProGroupMaster  WHERE ProGroupName LIKE N'%" + this.txtGroupName.Text.Trim().Replace("'", "''") + "%'";
                this.DisplayData();
            }
        }

        /// <summary>
        /// Each keystroke in the group name is handed to the data-access helper's single-quote
        /// check.
        /// </summary>
        private void txtCustName_KeyPress(object sender, KeyPressEventArgs e)
        {
            this.objdal.KeyPressForSingleQuoteRestriction(this.txtGroupName, sender, e);
        }

        /// <summary>
        /// Opens a new Product form under the same MDI parent and only hides this form, so it stays
        /// in memory.
        /// </summary>
        private void btnBack_Click(object sender, EventArgs e)
        {
            new Product() { MdiParent = this.ParentForm }.Show();
            base.Hide();
        }

        /// <summary>
        /// Switches the grid to full-row selection the first time the mouse rests over it.
        /// </summary>
        private void itemsDataGridView_MouseHover(object sender, EventArgs e)
        {
            this.itemsDataGridView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
        }

        /// <summary>
        /// Each paging button passes the grid and itself to the shared GridViewPaging helper.
        /// Errors here are only shown, not sent to SendExcepToDB.
        /// </summary>
        private void btnLast_Click(object sender, EventArgs e)
        {
            try
            {
                this.objdal.GridViewPaging(this.itemsDataGridView, sender, e, this.btnLast);
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message);
            }
        }

        private void btnNext_Click(object sender, EventArgs e)
        {
            try
            {
                this.objdal.GridViewPaging(this.itemsDataGridView, sender, e, this.btnNext);
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message);
            }
        }

        private void btnPrevious_Click(object sender, EventArgs e)
        {
            try
            {
                this.objdal.GridViewPaging(this.itemsDataGridView, sender, e, this.btnPrevious);
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message);
            }
        }

        private void btnFirst_Click(object sender, EventArgs e)
        {
            try
            {
                this.objdal.GridViewPaging(this.itemsDataGridView, sender, e, this.btnFirst);
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message);
            }
        }

        /// <summary>
        /// Leaving the text box applies the helper's word-initial capitalization to the name.
        /// </summary>
        private void txtGroupName_Leave(object sender, EventArgs e)
        {
            this.objdal.WordInitialUpperCase(this.txtGroupName);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds and lays out the controls and wires their events. The txtCustName_* handlers are
        /// attached to txtGroupName. The form starts in insert mode with the SUBMIT caption, Active
        /// checked, a 250-character name limit and a read-only grid with no new-row line.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnEdit = new Button();
            this.btnClear = new Button();
            this.mainPanel = new Panel();
            this.panelItemControls = new Panel();
            this.pnlHeader = new Panel();
            this.txtGroupName = new TextBox();
            this.btnBack = new Button();
            this.rbDeactive = new RadioButton();
            this.lblGroupName = new Label();
            this.rbActive = new RadioButton();
            this.label15 = new Label();
            this.pnlFooter = new Panel();
            this.btnNext = new Button();
            this.btnPrevious = new Button();
            this.lblTotalRecord = new Label();
            this.btnLast = new Button();
            this.label9 = new Label();
            this.btnFirst = new Button();
            this.itemsDataGridView = new DataGridView();
            this.panelHeader = new Panel();
            this.lblFormHeader = new Label();
            this.openFileDialog1 = new OpenFileDialog();
            this.mainPanel.SuspendLayout();
            this.panelItemControls.SuspendLayout();
            this.pnlHeader.SuspendLayout();
            this.pnlFooter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.itemsDataGridView).BeginInit();
            this.panelHeader.SuspendLayout();
            base.SuspendLayout();
            this.btnEdit.BackColor = System.Drawing.Color.Teal;
            this.btnEdit.FlatStyle = FlatStyle.Flat;
            this.btnEdit.Font = new System.Drawing.Font("Microsoft Sans Serif", 12.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.btnEdit.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnEdit.Location = new System.Drawing.Point(0xd4, 0x58);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new System.Drawing.Size(0x9b, 0x29);
            this.btnEdit.TabIndex = 3;
            this.btnEdit.Text = "&SUBMIT";
            this.btnEdit.UseVisualStyleBackColor = false;
            this.btnEdit.Click += new EventHandler(this.btnEdit_Click);
            this.btnClear.BackColor = System.Drawing.Color.Teal;
            this.btnClear.FlatStyle = FlatStyle.Flat;
            this.btnClear.Font = new System.Drawing.Font("Microsoft Sans Serif", 12.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.btnClear.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.btnClear.Location = new System.Drawing.Point(0x1a7, 0x58);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(0x9b, 0x29);
            this.btnClear.TabIndex = 4;
            this.btnClear.Text = "&CLEAR";
            this.btnClear.UseVisualStyleBackColor = false;
            this.btnClear.Click += new EventHandler(this.btnClear_Click);
            this.mainPanel.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.mainPanel.BackColor = System.Drawing.Color.White;
            this.mainPanel.Controls.Add(this.panelItemControls);
            this.mainPanel.Controls.Add(this.panelHeader);
            this.mainPanel.Location = new System.Drawing.Point(0, 0);
            this.mainPanel.Name = "mainPanel";
            this.mainPanel.Size = new System.Drawing.Size(0x540, 0x24a);
            this.mainPanel.TabIndex = 0;
            this.panelItemControls.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.panelItemControls.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panelItemControls.Controls.Add(this.pnlHeader);
            this.panelItemControls.Controls.Add(this.pnlFooter);
            this.panelItemControls.Controls.Add(this.itemsDataGridView);
            this.panelItemControls.Location = new System.Drawing.Point(20, 0x1f);
            this.panelItemControls.Name = "panelItemControls";
            this.panelItemControls.Size = new System.Drawing.Size(0x4d2, 0x238);
            this.panelItemControls.TabIndex = 0;
            this.pnlHeader.Anchor = AnchorStyles.Top;
            this.pnlHeader.Controls.Add(this.txtGroupName);
            this.pnlHeader.Controls.Add(this.btnEdit);
            this.pnlHeader.Controls.Add(this.btnBack);
            this.pnlHeader.Controls.Add(this.btnClear);
            this.pnlHeader.Controls.Add(this.rbDeactive);
            this.pnlHeader.Controls.Add(this.lblGroupName);
            this.pnlHeader.Controls.Add(this.rbActive);
            this.pnlHeader.Controls.Add(this.label15);
            this.pnlHeader.Location = new System.Drawing.Point(0xab, 3);
            this.pnlHeader.Name = "pnlHeader";
            this.pnlHeader.Size = new System.Drawing.Size(0x378, 140);
            this.pnlHeader.TabIndex = 0;
            this.txtGroupName.Font = new System.Drawing.Font("Arial", 11f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.txtGroupName.Location = new System.Drawing.Point(0x153, 15);
            this.txtGroupName.MaxLength = 250;
            this.txtGroupName.Name = "txtGroupName";
            this.txtGroupName.Size = new System.Drawing.Size(0x117, 0x18);
            this.txtGroupName.TabIndex = 0;
            this.txtGroupName.KeyDown += new KeyEventHandler(this.txtCustName_KeyDown);
            this.txtGroupName.KeyPress += new KeyPressEventHandler(this.txtCustName_KeyPress);
            this.txtGroupName.Leave += new EventHandler(this.txtGroupName_Leave);
            this.btnBack.BackColor = System.Drawing.Color.Teal;
            this.btnBack.FlatStyle = FlatStyle.Flat;
            this.btnBack.Font = new System.Drawing.Font("Microsoft Sans Serif", 12.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.btnBack.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.btnBack.Location = new System.Drawing.Point(0x260, 0x58);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new System.Drawing.Size(0x49, 0x29);
            this.btnBack.TabIndex = 5;
            this.btnBack.Text = "&BACK";
            this.btnBack.UseVisualStyleBackColor = false;
            this.btnBack.Click += new EventHandler(this.btnBack_Click);
            this.rbDeactive.AutoSize = true;
            this.rbDeactive.Font = new System.Drawing.Font("Microsoft Sans Serif", 10f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.rbDeactive.Location = new System.Drawing.Point(0x1dd, 0x37);
            this.rbDeactive.Name = "rbDeactive";
            this.rbDeactive.Size = new System.Drawing.Size(0x5d, 0x15);
            this.rbDeactive.TabIndex = 2;
            this.rbDeactive.Text = "&DEACTIVE";
            this.rbDeactive.UseVisualStyleBackColor = true;
            this.lblGroupName.AutoSize = true;
            this.lblGroupName.BackColor = System.Drawing.Color.Transparent;
            this.lblGroupName.Font = new System.Drawing.Font("Microsoft Sans Serif", 10f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblGroupName.Location = new System.Drawing.Point(0xd9, 0x13);
            this.lblGroupName.Name = "lblGroupName";
            this.lblGroupName.Size = new System.Drawing.Size(0x66, 0x11);
            this.lblGroupName.TabIndex = 0;
            this.lblGroupName.Text = "GROUP NAME";
            this.rbActive.AutoSize = true;
            this.rbActive.Checked = true;
            this.rbActive.Font = new System.Drawing.Font("Microsoft Sans Serif", 10f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.rbActive.Location = new System.Drawing.Point(0x145, 0x37);
            this.rbActive.Name = "rbActive";
            this.rbActive.Size = new System.Drawing.Size(0x4a, 0x15);
            this.rbActive.TabIndex = 1;
            this.rbActive.TabStop = true;
            this.rbActive.Text = "&ACTIVE";
            this.rbActive.UseVisualStyleBackColor = true;
            this.label15.AutoSize = true;
            this.label15.Font = new System.Drawing.Font("Microsoft Sans Serif", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label15.ForeColor = System.Drawing.Color.Red;
            this.label15.Location = new System.Drawing.Point(0x270, 0x13);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(15, 20);
            this.label15.TabIndex = 0x7c;
            this.label15.Text = "*";
            this.pnlFooter.Anchor = AnchorStyles.Top;
            this.pnlFooter.Controls.Add(this.btnNext);
            this.pnlFooter.Controls.Add(this.btnPrevious);
            this.pnlFooter.Controls.Add(this.lblTotalRecord);
            this.pnlFooter.Controls.Add(this.btnLast);
            this.pnlFooter.Controls.Add(this.label9);
            this.pnlFooter.Controls.Add(this.btnFirst);
            this.pnlFooter.Location = new System.Drawing.Point(0xd5, 0x1bd);
            this.pnlFooter.Name = "pnlFooter";
            this.pnlFooter.Size = new System.Drawing.Size(0x325, 0x44);
            this.pnlFooter.TabIndex = 2;
            this.btnNext.BackColor = System.Drawing.Color.FromArgb(0xff, 0x80, 0xff);
            this.btnNext.FlatStyle = FlatStyle.Flat;
            this.btnNext.Font = new System.Drawing.Font("Microsoft Sans Serif", 7f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.btnNext.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnNext.Location = new System.Drawing.Point(0x19c, 0x24);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(0x56, 0x17);
            this.btnNext.TabIndex = 0;
            this.btnNext.Text = "N&EXT";
            this.btnNext.UseVisualStyleBackColor = false;
            this.btnNext.Click += new EventHandler(this.btnNext_Click);
            this.btnPrevious.BackColor = System.Drawing.Color.FromArgb(0xff, 0x80, 0xff);
            this.btnPrevious.FlatStyle = FlatStyle.Flat;
            this.btnPrevious.Font = new System.Drawing.Font("Microsoft Sans Serif", 7f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.btnPrevious.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnPrevious.Location = new System.Drawing.Point(0x12a, 0x24);
            this.btnPrevious.Name = "btnPrevious";
            this.btnPrevious.Size = new System.Drawing.Size(0x56, 0x17);
            this.btnPrevious.TabIndex = 1;
            this.btnPrevious.Text = "&PRE";
            this.btnPrevious.UseVisualStyleBackColor = false;
            this.btnPrevious.Click += new EventHandler(this.btnPrevious_Click);
            this.lblTotalRecord.AutoSize = true;
            this.lblTotalRecord.BackColor = System.Drawing.Color.Transparent;
            this.lblTotalRecord.Font = new System.Drawing.Font("Microsoft Sans Serif", 9f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.lblTotalRecord.Location = new System.Drawing.Point(0x95, 6);
            this.lblTotalRecord.Name = "lblTotalRecord";
            this.lblTotalRecord.Size = new System.Drawing.Size(15, 15);
            this.lblTotalRecord.TabIndex = 150;
            this.lblTotalRecord.Text = "0";
            this.btnLast.BackColor = System.Drawing.Color.FromArgb(0xff, 0x80, 0xff);
            this.btnLast.FlatStyle = FlatStyle.Flat;
            this.btnLast.Font = new System.Drawing.Font("Microsoft Sans Serif", 7f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.btnLast.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnLast.Location = new System.Drawing.Point(0x210, 0x24);
            this.btnLast.Name = "btnLast";
            this.btnLast.Size = new System.Drawing.Size(0x56, 0x17);
            this.btnLast.TabIndex = 2;
            this.btnLast.Text = "&LAST";
            this.btnLast.UseVisualStyleBackColor = false;
            this.btnLast.Click += new EventHandler(this.btnLast_Click);
            this.label9.AutoSize = true;
            this.label9.BackColor = System.Drawing.Color.Transparent;
            this.label9.Font = new System.Drawing.Font("Microsoft Sans Serif", 9f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.label9.Location = new System.Drawing.Point(11, 6);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(0x7b, 15);
            this.label9.TabIndex = 150;
            this.label9.Text = "TOTAL RECORD : ";
            this.btnFirst.BackColor = System.Drawing.Color.FromArgb(0xff, 0x80, 0xff);
            this.btnFirst.FlatStyle = FlatStyle.Flat;
            this.btnFirst.Font = new System.Drawing.Font("Microsoft Sans Serif", 7f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.btnFirst.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnFirst.Location = new System.Drawing.Point(0xb3, 0x24);
            this.btnFirst.Name = "btnFirst";
            this.btnFirst.Size = new System.Drawing.Size(0x56, 0x17);
            this.btnFirst.TabIndex = 3;
            this.btnFirst.Text = "&FIRST";
            this.btnFirst.UseVisualStyleBackColor = false;
            this.btnFirst.Click += new EventHandler(this.btnFirst_Click);
            this.itemsDataGridView.AllowUserToAddRows = false;
            this.itemsDataGridView.Anchor = AnchorStyles.Top;
            this.itemsDataGridView.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.itemsDataGridView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.itemsDataGridView.Location = new System.Drawing.Point(0xab, 0x93);
            this.itemsDataGridView.Name = "itemsDataGridView";
            this.itemsDataGridView.ReadOnly = true;
            this.itemsDataGridView.Size = new System.Drawing.Size(0x378, 0x125);
            this.itemsDataGridView.TabIndex = 1;
            this.itemsDataGridView.CellClick += new DataGridViewCellEventHandler(this.itemsDataGridView_CellClick);
            this.itemsDataGridView.MouseHover += new EventHandler(this.itemsDataGridView_MouseHover);
            this.panelHeader.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.panelHeader.BackColor = System.Drawing.Color.Teal;
            this.panelHeader.Controls.Add(this.lblFormHeader);
            this.panelHeader.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.panelHeader.Location = new System.Drawing.Point(0, 0);
            this.panelHeader.Name = "panelHeader";
            this.panelHeader.Size = new System.Drawing.Size(0x4f7, 0x281);
            this.panelHeader.TabIndex = 0;
            this.lblFormHeader.Anchor = AnchorStyles.Top;
            this.lblFormHeader.AutoSize = true;
            this.lblFormHeader.BackColor = System.Drawing.Color.Transparent;
            this.lblFormHeader.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.lblFormHeader.Location = new System.Drawing.Point(0x202, 4);
            this.lblFormHeader.Name = "lblFormHeader";
            this.lblFormHeader.Size = new System.Drawing.Size(0x115, 0x18);
            this.lblFormHeader.TabIndex = 0;
            this.lblFormHeader.Text = "PRODUCT GROUP MASTER";
            this.lblFormHeader.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.openFileDialog1.FileName = "openFileDialog1";
            base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new System.Drawing.Size(0x532, 0x24a);
            base.Controls.Add(this.mainPanel);
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "ProductGroupMaster";
            base.ShowIcon = false;
            base.StartPosition = FormStartPosition.WindowsDefaultBounds;
            this.Text = "PRODUCT GROUP MASTER";
            base.WindowState = FormWindowState.Maximized;
            base.Load += new EventHandler(this.ProductGroupMaster_Load);
            this.mainPanel.ResumeLayout(false);
            this.panelItemControls.ResumeLayout(false);
            this.pnlHeader.ResumeLayout(false);
            this.pnlHeader.PerformLayout();
            this.pnlFooter.ResumeLayout(false);
            this.pnlFooter.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)this.itemsDataGridView).EndInit();
            this.panelHeader.ResumeLayout(false);
            this.panelHeader.PerformLayout();
            base.ResumeLayout(false);
        }
    }
}
