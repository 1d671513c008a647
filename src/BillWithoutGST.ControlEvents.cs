/*
 * Drives a billing form for bills without GST. Edits to amount boxes call cal, which recomputes
 * the gross total, discount, whole-number final amount and round off. cal then settles the paid
 * and voucher-prepaid amounts against the bill, then the opening balance, then the customer
 * advance. Items reach the bill grid from a product lookup run when Enter is pressed in the
 * barcode box, and each one is followed by sumOfGridColumn and cal. Unbilled vouchers of the
 * selected customer can be listed, ticked and either bound to this form or handed to a Bill form.
 * The shared fields PrePendingAmtFlag, VoucherList, VoucherFlag, BillFlag, query, dt and countRow
 * carry state between these handlers.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Net.Mail;
using System.Data.OleDb;
using System.Net.Sockets;

namespace MelraRia
{
    public partial class BillWithoutGST : Form
    {
        #region Developer's Region

        /// <summary>
        /// calculate amount
        /// </summary>
        private void cal()
        {
            // The try covers the whole recalculation, so any failed conversion ends it in the
            // empty catch. Boxes already written by then keep their new values and the rest keep
            // their old ones, with no message shown.
            try
            {
                // Reset on every run. Only the surplus branches below raise it, and those branches
                // exclude each other, so after one run it is 0 or 1.
                PrePendingAmtFlag = 0;
                #region---ZERO If Fields Have No Values---
                // A lone "." cannot be converted to a number, so it becomes "0". Selecting the
                // text lets the next keystroke replace that "0" instead of appending to it.
                if (txtPaidamt.Text == ".")
                {
                    txtPaidamt.Text = "0";
                    txtPaidamt.SelectAll();
                }
                if (txtOtherCharges.Text == ".")
                {
                    txtOtherCharges.Text = "0";
                    txtOtherCharges.SelectAll();
                }
                if (txtDisPercent.Text == ".")
                {
                    txtDisPercent.Text = "0";
                    txtDisPercent.SelectAll();
                }
                // Each box that cal reads or writes is set to "0" when empty, so the conversions
                // below get a number. txtOpeningBal and txtPreBillPendingAmt get no default here,
                // so an empty value in either ends the run at its conversion.
                if (txtAdvance.Text == string.Empty || txtAdvance.Text == "")
                { txtAdvance.Text = "0"; }
                if (txtOtherCharges.Text == string.Empty || txtOtherCharges.Text == "")
                { txtOtherCharges.Text = "0"; }
                if (txtOtherPlusTot.Text == string.Empty || txtOtherPlusTot.Text == "")
                { txtOtherPlusTot.Text = "0"; }
                if (txtRoundOff.Text == string.Empty || txtRoundOff.Text == "")
                { txtRoundOff.Text = "0"; }
                if (txtPaidamt.Text == string.Empty || txtPaidamt.Text == "")
                { txtPaidamt.Text = "0"; }
                if (lblPendingAmt.Text == string.Empty || lblPendingAmt.Text == "")
                { lblPendingAmt.Text = "0"; }
                if (lblFinalamt.Text == string.Empty || lblFinalamt.Text == "")
                { lblFinalamt.Text = "0"; }
                if (txtSubTotal.Text == string.Empty || txtSubTotal.Text == "")
                { txtSubTotal.Text = "0"; }
                if (txtCurrentAdvance.Text == string.Empty || txtCurrentAdvance.Text == "")
                { txtCurrentAdvance.Text = "0"; }
                if (txtCurrentOpenBal.Text == string.Empty || txtCurrentOpenBal.Text == "")
                { txtCurrentOpenBal.Text = "0"; }
                if (txtDisPercent.Text == string.Empty || txtDisPercent.Text == "")
                { txtDisPercent.Text = "0"; }
                if (txtVoucherPrePaidAmt.Text == string.Empty || txtVoucherPrePaidAmt.Text == "")
                { txtVoucherPrePaidAmt.Text = "0"; }

                #endregion
                // Working values for one run. Only paidAmt, advance and openingbal are changed
                // again as the settlement steps consume the payment.
                double paidAmt = 0, openingbal = 0, advance = 0, finalamt = 0, subTotal = 0, otherPlus = 0, dis = 0, FinlasCalc = 0, disAmt = 0, CrAmt = 0, VPaidAmt = 0;
                double PreBillPendingAmt = 0, CrAdvanceAmt = 0;

                // The typed payment and the prepaid sum carried over from converted vouchers are
                // read separately here and added together further down.
                paidAmt = Convert.ToDouble(txtPaidamt.Text); //= NonGSTPaidAmt                
                VPaidAmt = Convert.ToDouble(txtVoucherPrePaidAmt.Text); //= VoucherPaidAmt                
                openingbal = Convert.ToDouble(txtOpeningBal.Text);
                advance = Convert.ToDouble(txtAdvance.Text);
                CrAdvanceAmt = Convert.ToDouble(txtCurrentAdvance.Text);
                PreBillPendingAmt = Convert.ToDouble(txtPreBillPendingAmt.Text);
                subTotal = Convert.ToDouble(txtSubTotal.Text);
                // Gross total is the subtotal plus other charges, rounded to two decimals. For
                // example, subtotal 1000 and other charges 50 give 1050, and that value is also
                // shown in txtOtherPlusTot.
                otherPlus = Math.Round(Convert.ToDouble(txtOtherCharges.Text) + subTotal, 2);
                dis = Convert.ToDouble(txtDisPercent.Text);
                //logic for cash discount implementation

                txtOtherPlusTot.Text = Convert.ToString(otherPlus);
                if (dis != 0)
                {
                    // The discount is a percentage of the gross total. For example, 10 percent of
                    // 1050 gives disAmt 105 and a net of 945.
                    disAmt = Math.Round(otherPlus * dis / 100, 2);
                    FinlasCalc = Math.Round(otherPlus - disAmt, 2);
                }
                else
                {
                    // With no discount the net equals the gross total, and the discount box shows
                    // 0.
                    FinlasCalc = otherPlus;
                    disAmt = 0;
                }

                txtDisAmt.Text = disAmt.ToString();
                //round off functionality completeion
                lblFinalamt.Text = Convert.ToString(Math.Round(FinlasCalc));

                // The final amount is the net rounded to a whole number by Math.Round, which takes
                // a midpoint to the even neighbour. The round off is final minus net: a net of
                // 945.40 gives final 945 and round off -0.4.
                finalamt = Math.Round(Convert.ToDouble(lblFinalamt.Text), 2);
                txtRoundOff.Text = Convert.ToString(Math.Round(finalamt - FinlasCalc, 2));

                //Pre Paid GST + Non GST Both First Receive
                if (VPaidAmt > 0)
                {
                    // Money already paid on converted vouchers counts as part of this payment, so
                    // it is applied to this bill before anything else.
                    paidAmt = paidAmt + VPaidAmt;
                }

                // A positive payment settles, in order, the bill, then the opening balance, then
                // the advance. Without a payment, only the existing advance is used against the
                // bill.
                if (paidAmt > 0)
                {
                    // The payment covers the bill, so nothing is pending and the surplus moves on.
                    // For example, paid 1200 on a final amount of 945 leaves 255.
                    if (paidAmt >= finalamt)
                    {
                        paidAmt = paidAmt - finalamt;
                        lblPendingAmt.Text = "0";

                        if (paidAmt > 0)
                        {
                            // The surplus first reduces a positive opening balance before any of
                            // it can reach the advance.
                            if (openingbal > 0)
                            {
                                // Surplus at least equal to the opening balance clears it. For
                                // example, a surplus of 255 against an opening balance of 200
                                // leaves 55.
                                if (paidAmt >= openingbal)
                                {
                                    paidAmt = paidAmt - openingbal;
                                    txtCurrentOpenBal.Text = "0";
                                    if (paidAmt > 0)
                                    {
                                        #region when paid amt >0
                                        // While a previous bill still has a pending amount, the
                                        // leftover is not added to the advance. The advance is
                                        // shown unchanged and PrePendingAmtFlag is raised instead.
                                        // Otherwise, advance 100 plus a leftover of 55 shows 155.
                                        if (PreBillPendingAmt > 0)
                                        {
                                            PrePendingAmtFlag += 1;
                                            if (advance >= 0)
                                            {
                                                txtCurrentAdvance.Text = advance.ToString();
                                            }
                                        }
                                        else //(PreBillPendingAmt <= 0)
                                        {
                                            if (advance >= 0)
                                            {
                                                txtCurrentAdvance.Text = (advance + paidAmt).ToString();
                                            }
                                        }
                                        #endregion
                                    }
                                }
                                else
                                {
                                    // Surplus smaller than the opening balance only lowers it. For
                                    // example, opening balance 300 minus a surplus of 255 shows
                                    // 45, and the whole payment is used up.
                                    txtCurrentOpenBal.Text = (openingbal - paidAmt).ToString();
                                    paidAmt = 0;
                                    if (paidAmt > 0)
                                    {
                                        if (advance >= 0)
                                        {
                                            txtCurrentAdvance.Text = (advance + paidAmt).ToString();
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // With no opening balance the surplus goes to the advance, under
                                // the same previous-pending rule as above.
                                if (paidAmt > 0)
                                {
                                    if (PreBillPendingAmt > 0)
                                    {
                                        PrePendingAmtFlag += 1;
                                        if (advance >= 0)
                                        {
                                            txtCurrentAdvance.Text = advance.ToString();
                                        }
                                    }
                                    else //(PreBillPendingAmt <= 0)
                                    {
                                        if (advance >= 0)
                                        {
                                            txtCurrentAdvance.Text = (advance + paidAmt).ToString();
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            // A payment exactly equal to the bill leaves the advance as it was.
                            if (paidAmt == 0)
                            {
                                txtCurrentAdvance.Text = advance.ToString();
                            }
                        }
                    }
                    else
                    {
                        // The payment is short of the bill, so the opening balance is shown
                        // unchanged and the existing advance is added to the payment to cover the
                        // rest.
                        openingbal = Convert.ToDouble(txtOpeningBal.Text);
                        txtCurrentOpenBal.Text = openingbal.ToString();
                        advance = Convert.ToDouble(txtAdvance.Text);
                        // For example, on a final amount of 945 with a payment of 500, an advance
                        // of 600 leaves advance 155 and nothing pending. An advance of 100 leaves
                        // 345 pending and the advance at 0.
                        if (advance + paidAmt >= finalamt)
                        {
                            txtCurrentAdvance.Text = ((advance + paidAmt) - finalamt).ToString();
                            lblPendingAmt.Text = "0";
                        }
                        else
                        {
                            lblPendingAmt.Text = (finalamt - (advance + paidAmt)).ToString();
                            txtCurrentAdvance.Text = "0";

                        }
                    }
                }
                else
                {
                    // if paid amt is null or empty then
                    openingbal = Convert.ToDouble(txtOpeningBal.Text);
                    // With no payment, the advance alone covers the bill. For example, advance
                    // 1000 against 945 leaves 55; advance 300 leaves 645 pending.
                    advance = Convert.ToDouble(txtAdvance.Text);
                    txtCurrentOpenBal.Text = openingbal.ToString();
                    if (advance >= finalamt)
                    {
                        advance = advance - finalamt;
                        txtCurrentAdvance.Text = advance.ToString();
                        lblPendingAmt.Text = "0";
                    }
                    else
                    {
                        lblPendingAmt.Text = (finalamt - advance).ToString();
                        txtCurrentAdvance.Text = "0";
                    }
                }
            }
            catch (Exception)
            { }
        }

        /// <summary>
        /// If Record Pending Then Pre-Pending Amount Not Add With Current_Prepending Field
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtPaidamt_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Both comparisons test for the empty string, so cal runs for any non-empty text.
                // That recalculates the bill on every keystroke in the paid box.
                if (txtPaidamt.Text != "" || txtPaidamt.Text != string.Empty)
                {
                    cal();
                }
                else
                {
                    // An emptied box is only selected here; it is set to "0" when focus leaves, in
                    // txtPaidamt_Leave.
                    txtPaidamt.SelectAll();
                }
            }
            catch (Exception ee)
            {
                MessageBox.Show(ee.Message);
            }
        }

        /// <summary>
        /// Check Keypressevent for txtPaidAmt
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtPaidamt_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Key filtering is delegated to objdal.KeyPress_For_Float_Value, the same helper used
            // by the other-charges and discount boxes.
            objdal.KeyPress_For_Float_Value(sender, e);
        }

        /// <summary>
        /// select All when txt_Paidamt clik
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtPaidamt_Click(object sender, EventArgs e)
        {
            // Selecting on click lets a new amount replace the old one in a single entry.
            txtPaidamt.SelectAll();
        }

        /// <summary>
        /// For Press Tab key.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtPaidamt_KeyDown(object sender, KeyEventArgs e)
        {
            // Key handling is delegated to objdal.KeyDownToPressTab, shared by every text box
            // handler below.
            objdal.KeyDownToPressTab(sender, e);
        }



        #region myRegion

        /// <summary>
        /// The cheque, bank, date, customer name and phone handlers all forward to the same helper,
        /// so these fields share one key-down behaviour.
        /// </summary>
        private void txtcheque_KeyDown(object sender, KeyEventArgs e)
        {
            objdal.KeyDownToPressTab(sender, e);
        }

        private void txtBankname_KeyDown(object sender, KeyEventArgs e)
        {
            objdal.KeyDownToPressTab(sender, e);
        }

        /// <summary>
        /// keydown for next tab
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtNextDt_KeyDown(object sender, KeyEventArgs e)
        {
            objdal.KeyDownToPressTab(sender, e);
        }

        /// <summary>
        /// key down for next tab
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtCustomerName_KeyDown(object sender, KeyEventArgs e)
        {
            objdal.KeyDownToPressTab(sender, e);
        }

        /// <summary>
        /// key down for next tab
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtCustomerPhone_KeyDown(object sender, KeyEventArgs e)
        {
            objdal.KeyDownToPressTab(sender, e);
        }

        #endregion

        /// <summary>
        /// If Record Pending Then Pre-Pending Amount Not Add With Current_Prepending Field
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtPaidamt_Leave(object sender, EventArgs e)
        {
            try
            {
                // On leaving, an empty paid box is set to "0" before recalculating, so the box is
                // never left blank.
                if (txtPaidamt.Text != "" || txtPaidamt.Text != string.Empty)
                {
                    cal();
                }
                else
                {
                    txtPaidamt.Text = "0";
                    cal();
                }
            }
            catch (Exception ee)
            {
                MessageBox.Show(ee.Message);
            }
        }

        /// <summary>
        /// To Restricts Single Quote
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtCustomerName_KeyPress(object sender, KeyPressEventArgs e)
        {
            // The address and bank name boxes use the same objdal helper; the customer combo
            // blocks the quote character itself in cbCustName_KeyPress.
            objdal.KeyPressForSingleQuoteRestriction(sender, e);
        }
        /// <summary>
        /// To Restricts Single Quote
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtaddress_KeyPress(object sender, KeyPressEventArgs e)
        {
            objdal.KeyPressForSingleQuoteRestriction(sender, e);
        }
        /// <summary>
        /// key down for next textbox
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtaddress_KeyDown(object sender, KeyEventArgs e)
        {
            objdal.KeyDownToPressTab(sender, e);
        }

        /// <summary>
        /// key down for next textbox
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtpartno_KeyDown(object sender, KeyEventArgs e)
        {
            objdal.KeyDownToPressTab(sender, e);
        }

        /// <summary>
        /// To Restricts Single Quote
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtBankname_KeyPress(object sender, KeyPressEventArgs e)
        {
            objdal.KeyPressForSingleQuoteRestriction(sender, e);
        }

        #endregion

        /// <summary>
        /// skip read-only columns of the grid by moving to the next cell
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGridViewBillGeneration_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            // Each comparison is separate and goes by the grid column Name. Entering any of these
            // four columns queues a Tab keystroke through SendKeys, which moves the cursor on to
            // the next cell.
            if (this.dataGridViewBillGeneration.Columns[e.ColumnIndex].Name == "SrNo")
            {
                SendKeys.Send("{TAB}");
            }
            if (this.dataGridViewBillGeneration.Columns[e.ColumnIndex].Name == "Stock")
            {
                SendKeys.Send("{TAB}");
            }
            if (this.dataGridViewBillGeneration.Columns[e.ColumnIndex].Name == "Total")
            {
                SendKeys.Send("{TAB}");
            }
            if (this.dataGridViewBillGeneration.Columns[e.ColumnIndex].Name == "FinalAmt")
            {
                SendKeys.Send("{TAB}");
            }
        }



        private void txtRoundOff_KeyDown(object sender, KeyEventArgs e)
        {
            // BeginInvoke defers the work until after the key has been processed, because KeyDown
            // fires before the character reaches the text box. Without it, the previous round-off
            // text would be read.
            this.BeginInvoke((MethodInvoker)delegate
            {
            try
            {
                // These partial entries cannot be converted yet, so they are skipped while typing.
                // Any other text that fails to convert shows the message in the catch.
                if ((txtRoundOff.Text.Trim() != "") && (txtRoundOff.Text.Trim() != "-") && (txtRoundOff.Text.Trim() != ".-") && (txtRoundOff.Text.Trim() != "-."))
                {
                    // The final amount shown becomes txtOtherPlusTot plus the typed round off. For
                    // example, 1050.60 with 0.40 shows 1051.
                    lblFinalamt.Text = Convert.ToString(Convert.ToDouble(txtOtherPlusTot.Text.Trim()) + Convert.ToDouble(txtRoundOff.Text.Trim()));
                }
            }
            catch (Exception)
            { MessageBox.Show("Please enter valid round off value or click on grid cell"); }
            });

        }

        private void txtRoundOff_KeyPress(object sender, KeyPressEventArgs e)
        {
            // An empty box is filled with "0" and selected, so the key being typed replaces it. A
            // leading "." is swallowed at this point.
            if (txtRoundOff.Text.Length == 0)
            {
                txtRoundOff.Text = "0";
                txtRoundOff.SelectAll();
                if (e.KeyChar == '.') { e.Handled = true; }
            }
            // Only digits, Backspace, "." and "-" pass; every other key is marked handled and
            // never reaches the box.
            if (!char.IsDigit(e.KeyChar))
            {
                if (e.KeyChar != (char)Keys.Back && e.KeyChar != '.' && e.KeyChar != '-')
                {
                    e.Handled = true;
                }
            }
            // At most one "." and one "-" may be in the box. A repeat of either character is
            // swallowed, but the position of "-" is not checked.
            if (e.KeyChar == '.' && (txtRoundOff.Text.IndexOf('.') > -1))
            { e.Handled = true; }
            if (e.KeyChar == '-' && (txtRoundOff.Text.IndexOf('-') > -1))
            { e.Handled = true; }
        }

        private void txtOtherCharges_KeyDown(object sender, KeyEventArgs e)
        {
            objdal.KeyDownToPressTab(sender, e);
        }

        private void txtOtherCharges_KeyPress(object sender, KeyPressEventArgs e)
        {
            objdal.KeyPress_For_Float_Value(sender, e);
        }

        /// <summary>
        /// to calculate the total amt (Other Charges/ Final Amt)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtOtherCharges_Leave(object sender, EventArgs e)
        {
            // Leaving the box recomputes the totals from whatever other charges were entered.
            try
            {
                cal();
            }
            catch (Exception ee)
            {
                MessageBox.Show(ee.Message);
            }
        }

        #region DeveloperRegion
        /// <summary>
        /// to clear fields when new bill button pressed 
        /// </summary>
        private void clearField()
        {
            try
            {
                // Clears the bill lines and resets every amount box. Most boxes become empty
                // rather than "0"; cal fills those with zeros on its next run.
                dataGridViewBillGeneration.Rows.Clear();
                cbCustName.SelectedIndex = 0; ;
                txtBankname.Text = string.Empty;
                txtcheque.Text = string.Empty;
                txtOtherCharges.Text = "0";
                txtAdvance.Text = "0";
                txtPaidamt.Text = string.Empty;
                // DateTime.Today converts with its midnight time part in the current culture
                // format.
                txtNextDt.Text = Convert.ToString(DateTime.Today);
                lblPendingAmt.Text = string.Empty;
                txtDisAmt.Text = string.Empty;
                txtDisPercent.Text = string.Empty;
                cbBillType.SelectedIndex = 0;
                txtOtherPlusTot.Text = string.Empty;
                lblFinalamt.Text = string.Empty;
                txtRoundOff.Text = string.Empty;
                txtSubTotal.Text = string.Empty;
                lblTotQty.Text = string.Empty;
                // MaxBillid and bindCustName run only after all the fields above have been reset.
                MaxBillid();
                bindCustName();
                btnGenerateBill.Visible = true;
                btnPrint.Visible = false;
                // The voucher prepaid amount goes back to "0" so a new bill does not inherit a
                // payment from converted vouchers.
                txtVoucherPrePaidAmt.Text = "0";
            }
            catch (Exception ee)
            {
                MessageBox.Show(ee.Message);
            }
        }
        #endregion

        /// <summary>
        /// click to create new bill 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnNewBill_Click(object sender, EventArgs e)
        {
            try
            {
                // After clearing, only the save and generate buttons stay visible. The copy,
                // reprint and WhatsApp buttons are hidden, and the report type is unlocked again.
                clearField();
                btnDuplicate.Visible = false;
                btnRecord.Visible = false;
                btnTransporter.Visible = false;
                btnTriplicate.Visible = false;
                btnWhatsapp.Visible = false;
                btnGenerateBill.Visible = true;
                btnSaveOnly.Visible = true;
                cbReportType.Enabled = true;
                pnlVoucherDtls.Visible = false;
            }
            catch (Exception ee)
            {
                MessageBox.Show(ee.Message);
            }
        }

        /// <summary>
        /// delete the data grid view data of perticular delete button(image) pressed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGridViewBillGeneration_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // The row comes from CurrentCell, while the clicked column comes from the event. A
                // header click gives a row index of -1, the indexer then throws, and the empty
                // catch swallows it.
                int rowIndex = dataGridViewBillGeneration.CurrentCell.RowIndex;
                DataGridViewCell cellInCurrentRow = dataGridViewBillGeneration[e.ColumnIndex, e.RowIndex];
                if (rowIndex > -1)
                {
                    if (cellInCurrentRow.OwningColumn.Name == "BtnImage")
                    {
                        // Button2, which is No, is the default, so pressing Enter does not delete.
                        // The result is compared through its ToString text.
                        string s = MessageBox.Show("Are you sure you want to delete?", "Close", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button2).ToString();
                        if (s == "Yes")
                        {
                            dataGridViewBillGeneration.Rows.RemoveAt(rowIndex);
                            dataGridViewBillGeneration.Refresh();
                        }
                    }
                }
            }
            catch (Exception)
            { }
        }

        /// <summary>
        /// To make other charges and remarks visible at the end of the bill
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cbBillType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Visibility is set before the grid columns are summed again for the chosen bill
                // type.
                visibilityBillType();
                sumOfGridColumn();
            }
            catch (Exception ee)
            {
                MessageBox.Show(ee.Message);
            }
        }

        /// <summary>
        /// Left empty; the round-off recalculation happens in txtRoundOff_KeyDown instead.
        /// </summary>
        private void txtRoundOff_TextChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// open the customer master to add a new customer
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnNewCust_Click(object sender, EventArgs e)
        {
            try
            {
                // formflag and flag are set before the customer form opens. This form is only
                // hidden, so it can be shown again after the customer is saved.
                formflag = "BillNonGST";
                CustomerMasterMarathi custform = new CustomerMasterMarathi();
                flag = "1";//addflag to customer Master form to insert 
                custform.MdiParent = this.ParentForm;
                custform.Show();
                this.Hide();
            }
            catch (Exception)
            {
            }
        }

        private void cbCustName_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // getCustDtls also runs when the combo loses focus and on every text change, so
                // customer details are reloaded at each of these points.
                getCustDtls();
            }
            catch (Exception)
            { }
        }

        private void btnView_Click(object sender, EventArgs e)
        {
            try
            {
                // Reads the customer fields custName, cont, address and gstin as they were last
                // loaded, together with the advance currently in the box.
                MessageBox.Show("Customer Name :" + custName +
                                "\n    Contact No :" + cont +
                                "\n         Address :" + address +
                                "\n      GSTIN No :" + gstin +
                                "\n Adv Amt :" + txtAdvance.Text, "Customer Details");
            }
            catch (Exception)
            {
            }
        }
        private void btnpreview_Click(object sender, EventArgs e)
        {
            try
            {
                // The preview prints with whatever BillFlag the last copy button set, because this
                // handler does not reset it.
                PrintShowBill();
            }
            catch (Exception de)
            { MessageBox.Show(de.ToString()); }
        }

        private void dataGridViewBillGeneration_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Works like the image-column delete in CellClick, but is triggered by the Delete
                // key. A null CurrentCell makes the first line throw into the empty catch.
                int rowIndex = dataGridViewBillGeneration.CurrentCell.RowIndex;
                if (rowIndex > -1)
                {
                    if (e.KeyCode == Keys.Delete)
                    {
                        string s = MessageBox.Show("Are you sure you want to close?", "Close", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button2).ToString();
                        if (s == "Yes")
                        {
                            dataGridViewBillGeneration.Rows.RemoveAt(rowIndex);
                            dataGridViewBillGeneration.Refresh();
                        }
                    }
                }
            }
            catch (Exception)
            { }
        }

        private void cbStateType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // A change of state type only re-sums the grid; it does not call cal directly.
                sumOfGridColumn(); //to apply when state type changed
            }
            catch (Exception)
            {
            }

        }


        #region developers

        private void btnSaveOnly_Click(object sender, EventArgs e)
        {
            // The flag is set before the generate-bill click is raised so that handler can see a
            // save-only request. PerformClick raises Click only while btnGenerateBill can be
            // selected, that is, while it is visible and enabled.
            btnSaveOnlyCliked = true;
            btnGenerateBill.PerformClick();

        }

        #endregion

        /// <summary>
        /// when press on cahs discount then calculation done on separate leavel
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtDisPercent_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // A discount change recalculates on every keystroke, and the empty catch hides any
                // failure.
                cal();
            }
            catch (Exception)
            {
            }
        }

        private void txtcashdiscountamt_TextChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// to print duplicated bill
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnduplicate_Click(object sender, EventArgs e)
        {
            try
            {
                // BillFlag stays "DUPLICATE COPY" after printing until another copy button changes
                // it. The three handlers below follow the same pattern.
                BillFlag = "DUPLICATE COPY";
                PrintShowBill();
            }
            catch (Exception ee)
            {

                MessageBox.Show(ee.Message);
            }
        }

        /// <summary>
        /// to print triplicate bill
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btntriplicate_Click(object sender, EventArgs e)
        {
            try
            {
                BillFlag = "TRIPLICATE COPY";
                PrintShowBill();
            }
            catch (Exception ee)
            {

                MessageBox.Show(ee.Message);
            }
        }

        /// <summary>
        /// to print transporter's bill
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btntransporter_Click(object sender, EventArgs e)
        {
            try
            {
                BillFlag = "TRANSPORTER COPY";
                PrintShowBill();
            }
            catch (Exception ee)
            {

                MessageBox.Show(ee.Message);
            }
        }

        /// <summary>
        /// to print record's bill
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnrecord_Click(object sender, EventArgs e)
        {
            try
            {
                BillFlag = "RECORD COPY";
                PrintShowBill();
            }
            catch (Exception ee)
            {

                MessageBox.Show(ee.Message);
            }
        }



        private void txtDisPercent_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Uses the same numeric key helper as the paid and other-charges boxes.
            objdal.KeyPress_For_Float_Value(sender, e);
        }

        private void txtDisPercent_Click(object sender, EventArgs e)
        {
            txtDisPercent.SelectAll();
        }

        private void txtOtherCharges_Click(object sender, EventArgs e)
        {
            txtOtherCharges.SelectAll();
        }

        private void txtOtherCharges_TextChanged(object sender, EventArgs e)
        {
            // Mirrors txtPaidamt_TextChanged: non-empty text recalculates, and empty text is only
            // selected.
            if (txtOtherCharges.Text != "" || txtOtherCharges.Text != string.Empty)
            {
                cal();
            }
            else
            {
                txtOtherCharges.SelectAll();
            }
        }

        private void cbCustName_Leave(object sender, EventArgs e)
        {
            try
            {
                getCustDtls();
            }
            catch (Exception)
            { }
        }

        private void textBox2_TextChanged(object sender, EventArgs e)
        {

        }

        private void label24_Click(object sender, EventArgs e)
        {

        }

        public void Visiablity()
        {
            // The vehicle panel shows only for these two exact report names; every other format
            // hides it.
            if (cbReportType.Text == "NEW STANDARD FORMAT" || cbReportType.Text == "POLYMER FORMAT NONGST")
            {
                pnlVehicleDtls.Visible = true;
            }
            else
            {
                pnlVehicleDtls.Visible = false;
            }
        }

        private void cbReportType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                Visiablity();
            }
            catch (Exception)
            {
                // The bare throw rethrows with the original stack trace.
                throw;
            }
        }

        /// <summary>
        /// Adds one product, the first row of the Query result, to the bill grid. A product already
        /// in the grid has its quantity raised by one instead. The query text is also kept in the
        /// shared field query.
        /// </summary>
        private void AddItemsInGridOnBarTextChange(string Query, bool IsBarcode, bool IsSrNo)
        {
            try
            {
                query = Query;
                int i = 0;
                int ij = 0;
                // Nothing happens unless a barcode lookup was requested and the barcode box holds
                // at least five characters.
                if ((IsBarcode == false) || (txtbarcode.Text.Length < 5))
                {
                    return;
                }
                dt = objdal.GetDataTable(query);
                if (dt.Rows.Count > 0)
                {
                    // Only the first matching row is used, and every new line starts at quantity
                    // 1.
                    string barcodee = Convert.ToString(dt.Rows[0]["Itemname"]);
                    string PartNo = Convert.ToString(dt.Rows[0]["MRP"]);
                    double PricePerUnitPrice = Math.Round(Convert.ToDouble(dt.Rows[0]["PricePerUnit"]), 2);
                    string QTy = Convert.ToString(1);
                    string HSNCode;
                    string UNitOfMeasurment;
                    #region
                    HSNCode = Convert.ToString(dt.Rows[0]["HSNcode"]);
                    UNitOfMeasurment = Convert.ToString(dt.Rows[0]["UOM"]);
                    #endregion
                    PricePerUnitPrice = Math.Round(Convert.ToDouble(PricePerUnitPrice), 2);
                    double total = 0;
                    // For a new line the total equals the unit price, because the quantity is 1.
                    total = Math.Round(PricePerUnitPrice * Convert.ToDouble(QTy), 2);
                    #region temp
                    string Stockk = Convert.ToString(dt.Rows[0]["Stock"]);

                    double taxcal = Math.Round(total, 2);
                    // The 13 values are positional and must follow the grid's column order. A
                    // count of one row or less is treated as an empty grid, and the last row is
                    // left out of the search below.
                    if (dataGridViewBillGeneration.Rows.Count <= 1)
                    {
                        dataGridViewBillGeneration.Rows.Add(0, barcodee, Stockk, HSNCode, QTy, 0, UNitOfMeasurment, PricePerUnitPrice, 0, total, 0, 0, taxcal);
                        txtbarcode.Text = string.Empty;
                    }
                    else
                    {
                        ij = 0;
                        // A matching ItemName raises the shared countRow and records the row in i.
                        // Afterwards, countRow equal to 1 appends a new line; any other value adds
                        // one to row i's Qty, and countRow is set back to 1.
                        for (ij = 0; ij < dataGridViewBillGeneration.Rows.Count - 1; ij++)
                        {
                            if (dataGridViewBillGeneration.Rows[ij].Cells["ItemName"].Value.ToString() == barcodee)
                            {
                                countRow += 1; i = ij;
                                break;
                            }
                        }
                        if (countRow == 1)
                        {
                            dataGridViewBillGeneration.Rows.Add(0, barcodee, Stockk, HSNCode, QTy, 0, UNitOfMeasurment, PricePerUnitPrice, 0, total, 0, 0, taxcal);
                        }
                        else
                        {
                            double qtyyy = 0;
                            qtyyy = Convert.ToDouble(dataGridViewBillGeneration.Rows[i].Cells["Qty"].Value);
                            dataGridViewBillGeneration.Rows[i].Cells["Qty"].Value = Convert.ToDouble(qtyyy + 1);
                            // The Total is recomputed from the new quantity and stored as text
                            // with two decimals. For example, quantity 2 at 50 becomes 3 and
                            // "150.00".
                            dataGridViewBillGeneration.Rows[i].Cells["Total"].Value = Convert.ToDouble((qtyyy + 1) * Convert.ToDouble(PricePerUnitPrice)).ToString("#######0.00");
                            countRow = 1;

                        }
                        txtbarcode.Text = string.Empty;
                    }
                    // When all three configurable field columns are named and QtyCalculation is
                    // "True", any empty cell among them in row ij is set to 1. ij is the search
                    // index where the loop stopped, or 0 for a first line.
                    if (Field1Label != string.Empty && Field2Label != string.Empty && Field3Label != string.Empty && QtyCalculation == "True")
                    {
                        if (dataGridViewBillGeneration[Field1Label, ij].Value == null)
                        {
                            dataGridViewBillGeneration.Rows[ij].Cells[Field1Label].Value = 1;
                        }
                        if (dataGridViewBillGeneration[Field2Label, ij].Value == null)
                        {
                            dataGridViewBillGeneration.Rows[ij].Cells[Field2Label].Value = 1;
                        }
                        if (dataGridViewBillGeneration[Field3Label, ij].Value == null)
                        {
                            dataGridViewBillGeneration.Rows[ij].Cells[Field3Label].Value = 1;
                        }
                    }
                    #endregion
                    // scroll automatically to last row of the datagridview
                    dataGridViewBillGeneration.FirstDisplayedScrollingRowIndex = dataGridViewBillGeneration.Rows.Count - 1;
                    // Scrolls so the last row is visible, then recomputes the grid totals; cal
                    // runs afterwards in the caller.
                    sumOfGridColumn();
                }
            }
            catch (Exception ee)
            {
                MessageBox.Show(ee.Message.ToString());
            }

        }

        /// <summary>
        /// Empty handler: lookups run only when Enter is pressed, in txtbarcode_KeyDown, not on
        /// each character.
        /// </summary>
        private void txtbarcode_TextChanged(object sender, EventArgs e)
        {
        }

        private void txtbarcode_Click(object sender, EventArgs e)
        {
            txtbarcode.SelectAll();
        }

        private void txtbarcode_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // CalculationBySalePrice picks which price column to read. Either column is
                // aliased as PricePerUnit, so the grid code reads a single name.
                if (e.KeyCode == Keys.Return)
                {
                    if (CalculationBySalePrice == "True")
                    {
                        PriceCalculation = " SalePrice ";
                    }
                    else
                    {
                        PriceCalculation = " PricePerUnit ";
                    }

                    // Single quotes are doubled so the text stays inside the SQL string literal.
                    // The same text is matched against Barcode or Itemname, among rows with Flag
                    // 'A'.
                    string barcodeText = txtbarcode.Text.Replace("'", "''");
                    query = "select Itemname , HSN as HSNcode, " + PriceCalculation + " as  PricePerUnit, Stock as Stock, UOM as UOM,GST as GSTrate,MinQty,ISNULL(MinDiscount,0)as MinDiscount,ISNULL(MaxDiscount,0)as MaxDiscount,ISNULL(MinPrice,0)as MinPrice,ISNULL(MaxPrice,0) as MaxPrice,Isnull(MRP,0) As MRP from ProductDtls  where (Barcode='" + barcodeText + "' or  Itemname=N'" + barcodeText + "') and Flag='A'";
                    // Order matters: the grid is updated first, focus returns for the next scan,
                    // then cal recomputes the bill from the new subtotal.
                    AddItemsInGridOnBarTextChange(query, true, false);
                    txtbarcode.Focus();
                    cal();
                }
            }
            catch (Exception re)
            {
                MessageBox.Show(re.Message);
                // Besides the message, the exception is passed to SendExcepToDB.
                DataAccessLayer.DataAccessClass.SendExcepToDB(re);
            }
        }

        private void txtbarcode_Leave(object sender, EventArgs e)
        {
            // Leaving the box with text in it clears the text and pulls focus back, so an
            // unfinished scan cannot stay in the box.
            if (txtbarcode.Text != string.Empty)
            {
                txtbarcode.Text = string.Empty;
                txtbarcode.Focus();
            }
        }

        //Purpose: To get Voucher EntryDetails And To Convert into GST_Bill
        private void btngetdtls_Click(object sender, EventArgs e)
        {
            try
            {
                // The voucher panel is opened before it is refilled for the customer currently
                // selected.
                pnlVoucherDtls.Visible = true;
                // The converted lines are dropped, so what a voucher load set is reset with them:
                // the loaded-voucher list and flag, and the format it locked (as at load; New Bill unlocks it).
                dgvVoucherDtls.Rows.Clear();
                dataGridViewBillGeneration.Rows.Clear();
                if (VoucherFlag == "True")
                {
                    cbReportType.SelectedIndex = 0;
                    cbReportType.Enabled = true;
                }
                VoucherList = "";
                VoucherFlag = "False";
                // FillGrid reloads the voucher list from the database with the reset state above.
                FillGrid();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }



        public void FillGrid()
        {
            try
            {

                // Clears the shared dt and the voucher grid so rows from an earlier customer do
                // not remain.
                dt.Rows.Clear();
                dgvVoucherDtls.Rows.Clear();
                string Query = "";
                {
                    // Lists only active invoice vouchers with no BillId, for the customer name as
                    // typed and the current FYearId. Single quotes in the name are doubled.
                    Query = "SELECT V.VoucherNo,TotalQty,Vdate,VehcNo,AllMaterialName,ISNULL(VoucherPaid,0) as VoucherPaid FROM Voucher V INNER JOIN  CustomerMaster CM ON CM.Custid=V.Custid    where V.Flag='A' AND Cm.Custname=N'" + cbCustName.Text.Trim().Replace("'", "''") + "' AND BillId IS NULL AND V.FYearID='" + FYearId + "' and VoucherType='Invoice' ";
                }
                dt = objdal.GetDataTable(Query);

                // The headers are rebuilt before the rows are added, because the rows are filled
                // by position.
                addDataGridHeaders();

                if (dt.Rows.Count > 0)
                {
                    foreach (DataRow dr in dt.Rows)
                    {
                        // The six values are positional and follow the columns created in
                        // addDataGridHeaders.
                        dgvVoucherDtls.Rows.Add(dr["VoucherNo"].ToString(),
                                      dr["TotalQty"].ToString(),
                                      dr["Vdate"].ToString(),
                                      dr["VehcNo"].ToString(),
                                      dr["AllMaterialName"].ToString(),
                                      dr["VoucherPaid"].ToString());
                    }
                    // Every data column is read-only, so the checkbox column is the only one the
                    // user can change.
                    string[] readonlycols = new string[] { "VOUCHER NO", "TOTAL QTY", "VOUCHER DATE", "VEHICLE NO", "PRODUCT NAME" };
                    objdal.GridColumnReadOnlyTrue(dgvVoucherDtls, readonlycols); //To make readonly true n false


                    // VoucherPaid is hidden but kept, because btnConvert_Click sums it for the
                    // ticked rows.
                    string[] availableCols = new string[] { "VoucherPaid" };
                    objdal.GridColumnVisibleFalse(dgvVoucherDtls, availableCols); //To make visible true n false

                }
                else
                {
                    MessageBox.Show("No Records Found");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void addDataGridHeaders()
        {
            try
            {
                // Setting ColumnCount to 6 drops any columns past the sixth, so the checkbox added
                // below is recreated on each call instead of piling up.
                dgvVoucherDtls.ColumnCount = 6;//no of col we want to add by manually
                dgvVoucherDtls.Columns[0].Name = "VOUCHER NO";
                dgvVoucherDtls.Columns[1].Name = "TOTAL QTY";
                dgvVoucherDtls.Columns[2].Name = "VOUCHER DATE";
                dgvVoucherDtls.Columns[3].Name = "VEHICLE NO";
                dgvVoucherDtls.Columns[4].Name = "PRODUCT NAME";
                dgvVoucherDtls.Columns[5].Name = "VoucherPaid";

                DataGridViewCheckBoxColumn checkboxColumn = new DataGridViewCheckBoxColumn();
                checkboxColumn.Name = "chk_column";
                checkboxColumn.HeaderText = "";
                checkboxColumn.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;

                // The checkbox column lands at index 6, after the six text columns, under the name
                // chk_column.
                dgvVoucherDtls.Columns.Add(checkboxColumn); //add checkbox column to the datagridview

                dgvVoucherDtls.Columns[0].Width = 50;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void btnConvert_Click(object sender, EventArgs e)
        {
            // This local VoucherList hides the form field of the same name; the field is reached
            // through this.VoucherList further down.
            string VoucherList = "";

            try
            {
                double VoucherPaidAmt = 0;

                for (int i = 0; i < dgvVoucherDtls.Rows.Count; i++)
                {
                    // A checkbox never touched has a null value and is skipped. A non-null value
                    // is cast to bool, and a non-bool value fails into the catch.
                    if (dgvVoucherDtls.Rows[i].Cells[this.checkBoxColIndex].Value != null)
                    {

                        if ((bool)dgvVoucherDtls.Rows[i].Cells["chk_column"].Value == true)
                        {
                            string id = dgvVoucherDtls.Rows[i].Cells[idColIndex].Value.ToString();
                            // Each id is prefixed with a comma. For example, ticking 12 and 15
                            // builds ",12,15" and adds both VoucherPaid amounts.
                            VoucherList = VoucherList + ',' + id;
                            VoucherPaidAmt = VoucherPaidAmt + Convert.ToDouble(dgvVoucherDtls.Rows[i].Cells["VoucherPaid"].Value);
                        }
                    }
                }
                if (VoucherList != string.Empty)
                {
                    // The prepaid box is filled before the user chooses, so it keeps the summed
                    // amount even if the dialog is cancelled.
                    if (VoucherPaidAmt > 0)
                    {
                        pnlVoucherPrePaid.Visible = true;
                        txtVoucherPrePaidAmt.Text = Convert.ToString(VoucherPaidAmt);
                    }
                    // Dropping the leading comma turns ",12,15" into "12,15".
                    VoucherList = VoucherList.Substring(1);
                    DialogResult result = MessageBox.Show("Are you sure U want to Convert Voucher into GST_Bill YES FOR NON_GSTBILL \nNO FOR GSTBill", "Close", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                    // Yes binds the vouchers to this form, No opens a Bill form with the same ids,
                    // year and paid sum, and Cancel does nothing further.
                    if (result.ToString() == "Yes")
                    {
                        this.VoucherNo = VoucherList;
                        bindVoucherCustDtls(this.VoucherNo);
                        // The field grows with a leading comma. For example, "" plus "12,15"
                        // becomes ",12,15".
                        this.VoucherList = this.VoucherList + ',' + this.VoucherNo;
                    }
                    else if (result.ToString() == "No")
                    {
                        Bill Bill = new Bill();
                        Bill.VOCHERID = VoucherList;
                        Bill.FYearId = FYearId;
                        Bill.FrmVoucherPaid = Convert.ToString(VoucherPaidAmt);
                        Bill.MdiParent = this.ParentForm;
                        Bill.Show();
                    }
                }
                else
                {
                    MessageBox.Show("Please Select At Least One Record");
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void txtVoucherNo_KeyDown(object sender, KeyEventArgs e)
        {
            // Only Enter with a non-empty box loads a voucher. The box is cleared and refocused
            // afterwards, ready for the next number.
            if (e.KeyCode == Keys.Return && txtVoucherNo.Text != string.Empty)
            {
                VoucherNo = txtVoucherNo.Text.Trim();
                bindVoucherCustDtls(Convert.ToString(VoucherNo));
                str = "Select ISNULL(VoucherPaid,0) AS VoucherPaid FROM Voucher where VoucherNo='" + VoucherNo.Replace("'", "''") + "' and FyearId='" + FYearId + "' and VoucherType='Invoice'";
                // The paid amount of the voucher replaces whatever is in the prepaid box rather
                // than being added to it, and the panel shows only when the amount is above zero.
                string VoucherPaidAmt = objCU.getvalue(str);
                if (Convert.ToDouble(VoucherPaidAmt) > 0)
                {
                    pnlVoucherPrePaid.Visible = true;
                    txtVoucherPrePaidAmt.Text = VoucherPaidAmt;
                }
                // The entered number is appended to the field list with a comma, in the same form
                // btnConvert_Click uses.
                this.VoucherList = this.VoucherList + ',' + this.VoucherNo;
                txtVoucherNo.Text = string.Empty;
                txtVoucherNo.Focus();
            }
        }

        private void cbCustName_TextChanged(object sender, EventArgs e)
        {
            // Runs on every text change, so customer details are reloaded while the name is being
            // typed.
            getCustDtls();
        }

        private void cbCustName_KeyPress(object sender, KeyPressEventArgs e)
        {
            // A single quote is swallowed here, so it cannot reach the customer name used in
            // queries such as the one in FillGrid.
            if (e.KeyChar == '\'')
            {
                e.Handled = true;
            }
        }

        private void txtVoucherPrePaidAmt_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // A change to the voucher prepaid amount recalculates the bill at once, because
                // cal adds this amount to the payment.
                cal();
            }
            catch (Exception)
            {
            }
        }

        private void txtVoucherPrePaidAmt_Leave(object sender, EventArgs e)
        {
            try
            {
                // Recalculates again on leave, with the same empty catch.
                cal();
            }
            catch (Exception)
            {
            }
        }

        private void txtVehicleNo_TextChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer components container only when called from Dispose, not from a
            // finalizer, then lets the base Form release its own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
