namespace MelraRia
{
    partial class LoanMaster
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
            this.mainPanel = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panelItemControls = new System.Windows.Forms.Panel();
            this.cbLoan = new System.Windows.Forms.ComboBox();
            this.panelEditControls = new System.Windows.Forms.Panel();
            this.pnlButton = new System.Windows.Forms.Panel();
            this.btnBack = new System.Windows.Forms.Button();
            this.btnClear = new System.Windows.Forms.Button();
            this.btnSubmit = new System.Windows.Forms.Button();
            this.pnlDate = new System.Windows.Forms.Panel();
            this.dtpPaymentDate = new System.Windows.Forms.DateTimePicker();
            this.label18 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.dtpNextDate = new System.Windows.Forms.DateTimePicker();
            this.pnlpayMode = new System.Windows.Forms.Panel();
            this.label8 = new System.Windows.Forms.Label();
            this.cbBillType = new System.Windows.Forms.ComboBox();
            this.pnlLoanAmt = new System.Windows.Forms.Panel();
            this.txtPaymentNow = new System.Windows.Forms.TextBox();
            this.lblCurrentPayment = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.pnlpending = new System.Windows.Forms.Panel();
            this.label20 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.txtCurrPending = new System.Windows.Forms.TextBox();
            this.txtCurrentAdvance = new System.Windows.Forms.TextBox();
            this.pnlPaidDtls = new System.Windows.Forms.Panel();
            this.label9 = new System.Windows.Forms.Label();
            this.txtFinalBillAmount = new System.Windows.Forms.TextBox();
            this.txtBillDue = new System.Windows.Forms.TextBox();
            this.txtBillPaid = new System.Windows.Forms.TextBox();
            this.lblFinallBillAmount = new System.Windows.Forms.Label();
            this.lblBillPaid = new System.Windows.Forms.Label();
            this.lblBillDue = new System.Windows.Forms.Label();
            this.txtopening = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.txtpending = new System.Windows.Forms.TextBox();
            this.txtAdvance = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.lblCustomerContact = new System.Windows.Forms.Label();
            this.lblCustomerName = new System.Windows.Forms.Label();
            this.pnlFinancialYear = new System.Windows.Forms.Panel();
            this.cbFinancialYear = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txtCustomerContact = new System.Windows.Forms.TextBox();
            this.txtCustomerName = new System.Windows.Forms.TextBox();
            this.cbBillFormat = new System.Windows.Forms.ComboBox();
            this.lblBillFormat = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.cbReportType = new System.Windows.Forms.ComboBox();
            this.cbPaymentType = new System.Windows.Forms.ComboBox();
            this.label12 = new System.Windows.Forms.Label();
            this.lblBillId = new System.Windows.Forms.Label();
            this.pnlBankDetails = new System.Windows.Forms.Panel();
            this.lblStar = new System.Windows.Forms.Label();
            this.lblBankName = new System.Windows.Forms.Label();
            this.txtBankName = new System.Windows.Forms.TextBox();
            this.lblCheque = new System.Windows.Forms.Label();
            this.txtcheque = new System.Windows.Forms.TextBox();
            this.txtBillId = new System.Windows.Forms.TextBox();
            this.btndupbill = new System.Windows.Forms.Button();
            this.cbSearchParam = new System.Windows.Forms.ComboBox();
            this.btnSearch = new System.Windows.Forms.Button();
            this.dropDownSearchBy = new System.Windows.Forms.ComboBox();
            this.lblSearchBy = new System.Windows.Forms.Label();
            this.panelHeader = new System.Windows.Forms.Panel();
            this.lblItemsHeader = new System.Windows.Forms.Label();
            this.mainPanel.SuspendLayout();
            this.panelItemControls.SuspendLayout();
            this.panelEditControls.SuspendLayout();
            this.pnlButton.SuspendLayout();
            this.pnlDate.SuspendLayout();
            this.pnlpayMode.SuspendLayout();
            this.pnlLoanAmt.SuspendLayout();
            this.pnlpending.SuspendLayout();
            this.pnlPaidDtls.SuspendLayout();
            this.pnlFinancialYear.SuspendLayout();
            this.pnlBankDetails.SuspendLayout();
            this.panelHeader.SuspendLayout();
            this.SuspendLayout();
            // 
            // mainPanel
            // 
            this.mainPanel.Controls.Add(this.panel1);
            this.mainPanel.Controls.Add(this.panelItemControls);
            this.mainPanel.Controls.Add(this.panelHeader);
            this.mainPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mainPanel.Location = new System.Drawing.Point(0, 0);
            this.mainPanel.Name = "mainPanel";
            this.mainPanel.Size = new System.Drawing.Size(1354, 733);
            this.mainPanel.TabIndex = 1;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Teal;
            this.panel1.Location = new System.Drawing.Point(42, 98);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1286, 6);
            this.panel1.TabIndex = 10;
            // 
            // panelItemControls
            // 
            this.panelItemControls.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panelItemControls.Controls.Add(this.cbLoan);
            this.panelItemControls.Controls.Add(this.panelEditControls);
            this.panelItemControls.Controls.Add(this.cbSearchParam);
            this.panelItemControls.Controls.Add(this.btnSearch);
            this.panelItemControls.Controls.Add(this.dropDownSearchBy);
            this.panelItemControls.Controls.Add(this.lblSearchBy);
            this.panelItemControls.Location = new System.Drawing.Point(41, 30);
            this.panelItemControls.Name = "panelItemControls";
            this.panelItemControls.Size = new System.Drawing.Size(1287, 751);
            this.panelItemControls.TabIndex = 0;
            // 
            // cbLoan
            // 
            this.cbLoan.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbLoan.Font = new System.Drawing.Font("Microsoft Sans Serif", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbLoan.Items.AddRange(new object[] {
            "LOAN ENTRY",
            "LOAN PAY"});
            this.cbLoan.Location = new System.Drawing.Point(7, 16);
            this.cbLoan.Name = "cbLoan";
            this.cbLoan.Size = new System.Drawing.Size(216, 28);
            this.cbLoan.TabIndex = 90;
            this.cbLoan.SelectedIndexChanged += new System.EventHandler(this.cbLoan_SelectedIndexChanged);
            // 
            // panelEditControls
            // 
            this.panelEditControls.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panelEditControls.Controls.Add(this.pnlButton);
            this.panelEditControls.Controls.Add(this.pnlDate);
            this.panelEditControls.Controls.Add(this.pnlpayMode);
            this.panelEditControls.Controls.Add(this.pnlLoanAmt);
            this.panelEditControls.Controls.Add(this.pnlpending);
            this.panelEditControls.Controls.Add(this.pnlPaidDtls);
            this.panelEditControls.Controls.Add(this.lblCustomerContact);
            this.panelEditControls.Controls.Add(this.lblCustomerName);
            this.panelEditControls.Controls.Add(this.pnlFinancialYear);
            this.panelEditControls.Controls.Add(this.txtCustomerContact);
            this.panelEditControls.Controls.Add(this.txtCustomerName);
            this.panelEditControls.Controls.Add(this.cbBillFormat);
            this.panelEditControls.Controls.Add(this.lblBillFormat);
            this.panelEditControls.Controls.Add(this.label4);
            this.panelEditControls.Controls.Add(this.cbReportType);
            this.panelEditControls.Controls.Add(this.cbPaymentType);
            this.panelEditControls.Controls.Add(this.label12);
            this.panelEditControls.Controls.Add(this.lblBillId);
            this.panelEditControls.Controls.Add(this.pnlBankDetails);
            this.panelEditControls.Controls.Add(this.txtBillId);
            this.panelEditControls.Controls.Add(this.btndupbill);
            this.panelEditControls.Location = new System.Drawing.Point(46, 80);
            this.panelEditControls.Name = "panelEditControls";
            this.panelEditControls.Size = new System.Drawing.Size(1184, 620);
            this.panelEditControls.TabIndex = 0;
            // 
            // pnlButton
            // 
            this.pnlButton.Controls.Add(this.btnBack);
            this.pnlButton.Controls.Add(this.btnClear);
            this.pnlButton.Controls.Add(this.btnSubmit);
            this.pnlButton.Location = new System.Drawing.Point(199, 382);
            this.pnlButton.Name = "pnlButton";
            this.pnlButton.Size = new System.Drawing.Size(773, 50);
            this.pnlButton.TabIndex = 95;
            // 
            // btnBack
            // 
            this.btnBack.BackColor = System.Drawing.Color.Teal;
            this.btnBack.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBack.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnBack.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.btnBack.Location = new System.Drawing.Point(587, 3);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new System.Drawing.Size(74, 35);
            this.btnBack.TabIndex = 17;
            this.btnBack.Text = "&BACK";
            this.btnBack.UseVisualStyleBackColor = false;
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
            // 
            // btnClear
            // 
            this.btnClear.BackColor = System.Drawing.Color.Teal;
            this.btnClear.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClear.Font = new System.Drawing.Font("Microsoft Sans Serif", 12.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClear.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.btnClear.Location = new System.Drawing.Point(342, 3);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(216, 35);
            this.btnClear.TabIndex = 15;
            this.btnClear.Text = "&CLEAR";
            this.btnClear.UseVisualStyleBackColor = false;
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // btnSubmit
            // 
            this.btnSubmit.BackColor = System.Drawing.Color.Teal;
            this.btnSubmit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSubmit.Font = new System.Drawing.Font("Microsoft Sans Serif", 12.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSubmit.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.btnSubmit.Location = new System.Drawing.Point(93, 3);
            this.btnSubmit.Name = "btnSubmit";
            this.btnSubmit.Size = new System.Drawing.Size(216, 35);
            this.btnSubmit.TabIndex = 14;
            this.btnSubmit.Text = "&SUBMIT";
            this.btnSubmit.UseVisualStyleBackColor = false;
            this.btnSubmit.Click += new System.EventHandler(this.btnUpdate_Click);
            // 
            // pnlDate
            // 
            this.pnlDate.Controls.Add(this.dtpPaymentDate);
            this.pnlDate.Controls.Add(this.label18);
            this.pnlDate.Controls.Add(this.label3);
            this.pnlDate.Controls.Add(this.dtpNextDate);
            this.pnlDate.Location = new System.Drawing.Point(574, 304);
            this.pnlDate.Name = "pnlDate";
            this.pnlDate.Size = new System.Drawing.Size(407, 76);
            this.pnlDate.TabIndex = 94;
            // 
            // dtpPaymentDate
            // 
            this.dtpPaymentDate.Checked = false;
            this.dtpPaymentDate.Location = new System.Drawing.Point(175, 6);
            this.dtpPaymentDate.Name = "dtpPaymentDate";
            this.dtpPaymentDate.Size = new System.Drawing.Size(215, 20);
            this.dtpPaymentDate.TabIndex = 12;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label18.Location = new System.Drawing.Point(23, 12);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(103, 13);
            this.label18.TabIndex = 89;
            this.label18.Text = "PAYMENT DATE";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(49, 44);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(77, 13);
            this.label3.TabIndex = 89;
            this.label3.Text = "NEXT DATE";
            // 
            // dtpNextDate
            // 
            this.dtpNextDate.Checked = false;
            this.dtpNextDate.Location = new System.Drawing.Point(175, 38);
            this.dtpNextDate.Name = "dtpNextDate";
            this.dtpNextDate.Size = new System.Drawing.Size(215, 20);
            this.dtpNextDate.TabIndex = 13;
            // 
            // pnlpayMode
            // 
            this.pnlpayMode.Controls.Add(this.label8);
            this.pnlpayMode.Controls.Add(this.cbBillType);
            this.pnlpayMode.Location = new System.Drawing.Point(199, 246);
            this.pnlpayMode.Name = "pnlpayMode";
            this.pnlpayMode.Size = new System.Drawing.Size(247, 57);
            this.pnlpayMode.TabIndex = 93;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.Location = new System.Drawing.Point(5, 3);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(141, 18);
            this.label8.TabIndex = 55;
            this.label8.Text = "PAYMENT MODE";
            // 
            // cbBillType
            // 
            this.cbBillType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbBillType.Font = new System.Drawing.Font("Microsoft Sans Serif", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbBillType.Items.AddRange(new object[] {
            "CASH",
            "CHEQUE",
            "BANK"});
            this.cbBillType.Location = new System.Drawing.Point(5, 25);
            this.cbBillType.Name = "cbBillType";
            this.cbBillType.Size = new System.Drawing.Size(216, 28);
            this.cbBillType.TabIndex = 10;
            this.cbBillType.SelectedIndexChanged += new System.EventHandler(this.cbBillType_SelectedIndexChanged);
            // 
            // pnlLoanAmt
            // 
            this.pnlLoanAmt.BackColor = System.Drawing.Color.DarkGray;
            this.pnlLoanAmt.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlLoanAmt.Controls.Add(this.txtPaymentNow);
            this.pnlLoanAmt.Controls.Add(this.lblCurrentPayment);
            this.pnlLoanAmt.Controls.Add(this.label6);
            this.pnlLoanAmt.Location = new System.Drawing.Point(199, 184);
            this.pnlLoanAmt.Name = "pnlLoanAmt";
            this.pnlLoanAmt.Size = new System.Drawing.Size(247, 59);
            this.pnlLoanAmt.TabIndex = 92;
            // 
            // txtPaymentNow
            // 
            this.txtPaymentNow.BackColor = System.Drawing.SystemColors.Window;
            this.txtPaymentNow.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtPaymentNow.Font = new System.Drawing.Font("Microsoft Sans Serif", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPaymentNow.ForeColor = System.Drawing.Color.Navy;
            this.txtPaymentNow.Location = new System.Drawing.Point(5, 25);
            this.txtPaymentNow.MaxLength = 10;
            this.txtPaymentNow.Name = "txtPaymentNow";
            this.txtPaymentNow.Size = new System.Drawing.Size(216, 27);
            this.txtPaymentNow.TabIndex = 7;
            this.txtPaymentNow.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtPaymentNow.Click += new System.EventHandler(this.txtPaymentNow_Click);
            this.txtPaymentNow.TextChanged += new System.EventHandler(this.txtPaymentNow_TextChanged);
            this.txtPaymentNow.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtPaymentNow_KeyDown);
            this.txtPaymentNow.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPaymentNow_KeyPress);
            // 
            // lblCurrentPayment
            // 
            this.lblCurrentPayment.AutoSize = true;
            this.lblCurrentPayment.BackColor = System.Drawing.Color.Transparent;
            this.lblCurrentPayment.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCurrentPayment.Location = new System.Drawing.Point(4, 4);
            this.lblCurrentPayment.Name = "lblCurrentPayment";
            this.lblCurrentPayment.Size = new System.Drawing.Size(135, 20);
            this.lblCurrentPayment.TabIndex = 44;
            this.lblCurrentPayment.Text = "LOAN AMOUNT";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.ForeColor = System.Drawing.Color.Red;
            this.label6.Location = new System.Drawing.Point(224, 27);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(16, 20);
            this.label6.TabIndex = 51;
            this.label6.Text = "*";
            // 
            // pnlpending
            // 
            this.pnlpending.Controls.Add(this.label20);
            this.pnlpending.Controls.Add(this.label2);
            this.pnlpending.Controls.Add(this.txtCurrPending);
            this.pnlpending.Controls.Add(this.txtCurrentAdvance);
            this.pnlpending.Location = new System.Drawing.Point(454, 187);
            this.pnlpending.Name = "pnlpending";
            this.pnlpending.Size = new System.Drawing.Size(518, 56);
            this.pnlpending.TabIndex = 91;
            // 
            // label20
            // 
            this.label20.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label20.Location = new System.Drawing.Point(291, 2);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(184, 20);
            this.label20.TabIndex = 61;
            this.label20.Text = "CURRENT ADVANCE";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.WhiteSmoke;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(24, 1);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(218, 18);
            this.label2.TabIndex = 50;
            this.label2.Text = "CURRENT LOAN PENDING";
            // 
            // txtCurrPending
            // 
            this.txtCurrPending.BackColor = System.Drawing.SystemColors.Window;
            this.txtCurrPending.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCurrPending.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCurrPending.Location = new System.Drawing.Point(27, 22);
            this.txtCurrPending.MaxLength = 50;
            this.txtCurrPending.Name = "txtCurrPending";
            this.txtCurrPending.ReadOnly = true;
            this.txtCurrPending.Size = new System.Drawing.Size(216, 24);
            this.txtCurrPending.TabIndex = 8;
            this.txtCurrPending.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtCurrentAdvance
            // 
            this.txtCurrentAdvance.Enabled = false;
            this.txtCurrentAdvance.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCurrentAdvance.Location = new System.Drawing.Point(294, 23);
            this.txtCurrentAdvance.MaxLength = 100;
            this.txtCurrentAdvance.Name = "txtCurrentAdvance";
            this.txtCurrentAdvance.Size = new System.Drawing.Size(216, 24);
            this.txtCurrentAdvance.TabIndex = 9;
            this.txtCurrentAdvance.Text = "0";
            this.txtCurrentAdvance.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // pnlPaidDtls
            // 
            this.pnlPaidDtls.Controls.Add(this.label9);
            this.pnlPaidDtls.Controls.Add(this.txtFinalBillAmount);
            this.pnlPaidDtls.Controls.Add(this.txtBillDue);
            this.pnlPaidDtls.Controls.Add(this.txtBillPaid);
            this.pnlPaidDtls.Controls.Add(this.lblFinallBillAmount);
            this.pnlPaidDtls.Controls.Add(this.lblBillPaid);
            this.pnlPaidDtls.Controls.Add(this.lblBillDue);
            this.pnlPaidDtls.Controls.Add(this.txtopening);
            this.pnlPaidDtls.Controls.Add(this.label7);
            this.pnlPaidDtls.Controls.Add(this.txtpending);
            this.pnlPaidDtls.Controls.Add(this.txtAdvance);
            this.pnlPaidDtls.Controls.Add(this.label10);
            this.pnlPaidDtls.Location = new System.Drawing.Point(199, 68);
            this.pnlPaidDtls.Name = "pnlPaidDtls";
            this.pnlPaidDtls.Size = new System.Drawing.Size(773, 115);
            this.pnlPaidDtls.TabIndex = 90;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.BackColor = System.Drawing.Color.WhiteSmoke;
            this.label9.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label9.Location = new System.Drawing.Point(545, 4);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(208, 18);
            this.label9.TabIndex = 59;
            this.label9.Text = "LOAN PENDING AMOUNT";
            // 
            // txtFinalBillAmount
            // 
            this.txtFinalBillAmount.BackColor = System.Drawing.Color.White;
            this.txtFinalBillAmount.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtFinalBillAmount.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtFinalBillAmount.Location = new System.Drawing.Point(5, 29);
            this.txtFinalBillAmount.MaxLength = 100;
            this.txtFinalBillAmount.Name = "txtFinalBillAmount";
            this.txtFinalBillAmount.ReadOnly = true;
            this.txtFinalBillAmount.Size = new System.Drawing.Size(216, 24);
            this.txtFinalBillAmount.TabIndex = 1;
            this.txtFinalBillAmount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtFinalBillAmount.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtFinalBillAmount_KeyDown);
            // 
            // txtBillDue
            // 
            this.txtBillDue.BackColor = System.Drawing.Color.White;
            this.txtBillDue.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtBillDue.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtBillDue.Location = new System.Drawing.Point(283, 86);
            this.txtBillDue.MaxLength = 100;
            this.txtBillDue.Name = "txtBillDue";
            this.txtBillDue.ReadOnly = true;
            this.txtBillDue.Size = new System.Drawing.Size(216, 24);
            this.txtBillDue.TabIndex = 5;
            this.txtBillDue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtBillDue.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtBillDue_KeyDown);
            // 
            // txtBillPaid
            // 
            this.txtBillPaid.BackColor = System.Drawing.Color.White;
            this.txtBillPaid.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtBillPaid.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtBillPaid.Location = new System.Drawing.Point(281, 29);
            this.txtBillPaid.MaxLength = 100;
            this.txtBillPaid.Name = "txtBillPaid";
            this.txtBillPaid.ReadOnly = true;
            this.txtBillPaid.Size = new System.Drawing.Size(216, 24);
            this.txtBillPaid.TabIndex = 2;
            this.txtBillPaid.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtBillPaid.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtBillPaid_KeyDown);
            // 
            // lblFinallBillAmount
            // 
            this.lblFinallBillAmount.AutoSize = true;
            this.lblFinallBillAmount.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lblFinallBillAmount.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFinallBillAmount.Location = new System.Drawing.Point(5, 4);
            this.lblFinallBillAmount.Name = "lblFinallBillAmount";
            this.lblFinallBillAmount.Size = new System.Drawing.Size(185, 18);
            this.lblFinallBillAmount.TabIndex = 39;
            this.lblFinallBillAmount.Text = "TOTAL LOAN AMOUNT";
            // 
            // lblBillPaid
            // 
            this.lblBillPaid.AutoSize = true;
            this.lblBillPaid.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lblBillPaid.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBillPaid.Location = new System.Drawing.Point(278, 4);
            this.lblBillPaid.Name = "lblBillPaid";
            this.lblBillPaid.Size = new System.Drawing.Size(170, 18);
            this.lblBillPaid.TabIndex = 40;
            this.lblBillPaid.Text = "LOAN PAID AMOUNT";
            // 
            // lblBillDue
            // 
            this.lblBillDue.AutoSize = true;
            this.lblBillDue.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lblBillDue.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBillDue.Location = new System.Drawing.Point(280, 65);
            this.lblBillDue.Name = "lblBillDue";
            this.lblBillDue.Size = new System.Drawing.Size(241, 18);
            this.lblBillDue.TabIndex = 46;
            this.lblBillDue.Text = "ALL LOAN PENDING AMOUNT";
            // 
            // txtopening
            // 
            this.txtopening.BackColor = System.Drawing.Color.White;
            this.txtopening.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtopening.Enabled = false;
            this.txtopening.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtopening.Location = new System.Drawing.Point(5, 86);
            this.txtopening.MaxLength = 100;
            this.txtopening.Name = "txtopening";
            this.txtopening.ReadOnly = true;
            this.txtopening.Size = new System.Drawing.Size(216, 24);
            this.txtopening.TabIndex = 4;
            this.txtopening.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtopening.TextChanged += new System.EventHandler(this.txtopening_TextChanged);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.BackColor = System.Drawing.Color.WhiteSmoke;
            this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.Location = new System.Drawing.Point(5, 65);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(164, 18);
            this.label7.TabIndex = 57;
            this.label7.Text = "OPENING BALANCE";
            // 
            // txtpending
            // 
            this.txtpending.BackColor = System.Drawing.Color.White;
            this.txtpending.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtpending.Enabled = false;
            this.txtpending.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtpending.Location = new System.Drawing.Point(547, 29);
            this.txtpending.MaxLength = 100;
            this.txtpending.Name = "txtpending";
            this.txtpending.ReadOnly = true;
            this.txtpending.Size = new System.Drawing.Size(216, 24);
            this.txtpending.TabIndex = 3;
            this.txtpending.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtpending.TextChanged += new System.EventHandler(this.txtpending_TextChanged);
            // 
            // txtAdvance
            // 
            this.txtAdvance.BackColor = System.Drawing.Color.White;
            this.txtAdvance.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtAdvance.Enabled = false;
            this.txtAdvance.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtAdvance.Location = new System.Drawing.Point(547, 85);
            this.txtAdvance.MaxLength = 100;
            this.txtAdvance.Name = "txtAdvance";
            this.txtAdvance.ReadOnly = true;
            this.txtAdvance.Size = new System.Drawing.Size(216, 24);
            this.txtAdvance.TabIndex = 6;
            this.txtAdvance.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtAdvance.TextChanged += new System.EventHandler(this.txtAdvance_TextChanged);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.BackColor = System.Drawing.Color.WhiteSmoke;
            this.label10.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label10.Location = new System.Drawing.Point(544, 64);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(85, 18);
            this.label10.TabIndex = 49;
            this.label10.Text = "ADVANCE";
            // 
            // lblCustomerContact
            // 
            this.lblCustomerContact.AutoSize = true;
            this.lblCustomerContact.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lblCustomerContact.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCustomerContact.Location = new System.Drawing.Point(743, 15);
            this.lblCustomerContact.Name = "lblCustomerContact";
            this.lblCustomerContact.Size = new System.Drawing.Size(117, 18);
            this.lblCustomerContact.TabIndex = 38;
            this.lblCustomerContact.Text = "CONTACT NO";
            // 
            // lblCustomerName
            // 
            this.lblCustomerName.AutoSize = true;
            this.lblCustomerName.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lblCustomerName.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCustomerName.Location = new System.Drawing.Point(476, 15);
            this.lblCustomerName.Name = "lblCustomerName";
            this.lblCustomerName.Size = new System.Drawing.Size(155, 18);
            this.lblCustomerName.TabIndex = 37;
            this.lblCustomerName.Text = "CUSTOMER NAME";
            this.lblCustomerName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // pnlFinancialYear
            // 
            this.pnlFinancialYear.Controls.Add(this.cbFinancialYear);
            this.pnlFinancialYear.Controls.Add(this.label1);
            this.pnlFinancialYear.Location = new System.Drawing.Point(44, 469);
            this.pnlFinancialYear.Name = "pnlFinancialYear";
            this.pnlFinancialYear.Size = new System.Drawing.Size(379, 45);
            this.pnlFinancialYear.TabIndex = 5;
            // 
            // cbFinancialYear
            // 
            this.cbFinancialYear.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbFinancialYear.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbFinancialYear.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbFinancialYear.ForeColor = System.Drawing.Color.Black;
            this.cbFinancialYear.FormattingEnabled = true;
            this.cbFinancialYear.Location = new System.Drawing.Point(155, 4);
            this.cbFinancialYear.Name = "cbFinancialYear";
            this.cbFinancialYear.Size = new System.Drawing.Size(213, 32);
            this.cbFinancialYear.TabIndex = 0;
            this.cbFinancialYear.TabStop = false;
            this.cbFinancialYear.SelectedIndexChanged += new System.EventHandler(this.cbFinancialYear_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Location = new System.Drawing.Point(7, 10);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(142, 20);
            this.label1.TabIndex = 213;
            this.label1.Text = "FINANCIAL YEAR";
            // 
            // txtCustomerContact
            // 
            this.txtCustomerContact.BackColor = System.Drawing.Color.White;
            this.txtCustomerContact.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCustomerContact.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCustomerContact.Location = new System.Drawing.Point(746, 36);
            this.txtCustomerContact.MaxLength = 100;
            this.txtCustomerContact.Name = "txtCustomerContact";
            this.txtCustomerContact.ReadOnly = true;
            this.txtCustomerContact.Size = new System.Drawing.Size(216, 24);
            this.txtCustomerContact.TabIndex = 2;
            this.txtCustomerContact.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtCustomerContact_KeyDown);
            // 
            // txtCustomerName
            // 
            this.txtCustomerName.BackColor = System.Drawing.Color.White;
            this.txtCustomerName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCustomerName.Enabled = false;
            this.txtCustomerName.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCustomerName.Location = new System.Drawing.Point(479, 36);
            this.txtCustomerName.MaxLength = 100;
            this.txtCustomerName.Name = "txtCustomerName";
            this.txtCustomerName.ReadOnly = true;
            this.txtCustomerName.Size = new System.Drawing.Size(216, 24);
            this.txtCustomerName.TabIndex = 1;
            this.txtCustomerName.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtCustomerName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtCustomerName_KeyDown);
            // 
            // cbBillFormat
            // 
            this.cbBillFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbBillFormat.Font = new System.Drawing.Font("Microsoft Sans Serif", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbBillFormat.Items.AddRange(new object[] {
            "SIMPLE FORMAT",
            "STANDARD FORMAT",
            "TRANSPORT FORMAT",
            "A5 HORIZONTAL",
            "A5 VERTICAL",
            "DAIRY FORMAT",
            "STANDARD FORMAT FOR RENLATRA",
            "A5 VERTICAL2"});
            this.cbBillFormat.Location = new System.Drawing.Point(920, 546);
            this.cbBillFormat.Name = "cbBillFormat";
            this.cbBillFormat.Size = new System.Drawing.Size(211, 28);
            this.cbBillFormat.TabIndex = 6;
            this.cbBillFormat.Visible = false;
            // 
            // lblBillFormat
            // 
            this.lblBillFormat.AutoSize = true;
            this.lblBillFormat.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBillFormat.Location = new System.Drawing.Point(765, 550);
            this.lblBillFormat.Name = "lblBillFormat";
            this.lblBillFormat.Size = new System.Drawing.Size(115, 18);
            this.lblBillFormat.TabIndex = 89;
            this.lblBillFormat.Text = "BILL FORMAT";
            this.lblBillFormat.Visible = false;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(765, 511);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(153, 18);
            this.label4.TabIndex = 87;
            this.label4.Text = "RECEIPT FORMAT";
            this.label4.Visible = false;
            // 
            // cbReportType
            // 
            this.cbReportType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbReportType.Font = new System.Drawing.Font("Microsoft Sans Serif", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbReportType.Items.AddRange(new object[] {
            "SIMPLE FORMAT",
            "STANDARD FORMAT",
            "A5 FORMAT"});
            this.cbReportType.Location = new System.Drawing.Point(920, 507);
            this.cbReportType.Name = "cbReportType";
            this.cbReportType.Size = new System.Drawing.Size(211, 28);
            this.cbReportType.TabIndex = 4;
            this.cbReportType.Visible = false;
            this.cbReportType.SelectedIndexChanged += new System.EventHandler(this.cbReportType_SelectedIndexChanged);
            // 
            // cbPaymentType
            // 
            this.cbPaymentType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPaymentType.Font = new System.Drawing.Font("Microsoft Sans Serif", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbPaymentType.Items.AddRange(new object[] {
            "PAYMENT",
            "ADVANCE RETURN"});
            this.cbPaymentType.Location = new System.Drawing.Point(920, 469);
            this.cbPaymentType.Name = "cbPaymentType";
            this.cbPaymentType.Size = new System.Drawing.Size(211, 28);
            this.cbPaymentType.TabIndex = 3;
            this.cbPaymentType.Visible = false;
            this.cbPaymentType.SelectedIndexChanged += new System.EventHandler(this.cbPaymentType_SelectedIndexChanged);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label12.Location = new System.Drawing.Point(765, 473);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(133, 18);
            this.label12.TabIndex = 83;
            this.label12.Text = "PAYMENT TYPE";
            this.label12.Visible = false;
            // 
            // lblBillId
            // 
            this.lblBillId.AutoSize = true;
            this.lblBillId.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lblBillId.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBillId.Location = new System.Drawing.Point(204, 15);
            this.lblBillId.Name = "lblBillId";
            this.lblBillId.Size = new System.Drawing.Size(74, 18);
            this.lblBillId.TabIndex = 29;
            this.lblBillId.Text = "CUST ID";
            // 
            // pnlBankDetails
            // 
            this.pnlBankDetails.BackColor = System.Drawing.Color.Transparent;
            this.pnlBankDetails.Controls.Add(this.lblStar);
            this.pnlBankDetails.Controls.Add(this.lblBankName);
            this.pnlBankDetails.Controls.Add(this.txtBankName);
            this.pnlBankDetails.Controls.Add(this.lblCheque);
            this.pnlBankDetails.Controls.Add(this.txtcheque);
            this.pnlBankDetails.Location = new System.Drawing.Point(452, 248);
            this.pnlBankDetails.Name = "pnlBankDetails";
            this.pnlBankDetails.Size = new System.Drawing.Size(529, 55);
            this.pnlBankDetails.TabIndex = 11;
            // 
            // lblStar
            // 
            this.lblStar.AutoSize = true;
            this.lblStar.BackColor = System.Drawing.Color.Transparent;
            this.lblStar.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStar.ForeColor = System.Drawing.Color.Red;
            this.lblStar.Location = new System.Drawing.Point(510, 27);
            this.lblStar.Name = "lblStar";
            this.lblStar.Size = new System.Drawing.Size(16, 20);
            this.lblStar.TabIndex = 51;
            this.lblStar.Text = "*";
            // 
            // lblBankName
            // 
            this.lblBankName.AutoSize = true;
            this.lblBankName.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lblBankName.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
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
            this.txtBankName.Location = new System.Drawing.Point(27, 24);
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
            this.lblCheque.Location = new System.Drawing.Point(291, 3);
            this.lblCheque.Name = "lblCheque";
            this.lblCheque.Size = new System.Drawing.Size(151, 18);
            this.lblCheque.TabIndex = 51;
            this.lblCheque.Text = "CHEQUE DETAILS";
            // 
            // txtcheque
            // 
            this.txtcheque.BackColor = System.Drawing.SystemColors.Window;
            this.txtcheque.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtcheque.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtcheque.Location = new System.Drawing.Point(294, 24);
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
            this.txtBillId.Location = new System.Drawing.Point(204, 37);
            this.txtBillId.MaxLength = 100;
            this.txtBillId.Name = "txtBillId";
            this.txtBillId.ReadOnly = true;
            this.txtBillId.Size = new System.Drawing.Size(216, 20);
            this.txtBillId.TabIndex = 0;
            // 
            // btndupbill
            // 
            this.btndupbill.BackColor = System.Drawing.Color.Teal;
            this.btndupbill.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btndupbill.Font = new System.Drawing.Font("Microsoft Sans Serif", 12.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btndupbill.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.btndupbill.Location = new System.Drawing.Point(522, 542);
            this.btndupbill.Name = "btndupbill";
            this.btndupbill.Size = new System.Drawing.Size(216, 35);
            this.btndupbill.TabIndex = 16;
            this.btndupbill.Text = "&DUPLICATE BILL";
            this.btndupbill.UseVisualStyleBackColor = false;
            this.btndupbill.Visible = false;
            this.btndupbill.Click += new System.EventHandler(this.btndupbill_Click);
            // 
            // cbSearchParam
            // 
            this.cbSearchParam.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbSearchParam.FormattingEnabled = true;
            this.cbSearchParam.Location = new System.Drawing.Point(581, 16);
            this.cbSearchParam.Name = "cbSearchParam";
            this.cbSearchParam.Size = new System.Drawing.Size(319, 32);
            this.cbSearchParam.TabIndex = 1;
            // 
            // btnSearch
            // 
            this.btnSearch.BackColor = System.Drawing.Color.Teal;
            this.btnSearch.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSearch.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSearch.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.btnSearch.Location = new System.Drawing.Point(915, 14);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(103, 35);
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
            "--Select--",
            "Customer Name",
            "Customer Id"});
            this.dropDownSearchBy.Location = new System.Drawing.Point(349, 15);
            this.dropDownSearchBy.Name = "dropDownSearchBy";
            this.dropDownSearchBy.Size = new System.Drawing.Size(213, 32);
            this.dropDownSearchBy.TabIndex = 0;
            this.dropDownSearchBy.SelectedIndexChanged += new System.EventHandler(this.dropDownSearchBy_SelectedIndexChanged);
            this.dropDownSearchBy.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dropDownSearchBy_KeyDown);
            this.dropDownSearchBy.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.dropDownSearchBy_KeyPress);
            // 
            // lblSearchBy
            // 
            this.lblSearchBy.AutoSize = true;
            this.lblSearchBy.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSearchBy.Location = new System.Drawing.Point(229, 20);
            this.lblSearchBy.Name = "lblSearchBy";
            this.lblSearchBy.Size = new System.Drawing.Size(76, 18);
            this.lblSearchBy.TabIndex = 5;
            this.lblSearchBy.Text = "SEARCH";
            // 
            // panelHeader
            // 
            this.panelHeader.BackColor = System.Drawing.Color.Teal;
            this.panelHeader.Controls.Add(this.lblItemsHeader);
            this.panelHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelHeader.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.panelHeader.Location = new System.Drawing.Point(0, 0);
            this.panelHeader.Name = "panelHeader";
            this.panelHeader.Size = new System.Drawing.Size(1354, 798);
            this.panelHeader.TabIndex = 2;
            // 
            // lblItemsHeader
            // 
            this.lblItemsHeader.AutoSize = true;
            this.lblItemsHeader.BackColor = System.Drawing.Color.Transparent;
            this.lblItemsHeader.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblItemsHeader.Location = new System.Drawing.Point(582, 3);
            this.lblItemsHeader.Name = "lblItemsHeader";
            this.lblItemsHeader.Size = new System.Drawing.Size(157, 24);
            this.lblItemsHeader.TabIndex = 0;
            this.lblItemsHeader.Text = "LOAN MASTER";
            this.lblItemsHeader.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // LoanMaster
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1354, 733);
            this.Controls.Add(this.mainPanel);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "LoanMaster";
            this.ShowIcon = false;
            this.Text = "LOAN MASTER";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.LoanMaster_Load);
            this.mainPanel.ResumeLayout(false);
            this.panelItemControls.ResumeLayout(false);
            this.panelItemControls.PerformLayout();
            this.panelEditControls.ResumeLayout(false);
            this.panelEditControls.PerformLayout();
            this.pnlButton.ResumeLayout(false);
            this.pnlDate.ResumeLayout(false);
            this.pnlDate.PerformLayout();
            this.pnlpayMode.ResumeLayout(false);
            this.pnlpayMode.PerformLayout();
            this.pnlLoanAmt.ResumeLayout(false);
            this.pnlLoanAmt.PerformLayout();
            this.pnlpending.ResumeLayout(false);
            this.pnlpending.PerformLayout();
            this.pnlPaidDtls.ResumeLayout(false);
            this.pnlPaidDtls.PerformLayout();
            this.pnlFinancialYear.ResumeLayout(false);
            this.pnlFinancialYear.PerformLayout();
            this.pnlBankDetails.ResumeLayout(false);
            this.pnlBankDetails.PerformLayout();
            this.panelHeader.ResumeLayout(false);
            this.panelHeader.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel mainPanel;
        private System.Windows.Forms.Panel panelItemControls;
        private System.Windows.Forms.Panel panelHeader;
        private System.Windows.Forms.Label lblItemsHeader;
        private System.Windows.Forms.Button btnSearch;
        private System.Windows.Forms.ComboBox dropDownSearchBy;
        private System.Windows.Forms.Label lblSearchBy;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lblBillDue;
        private System.Windows.Forms.TextBox txtBillDue;
        private System.Windows.Forms.Label lblCurrentPayment;
        private System.Windows.Forms.TextBox txtPaymentNow;
        private System.Windows.Forms.Label lblBillPaid;
        private System.Windows.Forms.Label lblFinallBillAmount;
        private System.Windows.Forms.Label lblCustomerContact;
        private System.Windows.Forms.Label lblCustomerName;
        private System.Windows.Forms.Label lblBillId;
        private System.Windows.Forms.Button btnClear;
        private System.Windows.Forms.Button btnSubmit;
        private System.Windows.Forms.TextBox txtBillPaid;
        private System.Windows.Forms.TextBox txtFinalBillAmount;
        private System.Windows.Forms.TextBox txtCustomerContact;
        private System.Windows.Forms.TextBox txtCustomerName;
        private System.Windows.Forms.TextBox txtBillId;
        private System.Windows.Forms.Panel panelEditControls;
        private System.Windows.Forms.Button btndupbill;
        private System.Windows.Forms.TextBox txtcheque;
        private System.Windows.Forms.Label lblBankName;
        private System.Windows.Forms.TextBox txtBankName;
        private System.Windows.Forms.TextBox txtCurrPending;
        private System.Windows.Forms.Label lblCheque;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Panel pnlBankDetails;
        private System.Windows.Forms.ComboBox cbBillType;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox txtopening;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox txtpending;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox txtAdvance;
        private System.Windows.Forms.Label lblStar;
        private System.Windows.Forms.TextBox txtCurrentAdvance;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Button btnBack;
        private System.Windows.Forms.ComboBox cbPaymentType;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.ComboBox cbReportType;
        private System.Windows.Forms.ComboBox cbSearchParam;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.DateTimePicker dtpPaymentDate;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label lblBillFormat;
        private System.Windows.Forms.ComboBox cbBillFormat;
        private System.Windows.Forms.ComboBox cbFinancialYear;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel pnlFinancialYear;
        private System.Windows.Forms.DateTimePicker dtpNextDate;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cbLoan;
        private System.Windows.Forms.Panel pnlPaidDtls;
        private System.Windows.Forms.Panel pnlpending;
        private System.Windows.Forms.Panel pnlLoanAmt;
        private System.Windows.Forms.Panel pnlpayMode;
        private System.Windows.Forms.Panel pnlDate;
        private System.Windows.Forms.Panel pnlButton;
    }
}
