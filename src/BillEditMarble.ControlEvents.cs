/*
 * Recalculates a bill's money fields as the user edits them, and handles the grid, search,
 * transfer and format controls of the bill edit form. The text boxes act as the shared numeric
 * state. othercal adds other charges and the calculation field to the subtotal. The discount
 * handlers turn a percent into an amount, or an amount back into a percent. CalDiscount then
 * applies the discount, bill-wise tax and rounding to give the final amount. Keystroke filtering,
 * combo binding and SQL submission are passed to objdal. Statements are queued in the shared
 * objdal.dtTransaction table, which is cleared before each save or transfer.
 */
using System;
using System.Data;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using DataAccessLayer;

namespace MelraRia
{
    public partial class BillEditMarble : Form
    {
        private void btnUpdate_Click(object sender, EventArgs e)
        {
            try
            {
                // Empties the shared statement table before UpdateBill, so UpdateBill starts with
                // no queued rows.
                objdal.dtTransaction.Clear();
                UpdateBill();

            }
            catch (Exception ee)
            {
                // Failures are logged through SendExcepToDB and then shown, and the form stays
                // open with its values unchanged.
                DataAccessClass.SendExcepToDB(ee);
                MessageBox.Show(ee.Message);
            }
        }

        /// <summary>
        /// Works from txtOtherPlusTot, txtDisAmtBillWise and cbBillGstPer. It writes the discount,
        /// tax, final amount and round-off boxes. It reads the discount amount, not the percent, so
        /// a percent only takes effect after calDisPercent has filled txtDisAmtBillWise.
        /// </summary>
        private void CalDiscount()
        {
            if (txtPaidamt.Text == ".")
            {
                txtPaidamt.Text = "0";
            }
            if (txtOtherCharges.Text == ".")
            {
                txtOtherCharges.Text = "0";
            }
            if (txtOtherCharges.Text == "" || txtOtherCharges.Text == string.Empty)
            {
                txtOtherCharges.Text = "0";
            }

            if (txtCalculationField.Text == ".")
            {
                txtCalculationField.Text = "0";
                // After the reset the text is selected, so the next keystroke replaces the "0"
                // instead of being appended to it.
                txtCalculationField.SelectAll();
            }
            if (txtCalculationField.Text == "" || txtCalculationField.Text == string.Empty)
            {
                txtCalculationField.Text = "0";
            }
            if (txtOtherPlusTot.Text == "" || txtOtherPlusTot.Text == string.Empty)
            {
                txtOtherPlusTot.Text = "0";
            }
            if (txtRoundOff.Text == "" || txtRoundOff.Text == string.Empty)
            {
                txtRoundOff.Text = "0";
            }
            if (txtPaidamt.Text == "" || txtPaidamt.Text == string.Empty)
            {
                txtPaidamt.Text = "0";
            }
            if (lblPendingAmt.Text == "" || lblPendingAmt.Text == string.Empty)
            {
                lblPendingAmt.Text = "0";
            }
            if (lblFinalamt.Text == "" || lblFinalamt.Text == string.Empty)
            {
                lblFinalamt.Text = "0";
            }
            // Resetting this box to "0" inside its own TextChanged handler raises TextChanged once
            // more. That nested pass finds "0" and changes nothing further.
            if (string.IsNullOrEmpty(txtDisPercent.Text) || txtDisPercent.Text == ".")
            {
                txtDisPercent.Text = "0";
            }
            if (string.IsNullOrEmpty(txtDisAmtBillWise.Text) || txtDisAmtBillWise.Text == ".")
            {
                txtDisAmtBillWise.Text = "0";
            }
            if (string.IsNullOrEmpty(SubTotalg.Text) || SubTotalg.Text == ".")
            {
                SubTotalg.Text = "0";
            }
            double num = 0;
            double otherPlusTotal = 0;
            double disAmount = 0;
            double finalamt = 0;
            double gstPer = 0;
            double Gstamt = 0;
            double num2 = Convert.ToDouble(this.txtDisPercent.Text);
            disAmount = Convert.ToDouble(this.txtDisAmtBillWise.Text);
            // cbBillGstPer is not normalised above, so its text must parse as a number or this
            // line throws.
            gstPer = Convert.ToDouble(this.cbBillGstPer.Text);
            Convert.ToDouble(this.SubTotalg.Text);
            otherPlusTotal = Convert.ToDouble(this.txtOtherPlusTot.Text);
            // The setting is compared as the exact string "True", and any other value turns
            // bill-wise discount off.
            if (DataAccessClass.BillDiscount == "True")
            {
                // With discount on, the total is reduced by the amount box and rounded to 2
                // places. Example: 1000 - 50 gives 950.
                finalamt = Math.Round(otherPlusTotal - Convert.ToDouble(this.txtDisAmtBillWise.Text.Trim()), 2);
            }
            else
            {
                finalamt = otherPlusTotal;
                // With discount off, the amount is zeroed here and written back below, so the box
                // shows "0" whatever the user typed.
                disAmount = 0;
            }
            // When GstCalculation is not "BillWise", no tax is added here and txtBillGstAmt keeps
            // its earlier value.
            if (DataAccessClass.GstCalculation == "BillWise")
            {
                if (gstPer != 0)
                {
                    // Only when companyName contains "prirotor": the discount comes off the taxable base
                    // before tax, and that reduced base is written back at once.
                    if (companyName.Contains("prirotor"))
                    {
                        otherPlusTotal -= Convert.ToDouble(this.txtDisAmtBillWise.Text);
                        this.txtOtherPlusTot.Text = Convert.ToString(otherPlusTotal);
                    }
                    // Tax is charged on otherPlusTotal. Outside the "prirotor" branch that is the
                    // total before the bill discount. Example: 1000 at 18% gives 180, then 950 +
                    // 180 = 1130.
                    Gstamt = Math.Round(otherPlusTotal * gstPer / 100, 2);
                    finalamt += Gstamt;
                }
                else
                {
                    // Gstamt is still 0 here, so finalamt is unchanged and the tax box is set to
                    // "0".
                    finalamt += Gstamt;
                    Gstamt = 0;
                }
                this.txtBillGstAmt.Text = Gstamt.ToString();
            }
            // In the "prirotor" case this box is written only inside the tax branch above. With a
            // zero rate or item-wise tax it keeps the value it was read with.
            if (!companyName.Contains("prirotor"))
            {
                this.txtOtherPlusTot.Text = Convert.ToString(otherPlusTotal);
            }
            // The discount box is rewritten even when unchanged, so it shows 0 whenever bill
            // discount is off.
            this.txtDisAmtBillWise.Text = disAmount.ToString();
            // Math.Round with one argument rounds halves to the even integer. Example: 1130.5
            // gives 1130 and 1131.5 gives 1132.
            this.lblFinalamt.Text = Convert.ToString(Math.Round(finalamt));
            num = Math.Round(Convert.ToDouble(this.lblFinalamt.Text), 2);
            // The round-off is the rounded label minus the exact total. Example: 1129.63 becomes
            // 1130 with round-off 0.37, and 1130.40 becomes 1130 with -0.4.
            this.txtRoundOff.Text = Convert.ToString(Math.Round((num - finalamt), 2));
        }
        private void txtPaidamt_Leave(object sender, EventArgs e)
        {
            try
            {
                // Runs the same paid-amount routine that the Update button's hover handler uses.
                txtPaidAmt_KeyPressOrLeave();
            }
            catch (Exception ee)
            {
                DataAccessClass.SendExcepToDB(ee);
                MessageBox.Show(ee.Message);
            }

        }

        private void dropDownSearchBy_KeyDown(object sender, KeyEventArgs e)
        {
            objdal.KeyDownToPressTab(sender, e);
        }
        private void txtSearchParam_KeyPress(object sender, KeyPressEventArgs e)
        {
            // When cbSearchParam's caret is at position 0, the typed character is upper-cased.
            // Only a character typed at the start of the box is affected.
            if (cbSearchParam.SelectionStart == 0)
            {
                e.KeyChar = char.ToUpper(e.KeyChar);
            }


            // The key is upper-cased first, then passed to objdal's single-quote check, which sees
            // the changed character.
            objdal.KeyPressForSingleQuoteRestriction(sender, e);
        }


        private void txtpartno_KeyDown(object sender, KeyEventArgs e)
        {
            objdal.KeyDownToPressTab(sender, e);
        }

        private void txtpartno_KeyPress(object sender, KeyPressEventArgs e)
        {
            objdal.KeyPressForSingleQuoteRestriction(sender, e);
        }


        private void txtcheque_KeyPress(object sender, KeyPressEventArgs e)
        {
            objdal.KeyPressForSingleQuoteRestriction(sender, e);
        }



        private void txtBankname_KeyPress(object sender, KeyPressEventArgs e)
        {
            objdal.KeyPressForSingleQuoteRestriction(sender, e);
        }

        /// <summary>
        /// Empty handler; entering a cell triggers no recalculation.
        /// </summary>
        private void dataGridViewBillGeneration_CellEnter(object sender, DataGridViewCellEventArgs e)
        {

        }

        private void dataGridViewBillGeneration_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // The row to remove comes from the grid's current cell. The clicked cell, taken
                // from the event indices, only decides whether the click was on the BtnImage
                // column.
                int rowIndex = dataGridViewBillGeneration.CurrentCell.RowIndex;
                DataGridViewCell currentcell = dataGridViewBillGeneration[e.ColumnIndex, e.RowIndex];
                if ((rowIndex > -1) && (currentcell.OwningColumn.Name == "BtnImage"))
                {
                    // The default button is the second one, No, so pressing Enter on the prompt
                    // keeps the row. The result is matched as the text "Yes".
                    if (MessageBox.Show("Are you sure you want to remove record?", "Close",
                         MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button2).ToString() == "Yes")
                    {
                        // Removing a row does not call othercal or CalDiscount, so the totals stay
                        // as they were until one of the amount fields is left.
                        dataGridViewBillGeneration.Rows.RemoveAt(rowIndex);
                        dataGridViewBillGeneration.Refresh();
                    }
                }

            }
            catch (Exception ee)
            {
                DataAccessClass.SendExcepToDB(ee);
                MessageBox.Show(ee.Message);
            }
        }

        private void txtOtherCharges_KeyDown(object sender, KeyEventArgs e)
        {
            objdal.KeyDownToPressTab(sender, e);
        }

        private void txtOtherCharges_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Unlike the discount box, this filter lets a minus sign through, so other charges can
            // be negative and reduce the total.
            objdal.KeyPress_For_Float_Value_WithMinus(sender, e);
        }

        private void txtOtherCharges_Leave(object sender, EventArgs e)
        {
            try
            {
                if (txtOtherCharges.Text == string.Empty)
                {
                    txtOtherCharges.Text = "0";
                }
                othercal();

            }
            catch (Exception ee)
            {
                DataAccessClass.SendExcepToDB(ee);
                MessageBox.Show(ee.Message);
            }
        }

        /// <summary>
        /// Sets the pre-discount total to SubTotalg + other charges + calculation field, rounded to
        /// 2 places. Example: 1000 + 50 + (-10) gives 1040. CalDiscount then recomputes the final
        /// amount and round-off from that total, so the values written here are only interim.
        /// </summary>
        private void othercal()
        {
            // All three boxes must already hold numbers. txtCalculationField is normalised only in
            // its own Leave handler and in CalDiscount, which runs after this line.
            subtotalvalue = Math.Round(Convert.ToDouble(SubTotalg.Text.Trim()) + Convert.ToDouble(txtOtherCharges.Text.Trim()) + Convert.ToDouble(txtCalculationField.Text.Trim()), 2);
            txtOtherPlusTot.Text = Convert.ToString(subtotalvalue);
            lblFinalamt.Text = Convert.ToString(Math.Round(subtotalvalue));
            txtRoundOff.Text = Convert.ToString(Math.Round((Convert.ToDouble(lblFinalamt.Text.Trim()) - subtotalvalue), 2));
            // Discount and tax must be reapplied after the base total changes, and the paid amount
            // must be updated last because it depends on the final amount.
            CalDiscount();
            txtPaidAmt_KeyPressOrLeave();
        }


        private void cbBillType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                visibilityBillType();
            }
            catch (Exception ee)
            {
                DataAccessClass.SendExcepToDB(ee);
                MessageBox.Show(ee.Message);
            }
        }

        /// <summary>
        /// Empty handler; row state changes do not touch the totals.
        /// </summary>
        private void dataGridViewBillGeneration_RowStateChanged(object sender, DataGridViewRowStateChangedEventArgs e)
        {

        }

        private void dropDownSearchBy_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                cbSearchParam.Select();
                // The search box is focused and cleared before it is rebound, so no value from the
                // previous search type remains.
                cbSearchParam.Text = "";
                // SelectedItem is compared with fixed captions. An item that matches none of them
                // leaves the box empty and unbound.
                if (dropDownSearchBy.SelectedItem.Equals("CUSTOMER NAME"))
                {
                    objdal.bindComboBox(cbSearchParam, "custid", "Custname", "CustomerMaster");
                    objdal.AutoComplete(cbSearchParam, "SELECT Custname FROM CustomerMaster");
                }
                else if (dropDownSearchBy.SelectedItem.Equals("CUSTOMER CONTACT"))
                {
                    objdal.bindComboBox(cbSearchParam, "custid", "ContNo", "CustomerMaster");
                    objdal.AutoComplete(cbSearchParam, "SELECT ContNo FROM CustomerMaster");
                }
                else if (dropDownSearchBy.SelectedItem.Equals("BILL NO"))
                {
                    // Bill numbers are limited to rows with flag 'A', the current FYearId and type
                    // 'Bill', newest first. FYearId is placed straight into the SQL text.
                    objdal.bindComboBox(cbSearchParam, "Billid", "Billno", "bill WHERE flag='A' AND FYearId=" + FYearId + " and Billtype='Bill' ORDER BY BillId DESC");
                    objdal.AutoComplete(cbSearchParam, "SELECT Billno FROM bill WHERE flag='A' AND FYearId=" + FYearId + " and Billtype='Bill'");
                }
                else if (dropDownSearchBy.SelectedItem.Equals("VEHICLE NO"))
                {
                    // The vehicle searches use a shorter bindComboBox overload and list only bills
                    // whose vehicle field is not empty.
                    objdal.bindComboBox(cbSearchParam, "Field1Value", "Bill where Field1Value<>''");
                    objdal.AutoComplete(cbSearchParam, "SELECT Field1Value FROM Bill where Field1Value<>''");
                }
                else if (dropDownSearchBy.SelectedItem.Equals("VEHICLE NAME"))
                {
                    objdal.bindComboBox(cbSearchParam, "vehicleName", "Bill WHERE VehicleName<>''");
                    objdal.AutoComplete(cbSearchParam, "select Distinct vehicleName from Bill WHERE VehicleName<>''");
                }
            }
            catch (Exception)
            {
            }
        }

        private void btnpreview_Click(object sender, EventArgs e)
        {
            try
            {

                PrintShowBill();
            }
            catch (Exception ee)
            {
                DataAccessClass.SendExcepToDB(ee);
                MessageBox.Show(ee.Message);
            }

        }

        private void dataGridViewBillGeneration_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Delete removes the current row, and only after the user confirms. Other keys
                // pass through unchanged.
                int rowIndex = dataGridViewBillGeneration.CurrentCell.RowIndex;
                if (rowIndex > -1)
                {
                    if (e.KeyCode == Keys.Delete)
                    {
                        if (MessageBox.Show("Are you sure you want to Delete Product?", "Close",
                     MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button2).ToString() == "Yes")
                        {
                            dataGridViewBillGeneration.Rows.RemoveAt(rowIndex);
                            dataGridViewBillGeneration.Refresh();
                        }
                    }
                }

            }
            catch (Exception ee)
            {
                DataAccessClass.SendExcepToDB(ee);
                MessageBox.Show(ee.Message);
            }
        }

        private void btnUpdate_MouseHover(object sender, EventArgs e)
        {
            // Runs the paid-amount routine whenever the pointer rests on Update, before any click.
            txtPaidAmt_KeyPressOrLeave();
        }

        private void btnTransferBill_Click(object sender, EventArgs e)
        {
            try
            {
                // A transfer is allowed only when the previous paid amount is exactly the text
                // "0". A value such as "0.00" counts as paid and blocks it.
                if (txtPrePaidAmt.Text == "0")
                {

                    if (cbCustName.Text != "--Select--")
                    {
                        // Choosing the customer the bill already shows ends the handler before
                        // anything is queued.
                        if (cbCustName.Text == txtCustomerName.Text)
                        {
                            MessageBox.Show("No need to transfer the bill.");
                            return;
                        }
                        objdal.dtTransaction.Clear();

                        // The new id comes from the combo's bound value, not its text. A typed
                        // name with no matching item gives an empty id, which stops here.
                        NewCustID = Convert.ToString(cbCustName.SelectedValue);

                        if (string.IsNullOrEmpty(NewCustID))
                        {
                            MessageBox.Show("Customer Name is not available.");
                            return;
                        }
                        // Changes only the customer id and increments UpdatationTimes for this
                        // BillId and financial year. Lines, amounts and tax are not touched.
                        str = "update Bill set custid=" + NewCustID + " ,UpdatationTimes=UpdatationTimes+1 where BillId=" + BillId + " and FYearId='" + FYearId + "'";
                        objdal.dtTransaction.Rows.Add(new object[] { str });
                        // A result of zero rows counts as failure. The shared CustId keeps the old
                        // customer in that case.
                        if (objdal.InsertUpdateDeleteData(objdal.dtTransaction) > 0)
                        {
                            // CustId takes the new id before PrintShowBill and the Back click run.
                            CustId = NewCustID;
                            PrintShowBill();

                            // After a transfer the form drops to print-only mode before it is left
                            // through btnBack.
                            btnCancel.Visible = false;
                            btnUpdate.Visible = false;
                            btnPrint.Visible = true;


                            btnBack.PerformClick();
                        }
                        else
                        {
                            MessageBox.Show("Something went wrong. Try Again.");
                        }
                    }
                    else
                    {
                        MessageBox.Show("Please select customer name.");
                    }
                }
                else
                {
                    MessageBox.Show("You cannot transfer your bill");
                }

            }
            catch (Exception ee)
            {
                DataAccessClass.SendExcepToDB(ee);
                MessageBox.Show(ee.Message);
            }
        }

        private void txtDisPercent_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Each keystroke recomputes the totals from the existing discount amount. The
                // percent typed here becomes a new amount only when the box is left.
                CalDiscount();

            }
            catch (Exception ee)
            {
                DataAccessClass.SendExcepToDB(ee);
                MessageBox.Show(ee.Message);
            }
        }

        private void txtDisPercent_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Accepts decimals but no minus sign, so a typed percent cannot be negative.
            objdal.KeyPress_For_Float_Value(sender, e);
        }

        private void txtDisPercent_Click(object sender, EventArgs e)
        {
            txtDisPercent.SelectAll();
        }

        /// <summary>
        /// Turns the percent into txtDisAmtBillWise and keeps the result in the shared disAmt
        /// field. It does nothing when bill discount is off, so the amount box is left as it was.
        /// </summary>
        private void calDisPercent()
        {
            try
            {
                if (DataAccessClass.BillDiscount == "True")
                {
                    if (txtAdvance.Text == "" || txtAdvance.Text == string.Empty)
                    {
                        txtAdvance.Text = "0";
                    }

                    if (lblPendingAmt.Text == "" || lblPendingAmt.Text == string.Empty)
                    {
                        lblPendingAmt.Text = "0";
                    }
                    if (lblFinalamt.Text == "" || lblFinalamt.Text == string.Empty)
                    {
                        lblFinalamt.Text = "0";
                    }
                    if (txtDisPercent.Text == "" || txtDisPercent.Text == ".")
                    {
                        txtDisPercent.Text = "0";
                        txtDisPercent.SelectAll();
                    }
                    if (txtDisPercent.Text == "0")
                    {
                        txtDisPercent.Text = "0";
                    }
                    if (DataAccessClass.BillDiscount == "True")
                    {
                        // A percent of zero clears the amount. Any other value is taken from the
                        // base chosen below and rounded to 2 places.
                        if (Convert.ToDouble(txtDisPercent.Text) != 0)
                        {
                            // The percent applies to SubTotalg when companyName contains "prirotor".
                            // Otherwise it applies to the total that already includes other
                            // charges. Example: 10% of 1000 gives 100.
                            if (companyName.Contains("prirotor"))
                            {
                                disAmt = Math.Round(Convert.ToDouble(SubTotalg.Text) * Convert.ToDouble(txtDisPercent.Text) / 100, 2);

                            }
                            else
                            {
                                disAmt = Math.Round(Convert.ToDouble(txtOtherPlusTot.Text) * Convert.ToDouble(txtDisPercent.Text) / 100, 2);

                            }
                        }
                        else
                        {
                            disAmt = 0;
                        }
                        txtDisAmtBillWise.Text = disAmt.ToString();
                    }
                }
            }
            catch (Exception ex)
            {
                DataAccessClass.SendExcepToDB(ex);
                // Errors here are logged and shown, and are not passed to the caller. CalDiscount
                // still runs afterwards with whatever amount is in the box.
                MessageBox.Show("Cal() method : " + ex.Message);
            }
        }

        /// <summary>
        /// The inverse of calDisPercent: it rewrites txtDisPercent from the typed amount. The
        /// formula 100 - (sub - amt) / sub * 100 equals amt / sub * 100. Example: subtotal 1000 and
        /// amount 50 give 100 - 95 = 5.
        /// </summary>
        private void calDisAmount()
        {

            try
            {
                if (DataAccessClass.BillDiscount == "True")
                {
                    if (txtAdvance.Text == "" || txtAdvance.Text == string.Empty)
                    {
                        txtAdvance.Text = "0";
                    }

                    if (lblPendingAmt.Text == "" || lblPendingAmt.Text == string.Empty)
                    {
                        lblPendingAmt.Text = "0";
                    }
                    if (lblFinalamt.Text == "" || lblFinalamt.Text == string.Empty)
                    {
                        lblFinalamt.Text = "0";
                    }

                    if (txtDisPercent.Text == "0")
                    {
                        txtDisPercent.Text = "0";
                    }

                    if (txtDisAmtBillWise.Text == "")
                    {
                        txtDisAmtBillWise.Text = "0";
                        txtDisAmtBillWise.SelectAll();
                    }
                    if (txtDisAmtBillWise.Text == "0")
                    {
                        txtDisAmtBillWise.Text = "0";
                    }

                    // The percent is always measured against SubTotalg. Outside the "prirotor"
                    // case calDisPercent uses txtOtherPlusTot instead, so a percent and amount
                    // round trip can differ when other charges are not zero.
                    txtDisPercent.Text = Math.Round((100 - (Convert.ToDouble(SubTotalg.Text) - Convert.ToDouble(txtDisAmtBillWise.Text)) / Convert.ToDouble(SubTotalg.Text) * 100), 2).ToString();

                    // A SubTotalg of 0 makes the double division give NaN or an infinity instead
                    // of throwing. These checks reset a box that shows such text to "0".
                    if (txtDisPercent.Text.Contains("N"))
                    {
                        txtDisPercent.Text = "0";
                    }
                    if (txtDisPercent.Text.Contains("∞"))
                    {
                        txtDisPercent.Text = "0";
                    }
                    if (txtDisAmtBillWise.Text.Contains("N"))
                    {
                        txtDisAmtBillWise.Text = "0";
                    }
                    if (txtDisAmtBillWise.Text.Contains("∞"))
                    {
                        txtDisAmtBillWise.Text = "0";
                    }
                }
            }
            catch (Exception ex)
            {
                DataAccessClass.SendExcepToDB(ex);
                MessageBox.Show("Cal() method : " + ex.Message);
            }

        }

        private void txtDisPercent_Leave(object sender, EventArgs e)
        {
            // The amount must be derived from the percent before CalDiscount reads
            // txtDisAmtBillWise. Reversing these two calls would use the old amount.
            calDisPercent();
            CalDiscount();
        }

        private void txtOtherPlusTot_Leave(object sender, EventArgs e)
        {
            try
            {
                // Lets a hand-edited total be used as the new base. The discount and tax are
                // applied to it without adding other charges again.
                CalDiscount();
            }
            catch (Exception ee)
            {
                DataAccessClass.SendExcepToDB(ee);
                MessageBox.Show(ee.Message);
            }
        }

        private void txtDisAmt_Leave(object sender, EventArgs e)
        {
            // The percent is rebuilt from the typed amount first. CalDiscount then applies that
            // same amount to the total.
            calDisAmount();
            CalDiscount();
        }

        private void cbSearchParam_KeyDown(object sender, KeyEventArgs e)
        {
            objdal.KeyDownToPressTab(sender, e);
        }

        private void cbReportType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                visibilityBillFormat();
            }
            catch (Exception ee)
            {
                DataAccessClass.SendExcepToDB(ee);
                MessageBox.Show(ee.Message);
            }
        }

        private void visibilityBillFormat()
        {
            try
            {
                // Each transport variant shows the transport panel and hides cbFormat2 with its
                // label.
                if (cbReportType.Text == "TRANSPORT FORMAT" || cbReportType.Text == "TRANSPORT FORMAT2" || cbReportType.Text == "TRANSPORT FORMAT NEW" || cbReportType.Text == "TRANSPORT SIMPLE LMARGIN")
                {
                    pnlTransport.Visible = true;

                    label33.Visible = false;
                    cbFormat2.Visible = false;
                }
                else if (cbReportType.Text == "CHALLANCUM TAX INVOICE")
                {
                    pnlTransport.Visible = true;
                    // The order captions are switched to PO wording for this format only.
                    lblOrderNo.Text = "PO NO";
                    lblOrderDate.Text = "PO DATE";
                    label33.Visible = false;
                    cbFormat2.Visible = false;
                }
                else if (cbReportType.Text == "POLYMER FORMAT")
                {
                    pnlTransport.Visible = true;
                    // Hides the payment terms and relabels the dispatch and destination captions.
                    lblPaymentTerms.Visible = false;
                    txtPaymentTerms.Visible = false;
                    lblDispatch.Text = "VENDOR CODE";
                    lblDestination.Text = "VEHICLE NO";
                    label33.Visible = false;
                    cbFormat2.Visible = false;
                }
                else
                {
                    // Other formats only hide the panel. Nothing here restores the captions,
                    // payment terms or cbFormat2 changed by an earlier choice.
                    pnlTransport.Visible = false;
                }

            }
            catch (Exception ee)
            {
                // Unlike the other handlers, this catch shows the message without logging it
                // through SendExcepToDB.
                MessageBox.Show(ee.Message);
            }
        }

        private void txtCalculationField_Leave(object sender, EventArgs e)
        {
            try
            {
                if (txtCalculationField.Text == string.Empty)
                {
                    // Only exact emptiness is handled here. CalDiscount resets a lone "." but only
                    // after othercal has already parsed it.
                    txtCalculationField.Text = "0";
                }
                othercal();

            }
            catch (Exception ee)
            {
                DataAccessClass.SendExcepToDB(ee);
                MessageBox.Show(ee.Message);
            }
        }

        private void txtCalculationField_KeyDown(object sender, KeyEventArgs e)
        {
            objdal.KeyDownToPressTab(sender, e);
        }

        private void txtCalculationField_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Accepts a minus sign, so this adjustment can lower the total as well as raise it.
            objdal.KeyPress_For_Float_Value_WithMinus(sender, e);
        }

        private void cbBillGstPer_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // A new rate recomputes tax, final amount and round-off through CalDiscount. This
                // only matters when GstCalculation is "BillWise".
                CalDiscount();
            }
            catch (Exception eX)
            {
                MessageBox.Show(eX.Message);
            }
        }

        /// <summary>
        /// If this handler is attached to the grid, its empty body stops the grid's default error
        /// dialog from appearing.
        /// </summary>
        private void dataGridViewBillGeneration_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {

        }

        private void panelHeader_Paint(object sender, PaintEventArgs e)
        {

        }

        private void cbFormat2_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // ColStockWidth is reset on every change. It stays 0 for ESTIMATION and otherwise
                // becomes the GSTrate column's width.
                ColStockWidth = 0;
                if (cbFormat2.Text == "ESTIMATION")
                {
                    string[] _cols = new string[] { "Taxableamt", "GSTrate", "GSTamt" };
                    // ESTIMATION hides the taxable, rate and tax columns but still shows the GST
                    // panel and its SGST total.
                    objdal.GridColumnVisibleFalse(dataGridViewBillGeneration, _cols);


                    pnlGst.Visible = true;
                    lblTotalSgst.Visible = true;

                    if (DataAccessClass.ShowDiscount != "False")
                    {
                    }

                }
                else
                {
                    string[] _cols = new string[] { "Taxableamt", "GSTrate", "GSTamt" };
                    // Any other choice shows the three tax columns again. The GSTrate column must
                    // exist, or the width lookup below throws.
                    objdal.GridColumnVisibleTrue(dataGridViewBillGeneration, _cols);

                    ColStockWidth += dataGridViewBillGeneration.Columns["GSTrate"].Width;

                }
            }
            catch (Exception exx)
            {
                MessageBox.Show(exx.Message);
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Disposes the designer's component container only on an explicit dispose and only if
            // it was created, then lets the Form release its own resources.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
