namespace MelraRia
{
    partial class CustomerMasterMarathi
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
            this.mainPanel = new System.Windows.Forms.Panel();
            this.panelItemControls = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.txtCustomerCode = new System.Windows.Forms.TextBox();
            this.lblCustomerCode = new System.Windows.Forms.Label();
            this.pnlButton = new System.Windows.Forms.Panel();
            this.btnBack = new System.Windows.Forms.Button();
            this.btnEdit = new System.Windows.Forms.Button();
            this.btnClear = new System.Windows.Forms.Button();
            this.btnUpload = new System.Windows.Forms.Button();
            this.Lti = new System.Windows.Forms.PictureBox();
            this.btnVerifyLti = new System.Windows.Forms.Button();
            this.btnScanLti = new System.Windows.Forms.Button();
            this.btnClearLTI = new System.Windows.Forms.Button();
            this.btnSetting = new System.Windows.Forms.Button();
            this.pnlType = new System.Windows.Forms.Panel();
            this.cbCustType = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.pnlOutstanding = new System.Windows.Forms.Panel();
            this.txtPendinglimit = new System.Windows.Forms.TextBox();
            this.lblOutstandinglimit = new System.Windows.Forms.Label();
            this.pnlDob = new System.Windows.Forms.Panel();
            this.chkEmpty = new System.Windows.Forms.CheckBox();
            this.lblCustDob = new System.Windows.Forms.Label();
            this.dtpCustoDOB = new DatePicker();
            this.pnlRef = new System.Windows.Forms.Panel();
            this.txtref = new System.Windows.Forms.TextBox();
            this.lblRef = new System.Windows.Forms.Label();
            this.pnlGst = new System.Windows.Forms.Panel();
            this.txtGstNo = new System.Windows.Forms.TextBox();
            this.lblGstNo = new System.Windows.Forms.Label();
            this.pnlAddr = new System.Windows.Forms.Panel();
            this.txtadd = new System.Windows.Forms.TextBox();
            this.lblAddres = new System.Windows.Forms.Label();
            this.pnlEmail = new System.Windows.Forms.Panel();
            this.txtemailid = new System.Windows.Forms.TextBox();
            this.lblEmail = new System.Windows.Forms.Label();
            this.btnClearImage = new System.Windows.Forms.Button();
            this.pnlAuto = new System.Windows.Forms.Panel();
            this.pnlField1 = new System.Windows.Forms.Panel();
            this.txtFieldValue1 = new System.Windows.Forms.TextBox();
            this.lblField1Label = new System.Windows.Forms.Label();
            this.pnlField6 = new System.Windows.Forms.Panel();
            this.lblField6Label = new System.Windows.Forms.Label();
            this.txtFieldValue6 = new System.Windows.Forms.TextBox();
            this.pnlField4 = new System.Windows.Forms.Panel();
            this.lblField4Label = new System.Windows.Forms.Label();
            this.txtFieldValue4 = new System.Windows.Forms.TextBox();
            this.pnlField2 = new System.Windows.Forms.Panel();
            this.lblField2Label = new System.Windows.Forms.Label();
            this.txtFieldValue2 = new System.Windows.Forms.TextBox();
            this.pnlField5 = new System.Windows.Forms.Panel();
            this.cbFieldValue5 = new System.Windows.Forms.TextBox();
            this.lblField5Label = new System.Windows.Forms.Label();
            this.pnlField3 = new System.Windows.Forms.Panel();
            this.lblField3Label = new System.Windows.Forms.Label();
            this.txtFieldValue3 = new System.Windows.Forms.TextBox();
            this.pictureBox = new System.Windows.Forms.PictureBox();
            this.btnBrowse = new System.Windows.Forms.Button();
            this.lblTotalRecord = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.pnlAccName = new System.Windows.Forms.Panel();
            this.ddlAccType = new System.Windows.Forms.ComboBox();
            this.label25 = new System.Windows.Forms.Label();
            this.lblAccountName = new System.Windows.Forms.Label();
            this.btnFirst = new System.Windows.Forms.Button();
            this.btnLast = new System.Windows.Forms.Button();
            this.btnPrevious = new System.Windows.Forms.Button();
            this.btnNext = new System.Windows.Forms.Button();
            this.itemsDataGridView = new System.Windows.Forms.DataGridView();
            this.label10 = new System.Windows.Forms.Label();
            this.pnlopen = new System.Windows.Forms.Panel();
            this.txtopeningbal = new System.Windows.Forms.TextBox();
            this.lblOpenningBal = new System.Windows.Forms.Label();
            this.txtCustName = new System.Windows.Forms.TextBox();
            this.lblCustname = new System.Windows.Forms.Label();
            this.lblContactNo = new System.Windows.Forms.Label();
            this.txtcontactno = new System.Windows.Forms.TextBox();
            this.panelHeader = new System.Windows.Forms.Panel();
            this.label11 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.mainPanel.SuspendLayout();
            this.panelItemControls.SuspendLayout();
            this.panel1.SuspendLayout();
            this.pnlButton.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Lti)).BeginInit();
            this.pnlType.SuspendLayout();
            this.pnlOutstanding.SuspendLayout();
            this.pnlDob.SuspendLayout();
            this.pnlRef.SuspendLayout();
            this.pnlGst.SuspendLayout();
            this.pnlAddr.SuspendLayout();
            this.pnlEmail.SuspendLayout();
            this.pnlAuto.SuspendLayout();
            this.pnlField1.SuspendLayout();
            this.pnlField6.SuspendLayout();
            this.pnlField4.SuspendLayout();
            this.pnlField2.SuspendLayout();
            this.pnlField5.SuspendLayout();
            this.pnlField3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).BeginInit();
            this.pnlAccName.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.itemsDataGridView)).BeginInit();
            this.pnlopen.SuspendLayout();
            this.panelHeader.SuspendLayout();
            this.SuspendLayout();
            // 
            // mainPanel
            // 
            this.mainPanel.BackColor = System.Drawing.Color.White;
            this.mainPanel.Controls.Add(this.panelItemControls);
            this.mainPanel.Controls.Add(this.panelHeader);
            this.mainPanel.Location = new System.Drawing.Point(0, 0);
            this.mainPanel.Name = "mainPanel";
            this.mainPanel.Size = new System.Drawing.Size(1364, 749);
            this.mainPanel.TabIndex = 0;
            // 
            // panelItemControls
            // 
            this.panelItemControls.AutoScroll = true;
            this.panelItemControls.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panelItemControls.Controls.Add(this.panel1);
            this.panelItemControls.Controls.Add(this.pnlButton);
            this.panelItemControls.Controls.Add(this.pnlType);
            this.panelItemControls.Controls.Add(this.pnlOutstanding);
            this.panelItemControls.Controls.Add(this.pnlDob);
            this.panelItemControls.Controls.Add(this.pnlRef);
            this.panelItemControls.Controls.Add(this.pnlGst);
            this.panelItemControls.Controls.Add(this.pnlAddr);
            this.panelItemControls.Controls.Add(this.pnlEmail);
            this.panelItemControls.Controls.Add(this.btnClearImage);
            this.panelItemControls.Controls.Add(this.pnlAuto);
            this.panelItemControls.Controls.Add(this.pictureBox);
            this.panelItemControls.Controls.Add(this.btnBrowse);
            this.panelItemControls.Controls.Add(this.lblTotalRecord);
            this.panelItemControls.Controls.Add(this.label12);
            this.panelItemControls.Controls.Add(this.pnlAccName);
            this.panelItemControls.Controls.Add(this.btnFirst);
            this.panelItemControls.Controls.Add(this.btnLast);
            this.panelItemControls.Controls.Add(this.btnPrevious);
            this.panelItemControls.Controls.Add(this.btnNext);
            this.panelItemControls.Controls.Add(this.itemsDataGridView);
            this.panelItemControls.Controls.Add(this.label10);
            this.panelItemControls.Controls.Add(this.pnlopen);
            this.panelItemControls.Controls.Add(this.txtCustName);
            this.panelItemControls.Controls.Add(this.lblCustname);
            this.panelItemControls.Controls.Add(this.lblContactNo);
            this.panelItemControls.Controls.Add(this.txtcontactno);
            this.panelItemControls.Location = new System.Drawing.Point(1, 32);
            this.panelItemControls.Name = "panelItemControls";
            this.panelItemControls.Size = new System.Drawing.Size(1360, 574);
            this.panelItemControls.TabIndex = 0;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.txtCustomerCode);
            this.panel1.Controls.Add(this.lblCustomerCode);
            this.panel1.Location = new System.Drawing.Point(885, 119);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(350, 30);
            this.panel1.TabIndex = 153;
            // 
            // txtCustomerCode
            // 
            this.txtCustomerCode.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCustomerCode.Location = new System.Drawing.Point(116, 7);
            this.txtCustomerCode.MaxLength = 250;
            this.txtCustomerCode.Name = "txtCustomerCode";
            this.txtCustomerCode.Size = new System.Drawing.Size(213, 24);
            this.txtCustomerCode.TabIndex = 32;
            // 
            // lblCustomerCode
            // 
            this.lblCustomerCode.AutoSize = true;
            this.lblCustomerCode.BackColor = System.Drawing.Color.Transparent;
            this.lblCustomerCode.Font = new System.Drawing.Font("Microsoft Sans Serif", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCustomerCode.Location = new System.Drawing.Point(3, 5);
            this.lblCustomerCode.Name = "lblCustomerCode";
            this.lblCustomerCode.Size = new System.Drawing.Size(79, 25);
            this.lblCustomerCode.TabIndex = 32;
            this.lblCustomerCode.Text = "ग्राहक कोड";
            // 
            // pnlButton
            // 
            this.pnlButton.Controls.Add(this.btnBack);
            this.pnlButton.Controls.Add(this.btnEdit);
            this.pnlButton.Controls.Add(this.btnClear);
            this.pnlButton.Controls.Add(this.btnUpload);
            this.pnlButton.Controls.Add(this.Lti);
            this.pnlButton.Controls.Add(this.btnVerifyLti);
            this.pnlButton.Controls.Add(this.btnScanLti);
            this.pnlButton.Controls.Add(this.btnClearLTI);
            this.pnlButton.Controls.Add(this.btnSetting);
            this.pnlButton.Location = new System.Drawing.Point(106, 150);
            this.pnlButton.Name = "pnlButton";
            this.pnlButton.Size = new System.Drawing.Size(1108, 45);
            this.pnlButton.TabIndex = 12;
            // 
            // btnBack
            // 
            this.btnBack.BackColor = System.Drawing.Color.Teal;
            this.btnBack.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBack.Font = new System.Drawing.Font("Microsoft Sans Serif", 12.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnBack.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnBack.Location = new System.Drawing.Point(997, 6);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new System.Drawing.Size(108, 35);
            this.btnBack.TabIndex = 7;
            this.btnBack.Text = "मागे ";
            this.btnBack.UseVisualStyleBackColor = false;
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
            // 
            // btnEdit
            // 
            this.btnEdit.BackColor = System.Drawing.Color.Teal;
            this.btnEdit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnEdit.Font = new System.Drawing.Font("Microsoft Sans Serif", 12.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnEdit.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnEdit.Location = new System.Drawing.Point(88, 6);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new System.Drawing.Size(127, 35);
            this.btnEdit.TabIndex = 0;
            this.btnEdit.Text = "जतन  करा ";
            this.btnEdit.UseVisualStyleBackColor = false;
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // btnClear
            // 
            this.btnClear.BackColor = System.Drawing.Color.Teal;
            this.btnClear.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClear.Font = new System.Drawing.Font("Microsoft Sans Serif", 12.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClear.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.btnClear.Location = new System.Drawing.Point(222, 6);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(101, 35);
            this.btnClear.TabIndex = 1;
            this.btnClear.Text = "पुसून टाका  ";
            this.btnClear.UseVisualStyleBackColor = false;
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // btnUpload
            // 
            this.btnUpload.BackColor = System.Drawing.Color.Teal;
            this.btnUpload.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnUpload.Font = new System.Drawing.Font("Microsoft Sans Serif", 12.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnUpload.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnUpload.Location = new System.Drawing.Point(329, 6);
            this.btnUpload.Name = "btnUpload";
            this.btnUpload.Size = new System.Drawing.Size(115, 35);
            this.btnUpload.TabIndex = 2;
            this.btnUpload.Text = "अपलोड करा";
            this.btnUpload.UseVisualStyleBackColor = false;
            this.btnUpload.Click += new System.EventHandler(this.btnUpload_Click);
            // 
            // Lti
            // 
            this.Lti.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.Lti.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.Lti.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Lti.Location = new System.Drawing.Point(21, 0);
            this.Lti.Name = "Lti";
            this.Lti.Size = new System.Drawing.Size(56, 44);
            this.Lti.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.Lti.TabIndex = 145;
            this.Lti.TabStop = false;
            this.Lti.MouseLeave += new System.EventHandler(this.Lti_MouseLeave);
            this.Lti.MouseHover += new System.EventHandler(this.Lti_MouseHover);
            // 
            // btnVerifyLti
            // 
            this.btnVerifyLti.BackColor = System.Drawing.Color.Teal;
            this.btnVerifyLti.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnVerifyLti.Font = new System.Drawing.Font("Microsoft Sans Serif", 12.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnVerifyLti.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnVerifyLti.Location = new System.Drawing.Point(583, 6);
            this.btnVerifyLti.Name = "btnVerifyLti";
            this.btnVerifyLti.Size = new System.Drawing.Size(122, 35);
            this.btnVerifyLti.TabIndex = 4;
            this.btnVerifyLti.Text = "LTI तपासून  पहा ";
            this.btnVerifyLti.UseVisualStyleBackColor = false;
            this.btnVerifyLti.Click += new System.EventHandler(this.btnVerify_Click);
            // 
            // btnScanLti
            // 
            this.btnScanLti.BackColor = System.Drawing.Color.Teal;
            this.btnScanLti.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnScanLti.Font = new System.Drawing.Font("Microsoft Sans Serif", 12.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnScanLti.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnScanLti.Location = new System.Drawing.Point(711, 6);
            this.btnScanLti.Name = "btnScanLti";
            this.btnScanLti.Size = new System.Drawing.Size(122, 35);
            this.btnScanLti.TabIndex = 5;
            this.btnScanLti.Text = "LTI स्कॅन करा ";
            this.btnScanLti.UseVisualStyleBackColor = false;
            this.btnScanLti.Click += new System.EventHandler(this.btnScanThumb_Click);
            // 
            // btnClearLTI
            // 
            this.btnClearLTI.BackColor = System.Drawing.Color.Teal;
            this.btnClearLTI.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClearLTI.Font = new System.Drawing.Font("Microsoft Sans Serif", 12.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClearLTI.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.btnClearLTI.Location = new System.Drawing.Point(450, 6);
            this.btnClearLTI.Name = "btnClearLTI";
            this.btnClearLTI.Size = new System.Drawing.Size(126, 35);
            this.btnClearLTI.TabIndex = 3;
            this.btnClearLTI.Text = "LTI पुसून टाका ";
            this.btnClearLTI.UseVisualStyleBackColor = false;
            this.btnClearLTI.Click += new System.EventHandler(this.btnClearLTI_Click);
            // 
            // btnSetting
            // 
            this.btnSetting.BackColor = System.Drawing.Color.Teal;
            this.btnSetting.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSetting.Font = new System.Drawing.Font("Microsoft Sans Serif", 12.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSetting.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnSetting.Location = new System.Drawing.Point(836, 6);
            this.btnSetting.Name = "btnSetting";
            this.btnSetting.Size = new System.Drawing.Size(155, 35);
            this.btnSetting.TabIndex = 6;
            this.btnSetting.Text = "सेटिंग";
            this.btnSetting.UseVisualStyleBackColor = false;
            this.btnSetting.Click += new System.EventHandler(this.btnSetting_Click);
            // 
            // pnlType
            // 
            this.pnlType.Controls.Add(this.cbCustType);
            this.pnlType.Controls.Add(this.label2);
            this.pnlType.Location = new System.Drawing.Point(592, 118);
            this.pnlType.Name = "pnlType";
            this.pnlType.Size = new System.Drawing.Size(265, 31);
            this.pnlType.TabIndex = 10;
            // 
            // cbCustType
            // 
            this.cbCustType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCustType.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbCustType.FormattingEnabled = true;
            this.cbCustType.Items.AddRange(new object[] {
            "REGULAR",
            "DISTRIBUTOR"});
            this.cbCustType.Location = new System.Drawing.Point(109, 8);
            this.cbCustType.Name = "cbCustType";
            this.cbCustType.Size = new System.Drawing.Size(173, 24);
            this.cbCustType.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(-8, 8);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(108, 22);
            this.label2.TabIndex = 52;
            this.label2.Text = " ग्राहकाचा  प्रकार";
            // 
            // pnlOutstanding
            // 
            this.pnlOutstanding.Controls.Add(this.txtPendinglimit);
            this.pnlOutstanding.Controls.Add(this.lblOutstandinglimit);
            this.pnlOutstanding.Location = new System.Drawing.Point(566, 85);
            this.pnlOutstanding.Name = "pnlOutstanding";
            this.pnlOutstanding.Size = new System.Drawing.Size(320, 29);
            this.pnlOutstanding.TabIndex = 7;
            // 
            // txtPendinglimit
            // 
            this.txtPendinglimit.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPendinglimit.Location = new System.Drawing.Point(134, 4);
            this.txtPendinglimit.MaxLength = 250;
            this.txtPendinglimit.Name = "txtPendinglimit";
            this.txtPendinglimit.Size = new System.Drawing.Size(170, 24);
            this.txtPendinglimit.TabIndex = 0;
            this.txtPendinglimit.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPendinglimit_KeyPress);
            // 
            // lblOutstandinglimit
            // 
            this.lblOutstandinglimit.AutoSize = true;
            this.lblOutstandinglimit.BackColor = System.Drawing.Color.Transparent;
            this.lblOutstandinglimit.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblOutstandinglimit.Location = new System.Drawing.Point(1, 7);
            this.lblOutstandinglimit.Name = "lblOutstandinglimit";
            this.lblOutstandinglimit.Size = new System.Drawing.Size(118, 17);
            this.lblOutstandinglimit.TabIndex = 12;
            this.lblOutstandinglimit.Text = "Outstanding Limit";
            // 
            // pnlDob
            // 
            this.pnlDob.Controls.Add(this.chkEmpty);
            this.pnlDob.Controls.Add(this.lblCustDob);
            this.pnlDob.Controls.Add(this.dtpCustoDOB);
            this.pnlDob.Location = new System.Drawing.Point(212, 86);
            this.pnlDob.Name = "pnlDob";
            this.pnlDob.Size = new System.Drawing.Size(353, 28);
            this.pnlDob.TabIndex = 6;
            // 
            // chkEmpty
            // 
            this.chkEmpty.AutoSize = true;
            this.chkEmpty.Checked = true;
            this.chkEmpty.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkEmpty.Location = new System.Drawing.Point(284, 5);
            this.chkEmpty.Name = "chkEmpty";
            this.chkEmpty.Size = new System.Drawing.Size(66, 17);
            this.chkEmpty.TabIndex = 1;
            this.chkEmpty.Text = "Is Empty";
            this.chkEmpty.UseVisualStyleBackColor = true;
            // 
            // lblCustDob
            // 
            this.lblCustDob.AutoSize = true;
            this.lblCustDob.BackColor = System.Drawing.Color.Transparent;
            this.lblCustDob.Font = new System.Drawing.Font("Microsoft Sans Serif", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCustDob.Location = new System.Drawing.Point(51, 5);
            this.lblCustDob.Name = "lblCustDob";
            this.lblCustDob.Size = new System.Drawing.Size(76, 22);
            this.lblCustDob.TabIndex = 14;
            this.lblCustDob.Text = "जन्म तारीख";
            // 
            // dtpCustoDOB
            // 
            this.dtpCustoDOB.Location = new System.Drawing.Point(140, 4);
            this.dtpCustoDOB.Name = "dtpCustoDOB";
            this.dtpCustoDOB.Size = new System.Drawing.Size(138, 20);
            this.dtpCustoDOB.TabIndex = 0;
            // 
            // pnlRef
            // 
            this.pnlRef.Controls.Add(this.txtref);
            this.pnlRef.Controls.Add(this.lblRef);
            this.pnlRef.Location = new System.Drawing.Point(885, 51);
            this.pnlRef.Name = "pnlRef";
            this.pnlRef.Size = new System.Drawing.Size(305, 28);
            this.pnlRef.TabIndex = 5;
            // 
            // txtref
            // 
            this.txtref.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtref.Location = new System.Drawing.Point(128, 0);
            this.txtref.MaxLength = 250;
            this.txtref.Name = "txtref";
            this.txtref.Size = new System.Drawing.Size(145, 24);
            this.txtref.TabIndex = 0;
            this.txtref.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtref_KeyDown);
            this.txtref.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtref_KeyPress);
            this.txtref.Leave += new System.EventHandler(this.txtref_Leave);
            // 
            // lblRef
            // 
            this.lblRef.AutoSize = true;
            this.lblRef.BackColor = System.Drawing.Color.Transparent;
            this.lblRef.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRef.Location = new System.Drawing.Point(2, 7);
            this.lblRef.Name = "lblRef";
            this.lblRef.Size = new System.Drawing.Size(94, 17);
            this.lblRef.TabIndex = 0;
            this.lblRef.Text = "Reference By";
            // 
            // pnlGst
            // 
            this.pnlGst.Controls.Add(this.txtGstNo);
            this.pnlGst.Controls.Add(this.lblGstNo);
            this.pnlGst.Location = new System.Drawing.Point(573, 51);
            this.pnlGst.Name = "pnlGst";
            this.pnlGst.Size = new System.Drawing.Size(310, 28);
            this.pnlGst.TabIndex = 4;
            // 
            // txtGstNo
            // 
            this.txtGstNo.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtGstNo.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtGstNo.Location = new System.Drawing.Point(137, 2);
            this.txtGstNo.MaxLength = 15;
            this.txtGstNo.Name = "txtGstNo";
            this.txtGstNo.Size = new System.Drawing.Size(172, 24);
            this.txtGstNo.TabIndex = 0;
            this.txtGstNo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtGstNo_KeyDown);
            this.txtGstNo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtGstNo_KeyPress);
            // 
            // lblGstNo
            // 
            this.lblGstNo.AutoSize = true;
            this.lblGstNo.BackColor = System.Drawing.Color.Transparent;
            this.lblGstNo.Font = new System.Drawing.Font("Microsoft Sans Serif", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblGstNo.Location = new System.Drawing.Point(3, 4);
            this.lblGstNo.Name = "lblGstNo";
            this.lblGstNo.Size = new System.Drawing.Size(120, 25);
            this.lblGstNo.TabIndex = 10;
            this.lblGstNo.Text = "जी एस  टी  क्रमांक";
            // 
            // pnlAddr
            // 
            this.pnlAddr.Controls.Add(this.txtadd);
            this.pnlAddr.Controls.Add(this.lblAddres);
            this.pnlAddr.Location = new System.Drawing.Point(885, 12);
            this.pnlAddr.Name = "pnlAddr";
            this.pnlAddr.Size = new System.Drawing.Size(305, 30);
            this.pnlAddr.TabIndex = 2;
            // 
            // txtadd
            // 
            this.txtadd.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtadd.Location = new System.Drawing.Point(89, 3);
            this.txtadd.MaxLength = 250;
            this.txtadd.Name = "txtadd";
            this.txtadd.Size = new System.Drawing.Size(210, 24);
            this.txtadd.TabIndex = 0;
            this.txtadd.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtadd_KeyDown);
            this.txtadd.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtadd_KeyPress);
            this.txtadd.Leave += new System.EventHandler(this.txtadd_Leave);
            // 
            // lblAddres
            // 
            this.lblAddres.AutoSize = true;
            this.lblAddres.BackColor = System.Drawing.Color.Transparent;
            this.lblAddres.Font = new System.Drawing.Font("Microsoft Sans Serif", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAddres.Location = new System.Drawing.Point(6, 5);
            this.lblAddres.Name = "lblAddres";
            this.lblAddres.Size = new System.Drawing.Size(35, 25);
            this.lblAddres.TabIndex = 0;
            this.lblAddres.Text = "पत्ता";
            // 
            // pnlEmail
            // 
            this.pnlEmail.Controls.Add(this.txtemailid);
            this.pnlEmail.Controls.Add(this.lblEmail);
            this.pnlEmail.Location = new System.Drawing.Point(212, 51);
            this.pnlEmail.Name = "pnlEmail";
            this.pnlEmail.Size = new System.Drawing.Size(353, 28);
            this.pnlEmail.TabIndex = 3;
            // 
            // txtemailid
            // 
            this.txtemailid.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtemailid.Location = new System.Drawing.Point(141, 2);
            this.txtemailid.MaxLength = 250;
            this.txtemailid.Name = "txtemailid";
            this.txtemailid.Size = new System.Drawing.Size(210, 24);
            this.txtemailid.TabIndex = 0;
            this.txtemailid.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtemailid_KeyDown);
            this.txtemailid.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtemailid_KeyPress);
            // 
            // lblEmail
            // 
            this.lblEmail.AutoSize = true;
            this.lblEmail.BackColor = System.Drawing.Color.Transparent;
            this.lblEmail.Font = new System.Drawing.Font("Microsoft Sans Serif", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblEmail.Location = new System.Drawing.Point(71, 0);
            this.lblEmail.Name = "lblEmail";
            this.lblEmail.Size = new System.Drawing.Size(56, 25);
            this.lblEmail.TabIndex = 0;
            this.lblEmail.Text = "ई - मेल";
            // 
            // btnClearImage
            // 
            this.btnClearImage.Location = new System.Drawing.Point(146, 123);
            this.btnClearImage.Name = "btnClearImage";
            this.btnClearImage.Size = new System.Drawing.Size(88, 26);
            this.btnClearImage.TabIndex = 90;
            this.btnClearImage.Text = "Clear &Image";
            this.btnClearImage.UseVisualStyleBackColor = true;
            this.btnClearImage.Visible = false;
            this.btnClearImage.Click += new System.EventHandler(this.btnClearImage_Click);
            // 
            // pnlAuto
            // 
            this.pnlAuto.Controls.Add(this.pnlField1);
            this.pnlAuto.Controls.Add(this.pnlField6);
            this.pnlAuto.Controls.Add(this.pnlField4);
            this.pnlAuto.Controls.Add(this.pnlField2);
            this.pnlAuto.Controls.Add(this.pnlField5);
            this.pnlAuto.Controls.Add(this.pnlField3);
            this.pnlAuto.Location = new System.Drawing.Point(336, 462);
            this.pnlAuto.Name = "pnlAuto";
            this.pnlAuto.Size = new System.Drawing.Size(728, 95);
            this.pnlAuto.TabIndex = 18;
            // 
            // pnlField1
            // 
            this.pnlField1.Controls.Add(this.txtFieldValue1);
            this.pnlField1.Controls.Add(this.lblField1Label);
            this.pnlField1.Location = new System.Drawing.Point(3, 2);
            this.pnlField1.Name = "pnlField1";
            this.pnlField1.Size = new System.Drawing.Size(357, 30);
            this.pnlField1.TabIndex = 0;
            // 
            // txtFieldValue1
            // 
            this.txtFieldValue1.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.txtFieldValue1.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtFieldValue1.Location = new System.Drawing.Point(174, 3);
            this.txtFieldValue1.Name = "txtFieldValue1";
            this.txtFieldValue1.Size = new System.Drawing.Size(179, 24);
            this.txtFieldValue1.TabIndex = 0;
            // 
            // lblField1Label
            // 
            this.lblField1Label.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblField1Label.AutoSize = true;
            this.lblField1Label.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblField1Label.Location = new System.Drawing.Point(5, 6);
            this.lblField1Label.Name = "lblField1Label";
            this.lblField1Label.Size = new System.Drawing.Size(97, 18);
            this.lblField1Label.TabIndex = 0;
            this.lblField1Label.Text = "MODEL NO";
            // 
            // pnlField6
            // 
            this.pnlField6.Controls.Add(this.lblField6Label);
            this.pnlField6.Controls.Add(this.txtFieldValue6);
            this.pnlField6.Location = new System.Drawing.Point(364, 63);
            this.pnlField6.Name = "pnlField6";
            this.pnlField6.Size = new System.Drawing.Size(362, 30);
            this.pnlField6.TabIndex = 5;
            // 
            // lblField6Label
            // 
            this.lblField6Label.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblField6Label.AutoSize = true;
            this.lblField6Label.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblField6Label.Location = new System.Drawing.Point(5, 6);
            this.lblField6Label.Name = "lblField6Label";
            this.lblField6Label.Size = new System.Drawing.Size(115, 18);
            this.lblField6Label.TabIndex = 101;
            this.lblField6Label.Text = "RUNNING KM";
            // 
            // txtFieldValue6
            // 
            this.txtFieldValue6.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.txtFieldValue6.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtFieldValue6.Location = new System.Drawing.Point(179, 2);
            this.txtFieldValue6.Name = "txtFieldValue6";
            this.txtFieldValue6.Size = new System.Drawing.Size(179, 24);
            this.txtFieldValue6.TabIndex = 0;
            // 
            // pnlField4
            // 
            this.pnlField4.Controls.Add(this.lblField4Label);
            this.pnlField4.Controls.Add(this.txtFieldValue4);
            this.pnlField4.Location = new System.Drawing.Point(364, 33);
            this.pnlField4.Name = "pnlField4";
            this.pnlField4.Size = new System.Drawing.Size(362, 30);
            this.pnlField4.TabIndex = 3;
            // 
            // lblField4Label
            // 
            this.lblField4Label.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblField4Label.AutoSize = true;
            this.lblField4Label.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblField4Label.Location = new System.Drawing.Point(5, 6);
            this.lblField4Label.Name = "lblField4Label";
            this.lblField4Label.Size = new System.Drawing.Size(110, 18);
            this.lblField4Label.TabIndex = 101;
            this.lblField4Label.Text = "CHESSIS NO";
            // 
            // txtFieldValue4
            // 
            this.txtFieldValue4.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.txtFieldValue4.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtFieldValue4.Location = new System.Drawing.Point(179, 2);
            this.txtFieldValue4.Name = "txtFieldValue4";
            this.txtFieldValue4.Size = new System.Drawing.Size(179, 24);
            this.txtFieldValue4.TabIndex = 0;
            // 
            // pnlField2
            // 
            this.pnlField2.Controls.Add(this.lblField2Label);
            this.pnlField2.Controls.Add(this.txtFieldValue2);
            this.pnlField2.Location = new System.Drawing.Point(363, 2);
            this.pnlField2.Name = "pnlField2";
            this.pnlField2.Size = new System.Drawing.Size(363, 30);
            this.pnlField2.TabIndex = 1;
            // 
            // lblField2Label
            // 
            this.lblField2Label.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblField2Label.AutoSize = true;
            this.lblField2Label.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblField2Label.Location = new System.Drawing.Point(6, 6);
            this.lblField2Label.Name = "lblField2Label";
            this.lblField2Label.Size = new System.Drawing.Size(169, 18);
            this.lblField2Label.TabIndex = 0;
            this.lblField2Label.Text = "VARIENT && COLOUR";
            // 
            // txtFieldValue2
            // 
            this.txtFieldValue2.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.txtFieldValue2.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtFieldValue2.Location = new System.Drawing.Point(179, 2);
            this.txtFieldValue2.Name = "txtFieldValue2";
            this.txtFieldValue2.Size = new System.Drawing.Size(179, 24);
            this.txtFieldValue2.TabIndex = 0;
            // 
            // pnlField5
            // 
            this.pnlField5.Controls.Add(this.cbFieldValue5);
            this.pnlField5.Controls.Add(this.lblField5Label);
            this.pnlField5.Location = new System.Drawing.Point(3, 63);
            this.pnlField5.Name = "pnlField5";
            this.pnlField5.Size = new System.Drawing.Size(355, 30);
            this.pnlField5.TabIndex = 4;
            // 
            // cbFieldValue5
            // 
            this.cbFieldValue5.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.cbFieldValue5.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbFieldValue5.Location = new System.Drawing.Point(174, 4);
            this.cbFieldValue5.Name = "cbFieldValue5";
            this.cbFieldValue5.Size = new System.Drawing.Size(179, 24);
            this.cbFieldValue5.TabIndex = 0;
            // 
            // lblField5Label
            // 
            this.lblField5Label.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblField5Label.AutoSize = true;
            this.lblField5Label.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblField5Label.Location = new System.Drawing.Point(5, 6);
            this.lblField5Label.Name = "lblField5Label";
            this.lblField5Label.Size = new System.Drawing.Size(126, 18);
            this.lblField5Label.TabIndex = 99;
            this.lblField5Label.Text = "SERVICE TYPE";
            // 
            // pnlField3
            // 
            this.pnlField3.Controls.Add(this.lblField3Label);
            this.pnlField3.Controls.Add(this.txtFieldValue3);
            this.pnlField3.Location = new System.Drawing.Point(3, 33);
            this.pnlField3.Name = "pnlField3";
            this.pnlField3.Size = new System.Drawing.Size(355, 30);
            this.pnlField3.TabIndex = 2;
            // 
            // lblField3Label
            // 
            this.lblField3Label.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblField3Label.AutoSize = true;
            this.lblField3Label.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblField3Label.Location = new System.Drawing.Point(5, 6);
            this.lblField3Label.Name = "lblField3Label";
            this.lblField3Label.Size = new System.Drawing.Size(107, 18);
            this.lblField3Label.TabIndex = 99;
            this.lblField3Label.Text = "VEHICLE NO";
            // 
            // txtFieldValue3
            // 
            this.txtFieldValue3.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.txtFieldValue3.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtFieldValue3.Location = new System.Drawing.Point(174, 4);
            this.txtFieldValue3.Name = "txtFieldValue3";
            this.txtFieldValue3.Size = new System.Drawing.Size(179, 24);
            this.txtFieldValue3.TabIndex = 0;
            // 
            // pictureBox
            // 
            this.pictureBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox.Location = new System.Drawing.Point(152, 17);
            this.pictureBox.MaximumSize = new System.Drawing.Size(79, 2);
            this.pictureBox.MinimumSize = new System.Drawing.Size(2, 70);
            this.pictureBox.Name = "pictureBox";
            this.pictureBox.Size = new System.Drawing.Size(79, 70);
            this.pictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox.TabIndex = 92;
            this.pictureBox.TabStop = false;
            this.pictureBox.Visible = false;
            // 
            // btnBrowse
            // 
            this.btnBrowse.Location = new System.Drawing.Point(146, 95);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Size = new System.Drawing.Size(88, 26);
            this.btnBrowse.TabIndex = 89;
            this.btnBrowse.Text = "&Browse Image";
            this.btnBrowse.UseVisualStyleBackColor = true;
            this.btnBrowse.Visible = false;
            this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
            // 
            // lblTotalRecord
            // 
            this.lblTotalRecord.AutoSize = true;
            this.lblTotalRecord.BackColor = System.Drawing.Color.Transparent;
            this.lblTotalRecord.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTotalRecord.Location = new System.Drawing.Point(479, 436);
            this.lblTotalRecord.Name = "lblTotalRecord";
            this.lblTotalRecord.Size = new System.Drawing.Size(15, 15);
            this.lblTotalRecord.TabIndex = 19;
            this.lblTotalRecord.Text = "0";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.BackColor = System.Drawing.Color.Transparent;
            this.label12.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label12.Location = new System.Drawing.Point(341, 436);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(62, 15);
            this.label12.TabIndex = 152;
            this.label12.Text = "एकूण नोंद:";
            // 
            // pnlAccName
            // 
            this.pnlAccName.BackColor = System.Drawing.Color.Transparent;
            this.pnlAccName.Controls.Add(this.ddlAccType);
            this.pnlAccName.Controls.Add(this.label25);
            this.pnlAccName.Controls.Add(this.lblAccountName);
            this.pnlAccName.Location = new System.Drawing.Point(236, 119);
            this.pnlAccName.Name = "pnlAccName";
            this.pnlAccName.Size = new System.Drawing.Size(375, 30);
            this.pnlAccName.TabIndex = 9;
            // 
            // ddlAccType
            // 
            this.ddlAccType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ddlAccType.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ddlAccType.FormattingEnabled = true;
            this.ddlAccType.Items.AddRange(new object[] {
            "--Select--"});
            this.ddlAccType.Location = new System.Drawing.Point(77, 3);
            this.ddlAccType.Name = "ddlAccType";
            this.ddlAccType.Size = new System.Drawing.Size(210, 24);
            this.ddlAccType.TabIndex = 0;
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.BackColor = System.Drawing.Color.Transparent;
            this.label25.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label25.ForeColor = System.Drawing.Color.Red;
            this.label25.Location = new System.Drawing.Point(357, 5);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(16, 20);
            this.label25.TabIndex = 50;
            this.label25.Text = "*";
            // 
            // lblAccountName
            // 
            this.lblAccountName.AutoSize = true;
            this.lblAccountName.BackColor = System.Drawing.Color.Transparent;
            this.lblAccountName.Font = new System.Drawing.Font("Microsoft Sans Serif", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAccountName.Location = new System.Drawing.Point(9, 7);
            this.lblAccountName.Name = "lblAccountName";
            this.lblAccountName.Size = new System.Drawing.Size(62, 22);
            this.lblAccountName.TabIndex = 27;
            this.lblAccountName.Text = "खाते नाव";
            this.lblAccountName.Click += new System.EventHandler(this.label26_Click);
            // 
            // btnFirst
            // 
            this.btnFirst.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(255)))));
            this.btnFirst.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnFirst.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnFirst.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnFirst.Location = new System.Drawing.Point(613, 436);
            this.btnFirst.Name = "btnFirst";
            this.btnFirst.Size = new System.Drawing.Size(86, 23);
            this.btnFirst.TabIndex = 17;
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
            this.btnLast.Location = new System.Drawing.Point(962, 436);
            this.btnLast.Name = "btnLast";
            this.btnLast.Size = new System.Drawing.Size(86, 23);
            this.btnLast.TabIndex = 16;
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
            this.btnPrevious.Location = new System.Drawing.Point(732, 436);
            this.btnPrevious.Name = "btnPrevious";
            this.btnPrevious.Size = new System.Drawing.Size(86, 23);
            this.btnPrevious.TabIndex = 15;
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
            this.btnNext.Location = new System.Drawing.Point(846, 436);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(86, 23);
            this.btnNext.TabIndex = 14;
            this.btnNext.Text = "N&EXT";
            this.btnNext.UseVisualStyleBackColor = false;
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // itemsDataGridView
            // 
            this.itemsDataGridView.AllowUserToAddRows = false;
            this.itemsDataGridView.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.itemsDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.itemsDataGridView.Location = new System.Drawing.Point(49, 201);
            this.itemsDataGridView.Name = "itemsDataGridView";
            this.itemsDataGridView.ReadOnly = true;
            this.itemsDataGridView.RowHeadersVisible = false;
            this.itemsDataGridView.Size = new System.Drawing.Size(1258, 229);
            this.itemsDataGridView.TabIndex = 13;
            this.itemsDataGridView.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.itemsDataGridView_CellClick);
            this.itemsDataGridView.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.itemsDataGridView_RowsAdded);
            this.itemsDataGridView.MouseHover += new System.EventHandler(this.itemsDataGridView_MouseHover);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.BackColor = System.Drawing.Color.Transparent;
            this.label10.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label10.ForeColor = System.Drawing.Color.Red;
            this.label10.Location = new System.Drawing.Point(590, 17);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(16, 20);
            this.label10.TabIndex = 55;
            this.label10.Text = "*";
            // 
            // pnlopen
            // 
            this.pnlopen.Controls.Add(this.txtopeningbal);
            this.pnlopen.Controls.Add(this.lblOpenningBal);
            this.pnlopen.Location = new System.Drawing.Point(914, 86);
            this.pnlopen.Name = "pnlopen";
            this.pnlopen.Size = new System.Drawing.Size(300, 28);
            this.pnlopen.TabIndex = 8;
            // 
            // txtopeningbal
            // 
            this.txtopeningbal.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtopeningbal.Location = new System.Drawing.Point(102, 5);
            this.txtopeningbal.MaxLength = 250;
            this.txtopeningbal.Name = "txtopeningbal";
            this.txtopeningbal.Size = new System.Drawing.Size(145, 24);
            this.txtopeningbal.TabIndex = 0;
            this.txtopeningbal.TextChanged += new System.EventHandler(this.txtopeningbal_TextChanged);
            this.txtopeningbal.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtopeningbal_KeyDown);
            this.txtopeningbal.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtopeningbal_KeyPress);
            this.txtopeningbal.Leave += new System.EventHandler(this.txtopeningbal_Leave);
            // 
            // lblOpenningBal
            // 
            this.lblOpenningBal.AutoSize = true;
            this.lblOpenningBal.BackColor = System.Drawing.Color.Transparent;
            this.lblOpenningBal.Font = new System.Drawing.Font("Microsoft Sans Serif", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblOpenningBal.Location = new System.Drawing.Point(3, 6);
            this.lblOpenningBal.Name = "lblOpenningBal";
            this.lblOpenningBal.Size = new System.Drawing.Size(102, 25);
            this.lblOpenningBal.TabIndex = 31;
            this.lblOpenningBal.Text = "ओपनिंग बॅलन्स ";
            // 
            // txtCustName
            // 
            this.txtCustName.BackColor = System.Drawing.SystemColors.Window;
            this.txtCustName.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCustName.Location = new System.Drawing.Point(376, 15);
            this.txtCustName.MaxLength = 250;
            this.txtCustName.Name = "txtCustName";
            this.txtCustName.Size = new System.Drawing.Size(210, 24);
            this.txtCustName.TabIndex = 0;
            this.txtCustName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtCustName_KeyDown);
            this.txtCustName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCustName_KeyPress);
            this.txtCustName.Leave += new System.EventHandler(this.txtCustName_Leave);
            // 
            // lblCustname
            // 
            this.lblCustname.AutoSize = true;
            this.lblCustname.BackColor = System.Drawing.Color.Transparent;
            this.lblCustname.Font = new System.Drawing.Font("Microsoft Sans Serif", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCustname.Location = new System.Drawing.Point(274, 14);
            this.lblCustname.Name = "lblCustname";
            this.lblCustname.Size = new System.Drawing.Size(87, 25);
            this.lblCustname.TabIndex = 0;
            this.lblCustname.Text = "ग्राहकाचे नाव";
            // 
            // lblContactNo
            // 
            this.lblContactNo.AutoSize = true;
            this.lblContactNo.BackColor = System.Drawing.Color.Transparent;
            this.lblContactNo.Font = new System.Drawing.Font("Microsoft Sans Serif", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblContactNo.Location = new System.Drawing.Point(606, 19);
            this.lblContactNo.Name = "lblContactNo";
            this.lblContactNo.Size = new System.Drawing.Size(52, 25);
            this.lblContactNo.TabIndex = 0;
            this.lblContactNo.Text = "क्रमांक";
            // 
            // txtcontactno
            // 
            this.txtcontactno.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtcontactno.Location = new System.Drawing.Point(710, 15);
            this.txtcontactno.MaxLength = 10;
            this.txtcontactno.Name = "txtcontactno";
            this.txtcontactno.Size = new System.Drawing.Size(169, 24);
            this.txtcontactno.TabIndex = 1;
            this.txtcontactno.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtcontactno_KeyDown);
            this.txtcontactno.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtcontactno_KeyPress);
            // 
            // panelHeader
            // 
            this.panelHeader.BackColor = System.Drawing.Color.Teal;
            this.panelHeader.Controls.Add(this.label11);
            this.panelHeader.Controls.Add(this.label1);
            this.panelHeader.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.panelHeader.Location = new System.Drawing.Point(0, 0);
            this.panelHeader.Name = "panelHeader";
            this.panelHeader.Size = new System.Drawing.Size(1364, 749);
            this.panelHeader.TabIndex = 0;
            // 
            // label11
            // 
            this.label11.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(231, 6);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(41, 13);
            this.label11.TabIndex = 1;
            this.label11.Text = "label11";
            // 
            // label1
            // 
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(573, 3);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(116, 26);
            this.label1.TabIndex = 0;
            this.label1.Text = "ग्राहक मास्टर ";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // CustomerMasterMarathi
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1364, 749);
            this.Controls.Add(this.mainPanel);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CustomerMasterMarathi";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.WindowsDefaultBounds;
            this.Text = "CUSTOMER MASTER";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.CustomerMasterMarathi_Load);
            this.mainPanel.ResumeLayout(false);
            this.panelItemControls.ResumeLayout(false);
            this.panelItemControls.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.pnlButton.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Lti)).EndInit();
            this.pnlType.ResumeLayout(false);
            this.pnlType.PerformLayout();
            this.pnlOutstanding.ResumeLayout(false);
            this.pnlOutstanding.PerformLayout();
            this.pnlDob.ResumeLayout(false);
            this.pnlDob.PerformLayout();
            this.pnlRef.ResumeLayout(false);
            this.pnlRef.PerformLayout();
            this.pnlGst.ResumeLayout(false);
            this.pnlGst.PerformLayout();
            this.pnlAddr.ResumeLayout(false);
            this.pnlAddr.PerformLayout();
            this.pnlEmail.ResumeLayout(false);
            this.pnlEmail.PerformLayout();
            this.pnlAuto.ResumeLayout(false);
            this.pnlField1.ResumeLayout(false);
            this.pnlField1.PerformLayout();
            this.pnlField6.ResumeLayout(false);
            this.pnlField6.PerformLayout();
            this.pnlField4.ResumeLayout(false);
            this.pnlField4.PerformLayout();
            this.pnlField2.ResumeLayout(false);
            this.pnlField2.PerformLayout();
            this.pnlField5.ResumeLayout(false);
            this.pnlField5.PerformLayout();
            this.pnlField3.ResumeLayout(false);
            this.pnlField3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).EndInit();
            this.pnlAccName.ResumeLayout(false);
            this.pnlAccName.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.itemsDataGridView)).EndInit();
            this.pnlopen.ResumeLayout(false);
            this.pnlopen.PerformLayout();
            this.panelHeader.ResumeLayout(false);
            this.panelHeader.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel mainPanel;
        private System.Windows.Forms.Panel panelHeader;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Panel panelItemControls;
        private System.Windows.Forms.Label lblTotalRecord;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Button btnClearLTI;
        private System.Windows.Forms.Button btnScanLti;
        private System.Windows.Forms.Button btnVerifyLti;
        private System.Windows.Forms.PictureBox Lti;
        private System.Windows.Forms.Panel pnlAccName;
        private System.Windows.Forms.ComboBox ddlAccType;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label lblAccountName;
        private System.Windows.Forms.Button btnBack;
        private System.Windows.Forms.CheckBox chkEmpty;
        private System.Windows.Forms.Button btnFirst;
        private System.Windows.Forms.Button btnLast;
        private System.Windows.Forms.Button btnPrevious;
        private System.Windows.Forms.Button btnNext;
        private System.Windows.Forms.DataGridView itemsDataGridView;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.DateTimePicker dtpCustoDOB;
        private System.Windows.Forms.Label lblCustDob;
        private System.Windows.Forms.TextBox txtPendinglimit;
        private System.Windows.Forms.Label lblOutstandinglimit;
        private System.Windows.Forms.Button btnUpload;
        private System.Windows.Forms.Panel pnlopen;
        private System.Windows.Forms.TextBox txtopeningbal;
        private System.Windows.Forms.Label lblOpenningBal;
        private System.Windows.Forms.Label lblGstNo;
        private System.Windows.Forms.TextBox txtGstNo;
        private System.Windows.Forms.Label lblRef;
        private System.Windows.Forms.TextBox txtref;
        private System.Windows.Forms.TextBox txtCustName;
        private System.Windows.Forms.Label lblCustname;
        private System.Windows.Forms.Label lblAddres;
        private System.Windows.Forms.Label lblEmail;
        private System.Windows.Forms.Label lblContactNo;
        private System.Windows.Forms.Button btnClear;
        private System.Windows.Forms.TextBox txtcontactno;
        private System.Windows.Forms.TextBox txtemailid;
        private System.Windows.Forms.Button btnEdit;
        private System.Windows.Forms.TextBox txtadd;
        private System.Windows.Forms.Button btnSetting;
        private System.Windows.Forms.Panel pnlAuto;
        private System.Windows.Forms.Panel pnlField1;
        private System.Windows.Forms.TextBox txtFieldValue1;
        private System.Windows.Forms.Label lblField1Label;
        private System.Windows.Forms.Panel pnlField6;
        private System.Windows.Forms.Label lblField6Label;
        private System.Windows.Forms.TextBox txtFieldValue6;
        private System.Windows.Forms.Panel pnlField4;
        private System.Windows.Forms.Label lblField4Label;
        private System.Windows.Forms.TextBox txtFieldValue4;
        private System.Windows.Forms.Panel pnlField2;
        private System.Windows.Forms.Label lblField2Label;
        private System.Windows.Forms.TextBox txtFieldValue2;
        private System.Windows.Forms.Panel pnlField5;
        private System.Windows.Forms.Label lblField5Label;
        private System.Windows.Forms.Panel pnlField3;
        private System.Windows.Forms.Label lblField3Label;
        private System.Windows.Forms.TextBox txtFieldValue3;
        private System.Windows.Forms.TextBox cbFieldValue5;
        private System.Windows.Forms.Button btnClearImage;
        private System.Windows.Forms.PictureBox pictureBox;
        private System.Windows.Forms.Button btnBrowse;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.ComboBox cbCustType;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Panel pnlEmail;
        private System.Windows.Forms.Panel pnlAddr;
        private System.Windows.Forms.Panel pnlGst;
        private System.Windows.Forms.Panel pnlRef;
        private System.Windows.Forms.Panel pnlDob;
        private System.Windows.Forms.Panel pnlOutstanding;
        private System.Windows.Forms.Panel pnlType;
        private System.Windows.Forms.Panel pnlButton;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.TextBox txtCustomerCode;
        private System.Windows.Forms.Label lblCustomerCode;
    }
}
