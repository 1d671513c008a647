/*
 * Runs a Windows Forms billing screen. Keyboard shortcuts move focus, press the Generate Bill and
 * Save Only buttons, and open the product search and balance dialogs. In the item grid, keystrokes
 * are filtered by column while a text cell is being edited. Display and calculation choices are
 * held as string flags compared with "True", and labels such as Field1Label name an optional grid
 * column. When a cell enters edit mode, EditingControlShowing stores the grid's shared editing
 * control in fields such as tbQty and tbPrice, and the column's KeyPress handler then reads that
 * field, so that capture must happen first. The add* helpers run SQL through DataAccessClass to
 * fill autocomplete lists, three of which serve the item, unit and HSN cells; any error is shown
 * in a message box and not thrown.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.Odbc;
using System.Data.SqlClient;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using DataAccessLayer;

namespace MelraRia
{
    public partial class MarbleBill : Form
    {
        /// <summary>
        /// Data-access helper used for every query in this form and for the shared KeyPress and
        /// TextChanged filters that several grid handlers hand their work to.
        /// </summary>
        private DataAccessClass objdal = new DataAccessClass();
        private CommonUtility objCU = new CommonUtility();
        /// <summary>
        /// Shared scratch table. addname and both addItems overloads clear it and then replace it
        /// with their own query result, so whatever an earlier call left in it is gone after each
        /// of those calls.
        /// </summary>
        private DataTable dt = new DataTable();
        private DataTable dtForLinq = new DataTable();
        private int countRow = 1;
        private string str = "";
        private string expiryFlag = "";
        /// <summary>
        /// A column name padded with spaces so it can be joined between other SQL text without
        /// running into it. ProcessCmdKey declares a local variable with the same name, which hides
        /// this field inside that method.
        /// </summary>
        private string PriceCalculation = " PricePerUnit ";
        /// <summary>
        /// Crystal Reports document created together with the form.
        /// </summary>
        private CrystalDecisions.CrystalReports.Engine.ReportDocument rd =
            new CrystalDecisions.CrystalReports.Engine.ReportDocument();
        public bool IsMsg = false;
        /// <summary>
        /// These are the Win32 UI-state message ids (0x128 and 0x129), plus the UIS_CLEAR action
        /// and the UISF_HIDEACCEL flag. Together they are the values used to ask a window to stop
        /// hiding keyboard accelerator underlines.
        /// </summary>
        private const uint WM_UPDATEUISTATE = 296;
        private const uint WM_QUERYUISTATE = 297;
        private const uint UIS_CLEAR = 2;
        private const uint UISF_HIDEACCEL = 2;

        public string QID = "";
        public string VOCHERID = "";
        public string DeliveryID = "";
        public string FrmVoucherPaid = "";
        private string VoucherNo = "";
        private string DeliveryNo = "";
        private string BillFlag = "";
        private int srCount = 1;
        private string purrec = "";
        private string TableName = "";
        private string EditableAmtFlag = "False";
        private string stockValue = "";
        private string RoundOff = "0";
        private int PrePendingAmtFlag = 0;
        private double sumOfCurrentOpenAndSumOfBillDueAndCurrentPending = 0;
        private string cellDisper = "0";
        private string maxid;
        private string maxidQr = "";
        private double Plimit = 0.0;
        /// <summary>
        /// Holds the value ProcessCmdKey returns. Only the Escape path that closes the form assigns
        /// it; it starts as false.
        /// </summary>
        private bool res = false;
        /// <summary>
        /// These fields hold the grid's shared editing TextBox as captured by EditingControlShowing
        /// for the column being edited. Each matching KeyPress handler reads its own field's Text,
        /// not the sender, so the field is only meaningful after that capture.
        /// </summary>
        private TextBox tbQty;
        private TextBox tbPrice;
        private TextBox tbDiscount;
        private TextBox tbCell;
        private TextBox tbGrdFld1;
        /// <summary>
        /// Set on every edit start to the editing control when it is a ComboBox, and to null
        /// otherwise.
        /// </summary>
        private ComboBox combo;
        private string SRN;
        private string Subid;
        private string salerecid;
        private string salecustid;
        private string SubStrBillNo = "";
        private string CustRate = "";
        private string RateType = "";
        private string CustomerType = "";
        private string CustId = "";
        private string custName = "";
        private string cont = "";
        private string address = "";
        private string gstin = "";
        private string sid;
        private string reportPath;
        /// <summary>
        /// Flags here and below are plain strings. The comparisons in this file are exact and
        /// case-sensitive against "True", so a value such as "true" counts as off.
        /// </summary>
        public string BillFormat = "false";
        public string VoucherFlag = "False";
        private string query;
        public string BillByProductOrBarcode = "";
        public string GstCalculation = "";
        public string ShowDiscount = "";
        public string ShowHsnCode = "";
        public string ShowUom = "";
        public string ShowStock = "";
        public string VoucherNoVisiablity = "";
        public string Field1LabelValue = "";
        public string Field2LabelValue = "";
        public string Field3LabelValue = "";
        public string Field4LabelValue = "";
        public string ExtraField = "";
        public string ExtraFieldValue = "";
        public string Field5LabelValue = "";
        public string Field6LabelValue = "";
        /// <summary>
        /// When not empty, this is used as the name of a grid column. EditingControlShowing looks
        /// that column up; if no column has the name, the lookup yields null, reading its Index
        /// throws, and the catch shows the message.
        /// </summary>
        public string Field1Label = "";
        public string Field2Label = "";
        public string Field3Label = "";
        public string Field4Label = "";
        public string Field5Label = "";
        public string Field6Label = "";
        public string QtyCalculation = "";
        public string Operator1 = "";
        public string Operator2 = "";
        public string ItemPriceGstCalculation = "";
        public string EditableFinalAmount = "";
        public string CustWiseProductRate = "";
        /// <summary>
        /// If either this flag or FreeQtyCalculation is "True", the Field1Label column accepts
        /// float input through the shared helper; otherwise that column only blocks single quotes
        /// and gets the TextChanged hook.
        /// </summary>
        public string UnitQtyCalculation = "";
        /// <summary>
        /// "True" makes the Alt+P product lookup read SalePrice instead of PricePerUnit.
        /// </summary>
        public string CalculationBySalePrice = "";
        public string ProductTemplateCustWise = "";
        public string DeliveryNoteFlag = "False";
        public string QtyZeroDispayOnPrint = "";
        public string MultilineTextBox = "";
        public string FreeQtyCalculation = "";
        public string CalculationByWholesaleUnit = "";
        private string CustomRoundOff = "";
        private string AddServiceInBill = "";
        private string AddMechanicInBill = "";
        private string BillDiscount = "";
        private string TempletType = "";
        private string ShowAddrAndGstinOnBill = "";

        private double ItemPrice = 0.0;
        private string hsn;
        private string UOM;
        private string productname;
        private string companyName = "";

        private string Name;
        private string ContactNo;
        private string EmailId;
        private string Address;
        private string GstNo;
        private string CustRef;
        private string OutstandingLimit;
        private string OpeningBalance;
        private string CustDob;

        private string gstrate;
        private string ProductDesc;
        private string ProdField1Value;
        private string ProdField2Value;
        private string ProdField3Value;
        private string ProdField4Value;
        private string ProdField5Value;
        private string ProdField6Value;

        private string OtherChargesLabel;
        private string ProductWiseDiscountCalculationbyPerOrAmt;
        private string CalculationByUnitSize;
        private string CalculationFieldLabel = "";
        private string CalculationUnit = "";

        public string FYearId;
        public string UserId;
        public string LPPrice;
        public string CustTypeRateAmt;
        private string stk;

        private double rate = 0;
        private double creditRate;
        private double total = 0;
        private double RatefromPurchaseProduct;
        private double totPurProd;
        private double profitLoss;
        private double Minqty;
        private double mindis;
        private double maxdis;
        private double minprice;
        private double maxprice;
        private string maxBIllid = null;
        private string Billno = null;
        private string maxbillno = null;
        private string getcount = null;
        private string PriOrPostfix;
        private bool IsAllowedStkInNegative;
        private bool IsAllowedDirectSales;
        private bool IsMaintainStock;
        private string mechName = "";
        private string MechNamevalue = "";
        /// <summary>
        /// Joined directly after "select Itemname " in the Alt+P query, so it must be either empty
        /// or text that begins with a comma and forms valid column SQL.
        /// </summary>
        private string ShowItemDesc = "";
        private string ItemDescr = "";
        private double finalAmtAfterDis = 0;
        private double otherPlusTot = 0.0;
        private string isMaintainstk = "";
        private double subtotal = 0.0;
        private bool btnSaveOnlyCliked = false;
        private double disAmt = 0.0;
        private DataTable dtquo = new DataTable();
        private string ItemDesc1;
        private string Itemdesc = "";
        private string MaterialName = "";
        private string VQty = "";
        private string VoucherList = "";
        private int ColStockWidth;
        private int i;
        private int idColIndex;
        private int flagImg = 0;
        private int checkBoxColIndex = 6;
        private IContainer components = null;
        private Panel mainPanel;
        private Panel panelItemControls;
        private Panel panelHeader;
        private DataGridView dataGridViewBillGeneration;
        private Panel panel1;
        private Label lblFinalamt;
        private Label lblTotalAmount;
        private TextBox txtPaidamt;
        private Label lblPendingAmt;
        private Label lblAmountDue;
        private DateTimePicker txtNextDt;
        private Label lblDueDate;
        private Button btnGenerateBill;
        private Button btnSaveOnly;
        private Button btnPrint;
        private Label label1;
        private TextBox txtcheque;
        private Label lblChequeDtls;
        private Label label11;
        private TextBox lblTotQty;
        private TextBox lblTotalSgst;
        private TextBox lblTotalTaxableAmt;
        private TextBox lblDisTot;
        private TextBox lblBillTotal;
        private DataGridViewTextBoxColumn SrNo;
        private DataGridViewTextBoxColumn ItemName;
        private DataGridViewTextBoxColumn ItemDesc;
        private DataGridViewTextBoxColumn HSNcode;
        private DataGridViewTextBoxColumn SHeight;
        private DataGridViewTextBoxColumn SWidth;
        private DataGridViewTextBoxColumn Price;
        private DataGridViewTextBoxColumn Stock;
        private DataGridViewTextBoxColumn unit;
        private DataGridViewTextBoxColumn Qty;
        private DataGridViewTextBoxColumn BoxSize;
        private DataGridViewTextBoxColumn UnitQty;
        private DataGridViewTextBoxColumn Total;
        private DataGridViewTextBoxColumn CellDisPercent;
        private DataGridViewTextBoxColumn Discount;
        private DataGridViewTextBoxColumn Taxableamt;
        private DataGridViewTextBoxColumn GSTamt;
        private DataGridViewTextBoxColumn FinalAmt;
        private DataGridViewComboBoxColumn GSTrate;
        private DataGridViewTextBoxColumn MinDis;
        private DataGridViewTextBoxColumn MaxDis;
        private DataGridViewTextBoxColumn MinPrice;
        private DataGridViewTextBoxColumn MaxPrice;
        private Label lblAmountPaid;
        private Panel pnlFinalAmt;
        private TextBox txtSubTotal;
        private TextBox txtRoundOff;
        private Label label6;
        private TextBox txtOtherCharges;
        private Label lblOtherCharges;
        private Label lblBillNo;
        private Label label7;
        private Button btnNewBill;
        private Label label8;
        private ComboBox cbBillType;
        private TextBox txtOtherPlusTot;
        private Label lblOtherPlusTotal;
        private Panel pnlCheque;
        private Label label12;
        private Panel pnlPaidAmt;
        private Label label14;
        private TextBox txtAdvance;
        private Label label15;
        private ComboBox cbCustName;
        private Label lblCustname;
        private Button btnNewCust;
        private Button btnView;
        private ComboBox cbReportType;
        private Label label3;
        private Button btnpreview;
        private Label label4;
        private ComboBox cbStateType;
        private Label label13;
        private ComboBox comboStateName;
        private Label label17;
        private TextBox txtDisPercent;
        private Label label10;
        private TextBox txtDisAmt;
        private Label label16;
        private Button btnRecord;
        private Button btnTransporter;
        private Button btnTriplicate;
        private Button btnMeasurement;
        private Button button1;
        private Button btnMeasurementSheet;
        private Button btnDuplicate;
        private DateTimePicker dateTimePickerBilldate;
        private Label label18;
        private ComboBox cmbBillno;
        private TextBox txtPreBillPendingAmt;
        private Label label22;
        private TextBox txtCurrentOpenBal;
        private Label label21;
        private TextBox txtCurrentAdvance;
        private Label label20;
        private TextBox txtOpeningBal;
        private Label label19;
        private Panel pnlTransport;
        private TextBox txtOrderNo;
        private TextBox txtPaymentTerms;
        private Label lblOrderNo;
        private Label lblPaymentTerms;
        private TextBox txtDispatchThrough;
        private Label lblDispatch;
        private DateTimePicker dtpOrderDate;
        private Label lblOrderDate;
        private Label lblContactNo;
        private TextBox txtContactNo;
        private Label label24;
        private Panel pnlBank;
        private Label label25;
        private ComboBox ddlan;
        private Label label26;
        private Label lblBankName;
        private TextBox txtBankname;
        private Panel pnlAccName;
        private Button btngetdtls;
        private DataGridView dgvVoucherDtls;
        private Label label27;
        private TextBox txtVoucherNo;
        private Button btnSetting;
        private Panel pnlBarcode;
        private Label label29;
        private TextBox txtBillGstAmt;
        private Label label28;
        private ComboBox cbBillGstPer;
        private Panel pnlGst;
        private Label label30;
        private TextBox txtRemark;
        private Panel pnlVoucherDtls;
        private Button btnConvert;
        private Panel pnlVoucherno;
        private TextBox txtFieldValue1;
        private Label lblField1Label;
        private TextBox txtFieldValue4;
        private Label lblField4Label;
        private TextBox txtFieldValue3;
        private Label lblField3Label;
        private TextBox txtFieldValue2;
        private Label lblField2Label;
        private Panel pnlField1;
        private Panel pnlField2;
        private Panel pnlField3;
        private Panel pnlField4;
        private Panel pnlAuto;
        private Panel pnlField5;
        private Label lblField5Label;
        private Panel pnlField6;
        private Label lblField6Label;
        private TextBox txtFieldValue6;
        private ComboBox cbFieldValue5;
        private Panel pnlServiceMaster;
        private Label label31;
        private Label lblTotalServiceAmt;
        private DataGridView dgvServiceName;
        private DataGridViewTextBoxColumn SmId;
        private DataGridViewTextBoxColumn ServiceName;
        private DataGridViewTextBoxColumn SAmount;
        private DataGridViewComboBoxColumn cbMechanicName;
        private ComboBox txtbarcode;
        private Panel pnlDiscount;
        private Panel pnlRounOff;
        private Panel pnlLocation;
        private Label label9;
        private Label lblItemLocation;
        private Panel pnlVoucherPrePaid;
        private TextBox txtVoucherPrePaidAmt;
        private Label label32;
        private Label lblDestination;
        private TextBox txtDestination;
        private ComboBox cbFormat2;
        private Label lblFormat;
        private Button btnRefesh;
        private Label lblTempleteName;
        private ComboBox cbTempleteType;
        private Panel pnlTemplete;
        private Button btnSelectImage;
        private Panel pnlImage;
        private Button btnClearImage;
        private PictureBox pictureBox;
        private Button btnBrowse;
        private OpenFileDialog openFileDialog1;
        private Button btnClose;
        private Button btnTemplate;
        private Panel pnlAddrAndGstin;
        private TextBox txtAddress;
        private Label label2;
        private TextBox txtGstin;
        private Label label23;
        private TextBox txtCalculationField;
        private Label lblCalculationField;
        private Panel pnlCalField;
        private Panel pnlEstAndGSt;

        /// <summary>
        /// Each shortcut is tested with its own if, not else-if, and against the whole keyData
        /// including modifiers. So F5 with Shift held does not match, and Ctrl+C here moves focus
        /// to the contact box instead of being treated as copy.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // F5 and F6 act as clicks on Generate Bill and Save Only, so their Click handlers run
            // exactly as for a mouse click.
            if (keyData == (Keys.F5))
            {
                this.btnGenerateBill.PerformClick();
            }
            if (keyData == (Keys.F6))
            {
                this.btnSaveOnly.PerformClick();
            }
            if (keyData == (Keys.Escape))
            {
                // When the image panel is showing, Escape only hides it; a second Escape is then
                // needed to close the form.
                if (this.pnlImage.Visible == true)
                {
                    this.pnlImage.Visible = false;
                }
                else
                {
                    this.Close();
                    // The base class result is saved in res after Close, so the closing keystroke
                    // is reported the way the framework itself would report it.
                    res = base.ProcessCmdKey(ref msg, keyData);
                }
            }
            if (keyData == (Keys.Control | Keys.N))
            {
                this.cbCustName.Focus();
            }
            if (keyData == (Keys.Control | Keys.C))
            {
                this.txtContactNo.Focus();
            }
            if (keyData == (Keys.Control | Keys.I))
            {
                this.cmbBillno.Select();
            }
            if (keyData == (Keys.Control | Keys.T))
            {
                this.cbBillType.Select();
            }
            if (keyData == (Keys.Control | Keys.F))
            {
                this.cbReportType.Select();
            }
            if (keyData == (Keys.Control | Keys.S))
            {
                this.cbStateType.Select();
            }
            if (keyData == (Keys.Control | Keys.B))
            {
                this.txtbarcode.Focus();
            }
            // Opens product search modally. The lookup below runs when the dialog closes with any
            // result other than OK, and it takes the chosen name from the static
            // DataAccessClass.ProductName, not from the dialog object.
            if (keyData == (Keys.Alt | Keys.P))
            {
                ProductNameSearch objProductNameSearch = new ProductNameSearch();

                if (objProductNameSearch.ShowDialog() != DialogResult.OK)
                {
                    this.cbCustName.SelectAll();
                    // For every value of ProductName, null included, one side of this test holds,
                    // so the lookup always runs once the dialog returns a non-OK result.
                    if (DataAccessClass.ProductName != string.Empty || DataAccessClass.ProductName == "")
                    {
                        string PriceCalculation = "";
                        // Picks the price column from the flag; the chosen name is aliased back to
                        // PricePerUnit in the query, so the grid-filling code sees the same column
                        // name either way.
                        if (CalculationBySalePrice == "True")
                            PriceCalculation = " SalePrice ";
                        else
                            PriceCalculation = " PricePerUnit ";
                        // Selects the product row whose Itemname equals the chosen name exactly.
                        // Single quotes are doubled so that a name containing an apostrophe stays
                        // inside the N'' literal. ISNULL turns missing discount, price and MRP
                        // limits into 0. The row is then added to the grid, focus goes back to the
                        // barcode box, and cal() runs after the row is in place.
                        query = "select Itemname " + ItemDescr + ", HSN as HSNcode, " + PriceCalculation + " as PricePerUnit, "
                                  + "Stock as Stock, UOM as UOM,GST as GSTrate,MinQty,ISNULL(MinDiscount,0)as MinDiscount," +
                                  "ISNULL(MaxDiscount,0)as MaxDiscount,ISNULL(MinPrice,0)as MinPrice,ISNULL(MaxPrice,0) as MaxPrice," +
                                  "Isnull(MRP,0) As MRP,RmId," +
                                  "Field1Value,Field2Value,Field3Value,Field4Value,Field5Value,Field6Value " +
                                  "from ProductDtls  where Itemname=N'" + (DataAccessClass.ProductName ?? "").Replace("'", "''") + "'";
                        AddItemsInGridOnBarTextChange(query, true, false);
                        txtbarcode.Focus();
                        cal();
                    }
                }
                objProductNameSearch.Close();
            }
            // Alt+Y opens the Balance dialog modally; on any result other than OK, the text in the
            // customer box is selected.
            if (keyData == (Keys.Alt | Keys.Y))
            {
                Balance objBalance = new Balance();

                if (objBalance.ShowDialog() != DialogResult.OK)
                {
                    this.cbCustName.SelectAll();
                }
                objBalance.Close();
            }
            // Keys other than the Escape-close path return res unchanged, which is false unless
            // Escape already set it. Returning false lets the key carry on to the focused control
            // after the shortcut's own action.
            return res;
        }

        /// <summary>
        /// InitializeComponent runs only when the static DataAccessClass._IsActive is exactly
        /// "True". Otherwise a message naming the start and end years of the financial year, taken
        /// from _startdt and _enddt, is shown instead. The grid font call below runs after either
        /// branch.
        /// </summary>
        public MarbleBill()
        {
            if (DataAccessClass._IsActive == "True")
            {
                this.InitializeComponent();
            }
            else
            {
                MessageBox.Show("You can only view reports in " + DataAccessClass._startdt.Year.ToString() + " - " + DataAccessClass._enddt.Year.ToString() + "  financial year.");
            }
            this.objdal.SetGridViewFontSize(this.dataGridViewBillGeneration);
        }

        /// <summary>
        /// Replaces dt with the rows of "Select &lt;param&gt; from CustomerMaster" and adds each
        /// row's Custname to col, so param must produce a Custname column. A missing column or a
        /// DBNull value throws during the loop; the full exception text is shown, and any names
        /// added before the failure stay in col.
        /// </summary>
        public void addname(AutoCompleteStringCollection col, TextBox txt, string param)
        {
            try
            {
                this.dt.Clear();
                this.dt = this.objdal.GetDataTable("Select " + param + " from CustomerMaster");
                List<string> list = new List<string>(this.dt.Rows.Count);
                foreach (DataRow row in this.dt.Rows)
                    col.Add((string)row["Custname"]);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// Works the same way as addname but over ProductDtls, reading Itemname. It is called with
        /// "itemname"; that still works because DataRow lookup by column name falls back to a
        /// case-insensitive match when the name is unique.
        /// </summary>
        public void addItems(AutoCompleteStringCollection col, TextBox autoText, string param)
        {
            try
            {
                this.dt.Clear();
                this.dt = this.objdal.GetDataTable("Select " + param + " from ProductDtls");
                List<string> list = new List<string>(this.dt.Rows.Count);
                foreach (DataRow row in this.dt.Rows)
                    col.Add((string)row["Itemname"]);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// Keeps only products whose Itemname contains ITemname anywhere, using LIKE with % on both
        /// sides; for example "Tile" matches "Floor Tile 60". A null argument becomes empty and
        /// matches every row. Quotes are doubled, but % and _ typed by the user still act as LIKE
        /// wildcards.
        /// </summary>
        public void addItems(AutoCompleteStringCollection col, TextBox autoText, string param, string ITemname)
        {
            try
            {
                this.dt.Clear();
                this.dt = this.objdal.GetDataTable("Select " + param + " from ProductDtls where Itemname like N'%" + (ITemname ?? "").Replace("'", "''") + "%' ");
                List<string> list = new List<string>(this.dt.Rows.Count);
                foreach (DataRow row in this.dt.Rows)
                    col.Add((string)row["Itemname"]);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// DISTINCT lists each unit only once, and the result goes into a local table, so dt is
        /// left as it was. Rows are read from the "uom" column, so param has to produce that
        /// column.
        /// </summary>
        public void addUom(AutoCompleteStringCollection col, TextBox autoUom, string param)
        {
            try
            {
                DataTable dataTable = this.objdal.GetDataTable("Select DISTINCT " + param + " from ProductDtls ");
                List<string> list = new List<string>(dataTable.Rows.Count);
                foreach (DataRow row in dataTable.Rows)
                    col.Add((string)row["uom"]);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// Blocks only the single-quote key; every other character, including control keys, goes
        /// through.
        /// </summary>
        private void Hsn_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = false;
            if (e.KeyChar != '\'')
                return;
            e.Handled = true;
        }

        /// <summary>
        /// Same approach as addUom, reading distinct values from the hsn column into col.
        /// </summary>
        public void addHsn(AutoCompleteStringCollection col, TextBox autoHsn, string param)
        {
            try
            {
                DataTable dataTable = this.objdal.GetDataTable("Select DISTINCT " + param + " from ProductDtls ");
                List<string> list = new List<string>(dataTable.Rows.Count);
                foreach (DataRow row in dataTable.Rows)
                    col.Add((string)row["hsn"]);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// Allows digits, backspace and a single decimal point that is not the first character.
        /// Each test can only set Handled to true, so a key is dropped if any test rejects it.
        /// Example: on "12" a '.' gives "12."; a further '.' is dropped, and a '.' on empty text is
        /// dropped. The checks look at the whole text and not the caret, so on "5" a '.' typed
        /// before the digit gives ".5".
        /// </summary>
        private void CellQty_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (this.tbQty.Text.Length == 0 && e.KeyChar == '.')
                e.Handled = true;
            if (!char.IsDigit(e.KeyChar) && e.KeyChar != '\b' && e.KeyChar != '.')
                e.Handled = true;
            if (e.KeyChar == '.' && this.tbQty.Text.IndexOf('.') > -1)
                e.Handled = true;
        }

        /// <summary>
        /// Same rule as CellQty_KeyPress, applied to the text in tbPrice.
        /// </summary>
        private void CellPrice_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (this.tbPrice.Text.Length == 0 && e.KeyChar == '.')
                e.Handled = true;
            if (!char.IsDigit(e.KeyChar) && e.KeyChar != '\b' && e.KeyChar != '.')
                e.Handled = true;
            if (e.KeyChar == '.' && this.tbPrice.Text.IndexOf('.') > -1)
                e.Handled = true;
        }

        /// <summary>
        /// Same rule as CellQty_KeyPress, applied to the text in tbDiscount.
        /// </summary>
        private void CellDiscount_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (this.tbDiscount.Text.Length == 0 && e.KeyChar == '.')
                e.Handled = true;
            if (!char.IsDigit(e.KeyChar) && e.KeyChar != '\b' && e.KeyChar != '.')
                e.Handled = true;
            if (e.KeyChar == '.' && this.tbDiscount.Text.IndexOf('.') > -1)
                e.Handled = true;
        }

        /// <summary>
        /// Same single-quote-only block as Hsn_KeyPress, used for the unit column.
        /// </summary>
        private void Uom_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = false;
            if (e.KeyChar != '\'')
                return;
            e.Handled = true;
        }

        /// <summary>
        /// Hands float filtering to DataAccessClass. It is attached for CellDisPercent and, under
        /// unit-quantity or free-quantity calculation, for the Field1Label column.
        /// </summary>
        private void KeyPress_For_Float(object sender, KeyPressEventArgs e)
        {
            this.objdal.KeyPress_For_Float_Value(sender, e);
        }

        private void KeyPressForSingleQuote(object sender, KeyPressEventArgs e)
        {
            this.objdal.KeyPressForSingleQuoteRestriction(sender, e);
        }

        /// <summary>
        /// Hands the empty-text handling to DataAccessClass. It is attached for CellDisPercent, and
        /// for the Field1Label column when neither quantity calculation flag is on.
        /// </summary>
        private void Cell_TextChanged(object sender, EventArgs e)
        {
            this.objdal.TextChangedPutZeroIfEmpty(sender, e);
        }

        /// <summary>
        /// The grid reuses one editing TextBox for all text cells. Each time a cell enters edit
        /// mode, the handlers added earlier are removed before the column's own handler is added,
        /// so a key is filtered only by the rules of the cell being edited.
        /// </summary>
        public void dataGridViewBillGeneration_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            try
            {
                // CurrentCell is the cell now entering edit mode, and its column decides which
                // handlers are attached below.
                int index = this.dataGridViewBillGeneration.CurrentCell.ColumnIndex;
                if (e.Control is TextBox editBox)
                {
                    // Removing a handler that is not attached does nothing, so this list can
                    // safely name every handler any branch adds. Any handler added to a branch
                    // later must also be removed here, or it stays on the shared box and fires for
                    // other columns too.
                    editBox.KeyPress -= new KeyPressEventHandler(this.ColItemName_KeyPress);
                    editBox.KeyPress -= new KeyPressEventHandler(this.Uom_KeyPress);
                    editBox.KeyPress -= new KeyPressEventHandler(this.Hsn_KeyPress);
                    editBox.KeyPress -= new KeyPressEventHandler(this.CellPrice_KeyPress);
                    editBox.KeyPress -= new KeyPressEventHandler(this.CellQty_KeyPress);
                    editBox.KeyPress -= new KeyPressEventHandler(this.KeyPress_For_Float);
                    editBox.KeyPress -= new KeyPressEventHandler(this.CellDiscount_KeyPress);
                    editBox.KeyPress -= new KeyPressEventHandler(this.Field1Label_KeyPress);
                    editBox.TextChanged -= new EventHandler(this.Cell_TextChanged);
                }
                // Each edit of an item cell reruns the product query and builds a new suggestion
                // list, so products saved in the meantime show up in the suggestions.
                if (index == this.dataGridViewBillGeneration.Columns["ItemName"].Index)
                {
                    TextBox textBox = e.Control as TextBox;
                    if (textBox != null)
                    {
                        textBox.KeyPress += new KeyPressEventHandler(this.ColItemName_KeyPress);
                        textBox.AutoCompleteMode = AutoCompleteMode.Suggest;
                        textBox.AutoCompleteSource = AutoCompleteSource.CustomSource;
                        AutoCompleteStringCollection stringCollection = new AutoCompleteStringCollection();
                        this.addItems(stringCollection, textBox, "itemname");
                        textBox.AutoCompleteCustomSource = stringCollection;
                    }
                }
                else if (index == this.dataGridViewBillGeneration.Columns["unit"].Index)
                {
                    TextBox textBox = e.Control as TextBox;
                    if (textBox != null)
                    {
                        textBox.KeyPress += new KeyPressEventHandler(this.Uom_KeyPress);
                        textBox.AutoCompleteMode = AutoCompleteMode.Suggest;
                        textBox.AutoCompleteSource = AutoCompleteSource.CustomSource;
                        AutoCompleteStringCollection stringCollection = new AutoCompleteStringCollection();
                        this.addUom(stringCollection, textBox, "uom");
                        textBox.AutoCompleteCustomSource = stringCollection;
                    }
                }
                else if (index == this.dataGridViewBillGeneration.Columns["HSNcode"].Index)
                {
                    TextBox textBox = e.Control as TextBox;
                    if (textBox != null)
                    {
                        textBox.KeyPress += new KeyPressEventHandler(this.Hsn_KeyPress);
                        textBox.AutoCompleteMode = AutoCompleteMode.Suggest;
                        textBox.AutoCompleteSource = AutoCompleteSource.CustomSource;
                        AutoCompleteStringCollection stringCollection = new AutoCompleteStringCollection();
                        this.addHsn(stringCollection, textBox, "hsn");
                        textBox.AutoCompleteCustomSource = stringCollection;
                    }
                }
                else if (index == this.dataGridViewBillGeneration.Columns["Price"].Index)
                {
                    // Price, Qty and Discount store the control in a field because their handlers
                    // check that field's Text, not the sender.
                    this.tbPrice = e.Control as TextBox;
                    this.tbPrice.KeyPress += new KeyPressEventHandler(this.CellPrice_KeyPress);
                }
                else if (index == this.dataGridViewBillGeneration.Columns["Qty"].Index)
                {
                    this.tbQty = e.Control as TextBox;
                    this.tbQty.KeyPress += new KeyPressEventHandler(this.CellQty_KeyPress);
                }
                else if (index == this.dataGridViewBillGeneration.Columns["CellDisPercent"].Index)
                {
                    // CellDisPercent gets both the float key filter and the TextChanged hook.
                    this.tbCell = e.Control as TextBox;
                    this.tbCell.KeyPress += new KeyPressEventHandler(this.KeyPress_For_Float);
                    this.tbCell.TextChanged += new EventHandler(this.Cell_TextChanged);
                }
                else if (index == this.dataGridViewBillGeneration.Columns["Discount"].Index)
                {
                    this.tbDiscount = e.Control as TextBox;
                    this.tbDiscount.KeyPress += new KeyPressEventHandler(this.CellDiscount_KeyPress);
                }
                else if (this.Field1Label != string.Empty)
                {
                    if (index == this.dataGridViewBillGeneration.Columns[this.Field1Label].Index)
                    {
                        if (this.UnitQtyCalculation == "True" || this.FreeQtyCalculation == "True")
                        {
                            this.tbGrdFld1 = e.Control as TextBox;
                            this.tbGrdFld1.KeyPress += new KeyPressEventHandler(this.KeyPress_For_Float);
                        }
                        else
                        {
                            this.tbGrdFld1 = e.Control as TextBox;
                            this.tbGrdFld1.KeyPress += new KeyPressEventHandler(this.Field1Label_KeyPress);
                            this.tbGrdFld1.TextChanged += new EventHandler(this.Cell_TextChanged);
                        }
                    }
                }
                else if (e.Control is TextBox textBox)
                    textBox.AutoCompleteMode = AutoCompleteMode.None;
                // The combo handler is removed before it is added, so it is attached only once.
                // Like the TextBox handlers above, it does not pile up.
                this.combo = e.Control as ComboBox;
                if (this.combo == null)
                    return;
                this.combo.SelectedIndexChanged -= new EventHandler(this.combo_SelectedIndexChanged);
                this.combo.SelectedIndexChanged += new EventHandler(this.combo_SelectedIndexChanged);
            }
            catch (Exception ex)
            {
                // Any failure, such as a missing column name, only shows a message; the cell still
                // enters edit mode without the handlers meant for it.
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Same single-quote-only block as Hsn_KeyPress, used for the Field1Label column when
        /// neither quantity calculation flag is on.
        /// </summary>
        private void Field1Label_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = false;
            if (e.KeyChar != '\'')
                return;
            e.Handled = true;
        }

        /// <summary>
        /// A null SelectedItem is skipped.
        /// </summary>
        private void combo_SelectedIndexChanged(object sender, EventArgs e)
        {
            (sender as ComboBox).SelectedItem?.ToString();
        }

        /// <summary>
        /// Same single-quote-only block, attached while an ItemName cell is being edited.
        /// </summary>
        private void ColItemName_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = false;
            if (e.KeyChar != '\'')
                return;
            e.Handled = true;
        }

        /// <summary>
        /// Allows control characters such as backspace, plus digits and '.'. Unlike
        /// CellQty_KeyPress, it does not limit the number of points or stop a leading one, so
        /// "1.2.3" can be typed.
        /// </summary>
        public void ColSize_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && e.KeyChar != '.')
                e.Handled = true;
        }
    }
}
