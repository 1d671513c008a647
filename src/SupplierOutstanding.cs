/*
 * Builds a supplier outstanding report window. On load it fills the supplier and financial-year
 * pickers and prepares a two-table DataSet that includes company details. The generate button asks
 * SupplierVoucherBalanceHelper for one row per supplier and copies those rows into the grid with a
 * serial number. The financial-year picker sets isActiveYear, which generate uses in place of
 * objdal.FYearId when it is above zero. Print and the per-row WhatsApp message both work from what
 * generate last produced, so generate has to run first.
 */
using CrystalDecisions.CrystalReports.Engine;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DataAccessLayer;

namespace MelraRia
{
    public class SupplierOutstanding : Form
    {
        /// <summary>
        /// Id of the year chosen in cbFinancialYear. A value of 0 means none is chosen, and
        /// generate then falls back to objdal.FYearId.
        /// </summary>
        private int isActiveYear;
        private IContainer components = null;
        /// <summary>
        /// Filled from companydtls in the load handler and kept in ds1 as table 1 for printing.
        /// </summary>
        private DataTable CompanyDtls = new DataTable();
        private DataTable OpeningDt = new DataTable();
        /// <summary>
        /// Data source handed to Print. Its table 0 is named SupplierOutstanding and table 1
        /// CompanyDtls, both set up once in the load handler.
        /// </summary>
        private DataSet ds1 = new DataSet();
        /// <summary>
        /// Replaced by a new table on each generate, so after the first run it is no longer the
        /// instance held in ds1. Print copies it across by merging.
        /// </summary>
        private DataTable dtSupplierOutstanding = new DataTable();
        private Panel mainPanel;
        private Panel panelItemControls;
        private Panel panelHeader;
        private Label label1;
        private DataGridView dataGridViewReport;
        private Button btnGenerateReport;
        private Button btnPrint;
        private Label lblName;
        private ComboBox ddlSupplierName;
        private Button btnFirst;
        private Button btnLast;
        private Button btnPrevious;
        private Button btnNext;
        private DataAccessClass objdal = new DataAccessClass();
        private ReportDocument rd = new ReportDocument();
        private ComboBox cbFinancialYear;
        private Label label4;
        private CommonUtility objCU = new CommonUtility();
        private Label lblTotalRecords;
        private Label label13;
        private string sGetString = CommonUtility.sDecrpt;
        private string FYearId = "";
        private string browserName = "";
        private string CpName = "";
        private string SupplierName = "";
        private string str = "";
        private Button btnExportToExcel;
        private string FyearIdAnd = "";

        public SupplierOutstanding()
        {
            this.InitializeComponent();
            this.objdal.SetGridViewFontSize(this.dataGridViewReport);
        }

        private void SupplierOutstanding_Load(object sender, EventArgs e)
        {
            // FYearId starts from objdal's current year, and the financial-year handler overwrites
            // it later.
            this.FYearId = this.objdal.FYearId;
            this.objdal.CreateDtTransationForDataSet();
            try
            {
                this.CpName = DataAccessClass._CName;
                this.label1.Text = this.Text;
                this.bindSupplierName();
                this.objdal.AutoComplete(this.ddlSupplierName, "SELECT Distinct StoreName FROM SupplierMaster");
                this.objdal.bindFinancialYear(this.cbFinancialYear, false);
                this.objdal.GridViewReadOnlyTrueFalse(this.dataGridViewReport, true);
                this.str = "select * from companydtls";
                this.CompanyDtls = this.objdal.GetDataTable(this.str);
                // The order of Add calls matters because each name is set by index 0 or 1 right
                // after its Add. Print later finds the first table by this name.
                this.ds1.Tables.Add(this.dtSupplierOutstanding);
                this.ds1.Tables[0].TableName = "SupplierOutstanding";
                this.ds1.Tables.Add(this.CompanyDtls);
                this.ds1.Tables[1].TableName = "CompanyDtls";
                // browserName is kept for SendSmsOnWhatsApp in the cell-click handler.
                this.browserName = this.objdal.getBrowserName();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void bindSupplierName()
        {
            this.objdal.bindComboBox(this.ddlSupplierName, "StoreId", "StoreName", "SupplierMaster");
        }

        private void btnGenerateReport_Click(object sender, EventArgs e)
        {
            try
            {
                this.dataGridViewReport.Rows.Clear();
                this.dataGridViewReport.Refresh();
                this.dtSupplierOutstanding.Clear();
                this.OpeningDt.Clear();
                // The year argument is isActiveYear as text when a year is picked, and
                // objdal.FYearId otherwise. The supplier argument is the combo's typed or selected
                // text, not a StoreId value.
                this.dtSupplierOutstanding = SupplierVoucherBalanceHelper.GetSupplierOutstandingData(this.objdal, this.isActiveYear > 0 ? this.isActiveYear.ToString() : this.objdal.FYearId, this.ddlSupplierName.Text);
                // Headers are set before rows are added so that the nine values of each row line
                // up with nine columns.
                this.addDataGridHeaders();
                if (this.dtSupplierOutstanding.Rows.Count > 0)
                {
                    int num = 1;
                    foreach (DataRow row in this.dtSupplierOutstanding.Rows)
                    {
                        // The value order must match the column order in addDataGridHeaders. num
                        // gives serial numbers independent of table order, so three rows get SR.NO
                        // 1, 2 and 3 and TOTAL RECORDS shows 3. The last cell holds the literal
                        // WhatsApp text that the SEND ON click handler responds to.
                        this.dataGridViewReport.Rows.Add(num, row["StoreName"].ToString(), row["StoreAdd"].ToString(), row["Contno"].ToString(), row["PurDue"].ToString(), row["OpeningBal"].ToString(), row["Advance"].ToString(), row["total"].ToString(), "WhatsApp");
                        num++;
                    }
                    this.lblTotalRecords.Text = Convert.ToString(this.dtSupplierOutstanding.Rows.Count);
                }
                else
                {
                    MessageBox.Show("No Records Found");
                }
            }
            catch (Exception ex)
            {
            }
        }

        private void addDataGridHeaders()
        {
            // Setting ColumnCount to 9 adds or removes columns only to reach nine, so calling this
            // on every generate does not duplicate columns. The cell-click handler looks cells up
            // by the names set here.
            this.dataGridViewReport.ColumnCount = 9;
            this.dataGridViewReport.Columns[0].Name = "SR.NO";
            this.dataGridViewReport.Columns[1].Name = "STORE NAME";
            this.dataGridViewReport.Columns[2].Name = "ADDRESS";
            this.dataGridViewReport.Columns[3].Name = "CONTACT";
            this.dataGridViewReport.Columns[4].Name = "BILL DUE";
            this.dataGridViewReport.Columns[5].Name = "OPENING BALANCE";
            this.dataGridViewReport.Columns[6].Name = "ADVANCE";
            this.dataGridViewReport.Columns[7].Name = "TOTAL";
            this.dataGridViewReport.Columns[8].Name = "SEND ON";
            this.dataGridViewReport.Columns[0].Width = 65;
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            try
            {
                // Checks the grid rather than the table, so any rows shown from the last generate
                // allow printing.
                if (this.dataGridViewReport.Rows.Count != 0)
                {
                    // ds1's own table is cleared and refilled by Merge because
                    // dtSupplierOutstanding is a different object after generate. Without this
                    // step the report would carry the rows of an earlier run or none at all.
                    this.ds1.Tables["SupplierOutstanding"].Clear();
                    if (this.dtSupplierOutstanding.Rows.Count > 0)
                        this.ds1.Tables["SupplierOutstanding"].Merge(this.dtSupplierOutstanding);
                    else
                        this.ds1.Tables["SupplierOutstanding"].Merge(this.OpeningDt);
                    this.objdal.Print(this.ds1, "SupplierOutstandingRpt.rpt");
                }
                else
                {
                    MessageBox.Show("No Data for printing !");
                }
            }
            catch (Exception ex)
            {
            }
        }

        private void dataGridViewReport_MouseHover(object sender, EventArgs e)
        {
            this.dataGridViewReport.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Escape closes the form, and the key is still passed on to the base handler.
            if (keyData == Keys.Escape)
                this.Close();
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void btnFirst_Click(object sender, EventArgs e)
        {
            try
            {
                // The four paging handlers differ only in the button they hand to GridViewPaging
                // along with sender and e.
                this.objdal.GridViewPaging(this.dataGridViewReport, sender, e, this.btnFirst);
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
                this.objdal.GridViewPaging(this.dataGridViewReport, sender, e, this.btnPrevious);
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
                this.objdal.GridViewPaging(this.dataGridViewReport, sender, e, this.btnNext);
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
                this.objdal.GridViewPaging(this.dataGridViewReport, sender, e, this.btnLast);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void cbFinancialYear_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                this.FYearId = this.objdal.FYearId;
                // Reset first so that a placeholder choice or a failed lookup leaves 0, which
                // makes generate fall back to objdal.FYearId.
                this.isActiveYear = 0;
                // The DataRowView type name shows up as Text when a bound item has no display
                // value yet. That case is handled like the --Select-- placeholder.
                if (this.cbFinancialYear.Text == "--Select--" || this.cbFinancialYear.Text == "System.Data.DataRowView")
                {
                    this.isActiveYear = 0;
                    this.FYearId = "  ";
                }
                else
                {
                    // The start year is read from the first four characters and the end year from
                    // the four starting at index 7, so the item text needs at least 11 characters.
                    // Shorter text throws, the catch shows the message, and isActiveYear stays 0.
                    string startYear = this.cbFinancialYear.Text.Substring(0, 4);
                    string endYear = this.cbFinancialYear.Text.Substring(7, 4);
                    this.str = " select fyearid from FinancialYear where StartDate like '%" + startYear + "%' and EndDate like '%" + endYear + "%'";
                    // The fyearid that matches both years becomes isActiveYear, which generate
                    // then passes on as the year.
                    this.isActiveYear = Convert.ToInt32(this.objCU.getvalue(this.str));
                    this.FYearId = " and pp.FYearId='" + this.isActiveYear.ToString() + "' AND so.FYearId='" + this.isActiveYear.ToString() + "' ";
                    this.FyearIdAnd = " FYearId='" + this.isActiveYear.ToString() + "' ";
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void ddlSupplierName_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only the apostrophe is swallowed; every other key reaches the supplier combo as
            // typed.
            if (e.KeyChar != '\'')
                return;
            e.Handled = true;
        }

        private void dataGridViewReport_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Header-row clicks give row index -1 and row-header clicks give column index -1,
                // and both are ignored.
                if (e.RowIndex == -1)
                    return;
                if (e.ColumnIndex == -1)
                    return;
                if (this.dataGridViewReport.Columns[e.ColumnIndex].Name == "SEND ON")
                {
                    // Cells are read by column name, so these lookups must stay in step with the
                    // names in addDataGridHeaders. The message combines bill due, opening balance
                    // and advance and is signed with CpName from the load handler.
                    string Number = Convert.ToString(this.dataGridViewReport.Rows[e.RowIndex].Cells["CONTACT"].Value);
                    string storeName = Convert.ToString(this.dataGridViewReport.Rows[e.RowIndex].Cells["STORE NAME"].Value);
                    string openingBalance = Convert.ToString(this.dataGridViewReport.Rows[e.RowIndex].Cells["OPENING BALANCE"].Value);
                    string advance = Convert.ToString(this.dataGridViewReport.Rows[e.RowIndex].Cells["ADVANCE"].Value);
                    string billDue = Convert.ToString(this.dataGridViewReport.Rows[e.RowIndex].Cells["BILL DUE"].Value);
                    this.objdal.SendSmsOnWhatsApp(this.browserName, Number, "Dear " + storeName + " Pending Amt is " + billDue + ",Opening Balance " + openingBalance + " and Advance Amt " + advance + " From," + this.CpName);
                }
                this.dataGridViewReport.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            }
            catch (Exception ex)
            {
                // Exceptions here are both recorded through SendExcepToDB and shown with the form
                // title as caption.
                DataAccessClass.SendExcepToDB(ex);
                MessageBox.Show(ex.Message, this.Text);
            }
        }

        private void btnExportToExcel_Click(object sender, EventArgs e)
        {
            // Exports whatever the grid currently shows and passes the form text along.
            this.objdal.ExportGridToExcel(this.dataGridViewReport, this.Text);
        }

        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on an explicit dispose, after which Form
            // releases the controls.
            if (disposing && this.components != null)
                this.components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout that creates and places the controls and wires every handler above. It
        /// also sets the form Text that the load handler copies over label1's initial caption.
        /// </summary>
        private void InitializeComponent()
        {
            this.mainPanel = new Panel();
            this.panelItemControls = new Panel();
            this.lblTotalRecords = new Label();
            this.label13 = new Label();
            this.cbFinancialYear = new ComboBox();
            this.label4 = new Label();
            this.btnFirst = new Button();
            this.btnLast = new Button();
            this.btnPrevious = new Button();
            this.btnNext = new Button();
            this.ddlSupplierName = new ComboBox();
            this.dataGridViewReport = new DataGridView();
            this.btnGenerateReport = new Button();
            this.btnPrint = new Button();
            this.lblName = new Label();
            this.panelHeader = new Panel();
            this.label1 = new Label();
            this.btnExportToExcel = new Button();
            this.mainPanel.SuspendLayout();
            this.panelItemControls.SuspendLayout();
            ((ISupportInitialize)this.dataGridViewReport).BeginInit();
            this.panelHeader.SuspendLayout();
            this.SuspendLayout();
            this.mainPanel.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.mainPanel.Controls.Add((Control)this.panelItemControls);
            this.mainPanel.Controls.Add((Control)this.panelHeader);
            this.mainPanel.Location = new Point(0, 0);
            this.mainPanel.Name = "mainPanel";
            this.mainPanel.Size = new Size(1354, 733);
            this.mainPanel.TabIndex = 2;
            this.panelItemControls.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.panelItemControls.BackColor = Color.WhiteSmoke;
            this.panelItemControls.Controls.Add((Control)this.btnExportToExcel);
            this.panelItemControls.Controls.Add((Control)this.lblTotalRecords);
            this.panelItemControls.Controls.Add((Control)this.label13);
            this.panelItemControls.Controls.Add((Control)this.cbFinancialYear);
            this.panelItemControls.Controls.Add((Control)this.label4);
            this.panelItemControls.Controls.Add((Control)this.btnFirst);
            this.panelItemControls.Controls.Add((Control)this.btnLast);
            this.panelItemControls.Controls.Add((Control)this.btnPrevious);
            this.panelItemControls.Controls.Add((Control)this.btnNext);
            this.panelItemControls.Controls.Add((Control)this.ddlSupplierName);
            this.panelItemControls.Controls.Add((Control)this.dataGridViewReport);
            this.panelItemControls.Controls.Add((Control)this.btnGenerateReport);
            this.panelItemControls.Controls.Add((Control)this.btnPrint);
            this.panelItemControls.Controls.Add((Control)this.lblName);
            this.panelItemControls.Location = new Point(22, 30);
            this.panelItemControls.Name = "panelItemControls";
            this.panelItemControls.Size = new Size(1305, 800);
            this.panelItemControls.TabIndex = 11;
            this.lblTotalRecords.AutoSize = true;
            this.lblTotalRecords.BackColor = Color.Transparent;
            this.lblTotalRecords.Font = new Font("Microsoft Sans Serif", 10f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            this.lblTotalRecords.Location = new Point(443, 526);
            this.lblTotalRecords.Name = "lblTotalRecords";
            this.lblTotalRecords.Size = new Size(17, 17);
            this.lblTotalRecords.TabIndex = 241;
            this.lblTotalRecords.Text = "0";
            this.lblTotalRecords.TextAlign = ContentAlignment.TopRight;
            this.label13.AutoSize = true;
            this.label13.BackColor = Color.Transparent;
            this.label13.Font = new Font("Microsoft Sans Serif", 10f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            this.label13.Location = new Point(295, 526);
            this.label13.Name = "label13";
            this.label13.Size = new Size(149, 17);
            this.label13.TabIndex = 240;
            this.label13.Text = "TOTAL RECORDS :";
            this.cbFinancialYear.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbFinancialYear.FlatStyle = FlatStyle.Flat;
            this.cbFinancialYear.Font = new Font("Microsoft Sans Serif", 14f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.cbFinancialYear.ForeColor = Color.Black;
            this.cbFinancialYear.FormattingEnabled = true;
            this.cbFinancialYear.Location = new Point(586, 10);
            this.cbFinancialYear.Name = "cbFinancialYear";
            this.cbFinancialYear.Size = new Size(270, 32);
            this.cbFinancialYear.TabIndex = 238;
            this.cbFinancialYear.TabStop = false;
            this.cbFinancialYear.SelectedIndexChanged += new EventHandler(this.cbFinancialYear_SelectedIndexChanged);
            this.label4.AutoSize = true;
            this.label4.Font = new Font("Microsoft Sans Serif", 12f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.label4.ForeColor = Color.Black;
            this.label4.Location = new Point(415, 14);
            this.label4.Name = "label4";
            this.label4.Size = new Size(142, 20);
            this.label4.TabIndex = 239;
            this.label4.Text = "FINANCIAL YEAR";
            this.btnFirst.Anchor = AnchorStyles.Top;
            this.btnFirst.BackColor = Color.FromArgb(byte.MaxValue, 128, byte.MaxValue);
            this.btnFirst.FlatStyle = FlatStyle.Flat;
            this.btnFirst.Font = new Font("Microsoft Sans Serif", 7f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.btnFirst.ForeColor = SystemColors.ControlText;
            this.btnFirst.Location = new Point(582, 524);
            this.btnFirst.Name = "btnFirst";
            this.btnFirst.Size = new Size(86, 23);
            this.btnFirst.TabIndex = 235;
            this.btnFirst.Text = "&FIRST";
            this.btnFirst.UseVisualStyleBackColor = false;
            this.btnFirst.Click += new EventHandler(this.btnFirst_Click);
            this.btnLast.Anchor = AnchorStyles.Top;
            this.btnLast.BackColor = Color.FromArgb(byte.MaxValue, 128, byte.MaxValue);
            this.btnLast.FlatStyle = FlatStyle.Flat;
            this.btnLast.Font = new Font("Microsoft Sans Serif", 7f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.btnLast.ForeColor = SystemColors.ControlText;
            this.btnLast.Location = new Point(943, 524);
            this.btnLast.Name = "btnLast";
            this.btnLast.Size = new Size(86, 23);
            this.btnLast.TabIndex = 234;
            this.btnLast.Text = "&LAST";
            this.btnLast.UseVisualStyleBackColor = false;
            this.btnLast.Click += new EventHandler(this.btnLast_Click);
            this.btnPrevious.Anchor = AnchorStyles.Top;
            this.btnPrevious.BackColor = Color.FromArgb(byte.MaxValue, 128, byte.MaxValue);
            this.btnPrevious.FlatStyle = FlatStyle.Flat;
            this.btnPrevious.Font = new Font("Microsoft Sans Serif", 7f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.btnPrevious.ForeColor = SystemColors.ControlText;
            this.btnPrevious.Location = new Point(692, 524);
            this.btnPrevious.Name = "btnPrevious";
            this.btnPrevious.Size = new Size(86, 23);
            this.btnPrevious.TabIndex = 233;
            this.btnPrevious.Text = "&PRE";
            this.btnPrevious.UseVisualStyleBackColor = false;
            this.btnPrevious.Click += new EventHandler(this.btnPrevious_Click);
            this.btnNext.Anchor = AnchorStyles.Top;
            this.btnNext.BackColor = Color.FromArgb(byte.MaxValue, 128, byte.MaxValue);
            this.btnNext.FlatStyle = FlatStyle.Flat;
            this.btnNext.Font = new Font("Microsoft Sans Serif", 7f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.btnNext.ForeColor = SystemColors.ControlText;
            this.btnNext.Location = new Point(825, 524);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new Size(86, 23);
            this.btnNext.TabIndex = 232;
            this.btnNext.Text = "N&EXT";
            this.btnNext.UseVisualStyleBackColor = false;
            this.btnNext.Click += new EventHandler(this.btnNext_Click);
            this.ddlSupplierName.Anchor = AnchorStyles.Top;
            this.ddlSupplierName.Font = new Font("Microsoft Sans Serif", 14.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.ddlSupplierName.FormattingEnabled = true;
            this.ddlSupplierName.Location = new Point(586, 51);
            this.ddlSupplierName.Name = "ddlSupplierName";
            this.ddlSupplierName.Size = new Size(270, 32);
            this.ddlSupplierName.TabIndex = 32;
            this.ddlSupplierName.KeyPress += new KeyPressEventHandler(this.ddlSupplierName_KeyPress);
            this.dataGridViewReport.AllowUserToAddRows = false;
            this.dataGridViewReport.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.dataGridViewReport.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridViewReport.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewReport.Location = new Point(67, 138);
            this.dataGridViewReport.Name = "dataGridViewReport";
            this.dataGridViewReport.ReadOnly = true;
            this.dataGridViewReport.Size = new Size(1172, 367);
            this.dataGridViewReport.TabIndex = 31;
            this.dataGridViewReport.CellClick += new DataGridViewCellEventHandler(this.dataGridViewReport_CellClick);
            this.dataGridViewReport.MouseHover += new EventHandler(this.dataGridViewReport_MouseHover);
            this.btnGenerateReport.Anchor = AnchorStyles.Top;
            this.btnGenerateReport.BackColor = Color.Teal;
            this.btnGenerateReport.FlatStyle = FlatStyle.Flat;
            this.btnGenerateReport.Font = new Font("Microsoft Sans Serif", 12.75f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            this.btnGenerateReport.ForeColor = SystemColors.HighlightText;
            this.btnGenerateReport.Location = new Point(428, 95);
            this.btnGenerateReport.Name = "btnGenerateReport";
            this.btnGenerateReport.Size = new Size(161, 35);
            this.btnGenerateReport.TabIndex = 28;
            this.btnGenerateReport.Text = "GENERATE REPORT";
            this.btnGenerateReport.UseVisualStyleBackColor = false;
            this.btnGenerateReport.Click += new EventHandler(this.btnGenerateReport_Click);
            this.btnPrint.Anchor = AnchorStyles.Top;
            this.btnPrint.BackColor = Color.Teal;
            this.btnPrint.FlatStyle = FlatStyle.Flat;
            this.btnPrint.Font = new Font("Microsoft Sans Serif", 12.75f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            this.btnPrint.ForeColor = SystemColors.HighlightText;
            this.btnPrint.Location = new Point(608, 95);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new Size(155, 35);
            this.btnPrint.TabIndex = 29;
            this.btnPrint.Text = "PRINT";
            this.btnPrint.UseVisualStyleBackColor = false;
            this.btnPrint.Click += new EventHandler(this.btnPrint_Click);
            this.lblName.Anchor = AnchorStyles.Top;
            this.lblName.AutoSize = true;
            this.lblName.BackColor = Color.Transparent;
            this.lblName.Font = new Font("Microsoft Sans Serif", 10f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            this.lblName.Location = new Point(426, 60);
            this.lblName.Name = "lblName";
            this.lblName.Size = new Size(131, 17);
            this.lblName.TabIndex = 30;
            this.lblName.Text = "SUPPLIER NAME";
            this.panelHeader.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.panelHeader.BackColor = Color.Teal;
            this.panelHeader.Controls.Add((Control)this.label1);
            this.panelHeader.ForeColor = SystemColors.HighlightText;
            this.panelHeader.Location = new Point(0, 0);
            this.panelHeader.Name = "panelHeader";
            this.panelHeader.Size = new Size(1354, 758);
            this.panelHeader.TabIndex = 2;
            this.label1.Anchor = AnchorStyles.Top;
            this.label1.AutoSize = true;
            this.label1.BackColor = Color.Transparent;
            this.label1.Font = new Font("Microsoft Sans Serif", 14.25f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            this.label1.Location = new Point(507, 3);
            this.label1.Name = "label1";
            this.label1.Size = new Size(350, 24);
            this.label1.TabIndex = 3;
            this.label1.Text = "SUPPLIER OUTSTANDING REPORT";
            this.label1.TextAlign = ContentAlignment.MiddleCenter;
            this.btnExportToExcel.Anchor = AnchorStyles.Top;
            this.btnExportToExcel.BackColor = Color.Teal;
            this.btnExportToExcel.FlatStyle = FlatStyle.Flat;
            this.btnExportToExcel.Font = new Font("Microsoft Sans Serif", 12.75f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            this.btnExportToExcel.ForeColor = SystemColors.HighlightText;
            this.btnExportToExcel.Location = new Point(778, 94);
            this.btnExportToExcel.Name = "btnExportToExcel";
            this.btnExportToExcel.Size = new Size(127, 36);
            this.btnExportToExcel.TabIndex = 242;
            this.btnExportToExcel.Text = "&EXPORT";
            this.btnExportToExcel.UseVisualStyleBackColor = false;
            this.btnExportToExcel.Click += new EventHandler(this.btnExportToExcel_Click);
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(1354, 733);
            this.Controls.Add((Control)this.mainPanel);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SupplierOutstanding";
            this.ShowIcon = false;
            this.Text = "Supplier Outstanding Report";
            this.WindowState = FormWindowState.Maximized;
            this.Load += new EventHandler(this.SupplierOutstanding_Load);
            this.mainPanel.ResumeLayout(false);
            this.panelItemControls.ResumeLayout(false);
            this.panelItemControls.PerformLayout();
            ((ISupportInitialize)this.dataGridViewReport).EndInit();
            this.panelHeader.ResumeLayout(false);
            this.panelHeader.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
