namespace MelraRia
{
    partial class PurchasePaymentEdit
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
            this.panel1 = new System.Windows.Forms.Panel();
            this.panelEditControls = new System.Windows.Forms.Panel();
            this.txtCurrentAdvance = new System.Windows.Forms.TextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.lblCustomerContact = new System.Windows.Forms.Label();
            this.lblCustomerName = new System.Windows.Forms.Label();
            this.cbReportType = new System.Windows.Forms.ComboBox();
            this.txtCustomerContact = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.cbPaymentType = new System.Windows.Forms.ComboBox();
            this.txtCustomerName = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.txtRemark = new System.Windows.Forms.TextBox();
            this.pnlDdlBank = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.ddlan = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.btndupbill = new System.Windows.Forms.Button();
            this.dtpPaymentDate = new System.Windows.Forms.DateTimePicker();
            this.label18 = new System.Windows.Forms.Label();
            this.btnBack = new System.Windows.Forms.Button();
            this.btnClearAll = new System.Windows.Forms.Button();
            this.btnPayBill = new System.Windows.Forms.Button();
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
            this.label4 = new System.Windows.Forms.Label();
            this.txtPaymentNow = new System.Windows.Forms.TextBox();
            this.lblBillPaid = new System.Windows.Forms.Label();
            this.lblFinallBillAmount = new System.Windows.Forms.Label();
            this.txtPreBillPaid = new System.Windows.Forms.TextBox();
            this.txtFinalBillAmount = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.pnlBillSearch = new System.Windows.Forms.Panel();
            this.btnSearch = new System.Windows.Forms.Button();
            this.dgvPurPaymentEdit = new System.Windows.Forms.DataGridView();
            this.cbSearchParam = new System.Windows.Forms.ComboBox();
            this.dropDownSearchBy = new System.Windows.Forms.ComboBox();
            this.lblSearchBy = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel1.SuspendLayout();
            this.panelEditControls.SuspendLayout();
            this.pnlDdlBank.SuspendLayout();
            this.pnlBankDetails.SuspendLayout();
            this.pnlBillSearch.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPurPaymentEdit)).BeginInit();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Teal;
            this.panel1.Controls.Add(this.panelEditControls);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.pnlBillSearch);
            this.panel1.Location = new System.Drawing.Point(0, -2);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1383, 792);
            this.panel1.TabIndex = 0;
            // 
            // panelEditControls
            // 
            this.panelEditControls.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panelEditControls.Controls.Add(this.panel2);
            this.panelEditControls.Controls.Add(this.txtCurrentAdvance);
            this.panelEditControls.Controls.Add(this.label20);
            this.panelEditControls.Controls.Add(this.lblCustomerContact);
            this.panelEditControls.Controls.Add(this.lblCustomerName);
            this.panelEditControls.Controls.Add(this.cbReportType);
            this.panelEditControls.Controls.Add(this.txtCustomerContact);
            this.panelEditControls.Controls.Add(this.label11);
            this.panelEditControls.Controls.Add(this.cbPaymentType);
            this.panelEditControls.Controls.Add(this.txtCustomerName);
            this.panelEditControls.Controls.Add(this.label12);
            this.panelEditControls.Controls.Add(this.label3);
            this.panelEditControls.Controls.Add(this.txtRemark);
            this.panelEditControls.Controls.Add(this.pnlDdlBank);
            this.panelEditControls.Controls.Add(this.btndupbill);
            this.panelEditControls.Controls.Add(this.dtpPaymentDate);
            this.panelEditControls.Controls.Add(this.label18);
            this.panelEditControls.Controls.Add(this.btnBack);
            this.panelEditControls.Controls.Add(this.btnClearAll);
            this.panelEditControls.Controls.Add(this.btnPayBill);
            this.panelEditControls.Controls.Add(this.label10);
            this.panelEditControls.Controls.Add(this.txtAdvance);
            this.panelEditControls.Controls.Add(this.label9);
            this.panelEditControls.Controls.Add(this.txtpending);
            this.panelEditControls.Controls.Add(this.label7);
            this.panelEditControls.Controls.Add(this.txtopening);
            this.panelEditControls.Controls.Add(this.cbBillType);
            this.panelEditControls.Controls.Add(this.lblBillId);
            this.panelEditControls.Controls.Add(this.label8);
            this.panelEditControls.Controls.Add(this.pnlBankDetails);
            this.panelEditControls.Controls.Add(this.txtBillId);
            this.panelEditControls.Controls.Add(this.txtCurrPending);
            this.panelEditControls.Controls.Add(this.label4);
            this.panelEditControls.Controls.Add(this.lblBillPaid);
            this.panelEditControls.Controls.Add(this.lblFinallBillAmount);
            this.panelEditControls.Controls.Add(this.txtPreBillPaid);
            this.panelEditControls.Controls.Add(this.txtFinalBillAmount);
            this.panelEditControls.Location = new System.Drawing.Point(24, 292);
            this.panelEditControls.Name = "panelEditControls";
            this.panelEditControls.Size = new System.Drawing.Size(1337, 443);
            this.panelEditControls.TabIndex = 4;
            // 
            // txtCurrentAdvance
            // 
            this.txtCurrentAdvance.Enabled = false;
            this.txtCurrentAdvance.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCurrentAdvance.Location = new System.Drawing.Point(752, 149);
            this.txtCurrentAdvance.MaxLength = 100;
            this.txtCurrentAdvance.Name = "txtCurrentAdvance";
            this.txtCurrentAdvance.Size = new System.Drawing.Size(216, 22);
            this.txtCurrentAdvance.TabIndex = 98;
            this.txtCurrentAdvance.Text = "0";
            this.txtCurrentAdvance.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label20
            // 
            this.label20.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label20.Location = new System.Drawing.Point(751, 133);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(141, 15);
            this.label20.TabIndex = 99;
            this.label20.Text = "CURRENT ADVANCE";
            // 
            // lblCustomerContact
            // 
            this.lblCustomerContact.AutoSize = true;
            this.lblCustomerContact.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lblCustomerContact.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCustomerContact.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblCustomerContact.Location = new System.Drawing.Point(750, 11);
            this.lblCustomerContact.Name = "lblCustomerContact";
            this.lblCustomerContact.Size = new System.Drawing.Size(81, 15);
            this.lblCustomerContact.TabIndex = 97;
            this.lblCustomerContact.Text = "CONTACT NO";
            // 
            // lblCustomerName
            // 
            this.lblCustomerName.AutoSize = true;
            this.lblCustomerName.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lblCustomerName.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCustomerName.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblCustomerName.Location = new System.Drawing.Point(494, 11);
            this.lblCustomerName.Name = "lblCustomerName";
            this.lblCustomerName.Size = new System.Drawing.Size(108, 15);
            this.lblCustomerName.TabIndex = 96;
            this.lblCustomerName.Text = "CUSTOMER NAME";
            this.lblCustomerName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbReportType
            // 
            this.cbReportType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbReportType.Font = new System.Drawing.Font("Arial", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbReportType.Items.AddRange(new object[] {
            "SIMPLE FORMAT",
            "STANDARD FORMAT",
            "A5 FORMAT"});
            this.cbReportType.Location = new System.Drawing.Point(1130, 45);
            this.cbReportType.Name = "cbReportType";
            this.cbReportType.Size = new System.Drawing.Size(193, 27);
            this.cbReportType.TabIndex = 86;
            // 
            // txtCustomerContact
            // 
            this.txtCustomerContact.BackColor = System.Drawing.Color.White;
            this.txtCustomerContact.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCustomerContact.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCustomerContact.Location = new System.Drawing.Point(753, 31);
            this.txtCustomerContact.MaxLength = 100;
            this.txtCustomerContact.Name = "txtCustomerContact";
            this.txtCustomerContact.ReadOnly = true;
            this.txtCustomerContact.Size = new System.Drawing.Size(216, 22);
            this.txtCustomerContact.TabIndex = 95;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label11.Location = new System.Drawing.Point(977, 46);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(141, 18);
            this.label11.TabIndex = 88;
            this.label11.Text = "RECEIPT FORMAT";
            // 
            // cbPaymentType
            // 
            this.cbPaymentType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPaymentType.Font = new System.Drawing.Font("Arial", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbPaymentType.Items.AddRange(new object[] {
            "PAYMENT",
            "ADVANCE RETURN"});
            this.cbPaymentType.Location = new System.Drawing.Point(1130, 11);
            this.cbPaymentType.Name = "cbPaymentType";
            this.cbPaymentType.Size = new System.Drawing.Size(193, 27);
            this.cbPaymentType.TabIndex = 85;
            // 
            // txtCustomerName
            // 
            this.txtCustomerName.BackColor = System.Drawing.Color.White;
            this.txtCustomerName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCustomerName.Enabled = false;
            this.txtCustomerName.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCustomerName.Location = new System.Drawing.Point(497, 31);
            this.txtCustomerName.MaxLength = 100;
            this.txtCustomerName.Name = "txtCustomerName";
            this.txtCustomerName.ReadOnly = true;
            this.txtCustomerName.Size = new System.Drawing.Size(216, 22);
            this.txtCustomerName.TabIndex = 94;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label12.Location = new System.Drawing.Point(982, 15);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(123, 18);
            this.label12.TabIndex = 87;
            this.label12.Text = "PAYMENT TYPE";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(498, 253);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(52, 14);
            this.label3.TabIndex = 93;
            this.label3.Text = "REMARK";
            // 
            // txtRemark
            // 
            this.txtRemark.BackColor = System.Drawing.SystemColors.Window;
            this.txtRemark.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtRemark.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtRemark.Location = new System.Drawing.Point(490, 270);
            this.txtRemark.MaxLength = 50;
            this.txtRemark.Name = "txtRemark";
            this.txtRemark.Size = new System.Drawing.Size(215, 24);
            this.txtRemark.TabIndex = 53;
            // 
            // pnlDdlBank
            // 
            this.pnlDdlBank.BackColor = System.Drawing.Color.Transparent;
            this.pnlDdlBank.Controls.Add(this.label2);
            this.pnlDdlBank.Controls.Add(this.ddlan);
            this.pnlDdlBank.Controls.Add(this.label5);
            this.pnlDdlBank.Location = new System.Drawing.Point(199, 308);
            this.pnlDdlBank.Name = "pnlDdlBank";
            this.pnlDdlBank.Size = new System.Drawing.Size(249, 45);
            this.pnlDdlBank.TabIndex = 92;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.Color.Red;
            this.label2.Location = new System.Drawing.Point(220, 25);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(15, 19);
            this.label2.TabIndex = 50;
            this.label2.Text = "*";
            // 
            // ddlan
            // 
            this.ddlan.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ddlan.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ddlan.FormattingEnabled = true;
            this.ddlan.Items.AddRange(new object[] {
            "--Select--"});
            this.ddlan.Location = new System.Drawing.Point(9, 20);
            this.ddlan.Name = "ddlan";
            this.ddlan.Size = new System.Drawing.Size(209, 25);
            this.ddlan.TabIndex = 26;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(44, 5);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(130, 18);
            this.label5.TabIndex = 27;
            this.label5.Text = "ACCOUNT NAME";
            // 
            // btndupbill
            // 
            this.btndupbill.BackColor = System.Drawing.Color.Teal;
            this.btndupbill.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btndupbill.Font = new System.Drawing.Font("Arial", 12.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btndupbill.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.btndupbill.Location = new System.Drawing.Point(626, 359);
            this.btndupbill.Name = "btndupbill";
            this.btndupbill.Size = new System.Drawing.Size(179, 28);
            this.btndupbill.TabIndex = 13;
            this.btndupbill.Text = "&DUPLICATE BILL";
            this.btndupbill.UseVisualStyleBackColor = false;
            // 
            // dtpPaymentDate
            // 
            this.dtpPaymentDate.Checked = false;
            this.dtpPaymentDate.Location = new System.Drawing.Point(749, 273);
            this.dtpPaymentDate.Name = "dtpPaymentDate";
            this.dtpPaymentDate.Size = new System.Drawing.Size(215, 20);
            this.dtpPaymentDate.TabIndex = 10;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label18.Location = new System.Drawing.Point(756, 253);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(87, 14);
            this.label18.TabIndex = 91;
            this.label18.Text = "PAYMENT DATE";
            // 
            // btnBack
            // 
            this.btnBack.BackColor = System.Drawing.Color.Teal;
            this.btnBack.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBack.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnBack.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.btnBack.Location = new System.Drawing.Point(828, 359);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new System.Drawing.Size(148, 28);
            this.btnBack.TabIndex = 14;
            this.btnBack.Text = "&BACK";
            this.btnBack.UseVisualStyleBackColor = false;
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
            // 
            // btnClearAll
            // 
            this.btnClearAll.BackColor = System.Drawing.Color.Teal;
            this.btnClearAll.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClearAll.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClearAll.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.btnClearAll.Location = new System.Drawing.Point(436, 359);
            this.btnClearAll.Name = "btnClearAll";
            this.btnClearAll.Size = new System.Drawing.Size(155, 28);
            this.btnClearAll.TabIndex = 12;
            this.btnClearAll.Text = "&CLEAR";
            this.btnClearAll.UseVisualStyleBackColor = false;
            this.btnClearAll.Click += new System.EventHandler(this.btnClearAll_Click);
            // 
            // btnPayBill
            // 
            this.btnPayBill.BackColor = System.Drawing.Color.Teal;
            this.btnPayBill.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPayBill.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPayBill.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.btnPayBill.Location = new System.Drawing.Point(246, 359);
            this.btnPayBill.Name = "btnPayBill";
            this.btnPayBill.Size = new System.Drawing.Size(148, 28);
            this.btnPayBill.TabIndex = 11;
            this.btnPayBill.Text = "&PAY BILL";
            this.btnPayBill.UseVisualStyleBackColor = false;
            this.btnPayBill.Click += new System.EventHandler(this.btnPayBill_Click);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.BackColor = System.Drawing.Color.WhiteSmoke;
            this.label10.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label10.Location = new System.Drawing.Point(497, 129);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(77, 18);
            this.label10.TabIndex = 61;
            this.label10.Text = "ADVANCE";
            // 
            // txtAdvance
            // 
            this.txtAdvance.BackColor = System.Drawing.Color.White;
            this.txtAdvance.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtAdvance.Enabled = false;
            this.txtAdvance.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtAdvance.Location = new System.Drawing.Point(497, 149);
            this.txtAdvance.MaxLength = 100;
            this.txtAdvance.Name = "txtAdvance";
            this.txtAdvance.ReadOnly = true;
            this.txtAdvance.Size = new System.Drawing.Size(216, 24);
            this.txtAdvance.TabIndex = 5;
            this.txtAdvance.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.BackColor = System.Drawing.Color.WhiteSmoke;
            this.label9.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label9.Location = new System.Drawing.Point(751, 67);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(146, 18);
            this.label9.TabIndex = 59;
            this.label9.Text = "PENDING AMOUNT";
            // 
            // txtpending
            // 
            this.txtpending.BackColor = System.Drawing.Color.White;
            this.txtpending.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtpending.Enabled = false;
            this.txtpending.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtpending.Location = new System.Drawing.Point(754, 86);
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
            this.label7.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.Location = new System.Drawing.Point(211, 129);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(152, 18);
            this.label7.TabIndex = 57;
            this.label7.Text = "OPENING BALANCE";
            // 
            // txtopening
            // 
            this.txtopening.BackColor = System.Drawing.Color.White;
            this.txtopening.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtopening.Enabled = false;
            this.txtopening.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtopening.Location = new System.Drawing.Point(211, 149);
            this.txtopening.MaxLength = 100;
            this.txtopening.Name = "txtopening";
            this.txtopening.ReadOnly = true;
            this.txtopening.Size = new System.Drawing.Size(237, 24);
            this.txtopening.TabIndex = 3;
            this.txtopening.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtopening.TextChanged += new System.EventHandler(this.txtopening_TextChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.label6.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.ForeColor = System.Drawing.Color.Red;
            this.label6.Location = new System.Drawing.Point(255, 31);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(15, 19);
            this.label6.TabIndex = 51;
            this.label6.Text = "*";
            // 
            // cbBillType
            // 
            this.cbBillType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbBillType.Font = new System.Drawing.Font("Arial", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbBillType.Items.AddRange(new object[] {
            "CASH",
            "CHEQUE",
            "BANK"});
            this.cbBillType.Location = new System.Drawing.Point(211, 275);
            this.cbBillType.Name = "cbBillType";
            this.cbBillType.Size = new System.Drawing.Size(216, 27);
            this.cbBillType.TabIndex = 9;
            this.cbBillType.SelectedIndexChanged += new System.EventHandler(this.cbBillType_SelectedIndexChanged);
            // 
            // lblBillId
            // 
            this.lblBillId.AutoSize = true;
            this.lblBillId.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lblBillId.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBillId.Location = new System.Drawing.Point(211, 7);
            this.lblBillId.Name = "lblBillId";
            this.lblBillId.Size = new System.Drawing.Size(68, 18);
            this.lblBillId.TabIndex = 29;
            this.lblBillId.Text = "BILL NO";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.Location = new System.Drawing.Point(211, 249);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(129, 18);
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
            this.pnlBankDetails.Location = new System.Drawing.Point(457, 307);
            this.pnlBankDetails.Name = "pnlBankDetails";
            this.pnlBankDetails.Size = new System.Drawing.Size(570, 45);
            this.pnlBankDetails.TabIndex = 10;
            // 
            // lblStar
            // 
            this.lblStar.AutoSize = true;
            this.lblStar.BackColor = System.Drawing.Color.Transparent;
            this.lblStar.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStar.ForeColor = System.Drawing.Color.Red;
            this.lblStar.Location = new System.Drawing.Point(516, 26);
            this.lblStar.Name = "lblStar";
            this.lblStar.Size = new System.Drawing.Size(15, 19);
            this.lblStar.TabIndex = 52;
            this.lblStar.Text = "*";
            // 
            // lblBankName
            // 
            this.lblBankName.AutoSize = true;
            this.lblBankName.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lblBankName.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBankName.Location = new System.Drawing.Point(27, 3);
            this.lblBankName.Name = "lblBankName";
            this.lblBankName.Size = new System.Drawing.Size(97, 18);
            this.lblBankName.TabIndex = 49;
            this.lblBankName.Text = "BANK NAME";
            // 
            // txtBankName
            // 
            this.txtBankName.BackColor = System.Drawing.SystemColors.Window;
            this.txtBankName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtBankName.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtBankName.Location = new System.Drawing.Point(27, 20);
            this.txtBankName.MaxLength = 50;
            this.txtBankName.Name = "txtBankName";
            this.txtBankName.Size = new System.Drawing.Size(216, 24);
            this.txtBankName.TabIndex = 0;
            // 
            // lblCheque
            // 
            this.lblCheque.AutoSize = true;
            this.lblCheque.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lblCheque.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCheque.Location = new System.Drawing.Point(291, 3);
            this.lblCheque.Name = "lblCheque";
            this.lblCheque.Size = new System.Drawing.Size(140, 18);
            this.lblCheque.TabIndex = 51;
            this.lblCheque.Text = "CHEQUE DETIALS";
            // 
            // txtcheque
            // 
            this.txtcheque.BackColor = System.Drawing.SystemColors.Window;
            this.txtcheque.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtcheque.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtcheque.Location = new System.Drawing.Point(294, 20);
            this.txtcheque.MaxLength = 50;
            this.txtcheque.Name = "txtcheque";
            this.txtcheque.Size = new System.Drawing.Size(216, 24);
            this.txtcheque.TabIndex = 1;
            // 
            // txtBillId
            // 
            this.txtBillId.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.txtBillId.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtBillId.Enabled = false;
            this.txtBillId.Font = new System.Drawing.Font("Arial", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtBillId.Location = new System.Drawing.Point(211, 30);
            this.txtBillId.MaxLength = 100;
            this.txtBillId.Name = "txtBillId";
            this.txtBillId.ReadOnly = true;
            this.txtBillId.Size = new System.Drawing.Size(234, 20);
            this.txtBillId.TabIndex = 5;
            // 
            // lblCurrentPayment
            // 
            this.lblCurrentPayment.AutoSize = true;
            this.lblCurrentPayment.BackColor = System.Drawing.Color.Gray;
            this.lblCurrentPayment.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCurrentPayment.Location = new System.Drawing.Point(28, 8);
            this.lblCurrentPayment.Name = "lblCurrentPayment";
            this.lblCurrentPayment.Size = new System.Drawing.Size(152, 18);
            this.lblCurrentPayment.TabIndex = 44;
            this.lblCurrentPayment.Text = "CURRENT AMOUNT";
            // 
            // txtCurrPending
            // 
            this.txtCurrPending.BackColor = System.Drawing.SystemColors.Window;
            this.txtCurrPending.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCurrPending.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCurrPending.Location = new System.Drawing.Point(497, 205);
            this.txtCurrPending.MaxLength = 50;
            this.txtCurrPending.Name = "txtCurrPending";
            this.txtCurrPending.ReadOnly = true;
            this.txtCurrPending.Size = new System.Drawing.Size(216, 24);
            this.txtCurrPending.TabIndex = 7;
            this.txtCurrPending.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.WhiteSmoke;
            this.label4.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(494, 186);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(156, 18);
            this.label4.TabIndex = 50;
            this.label4.Text = "CURRENT PENDING";
            // 
            // txtPaymentNow
            // 
            this.txtPaymentNow.BackColor = System.Drawing.SystemColors.Window;
            this.txtPaymentNow.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtPaymentNow.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPaymentNow.Location = new System.Drawing.Point(14, 26);
            this.txtPaymentNow.MaxLength = 10;
            this.txtPaymentNow.Name = "txtPaymentNow";
            this.txtPaymentNow.Size = new System.Drawing.Size(237, 24);
            this.txtPaymentNow.TabIndex = 6;
            this.txtPaymentNow.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtPaymentNow.TextChanged += new System.EventHandler(this.txtPaymentNow_TextChanged);
            // 
            // lblBillPaid
            // 
            this.lblBillPaid.AutoSize = true;
            this.lblBillPaid.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lblBillPaid.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBillPaid.Location = new System.Drawing.Point(495, 67);
            this.lblBillPaid.Name = "lblBillPaid";
            this.lblBillPaid.Size = new System.Drawing.Size(145, 18);
            this.lblBillPaid.TabIndex = 40;
            this.lblBillPaid.Text = "PRE PAID AMOUNT";
            // 
            // lblFinallBillAmount
            // 
            this.lblFinallBillAmount.AutoSize = true;
            this.lblFinallBillAmount.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lblFinallBillAmount.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFinallBillAmount.Location = new System.Drawing.Point(211, 67);
            this.lblFinallBillAmount.Name = "lblFinallBillAmount";
            this.lblFinallBillAmount.Size = new System.Drawing.Size(156, 18);
            this.lblFinallBillAmount.TabIndex = 39;
            this.lblFinallBillAmount.Text = "FINAL BILL AMOUNT";
            // 
            // txtPreBillPaid
            // 
            this.txtPreBillPaid.BackColor = System.Drawing.Color.White;
            this.txtPreBillPaid.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtPreBillPaid.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPreBillPaid.Location = new System.Drawing.Point(498, 92);
            this.txtPreBillPaid.MaxLength = 100;
            this.txtPreBillPaid.Name = "txtPreBillPaid";
            this.txtPreBillPaid.ReadOnly = true;
            this.txtPreBillPaid.Size = new System.Drawing.Size(216, 24);
            this.txtPreBillPaid.TabIndex = 1;
            this.txtPreBillPaid.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtFinalBillAmount
            // 
            this.txtFinalBillAmount.BackColor = System.Drawing.Color.White;
            this.txtFinalBillAmount.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtFinalBillAmount.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtFinalBillAmount.Location = new System.Drawing.Point(211, 92);
            this.txtFinalBillAmount.MaxLength = 100;
            this.txtFinalBillAmount.Name = "txtFinalBillAmount";
            this.txtFinalBillAmount.ReadOnly = true;
            this.txtFinalBillAmount.Size = new System.Drawing.Size(234, 24);
            this.txtFinalBillAmount.TabIndex = 0;
            this.txtFinalBillAmount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.label1.Location = new System.Drawing.Point(564, 11);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(328, 29);
            this.label1.TabIndex = 2;
            this.label1.Text = "PURCHASE PAYMENT EDIT";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pnlBillSearch
            // 
            this.pnlBillSearch.BackColor = System.Drawing.SystemColors.Control;
            this.pnlBillSearch.Controls.Add(this.btnSearch);
            this.pnlBillSearch.Controls.Add(this.dgvPurPaymentEdit);
            this.pnlBillSearch.Controls.Add(this.cbSearchParam);
            this.pnlBillSearch.Controls.Add(this.dropDownSearchBy);
            this.pnlBillSearch.Controls.Add(this.lblSearchBy);
            this.pnlBillSearch.Location = new System.Drawing.Point(24, 42);
            this.pnlBillSearch.Name = "pnlBillSearch";
            this.pnlBillSearch.Size = new System.Drawing.Size(1337, 251);
            this.pnlBillSearch.TabIndex = 0;
            // 
            // btnSearch
            // 
            this.btnSearch.BackColor = System.Drawing.Color.Teal;
            this.btnSearch.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSearch.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSearch.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.btnSearch.Location = new System.Drawing.Point(937, 26);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(107, 35);
            this.btnSearch.TabIndex = 90;
            this.btnSearch.Text = "&SEARCH";
            this.btnSearch.UseVisualStyleBackColor = false;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // dgvPurPaymentEdit
            // 
            this.dgvPurPaymentEdit.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvPurPaymentEdit.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvPurPaymentEdit.Location = new System.Drawing.Point(41, 77);
            this.dgvPurPaymentEdit.Name = "dgvPurPaymentEdit";
            this.dgvPurPaymentEdit.Size = new System.Drawing.Size(1187, 147);
            this.dgvPurPaymentEdit.TabIndex = 89;
            this.dgvPurPaymentEdit.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvPurPaymentEdit_CellClick);
            // 
            // cbSearchParam
            // 
            this.cbSearchParam.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbSearchParam.FormattingEnabled = true;
            this.cbSearchParam.Location = new System.Drawing.Point(650, 29);
            this.cbSearchParam.Name = "cbSearchParam";
            this.cbSearchParam.Size = new System.Drawing.Size(271, 30);
            this.cbSearchParam.TabIndex = 7;
            // 
            // dropDownSearchBy
            // 
            this.dropDownSearchBy.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.dropDownSearchBy.Font = new System.Drawing.Font("Arial", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dropDownSearchBy.FormattingEnabled = true;
            this.dropDownSearchBy.Items.AddRange(new object[] {
            "--Select--",
            "PURCHASE_ID",
            "SUPPLIER NAME",
            "PURCHASE_ID AND SUPPLIER NAME"});
            this.dropDownSearchBy.Location = new System.Drawing.Point(455, 29);
            this.dropDownSearchBy.Name = "dropDownSearchBy";
            this.dropDownSearchBy.Size = new System.Drawing.Size(189, 30);
            this.dropDownSearchBy.TabIndex = 6;
            this.dropDownSearchBy.SelectedIndexChanged += new System.EventHandler(this.dropDownSearchBy_SelectedIndexChanged);
            // 
            // lblSearchBy
            // 
            this.lblSearchBy.AutoSize = true;
            this.lblSearchBy.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSearchBy.Location = new System.Drawing.Point(335, 36);
            this.lblSearchBy.Name = "lblSearchBy";
            this.lblSearchBy.Size = new System.Drawing.Size(107, 18);
            this.lblSearchBy.TabIndex = 8;
            this.lblSearchBy.Text = "BILL SEARCH";
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.Gray;
            this.panel2.Controls.Add(this.txtPaymentNow);
            this.panel2.Controls.Add(this.lblCurrentPayment);
            this.panel2.Controls.Add(this.label6);
            this.panel2.Location = new System.Drawing.Point(197, 179);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(275, 60);
            this.panel2.TabIndex = 100;
            // 
            // PurchasePaymentEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1370, 695);
            this.Controls.Add(this.panel1);
            this.Name = "PurchasePaymentEdit";
            this.Text = "PurchasePaymentEdit";
            this.Load += new System.EventHandler(this.PurchasePaymentEdit_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panelEditControls.ResumeLayout(false);
            this.panelEditControls.PerformLayout();
            this.pnlDdlBank.ResumeLayout(false);
            this.pnlDdlBank.PerformLayout();
            this.pnlBankDetails.ResumeLayout(false);
            this.pnlBankDetails.PerformLayout();
            this.pnlBillSearch.ResumeLayout(false);
            this.pnlBillSearch.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPurPaymentEdit)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel pnlBillSearch;
        private System.Windows.Forms.Button btnSearch;
        private System.Windows.Forms.DataGridView dgvPurPaymentEdit;
        private System.Windows.Forms.ComboBox cbSearchParam;
        private System.Windows.Forms.ComboBox dropDownSearchBy;
        private System.Windows.Forms.Label lblSearchBy;
        private System.Windows.Forms.Panel panelEditControls;
        private System.Windows.Forms.TextBox txtCurrentAdvance;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label lblCustomerContact;
        private System.Windows.Forms.Label lblCustomerName;
        private System.Windows.Forms.ComboBox cbReportType;
        private System.Windows.Forms.TextBox txtCustomerContact;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.ComboBox cbPaymentType;
        private System.Windows.Forms.TextBox txtCustomerName;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtRemark;
        private System.Windows.Forms.Panel pnlDdlBank;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox ddlan;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Button btndupbill;
        private System.Windows.Forms.DateTimePicker dtpPaymentDate;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Button btnBack;
        private System.Windows.Forms.Button btnClearAll;
        private System.Windows.Forms.Button btnPayBill;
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
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtPaymentNow;
        private System.Windows.Forms.Label lblBillPaid;
        private System.Windows.Forms.Label lblFinallBillAmount;
        private System.Windows.Forms.TextBox txtPreBillPaid;
        private System.Windows.Forms.TextBox txtFinalBillAmount;
        private System.Windows.Forms.Panel panel2;
    }
}
