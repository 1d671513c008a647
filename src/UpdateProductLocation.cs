/*
 * Lists active products with their group, company and rack location in a grid, and moves the
 * ticked products to one chosen rack location. Load builds the base query in Qry, binds the
 * location list, fills the grid through DisplayData, and then inserts an unbound checkbox column
 * at index 0. After that insert, checkBoxColIndex 0 and idColIndex 1 point at the tick box and the
 * hidden product id. Searching appends a filter to Qry and reloads. btnEdit_Click gathers the
 * ticked ids into one UPDATE, runs it through objdal's transaction table, and then reloads the
 * unfiltered list.
 */
namespace MelraRia
{
    using DataAccessLayer;
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Globalization;
    using System.Windows.Forms;

    public class UpdateProductLocation : Form
    {
        private int Eid;
        private int srid;
        private Button btnClear;
        private Button btnEdit;
        private Button btnFirst;
        private Button btnLast;
        private Button btnNext;
        private Button btnPrevious;
        private Button btnUpdateRateByGroupEtc;
        private Button btnRackDtls;
        private ComboBox cbLocationAddr;
        private ComboBox cbSearchBy;
        private IContainer components = null;
        /// <summary>
        /// Single data-access instance for this form: it runs every query and holds the
        /// dtTransaction table that btnEdit_Click fills and executes.
        /// </summary>
        private DataAccessClass objdal = new DataAccessClass();
        /// <summary>
        /// Table last loaded by DisplayData and bound to the grid; lblTotalRecords shows its full
        /// row count.
        /// </summary>
        private DataTable dt = new DataTable();
        private CommonUtility objCU = new CommonUtility();
        private DataTable dtTransaction = new DataTable();
        private DataGridView itemsDataGridView;
        private Label label1;
        private Label label11;
        private Label label4;
        private Label lblSearchBy;
        private Label lblTotalRecords;
        private Label label13;
        private Panel mainPanel;
        private Panel panelItemControls;
        private Panel panelHeader;
        private Panel pnlFooter;
        private Panel pnlHeader;
        /// <summary>
        /// Base product query, assigned in Load; it ends in a WHERE clause so that search filters
        /// beginning with " and" can be appended directly.
        /// </summary>
        private string Qry;
        /// <summary>
        /// Last UPDATE statement built by btnEdit_Click and queued in objdal.dtTransaction.
        /// </summary>
        private string str = "";
        private string str2 = "";
        /// <summary>
        /// Grid index of the tick-box column; it is only valid after Load inserts that column at
        /// position 0.
        /// </summary>
        private int checkBoxColIndex;
        /// <summary>
        /// Select-all box drawn over the grid header, kept in step with the row tick boxes by the
        /// click handlers.
        /// </summary>
        private CheckBox headerCheckBox = new CheckBox();
        /// <summary>
        /// Grid index of the product id read by btnEdit_Click; it is 1 because the tick-box column
        /// pushes the query's first column (pd.id) one place right.
        /// </summary>
        private int idColIndex = 1;
        private System.Windows.Forms.Form popup;
        /// <summary>
        /// Last search condition appended to Qry; a search whose field matches no branch keeps the
        /// previous value.
        /// </summary>
        private string filterClause = "";
        private TextBox txtSearchBy;

        /// <summary>
        /// Builds the controls only when DataAccessClass marks the session active; otherwise it
        /// shows a message naming the years of the current financial period.
        /// </summary>
        public UpdateProductLocation()
        {
            if (DataAccessClass._IsActive == "True")
            {
                this.InitializeComponent();
            }
            else
            {
                MessageBox.Show("You can only view reports in " + DataAccessClass._startdt.Year.ToString() + " - " + DataAccessClass._enddt.Year.ToString() + "  financial year.");
            }
            this.objdal.SetGridViewFontSize(this.itemsDataGridView);
        }

        /// <summary>
        /// Escape closes the form, but the key is still passed to the base handler.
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
        /// Reloads the full active-product list. This drops any search filter, although filterClause
        /// keeps the last filter text.
        /// </summary>
        private void clearFormFields()
        {
            try
            {
                this.txtSearchBy.Text = string.Empty;
                this.DisplayData(this.Qry);
                this.Eid = 0;
                this.btnEdit.Text = "&UPDATE";
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message.ToString());
            }
        }

        /// <summary>
        /// Replaces the grid's data with the result of qr. The query must return Id, ProGroupId and
        /// ProComId columns; if any is missing, the column lookup fails, and the exception is
        /// caught and shown in a message box. The checkbox column added in Load is unbound, so
        /// reloading does not recreate it.
        /// </summary>
        private void DisplayData(string qr)
        {
            try
            {
                if (this.itemsDataGridView.Rows.Count > 0)
                {
                    // Unbinds the old table first; this only happens when the grid already has
                    // rows.
                    this.itemsDataGridView.DataSource = null;
                }
                this.dt = this.objdal.GetDataTable(qr);
                this.itemsDataGridView.DataSource = this.dt;
                string[] columnName = new string[] { "PRICE" };
                this.objdal.GridRightAlignmentColHeader(this.itemsDataGridView, columnName);
                this.objdal.GridRightAlignmentColCell(this.itemsDataGridView, columnName);
                this.itemsDataGridView.Columns["Id"].Visible = false;
                this.itemsDataGridView.Columns["ProGroupId"].Visible = false;
                this.itemsDataGridView.Columns["ProComId"].Visible = false;
                this.lblTotalRecords.Text = this.dt.Rows.Count.ToString();
                this.checkBoxColIndex = 0;
                this.idColIndex = 1;
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message.ToString());
            }
        }

        /// <summary>
        /// Sets every row's tick box to the header box's state. EndEdit commits any cell still
        /// being edited first, so a half-edited tick box cannot keep its own value over the
        /// header's.
        /// </summary>
        private void HeaderCheckBox_Clicked(object sender, EventArgs e)
        {
            this.itemsDataGridView.EndEdit();
            foreach (DataGridViewRow row in this.itemsDataGridView.Rows)
            {
                (row.Cells["checkBoxColumn"] as DataGridViewCheckBoxCell).Value = this.headerCheckBox.Checked;
            }
        }

        /// <summary>
        /// Wired to CellContentClick in Load; it re-derives the header box after a click in the
        /// tick-box column.
        /// </summary>
        private void DataGridView_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0 && e.ColumnIndex == 0)
            {
                bool flag = true;
                foreach (DataGridViewRow row in this.itemsDataGridView.Rows)
                {
                    // Uses EditedFormattedValue because the clicked cell's new state is not yet
                    // committed to Value. Example: with 3 rows, 2 already ticked and the third
                    // just clicked, all three read true, so the header becomes checked.
                    if (!Convert.ToBoolean(row.Cells["checkBoxColumn"].EditedFormattedValue))
                    {
                        flag = false;
                        break;
                    }
                }
                this.headerCheckBox.Checked = flag;
            }
        }

        /// <summary>
        /// The order matters here. The grid is loaded before the checkbox column is inserted, and
        /// the header box is positioned before that insert shifts the columns.
        /// </summary>
        private void UpdateProductLocation_Load(object sender, EventArgs e)
        {
            try
            {
                this.label1.Text = this.Text;
                // Index 0 is the designer's "--Select--" entry, which btnEdit_Click treats as "no
                // location chosen".
                this.cbLocationAddr.SelectedIndex = 0;
                // Called here so objdal.dtTransaction is ready before any update is queued.
                this.objdal.CreateDtTransation();
                // The inner join drops products without a group, while the left joins keep
                // products with no company or rack; only rows with Flag 'A' are listed.
                this.Qry = "select pd.id,pd.Itemname AS PRODUCT_NAME,pd.Stock AS STOCK,pd.UOM ,pd.PricePerUnit AS PRICE,pd.HSN,pd.GST,PD.ItemDesc AS DESCR,pgm.ProGroupName AS GROUP_NAME,pcm.ProComName AS COMPANY_NAME,pgm.ProGroupId,pcm.ProComId,rmd.LocationAddress as [LOCATION ADDRESS] from ProductDtls pd inner join ProGroupMaster pgm on pd.ProGroupId=pgm.ProGroupId left join ProComMaster pcm on pd.ProComId=pcm.ProComId left join RackMasterDtls rmd on  rmd.RmId=pd.rmid where pd.Flag='A'";
                this.bindLocationAddress();
                this.clearFormFields();
                // Setting the index raises SelectedIndexChanged, which runs SearchBy and sets up
                // product-name autocomplete.
                this.cbSearchBy.SelectedIndex = 0;
                // Reads the header rectangle of column 1 (row -1 is the header row) before the
                // checkbox column exists; 0x23 is 35 px across and 2 px down, and the box is
                // 18×18.
                Point location = this.itemsDataGridView.GetCellDisplayRectangle(1, -1, true).Location;
                this.headerCheckBox.Location = new Point(location.X + 0x23, location.Y + 2);
                this.headerCheckBox.BackColor = Color.White;
                this.headerCheckBox.Size = new Size(0x12, 0x12);
                this.headerCheckBox.Click += new EventHandler(this.HeaderCheckBox_Clicked);
                this.itemsDataGridView.Controls.Add(this.headerCheckBox);
                DataGridViewCheckBoxColumn dataGridViewColumn = new DataGridViewCheckBoxColumn();
                dataGridViewColumn.HeaderText = "";
                dataGridViewColumn.Name = "checkBoxColumn";
                // Inserting at 0 shifts every bound column right by one, which is what
                // checkBoxColIndex 0 and idColIndex 1 depend on.
                this.itemsDataGridView.Columns.Insert(0, dataGridViewColumn);
                this.itemsDataGridView.CellContentClick += new DataGridViewCellEventHandler(this.DataGridView_CellClick);
                this.checkBoxColIndex = 0;
                this.idColIndex = 1;
                string[] columnNames = new string[] { "PRODUCT_NAME", "UOM", "STOCK", "PRICE", "HSN", "GST", "DESCR", "GROUP_NAME", "COMPANY_NAME", "LOCATION ADDRESS" };
                // Every data column becomes read-only, which leaves the tick box as the only
                // editable cell in a row.
                this.objdal.GridColumnReadOnlyTrue(this.itemsDataGridView, columnNames);
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message.ToString());
            }
        }

        private void bindLocationAddress()
        {
            this.objdal.bindComboBox(this.cbLocationAddr, "RmId", "LocationAddress", "RackMasterDtls");
        }

        /// <summary>
        /// Moves every ticked product to the selected rack with a single UPDATE statement, then
        /// reloads the full list and clears the search box.
        /// </summary>
        private void btnEdit_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.cbLocationAddr.Text == "--Select--")
                {
                    MessageBox.Show("Please select Location Address");
                }
                else
                {
                    // Empties the queue so a statement from an earlier click is not run again.
                    this.objdal.dtTransaction.Clear();
                    // Seeded with "0" so the IN list is never empty. Example: ticked ids 5 and 9
                    // give "0,5,9" and "... where Id in (0,5,9)". If nothing is ticked, the list
                    // stays "0", which the check below catches.
                    string idList = "0";
                    for (int i = 0; i < this.itemsDataGridView.Rows.Count; i++)
                    {
                        // A tick box the user never touched has a null Value, so null is tested
                        // before the cast to bool.
                        if ((this.itemsDataGridView.Rows[i].Cells[this.checkBoxColIndex].Value != null) && ((bool) this.itemsDataGridView.Rows[i].Cells[this.checkBoxColIndex].Value))
                        {
                            string id = this.itemsDataGridView.Rows[i].Cells[this.idColIndex].Value.ToString();
                            idList = idList + "," + id;
                        }
                    }
                    if (idList != string.Empty)
                    {
                        this.str = "Update productdtls set Rmid='" + this.cbLocationAddr.SelectedValue?.ToString() + "' where Id in (" + idList + ") ";
                    }
                    if (idList == "0")
                    {
                        MessageBox.Show("Please check or uncheck items");
                    }
                    else
                    {
                        this.objdal.dtTransaction.Rows.Add(new object[] { this.str });
                        if (this.objdal.dtTransaction.Rows.Count > 0)
                        {
                            // A count above zero is treated as success; any other result shows a
                            // retry message and leaves the ticks in place.
                            if (this.objdal.InsertUpdateDeleteData(this.objdal.dtTransaction) > 0)
                            {
                                MessageBox.Show("Record updated successfully");
                                this.DisplayData(this.Qry);
                                this.clearFormFields();
                            }
                            else
                            {
                                MessageBox.Show("Something went wrong. Try again.");
                            }
                        }
                        else
                        {
                            MessageBox.Show("Fill all details ");
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message);
            }
        }

        /// <summary>
        /// Designer-wired CellClick handler: it switches the grid to full-row selection and repeats
        /// the header-box sync for clicks in column 0. Any exception is swallowed.
        /// </summary>
        private void itemsDataGridView_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                this.itemsDataGridView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                if (e.RowIndex >= 0 && e.ColumnIndex == 0)
                {
                    bool flag = true;
                    foreach (DataGridViewRow row in this.itemsDataGridView.Rows)
                    {
                        if (!Convert.ToBoolean(row.Cells["checkBoxColumn"].EditedFormattedValue))
                        {
                            flag = false;
                            break;
                        }
                    }
                    this.headerCheckBox.Checked = flag;
                }
            }
            catch (Exception)
            {
            }
        }

        private void btnBack_Click(object sender, EventArgs e)
        {
            this.clearFormFields();
        }

        /// <summary>
        /// Doubles single quotes so the text stays inside an N'...' literal; for example O'Neil
        /// becomes O''Neil.
        /// </summary>
        private static string SqlText(string text)
        {
            return text.Replace("'", "''");
        }

        /// <summary>
        /// Parses with the user's culture and writes the value in invariant form, so "1,250.50"
        /// under en-US becomes "1250.50". Text that does not parse becomes the literal NULL, so the
        /// SQL still forms instead of breaking.
        /// </summary>
        private static string SqlNumber(string text)
        {
            decimal value;
            return decimal.TryParse(text, NumberStyles.Number, CultureInfo.CurrentCulture, out value) ? value.ToString(CultureInfo.InvariantCulture) : "NULL";
        }

        /// <summary>
        /// Pressing Enter with non-blank text rebuilds filterClause for the chosen field and
        /// reloads. Text fields use a LIKE '%text%' contains match, and STOCK and PRICE/UNIT use
        /// exact equality.
        /// </summary>
        private void txtSearchProduct_KeyDown(object sender, KeyEventArgs e)
        {
            if ((e.KeyCode == Keys.Return) && (this.txtSearchBy.Text.Trim() != string.Empty))
            {
                if (this.cbSearchBy.SelectedItem.ToString() == "PRODUCT NAME")
                {
                    this.filterClause = "  and pd.ItemName LIKE N'%" + SqlText(this.txtSearchBy.Text.Trim()) + "%'";
                }
                else if (this.cbSearchBy.SelectedItem.ToString() == "STOCK")
                {
                    this.filterClause = " and pd.STOCK=" + SqlNumber(this.txtSearchBy.Text.Trim());
                }
                else if (this.cbSearchBy.SelectedItem.ToString() == "HSN")
                {
                    this.filterClause = "  and pd.hsn LIKE N'%" + SqlText(this.txtSearchBy.Text.Trim()) + "%'";
                }
                else if (this.cbSearchBy.SelectedItem.ToString() == "UOM")
                {
                    this.filterClause = "  and pd.uom LIKE N'%" + SqlText(this.txtSearchBy.Text.Trim()) + "%'";
                }
                else if (this.cbSearchBy.SelectedItem.ToString() == "PRICE/UNIT")
                {
                    this.filterClause = "   and pd.PricePerUnit=" + SqlNumber(this.txtSearchBy.Text.Trim());
                }
                else if (this.cbSearchBy.SelectedItem.ToString() == "GROUP NAME")
                {
                    this.filterClause = "  and pgm.ProGroupName LIKE N'%" + SqlText(this.txtSearchBy.Text.Trim()) + "%'";
                }
                else if (this.cbSearchBy.SelectedItem.ToString() == "COMPANY NAME")
                {
                    this.filterClause = "  and pcm.ProComName LIKE N'%" + SqlText(this.txtSearchBy.Text.Trim()) + "%'";
                }
                this.DisplayData(this.Qry + this.filterClause);
            }
        }

        private void btnNew_Click(object sender, EventArgs e)
        {
            try
            {
                this.clearFormFields();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Filters keystrokes by search field: text fields go through objdal's single-quote
        /// restriction, and numeric fields go through its float-only check.
        /// </summary>
        private void txtSearchProduct_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (this.cbSearchBy.Text != string.Empty)
            {
                if (((this.cbSearchBy.SelectedItem.ToString() == "PRODUCT NAME") || (this.cbSearchBy.SelectedItem.ToString() == "HSN")) || ((this.cbSearchBy.SelectedItem.ToString() == "UOM") || (this.cbSearchBy.SelectedItem.ToString() == "GROUP NAME")) || (this.cbSearchBy.SelectedItem.ToString() == "COMPANY NAME"))
                {
                    this.objdal.KeyPressForSingleQuoteRestriction(this.txtSearchBy, sender, e);
                }
                else if (((this.cbSearchBy.SelectedItem.ToString() == "STOCK") || (this.cbSearchBy.SelectedItem.ToString() == "PRICE/UNIT")) || ((this.cbSearchBy.SelectedItem.ToString() == "CGST") || (this.cbSearchBy.SelectedItem.ToString() == "SGST")) || (this.cbSearchBy.SelectedItem.ToString() == "IGST"))
                {
                    this.objdal.KeyPress_For_Float_Value(sender, e);
                }
            }
        }

        /// <summary>
        /// Changes the search label and the autocomplete source to match the chosen field; the box
        /// is cleared only for the non-text fields and for group and company names.
        /// </summary>
        private void SearchBy()
        {
            if (this.cbSearchBy.SelectedItem.ToString() == "PRODUCT NAME")
            {
                this.lblSearchBy.Text = "PRODUCT NAME";
                this.objdal.AutoComplete(this.txtSearchBy, "SELECT DISTINCT ItemName FROM ProductDtls where Flag='A'");
                this.txtSearchBy.Select();
            }
            else if (this.cbSearchBy.SelectedItem.ToString() == "STOCK")
            {
                this.lblSearchBy.Text = "STOCK";
                this.objdal.AutoComplete(this.txtSearchBy, "SELECT DISTINCT STOCK FROM ProductDtls where Flag='A'");
                this.txtSearchBy.Text = "";
                this.txtSearchBy.Select();
            }
            else if (this.cbSearchBy.SelectedItem.ToString() == "HSN")
            {
                this.lblSearchBy.Text = "HSN";
                this.objdal.AutoComplete(this.txtSearchBy, "SELECT DISTINCT HSN FROM ProductDtls where Flag='A'");
                this.txtSearchBy.Select();
            }
            else if (this.cbSearchBy.SelectedItem.ToString() == "UOM")
            {
                this.lblSearchBy.Text = "UOM";
                this.objdal.AutoComplete(this.txtSearchBy, "SELECT DISTINCT UOM FROM ProductDtls where Flag='A'");
                this.txtSearchBy.Select();
            }
            else if (this.cbSearchBy.SelectedItem.ToString() == "PRICE/UNIT")
            {
                this.lblSearchBy.Text = "PRICE/UNIT";
                this.objdal.AutoComplete(this.txtSearchBy, "SELECT DISTINCT PricePerUnit FROM ProductDtls where Flag='A'");
                this.txtSearchBy.Text = "";
                this.txtSearchBy.Select();
            }
            else if (this.cbSearchBy.SelectedItem.ToString() == "GROUP NAME")
            {
                this.lblSearchBy.Text = "GROUP NAME";
                this.objdal.AutoComplete(this.txtSearchBy, "SELECT DISTINCT ProGroupName FROM ProGroupMaster ");
                this.txtSearchBy.Text = "";
                this.txtSearchBy.Select();
            }
            else if (this.cbSearchBy.SelectedItem.ToString() == "COMPANY NAME")
            {
                this.lblSearchBy.Text = "COMPANY NAME";
                this.objdal.AutoComplete(this.txtSearchBy, "SELECT DISTINCT ProComName FROM ProComMaster ");
                this.txtSearchBy.Text = "";
                this.txtSearchBy.Select();
            }
        }

        private void cbSearchBy_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                this.SearchBy();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// The four paging handlers pass the clicked button to objdal.GridViewPaging, which uses it
        /// to tell the direction apart.
        /// </summary>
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

        private void itemsDataGridView_MouseHover(object sender, EventArgs e)
        {
            this.itemsDataGridView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
        }

        /// <summary>
        /// Opens the rack master form modally. A form shown with ShowDialog is not disposed when it
        /// closes, hence the explicit Dispose. The location list is rebound unless the dialog
        /// returns OK.
        /// </summary>
        private void btnRackDtls_Click(object sender, EventArgs e)
        {
            try
            {
                this.popup = new RackMasterDtls();
                if (this.popup.ShowDialog() != DialogResult.OK)
                {
                    this.bindLocationAddress();
                }
                this.popup.Dispose();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// This is the button labelled "&amp;BACK"; it closes the form.
        /// </summary>
        private void btnUpdateRateByGroupEtc_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        private void itemsDataGridView_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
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
        /// Designer layout. cbLocationAddr starts with "--Select--" followed by four fixed entries,
        /// cbSearchBy lists the seven search fields handled in KeyDown and SearchBy, the grid does
        /// not allow user-added rows, and txtSearchBy accepts at most 200 characters.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle style = new DataGridViewCellStyle();
            DataGridViewCellStyle style2 = new DataGridViewCellStyle();
            DataGridViewCellStyle style3 = new DataGridViewCellStyle();
            DataGridViewCellStyle style4 = new DataGridViewCellStyle();
            this.btnEdit = new Button();
            this.btnClear = new Button();
            this.mainPanel = new Panel();
            this.panelHeader = new Panel();
            this.panelItemControls = new Panel();
            this.pnlFooter = new Panel();
            this.btnNext = new Button();
            this.btnPrevious = new Button();
            this.btnLast = new Button();
            this.lblTotalRecords = new Label();
            this.btnFirst = new Button();
            this.label13 = new Label();
            this.pnlHeader = new Panel();
            this.btnRackDtls = new Button();
            this.txtSearchBy = new TextBox();
            this.lblSearchBy = new Label();
            this.label4 = new Label();
            this.cbLocationAddr = new ComboBox();
            this.cbSearchBy = new ComboBox();
            this.label11 = new Label();
            this.btnUpdateRateByGroupEtc = new Button();
            this.itemsDataGridView = new DataGridView();
            this.label1 = new Label();
            this.mainPanel.SuspendLayout();
            this.panelHeader.SuspendLayout();
            this.panelItemControls.SuspendLayout();
            this.pnlFooter.SuspendLayout();
            this.pnlHeader.SuspendLayout();
            ((ISupportInitialize) this.itemsDataGridView).BeginInit();
            base.SuspendLayout();
            this.btnEdit.BackColor = Color.Teal;
            this.btnEdit.FlatStyle = FlatStyle.Flat;
            this.btnEdit.Font = new Font("Microsoft Sans Serif", 12.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.btnEdit.ForeColor = SystemColors.HighlightText;
            this.btnEdit.Location = new Point(290, 0x97);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new Size(0x76, 0x23);
            this.btnEdit.TabIndex = 6;
            this.btnEdit.Text = "&UPDATE PRODUCT";
            this.btnEdit.UseVisualStyleBackColor = false;
            this.btnEdit.Click += new EventHandler(this.btnEdit_Click);
            this.btnClear.BackColor = Color.Teal;
            this.btnClear.FlatStyle = FlatStyle.Flat;
            this.btnClear.Font = new Font("Microsoft Sans Serif", 12.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.btnClear.ForeColor = SystemColors.HighlightText;
            this.btnClear.Location = new Point(0x1b6, 0x97);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new Size(0x5e, 0x23);
            this.btnClear.TabIndex = 7;
            this.btnClear.Text = "&CLEAR";
            this.btnClear.UseVisualStyleBackColor = false;
            this.btnClear.Click += new EventHandler(this.btnClear_Click);
            this.mainPanel.BackColor = Color.White;
            this.mainPanel.Controls.Add(this.panelHeader);
            this.mainPanel.Dock = DockStyle.Fill;
            this.mainPanel.Location = new Point(0, 0);
            this.mainPanel.Name = "mainPanel";
            this.mainPanel.Size = new Size(0x554, 0x2ed);
            this.mainPanel.TabIndex = 0;
            this.panelHeader.BackColor = Color.Teal;
            this.panelHeader.Controls.Add(this.panelItemControls);
            this.panelHeader.Controls.Add(this.label1);
            this.panelHeader.Dock = DockStyle.Top;
            this.panelHeader.ForeColor = SystemColors.HighlightText;
            this.panelHeader.Location = new Point(0, 0);
            this.panelHeader.Name = "panelHeader";
            this.panelHeader.Size = new Size(0x554, 0x2f7);
            this.panelHeader.TabIndex = 0;
            this.panelItemControls.BackColor = Color.WhiteSmoke;
            this.panelItemControls.Controls.Add(this.pnlFooter);
            this.panelItemControls.Controls.Add(this.pnlHeader);
            this.panelItemControls.Controls.Add(this.itemsDataGridView);
            this.panelItemControls.Location = new Point(13, 0x27);
            this.panelItemControls.Name = "panelItemControls";
            this.panelItemControls.Size = new Size(0x533, 0x2cd);
            this.panelItemControls.TabIndex = 0;
            this.pnlFooter.Controls.Add(this.btnNext);
            this.pnlFooter.Controls.Add(this.btnPrevious);
            this.pnlFooter.Controls.Add(this.btnLast);
            this.pnlFooter.Controls.Add(this.lblTotalRecords);
            this.pnlFooter.Controls.Add(this.btnFirst);
            this.pnlFooter.Controls.Add(this.label13);
            this.pnlFooter.Location = new Point(0xbd, 0x22c);
            this.pnlFooter.Name = "pnlFooter";
            this.pnlFooter.Size = new Size(0x3af, 0x2f);
            this.pnlFooter.TabIndex = 2;
            this.btnNext.BackColor = Color.FromArgb(0xff, 0x80, 0xff);
            this.btnNext.FlatStyle = FlatStyle.Flat;
            this.btnNext.Font = new Font("Microsoft Sans Serif", 7f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.btnNext.ForeColor = SystemColors.ControlText;
            this.btnNext.Location = new Point(0x242, 14);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new Size(0x56, 0x17);
            this.btnNext.TabIndex = 0;
            this.btnNext.Text = "N&EXT";
            this.btnNext.UseVisualStyleBackColor = false;
            this.btnNext.Click += new EventHandler(this.btnNext_Click);
            this.btnPrevious.BackColor = Color.FromArgb(0xff, 0x80, 0xff);
            this.btnPrevious.FlatStyle = FlatStyle.Flat;
            this.btnPrevious.Font = new Font("Microsoft Sans Serif", 7f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.btnPrevious.ForeColor = SystemColors.ControlText;
            this.btnPrevious.Location = new Point(0x1cd, 14);
            this.btnPrevious.Name = "btnPrevious";
            this.btnPrevious.Size = new Size(0x56, 0x17);
            this.btnPrevious.TabIndex = 1;
            this.btnPrevious.Text = "&PRE";
            this.btnPrevious.UseVisualStyleBackColor = false;
            this.btnPrevious.Click += new EventHandler(this.btnPrevious_Click);
            this.btnLast.BackColor = Color.FromArgb(0xff, 0x80, 0xff);
            this.btnLast.FlatStyle = FlatStyle.Flat;
            this.btnLast.Font = new Font("Microsoft Sans Serif", 7f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.btnLast.ForeColor = SystemColors.ControlText;
            this.btnLast.Location = new Point(0x2b8, 14);
            this.btnLast.Name = "btnLast";
            this.btnLast.Size = new Size(0x56, 0x17);
            this.btnLast.TabIndex = 2;
            this.btnLast.Text = "&LAST";
            this.btnLast.UseVisualStyleBackColor = false;
            this.btnLast.Click += new EventHandler(this.btnLast_Click);
            this.lblTotalRecords.AutoSize = true;
            this.lblTotalRecords.BackColor = Color.Transparent;
            this.lblTotalRecords.Font = new Font("Microsoft Sans Serif", 10f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.lblTotalRecords.ForeColor = SystemColors.ControlText;
            this.lblTotalRecords.Location = new Point(0xa9, 5);
            this.lblTotalRecords.Name = "lblTotalRecords";
            this.lblTotalRecords.Size = new Size(0x66, 0x11);
            this.lblTotalRecords.TabIndex = 170;
            this.lblTotalRecords.Text = "Total Record";
            this.lblTotalRecords.TextAlign = ContentAlignment.TopRight;
            this.btnFirst.BackColor = Color.FromArgb(0xff, 0x80, 0xff);
            this.btnFirst.FlatStyle = FlatStyle.Flat;
            this.btnFirst.Font = new Font("Microsoft Sans Serif", 7f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.btnFirst.ForeColor = SystemColors.ControlText;
            this.btnFirst.Location = new Point(0x14f, 14);
            this.btnFirst.Name = "btnFirst";
            this.btnFirst.Size = new Size(0x56, 0x17);
            this.btnFirst.TabIndex = 3;
            this.btnFirst.Text = "&FIRST";
            this.btnFirst.UseVisualStyleBackColor = false;
            this.btnFirst.Click += new EventHandler(this.btnFirst_Click);
            this.label13.AutoSize = true;
            this.label13.BackColor = Color.Transparent;
            this.label13.Font = new Font("Microsoft Sans Serif", 10f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.label13.ForeColor = SystemColors.ControlText;
            this.label13.Location = new Point(0x15, 5);
            this.label13.Name = "label13";
            this.label13.Size = new Size(0x95, 0x11);
            this.label13.TabIndex = 0xa9;
            this.label13.Text = "TOTAL RECORDS :";
            this.pnlHeader.Controls.Add(this.btnRackDtls);
            this.pnlHeader.Controls.Add(this.txtSearchBy);
            this.pnlHeader.Controls.Add(this.lblSearchBy);
            this.pnlHeader.Controls.Add(this.label4);
            this.pnlHeader.Controls.Add(this.btnEdit);
            this.pnlHeader.Controls.Add(this.btnClear);
            this.pnlHeader.Controls.Add(this.cbLocationAddr);
            this.pnlHeader.Controls.Add(this.cbSearchBy);
            this.pnlHeader.Controls.Add(this.label11);
            this.pnlHeader.Controls.Add(this.btnUpdateRateByGroupEtc);
            this.pnlHeader.Location = new Point(0xbd, 3);
            this.pnlHeader.Name = "pnlHeader";
            this.pnlHeader.Size = new Size(0x3af, 0xc5);
            this.pnlHeader.TabIndex = 0;
            this.btnRackDtls.BackColor = Color.Teal;
            this.btnRackDtls.FlatStyle = FlatStyle.Flat;
            this.btnRackDtls.Font = new Font("Microsoft Sans Serif", 8f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.btnRackDtls.ForeColor = SystemColors.ControlLightLight;
            this.btnRackDtls.Location = new Point(0x2ab, 0x1a);
            this.btnRackDtls.Name = "btnRackDtls";
            this.btnRackDtls.Size = new Size(0x1f, 0x18);
            this.btnRackDtls.TabIndex = 3;
            this.btnRackDtls.Text = "+";
            this.btnRackDtls.UseVisualStyleBackColor = false;
            this.btnRackDtls.Click += new EventHandler(this.btnRackDtls_Click);
            this.txtSearchBy.Font = new Font("Microsoft Sans Serif", 11.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.txtSearchBy.Location = new Point(0x181, 0x6b);
            this.txtSearchBy.MaxLength = 200;
            this.txtSearchBy.Name = "txtSearchBy";
            this.txtSearchBy.Size = new Size(0x117, 0x18);
            this.txtSearchBy.TabIndex = 5;
            this.txtSearchBy.KeyDown += new KeyEventHandler(this.txtSearchProduct_KeyDown);
            this.txtSearchBy.KeyPress += new KeyPressEventHandler(this.txtSearchProduct_KeyPress);
            this.lblSearchBy.AutoSize = true;
            this.lblSearchBy.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.lblSearchBy.ForeColor = Color.DarkViolet;
            this.lblSearchBy.Location = new Point(0xe3, 0x70);
            this.lblSearchBy.Name = "lblSearchBy";
            this.lblSearchBy.Size = new Size(0x94, 0x10);
            this.lblSearchBy.TabIndex = 0x11;
            this.lblSearchBy.Text = "SEARCH PRODUCT";
            this.label4.AutoSize = true;
            this.label4.BackColor = Color.Transparent;
            this.label4.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.label4.ForeColor = SystemColors.ControlText;
            this.label4.Location = new Point(0xde, 0x1f);
            this.label4.Name = "label4";
            this.label4.Size = new Size(160, 0x10);
            this.label4.TabIndex = 0x92;
            this.label4.Text = "LOCATION ADDRESS";
            this.cbLocationAddr.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbLocationAddr.Font = new Font("Microsoft Sans Serif", 11.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.cbLocationAddr.FormattingEnabled = true;
            this.cbLocationAddr.Items.AddRange(new object[] { "--Select--", "INCREMENT IN %", "INCREMENT IN  AMOUNT", "DECREMENT IN %", "DECREMENT IN AMOUNT" });
            this.cbLocationAddr.Location = new Point(0x181, 0x1a);
            this.cbLocationAddr.Name = "cbLocationAddr";
            this.cbLocationAddr.Size = new Size(0x117, 0x1a);
            this.cbLocationAddr.TabIndex = 2;
            this.cbSearchBy.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbSearchBy.Font = new Font("Microsoft Sans Serif", 11.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.cbSearchBy.FormattingEnabled = true;
            this.cbSearchBy.Items.AddRange(new object[] { "PRODUCT NAME", "STOCK", "HSN", "UOM", "PRICE/UNIT", "GROUP NAME", "COMPANY NAME" });
            this.cbSearchBy.Location = new Point(0x181, 0x41);
            this.cbSearchBy.Name = "cbSearchBy";
            this.cbSearchBy.Size = new Size(0x117, 0x1a);
            this.cbSearchBy.TabIndex = 4;
            this.cbSearchBy.SelectedIndexChanged += new EventHandler(this.cbSearchBy_SelectedIndexChanged);
            this.label11.AutoSize = true;
            this.label11.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.label11.ForeColor = SystemColors.ControlText;
            this.label11.Location = new Point(0xe3, 70);
            this.label11.Name = "label11";
            this.label11.Size = new Size(0x5e, 0x10);
            this.label11.TabIndex = 0x75;
            this.label11.Text = "SEARCH BY";
            this.btnUpdateRateByGroupEtc.BackColor = Color.Teal;
            this.btnUpdateRateByGroupEtc.FlatStyle = FlatStyle.Flat;
            this.btnUpdateRateByGroupEtc.Font = new Font("Microsoft Sans Serif", 12.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.btnUpdateRateByGroupEtc.ForeColor = SystemColors.HighlightText;
            this.btnUpdateRateByGroupEtc.Location = new Point(0x23c, 0x97);
            this.btnUpdateRateByGroupEtc.Name = "btnUpdateRateByGroupEtc";
            this.btnUpdateRateByGroupEtc.Size = new Size(0x47, 0x23);
            this.btnUpdateRateByGroupEtc.TabIndex = 8;
            this.btnUpdateRateByGroupEtc.Text = "&BACK";
            this.btnUpdateRateByGroupEtc.UseVisualStyleBackColor = true;
            this.btnUpdateRateByGroupEtc.Click += new EventHandler(this.btnUpdateRateByGroupEtc_Click);
            this.itemsDataGridView.AllowUserToAddRows = false;
            this.itemsDataGridView.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            style.Alignment = DataGridViewContentAlignment.MiddleLeft;
            style.BackColor = SystemColors.Control;
            style.Font = new Font("Microsoft Sans Serif", 12f, FontStyle.Bold, GraphicsUnit.Point, 0);
            style.ForeColor = SystemColors.WindowText;
            style.SelectionBackColor = SystemColors.Highlight;
            style.SelectionForeColor = SystemColors.HighlightText;
            style.WrapMode = DataGridViewTriState.True;
            this.itemsDataGridView.ColumnHeadersDefaultCellStyle = style;
            this.itemsDataGridView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            style2.Alignment = DataGridViewContentAlignment.MiddleLeft;
            style2.BackColor = SystemColors.Window;
            style2.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            style2.ForeColor = SystemColors.HighlightText;
            style2.SelectionBackColor = SystemColors.Highlight;
            style2.SelectionForeColor = SystemColors.HighlightText;
            style2.WrapMode = DataGridViewTriState.False;
            this.itemsDataGridView.DefaultCellStyle = style2;
            this.itemsDataGridView.Location = new Point(0xbd, 0xce);
            this.itemsDataGridView.Name = "itemsDataGridView";
            style3.Alignment = DataGridViewContentAlignment.MiddleLeft;
            style3.BackColor = SystemColors.Control;
            style3.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            style3.ForeColor = SystemColors.WindowText;
            style3.SelectionBackColor = SystemColors.Highlight;
            style3.SelectionForeColor = SystemColors.HighlightText;
            style3.WrapMode = DataGridViewTriState.True;
            this.itemsDataGridView.RowHeadersDefaultCellStyle = style3;
            style4.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            style4.ForeColor = Color.Black;
            this.itemsDataGridView.RowsDefaultCellStyle = style4;
            this.itemsDataGridView.Size = new Size(0x3af, 0x15c);
            this.itemsDataGridView.TabIndex = 1;
            this.itemsDataGridView.CellClick += new DataGridViewCellEventHandler(this.itemsDataGridView_CellClick);
            this.itemsDataGridView.CellContentClick += new DataGridViewCellEventHandler(this.itemsDataGridView_CellContentClick);
            this.label1.AutoSize = true;
            this.label1.Font = new Font("Microsoft Sans Serif", 14.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.label1.Location = new Point(0x21f, 9);
            this.label1.Name = "label1";
            this.label1.Size = new Size(0x132, 0x18);
            this.label1.TabIndex = 0;
            this.label1.Text = "UPDATE PRODUCT LOCATION";
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(0x554, 0x2ed);
            base.Controls.Add(this.mainPanel);
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "UpdateProductLocation";
            base.ShowIcon = false;
            base.StartPosition = FormStartPosition.CenterParent;
            this.Text = "UPDATE PRODUCT LOCATION";
            base.WindowState = FormWindowState.Maximized;
            base.Load += new EventHandler(this.UpdateProductLocation_Load);
            this.mainPanel.ResumeLayout(false);
            this.panelHeader.ResumeLayout(false);
            this.panelHeader.PerformLayout();
            this.panelItemControls.ResumeLayout(false);
            this.pnlFooter.ResumeLayout(false);
            this.pnlFooter.PerformLayout();
            this.pnlHeader.ResumeLayout(false);
            this.pnlHeader.PerformLayout();
            ((ISupportInitialize) this.itemsDataGridView).EndInit();
            base.ResumeLayout(false);
        }
    }
}
