// BillEdit's window: its control fields and the InitializeComponent its constructor calls.
using System;
using System.Drawing;
using System.Windows.Forms;
using static MelraRia.WindowLayout;

namespace MelraRia
{
    // Takes any date text of the current culture, as .NET's DateTimePicker does (Mono's wants its display format).
    // Gives its date in its custom format also before it is first shown (in a hidden panel), where the base control
    // gives empty text, so a date loaded into it is saved back as loaded.
    internal class DatePicker : DateTimePicker
    {
        public override string Text
        {
            get { return IsHandleCreated || Format != DateTimePickerFormat.Custom ? base.Text : Value.ToString(CustomFormat); }
            set
            {
                DateTime d;
                if (DateTime.TryParse(value, out d))
                {
                    Value = d;
                }
                else
                {
                    base.Text = value;
                }
            }
        }
    }

    // Layout helpers of the windows written for the forms whose designer was missing.
    internal static class WindowLayout
    {
        private static int tabNo;

        internal static T Put<T>(Control parent, T c, string name, int x, int y, int w, int h, string text = null) where T : Control
        {
            c.Name = name;
            c.SetBounds(x, y, w, h);
            if (text != null)
            {
                c.Text = text;
            }
            c.TabIndex = tabNo++;
            parent.Controls.Add(c);
            return c;
        }

        // Mono's grid drops its focused editing control before it focuses itself, so at the end of each cell edit the
        // focus passes through the window's first control and runs its Enter and Leave; the grid takes it first, as on .NET.
        internal static void KeepEditFocus(DataGridView g)
        {
            g.CellValidated += (s, e) =>
            {
                if (g.EditingControl != null && g.EditingControl.ContainsFocus)
                {
                    g.Focus();
                }
            };
        }

        internal static T Col<T>(T c, string name, string header, int width, bool readOnly = false, bool visible = true) where T : DataGridViewColumn
        {
            c.Name = name;
            c.HeaderText = header;
            c.Width = width;
            c.ReadOnly = readOnly;
            c.Visible = visible;
            c.SortMode = DataGridViewColumnSortMode.NotSortable;
            return c;
        }

        internal static ComboBox List(ComboBox cb, params object[] items)
        {
            cb.DropDownStyle = ComboBoxStyle.DropDownList;
            cb.Items.AddRange(items);
            return cb;
        }

        internal static void Dates(params DateTimePicker[] pickers)
        {
            foreach (DateTimePicker d in pickers)
            {
                d.Format = DateTimePickerFormat.Custom;
                d.CustomFormat = "dd/MM/yyyy";
            }
        }

        // Puts each control back where it stood at the first call (kept in first), so a layout pass
        // that moves controls into one another's places starts from the same places every time.
        internal static void RestoreFirstLocations(ref Point[] first, params Control[] controls)
        {
            if (first == null)
            {
                first = Array.ConvertAll(controls, c => c.Location);
            }
            for (int i = 0; i < controls.Length; i++)
            {
                controls[i].Location = first[i];
            }
        }

        internal static Panel Field(Control parent, int n, int x, int y, out Label lbl, out TextBox txt)
        {
            Panel p = Put(parent, new Panel(), "pnlField" + n, x, y, 198, 28);
            lbl = Put(p, new Label(), "lblField" + n + "Label", 2, 6, 80, 20, "FIELD " + n);
            txt = Put(p, new TextBox(), "txtFieldValue" + n, 84, 3, 110, 24);
            p.Visible = false;
            return p;
        }
    }

    public partial class BillEdit : Form
    {
        private System.ComponentModel.IContainer components;
        private Panel mainPanel, panelHeader, pnlBillSearch, pnlBillEdit, panel2, pnlPaidAmt, pnlBankDetails, pnlBank, pnlAccName,
            pnlDiscount, pnlGst, pnlRounOff, pnlFinalAmt, pnlTransport, pnlCalField, pnlField1, pnlField2, pnlField3, pnlField4, pnlField5, pnlField6;
        private DataGridView dataGridViewBillDetails, dataGridViewBillGeneration;
        private DataGridViewTextBoxColumn SrNo, ItemName, Stock, HSNcode, Qty, unit, Price, Total, CellDisPercent, Discount, Taxableamt, GSTamt, subtotal;
        private DataGridViewComboBoxColumn GSTrate;
        private Button btnSearch, btnBack, btnCancel, btnPrint, btnUpdate, btnTransferBill, btnpreview;
        private ComboBox dropDownSearchBy, cbSearchParam, cbBillType, cbStateType, cbReportType, cbCustName, cbFormat2, ddlan, cbBillGstPer;
        private DateTimePicker dtpBilldate, dtpOrderDate, txtNextDt;
        private Label label1, label2, label4, label6, label7, label8, label9, label10, label11, label12, label13, label14, label15, label16, label17,
            label18, label19, label20, label22, label25, label26, label33, lblSearchBy, lblBillno, lblCustomerName, lblCustomerPhone, lblStateType,
            lblAmountPaid, lblAmountDue, lblPendingAmt, lblBankName, lblDueDate, lblOtherCharges, lblTotalAmount, lblFinalamt, lblCalculationField,
            lblOrderNo, lblOrderDate, lblPaymentTerms, lblDispatch, lblDestination,
            lblField1Label, lblField2Label, lblField3Label, lblField4Label, lblField5Label, lblField6Label;
        private TextBox txtCustomerName, txtCustomerPhone, txtPaidamt, txtcheque, txtBankname, txtOpeningBal, txtAdvance, txtPrePaidAmt, txtPreBillPendingAmt,
            txtOtherCharges, txtOtherPlusTot, txtDisPercent, txtDisAmtBillWise, txtBillGstAmt, txtRoundOff, txtCalculationField,
            txtOrderNo, txtPaymentTerms, txtDispatchThrough, txtDestination, lblTotQty, lblBillTotal, lblDisTotProductWise, lblTotalTaxableAmt, lblTotalSgst, SubTotalg,
            txtFieldValue1, txtFieldValue2, txtFieldValue3, txtFieldValue4, txtFieldValue5, txtFieldValue6;
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            SuspendLayout();
            ClientSize = new Size(1350, 770);
            Name = "BillEdit";
            Text = "BILL EDIT";
            StartPosition = FormStartPosition.CenterScreen;
            Load += BillEdit_Load;

            mainPanel = new Panel { Name = "mainPanel", Dock = DockStyle.Fill, AutoScroll = true };
            Controls.Add(mainPanel);
            panelHeader = Put(mainPanel, new Panel(), "panelHeader", 0, 0, 1330, 770);
            panelHeader.Paint += panelHeader_Paint;
            label1 = Put(panelHeader, new Label(), "label1", 464, 3, 420, 26);
            label1.Font = new Font("Microsoft Sans Serif", 14F, FontStyle.Bold);

            // Search: a bill by number, customer name/contact or vehicle
            pnlBillSearch = Put(panelHeader, new Panel(), "pnlBillSearch", 40, 40, 1270, 561);
            lblSearchBy = Put(pnlBillSearch, new Label(), "lblSearchBy", 42, 22, 114, 18, "SEARCH BY");
            dropDownSearchBy = Put(pnlBillSearch, List(new ComboBox(), "--Select--", "BILL NO", "CUSTOMER NAME", "CUSTOMER CONTACT", "VEHICLE NO", "VEHICLE NAME"), "dropDownSearchBy", 167, 15, 236, 32);
            cbSearchParam = Put(pnlBillSearch, new ComboBox(), "cbSearchParam", 421, 15, 236, 32);
            label4 = Put(pnlBillSearch, new Label(), "label4", 664, 20, 16, 20, "*");
            btnSearch = Put(pnlBillSearch, new Button(), "btnSearch", 687, 12, 155, 32, "SEARCH");
            dataGridViewBillDetails = Put(pnlBillSearch, new DataGridView(), "dataGridViewBillDetails", 0, 55, 1270, 500);

            // Edit: header of the chosen bill
            pnlBillEdit = Put(panelHeader, new Panel(), "pnlBillEdit", 40, 64, 1270, 700);
            pnlBillEdit.Visible = false;
            Panel e = pnlBillEdit;
            label17 = Put(e, new Label(), "label17", 13, 4, 80, 15, "BILL NO");
            lblBillno = Put(e, new Label(), "lblBillno", 13, 23, 90, 20);
            lblBillno.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold);
            lblCustomerName = Put(e, new Label(), "lblCustomerName", 106, 4, 200, 15, "CUSTOMER NAME");
            txtCustomerName = Put(e, new TextBox(), "txtCustomerName", 106, 20, 230, 21);
            cbCustName = Put(e, new ComboBox(), "cbCustName", 106, 43, 230, 21);
            lblCustomerPhone = Put(e, new Label(), "lblCustomerPhone", 345, 4, 120, 15, "CONTACT NO");
            txtCustomerPhone = Put(e, new TextBox(), "txtCustomerPhone", 345, 20, 120, 21);
            label7 = Put(e, new Label(), "label7", 470, 4, 90, 15, "BILL DATE");
            dtpBilldate = Put(e, new DatePicker(), "dtpBilldate", 470, 20, 110, 21);
            label8 = Put(e, new Label(), "label8", 588, 4, 90, 15, "BILL TYPE");
            cbBillType = Put(e, List(new ComboBox(), "CASH", "CREDIT", "CHEQUE", "BANK"), "cbBillType", 588, 20, 110, 23);
            lblStateType = Put(e, new Label(), "lblStateType", 706, 4, 90, 15, "STATE TYPE");
            cbStateType = Put(e, List(new ComboBox(), "IN STATE", "OUT STATE"), "cbStateType", 706, 20, 100, 23);
            label13 = Put(e, new Label(), "label13", 814, 4, 120, 15, "PRINT FORMAT");
            cbReportType = Put(e, new ComboBox(), "cbReportType", 814, 20, 200, 23);
            btnpreview = Put(e, new Button(), "btnpreview", 1020, 16, 80, 30, "PREVIEW");
            label33 = Put(e, new Label(), "label33", 470, 47, 110, 15, "ESTIMATE/GST");
            cbFormat2 = Put(e, List(new ComboBox(), "ESTIMATION", "GST BILL"), "cbFormat2", 588, 44, 110, 23);
            label33.Visible = cbFormat2.Visible = false;
            label10 = Put(e, new Label(), "label10", 0, 0, 0, 0);
            label12 = Put(e, new Label(), "label12", 0, 0, 0, 0);

            // Items; the value order of Rows.Add(...) in fillGrid2 follows this column order
            dataGridViewBillGeneration = Put(e, new DataGridView(), "dataGridViewBillGeneration", 13, 70, 1196, 320);
            GSTrate = Col(new DataGridViewComboBoxColumn(), "GSTrate", "GST %", 55);
            GSTrate.Items.AddRange(new object[] { "0", "5", "12", "18", "28" });
            DataGridViewComboBoxColumn gstCal = Col(new DataGridViewComboBoxColumn(), "GSTCal", "GST CAL", 85);
            gstCal.Items.AddRange(new object[] { "IncludedGst", "ExcludedGst" });
            dataGridViewBillGeneration.Columns.AddRange(new DataGridViewColumn[] {
                SrNo = Col(new DataGridViewTextBoxColumn(), "SrNo", "S.NO", 40, true),
                ItemName = Col(new DataGridViewTextBoxColumn(), "ItemName", "PRODUCT NAME", 220),
                Col(new DataGridViewTextBoxColumn(), "ItemDesc", "ITEM DESC", 110),
                Stock = Col(new DataGridViewTextBoxColumn(), "Stock", "STOCK", 55, true),
                HSNcode = Col(new DataGridViewTextBoxColumn(), "HSNcode", "HSN CODE", 70),
                Qty = Col(new DataGridViewTextBoxColumn(), "Qty", "QTY", 55),
                Col(new DataGridViewTextBoxColumn(), "UnitQty", "UNIT QTY", 60),
                unit = Col(new DataGridViewTextBoxColumn(), "unit", "UOM", 55),
                Col(new DataGridViewTextBoxColumn(), "BoxSize", "SIZE", 50),
                Col(new DataGridViewTextBoxColumn(), "PerPcsPrice", "PER PCS PRICE", 65),
                Price = Col(new DataGridViewTextBoxColumn(), "Price", "PRICE", 70),
                Total = Col(new DataGridViewTextBoxColumn(), "Total", "TOTAL", 75, true),
                CellDisPercent = Col(new DataGridViewTextBoxColumn(), "CellDisPercent", "DIS %", 50),
                Discount = Col(new DataGridViewTextBoxColumn(), "Discount", "DISCOUNT", 60),
                Taxableamt = Col(new DataGridViewTextBoxColumn(), "Taxableamt", "TAXABLE AMT", 80, true),
                gstCal,
                GSTrate,
                GSTamt = Col(new DataGridViewTextBoxColumn(), "GSTamt", "GST AMT", 65, true),
                subtotal = Col(new DataGridViewTextBoxColumn(), "subtotal", "FINAL AMT", 85, true),
                Col(new DataGridViewTextBoxColumn(), "WholesalePrice", "WHOLESALE PRICE", 50, true, false),
                Col(new DataGridViewTextBoxColumn(), "MinDis", "MIN DIS", 50, true, false),
                Col(new DataGridViewTextBoxColumn(), "MaxDis", "MAX DIS", 50, true, false),
                Col(new DataGridViewButtonColumn { Text = "X", UseColumnTextForButtonValue = true }, "BtnImage", "DEL", 40) });
            dataGridViewBillGeneration.CellContentClick += dataGridViewBillGeneration_CellContentClick;
            dataGridViewBillGeneration.CellEnter += dataGridViewBillGeneration_CellEnter;
            dataGridViewBillGeneration.CellLeave += dataGridViewBillGeneration_CellLeave;
            dataGridViewBillGeneration.CellValueChanged += dataGridViewBillGeneration_CellValueChanged;
            dataGridViewBillGeneration.DataError += dataGridViewBillGeneration_DataError;
            dataGridViewBillGeneration.EditingControlShowing += dataGridViewBillGeneration_EditingControlShowing;
            dataGridViewBillGeneration.KeyDown += dataGridViewBillGeneration_KeyDown;
            dataGridViewBillGeneration.RowStateChanged += dataGridViewBillGeneration_RowStateChanged;

            // Extra bill fields, transport details, calculation field
            pnlField1 = Field(pnlBillEdit, 1, 13, 396, out lblField1Label, out txtFieldValue1);
            pnlField2 = Field(pnlBillEdit, 2, 213, 396, out lblField2Label, out txtFieldValue2);
            pnlField3 = Field(pnlBillEdit, 3, 413, 396, out lblField3Label, out txtFieldValue3);
            pnlField4 = Field(pnlBillEdit, 4, 613, 396, out lblField4Label, out txtFieldValue4);
            pnlField5 = Field(pnlBillEdit, 5, 813, 396, out lblField5Label, out txtFieldValue5);
            pnlField6 = Field(pnlBillEdit, 6, 1013, 396, out lblField6Label, out txtFieldValue6);
            pnlTransport = Put(e, new Panel(), "pnlTransport", 13, 430, 860, 28);
            pnlTransport.Visible = false;
            lblOrderNo = Put(pnlTransport, new Label(), "lblOrderNo", 2, 6, 70, 20, "ORDER NO");
            txtOrderNo = Put(pnlTransport, new TextBox(), "txtOrderNo", 74, 3, 110, 24);
            lblOrderDate = Put(pnlTransport, new Label(), "lblOrderDate", 190, 6, 80, 20, "ORDER DATE");
            dtpOrderDate = Put(pnlTransport, new DatePicker(), "dtpOrderDate", 272, 3, 105, 24);
            lblPaymentTerms = Put(pnlTransport, new Label(), "lblPaymentTerms", 383, 6, 115, 20, "PAYMENT TERMS");
            txtPaymentTerms = Put(pnlTransport, new TextBox(), "txtPaymentTerms", 500, 3, 110, 24);
            lblDispatch = Put(pnlTransport, new Label(), "lblDispatch", 616, 6, 125, 20, "DISPATCH THROUGH");
            txtDispatchThrough = Put(pnlTransport, new TextBox(), "txtDispatchThrough", 743, 3, 110, 24);
            lblDestination = Put(e, new Label(), "lblDestination", 880, 436, 95, 20, "DESTINATION");
            txtDestination = Put(e, new TextBox(), "txtDestination", 977, 433, 120, 24);
            pnlCalField = Put(e, new Panel(), "pnlCalField", 1100, 430, 160, 28);
            pnlCalField.Visible = false;
            lblCalculationField = Put(pnlCalField, new Label(), "lblCalculationField", 2, 6, 80, 20);
            txtCalculationField = Put(pnlCalField, new TextBox(), "txtCalculationField", 84, 3, 72, 24, "0");
            txtCalculationField.KeyDown += txtCalculationField_KeyDown;
            txtCalculationField.KeyPress += txtCalculationField_KeyPress;
            txtCalculationField.Leave += txtCalculationField_Leave;

            // Totals and payment
            panel2 = Put(e, new Panel(), "panel2", 80, 470, 1130, 225);
            Panel b = panel2;
            lblOtherCharges = Put(b, new Label(), "lblOtherCharges", 4, 5, 115, 15, "OTHER CHARGES");
            txtOtherCharges = Put(b, new TextBox(), "txtOtherCharges", 122, 2, 92, 20, "0");
            label11 = Put(b, new Label(), "label11", 240, 5, 50, 15, "TOTAL");
            lblTotQty = Put(b, new TextBox(), "lblTotQty", 292, 2, 70, 20);
            lblBillTotal = Put(b, new TextBox(), "lblBillTotal", 366, 2, 100, 20);
            lblDisTotProductWise = Put(b, new TextBox(), "lblDisTotProductWise", 470, 2, 80, 20);
            lblTotalTaxableAmt = Put(b, new TextBox(), "lblTotalTaxableAmt", 554, 2, 100, 20);
            lblTotalSgst = Put(b, new TextBox(), "lblTotalSgst", 658, 2, 90, 20);
            SubTotalg = Put(b, new TextBox(), "SubTotalg", 752, 2, 110, 20, "0");
            foreach (TextBox t in new[] { lblTotQty, lblBillTotal, lblDisTotProductWise, lblTotalTaxableAmt, lblTotalSgst, SubTotalg })
            {
                t.ReadOnly = true;
            }
            txtOtherCharges.KeyDown += txtOtherCharges_KeyDown;
            txtOtherCharges.KeyPress += txtOtherCharges_KeyPress;
            txtOtherCharges.Leave += txtOtherCharges_Leave;

            pnlPaidAmt = Put(b, new Panel(), "pnlPaidAmt", 4, 26, 520, 26);
            lblAmountPaid = Put(pnlPaidAmt, new Label(), "lblAmountPaid", 2, 5, 150, 15, "PAID AMOUNT");
            txtPaidamt = Put(pnlPaidAmt, new TextBox(), "txtPaidamt", 164, 2, 110, 20, "0");
            lblAmountDue = Put(pnlPaidAmt, new Label(), "lblAmountDue", 282, 5, 150, 15, "BALANCE DUE");
            lblPendingAmt = Put(pnlPaidAmt, new Label(), "lblPendingAmt", 435, 5, 80, 15, "0");
            txtPaidamt.Click += txtPaidamt_Click;
            txtPaidamt.KeyDown += txtPaidamt_KeyDown;
            txtPaidamt.KeyPress += txtPaidamt_KeyPress;
            txtPaidamt.Leave += txtPaidamt_Leave;
            txtPaidamt.TextChanged += txtPaidamt_TextChanged;
            pnlBankDetails = Put(b, new Panel(), "pnlBankDetails", 4, 54, 300, 26);
            label2 = Put(pnlBankDetails, new Label(), "label2", 2, 5, 150, 15, "CHEQUE DETAILS");
            txtcheque = Put(pnlBankDetails, new TextBox(), "txtcheque", 164, 2, 110, 20);
            label16 = Put(pnlBankDetails, new Label(), "label16", 280, 5, 16, 15, "*");
            txtcheque.KeyDown += txtcheque_KeyDown;
            txtcheque.KeyPress += txtcheque_KeyPress;
            pnlBank = Put(b, new Panel(), "pnlBank", 4, 82, 300, 26);
            lblBankName = Put(pnlBank, new Label(), "lblBankName", 2, 5, 150, 15, "BANK NAME");
            txtBankname = Put(pnlBank, new TextBox(), "txtBankname", 164, 2, 110, 20);
            txtBankname.KeyDown += txtBankname_KeyDown;
            txtBankname.KeyPress += txtBankname_KeyPress;
            pnlAccName = Put(b, new Panel(), "pnlAccName", 4, 110, 300, 26);
            label26 = Put(pnlAccName, new Label(), "label26", 2, 5, 150, 15, "ACCOUNT NAME");
            ddlan = Put(pnlAccName, new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList }, "ddlan", 164, 2, 110, 21);
            label25 = Put(pnlAccName, new Label(), "label25", 280, 5, 16, 15, "*");

            label14 = Put(b, new Label(), "label14", 312, 58, 100, 15, "OPENING BAL");
            txtOpeningBal = Put(b, new TextBox(), "txtOpeningBal", 414, 55, 100, 20, "0");
            lblDueDate = Put(b, new Label(), "lblDueDate", 312, 86, 100, 15, "NEXT DATE");
            txtNextDt = Put(b, new DatePicker(), "txtNextDt", 414, 83, 110, 20);
            txtNextDt.KeyDown += txtNextDt_KeyDown;
            label18 = Put(b, new Label(), "label18", 534, 58, 140, 15, "ADVANCE");
            txtAdvance = Put(b, new TextBox(), "txtAdvance", 676, 55, 90, 20, "0");
            label15 = Put(b, new Label(), "label15", 534, 86, 140, 15, "PRE PAID AMT");
            txtPrePaidAmt = Put(b, new TextBox(), "txtPrePaidAmt", 676, 83, 90, 20, "0");
            label22 = Put(b, new Label(), "label22", 534, 114, 140, 15, "PREVIOUS BILL PENDING");
            txtPreBillPendingAmt = Put(b, new TextBox(), "txtPreBillPendingAmt", 676, 111, 90, 20, "0");
            foreach (TextBox t in new[] { txtOpeningBal, txtAdvance, txtPrePaidAmt, txtPreBillPendingAmt })
            {
                t.ReadOnly = true;
            }

            label9 = Put(b, new Label(), "label9", 790, 31, 110, 15, "TOTAL AMOUNT");
            txtOtherPlusTot = Put(b, new TextBox(), "txtOtherPlusTot", 905, 28, 110, 20, "0");
            txtOtherPlusTot.Leave += txtOtherPlusTot_Leave;
            pnlDiscount = Put(b, new Panel(), "pnlDiscount", 786, 54, 340, 26);
            label20 = Put(pnlDiscount, new Label(), "label20", 4, 5, 50, 15, "DIS %");
            txtDisPercent = Put(pnlDiscount, new TextBox(), "txtDisPercent", 56, 2, 80, 20, "0");
            label19 = Put(pnlDiscount, new Label(), "label19", 150, 5, 65, 15, "DIS AMT");
            txtDisAmtBillWise = Put(pnlDiscount, new TextBox(), "txtDisAmtBillWise", 219, 2, 110, 20, "0");
            txtDisPercent.Click += txtDisPercent_Click;
            txtDisPercent.KeyPress += txtDisPercent_KeyPress;
            txtDisPercent.Leave += txtDisPercent_Leave;
            txtDisPercent.TextChanged += txtDisPercent_TextChanged;
            txtDisAmtBillWise.Leave += txtDisAmt_Leave;
            pnlGst = Put(b, new Panel(), "pnlGst", 786, 82, 340, 26);
            pnlGst.Visible = false;
            Put(pnlGst, new Label(), "lblBillGstPer", 4, 5, 50, 15, "GST %");
            cbBillGstPer = Put(pnlGst, List(new ComboBox(), "0", "5", "12", "18", "28"), "cbBillGstPer", 56, 2, 80, 21);
            cbBillGstPer.SelectedIndex = 0;
            Put(pnlGst, new Label(), "lblBillGstAmt", 150, 5, 65, 15, "GST AMT");
            txtBillGstAmt = Put(pnlGst, new TextBox(), "txtBillGstAmt", 219, 2, 110, 20, "0");
            pnlRounOff = Put(b, new Panel(), "pnlRounOff", 786, 110, 340, 26);
            label6 = Put(pnlRounOff, new Label(), "label6", 4, 5, 120, 15, "ROUND OFF");
            txtRoundOff = Put(pnlRounOff, new TextBox(), "txtRoundOff", 219, 2, 110, 20, "0");
            pnlFinalAmt = Put(b, new Panel(), "pnlFinalAmt", 786, 138, 340, 30);
            lblTotalAmount = Put(pnlFinalAmt, new Label(), "lblTotalAmount", 4, 7, 140, 15, "FINAL AMOUNT");
            lblFinalamt = Put(pnlFinalAmt, new Label(), "lblFinalamt", 219, 3, 115, 24, "0");
            lblFinalamt.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold);

            btnTransferBill = Put(b, new Button(), "btnTransferBill", 4, 136, 150, 30, "TRANSFER BILL");
            btnCancel = Put(b, new Button(), "btnCancel", 160, 136, 150, 30, "CANCEL/RETURN BILL");
            btnUpdate = Put(b, new Button(), "btnUpdate", 316, 136, 100, 30, "UPDATE");
            btnPrint = Put(b, new Button(), "btnPrint", 422, 136, 100, 30, "PRINT");
            btnBack = Put(b, new Button(), "btnBack", 528, 136, 90, 30, "BACK");
            Dates(dtpBilldate, dtpOrderDate, txtNextDt);

            btnSearch.Click += btnSearch_Click;
            btnBack.Click += btnBack_Click;
            btnCancel.Click += btnCancel_Click;
            btnPrint.Click += btnPrint_Click;
            btnUpdate.Click += btnUpdate_Click;
            btnUpdate.MouseHover += btnUpdate_MouseHover;
            btnTransferBill.Click += btnTransferBill_Click;
            btnpreview.Click += btnpreview_Click;
            dropDownSearchBy.KeyDown += dropDownSearchBy_KeyDown;
            dropDownSearchBy.SelectedIndexChanged += dropDownSearchBy_SelectedIndexChanged;
            cbSearchParam.KeyDown += cbSearchParam_KeyDown;
            cbSearchParam.KeyDown += txtSearchParam_KeyDown;
            cbSearchParam.KeyPress += txtSearchParam_KeyPress;
            cbBillType.SelectedIndexChanged += cbBillType_SelectedIndexChanged;
            cbStateType.SelectedIndexChanged += cbStateType_SelectedIndexChanged;
            cbStateType.Leave += cbStateType_Leave;
            cbReportType.SelectedIndexChanged += cbReportType_SelectedIndexChanged;
            cbBillGstPer.SelectedIndexChanged += cbBillGstPer_SelectedIndexChanged;
            dataGridViewBillDetails.CellClick += dataGridViewBillDetails_CellClick;
            ResumeLayout(false);
        }
    }
}
