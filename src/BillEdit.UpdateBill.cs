/*
 * UpdateBill rewrites a saved sale bill from the BillEdit form's current controls and fields. It
 * first works out the paid and due amounts from the pending amount, the customer's advance and the
 * payment mode. It then queues SQL text as rows of objdal.dtTransaction, in this order: advance
 * and receipt-flag updates, the Bill header update, deletion and re-insertion of the detail lines,
 * product metadata upserts, customer-wise rates, a SaleReceiptDtls row and DayBook entries. Within
 * this method the queued rows reach the database only when the user confirms and
 * InsertUpdateDeleteData runs them. On success, customer balance and stock are normalized for
 * every product that was on the bill before or after the edit.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Linq;
using CrystalDecisions.CrystalReports.Engine;
using System.Data.SqlClient;
using System.Globalization;

namespace MelraRia
{
    public partial class BillEdit : Form
    {
     
        public void UpdateBill()
        {
            // Any exception ends the method and only shows its message. This includes a
            // FormatException from non-numeric text and any error raised by a query that runs at
            // once through GetDataTable or getvalue.
            try
            {
                #region Validation Code
                if (txtPaidamt.Text == string.Empty || txtPaidamt.Text == "")
                {

                    txtPaidamt.Text = "0";
                }
                if (txtOtherCharges.Text == string.Empty)
                {
                    txtOtherCharges.Text = "0";
                }
                if (txtCalculationField.Text == string.Empty)
                {
                    txtCalculationField.Text = "0";
                }
                // A bill number of "0" or blank means no bill is loaded. The method stops here
                // before anything is queued.
                if (lblBillno.Text.Trim() == "0" || lblBillno.Text.Trim() == string.Empty)
                {
                    MessageBox.Show("Please select a record");
                    return;
                }
                #endregion
                #region Bill Related Code
                // billDiff is the pending amount shown on screen, and its sign picks the branch
                // below. A negative value is treated as fully paid. Its absolute value is passed
                // to maintainOpeningAdvanceOrBillPending near the end.
                double billDiff = Convert.ToDouble(lblPendingAmt.Text.Trim());
                double paidamt;
                double balanceamt = 0;

                #region customer wise balances

                // Negative pending: the due amount is 0 and the paid amount is the whole final
                // amount.
                if (billDiff < 0)
                {
                    lblPendingAmt.Text = "0";
                    balanceamt = 0;
                    paidamt = Convert.ToDouble(Convert.ToDouble(lblFinalamt.Text.Trim()));

                }
                else
                {
                    balanceamt = billDiff;
                    // Advance covers the whole balance. For example, with Advance 500 and balance
                    // 300, the paid amount is the final amount, Advance drops to 200, the due
                    // amount becomes 0, and CustomerOpening is queued to store 200 for this
                    // customer and year.
                    if (Advance >= balanceamt)
                    {
                       paidamt = Convert.ToDouble(lblFinalamt.Text.Trim());
                       Advance = Advance - balanceamt;
                       balanceamt = 0;
                       // Advance is a double joined straight into the SQL text. Its decimal
                       // separator therefore follows the current culture.
                       str = "Update CustomerOpening set Advance='" + Advance + "' where CustId=" + CustId + " AND FYearId='" + FYearId + "'";
                       objdal.dtTransaction.Rows.Add(str);
                    }
                    else
                    {
                        // Advance covers only part of the balance. For example, with balance 300
                        // and Advance 100, the balance becomes 200. Paid becomes the typed paid
                        // amount plus the prepaid amount plus 100, and the stored advance is set
                        // to 0.
                        balanceamt = balanceamt - Advance;
                        
                        // For CustId "1" the remaining balance is written into the paid box and
                        // the due amount is cleared. The whole remainder then counts as paid in
                        // the sum below.
                        if (CustId == "1")
                        {
                            txtPaidamt.Text = Convert.ToString(balanceamt);
                            balanceamt = 0;
                        }
                      
                        paidamt = Convert.ToDouble(Convert.ToDouble(txtPaidamt.Text.Trim()) + Convert.ToDouble(txtPrePaidAmt.Text.Trim()) + Advance);
                        Advance = 0;
                        
                           str = "Update CustomerOpening set Advance='" + Advance + "' where CustId=" + CustId + " AND FYearId='" + FYearId + "'";
                           objdal.dtTransaction.Rows.Add(str);
                        
                    }

                }

                #endregion


                // subId is stored in the Bill row and holds the selected ddlan value only for
                // CHEQUE and BANK. For every other mode it is blank.
                string subId = "";

                if (cbBillType.Text == "CHEQUE" || cbBillType.Text == "BANK")
                {
                    subId = Convert.ToString(ddlan.SelectedValue);
                }
                else
                {
                    subId = "";
                }

                // CASH overrides whatever the advance logic produced: the bill is fully paid and
                // nothing is due. The paid box shows only what is still owed beyond the earlier
                // payment. For example, final 1000 and prepaid 400 give "600".
                if (cbBillType.Text == "CASH")
                {
                    paidamt = Convert.ToDouble(lblFinalamt.Text.Trim());
                    balanceamt = 0;
                    lblPendingAmt.Text = "0";
                    txtPaidamt.Text = Convert.ToString(Math.Round(Convert.ToDouble(lblFinalamt.Text.Trim()) - PrePaidAmtFromBEdit, 2));
                }
                else if (cbBillType.Text == "CREDIT")
                {
                    // CREDIT with an earlier payment that was also on credit. The earlier amount
                    // stays as paid, and the due amount is the rest of the final amount, or 0 if
                    // the new final amount is below it. For example, final 1000 and prepaid 300
                    // give paid 300 and due 700.
                    if (PrePaidAmtFromBEdit > 0 && PaymentModeBE == "CREDIT")
                    {
                        paidamt = PrePaidAmtFromBEdit;
                        balanceamt = 0;

                        if (Convert.ToDouble(lblFinalamt.Text.Trim()) >= PrePaidAmtFromBEdit)
                        {
                            balanceamt = Math.Round(Convert.ToDouble(lblFinalamt.Text.Trim()) - PrePaidAmtFromBEdit, 2);
                        }
                    }
                    else
                    {
                        // CREDIT in every other case: nothing counts as paid, the whole final
                        // amount is due, and this bill's active receipt rows for the year are
                        // queued to move from flag 'A' to 'R'. CHEQUE and BANK skip both branches
                        // and keep the amounts from the advance block.
                        paidamt = 0;
                        balanceamt = Convert.ToDouble(lblFinalamt.Text.Trim());
                        str = "update SaleReceiptDtls SET flag='R' where billno='" + billNo + "' AND flag='A' and FYearId='" + FYearId + "'";
                        objdal.dtTransaction.Rows.Add(str);
                    }

                }

                // Queues the header update for this BillId and year. Typed text passes through
                // EscapeSqlText, with N'' literals for Unicode fields. Label amounts go in as
                // shown, and Finalbillamt has no quotes. Both dates are converted with SQL style
                // 103, so the picker text must read day/month/year. UpdatationTimes is increased
                // by one on each saved update.
                str = "update Bill set Totalbillamt='" + lblBillTotal.Text.Trim() + "',DiscountSlab='" + EscapeSqlText(txtDisPercent.Text.Trim()) + "',DiscountAmt='" + EscapeSqlText(txtDisAmtBillWise.Text.Trim()) + "'," +
              "BillDiscount='" + lblDisTotProductWise.Text.Trim() + "',Finalbillamt=" + lblFinalamt.Text.Trim() + ",Billpaid=" +
              "  '" + paidamt + "',Billdue='" + balanceamt + "',BankName=N'" + EscapeSqlText(txtBankname.Text.Trim()) + "',Chequekdtls=N'" + EscapeSqlText(txtcheque.Text.Trim()) + "',OtherCharges='" + EscapeSqlText(txtOtherCharges.Text.Trim()) + "'," +
              "RoundOffValue='" + EscapeSqlText(txtRoundOff.Text.Trim()) + "',StateType='" + NormalizeBillStateType(cbStateType.Text) + "',UserId='" + UserId + "',UpdatationTimes=UpdatationTimes+1,Field1Value=N'" + EscapeSqlText(txtFieldValue1.Text) +
              "',Field2Value=N'" + EscapeSqlText(txtFieldValue2.Text) + "',Field3Value=N'" + EscapeSqlText(txtFieldValue3.Text) + "',Field4Value=N'" + EscapeSqlText(txtFieldValue4.Text) + "',Field5Value=N'" + EscapeSqlText(txtFieldValue5.Text) + "',Field6Value=N'" + EscapeSqlText(txtFieldValue6.Text) +
              "',BuyerOrderNo='" + EscapeSqlText(txtOrderNo.Text.Trim()) + "',OrderDate=convert(date,'" + dtpOrderDate.Text + "',103),DispatchedThrough='" + EscapeSqlText(txtDispatchThrough.Text) + "',PaymentTerms='" + EscapeSqlText(txtPaymentTerms.Text) + "'," +
              "Destination='" + EscapeSqlText(txtDestination.Text) + "',CalculationFieldValue='" + EscapeSqlText(txtCalculationField.Text) + "',TotalBillGstSlab='" + EscapeSqlText(cbBillGstPer.Text) + "',TotalBillGstAmt='" + EscapeSqlText(txtBillGstAmt.Text) + "'" +

               ",PaymentMode='" + EscapeSqlText(cbBillType.Text.Trim()) + "',VehicleName='" + EscapeSqlText(vehicleName) + "',Remark=N'" + EscapeSqlText(txtDynamicRemark?.Text ?? string.Empty) + "',BillDate=Convert(DATETIME,'" + dtpBilldate.Text + "',103),SubId='" + subId + "' where Billid='" + BillId + "' AND FYearId='" + FYearId + "'";
                objdal.dtTransaction.Rows.Add(str);

                // Builds the product list before the old detail rows are queued for deletion. It
                // joins the items saved on the bill with the item names now in the grid, so
                // products removed from the bill and products added to it are both reconciled
                // after the commit.
                var billItemsForReconciliation = StockReconciliationHelper.MergeItems(new string[][] {
                    StockReconciliationHelper.GetBillItems(objdal, billNo, FYearId, false),
                    StockReconciliationHelper.GetGridItemNames(dataGridViewBillGeneration, "ItemName") });
                // Called before the batch runs, so any baseline it reads reflects stock as it
                // stands before this edit.
                StockReconciliationHelper.EnsureBaselineForProducts(objdal, FYearId, billItemsForReconciliation);

                #region Old billdate stock updation

                DataTable dtold = new DataTable();
                // Reads the bill's currently active detail lines for this year. Because the delete
                // below is only queued, this read still sees the old lines.
                dtold = objdal.GetDataTable("SELECT ItemName,qty ,ISNULL(Field1Value,0) AS Field1Value,BoxSize,Uom FROM billDtls WHERE billNo='" + billNo + "' AND flag='A' and FYearId='" + FYearId + "'");
                if (dtold.Rows.Count > 0)
                {
                    foreach (DataRow row in dtold.Rows)
                    {
                        // itemName and UOM are form fields, so after the loop they hold the values
                        // of the last old row. The grid loop later overwrites itemName.
                        itemName = Convert.ToString(row["ItemName"]);
                        // qtySTK begins as the saved quantity. It gains the free quantity from
                        // Field1Value only when Field1Label is set and free-quantity calculation
                        // is on.
                        string qtySTK = Convert.ToString(NumericCompatibilityHelper.ToDouble(row["qty"]));
                        UOM = Convert.ToString(row["Uom"]);
                        string productUnitId = "";
                        string productUnitIdWithoutFreeQty = "";
                        // The unit id is looked up only for products still active in ProductDtls.
                        // It goes into productUnitId when unit-size calculation is on or when no
                        // Field1Label exists. It goes into productUnitIdWithoutFreeQty when Field1
                        // holds something other than free quantity.
                        if (objdal.GetDataTable("SELECT * FROM ProductDtls WHERE ItemName=N'" + EscapeSqlText(itemName) + "' and flag='A'").Rows.Count > 0)
                        {

                            if (DataAccessLayer.DataAccessClass.CalculationByUnitSize == "True")
                            {
                                productUnitId = objCU.getvalue("Select Uid from ProductDtls where Itemname=N'" + EscapeSqlText(itemName) + "' and flag='A'");
                            }

                            if (!string.IsNullOrEmpty(Field1Label))
                            {
                                if (DataAccessLayer.DataAccessClass.FreeQtyCalculation == "True")
                                {
                                    string freeQty = Convert.ToString(row["Field1Value"]);
                                    qtySTK = Convert.ToString(NumericCompatibilityHelper.ToDouble(qtySTK) + NumericCompatibilityHelper.ToDouble(freeQty));//for qty summation
                                }
                                else
                                {
                                    productUnitIdWithoutFreeQty = objCU.getvalue("Select Uid from ProductDtls where Itemname=N'" + EscapeSqlText(itemName) + "' and flag='A'");
                                }
                            }
                            else
                            {
                                productUnitId = objCU.getvalue("Select Uid from ProductDtls where Itemname=N'" + EscapeSqlText(itemName) + "' and flag='A'");
                            }
                        }
                    }

                    #region Delete record on updation
                    // The delete is queued only when old lines were found. Queue order makes it
                    // run before the re-inserts below, so the bill ends up with exactly the grid's
                    // lines.
                    str = "delete from billDtls where billno='" + billNo + "' AND FYearId='" + FYearId + "' AND flag='A'";
                    objdal.dtTransaction.Rows.Add(str);
                    #endregion
                }
                #endregion ends here old date stock update

                #region ReSave Billdetails
                // Counts RateMaster inserts queued in this call. GetMaxId reads the committed
                // table, which does not yet include the queued inserts, so adding the count keeps
                // each new RateId distinct. For example, if GetMaxId returns 50, the first queued
                // rate uses 50 and the second uses 51.
                int rateIdOffset = 0;
                // dtForLinq is refilled with every non-null item name in the grid. The duplicate
                // check below counts against this list.
                dtForLinq.Clear();
                foreach (DataGridViewRow row in dataGridViewBillGeneration.Rows)
                {
                    if (row.Cells["ItemName"].Value != null)
                        dtForLinq.Rows.Add(row.Cells["ItemName"].Value);
                }
                foreach (DataGridViewRow row in dataGridViewBillGeneration.Rows)
                {
                    // A row missing any of these seven cells, such as the grid's blank new row, is
                    // skipped without a message.
                    if (row.Cells["ItemName"].Value != null && row.Cells["Qty"].Value != null &&
                    row.Cells["Price"].Value != null && row.Cells["Total"].Value != null &&
                    row.Cells["GSTrate"].Value != null && row.Cells["Taxableamt"].Value != null &&
                    row.Cells["subtotal"].Value != null)
                    {
                        itemName = row.Cells["ItemName"].Value.ToString();

                        int dupCount = 0;
                        // When duplicate products are not allowed, a name that appears more than
                        // once selects the row, shows a message and ends the whole update before
                        // any commit.
                        if (DataAccessLayer.DataAccessClass.SaleDuplicateProduct == "False")
                        {
                            foreach (DataRow drr in dtForLinq.Rows)
                            {
                                if (drr["ItemName"].ToString() == itemName)
                                    dupCount++;
                            }
                            if (dupCount > 1)
                            {
                                row.Selected = true;
                                MessageBox.Show("Some product already exists. Delete this record");
                                return;
                            }
                        }

                        string HSN="";
                        if (row.Cells["HSNcode"].Value != null)
                        {
                            HSN = row.Cells["HSNcode"].Value.ToString();
                        }
                        else
                        {
                            HSN = "";
                        }

                        double qty = Convert.ToDouble(row.Cells["Qty"].Value);

                        // Rows with zero quantity are left out of the saved bill. The one
                        // exception is TEMPLATE WISE mode with QtyZeroDispayOnPrint set to "True",
                        // where zero-quantity lines are kept.
                        if (DataAccessLayer.DataAccessClass.TempletType == "TEMPLATE WISE")
                        {
                            if (DataAccessLayer.DataAccessClass.QtyZeroDispayOnPrint != "True")
                            {
                                if (qty == 0)
                                {
                                    continue;
                                }
                            }
                        }
                        else
                        {
                            if (qty == 0)
                            {
                                continue;
                            }
                        }



                        double unitQty = Convert.ToDouble(row.Cells["UnitQty"].Value);

                        string unit="";
                        if (row.Cells["unit"].Value != null)
                        {
                            unit = row.Cells["unit"].Value.ToString();
                        }
                        else
                        {
                            unit = "";
                        }


                        double price = Convert.ToDouble(row.Cells["Price"].Value);
                        // A zero price on any saved line stops the whole update. Nothing is
                        // committed, and the row is highlighted.
                        if (price == 0)
                        {
                            row.Selected = true;
                            MessageBox.Show("Product  :" + itemName + "'s   Price should be greater than zero. Otherwise delete this record");
                            return;
                        }


                        double total = Convert.ToDouble(row.Cells["Total"].Value);


                        // A missing discount percent is stored as "0" and a missing discount
                        // amount as 0.
                        string discountPercent="";
                        if (row.Cells["CellDisPercent"].Value != null)
                        {
                            discountPercent = row.Cells["CellDisPercent"].Value.ToString();
                        }
                        else
                        {
                            discountPercent = "0";
                        }

                        double discountamt;
                        if (row.Cells["Discount"].Value != null)
                        {
                            discountamt = Convert.ToDouble(row.Cells["Discount"].Value);
                        }
                        else
                            discountamt = 0;

                        double taxableAmt = Convert.ToDouble(row.Cells["Taxableamt"].Value);
                        string GstCalculator = Convert.ToString(row.Cells["GSTCal"].Value);
                        double gstSlab = Convert.ToDouble(row.Cells["GSTrate"].Value);
                        double gstVlaue = Convert.ToDouble(row.Cells["GSTamt"].Value);
                        string Des = Convert.ToString(row.Cells["ItemDesc"].Value);
                        double subTotal = Convert.ToDouble(row.Cells["subtotal"].Value);
                        double boxSize = Convert.ToDouble(row.Cells["BoxSize"].Value);
                        double freeQty = 0;
                        string field1colvalue = "", field2colvalue = "", field3colvalue = "", field4colvalue = "", field5colvalue = "", field6colvalue = "";

                        // Each FieldN value is read from the grid column named by FieldNLabel, and
                        // only when that label is set. When free-quantity calculation is on,
                        // Field1 is parsed as a number and re-stored as its numeric string. When
                        // the cell is empty, freeQty stays 0 and Field1 stays blank.
                        if (Field1Label != string.Empty)
                        {
                            if (DataAccessLayer.DataAccessClass.FreeQtyCalculation == "True")
                            {
                                if (row.Cells[Field1Label].Value != null)
                                {
                                    freeQty = NumericCompatibilityHelper.ToDouble(row.Cells[Field1Label].Value);
                                    field1colvalue = Convert.ToString(freeQty);
                                }
                            }
                            else
                                field1colvalue = Convert.ToString(row.Cells[Field1Label].Value);
                        }
                        if (Field2Label != string.Empty)
                        {
                            field2colvalue = Convert.ToString(row.Cells[Field2Label].Value);
                        }
                        if (Field3Label != string.Empty)
                        {
                            field3colvalue = Convert.ToString(row.Cells[Field3Label].Value);
                        }
                        if (Field4Label != string.Empty)
                        {
                            field4colvalue = Convert.ToString(row.Cells[Field4Label].Value);
                        }
                        if (Field5Label != string.Empty)
                        {
                            field5colvalue = Convert.ToString(row.Cells[Field5Label].Value);
                        }
                        if (Field6Label != string.Empty)
                        {
                            field6colvalue = Convert.ToString(row.Cells[Field6Label].Value);
                        }

                        // Re-inserts the line under the same bill number. Numeric values are
                        // joined as culture-formatted text, and free text is escaped.
                        str = "Insert into BillDtls (BillNo,Itemname,qty,UOM,PricePerUnit,total,discount,taxableAmt,HSN,GSTrate,GSTamt,TotalAmt,DiscountPer,fYearId,UserId,ItemDesc,Field1Value,Field2Value,Field3Value,Field4Value,Field5Value,Field6Value,UnitQty,BoxSize,GSTCalculator) values('" + billNo + "',N'" + EscapeSqlText(itemName) + "','" + qty + "',N'" + EscapeSqlText(unit) + "','" + price + "','" + total + "','" + discountamt + "','" + taxableAmt + "',N'" + EscapeSqlText(HSN) + "', '" + gstSlab + "','" + gstVlaue + "','" + subTotal + "','" + EscapeSqlText(discountPercent) + "','" + FYearId + "','" + UserId + "','" + EscapeSqlText(Des) + "',N'" + EscapeSqlText(field1colvalue) + "',N'" + EscapeSqlText(field2colvalue) + "',N'" + EscapeSqlText(field3colvalue) + "',N'" + EscapeSqlText(field4colvalue) + "',N'" + EscapeSqlText(field5colvalue) + "',N'" + EscapeSqlText(field6colvalue) + "','" + unitQty + "','" + boxSize + "','" + EscapeSqlText(GstCalculator) + "')";
                        objdal.dtTransaction.Rows.Add(str);
                      
                        if (freeQty == 0)
                        {
                            qty = qty ;//for qty summation
                        }
                        else
                        {
                            // qty now holds the sold quantity plus the free quantity. For example,
                            // 10 sold with 2 free gives 11... no: 10 sold with 2 free gives 12.
                            qty = qty + freeQty;//for qty summation
                        }
                        // Matches the line's unit against either the retail UOM or the wholesale
                        // unit, and the first matching row is used. With no match, Uid and the
                        // wholesale unit stay blank and UOMStk stays "".
                        str = "Select * from UnitMaster where UOM='" + EscapeSqlText(unit) + "' or WholesaleUnit='" + EscapeSqlText(unit) + "'";

                        // The dtold variable is reused for this lookup. The old detail rows it
                        // held are no longer needed at this point.
                        dtold = objdal.GetDataTable(str);
                        string Uid = "", wholesaleuid = "", UOMStk = "";
                        if (dtold.Rows.Count > 0)
                        {
                            Uid = Convert.ToString(dtold.Rows[0]["Uid"]);
                            wholesaleuid = Convert.ToString(dtold.Rows[0]["WholesaleUnit"]);
                            UOMStk = Convert.ToString(dtold.Rows[0]["UOM"]);
                        }
                        else
                        {
                            Uid = "";
                            wholesaleuid = "";
                        }

                        string hsnLocal = HSN;
                        double gstLocal = gstSlab;
                        string uomLocal = unit;
                        double rateLocal = price;
                        string itemDescLocal = Des;
                        string field1Local = field1colvalue;
                        string field2Local = field2colvalue;
                        string field3Local = field3colvalue;
                        string field4Local = field4colvalue;
                        string field5Local = field5colvalue;
                        string field6Local = field6colvalue;
                        double boxSizeLocal = boxSize;
                     
                        double maxDiscLocal = NumericCompatibilityHelper.ToDouble(discountPercent);
                        string uidLocal = Uid;
                        string wholesaleLocal = wholesaleuid;

                        // Queues a product metadata upsert for this item. The line's price is used
                        // as purchase rate, sale price and MRP, the discount percent becomes
                        // MaxDiscount, and the wholesale price is 0.
                        ProductDetailsUpsertHelper.QueueMetadataUpsert(objdal, new ProductDetailsUpsertInfo
                        {
                            ItemName = itemName,
                            Hsn = hsnLocal,
                            Gst = gstLocal,
                            Uom = uomLocal,
                            PurchaseRate = rateLocal,
                            SalePrice = rateLocal,
                            Mrp = rateLocal,
                            ItemDesc = itemDescLocal,
                            Field1Value = field1Local,
                            Field2Value = field2Local,
                            Field3Value = field3Local,
                            Field4Value = field4Local,
                            Field5Value = field5Local,
                            Field6Value = field6Local,
                            BoxSize = boxSizeLocal,
                            WholesaleUnit = wholesaleLocal,
                            WholesalePrice = 0,
                            Uid = uidLocal,
                            MaxDiscount = maxDiscLocal,
                            FYearId = FYearId,
                            UserId = UserId
                        });

                        #region CustomerWise Product Rate
                        // Keeps a per-customer price list in step with the bill when customer-wise
                        // rates are on. The template is found by the customer name shown in
                        // cbCustName, and its Tid is used as customerId.
                        if (DataAccessLayer.DataAccessClass.CustWiseProductRate == "True")
                        {
                            int customerId = 0;
                            string prdStr = "";
                            string existingRate = "";
                            string prdId = "";
                            int rateId = objdal.GetMaxId("RateId", "RateMaster") + rateIdOffset;
                            prdStr = "Select id From ProductDtls Where Itemname=N'" + EscapeSqlText(itemName) + "' and Flag='A'";
                            prdId = objCU.getvalue(prdStr);
                            str = "SELECT * FROM ProductTemplate WHERE TemplateName=N'" + EscapeSqlText(cbCustName.Text) + "'";
                            DataTable dt3 = objdal.GetDataTable(str);
                            if (dt3.Rows.Count > 0)
                            {
                                customerId = Convert.ToInt32(dt3.Rows[0]["Tid"]);
                            }
                            int prdIdValue;
                            // Runs only when a template was found and the product id parses to a
                            // non-zero integer. A product missing from ProductDtls therefore gets
                            // no rate row.
                            if (customerId != 0 && int.TryParse(prdId, out prdIdValue) && prdIdValue != 0)
                            {
                                query = " select * from RateMaster where Tid=" + customerId + " and id=" + prdId + " and CustId=" + CustId + " ";
                                DataTable ratedt = new DataTable();
                                ratedt = objdal.GetDataTable(query);
                                if (ratedt.Rows.Count > 0)
                                {
                                    existingRate = Convert.ToString(ratedt.Rows[0]["Rate"]);
                                    // The existing rate is updated only when the bill price
                                    // differs from it. A rate that does not parse as a number
                                    // throws here and ends the update.
                                    if (price != Convert.ToDouble(existingRate))
                                    {
                                        str = "UPDATE RateMaster SET Rate='" + price + "'   where Tid=" + customerId + " and id=" + prdId + " and CustId=" + CustId + "  ";
                                        objdal.dtTransaction.Rows.Add(str);
                                    }
                                }
                                else
                                {
                                    // A new rate takes the offset RateId, and the offset then
                                    // moves on for the next queued insert. The product id is also
                                    // appended to the template's comma-separated PidCollection.
                                    str = " INSERT INTO RateMaster(RateId,id,Rate,CustId,FyearId,UserId,Tid)VALUES('" + rateId + "','" + prdId + "','" + price + "','" + CustId + "','" + objdal.FYearId + "','" + objdal.UserId + "','" + customerId + "') ";
                                    rateIdOffset++;
                                    objdal.dtTransaction.Rows.Add(str);
                                    str = "UPDATE ProductTemplate SET PidCollection=PidCollection+','+N'" + prdId + "'  where TemplateName=N'" + EscapeSqlText(cbCustName.Text) + "' and Custid='" + CustId + "' and Tid='" + customerId + "' ";
                                    objdal.dtTransaction.Rows.Add(str);
                                }
                            }
                        }
                        #endregion
                    }
                }
                #endregion
                // Negative pending, for example -250, passes 250 to
                // maintainOpeningAdvanceOrBillPending and skips the receipt below.
                if (billDiff < 0)
                {
                    billDiff = System.Math.Abs(billDiff);
                    maintainOpeningAdvanceOrBillPending(billDiff);
                }
                else
                {
                    var diff = Convert.ToDouble(lblPendingAmt.Text);
                    // The most that can still be received is the final amount minus the earlier
                    // payments, floored at 0. For example, with final 1000 and prepaid 400 the cap
                    // is 600, so a typed 700 becomes "600".
                    double maxPayableAmt = Math.Max(0, Convert.ToDouble(lblFinalamt.Text.Trim()) - Convert.ToDouble(txtPrePaidAmt.Text.Trim()));
                    if (Convert.ToDouble(txtPaidamt.Text.Trim()) > maxPayableAmt)
                    {
                        txtPaidamt.Text = maxPayableAmt.ToString("0.##");
                    }
                    // After the clamp this check fails only when the prepaid amount alone already
                    // exceeds the final amount. In that case the else branch resets the paid box
                    // and stops without saving.
                    if (Convert.ToDouble(lblFinalamt.Text.Trim()) >= Convert.ToDouble(txtPrePaidAmt.Text.Trim()) + Convert.ToDouble(txtPaidamt.Text.Trim()))
                   {
                       if (Convert.ToDouble(txtPaidamt.Text) > 0)
                       {
                           // The next receipt id is one more than the year's maximum. When the
                           // year has no receipts the lookup comes back empty and 1 is used.
                           SaleId = objCU.getvalue("select max(SaleRecId)+1 from SaleReceiptDtls where FYearId='" + FYearId + "'");
                           if (SaleId == string.Empty)
                           {
                               SaleId = Convert.ToString(1);
                           }
                           // The receipt is dated today, formatted dd/MM/yyyy with the invariant
                           // culture so that SQL style 103 reads it correctly. The amount is the
                           // paid box text as the user left it after the clamp.
                           string str3 = "Insert into SaleReceiptDtls(SaleRecId,Billno,Custid,Billpaid,Receptdate,PaymentMode,BankDtls,ChequeDtls,FYearId,UserId) values" +
                                         "('" + SaleId + "','" + billNo + "','" + CustId + "','" + txtPaidamt.Text + "',Convert(date,'" + System.DateTime.Today.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture) + "',103),'" +
                                         EscapeSqlText(cbBillType.Text) + "','" + EscapeSqlText(txtBankname.Text.Trim()) + "','" + EscapeSqlText(txtcheque.Text.Trim()) + "','" + FYearId + "','" + UserId + "')";
                           objdal.dtTransaction.Rows.Add(str3);
                       }
                   }
                    else
                    {
                       // The paid box is set to the cap so the user can review it, and nothing is
                       // committed.
                       txtPaidamt.Text = maxPayableAmt.ToString("0.##");
                       return;
                   }
                }
                #region Save Date in DayBook

                if (lblBillno.Text.Trim() != "0" && lblBillno.Text.Trim() != string.Empty)
                {
                    if (txtPaidamt.Text == string.Empty || txtPaidamt.Text == "")
                    {

                        txtPaidamt.Text = "0";
                    }
                    if (txtOtherCharges.Text == string.Empty)
                    {
                        txtOtherCharges.Text = "0";
                    }
                    if (txtCalculationField.Text == string.Empty)
                    {
                        txtCalculationField.Text = "0";
                    }
                    // Recomputes the pending amount from the final state. For example, final 1000
                    // minus paid 600 plus prepaid 400 gives 0.
                    lblPendingAmt.Text = Convert.ToString(Convert.ToDouble(lblFinalamt.Text) - (Convert.ToDouble(txtPaidamt.Text) + Convert.ToDouble(txtPrePaidAmt.Text.Trim())));
                   
                        // finalbillAmt is compared with the new final amount to choose the DayBook
                        // postings. An equal or higher new amount posts the increase as a Debit.
                        // For example, new 1200 against 1000 gives drAmt 200.
                        if (Convert.ToDouble(lblFinalamt.Text.Trim()) >= finalbillAmt)
                        {
                            drAmt = (Convert.ToDouble(lblFinalamt.Text.Trim()) - finalbillAmt);
                          
                            // Cash with a positive paid amount posts two Credit rows for that
                            // amount, one under SubId 151 and one under 143. Both carry SaleId,
                            // which is the new receipt id when a receipt was queued.
                            if (cbBillType.Text == "CASH")
                            {
                                paymode = "By Cash";
                                if (Convert.ToDouble(txtPaidamt.Text.Trim()) > 0)
                                {
                                    str = "Insert into DayBook(Custid,Storeid,SubId,AccType,Amount,Paymode,Remark,EntryType,TransDt,FYearID,UserID,SaleRecId)values('" + CustId + "','0','151','Credit','" + txtPaidamt.Text.Trim() + "','By Cash','By Bill Updation','Bill',Convert(date,'" + System.DateTime.Now.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture) + "',103),'" + FYearId + "','" + UserId + "','" + SaleId + "')";
                                    objdal.dtTransaction.Rows.Add(str);
                                    str = "Insert into DayBook(Custid,Storeid,SubId,AccType,Amount,Paymode,Remark,EntryType,TransDt,FYearID,UserID,SaleRecId)values('" + CustId + "','0','143','Credit','" + txtPaidamt.Text.Trim() + "','By Cash','By Bill Updation','Bill',Convert(date,'" + System.DateTime.Now.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture) + "',103),'" + FYearId + "','" + UserId + "','" + SaleId + "')";
                                    objdal.dtTransaction.Rows.Add(str);
                                }
                            }
                            else if (cbBillType.Text == "CREDIT")
                            {
                                // Credit adds no payment rows and only sets the label used on the
                                // drAmt row.
                                paymode = "By Credit";
                            }
                            else if (cbBillType.Text == "CHEQUE" && ddlan.SelectedIndex > 0 && txtcheque.Text.Trim() != string.Empty)
                            {
                                paymode = "By Cheque";
                                if (Convert.ToDouble(txtPaidamt.Text.Trim()) > 0)
                                {
                                    str = "Insert into DayBook(Custid,Storeid,SubId,AccType,Amount,Paymode,Remark,BankDtls,ChequeDtls,EntryType,TransDt,FYearID,UserID,SaleRecId)values('" + CustId + "','0','151','Credit','" + txtPaidamt.Text.Trim() + "','By Cheque','By Bill Updation','" + EscapeSqlText(txtBankname.Text) + "','" + EscapeSqlText(txtcheque.Text) + "','Bill',Convert(date,'" + System.DateTime.Now.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture) + "',103),'" + FYearId + "','" + UserId + "','" + SaleId + "')";
                                    objdal.dtTransaction.Rows.Add(str);
                                    str = "Insert into DayBook(Custid,Storeid,SubId,AccType,Amount,Paymode,Remark,BankDtls,ChequeDtls,EntryType,Flag,TransDt,FYearID,UserID,SaleRecId)values('" + CustId + "','0','" + ddlan.SelectedValue?.ToString() + "','Credit','" + txtPaidamt.Text.Trim() + "','By Cheque','By Bill Updation','" + EscapeSqlText(txtBankname.Text) + "','" + EscapeSqlText(txtcheque.Text) + "','Bill','P',Convert(date,'" + System.DateTime.Now.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture) + "',103),'" + FYearId + "','" + UserId + "','" + SaleId + "')";
                                    objdal.dtTransaction.Rows.Add(str);
                                }
                            }
                            else if (cbBillType.Text == "BANK" && ddlan.SelectedIndex > 0)
                            {
                                paymode = "By Bank";
                                if (Convert.ToDouble(txtPaidamt.Text.Trim()) > 0)
                                {
                                    str = "Insert into DayBook(Custid,Storeid,SubId,AccType,Amount,Paymode,Remark,BankDtls,EntryType,TransDt,FYearID,UserID,SaleRecId)values('" + CustId + "','0','151','Credit','" + txtPaidamt.Text.Trim() + "','By Bank','By Bill Updation','" + EscapeSqlText(txtBankname.Text) + "','Bill',Convert(date,'" + System.DateTime.Now.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture) + "',103),'" + FYearId + "','" + UserId + "','" + SaleId + "')";
                                    objdal.dtTransaction.Rows.Add(str);
                                    str = "Insert into DayBook(Custid,Storeid,SubId,AccType,Amount,Paymode,Remark,BankDtls,EntryType,TransDt,FYearID,UserID,SaleRecId)values('" + CustId + "','0','" + ddlan.SelectedValue?.ToString() + "','Credit','" + txtPaidamt.Text.Trim() + "','By Bank','By Bill Updation','" + EscapeSqlText(txtBankname.Text) + "','Bill',Convert(date,'" + System.DateTime.Now.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture) + "',103),'" + FYearId + "','" + UserId + "','" + SaleId + "')";
                                    objdal.dtTransaction.Rows.Add(str);
                                }
                            }
                            else
                            {
                                // A cheque or bank payment with its details incomplete, or any
                                // other mode, shows this message and ends without committing.
                                MessageBox.Show("Please fill all manadatory fields..");
                                return;
                            }
                            // The increase in the bill is recorded as a Debit under SubId 151,
                            // labelled with the chosen paymode.
                            if (drAmt > 0)
                            {
                                str = "Insert into DayBook(Custid,Storeid,SubId,AccType,Amount,Paymode,Remark,BankDtls,ChequeDtls,EntryType,TransDt,FYearID,UserID,SaleRecId)values('" + CustId + "','0','151','Debit','" + drAmt + "','" + paymode + "','By Bill Updation','" + EscapeSqlText(txtBankname.Text) + "','" + EscapeSqlText(txtcheque.Text) + "','Bill',Convert(date,'" + System.DateTime.Now.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture) + "',103),'" + FYearId + "','" + UserId + "','" + SaleId + "')";
                                objdal.dtTransaction.Rows.Add(str);
                            }
                        }
                        else if (Convert.ToDouble(lblFinalamt.Text.Trim()) < finalbillAmt)
                        {
                            // The bill has gone down. drAmt is the decrease and returingAtm is the
                            // earlier payment minus the new final amount. For example, old 1000,
                            // new 700 and prepaid 900 give drAmt 300 and returingAtm 200.
                            drAmt = finalbillAmt - Convert.ToDouble(lblFinalamt.Text.Trim());
                            returingAtm = Convert.ToDouble(txtPrePaidAmt.Text) - Convert.ToDouble(lblFinalamt.Text);

                            // These branches test SelectedIndex, while the branch above tests the
                            // text. The paymode labels treat index 0 as cash, 1 as credit, 2 as
                            // cheque and 3 as bank.
                            if (cbBillType.SelectedIndex == 0)
                            {
                                paymode = "By Cash";
                                if (Convert.ToDouble(txtPrePaidAmt.Text) > Convert.ToDouble(lblFinalamt.Text))
                                {
                                    // When the earlier payment exceeds the new total, the returned
                                    // amount is posted as Debit rows. This happens only when
                                    // result or result2 from earlier dialogs is "No". Otherwise a
                                    // positive paid amount is posted as Credit rows, as in the
                                    // branch above.
                                    if (result2.ToString() == "No" || result.ToString() == "No")
                                    {
                                        str = "Insert into DayBook(Custid,Storeid,SubId,AccType,Amount,Paymode,Remark,EntryType,TransDt,FYearID,UserID,SaleRecId)values('" + CustId + "','0','151','Debit','" + returingAtm + "','By Cash','By Bill Updation','Bill',Convert(date,'" + System.DateTime.Now.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture) + "',103),'" + FYearId + "','" + UserId + "','" + SaleId + "')";
                                        objdal.dtTransaction.Rows.Add(str);
                                        str = "Insert into DayBook(Custid,Storeid,SubId,AccType,Amount,Paymode,Remark,EntryType,TransDt,FYearID,UserID,SaleRecId)values('" + CustId + "','0','143','Debit','" + returingAtm + "','By Cash','By Bill Updation','Bill',Convert(date,'" + System.DateTime.Now.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture) + "',103),'" + FYearId + "','" + UserId + "','" + SaleId + "')";
                                        objdal.dtTransaction.Rows.Add(str);
                                    }
                                }
                                else if (Convert.ToDouble(txtPaidamt.Text.Trim()) > 0)
                                {
                                    str = "Insert into DayBook(Custid,Storeid,SubId,AccType,Amount,Paymode,Remark,EntryType,TransDt,FYearID,UserID,SaleRecId)values('" + CustId + "','0','151','Credit','" + txtPaidamt.Text.Trim() + "','By Cash','By Bill Updation','Bill',Convert(date,'" + System.DateTime.Now.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture) + "',103),'" + FYearId + "','" + UserId + "','" + SaleId + "')";
                                    objdal.dtTransaction.Rows.Add(str);
                                    str = "Insert into DayBook(Custid,Storeid,SubId,AccType,Amount,Paymode,Remark,EntryType,TransDt,FYearID,UserID,SaleRecId)values('" + CustId + "','0','143','Credit','" + txtPaidamt.Text.Trim() + "','By Cash','By Bill Updation','Bill',Convert(date,'" + System.DateTime.Now.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture) + "',103),'" + FYearId + "','" + UserId + "','" + SaleId + "')";
                                    objdal.dtTransaction.Rows.Add(str);
                                }
                            }
                            else if (cbBillType.SelectedIndex == 1)
                            {
                                paymode = "By Credit";
                            }
                            else if (cbBillType.SelectedIndex == 2 && ddlan.SelectedIndex > 0 && txtcheque.Text != string.Empty)
                            {
                                paymode = "By Cheque";
                                // Cheque refunds post the returned amount as Debits: first under
                                // SubId 151, then under the chosen account with flag 'P'.
                                if (Convert.ToDouble(txtPrePaidAmt.Text) > Convert.ToDouble(lblFinalamt.Text))
                                {
                                    if (result2.ToString() == "No" || result.ToString() == "No")
                                    {
                                        str = "Insert into DayBook(Custid,Storeid,SubId,AccType,Amount,Paymode,Remark,BankDtls,ChequeDtls,EntryType,TransDt,FYearID,UserID,SaleRecId)values('" + CustId + "','0','151','Debit','" + returingAtm + "','By Cheque','By Bill Updation','" + EscapeSqlText(txtBankname.Text) + "','" + EscapeSqlText(txtcheque.Text) + "','Bill',Convert(date,'" + System.DateTime.Now.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture) + "',103),'" + FYearId + "','" + UserId + "','" + SaleId + "')";
                                        objdal.dtTransaction.Rows.Add(str);
                                        str = "Insert into DayBook(Custid,Storeid,SubId,AccType,Amount,Paymode,Remark,Flag,BankDtls,ChequeDtls,EntryType,TransDt,FYearID,UserID,SaleRecId)values('" + CustId + "','0','" + ddlan.SelectedValue?.ToString() + "','Debit','" + returingAtm + "','By Cheque','By Bill Updation','P','" + EscapeSqlText(txtBankname.Text) + "','" + EscapeSqlText(txtcheque.Text) + "','Bill',Convert(date,'" + System.DateTime.Now.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture) + "',103),'" + FYearId + "','" + UserId + "','" + SaleId + "')";
                                        objdal.dtTransaction.Rows.Add(str);
                                    }
                                }
                                else if (Convert.ToDouble(txtPaidamt.Text.Trim()) > 0)
                                {
                                    str = "Insert into DayBook(Custid,Storeid,SubId,AccType,Amount,Paymode,Remark,BankDtls,ChequeDtls,EntryType,TransDt,FYearID,UserID,SaleRecId)values('" + CustId + "','0','151','Credit','" + txtPaidamt.Text.Trim() + "','By Cheque','By Bill Updation','" + EscapeSqlText(txtBankname.Text) + "','" + EscapeSqlText(txtcheque.Text) + "','Bill',Convert(date,'" + System.DateTime.Now.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture) + "',103),'" + FYearId + "','" + UserId + "','" + SaleId + "')";
                                    objdal.dtTransaction.Rows.Add(str);
                                    str = "Insert into DayBook(Custid,Storeid,SubId,AccType,Amount,Paymode,Remark,Flag,BankDtls,ChequeDtls,EntryType,TransDt,FYearID,UserID,SaleRecId)values('" + CustId + "','0','" + ddlan.SelectedValue?.ToString() + "','Credit','" + txtPaidamt.Text.Trim() + "','By Cheque','By Bill Updation','P','" + EscapeSqlText(txtBankname.Text) + "','" + EscapeSqlText(txtcheque.Text) + "','Bill',Convert(date,'" + System.DateTime.Now.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture) + "',103),'" + FYearId + "','" + UserId + "','" + SaleId + "')";
                                    objdal.dtTransaction.Rows.Add(str);

                                }
                            }
                            else if (cbBillType.SelectedIndex == 3 && ddlan.SelectedIndex > 0)
                            {
                                paymode = "By Bank";
                                // Bank refunds follow the same pattern as cheque, without cheque
                                // details.
                                if (Convert.ToDouble(txtPrePaidAmt.Text) > Convert.ToDouble(lblFinalamt.Text))
                                {
                                    if (result2.ToString() == "No" || result.ToString() == "No")
                                    {
                                        str = "Insert into DayBook(Custid,Storeid,SubId,AccType,Amount,Paymode,Remark,BankDtls,EntryType,TransDt,FYearID,UserID,SaleRecId)values('" + CustId + "','0','151','Debit','" + returingAtm + "','By Bank','By Bill Updation','" + EscapeSqlText(txtBankname.Text) + "','Bill',Convert(date,'" + System.DateTime.Now.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture) + "',103),'" + FYearId + "','" + UserId + "','" + SaleId + "')";
                                        objdal.dtTransaction.Rows.Add(str);
                                        str = "Insert into DayBook(Custid,Storeid,SubId,AccType,Amount,Paymode,Remark,BankDtls,EntryType,TransDt,FYearID,UserID,SaleRecId)values('" + CustId + "','0','" + ddlan.SelectedValue?.ToString() + "','Debit','" + returingAtm + "','By Bank','By Bill Updation','" + EscapeSqlText(txtBankname.Text) + "','Bill',Convert(date,'" + System.DateTime.Now.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture) + "',103),'" + FYearId + "','" + UserId + "','" + SaleId + "')";
                                        objdal.dtTransaction.Rows.Add(str);
                                    }
                                }
                                else if (Convert.ToDouble(txtPaidamt.Text.Trim()) > 0)
                                {
                                    str = "Insert into DayBook(Custid,Storeid,SubId,AccType,Amount,Paymode,Remark,BankDtls,EntryType,TransDt,FYearID,UserID,SaleRecId)values('" + CustId + "','0','151','Credit','" + txtPaidamt.Text.Trim() + "','By Bank','By Bill Updation','" + EscapeSqlText(txtBankname.Text) + "','Bill',Convert(date,'" + System.DateTime.Now.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture) + "',103),'" + FYearId + "','" + UserId + "','" + SaleId + "')";
                                    objdal.dtTransaction.Rows.Add(str);
                                    str = "Insert into DayBook(Custid,Storeid,SubId,AccType,Amount,Paymode,Remark,BankDtls,EntryType,TransDt,FYearID,UserID,SaleRecId)values('" + CustId + "','0','" + ddlan.SelectedValue?.ToString() + "','Credit','" + txtPaidamt.Text.Trim() + "','By Bank','By Bill Updation','" + EscapeSqlText(txtBankname.Text) + "','Bill',Convert(date,'" + System.DateTime.Now.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture) + "',103),'" + FYearId + "','" + UserId + "','" + SaleId + "')";
                                    objdal.dtTransaction.Rows.Add(str);
                                }
                            }
                            else
                            {
                                // Incomplete cheque or bank details, or an index outside 0 to 3,
                                // end the update without committing.
                                MessageBox.Show("Please fill all manadatory fields..");
                                return;
                            }
                            // Here the decrease is posted as a Credit, the reverse of the Debit
                            // used when the bill grows.
                            if (drAmt > 0)
                            {
                                str = "Insert into DayBook(Custid,Storeid,SubId,AccType,Amount,Paymode,Remark,BankDtls,ChequeDtls,EntryType,TransDt,FYearID,UserID,SaleRecId)values('" + CustId + "','0','151','Credit','" + drAmt + "','" + paymode + "','By Bill Updation','" + EscapeSqlText(txtBankname.Text) + "','" + EscapeSqlText(txtcheque.Text) + "','Bill',Convert(date,'" + System.DateTime.Now.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture) + "',103),'" + FYearId + "','" + UserId + "','" + SaleId + "')";

                                objdal.dtTransaction.Rows.Add(str);
                            }
                        }

                    // The batch runs only after this prompt. Cancel returns and leaves the
                    // database unchanged. Yes saves and then prints, and No only saves.
                    DialogResult result3 = MessageBox.Show("Are you sure you want to Update and print bill?\nPress Yes to Update and print.\nPress No to Update.\nPress Cancel to return.", "Save And Print Bill?", MessageBoxButtons.YesNoCancel,
                    MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                    if (result3.ToString() == "Cancel")
                    {
                       
                        return;
                    }
                    // Executes every queued statement together. A result of 0 or less is reported
                    // as a failure, and the follow-up steps are skipped.
                    if (objdal.InsertUpdateDeleteData(objdal.dtTransaction) > 0)
                    {
                        // Balances and stock are normalized only after the commit, so they see the
                        // updated bill. Stock uses the product list gathered before the old lines
                        // were deleted.
                        CustomerBalanceHelper.NormalizeCustomerBalanceAfterEntry(objdal, CustId, FYearId, false);
                        StockReconciliationHelper.NormalizeAffectedProductsAfterEntry(objdal, FYearId, billItemsForReconciliation);

                        if (result3.ToString() == "Yes")
                        {
                            PrintShowBill();
                        }
                        else if(result3.ToString() == "No")
                        {
                            MessageBox.Show("Record updated successfully.", this.Text);
                        }
                        // After a successful save only printing stays available, so the same edit
                        // cannot be submitted twice from this form state.
                        btnCancel.Visible = false;
                        btnUpdate.Visible = false;
                        btnPrint.Visible = true;


                    }
                    else { MessageBox.Show("Something went wrong. Try Again."); }
                }

                #endregion
                #endregion
            }
            catch (Exception ex)
            {
                // Shows only the exception message. No rollback is attempted here.
                MessageBox.Show(ex.Message);
            }
        }
    }
}
