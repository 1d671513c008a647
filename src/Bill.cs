/*
 * Sales bill entry form for Windows Forms. Its fields hold the state its handlers share: the
 * current customer, rate and total figures, print layout values, and flags kept as "True"/"False"
 * text. The constructor builds and themes the controls only when the data layer reports the
 * financial year as active, and otherwise it only shows a warning. Loader methods run SQL through
 * the data-access object and copy one column of each result row into an
 * AutoCompleteStringCollection. Key-press handlers filter what can be typed into grid cells, and
 * ProcessCmdKey maps function and Ctrl/Alt keys to buttons, focus moves and lookup dialogs that
 * add products to the bill grid.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using MANTRA;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using System.Drawing.Printing;

using System.Drawing.Text;
using System.IO.Compression;
using Win32Exception = System.ComponentModel.Win32Exception;

namespace MelraRia
{
    public partial class Bill : Form
    {
        #region Variable Declaration
        public bool IsMsg = false;
        private DataAccessLayer.DataAccessClass objdal = new DataAccessLayer.DataAccessClass();
        private CommonUtility objCU = new CommonUtility();
        /// <summary>
        /// addname and the addItems overloads all share dt. Each one clears it and then replaces it
        /// with a new query result, so after any of them dt holds the rows of whichever call ran
        /// last.
        /// </summary>
        private System.Data.DataTable dt = new System.Data.DataTable();
        private System.Data.DataTable dtForLinq = new System.Data.DataTable();
        string maxid;
        int countRow = 1;
        string str = "";
        string EstimationNo;
        string expiryFlag = "";
        /// <summary>
        /// The column name is padded with spaces so it can be spliced between commas in SQL text
        /// without running into the neighbouring tokens. ProcessCmdKey pads its price column choice
        /// the same way.
        /// </summary>
        string PriceCalculation = " PricePerUnit ";
        /// <summary>
        /// A single Crystal Reports document object, created once with the form and kept in this
        /// field.
        /// </summary>
        CrystalDecisions.CrystalReports.Engine.ReportDocument rd = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
        private readonly WhatsAppInvoiceShareService whatsAppInvoiceShareService = new WhatsAppInvoiceShareService();
        private string whatsAppPdfExportPath = "";
        private bool isWhatsAppPdfExport = false;
        public string QID = "";
        public string VOCHERID = "";
        public string DeliveryID = "";
        public string FrmVoucherPaid = "";
        string VoucherNo = "";
        string DeliveryNo = "";
        public Font font10R = new Font("Times New Roman", 10, FontStyle.Regular);
        public Font font10B = new Font("Times New Roman", 10, FontStyle.Bold);
        public Font font8 = new Font("Times New Roman", 8, FontStyle.Regular);
        public Font font8B = new Font("Times New Roman", 8, FontStyle.Bold);
        public Font font7 = new Font("Times New Roman", 7);
        public Font font18B = new Font("Times New Roman", 18, FontStyle.Bold);
        public Font font17B = new Font("Times New Roman", 17, FontStyle.Bold);
        public SolidBrush brushBlack = new SolidBrush(Color.Black);
        /// <summary>
        /// Flags here are strings rather than bools, so every check must compare the exact text.
        /// For example, "False" does not equal "false". BillFormat below starts as lowercase
        /// "false", unlike the other flags.
        /// </summary>
        string flagPrint = "true";
        string flagOldData = "False";
        public string FYearId;
        public string UserId;
        string BillFlag = "";
        MANTRA.MFS100 mfs100 = new MANTRA.MFS100();
        int _Line;
        int _Line1;
        int srCount = 1;
        string purrec = "";
        string TableName = "";
        string ReportName = "";
        string maxidQr = "";
        string SubStrBillNo = "";
        string CustRate = "";
        string RateType = "";
        string CustomerType = "";
        string CustId = "";
        string custName = "";
        string cont = "";
        string address = "";
        string gstin = "";
        string EditableAmtFlag = "False";
        string stockValue = "";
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
        public string Operator1 = "";
        public string Operator2 = "";

        string RoundOff = "0";
        string cellDisper = "0";

        public string DeliveryNoteFlag = "False";
      
        public string CustTypeRateAmt = "";

        public string EstimationFlag = "False";
        
        string CustomRoundOff = "";
        string mechName = "";
        string MechNamevalue = "";
        string ItemDescr = "";
        string isMaintainstk = "";
        System.Data.DataTable dtquo = new System.Data.DataTable();
        string Itemdesc = "";
        string MaterialName = "";
        string VQty = "";
        string VoucherList = "";
        string VPricePerUnit = "";
        int checkBoxColIndex = 6;
        string CustRef = "";
        string OutstandingLimit = "";
        string OpeningBalance = "";
        string CustDob = "";
        int CFlineX;
        int CSlineX;
        int cAddressLength;
        int caddFlineX;
        int caddSlineX;
        string CFirstLine = "";
        string CSecondLine = "";
        string caddFline = "";
        string caddSline = "";
        int ColStockWidth;
        RectangleF rect = new RectangleF(10, 10, 200, 30);
        StringFormat format = new StringFormat(StringFormatFlags.DirectionRightToLeft);
        int LogoWidth = 100;
        int LogoHeight = 40;
        private string browserName = "";
        string PriOrPostfix;

        double finalAmtAfterDis = 0.0;
        double otherPlusTot = 0.0;
        double subtotal = 0.0;

        bool btnSaveOnlyCliked = false;
        double disAmt = 0;
        string ItemDesc1;

        string CpName = "";
        string BillPrintFlag = "True";

        int PrePendingAmtFlag;
        double sumOfCurrentOpenAndSumOfBillDueAndCurrentPending;
        double Plimit;
        double ProductWiswDiscountAmt;
        /// <summary>
        /// ProcessCmdKey returns this value. Only its Escape-close path assigns it, so any other
        /// key returns whatever the field last held, which is false until Escape has closed the
        /// form once.
        /// </summary>
        bool res;
        /// <summary>
        /// These are Win32 keyboard-cue values. Sending WM_UPDATEUISTATE with UIS_CLEAR and
        /// UISF_HIDEACCEL clears the hide-accelerator state so mnemonic underlines are drawn, and
        /// WM_QUERYUISTATE reads that state back.
        /// </summary>
        private const uint WM_UPDATEUISTATE = 0x0128;
        private const uint WM_QUERYUISTATE = 0x0129;
        private const uint UIS_CLEAR = 2;
        private const uint UISF_HIDEACCEL = 0x2;
        /// <summary>
        /// These hold the editing controls for the quantity, price and discount grid cells. The
        /// matching KeyPress handlers read these fields rather than sender, so each field must
        /// already point at the control being edited before its handler fires.
        /// </summary>
        TextBox tbQty;
        TextBox tbPrice;
        TextBox tbDiscount;
        TextBox tbCell;
        TextBox tbGrdFld1;
        ComboBox combo;
        Timer tmr;
        double GstRt;
        string SRN;
        string Subid;
        string salerecid;
        string salecustid;
        string sid;
        string reportPath;
        string query;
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
        string stk;
        double rate;
        double creditRate;
        double total;
        double RatefromPurchaseProduct;
        double totPurProd;
        double profitLoss;
        double Minqty;
        double mindis;
        double maxdis;
        double minprice;
        double maxprice;
        double UNITSIZE;
        double WPrice;
        string maxBIllid;
        string Billno;
        string maxbillno;
        string getcount;
        string companyName;
        /// <summary>
        /// The new modifier hides the inherited Control.Name property. Inside Bill, a plain Name
        /// refers to this string field, not to the form's control name.
        /// </summary>
        new string Name;
        string ContactNo;
        string EmailId;
        string Address;
        string GstNo;
        int i;
        int idColIndex;
        int flagImg;

        #endregion

        #region Constructor
        /// <summary>
        /// Builds the form only for an active financial year. When the year is inactive,
        /// InitializeComponent is skipped, so every designer control field stays null and only a
        /// warning appears.
        /// </summary>
        public Bill()
        {
            // _IsActive is compared as text, so only the exact string "True" enables the form.
            if (DataAccessLayer.DataAccessClass._IsActive == "True")
            {
                InitializeComponent();
                UITheme.ApplyTheme(this);
                UITheme.StyleDataGridView(dataGridViewBillGeneration);
                UITheme.OptimizeForScreen(this);
                DataAccessLayer.DataAccessClass.EnableDoubleBuffering(dataGridViewBillGeneration);
            }
            else
            {
               // The message shows just the Year parts of the data layer's start and end dates, so
               // a financial year that crosses a calendar boundary reads as two consecutive year
               // numbers.
               DataAccessLayer.DataAccessClass.ShowWarning("You can only view reports in " + DataAccessLayer.DataAccessClass._startdt.Year.ToString() + " - " + DataAccessLayer.DataAccessClass._enddt.Year.ToString() + "  financial year.", "Access Restricted");
            }

            // This runs after both branches, including the one where dataGridViewBillGeneration
            // was never created.
            objdal.SetGridViewFontSize(dataGridViewBillGeneration);
        }
        #endregion

        /// <summary>
        /// Fills col with customer names. param is spliced unchanged into the column list of the
        /// SELECT, and the loop reads the Custname column, so param must produce that column or the
        /// loop throws and ends in the message box.
        /// </summary>
        public void addname(AutoCompleteStringCollection col, TextBox txt, string param)
        {
            try
            {
                dt.Clear();
                dt = objdal.GetDataTable("Select " + param + " from CustomerMaster");
                List<string> autoSource = new List<string>(dt.Rows.Count);
                foreach (DataRow dr in dt.Rows)
                {
                    // The (string) cast throws InvalidCastException on a NULL name. The catch then
                    // shows the exception, and any names added before that row stay in col.
                    col.Add((string)(dr["Custname"]));
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// Lists the Itemname of rows whose Flag is 'A' and whose Field1Value through Field5Value
        /// columns contain DOOR CAP. The filter text is fixed in the query, so the method needs
        /// only the collection argument.
        /// </summary>
        private void addItems(AutoCompleteStringCollection col, TextBox autoText, string p1, string p2, string p3, string p4, string p5, string p6, string p7)
        {
            try
            {
                dt.Clear();
                // str is a form-level field, so building the query here replaces whatever text it
                // held before.
                str = " select Itemname from ProductDtls where Flag='A' and (Field1Value like '%DOOR CAP%' or Field2Value like " +
                    "'%DOOR CAP%'or Field3Value like '%DOOR CAP%'or Field4Value like '%DOOR CAP%'or Field5Value " +
                    "like '%DOOR CAP%'or Field5Value like '%DOOR CAP%')";
                dt = objdal.GetDataTable(str);
                List<string> autoSource = new List<string>(dt.Rows.Count);
                foreach (DataRow dr in dt.Rows)
                {
                    col.Add((string)(dr["Itemname"]));
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }
        /// <summary>
        /// Adds every item name from ProductDtls rows with flag 'A'. As in addname, param is the
        /// raw column list and must yield an Itemname column.
        /// </summary>
        public void addItems(AutoCompleteStringCollection col, TextBox autoText, string param)
        {
            try
            {
                dt.Clear();
                dt = objdal.GetDataTable("Select " + param + " from ProductDtls where flag='A'");
                List<string> autoSource = new List<string>(dt.Rows.Count);
                foreach (DataRow dr in dt.Rows)
                {
                    col.Add((string)(dr["Itemname"]));
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// Same as the overload above, but narrowed to item names containing ITemname anywhere. A
        /// null ITemname is treated as empty, which gives LIKE '%%' and matches every flagged row.
        /// </summary>
        public void addItems(AutoCompleteStringCollection col, TextBox autoText, string param, string ITemname)
        {
            try
            {
                dt.Clear();
                // Single quotes are doubled so the text stays inside the N'...' Unicode literal.
                // For example, O'Neil becomes O''Neil, and the LIKE searches for the literal
                // O'Neil.
                dt = objdal.GetDataTable("Select " + param + " from ProductDtls where Itemname like N'%" + (ITemname ?? "").Replace("'", "''") + "%' and flag='A'");
                List<string> autoSource = new List<string>(dt.Rows.Count);
                foreach (DataRow dr in dt.Rows)
                {
                    col.Add((string)(dr["Itemname"]));
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());

            }
        }
        /// <summary>
        /// Fills col with unit names for the UOM box. It uses its own local table dtp, so it leaves
        /// the shared dt untouched.
        /// </summary>
        public void addUom(AutoCompleteStringCollection col, TextBox autoUom, string param)
        {
            try
            {
                // DISTINCT lets each unit appear only once. For example, ten products all in "PCS"
                // add a single PCS entry. param must yield a uom column.
                System.Data.DataTable dtp = objdal.GetDataTable("Select DISTINCT " + param + " from ProductDtls where flag='A'");
                List<string> autoSource = new List<string>(dtp.Rows.Count);
                foreach (DataRow dr in dtp.Rows)
                {
                    col.Add((string)(dr["uom"]));
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }
        /// <summary>
        /// Filters keys for the HSN box: every key passes except the apostrophe.
        /// </summary>
        void Hsn_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = false;
            // Character code 39 is the single quote. Setting Handled discards it before it reaches
            // the text box.
            if (e.KeyChar == 39) { e.Handled = true; }
        }
        /// <summary>
        /// Works like addUom, but for distinct HSN codes, so param must yield an hsn column.
        /// </summary>
        public void addHsn(AutoCompleteStringCollection col, TextBox autoHsn, string param)
        {
            try
            {
                System.Data.DataTable dtp = objdal.GetDataTable("Select DISTINCT " + param + " from ProductDtls where flag='A'");
                List<string> autoSource = new List<string>(dtp.Rows.Count);
                foreach (DataRow dr in dtp.Rows)
                {
                    col.Add((string)(dr["hsn"]));
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }
        /// <summary>
        /// Allows only a plain decimal number in the quantity cell. Digits and backspace (code 8)
        /// are always accepted, and a dot is accepted only when the text is non-empty and has no
        /// dot yet. Traced: empty then '.', blocked; "12" then '.', accepted; "12.5" then '.',
        /// blocked; 'a', blocked.
        /// </summary>
        void CellQty_KeyPress(object sender, KeyPressEventArgs e)
        {
            // The check uses the length of the whole text, not the caret position, so a leading
            // dot is refused only while the box is empty.
            if (tbQty.Text.Length == 0 && e.KeyChar == '.')
            { e.Handled = true; }
            if (!Char.IsDigit(e.KeyChar) && e.KeyChar != 8 && e.KeyChar != '.')
            { e.Handled = true; }
            if (e.KeyChar == '.' && tbQty.Text.IndexOf('.') > -1)
            { e.Handled = true; }
        }
        /// <summary>
        /// Applies the same three rules as the quantity filter, checked against the price cell's
        /// current text.
        /// </summary>
        void CellPrice_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (tbPrice.Text.Length == 0 && e.KeyChar == '.')
            { e.Handled = true; }
            if (!Char.IsDigit(e.KeyChar) && e.KeyChar != 8 && e.KeyChar != '.')
            { e.Handled = true; }
            if (e.KeyChar == '.' && tbPrice.Text.IndexOf('.') > -1)
            { e.Handled = true; }
        }
        /// <summary>
        /// Applies the same three rules again, checked against the discount cell's current text.
        /// </summary>
        void CellDiscount_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (tbDiscount.Text.Length == 0 && e.KeyChar == '.')
            { e.Handled = true; }
            if (!Char.IsDigit(e.KeyChar) && e.KeyChar != 8 && e.KeyChar != '.')
            { e.Handled = true; }
            if (e.KeyChar == '.' && tbDiscount.Text.IndexOf('.') > -1)
            { e.Handled = true; }
        }

        /// <summary>
        /// Does the same as Hsn_KeyPress for the UOM box: it drops only the apostrophe.
        /// </summary>
        void Uom_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = false;
            if (e.KeyChar == 39) { e.Handled = true; }
        }

        /// <summary>
        /// Handles form-wide shortcuts before the focused control sees the key. Each if is checked
        /// separately, so one key goes through every test in turn, but each key matches at most
        /// one.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Runs for every command key, even when the form is in its inactive state.
            DataAccessLayer.DataAccessClass.RecordActivity();
            // With an inactive financial year the constructor built no controls, so the shortcuts
            // below have nothing to act on: Escape only closes the empty window.
            if (pnlImage == null)
            {
                if (keyData == Keys.Escape) { Close(); }
                return base.ProcessCmdKey(ref msg, keyData);
            }
            if (keyData == Keys.F5)
            {
                // PerformClick runs the button's own Click handler, so F5 and F6 follow the same
                // path as clicking Generate Bill or Save Only.
                btnGenerateBill.PerformClick();
            }
            if (keyData == Keys.F6)
            {
                btnSaveOnly.PerformClick();
            }
            if (keyData == Keys.Escape)
            {
                // Escape is handled in two stages: it first hides the image panel if it is open,
                // and only a second Escape closes the form.
                if (pnlImage.Visible) { pnlImage.Visible = false; }
                else
                {
                    Close();
                    // The base result is stored in res only on this path. That stored value is
                    // what the method returns at the end.
                    res = base.ProcessCmdKey(ref msg, keyData);
                }
            }
            if (keyData == (Keys.Control | Keys.N))
            {
                cbCustName.Focus();
            }
            if (keyData == (Keys.Control | Keys.C))
            {
                txtContactNo.Focus();
            }
            if (keyData == (Keys.Control | Keys.I))
            {
                cmbBillno.Select();
            }
            if (keyData == (Keys.Control | Keys.T))
            {
                cbBillType.Select();
            }
            if (keyData == (Keys.Control | Keys.F))
            {
                cbReportType.Select();
            }
            if (keyData == (Keys.Control | Keys.S))
            {
                cbStateType.Select();
            }
            if (keyData == (Keys.Control | Keys.B))
            {
                txtbarcode.Focus();
            }
            // Alt+P opens the product search dialog modally and waits until it returns before
            // running the rest of this block.
            if (keyData == (Keys.Alt | Keys.P))
            {
                ProductNameSearch ps = new ProductNameSearch();
                // The product is added to the grid only when the dialog's result is anything other
                // than OK.
                if (ps.ShowDialog() != DialogResult.OK)
                {
                    cbCustName.SelectAll();
                    // The product name comes from the static DataAccessClass.ProductName rather
                    // than from the dialog instance.
                    if (DataAccessLayer.DataAccessClass.ProductName != string.Empty || DataAccessLayer.DataAccessClass.ProductName == "")
                    {
                        string PriceType = "";
                        // The setting is compared as text. Only "True" selects SalePrice, and
                        // every other value falls back to PricePerUnit. Either way the column is
                        // aliased as PricePerUnit, so callers always read the same column name.
                        if (DataAccessLayer.DataAccessClass.CalculationBySalePrice == "True")
                        {
                            PriceType = " SalePrice ";
                        }
                        else
                        {
                            PriceType = " PricePerUnit ";
                        }
                        // ItemDescr is spliced right after Itemname with no comma of its own, so
                        // it must be empty or start with a comma. MinDiscount, MaxDiscount,
                        // MinPrice, MaxPrice and MRP are wrapped in ISNULL, so a missing value
                        // comes back as 0 instead of NULL. The name is matched exactly, with
                        // quotes doubled as in addItems.
                        query = "select Itemname " + ItemDescr + ", HSN as HSNcode, " + PriceType + " as PricePerUnit, Stock as Stock," +
                        " UOM as UOM,GST as GSTrate,MinQty,ISNULL(MinDiscount,0)as MinDiscount,ISNULL(MaxDiscount,0)as MaxDiscount,ISNULL(MinPrice,0)" +
                        "as MinPrice,ISNULL(MaxPrice,0) as MaxPrice,Isnull(MRP,0) As MRP,RmId,Field1Value,Field2Value,Field3Value,Field4Value,Field5Value,Field6Value from ProductDtls " +
                        " where Itemname=N'" + (DataAccessLayer.DataAccessClass.ProductName ?? "").Replace("'", "''") + "' and flag='A'";
                        // The query goes to the grid-adding routine, and the form's totals are
                        // then recalculated through cal. Focus returns to the barcode box so the
                        // next item can be scanned straight away.
                        AddItemsInGridOnBarTextChange(query, true, false);
                        txtbarcode.Focus();
                        cal();
                    }
                }
                ps.Close();
            }
            // Alt+Y opens the Balance dialog modally. Whatever its result, the dialog is closed
            // afterwards. Only a result other than OK also selects the customer name text.
            if (keyData == (Keys.Alt | Keys.Y))
            {
                Balance b = new Balance();
                if (b.ShowDialog() != DialogResult.OK)
                {
                    cbCustName.SelectAll();
                }
                b.Close();
            }

            return res;
        }

        /// <summary>
        /// Fingerprint capture data kept at form level, with ISOTemplate holding the template
        /// bytes.
        /// </summary>
        private MANTRA.FingerData fingerprintData;
        private byte[] ISOTemplate;

        int MaxX = 0;
        //For substring
        int SubStringLenth = 0;
        int cnLentgh = 0;

        #region For Printing
        /// <summary>
        /// Fonts used when drawing printed output. Like the other Font and brush fields, they are
        /// created once with the form.
        /// </summary>
        public Font font = new System.Drawing.Font("Times New Roman", 8, FontStyle.Regular);
        public Font CpFont = new System.Drawing.Font("Times New Roman", 13, FontStyle.Bold);
        public Font ProFont = new System.Drawing.Font("Times New Roman", 9, FontStyle.Regular);
        public Font HeaderFont = new System.Drawing.Font("Times New Roman", 7, FontStyle.Regular);
        public Font FooterFont = new System.Drawing.Font("Times New Roman", 8, FontStyle.Bold);
        #region Type2Format

        #region MyRegion
        /// <summary>
        /// Text lines and coordinates of the print layout, shared among the printing steps that
        /// place the logo, the header and the ruled lines.
        /// </summary>
        string firstLine, secondline, thirdline, fourthline;
        int LogoX;
        int LogoY;
        int VlineRY;
        int VlineLY;
        int HlineDwnY;
        int HlineUpY;
        int VlineRX;
        int VlineLX;
        int HlineDwnX;
        int HlineUpX;
        int HeaderX;
        int HeaderY;
        int FlineY;
        #endregion
        #endregion
        #endregion

        /// <summary>
        /// Delegates to the data-access helper, so several controls can share the same float-input
        /// rule from a single handler.
        /// </summary>
        private void KeyPress_For_Float(object sender, KeyPressEventArgs e)
        {
            objdal.KeyPress_For_Float_Value(sender, e);
        }

        /// <summary>
        /// Delegates to the shared helper that restricts single quotes, so the same handler can be
        /// attached to many text boxes.
        /// </summary>
        private void KeyPressForSingleQuote(object sender, KeyPressEventArgs e)
        {
            objdal.KeyPressForSingleQuoteRestriction(sender, e);
        }

        /// <summary>
        /// Delegates to the shared helper TextChangedPutZeroIfEmpty for any cell text box it is
        /// attached to.
        /// </summary>
        private void Cell_TextChanged(object sender, EventArgs e)
        {
            objdal.TextChangedPutZeroIfEmpty(sender, e);
        }

        #region Controls
        /// <summary>
        /// Designer-managed control fields. All of them stay null when the constructor skips
        /// InitializeComponent.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private Panel mainPanel;
        private Panel panelItemControls;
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
        private DataGridViewTextBoxColumn Price;
        private DataGridViewTextBoxColumn Stock;
        private DataGridViewTextBoxColumn unit;
        private DataGridViewTextBoxColumn Qty;
        private DataGridViewTextBoxColumn FreeQty;
        private DataGridViewTextBoxColumn BoxSize;
        private DataGridViewTextBoxColumn PerPcsPrice;
        private DataGridViewTextBoxColumn UnitQty;
        private DataGridViewTextBoxColumn Total;
        private DataGridViewTextBoxColumn CellDisPercent;
        private DataGridViewTextBoxColumn Discount;
        private DataGridViewTextBoxColumn Taxableamt;
        private DataGridViewTextBoxColumn GSTamt;
        private DataGridViewTextBoxColumn FinalAmt;
        private DataGridViewComboBoxColumn GSTrate;
        private DataGridViewComboBoxColumn GSTCal;
        private DataGridViewTextBoxColumn MinDis;
        private DataGridViewTextBoxColumn MaxDis;
        private DataGridViewTextBoxColumn MinPrice;
        private DataGridViewTextBoxColumn MaxPrice;
        private DataGridViewTextBoxColumn WholesalePrice;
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
        private Label label33;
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
        private TextBox txtVehiclName;
        private Panel panelHeader;
        private Label label1;
        private Button btnNewCust;
        private Panel pnlOpeningBal;
        private Panel panel2;
        private Panel pnlSalesManDtls;
        private Label lblSalesman;
        private Button btnNewSalesMan;
        public ComboBox cbSalesManName;
        private PrintDocument DVPrintDocument;
        private Panel pnlCessGst;
        private CheckBox chbCessGst;
        private Label label5;
        private TextBox txtCessGst;
        private Button btnWhatsapp;
        #endregion

    }
}
