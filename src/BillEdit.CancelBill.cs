/*
 * Cancels or returns the bill loaded in BillEdit. It first reloads the bill's items and asks for
 * confirmation. It then queues SQL statements in objdal.dtTransaction: these set the bill, its
 * detail rows and, when something was pre-paid, its receipt rows to flag 'R', and add DayBook
 * entries chosen by bill type and by the dialog results result and result2. Nothing reaches the
 * database until InsertUpdateDeleteData runs the whole queue. Customer balance and product stock
 * are normalized only when that call reports success, and the form then returns to the search
 * panel. CancelDialogClicked is read only after maintainOpeningAdvanceOrBillPending has run; when
 * it is false, nothing queued is saved.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using System.Drawing.Printing;
using MANTRA;
using System.Web.Script.Serialization;
using System.Speech.Synthesis;

namespace MelraRia
{
    public partial class BillEdit : Form
    {
        /// <summary>
        /// Click handler of the CANCEL/RETURN BILL button. It works on the bill identified by the
        /// form fields billNo, BillId, CustId and FYearId. It gets its result by building a list of
        /// SQL statements and running them in one call at the end, so an early return or an
        /// exception before that call leaves the database unchanged.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            try
            {                
                // dtTransaction is shared by the form's save paths. It is cleared first so that
                // statements queued by an earlier action are not run along with this cancellation.
                objdal.dtTransaction.Clear();
                // The grid is emptied and refilled by fillGrid2 for billNo. The checks and the
                // stock list below then come from that bill's rows, not from whatever was left in
                // the grid.
                dataGridViewBillGeneration.Rows.Clear();
                fillGrid2(billNo);
                txtPaidamt.Text = "0";

                // The grid keeps its new-row placeholder, so a bill with items has more than one
                // row. A bill whose sub total is zero or unparsable is also refused.
                if (dataGridViewBillGeneration.Rows.Count > 1 && CommonUtility.SafeToDouble(SubTotalg.Text, "Sub Total") > 0)
                {
                    // Button2 makes No the default, so pressing Enter does not cancel the bill.
                    // The DialogResult is compared through its name "Yes".
                    if (MessageBox.Show("Are you sure you want to Cancel or Return Bill?", "Cancel or Return Bill?",
                        MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button2).ToString() == "Yes")
                    {
                       
                        // The form switches to the search panel and disables the button before
                        // anything is saved, so a second click cannot queue a second cancellation.
                        pnlBillSearch.Visible = true;
                        pnlBillEdit.Visible = false;
                        btnCancel.Enabled = false;

                        if (billNo != "" || billNo != string.Empty)          
                        {
                        // The item list is read before any update is queued and is kept in
                        // billItemsForReconcile. The same products then get a baseline now and are
                        // normalized after the commit at 263.
                        string[] billItemsForReconcile = StockReconciliationHelper.GetBillItems(objdal, billNo, FYearId, false);
                        StockReconciliationHelper.EnsureBaselineForProducts(objdal, FYearId, billItemsForReconcile);

                        foreach (DataGridViewRow dataGridViewRow in dataGridViewBillGeneration.Rows)
                        {
                            if (dataGridViewRow.Cells["ItemName"].Value != null
                                 && dataGridViewRow.Cells["Qty"].Value != null && dataGridViewRow.Cells["Price"].Value != null
                                 && dataGridViewRow.Cells["Total"].Value != null && dataGridViewRow.Cells["Taxableamt"].Value != null
                                 && dataGridViewRow.Cells["GSTrate"].Value != null && dataGridViewRow.Cells["subtotal"].Value != null)
                            {
                                itemName = dataGridViewRow.Cells["ItemName"].Value.ToString();
                                string qty = dataGridViewRow.Cells["Qty"].Value.ToString();
                                string unit = dataGridViewRow.Cells["Unit"].Value.ToString();

                                if (objdal.GetDataTable("SELECT * FROM ProductDtls WHERE ItemName=N'" + itemName.Replace("'", "''") + "' and flag='A'").Rows.Count > 0)
                                {
                                    string uid = objCU.getvalue("Select Uid from ProductDtls where Itemname=N'" + itemName.Replace("'", "''") + "' and flag='A'");
                                }
                            }
                        }

                            // The bill header is matched by BillId and year. The detail and
                            // receipt updates below match billno and flag='A', so only rows that
                            // are still 'A' change.
                            str = "update bill SET flag='R' where Billid='" + BillId + "' and FYearId='" + FYearId + "'";
                        // Each queued statement is a one-column row of dtTransaction, and the rows
                        // are run in the order they are added.
                        objdal.dtTransaction.Rows.Add(new object[] { str });

                        // Single quotes in the bill number are doubled so that they stay inside
                        // the SQL string literal.
                        str = "update billDtls SET flag='R' where billno='" + billNo.Replace("'", "''") + "' AND flag='A' and FYearId='" + FYearId + "'";
                        objdal.dtTransaction.Rows.Add(new object[] { str });

                        // Receipt rows are flagged only when the bill had a pre-paid amount above
                        // zero.
                        if (CommonUtility.SafeToDouble(txtPrePaidAmt.Text, "Pre Paid Amount") > 0)
                        {
                            str = "update SaleReceiptDtls SET flag='R' where billno='" + billNo.Replace("'", "''") + "' AND flag='A' and FYearId='" + FYearId + "'";
                            objdal.dtTransaction.Rows.Add(new object[] { str });

                            dt.Clear();
                            // The updates above are only queued, so this query sees the database
                            // as it was before this cancellation. It therefore finds active
                            // receipt rows of bills already flagged 'R' earlier in this year.
                            str = "select * from SaleReceiptDtls s inner join Bill b on s.BillNo=b.BillNo where s.Flag='A'"
                                + " and b.Flag='R' and s.FYearId='" + FYearId + "'";
                            dt = objdal.GetDataTable(str);
                            if (dt.Rows.Count > 0)
                            {
                                string srecid = "";
                                // Each such receipt gets its own update, keyed by bill number,
                                // SaleRecId, Custid and year, so only that one receipt row
                                // changes.
                                foreach (DataRow dataRow in dt.Rows)
                                {
                                    srecid = dataRow["SaleRecId"].ToString();
                                    str = "update   SaleReceiptDtls SET flag='R' where billno='" + dataRow["billno"].ToString().Replace("'", "''") + "' AND SaleRecId=" + srecid + " AND Custid=" + dataRow["Custid"].ToString() + " and FYearId='" + FYearId + "'";
                                    objdal.dtTransaction.Rows.Add(new object[] { str });
                                }
                            }
                        }

                        double prepaidAmt = CommonUtility.SafeToDouble(txtPrePaidAmt.Text, "Pre Paid Amount");
                        // totpaid is the part of the final amount not covered by the pre-payment,
                        // rounded to 2 places. For example, a final amount of 1500 with 1000
                        // pre-paid gives 500. With 2000 pre-paid it gives -500, and every totpaid
                        // DayBook entry below is then skipped.
                        double totpaid = Math.Round(CommonUtility.SafeToDouble(lblFinalamt.Text, "Final Amount")
                          - CommonUtility.SafeToDouble(txtPrePaidAmt.Text, "Pre Paid Amount"), 2);

                        maintainOpeningAdvanceOrBillPending(prepaidAmt);

                        // When the flag is false, the method returns without running the queue, so
                        // nothing queued above reaches the database.
                        if (CancelDialogClicked == false)
                        {
                            CancelDialogClicked = false;
                            return;
                        }
                        else if (CommonUtility.SafeToDouble(txtPrePaidAmt.Text, "Pre Paid Amount") > 0)
                        {
                            // returingAtm is the pre-payment minus the final amount. For example,
                            // 2000 pre-paid on a 1500 bill gives 500; it goes negative when the
                            // bill exceeds the pre-payment.
                            returingAtm = CommonUtility.SafeToDouble(txtPrePaidAmt.Text, "Pre Paid Amount")
                                - CommonUtility.SafeToDouble(lblFinalamt.Text, "Final Amount");

                            // In this Yes branch, the pre-paid amount is entered as a Credit to
                            // SubId '151'. The No branch below instead enters it as a Debit: to
                            // SubId '143' for cash, and to the account chosen in ddlan for cheque
                            // and bank.
                            if (result2.ToString() == "Yes" || result.ToString() == "Yes")
                            {

                                // A null SelectedItem throws here. The catch at the end then logs
                                // the error, and nothing queued is run.
                                if (cbBillType.SelectedItem.ToString() == "CASH")
                                {
                                    // The totpaid credit is written only when the final amount
                                    // exceeds the pre-payment.
                                    if (totpaid > 0)
                                    {
                                        // The date is formatted dd/MM/yyyy with the invariant
                                        // culture and converted with SQL Server style 103, which
                                        // reads that layout. The stored date therefore does not
                                        // depend on the machine's culture.
                                        str = "Insert into DayBook(Custid,SubId,AccType,Amount,Paymode,Remark,EntryType,TransDt,FYearID,UserID)values"
                                            + "('" + CustId + "','151','Credit','" + totpaid.ToString() + "','By Cash','By Bill Cancellation','Bill',"
                                            + "Convert(date,'" + DateTime.Now.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture) + "',103),"
                                            + "'" + FYearId + "','" + UserId + "')";
                                        objdal.dtTransaction.Rows.Add(new object[] { str });
                                    }

                                    str = "Insert into DayBook(Custid,SubId,AccType,Amount,Paymode,Remark,EntryType,TransDt,FYearID,UserID)values"
                                        + "('" + CustId + "','151','Credit','" + prepaidAmt.ToString() + "','By Cash','By Bill Cancellation','Bill',"
                                        + "Convert(date,'" + DateTime.Now.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture) + "',103),'" + FYearId + "','" + UserId + "')";
                                    objdal.dtTransaction.Rows.Add(new object[] { str });
                                }
                                else if (cbBillType.SelectedItem.ToString() == "CREDIT") // for credit bill no paid amt                        
                                {
                                    if (totpaid > 0)
                                    {
                                        str = "Insert into DayBook(Custid,SubId,AccType,Amount,Paymode,Remark,EntryType,TransDt,FYearID,UserID)values"
                                            + "('" + CustId + "','151','Credit','" + totpaid.ToString() + "','By Credit','By Bill Cancellation','Bill',"
                                            + "Convert(date,'" + DateTime.Now.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture) + "',103),"
                                            + "'" + FYearId + "','" + UserId + "')";
                                        objdal.dtTransaction.Rows.Add(new object[] { str });
                                    }
                                }
                                else if (cbBillType.SelectedItem.ToString() == "CHEQUE" && ddlan.SelectedIndex > 0)
                                {
                                    if (totpaid > 0)
                                    {
                                        str = "Insert into DayBook(Custid,SubId,AccType,Amount,Paymode,Remark,BankDtls,ChequeDtls,EntryType,TransDt,FYearID,UserID)values"
                                        + "('" + CustId + "','151','Credit','" + totpaid.ToString() + "','By Cheque','By Bill Cancellation',"
                                        + "'" + txtBankname.Text.Replace("'", "''") + "','" + txtcheque.Text.Replace("'", "''") + "','Bill',"
                                        + "Convert(date,'" + DateTime.Now.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture) + "',103),"
                                        + "'" + FYearId + "','" + UserId + "')";
                                        objdal.dtTransaction.Rows.Add(new object[] { str });
                                    }

                                    // Only the cheque entries for the pre-paid amount set Flag
                                    // 'P'; the other DayBook inserts leave Flag out.
                                    str = "Insert into DayBook(Custid,SubId,AccType,Amount,Paymode,Remark,BankDtls,ChequeDtls,EntryType,Flag,TransDt,FYearID,UserID)values"
                                        + "('" + CustId + "','151','Credit','" + prepaidAmt.ToString() + "','By Cheque','By Bill Cancellation','" + txtBankname.Text.Replace("'", "''") + "','"
                                        + txtcheque.Text.Replace("'", "''") + "','Bill','P',"
                                        + "Convert(date,'" + DateTime.Now.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture) + "',103),"
                                        + "'" + FYearId + "','" + UserId + "')";
                                    objdal.dtTransaction.Rows.Add(new object[] { str });
                                }
                                else if (cbBillType.SelectedItem.ToString() == "BANK" && ddlan.SelectedIndex > 0)
                                {
                                    if (totpaid > 0)
                                    {
                                        str = "Insert into DayBook(Custid,SubId,AccType,Amount,Paymode,Remark,BankDtls,EntryType,TransDt,FYearID,UserID)values"
                                            + "('" + CustId + "','151','Credit','" + totpaid.ToString() + "','By Bank','By Bill Cancellation',"
                                            + "'" + txtBankname.Text.Replace("'", "''") + "','Bill',"
                                            + "Convert(date,'" + DateTime.Now.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture) + "',103),"
                                            + "'" + FYearId + "','" + UserId + "')";
                                        objdal.dtTransaction.Rows.Add(new object[] { str });
                                    }

                                    str = "Insert into DayBook(Custid,SubId,AccType,Amount,Paymode,Remark,BankDtls,EntryType,TransDt,FYearID,UserID)values"
                                    + "('" + CustId + "','151','Credit','" + prepaidAmt.ToString() + "','By Bank','By Bill Cancellation','"
                                    + txtBankname.Text.Replace("'", "''") + "','Bill',"
                                    + "Convert(date,'" + DateTime.Now.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture) + "',103),'" + FYearId + "','" + UserId + "')";
                                    objdal.dtTransaction.Rows.Add(new object[] { str });
                                }
                                else
                                {
                                    // Returning here leaves the queued bill and receipt updates
                                    // unrun, and the user must fill the details and click again.
                                    MessageBox.Show("Please fill bank detials...");
                                    return;
                                }
                            }
                            else if (result2.ToString() == "No" || result.ToString() == "No")
                            {
                                if (cbBillType.SelectedItem.ToString() == "CASH")
                                {
                                    if (totpaid > 0)
                                    {
                                        str = "Insert into DayBook(Custid,SubId,AccType,Amount,Paymode,Remark,EntryType,TransDt,FYearID,UserID)values"
                                            + "('" + CustId + "','151','Credit','" + totpaid.ToString() + "','By Cash','By Bill Cancellation','Bill',"
                                            + "Convert(date,'" + DateTime.Now.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture) + "',103),"
                                            + "'" + FYearId + "','" + UserId + "')";
                                        objdal.dtTransaction.Rows.Add(new object[] { str });
                                    }

                                    // In the No branch, the cash pre-payment is entered as a Debit
                                    // to SubId '143'. The Yes branch credits it to '151' instead.
                                    str = "Insert into DayBook(Custid,SubId,AccType,Amount,Paymode,Remark,EntryType,TransDt,FYearID,UserID)values"
                                        + "('" + CustId + "','143','Debit','" + prepaidAmt.ToString() + "','By Cash','By Bill Cancellation','Bill',"
                                        + "Convert(date,'" + DateTime.Now.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture) + "',103),"
                                        + "'" + FYearId + "','" + UserId + "')";
                                    objdal.dtTransaction.Rows.Add(new object[] { str });

                                    
                                }
                                else if (cbBillType.SelectedItem.ToString() == "CREDIT") // for credit bill no paid amt                        
                                {
                                    if (totpaid > 0)
                                    {
                                        str = "Insert into DayBook(Custid,SubId,AccType,Amount,Paymode,Remark,EntryType,TransDt,FYearID,UserID)values"
                                            + "('" + CustId + "','151','Credit','" + totpaid.ToString() + "','By Credit','By Bill Cancellation','Bill',"
                                            + "Convert(date,'" + DateTime.Now.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture) + "',103),"
                                            + "'" + FYearId + "','" + UserId + "')";
                                        objdal.dtTransaction.Rows.Add(new object[] { str });
                                    }
                                }
                                else if (cbBillType.SelectedItem.ToString() == "CHEQUE" && ddlan.SelectedIndex > 0)
                                {
                                    if (totpaid > 0)
                                    {
                                        str = "Insert into DayBook(Custid,SubId,AccType,Amount,Paymode,Remark,BankDtls,ChequeDtls,EntryType,TransDt,FYearID,UserID)values"
                                        + "('" + CustId + "','151','Credit','" + totpaid.ToString() + "','By Cheque','By Bill Cancellation',"
                                        + "'" + txtBankname.Text.Replace("'", "''") + "','" + txtcheque.Text.Replace("'", "''") + "','Bill',"
                                        + "Convert(date,'" + DateTime.Now.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture) + "',103),"
                                        + "'" + FYearId + "','" + UserId + "')";
                                        objdal.dtTransaction.Rows.Add(new object[] { str });
                                    }

                                    // The SubId here is taken from ddlan.SelectedValue, the
                                    // account chosen on the form, in place of a fixed value.
                                    str = "Insert into DayBook(Custid,SubId,AccType,Amount,Paymode,Remark,BankDtls,ChequeDtls,EntryType,Flag,TransDt,FYearID,UserID)values"
                                        + "('" + CustId + "','" + ddlan.SelectedValue + "','Debit','" + prepaidAmt.ToString() + "','By Cheque','By Bill Cancellation','" + txtBankname.Text.Replace("'", "''") + "','"
                                        + txtcheque.Text.Replace("'", "''") + "','Bill','P',"
                                        + "Convert(date,'" + DateTime.Now.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture) + "',103),"
                                        + "'" + FYearId + "','" + UserId + "')";
                                    objdal.dtTransaction.Rows.Add(new object[] { str });
                                }
                                else if (cbBillType.SelectedItem.ToString() == "BANK" && ddlan.SelectedIndex > 0)
                                {
                                    if (totpaid > 0)
                                    {
                                        str = "Insert into DayBook(Custid,SubId,AccType,Amount,Paymode,Remark,BankDtls,EntryType,TransDt,FYearID,UserID)values"
                                            + "('" + CustId + "','151','Credit','" + totpaid.ToString() + "','By Bank','By Bill Cancellation',"
                                            + "'" + txtBankname.Text.Replace("'", "''") + "','Bill',"
                                            + "Convert(date,'" + DateTime.Now.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture) + "',103),'" + FYearId + "','" + UserId + "')";
                                        objdal.dtTransaction.Rows.Add(new object[] { str });
                                    }

                                    str = "Insert into DayBook(Custid,SubId,AccType,Amount,Paymode,Remark,BankDtls,EntryType,TransDt,FYearID,UserID)values"
                                    + "('" + CustId + "','" + ddlan.SelectedValue + "','Debit','" + prepaidAmt.ToString() + "','By Bank','By Bill Cancellation','"
                                    + txtBankname.Text.Replace("'", "''") + "','Bill',"
                                    + "Convert(date,'" + DateTime.Now.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture) + "',103),'" + FYearId + "','" + UserId + "')";
                                    objdal.dtTransaction.Rows.Add(new object[] { str });
                                    
                                }
                                else
                                {
                                    MessageBox.Show("Please fill bank detials...");
                                    return;
                                }
                            }
                        }
                        else // for bill cancellation
                        {
                            // This path is taken when the pre-paid amount is zero or less. A
                            // single credit of the balance-due label's text is written, as shown
                            // on screen, with pay mode 'By Return'.
                            str = "Insert into DayBook(Custid,SubId,AccType,Amount,Paymode,Remark,EntryType,TransDt,FYearID,UserID)values"
                                    + "('" + CustId + "','151','Credit','" + lblPendingAmt.Text + "','By Return','By Bill Cancellation','Bill',"
                                    + "Convert(date,'" + DateTime.Now.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture) + "',103),"
                                    + "'" + FYearId + "','" + UserId + "')";
                            objdal.dtTransaction.Rows.Add(new object[] { str });
                        }

                        // Every queued statement is run in one call, and a count above zero is
                        // treated as success.
                        if (objdal.InsertUpdateDeleteData(objdal.dtTransaction) > 0)
                        {
                            // Balances and stock are normalized only after a successful save. The
                            // product list is the one captured at 38, because by now the bill's
                            // detail rows are flagged.
                            CustomerBalanceHelper.NormalizeCustomerBalanceAfterEntry(objdal, CustId, FYearId, false);
                            StockReconciliationHelper.NormalizeAffectedProductsAfterEntry(objdal, FYearId, billItemsForReconcile);
                            // CancelDialogClicked, CustId and billNo are cleared and the search
                            // panel is shown, so the next action needs a fresh search.
                            CancelDialogClicked = false;
                            pnlName = "BillSearch";
                            pnlVisibility();
                            cbSearchParam.Text = "";
                            dataGridViewBillDetails.DataSource = null;
                            MessageBox.Show("Bill Canceled successfully.");
                            CustId = "";
                            billNo = "";
                        }
                        else
                        {
                            // The data layer's last error message is shown when it has one;
                            // otherwise a general message is shown.
                            MessageBox.Show(!string.IsNullOrWhiteSpace(objdal.LastTransactionErrorMessage)
                                ? "Invoice cancel failed: " + objdal.LastTransactionErrorMessage
                                : "Invoice cancel failed. Please check diagnostics and try again.");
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
                    // Reached when the reloaded grid has no item rows or a zero sub total.
                    MessageBox.Show("Please go back and search again then Cancel/Return Bill...");                                        
                }
            }
            catch (Exception ex)
            {
                // The exception is stored through SendExcepToDB before its message is shown, and
                // none of the queued statements are run.
                DataAccessLayer.DataAccessClass.SendExcepToDB(ex);
                MessageBox.Show(ex.Message);
            }
        }
    }
}
