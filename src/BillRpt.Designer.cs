namespace MelraRia
{
    partial class BillRpt
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.mainPanel = new System.Windows.Forms.Panel();
            this.panelItemControls = new System.Windows.Forms.Panel();
            this.cbOrderBy = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.cbFormat2 = new System.Windows.Forms.ComboBox();
            this.lblFormat2 = new System.Windows.Forms.Label();
            this.cbFinancialYear = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.btnMultipleBillPrint = new System.Windows.Forms.Button();
            this.cbBillFormat = new System.Windows.Forms.ComboBox();
            this.lblBillFormat = new System.Windows.Forms.Label();
            this.btnExportToExcel = new System.Windows.Forms.Button();
            this.lblFromTime = new System.Windows.Forms.Label();
            this.lblToTime = new System.Windows.Forms.Label();
            this.dateTimePickerFromTime = new System.Windows.Forms.DateTimePicker();
            this.dateTimePickerToTime = new System.Windows.Forms.DateTimePicker();
            this.cbPendingStatus = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cbFillterBy = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtCustomerName = new System.Windows.Forms.ComboBox();
            this.cbSearchCriteria = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.btnFirst = new System.Windows.Forms.Button();
            this.btnLast = new System.Windows.Forms.Button();
            this.btnPrevious = new System.Windows.Forms.Button();
            this.btnNext = new System.Windows.Forms.Button();
            this.lblTotalRecords = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.btnPrint = new System.Windows.Forms.Button();
            this.btndetails = new System.Windows.Forms.Button();
            this.btnGenerateReport = new System.Windows.Forms.Button();
            this.lblName = new System.Windows.Forms.Label();
            this.dateTimePickerToDate = new System.Windows.Forms.DateTimePicker();
            this.lblFromDate = new System.Windows.Forms.Label();
            this.lblToDate = new System.Windows.Forms.Label();
            this.dateTimePickerFromDate = new System.Windows.Forms.DateTimePicker();
            this.dataGridViewReport = new System.Windows.Forms.DataGridView();
            this.panelHeader = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.pnlFooter = new System.Windows.Forms.Panel();
            this.lblAdvanceIssue = new System.Windows.Forms.Label();
            this.label28 = new System.Windows.Forms.Label();
            this.lblTotalOpenBal = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.lblTotalOpenBalPaid = new System.Windows.Forms.Label();
            this.label29 = new System.Windows.Forms.Label();
            this.lblTotalCreditIssue = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.lblAdvance = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.lblTotalGPayAmt = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.lblTotalPAYTMPAID = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.lblTotalAmtPHONEPE = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.lblTotaldiscount = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.lblProductWiseDis = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.lblBillDue = new System.Windows.Forms.Label();
            this.lblTotalAmt = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.lblTotalAmtCredit = new System.Windows.Forms.Label();
            this.lblDis = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.lblTotalAmtCARD_PAYMENT = new System.Windows.Forms.Label();
            this.lblFinal = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.lblTotalAmtNEFT_IMPS = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.lblTotalAmtCheque = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.lblTotalAmtCash = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.mainPanel.SuspendLayout();
            this.panelItemControls.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewReport)).BeginInit();
            this.panelHeader.SuspendLayout();
            this.pnlFooter.SuspendLayout();
            this.SuspendLayout();
            // 
            // mainPanel
            // 
            this.mainPanel.Controls.Add(this.panelItemControls);
            this.mainPanel.Controls.Add(this.panelHeader);
            this.mainPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mainPanel.Location = new System.Drawing.Point(0, 0);
            this.mainPanel.Name = "mainPanel";
            this.mainPanel.Size = new System.Drawing.Size(1364, 749);
            this.mainPanel.TabIndex = 0;
            // 
            // panelItemControls
            // 
            this.panelItemControls.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panelItemControls.Controls.Add(this.pnlFooter);
            this.panelItemControls.Controls.Add(this.cbOrderBy);
            this.panelItemControls.Controls.Add(this.label5);
            this.panelItemControls.Controls.Add(this.cbFormat2);
            this.panelItemControls.Controls.Add(this.lblFormat2);
            this.panelItemControls.Controls.Add(this.cbFinancialYear);
            this.panelItemControls.Controls.Add(this.label4);
            this.panelItemControls.Controls.Add(this.btnMultipleBillPrint);
            this.panelItemControls.Controls.Add(this.cbBillFormat);
            this.panelItemControls.Controls.Add(this.lblBillFormat);
            this.panelItemControls.Controls.Add(this.btnExportToExcel);
            this.panelItemControls.Controls.Add(this.lblFromTime);
            this.panelItemControls.Controls.Add(this.lblToTime);
            this.panelItemControls.Controls.Add(this.dateTimePickerFromTime);
            this.panelItemControls.Controls.Add(this.dateTimePickerToTime);
            this.panelItemControls.Controls.Add(this.cbPendingStatus);
            this.panelItemControls.Controls.Add(this.label2);
            this.panelItemControls.Controls.Add(this.cbFillterBy);
            this.panelItemControls.Controls.Add(this.label3);
            this.panelItemControls.Controls.Add(this.txtCustomerName);
            this.panelItemControls.Controls.Add(this.cbSearchCriteria);
            this.panelItemControls.Controls.Add(this.label6);
            this.panelItemControls.Controls.Add(this.btnPrint);
            this.panelItemControls.Controls.Add(this.btndetails);
            this.panelItemControls.Controls.Add(this.btnGenerateReport);
            this.panelItemControls.Controls.Add(this.lblName);
            this.panelItemControls.Controls.Add(this.dateTimePickerToDate);
            this.panelItemControls.Controls.Add(this.lblFromDate);
            this.panelItemControls.Controls.Add(this.lblToDate);
            this.panelItemControls.Controls.Add(this.dateTimePickerFromDate);
            this.panelItemControls.Controls.Add(this.dataGridViewReport);
            this.panelItemControls.Location = new System.Drawing.Point(25, 28);
            this.panelItemControls.Name = "panelItemControls";
            this.panelItemControls.Size = new System.Drawing.Size(1313, 724);
            this.panelItemControls.TabIndex = 1;
            // 
            // cbOrderBy
            // 
            this.cbOrderBy.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbOrderBy.Font = new System.Drawing.Font("Microsoft Sans Serif", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbOrderBy.Items.AddRange(new object[] {
            "Bill_No",
            "Bill_Date"});
            this.cbOrderBy.Location = new System.Drawing.Point(1006, 26);
            this.cbOrderBy.Name = "cbOrderBy";
            this.cbOrderBy.Size = new System.Drawing.Size(279, 28);
            this.cbOrderBy.TabIndex = 212;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label5.Location = new System.Drawing.Point(917, 32);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(86, 16);
            this.label5.TabIndex = 213;
            this.label5.Text = "ORDER BY";
            // 
            // cbFormat2
            // 
            this.cbFormat2.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cbFormat2.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cbFormat2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbFormat2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbFormat2.FormattingEnabled = true;
            this.cbFormat2.Items.AddRange(new object[] {
            "NORMAL",
            "IMAGE 100%",
            "NORMAL VER"});
            this.cbFormat2.Location = new System.Drawing.Point(1006, 123);
            this.cbFormat2.Name = "cbFormat2";
            this.cbFormat2.Size = new System.Drawing.Size(280, 28);
            this.cbFormat2.TabIndex = 211;
            this.cbFormat2.Visible = false;
            // 
            // lblFormat2
            // 
            this.lblFormat2.AutoSize = true;
            this.lblFormat2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFormat2.Location = new System.Drawing.Point(929, 129);
            this.lblFormat2.Name = "lblFormat2";
            this.lblFormat2.Size = new System.Drawing.Size(71, 15);
            this.lblFormat2.TabIndex = 210;
            this.lblFormat2.Text = "FORMAT2";
            this.lblFormat2.Visible = false;
            // 
            // cbFinancialYear
            // 
            this.cbFinancialYear.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbFinancialYear.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbFinancialYear.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbFinancialYear.ForeColor = System.Drawing.Color.Black;
            this.cbFinancialYear.FormattingEnabled = true;
            this.cbFinancialYear.Location = new System.Drawing.Point(625, 7);
            this.cbFinancialYear.Name = "cbFinancialYear";
            this.cbFinancialYear.Size = new System.Drawing.Size(231, 32);
            this.cbFinancialYear.TabIndex = 208;
            this.cbFinancialYear.TabStop = false;
            this.cbFinancialYear.SelectedIndexChanged += new System.EventHandler(this.cbFinancialYear_SelectedIndexChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.ForeColor = System.Drawing.Color.Black;
            this.label4.Location = new System.Drawing.Point(475, 13);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(142, 20);
            this.label4.TabIndex = 209;
            this.label4.Text = "FINANCIAL YEAR";
            this.label4.Click += new System.EventHandler(this.label4_Click);
            // 
            // btnMultipleBillPrint
            // 
            this.btnMultipleBillPrint.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnMultipleBillPrint.BackColor = System.Drawing.Color.Teal;
            this.btnMultipleBillPrint.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnMultipleBillPrint.Font = new System.Drawing.Font("Microsoft Sans Serif", 12.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnMultipleBillPrint.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.btnMultipleBillPrint.Location = new System.Drawing.Point(976, 178);
            this.btnMultipleBillPrint.Name = "btnMultipleBillPrint";
            this.btnMultipleBillPrint.Size = new System.Drawing.Size(183, 35);
            this.btnMultipleBillPrint.TabIndex = 207;
            this.btnMultipleBillPrint.Text = "&MULTI  PRINT";
            this.btnMultipleBillPrint.UseVisualStyleBackColor = false;
            this.btnMultipleBillPrint.Click += new System.EventHandler(this.btnMultipleBillPrint_Click);
            // 
            // cbBillFormat
            // 
            this.cbBillFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbBillFormat.Font = new System.Drawing.Font("Microsoft Sans Serif", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbBillFormat.Location = new System.Drawing.Point(1007, 91);
            this.cbBillFormat.Name = "cbBillFormat";
            this.cbBillFormat.Size = new System.Drawing.Size(280, 28);
            this.cbBillFormat.TabIndex = 205;
            this.cbBillFormat.SelectedIndexChanged += new System.EventHandler(this.cbBillFormat_SelectedIndexChanged);
            // 
            // lblBillFormat
            // 
            this.lblBillFormat.AutoSize = true;
            this.lblBillFormat.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBillFormat.Location = new System.Drawing.Point(887, 95);
            this.lblBillFormat.Name = "lblBillFormat";
            this.lblBillFormat.Size = new System.Drawing.Size(115, 18);
            this.lblBillFormat.TabIndex = 206;
            this.lblBillFormat.Text = "BILL FORMAT";
            // 
            // btnExportToExcel
            // 
            this.btnExportToExcel.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnExportToExcel.BackColor = System.Drawing.Color.Teal;
            this.btnExportToExcel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnExportToExcel.Font = new System.Drawing.Font("Microsoft Sans Serif", 12.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnExportToExcel.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.btnExportToExcel.Location = new System.Drawing.Point(853, 178);
            this.btnExportToExcel.Name = "btnExportToExcel";
            this.btnExportToExcel.Size = new System.Drawing.Size(114, 35);
            this.btnExportToExcel.TabIndex = 204;
            this.btnExportToExcel.Text = "&EXPORT";
            this.btnExportToExcel.UseVisualStyleBackColor = false;
            this.btnExportToExcel.Click += new System.EventHandler(this.btnExportToExcel_Click);
            // 
            // lblFromTime
            // 
            this.lblFromTime.AutoSize = true;
            this.lblFromTime.BackColor = System.Drawing.Color.Transparent;
            this.lblFromTime.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFromTime.Location = new System.Drawing.Point(185, 126);
            this.lblFromTime.Name = "lblFromTime";
            this.lblFromTime.Size = new System.Drawing.Size(84, 15);
            this.lblFromTime.TabIndex = 196;
            this.lblFromTime.Text = "FROM TIME";
            // 
            // lblToTime
            // 
            this.lblToTime.AutoSize = true;
            this.lblToTime.BackColor = System.Drawing.Color.Transparent;
            this.lblToTime.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblToTime.Location = new System.Drawing.Point(375, 125);
            this.lblToTime.Name = "lblToTime";
            this.lblToTime.Size = new System.Drawing.Size(62, 15);
            this.lblToTime.TabIndex = 197;
            this.lblToTime.Text = "TO TIME";
            // 
            // dateTimePickerFromTime
            // 
            this.dateTimePickerFromTime.CalendarForeColor = System.Drawing.SystemColors.Window;
            this.dateTimePickerFromTime.CalendarTitleBackColor = System.Drawing.SystemColors.Window;
            this.dateTimePickerFromTime.CalendarTitleForeColor = System.Drawing.SystemColors.Window;
            this.dateTimePickerFromTime.CalendarTrailingForeColor = System.Drawing.SystemColors.Window;
            this.dateTimePickerFromTime.Checked = false;
            this.dateTimePickerFromTime.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dateTimePickerFromTime.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.dateTimePickerFromTime.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.dateTimePickerFromTime.Location = new System.Drawing.Point(276, 122);
            this.dateTimePickerFromTime.Name = "dateTimePickerFromTime";
            this.dateTimePickerFromTime.ShowUpDown = true;
            this.dateTimePickerFromTime.Size = new System.Drawing.Size(93, 22);
            this.dateTimePickerFromTime.TabIndex = 12;
            // 
            // dateTimePickerToTime
            // 
            this.dateTimePickerToTime.CalendarForeColor = System.Drawing.SystemColors.Window;
            this.dateTimePickerToTime.CalendarTitleBackColor = System.Drawing.SystemColors.Window;
            this.dateTimePickerToTime.CalendarTitleForeColor = System.Drawing.SystemColors.Window;
            this.dateTimePickerToTime.CalendarTrailingForeColor = System.Drawing.SystemColors.Window;
            this.dateTimePickerToTime.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dateTimePickerToTime.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.dateTimePickerToTime.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.dateTimePickerToTime.Location = new System.Drawing.Point(443, 123);
            this.dateTimePickerToTime.Name = "dateTimePickerToTime";
            this.dateTimePickerToTime.ShowUpDown = true;
            this.dateTimePickerToTime.Size = new System.Drawing.Size(93, 22);
            this.dateTimePickerToTime.TabIndex = 13;
            // 
            // cbPendingStatus
            // 
            this.cbPendingStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPendingStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbPendingStatus.Items.AddRange(new object[] {
            "ALL",
            "PENDING AMT"});
            this.cbPendingStatus.Location = new System.Drawing.Point(693, 47);
            this.cbPendingStatus.Name = "cbPendingStatus";
            this.cbPendingStatus.Size = new System.Drawing.Size(216, 28);
            this.cbPendingStatus.TabIndex = 14;
            this.cbPendingStatus.SelectedIndexChanged += new System.EventHandler(this.cbPendingStatus_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label2.Location = new System.Drawing.Point(616, 53);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(69, 16);
            this.label2.TabIndex = 193;
            this.label2.Text = "STATUS";
            // 
            // cbFillterBy
            // 
            this.cbFillterBy.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbFillterBy.Font = new System.Drawing.Font("Microsoft Sans Serif", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbFillterBy.Items.AddRange(new object[] {
            "DEFAULT",
            "HOUR WISE",
            "DATE WISE",
            "MONTH WISE",
            "YEAR WISE"});
            this.cbFillterBy.Location = new System.Drawing.Point(1007, 58);
            this.cbFillterBy.Name = "cbFillterBy";
            this.cbFillterBy.Size = new System.Drawing.Size(279, 28);
            this.cbFillterBy.TabIndex = 11;
            this.cbFillterBy.SelectedIndexChanged += new System.EventHandler(this.cbFillterBy_SelectedIndexChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label3.Location = new System.Drawing.Point(918, 64);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(84, 16);
            this.label3.TabIndex = 191;
            this.label3.Text = "FILTER BY";
            // 
            // txtCustomerName
            // 
            this.txtCustomerName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.txtCustomerName.Font = new System.Drawing.Font("Microsoft Sans Serif", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCustomerName.Location = new System.Drawing.Point(693, 116);
            this.txtCustomerName.Name = "txtCustomerName";
            this.txtCustomerName.Size = new System.Drawing.Size(190, 28);
            this.txtCustomerName.TabIndex = 3;
            this.txtCustomerName.SelectedIndexChanged += new System.EventHandler(this.txtCustomerName_SelectedIndexChanged);
            this.txtCustomerName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCustomerName_KeyPress_1);
            // 
            // cbSearchCriteria
            // 
            this.cbSearchCriteria.AutoCompleteCustomSource.AddRange(new string[] {
            "DATE",
            "DATE AND TIME",
            "DATE AND USER NAME",
            "DATE AND CUSTOMER NAME",
            "CUSTOMER",
            "USER"});
            this.cbSearchCriteria.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSearchCriteria.Font = new System.Drawing.Font("Microsoft Sans Serif", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbSearchCriteria.Items.AddRange(new object[] {
            "DATE",
            "DATE AND USER NAME",
            "DATE AND CUSTOMER NAME",
            "CUSTOMER",
            "USER",
            "CONTACT NO",
            "DATE AND TIME",
            "DATE AND CASH",
            "DATE AND CHEQUE",
            "DATE AND BANK",
            "DATE AND CREDIT",
            "DATE AND PRODUCT NAME",
            "PRODUCT NAME"});
            this.cbSearchCriteria.Location = new System.Drawing.Point(336, 47);
            this.cbSearchCriteria.Name = "cbSearchCriteria";
            this.cbSearchCriteria.Size = new System.Drawing.Size(269, 28);
            this.cbSearchCriteria.TabIndex = 0;
            this.cbSearchCriteria.SelectedIndexChanged += new System.EventHandler(this.cbSearchCriteria_SelectedIndexChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label6.Location = new System.Drawing.Point(185, 53);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(145, 17);
            this.label6.TabIndex = 189;
            this.label6.Text = "SEARCH CRITERIA";
            this.label6.Click += new System.EventHandler(this.label6_Click);
            // 
            // btnFirst
            // 
            this.btnFirst.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(255)))));
            this.btnFirst.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnFirst.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnFirst.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnFirst.Location = new System.Drawing.Point(478, 75);
            this.btnFirst.Name = "btnFirst";
            this.btnFirst.Size = new System.Drawing.Size(86, 23);
            this.btnFirst.TabIndex = 7;
            this.btnFirst.Text = "&FIRST";
            this.btnFirst.UseVisualStyleBackColor = false;
            this.btnFirst.Click += new System.EventHandler(this.btnFirst_Click);
            // 
            // btnLast
            // 
            this.btnLast.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(255)))));
            this.btnLast.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnLast.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnLast.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnLast.Location = new System.Drawing.Point(839, 75);
            this.btnLast.Name = "btnLast";
            this.btnLast.Size = new System.Drawing.Size(86, 23);
            this.btnLast.TabIndex = 10;
            this.btnLast.Text = "&LAST";
            this.btnLast.UseVisualStyleBackColor = false;
            this.btnLast.Click += new System.EventHandler(this.btnLast_Click);
            // 
            // btnPrevious
            // 
            this.btnPrevious.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(255)))));
            this.btnPrevious.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPrevious.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPrevious.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnPrevious.Location = new System.Drawing.Point(600, 75);
            this.btnPrevious.Name = "btnPrevious";
            this.btnPrevious.Size = new System.Drawing.Size(86, 23);
            this.btnPrevious.TabIndex = 8;
            this.btnPrevious.Text = "&PRE";
            this.btnPrevious.UseVisualStyleBackColor = false;
            this.btnPrevious.Click += new System.EventHandler(this.btnPrevious_Click);
            // 
            // btnNext
            // 
            this.btnNext.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(255)))));
            this.btnNext.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNext.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnNext.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnNext.Location = new System.Drawing.Point(721, 75);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(86, 23);
            this.btnNext.TabIndex = 9;
            this.btnNext.Text = "N&EXT";
            this.btnNext.UseVisualStyleBackColor = false;
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // lblTotalRecords
            // 
            this.lblTotalRecords.AutoSize = true;
            this.lblTotalRecords.BackColor = System.Drawing.Color.Transparent;
            this.lblTotalRecords.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblTotalRecords.Location = new System.Drawing.Point(149, 9);
            this.lblTotalRecords.Name = "lblTotalRecords";
            this.lblTotalRecords.Size = new System.Drawing.Size(13, 14);
            this.lblTotalRecords.TabIndex = 170;
            this.lblTotalRecords.Text = "0";
            this.lblTotalRecords.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.BackColor = System.Drawing.Color.Transparent;
            this.label13.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.label13.Location = new System.Drawing.Point(15, 10);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(104, 13);
            this.label13.TabIndex = 169;
            this.label13.Text = "TOTAL RECORDS :";
            // 
            // btnPrint
            // 
            this.btnPrint.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnPrint.BackColor = System.Drawing.Color.Teal;
            this.btnPrint.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPrint.Font = new System.Drawing.Font("Microsoft Sans Serif", 12.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPrint.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.btnPrint.Location = new System.Drawing.Point(373, 178);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(155, 35);
            this.btnPrint.TabIndex = 4;
            this.btnPrint.Text = "&PRINT";
            this.btnPrint.UseVisualStyleBackColor = false;
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // btndetails
            // 
            this.btndetails.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btndetails.BackColor = System.Drawing.Color.Teal;
            this.btndetails.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btndetails.Font = new System.Drawing.Font("Microsoft Sans Serif", 12.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btndetails.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.btndetails.Location = new System.Drawing.Point(542, 178);
            this.btndetails.Name = "btndetails";
            this.btndetails.Size = new System.Drawing.Size(297, 35);
            this.btndetails.TabIndex = 5;
            this.btndetails.Text = "&PRINT REPORT WITH DETAILS";
            this.btndetails.UseVisualStyleBackColor = false;
            this.btndetails.Click += new System.EventHandler(this.btndetails_Click);
            // 
            // btnGenerateReport
            // 
            this.btnGenerateReport.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnGenerateReport.BackColor = System.Drawing.Color.Teal;
            this.btnGenerateReport.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnGenerateReport.Font = new System.Drawing.Font("Microsoft Sans Serif", 12.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnGenerateReport.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.btnGenerateReport.Location = new System.Drawing.Point(200, 178);
            this.btnGenerateReport.Name = "btnGenerateReport";
            this.btnGenerateReport.Size = new System.Drawing.Size(155, 35);
            this.btnGenerateReport.TabIndex = 3;
            this.btnGenerateReport.Text = "&GENERATE";
            this.btnGenerateReport.UseVisualStyleBackColor = false;
            this.btnGenerateReport.Click += new System.EventHandler(this.btnGenerateReport_Click);
            // 
            // lblName
            // 
            this.lblName.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblName.AutoSize = true;
            this.lblName.BackColor = System.Drawing.Color.Transparent;
            this.lblName.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblName.Location = new System.Drawing.Point(545, 124);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(142, 17);
            this.lblName.TabIndex = 38;
            this.lblName.Text = "CUSTOMER NAME";
            // 
            // dateTimePickerToDate
            // 
            this.dateTimePickerToDate.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.dateTimePickerToDate.CustomFormat = "dd/MM/yyyy";
            this.dateTimePickerToDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dateTimePickerToDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePickerToDate.Location = new System.Drawing.Point(693, 84);
            this.dateTimePickerToDate.Name = "dateTimePickerToDate";
            this.dateTimePickerToDate.Size = new System.Drawing.Size(185, 22);
            this.dateTimePickerToDate.TabIndex = 2;
            // 
            // lblFromDate
            // 
            this.lblFromDate.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblFromDate.AutoSize = true;
            this.lblFromDate.BackColor = System.Drawing.Color.Transparent;
            this.lblFromDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFromDate.Location = new System.Drawing.Point(185, 89);
            this.lblFromDate.Name = "lblFromDate";
            this.lblFromDate.Size = new System.Drawing.Size(98, 17);
            this.lblFromDate.TabIndex = 32;
            this.lblFromDate.Text = "FROM DATE";
            // 
            // lblToDate
            // 
            this.lblToDate.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblToDate.AutoSize = true;
            this.lblToDate.BackColor = System.Drawing.Color.Transparent;
            this.lblToDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblToDate.Location = new System.Drawing.Point(611, 87);
            this.lblToDate.Name = "lblToDate";
            this.lblToDate.Size = new System.Drawing.Size(76, 17);
            this.lblToDate.TabIndex = 33;
            this.lblToDate.Text = "TO DATE";
            // 
            // dateTimePickerFromDate
            // 
            this.dateTimePickerFromDate.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.dateTimePickerFromDate.CustomFormat = "dd/MM/yyyy";
            this.dateTimePickerFromDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dateTimePickerFromDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePickerFromDate.Location = new System.Drawing.Point(336, 87);
            this.dateTimePickerFromDate.Name = "dateTimePickerFromDate";
            this.dateTimePickerFromDate.Size = new System.Drawing.Size(269, 22);
            this.dateTimePickerFromDate.TabIndex = 1;
            // 
            // dataGridViewReport
            // 
            this.dataGridViewReport.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.dataGridViewReport.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewReport.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridViewReport.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewReport.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridViewReport.Location = new System.Drawing.Point(33, 219);
            this.dataGridViewReport.Name = "dataGridViewReport";
            this.dataGridViewReport.Size = new System.Drawing.Size(1252, 299);
            this.dataGridViewReport.TabIndex = 6;
            this.dataGridViewReport.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewReport_CellClick);
            this.dataGridViewReport.MouseHover += new System.EventHandler(this.dataGridViewReport_MouseHover);
            // 
            // panelHeader
            // 
            this.panelHeader.BackColor = System.Drawing.Color.Teal;
            this.panelHeader.Controls.Add(this.label1);
            this.panelHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelHeader.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.panelHeader.Location = new System.Drawing.Point(0, 0);
            this.panelHeader.Name = "panelHeader";
            this.panelHeader.Size = new System.Drawing.Size(1364, 749);
            this.panelHeader.TabIndex = 2;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(619, 3);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(140, 24);
            this.label1.TabIndex = 3;
            this.label1.Text = "BILL REPORT";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // pnlFooter
            // 
            this.pnlFooter.Controls.Add(this.lblAdvanceIssue);
            this.pnlFooter.Controls.Add(this.label28);
            this.pnlFooter.Controls.Add(this.lblTotalOpenBal);
            this.pnlFooter.Controls.Add(this.label27);
            this.pnlFooter.Controls.Add(this.lblTotalOpenBalPaid);
            this.pnlFooter.Controls.Add(this.label29);
            this.pnlFooter.Controls.Add(this.lblTotalCreditIssue);
            this.pnlFooter.Controls.Add(this.label25);
            this.pnlFooter.Controls.Add(this.lblAdvance);
            this.pnlFooter.Controls.Add(this.label24);
            this.pnlFooter.Controls.Add(this.lblTotalGPayAmt);
            this.pnlFooter.Controls.Add(this.label22);
            this.pnlFooter.Controls.Add(this.lblTotalPAYTMPAID);
            this.pnlFooter.Controls.Add(this.label23);
            this.pnlFooter.Controls.Add(this.lblTotalAmtPHONEPE);
            this.pnlFooter.Controls.Add(this.label19);
            this.pnlFooter.Controls.Add(this.label20);
            this.pnlFooter.Controls.Add(this.lblTotaldiscount);
            this.pnlFooter.Controls.Add(this.label18);
            this.pnlFooter.Controls.Add(this.lblProductWiseDis);
            this.pnlFooter.Controls.Add(this.label8);
            this.pnlFooter.Controls.Add(this.lblBillDue);
            this.pnlFooter.Controls.Add(this.label13);
            this.pnlFooter.Controls.Add(this.lblTotalRecords);
            this.pnlFooter.Controls.Add(this.btnFirst);
            this.pnlFooter.Controls.Add(this.lblTotalAmt);
            this.pnlFooter.Controls.Add(this.btnLast);
            this.pnlFooter.Controls.Add(this.btnPrevious);
            this.pnlFooter.Controls.Add(this.label12);
            this.pnlFooter.Controls.Add(this.btnNext);
            this.pnlFooter.Controls.Add(this.label9);
            this.pnlFooter.Controls.Add(this.lblTotalAmtCredit);
            this.pnlFooter.Controls.Add(this.lblDis);
            this.pnlFooter.Controls.Add(this.label10);
            this.pnlFooter.Controls.Add(this.label11);
            this.pnlFooter.Controls.Add(this.lblTotalAmtCARD_PAYMENT);
            this.pnlFooter.Controls.Add(this.lblFinal);
            this.pnlFooter.Controls.Add(this.label7);
            this.pnlFooter.Controls.Add(this.lblTotalAmtNEFT_IMPS);
            this.pnlFooter.Controls.Add(this.label14);
            this.pnlFooter.Controls.Add(this.lblTotalAmtCheque);
            this.pnlFooter.Controls.Add(this.label16);
            this.pnlFooter.Controls.Add(this.lblTotalAmtCash);
            this.pnlFooter.Controls.Add(this.label21);
            this.pnlFooter.Location = new System.Drawing.Point(84, 524);
            this.pnlFooter.Name = "pnlFooter";
            this.pnlFooter.Size = new System.Drawing.Size(1145, 185);
            this.pnlFooter.TabIndex = 214;
            // 
            // lblAdvanceIssue
            // 
            this.lblAdvanceIssue.AutoSize = true;
            this.lblAdvanceIssue.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAdvanceIssue.Location = new System.Drawing.Point(149, 138);
            this.lblAdvanceIssue.Name = "lblAdvanceIssue";
            this.lblAdvanceIssue.Size = new System.Drawing.Size(13, 14);
            this.lblAdvanceIssue.TabIndex = 189;
            this.lblAdvanceIssue.Text = "0";
            this.lblAdvanceIssue.Visible = false;
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(15, 138);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(134, 13);
            this.label28.TabIndex = 188;
            this.label28.Text = "TOTAL ADVANCE ISSUE:";
            this.label28.Visible = false;
            // 
            // lblTotalOpenBal
            // 
            this.lblTotalOpenBal.AutoSize = true;
            this.lblTotalOpenBal.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTotalOpenBal.Location = new System.Drawing.Point(149, 103);
            this.lblTotalOpenBal.Name = "lblTotalOpenBal";
            this.lblTotalOpenBal.Size = new System.Drawing.Size(13, 14);
            this.lblTotalOpenBal.TabIndex = 187;
            this.lblTotalOpenBal.Text = "0";
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(15, 103);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(101, 13);
            this.label27.TabIndex = 186;
            this.label27.Text = "TOTAL OPEN BAL:";
            // 
            // lblTotalOpenBalPaid
            // 
            this.lblTotalOpenBalPaid.AutoSize = true;
            this.lblTotalOpenBalPaid.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTotalOpenBalPaid.Location = new System.Drawing.Point(149, 121);
            this.lblTotalOpenBalPaid.Name = "lblTotalOpenBalPaid";
            this.lblTotalOpenBalPaid.Size = new System.Drawing.Size(13, 14);
            this.lblTotalOpenBalPaid.TabIndex = 185;
            this.lblTotalOpenBalPaid.Text = "0";
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(15, 121);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(129, 13);
            this.label29.TabIndex = 184;
            this.label29.Text = "TOTAL OPEN BAL PAID:";
            // 
            // lblTotalCreditIssue
            // 
            this.lblTotalCreditIssue.AutoSize = true;
            this.lblTotalCreditIssue.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTotalCreditIssue.Location = new System.Drawing.Point(375, 28);
            this.lblTotalCreditIssue.Name = "lblTotalCreditIssue";
            this.lblTotalCreditIssue.Size = new System.Drawing.Size(13, 14);
            this.lblTotalCreditIssue.TabIndex = 183;
            this.lblTotalCreditIssue.Text = "0";
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(230, 28);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(120, 13);
            this.label25.TabIndex = 182;
            this.label25.Text = "TOTAL CREDIT ISSUE";
            // 
            // lblAdvance
            // 
            this.lblAdvance.AutoSize = true;
            this.lblAdvance.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAdvance.Location = new System.Drawing.Point(375, 140);
            this.lblAdvance.Name = "lblAdvance";
            this.lblAdvance.Size = new System.Drawing.Size(13, 14);
            this.lblAdvance.TabIndex = 181;
            this.lblAdvance.Text = "0";
            this.lblAdvance.Visible = false;
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(241, 140);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(99, 13);
            this.label24.TabIndex = 180;
            this.label24.Text = "TOTAL ADVANCE:";
            this.label24.Visible = false;
            // 
            // lblTotalGPayAmt
            // 
            this.lblTotalGPayAmt.AutoSize = true;
            this.lblTotalGPayAmt.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTotalGPayAmt.Location = new System.Drawing.Point(375, 103);
            this.lblTotalGPayAmt.Name = "lblTotalGPayAmt";
            this.lblTotalGPayAmt.Size = new System.Drawing.Size(13, 14);
            this.lblTotalGPayAmt.TabIndex = 179;
            this.lblTotalGPayAmt.Text = "0";
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(230, 103);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(145, 13);
            this.label22.TabIndex = 178;
            this.label22.Text = "TOTAL GOOGLE PAY PAID:";
            // 
            // lblTotalPAYTMPAID
            // 
            this.lblTotalPAYTMPAID.AutoSize = true;
            this.lblTotalPAYTMPAID.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTotalPAYTMPAID.Location = new System.Drawing.Point(149, 85);
            this.lblTotalPAYTMPAID.Name = "lblTotalPAYTMPAID";
            this.lblTotalPAYTMPAID.Size = new System.Drawing.Size(13, 14);
            this.lblTotalPAYTMPAID.TabIndex = 177;
            this.lblTotalPAYTMPAID.Text = "0";
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(15, 85);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(113, 13);
            this.label23.TabIndex = 176;
            this.label23.Text = "TOTAL PAYTM PAID:";
            // 
            // lblTotalAmtPHONEPE
            // 
            this.lblTotalAmtPHONEPE.AutoSize = true;
            this.lblTotalAmtPHONEPE.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTotalAmtPHONEPE.Location = new System.Drawing.Point(375, 85);
            this.lblTotalAmtPHONEPE.Name = "lblTotalAmtPHONEPE";
            this.lblTotalAmtPHONEPE.Size = new System.Drawing.Size(13, 14);
            this.lblTotalAmtPHONEPE.TabIndex = 175;
            this.lblTotalAmtPHONEPE.Text = "0";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(230, 86);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(128, 13);
            this.label19.TabIndex = 174;
            this.label19.Text = "TOTAL PHONEPE  PAID";
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(500, 44);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(66, 13);
            this.label20.TabIndex = 172;
            this.label20.Text = "TOTAL  DIS";
            // 
            // lblTotaldiscount
            // 
            this.lblTotaldiscount.AutoSize = true;
            this.lblTotaldiscount.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTotaldiscount.Location = new System.Drawing.Point(698, 44);
            this.lblTotaldiscount.Name = "lblTotaldiscount";
            this.lblTotaldiscount.Size = new System.Drawing.Size(13, 14);
            this.lblTotaldiscount.TabIndex = 173;
            this.lblTotaldiscount.Text = "0";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(500, 28);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(150, 13);
            this.label18.TabIndex = 170;
            this.label18.Text = "TOTAL PRODUCT WISE DIS";
            // 
            // lblProductWiseDis
            // 
            this.lblProductWiseDis.AutoSize = true;
            this.lblProductWiseDis.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblProductWiseDis.Location = new System.Drawing.Point(698, 28);
            this.lblProductWiseDis.Name = "lblProductWiseDis";
            this.lblProductWiseDis.Size = new System.Drawing.Size(13, 14);
            this.lblProductWiseDis.TabIndex = 171;
            this.lblProductWiseDis.Text = "0";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(230, 7);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(48, 13);
            this.label8.TabIndex = 38;
            this.label8.Text = "TOTAL :";
            // 
            // lblBillDue
            // 
            this.lblBillDue.AutoSize = true;
            this.lblBillDue.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBillDue.Location = new System.Drawing.Point(927, 32);
            this.lblBillDue.Name = "lblBillDue";
            this.lblBillDue.Size = new System.Drawing.Size(13, 14);
            this.lblBillDue.TabIndex = 169;
            this.lblBillDue.Text = "0";
            // 
            // lblTotalAmt
            // 
            this.lblTotalAmt.AutoSize = true;
            this.lblTotalAmt.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTotalAmt.Location = new System.Drawing.Point(375, 6);
            this.lblTotalAmt.Name = "lblTotalAmt";
            this.lblTotalAmt.Size = new System.Drawing.Size(13, 14);
            this.lblTotalAmt.TabIndex = 39;
            this.lblTotalAmt.Text = "0";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(792, 32);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(123, 13);
            this.label12.TabIndex = 168;
            this.label12.Text = "TOTAL PENDING AMT:";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(500, 7);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(119, 13);
            this.label9.TabIndex = 40;
            this.label9.Text = "TOTAL BILL WISE DIS";
            // 
            // lblTotalAmtCredit
            // 
            this.lblTotalAmtCredit.AutoSize = true;
            this.lblTotalAmtCredit.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTotalAmtCredit.Location = new System.Drawing.Point(375, 48);
            this.lblTotalAmtCredit.Name = "lblTotalAmtCredit";
            this.lblTotalAmtCredit.Size = new System.Drawing.Size(13, 14);
            this.lblTotalAmtCredit.TabIndex = 167;
            this.lblTotalAmtCredit.Text = "0";
            // 
            // lblDis
            // 
            this.lblDis.AutoSize = true;
            this.lblDis.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDis.Location = new System.Drawing.Point(698, 7);
            this.lblDis.Name = "lblDis";
            this.lblDis.Size = new System.Drawing.Size(13, 14);
            this.lblDis.TabIndex = 41;
            this.lblDis.Text = "0";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(230, 48);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(113, 13);
            this.label10.TabIndex = 166;
            this.label10.Text = "TOTAL CREDIT PAID";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(790, 8);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(81, 13);
            this.label11.TabIndex = 42;
            this.label11.Text = "FINAL TOTAL :";
            // 
            // lblTotalAmtCARD_PAYMENT
            // 
            this.lblTotalAmtCARD_PAYMENT.AutoSize = true;
            this.lblTotalAmtCARD_PAYMENT.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTotalAmtCARD_PAYMENT.Location = new System.Drawing.Point(149, 66);
            this.lblTotalAmtCARD_PAYMENT.Name = "lblTotalAmtCARD_PAYMENT";
            this.lblTotalAmtCARD_PAYMENT.Size = new System.Drawing.Size(13, 14);
            this.lblTotalAmtCARD_PAYMENT.TabIndex = 165;
            this.lblTotalAmtCARD_PAYMENT.Text = "0";
            // 
            // lblFinal
            // 
            this.lblFinal.AutoSize = true;
            this.lblFinal.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFinal.Location = new System.Drawing.Point(927, 8);
            this.lblFinal.Name = "lblFinal";
            this.lblFinal.Size = new System.Drawing.Size(13, 14);
            this.lblFinal.TabIndex = 43;
            this.lblFinal.Text = "0";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(15, 66);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(106, 13);
            this.label7.TabIndex = 164;
            this.label7.Text = "TOTAL CARD PAID:";
            // 
            // lblTotalAmtNEFT_IMPS
            // 
            this.lblTotalAmtNEFT_IMPS.AutoSize = true;
            this.lblTotalAmtNEFT_IMPS.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTotalAmtNEFT_IMPS.Location = new System.Drawing.Point(375, 67);
            this.lblTotalAmtNEFT_IMPS.Name = "lblTotalAmtNEFT_IMPS";
            this.lblTotalAmtNEFT_IMPS.Size = new System.Drawing.Size(13, 14);
            this.lblTotalAmtNEFT_IMPS.TabIndex = 163;
            this.lblTotalAmtNEFT_IMPS.Text = "0";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(230, 67);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(138, 13);
            this.label14.TabIndex = 162;
            this.label14.Text = "TOTAL NEFT/IMPS PAID :";
            // 
            // lblTotalAmtCheque
            // 
            this.lblTotalAmtCheque.AutoSize = true;
            this.lblTotalAmtCheque.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTotalAmtCheque.Location = new System.Drawing.Point(149, 48);
            this.lblTotalAmtCheque.Name = "lblTotalAmtCheque";
            this.lblTotalAmtCheque.Size = new System.Drawing.Size(13, 14);
            this.lblTotalAmtCheque.TabIndex = 161;
            this.lblTotalAmtCheque.Text = "0";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(15, 48);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(118, 13);
            this.label16.TabIndex = 160;
            this.label16.Text = "TOTAL CHEQUE PAID";
            // 
            // lblTotalAmtCash
            // 
            this.lblTotalAmtCash.AutoSize = true;
            this.lblTotalAmtCash.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTotalAmtCash.Location = new System.Drawing.Point(149, 28);
            this.lblTotalAmtCash.Name = "lblTotalAmtCash";
            this.lblTotalAmtCash.Size = new System.Drawing.Size(13, 14);
            this.lblTotalAmtCash.TabIndex = 159;
            this.lblTotalAmtCash.Text = "0";
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(15, 28);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(108, 13);
            this.label21.TabIndex = 158;
            this.label21.Text = "TOTAL CASH PAID :";
            // 
            // BillRpt
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1364, 749);
            this.Controls.Add(this.mainPanel);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "BillRpt";
            this.ShowIcon = false;
            this.Text = "BILL REPORT";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.BillRpt_Load);
            this.mainPanel.ResumeLayout(false);
            this.panelItemControls.ResumeLayout(false);
            this.panelItemControls.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewReport)).EndInit();
            this.panelHeader.ResumeLayout(false);
            this.panelHeader.PerformLayout();
            this.pnlFooter.ResumeLayout(false);
            this.pnlFooter.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel mainPanel;
        private System.Windows.Forms.Panel panelHeader;
        private System.Windows.Forms.Panel panelItemControls;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.Button btnPrint;
        private System.Windows.Forms.Button btndetails;
        private System.Windows.Forms.Button btnGenerateReport;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.DateTimePicker dateTimePickerToDate;
        private System.Windows.Forms.Label lblFromDate;
        private System.Windows.Forms.Label lblToDate;
        private System.Windows.Forms.DateTimePicker dateTimePickerFromDate;
        private System.Windows.Forms.DataGridView dataGridViewReport;
        private System.Windows.Forms.Label lblTotalRecords;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Button btnFirst;
        private System.Windows.Forms.Button btnLast;
        private System.Windows.Forms.Button btnPrevious;
        private System.Windows.Forms.Button btnNext;
        private System.Windows.Forms.ComboBox cbSearchCriteria;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ComboBox txtCustomerName;
        private System.Windows.Forms.ComboBox cbFillterBy;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cbPendingStatus;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lblFromTime;
        private System.Windows.Forms.Label lblToTime;
        private System.Windows.Forms.DateTimePicker dateTimePickerFromTime;
        private System.Windows.Forms.DateTimePicker dateTimePickerToTime;
        private System.Windows.Forms.Button btnExportToExcel;
        private System.Windows.Forms.ComboBox cbBillFormat;
        private System.Windows.Forms.Label lblBillFormat;
        private System.Windows.Forms.Button btnMultipleBillPrint;
        private System.Windows.Forms.ComboBox cbFinancialYear;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox cbFormat2;
        private System.Windows.Forms.Label lblFormat2;
        private System.Windows.Forms.ComboBox cbOrderBy;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Panel pnlFooter;
        private System.Windows.Forms.Label lblAdvanceIssue;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.Label lblTotalOpenBal;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Label lblTotalOpenBalPaid;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.Label lblTotalCreditIssue;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label lblAdvance;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label lblTotalGPayAmt;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label lblTotalPAYTMPAID;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label lblTotalAmtPHONEPE;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label lblTotaldiscount;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label lblProductWiseDis;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label lblBillDue;
        private System.Windows.Forms.Label lblTotalAmt;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label lblTotalAmtCredit;
        private System.Windows.Forms.Label lblDis;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label lblTotalAmtCARD_PAYMENT;
        private System.Windows.Forms.Label lblFinal;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label lblTotalAmtNEFT_IMPS;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label lblTotalAmtCheque;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label lblTotalAmtCash;
        private System.Windows.Forms.Label label21;
    }
}
