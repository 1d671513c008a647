// BillInvoiceConfig's window: its controls and InitializeComponent.
using System.Drawing;
using System.Windows.Forms;
using static MelraRia.WindowLayout;

namespace MelraRia
{
    public partial class BillInvoiceConfig : Form
    {
        private System.ComponentModel.IContainer components;
        private ComboBox cbSetting, cbBillTYpe, cbCustomerType, cbGridViewFont, cbMainMenuDesign, cbPaperFormat, cbPrefixPostfix,
            cbPrinterForBill, cbRateIncDec, cbReceiptFormat, cbReportType, cbSearchBy, cbSelect, cbTempletType;
        private CheckBox cbShowItemDesc, chbAddMechanicInBill, chbAddServiceInBill, chbbankdetails, chbBatteryFollowup, chbBilldiscount,
            chbCalByWholesaleUnit, chbCalculationBySalePrice, chbCalculationByUnitSize, chbCustWiseFollowup, chbCustWiseProductRate,
            chbEditableFinalAmount, chbEnableLTI, chbFollowupReminder, ChbFreeQtyCalculation, chbGstInclusiveAndExclusiveCal,
            chbIsAllowedDirectSales, chbIsAllowedStkInNegative, chbIsMaintainStock, chbjuridition, chbLastPurchasePrice, chblogo,
            chbMultiLineTextBox, chbOpening, chbOperateMultiform, chbPartNo, chbpending, chbprepending, chbProductTemplateCustWise,
            chbPurchaseDuplicateProduct, chbQtyCalculation, ChbQtyZeroDispayOnPrint, chbRawStockMinusOnSale, chbSaleDuplicateProduct,
            chbShowAddrAndGstinOnBill, chbShowDisPer, chbShowHsnCode, chbShowSalesMan, chbShowStock, chbShowUom, chbShowVoucherBarcode,
            chbShowVoucherNo, chbShowVoucherPrice, chbShowVoucherTotal, chbSqftCalculation, chbUnitQtyCalculation,
            rbtSetProductName, rbtDisplayWolesaleUnit, rbtDisplayRetailUnit;
        private RadioButton rbBillNo, rbCustName, rbtBillByBarcode, rbtBillByProductName, rbtCompulsory, rbtExcludedGst, rbtFinalAmtWise,
            rbtIncludedGst, rbtInvoiceVoucher, rbtMultiToSingle, rbtProductWise, rbtProductWiseDisAmt, rbtProductWiseDisPer,
            rbtPurVoucher, rbtSingleToMulti, rbtUnameAndPwd;
        private TextBox txtBillNo, txtBillPreStart, txtCalculation, txtField7Label, txtFieldLabel1, txtFieldLabel2, txtFieldLabel3,
            txtFieldLabel4, txtFieldLabel5, txtFieldLabel6, txtOtherChargesLabel, txtRate;
        private Panel pnlBillConfig, pnlCalculation, pnlHelp, pnlProductRate, pnlType;
        private GroupBox gbLTI;
        private Button btnEdit, btnClear, btnHelp, btnPreview;
        private Label Field1Label;
        private DataGridView itemsDataGridView;


        private static ComboBox Items(ComboBox cb, bool list, params object[] items)
        {
            cb.Items.AddRange(items);
            if (list)
            {
                cb.DropDownStyle = ComboBoxStyle.DropDownList;
            }
            return cb;
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            SuspendLayout();
            ClientSize = new Size(1280, 640);
            Name = "BillInvoiceConfig";
            Text = "BILL INVOICE CONFIG";
            StartPosition = FormStartPosition.CenterScreen;
            Put(this, new Label(), "lblSetting", 52, 8, 80, 20, "SETTING");
            cbSetting = Items(Put(this, new ComboBox(), "cbSetting", 135, 5, 200, 24), true, "BILL CONFIG", "PRODUCT RATE CONFIG");

            pnlBillConfig = Put(this, new Panel(), "pnlBillConfig", 52, 32, 1181, 450);
            pnlBillConfig.AutoScroll = true;
            pnlBillConfig.BorderStyle = BorderStyle.FixedSingle;
            Panel p = pnlBillConfig;
            int f = 0;
            Label cap = null;
            T Fld<T>(T c, string name, string caption) where T : Control
            {
                int x = 5 + f % 4 * 290, y = 5 + f++ / 4 * 30;
                cap = Put(p, new Label(), "", x, y + 3, 130, 20, caption);
                return Put(p, c, name, x + 132, y, 150, 24);
            }
            txtBillPreStart = Fld(new TextBox(), "txtBillPreStart", "BILL PREFIX");
            txtBillNo = Fld(new TextBox(), "txtBillNo", "BILL START NO");
            cbPrefixPostfix = Items(Fld(new ComboBox(), "cbPrefixPostfix", "PREFIX / POSTFIX"), true, "PREFIX", "POSTFIX");
            cbBillTYpe = Items(Fld(new ComboBox(), "cbBillTYpe", "BILL TYPE"), true, "CASH", "CREDIT", "CHEQUE", "BANK");
            cbReportType = Fld(new ComboBox(), "cbReportType", "BILL FORMAT");
            cbReportType.DropDownStyle = ComboBoxStyle.DropDownList;
            cbReceiptFormat = Fld(new ComboBox(), "cbReceiptFormat", "RECEIPT FORMAT");
            cbReceiptFormat.DropDownStyle = ComboBoxStyle.DropDownList;
            cbMainMenuDesign = Items(Fld(new ComboBox(), "cbMainMenuDesign", "MAIN MENU"), true, "HORIZONTAL ONLY", "VERTICAL ONLY", "BOTH");
            cbGridViewFont = Items(Fld(new ComboBox(), "cbGridViewFont", "GRID FONT"), true, "8", "9", "10", "11", "12", "14");
            cbTempletType = Items(Fld(new ComboBox(), "cbTempletType", "TEMPLATE TYPE"), true, "CUSTOMER WISE", "TEMPLATE WISE");
            cbPaperFormat = Fld(new ComboBox(), "cbPaperFormat", "BARCODE PAPER");
            cbSearchBy = Fld(new ComboBox(), "cbSearchBy", "SEARCH BY");
            cbPrinterForBill = Fld(new ComboBox(), "cbPrinterForBill", "BILL PRINTER");
            txtFieldLabel1 = Fld(new TextBox(), "txtFieldLabel1", "FIELD 1 LABEL");
            Field1Label = cap;
            Field1Label.Name = "Field1Label";
            txtFieldLabel2 = Fld(new TextBox(), "txtFieldLabel2", "FIELD 2 LABEL");
            txtFieldLabel3 = Fld(new TextBox(), "txtFieldLabel3", "FIELD 3 LABEL");
            txtFieldLabel4 = Fld(new TextBox(), "txtFieldLabel4", "FIELD 4 LABEL");
            txtFieldLabel5 = Fld(new TextBox(), "txtFieldLabel5", "FIELD 5 LABEL");
            txtFieldLabel6 = Fld(new TextBox(), "txtFieldLabel6", "FIELD 6 LABEL");
            txtField7Label = Fld(new TextBox(), "txtField7Label", "CALC. FIELD LABEL");
            txtOtherChargesLabel = Fld(new TextBox(), "txtOtherChargesLabel", "OTHER CHARGES LABEL");
            btnPreview = Put(p, new Button(), "btnPreview", 137, 155, 150, 24, "PREVIEW FORMAT");

            int k = 0, top = 190;
            CheckBox Chk(Control parent, string name, string text)
            {
                return Put(parent, new CheckBox(), name, 5 + k % 4 * 290, top + k++ / 4 * 24, 285, 22, text);
            }
            chbbankdetails = Chk(p, "chbbankdetails", "BANK DETAILS");
            chbOpening = Chk(p, "chbOpening", "OPENING BALANCE");
            chbpending = Chk(p, "chbpending", "PENDING AMOUNT");
            chbprepending = Chk(p, "chbprepending", "PREVIOUS PENDING AMOUNT");
            chbBilldiscount = Chk(p, "chbBilldiscount", "BILL DISCOUNT");
            chbjuridition = Chk(p, "chbjuridition", "JURISDICTION");
            chblogo = Chk(p, "chblogo", "LOGO");
            chbPurchaseDuplicateProduct = Chk(p, "chbPurchaseDuplicateProduct", "PURCHASE ALLOWED DUPLICATE PRODUCT");
            chbSaleDuplicateProduct = Chk(p, "chbSaleDuplicateProduct", "SALE ALLOWED DUPLICATE PRODUCT");
            chbIsMaintainStock = Chk(p, "chbIsMaintainStock", "MAINTAIN STOCK");
            chbIsAllowedDirectSales = Chk(p, "chbIsAllowedDirectSales", "ALLOWED DIRECT SALES");
            chbIsAllowedStkInNegative = Chk(p, "chbIsAllowedStkInNegative", "STOCK ALLOWED IN MINUS");
            chbRawStockMinusOnSale = Chk(p, "chbRawStockMinusOnSale", "RAW STOCK MINUS ON SALE");
            chbShowDisPer = Chk(p, "chbShowDisPer", "SHOW DISCOUNT");
            chbShowHsnCode = Chk(p, "chbShowHsnCode", "SHOW HSN CODE");
            chbShowUom = Chk(p, "chbShowUom", "SHOW UOM");
            chbShowStock = Chk(p, "chbShowStock", "SHOW STOCK");
            cbShowItemDesc = Chk(p, "cbShowItemDesc", "SHOW ITEM DESCRIPTION");
            chbShowVoucherNo = Chk(p, "chbShowVoucherNo", "SHOW VOUCHER NO ON BILL");
            chbShowVoucherPrice = Chk(p, "chbShowVoucherPrice", "SHOW VOUCHER PRICE");
            chbShowVoucherTotal = Chk(p, "chbShowVoucherTotal", "SHOW VOUCHER TOTAL");
            chbShowVoucherBarcode = Chk(p, "chbShowVoucherBarcode", "SHOW VOUCHER BARCODE ON GRID");
            chbShowAddrAndGstinOnBill = Chk(p, "chbShowAddrAndGstinOnBill", "SHOW ADDRESS AND GSTIN ON BILL");
            ChbQtyZeroDispayOnPrint = Chk(p, "ChbQtyZeroDispayOnPrint", "DISPLAY ZERO QTY ON PRINT");
            chbShowSalesMan = Chk(p, "chbShowSalesMan", "SHOW SALESMAN DETAILS");
            chbEditableFinalAmount = Chk(p, "chbEditableFinalAmount", "EDITABLE FINAL AMOUNT");
            chbCustWiseProductRate = Chk(p, "chbCustWiseProductRate", "CUSTOMER WISE PRODUCT RATE");
            chbProductTemplateCustWise = Chk(p, "chbProductTemplateCustWise", "PRODUCT TEMPLATE CUSTOMER WISE");
            chbLastPurchasePrice = Chk(p, "chbLastPurchasePrice", "LAST PURCHASE PRICE");
            chbGstInclusiveAndExclusiveCal = Chk(p, "chbGstInclusiveAndExclusiveCal", "PRODUCT WISE INCL./EXCL. GST");
            chbMultiLineTextBox = Chk(p, "chbMultiLineTextBox", "MULTILINE TEXTBOX");
            chbPartNo = Chk(p, "chbPartNo", "PART NO SEARCH");
            rbtSetProductName = Chk(p, "rbtSetProductName", "SET PRODUCT NAME");
            rbtDisplayWolesaleUnit = Chk(p, "rbtDisplayWolesaleUnit", "DISPLAY WHOLESALE UNIT ONLY");
            rbtDisplayRetailUnit = Chk(p, "rbtDisplayRetailUnit", "DISPLAY RETAIL UNIT ONLY");
            chbAddServiceInBill = Chk(p, "chbAddServiceInBill", "ADD SERVICE IN BILL");
            chbAddMechanicInBill = Chk(p, "chbAddMechanicInBill", "ADD MECHANIC IN BILL");
            chbBatteryFollowup = Chk(p, "chbBatteryFollowup", "BATTERY FOLLOWUP");
            chbCustWiseFollowup = Chk(p, "chbCustWiseFollowup", "CUSTOMER WISE FOLLOWUP");
            chbFollowupReminder = Chk(p, "chbFollowupReminder", "FOLLOWUP REMINDER");
            chbOperateMultiform = Chk(p, "chbOperateMultiform", "OPERATE MULTIPLE FORMS");
            chbEnableLTI = Chk(p, "chbEnableLTI", "ENABLE LTI (THUMB)");

            int g = 0;
            RadioButton[] Pair(string caption, string n1, string t1, string n2, string t2)
            {
                Panel gp = Put(p, new Panel(), "", 5 + g % 4 * 290, 460 + g++ / 4 * 50, 285, 48);
                Put(gp, new Label(), "", 0, 2, 280, 18, caption);
                return new[] { Put(gp, new RadioButton(), n1, 5, 22, 135, 22, t1), Put(gp, new RadioButton(), n2, 145, 22, 135, 22, t2) };
            }
            RadioButton[] r = Pair("GST CALCULATION", "rbtProductWise", "PRODUCT WISE", "rbtFinalAmtWise", "BILL WISE");
            rbtProductWise = r[0]; rbtFinalAmtWise = r[1];
            r = Pair("BILL BY", "rbtBillByProductName", "PRODUCT NAME", "rbtBillByBarcode", "BARCODE");
            rbtBillByProductName = r[0]; rbtBillByBarcode = r[1];
            r = Pair("VOUCHER BY", "rbtInvoiceVoucher", "INVOICE", "rbtPurVoucher", "PURCHASE");
            rbtInvoiceVoucher = r[0]; rbtPurVoucher = r[1];
            r = Pair("ITEM PRICE GST CALCULATION", "rbtIncludedGst", "INCLUDED GST", "rbtExcludedGst", "EXCLUDED GST");
            rbtIncludedGst = r[0]; rbtExcludedGst = r[1];
            r = Pair("PRODUCT WISE DISCOUNT", "rbtProductWiseDisPer", "IN %", "rbtProductWiseDisAmt", "IN AMOUNT");
            rbtProductWiseDisPer = r[0]; rbtProductWiseDisAmt = r[1];
            r = Pair("PAYMENT SEARCH", "rbBillNo", "BILL NO", "rbCustName", "CUSTOMER NAME");
            rbBillNo = r[0]; rbCustName = r[1];
            r = Pair("SET RAW PRODUCT", "rbtSingleToMulti", "SINGLE TO MULTI", "rbtMultiToSingle", "MULTI TO SINGLE");
            rbtSingleToMulti = r[0]; rbtMultiToSingle = r[1];
            gbLTI = Put(p, new GroupBox(), "gbLTI", 5 + 3 * 290, 510, 285, 48, "LTI");
            gbLTI.Visible = false;
            rbtCompulsory = Put(gbLTI, new RadioButton(), "rbtCompulsory", 5, 20, 135, 22, "COMPULSORY");
            rbtUnameAndPwd = Put(gbLTI, new RadioButton(), "rbtUnameAndPwd", 145, 20, 135, 22, "USER AND PASSWORD");

            Put(p, new Label(), "", 5, 568, 130, 20, "CALCULATION KEY");
            txtCalculation = Put(p, new TextBox(), "txtCalculation", 137, 565, 150, 24);
            txtCalculation.UseSystemPasswordChar = true;
            btnHelp = Put(p, new Button(), "btnHelp", 5 + 3 * 290 + 132, 565, 150, 24, "HELP");
            pnlCalculation = Put(p, new Panel(), "pnlCalculation", 0, 595, 1160, 52);
            pnlCalculation.Visible = false;
            k = 0;
            top = 2;
            chbQtyCalculation = Chk(pnlCalculation, "chbQtyCalculation", "CONVERT UNIT SIZE TO QTY");
            chbUnitQtyCalculation = Chk(pnlCalculation, "chbUnitQtyCalculation", "UNIT QTY CALCULATION");
            chbCalculationBySalePrice = Chk(pnlCalculation, "chbCalculationBySalePrice", "CALCULATION BY SALE PRICE");
            chbCalculationByUnitSize = Chk(pnlCalculation, "chbCalculationByUnitSize", "CALCULATION BY UNIT SIZE");
            chbCalByWholesaleUnit = Chk(pnlCalculation, "chbCalByWholesaleUnit", "CALCULATION BY WHOLESALE UNIT");
            chbSqftCalculation = Chk(pnlCalculation, "chbSqftCalculation", "SQFT CALCULATION");
            ChbFreeQtyCalculation = Chk(pnlCalculation, "ChbFreeQtyCalculation", "FREE QTY CALCULATION");

            pnlProductRate = Put(this, new Panel(), "pnlProductRate", 52, 32, 1181, 105);
            pnlProductRate.Visible = false;
            Put(pnlProductRate, new Label(), "", 10, 13, 80, 20, "RATE FOR");
            cbSelect = Items(Put(pnlProductRate, new ComboBox(), "cbSelect", 95, 10, 180, 24), true, "CUSTOMER RATE", "PRODUCT RATE");
            pnlType = Put(pnlProductRate, new Panel(), "pnlType", 290, 5, 300, 34);
            Put(pnlType, new Label(), "", 5, 8, 120, 20, "CUSTOMER TYPE");
            cbCustomerType = Items(Put(pnlType, new ComboBox(), "cbCustomerType", 130, 5, 160, 24), true, "--Select--", "REGULAR", "DISTRIBUTOR");
            Put(pnlProductRate, new Label(), "", 10, 53, 80, 20, "RATE TYPE");
            cbRateIncDec = Items(Put(pnlProductRate, new ComboBox(), "cbRateIncDec", 95, 50, 180, 24), true, "--Select--", "INCREMENT IN %", "INCREMENT IN  AMOUNT", "DECREMENT IN %", "DECREMENT IN AMOUNT");
            Put(pnlProductRate, new Label(), "", 295, 53, 120, 20, "RATE");
            txtRate = Put(pnlProductRate, new TextBox(), "txtRate", 420, 50, 160, 24, "0");

            btnEdit = Put(this, new Button(), "btnEdit", 440, 488, 180, 26, "&SUBMIT");
            btnClear = Put(this, new Button(), "btnClear", 636, 488, 180, 26, "&CLEAR");
            itemsDataGridView = Put(this, new DataGridView(), "itemsDataGridView", 103, 517, 1145, 80);
            pnlHelp = Put(this, new Panel(), "pnlHelp", 103, 514, 1158, 110);
            pnlHelp.Visible = false;
            pnlHelp.BorderStyle = BorderStyle.FixedSingle;
            Put(pnlHelp, new Label(), "lblHelp", 5, 5, 1140, 95, "One setting row is kept per financial year. SUBMIT saves the first row; afterwards the row is loaded and UPDATE changes it. The bill prefix and start number set the next invoice number.");

            Load += BillInvoiceConfig_Load;
            cbSetting.SelectedIndexChanged += cbSetting_SelectedIndexChanged;
            cbSelect.SelectedIndexChanged += cbSelect_SelectedIndexChanged;
            cbGridViewFont.SelectedIndexChanged += cbGridViewFont_SelectedIndexChanged;
            txtBillPreStart.KeyDown += txtCustName_KeyDown;
            txtBillPreStart.KeyPress += txtCustName_KeyPress;
            txtBillNo.KeyDown += txtemailid_KeyDown;
            txtBillNo.KeyPress += txtemailid_KeyPress;
            txtRate.TextChanged += txtRate_TextChanged;
            txtRate.KeyPress += txtRate_KeyPress;
            txtCalculation.KeyDown += txtCalculation_KeyDown;
            Field1Label.Click += Field1Label_Click;
            chbShowVoucherPrice.CheckedChanged += chbShowVoucherPrice_CheckedChanged;
            chbShowVoucherTotal.CheckedChanged += chbShowVoucherTotal_CheckedChanged;
            chbEnableLTI.CheckedChanged += chbEnableLTI_CheckedChanged;
            rbtDisplayWolesaleUnit.CheckedChanged += rbtDisplayWolesaleUnit_CheckedChanged;
            rbtDisplayRetailUnit.CheckedChanged += rbtDisplayRetailUnit_CheckedChanged;
            btnEdit.Click += btnEdit_Click;
            btnClear.Click += btnClear_Click;
            btnPreview.Click += btnPreview_Click;
            btnHelp.MouseHover += btnHelp_MouseHover;
            btnHelp.MouseLeave += btnHelp_MouseLeave;
            pnlHelp.MouseLeave += pnlHelp_MouseLeave;
            itemsDataGridView.CellClick += itemsDataGridView_CellClick;
            itemsDataGridView.MouseHover += itemsDataGridView_MouseHover;
            itemsDataGridView.DataError += itemsDataGridView_DataError;
            ResumeLayout(false);
        }
    }
}
