/*
 * A Windows Forms screen for entering sale items into a grid and then saving a bill, or saving and
 * printing it. The constructor builds the controls only when the financial year is active. When a
 * grid cell starts editing, the editing-control handler attaches key filters and autocomplete
 * lists to the grid's shared editing TextBox according to the column. The autocomplete helpers
 * fill those lists from the customer and product tables through objdal. The Generate Bill button
 * checks that items and a customer are present, asks whether to print, sets btnSaveOnlyCliked and
 * BillFlag to match the answer, and then calls generateBill.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using DataAccessLayer;
using EnCryptDecrypt;
using System.Speech.Synthesis;
using System.Speech.Recognition;
using CrystalDecisions.CrystalReports.Engine;

using MelraRia.Properties;

namespace MelraRia
{
    public partial class BillWithoutGST : Form
    {
        /// <summary>
        /// Data access helper used by every lookup query and by the delegated float, quote and
        /// text-changed handlers below.
        /// </summary>
        DataAccessClass objdal = new DataAccessClass();
        CommonUtility objCU = new CommonUtility();
        /// <summary>
        /// Shared table that addname and addItems each clear and then replace with their query
        /// result, so after either call it holds the most recent lookup.
        /// </summary>
        DataTable dt = new DataTable();
        DataTable dtForLinq = new DataTable();
        public bool IsMsg = false;
        private string maxid;
        private bool isWhatsAppPdfExport = false;
       
        //for source column
        TextBox tbQty;
        /// <summary>
        /// These fields hold the editing control captured in the editing-control handler, so the
        /// key handlers can read its current text; because the grid reuses one TextBox, several of
        /// them can point to the same object.
        /// </summary>
        TextBox tbPrice;
        TextBox tbDiscount;
        TextBox tbCell;
        TextBox tbGrdFld1;

        private int countRow = 1;
        private int PrePendingAmtFlag = 0;
        string salerecid;
        string salecustid;
        string sid;
        string query;
        string hsn;
        string UOM;
        string productname;
        string str = "", expiryFlag = "";
        string PriceCalculation = " PricePerUnit ";
        private double rate = 0;
        private double creditRate = 0;
        private double stk = 0;
        private double total = 0;
        private double sumOfCurrentOpenAndSumOfBillDueAndCurrentPending = 0;
        double RatefromPurchaseProduct = 0;
        double totPurProd = 0;
        double profitLoss = 0;
        public string NonQID = "";
        ReportDocument rd = new ReportDocument();
        private readonly WhatsAppInvoiceShareService whatsAppInvoiceShareService = new WhatsAppInvoiceShareService();
        private string whatsAppPdfExportPath = "";
        string BillFlag = "";
        public string VOCHERID = "";
        public string DeliveryID = "";
        private double Plimit = 0;
        private string EstimationNo = "";
        public string FrmVoucherPaid = "";

        private double Minqty = 0;
        private double mindis = 0;
        private double maxdis = 0;
        private double minprice = 0;
        private double maxprice = 0;
        string VoucherNo = "";
        string VoucherList = "";
        string purrec = "";
        string TableName = "";
        string maxidQr = "";
        string CustId = "";
        string custName = "";
        string cont = "";
        string address = "";
        string gstin = "";
        //for billnowise copy
        string maxBIllid;
        string Billno;
        string maxbillno;
        string getcount;
        public string FYearId;
        public string UserId;

        public string BillByProductOrBarcode = "";
        public string GstCalculation = "";
        /// <summary>
        /// The flags are kept as the strings "True" and "False" rather than as bool, so any
        /// comparison has to use the exact text.
        /// </summary>
        public string VoucherFlag = "False";
        public string ShowDiscount = "";
        public string ShowHsnCode = "";
        public string ShowUom = "";
        public string ShowStock = "";
        public string VoucherNoVisiablity = "";

        /// <summary>
        /// Field1Label is used as a grid column name in the editing-control handler, but only when
        /// it is not empty; QtyCalculation is compared against the text "True" to choose that
        /// column's key filter.
        /// </summary>
        public string Field1Label = "";
        public string Field2Label = "";
        public string Field3Label = "";
        public string Field4Label = "";
        public string Field5Label = "";
        public string Field6Label = "";
        public string QtyCalculation = "";
        //for qty and difference calculation
        public string Operator1 = "";
        public string Operator2 = "";
        public string UnitQtyCalculation = "";
        public string CalculationBySalePrice = "";
        public string EstimationFlag = "False";
        public string BillType = "";
        int i = 0; int ColStockWidth; int screenWidth;
        DataTable dtquo = new DataTable();
        string MaterialName = "";
        string VQty = "";
        private double subtotal = 0;
        /// <summary>
        /// Set by btnGenerateBill_Click: true when the user picks No (save only) and false when the
        /// user picks Yes (save and print), before generateBill runs.
        /// </summary>
        private bool btnSaveOnlyCliked = false;
        private bool isNewCust = false;
        int checkBoxColIndex = 6;
        int idColIndex;
        /// <summary>
        /// Designer control fields, assigned only by InitializeComponent; when the constructor
        /// skips that call they stay null, so any code that touches them is valid only for the
        /// active year.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel mainPanel;
        private System.Windows.Forms.Panel panelItemControls;
        private System.Windows.Forms.Panel panelHeader;
        private System.Windows.Forms.DataGridView dataGridViewBillGeneration;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lblFinalamt;
        private System.Windows.Forms.Label lblTotalAmount;
        private System.Windows.Forms.TextBox txtPaidamt;
        private System.Windows.Forms.Label lblPendingAmt;
        private System.Windows.Forms.Label lblAmountDue;
        private System.Windows.Forms.DateTimePicker txtNextDt;
        private System.Windows.Forms.Label lblDueDate;
        private System.Windows.Forms.Button btnGenerateBill;
        private System.Windows.Forms.Button btnSaveOnly;
        private System.Windows.Forms.Button btnPrint;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtcheque;
        private System.Windows.Forms.Label lblChequeDtls;
        private System.Windows.Forms.TextBox txtBankname;
        private System.Windows.Forms.Label lblBankName;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox lblTotQty;
        private System.Windows.Forms.TextBox lblDisTot;
        private System.Windows.Forms.TextBox lblBillTotal;
        private System.Windows.Forms.DataGridViewTextBoxColumn PriceCredit;
        private System.Windows.Forms.DataGridViewTextBoxColumn SrNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn ItemName;
        private System.Windows.Forms.DataGridViewTextBoxColumn HSNcode;
        private System.Windows.Forms.DataGridViewTextBoxColumn Price;
        private System.Windows.Forms.DataGridViewTextBoxColumn Stock;
        private System.Windows.Forms.DataGridViewTextBoxColumn unit;
        private System.Windows.Forms.DataGridViewTextBoxColumn Qty;
        private System.Windows.Forms.DataGridViewTextBoxColumn UnitQty;
        private System.Windows.Forms.DataGridViewTextBoxColumn Total;
        private System.Windows.Forms.DataGridViewTextBoxColumn CellDisPercent;
        private System.Windows.Forms.DataGridViewTextBoxColumn Discount;
        private System.Windows.Forms.DataGridViewTextBoxColumn FinalAmt;
        private System.Windows.Forms.DataGridViewTextBoxColumn MinDis;
        private System.Windows.Forms.DataGridViewTextBoxColumn MaxDis;
        private System.Windows.Forms.DataGridViewTextBoxColumn MinPrice;
        private System.Windows.Forms.DataGridViewTextBoxColumn MaxPrice;
        private System.Windows.Forms.Label lblAmountPaid;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.TextBox txtSubTotal;
        private System.Windows.Forms.TextBox txtRoundOff;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txtOtherCharges;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label lblBillNo;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Button btnNewBill;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.ComboBox cbBillType;
        private System.Windows.Forms.TextBox txtOtherPlusTot;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Panel pnlBankDetails;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Panel pnlPaidAmt;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.TextBox txtAdvance;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button btnNewCust;
        private System.Windows.Forms.Button btnView;
        private System.Windows.Forms.ComboBox cbReportType;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button btnpreview;
        TextBox txtDisPercent;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox txtDisAmt;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Button btnRecord;
        private System.Windows.Forms.Button btnWhatsapp;
        private System.Windows.Forms.Button btnTransporter;
        private System.Windows.Forms.Button btnTriplicate;
        private System.Windows.Forms.Button btnDuplicate;
        private System.Windows.Forms.DateTimePicker dateTimePickerBilldate;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.ComboBox cmbBillno;
        private System.Windows.Forms.TextBox txtPreBillPendingAmt;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.TextBox txtCurrentOpenBal;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.TextBox txtCurrentAdvance;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.TextBox txtOpeningBal;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Panel pnlAccName;
        private System.Windows.Forms.ComboBox ddlan;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Panel pnlBank;
        private System.Windows.Forms.Button btngetdtls;
        private System.Windows.Forms.Panel pnlVoucherDtls;
        private System.Windows.Forms.Button btnConvert;
        private System.Windows.Forms.DataGridView dgvVoucherDtls;
        private ComboBox cbCustName;
        private Panel pnlVoucherPrePaid;
        private TextBox txtVoucherPrePaidAmt;
        private Label label32;
        private Panel pnlVehicleDtls;
        private DateTimePicker dtpChalanDate;
        private Label label4;
        private TextBox txtVehicleNo;
        private TextBox txtPono;
        private Label label13;
        private TextBox txtChalanNo;
        private Label label33;
        private Label label36;
        private Panel pnlVoucherno;
        private Label label27;
        private TextBox txtVoucherNo;
        private Panel pnlBarcode;
        private ComboBox txtbarcode;
        private Label label24;
        private Panel pnlSalesManDtls;
        private Label lblSalesman;
        private Button btnNewSalesMan;
        public ComboBox cbSalesManName;

        /// <summary>
        /// Escape closes the form from whichever control has focus, because ProcessCmdKey runs
        /// before the focused control handles the key; the key is still passed to the base method,
        /// whose return value is used.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Escape)
            {
                Close();
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        #region Declaration

        public BillWithoutGST()
        {
            // The designer controls are only built when the current financial year is active.
            // Otherwise only the message is shown, and the grid font call is skipped because no
            // grid was created.
            if (DataAccessClass._IsActive == "True")
            {
                InitializeComponent();
                objdal.SetGridViewFontSize(dataGridViewBillGeneration);
            }
            else
            {
                // The message is built from only the Year part of the start and end dates held by
                // DataAccessClass, giving the form "You can only view reports in <start year> -
                // <end year>  financial year."
                MessageBox.Show("You can only view reports in " + DataAccessClass._startdt.Year.ToString() + " - " + DataAccessClass._enddt.Year.ToString() + "  financial year.");
            }
        }
        #endregion

        #region Methods 

        /// <summary>
        /// Adds the Custname value of every returned row to col. The param column list must
        /// therefore produce a Custname column. A null Custname makes the string cast throw; the
        /// catch then shows the full exception text, and col keeps the names already added.
        /// </summary>
        public void addname(AutoCompleteStringCollection col, TextBox txt, String param)
        {
            try
            {
                dt.Clear();
                dt = objdal.GetDataTable("Select " + param + " from CustomerMaster");
                List<string> mySources = new List<string>(dt.Rows.Count);
                foreach (DataRow row in dt.Rows)
                {
                    col.Add((string)row["Custname"]);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }
        /// <summary>
        /// Looks only at active products (Flag='A') and reads each row's Itemname. The
        /// editing-control handler passes "itemname", which still works because DataRow column
        /// lookup falls back to a case-insensitive match when there is no exact match.
        /// </summary>
        public void addItems(AutoCompleteStringCollection col, TextBox autoText, string param)
        {
            try
            {
                dt.Clear();
                dt = objdal.GetDataTable("Select " + param + " from ProductDtls where Flag='A'");
                List<string> mySources = new List<string>(dt.Rows.Count);
                foreach (DataRow row in dt.Rows)
                {
                    col.Add((string)row["Itemname"]);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }
        /// <summary>
        /// DISTINCT lists each unit only once. The query result goes into a local table, so the
        /// shared dt field is left as it was.
        /// </summary>
        public void addUom(AutoCompleteStringCollection col, TextBox autoUom, string param)
        {
            try
            {
                DataTable dt = objdal.GetDataTable("Select DISTINCT " + param + " from ProductDtls where Flag='A'");
                List<string> mySources = new List<string>(dt.Rows.Count);
                foreach (DataRow row in dt.Rows)
                {
                    col.Add((string)row["uom"]);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }
        /// <summary>
        /// Handled is first reset to false so that only the single quote is blocked and every other
        /// key reaches the HSN cell.
        /// </summary>
        private void Hsn_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = false;
            if (e.KeyChar == (char)39)//'
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Same pattern as addUom, for HSN codes of active products: distinct values are read from
        /// the hsn column into a local table.
        /// </summary>
        public void addHsn(AutoCompleteStringCollection col, TextBox autoHsn, string param)
        {
            try
            {
                DataTable dt = objdal.GetDataTable("Select DISTINCT " + param + " from ProductDtls where Flag='A'");
                List<string> mySources = new List<string>(dt.Rows.Count);
                foreach (DataRow row in dt.Rows)
                {
                    col.Add((string)row["hsn"]);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }
        /// <summary>
        /// Allows digits, backspace (8) and one decimal point. A point typed into an empty box is
        /// rejected, as is a second point. For example, '.' on "12.5" is dropped, '.' on "" is
        /// dropped, '-' is dropped, and '5' on "12." is accepted.
        /// </summary>
        private void CellQty_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((tbQty.Text.Length == 0) && (e.KeyChar == '.'))
                e.Handled = true;

            if (!Char.IsDigit(e.KeyChar) && e.KeyChar != 8 && e.KeyChar != '.')
                e.Handled = true;

            if (e.KeyChar == '.' && (tbQty.Text.IndexOf('.') > -1))
                e.Handled = true;
        }
        /// <summary>
        /// Uses the same three rules as the quantity filter, applied to the price cell's current
        /// text.
        /// </summary>
        private void CellPrice_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((tbPrice.Text.Length == 0) && (e.KeyChar == '.'))
                e.Handled = true;

            if (!Char.IsDigit(e.KeyChar) && e.KeyChar != 8 && e.KeyChar != '.')
                e.Handled = true;

            if (e.KeyChar == '.' && (tbPrice.Text.IndexOf('.') > -1))
                e.Handled = true;
        }
        /// <summary>
        /// Uses the same digit, backspace and single-point rules, applied to the discount amount
        /// cell.
        /// </summary>
        private void CellDiscount_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((tbDiscount.Text.Length == 0) && (e.KeyChar == '.'))
                e.Handled = true;

            if (!Char.IsDigit(e.KeyChar) && e.KeyChar != 8 && e.KeyChar != '.')
                e.Handled = true;

            if (e.KeyChar == '.' && (tbDiscount.Text.IndexOf('.') > -1))
                e.Handled = true;
        }
        /// <summary>
        /// Blocks only the single quote in the unit cell and lets every other key through.
        /// </summary>
        private void Uom_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = false;
            if (e.KeyChar == (char)39)//'
            {
                e.Handled = true;
            }
        }


        /// <summary>
        /// Handed to objdal, and attached to the CellDisPercent column and, when QtyCalculation is
        /// "True", to the Field1Label column.
        /// </summary>
        private void KeyPress_For_Float(object sender, KeyPressEventArgs e)
        {
            objdal.KeyPress_For_Float_Value(sender, e);
        }

        private void KeyPressForSingleQuote(object sender, KeyPressEventArgs e)
        {
            objdal.KeyPressForSingleQuoteRestriction(sender, e);
        }

        /// <summary>
        /// Handed to objdal, and attached to the CellDisPercent column and, when QtyCalculation is
        /// not "True", to the Field1Label column.
        /// </summary>
        private void Cell_TextChanged(object sender, EventArgs e)
        {
            objdal.TextChangedPutZeroIfEmpty(sender, e);
        }
        /// <summary>
        /// The grid reuses its editing TextBox across columns. Each entry here first removes the
        /// numeric key handlers and the zero-fill handler, then adds the handler for the column;
        /// other handlers are not removed and keep running. For example, after the price column,
        /// the quote check from the item column can still fire.
        /// </summary>
        public void dataGridViewBillGeneration_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            try
            {
                // The current cell's column chooses the branch. If there is no current cell, this
                // line throws, and the catch shows the message.
                int cIndex = dataGridViewBillGeneration.CurrentCell.ColumnIndex;
                TextBox editTb = e.Control as TextBox;
                // Removing a handler that is not attached does nothing, so this block can run on
                // every edit without first checking which handlers are present.
                if (editTb != null)
                {
                    editTb.KeyPress -= CellPrice_KeyPress;
                    editTb.KeyPress -= CellQty_KeyPress;
                    editTb.KeyPress -= CellDiscount_KeyPress;
                    editTb.KeyPress -= KeyPress_For_Float;
                    editTb.TextChanged -= Cell_TextChanged;
                }
                // The item column gets the quote filter and a suggestion list that is rebuilt from
                // the database each time a cell in this column starts editing.
                if (cIndex == dataGridViewBillGeneration.Columns["ItemName"].Index)
                {
                    TextBox autoText = e.Control as TextBox;
                    if (autoText != null)
                    {
                        autoText.KeyPress += new KeyPressEventHandler(ColItemName_KeyPress);
                        autoText.AutoCompleteMode = AutoCompleteMode.Suggest;
                        autoText.AutoCompleteSource = AutoCompleteSource.CustomSource;
                        AutoCompleteStringCollection stringCol = new AutoCompleteStringCollection();
                        addItems(stringCol, autoText, "itemname");
                        autoText.AutoCompleteCustomSource = stringCol;
                    }
                }
                else if (cIndex == dataGridViewBillGeneration.Columns["unit"].Index)
                {
                    TextBox autoUom = e.Control as TextBox;
                    if (autoUom != null)
                    {
                        autoUom.KeyPress += new KeyPressEventHandler(Uom_KeyPress);
                        autoUom.AutoCompleteMode = AutoCompleteMode.Suggest;
                        autoUom.AutoCompleteSource = AutoCompleteSource.CustomSource;
                        AutoCompleteStringCollection stringCol = new AutoCompleteStringCollection();
                        addUom(stringCol, autoUom, "uom");
                        autoUom.AutoCompleteCustomSource = stringCol;
                    }
                }
                else if (cIndex == dataGridViewBillGeneration.Columns["HSNcode"].Index)
                {
                    TextBox autoHsn = e.Control as TextBox;
                    if (autoHsn != null)
                    {
                        autoHsn.KeyPress += new KeyPressEventHandler(Hsn_KeyPress);
                        autoHsn.AutoCompleteMode = AutoCompleteMode.Suggest;
                        autoHsn.AutoCompleteSource = AutoCompleteSource.CustomSource;
                        AutoCompleteStringCollection stringCol = new AutoCompleteStringCollection();
                        addHsn(stringCol, autoHsn, "hsn");
                        autoHsn.AutoCompleteCustomSource = stringCol;
                    }
                }
                #region MyRegion Price textbox changed Logic
                else if (cIndex == dataGridViewBillGeneration.Columns["Price"].Index)
                {

                    // If the editing control is not a TextBox, tbPrice is null and the next line
                    // throws; the catch then shows the message.
                    tbPrice = e.Control as TextBox;
                    tbPrice.KeyPress += new KeyPressEventHandler(CellPrice_KeyPress);
                }
                #endregion
                else if (cIndex == dataGridViewBillGeneration.Columns["Qty"].Index)
                {
                    tbQty = e.Control as TextBox;
                    tbQty.KeyPress += new KeyPressEventHandler(CellQty_KeyPress);
                }
                else if (cIndex == dataGridViewBillGeneration.Columns["CellDisPercent"].Index)
                {
                    tbCell = e.Control as TextBox;
                    tbCell.KeyPress += new KeyPressEventHandler(KeyPress_For_Float);
                    tbCell.TextChanged += new EventHandler(Cell_TextChanged);
                }
                else if (cIndex == dataGridViewBillGeneration.Columns["Discount"].Index)
                {
                    tbDiscount = e.Control as TextBox;
                    tbDiscount.KeyPress += new KeyPressEventHandler(CellDiscount_KeyPress);
                }
                else if (Field1Label != string.Empty)
                {
                    // An unknown column name returns null from Columns[...], so reading Index
                    // throws and the catch reports the message.
                    if (cIndex == dataGridViewBillGeneration.Columns[Field1Label].Index)
                    {
                        //for qty calculation
                        if (QtyCalculation == "True")
                        {
                            // In quantity calculation mode the extra field takes numeric input
                            // through the float filter; otherwise it accepts free text apart from
                            // the quote and also gets the text-changed handler.
                            tbGrdFld1 = e.Control as TextBox;
                            tbGrdFld1.KeyPress += new KeyPressEventHandler(KeyPress_For_Float);
                        }
                        else
                        {
                            tbGrdFld1 = e.Control as TextBox;
                            tbGrdFld1.KeyPress += new KeyPressEventHandler(Field1Label_KeyPress);
                            tbGrdFld1.TextChanged += new EventHandler(Cell_TextChanged);
                        }
                    }
                }
                else
                {
                    // Because the TextBox is shared, suggestions set for the item, unit or HSN
                    // column would otherwise still show in other columns, so they are turned off
                    // here.
                    TextBox auto = e.Control as TextBox;
                    if (auto != null)
                    {
                        auto.AutoCompleteMode = AutoCompleteMode.None;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Blocks only the single quote in the Field1Label column when it is not in quantity
        /// calculation mode.
        /// </summary>
        private void Field1Label_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = false;
            if (e.KeyChar == (char)39)//'
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Blocks only the single quote while an item name is typed; the autocomplete list still
        /// suggests names.
        /// </summary>
        private void ColItemName_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = false;
            if (e.KeyChar == (char)39)//'
            {
                e.Handled = true;
            }
        }
        /// <summary>
        /// Allows control keys, digits and the decimal point. Unlike the cell filters, it does not
        /// limit how many points are typed or where they go, so "1..2" gets through.
        /// </summary>
        public void ColSize_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!Char.IsControl(e.KeyChar) && !Char.IsDigit(e.KeyChar) && e.KeyChar != '.')
                e.Handled = true;
        }
        private void btnGenerateBill_Click(object sender, EventArgs e)
        {
            if (dataGridViewBillGeneration.Rows.Count <= 1 && Convert.ToDouble(txtSubTotal.Text.Trim()) <= 0)
            {
                MessageBox.Show("Please fill atleast one product details...");
                return;
            }
            // The "--Select--" placeholder counts the same as an empty customer name.
            if (cbCustName.Text.Trim() == "--Select--" || cbCustName.Text.Trim() == string.Empty)
            {
                MessageBox.Show("Please select customer name or enter new customer name.");
                return;
            }

            // Yes means save and print, No means save only, and Cancel or closing the box leaves
            // the bill untouched.
            DialogResult result = MessageBox.Show("Are you sure you want to save and print bill?\nPress Yes to save and print.\nPress No to save.\nPress Cancel to return.", "Save And Print Bill?", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
            // The DialogResult is compared through its enum name, which matches the "Yes" and "No"
            // members exactly.
            if (result.ToString() == "Yes")
            {
                btnSaveOnlyCliked = false;
                // BillFlag is set only on the print path; on the save-only path it keeps whatever
                // value it held before.
                BillFlag = "ORIGINAL COPY";
                generateBill();
            }
            else if (result.ToString() == "No")
            {
                // btnSaveOnlyCliked must be set before generateBill runs, because it is the only
                // value here that separates the save-only path from the print path.
                btnSaveOnlyCliked = true;
                generateBill();
            }
        }
        #endregion
    }
}
