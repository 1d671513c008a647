/*
 * Saves bill settings and customer or product rate settings from this form for the current
 * financial year. It either inserts a new row or updates the row being edited. btnEdit_Click first
 * validates the rate fields and runs a duplicate-check SELECT. It then builds one SQL command
 * text, adds it to dtTransaction and passes it to objdal.InsertUpdateDeleteData; on success the
 * grid is refreshed and the form is cleared. Text taken from the form's controls goes through
 * SqlText before it is concatenated. When a bill config is edited, ConfirmMidYearBillPrefixChange
 * can stop the update before SetBillDetails runs and the update text is built.
 */
using DataAccessLayer;
using EnCryptDecrypt;
using System;
using System.Data;
using System.Windows.Forms;

namespace MelraRia
{
    public partial class BillInvoiceConfig : Form
    {
        /// <summary>
        /// Handles the form's single save button, and its caption picks the mode: "&amp;SUBMIT"
        /// inserts, and any other caption updates the record identified by Eid. cbSetting picks the
        /// table: "BILL CONFIG" targets BillConfig, and anything else targets CustomerTypeRate. Any
        /// exception is caught and only its message is shown.
        /// </summary>
        private void btnEdit_Click(object sender, EventArgs e)
        {
            try
            {
                string text = "";
                // maxId is fetched on every path, but it is used only as the CtrId of the
                // CustomerTypeRate inserts.
                int maxId = objdal.GetMaxId("CtrId", "CustomerTypeRate");
                // Only the rate setting is validated here; bill config goes straight on to saving.
                if (cbSetting.Text == "PRODUCT RATE CONFIG")
                {
                    text = cbCustomerType.Text;
                    // The fragment ends in "and " so it can be spliced in just before the FyearID
                    // condition in the duplicate checks. For example, type RETAIL gives "
                    // CustType=N'RETAIL' and ".
                    CustOrProdType = " CustType=N'" + SqlText(text) + "' and ";
                    // With no customer type chosen, "CUSTOMER RATE" stops with a message. Any
                    // other rate kind blanks the filter to a single space, so the query reads
                    // "where   FyearID=..." and the saved CustType becomes empty.
                    if (text == "--Select--")
                    {
                        if (cbSelect.Text == "CUSTOMER RATE")
                        {
                            cbCustomerType.Select();
                            MessageBox.Show("Please select customer type.", base.Text);
                            return;
                        }
                        CustOrProdType = " ";
                        text = "";
                    }
                    if (cbRateIncDec.Text == "--Select--")
                    {
                        cbRateIncDec.Select();
                        MessageBox.Show("Please select Rate type.", base.Text);
                        return;
                    }
                    // Only the literal text "0" is rejected; entries such as "0.0" or "00" pass.
                    if (txtRate.Text == string.Empty || txtRate.Text == "0")
                    {
                        txtRate.Focus();
                        MessageBox.Show("Please Enter Rate.", base.Text);
                        return;
                    }
                }
                // An empty font box defaults to "8", so BillGridFont is not written blank.
                if (cbGridViewFont.Text == string.Empty)
                {
                    cbGridViewFont.Text = "8";
                }
                // dtTransaction is reused across clicks, so it is cleared to stop earlier command
                // rows from being sent again with this one.
                dtTransaction.Clear();
                string cmdText = "";
                if (btnEdit.Text == "&SUBMIT")
                {
                    // The insert text reads fields such as bankdetails, ShowUom and EnableLTI that
                    // this method never sets; SetBillDetails is called before they are read. On
                    // this path it runs before the duplicate check, and in the edit branch it runs
                    // after it.
                    SetBillDetails();
                    if (cbSetting.Text == "BILL CONFIG")
                    {
                        // Bill config allows one row per financial year, so any existing
                        // BillConfig row for FYearId blocks the insert.
                        cmdText = "Select * from BillConfig where FyearID='" + FYearId + "'";
                    }
                    else
                    {
                        // A rate row counts as a duplicate when it matches the year, Flag 'A' and
                        // the rate kind in cbSelect, plus the customer type when one was chosen.
                        cmdText = "Select * from CustomerTypeRate where " + CustOrProdType + "  FyearID='" + FYearId + "' and Flag='A' and Type='" + SqlText(cbSelect.Text) + "'";
                    }
                    dt = objdal.GetDataTable(cmdText);
                    if (dt.Rows.Count > 0)
                    {
                        MessageBox.Show(" Details already exist.");
                    }
                    else
                    {
                        if (cbSetting.Text == "BILL CONFIG")
                        {
                            // The column list and the value list are positional, so they must stay
                            // in the same order when a setting is added. The date is formatted as
                            // dd/MM/yyyy with the invariant culture and read back by CONVERT style
                            // 103, which expects day first. Label fields use N'' literals so that
                            // non-ASCII text is kept.
                            cmdText = "Insert into BillConfig(BillNoIntial,BillNo,Transdate,BankDetails,OpeningBalance,PendingAmt,PrePendingAmt,BillDiscount,Juridiction,Logo,FyearID,UserID,BillFormat,PurchaseProductDuplicate,SaleProductDuplicate,IsAllowedStkInNegative,IsAllowedDirectSales,IsMaintainStock,GstProductOrBillWise,BillByProductOrBarcode,ShowDiscount,ShowUom,ShowHsnCode,ShowStock,ShowVoucherNoOnBill,ShowItemDesc,VoucherByPurOrBill,Field1Label,Field2Label,Field3Label,Field4Label,EnableLTI,Field5Label,Field6Label,AddServiceInBill,AddMechanicInBill,MainMenuDesign,QtyCalculation,ItemRateGstCalculation,ShowVoucherPrice,ShowVoucherTotal,ShowVoucherBarcodeOnGrid,EditableFinalAmount,CustWiseProductRate,UnitQtyCalculation,CalculationBySalePrice,lblPrefixPostfix,BillGridFont,ReceiptFormat,ProductTemplateCustWise,TempletType,ShowAddrAndGstinOnBill,QtyZeroDispayOnPrint,MultilineTextBox,FreeQtyCalculation,LastPurPrice,CalculationFieldLabel,OtherChargesLabel,ProductWiseDiscountCalculationbyPerOrAmt,CalculationByUnitSize,BatteryFollowup,CalculationByWholesaleUnit,CustomerWiseFollowup,ProductWiseInclusiveandExclusiveGstCalculation,PaymentSearch,SearchBy,OnlyDisplayWholesaleUnit,SetProductName,SqftCalculation,PartNoSearchCriteria,BarcodePaperFormat,EnableLTIValue,BillType,OperateMultiform,SetRawProduct,ShowSalesManDtls,PrinterForBill,FollowupReminder,RawStockMinusOnSale)values('" + SqlText(txtBillPreStart.Text.Trim()) + "','" + SqlText(txtBillNo.Text.Trim()) + "',convert(date,'" + DateTime.Now.ToString("dd/MM/yyyy", System.Globalization.CultureInfo.InvariantCulture) + "',103),'" + bankdetails + "','" + openingbal + "','" + pendingbal + "','" + prependingbal + "','" + billdiscount + "','" + juridiction + "','" + logo + "','" + FYearId + "','" + UserId + "','" + SqlText(cbReportType.Text) + "','" + PurchaseDuplicateProduct + "','" + SaleDuplicateProduct + "','" + IsAllowedStkInNegative + "','" + IsAllowedDirectSales + "','" + IsMaintainStock + "','" + GstProductOrBillWise + "','" + BillByProductOrBarcode + "','" + ShowDiscount + "','" + ShowUom + "','" + ShowHsnCode + "','" + ShowStock + "','" + ShowVoucherNo + "','" + ShowItemDesc + "','" + VoucherBy + "',N'" + SqlText(txtFieldLabel1.Text) + "',N'" + SqlText(txtFieldLabel2.Text) + "',N'" + SqlText(txtFieldLabel3.Text) + "',N'" + SqlText(txtFieldLabel4.Text) + "','" + EnableLTI + "',N'" + SqlText(txtFieldLabel5.Text) + "',N'" + SqlText(txtFieldLabel6.Text) + "','" + AddServiceInBill + "','" + AddMechanicInBill + "',N'" + SqlText(cbMainMenuDesign.Text) + "','" + QtyCalculation + "','" + ItemRateGstCalculation + "','" + ShowVoucherPrice + "','" + ShowVoucherTotal + "','" + ShowVoucherBarcode + "','" + EditableFinalAmount + "','" + CustWiseProductRate + "','" + UnitQtyCalculation + "','" + CalculationBySalePrice + "','" + SqlText(cbPrefixPostfix.Text) + "','" + SqlText(cbGridViewFont.Text) + "','" + SqlText(cbReceiptFormat.Text) + "','" + ProductTemplateCustWise + "',N'" + SqlText(cbTempletType.Text) + "','" + ShowAddrAndGstinOnBill + "','" + QtyZeroDispayOnPrint + "','" + MultilineTextBox + "','" + FreeQtyCalculation + "','" + LPPrice + "',N'" + SqlText(txtField7Label.Text) + "',N'" + SqlText(txtOtherChargesLabel.Text) + "','" + ProductWiseDiscountCalculationbyPerOrAmt + "','" + CalculationByUnitSize + "','" + BatteryFollowup + "','" + CalculationByWholesaleUnit + "','" + CustomerWiseFollowup + "','" + ProductWiseInclusiveandExclusiveGstCalculation + "','" + PaymentSearch + "','" + SqlText(cbSearchBy.Text) + "','" + OnlyDisplayWholesaleUnit + "','" + SetProductName + "','" + SqftCalculation + "','" + PartNoSearchCriteria + "','" + SqlText(cbPaperFormat.Text) + "','" + EnableLTIValue + "','" + SqlText(cbBillTYpe.Text) + "','" + OperateMultiform + "','" + SetRawProduct + "','" + ShowSalesManDtls + "','" + SqlText(cbPrinterForBill.Text) + "','" + FollowupReminder + "','" + RawStockMinusOnSale + "')";
                            // StrQr is set alongside the command text, before DisplayData runs on
                            // success.
                            StrQr = "Select * from BillConfig where FyearId='" + FYearId + "'";
                        }
                        else
                        {
                            // A new rate row takes maxId as its CtrId. TransDt is stamped with the
                            // current time as dd/MM/yyyy HH:mm:ss, matching CONVERT style 103.
                            cmdText = "INSERT INTO CustomerTypeRate(CtrId,CustType,RateType,Rate,TransDt,FyearId,UserId,Type)VALUES('" + maxId + "',N'" + SqlText(text) + "',N'" + SqlText(cbRateIncDec.Text) + "',N'" + SqlText(txtRate.Text) + "',CONVERT(DATETIME,'" + DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture) + "',103),'" + FYearId + "','" + UserId + "','" + SqlText(cbSelect.Text) + "')";
                            StrQr = "Select CtrId AS [SR NO],CustType AS [CUSTOMER TYPE],RateType AS [RATE TYPE],Rate AS RATE,TransDt AS [TRANS DATE],Type from CustomerTypeRate where FyearId='" + FYearId + "' and Flag='A' and Type='" + SqlText(cbSelect.Text) + "'";
                        }
                        // The whole command is one row of dtTransaction, and a return value above
                        // zero from InsertUpdateDeleteData is treated as success.
                        dtTransaction.Rows.Add(cmdText);
                        if (objdal.InsertUpdateDeleteData(dtTransaction) > 0)
                        {
                            MessageBox.Show(" Details added successfully!");
                            DisplayData();
                            clearFormFields();
                            txtBillPreStart.Focus();
                        }
                        else
                        {
                            MessageBox.Show("Details not added");
                        }
                    }
                }
                else
                {
                    if (cbSetting.Text == "BILL CONFIG")
                    {
                        // The edit check skips the row being edited (BillConfigId<>Eid). It looks
                        // for another row in the year with the same prefix and format. FYearId is
                        // concatenated here without quotes.
                        cmdText = "Select * from BillConfig where BillConfigId<>'" + Eid + "' and BillNoIntial=N'" + SqlText(txtBillPreStart.Text.Trim()) + "' and BillFormat=N'" + SqlText(Convert.ToString(cbReportType.SelectedValue)) + "' and FYearId=" + FYearId + " ";
                        StrQr = "Select * from BillConfig where FyearId='" + FYearId + "'";
                    }
                    else
                    {
                        // This is the same edit-time duplicate test for rates, excluding the row
                        // whose CtrId equals Eid.
                        cmdText = "Select * from CustomerTypeRate where " + CustOrProdType + "   CtrId<>'" + Eid + "' and FYearId=" + FYearId + " and Flag='A' and Type='" + SqlText(cbSelect.Text) + "'";
                        StrQr = "Select CtrId AS [SR NO],CustType AS [CUSTOMER TYPE],RateType AS [RATE TYPE],Rate AS RATE,TransDt AS [TRANS DATE],Type from CustomerTypeRate where FyearId='" + FYearId + "' and Flag='A' and Type='" + SqlText(cbSelect.Text) + "'";
                    }
                    dt = objdal.GetDataTable(cmdText);
                    if (dt.Rows.Count > 0)
                    {
                        MessageBox.Show("Details already exist.");
                    }
                    else
                    {
                        // The prefix confirmation applies only to bill config and only after the
                        // duplicate check passes. A false result ends the click without saving and
                        // leaves the form as it is.
                        if (cbSetting.Text == "BILL CONFIG" && !ConfirmMidYearBillPrefixChange())
                        {
                            return;
                        }
                        SetBillDetails();
                        if (cbSetting.Text == "BILL CONFIG")
                        {
                            // The update is keyed by Eid and FYearId, which are concatenated
                            // without quotes, so both must be numeric for the statement to parse.
                            // Every column written by the insert is written here too, except
                            // Transdate, FyearID and UserID.
                            cmdText = "update BillConfig set BillNoIntial='" + SqlText(txtBillPreStart.Text.Trim()) + "',BillNo='" + SqlText(txtBillNo.Text.Trim()) + "',BankDetails='" + bankdetails + "',OpeningBalance='" + openingbal + "',PendingAmt='" + pendingbal + "',PrePendingAmt='" + prependingbal + "',BillDiscount='" + billdiscount + "',Juridiction='" + juridiction + "',Logo='" + logo + "',BillFormat='" + SqlText(cbReportType.Text) + "',PurchaseProductDuplicate='" + PurchaseDuplicateProduct + "',SaleProductDuplicate='" + SaleDuplicateProduct + "',IsAllowedStkInNegative='" + IsAllowedStkInNegative + "',IsAllowedDirectSales='" + IsAllowedDirectSales + "',IsMaintainStock='" + IsMaintainStock + "' ,GstProductOrBillWise='" + GstProductOrBillWise + "',BillByProductOrBarcode='" + BillByProductOrBarcode + "',ShowDiscount='" + ShowDiscount + "',ShowUom='" + ShowUom + "',ShowHsnCode='" + ShowHsnCode + "',ShowStock='" + ShowStock + "',ShowVoucherNoOnBill='" + ShowVoucherNo + "',ShowItemDesc='" + ShowItemDesc + "',VoucherByPurOrBill='" + VoucherBy + "',Field1Label=N'" + SqlText(txtFieldLabel1.Text) + "',Field2Label=N'" + SqlText(txtFieldLabel2.Text) + "',Field3Label=N'" + SqlText(txtFieldLabel3.Text) + "',Field4Label=N'" + SqlText(txtFieldLabel4.Text) + "',EnableLTI='" + EnableLTI + "',Field5Label=N'" + SqlText(txtFieldLabel5.Text) + "',Field6Label=N'" + SqlText(txtFieldLabel6.Text) + "',AddServiceInBill='" + AddServiceInBill + "',AddMechanicInBill='" + AddMechanicInBill + "',MainMenuDesign=N'" + SqlText(cbMainMenuDesign.Text) + "',QtyCalculation='" + QtyCalculation + "',ItemRateGstCalculation='" + ItemRateGstCalculation + "',ShowVoucherPrice='" + ShowVoucherPrice + "',ShowVoucherTotal='" + ShowVoucherTotal + "',ShowVoucherBarcodeOnGrid='" + ShowVoucherBarcode + "',EditableFinalAmount='" + EditableFinalAmount + "',CustWiseProductRate='" + CustWiseProductRate + "',UnitQtyCalculation='" + UnitQtyCalculation + "',CalculationBySalePrice='" + CalculationBySalePrice + "',lblPrefixPostfix='" + SqlText(cbPrefixPostfix.Text) + "',BillGridFont='" + SqlText(cbGridViewFont.Text) + "',ReceiptFormat='" + SqlText(cbReceiptFormat.Text) + "',ProductTemplateCustWise='" + ProductTemplateCustWise + "',TempletType=N'" + SqlText(cbTempletType.Text.Trim()) + "',ShowAddrAndGstinOnBill='" + ShowAddrAndGstinOnBill + "',QtyZeroDispayOnPrint='" + QtyZeroDispayOnPrint + "',MultilineTextBox='" + MultilineTextBox + "',FreeQtyCalculation='" + FreeQtyCalculation + "',LastPurPrice='" + LPPrice + "',CalculationFieldLabel=N'" + SqlText(txtField7Label.Text) + "',OtherChargesLabel=N'" + SqlText(txtOtherChargesLabel.Text) + "',ProductWiseDiscountCalculationbyPerOrAmt='" + ProductWiseDiscountCalculationbyPerOrAmt + "',CalculationByUnitSize='" + CalculationByUnitSize + "',BatteryFollowup='" + BatteryFollowup + "',CalculationByWholesaleUnit='" + CalculationByWholesaleUnit + "',CustomerWiseFollowup='" + CustomerWiseFollowup + "',ProductWiseInclusiveandExclusiveGstCalculation='" + ProductWiseInclusiveandExclusiveGstCalculation + "',PaymentSearch='" + PaymentSearch + "',SearchBy='" + SqlText(cbSearchBy.Text) + "',OnlyDisplayWholesaleUnit='" + OnlyDisplayWholesaleUnit + "',SetProductName='" + SetProductName + "',SqftCalculation='" + SqftCalculation + "',PartNoSearchCriteria='" + PartNoSearchCriteria + "',BarcodePaperFormat='" + SqlText(cbPaperFormat.Text) + "',EnableLTIValue='" + EnableLTIValue + "',BillType='" + SqlText(cbBillTYpe.Text) + "',OperateMultiform='" + OperateMultiform + "',SetRawProduct='" + SetRawProduct + "',ShowSalesManDtls='" + ShowSalesManDtls + "',PrinterForBill='" + SqlText(cbPrinterForBill.Text) + "',FollowupReminder='" + FollowupReminder + "',RawStockMinusOnSale='" + RawStockMinusOnSale + "' where BillConfigId=" + Eid + " and FYearId=" + FYearId;
                        }
                        else if (cbSelect.Text == "CUSTOMER RATE")
                        {
                            // A customer rate is versioned rather than overwritten: the old row is
                            // flagged 'R' and a new row is inserted with maxId. Both statements
                            // travel in one command text. Example: editing CtrId 5 with maxId 9
                            // leaves row 5 flagged R, so the grid query, which keeps only
                            // Flag='A', drops it.
                            cmdText = "update CustomerTypeRate set Flag=N'R' where CtrId=" + Eid + " and FYearId=" + FYearId + " ";
                            cmdText = cmdText + " INSERT INTO CustomerTypeRate(CtrId,CustType,RateType,Rate,TransDt,FyearId,UserId,Type)VALUES('" + maxId + "',N'" + SqlText(text) + "',N'" + SqlText(cbRateIncDec.Text) + "',N'" + SqlText(txtRate.Text) + "',CONVERT(DATETIME,'" + DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture) + "',103),'" + FYearId + "','" + UserId + "','" + SqlText(cbSelect.Text) + "')";
                        }
                        else
                        {
                            // Other rate kinds are changed in place: only RateType and Rate
                            // change, and CustType keeps its stored value.
                            cmdText = "update CustomerTypeRate set RateType=N'" + SqlText(cbRateIncDec.Text) + "',Rate=N'" + SqlText(txtRate.Text) + "' where CtrId=" + Eid + " and FYearId=" + FYearId + " ";
                        }
                        dtTransaction.Rows.Add(cmdText);
                        if (objdal.InsertUpdateDeleteData(dtTransaction) > 0)
                        {
                            MessageBox.Show("Record updated successfully");
                            DisplayData();
                            clearFormFields();
                            txtBillPreStart.Focus();
                            // After an update, the bill number and prefix boxes are made editable
                            // again.
                            txtBillNo.ReadOnly = false;
                            txtBillPreStart.ReadOnly = false;
                        }
                        else
                        {
                            MessageBox.Show("Record not updated");
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());
            }
        }

        /// <summary>
        /// Doubles each single quote so the value stays inside a '...' literal; for example, O'Neil
        /// becomes O''Neil. A null value becomes an empty string.
        /// </summary>
        private static string SqlText(string value)
        {
            return value == null ? "" : value.Replace("'", "''");
        }

        /// <summary>
        /// Returns true to let a bill config update go ahead and false to stop it. It returns true
        /// without asking when no record is being edited (Eid &lt;= 0), when no saved row is found,
        /// when the prefix and its mode are unchanged, or when the year has no active GST bills.
        /// Otherwise it shows two Yes/No warnings and returns true only if both are answered Yes.
        /// </summary>
        private bool ConfirmMidYearBillPrefixChange()
        {
            try
            {
                if (Eid <= 0)
                {
                    return true;
                }

                // The ISNULL defaults make a null saved prefix read as empty and a null mode read
                // as PREFIX, matching how the new values are normalized.
                DataTable dtCurrent = objdal.GetDataTable("SELECT TOP 1 ISNULL(BillNoIntial,'') AS BillNoIntial,ISNULL(lblPrefixPostfix,'PREFIX') AS lblPrefixPostfix,ISNULL(BillNo,'') AS BillNo FROM BillConfig WHERE BillConfigId=" + Eid + " AND FYearId=" + FYearId);
                if (dtCurrent.Rows.Count <= 0)
                {
                    return true;
                }

                string oldPrefix = Convert.ToString(dtCurrent.Rows[0]["BillNoIntial"]).Trim();
                string oldPrefixPostfix = NormalizePrefixPostfix(Convert.ToString(dtCurrent.Rows[0]["lblPrefixPostfix"]));
                string newPrefix = txtBillPreStart.Text.Trim();
                string newPrefixPostfix = NormalizePrefixPostfix(cbPrefixPostfix.Text);

                // Both sides are trimmed and compared ignoring case, so changing "inv" to "INV"
                // does not trigger the confirmation.
                if (oldPrefix.Equals(newPrefix, StringComparison.OrdinalIgnoreCase) && oldPrefixPostfix.Equals(newPrefixPostfix, StringComparison.OrdinalIgnoreCase))
                {
                    return true;
                }

                int activeGstBillCount = BillNumberSeriesHelper.GetActiveGstBillCount(objdal, FYearId);
                // With no active GST bills in the year, the new series cannot clash with issued
                // numbers, so the check passes silently.
                if (activeGstBillCount <= 0)
                {
                    return true;
                }

                string nextBillPreview = BillNumberSeriesHelper.GetNextGstBillNo(objdal, FYearId, newPrefix, newPrefixPostfix, txtBillNo.Text.Trim());
                if (string.IsNullOrEmpty(nextBillPreview))
                {
                    // If the helper gives no preview, one is built by plain concatenation. For
                    // example, prefix "INV" with bill number "101" gives "INV101" for PREFIX and
                    // "101INV" for POSTFIX.
                    nextBillPreview = newPrefixPostfix == "POSTFIX" ? txtBillNo.Text.Trim() + newPrefix : newPrefix + txtBillNo.Text.Trim();
                }

                // MessageBoxDefaultButton.Button2 makes No the default, so pressing Enter cancels
                // the change.
                DialogResult firstConfirmation = MessageBox.Show(
                    "GST bill prefix/postfix will be changed for future bills only.\n\n" +
                    "Existing active bills in this financial year: " + activeGstBillCount + "\n" +
                    "Old series: " + FormatSeriesForMessage(oldPrefix, oldPrefixPostfix) + "\n" +
                    "New series: " + FormatSeriesForMessage(newPrefix, newPrefixPostfix) + "\n" +
                    "Next bill number preview: " + nextBillPreview + "\n\n" +
                    "Existing bills will not be renamed. Reports and duplicate printing will continue to use their saved bill numbers.\n\n" +
                    "Do you want to continue?",
                    "Confirm Bill Prefix Change",
                    MessageBoxButtons.YesNo,
                    MessageBoxIcon.Warning,
                    MessageBoxDefaultButton.Button2);

                // Any answer other than Yes returns false, and the caller then returns before
                // SetBillDetails or the update text runs.
                if (firstConfirmation != DialogResult.Yes)
                {
                    return false;
                }

                DialogResult finalConfirmation = MessageBox.Show(
                    "Final confirmation required.\n\n" +
                    "Save this new GST bill series and use '" + nextBillPreview + "' for the next bill?",
                    "Final Bill Prefix Confirmation",
                    MessageBoxButtons.YesNo,
                    MessageBoxIcon.Warning,
                    MessageBoxDefaultButton.Button2);

                return finalConfirmation == DialogResult.Yes;
            }
            catch (Exception ex)
            {
                // Failures are logged through DataAccessClass.SendExcepToDB and treated as a
                // refusal, so the update does not run.
                DataAccessClass.SendExcepToDB(ex);
                MessageBox.Show("Unable to verify bill prefix change. Prefix was not saved.");
                return false;
            }
        }

        /// <summary>
        /// A value equal to POSTFIX, after trimming and ignoring case, gives "POSTFIX"; anything
        /// else, including empty text or "--Select--", gives "PREFIX".
        /// </summary>
        private string NormalizePrefixPostfix(string value)
        {
            return value.Trim().Equals("POSTFIX", StringComparison.OrdinalIgnoreCase) ? "POSTFIX" : "PREFIX";
        }

        private string FormatSeriesForMessage(string prefix, string prefixPostfix)
        {
            // Builds the series label shown in the warning. For example, ("", "postfix") gives "No
            // prefix (POSTFIX)" and ("INV", "--Select--") gives "'INV' (PREFIX)".
            return (string.IsNullOrEmpty(prefix) ? "No prefix" : "'" + prefix + "'") + " (" + NormalizePrefixPostfix(prefixPostfix) + ")";
        }
    }
}
