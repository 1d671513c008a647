/*
 * Settles a positive payment amount, entered while editing a purchase, against the store's
 * supplier ledger for the current financial year. The amount goes first to the supplier opening
 * balance, then to the dues on the store's other active purchase bills, and whatever is left is
 * added to the supplier advance. The branch taken depends on whether the opening balance and the
 * other bills' pending total are zero or positive, and each branch asks the user to confirm before
 * queuing anything. Every write is built as an SQL string and appended to objdal.dtTransaction
 * rather than run here, while the lookups run at once, so they see the data before any queued
 * statement. All receipt rows written by one call share one receipt number, and form text placed
 * between quotes goes through EscapeSqlLiteral.
 */
using CrystalDecisions.Windows.Forms;
using EnCryptDecrypt;
using System;
using System.Data;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;
using static CrystalDecisions.Shared.VerticalDirection;

namespace MelraRia
{
    public partial class PurchaseEdit : Form
    {
        /// <summary>
        /// Only a value above zero does anything; zero or a negative value returns without reading
        /// or queuing anything. The method relies on the form's StoreID, FYearId, PPId and UserId
        /// values, on the shared result, str, pid and purrecid fields, and on the objCU and objdal
        /// helpers.
        /// </summary>
        private void maintainOpeningAdvanceOrBillPending(double PrepaidAmtGreaterThanZeroOrPendingAmtLessThanZeor)
        {
            double PrepaidAmt = PrepaidAmtGreaterThanZeroOrPendingAmtLessThanZeor;
            if (PrepaidAmt > 0)
            {
                #region Common Variable
                // Working copy of the amount; each branch lowers it as parts are applied, so after
                // a split it holds only what is left for the advance.
                double prepaidAmt = PrepaidAmt;
                // The next receipt number is the highest PurRecId plus one. Every receipt row
                // inserted below reuses this same number, whether it records the advance, the
                // opening balance part or a payment on a bill.
                string ReceiptId = objCU.getvalue("select max(PurRecId)+1 from PurReceiptDtls ");
                // An empty result means no number was produced, so numbering starts at 1.
                if (ReceiptId == string.Empty)
                {
                    ReceiptId = Convert.ToString(1);
                }
                // Total still due on the store's other active bills this year. The bill being
                // edited is excluded by PPId, so its own due is not counted.
                string sql = "SELECT  ISNULL (SUM(Purdue),0) FROM PurchaseProduct WHERE StoreId=" + StoreID + " AND FYearId=" + FYearId + " AND flag='A'  AND PPId!='" + PPId + "'";
                double BillPending = Convert.ToDouble(objCU.getvalue(sql));
                sql = "SELECT  ISNULL(OpeningBal,0) FROM SupplierOpening WHERE StoreId=" + StoreID + " AND FYearId=" + FYearId + " ";
                double OpeningBalAmt = Convert.ToDouble(objCU.getvalue(sql));
                // Finds the existing advance receipt (PPId -1) whose PurPaid equals the amount
                // shown in txtAdvance. Its Rid and PurRecId are kept in pid and purrecid for the
                // update paths below; when no row matches, both fields keep whatever they held
                // before.
                string query24 = "select * from PurReceiptDtls where PurPaid='" + EscapeSqlLiteral(txtAdvance.Text) + "' and PPId='-1' and StoreId='" + StoreID + "' and FYearId='" + FYearId + "' ";
                DataTable dt24 = objdal.GetDataTable(query24);
                if (dt24.Rows.Count > 0)
                {
                    pid = dt24.Rows[0]["Rid"].ToString();
                    purrecid = dt24.Rows[0]["PurRecId"].ToString();
                }
                #endregion
                // Four cases follow, chosen by whether the pending total and the opening balance
                // are zero or positive. A negative value in either matches none of them, and
                // nothing is queued.
                if (BillPending == 0 && OpeningBalAmt == 0)
                {
                    #region Full ( Add In Advance )

                    sql = "SELECT  ISNULL (SUM(PurPaid),0) FROM PurReceiptDtls WHERE ppid=" + PPId + " AND FYearId=" + FYearId + " AND flag='A'";
                    double PaidAmt = Convert.ToDouble(objCU.getvalue(sql));
                    // The confirmation defaults to No. Nothing is queued unless Yes is chosen, and
                    // comparing result.ToString() with "Yes" matches DialogResult.Yes.
                    result = MessageBox.Show("Are you sure you want to add Rs." + prepaidAmt.ToString() + " in Advace?", "Close", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button2);
                    if (result.ToString() == "Yes")
                    {
                        // With no opening balance and no pending bills, the whole amount goes into
                        // the supplier's advance for this store and year.
                        str = "Update SupplierOpening set Advance=Advance+'" + prepaidAmt.ToString() + "' where StoreID='" + StoreID + "' AND FYearId=" + FYearId;
                        objdal.dtTransaction.Rows.Add(str);
                        if (txtAdvance.Text == string.Empty)
                        {
                            str = "Insert into PurReceiptDtls(PurRecId,PPId,StoreId,PurPaid,Receptdate,PaymentMode,BankDtls,ChequeDtls,FYearId,UserId,ApproveType) values('" + ReceiptId + "','-1','" + StoreID + "','" + prepaidAmt.ToString() + "','" + objCU.todaysDate() + "','" + EscapeSqlLiteral(cbBillType.Text) + "','" + EscapeSqlLiteral(txtBankname.Text.Trim()) + "','" + EscapeSqlLiteral(txtcheque.Text.Trim()) + "','" + FYearId + "','" + UserId + "','Approve')";
                            objdal.dtTransaction.Rows.Add(str);
                        }
                        else
                        {
                            // Rewrites the receipt row found earlier so it holds the old advance
                            // plus this amount. For example, 300 in txtAdvance plus 200 gives a
                            // PurPaid of 500.
                            double S = prepaidAmt + Convert.ToDouble(txtAdvance.Text);
                            str = "update PurReceiptDtls SET PurPaid='" + S + "' where Rid='" + pid + "' and PurRecId='" + purrecid + "' AND flag='A' and FYearId='" + FYearId + "'";
                            objdal.dtTransaction.Rows.Add(str);
                        }
                    }
                    #endregion
                }
                else if (BillPending == 0 && OpeningBalAmt > 0)
                {
                    #region Deduct From OB
                    double bal, SubFromOB;
                    // Splits the amount between the opening balance and the advance. An amount of
                    // 500 against a balance of 300 gives SubFromOB 300 and leaves 200 for the
                    // advance. An amount of 200 against 300 gives SubFromOB 200, a new balance of
                    // 100 and nothing for the advance. An amount equal to the balance takes the
                    // else branch and leaves a balance of 0.
                    if (prepaidAmt > OpeningBalAmt)
                    {
                        SubFromOB = OpeningBalAmt;
                        prepaidAmt = prepaidAmt - OpeningBalAmt;
                        bal = prepaidAmt;
                    }
                    else
                    {
                        SubFromOB = prepaidAmt;
                        OpeningBalAmt = OpeningBalAmt - prepaidAmt;
                        prepaidAmt = 0;
                        bal = 0;
                    }
                    result = MessageBox.Show("Are you sure you want to add Rs." + bal.ToString() + " in Advace and subtract Rs. " + SubFromOB.ToString() + " from Opening Balance ?", "Close", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button2);
                    if (result.ToString() == "Yes")
                    {
                        // A leftover amount means the balance is used up, so the balance is set to
                        // 0 and the leftover goes to the advance and its receipt row.
                        if (prepaidAmt > 0)
                        {
                            #region
                            string st2 = "Update supplierOpening set OpeningBal=0 where StoreID='" + StoreID + "' AND FYearId='" + FYearId + "'";
                            objdal.dtTransaction.Rows.Add(st2);
                            str = "Update SupplierOpening set Advance=Advance+'" + prepaidAmt.ToString() + "' where StoreID='" + StoreID + "' AND FYearId=" + FYearId;
                            objdal.dtTransaction.Rows.Add(str);
                            // This branch treats an empty txtAdvance or "0" as no advance receipt.
                            // A field holding neither value takes the update path.
                            if (txtAdvance.Text == string.Empty || txtAdvance.Text == "0")
                            {
                                str = "Insert into PurReceiptDtls(PurRecId,PPId,StoreId,PurPaid,Receptdate,PaymentMode,BankDtls,ChequeDtls,FYearId,UserId,ApproveType) values('" + ReceiptId + "','-1','" + StoreID + "','" + prepaidAmt.ToString() + "','" + objCU.todaysDate() + "','" + EscapeSqlLiteral(cbBillType.Text) + "','" + EscapeSqlLiteral(txtBankname.Text.Trim()) + "','" + EscapeSqlLiteral(txtcheque.Text.Trim()) + "','" + FYearId + "','" + UserId + "','Approve')";
                                objdal.dtTransaction.Rows.Add(str);
                            }
                            else
                            {
                                double S = prepaidAmt + Convert.ToDouble(txtAdvance.Text);
                                str = "update PurReceiptDtls SET PurPaid='" + S + "' where Rid='" + pid + "' and PurRecId='" + purrecid + "' AND flag='A' and FYearId='" + FYearId + "'";
                                objdal.dtTransaction.Rows.Add(str);
                            }
                            #endregion
                        }
                        else
                        {
                            // Without a leftover, the reduced opening balance computed above is
                            // written back.
                            string st2 = "Update supplierOpening set OpeningBal='" + OpeningBalAmt.ToString() + "' where StoreID='" + StoreID + "' AND FYearId='" + FYearId + "'";
                            objdal.dtTransaction.Rows.Add(st2);
                        }
                        // The part applied to the opening balance is recorded as its own receipt
                        // row, with PPId 0 and no ApproveType.
                        if (SubFromOB > 0)
                        {
                            str = "Insert into PurReceiptDtls(PurRecId,PPId,StoreId,PurPaid,Receptdate,PaymentMode,BankDtls,ChequeDtls,FYearId,UserId) values('" + ReceiptId + "','0','" + StoreID + "','" + SubFromOB.ToString() + "','" + objCU.todaysDate() + "','" + EscapeSqlLiteral(cbBillType.Text) + "','" + EscapeSqlLiteral(txtBankname.Text.Trim()) + "','" + EscapeSqlLiteral(txtcheque.Text.Trim()) + "','" + FYearId + "','" + UserId + "')";
                            objdal.dtTransaction.Rows.Add(str);
                        }
                    }
                    #endregion
                }
                else if (BillPending > 0 && OpeningBalAmt == 0)
                {
                    #region Advance
                    double SubFromBillPending, SubFromBP, bal, pur;
                    // The amount is set against the other bills. When it covers the pending total,
                    // every pending bill is cleared, the excess goes to the advance, and
                    // BillPending stays the full total to spread. Otherwise BillPending is reset
                    // to the amount itself, so from here on it holds what is left to spread rather
                    // than what is owed.
                    if (prepaidAmt >= BillPending)
                    {
                        SubFromBillPending = BillPending;
                        prepaidAmt = prepaidAmt - BillPending;
                        bal = prepaidAmt;
                        SubFromBP = prepaidAmt;
                    }
                    else
                    {
                        SubFromBillPending = prepaidAmt;
                        BillPending = prepaidAmt;
                        prepaidAmt = 0;
                        SubFromBP = 0;
                        bal = 0;


                    }

                    result = MessageBox.Show("Are you sure you want to add Rs." + SubFromBP.ToString() + " in Advace and subtract Rs. " + SubFromBillPending.ToString() + " from Other Bills ?", "Close", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button2);
                    if (result.ToString() == "Yes")
                    {
                        // With an excess, the advance total and its receipt are handled first, and
                        // the bills are paid after. Only an empty txtAdvance leads to an insert in
                        // this branch.
                        if (prepaidAmt > 0)
                        {
                            #region
                            str = "Update SupplierOpening set Advance=Advance+'" + prepaidAmt.ToString() + "' where StoreID='" + StoreID + "' AND FYearId=" + FYearId;
                            objdal.dtTransaction.Rows.Add(str);
                            if (txtAdvance.Text == string.Empty)
                            {
                                str = "Insert into PurReceiptDtls(PurRecId,PPId,StoreId,PurPaid,Receptdate,PaymentMode,BankDtls,ChequeDtls,FYearId,UserId,ApproveType) values('" + ReceiptId + "',-1,'" + StoreID + "','" + prepaidAmt.ToString() + "','" + objCU.todaysDate() + "','" + EscapeSqlLiteral(cbBillType.Text) + "','" + EscapeSqlLiteral(txtBankname.Text.Trim()) + "','" + EscapeSqlLiteral(txtcheque.Text.Trim()) + "','" + FYearId + "','" + UserId + "','Approve')";
                                objdal.dtTransaction.Rows.Add(str);
                            }
                            else
                            {
                                double S = prepaidAmt + Convert.ToDouble(txtAdvance.Text);
                                str = "update PurReceiptDtls SET PurPaid='" + S.ToString() + "' where Rid='" + pid + "' and PurRecId='" + purrecid + "' AND flag='A' and FYearId='" + FYearId + "'";
                                objdal.dtTransaction.Rows.Add(str);
                            }
                            // Loads the other active bills that still have a due, leaving out the
                            // bill being edited. They are paid in the order the query returns
                            // them.
                            DataTable dtItem = objdal.GetDataTable("select * from PurchaseProduct where StoreId='" + StoreID + "' and PurDue>0 and flag='A' AND PPID!=" + PPId + " AND FYearId=" + FYearId);
                            if (dtItem.Rows.Count > 0)
                            {
                                foreach (DataRow row in dtItem.Rows)
                                {
                                    pur = 0;
                                    // Each bill is paid in full while BillPending covers its due.
                                    // The first bill it does not cover gets a partial payment, and
                                    // BillPending drops to 0, so later rows are skipped. For
                                    // example, BillPending 700 over dues of 400 and 500 clears the
                                    // first bill and leaves 300; the second bill then gets 300,
                                    // with 200 still due.
                                    if (BillPending > 0)
                                    {
                                        if (BillPending >= Convert.ToDouble(row["PurDue"]))
                                        {
                                            BillPending = BillPending - Convert.ToDouble(row["PurDue"]);
                                            str = "update PurchaseProduct set PurPaid=PurPaid+" + Convert.ToDouble(row["PurDue"]) + ",PurDue='0' where PPid=" + row["PPid"] + " ";
                                            objdal.dtTransaction.Rows.Add(str);
                                            // Each payment on a bill is also recorded as a receipt
                                            // row carrying that bill's PPId and the amount
                                            // applied.
                                            str = "Insert into PurReceiptDtls(PurRecId,PPId,StoreId,PurPaid,Receptdate,PaymentMode,BankDtls,ChequeDtls,FYearId,UserId) values('" + ReceiptId + "','" + row["PPId"] + "','" + StoreID + "','" + row["PurDue"] + "','" + objCU.todaysDate() + "','" + EscapeSqlLiteral(cbBillType.Text) + "','" + EscapeSqlLiteral(txtBankname.Text.Trim()) + "','" + EscapeSqlLiteral(txtcheque.Text.Trim()) + "','" + FYearId + "','" + UserId + "')";
                                            objdal.dtTransaction.Rows.Add(str);
                                        }
                                        else
                                        {
                                            // The bill's new due is its old due minus the
                                            // remaining BillPending, and the whole remainder is
                                            // paid into this bill.
                                            pur = Convert.ToDouble(row["PurDue"]) - BillPending;
                                            str = "update PurchaseProduct set PurPaid=PurPaid+" + BillPending + ",PurDue='" + pur + "' where PPId=" + row["PPId"] + " ";
                                            objdal.dtTransaction.Rows.Add(str);
                                            str = "Insert into PurReceiptDtls(PurRecId,PPId,StoreId,PurPaid,Receptdate,PaymentMode,BankDtls,ChequeDtls,FYearId,UserId) values('" + ReceiptId + "','" + row["PPId"] + "','" + StoreID + "','" + BillPending + "','" + objCU.todaysDate() + "','" + EscapeSqlLiteral(cbBillType.Text) + "','" + EscapeSqlLiteral(txtBankname.Text.Trim()) + "','" + EscapeSqlLiteral(txtcheque.Text.Trim()) + "','" + FYearId + "','" + UserId + "')";
                                            objdal.dtTransaction.Rows.Add(str);
                                            BillPending = 0;
                                        }
                                    }
                                }
                            }
                            #endregion
                        }
                        else
                        {
                            // With no excess, the whole amount, now held in BillPending, is spread
                            // over the other bills by the same rules, and nothing goes to the
                            // advance.
                            DataTable dtItem = objdal.GetDataTable("select * from PurchaseProduct where StoreId='" + StoreID + "' and PurDue>0 and flag='A' AND PPID!=" + PPId + " AND FYearId=" + FYearId);
                            {
                                foreach (DataRow row in dtItem.Rows)
                                {
                                    pur = 0;
                                    if (BillPending > 0)
                                    {
                                        if (BillPending >= Convert.ToDouble(row["PurDue"]))
                                        {
                                            BillPending = BillPending - Convert.ToDouble(row["PurDue"]);
                                            str = "update PurchaseProduct set PurPaid=PurPaid+" + Convert.ToDouble(row["PurDue"]) + ",PurDue='0' where PPid=" + row["PPid"] + " ";
                                            objdal.dtTransaction.Rows.Add(str);
                                            str = "Insert into PurReceiptDtls(PurRecId,PPId,StoreId,PurPaid,Receptdate,PaymentMode,BankDtls,ChequeDtls,FYearId,UserId) values('" + ReceiptId + "','" + row["PPId"] + "','" + StoreID + "','" + row["PurDue"] + "','" + objCU.todaysDate() + "','" + EscapeSqlLiteral(cbBillType.Text) + "','" + EscapeSqlLiteral(txtBankname.Text.Trim()) + "','" + EscapeSqlLiteral(txtcheque.Text.Trim()) + "','" + FYearId + "','" + UserId + "')";
                                            objdal.dtTransaction.Rows.Add(str);
                                        }
                                        else
                                        {
                                            pur = Convert.ToDouble(row["PurDue"]) - BillPending;
                                            str = "update PurchaseProduct set PurPaid=PurPaid+" + BillPending + ",PurDue='" + pur + "' where PPId=" + row["PPId"] + " ";
                                            objdal.dtTransaction.Rows.Add(str);
                                            str = "Insert into PurReceiptDtls(PurRecId,PPId,StoreId,PurPaid,Receptdate,PaymentMode,BankDtls,ChequeDtls,FYearId,UserId) values('" + ReceiptId + "','" + row["PPId"] + "','" + StoreID + "','" + BillPending + "','" + objCU.todaysDate() + "','" + EscapeSqlLiteral(cbBillType.Text) + "','" + EscapeSqlLiteral(txtBankname.Text.Trim()) + "','" + EscapeSqlLiteral(txtcheque.Text.Trim()) + "','" + FYearId + "','" + UserId + "')";
                                            objdal.dtTransaction.Rows.Add(str);
                                            BillPending = 0;
                                        }
                                    }
                                }
                            }
                        }
                    }

                    #endregion

                }
                else if (BillPending > 0 && OpeningBalAmt > 0)
                {
                    #region Sub From OB n Bills
                    double bal, pur, SubFromOB;
                    // Unlike the other cases, the user is asked before the split is computed, and
                    // the message shows the whole amount.
                    result = MessageBox.Show("Are you sure you want to subtract Rs." + prepaidAmt.ToString() + " from Opening Balance and  from Other Bills ?", "Close", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button2);
                    if (result.ToString() == "Yes")
                    {
                        // The opening balance is settled first. If the amount exceeds it, the
                        // balance is cleared and the rest becomes BillPending, the amount to
                        // spread over the bills. Otherwise the balance is reduced and BillPending
                        // becomes 0, so the bill loop pays nothing.
                        if (prepaidAmt > OpeningBalAmt)
                        {
                            SubFromOB = OpeningBalAmt;
                            prepaidAmt = prepaidAmt - OpeningBalAmt;
                            bal = prepaidAmt;
                            BillPending = prepaidAmt;
                        }
                        else
                        {
                            SubFromOB = prepaidAmt;
                            OpeningBalAmt = OpeningBalAmt - prepaidAmt;
                            prepaidAmt = 0;
                            bal = 0;
                            BillPending = prepaidAmt;

                        }
                        if (prepaidAmt > 0)
                        {
                            string st2 = "Update supplierOpening set OpeningBal=0 where StoreID='" + StoreID + "' AND FYearId='" + FYearId + "'";
                            objdal.dtTransaction.Rows.Add(st2);
                        }
                        else
                        {
                            string st2 = "Update supplierOpening set OpeningBal='" + OpeningBalAmt.ToString() + "' where StoreID='" + StoreID + "' AND FYearId='" + FYearId + "'";
                            objdal.dtTransaction.Rows.Add(st2);
                        }
                        // SubFromOB is always above zero here, because both the amount and the
                        // balance are. So the opening balance part is recorded as a PPId 0 receipt
                        // row without the check used in the second case.
                        str = "Insert into PurReceiptDtls(PurRecId,PPId,StoreId,PurPaid,Receptdate,PaymentMode,BankDtls,ChequeDtls,FYearId,UserId) values('" + ReceiptId + "','0','" + StoreID + "','" + SubFromOB.ToString() + "','" + objCU.todaysDate() + "','" + EscapeSqlLiteral(cbBillType.Text) + "','" + EscapeSqlLiteral(txtBankname.Text.Trim()) + "','" + EscapeSqlLiteral(txtcheque.Text.Trim()) + "','" + FYearId + "','" + UserId + "')";
                        objdal.dtTransaction.Rows.Add(str);

                        // Spreads BillPending over the other bills with the same full-then-partial
                        // rules used above.
                        DataTable dtItem = objdal.GetDataTable("select * from PurchaseProduct where StoreId='" + StoreID + "' and PurDue>0 and flag='A' AND PPID!=" + PPId + " AND FYearId=" + FYearId);
                        if (dtItem.Rows.Count > 0)
                        {
                            foreach (DataRow row in dtItem.Rows)
                            {
                                pur = 0;
                                if (BillPending > 0)
                                {
                                    if (BillPending >= Convert.ToDouble(row["PurDue"]))
                                    {
                                        BillPending = BillPending - Convert.ToDouble(row["PurDue"]);
                                        str = "update PurchaseProduct set PurPaid=PurPaid+" + Convert.ToDouble(row["PurDue"]) + ",PurDue='0' where PPid=" + row["PPid"] + " ";
                                        objdal.dtTransaction.Rows.Add(str);
                                        str = "Insert into PurReceiptDtls(PurRecId,PPId,StoreId,PurPaid,Receptdate,PaymentMode,BankDtls,ChequeDtls,FYearId,UserId) values('" + ReceiptId + "','" + row["PPId"] + "','" + StoreID + "','" + row["PurDue"] + "','" + objCU.todaysDate() + "','" + EscapeSqlLiteral(cbBillType.Text) + "','" + EscapeSqlLiteral(txtBankname.Text.Trim()) + "','" + EscapeSqlLiteral(txtcheque.Text.Trim()) + "','" + FYearId + "','" + UserId + "')";
                                        objdal.dtTransaction.Rows.Add(str);
                                    }
                                    else
                                    {
                                        pur = Convert.ToDouble(row["PurDue"]) - BillPending;
                                        str = "update PurchaseProduct set PurPaid=PurPaid+" + BillPending + ",PurDue='" + pur + "' where PPId=" + row["PPId"] + " ";
                                        objdal.dtTransaction.Rows.Add(str);
                                        str = "Insert into PurReceiptDtls(PurRecId,PPId,StoreId,PurPaid,Receptdate,PaymentMode,BankDtls,ChequeDtls,FYearId,UserId) values('" + ReceiptId + "','" + row["PPId"] + "','" + StoreID + "','" + BillPending + "','" + objCU.todaysDate() + "','" + EscapeSqlLiteral(cbBillType.Text) + "','" + EscapeSqlLiteral(txtBankname.Text.Trim()) + "','" + EscapeSqlLiteral(txtcheque.Text.Trim()) + "','" + FYearId + "','" + UserId + "')";
                                        objdal.dtTransaction.Rows.Add(str);
                                        BillPending = 0;
                                    }
                                }
                            }
                        }
                        // Anything still in BillPending exceeded the dues that were loaded and is
                        // added to the advance total. For example, an amount of 1000 with a
                        // balance of 300 and one bill due 400 clears the balance with 300, clears
                        // the bill with 400, and adds 300 to the advance.
                        if (BillPending > 0)
                        {
                            str = "Update SupplierOpening set Advance=Advance+'" + BillPending.ToString() + "' where StoreID='" + StoreID + "' AND FYearId=" + FYearId;
                            objdal.dtTransaction.Rows.Add(str);
                        }
                        #endregion
                    }
                }


            }
        }

        /// <summary>
        /// Doubles each single quote so the text can sit inside a quoted SQL literal; for example,
        /// it's becomes it''s. A null value becomes an empty string.
        /// </summary>
        private static string EscapeSqlLiteral(string value)
        {
            return value == null ? string.Empty : value.Replace("'", "''");
        }

    }
}
