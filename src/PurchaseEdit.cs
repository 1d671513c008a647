/*
 * Backs a Windows Forms screen with an editable item grid, whose cells get per-column input rules
 * and suggestion lists each time one starts editing. When the grid hands out its editing control,
 * the editing handler first detaches every key and text handler it may have attached before, then
 * attaches the ones for the current column and, for name-like columns, fills a fresh suggestion
 * collection from a database query run through objdal. The key handlers either limit input to one
 * decimal number or block the apostrophe, and the zero-fill handlers turn an emptied cell back
 * into "0". The shared DataTable dt and fields such as tbQty and tbPrice are overwritten by these
 * steps, so they reflect only the most recent edit. Escape closes the form from any control.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Drawing.Imaging;

using System.Drawing.Printing;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;



using System.Security.Cryptography;
using System.Xml.XPath;
using System.IO.Compression;
using System.Xml.Xsl;


namespace MelraRia
{
    public partial class PurchaseEdit : Form
    {


        /// <summary>
        /// Runs each lookup query of the suggestion loaders and supplies the shared key-filter and
        /// zero-fill helpers that the wrapper handlers below forward to.
        /// </summary>
        DataAccessLayer.DataAccessClass objdal = new DataAccessLayer.DataAccessClass();
        CommonUtility objCU = new CommonUtility();
        /// <summary>
        /// Shared scratch table: addItems, addItemLocation, addProComName and addProGroupName each
        /// clear it and then replace it with their own query result, so after a cell edit it holds
        /// only the rows of the last lookup that ran. addUom, addHsn and addUomWH use a local table
        /// of the same name and leave this field alone.
        /// </summary>
        DataTable dt = new DataTable();

        string billNo = "";

        DataTable dtForLinq = new DataTable();
        List<string> affectedPurchaseItems = new List<string>();

        CrystalDecisions.CrystalReports.Engine.ReportDocument rd =
                                   new CrystalDecisions.CrystalReports.Engine.ReportDocument();
        string pnlName = "";
        string StoreID = "";
        string str = "";
        string PurchaseProductTbl = "PurchaseProduct";
        string PurchaseProductDtlsTbl = "PurchaseProductDtls";
        string ProductDtlsTbl = "ProductDtls";
        string DayBookTbl = "DayBook";
        string PurReceiptDtlsTbl = "PurReceiptDtls";
        string strQry = "";
        string strSetProName = "";
        string Item = "";
        string MrpCalculation = " MRP ";
        string SalePriceCalculation = " SalePrice ";
        string RateType = "";
        string ProductTypeRate = "";
        string cellDisper = "";
        string User = "";
        /// <summary>
        /// Labels of up to six optional fields; when Field1Label is set it must also be the Name of
        /// a grid column, because the editing handler looks that column up by this text.
        /// </summary>
        string Field1Label = "";
        string Field2Label = "";
        string Field3Label = "";
        string Field4Label = "";
        string Field5Label = "";
        string Field6Label = "";
        string Field1LabelValue = "";
        string Field2LabelValue = "";
        string Field3LabelValue = "";
        string Field4LabelValue = "";
        string ExtraField = "";
        string ExtraFieldValue = "";
        string Field5LabelValue = "";
        string Field6LabelValue = "";
        /// <summary>
        /// Compared with the exact text "True" when the Field1 column starts editing; any other
        /// value, including "true", gives that column Field1Label_KeyPress instead of the decimal
        /// filter.
        /// </summary>
        string FreeQtyCalculation = "";
        string LPPrice = "";
        string CalculationByUnitSize = "";
        string ProductDiscountCalculationByRateOrAmt = "";
        string CalculationByWholesaleUnit = "";
        string OnlyDisplayWholesaleUnit = "";
        string ProductRateGst = "";
        string ProductWiseInclusiveandExclusiveGstCalculation = "";
        string BillDiscount = "";
        string GstCalculation = "";
        string ShowStock = "";
        string ShowHsn = "";
        string ShowDiscount = "";
        string ShowUom = "";
        string ShowItemLocation = "";
        string ShowComName = "";
        string ShowGrpName = "";
        string ShowProductDesc = "";
        string ShowMrp = "";
        string ShowSalePrice = "";
        string ShowBarcode = "";
        string PPId = "";
        string PurRcpId = "";

        string UserName = "";
        string Date = "";
        string PaidAmount = "";
        string StateType = "";
        string ItemRateGstCalculation = "ExcludedGst";
        string maxid;
        string VoucherNo = "";
        string GstType = "";
        string PaymentModeBE = "";
        string FunAccess = "";
        string FunctionName = "";

        string GSTFlag = "";

        string GstQry = "";
        string GStock = "";
        string itemName;
        double Advance;



        double drAmt;
        string NQry = "";
        string ApproveType = "";


        DialogResult result;


        private int srCount = 1;
        private int newBarcode = 10001;
        private int count = 1;
        private int countComID = 1;

        public bool IsMsg;

        public ComboBox combo;


        /// <summary>
        /// The grid fields have no initializer, so InitializeComponent has to run before either
        /// grid gets its font size.
        /// </summary>
        public PurchaseEdit()
        {
            InitializeComponent();
            objdal.SetGridViewFontSize(dataGridViewBillDetails);
            objdal.SetGridViewFontSize(dataGridViewBillGeneration);
        }

        /// <summary>
        /// Builds item-name suggestions from two queries: active ProductDtls rows with RwId 0, then
        /// every RawMaterial row, selecting the columns named by param from each.
        /// </summary>
        public void addItems(AutoCompleteStringCollection col, TextBox autoText, string param)
        {
            try
            {
                // Clears the rows of the table dt currently points to before the field is switched
                // to the new result, so any other reference to that old table sees it emptied.
                dt.Clear();
                dt = objdal.GetDataTable("Select " + param + " from ProductDtls where RwId=0  and Flag='A'");
                DataTable dt1 = objdal.GetDataTable("Select " + param + " from RawMaterial");
                // Merge adds the raw-material rows to the product rows, so the suggestions cover
                // both sources; param must name a column present in both queries for them to land
                // under one column.
                dt.Merge(dt1);
                List<string> list = new List<string>(dt.Rows.Count);
                foreach (DataRow row in dt.Rows)
                {
                    // The row is read by "Itemname" whatever param says; the caller passes
                    // "itemname", which still matches because DataTable column lookup ignores
                    // case. A DBNull name fails the cast, and the catch reports it with the names
                    // added so far left in col.
                    col.Add((string)row["Itemname"]);
                }
            }
            catch (Exception ex)
            {
                DataAccessLayer.DataAccessClass.SendExcepToDB(ex);
                MessageBox.Show(ex.ToString());
            }

        }

        /// <summary>
        /// Editing controls captured by the editing handler for their columns; the grid reuses one
        /// TextBox across text cells, so these fields can all point to the same control and reflect
        /// only the latest edit of their column.
        /// </summary>
        TextBox tbQty;
        TextBox tbPrice;
        TextBox tbDiscount;


        TextBox tbStock;
        TextBox tbSellPrice;
        TextBox tbCell;
        TextBox tbGrdFld1;

        string PrevAdvance = "0";
        string pid;
        string purrecid;


        string hsn;
        string UOM;
        string GSTrat;
        string UomId;
        double rate;
        double stk;
        double dis;
        double total;
        double MRPrice;
        double UNITSIZE;
        string ProdField1Value;
        string ProdField2Value;
        string ProdField3Value;
        string ProdField4Value;
        string ProdField5Value;
        string ProdField6Value;
        string FYearId;
        string UserId;

        int ColStockWidth;

        int screenWidth;
        double finalbillAmt;

        double PrePaidAmtFromBEdit;

        double returingAtm;
        double PendingAmt;
        double subtotalg;
        string SRN;
        string barcode;
        bool isContainAnyRows;
        string NewCustID;
        double disAmt;

        void CellStock_KeyPress(object sender, KeyPressEventArgs e)
        {


            // A leading '.' is refused: with empty text a typed '.' is dropped. The check uses
            // text length, not caret position, so with "5" a '.' typed before the 5 still gets
            // through.
            if (tbStock.Text.Length == 0 && e.KeyChar == '.')
            { e.Handled = true; }

            // Only digits, backspace (char 8) and '.' pass; letters, minus and other control
            // characters are dropped.
            if (!char.IsDigit(e.KeyChar) && e.KeyChar != 8 && e.KeyChar != '.')
            { e.Handled = true; }

            // A second '.' is refused: with "12.5" another '.' is dropped, while with "12" it is
            // accepted, giving "12.".
            if (e.KeyChar == '.' && tbStock.Text.IndexOf('.') > -1)
            { e.Handled = true; }
        }
        private string PurId;

        /// <summary>
        /// Puts "0" back when the stock cell is emptied and selects it, so the next digit typed
        /// replaces the zero instead of following it (typing 7 gives "7", not "07"). Setting Text
        /// raises TextChanged again, but the text is then "0", so the second call does nothing.
        /// </summary>
        private void tbStock_TextChanged(object sender, EventArgs e)
        {
            if (tbStock.Text == string.Empty)
            {
                tbStock.Text = "0";
                tbStock.SelectAll();
            }
        }
        /// <summary>
        /// Same zero-fill rule as tbStock_TextChanged, applied to tbDiscount.
        /// </summary>
        private void tbDiscount_TextChanged(object sender, EventArgs e)
        {
            if (tbDiscount.Text == string.Empty)
            {
                tbDiscount.Text = "0";
                tbDiscount.SelectAll();
            }
        }
        /// <summary>
        /// Quantity cell filter with the same three rules as CellStock_KeyPress: digits, backspace
        /// and one '.' that may not come first.
        /// </summary>
        void CellQty_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (tbQty.Text.Length == 0 && e.KeyChar == '.')
            { e.Handled = true; }

            if (!char.IsDigit(e.KeyChar) && e.KeyChar != 8 && e.KeyChar != '.')
            { e.Handled = true; }

            if (e.KeyChar == '.' && tbQty.Text.IndexOf('.') > -1)
            { e.Handled = true; }
        }
        /// <summary>
        /// Price cell filter, identical in its rules to CellQty_KeyPress.
        /// </summary>
        void CellPrice_KeyPress(object sender, KeyPressEventArgs e)
        {


            if (tbPrice.Text.Length == 0 && e.KeyChar == '.')
            { e.Handled = true; }

            if (!char.IsDigit(e.KeyChar) && e.KeyChar != 8 && e.KeyChar != '.')
            { e.Handled = true; }

            if (e.KeyChar == '.' && tbPrice.Text.IndexOf('.') > -1)
            { e.Handled = true; }
        }



        /// <summary>
        /// Discount cell filter with the same rules; it reads tbDiscount's text, so it relies on
        /// that field pointing at the control being typed in.
        /// </summary>
        void CellDiscount_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (tbDiscount.Text.Length == 0 && e.KeyChar == '.')
            { e.Handled = true; }

            if (!char.IsDigit(e.KeyChar) && e.KeyChar != 8 && e.KeyChar != '.')
            { e.Handled = true; }

            if (e.KeyChar == '.' && tbDiscount.Text.IndexOf('.') > -1)
            {
                e.Handled = true;
            }
        }
        void Uom_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Setting Handled to false first also clears a true left by a handler that ran earlier
            // on the same key press; only the apostrophe is then blocked.
            e.Handled = false;


            if (e.KeyChar == '\'')
            { e.Handled = true; }



        }

        /// <summary>
        /// Apostrophe blocker for the HSN cell, same rule as Uom_KeyPress.
        /// </summary>
        void Hsn_KeyPress(object sender, KeyPressEventArgs e)
        {

            e.Handled = false;


            if (e.KeyChar == '\'')
            { e.Handled = true; }

        }

        /// <summary>
        /// Fills col with the distinct values of the param column from ProductDtls rows flagged
        /// 'A'. Each row is read back through the column "uom", so param must produce a column of
        /// that name (case aside); a DBNull value fails the cast and stops loading, leaving the
        /// earlier entries in col.
        /// </summary>
        public void addUom(AutoCompleteStringCollection col, TextBox autoUom, string param)
        {
            try
            {
                DataTable dt = objdal.GetDataTable("Select DISTINCT " + param + " from ProductDtls where flag='A'");

                List<string> list = new List<string>(dt.Rows.Count);
                foreach (DataRow row in dt.Rows)
                {
                    col.Add((string)row["uom"]);

                }

            }
            catch (Exception ex)
            {
                DataAccessLayer.DataAccessClass.SendExcepToDB(ex);
                MessageBox.Show(ex.ToString());
            }


        }

        /// <summary>
        /// Same pattern as addUom for HSN codes: distinct values from active ProductDtls rows, read
        /// back through the column "hsn".
        /// </summary>
        public void addHsn(AutoCompleteStringCollection col, TextBox autoHsn, string param)
        {
            try
            {
                DataTable dt = objdal.GetDataTable("Select DISTINCT " + param + " from ProductDtls where flag='A'");

                List<string> list = new List<string>(dt.Rows.Count);
                foreach (DataRow row in dt.Rows)
                {
                    col.Add((string)row["hsn"]);

                }

            }
            catch (Exception ex)
            {
                DataAccessLayer.DataAccessClass.SendExcepToDB(ex);
                MessageBox.Show(ex.ToString());
            }


        }


        /// <summary>
        /// Named wrapper around the shared helper; a named instance method lets the editing handler
        /// detach it with a new delegate, because delegate removal matches by method and target.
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
        /// Forwards to TextChangedPutZeroIfEmpty; attached to the CellDisPercent and GSTrate cells
        /// and detached again at the start of the next edit.
        /// </summary>
        void Cell_TextChanged(object sender, EventArgs e)
        {
            objdal.TextChangedPutZeroIfEmpty(sender, e);
        }
        /// <summary>
        /// Runs each time a grid cell goes into edit mode and wires handlers to the editing control
        /// for that column. The grid reuses the same TextBox between cells, so the key filters and
        /// zero-filling TextChanged handlers of an earlier edit are removed first.
        /// </summary>
        public void dataGridViewBillGeneration_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            try
            {

                // The column starting to edit decides which branch below wires the control.
                int columnIndex = dataGridViewBillGeneration.CurrentCell.ColumnIndex;
                // Text cells hand out a TextBox; combo-box columns hand out a ComboBox editing
                // control, so autoname is null for them and the detach step is skipped.
                TextBox autoname = e.Control as TextBox;
                if (autoname != null)
                {
                    // Detaching first keeps handlers from piling up on the reused TextBox: without
                    // it a cell edited after Qty would still run CellQty_KeyPress, and each
                    // ItemName edit would add one more ColItemName_KeyPress. Removing a handler
                    // that is not attached does nothing.
                    autoname.KeyPress -= new KeyPressEventHandler(ColItemName_KeyPress);
                    autoname.KeyPress -= new KeyPressEventHandler(Hsn_KeyPress);
                    autoname.KeyPress -= new KeyPressEventHandler(CellPrice_KeyPress);
                    autoname.KeyPress -= new KeyPressEventHandler(CellStock_KeyPress);
                    autoname.KeyPress -= new KeyPressEventHandler(Uom_KeyPress);
                    autoname.KeyPress -= new KeyPressEventHandler(CellQty_KeyPress);
                    autoname.KeyPress -= new KeyPressEventHandler(KeyPress_For_Float);
                    autoname.KeyPress -= new KeyPressEventHandler(SellPrice_KeyPress);
                    autoname.KeyPress -= new KeyPressEventHandler(ColItemDesc_KeyPress);
                    autoname.KeyPress -= new KeyPressEventHandler(ColProComName_KeyPress);
                    autoname.KeyPress -= new KeyPressEventHandler(ColProGroupName_KeyPress);
                    autoname.KeyPress -= new KeyPressEventHandler(ColItemLocation_KeyPress);
                    autoname.KeyPress -= new KeyPressEventHandler(Field1Label_KeyPress);
                    autoname.TextChanged -= new EventHandler(tbStock_TextChanged);
                    autoname.TextChanged -= new EventHandler(Cell_TextChanged);
                }

                // Each test looks a column up by its Name; a name missing from the grid makes
                // Columns[...] return null and .Index throw, which the catch turns into a message
                // box, leaving the control without new handlers. Tests run in order and the first
                // match wins.
                if (columnIndex == dataGridViewBillGeneration.Columns["ItemName"].Index)
                {
                    if (autoname != null)
                    {
                        autoname.KeyPress += new KeyPressEventHandler(ColItemName_KeyPress);
                        autoname.AutoCompleteMode = AutoCompleteMode.Suggest;
                        autoname.AutoCompleteSource = AutoCompleteSource.CustomSource;
                        // A new collection is built on every edit of this column, so items added
                        // to the database since the last edit appear, at the cost of two queries
                        // per edit.
                        AutoCompleteStringCollection col = new AutoCompleteStringCollection();
                        addItems(col, autoname, "itemname");
                        autoname.AutoCompleteCustomSource = col;

                    }



                }
                else if (columnIndex == dataGridViewBillGeneration.Columns["HSNcode"].Index)
                {
                    TextBox autohsn = e.Control as TextBox;
                    if (autohsn != null)
                    {
                        autohsn.KeyPress += new KeyPressEventHandler(Hsn_KeyPress);
                        autohsn.AutoCompleteMode = AutoCompleteMode.Suggest;
                        autohsn.AutoCompleteSource = AutoCompleteSource.CustomSource;
                        AutoCompleteStringCollection col = new AutoCompleteStringCollection();
                        addHsn(col, autohsn, "hsn");
                        autohsn.AutoCompleteCustomSource = col;

                    }


                }
                else if (columnIndex == dataGridViewBillGeneration.Columns["Price"].Index)
                {
                    // Price gets the decimal filter only, with no zero-fill handler, so an emptied
                    // price cell stays empty.
                    tbPrice = e.Control as TextBox;
                    tbPrice.KeyPress += new KeyPressEventHandler(CellPrice_KeyPress);
                }
                else if (columnIndex == dataGridViewBillGeneration.Columns["Stock"].Index)
                {

                    // Stock gets both the decimal filter and the zero-fill handler, so clearing it
                    // puts "0" back.
                    tbStock = e.Control as TextBox;
                    tbStock.KeyPress += new KeyPressEventHandler(CellStock_KeyPress);
                    tbStock.TextChanged += new EventHandler(tbStock_TextChanged);

                }
                else if (columnIndex == dataGridViewBillGeneration.Columns["unit"].Index)
                {


                    TextBox autouom = e.Control as TextBox;
                    if (autouom != null)
                    {
                        autouom.KeyPress += new KeyPressEventHandler(Uom_KeyPress);
                        autouom.AutoCompleteMode = AutoCompleteMode.Suggest;
                        autouom.AutoCompleteSource = AutoCompleteSource.CustomSource;
                        AutoCompleteStringCollection col = new AutoCompleteStringCollection();
                        addUom(col, autouom, "uom");
                        autouom.AutoCompleteCustomSource = col;

                    }

                }
                else if (columnIndex == dataGridViewBillGeneration.Columns["Wholesaleunit"].Index)
                {


                    // Wholesale unit suggestions come from UnitMaster rather than ProductDtls, but
                    // the same apostrophe filter as the unit column applies.
                    TextBox autouomWH = e.Control as TextBox;
                    if (autouomWH != null)
                    {
                        autouomWH.KeyPress += new KeyPressEventHandler(Uom_KeyPress);
                        autouomWH.AutoCompleteMode = AutoCompleteMode.Suggest;
                        autouomWH.AutoCompleteSource = AutoCompleteSource.CustomSource;
                        AutoCompleteStringCollection col = new AutoCompleteStringCollection();
                        addUomWH(col, autouomWH, "WholesaleUnit");
                        autouomWH.AutoCompleteCustomSource = col;

                    }

                }

                else if (columnIndex == dataGridViewBillGeneration.Columns["Qty"].Index)
                {
                    tbQty = e.Control as TextBox;
                    tbQty.KeyPress += new KeyPressEventHandler(CellQty_KeyPress);
                }
                else if (columnIndex == dataGridViewBillGeneration.Columns["CellDisPercent"].Index)
                {
                    // CellDisPercent uses the shared float helper plus zero-fill; tbCell is shared
                    // with the GSTrate branch, so it holds whichever of the two was edited last.
                    tbCell = e.Control as TextBox;
                    tbCell.KeyPress += new KeyPressEventHandler(KeyPress_For_Float);
                    tbCell.TextChanged += new EventHandler(Cell_TextChanged);
                }
                else if (columnIndex == dataGridViewBillGeneration.Columns["Discount"].Index)
                {
                    // The Discount column gets the same key handler as ItemName, with no
                    // suggestion list.
                    autoname.KeyPress += new KeyPressEventHandler(ColItemName_KeyPress);
                }



                else if (columnIndex == dataGridViewBillGeneration.Columns["GSTrate"].Index)
                {
                    if (e.Control is TextBox)
                    {
                        tbCell = e.Control as TextBox;
                        tbCell.KeyPress += new KeyPressEventHandler(KeyPress_For_Float);
                        tbCell.TextChanged += new EventHandler(Cell_TextChanged);
                    }
                }

                else if (columnIndex == dataGridViewBillGeneration.Columns["sellprice"].Index)
                {
                    // sellprice and MRP share SellPrice_KeyPress and both store into tbSellPrice,
                    // so that field refers to whichever of the two was edited last.
                    tbSellPrice = e.Control as TextBox;
                    tbSellPrice.KeyPress += new KeyPressEventHandler(SellPrice_KeyPress);
                }
                else if (columnIndex == dataGridViewBillGeneration.Columns["MRP"].Index)
                {
                    tbSellPrice = e.Control as TextBox;
                    tbSellPrice.KeyPress += new KeyPressEventHandler(SellPrice_KeyPress);
                }

                else if (columnIndex == dataGridViewBillGeneration.Columns["ProDesc"].Index)
                {
                    TextBox autoText = e.Control as TextBox;
                    if (autoText != null)
                    {
                        autoText.KeyPress += new KeyPressEventHandler(ColItemDesc_KeyPress);
                        autoText.AutoCompleteMode = AutoCompleteMode.Suggest;
                        autoText.AutoCompleteSource = AutoCompleteSource.CustomSource;
                        AutoCompleteStringCollection col = new AutoCompleteStringCollection();
                        addItemsDesc(col, autoText, "ItemDesc");
                        autoText.AutoCompleteCustomSource = col;
                    }
                }
                else if (columnIndex == dataGridViewBillGeneration.Columns["ProComName"].Index)
                {
                    TextBox autoProComName = e.Control as TextBox;
                    if (autoProComName != null)
                    {
                        autoProComName.KeyPress += new KeyPressEventHandler(ColProComName_KeyPress);
                        autoProComName.AutoCompleteMode = AutoCompleteMode.Suggest;
                        autoProComName.AutoCompleteSource = AutoCompleteSource.CustomSource;
                        AutoCompleteStringCollection col = new AutoCompleteStringCollection();
                        addProComName(col, autoProComName, "ProComName");
                        autoProComName.AutoCompleteCustomSource = col;
                    }
                }
                else if (columnIndex == dataGridViewBillGeneration.Columns["ProGrpName"].Index)
                {
                    TextBox autoProGroup = e.Control as TextBox;
                    if (autoProGroup != null)
                    {
                        autoProGroup.KeyPress += new KeyPressEventHandler(ColProGroupName_KeyPress);
                        autoProGroup.AutoCompleteMode = AutoCompleteMode.Suggest;
                        autoProGroup.AutoCompleteSource = AutoCompleteSource.CustomSource;
                        AutoCompleteStringCollection col = new AutoCompleteStringCollection();
                        addProGroupName(col, autoProGroup, "ProGroupName");
                        autoProGroup.AutoCompleteCustomSource = col;
                    }
                }

                else if (columnIndex == dataGridViewBillGeneration.Columns["ItemLocation"].Index)
                {
                    // Location suggestions list every LocationAddress in RackMasterDtls, with no
                    // active-flag filter, unlike the company and group lists.
                    TextBox autoItemLocation = e.Control as TextBox;
                    if (autoItemLocation != null)
                    {
                        autoItemLocation.KeyPress += new KeyPressEventHandler(ColItemLocation_KeyPress);
                        autoItemLocation.AutoCompleteMode = AutoCompleteMode.Suggest;
                        autoItemLocation.AutoCompleteSource = AutoCompleteSource.CustomSource;
                        AutoCompleteStringCollection col = new AutoCompleteStringCollection();
                        addItemLocation(col, autoItemLocation, "LocationAddress");
                        autoItemLocation.AutoCompleteCustomSource = col;
                    }
                }

                else
                {
                    // Field1Label is matched only after every fixed column name; an empty label
                    // skips the lookup, while a label that is not a column name throws inside
                    // Columns[...].Index, and the catch shows the error before the
                    // AutoCompleteMode reset below runs.
                    if (Field1Label != string.Empty)
                    {
                        // The Field1 column gets float-only entry only when FreeQtyCalculation is
                        // "True"; otherwise it gets the Field1 label key filter.
                        if (columnIndex == dataGridViewBillGeneration.Columns[Field1Label].Index)
                        {
                            if (FreeQtyCalculation == "True")
                            {
                                tbGrdFld1 = e.Control as TextBox;
                                tbGrdFld1.KeyPress += new KeyPressEventHandler(KeyPress_For_Float);
                            }
                            else
                            {
                                tbGrdFld1 = e.Control as TextBox;
                                tbGrdFld1.KeyPress += new KeyPressEventHandler(Field1Label_KeyPress);

                            }
                        }
                    }



                    // Every column reaching this branch has suggestions switched off, because the
                    // shared TextBox may still be in Suggest mode from an earlier ItemName, HSN or
                    // unit edit and would otherwise keep offering those values.
                    TextBox t = e.Control as TextBox;
                    if (t != null)
                    {

                        t.AutoCompleteMode = AutoCompleteMode.None;

                    }

                }
            }

            catch (Exception ex)
            {
                // A failure while wiring is logged with SendExcepToDB and shown as its message
                // only; the cell still enters edit mode with whatever handlers were attached
                // before the error.
                DataAccessLayer.DataAccessClass.SendExcepToDB(ex);
                MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// Fills col with distinct WholesaleUnit values from UnitMaster; unlike addUom, a failure
        /// here is only shown, not passed to SendExcepToDB.
        /// </summary>
        public void addUomWH(AutoCompleteStringCollection col, TextBox autoUom, string param)
        {
            try
            {
                DataTable dt = objdal.GetDataTable("Select DISTINCT " + param + " from UnitMaster ");

                List<string> list = new List<string>(dt.Rows.Count);
                foreach (DataRow row in dt.Rows)
                {
                    col.Add((string)row["WholesaleUnit"]);

                }

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }


        }

        /// <summary>
        /// Apostrophe blocker for the item-location cell.
        /// </summary>
        void ColItemLocation_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = false;


            if (e.KeyChar == '\'')
            { e.Handled = true; }



        }
        /// <summary>
        /// Apostrophe blocker for the product group cell.
        /// </summary>
        void ColProGroupName_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = false;


            if (e.KeyChar == '\'')
            { e.Handled = true; }

        }

        /// <summary>
        /// Replaces the shared dt with every LocationAddress in RackMasterDtls and adds each to
        /// col; a DBNull address fails the cast and ends loading.
        /// </summary>
        private void addItemLocation(AutoCompleteStringCollection col, TextBox autoProDesc, string param)
        {
            try
            {
                dt.Clear();
                dt = objdal.GetDataTable("Select " + param + " from RackMasterDtls ");

                List<string> list = new List<string>(dt.Rows.Count);
                foreach (DataRow row in dt.Rows)
                {
                    col.Add((string)row["LocationAddress"]);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// Loads company names from ProComMaster rows flagged 'A' into col, replacing the shared dt
        /// on the way.
        /// </summary>
        private void addProComName(AutoCompleteStringCollection col, TextBox autoProDesc, string param)
        {
            try
            {
                dt.Clear();
                dt = objdal.GetDataTable("Select " + param + " from ProComMaster where Flag='A' ");

                List<string> list = new List<string>(dt.Rows.Count);
                foreach (DataRow row in dt.Rows)
                {
                    col.Add((string)row["ProComName"]);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// Same as addProComName, for group names from ProGroupMaster rows flagged 'A'.
        /// </summary>
        private void addProGroupName(AutoCompleteStringCollection col, TextBox autoProDesc, string param)
        {
            try
            {
                dt.Clear();
                dt = objdal.GetDataTable("Select " + param + " from ProGroupMaster where Flag='A' ");

                List<string> list = new List<string>(dt.Rows.Count);
                foreach (DataRow row in dt.Rows)
                {
                    col.Add((string)row["ProGroupName"]);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// Apostrophe blocker for the product company cell.
        /// </summary>
        void ColProComName_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = false;


            if (e.KeyChar == '\'')
            { e.Handled = true; }

        }
        /// <summary>
        /// Apostrophe blocker for the Field6 value.
        /// </summary>
        void Field6Label_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = false;


            if (e.KeyChar == '\'')
            { e.Handled = true; }

        }

        /// <summary>
        /// Command keys reach the form before the focused control, so Escape closes the form even
        /// while a grid cell is being edited. The base result is still returned, so the override
        /// does not mark Escape as handled.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Escape)
            {
                this.Close();
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Removes spaces and lower-cases the label before searching for "freeqty": "Free Qty"
        /// becomes "freeqty" (true), "Extra FreeQty Pcs" is also true, while "Free_Qty" stays
        /// "free_qty" (false). Null or empty gives false.
        /// </summary>
        bool IsFreeQtyExtraLabel(string label)
        {
            if (string.IsNullOrEmpty(label)) return false;
            return label.Replace(" ", "").ToLower().Contains("freeqty");
        }

        /// <summary>
        /// The designer-declared members from here on stay null until InitializeComponent assigns
        /// them.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private Panel mainPanel;
        private Panel pnlBillEdit;
        private Panel panelHeader;
        /// <summary>
        /// The line-item grid wired by the editing handler; its columns are found there by their
        /// Name property, not through the column fields below.
        /// </summary>
        private DataGridView dataGridViewBillGeneration;
        private Label label1;
        private DataGridViewTextBoxColumn Sr;
        private DataGridViewTextBoxColumn SrNo;
        private DataGridViewTextBoxColumn ItemName;
        private DataGridViewTextBoxColumn ItemLocation;
        private DataGridViewTextBoxColumn HSNcode;
        private DataGridViewTextBoxColumn Price;
        private DataGridViewTextBoxColumn Stock;
        private DataGridViewTextBoxColumn unit;
        private DataGridViewTextBoxColumn Qty;
        private DataGridViewTextBoxColumn FreeQty;
        private DataGridViewTextBoxColumn FreeUpcQty;
        private DataGridViewTextBoxColumn Wholesaleunit;
        private DataGridViewTextBoxColumn Total;
        private DataGridViewTextBoxColumn CellDisPercent;
        private DataGridViewTextBoxColumn Discount;
        private DataGridViewTextBoxColumn GSTamt;
        private DataGridViewTextBoxColumn Taxableamt;
        private DataGridViewTextBoxColumn CGSTra;
        private DataGridViewTextBoxColumn CGSTamt;
        private DataGridViewTextBoxColumn SGSTr;
        private DataGridViewTextBoxColumn SGSTamt;
        private DataGridViewTextBoxColumn IGSTr;
        private DataGridViewTextBoxColumn IGSTamt;
        private DataGridViewTextBoxColumn subtotal;
        /// <summary>
        /// Combo-box columns: their editing control is a ComboBox, so the TextBox-based wiring in
        /// the editing handler does not apply to them.
        /// </summary>
        private DataGridViewComboBoxColumn GSTCal;
        private DataGridViewComboBoxColumn GSTrate;
        private DataGridViewTextBoxColumn ProDesc;
        private DataGridViewTextBoxColumn sellprice;
        private DataGridViewTextBoxColumn MRP;
        private DataGridViewTextBoxColumn WholeSalePrice;
        private DataGridViewComboBoxColumn ProComName;
        private DataGridViewComboBoxColumn ProGrpName;
        private Panel pnlBillSearch;
        private Button btnSearch;
        private ComboBox dropDownSearchBy;
        private Label lblSearchBy;
        private TextBox txtCustomerName;
        private TextBox txtCustomerPhone;
        private Label lblCustomerName;
        private Label lblCustomerPhone;
        private Label lblBillno;
        private ComboBox cbBillType;
        private Label label8;
        private Label label12;
        private Label label4;
        private Label label10;
        private Label label7;
        private Label label17;
        private ErrorProvider errorProvider1;
        private ComboBox cbSearchParam;
        /// <summary>
        /// Second grid, given the same font size as the line-item grid in the constructor.
        /// </summary>
        private DataGridView dataGridViewBillDetails;
        private ComboBox cbApprove;
        private Panel pnlCalculation;
        private Panel pnlVisiabliy;
        private Label label5;
        private TextBox SubTotalg;
        private Label lblDueDate;
        private Label label11;
        private Panel pnlDdlBank;
        private Label label13;
        private ComboBox ddlan;
        private Label label14;
        private DateTimePicker txtNextDt;
        private TextBox txtOpeningBal;
        private TextBox lblTotQty;
        private Label label22;
        private TextBox lblBillTotal;
        private TextBox txtAdvance;
        private TextBox lblDisTot;
        private Label label18;
        private TextBox lblTotalTaxableAmt;
        private TextBox txtPrePaidAmt;
        private TextBox lblTotalIgst;
        private Label label15;
        private TextBox txtOtherPlusTot;
        private Label label9;
        private Panel pnlPaidAmt;
        private TextBox txtPaidamt;
        private Label lblAmountDue;
        private Label lblPendingAmt;
        private Label lblAmountPaid;
        private TextBox txtOtherCharges;
        private Panel pnlBankDetails;
        private Label label16;
        private Label lblChequeDtls;
        private TextBox txtcheque;
        private Label lblBankName;
        private TextBox txtBankname;
        private Label label6;
        private Panel pnlFinalAmt;
        private Label lblTotalAmount;
        private Label lblFinalamt;
        private TextBox txtRoundOff;
        private Button btnCancel;
        private Button btnUpdate;
        private Button btnUnApprove;
        private Button btnApprove;
        private Button btnBack;
        private Panel pnlAuto;
        private Panel pnlField1;
        private TextBox txtFieldValue1;
        private Label lblField1Label;
        private Panel pnlField6;
        private Label lblField6Label;
        private TextBox txtFieldValue6;
        private Panel pnlField4;
        private Label lblField4Label;
        private TextBox txtFieldValue4;
        private Panel pnlField2;
        private Label lblField2Label;
        private TextBox txtFieldValue2;
        private Panel pnlField5;
        private ComboBox cbFieldValue5;
        private Label lblField5Label;
        private Panel pnlField3;
        private Label lblField3Label;
        private TextBox txtFieldValue3;
        private Label label30;
        private TextBox txtRemark;
        private Label label2;
        private ComboBox cbEditQty;
        private ComboBox cbSupplierName;
        private Button btnTransferBill;
        private DateTimePicker purDate;
        private Label label3;
        private Panel pnlDiscount;
        private TextBox txtDisPercent;
        private Label label37;
        private Label label38;
        private TextBox txtDisAmt;
        private Panel pnlGst;
        private Label label39;
        private ComboBox cbBillGstPer;
        private Label label40;
        private TextBox txtBillGstAmt;
        private Panel pnlRounOff;
        private Panel panel2;
        private CheckBox chbNonGst;
    }
}
