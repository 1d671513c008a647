/*
 * Cancels or returns a saved bill by queuing SQL statements in objdal.dtTransaction and running
 * them together in one InsertUpdateDeleteData call at the end. The click handler reloads the bill
 * into the grid and asks for confirmation. It then queues a stock restoration for each item, flags
 * the bill, its detail rows and its sale receipts with 'R', and queues DayBook rows that depend on
 * the prepaid amount, the bill type and the fields result and result2. Nothing reaches the
 * database before that final call, so every early return leaves the queued statements unexecuted.
 * EscapeSql doubles quotes in text placed inside SQL literals.
 */
using DataAccessLayer;
using System;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;

namespace MelraRia
{
    public partial class BillEditMarble : Form
    {
        private void btnCancel_Click(object sender, EventArgs e)
        {
            try
            {
                //Transaction
                objdal.dtTransaction.Clear();

                // The grid is emptied and refilled through fillGrid2 for billNo, so the stock loop
                // below works only from that bill's rows and not from whatever the grid held
                // before.
                dataGridViewBillGeneration.Rows.Clear();

                //Copy all records from edit billgeneration gridview
                fillGrid2(billNo);

                // canceled bill paidamt set to 0.
                txtPaidamt.Text = "0";

                // The grid must hold more than one row and the subtotal must be positive. A
                // subtotal of 0 or a near-empty grid sends the user back to search, and nothing is
                // queued.
                if (dataGridViewBillGeneration.Rows.Count > 1 && Convert.ToDouble(SubTotalg.Text.Trim()) > 0)
                {
                    // Button2 makes No the default, so pressing Enter does not cancel. Answering
                    // No ends the handler with an empty queue.
                    DialogResult result1 = MessageBox.Show("Are you sure you want to Cancel or Return Bill?", "Cancel or Return Bill?", MessageBoxButtons.YesNo, MessageBoxIcon.Information,
                    MessageBoxDefaultButton.Button2);

                    if (result1.ToString() == "Yes")
                    {
                        // The panels switch and the button is disabled before any statement is
                        // built. Every return further down therefore still leaves the search panel
                        // showing and this button disabled, even though the bill stays
                        // uncancelled.
                        pnlBillSearch.Visible = true;
                        pnlBillEdit.Visible = false;
                        btnCancel.Enabled = false;

                        // An empty billNo skips all queuing and only shows the message in the
                        // matching else branch.
                        if (!string.IsNullOrEmpty(billNo))
                        {
                            foreach (DataGridViewRow dr2 in dataGridViewBillGeneration.Rows)
                            {
                                // A row counts only when all seven of these cells hold values.
                                // Rows missing any of them, such as a blank trailing row, queue no
                                // stock change.
                                if (dr2.Cells["ItemName"].Value != null && dr2.Cells["Qty"].Value != null && dr2.Cells["Price"].Value != null && dr2.Cells["Total"].Value != null && dr2.Cells["Taxableamt"].Value != null && dr2.Cells["GSTrate"].Value != null && dr2.Cells["subtotal"].Value != null)
                                {
                                    itemName = dr2.Cells["ItemName"].Value.ToString();
                                    string qty = dr2.Cells["Qty"].Value.ToString();
                                    string unit = dr2.Cells["Unit"].Value.ToString();

                                    // Stock is put back only for items that still have an active
                                    // ('A') product record. Items whose product is missing or
                                    // inactive are skipped without a message. EscapeSql keeps a
                                    // quote in an item name from ending the N'...' literal.
                                    if (objdal.GetDataTable("SELECT * FROM ProductDtls WHERE ItemName=N'" + EscapeSql(itemName) + "' and flag='A'").Rows.Count > 0)
                                    {
                                        string itemid = objCU.getvalue("Select Uid from ProductDtls where Itemname=N'" + EscapeSql(itemName) + "' and flag='A'");

                                        // The value returned by UpdateProductStock is queued as a
                                        // statement rather than applied here. The "+" adds the
                                        // row's quantity back, and the row's unit and the two
                                        // DataAccessClass calculation settings are passed along
                                        // with it.
                                        str = objdal.UpdateProductStock(Convert.ToDouble(qty), "+", itemName, itemid, unit, DataAccessClass.CalculationByWholesaleUnit, DataAccessClass.CalculationByUnitSize);
                                        objdal.dtTransaction.Rows.Add(str);
                                    }
                                }
                            }
                             // The bill header is matched by BillId and FYearId, while detail and
                             // receipt rows are matched by billNo. Both identifiers must therefore
                             // belong to the loaded bill.
                             str = "update bill SET flag='R' where Billid='" + BillId + "' and FYearId='" + FYearId + "'";
                            objdal.dtTransaction.Rows.Add(str);

                            // Only active detail rows are flagged, so rows already carrying
                            // another flag keep it.
                            str = "update billDtls SET flag='R' where billno='" + billNo + "' AND flag='A' and FYearId='" + FYearId + "'";
                            objdal.dtTransaction.Rows.Add(str);

                            //canceled receipt

                            if (Convert.ToDouble(txtPrePaidAmt.Text) > 0)
                            {
                                // Receipts are reversed only when something was prepaid against
                                // this bill.
                                str = "update SaleReceiptDtls SET flag='R' where billno='" + billNo + "' AND flag='A' and FYearId='" + FYearId + "'";
                                objdal.dtTransaction.Rows.Add(str);

                                dt.Clear();
                                // This query runs at once, before any queued update. The bill
                                // being cancelled is therefore not yet 'R' in the database, and
                                // the query returns active receipts still attached to other bills
                                // already flagged 'R' in this financial year. Each of those
                                // receipts is queued for flagging as well.
                                str = "select * from SaleReceiptDtls s inner join Bill b on s.BillNo=b.BillNo where s.Flag='A' and b.Flag='R' and s.FYearId='" + FYearId + "'";
                                dt = objdal.GetDataTable(str);
                                if (dt.Rows.Count > 0)
                                {
                                    string recId = "";
                                    foreach (DataRow dr in dt.Rows)
                                    {
                                        recId = dr["SaleRecId"].ToString();
                                        // Each receipt is narrowed by bill number, SaleRecId and
                                        // Custid, so only that receipt row is flagged. SaleRecId
                                        // and Custid go in unquoted, as numbers.
                                        str = "update   SaleReceiptDtls SET flag='R' where billno='" + dr["billno"].ToString() + "' AND SaleRecId=" + recId + " AND Custid=" + dr["Custid"].ToString() + " and FYearId='" + FYearId + "'";
                                        objdal.dtTransaction.Rows.Add(str);
                                    }
                                }
                            }

                            double prePaidAmt = Convert.ToDouble(txtPrePaidAmt.Text.Trim());

                            // Worked example: lblFinalamt 1000 and txtPrePaidAmt 400 give
                            // pendingAmt 600, which is credited in the DayBook rows below. A
                            // prepaid amount of 1000 or more gives 0 or less, and then no
                            // pending-amount row is written.
                            double pendingAmt = Math.Round(Convert.ToDouble(lblFinalamt.Text) - Convert.ToDouble(txtPrePaidAmt.Text), 2);

                            // The handler goes on only when CancelDialogClicked is true after this
                            // call. Otherwise the flag is reset and the method returns without
                            // executing the queue.
                            maintainOpeningAdvanceOrBillPending(prePaidAmt);

                            if (!CancelDialogClicked)
                            {
                                CancelDialogClicked = false;
                                return;
                            }

                           
                            if (Convert.ToDouble(txtPrePaidAmt.Text) > 0)
                            {
                                // returingAtm is the prepaid amount minus the final amount, e.g.
                                // 400 − 1000 = −600. It is positive only when more was paid than
                                // billed.
                                returingAtm = Convert.ToDouble(txtPrePaidAmt.Text) - Convert.ToDouble(lblFinalamt.Text);
                                    // Both paths write the same pending-amount credit and differ
                                    // only in how the prepaid amount is posted. Yes credits it
                                    // with SubId 151. No debits it, with SubId 143 for cash or the
                                    // ddlan account for cheque and bank. Because the two fields
                                    // are joined with OR, a Yes in either one picks this path. If
                                    // neither reads Yes or No, no DayBook row is queued, but the
                                    // batch still runs.
                                    if (result2.ToString() == "Yes" || result.ToString() == "Yes")
                                    {
                                        //debit and credit entry when pay cash(Cancel from cash bill)
                                        if (cbBillType.SelectedItem.ToString() == "CASH")
                                        {
                                            if (pendingAmt > 0)
                                            {
                                                str = "Insert into DayBook(Custid,SubId,AccType,Amount,Paymode,Remark,EntryType,TransDt,FYearID,UserID)" +
                                                "values('" + CustId + "','151','Credit','" + pendingAmt.ToString() + "','By Cash','By Bill Cancellation'" +
                                                ",'Bill',Convert(date,'" + DateTime.Now.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture) + "',103),'" + FYearId + "','" + UserId + "')";

                                                objdal.dtTransaction.Rows.Add(str);
                                            }
                                            // A cash bill on this path gets two credits: the
                                            // pending amount when it is above zero, and the full
                                            // prepaid text as typed.
                                            str = "Insert into DayBook(Custid,SubId,AccType,Amount,Paymode,Remark,EntryType,TransDt,FYearID,UserID)" +
                                           "values('" + CustId + "','151','Credit','" + txtPrePaidAmt.Text.Trim() + "','By Cash','By Bill Cancellation',"+
                                           "'Bill',Convert(date,'" + DateTime.Now.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture) + "',103),'" + FYearId + "','" + UserId + "')";
                                            objdal.dtTransaction.Rows.Add(str);

                                            

                                        }
                                        else if (cbBillType.SelectedItem.ToString() == "CREDIT")
                                        {
                                            // CREDIT bills queue only the pending-amount credit.
                                            // The prepaid amount gets no DayBook row on this path.
                                            if (pendingAmt > 0)
                                            {
                                                str = "Insert into DayBook(Custid,SubId,AccType,Amount,Paymode,Remark,EntryType,TransDt,FYearID,UserID)" +
                                                "values('" + CustId + "','151','Credit','" + pendingAmt.ToString() + "','By Credit','By Bill Cancellation'" +
                                                ",'Bill',Convert(date,'" + DateTime.Now.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture) + "',103),'" + FYearId + "','" + UserId + "')";

                                                objdal.dtTransaction.Rows.Add(str);
                                            }
                                        }
                                        else if (cbBillType.SelectedItem.ToString() == "CHEQUE" && ddlan.SelectedIndex > 0)
                                        {
                                            // CHEQUE and BANK require an entry past index 0 in
                                            // ddlan. Without one, the final else shows a message
                                            // and returns, leaving the queue unexecuted.
                                            if (pendingAmt > 0)
                                            {
                                            str = "Insert into DayBook(Custid,SubId,AccType,Amount,Paymode,Remark,BankDtls,ChequeDtls,EntryType,TransDt,FYearID,UserID)" +
                                            "values('" + CustId + "','151','Credit','" + pendingAmt.ToString() + "','By Cheque','By Bill Cancellation','" + EscapeSql(txtBankname.Text) + "'" +
                                            ",'" + EscapeSql(txtcheque.Text) + "','Bill',Convert(date,'" + DateTime.Now.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture) + "',103),'" + FYearId + "','" + UserId + "')";
                                            objdal.dtTransaction.Rows.Add(str);
                                            }
                                            // Only the cheque rows for the prepaid amount carry
                                            // Flag 'P'. Bank name and cheque number come straight
                                            // from text boxes, so they pass through EscapeSql.
                                            str = "Insert into DayBook(Custid,SubId,AccType,Amount,Paymode,Remark,BankDtls,ChequeDtls,EntryType,Flag,TransDt,FYearID,UserID)" +
                                            "values('" + CustId + "','151','Credit','" + txtPrePaidAmt.Text.Trim() + "','By Cheque','By Bill Cancellation','" + EscapeSql(txtBankname.Text) + "'" +
                                            ",'" + EscapeSql(txtcheque.Text) + "','Bill','P',Convert(date,'" + DateTime.Now.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture) + "',103),'" + FYearId + "','" + UserId + "')";

                                            objdal.dtTransaction.Rows.Add(str);
                                        }
                                        else if (cbBillType.SelectedItem.ToString() == "BANK" && ddlan.SelectedIndex > 0)
                                        {

                                            // BANK rows record the bank name but no cheque
                                            // details.
                                            if(pendingAmt > 0)
                                            {
                                            str = "Insert into DayBook(Custid,SubId,AccType,Amount,Paymode,Remark,BankDtls,EntryType,TransDt,FYearID,UserID)" +
                                               "values('" + CustId + "','151','Credit','" + pendingAmt.ToString() + "','By Bank','By Bill Cancellation'" +
                                               ",'" + EscapeSql(txtBankname.Text) + "','Bill',Convert(date,'" + DateTime.Now.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture) + "',103),'" + FYearId + "','" + UserId + "')";
                                            objdal.dtTransaction.Rows.Add(str);
                                            }



                                            str = "Insert into DayBook(Custid,SubId,AccType,Amount,Paymode,Remark,BankDtls,EntryType,TransDt,FYearID,UserID)" +
                                            "values('" + CustId + "','151','Credit','" + txtPrePaidAmt.Text.Trim() + "','By Bank','By Bill Cancellation'" +
                                            ",'" + EscapeSql(txtBankname.Text) + "','Bill',Convert(date,'" + DateTime.Now.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture) + "',103),'" + FYearId + "','" + UserId + "')";
                                            objdal.dtTransaction.Rows.Add(str);


                                        }

                                        else
                                        {
                                           // This return leaves the bill uncancelled in the
                                           // database even though the panels were already
                                           // switched. The queued statements are discarded by the
                                           // Clear on the next click.
                                           MessageBox.Show("Please fill bank detials...");

                                            return;
                                        }

                                    }
                                    else if (result2.ToString() == "No" || result.ToString() == "No")
                                    {
                                        //debit and credit entry when pay cash(Cancel from cash bill)
                                        if (cbBillType.SelectedItem.ToString() == "CASH")
                                        {
                                            if (pendingAmt > 0)
                                            {
                                                str = "Insert into DayBook(Custid,SubId,AccType,Amount,Paymode,Remark,EntryType,TransDt,FYearID,UserID)" +
                                                "values('" + CustId + "','151','Credit','" + pendingAmt.ToString() + "','By Cash','By Bill Cancellation'" +
                                                ",'Bill',Convert(date,'" + DateTime.Now.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture) + "',103),'" + FYearId + "','" + UserId + "')";

                                                objdal.dtTransaction.Rows.Add(str);
                                            }
                                            // On the No path the prepaid amount is posted as a
                                            // Debit with SubId 143, while the pending amount stays
                                            // a Credit with SubId 151.
                                            str = "Insert into DayBook(Custid,SubId,AccType,Amount,Paymode,Remark,EntryType,TransDt,FYearID,UserID)" +
                                           "values('" + CustId + "','143','Debit','" + txtPrePaidAmt.Text.Trim() + "','By Cash','By Bill Cancellation','Bill',Convert(date,'" + DateTime.Now.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture) + "',103),'" + FYearId + "','" + UserId + "')";
                                            objdal.dtTransaction.Rows.Add(str);
                                        }
                                        else if (cbBillType.SelectedItem.ToString() == "CREDIT")
                                        {
                                            if (pendingAmt > 0)
                                            {
                                                str = "Insert into DayBook(Custid,SubId,AccType,Amount,Paymode,Remark,EntryType,TransDt,FYearID,UserID)" +
                                                "values('" + CustId + "','151','Credit','" + pendingAmt.ToString() + "','By Credit','By Bill Cancellation'" +
                                                ",'Bill',Convert(date,'" + DateTime.Now.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture) + "',103),'" + FYearId + "','" + UserId + "')";

                                                objdal.dtTransaction.Rows.Add(str);
                                            }
                                        }
                                        else if (cbBillType.SelectedItem.ToString() == "CHEQUE" && ddlan.SelectedIndex > 0)
                                        {
                                            // Identical to the Yes path: the pending amount is
                                            // credited only when it is above zero.
                                            if(pendingAmt > 0)
                                            {
                                                str = "Insert into DayBook(Custid,SubId,AccType,Amount,Paymode,Remark,BankDtls,ChequeDtls,EntryType,TransDt,FYearID,UserID)" +
                                                "values('" + CustId + "','151','Credit','" + pendingAmt.ToString() + "','By Cheque','By Bill Cancellation','" + EscapeSql(txtBankname.Text) + "'" +
                                                ",'" + EscapeSql(txtcheque.Text) + "','Bill',Convert(date,'" + DateTime.Now.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture) + "',103),'" + FYearId + "','" + UserId + "')";
                                                objdal.dtTransaction.Rows.Add(str);
                                            }
                                            // SubId comes from the account selected in ddlan
                                            // rather than a fixed value, and this row also carries
                                            // Flag 'P'.
                                            str = "Insert into DayBook(Custid,SubId,AccType,Amount,Paymode,Remark,BankDtls,ChequeDtls,EntryType,Flag,TransDt,FYearID,UserID)" +
                                            "values('" + CustId + "','" + ddlan.SelectedValue?.ToString() + "','Debit','" + txtPrePaidAmt.Text.Trim() + "','By Cheque','By Bill Cancellation'" +
                                            ",'" + EscapeSql(txtBankname.Text) + "','" + EscapeSql(txtcheque.Text) + "','Bill','P',Convert(date,'" + DateTime.Now.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture) + "',103),'" + FYearId + "','" + UserId + "')";
                                            objdal.dtTransaction.Rows.Add(str);
                                        }
                                        else if (cbBillType.SelectedItem.ToString() == "BANK" && ddlan.SelectedIndex > 0)
                                        {
                                            if(pendingAmt > 0)
                                            {
                                                str = "Insert into DayBook(Custid,SubId,AccType,Amount,Paymode,Remark,BankDtls,EntryType,TransDt,FYearID,UserID)" +
                                                "values('" + CustId + "','151','Credit','" + pendingAmt.ToString() + "','By Bank','By Bill Cancellation'" +
                                                ",'" + EscapeSql(txtBankname.Text) + "','Bill',Convert(date,'" + DateTime.Now.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture) + "',103),'" + FYearId + "','" + UserId + "')";
                                                objdal.dtTransaction.Rows.Add(str);
                                            }
                                            // As with cheques, the debit's SubId is the ddlan
                                            // selection, and only the bank name is recorded.
                                            str = "Insert into DayBook(Custid,SubId,AccType,Amount,Paymode,Remark,BankDtls,EntryType,TransDt,FYearID,UserID)" +
                                            "values('" + CustId + "','" + ddlan.SelectedValue?.ToString() + "','Debit','" + txtPrePaidAmt.Text.Trim() + "','By Bank','By Bill Cancellation'" +
                                            ",'" + EscapeSql(txtBankname.Text) + "','Bill',Convert(date,'" + DateTime.Now.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture) + "',103),'" + FYearId + "','" + UserId + "')";
                                            objdal.dtTransaction.Rows.Add(str);
                                        }

                                        else
                                        {
                                            MessageBox.Show("Please fill bank detials...");

                                            return;
                                        }
                                    }
                            }
                            else
                            {
                                // With nothing prepaid (or a non-positive amount), a single credit
                                // is queued for the amount shown in lblPendingAmt, with pay mode
                                // 'By Return'. The amount is taken from the label text as
                                // displayed.
                                str = "Insert into DayBook(Custid,SubId,AccType,Amount,Paymode,Remark,EntryType,TransDt,FYearID,UserID)" +
                           "values('" + CustId + "','151','Credit','" + lblPendingAmt.Text + "','By Return','By Bill Cancellation'" +
                           ",'Bill',Convert(date,'" + DateTime.Now.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture) + "',103),'" + FYearId + "','" + UserId + "')";

                                objdal.dtTransaction.Rows.Add(str);
                            }
                            

                            //update bill information

                            if (objdal.InsertUpdateDeleteData(objdal.dtTransaction) > 0)
                            {
                                // Only a result above zero counts as success. The customer balance
                                // is normalized only after the batch has run, so that helper sees
                                // the cancelled bill and its DayBook rows.
                                CustomerBalanceHelper.NormalizeCustomerBalanceAfterEntry(objdal, CustId, FYearId, false);
                                // The flag is reset here so the next cancel must pass through
                                // maintainOpeningAdvanceOrBillPending again before it can proceed.
                                CancelDialogClicked = false;

                                pnlName = "BillSearch";
                                pnlVisibility();

                                cbSearchParam.Text = "";

                                // Unbinding the details grid drops the search results that still
                                // listed this bill as active.
                                dataGridViewBillDetails.DataSource = null;

                                MessageBox.Show("Bill Canceled successfully.");
                                // Clearing CustId and billNo means a bill has to be loaded again
                                // before another cancel can queue anything.
                                CustId = "";
                                billNo = "";


                            }

                            else
                            {
                                // A result of zero or less ends here. CancelDialogClicked is not
                                // reset on this path, and the panels stay switched.
                                MessageBox.Show("Something went wrong. Try again.");
                            }
                        }
                        else
                        {
                            MessageBox.Show("Please select a record.");
                        }
                    }
                }
                else
                {
                    MessageBox.Show("Please go back and search again then Cancel/Return Bill...");
                }
            }
            catch (Exception Ex)
            {
                // Any exception in the handler is logged through SendExcepToDB and its message
                // shown. Statements queued before the failure are not executed and are cleared on
                // the next click.
                DataAccessClass.SendExcepToDB(Ex);
                MessageBox.Show(Ex.Message);
            }
        }

        /// <summary>
        /// Doubles every single quote so the value can sit inside a quoted SQL literal, e.g. 5'
        /// slab becomes 5'' slab. Null returns null, which string concatenation treats as empty.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
