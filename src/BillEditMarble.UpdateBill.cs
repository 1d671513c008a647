/*
 * Rewrites an already saved bill from the form and grid. It first works the customer's advance
 * into the paid and due amounts, then updates the Bill header. Stock for the old detail rows is
 * added back and those rows are deleted. New detail rows are then inserted from the grid, stock is
 * deducted for each, and a ProductDtls row is created for any item not yet in the master.
 * Customer-wise rates are kept in RateMaster, and receipt and DayBook rows are added according to
 * payment mode and whether the final amount rose or fell. The write statements are SQL strings
 * appended to objdal.dtTransaction; after the user confirms, InsertUpdateDeleteData runs them
 * together and customer balance and stock are normalised.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace MelraRia
{
    public partial class BillEditMarble : Form
    {
        /// <summary>
        /// Reads almost everything from form controls and form fields (CustId, FYearId, BillId,
        /// billNo, Advance, finalbillAmt, result, result2). It returns early with a message on bad
        /// input or Cancel, and statements already queued before such a return are not executed by
        /// this call.
        /// </summary>
        public void UpdateBill()
        {
            try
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

                // A bill number of "0" or blank means no bill is loaded, so the method stops
                // before any statement is queued.
                if (lblBillno.Text.Trim() == "0" || lblBillno.Text.Trim() == string.Empty)
                {
                    MessageBox.Show("Please select a record");
                    return;
                }

                // A negative pending amount means the customer has paid more than the final
                // amount. Example: pending -250 gives due 0, paid equal to the final amount, and
                // 250 handed to maintainOpeningAdvanceOrBillPending near the end.
                double billDue = Convert.ToDouble(lblPendingAmt.Text.Trim());
                double BillPaid;
                double NewBill = 0;

                if (billDue < 0)
                {
                    lblPendingAmt.Text = "0";
                    NewBill = 0;
                    // Overpaid case: the header records the whole final amount as paid.
                    BillPaid = Convert.ToDouble(Convert.ToDouble(lblFinalamt.Text.Trim()));
                }
                else
                {
                    // NewBill starts as the pending amount and becomes what the header stores in
                    // Billdue.
                    NewBill = billDue;

                    // Advance covers the whole due. Example: Advance 1000, due 600 gives paid
                    // equal to the final amount, Advance 400, Billdue 0, and
                    // CustomerOpening.Advance set to 400.
                    if (Advance >= NewBill)
                    {
                        BillPaid = Convert.ToDouble(lblFinalamt.Text.Trim());
                        Advance = Advance - NewBill;
                        NewBill = 0;
                        // UPDATE CUSTOMER OPENING ADVANCE
                        str = "Update CustomerOpening set Advance='" + Advance + "' where CustId=" + CustId + " AND FYearId='" + FYearId + "'";
                        // Only queued here; CustomerOpening changes when InsertUpdateDeleteData
                        // runs the whole table at the confirmation step.
                        objdal.dtTransaction.Rows.Add(str);
                    }
                    else
                    {
                        // Advance covers part of the due. Example: Advance 200, due 600 gives
                        // NewBill 400, which stays as Billdue unless CustId is "1".
                        NewBill = NewBill - Advance;

                        // For CustId "1", the remaining due is written into the paid box and
                        // Billdue becomes 0, so that customer is never left with a balance on the
                        // bill.
                        if (CustId == "1")
                        {
                            txtPaidamt.Text = Convert.ToString(NewBill);
                            NewBill = 0;
                        }

                        // Paid is typed amount plus previously paid plus the advance used.
                        // Example: paid 400, prepaid 1000, advance 200 gives 1600. The advance is
                        // then zeroed in CustomerOpening.
                        BillPaid = Convert.ToDouble(Convert.ToDouble(txtPaidamt.Text.Trim()) + Convert.ToDouble(txtPrePaidAmt.Text.Trim()) + Advance);
                        Advance = 0;
                        // UPADTE CUSTOMER OPENING ADVANCE
                        str = "Update CustomerOpening set Advance='" + Advance + "' where CustId=" + CustId + " AND FYearId='" + FYearId + "'";
                        objdal.dtTransaction.Rows.Add(str);
                    }
                }

                // ──────────────────────────────────────────────────────────
                // UPDATE BILL IN DATABASE
                // ──────────────────────────────────────────────────────────
                string customerBankCode;
                customerBankCode = "";

                // The bill's SubId carries the selected account only for CHEQUE or BANK; every
                // other mode stores an empty string.
                if (cbBillType.Text == "CHEQUE" || cbBillType.Text == "BANK")
                {
                    // Convert.ToString turns a null SelectedValue into an empty string rather than
                    // throwing.
                    customerBankCode = Convert.ToString(ddlan.SelectedValue);
                }
                else
                {
                    customerBankCode = "";
                }

                // Free-text fields have single quotes doubled so they stay inside their SQL
                // literals. The date pickers' text is read with style 103 (day/month/year).
                // UpdatationTimes counts edits, and the row is matched by BillId and FYearId,
                // while the detail rows below use billNo.
                str = "update Bill set " +
                        "Totalbillamt='" + lblBillTotal.Text.Trim() + "'," +
                        "DiscountSlab='" + txtDisPercent.Text.Trim() + "'," +
                        "DiscountAmt='" + txtDisAmtBillWise.Text.Trim() + "'," +
                        "BillDiscount='" + lblDisTotProductWise.Text.Trim() + "'," +
                        "Finalbillamt=" + lblFinalamt.Text.Trim() + "," +
                        "Billpaid=  '" + BillPaid + "'," +
                        "Billdue='" + NewBill + "'," +
                        "BankName=N'" + txtBankname.Text.Trim().Replace("'", "''") + "'," +
                        "Chequekdtls=N'" + txtcheque.Text.Trim().Replace("'", "''") + "'," +
                        "OtherCharges='" + txtOtherCharges.Text.Trim() + "'," +
                        "RoundOffValue='" + txtRoundOff.Text.Trim() + "'," +
                        "UserId='" + UserId + "'," +
                        "UpdatationTimes=UpdatationTimes+1," +
                        "Field1Value=N'" + txtFieldValue1.Text.Replace("'", "''") + "'," +
                        "Field2Value=N'" + txtFieldValue2.Text.Replace("'", "''") + "'," +
                        "Field3Value=N'" + txtFieldValue3.Text.Replace("'", "''") + "'," +
                        "Field4Value=N'" + txtFieldValue4.Text.Replace("'", "''") + "'," +
                        "Field5Value=N'" + txtFieldValue5.Text.Replace("'", "''") + "'," +
                        "Field6Value=N'" + txtFieldValue6.Text.Replace("'", "''") + "'," +
                        "BuyerOrderNo='" + txtOrderNo.Text.Trim().Replace("'", "''") + "'," +
                        "OrderDate=convert(date,'" + dtpOrderDate.Text + "',103)," +
                        "DispatchedThrough='" + txtDispatchThrough.Text.Replace("'", "''") + "'," +
                        "PaymentTerms='" + txtPaymentTerms.Text.Replace("'", "''") + "'," +
                        "Destination='" + txtDestination.Text.Replace("'", "''") + "'," +
                        "CalculationFieldValue='" + txtCalculationField.Text + "'," +
                        "TotalBillGstSlab='" + cbBillGstPer.Text + "'," +
                        "TotalBillGstAmt='" + txtBillGstAmt.Text + "'," +
                        "PaymentMode='" + cbBillType.Text.Trim() + "'," +
                        "BillDate=Convert(DATETIME,'" + dtpBilldate.Text + "',103)," +
                        "SubId='" + customerBankCode + "' " +
                    "where Billid='" + BillId + "' AND FYearId='" + FYearId + "'";
                objdal.dtTransaction.Rows.Add(str);
                // Item names from the bill as stored and from the grid are combined, so items
                // removed from the bill are covered as well as added ones. The same list is used
                // for the baseline here and for normalisation after the commit at the end.
                string[] billItems = StockReconciliationHelper.MergeItems(StockReconciliationHelper.GetBillItems(objdal, billNo, FYearId, false), StockReconciliationHelper.GetGridItemNames(dataGridViewBillGeneration, "ItemName"));
                StockReconciliationHelper.EnsureBaselineForProducts(objdal, FYearId, billItems);

                // ──────────────────────────────────────────────────────────
                // REVERSE THE OLD QTY FROM PRODUCT STOCK AND DELETE OLD BILL DETAILS
                // ──────────────────────────────────────────────────────────
                DataTable OldBillDetails = objdal.GetDataTable("SELECT ItemName,qty ,ISNULL(Field1Value,0) AS Field1Value,BoxSize,Uom FROM billDtls WHERE billNo='" + billNo + "' AND flag='A' and FYearId='" + FYearId + "'");

                // Only active ('A') detail rows of this bill and year are reversed. A null
                // Field1Value is read as 0 so the free-quantity sum below always has a number.
                if (OldBillDetails.Rows.Count > 0)
                {
                    foreach (DataRow dr2 in OldBillDetails.Rows)
                    {
                        // itemName and UOM here are the form's fields, not the locals of the same
                        // names declared in the new-row loop further down.
                        itemName = dr2.Field<string>(0);
                        string qty;
                        // Field<Double> needs a non-null float qty column; a DBNull quantity
                        // throws InvalidCastException and the catch block shows its message.
                        qty = Convert.ToString(dr2.Field<Double>(1));
                        UOM = Convert.ToString(dr2.Field<string>(4));
                        string freeQty;
                        string uid2;

                        // Stock is given back only for items still active in ProductDtls. Old
                        // detail rows of missing items are still removed by the delete after the
                        // loop.
                        if (objdal.GetDataTable("SELECT * FROM ProductDtls WHERE ItemName=N'" + itemName + "' and flag='A'").Rows.Count > 0)
                        {
                            // With unit-size calculation, stock goes back through
                            // UpdateProductStock with "+", the product's Uid and the stored unit.
                            // UpdateProductStock returns the statement, which is queued rather
                            // than run.
                            if (DataAccessLayer.DataAccessClass.CalculationByUnitSize == "True")
                            {
                                uid2 = objCU.getvalue("Select Uid from ProductDtls where Itemname=N'" + itemName + "' and flag='A'");

                                if (uid2 != "0") //chk if product not exist in abbrivation table
                                {
                                    str = objdal.UpdateProductStock(Convert.ToDouble(qty), "+", itemName, uid2, UOM, DataAccessLayer.DataAccessClass.CalculationByWholesaleUnit, DataAccessLayer.DataAccessClass.CalculationByUnitSize);
                                    objdal.dtTransaction.Rows.Add(str);
                                }
                            }

                            else if (!string.IsNullOrEmpty(Field1Label) && DataAccessLayer.DataAccessClass.FreeQtyCalculation == "True")
                            {
                                if (DataAccessLayer.DataAccessClass.FreeQtyCalculation == "True")
                                {
                                    freeQty = Convert.ToString(dr2["Field1Value"]);
                                    qty = Convert.ToString(Convert.ToDouble(qty) + Convert.ToDouble(freeQty));
                                    str = "Update ProductDtls set stock=stock+'" + qty + "' where ItemName=N'" + itemName + "' and flag='A'";
                                    objdal.dtTransaction.Rows.Add(str);
                                }
                            }
                            else
                            {
                                // The default path makes the same "+" UpdateProductStock call as
                                // the unit-size branch.
                                uid2 = objCU.getvalue("Select Uid from ProductDtls where Itemname=N'" + itemName + "' and flag='A'");

                                if (uid2 != "0") //chk if product not exist in abbrivation table
                                {
                                    str = objdal.UpdateProductStock(Convert.ToDouble(qty), "+", itemName, uid2, UOM, DataAccessLayer.DataAccessClass.CalculationByWholesaleUnit, DataAccessLayer.DataAccessClass.CalculationByUnitSize);
                                    objdal.dtTransaction.Rows.Add(str);
                                }
                            }
                        }
                    }

                    // The old detail rows are deleted in the same transaction as the reversals, so
                    // the inserts below replace them rather than adding to them.
                    str = "delete from billDtls where billno='" + billNo + "' AND FYearId='" + FYearId + "' AND flag='A'";
                    objdal.dtTransaction.Rows.Add(str);
                }
                // GetMaxId reads the database, which does not yet contain queued RateMaster
                // inserts. The offset is added to it so each queued rate row gets its own RateId:
                // if GetMaxId returns 40, the first new rate gets 40 and the second 41.
                int rateIdOffset = 0;
                // Products typed here that are not in the master yet, with the id each will take: their rows
                // go in with the bill, so a later line of one of them finds it here, not in ProductDtls.
                Dictionary<string, string> directSold = new Dictionary<string, string>();
                // dtForLinq is refilled with every non-null grid item name, one row per grid line.
                // The duplicate check below counts against it.
                dtForLinq.Clear();
                foreach (DataGridViewRow row in dataGridViewBillGeneration.Rows)
                {
                    if (row.Cells["ItemName"].Value != null)
                    {
                        dtForLinq.Rows.Add(row.Cells["ItemName"].Value);

                    }
                }
                // ──────────────────────────────────────────────────────────
                // ADD NEW BILL DETAILS AND UPDATE PRODUCT STOCK (REVERSE OF OLD ONE)
                // ──────────────────────────────────────────────────────────
                foreach (DataGridViewRow dgvr in dataGridViewBillGeneration.Rows)
                {
                    // Rows missing any of item, qty, price, total, GST rate, taxable amount or
                    // subtotal are skipped without a message.
                    if (dgvr.Cells["ItemName"].Value != null && dgvr.Cells["Qty"].Value != null && dgvr.Cells["Price"].Value != null && dgvr.Cells["Total"].Value != null && dgvr.Cells["GSTrate"].Value != null && dgvr.Cells["Taxableamt"].Value != null && dgvr.Cells["subtotal"].Value != null)
                    //ItemName, Qty, Price, Total, GST RATE, Taxable Amt, Other Charges , BOX SIZE,SHeight,SWidth
                    {
                        // DECLARE VARIABLES
                        string itemName, cid, itemDesc, discountPercent, uid, uomchart = "", WholesaleUnit;
                        string field1value = "";
                        string field2value = "";
                        string field3value = "";
                        string field4value = "";
                        string field5value = "";
                        string field6value = "";
                        string GSTCalculator = "";
                        double qty, unitqty, rate, amt, discount, Taxableamt, rgstamt, rgstper, totAmt;
                        double freeqty = 0;
                        double boxSize = 0;
                        double whStockQty = 0, Height = 0, Width = 0;
                        itemName = dgvr.Cells["ItemName"].Value.ToString(); // ITEMNAME

                        int itemNameRepeatCount = 0;
                        // The row's own name is counted too, so a count above 1 means a duplicate.
                        // Example: "Granite" on two lines gives 2, and the second line is selected
                        // and the update stops.
                        if (DataAccessLayer.DataAccessClass.SaleDuplicateProduct == "False")
                        {
                            foreach (DataRow dr2 in dtForLinq.Rows)
                            {
                                if (dr2["ItemName"].ToString() == itemName)
                                {
                                    itemNameRepeatCount++;
                                }
                            }

                            if (itemNameRepeatCount > 1)
                            {
                                dgvr.Selected = true;
                                MessageBox.Show("Some product already exists. Delete this record");
                                return;
                            }
                        }

                        //CID= HSN CODE
                        if (dgvr.Cells["HSNcode"].Value != null)
                        {
                            cid = dgvr.Cells["HSNcode"].Value.ToString();
                        }
                        else
                        {
                            cid = "";
                        }
                        // HSN CODE//

                        // QTY 
                        qty = Convert.ToDouble(dgvr.Cells["Qty"].Value);

                        // Zero-quantity rows are skipped, except in TEMPLATE WISE mode when
                        // QtyZeroDispayOnPrint is "True"; such rows are still saved and still go
                        // through the price check.
                        if (DataAccessLayer.DataAccessClass.TempletType == "TEMPLATE WISE")
                        {
                            if (DataAccessLayer.DataAccessClass.QtyZeroDispayOnPrint != "True" && qty == 0)
                            {
                                continue;
                            }
                        }
                        else
                        {
                            if (qty == 0)
                            {
                                continue;
                            }
                        }

                        // UNIT QTY
                        unitqty = Convert.ToDouble(dgvr.Cells["UnitQty"].Value);

                        // UNIT
                        if (dgvr.Cells["unit"].Value != null)
                        {
                            uid = dgvr.Cells["unit"].Value.ToString();
                        }
                        else
                        {
                            uid = "";
                        }

                        // RATE
                        rate = Convert.ToDouble(dgvr.Cells["Price"].Value);

                        // A zero price stops the whole update. The check comes after the
                        // zero-quantity skip, so a skipped row never triggers it.
                        if (rate == 0)
                        {
                            dgvr.Selected = true;
                            MessageBox.Show("Product  :" + itemName + "'s   Price should be greater than zero. Otherwise delete this record");
                            return;
                        }

                        // TOTAL
                        amt = Convert.ToDouble(dgvr.Cells["Total"].Value);

                        // %
                        if (dgvr.Cells["CellDisPercent"].Value != null)
                        {
                            discountPercent = dgvr.Cells["CellDisPercent"].Value.ToString();
                        }
                        else
                        {
                            discountPercent = "0";
                        }

                        //DISCOUNT
                        if (dgvr.Cells["Discount"].Value != null)
                        {
                            discount = Convert.ToDouble(dgvr.Cells["Discount"].Value);
                        }
                        else
                        {
                            discount = 0;
                        }

                        //TAXABLE AMT
                        Taxableamt = Convert.ToDouble(dgvr.Cells["Taxableamt"].Value);

                        //GST CAL
                        GSTCalculator = Convert.ToString(dgvr.Cells["GSTCal"].Value);

                        //RGST
                        rgstper = Convert.ToDouble(dgvr.Cells["GSTrate"].Value);

                        //RGST AMT
                        rgstamt = Convert.ToDouble(dgvr.Cells["GSTamt"].Value);

                        //DESC
                        itemDesc = Convert.ToString(dgvr.Cells["ItemDesc"].Value);

                        //TOTAL AMT
                        totAmt = Convert.ToDouble(dgvr.Cells["subtotal"].Value);


                        // BOX SIZE
                        boxSize = Convert.ToDouble(dgvr.Cells["BoxSize"].Value);

                        // HEIGHT
                        if (dgvr.Cells["SHeight"].Value != null)
                        {
                            Height = Convert.ToDouble(dgvr.Cells["SHeight"].Value);
                        }
                        else
                        {
                            Height = 0;
                        }

                        // WIDTH
                        if (dgvr.Cells["SWidth"].Value != null)
                        {
                            Width = Convert.ToDouble(dgvr.Cells["SWidth"].Value);
                        }
                        else
                        {
                            Width = 0;
                        }

                        // FIELD1VALUE
                        if (Field1Label != string.Empty)
                        {
                            // When free-quantity calculation is on, the Field1 column holds free
                            // quantity. It is stored as Field1Value and added to the stock
                            // deduction below; a null cell leaves freeqty at 0.
                            if (DataAccessLayer.DataAccessClass.FreeQtyCalculation == "True")
                            {
                                if (dgvr.Cells[Field1Label].Value != null)
                                {
                                    freeqty = Convert.ToDouble(dgvr.Cells[Field1Label].Value);
                                    field1value = Convert.ToString(freeqty);
                                }
                            }
                            else
                            {
                                // Otherwise Field1 is plain text copied as-is; Convert.ToString
                                // turns a null cell into an empty string.
                                field1value = Convert.ToString(dgvr.Cells[Field1Label].Value);
                            }
                        }

                        // FIELD2VALUE
                        if (Field2Label != string.Empty)
                        {
                            field2value = Convert.ToString(dgvr.Cells[Field2Label].Value);
                        }

                        // FIELD3VALUE
                        if (Field3Label != string.Empty)
                        {
                            field3value = Convert.ToString(dgvr.Cells[Field3Label].Value);
                        }

                        // FIELD4VALUE
                        if (Field4Label != string.Empty)
                        {
                            field4value = Convert.ToString(dgvr.Cells[Field4Label].Value);
                        }

                        // FIELD5VALUE
                        if (Field5Label != string.Empty)
                        {
                            field5value = Convert.ToString(dgvr.Cells[Field5Label].Value);
                        }

                        // FIELD6VALUE
                        if (Field6Label != string.Empty)
                        {
                            field6value = Convert.ToString(dgvr.Cells[Field6Label].Value);
                        }

                        // ADD BILL DETAILS
                        str = "Insert into BillDtls (BillNo,Itemname,qty,UOM,PricePerUnit,total,discount,taxableAmt,HSN,GSTrate,GSTamt,TotalAmt,DiscountPer,fYearId,UserId,ItemDesc,Field1Value,Field2Value,Field3Value,Field4Value,Field5Value,Field6Value,UnitQty,BoxSize,GSTCalculator,Height,Width) values('" + billNo + "',N'" + itemName + "','" + qty + "',N'" + uid + "','" + rate + "','" + amt + "','" + discount + "','" + Taxableamt + "',N'" + cid + "', '" + rgstper + "','" + rgstamt + "','" + totAmt + "','" + discountPercent + "','" + FYearId + "','" + UserId + "','" + itemDesc + "',N'" + field1value + "',N'" + field2value + "',N'" + field3value + "',N'" + field4value + "',N'" + field5value + "',N'" + field6value + "','" + unitqty + "','" + boxSize + "','" + GSTCalculator + "','" + Height + "','" + Width + "')";
                        // BillDtls keeps the ordered quantity only; free quantity lives in
                        // Field1Value and reaches stock through the sum below.
                        objdal.dtTransaction.Rows.Add(str);
                        //ADD BILL DETAILS

                        // UPDATE PRODUCT STOCK (REVERSE OF OLD ONE)
                        if (freeqty == 0)//this field is used totally for free qty so not adding then check yes(freeqty>0)
                        {
                            qty = qty;
                        }
                        else
                        {
                            // Stock is reduced by ordered plus free quantity. Example: qty 10 and
                            // freeqty 2 deduct 12.
                            qty = qty + freeqty;
                        }

                        // The grid unit may match either the retail UOM or the WholesaleUnit of a
                        // UnitMaster row. The first match supplies Uid and WholesaleUnit; no match
                        // leaves both empty.
                        str = "Select * from UnitMaster where UOM='" + uid + "' or WholesaleUnit='" + uid + "'";
                        DataTable dtUnitMaster = objdal.GetDataTable(str);

                        if (dtUnitMaster.Rows.Count > 0)
                        {
                            uomchart = Convert.ToString(dtUnitMaster.Rows[0]["Uid"]);
                            WholesaleUnit = Convert.ToString(dtUnitMaster.Rows[0]["WholesaleUnit"]);
                        }
                        else
                        {
                            uomchart = "";
                            WholesaleUnit = "";
                        }

                        // For a product already in the master, both branches queue the same "-"
                        // UpdateProductStock statement. The unit-size branch then reads
                        // DataAccessClass.WhStock into whStockQty.
                        if (objdal.GetDataTable("SELECT * FROM ProductDtls WHERE ItemName=N'" + itemName + "' and flag='A'").Rows.Count > 0)
                        {
                            if (DataAccessLayer.DataAccessClass.CalculationByUnitSize == "True")
                            {
                                str = objdal.UpdateProductStock(qty, "-", itemName, uomchart, uid, DataAccessLayer.DataAccessClass.CalculationByWholesaleUnit, DataAccessLayer.DataAccessClass.CalculationByUnitSize);
                                objdal.dtTransaction.Rows.Add(str);
                                whStockQty = Convert.ToDouble(DataAccessLayer.DataAccessClass.WhStock);
                            }
                            else
                            {
                                str = objdal.UpdateProductStock(qty, "-", itemName, uomchart, uid, DataAccessLayer.DataAccessClass.CalculationByWholesaleUnit, DataAccessLayer.DataAccessClass.CalculationByUnitSize);
                                objdal.dtTransaction.Rows.Add(str);
                            }
                        }
                        else if (directSold.ContainsKey(itemName))
                        {
                            str = objdal.UpdateProductStock(qty, "-", itemName, uomchart, uid, DataAccessLayer.DataAccessClass.CalculationByWholesaleUnit, DataAccessLayer.DataAccessClass.CalculationByUnitSize);
                            objdal.dtTransaction.Rows.Add(str);
                        }
                        else
                        {
                            // Under wholesale-unit calculation, UpdateProductStock is called first
                            // so DataAccessClass.WhStock can be read. The new row's WholesaleStock
                            // then starts at minus that value.
                            if (DataAccessLayer.DataAccessClass.CalculationByWholesaleUnit == "True")
                            {
                                str = objdal.UpdateProductStock(qty, "-", itemName, uomchart, uid, DataAccessLayer.DataAccessClass.CalculationByWholesaleUnit, DataAccessLayer.DataAccessClass.CalculationByUnitSize);
                                objdal.dtTransaction.Rows.Add(str);
                                whStockQty = Convert.ToDouble(DataAccessLayer.DataAccessClass.WhStock);
                            }

                            // The new product starts with negative stock equal to what was sold,
                            // and purchase, sale and MRP prices all equal the bill rate. Example:
                            // qty 12 at 500 gives Stock -12 and all three prices 500.
                            str = "Insert into ProductDtls(Itemname,Stock,PricePerUnit,UOM,HSN,GST,FYearID,SalePrice,mrp,Field1Value,Field2Value,Field3Value,Field4Value,Field5Value,Field6Value,BoxSize,WholesaleStock,WholesaleUnit,Uid)values(N'" + itemName + "','" + -qty + "','" + rate + "',N'" + uid + "',N'" + cid + "','" + rgstper + "','" + FYearId + "','" + rate + "','" + rate + "',N'" + field1value + "',N'" + field2value + "',N'" + field3value + "',N'" + field4value + "',N'" + field5value + "',N'" + field6value + "'," + boxSize + ",'" + (-whStockQty) + "','" + WholesaleUnit + "','" + uomchart + "')";
                            objdal.dtTransaction.Rows.Add(str);
                            // The id recorded is GetMaxId plus the number of products already
                            // queued. If GetMaxId returns 120, the first new item is recorded as
                            // "120" and the second as "121".
                            directSold.Add(itemName, Convert.ToString(objdal.GetMaxId("Id", "ProductDtls", "") + directSold.Count));
                        }

                        // MARBLE
                        if (DataAccessLayer.DataAccessClass.CustWiseProductRate == "True")
                        {
                            int tCustCode = 0;
                            string sql1 = "";
                            string itemid1 = "";
                            int Maxid_rate = objdal.GetMaxId("RateId", "RateMaster") + rateIdOffset;

                            sql1 = "Select id From ProductDtls Where Itemname=N'" + itemName.Replace("'", "''") + "' and Flag='A'";
                            itemid1 = objCU.getvalue(sql1);
                            // If the master has no id, the queued product's id is used. If neither
                            // has one, TryGetValue leaves itemid1 null, int.TryParse fails, and
                            // rate handling is skipped.
                            if (string.IsNullOrEmpty(itemid1))
                            {
                                directSold.TryGetValue(itemName, out itemid1);
                            }


                            str = "SELECT * FROM ProductTemplate WHERE TemplateName=N'" + cbCustName.Text.Replace("'", "''") + "'";
                            DataTable dt31 = objdal.GetDataTable(str);
                            // With no matching template, tCustCode stays 0 and no rate row is
                            // touched.
                            if (dt31.Rows.Count > 0)
                            {
                                tCustCode = Convert.ToInt32(dt31.Rows[0]["Tid"]);
                            }

                            int itemid1Value;
                            // Rate rows are written only with a template and a numeric, non-zero
                            // product id.
                            if (tCustCode != 0 && int.TryParse(itemid1, out itemid1Value) && itemid1Value != 0)
                            {
                                query = " select * from RateMaster where Tid=" + tCustCode + " and id=" + itemid1 + " and CustId=" + CustId + " ";

                                DataTable dt = new DataTable();
                                dt = objdal.GetDataTable(query);

                                if (dt.Rows.Count > 0)
                                {

                                    Double rate1 = 0;
                                    string ratencustomerlist = "";
                                    ratencustomerlist = Convert.ToString(dt.Rows[0]["Rate"]);
                                    rate1 = Convert.ToDouble(ratencustomerlist);

                                    // An existing rate is rewritten only when it differs from the
                                    // grid price by exact double comparison.
                                    if (rate != rate1)
                                    {

                                        str = "UPDATE RateMaster SET Rate='" + rate + "'   where Tid=" + tCustCode + " and id=" + itemid1 + " and CustId=" + CustId + "  ";
                                        objdal.dtTransaction.Rows.Add(str);
                                    }


                                }
                                else
                                {
                                    // A new rate takes the offset id, and the offset grows so the
                                    // next queued insert gets the following RateId.
                                    str = " INSERT INTO RateMaster(RateId,id,Rate,CustId,FyearId,UserId,Tid)VALUES('" + Maxid_rate + "','" + itemid1 + "','" + rate + "','" + CustId + "','" + objdal.FYearId + "','" + objdal.UserId + "','" + tCustCode + "') ";
                                    rateIdOffset++;
                                    objdal.dtTransaction.Rows.Add(str);


                                    // The product id is appended to the template's comma-separated
                                    // PidCollection. Example: "3,7" becomes "3,7,9" for product 9.
                                    str = "UPDATE ProductTemplate SET PidCollection=PidCollection+','+N'" + itemid1 + "'  where TemplateName=N'" + cbCustName.Text.Replace("'", "''") + "' and Custid='" + CustId + "' and Tid='" + tCustCode + "' ";
                                    objdal.dtTransaction.Rows.Add(str);
                                }
                            }
                        }
                        // MARBLE
                    }
                }

                //insert/update finish

                if (billDue < 0)
                {
                    // The overpaid amount from the start becomes positive for
                    // maintainOpeningAdvanceOrBillPending. Example: -250 passes 250, and no
                    // receipt row is written.
                    billDue = Math.Abs(billDue);
                    maintainOpeningAdvanceOrBillPending(billDue);
                }
                else
                {
                    // A receipt is queued only if previous plus current payment does not exceed
                    // the final amount. Example: final 5000, prepaid 3000, paid 2500 gives 5500,
                    // so the update stops with a message.
                    if (Convert.ToDouble(lblFinalamt.Text.Trim()) >= (Convert.ToDouble(txtPrePaidAmt.Text.Trim()) + Convert.ToDouble(txtPaidamt.Text.Trim())))
                    {
                        if (Convert.ToDouble(txtPaidamt.Text) > 0)
                        {
                            // The next receipt number is the year's highest SaleRecId plus one,
                            // and an empty result starts at 1. SaleId is a form field reused by
                            // the DayBook rows below and is reassigned only when the paid amount
                            // is positive.
                            SaleId = objCU.getvalue("select max(SaleRecId)+1 from SaleReceiptDtls where FYearId='" + FYearId + "'");

                            if (SaleId == string.Empty)
                            {
                                SaleId = Convert.ToString(1);
                            }

                            // Style 103 reads the date text as day/month/year, so
                            // DateTime.Today.ToString() must give that order in the current
                            // culture.
                            string receiptQuery = "Insert into SaleReceiptDtls(SaleRecId,Billno,Custid,Billpaid,Receptdate,PaymentMode,BankDtls,ChequeDtls,FYearId,UserId) values('" + SaleId + "','" + billNo + "','" + CustId + "','" + txtPaidamt.Text + "',Convert(date,'" + System.DateTime.Today.ToString() + "',103),'" + cbBillType.Text + "','" + txtBankname.Text.Trim() + "','" + txtcheque.Text.Trim() + "','" + FYearId + "','" + UserId + "')";
                            objdal.dtTransaction.Rows.Add(receiptQuery);
                        }
                    }
                    else
                    {
                        MessageBox.Show("Please enter current amount less then or equal to pending amount...");
                        return;
                    }
                }

                // UPDATING CUSTOMER OPENING (DAYBOOK)
                if (lblBillno.Text.Trim() != "0" && lblBillno.Text.Trim() != string.Empty)
                {
                    // The fields are defaulted again because txtPaidamt may have been rewritten
                    // for CustId "1" above.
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

                    // Pending is recomputed for display. Example: final 5000, paid 2000, prepaid
                    // 1500 gives 1500.
                    lblPendingAmt.Text = Convert.ToString(Convert.ToDouble(lblFinalamt.Text) - (Convert.ToDouble(txtPaidamt.Text) + Convert.ToDouble(txtPrePaidAmt.Text.Trim())));

                    // Compares the new final amount with the one loaded for this bill. A rise or
                    // no change picks the mode by cbBillType.Text; a fall picks it by
                    // SelectedIndex.
                    if (Convert.ToDouble(lblFinalamt.Text.Trim()) >= finalbillAmt)
                    {
                        // Example: new final 5000 against old 4200 gives drAmt 800. An unchanged
                        // final amount gives 0, so no Debit row is added below.
                        drAmt = Convert.ToDouble(lblFinalamt.Text.Trim()) - finalbillAmt; // finalbillAmt stores finalamt for billno given

                        if (cbBillType.Text == "CASH")
                        {
                            paymode = "By Cash";
                            //ADD_BILL_DAYBOOK

                            // when paid amt is increaesed
                            if (Convert.ToDouble(txtPaidamt.Text.Trim()) > 0)
                            {
                                // A positive cash payment adds two Credit rows for the same
                                // amount, one under SubId '151' and one under '143'.
                                str = "Insert into DayBook(Custid,Storeid,SubId,AccType,Amount,Paymode,Remark,EntryType,TransDt,FYearID,UserID,SaleRecId)values('" + CustId + "','0','151','Credit','" + txtPaidamt.Text.Trim() + "','By Cash','By Bill Updation','Bill',Convert(date,'" + System.DateTime.Now.ToString() + "',103),'" + FYearId + "','" + UserId + "','" + SaleId + "')";
                                objdal.dtTransaction.Rows.Add(str);

                                str = "Insert into DayBook(Custid,Storeid,SubId,AccType,Amount,Paymode,Remark,EntryType,TransDt,FYearID,UserID,SaleRecId)values('" + CustId + "','0','143','Credit','" + txtPaidamt.Text.Trim() + "','By Cash','By Bill Updation','Bill',Convert(date,'" + System.DateTime.Now.ToString() + "',103),'" + FYearId + "','" + UserId + "','" + SaleId + "')";
                                objdal.dtTransaction.Rows.Add(str);
                            }
                        }
                        else if (cbBillType.Text == "CREDIT")
                        {
                            paymode = "By Credit";
                        }
                        else if (cbBillType.Text == "CHEQUE" && ddlan.SelectedIndex > 0 && txtcheque.Text.Trim() != string.Empty)
                        {
                            paymode = "By Cheque";

                            // when paid amt is increaesed
                            if (Convert.ToDouble(txtPaidamt.Text.Trim()) > 0)
                            {
                                str = "Insert into DayBook(Custid,Storeid,SubId,AccType,Amount,Paymode,Remark,BankDtls,ChequeDtls,EntryType,TransDt,FYearID,UserID,SaleRecId)values('" + CustId + "','0','151','Credit','" + txtPaidamt.Text.Trim() + "','By Cheque','By Bill Updation','" + txtBankname.Text + "','" + txtcheque.Text + "','Bill',Convert(date,'" + System.DateTime.Now.ToString() + "',103),'" + FYearId + "','" + UserId + "','" + SaleId + "')";
                                objdal.dtTransaction.Rows.Add(str);

                                str = "Insert into DayBook(Custid,Storeid,SubId,AccType,Amount,Paymode,Remark,BankDtls,ChequeDtls,EntryType,Flag,TransDt,FYearID,UserID,SaleRecId)values('" + CustId + "','0','" + ddlan.SelectedValue + "','Credit','" + txtPaidamt.Text.Trim() + "','By Cheque','By Bill Updation','" + txtBankname.Text + "','" + txtcheque.Text + "','Bill','P',Convert(date,'" + System.DateTime.Now.ToString() + "',103),'" + FYearId + "','" + UserId + "','" + SaleId + "')";
                                objdal.dtTransaction.Rows.Add(str);
                            }
                        }
                        else if (cbBillType.Text == "BANK" && ddlan.SelectedIndex > 0)
                        {
                            paymode = "By Bank";

                            // when paid amt is increaesed
                            if (Convert.ToDouble(txtPaidamt.Text.Trim()) > 0)
                            {
                                str = "Insert into DayBook(Custid,Storeid,SubId,AccType,Amount,Paymode,Remark,BankDtls,EntryType,TransDt,FYearID,UserID,SaleRecId)values('" + CustId + "','0','151','Credit','" + txtPaidamt.Text.Trim() + "','By Bank','By Bill Updation','" + txtBankname.Text + "','Bill',Convert(date,'" + System.DateTime.Now.ToString() + "',103),'" + FYearId + "','" + UserId + "','" + SaleId + "')";
                                objdal.dtTransaction.Rows.Add(str);

                                str = "Insert into DayBook(Custid,Storeid,SubId,AccType,Amount,Paymode,Remark,BankDtls,EntryType,TransDt,FYearID,UserID,SaleRecId)values('" + CustId + "','0','" + ddlan.SelectedValue + "','Credit','" + txtPaidamt.Text.Trim() + "','By Bank','By Bill Updation','" + txtBankname.Text + "','Bill',Convert(date,'" + System.DateTime.Now.ToString() + "',103),'" + FYearId + "','" + UserId + "','" + SaleId + "')";
                                objdal.dtTransaction.Rows.Add(str);
                            }
                        }
                        else
                        {
                            // A mode whose required fields are missing stops the update before the
                            // commit.
                            MessageBox.Show("Please fill all manadatory fields..");
                            return;
                        }

                        // The increase in final amount is always recorded as a Debit under '151'
                        // with the mode's paymode, credit mode included.
                        if (drAmt > 0)
                        {
                            str = "Insert into DayBook(Custid,Storeid,SubId,AccType,Amount,Paymode,Remark,BankDtls,ChequeDtls,EntryType,TransDt,FYearID,UserID,SaleRecId)values('" + CustId + "','0','151','Debit','" + drAmt + "','" + paymode + "','By Bill Updation','" + txtBankname.Text + "','" + txtcheque.Text + "','Bill',Convert(date,'" + System.DateTime.Now.ToString() + "',103),'" + FYearId + "','" + UserId + "','" + SaleId + "')";
                            objdal.dtTransaction.Rows.Add(str);
                        }
                    } // finalamt increased
                    else if (Convert.ToDouble(lblFinalamt.Text.Trim()) < finalbillAmt)
                    {
                        // drAmt is the drop in final amount. returingAtm is what was already paid
                        // beyond the new total. Example: old final 5000, new 4000, prepaid 4500
                        // give drAmt 1000 and returingAtm 500.
                        drAmt = finalbillAmt - Convert.ToDouble(lblFinalamt.Text.Trim());
                        returingAtm = Convert.ToDouble(txtPrePaidAmt.Text) - Convert.ToDouble(lblFinalamt.Text);

                        // ADD_BILL_DAYBOOK
                        if (cbBillType.SelectedIndex == 0)
                        {
                            paymode = "By Cash";

                            // When earlier payments exceed the new total, the excess is written
                            // back as Debit rows only if result2 or result holds "No". Otherwise
                            // only a positive current payment is credited.
                            if (Convert.ToDouble(txtPrePaidAmt.Text) > Convert.ToDouble(lblFinalamt.Text))
                            {
                                if (result2.ToString() == "No" || result.ToString() == "No")
                                {
                                    str = "Insert into DayBook(Custid,Storeid,SubId,AccType,Amount,Paymode,Remark,EntryType,TransDt,FYearID,UserID,SaleRecId)values('" + CustId + "','0','151','Debit','" + returingAtm + "','By Cash','By Bill Updation','Bill',Convert(date,'" + System.DateTime.Now.ToString() + "',103),'" + FYearId + "','" + UserId + "','" + SaleId + "')";
                                    objdal.dtTransaction.Rows.Add(str);

                                    str = "Insert into DayBook(Custid,Storeid,SubId,AccType,Amount,Paymode,Remark,EntryType,TransDt,FYearID,UserID,SaleRecId)values('" + CustId + "','0','143','Debit','" + returingAtm + "','By Cash','By Bill Updation','Bill',Convert(date,'" + System.DateTime.Now.ToString() + "',103),'" + FYearId + "','" + UserId + "','" + SaleId + "')";
                                    objdal.dtTransaction.Rows.Add(str);
                                }
                            }
                            else
                            {
                                if (Convert.ToDouble(txtPaidamt.Text.Trim()) > 0)
                                {
                                    str = "Insert into DayBook(Custid,Storeid,SubId,AccType,Amount,Paymode,Remark,EntryType,TransDt,FYearID,UserID,SaleRecId)values('" + CustId + "','0','151','Credit','" + txtPaidamt.Text.Trim() + "','By Cash','By Bill Updation','Bill',Convert(date,'" + System.DateTime.Now.ToString() + "',103),'" + FYearId + "','" + UserId + "','" + SaleId + "')";
                                    objdal.dtTransaction.Rows.Add(str);

                                    str = "Insert into DayBook(Custid,Storeid,SubId,AccType,Amount,Paymode,Remark,EntryType,TransDt,FYearID,UserID,SaleRecId)values('" + CustId + "','0','143','Credit','" + txtPaidamt.Text.Trim() + "','By Cash','By Bill Updation','Bill',Convert(date,'" + System.DateTime.Now.ToString() + "',103),'" + FYearId + "','" + UserId + "','" + SaleId + "')";
                                    objdal.dtTransaction.Rows.Add(str);
                                }
                            }
                        }
                        else if (cbBillType.SelectedIndex == 1)
                        {
                            paymode = "By Credit";
                        }
                        else if (cbBillType.SelectedIndex == 2 && ddlan.SelectedIndex > 0 && txtcheque.Text != string.Empty)
                        {
                            paymode = "By Cheque";

                            if (Convert.ToDouble(txtPrePaidAmt.Text) > Convert.ToDouble(lblFinalamt.Text))
                            {
                                if (result2.ToString() == "No" || result.ToString() == "No")
                                {
                                    str = "Insert into DayBook(Custid,Storeid,SubId,AccType,Amount,Paymode,Remark,BankDtls,ChequeDtls,EntryType,TransDt,FYearID,UserID,SaleRecId)values('" + CustId + "','0','151','Debit','" + returingAtm + "','By Cheque','By Bill Updation','" + txtBankname.Text + "','" + txtcheque.Text + "','Bill',Convert(date,'" + System.DateTime.Now.ToString() + "',103),'" + FYearId + "','" + UserId + "','" + SaleId + "')";
                                    objdal.dtTransaction.Rows.Add(str);

                                    str = "Insert into DayBook(Custid,Storeid,SubId,AccType,Amount,Paymode,Remark,Flag,BankDtls,ChequeDtls,EntryType,TransDt,FYearID,UserID,SaleRecId)values('" + CustId + "','0','" + ddlan.SelectedValue + "','Debit','" + returingAtm + "','By Cheque','By Bill Updation','P','" + txtBankname.Text + "','" + txtcheque.Text + "','Bill',Convert(date,'" + System.DateTime.Now.ToString() + "',103),'" + FYearId + "','" + UserId + "','" + SaleId + "')";
                                    objdal.dtTransaction.Rows.Add(str);
                                }
                            }
                            else
                            {
                                if (Convert.ToDouble(txtPaidamt.Text.Trim()) > 0)
                                {
                                    str = "Insert into DayBook(Custid,Storeid,SubId,AccType,Amount,Paymode,Remark,BankDtls,ChequeDtls,EntryType,TransDt,FYearID,UserID,SaleRecId)values('" + CustId + "','0','151','Credit','" + txtPaidamt.Text.Trim() + "','By Cheque','By Bill Updation','" + txtBankname.Text + "','" + txtcheque.Text + "','Bill',Convert(date,'" + System.DateTime.Now.ToString() + "',103),'" + FYearId + "','" + UserId + "','" + SaleId + "')";
                                    objdal.dtTransaction.Rows.Add(str);

                                    str = "Insert into DayBook(Custid,Storeid,SubId,AccType,Amount,Paymode,Remark,Flag,BankDtls,ChequeDtls,EntryType,TransDt,FYearID,UserID,SaleRecId)values('" + CustId + "','0','" + ddlan.SelectedValue + "','Credit','" + txtPaidamt.Text.Trim() + "','By Cheque','By Bill Updation','P','" + txtBankname.Text + "','" + txtcheque.Text + "','Bill',Convert(date,'" + System.DateTime.Now.ToString() + "',103),'" + FYearId + "','" + UserId + "','" + SaleId + "')";
                                    objdal.dtTransaction.Rows.Add(str);
                                }
                            }
                        }
                        else if (cbBillType.SelectedIndex == 3 && ddlan.SelectedIndex > 0)
                        {
                            paymode = "By Bank";

                            if (Convert.ToDouble(txtPrePaidAmt.Text) > Convert.ToDouble(lblFinalamt.Text))
                            {
                                if (result2.ToString() == "No" || result.ToString() == "No")
                                {
                                    str = "Insert into DayBook(Custid,Storeid,SubId,AccType,Amount,Paymode,Remark,BankDtls,EntryType,TransDt,FYearID,UserID,SaleRecId)values('" + CustId + "','0','151','Debit','" + returingAtm + "','By Bank','By Bill Updation','" + txtBankname.Text + "','Bill',Convert(date,'" + System.DateTime.Now.ToString() + "',103),'" + FYearId + "','" + UserId + "','" + SaleId + "')";
                                    objdal.dtTransaction.Rows.Add(str);

                                    str = "Insert into DayBook(Custid,Storeid,SubId,AccType,Amount,Paymode,Remark,BankDtls,EntryType,TransDt,FYearID,UserID,SaleRecId)values('" + CustId + "','0','" + ddlan.SelectedValue + "','Debit','" + returingAtm + "','By Bank','By Bill Updation','" + txtBankname.Text + "','Bill',Convert(date,'" + System.DateTime.Now.ToString() + "',103),'" + FYearId + "','" + UserId + "','" + SaleId + "')";
                                    objdal.dtTransaction.Rows.Add(str);
                                }
                            }
                            else
                            {
                                if (Convert.ToDouble(txtPaidamt.Text.Trim()) > 0)
                                {
                                    str = "Insert into DayBook(Custid,Storeid,SubId,AccType,Amount,Paymode,Remark,BankDtls,EntryType,TransDt,FYearID,UserID,SaleRecId)values('" + CustId + "','0','151','Credit','" + txtPaidamt.Text.Trim() + "','By Bank','By Bill Updation','" + txtBankname.Text + "','Bill',Convert(date,'" + System.DateTime.Now.ToString() + "',103),'" + FYearId + "','" + UserId + "','" + SaleId + "')";
                                    objdal.dtTransaction.Rows.Add(str);

                                    str = "Insert into DayBook(Custid,Storeid,SubId,AccType,Amount,Paymode,Remark,BankDtls,EntryType,TransDt,FYearID,UserID,SaleRecId)values('" + CustId + "','0','" + ddlan.SelectedValue + "','Credit','" + txtPaidamt.Text.Trim() + "','By Bank','By Bill Updation','" + txtBankname.Text + "','Bill',Convert(date,'" + System.DateTime.Now.ToString() + "',103),'" + FYearId + "','" + UserId + "','" + SaleId + "')";
                                    objdal.dtTransaction.Rows.Add(str);
                                }
                            }
                        }
                        else
                        {
                            MessageBox.Show("Please fill all manadatory fields..");
                            return;
                        }

                        if (drAmt > 0)
                        {
                            // The fall in final amount is recorded as a Credit under '151',
                            // mirroring the Debit written when the amount rises.
                            str = "Insert into DayBook(Custid,Storeid,SubId,AccType,Amount,Paymode,Remark,BankDtls,ChequeDtls,EntryType,TransDt,FYearID,UserID,SaleRecId)values('" + CustId + "','0','151','Credit','" + drAmt + "','" + paymode + "','By Bill Updation','" + txtBankname.Text + "','" + txtcheque.Text + "','Bill',Convert(date,'" + System.DateTime.Now.ToString() + "',103),'" + FYearId + "','" + UserId + "','" + SaleId + "')";
                            objdal.dtTransaction.Rows.Add(str);
                        }
                    } //finalamt decreased

                    // Both Yes and No commit; only Yes prints. Cancel returns before
                    // InsertUpdateDeleteData, so none of the queued statements run.
                    DialogResult result1 = MessageBox.Show("Are you sure you want to Update and print bill?\nPress Yes to Update and print.\nPress No to Update.\nPress Cancel to return.", "Save And Print Bill?", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);

                    if (result1.ToString() == "Cancel")
                    {
                        return;
                    }

                    // A positive count from InsertUpdateDeleteData is taken as success. Only then
                    // are the customer balance and stock normalised, using the item list gathered
                    // before the reversal.
                    if (objdal.InsertUpdateDeleteData(objdal.dtTransaction) > 0)
                    {
                        CustomerBalanceHelper.NormalizeCustomerBalanceAfterEntry(objdal, CustId, FYearId, false);
                        StockReconciliationHelper.NormalizeAffectedProductsAfterEntry(objdal, FYearId, billItems);

                        if (result1.ToString() == "Yes")
                        {
                            PrintShowBill();
                        }
                        else if (result1.ToString() == "No")
                        {
                            MessageBox.Show("Record updated successfully.", this.Text);
                        }

                        // After a successful update the screen allows printing only; Update and
                        // Cancel are hidden.
                        btnCancel.Visible = false;
                        btnUpdate.Visible = false;
                        btnPrint.Visible = true;
                    }
                    else
                    {
                        MessageBox.Show("Something went wrong. Try Again.");
                    }
                }
                // UPDATING CUSTOMER OPENING (DAYBOOK)
            }
            catch (Exception ex)
            {
                // Any exception, such as a failed number conversion or a failed query, ends the
                // method with its message, and nothing after the failing step runs.
                MessageBox.Show(ex.Message);
            }
        }
    }
}
