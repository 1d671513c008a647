/*
 * Recalculates a purchase bill being edited and sets up the form when it loads. Any change to a
 * grid cell or row state calls sumOfGridColumn. It walks every row to work out the line total,
 * discount, taxable amount, GST, subtotal, sale price and MRP, and writes running footer totals as
 * it goes. It then calls calDisAmount and CalDiscount, which apply the bill-level discount,
 * bill-wise GST and whole-number rounding. PurchaseEdit_Load sets the session ids and loads the
 * rate rule and, through ColumnVisiablity and GetBillConfigDtls, the configuration flags. These
 * flags are shared string fields holding text such as "True" or "False", and every later recount
 * reads them.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.Linq;
using System.Security.Cryptography;

namespace MelraRia
{
    public partial class PurchaseEdit : Form
    {
        #region Load Events
        /// <summary>
        /// Any edited cell triggers a full recount of every row and every footer total, so nothing
        /// here has to track which cell changed.
        /// </summary>
        // Mono raises CellValueChanged also when a cell gets an equal value, so the totals that
        // sumOfGridColumn writes back would call it again without end.
        private bool inCellValueChanged;

        /// <summary>
        /// The guard is set before the recount and cleared in finally. Cell writes made inside
        /// sumOfGridColumn raise this event again, and those calls return at once; the flag is
        /// cleared even if the recount throws.
        /// </summary>
        private void dataGridViewBillGeneration_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (inCellValueChanged)
            {
                return;
            }
            inCellValueChanged = true;
            try
            {
                sumOfGridColumn();
            }
            finally
            {
                inCellValueChanged = false;
            }
        }

        /// <summary>
        /// Runs only when the global SetProductName setting is exactly "True"; otherwise Item keeps
        /// its current value. The eight parts are joined with single spaces and only the ends are
        /// trimmed. For "Soap", "Bath" and six empty fields the result is "Soap Bath", but an empty
        /// field between two filled ones leaves a double space in the middle.
        /// </summary>
        private void SetProductNameInItemname(string ProComName, string ProGroupName, string ProdField1Value, string ProdField2Value, string ProdField3Value,
                                  string ProdField4Value, string ProdField5Value, string ProdField6Value)
        {
            if (DataAccessLayer.DataAccessClass.SetProductName == "True")
            {
                Item = ProComName + " " + ProGroupName + " " + ProdField1Value + " " + ProdField2Value + " " + ProdField3Value + " " + ProdField4Value + " " + ProdField5Value + " " + ProdField6Value;
                Item = Item.Trim();
            }
        }

        private void SaleAndMrpcalculation()
        {
            // Loads the active PRODUCT RATE rule for the current financial year, so FYearId must
            // be set before this runs, as PurchaseEdit_Load does.
            str = "Select * from CustomerTypeRate where  FyearID='" + FYearId + "' AND flag='A' and Type='PRODUCT RATE' ";

            DataTable dtInc = objdal.GetDataTable(str);

            // Only the first returned row is used. With no rows, ProductTypeRate and RateType keep
            // their earlier values; if RateType then matches none of the branches in
            // sumOfGridColumn, sale price and MRP are left as entered.
            if (dtInc.Rows.Count > 0)
            {
                ProductTypeRate = dtInc.Rows[0]["Rate"].ToString();
                RateType = dtInc.Rows[0]["RateType"].ToString();
            }
        }

        //this function give change final price on changing of any price 1stpurprice to 2,3,4th
        private void sumOfGridColumn()
        {
            // Totals are added row by row, and the footer labels are rewritten inside the loop, so
            // after the last row they hold the full bill. Any exception is logged through
            // SendExcepToDB with no message shown, and rows already processed keep the values
            // written to them.
            try
            {
                double totQty = 0, totBillAmount = 0, disTot = 0, totTaxAmt = 0, totIgstAmt = 0, subTotalDoubleConvert = 0;
                for (int i = 0; i < dataGridViewBillGeneration.Rows.Count; i++)
                {
                    // Rows are renumbered from 1 on every pass, so deleting or inserting a row
                    // closes the gaps in Sr.
                    dataGridViewBillGeneration.Rows[i].Cells["Sr"].Value = i + 1;
                    double gridCellQty = 0, gridCellPurPrice = 0, gridCellBillAmt = 0, gridCellDisAmt = 0, gridCellTaxableAmt = 0, gridCellIgstAmt = 0;
                    double gridCellSubTotal = 0, gridCellSalePrice = 0, gridCellMrpPrice = 0;

                    // TryParse leaves 0 for a blank or non-numeric cell, so such a row adds
                    // nothing to the totals instead of throwing.
                    double.TryParse(Convert.ToString(dataGridViewBillGeneration.Rows[i].Cells["Qty"].Value), out gridCellQty);
                    totQty = totQty + gridCellQty;
                    lblTotQty.Text = Math.Round(totQty, 2).ToString();

                    double.TryParse(Convert.ToString(dataGridViewBillGeneration.Rows[i].Cells["Price"].Value), out gridCellPurPrice);

                    // Total is stored as rounded text and parsed back on the next line, so the
                    // footer sums the rounded figures the user sees. For example, qty 3 at price
                    // 12.5 stores "37.5".
                    dataGridViewBillGeneration.Rows[i].Cells["Total"].Value = Convert.ToString(Math.Round(gridCellQty * gridCellPurPrice, 2));

                    double.TryParse(Convert.ToString(dataGridViewBillGeneration.Rows[i].Cells["Total"].Value), out gridCellBillAmt);
                    totBillAmount = totBillAmount + gridCellBillAmt;
                    lblBillTotal.Text = Math.Round(totBillAmount, 2).ToString();

                    // A blank discount percent is set to 0. Mono keeps no value set on the new row,
                    // so the percent is read below as text that may be empty.
                    if (dataGridViewBillGeneration.Rows[i].Cells["CellDisPercent"].Value == null || dataGridViewBillGeneration.Rows[i].Cells["CellDisPercent"].Value.ToString() == string.Empty)
                    { dataGridViewBillGeneration.Rows[i].Cells["CellDisPercent"].Value = 0; }
                    // In amount mode the user types the discount amount, and the percent is
                    // derived from it. The formula 100 - (Total - Discount) / Total * 100 reduces
                    // to Discount / Total * 100, so Total 200 with Discount 20 gives 10. A zero
                    // Total yields NaN or an infinity, and any text containing "N" or "∞" is
                    // stored as "0".
                    if (ProductDiscountCalculationByRateOrAmt == "ProductWiseDisAmt")
                    {
                        string discountSlab = Convert.ToString(dataGridViewBillGeneration.Rows[i].Cells["Discount"].Value);
                        dataGridViewBillGeneration.Rows[i].Cells["Discount"].Value = objdal.DisSlabInPurchase(discountSlab);
                        cellDisper = Math.Round(100 - (CommonUtility.SafeToDouble(dataGridViewBillGeneration.Rows[i].Cells["Total"].Value) - CommonUtility.SafeToDouble(dataGridViewBillGeneration.Rows[i].Cells["Discount"].Value)) / CommonUtility.SafeToDouble(dataGridViewBillGeneration.Rows[i].Cells["Total"].Value) * 100, 2).ToString();
                        if (cellDisper.Contains("N") || cellDisper.Contains("∞"))
                            dataGridViewBillGeneration.Rows[i].Cells["CellDisPercent"].Value = "0";
                        else
                            dataGridViewBillGeneration.Rows[i].Cells["CellDisPercent"].Value = cellDisper;
                    }
                    else
                    {
                        // In percent mode the amount follows from the percent. Total 200 at 5
                        // gives a Discount of 10.00.
                        if (Convert.ToString(dataGridViewBillGeneration.Rows[i].Cells["CellDisPercent"].Value) != string.Empty)
                            dataGridViewBillGeneration.Rows[i].Cells["Discount"].Value = Math.Round(CommonUtility.SafeToDouble(dataGridViewBillGeneration.Rows[i].Cells["Total"].Value) * CommonUtility.SafeToDouble(dataGridViewBillGeneration.Rows[i].Cells["CellDisPercent"].Value) / 100, 2);
                    }
                    double.TryParse(Convert.ToString(dataGridViewBillGeneration.Rows[i].Cells["Discount"].Value), out gridCellDisAmt);
                    disTot = disTot + gridCellDisAmt;
                    lblDisTot.Text = Math.Round(disTot, 2).ToString();

                    // gridCellIgstAmt holds the row's GST rate until the GST amount is parsed into
                    // it further down. Anything placed between these two points sees the rate, not
                    // the amount.
                    double.TryParse(Convert.ToString(dataGridViewBillGeneration.Rows[i].Cells["GSTrate"].Value), out gridCellIgstAmt);

                    // ItemRateGstCalculation is a field. When the per-product setting is off, the
                    // mode last set stays in force for every row and every later pass; when it is
                    // on, each row's GSTCal cell decides, and a blank cell means IncludedGst.
                    if (ProductWiseInclusiveandExclusiveGstCalculation == "True")
                    {
                        ItemRateGstCalculation = Convert.ToString(dataGridViewBillGeneration.Rows[i].Cells["GSTCal"].Value);
                        if (string.IsNullOrEmpty(ItemRateGstCalculation))
                        {
                            ItemRateGstCalculation = "IncludedGst";
                        }
                    }

                    if (ItemRateGstCalculation == "IncludedGst")
                    {
                        // Inclusive mode takes the GST back out of the discounted line amount.
                        // 1180 at 18% gives 1180 / 118 * 100 = 1000. Exclusive mode uses the
                        // discounted amount as the taxable amount unchanged.
                        gridCellTaxableAmt = Math.Round((Math.Round(gridCellBillAmt - gridCellDisAmt, 2) / (gridCellIgstAmt + 100)) * 100, 2);
                    }
                    else
                    {
                        gridCellTaxableAmt = Math.Round(gridCellBillAmt - gridCellDisAmt, 2);
                    }
                    // The taxable amount is written as text and parsed back, so the footer total
                    // and the GST below both use the stored two-place value.
                    dataGridViewBillGeneration.Rows[i].Cells["Taxableamt"].Value = Convert.ToString(gridCellTaxableAmt);
                    double.TryParse(Convert.ToString(dataGridViewBillGeneration.Rows[i].Cells["Taxableamt"].Value), out gridCellSubTotal);
                    totTaxAmt = totTaxAmt + gridCellSubTotal;
                    lblTotalTaxableAmt.Text = Math.Round(totTaxAmt, 2).ToString();

                    // GST is charged on the taxable amount: 1000 at 18% gives 180.00. The parse
                    // then puts that amount, not the rate, into gridCellIgstAmt.
                    dataGridViewBillGeneration.Rows[i].Cells["GSTamt"].Value = Convert.ToString(Math.Round((gridCellSubTotal * gridCellIgstAmt) / 100, 2));
                    double.TryParse(Convert.ToString(dataGridViewBillGeneration.Rows[i].Cells["GSTamt"].Value), out gridCellIgstAmt);
                    totIgstAmt = totIgstAmt + gridCellIgstAmt;
                    lblTotalIgst.Text = Math.Round(totIgstAmt, 2).ToString();

                    // The row subtotal is taxable amount plus GST, 1000 + 180 = 1180. In inclusive
                    // mode this returns, up to rounding, the discounted line amount.
                    // gridCellBillAmt is reused here to hold the subtotal.
                    dataGridViewBillGeneration.Rows[i].Cells["subtotal"].Value = Convert.ToString(Math.Round(gridCellSubTotal + gridCellIgstAmt, 2));
                    double.TryParse(Convert.ToString(dataGridViewBillGeneration.Rows[i].Cells["subtotal"].Value), out gridCellBillAmt);
                    subTotalDoubleConvert = subTotalDoubleConvert + gridCellBillAmt;

                    #region Other Taxes/Charges
                    // A blank other-charges box is set to "0" so the sum below parses it as a
                    // number.
                    if (txtOtherCharges.Text == string.Empty) { txtOtherCharges.Text = "0"; }
                    #endregion

                    // SubTotalg shows the running sum of row subtotals, and txtOtherPlusTot adds
                    // the other charges to it. CalDiscount later overwrites lblFinalamt and
                    // txtRoundOff with the discounted, GST-added and whole-number-rounded figures.
                    SubTotalg.Text = Math.Round(subTotalDoubleConvert, 2).ToString();
                    subtotalg = Math.Round(CommonUtility.SafeToDouble(SubTotalg.Text) + CommonUtility.SafeToDouble(txtOtherCharges.Text), 2);

                    txtOtherPlusTot.Text = Convert.ToString(subtotalg);
                    lblFinalamt.Text = Convert.ToString(Math.Round(CommonUtility.SafeToDouble(txtOtherPlusTot.Text), 2));

                    #region Round off
                    txtRoundOff.Text = Convert.ToString(Math.Round(CommonUtility.SafeToDouble(lblFinalamt.Text) - subtotalg, 2));
                    #endregion

                    #region Bills Pending payment
                    // Pending is the final amount less both the current payment and the earlier
                    // payment. Final 1000, paid 300 and prepaid 200 give 500. The read-only check
                    // after the loop depends on this value.
                    if (lblPendingAmt.Text == string.Empty) lblPendingAmt.Text = "0";
                    lblPendingAmt.Text = Convert.ToString(
                                (CommonUtility.SafeToDouble(lblFinalamt.Text))
                                -
                                (CommonUtility.SafeToDouble(txtPaidamt.Text) + CommonUtility.SafeToDouble(txtPrePaidAmt.Text))
                                );
                    #endregion

                    //Sales rate calculation
                    double.TryParse(Convert.ToString(dataGridViewBillGeneration.Rows[i].Cells["sellprice"].Value), out gridCellSalePrice);
                    double.TryParse(Convert.ToString(dataGridViewBillGeneration.Rows[i].Cells["MRP"].Value), out gridCellMrpPrice);

                    if (gridCellSalePrice >= 0 && gridCellPurPrice > 0)
                    {
                        if (RateType == "INCREMENT IN %")//Permissible Increment/Decrement (%) in Purchase Value=0.00
                        {
                            gridCellSalePrice = gridCellPurPrice + gridCellPurPrice * Convert.ToDouble(ProductTypeRate) / 100;
                        }
                        else if (RateType == "INCREMENT IN  AMOUNT")//Permissible Increment/Decrement (Amount) in Purchase Value=0.00
                        {
                            gridCellSalePrice = gridCellPurPrice + Convert.ToDouble(ProductTypeRate);
                        }
                        else if (RateType == "DECREMENT IN %")
                        {
                            gridCellSalePrice = gridCellPurPrice - (gridCellPurPrice * Convert.ToDouble(ProductTypeRate) / 100);
                        }
                        else if (RateType == "DECREMENT IN AMOUNT")
                        {
                            gridCellSalePrice = gridCellPurPrice - Convert.ToDouble(ProductTypeRate);
                        }
                    }
                    // The value is written back on every pass even when it has not changed. The
                    // CellValueChanged call this raises is stopped by the guard flag.
                    dataGridViewBillGeneration.Rows[i].Cells["sellprice"].Value = gridCellSalePrice;

                    // MRP uses the same rules and inputs as the sale price, so whenever a rule
                    // applies the two cells end up with the same value.
                    if (gridCellMrpPrice >= 0 && gridCellPurPrice > 0)
                    {
                        if (RateType == "INCREMENT IN %")//Permissible Increment/Decrement (%) in Purchase Value=0.00
                        {
                            gridCellMrpPrice = gridCellPurPrice + (gridCellPurPrice * Convert.ToDouble(ProductTypeRate) / 100);
                        }
                        else if (RateType == "INCREMENT IN  AMOUNT")//Permissible Increment/Decrement (Amount) in Purchase Value=0.00
                        {
                            gridCellMrpPrice = gridCellPurPrice + Convert.ToDouble(ProductTypeRate);
                        }
                        else if (RateType == "DECREMENT IN %")
                        {
                            gridCellMrpPrice = gridCellPurPrice - (gridCellPurPrice * Convert.ToDouble(ProductTypeRate) / 100);
                        }
                        else if (RateType == "DECREMENT IN AMOUNT")
                        {
                            gridCellMrpPrice = gridCellPurPrice - Convert.ToDouble(ProductTypeRate);
                        }
                    }
                    dataGridViewBillGeneration.Rows[i].Cells["MRP"].Value = gridCellMrpPrice;
                }
                #region Other Charges like Transportation
                // This repeats the blank check outside the loop so that other charges are still
                // set to "0" when the grid has no rows and the loop body never runs.
                if (txtOtherCharges.Text == string.Empty) { txtOtherCharges.Text = "0"; }
                #endregion

                // A pending amount of zero or less, meaning fully paid or overpaid by an advance,
                // locks the paid-amount box. For example, final 500 with prepaid 500 gives 0, and
                // the box becomes read-only.
                if (Convert.ToDouble(lblPendingAmt.Text.Trim()) <= 0) //only for advance pending or new bills
                {
                    txtPaidamt.ReadOnly = true;
                }
                else
                {
                    txtPaidamt.ReadOnly = false;
                }

                // calDisAmount first derives the bill discount percent from the current discount
                // amount and subtotal. CalDiscount then applies that discount, adds bill-wise GST
                // and rounds the final amount.
                calDisAmount();
                CalDiscount();
            }
            catch (Exception Ex)
            {
                DataAccessLayer.DataAccessClass.SendExcepToDB(Ex);
            }
        }
        private void CalDiscount()
        {
            if (txtPaidamt.Text == ".") txtPaidamt.Text = "0";
            if (txtOtherCharges.Text == ".") txtOtherCharges.Text = "0";
            if (txtOtherCharges.Text == "" || txtOtherCharges.Text == string.Empty) txtOtherCharges.Text = "0";
            if (txtOtherPlusTot.Text == "" || txtOtherPlusTot.Text == string.Empty) txtOtherPlusTot.Text = "0";
            if (txtRoundOff.Text == "" || txtRoundOff.Text == string.Empty) txtRoundOff.Text = "0";
            if (txtPaidamt.Text == "" || txtPaidamt.Text == string.Empty) txtPaidamt.Text = "0";
            if (lblPendingAmt.Text == "" || lblPendingAmt.Text == string.Empty) lblPendingAmt.Text = "0";
            if (lblFinalamt.Text == "" || lblFinalamt.Text == string.Empty) lblFinalamt.Text = "0";
            if (string.IsNullOrEmpty(txtDisPercent.Text) || txtDisPercent.Text == ".") txtDisPercent.Text = "0";
            if (string.IsNullOrEmpty(txtDisAmt.Text) || txtDisAmt.Text == ".") txtDisAmt.Text = "0";
            if (string.IsNullOrEmpty(SubTotalg.Text) || SubTotalg.Text == ".") SubTotalg.Text = "0";
            double roundOffAmt = 0, subtotalgDfAmt = 0, otherBillCharges = 0, finalamtAmt = 0, discAmt = 0, billFinalAmt = 0, gstAmt = 0, gstrate = 0;
            // A blank GST combo means 0%. Text that is not a number throws to the caller.
            if (cbBillGstPer.Text == "")
            { gstrate = 0; }
            else
            { gstrate = Convert.ToDouble(cbBillGstPer.Text); }

            #region calculation

            subtotalgDfAmt = Convert.ToDouble(SubTotalg.Text);

            discAmt = Convert.ToDouble(txtDisAmt.Text);

            // Other charges are added before the discount and GST, so both of those apply to
            // subtotal plus other charges.
            otherBillCharges = Math.Round((Convert.ToDouble(txtOtherCharges.Text) + subtotalgDfAmt), 2);//aded other charges

            #region Bill Discount
            if (BillDiscount == "True")
            { billFinalAmt = Math.Round(otherBillCharges - Convert.ToDouble(txtDisAmt.Text.Trim()), 2); }
            else { billFinalAmt = otherBillCharges; discAmt = 0; }
            #endregion
            #region Bill Gst
            // When GST is not bill-wise, billFinalAmt keeps the discounted amount and
            // txtBillGstAmt is left unchanged. With a bill-wise rate of 0, the GST amount shown is
            // 0.
            if (GstCalculation == "BillWise")
            {
                if (gstrate != 0)//added for gst bill wise
                {
                    // Bill-wise GST is charged on the subtotal plus other charges after the
                    // discount. For example, 1000 with a discount of 100 at 5% gives 45.
                    gstAmt = Math.Round(billFinalAmt * gstrate / 100, 2);
                    billFinalAmt = billFinalAmt + gstAmt;
                }
                else { billFinalAmt = billFinalAmt + gstAmt; gstAmt = 0; }
                txtBillGstAmt.Text = gstAmt.ToString();
            }
            #endregion
            txtDisAmt.Text = (discAmt).ToString();
            // AwayFromZero sends halves up, so 996.5 becomes 997, whereas the default banker's
            // rounding would give 996.
            lblFinalamt.Text = Convert.ToString(Math.Round(billFinalAmt, MidpointRounding.AwayFromZero));

            // The round-off is the rounded final amount less the unrounded amount, kept to two
            // places. 997 - 996.5 gives 0.5, and rounding 996.4 down to 996 gives -0.4.
            roundOffAmt = Math.Round(Convert.ToDouble(lblFinalamt.Text), 2);
            txtRoundOff.Text = Convert.ToString(Math.Round(roundOffAmt - billFinalAmt, 2));
            #endregion
        }

        /// <summary>
        /// Works only when BillDiscount is "True". It derives the bill discount percent from the
        /// amount: 100 - (sub - disc) / sub * 100 equals disc / sub * 100, so subtotal 1000 with
        /// discount 100 gives 10. The base is SubTotalg without other charges, while CalDiscount
        /// subtracts the amount from subtotal plus other charges. Text that is not numeric is
        /// logged and shown with the "Cal() method : " prefix.
        /// </summary>
        private void calDisAmount()
        {
            try
            {
                if (BillDiscount == "True")
                {
                    if (txtAdvance.Text == "" || txtAdvance.Text == string.Empty) txtAdvance.Text = "0";
                    if (lblPendingAmt.Text == "" || lblPendingAmt.Text == string.Empty) lblPendingAmt.Text = "0";
                    if (lblFinalamt.Text == "" || lblFinalamt.Text == string.Empty) lblFinalamt.Text = "0";
                    if (txtDisPercent.Text == "0") txtDisPercent.Text = "0";
                    if (txtDisAmt.Text == "")
                    {
                        // A blank discount becomes "0", and the text is selected so the next
                        // keystroke replaces it.
                        txtDisAmt.Text = "0"; txtDisAmt.SelectAll();
                    }
                    if (txtDisAmt.Text == "0")
                    {
                        txtDisAmt.Text = "0";
                    }
                    // A zero subtotal makes this 0/0 or x/0. The checks that follow turn any
                    // resulting text containing "N" or "∞" into "0".
                    txtDisPercent.Text = Math.Round((100 - ((Convert.ToDouble(SubTotalg.Text) - Convert.ToDouble(txtDisAmt.Text)) / Convert.ToDouble(SubTotalg.Text) * 100)), 2).ToString();

                    if (txtDisPercent.Text.Contains("N"))
                    { txtDisPercent.Text = "0"; }
                    if (txtDisPercent.Text.Contains("∞"))
                    { txtDisPercent.Text = "0"; }
                    if (txtDisAmt.Text.Contains("N"))
                    { txtDisAmt.Text = "0"; }
                    if (txtDisAmt.Text.Contains("∞"))
                    { txtDisAmt.Text = "0"; }
                }
            }
            catch (Exception Ex)
            {
                DataAccessLayer.DataAccessClass.SendExcepToDB(Ex);
                MessageBox.Show("Cal() method : " + Ex.Message);
            }
        }

        /// <summary>
        /// Every row state change, such as a selection, recounts the whole bill. The guard flag is
        /// clear here, so cell writes during this recount raise CellValueChanged, which can run one
        /// nested recount; the guard stops any deeper nesting.
        /// </summary>
        private void dataGridViewBillGeneration_RowStateChanged(object sender, DataGridViewRowStateChangedEventArgs e)
        {
            try
            {
                sumOfGridColumn();
            }
            catch (Exception Ex)
            {
                DataAccessLayer.DataAccessClass.SendExcepToDB(Ex);
                MessageBox.Show(Ex.Message);
            }
        }

        /// <summary>
        /// Checks the paid amount against the final amount less the earlier payment. If the sum
        /// fits, pending becomes the remainder. If it is too large while the box is editable and
        /// pending is not negative, a message states the largest allowed amount and pending is set
        /// to it. The typed amount stays in the box, and the method returns early.
        /// </summary>
        private void txtPaidAmt_KeyPressOrLeave()
        {
            try
            {
                if (txtPaidamt.Text != "")
                {
                    // Example: final 1000, prepaid 200 and paid 900 give 1100, which is more than
                    // 1000. The message then offers Rs. 800, and pending shows 800.
                    if (Convert.ToDouble(lblFinalamt.Text.Trim()) >= Convert.ToDouble(txtPrePaidAmt.Text.Trim()) + Convert.ToDouble(txtPaidamt.Text.Trim()))
                    {
                        lblPendingAmt.Text =
                            Convert.ToString(Convert.ToDouble(lblFinalamt.Text) - (Convert.ToDouble(txtPaidamt.Text) + Convert.ToDouble(txtPrePaidAmt.Text.Trim())));
                    }
                    else
                    {
                        if (txtPaidamt.ReadOnly == false && Convert.ToDouble(lblPendingAmt.Text) >= 0)
                        {
                            double calAmt = Convert.ToDouble(lblFinalamt.Text) - Convert.ToDouble(txtPrePaidAmt.Text.Trim());
                            MessageBox.Show("Please enter current amount less then or equal to pending amount Rs. " + calAmt.ToString());
                            lblPendingAmt.Text = calAmt.ToString();
                            return;
                        }
                    }
                }
                else
                {
                    // A blank paid amount becomes "0" and is selected so typing replaces it.
                    txtPaidamt.Text = "0"; txtPaidamt.SelectAll();
                }
            }
            catch (Exception Ex)
            {
                DataAccessLayer.DataAccessClass.SendExcepToDB(Ex);
                MessageBox.Show(Ex.Message);
            }
        }

        private void txtPaidamt_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Filtering of the keys allowed in the paid amount is left to the shared objdal
            // helper.
            objdal.KeyPress_For_Float_Value(sender, e);
        }

        private void txtPaidamt_Click(object sender, EventArgs e)
        {
            // Selecting all on click lets a new amount replace the old one without deleting it
            // first.
            txtPaidamt.SelectAll();
        }

        private void txtPaidamt_KeyDown(object sender, KeyEventArgs e)
        {
            // The cheque, bank name and next-date boxes below hand key handling to the same objdal
            // helper.
            objdal.KeyDownToPressTab(sender, e);
        }
        #endregion

        #region Bill Type Paid Amt

        private void txtcheque_KeyDown(object sender, KeyEventArgs e)
        {
            objdal.KeyDownToPressTab(sender, e);
        }

        private void txtBankname_KeyDown(object sender, KeyEventArgs e)
        {
            objdal.KeyDownToPressTab(sender, e);
        }

        private void txtNextDt_KeyDown(object sender, KeyEventArgs e)
        {
            objdal.KeyDownToPressTab(sender, e);
        }
        /// <summary>
        /// Matches the selected bill type by exact string equality. Each branch sets only the
        /// controls it names, so a control a branch leaves out keeps the visibility an earlier
        /// choice gave it. No selection makes SelectedItem null, and the resulting exception is
        /// logged and shown.
        /// </summary>
        private void visibilityBillType()
        {
            try
            {
                if (cbBillType.SelectedItem.Equals("CREDIT"))
                {
                    // A credit bill takes no payment now, so the paid amount is set to "0" as well
                    // as hidden.
                    txtPaidamt.Text = "0";
                    pnlBankDetails.Visible = false;
                    pnlDdlBank.Visible = false;
                    pnlPaidAmt.Visible = false;
                }
                else if (cbBillType.SelectedItem.Equals("CHEQUE"))
                {
                    pnlBankDetails.Visible = true;
                    lblChequeDtls.Visible = true;
                    txtcheque.Visible = true;
                    pnlPaidAmt.Visible = true;
                    pnlDdlBank.Visible = true;
                }
                else if (cbBillType.SelectedItem.Equals("BANK"))
                {
                    pnlBankDetails.Visible = true;
                    lblBankName.Visible = true;
                    txtBankname.Visible = true;
                    lblChequeDtls.Visible = false;
                    txtcheque.Visible = false;
                    label16.Visible = false;
                    pnlPaidAmt.Visible = true;
                    pnlDdlBank.Visible = true;
                }
                else
                {
                    // Any other type shows only the paid-amount panel and hides both bank panels.
                    pnlBankDetails.Visible = false;
                    pnlPaidAmt.Visible = true;
                    pnlDdlBank.Visible = false;
                }
            }
            catch (Exception Ex)
            {
                DataAccessLayer.DataAccessClass.SendExcepToDB(Ex);
                MessageBox.Show(Ex.Message);
            }


        }

        #endregion

        private void PurchaseEdit_Load(object sender, EventArgs e)
        {
            try
            {
                cbEditQty.SelectedIndex = 0;
                label1.Text = this.Text;
                // The session ids come first because SaleAndMrpcalculation and GetBillConfigDtls
                // build their queries from FYearId.
                FYearId = objdal.FYearId; UserId = objdal.UserId;
                objdal.CreateDtTransation();
                Resolution();
                objdal.DateRange(purDate);
                objdal.DateRange(txtNextDt);
                dropDownSearchBy.SelectedIndex = 0;
                // pnlName is set before pnlVisibility is called, so the form opens on the bill
                // search panel.
                cbBillType.SelectedIndex = 0; pnlName = "BillSearch"; pnlVisibility();
                dtForLinq.Columns.Add("ItemName", typeof(string));
                cbSearchParam.Select();
                bindBankName();
                // A user id other than "1" switches the table-name fields to the names below,
                // including DayBook_Temp. Both branches fill cbApprove with the same three items.
                if (objdal.UserId != "1")
                {
                    PurchaseProductTbl = "PurchaseProduct";
                    PurchaseProductDtlsTbl = "PurchaseProductDtls";
                    ProductDtlsTbl = "ProductDtls";
                    DayBookTbl = "DayBook_Temp";
                    PurReceiptDtlsTbl = "PurReceiptDtls";
                    cbApprove.Items.Clear();
                    cbApprove.Refresh();
                    cbApprove.Items.Add("APPROVE");
                    cbApprove.Items.Add("UNAPPROVE");
                    cbApprove.Items.Add("REJECT");
                }
                else
                {
                    cbApprove.Items.Clear();
                    cbApprove.Refresh();
                    cbApprove.Items.Add("APPROVE");
                    cbApprove.Items.Add("UNAPPROVE");
                    cbApprove.Items.Add("REJECT");
                }
                cbApprove.SelectedIndex = 0;

                objdal.GridViewAllowUserToAddRows(dataGridViewBillDetails, false);
                objdal.GridViewReadOnlyTrueFalse(dataGridViewBillDetails, true);
                objdal.GridViewColumnHeaderCellBold(dataGridViewBillDetails);

                ExtraFieldVisibilty();

                SaleAndMrpcalculation();

                // ColumnVisiablity calls GetBillConfigDtls, which sets CalculationByWholesaleUnit
                // and the other flags. The header choice just below reads that flag, so it must
                // stay after this call.
                ColumnVisiablity();//*call fun to check config for which column need to show*

                #region Grid Company second Class bind
                objdal.bindComboBoxOfGridviewCol(ProComName, "ProComId", "ProComName", "ProComMaster where Flag='A'", "Without Select");
                objdal.bindComboBoxOfGridviewCol(ProGrpName, "ProGroupId", "ProGroupName", "ProGroupMaster where Flag='A'", "Without Select");

                // Only the exact text "True" labels the column WHOLESALE STOCK; any other value
                // labels it BOX SIZE.
                if (CalculationByWholesaleUnit == "True")
                {
                    FreeUpcQty.HeaderText = "WHOLESALE STOCK";
                }
                else { FreeUpcQty.HeaderText = "BOX SIZE"; }

                #endregion
                objdal.bindComboBox(cbSupplierName, "StoreId", "StoreName", "SupplierMaster");
                objdal.AutoComplete(cbSupplierName, "Select distinct StoreName from SupplierMaster");


            }
            catch (Exception Ex)
            {
                DataAccessLayer.DataAccessClass.SendExcepToDB(Ex);
                MessageBox.Show(Ex.Message);
            }
        }

        /// <summary>
        /// Reads the first Purchaseconfig row for the current financial year into string flag
        /// fields. If there is no row, the fields keep their earlier values, and only the three
        /// flags defaulted below fall back to "False". Failures are logged and shown.
        /// </summary>
        public void GetBillConfigDtls()
        {
            try
            {
                str = "Select * from Purchaseconfig where FYearID=" + FYearId;
                dt = objdal.GetDataTable(str);
                if (dt.Rows.Count > 0)
                {
                    ShowStock = Convert.ToString(dt.Rows[0]["ShowStock"]);
                    ShowHsn = Convert.ToString(dt.Rows[0]["ShowHsnCode"]);
                    ShowDiscount = Convert.ToString(dt.Rows[0]["ShowDiscount"]);
                    ShowUom = Convert.ToString(dt.Rows[0]["ShowUom"]);
                    ShowItemLocation = Convert.ToString(dt.Rows[0]["ShowItemLocation"]);
                    ShowComName = Convert.ToString(dt.Rows[0]["ShowCompanyName"]);
                    ShowGrpName = Convert.ToString(dt.Rows[0]["ShowGroupName"]);
                    ShowProductDesc = Convert.ToString(dt.Rows[0]["ShowItemDesc"]);
                    ShowMrp = Convert.ToString(dt.Rows[0]["ShowMrp"]);
                    ShowSalePrice = Convert.ToString(dt.Rows[0]["ShowSalePrice"]);
                    ShowBarcode = Convert.ToString(dt.Rows[0]["ShowBarcode"]);
                    GstCalculation = Convert.ToString(dt.Rows[0]["GstProductOrBillWise"]);
                    Field1LabelValue = Convert.ToString(dt.Rows[0]["Field1Label"]);
                    Field2LabelValue = Convert.ToString(dt.Rows[0]["Field2Label"]);
                    Field3LabelValue = Convert.ToString(dt.Rows[0]["Field3Label"]);
                    Field4LabelValue = Convert.ToString(dt.Rows[0]["Field4Label"]);
                    Field5LabelValue = Convert.ToString(dt.Rows[0]["Field5Label"]);
                    Field6LabelValue = Convert.ToString(dt.Rows[0]["Field6Label"]);
                    FreeQtyCalculation = Convert.ToString(dt.Rows[0]["FreeQtyCalculation"]);
                    LPPrice = Convert.ToString(dt.Rows[0]["LastPurPrice"]);
                    ProductWiseInclusiveandExclusiveGstCalculation = Convert.ToString(dt.Rows[0]["ProductWiseInclusiveandExclusiveGstCalculation"]);
                    CalculationByUnitSize = Convert.ToString(dt.Rows[0]["CalculationByUomSize"]);
                    //For Product Discount Per And Discount 
                    ProductDiscountCalculationByRateOrAmt = Convert.ToString(dt.Rows[0]["ProductDiscountCalculationByRateOrAmt"]);
                    OnlyDisplayWholesaleUnit = Convert.ToString(dt.Rows[0]["OnlyDisplayWholesaleUnit"]);
                    ProductRateGst = Convert.ToString(dt.Rows[0]["ProductRateGst"]);
                    BillDiscount = Convert.ToString(dt.Rows[0]["BillDiscount"]);
                    // Only one discount cell per row is editable. "ProductWiseDisRate" lets the
                    // user type the percent and locks the amount; any other value lets the user
                    // type the amount and locks the percent.
                    if (ProductDiscountCalculationByRateOrAmt == "ProductWiseDisRate")
                    {
                        dataGridViewBillGeneration.Columns["CellDisPercent"].ReadOnly = false;
                        dataGridViewBillGeneration.Columns["Discount"].ReadOnly = true;
                    }
                    else
                    {
                        dataGridViewBillGeneration.Columns["CellDisPercent"].ReadOnly = true;
                        dataGridViewBillGeneration.Columns["Discount"].ReadOnly = false;
                    }

                    CalculationByWholesaleUnit = Convert.ToString(dt.Rows[0]["CalculationByWholesaleUnit"]);
                }
                #region Gst/IGst
                // Blank unit-size and wholesale flags are treated as "False", which hides the
                // box-size column here.
                if (string.IsNullOrEmpty(CalculationByUnitSize)) { CalculationByUnitSize = "False"; }
                if (string.IsNullOrEmpty(CalculationByWholesaleUnit)) { CalculationByWholesaleUnit = "False"; }
                if (CalculationByUnitSize == "False")
                {
                    string[] names = { "FreeUpcQty" };
                    objdal.GridColumnVisibleFalse(dataGridViewBillGeneration, names);
                }

                if (string.IsNullOrEmpty(ProductWiseInclusiveandExclusiveGstCalculation)) { ProductWiseInclusiveandExclusiveGstCalculation = "False"; }
                if (ProductWiseInclusiveandExclusiveGstCalculation == "False")
                {
                    string[] names = { "GSTCal" };
                    objdal.GridColumnVisibleFalse(dataGridViewBillGeneration, names);
                }
                // Bill-wise GST hides the per-row tax columns and shows the bill GST panel, whose
                // rate CalDiscount reads from cbBillGstPer.
                if (GstCalculation == "BillWise")
                {
                    string[] names = { "Taxableamt", "GSTrate", "GSTamt" };
                    objdal.GridColumnVisibleFalse(dataGridViewBillGeneration, names);
                    pnlGst.Visible = true;
                }

                #endregion
            }
            catch (Exception Ex)
            {
                DataAccessLayer.DataAccessClass.SendExcepToDB(Ex);
                MessageBox.Show(Ex.Message);
            }
        }

        /// <summary>
        /// Reloads the configuration and then hides every column it switches off. The width of each
        /// hidden column is added to the ColStockWidth field. That field is not reset here, so each
        /// call adds to the value left by the previous one.
        /// </summary>
        public void ColumnVisiablity()
        {
            try
            {
                GetBillConfigDtls();//calling get config function
                #region For-Bill Calculations
                // Only the exact text "False" hides the discount panel, and the discount block
                // further down can show it again.
                if (BillDiscount == "False") { pnlDiscount.Visible = false; }
                else { pnlDiscount.Visible = true; }
                if (ShowStock == "False")
                {
                    string[] names = { "Stock" };
                    objdal.GridColumnVisibleFalse(dataGridViewBillGeneration, names);
                    ColStockWidth = ColStockWidth + dataGridViewBillGeneration.Columns["Stock"].Width;
                }
                if (ShowHsn == "False")
                {
                    string[] names = { "HSNcode" };
                    objdal.GridColumnVisibleFalse(dataGridViewBillGeneration, names);
                    ColStockWidth = ColStockWidth + dataGridViewBillGeneration.Columns["HSNcode"].Width;
                }
                if (ShowUom == "False")
                {
                    string[] names = { "unit" };
                    objdal.GridColumnVisibleFalse(dataGridViewBillGeneration, names);
                    ColStockWidth = ColStockWidth + dataGridViewBillGeneration.Columns["unit"].Width;
                }

                // When row discounts are switched off, or when the bill-level discount is in use,
                // the row discount, taxable and total columns are hidden. pnlDiscount is then made
                // visible in either case.
                if (ShowDiscount == "False" || BillDiscount == "True")
                {

                    string[] names = { "CellDisPercent", "Discount", "Taxableamt", "Total" };
                    objdal.GridColumnVisibleFalse(dataGridViewBillGeneration, names);
                    ColStockWidth = ColStockWidth + dataGridViewBillGeneration.Columns["CellDisPercent"].Width;
                    ColStockWidth = ColStockWidth + dataGridViewBillGeneration.Columns["Discount"].Width;
                    ColStockWidth = ColStockWidth + dataGridViewBillGeneration.Columns["Taxableamt"].Width;
                    ColStockWidth = ColStockWidth + dataGridViewBillGeneration.Columns["Total"].Width;
                    pnlDiscount.Visible = true;
                }
                // With bill-wise GST, the total GST label stays visible even though the per-row
                // GST columns are hidden.
                if (GstCalculation == "BillWise")
                {
                    string[] names = { "Taxableamt", "GSTrate", "GSTamt" };
                    objdal.GridColumnVisibleFalse(dataGridViewBillGeneration, names);
                    pnlGst.Visible = true;
                    lblTotalIgst.Visible = true;
                    if (ShowDiscount != "False")
                    {
                        ColStockWidth = ColStockWidth + dataGridViewBillGeneration.Columns["Taxableamt"].Width;
                    }
                    ColStockWidth = ColStockWidth + dataGridViewBillGeneration.Columns["GSTrate"].Width;
                    ColStockWidth = ColStockWidth + dataGridViewBillGeneration.Columns["GSTamt"].Width;
                }

                if (ShowItemLocation == "False")
                {
                    string[] names = { "ItemLocation" };
                    objdal.GridColumnVisibleFalse(dataGridViewBillGeneration, names);
                    ColStockWidth = ColStockWidth + dataGridViewBillGeneration.Columns["ItemLocation"].Width;
                }
                if (ShowProductDesc == "False")
                {
                    string[] names = { "ProDesc" };
                    objdal.GridColumnVisibleFalse(dataGridViewBillGeneration, names);
                    ColStockWidth = ColStockWidth + dataGridViewBillGeneration.Columns["ProDesc"].Width;
                }
                if (ShowComName == "False")
                {
                    string[] names = { "ProComName" };
                    objdal.GridColumnVisibleFalse(dataGridViewBillGeneration, names);
                    ColStockWidth = ColStockWidth + dataGridViewBillGeneration.Columns["ProComName"].Width;
                }
                if (ShowGrpName == "False")
                {

                    string[] names = { "ProGrpName" };
                    objdal.GridColumnVisibleFalse(dataGridViewBillGeneration, names);
                    ColStockWidth = ColStockWidth + dataGridViewBillGeneration.Columns["ProGrpName"].Width;
                }
                // Without unit-size calculation, both the box-size and wholesale-price columns are
                // hidden.
                if (CalculationByUnitSize == "False")
                {
                    string[] names = { "FreeUpcQty", "WholeSalePrice" };
                    objdal.GridColumnVisibleFalse(dataGridViewBillGeneration, names);
                    ColStockWidth = ColStockWidth + dataGridViewBillGeneration.Columns["FreeUpcQty"].Width;
                    ColStockWidth = ColStockWidth + dataGridViewBillGeneration.Columns["WholeSalePrice"].Width;
                }
                if (ProductWiseInclusiveandExclusiveGstCalculation == "False")
                {
                    string[] names = { "GSTCal" };
                    objdal.GridColumnVisibleFalse(dataGridViewBillGeneration, names);
                    ColStockWidth = ColStockWidth + dataGridViewBillGeneration.Columns["GSTCal"].Width;
                }
                if (FreeQtyCalculation == "False")
                {
                    string[] names = { "FreeQty" };
                    objdal.GridColumnVisibleFalse(dataGridViewBillGeneration, names);
                    ColStockWidth = ColStockWidth + dataGridViewBillGeneration.Columns["FreeQty"].Width;
                }
                if (ShowMrp == "False")
                {
                    string[] names = { "MRP" };
                    objdal.GridColumnVisibleFalse(dataGridViewBillGeneration, names);
                    ColStockWidth = ColStockWidth + dataGridViewBillGeneration.Columns["MRP"].Width;
                }
                if (ShowSalePrice == "False")
                {
                    string[] names = { "sellprice" };
                    objdal.GridColumnVisibleFalse(dataGridViewBillGeneration, names);
                    ColStockWidth = ColStockWidth + dataGridViewBillGeneration.Columns["sellprice"].Width;
                }
                {
                    // The wholesale unit column is hidden whatever the configuration says.
                    string[] names = { "Wholesaleunit" };
                    objdal.GridColumnVisibleFalse(dataGridViewBillGeneration, names);
                }

                #endregion  
            }
            catch (Exception ex)
            {
                // Unlike the other handlers, this one only shows the error and does not log it.
                MessageBox.Show(ex.Message);
            }
        }
    }
}
