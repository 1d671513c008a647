/*
 * Filters keystrokes in the purchase-edit form's text fields and cancels a loaded purchase
 * invoice. The key handlers either swallow apostrophes in free-text fields or let only digits,
 * control keys and dots into numeric ones. Cancelling checks the user's function access and
 * rebuilds the grid. After the user confirms, it queues flag updates and day-book inserts as SQL
 * strings in the shared objdal.dtTransaction table and runs them all with one
 * InsertUpdateDeleteData call. Supplier balances and stock for the invoice's items are normalised
 * only after that call reports affected rows, and then the form returns to the search panel.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data;
using DataAccessLayer;

namespace MelraRia
{
     public partial class PurchaseEdit : Form
    {

        #region Field Validation

        //Textbox

        private void Field5Label_KeyPress(object sender, KeyPressEventArgs e)
        {
        }

        /// <summary>
        /// Handled is reset to false first, so only the apostrophe is swallowed and every other key
        /// reaches the box; typing O'Neil leaves ONeil.
        /// </summary>
        private void Field4Label_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = false;
            if (e.KeyChar == '\'')
                e.Handled = true;
        }

        /// <summary>
        /// Same apostrophe filter as Field4Label_KeyPress, for its own field.
        /// </summary>
        private void Field3Label_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = false;
            if (e.KeyChar == '\'')
                e.Handled = true;
        }

        /// <summary>
        /// Same apostrophe filter, so this field's text never holds a single quote.
        /// </summary>
        private void Field2Label_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = false;
            if (e.KeyChar == '\'')
                e.Handled = true;
        }

        /// <summary>
        /// Same apostrophe filter; any other key, including backspace, passes through.
        /// </summary>
        private void Field1Label_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = false;
            if (e.KeyChar == '\'')
                e.Handled = true;
        }

        /// <summary>
        /// Fills col with product descriptions from active ProductDtls rows that have one. The
        /// shared dt field is cleared and then replaced by the query result, so whatever dt held
        /// before is lost. Rows are read through the ItemDesc column whatever param names, so param
        /// has to yield a column of that name or the indexer throws.
        /// </summary>
        private void addItemsDesc(AutoCompleteStringCollection col, TextBox autoProDesc, string param)
        {
            try
            {
                dt.Clear();
                dt = objdal.GetDataTable("Select " + param + " from ProductDtls where itemDesc is not null and flag='A'");
                foreach (DataRow row in dt.Rows) {
                    // The itemDesc is not null filter keeps DBNull out of this cast.
                    col.Add((string)row["ItemDesc"]);
                }
            }
            catch (Exception ex)
            {
                // On failure, entries added before the exception stay in col, and the full
                // exception text, including the stack trace, is shown.
                MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// Apostrophe filter for the item-description grid column editor.
        /// </summary>
        private void ColItemDesc_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = false;
            if (e.KeyChar == '\'')
                e.Handled = true;
        }

        /// <summary>
        /// Three independent checks can each set Handled, and none sets it back to false, so a key
        /// refused by any one of them is dropped. All three read tbSellPrice.Text as a whole, not
        /// the caret position or the selection. With "12.5" in the box, '7' and backspace pass,
        /// while '.' and 'a' are refused.
        /// </summary>
        private void SellPrice_KeyPress(object sender, KeyPressEventArgs e)
        {
            // A dot cannot be the first character, so ".5" must be typed as "0.5".
            if (tbSellPrice.Text.Length == 0 && e.KeyChar == '.')
            {
                e.Handled = true;
            }

            //only decimal
            if (!char.IsDigit(e.KeyChar) && e.KeyChar != 8 && e.KeyChar != '.')
            {
                // Character 8 is backspace, so deleting still works here.
                e.Handled = true;
            }

            //Add only One Dot
            if (e.KeyChar == '.' && tbSellPrice.Text.IndexOf('.') > -1)
            {
                // A dot is refused whenever the text already has one anywhere.
                e.Handled = true;
            }
        }

        /// <summary>
        /// Apostrophe filter for the item-name grid column editor.
        /// </summary>
        private void ColItemName_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = false;
            if (e.KeyChar == '\'')
                e.Handled = true;
        }

        /// <summary>
        /// Lets through control keys, digits and dots, with no limit on the number of dots, so
        /// "1..2" can be typed.
        /// </summary>
        public void ColSize_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!Char.IsControl(e.KeyChar) && !Char.IsDigit(e.KeyChar) && (e.KeyChar != '.'))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Same rule as ColSize_KeyPress: any number of dots, no letters or signs.
        /// </summary>
        public void Discount_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!Char.IsControl(e.KeyChar) && !Char.IsDigit(e.KeyChar) && (e.KeyChar != '.'))
            {
                e.Handled = true;
            }
        }
        #endregion

        #region Cancel Invoice

        /// <summary>
        /// Cancels the loaded purchase invoice after a permission check, a non-empty grid with a
        /// positive subtotal, and a Yes confirmation. Every write is queued in objdal.dtTransaction
        /// and runs only at the single InsertUpdateDeleteData call. An early return or an exception
        /// leaves queued rows behind, and the next click clears them.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {

           try
            {

                // The permission test below reads DataAccessClass.FunctionName, not the returned
                // FunAccess, so this exact name must be found there.
                FunctionName = "CANCEL INVOICE PURCHASE EDIT";
                FunAccess = objdal.UserFunctionAccess(FunAccess);

                if (DataAccessClass.FunctionName.Contains(FunctionName) == false)
                {
                    MessageBox.Show("You DoNot have Permission to Cancel Purchase Bill.");
                    return;
                }

                // Statements left queued by a refused try are dropped, as the purchase save does.
                objdal.dtTransaction.Clear();

                // txtPaidamt is zeroed before fillGrid2 runs, and the later checks read SubTotalg,
                // lblFinalamt, txtPrePaidAmt and lblPendingAmt as they stand afterwards.
                txtPaidamt.Text = "0";
                fillGrid2();

                if (dataGridViewBillGeneration.Rows.Count > 1 && Convert.ToDouble(SubTotalg.Text.Trim()) > 0)
                {

                    // Button2 (No) is the default, so pressing Enter on the prompt does not cancel
                    // the invoice.
                    if (MessageBox.Show("Are you sure you want to Cancel or Return Bill?", "Cancel or Return Bill?",
                                                 MessageBoxButtons.YesNo,
                                                 MessageBoxIcon.Information,
                                                 MessageBoxDefaultButton.Button2).ToString() == "Yes")
                    {


                        if (billNo != "" || billNo != string.Empty)
                        {

                            int validate = 0;
                            string msg = "";
                            // The amount still owed after the prepaid part, rounded to two places:
                            // a final of 1250.50 with 1000 prepaid gives 250.5. It is posted only
                            // where it is above zero.
                            double final = Math.Round(Convert.ToDouble(lblFinalamt.Text) - Convert.ToDouble(txtPrePaidAmt.Text), 2);
                            // Item names are captured and their stock baseline is ensured before
                            // anything is written, so the normalisation after the save works on
                            // the same product list.
                            List<string> affectedProducts = GetPurchaseDocumentItemNames(PPId);
                            StockReconciliationHelper.EnsureBaselineForProducts(objdal, FYearId, affectedProducts.ToArray());

                            DataTable dtqty = new DataTable();
                            // These are this invoice's detail lines, read while still unflagged
                            // because the flag updates below are only queued.
                            dtqty = objdal.GetDataTable("SELECT ItemName,qty ,WholesaleStock,Uom FROM " + PurchaseProductDtlsTbl + " WHERE PPID='" + PPId + "'");

                            if (dtqty.Rows.Count > 0)
                            {

                                // Each item whose active stock is below its invoice quantity is
                                // counted in validate and appended to msg, giving "Pen , Ink" for
                                // two items. Items with no active product row are skipped. The
                                // itemName field is left holding the last item's name.
                                foreach (DataRow row in dtqty.Rows)
                                {
                                    itemName = row.Field<string>("ItemName");
                                    // Field<double> throws if qty is DBNull or not stored as a
                                    // double.
                                    string qty = Convert.ToString(row.Field<double>("qty"));

                                    //check if stock is less than entered qty
                                    DataTable dtStock = objdal.GetDataTable("SELECT stock FROM " + ProductDtlsTbl + " WHERE  ItemName=N'" + EscapeSqlLiteral(itemName) + "' and flag='A'");
                                    if (dtStock.Rows.Count > 0 && !(Convert.ToDouble(dtStock.Rows[0]["stock"].ToString()) >= Convert.ToDouble(qty)))
                                    {
                                        validate++;
                                        if (msg == "")
                                            msg = itemName;
                                        else
                                            msg = msg + " , " + itemName;
                                    }
                                }
                                
                                String update1;

                                //Update Master Flag
                                update1 = "update   " + PurchaseProductTbl + " SET flag='R' where PPID='" + PPId + "' ";
                                // Queued, not run; the master and detail flags change only when
                                // the whole batch executes.
                                objdal.dtTransaction.Rows.Add(update1);


                                //Update Details Flag
                                update1 = "update    " + PurchaseProductDtlsTbl + " SET flag='R' where PPID='" + PPId + "' ";
                                objdal.dtTransaction.Rows.Add(update1);

                                //Prepaid amt is >0
                                if (Convert.ToDouble(txtPrePaidAmt.Text) > 0)
                                {
                                    //Update Purchase Receipt Details
                                    update1 = "update " + PurReceiptDtlsTbl + " SET flag='R' where PPID='" + PPId + "' AND StoreId=" + StoreID + " and FYearId='" + FYearId + "'";
                                    // Only this invoice's receipts in the current store and
                                    // financial year are marked.
                                    objdal.dtTransaction.Rows.Add(update1);

                                    //Check if any other Receipts are there
                                    dt.Clear();
                                    // The flag updates above are still only queued, so this join
                                    // matches purchases already flagged R in the database across
                                    // the whole financial year, not only this PPID.
                                    string query = "select * from  " + PurReceiptDtlsTbl + " p inner join " + PurchaseProductTbl + " pp on p.PPId=pp.InvoiceNo where p.Flag='A' and pp.Flag='R' and p.FYearId='" + FYearId + "'";
                                    dt = objdal.GetDataTable(query);
                                    if (dt.Rows.Count > 0)
                                    {
                                        //Delete all Receipts for that invoice
                                        string prid = "";
                                        foreach (DataRow row in dt.Rows)
                                        {
                                            // Each matched receipt is flagged with its own PPId,
                                            // PurRecId and StoreId taken from the row, not with
                                            // this form's values.
                                            prid = row["PurRecId"].ToString();

                                            //Update Details Flag
                                            query = "update    " + PurReceiptDtlsTbl + " SET flag='R' where PPID='" + row["PPId"].ToString() + "' AND PurRecId=" + prid + " AND StoreId=" + row["StoreId"].ToString() + " and FYearId='" + FYearId + "'";
                                            objdal.dtTransaction.Rows.Add(query);
                                        }
                                    }
                                }

                                // maintainOpeningAdvanceOrBillPending is called after the receipt
                                // statements are queued and before the day-book inserts below.
                                double prePaidApplied = Convert.ToDouble(txtPrePaidAmt.Text.Trim());

                                maintainOpeningAdvanceOrBillPending(prePaidApplied);

                                // There are three branches: prepaid with result equal to Yes,
                                // prepaid otherwise, and nothing prepaid. result is a form field
                                // whose string form must be exactly Yes.
                                if (Convert.ToDouble(txtPrePaidAmt.Text) > 0)
                                {
                                    //payment made + result yes is clicked
                                    if (result.ToString() == "Yes")
                                    {

                                        // Under Yes, the entries are all debits with SubId 152.
                                        // CASH, CHEQUE and BANK post both the positive final and
                                        // the prepaid amount. CREDIT posts only the final. CHEQUE
                                        // and BANK also need an ddlan selection, or the method
                                        // returns with the statements still queued.
                                        if (cbBillType.SelectedItem.ToString() == "CASH")
                                        {

                                            //UPDATE PENDING WITH CLOSING BALANCE OF SUPPLIER
                                            if (final > 0) { str = "Insert into  " + DayBookTbl + "(storeid,SubId,AccType,Amount,Paymode,Remark,EntryType,TransDt,FYearID, UserID)values('" + StoreID + "','152','Debit','" + final.ToString() + "','By Cash','By Purchase Invoice Return','Purchase Return',Convert(date,'" + System.DateTime.Now.ToString() + "',103),'" + FYearId + "','" + UserId + "')"; objdal.dtTransaction.Rows.Add(str); }
                                            // The prepaid amount goes in as the trimmed text
                                            // itself, so a value like "1,000" reaches SQL
                                            // unchanged.
                                            str = "Insert into " + DayBookTbl + "(storeid,SubId,AccType,Amount,Paymode,Remark,EntryType,TransDt,FYearID, UserID)values('" + StoreID + "','152','Debit','" + txtPrePaidAmt.Text.Trim() + "','By Cash','By Purchase Invoice Return','Purchase Return',Convert(date,'" + System.DateTime.Now.ToString() + "',103),'" + FYearId + "','" + UserId + "')"; objdal.dtTransaction.Rows.Add(str);


                                        }
                                        else if (cbBillType.SelectedItem.ToString() == "CREDIT")
                                        {

                                            //UPDATE PENDING WITH CLOSING BALANCE OF SUPPLIER
                                            if (final > 0) { str = "Insert into " + DayBookTbl + "(storeid,SubId,AccType,Amount,Paymode,Remark,EntryType,TransDt,FYearID, UserID)values('" + StoreID + "','152','Debit','" + final.ToString() + "','By Credit','By Purchase Invoice Return','Purchase Return',Convert(date,'" + System.DateTime.Now.ToString() + "',103),'" + FYearId + "','" + UserId + "')"; objdal.dtTransaction.Rows.Add(str); }
                                        }

                                        else if (cbBillType.SelectedItem.ToString() == "CHEQUE" && ddlan.SelectedIndex > -1)
                                        {

                                            //UPDATE PENDING WITH CLOSING BALANCE OF SUPPLIER
                                            if (final > 0) { str = "Insert into " + DayBookTbl + "(storeid,SubId,AccType,Amount,Paymode,Remark,BankDtls,ChequeDtls,EntryType,TransDt,FYearID, UserID)values('" + StoreID + "','152','Debit','" + final.ToString() + "','By Cheque','By Purchase Invoice Return','" + EscapeSqlLiteral(txtBankname.Text.Trim()) + "','" + EscapeSqlLiteral(txtcheque.Text.Trim()) + "','Purchase Return',Convert(date,'" + System.DateTime.Now.ToString() + "',103),'" + FYearId + "','" + UserId + "')"; objdal.dtTransaction.Rows.Add(str); }
                                            // The prepaid debit is queued even when final is zero
                                            // or negative.
                                            str = "Insert into " + DayBookTbl + "(storeid,SubId,AccType,Amount,Paymode,Remark,EntryType,TransDt,FYearID, UserID)values('" + StoreID + "','152','Debit','" + txtPrePaidAmt.Text.Trim() + "','By Cash','By Purchase Invoice Return','Purchase Return',Convert(date,'" + System.DateTime.Now.ToString() + "',103),'" + FYearId + "','" + UserId + "')"; objdal.dtTransaction.Rows.Add(str);
                                        }
                                        else if (cbBillType.SelectedItem.ToString() == "BANK" && ddlan.SelectedIndex > -1)
                                        {

                                            //UPDATE PENDING WITH CLOSING BALANCE OF SUPPLIER
                                            if (final > 0) { str = "Insert into " + DayBookTbl + "(storeid,SubId,AccType,Amount,Paymode,Remark,BankDtls,EntryType,TransDt,FYearID, UserID)values('" + StoreID + "','152','Debit','" + final.ToString() + "','By Bank','By Purchase Invoice Return','" + EscapeSqlLiteral(txtBankname.Text.Trim()) + "','Purchase Return',Convert(date,'" + System.DateTime.Now.ToString() + "',103),'" + FYearId + "','" + UserId + "')"; objdal.dtTransaction.Rows.Add(str); }
                                            // BANK records the bank name on both the final and the
                                            // prepaid entries.
                                            str = "Insert into " + DayBookTbl + "(storeid,SubId,AccType,Amount,Paymode,Remark,BankDtls,EntryType,TransDt,FYearID, UserID)values('" + StoreID + "','152','Debit','" + txtPrePaidAmt.Text.Trim() + "','By Bank','By Purchase Invoice Return','" + EscapeSqlLiteral(txtBankname.Text.Trim()) + "','Purchase Return',Convert(date,'" + System.DateTime.Now.ToString() + "',103),'" + FYearId + "','" + UserId + "')"; objdal.dtTransaction.Rows.Add(str);
                                        }

                                        else { MessageBox.Show("Please fill bank detials..."); return; }

                                    }
                                    //payments made but pending amount is also there.
                                    else
                                    {

                                        // Without Yes, the final is still debited with SubId 152,
                                        // but the prepaid amount is credited instead. CASH uses
                                        // SubId 143, while CHEQUE and BANK use ddlan's selected
                                        // value. CREDIT again queues only the final.
                                        if (cbBillType.SelectedItem.ToString() == "CASH")
                                        {

                                            //UPDATE PENDING WITH CLOSING BALANCE OF SUPPLIER
                                            if (final > 0) { str = "Insert into " + DayBookTbl + "(storeid,SubId,AccType,Amount,Paymode,Remark,EntryType,TransDt,FYearID, UserID)values('" + StoreID + "','152','Debit','" + final.ToString() + "','By Cash','By Purchase Invoice Return','Purchase Return',Convert(date,'" + System.DateTime.Now.ToString() + "',103),'" + FYearId + "','" + UserId + "')"; objdal.dtTransaction.Rows.Add(str); }
                                            str = "Insert into " + DayBookTbl + "(storeid,SubId,AccType,Amount,Paymode,Remark,EntryType,TransDt,FYearID, UserID)values('" + StoreID + "','143','Credit','" + txtPrePaidAmt.Text.Trim() + "','By Cash','By Purchase Invoice Return','Purchase Return',Convert(date,'" + System.DateTime.Now.ToString() + "',103),'" + FYearId + "','" + UserId + "')"; objdal.dtTransaction.Rows.Add(str);

                                        }
                                        else if (cbBillType.SelectedItem.ToString() == "CREDIT")
                                        {

                                            //UPDATE PENDING WITH CLOSING BALANCE OF SUPPLIER
                                            if (final > 0) { str = "Insert into " + DayBookTbl + "(storeid,SubId,AccType,Amount,Paymode,Remark,EntryType,TransDt,FYearID, UserID)values('" + StoreID + "','152','Debit','" + final.ToString() + "','By Credit','By Purchase Invoice Return','Purchase Return',Convert(date,'" + System.DateTime.Now.ToString() + "',103),'" + FYearId + "','" + UserId + "')"; objdal.dtTransaction.Rows.Add(str); }
                                        }

                                        else if (cbBillType.SelectedItem.ToString() == "CHEQUE" && ddlan.SelectedIndex > -1)
                                        {
                                            //UPDATE PENDING WITH CLOSING BALANCE OF SUPPLIER
                                            if (final > 0) { str = "Insert into " + DayBookTbl + "(storeid,SubId,AccType,Amount,Paymode,Remark,BankDtls,ChequeDtls,EntryType,TransDt,FYearID, UserID)values('" + StoreID + "','152','Debit','" + final.ToString() + "','By Cheque','By Purchase Invoice Return','" + EscapeSqlLiteral(txtBankname.Text.Trim()) + "','" + EscapeSqlLiteral(txtcheque.Text.Trim()) + "','Purchase Return',Convert(date,'" + System.DateTime.Now.ToString() + "',103),'" + FYearId + "','" + UserId + "')"; objdal.dtTransaction.Rows.Add(str); }
                                            // The null-conditional keeps a missing SelectedValue
                                            // from throwing here.
                                            str = "Insert into " + DayBookTbl + "(storeid,SubId,AccType,Amount,Paymode,Remark,EntryType,TransDt,FYearID, UserID)values('" + StoreID + "','" + ddlan.SelectedValue?.ToString() + "','Credit','" + txtPrePaidAmt.Text.Trim() + "','By Cash','By Purchase Invoice Return','Purchase Return',Convert(date,'" + System.DateTime.Now.ToString() + "',103),'" + FYearId + "','" + UserId + "')"; objdal.dtTransaction.Rows.Add(str);
                                        }
                                        else if (cbBillType.SelectedItem.ToString() == "BANK" && ddlan.SelectedIndex > -1)
                                        {

                                            //UPDATE PENDING WITH CLOSING BALANCE OF SUPPLIER
                                            if (final > 0) { str = "Insert into " + DayBookTbl + "(storeid,SubId,AccType,Amount,Paymode,Remark,BankDtls,EntryType,TransDt,FYearID, UserID)values('" + StoreID + "','152','Debit','" + final.ToString() + "','By Bank','By Purchase Invoice Return','" + EscapeSqlLiteral(txtBankname.Text.Trim()) + "','Purchase Return',Convert(date,'" + System.DateTime.Now.ToString() + "',103),'" + FYearId + "','" + UserId + "')"; objdal.dtTransaction.Rows.Add(str); }
                                            str = "Insert into " + DayBookTbl + "(storeid,SubId,AccType,Amount,Paymode,Remark,BankDtls,EntryType,TransDt,FYearID, UserID)values('" + StoreID + "','" + ddlan.SelectedValue?.ToString() + "','Credit','" + txtPrePaidAmt.Text.Trim() + "','By Bank','By Purchase Invoice Return','" + EscapeSqlLiteral(txtBankname.Text.Trim()) + "','Purchase Return',Convert(date,'" + System.DateTime.Now.ToString() + "',103),'" + FYearId + "','" + UserId + "')"; objdal.dtTransaction.Rows.Add(str);
                                        }

                                        else { MessageBox.Show("Please fill bank detials..."); return; }
                                    }
                                }
                                else
                                {   //when no payments are made..
                                    // With nothing prepaid, the pending label's text is debited
                                    // as-is, so a blank or formatted label value goes straight
                                    // into the statement.
                                    str = "Insert into " + DayBookTbl + "(storeid,SubId,AccType,Amount,Paymode,Remark,EntryType,TransDt,FYearID, UserID)values('" + StoreID + "','152','Debit','" + lblPendingAmt.Text + "','By Return','By Purchase Invoice Return','Purchase Return',Convert(date,'" + System.DateTime.Now.ToString() + "',103),'" + FYearId + "','" + UserId + "')";
                                    objdal.dtTransaction.Rows.Add(str);
                                }

                                // The queued statements run together, and any positive count is
                                // treated as success. Balance and stock normalisation happen only
                                // after this point.
                                if (objdal.InsertUpdateDeleteData(objdal.dtTransaction) > 0)
                                {
                                    SupplierVoucherBalanceHelper.NormalizeSupplierBalanceAfterEntry(objdal, StoreID, FYearId);
                                    // This uses the product list captured before the flags
                                    // changed, so every item on the invoice is re-normalised.
                                    StockReconciliationHelper.NormalizeAffectedProductsAfterEntry(objdal, FYearId, affectedProducts.ToArray());
                                    pnlBillSearch.Visible = true;
                                    pnlBillEdit.Visible = false;
                                    // Disabling Cancel and switching to the search panel stop the
                                    // same loaded invoice from being cancelled twice on this
                                    // screen.
                                    btnCancel.Enabled = false;

                                    pnlName = "BillSearch";
                                    pnlVisibility();

                                    // The queue is cleared only on success; after a failure, the
                                    // next click clears it before building again.
                                    objdal.dtTransaction.Clear();
                                    dataGridViewBillDetails.DataSource = null;
                                    MessageBox.Show("Invoice Canceled successfully...");

                                }
                                else
                                {
                                    MessageBox.Show("Something went wrong. Try again.");
                                }

                                // StoreID and billNo are blanked on success and on failure, so the
                                // next action needs an invoice loaded again.
                                StoreID = "";
                                billNo = "";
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

                    // Reached when the grid has at most one row or the subtotal is not positive.
                    MessageBox.Show("Please go back and search again then Cancel/Return Purchase Invoice...");

                }
            }
            catch (Exception ex)
            {
                // The exception is logged before it is shown, and any statements queued so far
                // stay in dtTransaction until the next click clears them.
                DataAccessClass.SendExcepToDB(ex);
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }

        #endregion
    }
}
