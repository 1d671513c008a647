/*
 * Saves a non-GST bill from the form in one pass: it checks the inputs, creates the customer if
 * the name is new, and then builds a list of SQL statements in objdal.dtTransaction. That list
 * holds the bill header, receipt rows, line items, product data, day-book entries and voucher or
 * estimation links, and it is run as one batch through objdal.InsertUpdateDeleteData. A few
 * statements run at once rather than in the batch: creating the customer and reseeding the bill
 * identity. Any validation return before the batch runs leaves the queued statements unexecuted.
 * After a successful batch, balance and stock normalization run, followed by printing and SMS, or
 * a saved message, and an optional WhatsApp share.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace MelraRia
{
    public partial class BillWithoutGST
    {
        /// <summary>
        /// Doubles every single quote so the value can sit inside a '...' SQL literal, for example
        /// O'Brien becomes O''Brien. Null is returned as null, which string concatenation then
        /// renders as an empty literal.
        /// </summary>
        private static string EscapeSqlText(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Validates the form, queues every write into objdal.dtTransaction, and runs the whole
        /// list once near the end. Every early return between here and that run shows a message and
        /// leaves the queued statements unexecuted. The customer insert and the identity reseed are
        /// exceptions, because they run immediately.
        /// </summary>
        public void generateBill()
        {
            string query;
            try
            {
                // Empties the statement list so statements left from an earlier call that returned
                // before running its batch are not run again with this bill.
                objdal.dtTransaction.Clear();

                #region SaveDetails
                if (txtPaidamt.Text == String.Empty | txtPaidamt.Text == "")
                {
                    txtPaidamt.Text = "0";
                }
                // Other charges is written into the header as text, so a blank value is stored as
                // "0" instead.
                if (txtOtherCharges.Text == string.Empty)
                {
                    txtOtherCharges.Text = "0";

                }
                // Matches the customer by exact name. When no row matches, the customer and its
                // opening rows are inserted at once, outside the batch, so they persist even if
                // the bill later fails validation.
                if (objdal.GetDataTable("select * from CustomerMaster where CUSTNAME=N'" + EscapeSqlText(cbCustName.Text) + "'").Rows.Count <= 0)
                {
                    // The date is formatted as dd/MM/yyyy with the invariant culture, which is the
                    // layout that CONVERT style 103 parses.
                    objdal.InsertUpdateDeleteData("INSERT INTO CustomerMaster (CUSTNAME,Contno,custDob,userid,transdate) VALUES (N'" + EscapeSqlText(cbCustName.Text) + "','0',CONVERT(DATE,'01/01/1900',103)," + UserId + ",convert(date,'" + System.DateTime.Now.ToString("dd/MM/yyyy", System.Globalization.CultureInfo.InvariantCulture) + "',103))");
                    // Reads the new CustId back by name, so it depends on the name being unique in
                    // CustomerMaster.
                    var custid = objCU.getvalue("select CustId from CustomerMaster where Custname=N'" + EscapeSqlText(cbCustName.Text) + "' ");
                    // Gives the new customer zero opening rows for the current financial year, in
                    // both the non-GST and the regular opening tables.
                    objdal.InsertUpdateDeleteData("Insert into NonGSTCustomerOpening(Custid,OpeningBal,OpenBal,FYearId,UserId)values(" + custid + ",'" + 0 + "','" + 0 + "','" + FYearId + "','" + UserId + "')");
                    objdal.InsertUpdateDeleteData("Insert into CustomerOpening(Custid,OpeningBal,OpenBal,FYearId,UserId)values(" + custid + ",'" + 0 + "','" + 0 + "','" + FYearId + "','" + UserId + "')");
                }
                getCustDtls();
                // A cheque bill needs cheque details. The check happens before any statement is
                // queued.
                if (cbBillType.SelectedItem.ToString() == "CHEQUE" && txtcheque.Text == "")
                {
                    MessageBox.Show("Please enter bank and cheque details.");
                    txtcheque.Select();
                    return;
                }
                string BalAmtSMS;

                // A positive PrePendingAmtFlag blocks the save. The ceiling shown is opening
                // balance plus final amount: with an opening of 500 and a final of 1200, the
                // message reads 1700.
                if (PrePendingAmtFlag > 0)
                {
                    BalAmtSMS = (Convert.ToDouble(txtOpeningBal.Text) + Convert.ToDouble(lblFinalamt.Text)).ToString();
                    MessageBox.Show("Please enter PAID AMOUNT (RUPEES) less than or equal to " + BalAmtSMS);
                    txtPaidamt.Select();
                    return;
                }

                // Total exposure is current opening plus earlier bill dues plus this bill's
                // pending amount, rounded to 2 places. For example, 1000 + 250.5 + 300 gives
                // 1550.5.
                sumOfCurrentOpenAndSumOfBillDueAndCurrentPending = Math.Round((Convert.ToDouble(txtCurrentOpenBal.Text) + Convert.ToDouble(txtPreBillPendingAmt.Text) + Convert.ToDouble(lblPendingAmt.Text)), 2);
                // A Plimit of 0 means no limit. Above the limit the user is asked, and No is the
                // default button.
                if (Plimit != 0 && (Plimit < sumOfCurrentOpenAndSumOfBillDueAndCurrentPending))
                {
                    System.Windows.Forms.DialogResult dialogResult = MessageBox.Show("Your Credit limit Exceed,are you sure you want to Continue ?", "Continue", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button2);
                    // The DialogResult enum name is compared as text, so any answer other than Yes
                    // aborts the save.
                    if (dialogResult.ToString() != "Yes")
                    {
                        return;
                    }
                }
                // A cash bill is forced to fully paid with zero pending. This must happen before
                // Amt is computed and before the receipt and day-book rows read these boxes.
                if (cbBillType.Text == "CASH") { txtPaidamt.Text = lblFinalamt.Text; lblPendingAmt.Text = Convert.ToString(0); }

                double Amt = 0.0;

                // Amt becomes the header's Billpaid. When paid plus advance exceeds the final
                // amount, Amt is capped at the final amount: final 1000, paid 800, advance 300
                // gives 1000. Otherwise it is paid + advance + voucher prepaid: 500 + 100 + 200
                // gives 800.
                if ((Convert.ToDouble(txtPaidamt.Text) + Convert.ToDouble(txtAdvance.Text)) > Convert.ToDouble(lblFinalamt.Text))
                {
                    double actualpaidInt = Convert.ToDouble(txtPaidamt.Text);
                    double actualAdvanceInt = Convert.ToDouble(txtAdvance.Text);
                    double actualVouPreAmt = Convert.ToDouble(txtVoucherPrePaidAmt.Text);
                    double TotalAmt = Convert.ToDouble(lblFinalamt.Text);
                    Amt = Convert.ToDouble(lblFinalamt.Text);
                }
                else
                {
                    Amt = Convert.ToDouble(txtPaidamt.Text) + Convert.ToDouble(txtAdvance.Text) + Convert.ToDouble(txtVoucherPrePaidAmt.Text);
                }
                // If a bill with this number and Flag 'R' already exists in the year, its header
                // and detail rows are marked 'D'. Those updates are queued ahead of the new
                // insert, so the resave replaces the old bill in the same batch.
                DataTable dtBill = objdal.GetDataTable("select Billid,BillNo from BillWithoutGST where  Flag ='R' and Billno='" + EscapeSqlText(cmbBillno.Text) + "' AND FYearID='" + FYearId + "'");
                if (dtBill.Rows.Count > 0)
                {
                    string billid = dtBill.Rows[0]["Billid"].ToString(), Billno = dtBill.Rows[0]["Billno"].ToString();
                    // Queued rather than executed, so the old bill is marked only if the whole
                    // batch runs.
                    query = "Update BillWithoutGST set Flag='D' where Billno='" + EscapeSqlText(cmbBillno.Text) + "' AND FYearID='" + FYearId + "' ";
                    objdal.dtTransaction.Rows.Add(query);
                    query = "Update BillDtlsWithoutGST set Flag='D' where Billno='" + EscapeSqlText(cmbBillno.Text) + "' AND FYearID='" + FYearId + "'";
                    objdal.dtTransaction.Rows.Add(query);
                    billno = cmbBillno.Text;
                }
                else
                { billno = cmbBillno.Text; }
                getCustDtls();
                // Takes the highest Billid in this year, or in the previous year when this year
                // has none. It reseeds the identity to that value at once, so the new header gets
                // the next number: a max of 57 gives 58. With no value in either year, no reseed
                // happens.
                var maxBillId = objCU.getvalue("select max(Billid) from BillWithoutGST WHERE FYearId=" + FYearId);
                if (maxBillId == string.Empty && Convert.ToInt32(FYearId) > 1) { int prevFyMax = Convert.ToInt32(FYearId) - 1; maxBillId = objCU.getvalue("select max(Billid) from BillWithoutGST WHERE FYearId=" + prevFyMax); }
                if (maxBillId != string.Empty) { objdal.InsertUpdateDeleteData("DBCC CHECKIDENT(BillWithoutGST,RESEED," + maxBillId + ")"); }
                // Header insert. The bill, next-service and challan dates are parsed with style
                // 103, and Salesmanid comes from the combo's SelectedValue.
                str = "Insert into BillWithoutGST (BillNo,Custid,Totalbillamt,Billdiscount,Finalbillamt,Billpaid,Billdue,NxtServieDt,Billdate,bankname,Chequekdtls,OtherCharges,RoundOffValue,Discountper,Discountamt,FYearId,Userid,VehicalNo,ChalanNo,PONo,ChalanDt,Salesmanid)" +
                      "values(N'" + EscapeSqlText(cmbBillno.Text) + "','" + CustId + "','" + lblBillTotal.Text + "','" + lblDisTot.Text + "','" + lblFinalamt.Text + "','" + Amt.ToString() + "'" +
                      ",'" + lblPendingAmt.Text + "',CONVERT(DATE,'" + EscapeSqlText(txtNextDt.Text) + "',103),Convert(date,'" + EscapeSqlText(dateTimePickerBilldate.Text) + "',103),'" + EscapeSqlText(txtBankname.Text.Trim()) + "'" +
                      ",'" + EscapeSqlText(txtcheque.Text.Trim()) + "','" + EscapeSqlText(txtOtherCharges.Text.Trim()) + "','" + EscapeSqlText(txtRoundOff.Text.Trim()) + "','" + EscapeSqlText(txtDisPercent.Text) + "','" + EscapeSqlText(txtDisAmt.Text) + "','" + FYearId + "','" + UserId + "',N'" + EscapeSqlText(txtVehicleNo.Text) + "',N'" + EscapeSqlText(txtChalanNo.Text) + "',N'" + EscapeSqlText(txtPono.Text) + "',Convert(date,'" + EscapeSqlText(dtpChalanDate.Text) + "',103),'" + EscapeSqlText(Convert.ToString(cbSalesManName.SelectedValue)) + "')";

                objdal.dtTransaction.Rows.Add(str);
                // Next SaleRecId is max + 1 within the year, or 1 when there are none. Every
                // receipt row and day-book row in this save shares this one value, which groups
                // them. It is read before the batch runs.
                var maxsaleid = objCU.getvalue("select max(SaleRecId)+1 from SaleReceiptDtlsWithoutGST where FYearID='" + FYearId + "' ");
                if (maxsaleid == string.Empty) { maxsaleid = Convert.ToString(1); }


                // The bill number keyed into the receipt rows. If it is empty it becomes "1".
                maxid = cmbBillno.Text;

                if (maxid == string.Empty)
                {
                    maxid = Convert.ToString(1);
                }

                #region ForSales
                // Receipt rows depend on how the opening balance compares with the current opening
                // balance. A BillNo of 0 is used for rows against the opening balance, -1 for
                // advance rows, and the bill number for rows against this bill. This first branch
                // handles a customer with no opening balance, before or after.
                if ((Convert.ToDouble(txtOpeningBal.Text) == 0) && (Convert.ToDouble(txtCurrentOpenBal.Text) == 0))
                {
                    // The advance is unchanged, so the paid amount is recorded as one row against
                    // the bill.
                    if (Convert.ToDouble(txtAdvance.Text) == Convert.ToDouble(txtCurrentAdvance.Text))
                    {
                        purrec = "Insert into SaleReceiptDtlsWithoutGST(SaleRecId,BillNo,Custid,Billpaid,Receptdate,PaymentMode,BankDtls,ChequeDtls,FYearId,UserId) " +
                            "values('" + maxsaleid + "','" + EscapeSqlText(maxid) + "','" + CustId + "','" + txtPaidamt.Text + "',Convert(date,'" + dateTimePickerBilldate.Text + "',103),'" + cbBillType.Text + "','" + EscapeSqlText(txtBankname.Text.Trim()) + "','" + EscapeSqlText(txtcheque.Text.Trim()) + "','" + FYearId + "','" + UserId + "')";
                        objdal.dtTransaction.Rows.Add(purrec);

                    }
                    else if (Convert.ToDouble(txtAdvance.Text) > Convert.ToDouble(txtCurrentAdvance.Text))
                    {
                        // The advance went down because part of it was used. The new advance is
                        // stored, and a zero-amount opening row is queued before the bill row.
                        str = "Update NonGSTCustomerOpening set Advance='" + txtCurrentAdvance.Text + "' where CustId=" + CustId + " AND FYearId='" + FYearId + "'";
                        objdal.dtTransaction.Rows.Add(str);
                        double txtAdvance1 = Convert.ToDouble(txtAdvance.Text);
                        double txtCurrentAdvance1 = Convert.ToDouble(txtCurrentAdvance.Text);
                        // The bill row carries the paid amount when something was paid. Otherwise
                        // it carries 0.
                        if (Convert.ToDouble(txtPaidamt.Text) > 0)
                        {
                            purrec = "Insert into SaleReceiptDtlsWithoutGST(SaleRecId,BillNo,Custid,Billpaid,Receptdate,PaymentMode,BankDtls,ChequeDtls,FYearId,UserId) " +
                            "values('" + maxsaleid + "',0,'" + CustId + "','" + (0).ToString() + "',Convert(date,'" + dateTimePickerBilldate.Text + "',103),'" + cbBillType.Text + "','" + EscapeSqlText(txtBankname.Text.Trim()) + "','" + EscapeSqlText(txtcheque.Text.Trim()) + "','" + FYearId + "','" + UserId + "')";
                            objdal.dtTransaction.Rows.Add(purrec);
                            purrec = "Insert into SaleReceiptDtlsWithoutGST(SaleRecId,BillNo,Custid,Billpaid,Receptdate,PaymentMode,BankDtls,ChequeDtls,FYearId,UserId) " +
                            "values('" + maxsaleid + "','" + EscapeSqlText(maxid) + "','" + CustId + "','" + txtPaidamt.Text + "',Convert(date,'" + dateTimePickerBilldate.Text + "',103),'" + cbBillType.Text + "','" + EscapeSqlText(txtBankname.Text.Trim()) + "','" + EscapeSqlText(txtcheque.Text.Trim()) + "','" + FYearId + "','" + UserId + "')";
                            objdal.dtTransaction.Rows.Add(purrec);

                        }
                        else
                        {
                            purrec = "Insert into SaleReceiptDtlsWithoutGST(SaleRecId,BillNo,Custid,Billpaid,Receptdate,PaymentMode,BankDtls,ChequeDtls,FYearId,UserId) " +
                           "values('" + maxsaleid + "',0,'" + CustId + "','" + (0).ToString() + "',Convert(date,'" + dateTimePickerBilldate.Text + "',103),'" + cbBillType.Text + "','" + EscapeSqlText(txtBankname.Text.Trim()) + "','" + EscapeSqlText(txtcheque.Text.Trim()) + "','" + FYearId + "','" + UserId + "')";
                            objdal.dtTransaction.Rows.Add(purrec);
                            purrec = "Insert into SaleReceiptDtlsWithoutGST(SaleRecId,BillNo,Custid,Billpaid,Receptdate,PaymentMode,BankDtls,ChequeDtls,FYearId,UserId) " +
                            "values('" + maxsaleid + "','" + EscapeSqlText(maxid) + "','" + CustId + "','" + (0).ToString() + "',Convert(date,'" + dateTimePickerBilldate.Text + "',103),'" + cbBillType.Text + "','" + EscapeSqlText(txtBankname.Text.Trim()) + "','" + EscapeSqlText(txtcheque.Text.Trim()) + "','" + FYearId + "','" + UserId + "')";
                            objdal.dtTransaction.Rows.Add(purrec);

                        }
                    }
                    else if (Convert.ToDouble(txtAdvance.Text) < Convert.ToDouble(txtCurrentAdvance.Text))
                    {
                        // The advance went up, and the increase is written as a -1 row. For
                        // example, an advance of 200 and a current advance of 500 gives 300. The
                        // bill row then carries Amt.
                        str = "Update NonGSTCustomerOpening set Advance='" + txtCurrentAdvance.Text + "' where CustId=" + CustId + " AND FYearId='" + FYearId + "'";
                        objdal.dtTransaction.Rows.Add(str);
                        double minus = Convert.ToDouble(txtCurrentAdvance.Text) - Convert.ToDouble(txtAdvance.Text);
                        purrec = "Insert into SaleReceiptDtlsWithoutGST(SaleRecId,BillNo,Custid,Billpaid,Receptdate,PaymentMode,BankDtls,ChequeDtls,FYearId,UserId) " +
                            "values('" + maxsaleid + "',-1,'" + CustId + "','" + minus.ToString() + "',Convert(date,'" + dateTimePickerBilldate.Text + "',103),'" + cbBillType.Text + "','" + EscapeSqlText(txtBankname.Text.Trim()) + "','" + EscapeSqlText(txtcheque.Text.Trim()) + "','" + FYearId + "','" + UserId + "')";
                        objdal.dtTransaction.Rows.Add(purrec);
                        purrec = "Insert into SaleReceiptDtlsWithoutGST(SaleRecId,BillNo,Custid,Billpaid,Receptdate,PaymentMode,BankDtls,ChequeDtls,FYearId,UserId) " +
                            "values('" + maxsaleid + "','" + EscapeSqlText(maxid) + "','" + CustId + "','" + Amt.ToString() + "',Convert(date,'" + dateTimePickerBilldate.Text + "',103),'" + cbBillType.Text + "','" + EscapeSqlText(txtBankname.Text.Trim()) + "','" + EscapeSqlText(txtcheque.Text.Trim()) + "','" + FYearId + "','" + UserId + "')";
                        objdal.dtTransaction.Rows.Add(purrec);

                    }

                }
                else if ((Convert.ToDouble(txtOpeningBal.Text) > 0) && (Convert.ToDouble(txtCurrentOpenBal.Text) == 0))
                {
                    // The opening balance has been cleared completely. The receipt rows below are
                    // queued only when txtAdvance is 0; otherwise only this update is queued.
                    string upd = "Update NonGSTCustomerOpening set OpeningBal=0 where CustId='" + CustId + "' AND FYearId='" + FYearId + "'";
                    objdal.dtTransaction.Rows.Add(upd);
                    if (Convert.ToDouble(txtAdvance.Text) == 0)
                    {
                        if (Convert.ToDouble(txtCurrentAdvance.Text) > 0)
                        {
                            str = "Update NonGSTCustomerOpening set Advance='" + txtCurrentAdvance.Text + "' where CustId=" + CustId + " AND FYearId='" + FYearId + "'";
                            objdal.dtTransaction.Rows.Add(str);

                        }
                        // The paid amount is split across three rows. Paid 1500 with opening 400
                        // and new advance 100 puts 400 on row 0, 100 on row -1 and 1000 on the
                        // bill.
                        double minus = Convert.ToDouble(txtCurrentAdvance.Text);
                        double openbal = Convert.ToDouble(txtOpeningBal.Text);
                        double currbal = Convert.ToDouble(txtPaidamt.Text) - openbal - minus;
                        purrec = "Insert into SaleReceiptDtlsWithoutGST(SaleRecId,BillNo,Custid,Billpaid,Receptdate,PaymentMode,BankDtls,ChequeDtls,FYearId,UserId) " +
                                     "values('" + maxsaleid + "',0,'" + CustId + "','" + openbal.ToString() + "',Convert(date,'" + dateTimePickerBilldate.Text + "',103),'" + cbBillType.Text + "','" + EscapeSqlText(txtBankname.Text.Trim()) + "','" + EscapeSqlText(txtcheque.Text.Trim()) + "','" + FYearId + "','" + UserId + "')";
                        objdal.dtTransaction.Rows.Add(purrec);
                        if (minus > 0)//For Advance
                        {
                            purrec = "Insert into SaleReceiptDtlsWithoutGST(SaleRecId,BillNo,Custid,Billpaid,Receptdate,PaymentMode,BankDtls,ChequeDtls,FYearId,UserId) " +
                                       "values('" + maxsaleid + "',-1,'" + CustId + "','" + (minus).ToString() + "',Convert(date,'" + dateTimePickerBilldate.Text + "',103),'" + cbBillType.Text + "','" + EscapeSqlText(txtBankname.Text.Trim()) + "','" + EscapeSqlText(txtcheque.Text.Trim()) + "','" + FYearId + "','" + UserId + "')";
                            objdal.dtTransaction.Rows.Add(purrec);
                        }
                        purrec = "Insert into SaleReceiptDtlsWithoutGST(SaleRecId,BillNo,Custid,Billpaid,Receptdate,PaymentMode,BankDtls,ChequeDtls,FYearId,UserId) " +
                            "values('" + maxsaleid + "','" + EscapeSqlText(maxid) + "','" + CustId + "','" + currbal.ToString() + "',Convert(date,'" + dateTimePickerBilldate.Text + "',103),'" + cbBillType.Text + "','" + EscapeSqlText(txtBankname.Text.Trim()) + "','" + EscapeSqlText(txtcheque.Text.Trim()) + "','" + FYearId + "','" + UserId + "')";
                        objdal.dtTransaction.Rows.Add(purrec);
                    }
                }
                else if (Convert.ToDouble(txtOpeningBal.Text) == (Convert.ToDouble(txtCurrentOpenBal.Text)))
                {
                    // Opening and current opening are equal and non-zero, because both being zero
                    // is handled by the first branch. The paid amount goes to the bill.
                    purrec = "Insert into SaleReceiptDtlsWithoutGST(SaleRecId,BillNo,Custid,Billpaid,Receptdate,PaymentMode,BankDtls,ChequeDtls,FYearId,UserId) " +
                                 "values('" + maxsaleid + "','" + EscapeSqlText(maxid) + "','" + CustId + "','" + txtPaidamt.Text + "',Convert(date,'" + dateTimePickerBilldate.Text + "',103),'" + cbBillType.Text + "','" + EscapeSqlText(txtBankname.Text.Trim()) + "','" + EscapeSqlText(txtcheque.Text.Trim()) + "','" + FYearId + "','" + UserId + "')";
                    objdal.dtTransaction.Rows.Add(purrec);
                }
                else if ((Convert.ToDouble(txtOpeningBal.Text) > Convert.ToDouble(txtCurrentOpenBal.Text)))
                {
                    // The opening balance was partly reduced. Row 0 gets the reduction, for
                    // example 1000 − 600 gives 400, and the bill row gets the full final amount.
                    string updi = "Update NonGSTCustomerOpening set OpeningBal='" + txtCurrentOpenBal.Text + "' where CustId='" + CustId + "' AND FYearId='" + FYearId + "'";
                    objdal.dtTransaction.Rows.Add(updi);
                    purrec = "Insert into SaleReceiptDtlsWithoutGST(SaleRecId,BillNo,Custid,Billpaid,Receptdate,PaymentMode,BankDtls,ChequeDtls,FYearId,UserId) " +
                               "values('" + maxsaleid + "',0,'" + CustId + "','" + (Convert.ToDouble(txtOpeningBal.Text) - Convert.ToDouble(txtCurrentOpenBal.Text)).ToString() + "',Convert(date,'" + dateTimePickerBilldate.Text + "',103),'" + cbBillType.Text + "','" + EscapeSqlText(txtBankname.Text.Trim()) + "','" + EscapeSqlText(txtcheque.Text.Trim()) + "','" + FYearId + "','" + UserId + "')";
                    objdal.dtTransaction.Rows.Add(purrec);
                    purrec = "Insert into SaleReceiptDtlsWithoutGST(SaleRecId,BillNo,Custid,Billpaid,Receptdate,PaymentMode,BankDtls,ChequeDtls,FYearId,UserId) " +
                       "values('" + maxsaleid + "','" + EscapeSqlText(maxid) + "','" + CustId + "','" + lblFinalamt.Text + "',Convert(date,'" + dateTimePickerBilldate.Text + "',103),'" + cbBillType.Text + "','" + EscapeSqlText(txtBankname.Text.Trim()) + "','" + EscapeSqlText(txtcheque.Text.Trim()) + "','" + FYearId + "','" + UserId + "')";
                    objdal.dtTransaction.Rows.Add(purrec);

                }

                #endregion
                // Rebuilds the list of every non-null item name in the grid, so the duplicate
                // check below counts occurrences across all rows.
                dtForLinq.Clear();
                foreach (DataGridViewRow dr in dataGridViewBillGeneration.Rows)
                {
                    if (dr.Cells["ItemName"].Value != null)
                    {
                        dtForLinq.Rows.Add(new object[] { dr.Cells["ItemName"].Value });
                    }
                }
                // Second pass over the grid. A row missing any of item, qty, price, total or final
                // amount is skipped without a message. Every other row is validated and its detail
                // insert is queued.
                foreach (DataGridViewRow dr in dataGridViewBillGeneration.Rows)
                {
                    String Itemname, Unit, HSN = "";
                    int cnt = 0;
                    double qty, Price, total, discount, FinalAmt, UnitQtys;
                    string field1value = "", field2value = "", field3value = "", field4value = "", field5value = "", field6value = "", cellDisPercent;
                    if (dr.Cells["ItemName"].Value != null && dr.Cells["Qty"].Value != null && dr.Cells["Price"].Value != null && dr.Cells["Total"].Value != null && dr.Cells["FinalAmt"].Value != null)
                    {
                        Itemname = dr.Cells["ItemName"].Value.ToString();

                        // Duplicates are checked only when the config value is exactly "False".
                        // The count includes the row itself, so more than 1 means a repeat.
                        if (objCU.getvalue("Select SaleProductDuplicate from BillConfigWithoutGST where FyearID='" + FYearId + "'") == "False")
                        {
                            foreach (DataRow drrows in dtForLinq.Rows)
                            {
                                if (drrows["ItemName"].ToString() == Itemname)
                                {
                                    cnt++;
                                }
                            }
                            if (cnt > 1)
                            {
                                dr.Selected = true; MessageBox.Show("Some product already exists. Delete this record"); return;
                            }
                        }

                        if (dr.Cells["HSNcode"].Value != null)
                        {
                            HSN = dr.Cells["HSNcode"].Value.ToString();
                        }
                        else
                        { HSN = ""; }

                        // A quantity of 0 aborts the save. The check covers only zero.
                        qty = Convert.ToDouble(dr.Cells["Qty"].Value);
                        if (qty == 0)
                        {
                            dr.Selected = true; MessageBox.Show("Product  :" + Itemname + "'s   Qty should be greater than zero. Otherwise delete this record"); return;
                        }
                        // A null UnitQty cell converts to 0 rather than throwing.
                        UnitQtys = Convert.ToDouble(dr.Cells["UnitQty"].Value);
                        if (dr.Cells["unit"].Value != null)
                        {
                            Unit = dr.Cells["unit"].Value.ToString();
                        }
                        else
                        { Unit = ""; }
                        Price = Convert.ToDouble(dr.Cells["Price"].Value);
                        Price = Convert.ToDouble(dr.Cells["Price"].Value);
                        if (Price == 0)
                        {
                            dr.Selected = true; MessageBox.Show("Product  :" + Itemname + "'s   Price should be greater than zero. Otherwise delete this record"); return;
                        }
                        total = Convert.ToDouble(dr.Cells["Total"].Value);
                        // A missing line discount percent is stored as "0".
                        if (dr.Cells["CellDisPercent"].Value != null)
                        {
                            cellDisPercent = dr.Cells["CellDisPercent"].Value.ToString();
                        }
                        else
                        {
                            cellDisPercent = "0";
                        }

                        #region DiscountValidations
                        // When MinDis and MaxDis are both 0, the check is off. Otherwise a
                        // non-zero discount must fall inside the inclusive range: with min 2 and
                        // max 10, 12 is rejected and 0 is always accepted.
                        var MinDis = Convert.ToDouble(dr.Cells["MinDis"].Value);
                        var MaxDis = Convert.ToDouble(dr.Cells["MaxDis"].Value);
                        if (MinDis != 0 || MaxDis != 0)
                        {
                            if (Convert.ToDouble(cellDisPercent) != 0)
                            {
                                if (!(Convert.ToDouble(cellDisPercent) >= MinDis && Convert.ToDouble(cellDisPercent) <= MaxDis))
                                {
                                    dr.Selected = true; MessageBox.Show("Please enter discount of '" + Itemname + "' between min='" + MinDis.ToString() + "' and max='" + MaxDis.ToString() + "'"); return;
                                }
                            }

                        }
                        // The price range applies only when both bounds are non-zero. With min 100
                        // and max 150, a price of 160 is rejected.
                        var MinPrice = Convert.ToDouble(dr.Cells["MinPrice"].Value);
                        var MaxPrice = Convert.ToDouble(dr.Cells["MaxPrice"].Value);
                        if (Price != 0 && MinPrice != 0 && MaxPrice != 0)
                        {
                            if (!(Convert.ToDouble(Price) >= MinPrice && Convert.ToDouble(Price) <= MaxPrice))
                            {
                                dr.Selected = true; MessageBox.Show("Please enter Rate of '" + Itemname + "' between min='" + MinPrice.ToString() + "' and max='" + MaxPrice.ToString() + "'"); return;
                            }
                        }
                        #endregion


                        if (dr.Cells["Discount"].Value != null)
                        {
                            discount = Convert.ToDouble(dr.Cells["Discount"].Value);
                        }
                        else { discount = 0; }
                        FinalAmt = Convert.ToDouble(dr.Cells["FinalAmt"].Value);
                        // Each FieldNLabel names a grid column. An empty label leaves that field's
                        // value as "".
                        if (Field1Label != string.Empty)
                        {
                            field1value = Convert.ToString((dr.Cells[Field1Label].Value));
                        }
                        if (Field2Label != string.Empty)
                        {
                            field2value = Convert.ToString((dr.Cells[Field2Label].Value));
                        }
                        if (Field3Label != string.Empty)
                        {
                            field3value = Convert.ToString((dr.Cells[Field3Label].Value));
                        }
                        if (Field4Label != string.Empty)
                        {
                            field4value = Convert.ToString((dr.Cells[Field4Label].Value));
                        }
                        if (Field5Label != string.Empty)
                        {
                            field5value = Convert.ToString((dr.Cells[Field5Label].Value));
                        }
                        if (Field6Label != string.Empty)
                        {
                            field6value = Convert.ToString((dr.Cells[Field6Label].Value));
                        }
                        // The detail rows use billno, which was set from the bill number box
                        // earlier, so they share the header's BillNo.
                        str = "Insert into BillDtlsWithoutGST (BillNo,Itemname,qty,UOM,PricePerUnit,total,discount,HSN,TotalAmt,DiscountSlab,FYearId,UserId,Field1Value,Field2Value,Field3Value,Field4Value,Field5Value,Field6Value,UnitQty)"
                                   + " values('" + EscapeSqlText(billno) + "',N'" + EscapeSqlText(Itemname) + "','" + qty.ToString() + "',N'" + EscapeSqlText(Unit) + "','" + Price.ToString() + "','" + total.ToString() + "','" +
                                     discount.ToString() + "',N'" + EscapeSqlText(HSN) + "','" + FinalAmt.ToString() + "','" + EscapeSqlText(cellDisPercent) + "','" + FYearId + "','" + UserId + "',N'" + EscapeSqlText(field1value) + "',N'" + EscapeSqlText(field2value) + "',N'" + EscapeSqlText(field3value) + "',N'" + EscapeSqlText(field4value) + "',N'" + EscapeSqlText(field5value) + "',N'" + EscapeSqlText(field6value) + "','" + UnitQtys + "')";
                        // The product lookup runs now, before the insert is queued, and only its
                        // row count is used below.
                        dt = objdal.GetDataTable("SELECT * FROM ProductDtls WHERE ItemName=N'" + EscapeSqlText(Itemname) + "' and Flag='A'");
                        objdal.dtTransaction.Rows.Add(str);
                        // The line's price is passed as purchase rate, sale price and MRP, with
                        // Gst 0, and the line's discount percent becomes MaxDiscount.
                        ProductDetailsUpsertHelper.QueueMetadataUpsert(
                            objdal,
                            new ProductDetailsUpsertInfo
                            {
                                ItemName = Itemname,
                                Hsn = HSN,
                                Gst = 0,
                                Uom = Unit,
                                PurchaseRate = Price,
                                SalePrice = Price,
                                Mrp = Price,
                                Field1Value = field1value,
                                Field2Value = field2value,
                                Field3Value = field3value,
                                Field4Value = field4value,
                                Field5Value = field5value,
                                Field6Value = field6value,
                                MaxDiscount = NumericCompatibilityHelper.ToDouble(cellDisPercent),
                                FYearId = FYearId,
                                UserId = UserId
                            });

                        if (dt.Rows.Count > 0)
                        {
                            objCU.getvalue("select ReduceStockValue from BillConfigWithoutGST where FYearId='" + FYearId + "'");
                        }
                    }

                }
                // Later holds the bill id predicted for voucher and estimation links.
                int Xval = 0;

                #region CashDayBook
                // Day-book entries depend on the bill type and use today's date, not the bill
                // date. For cash, the final amount is debited to sub-account 151.
                if (cbBillType.Text == "CASH")
                {
                    str =
                            "Insert into DayBook(Custid,SubId,AccType,Amount,Paymode,Remark,EntryType,TransDt,FYearID,UserID,SaleRecId)" +
                            "values(" + CustId + ",'151','Debit','" + lblFinalamt.Text.Trim() + "','By Cash',"
                            + "'By NonGST Bill Generation','NonGSTBill',Convert(date,'"
                            + System.DateTime.Now.ToString("dd/MM/yyyy", System.Globalization.CultureInfo.InvariantCulture) + "',103),'" + FYearId + "','" + UserId + "','" + maxsaleid + "')";

                    objdal.dtTransaction.Rows.Add(str);
                    // The paid amount is credited to sub-accounts 143 and 151. Cash bills were
                    // forced to paid = final earlier, so this runs whenever the final amount is
                    // positive.
                    if (Convert.ToDouble(txtPaidamt.Text.Trim()) > 0)
                    {
                        str =
                                "Insert into DayBook(Custid,SubId,AccType,Amount,Paymode,Remark,EntryType,TransDt,FYearID,UserID,SaleRecId)" +
                                "values(" + CustId + ",'143','Credit','" + txtPaidamt.Text.Trim() + "','By Cash',"
                                + "'By NonGST Bill Generation','NonGSTBill',Convert(date,'"
                                + System.DateTime.Now.ToString("dd/MM/yyyy", System.Globalization.CultureInfo.InvariantCulture) + "',103),'" + FYearId + "','" + UserId + "' ,'" + maxsaleid + "')";

                        objdal.dtTransaction.Rows.Add(str);
                        str =
                                "Insert into DayBook(Custid,SubId,AccType,Amount,Paymode,Remark,EntryType,TransDt,FYearID,UserID,SaleRecId)" +
                                "values(" + CustId + ",'151','Credit','" + txtPaidamt.Text.Trim() + "','By Cash',"
                                + "'By NonGST Bill Generation','NonGSTBill',Convert(date,'"
                                + System.DateTime.Now.ToString("dd/MM/yyyy", System.Globalization.CultureInfo.InvariantCulture) + "',103),'" + FYearId + "','" + UserId + "','" + maxsaleid + "')";

                        objdal.dtTransaction.Rows.Add(str);
                    }
                    #endregion

                }
                else if (cbBillType.Text == "CREDIT")
                {
                    // A credit bill gets only the debit of the final amount, with no credit
                    // entries.
                    str =
                            "Insert into DayBook(Custid,SubId,AccType,Amount,Paymode,Remark,EntryType,TransDt,FYearID,UserID,SaleRecId)" +
                            "values(" + CustId + ",'151','Debit','" + lblFinalamt.Text.Trim() + "','By Credit',"
                            + "'By NonGST Bill Generation','NonGSTBill',Convert(date,'"
                            + System.DateTime.Now.ToString("dd/MM/yyyy", System.Globalization.CultureInfo.InvariantCulture) + "',103),'" + FYearId + "','" + UserId + "','" + maxsaleid + "')";

                    objdal.dtTransaction.Rows.Add(str);
                }
                else if (cbBillType.Text == "CHEQUE" && ddlan.SelectedIndex > -1 && txtcheque.Text.Trim() != string.Empty)
                {

                    // A cheque entry needs a selected ddlan item and cheque text, and it carries
                    // bank and cheque details.
                    str =
                            "Insert into DayBook(Custid,SubId,AccType,Amount,Paymode,Remark,BankDtls,ChequeDtls,EntryType,TransDt,FYearID,UserID,SaleRecId)" +
                            "values(" + CustId + ",'151','Debit','" + lblFinalamt.Text.Trim() + "','By Cheque',"
                            + "'By NonGST Bill Generation','" + EscapeSqlText(txtBankname.Text) + "','" + EscapeSqlText(txtcheque.Text) + "','NonGSTBill',Convert(date,'"
                            + System.DateTime.Now.ToString("dd/MM/yyyy", System.Globalization.CultureInfo.InvariantCulture) + "',103),'" + FYearId + "','" + UserId + "','" + maxsaleid + "')";

                    objdal.dtTransaction.Rows.Add(str);
                    if (Convert.ToDouble(txtPaidamt.Text.Trim()) > 0)
                    {
                        str =
                                "Insert into DayBook(Custid,SubId,AccType,Amount,Paymode,Remark,BankDtls,ChequeDtls,EntryType,TransDt,FYearID,UserID,SaleRecId)" +
                                "values(" + CustId + ",'151','Credit','" + txtPaidamt.Text.Trim() + "','By Cheque',"
                                + "'By NonGST Bill Generation','" + EscapeSqlText(txtBankname.Text) + "','" + EscapeSqlText(txtcheque.Text) + "','NonGSTBill',Convert(date,'"
                                + System.DateTime.Now.ToString("dd/MM/yyyy", System.Globalization.CultureInfo.InvariantCulture) + "',103),'" + FYearId + "','" + UserId + "','" + maxsaleid + "')";

                        objdal.dtTransaction.Rows.Add(str);
                        // The second credit goes to the sub-account chosen in ddlan, with Flag
                        // 'P'.
                        str =
                                "Insert into DayBook(Custid,SubId,AccType,Amount,Paymode,Remark,BankDtls,ChequeDtls,EntryType,Flag,TransDt,FYearID,UserID,SaleRecId)" +
                                "values(" + CustId + ",'" + ddlan.SelectedValue?.ToString() + "','Credit','" + txtPaidamt.Text.Trim() + "','By Cheque',"
                                 + "'By NonGST Bill Generation','" + EscapeSqlText(txtBankname.Text) + "','" + EscapeSqlText(txtcheque.Text) + "','NonGSTBill','P',Convert(date,'"
                                + System.DateTime.Now.ToString("dd/MM/yyyy", System.Globalization.CultureInfo.InvariantCulture) + "',103),'" + FYearId + "','" + UserId + "','" + maxsaleid + "')";

                        objdal.dtTransaction.Rows.Add(str);

                    }
                }

                #region BankDaybook
                else if (cbBillType.Text == "BANK" && ddlan.SelectedIndex > -1)
                {
                    // Same as the cheque case but without cheque details or the 'P' flag. It needs
                    // a selected ddlan item.
                    str =
                            "Insert into DayBook(Custid,SubId,AccType,Amount,Paymode,Remark,BankDtls,EntryType,TransDt,FYearID,UserID,SaleRecId)" +
                            "values(" + CustId + ",'151','Debit','" + lblFinalamt.Text.Trim() + "','By Bank',"
                            + "'By NonGST Bill Generation','" + EscapeSqlText(txtBankname.Text) + "','NonGSTBill',Convert(date,'"
                            + System.DateTime.Now.ToString("dd/MM/yyyy", System.Globalization.CultureInfo.InvariantCulture) + "',103),'" + FYearId + "','" + UserId + "','" + maxsaleid + "')";

                    objdal.dtTransaction.Rows.Add(str);
                    if (Convert.ToDouble(txtPaidamt.Text.Trim()) > 0)
                    {
                        str =
                                "Insert into DayBook(Custid,SubId,AccType,Amount,Paymode,Remark,BankDtls,EntryType,TransDt,FYearID,UserID,SaleRecId)" +
                                "values(" + CustId + ",'151','Credit','" + txtPaidamt.Text.Trim() + "','By Bank',"
                                + "'By NonGST Bill Generation','" + EscapeSqlText(txtBankname.Text) + "','NonGSTBill',Convert(date,'"
                                + System.DateTime.Now.ToString("dd/MM/yyyy", System.Globalization.CultureInfo.InvariantCulture) + "',103),'" + FYearId + "','" + UserId + "','" + maxsaleid + "')";

                        objdal.dtTransaction.Rows.Add(str);
                        str =
                                "Insert into DayBook(Custid,SubId,AccType,Amount,Paymode,Remark,BankDtls,EntryType,TransDt,FYearID,UserID,SaleRecId)" +
                                "values(" + CustId + ",'" + ddlan.SelectedValue?.ToString() + "','Credit','" + txtPaidamt.Text.Trim() + "','By Bank',"
                               + "'By NonGST Bill Generation','" + EscapeSqlText(txtBankname.Text) + "','NonGSTBill',Convert(date,'"
                               + System.DateTime.Now.ToString("dd/MM/yyyy", System.Globalization.CultureInfo.InvariantCulture) + "',103),'" + FYearId + "','" + UserId + "','" + maxsaleid + "')";

                        objdal.dtTransaction.Rows.Add(str);
                    }
                }


                #endregion

                else
                {
                    // Any other bill type, or a cheque or bank bill without its selection, aborts
                    // here with the whole batch unexecuted.
                    MessageBox.Show("Please fill all manadatory fields..");
                    return;
                }

                #region AdvanceParticulars Add
                // Looks for an advance row (BillNo -1) whose Billpaid text equals the advance box
                // text. If the advance is now used up, with a current advance of 0, that row is
                // relinked to this bill's number.
                query = "select * from SaleReceiptDtlsWithoutGST where Billpaid='" + txtAdvance.Text + "' and BillNo='-1' and Custid='" + CustId + "' and FYearId='" + FYearId + "' ";
                DataTable dtt = objdal.GetDataTable(query);
                if (dtt.Rows.Count > 0)
                {
                    sid = dtt.Rows[0]["Rid"].ToString();
                    salerecid = dtt.Rows[0]["SaleRecId"].ToString();
                    if (Convert.ToDouble(txtCurrentAdvance.Text) == 0)
                    {
                        str = "update SaleReceiptDtlsWithoutGST SET BillNo='" + EscapeSqlText(cmbBillno.Text) + "' where Rid='" + sid + "' and SaleRecId='" + salerecid + "' AND flag='A' and FYearId='" + FYearId + "'";
                        objdal.dtTransaction.Rows.Add(str);
                    }
                }
                #endregion
                // The linked bill id is predicted as the highest Billid across all years + 1, read
                // before the batch inserts the header. VoucherList loses its first character
                // before it is used as the IN list.
                if (VoucherFlag == "True")
                {
                    var billid = objCU.getvalue(" select MAX(Billid) as Billid from BillWithoutGST"); if (billid == string.Empty) { billid = "0"; }
                    Xval = Convert.ToInt32(billid) + 1; billid = Xval.ToString();
                    VoucherList = VoucherList.Substring(1);
                    str = "update Voucher set billid='" + billid + "',BillNo='" + EscapeSqlText(cmbBillno.Text) + "' where VoucherNo IN(" + VoucherList + ") AND Flag='A' and VoucherType='Invoice'";
                    objdal.dtTransaction.Rows.Add(str);
                }
                // Same prediction for estimations, which are also tagged with BillType 'NONGST'.
                if (EstimationFlag == "True")
                {
                    var billid = objCU.getvalue(" select MAX(Billid) as Billid from BillWithoutGST"); if (billid == string.Empty) { billid = "0"; }
                    Xval = Convert.ToInt32(billid) + 1; billid = Xval.ToString();
                    str = "update Estimation set billid='" + billid + "',BillNo='" + EscapeSqlText(cmbBillno.Text) + "',BillType='NONGST' where QuoId IN(" + EstimationNo + ") AND Flag='A'";
                    objdal.dtTransaction.Rows.Add(str);
                }
                // Receives every item name in the grid and runs before the batch executes.
                StockReconciliationHelper.EnsureBaselineForProducts(
                    objdal,
                    FYearId,
                    StockReconciliationHelper.GetGridItemNames(dataGridViewBillGeneration, "ItemName"));
                // Runs every queued statement together. A result above 0 counts as success, and
                // everything below it runs only after that.
                if (objdal.InsertUpdateDeleteData(objdal.dtTransaction) > 0)
                {
                    // Runs after the batch has been saved, for this customer and year.
                    CustomerBalanceHelper.NormalizeCustomerBalanceAfterEntry(objdal, CustId, FYearId, true);
                    StockReconciliationHelper.NormalizeBillAfterEntry(objdal, cmbBillno.Text, FYearId, true);
                    // False means the generate path: the bill is printed, and the save buttons are
                    // hidden while the copy and share buttons are shown.
                    if (btnSaveOnlyCliked == false)
                    {
                        PrintShowBill();
                        btnDuplicate.Visible = true;
                        btnRecord.Visible = true;
                        btnTransporter.Visible = true;
                        btnTriplicate.Visible = true;
                        btnWhatsapp.Visible = true;
                        btnGenerateBill.Visible = false;
                        btnSaveOnly.Visible = false;

                        #region SMSForPaidAmount
                        // An SMS is sent only when an active config row exists for form 'Bill'.
                        // The text combines the configured phrases with name, final amount, paid
                        // amount and pending amount.
                        DataTable smsDt = objdal.GetDataTable(" select * from SMSConfig where FormName='Bill' and IsActive!='DEACTIVATE'");
                        if (smsDt.Rows.Count > 0)
                        {
                            string apikey = smsDt.Rows[0]["ApiKey"].ToString();
                            string mobile = cont;
                            string message = (smsDt.Rows[0]["Respect"].ToString() + " "
                                + cbCustName.Text + " "
                                + smsDt.Rows[0]["BeforeTotalBill"].ToString() + " "
                                + lblFinalamt.Text + " "
                                + smsDt.Rows[0]["BeforeTotalPaid"].ToString() + " "
                                + txtPaidamt.Text + " "
                                + smsDt.Rows[0]["BeforeTotalPending"].ToString() + " "
                                + lblPendingAmt.Text + " "
                                + smsDt.Rows[0]["Greeting"].ToString());
                            string senderid = smsDt.Rows[0]["SenderId"].ToString();

                            // Only the message text is URL-escaped. The key, sender id and number
                            // are inserted as they are stored.
                            System.Net.WebRequest request = System.Net.WebRequest.Create("http://sms-gateway.example/api/mt/SendSMS?APIKey=" + apikey + "&senderid=" + senderid + "&channel=2&DCS=0&flashsms=0&number=" + mobile + "&text=" + Uri.EscapeDataString(message) + "&route=11");

                            System.Net.WebResponse response;
                            try
                            {
                                // The response body is not read. A completed request sets IsMsg
                                // true, and any error sets it false. The saved bill is not
                                // affected either way.
                                response = request.GetResponse();
                                using (StreamReader sr = new StreamReader(response.GetResponseStream()))
                                {
                                }
                                IsMsg = true;
                            }
                            catch (System.Exception ex)
                            {
                                MessageBox.Show("Check sms api.");
                                IsMsg = false;
                            }

                        }
                        #endregion
                    }
                    else
                    {
                        // Save-only path: the flag is reset, so the next generate call goes to the
                        // print branch.
                        MessageBox.Show("Bill saved successfully.");
                        btnSaveOnlyCliked = false;
                        btnSaveOnly.Visible = false;
                        btnDuplicate.Visible = true;
                        btnRecord.Visible = true;
                        btnTransporter.Visible = true;
                        btnTriplicate.Visible = true;
                        btnWhatsapp.Visible = true;
                        btnGenerateBill.Visible = false;
                    }

                    // Runs after either path once the batch has succeeded.
                    if (WhatsAppReminderService.IsInvoicePromptEnabled())
                    {
                        OfferWhatsAppInvoiceShareAfterSave();
                    }
                }

                else
                {
                    // Shows the data layer's last error text when there is one, or a generic
                    // message otherwise.
                    MessageBox.Show(string.IsNullOrWhiteSpace(objdal.LastTransactionErrorMessage)
                        ? "Invoice save failed. Please check diagnostics and try again."
                        : "Invoice save failed: " + objdal.LastTransactionErrorMessage);
                }

                #endregion
            }
            catch (Exception err)
            {
                // Any exception, such as FormatException from a non-numeric box, ends up here. If
                // it happens before the batch runs, nothing queued is written, but an immediate
                // customer insert or reseed stays in place.
                MessageBox.Show(err.Message.ToString());
            }
        }
    }
}
