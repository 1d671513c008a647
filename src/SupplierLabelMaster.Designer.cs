namespace MelraRia
{
    partial class SupplierLabelMaster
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
            this.panelItemControls = new System.Windows.Forms.Panel();
            this.lblAccountName = new System.Windows.Forms.Label();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.txtFieldLabel2 = new System.Windows.Forms.TextBox();
            this.Field2Label = new System.Windows.Forms.Label();
            this.Field1Label = new System.Windows.Forms.Label();
            this.txtFieldLabel6 = new System.Windows.Forms.TextBox();
            this.txtFieldLabel1 = new System.Windows.Forms.TextBox();
            this.txtFieldLabel4 = new System.Windows.Forms.TextBox();
            this.Field3Label = new System.Windows.Forms.Label();
            this.Field6Label = new System.Windows.Forms.Label();
            this.Field5Label = new System.Windows.Forms.Label();
            this.Field4Label = new System.Windows.Forms.Label();
            this.txtFieldLabel3 = new System.Windows.Forms.TextBox();
            this.txtFieldLabel5 = new System.Windows.Forms.TextBox();
            this.ddlAccType = new System.Windows.Forms.TextBox();
            this.dtpStoreDOB = new System.Windows.Forms.TextBox();
            this.lblTotalRecord = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.btnBack = new System.Windows.Forms.Button();
            this.btnFirst = new System.Windows.Forms.Button();
            this.btnLast = new System.Windows.Forms.Button();
            this.btnPrevious = new System.Windows.Forms.Button();
            this.btnNext = new System.Windows.Forms.Button();
            this.itemsDataGridView = new System.Windows.Forms.DataGridView();
            this.lblDob = new System.Windows.Forms.Label();
            this.pnlopen = new System.Windows.Forms.Panel();
            this.txtopeningbal = new System.Windows.Forms.TextBox();
            this.lblOpeningBal = new System.Windows.Forms.Label();
            this.lblGstno = new System.Windows.Forms.Label();
            this.txtGstNo = new System.Windows.Forms.TextBox();
            this.lblRef = new System.Windows.Forms.Label();
            this.txtref = new System.Windows.Forms.TextBox();
            this.txtSuppName = new System.Windows.Forms.TextBox();
            this.lblSuppName = new System.Windows.Forms.Label();
            this.lblSuppAdd = new System.Windows.Forms.Label();
            this.lblEmail = new System.Windows.Forms.Label();
            this.lblContactno = new System.Windows.Forms.Label();
            this.btnClear = new System.Windows.Forms.Button();
            this.txtcontactno = new System.Windows.Forms.TextBox();
            this.txtemailid = new System.Windows.Forms.TextBox();
            this.btnEdit = new System.Windows.Forms.Button();
            this.txtadd = new System.Windows.Forms.TextBox();
            this.panelHeader = new System.Windows.Forms.Panel();
            this.lblFormHeader = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.panelItemControls.SuspendLayout();
            this.groupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.itemsDataGridView)).BeginInit();
            this.pnlopen.SuspendLayout();
            this.panelHeader.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelItemControls
            // 
            this.panelItemControls.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelItemControls.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panelItemControls.Controls.Add(this.lblAccountName);
            this.panelItemControls.Controls.Add(this.groupBox4);
            this.panelItemControls.Controls.Add(this.ddlAccType);
            this.panelItemControls.Controls.Add(this.dtpStoreDOB);
            this.panelItemControls.Controls.Add(this.lblTotalRecord);
            this.panelItemControls.Controls.Add(this.label12);
            this.panelItemControls.Controls.Add(this.btnBack);
            this.panelItemControls.Controls.Add(this.btnFirst);
            this.panelItemControls.Controls.Add(this.btnLast);
            this.panelItemControls.Controls.Add(this.btnPrevious);
            this.panelItemControls.Controls.Add(this.btnNext);
            this.panelItemControls.Controls.Add(this.itemsDataGridView);
            this.panelItemControls.Controls.Add(this.lblDob);
            this.panelItemControls.Controls.Add(this.pnlopen);
            this.panelItemControls.Controls.Add(this.lblGstno);
            this.panelItemControls.Controls.Add(this.txtGstNo);
            this.panelItemControls.Controls.Add(this.lblRef);
            this.panelItemControls.Controls.Add(this.txtref);
            this.panelItemControls.Controls.Add(this.txtSuppName);
            this.panelItemControls.Controls.Add(this.lblSuppName);
            this.panelItemControls.Controls.Add(this.lblSuppAdd);
            this.panelItemControls.Controls.Add(this.lblEmail);
            this.panelItemControls.Controls.Add(this.lblContactno);
            this.panelItemControls.Controls.Add(this.btnClear);
            this.panelItemControls.Controls.Add(this.txtcontactno);
            this.panelItemControls.Controls.Add(this.txtemailid);
            this.panelItemControls.Controls.Add(this.btnEdit);
            this.panelItemControls.Controls.Add(this.txtadd);
            this.panelItemControls.Location = new System.Drawing.Point(26, 32);
            this.panelItemControls.Name = "panelItemControls";
            this.panelItemControls.Size = new System.Drawing.Size(1313, 690);
            this.panelItemControls.TabIndex = 0;
            // 
            // lblAccountName
            // 
            this.lblAccountName.AutoSize = true;
            this.lblAccountName.BackColor = System.Drawing.Color.Transparent;
            this.lblAccountName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            this.lblAccountName.Location = new System.Drawing.Point(543, 104);
            this.lblAccountName.Name = "lblAccountName";
            this.lblAccountName.Size = new System.Drawing.Size(114, 15);
            this.lblAccountName.TabIndex = 154;
            this.lblAccountName.Text = "ACCOUNT NAME";
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.txtFieldLabel2);
            this.groupBox4.Controls.Add(this.Field2Label);
            this.groupBox4.Controls.Add(this.Field1Label);
            this.groupBox4.Controls.Add(this.txtFieldLabel6);
            this.groupBox4.Controls.Add(this.txtFieldLabel1);
            this.groupBox4.Controls.Add(this.txtFieldLabel4);
            this.groupBox4.Controls.Add(this.Field3Label);
            this.groupBox4.Controls.Add(this.Field6Label);
            this.groupBox4.Controls.Add(this.Field5Label);
            this.groupBox4.Controls.Add(this.Field4Label);
            this.groupBox4.Controls.Add(this.txtFieldLabel3);
            this.groupBox4.Controls.Add(this.txtFieldLabel5);
            this.groupBox4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox4.Location = new System.Drawing.Point(229, 185);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(859, 110);
            this.groupBox4.TabIndex = 9;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Extra Field";
            // 
            // txtFieldLabel2
            // 
            this.txtFieldLabel2.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtFieldLabel2.Location = new System.Drawing.Point(610, 11);
            this.txtFieldLabel2.Name = "txtFieldLabel2";
            this.txtFieldLabel2.Size = new System.Drawing.Size(179, 24);
            this.txtFieldLabel2.TabIndex = 1;
            this.txtFieldLabel2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtFieldLabel2_KeyPress);
            // 
            // Field2Label
            // 
            this.Field2Label.AutoSize = true;
            this.Field2Label.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            this.Field2Label.Location = new System.Drawing.Point(490, 14);
            this.Field2Label.Name = "Field2Label";
            this.Field2Label.Size = new System.Drawing.Size(104, 15);
            this.Field2Label.TabIndex = 97;
            this.Field2Label.Text = "FIELD 2 LABEL";
            // 
            // Field1Label
            // 
            this.Field1Label.AutoSize = true;
            this.Field1Label.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            this.Field1Label.Location = new System.Drawing.Point(112, 14);
            this.Field1Label.Name = "Field1Label";
            this.Field1Label.Size = new System.Drawing.Size(104, 15);
            this.Field1Label.TabIndex = 97;
            this.Field1Label.Text = "FIELD 1 LABEL";
            // 
            // txtFieldLabel6
            // 
            this.txtFieldLabel6.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtFieldLabel6.Location = new System.Drawing.Point(610, 75);
            this.txtFieldLabel6.Name = "txtFieldLabel6";
            this.txtFieldLabel6.Size = new System.Drawing.Size(179, 24);
            this.txtFieldLabel6.TabIndex = 5;
            this.txtFieldLabel6.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtFieldLabel6_KeyPress);
            // 
            // txtFieldLabel1
            // 
            this.txtFieldLabel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtFieldLabel1.Location = new System.Drawing.Point(232, 11);
            this.txtFieldLabel1.Name = "txtFieldLabel1";
            this.txtFieldLabel1.Size = new System.Drawing.Size(179, 24);
            this.txtFieldLabel1.TabIndex = 0;
            this.txtFieldLabel1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtFieldLabel1_KeyPress);
            // 
            // txtFieldLabel4
            // 
            this.txtFieldLabel4.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtFieldLabel4.Location = new System.Drawing.Point(610, 41);
            this.txtFieldLabel4.Name = "txtFieldLabel4";
            this.txtFieldLabel4.Size = new System.Drawing.Size(179, 24);
            this.txtFieldLabel4.TabIndex = 3;
            this.txtFieldLabel4.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtFieldLabel4_KeyPress);
            // 
            // Field3Label
            // 
            this.Field3Label.AutoSize = true;
            this.Field3Label.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            this.Field3Label.Location = new System.Drawing.Point(112, 44);
            this.Field3Label.Name = "Field3Label";
            this.Field3Label.Size = new System.Drawing.Size(104, 15);
            this.Field3Label.TabIndex = 97;
            this.Field3Label.Text = "FIELD 3 LABEL";
            // 
            // Field6Label
            // 
            this.Field6Label.AutoSize = true;
            this.Field6Label.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            this.Field6Label.Location = new System.Drawing.Point(490, 78);
            this.Field6Label.Name = "Field6Label";
            this.Field6Label.Size = new System.Drawing.Size(104, 15);
            this.Field6Label.TabIndex = 97;
            this.Field6Label.Text = "FIELD 6 LABEL";
            // 
            // Field5Label
            // 
            this.Field5Label.AutoSize = true;
            this.Field5Label.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            this.Field5Label.Location = new System.Drawing.Point(112, 78);
            this.Field5Label.Name = "Field5Label";
            this.Field5Label.Size = new System.Drawing.Size(104, 15);
            this.Field5Label.TabIndex = 97;
            this.Field5Label.Text = "FIELD 5 LABEL";
            // 
            // Field4Label
            // 
            this.Field4Label.AutoSize = true;
            this.Field4Label.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            this.Field4Label.Location = new System.Drawing.Point(490, 44);
            this.Field4Label.Name = "Field4Label";
            this.Field4Label.Size = new System.Drawing.Size(104, 15);
            this.Field4Label.TabIndex = 97;
            this.Field4Label.Text = "FIELD 4 LABEL";
            // 
            // txtFieldLabel3
            // 
            this.txtFieldLabel3.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtFieldLabel3.Location = new System.Drawing.Point(232, 41);
            this.txtFieldLabel3.Name = "txtFieldLabel3";
            this.txtFieldLabel3.Size = new System.Drawing.Size(179, 24);
            this.txtFieldLabel3.TabIndex = 2;
            this.txtFieldLabel3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtFieldLabel3_KeyPress);
            // 
            // txtFieldLabel5
            // 
            this.txtFieldLabel5.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtFieldLabel5.Location = new System.Drawing.Point(232, 75);
            this.txtFieldLabel5.Name = "txtFieldLabel5";
            this.txtFieldLabel5.Size = new System.Drawing.Size(179, 24);
            this.txtFieldLabel5.TabIndex = 4;
            this.txtFieldLabel5.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtFieldLabel5_KeyPress);
            // 
            // ddlAccType
            // 
            this.ddlAccType.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.ddlAccType.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ddlAccType.Location = new System.Drawing.Point(664, 99);
            this.ddlAccType.MaxLength = 650;
            this.ddlAccType.Name = "ddlAccType";
            this.ddlAccType.Size = new System.Drawing.Size(169, 24);
            this.ddlAccType.TabIndex = 7;
            this.ddlAccType.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.dtpSuppDOB_KeyPress);
            // 
            // dtpStoreDOB
            // 
            this.dtpStoreDOB.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.dtpStoreDOB.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtpStoreDOB.Location = new System.Drawing.Point(322, 103);
            this.dtpStoreDOB.MaxLength = 650;
            this.dtpStoreDOB.Name = "dtpStoreDOB";
            this.dtpStoreDOB.Size = new System.Drawing.Size(210, 24);
            this.dtpStoreDOB.TabIndex = 6;
            this.dtpStoreDOB.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.dtpSuppDOB_KeyPress);
            // 
            // lblTotalRecord
            // 
            this.lblTotalRecord.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblTotalRecord.AutoSize = true;
            this.lblTotalRecord.BackColor = System.Drawing.Color.Transparent;
            this.lblTotalRecord.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTotalRecord.Location = new System.Drawing.Point(322, 579);
            this.lblTotalRecord.Name = "lblTotalRecord";
            this.lblTotalRecord.Size = new System.Drawing.Size(15, 15);
            this.lblTotalRecord.TabIndex = 151;
            this.lblTotalRecord.Text = "0";
            // 
            // label12
            // 
            this.label12.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label12.AutoSize = true;
            this.label12.BackColor = System.Drawing.Color.Transparent;
            this.label12.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label12.Location = new System.Drawing.Point(184, 579);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(123, 15);
            this.label12.TabIndex = 152;
            this.label12.Text = "TOTAL RECORD : ";
            // 
            // btnBack
            // 
            this.btnBack.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnBack.BackColor = System.Drawing.Color.Teal;
            this.btnBack.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBack.Font = new System.Drawing.Font("Microsoft Sans Serif", 12.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnBack.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnBack.Location = new System.Drawing.Point(791, 349);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new System.Drawing.Size(155, 35);
            this.btnBack.TabIndex = 12;
            this.btnBack.Text = "&BACK";
            this.btnBack.UseVisualStyleBackColor = false;
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
            // 
            // btnFirst
            // 
            this.btnFirst.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnFirst.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(255)))));
            this.btnFirst.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnFirst.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnFirst.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnFirst.Location = new System.Drawing.Point(480, 579);
            this.btnFirst.Name = "btnFirst";
            this.btnFirst.Size = new System.Drawing.Size(86, 23);
            this.btnFirst.TabIndex = 13;
            this.btnFirst.Text = "&FIRST";
            this.btnFirst.UseVisualStyleBackColor = false;
            // 
            // btnLast
            // 
            this.btnLast.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnLast.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(255)))));
            this.btnLast.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnLast.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnLast.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnLast.Location = new System.Drawing.Point(829, 579);
            this.btnLast.Name = "btnLast";
            this.btnLast.Size = new System.Drawing.Size(86, 23);
            this.btnLast.TabIndex = 16;
            this.btnLast.Text = "&LAST";
            this.btnLast.UseVisualStyleBackColor = false;
            // 
            // btnPrevious
            // 
            this.btnPrevious.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnPrevious.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(255)))));
            this.btnPrevious.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPrevious.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPrevious.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnPrevious.Location = new System.Drawing.Point(599, 579);
            this.btnPrevious.Name = "btnPrevious";
            this.btnPrevious.Size = new System.Drawing.Size(86, 23);
            this.btnPrevious.TabIndex = 14;
            this.btnPrevious.Text = "&PRE";
            this.btnPrevious.UseVisualStyleBackColor = false;
            // 
            // btnNext
            // 
            this.btnNext.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnNext.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(255)))));
            this.btnNext.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNext.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnNext.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnNext.Location = new System.Drawing.Point(713, 579);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(86, 23);
            this.btnNext.TabIndex = 15;
            this.btnNext.Text = "N&EXT";
            this.btnNext.UseVisualStyleBackColor = false;
            // 
            // itemsDataGridView
            // 
            this.itemsDataGridView.AllowUserToAddRows = false;
            this.itemsDataGridView.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.itemsDataGridView.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.itemsDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.itemsDataGridView.Location = new System.Drawing.Point(181, 390);
            this.itemsDataGridView.Name = "itemsDataGridView";
            this.itemsDataGridView.ReadOnly = true;
            this.itemsDataGridView.RowHeadersVisible = false;
            this.itemsDataGridView.Size = new System.Drawing.Size(947, 160);
            this.itemsDataGridView.TabIndex = 13;
            this.itemsDataGridView.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.itemsDataGridView_CellClick);
            // 
            // lblDob
            // 
            this.lblDob.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblDob.AutoSize = true;
            this.lblDob.BackColor = System.Drawing.Color.Transparent;
            this.lblDob.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            this.lblDob.Location = new System.Drawing.Point(183, 108);
            this.lblDob.Name = "lblDob";
            this.lblDob.Size = new System.Drawing.Size(109, 15);
            this.lblDob.TabIndex = 14;
            this.lblDob.Text = "DATE OF BIRTH";
            // 
            // pnlopen
            // 
            this.pnlopen.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.pnlopen.Controls.Add(this.txtopeningbal);
            this.pnlopen.Controls.Add(this.lblOpeningBal);
            this.pnlopen.Location = new System.Drawing.Point(836, 90);
            this.pnlopen.Name = "pnlopen";
            this.pnlopen.Size = new System.Drawing.Size(300, 49);
            this.pnlopen.TabIndex = 8;
            // 
            // txtopeningbal
            // 
            this.txtopeningbal.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtopeningbal.Location = new System.Drawing.Point(147, 13);
            this.txtopeningbal.MaxLength = 650;
            this.txtopeningbal.Name = "txtopeningbal";
            this.txtopeningbal.Size = new System.Drawing.Size(145, 24);
            this.txtopeningbal.TabIndex = 0;
            this.txtopeningbal.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtopeningbal_KeyPress);
            // 
            // lblOpeningBal
            // 
            this.lblOpeningBal.AutoSize = true;
            this.lblOpeningBal.BackColor = System.Drawing.Color.Transparent;
            this.lblOpeningBal.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            this.lblOpeningBal.Location = new System.Drawing.Point(3, 18);
            this.lblOpeningBal.Name = "lblOpeningBal";
            this.lblOpeningBal.Size = new System.Drawing.Size(134, 15);
            this.lblOpeningBal.TabIndex = 31;
            this.lblOpeningBal.Text = "OPENING BALANCE";
            // 
            // lblGstno
            // 
            this.lblGstno.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblGstno.AutoSize = true;
            this.lblGstno.BackColor = System.Drawing.Color.Transparent;
            this.lblGstno.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            this.lblGstno.Location = new System.Drawing.Point(545, 65);
            this.lblGstno.Name = "lblGstno";
            this.lblGstno.Size = new System.Drawing.Size(112, 15);
            this.lblGstno.TabIndex = 10;
            this.lblGstno.Text = "GSTIN NUMBER";
            // 
            // txtGstNo
            // 
            this.txtGstNo.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.txtGstNo.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtGstNo.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtGstNo.Location = new System.Drawing.Point(664, 60);
            this.txtGstNo.MaxLength = 15;
            this.txtGstNo.Name = "txtGstNo";
            this.txtGstNo.Size = new System.Drawing.Size(169, 24);
            this.txtGstNo.TabIndex = 4;
            this.txtGstNo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtGstNo_KeyPress);
            // 
            // lblRef
            // 
            this.lblRef.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblRef.AutoSize = true;
            this.lblRef.BackColor = System.Drawing.Color.Transparent;
            this.lblRef.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            this.lblRef.Location = new System.Drawing.Point(833, 65);
            this.lblRef.Name = "lblRef";
            this.lblRef.Size = new System.Drawing.Size(111, 15);
            this.lblRef.TabIndex = 0;
            this.lblRef.Text = "REFERENCE BY";
            // 
            // txtref
            // 
            this.txtref.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.txtref.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtref.Location = new System.Drawing.Point(952, 60);
            this.txtref.MaxLength = 250;
            this.txtref.Name = "txtref";
            this.txtref.Size = new System.Drawing.Size(176, 24);
            this.txtref.TabIndex = 5;
            this.txtref.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtref_KeyPress);
            this.txtref.Leave += new System.EventHandler(this.txtref_Leave);
            // 
            // txtSuppName
            // 
            this.txtSuppName.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.txtSuppName.BackColor = System.Drawing.SystemColors.Window;
            this.txtSuppName.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSuppName.Location = new System.Drawing.Point(322, 15);
            this.txtSuppName.MaxLength = 250;
            this.txtSuppName.Name = "txtSuppName";
            this.txtSuppName.Size = new System.Drawing.Size(210, 24);
            this.txtSuppName.TabIndex = 0;
            this.txtSuppName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSuppName_KeyPress);
            this.txtSuppName.Leave += new System.EventHandler(this.txtSuppName_Leave);
            // 
            // lblSuppName
            // 
            this.lblSuppName.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblSuppName.AutoSize = true;
            this.lblSuppName.BackColor = System.Drawing.Color.Transparent;
            this.lblSuppName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            this.lblSuppName.Location = new System.Drawing.Point(183, 20);
            this.lblSuppName.Name = "lblSuppName";
            this.lblSuppName.Size = new System.Drawing.Size(118, 15);
            this.lblSuppName.TabIndex = 0;
            this.lblSuppName.Text = "SUPPLIER NAME";
            // 
            // lblSuppAdd
            // 
            this.lblSuppAdd.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblSuppAdd.AutoSize = true;
            this.lblSuppAdd.BackColor = System.Drawing.Color.Transparent;
            this.lblSuppAdd.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            this.lblSuppAdd.Location = new System.Drawing.Point(183, 65);
            this.lblSuppAdd.Name = "lblSuppAdd";
            this.lblSuppAdd.Size = new System.Drawing.Size(72, 15);
            this.lblSuppAdd.TabIndex = 0;
            this.lblSuppAdd.Text = "ADDRESS";
            // 
            // lblEmail
            // 
            this.lblEmail.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblEmail.AutoSize = true;
            this.lblEmail.BackColor = System.Drawing.Color.Transparent;
            this.lblEmail.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            this.lblEmail.Location = new System.Drawing.Point(844, 20);
            this.lblEmail.Name = "lblEmail";
            this.lblEmail.Size = new System.Drawing.Size(66, 15);
            this.lblEmail.TabIndex = 0;
            this.lblEmail.Text = "EMAIL ID";
            // 
            // lblContactno
            // 
            this.lblContactno.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblContactno.AutoSize = true;
            this.lblContactno.BackColor = System.Drawing.Color.Transparent;
            this.lblContactno.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            this.lblContactno.Location = new System.Drawing.Point(548, 20);
            this.lblContactno.Name = "lblContactno";
            this.lblContactno.Size = new System.Drawing.Size(93, 15);
            this.lblContactno.TabIndex = 0;
            this.lblContactno.Text = "CONTACT NO";
            // 
            // btnClear
            // 
            this.btnClear.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnClear.BackColor = System.Drawing.Color.Teal;
            this.btnClear.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClear.Font = new System.Drawing.Font("Microsoft Sans Serif", 12.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClear.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.btnClear.Location = new System.Drawing.Point(674, 349);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(101, 35);
            this.btnClear.TabIndex = 11;
            this.btnClear.Text = "&CLEAR";
            this.btnClear.UseVisualStyleBackColor = false;
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // txtcontactno
            // 
            this.txtcontactno.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.txtcontactno.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtcontactno.Location = new System.Drawing.Point(664, 15);
            this.txtcontactno.MaxLength = 250;
            this.txtcontactno.Name = "txtcontactno";
            this.txtcontactno.Size = new System.Drawing.Size(169, 24);
            this.txtcontactno.TabIndex = 1;
            this.txtcontactno.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtcontactno_KeyPress);
            // 
            // txtemailid
            // 
            this.txtemailid.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.txtemailid.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtemailid.Location = new System.Drawing.Point(925, 15);
            this.txtemailid.MaxLength = 250;
            this.txtemailid.Name = "txtemailid";
            this.txtemailid.Size = new System.Drawing.Size(203, 24);
            this.txtemailid.TabIndex = 2;
            this.txtemailid.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtemailid_KeyPress);
            // 
            // btnEdit
            // 
            this.btnEdit.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnEdit.BackColor = System.Drawing.Color.Teal;
            this.btnEdit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnEdit.Font = new System.Drawing.Font("Microsoft Sans Serif", 12.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnEdit.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnEdit.Location = new System.Drawing.Point(501, 349);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new System.Drawing.Size(155, 35);
            this.btnEdit.TabIndex = 10;
            this.btnEdit.Text = "&SUBMIT";
            this.btnEdit.UseVisualStyleBackColor = false;
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // txtadd
            // 
            this.txtadd.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.txtadd.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtadd.Location = new System.Drawing.Point(322, 58);
            this.txtadd.MaxLength = 250;
            this.txtadd.Name = "txtadd";
            this.txtadd.Size = new System.Drawing.Size(210, 24);
            this.txtadd.TabIndex = 3;
            this.txtadd.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtadd_KeyPress);
            this.txtadd.Leave += new System.EventHandler(this.txtadd_Leave);
            // 
            // panelHeader
            // 
            this.panelHeader.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelHeader.BackColor = System.Drawing.Color.Teal;
            this.panelHeader.Controls.Add(this.lblFormHeader);
            this.panelHeader.Controls.Add(this.label1);
            this.panelHeader.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.panelHeader.Location = new System.Drawing.Point(0, 0);
            this.panelHeader.Name = "panelHeader";
            this.panelHeader.Size = new System.Drawing.Size(1364, 734);
            this.panelHeader.TabIndex = 2;
            // 
            // lblFormHeader
            // 
            this.lblFormHeader.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblFormHeader.AutoSize = true;
            this.lblFormHeader.Location = new System.Drawing.Point(231, 6);
            this.lblFormHeader.Name = "lblFormHeader";
            this.lblFormHeader.Size = new System.Drawing.Size(41, 13);
            this.lblFormHeader.TabIndex = 1;
            this.lblFormHeader.Text = "label11";
            // 
            // label1
            // 
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(573, 3);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(315, 26);
            this.label1.TabIndex = 0;
            this.label1.Text = "SUPPLIER MASTER LABLE";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // SupplierLabelMaster
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1364, 734);
            this.Controls.Add(this.panelItemControls);
            this.Controls.Add(this.panelHeader);
            this.Name = "SupplierLabelMaster";
            this.Text = "SupplierLabelMaster";
            this.Load += new System.EventHandler(this.SupplierLabelMaster_Load);
            this.panelItemControls.ResumeLayout(false);
            this.panelItemControls.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.itemsDataGridView)).EndInit();
            this.pnlopen.ResumeLayout(false);
            this.pnlopen.PerformLayout();
            this.panelHeader.ResumeLayout(false);
            this.panelHeader.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel panelItemControls;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.TextBox txtFieldLabel2;
        private System.Windows.Forms.Label Field2Label;
        private System.Windows.Forms.Label Field1Label;
        private System.Windows.Forms.TextBox txtFieldLabel6;
        private System.Windows.Forms.TextBox txtFieldLabel1;
        private System.Windows.Forms.TextBox txtFieldLabel4;
        private System.Windows.Forms.Label Field3Label;
        private System.Windows.Forms.Label Field6Label;
        private System.Windows.Forms.Label Field5Label;
        private System.Windows.Forms.Label Field4Label;
        private System.Windows.Forms.TextBox txtFieldLabel3;
        private System.Windows.Forms.TextBox txtFieldLabel5;
        private System.Windows.Forms.TextBox dtpStoreDOB;
        private System.Windows.Forms.Label lblTotalRecord;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Button btnBack;
        private System.Windows.Forms.Button btnFirst;
        private System.Windows.Forms.Button btnLast;
        private System.Windows.Forms.Button btnPrevious;
        private System.Windows.Forms.Button btnNext;
        private System.Windows.Forms.DataGridView itemsDataGridView;
        private System.Windows.Forms.Label lblDob;
        private System.Windows.Forms.Panel pnlopen;
        private System.Windows.Forms.TextBox txtopeningbal;
        private System.Windows.Forms.Label lblOpeningBal;
        private System.Windows.Forms.Label lblGstno;
        private System.Windows.Forms.TextBox txtGstNo;
        private System.Windows.Forms.Label lblRef;
        private System.Windows.Forms.TextBox txtref;
        private System.Windows.Forms.TextBox txtSuppName;
        private System.Windows.Forms.Label lblSuppName;
        private System.Windows.Forms.Label lblSuppAdd;
        private System.Windows.Forms.Label lblEmail;
        private System.Windows.Forms.Label lblContactno;
        private System.Windows.Forms.Button btnClear;
        private System.Windows.Forms.TextBox txtcontactno;
        private System.Windows.Forms.TextBox txtemailid;
        private System.Windows.Forms.Button btnEdit;
        private System.Windows.Forms.TextBox txtadd;
        private System.Windows.Forms.Panel panelHeader;
        private System.Windows.Forms.Label lblFormHeader;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblAccountName;
        private System.Windows.Forms.TextBox ddlAccType;
    }
}
