// Bill's window: the InitializeComponent its constructor calls.
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using static MelraRia.WindowLayout;

namespace MelraRia
{
    public partial class Bill : Form
    {
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            SuspendLayout();
            ClientSize = new Size(1360, 700);
            Name = "Bill";
            Text = "GST INVOICE";
            StartPosition = FormStartPosition.CenterScreen;
            openFileDialog1 = new OpenFileDialog();
            DVPrintDocument = new PrintDocument();

            mainPanel = new Panel { Name = "mainPanel", Dock = DockStyle.Fill, AutoScroll = true };
            Controls.Add(mainPanel);
            panelHeader = Put(mainPanel, new Panel(), "panelHeader", 0, 0, 1345, 30);
            panelHeader.BackColor = Color.SteelBlue;
            label1 = Put(panelHeader, new Label(), "label1", 5, 4, 600, 22);
            label1.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold);
            label1.ForeColor = Color.White;
            panelItemControls = Put(mainPanel, new Panel(), "panelItemControls", 0, 30, 1345, 950);
            Panel p = panelItemControls;

            // Header: customer, bill no, date, bill type
            lblCustname = Put(p, new Label(), "lblCustname", 5, 8, 80, 20, "CUSTOMER");
            cbCustName = Put(p, new ComboBox(), "cbCustName", 85, 5, 250, 24);
            btnNewCust = Put(p, new Button(), "btnNewCust", 338, 4, 28, 26, "+");
            btnView = Put(p, new Button(), "btnView", 368, 4, 52, 26, "VIEW");
            lblContactNo = Put(p, new Label(), "lblContactNo", 425, 8, 80, 20, "CONTACT NO");
            txtContactNo = Put(p, new TextBox(), "txtContactNo", 505, 5, 120, 24);
            label7 = Put(p, new Label(), "label7", 632, 8, 58, 20, "B&ILL NO");
            lblBillNo = Put(p, new Label(), "lblBillNo", 632, 28, 0, 0);
            cmbBillno = Put(p, new ComboBox(), "cmbBillno", 690, 5, 110, 24);
            label18 = Put(p, new Label(), "label18", 808, 8, 42, 20, "DATE");
            dateTimePickerBilldate = Put(p, new DateTimePicker(), "dateTimePickerBilldate", 850, 5, 110, 24);
            dateTimePickerBilldate.Format = DateTimePickerFormat.Custom;
            dateTimePickerBilldate.CustomFormat = "dd/MM/yyyy";
            label8 = Put(p, new Label(), "label8", 967, 8, 72, 20, "BILL &TYPE");
            cbBillType = Put(p, new ComboBox(), "cbBillType", 1040, 5, 90, 24);
            cbBillType.Items.AddRange(new object[] { "CASH", "CREDIT", "CHEQUE", "BANK" });
            cbBillType.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            cbBillType.AutoCompleteSource = AutoCompleteSource.ListItems;
            btnSetting = Put(p, new Button(), "btnSetting", 1138, 4, 80, 26, "SETTING");

            // Second row: barcode, voucher, print format, state
            pnlBarcode = Put(p, new Panel(), "pnlBarcode", 3, 35, 330, 30);
            label24 = Put(pnlBarcode, new Label(), "label24", 2, 6, 70, 20, "BARCODE");
            txtbarcode = Put(pnlBarcode, new ComboBox(), "txtbarcode", 75, 3, 250, 24);
            pnlVoucherno = Put(p, new Panel(), "pnlVoucherno", 335, 35, 240, 30);
            label27 = Put(pnlVoucherno, new Label(), "label27", 2, 6, 85, 20, "VOUCHER NO");
            txtVoucherNo = Put(pnlVoucherno, new TextBox(), "txtVoucherNo", 90, 3, 145, 24);
            btngetdtls = Put(p, new Button(), "btngetdtls", 578, 37, 50, 26, "GET");
            label3 = Put(p, new Label(), "label3", 632, 40, 48, 20, "&FORMAT");
            cbReportType = Put(p, new ComboBox(), "cbReportType", 680, 37, 170, 24);
            btnpreview = Put(p, new Button(), "btnpreview", 853, 36, 65, 26, "PREVIEW");
            label13 = Put(p, new Label(), "label13", 922, 40, 45, 20, "&STATE");
            cbStateType = Put(p, new ComboBox(), "cbStateType", 967, 37, 85, 24);
            cbStateType.Items.AddRange(new object[] { "IN STATE", "OUT STATE" });
            label4 = Put(p, new Label(), "label4", 1055, 28, 0, 0);
            label17 = Put(p, new Label(), "label17", 1055, 28, 0, 0);
            comboStateName = Put(p, new ComboBox(), "comboStateName", 1055, 37, 150, 24);
            btnTemplate = Put(p, new Button(), "btnTemplate", 1217, 39, 120, 25, "SET TEMPLATE");

            // Third row: address/GSTIN, template or salesman, item location
            pnlAddrAndGstin = Put(p, new Panel(), "pnlAddrAndGstin", 3, 68, 620, 30);
            label2 = Put(pnlAddrAndGstin, new Label(), "label2", 2, 6, 62, 20, "ADDRESS");
            txtAddress = Put(pnlAddrAndGstin, new TextBox(), "txtAddress", 65, 3, 330, 24);
            label23 = Put(pnlAddrAndGstin, new Label(), "label23", 400, 6, 45, 20, "GSTIN");
            txtGstin = Put(pnlAddrAndGstin, new TextBox(), "txtGstin", 448, 3, 165, 24);
            pnlTemplete = Put(p, new Panel(), "pnlTemplete", 630, 68, 262, 30);
            lblTempleteName = Put(pnlTemplete, new Label(), "lblTempleteName", 2, 6, 70, 20, "TEMPLATE");
            cbTempleteType = Put(pnlTemplete, new ComboBox(), "cbTempleteType", 75, 3, 182, 24);
            pnlSalesManDtls = Put(p, new Panel(), "pnlSalesManDtls", 630, 68, 262, 30);
            lblSalesman = Put(pnlSalesManDtls, new Label(), "lblSalesman", 2, 6, 70, 20, "SALESMAN");
            cbSalesManName = Put(pnlSalesManDtls, new ComboBox(), "cbSalesManName", 75, 3, 150, 24);
            btnNewSalesMan = Put(pnlSalesManDtls, new Button(), "btnNewSalesMan", 228, 2, 28, 26, "+");
            btnRefesh = Put(p, new Button(), "btnRefesh", 895, 70, 70, 26, "REFRESH");
            pnlLocation = Put(p, new Panel(), "pnlLocation", 970, 68, 260, 30);
            label9 = Put(pnlLocation, new Label(), "label9", 2, 6, 65, 20, "LOCATION");
            lblItemLocation = Put(pnlLocation, new Label(), "lblItemLocation", 70, 6, 185, 20, "ITEM LOCATION");

            // Fourth row: transport details
            pnlTransport = Put(p, new Panel(), "pnlTransport", 3, 100, 1000, 30);
            lblOrderNo = Put(pnlTransport, new Label(), "lblOrderNo", 2, 6, 72, 20, "ORDER NO");
            txtOrderNo = Put(pnlTransport, new TextBox(), "txtOrderNo", 75, 3, 140, 24);
            lblOrderDate = Put(pnlTransport, new Label(), "lblOrderDate", 222, 6, 80, 20, "ORDER DATE");
            dtpOrderDate = Put(pnlTransport, new DateTimePicker(), "dtpOrderDate", 305, 3, 110, 24);
            dtpOrderDate.Format = DateTimePickerFormat.Custom;
            dtpOrderDate.CustomFormat = "dd/MM/yyyy";
            lblPaymentTerms = Put(pnlTransport, new Label(), "lblPaymentTerms", 420, 6, 105, 20, "PAYMENT TERMS");
            txtPaymentTerms = Put(pnlTransport, new TextBox(), "txtPaymentTerms", 528, 3, 170, 24);
            lblDispatch = Put(pnlTransport, new Label(), "lblDispatch", 702, 6, 125, 20, "DISPATCH THROUGH");
            txtDispatchThrough = Put(pnlTransport, new TextBox(), "txtDispatchThrough", 830, 3, 165, 24);
            lblDestination = Put(p, new Label(), "lblDestination", 1008, 106, 100, 20, "DESTINATION");
            txtDestination = Put(p, new TextBox(), "txtDestination", 1110, 103, 225, 24);
            txtVehiclName = Put(p, new TextBox(), "txtVehiclName", 1110, 103, 225, 24);

            // Item grid; the value order of Rows.Add(...) in the code follows this column order
            dataGridViewBillGeneration = Put(p, new DataGridView(), "dataGridViewBillGeneration", 3, 133, 1335, 300);
            dataGridViewBillGeneration.RowHeadersVisible = false;
            KeepEditFocus(dataGridViewBillGeneration);
            GSTrate = Col(new DataGridViewComboBoxColumn(), "GSTrate", "GST %", 60);
            GSTrate.Items.AddRange(new object[] { "0", "5", "12", "18", "28" });
            GSTCal = Col(new DataGridViewComboBoxColumn(), "GSTCal", "GST CAL", 68);
            GSTCal.Items.AddRange(new object[] { "IncludedGst", "ExcludedGst" });
            dataGridViewBillGeneration.Columns.AddRange(new DataGridViewColumn[] {
                SrNo = Col(new DataGridViewTextBoxColumn(), "SrNo", "S.NO", 45, true),
                ItemName = Col(new DataGridViewTextBoxColumn(), "ItemName", "PRODUCT NAME", 200),
                ItemDesc = Col(new DataGridViewTextBoxColumn(), "ItemDesc", "ITEM DESC", 120),
                Stock = Col(new DataGridViewTextBoxColumn(), "Stock", "STOCK", 60, true),
                HSNcode = Col(new DataGridViewTextBoxColumn(), "HSNcode", "HSN CODE", 75),
                Qty = Col(new DataGridViewTextBoxColumn(), "Qty", "QTY", 55),
                UnitQty = Col(new DataGridViewTextBoxColumn(), "UnitQty", "UNIT QTY", 60),
                unit = Col(new DataGridViewTextBoxColumn(), "unit", "UOM", 55),
                BoxSize = Col(new DataGridViewTextBoxColumn(), "BoxSize", "SIZE", 50),
                PerPcsPrice = Col(new DataGridViewTextBoxColumn(), "PerPcsPrice", "PER PCS PRICE", 60),
                FreeQty = Col(new DataGridViewTextBoxColumn(), "FreeQty", "FREE QTY", 55),
                Price = Col(new DataGridViewTextBoxColumn(), "Price", "PRICE", 75),
                Total = Col(new DataGridViewTextBoxColumn(), "Total", "TOTAL", 80, true),
                CellDisPercent = Col(new DataGridViewTextBoxColumn(), "CellDisPercent", "DIS %", 50),
                Discount = Col(new DataGridViewTextBoxColumn(), "Discount", "DISCOUNT", 65),
                Taxableamt = Col(new DataGridViewTextBoxColumn(), "Taxableamt", "TAXABLE AMT", 85, true),
                GSTCal,
                GSTrate,
                GSTamt = Col(new DataGridViewTextBoxColumn(), "GSTamt", "GST AMT", 70, true),
                FinalAmt = Col(new DataGridViewTextBoxColumn(), "FinalAmt", "FINAL AMT", 85, true),
                MinDis = Col(new DataGridViewTextBoxColumn(), "MinDis", "MIN DIS", 50, true, false),
                MaxDis = Col(new DataGridViewTextBoxColumn(), "MaxDis", "MAX DIS", 50, true, false),
                MinPrice = Col(new DataGridViewTextBoxColumn(), "MinPrice", "MIN PRICE", 50, true, false),
                MaxPrice = Col(new DataGridViewTextBoxColumn(), "MaxPrice", "MAX PRICE", 50, true, false),
                WholesalePrice = Col(new DataGridViewTextBoxColumn(), "WholesalePrice", "WHOLESALE PRICE", 50, true, false) });

            // Grid totals
            label11 = Put(p, new Label(), "label11", 3, 440, 60, 20, "TOTAL");
            lblTotQty = Put(p, new TextBox(), "lblTotQty", 70, 437, 90, 24);
            lblBillTotal = Put(p, new TextBox(), "lblBillTotal", 165, 437, 110, 24);
            lblDisTot = Put(p, new TextBox(), "lblDisTot", 280, 437, 100, 24);
            lblTotalTaxableAmt = Put(p, new TextBox(), "lblTotalTaxableAmt", 385, 437, 110, 24);
            lblTotalSgst = Put(p, new TextBox(), "lblTotalSgst", 500, 437, 100, 24);
            txtSubTotal = Put(p, new TextBox(), "txtSubTotal", 605, 437, 120, 24, "0");
            foreach (TextBox t in new[] { lblTotQty, lblBillTotal, lblDisTot, lblTotalTaxableAmt, lblTotalSgst, txtSubTotal })
            {
                t.ReadOnly = true;
            }

            // Lower part: extra fields, vouchers, services | balances and payment | totals and buttons
            panel1 = Put(p, new Panel(), "panel1", 3, 465, 1335, 470);
            pnlAuto = Put(panel1, new Panel(), "pnlAuto", 3, 3, 620, 95);
            pnlField1 = Put(pnlAuto, new Panel(), "pnlField1", 0, 0, 305, 30);
            pnlField2 = Put(pnlAuto, new Panel(), "pnlField2", 310, 0, 305, 30);
            pnlField3 = Put(pnlAuto, new Panel(), "pnlField3", 0, 31, 305, 30);
            pnlField4 = Put(pnlAuto, new Panel(), "pnlField4", 310, 31, 305, 30);
            pnlField5 = Put(pnlAuto, new Panel(), "pnlField5", 0, 62, 305, 30);
            pnlField6 = Put(pnlAuto, new Panel(), "pnlField6", 310, 62, 305, 30);
            lblField1Label = Put(pnlField1, new Label(), "lblField1Label", 2, 6, 110, 20);
            txtFieldValue1 = Put(pnlField1, new TextBox(), "txtFieldValue1", 115, 3, 185, 24);
            lblField2Label = Put(pnlField2, new Label(), "lblField2Label", 2, 6, 110, 20);
            txtFieldValue2 = Put(pnlField2, new TextBox(), "txtFieldValue2", 115, 3, 185, 24);
            lblField3Label = Put(pnlField3, new Label(), "lblField3Label", 2, 6, 110, 20);
            txtFieldValue3 = Put(pnlField3, new TextBox(), "txtFieldValue3", 115, 3, 185, 24);
            lblField4Label = Put(pnlField4, new Label(), "lblField4Label", 2, 6, 110, 20);
            txtFieldValue4 = Put(pnlField4, new TextBox(), "txtFieldValue4", 115, 3, 185, 24);
            lblField5Label = Put(pnlField5, new Label(), "lblField5Label", 2, 6, 110, 20);
            cbFieldValue5 = Put(pnlField5, new ComboBox(), "cbFieldValue5", 115, 3, 185, 24);
            cbFieldValue5.Items.AddRange(new object[] { "--Select--", "Accidental", "Running", "Paid Services" });
            lblField6Label = Put(pnlField6, new Label(), "lblField6Label", 2, 6, 110, 20);
            txtFieldValue6 = Put(pnlField6, new TextBox(), "txtFieldValue6", 115, 3, 185, 24);

            pnlVoucherDtls = Put(panel1, new Panel(), "pnlVoucherDtls", 3, 100, 620, 150);
            dgvVoucherDtls = Put(pnlVoucherDtls, new DataGridView(), "dgvVoucherDtls", 0, 0, 620, 118);
            dgvVoucherDtls.RowHeadersVisible = false;
            btnConvert = Put(pnlVoucherDtls, new Button(), "btnConvert", 0, 121, 100, 26, "CONVERT");

            pnlServiceMaster = Put(panel1, new Panel(), "pnlServiceMaster", 3, 255, 620, 170);
            dgvServiceName = Put(pnlServiceMaster, new DataGridView(), "dgvServiceName", 0, 0, 620, 140);
            dgvServiceName.RowHeadersVisible = false;
            dgvServiceName.Columns.AddRange(new DataGridViewColumn[] {
                SmId = Col(new DataGridViewTextBoxColumn(), "SmId", "SR NO", 60, true),
                ServiceName = Col(new DataGridViewTextBoxColumn(), "ServiceName", "SERVICE NAME", 300),
                SAmount = Col(new DataGridViewTextBoxColumn(), "SAmount", "AMOUNT", 100),
                cbMechanicName = Col(new DataGridViewComboBoxColumn(), "cbMechanicName", "MECHANIC NAME", 150) });
            label31 = Put(pnlServiceMaster, new Label(), "label31", 350, 146, 120, 20, "TOTAL SERVICE");
            lblTotalServiceAmt = Put(pnlServiceMaster, new Label(), "lblTotalServiceAmt", 475, 146, 120, 20, "0");

            label30 = Put(panel1, new Label(), "label30", 3, 432, 60, 20, "REMARK");
            txtRemark = Put(panel1, new TextBox(), "txtRemark", 65, 429, 555, 24);

            pnlOpeningBal = Put(panel1, new Panel(), "pnlOpeningBal", 630, 3, 330, 160);
            label15 = Put(pnlOpeningBal, new Label(), "label15", 2, 6, 150, 20, "ADVANCE");
            txtAdvance = Put(pnlOpeningBal, new TextBox(), "txtAdvance", 155, 3, 170, 24, "0");
            label19 = Put(pnlOpeningBal, new Label(), "label19", 2, 37, 150, 20, "OPENING BALANCE");
            txtOpeningBal = Put(pnlOpeningBal, new TextBox(), "txtOpeningBal", 155, 34, 170, 24, "0");
            label20 = Put(pnlOpeningBal, new Label(), "label20", 2, 68, 150, 20, "CURRENT ADVANCE");
            txtCurrentAdvance = Put(pnlOpeningBal, new TextBox(), "txtCurrentAdvance", 155, 65, 170, 24, "0");
            label21 = Put(pnlOpeningBal, new Label(), "label21", 2, 99, 150, 20, "CURRENT OPENING");
            txtCurrentOpenBal = Put(pnlOpeningBal, new TextBox(), "txtCurrentOpenBal", 155, 96, 170, 24, "0");
            label22 = Put(pnlOpeningBal, new Label(), "label22", 2, 130, 150, 20, "PREV. BILL PENDING");
            txtPreBillPendingAmt = Put(pnlOpeningBal, new TextBox(), "txtPreBillPendingAmt", 155, 127, 170, 24, "0");
            foreach (TextBox t in new[] { txtAdvance, txtOpeningBal, txtCurrentAdvance, txtCurrentOpenBal, txtPreBillPendingAmt })
            {
                t.ReadOnly = true;
            }

            pnlCalField = Put(panel1, new Panel(), "pnlCalField", 630, 165, 330, 30);
            lblCalculationField = Put(pnlCalField, new Label(), "lblCalculationField", 2, 6, 150, 20);
            txtCalculationField = Put(pnlCalField, new TextBox(), "txtCalculationField", 155, 3, 170, 24, "0");
            pnlVoucherPrePaid = Put(panel1, new Panel(), "pnlVoucherPrePaid", 630, 197, 330, 30);
            label32 = Put(pnlVoucherPrePaid, new Label(), "label32", 2, 6, 150, 20, "VOUCHER PAID");
            txtVoucherPrePaidAmt = Put(pnlVoucherPrePaid, new TextBox(), "txtVoucherPrePaidAmt", 155, 3, 170, 24, "0");
            pnlCessGst = Put(panel1, new Panel(), "pnlCessGst", 630, 229, 330, 30);
            chbCessGst = Put(pnlCessGst, new CheckBox(), "chbCessGst", 2, 4, 90, 22, "CESS 12%");
            label5 = Put(pnlCessGst, new Label(), "label5", 95, 6, 58, 20, "CESS");
            txtCessGst = Put(pnlCessGst, new TextBox(), "txtCessGst", 155, 3, 170, 24, "0");

            pnlAccName = Put(panel1, new Panel(), "pnlAccName", 630, 261, 330, 30);
            label25 = Put(pnlAccName, new Label(), "label25", 2, 6, 140, 20, "BANK ACCOUNT");
            label26 = Put(pnlAccName, new Label(), "label26", 142, 6, 12, 20, "*");
            ddlan = Put(pnlAccName, new ComboBox(), "ddlan", 155, 3, 170, 24);
            pnlBank = Put(panel1, new Panel(), "pnlBank", 630, 293, 330, 30);
            lblBankName = Put(pnlBank, new Label(), "lblBankName", 2, 6, 150, 20, "BANK NAME");
            txtBankname = Put(pnlBank, new TextBox(), "txtBankname", 155, 3, 170, 24);
            pnlCheque = Put(panel1, new Panel(), "pnlCheque", 630, 325, 330, 30);
            lblChequeDtls = Put(pnlCheque, new Label(), "lblChequeDtls", 2, 6, 140, 20, "CHEQUE NO");
            label14 = Put(pnlCheque, new Label(), "label14", 142, 6, 12, 20, "*");
            txtcheque = Put(pnlCheque, new TextBox(), "txtcheque", 155, 3, 170, 24);
            pnlPaidAmt = Put(panel1, new Panel(), "pnlPaidAmt", 630, 357, 330, 60);
            lblAmountPaid = Put(pnlPaidAmt, new Label(), "lblAmountPaid", 2, 6, 150, 20, "PAID AMOUNT");
            txtPaidamt = Put(pnlPaidAmt, new TextBox(), "txtPaidamt", 155, 3, 170, 24, "0");
            lblAmountDue = Put(pnlPaidAmt, new Label(), "lblAmountDue", 2, 36, 150, 20, "PENDING AMOUNT");
            lblPendingAmt = Put(pnlPaidAmt, new Label(), "lblPendingAmt", 155, 36, 170, 20, "0");
            lblDueDate = Put(panel1, new Label(), "lblDueDate", 632, 423, 150, 20, "DUE DATE");
            txtNextDt = Put(panel1, new DatePicker(), "txtNextDt", 785, 420, 170, 24);
            txtNextDt.Format = DateTimePickerFormat.Custom;
            txtNextDt.CustomFormat = "dd/MM/yyyy";

            lblOtherCharges = Put(panel1, new Label(), "lblOtherCharges", 970, 6, 160, 20, "OTHER CHARGES");
            txtOtherCharges = Put(panel1, new TextBox(), "txtOtherCharges", 1135, 3, 190, 24, "0");
            lblOtherPlusTotal = Put(panel1, new Label(), "lblOtherPlusTotal", 970, 37, 160, 20, "OTHER+TOTAL");
            txtOtherPlusTot = Put(panel1, new TextBox(), "txtOtherPlusTot", 1135, 34, 190, 24, "0");
            txtOtherPlusTot.ReadOnly = true;
            pnlDiscount = Put(panel1, new Panel(), "pnlDiscount", 967, 62, 362, 60);
            label10 = Put(pnlDiscount, new Label(), "label10", 3, 6, 160, 20, "DISCOUNT %");
            txtDisPercent = Put(pnlDiscount, new TextBox(), "txtDisPercent", 168, 3, 190, 24);
            label16 = Put(pnlDiscount, new Label(), "label16", 3, 35, 160, 20, "DISCOUNT AMT");
            txtDisAmt = Put(pnlDiscount, new TextBox(), "txtDisAmt", 168, 32, 190, 24);
            pnlGst = Put(panel1, new Panel(), "pnlGst", 967, 124, 362, 60);
            label28 = Put(pnlGst, new Label(), "label28", 3, 6, 160, 20, "BILL GST %");
            cbBillGstPer = Put(pnlGst, new ComboBox(), "cbBillGstPer", 168, 3, 190, 24);
            cbBillGstPer.Items.AddRange(new object[] { "0", "5", "12", "18", "28" });
            label29 = Put(pnlGst, new Label(), "label29", 3, 35, 160, 20, "BILL GST AMT");
            txtBillGstAmt = Put(pnlGst, new TextBox(), "txtBillGstAmt", 168, 32, 190, 24, "0");
            pnlRounOff = Put(panel1, new Panel(), "pnlRounOff", 967, 186, 362, 30);
            label6 = Put(pnlRounOff, new Label(), "label6", 3, 6, 160, 20, "ROUND OFF");
            txtRoundOff = Put(pnlRounOff, new TextBox(), "txtRoundOff", 168, 3, 190, 24, "0");
            pnlFinalAmt = Put(panel1, new Panel(), "pnlFinalAmt", 967, 218, 362, 40);
            lblTotalAmount = Put(pnlFinalAmt, new Label(), "lblTotalAmount", 3, 10, 160, 20, "FINAL AMOUNT");
            lblFinalamt = Put(pnlFinalAmt, new Label(), "lblFinalamt", 168, 3, 190, 32, "0");
            lblFinalamt.Font = new Font("Microsoft Sans Serif", 16F, FontStyle.Bold);

            btnGenerateBill = Put(panel1, new Button(), "btnGenerateBill", 970, 265, 115, 32, "SAVE && PRINT (F5)");
            btnSaveOnly = Put(panel1, new Button(), "btnSaveOnly", 1090, 265, 115, 32, "SAVE (F6)");
            btnNewBill = Put(panel1, new Button(), "btnNewBill", 1210, 265, 115, 32, "NEW BILL");
            btnPrint = Put(panel1, new Button(), "btnPrint", 970, 302, 115, 32, "PRINT");
            btnWhatsapp = Put(panel1, new Button(), "btnWhatsapp", 1090, 302, 115, 32, "WHATSAPP");
            btnSelectImage = Put(panel1, new Button(), "btnSelectImage", 1210, 302, 115, 32, "IMAGE");
            btnDuplicate = Put(panel1, new Button(), "btnDuplicate", 970, 339, 115, 32, "DUPLICATE");
            btnTriplicate = Put(panel1, new Button(), "btnTriplicate", 1090, 339, 115, 32, "TRIPLICATE");
            btnTransporter = Put(panel1, new Button(), "btnTransporter", 1210, 339, 115, 32, "TRANSPORTER");
            btnRecord = Put(panel1, new Button(), "btnRecord", 970, 376, 115, 32, "RECORD");
            label33 = Put(panel1, new Label(), "label33", 970, 423, 80, 20, "FORMAT 2");
            cbFormat2 = Put(panel1, new ComboBox(), "cbFormat2", 1055, 420, 150, 24);
            cbFormat2.Items.AddRange(new object[] { "ESTIMATION", "GST BILL", "DEFAULT" });
            label12 = Put(panel1, new Label(), "label12", 1210, 376, 0, 0);
            panel2 = Put(panel1, new Panel(), "panel2", 1210, 376, 0, 0);

            pnlImage = Put(p, new Panel(), "pnlImage", 400, 140, 420, 300);
            pnlImage.BorderStyle = BorderStyle.FixedSingle;
            pictureBox = Put(pnlImage, new PictureBox(), "pictureBox", 5, 5, 408, 250);
            pictureBox.SizeMode = PictureBoxSizeMode.Zoom;
            btnBrowse = Put(pnlImage, new Button(), "btnBrowse", 5, 262, 100, 28, "BROWSE");
            btnClearImage = Put(pnlImage, new Button(), "btnClearImage", 110, 262, 100, 28, "CLEAR");
            btnClose = Put(pnlImage, new Button(), "btnClose", 313, 262, 100, 28, "CLOSE");
            pnlImage.BringToFront();

            // Events
            Load += Bill_Load;
            DVPrintDocument.PrintPage += DVPrintDocument_PrintPage;
            DataGridView g = dataGridViewBillGeneration;
            g.CellLeave += dataGridViewBillGeneration_CellLeave;
            g.CellValueChanged += dataGridViewBillGeneration_CellValueChanged;
            g.RowStateChanged += dataGridViewBillGeneration_RowStateChanged;
            g.CellEnter += dataGridViewBillGeneration_CellEnter;
            g.CellClick += dataGridViewBillGeneration_CellClick;
            g.KeyDown += dataGridViewBillGeneration_KeyDown;
            g.EditingControlShowing += dataGridViewBillGeneration_EditingControlShowing;
            txtPaidamt.TextChanged += txtPaidamt_TextChanged;
            txtPaidamt.KeyPress += txtPaidamt_KeyPress;
            txtPaidamt.Click += txtPaidamt_Click;
            txtPaidamt.KeyDown += txtPaidamt_KeyDown;
            txtPaidamt.Leave += txtPaidamt_Leave;
            txtcheque.KeyDown += txtcheque_KeyDown;
            txtBankname.KeyDown += txtBankname_KeyDown;
            txtBankname.KeyPress += txtBankname_KeyPress;
            txtNextDt.KeyDown += txtNextDt_KeyDown;
            txtRoundOff.KeyDown += txtRoundOff_KeyDown;
            txtRoundOff.KeyPress += txtRoundOff_KeyPress;
            txtRoundOff.TextChanged += txtRoundOff_TextChanged;
            txtOtherCharges.KeyDown += txtOtherCharges_KeyDown;
            txtOtherCharges.KeyPress += txtOtherCharges_KeyPress;
            txtOtherCharges.Leave += txtOtherCharges_Leave;
            txtOtherCharges.Click += txtOtherCharges_Click;
            txtOtherCharges.TextChanged += txtOtherCharges_TextChanged;
            txtDisPercent.TextChanged += txtDisPercent_TextChanged;
            txtDisPercent.Leave += txtDisPercent_Leave;
            txtDisPercent.KeyPress += txtDisPercent_KeyPress;
            txtDisPercent.Click += txtDisPercent_Click;
            txtDisAmt.Leave += txtDisAmt_Leave;
            txtDispatchThrough.TextChanged += txtDispatchThrough_TextChanged;
            txtAddress.TextChanged += txtAddress_TextChanged;
            label2.Click += label2_Click;
            cbBillType.SelectedIndexChanged += cbBillType_SelectedIndexChanged;
            cbStateType.SelectedIndexChanged += cbStateType_SelectedIndexChanged;
            cbReportType.SelectedIndexChanged += cbReportType_SelectedIndexChanged;
            cbCustName.SelectedIndexChanged += cbCustName_SelectedIndexChanged;
            cbCustName.Leave += cbCustName_Leave;
            cbCustName.TextChanged += cbCustName_TextChanged;
            chbCessGst.CheckedChanged += chbCessGst_CheckedChanged;
            btnGenerateBill.Click += btnGenerateBill_Click;
            btnSaveOnly.Click += btnSaveOnly_Click;
            btnPrint.Click += btnPrint_Click;
            btnpreview.Click += btnpreview_Click;
            btnNewBill.Click += btnNewBill_Click;
            btnNewCust.Click += btnNewCust_Click;
            btnView.Click += btnView_Click;
            btnDuplicate.Click += btnduplicate_Click;
            btnTriplicate.Click += btntriplicate_Click;
            btnTransporter.Click += btntransporter_Click;
            btnRecord.Click += btnrecord_Click;
            btnWhatsapp.Click += btnWhatsapp_Click;
            ResumeLayout(false);
        }
    }
}
