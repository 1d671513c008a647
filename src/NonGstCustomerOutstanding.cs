/*
 * A Windows Forms report screen that lists non-GST outstanding balances per customer for a chosen
 * financial year. It lets the user print or export the list, page through it, and send a WhatsApp
 * reminder for any row. Load fills the customer and year pickers and builds a DataSet with two
 * named tables, CustomerOutstanding and CompanyDtls, for the printed report. Changing the year
 * stores the looked-up year id in isActiveYear, which report generation reads. Generating replaces
 * the result table and refills the grid, and printing copies that result into the DataSet before
 * handing it to the report.
 */
using System;
using System.Data;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data.SqlClient;

using DataAccessLayer;


namespace MelraRia
{
	public class NonGstCustomerOutstanding : System.Windows.Forms.Form
	{
        /// <summary>
        /// Holds the latest query result; NonGstOustandingReport replaces this reference with a new
        /// table on each run.
        /// </summary>
        DataTable dtNonGSTCustomerOutstanding = new DataTable();
        DataTable CompanyDtls = new DataTable();
       	DataTable OpeningDt = new DataTable();
        /// <summary>
        /// Passed to objdal.Print; its tables are matched by the names set in the Load handler.
        /// </summary>
        DataSet NonGstDS = new DataSet();
        DataAccessClass objdal = new DataAccessClass();
        CommonUtility objCU = new CommonUtility();

        string CustomerName = "";
        string browserName = "";
        string CpName = "";
        /// <summary>
        /// Starts as two spaces and is reset to that when no year is selected; otherwise the year
        /// handler sets it to a SQL filter fragment.
        /// </summary>
        string FYearId = "  ";
        string str = "";
        string FyearIdAnd = "";
        string Fyearid1 = "";
        /// <summary>
        /// Financial year id picked in the combo; 0 means none, and the report then falls back to
        /// objdal.FYearId.
        /// </summary>
        int isActiveYear;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel mainPanel;

        private System.Windows.Forms.Panel panelItemControls;
        private System.Windows.Forms.Button btnPrint;
        private System.Windows.Forms.Button btnGenerateReport;
        private System.Windows.Forms.Panel panelHeader;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DataGridView dataGridViewReport;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.ComboBox ddlCustomerName;
        private System.Windows.Forms.Button btnFirst;
        private System.Windows.Forms.Button btnLast;
        private System.Windows.Forms.Button btnPrevious;
        private System.Windows.Forms.Button btnNext;
        private System.Windows.Forms.ComboBox cbFinancialYear;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label lblTotalRecords;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Button btnExportToExcel;
        
		public NonGstCustomerOutstanding()
		{
		   
            InitializeComponent();
            // Runs after InitializeComponent because the grid must exist before its font can be
            // set.
            objdal.SetGridViewFontSize(dataGridViewReport);
        }

        private void btnGenerateReport_Click(object sender, EventArgs e) 
		{
            try
            {
                NonGstOustandingReport();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        public void NonGstOustandingReport()
        {
            // Clears rows left from the previous run before the headers are applied again.
            dataGridViewReport.Rows.Clear();
            dataGridViewReport.Refresh();

            // The "--Select--" placeholder counts as no customer, the same as empty text.
            if (ddlCustomerName.Text != string.Empty && ddlCustomerName.Text != "--Select--")
            {
                CustomerName = " and cm.Custname=N'" + ddlCustomerName.Text + "' ";
            }
            else
            {
                CustomerName = " ";
            }

            // For example, isActiveYear 5 gives "5", while 0 (no year picked) uses the data
            // layer's current FYearId.
            string FinancialIdStr = isActiveYear > 0
                ? Convert.ToString(isActiveYear)
                : objdal.FYearId;

            dtNonGSTCustomerOutstanding.Clear();
            OpeningDt.Clear();

            // Gets the raw combo text, so an empty or placeholder value goes to the helper as it
            // is.
            dtNonGSTCustomerOutstanding = CustomerBalanceHelper.GetOutstandingData(
                objdal, FinancialIdStr, ddlCustomerName.Text,
                true, true);

            // Sets nine named columns each run, so the row values added below must stay in the
            // same order.
            addDataGridHeadersForNonGst();
            if (dtNonGSTCustomerOutstanding.Rows.Count > 0)
            {
                int serialNo = 1;
                foreach (DataRow dr in dtNonGSTCustomerOutstanding.Rows)
                {
                    // Serial numbers start at 1. The last cell is the literal text "WhatsApp",
                    // which the CellClick handler treats as a send button.
                    dataGridViewReport.Rows.Add(serialNo,
                                 dr["Custname"].ToString(),      //CUSTOMERNAME                               
                                 dr["Contno"].ToString(),        //CUSTOMERCONTACT
                                 dr["Qty"].ToString(),           //QTY
                                 dr["Billdue"].ToString(),       //NONGSTBILLDUE
                                 dr["OpeningBal"].ToString(),        //NONGSTOPENINGBALANCE
                                 dr["Advance"].ToString(),        //NONGSTADVANCE
                                 dr["total"].ToString(),         //TOTAL
                                 "WhatsApp");                    //SENDON
                    serialNo++;
                }
                // Updated only when rows exist, so an empty result leaves the previous count on
                // screen.
                lblTotalRecords.Text = Convert.ToString(dtNonGSTCustomerOutstanding.Rows.Count);
            }
            else
            {
                MessageBox.Show("No Records Found");
            }
        }

		/// <summary>
		/// The call order matters: the combos are bound before the grid is configured, and
		/// CompanyDtls is fetched before it is added to the DataSet.
		/// </summary>
		private void NonGstCustomerOutstanding_Load(object sender, System.EventArgs e)
		{
            try
            {
                label1.Text = this.Text;
                CpName = DataAccessClass._CName;
                objdal.CreateDtTransationForDataSet();
                binCustomerName();
                objdal.AutoComplete(ddlCustomerName, "SELECT Distinct Custname FROM CustomerMaster");
                objdal.bindFinancialYear(cbFinancialYear, true); 
                objdal.GridViewReadOnlyTrueFalse(dataGridViewReport, true);
                //******CompanyDetails******
                str = "select * from companydtls";
                this.CompanyDtls = objdal.GetDataTable(str);
                // Adds the table instance that exists at load. A later report run replaces the
                // field, so printing has to merge the new rows into this table.
                NonGstDS.Tables.Add(dtNonGSTCustomerOutstanding);
                // The report file binds by these table names, so renaming either one would break
                // printing.
                NonGstDS.Tables[0].TableName = "CustomerOutstanding";
                NonGstDS.Tables.Add(this.CompanyDtls);
                NonGstDS.Tables[1].TableName = "CompanyDtls";
                browserName = objdal.getBrowserName();

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void binCustomerName()
        {
            objdal.bindComboBox(ddlCustomerName, "custid", "Custname", "CustomerMaster");
        }
     
        /// <summary>
        /// Column names are also the cell keys used in dataGridViewReport_CellClick, so renaming a
        /// header breaks the WhatsApp message.
        /// </summary>
        private void addDataGridHeadersForNonGst()
        {
            dataGridViewReport.ColumnCount = 9;
            dataGridViewReport.Columns[0].Name = "SR.NO";
            dataGridViewReport.Columns[1].Name = "CUSTOMER NAME";
            dataGridViewReport.Columns[2].Name = "CUSTOMER CONTACT";
            dataGridViewReport.Columns[3].Name = "QTY";
            dataGridViewReport.Columns[4].Name = "NONGST BILL DUE";
            dataGridViewReport.Columns[5].Name = "NONGST OPENING BALANCE";
            dataGridViewReport.Columns[6].Name = "NONGST ADVANCE";
            dataGridViewReport.Columns[7].Name = "TOTAL";
            dataGridViewReport.Columns[8].Name = "SEND ON";
         
            dataGridViewReport.Columns[0].Width = 65;           
        }

        /// <summary>
        /// Checks the grid's row count, not the table's, so nothing prints until a report has been
        /// generated.
        /// </summary>
        private void btnPrint_Click(object sender, EventArgs e) 
		{
            try
            {
                if (dataGridViewReport.Rows.Count != 0)
                {
                    // Empties the DataSet's copy and merges the current result into it, because
                    // the field may now point to a different table.
                    NonGstDS.Tables["CustomerOutstanding"].Clear();
                    if (dtNonGSTCustomerOutstanding.Rows.Count > 0)
                    {
                        NonGstDS.Tables["CustomerOutstanding"].Merge(dtNonGSTCustomerOutstanding);
                    }
                    else
                    {
                        NonGstDS.Tables["CustomerOutstanding"].Merge(OpeningDt);
                    }
                    objdal.Print(NonGstDS,"NonGstCustomerOutstandingRpt.rpt");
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

        /// <summary>
        /// Switches the grid to whole-row selection while the pointer rests over it.
        /// </summary>
        private void dataGridViewReport_MouseHover(object sender, EventArgs e)
        {
            dataGridViewReport.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
        }

        /// <summary>
        /// Each paging button passes itself to GridViewPaging, which uses the button to pick the
        /// page action.
        /// </summary>
        private void btnFirst_Click(object sender, EventArgs e)
        {
            try
            {
                objdal.GridViewPaging(dataGridViewReport, sender, e, btnFirst);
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
                objdal.GridViewPaging(dataGridViewReport, sender, e, btnPrevious);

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
                objdal.GridViewPaging(dataGridViewReport, sender, e, btnNext);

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
                objdal.GridViewPaging(dataGridViewReport, sender, e, btnLast);

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Rebuilds the year state every time the selection changes, resetting isActiveYear to 0
        /// first so a failed lookup leaves no stale id.
        /// </summary>
        private void cbFinancialYear_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                FYearId = objdal.FYearId;
                isActiveYear = 0;
                // A bound combo can show its item type name while binding, so that text is treated
                // as no selection, just like the placeholder.
                if (cbFinancialYear.Text == "--Select--" || cbFinancialYear.Text == "System.Data.DataRowView")
                {
                    isActiveYear = 0;
                    FYearId = "  ";
                }
                else
                {
                    string syear = "";
                    string eyear = "";

                    // Expects text such as "2023 - 2024": start year at index 0 and end year at
                    // index 7. Shorter text throws, and the exception is caught below.
                    syear = cbFinancialYear.Text.Substring(0, 4);
                    eyear = cbFinancialYear.Text.Substring(7, 4);
                    str = " select fyearid from FinancialYear where StartDate like '%" + syear.Replace("'", "''") + "%' and EndDate like '%" + eyear.Replace("'", "''") + "%'";
                    // The year id looked up by those start and end years; text that won't convert
                    // to an int throws into the catch.
                    isActiveYear = Convert.ToInt32(objCU.getvalue(str));
                    FYearId = " and co.FYearId='" + isActiveYear.ToString() + "' AND b.FYearId='" + isActiveYear.ToString() + "' ";
                    Fyearid1 = "  AND b.FYearId='" + isActiveYear.ToString() + "' AND bd.FYearId='" + isActiveYear.ToString() + "' ";
                    FyearIdAnd = " FYearId='" + isActiveYear.ToString() + "' ";
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        
        /// <summary>
        /// Blocks typing an apostrophe, because the customer name is placed inside N'...' quotes
        /// when the filter is built.
        /// </summary>
        private void ddlCustomerName_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\'')
                e.Handled = true;
        }
        
        private void dataGridViewReport_CellClick(object sender, DataGridViewCellEventArgs e) 
        {
            try
            {
                // Clicks on the column header row give -1 and are ignored; the row-header column
                // check below works the same way.
                if (e.RowIndex == -1)
                {
                    return;
                }
                if (e.ColumnIndex == -1)
                {
                    return;
                }
                // Only the SEND ON column sends. Every other clicked cell just falls through to
                // the row-selection setting.
                if (dataGridViewReport.Columns[e.ColumnIndex].Name == "SEND ON")
                {
                    string strCustomerContact= Convert.ToString(dataGridViewReport.Rows[e.RowIndex].Cells["CUSTOMER CONTACT"].Value);
                    string strCustName= Convert.ToString(dataGridViewReport.Rows[e.RowIndex].Cells["CUSTOMER NAME"].Value);
                    string OPB = Convert.ToString(dataGridViewReport.Rows[e.RowIndex].Cells["NONGST OPENING BALANCE"].Value);
                    string ADP = Convert.ToString(dataGridViewReport.Rows[e.RowIndex].Cells["NONGST ADVANCE"].Value);
                    string BD = Convert.ToString(dataGridViewReport.Rows[e.RowIndex].Cells["NONGST BILL DUE"].Value);
                    // The message is built from the row's displayed values. For example: "Dear A
                    // Your Bill Pending Amt is 500,Opening Balance 100 and Advance Amt 0 From,"
                    // plus the company name read at load.
                    objdal.SendSmsOnWhatsApp(browserName, strCustomerContact, "Dear " + strCustName + " Your Bill Pending Amt is " + BD + ",Opening Balance " + OPB + " and Advance Amt " + ADP + " From," + CpName);
                }
                dataGridViewReport.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            }
            catch (Exception ex)
            {
                // Logs the exception to the database before telling the user, unlike the other
                // handlers, which only show the message.
                DataAccessClass.SendExcepToDB(ex);
                MessageBox.Show(ex.Message, this.Text);
            }
        }
        private void btnExportToExcel_Click(object sender, EventArgs e)
        {
            // Exports the grid as currently shown; there is no try/catch here, so any error goes
            // up to the caller.
            objdal.ExportGridToExcel(dataGridViewReport, this.Text);
        }

        /// <summary>
        /// Disposes the designer's component container only on explicit disposal, then lets the
        /// base form release its controls.
        /// </summary>
        protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            mainPanel = new System.Windows.Forms.Panel();
            panelItemControls = new System.Windows.Forms.Panel();
            btnExportToExcel = new System.Windows.Forms.Button();
            lblTotalRecords = new System.Windows.Forms.Label();
            label13 = new System.Windows.Forms.Label();
            cbFinancialYear = new System.Windows.Forms.ComboBox();
            label4 = new System.Windows.Forms.Label();
            btnFirst = new System.Windows.Forms.Button();
            btnLast = new System.Windows.Forms.Button();
            btnPrevious = new System.Windows.Forms.Button();
            btnNext = new System.Windows.Forms.Button();
            ddlCustomerName = new System.Windows.Forms.ComboBox();
            dataGridViewReport = new System.Windows.Forms.DataGridView();
            lblName = new System.Windows.Forms.Label();
            btnPrint = new System.Windows.Forms.Button();
            btnGenerateReport = new System.Windows.Forms.Button();
            panelHeader = new System.Windows.Forms.Panel();
            label1 = new System.Windows.Forms.Label();
            mainPanel.SuspendLayout();
            panelItemControls.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(dataGridViewReport)).BeginInit();
            panelHeader.SuspendLayout();
            SuspendLayout();
            // 
            // mainPanel
            // 
            mainPanel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            mainPanel.Controls.Add(panelItemControls);
            mainPanel.Controls.Add(panelHeader);
            mainPanel.Location = new System.Drawing.Point(0, 0);
            mainPanel.Name = "mainPanel";
            mainPanel.Size = new System.Drawing.Size(1370, 807);
            mainPanel.TabIndex = 1;
            // 
            // panelItemControls
            // 
            panelItemControls.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            panelItemControls.BackColor = System.Drawing.Color.WhiteSmoke;
            panelItemControls.Controls.Add(btnExportToExcel);
            panelItemControls.Controls.Add(lblTotalRecords);
            panelItemControls.Controls.Add(label13);
            panelItemControls.Controls.Add(cbFinancialYear);
            panelItemControls.Controls.Add(label4);
            panelItemControls.Controls.Add(btnFirst);
            panelItemControls.Controls.Add(btnLast);
            panelItemControls.Controls.Add(btnPrevious);
            panelItemControls.Controls.Add(btnNext);
            panelItemControls.Controls.Add(ddlCustomerName);
            panelItemControls.Controls.Add(dataGridViewReport);
            panelItemControls.Controls.Add(lblName);
            panelItemControls.Controls.Add(btnPrint);
            panelItemControls.Controls.Add(btnGenerateReport);
            panelItemControls.Location = new System.Drawing.Point(34, 37);
            panelItemControls.Name = "panelItemControls";
            panelItemControls.Size = new System.Drawing.Size(1300, 770);
            panelItemControls.TabIndex = 11;
            // 
            // btnExportToExcel
            // 
            btnExportToExcel.Anchor = System.Windows.Forms.AnchorStyles.Top;
            btnExportToExcel.BackColor = System.Drawing.Color.Teal;
            btnExportToExcel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnExportToExcel.Font = new System.Drawing.Font("Arial", 12.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            btnExportToExcel.ForeColor = System.Drawing.SystemColors.HighlightText;
            btnExportToExcel.Location = new System.Drawing.Point(814, 101);
            btnExportToExcel.Name = "btnExportToExcel";
            btnExportToExcel.Size = new System.Drawing.Size(127, 38);
            btnExportToExcel.TabIndex = 215;
            btnExportToExcel.Text = "&EXPORT";
            btnExportToExcel.UseVisualStyleBackColor = false;
            btnExportToExcel.Click += btnExportToExcel_Click;
            // 
            // lblTotalRecords
            // 
            lblTotalRecords.AutoSize = true;
            lblTotalRecords.BackColor = System.Drawing.Color.Transparent;
            lblTotalRecords.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            lblTotalRecords.Location = new System.Drawing.Point(371, 578);
            lblTotalRecords.Name = "lblTotalRecords";
            lblTotalRecords.Size = new System.Drawing.Size(16, 16);
            lblTotalRecords.TabIndex = 214;
            lblTotalRecords.Text = "0";
            lblTotalRecords.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label13
            // 
            label13.AutoSize = true;
            label13.BackColor = System.Drawing.Color.Transparent;
            label13.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            label13.Location = new System.Drawing.Point(223, 578);
            label13.Name = "label13";
            label13.Size = new System.Drawing.Size(132, 16);
            label13.TabIndex = 213;
            label13.Text = "TOTAL RECORDS :";
            // 
            // cbFinancialYear
            // 
            cbFinancialYear.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cbFinancialYear.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            cbFinancialYear.Font = new System.Drawing.Font("Arial", 14F);
            cbFinancialYear.ForeColor = System.Drawing.Color.Black;
            cbFinancialYear.FormattingEnabled = true;
            cbFinancialYear.Items.AddRange(new object[] { "Bill No", "Client Name", "Client Contact" });
            cbFinancialYear.Location = new System.Drawing.Point(621, 12);
            cbFinancialYear.Name = "cbFinancialYear";
            cbFinancialYear.Size = new System.Drawing.Size(251, 30);
            cbFinancialYear.TabIndex = 211;
            cbFinancialYear.TabStop = false;
            cbFinancialYear.SelectedIndexChanged += cbFinancialYear_SelectedIndexChanged;
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Font = new System.Drawing.Font("Arial", 12F);
            label4.ForeColor = System.Drawing.Color.Black;
            label4.Location = new System.Drawing.Point(452, 18);
            label4.Name = "label4";
            label4.Size = new System.Drawing.Size(134, 18);
            label4.TabIndex = 212;
            label4.Text = "FINANCIAL YEAR";
            // 
            // btnFirst
            // 
            btnFirst.Anchor = System.Windows.Forms.AnchorStyles.Top;
            btnFirst.BackColor = System.Drawing.Color.FromArgb(255, 128, 255);
            btnFirst.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnFirst.Font = new System.Drawing.Font("Arial", 7F);
            btnFirst.ForeColor = System.Drawing.SystemColors.ControlText;
            btnFirst.Location = new System.Drawing.Point(559, 576);
            btnFirst.Name = "btnFirst";
            btnFirst.Size = new System.Drawing.Size(86, 25);
            btnFirst.TabIndex = 175;
            btnFirst.Text = "&FIRST";
            btnFirst.UseVisualStyleBackColor = false;
            btnFirst.Click += btnFirst_Click;
            // 
            // btnLast
            // 
            btnLast.Anchor = System.Windows.Forms.AnchorStyles.Top;
            btnLast.BackColor = System.Drawing.Color.FromArgb(255, 128, 255);
            btnLast.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnLast.Font = new System.Drawing.Font("Arial", 7F);
            btnLast.ForeColor = System.Drawing.SystemColors.ControlText;
            btnLast.Location = new System.Drawing.Point(920, 576);
            btnLast.Name = "btnLast";
            btnLast.Size = new System.Drawing.Size(86, 25);
            btnLast.TabIndex = 174;
            btnLast.Text = "&LAST";
            btnLast.UseVisualStyleBackColor = false;
            btnLast.Click += btnLast_Click;
            // 
            // btnPrevious
            // 
            btnPrevious.Anchor = System.Windows.Forms.AnchorStyles.Top;
            btnPrevious.BackColor = System.Drawing.Color.FromArgb(255, 128, 255);
            btnPrevious.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnPrevious.Font = new System.Drawing.Font("Arial", 7F);
            btnPrevious.ForeColor = System.Drawing.SystemColors.ControlText;
            btnPrevious.Location = new System.Drawing.Point(669, 576);
            btnPrevious.Name = "btnPrevious";
            btnPrevious.Size = new System.Drawing.Size(86, 25);
            btnPrevious.TabIndex = 173;
            btnPrevious.Text = "&PRE";
            btnPrevious.UseVisualStyleBackColor = false;
            btnPrevious.Click += btnPrevious_Click;
            // 
            // btnNext
            // 
            btnNext.Anchor = System.Windows.Forms.AnchorStyles.Top;
            btnNext.BackColor = System.Drawing.Color.FromArgb(255, 128, 255);
            btnNext.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnNext.Font = new System.Drawing.Font("Arial", 7F);
            btnNext.ForeColor = System.Drawing.SystemColors.ControlText;
            btnNext.Location = new System.Drawing.Point(802, 576);
            btnNext.Name = "btnNext";
            btnNext.Size = new System.Drawing.Size(86, 25);
            btnNext.TabIndex = 172;
            btnNext.Text = "N&EXT";
            btnNext.UseVisualStyleBackColor = false;
            btnNext.Click += btnNext_Click;
            // 
            // ddlCustomerName
            // 
            ddlCustomerName.Anchor = System.Windows.Forms.AnchorStyles.Top;
            ddlCustomerName.Font = new System.Drawing.Font("Arial", 14.25F);
            ddlCustomerName.FormattingEnabled = true;
            ddlCustomerName.Location = new System.Drawing.Point(621, 55);
            ddlCustomerName.Name = "ddlCustomerName";
            ddlCustomerName.Size = new System.Drawing.Size(250, 30);
            ddlCustomerName.TabIndex = 146;
            ddlCustomerName.KeyPress += ddlCustomerName_KeyPress;
            // 
            // dataGridViewReport
            // 
            dataGridViewReport.AllowUserToAddRows = false;
            dataGridViewReport.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            dataGridViewReport.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            dataGridViewReport.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewReport.Location = new System.Drawing.Point(67, 152);
            dataGridViewReport.Name = "dataGridViewReport";
            dataGridViewReport.ReadOnly = true;
            dataGridViewReport.Size = new System.Drawing.Size(1163, 410);
            dataGridViewReport.TabIndex = 29;
            dataGridViewReport.CellClick += dataGridViewReport_CellClick;
            dataGridViewReport.MouseHover += dataGridViewReport_MouseHover;
            // 
            // lblName
            // 
            lblName.Anchor = System.Windows.Forms.AnchorStyles.Top;
            lblName.AutoSize = true;
            lblName.BackColor = System.Drawing.Color.Transparent;
            lblName.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            lblName.Location = new System.Drawing.Point(452, 65);
            lblName.Name = "lblName";
            lblName.Size = new System.Drawing.Size(133, 16);
            lblName.TabIndex = 28;
            lblName.Text = "CUSTOMER NAME";
            // 
            // btnPrint
            // 
            btnPrint.Anchor = System.Windows.Forms.AnchorStyles.Top;
            btnPrint.BackColor = System.Drawing.Color.Teal;
            btnPrint.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnPrint.Font = new System.Drawing.Font("Arial", 12.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            btnPrint.ForeColor = System.Drawing.SystemColors.HighlightText;
            btnPrint.Location = new System.Drawing.Point(622, 101);
            btnPrint.Name = "btnPrint";
            btnPrint.Size = new System.Drawing.Size(155, 38);
            btnPrint.TabIndex = 8;
            btnPrint.Text = "PRINT";
            btnPrint.UseVisualStyleBackColor = false;
            btnPrint.Click += btnPrint_Click;
            // 
            // btnGenerateReport
            // 
            btnGenerateReport.Anchor = System.Windows.Forms.AnchorStyles.Top;
            btnGenerateReport.BackColor = System.Drawing.Color.Teal;
            btnGenerateReport.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnGenerateReport.Font = new System.Drawing.Font("Arial", 12.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            btnGenerateReport.ForeColor = System.Drawing.SystemColors.HighlightText;
            btnGenerateReport.Location = new System.Drawing.Point(423, 101);
            btnGenerateReport.Name = "btnGenerateReport";
            btnGenerateReport.Size = new System.Drawing.Size(161, 38);
            btnGenerateReport.TabIndex = 7;
            btnGenerateReport.Text = "GENERATE REPORT";
            btnGenerateReport.UseVisualStyleBackColor = false;
            btnGenerateReport.Click += btnGenerateReport_Click;
            // 
            // panelHeader
            // 
            panelHeader.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            panelHeader.BackColor = System.Drawing.Color.Teal;
            panelHeader.Controls.Add(label1);
            panelHeader.ForeColor = System.Drawing.SystemColors.HighlightText;
            panelHeader.Location = new System.Drawing.Point(0, 0);
            panelHeader.Name = "panelHeader";
            panelHeader.Size = new System.Drawing.Size(1370, 830);
            panelHeader.TabIndex = 2;
            // 
            // label1
            // 
            label1.Anchor = System.Windows.Forms.AnchorStyles.Top;
            label1.AutoSize = true;
            label1.BackColor = System.Drawing.Color.Transparent;
            label1.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            label1.Location = new System.Drawing.Point(524, 8);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(437, 22);
            label1.TabIndex = 3;
            label1.Text = "NONGST CUSTOMER OUTSTANDING REPORT";
            label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // NonGstCustomerOutstanding
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(1370, 749);
            Controls.Add(mainPanel);
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "NonGstCustomerOutstanding";
            ShowIcon = false;
            Text = "CUSTOMER OUTSTANDING REPORT";
            Load += NonGstCustomerOutstanding_Load;
            mainPanel.ResumeLayout(false);
            panelItemControls.ResumeLayout(false);
            panelItemControls.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(dataGridViewReport)).EndInit();
            panelHeader.ResumeLayout(false);
            panelHeader.PerformLayout();
            ResumeLayout(false);

        }
        #endregion
    }
}
