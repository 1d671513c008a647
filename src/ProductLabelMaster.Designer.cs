namespace MelraRia
{
    partial class ProductLabelMaster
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
            this.txtFieldLabel5 = new System.Windows.Forms.TextBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.label4 = new System.Windows.Forms.Label();
            this.cbRoundOff = new System.Windows.Forms.ComboBox();
            this.lblActualQty = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.lblF3 = new System.Windows.Forms.Label();
            this.lblCalField2 = new System.Windows.Forms.Label();
            this.lblF2 = new System.Windows.Forms.Label();
            this.lblCalField = new System.Windows.Forms.Label();
            this.lblF1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.chbOperator2 = new System.Windows.Forms.ComboBox();
            this.chbOperater1 = new System.Windows.Forms.ComboBox();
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
            this.btnBack = new System.Windows.Forms.Button();
            this.btnPrevious = new System.Windows.Forms.Button();
            this.btnNext = new System.Windows.Forms.Button();
            this.itemsDataGridView = new System.Windows.Forms.DataGridView();
            this.lblTotalRecord = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.btnFirst = new System.Windows.Forms.Button();
            this.btnLast = new System.Windows.Forms.Button();
            this.btnClear = new System.Windows.Forms.Button();
            this.panelItemControls = new System.Windows.Forms.Panel();
            this.btnRestore = new System.Windows.Forms.Button();
            this.lblLanguage = new System.Windows.Forms.Label();
            this.cbLanguage = new System.Windows.Forms.ComboBox();
            this.pnlHeader = new System.Windows.Forms.Panel();
            this.lblMRP = new System.Windows.Forms.Label();
            this.txtMrp = new System.Windows.Forms.TextBox();
            this.txtLocation = new System.Windows.Forms.TextBox();
            this.lblLocation = new System.Windows.Forms.Label();
            this.lblWithoutGstSalePrice = new System.Windows.Forms.Label();
            this.txtWithoutGstSalePrice = new System.Windows.Forms.TextBox();
            this.txtIncludedGstSalePrice = new System.Windows.Forms.TextBox();
            this.lblIncludedGstSalePrice = new System.Windows.Forms.Label();
            this.cbGSTpercent = new System.Windows.Forms.TextBox();
            this.txtStock = new System.Windows.Forms.TextBox();
            this.lblFormHeader = new System.Windows.Forms.Label();
            this.lblBarcode = new System.Windows.Forms.Label();
            this.lblGstRate = new System.Windows.Forms.Label();
            this.cbSearchBy = new System.Windows.Forms.TextBox();
            this.txtBarcode = new System.Windows.Forms.TextBox();
            this.txtFormHeader = new System.Windows.Forms.TextBox();
            this.txtSearchBy = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.lblSearchProduct = new System.Windows.Forms.Label();
            this.cbCompanyName = new System.Windows.Forms.TextBox();
            this.txtWithoutTax = new System.Windows.Forms.TextBox();
            this.lblSetPriceLimitMax = new System.Windows.Forms.Label();
            this.lblStock = new System.Windows.Forms.Label();
            this.txtMaxPrice = new System.Windows.Forms.TextBox();
            this.cbGroupName = new System.Windows.Forms.TextBox();
            this.txtItemName = new System.Windows.Forms.TextBox();
            this.txtMinPrice = new System.Windows.Forms.TextBox();
            this.lblSetPriceLimitMin = new System.Windows.Forms.Label();
            this.lblItemName = new System.Windows.Forms.Label();
            this.lblDisLimitMax = new System.Windows.Forms.Label();
            this.lblUom = new System.Windows.Forms.Label();
            this.txtDisMax = new System.Windows.Forms.TextBox();
            this.comprounit = new System.Windows.Forms.ComboBox();
            this.txtDismin = new System.Windows.Forms.TextBox();
            this.txtHSNCode = new System.Windows.Forms.TextBox();
            this.lblDisLimitMin = new System.Windows.Forms.Label();
            this.lblHsnCode = new System.Windows.Forms.Label();
            this.txtStocklimit = new System.Windows.Forms.TextBox();
            this.txtWithAllTax = new System.Windows.Forms.TextBox();
            this.lblSetMinQtyLimit = new System.Windows.Forms.Label();
            this.lblPriceIncludedGst = new System.Windows.Forms.Label();
            this.lblProductDesc = new System.Windows.Forms.Label();
            this.lblPrice = new System.Windows.Forms.Label();
            this.txtItemDesc = new System.Windows.Forms.TextBox();
            this.lblSearchBy = new System.Windows.Forms.Label();
            this.lblGroupName = new System.Windows.Forms.Label();
            this.lblComName = new System.Windows.Forms.Label();
            this.btnEdit = new System.Windows.Forms.Button();
            this.label11 = new System.Windows.Forms.Label();
            this.panelHeader = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.itemsDataGridView)).BeginInit();
            this.panelItemControls.SuspendLayout();
            this.pnlHeader.SuspendLayout();
            this.panelHeader.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtFieldLabel5
            // 
            this.txtFieldLabel5.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.txtFieldLabel5.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtFieldLabel5.Location = new System.Drawing.Point(450, 130);
            this.txtFieldLabel5.MaxLength = 250;
            this.txtFieldLabel5.Name = "txtFieldLabel5";
            this.txtFieldLabel5.Size = new System.Drawing.Size(161, 24);
            this.txtFieldLabel5.TabIndex = 5;
            // 
            // groupBox4
            // 
            this.groupBox4.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.groupBox4.Controls.Add(this.label4);
            this.groupBox4.Controls.Add(this.cbRoundOff);
            this.groupBox4.Controls.Add(this.lblActualQty);
            this.groupBox4.Controls.Add(this.label7);
            this.groupBox4.Controls.Add(this.lblF3);
            this.groupBox4.Controls.Add(this.lblCalField2);
            this.groupBox4.Controls.Add(this.lblF2);
            this.groupBox4.Controls.Add(this.lblCalField);
            this.groupBox4.Controls.Add(this.lblF1);
            this.groupBox4.Controls.Add(this.label2);
            this.groupBox4.Controls.Add(this.chbOperator2);
            this.groupBox4.Controls.Add(this.chbOperater1);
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
            this.groupBox4.Location = new System.Drawing.Point(167, 280);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(978, 160);
            this.groupBox4.TabIndex = 1;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Extra Field";
            // 
            // label4
            // 
            this.label4.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(308, 76);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(135, 13);
            this.label4.TabIndex = 167;
            this.label4.Text = "CUSTOM ROUND OFF";
            // 
            // cbRoundOff
            // 
            this.cbRoundOff.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbRoundOff.FormattingEnabled = true;
            this.cbRoundOff.Items.AddRange(new object[] {
            "--Select--",
            "No Digit",
            "Qty>1.49",
            "Qty<=1.49"});
            this.cbRoundOff.Location = new System.Drawing.Point(450, 72);
            this.cbRoundOff.Name = "cbRoundOff";
            this.cbRoundOff.Size = new System.Drawing.Size(144, 21);
            this.cbRoundOff.TabIndex = 166;
            // 
            // lblActualQty
            // 
            this.lblActualQty.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblActualQty.AutoSize = true;
            this.lblActualQty.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblActualQty.Location = new System.Drawing.Point(155, 72);
            this.lblActualQty.Name = "lblActualQty";
            this.lblActualQty.Size = new System.Drawing.Size(14, 13);
            this.lblActualQty.TabIndex = 165;
            this.lblActualQty.Text = "0";
            // 
            // label7
            // 
            this.label7.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.Location = new System.Drawing.Point(30, 72);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(103, 13);
            this.label7.TabIndex = 164;
            this.label7.Text = "ACTUAL QTY  = ";
            // 
            // lblF3
            // 
            this.lblF3.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblF3.AutoSize = true;
            this.lblF3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblF3.Location = new System.Drawing.Point(805, 47);
            this.lblF3.Name = "lblF3";
            this.lblF3.Size = new System.Drawing.Size(25, 13);
            this.lblF3.TabIndex = 163;
            this.lblF3.Text = "3.5";
            // 
            // lblCalField2
            // 
            this.lblCalField2.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblCalField2.AutoSize = true;
            this.lblCalField2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCalField2.Location = new System.Drawing.Point(629, 47);
            this.lblCalField2.Name = "lblCalField2";
            this.lblCalField2.Size = new System.Drawing.Size(14, 13);
            this.lblCalField2.TabIndex = 162;
            this.lblCalField2.Text = "0";
            // 
            // lblF2
            // 
            this.lblF2.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblF2.AutoSize = true;
            this.lblF2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblF2.Location = new System.Drawing.Point(493, 47);
            this.lblF2.Name = "lblF2";
            this.lblF2.Size = new System.Drawing.Size(25, 13);
            this.lblF2.TabIndex = 161;
            this.lblF2.Text = "4.5";
            // 
            // lblCalField
            // 
            this.lblCalField.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblCalField.AutoSize = true;
            this.lblCalField.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCalField.Location = new System.Drawing.Point(313, 47);
            this.lblCalField.Name = "lblCalField";
            this.lblCalField.Size = new System.Drawing.Size(14, 13);
            this.lblCalField.TabIndex = 160;
            this.lblCalField.Text = "0";
            this.lblCalField.Click += new System.EventHandler(this.lblCalField_Click);
            // 
            // lblF1
            // 
            this.lblF1.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblF1.AutoSize = true;
            this.lblF1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblF1.Location = new System.Drawing.Point(155, 47);
            this.lblF1.Name = "lblF1";
            this.lblF1.Size = new System.Drawing.Size(14, 13);
            this.lblF1.TabIndex = 159;
            this.lblF1.Text = "3";
            // 
            // label2
            // 
            this.label2.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(30, 47);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(51, 13);
            this.label2.TabIndex = 158;
            this.label2.Text = "QTY  = ";
            // 
            // chbOperator2
            // 
            this.chbOperator2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.chbOperator2.FormattingEnabled = true;
            this.chbOperator2.Items.AddRange(new object[] {
            "--Select--",
            "+",
            "-",
            "*",
            "/"});
            this.chbOperator2.Location = new System.Drawing.Point(616, 18);
            this.chbOperator2.Name = "chbOperator2";
            this.chbOperator2.Size = new System.Drawing.Size(36, 21);
            this.chbOperator2.TabIndex = 157;
            this.chbOperator2.SelectedIndexChanged += new System.EventHandler(this.chbOperator2_SelectedIndexChanged);
            // 
            // chbOperater1
            // 
            this.chbOperater1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.chbOperater1.FormattingEnabled = true;
            this.chbOperater1.Items.AddRange(new object[] {
            "--Select--",
            "+",
            "-",
            "*",
            "/"});
            this.chbOperater1.Location = new System.Drawing.Point(302, 17);
            this.chbOperater1.Name = "chbOperater1";
            this.chbOperater1.Size = new System.Drawing.Size(36, 21);
            this.chbOperater1.TabIndex = 156;
            this.chbOperater1.SelectedIndexChanged += new System.EventHandler(this.chbOperater1_SelectedIndexChanged);
            // 
            // txtFieldLabel2
            // 
            this.txtFieldLabel2.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.txtFieldLabel2.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtFieldLabel2.Location = new System.Drawing.Point(450, 17);
            this.txtFieldLabel2.MaxLength = 250;
            this.txtFieldLabel2.Name = "txtFieldLabel2";
            this.txtFieldLabel2.Size = new System.Drawing.Size(161, 24);
            this.txtFieldLabel2.TabIndex = 2;
            // 
            // Field2Label
            // 
            this.Field2Label.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.Field2Label.AutoSize = true;
            this.Field2Label.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Field2Label.Location = new System.Drawing.Point(346, 20);
            this.Field2Label.Name = "Field2Label";
            this.Field2Label.Size = new System.Drawing.Size(95, 13);
            this.Field2Label.TabIndex = 97;
            this.Field2Label.Text = "FIELD 2 LABEL";
            // 
            // Field1Label
            // 
            this.Field1Label.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.Field1Label.AutoSize = true;
            this.Field1Label.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Field1Label.Location = new System.Drawing.Point(30, 20);
            this.Field1Label.Name = "Field1Label";
            this.Field1Label.Size = new System.Drawing.Size(95, 13);
            this.Field1Label.TabIndex = 97;
            this.Field1Label.Text = "FIELD 1 LABEL";
            // 
            // txtFieldLabel6
            // 
            this.txtFieldLabel6.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.txtFieldLabel6.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtFieldLabel6.Location = new System.Drawing.Point(770, 130);
            this.txtFieldLabel6.MaxLength = 250;
            this.txtFieldLabel6.Name = "txtFieldLabel6";
            this.txtFieldLabel6.Size = new System.Drawing.Size(179, 24);
            this.txtFieldLabel6.TabIndex = 6;
            // 
            // txtFieldLabel1
            // 
            this.txtFieldLabel1.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.txtFieldLabel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtFieldLabel1.Location = new System.Drawing.Point(131, 17);
            this.txtFieldLabel1.MaxLength = 250;
            this.txtFieldLabel1.Name = "txtFieldLabel1";
            this.txtFieldLabel1.Size = new System.Drawing.Size(168, 24);
            this.txtFieldLabel1.TabIndex = 1;
            // 
            // txtFieldLabel4
            // 
            this.txtFieldLabel4.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.txtFieldLabel4.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtFieldLabel4.Location = new System.Drawing.Point(131, 126);
            this.txtFieldLabel4.MaxLength = 250;
            this.txtFieldLabel4.Name = "txtFieldLabel4";
            this.txtFieldLabel4.Size = new System.Drawing.Size(168, 24);
            this.txtFieldLabel4.TabIndex = 4;
            // 
            // Field3Label
            // 
            this.Field3Label.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.Field3Label.AutoSize = true;
            this.Field3Label.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Field3Label.Location = new System.Drawing.Point(663, 20);
            this.Field3Label.Name = "Field3Label";
            this.Field3Label.Size = new System.Drawing.Size(95, 13);
            this.Field3Label.TabIndex = 97;
            this.Field3Label.Text = "FIELD 3 LABEL";
            // 
            // Field6Label
            // 
            this.Field6Label.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.Field6Label.AutoSize = true;
            this.Field6Label.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Field6Label.Location = new System.Drawing.Point(663, 133);
            this.Field6Label.Name = "Field6Label";
            this.Field6Label.Size = new System.Drawing.Size(95, 13);
            this.Field6Label.TabIndex = 97;
            this.Field6Label.Text = "FIELD 6 LABEL";
            // 
            // Field5Label
            // 
            this.Field5Label.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.Field5Label.AutoSize = true;
            this.Field5Label.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Field5Label.Location = new System.Drawing.Point(346, 133);
            this.Field5Label.Name = "Field5Label";
            this.Field5Label.Size = new System.Drawing.Size(95, 13);
            this.Field5Label.TabIndex = 97;
            this.Field5Label.Text = "FIELD 5 LABEL";
            // 
            // Field4Label
            // 
            this.Field4Label.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.Field4Label.AutoSize = true;
            this.Field4Label.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Field4Label.Location = new System.Drawing.Point(30, 130);
            this.Field4Label.Name = "Field4Label";
            this.Field4Label.Size = new System.Drawing.Size(95, 13);
            this.Field4Label.TabIndex = 97;
            this.Field4Label.Text = "FIELD 4 LABEL";
            // 
            // txtFieldLabel3
            // 
            this.txtFieldLabel3.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.txtFieldLabel3.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtFieldLabel3.Location = new System.Drawing.Point(770, 17);
            this.txtFieldLabel3.MaxLength = 250;
            this.txtFieldLabel3.Name = "txtFieldLabel3";
            this.txtFieldLabel3.Size = new System.Drawing.Size(179, 24);
            this.txtFieldLabel3.TabIndex = 3;
            // 
            // btnBack
            // 
            this.btnBack.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnBack.BackColor = System.Drawing.Color.Teal;
            this.btnBack.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBack.Font = new System.Drawing.Font("Microsoft Sans Serif", 12.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnBack.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnBack.Location = new System.Drawing.Point(791, 446);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new System.Drawing.Size(155, 35);
            this.btnBack.TabIndex = 4;
            this.btnBack.Text = "&BACK";
            this.btnBack.UseVisualStyleBackColor = false;
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
            // 
            // btnPrevious
            // 
            this.btnPrevious.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnPrevious.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(255)))));
            this.btnPrevious.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPrevious.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPrevious.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnPrevious.Location = new System.Drawing.Point(599, 585);
            this.btnPrevious.Name = "btnPrevious";
            this.btnPrevious.Size = new System.Drawing.Size(86, 23);
            this.btnPrevious.TabIndex = 7;
            this.btnPrevious.Text = "&PRE";
            this.btnPrevious.UseVisualStyleBackColor = false;
            this.btnPrevious.Click += new System.EventHandler(this.btnPrevious_Click);
            // 
            // btnNext
            // 
            this.btnNext.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnNext.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(255)))));
            this.btnNext.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNext.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnNext.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnNext.Location = new System.Drawing.Point(713, 585);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(86, 23);
            this.btnNext.TabIndex = 8;
            this.btnNext.Text = "N&EXT";
            this.btnNext.UseVisualStyleBackColor = false;
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // itemsDataGridView
            // 
            this.itemsDataGridView.AllowUserToAddRows = false;
            this.itemsDataGridView.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.itemsDataGridView.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.itemsDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.itemsDataGridView.Location = new System.Drawing.Point(181, 485);
            this.itemsDataGridView.Name = "itemsDataGridView";
            this.itemsDataGridView.ReadOnly = true;
            this.itemsDataGridView.RowHeadersVisible = false;
            this.itemsDataGridView.Size = new System.Drawing.Size(947, 85);
            this.itemsDataGridView.TabIndex = 5;
            this.itemsDataGridView.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.itemsDataGridView_CellClick);
            this.itemsDataGridView.MouseHover += new System.EventHandler(this.itemsDataGridView_MouseHover);
            // 
            // lblTotalRecord
            // 
            this.lblTotalRecord.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblTotalRecord.AutoSize = true;
            this.lblTotalRecord.BackColor = System.Drawing.Color.Transparent;
            this.lblTotalRecord.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTotalRecord.Location = new System.Drawing.Point(322, 585);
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
            this.label12.Location = new System.Drawing.Point(184, 585);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(123, 15);
            this.label12.TabIndex = 152;
            this.label12.Text = "TOTAL RECORD : ";
            // 
            // btnFirst
            // 
            this.btnFirst.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnFirst.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(255)))));
            this.btnFirst.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnFirst.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnFirst.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnFirst.Location = new System.Drawing.Point(480, 585);
            this.btnFirst.Name = "btnFirst";
            this.btnFirst.Size = new System.Drawing.Size(86, 23);
            this.btnFirst.TabIndex = 6;
            this.btnFirst.Text = "&FIRST";
            this.btnFirst.UseVisualStyleBackColor = false;
            this.btnFirst.Click += new System.EventHandler(this.btnFirst_Click);
            // 
            // btnLast
            // 
            this.btnLast.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnLast.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(255)))));
            this.btnLast.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnLast.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnLast.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnLast.Location = new System.Drawing.Point(829, 585);
            this.btnLast.Name = "btnLast";
            this.btnLast.Size = new System.Drawing.Size(86, 23);
            this.btnLast.TabIndex = 9;
            this.btnLast.Text = "&LAST";
            this.btnLast.UseVisualStyleBackColor = false;
            this.btnLast.Click += new System.EventHandler(this.btnLast_Click);
            // 
            // btnClear
            // 
            this.btnClear.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnClear.BackColor = System.Drawing.Color.Teal;
            this.btnClear.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClear.Font = new System.Drawing.Font("Microsoft Sans Serif", 12.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClear.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.btnClear.Location = new System.Drawing.Point(674, 446);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(101, 35);
            this.btnClear.TabIndex = 3;
            this.btnClear.Text = "&CLEAR";
            this.btnClear.UseVisualStyleBackColor = false;
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // panelItemControls
            // 
            this.panelItemControls.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelItemControls.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panelItemControls.Controls.Add(this.btnRestore);
            this.panelItemControls.Controls.Add(this.lblLanguage);
            this.panelItemControls.Controls.Add(this.cbLanguage);
            this.panelItemControls.Controls.Add(this.pnlHeader);
            this.panelItemControls.Controls.Add(this.groupBox4);
            this.panelItemControls.Controls.Add(this.lblTotalRecord);
            this.panelItemControls.Controls.Add(this.label12);
            this.panelItemControls.Controls.Add(this.btnBack);
            this.panelItemControls.Controls.Add(this.btnFirst);
            this.panelItemControls.Controls.Add(this.btnLast);
            this.panelItemControls.Controls.Add(this.btnPrevious);
            this.panelItemControls.Controls.Add(this.btnNext);
            this.panelItemControls.Controls.Add(this.itemsDataGridView);
            this.panelItemControls.Controls.Add(this.btnClear);
            this.panelItemControls.Controls.Add(this.btnEdit);
            this.panelItemControls.Location = new System.Drawing.Point(26, 32);
            this.panelItemControls.Name = "panelItemControls";
            this.panelItemControls.Size = new System.Drawing.Size(1313, 705);
            this.panelItemControls.TabIndex = 1;
            // 
            // btnRestore
            // 
            this.btnRestore.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnRestore.BackColor = System.Drawing.Color.Teal;
            this.btnRestore.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRestore.Font = new System.Drawing.Font("Microsoft Sans Serif", 12.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnRestore.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnRestore.Location = new System.Drawing.Point(961, 446);
            this.btnRestore.Name = "btnRestore";
            this.btnRestore.Size = new System.Drawing.Size(155, 35);
            this.btnRestore.TabIndex = 155;
            this.btnRestore.Text = "&RESTORE";
            this.btnRestore.UseVisualStyleBackColor = false;
            this.btnRestore.Click += new System.EventHandler(this.btnRestore_Click);
            // 
            // lblLanguage
            // 
            this.lblLanguage.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblLanguage.AutoSize = true;
            this.lblLanguage.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLanguage.Location = new System.Drawing.Point(182, 453);
            this.lblLanguage.Name = "lblLanguage";
            this.lblLanguage.Size = new System.Drawing.Size(137, 16);
            this.lblLanguage.TabIndex = 154;
            this.lblLanguage.Text = "SELECT LANGUAGE";
            // 
            // cbLanguage
            // 
            this.cbLanguage.FormattingEnabled = true;
            this.cbLanguage.Items.AddRange(new object[] {
            "ENGLISH",
            "MARATHI"});
            this.cbLanguage.Location = new System.Drawing.Point(332, 450);
            this.cbLanguage.Name = "cbLanguage";
            this.cbLanguage.Size = new System.Drawing.Size(155, 21);
            this.cbLanguage.TabIndex = 153;
            this.cbLanguage.SelectedIndexChanged += new System.EventHandler(this.cbLanguage_SelectedIndexChanged);
            // 
            // pnlHeader
            // 
            this.pnlHeader.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.pnlHeader.Controls.Add(this.lblMRP);
            this.pnlHeader.Controls.Add(this.txtMrp);
            this.pnlHeader.Controls.Add(this.txtLocation);
            this.pnlHeader.Controls.Add(this.lblLocation);
            this.pnlHeader.Controls.Add(this.lblWithoutGstSalePrice);
            this.pnlHeader.Controls.Add(this.txtWithoutGstSalePrice);
            this.pnlHeader.Controls.Add(this.txtIncludedGstSalePrice);
            this.pnlHeader.Controls.Add(this.lblIncludedGstSalePrice);
            this.pnlHeader.Controls.Add(this.cbGSTpercent);
            this.pnlHeader.Controls.Add(this.txtStock);
            this.pnlHeader.Controls.Add(this.lblFormHeader);
            this.pnlHeader.Controls.Add(this.lblBarcode);
            this.pnlHeader.Controls.Add(this.lblGstRate);
            this.pnlHeader.Controls.Add(this.cbSearchBy);
            this.pnlHeader.Controls.Add(this.txtBarcode);
            this.pnlHeader.Controls.Add(this.txtFormHeader);
            this.pnlHeader.Controls.Add(this.txtSearchBy);
            this.pnlHeader.Controls.Add(this.label3);
            this.pnlHeader.Controls.Add(this.lblSearchProduct);
            this.pnlHeader.Controls.Add(this.cbCompanyName);
            this.pnlHeader.Controls.Add(this.txtWithoutTax);
            this.pnlHeader.Controls.Add(this.lblSetPriceLimitMax);
            this.pnlHeader.Controls.Add(this.lblStock);
            this.pnlHeader.Controls.Add(this.txtMaxPrice);
            this.pnlHeader.Controls.Add(this.cbGroupName);
            this.pnlHeader.Controls.Add(this.txtItemName);
            this.pnlHeader.Controls.Add(this.txtMinPrice);
            this.pnlHeader.Controls.Add(this.lblSetPriceLimitMin);
            this.pnlHeader.Controls.Add(this.lblItemName);
            this.pnlHeader.Controls.Add(this.lblDisLimitMax);
            this.pnlHeader.Controls.Add(this.lblUom);
            this.pnlHeader.Controls.Add(this.txtDisMax);
            this.pnlHeader.Controls.Add(this.comprounit);
            this.pnlHeader.Controls.Add(this.txtDismin);
            this.pnlHeader.Controls.Add(this.txtHSNCode);
            this.pnlHeader.Controls.Add(this.lblDisLimitMin);
            this.pnlHeader.Controls.Add(this.lblHsnCode);
            this.pnlHeader.Controls.Add(this.txtStocklimit);
            this.pnlHeader.Controls.Add(this.txtWithAllTax);
            this.pnlHeader.Controls.Add(this.lblSetMinQtyLimit);
            this.pnlHeader.Controls.Add(this.lblPriceIncludedGst);
            this.pnlHeader.Controls.Add(this.lblProductDesc);
            this.pnlHeader.Controls.Add(this.lblPrice);
            this.pnlHeader.Controls.Add(this.txtItemDesc);
            this.pnlHeader.Controls.Add(this.lblSearchBy);
            this.pnlHeader.Controls.Add(this.lblGroupName);
            this.pnlHeader.Controls.Add(this.lblComName);
            this.pnlHeader.Location = new System.Drawing.Point(167, 15);
            this.pnlHeader.Name = "pnlHeader";
            this.pnlHeader.Size = new System.Drawing.Size(978, 260);
            this.pnlHeader.TabIndex = 0;
            // 
            // lblMRP
            // 
            this.lblMRP.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblMRP.AutoSize = true;
            this.lblMRP.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMRP.Location = new System.Drawing.Point(7, 137);
            this.lblMRP.Name = "lblMRP";
            this.lblMRP.Size = new System.Drawing.Size(108, 16);
            this.lblMRP.TabIndex = 175;
            this.lblMRP.Text = "PRODUCT MRP";
            // 
            // txtMrp
            // 
            this.txtMrp.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.txtMrp.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtMrp.Location = new System.Drawing.Point(244, 134);
            this.txtMrp.MaxLength = 250;
            this.txtMrp.Name = "txtMrp";
            this.txtMrp.Size = new System.Drawing.Size(182, 24);
            this.txtMrp.TabIndex = 174;
            // 
            // txtLocation
            // 
            this.txtLocation.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.txtLocation.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtLocation.Location = new System.Drawing.Point(770, 36);
            this.txtLocation.MaxLength = 250;
            this.txtLocation.Name = "txtLocation";
            this.txtLocation.Size = new System.Drawing.Size(197, 24);
            this.txtLocation.TabIndex = 173;
            // 
            // lblLocation
            // 
            this.lblLocation.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblLocation.AutoSize = true;
            this.lblLocation.BackColor = System.Drawing.Color.Transparent;
            this.lblLocation.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLocation.Location = new System.Drawing.Point(681, 39);
            this.lblLocation.Name = "lblLocation";
            this.lblLocation.Size = new System.Drawing.Size(78, 17);
            this.lblLocation.TabIndex = 172;
            this.lblLocation.Text = "LOCATION";
            // 
            // lblWithoutGstSalePrice
            // 
            this.lblWithoutGstSalePrice.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblWithoutGstSalePrice.AutoSize = true;
            this.lblWithoutGstSalePrice.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblWithoutGstSalePrice.Location = new System.Drawing.Point(619, 106);
            this.lblWithoutGstSalePrice.Name = "lblWithoutGstSalePrice";
            this.lblWithoutGstSalePrice.Size = new System.Drawing.Size(85, 16);
            this.lblWithoutGstSalePrice.TabIndex = 170;
            this.lblWithoutGstSalePrice.Text = "SALE PRICE";
            // 
            // txtWithoutGstSalePrice
            // 
            this.txtWithoutGstSalePrice.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.txtWithoutGstSalePrice.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtWithoutGstSalePrice.Location = new System.Drawing.Point(770, 101);
            this.txtWithoutGstSalePrice.MaxLength = 250;
            this.txtWithoutGstSalePrice.Name = "txtWithoutGstSalePrice";
            this.txtWithoutGstSalePrice.Size = new System.Drawing.Size(197, 24);
            this.txtWithoutGstSalePrice.TabIndex = 167;
            // 
            // txtIncludedGstSalePrice
            // 
            this.txtIncludedGstSalePrice.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.txtIncludedGstSalePrice.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtIncludedGstSalePrice.Location = new System.Drawing.Point(244, 102);
            this.txtIncludedGstSalePrice.MaxLength = 250;
            this.txtIncludedGstSalePrice.Name = "txtIncludedGstSalePrice";
            this.txtIncludedGstSalePrice.Size = new System.Drawing.Size(182, 24);
            this.txtIncludedGstSalePrice.TabIndex = 166;
            // 
            // lblIncludedGstSalePrice
            // 
            this.lblIncludedGstSalePrice.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblIncludedGstSalePrice.AutoSize = true;
            this.lblIncludedGstSalePrice.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblIncludedGstSalePrice.Location = new System.Drawing.Point(6, 106);
            this.lblIncludedGstSalePrice.Name = "lblIncludedGstSalePrice";
            this.lblIncludedGstSalePrice.Size = new System.Drawing.Size(195, 16);
            this.lblIncludedGstSalePrice.TabIndex = 165;
            this.lblIncludedGstSalePrice.Text = "SALE PRICE (INCLUDED GST)";
            // 
            // cbGSTpercent
            // 
            this.cbGSTpercent.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.cbGSTpercent.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbGSTpercent.Location = new System.Drawing.Point(521, 94);
            this.cbGSTpercent.MaxLength = 250;
            this.cbGSTpercent.Name = "cbGSTpercent";
            this.cbGSTpercent.Size = new System.Drawing.Size(92, 24);
            this.cbGSTpercent.TabIndex = 7;
            this.cbGSTpercent.TabStop = false;
            // 
            // txtStock
            // 
            this.txtStock.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.txtStock.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtStock.Location = new System.Drawing.Point(467, 3);
            this.txtStock.MaxLength = 250;
            this.txtStock.Name = "txtStock";
            this.txtStock.Size = new System.Drawing.Size(87, 24);
            this.txtStock.TabIndex = 1;
            this.txtStock.TabStop = false;
            // 
            // lblFormHeader
            // 
            this.lblFormHeader.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblFormHeader.AutoSize = true;
            this.lblFormHeader.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFormHeader.Location = new System.Drawing.Point(640, 236);
            this.lblFormHeader.Name = "lblFormHeader";
            this.lblFormHeader.Size = new System.Drawing.Size(107, 16);
            this.lblFormHeader.TabIndex = 159;
            this.lblFormHeader.Text = "FORM HEADER";
            // 
            // lblBarcode
            // 
            this.lblBarcode.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblBarcode.AutoSize = true;
            this.lblBarcode.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBarcode.Location = new System.Drawing.Point(372, 236);
            this.lblBarcode.Name = "lblBarcode";
            this.lblBarcode.Size = new System.Drawing.Size(74, 16);
            this.lblBarcode.TabIndex = 159;
            this.lblBarcode.Text = "BARCODE";
            // 
            // lblGstRate
            // 
            this.lblGstRate.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblGstRate.AutoSize = true;
            this.lblGstRate.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblGstRate.Location = new System.Drawing.Point(433, 98);
            this.lblGstRate.Name = "lblGstRate";
            this.lblGstRate.Size = new System.Drawing.Size(94, 16);
            this.lblGstRate.TabIndex = 19;
            this.lblGstRate.Text = "GST RATE % ";
            // 
            // cbSearchBy
            // 
            this.cbSearchBy.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.cbSearchBy.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbSearchBy.Location = new System.Drawing.Point(452, 202);
            this.cbSearchBy.MaxLength = 250;
            this.cbSearchBy.Name = "cbSearchBy";
            this.cbSearchBy.Size = new System.Drawing.Size(160, 24);
            this.cbSearchBy.TabIndex = 15;
            // 
            // txtBarcode
            // 
            this.txtBarcode.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.txtBarcode.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtBarcode.Location = new System.Drawing.Point(452, 232);
            this.txtBarcode.MaxLength = 250;
            this.txtBarcode.Name = "txtBarcode";
            this.txtBarcode.Size = new System.Drawing.Size(160, 24);
            this.txtBarcode.TabIndex = 17;
            // 
            // txtFormHeader
            // 
            this.txtFormHeader.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.txtFormHeader.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtFormHeader.Location = new System.Drawing.Point(755, 232);
            this.txtFormHeader.MaxLength = 250;
            this.txtFormHeader.Name = "txtFormHeader";
            this.txtFormHeader.Size = new System.Drawing.Size(220, 24);
            this.txtFormHeader.TabIndex = 18;
            // 
            // txtSearchBy
            // 
            this.txtSearchBy.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.txtSearchBy.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSearchBy.Location = new System.Drawing.Point(754, 202);
            this.txtSearchBy.MaxLength = 250;
            this.txtSearchBy.Name = "txtSearchBy";
            this.txtSearchBy.Size = new System.Drawing.Size(220, 24);
            this.txtSearchBy.TabIndex = 16;
            // 
            // label3
            // 
            this.label3.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(28, 236);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(331, 13);
            this.label3.TabIndex = 157;
            this.label3.Text = "Ex.Print Product Desc in multiple line then press enter after each line.";
            // 
            // lblSearchProduct
            // 
            this.lblSearchProduct.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblSearchProduct.AutoSize = true;
            this.lblSearchProduct.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSearchProduct.ForeColor = System.Drawing.Color.DarkViolet;
            this.lblSearchProduct.Location = new System.Drawing.Point(614, 206);
            this.lblSearchProduct.Name = "lblSearchProduct";
            this.lblSearchProduct.Size = new System.Drawing.Size(134, 16);
            this.lblSearchProduct.TabIndex = 17;
            this.lblSearchProduct.Text = "SEARCH PRODUCT";
            // 
            // cbCompanyName
            // 
            this.cbCompanyName.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.cbCompanyName.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbCompanyName.Location = new System.Drawing.Point(478, 36);
            this.cbCompanyName.MaxLength = 250;
            this.cbCompanyName.Name = "cbCompanyName";
            this.cbCompanyName.Size = new System.Drawing.Size(195, 24);
            this.cbCompanyName.TabIndex = 5;
            // 
            // txtWithoutTax
            // 
            this.txtWithoutTax.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.txtWithoutTax.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtWithoutTax.Location = new System.Drawing.Point(770, 70);
            this.txtWithoutTax.MaxLength = 250;
            this.txtWithoutTax.Name = "txtWithoutTax";
            this.txtWithoutTax.Size = new System.Drawing.Size(197, 24);
            this.txtWithoutTax.TabIndex = 8;
            // 
            // lblSetPriceLimitMax
            // 
            this.lblSetPriceLimitMax.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblSetPriceLimitMax.AutoSize = true;
            this.lblSetPriceLimitMax.BackColor = System.Drawing.Color.Transparent;
            this.lblSetPriceLimitMax.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSetPriceLimitMax.Location = new System.Drawing.Point(845, 170);
            this.lblSetPriceLimitMax.Name = "lblSetPriceLimitMax";
            this.lblSetPriceLimitMax.Size = new System.Drawing.Size(33, 17);
            this.lblSetPriceLimitMax.TabIndex = 155;
            this.lblSetPriceLimitMax.Text = "Max";
            // 
            // lblStock
            // 
            this.lblStock.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblStock.AutoSize = true;
            this.lblStock.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStock.Location = new System.Drawing.Point(410, 7);
            this.lblStock.Name = "lblStock";
            this.lblStock.Size = new System.Drawing.Size(53, 16);
            this.lblStock.TabIndex = 0;
            this.lblStock.Text = "STOCK";
            // 
            // txtMaxPrice
            // 
            this.txtMaxPrice.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.txtMaxPrice.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtMaxPrice.Location = new System.Drawing.Point(881, 167);
            this.txtMaxPrice.MaxLength = 250;
            this.txtMaxPrice.Name = "txtMaxPrice";
            this.txtMaxPrice.Size = new System.Drawing.Size(86, 24);
            this.txtMaxPrice.TabIndex = 13;
            // 
            // cbGroupName
            // 
            this.cbGroupName.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.cbGroupName.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbGroupName.Location = new System.Drawing.Point(124, 36);
            this.cbGroupName.MaxLength = 250;
            this.cbGroupName.Name = "cbGroupName";
            this.cbGroupName.Size = new System.Drawing.Size(214, 24);
            this.cbGroupName.TabIndex = 4;
            // 
            // txtItemName
            // 
            this.txtItemName.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.txtItemName.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtItemName.Location = new System.Drawing.Point(124, 3);
            this.txtItemName.MaxLength = 250;
            this.txtItemName.Name = "txtItemName";
            this.txtItemName.Size = new System.Drawing.Size(269, 24);
            this.txtItemName.TabIndex = 0;
            this.txtItemName.Leave += new System.EventHandler(this.txtItemName_Leave);
            // 
            // txtMinPrice
            // 
            this.txtMinPrice.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.txtMinPrice.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtMinPrice.Location = new System.Drawing.Point(771, 167);
            this.txtMinPrice.MaxLength = 250;
            this.txtMinPrice.Name = "txtMinPrice";
            this.txtMinPrice.Size = new System.Drawing.Size(67, 24);
            this.txtMinPrice.TabIndex = 12;
            // 
            // lblSetPriceLimitMin
            // 
            this.lblSetPriceLimitMin.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblSetPriceLimitMin.AutoSize = true;
            this.lblSetPriceLimitMin.BackColor = System.Drawing.Color.Transparent;
            this.lblSetPriceLimitMin.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSetPriceLimitMin.Location = new System.Drawing.Point(619, 169);
            this.lblSetPriceLimitMin.Name = "lblSetPriceLimitMin";
            this.lblSetPriceLimitMin.Size = new System.Drawing.Size(149, 17);
            this.lblSetPriceLimitMin.TabIndex = 151;
            this.lblSetPriceLimitMin.Text = "SET PRICE LIMIT: MIN";
            // 
            // lblItemName
            // 
            this.lblItemName.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblItemName.AutoSize = true;
            this.lblItemName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblItemName.Location = new System.Drawing.Point(7, 7);
            this.lblItemName.Name = "lblItemName";
            this.lblItemName.Size = new System.Drawing.Size(117, 16);
            this.lblItemName.TabIndex = 0;
            this.lblItemName.Text = "PRODUCT NAME";
            // 
            // lblDisLimitMax
            // 
            this.lblDisLimitMax.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblDisLimitMax.AutoSize = true;
            this.lblDisLimitMax.BackColor = System.Drawing.Color.Transparent;
            this.lblDisLimitMax.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDisLimitMax.Location = new System.Drawing.Point(845, 135);
            this.lblDisLimitMax.Name = "lblDisLimitMax";
            this.lblDisLimitMax.Size = new System.Drawing.Size(33, 17);
            this.lblDisLimitMax.TabIndex = 150;
            this.lblDisLimitMax.Text = "Max";
            // 
            // lblUom
            // 
            this.lblUom.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblUom.AutoSize = true;
            this.lblUom.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblUom.Location = new System.Drawing.Point(780, 6);
            this.lblUom.Name = "lblUom";
            this.lblUom.Size = new System.Drawing.Size(39, 16);
            this.lblUom.TabIndex = 0;
            this.lblUom.Text = "UOM";
            // 
            // txtDisMax
            // 
            this.txtDisMax.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.txtDisMax.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDisMax.Location = new System.Drawing.Point(881, 133);
            this.txtDisMax.MaxLength = 250;
            this.txtDisMax.Name = "txtDisMax";
            this.txtDisMax.Size = new System.Drawing.Size(86, 24);
            this.txtDisMax.TabIndex = 11;
            // 
            // comprounit
            // 
            this.comprounit.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.comprounit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.Simple;
            this.comprounit.FormattingEnabled = true;
            this.comprounit.Location = new System.Drawing.Point(825, 3);
            this.comprounit.MaxLength = 250;
            this.comprounit.Name = "comprounit";
            this.comprounit.Size = new System.Drawing.Size(94, 21);
            this.comprounit.TabIndex = 3;
            // 
            // txtDismin
            // 
            this.txtDismin.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.txtDismin.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDismin.Location = new System.Drawing.Point(770, 134);
            this.txtDismin.MaxLength = 250;
            this.txtDismin.Name = "txtDismin";
            this.txtDismin.Size = new System.Drawing.Size(68, 24);
            this.txtDismin.TabIndex = 10;
            // 
            // txtHSNCode
            // 
            this.txtHSNCode.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.txtHSNCode.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtHSNCode.Location = new System.Drawing.Point(638, 2);
            this.txtHSNCode.MaxLength = 250;
            this.txtHSNCode.Name = "txtHSNCode";
            this.txtHSNCode.Size = new System.Drawing.Size(139, 24);
            this.txtHSNCode.TabIndex = 2;
            // 
            // lblDisLimitMin
            // 
            this.lblDisLimitMin.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblDisLimitMin.AutoSize = true;
            this.lblDisLimitMin.BackColor = System.Drawing.Color.Transparent;
            this.lblDisLimitMin.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDisLimitMin.Location = new System.Drawing.Point(619, 137);
            this.lblDisLimitMin.Name = "lblDisLimitMin";
            this.lblDisLimitMin.Size = new System.Drawing.Size(131, 17);
            this.lblDisLimitMin.TabIndex = 146;
            this.lblDisLimitMin.Text = "SET DIS LIMIT: MIN";
            // 
            // lblHsnCode
            // 
            this.lblHsnCode.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblHsnCode.AutoSize = true;
            this.lblHsnCode.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHsnCode.Location = new System.Drawing.Point(560, 6);
            this.lblHsnCode.Name = "lblHsnCode";
            this.lblHsnCode.Size = new System.Drawing.Size(78, 16);
            this.lblHsnCode.TabIndex = 0;
            this.lblHsnCode.Text = "HSN CODE";
            // 
            // txtStocklimit
            // 
            this.txtStocklimit.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.txtStocklimit.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtStocklimit.Location = new System.Drawing.Point(244, 167);
            this.txtStocklimit.MaxLength = 250;
            this.txtStocklimit.Name = "txtStocklimit";
            this.txtStocklimit.Size = new System.Drawing.Size(182, 24);
            this.txtStocklimit.TabIndex = 9;
            // 
            // txtWithAllTax
            // 
            this.txtWithAllTax.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.txtWithAllTax.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtWithAllTax.Location = new System.Drawing.Point(244, 70);
            this.txtWithAllTax.MaxLength = 250;
            this.txtWithAllTax.Name = "txtWithAllTax";
            this.txtWithAllTax.Size = new System.Drawing.Size(182, 24);
            this.txtWithAllTax.TabIndex = 6;
            // 
            // lblSetMinQtyLimit
            // 
            this.lblSetMinQtyLimit.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblSetMinQtyLimit.AutoSize = true;
            this.lblSetMinQtyLimit.BackColor = System.Drawing.Color.Transparent;
            this.lblSetMinQtyLimit.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSetMinQtyLimit.Location = new System.Drawing.Point(7, 169);
            this.lblSetMinQtyLimit.Name = "lblSetMinQtyLimit";
            this.lblSetMinQtyLimit.Size = new System.Drawing.Size(134, 17);
            this.lblSetMinQtyLimit.TabIndex = 142;
            this.lblSetMinQtyLimit.Text = "SET MIN QTY LIMIT";
            // 
            // lblPriceIncludedGst
            // 
            this.lblPriceIncludedGst.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblPriceIncludedGst.AutoSize = true;
            this.lblPriceIncludedGst.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPriceIncludedGst.Location = new System.Drawing.Point(7, 74);
            this.lblPriceIncludedGst.Name = "lblPriceIncludedGst";
            this.lblPriceIncludedGst.Size = new System.Drawing.Size(236, 16);
            this.lblPriceIncludedGst.TabIndex = 0;
            this.lblPriceIncludedGst.Text = "PURCHASE PRICE (INCLUDED GST)";
            // 
            // lblProductDesc
            // 
            this.lblProductDesc.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblProductDesc.AutoSize = true;
            this.lblProductDesc.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblProductDesc.Location = new System.Drawing.Point(7, 206);
            this.lblProductDesc.Name = "lblProductDesc";
            this.lblProductDesc.Size = new System.Drawing.Size(115, 16);
            this.lblProductDesc.TabIndex = 134;
            this.lblProductDesc.Text = "PRODUCT DESC";
            // 
            // lblPrice
            // 
            this.lblPrice.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblPrice.AutoSize = true;
            this.lblPrice.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPrice.Location = new System.Drawing.Point(619, 75);
            this.lblPrice.Name = "lblPrice";
            this.lblPrice.Size = new System.Drawing.Size(126, 16);
            this.lblPrice.TabIndex = 11;
            this.lblPrice.Text = "PURCHASE PRICE";
            // 
            // txtItemDesc
            // 
            this.txtItemDesc.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.txtItemDesc.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtItemDesc.Location = new System.Drawing.Point(124, 202);
            this.txtItemDesc.MaxLength = 250;
            this.txtItemDesc.Multiline = true;
            this.txtItemDesc.Name = "txtItemDesc";
            this.txtItemDesc.Size = new System.Drawing.Size(235, 24);
            this.txtItemDesc.TabIndex = 14;
            this.txtItemDesc.Leave += new System.EventHandler(this.txtItemDesc_Leave);
            // 
            // lblSearchBy
            // 
            this.lblSearchBy.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblSearchBy.AutoSize = true;
            this.lblSearchBy.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSearchBy.Location = new System.Drawing.Point(361, 206);
            this.lblSearchBy.Name = "lblSearchBy";
            this.lblSearchBy.Size = new System.Drawing.Size(85, 16);
            this.lblSearchBy.TabIndex = 117;
            this.lblSearchBy.Text = "SEARCH BY";
            // 
            // lblGroupName
            // 
            this.lblGroupName.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblGroupName.AutoSize = true;
            this.lblGroupName.BackColor = System.Drawing.Color.Transparent;
            this.lblGroupName.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblGroupName.Location = new System.Drawing.Point(11, 39);
            this.lblGroupName.Name = "lblGroupName";
            this.lblGroupName.Size = new System.Drawing.Size(102, 17);
            this.lblGroupName.TabIndex = 126;
            this.lblGroupName.Text = "GROUP NAME";
            // 
            // lblComName
            // 
            this.lblComName.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblComName.AutoSize = true;
            this.lblComName.BackColor = System.Drawing.Color.Transparent;
            this.lblComName.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblComName.Location = new System.Drawing.Point(354, 39);
            this.lblComName.Name = "lblComName";
            this.lblComName.Size = new System.Drawing.Size(119, 17);
            this.lblComName.TabIndex = 128;
            this.lblComName.Text = "COMPANY NAME";
            // 
            // btnEdit
            // 
            this.btnEdit.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnEdit.BackColor = System.Drawing.Color.Teal;
            this.btnEdit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnEdit.Font = new System.Drawing.Font("Microsoft Sans Serif", 12.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnEdit.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnEdit.Location = new System.Drawing.Point(501, 446);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new System.Drawing.Size(155, 35);
            this.btnEdit.TabIndex = 2;
            this.btnEdit.Text = "&SUBMIT";
            this.btnEdit.UseVisualStyleBackColor = false;
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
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
            // panelHeader
            // 
            this.panelHeader.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelHeader.BackColor = System.Drawing.Color.Teal;
            this.panelHeader.Controls.Add(this.label11);
            this.panelHeader.Controls.Add(this.label1);
            this.panelHeader.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.panelHeader.Location = new System.Drawing.Point(0, 0);
            this.panelHeader.Name = "panelHeader";
            this.panelHeader.Size = new System.Drawing.Size(1364, 749);
            this.panelHeader.TabIndex = 2;
            // 
            // label1
            // 
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(573, 3);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(312, 26);
            this.label1.TabIndex = 0;
            this.label1.Text = "PRODUCT LABEL MASTER";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ProductLabelMaster
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1364, 749);
            this.Controls.Add(this.panelItemControls);
            this.Controls.Add(this.panelHeader);
            this.Name = "ProductLabelMaster";
            this.Text = "ProductLabelMaster";
            this.Load += new System.EventHandler(this.ProductLabelMaster_Load);
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.itemsDataGridView)).EndInit();
            this.panelItemControls.ResumeLayout(false);
            this.panelItemControls.PerformLayout();
            this.pnlHeader.ResumeLayout(false);
            this.pnlHeader.PerformLayout();
            this.panelHeader.ResumeLayout(false);
            this.panelHeader.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TextBox txtFieldLabel5;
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
        private System.Windows.Forms.Button btnBack;
        private System.Windows.Forms.Button btnPrevious;
        private System.Windows.Forms.Button btnNext;
        private System.Windows.Forms.DataGridView itemsDataGridView;
        private System.Windows.Forms.Label lblTotalRecord;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Button btnFirst;
        private System.Windows.Forms.Button btnLast;
        private System.Windows.Forms.Button btnClear;
        private System.Windows.Forms.Panel panelItemControls;
        private System.Windows.Forms.Button btnEdit;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Panel panelHeader;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel pnlHeader;
        private System.Windows.Forms.TextBox txtStock;
        private System.Windows.Forms.Label lblBarcode;
        private System.Windows.Forms.Label lblGstRate;
        private System.Windows.Forms.TextBox txtBarcode;
        private System.Windows.Forms.TextBox txtSearchBy;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label lblSearchProduct;
        private System.Windows.Forms.TextBox txtWithoutTax;
        private System.Windows.Forms.Label lblSetPriceLimitMax;
        private System.Windows.Forms.Label lblStock;
        private System.Windows.Forms.TextBox txtMaxPrice;
        private System.Windows.Forms.TextBox txtItemName;
        private System.Windows.Forms.TextBox txtMinPrice;
        private System.Windows.Forms.Label lblSetPriceLimitMin;
        private System.Windows.Forms.Label lblItemName;
        private System.Windows.Forms.Label lblDisLimitMax;
        private System.Windows.Forms.Label lblUom;
        private System.Windows.Forms.TextBox txtDisMax;
        private System.Windows.Forms.ComboBox comprounit;
        private System.Windows.Forms.TextBox txtDismin;
        private System.Windows.Forms.TextBox txtHSNCode;
        private System.Windows.Forms.Label lblDisLimitMin;
        private System.Windows.Forms.Label lblHsnCode;
        private System.Windows.Forms.TextBox txtStocklimit;
        private System.Windows.Forms.TextBox txtWithAllTax;
        private System.Windows.Forms.Label lblSetMinQtyLimit;
        private System.Windows.Forms.Label lblPriceIncludedGst;
        private System.Windows.Forms.Label lblProductDesc;
        private System.Windows.Forms.Label lblPrice;
        private System.Windows.Forms.TextBox txtItemDesc;
        private System.Windows.Forms.Label lblSearchBy;
        private System.Windows.Forms.Label lblGroupName;
        private System.Windows.Forms.Label lblComName;
        private System.Windows.Forms.TextBox cbCompanyName;
        private System.Windows.Forms.TextBox cbGroupName;
        private System.Windows.Forms.TextBox cbSearchBy;
        private System.Windows.Forms.TextBox cbGSTpercent;
        private System.Windows.Forms.Label lblFormHeader;
        private System.Windows.Forms.TextBox txtFormHeader;
        private System.Windows.Forms.Label lblLanguage;
        private System.Windows.Forms.ComboBox cbLanguage;
        private System.Windows.Forms.Button btnRestore;
        private System.Windows.Forms.ComboBox chbOperater1;
        private System.Windows.Forms.ComboBox chbOperator2;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lblF1;
        private System.Windows.Forms.Label lblCalField;
        private System.Windows.Forms.Label lblF2;
        private System.Windows.Forms.Label lblCalField2;
        private System.Windows.Forms.Label lblF3;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label lblActualQty;
        private System.Windows.Forms.ComboBox cbRoundOff;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label lblIncludedGstSalePrice;
        private System.Windows.Forms.TextBox txtIncludedGstSalePrice;
        private System.Windows.Forms.TextBox txtWithoutGstSalePrice;
        private System.Windows.Forms.Label lblWithoutGstSalePrice;
        private System.Windows.Forms.Label lblLocation;
        private System.Windows.Forms.TextBox txtLocation;
        private System.Windows.Forms.TextBox txtMrp;
        private System.Windows.Forms.Label lblMRP;
    }
}
