using System;

namespace MelraRia
{
    public partial class MarbleBill : System.Windows.Forms.Form
    {
        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle14 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle15 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle16 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle17 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle18 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle19 = new System.Windows.Forms.DataGridViewCellStyle();
            this.mainPanel = new System.Windows.Forms.Panel();
            this.panelItemControls = new System.Windows.Forms.Panel();
            this.pnlEstAndGSt = new System.Windows.Forms.Panel();
            this.cbFormat2 = new System.Windows.Forms.ComboBox();
            this.lblFormat = new System.Windows.Forms.Label();
            this.pnlAddrAndGstin = new System.Windows.Forms.Panel();
            this.txtGstin = new System.Windows.Forms.TextBox();
            this.label23 = new System.Windows.Forms.Label();
            this.txtAddress = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.btnTemplate = new System.Windows.Forms.Button();
            this.pnlImage = new System.Windows.Forms.Panel();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnClearImage = new System.Windows.Forms.Button();
            this.pictureBox = new System.Windows.Forms.PictureBox();
            this.btnBrowse = new System.Windows.Forms.Button();
            this.pnlTemplete = new System.Windows.Forms.Panel();
            this.cbTempleteType = new System.Windows.Forms.ComboBox();
            this.lblTempleteName = new System.Windows.Forms.Label();
            this.btnRefesh = new System.Windows.Forms.Button();
            this.pnlLocation = new System.Windows.Forms.Panel();
            this.lblItemLocation = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.txtDestination = new System.Windows.Forms.TextBox();
            this.lblDestination = new System.Windows.Forms.Label();
            this.pnlVoucherno = new System.Windows.Forms.Panel();
            this.label27 = new System.Windows.Forms.Label();
            this.txtVoucherNo = new System.Windows.Forms.TextBox();
            this.pnlBarcode = new System.Windows.Forms.Panel();
            this.txtbarcode = new System.Windows.Forms.ComboBox();
            this.label24 = new System.Windows.Forms.Label();
            this.btnSetting = new System.Windows.Forms.Button();
            this.btngetdtls = new System.Windows.Forms.Button();
            this.txtContactNo = new System.Windows.Forms.TextBox();
            this.lblContactNo = new System.Windows.Forms.Label();
            this.pnlTransport = new System.Windows.Forms.Panel();
            this.txtDispatchThrough = new System.Windows.Forms.TextBox();
            this.txtOrderNo = new System.Windows.Forms.TextBox();
            this.txtPaymentTerms = new System.Windows.Forms.TextBox();
            this.lblDispatch = new System.Windows.Forms.Label();
            this.dtpOrderDate = new System.Windows.Forms.DateTimePicker();
            this.lblOrderDate = new System.Windows.Forms.Label();
            this.lblOrderNo = new System.Windows.Forms.Label();
            this.lblPaymentTerms = new System.Windows.Forms.Label();
            this.cmbBillno = new System.Windows.Forms.ComboBox();
            this.label17 = new System.Windows.Forms.Label();
            this.dateTimePickerBilldate = new System.Windows.Forms.DateTimePicker();
            this.comboStateName = new System.Windows.Forms.ComboBox();
            this.label18 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.cbStateType = new System.Windows.Forms.ComboBox();
            this.label13 = new System.Windows.Forms.Label();
            this.btnpreview = new System.Windows.Forms.Button();
            this.cbReportType = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.btnView = new System.Windows.Forms.Button();
            this.cbCustName = new System.Windows.Forms.ComboBox();
            this.lblCustname = new System.Windows.Forms.Label();
            this.btnNewCust = new System.Windows.Forms.Button();
            this.label12 = new System.Windows.Forms.Label();
            this.cbBillType = new System.Windows.Forms.ComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.lblBillNo = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.txtSubTotal = new System.Windows.Forms.TextBox();
            this.lblTotalSgst = new System.Windows.Forms.TextBox();
            this.lblTotalTaxableAmt = new System.Windows.Forms.TextBox();
            this.lblDisTot = new System.Windows.Forms.TextBox();
            this.lblBillTotal = new System.Windows.Forms.TextBox();
            this.lblTotQty = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnMeasurement = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.btnMeasurementSheet = new System.Windows.Forms.Button();
            this.pnlCalField = new System.Windows.Forms.Panel();
            this.txtCalculationField = new System.Windows.Forms.TextBox();
            this.lblCalculationField = new System.Windows.Forms.Label();
            this.btnSelectImage = new System.Windows.Forms.Button();
            this.pnlVoucherPrePaid = new System.Windows.Forms.Panel();
            this.txtVoucherPrePaidAmt = new System.Windows.Forms.TextBox();
            this.label32 = new System.Windows.Forms.Label();
            this.pnlRounOff = new System.Windows.Forms.Panel();
            this.label6 = new System.Windows.Forms.Label();
            this.txtRoundOff = new System.Windows.Forms.TextBox();
            this.pnlDiscount = new System.Windows.Forms.Panel();
            this.txtDisPercent = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.txtDisAmt = new System.Windows.Forms.TextBox();
            this.pnlServiceMaster = new System.Windows.Forms.Panel();
            this.dgvServiceName = new System.Windows.Forms.DataGridView();
            this.SmId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ServiceName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SAmount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cbMechanicName = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.label31 = new System.Windows.Forms.Label();
            this.lblTotalServiceAmt = new System.Windows.Forms.Label();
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
            this.cbFieldValue5 = new System.Windows.Forms.ComboBox();
            this.lblField5Label = new System.Windows.Forms.Label();
            this.pnlField3 = new System.Windows.Forms.Panel();
            this.lblField3Label = new System.Windows.Forms.Label();
            this.txtFieldValue3 = new System.Windows.Forms.TextBox();
            this.pnlVoucherDtls = new System.Windows.Forms.Panel();
            this.btnConvert = new System.Windows.Forms.Button();
            this.dgvVoucherDtls = new System.Windows.Forms.DataGridView();
            this.label30 = new System.Windows.Forms.Label();
            this.txtRemark = new System.Windows.Forms.TextBox();
            this.pnlGst = new System.Windows.Forms.Panel();
            this.label29 = new System.Windows.Forms.Label();
            this.cbBillGstPer = new System.Windows.Forms.ComboBox();
            this.label28 = new System.Windows.Forms.Label();
            this.txtBillGstAmt = new System.Windows.Forms.TextBox();
            this.pnlAccName = new System.Windows.Forms.Panel();
            this.ddlan = new System.Windows.Forms.ComboBox();
            this.label25 = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.pnlBank = new System.Windows.Forms.Panel();
            this.txtBankname = new System.Windows.Forms.TextBox();
            this.lblBankName = new System.Windows.Forms.Label();
            this.txtPreBillPendingAmt = new System.Windows.Forms.TextBox();
            this.btnRecord = new System.Windows.Forms.Button();
            this.label22 = new System.Windows.Forms.Label();
            this.txtCurrentOpenBal = new System.Windows.Forms.TextBox();
            this.btnTransporter = new System.Windows.Forms.Button();
            this.label21 = new System.Windows.Forms.Label();
            this.btnTriplicate = new System.Windows.Forms.Button();
            this.txtCurrentAdvance = new System.Windows.Forms.TextBox();
            this.btnDuplicate = new System.Windows.Forms.Button();
            this.label20 = new System.Windows.Forms.Label();
            this.txtOpeningBal = new System.Windows.Forms.TextBox();
            this.label19 = new System.Windows.Forms.Label();
            this.txtAdvance = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.pnlPaidAmt = new System.Windows.Forms.Panel();
            this.txtPaidamt = new System.Windows.Forms.TextBox();
            this.lblAmountPaid = new System.Windows.Forms.Label();
            this.lblAmountDue = new System.Windows.Forms.Label();
            this.lblPendingAmt = new System.Windows.Forms.Label();
            this.pnlCheque = new System.Windows.Forms.Panel();
            this.label14 = new System.Windows.Forms.Label();
            this.lblChequeDtls = new System.Windows.Forms.Label();
            this.txtcheque = new System.Windows.Forms.TextBox();
            this.txtOtherPlusTot = new System.Windows.Forms.TextBox();
            this.lblOtherPlusTotal = new System.Windows.Forms.Label();
            this.btnNewBill = new System.Windows.Forms.Button();
            this.txtOtherCharges = new System.Windows.Forms.TextBox();
            this.lblOtherCharges = new System.Windows.Forms.Label();
            this.pnlFinalAmt = new System.Windows.Forms.Panel();
            this.lblFinalamt = new System.Windows.Forms.Label();
            this.lblTotalAmount = new System.Windows.Forms.Label();
            this.txtNextDt = new DatePicker();
            this.btnGenerateBill = new System.Windows.Forms.Button();
            this.btnPrint = new System.Windows.Forms.Button();
            this.lblDueDate = new System.Windows.Forms.Label();
            this.btnSaveOnly = new System.Windows.Forms.Button();
            this.dataGridViewBillGeneration = new System.Windows.Forms.DataGridView();
            this.SrNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ItemName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ItemDesc = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Stock = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.HSNcode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SHeight = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SWidth = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Qty = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.UnitQty = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.unit = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BoxSize = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Price = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Total = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CellDisPercent = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Discount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Taxableamt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.GSTrate = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.GSTamt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FinalAmt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MinDis = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MaxDis = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MinPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MaxPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panelHeader = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.mainPanel.SuspendLayout();
            this.panelItemControls.SuspendLayout();
            this.pnlEstAndGSt.SuspendLayout();
            this.pnlAddrAndGstin.SuspendLayout();
            this.pnlImage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).BeginInit();
            this.pnlTemplete.SuspendLayout();
            this.pnlLocation.SuspendLayout();
            this.pnlVoucherno.SuspendLayout();
            this.pnlBarcode.SuspendLayout();
            this.pnlTransport.SuspendLayout();
            this.panel1.SuspendLayout();
            this.pnlCalField.SuspendLayout();
            this.pnlVoucherPrePaid.SuspendLayout();
            this.pnlRounOff.SuspendLayout();
            this.pnlDiscount.SuspendLayout();
            this.pnlServiceMaster.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvServiceName)).BeginInit();
            this.pnlAuto.SuspendLayout();
            this.pnlField1.SuspendLayout();
            this.pnlField6.SuspendLayout();
            this.pnlField4.SuspendLayout();
            this.pnlField2.SuspendLayout();
            this.pnlField5.SuspendLayout();
            this.pnlField3.SuspendLayout();
            this.pnlVoucherDtls.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvVoucherDtls)).BeginInit();
            this.pnlGst.SuspendLayout();
            this.pnlAccName.SuspendLayout();
            this.pnlBank.SuspendLayout();
            this.pnlPaidAmt.SuspendLayout();
            this.pnlCheque.SuspendLayout();
            this.pnlFinalAmt.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewBillGeneration)).BeginInit();
            this.panelHeader.SuspendLayout();
            this.SuspendLayout();
            // 
            // mainPanel
            // 
            this.mainPanel.AutoScroll = true;
            this.mainPanel.Controls.Add(this.panelItemControls);
            this.mainPanel.Controls.Add(this.panelHeader);
            this.mainPanel.Location = new System.Drawing.Point(0, 0);
            this.mainPanel.Name = "mainPanel";
            this.mainPanel.Size = new System.Drawing.Size(1370, 749);
            this.mainPanel.TabIndex = 2;
            //
            // panelItemControls
            //
            this.panelItemControls.AutoScroll = true;
            this.panelItemControls.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panelItemControls.Controls.Add(this.pnlEstAndGSt);
            this.panelItemControls.Controls.Add(this.pnlAddrAndGstin);
            this.panelItemControls.Controls.Add(this.btnTemplate);
            this.panelItemControls.Controls.Add(this.pnlImage);
            this.panelItemControls.Controls.Add(this.pnlTemplete);
            this.panelItemControls.Controls.Add(this.btnRefesh);
            this.panelItemControls.Controls.Add(this.pnlLocation);
            this.panelItemControls.Controls.Add(this.txtDestination);
            this.panelItemControls.Controls.Add(this.lblDestination);
            this.panelItemControls.Controls.Add(this.pnlVoucherno);
            this.panelItemControls.Controls.Add(this.pnlBarcode);
            this.panelItemControls.Controls.Add(this.btnSetting);
            this.panelItemControls.Controls.Add(this.btngetdtls);
            this.panelItemControls.Controls.Add(this.txtContactNo);
            this.panelItemControls.Controls.Add(this.lblContactNo);
            this.panelItemControls.Controls.Add(this.pnlTransport);
            this.panelItemControls.Controls.Add(this.cmbBillno);
            this.panelItemControls.Controls.Add(this.label17);
            this.panelItemControls.Controls.Add(this.dateTimePickerBilldate);
            this.panelItemControls.Controls.Add(this.comboStateName);
            this.panelItemControls.Controls.Add(this.label18);
            this.panelItemControls.Controls.Add(this.label4);
            this.panelItemControls.Controls.Add(this.cbStateType);
            this.panelItemControls.Controls.Add(this.label13);
            this.panelItemControls.Controls.Add(this.btnpreview);
            this.panelItemControls.Controls.Add(this.cbReportType);
            this.panelItemControls.Controls.Add(this.label3);
            this.panelItemControls.Controls.Add(this.btnView);
            this.panelItemControls.Controls.Add(this.cbCustName);
            this.panelItemControls.Controls.Add(this.lblCustname);
            this.panelItemControls.Controls.Add(this.btnNewCust);
            this.panelItemControls.Controls.Add(this.label12);
            this.panelItemControls.Controls.Add(this.cbBillType);
            this.panelItemControls.Controls.Add(this.label8);
            this.panelItemControls.Controls.Add(this.lblBillNo);
            this.panelItemControls.Controls.Add(this.label7);
            this.panelItemControls.Controls.Add(this.txtSubTotal);
            this.panelItemControls.Controls.Add(this.lblTotalSgst);
            this.panelItemControls.Controls.Add(this.lblTotalTaxableAmt);
            this.panelItemControls.Controls.Add(this.lblDisTot);
            this.panelItemControls.Controls.Add(this.lblBillTotal);
            this.panelItemControls.Controls.Add(this.lblTotQty);
            this.panelItemControls.Controls.Add(this.label11);
            this.panelItemControls.Controls.Add(this.panel1);
            this.panelItemControls.Controls.Add(this.dataGridViewBillGeneration);
            this.panelItemControls.Location = new System.Drawing.Point(15, 34);
            this.panelItemControls.Name = "panelItemControls";
            this.panelItemControls.Size = new System.Drawing.Size(1355, 715);
            this.panelItemControls.TabIndex = 0;
            //
            // pnlEstAndGSt
            //
            this.pnlEstAndGSt.Controls.Add(this.cbFormat2);
            this.pnlEstAndGSt.Controls.Add(this.lblFormat);
            this.pnlEstAndGSt.Location = new System.Drawing.Point(1145, 68);
            this.pnlEstAndGSt.Name = "pnlEstAndGSt";
            this.pnlEstAndGSt.Size = new System.Drawing.Size(184, 35);
            this.pnlEstAndGSt.TabIndex = 120;
            //
            // cbFormat2
            //
            this.cbFormat2.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cbFormat2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbFormat2.Font = new System.Drawing.Font("Microsoft Sans Serif", 13F);
            this.cbFormat2.FormattingEnabled = true;
            this.cbFormat2.Items.AddRange(new object[] { "ESTIMATION", "GST BILL" });
            this.cbFormat2.Location = new System.Drawing.Point(44, 3);
            this.cbFormat2.Name = "cbFormat2";
            this.cbFormat2.Size = new System.Drawing.Size(132, 28);
            this.cbFormat2.TabIndex = 110;
            this.cbFormat2.SelectedIndexChanged += new System.EventHandler(this.cbFormat2_SelectedIndexChanged);
            //
            // lblFormat
            //
            this.lblFormat.AutoSize = true;
            this.lblFormat.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblFormat.Location = new System.Drawing.Point(4, 11);
            this.lblFormat.Name = "lblFormat";
            this.lblFormat.Size = new System.Drawing.Size(33, 13);
            this.lblFormat.TabIndex = 111;
            this.lblFormat.Text = "BILL";
            //
            // pnlAddrAndGstin
            //
            this.pnlAddrAndGstin.Controls.Add(this.txtGstin);
            this.pnlAddrAndGstin.Controls.Add(this.label23);
            this.pnlAddrAndGstin.Controls.Add(this.txtAddress);
            this.pnlAddrAndGstin.Controls.Add(this.label2);
            this.pnlAddrAndGstin.Location = new System.Drawing.Point(0, 68);
            this.pnlAddrAndGstin.Name = "pnlAddrAndGstin";
            this.pnlAddrAndGstin.Size = new System.Drawing.Size(407, 32);
            this.pnlAddrAndGstin.TabIndex = 119;
            //
            // txtGstin
            //
            this.txtGstin.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.txtGstin.Location = new System.Drawing.Point(267, 4);
            this.txtGstin.MaxLength = 0;
            this.txtGstin.Name = "txtGstin";
            this.txtGstin.Size = new System.Drawing.Size(138, 21);
            this.txtGstin.TabIndex = 122;
            this.txtGstin.Leave += new System.EventHandler(this.txtGstin_Leave);
            //
            // label23
            //
            this.label23.AutoSize = true;
            this.label23.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.label23.Location = new System.Drawing.Point(203, 8);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(67, 13);
            this.label23.TabIndex = 123;
            this.label23.Text = "&GSTIN NO";
            //
            // txtAddress
            //
            this.txtAddress.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.txtAddress.Location = new System.Drawing.Point(67, 4);
            this.txtAddress.MaxLength = 0;
            this.txtAddress.Name = "txtAddress";
            this.txtAddress.Size = new System.Drawing.Size(136, 21);
            this.txtAddress.TabIndex = 120;
            //
            // label2
            //
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.label2.Location = new System.Drawing.Point(1, 8);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(66, 13);
            this.label2.TabIndex = 121;
            this.label2.Text = "&ADDRESS";
            //
            // btnTemplate
            //
            this.btnTemplate.BackColor = System.Drawing.Color.Teal;
            this.btnTemplate.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnTemplate.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.btnTemplate.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.btnTemplate.Location = new System.Drawing.Point(1319, 39);
            this.btnTemplate.Name = "btnTemplate";
            this.btnTemplate.Size = new System.Drawing.Size(18, 25);
            this.btnTemplate.TabIndex = 118;
            this.btnTemplate.Text = "+";
            this.btnTemplate.UseVisualStyleBackColor = false;
            this.btnTemplate.Click += new System.EventHandler(this.btnTemplate_Click);
            //
            // pnlImage
            //
            this.pnlImage.BackColor = System.Drawing.Color.White;
            this.pnlImage.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlImage.Controls.Add(this.btnClose);
            this.pnlImage.Controls.Add(this.btnClearImage);
            this.pnlImage.Controls.Add(this.pictureBox);
            this.pnlImage.Controls.Add(this.btnBrowse);
            this.pnlImage.Location = new System.Drawing.Point(12, 298);
            this.pnlImage.Name = "pnlImage";
            this.pnlImage.Size = new System.Drawing.Size(95, 31);
            this.pnlImage.TabIndex = 117;
            //
            // btnClose
            //
            this.btnClose.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnClose.Location = new System.Drawing.Point(2, 155);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(88, 26);
            this.btnClose.TabIndex = 99;
            this.btnClose.Text = "B&ack";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            //
            // btnClearImage
            //
            this.btnClearImage.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnClearImage.Location = new System.Drawing.Point(2, 127);
            this.btnClearImage.Name = "btnClearImage";
            this.btnClearImage.Size = new System.Drawing.Size(88, 26);
            this.btnClearImage.TabIndex = 97;
            this.btnClearImage.Text = "C&lear Image";
            this.btnClearImage.UseVisualStyleBackColor = true;
            this.btnClearImage.Click += new System.EventHandler(this.btnClearImage_Click);
            //
            // pictureBox
            //
            this.pictureBox.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.pictureBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox.Location = new System.Drawing.Point(8, 20);
            this.pictureBox.MaximumSize = new System.Drawing.Size(79, 2);
            this.pictureBox.MinimumSize = new System.Drawing.Size(2, 70);
            this.pictureBox.Name = "pictureBox";
            this.pictureBox.Size = new System.Drawing.Size(79, 70);
            this.pictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox.TabIndex = 98;
            this.pictureBox.TabStop = false;
            //
            // btnBrowse
            //
            this.btnBrowse.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnBrowse.Location = new System.Drawing.Point(2, 98);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Size = new System.Drawing.Size(88, 26);
            this.btnBrowse.TabIndex = 96;
            this.btnBrowse.Text = "&Browse Image";
            this.btnBrowse.UseVisualStyleBackColor = true;
            this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
            //
            // pnlTemplete
            //
            this.pnlTemplete.Controls.Add(this.cbTempleteType);
            this.pnlTemplete.Controls.Add(this.lblTempleteName);
            this.pnlTemplete.Location = new System.Drawing.Point(1112, 37);
            this.pnlTemplete.Name = "pnlTemplete";
            this.pnlTemplete.Size = new System.Drawing.Size(204, 28);
            this.pnlTemplete.TabIndex = 115;
            //
            // cbTempleteType
            //
            this.cbTempleteType.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cbTempleteType.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cbTempleteType.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.cbTempleteType.FormattingEnabled = true;
            this.cbTempleteType.Location = new System.Drawing.Point(100, 2);
            this.cbTempleteType.Name = "cbTempleteType";
            this.cbTempleteType.Size = new System.Drawing.Size(101, 24);
            this.cbTempleteType.TabIndex = 113;
            this.cbTempleteType.SelectedIndexChanged += new System.EventHandler(this.cbTempleteType_SelectedIndexChanged);
            //
            // lblTempleteName
            //
            this.lblTempleteName.AutoSize = true;
            this.lblTempleteName.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Bold);
            this.lblTempleteName.Location = new System.Drawing.Point(1, 8);
            this.lblTempleteName.Name = "lblTempleteName";
            this.lblTempleteName.Size = new System.Drawing.Size(98, 12);
            this.lblTempleteName.TabIndex = 114;
            this.lblTempleteName.Text = "TEMPLATE NAME";
            //
            // btnRefesh
            //
            this.btnRefesh.BackColor = System.Drawing.Color.Teal;
            this.btnRefesh.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRefesh.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.btnRefesh.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.btnRefesh.Image = global::MelraRia.Properties.Resources.synchronize_filled;
            this.btnRefesh.Location = new System.Drawing.Point(553, 41);
            this.btnRefesh.Name = "btnRefesh";
            this.btnRefesh.Size = new System.Drawing.Size(21, 21);
            this.btnRefesh.TabIndex = 112;
            this.btnRefesh.UseVisualStyleBackColor = false;
            this.btnRefesh.Click += new System.EventHandler(this.btnRefesh_Click);
            //
            // pnlLocation
            //
            this.pnlLocation.AutoSize = true;
            this.pnlLocation.Controls.Add(this.lblItemLocation);
            this.pnlLocation.Controls.Add(this.label9);
            this.pnlLocation.Location = new System.Drawing.Point(2, 71);
            this.pnlLocation.Name = "pnlLocation";
            this.pnlLocation.Size = new System.Drawing.Size(248, 30);
            this.pnlLocation.TabIndex = 14;
            //
            // lblItemLocation
            //
            this.lblItemLocation.AutoSize = true;
            this.lblItemLocation.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblItemLocation.Location = new System.Drawing.Point(79, 5);
            this.lblItemLocation.Name = "lblItemLocation";
            this.lblItemLocation.Size = new System.Drawing.Size(103, 13);
            this.lblItemLocation.TabIndex = 114;
            this.lblItemLocation.Text = "ITEM LOCATION";
            //
            // label9
            //
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.label9.Location = new System.Drawing.Point(2, 3);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(81, 13);
            this.label9.TabIndex = 113;
            this.label9.Text = "&LOCATION : ";
            //
            // txtDestination
            //
            this.txtDestination.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F);
            this.txtDestination.Location = new System.Drawing.Point(1050, 73);
            this.txtDestination.Name = "txtDestination";
            this.txtDestination.Size = new System.Drawing.Size(93, 24);
            this.txtDestination.TabIndex = 15;
            //
            // lblDestination
            //
            this.lblDestination.AutoSize = true;
            this.lblDestination.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblDestination.Location = new System.Drawing.Point(946, 78);
            this.lblDestination.Name = "lblDestination";
            this.lblDestination.Size = new System.Drawing.Size(98, 13);
            this.lblDestination.TabIndex = 93;
            this.lblDestination.Text = "VEHICLE NAME";
            //
            // pnlVoucherno
            //
            this.pnlVoucherno.Controls.Add(this.label27);
            this.pnlVoucherno.Controls.Add(this.txtVoucherNo);
            this.pnlVoucherno.Location = new System.Drawing.Point(247, 36);
            this.pnlVoucherno.Name = "pnlVoucherno";
            this.pnlVoucherno.Size = new System.Drawing.Size(163, 32);
            this.pnlVoucherno.TabIndex = 9;
            //
            // label27
            //
            this.label27.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label27.AutoSize = true;
            this.label27.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.label27.Location = new System.Drawing.Point(3, 9);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(89, 13);
            this.label27.TabIndex = 108;
            this.label27.Text = "&VOUCHER NO";
            //
            // txtVoucherNo
            //
            this.txtVoucherNo.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.txtVoucherNo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.txtVoucherNo.ForeColor = System.Drawing.Color.Navy;
            this.txtVoucherNo.Location = new System.Drawing.Point(93, 5);
            this.txtVoucherNo.MaxLength = 250;
            this.txtVoucherNo.Name = "txtVoucherNo";
            this.txtVoucherNo.Size = new System.Drawing.Size(66, 21);
            this.txtVoucherNo.TabIndex = 0;
            this.txtVoucherNo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtVoucherNo_KeyDown);
            //
            // pnlBarcode
            //
            this.pnlBarcode.Controls.Add(this.txtbarcode);
            this.pnlBarcode.Controls.Add(this.label24);
            this.pnlBarcode.Location = new System.Drawing.Point(1, 35);
            this.pnlBarcode.Name = "pnlBarcode";
            this.pnlBarcode.Size = new System.Drawing.Size(249, 34);
            this.pnlBarcode.TabIndex = 8;
            //
            // txtbarcode
            //
            this.txtbarcode.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.txtbarcode.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.txtbarcode.Font = new System.Drawing.Font("Microsoft Sans Serif", 13F);
            this.txtbarcode.FormattingEnabled = true;
            this.txtbarcode.Items.AddRange(new object[] { "IN STATE", "OUT STATE" });
            this.txtbarcode.Location = new System.Drawing.Point(106, 3);
            this.txtbarcode.Name = "txtbarcode";
            this.txtbarcode.Size = new System.Drawing.Size(139, 28);
            this.txtbarcode.TabIndex = 0;
            this.txtbarcode.TextChanged += new System.EventHandler(this.txtbarcode_TextChanged);
            this.txtbarcode.Click += new System.EventHandler(this.txtbarcode_Click);
            this.txtbarcode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtbarcode_KeyDown);
            this.txtbarcode.Leave += new System.EventHandler(this.txtbarcode_Leave);
            //
            // label24
            //
            this.label24.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label24.AutoSize = true;
            this.label24.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold);
            this.label24.Location = new System.Drawing.Point(-1, 10);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(107, 13);
            this.label24.TabIndex = 106;
            this.label24.Text = "NAME/&BARCODE";
            //
            // btnSetting
            //
            this.btnSetting.BackColor = System.Drawing.Color.Teal;
            this.btnSetting.BackgroundImage = global::MelraRia.Properties.Resources.SettingImg;
            this.btnSetting.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnSetting.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSetting.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.btnSetting.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.btnSetting.Location = new System.Drawing.Point(1293, 1);
            this.btnSetting.Name = "btnSetting";
            this.btnSetting.Size = new System.Drawing.Size(39, 36);
            this.btnSetting.TabIndex = 109;
            this.btnSetting.UseVisualStyleBackColor = false;
            this.btnSetting.Click += new System.EventHandler(this.btnSetting_Click);
            //
            // btngetdtls
            //
            this.btngetdtls.BackColor = System.Drawing.Color.Teal;
            this.btngetdtls.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btngetdtls.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.btngetdtls.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.btngetdtls.Location = new System.Drawing.Point(641, 7);
            this.btngetdtls.Name = "btngetdtls";
            this.btngetdtls.Size = new System.Drawing.Size(106, 22);
            this.btngetdtls.TabIndex = 4;
            this.btngetdtls.Text = "&GET VOUCHER";
            this.btngetdtls.UseVisualStyleBackColor = false;
            this.btngetdtls.Click += new System.EventHandler(this.btngetdtls_Click);
            //
            // txtContactNo
            //
            this.txtContactNo.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.txtContactNo.Location = new System.Drawing.Point(432, 5);
            this.txtContactNo.MaxLength = 10;
            this.txtContactNo.Name = "txtContactNo";
            this.txtContactNo.Size = new System.Drawing.Size(130, 26);
            this.txtContactNo.TabIndex = 1;
            //
            // lblContactNo
            //
            this.lblContactNo.AutoSize = true;
            this.lblContactNo.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.lblContactNo.Location = new System.Drawing.Point(346, 8);
            this.lblContactNo.Name = "lblContactNo";
            this.lblContactNo.Size = new System.Drawing.Size(87, 18);
            this.lblContactNo.TabIndex = 83;
            this.lblContactNo.Text = "&CONTACT";
            //
            // pnlTransport
            //
            this.pnlTransport.Controls.Add(this.txtDispatchThrough);
            this.pnlTransport.Controls.Add(this.txtOrderNo);
            this.pnlTransport.Controls.Add(this.txtPaymentTerms);
            this.pnlTransport.Controls.Add(this.lblDispatch);
            this.pnlTransport.Controls.Add(this.dtpOrderDate);
            this.pnlTransport.Controls.Add(this.lblOrderDate);
            this.pnlTransport.Controls.Add(this.lblOrderNo);
            this.pnlTransport.Controls.Add(this.lblPaymentTerms);
            this.pnlTransport.Location = new System.Drawing.Point(7, 71);
            this.pnlTransport.Name = "pnlTransport";
            this.pnlTransport.Size = new System.Drawing.Size(1132, 29);
            this.pnlTransport.TabIndex = 14;
            //
            // txtDispatchThrough
            //
            this.txtDispatchThrough.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F);
            this.txtDispatchThrough.Location = new System.Drawing.Point(808, 3);
            this.txtDispatchThrough.Name = "txtDispatchThrough";
            this.txtDispatchThrough.Size = new System.Drawing.Size(129, 24);
            this.txtDispatchThrough.TabIndex = 3;
            this.txtDispatchThrough.TextChanged += new System.EventHandler(this.txtDispatchThrough_TextChanged);
            //
            // txtOrderNo
            //
            this.txtOrderNo.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F);
            this.txtOrderNo.Location = new System.Drawing.Point(335, 2);
            this.txtOrderNo.Name = "txtOrderNo";
            this.txtOrderNo.Size = new System.Drawing.Size(113, 24);
            this.txtOrderNo.TabIndex = 1;
            //
            // txtPaymentTerms
            //
            this.txtPaymentTerms.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F);
            this.txtPaymentTerms.Location = new System.Drawing.Point(122, 3);
            this.txtPaymentTerms.Name = "txtPaymentTerms";
            this.txtPaymentTerms.Size = new System.Drawing.Size(107, 24);
            this.txtPaymentTerms.TabIndex = 0;
            //
            // lblDispatch
            //
            this.lblDispatch.AutoSize = true;
            this.lblDispatch.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblDispatch.Location = new System.Drawing.Point(642, 6);
            this.lblDispatch.Name = "lblDispatch";
            this.lblDispatch.Size = new System.Drawing.Size(152, 13);
            this.lblDispatch.TabIndex = 93;
            this.lblDispatch.Text = "DISPATCHED THROUGH";
            //
            // dtpOrderDate
            //
            this.dtpOrderDate.Checked = false;
            this.dtpOrderDate.Location = new System.Drawing.Point(545, 4);
            this.dtpOrderDate.Name = "dtpOrderDate";
            this.dtpOrderDate.Size = new System.Drawing.Size(91, 20);
            this.dtpOrderDate.TabIndex = 2;
            //
            // lblOrderDate
            //
            this.lblOrderDate.AutoSize = true;
            this.lblOrderDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblOrderDate.Location = new System.Drawing.Point(451, 6);
            this.lblOrderDate.Name = "lblOrderDate";
            this.lblOrderDate.Size = new System.Drawing.Size(88, 13);
            this.lblOrderDate.TabIndex = 92;
            this.lblOrderDate.Text = "ORDER DATE";
            //
            // lblOrderNo
            //
            this.lblOrderNo.AutoSize = true;
            this.lblOrderNo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblOrderNo.Location = new System.Drawing.Point(235, 8);
            this.lblOrderNo.Name = "lblOrderNo";
            this.lblOrderNo.Size = new System.Drawing.Size(77, 13);
            this.lblOrderNo.TabIndex = 89;
            this.lblOrderNo.Text = "ORDER NO.";
            //
            // lblPaymentTerms
            //
            this.lblPaymentTerms.AutoSize = true;
            this.lblPaymentTerms.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblPaymentTerms.Location = new System.Drawing.Point(6, 5);
            this.lblPaymentTerms.Name = "lblPaymentTerms";
            this.lblPaymentTerms.Size = new System.Drawing.Size(113, 13);
            this.lblPaymentTerms.TabIndex = 88;
            this.lblPaymentTerms.Text = "PAYMENT TERMS";
            //
            // cmbBillno
            //
            this.cmbBillno.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbBillno.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbBillno.FormattingEnabled = true;
            this.cmbBillno.Location = new System.Drawing.Point(465, 41);
            this.cmbBillno.Name = "cmbBillno";
            this.cmbBillno.Size = new System.Drawing.Size(83, 21);
            this.cmbBillno.TabIndex = 10;
            this.cmbBillno.Leave += new System.EventHandler(this.cmbBillno_Leave);
            //
            // label17
            //
            this.label17.AutoSize = true;
            this.label17.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.label17.Location = new System.Drawing.Point(919, 47);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(86, 13);
            this.label17.TabIndex = 81;
            this.label17.Text = "STATE NAME";
            //
            // dateTimePickerBilldate
            //
            this.dateTimePickerBilldate.Checked = false;
            this.dateTimePickerBilldate.Location = new System.Drawing.Point(649, 42);
            this.dateTimePickerBilldate.Name = "dateTimePickerBilldate";
            this.dateTimePickerBilldate.Size = new System.Drawing.Size(79, 20);
            this.dateTimePickerBilldate.TabIndex = 11;
            //
            // comboStateName
            //
            this.comboStateName.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.comboStateName.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.comboStateName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.comboStateName.FormattingEnabled = true;
            this.comboStateName.Items.AddRange(new object[] { "IN STATE", "OUT STATE" });
            this.comboStateName.Location = new System.Drawing.Point(1006, 40);
            this.comboStateName.Name = "comboStateName";
            this.comboStateName.Size = new System.Drawing.Size(105, 24);
            this.comboStateName.TabIndex = 13;
            this.comboStateName.Leave += new System.EventHandler(this.comboStateName_Leave);
            //
            // label18
            //
            this.label18.AutoSize = true;
            this.label18.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold);
            this.label18.Location = new System.Drawing.Point(577, 46);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(70, 13);
            this.label18.TabIndex = 60;
            this.label18.Text = "BILL DATE";
            //
            // label4
            //
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.label4.ForeColor = System.Drawing.Color.Red;
            this.label4.Location = new System.Drawing.Point(908, 45);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(16, 20);
            this.label4.TabIndex = 79;
            this.label4.Text = "*";
            //
            // cbStateType
            //
            this.cbStateType.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cbStateType.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cbStateType.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.cbStateType.FormattingEnabled = true;
            this.cbStateType.Items.AddRange(new object[] { "IN STATE", "OUT STATE" });
            this.cbStateType.Location = new System.Drawing.Point(814, 43);
            this.cbStateType.Name = "cbStateType";
            this.cbStateType.Size = new System.Drawing.Size(94, 24);
            this.cbStateType.TabIndex = 12;
            this.cbStateType.SelectedIndexChanged += new System.EventHandler(this.cbStateType_SelectedIndexChanged);
            this.cbStateType.Leave += new System.EventHandler(this.cbStateType_Leave);
            //
            // label13
            //
            this.label13.AutoSize = true;
            this.label13.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.label13.Location = new System.Drawing.Point(730, 47);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(83, 13);
            this.label13.TabIndex = 78;
            this.label13.Text = "&STATE TYPE";
            //
            // btnpreview
            //
            this.btnpreview.BackColor = System.Drawing.Color.Teal;
            this.btnpreview.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnpreview.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.btnpreview.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.btnpreview.Location = new System.Drawing.Point(1224, 6);
            this.btnpreview.Name = "btnpreview";
            this.btnpreview.Size = new System.Drawing.Size(49, 24);
            this.btnpreview.TabIndex = 7;
            this.btnpreview.Text = "VIEW";
            this.btnpreview.UseVisualStyleBackColor = false;
            this.btnpreview.Click += new System.EventHandler(this.btnpreview_Click);
            //
            // cbReportType
            //
            this.cbReportType.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cbReportType.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cbReportType.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.cbReportType.FormattingEnabled = true;
            this.cbReportType.Location = new System.Drawing.Point(1018, 7);
            this.cbReportType.Name = "cbReportType";
            this.cbReportType.Size = new System.Drawing.Size(196, 24);
            this.cbReportType.TabIndex = 6;
            this.cbReportType.SelectedIndexChanged += new System.EventHandler(this.cbReportType_SelectedIndexChanged);
            this.cbReportType.Leave += new System.EventHandler(this.cbReportType_Leave);
            //
            // label3
            //
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            this.label3.Location = new System.Drawing.Point(917, 12);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(96, 15);
            this.label3.TabIndex = 74;
            this.label3.Text = "BILL &FORMAT";
            //
            // btnView
            //
            this.btnView.BackColor = System.Drawing.Color.Teal;
            this.btnView.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnView.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.btnView.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.btnView.Location = new System.Drawing.Point(588, 7);
            this.btnView.Name = "btnView";
            this.btnView.Size = new System.Drawing.Size(49, 22);
            this.btnView.TabIndex = 3;
            this.btnView.Text = "VIEW";
            this.btnView.UseVisualStyleBackColor = false;
            this.btnView.Click += new System.EventHandler(this.btnView_Click);
            //
            // cbCustName
            //
            this.cbCustName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.Simple;
            this.cbCustName.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.cbCustName.Location = new System.Drawing.Point(113, 6);
            this.cbCustName.Name = "cbCustName";
            this.cbCustName.Size = new System.Drawing.Size(233, 28);
            this.cbCustName.TabIndex = 0;
            this.cbCustName.SelectedIndexChanged += new System.EventHandler(this.cbCustName_SelectedIndexChanged);
            this.cbCustName.TextChanged += new System.EventHandler(this.cbCustName_TextChanged);
            this.cbCustName.Leave += new System.EventHandler(this.cbCustName_Leave);
            //
            // lblCustname
            //
            this.lblCustname.AutoSize = true;
            this.lblCustname.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.lblCustname.Location = new System.Drawing.Point(2, 10);
            this.lblCustname.Name = "lblCustname";
            this.lblCustname.Size = new System.Drawing.Size(105, 18);
            this.lblCustname.TabIndex = 73;
            this.lblCustname.Text = "&CUST NAME";
            //
            // btnNewCust
            //
            this.btnNewCust.BackColor = System.Drawing.Color.Teal;
            this.btnNewCust.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNewCust.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.btnNewCust.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.btnNewCust.Location = new System.Drawing.Point(568, 5);
            this.btnNewCust.Name = "btnNewCust";
            this.btnNewCust.Size = new System.Drawing.Size(18, 25);
            this.btnNewCust.TabIndex = 2;
            this.btnNewCust.Text = "+";
            this.btnNewCust.UseVisualStyleBackColor = false;
            this.btnNewCust.Click += new System.EventHandler(this.btnNewCust_Click);
            //
            // label12
            //
            this.label12.AutoSize = true;
            this.label12.BackColor = System.Drawing.Color.Transparent;
            this.label12.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.label12.ForeColor = System.Drawing.Color.Red;
            this.label12.Location = new System.Drawing.Point(902, 9);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(16, 20);
            this.label12.TabIndex = 52;
            this.label12.Text = "*";
            //
            // cbBillType
            //
            this.cbBillType.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cbBillType.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cbBillType.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.cbBillType.FormattingEnabled = true;
            this.cbBillType.Items.AddRange(new object[] { "CASH", "CREDIT", "CHEQUE", "BANK" });
            this.cbBillType.Location = new System.Drawing.Point(828, 9);
            this.cbBillType.Name = "cbBillType";
            this.cbBillType.Size = new System.Drawing.Size(74, 21);
            this.cbBillType.TabIndex = 5;
            this.cbBillType.SelectedIndexChanged += new System.EventHandler(this.cbBillType_SelectedIndexChanged);
            this.cbBillType.Leave += new System.EventHandler(this.cbBillType_Leave);
            //
            // label8
            //
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.label8.Location = new System.Drawing.Point(755, 12);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(69, 13);
            this.label8.TabIndex = 42;
            this.label8.Text = "BILL &TYPE";
            //
            // lblBillNo
            //
            this.lblBillNo.AutoSize = true;
            this.lblBillNo.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.lblBillNo.Location = new System.Drawing.Point(-12, 17);
            this.lblBillNo.Name = "lblBillNo";
            this.lblBillNo.Size = new System.Drawing.Size(0, 18);
            this.lblBillNo.TabIndex = 0;
            //
            // label7
            //
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.label7.Location = new System.Drawing.Point(410, 45);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(59, 13);
            this.label7.TabIndex = 40;
            this.label7.Text = "B&ILL NO ";
            //
            // txtSubTotal
            //
            this.txtSubTotal.Location = new System.Drawing.Point(1228, 311);
            this.txtSubTotal.MaxLength = 250;
            this.txtSubTotal.Name = "txtSubTotal";
            this.txtSubTotal.ReadOnly = true;
            this.txtSubTotal.Size = new System.Drawing.Size(100, 20);
            this.txtSubTotal.TabIndex = 39;
            this.txtSubTotal.TabStop = false;
            this.txtSubTotal.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            //
            // lblTotalSgst
            //
            this.lblTotalSgst.Location = new System.Drawing.Point(1132, 311);
            this.lblTotalSgst.MaxLength = 250;
            this.lblTotalSgst.Name = "lblTotalSgst";
            this.lblTotalSgst.ReadOnly = true;
            this.lblTotalSgst.Size = new System.Drawing.Size(82, 20);
            this.lblTotalSgst.TabIndex = 28;
            this.lblTotalSgst.TabStop = false;
            this.lblTotalSgst.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            //
            // lblTotalTaxableAmt
            //
            this.lblTotalTaxableAmt.Location = new System.Drawing.Point(940, 311);
            this.lblTotalTaxableAmt.MaxLength = 250;
            this.lblTotalTaxableAmt.Name = "lblTotalTaxableAmt";
            this.lblTotalTaxableAmt.ReadOnly = true;
            this.lblTotalTaxableAmt.Size = new System.Drawing.Size(112, 20);
            this.lblTotalTaxableAmt.TabIndex = 26;
            this.lblTotalTaxableAmt.TabStop = false;
            this.lblTotalTaxableAmt.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            //
            // lblDisTot
            //
            this.lblDisTot.Location = new System.Drawing.Point(828, 311);
            this.lblDisTot.MaxLength = 10;
            this.lblDisTot.Name = "lblDisTot";
            this.lblDisTot.ReadOnly = true;
            this.lblDisTot.Size = new System.Drawing.Size(95, 20);
            this.lblDisTot.TabIndex = 25;
            this.lblDisTot.TabStop = false;
            this.lblDisTot.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            //
            // lblBillTotal
            //
            this.lblBillTotal.Location = new System.Drawing.Point(699, 311);
            this.lblBillTotal.MaxLength = 250;
            this.lblBillTotal.Name = "lblBillTotal";
            this.lblBillTotal.ReadOnly = true;
            this.lblBillTotal.Size = new System.Drawing.Size(110, 20);
            this.lblBillTotal.TabIndex = 24;
            this.lblBillTotal.TabStop = false;
            this.lblBillTotal.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            //
            // lblTotQty
            //
            this.lblTotQty.Location = new System.Drawing.Point(478, 311);
            this.lblTotQty.MaxLength = 250;
            this.lblTotQty.Name = "lblTotQty";
            this.lblTotQty.ReadOnly = true;
            this.lblTotQty.Size = new System.Drawing.Size(87, 20);
            this.lblTotQty.TabIndex = 23;
            this.lblTotQty.TabStop = false;
            this.lblTotQty.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            //
            // label11
            //
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(332, 314);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(43, 13);
            this.label11.TabIndex = 16;
            this.label11.Text = "Total-->";
            //
            // panel1
            //
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Controls.Add(this.btnMeasurement);
            this.panel1.Controls.Add(this.button1);
            this.panel1.Controls.Add(this.btnMeasurementSheet);
            this.panel1.Controls.Add(this.pnlCalField);
            this.panel1.Controls.Add(this.btnSelectImage);
            this.panel1.Controls.Add(this.pnlVoucherPrePaid);
            this.panel1.Controls.Add(this.pnlRounOff);
            this.panel1.Controls.Add(this.pnlDiscount);
            this.panel1.Controls.Add(this.pnlServiceMaster);
            this.panel1.Controls.Add(this.pnlAuto);
            this.panel1.Controls.Add(this.pnlVoucherDtls);
            this.panel1.Controls.Add(this.label30);
            this.panel1.Controls.Add(this.txtRemark);
            this.panel1.Controls.Add(this.pnlGst);
            this.panel1.Controls.Add(this.pnlAccName);
            this.panel1.Controls.Add(this.pnlBank);
            this.panel1.Controls.Add(this.txtPreBillPendingAmt);
            this.panel1.Controls.Add(this.btnRecord);
            this.panel1.Controls.Add(this.label22);
            this.panel1.Controls.Add(this.txtCurrentOpenBal);
            this.panel1.Controls.Add(this.btnTransporter);
            this.panel1.Controls.Add(this.label21);
            this.panel1.Controls.Add(this.btnTriplicate);
            this.panel1.Controls.Add(this.txtCurrentAdvance);
            this.panel1.Controls.Add(this.btnDuplicate);
            this.panel1.Controls.Add(this.label20);
            this.panel1.Controls.Add(this.txtOpeningBal);
            this.panel1.Controls.Add(this.label19);
            this.panel1.Controls.Add(this.txtAdvance);
            this.panel1.Controls.Add(this.label15);
            this.panel1.Controls.Add(this.pnlPaidAmt);
            this.panel1.Controls.Add(this.pnlCheque);
            this.panel1.Controls.Add(this.txtOtherPlusTot);
            this.panel1.Controls.Add(this.lblOtherPlusTotal);
            this.panel1.Controls.Add(this.btnNewBill);
            this.panel1.Controls.Add(this.txtOtherCharges);
            this.panel1.Controls.Add(this.lblOtherCharges);
            this.panel1.Controls.Add(this.pnlFinalAmt);
            this.panel1.Controls.Add(this.txtNextDt);
            this.panel1.Controls.Add(this.btnGenerateBill);
            this.panel1.Controls.Add(this.btnPrint);
            this.panel1.Controls.Add(this.lblDueDate);
            this.panel1.Controls.Add(this.btnSaveOnly);
            this.panel1.Location = new System.Drawing.Point(14, 332);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1345, 1000);
            this.panel1.TabIndex = 17;
            //
            // btnMeasurement
            //
            this.btnMeasurement.BackColor = System.Drawing.Color.Teal;
            this.btnMeasurement.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnMeasurement.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.btnMeasurement.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.btnMeasurement.Location = new System.Drawing.Point(837, 77);
            this.btnMeasurement.Name = "btnMeasurement";
            this.btnMeasurement.Size = new System.Drawing.Size(225, 30);
            this.btnMeasurement.TabIndex = 122;
            this.btnMeasurement.Text = "&MEASUREMENT SHEET";
            this.btnMeasurement.UseVisualStyleBackColor = false;
            this.btnMeasurement.Click += new System.EventHandler(this.btnMeasurement_Click);
            //
            // button1
            //
            this.button1.BackColor = System.Drawing.Color.Teal;
            this.button1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button1.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Bold);
            this.button1.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.button1.Location = new System.Drawing.Point(583, 495);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(194, 26);
            this.button1.TabIndex = 121;
            this.button1.Text = "&MEASUREMENT SHEET";
            this.button1.UseVisualStyleBackColor = false;
            //
            // btnMeasurementSheet
            //
            this.btnMeasurementSheet.BackColor = System.Drawing.Color.Teal;
            this.btnMeasurementSheet.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnMeasurementSheet.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Bold);
            this.btnMeasurementSheet.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.btnMeasurementSheet.Location = new System.Drawing.Point(575, 487);
            this.btnMeasurementSheet.Name = "btnMeasurementSheet";
            this.btnMeasurementSheet.Size = new System.Drawing.Size(194, 26);
            this.btnMeasurementSheet.TabIndex = 120;
            this.btnMeasurementSheet.Text = "&MEASUREMENT SHEET";
            this.btnMeasurementSheet.UseVisualStyleBackColor = false;
            //
            // pnlCalField
            //
            this.pnlCalField.Controls.Add(this.txtCalculationField);
            this.pnlCalField.Controls.Add(this.lblCalculationField);
            this.pnlCalField.Location = new System.Drawing.Point(225, 2);
            this.pnlCalField.Name = "pnlCalField";
            this.pnlCalField.Size = new System.Drawing.Size(191, 24);
            this.pnlCalField.TabIndex = 27;
            //
            // txtCalculationField
            //
            this.txtCalculationField.Location = new System.Drawing.Point(102, 2);
            this.txtCalculationField.MaxLength = 100;
            this.txtCalculationField.Name = "txtCalculationField";
            this.txtCalculationField.Size = new System.Drawing.Size(81, 20);
            this.txtCalculationField.TabIndex = 120;
            this.txtCalculationField.Text = "0";
            this.txtCalculationField.Click += new System.EventHandler(this.txtCalculationField_Click);
            this.txtCalculationField.TextChanged += new System.EventHandler(this.txtCalculationField_TextChanged);
            this.txtCalculationField.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtCalculationField_KeyDown);
            this.txtCalculationField.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCalculationField_KeyPress);
            this.txtCalculationField.Leave += new System.EventHandler(this.txtCalculationField_Leave);
            //
            // lblCalculationField
            //
            this.lblCalculationField.AutoSize = true;
            this.lblCalculationField.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblCalculationField.Location = new System.Drawing.Point(13, 6);
            this.lblCalculationField.Name = "lblCalculationField";
            this.lblCalculationField.Size = new System.Drawing.Size(69, 13);
            this.lblCalculationField.TabIndex = 120;
            this.lblCalculationField.Text = "CAL FIELD";
            //
            // btnSelectImage
            //
            this.btnSelectImage.BackColor = System.Drawing.Color.Teal;
            this.btnSelectImage.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSelectImage.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.btnSelectImage.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.btnSelectImage.Location = new System.Drawing.Point(317, 76);
            this.btnSelectImage.Name = "btnSelectImage";
            this.btnSelectImage.Size = new System.Drawing.Size(150, 35);
            this.btnSelectImage.TabIndex = 116;
            this.btnSelectImage.Text = "SELECT &IMAGE";
            this.btnSelectImage.UseVisualStyleBackColor = false;
            this.btnSelectImage.Visible = false;
            this.btnSelectImage.Click += new System.EventHandler(this.btnSelectImage_Click);
            //
            // pnlVoucherPrePaid
            //
            this.pnlVoucherPrePaid.Controls.Add(this.txtVoucherPrePaidAmt);
            this.pnlVoucherPrePaid.Controls.Add(this.label32);
            this.pnlVoucherPrePaid.Location = new System.Drawing.Point(14, 53);
            this.pnlVoucherPrePaid.Name = "pnlVoucherPrePaid";
            this.pnlVoucherPrePaid.Size = new System.Drawing.Size(298, 27);
            this.pnlVoucherPrePaid.TabIndex = 8;
            //
            // txtVoucherPrePaidAmt
            //
            this.txtVoucherPrePaidAmt.Location = new System.Drawing.Point(132, 4);
            this.txtVoucherPrePaidAmt.MaxLength = 100;
            this.txtVoucherPrePaidAmt.Name = "txtVoucherPrePaidAmt";
            this.txtVoucherPrePaidAmt.ReadOnly = true;
            this.txtVoucherPrePaidAmt.Size = new System.Drawing.Size(144, 20);
            this.txtVoucherPrePaidAmt.TabIndex = 0;
            this.txtVoucherPrePaidAmt.Text = "0";
            this.txtVoucherPrePaidAmt.TextChanged += new System.EventHandler(this.txtVoucherPrePaidAmt_TextChanged);
            this.txtVoucherPrePaidAmt.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtVoucherPrePaidAmt_KeyDown);
            this.txtVoucherPrePaidAmt.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtVoucherPrePaidAmt_KeyPress);
            this.txtVoucherPrePaidAmt.Leave += new System.EventHandler(this.txtVoucherPrePaidAmt_Leave);
            //
            // label32
            //
            this.label32.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold);
            this.label32.Location = new System.Drawing.Point(1, 7);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(158, 15);
            this.label32.TabIndex = 44;
            this.label32.Text = "PREPAID AMOUNT";
            //
            // pnlRounOff
            //
            this.pnlRounOff.Controls.Add(this.label6);
            this.pnlRounOff.Controls.Add(this.txtRoundOff);
            this.pnlRounOff.Location = new System.Drawing.Point(1075, 123);
            this.pnlRounOff.Name = "pnlRounOff";
            this.pnlRounOff.Size = new System.Drawing.Size(250, 27);
            this.pnlRounOff.TabIndex = 108;
            //
            // label6
            //
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.label6.Location = new System.Drawing.Point(3, 7);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(123, 13);
            this.label6.TabIndex = 41;
            this.label6.Text = "ROUND OFF VALUE";
            //
            // txtRoundOff
            //
            this.txtRoundOff.Location = new System.Drawing.Point(132, 4);
            this.txtRoundOff.MaxLength = 5;
            this.txtRoundOff.Name = "txtRoundOff";
            this.txtRoundOff.ReadOnly = true;
            this.txtRoundOff.Size = new System.Drawing.Size(111, 20);
            this.txtRoundOff.TabIndex = 54;
            this.txtRoundOff.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtRoundOff.TextChanged += new System.EventHandler(this.txtRoundOff_TextChanged);
            this.txtRoundOff.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtRoundOff_KeyDown);
            this.txtRoundOff.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtRoundOff_KeyPress);
            //
            // pnlDiscount
            //
            this.pnlDiscount.Controls.Add(this.txtDisPercent);
            this.pnlDiscount.Controls.Add(this.label10);
            this.pnlDiscount.Controls.Add(this.label16);
            this.pnlDiscount.Controls.Add(this.txtDisAmt);
            this.pnlDiscount.Location = new System.Drawing.Point(1075, 23);
            this.pnlDiscount.Name = "pnlDiscount";
            this.pnlDiscount.Size = new System.Drawing.Size(250, 48);
            this.pnlDiscount.TabIndex = 7;
            //
            // txtDisPercent
            //
            this.txtDisPercent.Location = new System.Drawing.Point(103, 3);
            this.txtDisPercent.MaxLength = 100;
            this.txtDisPercent.Name = "txtDisPercent";
            this.txtDisPercent.Size = new System.Drawing.Size(138, 20);
            this.txtDisPercent.TabIndex = 0;
            this.txtDisPercent.TabStop = false;
            this.txtDisPercent.Text = "0";
            this.txtDisPercent.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtDisPercent.Click += new System.EventHandler(this.txtDisPercent_Click);
            this.txtDisPercent.TextChanged += new System.EventHandler(this.txtDisPercent_TextChanged);
            this.txtDisPercent.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtDisPercent_KeyPress);
            this.txtDisPercent.Leave += new System.EventHandler(this.txtDisPercent_Leave);
            //
            // label10
            //
            this.label10.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold);
            this.label10.Location = new System.Drawing.Point(3, 7);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(49, 15);
            this.label10.TabIndex = 50;
            this.label10.Text = "DIS %";
            //
            // label16
            //
            this.label16.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold);
            this.label16.Location = new System.Drawing.Point(3, 30);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(65, 18);
            this.label16.TabIndex = 52;
            this.label16.Text = "DIS AMT";
            //
            // txtDisAmt
            //
            this.txtDisAmt.Location = new System.Drawing.Point(103, 27);
            this.txtDisAmt.MaxLength = 100;
            this.txtDisAmt.Name = "txtDisAmt";
            this.txtDisAmt.Size = new System.Drawing.Size(138, 20);
            this.txtDisAmt.TabIndex = 1;
            this.txtDisAmt.TabStop = false;
            this.txtDisAmt.Text = "0";
            this.txtDisAmt.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtDisAmt.Click += new System.EventHandler(this.txtDisAmt_Click);
            this.txtDisAmt.TextChanged += new System.EventHandler(this.txtcashdiscountamt_TextChanged);
            this.txtDisAmt.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtDisAmt_KeyPress);
            this.txtDisAmt.Leave += new System.EventHandler(this.txtDisAmt_Leave);
            //
            // pnlServiceMaster
            //
            this.pnlServiceMaster.Controls.Add(this.dgvServiceName);
            this.pnlServiceMaster.Controls.Add(this.label31);
            this.pnlServiceMaster.Controls.Add(this.lblTotalServiceAmt);
            this.pnlServiceMaster.Location = new System.Drawing.Point(690, 240);
            this.pnlServiceMaster.Name = "pnlServiceMaster";
            this.pnlServiceMaster.Size = new System.Drawing.Size(624, 181);
            this.pnlServiceMaster.TabIndex = 106;
            //
            // dgvServiceName
            //
            this.dgvServiceName.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvServiceName.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.SmId,
            this.ServiceName,
            this.SAmount,
            this.cbMechanicName});
            this.dgvServiceName.Location = new System.Drawing.Point(3, 1);
            this.dgvServiceName.Name = "dgvServiceName";
            this.dgvServiceName.RowHeadersVisible = false;
            this.dgvServiceName.Size = new System.Drawing.Size(614, 138);
            this.dgvServiceName.TabIndex = 0;
            this.dgvServiceName.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvServiceName_CellClick);
            this.dgvServiceName.CellLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvServiceName_CellLeave);
            this.dgvServiceName.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dgvServiceName_EditingControlShowing);
            this.dgvServiceName.RowStateChanged += new System.Windows.Forms.DataGridViewRowStateChangedEventHandler(this.dgvServiceName_RowStateChanged);
            this.dgvServiceName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgvServiceName_KeyDown);
            //
            // SmId
            //
            this.SmId.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.SmId.HeaderText = "SR NO";
            this.SmId.Name = "SmId";
            this.SmId.ReadOnly = true;
            this.SmId.Width = 80;
            //
            // ServiceName
            //
            this.ServiceName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.ServiceName.HeaderText = "SERVICE NAME";
            this.ServiceName.Name = "ServiceName";
            //
            // SAmount
            //
            this.SAmount.HeaderText = "AMOUNT";
            this.SAmount.Name = "SAmount";
            //
            // cbMechanicName
            //
            this.cbMechanicName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.cbMechanicName.HeaderText = "MECHANIC NAME";
            this.cbMechanicName.Name = "cbMechanicName";
            //
            // label31
            //
            this.label31.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold);
            this.label31.Location = new System.Drawing.Point(99, 142);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(167, 20);
            this.label31.TabIndex = 53;
            this.label31.Text = "TOTAL SERVICE AMOUNT";
            this.label31.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // lblTotalServiceAmt
            //
            this.lblTotalServiceAmt.AutoSize = true;
            this.lblTotalServiceAmt.BackColor = System.Drawing.Color.Transparent;
            this.lblTotalServiceAmt.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblTotalServiceAmt.Location = new System.Drawing.Point(334, 146);
            this.lblTotalServiceAmt.Name = "lblTotalServiceAmt";
            this.lblTotalServiceAmt.Size = new System.Drawing.Size(18, 13);
            this.lblTotalServiceAmt.TabIndex = 8;
            this.lblTotalServiceAmt.Text = " 0";
            //
            // pnlAuto
            //
            this.pnlAuto.Controls.Add(this.pnlField1);
            this.pnlAuto.Controls.Add(this.pnlField6);
            this.pnlAuto.Controls.Add(this.pnlField4);
            this.pnlAuto.Controls.Add(this.pnlField2);
            this.pnlAuto.Controls.Add(this.pnlField5);
            this.pnlAuto.Controls.Add(this.pnlField3);
            this.pnlAuto.Location = new System.Drawing.Point(319, 145);
            this.pnlAuto.Name = "pnlAuto";
            this.pnlAuto.Size = new System.Drawing.Size(728, 95);
            this.pnlAuto.TabIndex = 16;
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
            this.txtFieldValue1.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F);
            this.txtFieldValue1.Location = new System.Drawing.Point(174, 3);
            this.txtFieldValue1.Name = "txtFieldValue1";
            this.txtFieldValue1.Size = new System.Drawing.Size(179, 24);
            this.txtFieldValue1.TabIndex = 0;
            //
            // lblField1Label
            //
            this.lblField1Label.AutoSize = true;
            this.lblField1Label.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.lblField1Label.Location = new System.Drawing.Point(5, 6);
            this.lblField1Label.Name = "lblField1Label";
            this.lblField1Label.Size = new System.Drawing.Size(97, 18);
            this.lblField1Label.TabIndex = 95;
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
            this.lblField6Label.AutoSize = true;
            this.lblField6Label.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.lblField6Label.Location = new System.Drawing.Point(4, 7);
            this.lblField6Label.Name = "lblField6Label";
            this.lblField6Label.Size = new System.Drawing.Size(115, 18);
            this.lblField6Label.TabIndex = 101;
            this.lblField6Label.Text = "RUNNING KM";
            //
            // txtFieldValue6
            //
            this.txtFieldValue6.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F);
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
            this.lblField4Label.AutoSize = true;
            this.lblField4Label.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.lblField4Label.Location = new System.Drawing.Point(2, 8);
            this.lblField4Label.Name = "lblField4Label";
            this.lblField4Label.Size = new System.Drawing.Size(110, 18);
            this.lblField4Label.TabIndex = 101;
            this.lblField4Label.Text = "CHESSIS NO";
            //
            // txtFieldValue4
            //
            this.txtFieldValue4.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F);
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
            this.lblField2Label.AutoSize = true;
            this.lblField2Label.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.lblField2Label.Location = new System.Drawing.Point(3, 5);
            this.lblField2Label.Name = "lblField2Label";
            this.lblField2Label.Size = new System.Drawing.Size(169, 18);
            this.lblField2Label.TabIndex = 97;
            this.lblField2Label.Text = "VARIENT && COLOUR";
            //
            // txtFieldValue2
            //
            this.txtFieldValue2.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F);
            this.txtFieldValue2.Location = new System.Drawing.Point(178, 2);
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
            this.cbFieldValue5.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cbFieldValue5.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cbFieldValue5.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F);
            this.cbFieldValue5.FormattingEnabled = true;
            this.cbFieldValue5.Items.AddRange(new object[] { "--Select--", "Accidental", "Running", "Paid Services" });
            this.cbFieldValue5.Location = new System.Drawing.Point(174, 2);
            this.cbFieldValue5.Name = "cbFieldValue5";
            this.cbFieldValue5.Size = new System.Drawing.Size(179, 26);
            this.cbFieldValue5.TabIndex = 0;
            //
            // lblField5Label
            //
            this.lblField5Label.AutoSize = true;
            this.lblField5Label.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.lblField5Label.Location = new System.Drawing.Point(1, 7);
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
            this.lblField3Label.AutoSize = true;
            this.lblField3Label.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.lblField3Label.Location = new System.Drawing.Point(6, 7);
            this.lblField3Label.Name = "lblField3Label";
            this.lblField3Label.Size = new System.Drawing.Size(107, 18);
            this.lblField3Label.TabIndex = 99;
            this.lblField3Label.Text = "VEHICLE NO";
            //
            // txtFieldValue3
            //
            this.txtFieldValue3.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F);
            this.txtFieldValue3.Location = new System.Drawing.Point(174, 4);
            this.txtFieldValue3.Name = "txtFieldValue3";
            this.txtFieldValue3.Size = new System.Drawing.Size(179, 24);
            this.txtFieldValue3.TabIndex = 0;
            //
            // pnlVoucherDtls
            //
            this.pnlVoucherDtls.Controls.Add(this.btnConvert);
            this.pnlVoucherDtls.Controls.Add(this.dgvVoucherDtls);
            this.pnlVoucherDtls.Location = new System.Drawing.Point(3, 241);
            this.pnlVoucherDtls.Name = "pnlVoucherDtls";
            this.pnlVoucherDtls.Size = new System.Drawing.Size(688, 182);
            this.pnlVoucherDtls.TabIndex = 77;
            //
            // btnConvert
            //
            this.btnConvert.BackColor = System.Drawing.Color.Teal;
            this.btnConvert.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnConvert.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            this.btnConvert.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.btnConvert.Location = new System.Drawing.Point(523, 145);
            this.btnConvert.Name = "btnConvert";
            this.btnConvert.Size = new System.Drawing.Size(96, 35);
            this.btnConvert.TabIndex = 78;
            this.btnConvert.Text = "&CONVERT";
            this.btnConvert.UseVisualStyleBackColor = false;
            this.btnConvert.Click += new System.EventHandler(this.btnConvert_Click);
            //
            // dgvVoucherDtls
            //
            this.dgvVoucherDtls.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvVoucherDtls.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvVoucherDtls.Location = new System.Drawing.Point(7, 2);
            this.dgvVoucherDtls.Name = "dgvVoucherDtls";
            this.dgvVoucherDtls.Size = new System.Drawing.Size(674, 137);
            this.dgvVoucherDtls.TabIndex = 0;
            this.dgvVoucherDtls.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvVoucherDtls_CellClick);
            this.dgvVoucherDtls.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dgvVoucherDtls_DataError);
            //
            // label30
            //
            this.label30.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold);
            this.label30.Location = new System.Drawing.Point(11, 167);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(65, 20);
            this.label30.TabIndex = 53;
            this.label30.Text = "REMARK";
            this.label30.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // txtRemark
            //
            this.txtRemark.Location = new System.Drawing.Point(78, 165);
            this.txtRemark.MaxLength = 250;
            this.txtRemark.Multiline = true;
            this.txtRemark.Name = "txtRemark";
            this.txtRemark.Size = new System.Drawing.Size(235, 43);
            this.txtRemark.TabIndex = 15;
            //
            // pnlGst
            //
            this.pnlGst.Controls.Add(this.label29);
            this.pnlGst.Controls.Add(this.cbBillGstPer);
            this.pnlGst.Controls.Add(this.label28);
            this.pnlGst.Controls.Add(this.txtBillGstAmt);
            this.pnlGst.Location = new System.Drawing.Point(1075, 73);
            this.pnlGst.Name = "pnlGst";
            this.pnlGst.Size = new System.Drawing.Size(250, 51);
            this.pnlGst.TabIndex = 11;
            this.pnlGst.Visible = false;
            //
            // label29
            //
            this.label29.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold);
            this.label29.Location = new System.Drawing.Point(3, 6);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(65, 18);
            this.label29.TabIndex = 74;
            this.label29.Text = "GST%";
            //
            // cbBillGstPer
            //
            this.cbBillGstPer.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbBillGstPer.FormattingEnabled = true;
            this.cbBillGstPer.Items.AddRange(new object[] { "0", "5", "12", "18", "28" });
            this.cbBillGstPer.Location = new System.Drawing.Point(103, 4);
            this.cbBillGstPer.Name = "cbBillGstPer";
            this.cbBillGstPer.Size = new System.Drawing.Size(138, 21);
            this.cbBillGstPer.TabIndex = 0;
            this.cbBillGstPer.SelectedIndexChanged += new System.EventHandler(this.cbBillGstPer_SelectedIndexChanged);
            //
            // label28
            //
            this.label28.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold);
            this.label28.Location = new System.Drawing.Point(3, 31);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(65, 18);
            this.label28.TabIndex = 72;
            this.label28.Text = "GST AMT";
            //
            // txtBillGstAmt
            //
            this.txtBillGstAmt.Enabled = false;
            this.txtBillGstAmt.Location = new System.Drawing.Point(103, 28);
            this.txtBillGstAmt.MaxLength = 100;
            this.txtBillGstAmt.Name = "txtBillGstAmt";
            this.txtBillGstAmt.ReadOnly = true;
            this.txtBillGstAmt.Size = new System.Drawing.Size(138, 20);
            this.txtBillGstAmt.TabIndex = 1;
            this.txtBillGstAmt.TabStop = false;
            this.txtBillGstAmt.Text = "0";
            this.txtBillGstAmt.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            //
            // pnlAccName
            //
            this.pnlAccName.BackColor = System.Drawing.Color.Transparent;
            this.pnlAccName.Controls.Add(this.ddlan);
            this.pnlAccName.Controls.Add(this.label25);
            this.pnlAccName.Controls.Add(this.label26);
            this.pnlAccName.Location = new System.Drawing.Point(14, 134);
            this.pnlAccName.Name = "pnlAccName";
            this.pnlAccName.Size = new System.Drawing.Size(299, 26);
            this.pnlAccName.TabIndex = 14;
            //
            // ddlan
            //
            this.ddlan.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ddlan.FormattingEnabled = true;
            this.ddlan.Items.AddRange(new object[] { "--Select--" });
            this.ddlan.Location = new System.Drawing.Point(132, 2);
            this.ddlan.Name = "ddlan";
            this.ddlan.Size = new System.Drawing.Size(144, 21);
            this.ddlan.TabIndex = 0;
            //
            // label25
            //
            this.label25.AutoSize = true;
            this.label25.BackColor = System.Drawing.Color.Transparent;
            this.label25.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.label25.ForeColor = System.Drawing.Color.Red;
            this.label25.Location = new System.Drawing.Point(279, 4);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(16, 20);
            this.label25.TabIndex = 50;
            this.label25.Text = "*";
            //
            // label26
            //
            this.label26.AutoSize = true;
            this.label26.BackColor = System.Drawing.Color.Transparent;
            this.label26.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold);
            this.label26.Location = new System.Drawing.Point(5, 5);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(105, 13);
            this.label26.TabIndex = 27;
            this.label26.Text = "ACCOUNT NAME";
            //
            // pnlBank
            //
            this.pnlBank.BackColor = System.Drawing.Color.Transparent;
            this.pnlBank.Controls.Add(this.txtBankname);
            this.pnlBank.Controls.Add(this.lblBankName);
            this.pnlBank.Location = new System.Drawing.Point(14, 108);
            this.pnlBank.Name = "pnlBank";
            this.pnlBank.Size = new System.Drawing.Size(299, 26);
            this.pnlBank.TabIndex = 13;
            //
            // txtBankname
            //
            this.txtBankname.Location = new System.Drawing.Point(132, 3);
            this.txtBankname.MaxLength = 50;
            this.txtBankname.Name = "txtBankname";
            this.txtBankname.Size = new System.Drawing.Size(144, 20);
            this.txtBankname.TabIndex = 0;
            this.txtBankname.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtBankname_KeyDown);
            this.txtBankname.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBankname_KeyPress);
            //
            // lblBankName
            //
            this.lblBankName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold);
            this.lblBankName.Location = new System.Drawing.Point(5, 1);
            this.lblBankName.Name = "lblBankName";
            this.lblBankName.Size = new System.Drawing.Size(111, 20);
            this.lblBankName.TabIndex = 25;
            this.lblBankName.Text = "BANK NAME";
            this.lblBankName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // txtPreBillPendingAmt
            //
            this.txtPreBillPendingAmt.Enabled = false;
            this.txtPreBillPendingAmt.Location = new System.Drawing.Point(855, 55);
            this.txtPreBillPendingAmt.MaxLength = 100;
            this.txtPreBillPendingAmt.Name = "txtPreBillPendingAmt";
            this.txtPreBillPendingAmt.Size = new System.Drawing.Size(118, 20);
            this.txtPreBillPendingAmt.TabIndex = 10;
            this.txtPreBillPendingAmt.Text = "0";
            //
            // btnRecord
            //
            this.btnRecord.BackColor = System.Drawing.Color.Teal;
            this.btnRecord.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRecord.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.btnRecord.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.btnRecord.Location = new System.Drawing.Point(836, 112);
            this.btnRecord.Name = "btnRecord";
            this.btnRecord.Size = new System.Drawing.Size(148, 32);
            this.btnRecord.TabIndex = 24;
            this.btnRecord.Text = "&RECORD COPY";
            this.btnRecord.UseVisualStyleBackColor = false;
            this.btnRecord.Click += new System.EventHandler(this.btnrecord_Click);
            //
            // label22
            //
            this.label22.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold);
            this.label22.Location = new System.Drawing.Point(654, 59);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(193, 15);
            this.label22.TabIndex = 68;
            this.label22.Text = "PREVIOUS BILL PENDING AMT";
            //
            // txtCurrentOpenBal
            //
            this.txtCurrentOpenBal.Enabled = false;
            this.txtCurrentOpenBal.Location = new System.Drawing.Point(516, 54);
            this.txtCurrentOpenBal.MaxLength = 100;
            this.txtCurrentOpenBal.Name = "txtCurrentOpenBal";
            this.txtCurrentOpenBal.Size = new System.Drawing.Size(118, 20);
            this.txtCurrentOpenBal.TabIndex = 9;
            this.txtCurrentOpenBal.Text = "0";
            //
            // btnTransporter
            //
            this.btnTransporter.BackColor = System.Drawing.Color.Teal;
            this.btnTransporter.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnTransporter.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.btnTransporter.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.btnTransporter.Location = new System.Drawing.Point(680, 112);
            this.btnTransporter.Name = "btnTransporter";
            this.btnTransporter.Size = new System.Drawing.Size(153, 32);
            this.btnTransporter.TabIndex = 23;
            this.btnTransporter.Text = "&TRANSPORTER COPY";
            this.btnTransporter.UseVisualStyleBackColor = false;
            this.btnTransporter.Click += new System.EventHandler(this.btntransporter_Click);
            //
            // label21
            //
            this.label21.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold);
            this.label21.Location = new System.Drawing.Point(386, 57);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(141, 15);
            this.label21.TabIndex = 66;
            this.label21.Text = "CURRENT OPEN BAL";
            //
            // btnTriplicate
            //
            this.btnTriplicate.BackColor = System.Drawing.Color.Teal;
            this.btnTriplicate.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnTriplicate.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.btnTriplicate.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.btnTriplicate.Location = new System.Drawing.Point(498, 112);
            this.btnTriplicate.Name = "btnTriplicate";
            this.btnTriplicate.Size = new System.Drawing.Size(179, 32);
            this.btnTriplicate.TabIndex = 22;
            this.btnTriplicate.Text = "&TRIPLICATE COPY";
            this.btnTriplicate.UseVisualStyleBackColor = false;
            this.btnTriplicate.Click += new System.EventHandler(this.btntriplicate_Click);
            //
            // txtCurrentAdvance
            //
            this.txtCurrentAdvance.Enabled = false;
            this.txtCurrentAdvance.Location = new System.Drawing.Point(855, 30);
            this.txtCurrentAdvance.MaxLength = 100;
            this.txtCurrentAdvance.Name = "txtCurrentAdvance";
            this.txtCurrentAdvance.Size = new System.Drawing.Size(118, 20);
            this.txtCurrentAdvance.TabIndex = 6;
            this.txtCurrentAdvance.Text = "0";
            //
            // btnDuplicate
            //
            this.btnDuplicate.BackColor = System.Drawing.Color.Teal;
            this.btnDuplicate.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDuplicate.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.btnDuplicate.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.btnDuplicate.Location = new System.Drawing.Point(317, 112);
            this.btnDuplicate.Name = "btnDuplicate";
            this.btnDuplicate.Size = new System.Drawing.Size(179, 32);
            this.btnDuplicate.TabIndex = 21;
            this.btnDuplicate.Text = "&DUPLICATE COPY";
            this.btnDuplicate.UseVisualStyleBackColor = false;
            this.btnDuplicate.Click += new System.EventHandler(this.btnduplicate_Click);
            //
            // label20
            //
            this.label20.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold);
            this.label20.Location = new System.Drawing.Point(722, 34);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(141, 15);
            this.label20.TabIndex = 64;
            this.label20.Text = "CURRENT ADVANCE";
            //
            // txtOpeningBal
            //
            this.txtOpeningBal.Enabled = false;
            this.txtOpeningBal.Location = new System.Drawing.Point(512, 3);
            this.txtOpeningBal.MaxLength = 100;
            this.txtOpeningBal.Name = "txtOpeningBal";
            this.txtOpeningBal.Size = new System.Drawing.Size(82, 20);
            this.txtOpeningBal.TabIndex = 1;
            this.txtOpeningBal.Text = "0";
            //
            // label19
            //
            this.label19.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold);
            this.label19.Location = new System.Drawing.Point(417, 7);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(90, 15);
            this.label19.TabIndex = 62;
            this.label19.Text = "OPENING BAL";
            //
            // txtAdvance
            //
            this.txtAdvance.Enabled = false;
            this.txtAdvance.Location = new System.Drawing.Point(673, 3);
            this.txtAdvance.MaxLength = 100;
            this.txtAdvance.Name = "txtAdvance";
            this.txtAdvance.Size = new System.Drawing.Size(93, 20);
            this.txtAdvance.TabIndex = 2;
            this.txtAdvance.TabStop = false;
            this.txtAdvance.Text = "0";
            //
            // label15
            //
            this.label15.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold);
            this.label15.Location = new System.Drawing.Point(597, 6);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(75, 20);
            this.label15.TabIndex = 49;
            this.label15.Text = "ADVANCE";
            //
            // pnlPaidAmt
            //
            this.pnlPaidAmt.Controls.Add(this.txtPaidamt);
            this.pnlPaidAmt.Controls.Add(this.lblAmountPaid);
            this.pnlPaidAmt.Controls.Add(this.lblAmountDue);
            this.pnlPaidAmt.Controls.Add(this.lblPendingAmt);
            this.pnlPaidAmt.Location = new System.Drawing.Point(14, 26);
            this.pnlPaidAmt.Name = "pnlPaidAmt";
            this.pnlPaidAmt.Size = new System.Drawing.Size(704, 25);
            this.pnlPaidAmt.TabIndex = 5;
            //
            // txtPaidamt
            //
            this.txtPaidamt.Location = new System.Drawing.Point(162, 2);
            this.txtPaidamt.MaxLength = 100;
            this.txtPaidamt.Name = "txtPaidamt";
            this.txtPaidamt.Size = new System.Drawing.Size(144, 20);
            this.txtPaidamt.TabIndex = 0;
            this.txtPaidamt.Click += new System.EventHandler(this.txtPaidamt_Click);
            this.txtPaidamt.TextChanged += new System.EventHandler(this.txtPaidamt_TextChanged);
            this.txtPaidamt.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtPaidamt_KeyDown);
            this.txtPaidamt.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPaidamt_KeyPress);
            this.txtPaidamt.Leave += new System.EventHandler(this.txtPaidamt_Leave);
            //
            // lblAmountPaid
            //
            this.lblAmountPaid.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold);
            this.lblAmountPaid.Location = new System.Drawing.Point(5, 4);
            this.lblAmountPaid.Name = "lblAmountPaid";
            this.lblAmountPaid.Size = new System.Drawing.Size(158, 15);
            this.lblAmountPaid.TabIndex = 26;
            this.lblAmountPaid.Text = "PAID AMOUNT (RUPEES)";
            //
            // lblAmountDue
            //
            this.lblAmountDue.AutoSize = true;
            this.lblAmountDue.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold);
            this.lblAmountDue.Location = new System.Drawing.Point(330, 7);
            this.lblAmountDue.Name = "lblAmountDue";
            this.lblAmountDue.Size = new System.Drawing.Size(182, 13);
            this.lblAmountDue.TabIndex = 23;
            this.lblAmountDue.Text = "PENDING AMOUNT (RUPEES)";
            //
            // lblPendingAmt
            //
            this.lblPendingAmt.AutoSize = true;
            this.lblPendingAmt.BackColor = System.Drawing.Color.Transparent;
            this.lblPendingAmt.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblPendingAmt.Location = new System.Drawing.Point(539, 8);
            this.lblPendingAmt.Name = "lblPendingAmt";
            this.lblPendingAmt.Size = new System.Drawing.Size(18, 13);
            this.lblPendingAmt.TabIndex = 8;
            this.lblPendingAmt.Text = " 0";
            //
            // pnlCheque
            //
            this.pnlCheque.BackColor = System.Drawing.Color.Transparent;
            this.pnlCheque.Controls.Add(this.label14);
            this.pnlCheque.Controls.Add(this.lblChequeDtls);
            this.pnlCheque.Controls.Add(this.txtcheque);
            this.pnlCheque.Location = new System.Drawing.Point(13, 82);
            this.pnlCheque.Name = "pnlCheque";
            this.pnlCheque.Size = new System.Drawing.Size(299, 26);
            this.pnlCheque.TabIndex = 12;
            //
            // label14
            //
            this.label14.AutoSize = true;
            this.label14.BackColor = System.Drawing.Color.Transparent;
            this.label14.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.label14.ForeColor = System.Drawing.Color.Red;
            this.label14.Location = new System.Drawing.Point(280, 5);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(16, 20);
            this.label14.TabIndex = 51;
            this.label14.Text = "*";
            //
            // lblChequeDtls
            //
            this.lblChequeDtls.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold);
            this.lblChequeDtls.Location = new System.Drawing.Point(6, 3);
            this.lblChequeDtls.Name = "lblChequeDtls";
            this.lblChequeDtls.Size = new System.Drawing.Size(121, 20);
            this.lblChequeDtls.TabIndex = 23;
            this.lblChequeDtls.Text = "CHEQUE DETAILS";
            this.lblChequeDtls.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // txtcheque
            //
            this.txtcheque.Location = new System.Drawing.Point(133, 4);
            this.txtcheque.MaxLength = 50;
            this.txtcheque.Name = "txtcheque";
            this.txtcheque.Size = new System.Drawing.Size(144, 20);
            this.txtcheque.TabIndex = 0;
            this.txtcheque.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtcheque_KeyDown);
            //
            // txtOtherPlusTot
            //
            this.txtOtherPlusTot.Location = new System.Drawing.Point(1176, 3);
            this.txtOtherPlusTot.MaxLength = 250;
            this.txtOtherPlusTot.Name = "txtOtherPlusTot";
            this.txtOtherPlusTot.ReadOnly = true;
            this.txtOtherPlusTot.Size = new System.Drawing.Size(138, 20);
            this.txtOtherPlusTot.TabIndex = 4;
            this.txtOtherPlusTot.TabStop = false;
            this.txtOtherPlusTot.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            //
            // lblOtherPlusTotal
            //
            this.lblOtherPlusTotal.AutoSize = true;
            this.lblOtherPlusTotal.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblOtherPlusTotal.Location = new System.Drawing.Point(1017, 7);
            this.lblOtherPlusTotal.Name = "lblOtherPlusTotal";
            this.lblOtherPlusTotal.Size = new System.Drawing.Size(97, 13);
            this.lblOtherPlusTotal.TabIndex = 46;
            this.lblOtherPlusTotal.Text = "OTHER+TOTAL";
            //
            // btnNewBill
            //
            this.btnNewBill.BackColor = System.Drawing.Color.Teal;
            this.btnNewBill.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNewBill.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.btnNewBill.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.btnNewBill.Location = new System.Drawing.Point(645, 76);
            this.btnNewBill.Name = "btnNewBill";
            this.btnNewBill.Size = new System.Drawing.Size(107, 35);
            this.btnNewBill.TabIndex = 20;
            this.btnNewBill.Text = "&NEW BILL";
            this.btnNewBill.UseVisualStyleBackColor = false;
            this.btnNewBill.Click += new System.EventHandler(this.btnNewBill_Click);
            //
            // txtOtherCharges
            //
            this.txtOtherCharges.Location = new System.Drawing.Point(141, 4);
            this.txtOtherCharges.MaxLength = 100;
            this.txtOtherCharges.Name = "txtOtherCharges";
            this.txtOtherCharges.Size = new System.Drawing.Size(81, 20);
            this.txtOtherCharges.TabIndex = 0;
            this.txtOtherCharges.Text = "0";
            this.txtOtherCharges.Click += new System.EventHandler(this.txtOtherCharges_Click);
            this.txtOtherCharges.TextChanged += new System.EventHandler(this.txtOtherCharges_TextChanged);
            this.txtOtherCharges.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtOtherCharges_KeyDown);
            this.txtOtherCharges.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtOtherCharges_KeyPress);
            this.txtOtherCharges.Leave += new System.EventHandler(this.txtOtherCharges_Leave);
            //
            // lblOtherCharges
            //
            this.lblOtherCharges.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold);
            this.lblOtherCharges.Location = new System.Drawing.Point(15, 7);
            this.lblOtherCharges.Name = "lblOtherCharges";
            this.lblOtherCharges.Size = new System.Drawing.Size(158, 15);
            this.lblOtherCharges.TabIndex = 44;
            this.lblOtherCharges.Text = "OTHER CHARGES";
            //
            // pnlFinalAmt
            //
            this.pnlFinalAmt.BackColor = System.Drawing.Color.Teal;
            this.pnlFinalAmt.Controls.Add(this.lblFinalamt);
            this.pnlFinalAmt.Controls.Add(this.lblTotalAmount);
            this.pnlFinalAmt.Location = new System.Drawing.Point(1054, 152);
            this.pnlFinalAmt.Name = "pnlFinalAmt";
            this.pnlFinalAmt.Size = new System.Drawing.Size(264, 55);
            this.pnlFinalAmt.TabIndex = 19;
            //
            // lblFinalamt
            //
            this.lblFinalamt.AutoSize = true;
            this.lblFinalamt.BackColor = System.Drawing.Color.Transparent;
            this.lblFinalamt.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblFinalamt.ForeColor = System.Drawing.Color.Transparent;
            this.lblFinalamt.Location = new System.Drawing.Point(53, 30);
            this.lblFinalamt.Name = "lblFinalamt";
            this.lblFinalamt.Size = new System.Drawing.Size(18, 13);
            this.lblFinalamt.TabIndex = 0;
            this.lblFinalamt.Text = " 0";
            this.lblFinalamt.TextAlign = System.Drawing.ContentAlignment.TopRight;
            //
            // lblTotalAmount
            //
            this.lblTotalAmount.AutoSize = true;
            this.lblTotalAmount.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold);
            this.lblTotalAmount.ForeColor = System.Drawing.Color.Transparent;
            this.lblTotalAmount.Location = new System.Drawing.Point(53, 6);
            this.lblTotalAmount.Name = "lblTotalAmount";
            this.lblTotalAmount.Size = new System.Drawing.Size(120, 13);
            this.lblTotalAmount.TabIndex = 1;
            this.lblTotalAmount.Text = "FINAL TOTAL (INR)";
            //
            // txtNextDt
            //
            this.txtNextDt.Checked = false;
            this.txtNextDt.Location = new System.Drawing.Point(855, 5);
            this.txtNextDt.Name = "txtNextDt";
            this.txtNextDt.Size = new System.Drawing.Size(119, 20);
            this.txtNextDt.TabIndex = 3;
            this.txtNextDt.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtNextDt_KeyDown);
            //
            // btnGenerateBill
            //
            this.btnGenerateBill.BackColor = System.Drawing.Color.Teal;
            this.btnGenerateBill.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnGenerateBill.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.btnGenerateBill.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.btnGenerateBill.Location = new System.Drawing.Point(472, 76);
            this.btnGenerateBill.Name = "btnGenerateBill";
            this.btnGenerateBill.Size = new System.Drawing.Size(136, 35);
            this.btnGenerateBill.TabIndex = 17;
            this.btnGenerateBill.Text = "&SAVE / PRINT";
            this.btnGenerateBill.UseVisualStyleBackColor = false;
            this.btnGenerateBill.Click += new System.EventHandler(this.btnGenerateBill_Click);
            this.btnGenerateBill.MouseHover += new System.EventHandler(this.btnGenerateBill_MouseHover);
            //
            // btnPrint
            //
            this.btnPrint.BackColor = System.Drawing.Color.Teal;
            this.btnPrint.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPrint.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.btnPrint.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.btnPrint.Location = new System.Drawing.Point(611, 76);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(31, 35);
            this.btnPrint.TabIndex = 18;
            this.btnPrint.Text = "&PRINT";
            this.btnPrint.UseVisualStyleBackColor = false;
            this.btnPrint.Visible = false;
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            //
            // lblDueDate
            //
            this.lblDueDate.AutoSize = true;
            this.lblDueDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold);
            this.lblDueDate.Location = new System.Drawing.Point(772, 9);
            this.lblDueDate.Name = "lblDueDate";
            this.lblDueDate.Size = new System.Drawing.Size(77, 13);
            this.lblDueDate.TabIndex = 25;
            this.lblDueDate.Text = "NEXT DATE";
            //
            // btnSaveOnly
            //
            this.btnSaveOnly.BackColor = System.Drawing.Color.Teal;
            this.btnSaveOnly.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSaveOnly.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.btnSaveOnly.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.btnSaveOnly.Location = new System.Drawing.Point(755, 76);
            this.btnSaveOnly.Name = "btnSaveOnly";
            this.btnSaveOnly.Size = new System.Drawing.Size(78, 35);
            this.btnSaveOnly.TabIndex = 19;
            this.btnSaveOnly.Text = "&SAVE";
            this.btnSaveOnly.UseVisualStyleBackColor = false;
            this.btnSaveOnly.Visible = false;
            this.btnSaveOnly.Click += new System.EventHandler(this.btnSaveOnly_Click);
            //
            // dataGridViewBillGeneration
            //
            this.dataGridViewBillGeneration.AllowUserToDeleteRows = false;
            this.dataGridViewBillGeneration.AllowUserToResizeColumns = false;
            this.dataGridViewBillGeneration.AllowUserToResizeRows = false;
            this.dataGridViewBillGeneration.BackgroundColor = System.Drawing.Color.White;
            this.dataGridViewBillGeneration.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridViewBillGeneration.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.SrNo,
            this.ItemName,
            this.ItemDesc,
            this.Stock,
            this.HSNcode,
            this.SHeight,
            this.SWidth,
            this.Qty,
            this.UnitQty,
            this.unit,
            this.BoxSize,
            this.Price,
            this.Total,
            this.CellDisPercent,
            this.Discount,
            this.Taxableamt,
            this.GSTrate,
            this.GSTamt,
            this.FinalAmt,
            this.MinDis,
            this.MaxDis,
            this.MinPrice,
            this.MaxPrice});
            this.dataGridViewBillGeneration.GridColor = System.Drawing.Color.Gray;
            this.dataGridViewBillGeneration.Location = new System.Drawing.Point(7, 103);
            this.dataGridViewBillGeneration.Name = "dataGridViewBillGeneration";
            this.dataGridViewBillGeneration.RowHeadersVisible = false;
            this.dataGridViewBillGeneration.Size = new System.Drawing.Size(1324, 206);
            this.dataGridViewBillGeneration.TabIndex = 16;
            this.dataGridViewBillGeneration.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewBillGeneration_CellClick);
            this.dataGridViewBillGeneration.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewBillGeneration_CellContentClick);
            this.dataGridViewBillGeneration.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewBillGeneration_CellEnter);
            this.dataGridViewBillGeneration.CellLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewBillGeneration_CellLeave);
            this.dataGridViewBillGeneration.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewBillGeneration_CellValueChanged);
            this.dataGridViewBillGeneration.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dataGridViewBillGeneration_DataError);
            this.dataGridViewBillGeneration.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dataGridViewBillGeneration_EditingControlShowing);
            this.dataGridViewBillGeneration.RowStateChanged += new System.Windows.Forms.DataGridViewRowStateChangedEventHandler(this.dataGridViewBillGeneration_RowStateChanged);
            this.dataGridViewBillGeneration.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dataGridViewBillGeneration_KeyDown);
            //
            // SrNo
            //
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.FromArgb(64, 0, 64);
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.Black;
            this.SrNo.DefaultCellStyle = dataGridViewCellStyle1;
            this.SrNo.Frozen = true;
            this.SrNo.HeaderText = "S.NO";
            this.SrNo.Name = "SrNo";
            this.SrNo.ReadOnly = true;
            this.SrNo.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.SrNo.Width = 28;
            //
            // ItemName
            //
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.FromArgb(64, 0, 64);
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.Black;
            this.ItemName.DefaultCellStyle = dataGridViewCellStyle2;
            this.ItemName.HeaderText = "PRODUCT NAME/ PARTNO";
            this.ItemName.Name = "ItemName";
            this.ItemName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ItemName.Width = 245;
            //
            // ItemDesc
            //
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.FromArgb(64, 0, 64);
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.Black;
            this.ItemDesc.DefaultCellStyle = dataGridViewCellStyle3;
            this.ItemDesc.HeaderText = "ITEM DESC";
            this.ItemDesc.Name = "ItemDesc";
            this.ItemDesc.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ItemDesc.Width = 175;
            //
            // Stock
            //
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            dataGridViewCellStyle4.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.Color.Black;
            this.Stock.DefaultCellStyle = dataGridViewCellStyle4;
            this.Stock.HeaderText = "STOCK";
            this.Stock.Name = "Stock";
            this.Stock.ReadOnly = true;
            this.Stock.Width = 45;
            //
            // HSNcode
            //
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            dataGridViewCellStyle5.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            dataGridViewCellStyle5.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.Color.Black;
            this.HSNcode.DefaultCellStyle = dataGridViewCellStyle5;
            this.HSNcode.HeaderText = "HSN CODE";
            this.HSNcode.Name = "HSNcode";
            this.HSNcode.Width = 55;
            //
            // SHeight
            //
            this.SHeight.HeaderText = "HEIGHT";
            this.SHeight.Name = "SHeight";
            this.SHeight.Width = 55;
            //
            // SWidth
            //
            this.SWidth.HeaderText = "WIDTH";
            this.SWidth.Name = "SWidth";
            this.SWidth.Width = 55;
            //
            // Qty
            //
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
            dataGridViewCellStyle6.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            dataGridViewCellStyle6.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.Color.Black;
            this.Qty.DefaultCellStyle = dataGridViewCellStyle6;
            this.Qty.HeaderText = "QTY";
            this.Qty.Name = "Qty";
            this.Qty.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Qty.Width = 45;
            //
            // UnitQty
            //
            this.UnitQty.HeaderText = "UNIT QTY";
            this.UnitQty.Name = "UnitQty";
            this.UnitQty.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.UnitQty.Width = 45;
            //
            // unit
            //
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            dataGridViewCellStyle7.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            dataGridViewCellStyle7.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle7.SelectionForeColor = System.Drawing.Color.Black;
            this.unit.DefaultCellStyle = dataGridViewCellStyle7;
            this.unit.HeaderText = "UOM";
            this.unit.Name = "unit";
            this.unit.Width = 80;
            //
            // BoxSize
            //
            this.BoxSize.HeaderText = "SIZE";
            this.BoxSize.Name = "BoxSize";
            this.BoxSize.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.BoxSize.Width = 45;
            //
            // Price
            //
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
            dataGridViewCellStyle8.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            dataGridViewCellStyle8.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle8.SelectionForeColor = System.Drawing.Color.Black;
            this.Price.DefaultCellStyle = dataGridViewCellStyle8;
            this.Price.HeaderText = "PRICE";
            this.Price.Name = "Price";
            this.Price.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Price.Width = 75;
            //
            // Total
            //
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
            dataGridViewCellStyle9.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            dataGridViewCellStyle9.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle9.SelectionForeColor = System.Drawing.Color.Black;
            this.Total.DefaultCellStyle = dataGridViewCellStyle9;
            this.Total.HeaderText = "TOTAL";
            this.Total.Name = "Total";
            this.Total.ReadOnly = true;
            this.Total.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Total.Width = 80;
            //
            // CellDisPercent
            //
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
            dataGridViewCellStyle10.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            dataGridViewCellStyle10.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            dataGridViewCellStyle10.ForeColor = System.Drawing.Color.FromArgb(64, 0, 64);
            dataGridViewCellStyle10.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle10.SelectionForeColor = System.Drawing.Color.Black;
            this.CellDisPercent.DefaultCellStyle = dataGridViewCellStyle10;
            this.CellDisPercent.HeaderText = "DIS %";
            this.CellDisPercent.Name = "CellDisPercent";
            this.CellDisPercent.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.CellDisPercent.Width = 40;
            //
            // Discount
            //
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
            dataGridViewCellStyle11.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            dataGridViewCellStyle11.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            dataGridViewCellStyle11.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle11.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle11.SelectionForeColor = System.Drawing.Color.Black;
            this.Discount.DefaultCellStyle = dataGridViewCellStyle11;
            this.Discount.HeaderText = "DIS AMT";
            this.Discount.Name = "Discount";
            this.Discount.Width = 80;
            //
            // Taxableamt
            //
            dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
            dataGridViewCellStyle12.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            dataGridViewCellStyle12.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            dataGridViewCellStyle12.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle12.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle12.SelectionForeColor = System.Drawing.Color.Black;
            this.Taxableamt.DefaultCellStyle = dataGridViewCellStyle12;
            this.Taxableamt.HeaderText = "TAXABLE AMT";
            this.Taxableamt.Name = "Taxableamt";
            this.Taxableamt.ReadOnly = true;
            this.Taxableamt.Width = 94;
            //
            // GSTrate
            //
            dataGridViewCellStyle13.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
            dataGridViewCellStyle13.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            dataGridViewCellStyle13.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle13.SelectionForeColor = System.Drawing.Color.Black;
            this.GSTrate.DefaultCellStyle = dataGridViewCellStyle13;
            this.GSTrate.HeaderText = "GST %";
            this.GSTrate.Items.AddRange(new object[] { "0", "5", "12", "18", "28" });
            this.GSTrate.Name = "GSTrate";
            this.GSTrate.Width = 80;
            //
            // GSTamt
            //
            dataGridViewCellStyle14.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
            dataGridViewCellStyle14.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            dataGridViewCellStyle14.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            dataGridViewCellStyle14.ForeColor = System.Drawing.Color.FromArgb(64, 0, 64);
            dataGridViewCellStyle14.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle14.SelectionForeColor = System.Drawing.Color.Black;
            this.GSTamt.DefaultCellStyle = dataGridViewCellStyle14;
            this.GSTamt.HeaderText = "GST AMT";
            this.GSTamt.Name = "GSTamt";
            this.GSTamt.ReadOnly = true;
            this.GSTamt.Width = 95;
            //
            // FinalAmt
            //
            dataGridViewCellStyle15.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
            dataGridViewCellStyle15.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            dataGridViewCellStyle15.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            dataGridViewCellStyle15.ForeColor = System.Drawing.Color.FromArgb(64, 0, 64);
            dataGridViewCellStyle15.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle15.SelectionForeColor = System.Drawing.Color.Black;
            this.FinalAmt.DefaultCellStyle = dataGridViewCellStyle15;
            this.FinalAmt.HeaderText = "FINAL AMT";
            this.FinalAmt.Name = "FinalAmt";
            this.FinalAmt.Width = 104;
            //
            // MinDis
            //
            dataGridViewCellStyle16.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
            dataGridViewCellStyle16.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            dataGridViewCellStyle16.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            dataGridViewCellStyle16.ForeColor = System.Drawing.Color.FromArgb(64, 0, 64);
            dataGridViewCellStyle16.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle16.SelectionForeColor = System.Drawing.Color.Black;
            this.MinDis.DefaultCellStyle = dataGridViewCellStyle16;
            this.MinDis.HeaderText = "MIN DIS";
            this.MinDis.Name = "MinDis";
            this.MinDis.Visible = false;
            this.MinDis.Width = 80;
            //
            // MaxDis
            //
            dataGridViewCellStyle17.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
            dataGridViewCellStyle17.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            dataGridViewCellStyle17.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            dataGridViewCellStyle17.ForeColor = System.Drawing.Color.FromArgb(64, 0, 64);
            dataGridViewCellStyle17.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle17.SelectionForeColor = System.Drawing.Color.Black;
            this.MaxDis.DefaultCellStyle = dataGridViewCellStyle17;
            this.MaxDis.HeaderText = "MAX DIS";
            this.MaxDis.Name = "MaxDis";
            this.MaxDis.Visible = false;
            this.MaxDis.Width = 80;
            //
            // MinPrice
            //
            dataGridViewCellStyle18.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
            dataGridViewCellStyle18.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            dataGridViewCellStyle18.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            dataGridViewCellStyle18.ForeColor = System.Drawing.Color.FromArgb(64, 0, 64);
            dataGridViewCellStyle18.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle18.SelectionForeColor = System.Drawing.Color.Black;
            this.MinPrice.DefaultCellStyle = dataGridViewCellStyle18;
            this.MinPrice.HeaderText = "MIN PRICE";
            this.MinPrice.Name = "MinPrice";
            this.MinPrice.Visible = false;
            this.MinPrice.Width = 80;
            //
            // MaxPrice
            //
            dataGridViewCellStyle19.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
            dataGridViewCellStyle19.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            dataGridViewCellStyle19.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            dataGridViewCellStyle19.ForeColor = System.Drawing.Color.FromArgb(64, 0, 64);
            dataGridViewCellStyle19.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle19.SelectionForeColor = System.Drawing.Color.Black;
            this.MaxPrice.DefaultCellStyle = dataGridViewCellStyle19;
            this.MaxPrice.HeaderText = "MAX PRICE";
            this.MaxPrice.Name = "MaxPrice";
            this.MaxPrice.Visible = false;
            this.MaxPrice.Width = 80;
            //
            // panelHeader
            //
            this.panelHeader.AutoScroll = true;
            this.panelHeader.BackColor = System.Drawing.Color.Teal;
            this.panelHeader.Controls.Add(this.label1);
            this.panelHeader.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.panelHeader.Location = new System.Drawing.Point(0, 0);
            this.panelHeader.Name = "panelHeader";
            this.panelHeader.Size = new System.Drawing.Size(1370, 749);
            this.panelHeader.TabIndex = 2;
            //
            // label1
            //
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Bold);
            this.label1.Location = new System.Drawing.Point(614, 2);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(111, 29);
            this.label1.TabIndex = 1;
            this.label1.Text = "INVOICE";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // openFileDialog1
            //
            this.openFileDialog1.FileName = "openFileDialog1";
            //
            // MarbleBill
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(1354, 733);
            this.Controls.Add(this.mainPanel);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MarbleBill";
            this.ShowIcon = false;
            this.Text = "MARBLE INVOICE";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.MarbleBill_Load);
            this.mainPanel.ResumeLayout(false);
            this.panelItemControls.ResumeLayout(false);
            this.panelItemControls.PerformLayout();
            this.pnlEstAndGSt.ResumeLayout(false);
            this.pnlEstAndGSt.PerformLayout();
            this.pnlAddrAndGstin.ResumeLayout(false);
            this.pnlAddrAndGstin.PerformLayout();
            this.pnlImage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).EndInit();
            this.pnlTemplete.ResumeLayout(false);
            this.pnlTemplete.PerformLayout();
            this.pnlLocation.ResumeLayout(false);
            this.pnlLocation.PerformLayout();
            this.pnlVoucherno.ResumeLayout(false);
            this.pnlVoucherno.PerformLayout();
            this.pnlBarcode.ResumeLayout(false);
            this.pnlBarcode.PerformLayout();
            this.pnlTransport.ResumeLayout(false);
            this.pnlTransport.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.pnlCalField.ResumeLayout(false);
            this.pnlCalField.PerformLayout();
            this.pnlVoucherPrePaid.ResumeLayout(false);
            this.pnlVoucherPrePaid.PerformLayout();
            this.pnlRounOff.ResumeLayout(false);
            this.pnlRounOff.PerformLayout();
            this.pnlDiscount.ResumeLayout(false);
            this.pnlDiscount.PerformLayout();
            this.pnlServiceMaster.ResumeLayout(false);
            this.pnlServiceMaster.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvServiceName)).EndInit();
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
            this.pnlVoucherDtls.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvVoucherDtls)).EndInit();
            this.pnlGst.ResumeLayout(false);
            this.pnlGst.PerformLayout();
            this.pnlAccName.ResumeLayout(false);
            this.pnlAccName.PerformLayout();
            this.pnlBank.ResumeLayout(false);
            this.pnlBank.PerformLayout();
            this.pnlPaidAmt.ResumeLayout(false);
            this.pnlPaidAmt.PerformLayout();
            this.pnlCheque.ResumeLayout(false);
            this.pnlCheque.PerformLayout();
            this.pnlFinalAmt.ResumeLayout(false);
            this.pnlFinalAmt.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewBillGeneration)).EndInit();
            this.panelHeader.ResumeLayout(false);
            this.panelHeader.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
