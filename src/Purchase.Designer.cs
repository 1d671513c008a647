// Purchase's window: the InitializeComponent its constructor calls.
using System.Drawing;
using System.Windows.Forms;
using static MelraRia.WindowLayout;

namespace MelraRia
{
    public partial class Purchase : Form
    {
        private Panel FieldPanel(int i, int x, out Label label)
        {
            Panel pnl = Put(pnlAuto, new Panel(), "pnlField" + i, x, 0, 215, 28);
            label = Put(pnl, new Label(), "lblField" + i + "Label", 2, 6, 85, 20);
            return pnl;
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            SuspendLayout();
            ClientSize = new Size(1360, 700);
            Name = "Purchase";
            Text = "PURCHASE";
            StartPosition = FormStartPosition.CenterScreen;
            openFileDialog1 = new OpenFileDialog();

            mainPanel = new Panel { Name = "mainPanel", Dock = DockStyle.Fill, AutoScroll = true };
            Controls.Add(mainPanel);
            panelHeader = Put(mainPanel, new Panel(), "panelHeader", 0, 0, 1345, 30);
            panelHeader.BackColor = Color.SteelBlue;
            label1 = Put(panelHeader, new Label(), "label1", 5, 4, 600, 22);
            label1.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold);
            label1.ForeColor = Color.White;
            panelItemControls = Put(mainPanel, new Panel(), "panelItemControls", 0, 30, 1345, 690);
            Panel p = panelItemControls;

            // Header: purchase no, supplier, payment mode, state, non-GST, voucher
            label14 = Put(p, new Label(), "label14", 5, 8, 95, 20, "PURCHASE NO");
            lblPurNo = Put(p, new Label(), "lblPurNo", 100, 8, 50, 20);
            label2 = Put(p, new Label(), "label2", 155, 8, 75, 20, "SUPPLIER");
            cbStoreName = Put(p, new ComboBox(), "cbStoreName", 230, 5, 230, 24);
            label15 = Put(p, new Label(), "label15", 462, 8, 12, 20, "*");
            btnNewStore = Put(p, new Button(), "btnNewStore", 476, 4, 28, 26, "+");
            btnView = Put(p, new Button(), "btnView", 506, 4, 52, 26, "VIEW");
            label8 = Put(p, new Label(), "label8", 565, 8, 105, 20, "PAYMENT MODE");
            cbBillType = Put(p, new ComboBox(), "cbBillType", 670, 5, 90, 24);
            cbBillType.DropDownStyle = ComboBoxStyle.DropDownList;
            cbBillType.Items.AddRange(new object[] { "CASH", "CREDIT", "CHEQUE", "BANK" });
            label12 = Put(p, new Label(), "label12", 762, 8, 12, 20, "*");
            label13 = Put(p, new Label(), "label13", 780, 8, 80, 20, "STATE TYPE");
            cbStateType = Put(p, new ComboBox(), "cbStateType", 860, 5, 110, 24);
            cbStateType.DropDownStyle = ComboBoxStyle.DropDownList;
            cbStateType.Items.AddRange(new object[] { "IN STATE", "OUT STATE" });
            label3 = Put(p, new Label(), "label3", 972, 8, 12, 20, "*");
            panel2 = Put(p, new Panel(), "panel2", 990, 3, 110, 28);
            chbNonGst = Put(panel2, new CheckBox(), "chbNonGst", 5, 4, 100, 20, "NON GST");
            btngetdtls = Put(p, new Button(), "btngetdtls", 1105, 4, 110, 26, "GET VOUCHER");

            // Second row: invoice, contact, dates
            label10 = Put(p, new Label(), "label10", 5, 38, 95, 20, "INVOICE NO");
            txtinvoiceno = Put(p, new TextBox(), "txtinvoiceno", 100, 35, 120, 24);
            label17 = Put(p, new Label(), "label17", 222, 38, 12, 20, "*");
            label16 = Put(p, new Label(), "label16", 240, 38, 85, 20, "CONTACT NO");
            txtContact = Put(p, new TextBox(), "txtContact", 325, 35, 130, 24);
            label4 = Put(p, new Label(), "label4", 465, 38, 105, 20, "PURCHASE DATE");
            purDate = Put(p, new DatePicker(), "purDate", 570, 35, 110, 24);
            label29 = Put(p, new Label(), "label29", 690, 38, 90, 20, "INWARD DATE");
            txtInwardDate = Put(p, new DatePicker(), "txtInwardDate", 780, 35, 110, 24);
            label30 = Put(p, new Label(), "label30", 900, 38, 60, 20, "REMARK");
            txtRemark = Put(p, new TextBox(), "txtRemark", 960, 35, 255, 24);

            // Third row: project / purchase order
            pnlProjectName = Put(p, new Panel(), "pnlProjectName", 0, 63, 560, 30);
            label27 = Put(pnlProjectName, new Label(), "label27", 5, 6, 95, 20, "PROJECT NAME");
            cbProjectName = Put(pnlProjectName, new ComboBox(), "cbProjectName", 100, 3, 200, 24);
            label25 = Put(pnlProjectName, new Label(), "label25", 310, 6, 50, 20, "PO NO");
            cbPoNo = Put(pnlProjectName, new ComboBox(), "cbPoNo", 360, 3, 120, 24);
            pnlPoAmt = Put(p, new Panel(), "pnlPoAmt", 565, 63, 420, 30);
            label26 = Put(pnlPoAmt, new Label(), "label26", 2, 6, 90, 20, "PO AMOUNT");
            lblTotalPoPurAmt = Put(pnlPoAmt, new Label(), "lblTotalPoPurAmt", 92, 6, 90, 20, "0");
            label28 = Put(pnlPoAmt, new Label(), "label28", 190, 6, 130, 20, "PO REMAINING AMT");
            lblRemainPoAmt = Put(pnlPoAmt, new Label(), "lblRemainPoAmt", 320, 6, 90, 20, "0");

            // Fourth row: the extra bill fields named in Purchaseconfig
            pnlAuto = Put(p, new Panel(), "pnlAuto", 0, 95, 1300, 28);
            pnlField1 = FieldPanel(1, 0, out lblField1Label);
            txtFieldValue1 = Put(pnlField1, new TextBox(), "txtFieldValue1", 88, 3, 120, 24);
            pnlField2 = FieldPanel(2, 215, out lblField2Label);
            txtFieldValue2 = Put(pnlField2, new TextBox(), "txtFieldValue2", 88, 3, 120, 24);
            pnlField3 = FieldPanel(3, 430, out lblField3Label);
            txtFieldValue3 = Put(pnlField3, new TextBox(), "txtFieldValue3", 88, 3, 120, 24);
            pnlField4 = FieldPanel(4, 645, out lblField4Label);
            txtFieldValue4 = Put(pnlField4, new TextBox(), "txtFieldValue4", 88, 3, 120, 24);
            pnlField5 = FieldPanel(5, 860, out lblField5Label);
            cbFieldValue5 = Put(pnlField5, new ComboBox(), "cbFieldValue5", 88, 3, 120, 24);
            cbFieldValue5.Items.Add("--Select--");
            pnlField6 = FieldPanel(6, 1075, out lblField6Label);
            txtFieldValue6 = Put(pnlField6, new TextBox(), "txtFieldValue6", 88, 3, 120, 24);

            // Item grid
            dataGridViewBillGeneration = Put(p, new DataGridView(), "dataGridViewBillGeneration", 5, 125, 1335, 260);
            SrNo = Col(new DataGridViewTextBoxColumn(), "SrNo", "SR", 35, true);
            Barcode = Col(new DataGridViewTextBoxColumn(), "Barcode", "BARCODE", 90);
            ItemName = Col(new DataGridViewTextBoxColumn(), "ItemName", "ITEM NAME", 200);
            ItemLocation = Col(new DataGridViewComboBoxColumn(), "ItemLocation", "LOCATION", 90);
            HSNcode = Col(new DataGridViewTextBoxColumn(), "HSNcode", "HSN", 70);
            Price = Col(new DataGridViewTextBoxColumn(), "Price", "PRICE", 70);
            Stock = Col(new DataGridViewTextBoxColumn(), "Stock", "STOCK", 55, true);
            NonGstStock = Col(new DataGridViewTextBoxColumn(), "NonGstStock", "NON GST STOCK", 60, true);
            unit = Col(new DataGridViewTextBoxColumn(), "unit", "UOM", 55);
            FreeQty = Col(new DataGridViewTextBoxColumn(), "FreeQty", "FREE QTY", 55);
            Qty = Col(new DataGridViewTextBoxColumn(), "Qty", "QTY", 50);
            FreeUpcQty = Col(new DataGridViewTextBoxColumn(), "FreeUpcQty", "BOX SIZE", 60);
            Wholesaleunit = Col(new DataGridViewTextBoxColumn(), "Wholesaleunit", "WHOLESALE UNIT", 70);
            Total = Col(new DataGridViewTextBoxColumn(), "Total", "TOTAL", 75, true);
            CellDisPercent = Col(new DataGridViewTextBoxColumn(), "CellDisPercent", "DIS %", 50);
            Discount = Col(new DataGridViewTextBoxColumn(), "Discount", "DISCOUNT", 60);
            Taxableamt = Col(new DataGridViewTextBoxColumn(), "Taxableamt", "TAXABLE", 75, true);
            GSTamt = Col(new DataGridViewTextBoxColumn(), "GSTamt", "GST AMT", 65, true);
            FinalAmt = Col(new DataGridViewTextBoxColumn(), "FinalAmt", "FINAL AMT", 80, true);
            GSTCal = Col(new DataGridViewComboBoxColumn(), "GSTCal", "GST CAL", 90);
            GSTCal.Items.AddRange(new object[] { "IncludedGst", "ExcludedGst" });
            GSTrate = Col(new DataGridViewComboBoxColumn(), "GSTrate", "GST %", 55);
            GSTrate.Items.AddRange(new object[] { "0", "0.25", "3", "5", "12", "18", "28" });
            ProDesc = Col(new DataGridViewTextBoxColumn(), "ProDesc", "DESCRIPTION", 120);
            sellprice = Col(new DataGridViewTextBoxColumn(), "sellprice", "SALE PRICE", 70);
            MRP = Col(new DataGridViewTextBoxColumn(), "MRP", "MRP", 60);
            WholeSalePrice = Col(new DataGridViewTextBoxColumn(), "WholeSalePrice", "WHOLESALE PRICE", 70);
            ProComName = Col(new DataGridViewComboBoxColumn(), "ProComName", "COMPANY", 100);
            ProGrpName = Col(new DataGridViewComboBoxColumn(), "ProGrpName", "GROUP", 100);
            dataGridViewBillGeneration.Columns.AddRange(new DataGridViewColumn[] { SrNo, Barcode, ItemName, ItemLocation, HSNcode, Price, Stock, NonGstStock, unit, FreeQty, Qty, FreeUpcQty, Wholesaleunit, Total, CellDisPercent, Discount, Taxableamt, GSTamt, FinalAmt, GSTCal, GSTrate, ProDesc, sellprice, MRP, WholeSalePrice, ProComName, ProGrpName });

            // Totals under the grid
            label11 = Put(p, new Label(), "label11", 300, 392, 60, 20, "TOTAL");
            lblTotQty = Put(p, new TextBox(), "lblTotQty", 360, 390, 70, 22);
            lblBillTotal = Put(p, new TextBox(), "lblBillTotal", 435, 390, 90, 22);
            lblDisTot = Put(p, new TextBox(), "lblDisTot", 530, 390, 80, 22);
            lblTotalTaxableAmt = Put(p, new TextBox(), "lblTotalTaxableAmt", 615, 390, 90, 22);
            lblTotalIgst = Put(p, new TextBox(), "lblTotalIgst", 710, 390, 80, 22);
            SubTotal = Put(p, new TextBox(), "SubTotal", 795, 390, 90, 22, "0");
            foreach (TextBox t in new[] { lblTotQty, lblBillTotal, lblDisTot, lblTotalTaxableAmt, lblTotalIgst, SubTotal })
            {
                t.ReadOnly = true;
            }

            // Balances, payment, voucher pick-up, invoice image and totals
            panel1 = Put(p, new Panel(), "panel1", 5, 418, 1335, 265);
            label22 = Put(panel1, new Label(), "label22", 5, 6, 150, 20, "OPENING BALANCE");
            txtOpeningBal = Put(panel1, new TextBox(), "txtOpeningBal", 160, 3, 90, 22, "0");
            label18 = Put(panel1, new Label(), "label18", 260, 6, 150, 20, "ADVANCE AMOUNT");
            txtAdvance = Put(panel1, new TextBox(), "txtAdvance", 410, 3, 90, 22, "0");
            label21 = Put(panel1, new Label(), "label21", 5, 31, 150, 20, "CURRENT OPENING BAL");
            txtCurrentOpenBal = Put(panel1, new TextBox(), "txtCurrentOpenBal", 160, 28, 90, 22, "0");
            label20 = Put(panel1, new Label(), "label20", 260, 31, 150, 20, "CURRENT ADVANCE");
            txtCurrentAdvance = Put(panel1, new TextBox(), "txtCurrentAdvance", 410, 28, 90, 22, "0");
            label23 = Put(panel1, new Label(), "label23", 5, 56, 150, 20, "PREVIOUS PENDING");
            txtPreBillPendingAmt = Put(panel1, new TextBox(), "txtPreBillPendingAmt", 160, 53, 90, 22, "0");
            foreach (TextBox t in new[] { txtOpeningBal, txtAdvance, txtCurrentOpenBal, txtCurrentAdvance, txtPreBillPendingAmt })
            {
                t.ReadOnly = true;
            }

            pnlPaidAmt = Put(panel1, new Panel(), "pnlPaidAmt", 0, 80, 520, 30);
            lblAmountPaid = Put(pnlPaidAmt, new Label(), "lblAmountPaid", 5, 6, 100, 20, "PAID AMOUNT");
            txtPaidamt = Put(pnlPaidAmt, new TextBox(), "txtPaidamt", 105, 3, 80, 22, "0");
            lblAmountDue = Put(pnlPaidAmt, new Label(), "lblAmountDue", 195, 6, 65, 20, "PENDING");
            lblPendingAmt = Put(pnlPaidAmt, new Label(), "lblPendingAmt", 260, 6, 80, 20, "0");
            lblDueDate = Put(pnlPaidAmt, new Label(), "lblDueDate", 345, 6, 70, 20, "DUE DATE");
            txtNextDt = Put(pnlPaidAmt, new DatePicker(), "txtNextDt", 415, 3, 100, 22);
            pnlBankDetails = Put(panel1, new Panel(), "pnlBankDetails", 0, 112, 520, 30);
            lblChequeDtls = Put(pnlBankDetails, new Label(), "lblChequeDtls", 5, 6, 100, 20, "CHEQUE NO");
            txtcheque = Put(pnlBankDetails, new TextBox(), "txtcheque", 105, 3, 120, 22);
            label7 = Put(pnlBankDetails, new Label(), "label7", 227, 6, 12, 20, "*");
            lblBankName = Put(pnlBankDetails, new Label(), "lblBankName", 245, 6, 85, 20, "BANK NAME");
            txtBankname = Put(pnlBankDetails, new TextBox(), "txtBankname", 330, 3, 185, 22);
            pnlDdlBank = Put(panel1, new Panel(), "pnlDdlBank", 0, 144, 520, 30);
            label24 = Put(pnlDdlBank, new Label(), "label24", 5, 6, 100, 20, "ACCOUNT");
            ddlan = Put(pnlDdlBank, new ComboBox(), "ddlan", 105, 3, 200, 24);
            label19 = Put(pnlDdlBank, new Label(), "label19", 307, 6, 12, 20, "*");

            pnlVoucherDtls = Put(panel1, new Panel(), "pnlVoucherDtls", 525, 0, 420, 175);
            label31 = Put(pnlVoucherDtls, new Label(), "label31", 2, 2, 200, 18, "VOUCHER DETAILS");
            label32 = Put(pnlVoucherDtls, new Label(), "label32", 205, 2, 0, 0);
            label33 = Put(pnlVoucherDtls, new Label(), "label33", 205, 2, 0, 0);
            label34 = Put(pnlVoucherDtls, new Label(), "label34", 205, 2, 0, 0);
            label35 = Put(pnlVoucherDtls, new Label(), "label35", 205, 2, 0, 0);
            label36 = Put(pnlVoucherDtls, new Label(), "label36", 205, 2, 0, 0);
            dgvVoucherDtls = Put(pnlVoucherDtls, new DataGridView(), "dgvVoucherDtls", 0, 20, 420, 125);
            btnConvert = Put(pnlVoucherDtls, new Button(), "btnConvert", 0, 148, 130, 26, "CONVERT");

            pbFileImage = Put(panel1, new PictureBox(), "pbFileImage", 525, 180, 120, 80);
            pbFileImage.BorderStyle = BorderStyle.FixedSingle;
            pbFileImage.SizeMode = PictureBoxSizeMode.Zoom;
            btnBrowse = Put(panel1, new Button(), "btnBrowse", 650, 180, 110, 26, "INVOICE IMAGE");
            btnClearImage = Put(panel1, new Button(), "btnClearImage", 650, 210, 110, 26, "CLEAR IMAGE");

            label5 = Put(panel1, new Label(), "label5", 955, 6, 120, 20, "OTHER CHARGES");
            txtOtherCharges = Put(panel1, new TextBox(), "txtOtherCharges", 1080, 3, 100, 22, "0");
            label9 = Put(panel1, new Label(), "label9", 955, 31, 120, 20, "SUBTOTAL");
            txtOtherPlusTot = Put(panel1, new TextBox(), "txtOtherPlusTot", 1080, 28, 100, 22, "0");
            txtOtherPlusTot.ReadOnly = true;
            pnlDiscount = Put(panel1, new Panel(), "pnlDiscount", 950, 53, 380, 28);
            label37 = Put(pnlDiscount, new Label(), "label37", 5, 5, 60, 20, "DIS %");
            txtDisPercent = Put(pnlDiscount, new TextBox(), "txtDisPercent", 65, 2, 60, 22, "0");
            label38 = Put(pnlDiscount, new Label(), "label38", 135, 5, 65, 20, "DIS AMT");
            txtDisAmt = Put(pnlDiscount, new TextBox(), "txtDisAmt", 200, 2, 80, 22, "0");
            pnlGst = Put(panel1, new Panel(), "pnlGst", 950, 83, 380, 28);
            label39 = Put(pnlGst, new Label(), "label39", 5, 5, 60, 20, "GST %");
            cbBillGstPer = Put(pnlGst, new ComboBox(), "cbBillGstPer", 65, 2, 60, 24);
            cbBillGstPer.DropDownStyle = ComboBoxStyle.DropDownList;
            cbBillGstPer.Items.AddRange(new object[] { "0", "5", "12", "18", "28" });
            label40 = Put(pnlGst, new Label(), "label40", 135, 5, 65, 20, "GST AMT");
            txtBillGstAmt = Put(pnlGst, new TextBox(), "txtBillGstAmt", 200, 2, 80, 22, "0");
            pnlRounOff = Put(panel1, new Panel(), "pnlRounOff", 950, 113, 380, 28);
            label6 = Put(pnlRounOff, new Label(), "label6", 5, 5, 120, 20, "ROUND OFF");
            txtRoundOff = Put(pnlRounOff, new TextBox(), "txtRoundOff", 130, 2, 80, 22, "0");
            pnlFinalAmt = Put(panel1, new Panel(), "pnlFinalAmt", 950, 143, 380, 32);
            lblTotalAmount = Put(pnlFinalAmt, new Label(), "lblTotalAmount", 5, 6, 120, 20, "FINAL AMOUNT");
            lblFinalamt = Put(pnlFinalAmt, new Label(), "lblFinalamt", 130, 4, 150, 24, "0");
            lblFinalamt.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold);
            btnGenerateBill = Put(panel1, new Button(), "btnGenerateBill", 955, 185, 170, 35, "SAVE PURCHASE");
            btnNewBill = Put(panel1, new Button(), "btnNewBill", 1130, 185, 140, 35, "NEW PURCHASE");

            foreach (DateTimePicker d in new[] { purDate, txtInwardDate, txtNextDt })
            {
                d.Format = DateTimePickerFormat.Custom;
                d.CustomFormat = "dd/MM/yyyy";
            }

            Load += Purchase_Load;
            FormClosing += Purchase_FormClosing;
            mainPanel.Paint += mainPanel_Paint;
            panelHeader.Paint += panelHeader_Paint;
            panel1.Paint += panel1_Paint;
            pnlPaidAmt.Paint += pnlPaidAmt_Paint;
            pnlBankDetails.Paint += pnlBankDetails_Paint;
            pnlVoucherDtls.Paint += pnlVoucherDtls_Paint;
            dataGridViewBillGeneration.RowStateChanged += dataGridViewBillGeneration_RowStateChanged;
            dataGridViewBillGeneration.EditingControlShowing += dataGridViewBillGeneration_EditingControlShowing;
            dataGridViewBillGeneration.CellLeave += dataGridViewBillGeneration_CellLeave;
            dataGridViewBillGeneration.CellValueChanged += dataGridViewBillGeneration_CellValueChanged;
            dataGridViewBillGeneration.CellEnter += dataGridViewBillGeneration_CellEnter;
            dataGridViewBillGeneration.KeyDown += dataGridViewBillGeneration_KeyDown;
            dataGridViewBillGeneration.DataError += dataGridViewBillGeneration_DataError;
            dataGridViewBillGeneration.CellMouseLeave += dataGridViewBillGeneration_CellMouseLeave;
            txtPaidamt.TextChanged += txtPaidamt_TextChanged;
            txtPaidamt.KeyPress += txtPaidamt_KeyPress;
            txtPaidamt.Click += txtPaidamt_Click;
            txtPaidamt.KeyDown += txtPaidamt_KeyDown;
            txtPaidamt.Leave += txtPaidamt_Leave;
            txtcheque.KeyDown += txtcheque_KeyDown;
            txtcheque.TextChanged += txtcheque_TextChanged;
            txtBankname.KeyDown += txtBankname_KeyDown;
            txtBankname.KeyPress += txtBankname_KeyPress;
            txtBankname.TextChanged += txtBankname_TextChanged;
            txtNextDt.KeyDown += txtNextDt_KeyDown;
            txtNextDt.ValueChanged += txtNextDt_ValueChanged;
            cbStoreName.KeyDown += txtStoreName_KeyDown;
            cbStoreName.SelectedIndexChanged += cbStoreName_SelectedIndexChanged;
            cbStoreName.TextChanged += cbStoreName_TextChanged;
            txtRoundOff.KeyDown += txtRoundOff_KeyDown;
            txtRoundOff.KeyPress += txtRoundOff_KeyPress;
            txtRoundOff.TextChanged += txtRoundOff_TextChanged;
            txtOtherCharges.KeyDown += txtOtherCharges_KeyDown;
            txtOtherCharges.KeyPress += txtOtherCharges_KeyPress;
            txtOtherCharges.Leave += txtOtherCharges_Leave;
            txtOtherCharges.TextChanged += txtOtherCharges_TextChanged;
            btnNewBill.Click += btnNewBill_Click;
            btnGenerateBill.Click += btnGenerateBill_Click;
            btnNewStore.Click += btnNewStore_Click;
            btnView.Click += btnView_Click;
            btnBrowse.Click += btnBrowse_Click;
            btnClearImage.Click += btnClearImage_Click;
            btngetdtls.Click += btngetdtls_Click;
            btnConvert.Click += btnConvert_Click;
            cbBillType.SelectedIndexChanged += cbBillType_SelectedIndexChanged;
            cbStateType.SelectedIndexChanged += cbStateType_SelectedIndexChanged;
            cbPoNo.SelectedIndexChanged += cbPoNo_SelectedIndexChanged;
            cbProjectName.SelectedIndexChanged += cbProjectName_SelectedIndexChanged;
            cbBillGstPer.SelectedIndexChanged += cbBillGstPer_SelectedIndexChanged;
            txtinvoiceno.KeyDown += txtinvoiceno_KeyDown;
            txtinvoiceno.KeyPress += txtinvoiceno_KeyPress;
            txtinvoiceno.TextChanged += txtinvoiceno_TextChanged;
            purDate.KeyDown += purDate_KeyDown;
            purDate.ValueChanged += purDate_ValueChanged;
            txtContact.TextChanged += txtContact_TextChanged;
            SubTotal.TextChanged += SubTotal_TextChanged;
            lblTotalIgst.TextChanged += lblTotalIgst_TextChanged;
            lblTotalTaxableAmt.TextChanged += lblTotalTaxableAmt_TextChanged;
            lblDisTot.TextChanged += lblDisTot_TextChanged;
            lblBillTotal.TextChanged += lblBillTotal_TextChanged;
            lblTotQty.TextChanged += lblTotQty_TextChanged;
            txtPreBillPendingAmt.TextChanged += txtPreBillPendingAmt_TextChanged;
            txtCurrentOpenBal.TextChanged += txtCurrentOpenBal_TextChanged;
            txtCurrentAdvance.TextChanged += txtCurrentAdvance_TextChanged;
            txtOpeningBal.TextChanged += txtOpeningBal_TextChanged;
            txtAdvance.TextChanged += txtAdvance_TextChanged;
            txtOtherPlusTot.TextChanged += txtOtherPlusTot_TextChanged;
            txtDisPercent.Click += txtDisPercent_Click;
            txtDisPercent.KeyPress += txtDisPercent_KeyPress;
            txtDisPercent.Leave += txtDisPercent_Leave;
            txtDisPercent.TextChanged += txtDisPercent_TextChanged;
            txtDisAmt.Click += txtDisAmt_Click;
            txtDisAmt.KeyPress += txtDisAmt_KeyPress;
            txtDisAmt.Leave += txtDisAmt_Leave;
            txtDisAmt.TextChanged += txtDisAmt_TextChanged;
            label1.Click += label1_Click;
            label2.Click += label2_Click;
            label3.Click += label3_Click;
            label4.Click += label4_Click;
            label5.Click += label5_Click;
            label6.Click += label6_Click;
            label7.Click += label7_Click;
            label8.Click += label8_Click;
            label9.Click += label9_Click;
            label10.Click += label10_Click;
            label11.Click += label11_Click;
            label12.Click += label12_Click;
            label13.Click += label13_Click;
            label14.Click += label14_Click;
            label15.Click += label15_Click;
            label16.Click += label16_Click;
            label17.Click += label17_Click;
            label18.Click += label18_Click;
            label20.Click += label20_Click;
            label21.Click += label21_Click;
            label22.Click += label22_Click;
            label23.Click += label23_Click;
            label25.Click += label25_Click;
            label31.Click += label31_Click;
            lblPurNo.Click += lblPurNo_Click;
            lblAmountPaid.Click += lblAmountPaid_Click;
            lblAmountDue.Click += lblAmountDue_Click;
            lblPendingAmt.Click += lblPendingAmt_Click;
            lblChequeDtls.Click += lblChequeDtls_Click;
            lblBankName.Click += lblBankName_Click;
            lblFinalamt.Click += lblFinalamt_Click;
            lblTotalAmount.Click += lblTotalAmount_Click;
            lblDueDate.Click += lblDueDate_Click;
            ResumeLayout(false);
        }
    }
}
