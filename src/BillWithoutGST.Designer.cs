// BillWithoutGST's window: the InitializeComponent its constructor calls.
using System.Drawing;
using System.Windows.Forms;
using static MelraRia.WindowLayout;

namespace MelraRia
{
    public partial class BillWithoutGST : Form
    {
        private static DataGridViewTextBoxColumn Col(string name, string header, int width, bool readOnly = false, bool visible = true)
        {
            return new DataGridViewTextBoxColumn { Name = name, HeaderText = header, Width = width, ReadOnly = readOnly, Visible = visible, SortMode = DataGridViewColumnSortMode.NotSortable };
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            SuspendLayout();
            ClientSize = new Size(1360, 700);
            Name = "BillWithoutGST";
            Text = "BILL WITHOUT GST";
            StartPosition = FormStartPosition.CenterScreen;

            mainPanel = new Panel { Name = "mainPanel", Dock = DockStyle.Fill, AutoScroll = true };
            Controls.Add(mainPanel);
            panelHeader = Put(mainPanel, new Panel(), "panelHeader", 0, 0, 1345, 30);
            panelHeader.BackColor = Color.SteelBlue;
            label1 = Put(panelHeader, new Label(), "label1", 5, 4, 600, 22);
            label1.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold);
            label1.ForeColor = Color.White;
            panelItemControls = Put(mainPanel, new Panel(), "panelItemControls", 0, 30, 1345, 680);
            Panel p = panelItemControls;

            // Header: bill no, customer, bill type, print format, date
            label7 = Put(p, new Label(), "label7", 5, 8, 58, 20, "BILL NO");
            lblBillNo = Put(p, new Label(), "lblBillNo", 5, 28, 0, 0);
            cmbBillno = Put(p, new ComboBox(), "cmbBillno", 65, 5, 110, 24);
            label2 = Put(p, new Label(), "label2", 185, 8, 75, 20, "CUSTOMER");
            cbCustName = Put(p, new ComboBox(), "cbCustName", 260, 5, 250, 24);
            btnNewCust = Put(p, new Button(), "btnNewCust", 513, 4, 28, 26, "+");
            btnView = Put(p, new Button(), "btnView", 543, 4, 52, 26, "VIEW");
            label8 = Put(p, new Label(), "label8", 605, 8, 70, 20, "BILL TYPE");
            cbBillType = Put(p, new ComboBox(), "cbBillType", 675, 5, 90, 24);
            cbBillType.Items.AddRange(new object[] { "CASH", "CREDIT", "CHEQUE", "BANK" });
            cbBillType.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            cbBillType.AutoCompleteSource = AutoCompleteSource.ListItems;
            label12 = Put(p, new Label(), "label12", 767, 8, 12, 20, "*");
            label3 = Put(p, new Label(), "label3", 785, 8, 95, 20, "REPORT TYPE");
            cbReportType = Put(p, new ComboBox(), "cbReportType", 880, 5, 200, 24);
            btnpreview = Put(p, new Button(), "btnpreview", 1083, 4, 70, 26, "PREVIEW");
            label18 = Put(p, new Label(), "label18", 1160, 8, 42, 20, "DATE");
            dateTimePickerBilldate = Put(p, new DateTimePicker(), "dateTimePickerBilldate", 1205, 5, 130, 24);
            dateTimePickerBilldate.Format = DateTimePickerFormat.Custom;
            dateTimePickerBilldate.CustomFormat = "dd/MM/yyyy";

            // Second row: barcode, voucher, salesman
            pnlBarcode = Put(p, new Panel(), "pnlBarcode", 3, 35, 330, 30);
            label24 = Put(pnlBarcode, new Label(), "label24", 2, 6, 70, 20, "BARCODE");
            txtbarcode = Put(pnlBarcode, new ComboBox(), "txtbarcode", 75, 3, 250, 24);
            pnlVoucherno = Put(p, new Panel(), "pnlVoucherno", 335, 35, 240, 30);
            label27 = Put(pnlVoucherno, new Label(), "label27", 2, 6, 85, 20, "VOUCHER NO");
            txtVoucherNo = Put(pnlVoucherno, new TextBox(), "txtVoucherNo", 90, 3, 145, 24);
            btngetdtls = Put(p, new Button(), "btngetdtls", 578, 37, 90, 26, "GET DETAILS");
            pnlSalesManDtls = Put(p, new Panel(), "pnlSalesManDtls", 675, 35, 300, 30);
            lblSalesman = Put(pnlSalesManDtls, new Label(), "lblSalesman", 2, 6, 75, 20, "SALESMAN");
            cbSalesManName = Put(pnlSalesManDtls, new ComboBox(), "cbSalesManName", 80, 3, 185, 24);
            btnNewSalesMan = Put(pnlSalesManDtls, new Button(), "btnNewSalesMan", 268, 2, 28, 26, "+");

            // Third row: vehicle / challan details (some print formats only)
            pnlVehicleDtls = Put(p, new Panel(), "pnlVehicleDtls", 3, 68, 900, 30);
            label4 = Put(pnlVehicleDtls, new Label(), "label4", 2, 6, 80, 20, "VEHICLE NO");
            txtVehicleNo = Put(pnlVehicleDtls, new TextBox(), "txtVehicleNo", 85, 3, 130, 24);
            label13 = Put(pnlVehicleDtls, new Label(), "label13", 225, 6, 80, 20, "CHALAN NO");
            txtChalanNo = Put(pnlVehicleDtls, new TextBox(), "txtChalanNo", 308, 3, 130, 24);
            label36 = Put(pnlVehicleDtls, new Label(), "label36", 448, 6, 95, 20, "CHALAN DATE");
            dtpChalanDate = Put(pnlVehicleDtls, new DateTimePicker(), "dtpChalanDate", 545, 3, 110, 24);
            dtpChalanDate.Format = DateTimePickerFormat.Custom;
            dtpChalanDate.CustomFormat = "dd/MM/yyyy";
            label33 = Put(pnlVehicleDtls, new Label(), "label33", 665, 6, 50, 20, "PO NO");
            txtPono = Put(pnlVehicleDtls, new TextBox(), "txtPono", 718, 3, 175, 24);

            // Item grid; the value order of Rows.Add(...) in the code follows this column order
            dataGridViewBillGeneration = Put(p, new DataGridView(), "dataGridViewBillGeneration", 3, 101, 1335, 300);
            dataGridViewBillGeneration.RowHeadersVisible = false;
            dataGridViewBillGeneration.Columns.AddRange(new DataGridViewColumn[] {
                SrNo = Col("SrNo", "S.NO", 45, true),
                ItemName = Col("ItemName", "PRODUCT NAME", 250),
                Stock = Col("Stock", "STOCK", 60, true),
                HSNcode = Col("HSNcode", "HSN CODE", 75),
                Qty = Col("Qty", "QTY", 60),
                UnitQty = Col("UnitQty", "UNIT QTY", 60),
                unit = Col("unit", "UOM", 60),
                Price = Col("Price", "PRICE", 80),
                PriceCredit = Col("PriceCredit", "CREDIT PRICE", 70, true, false),
                Total = Col("Total", "TOTAL", 100, true),
                CellDisPercent = Col("CellDisPercent", "DIS %", 60),
                Discount = Col("Discount", "DISCOUNT", 70),
                FinalAmt = Col("FinalAmt", "FINAL AMT", 100, true),
                MinDis = Col("MinDis", "MIN DIS", 50, true, false),
                MaxDis = Col("MaxDis", "MAX DIS", 50, true, false),
                MinPrice = Col("MinPrice", "MIN PRICE", 70, true, false),
                MaxPrice = Col("MaxPrice", "MAX PRICE", 70, true, false) });

            // Grid totals
            label11 = Put(p, new Label(), "label11", 3, 408, 60, 20, "TOTAL");
            lblTotQty = Put(p, new TextBox(), "lblTotQty", 70, 405, 90, 24);
            lblBillTotal = Put(p, new TextBox(), "lblBillTotal", 165, 405, 110, 24);
            lblDisTot = Put(p, new TextBox(), "lblDisTot", 280, 405, 100, 24);
            txtSubTotal = Put(p, new TextBox(), "txtSubTotal", 385, 405, 120, 24, "0");
            foreach (TextBox t in new[] { lblTotQty, lblBillTotal, lblDisTot, txtSubTotal })
            {
                t.ReadOnly = true;
            }

            // Lower part: vouchers | balances and payment | totals and buttons
            panel1 = Put(p, new Panel(), "panel1", 3, 435, 1335, 240);
            pnlVoucherDtls = Put(panel1, new Panel(), "pnlVoucherDtls", 3, 3, 470, 150);
            dgvVoucherDtls = Put(pnlVoucherDtls, new DataGridView(), "dgvVoucherDtls", 0, 0, 470, 118);
            dgvVoucherDtls.RowHeadersVisible = false;
            btnConvert = Put(pnlVoucherDtls, new Button(), "btnConvert", 0, 121, 130, 26, "CONVERT TO GST");
            pnlVoucherPrePaid = Put(panel1, new Panel(), "pnlVoucherPrePaid", 3, 158, 330, 30);
            label32 = Put(pnlVoucherPrePaid, new Label(), "label32", 2, 6, 150, 20, "VOUCHER PAID");
            txtVoucherPrePaidAmt = Put(pnlVoucherPrePaid, new TextBox(), "txtVoucherPrePaidAmt", 155, 3, 170, 24, "0");

            label15 = Put(panel1, new Label(), "label15", 480, 6, 150, 20, "ADVANCE");
            txtAdvance = Put(panel1, new TextBox(), "txtAdvance", 635, 3, 170, 24, "0");
            label19 = Put(panel1, new Label(), "label19", 480, 34, 150, 20, "OPENING BALANCE");
            txtOpeningBal = Put(panel1, new TextBox(), "txtOpeningBal", 635, 31, 170, 24, "0");
            label20 = Put(panel1, new Label(), "label20", 480, 62, 150, 20, "CURRENT ADVANCE");
            txtCurrentAdvance = Put(panel1, new TextBox(), "txtCurrentAdvance", 635, 59, 170, 24, "0");
            label21 = Put(panel1, new Label(), "label21", 480, 90, 150, 20, "CURRENT OPENING");
            txtCurrentOpenBal = Put(panel1, new TextBox(), "txtCurrentOpenBal", 635, 87, 170, 24, "0");
            label22 = Put(panel1, new Label(), "label22", 480, 118, 150, 20, "PREV. BILL PENDING");
            txtPreBillPendingAmt = Put(panel1, new TextBox(), "txtPreBillPendingAmt", 635, 115, 170, 24, "0");
            foreach (TextBox t in new[] { txtAdvance, txtOpeningBal, txtCurrentAdvance, txtCurrentOpenBal, txtPreBillPendingAmt })
            {
                t.ReadOnly = true;
            }
            lblDueDate = Put(panel1, new Label(), "lblDueDate", 480, 146, 150, 20, "DUE DATE");
            txtNextDt = Put(panel1, new DatePicker(), "txtNextDt", 635, 143, 170, 24);
            txtNextDt.Format = DateTimePickerFormat.Custom;
            txtNextDt.CustomFormat = "dd/MM/yyyy";

            pnlPaidAmt = Put(panel1, new Panel(), "pnlPaidAmt", 815, 3, 330, 56);
            lblAmountPaid = Put(pnlPaidAmt, new Label(), "lblAmountPaid", 2, 6, 120, 20, "PAID AMOUNT");
            txtPaidamt = Put(pnlPaidAmt, new TextBox(), "txtPaidamt", 125, 3, 200, 24, "0");
            lblAmountDue = Put(pnlPaidAmt, new Label(), "lblAmountDue", 2, 33, 120, 20, "PENDING AMOUNT");
            lblPendingAmt = Put(pnlPaidAmt, new Label(), "lblPendingAmt", 125, 33, 200, 20, "0");
            pnlAccName = Put(panel1, new Panel(), "pnlAccName", 815, 61, 330, 30);
            label26 = Put(pnlAccName, new Label(), "label26", 2, 6, 108, 20, "BANK ACCOUNT");
            label25 = Put(pnlAccName, new Label(), "label25", 110, 6, 12, 20, "*");
            ddlan = Put(pnlAccName, new ComboBox(), "ddlan", 125, 3, 200, 24);
            pnlBank = Put(panel1, new Panel(), "pnlBank", 815, 93, 330, 30);
            lblBankName = Put(pnlBank, new Label(), "lblBankName", 2, 6, 120, 20, "BANK NAME");
            txtBankname = Put(pnlBank, new TextBox(), "txtBankname", 125, 3, 200, 24);
            pnlBankDetails = Put(panel1, new Panel(), "pnlBankDetails", 815, 125, 330, 30);
            lblChequeDtls = Put(pnlBankDetails, new Label(), "lblChequeDtls", 2, 6, 108, 20, "CHEQUE NO");
            label14 = Put(pnlBankDetails, new Label(), "label14", 110, 6, 12, 20, "*");
            txtcheque = Put(pnlBankDetails, new TextBox(), "txtcheque", 125, 3, 200, 24);

            label5 = Put(panel1, new Label(), "label5", 1150, 6, 80, 20, "OTHER CHG.");
            txtOtherCharges = Put(panel1, new TextBox(), "txtOtherCharges", 1232, 3, 100, 24, "0");
            label9 = Put(panel1, new Label(), "label9", 1150, 34, 80, 20, "OTHER+TOTAL");
            txtOtherPlusTot = Put(panel1, new TextBox(), "txtOtherPlusTot", 1232, 31, 100, 24, "0");
            txtOtherPlusTot.ReadOnly = true;
            label10 = Put(panel1, new Label(), "label10", 1150, 62, 80, 20, "DISCOUNT %");
            txtDisPercent = Put(panel1, new TextBox(), "txtDisPercent", 1232, 59, 100, 24);
            label16 = Put(panel1, new Label(), "label16", 1150, 90, 80, 20, "DIS. AMT");
            txtDisAmt = Put(panel1, new TextBox(), "txtDisAmt", 1232, 87, 100, 24);
            label6 = Put(panel1, new Label(), "label6", 1150, 118, 80, 20, "ROUND OFF");
            txtRoundOff = Put(panel1, new TextBox(), "txtRoundOff", 1232, 115, 100, 24, "0");
            panel6 = Put(panel1, new Panel(), "panel6", 1150, 143, 182, 50);
            lblTotalAmount = Put(panel6, new Label(), "lblTotalAmount", 2, 2, 175, 16, "FINAL AMOUNT");
            lblFinalamt = Put(panel6, new Label(), "lblFinalamt", 2, 18, 175, 30, "0");
            lblFinalamt.Font = new Font("Microsoft Sans Serif", 16F, FontStyle.Bold);

            btnGenerateBill = Put(panel1, new Button(), "btnGenerateBill", 3, 200, 120, 32, "SAVE && PRINT");
            btnSaveOnly = Put(panel1, new Button(), "btnSaveOnly", 128, 200, 100, 32, "SAVE");
            btnPrint = Put(panel1, new Button(), "btnPrint", 233, 200, 100, 32, "PRINT");
            btnNewBill = Put(panel1, new Button(), "btnNewBill", 338, 200, 100, 32, "NEW BILL");
            btnWhatsapp = Put(panel1, new Button(), "btnWhatsapp", 443, 200, 100, 32, "WHATSAPP");
            btnDuplicate = Put(panel1, new Button(), "btnDuplicate", 548, 200, 100, 32, "DUPLICATE");
            btnTriplicate = Put(panel1, new Button(), "btnTriplicate", 653, 200, 100, 32, "TRIPLICATE");
            btnTransporter = Put(panel1, new Button(), "btnTransporter", 758, 200, 100, 32, "TRANSPORTER");
            btnRecord = Put(panel1, new Button(), "btnRecord", 863, 200, 100, 32, "RECORD");

            // Events
            Load += BillWithoutGST_Load;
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
            txtDisPercent.KeyPress += txtDisPercent_KeyPress;
            txtDisPercent.Click += txtDisPercent_Click;
            txtbarcode.TextChanged += txtbarcode_TextChanged;
            txtbarcode.Click += txtbarcode_Click;
            txtbarcode.KeyDown += txtbarcode_KeyDown;
            txtbarcode.Leave += txtbarcode_Leave;
            txtVoucherNo.KeyDown += txtVoucherNo_KeyDown;
            txtVoucherPrePaidAmt.TextChanged += txtVoucherPrePaidAmt_TextChanged;
            txtVoucherPrePaidAmt.Leave += txtVoucherPrePaidAmt_Leave;
            txtVehicleNo.TextChanged += txtVehicleNo_TextChanged;
            label24.Click += label24_Click;
            cbBillType.SelectedIndexChanged += cbBillType_SelectedIndexChanged;
            cbReportType.SelectedIndexChanged += cbReportType_SelectedIndexChanged;
            cbCustName.SelectedIndexChanged += cbCustName_SelectedIndexChanged;
            cbCustName.Leave += cbCustName_Leave;
            cbCustName.TextChanged += cbCustName_TextChanged;
            cbCustName.KeyPress += cbCustName_KeyPress;
            btnGenerateBill.Click += btnGenerateBill_Click;
            btnSaveOnly.Click += btnSaveOnly_Click;
            btnPrint.Click += btnPrint_Click;
            btnpreview.Click += btnpreview_Click;
            btnNewBill.Click += btnNewBill_Click;
            btnNewCust.Click += btnNewCust_Click;
            btnView.Click += btnView_Click;
            btnWhatsapp.Click += btnWhatsapp_Click;
            btnDuplicate.Click += btnduplicate_Click;
            btnTriplicate.Click += btntriplicate_Click;
            btnTransporter.Click += btntransporter_Click;
            btnRecord.Click += btnrecord_Click;
            btngetdtls.Click += btngetdtls_Click;
            btnConvert.Click += btnConvert_Click;
            ResumeLayout(false);
        }
    }
}
