/*
 * Copies the billing options chosen on the screen into the form's own fields and into shared
 * DataAccessClass members, and runs the screen's event handlers. The handlers switch the screen
 * between two modes by comparing cbSetting.Text with "BILL CONFIG". In each mode they write SQL
 * text into StrQr before calling DisplayData, and a grid click loads the chosen row back into the
 * edit controls. The query column aliases and the cell names read on click must match. Several
 * handlers keep pairs of check boxes or radio buttons in step, and others filter keystrokes.
 */
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using DataAccessLayer;
using MelraRia;
using RicherTextBox;
using System;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace MelraRia
{
    public partial class BillInvoiceConfig : Form
    {
        #region METHOD

        /// <summary>
        /// Copies every option on the screen into two places. The form's own field gets 1/0 or a
        /// fixed keyword, and the shared DataAccessClass setting gets the text "True"/"False", a
        /// bool, or a keyword. Any other exception is logged and shown, and the method stops, so
        /// every later setting keeps its old value.
        /// </summary>
        private void SetBillDetails()
        {
            // The outer try covers all the option copying below. The inner try around the printer
            // call lets a printer failure be logged and shown without stopping the method.
            try
            {
                // This runs before any option is copied. If setting the printer throws, the error
                // is reported and the settings below are still applied.
                try
                {
                    DataAccessClass.SetDefaultPrinter(cbPrinterForBill.Text);
                }
                catch (Exception exPrinter)
                {
                    // The error is logged before the message box opens. The box blocks until the
                    // user closes it, and then copying carries on with the first option below.
                    DataAccessClass.SendExcepToDB(exPrinter);
                    MessageBox.Show(exPrinter.Message);
                }
                #region BILL DESIGN

                #region RawStockMinusOnSale

                // Each check box option follows the same pattern. The form field gets 1 or 0, and
                // the DataAccessClass member gets the matching text. For example, a ticked box
                // gives RawStockMinusOnSale = 1 and the text "True".
                if (chbRawStockMinusOnSale.Checked == true)
                {
                    RawStockMinusOnSale = 1;
                    DataAccessClass.RawStockMinusOnSale = "True";
                }
                else
                {
                    RawStockMinusOnSale = 0;
                    DataAccessClass.RawStockMinusOnSale = "False";
                }
                #endregion

                #region FollowupReminder

                // The form field and the shared member are always written together in both
                // branches, so the two copies cannot disagree after this method runs.
                if (chbFollowupReminder.Checked == true)
                {
                    FollowupReminder = 1;
                    DataAccessClass.FollowupReminder = "True";
                }
                else
                {
                    FollowupReminder = 0;
                    DataAccessClass.FollowupReminder = "False";
                }
                #endregion

                #region ShowSalesManDtls

                if (chbShowSalesMan.Checked == true)
                {
                    ShowSalesManDtls = 1;
                    DataAccessClass.ShowSalesManDtls = "True";
                }
                else
                {
                    ShowSalesManDtls = 0;
                    DataAccessClass.ShowSalesManDtls = "False";
                }
                #endregion

                #region OperateMultiform

                if (chbOperateMultiform.Checked == true)
                {
                    OperateMultiform = 1;
                    DataAccessClass.OperateMultiform = "True";
                }
                else
                {
                    OperateMultiform = 0;
                    DataAccessClass.OperateMultiform = "False";
                }
                #endregion

                #region BankDetails

                // The field and shared member here are lower-case bankdetails, not BankDetails as
                // the region name reads, so searches by the region name miss them.
                if (chbbankdetails.Checked == true)
                {
                    bankdetails = 1;
                    DataAccessClass.bankdetails = "True";
                }
                else
                {
                    bankdetails = 0;
                    DataAccessClass.bankdetails = "False";
                }
                #endregion

                #region OpeningBal

                if (chbOpening.Checked == true)
                {
                    openingbal = 1;
                    DataAccessClass.openingbal = "True";
                }
                else
                {
                    openingbal = 0;
                    DataAccessClass.openingbal = "False";
                }
                #endregion

                #region PendingBal

                if (chbpending.Checked == true)
                {
                    pendingbal = 1;
                    DataAccessClass.pendingbal = "True";
                }
                else
                {
                    pendingbal = 0;
                    DataAccessClass.pendingbal = "False";
                }
                #endregion

                #region BillDiscount

                // The form field is billdiscount while the shared member is BillDiscount; both are
                // set here from the same box.
                if (chbBilldiscount.Checked == true)
                {
                    billdiscount = 1;
                    DataAccessClass.BillDiscount = "True";
                }
                else
                {
                    billdiscount = 0;
                    DataAccessClass.BillDiscount = "False";
                }
                #endregion

                #region PrePendingBal

                if (chbprepending.Checked == true)
                {
                    prependingbal = 1;
                    DataAccessClass.prependingbal = "True";
                }
                else
                {
                    prependingbal = 0;
                    DataAccessClass.prependingbal = "False";
                }
                #endregion

                #region Jurisdiction

                if (chbjuridition.Checked == true)
                {
                    juridiction = 1;
                    DataAccessClass.juridiction = "True";
                }
                else
                {
                    juridiction = 0;
                    DataAccessClass.juridiction = "False";
                }
                #endregion

                #region Logo

                if (chblogo.Checked == true)
                {
                    logo = 1;
                    DataAccessClass.logo = "True";
                }
                else
                {
                    logo = 0;
                    DataAccessClass.logo = "False";
                }
                #endregion

                #region PURCHASE INVOICE

                #region PurchaseDuplicateProduct

                // From here the options concern purchase and sale invoices, but they are copied
                // the same way as the bill design options above.
                if (chbPurchaseDuplicateProduct.Checked == true)
                {
                    PurchaseDuplicateProduct = 1;
                    DataAccessClass.PurchaseDuplicateProduct = "True";
                }
                else
                {
                    PurchaseDuplicateProduct = 0;
                    DataAccessClass.PurchaseDuplicateProduct = "False";
                }
                #endregion
                #endregion

                #region SALE INVOICE

                #region SaleDuplicateProduct

                // This is a separate flag from PurchaseDuplicateProduct above, so sale and
                // purchase invoices can be set apart.
                if (chbSaleDuplicateProduct.Checked == true)
                {
                    SaleDuplicateProduct = 1;
                    DataAccessClass.SaleDuplicateProduct = "True";
                }
                else
                {
                    SaleDuplicateProduct = 0;
                    DataAccessClass.SaleDuplicateProduct = "False";
                }
                #endregion

                #region IsAllowedStkInNegative

                // Unlike most options, this shared member takes a bool, not the text
                // "True"/"False". Code reading it must compare a bool, not a string.
                if (chbIsAllowedStkInNegative.Checked == true)
                {
                    IsAllowedStkInNegative = 1;
                    DataAccessClass.IsAllowedStkInNegative = true;
                }
                else
                {
                    IsAllowedStkInNegative = 0;
                    DataAccessClass.IsAllowedStkInNegative = false;
                }
                #endregion

                #region IsAllowedDirectSales

                // This is also stored as a bool in DataAccessClass, the same as the negative stock
                // flag above.
                if (chbIsAllowedDirectSales.Checked == true)
                {
                    IsAllowedDirectSales = 1;
                    DataAccessClass.IsAllowedDirectSales = true;
                }
                else
                {
                    IsAllowedDirectSales = 0;
                    DataAccessClass.IsAllowedDirectSales = false;
                }
                #endregion

                #region IsMaintainStock

                // The bool comes from the int field just set: Convert.ToBoolean(1) is true and
                // Convert.ToBoolean(0) is false. The result is the same as the two bool options
                // above.
                if (chbIsMaintainStock.Checked == true)
                {
                    IsMaintainStock = 1;
                    DataAccessClass.IsMaintainStock = Convert.ToBoolean(IsMaintainStock);
                }
                else
                {
                    IsMaintainStock = 0;
                    DataAccessClass.IsMaintainStock = Convert.ToBoolean(IsMaintainStock);
                }
                #endregion

                #region GstProductOrBillWise

                // This radio pair is only written to the form field here.
                // DataAccessClass.GstCalculation gets it near the end of the method, so this block
                // must run before that copy.
                if (rbtProductWise.Checked == false && rbtFinalAmtWise.Checked == false)
                {
                    GstProductOrBillWise = "ProductWise";
                }

                // When neither button is checked, the block above has already set the default
                // "ProductWise" and neither branch here changes it. Otherwise the checked button
                // decides.
                if (rbtProductWise.Checked == true)
                {
                    GstProductOrBillWise = "ProductWise";
                }
                else if (rbtFinalAmtWise.Checked == true)
                {
                    GstProductOrBillWise = "BillWise";
                }
                #endregion

                #region BillByProductOrBarcode

                // When no button is ticked the result falls back to "ProductName", the same as
                // choosing the product name button.
                if (rbtBillByBarcode.Checked == false && rbtBillByProductName.Checked == false)
                {
                    BillByProductOrBarcode = "ProductName";
                }

                if (rbtBillByProductName.Checked == true)
                {
                    BillByProductOrBarcode = "ProductName";
                }
                else if (rbtBillByBarcode.Checked == true)
                {
                    BillByProductOrBarcode = "Barcode";
                }
                #endregion

                #region ShowDiscount

                if (chbShowDisPer.Checked == true)
                {
                    ShowDiscount = 1;
                    DataAccessClass.ShowDiscount = "True";
                }
                else
                {
                    ShowDiscount = 0;
                    DataAccessClass.ShowDiscount = "False";
                }
                #endregion

                #region ShowHsnCode

                if (chbShowHsnCode.Checked == true)
                {
                    ShowHsnCode = 1;
                    DataAccessClass.ShowHsnCode = "True";
                }
                else
                {
                    ShowHsnCode = 0;
                    DataAccessClass.ShowHsnCode = "False";
                }
                #endregion

                #region ShowUomCode

                if (chbShowUom.Checked == true)
                {
                    ShowUom = 1;
                    DataAccessClass.ShowUom = "True";
                }
                else
                {
                    ShowUom = 0;
                    DataAccessClass.ShowUom = "False";
                }
                #endregion

                #region ShowStockCode

                if (chbShowStock.Checked == true)
                {
                    ShowStock = 1;
                    DataAccessClass.ShowStock = "True";
                }
                else
                {
                    ShowStock = 0;
                    DataAccessClass.ShowStock = "False";
                }
                #endregion

                #region ShowVoucherNo

                // The shared member for this box is VoucherNoVisiablity, not ShowVoucherNo, so
                // code reading the setting must use that name.
                if (chbShowVoucherNo.Checked == true)
                {
                    ShowVoucherNo = 1;
                    DataAccessClass.VoucherNoVisiablity = "True";
                }
                else
                {
                    ShowVoucherNo = 0;
                    DataAccessClass.VoucherNoVisiablity = "False";
                }
                #endregion

                #region ShowItemDesc

                // The box is named cbShowItemDesc but is read through Checked like the other check
                // boxes.
                if (cbShowItemDesc.Checked == true)
                {
                    ShowItemDesc = 1;
                    DataAccessClass.ShowItemDesc = "True";
                }
                else
                {
                    ShowItemDesc = 0;
                    DataAccessClass.ShowItemDesc = "False";
                }
                #endregion

                #region VoucherBy

                // With neither voucher button ticked, VoucherBy becomes "Invoice". It reaches
                // DataAccessClass.VoucherBy only in the copy block at the end.
                if (rbtInvoiceVoucher.Checked == false && rbtPurVoucher.Checked == false)
                {
                    VoucherBy = "Invoice";
                }

                if (rbtInvoiceVoucher.Checked == true)
                {
                    VoucherBy = "Invoice";
                }
                else if (rbtPurVoucher.Checked == true)
                {
                    VoucherBy = "Purchase";
                }
                #endregion

                #region EnableLTI

                // This only turns the feature on or off. The kind of check is stored separately in
                // EnableLTIValue further down.
                if (chbEnableLTI.Checked == true)
                {
                    EnableLTI = 1;
                    DataAccessClass.EnableLTI = "True";
                }
                else
                {
                    EnableLTI = 0;
                    DataAccessClass.EnableLTI = "False";
                }
                #endregion

                #region ServiceName
                if (chbAddServiceInBill.Checked == true)
                {
                    AddServiceInBill = 1;
                    DataAccessClass.AddServiceInBill = "True";
                }
                else
                {
                    AddServiceInBill = 0;
                    DataAccessClass.AddServiceInBill = "False";
                }
                #endregion

                #region MechanicName
                if (chbAddMechanicInBill.Checked == true)
                {
                    AddMechanicInBill = 1;
                    DataAccessClass.AddMechanicInBill = "True";
                }
                else
                {
                    AddMechanicInBill = 0;
                    DataAccessClass.AddMechanicInBill = "False";
                }
                #endregion

                #region ConvertUnitSizeToQty

                if (chbQtyCalculation.Checked == true)
                {
                    QtyCalculation = 1;
                    DataAccessClass.QtyCalculation = "True";
                }
                else
                {
                    QtyCalculation = 0;
                    DataAccessClass.QtyCalculation = "False";
                }
                #endregion

                #region IncludedOrExcludeGst

                // The default here is "ExcludedGst", unlike the GST-wise pair above, whose default
                // is its first button. Both defaults match one of their own buttons.
                if (rbtIncludedGst.Checked == false && rbtExcludedGst.Checked == false)
                {
                    ItemRateGstCalculation = "ExcludedGst";
                }

                if (rbtIncludedGst.Checked == true)
                {
                    ItemRateGstCalculation = "IncludedGst";
                }
                else if (rbtExcludedGst.Checked == true)
                {
                    ItemRateGstCalculation = "ExcludedGst";
                }
                #endregion

                #region ShowVoucherTotal

                // The check box event handlers keep this box and the voucher price box in step, so
                // these two settings normally hold the same value.
                if (chbShowVoucherTotal.Checked == true)
                {
                    ShowVoucherTotal = 1;
                    DataAccessClass.ShowVoucherTotal = "True";
                }
                else
                {
                    ShowVoucherTotal = 0;
                    DataAccessClass.ShowVoucherTotal = "False";
                }
                #endregion

                #region ShowVoucherPrice

                if (chbShowVoucherPrice.Checked == true)
                {
                    ShowVoucherPrice = 1;
                    DataAccessClass.ShowVoucherPrice = "True";
                }
                else
                {
                    ShowVoucherPrice = 0;
                    DataAccessClass.ShowVoucherPrice = "False";
                }
                #endregion

                #region ShowVoucherBarcode

                if (chbShowVoucherBarcode.Checked == true)
                {
                    ShowVoucherBarcode = 1;
                    DataAccessClass.ShowVoucherBarcode = "True";
                }
                else
                {
                    ShowVoucherBarcode = 0;
                    DataAccessClass.ShowVoucherBarcode = "False";
                }
                #endregion

                #region EditableFinalAmount

                if (chbEditableFinalAmount.Checked == true)
                {
                    EditableFinalAmount = 1;
                    DataAccessClass.EditableFinalAmount = "True";
                }
                else
                {
                    EditableFinalAmount = 0;
                    DataAccessClass.EditableFinalAmount = "False";
                }
                #endregion

                #region CustWiseProductRate

                if (chbCustWiseProductRate.Checked == true)
                {
                    CustWiseProductRate = 1;
                    DataAccessClass.CustWiseProductRate = "True";
                }
                else
                {
                    CustWiseProductRate = 0;
                    DataAccessClass.CustWiseProductRate = "False";
                }
                #endregion

                #region UnitQtyCalculation

                if (chbUnitQtyCalculation.Checked == true)
                {
                    UnitQtyCalculation = 1;
                    DataAccessClass.UnitQtyCalculation = "True";
                }
                else
                {
                    UnitQtyCalculation = 0;
                    DataAccessClass.UnitQtyCalculation = "False";
                }
                #endregion

                #region CalculationBySalePrice

                if (chbCalculationBySalePrice.Checked == true)
                {
                    CalculationBySalePrice = 1;
                    DataAccessClass.CalculationBySalePrice = "True";
                }
                else
                {
                    CalculationBySalePrice = 0;
                    DataAccessClass.CalculationBySalePrice = "False";
                }
                #endregion

                #region ProductTemplateCustWise

                if (chbProductTemplateCustWise.Checked == true)
                {
                    ProductTemplateCustWise = 1;
                    DataAccessClass.ProductTemplateCustWise = "True";
                }
                else
                {
                    ProductTemplateCustWise = 0;
                    DataAccessClass.ProductTemplateCustWise = "False";
                }
                #endregion

                #region ShowAddrAndGstinOnBill

                if (chbShowAddrAndGstinOnBill.Checked == true)
                {
                    ShowAddrAndGstinOnBill = 1;
                    DataAccessClass.ShowAddrAndGstinOnBill = "True";
                }
                else
                {
                    ShowAddrAndGstinOnBill = 0;
                    DataAccessClass.ShowAddrAndGstinOnBill = "False";
                }
                #endregion

                #region QtyZeroDispayOnPrint

                // The box name starts with a capital C, unlike most check boxes here; it is read
                // the same way.
                if (ChbQtyZeroDispayOnPrint.Checked == true)
                {
                    QtyZeroDispayOnPrint = 1;
                    DataAccessClass.QtyZeroDispayOnPrint = "True";
                }
                else
                {
                    QtyZeroDispayOnPrint = 0;
                    DataAccessClass.QtyZeroDispayOnPrint = "False";
                }
                #endregion

                #region MultilineTextBox

                if (chbMultiLineTextBox.Checked == true)
                {
                    MultilineTextBox = 1;
                    DataAccessClass.MultilineTextBox = "True";
                }
                else
                {
                    MultilineTextBox = 0;
                    DataAccessClass.MultilineTextBox = "False";
                }
                #endregion

                #region FreeQtyCalculation

                if (ChbFreeQtyCalculation.Checked == true)
                {
                    FreeQtyCalculation = 1;
                    DataAccessClass.FreeQtyCalculation = "True";
                }
                else
                {
                    FreeQtyCalculation = 0;
                    DataAccessClass.FreeQtyCalculation = "False";
                }
                #endregion

                #region LPPrice       

                // The check box is chbLastPurchasePrice, but the field and shared member are
                // LPPrice.
                if (chbLastPurchasePrice.Checked == true)
                {
                    LPPrice = 1;
                    DataAccessClass.LPPrice = "True";
                }
                else
                {
                    LPPrice = 0;
                    DataAccessClass.LPPrice = "False";
                }
                #endregion

                #region ProductWiseDiscountCalculationbyPerOrAmt

                // With no discount button ticked, the mode becomes "ProductWiseDisPer", which is
                // the same as choosing the percentage button.
                if (rbtProductWiseDisPer.Checked == false && rbtProductWiseDisAmt.Checked == false)
                {
                    ProductWiseDiscountCalculationbyPerOrAmt = "ProductWiseDisPer";
                }

                if (rbtProductWiseDisPer.Checked == true)
                {
                    ProductWiseDiscountCalculationbyPerOrAmt = "ProductWiseDisPer";
                }
                else if (rbtProductWiseDisAmt.Checked == true)
                {
                    ProductWiseDiscountCalculationbyPerOrAmt = "ProductWiseDisAmt";
                }
                #endregion

                #region CalculationByUnitSize

                if (chbCalculationByUnitSize.Checked == true)
                {
                    CalculationByUnitSize = 1;
                    DataAccessClass.CalculationByUnitSize = "True";
                }
                else
                {
                    CalculationByUnitSize = 0;
                    DataAccessClass.CalculationByUnitSize = "False";
                }
                #endregion

                #region BatteryFollowup

                if (chbBatteryFollowup.Checked == true)
                {
                    BatteryFollowup = 1;
                    DataAccessClass.BatteryFollowup = "True";
                }
                else
                {
                    BatteryFollowup = 0;
                    DataAccessClass.BatteryFollowup = "False";
                }
                #endregion

                #region CalculationByWholesaleUnit

                if (chbCalByWholesaleUnit.Checked == true)
                {
                    CalculationByWholesaleUnit = 1;
                    DataAccessClass.CalculationByWholesaleUnit = "True";
                }
                else
                {
                    CalculationByWholesaleUnit = 0;
                    DataAccessClass.CalculationByWholesaleUnit = "False";
                }
                #endregion

                #region Custwise_FollowupReminder

                if (chbCustWiseFollowup.Checked == true)
                {
                    CustomerWiseFollowup = 1;
                    DataAccessClass.CustomerWiseFollowup = "True";
                }
                else
                {
                    CustomerWiseFollowup = 0;
                    DataAccessClass.CustomerWiseFollowup = "False";
                }
                #endregion

                #region ProductwiseInclusiveandExclusiveGstCalculation


                // This per-product GST option is stored apart from ItemRateGstCalculation above,
                // which only holds the included or excluded choice.
                if (chbGstInclusiveAndExclusiveCal.Checked == true)
                {
                    ProductWiseInclusiveandExclusiveGstCalculation = 1;
                    DataAccessClass.ProductWiseInclusiveandExclusiveGstCalculation = "True";
                }
                else
                {
                    ProductWiseInclusiveandExclusiveGstCalculation = 0;
                    DataAccessClass.ProductWiseInclusiveandExclusiveGstCalculation = "False";
                }
                #endregion

                #region PaymentSearch
                // There is no separate default block here: the final else gives "CUSTOMER NAME"
                // when neither button is checked. The same value comes from ticking the customer
                // name button.
                if (rbBillNo.Checked == true)
                {
                    PaymentSearch = "BILL NO";
                }
                else if (rbCustName.Checked == true)
                {
                    PaymentSearch = "CUSTOMER NAME";
                }
                else
                {
                    PaymentSearch = "CUSTOMER NAME";
                }
                #endregion

                #region OnlyDisplayWolesaleUnit

                // Both buttons can be cleared together, as the handler at the end of the file
                // allows. In that case the value is left blank here, while each ticked button
                // gives its own keyword.
                if (rbtDisplayWolesaleUnit.Checked == false && rbtDisplayRetailUnit.Checked == false)
                {
                    OnlyDisplayWholesaleUnit = "";
                }

                // This runs after the blank default, so a ticked button always replaces it.
                if (rbtDisplayWolesaleUnit.Checked == true)
                {
                    OnlyDisplayWholesaleUnit = "WholesaleUnit";
                }
                else if (rbtDisplayRetailUnit.Checked == true)
                {
                    OnlyDisplayWholesaleUnit = "RetailUnit";
                }
                #endregion

                #region SetProductName

                // A radio button is read here as an on/off box. Its Checked state gives 1/0 and
                // "True"/"False" like the check boxes.
                if (rbtSetProductName.Checked == true)
                {
                    SetProductName = 1;
                    DataAccessClass.SetProductName = "True";
                }
                else
                {
                    SetProductName = 0;
                    DataAccessClass.SetProductName = "False";
                }
                #endregion

                #region SqftCalculation

                if (chbSqftCalculation.Checked == true)
                {
                    SqftCalculation = 1;
                    DataAccessClass.SqftCalculation = "True";
                }
                else
                {
                    SqftCalculation = 0;
                    DataAccessClass.SqftCalculation = "False";
                }
                #endregion

                #region PartNoSearchCriteria

                if (chbPartNo.Checked == true)
                {
                    PartNoSearchCriteria = 1;
                    DataAccessClass.PartNoSearchCriteria = "True";
                }
                else
                {
                    PartNoSearchCriteria = 0;
                    DataAccessClass.PartNoSearchCriteria = "False";
                }
                #endregion

                #region EnableLTIValue

                // Only rbtCompulsory gives "Compulsory". The user name and password button gives
                // "NoCompulsory", and so does the case where neither button is checked.
                if (rbtCompulsory.Checked == false && rbtUnameAndPwd.Checked == false)
                {
                    EnableLTIValue = "NoCompulsory";
                }

                if (rbtCompulsory.Checked == true)
                {
                    EnableLTIValue = "Compulsory";
                }
                else if (rbtUnameAndPwd.Checked == true)
                {
                    EnableLTIValue = "NoCompulsory";
                }
                #endregion

                #region SetRawProduct

                // The default "MultiToSingle" matches the second button. SetRawProduct is set only
                // in the form field in this method.
                if (rbtSingleToMulti.Checked == false && rbtMultiToSingle.Checked == false)
                {
                    SetRawProduct = "MultiToSingle";
                }

                if (rbtSingleToMulti.Checked == true)
                {
                    SetRawProduct = "SingleToMulti";
                }
                else if (rbtMultiToSingle.Checked == true)
                {
                    SetRawProduct = "MultiToSingle";
                }
                #endregion
                #endregion
                #endregion

                // The keyword fields decided above are copied from here on. Text box values are
                // trimmed first, so a bill prefix of " INV " is stored as "INV".
                DataAccessClass.BillNoIntial = txtBillPreStart.Text.Trim();
                DataAccessClass.BillNo = txtBillNo.Text.Trim();
                DataAccessClass.BillFormat = cbReportType.Text.Trim();
                DataAccessClass.GstCalculation = GstProductOrBillWise;
                DataAccessClass.BillByProductOrBarcode = BillByProductOrBarcode;
                DataAccessClass.VoucherBy = VoucherBy;
                DataAccessClass.Field1Label = txtFieldLabel1.Text.Trim();
                DataAccessClass.Field2Label = txtFieldLabel2.Text.Trim();
                DataAccessClass.Field3Label = txtFieldLabel3.Text.Trim();
                DataAccessClass.Field4Label = txtFieldLabel4.Text.Trim();
                DataAccessClass.Field5Label = txtFieldLabel5.Text.Trim();
                DataAccessClass.Field6Label = txtFieldLabel6.Text.Trim();
                // This combo value is also copied without Trim, like the barcode paper format
                // below.
                DataAccessClass.MainMenuDesign = cbMainMenuDesign.Text;
                DataAccessClass.ItemPriceGstCalculation = ItemRateGstCalculation;
                DataAccessClass.lblPrefixPostfix = cbPrefixPostfix.Text.Trim();
                DataAccessClass.BillGridFont = cbGridViewFont.Text.Trim();
                DataAccessClass.ReceiptFormat = cbReceiptFormat.Text.Trim();
                DataAccessClass.TempletType = cbTempletType.Text.Trim();
                DataAccessClass.CalculationFieldLabel = txtField7Label.Text.Trim();
                DataAccessClass.OtherChargesLabel = txtOtherChargesLabel.Text.Trim();
                // These keyword fields were filled by the radio blocks above, which always leave a
                // value, so none of these copies depends on the user ticking a button.
                DataAccessClass.ProductWiseDiscountCalculationbyPerOrAmt = ProductWiseDiscountCalculationbyPerOrAmt;
                DataAccessClass.PaymentSearch = PaymentSearch;
                DataAccessClass.SearchBy = cbSearchBy.Text.Trim();
                DataAccessClass.OnlyDisplayWholesaleUnit = OnlyDisplayWholesaleUnit;
                // Unlike the other combo values, this one is not trimmed.
                DataAccessClass.BarcodePaperFormat = cbPaperFormat.Text;
                DataAccessClass.EnableLTIValue = EnableLTIValue;
                // This is the last copy. If any earlier line in the try throws, this and all
                // values after the failing line keep their old contents.
                DataAccessClass.BillType=cbBillTYpe.Text.Trim();
            }
            catch (Exception EX)
            {
                DataAccessClass.SendExcepToDB(EX);
                MessageBox.Show(EX.Message);
            }
        }

        #endregion

        #region ----GridItems----
        /// <summary>
        /// Handles clicks in the grid. In bill config mode it loads the clicked setting record. In
        /// rate mode it puts the row's values into the edit controls for updating.
        /// </summary>
        private void itemsDataGridView_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Row index -1 is the header row, so a header click does nothing.
                if (e.RowIndex == -1)
                {
                    return;
                }
                if (cbSetting.Text == "BILL CONFIG")
                {
                    // An empty or non-numeric BillConfigId makes this line throw. The catch below
                    // ignores it, so the click does nothing.
                    Eid = Convert.ToInt32(itemsDataGridView.Rows[e.RowIndex].Cells["BillConfigId"].Value.ToString());
                    // Only a positive id is passed on, so a row with id 0 is not shown.
                    if ((Eid > 0))
                    {
                        this.DisplayData(Eid.ToString());
                    }
                }
                else
                {
                    // These cell names must match the column aliases in the rate query built when
                    // the mode changes. If an alias is renamed, this line throws and the click is
                    // silently ignored.
                    Eid = Convert.ToInt32(this.itemsDataGridView.Rows[e.RowIndex].Cells["SR NO"].Value.ToString());
                    this.cbCustomerType.Text = Convert.ToString(this.itemsDataGridView.Rows[e.RowIndex].Cells["CUSTOMER TYPE"].Value);
                    this.cbRateIncDec.Text = Convert.ToString(this.itemsDataGridView.Rows[e.RowIndex].Cells["RATE TYPE"].Value);
                    this.txtRate.Text = Convert.ToString(this.itemsDataGridView.Rows[e.RowIndex].Cells["RATE"].Value);
                    this.cbSelect.Text = Convert.ToString(this.itemsDataGridView.Rows[e.RowIndex].Cells["Type"].Value);
                    // The type is locked while a row is edited, so the update keeps the row's own
                    // type. The &UPDATE caption also gives the button an Alt+U shortcut.
                    cbSelect.Enabled = false;
                    this.btnEdit.Text = "&UPDATE";

                }
            }
            catch (Exception EX)
            {

            }
        }
        #endregion
        #region ----CONTROLS KeyDown & Key Press----
        /// <summary>
        /// On Enter, builds a search on the bill prefix for the current financial year into StrQr,
        /// then calls DisplayData.
        /// </summary>
        private void txtCustName_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Single quotes in the typed text are doubled before it goes into the literal. For
                // example, O'B becomes N'%O''B%', matching any prefix that contains O'B. The N
                // prefix marks the literal as Unicode.
                StrQr = "SELECT * FROM BillConfig  WHERE BillNoIntial LIKE N'%" + txtBillPreStart.Text.Trim().Replace("'", "''") + "%' and FYearId=" + FYearId + "";
                DisplayData();
            }
        }

        private void txtemailid_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // This search matches the bill number instead of the prefix, but it is built and
                // quoted in the same way as the search above.
                StrQr = "SELECT * FROM BillConfig  WHERE BillNo LIKE N'%" + txtBillNo.Text.Trim().Replace("'", "''") + "%' and FYearId=" + FYearId + "";
                DisplayData();
            }
        }
       

        private void txtCustName_KeyPress(object sender, KeyPressEventArgs e)
        {
            // This call passes the bill prefix text box as well as the sender, unlike the other
            // key filters here, which pass only sender and event.
            objdal.KeyPressForSingleQuoteRestriction(txtBillPreStart, sender, e);
        }

        private void txtemailid_KeyPress(object sender, KeyPressEventArgs e)
        {
            objdal.KeyPressForSingleQuoteRestriction(sender, e);
        }

        private void txtcontactno_KeyPress(object sender, KeyPressEventArgs e)
        {
            objdal.KeyPressForSingleQuoteRestriction(sender, e);
        }

        private void txtadd_KeyPress(object sender, KeyPressEventArgs e)
        {
        }

        private void txtGstNo_KeyPress(object sender, KeyPressEventArgs e)
        {
            objdal.KeyPressForSingleQuoteRestriction(sender, e);
        }

        private void txtref_KeyPress(object sender, KeyPressEventArgs e)
        {

        }


        private void txtopeningbal_TextChanged(object sender, EventArgs e)
        {

        }
        private void txtopeningbal_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Keys for the opening balance go through objdal's float filter rather than the
            // single-quote filter.
            objdal.KeyPress_For_Float_Value(sender, e);
        }
        #endregion

        private void itemsDataGridView_MouseHover(object sender, EventArgs e)
        {
            // The grid is switched to full-row selection whenever the mouse hovers over it.
            itemsDataGridView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
        }
        /// <summary>
        /// While this handler is attached to the grid's DataError event, the grid shows no default
        /// error dialog, so bad cell values are ignored without notice.
        /// </summary>
        private void itemsDataGridView_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {

        }

        private void Field1Label_Click(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Copies this box's state to the voucher total box. The total box's handler then copies it
        /// back. That call sets a value the box already has, so no further event fires and the pair
        /// settles.
        /// </summary>
        private void chbShowVoucherPrice_CheckedChanged(object sender, EventArgs e)
        {
            if (chbShowVoucherPrice.Checked)
            {
                chbShowVoucherTotal.Checked = true;
            }
            else
            {
                chbShowVoucherTotal.Checked = false;
            }

        }

        /// <summary>
        /// This mirrors the handler above. Ticking either box ticks both, and clearing either
        /// clears both.
        /// </summary>
        private void chbShowVoucherTotal_CheckedChanged(object sender, EventArgs e)
        {
            if (chbShowVoucherTotal.Checked)
            {
                chbShowVoucherPrice.Checked = true;
            }
            else
            {
                chbShowVoucherPrice.Checked = false;
            }

        }

        private void cbGridViewFont_SelectedIndexChanged(object sender, EventArgs e)
        {
            // If the text is not a whole number in Int16 range, Convert.ToInt16 throws. This
            // handler has no try to catch it.
            objdal.SetGridViewFontSize(itemsDataGridView, Convert.ToInt16(cbGridViewFont.Text));
        }

        /// <summary>
        /// Switches between the bill config layout and the customer-type rate layout. It moves the
        /// grid and buttons to fixed pixel positions, sets StrQr and then reloads the grid.
        /// </summary>
        private void cbSetting_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbSetting.Text == "BILL CONFIG")
            {
                pnlBillConfig.Visible = true;
                pnlProductRate.Visible = false;
                // In this layout the grid sits under the config panel, starting at y 517. The help
                // panel opened by the help button covers the same area.
                itemsDataGridView.Location = new Point(103, 517);
                itemsDataGridView.Size = new Size(1145, 80);
                btnEdit.Location = new Point(440, 488);
                btnClear.Location = new Point(636, 488);
                // Here the year is quoted as text, unlike the search queries, which put FYearId in
                // unquoted.
                StrQr = "Select * from BillConfig where FyearId='" + FYearId + "'";
            }
            else
            {
                // Only the rate layout resets the button caption. The bill config branch leaves
                // whatever caption was there before.
                btnEdit.Text = "&SUBMIT";
                pnlBillConfig.Visible = false;
                pnlProductRate.Visible = true;
                pnlProductRate.Location = new Point(52, 32);
                pnlProductRate.Size = new Size(1181, 105);
                btnEdit.Location = new Point(458, 150);
                btnClear.Location = new Point(654, 150);

                itemsDataGridView.Location = new Point(80, 191);
                itemsDataGridView.Size = new Size(1120, 401);
                // The rate rows are filtered by the type chosen in cbSelect, and only rows with
                // flag A are shown. These aliases are the cell names that the grid click handler
                // reads.
                StrQr = "Select CtrId AS [SR NO],CustType AS [CUSTOMER TYPE],RateType AS [RATE TYPE],Rate AS RATE,TransDt AS [TRANS DATE],Type from CustomerTypeRate where FyearId='" + FYearId + "' and Flag='A' and Type='" + cbSelect.Text.Replace("'", "''") + "'";
            }
            DisplayData();
        }

        private void txtRate_TextChanged(object sender, EventArgs e)
        {
            // An empty box is refilled with 0. Setting Text raises this event again, but the box
            // is no longer empty, so it stops there.
            if (txtRate.Text == String.Empty)
            {
                txtRate.Text = "0";
                // Selecting the 0 means the next typed digit replaces it instead of being added
                // after it.
                txtRate.SelectAll();
            }
        }

        private void txtRate_KeyPress(object sender, KeyPressEventArgs e)
        {
            objdal.KeyPress_For_Float_Value(sender, e);
        }
        /// <summary>
        /// Rebuilds the same queries as the mode switch, so the two query texts must be changed
        /// together. It then reloads the grid and shows the type panel for every choice except
        /// "PRODUCT RATE".
        /// </summary>
        private void cbSelect_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (cbSetting.Text == "BILL CONFIG")
                {
                    StrQr = "Select * from BillConfig where FyearId='" + FYearId + "'";
                }
                else
                {
                    // The type filter here uses the newly chosen cbSelect text. Picking a type
                    // refreshes the rate list for that type.
                    StrQr = "Select CtrId AS [SR NO],CustType AS [CUSTOMER TYPE],RateType AS [RATE TYPE],Rate AS RATE,TransDt AS [TRANS DATE],Type from CustomerTypeRate where FyearId='" + FYearId + "' and Flag='A' and Type='" + cbSelect.Text.Replace("'", "''") + "'";
                }

                DisplayData();
                if (cbSelect.Text == "PRODUCT RATE")
                {
                    pnlType.Visible = false;
                }
                else
                {
                    pnlType.Visible = true;

                }
            }
            catch (Exception EX)
            {
            }
        }
        private void btnHelp_MouseHover(object sender, EventArgs e)
        {
            try
            {
                // The help panel opens at a fixed size and place over the lower part of the form.
                // It closes only when the pointer leaves the panel itself, because the button's
                // own MouseLeave handler is empty.
                this.pnlHelp.Visible = true;
                pnlHelp.Size = new Size(1158, 110);
                pnlHelp.Location = new Point(103, 514);
            }
            catch (Exception ex)
            {
                DataAccessClass.SendExcepToDB(ex);
                MessageBox.Show(ex.Message);
            }
        }

        private void pnlHelp_MouseLeave(object sender, EventArgs e)
        {
            try
            {
                // The panel is hidden rather than disposed, so the next hover over the help button
                // shows it again.
                this.pnlHelp.Visible = false;
            }
            catch (Exception ex)
            {
                DataAccessClass.SendExcepToDB(ex);
                MessageBox.Show(ex.Message);
            }
        }

        private void btnHelp_MouseLeave(object sender, EventArgs e)
        {
        }

        private void txtCalculation_KeyDown(object sender, KeyEventArgs e)
        {
            // Only Enter with exactly the fixed text shown here reveals the calculation panel. Any
            // other text or key does nothing.
            if (e.KeyCode == Keys.Return && txtCalculation.Text == "acc@23")
            {
                pnlCalculation.Visible = true;
            }
        }

        /// <summary>
        /// Keeps the wholesale and retail display buttons from both being on. Whichever is checked
        /// clears the other.
        /// </summary>
        private void rbtDisplayWolesaleUnit_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (rbtDisplayWolesaleUnit.Checked == true)
                {
                    rbtDisplayRetailUnit.Checked = false;
                }
                else if (rbtDisplayRetailUnit.Checked == true)
                {
                    rbtDisplayWolesaleUnit.Checked = false;
                }
                else if (rbtDisplayRetailUnit.Checked == false)
                {
                    rbtDisplayRetailUnit.Checked = false;
                    rbtDisplayWolesaleUnit.Checked = false;
                }
            }
            catch(Exception ex)
            {
                // Unlike the other handlers here, this one shows the message before logging it.
                MessageBox.Show(ex.Message);
                DataAccessClass.SendExcepToDB(ex);
            }
        }
    }

}
