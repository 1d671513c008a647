/*
 * Saves the bill on the MarbleBill form. It checks the entry first, then queues SQL statements as
 * rows of objdal.dtTransaction and runs them together in one InsertUpdateDeleteData call near the
 * end. The queue is built in order: retiring a replaced bill, service lines, the Bill header, sale
 * receipts, bill lines with stock changes or new products, day-book entries, then links to
 * advances, vouchers and delivery notes. Some statements run at once instead: a new customer with
 * its opening rows and rate template, and the Bill identity reseed. These stay written even when a
 * later check returns early. After a successful run it normalises the customer's balance, then
 * either prints and sends an SMS or only confirms the save.
 */
using DataAccessLayer;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Net;
using System.Windows.Forms;

namespace MelraRia
{
    public partial class MarbleBill : Form
    {
        /// <summary>
        /// Reads almost all of its input from form controls and form-level fields such as CustId,
        /// FYearId, UserId, TempletType and IsMaintainStock, and returns nothing. Every failed
        /// check ends with a message box and an early return. The database is then left as it was,
        /// apart from the statements that already ran immediately.
        /// </summary>
        public void generateBill()
        {
            try
            {
                DataTable dt6 = new DataTable();
                dt6.Clear();
                // An active bill (Flag 'A') with the same number in the current financial year
                // means the number is already taken. The user must refresh it, and nothing has
                // been queued yet at this point.
                dt6 = objdal.GetDataTable("Select * from Bill where billno='" + cmbBillno.Text + "' and Flag='A' and Fyearid='" + objdal.FYearId + "'");
                if (dt6.Rows.Count > 0)
                {
                    MessageBox.Show("Bill No Already Exit.Please Refresh Bill No");
                    btnRefesh.Focus();
                    return;
                }

                // dtTransaction is shared across calls and early returns do not empty it, so
                // leftovers from an aborted attempt are dropped here before anything new is
                // queued.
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

                // Any positive PrePendingAmtFlag blocks the save. The message gives the highest
                // allowed paid amount, the opening balance plus the bill's final amount, e.g. 250
                // + 1000 = 1250.
                if (PrePendingAmtFlag > 0)
                {
                    double z = Convert.ToDouble(txtOpeningBal.Text) + Convert.ToDouble(lblFinalamt.Text);
                    MessageBox.Show("Please enter PAID AMOUNT (RUPEES) less than or equal to " + z);
                    txtPaidamt.Select();
                    return;
                }

                // This is what the customer owes after this bill: current opening balance plus
                // pending from earlier bills plus this bill's pending amount, rounded to 2
                // decimals. Example: 500 + 1200.5 + 300 = 2000.5.
                sumOfCurrentOpenAndSumOfBillDueAndCurrentPending = Math.Round(Convert.ToDouble(txtCurrentOpenBal.Text) + Convert.ToDouble(txtPreBillPendingAmt.Text) + Convert.ToDouble(lblPendingAmt.Text), 2);

                // A Plimit of 0 means there is no credit limit. Above the limit the user must
                // confirm; No is the default button, and any answer other than Yes abandons the
                // save.
                if (Plimit != 0 && Plimit < sumOfCurrentOpenAndSumOfBillDueAndCurrentPending)
                {
                    DialogResult ds;
                    ds = MessageBox.Show("Your Credit limit Exceed,are you sure you want to Continue ?",
                                   "Continue", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk,
                                    MessageBoxDefaultButton.Button2);
                    if (ds.ToString() != "Yes")
                    {
                        return;
                    }
                }

                objdal.dtTransaction.Clear();
                double amtPaidandAdAmt = 0;
                // CustId "1" always pays in full: the paid box is overwritten with the final
                // amount and the pending amount becomes zero.
                if (CustId == "1")
                {
                    txtPaidamt.Text = lblFinalamt.Text;
                    lblPendingAmt.Text = "0";
                }
                // amtPaidandAdAmt becomes Billpaid on the Bill row. If paid plus advance exceeds
                // the final amount, it is capped at the final amount: final 1000, paid 600,
                // advance 500 gives 1000. Otherwise the voucher prepaid amount is added too: 300 +
                // 200 + 100 gives 600. The voucher amount takes no part in the capping test.
                if ((Convert.ToDouble(txtPaidamt.Text) + Convert.ToDouble(txtAdvance.Text)) > Convert.ToDouble(lblFinalamt.Text))
                {
                    double p = Convert.ToDouble(txtPaidamt.Text);
                    double a = Convert.ToDouble(txtAdvance.Text);
                    double v = Convert.ToDouble(txtVoucherPrePaidAmt.Text);
                    double f = Convert.ToDouble(lblFinalamt.Text);
                    amtPaidandAdAmt = Convert.ToDouble(lblFinalamt.Text);
                }
                else
                {
                    amtPaidandAdAmt = Convert.ToDouble(txtPaidamt.Text) + Convert.ToDouble(txtAdvance.Text) + Convert.ToDouble(txtVoucherPrePaidAmt.Text);
                }

                // A bill with this number and year flagged 'R' is being replaced. Its header and
                // detail rows are queued to be flagged 'D' ahead of the new rows, so the
                // retirement and the new bill go through in the same batch.
                DataTable dtOldBill = objdal.GetDataTable("select Billid,BillNo from Bill where  Flag ='R' and Billno='" + cmbBillno.Text + "' AND FYearID='" + FYearId + "'");
                if (dtOldBill.Rows.Count > 0)
                {
                    string billid = dtOldBill.Rows[0]["Billid"].ToString();
                    string oldBillno = dtOldBill.Rows[0]["Billno"].ToString();
                    string str = "Update bill set Flag='D' where Billno='" + cmbBillno.Text + "' AND FYearID='" + FYearId + "' ";
                    objdal.dtTransaction.Rows.Add(str);

                    string billdtl = "Update Billdtls set Flag='D' where Billno='" + cmbBillno.Text + "' AND FYearID='" + FYearId + "'";
                    objdal.dtTransaction.Rows.Add(billdtl);

                    // billno is used by the billDtls inserts below, while most other statements
                    // read cmbBillno.Text directly; both branches give the same value.
                    billno = cmbBillno.Text;
                }
                else
                {
                    billno = cmbBillno.Text;
                }


                double serviceTotal = 0;
                // Service ids are fetched once and then counted up locally. None of the queued
                // inserts runs until the end, so asking the database again for each row would keep
                // returning the same id.
                int sdid = objdal.GetMaxId("SdId", "ServiceDtls");
                int Sid = objdal.GetMaxId("ServiceId", "ServiceMaster");
                // Only rows that have both a service name and an amount are saved. serviceTotal
                // holds the current row's amount, not a running sum.
                foreach (DataGridViewRow row in dgvServiceName.Rows)
                {
                    if (row.Cells["ServiceName"].Value != null && row.Cells["SAmount"].Value != null)
                    {
                        string serviceid = "";
                        string SName = Convert.ToString(row.Cells["ServiceName"].Value);
                        serviceTotal = Convert.ToDouble(row.Cells["SAmount"].Value);

                        // This check matches the name in any year and for any user. The ServiceId
                        // lookup below also filters by year and user.
                        dt = objdal.GetDataTable("Select * from ServiceMaster where ServiceName='" + SName + "'");

                        // With mechanics enabled, the MechId column and its value are spliced into
                        // the ServiceDtls insert. A row with no mechanic chosen gets mechanic id
                        // 1.
                        if (AddMechanicInBill == "True")
                        {
                            int cbMechanicName;
                            if (row.Cells["cbMechanicName"].Value != null)
                            {
                                cbMechanicName = Convert.ToInt32(row.Cells["cbMechanicName"].Value);
                            }
                            else
                            {
                                cbMechanicName = 1;
                            }
                            mechName = ",MechId";
                            MechNamevalue = ",'" + cbMechanicName.ToString() + "'";
                        }
                        else
                        {
                            mechName = "";
                            MechNamevalue = "";
                        }
                        // For a known service, only a ServiceDtls row is queued, pointing at the
                        // existing ServiceId. For an unknown non-empty name, a ServiceMaster row
                        // with the locally counted Sid is queued first, then the detail row that
                        // refers to it, so the master row runs before its detail.
                        if (dt.Rows.Count > 0)
                        {

                            serviceid = "Select ISNULL(ServiceId,0) from ServiceMaster where ServiceName='" + SName + "' and FyearId='" + FYearId + "' and userid='" + UserId + "'";
                            serviceid = objCU.getvalue(serviceid);
                            str = "Insert into ServiceDtls(SdId,BillNo,ServiceId " + mechName + ",Total,Userid,FyearId)values('" + sdid.ToString() + "','" + cmbBillno.Text + "','" + serviceid + "' " + MechNamevalue + " ,'" + serviceTotal.ToString() + "','" + UserId + "','" + FYearId + "')";
                            objdal.dtTransaction.Rows.Add(str);
                            sdid++;
                        }


                        else if (SName != string.Empty)
                        {
                            // The new master row takes the entered amount as its amount and
                            // today's date, parsed with style 103 (dd/mm/yyyy).
                            str = "INSERT INTO ServiceMaster(ServiceId,ServiceName,Amount,TransDate,UserId,FyearId)VALUES('" + Sid.ToString() + "','" + SName + "','" + serviceTotal.ToString() + "',CONVERT(DATE,'" + DateTime.Now.ToString() + "',103),'" + UserId + "','" + FYearId + "')";
                            objdal.dtTransaction.Rows.Add(str);

                            str = "Insert into ServiceDtls(SdId,BillNo,ServiceId " + mechName + ",Total,Userid,FyearId)values('" + sdid.ToString() + "','" + cmbBillno.Text + "','" + Sid.ToString() + "' " + MechNamevalue + " ,'" + serviceTotal.ToString() + "','" + UserId + "','" + FYearId + "')";
                            objdal.dtTransaction.Rows.Add(str);
                            sdid++;
                            Sid++;
                        }
                    }
                }
                // The customer is matched by trimmed name. A new customer is inserted at once
                // rather than queued, because its generated CustId is read back for the opening
                // and rate-template inserts that follow. These rows stay even if a later check
                // aborts the save.
                DataTable dtCust = objdal.GetDataTable("Select * from CustomerMaster where Custname=N'" + cbCustName.Text.Trim() + "'");
                if (dtCust.Rows.Count <= 0)
                {
                    objdal.InsertUpdateDeleteData("Insert into CustomerMaster(Custname,Contno,Transdate,Userid,Custadd,Gstinnumber)values(N'" + cbCustName.Text.Trim() + "','" + txtContactNo.Text + "',convert(date,'" + DateTime.Now.ToString() + "',103),'" + UserId + "','" + txtAddress.Text + "','" + txtGstin.Text + "')");
                    string Custid = objCU.getvalue("select CustId from CustomerMaster where Custname=N'" + cbCustName.Text.Trim() + "' ");
                    // Both opening tables get a row for the current year. The GST one takes the
                    // form's opening balance and advance; the non-GST one starts at zero.
                    objdal.InsertUpdateDeleteData("Insert into CustomerOpening(CustId,OpeningBal,Advance,FYearId,UserId)values('" + Custid + "','" + txtOpeningBal.Text + "','" + txtAdvance.Text + "','" + FYearId + "','" + UserId + "')");
                    objdal.InsertUpdateDeleteData("Insert into NonGSTCustomerOpening(CustId,OpeningBal,Advance,FYearId,UserId)values('" + Custid + "','0','0','" + FYearId + "','" + UserId + "')");

                    // For CUSTOMER WISE templates the new customer gets its own rate list. It has
                    // one RateMaster insert for each fully filled item row, using that row's
                    // price, plus a ProductTemplate row listing the product ids, all sent as one
                    // batch string.
                    if (TempletType == "CUSTOMER WISE")
                    {
                        int templateid = objdal.GetMaxId("Tid", "ProductTemplate", "");
                        int rateid = objdal.GetMaxId("RateId", "RateMaster");
                        string PID = "";
                        str = "";
                        foreach (DataGridViewRow row in dataGridViewBillGeneration.Rows)
                        {
                            if (row.Cells["ItemName"].Value != null && row.Cells["Qty"].Value != null && row.Cells["Price"].Value != null && row.Cells["Total"].Value != null && row.Cells["GSTrate"].Value != null && row.Cells["Taxableamt"].Value != null && row.Cells["FinalAmt"].Value != null)
                            {
                                int pid;
                                double rate = 0;
                                rate = Convert.ToDouble(row.Cells["Price"].Value);
                                // An existing product uses its ProductDtls id. An unknown name
                                // takes the value from GetMaxId for its rate row.
                                dt = objdal.GetDataTable("SELECT * FROM ProductDtls WHERE ItemName=N'" + Convert.ToString(row.Cells["ItemName"].Value) + "'");
                                if (dt.Rows.Count > 0)
                                {
                                    string PidQuery = "SELECT Id FROM ProductDtls WHERE Itemname=N'" + Convert.ToString(row.Cells["ItemName"].Value) + "'";
                                    pid = Convert.ToInt32(objCU.getvalue(PidQuery));
                                }
                                else
                                    pid = objdal.GetMaxId("id", "ProductDtls", "");

                                // PID collects the ids with a leading comma, e.g. ",5,9"; the
                                // Substring below drops the first comma, leaving "5,9" for
                                // PidCollection.
                                PID = PID + "," + pid.ToString();
                                str = str + " INSERT INTO RateMaster(RateId,id,Rate,CustId,FyearId,UserId,Tid)" +
                                   "VALUES('" + rateid.ToString() + "','" + pid.ToString() + "','" + rate.ToString() + "','" + Custid + "','" + objdal.FYearId + "','" + objdal.UserId + "'," +
                                   "'" + templateid.ToString() + "') ";
                                pid++;
                                rateid++;
                            }
                        }
                        if (!string.IsNullOrEmpty(PID))
                        {
                            PID = PID.Substring(1);
                        }
                        // The template is named after the customer and stores that comma list of
                        // product ids.
                        str = str + " INSERT INTO ProductTemplate(TemplateName,CustId,PidCollection,TransDate)VALUES(N'" + cbCustName.Text + "','" +
                                  Custid + "',N'" + PID + "',CONVERT(DATETIME,'" + DateTime.Now.ToString() + "',103)) ";
                        objdal.InsertUpdateDeleteData(str);
                    }
                }
                // Called after the customer may have been created above, and before the Bill
                // insert is built from CustId, ExtraField and ExtraFieldValue.
                getCustDtls();
                ExtraFieldVisibilty();

                #region Storebill
                // The Bill identity is reseeded to this year's highest Billid before the header is
                // queued, so the new bill gets the next identity value after it. The reseed runs
                // immediately, outside the queued batch.
                String BillId = objCU.getvalue("select max(Billid) from Bill WHERE FYearId=" + FYearId);
                objdal.InsertUpdateDeleteData("DBCC CHECKIDENT(Bill,RESEED," + BillId + ")");
                // The Bill header. ExtraField and ExtraFieldValue are spliced straight into the
                // column and value lists, so when non-empty each must begin with a comma. Billdate
                // joins the picker's date with the current clock time, is parsed with style 103
                // and stored as style 121 text (yyyy-mm-dd hh:mi:ss.mmm).
                str = "Insert into Bill (BillNo,Custid,Totalbillamt,Billdiscount,Finalbillamt,Billpaid,Billdue,NxtServieDt,Billdate,bankname,Chequekdtls,OtherCharges,RoundOffValue,StateType,StateName,DiscountSlab,Discountamt,FYearId,Userid,PaymentTerms,BuyerOrderNo,OrderDate,DispatchedThrough,Destination,TotalBillGstSlab,TotalBillGstAmt,Remark,BillType " + ExtraField + ",PaymentMode,ItemRateGstCalculation,CalculationFieldValue) values(N'" + cmbBillno.Text + "','" + CustId + "','" + lblBillTotal.Text + "','" + lblDisTot.Text + "','" + lblFinalamt.Text + "','" + amtPaidandAdAmt.ToString() + "','" + lblPendingAmt.Text + "',CONVERT(DATE,'" + txtNextDt.Text + "',103),CONVERT(CHAR(23),CONVERT(DATETIME,'" + dateTimePickerBilldate.Text + " " + DateTime.Now.ToString("hh:mm:ss tt") + "',103),121),'" + txtBankname.Text.Trim() + "','" + txtcheque.Text.Trim() + "','" + txtOtherCharges.Text.Trim() + "','" + txtRoundOff.Text.Trim() + "','" + cbStateType.SelectedItem.ToString() + "','" + comboStateName.Text + "','" + txtDisPercent.Text + "','" + txtDisAmt.Text + "','" + FYearId + "','" + UserId + "','" + txtPaymentTerms.Text + "','" + txtOrderNo.Text + "',convert(date,'" + dtpOrderDate.Text + "',103),'" + txtDispatchThrough.Text + "','" + txtDestination.Text + "','" + cbBillGstPer.Text.Trim() + "','" + txtBillGstAmt.Text.Trim() + "','" + txtRemark.Text.Trim() + "','Bill' " + ExtraFieldValue + ",'" + cbBillType.Text + "','" + ItemPriceGstCalculation + "','" + txtCalculationField.Text.Trim() + "')";
                objdal.dtTransaction.Rows.Add(str);

                // One SaleRecId is shared by every receipt and day-book row of this bill. MAX over
                // no rows gives no value, and the empty-string check then starts the year's first
                // receipt at 1.
                string SRId = objCU.getvalue("select max(SaleRecId)+1 from SaleReceiptDtls WHERE FYearId=" + FYearId);

                if (SRId == string.Empty)
                {
                    SRId = Convert.ToString(1);
                }
                // maxid is the bill number written on receipts paid against this bill; the
                // branches below also write rows with BillNo 0 or -1.
                maxid = cmbBillno.Text;
                if (maxid == string.Empty)
                {
                    maxid = Convert.ToString(1);
                }
                // Receipts depend on how the opening balance and advance changed. BillNo 0 rows
                // carry amounts set against the opening balance, BillNo -1 rows carry advance
                // amounts, and rows with the bill number carry payment for this bill. The branches
                // are tested in order, so an opening balance paid off to zero takes the second
                // branch, not the fourth. A current opening above the stored one matches no branch
                // and adds no receipt.
                if (Convert.ToDouble(txtOpeningBal.Text) == 0 && Convert.ToDouble(txtCurrentOpenBal.Text) == 0)
                {
                    // No opening balance before or after, and the advance unchanged: one receipt
                    // of the paid amount against this bill.
                    if (Convert.ToDouble(txtAdvance.Text) == Convert.ToDouble(txtCurrentAdvance.Text))
                    {
                        purrec = "Insert into SaleReceiptDtls(SaleRecId,BillNo,Custid,Billpaid,Receptdate,PaymentMode,BankDtls,ChequeDtls,FYearId,UserId) values('" + SRId + "','" + maxid + "','" + CustId + "','" + txtPaidamt.Text + "',Convert(date,'" + dateTimePickerBilldate.Text + "',103),'" + cbBillType.Text + "','" + txtBankname.Text.Trim() + "','" + txtcheque.Text.Trim() + "','" + FYearId + "','" + UserId + "')";
                        objdal.dtTransaction.Rows.Add(purrec);
                    }
                    else if (Convert.ToDouble(txtAdvance.Text) > Convert.ToDouble(txtCurrentAdvance.Text))
                    {
                        // The advance was used by this bill, so the stored advance drops to the
                        // current value. Two receipts follow: a zero-amount row with BillNo 0, and
                        // the bill's row holding the paid amount, or zero when nothing was paid.
                        str = "Update CustomerOpening set Advance='" + txtCurrentAdvance.Text + "' where CustId=" + CustId + " AND FYearId='" + FYearId + "'";
                        objdal.dtTransaction.Rows.Add(str);
                        double Advance = Convert.ToDouble(txtAdvance.Text);
                        double CurrAdvance = Convert.ToDouble(txtCurrentAdvance.Text);
                        if (Convert.ToDouble(txtPaidamt.Text) > 0)
                        {
                            purrec = "Insert into SaleReceiptDtls(SaleRecId,BillNo,Custid,Billpaid,Receptdate,PaymentMode,BankDtls,ChequeDtls,FYearId,UserId) values('" + SRId + "',0,'" + CustId + "','" + 0.ToString() + "',Convert(date,'" + dateTimePickerBilldate.Text + "',103),'" + cbBillType.Text + "','" + txtBankname.Text.Trim() + "','" + txtcheque.Text.Trim() + "','" + FYearId + "','" + UserId + "')";
                            objdal.dtTransaction.Rows.Add(purrec);

                            purrec = "Insert into SaleReceiptDtls(SaleRecId,BillNo,Custid,Billpaid,Receptdate,PaymentMode,BankDtls,ChequeDtls,FYearId,UserId) values('" + SRId + "','" + maxid + "','" + CustId + "','" + txtPaidamt.Text + "',Convert(date,'" + dateTimePickerBilldate.Text + "',103),'" + cbBillType.Text + "','" + txtBankname.Text.Trim() + "','" + txtcheque.Text.Trim() + "','" + FYearId + "','" + UserId + "')";
                            objdal.dtTransaction.Rows.Add(purrec);
                        }
                        else
                        {
                            purrec = "Insert into SaleReceiptDtls(SaleRecId,BillNo,Custid,Billpaid,Receptdate,PaymentMode,BankDtls,ChequeDtls,FYearId,UserId) values('" + SRId + "',0,'" + CustId + "','" + 0.ToString() + "',Convert(date,'" + dateTimePickerBilldate.Text + "',103),'" + cbBillType.Text + "','" + txtBankname.Text.Trim() + "','" + txtcheque.Text.Trim() + "','" + FYearId + "','" + UserId + "')";
                            objdal.dtTransaction.Rows.Add(purrec);

                            purrec = "Insert into SaleReceiptDtls(SaleRecId,BillNo,Custid,Billpaid,Receptdate,PaymentMode,BankDtls,ChequeDtls,FYearId,UserId) values('" + SRId + "','" + maxid + "','" + CustId + "','" + 0.ToString() + "',Convert(date,'" + dateTimePickerBilldate.Text + "',103),'" + cbBillType.Text + "','" + txtBankname.Text.Trim() + "','" + txtcheque.Text.Trim() + "','" + FYearId + "','" + UserId + "')";
                            objdal.dtTransaction.Rows.Add(purrec);
                        }

                    }
                    else if (Convert.ToDouble(txtAdvance.Text) < Convert.ToDouble(txtCurrentAdvance.Text))
                    {
                        str = "Update CustomerOpening set Advance='" + txtCurrentAdvance.Text + "' where CustId=" + CustId + " AND FYearId='" + FYearId + "'";
                        objdal.dtTransaction.Rows.Add(str);

                        // The advance grew, so the extra is booked as an advance receipt: stored
                        // 200, current 500 gives a BillNo -1 row of 300. The bill's row takes
                        // amtPaidandAdAmt.
                        double denAdvance = Convert.ToDouble(txtCurrentAdvance.Text) - Convert.ToDouble(txtAdvance.Text);
                        purrec = "Insert into SaleReceiptDtls(SaleRecId,BillNo,Custid,Billpaid,Receptdate,PaymentMode,BankDtls,ChequeDtls,FYearId,UserId) values('" + SRId + "',-1,'" + CustId + "','" + denAdvance.ToString() + "',Convert(date,'" + dateTimePickerBilldate.Text + "',103),'" + cbBillType.Text + "','" + txtBankname.Text.Trim() + "','" + txtcheque.Text.Trim() + "','" + FYearId + "','" + UserId + "')";
                        objdal.dtTransaction.Rows.Add(purrec);
                        purrec = "Insert into SaleReceiptDtls(SaleRecId,BillNo,Custid,Billpaid,Receptdate,PaymentMode,BankDtls,ChequeDtls,FYearId,UserId) values('" + SRId + "','" + maxid + "','" + CustId + "','" + amtPaidandAdAmt.ToString() + "',Convert(date,'" + dateTimePickerBilldate.Text + "',103),'" + cbBillType.Text + "','" + txtBankname.Text.Trim() + "','" + txtcheque.Text.Trim() + "','" + FYearId + "','" + UserId + "')";
                        objdal.dtTransaction.Rows.Add(purrec);
                    }
                }

                else if (Convert.ToDouble(txtOpeningBal.Text) > 0 && Convert.ToDouble(txtCurrentOpenBal.Text) == 0)
                {
                    // This payment cleared the whole opening balance, so it is set to zero.
                    // Receipts are written only when the stored advance was zero; otherwise only
                    // this update is queued.
                    string str1 = "Update CustomerOpening set OpeningBal=0 where CustId='" + CustId + "' AND FYearId='" + FYearId + "'";
                    objdal.dtTransaction.Rows.Add(str1);

                    if ((Convert.ToDouble(txtAdvance.Text) == 0))
                    {
                        if ((Convert.ToDouble(txtCurrentAdvance.Text) > 0))
                        {
                            str = "Update CustomerOpening set Advance='" + txtCurrentAdvance.Text + "' where CustId=" + CustId + " AND FYearId='" + FYearId + "'";
                            objdal.dtTransaction.Rows.Add(str);
                        }
                        double advAmt = Convert.ToDouble(txtCurrentAdvance.Text);
                        double openAmt = Convert.ToDouble(txtOpeningBal.Text);
                        // The paid amount is split three ways. The opening balance goes to a
                        // BillNo 0 row, any current advance to a BillNo -1 row, and the rest to
                        // the bill. Example: paid 1500, opening 400, advance 100 leaves 1000 for
                        // the bill.
                        double paidAmt = Convert.ToDouble(txtPaidamt.Text) - openAmt - advAmt;

                        purrec = "Insert into SaleReceiptDtls(SaleRecId,BillNo,Custid,Billpaid,Receptdate,PaymentMode,BankDtls,ChequeDtls,FYearId,UserId) values('" + SRId + "',0,'" + CustId + "','" + openAmt.ToString() + "',Convert(date,'" + dateTimePickerBilldate.Text + "',103),'" + cbBillType.Text + "','" + txtBankname.Text.Trim() + "','" + txtcheque.Text.Trim() + "','" + FYearId + "','" + UserId + "')";
                        objdal.dtTransaction.Rows.Add(purrec);

                        if (advAmt > 0)
                        {
                            purrec = "Insert into SaleReceiptDtls(SaleRecId,BillNo,Custid,Billpaid,Receptdate,PaymentMode,BankDtls,ChequeDtls,FYearId,UserId) values('" + SRId + "',-1,'" + CustId + "','" + advAmt.ToString() + "',Convert(date,'" + dateTimePickerBilldate.Text + "',103),'" + cbBillType.Text + "','" + txtBankname.Text.Trim() + "','" + txtcheque.Text.Trim() + "','" + FYearId + "','" + UserId + "')";
                            objdal.dtTransaction.Rows.Add(purrec);
                        }

                        purrec = "Insert into SaleReceiptDtls(SaleRecId,BillNo,Custid,Billpaid,Receptdate,PaymentMode,BankDtls,ChequeDtls,FYearId,UserId) values('" + SRId + "','" + maxid + "','" + CustId + "','" + paidAmt.ToString() + "',Convert(date,'" + dateTimePickerBilldate.Text + "',103),'" + cbBillType.Text + "','" + txtBankname.Text.Trim() + "','" + txtcheque.Text.Trim() + "','" + FYearId + "','" + UserId + "')";
                        objdal.dtTransaction.Rows.Add(purrec);
                    }
                }
                else if (Convert.ToDouble(txtOpeningBal.Text) == Convert.ToDouble(txtCurrentOpenBal.Text))
                {
                    // Opening balance unchanged and not both zero, a case the first branch already
                    // took: one receipt of the paid amount for the bill.
                    purrec = "Insert into SaleReceiptDtls(SaleRecId,BillNo,Custid,Billpaid,Receptdate,PaymentMode,BankDtls,ChequeDtls,FYearId,UserId) values('" + SRId + "','" + maxid + "','" + CustId + "','" + txtPaidamt.Text + "',Convert(date,'" + dateTimePickerBilldate.Text + "',103),'" + cbBillType.Text + "','" + txtBankname.Text.Trim() + "','" + txtcheque.Text.Trim() + "','" + FYearId + "','" + UserId + "')";
                    objdal.dtTransaction.Rows.Add(purrec);
                }
                else if (Convert.ToDouble(txtOpeningBal.Text) > Convert.ToDouble(txtCurrentOpenBal.Text))
                {
                    // Part of the opening balance was paid. The stored balance is lowered to the
                    // current value, and a BillNo 0 receipt records the difference, e.g. 1000 -
                    // 600 = 400. The bill's receipt records the full final amount.
                    string str2 = "Update CustomerOpening set OpeningBal='" + txtCurrentOpenBal.Text + "' where CustId='" + CustId + "' AND FYearId='" + FYearId + "'";
                    objdal.dtTransaction.Rows.Add(str2);
                    purrec = "Insert into SaleReceiptDtls(SaleRecId,BillNo,Custid,Billpaid,Receptdate,PaymentMode,BankDtls,ChequeDtls,FYearId,UserId) values('" + SRId + "',0,'" + CustId + "','" + (Convert.ToDouble(txtOpeningBal.Text) - Convert.ToDouble(txtCurrentOpenBal.Text)).ToString() + "',Convert(date,'" + dateTimePickerBilldate.Text + "',103),'" + cbBillType.Text + "','" + txtBankname.Text.Trim() + "','" + txtcheque.Text.Trim() + "','" + FYearId + "','" + UserId + "')";
                    objdal.dtTransaction.Rows.Add(purrec);
                    purrec = "Insert into SaleReceiptDtls(SaleRecId,BillNo,Custid,Billpaid,Receptdate,PaymentMode,BankDtls,ChequeDtls,FYearId,UserId) values('" + SRId + "','" + maxid + "','" + CustId + "','" + lblFinalamt.Text + "',Convert(date,'" + dateTimePickerBilldate.Text + "',103),'" + cbBillType.Text + "','" + txtBankname.Text.Trim() + "','" + txtcheque.Text.Trim() + "','" + FYearId + "','" + UserId + "')";
                    objdal.dtTransaction.Rows.Add(purrec);
                }
                // dtForLinq is emptied before the item loop. pname and Pid carry the last resolved
                // product from row to row, and count numbers the barcodes of products created
                // during this save.
                dtForLinq.Clear();
                string pname = "";
                string Pid = "0"; ;
                int count = 1;
                // Products sold here that are not in the master yet, with the id each will take: their rows
                // go in with the bill, so a later line of one of them finds it here, not in ProductDtls.
                Dictionary<string, string> directSold = new Dictionary<string, string>();
                // Each item row needs quantity, price, total, GST rate, taxable amount and final
                // amount. An empty item name is accepted and reuses the previous row's product.
                foreach (DataGridViewRow row in dataGridViewBillGeneration.Rows)
                {
                    if (row.Cells["Qty"].Value != null && row.Cells["Price"].Value != null && row.Cells["Total"].Value != null && row.Cells["GSTrate"].Value != null && row.Cells["Taxableamt"].Value != null && row.Cells["FinalAmt"].Value != null)
                    {
                        string itemname, Hsn, uom, itemdesc, discount, Fld1max, Fld2max;
                        string fld1 = "";
                        string fld2 = "";
                        string fld3 = "";
                        string fld4 = "";
                        string fld5 = "";
                        string fld6 = "";
                        string WholeSaleUnit = "";
                        string uid = "";
                        double qty, PPU, NetPrice, total, GST, GSTAmt, TotalAmt, FinalAmt, height, width, unitqty;
                        double MinDis, MaxDis, MinPrice, MaxPrice;
                        double indentQty = 0;
                        double sgstAmt = 0;
                        double boxSize = 0;

                        itemname = Convert.ToString(row.Cells["ItemName"].Value);

                        // Pid is looked up only when the product name changes. A name missing from
                        // ProductDtls takes its id from directSold if it was already created in
                        // this save. Otherwise it takes GetMaxId plus the number of products
                        // created so far: 50 with one pending gives 51.
                        if (string.IsNullOrEmpty(pname))
                        {
                            pname = itemname;
                            Pid = objCU.getvalue("Select Id from ProductDtls Where ItemName=N'" + pname + "'");
                            if (string.IsNullOrEmpty(Pid) && !directSold.TryGetValue(pname, out Pid))
                            {
                                Pid = Convert.ToString(objdal.GetMaxId("Id", "ProductDtls", "") + directSold.Count);
                            }
                        }
                        else if (!string.IsNullOrEmpty(itemname) && !string.IsNullOrEmpty(pname) && pname != itemname)
                        {
                            pname = itemname;
                            Pid = objCU.getvalue("Select Id from ProductDtls Where ItemName=N'" + pname + "'");
                            if (string.IsNullOrEmpty(Pid) && !directSold.TryGetValue(pname, out Pid))
                            {
                                Pid = Convert.ToString(objdal.GetMaxId("Id", "ProductDtls", "") + directSold.Count);
                            }
                        }

                        // Reached only when the first usable row has no item name. Returning drops
                        // everything queued, though the customer and reseed statements have
                        // already run.
                        if (string.IsNullOrEmpty(pname))
                        {
                            MessageBox.Show("Please add at least one Product name.");
                            return;
                        }

                        if (row.Cells["HSNcode"].Value != null)
                        {
                            Hsn = row.Cells["HSNcode"].Value.ToString();
                        }
                        else
                        {
                            Hsn = "";
                        }

                        qty = Convert.ToDouble(row.Cells["Qty"].Value);
                        // In TEMPLATE WISE mode, zero-quantity rows are kept only when
                        // QtyZeroDispayOnPrint is "True". In every other mode a zero-quantity row
                        // is skipped: it is neither stored nor taken off stock.
                        if (TempletType == "TEMPLATE WISE")
                        {
                            if (!(QtyZeroDispayOnPrint == "True" || qty != 0))
                                continue;
                        }
                        else
                        {
                            if (qty == 0)
                                continue;
                        }

                        if (row.Cells["SHeight"].Value != null)
                        {
                            height = Convert.ToDouble(row.Cells["SHeight"].Value);
                        }
                        else
                        {
                            height = 0;
                        }

                        if (row.Cells["SWidth"].Value != null)
                        {
                            width = Convert.ToDouble(row.Cells["SWidth"].Value);
                        }
                        else
                        {
                            width = 0;
                        }

                        if (row.Cells["UnitQty"].Value != null && Convert.ToString(row.Cells["UnitQty"].Value) != "")
                        {
                            unitqty = Convert.ToDouble(row.Cells["UnitQty"].Value);
                        }
                        else
                        {
                            unitqty = 0;
                        }

                        if (row.Cells["unit"].Value != null)
                        {
                            uom = row.Cells["unit"].Value.ToString();
                        }
                        else
                        {
                            uom = "";
                        }
                        PPU = Convert.ToDouble(row.Cells["Price"].Value);

                        // A zero price aborts the whole save and selects the row so the user can
                        // see it.
                        if (PPU == 0)
                        {
                            row.Selected = true;
                            MessageBox.Show("Product  :" + itemname + "'s   Price should be greater than zero. Otherwise delete this record");
                            return;
                        }
                        total = Convert.ToDouble(row.Cells["Total"].Value);

                        if (row.Cells["CellDisPercent"].Value != null)
                        {
                            discount = row.Cells["CellDisPercent"].Value.ToString();
                        }
                        else
                        {
                            discount = "0";
                        }

                        MinDis = Convert.ToDouble(row.Cells["MinDis"].Value);
                        MaxDis = Convert.ToDouble(row.Cells["MaxDis"].Value);
                        // Discount bounds are checked only when at least one bound is set and a
                        // non-zero discount was entered. With min 5 and max 10, a discount of 12
                        // is rejected but 0 passes.
                        if (MinDis != 0 || MaxDis != 0)
                        {
                            if (Convert.ToDouble(discount) != 0)
                            {
                                if (Convert.ToDouble(discount) < MinDis || Convert.ToDouble(discount) > MaxDis)
                                {
                                    row.Selected = true;
                                    MessageBox.Show("Please enter discount of '" + itemname + "' between min='" + MinDis.ToString() + "' and max='" + MaxDis.ToString() + "'");
                                    return;
                                }
                            }
                        }

                        MinPrice = Convert.ToDouble(row.Cells["MinPrice"].Value);
                        MaxPrice = Convert.ToDouble(row.Cells["MaxPrice"].Value);
                        // Price bounds are checked only when both are non-zero; with only one set,
                        // the price is not checked.
                        if (PPU != 0 && MinPrice != 0 && MaxPrice != 0)
                        {
                            if (Convert.ToDouble(PPU) < MinPrice || Convert.ToDouble(PPU) > MaxPrice)
                            {
                                row.Selected = true;
                                MessageBox.Show("Please enter Rate of '" + itemname + "' between min='" + MinPrice.ToString() + "' and max='" + MaxPrice.ToString() + "'");
                                return;
                            }
                        }
                        // The Discount cell is stored in billDtls.discount, while the percentage
                        // goes to DiscountPer.
                        if (row.Cells["Discount"].Value != null)
                        {
                            NetPrice = Convert.ToDouble(row.Cells["Discount"].Value);
                        }
                        else
                        {
                            NetPrice = 0;
                        }
                        TotalAmt = Convert.ToDouble(row.Cells["Taxableamt"].Value);
                        GST = Convert.ToDouble(row.Cells["GSTrate"].Value);
                        GSTAmt = Convert.ToDouble(row.Cells["GSTamt"].Value);
                        FinalAmt = Convert.ToDouble(row.Cells["FinalAmt"].Value);
                        itemdesc = Convert.ToString(row.Cells["ItemDesc"].Value);
                        // BoxSize is read from the grid row, not from the product. It drives the
                        // unit-size conversion below and is stored on any product created here.
                        boxSize = Convert.ToDouble(row.Cells["BoxSize"].Value);
                        Fld1max = "";
                        Fld2max = "";


                        // Up to six optional fields are saved as Field1Value to Field6Value when
                        // their label is set; the label is also the grid column name. Fld1max
                        // collects the column names and Fld2max the values in the same order, and
                        // both are spliced in just before Pid.
                        if (Field1Label != string.Empty)
                        {
                            // With free-quantity calculation, the first field is read as a number,
                            // indentQty. It is added to qty after the bill line is queued, so the
                            // line records the sold quantity while stock falls by sold plus free:
                            // 10 + 2 = 12.
                            if (FreeQtyCalculation == "True")
                            {
                                if (row.Cells[Field1Label].Value != null)
                                {
                                    indentQty = Convert.ToDouble(row.Cells[Field1Label].Value);
                                    fld1 = Convert.ToString(indentQty);
                                }
                            }
                            else
                            {
                                fld1 = Convert.ToString(row.Cells[Field1Label].Value);
                            }

                            Fld1max = ",Field1Value ";
                            Fld2max = ",N'" + fld1 + "' ";
                        }
                        if (Field2Label != string.Empty)
                        {
                            fld2 = Convert.ToString(row.Cells[Field2Label].Value);
                            Fld1max = Fld1max + ",Field2Value ";
                            Fld2max = Fld2max + ",N'" + fld2 + "' ";
                        }
                        if (Field3Label != string.Empty)
                        {
                            fld3 = Convert.ToString(row.Cells[Field3Label].Value);
                            Fld1max = Fld1max + ",Field3Value ";
                            Fld2max = Fld2max + ",N'" + fld3 + "' ";
                        }
                        if (Field4Label != string.Empty)
                        {
                            fld4 = Convert.ToString(row.Cells[Field4Label].Value);
                            Fld1max = Fld1max + ",Field4Value ";
                            Fld2max = Fld2max + ",N'" + fld4 + "' ";
                        }
                        if (Field5Label != string.Empty)
                        {
                            fld5 = Convert.ToString(row.Cells[Field5Label].Value);
                            Fld1max = Fld1max + ",Field5Value ";
                            Fld2max = Fld2max + ",N'" + fld5 + "' ";
                        }
                        if (Field6Label != string.Empty)
                        {
                            fld6 = Convert.ToString(row.Cells[Field6Label].Value);
                            Fld1max = Fld1max + ",Field6Value ";
                            Fld2max = Fld2max + ",N'" + fld6 + "' ";
                        }
                        // Queued once per kept row, with the product id resolved above. The
                        // quantity here is still the entered one.
                        str = "Insert into billDtls (BillNo,Itemname,qty,UOM,PricePerUnit,total,discount,taxableAmt,HSN,GSTrate,GSTamt,TotalAmt,DiscountPer,FYearId,UserId,ItemDesc,UnitQty,BoxSize,Height,Width " + Fld1max + ",Pid) values('" + billno + "',N'" + itemname + "','" + qty.ToString() + "',N'" + uom + "','" + PPU.ToString() + "','" + total.ToString() + "','" + NetPrice.ToString() + "','" + (TotalAmt).ToString() + "',N'" + Hsn + "', '" + GST.ToString() + "','" + GSTAmt.ToString() + "','" + FinalAmt.ToString() + "','" + (discount) + "','" + FYearId + "','" + UserId + "',N'" + itemdesc + "','" + unitqty.ToString() + "','" + boxSize.ToString() + "','" + height.ToString() + "','" + width.ToString() + "' " + Fld2max + ",'" + Pid + "')";
                        objdal.dtTransaction.Rows.Add(str);

                        if (indentQty != 0)
                        {
                            qty = qty + indentQty;
                        }

                        // The unit's Uid and wholesale unit feed the stock update and any new
                        // ProductDtls row. An unknown UOM leaves both empty.
                        str = "Select * from UnitMaster where UOM='" + uom + "'";
                        DataTable dtUnit = new DataTable();
                        dtUnit = objdal.GetDataTable(str);
                        if (dtUnit.Rows.Count > 0)
                        {
                            uid = Convert.ToString(dtUnit.Rows[0]["Uid"]);
                            WholeSaleUnit = Convert.ToString(dtUnit.Rows[0]["WholesaleUnit"]);
                        }
                        else
                        {
                            uid = "";
                            WholeSaleUnit = "";
                        }

                        // A row with no item name is treated as the previous product for the stock
                        // steps below, although its billDtls row above was queued with the empty
                        // name.
                        if (!string.IsNullOrEmpty(pname) && string.IsNullOrEmpty(itemname))
                        {
                            itemname = pname;
                        }
                        if (IsMaintainStock == true)
                        {
                            dt = objdal.GetDataTable("SELECT * FROM ProductDtls WHERE ItemName=N'" + itemname + "'");
                            if (dt.Rows.Count > 0)
                            {
                                double stocklevel = Convert.ToDouble(dt.Rows[0]["Stock"]);
                                double BoxSize = Convert.ToDouble(dt.Rows[0]["BoxSize"]);
                                string UOM = Convert.ToString(dt.Rows[0]["UOM"]);
                                string wholesaleUnit = Convert.ToString(dt.Rows[0]["WholesaleUnit"]);

                                // qty already includes any free quantity here. When negative stock
                                // is not allowed, a shortfall aborts the save.
                                if (stocklevel < qty && !IsAllowedStkInNegative)
                                {
                                    row.Selected = true;
                                    MessageBox.Show("Product  :  " + itemname + "'s stock is not available.\nQty :  " + qty.ToString() + "  should be less than or equal to :  " + stocklevel.ToString() + ".\nOtherwise delete this record");
                                    return;
                                }

                                // In unit-size mode, wholesale stock is counted in boxes. A box
                                // sale takes qty boxes off and turns qty into pieces: 3 boxes of
                                // 12 give 36. A piece sale takes qty divided by box size, rounded
                                // by Math.Round: 30 / 12 = 2.5 rounds to 2, because ties go to the
                                // even number.
                                if (CalculationByUnitSize == "True")
                                {
                                    uom = Convert.ToString(row.Cells["unit"].Value).ToLower();
                                    if (uom.Contains("box"))
                                    {
                                        sgstAmt = qty;
                                        str = "Update ProductDtls set WholesaleStock=WholesaleStock-'" + sgstAmt.ToString() + "' where ItemName=N'" + itemname + "'";
                                        objdal.dtTransaction.Rows.Add(str);
                                        qty = qty * boxSize;
                                    }
                                    else if (uom.Contains("pcs"))
                                    {
                                        sgstAmt = qty / boxSize;
                                        str = "Update ProductDtls set WholesaleStock=WholesaleStock-'" + Math.Round(sgstAmt) + "' where ItemName=N'" + itemname + "'";
                                        objdal.dtTransaction.Rows.Add(str);
                                    }
                                }
                                // UpdateProductStock returns the SQL text for the deduction, which
                                // is queued like the other statements.
                                str = objdal.UpdateProductStock(qty, "-", itemname, uid, uom, CalculationByWholesaleUnit, "False");
                                objdal.dtTransaction.Rows.Add(str);
                            }
                            else
                            {
                                // For a product not yet in the master, this call is made only to
                                // fill DataAccessClass.WhStock, which becomes the negative
                                // wholesale stock of the new row. Its returned SQL is not queued.
                                if (CalculationByWholesaleUnit == "True")
                                {
                                    str = objdal.UpdateProductStock(qty, "-", itemname, uid, uom, CalculationByWholesaleUnit, "False");
                                    sgstAmt = Convert.ToDouble(DataAccessClass.WhStock);
                                }

                                // A product created earlier in this same save is already queued
                                // for insert, so later rows for it only queue a stock deduction.
                                if (IsAllowedDirectSales && directSold.ContainsKey(itemname))
                                {
                                    str = objdal.UpdateProductStock(qty, "-", itemname, uid, uom, CalculationByWholesaleUnit, "False");
                                    objdal.dtTransaction.Rows.Add(str);
                                }
                                else if (IsAllowedDirectSales)
                                {
                                    // New products are created on the fly. nextSrno is called
                                    // first, and SRN goes into Serialno. The barcode is the
                                    // highest five-character barcode, or 10000 when there is none,
                                    // plus count: 10042 gives 10043 for the first new product and
                                    // 10044 for the second.
                                    nextSrno();
                                    string barcode = objCU.getvalue("select ISNULL( Max(Barcode),10000) from productdtls where Barcode in( SELECT   barcode  FROM     productdtls  WHERE    LEN(barcode) =5)");
                                    barcode = (Convert.ToInt32(barcode) + count).ToString();
                                    double cgstrate = 0;
                                    cgstrate = GST;
                                    // The new product starts with stock equal to minus the sold
                                    // quantity, and both its sale price and MRP are set to the
                                    // entered price.
                                    str = "Insert into ProductDtls(Itemname,Stock,PricePerUnit,UOM,HSN,GST,FYearId,barcode" +
                                               ",Serialno,ItemDesc,Field1Value,Field2Value,Field3Value,Field4Value,Field5Value," +
                                               "Field6Value,SalePrice,mrp,BoxSize,WholesaleStock,WholesaleUnit,Uid)" +
                                               "values(N'" + itemname + "','" + (-qty).ToString() + "','" + PPU.ToString() + "',N'" + uom + "',N'" + Hsn + "','" + cgstrate.ToString() + "','" + FYearId + "',N'" + barcode + "' " +
                                               ",'" + SRN + "',N'" + itemdesc + "',N'" + fld1 + "',N'" + fld2 + "',N'" + fld3 + "',N'" + fld4 + "',N'" + fld5 + "',N'" + fld6 + "','" + PPU.ToString() + "','" + PPU.ToString() + "','" + boxSize.ToString() + "','" + (-sgstAmt) + "','" + WholeSaleUnit + "','" + uid + "')";
                                    objdal.dtTransaction.Rows.Add(str);
                                    // Storing the name with the Pid chosen above lets later rows
                                    // of the same product reuse that id instead of creating the
                                    // product again.
                                    directSold.Add(itemname, Pid);
                                    count++;
                                }
                                else
                                {
                                    row.Selected = true;
                                    MessageBox.Show("Product  :  " + itemname + "'  is not exists.\nDirect sale is not allowed.\nDelete this record");
                                    return;
                                }
                            }
                        }
                    }
                }

                // Day-book rows depend on the bill type and all carry the shared SaleRecId. Every
                // accepted type debits the final amount. A positive paid amount adds two credit
                // rows of that amount, except for CREDIT, which adds none.
                if (cbBillType.Text == "CASH")
                {
                    str = "Insert into DayBook(Custid,SubId,AccType,Amount,Paymode,Remark,EntryType,TransDt,FYearID,UserID,SaleRecId)values(" + CustId + ",'151','Debit','" + lblFinalamt.Text.Trim() + "','By Cash','By Bill Generation','Bill',Convert(date,'" + DateTime.Now + "',103),'" + FYearId + "','" + UserId + "','" + SRId + "')";
                    objdal.dtTransaction.Rows.Add(str);

                    if (Convert.ToDouble(txtPaidamt.Text.Trim()) > 0)
                    {
                        str = "Insert into DayBook(Custid,SubId,AccType,Amount,Paymode,Remark,EntryType,TransDt,FYearID,UserID,SaleRecId)values(" + CustId + ",'143','Credit','" + txtPaidamt.Text.Trim() + "','By Cash','By Bill Generation','Bill',Convert(date,'" + DateTime.Now + "',103),'" + FYearId + "','" + UserId + "' ,'" + SRId + "')";
                        objdal.dtTransaction.Rows.Add(str);

                        str = "Insert into DayBook(Custid,SubId,AccType,Amount,Paymode,Remark,EntryType,TransDt,FYearID,UserID,SaleRecId)values(" + CustId + ",'151','Credit','" + txtPaidamt.Text.Trim() + "','By Cash','By Bill Generation','Bill',Convert(date,'" + DateTime.Now + "',103),'" + FYearId + "','" + UserId + "','" + SRId + "')";
                        objdal.dtTransaction.Rows.Add(str);
                    }
                }

                else if (cbBillType.Text == "CREDIT")
                {
                    str = "Insert into DayBook(Custid,SubId,AccType,Amount,Paymode,Remark,EntryType,TransDt,FYearID,UserID,SaleRecId)values(" + CustId + ",'151','Debit','" + lblFinalamt.Text.Trim() + "','By Credit','By Bill Generation','Bill',Convert(date,'" + DateTime.Now + "',103),'" + FYearId + "','" + UserId + "','" + SRId + "')";
                    objdal.dtTransaction.Rows.Add(str);
                }
                else if (cbBillType.Text == "CHEQUE" && ddlan.SelectedIndex > -1 && txtcheque.Text.Trim() != string.Empty)
                {
                    // CHEQUE needs an account selected in ddlan and a cheque number. Its second
                    // credit goes to the selected account's SubId with Flag 'P'.
                    str = "Insert into DayBook(Custid,SubId,AccType,Amount,Paymode,Remark,BankDtls,ChequeDtls,EntryType,TransDt,FYearID,UserID,SaleRecId)values(" + CustId + ",'151','Debit','" + lblFinalamt.Text.Trim() + "','By Cheque','By Bill Generation','" + txtBankname.Text + "','" + txtcheque.Text + "','Bill',Convert(date,'" + DateTime.Now + "',103),'" + FYearId + "','" + UserId + "','" + SRId + "')";
                    objdal.dtTransaction.Rows.Add(str);

                    if (Convert.ToDouble(txtPaidamt.Text.Trim()) > 0)
                    {
                        str = "Insert into DayBook(Custid,SubId,AccType,Amount,Paymode,Remark,BankDtls,ChequeDtls,EntryType,TransDt,FYearID,UserID,SaleRecId)values(" + CustId + ",'151','Credit','" + txtPaidamt.Text.Trim() + "','By Cheque','By Bill Generation','" + txtBankname.Text + "','" + txtcheque.Text + "','Bill',Convert(date,'" + DateTime.Now + "',103),'" + FYearId + "','" + UserId + "','" + SRId + "')";
                        objdal.dtTransaction.Rows.Add(str);

                        str = "Insert into DayBook(Custid,SubId,AccType,Amount,Paymode,Remark,BankDtls,ChequeDtls,EntryType,Flag,TransDt,FYearID,UserID,SaleRecId)values(" + CustId + ",'" + ddlan.SelectedValue + "','Credit','" + txtPaidamt.Text.Trim() + "','By Cheque','By Bill Generation','" + txtBankname.Text + "','" + txtcheque.Text + "','Bill','P',Convert(date,'" + DateTime.Now + "',103),'" + FYearId + "','" + UserId + "','" + SRId + "')";
                        objdal.dtTransaction.Rows.Add(str);
                    }
                }
                else if (cbBillType.Text == "BANK" && ddlan.SelectedIndex > -1)
                {
                    // BANK needs only a selected account. Its second credit also goes to that
                    // account's SubId, with no cheque details or flag.
                    str = "Insert into DayBook(Custid,SubId,AccType,Amount,Paymode,Remark,BankDtls,EntryType,TransDt,FYearID,UserID,SaleRecId)values(" + CustId + ",'151','Debit','" + lblFinalamt.Text.Trim() + "','By Bank','By Bill Generation','" + txtBankname.Text + "','Bill',Convert(date,'" + DateTime.Now + "',103),'" + FYearId + "','" + UserId + "','" + SRId + "')";
                    objdal.dtTransaction.Rows.Add(str);

                    if (Convert.ToDouble(txtPaidamt.Text.Trim()) > 0)
                    {
                        str = "Insert into DayBook(Custid,SubId,AccType,Amount,Paymode,Remark,BankDtls,EntryType,TransDt,FYearID,UserID,SaleRecId)values(" + CustId + ",'151','Credit','" + txtPaidamt.Text.Trim() + "','By Bank','By Bill Generation','" + txtBankname.Text + "','Bill',Convert(date,'" + DateTime.Now + "',103),'" + FYearId + "','" + UserId + "','" + SRId + "')";
                        objdal.dtTransaction.Rows.Add(str);

                        str = "Insert into DayBook(Custid,SubId,AccType,Amount,Paymode,Remark,BankDtls,EntryType,TransDt,FYearID,UserID,SaleRecId)values(" + CustId + ",'" + ddlan.SelectedValue + "','Credit','" + txtPaidamt.Text.Trim() + "','By Bank','By Bill Generation','" + txtBankname.Text + "','Bill',Convert(date,'" + DateTime.Now + "',103),'" + FYearId + "','" + UserId + "','" + SRId + "')";
                        objdal.dtTransaction.Rows.Add(str);
                    }
                }
                else
                {
                    // Any other bill type, or CHEQUE or BANK without what they need, aborts after
                    // all lines were prepared; nothing in the queue is written.
                    MessageBox.Show("Please fill all manadatory fields..");
                    return;
                }

                // Finds an advance receipt (BillNo -1) whose amount equals the stored advance.
                // When the current advance is zero, the advance was used up by this bill, and the
                // first such receipt is relinked to this bill number.
                string advanceQuery = "select * from SaleReceiptDtls where Billpaid='" + txtAdvance.Text + "' and BillNo='-1' and Custid='" + CustId + "' and FYearId='" + FYearId + "' ";
                DataTable dtAdvance = objdal.GetDataTable(advanceQuery);
                if (dtAdvance.Rows.Count > 0)
                {
                    sid = dtAdvance.Rows[0]["Rid"].ToString();
                    salerecid = dtAdvance.Rows[0]["SaleRecId"].ToString();
                    if (Convert.ToDouble(txtCurrentAdvance.Text) == 0)
                    {
                        str = "update SaleReceiptDtls SET BillNo='" + cmbBillno.Text + "' where Rid='" + sid + "' and SaleRecId='" + salerecid + "' AND flag='A' and FYearId='" + FYearId + "'";
                        objdal.dtTransaction.Rows.Add(str);
                    }
                }

                if (VoucherFlag == "True")
                {
                    // The new bill's id is predicted as the highest Billid over all years plus
                    // one, e.g. 120 gives 121, because the Bill insert has not run yet.
                    // Substring(1) drops the first character of VoucherList, its leading
                    // separator, before it goes into the IN list.
                    string voucherBillId = objCU.getvalue(" select MAX(Billid) as Billid from Bill");
                    if (voucherBillId == string.Empty)
                    {
                        voucherBillId = "0";
                    }
                    voucherBillId = (Convert.ToInt32(voucherBillId) + 1).ToString();
                    VoucherList = VoucherList.Substring(1);
                    str = "update Voucher set billid='" + voucherBillId + "',BillNo='" + cmbBillno.Text + "' where VoucherNo IN(" + VoucherList + ") AND Flag='A' and VoucherType='Invoice'";
                    objdal.dtTransaction.Rows.Add(str);
                }

                if (DeliveryNoteFlag == "True")
                {
                    // Delivery notes are linked the same way, with the same predicted id;
                    // DeliveryNo goes into the IN list as it stands.
                    string deliveryBillId = objCU.getvalue(" select MAX(Billid) as Billid from Bill");
                    if (deliveryBillId == string.Empty)
                    {
                        deliveryBillId = "0";
                    }
                    deliveryBillId = (Convert.ToInt32(deliveryBillId) + 1).ToString();
                    str = "update DeliveryNote set billid='" + deliveryBillId + "',BillNo='" + cmbBillno.Text + "' where DeliveryNo IN(" + DeliveryNo + ") AND Flag='A'";
                    objdal.dtTransaction.Rows.Add(str);
                }
                #endregion

                // Every queued statement runs here, in the order it was added. A result of 0 or
                // less is reported as a failure, and nothing after this happens.
                if (objdal.InsertUpdateDeleteData(objdal.dtTransaction) > 0)
                {
                    // Runs only after the batch succeeded, so it works on the new bill, receipts
                    // and opening changes.
                    CustomerBalanceHelper.NormalizeCustomerBalanceAfterEntry(objdal, CustId, FYearId, false);
                    // When btnSaveOnlyCliked is set, the bill is saved without printing or SMS.
                    // Otherwise it is printed and the copy buttons replace the save buttons.
                    if (btnSaveOnlyCliked == false)
                    {
                        #region PrintShowBill 
                        PrintShowBill();

                        btnDuplicate.Visible = true; btnRecord.Visible = true; btnTransporter.Visible = true; btnTriplicate.Visible = true;
                        btnGenerateBill.Visible = false; btnSaveOnly.Visible = false;
                        #endregion
                        #region Insert to Sms table
                        DataTable dtsms = new DataTable();
                        // An SMS is sent only when an active Bill entry exists in SMSConfig. The
                        // text is built from its configured pieces around the customer name and
                        // the final, paid and pending amounts.
                        dtsms = objdal.GetDataTable(" select * from SMSConfig where FormName='Bill' and IsActive!='DEACTIVATE'");
                        if (dtsms.Rows.Count > 0)
                        {
                            string ApiKey = dtsms.Rows[0]["ApiKey"].ToString();
                            string contactNo = cont;
                            string msg = dtsms.Rows[0]["Respect"].ToString() + " " + cbCustName.Text + " " + dtsms.Rows[0]["BeforeTotalBill"].ToString() + " " + lblFinalamt.Text + " " + dtsms.Rows[0]["BeforeTotalPaid"].ToString() + " " + txtPaidamt.Text + " " + dtsms.Rows[0]["BeforeTotalPending"].ToString() + " " + lblPendingAmt.Text + " " + dtsms.Rows[0]["Greeting"].ToString();
                            string senderid = dtsms.Rows[0]["SenderId"].ToString();
                            // For the one sender id matched below, the remaining SMS count is
                            // checked. When some remain, a decrement is run through the shared
                            // transaction queue. When none remain, the method returns, after the
                            // bill has already been saved and printed.
                            int sl = objdal.SmsLimit();

                            if (senderid.Contains("MYWEBZ"))
                            {
                                if (sl > 0)
                                {
                                    str = "update CompanyDtls set SmsLimit=SmsLimit-1 where id = 0 ";
                                    objdal.dtTransaction.Rows.Add(str);
                                    if (objdal.InsertUpdateDeleteData(objdal.dtTransaction) > 0)
                                    {
                                    }
                                }
                                else
                                {
                                    MessageBox.Show("Your SMS limit has been ended.", this.Text);
                                    return;
                                }
                            }

                            // The message goes out as one GET request built by string
                            // concatenation. Any exception while sending or reading is caught,
                            // shown as a prompt to check the SMS setup, and recorded by setting
                            // IsMsg to false.
                            WebRequest request = WebRequest.Create("http://sms.example/api/mt/SendSMS?APIKey=" + ApiKey + "&senderid=" + senderid + "&channel=2&DCS=0&flashsms=0&number=" + contactNo + "&text=" + msg + "&route=11");
                            // Get the response.
                            try
                            {
                                WebResponse response = request.GetResponse();
                                Stream dataStream = response.GetResponseStream();
                                // Open the stream using a StreamReader for easy access.
                                StreamReader reader = new StreamReader(dataStream);
                                reader.Close();
                                IsMsg = true;
                            }
                            catch (Exception)
                            {
                                MessageBox.Show("Check sms api.");
                                IsMsg = false;
                            }
                        }

                        #endregion
                    }
                    else
                    {
                        // Save-only path: confirms the save, clears the flag so the next save
                        // prints again, and shows the copy buttons.
                        MessageBox.Show("Bill saved successfully.");
                        btnSaveOnlyCliked = false; btnSaveOnly.Visible = false;
                        btnDuplicate.Visible = true; btnRecord.Visible = true; btnTransporter.Visible = true; btnTriplicate.Visible = true;
                        btnGenerateBill.Visible = false;
                    }
                }
                else
                {
                    MessageBox.Show("Something went wrong. Try again.");
                }
            }
            catch (Exception ex)
            {
                // Any exception above is passed to DataAccessClass.SendExcepToDB and its message
                // shown. Statements that already ran immediately stay written, while queued ones
                // wait for the next call to clear them.
                DataAccessClass.SendExcepToDB(ex);
                MessageBox.Show(ex.Message.ToString());
            }
        }
    }
}
