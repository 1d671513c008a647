/*
 * Recalculates the bill-edit grid and its footer totals, works out the amount still pending, and
 * sets up the form when it loads. sumOfGridColumn walks every grid row. For each row it derives
 * the line Total from quantity, price and, where set, a measured unit quantity, then applies the
 * row discount and splits it by GST rate into taxable and tax amounts. It writes running sums into
 * the footer labels, then adds other charges, rounds to a whole final amount, records the
 * round-off and hands over to the discount and paid-amount routines.
 * sumOfGridColumnForEditableFinalAmt is a shorter pass that reads discount and GST amounts as
 * stored and computes the bill-wise discount itself. The methods share form fields such as
 * companyName, ItemRateGstCalculation, the Field and Operator settings, CalculationUnit,
 * CustomRoundOff and subtotalvalue, several of which BillEditMarble_Load fills.
 */
namespace MelraRia {
    using DataAccessLayer;
    using MANTRA;
    using RicherTextBox;
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing.Printing;
    using System.Linq;
    using System.Security.Principal;
    using System.Windows.Forms;
    using System.Xml.Serialization;

    public partial class BillEditMarble : Form {

        /// <summary>
        /// Makes one full pass over the grid, rewriting each row's computed cells and every footer
        /// total. Footer labels are written inside the loop, so they always hold running sums. Any
        /// exception is swallowed here, which leaves the labels at whatever values were written
        /// before the failing step.
        /// </summary>
        private void sumOfGridColumn() {
            try {
                // Running sums across rows, in this order: quantity, line total, discount, taxable
                // amount, tax amount and row subtotal. Each one feeds one footer label.
                double tGridtotQ = 0;
                double tGridtot = 0;
                double tGridDis = 0;
                double tTaxble = 0;


                double tsgst = 0;
                double subtotal = 0;
                double tSubtotal = 0;

                double qty = 0;
                // Per-row scratch values are reused for every row. double.TryParse sets its out
                // value to 0 when the cell is blank or not numeric, so such a row adds nothing.
                double price = 0, TaxableAmt = 0, SGST = 0, Total = 0, TaxAmt = 0, discount = 0, GST = 0, unitQty = 0, finalProductPrice = 0;


                for (int i = 0; i < dataGridViewBillGeneration.Rows.Count; i++) {
                    // Rows are renumbered from 1 on every pass, so SrNo stays in sequence after
                    // rows are inserted or removed.
                    dataGridViewBillGeneration.Rows[i].Cells["SrNo"].Value = i + 1;

                    double itemHeight; double itemWidth;
                    bool unitQtyInputFlag;


                    // There are three pricing modes, chosen by settings held as the string "True".
                    // Unit-quantity mode is tested first, so it wins when both flags are set.
                    if (DataAccessClass.UnitQtyCalculation == "True") {
                        string itemName = Convert.ToString(dataGridViewBillGeneration.Rows[i].Cells["ItemName"].Value);

                        double.TryParse(Convert.ToString(dataGridViewBillGeneration.Rows[i].Cells["Qty"].Value), out qty);

                        tGridtotQ = tGridtotQ + qty;

                        lblTotQty.Text = (Math.Round(tGridtotQ, 2)).ToString();

                        double.TryParse(Convert.ToString(dataGridViewBillGeneration.Rows[i].Cells["UnitQty"].Value), out unitQty);

                        double.TryParse(Convert.ToString(dataGridViewBillGeneration.Rows[i].Cells["Price"].Value), out price);

                        // ItemPrice is overwritten by each row that has an item name, so after the
                        // loop it holds the price of the last named row.
                        if (!string.IsNullOrEmpty(itemName)) {
                            ItemPrice = price;
                        }


                        // A zero UnitQty means the row has no measured quantity, so Total is qty ×
                        // price. For example, qty 3 at price 120 gives 360.
                        if (unitQty == 0) {

                            dataGridViewBillGeneration.Rows[i].Cells["Total"].Value = Convert.ToString(Math.Round(Convert.ToDouble(qty * price), 2));

                        } else {
                            // With a measured quantity, the unit cell gets qty × unitQty to 4
                            // decimals, and Total charges the price per unit quantity rather than
                            // per piece. Example: qty 2, unitQty 12.5, price 80 gives unit 25 and
                            // Total 1000.
                            dataGridViewBillGeneration.Rows[i].Cells["unit"].Value = Convert.ToString(Math.Round(Convert.ToDouble(qty * unitQty), 4));
                            dataGridViewBillGeneration.Rows[i].Cells["Total"].Value = Convert.ToString(Math.Round(Convert.ToDouble(unitQty * price), 2));
                        }

                    } else if (DataAccessClass.CalculationByUnitSize == "True") {

                        double.TryParse(Convert.ToString(dataGridViewBillGeneration.Rows[i].Cells["Qty"].Value), out qty);

                        tGridtotQ = tGridtotQ + qty;

                        lblTotQty.Text = (Math.Round(tGridtotQ, 2)).ToString();

                        string sql;
                        string itemunit = "";
                        // Single quotes are doubled so the unit text can sit inside the SQL string
                        // literal below.
                        itemunit = Convert.ToString(dataGridViewBillGeneration.Rows[i].Cells["Unit"].Value).Replace("'", "''");

                        // The unit text is matched against both the Uom and WholeSaleUnit columns
                        // of Unitmaster.
                        sql = "Select * from Unitmaster where Uom='" + itemunit + "' or WholeSaleUnit='" + itemunit + "'";
                        DataTable tableOrders = new DataTable();
                        tableOrders = objdal.GetDataTable(sql);
                        if (tableOrders.Rows.Count > 0) {
                            string uom = Convert.ToString(tableOrders.Rows[0]["UOM"]);
                            string wsUnit = Convert.ToString(tableOrders.Rows[0]["WholesaleUnit"]);

                        }


                        double.TryParse(Convert.ToString(dataGridViewBillGeneration.Rows[i].Cells["Price"].Value), out price);
                        // The parsed price is written back, so a non-numeric entry is shown as 0.
                        dataGridViewBillGeneration.Rows[i].Cells["Price"].Value = price;
                        // Total is added to tGridtot after the if-chain, as for the other
                        // branches.
                        dataGridViewBillGeneration.Rows[i].Cells["Total"].Value = Convert.ToString(Math.Round(Convert.ToDouble(qty * price), 2));
                        double.TryParse(Convert.ToString(dataGridViewBillGeneration.Rows[i].Cells["Total"].Value), out Total);

                    } else {

                        // Plain mode gives Total = qty × price, with no unit-quantity handling.
                        double.TryParse(Convert.ToString(dataGridViewBillGeneration.Rows[i].Cells["Qty"].Value), out qty);
                        tGridtotQ = tGridtotQ + qty;
                        lblTotQty.Text = (Math.Round(tGridtotQ, 2)).ToString();
                        double.TryParse(Convert.ToString(dataGridViewBillGeneration.Rows[i].Cells["Price"].Value), out price);


                        dataGridViewBillGeneration.Rows[i].Cells["Total"].Value = Convert.ToString(Math.Round(Convert.ToDouble(qty * price), 2));



                    }

                    // Total is read back from the rounded string in the cell, so the footer sum
                    // adds the rounded row values.
                    double.TryParse(Convert.ToString(dataGridViewBillGeneration.Rows[i].Cells["Total"].Value), out Total);
                    tGridtot = tGridtot + Total;
                    lblBillTotal.Text = (Math.Round(tGridtot, 2)).ToString();

                    // In amount mode the Discount cell is what the user enters and the percent is
                    // derived from it. In the other mode the percent cell drives the amount.
                    if (DataAccessClass.ProductWiseDiscountCalculationbyPerOrAmt == "ProductWiseDisAmt") {
                        // Percent = 100 − (Total − Discount) / Total × 100. With Total 500 and
                        // Discount 50 this is 100 − 90 = 10. A null cell converts to 0.
                        cellDisper = (Math.Round(((100) - ((Convert.ToDouble(dataGridViewBillGeneration.Rows[i].Cells["Total"].Value) - Convert.ToDouble(dataGridViewBillGeneration.Rows[i].Cells["Discount"].Value)) / (Convert.ToDouble(dataGridViewBillGeneration.Rows[i].Cells["Total"].Value)) * 100)), 2)).ToString();

                        // A zero Total makes the division NaN or infinite. Text containing "N" or
                        // the infinity sign is replaced by 0.
                        if (cellDisper.Contains("N") || cellDisper.Contains("∞")) {
                            dataGridViewBillGeneration.Rows[i].Cells["CellDisPercent"].Value = "0";

                        } else {
                            dataGridViewBillGeneration.Rows[i].Cells["CellDisPercent"].Value = cellDisper;
                        }
                    } else if (Convert.ToString(dataGridViewBillGeneration.Rows[i].Cells["CellDisPercent"].Value) != string.Empty) {
                        // Discount = Total × percent / 100, rounded to 2 places. For example, 500
                        // × 10 / 100 = 50.
                        dataGridViewBillGeneration.Rows[i].Cells["Discount"].Value = Math.Round((Convert.ToDouble(dataGridViewBillGeneration.Rows[i].Cells["Total"].Value) * Convert.ToDouble(dataGridViewBillGeneration.Rows[i].Cells["CellDisPercent"].Value)) / 100, 2);
                    }

                    // Discount is read back from the cell in every mode, so the taxable amount
                    // below always uses the value now shown.
                    double.TryParse(Convert.ToString(dataGridViewBillGeneration.Rows[i].Cells["Discount"].Value), out discount);
                    tGridDis = tGridDis + discount;
                    lblDisTotProductWise.Text = (Math.Round(tGridDis, 2)).ToString();


                    double.TryParse(Convert.ToString(dataGridViewBillGeneration.Rows[i].Cells["GSTrate"].Value), out GST);
                    // Rows are tax-free when the lower-cased company name contains this text. The
                    // name is set on load, so this depends on BillEditMarble_Load having run first.
                    if (companyName.Contains("a.b.industries")) {
                        GST = 0;
                    }

                    // With per-product GST the row's GSTCal cell chooses the mode, and a blank
                    // cell counts as inclusive. Otherwise ItemRateGstCalculation keeps its
                    // form-level value. In per-product mode the field still holds the last row's
                    // choice after the loop, and sumOfGridColumnForEditableFinalAmt reads that
                    // field.
                    if (DataAccessClass.ProductWiseInclusiveandExclusiveGstCalculation == "True") {
                        ItemRateGstCalculation = Convert.ToString(dataGridViewBillGeneration.Rows[i].Cells["GSTCal"].Value);

                        if (string.IsNullOrEmpty(ItemRateGstCalculation)) {
                            ItemRateGstCalculation = "IncludedGst";
                        }
                    }

                    if (ItemRateGstCalculation == "IncludedGst") {
                        // Inclusive GST takes the tax back out of the net amount. A net of 1180 at
                        // rate 18 gives 1180 / 118 × 100 = 1000.
                        TaxableAmt = Math.Round(((Math.Round(Total - discount, 2) / (GST + 100)) * 100), 2);
                    } else {
                        // Exclusive GST uses the net amount as the taxable amount, and the tax is
                        // added on top of it below.
                        TaxableAmt = Math.Round(Convert.ToDouble(Total - discount), 2);
                    }

                    dataGridViewBillGeneration.Rows[i].Cells["Taxableamt"].Value = Convert.ToString(TaxableAmt);
                    // The value is read back from the rounded string, so the footer adds exactly
                    // what the row shows.
                    double.TryParse(Convert.ToString(dataGridViewBillGeneration.Rows[i].Cells["Taxableamt"].Value), out TaxableAmt);
                    tTaxble = tTaxble + TaxableAmt;
                    lblTotalTaxableAmt.Text = (Math.Round(tTaxble, 2)).ToString();
                    // Tax = taxable × rate / 100. For example, 1000 × 18 / 100 = 180.
                    dataGridViewBillGeneration.Rows[i].Cells["GSTamt"].Value = Convert.ToString(Math.Round(Convert.ToDouble(TaxableAmt * GST / 100), 2));
                    double.TryParse(Convert.ToString(dataGridViewBillGeneration.Rows[i].Cells["GSTamt"].Value), out SGST);
                    tsgst = tsgst + SGST;
                    lblTotalSgst.Text = (Math.Round(tsgst, 2)).ToString();
                    // Row subtotal = taxable + tax. In the inclusive example this returns 1180. In
                    // the exclusive case 1000 + 180 also gives 1180.
                    dataGridViewBillGeneration.Rows[i].Cells["subtotal"].Value = Convert.ToString(Math.Round((TaxableAmt + SGST), 2));
                    double.TryParse(Convert.ToString(dataGridViewBillGeneration.Rows[i].Cells["subtotal"].Value), out subtotal);
                    tSubtotal = tSubtotal + subtotal;
                    SubTotalg.Text = (Math.Round(tSubtotal, 2)).ToString();
                    // This interim final amount is the rounded taxable total. It is replaced after
                    // the loop by the rounded grand subtotal.
                    lblFinalamt.Text = (Math.Round(Convert.ToDouble(lblTotalTaxableAmt.Text))).ToString();



                    // A null cell reads as 0. Text that is not a number throws, and the catch then
                    // ends the whole recalculation.
                    itemHeight = Convert.ToDouble(dataGridViewBillGeneration.Rows[i].Cells["SHeight"].Value);
                    itemWidth = Convert.ToDouble(dataGridViewBillGeneration.Rows[i].Cells["SWidth"].Value);


                    // A row counts as measured when all three field labels are configured, or when
                    // the row itself has a positive height and width.
                    unitQtyInputFlag = false;
                    if (Field1Label != String.Empty && Field2Label != String.Empty && Field3Label != String.Empty) {
                        unitQtyInputFlag = true;
                    } else if (itemHeight > 0 && itemWidth > 0) {
                        unitQtyInputFlag = true;
                    }

                    if (unitQtyInputFlag) {
                        // Because && binds tighter than ||, this means unit-quantity mode together
                        // with at least one operator chosen.
                        if (DataAccessClass.UnitQtyCalculation == "True" && Operator1 != "--Select--" ||
                            DataAccessClass.UnitQtyCalculation == "True" && Operator2 != "--Select--") {

                            double field1L;
                            double field2L = 0, field1 = 0, field2 = 0, field3 = 0;
                            field1L = 0;



                            // A positive CalculationUnit takes the first two fields from the row's
                            // height and width and uses CalculationUnit as the third. Otherwise
                            // all three come from the configured columns.
                            if (Convert.ToDouble(CalculationUnit) > 0) {
                                if (DataAccessClass.SqftCalculation == "True") {
                                    if (itemHeight > 0 && itemWidth > 0) {
                                        field1 = itemHeight;
                                        field2 = itemWidth;
                                    }
                                } else {
                                    if (itemHeight > 0 && itemWidth > 0) {
                                        field1 = itemHeight;
                                        field2 = itemWidth;

                                        // Outside square-foot mode, each dimension is rounded up
                                        // to the next multiple of 3. Height 7 and width 10 become
                                        // 9 and 12, and exact multiples are unchanged.
                                        double feet = field1 / 3;

                                        field1L = field2 / 3;
                                        field1 = Math.Ceiling(feet) * 3;
                                        field2 = Math.Ceiling(field1L) * 3;
                                    }
                                }
                                field3 = Convert.ToDouble(CalculationUnit);

                            } else {
                                // Field1Label and Field2Label name the grid columns to read.
                                field1 = Convert.ToDouble(dataGridViewBillGeneration.Rows[i].Cells[Field1Label].Value);
                                field2 = Convert.ToDouble(dataGridViewBillGeneration.Rows[i].Cells[Field2Label].Value);

                                // A blank third field is stored as "0", which then fails the
                                // positive-fields check below and skips this row's calculation.
                                if (Convert.ToString(dataGridViewBillGeneration.Rows[i].Cells[Field3Label].Value) == string.Empty) {
                                    dataGridViewBillGeneration.Rows[i].Cells[Field3Label].Value = "0";
                                }

                                field3 = Convert.ToDouble(dataGridViewBillGeneration.Rows[i].Cells[Field3Label].Value);
                            }

                            // All three fields must be positive. A row with no height or width on
                            // the CalculationUnit path leaves field1 and field2 at 0, so it is
                            // skipped here.
                            if (field1 > 0 && field2 > 0 && field3 > 0) {
                                // Each operator pair is evaluated with C# precedence, not left to
                                // right. For "+" then "*", 2, 3, 4 gives 2 + 3 × 4 = 14. A pair
                                // that matches none of the listed combinations leaves UnitQty
                                // unchanged.
                                if (Operator1 == "+" && Operator2 == "+") {
                                    dataGridViewBillGeneration.Rows[i].Cells["UnitQty"].Value = Math.Round((field1 + field2 + field3), 2);

                                } else if (Operator1 == "*" && Operator2 == "*") {
                                    dataGridViewBillGeneration.Rows[i].Cells["UnitQty"].Value = Math.Round((field1 * field2 * field3), 2);

                                } else if (Operator1 == "-" && Operator2 == "-") {
                                    dataGridViewBillGeneration.Rows[i].Cells["UnitQty"].Value = Math.Round((field1 - field2 - field3), 2);

                                } else if (Operator1 == "/" && Operator2 == "/") {
                                    dataGridViewBillGeneration.Rows[i].Cells["UnitQty"].Value = Math.Round((field1 / field2 / field3), 2);

                                } else if (Operator1 == "+" && Operator2 == "-") {
                                    dataGridViewBillGeneration.Rows[i].Cells["UnitQty"].Value = Math.Round((field1 + field2 - field3), 2);

                                } else if (Operator1 == "+" && Operator2 == "*") {
                                    dataGridViewBillGeneration.Rows[i].Cells["UnitQty"].Value = Math.Round((field1 + field2 * field3), 2);

                                } else if (Operator1 == "+" && Operator2 == "/") {
                                    dataGridViewBillGeneration.Rows[i].Cells["UnitQty"].Value = Math.Round((field1 + field2 / field3), 2);

                                } else if (Operator1 == "-" && Operator2 == "+") {
                                    dataGridViewBillGeneration.Rows[i].Cells["UnitQty"].Value = Math.Round((field1 - field2 + field3), 2);

                                } else if (Operator1 == "-" && Operator2 == "*") {
                                    dataGridViewBillGeneration.Rows[i].Cells["UnitQty"].Value = Math.Round((field1 - field2 * field3), 2);

                                } else if (Operator1 == "-" && Operator2 == "/") {
                                    dataGridViewBillGeneration.Rows[i].Cells["UnitQty"].Value = Math.Round((field1 - field2 / field3), 2);

                                } else if (Operator1 == "*" && Operator2 == "+") {
                                    dataGridViewBillGeneration.Rows[i].Cells["UnitQty"].Value = Math.Round((field1 * field2 + field3), 2);

                                } else if (Operator1 == "*" && Operator2 == "-") {
                                    dataGridViewBillGeneration.Rows[i].Cells["UnitQty"].Value = Math.Round((field1 * field2 - field3), 2);

                                } else if (Operator1 == "*" && Operator2 == "/") {
                                    dataGridViewBillGeneration.Rows[i].Cells["UnitQty"].Value = Math.Round((field1 * field2 / field3), 2);

                                } else if (Operator1 == "/" && Operator2 == "+") {
                                    dataGridViewBillGeneration.Rows[i].Cells["UnitQty"].Value = Math.Round((field1 / field2 + field3), 2);

                                } else if (Operator1 == "/" && Operator2 == "-") {
                                    dataGridViewBillGeneration.Rows[i].Cells["UnitQty"].Value = Math.Round((field1 / field2 - field3), 2);

                                } else if (Operator1 == "/" && Operator2 == "*") {
                                    dataGridViewBillGeneration.Rows[i].Cells["UnitQty"].Value = Math.Round((field1 / field2 * field3), 2);

                                }


                                // The new UnitQty is used for this row's Total only on the next
                                // pass, because Total was already computed from the previous
                                // UnitQty earlier in this pass.
                                double.TryParse(Convert.ToString(dataGridViewBillGeneration.Rows[i].Cells["UnitQty"].Value), out unitQty);

                                // "No Digit" and "Qty<=1.49" round down and "Qty>1.49" rounds up,
                                // so 12.3 becomes 12 or 13. Any other setting keeps the 2-decimal
                                // value.
                                if (CustomRoundOff == "No Digit" || CustomRoundOff == "Qty<=1.49") {
                                    dataGridViewBillGeneration.Rows[i].Cells["UnitQty"].Value = Math.Floor(unitQty);

                                } else if (CustomRoundOff == "Qty>1.49") {

                                    dataGridViewBillGeneration.Rows[i].Cells["UnitQty"].Value = Math.Ceiling(unitQty);
                                }

                                double.TryParse(Convert.ToString(dataGridViewBillGeneration.Rows[i].Cells["Qty"].Value), out qty);
                                // Qty was already added to the total quantity at the top of the
                                // loop.

                                lblTotQty.Text = (Math.Round(tGridtotQ, 2)).ToString();

                            } else {
                                // A measured row with a zero or negative field keeps its entered
                                // UnitQty, and the remaining rows and footer totals are still
                                // processed.
                                continue;
                            }
                        }
                    }
                }

                if (txtOtherCharges.Text == String.Empty) { txtOtherCharges.Text = "0"; }

                if (txtCalculationField.Text == String.Empty) { txtCalculationField.Text = "0"; }

                if (txtOtherPlusTot.Text == String.Empty) { txtOtherPlusTot.Text = "0"; }
                // Grand subtotal = grid subtotal + other charges + calculation field. For example,
                // 1180 + 50 + 0 = 1230.
                subtotalvalue = Math.Round((Convert.ToDouble(SubTotalg.Text.Trim())
                                        + Convert.ToDouble(txtOtherCharges.Text.Trim())
                                        + Convert.ToDouble(txtCalculationField.Text.Trim())), 2);

                txtOtherPlusTot.Text = Convert.ToString(subtotalvalue);


                // Math.Round with no mode rounds halves to even, so 1230.5 becomes 1230 and 1231.5
                // becomes 1232.
                lblFinalamt.Text = Convert.ToString(Math.Round(subtotalvalue));
                lblTotQty.Text = (Math.Round(tGridtotQ, 2)).ToString();



                // Round-off is final minus subtotal. A subtotal of 1230.4 gives a final of 1230
                // and a round-off of −0.4.
                txtRoundOff.Text = Convert.ToString(Math.Round(Convert.ToDouble(lblFinalamt.Text.Trim()) - subtotalvalue, 2));
                // The pending amount is updated once with the new final amount, then again after
                // the discount routines at the end.
                txtPaidAmt_KeyPressOrLeave();

                if (txtDisPercent.Text == "" || txtDisPercent.Text == string.Empty) {
                    txtDisPercent.Text = "0";
                }

                // The converted value is not kept, but non-numeric percent text throws here, and
                // the catch then skips the discount and payment steps.
                Convert.ToDouble(txtDisPercent.Text);
                calDisAmount();

                CalDiscount();

                // Running last means the pending amount reflects whatever final amount the
                // discount routines leave.
                txtPaidAmt_KeyPressOrLeave();

            } catch (Exception) {
            }
        }

        /// <summary>
        /// A shorter recalculation than sumOfGridColumn. It has no pricing modes or percent
        /// handling, and it reads Discount and GSTamt as stored instead of computing them. Measured
        /// fields write into Qty rather than UnitQty, and the bill-wise discount is computed inline
        /// rather than by calDisAmount. Exceptions are swallowed silently.
        /// </summary>
        private void sumOfGridColumnForEditableFinalAmt() {
            try {
                double tGridtotQ = 0;
                double tGridtot = 0;
                double tGridDis = 0;
                double tTaxble = 0;


                double tsgst = 0;
                double subtotal = 0;
                double tSubtotal = 0;


                double qty = 0;
                double price = 0, TaxableAmt = 0, SGST = 0, Total = 0, GST = 0;
                double discount = 0;

                double total = 0;
                var taxAmt = 0.0;

                for (int i = 0; i < dataGridViewBillGeneration.Rows.Count; i++) {
                    double.TryParse(Convert.ToString(dataGridViewBillGeneration.Rows[i].Cells["Qty"].Value), out qty);
                    tGridtotQ = tGridtotQ + qty;
                    lblTotQty.Text = (Math.Round(tGridtotQ, 2)).ToString();

                    double.TryParse(Convert.ToString(dataGridViewBillGeneration.Rows[i].Cells["Price"].Value), out price);


                    // Total here is always qty × price, whatever the unit-quantity settings.
                    dataGridViewBillGeneration.Rows[i].Cells["Total"].Value = Convert.ToString(Math.Round(Convert.ToDouble(qty * price), 2));
                    double.TryParse(Convert.ToString(dataGridViewBillGeneration.Rows[i].Cells["Total"].Value), out Total);
                    tGridtot = tGridtot + Total;
                    lblBillTotal.Text = (Math.Round(tGridtot, 2)).ToString();

                    // Discount is taken from the cell as it stands, with no percent conversion.
                    double.TryParse(Convert.ToString(dataGridViewBillGeneration.Rows[i].Cells["Discount"].Value), out discount);
                    tGridDis = tGridDis + discount;
                    lblDisTotProductWise.Text = (Math.Round(tGridDis, 2)).ToString();


                    double.TryParse(Convert.ToString(dataGridViewBillGeneration.Rows[i].Cells["GSTrate"].Value), out GST);

                    // Uses ItemRateGstCalculation as left by earlier code, without reading the
                    // row's GSTCal cell.
                    if (ItemRateGstCalculation == "IncludedGst") {
                        TaxableAmt = Math.Round(((Math.Round(Total - discount, 2) / (GST + 100)) * 100), 2);
                    } else {
                        TaxableAmt = Math.Round(Convert.ToDouble(Total - discount), 2);
                    }

                    dataGridViewBillGeneration.Rows[i].Cells["Taxableamt"].Value = Convert.ToString(TaxableAmt);
                    double.TryParse(Convert.ToString(dataGridViewBillGeneration.Rows[i].Cells["Taxableamt"].Value), out TaxableAmt);
                    tTaxble = tTaxble + TaxableAmt;
                    lblTotalTaxableAmt.Text = (Math.Round(tTaxble, 2)).ToString();

                    // The tax amount is the stored GSTamt cell, not recomputed from TaxableAmt. A
                    // rate or price change therefore shows in tax only after sumOfGridColumn runs.
                    double.TryParse(Convert.ToString(dataGridViewBillGeneration.Rows[i].Cells["GSTamt"].Value), out SGST);
                    tsgst = tsgst + SGST;
                    lblTotalSgst.Text = (Math.Round(tsgst, 2)).ToString();
                    dataGridViewBillGeneration.Rows[i].Cells["subtotal"].Value = Convert.ToString(Math.Round((TaxableAmt + SGST), 2));
                    double.TryParse(Convert.ToString(dataGridViewBillGeneration.Rows[i].Cells["subtotal"].Value), out subtotal);
                    tSubtotal = tSubtotal + subtotal;
                    SubTotalg.Text = (Math.Round(tSubtotal, 2)).ToString();
                    // Unlike the first method, the interim final amount here comes from the grid
                    // subtotal rather than the taxable total.
                    lblFinalamt.Text = (Math.Round(Convert.ToDouble(SubTotalg.Text))).ToString();

                    // This path needs all three field labels. It has no height, width or
                    // CalculationUnit handling.
                    if (Field1Label != String.Empty && Field2Label != String.Empty && Field3Label != String.Empty) {
                        // Unit-quantity mode is required, with either operator set.
                        if (DataAccessClass.UnitQtyCalculation == "True" && (Operator1 != "--Select--" || Operator2 != "--Select--")) {
                            // A null cell converts to 0 and then fails the positive check.
                            // Non-numeric text throws and ends the method.
                            double field1 = Convert.ToDouble(dataGridViewBillGeneration.Rows[i].Cells[Field1Label].Value);

                            double field2 = Convert.ToDouble(dataGridViewBillGeneration.Rows[i].Cells[Field2Label].Value);

                            double field3 = Convert.ToDouble(dataGridViewBillGeneration.Rows[i].Cells[Field3Label].Value);

                            if (field1 > 0 && field2 > 0 && field3 > 0) {
                                if (Operator1 == "+" && Operator2 == "+") {
                                    // Qty is overwritten here, but this row's Total already used
                                    // the old Qty, so the new value takes effect on the next pass.
                                    // Evaluation follows C# operator precedence.
                                    dataGridViewBillGeneration.Rows[i].Cells["Qty"].Value = Math.Round((field1 + field2 + field3), 2);
                                }
                                else if (Operator1 == "*" && Operator2 == "*") {
                                    dataGridViewBillGeneration.Rows[i].Cells["Qty"].Value = Math.Round((field1 * field2 * field3), 2);

                                }
                                else if (Operator1 == "-" && Operator2 == "-") {
                                    dataGridViewBillGeneration.Rows[i].Cells["Qty"].Value = Math.Round((field1 - field2 - field3), 2);

                                }
                                else if (Operator1 == "/" && Operator2 == "/") {
                                    dataGridViewBillGeneration.Rows[i].Cells["Qty"].Value = Math.Round((field1 / field2 / field3), 2);

                                }
                                else if (Operator1 == "+" && Operator2 == "-") {
                                    dataGridViewBillGeneration.Rows[i].Cells["Qty"].Value = Math.Round((field1 + field2 - field3), 2);

                                }
                                else if (Operator1 == "+" && Operator2 == "*") {
                                    dataGridViewBillGeneration.Rows[i].Cells["Qty"].Value = Math.Round((field1 + field2 * field3), 2);

                                }
                                else if (Operator1 == "+" && Operator2 == "/") {
                                    dataGridViewBillGeneration.Rows[i].Cells["Qty"].Value = Math.Round((field1 + field2 / field3), 2);

                                }
                                else if (Operator1 == "-" && Operator2 == "+") {
                                    dataGridViewBillGeneration.Rows[i].Cells["Qty"].Value = Math.Round((field1 - field2 + field3), 2);

                                }
                                else if (Operator1 == "-" && Operator2 == "*") {
                                    dataGridViewBillGeneration.Rows[i].Cells["Qty"].Value = Math.Round((field1 - field2 * field3), 2);

                                }
                                else if (Operator1 == "-" && Operator2 == "/") {
                                    dataGridViewBillGeneration.Rows[i].Cells["Qty"].Value = Math.Round((field1 - field2 / field3), 2);

                                }
                                else if (Operator1 == "*" && Operator2 == "+") {
                                    dataGridViewBillGeneration.Rows[i].Cells["Qty"].Value = Math.Round((field1 * field2 + field3), 2);

                                }
                                else if (Operator1 == "*" && Operator2 == "-") {
                                    dataGridViewBillGeneration.Rows[i].Cells["Qty"].Value = Math.Round((field1 * field2 - field3), 2);

                                }
                                else if (Operator1 == "*" && Operator2 == "/") {
                                    dataGridViewBillGeneration.Rows[i].Cells["Qty"].Value = Math.Round((field1 * field2 / field3), 2);

                                }
                                else if (Operator1 == "/" && Operator2 == "+") {
                                    dataGridViewBillGeneration.Rows[i].Cells["Qty"].Value = Math.Round((field1 / field2 + field3), 2);

                                }
                                else if (Operator1 == "/" && Operator2 == "-") {
                                    dataGridViewBillGeneration.Rows[i].Cells["Qty"].Value = Math.Round((field1 / field2 - field3), 2);

                                }
                                else if (Operator1 == "/" && Operator2 == "*") {
                                    dataGridViewBillGeneration.Rows[i].Cells["Qty"].Value = Math.Round((field1 / field2 * field3), 2);

                                }

                                double.TryParse(Convert.ToString(dataGridViewBillGeneration.Rows[i].Cells["Qty"].Value), out qty);
                                // Qty was already added to the total at the top of the loop, as in
                                // the method above.

                                lblTotQty.Text = (Math.Round(tGridtotQ, 2)).ToString();

                            } else {
                                continue;
                            }
                        }
                    }
                }

                // Blank boxes are set to "0" so the conversions below cannot fail on empty text.
                if (txtOtherCharges.Text == String.Empty) { txtOtherCharges.Text = "0"; }

                if (txtOtherPlusTot.Text == String.Empty) { txtOtherPlusTot.Text = "0"; }

                if (txtCalculationField.Text == String.Empty) { txtCalculationField.Text = "0"; }

                // Same grand subtotal as in sumOfGridColumn: grid subtotal + other charges +
                // calculation field.
                subtotalvalue = Math.Round((Convert.ToDouble(SubTotalg.Text.Trim())
                                        + Convert.ToDouble(txtOtherCharges.Text.Trim())
                                        + Convert.ToDouble(txtCalculationField.Text.Trim())), 2);

                txtOtherPlusTot.Text = Convert.ToString(subtotalvalue);


                // Same half-to-even rounding to a whole final amount, with the round-off taken
                // next.
                lblFinalamt.Text = Convert.ToString(Math.Round(subtotalvalue));
                lblTotQty.Text = (Math.Round(tGridtotQ, 2)).ToString();



                txtRoundOff.Text = Convert.ToString(Math.Round(Convert.ToDouble(lblFinalamt.Text.Trim()) - subtotalvalue, 2));
                txtPaidAmt_KeyPressOrLeave();

                if (txtDisPercent.Text == "" || txtDisPercent.Text == string.Empty) {
                    txtDisPercent.Text = "0";
                }

                // Non-numeric percent text throws here and skips the rest of the method.
                double result = Convert.ToDouble(txtDisPercent.Text);
                // The percent is taken of the same base as calDisPercent uses.
                total = companyName.Contains("prirotor") ? Convert.ToDouble(SubTotalg.Text) : subtotalvalue;

                // A zero percent gives zero discount. Otherwise, for example, a base of 1230 at 10
                // percent gives 123.
                if (result != 0) {
                    // taxAmt is unused.
                    discount = Math.Round((total * result) / 100, 2);
                    taxAmt = Math.Round(total - discount, 2);
                } else {
                    discount = 0;
                }

                // The bill-wise discount box is written before CalDiscount runs, so that routine
                // reads this value.
                txtDisAmtBillWise.Text = discount.ToString();

                CalDiscount();

                txtPaidAmt_KeyPressOrLeave();

            } catch (Exception) {
            }
        }

        /// <summary>
        /// Pending = final − (paid + prepaid) whenever the final amount covers both. Final 1230,
        /// prepaid 200 and paid 500 give 530. If paid would go over and the box is editable, a
        /// message shows the amount still owed: 1230 − 200 = 1030 for a paid amount of 1100. Errors
        /// are logged through SendExcepToDB and also shown.
        /// </summary>
        private void txtPaidAmt_KeyPressOrLeave() {
            try {

                if (txtPaidamt.Text != "") {
                    if ((Convert.ToDouble(lblFinalamt.Text.Trim()) >= (Convert.ToDouble(txtPrePaidAmt.Text.Trim()) + Convert.ToDouble(txtPaidamt.Text.Trim())))) {
                        lblPendingAmt.Text = Convert.ToString((Convert.ToDouble(lblFinalamt.Text)) - (Convert.ToDouble(txtPaidamt.Text) + Convert.ToDouble(txtPrePaidAmt.Text.Trim())));

                    } else if (txtPaidamt.ReadOnly == false) {
                        // This tests the label's earlier value. If it is already negative, nothing
                        // is shown or changed.
                        if (Convert.ToDouble(lblPendingAmt.Text) >= 0) {

                            double pendingAmt = Convert.ToDouble(lblFinalamt.Text) - Convert.ToDouble(txtPrePaidAmt.Text.Trim());
                            MessageBox.Show("Please enter current amount less then or equal to pending amount Rs. " + pendingAmt.ToString());
                            // Only the pending label is reset. The paid text stays as entered.
                            lblPendingAmt.Text = pendingAmt.ToString();
                            return;
                        }
                    }

                } else {
                    // A blank paid box becomes "0" and is selected, so the next digit typed
                    // replaces it.
                    txtPaidamt.Text = "0";
                    txtPaidamt.SelectAll();
                }
            }

            catch (Exception ex) {
                DataAccessClass.SendExcepToDB(ex);
                MessageBox.Show(ex.Message);
            }
        }

        private void txtPaidamt_TextChanged(object sender, EventArgs e) {
        }

        private void txtPaidamt_KeyPress(object sender, KeyPressEventArgs e) {
            objdal.KeyPress_For_Float_Value(sender, e);
        }

        private void txtPaidamt_Click(object sender, EventArgs e) {
            // Selecting the whole text on click lets the user type over the current amount.
            txtPaidamt.SelectAll();
        }

        private void txtPaidamt_KeyDown(object sender, KeyEventArgs e) {
            objdal.KeyDownToPressTab(sender, e);
        }

        private void txtcheque_KeyDown(object sender, KeyEventArgs e) {
            objdal.KeyDownToPressTab(sender, e);
        }

        private void txtBankname_KeyDown(object sender, KeyEventArgs e) {
            objdal.KeyDownToPressTab(sender, e);
        }

        private void txtNextDt_KeyDown(object sender, KeyEventArgs e) {
            objdal.KeyDownToPressTab(sender, e);

        }

        /// <summary>
        /// Panels shown per bill-type index. Index 1 hides all four. Index 2 shows all four. Index
        /// 3 shows all but bank details. Any other index, including 0 and −1 for no selection,
        /// shows only the paid-amount panel.
        /// </summary>
        private void visibilityBillType() {
            try {
                if (cbBillType.SelectedIndex == 1) {
                    pnlBankDetails.Visible = false;
                    pnlPaidAmt.Visible = false;
                    pnlBank.Visible = false;
                    pnlAccName.Visible = false;

                } else if (cbBillType.SelectedIndex == 2) {
                    pnlBankDetails.Visible = true;
                    pnlPaidAmt.Visible = true;
                    pnlBank.Visible = true;
                    pnlAccName.Visible = true;
                } else if (cbBillType.SelectedIndex == 3) {
                    pnlBankDetails.Visible = false;
                    pnlPaidAmt.Visible = true;
                    pnlBank.Visible = true;
                    pnlAccName.Visible = true;
                } else {
                    pnlBankDetails.Visible = false;
                    pnlPaidAmt.Visible = true;
                    pnlBank.Visible = false;
                    pnlAccName.Visible = false;
                }
            } catch (Exception ex) {
                DataAccessClass.SendExcepToDB(ex);
                MessageBox.Show(ex.Message);
            }
        }

        private void bindCustName() {
            try {

                // The customer combo gets custid as its value and Custname as its text, and typed
                // names autocomplete from distinct customer names. Errors are only shown here, not
                // logged.
                objdal.bindComboBox(cbCustName, "custid", "Custname", "CustomerMaster");
                objdal.AutoComplete(cbCustName, "select Distinct Custname from CustomerMaster");
            }
            catch (Exception ex) {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Load order matters. companyName must be set before any recalculation uses the company-name check,
        /// and the edit branch loads the customer bill before the round-off mode and rate are read
        /// below. Calculations triggered inside GetCustomerDtls therefore see the earlier
        /// CustomRoundOff and CustTypeRateAmt values.
        /// </summary>
        private void BillEditMarble_Load(object sender, EventArgs e) {
            try {
                // Lower-casing lets the company-name Contains checks elsewhere compare against
                // lower-case literals whatever the stored case.
                companyName = DataAccessClass._CName.ToLower();
                objdal.DateRange(dtpBilldate);
                objdal.DateRange(txtNextDt);
                objdal.bindboBox(cbReportType, "PrintFormatName", "Bid", "PrintFormat where Form='Bill'", true);
                label1.Text = this.Text;
                bindCustName();
                Resolution();

                // The financial year and user are copied from objdal at load time.
                FYearId = objdal.FYearId;
                UserId = objdal.UserId;

                objdal.CreateDtTransationForDataSet();
                objdal.CreateDtTransation();
                bindBankName();
                dtForLinq.Columns.Add("ItemName", typeof(string));


                dropDownSearchBy.Text = "Bill No";
                cbReportType.SelectedIndex = 1;
                cbBillType.SelectedIndex = 0;
                // The panel to show is passed through the pnlName field, so it has to be set
                // before each pnlVisibility call.
                pnlName = "BillSearch";
                pnlVisibility();
                cbSearchParam.Select();

                objdal.GridViewAllowUserToAddRows(this.dataGridViewBillDetails, false);
                objdal.GridViewReadOnlyTrueFalse(this.dataGridViewBillDetails, true);
                objdal.GridViewColumnHeaderCellBold(this.dataGridViewBillDetails);

                ExtraFieldVisibilty();
                GridExtraField();

                cbFormat2.SelectedIndex = 0;

                // PriceCalculation holds a column name chosen by the sale-price setting. It is set
                // before GetCustomerDtls loads the bill being edited.
                if (BillEditFlag == "True") {
                    if (DataAccessClass.CalculationBySalePrice == "True") {
                        PriceCalculation = " SalePrice ";
                    } else {
                        PriceCalculation = " PricePerUnit ";
                    }

                    pnlName = "BillEdit";
                    pnlVisibility();
                    GetCustomerDtls();
                    // The flag is reset so the edit branch does not run again until the flag is
                    // set back to "True".
                    BillEditFlag = "False";
                }


                str = "select * from ProductLabelMaster";
                DataTable productLabelTable = objdal.GetDataTable(str);

                if (productLabelTable.Rows.Count > 0) {
                    // Only the first row of ProductLabelMaster is read. If the table is empty,
                    // CustomRoundOff keeps its previous value.
                    CustomRoundOff = Convert.ToString(productLabelTable.Rows[0]["CustomRoundOff"]);
                }

                str = "SELECT rate from CustomerTypeRate where CustType='REGULAR' and Flag='A' and Type='CUSTOMER RATE' and Type='CUSTOMER RATE'";

                CustTypeRateAmt = objCU.getvalue(str);

                // A null or empty lookup result is stored as "0".
                if (string.IsNullOrEmpty(CustTypeRateAmt)) {
                    CustTypeRateAmt = "0";
                }

                // A positive CalculationUnit widens the UnitQty column and relabels the unit
                // column. A non-numeric CalculationUnit throws here, after all the setup above has
                // already run.
                if (Convert.ToDouble(CalculationUnit) > 0) {
                    UnitQty.Width = 55;
                    unit.HeaderText = "SQ FT";
                }

                // The second format combo is set back to its first item after the edit branch has
                // loaded the bill.
                cbFormat2.SelectedIndex = 0;

            } catch (Exception ex) {
                DataAccessClass.SendExcepToDB(ex);
                MessageBox.Show(ex.Message);
            }

        }
    }
}
