/*
 * Edits the purchase-settings row stored for the current financial year in the Purchaseconfig
 * table. On load the form reads the year and user ids from objdal and lists that year's rows in
 * the read-only grid. If an id is found, DisplayData(string) copies that row into the controls and
 * switches the button caption to "&UPDATE"; clicking a grid row does the same for the chosen row.
 * On save, SetBillDetails turns every checkbox and option pair into int flags and fixed code
 * strings held in fields. btnEdit_Click then builds one INSERT or UPDATE text from those fields,
 * queues it in dtTransaction and hands it to objdal. The button caption is the state switch:
 * "&SUBMIT" inserts, any other caption updates the row whose id is in Eid.
 */
using System;
using System.Windows.Forms;
using System.Data;
namespace MelraRia
{
    public partial class PurchaseConfig : Form
    {
        /// <summary>
        /// Used only at load, to fetch the id of this year's row as a single value.
        /// </summary>
        private CommonUtility clscom = new CommonUtility();
        /// <summary>
        /// Supplies the year and user ids, runs every query in this form, writes the queued
        /// statements and sets grid display options.
        /// </summary>
        DataAccessLayer.DataAccessClass objdal = new DataAccessLayer.DataAccessClass();
        /// <summary>
        /// Eid is the id of the row loaded into the controls and is zero after clearing. The other
        /// ints are 1/0 flags that SetBillDetails fills from the checkboxes and that are spliced
        /// into the SQL text, so they only match the screen right after SetBillDetails has run.
        /// </summary>
        int Eid, bankdetails, openingbal, pendingbal, prependingbal, billdiscount, juridiction,
            logo, PurchaseDuplicateProduct, SaleDuplicateProduct, IsAllowedStkInNegative, IsAllowedDirectSales,
            IsMaintainStock, ShowDiscount, ShowHsnCode, ShowUom, ShowStock,
            ShowVoucherNo, ShowItemDesc, EnableLTI, AddServiceInBill, AddMechanicInBill,ShowBarcode;
        /// <summary>
        /// More 1/0 flags from SetBillDetails. LPPrice is written to the LastPurPrice column, and
        /// CalculationByUomSize comes from chbUomSizeBycalculation.
        /// </summary>
        int ShowItemLocation, ShowComName, ShowGrpName, ShowPoAndProjectname, FreeQtyCalculation,
            LPPrice, CalculationByUomSize, CalculationByWholesaleUnit, ProductRateGst, ProductWiseInclusiveandExclusiveGstCalculation,ShowMrp,ShowSalePrice;
        /// <summary>
        /// Holds "WholesaleUnit", "RetailUnit" or an empty string, chosen from the two unit
        /// checkboxes. It stays null until SetBillDetails first runs.
        /// </summary>
        string OnlyDisplayWholesaleUnit;
        /// <summary>
        /// Reused for the grid list, the loaded row and the duplicate checks. Assigning a new table
        /// to dt does not rebind the grid, which keeps showing whatever table was last set as its
        /// DataSource.
        /// </summary>
        DataTable dt = new DataTable();
        /// <summary>
        /// One-column table whose column is added at load. Each save clears its rows and adds
        /// exactly one statement row before passing it to objdal.
        /// </summary>
        DataTable dtTransaction = new DataTable();
        /// <summary>
        /// StrQr is the grid query that DisplayData() runs. Clearing, loading and the two Enter-key
        /// search handlers set it.
        /// </summary>
        string StrQr = "", strfilepath = "";
        DataTable dtCSV = new DataTable();
        /// <summary>
        /// Text codes stored in the database: "ProductWise"/"BillWise", "ProductName"/"Barcode",
        /// "Invoice"/"Purchase" and "IncludedGst"/"ExcludedGst". DisplayData(string) compares the
        /// stored values against these same literals, so both sides must change together.
        /// </summary>
        string GstProductOrBillWise = "", BillByProductOrBarcode = "", VoucherBy = "", ItemRateGstCalculation = "";
        /// <summary>
        /// Holds "ProductWiseDisRate" or "ProductWiseDisAmt", matched again on load.
        /// </summary>
        string ProductDiscountCalculationByRateOrAmt = "";
        /// <summary>
        /// Copied from objdal at load and spliced into every query. Until load runs they are empty
        /// strings.
        /// </summary>
        string FYearId="",UserId="";
        /// <summary>
        /// str is scratch text, reused at load for both the id query and its result.
        /// </summary>
        String str = "", helpText="";


        public PurchaseConfig()
        {
            // Builds the controls first, because the font helper needs the grid to exist.
            InitializeComponent();
            objdal.SetGridViewFontSize(itemsDataGridView);
        }
        /// <summary>
        /// Escape closes the form. The key is still passed to the base class, so other command-key
        /// handling runs as usual.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == (Keys.Escape))
            {
                Close();
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Doubles each single quote so typed text can sit inside a quoted SQL literal, and turns
        /// null into an empty string. For example, O'Neil becomes O''Neil. Only the text-box values
        /// are passed through it.
        /// </summary>
        private static string SqlSafe(string value)
        {
            return value == null ? string.Empty : value.Replace("'", "''");
        }

        /// <summary>
        /// Resets the fields and refreshes the grid. The next step depends on whether the
        /// active-year flag is set.
        /// </summary>
        private void btnClear_Click(object sender, EventArgs e)
        {
            clearFormFields();
            // The flag is compared as the exact string "True"; any other text, including "true",
            // takes the message branch.
            if (DataAccessLayer.DataAccessClass._IsActive == "True")
            {
                InitializeComponent();
            }
            else
            {
                // Shows the start and end years of the active period as a range in the message.
                MessageBox.Show("You can only view reports in " + DataAccessLayer.DataAccessClass._startdt.Year.ToString() + " - " + DataAccessLayer.DataAccessClass._enddt.Year.ToString() + "  financial year.");
            }
        }
        
        /// <summary>
        /// Reruns the year query to refresh the grid, then blanks the text boxes and unchecks the
        /// listed options. Setting Eid to zero with the "&amp;SUBMIT" caption makes the next button
        /// click take the insert path.
        /// </summary>
        private void clearFormFields()
        {
            // Resets the grid query to the whole year, dropping any filter set by the Enter-key
            // search handlers.
            StrQr = "Select * from Purchaseconfig where FyearId='" + FYearId + "'";
            DisplayData();
            txtBillPreStart.Text = string.Empty;
            txtBillNo.Text = string.Empty;
            chbbankdetails.Checked = false;
            chbBilldiscount.Checked = false;
            chbjuridition.Checked = false;
            chbOpening.Checked = false;
            chbprepending.Checked = false;
            chbpending.Checked = false;
            chblogo.Checked = false;
            chbPurchaseDuplicateProduct.Checked = false;
            chbSaleDuplicateProduct.Checked = false;
            chbIsMaintainStock.Checked = false;
            chbIsAllowedStkInNegative.Checked = false;
            chbIsAllowedDirectSales.Checked = false;
            chbShowDisPer.Checked = false;
            chbShowHsnCode.Checked = false;
            chbShowUom.Checked = false;
            rbtBillByBarcode.Checked = false;
            rbtBillByProductName.Checked = false;
            rbtFinalAmtWise.Checked = false;
            rbtProductWise.Checked = false;
            chbShowStock.Checked = false;
            chbShowVoucherNo.Checked = false;
            cbShowItemDesc.Checked = false;
            // Together with the caption below, this marks the form as having no loaded row.
            Eid = 0;
            btnEdit.Text = "&SUBMIT";
            // Reloads the suggestion lists so they include values saved since the form opened.
            AutoCompleteAllFields();
            txtFieldLabel1.Text = string.Empty;
            txtFieldLabel2.Text = string.Empty;
            txtFieldLabel3.Text = string.Empty;
            txtFieldLabel4.Text = string.Empty;
            chbEnableLTI.Checked = false;
            txtFieldLabel5.Text = string.Empty;
            txtFieldLabel6.Text = string.Empty;
            chbAddServiceInBill.Checked = false;
            chbAddMechanicInBill.Checked = false;
            chbShowBarcode.Checked = false;
            chbShowItemLocation.Checked = false;
            rbtIncludedGst.Checked = false;
            rbtExcludedGst.Checked = false;
            ChbFreeQtyCalculation.Checked = false;
            chbLastPurchasePrice.Checked = false;
            chbUomSizeBycalculation.Checked = false;
            // Unchecking the unit checkboxes raises their CheckedChanged handlers. Those handlers
            // only ever set Checked to false, so no chain of events follows.
            rbtDisplayRetailUnit.Checked = false;
            rbtDisplayWolesaleUnit.Checked = false;
            chbShowSalePrice.Checked = false;
            chbShowMrp.Checked = false;
        }
        /// <summary>
        /// Runs StrQr and binds the result to the grid. On any error the message is shown and the
        /// grid keeps its previous data.
        /// </summary>
        private void DisplayData()
        {
            itemsDataGridView.Refresh();
            try
            {
                // Empties the table currently bound to the grid before the query runs, so rows
                // from the old table are not left on screen if the new load fails.
                dt.Rows.Clear();
                dt = objdal.GetDataTable(StrQr);
                itemsDataGridView.DataSource = dt;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// Feeds both text boxes with the distinct stored prefixes and bill numbers for this year.
        /// ISNULL turns missing values into empty strings so the lists hold no nulls.
        /// </summary>
        private void AutoCompleteAllFields()
        {
            objdal.AutoComplete(txtBillPreStart, "SELECT DISTINCT ISNULL(BillNoIntial,'') FROM Purchaseconfig where FYearId=" + FYearId + "");
            objdal.AutoComplete(txtBillNo, "SELECT DISTINCT ISNULL(BillNo,'') FROM Purchaseconfig where FYearId=" + FYearId + "");
        }
        /// <summary>
        /// Loads one row by id into every control. The bit columns are read through
        /// Convert.ToString, which gives "True" or "False" for a bool and "" for DBNull, so only
        /// "True" checks a box. Any exception stops the copy partway: controls already set keep the
        /// new values, and the caption stays as it was.
        /// </summary>
        public void DisplayData(string configId)
        {
            try
            {
                str = str = "select * from Purchaseconfig where PurchaseconfigId='" + configId + "'";
                dt = objdal.GetDataTable(str);
                // With zero rows nothing changes: not the controls, not Eid, not the caption.
                if (dt.Rows.Count > 0)
                {
                    // Eid comes from the argument, not from the row. A non-numeric id throws here
                    // before any control is touched.
                    Eid = Convert.ToInt32(configId);
                    txtBillPreStart.Text = Convert.ToString(dt.Rows[0]["BillNoIntial"]);
                    txtBillNo.Text = Convert.ToString(dt.Rows[0]["BillNo"]);
                    // Setting Text on a drop-down-list combo selects the item with that exact
                    // text.
                    cbBillTYpe.Text = Convert.ToString(dt.Rows[0]["BillType"]);              
                    if (Convert.ToString(dt.Rows[0]["BankDetails"]) == "True")
                    {
                        chbbankdetails.Checked = true;

                    }
                    else
                    {
                        chbbankdetails.Checked = false;
                    }
                    if (Convert.ToString(dt.Rows[0]["OpeningBalance"]) == "True")
                    {
                        chbOpening.Checked = true;

                    }
                    else
                    {
                        chbOpening.Checked = false;
                    }
                    if (Convert.ToString(dt.Rows[0]["PendingAmt"]) == "True")
                    {
                        chbpending.Checked = true;

                    }
                    else
                    {
                        chbpending.Checked = false;
                    }
                    if (Convert.ToString(dt.Rows[0]["PrePendingAmt"]) == "True")
                    {
                        chbprepending.Checked = true;

                    }
                    else
                    {
                        chbprepending.Checked = false;
                    }
                    if (Convert.ToString(dt.Rows[0]["BillDiscount"]) == "True")
                    {
                        chbBilldiscount.Checked = true;

                    }
                    else
                    {
                        chbBilldiscount.Checked = false;
                    }
                    if (Convert.ToString(dt.Rows[0]["Juridiction"]) == "True")
                    {
                        chbjuridition.Checked = true;

                    }
                    else
                    {
                        chbjuridition.Checked = false;
                    }

                    if (Convert.ToString(dt.Rows[0]["Logo"]) == "True")
					{
						chblogo.Checked = true;

					}
					else
					{
						chblogo.Checked = false;
					}
					// Concatenating with "" turns DBNull into an empty string, the same result
					// Convert.ToString gives elsewhere.
					cbReportType.Text = "" + dt.Rows[0]["BillFormat"] + "";
                    if (Convert.ToString(dt.Rows[0]["PurchaseProductDuplicate"]) == "True")
                    {
                        chbPurchaseDuplicateProduct.Checked = true;

                    }
                    else
                    {
                        chbPurchaseDuplicateProduct.Checked = false;
                    }
                    if (Convert.ToString(dt.Rows[0]["SaleProductDuplicate"]) == "True")
                    {
                        chbSaleDuplicateProduct.Checked = true;

                    }
                    else
                    {
                        chbSaleDuplicateProduct.Checked = false;
                    }

                    if (Convert.ToString(dt.Rows[0]["IsAllowedStkInNegative"]) == "True")
                    {
                        chbIsAllowedStkInNegative.Checked = true;

                    }
                    else
                    {
                        chbIsAllowedStkInNegative.Checked = false;
                    }

                    if (Convert.ToString(dt.Rows[0]["IsAllowedDirectSales"]) == "True")
                    {
                        chbIsAllowedDirectSales.Checked = true;

                    }
                    else
                    {
                        chbIsAllowedDirectSales.Checked = false;
                    }
                    if (Convert.ToString(dt.Rows[0]["IsMaintainStock"]) == "True")
                    {
                        chbIsMaintainStock.Checked = true;

                    }
                    else
                    {
                        chbIsMaintainStock.Checked = false;
                    }
                    // A stored "ProductWise" checks one option and "BillWise" the other; checking
                    // one option clears its partner in the group. An empty value clears both. Any
                    // other text leaves the pair as it was.
                    if (Convert.ToString(dt.Rows[0]["GstProductOrBillWise"]) == "ProductWise")
                    {
                        rbtProductWise.Checked = true;
                    }
                    else if (Convert.ToString(dt.Rows[0]["GstProductOrBillWise"]) == "BillWise")
                    {
                        rbtFinalAmtWise.Checked = true;
                    }
                    else if (Convert.ToString(dt.Rows[0]["GstProductOrBillWise"]) == "")
                    {
                        rbtProductWise.Checked = false;
                        rbtFinalAmtWise.Checked = false;
                    }
                    // Same three-way mapping for billing by product name or barcode.
                    if (Convert.ToString(dt.Rows[0]["BillByProductOrBarcode"]) == "ProductName")
                    {
                        rbtBillByProductName.Checked = true;
                    }
                    else if (Convert.ToString(dt.Rows[0]["BillByProductOrBarcode"]) == "Barcode")
                    {
                        rbtBillByBarcode.Checked = true;
                    }
                    else if (Convert.ToString(dt.Rows[0]["BillByProductOrBarcode"]) == "")
                    {
                        rbtBillByProductName.Checked = false;
                        rbtBillByBarcode.Checked = false;
                    }
                    if (Convert.ToString(dt.Rows[0]["ShowDiscount"]) == "True")
                    {
                        chbShowDisPer.Checked = true;

                    }
                    else
                    {
                        chbShowDisPer.Checked = false;
                    }
                    if (Convert.ToString(dt.Rows[0]["ShowUom"]) == "True")
                    {
                        chbShowUom.Checked = true;

                    }
                    else
                    {
                        chbShowUom.Checked = false;
                    }
                    if (Convert.ToString(dt.Rows[0]["ShowHsnCode"]) == "True")
                    {
                        chbShowHsnCode.Checked = true;

                    }
                    else
                    {
                        chbShowHsnCode.Checked = false;
                    }
                    if (Convert.ToString(dt.Rows[0]["ShowStock"]) == "True")
                    {
                        chbShowStock.Checked = true;

                    }
                    else
                    {
                        chbShowStock.Checked = false;
                    }
                    if (Convert.ToString(dt.Rows[0]["ShowVoucherNoOnBill"]) == "True")
                    {
                        chbShowVoucherNo.Checked = true;

                    }
                    else
                    {
                        chbShowVoucherNo.Checked = false;
                    }
                    if (Convert.ToString(dt.Rows[0]["ShowItemDesc"]) == "True")
                    {
                        cbShowItemDesc.Checked = true;

                    }
                    else
                    {
                        cbShowItemDesc.Checked = false;
                    }
                    // This pair has no empty-value branch, so a null or unknown value leaves the
                    // voucher options unchanged from before the load.
                    if (Convert.ToString(dt.Rows[0]["VoucherByPurOrBill"]) == "Invoice")
                    {
                        rbtInvoiceVoucher.Checked = true;
                    }
                    else if (Convert.ToString(dt.Rows[0]["VoucherByPurOrBill"]) == "Purchase")
                    {
                        rbtPurVoucher.Checked = true;
                    }
                    if (Convert.ToString(dt.Rows[0]["ProductWiseInclusiveandExclusiveGstCalculation"]) == "True")
                    {
                        chbGstInclusiveAndExclusiveCal.Checked = true;

                    }
                    else
                    {
                        chbGstInclusiveAndExclusiveCal.Checked = false;
                    }
                    // The extra-field labels are copied as stored. DBNull becomes an empty text
                    // box.
                    txtFieldLabel1.Text = Convert.ToString(dt.Rows[0]["Field1Label"]);
                    txtFieldLabel2.Text = Convert.ToString(dt.Rows[0]["Field2Label"]);
                    txtFieldLabel3.Text = Convert.ToString(dt.Rows[0]["Field3Label"]);
                    txtFieldLabel4.Text = Convert.ToString(dt.Rows[0]["Field4Label"]);
                    if (Convert.ToString(dt.Rows[0]["EnableLTI"]) == "True")
                    {
                        chbEnableLTI.Checked = true;

                    }
                    else
                    {
                        chbEnableLTI.Checked = false;
                    }
                    txtFieldLabel5.Text = Convert.ToString(dt.Rows[0]["Field5Label"]);
                    txtFieldLabel6.Text = Convert.ToString(dt.Rows[0]["Field6Label"]);
                    if (Convert.ToString(dt.Rows[0]["AddServiceInBill"]) == "True")
                    {
                        chbAddServiceInBill.Checked = true;

                    }
                    else
                    {
                        chbAddServiceInBill.Checked = false;
                    }
                    if (Convert.ToString(dt.Rows[0]["AddMechanicInBill"]) == "True")
                    {
                        chbAddMechanicInBill.Checked = true;

                    }
                    else
                    {
                        chbAddMechanicInBill.Checked = false;
                    }
                    // Selects the menu-design item whose text matches the stored value.
                    cbMainMenuDesign.Text = Convert.ToString(dt.Rows[0]["MainMenuDesign"]);
                    if (Convert.ToString(dt.Rows[0]["ShowBarcode"]) == "True")
                    {
                        chbShowBarcode.Checked = true;

                    }
                    else
                    {
                        chbShowBarcode.Checked = false;
                    }
                    if (Convert.ToString(dt.Rows[0]["ShowItemLocation"]) == "True")
                    {
                        chbShowItemLocation.Checked = true;

                    }
                    else
                    {
                        chbShowItemLocation.Checked = false;
                    }
                    if (Convert.ToString(dt.Rows[0]["ShowCompanyName"]) == "True")
                    {
                        chbShowComName.Checked = true;

                    }
                    else
                    {
                        chbShowComName.Checked = false;
                    }
                    if (Convert.ToString(dt.Rows[0]["ShowGroupName"]) == "True")
                    {
                        chbShowGrpName.Checked = true;

                    }
                    else
                    {
                        chbShowGrpName.Checked = false;
                    }
                    // Like the voucher pair, an empty or unknown value leaves both GST-price
                    // options unchanged.
                    if (Convert.ToString(dt.Rows[0]["ItemRateGstCalculation"])=="IncludedGst")
                    {
                        rbtIncludedGst.Checked = true;
                    }
                    else if(Convert.ToString(dt.Rows[0]["ItemRateGstCalculation"]) == "ExcludedGst")
                    {
                        rbtExcludedGst.Checked = true;
                    }
                    if (Convert.ToString(dt.Rows[0]["ShowPoAndProjectname"]) == "True")
                    {
                        chbShowPoAndProjectLocation.Checked = true;

                    }
                    else
                    {
                        chbShowPoAndProjectLocation.Checked = false;
                    }
                    if (Convert.ToString(dt.Rows[0]["FreeQtyCalculation"]) == "True")
                    {
                        ChbFreeQtyCalculation.Checked = true;

                    }
                    else
                    {
                        ChbFreeQtyCalculation.Checked = false;
                    }
                    if (Convert.ToString(dt.Rows[0]["LastPurPrice"]) == "True")
                    {
                        chbLastPurchasePrice.Checked = true;

                    }
                    else
                    {
                        chbLastPurchasePrice.Checked = false;
                    }
                    if (Convert.ToString(dt.Rows[0]["CalculationByUomSize"]) == "True")
                    {
                        chbUomSizeBycalculation.Checked = true;

                    }
                    else
                    {
                        chbUomSizeBycalculation.Checked = false;
                    }
                    // Same three-way rule for the discount pair: rate, amount, or both cleared for
                    // an empty value.
                    if (Convert.ToString(dt.Rows[0]["ProductDiscountCalculationByRateOrAmt"]) == "ProductWiseDisRate")
                    {
                        rbtProductWiseDisRate.Checked = true;
                    }
                    else if (Convert.ToString(dt.Rows[0]["ProductDiscountCalculationByRateOrAmt"]) == "ProductWiseDisAmt")
                    {
                        rbtProductWiseDisAmt.Checked = true;
                    }
                    else if (Convert.ToString(dt.Rows[0]["ProductDiscountCalculationByRateOrAmt"]) == "")
                    {
                        rbtProductWiseDisRate.Checked = false;
                        rbtProductWiseDisAmt.Checked = false;
                    }
                    if (Convert.ToString(dt.Rows[0]["CalculationByWholesaleUnit"]) == "True")
                    {
                        chbCalByWholesaleUnit.Checked = true;

                    }
                    else
                    {
                        chbCalByWholesaleUnit.Checked = false;
                    }
                    if (Convert.ToString(dt.Rows[0]["ProductRateGst"]) == "True")
                    {
                        chbProductRateGst.Checked = true;

                    }
                    else
                    {
                        chbProductRateGst.Checked = false;
                    }
                    // The two unit checkboxes are set by three separate tests. Each change goes
                    // through the CheckedChanged handlers, which uncheck the partner, so at most
                    // one stays checked.
                    if (Convert.ToString(dt.Rows[0]["OnlyDisplayWholesaleUnit"]) == "WholesaleUnit")
                    {
                        rbtDisplayWolesaleUnit.Checked = true;
                    }
                    if (Convert.ToString(dt.Rows[0]["OnlyDisplayWholesaleUnit"]) == "RetailUnit")
                    {
                        rbtDisplayRetailUnit.Checked = true;
                    }
                    if (Convert.ToString(dt.Rows[0]["OnlyDisplayWholesaleUnit"]) == "")
                    {
                        rbtDisplayWolesaleUnit.Checked = false;
                        rbtDisplayRetailUnit.Checked = false;
                    }
                    if (Convert.ToString(dt.Rows[0]["ShowMrp"]) == "True")
                    {
                        chbShowMrp.Checked = true;

                    }
                    else
                    {
                        chbShowMrp.Checked = false;
                    }
                    if (Convert.ToString(dt.Rows[0]["ShowSalePrice"]) == "True")
                    {
                        chbShowSalePrice.Checked = true;

                    }
                    else
                    {
                        chbShowSalePrice.Checked = false;
                    }
                    // Only reached when a row was found. The new caption sends the next button
                    // click down the update path, using the Eid set above.
                    btnEdit.Text = "&UPDATE";
            }
        }
			catch (System.Exception)
            {
			}
        }
        /// <summary>
        /// Saves the form. The caption picks insert or update, and both paths re-read the controls
        /// through SetBillDetails before building the SQL text.
        /// </summary>
        private void btnEdit_Click(object sender, EventArgs e)
        {
            try
            {
                // Removes the rows of any earlier save but keeps the column, so only this click's
                // statement is sent.
                dtTransaction.Clear();
                string strBill = "";
                if (btnEdit.Text == "&SUBMIT")
                {
                    // Must run before the INSERT text is built, because that text reads the flag
                    // and code fields SetBillDetails fills.
                    SetBillDetails();
                    // Insert is allowed only while the year has no row at all. If one exists, the
                    // message is shown and nothing is written, which keeps one settings row per
                    // year on this path.
                    dt = objdal.GetDataTable("Select * from Purchaseconfig where FyearID='" + FYearId + "'");
                    if (dt.Rows.Count > 0)
                    {
                        MessageBox.Show(" Details already exist.");
                    }
                    else
                    {
                        // Columns and values are matched by position. A new setting needs a column
                        // name here, a value at the same place, a SET pair in the UPDATE, a
                        // mapping in SetBillDetails and a read in DisplayData(string). Style 103
                        // in CONVERT tells SQL Server to read the date text as day/month/year.
                        // Only MainMenuDesign is sent as an N'' Unicode literal.
                        strBill = "Insert into Purchaseconfig(BillNoIntial,BillNo,Transdate,BankDetails,OpeningBalance,PendingAmt,PrePendingAmt,BillDiscount,Juridiction,Logo,FyearID,UserID,BillFormat,PurchaseProductDuplicate,SaleProductDuplicate,IsAllowedStkInNegative,IsAllowedDirectSales,IsMaintainStock,GstProductOrBillWise,BillByProductOrBarcode,ShowDiscount,ShowUom,ShowHsnCode,ShowStock,ShowVoucherNoOnBill,ShowItemDesc,VoucherByPurOrBill,Field1Label,Field2Label,Field3Label,Field4Label,EnableLTI,Field5Label,Field6Label,AddServiceInBill,AddMechanicInBill,MainMenuDesign,ShowBarcode,ShowItemLocation,ShowCompanyName,ShowGroupName,ItemRateGstCalculation,ShowPoAndProjectname,FreeQtyCalculation,LastPurPrice,CalculationByUomSize,ProductDiscountCalculationByRateOrAmt,CalculationByWholesaleUnit,ProductRateGst,OnlyDisplayWholesaleUnit,ProductWiseInclusiveandExclusiveGstCalculation,ShowMrp,ShowSalePrice,BillType)values('" + SqlSafe(txtBillPreStart.Text.Trim()) + "','" + SqlSafe(txtBillNo.Text.Trim()) + "',convert(date,'" + DateTime.Now.ToString() + "',103),'" + bankdetails.ToString() + "','" + openingbal.ToString() + "','" + pendingbal.ToString() + "','" + prependingbal.ToString() + "','" + billdiscount.ToString() + "','" + juridiction.ToString() + "','" + logo.ToString() + "','" + FYearId + "','" + UserId + "','" + cbReportType.Text + "','" + PurchaseDuplicateProduct.ToString() + "','" + SaleDuplicateProduct.ToString() + "','" + IsAllowedStkInNegative.ToString() + "','" + IsAllowedDirectSales.ToString() + "','" + IsMaintainStock.ToString() + "','" + GstProductOrBillWise + "','" + BillByProductOrBarcode + "','" + ShowDiscount.ToString() + "','" + ShowUom.ToString() + "','" + ShowHsnCode.ToString() + "','" + ShowStock.ToString() + "','" + ShowVoucherNo.ToString() + "','" + ShowItemDesc.ToString() + "','" + VoucherBy + "','" + SqlSafe(txtFieldLabel1.Text) + "','" + SqlSafe(txtFieldLabel2.Text) + "','" + SqlSafe(txtFieldLabel3.Text) + "','" + SqlSafe(txtFieldLabel4.Text) + "','" + EnableLTI.ToString() + "','" + SqlSafe(txtFieldLabel5.Text) + "','" + SqlSafe(txtFieldLabel6.Text) + "','" + AddServiceInBill.ToString() + "','" + AddMechanicInBill.ToString() + "',N'" + cbMainMenuDesign.Text + "','" + ShowBarcode.ToString() + "','" + ShowItemLocation.ToString() + "','" + ShowComName.ToString() + "','" + ShowGrpName.ToString() + "','" + ItemRateGstCalculation + "','" + ShowPoAndProjectname.ToString() + "','" + FreeQtyCalculation.ToString() + "','" + LPPrice.ToString() + "','" + CalculationByUomSize.ToString() + "','" + ProductDiscountCalculationByRateOrAmt + "','" + CalculationByWholesaleUnit.ToString() + "','" + ProductRateGst.ToString() + "','" + OnlyDisplayWholesaleUnit + "','" + ProductWiseInclusiveandExclusiveGstCalculation.ToString() + "','" + ShowMrp.ToString() + "','" + ShowSalePrice.ToString() + "','" + cbBillTYpe.Text + "')";

						dtTransaction.Rows.Add(strBill);
                        // A result above zero is treated as success. Any other result shows the
                        // failure message and leaves the form as filled.
                        if (objdal.InsertUpdateDeleteData(dtTransaction) > 0)
                        {
                            MessageBox.Show(" Details added successfully!");
                            // Refreshes the grid with the current StrQr. clearFormFields then
                            // resets StrQr to the year query and reloads it, and also restores the
                            // "&SUBMIT" caption.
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
                    // Update-path duplicate check: any other row in this year with the same bill
                    // prefix and bill format blocks the save. The loaded row is excluded by its id
                    // in Eid.
                    dt = objdal.GetDataTable("Select * from Purchaseconfig where PurchaseConfigId<>'" + Eid.ToString() + "' and BillNoIntial=N'" + SqlSafe(txtBillPreStart.Text.Trim()) + "' and BillFormat=N'" + cbReportType.SelectedValue + "' and FYearId=" + FYearId + "");
                    if (dt.Rows.Count > 0)
                    {
                        MessageBox.Show("Details already exist.");
                    }
                    else
                    {
                        // Runs only after the duplicate check passes, so a blocked update leaves
                        // the flag fields from the previous save.
                        SetBillDetails();
                        // The WHERE clause needs both the id and the current year, so a row from
                        // another year is never changed even if Eid points to it.
                        strBill = "update Purchaseconfig set BillNoIntial='" + SqlSafe(txtBillPreStart.Text.Trim()) + "',BillNo='" + SqlSafe(txtBillNo.Text.Trim()) + "',BankDetails='" + bankdetails.ToString() + "',OpeningBalance='" + openingbal.ToString() + "',PendingAmt='" + pendingbal.ToString() + "',PrePendingAmt='" + prependingbal.ToString() + "',BillDiscount='" + billdiscount.ToString() + "',Juridiction='" + juridiction.ToString() + "',Logo='" + logo.ToString() + "',BillFormat='" + cbReportType.Text + "',PurchaseProductDuplicate='" + PurchaseDuplicateProduct.ToString() + "',SaleProductDuplicate='" + SaleDuplicateProduct.ToString() + "',IsAllowedStkInNegative='" + IsAllowedStkInNegative.ToString() + "',IsAllowedDirectSales='" + IsAllowedDirectSales.ToString() + "',IsMaintainStock='" + IsMaintainStock.ToString() + "' ,GstProductOrBillWise='" + GstProductOrBillWise + "',BillByProductOrBarcode='" + BillByProductOrBarcode + "',ShowDiscount='" + ShowDiscount.ToString() + "',ShowUom='" + ShowUom.ToString() + "',ShowHsnCode='" + ShowHsnCode.ToString() + "',ShowStock='" + ShowStock.ToString() + "',ShowVoucherNoOnBill='" + ShowVoucherNo.ToString() + "',ShowItemDesc='" + ShowItemDesc.ToString() + "',VoucherByPurOrBill='" + VoucherBy + "',Field1Label='" + SqlSafe(txtFieldLabel1.Text) + "',Field2Label='" + SqlSafe(txtFieldLabel2.Text) + "',Field3Label='" + SqlSafe(txtFieldLabel3.Text) + "',Field4Label='" + SqlSafe(txtFieldLabel4.Text) + "',EnableLTI='" + EnableLTI.ToString() + "',Field5Label='" + SqlSafe(txtFieldLabel5.Text) + "',Field6Label='" + SqlSafe(txtFieldLabel6.Text) + "',AddServiceInBill='" + AddServiceInBill.ToString() + "',AddMechanicInBill='" + AddMechanicInBill.ToString() + "',MainMenuDesign=N'" + cbMainMenuDesign.Text + "',ShowBarcode='" + ShowBarcode.ToString() + "',ShowItemLocation='" + ShowItemLocation.ToString() + "',ShowCompanyName='" + ShowComName.ToString() + "',ShowGroupName='" + ShowGrpName.ToString() + "',ItemRateGstCalculation='" + ItemRateGstCalculation + "',ShowPoAndProjectname='" + ShowPoAndProjectname.ToString() + "',FreeQtyCalculation='" + FreeQtyCalculation.ToString() + "',LastPurPrice='" + LPPrice.ToString() + "',CalculationByUomSize='" + CalculationByUomSize.ToString() + "',ProductDiscountCalculationByRateOrAmt='" + ProductDiscountCalculationByRateOrAmt + "',CalculationByWholesaleUnit='" + CalculationByWholesaleUnit.ToString() + "',ProductRateGst='" + ProductRateGst.ToString() + "',OnlyDisplayWholesaleUnit='" + OnlyDisplayWholesaleUnit + "',ProductWiseInclusiveandExclusiveGstCalculation='" + ProductWiseInclusiveandExclusiveGstCalculation.ToString() + "',ShowMrp='" + ShowMrp.ToString() + "',ShowSalePrice='" + ShowSalePrice.ToString() + "',BillType='" + cbBillTYpe.Text + "' where PurchaseconfigId=" + Eid.ToString() + " and FYearId=" + FYearId + "";
						dtTransaction.Rows.Add(strBill);
                        if (objdal.InsertUpdateDeleteData(dtTransaction) > 0)
                        {
                            MessageBox.Show("Record updated successfully");
                            DisplayData();
                            clearFormFields();
                            txtBillPreStart.Focus();

                            // Makes both bill-number boxes editable again after a successful
                            // update.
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
            catch (System.Exception ex)
            {
                // Any exception in either path is sent to the exception log through SendExcepToDB
                // and then shown to the user.
                DataAccessLayer.DataAccessClass.SendExcepToDB(ex);
                MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// Converts the screen state into the fields used by btnEdit_Click. Each checkbox becomes 1
        /// or 0. Each pair of options becomes a code string, with a fixed default when neither
        /// option is checked.
        /// </summary>
        private void SetBillDetails()
        {
            try
            {
                if (chbShowMrp.Checked)
                {
                    ShowMrp = 1;
                }
                else
                    ShowMrp = 0;

                if (chbShowSalePrice.Checked)
                {
                    ShowSalePrice = 1;
                }
                else
                    ShowSalePrice = 0;

                if (chbGstInclusiveAndExclusiveCal.Checked)
                {
                    ProductWiseInclusiveandExclusiveGstCalculation = 1;
                }
                else
                {
                    ProductWiseInclusiveandExclusiveGstCalculation = 0;
                }
                if (chbbankdetails.Checked)
                    bankdetails = 1;
                else
                    bankdetails = 0;
                if (chbOpening.Checked)
                    openingbal = 1;
                else
                    openingbal = 0;
                if (chbpending.Checked)
                    pendingbal = 1;
                else
                    pendingbal = 0;
                if (chbBilldiscount.Checked)
                    billdiscount = 1;
                else
                    billdiscount = 0;
                if (chbprepending.Checked)
                    prependingbal = 1;
                else
                    prependingbal = 0;
                if (chbjuridition.Checked)
                    juridiction = 1;
                else
                    juridiction = 0;
                if (chblogo.Checked)
                    logo = 1;
                else
                    logo = 0; 

                if (chbPurchaseDuplicateProduct.Checked)
                    PurchaseDuplicateProduct = 1;
                else
                    PurchaseDuplicateProduct = 0;
                if (chbSaleDuplicateProduct.Checked)
                    SaleDuplicateProduct = 1;
                else
                    SaleDuplicateProduct = 0;
                if (chbIsAllowedStkInNegative.Checked)
                    IsAllowedStkInNegative = 1;
                else
                    IsAllowedStkInNegative = 0;
                if (chbIsAllowedDirectSales.Checked)
                    IsAllowedDirectSales = 1;
                else
                    IsAllowedDirectSales = 0;
                if (chbIsMaintainStock.Checked)
                    IsMaintainStock = 1;
                else
                    IsMaintainStock = 0;

                // With neither option checked, GST defaults to "ProductWise", the same as checking
                // the product-wise option. Both branches store that text.
                if (!rbtProductWise.Checked && !rbtFinalAmtWise.Checked)
                {
                    GstProductOrBillWise = "ProductWise";
                }
                else if (rbtProductWise.Checked)
                {
                    GstProductOrBillWise = "ProductWise";
                }
                else if (rbtFinalAmtWise.Checked)
                {
                    GstProductOrBillWise = "BillWise";
                }


                // An unset billing choice falls back to "ProductName". A row saved from a blank
                // form therefore loads back with the product-name option checked.
                if (!rbtBillByBarcode.Checked && !rbtBillByProductName.Checked)
                {
                    BillByProductOrBarcode = "ProductName";
                }
                else if (rbtBillByProductName.Checked)
                {
                    BillByProductOrBarcode = "ProductName";
                }
                else if (rbtBillByBarcode.Checked)
                {
                    BillByProductOrBarcode = "Barcode";
                }

                if (chbShowDisPer.Checked)
                    ShowDiscount = 1;
                else
                    ShowDiscount = 0;
                if (chbShowHsnCode.Checked)
                    ShowHsnCode = 1;
                else
                    ShowHsnCode = 0;
                if (chbShowUom.Checked)
                    ShowUom = 1;
                else
                    ShowUom = 0;
                if (chbShowStock.Checked)
                    ShowStock = 1;
                else
                    ShowStock = 0;
                if (chbShowVoucherNo.Checked)
                    ShowVoucherNo = 1;
                else
                    ShowVoucherNo = 0;
                if (cbShowItemDesc.Checked)
                    ShowItemDesc = 1;
                else
                    ShowItemDesc = 0;
                // Voucher numbering defaults to "Invoice" when neither option is chosen.
                if (!rbtInvoiceVoucher.Checked && !rbtPurVoucher.Checked)
                {
                    VoucherBy = "Invoice";
                }
                else if (rbtInvoiceVoucher.Checked)
                {
                    VoucherBy = "Invoice";
                }
                else if (rbtPurVoucher.Checked)
                {
                    VoucherBy = "Purchase";
                }
                if (chbEnableLTI.Checked)
                    EnableLTI = 1;
                else
                    EnableLTI = 0;

                if (chbAddServiceInBill.Checked)
                    AddServiceInBill = 1;
                else
                    AddServiceInBill = 0;
                if (chbAddMechanicInBill.Checked)
                    AddMechanicInBill = 1;
                else
                    AddMechanicInBill = 0;
                if (chbShowBarcode.Checked)
                    ShowBarcode = 1;
                else
                    ShowBarcode = 0;
                if (chbShowItemLocation.Checked)
                    ShowItemLocation = 1;
                else
                    ShowItemLocation = 0;
                if (chbShowComName.Checked)
                    ShowComName = 1;
                else
                    ShowComName = 0;

                if (chbShowGrpName.Checked)
                    ShowGrpName = 1;
                else
                    ShowGrpName = 0;

                // Item-price GST defaults to "ExcludedGst". For example, if both options were left
                // blank, the saved row reloads with EXCLUDED GST checked.
                if (!rbtIncludedGst.Checked && !rbtExcludedGst.Checked)
                {
                    ItemRateGstCalculation = "ExcludedGst";

                }
                else if (rbtIncludedGst.Checked)
                {
                    ItemRateGstCalculation = "IncludedGst";
                }
                else if (rbtExcludedGst.Checked)
                {
                    ItemRateGstCalculation = "ExcludedGst"; 
                }

                if (chbShowPoAndProjectLocation.Checked)
                    ShowPoAndProjectname = 1;
                else
                    ShowPoAndProjectname = 0;

                if (ChbFreeQtyCalculation.Checked)
                    FreeQtyCalculation = 1;
                else
                    FreeQtyCalculation = 0;
                if (chbLastPurchasePrice.Checked)
                    LPPrice = 1;
                else
                    LPPrice = 0;
                if (chbUomSizeBycalculation.Checked)
                    CalculationByUomSize = 1;
                else
                    CalculationByUomSize = 0;

                // The discount mode defaults to rate, stored as "ProductWiseDisRate".
                if (!rbtProductWiseDisRate.Checked && !rbtProductWiseDisAmt.Checked)
                {
                    ProductDiscountCalculationByRateOrAmt = "ProductWiseDisRate";

                }
                else if (rbtProductWiseDisRate.Checked)
                {
                    ProductDiscountCalculationByRateOrAmt = "ProductWiseDisRate";
                }
                else if (rbtProductWiseDisAmt.Checked)
                {
                    ProductDiscountCalculationByRateOrAmt = "ProductWiseDisAmt";
                }
                if (chbCalByWholesaleUnit.Checked)
                    CalculationByWholesaleUnit = 1;
                else
                    CalculationByWholesaleUnit = 0;
                if (chbProductRateGst.Checked)
                    ProductRateGst = 1;
                else
                    ProductRateGst = 0;
              
                    // This pair has no default: neither box checked stores an empty string, which
                    // DisplayData(string) reads back as both unchecked. If both were checked, the
                    // wholesale test comes first and wins.
                    if (!rbtDisplayWolesaleUnit.Checked && !rbtDisplayRetailUnit.Checked)
                    {
                        OnlyDisplayWholesaleUnit = "";
                    }
                    else if (rbtDisplayWolesaleUnit.Checked)
                    {
                        OnlyDisplayWholesaleUnit = "WholesaleUnit";
                    }
                    else if (rbtDisplayRetailUnit.Checked)
                    {
                        OnlyDisplayWholesaleUnit = "RetailUnit";
                    }

            }
            catch (System.Exception)
            {
            }
        }
        /// <summary>
        /// Loads the clicked row into the form. Clicks on the column-header row have index -1 and
        /// are ignored.
        /// </summary>
        private void itemsDataGridView_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.RowIndex != -1)
                {
                    // Reads the id from the grid column named PurchaseconfigId, which exists
                    // because the grid queries select every column. A null cell throws here, the
                    // exception is caught below, and nothing is loaded.
                    Eid = Convert.ToInt32(itemsDataGridView.Rows[e.RowIndex].Cells["PurchaseconfigId"].Value.ToString());
                    // Only a positive id is looked up, so a zero id loads nothing.
                    if (Eid > 0)
                        DisplayData(Eid.ToString());

                }

            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// On Enter, filters the grid to this year's rows whose prefix contains the typed text. The
        /// % on both sides matches anywhere: "PB" matches "XPB1". A % or _ typed by the user still
        /// acts as a LIKE wildcard, since SqlSafe only doubles quotes.
        /// </summary>
        private void txtCustName_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {

                StrQr = "SELECT * FROM Purchaseconfig  WHERE BillNoIntial LIKE N'%" + SqlSafe(txtBillPreStart.Text.Trim()) + "%' and FYearId=" + FYearId + "";
                DisplayData();
            }
        }
        /// <summary>
        /// Same substring filter on the bill number column.
        /// </summary>
        private void txtemailid_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                StrQr = "SELECT * FROM Purchaseconfig  WHERE BillNo LIKE N'%" + SqlSafe(txtBillNo.Text.Trim()) + "%' and FYearId=" + FYearId + "";
                DisplayData();
            }
        }
        /// <summary>
        /// This call passes the prefix box as well as the sender, unlike the other key-press
        /// handlers.
        /// </summary>
        private void txtCustName_KeyPress(object sender, KeyPressEventArgs e)
        {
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
        /// <summary>
        /// Passes each key to objdal's float-value key handler.
        /// </summary>
        private void txtopeningbal_KeyPress(object sender, KeyPressEventArgs e)
        {
            objdal.KeyPress_For_Float_Value(sender,e);
        }
        /// <summary>
        /// Switches the grid to whole-row selection when the pointer rests on it. The setting stays
        /// on afterwards.
        /// </summary>
        private void itemsDataGridView_MouseHover(object sender, EventArgs e)
        {
            itemsDataGridView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
        }
        /// <summary>
        /// Handling the event at all stops the grid from showing its default error dialog when a
        /// cell value cannot be displayed.
        /// </summary>
        private void itemsDataGridView_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {

        }

        /// <summary>
        /// The order matters here. The year and user ids must be read before any query is built,
        /// and the transaction column must exist before the first save adds a row. The grid and
        /// suggestion lists are filled next, then this year's row, if any, is loaded into the
        /// controls.
        /// </summary>
        private void PurchaseConfig_Load(object sender, EventArgs e)
        {
            try
            {
                // Copies the window title into the header label.
                label1.Text = this.Text;
                FYearId=objdal.FYearId;
                UserId=objdal.UserId;
                // Added once per form instance. btnEdit_Click adds rows with a single value, which
                // needs exactly this one column.
                dtTransaction.Columns.Add("TransactionQuery");
                txtBillPreStart.Focus();
                StrQr = "Select * from Purchaseconfig where FyearId='" + FYearId + "'";
                DisplayData();
                AutoCompleteAllFields();
                // The year id is spliced without quotes here. getvalue returns the result as text,
                // and an empty string means no row was found.
                str = "select PurchaseconfigId from Purchaseconfig where FYearId=" + FYearId;
                str = clscom.getvalue(str);
                // Only a non-empty id loads a row. Otherwise the form stays blank with the
                // "&SUBMIT" caption, ready for an insert.
                if (str != string.Empty)
                    DisplayData(str);

                // Repeats the no-new-rows and read-only settings through objdal and bolds the
                // column headers.
                objdal.GridViewAllowUserToAddRows(itemsDataGridView, false);
                objdal.GridViewReadOnlyTrueFalse(itemsDataGridView, true);
                objdal.GridViewColumnHeaderCellBold(itemsDataGridView);
                helpText = "STOCK SETTING :- If option 1. PURCHASE ALLOWED DUPLICATE PRODUCT is checked then you can sale duplicate product in single bill.\n\nIf option 2. PURCHASE ALLOWED DUPLICATE PRODUCT is checked then you can purchase duplicate product in single purchase.\n\nIf option 3. MAINTAIN STOCK is checked then stock will be  maintained automatically.\n\nIf option 4. ALLOWED DIRECT SALES is checked then you can sale product directly.\n\n.If option 5. STOCK ALLOWED IN MINUS is checked then stock will be maintained in minus. \n\n GRID COLUMN :-\n If you check any option or all option then this field displayed on Bill grid. \n\n BILL EXTRA FIELD :-If you want any extra field on bill then you can add this field name and this field name displayed on invoice.\ni.e.FIELD 1 LABEL=VEHICLE NAME \n\nGst Calculation :- If option 1. PRODUCT WISE is checked then gst calculation will be done by Product wise.\n\nIf option 2. BILL WISE is checked then gst calculation will be done by bill wise.\n\n Item Price GST Calculation If option 1. INCLUDED GST is checked then product rate with gst displayed on Purchase grid.\n\nIf option 2. EXCLUDED GST is checked then product rate without gst displayed on purchase grid.";
                lblHelp.Text = helpText;
                // The help panel stays hidden until the pointer rests on the help button.
                pnlHelp.Visible = false;

                // If no row was loaded, or the stored BillType matched no item, the first item
                // "CASH" is selected.
                if (cbBillTYpe.Text == string.Empty)
                    cbBillTYpe.SelectedIndex = 0;
            }
            catch (Exception excep)
            {
                MessageBox.Show(excep.Message);
            }
        }

		/// <summary>
		/// Help is shown by hovering, not clicking, so the click does nothing.
		/// </summary>
		private void btnHelp_Click(object sender, EventArgs e)
		{

		}

		/// <summary>
		/// Shows the help panel. It is hidden again only when the pointer leaves the panel itself,
		/// not the button.
		/// </summary>
		private void btnHelp_MouseHover(object sender, EventArgs e)
		{
			try
			{
				pnlHelp.Visible = true;
			}
			catch (Exception e1)
			{
				DataAccessLayer.DataAccessClass.SendExcepToDB(e1);
				MessageBox.Show(e1.Message);
			}
		}

		/// <summary>
		/// Hides the help panel when the pointer leaves it.
		/// </summary>
		private void pnlHelp_MouseLeave(object sender, EventArgs e)
		{
			try
			{
				pnlHelp.Visible = false;
			}
			catch (Exception e1)
			{
				DataAccessLayer.DataAccessClass.SendExcepToDB(e1);
				MessageBox.Show(e1.Message);
			}
		}

		/// <summary>
		/// Makes the two unit checkboxes behave as an exclusive pair. Checking wholesale unchecks
		/// retail. Unchecking raises CheckedChanged again, but these handlers only set Checked to
		/// false, and a value that does not change raises no event, so the chain stops.
		/// </summary>
		private void rbtDisplayWolesaleUnit_CheckedChanged(object sender, EventArgs e)
		{
			try
			{
                if (rbtDisplayWolesaleUnit.Checked)
                {
                    rbtDisplayRetailUnit.Checked = false;
                }
                else if (rbtDisplayRetailUnit.Checked)
                {
                    // Reached when wholesale was just unchecked while retail is checked. Setting
                    // wholesale to false again changes nothing, so no event is raised.
                    rbtDisplayWolesaleUnit.Checked = false;
                }
                else if(rbtDisplayRetailUnit.Checked == false)
                {
                    // Both boxes are already unchecked here, so these assignments raise no events.
                    rbtDisplayRetailUnit.Checked = false;
                    rbtDisplayWolesaleUnit.Checked = false;
                }

            }
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message);
				DataAccessLayer.DataAccessClass.SendExcepToDB(ex);
			}
		}

		/// <summary>
		/// Mirror of the wholesale handler. Trace: retail is checked while wholesale is on, so
		/// wholesale is set to false. Its handler then sees wholesale off and retail on, and sets
		/// wholesale to false again, which raises no further event.
		/// </summary>
		private void rbtDisplayRetailUnit_CheckedChanged(object sender, EventArgs e)
		{
			try
			{
				if (rbtDisplayRetailUnit.Checked)
				{
					rbtDisplayWolesaleUnit.Checked = false;
				}
				else if (rbtDisplayWolesaleUnit.Checked)
				{
					rbtDisplayRetailUnit.Checked = false;
				}
                else if (rbtDisplayRetailUnit.Checked == false)
                {
                    rbtDisplayRetailUnit.Checked = false;
                    rbtDisplayWolesaleUnit.Checked = false;
                }

            }
			catch (Exception ex)
			{
				// The message is shown before the exception is logged, the reverse of the order
				// used in btnEdit_Click.
				MessageBox.Show(ex.Message);
				DataAccessLayer.DataAccessClass.SendExcepToDB(ex);
			}
		}
	}
}
