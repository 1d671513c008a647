/*
 * Provides the key filters and autocomplete lists for editing a bill in a form with two grids. The
 * constructor builds the controls only when the data layer reports the financial year as active;
 * otherwise it just shows the allowed year range. Each time a cell of dataGridViewBillGeneration
 * enters edit mode, dataGridViewBillGeneration_EditingControlShowing removes every handler this
 * form might have attached to the grid's editing TextBox. It then attaches the filter for that
 * column and, for item name, unit and HSN columns, an autocomplete list read from active
 * ProductDtls rows. The tbQty, tbPrice, tbDiscount, tbCell and tbGrdFld1 fields are set there and
 * read by the matching KeyPress handlers, so each handler depends on that setup having run for its
 * column.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using EnCryptDecrypt;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using CrystalDecisions.Windows.Forms;
using CrystalDecisions.ReportSource;
using System.Linq.Expressions;
using System.Drawing.Printing;
using System.Runtime.InteropServices.ComTypes;

namespace MelraRia
{
    public partial class BillEdit : Form
    {
        #region Properties

        public bool IsMsg = false;
        string itemName;
        /// <summary>
        /// One data-access instance per form, used for the autocomplete queries, grid font sizing
        /// and the shared key and text filters.
        /// </summary>
        private DataAccessLayer.DataAccessClass objdal = new DataAccessLayer.DataAccessClass();
        private CommonUtility objCU = new CommonUtility();

        /// <summary>
        /// Shared with addItems, which clears this table and then replaces it with each new
        /// item-name query result.
        /// </summary>
        private DataTable dt = new DataTable();
        DataTable dtBill = new DataTable();

        String billNo = "";
        string PriceCalculation = " PricePerUnit ";
        string str = string.Empty;

        ReportDocument rd = new ReportDocument();
        private string pnlName = string.Empty;
        private string GstQry = string.Empty, TableName = String.Empty;

        private String reportPath = "";
        private string EditableAmtFlag = "False";

        private String stockValue = "";
        private String RoundOff = "0";
        private String cellDisper = "0";
        public string BillFormat = "false";

        public string VoucherFlag = "False";

        public string ExtraField = "";
        public string ExtraFieldValue = "";
        TextBox txtDynamicRemark;
        Label lblDynamicRemark;

        public string Field1Label = "";
        public string Field2Label = "";
        public string Field3Label = "";
        public string Field4Label = "";
        public string Field5Label = "";
        public string Field6Label = "";

        string ProductDesc, ProdField1Value, ProdField2Value, ProdField3Value, ProdField4Value, ProdField5Value, ProdField6Value;
        double Advance;
        int i = 1;
        String CustomRoundOff = "";
        String BillId = "";

        string query;
        public string ItemDescr = "";
        string ItemRateGstCalculation = "";
        string CustType = "";
        string Billdate = "";
        string vehicleName = "";
        string PaymentModeBE = "";
        public string enddate = "";

        DialogResult result;
        DialogResult result2;

        DataTable dtForLinq = new DataTable();

        #region Global Variables
        /// <summary>
        /// Static, so these values are shared by every BillEdit instance rather than held per form.
        /// </summary>
        public static string BillEditFlag, InvoiceNo;
        public static int CustomerId;
        public string Operator1 = "";
        public string Operator2 = "";

        string paymode = "";
        string CustId = "", NewCustID = "";
        string billno, hsn, UOM, productname, gstrate;
        double rate = 0;
        double creditRate = 0, stk = 0, total = 0, RatefromPurchaseProduct = 0, totPurProd;
        double profitLoss = 0;
        double Minqty = 0, mindis = 0, maxdis = 0, minprice = 0, maxprice = 0, WPrice = 0;
        double subtotalvalue = 0;
        string companyName;
        public string FYearId = null;
        public string UserId;
        public string CustTypeRateAmt = null;
        int screenWidth;
        /// <summary>
        /// Editing TextBoxes captured in dataGridViewBillGeneration_EditingControlShowing; the
        /// KeyPress handlers read the current text from these, not from sender.
        /// </summary>
        TextBox tbQty, tbPrice, tbDiscount, tbCell, tbGrdFld1;
        double finalbillAmt, PrePaidAmtFromBEdit = 0,returingAtm,disAmt;
        private bool CancelDialogClicked = false;
        double returningAmt = 0, drAmt;
        string SaleId = "";

        #endregion

        /// <summary>
        /// Escape closes the form, but the key is still passed to the base handler and its return
        /// value is used, so normal command-key processing continues.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Escape)
            {
                this.Close();
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        #endregion

        #region Constructor
        public BillEdit()
        {
            // The flag is compared as the exact string "True"; any other value, including a
            // different casing, takes the message branch.
            if (DataAccessLayer.DataAccessClass._IsActive == "True") { 

            // When the flag is not "True" this never runs, so the grids and other designer
            // controls are not created for that instance.
            InitializeComponent();

            // For Responsive change - Gridview font-size change
            objdal.SetGridViewFontSize(dataGridViewBillDetails);
            // These font calls run only after InitializeComponent has built the grids.
            objdal.SetGridViewFontSize(dataGridViewBillGeneration);
            }
            else
            {
                // The message is built from only the year parts of the data layer's start and end
                // dates.
                MessageBox.Show("You can only view reports in " + DataAccessLayer.DataAccessClass._startdt.Year.ToString() + " - " + DataAccessLayer.DataAccessClass._enddt.Year.ToString() + "  financial year.");
            }
        }
        #endregion

        #region Auto-Complete Method

        /// <summary>
        /// Runs the query with param inserted as the selected column and adds each row's Itemname
        /// value to col; param must therefore produce a column readable under that name, as the
        /// "itemname" call does.
        /// </summary>
        public void addItems(AutoCompleteStringCollection col, TextBox autoText, string param)
        {
            try
            {
                dt.Clear();

                // Only rows with flag 'A' are read; there is no DISTINCT, so a repeated item name
                // is added once per row.
                dt = objdal.GetDataTable("Select " + param + " from ProductDtls where flag='A'");

                List<string> _plist = new List<string>(dt.Rows.Count);


                foreach (DataRow dr in dt.Rows)
                {
                    // A null database value fails the string cast; the catch then shows the
                    // exception, and names added before that row stay in col.
                    col.Add((string)dr["Itemname"]);
                }
            }
            catch (Exception er)
            {
                MessageBox.Show(er.ToString());
            }
        }

        /// <summary>
        /// Same pattern as addItems, but DISTINCT makes each HSN value appear once, and values are
        /// read from the "hsn" column.
        /// </summary>
        public void addHsn(AutoCompleteStringCollection col, TextBox autoHsn, string param)
        {
            try
            {
                DataTable dtValues = objdal.GetDataTable("Select DISTINCT " + param + " from ProductDtls where flag='A'");
                List<string> _plist1 = new List<string>(dtValues.Rows.Count);
                foreach (DataRow dr1 in dtValues.Rows)
                {
                    col.Add((string)dr1["hsn"]);
                }
            }
            catch (Exception er1)
            {
                MessageBox.Show(er1.ToString());
            }
        }

        /// <summary>
        /// Allows digits, backspace (8) and at most one '.', which may not be the first character.
        /// For example, with "12.5" already typed, IndexOf('.') returns 2, so a second '.' is
        /// rejected; with empty text a leading '.' is rejected.
        /// </summary>
        private void CellQty_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (tbQty.Text.Length == 0 && e.KeyChar == '.')
            {
                e.Handled = true;
            }
            // Each check only sets Handled to true and none resets it, so a key blocked by any one
            // check stays blocked.
            if (!Char.IsDigit(e.KeyChar) && e.KeyChar != 8 && e.KeyChar != '.')
            {
                e.Handled = true;
            }
            if (e.KeyChar == '.' && tbQty.Text.IndexOf('.') > -1)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Same digit-and-single-point rule as the quantity cell, applied to the text in tbPrice.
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
        /// Same digit-and-single-point rule, applied to the text in tbDiscount.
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
        /// Handled is reset to false first, so only the apostrophe (char 39) is swallowed and every
        /// other key reaches the cell.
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
        /// Fills col with the distinct uom values of active products; values are read from the
        /// "uom" column regardless of param.
        /// </summary>
        public void addUom(AutoCompleteStringCollection col, TextBox autoUom, string param)
        {
            try
            {

                DataTable dtValues = objdal.GetDataTable("Select DISTINCT " + param + " from ProductDtls where flag='A'");

                List<string> _plist1 = new List<string>(dtValues.Rows.Count);

                foreach (DataRow dr1 in dtValues.Rows)
                {
                    col.Add((string)dr1["uom"]);
                }
            }
            catch (Exception er1)
            {
                MessageBox.Show(er1.ToString());
            }
        }
        /// <summary>
        /// Same apostrophe-only block as the unit cell, used for the HSN column.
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
        /// The actual float rule lives in the data-access helper; this wrapper exists so it can be
        /// added and removed as a named handler.
        /// </summary>
        private void KeyPress_For_Float(object sender, KeyPressEventArgs e)
        {
            objdal.KeyPress_For_Float_Value(sender, e);
        }

        /// <summary>
        /// Delegates the single-quote restriction to the data-access helper.
        /// </summary>
        private void KeyPressForSingleQuote(object sender, KeyPressEventArgs e)
        {
            objdal.KeyPressForSingleQuoteRestriction(sender, e);
        }


        private void Cell_TextChanged(object sender, EventArgs e)
        {
            // code to put value as zero if no value there
            objdal.TextChangedPutZeroIfEmpty(sender, e);
        }

        /// <summary>
        /// The grid reuses one editing control across cells, so handlers from a previous column
        /// would otherwise remain attached and pile up on each edit. The block removes them all
        /// first; removing a handler that was never attached does nothing.
        /// </summary>
        public void dataGridViewBillGeneration_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            try
            {
                // CurrentCell is the cell entering edit mode, so its column decides which filter
                // is attached below.
                int currentcolumn = dataGridViewBillGeneration.CurrentCell.ColumnIndex;
                TextBox editBox = e.Control as TextBox;
                if (editBox != null)
                {
                    editBox.KeyPress -= new KeyPressEventHandler(ColItemName_KeyPress);
                    editBox.KeyPress -= new KeyPressEventHandler(Uom_KeyPress);
                    editBox.KeyPress -= new KeyPressEventHandler(Hsn_KeyPress);
                    editBox.KeyPress -= new KeyPressEventHandler(CellPrice_KeyPress);
                    editBox.KeyPress -= new KeyPressEventHandler(CellQty_KeyPress);
                    editBox.KeyPress -= new KeyPressEventHandler(KeyPress_For_Float);
                    editBox.KeyPress -= new KeyPressEventHandler(CellDiscount_KeyPress);
                    editBox.KeyPress -= new KeyPressEventHandler(Field1Label_KeyPress);
                    editBox.TextChanged -= new EventHandler(Cell_TextChanged);
                }
                // A column name missing from the grid makes Columns[...] null, and the resulting
                // exception is handled by the catch at the end.
                if (currentcolumn == dataGridViewBillGeneration.Columns["ItemName"].Index)
                {
                    TextBox autoCompleteTextBox = e.Control as TextBox;
                    if (autoCompleteTextBox != null)
                    {
                        autoCompleteTextBox.KeyPress += new KeyPressEventHandler(ColItemName_KeyPress);
                        autoCompleteTextBox.AutoCompleteMode = AutoCompleteMode.Suggest;
                        autoCompleteTextBox.AutoCompleteSource = AutoCompleteSource.CustomSource;
                        // A new collection is built on every edit, so each edit of these columns
                        // queries the database again and reflects the current product list.
                        AutoCompleteStringCollection col = new AutoCompleteStringCollection();
                        addItems(col, autoCompleteTextBox, "itemname");
                        autoCompleteTextBox.AutoCompleteCustomSource = col;
                    }
                }
                else if (currentcolumn == dataGridViewBillGeneration.Columns["unit"].Index)
                {
                    TextBox autotextuom = e.Control as TextBox;
                    if (autotextuom != null)
                    {
                        autotextuom.KeyPress += new KeyPressEventHandler(Uom_KeyPress);
                        autotextuom.AutoCompleteMode = AutoCompleteMode.Suggest;
                        autotextuom.AutoCompleteSource = AutoCompleteSource.CustomSource;
                        AutoCompleteStringCollection col2uom = new AutoCompleteStringCollection();
                        addUom(col2uom, autotextuom, "uom");
                        autotextuom.AutoCompleteCustomSource = col2uom;
                    }
                }
                else if (currentcolumn == dataGridViewBillGeneration.Columns["HSNcode"].Index)
                {
                    TextBox autotexthsn = e.Control as TextBox;
                    if (autotexthsn != null)
                    {
                        autotexthsn.KeyPress += new KeyPressEventHandler(Hsn_KeyPress);
                        autotexthsn.AutoCompleteMode = AutoCompleteMode.Suggest;
                        autotexthsn.AutoCompleteSource = AutoCompleteSource.CustomSource;
                        AutoCompleteStringCollection col2hsn = new AutoCompleteStringCollection();
                        addHsn(col2hsn, autotexthsn, "hsn");
                        autotexthsn.AutoCompleteCustomSource = col2hsn;
                    }
                }

                else if (currentcolumn == dataGridViewBillGeneration.Columns["Price"].Index)
                {
                    // The cast gives null if the control is not a TextBox; the following += would
                    // then throw, and the catch handles it.
                    tbPrice = e.Control as TextBox;
                    tbPrice.KeyPress += new KeyPressEventHandler(CellPrice_KeyPress);
                }

                else if (currentcolumn == dataGridViewBillGeneration.Columns["Qty"].Index)
                {
                    tbQty = e.Control as TextBox;
                    tbQty.KeyPress += new KeyPressEventHandler(CellQty_KeyPress);
                }
                else if (currentcolumn == dataGridViewBillGeneration.Columns["CellDisPercent"].Index)
                {
                    tbCell = e.Control as TextBox;
                    tbCell.KeyPress += new KeyPressEventHandler(KeyPress_For_Float);
                    tbCell.TextChanged += new EventHandler(Cell_TextChanged);
                }
                else if (currentcolumn == dataGridViewBillGeneration.Columns["Discount"].Index)
                {
                    tbDiscount = e.Control as TextBox;
                    tbDiscount.KeyPress += new KeyPressEventHandler(CellDiscount_KeyPress);
                }
                else if ((currentcolumn == dataGridViewBillGeneration.Columns["GSTrate"].Index) || (currentcolumn == dataGridViewBillGeneration.Columns["GSTCal"].Index))
                {
                }
                else if (Field1Label != string.Empty)
                {
                    // This branch is reached only when Field1Label is set and the column matched
                    // none of the earlier names. The Field1 column gets the float filter only when
                    // unit-quantity or free-quantity calculation is "True"; otherwise it gets no
                    // handler at all.
                    if (currentcolumn == dataGridViewBillGeneration.Columns[Field1Label].Index)
                    {
                        if ((DataAccessLayer.DataAccessClass.UnitQtyCalculation == "True") || (DataAccessLayer.DataAccessClass.FreeQtyCalculation == "True"))
                        {
                            tbGrdFld1 = e.Control as TextBox;
                            tbGrdFld1.KeyPress += new KeyPressEventHandler(KeyPress_For_Float);
                        }
                    }
                    else
                    {
                        // Every other column not named above receives the apostrophe block and the
                        // zero-if-empty text handler. Because of this, the final else only runs
                        // when Field1Label is empty.
                        tbGrdFld1 = e.Control as TextBox;
                        tbGrdFld1.KeyPress += new KeyPressEventHandler(Field1Label_KeyPress);
                        tbGrdFld1.TextChanged += new EventHandler(Cell_TextChanged);
                    }
                }
                else
                {
                    var autoCompleteTextBox = e.Control as TextBox;
                    if (autoCompleteTextBox != null)
                    {
                        // Turns suggestions off because the reused editing box may still carry the
                        // suggest mode set during an earlier item, unit or HSN edit.
                        autoCompleteTextBox.AutoCompleteMode = AutoCompleteMode.None;
                    }
                }
            }
            catch (Exception ex)
            {
                // The exception is logged through the data layer before the message is shown, so
                // the edit continues without the filter for this cell.
                DataAccessLayer.DataAccessClass.SendExcepToDB(ex);
                MessageBox.Show(ex.Message);
            }
        }

        private void Field1Label_KeyPress(object sender, KeyPressEventArgs e)
        {
            // apply this only on text fields
            e.Handled = false;
            // Only the apostrophe (char 39) is blocked; all other characters pass because Handled
            // was reset to false above.
            if (e.KeyChar == 39)
            {
                e.Handled = true;
            }
        }

        private void ColItemName_KeyPress(object sender, KeyPressEventArgs e)
        {
            // apply this only on text fields
            e.Handled = false;
            // Same apostrophe-only block, attached while editing the ItemName column.
            if (e.KeyChar == 39)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Allows control keys, digits and '.' (46). Unlike the cell handlers above, it does not
        /// check for an existing point, so "1.2.3" can be typed.
        /// </summary>
        public void ColSize_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!Char.IsControl(e.KeyChar) && !Char.IsDigit(e.KeyChar) && e.KeyChar != 46)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Same rule as ColSize_KeyPress: control keys, digits and any number of '.' characters
        /// pass, and everything else is blocked.
        /// </summary>
        public void Discount_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!Char.IsControl(e.KeyChar) && !Char.IsDigit(e.KeyChar) && e.KeyChar != 46)
            {
                e.Handled = true;
            }
        }

        #endregion
    }
}
