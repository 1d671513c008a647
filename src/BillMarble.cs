/*
 * Saves a sales bill from the form's controls and grids, checking the bill number, credit limit,
 * prices, discounts and stock before anything is written. Most of the SQL is built as strings and
 * queued in objdal.dtTransaction: the bill and its lines, services, receipts, stock changes and
 * day book entries. The queue is then run in one call to InsertUpdateDeleteData. A few steps run
 * at once instead of being queued: inserting a new customer with its opening rows and rate
 * template, and reseeding the Bill identity. After a successful run the method either prints the
 * bill and may send an SMS, or just confirms a save-only request.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Net;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using CrystalDecisions.Windows.Forms;
using DataAccessLayer;

namespace MelraRia
{
    public partial class BillMarble : Form
    {

        #region "Generate Bill Record"
        /// <summary>
        /// Reads its inputs straight from the form's controls and fields. A validation failure
        /// shows a message and returns before the queued statements run. By then any customer
        /// inserts, the template and the Bill reseed have already run and are not undone.
        /// </summary>
        public void generateBill()
        {
            try
            {
                DataTable dtb = new DataTable();
                dtb.Clear();

                #region "BillNo Check"
                string strBillNo;
                // An active bill with this number in objdal's financial year blocks the save.
                // Quotes in the number are doubled for the SQL text.
                strBillNo = "Select * from Bill where billno='" + cmbBillno.Text.Replace("'", "''") + "' and Flag='A' and Fyearid='" + objdal.FYearId + "'";
                dtb = objdal.GetDataTable(strBillNo);
                if (dtb.Rows.Count > 0)
                {
                    MessageBox.Show("Bill No Already Exit.Please Refresh Bill No");
                    btnRefesh.Focus();
                    return;
                }
                #endregion

                // objdal.dtTransaction is the list of SQL strings run together at the end.
                // Clearing it first drops anything left by an earlier call that returned early.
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

                // CS becomes the Billpaid value of the Bill row, and in one receipt branch the
                // amount of the bill's own receipt row.
                double CS = 0;//For Bill paid data 

                #region "Paid amount validation"
                // A positive PrePendingAmtFlag stops the save. The ceiling shown is the opening
                // balance plus the final amount, e.g. 500 + 1200 gives 1700.
                if (PrePendingAmtFlag > 0)
                {
                    double amt = Convert.ToDouble(txtOpeningBal.Text) + Convert.ToDouble(lblFinalamt.Text);
                    string strMaxAmt = amt.ToString();
                    MessageBox.Show("Please enter PAID AMOUNT (RUPEES) less than or equal to " + strMaxAmt);
                    txtPaidamt.Select();
                    return;
                }

                // Exposure is the current opening balance plus earlier bills' pending amount plus
                // this bill's pending amount, rounded to 2 places. For example, 1000 + 2500 + 1800
                // = 5300 exceeds a limit of 5000 and prompts. A limit of 0 skips the check.
                sumOfCurrentOpenAndSumOfBillDueAndCurrentPending = Math.Round(Convert.ToDouble(txtCurrentOpenBal.Text) + Convert.ToDouble(txtPreBillPendingAmt.Text) + Convert.ToDouble(lblPendingAmt.Text), 2);
                if (Plimit != 0 && Plimit < sumOfCurrentOpenAndSumOfBillDueAndCurrentPending)
                {
                    // Button2 (No) is the default, so pressing Enter cancels. Only an answer of
                    // Yes lets the save go on.
                    var dr = MessageBox.Show("Your Credit limit Exceed,are you sure you want to Continue ?", "Continue", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button2);
                    if (dr.ToString() != "Yes")
                    {
                        return;
                    }
                }
                #endregion

                objdal.dtTransaction.Clear();
                CS = 0;
                // Customer id "1" is treated as cash: the whole final amount is taken as paid and
                // nothing is left pending, overwriting whatever was typed.
                if (CustId == "1")//cash
                {
                    txtPaidamt.Text = lblFinalamt.Text;
                    lblPendingAmt.Text = "0";
                }
                // When paid plus advance exceeds the final amount, CS is capped at the final
                // amount, e.g. final 1000, paid 800, advance 300 gives 1000. Otherwise CS is paid
                // + advance + voucher prepaid, e.g. 500 + 200 + 100 = 800. The voucher prepaid
                // amount takes no part in the comparison.
                if (Convert.ToDouble(txtPaidamt.Text) + Convert.ToDouble(txtAdvance.Text) > Convert.ToDouble(lblFinalamt.Text))
                {
                    double paidAmt = Convert.ToDouble(txtPaidamt.Text);
                    double advanceAmt = Convert.ToDouble(txtAdvance.Text);
                    double voucherPrepaid = Convert.ToDouble(txtVoucherPrePaidAmt.Text);
                    double finalAmt = Convert.ToDouble(lblFinalamt.Text);
                    CS = Convert.ToDouble(lblFinalamt.Text);
                }
                else
                {
                    CS = Convert.ToDouble(txtPaidamt.Text) + Convert.ToDouble(txtAdvance.Text) + Convert.ToDouble(txtVoucherPrePaidAmt.Text);
                }

                #region "Bill No"
                // Earlier rows with this number and flag R in the form's FYearId are marked D,
                // both the bill and its lines. These updates are queued ahead of the new Bill
                // insert, so they run first in the batch. Either way billno takes the box text,
                // which the line inserts use.
                DataTable dtBill = objdal.GetDataTable("select Billid,BillNo from Bill where  Flag ='R' and Billno='" + cmbBillno.Text + "' AND FYearID='" + FYearId + "'");

                if (dtBill.Rows.Count > 0)
                {
                    string xbillid = dtBill.Rows[0]["Billid"].ToString();
                    string xbillno = dtBill.Rows[0]["Billno"].ToString();
                    string bt = "Update bill set Flag='D' where Billno='" + cmbBillno.Text + "' AND FYearID='" + FYearId + "' ";
                    objdal.dtTransaction.Rows.Add(bt);

                    string btDtls = "Update Billdtls set Flag='D' where Billno='" + cmbBillno.Text + "' AND FYearID='" + FYearId + "'";
                    objdal.dtTransaction.Rows.Add(btDtls);

                    billno = cmbBillno.Text;
                }
                else
                {
                    billno = cmbBillno.Text;
                }
                #endregion

                #region "Service Dtls"
                double lblServiceAmount = 0;
                // The GetMaxId results serve as the ids of the first new ServiceDtls and
                // ServiceMaster rows. They are then raised locally after each queued insert,
                // because queued rows are not yet in the table.
                int sdid = objdal.GetMaxId("SdId", "ServiceDtls");
                int serid = objdal.GetMaxId("ServiceId", "ServiceMaster");

                foreach (DataGridViewRow row in dgvServiceName.Rows)
                {
                    // Rows without a service name or amount are skipped. The ServiceMaster lookup
                    // runs against the table as it stands now, before any queued statement.
                    if (row.Cells["ServiceName"].Value != null && row.Cells["SAmount"].Value != null)
                    {
                        string serviceId = "";
                        string serviceName = Convert.ToString(row.Cells["ServiceName"].Value);
                        lblServiceAmount = Convert.ToDouble(row.Cells["SAmount"].Value);
                        dt = objdal.GetDataTable("Select * from ServiceMaster where ServiceName='" + serviceName + "'");

                        int MechID;

                        // AddMechanicInBill is compared with the string "True". When set, MechId
                        // goes into both the column list and the value list, which keeps the two
                        // the same length. An empty mechanic cell falls back to id 1.
                        if (AddMechanicInBill == "True")
                        {
                            if (row.Cells["cbMechanicName"].Value != null)
                            {
                                MechID = Convert.ToInt32(row.Cells["cbMechanicName"].Value);
                            }
                            else
                            {
                                MechID = 1;
                            }
                            mechName = ",MechId";
                            MechNamevalue = ",'" + MechID.ToString() + "'";
                        }
                        else
                        {
                            mechName = "";
                            MechNamevalue = "";
                        };

                        // A known service reuses its ServiceId. A new, non-blank name gets a
                        // ServiceMaster row with id serid, queued before the detail row that
                        // points at it.
                        if (dt.Rows.Count > 0)
                        {
                            serviceId = "Select ISNULL(ServiceId,0) from ServiceMaster where ServiceName='" + serviceName + "'";
                            serviceId = objCU.getvalue(serviceId);
                            str = "Insert into ServiceDtls(SdId,BillNo,ServiceId " + mechName + ",Total,Userid,FyearId)values('" + sdid + "','" + cmbBillno.Text + "','" + serviceId + "' " + MechNamevalue + " ,'" + lblServiceAmount + "','" + UserId + "','" + FYearId + "')";
                            objdal.dtTransaction.Rows.Add(str);
                            sdid = sdid + 1;
                        } else
                        {
                            if (serviceName != string.Empty)
                            {
                                // DateTime.Now is turned into text with the current culture and
                                // parsed back by SQL Server with style 103, day/month/year.
                                str = "INSERT INTO ServiceMaster(ServiceId,ServiceName,Amount,TransDate,UserId,FyearId)VALUES('" + serid + "','" + serviceName + "','" + lblServiceAmount + "',CONVERT(DATE,'" + DateTime.Now + "',103),'" + UserId + "','" + FYearId + "')";
                                objdal.dtTransaction.Rows.Add(str);

                                str = "Insert into ServiceDtls(SdId,BillNo,ServiceId " + mechName + ",Total,Userid,FyearId)values('" + sdid + "','" + cmbBillno.Text + "','" + serid + "' " + MechNamevalue + " ,'" + lblServiceAmount + "','" + UserId + "','" + FYearId + "')";
                                objdal.dtTransaction.Rows.Add(str);
                                sdid = sdid + 1;
                                serid = serid + 1;
                            }
                        }
                    }
                }
                #endregion

                #region "Save Customer Master otherWIse Update"
                // The customer is matched by trimmed name with quotes doubled. The N prefix keeps
                // non-ASCII names intact.
                DataTable dtLdgName = objdal.GetDataTable("Select * from CustomerMaster where Custname=N'" + cbCustName.Text.Trim().Replace("'", "''") + "'");
                if (dtLdgName.Rows.Count <= 0)
                {
                    // These inserts run at once, not through the queue. The customer therefore
                    // exists before the rest runs, and stays even if the save later returns or the
                    // batch fails. CustId is read back by name right after the first insert, and
                    // the GST and non-GST opening rows use it.
                    objdal.InsertUpdateDeleteData("Insert into CustomerMaster(Custname,Contno,Transdate,Userid,Custadd,Gstinnumber)values(N'" + cbCustName.Text.Trim().Replace("'", "''") + "','" + txtContactNo.Text.Replace("'", "''") + "',convert(date,'" + DateTime.Now + "',103),'" + UserId + "','" + txtAddress.Text.Replace("'", "''") + "','" + txtGstin.Text.Replace("'", "''") + "')");
                    string strCustid = objCU.getvalue("select CustId from CustomerMaster where Custname=N'" + cbCustName.Text.Trim().Replace("'", "''") + "' ");
                    objdal.InsertUpdateDeleteData("Insert into CustomerOpening(CustId,OpeningBal,Advance,FYearId,UserId)values('" + strCustid + "','" + txtOpeningBal.Text + "','" + txtAdvance.Text + "','" + FYearId + "','" + UserId + "')");
                    objdal.InsertUpdateDeleteData("Insert into NonGSTCustomerOpening(CustId,OpeningBal,Advance,FYearId,UserId)values('" + strCustid + "','0','0','" + FYearId + "','" + UserId + "')");
                    // For CUSTOMER WISE templates the new customer gets one RateMaster row per
                    // complete bill line, keeping the typed price. A ProductTemplate row lists the
                    // product ids. All of these are joined into one SQL string and run at once.
                    if (TempletType == "CUSTOMER WISE")
                    {
                        int Tid = objdal.GetMaxId("Tid", "ProductTemplate", "");
                        int RID = objdal.GetMaxId("RateId", "RateMaster");
                        string strPID = "";
                        str = "";
                        foreach (DataGridViewRow row in dataGridViewBillGeneration.Rows)
                        {
                            // Only rows with item name, quantity, price, total, GST rate, taxable
                            // amount and final amount all filled take part.
                            if (row.Cells["ItemName"].Value != null && row.Cells["Qty"].Value != null && row.Cells["Price"].Value != null && row.Cells["Total"].Value != null && row.Cells["GSTrate"].Value != null && row.Cells["Taxableamt"].Value != null && row.Cells["FinalAmt"].Value != null)
                            {
                                int PID;

                                double rate = 0;
                                rate = Convert.ToDouble(row.Cells["Price"].Value);

                                dt = objdal.GetDataTable("SELECT * FROM ProductDtls WHERE ItemName=N'" + Convert.ToString(row.Cells["ItemName"].Value) + "'");
                                // A product not yet in ProductDtls takes the GetMaxId value as its
                                // id.
                                if (dt.Rows.Count > 0)
                                {
                                    string pid = "SELECT Id FROM ProductDtls WHERE Itemname=N'" + Convert.ToString(row.Cells["ItemName"].Value) + "'";
                                    PID = Convert.ToInt32(objCU.getvalue(pid));
                                }
                                else
                                {
                                    PID = objdal.GetMaxId("id", "ProductDtls", "");
                                }
                                // strPID collects ids, each with a leading comma, e.g. ",3,7". The
                                // Substring below drops the first comma to give "3,7".
                                strPID = strPID + "," + PID.ToString();
                                str = str + " INSERT INTO RateMaster(RateId,id,Rate,CustId,FyearId,UserId,Tid)VALUES('" + RID + "','" + PID + "','" + rate + "','" + strCustid + "','" + objdal.FYearId + "','" + objdal.UserId + "','" + Tid + "') ";
                                RID = RID + 1;
                            }
                        }

                        if (!string.IsNullOrEmpty(strPID))
                        {
                            strPID = strPID.Substring(1);
                        }
                        str = str + " INSERT INTO ProductTemplate(TemplateName,CustId,PidCollection,TransDate)VALUES(N'" + cbCustName.Text.Replace("'", "''") + "','" + strCustid + "',N'" + strPID + "',CONVERT(DATETIME,'" + DateTime.Now + "',103)) ";

                        objdal.InsertUpdateDeleteData(str);
                    }
                }
                // Runs whether or not a customer row was just inserted, so whatever it loads
                // includes a new customer.
                getCustDtls();
                #endregion

                // ExtraField and ExtraFieldValue are spliced into the Bill insert as a column
                // fragment and a matching value fragment. They must name the same number of
                // entries or the insert fails.
                ExtraFieldVisibilty();

                // Runs at once, outside the queue: the Bill identity is reseeded to the current
                // largest Billid, or 0 for an empty table. For a table holding rows, SQL Server
                // then hands out max + 1 next. The voucher and delivery-note steps below compute
                // the same max + 1 to link to the new bill.
                string xPurRidID = objCU.getvalue("select ISNULL(max(Billid),0) from Bill");
                objdal.InsertUpdateDeleteData("DBCC CHECKIDENT(Bill,RESEED," + xPurRidID + ")");

                #region "Bill Master"
                // Billpaid takes CS and Billdue takes the pending label. Billdate joins the picked
                // date with the current clock time, parses it with style 103 and stores it as
                // 23-character style 121 text (yyyy-mm-dd hh:mi:ss.mmm). BillType gets the literal
                // 'Bill' and PaymentMode the bill type combo's text. With no state type selected,
                // SelectedItem is null and this line throws into the catch.
                str = "Insert into Bill (BillNo,Custid,Totalbillamt,Billdiscount,Finalbillamt,Billpaid,Billdue,NxtServieDt,Billdate,bankname,Chequekdtls,OtherCharges,RoundOffValue,StateType,StateName,DiscountSlab,Discountamt,FYearId,Userid,PaymentTerms,BuyerOrderNo,OrderDate,DispatchedThrough,Destination,TotalBillGstSlab,TotalBillGstAmt,Remark,BillType " + ExtraField + ",PaymentMode,ItemRateGstCalculation,CalculationFieldValue) values(N'" + cmbBillno.Text + "','" + CustId + "','" + lblBillTotal.Text + "','" + lblDisTot.Text + "','" + lblFinalamt.Text + "','" + CS + "','" + lblPendingAmt.Text + "',CONVERT(DATE,'" + txtNextDt.Text + "',103),CONVERT(CHAR(23),CONVERT(DATETIME,'" + dateTimePickerBilldate.Text + " " + DateTime.Now.ToString("hh:mm:ss tt") + "',103),121),'" + txtBankname.Text.Trim() + "','" + txtcheque.Text.Trim() + "','" + txtOtherCharges.Text.Trim() + "','" + txtRoundOff.Text.Trim() + "','" + cbStateType.SelectedItem.ToString() + "','" + comboStateName.Text + "','" + txtDisPercent.Text + "','" + txtDisAmt.Text + "','" + FYearId + "','" + UserId + "','" + txtPaymentTerms.Text + "','" + txtOrderNo.Text + "',convert(date,'" + dtpOrderDate.Text + "',103),'" + txtDispatchThrough.Text + "','" + txtDestination.Text + "','" + cbBillGstPer.Text.Trim() + "','" + txtBillGstAmt.Text.Trim() + "','" + txtRemark.Text.Trim() + "','Bill' " + ExtraFieldValue + ",'" + cbBillType.Text + "','" + ItemPriceGstCalculation + "','" + txtCalculationField.Text.Trim() + "')";
                objdal.dtTransaction.Rows.Add(str);
                #endregion
                // Every receipt row queued for this bill shares one SaleRecId: the largest in this
                // financial year plus one, e.g. 41 gives 42. An empty result falls back to 1. The
                // day book rows below carry the same value.
                string xPurRecID = objCU.getvalue("select max(SaleRecId)+1 from SaleReceiptDtls WHERE FYearId=" + FYearId);
                if (xPurRecID == string.Empty)
                {
                    xPurRecID = Convert.ToString(1);
                }

                // maxid is the bill number used as BillNo in this bill's own receipt row, with "1"
                // when the box is blank.
                maxid = cmbBillno.Text;

                if (maxid == string.Empty)
                {
                    maxid = Convert.ToString(1);
                }

                #region "Customer Opening  Company and Customer Details"
                // The Current boxes hold the figures written back to CustomerOpening, and the
                // branch depends on how they differ from the old ones. The cases are: both
                // openings 0, opening cleared to 0, opening unchanged, or opening lowered. When
                // the current opening is above the old one no branch matches and no receipt row is
                // queued.
                if (Convert.ToDouble(txtOpeningBal.Text) == 0 && Convert.ToDouble(txtCurrentOpenBal.Text) == 0)
                {
                    // With the advance unchanged, a single receipt row for this bill carries the
                    // typed paid amount.
                    if (Convert.ToDouble(txtAdvance.Text) == Convert.ToDouble(txtCurrentAdvance.Text))
                    {
                        purrec = "Insert into SaleReceiptDtls(SaleRecId,BillNo,Custid,Billpaid,Receptdate,PaymentMode,BankDtls,ChequeDtls,FYearId,UserId) values('" + xPurRecID + "','" + maxid + "','" + CustId + "','" + txtPaidamt.Text + "',Convert(date,'" + dateTimePickerBilldate.Text + "',103),'" + cbBillType.Text + "','" + txtBankname.Text.Trim() + "','" + txtcheque.Text.Trim() + "','" + FYearId + "','" + UserId + "')";
                        objdal.dtTransaction.Rows.Add(purrec);
                    }
                    else if (Convert.ToDouble(txtAdvance.Text) > Convert.ToDouble(txtCurrentAdvance.Text))
                    {
                        // The advance went down, so the stored advance takes the new figure. Two
                        // rows follow: one with BillNo 0 and amount 0, and one for this bill with
                        // the paid amount, or 0 when nothing was paid.
                        str = "Update CustomerOpening set Advance='" + txtCurrentAdvance.Text + "' where CustId=" + CustId + " AND FYearId='" + FYearId + "'";
                        objdal.dtTransaction.Rows.Add(str);
                        double voucherPrePaidAmount = Convert.ToDouble(txtAdvance.Text);
                        double currentVoucherPrePaidAmount = Convert.ToDouble(txtCurrentAdvance.Text);

                        if (Convert.ToDouble(txtPaidamt.Text) > 0)
                        {
                            purrec = "Insert into SaleReceiptDtls(SaleRecId,BillNo,Custid,Billpaid,Receptdate,PaymentMode,BankDtls,ChequeDtls,FYearId,UserId) values('" + xPurRecID + "',0,'" + CustId + "','0',Convert(date,'" + dateTimePickerBilldate.Text + "',103),'" + cbBillType.Text + "','" + txtBankname.Text.Trim() + "','" + txtcheque.Text.Trim() + "','" + FYearId + "','" + UserId + "')";
                            objdal.dtTransaction.Rows.Add(purrec);

                            purrec = "Insert into SaleReceiptDtls(SaleRecId,BillNo,Custid,Billpaid,Receptdate,PaymentMode,BankDtls,ChequeDtls,FYearId,UserId) values('" + xPurRecID + "','" + maxid + "','" + CustId + "','" + txtPaidamt.Text + "',Convert(date,'" + dateTimePickerBilldate.Text + "',103),'" + cbBillType.Text + "','" + txtBankname.Text.Trim() + "','" + txtcheque.Text.Trim() + "','" + FYearId + "','" + UserId + "')";
                            objdal.dtTransaction.Rows.Add(purrec);
                        }
                        else
                        {
                            purrec = "Insert into SaleReceiptDtls(SaleRecId,BillNo,Custid,Billpaid,Receptdate,PaymentMode,BankDtls,ChequeDtls,FYearId,UserId) values('" + xPurRecID + "',0,'" + CustId + "','0',Convert(date,'" + dateTimePickerBilldate.Text + "',103),'" + cbBillType.Text + "','" + txtBankname.Text.Trim() + "','" + txtcheque.Text.Trim() + "','" + FYearId + "','" + UserId + "')";
                            objdal.dtTransaction.Rows.Add(purrec);

                            purrec = "Insert into SaleReceiptDtls(SaleRecId,BillNo,Custid,Billpaid,Receptdate,PaymentMode,BankDtls,ChequeDtls,FYearId,UserId) values('" + xPurRecID + "','" + maxid + "','" + CustId + "','0',Convert(date,'" + dateTimePickerBilldate.Text + "',103),'" + cbBillType.Text + "','" + txtBankname.Text.Trim() + "','" + txtcheque.Text.Trim() + "','" + FYearId + "','" + UserId + "')";
                            objdal.dtTransaction.Rows.Add(purrec);
                        }
                    }
                    else if (Convert.ToDouble(txtAdvance.Text) < Convert.ToDouble(txtCurrentAdvance.Text))
                    {
                        // The advance went up, so the stored advance takes the new figure. The
                        // increase goes in a BillNo -1 row, e.g. 500 − 200 = 300, and this bill's
                        // row gets CS. The Update SaleReceipt step below searches BillNo -1 rows.
                        str = "Update CustomerOpening set Advance='" + txtCurrentAdvance.Text + "' where CustId=" + CustId + " AND FYearId='" + FYearId + "'";
                        objdal.dtTransaction.Rows.Add(str);
                        double voucherPrePaidAmount = Convert.ToDouble(txtCurrentAdvance.Text) - Convert.ToDouble(txtAdvance.Text);

                        purrec = "Insert into SaleReceiptDtls(SaleRecId,BillNo,Custid,Billpaid,Receptdate,PaymentMode,BankDtls,ChequeDtls,FYearId,UserId) values('" + xPurRecID + "',-1,'" + CustId + "','" + voucherPrePaidAmount + "',Convert(date,'" + dateTimePickerBilldate.Text + "',103),'" + cbBillType.Text + "','" + txtBankname.Text.Trim() + "','" + txtcheque.Text.Trim() + "','" + FYearId + "','" + UserId + "')";
                        objdal.dtTransaction.Rows.Add(purrec);

                        purrec = "Insert into SaleReceiptDtls(SaleRecId,BillNo,Custid,Billpaid,Receptdate,PaymentMode,BankDtls,ChequeDtls,FYearId,UserId) values('" + xPurRecID + "','" + maxid + "','" + CustId + "','" + CS + "',Convert(date,'" + dateTimePickerBilldate.Text + "',103),'" + cbBillType.Text + "','" + txtBankname.Text.Trim() + "','" + txtcheque.Text.Trim() + "','" + FYearId + "','" + UserId + "')";
                        objdal.dtTransaction.Rows.Add(purrec);
                    }
                }
                else if (Convert.ToDouble(txtOpeningBal.Text) > 0 && Convert.ToDouble(txtCurrentOpenBal.Text) == 0)
                {
                    // The bill clears the opening balance, so the stored opening becomes 0.
                    // Receipt rows follow only when the old advance was 0; otherwise only this
                    // update is queued.
                    string strOpBal = "Update CustomerOpening set OpeningBal=0 where CustId='" + CustId + "' AND FYearId='" + FYearId + "'";
                    objdal.dtTransaction.Rows.Add(strOpBal);

                    if (Convert.ToDouble(txtAdvance.Text) == 0)
                    {
                        if (Convert.ToDouble(txtCurrentAdvance.Text) > 0)
                        {
                            str = "Update CustomerOpening set Advance='" + txtCurrentAdvance.Text + "' where CustId=" + CustId + " AND FYearId='" + FYearId + "'";
                            objdal.dtTransaction.Rows.Add(str);
                        }

                        double currentVoucherPrePaidAmount = Convert.ToDouble(txtCurrentAdvance.Text);
                        double paidOpeningAmt = Convert.ToDouble(txtOpeningBal.Text);
                        // The typed payment is split three ways: first the old opening balance,
                        // then the new advance, and the rest to the bill. For example, paid 3000,
                        // opening 1000 and advance 500 give rows of 1000 (BillNo 0), 500 (BillNo
                        // -1) and 1500 (this bill). The -1 row is left out when the advance is 0.
                        double billPaidAmt = Convert.ToDouble(txtPaidamt.Text) - paidOpeningAmt - currentVoucherPrePaidAmount;

                        purrec = "Insert into SaleReceiptDtls(SaleRecId,BillNo,Custid,Billpaid,Receptdate,PaymentMode,BankDtls,ChequeDtls,FYearId,UserId) values('" + xPurRecID + "',0,'" + CustId + "','" + paidOpeningAmt + "',Convert(date,'" + dateTimePickerBilldate.Text + "',103),'" + cbBillType.Text + "','" + txtBankname.Text.Trim() + "','" + txtcheque.Text.Trim() + "','" + FYearId + "','" + UserId + "')";
                        objdal.dtTransaction.Rows.Add(purrec);

                        if (currentVoucherPrePaidAmount > 0)
                        {
                            purrec = "Insert into SaleReceiptDtls(SaleRecId,BillNo,Custid,Billpaid,Receptdate,PaymentMode,BankDtls,ChequeDtls,FYearId,UserId) values('" + xPurRecID + "',-1,'" + CustId + "','" + currentVoucherPrePaidAmount + "',Convert(date,'" + dateTimePickerBilldate.Text + "',103),'" + cbBillType.Text + "','" + txtBankname.Text.Trim() + "','" + txtcheque.Text.Trim() + "','" + FYearId + "','" + UserId + "')";
                            objdal.dtTransaction.Rows.Add(purrec);
                        }

                        purrec = "Insert into SaleReceiptDtls(SaleRecId,BillNo,Custid,Billpaid,Receptdate,PaymentMode,BankDtls,ChequeDtls,FYearId,UserId) values('" + xPurRecID + "','" + maxid + "','" + CustId + "','" + billPaidAmt + "',Convert(date,'" + dateTimePickerBilldate.Text + "',103),'" + cbBillType.Text + "','" + txtBankname.Text.Trim() + "','" + txtcheque.Text.Trim() + "','" + FYearId + "','" + UserId + "')";
                        objdal.dtTransaction.Rows.Add(purrec);
                    }
                }
                else if (Convert.ToDouble(txtOpeningBal.Text) == Convert.ToDouble(txtCurrentOpenBal.Text))
                {
                    // Reached when the opening balance is unchanged and non-zero, since two zeros
                    // take the first branch. One receipt row records the typed paid amount.
                    purrec = "Insert into SaleReceiptDtls(SaleRecId,BillNo,Custid,Billpaid,Receptdate,PaymentMode,BankDtls,ChequeDtls,FYearId,UserId) values('" + xPurRecID + "','" + maxid + "','" + CustId + "','" + txtPaidamt.Text + "',Convert(date,'" + dateTimePickerBilldate.Text + "',103),'" + cbBillType.Text + "','" + txtBankname.Text.Trim() + "','" + txtcheque.Text.Trim() + "','" + FYearId + "','" + UserId + "')";
                    objdal.dtTransaction.Rows.Add(purrec);
                }
                else if (Convert.ToDouble(txtOpeningBal.Text) > Convert.ToDouble(txtCurrentOpenBal.Text))
                {
                    // The opening was lowered to a non-zero figure, so the stored opening takes
                    // it. The reduction goes in a BillNo 0 row, e.g. 1000 − 400 = 600. This bill's
                    // row records the whole final amount rather than the paid box.
                    string strOpBal = "Update CustomerOpening set OpeningBal='" + txtCurrentOpenBal.Text + "' where CustId='" + CustId + "' AND FYearId='" + FYearId + "'";
                    objdal.dtTransaction.Rows.Add(strOpBal);

                    purrec = "Insert into SaleReceiptDtls(SaleRecId,BillNo,Custid,Billpaid,Receptdate,PaymentMode,BankDtls,ChequeDtls,FYearId,UserId) values('" + xPurRecID + "',0,'" + CustId + "','" + (Convert.ToDouble(txtOpeningBal.Text) - Convert.ToDouble(txtCurrentOpenBal.Text)) + "',Convert(date,'" + dateTimePickerBilldate.Text + "',103),'" + cbBillType.Text + "','" + txtBankname.Text.Trim() + "','" + txtcheque.Text.Trim() + "','" + FYearId + "','" + UserId + "')";
                    objdal.dtTransaction.Rows.Add(purrec);

                    purrec = "Insert into SaleReceiptDtls(SaleRecId,BillNo,Custid,Billpaid,Receptdate,PaymentMode,BankDtls,ChequeDtls,FYearId,UserId) values('" + xPurRecID + "','" + maxid + "','" + CustId + "','" + lblFinalamt.Text + "',Convert(date,'" + dateTimePickerBilldate.Text + "',103),'" + cbBillType.Text + "','" + txtBankname.Text.Trim() + "','" + txtcheque.Text.Trim() + "','" + FYearId + "','" + UserId + "')";
                    objdal.dtTransaction.Rows.Add(purrec);
                }
                #endregion

                #region "SalesReceipt Dtls"
                dtForLinq.Clear();
                // St is the product name of the current run of rows and gpid its id. A row with a
                // blank item name keeps the previous row's product and id. RecID offsets the
                // barcodes of products first created by this bill.
                string St = "";
                string gpid = "0";
                int RecID = 1;
                // Products sold here that are not in the master yet, with the id each will take: their rows
                // go in with the bill, so a later line of one of them finds it here, not in ProductDtls.
                Dictionary<string, string> directSold = new Dictionary<string, string>();
                foreach (DataGridViewRow row in dataGridViewBillGeneration.Rows)
                {
                    // Unlike the template loop, ItemName is not required here; a row without one
                    // carries on the previous product.
                    if (row.Cells["Qty"].Value != null && row.Cells["Price"].Value != null && row.Cells["Total"].Value != null && row.Cells["GSTrate"].Value != null && row.Cells["Taxableamt"].Value != null && row.Cells["FinalAmt"].Value != null)
                    {
                        string pid, hsn, unit, BillDiscount, usergr, assignto, barc;
                        string fvalue1 = "";
                        string fvalue2 = "";
                        string fvalue3 = "";
                        string fvalue4 = "";
                        string fvalue5 = "";
                        string fvalue6 = "";
                        double UnitQty, minDisPer, maxDisPer, minPricePerUnit, maxPricePerUnit, pricePerUnit, total, DisPer, TaxableAmt, gstrate, gstamt, FinalAmt, BoxSize;
                        double rQ = 0;
                        double ShQty = 0;
                        double StQty = 0;
                        double SHeight = 0;
                        double SWidth = 0;
                        pid = Convert.ToString(row.Cells["ItemName"].Value);
                        if (string.IsNullOrEmpty(St))
                        {
                            St = pid;
                            gpid = objCU.getvalue("Select Id from ProductDtls Where ItemName=N'" + St + "'");
                            // An id missing from the table comes from directSold if this bill
                            // already queued the product. Otherwise it is GetMaxId plus the number
                            // already queued, e.g. 120 with two queued gives 122. A failed
                            // TryGetValue sets gpid to null, so the assignment below always
                            // follows.
                            if (string.IsNullOrEmpty(gpid) && !directSold.TryGetValue(St, out gpid))
                            {
                                gpid = Convert.ToString(objdal.GetMaxId("Id", "ProductDtls", "") + directSold.Count);
                            }
                        }
                        else if (!string.IsNullOrEmpty(pid) && !string.IsNullOrEmpty(St))
                            {
                                if (St != pid)
                                {
                                    St = pid;
                                    gpid = objCU.getvalue("Select Id from ProductDtls Where ItemName=N'" + St + "'");
                                    if (string.IsNullOrEmpty(gpid) && !directSold.TryGetValue(St, out gpid))
                                    {
                                        gpid = Convert.ToString(objdal.GetMaxId("Id", "ProductDtls", "") + directSold.Count);
                                    };
                                }
                            }
                        // Reachable only when the first counted row has no item name.
                        if (string.IsNullOrEmpty(St))
                        {
                            MessageBox.Show("Please add at least one Product name.");
                            return;
                        }
                        if (row.Cells["HSNcode"].Value != null)
                        {
                            hsn = row.Cells["HSNcode"].Value.ToString();

                        }
                        else
                        {
                            hsn = "";
                        }


                        ShQty = Convert.ToDouble(row.Cells["Qty"].Value);

                        #region "Zero Qty Validation"
                        // Under TEMPLATE WISE a zero-quantity row is kept only when
                        // QtyZeroDispayOnPrint is "True"; in other modes every zero-quantity row
                        // is skipped. The skip comes after the id lookup, so St and gpid still
                        // move on to this row's product.
                        if (TempletType=="TEMPLATE WISE")
                        {
                            if (!(QtyZeroDispayOnPrint == "True" || ShQty != 0))
                            {
                                continue;
                            }
                        }
                        else
                        {
                            if (ShQty == 0)
                            {
                            continue;
                            }
                        }
                        
                        #endregion

                        if (row.Cells["SHeight"].Value != null)
                        {
                            SHeight = Convert.ToDouble(row.Cells["SHeight"].Value);
                        }
                        else
                        {
                            SHeight = 0;
                        }
                        if (row.Cells["SWidth"].Value != null)
                        {
                            SWidth = Convert.ToDouble(row.Cells["SWidth"].Value);
                        }
                        else
                        {
                            SWidth = 0;
                        }
                        // An empty UnitQty cell counts as 0, like a null one.
                        if (row.Cells["UnitQty"].Value != null && Convert.ToString(row.Cells["UnitQty"].Value) != "")
                        {
                            UnitQty = Convert.ToDouble(row.Cells["UnitQty"].Value);
                        }
                        else
                        {
                            UnitQty = 0;
                        }
                        if (row.Cells["unit"].Value != null)
                        {
                            unit = row.Cells["unit"].Value.ToString();
                        }
                        else
                        {
                            unit = "";
                        }

                        pricePerUnit = Convert.ToDouble(row.Cells["Price"].Value);
                        // A zero price stops the whole save with the row selected. Rows skipped
                        // above are never checked.
                        if (pricePerUnit == 0)
                        {
                            row.Selected = true;
                            MessageBox.Show("Product  :" + pid + "'s   Price should be greater than zero. Otherwise delete this record");
                            return;
                        }
                        total = Convert.ToDouble(row.Cells["Total"].Value);
                        if (row.Cells["CellDisPercent"].Value != null)
                        {
                            BillDiscount = row.Cells["CellDisPercent"].Value.ToString();
                        }
                        else
                        {
                            BillDiscount = "0";
                        }
                        minDisPer = Convert.ToDouble(row.Cells["MinDis"].Value);
                        maxDisPer = Convert.ToDouble(row.Cells["MaxDis"].Value);
                        if (minDisPer != 0 || maxDisPer != 0)
                        {
                            if (Convert.ToDouble(BillDiscount) != 0)
                            {
                                if (!(Convert.ToDouble(BillDiscount) >= minDisPer && Convert.ToDouble(BillDiscount) <= maxDisPer))
                                {
                                    row.Selected = true;
                                    MessageBox.Show("Please enter discount of '" + pid + "' between min='" + minDisPer.ToString() + "' and max='" + maxDisPer.ToString() + "'");
                                    return;
                                }
                            }
                        }
                        minPricePerUnit = Convert.ToDouble(row.Cells["MinPrice"].Value);
                        maxPricePerUnit = Convert.ToDouble(row.Cells["MaxPrice"].Value);
                        // The price range is checked only when both bounds are non-zero; for
                        // example, min 90 and max 110 reject a price of 120.
                        if (pricePerUnit != 0 && minPricePerUnit != 0 && maxPricePerUnit != 0)
                        {
                            if (!(Convert.ToDouble(pricePerUnit) >= minPricePerUnit && Convert.ToDouble(pricePerUnit) <= maxPricePerUnit))
                            {
                                row.Selected = true;
                                MessageBox.Show("Please enter Rate of '" + pid + "' between min='" + minPricePerUnit.ToString() + "' and max='" + maxPricePerUnit.ToString() + "'");
                                return;
                            }
                        }
                        if (row.Cells["Discount"].Value != null)
                        {
                            DisPer = Convert.ToDouble(row.Cells["Discount"].Value);
                        }
                        else
                        {
                            DisPer = 0;
                        }
                        TaxableAmt = Convert.ToDouble(row.Cells["Taxableamt"].Value);
                        gstrate = Convert.ToDouble(row.Cells["GSTrate"].Value);
                        gstamt = Convert.ToDouble(row.Cells["GSTamt"].Value);
                        FinalAmt = Convert.ToDouble(row.Cells["FinalAmt"].Value);
                        
                        string itemdesc = Convert.ToString(row.Cells["ItemDesc"].Value);
                        BoxSize = Convert.ToDouble(row.Cells["BoxSize"].Value);

                        string field1 = "";
                        string field1title = "";
                        
                        // Up to six optional columns, named by Field1Label to Field6Label, are
                        // appended. field1title gathers one column name and fvalue1 one value for
                        // each label, e.g. labels 1 and 3 give ",Field1Value ,Field3Value " and
                        // ",N'a' ,N'c' ". With FreeQtyCalculation "True", field 1 is read as a
                        // number into rQ, the free quantity used for stock below.
                        if (Field1Label != string.Empty)
                        {
                            if (FreeQtyCalculation == "True")
                            {
                                if (row.Cells[Field1Label].Value!=null)
                                {
                                    rQ= Convert.ToDouble(row.Cells[Field1Label].Value);
                                    field1 = Convert.ToString(rQ);
                                }
                            }
                            else
                            {
                                field1 = Convert.ToString(row.Cells[Field1Label].Value);
                            };
                            field1title = ",Field1Value ";
                            fvalue1 = ",N'" + field1 + "' ";
                        }
                        if (Field2Label != string.Empty)
                        {
                            fvalue2 = Convert.ToString(row.Cells[Field2Label].Value);
                            field1title = field1title + ",Field2Value ";
                            fvalue1 = fvalue1 + ",N'" + fvalue2 + "' ";
                        }
                        if (Field3Label != string.Empty)
                        {
                            fvalue3 = Convert.ToString(row.Cells[Field3Label].Value);
                            field1title = field1title + ",Field3Value ";
                            fvalue1 = fvalue1 + ",N'" + fvalue3 + "' ";
                        }
                        if (Field4Label != string.Empty)
                        {
                            fvalue4 = Convert.ToString(row.Cells[Field4Label].Value);
                            field1title = field1title + ",Field4Value ";
                            fvalue1 = fvalue1 + ",N'" + fvalue4 + "' ";
                        }
                        if (Field5Label != string.Empty)
                        {
                            fvalue5 = Convert.ToString(row.Cells[Field5Label].Value);
                            field1title = field1title + ",Field5Value ";
                            fvalue1 = fvalue1 + ",N'" + fvalue5 + "' ";
                        }
                        if (Field6Label != string.Empty)
                        {
                            fvalue6 = Convert.ToString(row.Cells[Field6Label].Value);
                            field1title = field1title + ",Field6Value ";
                            fvalue1 = fvalue1 + ",N'" + fvalue6 + "' ";
                        }

                        // The quantity stored is the typed one, before any free quantity is added.
                        // Pid is the gpid found above.
                        str = "Insert into billDtls (BillNo,Itemname,qty,UOM,PricePerUnit,total,discount,taxableAmt,HSN,GSTrate,GSTamt,TotalAmt,DiscountPer,FYearId,UserId,ItemDesc,UnitQty,BoxSize,Height,Width " + field1title + ",Pid) values('" + billno + "',N'" + pid + "','" + ShQty + "',N'" + unit + "','" + pricePerUnit + "','" + total + "','" + DisPer + "','" + TaxableAmt + "',N'" + hsn + "', '" + gstrate + "','" + gstamt + "','" + FinalAmt + "','" + BillDiscount + "','" + FYearId + "','" + UserId + "',N'" + itemdesc + "','" + UnitQty + "','" + BoxSize + "','" + SHeight + "','" + SWidth + "' " + fvalue1 + ",'" + gpid + "')";
                        objdal.dtTransaction.Rows.Add(str);

                        #region "Free Stock Calculate"
                        // Free quantity affects only stock: qty 10 with rQ 2 deducts 12.
                        if (rQ == 0)
                        {
                            ShQty = ShQty;
                        }
                        else
                        {
                            ShQty = ShQty + rQ;
                        }
                        #endregion

                        #region "Update Stock or Insert"
                        // The unit's Uid and WholesaleUnit feed UpdateProductStock and any new
                        // product row. An unknown unit gives empty strings.
                        str = "Select * from UnitMaster where UOM='" + unit + "'";
                                DataTable dt2 = objdal.GetDataTable(str);
                        if(dt2.Rows.Count>0)
                        {
                            usergr = Convert.ToString(dt2.Rows[0]["Uid"]);
                            assignto = Convert.ToString(dt2.Rows[0]["WholesaleUnit"]);
                        }
                        else
                        {
                            usergr = "";
                            assignto = "";
                        }

                        // A row with a blank item name works on the product carried in St.
                        if (!string.IsNullOrEmpty(St) && string.IsNullOrEmpty(pid))
                        {
                            pid = St;
                        }

                        #region"Serial Number Stock"
                        // Stock and product rows are touched only when IsMaintainStock is set;
                        // otherwise the line is saved with no stock work.
                        if (IsMaintainStock)
                        {
                            dt = objdal.GetDataTable("SELECT * FROM ProductDtls WHERE ItemName=N'" + pid + "'");
                            if (dt.Rows.Count > 0)
                            {
                                double stocks = Convert.ToDouble(dt.Rows[0]["Stock"]);
                                double BoxSizenew = Convert.ToDouble(dt.Rows[0]["BoxSize"]);
                                string UOMnew = Convert.ToString(dt.Rows[0]["UOM"]);
                                string WholsUnitnew = Convert.ToString(dt.Rows[0]["WholesaleUnit"]);

                                // Stock is compared with the quantity including free items. A
                                // shortfall stops the save unless IsAllowedStkInNegative is set.
                                if (stocks < ShQty && !IsAllowedStkInNegative)
                                {
                                    row.Selected = true;
                                    MessageBox.Show("Product  :  " + pid + "'s stock is not available.\nQty :  " + ShQty + "  should be less than or equal to :  " + stocks + ".\nOtherwise delete this record");
                                    return;
                                }

                                #region "WHOLESALE CALCULATION"
                                // With CalculationByUnitSize "True", the unit is re-read from the
                                // cell in lower case. A box line deducts its count from
                                // WholesaleStock and passes count × BoxSize on, e.g. 3 boxes of 12
                                // give 36. A pcs line deducts quantity / BoxSize, rounded by
                                // Math.Round's banker's rounding: 30 / 12 = 2.5 becomes 2, while
                                // 42 / 12 = 3.5 becomes 4.
                                if (CalculationByUnitSize == "True")
                                {
                                    unit = Convert.ToString( row.Cells["unit"].Value).ToLower();
                                    if (unit.Contains("box"))
                                    {
                                        StQty = ShQty;

                                        str = "Update ProductDtls set WholesaleStock=WholesaleStock-'" + StQty + "' where ItemName=N'" + pid + "'";
                                        objdal.dtTransaction.Rows.Add(str);

                                        ShQty = ShQty * BoxSize;
                                    }
                                    else if (unit.Contains("pcs"))
                                    {
                                        StQty = ((ShQty )/ BoxSize);

                                        str = "Update ProductDtls set WholesaleStock=WholesaleStock-'" + Math.Round( StQty) + "' where ItemName=N'" + pid + "'";
                                        objdal.dtTransaction.Rows.Add(str);
                                    }
                                }
                                #endregion

                                // The statement UpdateProductStock returns is queued. It receives
                                // the lower-cased unit whenever the block above ran.
                                str = objdal.UpdateProductStock(ShQty, "-", pid, usergr, unit, CalculationByWholesaleUnit,CalculationByUnitSize);
                                objdal.dtTransaction.Rows.Add(str);
                            }
                            else
                            {
                                // Here the product is not in ProductDtls and
                                // CalculationByWholesaleUnit is "True". The call is made for the
                                // value it leaves in DataAccessClass.WhStock, which goes into
                                // StQty for the new row's WholesaleStock. The statement it returns
                                // is not queued in this branch.
                                if (CalculationByWholesaleUnit == "True")
                                {
                                    str = objdal.UpdateProductStock(ShQty, "-", pid, usergr, unit, CalculationByWholesaleUnit,CalculationByUnitSize);
                                    StQty = Convert.ToDouble(DataAccessLayer.DataAccessClass.WhStock);
                                }

                                // A product already queued for creation by an earlier line only
                                // needs its deduction, which runs after its insert in the batch.
                                if (IsAllowedDirectSales && directSold.ContainsKey(pid))
                                {
                                    str = objdal.UpdateProductStock(ShQty, "-", pid, usergr, unit, CalculationByWholesaleUnit,CalculationByUnitSize);
                                    objdal.dtTransaction.Rows.Add(str);
                                }
                                else if (IsAllowedDirectSales)
                                {
                                    // nextSrno runs before the insert, which writes SRN. The
                                    // barcode is the largest five-character barcode (10000 when
                                    // none) plus RecID. For example, 10457 gives 10458 and then
                                    // 10459 for a second new product, because queued rows are not
                                    // in the table to raise the maximum.
                                    nextSrno();
                                    barc = objCU.getvalue("select ISNULL( Max(Barcode),10000) from productdtls where Barcode in( SELECT   barcode  FROM     productdtls  WHERE    LEN(barcode) =5)");
                                    barc = (Convert.ToInt32(barc) + RecID).ToString();

                                    double GSTrat = 0;
                                    GSTrat = gstrate;
                                    // The new product starts with negative Stock and
                                    // WholesaleStock equal to what this line takes. Both its sale
                                    // price and MRP are set to the line price.
                                    str = "Insert into ProductDtls(Itemname,Stock,PricePerUnit,UOM,HSN,GST,FYearId,barcode,Serialno,ItemDesc,Field1Value,Field2Value,Field3Value,Field4Value,Field5Value,Field6Value,SalePrice,mrp,BoxSize,WholesaleStock,WholesaleUnit,Uid)values(N'" + pid + "','" + -ShQty + "','" + pricePerUnit + "',N'" + unit + "',N'" + hsn + "','" + GSTrat + "','" + FYearId + "',N'" + barc + "','" + SRN + "',N'" + itemdesc + "',N'" + field1 + "',N'" + fvalue2 + "',N'" + fvalue3 + "',N'" + fvalue4 + "',N'" + fvalue5 + "',N'" + fvalue6 + "','" + pricePerUnit + "','" + pricePerUnit + "','" + BoxSize + "','" + -Convert.ToDouble(StQty) + "','" + assignto + "','" + usergr + "')";                                    
                                    objdal.dtTransaction.Rows.Add(str);
                                    // Recording pid with its gpid lets later lines of the same
                                    // product reuse the id and queue only a deduction.
                                    directSold.Add(pid, gpid);
                                    RecID++;
                                }
                                else
                                {
                                    row.Selected = true;
                                    // When direct sales are not allowed, an unknown product stops
                                    // the save.
                                    MessageBox.Show("Product  :  " + pid + "'  is not exists.\nDirect sale is not allowed.\nDelete this record");
                                    return;
                                }
                            }
                        }
                            #endregion
                        #endregion
                    }
                }
                #endregion
                #region "Day Book"
                // Each pay mode queues a Debit of the final amount under SubId 151, and when
                // something is paid, Credit rows for the paid amount follow. CHEQUE needs an
                // account in ddlan and a cheque number; BANK needs an account. Anything else stops
                // the save here, after every bill row was queued but before any ran. TransDt is
                // today's date, not the bill date.
                if (cbBillType.Text == "CASH")
                {
                    str = "Insert into DayBook(Custid,SubId,AccType,Amount,Paymode,Remark,EntryType,TransDt,FYearID,UserID,SaleRecId)values(" + CustId + ",'151','Debit','" + lblFinalamt.Text.Trim() + "','By Cash','By Bill Generation','Bill',Convert(date,'" + DateTime.Now + "',103),'" + FYearId + "','" + UserId + "','" + xPurRecID + "')";
                    objdal.dtTransaction.Rows.Add(str);

                    if (Convert.ToDouble(txtPaidamt.Text.Trim()) > 0)
                    {
                        // A cash payment writes two Credit rows of the paid amount, under SubId
                        // 143 and SubId 151.
                        str = "Insert into DayBook(Custid,SubId,AccType,Amount,Paymode,Remark,EntryType,TransDt,FYearID,UserID,SaleRecId)values(" + CustId + ",'143','Credit','" + txtPaidamt.Text.Trim() + "','By Cash','By Bill Generation','Bill',Convert(date,'" + DateTime.Now + "',103),'" + FYearId + "','" + UserId + "' ,'" + xPurRecID + "')";
                        objdal.dtTransaction.Rows.Add(str);
                        str = "Insert into DayBook(Custid,SubId,AccType,Amount,Paymode,Remark,EntryType,TransDt,FYearID,UserID,SaleRecId)values(" + CustId + ",'151','Credit','" + txtPaidamt.Text.Trim() + "','By Cash','By Bill Generation','Bill',Convert(date,'" + DateTime.Now + "',103),'" + FYearId + "','" + UserId + "','" + xPurRecID + "')";
                        objdal.dtTransaction.Rows.Add(str);
                    }
                }
                else if (cbBillType.Text == "CREDIT")
                {
                    str = "Insert into DayBook(Custid,SubId,AccType,Amount,Paymode,Remark,EntryType,TransDt,FYearID,UserID,SaleRecId)values(" + CustId + ",'151','Debit','" + lblFinalamt.Text.Trim() + "','By Credit','By Bill Generation','Bill',Convert(date,'" + DateTime.Now + "',103),'" + FYearId + "','" + UserId + "','" + xPurRecID + "')";
                    objdal.dtTransaction.Rows.Add(str);
                }
                else if (cbBillType.Text == "CHEQUE" && ddlan.SelectedIndex > -1 && txtcheque.Text.Trim() != string.Empty)
                {
                    str = "Insert into DayBook(Custid,SubId,AccType,Amount,Paymode,Remark,BankDtls,ChequeDtls,EntryType,TransDt,FYearID,UserID,SaleRecId)values(" + CustId + ",'151','Debit','" + lblFinalamt.Text.Trim() + "','By Cheque','By Bill Generation','" + txtBankname.Text + "','" + txtcheque.Text + "','Bill',Convert(date,'" + DateTime.Now + "',103),'" + FYearId + "','" + UserId + "','" + xPurRecID + "')";
                    objdal.dtTransaction.Rows.Add(str);

                    if (Convert.ToDouble(txtPaidamt.Text.Trim()) > 0)
                    {
                        str = "Insert into DayBook(Custid,SubId,AccType,Amount,Paymode,Remark,BankDtls,ChequeDtls,EntryType,TransDt,FYearID,UserID,SaleRecId)values(" + CustId + ",'151','Credit','" + txtPaidamt.Text.Trim() + "','By Cheque','By Bill Generation','" + txtBankname.Text + "','" + txtcheque.Text + "','Bill',Convert(date,'" + DateTime.Now + "',103),'" + FYearId + "','" + UserId + "','" + xPurRecID + "')";
                        objdal.dtTransaction.Rows.Add(str);

                        // The cheque's second Credit goes to the account chosen in ddlan and
                        // carries flag P.
                        str = "Insert into DayBook(Custid,SubId,AccType,Amount,Paymode,Remark,BankDtls,ChequeDtls,EntryType,Flag,TransDt,FYearID,UserID,SaleRecId)values(" + CustId + ",'" + ddlan.SelectedValue + "','Credit','" + txtPaidamt.Text.Trim() + "','By Cheque','By Bill Generation','" + txtBankname.Text + "','" + txtcheque.Text + "','Bill','P',Convert(date,'" + DateTime.Now + "',103),'" + FYearId + "','" + UserId + "','" + xPurRecID + "')";
                        objdal.dtTransaction.Rows.Add(str);
                    }
                }
                else if (cbBillType.Text == "BANK" && ddlan.SelectedIndex > -1)
                {
                    str = "Insert into DayBook(Custid,SubId,AccType,Amount,Paymode,Remark,BankDtls,EntryType,TransDt,FYearID,UserID,SaleRecId)values(" + CustId + ",'151','Debit','" + lblFinalamt.Text.Trim() + "','By Bank','By Bill Generation','" + txtBankname.Text + "','Bill',Convert(date,'" + DateTime.Now + "',103),'" + FYearId + "','" + UserId + "','" + xPurRecID + "')";
                    objdal.dtTransaction.Rows.Add(str);

                    if (Convert.ToDouble(txtPaidamt.Text.Trim()) > 0)
                    {
                        str = "Insert into DayBook(Custid,SubId,AccType,Amount,Paymode,Remark,BankDtls,EntryType,TransDt,FYearID,UserID,SaleRecId)values(" + CustId + ",'151','Credit','" + txtPaidamt.Text.Trim() + "','By Bank','By Bill Generation','" + txtBankname.Text + "','Bill',Convert(date,'" + DateTime.Now + "',103),'" + FYearId + "','" + UserId + "','" + xPurRecID + "')";
                        objdal.dtTransaction.Rows.Add(str);

                        // As with a cheque, the bank's second Credit is booked to the account
                        // chosen in ddlan.
                        str = "Insert into DayBook(Custid,SubId,AccType,Amount,Paymode,Remark,BankDtls,EntryType,TransDt,FYearID,UserID,SaleRecId)values(" + CustId + ",'" + ddlan.SelectedValue + "','Credit','" + txtPaidamt.Text.Trim() + "','By Bank','By Bill Generation','" + txtBankname.Text + "','Bill',Convert(date,'" + DateTime.Now + "',103),'" + FYearId + "','" + UserId + "','" + xPurRecID + "')";
                        objdal.dtTransaction.Rows.Add(str);
                    }
                }
                else
                {
                    MessageBox.Show("Please fill all manadatory fields..");
                    return;
                }
                #endregion

                #region "Update SaleReceipt"
                // This query runs now, before the batch, so the BillNo -1 row queued above is not
                // yet in the table. It looks for an earlier advance receipt of this customer whose
                // amount equals the old advance. When one is found and the current advance is 0,
                // that receipt is tied to this bill number. Only the first match is used.
                string strReceipt = "select * from SaleReceiptDtls where Billpaid='" + txtAdvance.Text + "' and BillNo='-1' and Custid='" + CustId + "' and FYearId='" + FYearId + "' ";
                DataTable dtReceipt = objdal.GetDataTable(strReceipt);
                if (dtReceipt.Rows.Count > 0)
                {
                    sid = dtReceipt.Rows[0]["Rid"].ToString();
                    salerecid = dtReceipt.Rows[0]["SaleRecId"].ToString();
                    if (Convert.ToDouble(txtCurrentAdvance.Text) == 0)
                    {
                        str = "update SaleReceiptDtls SET BillNo='" + cmbBillno.Text + "' where Rid='" + sid + "' and SaleRecId='" + salerecid + "' AND flag='A' and FYearId='" + FYearId + "'";
                        objdal.dtTransaction.Rows.Add(str);
                    }
                }
                #endregion

                #region "Add Voucher List In Bill"
                if (VoucherFlag == "True")
                {
                    // spid repeats the max + 1 from the reseed step, the Billid the new bill is
                    // expected to take, since the Bill row is still only queued.
                    string spid = objCU.getvalue(" select MAX(Billid) as Billid from Bill");
                    if (spid == string.Empty)
                    {
                        spid = "0";
                    }

                    spid = (Convert.ToInt32(spid) + 1).ToString();
                    // VoucherList loses its first character, so it must start with a separator.
                    // The field itself is shortened, and an empty list throws into the catch.
                    VoucherList = VoucherList.Substring(1);
                    str = "update Voucher set billid='" + spid + "',BillNo='" + cmbBillno.Text + "' where VoucherNo IN(" + VoucherList + ") AND Flag='A' and VoucherType='Invoice'";
                    objdal.dtTransaction.Rows.Add(str);
                }
                #endregion
               
                #region "Add Delivery List In Bill"
                if (DeliveryNoteFlag == "True")
                {
                    // The same max + 1 Billid is used; DeliveryNo goes into the IN list as it
                    // stands.
                    string billId = objCU.getvalue(" select MAX(Billid) as Billid from Bill");
                    if (billId == string.Empty)
                    {
                        billId = "0";
                    }
                    billId = (Convert.ToInt32(billId) + 1).ToString();
                    str = "update DeliveryNote set billid='" + billId + "',BillNo='" + cmbBillno.Text + "' where DeliveryNo IN(" + DeliveryNo + ") AND Flag='A'";
                    objdal.dtTransaction.Rows.Add(str);
                }
                #endregion

                // Runs every queued statement, and a result above 0 counts as saved. Only then is
                // the customer balance normalised.
                if (objdal.InsertUpdateDeleteData(objdal.dtTransaction) > 0)
                {
                    CustomerBalanceHelper.NormalizeCustomerBalanceAfterEntry(objdal, CustId, FYearId, false);

                    // btnSaveOnlyCliked chooses between printing with an SMS notice and a plain
                    // confirmation. Both paths hide the generate and save-only buttons, so the
                    // saved bill is not submitted again from them, and show the copy and print
                    // options.
                    if (!btnSaveOnlyCliked)
                    {
                        PrintShowBill();
                        btnDuplicate.Visible = true;
                        btnRecord.Visible = true;
                        btnTransporter.Visible = true;
                        btnTriplicate.Visible = true;
                        btnMeasurement.Visible = true;
                        btnGenerateBill.Visible = false;
                        btnSaveOnly.Visible = false;

                        // An active SMS configuration for the Bill form builds the message from
                        // its text fragments around the customer name and the final, paid and
                        // pending amounts. The message goes to the number in cont.
                        DataTable dts = objdal.GetDataTable(" select * from SMSConfig where FormName='Bill' and IsActive!='DEACTIVATE'");
                        if (dts.Rows.Count > 0)
                        {
                            string yourAPI = dts.Rows[0]["ApiKey"].ToString();
                            string cons = cont;
                            string petientName = dts.Rows[0]["Respect"].ToString() + " " + cbCustName.Text + " " + dts.Rows[0]["BeforeTotalBill"].ToString() + " " + lblFinalamt.Text + " " + dts.Rows[0]["BeforeTotalPaid"].ToString() + " " + txtPaidamt.Text + " " + dts.Rows[0]["BeforeTotalPending"].ToString() + " " + lblPendingAmt.Text + " " + dts.Rows[0]["Greeting"].ToString(); 
                            string senderid = dts.Rows[0]["SenderId"].ToString();

                            int SmsLimit = objdal.SmsLimit();
                            // For the sender id checked here, one unit of SmsLimit is taken before
                            // sending, by running the shared queue again. With no units left a
                            // notice shows and the method returns, after the bill is already
                            // saved.
                            if (senderid.Contains("RENRODOR"))
                            {
                                if (SmsLimit > 0)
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


                            // The values go unencoded into the query string of a GET request. The
                            // response stream is closed without reading it, so any response that
                            // raises no exception counts as sent. Only an exception sets IsMsg to
                            // false.
                            WebRequest request = WebRequest.Create("http://sms.renrodor.example/api/mt/SendSMS?APIKey=" + yourAPI + "&senderid=" + senderid + "&channel=2&DCS=0&flashsms=0&number=" + cons + "&text=" + petientName + "&route=11");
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
                        MessageBox.Show("Bill saved successfully.");
                        // The flag is reset so the next generate goes back to printing.
                        btnSaveOnlyCliked = false;
                        btnSaveOnly.Visible = false;
                        btnDuplicate.Visible = true;
                        btnRecord.Visible = true;
                        btnMeasurement.Visible = true;
                        btnTransporter.Visible = true;
                        btnTriplicate.Visible = true;
                        btnGenerateBill.Visible = false;
                    }
                }
                else
                {
                    // A batch result of 0 or less leaves the form open for another try.
                    MessageBox.Show("Something went wrong. Try again.");
                }

            }
            catch (Exception ex)
            {
                // The exception is stored through DataAccessClass before its message is shown.
                DataAccessClass.SendExcepToDB(ex);
                MessageBox.Show(ex.Message.ToString());
            }
        }
        #endregion
    }
}
