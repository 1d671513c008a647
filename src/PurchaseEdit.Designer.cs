// PurchaseEdit's window: the InitializeComponent its constructor calls.
using System.Drawing;
using System.Windows.Forms;
using static MelraRia.WindowLayout;

namespace MelraRia
{
    public partial class PurchaseEdit : Form
    {
        private Panel FieldPanel(int i, int x, out Label label)
        {
            Panel pnl = Put(pnlAuto, new Panel(), "pnlField" + i, x, 0, 215, 28);
            label = Put(pnl, new Label(), "lblField" + i + "Label", 2, 6, 85, 20);
            return pnl;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            SuspendLayout();
            ClientSize = new Size(1360, 700);
            Name = "PurchaseEdit";
            Text = "PURCHASE EDIT";
            StartPosition = FormStartPosition.CenterScreen;
            errorProvider1 = new ErrorProvider(components);

            mainPanel = new Panel { Name = "mainPanel", Dock = DockStyle.Fill, AutoScroll = true };
            Controls.Add(mainPanel);
            panelHeader = Put(mainPanel, new Panel(), "panelHeader", 0, 0, 1345, 30);
            panelHeader.BackColor = Color.SteelBlue;
            label1 = Put(panelHeader, new Label(), "label1", 5, 4, 600, 22);
            label1.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold);
            label1.ForeColor = Color.White;

            // Search: find a purchase by invoice, supplier or contact
            pnlBillSearch = Put(mainPanel, new Panel(), "pnlBillSearch", 20, 33, 1270, 561);
            lblSearchBy = Put(pnlBillSearch, new Label(), "lblSearchBy", 5, 10, 85, 20, "SEARCH BY");
            dropDownSearchBy = Put(pnlBillSearch, new ComboBox(), "dropDownSearchBy", 90, 7, 160, 24);
            dropDownSearchBy.DropDownStyle = ComboBoxStyle.DropDownList;
            dropDownSearchBy.Items.AddRange(new object[] { "INVOICE NO", "SUPPLIER NAME", "SUPPLIER CONTACT" });
            cbSearchParam = Put(pnlBillSearch, new ComboBox(), "cbSearchParam", 260, 7, 200, 24);
            label4 = Put(pnlBillSearch, new Label(), "label4", 462, 10, 12, 20, "*");
            cbApprove = Put(pnlBillSearch, new ComboBox(), "cbApprove", 480, 7, 120, 24);
            cbApprove.DropDownStyle = ComboBoxStyle.DropDownList;
            label2 = Put(pnlBillSearch, new Label(), "label2", 610, 10, 70, 20, "EDIT QTY");
            cbEditQty = Put(pnlBillSearch, new ComboBox(), "cbEditQty", 680, 7, 100, 24);
            cbEditQty.DropDownStyle = ComboBoxStyle.DropDownList;
            cbEditQty.Items.AddRange(new object[] { "YES", "NO", "ADD ITEM" });
            btnSearch = Put(pnlBillSearch, new Button(), "btnSearch", 790, 5, 100, 28, "SEARCH");
            dataGridViewBillDetails = Put(pnlBillSearch, new DataGridView(), "dataGridViewBillDetails", 0, 55, 1270, 500);

            // Edit: the chosen purchase
            pnlBillEdit = Put(mainPanel, new Panel(), "pnlBillEdit", 47, 33, 1270, 900);
            pnlBillEdit.Visible = false;
            label17 = Put(pnlBillEdit, new Label(), "label17", 5, 8, 85, 20, "INVOICE NO");
            lblBillno = Put(pnlBillEdit, new Label(), "lblBillno", 90, 8, 100, 20);
            lblCustomerName = Put(pnlBillEdit, new Label(), "lblCustomerName", 195, 8, 75, 20, "SUPPLIER");
            txtCustomerName = Put(pnlBillEdit, new TextBox(), "txtCustomerName", 270, 5, 200, 24);
            label7 = Put(pnlBillEdit, new Label(), "label7", 472, 8, 12, 20, "*");
            lblCustomerPhone = Put(pnlBillEdit, new Label(), "lblCustomerPhone", 490, 8, 70, 20, "CONTACT");
            txtCustomerPhone = Put(pnlBillEdit, new TextBox(), "txtCustomerPhone", 560, 5, 120, 24);
            label10 = Put(pnlBillEdit, new Label(), "label10", 682, 8, 12, 20, "*");
            label8 = Put(pnlBillEdit, new Label(), "label8", 700, 8, 105, 20, "PAYMENT MODE");
            cbBillType = Put(pnlBillEdit, new ComboBox(), "cbBillType", 805, 5, 90, 24);
            cbBillType.DropDownStyle = ComboBoxStyle.DropDownList;
            cbBillType.Items.AddRange(new object[] { "CASH", "CREDIT", "CHEQUE", "BANK" });
            label12 = Put(pnlBillEdit, new Label(), "label12", 897, 8, 12, 20, "*");
            label3 = Put(pnlBillEdit, new Label(), "label3", 915, 8, 105, 20, "PURCHASE DATE");
            purDate = Put(pnlBillEdit, new DatePicker(), "purDate", 1020, 5, 110, 24);
            panel2 = Put(pnlBillEdit, new Panel(), "panel2", 1135, 3, 110, 28);
            chbNonGst = Put(panel2, new CheckBox(), "chbNonGst", 5, 4, 100, 20, "NON GST");
            cbSupplierName = Put(pnlBillEdit, new ComboBox(), "cbSupplierName", 5, 35, 200, 24);
            btnTransferBill = Put(pnlBillEdit, new Button(), "btnTransferBill", 210, 34, 120, 26, "TRANSFER BILL");
            label30 = Put(pnlBillEdit, new Label(), "label30", 345, 38, 60, 20, "REMARK");
            txtRemark = Put(pnlBillEdit, new TextBox(), "txtRemark", 405, 35, 300, 24);

            pnlAuto = Put(pnlBillEdit, new Panel(), "pnlAuto", 0, 62, 1300, 28);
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
            pnlField6 = FieldPanel(6, 1075, out lblField6Label);
            txtFieldValue6 = Put(pnlField6, new TextBox(), "txtFieldValue6", 88, 3, 120, 24);

            // Item grid; fillGrid2 adds rows by position in this column order
            dataGridViewBillGeneration = Put(pnlBillEdit, new DataGridView(), "dataGridViewBillGeneration", 7, 92, 1255, 370);
            Sr = Col(new DataGridViewTextBoxColumn(), "Sr", "SR", 35, true);
            SrNo = Col(new DataGridViewTextBoxColumn(), "SrNo", "ID", 45, true, false);
            ItemName = Col(new DataGridViewTextBoxColumn(), "ItemName", "ITEM NAME", 200);
            ItemLocation = Col(new DataGridViewTextBoxColumn(), "ItemLocation", "LOCATION", 90);
            Stock = Col(new DataGridViewTextBoxColumn(), "Stock", "STOCK", 55, true);
            HSNcode = Col(new DataGridViewTextBoxColumn(), "HSNcode", "HSN", 70);
            Qty = Col(new DataGridViewTextBoxColumn(), "Qty", "QTY", 50);
            FreeQty = Col(new DataGridViewTextBoxColumn(), "FreeQty", "FREE QTY", 55);
            unit = Col(new DataGridViewTextBoxColumn(), "unit", "UOM", 55);
            FreeUpcQty = Col(new DataGridViewTextBoxColumn(), "FreeUpcQty", "BOX SIZE", 60);
            Wholesaleunit = Col(new DataGridViewTextBoxColumn(), "Wholesaleunit", "WHOLESALE UNIT", 70);
            Price = Col(new DataGridViewTextBoxColumn(), "Price", "PRICE", 70);
            Total = Col(new DataGridViewTextBoxColumn(), "Total", "TOTAL", 75, true);
            CellDisPercent = Col(new DataGridViewTextBoxColumn(), "CellDisPercent", "DIS %", 50);
            Discount = Col(new DataGridViewTextBoxColumn(), "Discount", "DISCOUNT", 60);
            Taxableamt = Col(new DataGridViewTextBoxColumn(), "Taxableamt", "TAXABLE", 75, true);
            GSTCal = Col(new DataGridViewComboBoxColumn(), "GSTCal", "GST CAL", 90);
            GSTCal.Items.AddRange(new object[] { "IncludedGst", "ExcludedGst" });
            GSTrate = Col(new DataGridViewComboBoxColumn(), "GSTrate", "GST %", 55);
            GSTrate.Items.AddRange(new object[] { "0", "0.25", "3", "5", "12", "18", "28" });
            GSTamt = Col(new DataGridViewTextBoxColumn(), "GSTamt", "GST AMT", 65, true);
            subtotal = Col(new DataGridViewTextBoxColumn(), "subtotal", "FINAL AMT", 80, true);
            ProDesc = Col(new DataGridViewTextBoxColumn(), "ProDesc", "DESCRIPTION", 120);
            sellprice = Col(new DataGridViewTextBoxColumn(), "sellprice", "SALE PRICE", 70);
            MRP = Col(new DataGridViewTextBoxColumn(), "MRP", "MRP", 60);
            WholeSalePrice = Col(new DataGridViewTextBoxColumn(), "WholeSalePrice", "WHOLESALE PRICE", 70);
            ProComName = Col(new DataGridViewComboBoxColumn(), "ProComName", "COMPANY", 100);
            ProGrpName = Col(new DataGridViewComboBoxColumn(), "ProGrpName", "GROUP", 100);
            CGSTra = Col(new DataGridViewTextBoxColumn(), "CGSTra", "CGST %", 50, true, false);
            CGSTamt = Col(new DataGridViewTextBoxColumn(), "CGSTamt", "CGST AMT", 60, true, false);
            SGSTr = Col(new DataGridViewTextBoxColumn(), "SGSTr", "SGST %", 50, true, false);
            SGSTamt = Col(new DataGridViewTextBoxColumn(), "SGSTamt", "SGST AMT", 60, true, false);
            IGSTr = Col(new DataGridViewTextBoxColumn(), "IGSTr", "IGST %", 50, true, false);
            IGSTamt = Col(new DataGridViewTextBoxColumn(), "IGSTamt", "IGST AMT", 60, true, false);
            dataGridViewBillGeneration.Columns.AddRange(new DataGridViewColumn[] { Sr, SrNo, ItemName, ItemLocation, Stock, HSNcode, Qty, FreeQty, unit, FreeUpcQty, Wholesaleunit, Price, Total, CellDisPercent, Discount, Taxableamt, GSTCal, GSTrate, GSTamt, subtotal, ProDesc, sellprice, MRP, WholeSalePrice, ProComName, ProGrpName, CGSTra, CGSTamt, SGSTr, SGSTamt, IGSTr, IGSTamt });

            // Totals, balances, payment and actions
            pnlCalculation = Put(pnlBillEdit, new Panel(), "pnlCalculation", 3, 470, 1260, 260);
            Panel c = pnlCalculation;
            pnlVisiabliy = Put(c, new Panel(), "pnlVisiabliy", 0, 0, 1260, 28);
            label5 = Put(pnlVisiabliy, new Label(), "label5", 5, 5, 115, 20, "OTHER CHARGES");
            txtOtherCharges = Put(pnlVisiabliy, new TextBox(), "txtOtherCharges", 120, 2, 80, 22, "0");
            label11 = Put(pnlVisiabliy, new Label(), "label11", 300, 5, 60, 20, "TOTAL");
            lblTotQty = Put(pnlVisiabliy, new TextBox(), "lblTotQty", 360, 2, 70, 22);
            lblBillTotal = Put(pnlVisiabliy, new TextBox(), "lblBillTotal", 435, 2, 90, 22);
            lblDisTot = Put(pnlVisiabliy, new TextBox(), "lblDisTot", 530, 2, 80, 22);
            lblTotalTaxableAmt = Put(pnlVisiabliy, new TextBox(), "lblTotalTaxableAmt", 615, 2, 90, 22);
            lblTotalIgst = Put(pnlVisiabliy, new TextBox(), "lblTotalIgst", 710, 2, 80, 22);
            SubTotalg = Put(pnlVisiabliy, new TextBox(), "SubTotalg", 795, 2, 90, 22, "0");

            label22 = Put(c, new Label(), "label22", 5, 36, 130, 20, "OPENING BALANCE");
            txtOpeningBal = Put(c, new TextBox(), "txtOpeningBal", 135, 33, 90, 22, "0");
            label18 = Put(c, new Label(), "label18", 235, 36, 130, 20, "ADVANCE AMOUNT");
            txtAdvance = Put(c, new TextBox(), "txtAdvance", 365, 33, 90, 22, "0");
            label15 = Put(c, new Label(), "label15", 5, 61, 130, 20, "PRE PAID AMOUNT");
            txtPrePaidAmt = Put(c, new TextBox(), "txtPrePaidAmt", 135, 58, 90, 22, "0");
            lblDueDate = Put(c, new Label(), "lblDueDate", 235, 61, 130, 20, "DUE DATE");
            txtNextDt = Put(c, new DatePicker(), "txtNextDt", 365, 58, 110, 22);
            foreach (TextBox t in new[] { lblTotQty, lblBillTotal, lblDisTot, lblTotalTaxableAmt, lblTotalIgst, SubTotalg, txtOpeningBal, txtAdvance, txtPrePaidAmt, txtCustomerName, txtCustomerPhone })
            {
                t.ReadOnly = true;
            }
            pnlPaidAmt = Put(c, new Panel(), "pnlPaidAmt", 0, 85, 520, 30);
            lblAmountPaid = Put(pnlPaidAmt, new Label(), "lblAmountPaid", 5, 6, 130, 20, "PAID AMOUNT");
            txtPaidamt = Put(pnlPaidAmt, new TextBox(), "txtPaidamt", 135, 3, 90, 22, "0");
            lblAmountDue = Put(pnlPaidAmt, new Label(), "lblAmountDue", 235, 6, 130, 20, "PENDING AMOUNT");
            lblPendingAmt = Put(pnlPaidAmt, new Label(), "lblPendingAmt", 365, 6, 100, 20, "0");
            pnlBankDetails = Put(c, new Panel(), "pnlBankDetails", 0, 117, 520, 30);
            lblChequeDtls = Put(pnlBankDetails, new Label(), "lblChequeDtls", 5, 6, 100, 20, "CHEQUE NO");
            txtcheque = Put(pnlBankDetails, new TextBox(), "txtcheque", 105, 3, 120, 22);
            label16 = Put(pnlBankDetails, new Label(), "label16", 227, 6, 12, 20, "*");
            lblBankName = Put(pnlBankDetails, new Label(), "lblBankName", 245, 6, 85, 20, "BANK NAME");
            txtBankname = Put(pnlBankDetails, new TextBox(), "txtBankname", 330, 3, 185, 22);
            pnlDdlBank = Put(c, new Panel(), "pnlDdlBank", 0, 149, 520, 30);
            label14 = Put(pnlDdlBank, new Label(), "label14", 5, 6, 100, 20, "ACCOUNT");
            ddlan = Put(pnlDdlBank, new ComboBox(), "ddlan", 105, 3, 200, 24);
            label13 = Put(pnlDdlBank, new Label(), "label13", 307, 6, 12, 20, "*");

            label9 = Put(c, new Label(), "label9", 855, 36, 120, 20, "SUBTOTAL");
            txtOtherPlusTot = Put(c, new TextBox(), "txtOtherPlusTot", 980, 33, 100, 22, "0");
            txtOtherPlusTot.ReadOnly = true;
            pnlDiscount = Put(c, new Panel(), "pnlDiscount", 850, 58, 400, 28);
            label37 = Put(pnlDiscount, new Label(), "label37", 5, 5, 60, 20, "DIS %");
            txtDisPercent = Put(pnlDiscount, new TextBox(), "txtDisPercent", 65, 2, 60, 22, "0");
            label38 = Put(pnlDiscount, new Label(), "label38", 135, 5, 65, 20, "DIS AMT");
            txtDisAmt = Put(pnlDiscount, new TextBox(), "txtDisAmt", 200, 2, 80, 22, "0");
            pnlGst = Put(c, new Panel(), "pnlGst", 850, 88, 400, 28);
            label39 = Put(pnlGst, new Label(), "label39", 5, 5, 60, 20, "GST %");
            cbBillGstPer = Put(pnlGst, new ComboBox(), "cbBillGstPer", 65, 2, 60, 24);
            cbBillGstPer.Items.AddRange(new object[] { "0", "5", "12", "18", "28" });
            label40 = Put(pnlGst, new Label(), "label40", 135, 5, 65, 20, "GST AMT");
            txtBillGstAmt = Put(pnlGst, new TextBox(), "txtBillGstAmt", 200, 2, 80, 22, "0");
            pnlRounOff = Put(c, new Panel(), "pnlRounOff", 850, 118, 400, 28);
            label6 = Put(pnlRounOff, new Label(), "label6", 5, 5, 120, 20, "ROUND OFF");
            txtRoundOff = Put(pnlRounOff, new TextBox(), "txtRoundOff", 130, 2, 80, 22, "0");
            pnlFinalAmt = Put(c, new Panel(), "pnlFinalAmt", 850, 148, 400, 32);
            lblTotalAmount = Put(pnlFinalAmt, new Label(), "lblTotalAmount", 5, 6, 120, 20, "FINAL AMOUNT");
            lblFinalamt = Put(pnlFinalAmt, new Label(), "lblFinalamt", 130, 4, 150, 24, "0");
            lblFinalamt.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold);

            btnUpdate = Put(c, new Button(), "btnUpdate", 5, 190, 110, 35, "UPDATE");
            btnCancel = Put(c, new Button(), "btnCancel", 120, 190, 170, 35, "CANCEL PURCHASE");
            btnApprove = Put(c, new Button(), "btnApprove", 295, 190, 110, 35, "APPROVE");
            btnUnApprove = Put(c, new Button(), "btnUnApprove", 410, 190, 110, 35, "UNAPPROVE");
            btnBack = Put(c, new Button(), "btnBack", 525, 190, 100, 35, "BACK");

            foreach (DateTimePicker d in new[] { purDate, txtNextDt })
            {
                d.Format = DateTimePickerFormat.Custom;
                d.CustomFormat = "dd/MM/yyyy";
            }

            Load += PurchaseEdit_Load;
            dataGridViewBillGeneration.EditingControlShowing += dataGridViewBillGeneration_EditingControlShowing;
            dataGridViewBillGeneration.CellLeave += dataGridViewBillGeneration_CellLeave;
            dataGridViewBillGeneration.CellValueChanged += dataGridViewBillGeneration_CellValueChanged;
            dataGridViewBillGeneration.RowStateChanged += dataGridViewBillGeneration_RowStateChanged;
            dataGridViewBillDetails.CellClick += dataGridViewBillDetails_CellClick;
            cbSearchParam.KeyDown += txtSearchParam_KeyDown;
            txtPaidamt.KeyPress += txtPaidamt_KeyPress;
            txtPaidamt.Click += txtPaidamt_Click;
            txtPaidamt.KeyDown += txtPaidamt_KeyDown;
            txtcheque.KeyDown += txtcheque_KeyDown;
            txtBankname.KeyDown += txtBankname_KeyDown;
            txtNextDt.KeyDown += txtNextDt_KeyDown;
            btnSearch.Click += btnSearch_Click;
            btnBack.Click += btnBack_Click;
            btnUpdate.Click += btnUpdate_Click;
            btnCancel.Click += btnCancel_Click;
            ResumeLayout(false);
        }
    }
}
