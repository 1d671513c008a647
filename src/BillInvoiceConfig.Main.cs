// BillInvoiceConfig's main piece: fields, constructor, load and the loading of one BillConfig row.
using System;
using System.Data;
using System.Drawing.Printing;
using System.Windows.Forms;
using DataAccessLayer;

namespace MelraRia
{
    public partial class BillInvoiceConfig : Form
    {
        /// <summary>
        /// Eid holds the BillConfigId of the row shown in the editors. DisplayData(string) sets it
        /// from that row's id, and clearFormFields sets it back to 0.
        /// </summary>
        int Eid, bankdetails, openingbal, pendingbal, prependingbal, billdiscount, juridiction, logo,
            PurchaseDuplicateProduct, SaleDuplicateProduct, IsAllowedStkInNegative, IsAllowedDirectSales, IsMaintainStock,
            ShowDiscount, ShowHsnCode, ShowUom, ShowStock, ShowVoucherNo, ShowItemDesc, EnableLTI, AddServiceInBill,
            AddMechanicInBill, QtyCalculation, ShowVoucherPrice, ShowVoucherTotal, ShowVoucherBarcode, EditableFinalAmount,
            CustWiseProductRate, UnitQtyCalculation, CalculationBySalePrice, ProductTemplateCustWise, ShowAddrAndGstinOnBill,
            QtyZeroDispayOnPrint, MultilineTextBox, FreeQtyCalculation, LPPrice, CalculationByUnitSize, BatteryFollowup,
            CalculationByWholesaleUnit, CustomerWiseFollowup, ProductWiseInclusiveandExclusiveGstCalculation, SetProductName,
            SqftCalculation, PartNoSearchCriteria, OperateMultiform, ShowSalesManDtls, FollowupReminder, RawStockMinusOnSale;
        string GstProductOrBillWise = "", BillByProductOrBarcode = "", VoucherBy = "", ItemRateGstCalculation = "",
            ProductWiseDiscountCalculationbyPerOrAmt = "", PaymentSearch = "", OnlyDisplayWholesaleUnit = "",
            EnableLTIValue = "", SetRawProduct = "", CustOrProdType = "";
        /// <summary>
        /// dt holds the table that DisplayData() last bound to the grid. dtTransaction gets its
        /// only column in Load. StrQr is the query DisplayData() runs, and str is the config id
        /// that Load looks up.
        /// </summary>
        CommonUtility clscom = new CommonUtility();
        DataAccessClass objdal = new DataAccessClass();
        DataTable dt = new DataTable();
        DataTable dtTransaction = new DataTable();
        /// <summary>
        /// FYearId and UserId stay empty until Load copies them from objdal. Any query built before
        /// then gets an empty year.
        /// </summary>
        string StrQr = "", str = "", FYearId = "", UserId = "";

        public BillInvoiceConfig()
        {
            // _IsActive is compared as text, so only the exact string "True" builds the controls.
            // Any other value shows the financial-year message and leaves InitializeComponent
            // uncalled.
            if (DataAccessClass._IsActive == "True")
            {
                InitializeComponent();
                // The grid exists only after InitializeComponent, so its font can be set only
                // here.
                objdal.SetGridViewFontSize(itemsDataGridView);
            }
            else
            {
                MessageBox.Show("You can only view reports in " + DataAccessClass._startdt.Year.ToString() + " - " + DataAccessClass._enddt.Year.ToString() + "  financial year.");
            }
        }

        /// <summary>
        /// FYearId comes first, every query uses it. The year's BillConfig row, when there is one,
        /// is loaded into the controls and the button turns to UPDATE.
        /// </summary>
        private void BillInvoiceConfig_Load(object sender, EventArgs e)
        {
            try
            {
                // FYearId must be read first, because the config lookup and AutoCompleteAllFields
                // both put it into their queries. It is placed unquoted, so it has to be a bare
                // number.
                FYearId = objdal.FYearId;
                UserId = objdal.UserId;
                // Load fires once per form instance, so the TransactionQuery column is added only
                // once.
                dtTransaction.Columns.Add("TransactionQuery", typeof(string));
                // cbReportType lists PrintFormat rows whose Form is 'Bill', and cbReceiptFormat
                // lists the 'BillPayment' ones. They are filled before DisplayData so that the
                // saved format names can be set as their Text.
                objdal.bindboBox(cbReportType, "PrintFormatName", "Bid", "PrintFormat where Form='Bill'", true);
                objdal.bindboBox(cbReceiptFormat, "PrintFormatName", "Bid", "PrintFormat where Form='BillPayment'", true);
                // The printer list is filled before DisplayData for the same reason, so the saved
                // PrinterForBill text can be shown.
                foreach (string printer in PrinterSettings.InstalledPrinters)
                {
                    cbPrinterForBill.Items.Add(printer);
                }
                // Each of these lists needs at least one item, since setting SelectedIndex to 0 on
                // an empty ComboBox throws. The exception would skip the rest of Load.
                cbSetting.SelectedIndex = 0;
                cbSelect.SelectedIndex = 0;
                cbCustomerType.SelectedIndex = 0;
                cbRateIncDec.SelectedIndex = 0;
                // An empty result means the year has no BillConfig row. Nothing is loaded, and the
                // button keeps its designer text.
                str = clscom.getvalue("select BillConfigId from BillConfig where FYearId=" + FYearId);
                if (str != string.Empty)
                {
                    DisplayData(str);
                }
                // This runs after the possible load, so the suggestions come from the year's
                // current rows.
                AutoCompleteAllFields();
                // A loaded BillType fills the text first. The first list item becomes the default
                // only when the row gave nothing.
                if (cbBillTYpe.Text == string.Empty)
                {
                    cbBillTYpe.SelectedIndex = 0;
                }
                objdal.GridViewAllowUserToAddRows(itemsDataGridView, false);
                objdal.GridViewReadOnlyTrueFalse(itemsDataGridView, true);
                objdal.GridViewColumnHeaderCellBold(itemsDataGridView);
                txtBillPreStart.Focus();
            }
            catch (Exception ex)
            {
                // A failure at any step skips everything after it in the try block. For example,
                // if binding a combo fails, the grid settings and the focus are never applied.
                MessageBox.Show(ex.Message);
            }
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            clearFormFields();
        }

        /// <summary>
        /// Reloads the grid of the current mode and empties the editors; Eid 0 and SUBMIT make the
        /// next save an insert.
        /// </summary>
        private void clearFormFields()
        {
            // With "BILL CONFIG", the grid shows the year's whole BillConfig rows. Any other
            // setting lists the active (Flag 'A') CustomerTypeRate rows of the type chosen in
            // cbSelect, with columns renamed to the headers the grid shows.
            StrQr = cbSetting.Text == "BILL CONFIG" ? "Select * from BillConfig where FyearId='" + FYearId + "'"
                : "Select CtrId AS [SR NO],CustType AS [CUSTOMER TYPE],RateType AS [RATE TYPE],Rate AS RATE,TransDt AS [TRANS DATE],Type from CustomerTypeRate where FyearId='" + FYearId + "' and Flag='A' and Type='" + SqlText(cbSelect.Text) + "'";
            // DisplayData() reads only StrQr, so StrQr must be built before this call.
            DisplayData();
            // Clear does not touch ComboBoxes or txtRate's default, so the next lines reset those
            // separately.
            Clear(pnlBillConfig);
            txtRate.Text = "0";
            cbCustomerType.SelectedIndex = 0;
            cbRateIncDec.SelectedIndex = 0;
            cbSelect.Enabled = true;
            Eid = 0;
            btnEdit.Text = "&SUBMIT";
            // The suggestions are refreshed so that a number saved just before shows up in the
            // lists.
            AutoCompleteAllFields();
        }

        /// <summary>
        /// Walks every descendant of parent depth-first. It empties TextBoxes and unchecks
        /// CheckBoxes and RadioButtons, which can leave a radio group with nothing checked. Other
        /// controls keep their values, but their children are still visited.
        /// </summary>
        private static void Clear(Control parent)
        {
            foreach (Control c in parent.Controls)
            {
                if (c is TextBox)
                {
                    c.Text = string.Empty;
                }
                else if (c is CheckBox)
                {
                    ((CheckBox)c).Checked = false;
                }
                else if (c is RadioButton)
                {
                    ((RadioButton)c).Checked = false;
                }
                // The recursion runs for every child, so boxes nested in panels at any depth are
                // reached.
                Clear(c);
            }
        }

        /// <summary>
        /// Runs StrQr and binds the result to the grid.
        /// </summary>
        private void DisplayData()
        {
            try
            {
                // Each call swaps in a new table, so the grid's columns follow whichever query
                // StrQr held. That is either the BillConfig columns or the renamed rate columns.
                dt = objdal.GetDataTable(StrQr);
                itemsDataGridView.DataSource = dt;
            }
            catch (Exception ex)
            {
                // On failure, dt and the grid keep the previous table.
                MessageBox.Show(ex.Message);
            }
        }

        private void AutoCompleteAllFields()
        {
            // The suggestions are the distinct values already saved for the year. ISNULL turns
            // NULL columns into empty entries.
            objdal.AutoComplete(txtBillPreStart, "SELECT DISTINCT ISNULL(BillNoIntial,'') FROM BillConfig where FYearId=" + FYearId);
            objdal.AutoComplete(txtBillNo, "SELECT DISTINCT ISNULL(BillNo,'') FROM BillConfig where FYearId=" + FYearId);
        }

        /// <summary>
        /// Loads one BillConfig row into the controls, the reverse of SetBillDetails: a flag column
        /// checks its box only when it reads "True", a keyword column picks its radio button.
        /// </summary>
        private void DisplayData(string configId)
        {
            try
            {
                // An unknown id returns at the row check and changes nothing, so Eid and the
                // button text keep their current values.
                DataTable d = objdal.GetDataTable("select * from BillConfig where BillConfigId='" + SqlText(configId) + "'");
                if (d.Rows.Count == 0)
                {
                    return;
                }
                DataRow r = d.Rows[0];
                // Convert.ToString turns a DBNull column into an empty string, so NULL text
                // columns empty their boxes.
                Func<string, string> v = col => Convert.ToString(r[col]);
                // A bit column comes back as a bool, and Convert.ToString gives "True" for 1. So 1
                // checks the box, while 0 ("False") and NULL ("") both uncheck it.
                Func<string, bool> on = col => v(col) == "True";
                // A non-numeric configId throws here, before any control is filled, and the catch
                // reports the message.
                Eid = Convert.ToInt32(configId);
                txtBillPreStart.Text = v("BillNoIntial");
                txtBillNo.Text = v("BillNo");
                cbPrefixPostfix.Text = v("lblPrefixPostfix");
                cbBillTYpe.Text = v("BillType");
                cbReportType.Text = v("BillFormat");
                cbReceiptFormat.Text = v("ReceiptFormat");
                cbMainMenuDesign.Text = v("MainMenuDesign");
                cbGridViewFont.Text = v("BillGridFont");
                cbTempletType.Text = v("TempletType");
                cbPaperFormat.Text = v("BarcodePaperFormat");
                cbSearchBy.Text = v("SearchBy");
                cbPrinterForBill.Text = v("PrinterForBill");
                txtFieldLabel1.Text = v("Field1Label");
                txtFieldLabel2.Text = v("Field2Label");
                txtFieldLabel3.Text = v("Field3Label");
                txtFieldLabel4.Text = v("Field4Label");
                txtFieldLabel5.Text = v("Field5Label");
                txtFieldLabel6.Text = v("Field6Label");
                txtField7Label.Text = v("CalculationFieldLabel");
                txtOtherChargesLabel.Text = v("OtherChargesLabel");
                chbbankdetails.Checked = on("BankDetails");
                chbOpening.Checked = on("OpeningBalance");
                chbpending.Checked = on("PendingAmt");
                chbprepending.Checked = on("PrePendingAmt");
                chbBilldiscount.Checked = on("BillDiscount");
                chbjuridition.Checked = on("Juridiction");
                chblogo.Checked = on("Logo");
                chbPurchaseDuplicateProduct.Checked = on("PurchaseProductDuplicate");
                chbSaleDuplicateProduct.Checked = on("SaleProductDuplicate");
                chbIsAllowedStkInNegative.Checked = on("IsAllowedStkInNegative");
                chbIsAllowedDirectSales.Checked = on("IsAllowedDirectSales");
                chbIsMaintainStock.Checked = on("IsMaintainStock");
                chbShowDisPer.Checked = on("ShowDiscount");
                chbShowUom.Checked = on("ShowUom");
                chbShowHsnCode.Checked = on("ShowHsnCode");
                chbShowStock.Checked = on("ShowStock");
                chbShowVoucherNo.Checked = on("ShowVoucherNoOnBill");
                cbShowItemDesc.Checked = on("ShowItemDesc");
                chbEnableLTI.Checked = on("EnableLTI");
                chbAddServiceInBill.Checked = on("AddServiceInBill");
                chbAddMechanicInBill.Checked = on("AddMechanicInBill");
                chbQtyCalculation.Checked = on("QtyCalculation");
                chbShowVoucherPrice.Checked = on("ShowVoucherPrice");
                chbShowVoucherTotal.Checked = on("ShowVoucherTotal");
                chbShowVoucherBarcode.Checked = on("ShowVoucherBarcodeOnGrid");
                chbEditableFinalAmount.Checked = on("EditableFinalAmount");
                chbCustWiseProductRate.Checked = on("CustWiseProductRate");
                chbUnitQtyCalculation.Checked = on("UnitQtyCalculation");
                chbCalculationBySalePrice.Checked = on("CalculationBySalePrice");
                chbProductTemplateCustWise.Checked = on("ProductTemplateCustWise");
                chbShowAddrAndGstinOnBill.Checked = on("ShowAddrAndGstinOnBill");
                ChbQtyZeroDispayOnPrint.Checked = on("QtyZeroDispayOnPrint");
                chbMultiLineTextBox.Checked = on("MultilineTextBox");
                ChbFreeQtyCalculation.Checked = on("FreeQtyCalculation");
                chbLastPurchasePrice.Checked = on("LastPurPrice");
                chbCalculationByUnitSize.Checked = on("CalculationByUnitSize");
                chbBatteryFollowup.Checked = on("BatteryFollowup");
                chbCalByWholesaleUnit.Checked = on("CalculationByWholesaleUnit");
                chbCustWiseFollowup.Checked = on("CustomerWiseFollowup");
                chbGstInclusiveAndExclusiveCal.Checked = on("ProductWiseInclusiveandExclusiveGstCalculation");
                rbtSetProductName.Checked = on("SetProductName");
                chbSqftCalculation.Checked = on("SqftCalculation");
                chbPartNo.Checked = on("PartNoSearchCriteria");
                chbOperateMultiform.Checked = on("OperateMultiform");
                chbShowSalesMan.Checked = on("ShowSalesManDtls");
                chbFollowupReminder.Checked = on("FollowupReminder");
                chbRawStockMinusOnSale.Checked = on("RawStockMinusOnSale");
                // Each keyword pair sets both buttons explicitly. "ProductWise" checks the first
                // and unchecks the second. An unknown or empty value leaves both unchecked,
                // because unchecking a radio button checks none of its siblings.
                rbtProductWise.Checked = v("GstProductOrBillWise") == "ProductWise";
                rbtFinalAmtWise.Checked = v("GstProductOrBillWise") == "BillWise";
                rbtBillByProductName.Checked = v("BillByProductOrBarcode") == "ProductName";
                rbtBillByBarcode.Checked = v("BillByProductOrBarcode") == "Barcode";
                rbtInvoiceVoucher.Checked = v("VoucherByPurOrBill") == "Invoice";
                rbtPurVoucher.Checked = v("VoucherByPurOrBill") == "Purchase";
                rbtIncludedGst.Checked = v("ItemRateGstCalculation") == "IncludedGst";
                rbtExcludedGst.Checked = v("ItemRateGstCalculation") == "ExcludedGst";
                rbtProductWiseDisPer.Checked = v("ProductWiseDiscountCalculationbyPerOrAmt") == "ProductWiseDisPer";
                rbtProductWiseDisAmt.Checked = v("ProductWiseDiscountCalculationbyPerOrAmt") == "ProductWiseDisAmt";
                // Unlike the other pairs, PaymentSearch always leaves one button checked. Any
                // value other than "BILL NO", empty included, selects the customer-name search.
                rbBillNo.Checked = v("PaymentSearch") == "BILL NO";
                rbCustName.Checked = !rbBillNo.Checked;
                rbtDisplayWolesaleUnit.Checked = v("OnlyDisplayWholesaleUnit") == "WholesaleUnit";
                rbtDisplayRetailUnit.Checked = v("OnlyDisplayWholesaleUnit") == "RetailUnit";
                rbtCompulsory.Checked = v("EnableLTIValue") == "Compulsory";
                rbtUnameAndPwd.Checked = v("EnableLTIValue") == "NoCompulsory";
                rbtSingleToMulti.Checked = v("SetRawProduct") == "SingleToMulti";
                rbtMultiToSingle.Checked = v("SetRawProduct") == "MultiToSingle";
                // The button text is set last, so UPDATE appears only when every column was read.
                // A missing column throws earlier and leaves the button as it was, with some
                // controls already filled.
                btnEdit.Text = "&UPDATE";
            }
            catch (Exception ex)
            {
                // The message shows the exception text, including a missing column's name when
                // r[col] fails.
                MessageBox.Show(ex.Message);
            }
        }
    }
}
