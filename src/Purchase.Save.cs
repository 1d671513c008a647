/*
 * Saves one purchase bill from the Purchase form by checking the entered data, building a batch of
 * SQL statements and running that batch together at the end. Each queued statement is a row of
 * objdal.dtTransaction, and most are also appended to TxtFileQry, which is written to a text file
 * just before execution. A few writes run at once instead of being queued: a new supplier's rows,
 * the identity reseed and the header insert when an image is attached. Shared ids (maxid for the
 * header, maxreceiptid for receipts and day-book rows) are read before any insert, so every later
 * statement refers to the rows this save creates.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Data.SqlClient;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;
using System.Linq;
using RicherTextBox;
using System.Web.UI;

namespace MelraRia
{
    public partial class Purchase : Form
    {
        public void generateBill()
        {
            try
            {
                // TxtFileQry collects the text of the statements built below with += and is
                // written to Text_File.Text only when at least one grid row qualifies as a
                // product.
                TxtFileQry = "";

                // With an image attached, the connection and transaction are opened here. The
                // header insert carrying the @photo parameter later runs on this same transaction,
                // apart from the queued batch.
                if (pbFileImage.Image != null)
                {
                    con.Open();
                    txn = con.BeginTransaction();

                }

                // puchase holds the header INSERT; it is either queued or, with an image, executed
                // directly through cmd.
                puchase = "";

                #region Approve
                // The user whose UserId is "1" gets ApproveType "Approve" and everyone else
                // "UnApprove". The value is stamped on the header, detail and most receipt rows.
                if (objdal.UserId == "1")
                {
                    ApproveType = "Approve";
                }
                else
                {
                    ApproveType = "UnApprove";
                }
                #endregion

                // Clearing the shared queue keeps statements from an earlier, abandoned attempt
                // from running with this save.
                objdal.dtTransaction.Clear();
              
                str = "";

                #region For Edit condition

                // A positive PrePendingAmtFlag blocks saving. The shown limit is opening balance
                // plus final amount, e.g. 500 + 1200 gives 1700.
                if (PrePendingAmtFlag > 0)
                {
                    double PendingAmt = Convert.ToDouble(txtOpeningBal.Text) + Convert.ToDouble(lblFinalamt.Text);
                    string str = PendingAmt.ToString();
                    MessageBox.Show("Please enter PAID AMOUNT (RUPEES) less than or equal to " + str);
                    txtPaidamt.Select();
                    return;
                }

                #region For Edit condition For Status update

                // Finds an existing purchase with Flag 'R' and the same invoice number in this
                // financial year.
                str = "select PPID,InvoiceNo from    PurchaseProduct where  Flag ='R' and InvoiceNo='" + txtinvoiceno.Text + "' AND FYearId=" + FYearId;

                DataTable dtinv = new DataTable();
                dtinv = objdal.GetDataTable(str);
                // Only the first matching row is used. Its header and detail rows are queued to be
                // set to Flag 'D' in the same batch as the new rows.
                if (dtinv.Rows.Count > 0)
                {
                    string OldPPId = dtinv.Rows[0]["PPID"].ToString();
                    string InvNo = dtinv.Rows[0]["InvoiceNo"].ToString();

                    string Query = "Update    PurchaseProduct set Flag='D' where PPID='" + OldPPId + "' AND FYearId=" + FYearId;
                    objdal.dtTransaction.Rows.Add(Query);

                    string Query1 = "Update     PurchaseProductDtls set Flag='D' where PPID='" + OldPPId + "' AND FYearId=" + FYearId;
                    objdal.dtTransaction.Rows.Add(Query1);
                }

                #endregion

                #endregion

                #region Compulsory Check

                // A row count above 1 is taken to mean at least one entered row besides the grid's
                // trailing new-row line. SubTotal must also parse as a number above zero.
                if (dataGridViewBillGeneration.Rows.Count > 1 && Convert.ToDouble(SubTotal.Text.Trim()) > 0)
                {
                    // Rejects the save when an active (Flag 'A') purchase in this year already has
                    // this invoice number for the supplier named by sname.
                    str = "select sd.StoreId,pp.StoreId from SupplierMaster sd inner join PurchaseProduct pp on sd.StoreId=pp.StoreId WHERE  pp.Flag='A' and pp.InvoiceNo=N'" + txtinvoiceno.Text.Trim() + "' AND sd.StoreName=N'" + sname + "' AND pp.FYearId=" + FYearId;
                    if (objdal.GetDataTable(str).Rows.Count > 0)
                    {
                        MessageBox.Show("Invoice No Already Exists In Purchase. Enter Different.");
                        return;
                    }
                    if (txtPaidamt.Text == string.Empty || txtPaidamt.Text == "")
                    {
                        txtPaidamt.Text = "0";
                    }
                    if (txtOtherCharges.Text == string.Empty)
                    {
                        txtOtherCharges.Text = "0";
                    }
                }
                else
                {
                    MessageBox.Show("Please fill atleast one product details...");
                    dataGridViewBillGeneration.Select();
                    return;
                }
                double payamt = 0;
                // For CASH bills the paid amount is forced to the final amount and nothing is left
                // pending, so payamt below equals the final amount.
                if (cbBillType.Text == "CASH")
                {

                    txtPaidamt.Text = lblFinalamt.Text;
                    lblPendingAmt.Text = "0";
                }


                // For user "1", payamt is paid plus advance, capped at the final amount. Paid 800
                // with advance 300 against a final of 1000 gives 1100, so payamt is 1000. Paid 500
                // with advance 300 gives 800.
                if (objdal.UserId == "1")
                {
                    if (Convert.ToDouble(txtPaidamt.Text) + Convert.ToDouble(txtAdvance.Text) > Convert.ToDouble(lblFinalamt.Text))
                    {
                        double paidamt = Convert.ToDouble(txtPaidamt.Text);
                        double advamt = Convert.ToDouble(txtAdvance.Text);
                        double billamt = Convert.ToDouble(lblFinalamt.Text);
                        payamt = Convert.ToDouble(lblFinalamt.Text);
                    }
                    else
                    {
                        payamt = Convert.ToDouble(txtPaidamt.Text) + Convert.ToDouble(txtAdvance.Text);
                    }
                }
                else
                {
                    // For other users the advance is not counted: paid may not exceed the final
                    // amount, and payamt is simply the paid amount.
                    if (Convert.ToDouble(txtPaidamt.Text) > Convert.ToDouble(lblFinalamt.Text))
                    {
                        MessageBox.Show("Paid Amount '" + txtPaidamt.Text.Trim() + "' is greater than FinalAmount '" + lblFinalamt.Text + "'");
                        return;
                    }
                    payamt = Convert.ToDouble(txtPaidamt.Text);
                }

                // When a purchase order is selected, the bill's final amount must fit in the
                // order's remaining amount. For example, a remaining 4000 against a final 4500
                // stops the save.
                if (cbPoNo.Text != "--Select--")
                {
                    if (Convert.ToDouble(lblRemainPoAmt.Text) < Convert.ToDouble(lblFinalamt.Text))
                    {
                        MessageBox.Show("Please enter Final Amt less than or equal to PO Remaining Amt " + lblRemainPoAmt.Text + ".", this.Text);
                        return;
                    }
                }
                #endregion

                #region If New  Supplier
                // A supplier name not yet in SupplierMaster is inserted immediately, not queued.
                // Its new StoreId is then read back by name to create its supplierOpening row for
                // this year with the typed opening, advance and current opening values.
                if (objdal.GetDataTable("Select * from SupplierMaster where StoreName=N'" + cbStoreName.Text + "'").Rows.Count <= 0)
                {
                    objdal.InsertUpdateDeleteData("Insert Into SupplierMaster(StoreName,Contno,Transdate,Userid)values(N'" + cbStoreName.Text + "','" + txtContact.Text + "',convert(date,'" + DateTime.Now.ToString() + "',103),'" + UserId + "')");

                    string storeid = clsUti.getvalue("Select StoreId from SupplierMaster where StoreName=N'" + cbStoreName.Text + "'");

                    objdal.InsertUpdateDeleteData("Insert Into supplierOpening(StoreId,OpeningBal,Advance,OpenBal,FYearId,Userid)values('" + storeid + "','" + txtOpeningBal.Text + "','" + txtAdvance.Text + "','" + txtCurrentOpenBal.Text + "','" + FYearId + "','" + UserId + "')");
                }
                #endregion
                // StoreID, used by almost every statement below, is not assigned in this method.
                // This call comes after any new supplier row has been written.
                getStoreDtls();

                #region Max Id Get

                // The current highest PPId is read before the header exists. An empty result
                // becomes "1".
                string PPId = clsUti.getvalue("select max(ppid) from    PurchaseProduct");

                if (PPId == string.Empty)
                {
                    PPId = "1";
                }

                #endregion
                // ExtraField and ExtraFieldValue, spliced into the header INSERT, are not set in
                // this method; this call comes before they are used.
                ExtraFieldVisibilty();
                #region CalculationPurchaseProduct
                string PPIdFromPurOrderNoTbl = "";
                // With an order selected, PoId is the order number and the order's due amount is
                // reduced by this bill's final amount. The invoice number is appended to the
                // order's list, so "INV1" becomes "INV1,INV2", or is set outright when the list is
                // empty.
                if (cbPoNo.Text != "--Select--") // by order no
                {
                    str = "Select InvoiceNo from PurchaseOrder where Ppid='" + cbPoNo.Text + "'";
                    string InvoiceNo = clsUti.getvalue(str);
                    string Invoice = "";
                    if (string.IsNullOrEmpty(InvoiceNo))
                    {
                        Invoice = " ,InvoiceNo='" + txtinvoiceno.Text.Trim() + "' ";
                    }
                    else
                    {
                        Invoice = " ,InvoiceNo=(InvoiceNo+','+'" + txtinvoiceno.Text.Trim() + "') ";
                    }


                    // The order update is only queued, so it runs with the rest of the batch and
                    // not at once.
                    str = "UPDATE PurchaseOrder set PurAmtDue=PurAmtDue-'" + lblFinalamt.Text.Trim() + "' " + Invoice + " where Ppid='" + cbPoNo.Text + "' and StoreId='" + cbStoreName.SelectedValue + "'";
                    objdal.dtTransaction.Rows.Add(str);
                    PPIdFromPurOrderNoTbl = cbPoNo.Text;
                }
                else
                {
                    // Without an order, PoId holds the id of the project named in cbProjectName,
                    // or "0" when no project matches.
                    str = "Select Id From Projectmaster where ProjectName=N'" + cbProjectName.Text + "'";
                    PPIdFromPurOrderNoTbl = clsUti.getvalue(str);
                    if (PPIdFromPurOrderNoTbl == string.Empty)
                    {
                        PPIdFromPurOrderNoTbl = "0";
                    }
                }
                // Runs immediately. Reseeding the identity to the current maximum makes the next
                // inserted PPId max+1. With a max of 57, the header gets 58, which is the value
                // maxid reads below.
                objdal.InsertUpdateDeleteData("DBCC CHECKIDENT(PurchaseProduct,RESEED," + PPId + ")");

                // GSTFlag goes into the header's GstType column. GstQry and NQry are SET fragments
                // handed to UpdateProductStock, choosing which stock column the unit-size stock
                // change touches.
                if (chbNonGst.Checked)
                {
                    GSTFlag = "NonGst";
                    GstQry = "NonGststock=isnull( NonGststock,0)";
                    NQry = "stock=isnull( stock,0)";

                }
                else
                {
                    GSTFlag = "Gst";
                    GstQry = "stock=stock";
                    NQry = "NonGststock=isnull( NonGststock,0)";
                }

                // An attached image adds the FileImage column and a @photo placeholder to the
                // header INSERT. Without one, both fragments are empty and the statement has no
                // parameter.
                if (pbFileImage.Image != null)
                {
                    DynamicTableImg = " ,FileImage ";
                    DynamicValueimg = " ,@photo ";
                }
                else
                {
                    DynamicTableImg = "";
                    DynamicValueimg = "";
                }


                // Dates are converted with SQL Server style 103 (dd/mm/yyyy), so the date text
                // boxes must hold that layout. PurPaid stores payamt, PurDue the pending label,
                // and SystemDateTime the inward date.
                puchase = " Insert into PurchaseProduct (StoreId,InvoiceNo,TotalPurAmt,PurDiscount,FinalPurAmt,PurPaid,PurDue,NxtServieDt,PurDate,BankName,Chequekdtls,OtherCharges,RoundOffValue,StateType,FYearId,UserId" + ExtraField + ",PurchaseType,ItemRateGstCalculation,Remark,SystemDateTime,PoId,ApproveType,PaymentMode,TotalBillDiscountPer,TotalBillDiscount,TotalGstPer,TotalGstAmt,GstType " + DynamicTableImg + ") values('" + StoreID + "','" + txtinvoiceno.Text.Trim() + "','" + lblBillTotal.Text + "','" + lblDisTot.Text + "','" + lblFinalamt.Text + "','" + payamt.ToString() + "','" + lblPendingAmt.Text + "',CONVERT(DATE,'" + txtNextDt.Text + "',103),Convert(date,'" + purDate.Text + "',103),N'" + txtBankname.Text.Trim() + "',N'" + txtcheque.Text.Trim() + "','" + txtOtherCharges.Text.Trim() + "','" + txtRoundOff.Text.Trim() + "','" + cbStateType.SelectedItem.ToString() + "','" + FYearId + "','" + UserId + "' " + ExtraFieldValue + ",'Purchase','" + ItemPriceGstCalculation + "',N'" + txtRemark.Text.Trim() + "',CONVERT(DATE,'" + txtInwardDate.Text + "',103),'" + PPIdFromPurOrderNoTbl + "','" + ApproveType + "','" + cbBillType.Text + "','" + txtDisPercent.Text.Trim() + "','" + txtDisAmt.Text.Trim() + "','" + cbBillGstPer.Text + "','" + txtBillGstAmt.Text.Trim() + "','" + GSTFlag + "' " + DynamicValueimg + ")";

                #region For SQLObject

                TxtFileQry += puchase;

                // Only the imageless header is queued. The image version runs through cmd at the
                // end, ahead of the batch, because the queued receipt rows find this header with
                // (select max(PPId)).
                if (pbFileImage.Image == null)
                {
                    objdal.dtTransaction.Rows.Add(puchase);
                }

                #endregion

                // maxid is read before the header is inserted, so max+1 is the id the header is
                // about to receive (58 in the reseed example). Detail rows and the stock
                // normalisation use it as the purchase id.
                maxid = clsUti.getvalue("select max(ppid)+1 from     PurchaseProduct ");

                if (maxid == string.Empty)
                {
                    maxid = Convert.ToString(1);
                }


                #endregion
                // Receives the financial year and the item names from the grid before any detail
                // or stock statement for those items is queued.
                StockReconciliationHelper.EnsureBaselineForProducts(objdal, FYearId, GetPurchaseGridItemNames().ToArray());
                #region PurchaseProductDetails Calculation

                // One receipt id serves the whole save: every PurReceiptDtls row and every
                // day-book row below carries this same max+1 value, or 1 on an empty table.
                string maxreceiptid = clsUti.getvalue("select max(PurRecId)+1 from         PurReceiptDtls ");

                if (maxreceiptid == string.Empty)
                {
                    maxreceiptid = Convert.ToString(1);
                }
               
                #endregion

                #region Purchase Amount Calculation For paid and Due Amt

                // Receipt rows depend on how the typed opening balance compares with the
                // supplier's current opening. The cases are both zero, typed positive with current
                // zero, equal nonzero, and typed above current. When the typed balance is below
                // the current one, none of these branches match and no receipt row is queued here.
                if ((Convert.ToDouble(txtOpeningBal.Text) == 0 && Convert.ToDouble(txtCurrentOpenBal.Text) == 0))
                {
                    // With the advance unchanged, a single receipt for the typed paid amount is
                    // linked to the new header. CHEQUE rows additionally get Flag 'P'.
                    if (Convert.ToDouble(txtAdvance.Text) == Convert.ToDouble(txtCurrentAdvance.Text))
                    {
                        // For Paid Amt Entry (For Advance Not entered in Purchase Window But entered in Customer Window)
                        #region PurRecId
                        if (cbBillType.Text == "CHEQUE")
                        {
                            // The max(PPId) subquery is evaluated when the batch runs, after the
                            // header insert, so it yields the new header's id.
                            TxtFileQry += purrec = " Insert into  PurReceiptDtls(PurRecId,PPId,StoreId,PurPaid,Receptdate,PaymentMode,BankDtls,ChequeDtls,FYearId,UserId,Flag,ApproveType) values('" + maxreceiptid + "',(select max(PPId) from    PurchaseProduct),'" + StoreID + "','" + txtPaidamt.Text + "',Convert(date,'" + purDate.Text + "',103),'" + cbBillType.Text + "','" + txtBankname.Text.Trim() + "','" + txtcheque.Text.Trim() + "','" + FYearId + "','" + UserId + "','P','" + ApproveType + "')";
                            objdal.dtTransaction.Rows.Add(purrec);
                        }
                        else
                        {
                            TxtFileQry += purrec = " Insert into  PurReceiptDtls(PurRecId,PPId,StoreId,PurPaid,Receptdate,PaymentMode,BankDtls,ChequeDtls,FYearId,UserId,ApproveType) values('" + maxreceiptid + "',(select max(PPId) from    PurchaseProduct),'" + StoreID + "','" + txtPaidamt.Text + "',Convert(date,'" + purDate.Text + "',103),'" + cbBillType.Text + "','" + txtBankname.Text.Trim() + "','" + txtcheque.Text.Trim() + "','" + FYearId + "','" + UserId + "','" + ApproveType + "')";
                            objdal.dtTransaction.Rows.Add(purrec);
                        }
                        #endregion
                    }


                    else if (Convert.ToDouble(txtAdvance.Text) > Convert.ToDouble(txtCurrentAdvance.Text))
                    {
                        #region AdvanceEntered

                        // minusAdvance is the part of the advance used by this bill, e.g. advance
                        // 1000 and current advance 400 give 600. User "1" stores the current
                        // advance (400) back on supplierOpening. Others store the difference
                        // (600).
                        double minusAdvance = Convert.ToDouble(txtAdvance.Text) - Convert.ToDouble(txtCurrentAdvance.Text);

                        if (objdal.UserId == "1")
                        {
                            TxtFileQry += str = " Update supplierOpening set Advance='" + txtCurrentAdvance.Text + "' where StoreID=" + StoreID + " AND FYearId='" + FYearId + "'";
                            objdal.dtTransaction.Rows.Add(str);
                        }
                        else
                        {
                            TxtFileQry += str = " Update supplierOpening set Advance='" + minusAdvance + "' where StoreID=" + StoreID + " AND FYearId='" + FYearId + "'";
                            objdal.dtTransaction.Rows.Add(str);

                        }


                        // Two receipts are queued: one with PPId 0 and amount 0, and one linked to
                        // the header carrying the paid amount. When nothing is paid, the linked
                        // row also carries 0.
                        if (Convert.ToDouble(txtPaidamt.Text) > 0)
                        {
                            if (cbBillType.Text == "CHEQUE")
                            {
                                TxtFileQry += purrec = " Insert into  PurReceiptDtls(PurRecId,PPId,StoreId,PurPaid,Receptdate,PaymentMode,BankDtls,ChequeDtls,FYearId,UserId,Flag,ApproveType) values('" + maxreceiptid + "',0,'" + StoreID + "','" + 0 + "',Convert(date,'" + purDate.Text + "',103),'" + cbBillType.Text + "','" + txtBankname.Text.Trim() + "','" + txtcheque.Text.Trim() + "','" + FYearId + "','" + UserId + "','P','" + ApproveType + "')";
                                objdal.dtTransaction.Rows.Add(purrec);
                                TxtFileQry += purrec = " Insert into   PurReceiptDtls(PurRecId,PPId,StoreId,PurPaid,Receptdate,PaymentMode,BankDtls,ChequeDtls,FYearId,UserId,Flag,ApproveType) values('" + maxreceiptid + "',(select max(PPId) from    PurchaseProduct),'" + StoreID + "','" + txtPaidamt.Text + "',Convert(date,'" + purDate.Text + "',103),'" + cbBillType.Text + "','" + txtBankname.Text.Trim() + "','" + txtcheque.Text.Trim() + "','" + FYearId + "','" + UserId + "','P','" + ApproveType + "')";
                                objdal.dtTransaction.Rows.Add(purrec);
                            }
                            else
                            {
                                TxtFileQry += purrec = " Insert into  PurReceiptDtls(PurRecId,PPId,StoreId,PurPaid,Receptdate,PaymentMode,BankDtls,ChequeDtls,FYearId,UserId,ApproveType) values('" + maxreceiptid + "',0,'" + StoreID + "','" + 0 + "',Convert(date,'" + purDate.Text + "',103),'" + cbBillType.Text + "','" + txtBankname.Text.Trim() + "','" + txtcheque.Text.Trim() + "','" + FYearId + "','" + UserId + "','" + ApproveType + "')";
                                objdal.dtTransaction.Rows.Add(purrec);
                                TxtFileQry += purrec = " Insert into   PurReceiptDtls(PurRecId,PPId,StoreId,PurPaid,Receptdate,PaymentMode,BankDtls,ChequeDtls,FYearId,UserId,ApproveType) values('" + maxreceiptid + "',(select max(PPId) from    PurchaseProduct),'" + StoreID + "','" + txtPaidamt.Text + "',Convert(date,'" + purDate.Text + "',103),'" + cbBillType.Text + "','" + txtBankname.Text.Trim() + "','" + txtcheque.Text.Trim() + "','" + FYearId + "','" + UserId + "','" + ApproveType + "')";
                                objdal.dtTransaction.Rows.Add(purrec);
                            }
                        }
                        else
                        {
                            TxtFileQry += purrec = " Insert into  PurReceiptDtls (PurRecId,PPId,StoreId,PurPaid,Receptdate,PaymentMode,BankDtls,ChequeDtls,FYearId,UserId,ApproveType) values('" + maxreceiptid + "',0,'" + StoreID + "','" + 0 + "',Convert(date,'" + purDate.Text + "',103),'" + cbBillType.Text + "','" + txtBankname.Text.Trim() + "','" + txtcheque.Text.Trim() + "','" + FYearId + "','" + UserId + "','" + ApproveType + "')";
                            objdal.dtTransaction.Rows.Add(purrec);
                            TxtFileQry += purrec = " Insert into  PurReceiptDtls(PurRecId,PPId,StoreId,PurPaid,Receptdate,PaymentMode,BankDtls,ChequeDtls,FYearId,UserId,ApproveType) values('" + maxreceiptid + "',(select max(PPId) from    PurchaseProduct),'" + StoreID + "','" + 0 + "',Convert(date,'" + purDate.Text + "',103),'" + cbBillType.Text + "','" + txtBankname.Text.Trim() + "','" + txtcheque.Text.Trim() + "','" + FYearId + "','" + UserId + "','" + ApproveType + "')";
                            objdal.dtTransaction.Rows.Add(purrec);
                        }
                        #endregion
                    }
                    else if (Convert.ToDouble(txtAdvance.Text) < Convert.ToDouble(txtCurrentAdvance.Text))
                    {
                        #region AdvanceDecreased

                        // PlusOpenBal is current advance minus typed advance, e.g. 700 - 200 =
                        // 500. User "1" stores 700 as the advance and others store 500.
                        double PlusOpenBal = Convert.ToDouble(txtCurrentAdvance.Text) - Convert.ToDouble(txtAdvance.Text);

                        if (objdal.UserId == "1")
                        {
                            TxtFileQry += str = " Update supplierOpening set Advance='" + txtCurrentAdvance.Text + "' where StoreID=" + StoreID + " AND FYearId='" + FYearId + "'";
                            objdal.dtTransaction.Rows.Add(str);
                        }
                        else
                        {
                            TxtFileQry += str = " Update supplierOpening set Advance='" + PlusOpenBal + "' where StoreID=" + StoreID + " AND FYearId='" + FYearId + "'";
                            objdal.dtTransaction.Rows.Add(str);

                        }

                        // The unlinked row (PPId 0) records PlusOpenBal, and the header-linked row
                        // records payamt as computed above.
                        if (cbBillType.Text == "CHEQUE")
                        {
                            TxtFileQry += purrec = " Insert into         PurReceiptDtls(PurRecId,PPId,StoreId,PurPaid,Receptdate,PaymentMode,BankDtls,ChequeDtls,FYearId,UserId,Flag,ApproveType) values('" + maxreceiptid + "',0,'" + StoreID + "','" + PlusOpenBal + "',Convert(date,'" + purDate.Text + "',103),'" + cbBillType.Text + "','" + txtBankname.Text.Trim() + "','" + txtcheque.Text.Trim() + "','" + FYearId + "','" + UserId + "','P','" + ApproveType + "')";
                            objdal.dtTransaction.Rows.Add(purrec);
                            TxtFileQry += purrec = " Insert into         PurReceiptDtls(PurRecId,PPId,StoreId,PurPaid,Receptdate,PaymentMode,BankDtls,ChequeDtls,FYearId,UserId,Flag,ApproveType) values('" + maxreceiptid + "',(select max(PPId) from    PurchaseProduct),'" + StoreID + "','" + payamt + "',Convert(date,'" + purDate.Text + "',103),'" + cbBillType.Text + "','" + txtBankname.Text.Trim() + "','" + txtcheque.Text.Trim() + "','" + FYearId + "','" + UserId + "','P','" + ApproveType + "')";
                            objdal.dtTransaction.Rows.Add(purrec);
                        }
                        else
                        {
                            TxtFileQry += purrec = " Insert into         PurReceiptDtls(PurRecId,PPId,StoreId,PurPaid,Receptdate,PaymentMode,BankDtls,ChequeDtls,FYearId,UserId,ApproveType) values('" + maxreceiptid + "',0,'" + StoreID + "','" + PlusOpenBal + "',Convert(date,'" + purDate.Text + "',103),'" + cbBillType.Text + "','" + txtBankname.Text.Trim() + "','" + txtcheque.Text.Trim() + "','" + FYearId + "','" + UserId + "','" + ApproveType + "')";
                            objdal.dtTransaction.Rows.Add(purrec);
                            TxtFileQry += purrec = " Insert into         PurReceiptDtls(PurRecId,PPId,StoreId,PurPaid,Receptdate,PaymentMode,BankDtls,ChequeDtls,FYearId,UserId,ApproveType) values('" + maxreceiptid + "',(select max(PPId) from    PurchaseProduct),'" + StoreID + "','" + payamt + "',Convert(date,'" + purDate.Text + "',103),'" + cbBillType.Text + "','" + txtBankname.Text.Trim() + "','" + txtcheque.Text.Trim() + "','" + FYearId + "','" + UserId + "','" + ApproveType + "')";
                            objdal.dtTransaction.Rows.Add(purrec);
                        }

                        #endregion
                    }
                }

                #region As it is logic ,No Opening Amt opnly Paid Amt is To be considered

                else if (Convert.ToDouble(txtOpeningBal.Text) > 0 && Convert.ToDouble(txtCurrentOpenBal.Text) == 0)
                {

                    // A typed opening balance that no longer exists on the supplier (current zero)
                    // is cleared to 0 on supplierOpening first.
                    string openbalupdate = " Update supplierOpening set OpeningBal=0 where StoreID='" + StoreID + "' AND FYearId='" + FYearId + "'";
                    TxtFileQry += openbalupdate;
                    objdal.dtTransaction.Rows.Add(openbalupdate);

                    // Receipts are queued here only when no advance was typed; with a typed
                    // advance this branch adds no receipt rows.
                    if (Convert.ToDouble(txtAdvance.Text) == 0)
                    {
                        if (Convert.ToDouble(txtCurrentAdvance.Text) > 0)
                        {
                            TxtFileQry += str = " Update supplierOpening set Advance='" + txtCurrentAdvance.Text + "' where StoreID=" + StoreID + " AND FYearId='" + FYearId + "'";
                            objdal.dtTransaction.Rows.Add(str);
                        }
                        // The unlinked row takes current advance plus opening balance, and the
                        // linked row takes whatever of the paid amount is left. Opening 300,
                        // current advance 0 and paid 1000 give rows of 300 and 700.
                        double plusopenbalwithadvance = Convert.ToDouble(txtCurrentAdvance.Text) + Convert.ToDouble(txtOpeningBal.Text);
                        double billremainamt = Convert.ToDouble(txtPaidamt.Text) - plusopenbalwithadvance;
                        if (cbBillType.Text == "CHEQUE")
                        {
                            TxtFileQry += purrec = " Insert into PurReceiptDtls(PurRecId,PPId,StoreId,PurPaid,Receptdate,PaymentMode,BankDtls,ChequeDtls,FYearId,UserId,Flag,ApproveType) values('" + maxreceiptid + "',0,'" + StoreID + "','" + plusopenbalwithadvance + "',Convert(date,'" + purDate.Text + "',103),'" + cbBillType.Text + "','" + txtBankname.Text.Trim() + "','" + txtcheque.Text.Trim() + "','" + FYearId + "','" + UserId + "','P','" + ApproveType + "')";
                            objdal.dtTransaction.Rows.Add(purrec);
                            TxtFileQry += purrec = " Insert into         PurReceiptDtls(PurRecId,PPId,StoreId,PurPaid,Receptdate,PaymentMode,BankDtls,ChequeDtls,FYearId,UserId,Flag,ApproveType) values('" + maxreceiptid + "',(select max(PPId) from    PurchaseProduct),'" + StoreID + "','" + billremainamt + "',Convert(date,'" + purDate.Text + "',103),'" + cbBillType.Text + "','" + txtBankname.Text.Trim() + "','" + txtcheque.Text.Trim() + "','" + FYearId + "','" + UserId + "','P','" + ApproveType + "')";
                            objdal.dtTransaction.Rows.Add(purrec);
                        }
                        else
                        {
                            TxtFileQry += purrec = " Insert into PurReceiptDtls(PurRecId,PPId,StoreId,PurPaid,Receptdate,PaymentMode,BankDtls,ChequeDtls,FYearId,UserId,ApproveType) values('" + maxreceiptid + "',0,'" + StoreID + "','" + plusopenbalwithadvance + "',Convert(date,'" + purDate.Text + "',103),'" + cbBillType.Text + "','" + txtBankname.Text.Trim() + "','" + txtcheque.Text.Trim() + "','" + FYearId + "','" + UserId + "','" + ApproveType + "')";
                            objdal.dtTransaction.Rows.Add(purrec);
                            TxtFileQry += purrec = " Insert into         PurReceiptDtls(PurRecId,PPId,StoreId,PurPaid,Receptdate,PaymentMode,BankDtls,ChequeDtls,FYearId,UserId,ApproveType) values('" + maxreceiptid + "',(select max(PPId) from    PurchaseProduct),'" + StoreID + "','" + billremainamt + "',Convert(date,'" + purDate.Text + "',103),'" + cbBillType.Text + "','" + txtBankname.Text.Trim() + "','" + txtcheque.Text.Trim() + "','" + FYearId + "','" + UserId + "','" + ApproveType + "')";
                            objdal.dtTransaction.Rows.Add(purrec);
                        }

                    }
                }
                else if (Convert.ToDouble(txtOpeningBal.Text) == Convert.ToDouble(txtCurrentOpenBal.Text))
                {
                    // Equal nonzero balances leave supplierOpening untouched and link one receipt
                    // for the typed paid amount.
                    if (cbBillType.Text == "CHEQUE")
                    {
                        TxtFileQry += purrec = " Insert into         PurReceiptDtls(PurRecId,PPId,StoreId,PurPaid,Receptdate,PaymentMode,BankDtls,ChequeDtls,FYearId,UserId,Flag,ApproveType) values('" + maxreceiptid + "',(select max(PPId) from    PurchaseProduct),'" + StoreID + "','" + txtPaidamt.Text + "',Convert(date,'" + purDate.Text + "',103),'" + cbBillType.Text + "','" + txtBankname.Text.Trim() + "','" + txtcheque.Text.Trim() + "','" + FYearId + "','" + UserId + "','P','" + ApproveType + "')";
                        objdal.dtTransaction.Rows.Add(purrec);
                    }
                    else
                    {
                        TxtFileQry += purrec = " Insert into         PurReceiptDtls(PurRecId,PPId,StoreId,PurPaid,Receptdate,PaymentMode,BankDtls,ChequeDtls,FYearId,UserId,ApproveType) values('" + maxreceiptid + "',(select max(PPId) from    PurchaseProduct),'" + StoreID + "','" + txtPaidamt.Text + "',Convert(date,'" + purDate.Text + "',103),'" + cbBillType.Text + "','" + txtBankname.Text.Trim() + "','" + txtcheque.Text.Trim() + "','" + FYearId + "','" + UserId + "','" + ApproveType + "')";
                        objdal.dtTransaction.Rows.Add(purrec);
                    }
                }

                //if openbalence is added and we increment it change here like entry
                else if (Convert.ToDouble(txtOpeningBal.Text) > Convert.ToDouble(txtCurrentOpenBal.Text))
                {
                    // The stored opening is lowered to the current value. The unlinked row records
                    // the difference, e.g. 800 - 500 = 300, and the linked row records the bill's
                    // final amount rather than the paid amount.
                    string openbalupdate = " Update supplierOpening set OpeningBal='" + txtCurrentOpenBal.Text + "' where StoreID='" + StoreID + "' AND FYearId='" + FYearId + "'";
                    objdal.dtTransaction.Rows.Add(openbalupdate);
                    TxtFileQry += openbalupdate;
                    if (cbBillType.Text == "CHEQUE")
                    {

                        TxtFileQry += purrec = " Insert into  PurReceiptDtls(PurRecId,PPId,StoreId,PurPaid,Receptdate,PaymentMode,BankDtls,ChequeDtls,FYearId,UserId,Flag,ApproveType) values('" + maxreceiptid + "',0,'" + StoreID + "','" + (Convert.ToDouble(txtOpeningBal.Text) - Convert.ToDouble(txtCurrentOpenBal.Text)) + "',Convert(date,'" + purDate.Text + "',103),'" + cbBillType.Text + "','" + txtBankname.Text.Trim() + "','" + txtcheque.Text.Trim() + "','" + FYearId + "','" + UserId + "','P','" + ApproveType + "')";
                        objdal.dtTransaction.Rows.Add(purrec);
                        TxtFileQry += purrec = " Insert into         PurReceiptDtls(PurRecId,PPId,StoreId,PurPaid,Receptdate,PaymentMode,BankDtls,ChequeDtls,FYearId,UserId,Flag,ApproveType) values('" + maxreceiptid + "',(select max(PPId) from    PurchaseProduct),'" + StoreID + "','" + lblFinalamt.Text + "',Convert(date,'" + purDate.Text + "',103),'" + cbBillType.Text + "','" + txtBankname.Text.Trim() + "','" + txtcheque.Text.Trim() + "','" + FYearId + "','" + UserId + "','P','" + ApproveType + "')";
                        objdal.dtTransaction.Rows.Add(purrec);
                    }
                    else
                    {
                        TxtFileQry += purrec = " Insert into  PurReceiptDtls(PurRecId,PPId,StoreId,PurPaid,Receptdate,PaymentMode,BankDtls,ChequeDtls,FYearId,UserId,ApproveType) values('" + maxreceiptid + "',0,'" + StoreID + "','" + (Convert.ToDouble(txtOpeningBal.Text) - Convert.ToDouble(txtCurrentOpenBal.Text)) + "',Convert(date,'" + purDate.Text + "',103),'" + cbBillType.Text + "','" + txtBankname.Text.Trim() + "','" + txtcheque.Text.Trim() + "','" + FYearId + "','" + UserId + "','" + ApproveType + "')";
                        objdal.dtTransaction.Rows.Add(purrec);
                        TxtFileQry += purrec = " Insert into         PurReceiptDtls(PurRecId,PPId,StoreId,PurPaid,Receptdate,PaymentMode,BankDtls,ChequeDtls,FYearId,UserId,ApproveType) values('" + maxreceiptid + "',(select max(PPId) from    PurchaseProduct),'" + StoreID + "','" + lblFinalamt.Text + "',Convert(date,'" + purDate.Text + "',103),'" + cbBillType.Text + "','" + txtBankname.Text.Trim() + "','" + txtcheque.Text.Trim() + "','" + FYearId + "','" + UserId + "','" + ApproveType + "')";
                        objdal.dtTransaction.Rows.Add(purrec);
                    }
                }
                #endregion
                #endregion

                #region PurchaseProductDuplicate
                // dtForLinq is refilled with every item name in the grid so each row can count how
                // many times its own name appears.
                dtForLinq.Clear();
                foreach (DataGridViewRow drw in this.dataGridViewBillGeneration.Rows)
                {
                    if (drw.Cells["ItemName"].Value != null)
                        dtForLinq.Rows.Add(drw.Cells["ItemName"].Value);
                }
                #endregion

                //This use for DuplicateBarcode
                dtForDuplicateBarcode.Clear();
                // Only barcodes longer than five characters are collected, so shorter ones are
                // never reported as duplicates.
                foreach (DataGridViewRow drw in this.dataGridViewBillGeneration.Rows)
                {
                    if (drw.Cells["Barcode"].Value != null && drw.Cells["Barcode"].Value.ToString().Length > 5)
                        dtForDuplicateBarcode.Rows.Add(drw.Cells["Barcode"].Value);
                }
                // l is the offset added to the highest five-digit barcode when new barcodes are
                // generated, so several new items in one save get consecutive numbers. purchase
                // records whether any row qualified.
                int l = 1;
                bool purchase = false;
                foreach (DataGridViewRow drw in this.dataGridViewBillGeneration.Rows)
                {

                    // A row counts only when item, quantity, price, total, GST rate and taxable
                    // amount are all filled. Other rows, including the trailing new row, are
                    // skipped without a message.
                    if (drw.Cells["ItemName"].Value != null && drw.Cells["Qty"].Value != null && drw.Cells["Price"].Value != null && drw.Cells["Total"].Value != null && drw.Cells["GSTrate"].Value != null && drw.Cells["Taxableamt"].Value != null)
                    {
                        purchase = true;
                        string PG = "", PM = "", OM = "";
                        string Field1 = "", Field2 = "", Field3 = "", Field4 = "", Field5 = "", Field6 = "";
                        string ItemName, hsn, unit, PDisPer, unitUid, Wholeunit, ProDesc, baseUom = "", Rmid = "", GSTCal = "";
                        double pqty, PricePerUnit, pTotal, pdis, ptaxableamt, pgstrate, pgstamt, pftotal, SellingPrice, Mrp, Restock = 0, PerPcsPrice = 0, NonGstQty = 0, MRPRate = 0;
                        #region Purchase Product Details
                        ItemName = drw.Cells["ItemName"].Value.ToString();
                        int Iscount = 0, pccount = 0, pgcount = 0;
                        double TotalBoxSize = 0, FreeQty = 0, WholeSalePrice = 0, BoxSize = 0;
                        // The count includes the row itself, so a value above 1 means the name
                        // repeats in the grid.
                        foreach (DataRow drwLinq in this.dtForLinq.Rows)
                        {
                            if (drwLinq["ItemName"].ToString() == ItemName)
                            {
                                Iscount++;
                            }
                        }

                        // Repeated names are refused only when Purchaseconfig for this year holds
                        // "False" in PurchaseProductDuplicate; any other value allows them. The
                        // setting is read again for every row.
                        if (clsUti.getvalue("Select PurchaseProductDuplicate from Purchaseconfig where FYearID='" + FYearId + "'") == "False" && Iscount > 1)
                        {
                            drw.Selected = true;
                            MessageBox.Show("Some product already exists. Delete this record");
                            return;
                        }
                        if (drw.Cells["HSNcode"].Value != null)
                            hsn = drw.Cells["HSNcode"].Value.ToString();
                        else
                            hsn = "";

                        #region Duplicate Barcode Checking
                        // AddNoInBarcode becomes the barcode sent with the product metadata, with
                        // "0" when the cell is empty.
                        string AddNoInBarcode = "";
                        if (drw.Cells["Barcode"].Value != null)
                        {
                            AddNoInBarcode = drw.Cells["Barcode"].Value.ToString();
                        }
                        else
                        {
                            AddNoInBarcode = "0";
                        }
                        // A barcode longer than five characters that occurs more than once in the
                        // grid, counting the row itself, stops the save.
                        int Barcodecount = 0;
                        foreach (DataRow dr in dtForDuplicateBarcode.Rows)
                        {
                            if (drw.Cells["Barcode"].Value != null && drw.Cells["Barcode"].Value.ToString().Length > 5 && dr["Barcode"].ToString() == AddNoInBarcode)
                            {
                                Barcodecount++;
                            }
                        }
                        if (Barcodecount > 1)
                        {
                            srCount = 1;
                            MessageBox.Show("Some duplicate barcode exists. Delete that barcode or enter different.");
                            return;
                        }
                        #endregion

                        // A zero quantity stops the save with the row selected. A non-numeric
                        // value throws and ends up in the catch block.
                        pqty = Convert.ToDouble(drw.Cells["Qty"].Value);
                        if (pqty == 0)
                        {
                            drw.Selected = true;
                            MessageBox.Show("Product  :" + ItemName + "'s   Qty should be greater than zero. Otherwise delete this record");
                            return;
                        }
                        if (drw.Cells["unit"].Value != null)
                            unit = Convert.ToString(drw.Cells["unit"].Value);
                        else
                            unit = "";

                        // The unit text may match either a base UOM or a wholesale unit; the first
                        // matching UnitMaster row supplies the unit id, wholesale unit and base
                        // UOM. Without a match, the id and wholesale unit are empty.
                        str = "Select * from UnitMaster where UOM='" + unit + "' or WholesaleUnit='" + unit + "'";

                        DataTable dtUid = objdal.GetDataTable(str);
                        if (dtUid.Rows.Count > 0)
                        {
                            unitUid = Convert.ToString(dtUid.Rows[0]["Uid"]);
                            Wholeunit = Convert.ToString(dtUid.Rows[0]["WholesaleUnit"]);
                            baseUom = Convert.ToString(dtUid.Rows[0]["UOM"]);
                        }
                        else
                        {
                            unitUid = "";
                            Wholeunit = "";
                        }


                        // PerPcsPrice stays 0 and is written as 0 to the detail row and the
                        // product master.
                        PerPcsPrice = 0;

                        PricePerUnit = Convert.ToDouble(drw.Cells["Price"].Value);

                        // As with quantity, a zero price stops the save with the row selected.
                        if (PricePerUnit == 0)
                        {
                            drw.Selected = true;
                            MessageBox.Show("Product  :" + ItemName + "'s   Price should be greater than zero. Otherwise delete this record");
                            return;
                        }

                        pTotal = Convert.ToDouble(drw.Cells["Total"].Value);
                        // Missing discount percent and discount cells default to "0" and 0.
                        if (drw.Cells["CellDisPercent"].Value != null)
                            PDisPer = drw.Cells["CellDisPercent"].Value.ToString();
                        else
                            PDisPer = "0";
                        if (drw.Cells["Discount"].Value != null)
                            pdis = Convert.ToDouble(drw.Cells["Discount"].Value);
                        else
                            pdis = 0;
                        ptaxableamt = Convert.ToDouble(drw.Cells["Taxableamt"].Value);
                        GSTCal = Convert.ToString(drw.Cells["GSTCal"].Value);

                        pgstrate = Convert.ToDouble(drw.Cells["GSTrate"].Value);
                        pgstamt = Convert.ToDouble(drw.Cells["GSTamt"].Value);
                        pftotal = Convert.ToDouble(drw.Cells["FinalAmt"].Value);
                        SellingPrice = Convert.ToDouble(drw.Cells["sellprice"].Value);
                        Rmid = Convert.ToString(drw.Cells["ItemLocation"].Value);

                        // The rack location address typed in the grid is turned into its Rmid; OM
                        // is what getvalue returns when no rack matches.
                        str = "Select Rmid from RackMasterDtls where LocationAddress='" + Rmid + "'";
                        OM = clsUti.getvalue(str);

                        BoxSize = Convert.ToDouble(drw.Cells["FreeUpcQty"].Value);


                        // Free quantity counts only when FreeQtyCalculation is "True", and
                        // wholesale price only when CalculationByUnitSize is "True"; otherwise
                        // both are 0.
                        if (FreeQtyCalculation == "True")
                        {
                            FreeQty = Convert.ToDouble(drw.Cells["FreeQty"].Value);
                        }
                        else
                        {
                            FreeQty = 0;
                        }

                        if (CalculationByUnitSize == "True")
                        {
                            WholeSalePrice = Convert.ToDouble(drw.Cells["WholeSalePrice"].Value);
                        }
                        else
                        {
                            WholeSalePrice = 0;
                        }

                        // Each FieldNLabel names a grid column. When a label is set, that column's
                        // text becomes the matching FieldNValue for the detail row and the
                        // product.
                        if (!string.IsNullOrEmpty(Field1Label))
                        {
                            Field1 = Convert.ToString(drw.Cells[Field1Label].Value);
                        }
                        if (Field2Label != string.Empty)
                        {
                            Field2 = Convert.ToString(drw.Cells[Field2Label].Value);
                        }
                        if (Field3Label != string.Empty)
                        {
                            Field3 = Convert.ToString(drw.Cells[Field3Label].Value);
                        }
                        if (Field4Label != string.Empty)
                        {
                            Field4 = Convert.ToString(drw.Cells[Field4Label].Value);
                        }
                        if (Field5Label != string.Empty)
                        {
                            Field5 = Convert.ToString(drw.Cells[Field5Label].Value);
                        }
                        if (Field6Label != string.Empty)
                        {
                            Field6 = Convert.ToString(drw.Cells[Field6Label].Value);
                        }
                        #region ProductcmpgroupMaster

                        // Company and group names are turned into ids by exact name lookup, and
                        // the result must parse as an integer. Empty cells give id 0.
                        if (drw.Cells["ProComName"].Value != null)
                        {
                            PM = Convert.ToString(drw.Cells["ProComName"].Value);
                            str = "select ProComId from ProComMaster where ProComName=N'" + PM + "'";
                            pccount = Convert.ToInt32(clsUti.getvalue(str));
                        }
                        else
                        {
                            pccount = 0;
                        }

                        if (drw.Cells["ProGrpName"].Value != null)
                        {
                            PG = Convert.ToString(drw.Cells["ProGrpName"].Value);
                            str = "select ProGroupId from ProGroupMaster where ProGroupName=N'" + PG + "'";
                            pgcount = Convert.ToInt32(clsUti.getvalue(str));
                        }
                        else
                        {
                            pgcount = 0;
                        }
                        if (drw.Cells["ProDesc"].Value != null)
                            ProDesc = Convert.ToString(drw.Cells["ProDesc"].Value);
                        else
                            ProDesc = "";
                        #endregion



                        if (drw.Cells["MRP"].Value != null)
                            Mrp = Convert.ToDouble(drw.Cells["MRP"].Value);
                        else
                            Mrp = 0;

                        #region ChangeStock for Unitsize calculation
                        // In unit-size mode the stock change for quantity plus free quantity is
                        // applied through UpdateProductStock during the loop rather than through
                        // the queue. The static WhStock is then read as TotalBoxSize for the
                        // detail row.
                        if (CalculationByUnitSize == "True")
                        {
                            objdal.UpdateProductStock(pqty + FreeQty, "+", ItemName, unitUid, unit, CalculationByWholesaleUnit, CalculationByUnitSize, GstQry, NQry, "-", MRPRate);
                            TotalBoxSize = Convert.ToDouble(DataAccessLayer.DataAccessClass.WhStock);
                        }
                        #endregion
                        #region Show Free Qty in FulfilledQty
                        // With free quantity enabled, it is added to the recorded quantity, e.g.
                        // 10 bought plus 2 free is stored as 12.
                        if (FreeQtyCalculation == "True")
                        {
                            if (FreeQty == 0)
                            {
                                pqty = pqty;
                            }
                            else
                            {
                                pqty = pqty + FreeQty;
                            }
                        }
                        #endregion


                        #region NoGst
                        // For a non-GST bill the whole quantity moves to NonGstQty and qty becomes
                        // 0. For example, 12 is stored as qty 0 and NonGststock 12.
                        if (chbNonGst.Checked)
                        {
                            NonGstQty = pqty;
                            pqty = 0;
                        }
                        else
                        {
                            NonGstQty = 0;
                        }
                        #endregion

                        // The detail row uses the literal maxid as PPId rather than a subquery, so
                        // it relies on maxid matching the id the header receives.
                        TxtFileQry += str = " Insert into PurchaseProductDtls (PPId,Itemname,qty,UOM,PricePerUnit,total,discount,taxableAmt,HSN,GSTrate,GSTamt,TotalAmt,DiscountSlab,FYearId,UserId,Field1Value,Field2Value,Field3Value,Field4Value,Field5Value,Field6Value,BoxSize,WholesaleStock,PerPcsPrice,GSTCalculator,ApproveType,FreeQty,WholesalePrice,NonGststock) values('" + maxid + "',N'" + ItemName + "','" + pqty + "',N'" + unit + "','" + PricePerUnit + "','" + pTotal + "','" + pdis + "','" + ptaxableamt + "',N'" + hsn + "', '" + pgstrate + "','" + pgstamt + "','" + pftotal + "','" + PDisPer + "','" + FYearId + "','" + UserId + "',N'" + Field1 + "',N'" + Field2 + "',N'" + Field3 + "',N'" + Field4 + "',N'" + Field5 + "',N'" + Field6 + "','" + BoxSize + "'," + TotalBoxSize + "," + PerPcsPrice + ",'" + GSTCal + "','" + ApproveType + "','" + FreeQty + "','" + WholeSalePrice + "','" + NonGstQty + "')";

                        objdal.dtTransaction.Rows.Add(str);
                        #region UpdateOnlyRawMaterial
                        // After the detail insert, unit-size mode replaces pqty with ReStock (0
                        // when empty). That value, not the grid quantity, is what the RawMaterial
                        // stock update below adds.
                        if (CalculationByUnitSize == "True")
                        {
                            TotalBoxSize = Convert.ToDouble(DataAccessLayer.DataAccessClass.WhStock);
                            if (!string.IsNullOrEmpty(DataAccessLayer.DataAccessClass.ReStock))
                            {
                                Restock = Convert.ToDouble(DataAccessLayer.DataAccessClass.ReStock);
                            }
                            else
                            {
                                Restock = 0;
                            }
                            pqty = Restock;
                        }
                        else
                        {
                            TotalBoxSize = 0;
                        }
                        #endregion



                        #region  Mrp,selling price manipulation
                        // MRP and selling price fill each other in: both positive are kept, and a
                        // missing one copies the other. When both are zero, each becomes price
                        // plus 28 percent rounded to 2 places, so a price of 100 gives 128.
                        if (Mrp > 0 && SellingPrice > 0)
                        {
                        }
                        else if (Mrp > 0 && SellingPrice == 0)
                        {
                            SellingPrice = Mrp;
                        }
                        else if (Mrp == 0 && SellingPrice > 0)
                        {
                            Mrp = SellingPrice;
                        }
                        else if (Mrp == 0 && SellingPrice == 0)
                        {
                            Mrp = Math.Round(PricePerUnit + ((PricePerUnit * 28) / 100), 2);
                            SellingPrice = Math.Round(PricePerUnit + ((PricePerUnit * 28) / 100), 2);
                        }
                        #endregion
                        // Receives the row's final metadata, after the MRP and selling price
                        // fill-in, before the existing-product check below.
                        ProductDetailsUpsertHelper.QueueMetadataUpsert(
                            objdal,
                            new ProductDetailsUpsertInfo
                            {
                                ItemName = ItemName,
                                Hsn = hsn,
                                Gst = pgstrate,
                                Uom = unit,
                                PurchaseRate = PricePerUnit,
                                SalePrice = SellingPrice,
                                Mrp = Mrp,
                                ItemDesc = ProDesc,
                                Field1Value = Field1,
                                Field2Value = Field2,
                                Field3Value = Field3,
                                Field4Value = Field4,
                                Field5Value = Field5,
                                Field6Value = Field6,
                                ProComId = pccount,
                                ProGroupId = pgcount,
                                RmId = OM,
                                Barcode = AddNoInBarcode,
                                BoxSize = BoxSize,
                                WholesaleUnit = Wholeunit,
                                WholesalePrice = WholeSalePrice,
                                PerPcsPrice = PerPcsPrice,
                                Uid = unitUid,
                                MaxDiscount = NumericCompatibilityHelper.ToDouble(PDisPer),
                                FYearId = FYearId,
                                UserId = UserId
                            });
                        // Looks up the item among active rows of the product table named by
                        // ProductDtlsTbl; a match means the product is updated instead of added.
                        dt = objdal.GetDataTable("SELECT * FROM  " + ProductDtlsTbl + " WHERE ItemName=N'" + ItemName + "' and flag='A'");
                        if (dt.Rows.Count > 0)
                        {
                            #region Update Product Master
                            string Rmidcondition = "", CalculationCondition = "";

                            // The rack id is written only when the product has none yet (empty or
                            // "0"), so an existing location is kept.
                            if (Convert.ToString(dt.Rows[0]["RmId"]) == string.Empty || Convert.ToString(dt.Rows[0]["RmId"]) == "0")
                            {
                                Rmidcondition = ",RmId='" + OM + "' ";
                            }
                            else
                            {
                                Rmidcondition = "";
                            }
                            // In unit-size mode the product's Uom is written as the base UOM found
                            // earlier, not the unit typed in the grid, which may be the wholesale
                            // unit.
                            if (CalculationByUnitSize == "True")
                            {
                                CalculationCondition = "";
                                unit = baseUom;

                            }
                            else
                            {
                                CalculationCondition = "";
                            }

                            TxtFileQry += str = " Update " + ProductDtlsTbl + " set MRP='" + Mrp + "' " + Rmidcondition + ",ProComId='" + pccount + "',HSN='" + hsn + "',ProGroupId='" + pgcount + "',ItemDesc='" + ProDesc + "',Field1Value=N'" + Field1 + "',Field2Value=N'" + Field2 + "',Field3Value=N'" + Field3 + "',Field4Value=N'" + Field4 + "',Field5Value=N'" + Field5 + "',Field6Value=N'" + Field6 + "',SalePrice='" + SellingPrice + "' " + CalculationCondition + ",PerPcsPrice=" + PerPcsPrice + ",BoxSize='" + BoxSize + "',WholesaleUnit='" + Wholeunit + "',Uom='" + unit + "',WholesalePrice='" + WholeSalePrice + "',MaxDiscount='" + PDisPer + "' where ItemName=N'" + ItemName + "'";

                            objdal.dtTransaction.Rows.Add(str);
                            #endregion
                            #region ProductmasterEntryinProductpriceDetailsTbl
                            // The purchase rate is copied to the product only when the selling
                            // price is positive after the fill-in above.
                            if (SellingPrice > 0)
                            {
                                str = "update " + ProductDtlsTbl + " set PriceperUnit='" + PricePerUnit + "' where ItemName=N'" + ItemName + "' ";

                                objdal.dtTransaction.Rows.Add(str);
                            }

                            #endregion
                        }
                        else
                        {
                            #region Add New Item in Product Master
                            // SRN, written to RawMaterial below, is not assigned in this method;
                            // nextSrno runs before it is used. The starting barcode comes from
                            // grid column index 1.
                            nextSrno();

                            if (drw.Cells[1].Value != null)
                                barcode = drw.Cells[1].Value.ToString();
                            else
                                barcode = "0";

                            DataTable dtlRm = new DataTable();
                            dtlRm = objdal.GetDataTable("SELECT * FROM RawMaterial WHERE ItemName=N'" + ItemName + "'");

                            // For an item already in RawMaterial, the barcode is regenerated from
                            // the highest five-digit barcode (10000 when none) plus l. With a max
                            // of 10045 and l = 1 it becomes 10046. Stock and NonGststock are
                            // raised by this row's quantities.
                            if (dtlRm.Rows.Count > 0)
                            {
                                barcode = clsUti.getvalue("select ISNULL( Max(Barcode),10000) from RawMaterial where Barcode in( SELECT   barcode  FROM     RawMaterial  WHERE    LEN(barcode) =5)");
                                int bar = Convert.ToInt32(barcode);
                                barcode = Convert.ToString(bar + l);

                                TxtFileQry += str = " Update RawMaterial set Stock=Stock+'" + pqty + "', UOM=N'" + unit + "',PricePerUnit='" + PricePerUnit + "',HSN=N'" + hsn + "',GST='" + pgstrate + "' ,ProComId='" + pccount + "',ItemDesc=N'" + ItemDesc + "',Mrp='" + Mrp + "',Serialno='" + SRN + "',barcode='" + barcode + "',SalePrice='" + SellingPrice + "' ,NonGststock=NonGststock+'" + NonGstQty + "'  where itemName='" + ItemName + "'";

                                objdal.dtTransaction.Rows.Add(str);

                            }
                            else
                            {
                                // Otherwise, a barcode longer than five characters is kept unless
                                // an active product already uses it. A shorter one is always
                                // replaced by max plus l.
                                if (barcode.Length > 5)
                                {
                                    dt = objdal.GetDataTable("SELECT * FROM " + ProductDtlsTbl + " WHERE barcode=N'" + barcode + "' and flag='A'");
                                    if (dt.Rows.Count > 0)
                                    {
                                        barcode = clsUti.getvalue("select ISNULL( Max(Barcode),10000) from " + ProductDtlsTbl + " where Barcode in( SELECT   barcode  FROM " + ProductDtlsTbl + "  WHERE    LEN(barcode) =5 and flag='A') and flag='A'");
                                        int bar = Convert.ToInt32(barcode);
                                        barcode = Convert.ToString(bar + l);
                                        // Incrementing l gives the next generated barcode a higher
                                        // number, e.g. 10046 and then 10047 for a max of 10045.
                                        l++;
                                    }
                                }
                                else
                                {
                                    barcode = clsUti.getvalue("select ISNULL( Max(Barcode),10000) from " + ProductDtlsTbl + " where Barcode in( SELECT   barcode  FROM  " + ProductDtlsTbl + "  WHERE    LEN(barcode) =5 and flag='A') and flag='A'");
                                    int bar = Convert.ToInt32(barcode);
                                    barcode = Convert.ToString(bar + l);
                                    l++;
                                }

                            }
                            #endregion
                        }
                        #endregion
                    }

                }

                #region BillTypeChecking
                // Day-book rows depend on the bill type. Every type credits the final amount. CASH
                // also debits the paid amount twice under different SubIds. CHEQUE and BANK need
                // an account chosen in ddlan (value above -1), and CHEQUE also needs a cheque
                // number; otherwise the save stops. Every row carries maxreceiptid as PurRecId.
                if (cbBillType.SelectedItem.ToString() == "CASH")
                {

                    TxtFileQry += str = " Insert into " + DayBookTbl + "(Custid,Storeid,SubId,AccType,Amount,Paymode,Remark,EntryType,TransDt,FYearID,UserID,PurRecId)values('0'," + StoreID + ",'152','Credit','" + lblFinalamt.Text.Trim() + "','By Cash','By Purchase Invoice','Purchase',Convert(date,'" + purDate.Text + "',103),'" + FYearId + "','" + UserId + "','" + maxreceiptid + "') ";

                    objdal.dtTransaction.Rows.Add(str);
                    if ((Convert.ToDouble(txtPaidamt.Text.Trim()) > 0))
                    {
                        TxtFileQry += str = " Insert into  " + DayBookTbl + "(Custid,Storeid,SubId,AccType,Amount,Paymode,Remark,EntryType,TransDt,FYearID,UserID,PurRecId)values('0'," + StoreID + ",'143','Debit','" + txtPaidamt.Text.Trim() + "','By Cash','By Purchase Invoice','Purchase',Convert(date,'" + purDate.Text + "',103),'" + FYearId + "','" + UserId + "','" + maxreceiptid + "')";

                        objdal.dtTransaction.Rows.Add(str);
                        TxtFileQry += str = " Insert into " + DayBookTbl + "(Custid,Storeid,SubId,AccType,Amount,Paymode,Remark,EntryType,TransDt,FYearID,UserID,PurRecId)values('0'," + StoreID + ",'152','Debit','" + txtPaidamt.Text.Trim() + "','By Cash','By Purchase Invoice','Purchase',Convert(date,'" + purDate.Text + "',103),'" + FYearId + "','" + UserId + "','" + maxreceiptid + "')";
                        objdal.dtTransaction.Rows.Add(str);
                    }
                }
                else if (cbBillType.SelectedItem.ToString() == "CREDIT")
                {

                    TxtFileQry += str = " Insert into " + DayBookTbl + "(Custid,StoreId,SubId,AccType,Amount,Paymode,Remark,EntryType,TransDt,FYearID,UserID,PurRecId)values('0'," + StoreID + ",'152','Credit','" + lblFinalamt.Text.Trim() + "','By Credit','By Purchase Invoice','Purchase',Convert(date,'" + purDate.Text + "',103),'" + FYearId + "','" + UserId + "','" + maxreceiptid + "')";

                    objdal.dtTransaction.Rows.Add(str);
                }
                else if (cbBillType.SelectedItem.ToString() == "CHEQUE" && Convert.ToInt32(ddlan.SelectedValue) > -1 && txtcheque.Text.Trim() != string.Empty)
                {
                    TxtFileQry += str = " Insert into  " + DayBookTbl + "(Custid,Storeid,SubId,AccType,Amount,Paymode,Remark,BankDtls,ChequeDtls,EntryType,TransDt,FYearID,UserID,PurRecId)values('0'," + StoreID + ",'152','Credit','" + lblFinalamt.Text.Trim() + "','By Cheque','By Purchase Invoice','" + txtBankname.Text.Trim() + "','" + txtcheque.Text.Trim() + "','Purchase',Convert(date,'" + purDate.Text + "',103),'" + FYearId + "','" + UserId + "','" + maxreceiptid + "')";

                    objdal.dtTransaction.Rows.Add(str);
                    if ((Convert.ToDouble(txtPaidamt.Text.Trim()) > 0))
                    {
                        TxtFileQry += str = " Insert into " + DayBookTbl + "(Custid,Storeid,SubId,AccType,Amount,Paymode,Remark,BankDtls,ChequeDtls,EntryType,TransDt,FYearID,UserID,PurRecId)values('0'," + StoreID + ",'152','Debit','" + txtPaidamt.Text.Trim() + "','By Cheque','By Purchase Invoice','" + txtBankname.Text.Trim() + "','" + txtcheque.Text.Trim() + "','Purchase',Convert(date,'" + purDate.Text + "',103),'" + FYearId + "','" + UserId + "','" + maxreceiptid + "')";

                        objdal.dtTransaction.Rows.Add(str);
                        TxtFileQry += str = " Insert into " + DayBookTbl + "(Custid,Storeid,SubId,AccType,Amount,Paymode,Remark,BankDtls,ChequeDtls,Flag,EntryType,TransDt,FYearID,UserID,PurRecId)values('0'," + StoreID + ",'" + ddlan.SelectedValue + "','Debit','" + txtPaidamt.Text.Trim() + "','By Cheque','By Purchase Invoice','" + txtBankname.Text.Trim() + "','" + txtcheque.Text.Trim() + "','P','Purchase',Convert(date,'" + purDate.Text + "',103),'" + FYearId + "','" + UserId + "','" + maxreceiptid + "')";

                        objdal.dtTransaction.Rows.Add(str);
                    }
                }
                else if (cbBillType.SelectedItem.ToString() == "BANK" && Convert.ToInt32(ddlan.SelectedValue) > -1)
                {

                    TxtFileQry += str = " Insert into " + DayBookTbl + "(Custid,Storeid,SubId,AccType,Amount,Paymode,Remark,BankDtls,EntryType,TransDt,FYearID,UserID,PurRecId)values('0'," + StoreID + ",'152','Credit','" + lblFinalamt.Text.Trim() + "','By Bank','By Purchase Invoice','" + txtBankname.Text.Trim() + "','Purchase',Convert(date,'" + purDate.Text + "',103),'" + FYearId + "','" + UserId + "','" + maxreceiptid + "')";

                    objdal.dtTransaction.Rows.Add(str);
                    if ((Convert.ToDouble(txtPaidamt.Text.Trim()) > 0))
                    {
                        TxtFileQry += str = " Insert into " + DayBookTbl + "(Custid,Storeid,SubId,AccType,Amount,Paymode,Remark, BankDtls,EntryType,TransDt,FYearID,UserID,PurRecId)values('0'," + StoreID + ",'152','Debit','" + txtPaidamt.Text.Trim() + "','By Bank','By Purchase Invoice','" + txtBankname.Text.Trim() + "','Purchase',Convert(date,'" + purDate.Text + "',103),'" + FYearId + "','" + UserId + "','" + maxreceiptid + "')";

                        objdal.dtTransaction.Rows.Add(str);
                        TxtFileQry += str = " Insert into    " + DayBookTbl + "(Custid,Storeid,SubId,AccType,Amount,Paymode,Remark,BankDtls,EntryType,TransDt,FYearID,UserID,PurRecId)values('0'," + StoreID + ",'" + ddlan.SelectedValue + "','Debit','" + txtPaidamt.Text.Trim() + "','By Bank','By Purchase Invoice','" + txtBankname.Text.Trim() + "','Purchase',Convert(date,'" + purDate.Text + "',103),'" + FYearId + "','" + UserId + "','" + maxreceiptid + "')";
                        objdal.dtTransaction.Rows.Add(str);
                    }
                }
                else
                {
                    MessageBox.Show("Please fill all manadatory fields.. (Checque details etc)");
                    return;
                }
                #endregion

                #region For Advance Condition

                // Finds an unattached advance receipt (PPId '-1') for this store and year whose
                // amount equals the typed advance. Only the first match is used.
                string advquery = "select * from PurReceiptDtls where PurPaid='" + txtAdvance.Text + "' and PPId='-1' and StoreId='" + StoreID + "' and FYearId='" + FYearId + "' ";
                DataTable dtadv = objdal.GetDataTable(advquery);
                if (dtadv.Rows.Count > 0)
                {
                    pid = dtadv.Rows[0]["Rid"].ToString();
                    purrecid = dtadv.Rows[0]["PurRecId"].ToString();

                    // When the current advance is zero, the whole advance row is attached to the
                    // purchase number shown in lblPurNo.
                    if (Convert.ToDouble(txtCurrentAdvance.Text) == 0)
                    {

                        TxtFileQry += str = " update  PurReceiptDtls SET PPId='" + lblPurNo.Text + "' where Rid='" + pid + "' and PurRecId='" + purrecid + "' AND flag='A' and FYearId='" + FYearId + "'";

                        objdal.dtTransaction.Rows.Add(str);


                    }
                    else
                    {
                        // Otherwise the advance row is cut down to the current advance. A receipt
                        // for the full final amount, without ApproveType, is then linked to the
                        // new header.
                        TxtFileQry += str = " update  PurReceiptDtls SET PurPaid='" + txtCurrentAdvance.Text + "' where Rid='" + pid + "' and PurRecId='" + purrecid + "' AND flag='A' and FYearId='" + FYearId + "'";

                        objdal.dtTransaction.Rows.Add(str);

                        if (cbBillType.Text == "CHEQUE")
                        {
                            TxtFileQry += str = " Insert into  PurReceiptDtls(PurRecId,PPId,StoreId,PurPaid,Receptdate,PaymentMode,BankDtls,ChequeDtls,FYearId,UserId,Flag) values('" + maxreceiptid + "',(select max(PPId) from    PurchaseProduct),'" + StoreID + "','" + lblFinalamt.Text + "',Convert(date,'" + purDate.Text + "',103),'" + cbBillType.Text + "','" + txtBankname.Text.Trim() + "','" + txtcheque.Text.Trim() + "','" + FYearId + "','" + UserId + "','P')";
                            objdal.dtTransaction.Rows.Add(str);


                        }
                        else
                        {
                            TxtFileQry += str = " Insert into  PurReceiptDtls(PurRecId,PPId,StoreId,PurPaid,Receptdate,PaymentMode,BankDtls,ChequeDtls,FYearId,UserId) values('" + maxreceiptid + "',(select max(PPId) from    PurchaseProduct),'" + StoreID + "','" + lblFinalamt.Text + "',Convert(date,'" + purDate.Text + "',103),'" + cbBillType.Text + "','" + txtBankname.Text.Trim() + "','" + txtcheque.Text.Trim() + "','" + FYearId + "','" + UserId + "')";
                            objdal.dtTransaction.Rows.Add(str);

                        }
                    }
                }

                #endregion
                #region Voucher PpId Add purchase
                // Voucher linking reads max(PPId)+1 before the header has been written on either
                // path, giving the same id as maxid. VoucherList loses its first character, so it
                // is expected to start with one separator. For example, ",5,7" becomes "5,7"
                // inside IN(...).
                if (VoucherFlag == "True")
                {
                    string PpId = clsUti.getvalue("select max(PPId) from PurchaseProduct");
                    if (PpId == string.Empty)
                    {
                        PpId = "0";
                    }
                    int PpIdint = Convert.ToInt32(PpId) + 1;
                    PpId = Convert.ToString(PpIdint);
                    VoucherList = VoucherList.Substring(1);
                    str = "update Voucher set PpId='" + PpId + "',PurInvoiceNo=N'" + txtinvoiceno.Text.Trim() + "' where VoucherNo IN(" + VoucherList + ") AND Flag='A' and VoucherType='PostPurchase'";
                    objdal.dtTransaction.Rows.Add(str);
                }
                #endregion
                // Nothing is executed when no grid row qualified as a product.
                if (purchase == true)
                {
                    string s = TxtFileQry;
                    // The collected statement text overwrites Text_File.Text in the working
                    // directory before anything runs. Not every queued statement is appended to
                    // it: the status, order, price and voucher updates are missing.
                    StreamWriter sw = new StreamWriter("Text_File.Text");
                    sw.Write(s);
                    sw.Close();

                    // The purchase row goes in first: the queued rows read its PPId.
                    if (pbFileImage.Image != null)
                    {
                        // The image header runs first, with the photo bound by conv_photo, and is
                        // committed and closed before the batch. The batch's max(PPId) subqueries
                        // can then see it.
                        cmd = new SqlCommand(puchase, con, txn);
                        conv_photo();

                        cmd.ExecuteNonQuery();

                        txn.Commit();

                        con.Close();

                    }
                    // A positive return is treated as success. The supplier balance and purchase
                    // stock normalisations then run for this store, purchase id and year, and the
                    // new-bill button is clicked to start the next bill.
                    int returnValue = objdal.InsertUpdateDeleteData(objdal.dtTransaction);
                    if (returnValue > 0)
                    {
                        SupplierVoucherBalanceHelper.NormalizeSupplierBalanceAfterEntry(objdal, StoreID, FYearId);
                        StockReconciliationHelper.NormalizePurchaseAfterEntry(objdal, maxid, FYearId);
                        MessageBox.Show("Details saved successfully.");
                        btnNewBill.PerformClick();
                    }
                    else
                    {
                        MessageBox.Show("Something went wrong. Try again.");
                    }
                }
                else
                {
                    MessageBox.Show("Add atleast one product.");

                }

            }
            catch (Exception ex)
            {
                // The exception is logged through SendExcepToDB and its message shown. Statements
                // still in dtTransaction are not executed.
                DataAccessLayer.DataAccessClass.SendExcepToDB(ex);
                MessageBox.Show(ex.Message.ToString());
            }
        }


    }
}
