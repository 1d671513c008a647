/*
 * Recalculates the purchase bill grid and prepares the purchase form when it loads. Purchase_Load
 * sets everything up in order: it copies the financial year and user from objdal and binds
 * suppliers. It then calls ColumnVisiablity, which first runs GetBillConfigDtls to fill the string
 * flags that later steps read. After that it binds order and project lists, seeds grid rows from
 * PPDTemp and loads the chosen supplier's balances. sumOfGridColumn walks every grid row to derive
 * line total, discount, taxable amount, GST and net amount, then adds other charges, rounds to a
 * whole final amount and calls cal. Config flags are matched as exact strings such as "True" and
 * "False", so an empty flag matches neither.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DataAccessLayer;

namespace MelraRia
{
    public partial class Purchase : Form
    {
        /// <summary>
        /// When the SetProductName setting is exactly "True", the eight values are joined with
        /// single spaces into Item and only the ends are trimmed. Empty values in the middle leave
        /// double spaces: "A", "", "B" then five empties gives "A  B". Any other setting leaves
        /// Item as it was.
        /// </summary>
        private void SetProductNameInItemname(string ProComName, string ProGroupName, string ProdField1Value, string ProdField2Value, string ProdField3Value, string ProdField4Value, string ProdField5Value, string ProdField6Value)
        {
            // set productname in item textbox on key press
            if (DataAccessLayer.DataAccessClass.SetProductName == "True")
            {
                Item = ProComName + " " + ProGroupName + " " + ProdField1Value + " " + ProdField2Value + " " + ProdField3Value + " " + ProdField4Value + " " + ProdField5Value + " " + ProdField6Value;
                Item = Item.Trim();
            }
        }

        /// <summary>
        /// Rewrites the Total, Discount, CellDisPercent, Taxableamt, GSTamt, FinalAmt, sellprice
        /// and MRP cells of every row, and the total labels. Any exception is swallowed. A failure
        /// partway through leaves earlier rows and labels updated, later rows untouched, and cal
        /// not called.
        /// </summary>
        private void sumOfGridColumn()
        {
            try
            {
                // The sums restart at zero on each call. All labels are written only inside the
                // loop, so with no rows they keep their previous text.
                double totalQty = 0;
                double totalAmt = 0;
                double totalDiscAmt = 0;
                double totalTaxableAmt = 0;
                double totalIGst = 0;
                double totalNetAmt = 0;
                for (int i = 0; i < dataGridViewBillGeneration.Rows.Count; i++)
                {
                    double itemPrice;
                    double qty;
                    // TryParse leaves qty at 0 for an empty or non-numeric cell, so that row adds
                    // nothing to the quantity or amount totals.
                    double.TryParse(Convert.ToString(dataGridViewBillGeneration.Rows[i].Cells["Qty"].Value), out qty);
                    totalQty += qty;
                    // Each label is rewritten on every pass, so after the last row it holds the
                    // full sum.
                    lblTotQty.Text = Math.Round(totalQty, 2).ToString();
                    double.TryParse(Convert.ToString(dataGridViewBillGeneration.Rows[i].Cells["Price"].Value), out itemPrice);
                    // Total is recomputed from Qty times Price rounded to two places, for example
                    // 2.5 × 4.1 = 10.25. It is stored as text.
                    dataGridViewBillGeneration.Rows[i].Cells["Total"].Value = Convert.ToString(Math.Round(qty * itemPrice, 2));
                    double amt;
                    // Re-reading the text just written makes amt the rounded Total rather than the
                    // unrounded product.
                    double.TryParse(Convert.ToString(dataGridViewBillGeneration.Rows[i].Cells["Total"].Value), out amt);
                    totalAmt += amt;
                    lblBillTotal.Text = Math.Round(totalAmt, 2).ToString();
                    // An empty percent is set to 0. Mono keeps no value set on the new row, so the
                    // percent branch below reads it as text that may be empty.
                    if (dataGridViewBillGeneration.Rows[i].Cells["CellDisPercent"].Value == null || dataGridViewBillGeneration.Rows[i].Cells["CellDisPercent"].Value.ToString() == string.Empty)
                    {
                        dataGridViewBillGeneration.Rows[i].Cells["CellDisPercent"].Value = 0;
                    }

                    // In "ProductWiseDisAmt" mode the Discount cell is the input and the percent
                    // is derived from it. In every other mode the percent is the input and
                    // Discount is derived from it.
                    if (ProductDiscountCalculationByRateOrAmt == "ProductWiseDisAmt")
                    {
                        string Value = Convert.ToString(dataGridViewBillGeneration.Rows[i].Cells["Discount"].Value);
                        // The Discount text is replaced by whatever objdal.DisSlabInPurchase
                        // returns for it before the percent is worked out.
                        dataGridViewBillGeneration.Rows[i].Cells["Discount"].Value = objdal.DisSlabInPurchase(Value);
                        // Percent equals 100 minus the share of Total left after discount. For
                        // example, Total 200 and Discount 20 give 100 − (180 / 200) × 100 = 10.
                        cellDisper = Math.Round(100 - ((CommonUtility.SafeToDouble(dataGridViewBillGeneration.Rows[i].Cells["Total"].Value) - CommonUtility.SafeToDouble(dataGridViewBillGeneration.Rows[i].Cells["Discount"].Value)) / CommonUtility.SafeToDouble(dataGridViewBillGeneration.Rows[i].Cells["Total"].Value)) * 100, 2).ToString();
                        // A zero Total makes the division non-finite, for example 0/0 gives NaN.
                        // Text containing "N" or "∞" is stored as "0" percent instead.
                        if (cellDisper.Contains("N") || cellDisper.Contains("∞"))
                        {
                            dataGridViewBillGeneration.Rows[i].Cells["CellDisPercent"].Value = "0";
                        }
                        else
                        {
                            dataGridViewBillGeneration.Rows[i].Cells["CellDisPercent"].Value = cellDisper;
                        }
                    }
                    else
                    {
                        // Discount equals Total × percent / 100, rounded to two places. For
                        // example, Total 250 at 4 gives 10.
                        if (Convert.ToString(dataGridViewBillGeneration.Rows[i].Cells["CellDisPercent"].Value) != string.Empty)
                        {
                            // if discount parsing is crt then find out discount by discount parsentage
                            dataGridViewBillGeneration.Rows[i].Cells["Discount"].Value = Math.Round(CommonUtility.SafeToDouble(dataGridViewBillGeneration.Rows[i].Cells["Total"].Value) * CommonUtility.SafeToDouble(dataGridViewBillGeneration.Rows[i].Cells["CellDisPercent"].Value) / 100, 2);
                        }
                    }
           

                    double discAmt;
                    // In both discount modes the amount actually subtracted is read back from the
                    // Discount cell.
                    double.TryParse(Convert.ToString(dataGridViewBillGeneration.Rows[i].Cells["Discount"].Value), out discAmt);
                    totalDiscAmt += discAmt;
                    lblDisTot.Text = Math.Round(totalDiscAmt, 2).ToString();
                    double GSTtax;
                    double.TryParse(Convert.ToString(dataGridViewBillGeneration.Rows[i].Cells["GSTrate"].Value), out GSTtax);
                    // With product-wise GST on, each row's GSTCal cell picks inclusive or
                    // exclusive for that row, and a blank cell means "ExcludedGst". This
                    // overwrites the shared ItemPriceGstCalculation field, so after the loop it
                    // holds the last row's choice. With the setting off, the value loaded from
                    // config applies to all rows.
                    if (ProductWiseInclusiveandExclusiveGstCalculation == "True")
                    {
                        ItemPriceGstCalculation = Convert.ToString(dataGridViewBillGeneration.Rows[i].Cells["GSTCal"].Value);
                        if (string.IsNullOrEmpty(ItemPriceGstCalculation))
                        {
                            ItemPriceGstCalculation = "ExcludedGst";
                        }
                    }

                    double TaxableAmt;
                    // Inclusive prices already contain GST, so it is divided back out. For
                    // example, amount 118 with no discount at 18 gives 118 / 118 × 100 = 100.
                    // Exclusive uses 118 as taxable directly.
                    if (ItemPriceGstCalculation == "IncludedGst")
                    {
                        // calculate taxable amt with amt-discamt/(gst+100)*100
                        TaxableAmt = Math.Round(Math.Round(amt - discAmt, 2) / (GSTtax + 100) * 100, 2);
                    }
                    else
                    {
                        // calculate taxable amt with amt-discamt
                        TaxableAmt = Math.Round(amt - discAmt, 2);
                    }
                    dataGridViewBillGeneration.Rows[i].Cells["Taxableamt"].Value = Convert.ToString(TaxableAmt);
                    double taxAbleAmt;
                    double.TryParse(Convert.ToString(dataGridViewBillGeneration.Rows[i].Cells["Taxableamt"].Value), out taxAbleAmt);
                    totalTaxableAmt += taxAbleAmt;
                    lblTotalTaxableAmt.Text = Math.Round(totalTaxableAmt, 2).ToString();
                    // calculate GST
                    double GSTValue = Math.Round(taxAbleAmt * GSTtax / 100, 2);
                    dataGridViewBillGeneration.Rows[i].Cells["GSTamt"].Value = Convert.ToString(GSTValue);
                    double igst;
                    double.TryParse(Convert.ToString(dataGridViewBillGeneration.Rows[i].Cells["GSTamt"].Value), out igst);
                    totalIGst += igst;
                    lblTotalIgst.Text = Math.Round(totalIGst, 2).ToString();
                    // calculate Net amount of the item gstvalue + taxable amt
                    dataGridViewBillGeneration.Rows[i].Cells["FinalAmt"].Value = Convert.ToString(Math.Round(taxAbleAmt + igst, 2));
                    // calculate Net amount of the bill and show value in SubTotal textbox control
                    double netAmt;
                    double.TryParse(Convert.ToString(dataGridViewBillGeneration.Rows[i].Cells["FinalAmt"].Value), out netAmt);
                    totalNetAmt += netAmt;
                    SubTotal.Text = Math.Round(totalNetAmt, 2).ToString();
                    // lblFinalamt is set per row here but replaced after the loop by the rounded
                    // amount that includes other charges.
                    lblFinalamt.Text = Math.Round(CommonUtility.SafeToDouble(SubTotal.Text), 2).ToString();
                    //auto calculate selling price into gridviewcell
                    double saleRate1;
                    double miniMRP;
                    double.TryParse(Convert.ToString(dataGridViewBillGeneration.Rows[i].Cells["sellprice"].Value), out saleRate1);
                    double.TryParse(Convert.ToString(dataGridViewBillGeneration.Rows[i].Cells["MRP"].Value), out miniMRP);
                    // Sale price and MRP are adjusted only when Price is above 0 and the parsed
                    // cell value is not negative. RateType must match one of the four texts
                    // exactly; the second one has two spaces before AMOUNT. With no match, the
                    // parsed value is written back unchanged.
                    if (saleRate1 >= 0 && itemPrice > 0)
                    {
                        if (RateType == "INCREMENT IN %")
                        {
                            // For example, price 50 with ProductTypeRate 10 gives 55. A
                            // non-numeric ProductTypeRate throws, which ends the whole
                            // recalculation through the outer catch.
                            saleRate1 = itemPrice + (itemPrice * Convert.ToDouble(ProductTypeRate)) / 100;
                        }
                        else if (RateType == "INCREMENT IN  AMOUNT")
                        {
                            saleRate1 = itemPrice + (Convert.ToDouble(ProductTypeRate));

                        }
                        else if (RateType == "DECREMENT IN %")
                        {

                            saleRate1 = itemPrice - (itemPrice * Convert.ToDouble(ProductTypeRate)) / 100;

                        }
                        else if (RateType == "DECREMENT IN AMOUNT")
                        {
                            saleRate1 = itemPrice - (Convert.ToDouble(ProductTypeRate));
                        }

                    }
                    // The sale price is stored as a double, unlike the text stored in the other
                    // computed cells. An empty cell comes back as 0.
                    dataGridViewBillGeneration.Rows[i].Cells["sellprice"].Value = saleRate1;

                    // MRP uses the same four formulas on Price as the sale price, so both cells
                    // end equal whenever a rate type matches.
                    if (miniMRP >= 0 && itemPrice > 0)
                    {
                        if (RateType == "INCREMENT IN %")
                        {
                            miniMRP = (itemPrice + (itemPrice * Convert.ToDouble(ProductTypeRate)) / 100);
                        }
                        else if (RateType == "INCREMENT IN  AMOUNT")
                        {
                            miniMRP = (itemPrice + (Convert.ToDouble(ProductTypeRate)));

                        }
                        else if (RateType == "DECREMENT IN %")
                        {

                            miniMRP = (itemPrice - (itemPrice * Convert.ToDouble(ProductTypeRate)) / 100);

                        }
                        else if (RateType == "DECREMENT IN AMOUNT")
                        {
                            miniMRP = (itemPrice - (Convert.ToDouble(ProductTypeRate)));
                        }

                    }
                    dataGridViewBillGeneration.Rows[i].Cells["MRP"].Value = miniMRP;
                }
                // A blank other-charges box is set to "0" so it shows a value before being added
                // in.
                if (txtOtherCharges.Text == string.Empty)
                {
                    txtOtherCharges.Text = "0";
                }
                // For example, a SubTotal of 139.24 plus 10 other charges gives 149.24.
                subtotal = Math.Round((CommonUtility.SafeToDouble(SubTotal.Text) + CommonUtility.SafeToDouble(txtOtherCharges.Text)), 2);
                txtOtherPlusTot.Text = Convert.ToString(subtotal);
                

                // The final amount is rounded to a whole number with halves going up in size, so
                // 149.5 becomes 150.
                lblFinalamt.Text = Convert.ToString(Math.Round(subtotal, MidpointRounding.AwayFromZero));
                // Round-off is the final amount minus subtotal. For example, 149 − 149.24 = −0.24,
                // and 150 − 149.5 = 0.5.
                txtRoundOff.Text = Convert.ToString(Math.Round((CommonUtility.SafeToDouble(lblFinalamt.Text) - subtotal), 2));


                // cal runs only after every total and text box above has been written.
                cal();
            }
            catch (Exception)
            {
                // just handle exception 
            }
        }

        private void dataGridViewBillGeneration_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {

        }

        /// <summary>
        /// Entering the discount box resets both the pending amount and the paid amount to "0".
        /// </summary>
        private void txtDiscount_Enter(object sender, EventArgs e)
        {
            lblPendingAmt.Text = "0";
            txtPaidamt.Text = "0";
        }

        /// <summary>
        /// Shows or hides the payment panels for the selected bill type. A null SelectedItem
        /// throws, and the message is shown in a box.
        /// </summary>
        private void visibilityBillType()
        {
            try
            {
                if (cbBillType.SelectedItem.Equals("CREDIT"))
                {
                    // For CREDIT, paid is zeroed and cal runs before the payment panels are
                    // hidden.
                    txtPaidamt.Text = "0"; //hide paid amt if selected bill type is CREDIT
                    cal();
                    pnlBankDetails.Visible = false;
                    pnlDdlBank.Visible = false;
                    pnlPaidAmt.Visible = false;
                }
                else if (cbBillType.SelectedItem.Equals("CHEQUE")) // if selected bill type is CHEQUE
                {
                    // The CHEQUE branch does not touch lblBankName or txtBankname, so they keep
                    // whatever visibility they had before.
                    pnlBankDetails.Visible = true;
                    lblChequeDtls.Visible = true;
                    txtcheque.Visible = true;
                    pnlPaidAmt.Visible = true;
                    pnlDdlBank.Visible = true;

                }
                else if (cbBillType.SelectedItem.Equals("BANK")) //if selected bill type is BANK
                {
                    // BANK shows the bank name fields and hides the cheque detail fields and
                    // label7.
                    pnlBankDetails.Visible = true;
                    lblBankName.Visible = true;
                    txtBankname.Visible = true;
                    lblChequeDtls.Visible = false;
                    txtcheque.Visible = false;
                    label7.Visible = false;
                    pnlPaidAmt.Visible = true;
                    pnlDdlBank.Visible = true;
                }
                else
                {
                    // Any other bill type hides the bank panels but keeps the paid amount visible.
                    pnlBankDetails.Visible = false;
                    pnlPaidAmt.Visible = true;
                    pnlDdlBank.Visible = false;
                }
            }
            catch (Exception ex) //handle exception                          
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Binds suppliers with Storeid as the value and storename as the text, adds name
        /// autocomplete, and selects the second entry when SupplierMaster has any row. If the list
        /// holds fewer than two items, setting index 1 throws and the message is shown.
        /// </summary>
        private void bindStoreName()
        {
            try
            {
                objdal.bindComboBox(cbStoreName, "Storeid", "storename", "SupplierMaster");
                objdal.AutoComplete(cbStoreName, "select storename from SupplierMaster");

                str = "select * from SupplierMaster";
                if (objdal.GetDataTable(str).Rows.Count > 0)
                {
                    cbStoreName.SelectedIndex = 1;
                }
            }
            catch (Exception ex) //handle database level error
            {
                MessageBox.Show(ex.Message.ToString());
            }
        }

        /// <summary>
        /// Looks up the selected supplier by name together with its opening row for the current
        /// FYearId; quotes in the name are doubled. Only the first matching row is read. Exceptions
        /// are silently swallowed.
        /// </summary>
        private void getStoreDtls()
        {
            try
            {
                DataTable dt1 = new DataTable();
                dt1 = objdal.GetDataTable("SELECT * FROM supplierMaster cm INNER JOIN supplierOpening co on cm.StoreId=co.StoreId WHERE cm.StoreName=N'" + cbStoreName.Text.Replace("'", "''") + "' AND co.FYearId='" + FYearId + "'");
                if (dt1.Rows.Count > 0)  // condition to chk which type of Store crd or cash
                {

                    StoreID = dt1.Rows[0]["storeid"].ToString();
                    sname = dt1.Rows[0]["Storename"].ToString();
                    cont = dt1.Rows[0]["Contno"].ToString();
                    address = dt1.Rows[0]["StoreAdd"].ToString();
                    gstin = dt1.Rows[0]["Gstinnumber"].ToString();
                    txtAdvance.Text = dt1.Rows[0]["Advance"].ToString();
                    txtOpeningBal.Text = dt1.Rows[0]["OpeningBal"].ToString();
                    txtContact.Text = dt1.Rows[0]["Contno"].ToString();
                    // Pending dues are the sum of purdue over this supplier's rows flagged 'A' in
                    // the current year. An empty result is shown as "0".
                    str = "SELECT  ISNULL (SUM(purdue),0) FROM PurchaseProduct WHERE StoreId=" + StoreID + " AND FYearId=" + FYearId + " AND flag='A'";
                    txtPreBillPendingAmt.Text = clsUti.getvalue(str);
                    if (txtPreBillPendingAmt.Text == "") //null check
                    {
                        txtPreBillPendingAmt.Text = "0";

                    }

                }
                else
                {
                    // With no match, every supplier field is cleared. This also clears the current
                    // advance and current opening boxes, which the found branch leaves untouched.
                    StoreID = "";
                    sname = "";
                    cont = "";
                    address = "";
                    gstin = "";
                    txtAdvance.Text = "0";
                    txtCurrentAdvance.Text = "0";
                    txtContact.Text = string.Empty;
                    txtOpeningBal.Text = "0";
                    txtCurrentOpenBal.Text = "0";
                    txtPreBillPendingAmt.Text = "0";
                }
            }
            catch (Exception)//handle exception
            {

            }
        }

        /// <summary>
        /// Shows the next purchase number as MAX(PPId) + 1. For example, a maximum of 41 shows 42,
        /// and an empty table gives an empty result treated as 0, which shows 1.
        /// </summary>
        private void MaxPurId()
        {
            try
            {
                //get max id for PPID
                maxidQr = "SELECT MAX(PPId) FROM PurchaseProduct";
                maxPurId = clsUti.getvalue(maxidQr);
                if (string.IsNullOrEmpty(maxPurId))
                {
                    maxPurId = "0";
                }
                lblPurNo.Text = (Convert.ToInt32(maxPurId) + 1).ToString();

            }
            catch (Exception ex)//handle exception
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void checkExpiry()
        {
        }

        private void Purchase_Load(object sender, EventArgs e)
        {
            try
            {
                ItemName.Width = 200;
                label1.Text = this.Text;
                VoucherList = "";
                // Date limits for the three date pickers are set by objdal.DateRange.
                objdal.DateRange(purDate);
                objdal.DateRange(txtInwardDate);
                objdal.DateRange(txtNextDt);
               
                // FYearId must be copied first, because the config, purchase-order and supplier
                // queries below all filter on it.
                FYearId = objdal.FYearId;
                UserId = objdal.UserId;

                bindStoreName();              
                // Bill type index 0 is a default; a configured BillTye replaces it at the end of
                // Load.
                objdal.CreateDtTransation();       
                cbBillType.SelectedIndex = 0;
                btnGenerateBill.Enabled = true;
                // This call runs before ColumnVisiablity loads the purchase config, so it sees the
                // config fields as they were before that load.
                sumOfGridColumn();
                ExtraFieldVisibilty();

                // Adding a column name that a DataTable already has throws, so this setup must run
                // only once per form instance.
                dtForLinq.Columns.Add("ItemName", typeof(string));
                dtForDupQty.Columns.Add("ItemName", typeof(string));
                dtForDupQty.Columns.Add("Qty", typeof(float));                
                cbStateType.SelectedIndex = 0;
               
                Storename(); //bind store name                
                bindBankName();
     
                //set dda in gridview                
                objdal.bindComboBoxOfGridviewCol(ItemLocation, "RmId", "LocationAddress", "RackMasterDtls", "Without Select");
                objdal.bindComboBoxOfGridviewCol(ProComName, "ProComId", "ProComName", "ProComMaster where Flag='A'", "Without Select");
                objdal.bindComboBoxOfGridviewCol(ProGrpName, "ProGroupId", "ProGroupName", "ProGroupMaster where Flag='A'", "Without Select");
                // Loads the config and hides columns. It must precede AutoCompleteField6Value, the
                // ShowPoAndProjectname check and the BillTye check, which all read the fields it
                // fills.
                ColumnVisiablity();
                pnlFieldLocation();
                dtForDuplicateBarcode.Columns.Add("Barcode", typeof(string));
                GridExtraField();
                objdal.AutoScrollPanel(panelItemControls);
                AutoCompleteField6Value();
                objdal.GridViewAllowUserToAddRows(dgvVoucherDtls, false);
                objdal.GridViewColumnHeaderCellBold(dgvVoucherDtls);
                pnlVoucherDtls.Visible = false;
                // A non-empty VOCHERID binds that voucher's details and appends it to VoucherList
                // with a leading comma. For example, "" becomes ",7".
                if (VOCHERID != string.Empty)
                {
                    VoucherNo = VOCHERID;
                    bindVoucherCustDtls(VoucherNo);//bind customer dtls
                    VoucherList = VoucherList + "," + VoucherNo;
                }
                DayBookTbl = "DayBook";
                MaxPurId();
                BindPoNo();
                PnlPoAmtVisibilty();
                BindProjectName();
                cbBillGstPer.SelectedIndex = 0;
                if (ShowPoAndProjectname == "True")
                {
                    pnlProjectName.Visible = true;
                }
                else
                {
                    pnlProjectName.Visible = false;
                }
                SaleAndMrpcalculation();

                // object/purchase panel should visible  enable after coloumn visi
                panel1.Visible = true;
                btnGenerateBill.Visible = true;
                btnNewBill.Visible = true;
                panel1.BringToFront();
                btnGenerateBill.BringToFront();
                btnNewBill.BringToFront();
                
                UITheme.OptimizeForScreen(this);
              
                // Seeds the grid from PPDTemp, numbering rows from 1 with discount and percent at
                // 0. A quantity that is not a whole number, such as "2.5", makes Convert.ToInt32
                // throw. That ends Load at that row with a message, keeping the rows already
                // added.
                str = " SELECT ITEMNAME,qty FROM   PPDTemp";
                DataTable dtItems = objdal.GetDataTable(str);
                if (dtItems.Rows.Count > 0)
                {
                    int srNo = 1;
                    foreach (DataRow dr in dtItems.Rows)
                    {
                        int Qty = Convert.ToInt32(dr["qty"].ToString());
                        // These rows are added after the earlier sumOfGridColumn call, so this
                        // method computes no totals for them.
                        int dgvrow = dataGridViewBillGeneration.Rows.Add();

                        dataGridViewBillGeneration["SrNo", dgvrow].Value = srNo;
                        dataGridViewBillGeneration["Barcode", dgvrow].Value = "";
                        dataGridViewBillGeneration["ItemName", dgvrow].Value = dr["Itemname"].ToString();
                        dataGridViewBillGeneration["Qty", dgvrow].Value = Qty;
                        dataGridViewBillGeneration["FreeQty", dgvrow].Value = 0;
                        dataGridViewBillGeneration["FreeUpcQty", dgvrow].Value = 0;

                        dataGridViewBillGeneration["CellDisPercent", dgvrow].Value = 0;
                        dataGridViewBillGeneration["Discount", dgvrow].Value = 0;                      
                        srNo++;
                    }
                }
                // Supplier details are read only after bindStoreName has selected a supplier.
                getStoreDtls();
                // The bill type from config overrides the index 0 chosen earlier.
                if (BillTye != string.Empty)
                {
                    cbBillType.Text = BillTye;
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// If any of the six field labels from config is non-empty, all six inputs get autocomplete
        /// from the distinct values already saved in PurchaseProduct.
        /// </summary>
        public void AutoCompleteField6Value()
        {
            if (Field1LabelValue != string.Empty || Field2LabelValue != string.Empty || Field3LabelValue != string.Empty || Field4LabelValue != string.Empty || Field5LabelValue != string.Empty || Field6LabelValue != string.Empty)
            {
                objdal.AutoComplete(txtFieldValue1, "Select Distinct Field1Value From PurchaseProduct");
                objdal.AutoComplete(txtFieldValue2, "Select Distinct Field2Value From PurchaseProduct");
                objdal.AutoComplete(txtFieldValue3, "Select Distinct Field3Value From PurchaseProduct");
                objdal.AutoComplete(txtFieldValue4, "Select Distinct Field4Value From PurchaseProduct");
                objdal.AutoComplete(cbFieldValue5, "Select Distinct Field5Value From  PurchaseProduct");
                objdal.AutoComplete(txtFieldValue6, "Select Distinct Field6Value From PurchaseProduct");
            }
        }

        /// <summary>
        /// Fills the purchase-order and project lists for the current year. When a supplier is
        /// chosen, both lists are also filtered by that supplier's SelectedValue.
        /// </summary>
        public void BindPoNo()
        {
            if (cbStoreName.Text != "--Select--" && cbStoreName.Text != string.Empty)
            {
                objdal.bindComboBox(cbPoNo, "PpId", "PurchaseOrder where Fyearid='" + FYearId + "' and StoreId=N'" + cbStoreName.SelectedValue?.ToString() + "'");
                str = "select * from PurchaseOrder where FyearId='" + FYearId + "'";
                // The check is whether the year has any purchase orders at all, not orders for
                // this supplier. So a supplier with none still gets the order-joined,
                // supplier-filtered project list.
                if (objdal.GetDataTable(str).Rows.Count > 0)
                {
                    objdal.bindComboBox(cbProjectName, "ProjectName", "PurchaseOrder p inner join ProjectMaster pm on p.id=pm.ID where Fyearid='" + FYearId + "' and StoreId=N'" + cbStoreName.SelectedValue?.ToString() + "'");
                }
                else
                {
                    // Only when the year has no orders are all ProjectMaster names listed.
                    objdal.bindComboBox(cbProjectName, "ProjectName", "ProjectMaster");
                }
            }
            else
            {
                objdal.bindComboBox(cbPoNo, "PpId", "PurchaseOrder where Fyearid='" + FYearId + "'");
                str = "select * from PurchaseOrder where FyearId='" + FYearId + "'";
                if (objdal.GetDataTable(str).Rows.Count > 0)
                {
                    objdal.bindComboBox(cbProjectName, "ProjectName", "PurchaseOrder p inner join ProjectMaster pm on p.id=pm.ID where Fyearid='" + FYearId + "'");
                }
                else
                {
                    objdal.bindComboBox(cbProjectName, "ProjectName", "ProjectMaster");
                }
            }

        }

        /// <summary>
        /// When a supplier and a project are both chosen, narrows the order list to that supplier
        /// and project. Otherwise it falls back to BindPoNo, which also rebinds the project list.
        /// The "System.Data.DataRowView" check skips the text a bound combo shows before its
        /// display column applies.
        /// </summary>
        public void BindProjectName()
        {
            if (cbStoreName.Text != "--Select--" && cbProjectName.Text != "System.Data.DataRowView" && cbProjectName.Text != "--Select--")
            {
                objdal.bindComboBox(cbPoNo, "PpId", "PurchaseOrder p inner join ProjectMaster pm on p.ID=pm.ID where storeid='" + cbStoreName.SelectedValue?.ToString() + "' and ProjectName='" + cbProjectName.Text.Replace("'", "''") + "'");
            }
            else
            {
                BindPoNo();
            }

        }

        /// <summary>
        /// Reads the first Purchaseconfig row for the year into string flags. A DBNull column
        /// becomes an empty string through Convert.ToString.
        /// </summary>
        public void GetBillConfigDtls()
        {
            try
            {
                str = "Select * from Purchaseconfig where FYearID=" + FYearId +"";
                dt = objdal.GetDataTable(str);
                if (dt.Rows.Count > 0)
                {
                    ShowStock = Convert.ToString(dt.Rows[0]["ShowStock"]);
                    ShowHsn = Convert.ToString(dt.Rows[0]["ShowHsnCode"]);
                    ShowDiscount = Convert.ToString(dt.Rows[0]["ShowDiscount"]);
                    ShowUom = Convert.ToString(dt.Rows[0]["ShowUom"]);
                    GstCalculation = Convert.ToString(dt.Rows[0]["GstProductOrBillWise"]);
                    Field1LabelValue = Convert.ToString(dt.Rows[0]["Field1Label"]);
                    Field2LabelValue = Convert.ToString(dt.Rows[0]["Field2Label"]);
                    Field3LabelValue = Convert.ToString(dt.Rows[0]["Field3Label"]);
                    Field4LabelValue = Convert.ToString(dt.Rows[0]["Field4Label"]);
                    Field5LabelValue = Convert.ToString(dt.Rows[0]["Field5Label"]);
                    Field6LabelValue = Convert.ToString(dt.Rows[0]["Field6Label"]);
                    ShowBarcode = Convert.ToString(dt.Rows[0]["ShowBarcode"]);
                    ShowItemLocation = Convert.ToString(dt.Rows[0]["ShowItemLocation"]);
                    ShowComName = Convert.ToString(dt.Rows[0]["ShowCompanyName"]);
                    ShowGrpName = Convert.ToString(dt.Rows[0]["ShowGroupName"]);
                    ShowProductDesc = Convert.ToString(dt.Rows[0]["ShowItemDesc"]);
                    ItemPriceGstCalculation = Convert.ToString(dt.Rows[0]["ItemRateGstCalculation"]);
                    ShowPoAndProjectname = Convert.ToString(dt.Rows[0]["ShowPoAndProjectname"]);
                    FreeQtyCalculation = Convert.ToString(dt.Rows[0]["FreeQtyCalculation"]);
                    LPPrice = Convert.ToString(dt.Rows[0]["LastPurPrice"]);
                    CalculationByUnitSize = Convert.ToString(dt.Rows[0]["CalculationByUomSize"]);
                    ProductDiscountCalculationByRateOrAmt = Convert.ToString(dt.Rows[0]["ProductDiscountCalculationByRateOrAmt"]);
                    ProductRateGst = Convert.ToString(dt.Rows[0]["ProductRateGst"]);
                    OnlyDisplayWholesaleUnit = Convert.ToString(dt.Rows[0]["OnlyDisplayWholesaleUnit"]);
                    BillDiscount = Convert.ToString(dt.Rows[0]["BillDiscount"]);
                    ShowMrp = Convert.ToString(dt.Rows[0]["ShowMrp"]);
                    ShowSalePrice = Convert.ToString(dt.Rows[0]["ShowSalePrice"]);
                    BillTye = Convert.ToString(dt.Rows[0]["BillType"]);
                    // "ProductWiseDisRate" makes the percent cell editable and Discount read-only.
                    // Any other value does the reverse. In sumOfGridColumn, only
                    // "ProductWiseDisAmt" derives the percent from Discount.
                    if (ProductDiscountCalculationByRateOrAmt == "ProductWiseDisRate")
                    {
                        dataGridViewBillGeneration.Columns["CellDisPercent"].ReadOnly = false;
                        dataGridViewBillGeneration.Columns["Discount"].ReadOnly = true;
                    }
                    else
                    {
                        dataGridViewBillGeneration.Columns["CellDisPercent"].ReadOnly = true;
                        dataGridViewBillGeneration.Columns["Discount"].ReadOnly = false;
                    }
                    ProductWiseInclusiveandExclusiveGstCalculation = Convert.ToString(dt.Rows[0]["ProductWiseInclusiveandExclusiveGstCalculation"]);
                }
                // Only these two flags default to "False" when empty. The other flags stay empty,
                // and an empty flag fails every == "False" test, so its column stays visible.
                if (string.IsNullOrEmpty(CalculationByUnitSize))
                {
                    CalculationByUnitSize = "False";
                }
                if (string.IsNullOrEmpty(ProductWiseInclusiveandExclusiveGstCalculation))
                {
                    ProductWiseInclusiveandExclusiveGstCalculation = "False";
                }
            }
            catch (Exception ex)//handle exception
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Hides each grid column whose flag is exactly "False" and adds that column's width into
        /// ColStockWidth. The sum is never reset in this method, so each call adds the widths
        /// again.
        /// </summary>
        public void ColumnVisiablity()
        {
            try
            {
                GetBillConfigDtls();
              
                if (BillDiscount == "False")
                {
                    pnlDiscount.Visible = false;
                }
                else
                {
                    pnlDiscount.Visible = true;
                }

                if (ShowStock == "False")
                {
                    string[] HidenStockcol = { "Stock" };
                    objdal.GridColumnVisibleFalse(dataGridViewBillGeneration, HidenStockcol);
                    ColStockWidth = ColStockWidth + dataGridViewBillGeneration.Columns["Stock"].Width;
                }

                if (ShowHsn == "False")
                {
                    string[] HidenHsncol = { "HSNcode" };
                    objdal.GridColumnVisibleFalse(dataGridViewBillGeneration, HidenHsncol);
                    ColStockWidth = ColStockWidth + dataGridViewBillGeneration.Columns["HSNcode"].Width;
                }

                if (ShowUom == "False")
                {
                    string[] HidenHsncol = { "unit" };
                    objdal.GridColumnVisibleFalse(dataGridViewBillGeneration, HidenHsncol);
                    ColStockWidth = ColStockWidth + dataGridViewBillGeneration.Columns["unit"].Width;
                }

                // Discount columns are also hidden when bill-level discount is "True". pnlDiscount
                // is then forced visible regardless of the choice made above.
                if (ShowDiscount == "False" || BillDiscount == "True")
                {
                    string[] HidenDiscount = { "CellDisPercent", "Discount", "Taxableamt", "Total" };
                    objdal.GridColumnVisibleFalse(dataGridViewBillGeneration, HidenDiscount);
                    ColStockWidth = ColStockWidth + dataGridViewBillGeneration.Columns["CellDisPercent"].Width;
                    ColStockWidth = ColStockWidth + dataGridViewBillGeneration.Columns["Discount"].Width;
                    ColStockWidth = ColStockWidth + dataGridViewBillGeneration.Columns["Taxableamt"].Width;
                    ColStockWidth = ColStockWidth + dataGridViewBillGeneration.Columns["Total"].Width;
                    pnlDiscount.Visible = true;
                }

                if (GstCalculation == "BillWise")
                {
                    string[] HidenIgst = { "Taxableamt", "GSTrate", "GSTamt" };
                    objdal.GridColumnVisibleFalse(dataGridViewBillGeneration, HidenIgst);
                    pnlGst.Visible = true;
                    lblTotalIgst.Visible = true;
                    // When ShowDiscount is "False", the Taxableamt width was already counted in
                    // the discount block above and is not added again here.
                    if (ShowDiscount != "False")
                    {
                        ColStockWidth = ColStockWidth + dataGridViewBillGeneration.Columns["Taxableamt"].Width;
                    }
                    ColStockWidth = ColStockWidth + dataGridViewBillGeneration.Columns["GSTrate"].Width;
                    ColStockWidth = ColStockWidth + dataGridViewBillGeneration.Columns["GSTamt"].Width;
                }

                if (ShowBarcode == "False")
                {
                    string[] HidenBarCode = { "Barcode" };
                    objdal.GridColumnVisibleFalse(dataGridViewBillGeneration, HidenBarCode);
                    ColStockWidth = ColStockWidth + dataGridViewBillGeneration.Columns["Barcode"].Width;
                }

                if (ShowItemLocation == "False")
                {
                    string[] HidenItemLocation = { "ItemLocation" };
                    objdal.GridColumnVisibleFalse(dataGridViewBillGeneration, HidenItemLocation);
                    ColStockWidth = ColStockWidth + dataGridViewBillGeneration.Columns["ItemLocation"].Width;
                }

                if (ShowProductDesc == "False")
                {
                    string[] HidenProductDesc = { "ProDesc" };
                    objdal.GridColumnVisibleFalse(dataGridViewBillGeneration, HidenProductDesc);
                    ColStockWidth = ColStockWidth + dataGridViewBillGeneration.Columns["ProDesc"].Width;
                }

                if (ShowComName == "False")
                {
                    string[] HidenProComName = { "ProComName" };
                    objdal.GridColumnVisibleFalse(dataGridViewBillGeneration, HidenProComName);
                    ColStockWidth = ColStockWidth + dataGridViewBillGeneration.Columns["ProComName"].Width;
                }

                if (ShowGrpName == "False")
                {
                    string[] HidenProGrpName = { "ProGrpName" };
                    objdal.GridColumnVisibleFalse(dataGridViewBillGeneration, HidenProGrpName);
                    ColStockWidth = ColStockWidth + dataGridViewBillGeneration.Columns["ProGrpName"].Width;
                }

                if (CalculationByUnitSize == "False")
                {
                    string[] HidenULZ = { "FreeUpcQty", "WholeSalePrice" };
                    objdal.GridColumnVisibleFalse(dataGridViewBillGeneration, HidenULZ);
                    ColStockWidth = ColStockWidth + dataGridViewBillGeneration.Columns["FreeUpcQty"].Width;
                    ColStockWidth = ColStockWidth + dataGridViewBillGeneration.Columns["WholeSalePrice"].Width;
                }

                if (ProductWiseInclusiveandExclusiveGstCalculation == "False")
                {
                    string[] HideitemGstCal = { "GSTCal" };
                    objdal.GridColumnVisibleFalse(dataGridViewBillGeneration, HideitemGstCal);
                    ColStockWidth = ColStockWidth + dataGridViewBillGeneration.Columns["GSTCal"].Width;
                }

                if (FreeQtyCalculation == "False")
                {
                    string[] HideFreeQty = { "FreeQty" };
                    objdal.GridColumnVisibleFalse(dataGridViewBillGeneration, HideFreeQty);
                    ColStockWidth = ColStockWidth + dataGridViewBillGeneration.Columns["FreeQty"].Width;
                }

                if (ShowMrp == "False")
                {
                    string[] HideMrp = { "MRP" };
                    objdal.GridColumnVisibleFalse(dataGridViewBillGeneration, HideMrp);
                    ColStockWidth = ColStockWidth + dataGridViewBillGeneration.Columns["MRP"].Width;
                }

                if (ShowSalePrice == "False")
                {
                    string[] HideSale = { "sellprice" };
                    objdal.GridColumnVisibleFalse(dataGridViewBillGeneration, HideSale);
                    ColStockWidth = ColStockWidth + dataGridViewBillGeneration.Columns["sellprice"].Width;
                }

                // Wholesaleunit is always hidden, and its width is not added to ColStockWidth.
                string[] Hide = { "Wholesaleunit" };
                objdal.GridColumnVisibleFalse(dataGridViewBillGeneration, Hide);
             
            }
            catch (Exception ex)//handle exception
            {
                MessageBox.Show(ex.Message);
            }
        }
       
    }
}
