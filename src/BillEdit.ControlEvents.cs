/*
 * Handles the bill-editing form's events: buttons, key filters, grid row removal, search setup and
 * report-format layout. The main calculation is CalDiscount. It turns blank or "." text fields
 * into "0", adds SubTotalg, other charges and the calculation field, and applies the bill-wise
 * discount and bill-wise GST according to the DataAccessClass settings. It then writes the
 * whole-number final amount and the round-off. calDisPercent and calDisAmount keep the discount
 * percent and discount amount boxes in step, and the leave handlers call one of them before
 * CalDiscount. Most handlers catch exceptions, log them through SendExcepToDB and show the
 * message. The transfer handler and the update handler both use the shared objdal.dtTransaction
 * batch.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;
namespace MelraRia
{
    public partial class BillEdit : Form
    {
        /// <summary>
        /// Clears the shared dtTransaction batch before UpdateBill, so statements queued by an
        /// earlier action are not sent again with this update.
        /// </summary>
        void btnUpdate_Click(object sender, EventArgs e)
        {
            try
            {
                objdal.dtTransaction.Clear();
                UpdateBill();
               
            }
            catch (Exception ex)
            {
                // Errors are logged and then shown to the user, and the form stays open with its
                // current values.
                DataAccessLayer.DataAccessClass.SendExcepToDB(ex);
                MessageBox.Show(ex.Message);
            }
            

       }
        
        /// <summary>
        /// Recomputes discount, GST, final amount and round-off from the text boxes, and writes the
        /// results back into those boxes. Many handlers call it, including TextChanged on
        /// txtDisPercent, so it runs often and must tolerate half-typed input.
        /// </summary>
        void CalDiscount()
        {
            if (txtPaidamt.Text == ".")
                txtPaidamt.Text = "0";

            if ((txtOtherCharges.Text == ".") || (txtOtherCharges.Text == string.Empty))
                txtOtherCharges.Text = "0";

            // Selecting the replaced text lets the next keystroke overwrite the "0" instead of
            // appending to it.
            if (txtCalculationField.Text == ".")
            {
                txtCalculationField.Text = "0";
                txtCalculationField.SelectAll();
            }
            if ( txtCalculationField.Text == string.Empty)
                txtCalculationField.Text = "0";

            if (txtOtherPlusTot.Text == string.Empty)
                txtOtherPlusTot.Text = "0";

            if (txtRoundOff.Text == string.Empty)
                txtRoundOff.Text = "0";

            if (txtPaidamt.Text == string.Empty)
                txtPaidamt.Text = "0";

            if (lblPendingAmt.Text == string.Empty)
                lblPendingAmt.Text = "0";

            if (lblFinalamt.Text == string.Empty)
                lblFinalamt.Text = "0";


            // These three boxes feed the conversions below, so blank or "." values are replaced
            // first. cbBillGstPer is not normalised and must already hold a number.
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

            double FinalAmt = 0;
            double roundOffAmt = 0;
            double totalAmount = 0, disBill =0, BillWithGst =0;
            double disPer, disAmt = 0, disBillWise = 0;
            double billGstPer, billGstAmt = 0; 

            // disBillWise starts as the typed discount amount. It is forced to 0 further down when
            // bill discounts are off.
            disPer = Convert.ToDouble(txtDisPercent.Text);
            disBillWise = Convert.ToDouble(txtDisAmtBillWise.Text);
            billGstPer = Convert.ToDouble(cbBillGstPer.Text);

            disAmt = Convert.ToDouble(SubTotalg.Text);

            // Base amount, rounded to 2 places. Example: SubTotalg 1000, other charges 40.25 and
            // calculation field 0 give 1040.25.
            totalAmount = Math.Round(Convert.ToDouble(SubTotalg.Text.Trim()) + Convert.ToDouble(txtOtherCharges.Text.Trim()) + Convert.ToDouble(txtCalculationField.Text.Trim()), 2);

            // The BillDiscount setting is compared as the string "True". When it is on, the typed
            // amount is taken off, for example 1040.25 - 52.01 = 988.24. When it is off, no
            // discount applies and disBillWise is zeroed, so the discount box is later rewritten
            // as 0.
            if (DataAccessLayer.DataAccessClass.BillDiscount == "True")
                disBill = (Math.Round(totalAmount - Convert.ToDouble(txtDisAmtBillWise.Text.Trim()), 2));
            else
            {
                disBill = totalAmount;
                disBillWise = 0;
            }



            // Bill-wise GST is added only when GstCalculation is "BillWise". Under any other
            // setting, txtBillGstAmt is left as it was and disBill carries no tax.
            if (DataAccessLayer.DataAccessClass.GstCalculation == "BillWise")
            {
                if (billGstPer != 0)
                {
                    // The GST base depends on companyName. For names containing "x.y.traders", the
                    // discount is taken off totalAmount before the tax, and txtOtherPlusTot shows
                    // that reduced total. For other names the tax is on the undiscounted total.
                    // Example with total 1000, discount 50 and 18%: the others get 1000 - 50 + 180
                    // = 1130, while "x.y.traders" gets 950 + 171 = 1121.
                    if (companyName.Contains("x.y.traders"))
                    {
                        totalAmount -= Convert.ToDouble(txtDisAmtBillWise.Text);
                        txtOtherPlusTot.Text = Convert.ToString(totalAmount);
                    }
                    BillWithGst = Math.Round(totalAmount * billGstPer / 100, 2);
                    disBill += BillWithGst;
                }
                else
                {
                    // With a GST percent of 0, BillWithGst is still 0, so nothing is added and the
                    // GST box shows 0.
                    disBill += BillWithGst;
                    BillWithGst = 0;
                }

                txtBillGstAmt.Text = BillWithGst.ToString();
            }

            // Other companies always get total minus discount here. For "x.y.traders",
            // txtOtherPlusTot was written only in the GST branch above, so otherwise it keeps its
            // earlier value.
            if (!companyName.Contains("x.y.traders"))
                txtOtherPlusTot.Text = Convert.ToString(totalAmount - disBillWise);

            // Writing the value back shows 0 in the discount box whenever bill discounts are
            // disabled.
            txtDisAmtBillWise.Text = disBillWise.ToString();

            // The final amount is a whole number, and midpoints round away from zero, so 1130.5
            // becomes 1131 rather than the even 1130.
            lblFinalamt.Text = Convert.ToString(Math.Round(disBill, MidpointRounding.AwayFromZero));

            FinalAmt = Math.Round(Convert.ToDouble(lblFinalamt.Text), 2);
            // The round-off is the final amount minus the exact amount. For example, 1130.6 gives
            // 1131 and 0.4, while 1130.4 gives 1130 and -0.4.
            txtRoundOff.Text = Convert.ToString(Math.Round(FinalAmt - disBill, 2));
        }

        /// <summary>
        /// Leaving the paid-amount box reruns the shared paid-amount routine inside the usual
        /// log-and-show error handling.
        /// </summary>
        void txtPaidamt_Leave(object sender, EventArgs e)
        {
            try
            {
                txtPaidAmt_KeyPressOrLeave();
            }
            catch (Exception ex)
            {
                DataAccessLayer.DataAccessClass.SendExcepToDB(ex);
                MessageBox.Show(ex.Message);
            }
            

        }
        //END OF PAID AMOUNT//

        void dropDownSearchBy_KeyDown(object sender, KeyEventArgs e)
        {
            objdal.KeyDownToPressTab(sender, e);
        }
        /// <summary>
        /// The first character is upper-cased when the caret of cbSearchParam is at position 0.
        /// This tests cbSearchParam, not the sender, before the single-quote filter runs.
        /// </summary>
        void txtSearchParam_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (cbSearchParam.SelectionStart == 0)
            {
                e.KeyChar = char.ToUpper(e.KeyChar);
            }

            objdal.KeyPressForSingleQuoteRestriction(sender, e);
        }
        void txtpartno_KeyDown(object sender, KeyEventArgs e)
        {
            objdal.KeyDownToPressTab(sender, e);
        }
        void txtpartno_KeyPress(object sender, KeyPressEventArgs e)
        {
            objdal.KeyPressForSingleQuoteRestriction(sender, e);
        }
        void txtcheque_KeyPress(object sender, KeyPressEventArgs e)
        {
            objdal.KeyPressForSingleQuoteRestriction(sender, e);
        }
        void txtBankname_KeyPress(object sender, KeyPressEventArgs e)
        {
            objdal.KeyPressForSingleQuoteRestriction(sender, e);
        }
      
        void dataGridViewBillGeneration_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
        }

        /// <summary>
        /// The column comes from the event arguments, but the row to remove comes from CurrentCell.
        /// Only clicks in the "BtnImage" column lead to a removal.
        /// </summary>
        void dataGridViewBillGeneration_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                int rowIndex = dataGridViewBillGeneration.CurrentCell.RowIndex;
                DataGridViewCell currentCell = dataGridViewBillGeneration[e.ColumnIndex, e.RowIndex];
                
                if (rowIndex > -1)
                {
                    if (currentCell.OwningColumn.Name == "BtnImage")
                    {
                        // The default button is No (Button2), so pressing Enter does not remove
                        // the row. The result is compared through its string form "Yes".
                        if (MessageBox.Show("Are you sure you want to remove record?", "Close", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button2).ToString() == "Yes")
                        {
                            dataGridViewBillGeneration.Rows.RemoveAt(rowIndex);
                            dataGridViewBillGeneration.Refresh();
                        }
                    }
                }
           }
            catch (Exception ex)
            {
                DataAccessLayer.DataAccessClass.SendExcepToDB(ex);
                MessageBox.Show(ex.Message);
            }

        }

        void txtOtherCharges_KeyDown(object sender, KeyEventArgs e)
        {
            objdal.KeyDownToPressTab(sender, e);
        }

        void txtOtherCharges_KeyPress(object sender, KeyPressEventArgs e)
        {
          // Uses the float key filter variant that also accepts a minus sign, unlike the discount
          // percent box.
          objdal.KeyPress_For_Float_Value_WithMinus(sender, e);
        }

        /// <summary>
        /// A blank box becomes "0" before othercal, because othercal converts this text directly.
        /// </summary>
        void txtOtherCharges_Leave(object sender, EventArgs e)
        {
            try
            {
                if (txtOtherCharges.Text == string.Empty)
                    txtOtherCharges.Text = "0";

                othercal();
            }
            catch (Exception ex)
            {
                DataAccessLayer.DataAccessClass.SendExcepToDB(ex);
                MessageBox.Show(ex.Message);
            }
           
        }
        /// <summary>
        /// Recomputes the totals after other charges or the calculation field change. It first
        /// writes the undiscounted sum into subtotalvalue and the total fields, then lets
        /// CalDiscount apply discount and tax. The paid-amount routine runs last, after those
        /// fields have been rewritten.
        /// </summary>
        void othercal()
        {
            // SubTotalg and both charge boxes must already hold numbers here, because this
            // conversion runs before CalDiscount's normalisation.
            subtotalvalue = Math.Round(Convert.ToDouble(SubTotalg.Text.Trim()) + Convert.ToDouble(txtOtherCharges.Text.Trim()) + Convert.ToDouble(txtCalculationField.Text.Trim()), 2);
                    
                // txtOtherPlusTot shows the undiscounted subtotal until CalDiscount runs.
                // CalDiscount then rewrites lblFinalamt and txtRoundOff with discount and tax
                // applied.
                txtOtherPlusTot.Text = Convert.ToString(subtotalvalue);
                lblFinalamt.Text = Convert.ToString(Math.Round(subtotalvalue, MidpointRounding.AwayFromZero));
                txtRoundOff.Text = Convert.ToString(Math.Round(Convert.ToDouble(lblFinalamt.Text.Trim()) - subtotalvalue, 2));
                CalDiscount();
                txtPaidAmt_KeyPressOrLeave();
        }

        void cbBillType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                visibilityBillType();
            }
            catch (Exception ex)
            {
                DataAccessLayer.DataAccessClass.SendExcepToDB(ex);
                MessageBox.Show(ex.Message);
            }
        }

        void dataGridViewBillGeneration_RowStateChanged(object sender,DataGridViewRowStateChangedEventArgs e)
        {
        }

        void dropDownSearchBy_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Focuses and clears the parameter box before rebinding it, so no value from the
                // previous search type remains.
                cbSearchParam.Select();
                cbSearchParam.Text = "";
                // SelectedItem is compared with fixed captions. Each choice binds cbSearchParam
                // and its autocomplete list to a different column. Any other caption leaves the
                // box cleared and unbound.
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
                    // Bill numbers are limited to rows with flag 'A', the current FYearId and
                    // Billtype 'Bill'. The drop-down lists the newest bills first, while the
                    // autocomplete query has no ordering.
                    objdal.bindComboBox(cbSearchParam, "Billid", "Billno", "bill WHERE flag='A' AND FYearId=" + FYearId + " and Billtype='Bill' ORDER BY BillId DESC");
                    objdal.AutoComplete(cbSearchParam, "SELECT Billno FROM bill WHERE flag='A' AND FYearId=" + FYearId + " and Billtype='Bill'");
                }

                else if (dropDownSearchBy.SelectedItem.Equals("VEHICLE NO"))
                {
                    // Uses the bindComboBox overload that takes one column name and a
                    // table-plus-condition string, so blank vehicle numbers are excluded.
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

        void btnpreview_Click(object sender, EventArgs e)
        {
            try
            {
                PrintShowBill();
              
            }
            catch (Exception ex)
            {
                DataAccessLayer.DataAccessClass.SendExcepToDB(ex);
                MessageBox.Show(ex.Message);
            }

        }

        /// <summary>
        /// Pressing Delete in the grid removes the current row after a Yes/No prompt whose default
        /// is No.
        /// </summary>
        void dataGridViewBillGeneration_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                int rowIndex = dataGridViewBillGeneration.CurrentCell.RowIndex;
                // Only the Delete key leads to a removal; all other keys pass through without
                // effect.
                if (rowIndex > -1)
                {
                    if (e.KeyCode== Keys.Delete)
                    {
                        if (MessageBox.Show("Are you sure you want to Delete Product?", "Close", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button2).ToString() == "Yes")
                        {
                            dataGridViewBillGeneration.Rows.RemoveAt(rowIndex);
                            dataGridViewBillGeneration.Refresh();
                        }
                    }
                   
                }
            }
            catch (Exception ex)
            {
                DataAccessLayer.DataAccessClass.SendExcepToDB(ex);
                MessageBox.Show(ex.Message);
            }
        }
        
        /// <summary>
        /// Hovering over the update button runs the paid-amount routine with no try/catch around
        /// it, so its exceptions are not caught here.
        /// </summary>
        void btnUpdate_MouseHover(object sender, EventArgs e)
        {
            txtPaidAmt_KeyPressOrLeave();
        }

        /// <summary>
        /// Moves the bill to another customer. This is allowed only while txtPrePaidAmt reads
        /// exactly "0", a customer other than "--Select--" is chosen, and that customer differs
        /// from the one shown in txtCustomerName.
        /// </summary>
        void btnTransferBill_Click(object sender, EventArgs e)
        {
            try
            {
                    if (txtPrePaidAmt.Text == "0")
                    {
                        if (cbCustName.Text != "--Select--")
                        {
                            if (cbCustName.Text == txtCustomerName.Text)
                            {
                                MessageBox.Show("No need to transfer the bill.");
                                return;
                            }

                            // The batch is cleared so that only the single customer update below
                            // is executed.
                            objdal.dtTransaction.Clear();
                            // SelectedValue can be null or empty when the typed name matches no
                            // bound item; that case is stopped before any SQL is built.
                            NewCustID = Convert.ToString(cbCustName.SelectedValue);

                            if (String.IsNullOrEmpty(NewCustID))
                            {
                                MessageBox.Show("Customer Name is not available.");
                                return;
                            }

                            // Changes custid for this BillId and financial year, and increments
                            // UpdatationTimes in the same statement.
                            str = "update Bill set custid=" + NewCustID + " ,UpdatationTimes=UpdatationTimes+1 where BillId=" + BillId + " and FYearId='" + FYearId + "'";
                            objdal.dtTransaction.Rows.Add(str);

                            // A row count above zero counts as success. Anything else shows a
                            // retry message and leaves CustId unchanged.
                            if (objdal.InsertUpdateDeleteData(objdal.dtTransaction) > 0)
                            {
                                // The old id is captured before CustId is overwritten below. Both
                                // the old and the new customer balances are renormalised, then the
                                // bill's stock entries by billNo.
                                string oldCustomerId = CustId;
                                CustomerBalanceHelper.NormalizeCustomerBalanceAfterEntry(objdal, oldCustomerId, FYearId, false);
                                CustomerBalanceHelper.NormalizeCustomerBalanceAfterEntry(objdal, NewCustID, FYearId, false);
                                StockReconciliationHelper.NormalizeBillAfterEntry(objdal, billNo, FYearId, false);
                                CustId = NewCustID;
                                // After the transfer the bill is shown again, editing buttons are
                                // hidden, printing is enabled, and the Back button is clicked in
                                // code.
                                PrintShowBill();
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
            catch (Exception ex)
            {
                DataAccessLayer.DataAccessClass.SendExcepToDB(ex);
                MessageBox.Show(ex.Message);
            }
            
        }

        /// <summary>
        /// Runs CalDiscount on every text change of the percent box, including changes made in code
        /// by calDisAmount.
        /// </summary>
        void txtDisPercent_TextChanged(object sender, EventArgs e)
        {
            try
            {
                CalDiscount();
            }
            catch (Exception ex)
            {
                DataAccessLayer.DataAccessClass.SendExcepToDB(ex);
                MessageBox.Show(ex.Message);
            }
           
        }

        void txtDisPercent_KeyPress(object sender, KeyPressEventArgs e)
        {
            objdal.KeyPress_For_Float_Value(sender, e);
        }

        void txtDisPercent_Click(object sender, EventArgs e)
        {
            txtDisPercent.SelectAll();
        }

        /// <summary>
        /// Turns the discount percent into a discount amount and writes it to txtDisAmtBillWise. It
        /// does nothing unless BillDiscount is "True". CalDiscount then uses that amount.
        /// </summary>
        void calDisPercent()
        {
            try
            {
                if (DataAccessLayer.DataAccessClass.BillDiscount == "True")
                {
                    if (txtAdvance.Text == "" || txtAdvance.Text == string.Empty)
                        txtAdvance.Text = "0";
                    if (lblPendingAmt.Text == "" || lblPendingAmt.Text == string.Empty)
                        lblPendingAmt.Text = "0";
                    if (lblFinalamt.Text == "" || lblFinalamt.Text == string.Empty)
                        lblFinalamt.Text = "0";
                    // An empty or "." percent becomes "0" and is selected, so the next keystroke
                    // replaces it.
                    if (txtDisPercent.Text == "" || txtDisPercent.Text == ".")
                    {
                        txtDisPercent.Text = "0";
                        txtDisPercent.SelectAll();
                    }
                    if (txtDisPercent.Text == "0")
                        txtDisPercent.Text = "0";

                    if (DataAccessLayer.DataAccessClass.BillDiscount == "True")
                    {
                        // A percent of 0 sets the amount to 0 without reading the subtotal boxes.
                        if (Convert.ToDouble(txtDisPercent.Text) != 0)
                        {
                            
                            // The percentage base depends on companyName. For "x.y.traders" it is
                            // SubTotalg; otherwise it is SubTotalg plus other charges and the
                            // calculation field, before any bill discount. For example, 5% of
                            // 1040.25 is 52.0125, stored as 52.01.
                            if (companyName.Contains("x.y.traders"))
                                disAmt = Math.Round(Convert.ToDouble(SubTotalg.Text) * Convert.ToDouble(txtDisPercent.Text) / 100, 2);
                            else
                                disAmt = Math.Round(Math.Round(Convert.ToDouble(SubTotalg.Text.Trim()) + Convert.ToDouble(txtOtherCharges.Text.Trim()) + Convert.ToDouble(txtCalculationField.Text.Trim()), 2) * Convert.ToDouble(txtDisPercent.Text) / 100, 2);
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
                DataAccessLayer.DataAccessClass.SendExcepToDB(ex);
                MessageBox.Show("Cal() method : " + ex.Message);
            }
        }

        /// <summary>
        /// The reverse of calDisPercent: derives the percent from the typed amount, using SubTotalg
        /// alone as the base. Example: SubTotalg 1000 and amount 50 give 100 - (950 / 1000 × 100) =
        /// 5. Writing txtDisPercent raises its TextChanged handler, which runs CalDiscount.
        /// </summary>
        void calDisAmount()
        {
            try
            {
                if (DataAccessLayer.DataAccessClass.BillDiscount == "True")
                {
                    if (txtAdvance.Text == "" || txtAdvance.Text == string.Empty)
                        txtAdvance.Text = "0";
                    if (lblPendingAmt.Text == "" || lblPendingAmt.Text == string.Empty)
                        lblPendingAmt.Text = "0";
                    if (lblFinalamt.Text == "" || lblFinalamt.Text == string.Empty)
                        lblFinalamt.Text = "0";



                    if (txtDisPercent.Text == "0")
                        txtDisPercent.Text = "0";
                    // An empty amount becomes "0" and is selected before the division below reads
                    // it.
                    if (txtDisAmtBillWise.Text == "")
                    {
                        txtDisAmtBillWise.Text = "0";
                        txtDisAmtBillWise.SelectAll();
                    }
                    if (txtDisAmtBillWise.Text == "0")
                        txtDisAmtBillWise.Text = "0";

                    txtDisPercent.Text = Math.Round(((100 - ((Convert.ToDouble(SubTotalg.Text) - Convert.ToDouble(txtDisAmtBillWise.Text)) / Convert.ToDouble(SubTotalg.Text)) * 100)), 2).ToString();
                    // When SubTotalg is 0, the division yields NaN or infinity. Text containing
                    // "N" or "∞", forms these values can take when printed, is replaced by 0.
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
                DataAccessLayer.DataAccessClass.SendExcepToDB(ex);
                MessageBox.Show("Cal() method : " + ex.Message);
            }

        }

        /// <summary>
        /// Order matters. The percent is first turned into an amount, and CalDiscount then reads
        /// that amount from txtDisAmtBillWise.
        /// </summary>
        void txtDisPercent_Leave(object sender, EventArgs e)
        {
            calDisPercent();
            CalDiscount();

        }

        /// <summary>
        /// Unlike most handlers here, this one and the two discount leave handlers have no
        /// try/catch, so conversion errors are not caught by them.
        /// </summary>
        void txtOtherPlusTot_Leave(object sender, EventArgs e)
        {
            CalDiscount();
        }

        /// <summary>
        /// The amount is first turned into a percent, and CalDiscount then recomputes the totals
        /// from the typed amount.
        /// </summary>
        void txtDisAmt_Leave(object sender, EventArgs e)
        {
            calDisAmount();
            CalDiscount();

        }

        void cbSearchParam_KeyDown(object sender, KeyEventArgs e)
        {
            objdal.KeyDownToPressTab(sender, e);
        }

        
        void cbReportType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                visibilityBillFormat();
            }
            catch (Exception ex)
            {
                DataAccessLayer.DataAccessClass.SendExcepToDB(ex);
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Shows the transport panel and relabels its captions for the chosen report type, and
        /// hides the panel for any other type. Each branch sets only the captions it lists, so
        /// captions set by an earlier choice stay until another branch overwrites them.
        /// </summary>
        void visibilityBillFormat()
        {
            try
            {
                if (cbReportType.Text == "TRANSPORT FORMAT" || cbReportType.Text == "TRANSPORT FORMAT2" || cbReportType.Text == "TRANSPORT FORMAT NEW" || cbReportType.Text == "TRANSPORT SIMPLE LMARGIN")
                {
                    pnlTransport.Visible = true;
                    label33.Visible = false;
                    cbFormat2.Visible = false;
                }
                else if (cbReportType.Text == "TRANSPORT FORMAT 2 ADD")
                {
                    pnlTransport.Visible = true;
                    label33.Visible = false;
                    cbFormat2.Visible = true;
                    lblPaymentTerms.Visible = true;
                    txtPaymentTerms.Visible = true;
                    lblPaymentTerms.Text = "CONSIGNEE NAME";
                    lblDispatch.Text = "GSTIN NO";
                    lblOrderDate.Text = "P.O.NO";
                    lblOrderNo.Text = "ADDRESS";
                    lblDestination.Text = "VEHICLE NO";
                }
                else if (cbReportType.Text == "TRANSPORT FORMAT LAXMI")
                {
                    pnlTransport.Visible = true;
                    label33.Visible = false;
                    cbFormat2.Visible = false;
                    lblPaymentTerms.Visible = true;
                    txtPaymentTerms.Visible = true;
                    lblPaymentTerms.Text = "Mode Of Transport";
                    lblOrderNo.Text = "P.O.NO";
                    lblOrderDate.Text = "P.O.DATE";
                    lblDispatch.Text = "DC NO";
                    lblDestination.Text="VEHICLE NO";
                    lblField3Label.Text = "Consignee Address";
                    lblField2Label.Text = "Consignee Name";
                }
                else if (cbReportType.Text == "CHALLANCUM TAX INVOICE")
                {
                    pnlTransport.Visible = true;
                    lblOrderNo.Text = "PO NO";
                    lblOrderDate.Text = "PO DATE";
                    label33.Visible = false;
                    cbFormat2.Visible = false;
                }
                else if (cbReportType.Text == "POLYMER FORMAT")
                {
                    pnlTransport.Visible = true;
                    lblPaymentTerms.Visible = false;
                    txtPaymentTerms.Visible = false;
                    lblDispatch.Text = "VENDOR CODE";
                    lblDestination.Text = "VEHICLE NO";
                    label33.Visible = false;
                    cbFormat2.Visible = false;
                }
                else
                {
                    pnlTransport.Visible = false;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Same pattern as the other-charges box: a blank becomes "0", then othercal recomputes
        /// everything.
        /// </summary>
        void txtCalculationField_Leave(object sender, EventArgs e)
        {
            try
            {
                if (txtCalculationField.Text == string.Empty)
                    txtCalculationField.Text = "0";

                othercal();
            }
            catch (Exception ex)
            {
                DataAccessLayer.DataAccessClass.SendExcepToDB(ex);
                MessageBox.Show(ex.Message);
            }
        }

        void txtCalculationField_KeyDown(object sender, KeyEventArgs e)
        {
            objdal.KeyDownToPressTab(sender, e);
        }

        void txtCalculationField_KeyPress(object sender, KeyPressEventArgs e)
        {
            objdal.KeyPress_For_Float_Value_WithMinus(sender, e);
        }

        /// <summary>
        /// A new GST percent changes the tax part of the final amount, so the totals are
        /// recomputed.
        /// </summary>
        void cbBillGstPer_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                CalDiscount();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        void dataGridViewBillGeneration_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {

        }

        private void panelHeader_Paint(object sender, PaintEventArgs e)
        {

        }

        /// <summary>
        /// Disposes the designer's component container when disposing managed resources, then lets
        /// the base Form release the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

    }
}
