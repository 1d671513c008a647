using System;
using System.Data;
using System.Windows.Forms;
using DataAccessLayer;

namespace MelraRia
{
    public partial class BillEdit : System.Windows.Forms.Form
    {
        /// <summary>
        /// Running totals start at zero on every call, so the footer always reflects the grid as it
        /// is now. Each footer label is rewritten on every row, and the write on the last row is
        /// the one that stays. The ItemRateGstCalculation field can be changed inside the loop, and
        /// that value carries over to later rows and later calls.
        /// </summary>
        private void sumOfGridColumn()
        {
            try
            {
                double totq = 0;
                double price = 0;
                double qty = 0;
                double total = 0;
                double totTotal = 0;
                double unitqty = 0;
                double totdisamt = 0;
                double cellDisAmt = 0;
                double taxableAmt = 0;
                double tottaxableAmt = 0;
                double totTaxable = 0;
                double subtotal = 0;
                double totsubtotal = 0;
                double disPer = 0;
                double gstAmt = 0;
                double totgstamt = 0;
                double taxPer = 0;

                for (int i = 0; i < dataGridViewBillGeneration.Rows.Count; i++)
                {
                    // Rows are renumbered from 1 on every pass, so the serial numbers stay
                    // contiguous after rows are removed.
                    dataGridViewBillGeneration.Rows[i].Cells["SrNo"].Value = i + 1;

                    // The three pricing modes are chosen by string flags compared with "True". The
                    // unit-quantity mode wins if more than one flag is set.
                    if (DataAccessClass.UnitQtyCalculation == "True")
                    {
                        // TryParse leaves qty at 0 when the cell is empty or not numeric, so such
                        // a row adds nothing to the quantity total.
                        double.TryParse(Convert.ToString(dataGridViewBillGeneration.Rows[i].Cells["Qty"].Value), out qty);
                        totq += qty;
                        lblTotQty.Text = Math.Round(totq, 2).ToString();

                        double.TryParse(Convert.ToString(dataGridViewBillGeneration.Rows[i].Cells["UnitQty"].Value), out unitqty);
                        double.TryParse(Convert.ToString(dataGridViewBillGeneration.Rows[i].Cells["Price"].Value), out price);

                        // A UnitQty of 0 falls back to Qty. Example: Qty 3 and Price 10 give Total
                        // 30 when UnitQty is 0. With UnitQty 2.5 the Total is 25, and Qty still
                        // counts toward the quantity total.
                        if (unitqty == 0)
                        {
                            dataGridViewBillGeneration.Rows[i].Cells["Total"].Value = Convert.ToString(Math.Round(Convert.ToDouble(qty * price), 2));
                        }
                        else
                        {
                            dataGridViewBillGeneration.Rows[i].Cells["Total"].Value = Convert.ToString(Math.Round(Convert.ToDouble(unitqty * price), 2));
                        }
                    }
                    else if (DataAccessClass.CalculationByUnitSize == "True")
                    {
                        double.TryParse(Convert.ToString(dataGridViewBillGeneration.Rows[i].Cells["Qty"].Value), out qty);
                        totq += qty;
                        lblTotQty.Text = Math.Round(totq, 2).ToString();

                        string sqlCommandText;
                        string ItemName = string.Empty;

                        // The unit text is escaped by EscapeSqlText before it is joined into the
                        // query text.
                        ItemName = EscapeSqlText(Convert.ToString(dataGridViewBillGeneration.Rows[i].Cells["Unit"].Value));
                        // Looks up a unit master row whose UOM or WholeSaleUnit matches the row's
                        // Unit.
                        sqlCommandText = "Select * from Unitmaster where Uom='" + ItemName + "' or WholeSaleUnit='" + ItemName + "'";
                        System.Data.DataTable dt = new System.Data.DataTable();
                        dt = objdal.GetDataTable(sqlCommandText);
                        if (dt.Rows.Count > 0)
                        {
                            System.Convert.ToString(dt.Rows[0]["UOM"]);
                            System.Convert.ToString(dt.Rows[0]["WholesaleUnit"]);
                        }

                        double.TryParse(Convert.ToString(dataGridViewBillGeneration.Rows[i].Cells["Price"].Value), out price);
                        // The parsed price is written back, so the cell holds a number;
                        // unparseable text becomes 0.
                        dataGridViewBillGeneration.Rows[i].Cells["Price"].Value = price;
                        dataGridViewBillGeneration.Rows[i].Cells["Total"].Value = Convert.ToString(Math.Round(Convert.ToDouble(qty * price), 2));
                    }
                    else
                    {
                        double.TryParse(Convert.ToString(dataGridViewBillGeneration.Rows[i].Cells["Qty"].Value), out qty);
                        totq += qty;
                        lblTotQty.Text = Math.Round(totq, 2).ToString();

                        double.TryParse(Convert.ToString(dataGridViewBillGeneration.Rows[i].Cells["Price"].Value), out price);

                        dataGridViewBillGeneration.Rows[i].Cells["Total"].Value = Convert.ToString(Math.Round(Convert.ToDouble(qty * price), 2));
                    }

                    // Total is read back from the cell, so the rest of the row works from the
                    // value rounded to 2 places.
                    double.TryParse(Convert.ToString(dataGridViewBillGeneration.Rows[i].Cells["Total"].Value), out total);
                    totTotal += total;
                    lblBillTotal.Text = Math.Round(totTotal, 2).ToString();

                    // In amount mode, the percent is derived from the typed Discount. Example:
                    // Total 200 and Discount 20 give (1 - 180/200) * 100 = 10. In the other mode,
                    // a non-empty CellDisPercent drives the Discount instead.
                    if (DataAccessClass.ProductWiseDiscountCalculationbyPerOrAmt == "ProductWiseDisAmt")
                    {
                        cellDisper = Math.Round((1 - (Convert.ToDouble(dataGridViewBillGeneration.Rows[i].Cells["Total"].Value) - Convert.ToDouble(dataGridViewBillGeneration.Rows[i].Cells["Discount"].Value)) / Convert.ToDouble(dataGridViewBillGeneration.Rows[i].Cells["Total"].Value)) * 100, 2).ToString();

                        // A Total of 0 makes the division NaN or infinite. When the text holds one
                        // of these characters, the percent cell gets "0" instead.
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
                        // Example: Total 200 and CellDisPercent 5 give Discount 10. An empty
                        // percent leaves whatever Discount the cell already holds.
                        dataGridViewBillGeneration.Rows[i].Cells["Discount"].Value = Math.Round((Convert.ToDouble(dataGridViewBillGeneration.Rows[i].Cells["Total"].Value) * Convert.ToDouble(dataGridViewBillGeneration.Rows[i].Cells["CellDisPercent"].Value) / 100), 2);
                    }

                    // The discount used below is the one in the cell, whether it was typed or
                    // computed just above.
                    double.TryParse(Convert.ToString(dataGridViewBillGeneration.Rows[i].Cells["Discount"].Value), out cellDisAmt);
                    totdisamt += cellDisAmt;
                    lblDisTotProductWise.Text = Math.Round(totdisamt, 2).ToString();

                    // Called before GSTrate is read, so the rate used for this row is the one
                    // present after this call.
                    RestoreProductGstRateIfNeeded(i);

                    double.TryParse(Convert.ToString(dataGridViewBillGeneration.Rows[i].Cells["GSTrate"].Value), out taxPer);
                    // For a companyName containing this fixed text, the rate is forced to 0. The taxable
                    // amount then equals the net line amount, and GST is 0.
                    if (companyName.Contains("s.p.polymer"))
                    {
                        taxPer = 0;
                    }

                    // When per-product GST mode is on, each row's GSTCal cell sets inclusive or
                    // exclusive, and a blank or "0" counts as inclusive. When the mode is off, the
                    // field's existing value applies to every row.
                    if (DataAccessLayer.DataAccessClass.ProductWiseInclusiveandExclusiveGstCalculation == "True")
                    {
                        ItemRateGstCalculation = Convert.ToString(dataGridViewBillGeneration.Rows[i].Cells["GSTCal"].Value);

                        if (string.IsNullOrWhiteSpace(ItemRateGstCalculation) || ItemRateGstCalculation == "0")
                        {
                            ItemRateGstCalculation = "IncludedGst";
                        }
                    }

                    if (ItemRateGstCalculation == "IncludedGst")
                    {
                        // Inclusive rates back the tax out of the net amount. Example: net 118 at
                        // 18 gives 118 / 118 * 100 = 100 taxable and 18 GST. Exclusive treats the
                        // net 118 as taxable, giving 21.24 GST.
                        taxableAmt = Math.Round((Math.Round(total - cellDisAmt, 2)) / (taxPer + 100) * 100, 2);
                    }
                    else
                    {
                        taxableAmt = Math.Round(Convert.ToDouble(total - cellDisAmt), 2);
                    }

                    dataGridViewBillGeneration.Rows[i].Cells["Taxableamt"].Value = Convert.ToString(taxableAmt);

                    // The taxable amount is parsed back from its cell text, and that parsed value
                    // feeds both the taxable total and the GST below.
                    double.TryParse(Convert.ToString(dataGridViewBillGeneration.Rows[i].Cells["Taxableamt"].Value), out tottaxableAmt);
                    totTaxable += tottaxableAmt;
                    lblTotalTaxableAmt.Text = Math.Round(totTaxable, 2).ToString();

                    // GST is taxable times rate over 100, rounded to 2 places. All of it is added
                    // into lblTotalSgst.
                    dataGridViewBillGeneration.Rows[i].Cells["GSTamt"].Value = Convert.ToString(Math.Round(Convert.ToDouble(tottaxableAmt * taxPer / 100), 2));
                    double.TryParse(Convert.ToString(dataGridViewBillGeneration.Rows[i].Cells["GSTamt"].Value), out gstAmt);
                    totgstamt += gstAmt;
                    lblTotalSgst.Text = Math.Round(totgstamt, 2).ToString();

                    // The row subtotal is taxable plus GST. For an inclusive rate this gives back
                    // about the net line amount, for example 100 + 18 = 118.
                    dataGridViewBillGeneration.Rows[i].Cells["subtotal"].Value = Convert.ToString(Math.Round(taxableAmt + gstAmt, 2));
                    double.TryParse(Convert.ToString(dataGridViewBillGeneration.Rows[i].Cells["subtotal"].Value), out subtotal);
                    totsubtotal += subtotal;
                    SubTotalg.Text = Math.Round(totsubtotal, 2).ToString();

                    // An interim final amount taken from the taxable total; it is replaced after
                    // the loop.
                    lblFinalamt.Text = Math.Round(Convert.ToDouble(lblTotalTaxableAmt.Text)).ToString();

                    // The dimension formula runs only when all three field names are set,
                    // unit-quantity mode is on, and at least one operator differs from
                    // "--Select--". Field1Label, Field2Label and Field3Label are used as grid
                    // column names.
                    if (Field1Label != string.Empty
                        && Field2Label != string.Empty
                        && Field3Label != string.Empty
                        && DataAccessLayer.DataAccessClass.UnitQtyCalculation == "True"
                        && (Operator1 != "--Select--" || Operator2 != "--Select--"))
                    {
                        double first = NumericCompatibilityHelper.ToDouble(
                            dataGridViewBillGeneration.Rows[i].Cells[Field1Label].Value);
                        double second = NumericCompatibilityHelper.ToDouble(
                            dataGridViewBillGeneration.Rows[i].Cells[Field2Label].Value);
                        double third = NumericCompatibilityHelper.ToDouble(
                            dataGridViewBillGeneration.Rows[i].Cells[Field3Label].Value);

                        // All three values must be positive. Otherwise the return ends the whole
                        // method at once, so later rows and every step after the loop are skipped
                        // on this call.
                        if (first > 0 && second > 0 && third > 0)
                        {
                            // In mixed pairs, * and / bind tighter than + and -. Example: "+","*"
                            // with 2, 3, 4 gives 2 + 12 = 14. Same-level pairs run left to right,
                            // so "-","+" with 10, 3, 2 gives 9. If only one operator is chosen, no
                            // branch matches and UnitQty keeps its value.
                            if (Operator1 == "+" && Operator2 == "+")
                            {
                                dataGridViewBillGeneration.Rows[i].Cells["UnitQty"].Value = Math.Round(first + second + third, 2);
                            }
                            else if (Operator1 == "*" && Operator2 == "*")
                            {
                                dataGridViewBillGeneration.Rows[i].Cells["UnitQty"].Value = Math.Round(first * second * third, 2);
                            }
                            else if (Operator1 == "-" && Operator2 == "-")
                            {
                                dataGridViewBillGeneration.Rows[i].Cells["UnitQty"].Value = Math.Round(first - second - third, 2);
                            }
                            else if (Operator1 == "/" && Operator2 == "/")
                            {
                                dataGridViewBillGeneration.Rows[i].Cells["UnitQty"].Value = Math.Round(first / second / third, 2);
                            }
                            else if (Operator1 == "+" && Operator2 == "-")
                            {
                                dataGridViewBillGeneration.Rows[i].Cells["UnitQty"].Value = Math.Round(first + second - third, 2);
                            }
                            else if (Operator1 == "+" && Operator2 == "*")
                            {
                                dataGridViewBillGeneration.Rows[i].Cells["UnitQty"].Value = Math.Round(first + (second * third), 2);
                            }
                            else if (Operator1 == "+" && Operator2 == "/")
                            {
                                dataGridViewBillGeneration.Rows[i].Cells["UnitQty"].Value = Math.Round(first + (second / third), 2);
                            }
                            else if (Operator1 == "-" && Operator2 == "+")
                            {
                                dataGridViewBillGeneration.Rows[i].Cells["UnitQty"].Value = Math.Round(first - second + third, 2);
                            }
                            else if (Operator1 == "-" && Operator2 == "*")
                            {
                                dataGridViewBillGeneration.Rows[i].Cells["UnitQty"].Value = Math.Round(first - (second * third), 2);
                            }
                            else if (Operator1 == "-" && Operator2 == "/")
                            {
                                dataGridViewBillGeneration.Rows[i].Cells["UnitQty"].Value = Math.Round(first - (second / third), 2);
                            }
                            else if (Operator1 == "*" && Operator2 == "+")
                            {
                                dataGridViewBillGeneration.Rows[i].Cells["UnitQty"].Value = Math.Round((first * second) + third, 2);
                            }
                            else if (Operator1 == "*" && Operator2 == "-")
                            {
                                dataGridViewBillGeneration.Rows[i].Cells["UnitQty"].Value = Math.Round((first * second) - third, 2);
                            }
                            else if (Operator1 == "*" && Operator2 == "/")
                            {
                                dataGridViewBillGeneration.Rows[i].Cells["UnitQty"].Value = Math.Round((first * second) / third, 2);
                            }
                            else if (Operator1 == "/" && Operator2 == "+")
                            {
                                dataGridViewBillGeneration.Rows[i].Cells["UnitQty"].Value = Math.Round((first / second) + third, 2);
                            }
                            else if (Operator1 == "/" && Operator2 == "-")
                            {
                                dataGridViewBillGeneration.Rows[i].Cells["UnitQty"].Value = Math.Round((first / second) - third, 2);
                            }
                            else if (Operator1 == "/" && Operator2 == "*")
                            {
                                dataGridViewBillGeneration.Rows[i].Cells["UnitQty"].Value = Math.Round((first / second) * third, 2);
                            }

                            // Example: a UnitQty of 2.3 becomes 2 under "No Digit" or "Qty<=1.49"
                            // and 3 under "Qty>1.49". Any other setting leaves it unchanged.
                            double qtyValue;
                            double.TryParse(Convert.ToString(dataGridViewBillGeneration.Rows[i].Cells["UnitQty"].Value), out qtyValue);
                            if (CustomRoundOff == "No Digit" || CustomRoundOff == "Qty<=1.49")
                            {
                                dataGridViewBillGeneration.Rows[i].Cells["UnitQty"].Value = Math.Floor(qtyValue);
                            }
                            else if (CustomRoundOff == "Qty>1.49")
                            {
                                dataGridViewBillGeneration.Rows[i].Cells["UnitQty"].Value = Math.Ceiling(qtyValue);
                            }

                            // Swaps this row's contribution to the quantity total for a fresh read
                            // of Qty. This row's Total was already computed above, so the new
                            // UnitQty is priced on the next call.
                            totq -= qty;
                            double.TryParse(Convert.ToString(dataGridViewBillGeneration.Rows[i].Cells["Qty"].Value), out qty);
                            totq += qty;
                            lblTotQty.Text = Math.Round(totq, 2).ToString();
                        }
                        else
                        {
                            return;
                        }
                    }
                }

                if (txtOtherCharges.Text == string.Empty)
                {
                    txtOtherCharges.Text = "0";
                }

                if (txtCalculationField.Text == string.Empty)
                {
                    txtCalculationField.Text = "0";
                }

                if (txtOtherPlusTot.Text == string.Empty)
                {
                    txtOtherPlusTot.Text = "0";
                }

                // Example: SubTotalg 1180.40, other charges 50 and calculation field 0 give
                // 1230.40, a final amount of 1230 and a round-off of -0.4. A subtotal of 1230.50
                // rounds away from zero to 1231, giving a round-off of 0.5.
                subtotalvalue = Math.Round(Convert.ToDouble(SubTotalg.Text.Trim()) + Convert.ToDouble(txtOtherCharges.Text.Trim()) + Convert.ToDouble(txtCalculationField.Text.Trim()), 2);
                txtOtherPlusTot.Text = Convert.ToString(subtotalvalue);
                lblFinalamt.Text = Convert.ToString(Math.Round(subtotalvalue, MidpointRounding.AwayFromZero));
                lblTotQty.Text = Math.Round(totq, 2).ToString();
                txtRoundOff.Text = Convert.ToString(Math.Round((Convert.ToDouble(lblFinalamt.Text.Trim()) - subtotalvalue), 2));

                // Payment is checked once against the new final amount and again after the
                // discount methods run.
                txtPaidAmt_KeyPressOrLeave();

                if (txtDisPercent.Text == "" || txtDisPercent.Text == string.Empty)
                {
                    txtDisPercent.Text = "0";
                }

                // The percent box is made non-empty before calDisAmount and CalDiscount run.
                disPer = Convert.ToDouble(txtDisPercent.Text);
                calDisAmount();

                CalDiscount();
                txtPaidAmt_KeyPressOrLeave();
            }
            catch (Exception Ex)
            {
            }
        }
        /// <summary>
        /// Unlike sumOfGridColumn, every row is priced as Qty times Price, and the Discount and
        /// GSTamt cells are read without being recomputed. The rate is used only to back out an
        /// inclusive taxable amount, and ItemRateGstCalculation applies unchanged to all rows.
        /// </summary>
        private void sumOfGridColumnForEditableFinalAmt()
        {
            try
            {
                double totq = 0;
                double price = 0;
                double qty = 0;
                double total = 0;
                double totTotal = 0;
                double disBaseAmt = 0;
                double disamt = 0;
                double totdisamt = 0;
                double cellDisAmt = 0;
                double taxableAmt = 0;
                double tottaxableAmt = 0;
                double totTaxable = 0;
                double subtotal = 0;
                double totsubtotal = 0;
                double disPer = 0;
                double gstAmt = 0;
                double totgstamt = 0;
                double taxPer = 0;

                for (int i = 0; i < dataGridViewBillGeneration.Rows.Count; i++)
                {
                    double.TryParse(Convert.ToString(dataGridViewBillGeneration.Rows[i].Cells["Qty"].Value), out qty);
                    totq += qty;
                    lblTotQty.Text = Math.Round(totq, 2).ToString();

                    double.TryParse(Convert.ToString(dataGridViewBillGeneration.Rows[i].Cells["Price"].Value), out price);

                    dataGridViewBillGeneration.Rows[i].Cells["Total"].Value = Convert.ToString(Math.Round(Convert.ToDouble(qty * price), 2));

                    double.TryParse(Convert.ToString(dataGridViewBillGeneration.Rows[i].Cells["Total"].Value), out total);
                    totTotal += total;
                    lblBillTotal.Text = Math.Round(totTotal, 2).ToString();

                    double.TryParse(Convert.ToString(dataGridViewBillGeneration.Rows[i].Cells["Discount"].Value), out cellDisAmt);
                    totdisamt += cellDisAmt;
                    lblDisTotProductWise.Text = Math.Round(totdisamt, 2).ToString();

                    double.TryParse(Convert.ToString(dataGridViewBillGeneration.Rows[i].Cells["GSTrate"].Value), out taxPer);

                    if (ItemRateGstCalculation == "IncludedGst")
                    {
                        taxableAmt = Math.Round((Math.Round(total - cellDisAmt, 2)) / (taxPer + 100) * 100, 2);
                    }
                    else
                    {
                        taxableAmt = Math.Round(Convert.ToDouble(total - cellDisAmt), 2);
                    }

                    dataGridViewBillGeneration.Rows[i].Cells["Taxableamt"].Value = Convert.ToString(taxableAmt);

                    double.TryParse(Convert.ToString(dataGridViewBillGeneration.Rows[i].Cells["Taxableamt"].Value), out tottaxableAmt);
                    totTaxable += tottaxableAmt;
                    lblTotalTaxableAmt.Text = Math.Round(totTaxable, 2).ToString();

                    // GSTamt is taken from the cell as it stands, so the row subtotal is the new
                    // taxable amount plus whatever GST the cell already held.
                    double.TryParse(Convert.ToString(dataGridViewBillGeneration.Rows[i].Cells["GSTamt"].Value), out gstAmt);
                    totgstamt += gstAmt;
                    lblTotalSgst.Text = Math.Round(totgstamt, 2).ToString();

                    dataGridViewBillGeneration.Rows[i].Cells["subtotal"].Value = Convert.ToString(Math.Round(tottaxableAmt + gstAmt, 2));
                    double.TryParse(Convert.ToString(dataGridViewBillGeneration.Rows[i].Cells["subtotal"].Value), out subtotal);
                    totsubtotal += subtotal;
                    SubTotalg.Text = Math.Round(totsubtotal, 2).ToString();

                    // This interim final amount comes from SubTotalg, whereas sumOfGridColumn uses
                    // the taxable total; it is replaced after the loop.
                    lblFinalamt.Text = Math.Round(Convert.ToDouble(SubTotalg.Text)).ToString();

                    // The grouping differs from sumOfGridColumn: a chosen Operator2 alone
                    // satisfies the test even when unit-quantity mode is off. The result is
                    // written to Qty rather than UnitQty.
                    if (Field1Label != string.Empty
                        && Field2Label != string.Empty
                        && Field3Label != string.Empty
                        && ((DataAccessLayer.DataAccessClass.UnitQtyCalculation == "True" && Operator1 != "--Select--")
                            || Operator2 != "--Select--"))
                    {
                        double first = NumericCompatibilityHelper.ToDouble(
                            dataGridViewBillGeneration.Rows[i].Cells[Field1Label].Value);
                        double second = NumericCompatibilityHelper.ToDouble(
                            dataGridViewBillGeneration.Rows[i].Cells[Field2Label].Value);
                        double third = NumericCompatibilityHelper.ToDouble(
                            dataGridViewBillGeneration.Rows[i].Cells[Field3Label].Value);

                        if (first > 0 && second > 0 && third > 0)
                        {
                            // The same operator table as in sumOfGridColumn. Example: "*","/" with
                            // 6, 2, 3 gives 12 / 3 = 4.
                            if (Operator1 == "+" && Operator2 == "+")
                            {
                                dataGridViewBillGeneration.Rows[i].Cells["Qty"].Value = Math.Round(first + second + third, 2);
                            }
                            else if (Operator1 == "*" && Operator2 == "*")
                            {
                                dataGridViewBillGeneration.Rows[i].Cells["Qty"].Value = Math.Round(first * second * third, 2);
                            }
                            else if (Operator1 == "-" && Operator2 == "-")
                            {
                                dataGridViewBillGeneration.Rows[i].Cells["Qty"].Value = Math.Round(first - second - third, 2);
                            }
                            else if (Operator1 == "/" && Operator2 == "/")
                            {
                                dataGridViewBillGeneration.Rows[i].Cells["Qty"].Value = Math.Round(first / second / third, 2);
                            }
                            else if (Operator1 == "+" && Operator2 == "-")
                            {
                                dataGridViewBillGeneration.Rows[i].Cells["Qty"].Value = Math.Round(first + second - third, 2);
                            }
                            else if (Operator1 == "+" && Operator2 == "*")
                            {
                                dataGridViewBillGeneration.Rows[i].Cells["Qty"].Value = Math.Round(first + (second * third), 2);
                            }
                            else if (Operator1 == "+" && Operator2 == "/")
                            {
                                dataGridViewBillGeneration.Rows[i].Cells["Qty"].Value = Math.Round(first + (second / third), 2);
                            }
                            else if (Operator1 == "-" && Operator2 == "+")
                            {
                                dataGridViewBillGeneration.Rows[i].Cells["Qty"].Value = Math.Round(first - second + third, 2);
                            }
                            else if (Operator1 == "-" && Operator2 == "*")
                            {
                                dataGridViewBillGeneration.Rows[i].Cells["Qty"].Value = Math.Round(first - (second * third), 2);
                            }
                            else if (Operator1 == "-" && Operator2 == "/")
                            {
                                dataGridViewBillGeneration.Rows[i].Cells["Qty"].Value = Math.Round(first - (second / third), 2);
                            }
                            else if (Operator1 == "*" && Operator2 == "+")
                            {
                                dataGridViewBillGeneration.Rows[i].Cells["Qty"].Value = Math.Round((first * second) + third, 2);
                            }
                            else if (Operator1 == "*" && Operator2 == "-")
                            {
                                dataGridViewBillGeneration.Rows[i].Cells["Qty"].Value = Math.Round((first * second) - third, 2);
                            }
                            else if (Operator1 == "*" && Operator2 == "/")
                            {
                                dataGridViewBillGeneration.Rows[i].Cells["Qty"].Value = Math.Round((first * second) / third, 2);
                            }
                            else if (Operator1 == "/" && Operator2 == "+")
                            {
                                dataGridViewBillGeneration.Rows[i].Cells["Qty"].Value = Math.Round((first / second) + third, 2);
                            }
                            else if (Operator1 == "/" && Operator2 == "-")
                            {
                                dataGridViewBillGeneration.Rows[i].Cells["Qty"].Value = Math.Round((first / second) - third, 2);
                            }
                            else if (Operator1 == "/" && Operator2 == "*")
                            {
                                dataGridViewBillGeneration.Rows[i].Cells["Qty"].Value = Math.Round((first / second) * third, 2);
                            }

                            // The quantity total swaps the old Qty for the new one. Example: old
                            // Qty 1 and formula result 6 raise the total by 5. This row's Total
                            // still used the old Qty.
                            totq -= qty;
                            double.TryParse(Convert.ToString(dataGridViewBillGeneration.Rows[i].Cells["Qty"].Value), out qty);
                            totq += qty;
                            lblTotQty.Text = Math.Round(totq, 2).ToString();
                        }
                        else
                        {
                            return;
                        }
                    }
                }

                // Blank boxes are set to "0" before they are parsed below.
                if (txtOtherCharges.Text == string.Empty)
                {
                    txtOtherCharges.Text = "0";
                }

                if (txtOtherPlusTot.Text == string.Empty)
                {
                    txtOtherPlusTot.Text = "0";
                }

                if (txtCalculationField.Text == string.Empty)
                {
                    txtCalculationField.Text = "0";
                }

                subtotalvalue = Math.Round(Convert.ToDouble(SubTotalg.Text.Trim()) + Convert.ToDouble(txtOtherCharges.Text.Trim()) + Convert.ToDouble(txtCalculationField.Text.Trim()), 2);
                txtOtherPlusTot.Text = Convert.ToString(subtotalvalue);
                lblFinalamt.Text = Convert.ToString(Math.Round(subtotalvalue, MidpointRounding.AwayFromZero));
                lblTotQty.Text = Math.Round(totq, 2).ToString();
                txtRoundOff.Text = Convert.ToString(Math.Round((Convert.ToDouble(lblFinalamt.Text.Trim()) - subtotalvalue), 2));

                txtPaidAmt_KeyPressOrLeave();

                if (txtDisPercent.Text == "" || txtDisPercent.Text == string.Empty)
                {
                    txtDisPercent.Text = "0";
                }

                // A zero percent always gives a zero bill-wise discount amount. The percent is
                // taken of the same base as calDisPercent uses.
                disPer = Convert.ToDouble(txtDisPercent.Text);
                // For a company name containing this fixed text, the base is SubTotalg without
                // charges; otherwise it is subtotalvalue with them. Example: base 1230.40 at 10
                // percent gives 123.04.
                disBaseAmt = companyName.Contains("x.y.traders") ? Convert.ToDouble(SubTotalg.Text) : subtotalvalue;
                if (disPer != 0)
                {
                    disamt = Math.Round((disBaseAmt * disPer / 100), 2);
                }
                else
                {
                    disamt = 0;
                }
                txtDisAmtBillWise.Text = disamt.ToString();

                // CalDiscount runs after txtDisAmtBillWise is set, and the payment is then checked
                // again against the result.
                CalDiscount();
                txtPaidAmt_KeyPressOrLeave();
            }
            catch (Exception Ex)
            {
            }
        }
        /// <summary>
        /// Example: final 1000 and prepaid 300 leave 700 remaining. Typing 800 sets the box to 700
        /// and pending to 0; typing 500 gives pending 200. Parse errors on any of these boxes are
        /// logged and shown.
        /// </summary>
        private void txtPaidAmt_KeyPressOrLeave()
        {
            try
            {
                if (txtPaidamt.Text != "")
                {
                    // Remaining is clamped at 0, so a prepaid amount above the final amount never
                    // allows a negative payment.
                    double remaining = Math.Max(0, Convert.ToDouble(lblFinalamt.Text.Trim()) - Convert.ToDouble(txtPrePaidAmt.Text.Trim()));
                    double typed = Convert.ToDouble(txtPaidamt.Text.Trim());

                    if (typed > remaining)
                    {
                        txtPaidamt.Text = remaining.ToString("0.##");
                        lblPendingAmt.Text = "0";
                        return;
                    }

                    // Reached when the typed amount is within the remaining balance.
                    if (Convert.ToDouble(lblFinalamt.Text.Trim()) >= Convert.ToDouble(txtPrePaidAmt.Text.Trim()) + typed)
                    {
                        lblPendingAmt.Text = Convert.ToString(
                            Convert.ToDouble(lblFinalamt.Text) - (typed + Convert.ToDouble(txtPrePaidAmt.Text.Trim())));
                    }
                    else if (!txtPaidamt.ReadOnly)
                    {
                        // Reached when prepaid alone exceeds the final amount, the box is
                        // editable, and pending was not negative. Example: final 1000 and prepaid
                        // 1200 give a due of -200, a paid amount of "0" and a pending amount of
                        // -200.
                        if (Convert.ToDouble(lblPendingAmt.Text) >= 0)
                        {
                            double due = Convert.ToDouble(lblFinalamt.Text) - Convert.ToDouble(txtPrePaidAmt.Text.Trim());
                            txtPaidamt.Text = Math.Max(0, due).ToString("0.##");
                            lblPendingAmt.Text = due.ToString();
                            return;
                        }
                    }
                }
                else
                {
                    // An empty box becomes "0" and is selected, so the next keystroke replaces it.
                    txtPaidamt.Text = "0";
                    txtPaidamt.SelectAll();
                }
            }
            catch (Exception ex)
            {
                DataAccessLayer.DataAccessClass.SendExcepToDB(ex);
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
        }
        private void txtPaidamt_TextChanged(object sender, EventArgs e)
        {
        }

        private void txtPaidamt_KeyPress(object sender, KeyPressEventArgs e)
        {
            objdal.KeyPress_For_Float_Value(sender, e);
        }

        private void txtPaidamt_Click(object sender, EventArgs e)
        {
            // Selecting all text on click lets a newly typed amount replace the old one.
            txtPaidamt.SelectAll();
        }

        private void txtPaidamt_KeyDown(object sender, KeyEventArgs e)
        {
            objdal.KeyDownToPressTab(sender, e);
        }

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
        /// Index 1 hides all four panels. Index 2 shows all of them. Index 3 shows all except bank
        /// details. Any other index, including -1 when nothing is selected, shows only the
        /// paid-amount panel.
        /// </summary>
        private void visibilityBillType()
        {
            try
            {
                if (cbBillType.SelectedIndex == 1)
                {
                    pnlBankDetails.Visible=false;
                    pnlPaidAmt.Visible=false;
                    pnlBank.Visible = false;
                    pnlAccName.Visible = false;
                }
                else if (cbBillType.SelectedIndex == 2)
                {
                    pnlBankDetails.Visible = true;
                    pnlPaidAmt.Visible = true;
                    pnlBank.Visible = true;
                    pnlAccName.Visible = true;
                }
                else if (cbBillType.SelectedIndex == 3)
                {
                    pnlBankDetails.Visible = false;
                    pnlPaidAmt.Visible = true;
                    pnlBank.Visible = true;
                    pnlAccName.Visible = true;
                }
                else
                {
                    pnlBankDetails.Visible = false;
                    pnlPaidAmt.Visible = true;
                    pnlBank.Visible = false;
                    pnlAccName.Visible = false;

                }
            }
            catch (Exception ex)
            {
                DataAccessLayer.DataAccessClass.SendExcepToDB(ex);
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
        }

        private void bindCustName()
        {
            try
            {
                // Binds cbCustName from CustomerMaster using the custid and Custname columns, then
                // sets its autocomplete from the distinct customer names.
                objdal.bindComboBox(cbCustName, "custid", "Custname", "CustomerMaster");
                objdal.AutoComplete(cbCustName, "select Distinct Custname from CustomerMaster");
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// The null check on txtDynamicRemark makes every call after the first a no-op. If panel2
        /// is null, the controls are created but never shown, and later calls still return early.
        /// The label sits at (8,172), beside the 450-wide box at (78,168).
        /// </summary>
        private void EnsureRemarkControls()
        {
            if (txtDynamicRemark != null)
            {
                return;
            }

            lblDynamicRemark = new Label();
            lblDynamicRemark.Name = "lblDynamicRemark";
            lblDynamicRemark.Text = "REMARK";
            lblDynamicRemark.AutoSize = true;
            lblDynamicRemark.Left = 8;
            lblDynamicRemark.Top = 172;

            txtDynamicRemark = new TextBox();
            txtDynamicRemark.Name = "txtDynamicRemark";
            txtDynamicRemark.Left = 78;
            txtDynamicRemark.Top = 168;
            txtDynamicRemark.Width = 450;
            txtDynamicRemark.Height = 24;

            if (panel2 != null)
            {
                panel2.Controls.Add(lblDynamicRemark);
                panel2.Controls.Add(txtDynamicRemark);
                lblDynamicRemark.BringToFront();
                txtDynamicRemark.BringToFront();
            }
        }

        private string EscapeSqlText(string value)
        {
            // Doubles each single quote so the value can sit inside a SQL string literal, and null
            // becomes empty. Example: a'b becomes a''b.
            return (value ?? string.Empty).Replace("'", "''");
        }

        /// <summary>
        /// Matches case-insensitively, so "out state" gives "OUT STATE". Every other value,
        /// including null or empty, gives "IN STATE".
        /// </summary>
        private string NormalizeBillStateType(string stateType)
        {
            if (string.Equals(stateType, "OUT STATE", StringComparison.OrdinalIgnoreCase))
            {
                return "OUT STATE";
            }

            return "IN STATE";
        }

        private void cbStateType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // A change of state type triggers a full recompute of row and footer amounts.
                sumOfGridColumn();
            }
            catch (Exception)
            {
            }
        }

        private void cbStateType_Leave(object sender, EventArgs e)
        {
            try
            {
                // On leaving the box, its text is reduced to one of the two canonical values.
                cbStateType.Text = NormalizeBillStateType(cbStateType.Text);
            }
            catch (Exception)
            {
            }
        }
    }
}
