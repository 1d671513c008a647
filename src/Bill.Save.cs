/*
 * Saves the invoice on the form by checking the inputs, queuing SQL statements as rows of
 * objdal.dtTransaction, and committing that queue with one InsertUpdateDeleteData(dtTransaction)
 * call near the end. Each queued row holds statement text plus a flat array of alternating
 * parameter names and values. Customer creation, the customer-wise rate template and the Bill
 * identity reseed are issued directly as they are reached, not queued. The queue is built in a
 * fixed order: superseded bill, services, bill header, follow-up, receipts, line items with stock
 * and rate upkeep, day-book entries, then links to advances, vouchers, delivery notes and
 * estimations. After a successful commit it normalises balances and stock, then prints or
 * confirms, and may send an SMS and offer a WhatsApp share.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Net;
using System.Linq;
using CrystalDecisions.CrystalReports.Engine;
using System.Drawing.Printing;
using DataAccessLayer;

namespace MelraRia
{
    public partial class Bill : Form
    {
        public void generateBill()
        {
            // One handler covers the whole save. A parse error, a null selection or a failed query
            // anywhere before the commit sends the exception to SendExcepToDB and shows its
            // message. The queued batch is then left unexecuted.
            try
            {
                // Loads customer details before the checks run. It is called again after the
                // customer-master insert below, so later steps read what it loads for a customer
                // that may have just been created.
                getCustDtls();

                string checkQuery = "";
                // Looks for an active ('A') bill with the same number in the data layer's
                // financial year; the bill number is bound as a parameter. A match stops the save
                // before anything is queued.
                checkQuery = "Select * from Bill where billno=@billno and Flag='A' and Fyearid='" + objdal.FYearId + "'";
                if (objdal.GetDataTable(checkQuery, "@billno", cmbBillno.Text).Rows.Count > 0)
                {
                    MessageBox.Show("Bill No Already Exit.Please Refresh Bill No");
                    btnRefesh.Focus();
                    return;
                }

                // Clears statements left in the shared queue by an earlier attempt that returned
                // early or failed, so they are not replayed with this bill.
                objdal.dtTransaction.Clear();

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

                // A positive PrePendingAmtFlag blocks the save. The message shows the highest
                // allowed payment, opening balance plus final amount: for example an opening
                // balance of 500 and a final amount of 1200 gives "less than or equal to 1700".
                if (PrePendingAmtFlag > 0)
                {
                    string temp;
                    double t = (Convert.ToDouble(txtOpeningBal.Text) + Convert.ToDouble(lblFinalamt.Text));
                    temp = t.ToString();
                    MessageBox.Show("Please enter PAID AMOUNT (RUPEES) less than or equal to " + temp );
                    txtPaidamt.Select();
                    return;

                }

                // The customer's exposure is current opening balance plus earlier bills' pending
                // amount plus this bill's pending amount, rounded to two decimals. Example: 1000 +
                // 250.5 + 300 = 1550.5. With Plimit 1500 the user is asked to confirm; a Plimit of
                // 0 skips the check.
                sumOfCurrentOpenAndSumOfBillDueAndCurrentPending = Math.Round(Convert.ToDouble(txtCurrentOpenBal.Text) + Convert.ToDouble(txtPreBillPendingAmt.Text) + Convert.ToDouble(lblPendingAmt.Text), 2);
                if (Plimit != 0 && Plimit < sumOfCurrentOpenAndSumOfBillDueAndCurrentPending)
                { 
                    DialogResult r;
                    // The default button is the second one (No), and any answer other than Yes
                    // ends the save.
                    r = MessageBox.Show("Your Credit limit Exceed,are you sure you want to Continue ?", "Continue", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button2);

                    if (r.ToString() != "Yes") return;
                }



                // Cleared again so the batch starts empty after the confirmation dialog.
                objdal.dtTransaction.Clear();
                double pamt = 0;



                // For customer id "1" the whole final amount is always treated as paid and the
                // pending amount as zero, overriding whatever was typed.
                if (CustId == "1")
                {
                    txtPaidamt.Text = lblFinalamt.Text;
                    lblPendingAmt.Text = "0";
                }



                // A CASH bill entered with a zero paid amount is likewise turned into a fully paid
                // bill before the paid total is worked out.
                if (cbBillType.Text == "CASH" && Convert.ToDouble(txtPaidamt.Text) == 0.0)
                {
                    txtPaidamt.Text = lblFinalamt.Text;
                    lblPendingAmt.Text = Convert.ToString(0);
                }



                // pamt is the amount stored as Bill.Billpaid. If paid plus advance exceeds the
                // final amount, it is capped at the final amount: final 1000, paid 900 and advance
                // 200 give 1100, so pamt = 1000. Otherwise the voucher prepaid amount is added as
                // well: paid 600, advance 200 and voucher 100 give pamt = 900. The voucher amount
                // is not part of the comparison.
                if (Convert.ToDouble(txtPaidamt.Text) + Convert.ToDouble(txtAdvance.Text) > Convert.ToDouble(lblFinalamt.Text))
                {
                    double t1;
                    double t2;
                    double t3, t4;
                    t1 = Convert.ToDouble(txtPaidamt.Text);
                    t2 = Convert.ToDouble(txtAdvance.Text);
                    t3 = Convert.ToDouble(txtVoucherPrePaidAmt.Text);
                    t4 = Convert.ToDouble(lblFinalamt.Text);
                    pamt = Convert.ToDouble(lblFinalamt.Text);
                }
                else
                {
                    pamt = Convert.ToDouble(txtPaidamt.Text) + Convert.ToDouble(txtAdvance.Text) + Convert.ToDouble(txtVoucherPrePaidAmt.Text);
                }


                // An existing bill with flag 'R', the same number and the form's financial year
                // means this save replaces it.
                DataTable dtbill = objdal.GetDataTable("select Billid,BillNo from Bill where  Flag ='R' and Billno=@billno AND FYearID='" + FYearId + "'", "@billno", cmbBillno.Text);

                if (dtbill.Rows.Count > 0)
                {

                    string Billid = dtbill.Rows[0]["Billid"].ToString();
                    string Billno = dtbill.Rows[0]["Billno"].ToString();

                    // The old Bill and Billdtls rows are flagged 'D' by queued updates. These sit
                    // ahead of the new Bill and billDtls inserts in the batch, so when they run
                    // they reach only rows that already exist.
                    string delete1 = "Update bill set Flag='D' where Billno=@billno AND FYearID='" + FYearId + "' ";



                    objdal.dtTransaction.Rows.Add(delete1, new object[] { "@billno", cmbBillno.Text });
                    string delete2 = "Update Billdtls set Flag='D' where Billno=@billno AND FYearID='" + FYearId + "'";
                    objdal.dtTransaction.Rows.Add(delete2, new object[] { "@billno", cmbBillno.Text });

                    // billno is the bill number in both branches and is bound as @billno on every
                    // billDtls row queued later.
                    billno = cmbBillno.Text;
                }
                else
                {
                    billno = cmbBillno.Text;
                }

                double serviceAmount = 0;
                // Starting ids come from GetMaxId. They are then increased locally after each
                // queued insert, so rows queued in the same batch get distinct SdId and ServiceId
                // values even though none of them exist yet.
                int serdtlid = objdal.GetMaxId("SdId", "ServiceDtls");
                int serviceid = objdal.GetMaxId("ServiceId", "ServiceMaster");

                // Service rows count only when both name and amount cells are set. A row whose
                // name is an empty string is skipped by the else-if below.
                foreach (DataGridViewRow sr in dgvServiceName.Rows)
                {
                    if (sr.Cells["ServiceName"].Value != null && sr.Cells["SAmount"].Value != null)
                    {
                        string existingServiceId = "";
                        string servicename = Convert.ToString(sr.Cells["ServiceName"].Value);
                        serviceAmount = Convert.ToDouble(sr.Cells["SAmount"].Value);
                        // The existence check matches ServiceMaster on name alone, but the id
                        // lookup further down also filters by financial year and user, so the two
                        // queries can return different row sets.
                        dt = objdal.GetDataTable("Select * from ServiceMaster where ServiceName=@servicename", "@servicename", servicename);

                        // When mechanics are on, ",MechId" and the mechanic id are spliced into
                        // both the column list and the value list. An empty mechanic cell falls
                        // back to id 1. When mechanics are off, both fragments are empty, so the
                        // column and value counts still match.
                        if (DataAccessClass.AddMechanicInBill == "True")
                        {
                            int mechId;
                            if (sr.Cells["cbMechanicName"].Value != null)
                            {
                                mechId = Convert.ToInt32(sr.Cells["cbMechanicName"].Value);
                            }
                            else
                            {
                                mechId = 1;
                            }
                            mechName = ",MechId";
                            MechNamevalue = ",'" + mechId.ToString() + "'";
                        }
                        else
                        {
                            mechName = "";
                            MechNamevalue = "";
                        }

                        if (dt.Rows.Count > 0)
                        {
                            // Reuses the stored ServiceId for a known service; only a ServiceDtls
                            // row is queued and only the detail counter advances.
                            existingServiceId = "Select ISNULL(ServiceId,0) from ServiceMaster where ServiceName=@servicename and FyearId='" + FYearId + "' and userid='" + UserId + "'";
                            existingServiceId = objCU.getvalue(existingServiceId, "@servicename", servicename);
                            str = "Insert into ServiceDtls(SdId,BillNo,ServiceId " + mechName + ",Total,Userid,FyearId)values('" + serdtlid + "',@billno,'" + existingServiceId + "' " + MechNamevalue + " ,'" + serviceAmount + "','" + UserId + "','" + FYearId + "')";
                            objdal.dtTransaction.Rows.Add(str, new object[] { "@billno", cmbBillno.Text });
                            serdtlid++;
                        }
                        else if (servicename != string.Empty)
                        {
                            // An unknown service queues a new ServiceMaster row and then a
                            // ServiceDtls row that uses the same serviceid. That is why both
                            // counters advance together here.
                            str = "INSERT INTO ServiceMaster(ServiceId,ServiceName,Amount,TransDate,UserId,FyearId)VALUES('" + serviceid + "',@servicename,'" + serviceAmount + "',CONVERT(DATE,'" + DateTime.Now.ToString() + "',103),'" + UserId + "','" + FYearId + "')";
                            objdal.dtTransaction.Rows.Add(str, new object[] { "@servicename", servicename });
                            str = "Insert into ServiceDtls(SdId,BillNo,ServiceId " + mechName + ",Total,Userid,FyearId)values('" + serdtlid + "',@billno,'" + serviceid + "' " + MechNamevalue + " ,'" + serviceAmount + "','" + UserId + "','" + FYearId + "')";
                            objdal.dtTransaction.Rows.Add(str, new object[] { "@billno", cmbBillno.Text });
                            serdtlid++;
                            serviceid++;
                        }
                    }
                }

                // A customer name (trimmed) not yet in CustomerMaster is created at once, outside
                // the queued batch. Its opening rows are written immediately as well, so these
                // stay in place even if a later check aborts the save.
                if (objdal.GetDataTable("Select * from CustomerMaster where Custname=@custname", "@custname", cbCustName.Text.Trim()).Rows.Count <= 0)
                {
                    objdal.InsertUpdateDeleteData("Insert into CustomerMaster(Custname,Contno,Transdate,Userid,Custadd,Gstinnumber)values(@custname,@contno,convert(date,'" + DateTime.Now.ToString() + "',103),'" + UserId + "',@custadd,@gstin)",
                        "@custname", cbCustName.Text.Trim(), "@contno", txtContactNo.Text, "@custadd", txtAddress.Text, "@gstin", txtGstin.Text);
                    // The new CustId is read back by name and used for the opening rows and
                    // template rows written next.
                    string newCustId = objCU.getvalue("select CustId from CustomerMaster where Custname=@custname ", "@custname", cbCustName.Text.Trim());
                    // The GST opening row takes the opening balance and advance from the form,
                    // while the non-GST opening row always starts at zero for both.
                    objdal.InsertUpdateDeleteData("Insert into CustomerOpening(CustId,OpeningBal,Advance,FYearId,UserId)values('" + newCustId + "','" + txtOpeningBal.Text + "','" + txtAdvance.Text + "','" + FYearId + "','" + UserId + "')");
                    objdal.InsertUpdateDeleteData("Insert into NonGSTCustomerOpening(CustId,OpeningBal,Advance,FYearId,UserId)values('" + newCustId + "','0','0','" + FYearId + "','" + UserId + "')");

                    // In CUSTOMER WISE template mode, every complete grid line becomes a
                    // RateMaster row at that line's price. A ProductTemplate named after the
                    // customer lists the product ids. All of this goes into one concatenated SQL
                    // string that runs directly.
                    if (DataAccessClass.TempletType == "CUSTOMER WISE")
                    {
                        int templateId = objdal.GetMaxId("Tid", "ProductTemplate", "");
                        int rateId = objdal.GetMaxId("RateId", "RateMaster");
                        string pidCollection = "";
                        str = "";
                        foreach (DataGridViewRow ir in dataGridViewBillGeneration.Rows)
                        {
                            if (ir.Cells["ItemName"].Value != null && ir.Cells["Qty"].Value != null && ir.Cells["Price"].Value != null && ir.Cells["Total"].Value != null && ir.Cells["GSTrate"].Value != null &&
                                ir.Cells["Taxableamt"].Value != null && ir.Cells["FinalAmt"].Value != null)
                            {
                                int productId;
                                double rate = 0;
                                rate = Convert.ToDouble(ir.Cells["Price"].Value);
                                dt = objdal.GetDataTable("SELECT * FROM ProductDtls WHERE ItemName=@itemname and flag='A'", "@itemname", Convert.ToString(ir.Cells["ItemName"].Value));
                                if (dt.Rows.Count > 0)
                                {
                                    string productIdQuery = "SELECT Id FROM ProductDtls WHERE Itemname=@itemname and flag='A'";
                                    // An item already active in ProductDtls uses its stored Id.
                                    productId = Convert.ToInt32(objCU.getvalue(productIdQuery, "@itemname", Convert.ToString(ir.Cells["ItemName"].Value)));
                                }
                                else
                                {
                                    // An unknown item uses the GetMaxId value for ProductDtls as
                                    // its id in the rate row.
                                    productId = objdal.GetMaxId("id", "ProductDtls where flag='A'", "");
                                }
                                // Each id is added with a leading comma, and the first character
                                // is then removed below. Ids 4 and 9 give ",4,9" and then "4,9".
                                // With no complete lines the list stays empty.
                                pidCollection = pidCollection + "," + productId;
                                str = str + " INSERT INTO RateMaster(RateId,id,Rate,CustId,FyearId,UserId,Tid)VALUES('" + rateId + "','" + productId + "','" + rate + "','" + newCustId + "','" + objdal.FYearId + "','" + objdal.UserId + "','" + templateId + "') ";
                                rateId++;
                            }
                        }
                        if (!string.IsNullOrEmpty(pidCollection))
                        {
                            pidCollection = pidCollection.Substring(1);
                        }
                        // The template row carries the customer name as TemplateName and the comma
                        // list in PidCollection. The customer-wise rate block further down later
                        // looks it up by that name.
                        str = str + " INSERT INTO ProductTemplate(TemplateName,CustId,PidCollection,TransDate)VALUES(@custname,'" + newCustId + "',N'" + pidCollection + "',CONVERT(DATETIME,'" + DateTime.Now.ToString() + "',103)) ";
                        objdal.InsertUpdateDeleteData(str, "@custname", cbCustName.Text);
                    }
                }

                // Reloads customer details, which now include any customer just inserted.
                // ExtraFieldVisibilty runs before ExtraField and ExtraFieldValue are spliced into
                // the Bill insert below.
                getCustDtls();
                ExtraFieldVisibilty();

                // Reseeds the Bill identity to the highest Billid of this financial year. If there
                // is none and the year id is above 1, it uses the previous year's highest.
                // Example: year 3 with no bills uses year 2's maximum. DBCC CHECKIDENT with RESEED
                // makes the next identity value follow the given one. This runs directly, not in
                // the batch.
                string lastBillId = objCU.getvalue("select max(Billid) from Bill WHERE FYearId=" + FYearId);
                if (lastBillId == string.Empty && Convert.ToInt32(FYearId) > 1)
                {
                    int previousYearId = Convert.ToInt32(FYearId) - 1;
                    lastBillId = objCU.getvalue("select max(Billid) from Bill WHERE FYearId=" + previousYearId);
                }
                objdal.InsertUpdateDeleteData("DBCC CHECKIDENT(Bill,RESEED," + lastBillId + ")");

                string subId = "";
                // A sub-account id is recorded only for CHEQUE and BANK bills, taken from the
                // account drop-down; other bill types store an empty SubId.
                if (cbBillType.Text == "CHEQUE" || cbBillType.Text == "BANK")
                {
                    subId = Convert.ToString(ddlan.SelectedValue);
                }
                else
                {
                    subId = "";
                }

                // The bill header stores pamt as Billpaid and the pending label as Billdue. The
                // bill date text is parsed with style 103 (dd/mm/yyyy) and stored as style 121
                // text. ExtraField/ExtraFieldValue add optional columns, and
                // ItemPriceGstCalculation records the GST mode in force.
                str = "Insert into Bill (BillNo,Custid,Totalbillamt,Billdiscount,Finalbillamt,Billpaid,Billdue,NxtServieDt,Billdate,bankname,Chequekdtls,OtherCharges,RoundOffValue,StateType,StateName," +
                      "DiscountSlab,Discountamt,FYearId,Userid,PaymentTerms,BuyerOrderNo,OrderDate,DispatchedThrough,Destination,TotalBillGstSlab,TotalBillGstAmt,Remark,BillType " + ExtraField +
                      ",PaymentMode,ItemRateGstCalculation,CalculationFieldValue,VehicleName,SubId,Salesmanid,CessGstAmt) values(@billno,'" + CustId + "','" + lblBillTotal.Text + "','" + lblDisTot.Text + "'," +
                      "'" + lblFinalamt.Text + "','" + pamt + "','" + lblPendingAmt.Text + "',CONVERT(DATE,@nextdate,103),CONVERT(CHAR(23),CONVERT(DATETIME,@billdatetime,103),121)," +
                      "@bankname,@cheque,@othercharges,@roundoff,@statetype,@statename," +
                      "@dispercent,@disamt,'" + FYearId + "','" + UserId + "',@paymentterms,@orderno,convert(date,@orderdate,103)," +
                      "@dispatchedthrough,@destination,@billgstslab,@billgstamt,@remark,'Bill' " + ExtraFieldValue +
                      ",@paymentmode,'" + DataAccessClass.ItemPriceGstCalculation + "',@calculationfield,@vehiclename,'" + subId + "'," +
                      "'" + Convert.ToString(cbSalesManName.SelectedValue) + "',@cessgst)";
                // The bill date/time parameter joins the picker text with the current clock time
                // in 12-hour form. cbStateType.SelectedItem.ToString() throws if no state type is
                // selected, which ends up in the outer catch.
                objdal.dtTransaction.Rows.Add(str, new object[] { "@billno", cmbBillno.Text, "@nextdate", txtNextDt.Text, "@billdatetime", dateTimePickerBilldate.Text + " " + DateTime.Now.ToString("hh:mm:ss tt"),
                    "@bankname", txtBankname.Text.Trim(), "@cheque", txtcheque.Text.Trim(), "@othercharges", txtOtherCharges.Text.Trim(), "@roundoff", txtRoundOff.Text.Trim(),
                    "@statetype", cbStateType.SelectedItem.ToString(), "@statename", comboStateName.Text, "@dispercent", txtDisPercent.Text, "@disamt", txtDisAmt.Text,
                    "@paymentterms", txtPaymentTerms.Text, "@orderno", txtOrderNo.Text, "@orderdate", dtpOrderDate.Text, "@dispatchedthrough", txtDispatchThrough.Text,
                    "@destination", txtDestination.Text, "@billgstslab", cbBillGstPer.Text.Trim(), "@billgstamt", txtBillGstAmt.Text.Trim(), "@remark", txtRemark.Text.Trim(),
                    "@paymentmode", cbBillType.Text, "@calculationfield", txtCalculationField.Text.Trim(), "@vehiclename", txtVehiclName.Text.Trim(), "@cessgst", txtCessGst.Text });

                string nextdate, predate;

                predate = dateTimePickerBilldate.Text;
                nextdate = txtNextDt.Text;
                // A payment follow-up is queued only when the pending label is not the exact text
                // "0" and the next date falls after the bill date. Both dates are parsed with the
                // current culture, so text such as "0.00" still counts as pending.
                if (lblPendingAmt.Text != "0" && Convert.ToDateTime(nextdate) > Convert.ToDateTime(predate))
                {
                    // The FollowUp row is tagged with status PAYMENT. The next date fills both
                    // NextDate and Expirydate, and the row is keyed back to this customer id and
                    // bill number.
                    string query1 = "Insert Into FollowUp(CustomerName,Contactno1,EnquiryDate,Finance,LastDate,NextDate,Category," +
                           "Specification,Location,Root,Status,DepoymentDate,FyearId,TransDate,Designation," +
                           "Expirydate,Field1Value ,Field2Value, Field3Value ,Field4Value ,Field5Value ,Field6Value,Pid,CustomerId,Interval,TotalWarranty,Service,PreFollowupDate,BillNo) " +
                          "values (@custname,@contno,convert(date,@billdate,103),N'',Convert(date,'"+DateTime.Now.ToString()+"',103),Convert(date,@nextdate,103),N'',N'',N'',N'',N'PAYMENT',Convert(date,'"+DateTime.Now.ToString() +"',103),'" + FYearId + "',Convert(date,'"+ DateTime.Now.ToString()+"',103),N'',Convert(date,@nextdate,103),N'',N'',N'',N'',N'',N'','0','" + CustId + "','','','',Convert(date,'" + DateTime.Now.ToString() + "',103),@billno)";
                    str = query1;
                    objdal.dtTransaction.Rows.Add(str, new object[] { "@custname", cbCustName.Text, "@contno", txtContactNo.Text, "@billdate", dateTimePickerBilldate.Text, "@nextdate", txtNextDt.Text, "@billno", cmbBillno.Text });

                    // The comment row's customer id is the largest custid in FollowUp when the
                    // statement runs, which follows the follow-up insert queued just above.
                    str = "Insert into CustCamments(CustId,Comments,CommentDate) values((select max(custid) from FollowUp),N'Bill',Convert(date,'" + DateTime.Now.ToString() + "',103))";
                    objdal.dtTransaction.Rows.Add(str);
                }

                // One receipt id (max + 1 in this financial year, or "1" if the table has none) is
                // shared by every SaleReceiptDtls row and every DayBook row queued in this save.
                string saleRecId = objCU.getvalue("select max(SaleRecId)+1 from SaleReceiptDtls WHERE FYearId=" + FYearId);
                saleRecId = saleRecId == string.Empty ? "1" : saleRecId;

                // maxid becomes the bill number, or "1" if that is empty, and is bound as @billno
                // in the shared receipt parameters.
                maxid = cmbBillno.Text;

                maxid = maxid == string.Empty ? "1" : maxid;
                // The same parameter array is passed with every receipt insert, including those
                // that write a literal 0 or -1 bill number and so never use @billno.
                object[] receiptParams = new object[] { "@billno", maxid, "@receiptdate", dateTimePickerBilldate.Text, "@paymode", cbBillType.Text, "@bankdtls", txtBankname.Text.Trim(), "@chequedtls", txtcheque.Text.Trim() };


                //1st Time Payment
                if (Convert.ToDouble(txtOpeningBal.Text) == 0 && Convert.ToDouble(txtCurrentOpenBal.Text) == 0)
                {
                    // With no opening balance before or after, the receipt depends on how the
                    // advance changed. If it is unchanged, one receipt row records the paid amount
                    // against this bill.
                    if (Convert.ToDouble(txtAdvance.Text) == Convert.ToDouble(txtCurrentAdvance.Text))
                    {
                        purrec = "Insert into SaleReceiptDtls(SaleRecId,BillNo,Custid,Billpaid,Receptdate,PaymentMode,BankDtls,ChequeDtls,FYearId,UserId) " +
                          "values('" + saleRecId + "',@billno,'" + CustId + "','" + txtPaidamt.Text + "',Convert(date,@receiptdate,103),@paymode,@bankdtls,@chequedtls,'" + FYearId + "','" + UserId + "')";

                        objdal.dtTransaction.Rows.Add(purrec, receiptParams);
                    }
                    else if (Convert.ToDouble(txtAdvance.Text) > Convert.ToDouble(txtCurrentAdvance.Text))
                    {       


                        // Advance was consumed: the stored advance is lowered to the current
                        // figure. A zero-amount row with bill number 0 is followed by the bill
                        // row, which holds the paid amount, or 0 when nothing was paid.
                        str = "Update CustomerOpening set Advance='" + txtCurrentAdvance.Text + "' where CustId=" + CustId + " AND FYearId='" + FYearId + "'";
                        objdal.dtTransaction.Rows.Add(str);

                        double advance, currentadv;
                        advance = Convert.ToDouble(txtAdvance.Text);
                        currentadv = Convert.ToDouble(txtCurrentAdvance.Text);

                        if (Convert.ToDouble(txtPaidamt.Text) > 0)
                        {
                            purrec = "Insert into SaleReceiptDtls(SaleRecId,BillNo,Custid,Billpaid,Receptdate,PaymentMode,BankDtls,ChequeDtls,FYearId,UserId) " +
                         "values('" + saleRecId + "'," + 0 + ",'" + CustId + "','" + 0 + "',Convert(date,@receiptdate,103),@paymode,@bankdtls,@chequedtls,'" + FYearId + "','" + UserId + "')";
                            objdal.dtTransaction.Rows.Add(purrec, receiptParams);


                            purrec = "Insert into SaleReceiptDtls(SaleRecId,BillNo,Custid,Billpaid,Receptdate,PaymentMode,BankDtls,ChequeDtls,FYearId,UserId) " +
                               "values('" + saleRecId + "',@billno,'" + CustId + "','" + txtPaidamt.Text + "',Convert(date,@receiptdate,103),@paymode,@bankdtls,@chequedtls,'" + FYearId + "','" + UserId + "')";
                            objdal.dtTransaction.Rows.Add(purrec, receiptParams);

                        }
                        else
                        {
                            purrec = "Insert into SaleReceiptDtls(SaleRecId,BillNo,Custid,Billpaid,Receptdate,PaymentMode,BankDtls,ChequeDtls,FYearId,UserId) " +
                           "values('" + saleRecId + "'," + 0 + ",'" + CustId + "','" + 0 + "',Convert(date,@receiptdate,103),@paymode,@bankdtls,@chequedtls,'" + FYearId + "','" + UserId + "')";
                            objdal.dtTransaction.Rows.Add(purrec, receiptParams);


                            purrec = "Insert into SaleReceiptDtls(SaleRecId,BillNo,Custid,Billpaid,Receptdate,PaymentMode,BankDtls,ChequeDtls,FYearId,UserId) " +
                               "values('" + saleRecId + "',@billno,'" + CustId + "','" + 0 + "',Convert(date,@receiptdate,103),@paymode,@bankdtls,@chequedtls,'" + FYearId + "','" + UserId + "')";
                            objdal.dtTransaction.Rows.Add(purrec, receiptParams);
                        }

                    }
                    else if (Convert.ToDouble(txtAdvance.Text) < Convert.ToDouble(txtCurrentAdvance.Text))
                    {
                        // Advance grew: the stored advance is raised, and the increase goes on a
                        // row with bill number -1. Example: advance 100 and current advance 250
                        // give a -1 row of 150, then a bill row holding pamt.
                        str = "Update CustomerOpening set Advance='" + txtCurrentAdvance.Text + "' where CustId=" + CustId + " AND FYearId='" + FYearId + "'";
                        objdal.dtTransaction.Rows.Add(str);

                        double advance, currentadv;
                        double tempadv;
                        currentadv = Convert.ToDouble(txtCurrentAdvance.Text);
                        advance = Convert.ToDouble(txtAdvance.Text);
                        tempadv = currentadv - advance;

                        purrec = "Insert into SaleReceiptDtls(SaleRecId,BillNo,Custid,Billpaid,Receptdate,PaymentMode,BankDtls,ChequeDtls,FYearId,UserId) " +
                           "values('" + saleRecId + "'," + -1 + ",'" + CustId + "','" + tempadv + "',Convert(date,@receiptdate,103),@paymode,@bankdtls,@chequedtls,'" + FYearId + "','" + UserId + "')";
                        objdal.dtTransaction.Rows.Add(purrec, receiptParams);

                        purrec = "Insert into SaleReceiptDtls(SaleRecId,BillNo,Custid,Billpaid,Receptdate,PaymentMode,BankDtls,ChequeDtls,FYearId,UserId) " +
                           "values('" + saleRecId + "',@billno,'" + CustId + "','" + pamt + "',Convert(date,@receiptdate,103),@paymode,@bankdtls,@chequedtls,'" + FYearId + "','" + UserId + "')";
                        objdal.dtTransaction.Rows.Add(purrec, receiptParams);
                    }
                }

                //2nd Time Payment
                else if (Convert.ToDouble(txtOpeningBal.Text) > 0 && Convert.ToDouble(txtCurrentOpenBal.Text) == 0)
                {
                    // The opening balance has been fully cleared, so it is set to 0. Receipt rows
                    // are queued only when the advance was zero; with a non-zero advance this
                    // branch queues only the balance update.
                    str = "Update CustomerOpening set OpeningBal=0 where CustId='" + CustId + "' AND FYearId='" + FYearId + "'";
                    objdal.dtTransaction.Rows.Add(str);

                    if (Convert.ToDouble(txtAdvance.Text) == 0)
                    {
                        if (Convert.ToDouble(txtCurrentAdvance.Text) > 0)
                        {
                            // Any new advance left over from this payment is stored as the
                            // customer's advance.
                            str = "Update CustomerOpening set Advance='" + txtCurrentAdvance.Text + "' where CustId=" + CustId + " AND FYearId='" + FYearId + "'";
                            objdal.dtTransaction.Rows.Add(str);
                        }

                        double advance, currentadv;
                        currentadv = Convert.ToDouble(txtCurrentAdvance.Text);
                        advance = Convert.ToDouble(txtOpeningBal.Text);

                        double temppaid;
                        // What remains for the bill is paid minus opening minus new advance.
                        // Example: paid 1500, opening 400 and current advance 100 give rows of 400
                        // (bill 0), 100 (bill -1) and 1000 (this bill).
                        temppaid = Convert.ToDouble(txtPaidamt.Text) - advance - currentadv;

                        purrec = "Insert into SaleReceiptDtls(SaleRecId,BillNo,Custid,Billpaid,Receptdate,PaymentMode,BankDtls,ChequeDtls,FYearId,UserId) " +
                          "values('" + saleRecId + "'," + 0 + ",'" + CustId + "','" + advance + "',Convert(date,@receiptdate,103),@paymode,@bankdtls,@chequedtls,'" + FYearId + "','" + UserId + "')";
                        objdal.dtTransaction.Rows.Add(purrec, receiptParams);


                        if (currentadv > 0)
                        {
                            purrec = "Insert into SaleReceiptDtls(SaleRecId,BillNo,Custid,Billpaid,Receptdate,PaymentMode,BankDtls,ChequeDtls,FYearId,UserId) " +
                                     "values('" + saleRecId + "'," + -1 + ",'" + CustId + "','" + currentadv + "',Convert(date,@receiptdate,103),@paymode,@bankdtls,@chequedtls,'" + FYearId + "','" + UserId + "')";
                            objdal.dtTransaction.Rows.Add(purrec, receiptParams);

                        }

                        purrec = "Insert into SaleReceiptDtls(SaleRecId,BillNo,Custid,Billpaid,Receptdate,PaymentMode,BankDtls,ChequeDtls,FYearId,UserId) " +
                                  "values('" + saleRecId + "',@billno,'" + CustId + "','" + temppaid + "',Convert(date,@receiptdate,103),@paymode,@bankdtls,@chequedtls,'" + FYearId + "','" + UserId + "')";
                        objdal.dtTransaction.Rows.Add(purrec, receiptParams);
                    }

            
                }
                
                //3rd Time Payment
                else if (Convert.ToDouble(txtOpeningBal.Text) == Convert.ToDouble(txtCurrentOpenBal.Text))
                {
                    // The opening balance is unchanged (and not zero on both sides, which the
                    // first branch handles), so one receipt row records the paid amount against
                    // the bill.
                    purrec = "Insert into SaleReceiptDtls(SaleRecId,BillNo,Custid,Billpaid,Receptdate,PaymentMode,BankDtls,ChequeDtls,FYearId,UserId) " +
                         "values('" + saleRecId + "',@billno,'" + CustId + "','" + txtPaidamt.Text + "',Convert(date,@receiptdate,103),@paymode,@bankdtls,@chequedtls,'" + FYearId + "','" + UserId + "')";
                    objdal.dtTransaction.Rows.Add(purrec, receiptParams);
                }

                //4th Time Payment 
                else if (Convert.ToDouble(txtOpeningBal.Text) > Convert.ToDouble(txtCurrentOpenBal.Text))
                {
                    // The opening balance was partly paid. The stored balance drops to the current
                    // figure, a bill-0 row records the reduction and the bill row records the full
                    // final amount. Example: opening 800 and current 300 give a 500 row. When the
                    // current opening balance exceeds the opening balance, no branch matches and
                    // no receipt row is queued.
                    str = "Update CustomerOpening set OpeningBal='" + txtCurrentOpenBal.Text + "' where CustId='" + CustId + "' AND FYearId='" + FYearId + "'";
                    objdal.dtTransaction.Rows.Add(str);


                    purrec = "Insert into SaleReceiptDtls(SaleRecId,BillNo,Custid,Billpaid,Receptdate,PaymentMode,BankDtls,ChequeDtls,FYearId,UserId) " +
                          "values('" + saleRecId + "'," + 0 + ",'" + CustId + "','" + (Convert.ToDouble(txtOpeningBal.Text) - Convert.ToDouble(txtCurrentOpenBal.Text)) + "',Convert(date,@receiptdate,103),@paymode,@bankdtls,@chequedtls,'" + FYearId + "','" + UserId + "')";
                    objdal.dtTransaction.Rows.Add(purrec, receiptParams);

                    purrec = "Insert into SaleReceiptDtls(SaleRecId,BillNo,Custid,Billpaid,Receptdate,PaymentMode,BankDtls,ChequeDtls,FYearId,UserId) " +
                       "values('" + saleRecId + "',@billno,'" + CustId + "','" + lblFinalamt.Text + "',Convert(date,@receiptdate,103),@paymode,@bankdtls,@chequedtls,'" + FYearId + "','" + UserId + "')";
                    objdal.dtTransaction.Rows.Add(purrec, receiptParams);
                }
                // rowOrdinal spaces out barcodes for new products created in this save.
                // rateIdOffset spaces out RateMaster ids queued in this save, since neither is
                // visible to the database until the commit.
                int rowOrdinal = 1;
                int rateIdOffset = 0;
                // dtForLinq is refilled with every non-empty item name in the grid, so the
                // duplicate count below sees the whole bill, including rows that fail the
                // completeness test.
                dtForLinq.Clear();

                foreach (DataGridViewRow r in dataGridViewBillGeneration.Rows)
                {
                   if (r.Cells["ItemName"].Value != null )
                   {
                       dtForLinq.Rows.Add(r.Cells["ItemName"].Value);
                   }
                   

                }

                foreach (DataGridViewRow r in dataGridViewBillGeneration.Rows)
                {
                    // Only lines with name, quantity, price, totals, GST rate, taxable amount and
                    // final amount filled are saved; other rows are passed over silently.
                    if ( r.Cells["ItemName"].Value != null && r.Cells["Qty"].Value != null && r.Cells["Price"].Value != null && r.Cells["Total"].Value != null && r.Cells["GSTrate"].Value != null &&
                        r.Cells["Taxableamt"].Value != null && r.Cells["FinalAmt"].Value != null)
                    {
                        string barcode;
                        string hsn, uom, discountperc, productdesc;
                        string field1 = "";
                        string field2 = "";
                        string field3 = "";
                        string field4 = "";
                        string field5 = "";
                        string field6 = "";
                        string uid = "";
                        string wholesaleunit = "";
                        string getGSTCalculationValue = "";

                        double qty, price, total, discount, minp, maxp, minmargin, maxmargin, gstrt, gstamt, finalamt, unitqty, taxableamt;
                        double freeqty = 0;
                        double BoxSize = 0;
                        double PcsPrice = 0;

                        string pname;

                        pname = r.Cells["ItemName"].Value.ToString();
                        int countitemUsed = 0;
                        // When duplicate products are not allowed, a name found more than once in
                        // dtForLinq aborts the save. The line itself is one of the matches, so a
                        // count of 1 is allowed.
                        if (DataAccessClass.SaleDuplicateProduct == "False")
                        {
                            foreach(DataRow drr in dtForLinq.Rows)
                            {
                                if (drr["ItemName"].ToString() == pname)
                                {
                                    countitemUsed = countitemUsed + 1;
                                }
                            }
                            if (countitemUsed > 1)
                            {
                                r.Selected = true;
                                MessageBox.Show("Product Already Exists. Delete This Product");
                                return;
                            }
                        }


                        if (r.Cells["HSNcode"].Value != null)
                        {
                            hsn = r.Cells["HSNcode"].Value.ToString();
                        }
                        else
                        {
                            hsn = "";
                        }
                        qty = Convert.ToDouble(r.Cells["Qty"].Value);
                        // Zero-quantity lines are skipped entirely: no detail row, stock check or
                        // rate upkeep. The one exception is TEMPLATE WISE mode with
                        // QtyZeroDispayOnPrint set to "True", which keeps them.
                        if(DataAccessClass.TempletType == "TEMPLATE WISE")
                        {
                            if (DataAccessClass.QtyZeroDispayOnPrint != "True")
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
                        
                        // An empty or missing unit quantity is stored as 0 rather than failing the
                        // parse.
                        if (r.Cells["UnitQty"].Value != null && Convert.ToString(r.Cells["UnitQty"].Value) != "" )
                        {
                            unitqty = Convert.ToDouble(r.Cells["UnitQty"].Value);
                        }
                        else
                        {
                            unitqty = 0;
                        }
                        if (r.Cells["unit"].Value != null)
                        {
                            uom = r.Cells["unit"].Value.ToString();
                        }
                        else
                        {
                            uom =  "";
                        }
                        price =Convert.ToDouble(r.Cells["Price"].Value);
                        // A zero price aborts the whole save with the line selected. Skipped
                        // zero-quantity lines never reach this check.
                        if (price == 0)
                        {
                            r.Selected = true;
                            MessageBox.Show("Product  :" + pname + "'s   Price should be greater than zero. Otherwise delete this record");
                            return;
                        }
                     
                        total = Convert.ToDouble(r.Cells["Total"].Value);
                        if (r.Cells["CellDisPercent"].Value != null)
                        {
                            discountperc = r.Cells["CellDisPercent"].Value.ToString();
                        }
                        else
                        {
                            discountperc = "0";
                        }
                      

                        minmargin = Convert.ToDouble(r.Cells["MinDis"].Value);
                        maxmargin = Convert.ToDouble(r.Cells["MaxDis"].Value);

                        if (minmargin != 0 || maxmargin != 0)
                        {
                            if (Convert.ToDouble(discountperc) != 0)
                            {
                                if (Convert.ToDouble(discountperc) >= minmargin && Convert.ToDouble(discountperc) <= maxmargin) 
                                {}
                                else
                                {
                                    r.Selected = true;
                                    MessageBox.Show("Please enter discount of '" + pname + "' between min='" + minmargin.ToString() + "' and max='" + maxmargin.ToString() + "'");
                                    return;
                                }
                            }
                        }

                        minp = Convert.ToDouble(r.Cells["MinPrice"].Value);
                        maxp = Convert.ToDouble(r.Cells["MaxPrice"].Value);

                        if (price !=0 && minp !=0 && maxp !=0)
                        {
                            if (price >= minp && price <= maxp)
                            { }
                            else
                            {
                                r.Selected = true;
                                MessageBox.Show("Please enter Rate of '" + pname + "' between min='" + minp.ToString() + "' and max='" + maxp.ToString() + "'");
                                return;
                            }
                        }

                     if (r.Cells["Discount"].Value != null)
                            discount =Convert.ToDouble(r.Cells["Discount"].Value);
                        else
                            discount = 0;

                     taxableamt =Convert.ToDouble(r.Cells["Taxableamt"].Value);
                        getGSTCalculationValue = Convert.ToString(r.Cells["GSTCal"].Value);
                     // GstRt keeps the GST rate of the last line processed once the loop ends.
                     GstRt = gstrt =Convert.ToDouble(r.Cells["GSTrate"].Value);
                     gstamt =Convert.ToDouble(r.Cells["GSTamt"].Value);
                     finalamt =Convert.ToDouble(r.Cells["FinalAmt"].Value);
                        productdesc = Convert.ToString(r.Cells["ItemDesc"].Value);
                        PcsPrice = Convert.ToDouble(r.Cells["PerPcsPrice"].Value);
                        BoxSize = Convert.ToDouble(r.Cells["BoxSize"].Value);
                        freeqty = NumericCompatibilityHelper.ToDouble(r.Cells["FreeQty"].Value);


                        // Each custom field label names a grid column whose value is saved in the
                        // matching FieldNValue column. An empty label leaves that value empty.
                        if (Field1Label != string.Empty)
                        {
                            field1 =Convert.ToString(r.Cells[Field1Label].Value);
                        }

                        if (Field2Label != string.Empty)
                        {
                            field2 = Convert.ToString(r.Cells[Field2Label].Value);
                        }

                        if (Field3Label != string.Empty)
                        {
                            field3 = Convert.ToString(r.Cells[Field3Label].Value);
                        }

                        if (Field4Label != string.Empty)
                        {
                            field4 = Convert.ToString(r.Cells[Field4Label].Value);
                        }

                        if (Field5Label != string.Empty)
                        {
                            field5 = Convert.ToString(r.Cells[Field5Label].Value);
                        }

                        if (Field6Label != string.Empty)
                        {
                            field6 = Convert.ToString(r.Cells[Field6Label].Value);
                        }

                        // The detail row stores the typed quantity without free units, together
                        // with the amounts and GST figures as shown on the grid.
                        str = "Insert into billDtls (BillNo,Itemname,qty,UOM,PricePerUnit,total,discount,taxableAmt,HSN,GSTrate,GSTamt,TotalAmt," +
                                "DiscountPer,FYearId,UserId,ItemDesc,Field1Value,Field2Value,Field3Value,Field4Value,Field5Value,Field6Value,UnitQty,BoxSize,GSTCalculator,PcsPrice,FreeQty) " +
                                "values(@billno,@itemname,'" + qty + "',@uom," +
                                "'" + price + "','" + total + "','" + discount + "','" + taxableamt + "'," +
                                "@hsn, '" + gstrt + "','" + gstamt + "','" + finalamt + "'," +
                                "@discountper,'" + FYearId + "','" + UserId + "',@itemdesc,@field1,@field2,@field3,@field4,@field5,@field6,'" + unitqty + "','" + BoxSize + "',@gstcalculator,'" + PcsPrice + "','"+freeqty+"')";
                        objdal.dtTransaction.Rows.Add(str, new object[] { "@billno", billno, "@itemname", pname, "@uom", uom, "@hsn", hsn, "@discountper", discountperc, "@itemdesc", productdesc,
                            "@field1", field1, "@field2", field2, "@field3", field3, "@field4", field4, "@field5", field5, "@field6", field6, "@gstcalculator", getGSTCalculationValue });

                        
                        // Free units are added after the detail insert is queued. The stock check
                        // and the raw-material deduction therefore use qty + free: quantity 10
                        // with 2 free stores 10 but checks 12.
                        if (freeqty != 0)
                        {
                            qty = qty + freeqty;
                        }

                        // The unit is matched against either the retail UOM or the wholesale unit.
                        // The first match supplies Uid and WholesaleUnit for the product upsert;
                        // otherwise both are empty.
                        str = "Select * from UnitMaster where UOM=@uom or WholesaleUnit=@uom ";
                        DataTable dtuid = objdal.GetDataTable(str, "@uom", uom);
                        if (dtuid.Rows.Count > 0)
                        {
                            uid = Convert.ToString(dtuid.Rows[0]["Uid"]);
                            wholesaleunit = Convert.ToString(dtuid.Rows[0]["WholesaleUnit"]);
                        }
                        else
                        {
                            uid = "";
                            wholesaleunit = "";
                        }

                        if (DataAccessClass.IsMaintainStock == true)
                        {
                            dt = objdal.GetDataTable("SELECT * FROM ProductDtls WHERE ItemName=@itemname and flag='A'", "@itemname", pname);
                            if (dt.Rows.Count > 0)
                            {
                                // Stock is read from the first active product row with this name
                                // at the moment of the check.
                                double stock = Convert.ToDouble(dt.Rows[0]["Stock"]);

                                // Without negative stock allowed, insufficient stock aborts the
                                // save. Example: stock 8 against quantity 12 (10 + 2 free) shows
                                // the limit of 8.
                                if (stock < qty && DataAccessClass.IsAllowedStkInNegative == false)
                                {
                                    r.Selected = true;
                                    MessageBox.Show("Product  :  " + pname + "'s stock is not available.\nQty :  " + qty.ToString() + "  should be less than or equal to :  " + stock.ToString() + ".\nOtherwise delete this record");
                                    return;
                                }

                                // Product metadata from this line goes to QueueMetadataUpsert
                                // together with objdal. The line price fills purchase rate, sale
                                // price and MRP, and the wholesale price is set to 0.
                                ProductDetailsUpsertHelper.QueueMetadataUpsert(objdal, new ProductDetailsUpsertInfo()
                                {
                                    ItemName = pname,
                                    Hsn = hsn,
                                    Gst = gstrt,
                                    Uom = uom,
                                    PurchaseRate = price,
                                    SalePrice = price,
                                    Mrp = price,
                                    ItemDesc = productdesc,
                                    Field1Value = field1,
                                    Field2Value = field2,
                                    Field3Value = field3,
                                    Field4Value = field4,
                                    Field5Value = field5,
                                    Field6Value = field6,
                                    BoxSize = BoxSize,
                                    WholesaleUnit = wholesaleunit,
                                    WholesalePrice = 0,
                                    PerPcsPrice = PcsPrice,
                                    Uid = uid,
                                    MaxDiscount = NumericCompatibilityHelper.ToDouble(discountperc),
                                    FYearId = FYearId,
                                    UserId = UserId
                                });
                            }
                            else
                            {
                                if (DataAccessClass.IsAllowedDirectSales == true)
                                {
                                    // nextSrno runs before SRN is used as the new product's serial
                                    // number.
                                    nextSrno();
                                    // The new barcode is the highest five-character barcode among
                                    // active products (10000 if none) plus rowOrdinal. Example: a
                                    // maximum of 10042 gives 10043 for the first new product and
                                    // 10044 for the second in the same save.
                                    barcode = objCU.getvalue("select ISNULL( Max(Barcode),10000) from productdtls where Barcode in( SELECT   barcode  FROM     productdtls  WHERE    LEN(barcode) =5) and flag='A'");
                                    barcode = (Convert.ToInt32(barcode) + rowOrdinal).ToString();
                                    ProductDetailsUpsertHelper.QueueMetadataUpsert(objdal, new ProductDetailsUpsertInfo()
                                    {
                                        ItemName = pname,
                                        Hsn = hsn,
                                        Gst = gstrt,
                                        Uom = uom,
                                        PurchaseRate = price,
                                        SalePrice = price,
                                        Mrp = price,
                                        ItemDesc = productdesc,
                                        Field1Value = field1,
                                        Field2Value = field2,
                                        Field3Value = field3,
                                        Field4Value = field4,
                                        Field5Value = field5,
                                        Field6Value = field6,
                                        Barcode = barcode,
                                        SerialNo = SRN,
                                        BoxSize = BoxSize,
                                        WholesaleUnit = wholesaleunit,
                                        WholesalePrice = 0,
                                        PerPcsPrice = PcsPrice,
                                        Uid = uid,
                                        MaxDiscount = NumericCompatibilityHelper.ToDouble(discountperc),
                                        FYearId = FYearId,
                                        UserId = UserId
                                    });
                                    rowOrdinal++;
                                }
                                else
                                {
                                    // An unknown product with direct sale off aborts the save with
                                    // the line selected.
                                    r.Selected = true;
                                    MessageBox.Show("Product  :  " + pname + "'  is not exists.\nDirect sale is not allowed.\nDelete this record");
                                    return;
                                }
                            }

                            str = "SELECT * FROM ProductDtls WHERE ItemName=@itemname and Flag='A'";
                            DataTable dtm = objdal.GetDataTable(str, "@itemname", pname);
                            if (dtm.Rows.Count > 0)
                            {
                                string rwid = Convert.ToString(dtm.Rows[0]["Rwid"]);
                                // With raw-stock deduction on and a raw material linked, the
                                // product's set rows are totalled as Size × quantity, each rounded
                                // to two places. Example: sizes 1.5 and 0.25 at quantity 4 give 6
                                // + 1 = 7, subtracted from that raw material's stock.
                                if (rwid != "" && DataAccessClass.RawStockMinusOnSale == "True")
                                {
                                    str = "select ItemName from RawMaterial where  Rawid='" + rwid + "'";
                                    string rwname = objCU.getvalue(str);
                                    string size = "0", rawQuery = "";
                                    str = "select * from SetProductDtls where ItemName=@itemname and Rwid='" + rwid + "'";
                                    DataTable dttemp = objdal.GetDataTable(str, "@itemname", pname);
                                    double totalsize = 0;
                                    foreach (DataRow dr in dttemp.Rows)
                                    {
                                        size = Convert.ToString(dr["Size"]);
                                        string qty1 = Convert.ToString(dr["Qty"]);
                                        double temp = Math.Round(Convert.ToDouble(size) * qty, 2);
                                        totalsize = totalsize + temp;
                                    }
                                    // The deduction is one queued update on the raw material found
                                    // by name, even when the loop saw no set rows and the total is
                                    // 0.
                                    rawQuery = " Update RawMaterial set stock=stock-'" + totalsize + "' where ItemName=@rawname ";
                                    objdal.dtTransaction.Rows.Add(rawQuery, new object[] { "@rawname", rwname });
                                }
                            }
                        }
                        #region customer wise product rate
                        // When customer-wise rates are on and a template named after the customer
                        // exists, the line price is stored as that customer's rate for the
                        // product.
                        if (DataAccessClass.CustWiseProductRate == "True")
                        {
                            int templetid = 0;
                            string pidQuery;
                            string pid = "";
                            string currentprcie = "";
                            // RateMaster ids come from the stored maximum plus the number of rates
                            // already inserted by this loop. Example: GetMaxId 50 gives 50 for the
                            // first new rate and 51 for the next.
                            int RateId = objdal.GetMaxId("RateId", "RateMaster") + rateIdOffset;
                            pidQuery = "Select id From ProductDtls Where Itemname=@itemname and Flag='A'";
                            pid = Convert.ToString(objCU.getvalue(pidQuery, "@itemname", pname));

                            str = "SELECT * FROM ProductTemplate WHERE TemplateName=@custname";
                            DataTable dtTempletId = objdal.GetDataTable(str, "@custname", cbCustName.Text);
                            if (dtTempletId.Rows.Count > 0)
                            {
                                templetid = Convert.ToInt32(dtTempletId.Rows[0]["Tid"]);
                            }
                            // Rate upkeep needs a template id and a non-zero product id; the empty
                            // check runs before Convert.ToInt32, so an empty id does not reach the
                            // parse.
                            if (templetid != 0 && pid != string.Empty && Convert.ToInt32(pid) !=0)
                            {
                                query = " select * from RateMaster where Tid=" + templetid + " and id=" + pid + " and CustId=" + CustId + " ";
                                DataTable dtRes = new DataTable();
                                dtRes = objdal.GetDataTable(query);
                                if (dtRes.Rows.Count > 0)
                                {
                                    currentprcie = Convert.ToString(dtRes.Rows[0]["Rate"]);
                                    // An existing rate is rewritten only when the line price
                                    // differs from the stored one.
                                    if (price != Convert.ToDouble(currentprcie))
                                    {
                                        str = "UPDATE RateMaster SET Rate='" + price + "'   where Tid=" + templetid + " and id=" + pid + " and CustId=" + CustId + "  ";
                                        objdal.dtTransaction.Rows.Add(str);
                                    }
                                }
                                else
                                {
                                    // A product with no rate yet gets a new RateMaster row and is
                                    // appended to the template's PidCollection, so the template's
                                    // product list grows as well.
                                    str = " INSERT INTO RateMaster(RateId,id,Rate,CustId,FyearId,UserId,Tid)VALUES('" + RateId + "','" + pid + "','" + price + "','" + CustId + "','" + objdal.FYearId + "','" + objdal.UserId + "','" + templetid + "') ";
                                    rateIdOffset++;
                                    objdal.dtTransaction.Rows.Add(str);
                                    str = "UPDATE ProductTemplate SET PidCollection=PidCollection+','+N'" + pid + "'  where TemplateName=@custname and Custid='" + CustId + "' and Tid='" + templetid + "' ";
                                    objdal.dtTransaction.Rows.Add(str, new object[] { "@custname", cbCustName.Text });
                                }
                            }
                        }
                    #endregion
                }
                }

                // CASH records a debit of the final amount in the day book under SubId 151. If
                // anything was paid, it adds credits of the paid amount under SubId 143 and under
                // 151. All entries carry this save's receipt id.
                if (cbBillType.Text == "CASH")
                {
                    str = "Insert into DayBook(Custid,SubId,AccType,Amount,Paymode,Remark,EntryType,TransDt,FYearID,UserID,SaleRecId)values(" + CustId + ",'151'," +
                        "'Debit','" + lblFinalamt.Text.Trim() + "','By Cash'," +
                          "'By Bill Generation','Bill',Convert(date,'" + DateTime.Now.ToString() + "',103),'" + FYearId + "','" + UserId + "','" + saleRecId + "')";
                    objdal.dtTransaction.Rows.Add(str);

                    if (Convert.ToDouble(txtPaidamt.Text.Trim()) > 0)
                    {
                        str = "Insert into DayBook(Custid,SubId,AccType,Amount,Paymode,Remark,EntryType,TransDt,FYearID,UserID,SaleRecId)values(" + CustId + ",'143'," +
                            "'Credit','" + txtPaidamt.Text.Trim() + "','By Cash'," +
                          "'By Bill Generation','Bill',Convert(date,'" + DateTime.Now.ToString() + "',103),'" + FYearId + "','" + UserId + "' ,'" + saleRecId + "')";
                        objdal.dtTransaction.Rows.Add(str);

                        str = "Insert into DayBook(Custid,SubId,AccType,Amount,Paymode,Remark,EntryType,TransDt,FYearID,UserID,SaleRecId)values(" + CustId + ",'151'," +
                            "'Credit','" + txtPaidamt.Text.Trim() + "','By Cash'," +
                          "'By Bill Generation','Bill',Convert(date,'" + DateTime.Now.ToString() + "',103),'" + FYearId + "','" + UserId + "','" + saleRecId + "')";
                        objdal.dtTransaction.Rows.Add(str);
                    }
                }
                else if (cbBillType.Text == "CREDIT")
                {
                    // CREDIT records only the debit of the final amount; no paid-amount credits
                    // are written.
                    str = "Insert into DayBook(Custid,SubId,AccType,Amount,Paymode,Remark,EntryType,TransDt,FYearID,UserID,SaleRecId)values(" + CustId + ",'151'," +
                        "'Debit','" + lblFinalamt.Text.Trim() + "','By Credit'," +
                          "'By Bill Generation','Bill',Convert(date,'" + DateTime.Now.ToString() + "',103),'" + FYearId + "','" + UserId + "','" + saleRecId + "')";
                    objdal.dtTransaction.Rows.Add(str);
                }
                else if (cbBillType.Text == "CHEQUE" && ddlan.SelectedIndex > -1 && txtcheque.Text.Trim() != string.Empty)
                {
                    str = "Insert into DayBook(Custid,SubId,AccType,Amount,Paymode,Remark,BankDtls,ChequeDtls,EntryType,TransDt,FYearID," +
                          "UserID,SaleRecId)values(" + CustId + ",'151','Debit','" + lblFinalamt.Text.Trim() + "','By Cheque'," +
                          "'By Bill Generation',@bankdtls,@chequedtls,'Bill',Convert(date,'" + DateTime.Now.ToString() + "',103),'" + FYearId + "'," +
                          "'" + UserId + "','" + saleRecId + "')";
                    objdal.dtTransaction.Rows.Add(str, new object[] { "@bankdtls", txtBankname.Text, "@chequedtls", txtcheque.Text });

                    if (Convert.ToDouble(txtPaidamt.Text.Trim()) > 0)
                    {
                        str = "Insert into DayBook(Custid,SubId,AccType,Amount,Paymode,Remark,BankDtls,ChequeDtls,EntryType,TransDt,FYearID,UserID,SaleRecId)" +
                              "values(" + CustId + ",'151','Credit','" + txtPaidamt.Text.Trim() + "','By Cheque'," +
                             "'By Bill Generation',@bankdtls,@chequedtls,'Bill',Convert(date,'" + DateTime.Now.ToString() + "',103),'" + FYearId + "'," +
                             "'" + UserId + "','" + saleRecId + "')";
                        objdal.dtTransaction.Rows.Add(str, new object[] { "@bankdtls", txtBankname.Text, "@chequedtls", txtcheque.Text });

                        // The second cheque credit goes to the selected bank account with flag
                        // 'P'; the other cheque entries use SubId 151 and no flag.
                        str = "Insert into DayBook(Custid,SubId,AccType,Amount,Paymode,Remark,BankDtls,ChequeDtls,EntryType,Flag,TransDt,FYearID,UserID,SaleRecId)" +
                              "values(" + CustId + ",'" + ddlan.SelectedValue + "','Credit','" + txtPaidamt.Text.Trim() + "','By Cheque'," +
                             "'By Bill Generation',@bankdtls,@chequedtls,'Bill','P',Convert(date,'" + DateTime.Now.ToString() + "',103),'" + FYearId + "'," +
                             "'" + UserId + "','" + saleRecId + "')";
                        objdal.dtTransaction.Rows.Add(str, new object[] { "@bankdtls", txtBankname.Text, "@chequedtls", txtcheque.Text });
                    }
                }
                else if (cbBillType.Text == "BANK" && ddlan.SelectedIndex > -1)
                {
                    str = "Insert into DayBook(Custid,SubId,AccType,Amount,Paymode,Remark,BankDtls,EntryType,TransDt,FYearID,UserID,SaleRecId)values" +
                          "(" + CustId + ",'151','Debit','" + lblFinalamt.Text.Trim() + "','By Bank',"
                          + "'By Bill Generation',@bankdtls,'Bill',Convert(date,'" + DateTime.Now.ToString() + "',103),'" + FYearId + "','" + UserId + "','" + saleRecId + "')";
                    objdal.dtTransaction.Rows.Add(str, new object[] { "@bankdtls", txtBankname.Text });

                    if (Convert.ToDouble(txtPaidamt.Text.Trim()) > 0)
                    {
                        str = "Insert into DayBook(Custid,SubId,AccType,Amount,Paymode,Remark,BankDtls,EntryType,TransDt,FYearID,UserID,SaleRecId)values" +
                              "(" + CustId + ",'151','Credit','" + txtPaidamt.Text.Trim() + "','By Bank',"
                              + "'By Bill Generation',@bankdtls,'Bill',Convert(date,'" + DateTime.Now.ToString() + "',103),'" + FYearId + "','" + UserId + "','" + saleRecId + "')";
                        objdal.dtTransaction.Rows.Add(str, new object[] { "@bankdtls", txtBankname.Text });
                        str = "Insert into DayBook(Custid,SubId,AccType,Amount,Paymode,Remark,BankDtls,EntryType,TransDt,FYearID,UserID,SaleRecId)" +
                              "values(" + CustId + ",'" + ddlan.SelectedValue + "','Credit','" + txtPaidamt.Text.Trim() + "','By Bank','By Bill Generation',@bankdtls," +
                              "'Bill',Convert(date,'" + DateTime.Now.ToString() + "',103),'" + FYearId + "','" + UserId + "','" + saleRecId + "')";
                        objdal.dtTransaction.Rows.Add(str, new object[] { "@bankdtls", txtBankname.Text });
                    }
                }
                else
                {
                    // Reached by an unrecognised bill type or a CHEQUE or BANK bill missing its
                    // account or cheque details.
                    MessageBox.Show("Please fill all manadatory fields..");
                    return;
                }


                // Looks for a stored advance receipt (bill number -1) whose amount matches the
                // advance text for this customer and year. The query runs now, so a -1 row queued
                // earlier in this save is not seen.
                string advQuery = "select * from SaleReceiptDtls where Billpaid='" + txtAdvance.Text + "' and BillNo='-1' and Custid='" + CustId + "' and FYearId='" + FYearId + "' ";
                DataTable dtsaleid = objdal.GetDataTable(advQuery);

                if (dtsaleid.Rows.Count > 0)
                {
                     sid = dtsaleid.Rows[0]["Rid"].ToString();
                     salerecid = dtsaleid.Rows[0]["SaleRecId"].ToString();
                    // The matched advance row is linked to this bill only when no advance is left
                    // after the bill.
                    if (Convert.ToDouble (txtCurrentAdvance.Text) == 0)
                    {
                         str = "update SaleReceiptDtls SET BillNo=@billno where Rid='" + sid + "' and SaleRecId='" + salerecid + "' AND flag='A' and FYearId='"+FYearId+"'";
                        objdal.dtTransaction.Rows.Add(str, new object[] { "@billno", cmbBillno.Text });
                    }
                    
                }


            // Linked vouchers get the bill id predicted as the highest Billid across all years
            // plus one. The first character of VoucherList is removed: ",12,15" becomes "12,15".
            // An empty list throws in Substring and ends in the outer catch.
            if (VoucherFlag== "True")
            {
                string tempvoucher = objCU.getvalue(" select MAX(Billid) as Billid from Bill" );
                tempvoucher = tempvoucher == string.Empty ? "0" : tempvoucher;
                tempvoucher = (Convert.ToInt32(tempvoucher) + 1).ToString();
                VoucherList = VoucherList.Substring(1);
                str = "update Voucher set billid='" + tempvoucher + "',BillNo=@billno where VoucherNo IN(" + VoucherList + ") AND Flag='A' and VoucherType='Invoice'";
                objdal.dtTransaction.Rows.Add(str, new object[] { "@billno", cmbBillno.Text });
            }

            // Delivery notes listed in DeliveryNo are linked to the same predicted bill id and
            // bill number.
            if (DeliveryNoteFlag == "True")
            {
                string tempvoucher = objCU.getvalue(" select MAX(Billid) as Billid from Bill");
                tempvoucher = tempvoucher == string.Empty ? "0" : tempvoucher;
                tempvoucher = (Convert.ToInt32(tempvoucher) + 1).ToString();
                str = "update DeliveryNote set billid='" + tempvoucher + "',BillNo=@billno where DeliveryNo IN(" + DeliveryNo + ") AND Flag='A'";
                objdal.dtTransaction.Rows.Add(str, new object[] { "@billno", cmbBillno.Text });
            }
            // Linked estimations are marked as billed, with BillType 'GST', the predicted bill id
            // and this bill number.
            if (EstimationFlag == "True")
            {
                string tempvoucher = objCU.getvalue(" select MAX(Billid) as Billid from Bill");
                tempvoucher = tempvoucher == string.Empty ? "0" : tempvoucher;
                tempvoucher = (Convert.ToInt32(tempvoucher) + 1).ToString();
                str = "update Estimation set billid='" + tempvoucher + "',BillNo=@billno,BillType='GST' where QuoId IN(" + EstimationNo + ") AND Flag='A'";
                objdal.dtTransaction.Rows.Add(str, new object[] { "@billno", cmbBillno.Text });
            }



            // Stock baselines are ensured for every item name in the grid before the batch
            // commits, including lines skipped above.
            StockReconciliationHelper.EnsureBaselineForProducts(
                objdal,
                FYearId,
                StockReconciliationHelper.GetGridItemNames(dataGridViewBillGeneration, "ItemName"));

            // The whole queued batch runs in one call. A positive result counts as success, and
            // the customer balance and the bill's stock effects are then normalised for this
            // customer, bill and year.
            if (objdal.InsertUpdateDeleteData(objdal.dtTransaction) > 0)
            {
                CustomerBalanceHelper.NormalizeCustomerBalanceAfterEntry(objdal, CustId, FYearId, false);
                StockReconciliationHelper.NormalizeBillAfterEntry(objdal, cmbBillno.Text, FYearId, false);
                // Unless Save Only was pressed, the bill is printed and the buttons switch to the
                // post-save set.
                if (btnSaveOnlyCliked == false)
                {
                    BillPrintFlag = "True";
                    PrintShowBill();
                        btnDuplicate.Visible = true;
                        btnRecord.Visible = true;
                        btnTransporter.Visible = true;
                        btnTriplicate.Visible = true;
                        btnGenerateBill.Visible = false;

                        btnWhatsapp.Visible = true;
                        btnSaveOnly.Visible = false;

                    // The SMS is sent only when an SMS configuration exists for this form and is
                    // not DEACTIVATE. Its text joins the configured phrases with the customer
                    // name, final, paid and pending amounts, and goes to the number in cont.
                    DataTable dtSms = objdal.GetDataTable(" select * from SMSConfig where FormName='Bill' and IsActive!='DEACTIVATE'");
                    if (dtSms.Rows.Count > 0)
                    {
                        string apiKey = dtSms.Rows[0]["ApiKey"].ToString();
                        string mobileNo = cont;
                        string message = dtSms.Rows[0]["Respect"].ToString() + " " + cbCustName.Text + " " + dtSms.Rows[0]["BeforeTotalBill"].ToString() + " " + lblFinalamt.Text + " " +
                                         dtSms.Rows[0]["BeforeTotalPaid"].ToString() + " " + txtPaidamt.Text + " " + dtSms.Rows[0]["BeforeTotalPending"].ToString() + " " + lblPendingAmt.Text + " " +
                                         dtSms.Rows[0]["Greeting"].ToString();
                        string senderId = dtSms.Rows[0]["SenderId"].ToString();
                        int smsLimit = objdal.SmsLimit();

                        // For one configured sender id the company SMS counter is decremented in a
                        // separate batch. Clearing the queue is harmless because the bill batch
                        // has already run. With no SMS left, the method returns here and skips the
                        // WhatsApp offer.
                        if (senderId.Contains("RENRODOR"))
                        {
                            if (smsLimit > 0)
                            {
                                objdal.dtTransaction.Clear();
                                str = "update CompanyDtls set SmsLimit=SmsLimit-1 where id = 0 ";
                                objdal.dtTransaction.Rows.Add(str);
                                objdal.InsertUpdateDeleteData(objdal.dtTransaction);
                            }
                            else
                            {
                                MessageBox.Show("Your SMS limit has been ended.", this.Text);
                                return;
                            }
                        }

                        // Only the message text is URL-escaped; key, sender and number are
                        // inserted as they are. Any failure to get the response sets IsMsg to
                        // false and shows a message, and the saved bill is unaffected.
                        WebRequest request = WebRequest.Create("http://sms.renrodor.example/api/mt/SendSMS?APIKey=" + apiKey.Trim() + "&senderid=" + senderId.Trim() + "&channel=2&DCS=0&flashsms=0&number=" + mobileNo.Trim() + "&text=" + Uri.EscapeDataString(message) + "&route=2");
                        try
                        {
                            new StreamReader(request.GetResponse().GetResponseStream()).Close();
                            IsMsg = true;
                        }
                        catch (Exception)
                        {
                            MessageBox.Show("Check sms api.");
                            IsMsg = false;
                        }
                    }
                }
                else
                {
                    // Save Only path: the bill is confirmed without printing and the flag is
                    // reset, so the next save prints by default.
                    MessageBox.Show("Bill saved successfully.");
                    btnSaveOnlyCliked = false;
                    btnSaveOnly.Visible = false;
                    btnDuplicate.Visible = true;
                    btnWhatsapp.Visible = true;
                    btnRecord.Visible = true;
                    btnTransporter.Visible = true;
                    btnTriplicate.Visible = true;
                    btnGenerateBill.Visible = false;
                }

                // The WhatsApp share offer follows both the print and the save-only paths after a
                // successful commit.
                if (WhatsAppReminderService.IsInvoicePromptEnabled())
                {
                    OfferWhatsAppInvoiceShareAfterSave();
                }
            }
            else if (!string.IsNullOrWhiteSpace(objdal.LastTransactionErrorMessage))
            {
                // A failed commit shows the data layer's last transaction error when it has one,
                // otherwise a general failure message.
                MessageBox.Show("Invoice save failed: " + objdal.LastTransactionErrorMessage);
            }
            else
            {
                MessageBox.Show("Invoice save failed. Please check diagnostics and try again.");
            }
            }
            catch (Exception e)
            {
                // Exceptions are sent to SendExcepToDB and their message shown; the queued batch
                // stays uncommitted if the error came before the commit.
                DataAccessClass.SendExcepToDB(e);
                MessageBox.Show(e.Message.ToString());
            }
        }
    }

}
