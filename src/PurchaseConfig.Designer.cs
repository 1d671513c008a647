namespace MelraRia
{
    partial class PurchaseConfig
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
            this.mainPanel = new System.Windows.Forms.Panel();
            this.panelItemControls = new System.Windows.Forms.Panel();
            this.groupBox9 = new System.Windows.Forms.GroupBox();
            this.chbBilldiscount = new System.Windows.Forms.CheckBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.chbShowVoucherNo = new System.Windows.Forms.CheckBox();
            this.cbReportType = new System.Windows.Forms.ComboBox();
            this.chbAddMechanicInBill = new System.Windows.Forms.CheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cbMainMenuDesign = new System.Windows.Forms.ComboBox();
            this.txtBillPreStart = new System.Windows.Forms.TextBox();
            this.chbAddServiceInBill = new System.Windows.Forms.CheckBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.rbtPurVoucher = new System.Windows.Forms.RadioButton();
            this.rbtInvoiceVoucher = new System.Windows.Forms.RadioButton();
            this.txtBillNo = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.chbEnableLTI = new System.Windows.Forms.CheckBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.rbtBillByBarcode = new System.Windows.Forms.RadioButton();
            this.rbtBillByProductName = new System.Windows.Forms.RadioButton();
            this.chbSaleDuplicateProduct = new System.Windows.Forms.CheckBox();
            this.chblogo = new System.Windows.Forms.CheckBox();
            this.chbjuridition = new System.Windows.Forms.CheckBox();
            this.chbprepending = new System.Windows.Forms.CheckBox();
            this.chbpending = new System.Windows.Forms.CheckBox();
            this.chbOpening = new System.Windows.Forms.CheckBox();
            this.chbbankdetails = new System.Windows.Forms.CheckBox();
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.rbtProductWiseDisAmt = new System.Windows.Forms.RadioButton();
            this.rbtProductWiseDisRate = new System.Windows.Forms.RadioButton();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.chbIsMaintainStock = new System.Windows.Forms.CheckBox();
            this.chbPurchaseDuplicateProduct = new System.Windows.Forms.CheckBox();
            this.chbIsAllowedStkInNegative = new System.Windows.Forms.CheckBox();
            this.chbIsAllowedDirectSales = new System.Windows.Forms.CheckBox();
            this.pnlHelp = new System.Windows.Forms.Panel();
            this.lblHelp = new System.Windows.Forms.Label();
            this.btnHelp = new System.Windows.Forms.Button();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.rbtExcludedGst = new System.Windows.Forms.RadioButton();
            this.rbtIncludedGst = new System.Windows.Forms.RadioButton();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.chbShowMrp = new System.Windows.Forms.CheckBox();
            this.chbCalByWholesaleUnit = new System.Windows.Forms.CheckBox();
            this.chbShowSalePrice = new System.Windows.Forms.CheckBox();
            this.chbGstInclusiveAndExclusiveCal = new System.Windows.Forms.CheckBox();
            this.rbtDisplayRetailUnit = new System.Windows.Forms.CheckBox();
            this.rbtDisplayWolesaleUnit = new System.Windows.Forms.CheckBox();
            this.chbProductRateGst = new System.Windows.Forms.CheckBox();
            this.chbUomSizeBycalculation = new System.Windows.Forms.CheckBox();
            this.chbLastPurchasePrice = new System.Windows.Forms.CheckBox();
            this.ChbFreeQtyCalculation = new System.Windows.Forms.CheckBox();
            this.chbShowPoAndProjectLocation = new System.Windows.Forms.CheckBox();
            this.chbShowGrpName = new System.Windows.Forms.CheckBox();
            this.chbShowComName = new System.Windows.Forms.CheckBox();
            this.chbShowItemLocation = new System.Windows.Forms.CheckBox();
            this.chbShowBarcode = new System.Windows.Forms.CheckBox();
            this.chbShowDisPer = new System.Windows.Forms.CheckBox();
            this.chbShowHsnCode = new System.Windows.Forms.CheckBox();
            this.chbShowUom = new System.Windows.Forms.CheckBox();
            this.cbShowItemDesc = new System.Windows.Forms.CheckBox();
            this.chbShowStock = new System.Windows.Forms.CheckBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.txtFieldLabel2 = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.Field1Label = new System.Windows.Forms.Label();
            this.txtFieldLabel6 = new System.Windows.Forms.TextBox();
            this.txtFieldLabel1 = new System.Windows.Forms.TextBox();
            this.txtFieldLabel4 = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.txtFieldLabel3 = new System.Windows.Forms.TextBox();
            this.txtFieldLabel5 = new System.Windows.Forms.TextBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.rbtFinalAmtWise = new System.Windows.Forms.RadioButton();
            this.rbtProductWise = new System.Windows.Forms.RadioButton();
            this.itemsDataGridView = new System.Windows.Forms.DataGridView();
            this.lblpending = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.label22 = new System.Windows.Forms.Label();
            this.cbBillTYpe = new System.Windows.Forms.ComboBox();
            this.mainPanel.SuspendLayout();
            this.panelItemControls.SuspendLayout();
            this.groupBox9.SuspendLayout();
            this.panel1.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox8.SuspendLayout();
            this.groupBox7.SuspendLayout();
            this.pnlHelp.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.itemsDataGridView)).BeginInit();
            this.lblpending.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnEdit
            // 
            this.btnEdit.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnEdit.BackColor = System.Drawing.Color.Teal;
            this.btnEdit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnEdit.Font = new System.Drawing.Font("Microsoft Sans Serif", 12.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnEdit.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnEdit.Location = new System.Drawing.Point(432, 323);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new System.Drawing.Size(155, 28);
            this.btnEdit.TabIndex = 26;
            this.btnEdit.Text = "&SUBMIT";
            this.btnEdit.UseVisualStyleBackColor = false;
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // btnClear
            // 
            this.btnClear.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnClear.BackColor = System.Drawing.Color.Teal;
            this.btnClear.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClear.Font = new System.Drawing.Font("Microsoft Sans Serif", 12.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClear.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.btnClear.Location = new System.Drawing.Point(628, 323);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(155, 28);
            this.btnClear.TabIndex = 27;
            this.btnClear.Text = "&CLEAR";
            this.btnClear.UseVisualStyleBackColor = false;
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // mainPanel
            // 
            this.mainPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.mainPanel.BackColor = System.Drawing.Color.White;
            this.mainPanel.Controls.Add(this.panelItemControls);
            this.mainPanel.Controls.Add(this.lblpending);
            this.mainPanel.Location = new System.Drawing.Point(0, 0);
            this.mainPanel.Name = "mainPanel";
            this.mainPanel.Size = new System.Drawing.Size(1354, 733);
            this.mainPanel.TabIndex = 0;
            // 
            // panelItemControls
            // 
            this.panelItemControls.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelItemControls.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panelItemControls.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelItemControls.Controls.Add(this.groupBox9);
            this.panelItemControls.Controls.Add(this.panel1);
            this.panelItemControls.Controls.Add(this.groupBox8);
            this.panelItemControls.Controls.Add(this.groupBox7);
            this.panelItemControls.Controls.Add(this.pnlHelp);
            this.panelItemControls.Controls.Add(this.btnHelp);
            this.panelItemControls.Controls.Add(this.groupBox6);
            this.panelItemControls.Controls.Add(this.groupBox5);
            this.panelItemControls.Controls.Add(this.groupBox4);
            this.panelItemControls.Controls.Add(this.groupBox2);
            this.panelItemControls.Controls.Add(this.itemsDataGridView);
            this.panelItemControls.Controls.Add(this.btnClear);
            this.panelItemControls.Controls.Add(this.btnEdit);
            this.panelItemControls.Location = new System.Drawing.Point(22, 34);
            this.panelItemControls.Name = "panelItemControls";
            this.panelItemControls.Size = new System.Drawing.Size(1303, 720);
            this.panelItemControls.TabIndex = 0;
            // 
            // groupBox9
            // 
            this.groupBox9.Controls.Add(this.chbBilldiscount);
            this.groupBox9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox9.Location = new System.Drawing.Point(203, 185);
            this.groupBox9.Name = "groupBox9";
            this.groupBox9.Size = new System.Drawing.Size(1019, 25);
            this.groupBox9.TabIndex = 94;
            this.groupBox9.TabStop = false;
            this.groupBox9.Text = "Purchase Setting";
            // 
            // chbBilldiscount
            // 
            this.chbBilldiscount.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.chbBilldiscount.AutoSize = true;
            this.chbBilldiscount.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chbBilldiscount.Location = new System.Drawing.Point(174, 8);
            this.chbBilldiscount.Name = "chbBilldiscount";
            this.chbBilldiscount.Size = new System.Drawing.Size(177, 17);
            this.chbBilldiscount.TabIndex = 14;
            this.chbBilldiscount.Text = "BILL DISCOUNT AMOUNT";
            this.chbBilldiscount.UseVisualStyleBackColor = true;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.chbShowVoucherNo);
            this.panel1.Controls.Add(this.cbReportType);
            this.panel1.Controls.Add(this.chbAddMechanicInBill);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.cbMainMenuDesign);
            this.panel1.Controls.Add(this.txtBillPreStart);
            this.panel1.Controls.Add(this.chbAddServiceInBill);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.groupBox3);
            this.panel1.Controls.Add(this.txtBillNo);
            this.panel1.Controls.Add(this.label10);
            this.panel1.Controls.Add(this.chbEnableLTI);
            this.panel1.Controls.Add(this.groupBox1);
            this.panel1.Controls.Add(this.chbSaleDuplicateProduct);
            this.panel1.Controls.Add(this.chblogo);
            this.panel1.Controls.Add(this.chbjuridition);
            this.panel1.Controls.Add(this.chbprepending);
            this.panel1.Controls.Add(this.chbpending);
            this.panel1.Controls.Add(this.chbOpening);
            this.panel1.Controls.Add(this.chbbankdetails);
            this.panel1.Location = new System.Drawing.Point(22, 551);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(127, 186);
            this.panel1.TabIndex = 81;
            this.panel1.Visible = false;
            // 
            // chbShowVoucherNo
            // 
            this.chbShowVoucherNo.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.chbShowVoucherNo.AutoSize = true;
            this.chbShowVoucherNo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chbShowVoucherNo.Location = new System.Drawing.Point(280, 52);
            this.chbShowVoucherNo.Name = "chbShowVoucherNo";
            this.chbShowVoucherNo.Size = new System.Drawing.Size(146, 17);
            this.chbShowVoucherNo.TabIndex = 82;
            this.chbShowVoucherNo.Text = "SHOW VOUCHERNO";
            this.chbShowVoucherNo.UseVisualStyleBackColor = true;
            // 
            // cbReportType
            // 
            this.cbReportType.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.cbReportType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbReportType.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbReportType.Items.AddRange(new object[] {
            "SIMPLE FORMAT",
            "STANDARD FORMAT",
            "TRANSPORT FORMAT",
            "A5 HORIZONTAL",
            "A5 VERTICAL"});
            this.cbReportType.Location = new System.Drawing.Point(313, 152);
            this.cbReportType.Name = "cbReportType";
            this.cbReportType.Size = new System.Drawing.Size(184, 24);
            this.cbReportType.TabIndex = 86;
            // 
            // chbAddMechanicInBill
            // 
            this.chbAddMechanicInBill.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.chbAddMechanicInBill.AutoSize = true;
            this.chbAddMechanicInBill.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chbAddMechanicInBill.Location = new System.Drawing.Point(280, 77);
            this.chbAddMechanicInBill.Name = "chbAddMechanicInBill";
            this.chbAddMechanicInBill.Size = new System.Drawing.Size(167, 17);
            this.chbAddMechanicInBill.TabIndex = 23;
            this.chbAddMechanicInBill.Text = "ADD MECHANIC IN BILL";
            this.chbAddMechanicInBill.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            this.label2.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(215, 156);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(88, 13);
            this.label2.TabIndex = 87;
            this.label2.Text = "BILL FORMAT";
            // 
            // cbMainMenuDesign
            // 
            this.cbMainMenuDesign.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.cbMainMenuDesign.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbMainMenuDesign.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbMainMenuDesign.Items.AddRange(new object[] {
            "HORIZONTAL ONLY",
            "VERTICAL ONLY",
            "BOTH"});
            this.cbMainMenuDesign.Location = new System.Drawing.Point(-101, 8);
            this.cbMainMenuDesign.Name = "cbMainMenuDesign";
            this.cbMainMenuDesign.Size = new System.Drawing.Size(184, 24);
            this.cbMainMenuDesign.TabIndex = 79;
            // 
            // txtBillPreStart
            // 
            this.txtBillPreStart.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.txtBillPreStart.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtBillPreStart.Location = new System.Drawing.Point(-243, 151);
            this.txtBillPreStart.MaxLength = 250;
            this.txtBillPreStart.Name = "txtBillPreStart";
            this.txtBillPreStart.Size = new System.Drawing.Size(195, 22);
            this.txtBillPreStart.TabIndex = 82;
            // 
            // chbAddServiceInBill
            // 
            this.chbAddServiceInBill.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.chbAddServiceInBill.AutoSize = true;
            this.chbAddServiceInBill.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chbAddServiceInBill.Location = new System.Drawing.Point(89, 77);
            this.chbAddServiceInBill.Name = "chbAddServiceInBill";
            this.chbAddServiceInBill.Size = new System.Drawing.Size(156, 17);
            this.chbAddServiceInBill.TabIndex = 24;
            this.chbAddServiceInBill.Text = "ADD SERVICE IN BILL";
            this.chbAddServiceInBill.UseVisualStyleBackColor = true;
            // 
            // label5
            // 
            this.label5.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label5.AutoSize = true;
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(-407, 156);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(158, 13);
            this.label5.TabIndex = 83;
            this.label5.Text = "BILL PRE START STRING";
            // 
            // label3
            // 
            this.label3.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(-47, 156);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(55, 13);
            this.label3.TabIndex = 84;
            this.label3.Text = "BILL NO";
            // 
            // groupBox3
            // 
            this.groupBox3.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.groupBox3.Controls.Add(this.rbtPurVoucher);
            this.groupBox3.Controls.Add(this.rbtInvoiceVoucher);
            this.groupBox3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox3.Location = new System.Drawing.Point(-46, 103);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(311, 50);
            this.groupBox3.TabIndex = 25;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "VOUCHER BY";
            // 
            // rbtPurVoucher
            // 
            this.rbtPurVoucher.AutoSize = true;
            this.rbtPurVoucher.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbtPurVoucher.Location = new System.Drawing.Point(152, 21);
            this.rbtPurVoucher.Name = "rbtPurVoucher";
            this.rbtPurVoucher.Size = new System.Drawing.Size(156, 17);
            this.rbtPurVoucher.TabIndex = 1;
            this.rbtPurVoucher.TabStop = true;
            this.rbtPurVoucher.Text = "PURCHASE VOUCHER";
            this.rbtPurVoucher.UseVisualStyleBackColor = true;
            // 
            // rbtInvoiceVoucher
            // 
            this.rbtInvoiceVoucher.AutoSize = true;
            this.rbtInvoiceVoucher.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbtInvoiceVoucher.Location = new System.Drawing.Point(7, 20);
            this.rbtInvoiceVoucher.Name = "rbtInvoiceVoucher";
            this.rbtInvoiceVoucher.Size = new System.Drawing.Size(139, 17);
            this.rbtInvoiceVoucher.TabIndex = 0;
            this.rbtInvoiceVoucher.TabStop = true;
            this.rbtInvoiceVoucher.Text = "INVOICE VOUCHER";
            this.rbtInvoiceVoucher.UseVisualStyleBackColor = true;
            // 
            // txtBillNo
            // 
            this.txtBillNo.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.txtBillNo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtBillNo.Location = new System.Drawing.Point(14, 151);
            this.txtBillNo.MaxLength = 250;
            this.txtBillNo.Name = "txtBillNo";
            this.txtBillNo.Size = new System.Drawing.Size(195, 22);
            this.txtBillNo.TabIndex = 85;
            // 
            // label10
            // 
            this.label10.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label10.Location = new System.Drawing.Point(-236, 13);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(129, 13);
            this.label10.TabIndex = 80;
            this.label10.Text = "MAIN MENU DESIGN";
            // 
            // chbEnableLTI
            // 
            this.chbEnableLTI.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.chbEnableLTI.AutoSize = true;
            this.chbEnableLTI.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chbEnableLTI.Location = new System.Drawing.Point(-64, 77);
            this.chbEnableLTI.Name = "chbEnableLTI";
            this.chbEnableLTI.Size = new System.Drawing.Size(97, 17);
            this.chbEnableLTI.TabIndex = 25;
            this.chbEnableLTI.Text = "ENABLE LTI";
            this.chbEnableLTI.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.groupBox1.Controls.Add(this.rbtBillByBarcode);
            this.groupBox1.Controls.Add(this.rbtBillByProductName);
            this.groupBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox1.Location = new System.Drawing.Point(-367, 103);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(301, 50);
            this.groupBox1.TabIndex = 24;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "BILLING BY";
            // 
            // rbtBillByBarcode
            // 
            this.rbtBillByBarcode.AutoSize = true;
            this.rbtBillByBarcode.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbtBillByBarcode.Location = new System.Drawing.Point(202, 20);
            this.rbtBillByBarcode.Name = "rbtBillByBarcode";
            this.rbtBillByBarcode.Size = new System.Drawing.Size(84, 17);
            this.rbtBillByBarcode.TabIndex = 1;
            this.rbtBillByBarcode.TabStop = true;
            this.rbtBillByBarcode.Text = "BARCODE";
            this.rbtBillByBarcode.UseVisualStyleBackColor = true;
            // 
            // rbtBillByProductName
            // 
            this.rbtBillByProductName.AutoSize = true;
            this.rbtBillByProductName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbtBillByProductName.Location = new System.Drawing.Point(68, 20);
            this.rbtBillByProductName.Name = "rbtBillByProductName";
            this.rbtBillByProductName.Size = new System.Drawing.Size(124, 17);
            this.rbtBillByProductName.TabIndex = 0;
            this.rbtBillByProductName.TabStop = true;
            this.rbtBillByProductName.Text = "PRODUCT NAME";
            this.rbtBillByProductName.UseVisualStyleBackColor = true;
            // 
            // chbSaleDuplicateProduct
            // 
            this.chbSaleDuplicateProduct.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.chbSaleDuplicateProduct.AutoSize = true;
            this.chbSaleDuplicateProduct.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chbSaleDuplicateProduct.Location = new System.Drawing.Point(-355, 80);
            this.chbSaleDuplicateProduct.Name = "chbSaleDuplicateProduct";
            this.chbSaleDuplicateProduct.Size = new System.Drawing.Size(262, 17);
            this.chbSaleDuplicateProduct.TabIndex = 22;
            this.chbSaleDuplicateProduct.Text = "SALE ALLOWED DUPLICATE PRODUCT ";
            this.chbSaleDuplicateProduct.UseVisualStyleBackColor = true;
            // 
            // chblogo
            // 
            this.chblogo.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.chblogo.AutoSize = true;
            this.chblogo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chblogo.Location = new System.Drawing.Point(90, 54);
            this.chblogo.Name = "chblogo";
            this.chblogo.Size = new System.Drawing.Size(60, 17);
            this.chblogo.TabIndex = 16;
            this.chblogo.Text = "LOGO";
            this.chblogo.UseVisualStyleBackColor = true;
            // 
            // chbjuridition
            // 
            this.chbjuridition.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.chbjuridition.AutoSize = true;
            this.chbjuridition.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chbjuridition.Location = new System.Drawing.Point(-63, 54);
            this.chbjuridition.Name = "chbjuridition";
            this.chbjuridition.Size = new System.Drawing.Size(113, 17);
            this.chbjuridition.TabIndex = 15;
            this.chbjuridition.Text = "JURISDICTION";
            this.chbjuridition.UseVisualStyleBackColor = true;
            // 
            // chbprepending
            // 
            this.chbprepending.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.chbprepending.AutoSize = true;
            this.chbprepending.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chbprepending.Location = new System.Drawing.Point(281, 29);
            this.chbprepending.Name = "chbprepending";
            this.chbprepending.Size = new System.Drawing.Size(168, 17);
            this.chbprepending.TabIndex = 13;
            this.chbprepending.Text = "PRE PENDING AMOUNT";
            this.chbprepending.UseVisualStyleBackColor = true;
            // 
            // chbpending
            // 
            this.chbpending.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.chbpending.AutoSize = true;
            this.chbpending.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chbpending.Location = new System.Drawing.Point(90, 31);
            this.chbpending.Name = "chbpending";
            this.chbpending.Size = new System.Drawing.Size(139, 17);
            this.chbpending.TabIndex = 12;
            this.chbpending.Text = "PENDING AMOUNT";
            this.chbpending.UseVisualStyleBackColor = true;
            // 
            // chbOpening
            // 
            this.chbOpening.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.chbOpening.AutoSize = true;
            this.chbOpening.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chbOpening.Location = new System.Drawing.Point(-63, 31);
            this.chbOpening.Name = "chbOpening";
            this.chbOpening.Size = new System.Drawing.Size(142, 17);
            this.chbOpening.TabIndex = 11;
            this.chbOpening.Text = "OPENING BALANCE";
            this.chbOpening.UseVisualStyleBackColor = true;
            // 
            // chbbankdetails
            // 
            this.chbbankdetails.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.chbbankdetails.AutoSize = true;
            this.chbbankdetails.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chbbankdetails.Location = new System.Drawing.Point(-322, 29);
            this.chbbankdetails.Name = "chbbankdetails";
            this.chbbankdetails.Size = new System.Drawing.Size(115, 17);
            this.chbbankdetails.TabIndex = 10;
            this.chbbankdetails.Text = "BANK DETAILS";
            this.chbbankdetails.UseVisualStyleBackColor = true;
            // 
            // groupBox8
            // 
            this.groupBox8.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.groupBox8.Controls.Add(this.rbtProductWiseDisAmt);
            this.groupBox8.Controls.Add(this.rbtProductWiseDisRate);
            this.groupBox8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox8.Location = new System.Drawing.Point(827, 274);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Size = new System.Drawing.Size(333, 43);
            this.groupBox8.TabIndex = 24;
            this.groupBox8.TabStop = false;
            this.groupBox8.Text = "Discount Calculation By Rate and Amount";
            // 
            // rbtProductWiseDisAmt
            // 
            this.rbtProductWiseDisAmt.AutoSize = true;
            this.rbtProductWiseDisAmt.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbtProductWiseDisAmt.Location = new System.Drawing.Point(150, 20);
            this.rbtProductWiseDisAmt.Name = "rbtProductWiseDisAmt";
            this.rbtProductWiseDisAmt.Size = new System.Drawing.Size(146, 17);
            this.rbtProductWiseDisAmt.TabIndex = 1;
            this.rbtProductWiseDisAmt.TabStop = true;
            this.rbtProductWiseDisAmt.Text = "DISCOUNT AMOUNT";
            this.rbtProductWiseDisAmt.UseVisualStyleBackColor = true;
            // 
            // rbtProductWiseDisRate
            // 
            this.rbtProductWiseDisRate.AutoSize = true;
            this.rbtProductWiseDisRate.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbtProductWiseDisRate.Location = new System.Drawing.Point(15, 20);
            this.rbtProductWiseDisRate.Name = "rbtProductWiseDisRate";
            this.rbtProductWiseDisRate.Size = new System.Drawing.Size(126, 17);
            this.rbtProductWiseDisRate.TabIndex = 0;
            this.rbtProductWiseDisRate.TabStop = true;
            this.rbtProductWiseDisRate.Text = "DISCOUNT RATE";
            this.rbtProductWiseDisRate.UseVisualStyleBackColor = true;
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.chbIsMaintainStock);
            this.groupBox7.Controls.Add(this.chbPurchaseDuplicateProduct);
            this.groupBox7.Controls.Add(this.chbIsAllowedStkInNegative);
            this.groupBox7.Controls.Add(this.chbIsAllowedDirectSales);
            this.groupBox7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox7.Location = new System.Drawing.Point(207, 6);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(865, 52);
            this.groupBox7.TabIndex = 203;
            this.groupBox7.TabStop = false;
            this.groupBox7.Text = "STOCKSETTING";
            // 
            // chbIsMaintainStock
            // 
            this.chbIsMaintainStock.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.chbIsMaintainStock.AutoSize = true;
            this.chbIsMaintainStock.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chbIsMaintainStock.Location = new System.Drawing.Point(13, 24);
            this.chbIsMaintainStock.Name = "chbIsMaintainStock";
            this.chbIsMaintainStock.Size = new System.Drawing.Size(131, 17);
            this.chbIsMaintainStock.TabIndex = 12;
            this.chbIsMaintainStock.Text = "MAINTAIN STOCK";
            this.chbIsMaintainStock.UseVisualStyleBackColor = true;
            // 
            // chbPurchaseDuplicateProduct
            // 
            this.chbPurchaseDuplicateProduct.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.chbPurchaseDuplicateProduct.AutoSize = true;
            this.chbPurchaseDuplicateProduct.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chbPurchaseDuplicateProduct.Location = new System.Drawing.Point(557, 22);
            this.chbPurchaseDuplicateProduct.Name = "chbPurchaseDuplicateProduct";
            this.chbPurchaseDuplicateProduct.Size = new System.Drawing.Size(302, 17);
            this.chbPurchaseDuplicateProduct.TabIndex = 10;
            this.chbPurchaseDuplicateProduct.Text = "PURCHASE ALLOWED DUPLICATE PRODUCT  ";
            this.chbPurchaseDuplicateProduct.UseVisualStyleBackColor = true;
            // 
            // chbIsAllowedStkInNegative
            // 
            this.chbIsAllowedStkInNegative.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.chbIsAllowedStkInNegative.AutoSize = true;
            this.chbIsAllowedStkInNegative.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chbIsAllowedStkInNegative.Location = new System.Drawing.Point(161, 23);
            this.chbIsAllowedStkInNegative.Name = "chbIsAllowedStkInNegative";
            this.chbIsAllowedStkInNegative.Size = new System.Drawing.Size(192, 17);
            this.chbIsAllowedStkInNegative.TabIndex = 13;
            this.chbIsAllowedStkInNegative.Text = "STOCK ALLOWED IN MINUS";
            this.chbIsAllowedStkInNegative.UseVisualStyleBackColor = true;
            // 
            // chbIsAllowedDirectSales
            // 
            this.chbIsAllowedDirectSales.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.chbIsAllowedDirectSales.AutoSize = true;
            this.chbIsAllowedDirectSales.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chbIsAllowedDirectSales.Location = new System.Drawing.Point(372, 22);
            this.chbIsAllowedDirectSales.Name = "chbIsAllowedDirectSales";
            this.chbIsAllowedDirectSales.Size = new System.Drawing.Size(179, 17);
            this.chbIsAllowedDirectSales.TabIndex = 14;
            this.chbIsAllowedDirectSales.Text = "ALLOWED DIRECT SALES";
            this.chbIsAllowedDirectSales.UseVisualStyleBackColor = true;
            // 
            // pnlHelp
            // 
            this.pnlHelp.AutoScroll = true;
            this.pnlHelp.Controls.Add(this.lblHelp);
            this.pnlHelp.Location = new System.Drawing.Point(203, 378);
            this.pnlHelp.Name = "pnlHelp";
            this.pnlHelp.Size = new System.Drawing.Size(920, 332);
            this.pnlHelp.TabIndex = 202;
            this.pnlHelp.MouseLeave += new System.EventHandler(this.pnlHelp_MouseLeave);
            // 
            // lblHelp
            // 
            this.lblHelp.AutoSize = true;
            this.lblHelp.Location = new System.Drawing.Point(7, 4);
            this.lblHelp.Name = "lblHelp";
            this.lblHelp.Size = new System.Drawing.Size(41, 13);
            this.lblHelp.TabIndex = 0;
            this.lblHelp.Text = "label12";
            // 
            // btnHelp
            // 
            this.btnHelp.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnHelp.BackColor = System.Drawing.Color.Teal;
            this.btnHelp.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnHelp.Font = new System.Drawing.Font("Microsoft Sans Serif", 12.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnHelp.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnHelp.Location = new System.Drawing.Point(812, 323);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Size = new System.Drawing.Size(97, 28);
            this.btnHelp.TabIndex = 82;
            this.btnHelp.Text = "&HELP";
            this.btnHelp.UseVisualStyleBackColor = false;
            this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
            this.btnHelp.MouseHover += new System.EventHandler(this.btnHelp_MouseHover);
            // 
            // groupBox6
            // 
            this.groupBox6.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.groupBox6.Controls.Add(this.rbtExcludedGst);
            this.groupBox6.Controls.Add(this.rbtIncludedGst);
            this.groupBox6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox6.Location = new System.Drawing.Point(502, 272);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(312, 43);
            this.groupBox6.TabIndex = 25;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "Item Price GST Calculation";
            // 
            // rbtExcludedGst
            // 
            this.rbtExcludedGst.AutoSize = true;
            this.rbtExcludedGst.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbtExcludedGst.Location = new System.Drawing.Point(187, 20);
            this.rbtExcludedGst.Name = "rbtExcludedGst";
            this.rbtExcludedGst.Size = new System.Drawing.Size(120, 17);
            this.rbtExcludedGst.TabIndex = 1;
            this.rbtExcludedGst.TabStop = true;
            this.rbtExcludedGst.Text = "EXCLUDED GST";
            this.rbtExcludedGst.UseVisualStyleBackColor = true;
            // 
            // rbtIncludedGst
            // 
            this.rbtIncludedGst.AutoSize = true;
            this.rbtIncludedGst.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbtIncludedGst.Location = new System.Drawing.Point(59, 19);
            this.rbtIncludedGst.Name = "rbtIncludedGst";
            this.rbtIncludedGst.Size = new System.Drawing.Size(117, 17);
            this.rbtIncludedGst.TabIndex = 0;
            this.rbtIncludedGst.TabStop = true;
            this.rbtIncludedGst.Text = "INCLUDED GST";
            this.rbtIncludedGst.UseVisualStyleBackColor = true;
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.label22);
            this.groupBox5.Controls.Add(this.chbShowMrp);
            this.groupBox5.Controls.Add(this.cbBillTYpe);
            this.groupBox5.Controls.Add(this.chbCalByWholesaleUnit);
            this.groupBox5.Controls.Add(this.chbShowSalePrice);
            this.groupBox5.Controls.Add(this.chbGstInclusiveAndExclusiveCal);
            this.groupBox5.Controls.Add(this.rbtDisplayRetailUnit);
            this.groupBox5.Controls.Add(this.rbtDisplayWolesaleUnit);
            this.groupBox5.Controls.Add(this.chbProductRateGst);
            this.groupBox5.Controls.Add(this.chbUomSizeBycalculation);
            this.groupBox5.Controls.Add(this.chbLastPurchasePrice);
            this.groupBox5.Controls.Add(this.ChbFreeQtyCalculation);
            this.groupBox5.Controls.Add(this.chbShowPoAndProjectLocation);
            this.groupBox5.Controls.Add(this.chbShowGrpName);
            this.groupBox5.Controls.Add(this.chbShowComName);
            this.groupBox5.Controls.Add(this.chbShowItemLocation);
            this.groupBox5.Controls.Add(this.chbShowBarcode);
            this.groupBox5.Controls.Add(this.chbShowDisPer);
            this.groupBox5.Controls.Add(this.chbShowHsnCode);
            this.groupBox5.Controls.Add(this.chbShowUom);
            this.groupBox5.Controls.Add(this.cbShowItemDesc);
            this.groupBox5.Controls.Add(this.chbShowStock);
            this.groupBox5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox5.Location = new System.Drawing.Point(204, 57);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(1019, 126);
            this.groupBox5.TabIndex = 78;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "Grid Column";
            // 
            // chbShowMrp
            // 
            this.chbShowMrp.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.chbShowMrp.AutoSize = true;
            this.chbShowMrp.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chbShowMrp.Location = new System.Drawing.Point(172, 105);
            this.chbShowMrp.Name = "chbShowMrp";
            this.chbShowMrp.Size = new System.Drawing.Size(95, 17);
            this.chbShowMrp.TabIndex = 95;
            this.chbShowMrp.Text = "SHOW MRP";
            this.chbShowMrp.UseVisualStyleBackColor = true;
            // 
            // chbCalByWholesaleUnit
            // 
            this.chbCalByWholesaleUnit.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.chbCalByWholesaleUnit.AutoSize = true;
            this.chbCalByWholesaleUnit.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chbCalByWholesaleUnit.Location = new System.Drawing.Point(741, 105);
            this.chbCalByWholesaleUnit.Name = "chbCalByWholesaleUnit";
            this.chbCalByWholesaleUnit.Size = new System.Drawing.Size(246, 17);
            this.chbCalByWholesaleUnit.TabIndex = 28;
            this.chbCalByWholesaleUnit.Text = "CALCULATION BY WHOLESALE UMIT";
            this.chbCalByWholesaleUnit.UseVisualStyleBackColor = true;
            this.chbCalByWholesaleUnit.Visible = false;
            // 
            // chbShowSalePrice
            // 
            this.chbShowSalePrice.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.chbShowSalePrice.AutoSize = true;
            this.chbShowSalePrice.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chbShowSalePrice.Location = new System.Drawing.Point(15, 105);
            this.chbShowSalePrice.Name = "chbShowSalePrice";
            this.chbShowSalePrice.Size = new System.Drawing.Size(136, 17);
            this.chbShowSalePrice.TabIndex = 94;
            this.chbShowSalePrice.Text = "SHOW SALEPRICE";
            this.chbShowSalePrice.UseVisualStyleBackColor = true;
            // 
            // chbGstInclusiveAndExclusiveCal
            // 
            this.chbGstInclusiveAndExclusiveCal.AutoSize = true;
            this.chbGstInclusiveAndExclusiveCal.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chbGstInclusiveAndExclusiveCal.Location = new System.Drawing.Point(173, 80);
            this.chbGstInclusiveAndExclusiveCal.Name = "chbGstInclusiveAndExclusiveCal";
            this.chbGstInclusiveAndExclusiveCal.Size = new System.Drawing.Size(381, 19);
            this.chbGstInclusiveAndExclusiveCal.TabIndex = 93;
            this.chbGstInclusiveAndExclusiveCal.Text = "PRODUCT WISE INCLUSIVE AND EXCLUSIVE GST CALCULATION";
            this.chbGstInclusiveAndExclusiveCal.UseVisualStyleBackColor = true;
            // 
            // rbtDisplayRetailUnit
            // 
            this.rbtDisplayRetailUnit.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.rbtDisplayRetailUnit.AutoSize = true;
            this.rbtDisplayRetailUnit.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbtDisplayRetailUnit.Location = new System.Drawing.Point(741, 82);
            this.rbtDisplayRetailUnit.Name = "rbtDisplayRetailUnit";
            this.rbtDisplayRetailUnit.Size = new System.Drawing.Size(137, 17);
            this.rbtDisplayRetailUnit.TabIndex = 31;
            this.rbtDisplayRetailUnit.Text = "ONLY RETAILUNIT";
            this.rbtDisplayRetailUnit.UseVisualStyleBackColor = true;
            this.rbtDisplayRetailUnit.CheckedChanged += new System.EventHandler(this.rbtDisplayRetailUnit_CheckedChanged);
            // 
            // rbtDisplayWolesaleUnit
            // 
            this.rbtDisplayWolesaleUnit.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.rbtDisplayWolesaleUnit.AutoSize = true;
            this.rbtDisplayWolesaleUnit.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbtDisplayWolesaleUnit.Location = new System.Drawing.Point(741, 60);
            this.rbtDisplayWolesaleUnit.Name = "rbtDisplayWolesaleUnit";
            this.rbtDisplayWolesaleUnit.Size = new System.Drawing.Size(173, 17);
            this.rbtDisplayWolesaleUnit.TabIndex = 30;
            this.rbtDisplayWolesaleUnit.Text = "ONLY WHOLESALEUNIT ";
            this.rbtDisplayWolesaleUnit.UseVisualStyleBackColor = true;
            this.rbtDisplayWolesaleUnit.CheckedChanged += new System.EventHandler(this.rbtDisplayWolesaleUnit_CheckedChanged);
            // 
            // chbProductRateGst
            // 
            this.chbProductRateGst.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.chbProductRateGst.AutoSize = true;
            this.chbProductRateGst.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chbProductRateGst.Location = new System.Drawing.Point(15, 81);
            this.chbProductRateGst.Name = "chbProductRateGst";
            this.chbProductRateGst.Size = new System.Drawing.Size(152, 17);
            this.chbProductRateGst.TabIndex = 29;
            this.chbProductRateGst.Text = "PRODUCT RATE GST";
            this.chbProductRateGst.UseVisualStyleBackColor = true;
            // 
            // chbUomSizeBycalculation
            // 
            this.chbUomSizeBycalculation.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.chbUomSizeBycalculation.AutoSize = true;
            this.chbUomSizeBycalculation.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chbUomSizeBycalculation.Location = new System.Drawing.Point(741, 38);
            this.chbUomSizeBycalculation.Name = "chbUomSizeBycalculation";
            this.chbUomSizeBycalculation.Size = new System.Drawing.Size(225, 17);
            this.chbUomSizeBycalculation.TabIndex = 27;
            this.chbUomSizeBycalculation.Text = "WHOLESALE UNIT CALCULATION";
            this.chbUomSizeBycalculation.UseVisualStyleBackColor = true;
            // 
            // chbLastPurchasePrice
            // 
            this.chbLastPurchasePrice.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.chbLastPurchasePrice.AutoSize = true;
            this.chbLastPurchasePrice.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chbLastPurchasePrice.Location = new System.Drawing.Point(566, 59);
            this.chbLastPurchasePrice.Name = "chbLastPurchasePrice";
            this.chbLastPurchasePrice.Size = new System.Drawing.Size(169, 17);
            this.chbLastPurchasePrice.TabIndex = 26;
            this.chbLastPurchasePrice.Text = "LAST PURCHASE PRICE";
            this.chbLastPurchasePrice.UseVisualStyleBackColor = true;
            // 
            // ChbFreeQtyCalculation
            // 
            this.ChbFreeQtyCalculation.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.ChbFreeQtyCalculation.AutoSize = true;
            this.ChbFreeQtyCalculation.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ChbFreeQtyCalculation.Location = new System.Drawing.Point(384, 59);
            this.ChbFreeQtyCalculation.Name = "ChbFreeQtyCalculation";
            this.ChbFreeQtyCalculation.Size = new System.Drawing.Size(176, 17);
            this.ChbFreeQtyCalculation.TabIndex = 25;
            this.ChbFreeQtyCalculation.Text = "FREE QTY CALCULATION";
            this.ChbFreeQtyCalculation.UseVisualStyleBackColor = true;
            // 
            // chbShowPoAndProjectLocation
            // 
            this.chbShowPoAndProjectLocation.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.chbShowPoAndProjectLocation.AutoSize = true;
            this.chbShowPoAndProjectLocation.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chbShowPoAndProjectLocation.Location = new System.Drawing.Point(16, 60);
            this.chbShowPoAndProjectLocation.Name = "chbShowPoAndProjectLocation";
            this.chbShowPoAndProjectLocation.Size = new System.Drawing.Size(343, 17);
            this.chbShowPoAndProjectLocation.TabIndex = 24;
            this.chbShowPoAndProjectLocation.Text = "SHOW  PURCHASE ORDER AND PROJECT LOCATION";
            this.chbShowPoAndProjectLocation.UseVisualStyleBackColor = true;
            // 
            // chbShowGrpName
            // 
            this.chbShowGrpName.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.chbShowGrpName.AutoSize = true;
            this.chbShowGrpName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chbShowGrpName.Location = new System.Drawing.Point(566, 36);
            this.chbShowGrpName.Name = "chbShowGrpName";
            this.chbShowGrpName.Size = new System.Drawing.Size(151, 17);
            this.chbShowGrpName.TabIndex = 23;
            this.chbShowGrpName.Text = "SHOW GROUP NAME";
            this.chbShowGrpName.UseVisualStyleBackColor = true;
            // 
            // chbShowComName
            // 
            this.chbShowComName.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.chbShowComName.AutoSize = true;
            this.chbShowComName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chbShowComName.Location = new System.Drawing.Point(384, 36);
            this.chbShowComName.Name = "chbShowComName";
            this.chbShowComName.Size = new System.Drawing.Size(167, 17);
            this.chbShowComName.TabIndex = 22;
            this.chbShowComName.Text = "SHOW COMPANY NAME";
            this.chbShowComName.UseVisualStyleBackColor = true;
            // 
            // chbShowItemLocation
            // 
            this.chbShowItemLocation.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.chbShowItemLocation.AutoSize = true;
            this.chbShowItemLocation.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chbShowItemLocation.Location = new System.Drawing.Point(173, 38);
            this.chbShowItemLocation.Name = "chbShowItemLocation";
            this.chbShowItemLocation.Size = new System.Drawing.Size(164, 17);
            this.chbShowItemLocation.TabIndex = 21;
            this.chbShowItemLocation.Text = "SHOW ITEM LOCATION";
            this.chbShowItemLocation.UseVisualStyleBackColor = true;
            // 
            // chbShowBarcode
            // 
            this.chbShowBarcode.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.chbShowBarcode.AutoSize = true;
            this.chbShowBarcode.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chbShowBarcode.Location = new System.Drawing.Point(16, 38);
            this.chbShowBarcode.Name = "chbShowBarcode";
            this.chbShowBarcode.Size = new System.Drawing.Size(127, 17);
            this.chbShowBarcode.TabIndex = 20;
            this.chbShowBarcode.Text = "SHOW BARCODE";
            this.chbShowBarcode.UseVisualStyleBackColor = true;
            // 
            // chbShowDisPer
            // 
            this.chbShowDisPer.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.chbShowDisPer.AutoSize = true;
            this.chbShowDisPer.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chbShowDisPer.Location = new System.Drawing.Point(16, 15);
            this.chbShowDisPer.Name = "chbShowDisPer";
            this.chbShowDisPer.Size = new System.Drawing.Size(132, 17);
            this.chbShowDisPer.TabIndex = 15;
            this.chbShowDisPer.Text = "SHOW DISCOUNT";
            this.chbShowDisPer.UseVisualStyleBackColor = true;
            // 
            // chbShowHsnCode
            // 
            this.chbShowHsnCode.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.chbShowHsnCode.AutoSize = true;
            this.chbShowHsnCode.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chbShowHsnCode.Location = new System.Drawing.Point(384, 15);
            this.chbShowHsnCode.Name = "chbShowHsnCode";
            this.chbShowHsnCode.Size = new System.Drawing.Size(128, 17);
            this.chbShowHsnCode.TabIndex = 16;
            this.chbShowHsnCode.Text = "SHOW HSNCODE";
            this.chbShowHsnCode.UseVisualStyleBackColor = true;
            // 
            // chbShowUom
            // 
            this.chbShowUom.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.chbShowUom.AutoSize = true;
            this.chbShowUom.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chbShowUom.Location = new System.Drawing.Point(566, 13);
            this.chbShowUom.Name = "chbShowUom";
            this.chbShowUom.Size = new System.Drawing.Size(96, 17);
            this.chbShowUom.TabIndex = 17;
            this.chbShowUom.Text = "SHOW UOM";
            this.chbShowUom.UseVisualStyleBackColor = true;
            // 
            // cbShowItemDesc
            // 
            this.cbShowItemDesc.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.cbShowItemDesc.AutoSize = true;
            this.cbShowItemDesc.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbShowItemDesc.Location = new System.Drawing.Point(173, 15);
            this.cbShowItemDesc.Name = "cbShowItemDesc";
            this.cbShowItemDesc.Size = new System.Drawing.Size(131, 17);
            this.cbShowItemDesc.TabIndex = 19;
            this.cbShowItemDesc.Text = "SHOW ITEMDESC";
            this.cbShowItemDesc.UseVisualStyleBackColor = true;
            // 
            // chbShowStock
            // 
            this.chbShowStock.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.chbShowStock.AutoSize = true;
            this.chbShowStock.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chbShowStock.Location = new System.Drawing.Point(741, 15);
            this.chbShowStock.Name = "chbShowStock";
            this.chbShowStock.Size = new System.Drawing.Size(109, 17);
            this.chbShowStock.TabIndex = 18;
            this.chbShowStock.Text = "SHOW STOCK";
            this.chbShowStock.UseVisualStyleBackColor = true;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.txtFieldLabel2);
            this.groupBox4.Controls.Add(this.label4);
            this.groupBox4.Controls.Add(this.Field1Label);
            this.groupBox4.Controls.Add(this.txtFieldLabel6);
            this.groupBox4.Controls.Add(this.txtFieldLabel1);
            this.groupBox4.Controls.Add(this.txtFieldLabel4);
            this.groupBox4.Controls.Add(this.label6);
            this.groupBox4.Controls.Add(this.label9);
            this.groupBox4.Controls.Add(this.label8);
            this.groupBox4.Controls.Add(this.label7);
            this.groupBox4.Controls.Add(this.txtFieldLabel3);
            this.groupBox4.Controls.Add(this.txtFieldLabel5);
            this.groupBox4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox4.Location = new System.Drawing.Point(204, 210);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(1019, 58);
            this.groupBox4.TabIndex = 77;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Extra Field";
            // 
            // txtFieldLabel2
            // 
            this.txtFieldLabel2.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtFieldLabel2.Location = new System.Drawing.Point(508, 8);
            this.txtFieldLabel2.Name = "txtFieldLabel2";
            this.txtFieldLabel2.Size = new System.Drawing.Size(179, 24);
            this.txtFieldLabel2.TabIndex = 1;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(395, 14);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(95, 13);
            this.label4.TabIndex = 97;
            this.label4.Text = "FIELD 2 LABEL";
            // 
            // Field1Label
            // 
            this.Field1Label.AutoSize = true;
            this.Field1Label.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Field1Label.Location = new System.Drawing.Point(84, 11);
            this.Field1Label.Name = "Field1Label";
            this.Field1Label.Size = new System.Drawing.Size(95, 13);
            this.Field1Label.TabIndex = 97;
            this.Field1Label.Text = "FIELD 1 LABEL";
            // 
            // txtFieldLabel6
            // 
            this.txtFieldLabel6.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtFieldLabel6.Location = new System.Drawing.Point(829, 33);
            this.txtFieldLabel6.Name = "txtFieldLabel6";
            this.txtFieldLabel6.Size = new System.Drawing.Size(179, 24);
            this.txtFieldLabel6.TabIndex = 5;
            // 
            // txtFieldLabel1
            // 
            this.txtFieldLabel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtFieldLabel1.Location = new System.Drawing.Point(204, 8);
            this.txtFieldLabel1.Name = "txtFieldLabel1";
            this.txtFieldLabel1.Size = new System.Drawing.Size(179, 24);
            this.txtFieldLabel1.TabIndex = 0;
            // 
            // txtFieldLabel4
            // 
            this.txtFieldLabel4.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtFieldLabel4.Location = new System.Drawing.Point(204, 33);
            this.txtFieldLabel4.Name = "txtFieldLabel4";
            this.txtFieldLabel4.Size = new System.Drawing.Size(179, 24);
            this.txtFieldLabel4.TabIndex = 3;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.Location = new System.Drawing.Point(709, 14);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(95, 13);
            this.label6.TabIndex = 97;
            this.label6.Text = "FIELD 3 LABEL";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label9.Location = new System.Drawing.Point(711, 40);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(95, 13);
            this.label9.TabIndex = 97;
            this.label9.Text = "FIELD 6 LABEL";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.Location = new System.Drawing.Point(395, 36);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(95, 13);
            this.label8.TabIndex = 97;
            this.label8.Text = "FIELD 5 LABEL";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.Location = new System.Drawing.Point(84, 36);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(95, 13);
            this.label7.TabIndex = 97;
            this.label7.Text = "FIELD 4 LABEL";
            // 
            // txtFieldLabel3
            // 
            this.txtFieldLabel3.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtFieldLabel3.Location = new System.Drawing.Point(829, 8);
            this.txtFieldLabel3.Name = "txtFieldLabel3";
            this.txtFieldLabel3.Size = new System.Drawing.Size(179, 24);
            this.txtFieldLabel3.TabIndex = 2;
            // 
            // txtFieldLabel5
            // 
            this.txtFieldLabel5.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtFieldLabel5.Location = new System.Drawing.Point(508, 33);
            this.txtFieldLabel5.Name = "txtFieldLabel5";
            this.txtFieldLabel5.Size = new System.Drawing.Size(179, 24);
            this.txtFieldLabel5.TabIndex = 4;
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.groupBox2.Controls.Add(this.rbtFinalAmtWise);
            this.groupBox2.Controls.Add(this.rbtProductWise);
            this.groupBox2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox2.Location = new System.Drawing.Point(207, 272);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(283, 43);
            this.groupBox2.TabIndex = 23;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Gst Calculation";
            // 
            // rbtFinalAmtWise
            // 
            this.rbtFinalAmtWise.AutoSize = true;
            this.rbtFinalAmtWise.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbtFinalAmtWise.Location = new System.Drawing.Point(187, 20);
            this.rbtFinalAmtWise.Name = "rbtFinalAmtWise";
            this.rbtFinalAmtWise.Size = new System.Drawing.Size(87, 17);
            this.rbtFinalAmtWise.TabIndex = 1;
            this.rbtFinalAmtWise.TabStop = true;
            this.rbtFinalAmtWise.Text = "BILL WISE";
            this.rbtFinalAmtWise.UseVisualStyleBackColor = true;
            // 
            // rbtProductWise
            // 
            this.rbtProductWise.AutoSize = true;
            this.rbtProductWise.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbtProductWise.Location = new System.Drawing.Point(52, 20);
            this.rbtProductWise.Name = "rbtProductWise";
            this.rbtProductWise.Size = new System.Drawing.Size(121, 17);
            this.rbtProductWise.TabIndex = 0;
            this.rbtProductWise.TabStop = true;
            this.rbtProductWise.Text = "PRODUCT WISE";
            this.rbtProductWise.UseVisualStyleBackColor = true;
            // 
            // itemsDataGridView
            // 
            this.itemsDataGridView.AllowUserToAddRows = false;
            this.itemsDataGridView.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.itemsDataGridView.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.itemsDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.itemsDataGridView.Location = new System.Drawing.Point(188, 357);
            this.itemsDataGridView.Name = "itemsDataGridView";
            this.itemsDataGridView.ReadOnly = true;
            this.itemsDataGridView.Size = new System.Drawing.Size(935, 140);
            this.itemsDataGridView.TabIndex = 28;
            this.itemsDataGridView.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.itemsDataGridView_CellClick);
            this.itemsDataGridView.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.itemsDataGridView_DataError);
            this.itemsDataGridView.MouseHover += new System.EventHandler(this.itemsDataGridView_MouseHover);
            // 
            // lblpending
            // 
            this.lblpending.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblpending.BackColor = System.Drawing.Color.Teal;
            this.lblpending.Controls.Add(this.label1);
            this.lblpending.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.lblpending.Location = new System.Drawing.Point(0, 0);
            this.lblpending.Name = "lblpending";
            this.lblpending.Size = new System.Drawing.Size(1354, 772);
            this.lblpending.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(542, 5);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(205, 24);
            this.label1.TabIndex = 0;
            this.label1.Text = "PURCHASE CONFIG";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // label22
            // 
            this.label22.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label22.AutoSize = true;
            this.label22.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label22.Location = new System.Drawing.Point(361, 103);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(105, 16);
            this.label22.TabIndex = 207;
            this.label22.Text = "INVOICE TYPE";
            // 
            // cbBillTYpe
            // 
            this.cbBillTYpe.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.cbBillTYpe.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbBillTYpe.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbBillTYpe.Items.AddRange(new object[] {
            "CASH",
            "CREDIT",
            "CHEQUE",
            "BANK"});
            this.cbBillTYpe.Location = new System.Drawing.Point(477, 98);
            this.cbBillTYpe.Name = "cbBillTYpe";
            this.cbBillTYpe.Size = new System.Drawing.Size(184, 24);
            this.cbBillTYpe.TabIndex = 206;
            // 
            // PurchaseConfig
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1268, 733);
            this.Controls.Add(this.mainPanel);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PurchaseConfig";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.WindowsDefaultBounds;
            this.Text = "PURCHASE CONFIG";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.PurchaseConfig_Load);
            this.mainPanel.ResumeLayout(false);
            this.panelItemControls.ResumeLayout(false);
            this.groupBox9.ResumeLayout(false);
            this.groupBox9.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox8.ResumeLayout(false);
            this.groupBox8.PerformLayout();
            this.groupBox7.ResumeLayout(false);
            this.groupBox7.PerformLayout();
            this.pnlHelp.ResumeLayout(false);
            this.pnlHelp.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.itemsDataGridView)).EndInit();
            this.lblpending.ResumeLayout(false);
            this.lblpending.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Button btnClear;
        private System.Windows.Forms.Button btnEdit;
        private System.Windows.Forms.Panel mainPanel;
        private System.Windows.Forms.Panel panelItemControls;
        private System.Windows.Forms.Panel lblpending;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.DataGridView itemsDataGridView;
        private System.Windows.Forms.CheckBox chbPurchaseDuplicateProduct;
        private System.Windows.Forms.CheckBox chbIsAllowedDirectSales;
        private System.Windows.Forms.CheckBox chbIsAllowedStkInNegative;
        private System.Windows.Forms.CheckBox chbIsMaintainStock;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.RadioButton rbtFinalAmtWise;
        private System.Windows.Forms.RadioButton rbtProductWise;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton rbtBillByBarcode;
        private System.Windows.Forms.RadioButton rbtBillByProductName;
        private System.Windows.Forms.CheckBox chbShowDisPer;
        private System.Windows.Forms.CheckBox chbShowUom;
        private System.Windows.Forms.CheckBox chbShowHsnCode;
        private System.Windows.Forms.CheckBox chbShowStock;
        private System.Windows.Forms.CheckBox cbShowItemDesc;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.RadioButton rbtPurVoucher;
        private System.Windows.Forms.RadioButton rbtInvoiceVoucher;
        private System.Windows.Forms.TextBox txtFieldLabel2;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtFieldLabel1;
        private System.Windows.Forms.Label Field1Label;
        private System.Windows.Forms.TextBox txtFieldLabel4;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox txtFieldLabel3;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txtFieldLabel6;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox txtFieldLabel5;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.ComboBox cbMainMenuDesign;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ComboBox cbReportType;
        private System.Windows.Forms.CheckBox chbAddMechanicInBill;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtBillPreStart;
        private System.Windows.Forms.CheckBox chbAddServiceInBill;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtBillNo;
        private System.Windows.Forms.CheckBox chbEnableLTI;
        private System.Windows.Forms.CheckBox chbSaleDuplicateProduct;
        private System.Windows.Forms.CheckBox chblogo;
        private System.Windows.Forms.CheckBox chbjuridition;
        private System.Windows.Forms.CheckBox chbBilldiscount;
        private System.Windows.Forms.CheckBox chbprepending;
        private System.Windows.Forms.CheckBox chbpending;
        private System.Windows.Forms.CheckBox chbOpening;
        private System.Windows.Forms.CheckBox chbbankdetails;
        private System.Windows.Forms.CheckBox chbShowVoucherNo;
        private System.Windows.Forms.CheckBox chbShowItemLocation;
        private System.Windows.Forms.CheckBox chbShowBarcode;
        private System.Windows.Forms.CheckBox chbShowGrpName;
        private System.Windows.Forms.CheckBox chbShowComName;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.RadioButton rbtExcludedGst;
        private System.Windows.Forms.RadioButton rbtIncludedGst;
        private System.Windows.Forms.CheckBox chbShowPoAndProjectLocation;
        private System.Windows.Forms.CheckBox ChbFreeQtyCalculation;
        private System.Windows.Forms.CheckBox chbLastPurchasePrice;
        private System.Windows.Forms.Button btnHelp;
        private System.Windows.Forms.Panel pnlHelp;
        private System.Windows.Forms.Label lblHelp;
        private System.Windows.Forms.GroupBox groupBox7;
        private System.Windows.Forms.CheckBox chbUomSizeBycalculation;
        private System.Windows.Forms.GroupBox groupBox8;
        private System.Windows.Forms.RadioButton rbtProductWiseDisAmt;
        private System.Windows.Forms.RadioButton rbtProductWiseDisRate;
        private System.Windows.Forms.CheckBox chbCalByWholesaleUnit;
        private System.Windows.Forms.CheckBox chbProductRateGst;
        private System.Windows.Forms.CheckBox rbtDisplayRetailUnit;
        private System.Windows.Forms.CheckBox rbtDisplayWolesaleUnit;
        private System.Windows.Forms.CheckBox chbGstInclusiveAndExclusiveCal;
        private System.Windows.Forms.GroupBox groupBox9;
        private System.Windows.Forms.CheckBox chbShowMrp;
        private System.Windows.Forms.CheckBox chbShowSalePrice;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.ComboBox cbBillTYpe;
    }
}
