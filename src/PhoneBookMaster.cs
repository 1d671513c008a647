/*
 * A Windows Forms screen for adding and editing phone book entries (name, contact number, remark)
 * in a PhoneBookMaster table, with all entries listed in a grid. On load it copies the user from
 * the data-access object, prepares that object's transaction table and fills the grid. One button
 * does both insert and update, chosen by its caption: clicking a grid row loads that row into the
 * text boxes, keeps its Id in Eid and switches the caption to UPDATE, and clearing the form
 * switches it back to SUBMIT. Both paths reject a duplicate name, queue one SQL statement in the
 * shared transaction table, run it, then reload the grid and clear the fields.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using MelraRia;

namespace MelraRia
{
    public class PhoneBookMaster : Form
    {
        /// <summary>
        /// Id of the grid row last clicked, read from its first cell. The update statement targets
        /// it and the duplicate check excludes it. It stays 0 until a row is clicked.
        /// </summary>
        int Eid;
        /// <summary>
        /// Both are copied from the data-access object on load, and UserId is written into each
        /// inserted row.
        /// </summary>
        public string FYearId, UserId;
        private IContainer components;
        private Panel HeaderPanel;
        private Panel panel1;
        private Label lblFormHeader;
        private Button btnBack;
        private Label label10;
        private TextBox txtName;
        private Label lblName;
        private Label lblRemark;
        private Label lblContactNo;
        private Button btnClear;
        private TextBox txtcontactno;
        private Button btnEdit;
        private TextBox txtRemark;
        private DataGridView itemsDataGridView;
        private Label label2;
        private Label lblTotalRecord;
        private Label label12;
        private Button btnFirst;
        private Button btnLast;
        private Button btnPrevious;
        private Button btnNext;
        CommonUtility clscom = new CommonUtility();
        /// <summary>
        /// Shared data-access object. Load calls CreateDtTransation before any save puts statements
        /// into its dtTransaction table.
        /// </summary>
        DataAccessLayer.DataAccessClass objdal = new DataAccessLayer.DataAccessClass();

        /// <summary>
        /// Reused by queries in several methods, so it holds whatever the last query returned.
        /// </summary>
        DataTable dt = new DataTable();
        DataTable dtTransaction = new DataTable();
        string StrQr = "";
        string strfilepath = "";
        DataTable dtCSV = new DataTable();
        /// <summary>
        /// Holds the last SQL text built; the save paths and the caption lookup both overwrite it.
        /// </summary>
        string str="";
        public PhoneBookMaster()
        {
            InitializeComponent();
            objdal.SetGridViewFontSize(itemsDataGridView);
        }
        /// <summary>
        /// Escape closes the form whichever control has focus; the key is still passed on to the
        /// base handler.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Escape)
                this.Close();
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Doubles each single quote so a value can sit inside a quoted SQL literal, and turns null
        /// into an empty string. Example: O'Neil becomes O''Neil.
        /// </summary>
        private static string SqlText(string value)
        {
            return (value ?? string.Empty).Replace("'", "''");
        }

        private void btnEdit_Click(object sender, EventArgs e)
        {
            // Cleared first so statements queued by an earlier click are not run a second time.
            objdal.dtTransaction.Clear();
            try
            {
                // Name and contact number are required; the remark may be left empty.
                if (txtName.Text.Trim() != string.Empty && txtcontactno.Text.Trim() != string.Empty)
                {
                    // The mode is read from the caption, ampersand included, so the texts set in
                    // clearFormFields and the cell click handler must match these exactly.
                    if (this.btnEdit.Text == "&SUBMIT")
                    {
                        // Names must be unique across the table; the N prefix keeps the text as
                        // Unicode.
                        dt = objdal.GetDataTable("Select * from PhoneBookMaster where Name=N'" + SqlText(txtName.Text.Trim()) + "'");
                        if (dt.Rows.Count > 0)
                        {
                            MessageBox.Show(MsgListClass.alreadyExist);
                        }
                        else
                        {
                            string maxid;
                            // The new Id is the current maximum plus one, worked out here rather
                            // than by the database. An empty result starts at 1, and a maximum of
                            // 41 gives 42.
                            maxid = clscom.getvalue("select max(Id) from PhoneBookMaster");
                            if (maxid == string.Empty)
                            {
                                maxid = "1";
                            }
                            else
                            {
                                maxid = (Convert.ToInt32(maxid) + 1).ToString();
                            }
                            // The date text is formatted as day/month/year and parsed with
                            // style 103, which reads day/month/year. The two formats have to agree
                            // or the convert fails.
                            str = "Insert into PhoneBookMaster(id,Name,ContactNo,Address,Date,UserId)values ('" + maxid + "',N'" + SqlText(txtName.Text.Trim()) + "', N'" + SqlText(txtcontactno.Text.Trim()) + "',N'" + SqlText(txtRemark.Text.Trim()) + "',convert(date,'" + DateTime.Now.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture) + "',103),'"+ UserId +"')";
                            objdal.dtTransaction.Rows.Add(str);
                            // Any result above zero counts as success; otherwise the failure
                            // message is shown and the fields keep their text.
                            if (objdal.InsertUpdateDeleteData(objdal.dtTransaction) > 0)
                            {
                                MessageBox.Show("Record Added Successfully");
                                DisplayData();
                                clearFormFields();
                            }
                            else
                            {
                                MessageBox.Show("Record Not Added Successfully");
                            }
                        }
                    }
                    else if (this.btnEdit.Text == "&UPDATE")
                    {
                        // Same uniqueness rule as insert, but the row being edited is left out, so
                        // saving it under its own name passes.
                        dt = objdal.GetDataTable("Select * from PhoneBookMaster where id<>'" + Eid.ToString() + "' and Name=N'" + SqlText(txtName.Text.Trim()) + "'");
                        if (dt.Rows.Count > 0)
                        {
                            MessageBox.Show(MsgListClass.alreadyExist);
                        }
                        else
                        {
                            // An update rewrites the date to today and leaves UserId as it was.
                            str = "update PhoneBookMaster set Name=N'" + SqlText(txtName.Text.Trim()) + "',ContactNo=N'" + SqlText(txtcontactno.Text.Trim()) + "',Address=N'" + SqlText(txtRemark.Text.Trim()) + "',Date=convert(date,'" + DateTime.Now.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture) + "',103) where Id=" + Eid.ToString() + " ";
                            objdal.dtTransaction.Rows.Add(str);
                            if (objdal.InsertUpdateDeleteData(objdal.dtTransaction) >0)
                            {
                                MessageBox.Show("Record updated Successfully");
                                DisplayData();
                                clearFormFields();
                            }
                            else
                            {
                                MessageBox.Show("Record Not Added Successfully");
                            }
                        }
                    }
                }
                else
                {
                    MessageBox.Show("Please Fill All Feilds Record");
                }
            }
            catch (Exception ex)
            {
                // An exception from any query or conversion is shown as a message, and the form
                // stays open with the typed values intact.
                MessageBox.Show(ex.Message);
            }
        }
        private void btnClear_Click(object sender, EventArgs e)
        {
            clearFormFields();
        }

        private void btnBack_Click(object sender, EventArgs e)
        {
            this.Close();
        }


        /// <summary>
        /// Returns the button to insert mode. Eid is left as it is, which matters only once a row
        /// click selects update mode again.
        /// </summary>
        private void clearFormFields()
        {
            try
            {
                this.txtName.Text = string.Empty;
                this.txtcontactno.Text = string.Empty;
                this.txtRemark.Text = string.Empty;
                this.btnEdit.Text = "&SUBMIT";
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// Reads custom captions from the first row of PhoneBookLabelMaster and sets each one on
        /// both a grid column header and its matching label. The grid columns named by
        /// addGridColumns must exist first. The remark caption comes from the lblAddress column.
        /// The form title changes only when the header caption is not empty.
        /// </summary>
        public void GridExtraField()
        {
            try
            {
                str = "select * from PhoneBookLabelMaster ";
                dt = objdal.GetDataTable(str);
                if (dt.Rows.Count > 0)
                {
                    itemsDataGridView.Columns["NAME"].HeaderText = lblName.Text = Convert.ToString(dt.Rows[0]["lblName"]);
                    itemsDataGridView.Columns["CONTACT NO"].HeaderText = lblContactNo.Text = Convert.ToString(dt.Rows[0]["lblContactNo"]);
                    itemsDataGridView.Columns["REMARK"].HeaderText = lblRemark.Text = Convert.ToString(dt.Rows[0]["lblAddress"]);
                    if (Convert.ToString(dt.Rows[0]["lblFormHeader"]) != string.Empty)
                    {
                        lblFormHeader.Text = Convert.ToString(dt.Rows[0]["lblFormHeader"]);
                        this.Text = lblFormHeader.Text;
                    }

                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, this.Text);
            }
        }

        /// <summary>
        /// Rebuilds the grid from the whole table. It clears the rows, makes sure the five named
        /// columns exist, adds one row per record in column order and shows the row count. In the
        /// date text, 00:00:00 is replaced by nothing, so the date remains with a trailing space.
        /// </summary>
        private void DisplayData()
        {
            this.itemsDataGridView.Rows.Clear();
            this.itemsDataGridView.Refresh();
            try
            {
                dt = new DataTable();
                dt = objdal.GetDataTable("SELECT * FROM PhoneBookMaster");
                // Columns are set up before rows are added, because Rows.Add fills cells by
                // position.
                addGridColumns();
                foreach (DataRow row in dt.Rows)
                {
                    this.itemsDataGridView.Rows.Add(Convert.ToString(row["Id"]),
                                                  Convert.ToString(row["Name"]),
                                                  Convert.ToString(row["ContactNo"]),
                                                  Convert.ToString(row["Address"]),
                                                  Convert.ToString(row["Date"]).Replace("00:00:00", ""));
                }
                this.lblTotalRecord.Text = Convert.ToString(dt.Rows.Count);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Assigning a ColumnCount of 5 when five columns already exist leaves them in place, so
        /// repeated calls only rename them. These names are the keys used by the cell click handler
        /// and GridExtraField.
        /// </summary>
        private void addGridColumns()
        {
            itemsDataGridView.ColumnCount = 5;
            itemsDataGridView.Columns[0].Name = "SR.NO";
            itemsDataGridView.Columns[1].Name = "NAME";
            itemsDataGridView.Columns[2].Name = "CONTACT NO";
            itemsDataGridView.Columns[3].Name = "REMARK";
            itemsDataGridView.Columns[4].Name = "DATE";
        }
        /// <summary>
        /// User info and the transaction table are set up before the grid is filled, and the grid
        /// options are applied afterwards.
        /// </summary>
        private void PhoneBookMaster_Load(object sender, EventArgs e)
        {
            lblFormHeader.Text = this.Text;
            FYearId = objdal.FYearId;
            UserId = objdal.UserId;
            objdal.CreateDtTransation();
            this.txtName.Focus();
            DisplayData();
            objdal.GridViewAllowUserToAddRows(itemsDataGridView, false);
            objdal.GridViewReadOnlyTrueFalse(itemsDataGridView, true);
            objdal.GridViewColumnHeaderCellBold(itemsDataGridView);
        }
        /// <summary>
        /// Key filtering is left to the data-access helper; the designer also limits this box to 10
        /// characters.
        /// </summary>
        private void txtcontactno_KeyPress(object sender, KeyPressEventArgs e)
        {
            objdal.KeyPress_For_Integer_Value(sender, e);
        }

        /// <summary>
        /// The helper gets the box itself as well as the event, so it can act on that box's text.
        /// </summary>
        private void txtName_KeyPress(object sender, KeyPressEventArgs e)
        {
            objdal.KeyPressForSingleQuoteRestriction(this.txtName, sender, e);
            txtName.Text.ToUpperInvariant();
        }
        /// <summary>
        /// Each of the four paging buttons passes the grid and itself to the same helper, and any
        /// error is shown rather than thrown.
        /// </summary>
        private void btnFirst_Click(object sender, EventArgs e)
        {
            try
            {
                objdal.GridViewPaging(itemsDataGridView, sender, e, btnFirst);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void btnPrevious_Click(object sender, EventArgs e)
        {
            try
            {
                objdal.GridViewPaging(itemsDataGridView, sender, e, btnPrevious);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void btnNext_Click(object sender, EventArgs e)
        {
            try
            {
                objdal.GridViewPaging(itemsDataGridView, sender, e, btnNext);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void btnLast_Click(object sender, EventArgs e)
        {
            try
            {
                objdal.GridViewPaging(itemsDataGridView, sender, e, btnLast);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void txtadd_KeyPress(object sender, KeyPressEventArgs e)
        {
            objdal.KeyPressForSingleQuoteRestriction(this.txtRemark, sender, e);
            txtRemark.Text.ToUpperInvariant();
        }

        /// <summary>
        /// A click on the header row has index -1 and is ignored. Cell 0 holds the Id, and a value
        /// that is not an integer makes Convert throw, which the catch reports.
        /// </summary>
        private void itemsDataGridView_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.RowIndex == -1) return;
                Eid = Convert.ToInt32(itemsDataGridView.Rows[e.RowIndex].Cells[0].Value.ToString());
                txtName.Text = itemsDataGridView.Rows[e.RowIndex].Cells["NAME"].Value.ToString();
                txtcontactno.Text = itemsDataGridView.Rows[e.RowIndex].Cells["CONTACT NO"].Value.ToString();
                txtRemark.Text = itemsDataGridView.Rows[e.RowIndex].Cells["REMARK"].Value.ToString();
                btnEdit.Text = "&UPDATE";
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Switches to whole-row selection the first time the mouse rests over the grid.
        /// </summary>
        private void itemsDataGridView_MouseHover(object sender, EventArgs e)
        {
            itemsDataGridView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
        }
        /// <summary>
        /// The helper is applied when focus leaves the box, after all key presses are done.
        /// </summary>
        private void txtName_Leave(object sender, EventArgs e)
        {
            objdal.WordInitialUpperCase(this.txtName);

        }

        private void txtRemark_Leave(object sender, EventArgs e)
        {
            objdal.WordInitialUpperCase(this.txtRemark);
        }

        /// <summary>
        /// The components container is disposed only when it was created and disposal is explicit.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout. HeaderPanel holds the title and panel1, and panel1 holds the inputs,
        /// buttons, grid and paging row. Tab order runs name, contact, remark, submit, clear, back,
        /// grid, then paging. Name and remark accept 250 characters, and the grid is read-only with
        /// no new-row line. All event handlers are attached here.
        /// </summary>
        private void InitializeComponent()
        {
            this.HeaderPanel = new Panel();
            this.lblFormHeader = new Label();
            this.panel1 = new Panel();
            this.lblTotalRecord = new Label();
            this.label12 = new Label();
            this.btnFirst = new Button();
            this.btnLast = new Button();
            this.btnPrevious = new Button();
            this.btnNext = new Button();
            this.itemsDataGridView = new DataGridView();
            this.btnBack = new Button();
            this.label2 = new Label();
            this.label10 = new Label();
            this.txtName = new TextBox();
            this.lblName = new Label();
            this.lblRemark = new Label();
            this.lblContactNo = new Label();
            this.btnClear = new Button();
            this.txtcontactno = new TextBox();
            this.btnEdit = new Button();
            this.txtRemark = new TextBox();
            this.HeaderPanel.SuspendLayout();
            this.panel1.SuspendLayout();
            ((ISupportInitialize)(this.itemsDataGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // HeaderPanel
            // 
            this.HeaderPanel.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.HeaderPanel.BackColor = Color.Teal;
            this.HeaderPanel.Controls.Add(this.lblFormHeader);
            this.HeaderPanel.Controls.Add(this.panel1);
            this.HeaderPanel.Location = new Point(-6, 0);
            this.HeaderPanel.Name = "HeaderPanel";
            this.HeaderPanel.Size = new Size(1375, 788);
            this.HeaderPanel.TabIndex = 0;
            // 
            // lblFormHeader
            // 
            this.lblFormHeader.Anchor = AnchorStyles.Top;
            this.lblFormHeader.AutoSize = true;
            this.lblFormHeader.BackColor = Color.Transparent;
            this.lblFormHeader.Font = new Font("Microsoft Sans Serif", 16F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblFormHeader.ForeColor = SystemColors.HighlightText;
            this.lblFormHeader.Location = new Point(580, 9);
            this.lblFormHeader.Name = "lblFormHeader";
            this.lblFormHeader.Size = new Size(275, 26);
            this.lblFormHeader.TabIndex = 1;
            this.lblFormHeader.Text = "PHONE BOOK MASTER";
            this.lblFormHeader.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // panel1
            // 
            this.panel1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.panel1.BackColor = Color.WhiteSmoke;
            this.panel1.Controls.Add(this.lblTotalRecord);
            this.panel1.Controls.Add(this.label12);
            this.panel1.Controls.Add(this.btnFirst);
            this.panel1.Controls.Add(this.btnLast);
            this.panel1.Controls.Add(this.btnPrevious);
            this.panel1.Controls.Add(this.btnNext);
            this.panel1.Controls.Add(this.itemsDataGridView);
            this.panel1.Controls.Add(this.btnBack);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.label10);
            this.panel1.Controls.Add(this.txtName);
            this.panel1.Controls.Add(this.lblName);
            this.panel1.Controls.Add(this.lblRemark);
            this.panel1.Controls.Add(this.lblContactNo);
            this.panel1.Controls.Add(this.btnClear);
            this.panel1.Controls.Add(this.txtcontactno);
            this.panel1.Controls.Add(this.btnEdit);
            this.panel1.Controls.Add(this.txtRemark);
            this.panel1.Location = new Point(47, 41);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(1282, 715);
            this.panel1.TabIndex = 0;
            // 
            // lblTotalRecord
            // 
            this.lblTotalRecord.Anchor = AnchorStyles.Top;
            this.lblTotalRecord.AutoSize = true;
            this.lblTotalRecord.BackColor = Color.Transparent;
            this.lblTotalRecord.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblTotalRecord.Location = new Point(414, 543);
            this.lblTotalRecord.Name = "lblTotalRecord";
            this.lblTotalRecord.Size = new Size(15, 15);
            this.lblTotalRecord.TabIndex = 157;
            this.lblTotalRecord.Text = "0";
            // 
            // label12
            // 
            this.label12.Anchor = AnchorStyles.Top;
            this.label12.AutoSize = true;
            this.label12.BackColor = Color.Transparent;
            this.label12.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label12.Location = new Point(276, 543);
            this.label12.Name = "label12";
            this.label12.Size = new Size(123, 15);
            this.label12.TabIndex = 158;
            this.label12.Text = "TOTAL RECORD : ";
            // 
            // btnFirst
            // 
            this.btnFirst.Anchor = AnchorStyles.Top;
            this.btnFirst.BackColor = Color.FromArgb(255, 128, 255);
            this.btnFirst.FlatStyle = FlatStyle.Flat;
            this.btnFirst.Font = new Font("Microsoft Sans Serif", 7F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnFirst.ForeColor = SystemColors.ControlText;
            this.btnFirst.Location = new Point(572, 543);
            this.btnFirst.Name = "btnFirst";
            this.btnFirst.Size = new Size(86, 23);
            this.btnFirst.TabIndex = 7;
            this.btnFirst.Text = "&FIRST";
            this.btnFirst.UseVisualStyleBackColor = false;
            this.btnFirst.Click += new EventHandler(this.btnFirst_Click);
            // 
            // btnLast
            // 
            this.btnLast.Anchor = AnchorStyles.Top;
            this.btnLast.BackColor = Color.FromArgb(255, 128, 255);
            this.btnLast.FlatStyle = FlatStyle.Flat;
            this.btnLast.Font = new Font("Microsoft Sans Serif", 7F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnLast.ForeColor = SystemColors.ControlText;
            this.btnLast.Location = new Point(921, 543);
            this.btnLast.Name = "btnLast";
            this.btnLast.Size = new Size(86, 23);
            this.btnLast.TabIndex = 10;
            this.btnLast.Text = "&LAST";
            this.btnLast.UseVisualStyleBackColor = false;
            this.btnLast.Click += new EventHandler(this.btnLast_Click);
            // 
            // btnPrevious
            // 
            this.btnPrevious.Anchor = AnchorStyles.Top;
            this.btnPrevious.BackColor = Color.FromArgb(255, 128, 255);
            this.btnPrevious.FlatStyle = FlatStyle.Flat;
            this.btnPrevious.Font = new Font("Microsoft Sans Serif", 7F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnPrevious.ForeColor = SystemColors.ControlText;
            this.btnPrevious.Location = new Point(691, 543);
            this.btnPrevious.Name = "btnPrevious";
            this.btnPrevious.Size = new Size(86, 23);
            this.btnPrevious.TabIndex = 8;
            this.btnPrevious.Text = "&PRE";
            this.btnPrevious.UseVisualStyleBackColor = false;
            this.btnPrevious.Click += new EventHandler(this.btnPrevious_Click);
            // 
            // btnNext
            // 
            this.btnNext.Anchor = AnchorStyles.Top;
            this.btnNext.BackColor = Color.FromArgb(255, 128, 255);
            this.btnNext.FlatStyle = FlatStyle.Flat;
            this.btnNext.Font = new Font("Microsoft Sans Serif", 7F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnNext.ForeColor = SystemColors.ControlText;
            this.btnNext.Location = new Point(805, 543);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new Size(86, 23);
            this.btnNext.TabIndex = 9;
            this.btnNext.Text = "N&EXT";
            this.btnNext.UseVisualStyleBackColor = false;
            this.btnNext.Click += new EventHandler(this.btnNext_Click);
            // 
            // itemsDataGridView
            // 
            this.itemsDataGridView.AllowUserToAddRows = false;
            this.itemsDataGridView.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.itemsDataGridView.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.itemsDataGridView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.itemsDataGridView.Location = new Point(50, 184);
            this.itemsDataGridView.Name = "itemsDataGridView";
            this.itemsDataGridView.ReadOnly = true;
            this.itemsDataGridView.RowHeadersVisible = false;
            this.itemsDataGridView.Size = new Size(1175, 346);
            this.itemsDataGridView.TabIndex = 6;
            this.itemsDataGridView.CellClick += new DataGridViewCellEventHandler(this.itemsDataGridView_CellClick);
            this.itemsDataGridView.MouseHover += new EventHandler(this.itemsDataGridView_MouseHover);
            // 
            // btnBack
            // 
            this.btnBack.Anchor = AnchorStyles.Top;
            this.btnBack.BackColor = Color.Teal;
            this.btnBack.FlatStyle = FlatStyle.Flat;
            this.btnBack.Font = new Font("Microsoft Sans Serif", 12.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnBack.ForeColor = SystemColors.ButtonHighlight;
            this.btnBack.Location = new Point(735, 130);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new Size(155, 35);
            this.btnBack.TabIndex = 5;
            this.btnBack.Text = "&BACK";
            this.btnBack.UseVisualStyleBackColor = false;
            this.btnBack.Click += new EventHandler(this.btnBack_Click);
            // 
            // label2
            // 
            this.label2.Anchor = AnchorStyles.Top;
            this.label2.AutoSize = true;
            this.label2.BackColor = Color.Transparent;
            this.label2.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = Color.Red;
            this.label2.Location = new Point(965, 26);
            this.label2.Name = "label2";
            this.label2.Size = new Size(16, 20);
            this.label2.TabIndex = 69;
            this.label2.Text = "*";
            // 
            // label10
            // 
            this.label10.Anchor = AnchorStyles.Top;
            this.label10.AutoSize = true;
            this.label10.BackColor = Color.Transparent;
            this.label10.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label10.ForeColor = Color.Red;
            this.label10.Location = new Point(665, 29);
            this.label10.Name = "label10";
            this.label10.Size = new Size(16, 20);
            this.label10.TabIndex = 69;
            this.label10.Text = "*";
            // 
            // txtName
            // 
            this.txtName.Anchor = AnchorStyles.Top;
            this.txtName.BackColor = SystemColors.Window;
            this.txtName.Font = new Font("Microsoft Sans Serif", 11F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtName.Location = new Point(451, 23);
            this.txtName.MaxLength = 250;
            this.txtName.Name = "txtName";
            this.txtName.Size = new Size(210, 24);
            this.txtName.TabIndex = 0;
            this.txtName.KeyPress += new KeyPressEventHandler(this.txtName_KeyPress);
            this.txtName.Leave += new EventHandler(this.txtName_Leave);
            // 
            // lblName
            // 
            this.lblName.Anchor = AnchorStyles.Top;
            this.lblName.AutoSize = true;
            this.lblName.BackColor = Color.Transparent;
            this.lblName.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblName.Location = new Point(388, 26);
            this.lblName.Name = "lblName";
            this.lblName.Size = new Size(51, 16);
            this.lblName.TabIndex = 58;
            this.lblName.Text = "NAME";
            // 
            // lblRemark
            // 
            this.lblRemark.Anchor = AnchorStyles.Top;
            this.lblRemark.AutoSize = true;
            this.lblRemark.BackColor = Color.Transparent;
            this.lblRemark.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblRemark.Location = new Point(368, 70);
            this.lblRemark.Name = "lblRemark";
            this.lblRemark.Size = new Size(71, 16);
            this.lblRemark.TabIndex = 59;
            this.lblRemark.Text = "REMARK";
            // 
            // lblContactNo
            // 
            this.lblContactNo.Anchor = AnchorStyles.Top;
            this.lblContactNo.AutoSize = true;
            this.lblContactNo.BackColor = Color.Transparent;
            this.lblContactNo.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblContactNo.Location = new Point(680, 27);
            this.lblContactNo.Name = "lblContactNo";
            this.lblContactNo.Size = new Size(106, 16);
            this.lblContactNo.TabIndex = 61;
            this.lblContactNo.Text = "CONTACT NO";
            // 
            // btnClear
            // 
            this.btnClear.Anchor = AnchorStyles.Top;
            this.btnClear.BackColor = Color.Teal;
            this.btnClear.FlatStyle = FlatStyle.Flat;
            this.btnClear.Font = new Font("Microsoft Sans Serif", 12.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnClear.ForeColor = SystemColors.HighlightText;
            this.btnClear.Location = new Point(618, 130);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new Size(101, 35);
            this.btnClear.TabIndex = 4;
            this.btnClear.Text = "&CLEAR";
            this.btnClear.UseVisualStyleBackColor = false;
            this.btnClear.Click += new EventHandler(this.btnClear_Click);
            // 
            // txtcontactno
            // 
            this.txtcontactno.Anchor = AnchorStyles.Top;
            this.txtcontactno.Font = new Font("Microsoft Sans Serif", 11F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtcontactno.Location = new Point(793, 23);
            this.txtcontactno.MaxLength = 10;
            this.txtcontactno.Name = "txtcontactno";
            this.txtcontactno.Size = new Size(169, 24);
            this.txtcontactno.TabIndex = 1;
            this.txtcontactno.KeyPress += new KeyPressEventHandler(this.txtcontactno_KeyPress);
            // 
            // btnEdit
            // 
            this.btnEdit.Anchor = AnchorStyles.Top;
            this.btnEdit.BackColor = Color.Teal;
            this.btnEdit.FlatStyle = FlatStyle.Flat;
            this.btnEdit.Font = new Font("Microsoft Sans Serif", 12.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnEdit.ForeColor = SystemColors.ButtonHighlight;
            this.btnEdit.Location = new Point(445, 130);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new Size(155, 35);
            this.btnEdit.TabIndex = 3;
            this.btnEdit.Text = "&SUBMIT";
            this.btnEdit.UseVisualStyleBackColor = false;
            this.btnEdit.Click += new EventHandler(this.btnEdit_Click);
            // 
            // txtRemark
            // 
            this.txtRemark.Anchor = AnchorStyles.Top;
            this.txtRemark.Font = new Font("Microsoft Sans Serif", 11F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtRemark.Location = new Point(451, 66);
            this.txtRemark.MaxLength = 250;
            this.txtRemark.Name = "txtRemark";
            this.txtRemark.Size = new Size(511, 24);
            this.txtRemark.TabIndex = 2;
            this.txtRemark.KeyPress += new KeyPressEventHandler(this.txtadd_KeyPress);
            this.txtRemark.Leave += new EventHandler(this.txtRemark_Leave);
            // 
            // PhoneBookMaster
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(1364, 749);
            this.Controls.Add(this.HeaderPanel);
            this.Name = "PhoneBookMaster";
            this.Text = "PhoneBookMaster";
            this.Load += new EventHandler(this.PhoneBookMaster_Load);
            this.HeaderPanel.ResumeLayout(false);
            this.HeaderPanel.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((ISupportInitialize)(this.itemsDataGridView)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
