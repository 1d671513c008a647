namespace MelraRia
{
    partial class SupplierMaster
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
            this.btnEdit = new System.Windows.Forms.Button();
            this.btnClear = new System.Windows.Forms.Button();
            this.txtadd = new System.Windows.Forms.TextBox();
            this.txtemailid = new System.Windows.Forms.TextBox();
            this.txtcontactno = new System.Windows.Forms.TextBox();
            this.mainPanel = new System.Windows.Forms.Panel();
            this.panelItemControls = new System.Windows.Forms.Panel();
            this.btnSupplierType = new System.Windows.Forms.Button();
            this.btnClearImage = new System.Windows.Forms.Button();
            this.pictureBox = new System.Windows.Forms.PictureBox();
            this.btnBrowse = new System.Windows.Forms.Button();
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
            this.btnSetting = new System.Windows.Forms.Button();
            this.pnlFooter = new System.Windows.Forms.Panel();
            this.btnNext = new System.Windows.Forms.Button();
            this.btnPrevious = new System.Windows.Forms.Button();
            this.lblTotalRecord = new System.Windows.Forms.Label();
            this.btnLast = new System.Windows.Forms.Button();
            this.label9 = new System.Windows.Forms.Label();
            this.btnFirst = new System.Windows.Forms.Button();
            this.pnlHeader = new System.Windows.Forms.Panel();
            this.pnlType = new System.Windows.Forms.Panel();
            this.cbSupplierType = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.pnlAccName = new System.Windows.Forms.Panel();
            this.ddlAccType = new System.Windows.Forms.ComboBox();
            this.label25 = new System.Windows.Forms.Label();
            this.lblAccountName = new System.Windows.Forms.Label();
            this.lblContactno = new System.Windows.Forms.Label();
            this.chkEmpty = new System.Windows.Forms.CheckBox();
            this.lblEmail = new System.Windows.Forms.Label();
            this.lblSuppAdd = new System.Windows.Forms.Label();
            this.lblSuppName = new System.Windows.Forms.Label();
            this.txtSuppName = new System.Windows.Forms.TextBox();
            this.txtref = new System.Windows.Forms.TextBox();
            this.lblRef = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.txtGstNo = new System.Windows.Forms.TextBox();
            this.dtpStoreDOB = new DatePicker();
            this.lblGstNo = new System.Windows.Forms.Label();
            this.lblSuppDob = new System.Windows.Forms.Label();
            this.pnlopen = new System.Windows.Forms.Panel();
            this.txtopeningbal = new System.Windows.Forms.TextBox();
            this.lblOpenningBal = new System.Windows.Forms.Label();
            this.itemsDataGridView = new System.Windows.Forms.DataGridView();
            this.btnBack = new System.Windows.Forms.Button();
            this.panelHeader = new System.Windows.Forms.Panel();
            this.lblFormHeader = new System.Windows.Forms.Label();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.mainPanel.SuspendLayout();
            this.panelItemControls.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).BeginInit();
            this.pnlAuto.SuspendLayout();
            this.pnlField1.SuspendLayout();
            this.pnlField6.SuspendLayout();
            this.pnlField4.SuspendLayout();
            this.pnlField2.SuspendLayout();
            this.pnlField5.SuspendLayout();
            this.pnlField3.SuspendLayout();
            this.pnlFooter.SuspendLayout();
            this.pnlHeader.SuspendLayout();
            this.pnlType.SuspendLayout();
            this.pnlAccName.SuspendLayout();
            this.pnlopen.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.itemsDataGridView)).BeginInit();
            this.panelHeader.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnEdit
            // 
            this.btnEdit.BackColor = System.Drawing.Color.Teal;
            this.btnEdit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnEdit.Font = new System.Drawing.Font("Arial", 12.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnEdit.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.btnEdit.Location = new System.Drawing.Point(321, 196);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new System.Drawing.Size(144, 30);
            this.btnEdit.TabIndex = 1;
            this.btnEdit.Text = "&SUBMIT";
            this.btnEdit.UseVisualStyleBackColor = false;
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // btnClear
            // 
            this.btnClear.BackColor = System.Drawing.Color.Teal;
            this.btnClear.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClear.Font = new System.Drawing.Font("Arial", 12.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClear.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.btnClear.Location = new System.Drawing.Point(471, 196);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(134, 30);
            this.btnClear.TabIndex = 2;
            this.btnClear.Text = "&CLEAR";
            this.btnClear.UseVisualStyleBackColor = false;
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // txtadd
            // 
            this.txtadd.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtadd.Location = new System.Drawing.Point(127, 62);
            this.txtadd.MaxLength = 250;
            this.txtadd.Name = "txtadd";
            this.txtadd.Size = new System.Drawing.Size(229, 24);
            this.txtadd.TabIndex = 3;
            this.txtadd.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtadd_KeyDown);
            this.txtadd.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtadd_KeyPress);
            this.txtadd.Leave += new System.EventHandler(this.txtadd_Leave);
            // 
            // txtemailid
            // 
            this.txtemailid.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtemailid.Location = new System.Drawing.Point(754, 15);
            this.txtemailid.MaxLength = 250;
            this.txtemailid.Name = "txtemailid";
            this.txtemailid.Size = new System.Drawing.Size(164, 24);
            this.txtemailid.TabIndex = 2;
            this.txtemailid.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtemailid_KeyDown);
            this.txtemailid.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtemailid_KeyPress);
            // 
            // txtcontactno
            // 
            this.txtcontactno.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtcontactno.Location = new System.Drawing.Point(486, 16);
            this.txtcontactno.MaxLength = 10;
            this.txtcontactno.Name = "txtcontactno";
            this.txtcontactno.Size = new System.Drawing.Size(147, 24);
            this.txtcontactno.TabIndex = 1;
            this.txtcontactno.TextChanged += new System.EventHandler(this.txtcontactno_TextChanged);
            this.txtcontactno.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtcontactno_KeyDown);
            this.txtcontactno.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtcontactno_KeyPress);
            // 
            // mainPanel
            // 
            this.mainPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.mainPanel.BackColor = System.Drawing.Color.White;
            this.mainPanel.Controls.Add(this.panelItemControls);
            this.mainPanel.Controls.Add(this.panelHeader);
            this.mainPanel.Location = new System.Drawing.Point(0, 0);
            this.mainPanel.Name = "mainPanel";
            this.mainPanel.Size = new System.Drawing.Size(1354, 789);
            this.mainPanel.TabIndex = 0;
            // 
            // panelItemControls
            // 
            this.panelItemControls.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.panelItemControls.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panelItemControls.Controls.Add(this.btnSupplierType);
            this.panelItemControls.Controls.Add(this.btnClearImage);
            this.panelItemControls.Controls.Add(this.pictureBox);
            this.panelItemControls.Controls.Add(this.btnBrowse);
            this.panelItemControls.Controls.Add(this.pnlAuto);
            this.panelItemControls.Controls.Add(this.btnSetting);
            this.panelItemControls.Controls.Add(this.pnlFooter);
            this.panelItemControls.Controls.Add(this.pnlHeader);
            this.panelItemControls.Controls.Add(this.btnEdit);
            this.panelItemControls.Controls.Add(this.itemsDataGridView);
            this.panelItemControls.Controls.Add(this.btnBack);
            this.panelItemControls.Controls.Add(this.btnClear);
            this.panelItemControls.Location = new System.Drawing.Point(17, 33);
            this.panelItemControls.Name = "panelItemControls";
            this.panelItemControls.Size = new System.Drawing.Size(1316, 770);
            this.panelItemControls.TabIndex = 0;
            // 
            // btnSupplierType
            // 
            this.btnSupplierType.BackColor = System.Drawing.Color.Teal;
            this.btnSupplierType.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSupplierType.Font = new System.Drawing.Font("Arial", 12.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSupplierType.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnSupplierType.Location = new System.Drawing.Point(903, 193);
            this.btnSupplierType.Name = "btnSupplierType";
            this.btnSupplierType.Size = new System.Drawing.Size(186, 30);
            this.btnSupplierType.TabIndex = 96;
            this.btnSupplierType.Text = "&Supplier Type";
            this.btnSupplierType.UseVisualStyleBackColor = false;
            this.btnSupplierType.Click += new System.EventHandler(this.btnSupplierType_Click);
            // 
            // btnClearImage
            // 
            this.btnClearImage.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnClearImage.Location = new System.Drawing.Point(132, 128);
            this.btnClearImage.Name = "btnClearImage";
            this.btnClearImage.Size = new System.Drawing.Size(88, 28);
            this.btnClearImage.TabIndex = 94;
            this.btnClearImage.Text = "Clear &Image";
            this.btnClearImage.UseVisualStyleBackColor = true;
            this.btnClearImage.Visible = false;
            this.btnClearImage.Click += new System.EventHandler(this.btnClearImage_Click);
            // 
            // pictureBox
            // 
            this.pictureBox.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.pictureBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox.Location = new System.Drawing.Point(138, 14);
            this.pictureBox.MaximumSize = new System.Drawing.Size(79, 2);
            this.pictureBox.MinimumSize = new System.Drawing.Size(2, 75);
            this.pictureBox.Name = "pictureBox";
            this.pictureBox.Size = new System.Drawing.Size(79, 75);
            this.pictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox.TabIndex = 95;
            this.pictureBox.TabStop = false;
            this.pictureBox.Visible = false;
            // 
            // btnBrowse
            // 
            this.btnBrowse.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnBrowse.Location = new System.Drawing.Point(132, 98);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Size = new System.Drawing.Size(88, 28);
            this.btnBrowse.TabIndex = 93;
            this.btnBrowse.Text = "&Browse Image";
            this.btnBrowse.UseVisualStyleBackColor = true;
            this.btnBrowse.Visible = false;
            this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
            // 
            // pnlAuto
            // 
            this.pnlAuto.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.pnlAuto.Controls.Add(this.pnlField1);
            this.pnlAuto.Controls.Add(this.pnlField6);
            this.pnlAuto.Controls.Add(this.pnlField4);
            this.pnlAuto.Controls.Add(this.pnlField2);
            this.pnlAuto.Controls.Add(this.pnlField5);
            this.pnlAuto.Controls.Add(this.pnlField3);
            this.pnlAuto.Location = new System.Drawing.Point(291, 550);
            this.pnlAuto.Name = "pnlAuto";
            this.pnlAuto.Size = new System.Drawing.Size(728, 102);
            this.pnlAuto.TabIndex = 2;
            // 
            // pnlField1
            // 
            this.pnlField1.Controls.Add(this.txtFieldValue1);
            this.pnlField1.Controls.Add(this.lblField1Label);
            this.pnlField1.Location = new System.Drawing.Point(3, 2);
            this.pnlField1.Name = "pnlField1";
            this.pnlField1.Size = new System.Drawing.Size(357, 32);
            this.pnlField1.TabIndex = 0;
            // 
            // txtFieldValue1
            // 
            this.txtFieldValue1.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.txtFieldValue1.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtFieldValue1.Location = new System.Drawing.Point(174, 3);
            this.txtFieldValue1.Name = "txtFieldValue1";
            this.txtFieldValue1.Size = new System.Drawing.Size(179, 24);
            this.txtFieldValue1.TabIndex = 0;
            // 
            // lblField1Label
            // 
            this.lblField1Label.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblField1Label.AutoSize = true;
            this.lblField1Label.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.lblField1Label.Location = new System.Drawing.Point(5, 6);
            this.lblField1Label.Name = "lblField1Label";
            this.lblField1Label.Size = new System.Drawing.Size(68, 15);
            this.lblField1Label.TabIndex = 95;
            this.lblField1Label.Text = "MODEL NO";
            // 
            // pnlField6
            // 
            this.pnlField6.Controls.Add(this.lblField6Label);
            this.pnlField6.Controls.Add(this.txtFieldValue6);
            this.pnlField6.Location = new System.Drawing.Point(364, 68);
            this.pnlField6.Name = "pnlField6";
            this.pnlField6.Size = new System.Drawing.Size(362, 32);
            this.pnlField6.TabIndex = 5;
            // 
            // lblField6Label
            // 
            this.lblField6Label.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblField6Label.AutoSize = true;
            this.lblField6Label.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.lblField6Label.Location = new System.Drawing.Point(5, 6);
            this.lblField6Label.Name = "lblField6Label";
            this.lblField6Label.Size = new System.Drawing.Size(79, 15);
            this.lblField6Label.TabIndex = 101;
            this.lblField6Label.Text = "RUNNING KM";
            // 
            // txtFieldValue6
            // 
            this.txtFieldValue6.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.txtFieldValue6.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtFieldValue6.Location = new System.Drawing.Point(179, 2);
            this.txtFieldValue6.Name = "txtFieldValue6";
            this.txtFieldValue6.Size = new System.Drawing.Size(179, 24);
            this.txtFieldValue6.TabIndex = 0;
            // 
            // pnlField4
            // 
            this.pnlField4.Controls.Add(this.lblField4Label);
            this.pnlField4.Controls.Add(this.txtFieldValue4);
            this.pnlField4.Location = new System.Drawing.Point(364, 36);
            this.pnlField4.Name = "pnlField4";
            this.pnlField4.Size = new System.Drawing.Size(362, 32);
            this.pnlField4.TabIndex = 3;
            // 
            // lblField4Label
            // 
            this.lblField4Label.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblField4Label.AutoSize = true;
            this.lblField4Label.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.lblField4Label.Location = new System.Drawing.Point(5, 6);
            this.lblField4Label.Name = "lblField4Label";
            this.lblField4Label.Size = new System.Drawing.Size(77, 15);
            this.lblField4Label.TabIndex = 101;
            this.lblField4Label.Text = "CHESSIS NO";
            // 
            // txtFieldValue4
            // 
            this.txtFieldValue4.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.txtFieldValue4.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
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
            this.pnlField2.Size = new System.Drawing.Size(363, 32);
            this.pnlField2.TabIndex = 1;
            // 
            // lblField2Label
            // 
            this.lblField2Label.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblField2Label.AutoSize = true;
            this.lblField2Label.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.lblField2Label.Location = new System.Drawing.Point(6, 6);
            this.lblField2Label.Name = "lblField2Label";
            this.lblField2Label.Size = new System.Drawing.Size(119, 15);
            this.lblField2Label.TabIndex = 0;
            this.lblField2Label.Text = "VARIENT && COLOUR";
            // 
            // txtFieldValue2
            // 
            this.txtFieldValue2.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.txtFieldValue2.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtFieldValue2.Location = new System.Drawing.Point(179, 2);
            this.txtFieldValue2.Name = "txtFieldValue2";
            this.txtFieldValue2.Size = new System.Drawing.Size(179, 24);
            this.txtFieldValue2.TabIndex = 0;
            // 
            // pnlField5
            // 
            this.pnlField5.Controls.Add(this.cbFieldValue5);
            this.pnlField5.Controls.Add(this.lblField5Label);
            this.pnlField5.Location = new System.Drawing.Point(3, 68);
            this.pnlField5.Name = "pnlField5";
            this.pnlField5.Size = new System.Drawing.Size(355, 32);
            this.pnlField5.TabIndex = 4;
            // 
            // cbFieldValue5
            // 
            this.cbFieldValue5.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.cbFieldValue5.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbFieldValue5.Location = new System.Drawing.Point(174, 4);
            this.cbFieldValue5.Name = "cbFieldValue5";
            this.cbFieldValue5.Size = new System.Drawing.Size(179, 24);
            this.cbFieldValue5.TabIndex = 0;
            // 
            // lblField5Label
            // 
            this.lblField5Label.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblField5Label.AutoSize = true;
            this.lblField5Label.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.lblField5Label.Location = new System.Drawing.Point(5, 6);
            this.lblField5Label.Name = "lblField5Label";
            this.lblField5Label.Size = new System.Drawing.Size(88, 15);
            this.lblField5Label.TabIndex = 99;
            this.lblField5Label.Text = "SERVICE TYPE";
            // 
            // pnlField3
            // 
            this.pnlField3.Controls.Add(this.lblField3Label);
            this.pnlField3.Controls.Add(this.txtFieldValue3);
            this.pnlField3.Location = new System.Drawing.Point(3, 36);
            this.pnlField3.Name = "pnlField3";
            this.pnlField3.Size = new System.Drawing.Size(355, 32);
            this.pnlField3.TabIndex = 2;
            // 
            // lblField3Label
            // 
            this.lblField3Label.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblField3Label.AutoSize = true;
            this.lblField3Label.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.lblField3Label.Location = new System.Drawing.Point(5, 6);
            this.lblField3Label.Name = "lblField3Label";
            this.lblField3Label.Size = new System.Drawing.Size(75, 15);
            this.lblField3Label.TabIndex = 99;
            this.lblField3Label.Text = "VEHICLE NO";
            // 
            // txtFieldValue3
            // 
            this.txtFieldValue3.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.txtFieldValue3.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtFieldValue3.Location = new System.Drawing.Point(174, 4);
            this.txtFieldValue3.Name = "txtFieldValue3";
            this.txtFieldValue3.Size = new System.Drawing.Size(179, 24);
            this.txtFieldValue3.TabIndex = 0;
            // 
            // btnSetting
            // 
            this.btnSetting.BackColor = System.Drawing.Color.Teal;
            this.btnSetting.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSetting.Font = new System.Drawing.Font("Arial", 12.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSetting.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnSetting.Location = new System.Drawing.Point(611, 195);
            this.btnSetting.Name = "btnSetting";
            this.btnSetting.Size = new System.Drawing.Size(155, 30);
            this.btnSetting.TabIndex = 3;
            this.btnSetting.Text = "&SETTING";
            this.btnSetting.UseVisualStyleBackColor = false;
            this.btnSetting.Click += new System.EventHandler(this.btnSetting_Click);
            // 
            // pnlFooter
            // 
            this.pnlFooter.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.pnlFooter.Controls.Add(this.btnNext);
            this.pnlFooter.Controls.Add(this.btnPrevious);
            this.pnlFooter.Controls.Add(this.lblTotalRecord);
            this.pnlFooter.Controls.Add(this.btnLast);
            this.pnlFooter.Controls.Add(this.label9);
            this.pnlFooter.Controls.Add(this.btnFirst);
            this.pnlFooter.Location = new System.Drawing.Point(182, 504);
            this.pnlFooter.Name = "pnlFooter";
            this.pnlFooter.Size = new System.Drawing.Size(960, 40);
            this.pnlFooter.TabIndex = 6;
            // 
            // btnNext
            // 
            this.btnNext.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(255)))));
            this.btnNext.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNext.Font = new System.Drawing.Font("Arial", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnNext.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnNext.Location = new System.Drawing.Point(553, 8);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(86, 25);
            this.btnNext.TabIndex = 4;
            this.btnNext.Text = "N&EXT";
            this.btnNext.UseVisualStyleBackColor = false;
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // btnPrevious
            // 
            this.btnPrevious.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(255)))));
            this.btnPrevious.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPrevious.Font = new System.Drawing.Font("Arial", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPrevious.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnPrevious.Location = new System.Drawing.Point(439, 8);
            this.btnPrevious.Name = "btnPrevious";
            this.btnPrevious.Size = new System.Drawing.Size(86, 25);
            this.btnPrevious.TabIndex = 3;
            this.btnPrevious.Text = "&PRE";
            this.btnPrevious.UseVisualStyleBackColor = false;
            this.btnPrevious.Click += new System.EventHandler(this.btnPrevious_Click);
            // 
            // lblTotalRecord
            // 
            this.lblTotalRecord.AutoSize = true;
            this.lblTotalRecord.BackColor = System.Drawing.Color.Transparent;
            this.lblTotalRecord.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTotalRecord.Location = new System.Drawing.Point(160, 10);
            this.lblTotalRecord.Name = "lblTotalRecord";
            this.lblTotalRecord.Size = new System.Drawing.Size(14, 15);
            this.lblTotalRecord.TabIndex = 1;
            this.lblTotalRecord.Text = "0";
            // 
            // btnLast
            // 
            this.btnLast.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(255)))));
            this.btnLast.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnLast.Font = new System.Drawing.Font("Arial", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnLast.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnLast.Location = new System.Drawing.Point(669, 8);
            this.btnLast.Name = "btnLast";
            this.btnLast.Size = new System.Drawing.Size(86, 25);
            this.btnLast.TabIndex = 5;
            this.btnLast.Text = "&LAST";
            this.btnLast.UseVisualStyleBackColor = false;
            this.btnLast.Click += new System.EventHandler(this.btnLast_Click);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.BackColor = System.Drawing.Color.Transparent;
            this.label9.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label9.Location = new System.Drawing.Point(22, 10);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(104, 15);
            this.label9.TabIndex = 0;
            this.label9.Text = "TOTAL RECORD : ";
            // 
            // btnFirst
            // 
            this.btnFirst.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(255)))));
            this.btnFirst.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnFirst.Font = new System.Drawing.Font("Arial", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnFirst.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnFirst.Location = new System.Drawing.Point(320, 8);
            this.btnFirst.Name = "btnFirst";
            this.btnFirst.Size = new System.Drawing.Size(86, 25);
            this.btnFirst.TabIndex = 2;
            this.btnFirst.Text = "&FIRST";
            this.btnFirst.UseVisualStyleBackColor = false;
            this.btnFirst.Click += new System.EventHandler(this.btnFirst_Click);
            // 
            // pnlHeader
            // 
            this.pnlHeader.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.pnlHeader.Controls.Add(this.pnlType);
            this.pnlHeader.Controls.Add(this.txtcontactno);
            this.pnlHeader.Controls.Add(this.txtadd);
            this.pnlHeader.Controls.Add(this.txtemailid);
            this.pnlHeader.Controls.Add(this.pnlAccName);
            this.pnlHeader.Controls.Add(this.lblContactno);
            this.pnlHeader.Controls.Add(this.chkEmpty);
            this.pnlHeader.Controls.Add(this.lblEmail);
            this.pnlHeader.Controls.Add(this.lblSuppAdd);
            this.pnlHeader.Controls.Add(this.lblSuppName);
            this.pnlHeader.Controls.Add(this.txtSuppName);
            this.pnlHeader.Controls.Add(this.txtref);
            this.pnlHeader.Controls.Add(this.lblRef);
            this.pnlHeader.Controls.Add(this.label10);
            this.pnlHeader.Controls.Add(this.txtGstNo);
            this.pnlHeader.Controls.Add(this.dtpStoreDOB);
            this.pnlHeader.Controls.Add(this.lblGstNo);
            this.pnlHeader.Controls.Add(this.lblSuppDob);
            this.pnlHeader.Controls.Add(this.pnlopen);
            this.pnlHeader.Location = new System.Drawing.Point(221, 4);
            this.pnlHeader.Name = "pnlHeader";
            this.pnlHeader.Size = new System.Drawing.Size(929, 186);
            this.pnlHeader.TabIndex = 0;
            // 
            // pnlType
            // 
            this.pnlType.Controls.Add(this.cbSupplierType);
            this.pnlType.Controls.Add(this.label2);
            this.pnlType.Location = new System.Drawing.Point(9, 142);
            this.pnlType.Name = "pnlType";
            this.pnlType.Size = new System.Drawing.Size(358, 41);
            this.pnlType.TabIndex = 82;
            // 
            // cbSupplierType
            // 
            this.cbSupplierType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSupplierType.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbSupplierType.FormattingEnabled = true;
            this.cbSupplierType.Items.AddRange(new object[] {
            "REGULAR",
            "DISTRIBUTOR"});
            this.cbSupplierType.Location = new System.Drawing.Point(118, 8);
            this.cbSupplierType.Name = "cbSupplierType";
            this.cbSupplierType.Size = new System.Drawing.Size(230, 24);
            this.cbSupplierType.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(23, 9);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(36, 15);
            this.label2.TabIndex = 52;
            this.label2.Text = "TYPE";
            // 
            // pnlAccName
            // 
            this.pnlAccName.BackColor = System.Drawing.Color.Transparent;
            this.pnlAccName.Controls.Add(this.ddlAccType);
            this.pnlAccName.Controls.Add(this.label25);
            this.pnlAccName.Controls.Add(this.lblAccountName);
            this.pnlAccName.Location = new System.Drawing.Point(637, 101);
            this.pnlAccName.Name = "pnlAccName";
            this.pnlAccName.Size = new System.Drawing.Size(292, 46);
            this.pnlAccName.TabIndex = 8;
            // 
            // ddlAccType
            // 
            this.ddlAccType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ddlAccType.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ddlAccType.FormattingEnabled = true;
            this.ddlAccType.Items.AddRange(new object[] {
            "--Select--"});
            this.ddlAccType.Location = new System.Drawing.Point(118, 9);
            this.ddlAccType.Name = "ddlAccType";
            this.ddlAccType.Size = new System.Drawing.Size(163, 24);
            this.ddlAccType.TabIndex = 0;
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.BackColor = System.Drawing.Color.Transparent;
            this.label25.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label25.ForeColor = System.Drawing.Color.Red;
            this.label25.Location = new System.Drawing.Point(303, 11);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(15, 19);
            this.label25.TabIndex = 50;
            this.label25.Text = "*";
            // 
            // lblAccountName
            // 
            this.lblAccountName.AutoSize = true;
            this.lblAccountName.BackColor = System.Drawing.Color.Transparent;
            this.lblAccountName.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAccountName.Location = new System.Drawing.Point(2, 13);
            this.lblAccountName.Name = "lblAccountName";
            this.lblAccountName.Size = new System.Drawing.Size(99, 15);
            this.lblAccountName.TabIndex = 27;
            this.lblAccountName.Text = "ACCOUNT NAME";
            // 
            // lblContactno
            // 
            this.lblContactno.AutoSize = true;
            this.lblContactno.BackColor = System.Drawing.Color.Transparent;
            this.lblContactno.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblContactno.Location = new System.Drawing.Point(373, 20);
            this.lblContactno.Name = "lblContactno";
            this.lblContactno.Size = new System.Drawing.Size(81, 15);
            this.lblContactno.TabIndex = 0;
            this.lblContactno.Text = "CONTACT NO";
            // 
            // chkEmpty
            // 
            this.chkEmpty.AutoSize = true;
            this.chkEmpty.Checked = true;
            this.chkEmpty.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkEmpty.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkEmpty.Location = new System.Drawing.Point(247, 115);
            this.chkEmpty.Name = "chkEmpty";
            this.chkEmpty.Size = new System.Drawing.Size(73, 18);
            this.chkEmpty.TabIndex = 7;
            this.chkEmpty.Text = "Is Empty";
            this.chkEmpty.UseVisualStyleBackColor = true;
            // 
            // lblEmail
            // 
            this.lblEmail.AutoSize = true;
            this.lblEmail.BackColor = System.Drawing.Color.Transparent;
            this.lblEmail.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblEmail.Location = new System.Drawing.Point(654, 19);
            this.lblEmail.Name = "lblEmail";
            this.lblEmail.Size = new System.Drawing.Size(56, 15);
            this.lblEmail.TabIndex = 0;
            this.lblEmail.Text = "EMAIL ID";
            // 
            // lblSuppAdd
            // 
            this.lblSuppAdd.AutoSize = true;
            this.lblSuppAdd.BackColor = System.Drawing.Color.Transparent;
            this.lblSuppAdd.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSuppAdd.Location = new System.Drawing.Point(3, 70);
            this.lblSuppAdd.Name = "lblSuppAdd";
            this.lblSuppAdd.Size = new System.Drawing.Size(62, 15);
            this.lblSuppAdd.TabIndex = 0;
            this.lblSuppAdd.Text = "ADDRESS";
            // 
            // lblSuppName
            // 
            this.lblSuppName.AutoSize = true;
            this.lblSuppName.BackColor = System.Drawing.Color.Transparent;
            this.lblSuppName.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSuppName.Location = new System.Drawing.Point(3, 20);
            this.lblSuppName.Name = "lblSuppName";
            this.lblSuppName.Size = new System.Drawing.Size(100, 15);
            this.lblSuppName.TabIndex = 0;
            this.lblSuppName.Text = "SUPPLIER NAME";
            // 
            // txtSuppName
            // 
            this.txtSuppName.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSuppName.Location = new System.Drawing.Point(127, 16);
            this.txtSuppName.MaxLength = 250;
            this.txtSuppName.Name = "txtSuppName";
            this.txtSuppName.Size = new System.Drawing.Size(229, 24);
            this.txtSuppName.TabIndex = 0;
            this.txtSuppName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtCustName_KeyDown);
            this.txtSuppName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCustName_KeyPress);
            this.txtSuppName.Leave += new System.EventHandler(this.txtSuppName_Leave);
            // 
            // txtref
            // 
            this.txtref.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtref.Location = new System.Drawing.Point(754, 61);
            this.txtref.MaxLength = 250;
            this.txtref.Name = "txtref";
            this.txtref.Size = new System.Drawing.Size(164, 24);
            this.txtref.TabIndex = 5;
            this.txtref.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtref_KeyDown);
            this.txtref.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtref_KeyPress);
            this.txtref.Leave += new System.EventHandler(this.txtref_Leave);
            // 
            // lblRef
            // 
            this.lblRef.AutoSize = true;
            this.lblRef.BackColor = System.Drawing.Color.Transparent;
            this.lblRef.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRef.Location = new System.Drawing.Point(639, 66);
            this.lblRef.Name = "lblRef";
            this.lblRef.Size = new System.Drawing.Size(91, 15);
            this.lblRef.TabIndex = 0;
            this.lblRef.Text = "REFERENCE BY";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.BackColor = System.Drawing.Color.Transparent;
            this.label10.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label10.ForeColor = System.Drawing.Color.Red;
            this.label10.Location = new System.Drawing.Point(358, 20);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(15, 19);
            this.label10.TabIndex = 81;
            this.label10.Text = "*";
            // 
            // txtGstNo
            // 
            this.txtGstNo.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtGstNo.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtGstNo.Location = new System.Drawing.Point(486, 65);
            this.txtGstNo.MaxLength = 15;
            this.txtGstNo.Name = "txtGstNo";
            this.txtGstNo.Size = new System.Drawing.Size(147, 24);
            this.txtGstNo.TabIndex = 4;
            this.txtGstNo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtGstNo_KeyDown);
            this.txtGstNo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtGstNo_KeyPress);
            // 
            // dtpStoreDOB
            // 
            this.dtpStoreDOB.Location = new System.Drawing.Point(127, 113);
            this.dtpStoreDOB.Name = "dtpStoreDOB";
            this.dtpStoreDOB.Size = new System.Drawing.Size(106, 20);
            this.dtpStoreDOB.TabIndex = 6;
            // 
            // lblGstNo
            // 
            this.lblGstNo.AutoSize = true;
            this.lblGstNo.BackColor = System.Drawing.Color.Transparent;
            this.lblGstNo.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblGstNo.Location = new System.Drawing.Point(373, 69);
            this.lblGstNo.Name = "lblGstNo";
            this.lblGstNo.Size = new System.Drawing.Size(93, 15);
            this.lblGstNo.TabIndex = 10;
            this.lblGstNo.Text = "GSTIN NUMBER";
            // 
            // lblSuppDob
            // 
            this.lblSuppDob.AutoSize = true;
            this.lblSuppDob.BackColor = System.Drawing.Color.Transparent;
            this.lblSuppDob.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSuppDob.Location = new System.Drawing.Point(3, 117);
            this.lblSuppDob.Name = "lblSuppDob";
            this.lblSuppDob.Size = new System.Drawing.Size(91, 15);
            this.lblSuppDob.TabIndex = 11;
            this.lblSuppDob.Text = "DATE OF BIRTH";
            // 
            // pnlopen
            // 
            this.pnlopen.Controls.Add(this.txtopeningbal);
            this.pnlopen.Controls.Add(this.lblOpenningBal);
            this.pnlopen.Location = new System.Drawing.Point(354, 98);
            this.pnlopen.Name = "pnlopen";
            this.pnlopen.Size = new System.Drawing.Size(282, 43);
            this.pnlopen.TabIndex = 7;
            // 
            // txtopeningbal
            // 
            this.txtopeningbal.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtopeningbal.Location = new System.Drawing.Point(144, 15);
            this.txtopeningbal.MaxLength = 250;
            this.txtopeningbal.Name = "txtopeningbal";
            this.txtopeningbal.Size = new System.Drawing.Size(136, 24);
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
            this.lblOpenningBal.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblOpenningBal.Location = new System.Drawing.Point(3, 19);
            this.lblOpenningBal.Name = "lblOpenningBal";
            this.lblOpenningBal.Size = new System.Drawing.Size(115, 15);
            this.lblOpenningBal.TabIndex = 35;
            this.lblOpenningBal.Text = "OPENING BALANCE";
            // 
            // itemsDataGridView
            // 
            this.itemsDataGridView.AllowUserToAddRows = false;
            this.itemsDataGridView.AllowUserToDeleteRows = false;
            this.itemsDataGridView.AllowUserToOrderColumns = true;
            this.itemsDataGridView.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.itemsDataGridView.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.itemsDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.itemsDataGridView.Location = new System.Drawing.Point(74, 229);
            this.itemsDataGridView.Name = "itemsDataGridView";
            this.itemsDataGridView.ReadOnly = true;
            this.itemsDataGridView.Size = new System.Drawing.Size(1172, 271);
            this.itemsDataGridView.TabIndex = 5;
            this.itemsDataGridView.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.itemsDataGridView_CellClick);
            this.itemsDataGridView.MouseHover += new System.EventHandler(this.itemsDataGridView_MouseHover);
            // 
            // btnBack
            // 
            this.btnBack.BackColor = System.Drawing.Color.Teal;
            this.btnBack.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBack.Font = new System.Drawing.Font("Arial", 12.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnBack.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnBack.Location = new System.Drawing.Point(772, 194);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new System.Drawing.Size(116, 30);
            this.btnBack.TabIndex = 4;
            this.btnBack.Text = "&BACK";
            this.btnBack.UseVisualStyleBackColor = false;
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
            // 
            // panelHeader
            // 
            this.panelHeader.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.panelHeader.BackColor = System.Drawing.Color.Teal;
            this.panelHeader.Controls.Add(this.lblFormHeader);
            this.panelHeader.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.panelHeader.Location = new System.Drawing.Point(0, 0);
            this.panelHeader.Name = "panelHeader";
            this.panelHeader.Size = new System.Drawing.Size(1354, 807);
            this.panelHeader.TabIndex = 0;
            // 
            // lblFormHeader
            // 
            this.lblFormHeader.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblFormHeader.AutoSize = true;
            this.lblFormHeader.BackColor = System.Drawing.Color.Transparent;
            this.lblFormHeader.Font = new System.Drawing.Font("Arial", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFormHeader.Location = new System.Drawing.Point(562, 2);
            this.lblFormHeader.Name = "lblFormHeader";
            this.lblFormHeader.Size = new System.Drawing.Size(221, 26);
            this.lblFormHeader.TabIndex = 0;
            this.lblFormHeader.Text = "SUPPLIER MASTER";
            this.lblFormHeader.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // SupplierMaster
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1354, 749);
            this.Controls.Add(this.mainPanel);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SupplierMaster";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.WindowsDefaultBounds;
            this.Text = "SUPPLIER MASTER";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.SupplierMaster_Load);
            this.mainPanel.ResumeLayout(false);
            this.panelItemControls.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).EndInit();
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
            this.pnlFooter.ResumeLayout(false);
            this.pnlFooter.PerformLayout();
            this.pnlHeader.ResumeLayout(false);
            this.pnlHeader.PerformLayout();
            this.pnlType.ResumeLayout(false);
            this.pnlType.PerformLayout();
            this.pnlAccName.ResumeLayout(false);
            this.pnlAccName.PerformLayout();
            this.pnlopen.ResumeLayout(false);
            this.pnlopen.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.itemsDataGridView)).EndInit();
            this.panelHeader.ResumeLayout(false);
            this.panelHeader.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.TextBox txtadd;
        private System.Windows.Forms.TextBox txtemailid;
        private System.Windows.Forms.TextBox txtcontactno;
        private System.Windows.Forms.Button btnClear;
        private System.Windows.Forms.Button btnEdit;
        private System.Windows.Forms.Panel mainPanel;
        private System.Windows.Forms.Panel panelItemControls;
        private System.Windows.Forms.Panel panelHeader;
        private System.Windows.Forms.Label lblFormHeader;
        private System.Windows.Forms.Label lblContactno;
        private System.Windows.Forms.Label lblSuppAdd;
        private System.Windows.Forms.Label lblEmail;
        private System.Windows.Forms.TextBox txtSuppName;
        private System.Windows.Forms.Label lblSuppName;
        private System.Windows.Forms.Label lblRef;
        private System.Windows.Forms.TextBox txtref;
        private System.Windows.Forms.Label lblGstNo;
        private System.Windows.Forms.TextBox txtGstNo;
        private System.Windows.Forms.Label lblOpenningBal;
        private System.Windows.Forms.TextBox txtopeningbal;
        private System.Windows.Forms.Panel pnlopen;
        private System.Windows.Forms.DateTimePicker dtpStoreDOB;
        private System.Windows.Forms.Label lblSuppDob;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.DataGridView itemsDataGridView;
        private System.Windows.Forms.Button btnFirst;
        private System.Windows.Forms.Button btnLast;
        private System.Windows.Forms.Button btnPrevious;
        private System.Windows.Forms.Button btnNext;
        private System.Windows.Forms.CheckBox chkEmpty;
        private System.Windows.Forms.Button btnBack;
        private System.Windows.Forms.Panel pnlAccName;
        private System.Windows.Forms.ComboBox ddlAccType;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label lblAccountName;
        private System.Windows.Forms.Label lblTotalRecord;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Panel pnlFooter;
        private System.Windows.Forms.Panel pnlHeader;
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
        private System.Windows.Forms.TextBox cbFieldValue5;
        private System.Windows.Forms.Label lblField5Label;
        private System.Windows.Forms.Panel pnlField3;
        private System.Windows.Forms.Label lblField3Label;
        private System.Windows.Forms.TextBox txtFieldValue3;
        private System.Windows.Forms.Button btnClearImage;
        private System.Windows.Forms.PictureBox pictureBox;
        private System.Windows.Forms.Button btnBrowse;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.Button btnSupplierType;
        private System.Windows.Forms.Panel pnlType;
        private System.Windows.Forms.ComboBox cbSupplierType;
        private System.Windows.Forms.Label label2;
    }
}
