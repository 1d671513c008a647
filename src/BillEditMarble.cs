/*
 * Runs a Windows Forms screen for editing a bill, and shows how the editable item grid filters
 * keystrokes and offers autocomplete per column. When a grid cell enters edit mode,
 * dataGridViewBillGeneration_EditingControlShowing detaches every handler it may have put on the
 * editing TextBox before, then attaches the handlers for the current column. The numeric key
 * filters read the TextBox fields captured at that moment, and the item, unit and HSN columns
 * reload their suggestion lists from active ProductDtls rows each time. Escape closes the form,
 * and the constructor builds the controls only when the active financial-year flag is "True".
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using DataAccessLayer;
using CrystalDecisions.CrystalReports.Engine;
using System.Data.SqlTypes;
using Microsoft.Win32;

namespace MelraRia
{
    public partial class BillEditMarble : Form
    {
        /// <summary>
        /// Intercepts keys before the focused control sees them, so Escape closes the form even
        /// while a grid cell is being edited.
        /// </summary>
        protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, System.Windows.Forms.Keys keyData)
        {
            if (keyData == Keys.Escape)
            {
                this.Close();
            }

            // The base call still runs after Close, so Escape and every other key keep their
            // normal processing.
            return base.ProcessCmdKey(ref msg, keyData);
        }
        DataAccessClass objdal = new DataAccessClass();
        CommonUtility objCU = new CommonUtility();
        DataTable dtBill = new DataTable();
        /// <summary>
        /// Shared table that addItems clears and then replaces with a new query result; addHsn and
        /// addUom use their own local table instead.
        /// </summary>
        DataTable dt = new DataTable();
        string billNo = "";
        string PriceCalculation = " PricePerUnit ";
        string str = "";
        ReportDocument rd = new ReportDocument();
        string pnlName = "";
        string GstQry = "";
        public bool IsMsg;
        string TableName = "";
        string reportPath = "";
        string EditableAmtFlag = "False";
        string stockValue = "";
        string CalculationUnit = "";
        string RoundOff = "0";
        string cellDisper = "0";

        string itemName;
        double Advance;
        System.Windows.Forms.DialogResult result, result2;
        public string BillFormat = "false";
        public string VoucherFlag = "False";
        public string ExtraField = "";
        public string ExtraFieldValue = "";
        public string Field1Label = "";
        public string Field2Label = "";
        public string Field3Label = "";
        public string Field4Label = "";
        public string Field5Label = "";
        public string Field6Label = "";
        public string ItemDescr = "";
        public string Operator1 = "";
        public string Operator2 = "";
        public string SqftCalculation = "";
        int i = 1;
        /// <summary>
        /// Static fields are shared by every instance of this form rather than held per window.
        /// </summary>
        public static string BillEditFlag;
        string CustomRoundOff = "";
        public static string InvoiceNo;
        public static int CustomerId;
        string BillId = "";
        string ItemRateGstCalculation = "";
        string CustType = "";
        /// <summary>
        /// Each of these holds the editing TextBox captured for its column in
        /// dataGridViewBillGeneration_EditingControlShowing. The matching KeyPress filter reads the
        /// Text of this field, not the sender, so it depends on the field having been set to the
        /// same box the handler was attached to.
        /// </summary>
        TextBox tbQty, tbPrice, tbDiscount, tbCell, tbGrdFld1;
        /// <summary>
        /// Set when the user cancels a dialog; false means no cancel has been recorded.
        /// </summary>
        bool CancelDialogClicked = false;
        string Billdate = "";
        double returningAmt;
        string query;

        string billno;
        DataTable dtForLinq = new DataTable();
        double ItemPrice;

        string hsn;
        string UOM;
        string productname;
        string gstrate;
        string ProductDesc;
        string ProdField1Value;
        string ProdField2Value;
        string ProdField3Value;
        string ProdField4Value;
        string ProdField5Value;
        string ProdField6Value;
        double rate;
        double creditRate;
        double stk;
        string paymode = "";
        double total;
        double RatefromPurchaseProduct;
        double totPurProd;
        double profitLoss;
        double Minqty;
        double mindis;
        double maxdis;
        double minprice;
        double maxprice;
        double WPrice;

        double subtotalvalue;
        string companyName;
        public string FYearId, UserId, CustTypeRateAmt;
        int screenWidth;
        double finalbillAmt;
        string CustId = "";
        string NewCustID = "";
        string SaleId = "";

        double drAmt;
        double returingAtm;
        double disAmt;

        int ColStockWidth;

        /// <summary>
        /// Container the designer code uses to hold components that need disposing with the form.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel mainPanel;
        private System.Windows.Forms.Panel pnlBillEdit;
        private System.Windows.Forms.Panel panelHeader;
        private System.Windows.Forms.DataGridView dataGridViewBillGeneration;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label lblFinalamt;
        private System.Windows.Forms.Label lblTotalAmount;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnPrint;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtcheque;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox lblTotQty;
        private System.Windows.Forms.TextBox lblTotalSgst;
        private System.Windows.Forms.TextBox lblTotalTaxableAmt;
        private System.Windows.Forms.TextBox lblDisTotProductWise;
        private System.Windows.Forms.TextBox lblBillTotal;
        private System.Windows.Forms.DataGridViewTextBoxColumn SrNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn ItemName;
        private System.Windows.Forms.DataGridViewTextBoxColumn ItemDesc;
        private System.Windows.Forms.DataGridViewTextBoxColumn HSNcode;
        private System.Windows.Forms.DataGridViewTextBoxColumn SHeight;
        private System.Windows.Forms.DataGridViewTextBoxColumn SWidth;
        private System.Windows.Forms.DataGridViewTextBoxColumn PerPcsPrice;
        private System.Windows.Forms.DataGridViewTextBoxColumn Price;
        private System.Windows.Forms.DataGridViewTextBoxColumn Stock;
        private System.Windows.Forms.DataGridViewTextBoxColumn unit;
        private System.Windows.Forms.DataGridViewTextBoxColumn Qty;
        private System.Windows.Forms.DataGridViewTextBoxColumn BoxSize;
        private System.Windows.Forms.DataGridViewTextBoxColumn UnitQty;
        private System.Windows.Forms.DataGridViewTextBoxColumn Total;
        private System.Windows.Forms.DataGridViewTextBoxColumn CellDisPercent;
        private System.Windows.Forms.DataGridViewTextBoxColumn Discount;
        private System.Windows.Forms.DataGridViewTextBoxColumn Taxableamt;
        private System.Windows.Forms.DataGridViewTextBoxColumn GSTamt;
        private System.Windows.Forms.DataGridViewTextBoxColumn subtotal;
        private System.Windows.Forms.DataGridViewComboBoxColumn GSTrate;
        private System.Windows.Forms.DataGridViewComboBoxColumn GSTCal;
        private System.Windows.Forms.DataGridViewTextBoxColumn WholesalePrice;
        private System.Windows.Forms.Panel pnlBillSearch;
        private System.Windows.Forms.Button btnSearch;
        private System.Windows.Forms.ComboBox dropDownSearchBy;
        private System.Windows.Forms.Label lblSearchBy;
        private System.Windows.Forms.DateTimePicker txtNextDt;
        private System.Windows.Forms.Label lblDueDate;
        private System.Windows.Forms.Label lblPendingAmt;
        private System.Windows.Forms.Label lblAmountDue;
        private System.Windows.Forms.TextBox txtPaidamt;
        private System.Windows.Forms.Label lblAmountPaid;
        private System.Windows.Forms.Button btnBack;
        private System.Windows.Forms.TextBox txtCustomerName;
        private System.Windows.Forms.TextBox txtCustomerPhone;
        private System.Windows.Forms.Label lblCustomerName;
        private System.Windows.Forms.Label lblCustomerPhone;
        private System.Windows.Forms.Button btnUpdate;
        private System.Windows.Forms.Label lblBillno;
        private System.Windows.Forms.TextBox SubTotalg;
        private System.Windows.Forms.TextBox txtOtherCharges;
        private System.Windows.Forms.Label lblOtherCharges;
        private System.Windows.Forms.TextBox txtRoundOff;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ComboBox cbBillType;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Panel pnlFinalAmt;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Panel pnlBankDetails;
        private System.Windows.Forms.Panel pnlPaidAmt;
        private System.Windows.Forms.TextBox txtOtherPlusTot;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox txtPrePaidAmt;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Button btnpreview;
        private System.Windows.Forms.ComboBox cbReportType;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox txtPreBillPendingAmt;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.TextBox txtOpeningBal;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.TextBox txtAdvance;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Button btnTransferBill;
        private System.Windows.Forms.ComboBox cbCustName;
        private System.Windows.Forms.ComboBox cbSearchParam;
        private System.Windows.Forms.DataGridView dataGridViewBillDetails;
        private System.Windows.Forms.TextBox txtDisAmtBillWise;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.TextBox txtDisPercent;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Panel pnlAccName;
        private System.Windows.Forms.ComboBox ddlan;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Panel pnlBank;
        private System.Windows.Forms.TextBox txtBankname;
        private System.Windows.Forms.Label lblBankName;
        private System.Windows.Forms.Panel pnlAuto;
        private System.Windows.Forms.Panel pnlField1;
        private System.Windows.Forms.TextBox txtFieldValue1;
        private System.Windows.Forms.Label lblField1Label;
        private System.Windows.Forms.Panel pnlField6;
        private System.Windows.Forms.Label lblField6Label;
        private System.Windows.Forms.TextBox txtFieldValue6;
        private System.Windows.Forms.Panel pnlField4;
        private System.Windows.Forms.Label lblField4Label;
        private System.Windows.Forms.TextBox txtFieldValue4;
        private System.Windows.Forms.Panel pnlField2;
        private System.Windows.Forms.Label lblField2Label;
        private System.Windows.Forms.TextBox txtFieldValue2;
        private System.Windows.Forms.Panel pnlField5;
        private System.Windows.Forms.Label lblField5Label;
        private System.Windows.Forms.Panel pnlField3;
        private System.Windows.Forms.Label lblField3Label;
        private System.Windows.Forms.TextBox txtFieldValue3;
        private System.Windows.Forms.TextBox txtFieldValue5;
        private System.Windows.Forms.ComboBox cbFormat2;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.Panel pnlTransport;
        private System.Windows.Forms.TextBox txtDispatchThrough;
        private System.Windows.Forms.TextBox txtOrderNo;
        private System.Windows.Forms.Label lblDispatch;
        private System.Windows.Forms.DateTimePicker dtpOrderDate;
        private System.Windows.Forms.Label lblOrderDate;
        private System.Windows.Forms.Label lblOrderNo;
        private System.Windows.Forms.Label lblPaymentTerms;
        private System.Windows.Forms.Panel pnlDiscount;
        private System.Windows.Forms.TextBox txtPaymentTerms;
        private System.Windows.Forms.Panel pnlCalField;
        private System.Windows.Forms.TextBox txtCalculationField;
        private System.Windows.Forms.Label lblCalculationField;
        private System.Windows.Forms.TextBox txtDestination;
        private System.Windows.Forms.Label lblDestination;
        private System.Windows.Forms.Panel pnlGst;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.ComboBox cbBillGstPer;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.TextBox txtBillGstAmt;
        private System.Windows.Forms.Panel pnlRounOff;
        private System.Windows.Forms.DateTimePicker dtpBilldate;
        private System.Windows.Forms.Label label3;

        /// <summary>
        /// Builds the form only for an active financial year. When DataAccessClass._IsActive is
        /// anything other than the exact text "True", the user gets a message naming the start and
        /// end years and InitializeComponent is skipped, so every designer control field stays
        /// null.
        /// </summary>
        public BillEditMarble()
        {
            // The flag is text, so the comparison is exact and case-sensitive: "true" or "TRUE"
            // counts as inactive.
            string IsActive = DataAccessClass._IsActive;
            if (IsActive == "True")
            {  InitializeComponent();  }
            else
            {   MessageBox.Show("You can only view reports in " + DataAccessClass._startdt.Year.ToString() + " - "+ DataAccessClass._enddt.Year.ToString() + "  financial year."); 
            }
            // These font calls come after the financial-year check and run only when
            // InitializeComponent ran.
            if (IsActive == "True")
            {
                objdal.SetGridViewFontSize(dataGridViewBillDetails);
                objdal.SetGridViewFontSize(dataGridViewBillGeneration);
            }
        }

        /// <summary>
        /// Restricts the quantity cell to a simple decimal number by setting Handled, which
        /// discards the key. Example: with "12" typed, '5' and '.' pass, giving "12.5"; another '.'
        /// or a letter is then rejected. Backspace always passes.
        /// </summary>
        private void CellQty_KeyPress(object sender, KeyPressEventArgs e)
        {
            // A decimal point cannot be the first character, so ".5" cannot be started directly.
            if (tbQty.Text.Length == 0 && e.KeyChar == '.')
            {
                e.Handled = true;
            }
            // Only digits, backspace (character code 8) and '.' get past this check; any other
            // key, including Delete-style control characters other than 8, is discarded.
            if (!Char.IsDigit(e.KeyChar) && e.KeyChar != 8 && e.KeyChar != '.')
            {
                e.Handled = true;
            }
            // IndexOf returns -1 when no '.' exists, so a point is accepted only while the text
            // has none; "3.2" followed by '.' is rejected.
            if (e.KeyChar == '.' && tbQty.Text.IndexOf('.') > -1)
            {
                e.Handled = true;
            }
        }
        /// <summary>
        /// Same three rules as the quantity filter, applied to the price cell through tbPrice: no
        /// leading point, only digits, backspace and '.', and at most one point.
        /// </summary>
        private void CellPrice_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (tbPrice.Text.Length == 0 && e.KeyChar == '.')
            {
                e.Handled = true;
            }
            if (!Char.IsDigit(e.KeyChar) && e.KeyChar != 8 && e.KeyChar != '.')
            {
                e.Handled = true;
            }
            if (e.KeyChar == '.' && tbPrice.Text.IndexOf('.') > -1)
            {
                e.Handled = true;
            }
        }
        /// <summary>
        /// Same three rules again for the discount cell, read through tbDiscount, so a discount
        /// such as "7.5" is allowed but "7.5." or "-7" is not.
        /// </summary>
        private void CellDiscount_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (tbDiscount.Text.Length == 0 && e.KeyChar == '.')
            {
                e.Handled = true;
            }
            if (!Char.IsDigit(e.KeyChar) && e.KeyChar != 8 && e.KeyChar != '.')
            {
                e.Handled = true;
            }
            if (e.KeyChar == '.' && tbDiscount.Text.IndexOf('.') > -1)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Fills an autocomplete list with item names from active products (flag 'A'). The param
        /// text becomes the SELECT list, but each row is read from the "Itemname" column, so param
        /// has to yield that column; DataTable lookup ignores case, so "itemname" matches.
        /// </summary>
        public void addItems(AutoCompleteStringCollection col, TextBox autoText, string param)
        {
            try
            {
                dt.Clear();
                // Replaces the shared dt with the query result rather than filling the old table.
                dt = objdal.GetDataTable("Select " + param + " from ProductDtls where flag='A'");

                foreach (DataRow row in dt.Rows)
                {
                    // The cast fails on a null name; the catch then shows the full exception, and
                    // names already added stay in the collection.
                    col.Add((string)row["Itemname"]);
                }
            }
            catch (Exception err)
            {
                MessageBox.Show(err.ToString());
            }
        }
        /// <summary>
        /// Loads distinct HSN codes of active products into an autocomplete list. DISTINCT keeps
        /// each code once, and the local table leaves the shared dt untouched.
        /// </summary>
        public void addHsn(AutoCompleteStringCollection col, TextBox autoHsn, string param)
        {
            try
            {
                DataTable dt = objdal.GetDataTable("Select DISTINCT " + param + " from ProductDtls where flag='A'");

                foreach (DataRow row in dt.Rows)
                {
                    // Rows are read from the "hsn" column, so param must select that column; a
                    // null code makes the cast throw and the catch shows the error.
                    col.Add((string)row["hsn"]);
                }
            }
            catch (Exception err)
            {
                MessageBox.Show(err.ToString());
            }
        }
        /// <summary>
        /// Blocks the apostrophe (character code 39) in the unit cell; Handled is reset to false
        /// first, so every other key passes.
        /// </summary>
        private void Uom_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = false;
            if (e.KeyChar == 39)
            {
                e.Handled = true;
            }
        }
        /// <summary>
        /// Loads distinct units of measure of active products into an autocomplete list, read from
        /// the "uom" column; the local table keeps the shared dt unchanged.
        /// </summary>
        public void addUom(AutoCompleteStringCollection col, TextBox autoUom, string param)
        {
            try
            {
                DataTable dt = objdal.GetDataTable("Select DISTINCT " + param + " from ProductDtls where flag='A'");

                foreach (DataRow row in dt.Rows)
                {
                    col.Add((string)row["uom"]);
                }
            }
            catch (Exception err)
            {
                MessageBox.Show(err.ToString());
            }
        }
        /// <summary>
        /// Blocks the apostrophe in the HSN cell and lets every other key through.
        /// </summary>
        private void Hsn_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = false;
            if (e.KeyChar == 39)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Passes the key event to the shared data-access helper for numeric input; the filtering
        /// rules live in that helper.
        /// </summary>
        private void KeyPress_For_Float(object sender, KeyPressEventArgs e)
        {
            objdal.KeyPress_For_Float_Value(sender, e);
        }

        /// <summary>
        /// Passes the key event to the shared helper that restricts single quotes.
        /// </summary>
        private void KeyPressForSingleQuote(object sender, KeyPressEventArgs e)
        {
            objdal.KeyPressForSingleQuoteRestriction(sender, e);
        }

        /// <summary>
        /// Passes the text change to the shared helper named for putting zero into an empty cell.
        /// </summary>
        private void Cell_TextChanged(object sender, EventArgs e)
        {
            objdal.TextChangedPutZeroIfEmpty(sender, e);
        }

        /// <summary>
        /// The grid reuses one editing TextBox for many cells, so handlers added for one column
        /// would otherwise keep firing in the next. Every handler is removed first, then only the
        /// current column's handlers are added. Errors are logged through SendExcepToDB and shown
        /// to the user.
        /// </summary>
        public void dataGridViewBillGeneration_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            try
            {
                // as returns null when the editing control is not a TextBox, which is the case for
                // the combo box columns GSTrate and GSTCal.
                TextBox txt = e.Control as TextBox;
                if (txt != null)
                {
                    // Removing a handler that was never attached is a no-op, so this list can run
                    // on every edit regardless of what is currently attached.
                    txt.KeyPress -= new KeyPressEventHandler(CellPrice_KeyPress);
                    txt.KeyPress -= new KeyPressEventHandler(CellQty_KeyPress);
                    txt.KeyPress -= new KeyPressEventHandler(CellDiscount_KeyPress);
                    txt.KeyPress -= new KeyPressEventHandler(KeyPress_For_Float);
                    txt.KeyPress -= new KeyPressEventHandler(ColItemName_KeyPress);
                    txt.KeyPress -= new KeyPressEventHandler(Uom_KeyPress);
                    txt.KeyPress -= new KeyPressEventHandler(Hsn_KeyPress);
                    txt.KeyPress -= new KeyPressEventHandler(Field1Label_KeyPress);
                    txt.TextChanged -= new EventHandler(Cell_TextChanged);
                }


                int curCol = dataGridViewBillGeneration.CurrentCell.ColumnIndex;
                // Item name cells get apostrophe blocking and suggestions. The list is rebuilt
                // with a fresh query each time such a cell enters edit mode, so new products
                // appear without reopening the form.
                if (curCol == dataGridViewBillGeneration.Columns["ItemName"].Index)
                {
                    if (txt != null)
                    {
                        txt.KeyPress += new KeyPressEventHandler(ColItemName_KeyPress);
                        txt.AutoCompleteMode = AutoCompleteMode.Suggest;
                        txt.AutoCompleteSource = AutoCompleteSource.CustomSource;
                        AutoCompleteStringCollection MyCollection1 = new AutoCompleteStringCollection();
                        addItems(MyCollection1, txt, ("itemname"));
                        txt.AutoCompleteCustomSource = MyCollection1;
                    }
                }
                else if (curCol == dataGridViewBillGeneration.Columns["unit"].Index)
                {
                    TextBox txtUom = e.Control as TextBox;
                    if (txtUom != null)
                    {
                        txtUom.KeyPress += new KeyPressEventHandler(Uom_KeyPress);
                        txtUom.AutoCompleteMode = AutoCompleteMode.Suggest;
                        txtUom.AutoCompleteSource = AutoCompleteSource.CustomSource;
                        AutoCompleteStringCollection MyCollection2 = new AutoCompleteStringCollection();
                        addUom(MyCollection2, txtUom, ("uom"));
                        txtUom.AutoCompleteCustomSource = MyCollection2;
                    }
                }
                else if (curCol == dataGridViewBillGeneration.Columns["HSNcode"].Index)
                {
                    TextBox txtHsn = e.Control as TextBox;
                    if (txtHsn != null)
                    {
                        txtHsn.KeyPress += new KeyPressEventHandler(Hsn_KeyPress);
                        txtHsn.AutoCompleteMode = AutoCompleteMode.Suggest;
                        txtHsn.AutoCompleteSource = AutoCompleteSource.CustomSource;
                        AutoCompleteStringCollection MyCollection3 = new AutoCompleteStringCollection();
                        addHsn(MyCollection3, txtHsn, ("hsn"));
                        txtHsn.AutoCompleteCustomSource = MyCollection3;
                    }
                }
                else if (curCol == dataGridViewBillGeneration.Columns["Price"].Index)
                {
                    // Captures the editor into tbPrice before attaching the filter, because
                    // CellPrice_KeyPress reads tbPrice.Text; there is no null check, so this
                    // branch expects a text box column.
                    tbPrice = e.Control as TextBox;
                    tbPrice.KeyPress += new KeyPressEventHandler(CellPrice_KeyPress);

                }
                else if (curCol == dataGridViewBillGeneration.Columns["Qty"].Index)
                {
                    // Same pattern for quantity: tbQty must point at this editor for
                    // CellQty_KeyPress to check its text.
                    tbQty = e.Control as TextBox;
                    tbQty.KeyPress += new KeyPressEventHandler(CellQty_KeyPress);
                    
                }
                else if (curCol == dataGridViewBillGeneration.Columns["CellDisPercent"].Index)
                {
                    // The cell discount percent uses the shared float filter plus the text-changed
                    // helper, both of which are removed again on the next edit.
                    tbCell = e.Control as TextBox;
                    tbCell.KeyPress += new KeyPressEventHandler(KeyPress_For_Float);
                    tbCell.TextChanged += new EventHandler(Cell_TextChanged);
                }
                else if (curCol == dataGridViewBillGeneration.Columns["Discount"].Index)
                {
                    // Captures the discount editor for CellDiscount_KeyPress.
                    tbDiscount = e.Control as TextBox;
                    tbDiscount.KeyPress += new KeyPressEventHandler(CellDiscount_KeyPress);
                }
                else if (curCol == dataGridViewBillGeneration.Columns["GSTrate"].Index || curCol == dataGridViewBillGeneration.Columns["GSTCal"].Index)
                {
                }
                else
                {
                    // Field1Label holds a column name and must name an existing grid column;
                    // Columns[...] would otherwise return null and reading Index throws, which the
                    // catch reports.
                    if (Field1Label != string.Empty)
                    {
                        if (curCol == dataGridViewBillGeneration.Columns[Field1Label].Index)
                        {
                            // The Field1 column gets the numeric filter only when unit-quantity or
                            // free-quantity calculation is switched on; otherwise it gets no
                            // filter.
                            if (DataAccessClass.UnitQtyCalculation == "True" || DataAccessClass.FreeQtyCalculation == "True")
                            {
                                tbGrdFld1 = e.Control as TextBox;
                                tbGrdFld1.KeyPress += new KeyPressEventHandler(KeyPress_For_Float);
                            }
                        }
                        else
                        {
                            // Every column not handled above (for example ItemDesc or SHeight)
                            // gets apostrophe blocking and the text-changed helper when a Field1
                            // label is configured.
                            tbGrdFld1 = e.Control as TextBox;
                            tbGrdFld1.KeyPress += new KeyPressEventHandler(Field1Label_KeyPress);
                            tbGrdFld1.TextChanged += new EventHandler(Cell_TextChanged);
                        }
                    }
                    else
                    {
                        // Without a Field1 label, the remaining columns turn autocomplete off, so
                        // suggestions from an earlier item, unit or HSN edit do not carry over on
                        // the reused TextBox.
                        TextBox txt2 = e.Control as TextBox;
                        if (txt2 != null)
                        {
                            txt2.AutoCompleteMode = AutoCompleteMode.None;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Logs the exception through the data-access layer before showing only its
                // message, unlike the add* methods, which show the full exception text.
                DataAccessClass.SendExcepToDB(ex);
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Blocks the apostrophe in Field1 and other configurable cells; Handled is cleared first
        /// so any other key is accepted.
        /// </summary>
        private void Field1Label_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = false;
            if (e.KeyChar == 39)
            {
                e.Handled = true;
            }
        }
        /// <summary>
        /// Blocks the apostrophe in item name cells while allowing all other keys.
        /// </summary>
        private void ColItemName_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = false;
            if (e.KeyChar == 39)
            {
                e.Handled = true;
            }
        }
        /// <summary>
        /// Allows control characters, digits and '.', with no limit on how many points are typed,
        /// so "1.2.3" passes this filter, unlike CellQty_KeyPress.
        /// </summary>
        public void ColSize_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!Char.IsControl(e.KeyChar) && !Char.IsDigit(e.KeyChar) && e.KeyChar != '.')
            {
                e.Handled = true;
            }
        }
        /// <summary>
        /// Applies the same rule as ColSize_KeyPress: control keys, digits and any number of
        /// decimal points are accepted, and everything else is discarded.
        /// </summary>
        public void Discount_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!Char.IsControl(e.KeyChar) && !Char.IsDigit(e.KeyChar) && e.KeyChar != '.')
            {
                e.Handled = true;
            }
        }
    }
}
