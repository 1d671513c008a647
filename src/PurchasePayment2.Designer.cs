namespace MelraRia
{
    partial class PurchasePayment2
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

        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            this.mainPanel = new System.Windows.Forms.Panel();
            this.panelItemControls = new System.Windows.Forms.Panel();
            this.cbApprove = new System.Windows.Forms.ComboBox();
            this.cbSearchParam = new System.Windows.Forms.ComboBox();
            this.cbReportType = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.cbPaymentType = new System.Windows.Forms.ComboBox();
            this.label12 = new System.Windows.Forms.Label();
            this.btnSearch = new System.Windows.Forms.Button();
            this.dropDownSearchBy = new System.Windows.Forms.ComboBox();
            this.lblSearchBy = new System.Windows.Forms.Label();
            this.panelHeader = new System.Windows.Forms.Panel();
            this.pnlBillSearch = new System.Windows.Forms.Panel();
            this.dataGridViewReport = new System.Windows.Forms.DataGridView();
            this.panelEditControls = new System.Windows.Forms.Panel();
            this.label30 = new System.Windows.Forms.Label();
            this.txtRemark = new System.Windows.Forms.TextBox();
            this.btnUnApprove = new System.Windows.Forms.Button();
            this.btnApprove = new System.Windows.Forms.Button();
            this.lblCustomerContact = new System.Windows.Forms.Label();
            this.pnlDdlBank = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.ddlan = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.lblCustomerName = new System.Windows.Forms.Label();
            this.txtCustomerContact = new System.Windows.Forms.TextBox();
            this.btndupbill = new System.Windows.Forms.Button();
            this.txtCustomerName = new System.Windows.Forms.TextBox();
            this.dtpPaymentDate = new System.Windows.Forms.DateTimePicker();
            this.label18 = new System.Windows.Forms.Label();
            this.btnBack = new System.Windows.Forms.Button();
            this.txtCurrentAdvance = new System.Windows.Forms.TextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.btnClearAll = new System.Windows.Forms.Button();
            this.btnUpdateRecord = new System.Windows.Forms.Button();
            this.label10 = new System.Windows.Forms.Label();
            this.txtAdvance = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.txtpending = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.txtopening = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.cbBillType = new System.Windows.Forms.ComboBox();
            this.lblBillId = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.pnlBankDetails = new System.Windows.Forms.Panel();
            this.lblStar = new System.Windows.Forms.Label();
            this.lblBankName = new System.Windows.Forms.Label();
            this.txtBankName = new System.Windows.Forms.TextBox();
            this.lblCheque = new System.Windows.Forms.Label();
            this.txtcheque = new System.Windows.Forms.TextBox();
            this.txtBillId = new System.Windows.Forms.TextBox();
            this.lblCurrentPayment = new System.Windows.Forms.Label();
            this.txtCurrPending = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.lblBillDue = new System.Windows.Forms.Label();
            this.txtPaymentNow = new System.Windows.Forms.TextBox();
            this.lblBillPaid = new System.Windows.Forms.Label();
            this.lblFinallBillAmount = new System.Windows.Forms.Label();
            this.txtBillPaid = new System.Windows.Forms.TextBox();
            this.txtBillDue = new System.Windows.Forms.TextBox();
            this.txtFinalBillAmount = new System.Windows.Forms.TextBox();
            this.lblItemsHeader = new System.Windows.Forms.Label();
            this.mainPanel.SuspendLayout();
            this.panelItemControls.SuspendLayout();
            this.panelHeader.SuspendLayout();
            this.pnlBillSearch.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewReport)).BeginInit();
            this.panelEditControls.SuspendLayout();
            this.pnlDdlBank.SuspendLayout();
            this.pnlBankDetails.SuspendLayout();
            this.SuspendLayout();
            // 
            // mainPanel
            // 
            this.mainPanel.Controls.Add(this.panelItemControls);
            this.mainPanel.Controls.Add(this.panelHeader);
            this.mainPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mainPanel.Location = new System.Drawing.Point(0, 0);
            this.mainPanel.Name = "mainPanel";
            this.mainPanel.Size = new System.Drawing.Size(1354, 733);
            this.mainPanel.TabIndex = 1;
            // 
            // panelItemControls
            // 
            this.panelItemControls.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panelItemControls.Controls.Add(this.cbApprove);
            this.panelItemControls.Controls.Add(this.cbSearchParam);
            this.panelItemControls.Controls.Add(this.cbReportType);
            this.panelItemControls.Controls.Add(this.label4);
            this.panelItemControls.Controls.Add(this.cbPaymentType);
            this.panelItemControls.Controls.Add(this.label12);
            this.panelItemControls.Controls.Add(this.btnSearch);
            this.panelItemControls.Controls.Add(this.dropDownSearchBy);
            this.panelItemControls.Controls.Add(this.lblSearchBy);
            this.panelItemControls.Location = new System.Drawing.Point(40, 31);
            this.panelItemControls.Name = "panelItemControls";
            this.panelItemControls.Size = new System.Drawing.Size(1290, 87);
            this.panelItemControls.TabIndex = 11;
            // 
            // cbApprove
            // 
            this.cbApprove.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbApprove.Font = new System.Drawing.Font("Microsoft Sans Serif", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbApprove.Items.AddRange(new object[] {
            "UNAPPROVE",
            "APPROVE"});
            this.cbApprove.Location = new System.Drawing.Point(23, 29);
            this.cbApprove.Name = "cbApprove";
            this.cbApprove.Size = new System.Drawing.Size(197, 28);
            this.cbApprove.TabIndex = 85;
            this.cbApprove.SelectedIndexChanged += new System.EventHandler(this.cbApprove_SelectedIndexChanged);
            // 
            // cbSearchParam
            // 
            this.cbSearchParam.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbSearchParam.FormattingEnabled = true;
            this.cbSearchParam.Location = new System.Drawing.Point(585, 26);
            this.cbSearchParam.Name = "cbSearchParam";
            this.cbSearchParam.Size = new System.Drawing.Size(245, 32);
            this.cbSearchParam.TabIndex = 1;
            // 
            // cbReportType
            // 
            this.cbReportType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbReportType.Font = new System.Drawing.Font("Microsoft Sans Serif", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbReportType.Items.AddRange(new object[] {
            "SIMPLE FORMAT",
            "STANDARD FORMAT",
            "A5 FORMAT"});
            this.cbReportType.Location = new System.Drawing.Point(1089, 46);
            this.cbReportType.Name = "cbReportType";
            this.cbReportType.Size = new System.Drawing.Size(176, 28);
            this.cbReportType.TabIndex = 4;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(936, 50);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(153, 18);
            this.label4.TabIndex = 84;
            this.label4.Text = "RECEIPT FORMAT";
            // 
            // cbPaymentType
            // 
            this.cbPaymentType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPaymentType.Font = new System.Drawing.Font("Microsoft Sans Serif", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbPaymentType.Items.AddRange(new object[] {
            "PAYMENT",
            "ADVANCE RETURN"});
            this.cbPaymentType.Location = new System.Drawing.Point(1089, 12);
            this.cbPaymentType.Name = "cbPaymentType";
            this.cbPaymentType.Size = new System.Drawing.Size(176, 28);
            this.cbPaymentType.TabIndex = 3;
            this.cbPaymentType.SelectedIndexChanged += new System.EventHandler(this.cbPaymentType_SelectedIndexChanged);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label12.Location = new System.Drawing.Point(941, 16);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(133, 18);
            this.label12.TabIndex = 81;
            this.label12.Text = "PAYMENT TYPE";
            // 
            // btnSearch
            // 
            this.btnSearch.BackColor = System.Drawing.Color.Teal;
            this.btnSearch.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSearch.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSearch.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.btnSearch.Location = new System.Drawing.Point(836, 25);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(97, 35);
            this.btnSearch.TabIndex = 2;
            this.btnSearch.Text = "&SEARCH";
            this.btnSearch.UseVisualStyleBackColor = false;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // dropDownSearchBy
            // 
            this.dropDownSearchBy.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.dropDownSearchBy.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dropDownSearchBy.FormattingEnabled = true;
            this.dropDownSearchBy.Items.AddRange(new object[] {
            "INVOICE NO /  SUPPLIER NAME"});
            this.dropDownSearchBy.Location = new System.Drawing.Point(343, 26);
            this.dropDownSearchBy.Name = "dropDownSearchBy";
            this.dropDownSearchBy.Size = new System.Drawing.Size(238, 32);
            this.dropDownSearchBy.TabIndex = 0;
            this.dropDownSearchBy.SelectedIndexChanged += new System.EventHandler(this.dropDownSearchBy_SelectedIndexChanged);
            this.dropDownSearchBy.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dropDownSearchBy_KeyDown);
            this.dropDownSearchBy.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.dropDownSearchBy_KeyPress);
            // 
            // lblSearchBy
            // 
            this.lblSearchBy.AutoSize = true;
            this.lblSearchBy.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSearchBy.Location = new System.Drawing.Point(227, 33);
            this.lblSearchBy.Name = "lblSearchBy";
            this.lblSearchBy.Size = new System.Drawing.Size(114, 18);
            this.lblSearchBy.TabIndex = 5;
            this.lblSearchBy.Text = "BILL SEARCH";
            // 
            // panelHeader
            // 
            this.panelHeader.BackColor = System.Drawing.Color.Teal;
            this.panelHeader.Controls.Add(this.pnlBillSearch);
            this.panelHeader.Controls.Add(this.panelEditControls);
            this.panelHeader.Controls.Add(this.lblItemsHeader);
            this.panelHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelHeader.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.panelHeader.Location = new System.Drawing.Point(0, 0);
            this.panelHeader.Name = "panelHeader";
            this.panelHeader.Size = new System.Drawing.Size(1354, 763);
            this.panelHeader.TabIndex = 2;
            // 
            // pnlBillSearch
            // 
            this.pnlBillSearch.BackColor = System.Drawing.SystemColors.Control;
            this.pnlBillSearch.Controls.Add(this.dataGridViewReport);
            this.pnlBillSearch.Location = new System.Drawing.Point(40, 119);
            this.pnlBillSearch.Name = "pnlBillSearch";
            this.pnlBillSearch.Size = new System.Drawing.Size(1290, 166);
            this.pnlBillSearch.TabIndex = 4;
            // 
            // dataGridViewReport
            // 
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.dataGridViewReport.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridViewReport.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.dataGridViewReport.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewReport.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridViewReport.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewReport.DefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridViewReport.Location = new System.Drawing.Point(16, 7);
            this.dataGridViewReport.Name = "dataGridViewReport";
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.dataGridViewReport.RowsDefaultCellStyle = dataGridViewCellStyle4;
            this.dataGridViewReport.Size = new System.Drawing.Size(1252, 150);
            this.dataGridViewReport.TabIndex = 93;
            this.dataGridViewReport.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewReport_CellClick);
            // 
            // panelEditControls
            // 
            this.panelEditControls.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panelEditControls.Controls.Add(this.label30);
            this.panelEditControls.Controls.Add(this.txtRemark);
            this.panelEditControls.Controls.Add(this.btnUnApprove);
            this.panelEditControls.Controls.Add(this.btnApprove);
            this.panelEditControls.Controls.Add(this.lblCustomerContact);
            this.panelEditControls.Controls.Add(this.pnlDdlBank);
            this.panelEditControls.Controls.Add(this.lblCustomerName);
            this.panelEditControls.Controls.Add(this.txtCustomerContact);
            this.panelEditControls.Controls.Add(this.btndupbill);
            this.panelEditControls.Controls.Add(this.txtCustomerName);
            this.panelEditControls.Controls.Add(this.dtpPaymentDate);
            this.panelEditControls.Controls.Add(this.label18);
            this.panelEditControls.Controls.Add(this.btnBack);
            this.panelEditControls.Controls.Add(this.txtCurrentAdvance);
            this.panelEditControls.Controls.Add(this.label20);
            this.panelEditControls.Controls.Add(this.btnClearAll);
            this.panelEditControls.Controls.Add(this.btnUpdateRecord);
            this.panelEditControls.Controls.Add(this.label10);
            this.panelEditControls.Controls.Add(this.txtAdvance);
            this.panelEditControls.Controls.Add(this.label9);
            this.panelEditControls.Controls.Add(this.txtpending);
            this.panelEditControls.Controls.Add(this.label7);
            this.panelEditControls.Controls.Add(this.txtopening);
            this.panelEditControls.Controls.Add(this.label6);
            this.panelEditControls.Controls.Add(this.cbBillType);
            this.panelEditControls.Controls.Add(this.lblBillId);
            this.panelEditControls.Controls.Add(this.label8);
            this.panelEditControls.Controls.Add(this.pnlBankDetails);
            this.panelEditControls.Controls.Add(this.txtBillId);
            this.panelEditControls.Controls.Add(this.lblCurrentPayment);
            this.panelEditControls.Controls.Add(this.txtCurrPending);
            this.panelEditControls.Controls.Add(this.label2);
            this.panelEditControls.Controls.Add(this.lblBillDue);
            this.panelEditControls.Controls.Add(this.txtPaymentNow);
            this.panelEditControls.Controls.Add(this.lblBillPaid);
            this.panelEditControls.Controls.Add(this.lblFinallBillAmount);
            this.panelEditControls.Controls.Add(this.txtBillPaid);
            this.panelEditControls.Controls.Add(this.txtBillDue);
            this.panelEditControls.Controls.Add(this.txtFinalBillAmount);
            this.panelEditControls.Location = new System.Drawing.Point(40, 286);
            this.panelEditControls.Name = "panelEditControls";
            this.panelEditControls.Size = new System.Drawing.Size(1290, 538);
            this.panelEditControls.TabIndex = 3;
            // 
            // label30
            // 
            this.label30.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label30.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label30.Location = new System.Drawing.Point(491, 334);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(65, 20);
            this.label30.TabIndex = 146;
            this.label30.Text = "REMARK";
            this.label30.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtRemark
            // 
            this.txtRemark.Location = new System.Drawing.Point(564, 334);
            this.txtRemark.MaxLength = 50;
            this.txtRemark.Multiline = true;
            this.txtRemark.Name = "txtRemark";
            this.txtRemark.Size = new System.Drawing.Size(426, 22);
            this.txtRemark.TabIndex = 145;
            // 
            // btnUnApprove
            // 
            this.btnUnApprove.BackColor = System.Drawing.Color.Teal;
            this.btnUnApprove.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnUnApprove.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnUnApprove.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.btnUnApprove.Location = new System.Drawing.Point(970, 378);
            this.btnUnApprove.Name = "btnUnApprove";
            this.btnUnApprove.Size = new System.Drawing.Size(96, 35);
            this.btnUnApprove.TabIndex = 144;
            this.btnUnApprove.Text = "&REJECT";
            this.btnUnApprove.UseVisualStyleBackColor = false;
            this.btnUnApprove.Click += new System.EventHandler(this.btnUnApprove_Click);
            // 
            // btnApprove
            // 
            this.btnApprove.BackColor = System.Drawing.Color.Teal;
            this.btnApprove.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnApprove.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnApprove.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.btnApprove.Location = new System.Drawing.Point(845, 378);
            this.btnApprove.Name = "btnApprove";
            this.btnApprove.Size = new System.Drawing.Size(103, 35);
            this.btnApprove.TabIndex = 143;
            this.btnApprove.Text = "&APPROVE";
            this.btnApprove.UseVisualStyleBackColor = false;
            this.btnApprove.Visible = false;
            this.btnApprove.Click += new System.EventHandler(this.btnApprove_Click);
            // 
            // lblCustomerContact
            // 
            this.lblCustomerContact.AutoSize = true;
            this.lblCustomerContact.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lblCustomerContact.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCustomerContact.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblCustomerContact.Location = new System.Drawing.Point(757, 28);
            this.lblCustomerContact.Name = "lblCustomerContact";
            this.lblCustomerContact.Size = new System.Drawing.Size(117, 18);
            this.lblCustomerContact.TabIndex = 38;
            this.lblCustomerContact.Text = "CONTACT NO";
            // 
            // pnlDdlBank
            // 
            this.pnlDdlBank.BackColor = System.Drawing.Color.Transparent;
            this.pnlDdlBank.Controls.Add(this.label1);
            this.pnlDdlBank.Controls.Add(this.ddlan);
            this.pnlDdlBank.Controls.Add(this.label5);
            this.pnlDdlBank.Location = new System.Drawing.Point(207, 308);
            this.pnlDdlBank.Name = "pnlDdlBank";
            this.pnlDdlBank.Size = new System.Drawing.Size(249, 56);
            this.pnlDdlBank.TabIndex = 92;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.Red;
            this.label1.Location = new System.Drawing.Point(220, 29);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(16, 20);
            this.label1.TabIndex = 50;
            this.label1.Text = "*";
            // 
            // ddlan
            // 
            this.ddlan.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ddlan.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ddlan.FormattingEnabled = true;
            this.ddlan.Items.AddRange(new object[] {
            "--Select--"});
            this.ddlan.Location = new System.Drawing.Point(5, 26);
            this.ddlan.Name = "ddlan";
            this.ddlan.Size = new System.Drawing.Size(209, 26);
            this.ddlan.TabIndex = 26;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label5.Location = new System.Drawing.Point(44, 5);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(141, 18);
            this.label5.TabIndex = 27;
            this.label5.Text = "ACCOUNT NAME";
            // 
            // lblCustomerName
            // 
            this.lblCustomerName.AutoSize = true;
            this.lblCustomerName.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lblCustomerName.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCustomerName.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblCustomerName.Location = new System.Drawing.Point(490, 28);
            this.lblCustomerName.Name = "lblCustomerName";
            this.lblCustomerName.Size = new System.Drawing.Size(113, 18);
            this.lblCustomerName.TabIndex = 37;
            this.lblCustomerName.Text = "PARTY NAME";
            this.lblCustomerName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtCustomerContact
            // 
            this.txtCustomerContact.BackColor = System.Drawing.Color.White;
            this.txtCustomerContact.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCustomerContact.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCustomerContact.Location = new System.Drawing.Point(760, 49);
            this.txtCustomerContact.MaxLength = 100;
            this.txtCustomerContact.Name = "txtCustomerContact";
            this.txtCustomerContact.ReadOnly = true;
            this.txtCustomerContact.Size = new System.Drawing.Size(216, 24);
            this.txtCustomerContact.TabIndex = 2;
            this.txtCustomerContact.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtCustomerContact_KeyDown);
            // 
            // btndupbill
            // 
            this.btndupbill.BackColor = System.Drawing.Color.Teal;
            this.btndupbill.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btndupbill.Font = new System.Drawing.Font("Microsoft Sans Serif", 12.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btndupbill.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.btndupbill.Location = new System.Drawing.Point(545, 378);
            this.btndupbill.Name = "btndupbill";
            this.btndupbill.Size = new System.Drawing.Size(168, 35);
            this.btndupbill.TabIndex = 13;
            this.btndupbill.Text = "&DUPLICATE BILL";
            this.btndupbill.UseVisualStyleBackColor = false;
            this.btndupbill.Click += new System.EventHandler(this.btndupbill_Click);
            // 
            // txtCustomerName
            // 
            this.txtCustomerName.BackColor = System.Drawing.Color.White;
            this.txtCustomerName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCustomerName.Enabled = false;
            this.txtCustomerName.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCustomerName.Location = new System.Drawing.Point(493, 49);
            this.txtCustomerName.MaxLength = 100;
            this.txtCustomerName.Name = "txtCustomerName";
            this.txtCustomerName.ReadOnly = true;
            this.txtCustomerName.Size = new System.Drawing.Size(216, 24);
            this.txtCustomerName.TabIndex = 1;
            this.txtCustomerName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtCustomerName_KeyDown);
            // 
            // dtpPaymentDate
            // 
            this.dtpPaymentDate.Checked = false;
            this.dtpPaymentDate.Location = new System.Drawing.Point(626, 307);
            this.dtpPaymentDate.Name = "dtpPaymentDate";
            this.dtpPaymentDate.Size = new System.Drawing.Size(215, 20);
            this.dtpPaymentDate.TabIndex = 10;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label18.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label18.Location = new System.Drawing.Point(474, 313);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(103, 13);
            this.label18.TabIndex = 91;
            this.label18.Text = "PAYMENT DATE";
            // 
            // btnBack
            // 
            this.btnBack.BackColor = System.Drawing.Color.Teal;
            this.btnBack.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBack.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnBack.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.btnBack.Location = new System.Drawing.Point(735, 378);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new System.Drawing.Size(89, 35);
            this.btnBack.TabIndex = 14;
            this.btnBack.Text = "&BACK";
            this.btnBack.UseVisualStyleBackColor = false;
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
            // 
            // txtCurrentAdvance
            // 
            this.txtCurrentAdvance.Enabled = false;
            this.txtCurrentAdvance.Location = new System.Drawing.Point(766, 215);
            this.txtCurrentAdvance.MaxLength = 100;
            this.txtCurrentAdvance.Name = "txtCurrentAdvance";
            this.txtCurrentAdvance.Size = new System.Drawing.Size(216, 20);
            this.txtCurrentAdvance.TabIndex = 8;
            this.txtCurrentAdvance.Text = "0";
            this.txtCurrentAdvance.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label20
            // 
            this.label20.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label20.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label20.Location = new System.Drawing.Point(763, 195);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(141, 15);
            this.label20.TabIndex = 64;
            this.label20.Text = "CURRENT ADVANCE";
            // 
            // btnClearAll
            // 
            this.btnClearAll.BackColor = System.Drawing.Color.Teal;
            this.btnClearAll.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClearAll.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClearAll.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.btnClearAll.Location = new System.Drawing.Point(426, 378);
            this.btnClearAll.Name = "btnClearAll";
            this.btnClearAll.Size = new System.Drawing.Size(98, 35);
            this.btnClearAll.TabIndex = 12;
            this.btnClearAll.Text = "&CLEAR";
            this.btnClearAll.UseVisualStyleBackColor = false;
            this.btnClearAll.Click += new System.EventHandler(this.btnClearAll_Click);
            // 
            // btnUpdateRecord
            // 
            this.btnUpdateRecord.BackColor = System.Drawing.Color.Teal;
            this.btnUpdateRecord.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnUpdateRecord.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnUpdateRecord.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.btnUpdateRecord.Location = new System.Drawing.Point(248, 378);
            this.btnUpdateRecord.Name = "btnUpdateRecord";
            this.btnUpdateRecord.Size = new System.Drawing.Size(161, 35);
            this.btnUpdateRecord.TabIndex = 11;
            this.btnUpdateRecord.Text = "&PAY BILL";
            this.btnUpdateRecord.UseVisualStyleBackColor = false;
            this.btnUpdateRecord.Click += new System.EventHandler(this.btnUpdateRecord_Click);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.BackColor = System.Drawing.Color.WhiteSmoke;
            this.label10.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label10.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label10.Location = new System.Drawing.Point(763, 134);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(85, 18);
            this.label10.TabIndex = 61;
            this.label10.Text = "ADVANCE";
            // 
            // txtAdvance
            // 
            this.txtAdvance.BackColor = System.Drawing.Color.White;
            this.txtAdvance.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtAdvance.Enabled = false;
            this.txtAdvance.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtAdvance.Location = new System.Drawing.Point(766, 155);
            this.txtAdvance.MaxLength = 100;
            this.txtAdvance.Name = "txtAdvance";
            this.txtAdvance.ReadOnly = true;
            this.txtAdvance.Size = new System.Drawing.Size(216, 24);
            this.txtAdvance.TabIndex = 5;
            this.txtAdvance.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtAdvance.TextChanged += new System.EventHandler(this.txtAdvance_TextChanged);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.BackColor = System.Drawing.Color.WhiteSmoke;
            this.label9.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label9.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label9.Location = new System.Drawing.Point(758, 79);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(159, 18);
            this.label9.TabIndex = 59;
            this.label9.Text = "PENDING AMOUNT";
            // 
            // txtpending
            // 
            this.txtpending.BackColor = System.Drawing.Color.White;
            this.txtpending.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtpending.Enabled = false;
            this.txtpending.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtpending.Location = new System.Drawing.Point(761, 99);
            this.txtpending.MaxLength = 100;
            this.txtpending.Name = "txtpending";
            this.txtpending.ReadOnly = true;
            this.txtpending.Size = new System.Drawing.Size(216, 24);
            this.txtpending.TabIndex = 2;
            this.txtpending.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtpending.TextChanged += new System.EventHandler(this.txtpending_TextChanged);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.BackColor = System.Drawing.Color.WhiteSmoke;
            this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label7.Location = new System.Drawing.Point(218, 136);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(164, 18);
            this.label7.TabIndex = 57;
            this.label7.Text = "OPENING BALANCE";
            // 
            // txtopening
            // 
            this.txtopening.BackColor = System.Drawing.Color.White;
            this.txtopening.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtopening.Enabled = false;
            this.txtopening.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtopening.Location = new System.Drawing.Point(221, 156);
            this.txtopening.MaxLength = 100;
            this.txtopening.Name = "txtopening";
            this.txtopening.ReadOnly = true;
            this.txtopening.Size = new System.Drawing.Size(216, 24);
            this.txtopening.TabIndex = 3;
            this.txtopening.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtopening.TextChanged += new System.EventHandler(this.txtopening_TextChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.ForeColor = System.Drawing.Color.Red;
            this.label6.Location = new System.Drawing.Point(440, 218);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(16, 20);
            this.label6.TabIndex = 51;
            this.label6.Text = "*";
            // 
            // cbBillType
            // 
            this.cbBillType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbBillType.Font = new System.Drawing.Font("Microsoft Sans Serif", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbBillType.Items.AddRange(new object[] {
            "CASH",
            "CHEQUE",
            "BANK"});
            this.cbBillType.Location = new System.Drawing.Point(218, 272);
            this.cbBillType.Name = "cbBillType";
            this.cbBillType.Size = new System.Drawing.Size(216, 28);
            this.cbBillType.TabIndex = 9;
            this.cbBillType.SelectedIndexChanged += new System.EventHandler(this.cbBillType_SelectedIndexChanged);
            // 
            // lblBillId
            // 
            this.lblBillId.AutoSize = true;
            this.lblBillId.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lblBillId.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBillId.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblBillId.Location = new System.Drawing.Point(218, 19);
            this.lblBillId.Name = "lblBillId";
            this.lblBillId.Size = new System.Drawing.Size(71, 18);
            this.lblBillId.TabIndex = 29;
            this.lblBillId.Text = "BILL NO";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label8.Location = new System.Drawing.Point(218, 246);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(141, 18);
            this.label8.TabIndex = 55;
            this.label8.Text = "PAYMENT MODE";
            // 
            // pnlBankDetails
            // 
            this.pnlBankDetails.BackColor = System.Drawing.Color.Transparent;
            this.pnlBankDetails.Controls.Add(this.lblStar);
            this.pnlBankDetails.Controls.Add(this.lblBankName);
            this.pnlBankDetails.Controls.Add(this.txtBankName);
            this.pnlBankDetails.Controls.Add(this.lblCheque);
            this.pnlBankDetails.Controls.Add(this.txtcheque);
            this.pnlBankDetails.Location = new System.Drawing.Point(466, 246);
            this.pnlBankDetails.Name = "pnlBankDetails";
            this.pnlBankDetails.Size = new System.Drawing.Size(570, 56);
            this.pnlBankDetails.TabIndex = 10;
            // 
            // lblStar
            // 
            this.lblStar.AutoSize = true;
            this.lblStar.BackColor = System.Drawing.Color.Transparent;
            this.lblStar.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStar.ForeColor = System.Drawing.Color.Red;
            this.lblStar.Location = new System.Drawing.Point(516, 29);
            this.lblStar.Name = "lblStar";
            this.lblStar.Size = new System.Drawing.Size(16, 20);
            this.lblStar.TabIndex = 52;
            this.lblStar.Text = "*";
            // 
            // lblBankName
            // 
            this.lblBankName.AutoSize = true;
            this.lblBankName.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lblBankName.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBankName.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblBankName.Location = new System.Drawing.Point(27, 3);
            this.lblBankName.Name = "lblBankName";
            this.lblBankName.Size = new System.Drawing.Size(104, 18);
            this.lblBankName.TabIndex = 49;
            this.lblBankName.Text = "BANK NAME";
            // 
            // txtBankName
            // 
            this.txtBankName.BackColor = System.Drawing.SystemColors.Window;
            this.txtBankName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtBankName.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtBankName.Location = new System.Drawing.Point(27, 23);
            this.txtBankName.MaxLength = 50;
            this.txtBankName.Name = "txtBankName";
            this.txtBankName.Size = new System.Drawing.Size(216, 24);
            this.txtBankName.TabIndex = 0;
            this.txtBankName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtBankName_KeyDown);
            this.txtBankName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBankName_KeyPress);
            // 
            // lblCheque
            // 
            this.lblCheque.AutoSize = true;
            this.lblCheque.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lblCheque.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCheque.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblCheque.Location = new System.Drawing.Point(291, 3);
            this.lblCheque.Name = "lblCheque";
            this.lblCheque.Size = new System.Drawing.Size(151, 18);
            this.lblCheque.TabIndex = 51;
            this.lblCheque.Text = "CHEQUE DETIALS";
            // 
            // txtcheque
            // 
            this.txtcheque.BackColor = System.Drawing.SystemColors.Window;
            this.txtcheque.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtcheque.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtcheque.Location = new System.Drawing.Point(294, 23);
            this.txtcheque.MaxLength = 50;
            this.txtcheque.Name = "txtcheque";
            this.txtcheque.Size = new System.Drawing.Size(216, 24);
            this.txtcheque.TabIndex = 1;
            this.txtcheque.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtcheque_KeyDown);
            this.txtcheque.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtcheque_KeyPress);
            // 
            // txtBillId
            // 
            this.txtBillId.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.txtBillId.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtBillId.Enabled = false;
            this.txtBillId.Font = new System.Drawing.Font("Microsoft Sans Serif", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtBillId.Location = new System.Drawing.Point(218, 41);
            this.txtBillId.MaxLength = 100;
            this.txtBillId.Name = "txtBillId";
            this.txtBillId.ReadOnly = true;
            this.txtBillId.Size = new System.Drawing.Size(216, 20);
            this.txtBillId.TabIndex = 5;
            // 
            // lblCurrentPayment
            // 
            this.lblCurrentPayment.AutoSize = true;
            this.lblCurrentPayment.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lblCurrentPayment.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCurrentPayment.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblCurrentPayment.Location = new System.Drawing.Point(220, 191);
            this.lblCurrentPayment.Name = "lblCurrentPayment";
            this.lblCurrentPayment.Size = new System.Drawing.Size(165, 18);
            this.lblCurrentPayment.TabIndex = 44;
            this.lblCurrentPayment.Text = "CURRENT AMOUNT";
            // 
            // txtCurrPending
            // 
            this.txtCurrPending.BackColor = System.Drawing.SystemColors.Window;
            this.txtCurrPending.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCurrPending.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCurrPending.Location = new System.Drawing.Point(496, 211);
            this.txtCurrPending.MaxLength = 50;
            this.txtCurrPending.Name = "txtCurrPending";
            this.txtCurrPending.ReadOnly = true;
            this.txtCurrPending.Size = new System.Drawing.Size(216, 24);
            this.txtCurrPending.TabIndex = 7;
            this.txtCurrPending.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.WhiteSmoke;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label2.Location = new System.Drawing.Point(493, 191);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(169, 18);
            this.label2.TabIndex = 50;
            this.label2.Text = "CURRENT PENDING";
            // 
            // lblBillDue
            // 
            this.lblBillDue.AutoSize = true;
            this.lblBillDue.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lblBillDue.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBillDue.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblBillDue.Location = new System.Drawing.Point(493, 136);
            this.lblBillDue.Name = "lblBillDue";
            this.lblBillDue.Size = new System.Drawing.Size(192, 18);
            this.lblBillDue.TabIndex = 46;
            this.lblBillDue.Text = "ALL PENDING AMOUNT";
            // 
            // txtPaymentNow
            // 
            this.txtPaymentNow.BackColor = System.Drawing.SystemColors.Window;
            this.txtPaymentNow.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtPaymentNow.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPaymentNow.Location = new System.Drawing.Point(218, 211);
            this.txtPaymentNow.MaxLength = 10;
            this.txtPaymentNow.Name = "txtPaymentNow";
            this.txtPaymentNow.Size = new System.Drawing.Size(216, 24);
            this.txtPaymentNow.TabIndex = 6;
            this.txtPaymentNow.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtPaymentNow.Click += new System.EventHandler(this.txtPaymentNow_Click);
            this.txtPaymentNow.TextChanged += new System.EventHandler(this.txtPaymentNow_TextChanged);
            this.txtPaymentNow.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtPaymentNow_KeyDown);
            this.txtPaymentNow.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPaymentNow_KeyPress);
            // 
            // lblBillPaid
            // 
            this.lblBillPaid.AutoSize = true;
            this.lblBillPaid.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lblBillPaid.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBillPaid.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblBillPaid.Location = new System.Drawing.Point(491, 79);
            this.lblBillPaid.Name = "lblBillPaid";
            this.lblBillPaid.Size = new System.Drawing.Size(121, 18);
            this.lblBillPaid.TabIndex = 40;
            this.lblBillPaid.Text = "PAID AMOUNT";
            // 
            // lblFinallBillAmount
            // 
            this.lblFinallBillAmount.AutoSize = true;
            this.lblFinallBillAmount.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lblFinallBillAmount.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFinallBillAmount.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblFinallBillAmount.Location = new System.Drawing.Point(218, 79);
            this.lblFinallBillAmount.Name = "lblFinallBillAmount";
            this.lblFinallBillAmount.Size = new System.Drawing.Size(167, 18);
            this.lblFinallBillAmount.TabIndex = 39;
            this.lblFinallBillAmount.Text = "FINAL BILL AMOUNT";
            // 
            // txtBillPaid
            // 
            this.txtBillPaid.BackColor = System.Drawing.Color.White;
            this.txtBillPaid.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtBillPaid.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtBillPaid.Location = new System.Drawing.Point(494, 104);
            this.txtBillPaid.MaxLength = 100;
            this.txtBillPaid.Name = "txtBillPaid";
            this.txtBillPaid.ReadOnly = true;
            this.txtBillPaid.Size = new System.Drawing.Size(216, 24);
            this.txtBillPaid.TabIndex = 1;
            this.txtBillPaid.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtBillPaid.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtBillPaid_KeyDown);
            // 
            // txtBillDue
            // 
            this.txtBillDue.BackColor = System.Drawing.Color.White;
            this.txtBillDue.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtBillDue.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtBillDue.Location = new System.Drawing.Point(496, 156);
            this.txtBillDue.MaxLength = 100;
            this.txtBillDue.Name = "txtBillDue";
            this.txtBillDue.ReadOnly = true;
            this.txtBillDue.Size = new System.Drawing.Size(216, 24);
            this.txtBillDue.TabIndex = 4;
            this.txtBillDue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtBillDue.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtBillDue_KeyDown);
            // 
            // txtFinalBillAmount
            // 
            this.txtFinalBillAmount.BackColor = System.Drawing.Color.White;
            this.txtFinalBillAmount.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtFinalBillAmount.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtFinalBillAmount.Location = new System.Drawing.Point(218, 104);
            this.txtFinalBillAmount.MaxLength = 100;
            this.txtFinalBillAmount.Name = "txtFinalBillAmount";
            this.txtFinalBillAmount.ReadOnly = true;
            this.txtFinalBillAmount.Size = new System.Drawing.Size(216, 24);
            this.txtFinalBillAmount.TabIndex = 0;
            this.txtFinalBillAmount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtFinalBillAmount.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtFinalBillAmount_KeyDown);
            // 
            // lblItemsHeader
            // 
            this.lblItemsHeader.AutoSize = true;
            this.lblItemsHeader.BackColor = System.Drawing.Color.Transparent;
            this.lblItemsHeader.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblItemsHeader.Location = new System.Drawing.Point(585, 4);
            this.lblItemsHeader.Name = "lblItemsHeader";
            this.lblItemsHeader.Size = new System.Drawing.Size(253, 25);
            this.lblItemsHeader.TabIndex = 0;
            this.lblItemsHeader.Text = "PURCHASE PAYMENT";
            this.lblItemsHeader.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // PurchasePayment2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1354, 733);
            this.Controls.Add(this.mainPanel);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PurchasePayment2";
            this.ShowIcon = false;
            this.Text = "SUPPLIER PAYMENT";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.PurchasePayment2_Load);
            this.mainPanel.ResumeLayout(false);
            this.panelItemControls.ResumeLayout(false);
            this.panelItemControls.PerformLayout();
            this.panelHeader.ResumeLayout(false);
            this.panelHeader.PerformLayout();
            this.pnlBillSearch.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewReport)).EndInit();
            this.panelEditControls.ResumeLayout(false);
            this.panelEditControls.PerformLayout();
            this.pnlDdlBank.ResumeLayout(false);
            this.pnlDdlBank.PerformLayout();
            this.pnlBankDetails.ResumeLayout(false);
            this.pnlBankDetails.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel mainPanel;
        private System.Windows.Forms.Panel panelItemControls;
        private System.Windows.Forms.Panel panelHeader;
        private System.Windows.Forms.Label lblItemsHeader;
        private System.Windows.Forms.Button btnSearch;
        private System.Windows.Forms.ComboBox dropDownSearchBy;
        private System.Windows.Forms.Label lblSearchBy;
        private System.Windows.Forms.ComboBox cbPaymentType;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.ComboBox cbReportType;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox cbSearchParam;
        private System.Windows.Forms.Panel pnlBillSearch;
        private System.Windows.Forms.Panel panelEditControls;
        private System.Windows.Forms.Label lblCustomerContact;
        private System.Windows.Forms.Panel pnlDdlBank;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox ddlan;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label lblCustomerName;
        private System.Windows.Forms.TextBox txtCustomerContact;
        private System.Windows.Forms.Button btndupbill;
        private System.Windows.Forms.TextBox txtCustomerName;
        private System.Windows.Forms.DateTimePicker dtpPaymentDate;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Button btnBack;
        private System.Windows.Forms.TextBox txtCurrentAdvance;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Button btnClearAll;
        private System.Windows.Forms.Button btnUpdateRecord;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox txtAdvance;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox txtpending;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox txtopening;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ComboBox cbBillType;
        private System.Windows.Forms.Label lblBillId;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Panel pnlBankDetails;
        private System.Windows.Forms.Label lblStar;
        private System.Windows.Forms.Label lblBankName;
        private System.Windows.Forms.TextBox txtBankName;
        private System.Windows.Forms.Label lblCheque;
        private System.Windows.Forms.TextBox txtcheque;
        private System.Windows.Forms.TextBox txtBillId;
        private System.Windows.Forms.Label lblCurrentPayment;
        private System.Windows.Forms.TextBox txtCurrPending;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lblBillDue;
        private System.Windows.Forms.TextBox txtPaymentNow;
        private System.Windows.Forms.Label lblBillPaid;
        private System.Windows.Forms.Label lblFinallBillAmount;
        private System.Windows.Forms.TextBox txtBillPaid;
        private System.Windows.Forms.TextBox txtBillDue;
        private System.Windows.Forms.TextBox txtFinalBillAmount;
        private System.Windows.Forms.DataGridView dataGridViewReport;
        private System.Windows.Forms.ComboBox cbApprove;
        private System.Windows.Forms.Button btnApprove;
        private System.Windows.Forms.Button btnUnApprove;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.TextBox txtRemark;
    }
}
