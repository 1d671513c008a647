/*
 * A Windows Forms report screen lists sold product lines (name, quantity, unit, rate) from the
 * bill and billdtls tables, filtered by date range, product, or both, as chosen by three radio
 * buttons. Load fills the product and financial-year combo boxes and prepares the shared query
 * table in objdal. Generate builds one SQL string from the current filter mode and binds the
 * result to the grid. Print needs a non-empty grid, then rebuilds the same filter as a second
 * query next to a company-details query and hands both to objdal.Print. Every query ends with
 * DataAccessClass.FyearIdValue, so the financial-year choice narrows all results.
 */
namespace MelraRia
{
    using CrystalDecisions.CrystalReports.Engine;
    using CrystalDecisions.Shared;
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Globalization;
    using System.Windows.Forms;

    public class ProductSalesRpt : Form
    {
        private IContainer components;
        private Panel mainPanel;
        private Panel panelHeader;
        private Panel panelItemControls;
        private Button btnPrint;
        private Button btnGenerateReport;
        private RadioButton rbtdn;
        private RadioButton rbtd;
        private RadioButton rbtn;
        private DateTimePicker dateTimePickerToDate;
        private DateTimePicker dateTimePickerFromDate;
        private Button btnNext;
        private DataGridView dataGridViewReport;
        private Label lblName;
        private Label lblToDate;
        private Label lblFromDate;
        private Label label1;
        private Label lblTotalRecords;
        private Label label13;
        private Button btnFirst;
        private Button btnLast;
        private Button btnPrevious;
        private Button btnExportToExcel;
        private ComboBox cbFinancialYear;
        private Label label8;
        private ComboBox txtCustomerName;
        /// <summary>
        /// Escape closes the form from any focused control; the key is still passed to the base
        /// handler afterwards.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Escape)
            {
                this.Close();
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
        /// <summary>
        /// Holds the most recent result of Generate, which stays bound to the grid until the next
        /// run.
        /// </summary>
        DataTable dt = new DataTable();
        DataAccessLayer.DataAccessClass objdal = new DataAccessLayer.DataAccessClass();
        private ReportDocument rd = new ReportDocument();

        String sGetString = CommonUtility.sDecrpt;
        string FYearId = "";
        /// <summary>  
        /// Constructor  
        /// </summary>  
        public ProductSalesRpt()
        {
            InitializeComponent();
            objdal.SetGridViewFontSize(dataGridViewReport);
        }
        /// <summary>
        /// Shows or hides the date and product inputs for whichever filter radio button is checked,
        /// and moves focus to the first input that mode needs. If none of the three is checked,
        /// nothing changes. Date-only hides the product input, product-only hides both date
        /// pickers, and date-and-product shows all of them.
        /// </summary>
        void visibility()
        {
            try
            {
                if (rbtdn.Checked == true)
                {
                    lblFromDate.Visible = true;
                    lblToDate.Visible = true;
                    dateTimePickerFromDate.Visible = true;
                    dateTimePickerToDate.Visible = true;

                    lblName.Visible = true;
                    txtCustomerName.Visible = true;
                    dateTimePickerFromDate.Focus();
                }
                else if (rbtd.Checked == true)
                {
                    lblFromDate.Visible = true;
                    lblToDate.Visible = true;
                    dateTimePickerFromDate.Visible = true;
                    dateTimePickerToDate.Visible = true;

                    lblName.Visible = false;
                    txtCustomerName.Visible = false;
                    dateTimePickerFromDate.Focus();
                }

                else if (rbtn.Checked == true)
                {
                    lblFromDate.Visible = false;
                    lblToDate.Visible = false;
                    dateTimePickerFromDate.Visible = false;
                    dateTimePickerToDate.Visible = false;

                    lblName.Visible = true;
                    txtCustomerName.Visible = true;
                    txtCustomerName.Focus();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        #region "Form Controll"
        /// <summary>
        /// Form Load Event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ProductSalesRpt_Load(object sender, EventArgs e)
        {
            try
            {
                // The header label takes the form's caption, so changing the form Text also
                // changes the heading.
                label1.Text = this.Text;
                this.FYearId = objdal.FYearId;
                // rbtd starts checked from the designer, so the first call shows the date pickers
                // and hides the product input.
                visibility();
                objdal.bindComboBox(txtCustomerName, "Id", "itemname", "productdtls");
                objdal.AutoComplete(txtCustomerName, "SELECT Distinct itemname FROM productdtls where Flag='A'");
                // Selects the first entry of the bound list. With no items, this throws, the catch
                // shows the message, and the remaining setup steps are skipped, including the
                // shared query table that Print clears.
                txtCustomerName.SelectedIndex = 0;
                objdal.CreateDtTransationForDataSet();
                objdal.bindFinancialYear(cbFinancialYear);
                objdal.GridViewReadOnlyTrueFalse(dataGridViewReport, true);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        #endregion
        private void btnGenerateReport_Click(object sender, EventArgs e)
        {
            // The grid is cleared before validation, so a rejected date range or an empty result
            // leaves no stale rows on screen.
            dataGridViewReport.DataSource = null;
            dataGridViewReport.Refresh();
            string fromdate;
            string todate;
            fromdate = this.dateTimePickerFromDate.Text;
            todate = this.dateTimePickerToDate.Text;
            // Both pickers are read back through their display text in the current culture. The
            // from-not-after-to check runs in every mode, even product-only, where the pickers are
            // hidden but still hold values.
            DateTime fdate = Convert.ToDateTime(fromdate);
            DateTime tdate = Convert.ToDateTime(todate);
            if (fdate > tdate)
            {
                MessageBox.Show("Please enter valid dates !");
                return;
            }

            String sqlQuery;
            if (rbtdn.Checked == true)
            {
                // "--Select--" and empty text both count as no product. In this mode, either one
                // stops the run with a prompt.
                if (txtCustomerName.Text != String.Empty && txtCustomerName.Text != "--Select--")
                {
                    // Dates go in as invariant dd/MM/yyyy text and are read back with
                    // SQL style 103 (dd/mm/yyyy).
                    // BETWEEN is inclusive and billdate is cast to date, so equal from and to
                    // dates return that one whole day.
                    sqlQuery = "select bd.Itemname AS PRODUCT_NAME,bd.qty AS QTY, bd.UOM,bd.PricePerUnit AS RATE from bill b inner join billdtls bd on b.BillNo=bd.BillNo " +
                                  " where  CAST(b.billdate as date) between CONVERT(CHAR(23),CONVERT(DATETIME,'" + fdate.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture) + "',103),121) " +
                                  "and CONVERT(CHAR(23),CONVERT(DATETIME,'" + tdate.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture) + "',103),121) AND b.flag='A' and Bd.Flag='A' " +
                                  " and bd.itemname=N'" + txtCustomerName.Text.Trim().Replace("'", "''") + "' " + DataAccessLayer.DataAccessClass.FyearIdValue + "";
                }
                else
                {
                    MessageBox.Show("Please select Product name");
                    return;
                }
            }
            else if (rbtd.Checked == true)
            {
                sqlQuery = " select bd.Itemname AS PRODUCT_NAME,bd.qty AS QTY, bd.UOM,bd.PricePerUnit AS RATE from bill b inner join billdtls bd on b.BillNo=bd.BillNo where  CAST(b.billdate as date) between CONVERT(CHAR(23),CONVERT(DATETIME,'" + fdate.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture) + "',103),121)" +
                                    " and CONVERT(CHAR(23),CONVERT(DATETIME,'" + tdate.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture) + "',103),121) AND b.flag='A' and Bd.Flag='A'  " + DataAccessLayer.DataAccessClass.FyearIdValue + "";
            }
            else
            if (txtCustomerName.Text != String.Empty && txtCustomerName.Text != "--Select--")
            {
            sqlQuery = "select bd.Itemname AS PRODUCT_NAME,bd.qty AS QTY, bd.UOM,bd.PricePerUnit AS RATE from bill b inner join billdtls bd on b.BillNo=bd.BillNo " +
                             " where b.flag='A' and Bd.Flag='A' " +
                             " and bd.itemname=N'" + txtCustomerName.Text.Trim().Replace("'", "''") + "' " + DataAccessLayer.DataAccessClass.FyearIdValue + "";
            }
            else

                sqlQuery = "select bd.Itemname AS PRODUCT_NAME,bd.qty AS QTY, bd.UOM,bd.PricePerUnit AS RATE from bill b inner join billdtls bd on b.BillNo=bd.BillNo " +
                             " where b.flag='A' and Bd.Flag='A' " +
                              " " + DataAccessLayer.DataAccessClass.FyearIdValue + "";


            // Each branch that reaches this line has assigned sqlQuery. The date-and-product
            // branch returns early instead of reaching here without a product.
            dt = objdal.GetDataTable(sqlQuery);
            if (dt.Rows.Count > 0)
            {
                dataGridViewReport.DataSource = dt;
                dataGridViewReport.Refresh();
                // The count label is updated only when rows come back. On an empty result, it
                // keeps the previous count while the grid is empty.
                lblTotalRecords.Text = Convert.ToString(dt.Rows.Count);
            }
            else
                MessageBox.Show("No Records Found");

        }

   

        /// <summary>
        /// Printing works from the current form inputs, not from the rows shown. It rebuilds the
        /// filter from the radio buttons, product and dates, so changing them after Generate prints
        /// a different selection. AllowUserToAddRows is off, so the row check counts only data
        /// rows.
        /// </summary>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            try
            {
                if (dataGridViewReport.Rows.Count != 0)
                {
                    string fromdate;
                    string todate;
                    fromdate = this.dateTimePickerFromDate.Text;
                    todate = this.dateTimePickerToDate.Text;
                    DateTime fdate = Convert.ToDateTime(fromdate);
                    DateTime tdate = Convert.ToDateTime(todate);
                    if (fdate > tdate)
                    {
                        MessageBox.Show("Please enter valid dates !");
                        return;
                    }
                    // The shared query table from Load is emptied first, so each print sends
                    // exactly two entries: CompanyDtls, then dtProduct.
                    objdal.dtTransactionForDataSet.Clear();
                    String sqlQuery;
                    string tableName = string.Empty;
                    tableName = "CompanyDtls";
                    sqlQuery = "SELECT * FROM CompanyDtls ";
                    objdal.dtTransactionForDataSet.Rows.Add(tableName, sqlQuery);
                    if (rbtdn.Checked == true)
                    {
                        if (txtCustomerName.Text != String.Empty && txtCustomerName.Text != "--Select--")
                        {
                        // Same filter as in Generate, but each date string is converted straight
                        // to date with style 103. Because billdate is cast to date, the range is
                        // inclusive of both end days.
                        sqlQuery = "select bd.Itemname AS PRODUCT_NAME,bd.qty AS QTY, bd.UOM,bd.PricePerUnit AS RATE from bill b inner join billdtls bd on b.BillNo=bd.BillNo " +
                                     "where cast( b.Billdate as date) between Convert(date,'" + fdate.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture) + "',103) and Convert(date,'" + tdate.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture) + "',103) AND b.flag='A' and Bd.Flag='A' " +
                                     "and bd.itemname=N'" + txtCustomerName.Text.Trim().Replace("'", "''") + "' " + DataAccessLayer.DataAccessClass.FyearIdValue + "";
                        }
                        else
                        {
                            MessageBox.Show("Please select Product name");
                            return;
                        }
                    }
                    else
                    if (rbtd.Checked == true)
                    {
                        sqlQuery = " select bd.Itemname AS PRODUCT_NAME,bd.qty AS QTY, bd.UOM,bd.PricePerUnit AS RATE from bill b inner join billdtls bd on b.BillNo=bd.BillNo " +
                                        "where cast( b.Billdate as date) between Convert(date,'" + fdate.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture) + "',103) and Convert(date,'" + tdate.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture) + "',103) AND b.flag='A' and Bd.Flag='A' " + DataAccessLayer.DataAccessClass.FyearIdValue + "";
                    }
                    else
                    if (txtCustomerName.Text != String.Empty && txtCustomerName.Text != "--Select--")
                    {
                    sqlQuery = "select bd.Itemname AS PRODUCT_NAME,bd.qty AS QTY, bd.UOM,bd.PricePerUnit AS RATE from bill b inner join billdtls bd on b.BillNo=bd.BillNo " +
                                     "where b.flag='A' and Bd.Flag='A' " +
                                     "and bd.itemname=N'" + txtCustomerName.Text.Trim().Replace("'", "''") + "' " + DataAccessLayer.DataAccessClass.FyearIdValue + "";
                    }
                    else
                        sqlQuery = "select bd.Itemname AS PRODUCT_NAME,bd.qty AS QTY, bd.UOM,bd.PricePerUnit AS RATE from bill b inner join billdtls bd on b.BillNo=bd.BillNo " +
                                     "where b.flag='A' and Bd.Flag='A' " +
                                      DataAccessLayer.DataAccessClass.FyearIdValue + "";

                    tableName = "dtProduct";
                    objdal.dtTransactionForDataSet.Rows.Add(tableName, sqlQuery);

                    // Runs every queued query and returns one DataSet, which the SaleReport.rpt
                    // print call consumes.
                    DataSet ds = objdal.GetDataSet(objdal.dtTransactionForDataSet);
                   
                 
                    objdal.Print(ds, "SaleReport.rpt");
                }
                else
                {
                    MessageBox.Show("No Data for printing !");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void txtCustomerName_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (txtCustomerName.SelectionStart == 0)
            {
                e.KeyChar = char.ToUpper(e.KeyChar);
            }

            if (e.KeyChar == '\'')
            {
                e.Handled = true;
            }
            return;
        }

        private void txtCustomerName_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                SendKeys.Send("{TAB}");
            }
        }

        private void rbtdn_CheckedChanged(object sender, EventArgs e)
        {
            visibility();
        }

        private void rbtd_CheckedChanged(object sender, EventArgs e)
        {
            visibility();
        }

        private void rbtn_CheckedChanged(object sender, EventArgs e)
        {
            visibility();
        }

        private void dateTimePickerFromDate_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                SendKeys.Send("{TAB}");
            }
        }

        private void dateTimePickerToDate_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                SendKeys.Send("{TAB}");
            }
        }


        private void dataGridViewReport_CellClick(object sender, DataGridViewCellEventArgs e)
        {
        }

        /// <summary>
        /// Hovering switches the grid to whole-row selection, so clicks highlight full rows from
        /// then on.
        /// </summary>
        private void dataGridViewReport_MouseHover(object sender, EventArgs e)
        {
            dataGridViewReport.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
        }

        /// <summary>
        /// Each paging button passes itself to GridViewPaging, which uses it to pick the direction.
        /// Any exception is shown in a message box instead of escaping the click.
        /// </summary>
        private void btnFirst_Click(object sender, EventArgs e)
        {
            try
            {
                objdal.GridViewPaging(dataGridViewReport, sender, e, this.btnFirst);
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
                objdal.GridViewPaging(dataGridViewReport, sender, e, this.btnPrevious);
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
                objdal.GridViewPaging(dataGridViewReport, sender, e, this.btnNext);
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
                objdal.GridViewPaging(dataGridViewReport, sender, e, this.btnLast);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Passes the aliases "b." and "bd.", which match the bill and billdtls aliases used in
        /// every query built here.
        /// </summary>
        private void cbFinancialYear_SelectedIndexChanged(object sender, EventArgs e)
        {
            objdal.GetFYearIdQuery(cbFinancialYear, "b.", "bd.");
        }

        private void label8_Click(object sender, EventArgs e)
        {

        }

        private void panelItemControls_Paint(object sender, PaintEventArgs e)
        {

        }

        /// <summary>
        /// Wired to the product combo's KeyPress. It swallows typed single quotes.
        /// </summary>
        private void txtCustomerName_KeyPress_1(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\'')
            {
                e.Handled = true;
            }
            return;
        }

        /// <summary>
        /// Exports whatever rows the grid currently shows, using the form caption as the title
        /// argument.
        /// </summary>
        private void btnExportToExcel_Click(object sender, EventArgs e)
        {
            objdal.ExportGridToExcel(dataGridViewReport, this.Text);
        }
        /// <summary>
        /// Disposes the designer container, then the base form with its child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the control tree: panelItemControls holds all filter inputs, buttons and the
        /// grid, while panelHeader holds the title label. Layout is suspended until every property
        /// is set and resumed at the end. The product combo is a DropDownList, so its Text only
        /// ever comes from bound items. rbtd is the checked default, and each radio button's
        /// CheckedChanged re-runs visibility.
        /// </summary>
        private void InitializeComponent()
        {
            this.mainPanel = new Panel();
            this.panelItemControls = new Panel();
            this.btnExportToExcel = new Button();
            this.lblTotalRecords = new Label();
            this.label13 = new Label();
            this.txtCustomerName = new ComboBox();
            this.cbFinancialYear = new ComboBox();
            this.label8 = new Label();
            this.btnFirst = new Button();
            this.btnLast = new Button();
            this.btnPrevious = new Button();
            this.btnNext = new Button();
            this.dataGridViewReport = new DataGridView();
            this.rbtn = new RadioButton();
            this.btnPrint = new Button();
            this.rbtd = new RadioButton();
            this.btnGenerateReport = new Button();
            this.rbtdn = new RadioButton();
            this.lblName = new Label();
            this.dateTimePickerFromDate = new DateTimePicker();
            this.dateTimePickerToDate = new DateTimePicker();
            this.lblToDate = new Label();
            this.lblFromDate = new Label();
            this.panelHeader = new Panel();
            this.label1 = new Label();
            this.mainPanel.SuspendLayout();
            this.panelItemControls.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewReport)).BeginInit();
            this.panelHeader.SuspendLayout();
            base.SuspendLayout();
            this.mainPanel.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
            this.mainPanel.Controls.Add(this.panelItemControls);
            this.mainPanel.Controls.Add(this.panelHeader);
            this.mainPanel.Location = new Point(0, 0);
            this.mainPanel.Name = "mainPanel";
            this.mainPanel.Size = new Size(1370, 749);
            this.mainPanel.TabIndex = 0;
            this.panelItemControls.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
            this.panelItemControls.BackColor = Color.WhiteSmoke;
            this.panelItemControls.Controls.Add(this.btnExportToExcel);
            this.panelItemControls.Controls.Add(this.lblTotalRecords);
            this.panelItemControls.Controls.Add(this.label13);
            this.panelItemControls.Controls.Add(this.txtCustomerName);
            this.panelItemControls.Controls.Add(this.cbFinancialYear);
            this.panelItemControls.Controls.Add(this.label8);
            this.panelItemControls.Controls.Add(this.btnFirst);
            this.panelItemControls.Controls.Add(this.btnLast);
            this.panelItemControls.Controls.Add(this.btnPrevious);
            this.panelItemControls.Controls.Add(this.btnNext);
            this.panelItemControls.Controls.Add(this.dataGridViewReport);
            this.panelItemControls.Controls.Add(this.rbtn);
            this.panelItemControls.Controls.Add(this.btnPrint);
            this.panelItemControls.Controls.Add(this.rbtd);
            this.panelItemControls.Controls.Add(this.btnGenerateReport);
            this.panelItemControls.Controls.Add(this.rbtdn);
            this.panelItemControls.Controls.Add(this.lblName);
            this.panelItemControls.Controls.Add(this.dateTimePickerFromDate);
            this.panelItemControls.Controls.Add(this.dateTimePickerToDate);
            this.panelItemControls.Controls.Add(this.lblToDate);
            this.panelItemControls.Controls.Add(this.lblFromDate);
            this.panelItemControls.Location = new Point(34, 38);
            this.panelItemControls.Name = "panelItemControls";
            this.panelItemControls.Size = new Size(1303, 770);
            this.panelItemControls.TabIndex = 0;
            this.panelItemControls.Paint += new PaintEventHandler(this.panelItemControls_Paint);
            this.btnExportToExcel.Anchor = AnchorStyles.Top;
            this.btnExportToExcel.BackColor = Color.Teal;
            this.btnExportToExcel.FlatStyle = FlatStyle.Flat;
            this.btnExportToExcel.Font = new Font("Microsoft Sans Serif", 12.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.btnExportToExcel.ForeColor = SystemColors.HighlightText;
            this.btnExportToExcel.Location = new Point(812, 0x8b);
            this.btnExportToExcel.Name = "btnExportToExcel";
            this.btnExportToExcel.Size = new Size(0x7f, 0x23);
            this.btnExportToExcel.TabIndex = 230;
            this.btnExportToExcel.Text = "&EXPORT";
            this.btnExportToExcel.UseVisualStyleBackColor = false;
            this.btnExportToExcel.Click += new EventHandler(this.btnExportToExcel_Click);
            this.lblTotalRecords.AutoSize = true;
            this.lblTotalRecords.BackColor = Color.Transparent;
            this.lblTotalRecords.Font = new Font("Microsoft Sans Serif", 10f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.lblTotalRecords.Location = new Point(0x1c7, 0x22d);
            this.lblTotalRecords.Name = "lblTotalRecords";
            this.lblTotalRecords.Size = new Size(0x11, 0x11);
            this.lblTotalRecords.TabIndex = 0xe5;
            this.lblTotalRecords.Text = "0";
            this.lblTotalRecords.TextAlign = ContentAlignment.TopRight;
            this.label13.AutoSize = true;
            this.label13.BackColor = Color.Transparent;
            this.label13.Font = new Font("Microsoft Sans Serif", 10f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.label13.Location = new Point(0x133, 0x22d);
            this.label13.Name = "label13";
            this.label13.Size = new Size(0x95, 0x11);
            this.label13.TabIndex = 0xe4;
            this.label13.Text = "TOTAL RECORDS :";
            this.txtCustomerName.DropDownStyle = ComboBoxStyle.DropDownList;
            this.txtCustomerName.Font = new Font("Microsoft Sans Serif", 11f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.txtCustomerName.FormattingEnabled = true;
            this.txtCustomerName.Location = new Point(840, 0x61);
            this.txtCustomerName.Name = "txtCustomerName";
            this.txtCustomerName.Size = new Size(0xb7, 0x1a);
            this.txtCustomerName.TabIndex = 0xe3;
            this.txtCustomerName.KeyPress += new KeyPressEventHandler(this.txtCustomerName_KeyPress_1);
            this.cbFinancialYear.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbFinancialYear.FlatStyle = FlatStyle.Flat;
            this.cbFinancialYear.Font = new Font("Microsoft Sans Serif", 14f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.cbFinancialYear.ForeColor = Color.Black;
            this.cbFinancialYear.FormattingEnabled = true;
            this.cbFinancialYear.Location = new Point(0x25f, 0x2e);
            this.cbFinancialYear.Name = "cbFinancialYear";
            this.cbFinancialYear.Size = new Size(0xe7, 0x20);
            this.cbFinancialYear.TabIndex = 0xe1;
            this.cbFinancialYear.TabStop = false;
            this.cbFinancialYear.SelectedIndexChanged += new EventHandler(this.cbFinancialYear_SelectedIndexChanged);
            this.label8.AutoSize = true;
            this.label8.Font = new Font("Microsoft Sans Serif", 12f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label8.ForeColor = Color.Black;
            this.label8.Location = new Point(380, 0x34);
            this.label8.Name = "label8";
            this.label8.Size = new Size(0x8e, 20);
            this.label8.TabIndex = 0xe2;
            this.label8.Text = "FINANCIAL YEAR";
            this.label8.Click += new EventHandler(this.label8_Click);
            this.btnFirst.Anchor = AnchorStyles.Top;
            this.btnFirst.BackColor = Color.FromArgb(0xff, 0x80, 0xff);
            this.btnFirst.FlatStyle = FlatStyle.Flat;
            this.btnFirst.Font = new Font("Microsoft Sans Serif", 7f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.btnFirst.ForeColor = SystemColors.ControlText;
            this.btnFirst.Location = new Point(0x25b, 0x22b);
            this.btnFirst.Name = "btnFirst";
            this.btnFirst.Size = new Size(0x56, 0x17);
            this.btnFirst.TabIndex = 0xcb;
            this.btnFirst.Text = "&FIRST";
            this.btnFirst.UseVisualStyleBackColor = false;
            this.btnFirst.Click += new EventHandler(this.btnFirst_Click);
            this.btnLast.Anchor = AnchorStyles.Top;
            this.btnLast.BackColor = Color.FromArgb(0xff, 0x80, 0xff);
            this.btnLast.FlatStyle = FlatStyle.Flat;
            this.btnLast.Font = new Font("Microsoft Sans Serif", 7f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.btnLast.ForeColor = SystemColors.ControlText;
            this.btnLast.Location = new Point(0x3c4, 0x22b);
            this.btnLast.Name = "btnLast";
            this.btnLast.Size = new Size(0x56, 0x17);
            this.btnLast.TabIndex = 0xca;
            this.btnLast.Text = "&LAST";
            this.btnLast.UseVisualStyleBackColor = false;
            this.btnLast.Click += new EventHandler(this.btnLast_Click);
            this.btnPrevious.Anchor = AnchorStyles.Top;
            this.btnPrevious.BackColor = Color.FromArgb(0xff, 0x80, 0xff);
            this.btnPrevious.FlatStyle = FlatStyle.Flat;
            this.btnPrevious.Font = new Font("Microsoft Sans Serif", 7f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.btnPrevious.ForeColor = SystemColors.ControlText;
            this.btnPrevious.Location = new Point(0x2c9, 0x22b);
            this.btnPrevious.Name = "btnPrevious";
            this.btnPrevious.Size = new Size(0x56, 0x17);
            this.btnPrevious.TabIndex = 0xc9;
            this.btnPrevious.Text = "&PRE";
            this.btnPrevious.UseVisualStyleBackColor = false;
            this.btnPrevious.Click += new EventHandler(this.btnPrevious_Click);
            this.btnNext.Anchor = AnchorStyles.Top;
            this.btnNext.BackColor = Color.FromArgb(0xff, 0x80, 0xff);
            this.btnNext.FlatStyle = FlatStyle.Flat;
            this.btnNext.Font = new Font("Microsoft Sans Serif", 7f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.btnNext.ForeColor = SystemColors.ControlText;
            this.btnNext.Location = new Point(0x34e, 0x22b);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new Size(0x56, 0x17);
            this.btnNext.TabIndex = 0xc8;
            this.btnNext.Text = "N&EXT";
            this.btnNext.UseVisualStyleBackColor = false;
            this.btnNext.Click += new EventHandler(this.btnNext_Click);
            this.dataGridViewReport.AllowUserToAddRows = false;
            this.dataGridViewReport.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
            this.dataGridViewReport.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridViewReport.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewReport.Location = new Point(60, 0xba);
            this.dataGridViewReport.Name = "dataGridViewReport";
            this.dataGridViewReport.ReadOnly = true;
            this.dataGridViewReport.Size = new Size(0x499, 0x15f);
            this.dataGridViewReport.TabIndex = 5;
            this.dataGridViewReport.CellClick += new DataGridViewCellEventHandler(this.dataGridViewReport_CellClick);
            this.dataGridViewReport.MouseHover += new EventHandler(this.dataGridViewReport_MouseHover);
            this.rbtn.Anchor = AnchorStyles.Top;
            this.rbtn.AutoSize = true;
            this.rbtn.Location = new Point(0x30e, 12);
            this.rbtn.Name = "rbtn";
            this.rbtn.Size = new Size(0x70, 0x11);
            this.rbtn.TabIndex = 0x1d;
            this.rbtn.Text = "&PRODUCT NAME";
            this.rbtn.UseVisualStyleBackColor = true;
            this.rbtn.CheckedChanged += new EventHandler(this.rbtn_CheckedChanged);
            this.btnPrint.Anchor = AnchorStyles.Top;
            this.btnPrint.BackColor = Color.Teal;
            this.btnPrint.FlatStyle = FlatStyle.Flat;
            this.btnPrint.Font = new Font("Microsoft Sans Serif", 12.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.btnPrint.ForeColor = SystemColors.HighlightText;
            this.btnPrint.Location = new Point(0x26d, 0x8b);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new Size(0x9b, 0x23);
            this.btnPrint.TabIndex = 4;
            this.btnPrint.Text = "&PRINT";
            this.btnPrint.UseVisualStyleBackColor = false;
            this.btnPrint.Click += new EventHandler(this.btnPrint_Click);
            this.rbtd.Anchor = AnchorStyles.Top;
            this.rbtd.AutoSize = true;
            this.rbtd.Checked = true;
            this.rbtd.Location = new Point(0x279, 12);
            this.rbtd.Name = "rbtd";
            this.rbtd.Size = new Size(0x36, 0x11);
            this.rbtd.TabIndex = 0x1c;
            this.rbtd.TabStop = true;
            this.rbtd.Text = "&DATE";
            this.rbtd.UseVisualStyleBackColor = true;
            this.rbtd.CheckedChanged += new EventHandler(this.rbtd_CheckedChanged);
            this.btnGenerateReport.Anchor = AnchorStyles.Top;
            this.btnGenerateReport.BackColor = Color.Teal;
            this.btnGenerateReport.FlatStyle = FlatStyle.Flat;
            this.btnGenerateReport.Font = new Font("Microsoft Sans Serif", 12.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.btnGenerateReport.ForeColor = SystemColors.HighlightText;
            this.btnGenerateReport.Location = new Point(430, 0x8b);
            this.btnGenerateReport.Name = "btnGenerateReport";
            this.btnGenerateReport.Size = new Size(0x9b, 0x23);
            this.btnGenerateReport.TabIndex = 3;
            this.btnGenerateReport.Text = "&GENERATE REPORT";
            this.btnGenerateReport.UseVisualStyleBackColor = false;
            this.btnGenerateReport.Click += new EventHandler(this.btnGenerateReport_Click);
            this.rbtdn.Anchor = AnchorStyles.Top;
            this.rbtdn.AutoSize = true;
            this.rbtdn.Location = new Point(0x181, 12);
            this.rbtdn.Name = "rbtdn";
            this.rbtdn.Size = new Size(170, 0x11);
            this.rbtdn.TabIndex = 0x1b;
            this.rbtdn.Text = "DATE &AND PRODUCT NAME";
            this.rbtdn.UseVisualStyleBackColor = true;
            this.rbtdn.CheckedChanged += new EventHandler(this.rbtdn_CheckedChanged);
            this.lblName.Anchor = AnchorStyles.Top;
            this.lblName.AutoSize = true;
            this.lblName.BackColor = Color.Transparent;
            this.lblName.Font = new Font("Microsoft Sans Serif", 10f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.lblName.Location = new Point(0x2bf, 0x65);
            this.lblName.Name = "lblName";
            this.lblName.Size = new Size(0x83, 0x11);
            this.lblName.TabIndex = 0x23;
            this.lblName.Text = "PRODUCT NAME";
            this.dateTimePickerFromDate.Anchor = AnchorStyles.Top;
            this.dateTimePickerFromDate.Location = new Point(0x193, 100);
            this.dateTimePickerFromDate.Name = "dateTimePickerFromDate";
            this.dateTimePickerFromDate.Size = new Size(0x60, 20);
            this.dateTimePickerFromDate.TabIndex = 0;
            this.dateTimePickerFromDate.KeyDown += new KeyEventHandler(this.dateTimePickerFromDate_KeyDown);
            this.dateTimePickerToDate.Anchor = AnchorStyles.Top;
            this.dateTimePickerToDate.Location = new Point(0x24f, 100);
            this.dateTimePickerToDate.Name = "dateTimePickerToDate";
            this.dateTimePickerToDate.Size = new Size(0x60, 20);
            this.dateTimePickerToDate.TabIndex = 1;
            this.dateTimePickerToDate.KeyDown += new KeyEventHandler(this.dateTimePickerToDate_KeyDown);
            this.lblToDate.Anchor = AnchorStyles.Top;
            this.lblToDate.AutoSize = true;
            this.lblToDate.BackColor = Color.Transparent;
            this.lblToDate.Font = new Font("Microsoft Sans Serif", 10f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.lblToDate.Location = new Point(0x1fb, 0x65);
            this.lblToDate.Name = "lblToDate";
            this.lblToDate.Size = new Size(0x4c, 0x11);
            this.lblToDate.TabIndex = 0x22;
            this.lblToDate.Text = "TO DATE";
            this.lblFromDate.Anchor = AnchorStyles.Top;
            this.lblFromDate.AutoSize = true;
            this.lblFromDate.BackColor = Color.Transparent;
            this.lblFromDate.Font = new Font("Microsoft Sans Serif", 10f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.lblFromDate.Location = new Point(0x11c, 100);
            this.lblFromDate.Name = "lblFromDate";
            this.lblFromDate.Size = new Size(0x62, 0x11);
            this.lblFromDate.TabIndex = 0x21;
            this.lblFromDate.Text = "FROM DATE";
            this.panelHeader.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
            this.panelHeader.BackColor = Color.Teal;
            this.panelHeader.Controls.Add(this.label1);
            this.panelHeader.ForeColor = SystemColors.HighlightText;
            this.panelHeader.Location = new Point(0, 0);
            this.panelHeader.Name = "panelHeader";
            this.panelHeader.Size = new Size(0x55a, 0x340);
            this.panelHeader.TabIndex = 2;
            this.label1.Anchor = AnchorStyles.Top;
            this.label1.AutoSize = true;
            this.label1.BackColor = Color.Transparent;
            this.label1.Font = new Font("Microsoft Sans Serif", 14.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.label1.Location = new Point(570, 9);
            this.label1.Name = "label1";
            this.label1.Size = new Size(0x10d, 0x18);
            this.label1.TabIndex = 3;
            this.label1.Text = "SALES PRODUCT REPORT";
            this.label1.TextAlign = ContentAlignment.MiddleCenter;
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            base.ClientSize = new Size(0x55a, 0x2ed);
            base.Controls.Add(this.mainPanel);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            base.Name = "ProductSalesRpt";
            this.ShowIcon = false;
            this.Text = "SALES PRODUCT REPORT";
            base.WindowState = FormWindowState.Maximized;
            base.Load += new EventHandler(this.ProductSalesRpt_Load);
            this.mainPanel.ResumeLayout(false);
            this.panelItemControls.ResumeLayout(false);
            this.panelItemControls.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewReport)).EndInit();
            this.panelHeader.ResumeLayout(false);
            this.panelHeader.PerformLayout();
            base.ResumeLayout(false);
        }
    }
}
