/*
 * Recalculates the bill grid and its totals on the Bill form, and handles bill numbering,
 * payment-panel visibility and customer lookups. sumOfGridColumn walks every row, recomputing
 * Total, Discount, Taxableamt, GSTamt and FinalAmt from Qty, UnitQty and Price under several
 * pricing, discount and GST modes. sumOfGridColumnForEditableFinalAmt instead keeps the discount,
 * taxable and GST cells as they are. Both write running sums to the total labels after each row,
 * then add other charges, service and calculation-field amounts to get the rounded final amount.
 * The grid's CellValueChanged handler picks which recalculation runs, based on EditableAmtFlag.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace MelraRia
{
    public partial class Bill : Form
    {
        /// <summary>
        /// Recomputes every row and the bill totals. Each row runs in this order: Total, Discount,
        /// GST rate, Taxableamt, GSTamt, FinalAmt, and then the optional UnitQty formula. Each
        /// later step reads the cell text written by the earlier one. Any exception stops the loop
        /// with no message, so the labels keep whatever sums were written up to that row.
        /// </summary>
        private void sumOfGridColumn()
        {
            try
            {
                // These are running sums across rows: num is quantity, num2 is gross total, num3
                // is discount, num4 is taxable amount, num5 is GST and num6 is the final amount.
                // Every label is rewritten after each row, so once the loop ends each label holds
                // its grand total.
                double num = 0.0;
                double num2 = 0.0;
                double num3 = 0.0;
                double num4 = 0.0;
                double num5 = 0.0;
                double num6 = 0.0;
                for (int i = 0; i < dataGridViewBillGeneration.Rows.Count; i++)
                {
                    // These are reset for every row. result is Qty, result3 is Price, result11 is
                    // UnitQty, result5 is Total, result2 is Discount, result7 is the GST rate,
                    // result4 is the taxable amount, result6 is GST and num7 is the final amount.
                    // A cell that does not parse leaves its value at 0.
                    double result = 0.0;
                    double result2 = 0.0;
                    double result3 = 0.0;
                    double result4 = 0.0;
                    double result5 = 0.0;
                    double result6 = 0.0;
                    double result7 = 0.0;
                    double result8 = 0.0;
                    double result9 = 0.0;
                    double num7 = 0.0;
                    double result10 = 0.0;
                    double result11 = 0.0;
                    // The three pricing modes are tested in order and the first setting equal to
                    // "True" wins. If neither setting is "True", Total is plain Qty times Price.
                    if (DataAccessLayer.DataAccessClass.UnitQtyCalculation == "True")
                    {
                        double.TryParse(Convert.ToString(dataGridViewBillGeneration.Rows[i].Cells["Qty"].Value), out result);
                        num += result;
                        lblTotQty.Text = Math.Round(num, 2).ToString();
                        double.TryParse(Convert.ToString(dataGridViewBillGeneration.Rows[i].Cells["UnitQty"].Value), out result11);
                        double.TryParse(Convert.ToString(dataGridViewBillGeneration.Rows[i].Cells["Price"].Value), out result3);
                        // A UnitQty of zero, or one that does not parse, falls back to Qty. For
                        // example, Qty 2, UnitQty 7.5 and Price 10 give a Total of 75, while
                        // UnitQty 0 gives 20.
                        if (result11 == 0.0)
                        {
                            dataGridViewBillGeneration.Rows[i].Cells["Total"].Value = Convert.ToString(Math.Round(Convert.ToDouble(result * result3), 2));
                        }
                        else
                        {
                            dataGridViewBillGeneration.Rows[i].Cells["Total"].Value = Convert.ToString(Math.Round(Convert.ToDouble(result11 * result3), 2));
                        }

                        // Total is read back from the cell text, so the sum uses the value rounded
                        // to two places rather than the raw product.
                        double.TryParse(Convert.ToString(dataGridViewBillGeneration.Rows[i].Cells["Total"].Value), out result5);
                        num2 += result5;
                        lblBillTotal.Text = Math.Round(num2, 2).ToString();
                    }
                    else if (DataAccessLayer.DataAccessClass.CalculationByUnitSize == "True")
                    {
                        double.TryParse(Convert.ToString(dataGridViewBillGeneration.Rows[i].Cells["Qty"].Value), out result);
                        num += result;
                        lblTotQty.Text = Math.Round(num, 2).ToString();
                        string sqltxt = "";
                        string text = "";
                        // Single quotes in the unit text are doubled so the value stays inside the
                        // SQL string literal built next.
                        text = Convert.ToString(dataGridViewBillGeneration.Rows[i].Cells["Unit"].Value).Replace("'", "''");
                        sqltxt = "Select * from Unitmaster where Uom='" + text + "' or WholeSaleUnit='" + text + "'";
                        DataTable dataTable = new DataTable();
                        dataTable = objdal.GetDataTable(sqltxt);
                        if (dataTable.Rows.Count > 0)
                        {
                            Convert.ToString(dataTable.Rows[0]["UOM"]);
                            Convert.ToString(dataTable.Rows[0]["WholesaleUnit"]);
                        }

                        double.TryParse(Convert.ToString(dataGridViewBillGeneration.Rows[i].Cells["Price"].Value), out result3);
                        // The parsed price is written back as a number, so price text that does
                        // not parse becomes 0 in the cell.
                        dataGridViewBillGeneration.Rows[i].Cells["Price"].Value = result3;
                        dataGridViewBillGeneration.Rows[i].Cells["Total"].Value = Convert.ToString(Math.Round(Convert.ToDouble(result * result3), 2));
                        double.TryParse(Convert.ToString(dataGridViewBillGeneration.Rows[i].Cells["Total"].Value), out result5);
                        num2 += result5;
                        lblBillTotal.Text = Math.Round(num2, 2).ToString();
                    }
                    else
                    {
                        double.TryParse(Convert.ToString(dataGridViewBillGeneration.Rows[i].Cells["Qty"].Value), out result);
                        num += result;
                        lblTotQty.Text = Math.Round(num, 2).ToString();
                        double.TryParse(Convert.ToString(dataGridViewBillGeneration.Rows[i].Cells["Price"].Value), out result3);
                        dataGridViewBillGeneration.Rows[i].Cells["Total"].Value = Convert.ToString(Math.Round(Convert.ToDouble(result * result3), 2));
                        double.TryParse(Convert.ToString(dataGridViewBillGeneration.Rows[i].Cells["Total"].Value), out result5);
                        num2 += result5;
                        lblBillTotal.Text = Math.Round(num2, 2).ToString();
                    }

                    // In amount mode the Discount cell holds an amount, and the percent is derived
                    // from it. In the other mode the amount is derived from an entered percent.
                    if (DataAccessLayer.DataAccessClass.ProductWiseDiscountCalculationbyPerOrAmt == "ProductWiseDisAmt")
                    {
                        string text2 = Convert.ToString(dataGridViewBillGeneration.Rows[i].Cells["Discount"].Value);
                        // The value DisSlabInPurchase returns replaces the Discount cell before
                        // the percent is computed from it.
                        dataGridViewBillGeneration.Rows[i].Cells["Discount"].Value = objdal.DisSlabInPurchase(text2);
                        // This simplifies to Discount divided by Total times 100. For example,
                        // Total 200 and Discount 20 give 100 − 180/200×100 = 10.
                        cellDisper = Math.Round(100.0 - (CommonUtility.SafeToDouble(dataGridViewBillGeneration.Rows[i].Cells["Total"].Value) - CommonUtility.SafeToDouble(dataGridViewBillGeneration.Rows[i].Cells["Discount"].Value)) / CommonUtility.SafeToDouble(dataGridViewBillGeneration.Rows[i].Cells["Total"].Value) * 100.0, 2).ToString();
                        // A zero Total divides by zero. A NaN result prints as "NaN", which
                        // contains "N", and in that case the percent cell is set to "0".
                        if (cellDisper.Contains("N") || cellDisper.Contains("∞"))
                        {
                            dataGridViewBillGeneration.Rows[i].Cells["CellDisPercent"].Value = "0";
                        }
                        else
                        {
                            dataGridViewBillGeneration.Rows[i].Cells["CellDisPercent"].Value = cellDisper;
                        }
                    }
                    else if (Convert.ToString(dataGridViewBillGeneration.Rows[i].Cells["CellDisPercent"].Value) != string.Empty)
                    {
                        dataGridViewBillGeneration.Rows[i].Cells["Discount"].Value = Math.Round(CommonUtility.SafeToDouble(dataGridViewBillGeneration.Rows[i].Cells["Total"].Value) * CommonUtility.SafeToDouble(dataGridViewBillGeneration.Rows[i].Cells["CellDisPercent"].Value) / 100.0, 2);
                    }

                    // Discount is read only after either mode has updated it, so result2 is the
                    // amount actually used for the taxable value below.
                    double.TryParse(Convert.ToString(dataGridViewBillGeneration.Rows[i].Cells["Discount"].Value), out result2);
                    num3 += result2;
                    lblDisTot.Text = Math.Round(num3, 2).ToString();
                    // Called before the rate is read, so any rate restored into the GSTrate cell
                    // is the one this row uses.
                    RestoreProductGstRateIfNeeded(i);
                    double.TryParse(Convert.ToString(dataGridViewBillGeneration.Rows[i].Cells["GSTrate"].Value), out result7);
                    // For a company name containing the literal tested here, the rate is forced to
                    // 0. The taxable amount then equals Total minus Discount, and GST is 0.
                    if (companyName.Contains("example.industries"))
                    {
                        result7 = 0.0;
                    }

                    // Each row writes the shared static ItemPriceGstCalculation from its own
                    // GSTCal cell. A blank cell, "0" or "IncludedGst" means inclusive; anything
                    // else means exclusive. The last row's value stays in the setting after the
                    // loop.
                    if (DataAccessLayer.DataAccessClass.ProductWiseInclusiveandExclusiveGstCalculation == "True")
                    {
                        string text3 = Convert.ToString(dataGridViewBillGeneration.Rows[i].Cells["GSTCal"].Value);
                        if (string.IsNullOrWhiteSpace(text3) || text3 == "0" || text3 == "IncludedGst")
                        {
                            DataAccessLayer.DataAccessClass.ItemPriceGstCalculation = "IncludedGst";
                        }
                        else
                        {
                            DataAccessLayer.DataAccessClass.ItemPriceGstCalculation = "ExcludedGst";
                        }

                        if (string.IsNullOrEmpty(DataAccessLayer.DataAccessClass.ItemPriceGstCalculation))
                        {
                            DataAccessLayer.DataAccessClass.ItemPriceGstCalculation = "ExcludedGst";
                        }
                    }

                    // Inclusive prices have the tax taken out. For example, Total 118, Discount 0
                    // and rate 18 give 118/118×100 = 100. Exclusive prices use Total minus
                    // Discount directly.
                    if (DataAccessLayer.DataAccessClass.ItemPriceGstCalculation == "IncludedGst")
                    {
                        result8 = Math.Round(Convert.ToDouble(Math.Round(Convert.ToDouble(result5 - result2), 2)) / (result7 + 100.0) * 100.0, 2);
                    }
                    else
                    {
                        result8 = Math.Round(Convert.ToDouble(result5 - result2), 2);
                    }

                    // The taxable value is stored as text and parsed back, so the sums and the GST
                    // amount use exactly what the cell shows.
                    dataGridViewBillGeneration.Rows[i].Cells["Taxableamt"].Value = Convert.ToString(result8);
                    double.TryParse(Convert.ToString(dataGridViewBillGeneration.Rows[i].Cells["Taxableamt"].Value), out result4);
                    num4 += result4;
                    lblTotalTaxableAmt.Text = Math.Round(num4, 2).ToString();
                    // GST is taxable times rate over 100, rounded to two places. For example, 100
                    // at 18 percent gives 18.
                    dataGridViewBillGeneration.Rows[i].Cells["GSTamt"].Value = Convert.ToString(Math.Round(Convert.ToDouble(result4 * result7 / 100.0), 2));
                    double.TryParse(Convert.ToString(dataGridViewBillGeneration.Rows[i].Cells["GSTamt"].Value), out result6);
                    num5 += result6;
                    lblTotalSgst.Text = Math.Round(num5, 2).ToString();
                    // RoundOff keeps only the text from the decimal point onward. For example,
                    // 56.11 becomes ".11". A whole number such as 118 has no "." and stays "118",
                    // so it always passes the threshold below unless it is 0.
                    RoundOff = Convert.ToString(Math.Round(result4 + Math.Round(result6, 2), 2));
                    int num8 = RoundOff.IndexOf(".");
                    if (num8 >= 0)
                    {
                        string oldValue = RoundOff.Substring(0, num8);
                        string text4 = RoundOff.Substring(num8);
                        RoundOff = text4;
                    }

                    // A fractional part of 0.05 or more rounds the row to a whole amount: 56.11
                    // becomes 56. A smaller part keeps two places: 56.03 stays 56.03.
                    if (CommonUtility.SafeToDouble(RoundOff) >= 0.05)
                    {
                        num7 = Math.Round(result4 + result6);
                    }
                    else
                    {
                        num7 = Math.Round(result4 + result6, 2);
                    }

                    dataGridViewBillGeneration.Rows[i].Cells["FinalAmt"].Value = Convert.ToString(num7);
                    double.TryParse(Convert.ToString(dataGridViewBillGeneration.Rows[i].Cells["FinalAmt"].Value), out result9);
                    num6 += result9;
                    txtSubTotal.Text = Math.Round(num6, 2).ToString();
                    // This is an interim value. The lines after the loop overwrite lblFinalamt
                    // once other charges are added.
                    lblFinalamt.Text = Math.Round(CommonUtility.SafeToDouble(txtSubTotal.Text)).ToString();
                    // The UnitQty formula runs only when all three field labels are set. Those
                    // labels name the grid columns used as its operands.
                    if (Field1Label != string.Empty && Field2Label != string.Empty && Field3Label != string.Empty)
                    {
                        // The formula needs UnitQtyCalculation to be "True" and at least one
                        // operator to be something other than "--Select--". If only one operator
                        // is chosen, no branch below matches and UnitQty is left unchanged.
                        if ((DataAccessLayer.DataAccessClass.UnitQtyCalculation == "True" && Operator1 != "--Select--") || (DataAccessLayer.DataAccessClass.UnitQtyCalculation == "True" && Operator2 != "--Select--"))
                        {
                            double num9 = CommonUtility.SafeToDouble(dataGridViewBillGeneration.Rows[i].Cells[Field1Label].Value);
                            double num10 = CommonUtility.SafeToDouble(dataGridViewBillGeneration.Rows[i].Cells[Field2Label].Value);
                            double num11 = CommonUtility.SafeToDouble(dataGridViewBillGeneration.Rows[i].Cells[Field3Label].Value);
                            // All three operands must be positive. Otherwise the row's UnitQty is
                            // not touched.
                            if (num9 > 0.0 && num10 > 0.0 && num11 > 0.0)
                            {
                                // Each pair is evaluated with C# operator precedence, not left to
                                // right. For example, "+" then "*" on 2, 3 and 4 gives 2 + 12 =
                                // 14, not 20. The new UnitQty is written after this row's Total
                                // was computed, so it affects Total only on the next
                                // recalculation.
                                if (Operator1 == "+" && Operator2 == "+")
                                {
                                    dataGridViewBillGeneration.Rows[i].Cells["UnitQty"].Value = Math.Round(num9 + num10 + num11, 2);
                                }
                                else if (Operator1 == "*" && Operator2 == "*")
                                {
                                    dataGridViewBillGeneration.Rows[i].Cells["UnitQty"].Value = Math.Round(num9 * num10 * num11, 2);
                                }
                                else if (Operator1 == "-" && Operator2 == "-")
                                {
                                    dataGridViewBillGeneration.Rows[i].Cells["UnitQty"].Value = Math.Round(num9 - num10 - num11, 2);
                                }
                                else if (Operator1 == "/" && Operator2 == "/")
                                {
                                    dataGridViewBillGeneration.Rows[i].Cells["UnitQty"].Value = Math.Round(num9 / num10 / num11, 2);
                                }
                                else if (Operator1 == "+" && Operator2 == "-")
                                {
                                    dataGridViewBillGeneration.Rows[i].Cells["UnitQty"].Value = Math.Round(num9 + num10 - num11, 2);
                                }
                                else if (Operator1 == "+" && Operator2 == "*")
                                {
                                    dataGridViewBillGeneration.Rows[i].Cells["UnitQty"].Value = Math.Round(num9 + num10 * num11, 2);
                                }
                                else if (Operator1 == "+" && Operator2 == "/")
                                {
                                    dataGridViewBillGeneration.Rows[i].Cells["UnitQty"].Value = Math.Round(num9 + num10 / num11, 2);
                                }
                                else if (Operator1 == "-" && Operator2 == "+")
                                {
                                    dataGridViewBillGeneration.Rows[i].Cells["UnitQty"].Value = Math.Round(num9 - num10 + num11, 2);
                                }
                                else if (Operator1 == "-" && Operator2 == "*")
                                {
                                    dataGridViewBillGeneration.Rows[i].Cells["UnitQty"].Value = Math.Round(num9 - num10 * num11, 2);
                                }
                                else if (Operator1 == "-" && Operator2 == "/")
                                {
                                    dataGridViewBillGeneration.Rows[i].Cells["UnitQty"].Value = Math.Round(num9 - num10 / num11, 2);
                                }
                                else if (Operator1 == "*" && Operator2 == "+")
                                {
                                    dataGridViewBillGeneration.Rows[i].Cells["UnitQty"].Value = Math.Round(num9 * num10 + num11, 2);
                                }
                                else if (Operator1 == "*" && Operator2 == "-")
                                {
                                    dataGridViewBillGeneration.Rows[i].Cells["UnitQty"].Value = Math.Round(num9 * num10 - num11, 2);
                                }
                                else if (Operator1 == "*" && Operator2 == "/")
                                {
                                    dataGridViewBillGeneration.Rows[i].Cells["UnitQty"].Value = Math.Round(num9 * num10 / num11, 2);
                                }
                                else if (Operator1 == "/" && Operator2 == "+")
                                {
                                    dataGridViewBillGeneration.Rows[i].Cells["UnitQty"].Value = Math.Round(num9 / num10 + num11, 2);
                                }
                                else if (Operator1 == "/" && Operator2 == "-")
                                {
                                    dataGridViewBillGeneration.Rows[i].Cells["UnitQty"].Value = Math.Round(num9 / num10 - num11, 2);
                                }
                                else if (Operator1 == "/" && Operator2 == "*")
                                {
                                    dataGridViewBillGeneration.Rows[i].Cells["UnitQty"].Value = Math.Round(num9 / num10 * num11, 2);
                                }

                                // Custom rounding applies to the formula result. "No Digit" and
                                // "Qty<=1.49" floor it, so 2.3 becomes 2. "Qty>1.49" takes the
                                // ceiling, so 2.3 becomes 3. Any other setting keeps two places.
                                double.TryParse(Convert.ToString(dataGridViewBillGeneration.Rows[i].Cells["UnitQty"].Value), out result10);
                                if (CustomRoundOff == "No Digit" || CustomRoundOff == "Qty<=1.49")
                                {
                                    dataGridViewBillGeneration.Rows[i].Cells["UnitQty"].Value = Math.Floor(result10);
                                }
                                else if (CustomRoundOff == "Qty>1.49")
                                {
                                    dataGridViewBillGeneration.Rows[i].Cells["UnitQty"].Value = Math.Ceiling(result10);
                                }

                                double.TryParse(Convert.ToString(dataGridViewBillGeneration.Rows[i].Cells["Qty"].Value), out result);
                                lblTotQty.Text = Math.Round(num, 2).ToString();
                            }
                            else
                            {
                                continue;
                            }
                        }
                    }
                }

                // Blank charge boxes are set to "0", so the subtotal below and later reads of
                // these boxes see a number.
                if (txtOtherCharges.Text == string.Empty)
                {
                    txtOtherCharges.Text = "0";
                }

                if (txtCalculationField.Text == string.Empty)
                {
                    txtCalculationField.Text = "0";
                }

                // The bill subtotal is the sum of the row final amounts, other charges, the
                // service total and the calculation field, rounded to two places.
                subtotal = Math.Round(CommonUtility.SafeToDouble(txtSubTotal.Text) + CommonUtility.SafeToDouble(txtOtherCharges.Text) + CommonUtility.SafeToDouble(lblTotalServiceAmt.Text) + CommonUtility.SafeToDouble(txtCalculationField.Text), 2);
                txtOtherPlusTot.Text = Convert.ToString(subtotal);
                // The final amount rounds halves away from zero, and the round-off box shows the
                // difference. For example, 1234.50 gives 1235 with a round-off of 0.5, and 1234.49
                // gives 1234 with −0.49.
                lblFinalamt.Text = Convert.ToString(Math.Round(subtotal, MidpointRounding.AwayFromZero));
                txtRoundOff.Text = Convert.ToString(Math.Round(CommonUtility.SafeToDouble(lblFinalamt.Text) - subtotal, 2));
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Recalculation for bills whose amounts can be edited. Only Total (Qty times Price) and
        /// FinalAmt are rewritten. Discount, Taxableamt and GSTamt are summed as they stand in the
        /// cells, so values typed by hand survive. Errors are logged with SendExcepToDB and shown
        /// to the user.
        /// </summary>
        private void sumOfGridColumnForEditableFinalAmt()
        {
            try
            {
                double num = 0.0;
                double num2 = 0.0;
                double num3 = 0.0;
                double num4 = 0.0;
                double num5 = 0.0;
                double num6 = 0.0;
                double num7 = 0.0;
                for (int i = 0; i < dataGridViewBillGeneration.Rows.Count; i++)
                {
                    double result = 0.0;
                    double result2 = 0.0;
                    double result3 = 0.0;
                    double result4 = 0.0;
                    double result5 = 0.0;
                    double result6 = 0.0;
                    double result7 = 0.0;
                    double result8 = 0.0;
                    double.TryParse(Convert.ToString(dataGridViewBillGeneration.Rows[i].Cells["Qty"].Value), out result);
                    num += result;
                    lblTotQty.Text = Math.Round(num, 2).ToString();
                    double.TryParse(Convert.ToString(dataGridViewBillGeneration.Rows[i].Cells["Price"].Value), out result2);
                    dataGridViewBillGeneration.Rows[i].Cells["Total"].Value = Convert.ToString(Math.Round(Convert.ToDouble(result * result2), 2));
                    double.TryParse(Convert.ToString(dataGridViewBillGeneration.Rows[i].Cells["Total"].Value), out result3);
                    num2 += result3;
                    lblBillTotal.Text = Math.Round(num2, 2).ToString();
                    double.TryParse(Convert.ToString(dataGridViewBillGeneration.Rows[i].Cells["Discount"].Value), out result4);
                    num3 += result4;
                    lblDisTot.Text = Math.Round(num3, 2).ToString();
                    // The GST rate is parsed here, but no line below reads it. The row's GST comes
                    // from the stored GSTamt cell instead.
                    double.TryParse(Convert.ToString(dataGridViewBillGeneration.Rows[i].Cells["GSTrate"].Value), out result8);
                    double.TryParse(Convert.ToString(dataGridViewBillGeneration.Rows[i].Cells["Taxableamt"].Value), out result5);
                    num4 += result5;
                    lblTotalTaxableAmt.Text = Math.Round(num4, 2).ToString();
                    double.TryParse(Convert.ToString(dataGridViewBillGeneration.Rows[i].Cells["GSTamt"].Value), out result6);
                    num5 += result6;
                    lblTotalSgst.Text = Math.Round(num5, 2).ToString();
                    // This uses the same fractional-part test as sumOfGridColumn, but with a 0.5
                    // threshold. For example, 56.11 stays 56.11, while 56.60 rounds to 57.
                    RoundOff = Convert.ToString(Math.Round(result5 + Math.Round(result6, 2), 2));
                    int num8 = RoundOff.IndexOf(".");
                    if (num8 >= 0)
                    {
                        string oldValue = RoundOff.Substring(0, num8);
                        string text = RoundOff.Substring(num8);
                        RoundOff = text;
                    }

                    if (Convert.ToDouble(RoundOff) >= 0.5)
                    {
                        num7 = Math.Round(result5 + result6);
                    }
                    else
                    {
                        num7 = Math.Round(result5 + result6, 2);
                    }

                    dataGridViewBillGeneration.Rows[i].Cells["FinalAmt"].Value = Convert.ToString(num7);
                    double.TryParse(Convert.ToString(dataGridViewBillGeneration.Rows[i].Cells["FinalAmt"].Value), out result7);
                    num6 += result7;
                    txtSubTotal.Text = Math.Round(num6, 2).ToString();
                    // An interim value, replaced once the loop ends.
                    lblFinalamt.Text = Math.Round(Convert.ToDouble(txtSubTotal.Text)).ToString();
                }

                if (txtOtherCharges.Text == string.Empty)
                {
                    txtOtherCharges.Text = "0";
                }

                if (txtCalculationField.Text == string.Empty)
                {
                    txtCalculationField.Text = "0";
                }

                subtotal = Math.Round(Convert.ToDouble(txtSubTotal.Text.Trim()) + Convert.ToDouble(txtOtherCharges.Text.Trim()) + Convert.ToDouble(lblTotalServiceAmt.Text.Trim()) + Convert.ToDouble(txtCalculationField.Text.Trim()), 2);
                txtOtherPlusTot.Text = Convert.ToString(subtotal);
                lblFinalamt.Text = Convert.ToString(Math.Round(subtotal, MidpointRounding.AwayFromZero));
                txtRoundOff.Text = Convert.ToString(Math.Round(Convert.ToDouble(lblFinalamt.Text.Trim()) - subtotal, 2));
            }
            catch (Exception ex)
            {
                DataAccessLayer.DataAccessClass.SendExcepToDB(ex);
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Recalculates the bill after a cell edit. The grid must have at least two rows and the
        /// column test must pass. Then EditableAmtFlag set to "True" keeps typed amounts through
        /// sumOfGridColumnForEditableFinalAmt; any other value recomputes everything through
        /// sumOfGridColumn.
        /// </summary>
        private void dataGridViewBillGeneration_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (dataGridViewBillGeneration.Rows.Count >= 2 && (dataGridViewBillGeneration.Columns["Qty"].ToString() == "Qty" || dataGridViewBillGeneration.Columns["UnitQty"].ToString() == "UnitQty" || dataGridViewBillGeneration.Columns["Price"].ToString() == "Price"))
                {
                    if (EditableAmtFlag == "True")
                    {
                        sumOfGridColumnForEditableFinalAmt();
                    }
                    else
                    {
                        sumOfGridColumn();
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// BillPrintFlag is set before PrintShowBill is called, so the flag is already "True" while
        /// that method runs.
        /// </summary>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            try
            {
                BillPrintFlag = "True";
                PrintShowBill();
            }
            catch (Exception ex)
            {
                DataAccessLayer.DataAccessClass.SendExcepToDB(ex);
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Works out the next bill number for the current financial year and binds the bill-number
        /// combo box. If no BillConfig row exists for the year, it either opens the configuration
        /// dialog or creates a configuration row, and then computes the number.
        /// </summary>
        private void MaxBillid()
        {
            try
            {
                string text = "0";
                // Takes the year's newest configuration row by BillConfigId. ISNULL turns missing
                // columns into empty text, or into PREFIX for the prefix/postfix flag.
                DataTable dataTable = objdal.GetDataTable("SELECT TOP 1 ISNULL(BillNoIntial,'') AS BillNoIntial,ISNULL(BillNo,'') AS BillNo,ISNULL(lblPrefixPostfix,'PREFIX') AS lblPrefixPostfix FROM BillConfig WHERE FYearId=" + FYearId + " ORDER BY BillConfigId DESC");
                if (dataTable.Rows.Count > 0)
                {
                    maxidQr = Convert.ToString(dataTable.Rows[0]["BillNoIntial"]);
                    maxbillno = Convert.ToString(dataTable.Rows[0]["BillNo"]);
                    PriOrPostfix = Convert.ToString(dataTable.Rows[0]["lblPrefixPostfix"]);
                    // The helper receives the bill initial, its prefix or postfix position and the
                    // stored bill number. An empty result falls back to "1" on the next line.
                    maxBIllid = BillNumberSeriesHelper.GetNextGstBillNo(objdal, FYearId, maxidQr, PriOrPostfix, maxbillno);
                    text = ((!(maxBIllid == string.Empty)) ? maxBIllid : "1");
                    // Binds cmbBillno to the BillNo values of this year's Bill rows flagged 'R',
                    // passing the computed number as the two trailing arguments.
                    objdal.bindComboBox(cmbBillno, "BillNo", "BillNo", "Bill where  Flag ='R' AND FyearID=" + FYearId, text, text);
                    return;
                }

                // This point is reached only when the year has no configuration row. "Yes" opens
                // the configuration dialog.
                if (MessageBox.Show("You want to set prefix billno ", "Close", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button2).ToString() == "Yes")
                {
                    BillInvoiceConfig billInvoiceConfig = new BillInvoiceConfig();
                    // Any dialog result other than OK runs the lookup again, which prompts again
                    // while the year still has no configuration row. On OK the method ends without
                    // binding cmbBillno.
                    if (billInvoiceConfig.ShowDialog() != DialogResult.OK)
                    {
                        MaxBillid();
                    }

                    billInvoiceConfig.Dispose();
                }
                else
                {
                    // Checks again for an existing row for this year before creating one, and
                    // shows a message if one is found.
                    dt = objdal.GetDataTable("Select * from BillConfig where FyearID='" + FYearId + "'");
                    if (dt.Rows.Count > 0)
                    {
                        MessageBox.Show(" Details already exist.");
                    }
                    else
                    {
                        // Selects the row with the highest BillConfigId, but only if it belongs to
                        // a different year. Its settings are copied forward.
                        str = "Select * from BillConfig where BillConfigId=(select Isnull(Max(BillConfigId),0) from BillConfig) and FyearID <> '" + FYearId + "'";
                        DataTable dataTable2 = objdal.GetDataTable(str);
                        if (dataTable2.Rows.Count > 0)
                        {
                            // The column list leaves out FYearId, Transdate and UserID, so the
                            // copied row is inserted with a null FYearId.
                            str = "INSERT INTO BillConfig ([BillNo],[BankDetails],[OpeningBalance],[PendingAmt],[PrePendingAmt],[BillDiscount],[Juridiction],[Logo],[BillFormat],[PurchaseProductDuplicate],[SaleProductDuplicate],[SystemDateTime],[IsAllowedStkInNegative],[IsAllowedDirectSales],[IsMaintainStock],[GstProductOrBillWise],[BillByProductOrBarcode],[ShowDiscount],[ShowUom],[ShowHsnCode],[ShowStock],[ShowVoucherNoOnBill],[EnableLTI],[VoucherByPurOrBill],[ShowItemDesc],[Field1Label],[Field2Label],[Field3Label],[Field4Label],[Field5Label],[Field6Label],[AddServiceInBill],[AddMechanicInBill],[MainMenuDesign],[QtyCalculation],[ItemRateGstCalculation],[ShowVoucherPrice],[ShowVoucherTotal],[ShowVoucherBarcodeOnGrid],[EditableFinalAmount],[CustWiseProductRate],[UnitQtyCalculation],[CalculationBySalePrice],[lblPrefixPostfix],[BillGridFont],[ReceiptFormat],[ProductTemplateCustWise],[TempletType],[ShowAddrAndGstinOnBill],[QtyZeroDispayOnPrint],[MultilineTextBox],[FreeQtyCalculation],[LastPurPrice],[CalculationFieldLabel],[OtherChargesLabel],[ProductWiseDiscountCalculationbyPerOrAmt],[CalculationByUnitSize],[BatteryFollowup],[CalculationByWholesaleUnit],[CustomerWiseFollowup],[ProductWiseInclusiveandExclusiveGstCalculation],[OnlyDisplayWholesaleUnit],[SearchBy],[PaymentSearch],[PartNoSearchCriteria],[SetProductName],[SqftCalculation]) SELECT [BillNo],[BankDetails],[OpeningBalance],[PendingAmt],[PrePendingAmt],[BillDiscount],[Juridiction],[Logo],[BillFormat],[PurchaseProductDuplicate],[SaleProductDuplicate],[SystemDateTime],[IsAllowedStkInNegative],[IsAllowedDirectSales],[IsMaintainStock],[GstProductOrBillWise],[BillByProductOrBarcode],[ShowDiscount],[ShowUom],[ShowHsnCode],[ShowStock],[ShowVoucherNoOnBill],[EnableLTI],[VoucherByPurOrBill],[ShowItemDesc],[Field1Label],[Field2Label],[Field3Label],[Field4Label],[Field5Label],[Field6Label],[AddServiceInBill],[AddMechanicInBill],[MainMenuDesign],[QtyCalculation],[ItemRateGstCalculation],[ShowVoucherPrice],[ShowVoucherTotal],[ShowVoucherBarcodeOnGrid],[EditableFinalAmount],[CustWiseProductRate],[UnitQtyCalculation],[CalculationBySalePrice],[lblPrefixPostfix],[BillGridFont],[ReceiptFormat],[ProductTemplateCustWise],[TempletType],[ShowAddrAndGstinOnBill],[QtyZeroDispayOnPrint],[MultilineTextBox],[FreeQtyCalculation],[LastPurPrice],[CalculationFieldLabel],[OtherChargesLabel],[ProductWiseDiscountCalculationbyPerOrAmt],[CalculationByUnitSize],[BatteryFollowup],[CalculationByWholesaleUnit],[CustomerWiseFollowup],[ProductWiseInclusiveandExclusiveGstCalculation],[OnlyDisplayWholesaleUnit],[SearchBy],[PaymentSearch],[PartNoSearchCriteria],[SetProductName],[SqftCalculation]  FROM BillConfig where BillConfigId='" + dataTable2.Rows[0]["BillConfigId"]?.ToString() + "'";
                            objdal.InsertUpdateDeleteData(str);
                            // This must run after the insert. It fills in today's date, the
                            // current year and the user on every row whose FyearId is still null,
                            // which claims the copy for this year.
                            str = "UPDATE BillConfig SET Transdate='" + objCU.todaysDate() + "',FYearId='" + FYearId + "',UserID='" + UserId + "' where FyearId is Null";
                            objdal.InsertUpdateDeleteData(str);
                        }
                        else
                        {
                            // With no earlier configuration at all, a minimal row is inserted with
                            // "1" in each listed setting and the current year and user.
                            objdal.InsertUpdateDeleteData("INSERT INTO BillConfig (BillNo,Transdate,BankDetails,OpeningBalance,PendingAmt,PrePendingAmt,BillDiscount,Juridiction,Logo,FYearId,UserID) VALUES ('1','" + objCU.todaysDate() + "','1','1','1','1','1','1','1','" + FYearId + "','" + UserId + "')");
                        }
                    }

                    // The new configuration has no initial, so the number is computed with an
                    // empty prefix, PREFIX position and starting bill number "1". An empty result
                    // becomes "1".
                    text = BillNumberSeriesHelper.GetNextGstBillNo(objdal, FYearId, "", "PREFIX", "1");
                    if (text == string.Empty)
                    {
                        text = "1";
                    }

                    objdal.bindComboBox(cmbBillno, "BillNo", "BillNo", "Bill where  Flag ='R' AND FyearID=" + FYearId, text, text);
                }
            }
            catch (Exception ex)
            {
                DataAccessLayer.DataAccessClass.SendExcepToDB(ex);
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Shows the payment panels that match the bill type. CREDIT sets the paid amount to 0 and
        /// calls cal() before hiding the cheque, bank, paid-amount and account panels. CHEQUE shows
        /// all four panels. BANK shows all but the cheque panel. Any other type shows only the paid
        /// amount.
        /// </summary>
        private void visibilityBillType()
        {
            try
            {
                if (cbBillType.Text == "CREDIT")
                {
                    txtPaidamt.Text = "0";
                    cal();
                    pnlCheque.Visible = false;
                    pnlBank.Visible = false;
                    pnlPaidAmt.Visible = false;
                    pnlAccName.Visible = false;
                }
                else if (cbBillType.Text == "CHEQUE")
                {
                    pnlCheque.Visible = true;
                    pnlBank.Visible = true;
                    pnlAccName.Visible = true;
                    pnlPaidAmt.Visible = true;
                }
                else if (cbBillType.Text == "BANK")
                {
                    pnlBank.Visible = true;
                    pnlCheque.Visible = false;
                    pnlAccName.Visible = true;
                    pnlPaidAmt.Visible = true;
                }
                else
                {
                    pnlCheque.Visible = false;
                    pnlBank.Visible = false;
                    pnlAccName.Visible = false;
                    pnlPaidAmt.Visible = true;
                }
            }
            catch (Exception ex)
            {
                DataAccessLayer.DataAccessClass.SendExcepToDB(ex);
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Binds cbCustName to CustomerMaster (custid as value, Custname as text), adds
        /// autocomplete from the same names, and selects the second entry. With fewer than two
        /// items, setting SelectedIndex to 1 throws ArgumentOutOfRangeException, and the catch
        /// shows that message.
        /// </summary>
        private void bindCustName()
        {
            try
            {
                objdal.bindComboBox(cbCustName, "custid", "Custname", "CustomerMaster");
                objdal.AutoComplete(cbCustName, "Select Custname From CustomerMaster");
                cbCustName.SelectedIndex = 1;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());
            }
        }

        /// <summary>
        /// Fills the contact number box's autocomplete list with the Contno values from
        /// CustomerMaster.
        /// </summary>
        private void bindContact()
        {
            try
            {
                objdal.AutoComplete(txtContactNo, "Select Contno From CustomerMaster");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());
            }
        }

        /// <summary>
        /// Puts the name of the customer with the largest custid into cbCustName. There is no error
        /// handling here, so a failing lookup reaches the caller.
        /// </summary>
        private void custname()
        {
            string text = objCU.getvalue("select custname from CustomerMaster where custid=(select max(custid) from CustomerMaster)");
            cbCustName.Text = text;
        }
    }
}
