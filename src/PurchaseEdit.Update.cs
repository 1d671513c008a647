/*
 * Rewrites an already saved purchase bill from the edit form in one batch of SQL statements.
 * btnUpdate_Click checks the user's function access and asks for confirmation. It then recomputes
 * the paid and due amounts against the supplier advance and queues statements as text rows in
 * objdal.dtTransaction: the bill header update, deletion of the stored detail lines, one insert
 * and one product-master update per grid row, a payment receipt and day-book entries.
 * InsertUpdateDeleteData runs the queue at the end, so a validation failure that returns before
 * that point writes nothing through it. After a successful run, supplier balances and stock are
 * normalized for the item names that the two small helpers collect from the stored bill and from
 * the grid.
 */
using DataAccessLayer;
using MANTRA;
using MelraRia.Properties;
using RicherTextBox;
using System;
using System.CodeDom;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Linq;
using System.Media;
using System.Net.NetworkInformation;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Security.Permissions;
using System.Windows.Forms;

namespace MelraRia
{
    public partial class PurchaseEdit : Form
    {
        /// <summary>
        /// Steps run in a fixed order: access check, confirmation, clearing the queue, amount
        /// calculation, header statement, per-row statements, receipt, day-book entries, then the
        /// single execution call. Advance is a form-level value this method changes before
        /// validation is finished, so every validation exit after advanceBefore is captured puts
        /// the old value back. Without that, a second attempt would start from an advance that was
        /// already consumed by the failed one.
        /// </summary>
        private void btnUpdate_Click(object sender, EventArgs e)
        {
            try
            {
                 // The access check sets the function name, passes FunAccess through
                 // objdal.UserFunctionAccess, and then only tests whether
                 // DataAccessClass.FunctionName contains that name; a user without it gets a
                 // message and nothing is queued.
                 FunctionName = "UPDATE PURCHASE EDIT";
            FunAccess = objdal.UserFunctionAccess(FunAccess);
            if (!DataAccessLayer.DataAccessClass.FunctionName.Contains(FunctionName))
            {
                MessageBox.Show("You DoNot have Permission to Update Bill.");
                return;
            }
                // The dialog result is compared by its string form, so answering No returns before
                // the queue is cleared or any amount is touched.
                DialogResult dr = MessageBox.Show("Are you sure you want to Update Purchase?\nPress Yes to Update.\nPress No to return.", "Update Purchase?",
                       MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                if (dr.ToString() == "No")
                {
                    return;
                }
                // Statements left queued by a refused try are dropped, as the purchase save does.
                objdal.dtTransaction.Clear();
                // A loaded bill is recognised by a bill-number label that is neither "0" nor blank
                // after trimming; any other value falls through to the "Please select a record"
                // message at the end.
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
                    // PendingAmt comes from the label, not from the database, so it reflects
                    // whatever the form last computed; a non-numeric label throws here and lands
                    // in the catch block.
                    PendingAmt = Convert.ToDouble(lblPendingAmt.Text.Trim());
                    // Snapshot used to restore Advance on every validation exit below, because
                    // Advance is reduced before the grid rows are checked.
                    double advanceBefore = Advance;

                    // Work only proceeds when the grid has more than one row and the subtotal
                    // label is positive; otherwise the matching else asks for at least one product
                    // and returns without queuing anything.
                    if (dataGridViewBillGeneration.Rows.Count > 1 &&  Convert.ToDouble(SubTotalg.Text.Trim()) > 0 )
                    {
                        double PaidAmt = 0.0;
                        double Balanceamt = 0.0;
                        // A negative pending amount means more was paid than the bill now costs:
                        // the bill is marked fully paid at its final amount with nothing due, the
                        // supplier advance row is not updated here, and the surplus is handed to
                        // maintainOpeningAdvanceOrBillPending after the row loop.
                        if (PendingAmt < 0)
                        {
                            lblPendingAmt.Text = "0";
                            Balanceamt = 0;
                            PaidAmt = Convert.ToDouble(Convert.ToDouble(lblFinalamt.Text.Trim()));
                        }
                        else
                        {
                            // Non-negative pending starts as the balance. For a CASH bill the
                            // whole pending amount is moved into the paid box and the balance
                            // becomes 0, so the advance test below then always takes its first
                            // branch and leaves Advance unchanged.
                            Balanceamt = PendingAmt;

                            // for cash case ..
                            if (cbBillType.Text == "CASH")
                            {
                                txtPaidamt.Text = Convert.ToString(Balanceamt);
                                Balanceamt = 0;
                            }
                            // When the advance covers the balance, the bill is paid in full and
                            // only the balance is taken from the advance. Example: advance 800,
                            // balance 500 gives PaidAmt equal to the final amount, Advance 300,
                            // balance 0.
                            if (Advance >= Balanceamt)
                            {
                                PaidAmt = Convert.ToDouble(lblFinalamt.Text.Trim());
                                Advance = Advance - Balanceamt;
                                Balanceamt = 0;

                            }
                            else
                            {
                                // When the advance falls short, it is used up entirely. Example:
                                // advance 200, balance 500, paid box 100, prepaid 400 gives
                                // balance 300, PaidAmt 100 + 400 + 200 = 700 and Advance 0.
                                Balanceamt = Balanceamt - Advance;
                                PaidAmt = Convert.ToDouble(Convert.ToDouble(txtPaidamt.Text.Trim()) + Convert.ToDouble(txtPrePaidAmt.Text.Trim()) + Advance);
                                Advance = 0;

                            }
                            // The recalculated advance is queued for the supplier opening row of
                            // this store and financial year, so it only reaches the database if
                            // the whole batch runs.
                            str = "Update supplierOpening set Advance='" + Advance.ToString() + "' where StoreID=" + StoreID + " AND FYearId='" + FYearId + "'";
                            objdal.dtTransaction.Rows.Add(str);
                        }

                        // A CREDIT bill overrides the figures above. If the loaded bill was
                        // already credit and had a prepaid amount, that amount stays as paid and
                        // the balance is the final amount minus it, rounded to 2 places, or 0 when
                        // the prepaid amount is larger. Example: final 1000, prepaid 400 gives
                        // balance 600.
                        if (cbBillType.Text == "CREDIT")
                        {

                            if (PrePaidAmtFromBEdit > 0 && PaymentModeBE == "CREDIT")
                            {
                                PaidAmt = PrePaidAmtFromBEdit;
                                Balanceamt = 0;
                                if (Convert.ToDouble(lblFinalamt.Text.Trim()) >= PrePaidAmtFromBEdit)
                                {
                                    Balanceamt = Math.Round(Convert.ToDouble(lblFinalamt.Text.Trim()) - PrePaidAmtFromBEdit, 2);
                                }

                            }
                            else
                            {
                                // Otherwise the bill is turned into an unpaid credit bill. When
                                // some amount had been counted as paid, the existing receipt rows
                                // for this purchase are queued to be flagged 'R' with the remark
                                // "By Change BillType", and the full final amount becomes due.
                                if (PaidAmt > 0)
                                {
                                    str = "update PurReceiptDtls set Flag='R',InternalRemark='By Change BillType'  where ppid=" + PPId + "";
                                    objdal.dtTransaction.Rows.Add(str);
                                }
                                PaidAmt = 0;
                                Balanceamt = Convert.ToDouble(lblFinalamt.Text.Trim());
                            }
                        }
                        string Qry = "";
                        // Choosing REJECT in the approval box appends Flag='A' to the header
                        // update; any other choice leaves the header flag as stored.
                        if (cbApprove.Text == "REJECT")
                        {
                            Qry = " ,Flag='A' ";
                        }
                        ExtraFieldVisibilty();
                        // The non-GST checkbox decides the GstType written to the header and the
                        // two column expressions later passed to UpdateProductStock, one for the
                        // stock column being changed and one for the column left as it is.
                        if (chbNonGst.Checked == true)
                        {
                            GSTFlag = "NonGst";
                            GstQry = "NonGststock=isnull( NonGststock,0)";
                            GStock = "NonGststock";
                            NQry = "stock=isnull( stock,0)";
                        }
                        else
                        {
                            GSTFlag = "Gst";
                            GstQry = "stock=stock";
                            GStock = "stock";
                            NQry = "NonGststock=isnull( NonGststock,0)";
                        }
                        // Item names are taken from the stored detail lines before their delete is
                        // queued and from the grid, so items removed from the bill and items added
                        // to it are both covered; the list can hold duplicates. The same list goes
                        // to EnsureBaselineForProducts now and to
                        // NormalizeAffectedProductsAfterEntry after a successful batch.
                        affectedPurchaseItems = GetPurchaseDocumentItemNames(PPId);
                        affectedPurchaseItems.AddRange(GetPurchaseGridItemNames());
                        StockReconciliationHelper.EnsureBaselineForProducts(objdal, FYearId, affectedPurchaseItems.ToArray());
                        // Header update built from the amounts computed above. UpdatationTimes is
                        // incremented in SQL, the purchase date text is parsed with SQL Server
                        // style 103 (dd/mm/yyyy), and the final amount is inserted without quotes,
                        // so it must be numeric text. The row is matched on ppid.
                        string updt = "update " + PurchaseProductTbl + " set TotalPurAmt='" + lblBillTotal.Text.Trim() + "',PurDiscount='" + lblDisTot.Text.Trim() + "',FinalPuramt=" + lblFinalamt.Text.Trim() +
                                ",Purpaid=  '" + PaidAmt.ToString() + "',Purdue='" + Balanceamt.ToString() + "',BankName=N'" + EscapeSqlLiteral(txtBankname.Text.Trim()) + "',Chequekdtls=N'" + EscapeSqlLiteral(txtcheque.Text.Trim()) +
                                "',OtherCharges='" + EscapeSqlLiteral(txtOtherCharges.Text.Trim()) + "',RoundOffValue='" + EscapeSqlLiteral(txtRoundOff.Text.Trim()) + "',UpdatationTimes=UpdatationTimes+1," +
                                "Field1Value=N'" + EscapeSqlLiteral(txtFieldValue1.Text) + "',Field2Value=N'" + EscapeSqlLiteral(txtFieldValue2.Text) + "',Field3Value=N'" + EscapeSqlLiteral(txtFieldValue3.Text) + "'," +
                                "Field4Value=N'" + EscapeSqlLiteral(txtFieldValue4.Text) + "',Field5Value=N'" + EscapeSqlLiteral(cbFieldValue5.Text) + "',Field6Value=N'" + EscapeSqlLiteral(txtFieldValue6.Text) + "'," +
                                "Remark=N'" + EscapeSqlLiteral(txtRemark.Text.Trim()) + "' " + Qry + ",Purdate=CONVERT(date,'" + EscapeSqlLiteral(purDate.Text) + "',103),PaymentMode='" + EscapeSqlLiteral(cbBillType.Text) + "',GstType='" + GSTFlag + "' " +
                                "where ppid='" + PPId + "'";
                        objdal.dtTransaction.Rows.Add(updt);
                        //delete "PurchaseProductDtls" if exist 

                        DataTable dtItem = objdal.GetDataTable("SELECT ItemName,qty,ISNULL(FreeQty,0) AS FreeQty,BoxSize,WholesaleStock,Uom FROM " + PurchaseProductDtlsTbl + " WHERE PPID='" + PPId + "'");
                        if (dtItem.Rows.Count > 0)
                        {
                            str = "delete from " + PurchaseProductDtlsTbl + " where PPID='" + PPId + "'";
                            objdal.dtTransaction.Rows.Add(str);
                        }

                        // dtForLinq is refilled with every non-null grid item name so each row can
                        // count how often its own name occurs in the grid.
                        dtForLinq.Clear();
                        foreach (DataGridViewRow rw in dataGridViewBillGeneration.Rows)
                        {
                            if (rw.Cells["ItemName"].Value != null)
                            {
                                dtForLinq.Rows.Add(rw.Cells["ItemName"].Value);
                            }
                        }

                        foreach (DataGridViewRow row in dataGridViewBillGeneration.Rows)
                        {
                            double WhStock = 0.0;
                            double FreeUpcQty = 0.0;
                            // A row is processed only when item name, quantity, price, total, GST
                            // rate and taxable amount are all present; any other row, including a
                            // blank one, is skipped without a message.
                            if (row.Cells["ItemName"].Value != null && row.Cells["Qty"].Value != null && row.Cells["Price"].Value != null
                                 && row.Cells["Total"].Value != null && row.Cells["GSTrate"].Value != null && row.Cells["Taxableamt"].Value != null)
                            {
                                string GstStock = "0";
                                double FreeQty = 0.0;
                                double ReStock = 0.0;
                                double PerPcsPrice = 0.0;
                                double Whrate = 0.0;
                                string RackI;
                                itemName = row.Cells["ItemName"].Value.ToString();
                                int itmcnt = 0;
                                int cmpCnt = 0;
                                int grpCnt = 0;
                                // The duplicate check runs only when PurchaseConfig for this year
                                // holds "False" in PurchaseProductDuplicate. A name that appears
                                // twice gives a count of 2 and aborts; statements already queued
                                // for earlier rows stay in the table but are never executed,
                                // because the return skips InsertUpdateDeleteData.
                                if (objCU.getvalue("Select PurchaseProductDuplicate from PurchaseConfig where FYearID='" + FYearId + "'") == "False")
                                {
                                    foreach (DataRow dritem in dtForLinq.Rows)
                                    {
                                        if (dritem["ItemName"].ToString() == itemName)
                                        {
                                            itmcnt++;
                                        }
                                    }
                                    if (itmcnt > 1)
                                    {
                                        MessageBox.Show(@"Some product already exists. Delete this record");
                                        Advance = advanceBefore;
                                        return;
                                    }
                                }
                                string HSN;
                                if (row.Cells["HSNcode"].Value != null)
                                {
                                    HSN = row.Cells["HSNcode"].Value.ToString();
                                }
                                else
                                {
                                    HSN = "";
                                }

                                // Only the exact text "0" is rejected here; the row is selected so
                                // the user can see which product failed before the method returns
                                // with the advance restored.
                                string qty = row.Cells["Qty"].Value.ToString();
                                if (qty == "0")
                                {
                                    row.Selected = true;
                                    MessageBox.Show(@"Product  :" + itemName + @"'s   Qty should be greater than zero. Otherwise delete this record");
                                    Advance = advanceBefore;
                                    return;
                                }
                                string uom;
                                if (row.Cells["unit"].Value != null)
                                {
                                    uom = row.Cells["unit"].Value.ToString();
                                }
                                else
                                {
                                    uom = "";
                                }

                                // The unit is looked up by either its retail or its wholesale
                                // name, and the first match supplies the unit id, wholesale unit
                                // and retail unit. With no match all three stay empty.
                                str = "Select * from UnitMaster where UOM='" + EscapeSqlLiteral(uom) + "' or WholesaleUnit='" + EscapeSqlLiteral(uom) + "'";
                                DataTable dtUnit = objdal.GetDataTable(str);
                                string Uid,WholeUOM,OnlyUOM = "";
                                if (dtUnit.Rows.Count > 0)
                                {
                                    Uid = Convert.ToString(dtUnit.Rows[0]["Uid"]);
                                    WholeUOM = Convert.ToString(dtUnit.Rows[0]["WholesaleUnit"]);
                                    OnlyUOM = Convert.ToString(dtUnit.Rows[0]["UOM"]);
                                }
                                else
                                {
                                    Uid = "";
                                    WholeUOM = "";
                                }

                                double price;
                                // In unit-size mode the stored price per unit is derived from the
                                // taxable amount, and the grid price is kept as the per-piece
                                // price. Example: taxable 250, qty 4 gives price 62.5. Otherwise
                                // the grid price is used as it is, and a resulting price of 0
                                // aborts the update.
                                if (CalculationByUnitSize == "True")
                                {
                                    price = Math.Round(Convert.ToDouble(row.Cells["Taxableamt"].Value) / Convert.ToDouble(qty), 2);
                                    PerPcsPrice = Convert.ToDouble(row.Cells["Price"].Value);
                                }
                                else
                                {
                                    price = Convert.ToDouble(row.Cells["Price"].Value);
                                }
                                if (price == 0)
                                {
                                    row.Selected = true;
                                    MessageBox.Show(@"Product  :" + itemName + @"'s   Price should be greater than zero. Otherwise delete this record");
                                    Advance = advanceBefore;
                                    return;
                                }

                                double total = Convert.ToDouble(row.Cells["Total"].Value);
                                string dis;
                                if (row.Cells["CellDisPercent"].Value != null)
                                {
                                    dis = row.Cells["CellDisPercent"].Value.ToString();
                                }
                                else
                                {
                                    dis = "0";
                                }
                                double discount;
                                if (row.Cells["Discount"].Value != null)
                                {
                                    discount = Convert.ToDouble(row.Cells["Discount"].Value);
                                }
                                else
                                {
                                    discount = 0;
                                }
                                double taxableamt = Convert.ToDouble(row.Cells["Taxableamt"].Value);
                                double GST = Convert.ToDouble(row.Cells["GSTrate"].Value);
                                double GSTCal = Convert.ToDouble(row.Cells["GSTamt"].Value);
                                string linetot = row.Cells["subtotal"].Value.ToString();
                                string GSTCalculator = Convert.ToString( row.Cells["GSTCal"].Value );
                                double sellprice = Convert.ToDouble(row.Cells["sellprice"].Value);

                                // The rack id is looked up by the location text in the row and
                                // kept as whatever string getvalue returns; it is later written to
                                // the product only when the product has no rack yet.
                                if (Convert.ToString(row.Cells["ItemLocation"].Value) != null)
                                {
                                    str = "select RmId from RackMasterDtls where LocationAddress='" + EscapeSqlLiteral(Convert.ToString(row.Cells["ItemLocation"].Value)) + "'";
                                    RackI = Convert.ToString(objCU.getvalue(str));
                                }
                                else
                                {
                                    RackI = "0";
                                }
                                // Free quantity is read only when FreeQtyCalculation is "True",
                                // and the wholesale rate only in unit-size mode; otherwise both
                                // stay 0 in the detail insert and the product metadata.
                                if (FreeQtyCalculation == "True")
                                {
                                    FreeQty = Convert.ToDouble(row.Cells["FreeQty"].Value);
                                }
                                else
                                {
                                    FreeQty = 0.0;
                                }

                                if (CalculationByUnitSize == "True")
                                {
                                    Whrate = Convert.ToDouble(row.Cells["WholeSalePrice"].Value);
                                    
                                }
                                else
                                {
                                    Whrate = 0;
                                }
                                // FreeUpcQty is stored as BoxSize both in the detail line and in
                                // the product master update below.
                                FreeUpcQty = Convert.ToDouble(row.Cells["FreeUpcQty"].Value);
                                // The FieldNLabel values name grid columns. A value is read only
                                // when its label is non-empty, and Field1 additionally needs
                                // free-quantity calculation to be on; missing values are written
                                // as empty strings.
                                string Field1Value = "";
                                if (!string.IsNullOrEmpty(Field1Label) && FreeQtyCalculation=="True")
                                {
                                    Field1Value = Convert.ToString(row.Cells[Field1Label].Value);
                                }
                                string Field2Value = "";
                                if (Field2Label != string.Empty)
                                {
                                    Field2Value = Convert.ToString(row.Cells[Field2Label].Value);
                                }
                                string Field3Value = "";
                                if (Field3Label != string.Empty)
                                {
                                    Field3Value = Convert.ToString(row.Cells[Field3Label].Value);
                                }
                                string Field4Value = "";
                                if (Field4Label != string.Empty)
                                {
                                    Field4Value = Convert.ToString(row.Cells[Field4Label].Value);
                                }
                                string Field5Value = "";
                                if (Field5Label != string.Empty)
                                {
                                    Field5Value = Convert.ToString(row.Cells[Field5Label].Value);
                                }
                                string Field6Value = "";
                                if (Field6Label != string.Empty)
                                {
                                    Field6Value = Convert.ToString(row.Cells[Field6Label].Value);
                                }
                                // Company and group names are turned into active master ids. A
                                // name with no active match gives 0, and a null cell also gives 0;
                                // Convert.ToInt32 throws if getvalue returns non-integer text.
                                if (row.Cells["ProComName"].Value != null)
                                {
                                    str = "select ProComId from ProComMaster where Flag='A' and ProComName=N'" + EscapeSqlLiteral(Convert.ToString(row.Cells["ProComName"].Value)) + "'";
                                    string cmpnm = objCU.getvalue(str);
                                    if (cmpnm == string.Empty)
                                    {
                                        cmpnm = Convert.ToString(0);
                                    }
                                    cmpCnt = Convert.ToInt32(cmpnm);
                                }
                                else
                                {
                                    cmpCnt = 0;
                                }
                                if (row.Cells["ProGrpName"].Value != null)
                                {
                                    str = "select ProGroupId from ProGroupMaster where Flag='A' and ProGroupName=N'" + EscapeSqlLiteral(Convert.ToString(row.Cells["ProGrpName"].Value)) + "'";
                                    string grpnm = objCU.getvalue(str);
                                    if (grpnm == string.Empty)
                                    {
                                        grpnm = Convert.ToString(0);
                                    }
                                    grpCnt = Convert.ToInt32(grpnm);
                                }
                                else
                                {
                                    grpCnt = 0;
                                }
                                string ProDesc;
                                if (row.Cells["ProDesc"].Value != null)
                                {
                                    ProDesc = Convert.ToString(row.Cells["ProDesc"].Value);
                                }
                                else
                                {
                                    ProDesc = "";
                                }
                                // A missing MRP cell means 0, which lets the MRP and sell price
                                // defaults further down fill it in.
                                double mrp;
                                if (row.Cells["MRP"].Value != null)
                                {
                                    mrp = Convert.ToDouble(row.Cells["MRP"].Value);
                                }
                                else
                                {
                                    mrp = 0;
                                }                                
                                // In unit-size mode the stock call is made directly, not queued,
                                // with quantity plus free quantity. It must run before the detail
                                // insert is built, because the wholesale stock written into that
                                // insert is DataAccessClass.WhStock read right after the call,
                                // plus FreeQty.
                                if (CalculationByUnitSize == "True")
                                {
                                    objdal.UpdateProductStock(Convert.ToDouble(qty) + FreeQty, @"+", itemName, Uid, uom, CalculationByWholesaleUnit, CalculationByUnitSize, GstQry, NQry, "-", Convert.ToDouble(GstStock));

                                    WhStock = Convert.ToDouble(DataAccessClass.WhStock) + FreeQty;
                                }
                                //insert "PurchaseProductDtls"

                                string PprQry = "Insert into " + PurchaseProductDtlsTbl + " (PPId,Itemname,qty,UOM,PricePerUnit,total,discount,taxableAmt,HSN,GSTrate,GSTamt,TotalAmt,DiscountSlab,FYearId,UserId," +
                                                "Field1Value,Field2Value,Field3Value,Field4Value,Field5Value,Field6Value,BoxSize,WholesaleStock,PerPcsPrice,GSTCalculator,ApproveType,FreeQty,WholesalePrice) " +
                                "values('" + PPId + "',N'" + EscapeSqlLiteral(itemName) + "','" + EscapeSqlLiteral(qty) + "',N'" + EscapeSqlLiteral(uom) + "','" + price.ToString() + "','" + total.ToString() + "','" + discount.ToString() +
                                "','" + taxableamt.ToString() + "',N'" + EscapeSqlLiteral(HSN) + "', '" + GST.ToString() + "','" + GSTCal.ToString() + "','" + EscapeSqlLiteral(linetot) +
                                "','" + EscapeSqlLiteral(dis) + "','" + FYearId + "','" + UserId + "',N'" + EscapeSqlLiteral(Field1Value) + "',N'" + EscapeSqlLiteral(Field2Value) + "',N'" + EscapeSqlLiteral(Field3Value) + "',N'" + EscapeSqlLiteral(Field4Value) + "',N'" + EscapeSqlLiteral(Field5Value) + "',N'" + EscapeSqlLiteral(Field6Value) +
                                "','" + FreeUpcQty.ToString() + "'," + WhStock.ToString() + "," + PerPcsPrice.ToString() + ",'" + EscapeSqlLiteral(GSTCalculator) + "','" + ApproveType + "','" + FreeQty.ToString() + "','" + Whrate.ToString() + "'" +
                                ")";
                                // Detail line for the current row; WholesaleStock stays 0 unless
                                // unit-size mode set it above, and ApproveType comes from the
                                // form-level field.
                                objdal.dtTransaction.Rows.Add(PprQry);
                                // From here qty is reworked: free quantity is added when
                                // free-quantity calculation is on, and in unit-size mode qty is
                                // replaced by DataAccessClass.ReStock, with 0 used when that value
                                // is empty.
                                if (FreeQtyCalculation == "True")
                                {
                                    if (FreeQty != 0) { qty = Convert.ToString(Convert.ToDouble(qty) + FreeQty); }
                                    
                                }
                                if (CalculationByUnitSize == "True")
                                {
                                    // WhStock is reloaded without the free quantity for the rest
                                    // of the row, and reset to 0 outside unit-size mode.
                                    WhStock =Convert.ToDouble(DataAccessClass.WhStock);
                                    if (!string.IsNullOrEmpty(DataAccessClass.ReStock))
                                        ReStock = Convert.ToDouble(DataAccessClass.ReStock);
                                        else
                                            ReStock =0.0;
                                    qty = Convert.ToString(ReStock);
                                }
                                else
                                {
                                    WhStock=0.0;
                                }
                                // MRP and sell price fill each other when only one is set. When
                                // both are 0, each becomes the unit price plus 28 percent, rounded
                                // to 2 places. Example: price 100 gives MRP and sell price 128.
                                if (mrp > 0 && sellprice == 0)
                                {
                                    sellprice = mrp;
                                }
                                else if (mrp == 0 && sellprice > 0)
                                {
                                    mrp = sellprice;
                                }
                                else if (mrp == 0 && sellprice == 0)
                                {
                                    mrp = Math.Round(price + ((price * 28) / 100), 2);
                                    sellprice = Math.Round(price + ((price * 28) / 100), 2);
                                }
                                if (GSTFlag == "NonGst")
                                {
                                    GstStock = Convert.ToString(0);
                                }
                                else
                                {
                                    GstStock = Convert.ToString(0);
                                }
                                ProductDetailsUpsertHelper.QueueMetadataUpsert(objdal, new ProductDetailsUpsertInfo()
                                {
                                    ItemName = itemName,
                                    Hsn = HSN,
                                    Gst = GST,
                                    Uom = uom,
                                    PurchaseRate = price,
                                    SalePrice = sellprice,
                                    Mrp = mrp,
                                    ItemDesc = ProDesc,
                                    Field1Value = Field1Value,
                                    Field2Value = Field2Value,
                                    Field3Value = Field3Value,
                                    Field4Value = Field4Value,
                                    Field5Value = Field5Value,
                                    Field6Value = Field6Value,
                                    ProComId = cmpCnt,
                                    ProGroupId = grpCnt,
                                    RmId = RackI,
                                    BoxSize = FreeUpcQty,
                                    WholesaleUnit = WholeUOM,
                                    WholesalePrice = Whrate,
                                    PerPcsPrice = PerPcsPrice,
                                    Uid = Uid,
                                    MaxDiscount = NumericCompatibilityHelper.ToDouble(dis),
                                    FYearId = FYearId,
                                    UserId = UserId
                                });
                                // Product master rows are read immediately, so this sees the state
                                // before the batch runs. A product update is queued only when an
                                // active row with this item name exists, and the rack id is added
                                // to it only when the stored one is empty.
                                DataTable dt1 = objdal.GetDataTable("SELECT * FROM ProductDtls WHERE ItemName=N'" + EscapeSqlLiteral(itemName) + @"' and flag='A'");
                                if (dt1.Rows.Count > 0)
                                {
                                    string StockUpd = "";
                                    string rkqry = "";
                                    if (Convert.ToString(dt1.Rows[0]["RmId"]) == string.Empty)
                                    {
                                        rkqry = ",RmId='" + EscapeSqlLiteral(RackI) + "' ";
                                    }
                                    else
                                    {
                                        rkqry = "";
                                    }
                                    // When the Qty column is editable, the update sets MRP first,
                                    // and in unit-size mode writes the retail unit from UnitMaster
                                    // instead of the grid unit. When the column is read-only, the
                                    // grid unit is written. Both updates match on item name alone,
                                    // without the active flag used in the lookup.
                                    if (dataGridViewBillGeneration.Columns["Qty"].ReadOnly == false)
                                    {
                                        if (CalculationByUnitSize == "True")
                                        {
                                            StockUpd = "";
                                            uom = OnlyUOM;
                                        }
                                        else
                                        {
                                            StockUpd = "";
                                        }

                                        str = @"Update " + ProductDtlsTbl + " set MRP='" + mrp.ToString() + "' " + rkqry + ",ProComId='" + cmpCnt.ToString() + "',ProGroupId='" +
                                            grpCnt.ToString() + "',ItemDesc='" + EscapeSqlLiteral(ProDesc) + "',Field1Value=N'" + EscapeSqlLiteral(Field1Value) + @"',Field2Value=N'" + EscapeSqlLiteral(Field2Value) + @"',Field3Value=N'" + EscapeSqlLiteral(Field3Value) + 
                                        "',Field4Value=N'" + EscapeSqlLiteral(Field4Value) + "',Field5Value=N'" + EscapeSqlLiteral(Field5Value) + @"',Field6Value=N'" + EscapeSqlLiteral(Field6Value) +
                                     @"',SalePrice='" + sellprice.ToString() + "',BoxSize='" + FreeUpcQty.ToString() + "' " + StockUpd + ",PerPcsPrice=" + PerPcsPrice.ToString() + ",WholesaleUnit='" + EscapeSqlLiteral(WholeUOM) + "',Uom='"+ EscapeSqlLiteral(uom) +"' where ItemName=N'" + EscapeSqlLiteral(itemName) + "'";
                                        objdal.dtTransaction.Rows.Add(str);
                                    }
                                    else
                                    {
                                        str = @"Update " + ProductDtlsTbl + " set ProComId='" + cmpCnt.ToString() + "' " + rkqry + ",ProGroupId='" + grpCnt.ToString() + "',ItemDesc='" + EscapeSqlLiteral(ProDesc) + 
                                            "',Field1Value=N'" + EscapeSqlLiteral(Field1Value) + @"',Field2Value=N'" + EscapeSqlLiteral(Field2Value) + @"',Field3Value=N'" + EscapeSqlLiteral(Field3Value) + 
                                        "',Field4Value=N'" + EscapeSqlLiteral(Field4Value) + @"',Field5Value=N'" + EscapeSqlLiteral(Field5Value) + @"',Field6Value=N'" + EscapeSqlLiteral(Field6Value) + 
                                        "',MRP='" + mrp.ToString() + "',SalePrice='" + sellprice.ToString() + "',BoxSize='" + FreeUpcQty.ToString() + "',PerPcsPrice=" + PerPcsPrice.ToString() + ",WholesaleUnit='" + EscapeSqlLiteral(WholeUOM) + "',Uom='"+ EscapeSqlLiteral(uom) +"' where ItemName=N'" + EscapeSqlLiteral(itemName) + "'";
                                        objdal.dtTransaction.Rows.Add(str);
                                    }
                                }
                                else
                                {
                                    if (chbNonGst.Checked == true)
                                    {
                                        double Nstk = Convert.ToDouble(qty);
                                        qty = Convert.ToString(0);
                                    }
                                }

                            }

                        }
                    }
                    else
                    {
                        // No product rows, or a subtotal of 0, ends here before anything is
                        // executed.
                        MessageBox.Show("Please fill atleast one product details...");
                        return;
                    }
                    // A surplus payment is passed on as a positive amount. Example: pending -150
                    // hands 150 to maintainOpeningAdvanceOrBillPending, and no receipt row is
                    // queued.
                    if (PendingAmt < 0)
                    {
                        PendingAmt = Math.Abs(PendingAmt);
                        maintainOpeningAdvanceOrBillPending(PendingAmt);
                    }
                    else
                    {
                        double perBillRemain = Convert.ToDouble(lblPendingAmt.Text);
                        // A receipt is queued only when the prepaid and newly paid amounts
                        // together do not exceed the final amount. Otherwise the user is asked for
                        // a smaller amount and the method returns with the advance restored.
                        if (Convert.ToDouble(lblFinalamt.Text.Trim()) >= Convert.ToDouble(txtPrePaidAmt.Text.Trim()) + Convert.ToDouble(txtPaidamt.Text.Trim()))
                        {
                            // The next receipt id is the current maximum plus one, read
                            // immediately. An empty result, from a table with no rows, starts at
                            // 1. Example: maximum 41 gives 42.
                            PurId = objCU.getvalue("select max(PurRecId)+1 from  " + PurReceiptDtlsTbl + " ");
                            string Pay = "";
                            if (PurId == string.Empty)
                            {
                                PurId = Convert.ToString(1);
                            }

                            // A positive payment by CHEQUE adds Flag 'P' to the receipt. Any other
                            // positive payment, and a zero payment, queue the same receipt without
                            // a flag, so a receipt row is queued even when the paid amount is 0.
                            if (Convert.ToDouble(txtPaidamt.Text) > 0)
                            {
                                if (cbBillType.Text == "CHEQUE")
                                {
                                    Pay = "Insert into " + PurReceiptDtlsTbl + "(PurRecId,PPId,StoreId,PurPaid,Receptdate,PaymentMode,BankDtls,ChequeDtls,FYearId,UserId,Flag,ApproveType) " +
                                                          "values('" + PurId + "','" + PPId + "','" + StoreID + "','" + EscapeSqlLiteral(txtPaidamt.Text) + "'" +
                                                          ",'" + objCU.todaysDate() + "','" + EscapeSqlLiteral(cbBillType.Text) + "','" + EscapeSqlLiteral(txtBankname.Text.Trim()) + "','" + EscapeSqlLiteral(txtcheque.Text.Trim()) + "','" + FYearId + "','" + UserId + "','P','Approve')";
                                    objdal.dtTransaction.Rows.Add(Pay);
                                }
                                else
                                {
                                    Pay = "Insert into " + PurReceiptDtlsTbl + "(PurRecId,PPId,StoreId,PurPaid,Receptdate,PaymentMode,BankDtls,ChequeDtls,FYearId,UserId,ApproveType) " +
                                                          "values('" + PurId + "','" + PPId + "','" + StoreID + "','" + EscapeSqlLiteral(txtPaidamt.Text) + "'" +
                                                          ",'" + objCU.todaysDate() + "','" + EscapeSqlLiteral(cbBillType.Text) + "','" + EscapeSqlLiteral(txtBankname.Text.Trim()) + "','" + EscapeSqlLiteral(txtcheque.Text.Trim()) + "','" + FYearId + "','" + UserId + "','Approve')";
                                    objdal.dtTransaction.Rows.Add(Pay);
                                }

                            }
                            else
                            {
                                Pay = "Insert into " + PurReceiptDtlsTbl + "(PurRecId,PPId,StoreId,PurPaid,Receptdate,PaymentMode,BankDtls,ChequeDtls,FYearId,UserId,ApproveType) " +
                                                          "values('" + PurId + "','" + PPId + "','" + StoreID + "','" + EscapeSqlLiteral(txtPaidamt.Text) + "'" +
                                                          ",'" + objCU.todaysDate() + "','" + EscapeSqlLiteral(cbBillType.Text) + "','" + EscapeSqlLiteral(txtBankname.Text.Trim()) + "','" + EscapeSqlLiteral(txtcheque.Text.Trim()) + "','" + FYearId + "','" + UserId + "','Approve')";
                                objdal.dtTransaction.Rows.Add(Pay);
                            }
                        }
                        else
                        {
                            MessageBox.Show("Please enter current amount less then or equal to pending amount...");
                            Advance = advanceBefore;
                            return;
                        }
                    }
                    // The pending label is recomputed from the form after the receipt decision.
                    // Example: final 1000, paid 300, prepaid 400 shows 300.
                    lblPendingAmt.Text = Convert.ToString(Convert.ToDouble(lblFinalamt.Text) - (Convert.ToDouble(txtPaidamt.Text) + Convert.ToDouble(txtPrePaidAmt.Text.Trim())));

                    // The block starting here handles a final amount equal to or larger than
                    // finalbillAmt, and the block after it handles a smaller one, so exactly one
                    // of them runs. Here drAmt is the increase. Example: old 900, new 1000 gives
                    // 100, queued as a Credit day-book entry under SubId '152' for the chosen
                    // payment mode.
                    if (Convert.ToDouble(lblFinalamt.Text.Trim()) >= finalbillAmt)
                    {
                        drAmt = Convert.ToDouble(lblFinalamt.Text.Trim()) - finalbillAmt;
                        if (cbBillType.SelectedItem.ToString() == "CASH")
                        {
                            if (drAmt > 0)
                            {
                                str = "Insert into " + DayBookTbl + "(Custid,Storeid,SubId,AccType,Amount,Paymode,Remark,EntryType,TransDt,FYearID ,UserID)" +
                                    "values('0','" + StoreID + "','152'," + "'Credit','" + drAmt.ToString() + "'," +
                                    "'By Cash','By Purchase Updation','Purchase'" + ",Convert(date,'" + DateTime.Now.ToString() + "',103),'" + FYearId + "','" + UserId + "')";
                                objdal.dtTransaction.Rows.Add(str);
                            }
                            // A cash payment queues a pair of Debit entries with the same amount
                            // and receipt id, one under SubId '143' and one under '152'.
                            if (Convert.ToDouble(txtPaidamt.Text.Trim()) > 0)
                            {
                                str = "Insert into " + DayBookTbl + "(Custid,Storeid,SubId,AccType,Amount,Paymode,Remark,EntryType,TransDt,FYearID ,UserID,PurRecId)" +
                                        "values('0','" + StoreID + "','143'," + "'Debit','" + txtPaidamt.Text.Trim() + "'," +
                                        "'By Cash','By Purchase Updation','Purchase'" + ",Convert(date,'" + DateTime.Now.ToString() + "',103),'" + FYearId + "','" + UserId + "','" + PurId + "')";
                                objdal.dtTransaction.Rows.Add(str);

                                str = "Insert into " + DayBookTbl + "(Custid,Storeid,SubId,AccType,Amount,Paymode,Remark,EntryType,TransDt,FYearID ,UserID,PurRecId)" +
                                    "values('0','" + StoreID + "','152'," + "'Debit','" + txtPaidamt.Text.Trim() + "'," +
                                    "'By Cash','By Purchase Updation','Purchase'" + ",Convert(date,'" + DateTime.Now.ToString() + "',103),'" + FYearId + "','" + UserId + "','" + PurId + "')";
                                objdal.dtTransaction.Rows.Add(str);
                            }
                        }
                        else if (cbBillType.SelectedItem.ToString() == "CREDIT")
                        {
                            // A CREDIT bill only records the increase; no payment entries are
                            // queued for it.
                            if (drAmt > 0)
                            {
                                str = "Insert into " + DayBookTbl + "(Custid,Storeid,SubId,AccType,Amount,Paymode,Remark,EntryType,TransDt,FYearID ,UserID)" +
                                    "values('0','" + StoreID + "','152'," + "'Credit','" + drAmt.ToString() + "'," +
                                    "'By Credit','By Purchase Updation','Purchase'" + ",Convert(date,'" + DateTime.Now.ToString() + "',103),'" + FYearId + "','" + UserId + "')";
                                objdal.dtTransaction.Rows.Add(str);
                            }
                        }
                        else if (cbBillType.SelectedItem.ToString() == "CHEQUE" && ddlan.SelectedIndex > -1 && txtcheque.Text.Trim() != string.Empty)
                        {
                            // CHEQUE needs a selected account and cheque details to reach this
                            // branch. A payment then queues a Debit under '152' and a second Debit
                            // under the account selected in ddlan, flagged 'P'.
                            if (drAmt > 0)
                            {
                                str = "Insert into " + DayBookTbl + "(Custid,Storeid,SubId,AccType,Amount,Paymode,Remark,BankDtls,ChequeDtls,EntryType,TransDt,FYearID ,UserID)" +
                                    "values('0','" + StoreID + "','152'," + "'Credit','" + drAmt.ToString() + "'," +
                                    "'By Cheque','By Purchase Updation','" + EscapeSqlLiteral(txtBankname.Text.Trim()) + "','" + EscapeSqlLiteral(txtcheque.Text.Trim()) + "','Purchase'" + ",Convert(date,'" + DateTime.Now.ToString() + "',103),'" + FYearId + "','" + UserId + "')";
                                objdal.dtTransaction.Rows.Add(str);
                            }
                            if (Convert.ToDouble(txtPaidamt.Text.Trim()) > 0)
                            {
                                str = "Insert into " + DayBookTbl + "(Custid,Storeid,SubId,AccType,Amount,Paymode,Remark,BankDtls,ChequeDtls,EntryType,TransDt,FYearID ,UserID,PurRecId)" +
                                        "values('0','" + StoreID + "','152'," + "'Debit','" + txtPaidamt.Text.Trim() + "'," +
                                        "'By Cheque','By Purchase Updation','" + EscapeSqlLiteral(txtBankname.Text.Trim()) + "','" + EscapeSqlLiteral(txtcheque.Text.Trim()) + "','Purchase'" + ",Convert(date,'" + DateTime.Now.ToString() + "',103),'" + FYearId + "','" + UserId + "','" + PurId + "')";
                                objdal.dtTransaction.Rows.Add(str);

                                str = "Insert into " + DayBookTbl + "(Custid,Storeid,SubId,AccType,Amount,Paymode,Remark,BankDtls,ChequeDtls,EntryType,Flag,TransDt,FYearID ,UserID,PurRecId)" +
                                    "values('0','" + StoreID + "','" + ddlan.SelectedValue?.ToString() + "'," + "'Debit','" + txtPaidamt.Text.Trim() + "'," +
                                "'By Cheque','By Purchase Updation','" + EscapeSqlLiteral(txtBankname.Text.Trim()) + "','" + EscapeSqlLiteral(txtcheque.Text.Trim()) + "','Purchase','P'" + ",Convert(date,'" + DateTime.Now.ToString() + "',103),'" + FYearId + "','" + UserId + "','" + PurId + "')";
                                objdal.dtTransaction.Rows.Add(str);
                            }
                        }
                        else if (cbBillType.SelectedItem.ToString() == "BANK" && ddlan.SelectedIndex > -1)
                        {
                            // BANK needs a selected account. A payment again queues a Debit under
                            // '152' and one under the selected account, both carrying the receipt
                            // id.
                            if (drAmt > 0)
                            {
                                str = "Insert into " + DayBookTbl + "(Custid,Storeid,SubId,AccType,Amount,Paymode,Remark,BankDtls,EntryType,TransDt,FYearID ,UserID)" +
                                    "values('0','" + StoreID + "','152'," + "'Credit','" + drAmt.ToString() + "'," +
                                    "'By Bank','By Purchase Updation','" + EscapeSqlLiteral(txtBankname.Text.Trim()) + "','Purchase'" + ",Convert(date,'" + DateTime.Now.ToString() + "',103),'" + FYearId + "','" + UserId + "')";
                                objdal.dtTransaction.Rows.Add(str);
                            }
                            if (Convert.ToDouble(txtPaidamt.Text.Trim()) > 0)
                            {
                                str = "Insert into " + DayBookTbl + "(Custid,Storeid,SubId,AccType,Amount,Paymode,Remark,BankDtls,EntryType,TransDt,FYearID ,UserID,PurRecId)" +
                                        "values('0','" + StoreID + "','152'," + "'Debit','" + txtPaidamt.Text.Trim() + "'," +
                                        "'By Bank','By Purchase Updation','" + EscapeSqlLiteral(txtBankname.Text.Trim()) + "','Purchase'" + ",Convert(date,'" + DateTime.Now.ToString() + "',103),'" + FYearId + "','" + UserId + "','" + PurId + "')";
                                objdal.dtTransaction.Rows.Add(str);

                                str = "Insert into " + DayBookTbl + "(Custid,Storeid,SubId,AccType,Amount,Paymode,Remark,BankDtls,EntryType,TransDt,FYearID ,UserID,PurRecId)" +
                                    "values('0','" + StoreID + "','" + ddlan.SelectedValue?.ToString() + "'," + "'Debit','" + txtPaidamt.Text.Trim() + "'," +
                                "'By Bank','By Purchase Updation','" + EscapeSqlLiteral(txtBankname.Text.Trim()) + "','Purchase'" + ",Convert(date,'" + DateTime.Now.ToString() + "',103),'" + FYearId + "','" + UserId + "','" + PurId + "')";
                                objdal.dtTransaction.Rows.Add(str);
                            }
                        }
                        else
                        {
                            // With the payment-mode details incomplete, the message is always
                            // shown, but the method only aborts when the bill total increased;
                            // with no increase it carries on to the batch.
                            MessageBox.Show("Please fill all manadatory fields..");
                            if (drAmt > 0)
                            {
                                Advance = advanceBefore;
                                return;
                            }
                        }
                    }

                    // For a smaller total, drAmt is the decrease, so it is always positive in this
                    // block. returingAtm is the prepaid amount minus the new final amount.
                    // Example: old 1000, new 800, prepaid 900 gives drAmt 200 and returingAtm 100.
                    if (Convert.ToDouble(lblFinalamt.Text.Trim()) < finalbillAmt)
                    {
                        drAmt = finalbillAmt - Convert.ToDouble(lblFinalamt.Text.Trim());
                        returingAtm = Convert.ToDouble(txtPrePaidAmt.Text) - Convert.ToDouble(lblFinalamt.Text);
                        if (cbBillType.SelectedItem.ToString() == "CASH")
                        {
                            // The decrease is queued as a Debit under '152' for cash. A new cash
                            // payment then adds the same '143' and '152' Debit pair used when the
                            // total grows.
                            if (drAmt > 0)
                            {
                                str = "Insert into " + DayBookTbl + "(Custid,Storeid,SubId,AccType,Amount,Paymode,Remark,EntryType,TransDt,FYearID ,UserID)" +
                                    "values('0','" + StoreID + "','152'," + "'Debit','" + drAmt.ToString() + "'," +
                                    "'By Cash','By Purchase Updation','Purchase'" + ",Convert(date,'" + DateTime.Now.ToString() + "',103),'" + FYearId + "','" + UserId + "')";
                                objdal.dtTransaction.Rows.Add(str);
                            }
                            if (Convert.ToDouble(txtPrePaidAmt.Text) > Convert.ToDouble(lblFinalamt.Text))
                            {
                                if (dr.ToString() == "No")
                                {
                                    str = "Insert into " + DayBookTbl + "(Custid,Storeid,SubId,AccType,Amount,Paymode,Remark,EntryType,TransDt,FYearID ,UserID,PurRecId)" +
                                    "values('0','" + StoreID + "','152'," + "'Credit','" + returingAtm.ToString() + "'," +
                                    "'By Cash','By Purchase Updation','Purchase'" + ",Convert(date,'" + DateTime.Now.ToString() + "',103),'" + FYearId + "','" + UserId + "','" + PurId + "')";
                                    objdal.dtTransaction.Rows.Add(str);

                                    str = "Insert into " + DayBookTbl + "(Custid,Storeid,SubId,AccType,Amount,Paymode,Remark,EntryType,TransDt,FYearID ,UserID,PurRecId)" +
                                           "values('0','" + StoreID + "','143'," + "'Credit','" + returingAtm.ToString() + "'," +
                                           "'By Cash','By Purchase Updation','Purchase'" + ",Convert(date,'" + DateTime.Now.ToString() + "',103),'" + FYearId + "','" + UserId + "','" + PurId + "')";
                                    objdal.dtTransaction.Rows.Add(str);
                                }
                            }
                            else if (Convert.ToDouble(txtPaidamt.Text.Trim()) > 0)
                            {
                                str = "Insert into " + DayBookTbl + "(Custid,Storeid,SubId,AccType,Amount,Paymode,Remark,EntryType,TransDt,FYearID ,UserID,PurRecId)" +
                                    "values('0','" + StoreID + "','143'," + "'Debit','" + txtPaidamt.Text.Trim() + "'," +
                                    "'By Cash','By Purchase Updation','Purchase'" + ",Convert(date,'" + DateTime.Now.ToString() + "',103),'" + FYearId + "','" + UserId + "','" + PurId + "')";
                                objdal.dtTransaction.Rows.Add(str);

                                str = "Insert into " + DayBookTbl + "(Custid,Storeid,SubId,AccType,Amount,Paymode,Remark,EntryType,TransDt,FYearID ,UserID,PurRecId)" +
                                   "values('0','" + StoreID + "','152'," + "'Debit','" + txtPaidamt.Text.Trim() + "'," +
                                   "'By Cash','By Purchase Updation','Purchase'" + ",Convert(date,'" + DateTime.Now.ToString() + "',103),'" + FYearId + "','" + UserId + "','" + PurId + "')";
                                objdal.dtTransaction.Rows.Add(str);
                            }
                        }

                        else if (cbBillType.SelectedItem.ToString() == "CREDIT")
                        {
                            // A CREDIT bill again only records the change in total, here as a
                            // Debit with the paymode text "By Cash".
                            if (drAmt > 0)
                            {
                                str = "Insert into " + DayBookTbl + "(Custid,Storeid,SubId,AccType,Amount,Paymode,Remark,EntryType,TransDt,FYearID ,UserID)" +
                                    "values('0','" + StoreID + "','152'," + "'Debit','" + drAmt.ToString() + "'," +
                                    "'By Cash','By Purchase Updation','Purchase'" + ",Convert(date,'" + DateTime.Now.ToString() + "',103),'" + FYearId + "','" + UserId + "')";
                                objdal.dtTransaction.Rows.Add(str);
                            }
                        }
                        else if (cbBillType.SelectedItem.ToString() == "CHEQUE" && ddlan.SelectedIndex > -1 && txtcheque.Text.Trim() != string.Empty)
                        {
                            // For CHEQUE, the decrease is queued as a Debit without a further
                            // positive-amount check. A new payment then adds a '152' Debit and a
                            // Debit under the selected account flagged 'P'.
                            str = "Insert into " + DayBookTbl + "(Custid,Storeid,SubId,AccType,Amount,Paymode,Remark,BankDtls,ChequeDtls,EntryType,TransDt,FYearID ,UserID)" +
                                "values('0','" + StoreID + "','152'," + "'Debit','" + drAmt.ToString() + "'," +
                                "'By Cheque','By Purchase Updation','" + EscapeSqlLiteral(txtBankname.Text.Trim()) + "','" + EscapeSqlLiteral(txtcheque.Text.Trim()) + "','Purchase'" + ",Convert(date,'" + DateTime.Now.ToString() + "',103),'" + FYearId + "','" + UserId + "')";
                            objdal.dtTransaction.Rows.Add(str);

                            if (Convert.ToDouble(txtPrePaidAmt.Text) > Convert.ToDouble(lblFinalamt.Text))
                            {
                                if (dr.ToString() == "No")
                                {
                                    str = "Insert into " + DayBookTbl + "(Custid,Storeid,SubId,AccType,Amount,Paymode,Remark,BankDtls,ChequeDtls,Flag,EntryType,TransDt,FYearID ,UserID,PurRecId)" +
                                     "values('0','" + StoreID + "','" + ddlan.SelectedValue?.ToString() + "'," + "'Credit','" + txtPrePaidAmt.Text + "'," +
                                     "'By Cheque','By Purchase Updation','" + EscapeSqlLiteral(txtBankname.Text.Trim()) + "','" + EscapeSqlLiteral(txtcheque.Text.Trim()) + "','P','Purchase'" + ",Convert(date,'" + DateTime.Now.ToString() + "',103),'" + FYearId + "','" + UserId + "','" + PurId + "')";
                                    objdal.dtTransaction.Rows.Add(str);

                                    str = "Insert into " + DayBookTbl + "(Custid,Storeid,SubId,AccType,Amount,Paymode,Remark,BankDtls,ChequeDtls,Flag,EntryType,TransDt,FYearID ,UserID,PurRecId)" +
                                     "values('0','" + StoreID + "','152'," + "'Credit','" + txtPrePaidAmt.Text + "'," +
                                     "'By Cheque','By Purchase Updation','" + EscapeSqlLiteral(txtBankname.Text.Trim()) + "','" + EscapeSqlLiteral(txtcheque.Text.Trim()) + "','P','Purchase'" + ",Convert(date,'" + DateTime.Now.ToString() + "',103),'" + FYearId + "','" + UserId + "','" + PurId + "')";
                                    objdal.dtTransaction.Rows.Add(str);
                                }
                            }
                            else if (Convert.ToDouble(txtPaidamt.Text.Trim()) > 0)
                            {
                                str = "Insert into " + DayBookTbl + "(Custid,Storeid,SubId,AccType,Amount,Paymode,Remark,BankDtls,ChequeDtls,EntryType,TransDt,FYearID ,UserID,PurRecId)" +
                                    "values('0','" + StoreID + "','152'," + "'Debit','" + txtPaidamt.Text.Trim() + "'," +
                                    "'By Cheque','By Purchase Updation','" + EscapeSqlLiteral(txtBankname.Text.Trim()) + "','" + EscapeSqlLiteral(txtcheque.Text.Trim()) + "','Purchase'" + ",Convert(date,'" + DateTime.Now.ToString() + "',103),'" + FYearId + "','" + UserId + "','" + PurId + "')";
                                objdal.dtTransaction.Rows.Add(str);

                                str = "Insert into " + DayBookTbl + "(Custid,Storeid,SubId,AccType,Amount,Paymode,Remark,BankDtls,ChequeDtls,Flag,EntryType,TransDt,FYearID ,UserID,PurRecId)" +
                                    "values('0','" + StoreID + "','" + ddlan.SelectedValue?.ToString() + "'," + "'Debit','" + txtPaidamt.Text.Trim() + "'," +
                                    "'By Cheque','By Purchase Updation','" + EscapeSqlLiteral(txtBankname.Text.Trim()) + "','" + EscapeSqlLiteral(txtcheque.Text.Trim()) + "','P','Purchase'" + ",Convert(date,'" + DateTime.Now.ToString() + "',103),'" + FYearId + "','" + UserId + "','" + PurId + "')";
                                objdal.dtTransaction.Rows.Add(str);
                            }
                        }
                        else if (cbBillType.SelectedItem.ToString() == "BANK" && ddlan.SelectedIndex > -1)
                        {
                            // For BANK, the decrease is queued as a Debit, and a new payment adds
                            // entries under '152' and the selected account with the remark "By
                            // Purchase Invoice".
                            str = "Insert into " + DayBookTbl + "(Custid,Storeid,SubId,AccType,Amount,Paymode,Remark,BankDtls,EntryType,TransDt,FYearID ,UserID)" +
                                "values('0','" + StoreID + "','152'," + "'Debit','" + drAmt.ToString() + "'," +
                                "'By Bank','By Purchase Updation','" + EscapeSqlLiteral(txtBankname.Text.Trim()) + "','Purchase'" + ",Convert(date,'" + DateTime.Now.ToString() + "',103),'" + FYearId + "','" + UserId + "')";
                            objdal.dtTransaction.Rows.Add(str);

                            if (Convert.ToDouble(txtPrePaidAmt.Text) > Convert.ToDouble(lblFinalamt.Text))
                            {
                                if (dr.ToString() == "No")
                                {
                                    str = "Insert into " + DayBookTbl + "(Custid,Storeid,SubId,AccType,Amount,Paymode,Remark,BankDtls,EntryType,TransDt,FYearID ,UserID,PurRecId)" +
                                     "values('0','" + StoreID + "','" + ddlan.SelectedValue?.ToString() + "'," + "'Credit','" + txtPrePaidAmt.Text + "'," +
                                     "'By Bank','By Purchase Updation','" + EscapeSqlLiteral(txtBankname.Text.Trim()) + "','Purchase'" + ",Convert(date,'" + DateTime.Now.ToString() + "',103),'" + FYearId + "','" + UserId + "','" + PurId + "')";
                                    objdal.dtTransaction.Rows.Add(str);

                                    str = "Insert into " + DayBookTbl + "(Custid,Storeid,SubId,AccType,Amount,Paymode,Remark,BankDtls,EntryType,TransDt,FYearID ,UserID,PurRecId)" +
                                     "values('0','" + StoreID + "','152'," + "'Credit','" + txtPrePaidAmt.Text + "'," +
                                     "'By Bank','By Purchase Updation','" + EscapeSqlLiteral(txtBankname.Text.Trim()) + "','Purchase'" + ",Convert(date,'" + DateTime.Now.ToString() + "',103),'" + FYearId + "','" + UserId + "','" + PurId + "')";
                                    objdal.dtTransaction.Rows.Add(str);
                                }
                            }
                            else if (Convert.ToDouble(txtPaidamt.Text.Trim()) > 0)
                            {
                                str = "Insert into " + DayBookTbl + "(Custid,Storeid,SubId,AccType,Amount,Paymode,Remark,BankDtls,EntryType,TransDt,FYearID ,UserID,PurRecId)" +
                                    "values('0','" + StoreID + "','152'," + "'Debit','" + txtPaidamt.Text.Trim() + "'," +
                                    "'By Bank','By Purchase Invoice','" + EscapeSqlLiteral(txtBankname.Text.Trim()) + "','Purchase'" + ",Convert(date,'" + DateTime.Now.ToString() + "',103),'" + FYearId + "','" + UserId + "','" + PurId + "')";
                                objdal.dtTransaction.Rows.Add(str);

                                str = "Insert into " + DayBookTbl + "(Custid,Storeid,SubId,AccType,Amount,Paymode,Remark,BankDtls,EntryType,TransDt,FYearID ,UserID,PurRecId)" +
                                    "values('0','" + StoreID + "','" + ddlan.SelectedValue?.ToString() + "'," + "'Debit','" + txtPaidamt.Text.Trim() + "'," +
                                "'By Bank','By Purchase Invoice','" + EscapeSqlLiteral(txtBankname.Text.Trim()) + "','Purchase'" + ",Convert(date,'" + DateTime.Now.ToString() + "',103),'" + FYearId + "','" + UserId + "','" + PurId + "')";
                                objdal.dtTransaction.Rows.Add(str);
                            }
                        }
                        else
                        {
                            // Here incomplete payment-mode details always abort, unlike the
                            // increase case above, and the advance is put back first.
                            MessageBox.Show("Please fill all manadatory fields..");
                            Advance = advanceBefore;
                            return;
                        }
                    }

                    // All queued statements run in one call, and a positive result counts as
                    // success. The normalizing helpers run only after that, on the committed data,
                    // before the form switches back to the bill search panel and is cleared.
                    if (objdal.InsertUpdateDeleteData(objdal.dtTransaction) > 0)
                    {
                        SupplierVoucherBalanceHelper.NormalizeSupplierBalanceAfterEntry(objdal, StoreID, FYearId);
                        StockReconciliationHelper.NormalizeAffectedProductsAfterEntry(objdal, FYearId, affectedPurchaseItems.ToArray());
                        pnlName = "BillSearch";
                        pnlVisibility();
                        txtPaidamt.Text = "0";
                        dataGridViewBillDetails.DataSource = null;
                        btnCancel.Visible = false;
                        btnUpdate.Visible = false;
                        MessageBox.Show("Update successfully.");
                        clearFormFields();
                    }
                    else
                    {
                        // A failed batch shows a message and returns, keeping StoreID, billNo and
                        // PPId so the same bill can be retried. The next attempt clears the queue
                        // first.
                        MessageBox.Show("Something went wrong. Try again.");
                        return;
                    }
                    // The identifiers of the edited bill are cleared only after a successful
                    // update, so no later action can reuse them for this bill.
                    StoreID = ""; billNo = ""; PPId = "";
                }
                else
                {
                    MessageBox.Show("Please select a record");
                }
            }
            catch (Exception ex)
            {
                // Any exception thrown before or during the batch, such as a conversion failure
                // from a form value, is logged through SendExcepToDB and shown to the user.
                // Statements not yet executed stay queued until the next attempt clears them.
                DataAccessLayer.DataAccessClass.SendExcepToDB(ex);
                MessageBox.Show(ex.Message.ToString());
            }
        }

        /// <summary>
        /// Returns the distinct item names stored for a purchase id, using a parameterized query on
        /// the connection string in CommonUtility.sDecrpt. Fill opens and closes the connection
        /// itself. A purchase with no lines gives an empty list, and a null name becomes an empty
        /// string through Convert.ToString.
        /// </summary>
        private List<string> GetPurchaseDocumentItemNames(string ppId)
        {
            List<string> names = new List<string>();
            using (SqlDataAdapter da = new SqlDataAdapter("SELECT DISTINCT ItemName FROM " + PurchaseProductDtlsTbl + " WHERE PPId=@PPId", CommonUtility.sDecrpt))
            {
                da.SelectCommand.Parameters.AddWithValue("@PPId", ppId);
                DataTable items = new DataTable();
                da.Fill(items);
                names.AddRange(items.Rows.Cast<DataRow>().Select(r => Convert.ToString(r[0])));
            }
            return names;
        }

        /// <summary>
        /// Copies the helper's item names from the ItemName column into a new list, so the caller
        /// can append them to the list built from the stored lines.
        /// </summary>
        private List<string> GetPurchaseGridItemNames()
        {
            return new List<string>(StockReconciliationHelper.GetGridItemNames(dataGridViewBillGeneration, "ItemName"));
        }
    }
}
