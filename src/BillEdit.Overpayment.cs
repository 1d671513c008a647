/*
 * Applies a positive amount from the bill editor against the customer's other balances for the
 * current financial year and queues the matching SQL. It reads two figures: the summed dues of the
 * customer's other active bills and the customer's opening balance. Whether each is zero or
 * positive picks a case, and a Yes/No/Cancel dialog asks for confirmation. On Yes, updates to Bill
 * and CustomerOpening and inserts into SaleReceiptDtls are added as SQL text rows to
 * objdal.dtTransaction rather than run here, and every receipt shares one SaleId. No queues
 * nothing for that case, and only Cancel makes the method return false.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DataAccessLayer;

namespace MelraRia
{
    public partial class BillEdit : Form
    {
        /// <summary>
        /// Only a positive argument does anything; zero or a negative value skips every branch and
        /// returns true. The result is the form field CancelDialogClicked, which is set to true
        /// first so that only a Cancel in this call can make it false.
        /// </summary>
        private Boolean maintainOpeningAdvanceOrBillPending(Double PrepaidAmtGreaterThanZeroOrPendingAmtLessThanZeor)
        {
            CancelDialogClicked = true;
            // amount is reduced as portions are applied, so it holds the unspent remainder from
            // here on.
            Double amount = PrepaidAmtGreaterThanZeroOrPendingAmtLessThanZeor;//Parameter
            if (amount > 0)
            {//Prepaid

                // returningAmt is a form field holding the full amount; only the branch with
                // nothing owed elsewhere reads it.
                returningAmt = amount;
                // Every receipt row queued in this call reuses this one SaleId, the next number
                // after the year's highest SaleRecId. It is read before any of the queued inserts
                // run.
                SaleId = objCU.getvalue("select max(SaleRecId)+1 from SaleReceiptDtls where FYearId=" + FYearId);
                // An empty string from the lookup starts the numbering at 1.
                if (SaleId == string.Empty)
                {
                    SaleId = Convert.ToString(1);
                }

                // add previous bill due amount
                string q = "SELECT " + NumericCompatibilityHelper.SqlSum("Billdue")+ " FROM Bill WHERE CustId=" + CustId + " AND FYearId=" + FYearId + " AND flag='A'  AND Billid!='" + BillId + "'";
                // Billduetop is the total still due on the customer's other active bills in this
                // year, with the bill being edited left out by its BillId.
                double Billduetop = Convert.ToDouble(objCU.getvalue(q));

                q = "SELECT  ISNULL(OpeningBal,0) FROM CustomerOpening WHERE CustId=" + CustId + " AND FYearId=" + FYearId + " ";
                // amtLeft is the customer's opening balance for the year. The branches below are
                // chosen by whether this and Billduetop are zero or positive; a negative value in
                // either matches no branch, so nothing is queued and true is returned.
                double amtLeft = Convert.ToDouble(objCU.getvalue(q));


                // Nothing is owed elsewhere, so the whole amount can only go to advance.
                if (Billduetop == 0 && amtLeft == 0)
                {
                    q = "SELECT " + NumericCompatibilityHelper.SqlSum("BillPaid") + " FROM SaleReceiptDtls WHERE BillNo='" + EscapeSqlText(billNo) + "' AND FYearId=" + FYearId + " AND flag='A' AND custid=" + CustId + "";
                    double ReceiptAmt = Convert.ToDouble(objCU.getvalue(q));


                    // Cancel is the default button, so pressing Enter cancels. Comparing
                    // result.ToString() with "Yes" and "No" matches the DialogResult names.
                    result = MessageBox.Show("Are you sure you want to add Rs." + returningAmt + " in Advace?", "Close", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button3);
                    if (result.ToString() == "Yes")
                    {
                        // Advance credit is recorded twice: once in the CustomerOpening.Advance
                        // total and once as a receipt row whose Billno '-1' marks it as advance,
                        // the same marker every branch uses.
                        str = "Update CustomerOpening set Advance=Advance+'" + returningAmt + "' where CustId='" + CustId + "' AND FYearId=" + FYearId + "";
                        this.objdal.dtTransaction.Rows.Add(str);

                        // Payment mode, bank name and cheque text come from the form's controls
                        // through EscapeSqlText, and the receipt date comes from
                        // objCU.todaysDate().
                        str = "Insert into SaleReceiptDtls(SaleRecId,Billno,CustId,BillPaid,Receptdate,PaymentMode,BankDtls,ChequeDtls,FYearId,UserId) values('" + SaleId + "','-1','" + CustId + "','" + returningAmt + "','" + objCU.todaysDate() + "','" + EscapeSqlText(cbBillType.Text) + "','" + EscapeSqlText(txtBankname.Text.Trim()) + "','" + EscapeSqlText(txtcheque.Text.Trim()) + "','" + FYearId + "','" + UserId + "')";
                        this.objdal.dtTransaction.Rows.Add(str);
                    }
                    else if (result.ToString() == "No")
                    {

                    }
                    else
                    {
                        // Cancel returns false before this branch has queued anything.
                        CancelDialogClicked = false;
                        return CancelDialogClicked;
                    }
                }
                else if (Billduetop == 0 && amtLeft > 0)
                {
                    // Only the opening balance is owed: the amount pays it first, and any
                    // remainder becomes advance.
                    double returningAmt1;
                    double returningAmt2;

                    // Example: amount 500 against opening 300 gives returningAmt1 300,
                    // returningAmt2 200 and amtLeft 0. Amount 200 against opening 300 gives
                    // returningAmt1 200, returningAmt2 0 and amtLeft 100. An exact match also
                    // lands here and leaves amount at 0.
                    if (amount >= amtLeft)
                    {
                        returningAmt1 = amtLeft;
                        amount = amount - amtLeft;
                        returningAmt2 = amount;
                        amtLeft = 0;
                    }
                    else
                    {
                        returningAmt1 = amount;
                        amtLeft = amtLeft - amount;
                        amount = 0;
                        returningAmt2 = 0;
                    }

                    // The prompt shows the split before anything is queued; No leaves both
                    // balances untouched.
                    result2 = MessageBox.Show("Are you sure you want to add Rs." + returningAmt2 + " in Advace and subtract Rs. " + returningAmt1 + " from Opening Balance ?", "Close", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button3);
                    if (result2.ToString() == "Yes")
                    {
                        // When amount is above zero, the opening balance was fully covered, so it is
                        // zeroed outright. Otherwise the reduced amtLeft is written back.
                        if (amount > 0)
                        {
                            string q1 = "Update CustomerOpening set OpeningBal=0 where CustId='" + CustId + "' AND FYearId='" + FYearId + "'";
                            this.objdal.dtTransaction.Rows.Add(q1);
                            str = "Update CustomerOpening set Advance=Advance+'" + amount + "' where CustId='" + CustId + "' AND FYearId=" + FYearId + "";
                            this.objdal.dtTransaction.Rows.Add(str);

                            // This '-1' receipt carries only the surplus; the opening portion gets
                            // its own receipt below.
                            str = "Insert into SaleReceiptDtls(SaleRecId,Billno,CustId,BillPaid,Receptdate,PaymentMode,BankDtls,ChequeDtls,FYearId,UserId) values('" + SaleId + "','-1','" + CustId + "','" + amount + "','" + objCU.todaysDate() + "','" + EscapeSqlText(cbBillType.Text) + "','" + EscapeSqlText(txtBankname.Text.Trim()) + "','" + EscapeSqlText(txtcheque.Text.Trim()) + "','" + FYearId + "','" + UserId + "')";
                            this.objdal.dtTransaction.Rows.Add(str);
                        }
                        else
                        {
                            // An amount exactly equal to the opening balance also reaches this
                            // branch, with amtLeft already 0, so the balance is written as 0.
                            string q1 = "Update CustomerOpening set OpeningBal='" + amtLeft + "' where CustId='" + CustId + "' AND FYearId='" + FYearId + "'";
                            this.objdal.dtTransaction.Rows.Add(q1);
                        }

                        // The opening-balance portion is receipted with Billno '0', kept apart
                        // from the '-1' advance marker.
                        if (returningAmt1 > 0)
                        {
                            str = "Insert into SaleReceiptDtls(SaleRecId,Billno,CustId,BillPaid,Receptdate,PaymentMode,BankDtls,ChequeDtls,FYearId,UserId) values('" + SaleId + "','0','" + CustId + "','" + returningAmt1 + "','" + objCU.todaysDate() + "','" + EscapeSqlText(cbBillType.Text) + "','" + EscapeSqlText(txtBankname.Text.Trim()) + "','" + EscapeSqlText(txtcheque.Text.Trim()) + "','" + FYearId + "','" + UserId + "')";
                            this.objdal.dtTransaction.Rows.Add(str);
                        }
                    }
                    else if (result2.ToString() == "No")
                    {

                    }
                    else
                    {
                        CancelDialogClicked = false;
                        return CancelDialogClicked;
                    }

                }
                else
                {


                    // Other bills are owed. returningAmt1 is the part applied to them and
                    // returningAmt2 the part sent to advance.
                    double returningAmt1 = 0;
                    double returningAmt2;
                    // Only other bills are owed, and there is no opening balance.
                    if (Billduetop > 0 && amtLeft == 0)
                    {
                        // When the amount covers all dues, Billduetop keeps the full total for the
                        // distribution loop and the surplus becomes advance. Otherwise Billduetop
                        // is cut down to the amount, so the loop stops paying once that much is
                        // spent. Example: amount 250 against dues of 400 sets Billduetop to 250
                        // and amount to 0.
                        if (amount >= Billduetop)
                        {
                            returningAmt1 = Billduetop;
                            amount = amount - Billduetop;
                            returningAmt2 = amount;
                        }
                        else
                        {
                            returningAmt1 = amount;
                            Billduetop = amount;
                            amount = 0;
                            returningAmt2 = 0;
                        }

                        result2 = MessageBox.Show("Are you sure you want to add Rs." + returningAmt2 + " in Advace and subtract Rs. " + returningAmt1 + " from Other Bills ?", "Close", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button3);
                        if (result2.ToString() == "Yes")
                        {
                            // amount above zero means a surplus remains after every other bill is
                            // cleared. Advance is credited first, then the loop settles each bill
                            // in full.
                            if (amount > 0)
                            {
                                str = "Update CustomerOpening set Advance=Advance+'" + amount + "' where CustId='" + CustId + "' AND FYearId=" + FYearId + "";
                                this.objdal.dtTransaction.Rows.Add(str);

                                str = "Insert into SaleReceiptDtls(SaleRecId,Billno,CustId,BillPaid,Receptdate,PaymentMode,BankDtls,ChequeDtls,FYearId,UserId) values('" + SaleId + "','-1','" + CustId + "','" + amount + "','" + objCU.todaysDate() + "','" + EscapeSqlText(cbBillType.Text) + "','" + EscapeSqlText(txtBankname.Text.Trim()) + "','" + EscapeSqlText(txtcheque.Text.Trim()) + "','" + FYearId + "','" + UserId + "')";
                                this.objdal.dtTransaction.Rows.Add(str);

                                // Bills are re-read from the database now, not from the queued
                                // statements, and the query has no ORDER BY. The payment is
                                // therefore spread across bills in whatever order the query
                                // returns them.
                                foreach (System.Data.DataRow dr in objdal.GetDataTable("select * from Bill where CustId='" + CustId + "' and BillDue>0 and flag='A' AND Billid!=" + BillId + " AND FYearId=" + FYearId + "").Rows)
                                {
                                    double updateBill = 0;
                                    // Billduetop is the unspent part of the payment; once it
                                    // reaches 0, the remaining rows are skipped.
                                    if (Billduetop > 0)
                                    {
                                        // A bill whose due fits in the remainder is paid in full.
                                        // Example: a remainder of 250 over dues of 100 then 300
                                        // pays the first bill 100, leaving 150. The second bill
                                        // then gets 150 and still owes 150.
                                        if (Billduetop >= Convert.ToDouble(dr["BillDue"]))
                                        {
                                            Billduetop = Billduetop - Convert.ToDouble(dr["BillDue"]);

                                            str = "update Bill set BillPaid=BillPaid+" + Convert.ToDouble(dr["BillDue"]) + ",BillDue='0' where Billid=" + dr["Billid"] + " and FYearId='" + FYearId + "'";
                                            this.objdal.dtTransaction.Rows.Add(str);

                                            // Each bill that is paid gets its own receipt row
                                            // under the shared SaleId, with that bill's Billno and
                                            // the amount applied to it.
                                            str = "Insert into SaleReceiptDtls(SaleRecId,Billno,CustId,BillPaid,Receptdate,PaymentMode,BankDtls,ChequeDtls,FYearId,UserId) values('" + SaleId + "','" + EscapeSqlText(Convert.ToString(dr["Billno"])) + "','" + CustId + "','" + dr["BillDue"] + "','" + objCU.todaysDate() + "','" + EscapeSqlText(cbBillType.Text) + "','" + EscapeSqlText(txtBankname.Text.Trim()) + "','" + EscapeSqlText(txtcheque.Text.Trim()) + "','" + FYearId + "','" + UserId + "')";
                                            this.objdal.dtTransaction.Rows.Add(str);
                                        }
                                        else
                                        {
                                            // Partial payment: the bill keeps the difference as
                                            // its due, and the whole remainder is used up, so
                                            // Billduetop drops to 0.
                                            updateBill = Convert.ToDouble(dr["BillDue"]) - Billduetop;
                                            str = "update Bill set BillPaid=BillPaid+" + Billduetop + ",BillDue='" + updateBill + "' where Billid=" + dr["Billid"] + " and FYearId='" + FYearId + "'";
                                            this.objdal.dtTransaction.Rows.Add(str);

                                            str = "Insert into SaleReceiptDtls(SaleRecId,Billno,CustId,BillPaid,Receptdate,PaymentMode,BankDtls,ChequeDtls,FYearId,UserId) values('" + SaleId + "','" + EscapeSqlText(Convert.ToString(dr["Billno"])) + "','" + CustId + "','" + Billduetop + "','" + objCU.todaysDate() + "','" + EscapeSqlText(cbBillType.Text) + "','" + EscapeSqlText(txtBankname.Text.Trim()) + "','" + EscapeSqlText(txtcheque.Text.Trim()) + "','" + FYearId + "','" + UserId + "')";
                                            this.objdal.dtTransaction.Rows.Add(str);

                                            Billduetop = 0;
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // No surplus: the capped Billduetop is spread over the other bills
                                // exactly as above, and nothing goes to advance.
                                foreach (System.Data.DataRow dr in objdal.GetDataTable("select * from Bill where CustId='" + CustId + "' and BillDue>0 and flag='A' AND Billid!=" + BillId + " AND FYearId=" + FYearId + "").Rows)
                                {
                                    double updateBill = 0;
                                    if (Billduetop > 0)
                                    {
                                        if (Billduetop >= Convert.ToDouble(dr["BillDue"]))
                                        {
                                            Billduetop = Billduetop - Convert.ToDouble(dr["BillDue"]);

                                            str = "update Bill set BillPaid=BillPaid+" + Convert.ToDouble(dr["BillDue"]) + ",BillDue='0' where Billid=" + dr["Billid"] + " and FYearId='" + FYearId + "'";
                                            this.objdal.dtTransaction.Rows.Add(str);

                                            str = "Insert into SaleReceiptDtls(SaleRecId,Billno,CustId,BillPaid,Receptdate,PaymentMode,BankDtls,ChequeDtls,FYearId,UserId) values('" + SaleId + "','" + EscapeSqlText(Convert.ToString(dr["Billno"])) + "','" + CustId + "','" + dr["BillDue"] + "','" + objCU.todaysDate() + "','" + EscapeSqlText(cbBillType.Text) + "','" + EscapeSqlText(txtBankname.Text.Trim()) + "','" + EscapeSqlText(txtcheque.Text.Trim()) + "','" + FYearId + "','" + UserId + "')";
                                            this.objdal.dtTransaction.Rows.Add(str);
                                        }
                                        else
                                        {
                                            updateBill = Convert.ToDouble(dr["BillDue"]) - Billduetop;
                                            str = "update Bill set BillPaid=BillPaid+" + Billduetop + ",BillDue='" + updateBill + "' where Billid=" + dr["Billid"] + " and FYearId='" + FYearId + "'";
                                            this.objdal.dtTransaction.Rows.Add(str);

                                            str = "Insert into SaleReceiptDtls(SaleRecId,Billno,CustId,BillPaid,Receptdate,PaymentMode,BankDtls,ChequeDtls,FYearId,UserId) values('" + SaleId + "','" + EscapeSqlText(Convert.ToString(dr["Billno"])) + "','" + CustId + "','" + Billduetop + "','" + objCU.todaysDate() + "','" + EscapeSqlText(cbBillType.Text) + "','" + EscapeSqlText(txtBankname.Text.Trim()) + "','" + EscapeSqlText(txtcheque.Text.Trim()) + "','" + FYearId + "','" + UserId + "')";
                                            this.objdal.dtTransaction.Rows.Add(str);

                                            Billduetop = 0;
                                        }
                                    }
                                }
                            }



                        }
                        else if (result2.ToString() == "No")
                        {

                        }
                        else
                        {
                            CancelDialogClicked = false;
                            return CancelDialogClicked;
                        }

                    }
                    else if (Billduetop > 0 && amtLeft > 0)
                    {

                        // Both the opening balance and other bills are owed. Unlike the other
                        // branches, the prompt shows only the total, and the split is worked out
                        // after Yes.
                        result2 = MessageBox.Show("Are you sure you want to subtract Rs." + amount + " from Opening Balance , from Other Bills and add to Advance ?", "Close", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button3);
                        if (result2.ToString() == "Yes")
                        {
                            double opening = 0;

                            // The opening balance is paid first. opening is the smaller of amount
                            // and amtLeft, and the rest, if any, becomes Billduetop for the other
                            // bills. Example: amount 1000 with opening 300 gives opening 300 and
                            // Billduetop 700. Amount 200 gives opening 200, amtLeft 100 and
                            // Billduetop 0.
                            opening = amount >= amtLeft ? amtLeft : amount;
                            if (amount > amtLeft)
                            {
                                amount = amount - amtLeft;
                                Billduetop = amount;
                            }
                            else
                            {
                                amtLeft = amtLeft - amount;
                                amount = 0;
                                Billduetop = amount;
                            }
                            // A positive amount here means the opening balance was cleared. An
                            // exact match takes the else branch with amtLeft 0, so it is also
                            // written as 0.
                            if (amount > 0)
                            {
                                string q1 = "Update CustomerOpening set OpeningBal=0 where CustId='" + CustId + "' AND FYearId='" + FYearId + "'";
                                this.objdal.dtTransaction.Rows.Add(q1);
                            }
                            else
                            {
                                string q1 = "Update CustomerOpening set OpeningBal='" + amtLeft + "' where CustId='" + CustId + "' AND FYearId='" + FYearId + "'";
                                this.objdal.dtTransaction.Rows.Add(q1);
                            }

                            // The opening-balance receipt uses Billno '0', as in the opening-only
                            // branch.
                            str = "Insert into SaleReceiptDtls(SaleRecId,Billno,CustId,BillPaid,Receptdate,PaymentMode,BankDtls,ChequeDtls,FYearId,UserId) values('" + SaleId + "','0','" + CustId + "','" + opening + "','" + objCU.todaysDate() + "','" + EscapeSqlText(cbBillType.Text) + "','" + EscapeSqlText(txtBankname.Text.Trim()) + "','" + EscapeSqlText(txtcheque.Text.Trim()) + "','" + FYearId + "','" + UserId + "')";
                            this.objdal.dtTransaction.Rows.Add(str);

                            // The same distribution over the other unpaid bills as above. Here
                            // Billduetop is not capped at their total, so whatever the loop leaves
                            // unspent goes to advance below.
                            foreach (System.Data.DataRow dr in objdal.GetDataTable("select * from Bill where CustId='" + CustId + "' and BillDue>0 and flag='A' AND Billid!=" + BillId + " AND FYearId=" + FYearId + "").Rows)
                            {
                                double updateBill = 0;
                                if (Billduetop > 0)
                                {
                                    if (Billduetop >= Convert.ToDouble(dr["BillDue"]))
                                    {
                                        Billduetop = Billduetop - Convert.ToDouble(dr["BillDue"]);

                                        str = "update Bill set BillPaid=BillPaid+" + Convert.ToDouble(dr["BillDue"]) + ",BillDue='0' where Billid=" + dr["Billid"] + " and FYearId='" + FYearId + "'";
                                        this.objdal.dtTransaction.Rows.Add(str);

                                        str = "Insert into SaleReceiptDtls(SaleRecId,Billno,CustId,BillPaid,Receptdate,PaymentMode,BankDtls,ChequeDtls,FYearId,UserId) values('" + SaleId + "','" + EscapeSqlText(Convert.ToString(dr["Billno"])) + "','" + CustId + "','" + dr["BillDue"] + "','" + objCU.todaysDate() + "','" + EscapeSqlText(cbBillType.Text) + "','" + EscapeSqlText(txtBankname.Text.Trim()) + "','" + EscapeSqlText(txtcheque.Text.Trim()) + "','" + FYearId + "','" + UserId + "')";
                                        this.objdal.dtTransaction.Rows.Add(str);
                                    }
                                    else
                                    {
                                        updateBill = Convert.ToDouble(dr["BillDue"]) - Billduetop;
                                        str = "update Bill set BillPaid=BillPaid+" + Billduetop + ",BillDue='" + updateBill + "' where Billid=" + dr["Billid"] + " and FYearId='" + FYearId + "' ";
                                        this.objdal.dtTransaction.Rows.Add(str);

                                        str = "Insert into SaleReceiptDtls(SaleRecId,Billno,CustId,BillPaid,Receptdate,PaymentMode,BankDtls,ChequeDtls,FYearId,UserId) values('" + SaleId + "','" + EscapeSqlText(Convert.ToString(dr["Billno"])) + "','" + CustId + "','" + Billduetop + "','" + objCU.todaysDate() + "','" + EscapeSqlText(cbBillType.Text) + "','" + EscapeSqlText(txtBankname.Text.Trim()) + "','" + EscapeSqlText(txtcheque.Text.Trim()) + "','" + FYearId + "','" + UserId + "')";
                                        this.objdal.dtTransaction.Rows.Add(str);

                                        Billduetop = 0;
                                    }
                                }
                            }
                            // Example: Billduetop 700 over dues of 200 and 400 clears both bills
                            // and leaves 100. That 100 is credited to Advance with a '-1' receipt.
                            if (Billduetop > 0)
                            {
                                str = "Update CustomerOpening set Advance=Advance+'" + Billduetop + "' where CustId='" + CustId + "' AND FYearId=" + FYearId + "";
                                this.objdal.dtTransaction.Rows.Add(str);

                                str = "Insert into SaleReceiptDtls(SaleRecId,Billno,CustId,BillPaid,Receptdate,PaymentMode,BankDtls,ChequeDtls,FYearId,UserId) values('" + SaleId + "','-1','" + CustId + "','" + Billduetop + "','" + objCU.todaysDate() + "','" + EscapeSqlText(cbBillType.Text) + "','" + EscapeSqlText(txtBankname.Text.Trim()) + "','" + EscapeSqlText(txtcheque.Text.Trim()) + "','" + FYearId + "','" + UserId + "')";
                                this.objdal.dtTransaction.Rows.Add(str);
                            }

                        }
                        else if (result2.ToString() == "No")
                        {

                        }
                        else
                        {
                            CancelDialogClicked = false;
                            return CancelDialogClicked;
                        }
                    }
                }
            }
            // Reached after Yes or No, or when no branch applied; CancelDialogClicked is still
            // true here.
            return CancelDialogClicked;
        }
    }
}
