/*
 * Purchase-entry form that turns product lookups into priced rows of a bill grid. Alt+P opens a
 * product-name search. The picked name becomes a ProductDtls query for
 * AddItemsInGridOnBarTextChange, which reads the first matching row and works out the price, line
 * total, GST and final amount. It then either adds a grid row or raises the quantity of the row
 * that already holds that item name, and calls sumOfGridColumn. String fields such as
 * GstCalculation, ItemPriceGstCalculation, LPPrice and Field1Label to Field6Label steer the
 * pricing and choose which extra columns get filled. Key-press handlers keep grid cell editors to
 * numeric input, and two helpers fill autocomplete lists from the supplier and product tables.
 */
using MelraRia;
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Windows.Forms;
using System.Drawing.Imaging;
using CrystalDecisions.CrystalReports.Engine;
using System.Security.Principal;
using DataAccessLayer;
using System.Media;
using System.Speech.Synthesis;
using System.Collections.Concurrent;
using System.Linq;

namespace MelraRia
{
    public partial class Purchase : Form
    {
        /// <summary>
        /// AddItemsInGridOnBarTextChange uses this as a found-flag. It stays 1 while no grid row
        /// matches the item name, rises to 2 on a match, and is set back to 1 after the matching
        /// row's quantity is raised, so it must be 1 again before the next lookup.
        /// </summary>
        int countRow = 1;
        /// <summary>
        /// Data access object for every grid lookup here: GetDataTable runs the queries, and the
        /// single-quote and empty-cell handlers below pass their events to it.
        /// </summary>
        DataAccessLayer.DataAccessClass objdal = new DataAccessLayer.DataAccessClass();
        CommonUtility clsUti = new CommonUtility();
        /// <summary>
        /// Shared scratch table. addname and addItems clear it and then replace it with their own
        /// query results, so its contents belong to whichever helper ran last.
        /// </summary>
        DataTable dt = new DataTable();
        public bool IsMsg = false;
        DataTable dtForLinq = new DataTable();
        DataTable dtForDuplicateBarcode = new DataTable();
        DataTable dtForDupQty = new DataTable();
        ReportDocument rd = new ReportDocument();
        string expiryFlag = "";
        SqlConnection con = new SqlConnection(CommonUtility.sDecrpt);
        /// <summary>
        /// These table names are spliced into SQL text; PurchaseProductDtlsTbl is the one read when
        /// LPPrice is "True".
        /// </summary>
        String PurchaseProductTbl = "PurchaseProduct";
        String PurchaseProductDtlsTbl = "PurchaseProductDtls";
        String ProductDtlsTbl = "ProductDtls";
        String DayBookTbl = "DayBook";
        String PurReceiptDtlsTbl = "PurReceiptDtls";
        string maxid;
        string ItemDescr = "";
        string LocName = "";
        /// <summary>
        /// Holds the result of the last product lookup. Only its first row is read, so a query that
        /// matches several products uses whichever row the database returns first.
        /// </summary>
        DataTable dtAdditemgrid = new DataTable();
        /// <summary>
        /// Holds the last SQL text built for a single-value lookup, such as the last-purchase-price
        /// query.
        /// </summary>
        string str = "";
        string TxtFileQry = "";
        string GSTFlag = "";
        string GstQry = "";
        string NQry = "";
        int global_billId;
        string StoreID = "";
        string purrec = "";
        string ApproveType = "";
        string MrpCalculation = " MRP ";
        string SalePriceCalculation = " SalePrice ";
        string RateType = "";
        string strSetProName = "";
        string cellDisper = "";
        string QtyContains = "";
        string sname = "";
        string cont = "";
        string address = "";
        string gstin = "";
        string maxidQr = "";
        public string VOCHERID = "";
        string ProductTypeRate = "";
        int srCount = 1;
        string ShowStock = "";
        string ShowHsn = "";
        string ShowDiscount = "";
        string ShowUom = "";
        /// <summary>
        /// When this is "BillWise", AddItemsInGridOnBarTextChange sets each new row's GST rate to
        /// 0, so no tax is computed per item.
        /// </summary>
        string GstCalculation = "";
        string Field1LabelValue = "";
        string Field2LabelValue = "";
        string Field3LabelValue = "";
        string Field4LabelValue = "";
        string ExtraField = "";
        string ExtraFieldValue = "";
        string Field5LabelValue = "";
        string Field6LabelValue = "";
        string ShowBarcode = "";
        string ShowItemLocation = "";
        string ShowComName = "";
        string ShowGrpName = "";
        string ShowProductDesc = "";
        /// <summary>
        /// Field1Label to Field6Label are used as grid column names. An empty label means that
        /// product field is not copied into the grid.
        /// </summary>
        string Field1Label = "";
        string Field2Label = "";
        string Field3Label = "";
        string Field4Label = "";
        string Field5Label = "";
        string Field6Label = "";
        /// <summary>
        /// When this is "IncludedGst", the stored product price is used as it is. Any other value
        /// makes AddItemsInGridOnBarTextChange take GST out of the price before the totals are
        /// computed.
        /// </summary>
        string ItemPriceGstCalculation = "";
        string ShowPoAndProjectname = "";
        string FreeQtyCalculation = "";
        string CalculationByUnitSize = "";
        string ProductDiscountCalculationByRateOrAmt = "";
        string CalculationByWholesaleUnit = "";
        string ProductRateGst = "";
        string OnlyDisplayWholesaleUnit = "";
        string ProductWiseInclusiveandExclusiveGstCalculation = "";
        string BillDiscount = "";
        string ShowMrp = "";
        string ShowSalePrice = "";
        string BillTye = "";
        int checkBoxColIndex = 6;
        string VoucherNo = "";
        string Itemdesc = "";
        string VoucherFlag = "False";
        string VoucherList = "";
        string MaterialName = "";
        string VQty = "";
        string DynamicTableImg = "", DynamicValueimg = "";

        /// <summary>
        /// Cell editors read by the key-press handlers below. Each must point at the active cell
        /// editor before its handler runs, because the handlers check these fields and not sender.
        /// </summary>
        TextBox tbQty;
        TextBox tbPrice;
        TextBox tbDiscount;
        TextBox tbStock;
        TextBox tbGstR;
        TextBox tbSellPrice;
        TextBox tbCell;
        TextBox tbGrdFld1;
        SqlCommand cmd;
        byte[] pic;
        MemoryStream ms;
        string SRN;
        string puchase;
        string barcode;
        SqlTransaction txn;
        string purrecid;
        string pid;
        string hsn;
        string UOM;
        string GSTrat;
        string Item;
        string barcd;
        string ItemDesc;
        double rate;
        double stk;
        double dis;
        double total;
        double MRPrice;
        double UNITSIZE;
        double NongstStk;
        string columnName;
        string ProdField1Value;
        string ProdField2Value;
        string ProdField3Value;
        string ProdField4Value;
        string ProdField5Value;
        string ProdField6Value;
        string maxPurId;
        public string FYearId;
        public string UserId;
        /// <summary>
        /// "True" makes the Field2 column show the item's last purchase price instead of the
        /// product's own Field2Value.
        /// </summary>
        string LPPrice;
        int ColStockWidth;
        int screenWidth;
        int PrePendingAmtFlag;
        double finalAmtAfterDis;
        double otherPlusTot;
        double subtotal;
        int flag;
        int idColIndex;
        int i;
        double disAmt;

        private IContainer components;
        private Panel mainPanel;
        private Panel panelItemControls;
        private Panel panelHeader;
        private Panel panel1;
        private Label lblFinalamt;
        private Label lblTotalAmount;
        private TextBox txtPaidamt;
        private Label lblPendingAmt;
        private Label lblAmountDue;
        private DateTimePicker txtNextDt;
        private Label lblDueDate;
        private Button btnGenerateBill;
        private Label label1;
        private TextBox txtcheque;
        private Label lblChequeDtls;
        private TextBox txtBankname;
        private Label lblBankName;
        private Label label11;
        private TextBox lblTotQty;
        private TextBox lblTotalIgst;
        private TextBox lblTotalTaxableAmt;
        private TextBox lblDisTot;
        private TextBox lblBillTotal;
        private Label lblAmountPaid;
        private Panel pnlFinalAmt;
        private TextBox SubTotal;
        private TextBox txtRoundOff;
        private Label label6;
        private TextBox txtOtherCharges;
        private Label label5;
        private Button btnNewBill;
        private Label label8;
        private ComboBox cbBillType;
        private TextBox txtOtherPlusTot;
        private Label label9;
        private Panel pnlBankDetails;
        private Label label12;
        private Panel pnlPaidAmt;
        private DateTimePicker purDate;
        private Label label4;
        private TextBox txtinvoiceno;
        private Label label10;
        private Label label17;
        private Label label7;
        /// <summary>
        /// Main bill grid. Its column names (SrNo, Barcode, ItemName, Qty, Total, GSTamt, FinalAmt
        /// and the rest) are the keys AddItemsInGridOnBarTextChange uses to write cells, so
        /// renaming a column breaks those writes.
        /// </summary>
        private DataGridView dataGridViewBillGeneration;
        private DataGridViewTextBoxColumn SrNo;
        private DataGridViewTextBoxColumn Barcode;
        private DataGridViewTextBoxColumn ItemName;
        private DataGridViewComboBoxColumn ItemLocation;
        private DataGridViewTextBoxColumn HSNcode;
        private DataGridViewTextBoxColumn Price;
        private DataGridViewTextBoxColumn Stock;
        private DataGridViewTextBoxColumn NonGstStock;
        private DataGridViewTextBoxColumn unit;
        private DataGridViewTextBoxColumn FreeQty;
        private DataGridViewTextBoxColumn Qty;
        private DataGridViewTextBoxColumn FreeUpcQty;
        private DataGridViewTextBoxColumn Wholesaleunit;
        private DataGridViewTextBoxColumn Total;
        private DataGridViewTextBoxColumn CellDisPercent;
        private DataGridViewTextBoxColumn Discount;
        private DataGridViewTextBoxColumn Taxableamt;
        private DataGridViewTextBoxColumn GSTamt;
        private DataGridViewTextBoxColumn FinalAmt;
        private DataGridViewComboBoxColumn GSTCal;
        private DataGridViewComboBoxColumn GSTrate;
        private DataGridViewTextBoxColumn ProDesc;
        private DataGridViewTextBoxColumn sellprice;
        private DataGridViewTextBoxColumn MRP;
        private DataGridViewTextBoxColumn WholeSalePrice;
        private DataGridViewComboBoxColumn ProComName;
        private DataGridViewComboBoxColumn ProGrpName;
        private TextBox txtAdvance;
        private Label label18;
        private Button btnNewStore;
        private Button btnView;
        private ComboBox cbStoreName;
        private Label label2;
        private Label label3;
        private ComboBox cbStateType;
        private Label label13;
        private Label lblPurNo;
        private Label label14;
        private Label label15;
        private TextBox txtPreBillPendingAmt;
        private Label label23;
        private TextBox txtCurrentOpenBal;
        private Label label21;
        private TextBox txtCurrentAdvance;
        private Label label20;
        private TextBox txtOpeningBal;
        private Label label22;
        private TextBox txtContact;
        private Label label16;
        private Panel pnlDdlBank;
        private Label label19;
        private ComboBox ddlan;
        private Label label24;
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
        private Label label25;
        private ComboBox cbPoNo;
        private Label label26;
        private Label lblRemainPoAmt;
        private Label label28;
        private Label lblTotalPoPurAmt;
        private Panel pnlPoAmt;
        private ComboBox cbProjectName;
        private Label label27;
        private DateTimePicker txtInwardDate;
        private Label label29;
        private Button btnClearImage;
        private PictureBox pbFileImage;
        private Button btnBrowse;
        private OpenFileDialog openFileDialog1;
        private Panel pnlProjectName;
        private Button btngetdtls;
        private Panel pnlVoucherDtls;
        private Button btnConvert;
        private DataGridView dgvVoucherDtls;
        private Label label36;
        private Label label35;
        private Label label34;
        private Label label33;
        private Label label32;
        private Label label31;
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
        private CheckBox chbNonGst;
        private Panel panel2;

        /// <summary>
        /// Form-wide shortcut handler: Escape closes the form and Alt+P opens the product search.
        /// Other keys return the res field as it stands, and res is assigned only in the Escape
        /// branch.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Escape)
            {
                this.Close();
                // The base class result is stored in res as well as returned, so later calls for
                // other keys return that same value.
                return res = base.ProcessCmdKey(ref msg, keyData);
            }
            if (keyData == (Keys.P | Keys.Alt))
            {
                // Opened modally, so ShowDialog blocks here until the search form closes.
                ProductNameSearch Pn = new ProductNameSearch();
                // The dialog closes on a pick without setting DialogResult, so a pick returns
                // Cancel too; whether a product was picked is read from ProductName (empty when not).
                if (Pn.ShowDialog() != DialogResult.OK)
                {
                    if (!string.IsNullOrEmpty(DataAccessLayer.DataAccessClass.ProductName))
                    {
                        // Fetches the active product (flag 'A') whose Itemname equals the picked
                        // name exactly, joined to its group and company masters so ProGroupName
                        // and ProComName come back. Single quotes are doubled so a name with an
                        // apostrophe stays one literal, and a null name becomes empty.
                        query = "select Barcode, Itemname ,ItemDesc,Stock as Stock, HSN as HSNcode, PricePerUnit as PricePerUnit,NonGststock,  UOM as UOM,GST as GSTrate,MinQty,ISNULL(MinDiscount,0)as MinDiscount,ISNULL(MaxDiscount,0)as MaxDiscount,ISNULL(MinPrice,0)as MinPrice,ISNULL(MaxPrice,0) as MaxPrice,Isnull(MRP,0) As MRP,p.RmId,Field1Value,Field2Value,Field3Value,Field4Value,Field5Value,Field6Value,SalePrice,ProGroupName,ProComName,isnull (WHolesalePrice,0) as WHolesalePrice from ProductDtls p inner join ProGroupMaster pg on p.ProGroupId=pg.ProGroupId inner join ProComMaster pc on p.ProComId=pc.ProComId  where Itemname=N'" + (DataAccessLayer.DataAccessClass.ProductName ?? "").Replace("'", "''") + "' and p.flag='A'";
                        // IsBarcode must be true here; with false the method returns before it
                        // runs the query.
                        AddItemsInGridOnBarTextChange(query, true, false);
                        // cal runs only when a product name came back from the search.
                        this.cal();
                    }

                }
                Pn.Close();

            }

            return res;
        }

        /// <summary>
        /// Returns true when the label, ignoring spaces and case, contains "freeqty". "Free Qty"
        /// and "FREE QTY 2" both match, while a null or empty label returns false before any string
        /// call.
        /// </summary>
        private bool IsFreeQtyExtraLabel(string label)
        {
            if (string.IsNullOrEmpty(label))
            {
                return false;
            }
            return label.Replace(" ", "").ToLower().Contains("freeqty");
        }

        /// <summary>
        /// Holds the base ProcessCmdKey result from the last Escape press; it is false until then.
        /// </summary>
        bool res;
        /// <summary>
        /// Description written to the ProDesc cell; it is reset to empty at the start of each
        /// lookup.
        /// </summary>
        string ItemDesc1 = "";

        /// <summary>
        /// Builds and themes the form only when DataAccessClass._IsActive is "True"; otherwise it
        /// shows a message with the years of _startdt and _enddt. InitializeComponent must run
        /// before the theming calls, because it creates the controls they style.
        /// </summary>
        public Purchase()
        {
            if (DataAccessLayer.DataAccessClass._IsActive == "True")
            {
                InitializeComponent();
                UITheme.ApplyTheme(this);
                UITheme.StyleDataGridView(dataGridViewBillGeneration);
                UITheme.OptimizeForScreen(this);
                // Puts the first focus on the store combo.
                cbStoreName.Select();
            }
            else
            {
                MessageBox.Show("You can only view reports in " + DataAccessLayer.DataAccessClass._startdt.Year.ToString() + " - " + DataAccessLayer.DataAccessClass._enddt.Year.ToString() + "  financial year.");
            }

            objdal.SetGridViewFontSize(dataGridViewBillGeneration);
            DataAccessLayer.DataAccessClass.EnableDoubleBuffering(dataGridViewBillGeneration);
        }


        /// <summary>
        /// Adds one product to the bill grid from the given query, using only the first result row.
        /// A new item gets every cell filled through setRowValues. An item name already in the grid
        /// gets 1 added to that row's Qty and its Total recomputed. The method then copies the
        /// configured extra fields, selects the last grid row and calls sumOfGridColumn. Any
        /// exception is shown in a message box, and the grid stays as far as the work got.
        /// </summary>
        private void AddItemsInGridOnBarTextChange(string Query, bool IsBarcode, bool IsSrNo)
        {
            string barcode = "";
            try
            {
                query = Query;
                int row = 0;
                int newRow = 0;

                String ItemName, Stock, NonGststock, hsn, Qty, um;
                Double Price, GstRate;
                String GSTAmt;
                Double TaxableAmt, finalAmt;
                Double MaxDiscountPer = 0.00;
                Double ItemDisAmt = 0.00;

                Double Total = 0.00;
                barcode = "";
                // Returns at once when IsBarcode is false, before any query runs.
                if (IsBarcode == true)
                {
                    barcode = "";
                }
                else
                {
                    return;
                }
                ItemDesc1 = "";
                dtAdditemgrid = objdal.GetDataTable(query);
                // An empty result leaves the grid untouched and skips sumOfGridColumn.
                if (dtAdditemgrid.Rows.Count > 0 )
                {
                    string RmId = Convert.ToString(dtAdditemgrid.Rows[0]["RmId"]);
                    ItemName = Convert.ToString(dtAdditemgrid.Rows[0]["Itemname"]);
                    barcode = Convert.ToString(dtAdditemgrid.Rows[0]["Barcode"]);

                    // The description is read only when ItemDescr is not empty; otherwise
                    // ItemDesc1 stays the empty string set above.
                    if (ItemDescr != string.Empty)
                    {
                        ItemDesc1 = Convert.ToString(dtAdditemgrid.Rows[0]["ItemDesc"]);
                    }

                    // The rack location is looked up only for products with an RmId, and the id is
                    // quoted with its single quotes doubled.
                    if (RmId != String.Empty)
                    {
                        LocName = clsUti.getvalue("select LocationAddress from RackMasterDtls where RmId='" + RmId.Replace("'", "''") + "'");

                    }

                    string Mrp = Convert.ToString(dtAdditemgrid.Rows[0]["MRP"]);
                    string SalePrice = Convert.ToString(dtAdditemgrid.Rows[0]["SalePrice"]);


                    {
                        Price = Math.Round(Convert.ToDouble(dtAdditemgrid.Rows[0]["PricePerUnit"]), 2);
                        // Every lookup adds exactly one unit.
                        Qty = Convert.ToString(1);
                        hsn = Convert.ToString(dtAdditemgrid.Rows[0]["HSNcode"]);
                        um = Convert.ToString(dtAdditemgrid.Rows[0]["UOM"]);
                        MaxDiscountPer = Convert.ToDouble(dtAdditemgrid.Rows[0]["MaxDiscount"]);

                        String ProGroupName = Convert.ToString(dtAdditemgrid.Rows[0]["ProGroupName"]);
                        String ProComName = Convert.ToString(dtAdditemgrid.Rows[0]["ProComName"]);


                        if (GstCalculation == "BillWise")
                        {
                            GstRate = 0;
                        }
                        else
                        {
                            GstRate = Convert.ToDouble(dtAdditemgrid.Rows[0]["GSTrate"]);
                        }


                        if (ItemPriceGstCalculation == "IncludedGst")
                        {
                            Price = Math.Round(Price, 2);

                        }

                        else
                        {
                            // Takes GST out of a GST-inclusive price: a price of 118 at rate 18
                            // gives 118 / 118 * 100 = 100.00. At rate 0 the price is unchanged.
                            Price = Math.Round(Price / (GstRate + 100) * 100, 2);
                        }

                        // Qty is always 1 here, so Total equals Price.
                        Total = Math.Round(Price * Convert.ToDouble(Qty), 2);

                        // The product's MaxDiscount percent is applied only to the GST base; the
                        // Discount cell is still set to 0. Example: Total 100, MaxDiscount 10 and
                        // GstRate 18 give ItemDisAmt 10.00 and GSTAmt (100 - 10) * 18 / 100 =
                        // 16.20.
                        ItemDisAmt = Math.Round((Total / 100 * MaxDiscountPer), 2);
                        GSTAmt = Convert.ToString(Math.Round(((Total - ItemDisAmt) * GstRate) / 100, 2));

                        Stock = (dtAdditemgrid.Rows[0]["Stock"].ToString());
                        NonGststock = (dtAdditemgrid.Rows[0]["NonGststock"].ToString());
                        string WholesalePrice = (dtAdditemgrid.Rows[0]["WHolesalePrice"].ToString());

                        // TaxableAmt keeps the full Total, so with the numbers above finalAmt is
                        // 100 + 16.20 = 116.20.
                        TaxableAmt = Total;
                        finalAmt = Math.Round(TaxableAmt + Convert.ToDouble(GSTAmt), 2);

                        // Fills all cells of one row. It is called only for rows just added, so a
                        // merged row keeps its earlier values apart from Qty, Total and FreeQty.
                        Action<int> setRowValues = (rowIndex) =>
                        {
                            dataGridViewBillGeneration.Rows[rowIndex].Cells["SrNo"].Value = 0;
                            dataGridViewBillGeneration.Rows[rowIndex].Cells["Barcode"].Value = barcode;
                            dataGridViewBillGeneration.Rows[rowIndex].Cells["ItemName"].Value = ItemName;
                            dataGridViewBillGeneration.Rows[rowIndex].Cells["ProDesc"].Value = ItemDesc1;
                            dataGridViewBillGeneration.Rows[rowIndex].Cells["ItemLocation"].Value = LocName;
                            dataGridViewBillGeneration.Rows[rowIndex].Cells["Stock"].Value = Stock;
                            dataGridViewBillGeneration.Rows[rowIndex].Cells["NonGstStock"].Value = NonGststock;
                            dataGridViewBillGeneration.Rows[rowIndex].Cells["HSNcode"].Value = hsn;
                            dataGridViewBillGeneration.Rows[rowIndex].Cells["Qty"].Value = Qty;

                            dataGridViewBillGeneration.Rows[rowIndex].Cells["FreeQty"].Value = 0;
                            dataGridViewBillGeneration.Rows[rowIndex].Cells["unit"].Value = um;
                            dataGridViewBillGeneration.Rows[rowIndex].Cells["FreeUpcQty"].Value = 0;

                            dataGridViewBillGeneration.Rows[rowIndex].Cells["Wholesaleunit"].Value = 0;
                            dataGridViewBillGeneration.Rows[rowIndex].Cells["Price"].Value = Price;



                            dataGridViewBillGeneration.Rows[rowIndex].Cells["Total"].Value = Total;


                            dataGridViewBillGeneration.Rows[rowIndex].Cells["CellDisPercent"].Value = 0;
                            dataGridViewBillGeneration.Rows[rowIndex].Cells["Discount"].Value = 0;
                            dataGridViewBillGeneration.Rows[rowIndex].Cells["Taxableamt"].Value = TaxableAmt;
                            dataGridViewBillGeneration.Rows[rowIndex].Cells["GSTCal"].Value = GSTCal;
                            dataGridViewBillGeneration.Rows[rowIndex].Cells["GSTrate"].Value = GstRate.ToString();
                            dataGridViewBillGeneration.Rows[rowIndex].Cells["GSTamt"].Value = GSTAmt;
                            dataGridViewBillGeneration.Rows[rowIndex].Cells["FinalAmt"].Value = finalAmt;
                            dataGridViewBillGeneration.Rows[rowIndex].Cells["sellprice"].Value = SalePrice;
                            dataGridViewBillGeneration.Rows[rowIndex].Cells["MRP"].Value = Mrp;
                            dataGridViewBillGeneration.Rows[rowIndex].Cells["WholeSalePrice"].Value = WholesalePrice;

                            dataGridViewBillGeneration.Rows[rowIndex].Cells["ProComName"].Value = ProComName;
                            dataGridViewBillGeneration.Rows[rowIndex].Cells["ProGrpName"].Value = ProGroupName;
                        };

                        // With at most one row, which the search loop below would skip anyway, the
                        // item is always added as a new row.
                        if (dataGridViewBillGeneration.Rows.Count <= 1)
                        {
                            newRow = dataGridViewBillGeneration.Rows.Add();
                            setRowValues(newRow);
                        }
                        else
                        {
                            newRow = 0;
                            // The loop stops at Count - 1, so the last row is never compared. The
                            // search ends at the first row whose ItemName is equal.
                            for (; newRow < dataGridViewBillGeneration.Rows.Count - 1; newRow++)
                            {
                                if (dataGridViewBillGeneration.Rows[newRow].Cells["ItemName"].Value.ToString() == ItemName)
                                {
                                    countRow = countRow + 1;
                                    row = newRow;
                                    break;
                                }
                            }
                            // countRow still being 1 means no row matched.
                            if (countRow == 1)
                            {
                                newRow = dataGridViewBillGeneration.Rows.Add();
                                setRowValues(newRow);
                            }
                            else
                            {
                                double q = 0;
                                q = Convert.ToDouble(dataGridViewBillGeneration.Rows[row].Cells["Qty"].Value);
                                dataGridViewBillGeneration.Rows[row].Cells["Qty"].Value = q + 1;

                                // Total becomes a formatted string for the new quantity: Qty 2 and
                                // Price 50 give Qty 3 and "150.00". FreeQty is reset to 0, and the
                                // taxable, GST and final cells are not changed here.
                                dataGridViewBillGeneration.Rows[row].Cells["Total"].Value = ((q + 1) * Price).ToString("#######0.00");
                                dataGridViewBillGeneration.Rows[row].Cells["FreeQty"].Value = 0;
                                newRow = row;
                                // Set back to 1 so the next lookup starts with no match recorded.
                                countRow = 1;
                            }
                        }
                        // Set again after both branches because the merge branch does not call
                        // setRowValues.
                        dataGridViewBillGeneration.Rows[newRow].Cells["ProGrpName"].Value = ProGroupName;
                        dataGridViewBillGeneration.Rows[newRow].Cells["ProComName"].Value = ProComName;
                        // Each FieldN cell is filled only when its label is set, and the label
                        // text is used as the column name. A label with no matching column makes
                        // the cell lookup throw, which lands in the catch below.
                        if (!string.IsNullOrEmpty(Field1Label))
                        {
                            ProdField1Value = Convert.ToString(dtAdditemgrid.Rows[0]["Field1Value"]);
                            dataGridViewBillGeneration.Rows[newRow].Cells[Field1Label].Value = ProdField1Value;
                        }

                        if (!string.IsNullOrEmpty(Field2Label))
                        {
                            // When LPPrice is "True", the last purchase price is looked up by the
                            // highest PPDID for this item name, and 0 is used if there is none.
                            // Otherwise ProdField2Value is set from Field2Value.
                            if (LPPrice == "True")
                            {
                                // The item name is sent as a Unicode literal with its single
                                // quotes doubled.
                                str = " SELECT PricePerUnit FROM " + PurchaseProductDtlsTbl + " WHERE Flag='A' AND PPDID=( SELECT MAX(PPDID) FROM " + PurchaseProductDtlsTbl + " WHERE Itemname=N'" + ItemName.Replace("'", "''") + "')";
                                string LastPurPrice = clsUti.getvalue(str);
                                if (string.IsNullOrEmpty(LastPurPrice))
                                {
                                    LastPurPrice = "0";
                                }
                                ProdField2Value = LastPurPrice;
                            }
                            else
                                ProdField2Value = Convert.ToString(dtAdditemgrid.Rows[0]["Field2Value"]);
                            dataGridViewBillGeneration.Rows[newRow].Cells[Field2Label].Value = ProdField2Value;
                        }

                        if (!string.IsNullOrEmpty(Field3Label))
                        {
                            ProdField3Value = Convert.ToString(dtAdditemgrid.Rows[0]["Field3Value"]);
                            dataGridViewBillGeneration.Rows[newRow].Cells[Field3Label].Value = ProdField3Value;
                        }

                        if (!string.IsNullOrEmpty(Field4Label))
                        {
                            ProdField4Value = Convert.ToString(dtAdditemgrid.Rows[0]["Field4Value"]);
                            dataGridViewBillGeneration.Rows[newRow].Cells[Field4Label].Value = ProdField4Value;
                        }

                        if (!string.IsNullOrEmpty(Field5Label))
                        {
                            ProdField5Value = Convert.ToString(dtAdditemgrid.Rows[0]["Field5Value"]);
                            dataGridViewBillGeneration.Rows[newRow].Cells[Field5Label].Value = ProdField5Value;
                        }

                        if (!string.IsNullOrEmpty(Field6Label))
                        {
                            ProdField6Value = Convert.ToString(dtAdditemgrid.Rows[0]["Field6Value"]);
                            dataGridViewBillGeneration.Rows[newRow].Cells[Field6Label].Value = ProdField6Value;
                        }
                    }

                    dataGridViewBillGeneration.ClearSelection();
                    // Selects the grid's last row and its ItemName cell. When an existing item was
                    // merged, this is not the row that was updated.
                    int curRowIndx = dataGridViewBillGeneration.Rows.Count - 1;

                    dataGridViewBillGeneration.Rows[curRowIndx].Selected = true;
                    dataGridViewBillGeneration.Rows[curRowIndx].Cells["ItemName"].Selected = true;

                    // Called once per add or merge, after the row's cells have been set.
                    sumOfGridColumn();
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());
            }
        }

        //function for purchase Store Name autocomplete
        public void addname(AutoCompleteStringCollection col, TextBox txt, string param)
        {
            try
            {
                dt.Clear();
                // param goes into the SELECT list as it is and must include Storename, because
                // each row is read by that column. A null Storename makes the string cast throw,
                // and the catch shows the full exception.
                dt = objdal.GetDataTable("Select " + param + " from SupplierMaster");
                foreach (DataRow r in dt.Rows)
                {

                    col.Add((string)r["Storename"]);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

        //function for Add Items Text box autocomplete
        public void addItems(AutoCompleteStringCollection col, TextBox autoText, string param)
        {
            try
            {
                dt.Clear();
                // Active products and all RawMaterial rows are read with the same column list.
                // Merge appends the second table's rows, and no duplicate names are removed before
                // they go into the collection.
                dt = objdal.GetDataTable("Select " + param + " from ProductDtls where  Flag='A'");
                DataTable dt1=objdal.GetDataTable("Select " + param + " from RawMaterial");
                dt.Merge(dt1);
                foreach (DataRow r in dt.Rows)
                {

                    // Each row needs a non-null Itemname, since the cast throws on DBNull. That
                    // stops the loop partway and leaves the names added so far.
                    col.Add((string)r["Itemname"]);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }

        }


        /// <summary>
        /// Allows digits, backspace (char 8) and one decimal point, and refuses a point as the
        /// first character. Typing "12", "." then "5" is accepted, while a second "." or a letter
        /// is dropped.
        /// </summary>
        private void CellStock_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (tbStock.Text.Length == 0 && e.KeyChar == '.')
                e.Handled = true;
            if (!Char.IsDigit(e.KeyChar) && e.KeyChar != (char)8 && e.KeyChar != '.')
            {
                e.Handled = true;
            }
            if (e.KeyChar == '.' && tbStock.Text.IndexOf('.') > -1)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Same rule as CellStock_KeyPress, applied to the tbGstR editor.
        /// </summary>
        private void CellGstRate_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (tbGstR.Text.Length == 0 && e.KeyChar == '.')
                e.Handled = true;
            if (!Char.IsDigit(e.KeyChar) && e.KeyChar != (char)8 && e.KeyChar != '.')
            {
                e.Handled = true;
            }
            if (e.KeyChar == '.' && tbGstR.Text.IndexOf('.') > -1)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Puts "0" back when the cell is emptied and selects it, so the next keystroke replaces
        /// it. Setting Text raises TextChanged again, which then sees "0" and stops.
        /// </summary>
        private void tbStock_TextChanged(object sender, EventArgs e)
        {

            if (tbStock.Text == String.Empty)
            {
                tbStock.Text = "0";
                tbStock.SelectAll();
            }
        }

        private void tbDiscount_TextChanged(object sender, EventArgs e)
        {
            tbDiscount = new TextBox();
            if (tbDiscount.Text == String.Empty)
            {
                tbDiscount.Text = "0";
                tbDiscount.SelectAll();
            }
        }


        //grid Cell KeyPressQty
        private void CellQty_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Same rule as CellStock_KeyPress, applied to the quantity editor tbQty.
            if (tbQty.Text.Length == 0 && e.KeyChar == '.')
                e.Handled = true;
            if (!Char.IsDigit(e.KeyChar) && e.KeyChar != (char)8 && e.KeyChar != '.')
            {
                e.Handled = true;
            }
            if (e.KeyChar == '.' && tbQty.Text.IndexOf('.') > -1)
            {
                e.Handled = true;
            }
        }


        /// <summary>
        /// The last combo-box editor shown by the grid, stored by comboIndexchanged.
        /// </summary>
        public ComboBox combo;
        private void comboIndexchanged(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            combo = e.Control as ComboBox;
            if (combo != null)
            {
                // Remove an existing event-handler, if present, to avoid 
                // adding multiple handlers when the editing control is reused.
                combo.SelectedIndexChanged -=
                    new EventHandler(combo_SelectedIndexChanged);

                // Add the event handler. 
                combo.SelectedIndexChanged +=
                    new EventHandler(combo_SelectedIndexChanged);
            }
        }
        /// <summary>
        /// Shows the chosen item's text each time a grid combo selection changes.
        /// </summary>
        private void combo_SelectedIndexChanged(object sender, EventArgs e)
        {
            MessageBox.Show((sender as ComboBox).SelectedItem.ToString());
        }

        private void KeyPress_For_Float(object sender, KeyPressEventArgs e)
        {
        }

        /// <summary>
        /// Passes the key event to the data-access helper that handles single-quote keys.
        /// </summary>
        private void KeyPressForSingleQuote(object sender, KeyPressEventArgs e)
        {
            objdal.KeyPressForSingleQuoteRestriction(sender, e);
        }

        private void Cell_TextChanged(object sender, EventArgs e)
        {
            objdal.TextChangedPutZeroIfEmpty(sender, e);
        }
        /// <summary>
        /// Shared SQL text, overwritten by the Alt+P handler and again by
        /// AddItemsInGridOnBarTextChange.
        /// </summary>
        string query;
        string FunAccess = "";
        string FunctionName = "";
        /// <summary>
        /// Rejects the apostrophe key in the item description editor and lets every other key
        /// through; Handled is reset to false first so earlier handling does not carry over.
        /// </summary>
        private void ColItemDesc_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = false;
            if (e.KeyChar == '\'')
            {
                e.Handled = true;
            }
        }
    }
}
