/*
 * Recalculates a bill's grid rows and the total labels, works out the next bill number for the
 * current financial year, shows or hides the payment panels, loads customer lists and builds a SQL
 * price expression for a customer type. sumOfGridColumn does the full row calculation: total,
 * discount, taxable amount, GST, final amount and, when configured, UnitQty.
 * sumOfGridColumnForEditableFinalAmt instead takes discount, taxable and GST from the cells as
 * they are. The cell-change handler chooses between the two by EditableAmtFlag. The methods reuse
 * the shared fields str, dt, RoundOff and subtotal, so each call overwrites what an earlier call
 * left there.
 */
using System;
using System.Speech.Synthesis;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using DataAccessLayer;
using MelraRia;

namespace MelraRia;

public partial class MarbleBill : Form
{
	/// <summary>
	/// Goes through every grid row, writes the derived cells back into the row and reads them
	/// again, and keeps six running sums. After the loop it adds the other charges, the service
	/// amount and the calculation field, then sets the final amount and the round-off. Any
	/// exception stops the pass at that point and is shown in a message box, so the labels can be
	/// left with partial sums.
	/// </summary>
	private void sumOfGridColumn()
	{
		try
		{
			// The running sums, in order: quantity, gross total, discount, taxable amount, GST and
			// final amount. The labels are rewritten on every row, so only their value after the
			// last row is the full sum.
			double num = 0.0;
			double num2 = 0.0;
			double num3 = 0.0;
			double num4 = 0.0;
			double num5 = 0.0;
			double num6 = 0.0;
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
				double result9 = 0.0;
				double result10 = 0.0;
				double result11 = 0.0;
				double result12 = 0.0;
				// In the unit-quantity mode a non-zero UnitQty multiplies into Total. Otherwise
				// Total is simply Qty × Price.
				if (UnitQtyCalculation == "True")
				{
					string text = Convert.ToString(dataGridViewBillGeneration.Rows[i].Cells["ItemName"].Value);
					double.TryParse(Convert.ToString(dataGridViewBillGeneration.Rows[i].Cells["Qty"].Value), out result);
					num += result;
					lblTotQty.Text = Math.Round(num, 2).ToString();
					double.TryParse(Convert.ToString(dataGridViewBillGeneration.Rows[i].Cells["UnitQty"].Value), out result12);
					double.TryParse(Convert.ToString(dataGridViewBillGeneration.Rows[i].Cells["Price"].Value), out result3);
					// ItemPrice ends up holding the Price of the last row that has a non-empty
					// ItemName.
					if (!string.IsNullOrEmpty(text))
					{
						ItemPrice = result3;
					}
					// Example: Qty 2, UnitQty 3.5 and Price 100 give unit 7 and Total 700. With
					// UnitQty 0 the Total is 2 × 100 = 200.
					if (result12 == 0.0)
					{
						dataGridViewBillGeneration.Rows[i].Cells["Total"].Value = Convert.ToString(Math.Round(Convert.ToDouble(result * result3), 2));
					}
					else
					{
						dataGridViewBillGeneration.Rows[i].Cells["unit"].Value = Convert.ToString(Math.Round(Convert.ToDouble(result * result12), 4));
						dataGridViewBillGeneration.Rows[i].Cells["Total"].Value = Convert.ToString(Math.Round(Convert.ToDouble(result * result12 * result3), 2));
					}
					// Total is read back from the cell, so the sum uses the value rounded to 2
					// places.
					double.TryParse(Convert.ToString(dataGridViewBillGeneration.Rows[i].Cells["Total"].Value), out result4);
					num2 += result4;
					lblBillTotal.Text = Math.Round(num2, 2).ToString();
				}
				else
				{
					double.TryParse(Convert.ToString(dataGridViewBillGeneration.Rows[i].Cells["Qty"].Value), out result);
					num += result;
					lblTotQty.Text = Math.Round(num, 2).ToString();
					double.TryParse(Convert.ToString(dataGridViewBillGeneration.Rows[i].Cells["Price"].Value), out result3);
					dataGridViewBillGeneration.Rows[i].Cells["Total"].Value = Convert.ToString(Math.Round(Convert.ToDouble(result * result3), 2));
					double.TryParse(Convert.ToString(dataGridViewBillGeneration.Rows[i].Cells["Total"].Value), out result4);
					num2 += result4;
					lblBillTotal.Text = Math.Round(num2, 2).ToString();
				}
				// In amount mode the typed Discount gives the percentage. Example: Total 200 and
				// Discount 30 give 100 − 170/200×100 = 15.
				if (ProductWiseDiscountCalculationbyPerOrAmt == "ProductWiseDisAmt")
				{
					cellDisper = Math.Round(100.0 - (Convert.ToDouble(dataGridViewBillGeneration.Rows[i].Cells["Total"].Value) - Convert.ToDouble(dataGridViewBillGeneration.Rows[i].Cells["Discount"].Value)) / Convert.ToDouble(dataGridViewBillGeneration.Rows[i].Cells["Total"].Value) * 100.0, 2).ToString();
					// A zero Total makes the division give NaN or infinity, and the cell then
					// shows "0" in place of that text.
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
					// In percentage mode the Discount comes from the percentage. Example: Total
					// 200 at 15 gives 30. A blank percentage leaves the existing Discount as it
					// is.
					dataGridViewBillGeneration.Rows[i].Cells["Discount"].Value = Math.Round(Convert.ToDouble(dataGridViewBillGeneration.Rows[i].Cells["Total"].Value) * Convert.ToDouble(dataGridViewBillGeneration.Rows[i].Cells["CellDisPercent"].Value) / 100.0, 2);
				}
				double.TryParse(Convert.ToString(dataGridViewBillGeneration.Rows[i].Cells["Discount"].Value), out result5);
				num3 += result5;
				lblDisTot.Text = Math.Round(num3, 2).ToString();
				double.TryParse(Convert.ToString(dataGridViewBillGeneration.Rows[i].Cells["GSTrate"].Value), out result9);
				// When companyName contains this text, GST is zeroed for every row, so the taxable
				// amount equals the net amount.
				if (companyName.Contains("k.r.traders"))
				{
					result9 = 0.0;
				}
				if (ItemPriceGstCalculation == "IncludedGst")
				{
					// For prices that include GST, the tax is taken out of the net amount.
					// Example: Total 1180, no discount, rate 18 gives 1180/118×100 = 1000.
					result6 = Math.Round(Convert.ToDouble(Math.Round(Convert.ToDouble(result4 - result5), 2)) / (Convert.ToDouble(result9) + 100.0) * 100.0, 2);
				}
				else
				{
					result6 = Math.Round(Convert.ToDouble(result4 - result5), 2);
				}
				dataGridViewBillGeneration.Rows[i].Cells["Taxableamt"].Value = Convert.ToString(result6);
				double.TryParse(Convert.ToString(dataGridViewBillGeneration.Rows[i].Cells["Taxableamt"].Value), out result7);
				num4 += result7;
				lblTotalTaxableAmt.Text = Math.Round(num4, 2).ToString();
				// GST amount = taxable × rate / 100. For example, 1000 at 18 gives 180.
				dataGridViewBillGeneration.Rows[i].Cells["GSTamt"].Value = Convert.ToString(Math.Round(Convert.ToDouble(result7 * result9 / 100.0), 2));
				double.TryParse(Convert.ToString(dataGridViewBillGeneration.Rows[i].Cells["GSTamt"].Value), out result8);
				num5 += result8;
				lblTotalSgst.Text = Math.Round(num5, 2).ToString();
				// Keeps only the fractional part of the row's taxable plus GST amount as a string
				// such as ".37". It does this by dropping the text before the decimal point, and
				// a value with no decimal point keeps its whole number. Example: "1234.37"
				// becomes ".37".
				RoundOff = Convert.ToString(Math.Round(result7 + Math.Round(result8, 2), 2));
				int num7 = RoundOff.IndexOf(".");
				if (num7 >= 0)
				{
					string text4 = RoundOff.Substring(0, num7);
					RoundOff = RoundOff.Substring(text4.Length);
				}
				// When the fractional part is at least 0.05, the row's final amount is rounded to
				// a whole number; otherwise it keeps 2 places. Example: 1180.37 becomes 1180,
				// while 1180.03 stays 1180.03. Math.Round without a mode rounds halves to even, so
				// 1180.5 gives 1180.
				if (Convert.ToDouble(RoundOff) >= 0.05)
				{
					result11 = Math.Round(result7 + result8);
				}
				else
				{
					result11 = Math.Round(result7 + result8, 2);
				}
				dataGridViewBillGeneration.Rows[i].Cells["FinalAmt"].Value = Convert.ToString(result11);
				double.TryParse(Convert.ToString(dataGridViewBillGeneration.Rows[i].Cells["FinalAmt"].Value), out result10);
				num6 += result10;
				// lblFinalamt gets a rounded running value here, and it is overwritten again after
				// the loop.
				txtSubTotal.Text = Math.Round(num6, 2).ToString();
				lblFinalamt.Text = Math.Round(Convert.ToDouble(txtSubTotal.Text)).ToString();
				double num8 = Convert.ToDouble(dataGridViewBillGeneration.Rows[i].Cells["SHeight"].Value);
				double num9 = Convert.ToDouble(dataGridViewBillGeneration.Rows[i].Cells["SWidth"].Value);
				bool flag = false;
				// The UnitQty calculation applies only when all three field labels are configured
				// or the row has a positive sheet height and width.
				if (Field1Label != string.Empty && Field2Label != string.Empty && Field3Label != string.Empty)
				{
					flag = true;
				}
				else if (num8 > 0.0 && num9 > 0.0)
				{
					flag = true;
				}
				// The code skips the rest of the row unless the flag is set, the unit-quantity
				// mode is "True" and at least one operator is something other than "--Select--".
				if (!flag || (!(UnitQtyCalculation == "True") || !(Operator1 != "--Select--")) && (!(UnitQtyCalculation == "True") || !(Operator2 != "--Select--")))
				{
					continue;
				}
				double num10 = 0.0;
				double num11 = 0.0;
				double num12 = 0.0;
				double num13 = 0.0;
				double num14 = 0.0;
				// With a positive CalculationUnit, the sheet height and width are each rounded up
				// to a multiple of 3, and CalculationUnit becomes the third operand. Example: 7 →
				// ceil(7/3)×3 = 9, and 9 stays 9. num13 and num14 keep the raw values.
				if (Convert.ToDouble(CalculationUnit) > 0.0)
				{
					if (num8 > 0.0 && num9 > 0.0)
					{
						num10 = (num13 = num8);
						num11 = (num14 = num9);
						double num15 = num10 / 3.0;
						num10 = Math.Ceiling(num15) * 3.0;
						num15 = num11 / 3.0;
						num11 = Math.Ceiling(num15) * 3.0;
					}
					// When SHeight or SWidth is not positive, num10 and num11 stay 0 and the
					// positivity check below skips the row.
					num12 = Convert.ToDouble(CalculationUnit);
				}
				else
				{
					// Otherwise the three operands are read from the columns whose names are held
					// in Field1Label, Field2Label and Field3Label.
					num10 = Convert.ToDouble(dataGridViewBillGeneration.Rows[i].Cells[Field1Label].Value);
					num11 = Convert.ToDouble(dataGridViewBillGeneration.Rows[i].Cells[Field2Label].Value);
					// A blank third field is set to "0" so the conversion does not throw. The row
					// is then skipped, because 0 is not positive.
					if (Convert.ToString(dataGridViewBillGeneration.Rows[i].Cells[Field3Label].Value) == string.Empty)
					{
						dataGridViewBillGeneration.Rows[i].Cells[Field3Label].Value = "0";
					}
					num12 = Convert.ToDouble(dataGridViewBillGeneration.Rows[i].Cells[Field3Label].Value);
				}
				// A row without positive values for all three fields is skipped; later rows and
				// the calculation after the loop still run.
				if (!(num10 > 0.0) || !(num11 > 0.0) || !(num12 > 0.0))
				{
					continue;
				}
				// C# precedence applies, not left-to-right order. Example: with 2, 3 and 4, "+"
				// then "*" gives 2 + 3×4 = 14. A pair of operators that matches no branch leaves
				// UnitQty as it was, and the rounding below still applies to that value. Because
				// Total was computed earlier in this pass, a new UnitQty changes Total only on the
				// next call.
				if (Operator1 == "+" && Operator2 == "+")
				{
					dataGridViewBillGeneration.Rows[i].Cells["UnitQty"].Value = Math.Round(num10 + num11 + num12, 2);
				}
				else if (Operator1 == "*" && Operator2 == "*")
				{
					dataGridViewBillGeneration.Rows[i].Cells["UnitQty"].Value = Math.Round(num10 * num11 * num12, 2);
				}
				else if (Operator1 == "-" && Operator2 == "-")
				{
					dataGridViewBillGeneration.Rows[i].Cells["UnitQty"].Value = Math.Round(num10 - num11 - num12, 2);
				}
				else if (Operator1 == "/" && Operator2 == "/")
				{
					dataGridViewBillGeneration.Rows[i].Cells["UnitQty"].Value = Math.Round(num10 / num11 / num12, 2);
				}
				else if (Operator1 == "+" && Operator2 == "-")
				{
					dataGridViewBillGeneration.Rows[i].Cells["UnitQty"].Value = Math.Round(num10 + num11 - num12, 2);
				}
				else if (Operator1 == "+" && Operator2 == "*")
				{
					dataGridViewBillGeneration.Rows[i].Cells["UnitQty"].Value = Math.Round(num10 + num11 * num12, 2);
				}
				else if (Operator1 == "+" && Operator2 == "/")
				{
					dataGridViewBillGeneration.Rows[i].Cells["UnitQty"].Value = Math.Round(num10 + num11 / num12, 2);
				}
				else if (Operator1 == "-" && Operator2 == "+")
				{
					dataGridViewBillGeneration.Rows[i].Cells["UnitQty"].Value = Math.Round(num10 - num11 + num12, 2);
				}
				else if (Operator1 == "-" && Operator2 == "*")
				{
					dataGridViewBillGeneration.Rows[i].Cells["UnitQty"].Value = Math.Round(num10 - num11 * num12, 2);
				}
				else if (Operator1 == "-" && Operator2 == "/")
				{
					dataGridViewBillGeneration.Rows[i].Cells["UnitQty"].Value = Math.Round(num10 - num11 / num12, 2);
				}
				else if (Operator1 == "*" && Operator2 == "+")
				{
					dataGridViewBillGeneration.Rows[i].Cells["UnitQty"].Value = Math.Round(num10 * num11 + num12, 2);
				}
				else if (Operator1 == "*" && Operator2 == "-")
				{
					dataGridViewBillGeneration.Rows[i].Cells["UnitQty"].Value = Math.Round(num10 * num11 - num12, 2);
				}
				else if (Operator1 == "*" && Operator2 == "/")
				{
					// Only the "*" then "/" combination keeps 4 decimal places; every other
					// combination rounds to 2.
					dataGridViewBillGeneration.Rows[i].Cells["UnitQty"].Value = Math.Round(num10 * num11 / num12, 4);
				}
				else if (Operator1 == "/" && Operator2 == "+")
				{
					dataGridViewBillGeneration.Rows[i].Cells["UnitQty"].Value = Math.Round(num10 / num11 + num12, 2);
				}
				else if (Operator1 == "/" && Operator2 == "-")
				{
					dataGridViewBillGeneration.Rows[i].Cells["UnitQty"].Value = Math.Round(num10 / num11 - num12, 2);
				}
				else if (Operator1 == "/" && Operator2 == "*")
				{
					dataGridViewBillGeneration.Rows[i].Cells["UnitQty"].Value = Math.Round(num10 / num11 * num12, 2);
				}
				double.TryParse(Convert.ToString(dataGridViewBillGeneration.Rows[i].Cells["UnitQty"].Value), out result2);
				// The custom rounding floors for "No Digit" and "Qty<=1.49" and ceils for
				// "Qty>1.49". Example: 7.4 becomes 7 with the first two and 8 with the last.
				if (CustomRoundOff == "No Digit" || CustomRoundOff == "Qty<=1.49")
				{
					dataGridViewBillGeneration.Rows[i].Cells["UnitQty"].Value = Math.Floor(result2);
				}
				else if (CustomRoundOff == "Qty>1.49")
				{
					dataGridViewBillGeneration.Rows[i].Cells["UnitQty"].Value = Math.Ceiling(result2);
				}
				// num13 and num14 are set only on the CalculationUnit path, so a raw 1 × 1 sheet
				// there always gets UnitQty 1.
				if (num13 == 1.0 && num14 == 1.0)
				{
					dataGridViewBillGeneration.Rows[i].Cells["UnitQty"].Value = 1;
				}
				// Qty is read again here; the running total was already updated above.
				double.TryParse(Convert.ToString(dataGridViewBillGeneration.Rows[i].Cells["Qty"].Value), out result);
				lblTotQty.Text = Math.Round(num, 2).ToString();
			}
			if (txtOtherCharges.Text == string.Empty)
			{
				txtOtherCharges.Text = "0";
			}
			if (txtCalculationField.Text == string.Empty)
			{
				txtCalculationField.Text = "0";
			}
			// Example: subtotal 1234.56 with no extra amounts gives a final amount of 1235 and a
			// round-off of 0.44, while 1234.40 gives 1234 and −0.4.
			subtotal = Math.Round(Convert.ToDouble(txtSubTotal.Text.Trim()) + Convert.ToDouble(txtOtherCharges.Text.Trim()) + Convert.ToDouble(lblTotalServiceAmt.Text.Trim()) + Convert.ToDouble(txtCalculationField.Text.Trim()), 2);
			txtOtherPlusTot.Text = Convert.ToString(subtotal);
			lblFinalamt.Text = Convert.ToString(Math.Round(subtotal));
			txtRoundOff.Text = Convert.ToString(Math.Round(Convert.ToDouble(lblFinalamt.Text.Trim()) - subtotal, 2));
		}
		catch (Exception ex)
		{
			MessageBox.Show(ex.Message);
		}
	}

	/// <summary>
	/// Recomputes only Total as Qty × Price. Discount, Taxableamt and GSTamt are summed as they
	/// stand in the cells, so edits made to them are kept. UnitQty and the operator settings play
	/// no part here.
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
				double discount = 0.0;
				double result4 = 0.0;
				double result5 = 0.0;
				double gstRate = 0.0;
				double result6 = 0.0;
				double.TryParse(Convert.ToString(dataGridViewBillGeneration.Rows[i].Cells["Qty"].Value), out result);
				num += result;
				lblTotQty.Text = Math.Round(num, 2).ToString();
				double.TryParse(Convert.ToString(dataGridViewBillGeneration.Rows[i].Cells["Price"].Value), out result2);
				dataGridViewBillGeneration.Rows[i].Cells["Total"].Value = Convert.ToString(Math.Round(Convert.ToDouble(result * result2), 2));
				double.TryParse(Convert.ToString(dataGridViewBillGeneration.Rows[i].Cells["Total"].Value), out result3);
				num2 += result3;
				lblBillTotal.Text = Math.Round(num2, 2).ToString();
				double.TryParse(Convert.ToString(dataGridViewBillGeneration.Rows[i].Cells["Discount"].Value), out discount);
				num3 += discount;
				lblDisTot.Text = Math.Round(num3, 2).ToString();
				double.TryParse(Convert.ToString(dataGridViewBillGeneration.Rows[i].Cells["GSTrate"].Value), out gstRate);
				double.TryParse(Convert.ToString(dataGridViewBillGeneration.Rows[i].Cells["Taxableamt"].Value), out result4);
				num4 += result4;
				lblTotalTaxableAmt.Text = Math.Round(num4, 2).ToString();
				double.TryParse(Convert.ToString(dataGridViewBillGeneration.Rows[i].Cells["GSTamt"].Value), out result5);
				num5 += result5;
				lblTotalSgst.Text = Math.Round(num5, 2).ToString();
				RoundOff = Convert.ToString(Math.Round(result4 + Math.Round(result5, 2), 2));
				int num8 = RoundOff.IndexOf(".");
				if (num8 >= 0)
				{
					string text = RoundOff.Substring(0, num8);
					RoundOff = RoundOff.Substring(text.Length);
				}
				// This variant rounds a row's final amount to a whole number only when the
				// fractional part is at least 0.5. Example: 1180.37 keeps 2 places and 1180.62
				// becomes 1181.
				if (Convert.ToDouble(RoundOff) >= 0.5)
				{
					num7 = Math.Round(result4 + result5);
				}
				else
				{
					num7 = Math.Round(result4 + result5, 2);
				}
				dataGridViewBillGeneration.Rows[i].Cells["FinalAmt"].Value = Convert.ToString(num7);
				double.TryParse(Convert.ToString(dataGridViewBillGeneration.Rows[i].Cells["FinalAmt"].Value), out result6);
				num6 += result6;
				txtSubTotal.Text = Math.Round(num6, 2).ToString();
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
			lblFinalamt.Text = Convert.ToString(Math.Round(subtotal));
			txtRoundOff.Text = Convert.ToString(Math.Round(Convert.ToDouble(lblFinalamt.Text.Trim()) - subtotal, 2));
		}
		catch (Exception ex)
		{
			MessageBox.Show(ex.Message);
		}
	}

	private void dataGridViewBillGeneration_CellValueChanged(object sender, DataGridViewCellEventArgs e)
	{
		try
		{
			// Column.ToString() returns type text, not the column name, so this check is never
			// true and the totals are summed when a cell is left (CellLeave). Summing here would
			// recurse, since sumOfGridColumn writes cells and so raises this event again.
			if (dataGridViewBillGeneration.Rows.Count >= 2 && (dataGridViewBillGeneration.Columns["Qty"].ToString() == "Qty" || dataGridViewBillGeneration.Columns["UnitQty"].ToString() == "UnitQty" || dataGridViewBillGeneration.Columns["Price"].ToString() == "Price"))
			{
				// EditableAmtFlag "True" chooses the path that keeps the stored discount and tax
				// cells.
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
	/// Exceptions from PrintShowBill are logged through SendExcepToDB before they are shown.
	/// </summary>
	private void btnPrint_Click(object sender, EventArgs e)
	{
		try
		{
			PrintShowBill();
		}
		catch (Exception ex)
		{
			DataAccessClass.SendExcepToDB(ex);
			MessageBox.Show(ex.Message);
		}
	}

	/// <summary>
	/// Works out the next bill number for FYearId from the prefix or postfix text in BillConfig and
	/// from the latest bill. It then binds cmbBillno with that number. maxidQr holds the
	/// prefix/postfix text and maxbillno holds the configured starting number.
	/// </summary>
	private void MaxBillid()
	{
		try
		{
			int num = 0;
			str = "SELECT lblPrefixPostfix FROM BillConfig WHERE FYearId=" + FYearId;
			PriOrPostfix = objCU.getvalue(str);
			maxidQr = objCU.getvalue("select BillNoIntial from BillConfig WHERE FYearId=" + FYearId);
			Billno = "select isnull(Billno,0)as Billno from BillConfig WHERE FYearId=" + FYearId;
			maxbillno = objCU.getvalue(Billno);
			// num is the SQL SUBSTRING start just past the prefix. Example: the prefix "INV" gives
			// 4, so "INV27" yields "27".
			num = ((!(maxidQr == string.Empty)) ? (maxidQr.Length + 1) : 1);
			if (PriOrPostfix == "POSTFIX")
			{
				// For a postfix, the number's width is the length of the latest BillNo minus the
				// postfix length, taken as an absolute value. Example: "15/A" against "/A" gives
				// 2.
				string text = objCU.getvalue("select ISNULL(LEN(Billnointial),0) from BillConfig WHERE FYearId=" + FYearId);
				string text2 = "select ISNULL(max(LEN(BillNo)),0)from Bill WHERE  FYearId=" + FYearId + " and billid=(select max(billid )from Bill WHERE FYearId=" + FYearId + " )";
				text2 = objCU.getvalue(text2);
				int num2 = 0;
				num2 = ((Convert.ToInt32(text2) <= Convert.ToInt32(text)) ? (Convert.ToInt32(text) - Convert.ToInt32(text2)) : (Convert.ToInt32(text2) - Convert.ToInt32(text)));
				string text3 = "Select isnull(Max(BillNo),0) from bill WHERE FYearId=" + FYearId + " and billid=(select max(billid) from Bill WHERE FYearId=" + FYearId + ") ";
				text3 = objCU.getvalue(text3);
				// Cuts the leading counter digits off the latest bill number in SQL. The
				// quote-doubling keeps the inlined value inside its literal.
				str = "SELECT SUBSTRING('" + (text3 ?? string.Empty).Replace("'", "''") + "', 1, " + num2 + ") AS ExtractString";
				SubStrBillNo = objCU.getvalue(str);
				// Continuing the example, SUBSTRING('15/A', 1, 2) gives "15", and maxBIllid
				// becomes "15/A".
				maxBIllid = SubStrBillNo + maxidQr;
			}
			else
			{
				// For a prefix, the highest numeric part after the prefix is appended to the
				// prefix. Example: "INV" + "27" gives "INV27".
				maxBIllid = maxidQr + objCU.getvalue("select MAX(convert(int, substring(BillNo," + num + ", LEN(BillNo))))from Bill WHERE FYearId=" + FYearId);
			}
			string text4 = "0";
			if ((maxidQr != string.Empty && Billno != string.Empty) || maxBIllid != string.Empty)
			{
				// With no bills yet this year, the number is built from the configured start.
				// Example: prefix "INV" and start 1 give "INV1", while postfix "/A" gives "1/A".
				getcount = objCU.getvalue("select count(BillNo) as billno from bill WHERE FYearId=" + FYearId);
				if (Convert.ToDouble(getcount) == 0.0)
				{
					if (Billno == string.Empty)
					{
						Billno = "0";
					}
					text4 = ((!(PriOrPostfix == "POSTFIX")) ? (maxidQr + Convert.ToInt32(maxbillno)) : (Convert.ToInt32(maxbillno) + maxidQr));
				}
				else
				{
					string text5 = maxidQr;
					if (text5 != string.Empty)
					{
						string[] separator = new string[1] { text5 };
						// For a prefix, splitting "INV27" on "INV" gives ["", "27"], and element 1
						// is the counter. For a postfix, the counter is the extracted
						// SubStrBillNo.
						num = Convert.ToInt32((PriOrPostfix == "POSTFIX") ? SubStrBillNo : maxBIllid.Split(separator, StringSplitOptions.None)[1]);
						if (Convert.ToString(num) == string.Empty)
						{
							num = 0;
						}
						// The counter is incremented and the prefix or postfix is put back.
						// Example: "INV27" → "INV28", and "15/A" → "16/A".
						text4 = ((!(PriOrPostfix == "POSTFIX")) ? (maxidQr + (Convert.ToInt32(num) + 1)) : (Convert.ToInt32(num) + 1 + maxidQr));
					}
					else if (maxBIllid == string.Empty)
					{
						text4 = Convert.ToString(1);
					}
					else
					{
						// With no prefix, the whole latest number must parse as an integer. It is
						// incremented and shown directly in cmbBillno.
						text4 = Convert.ToString(Convert.ToInt32(maxBIllid) + 1);
						cmbBillno.Text = text4;
					}
				}
				// The combo is bound to the BillNo values of bills with Flag 'R' in this year, and
				// the computed number is passed in.
				objdal.bindComboBox(cmbBillno, "BillNo", "BillNo", "Bill where  Flag ='R' AND FyearID=" + FYearId, text4, text4);
				return;
			}
			// An empty starting-number lookup asks whether to configure a prefix. Answering Yes
			// opens BillInvoiceConfig. When that dialog does not close with OK, the method calls
			// itself again.
			if (maxbillno == "")
			{
				if (MessageBox.Show("You want to set prefix billno ", "Close", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button2).ToString() == "Yes")
				{
					BillInvoiceConfig billInvoiceConfig = new BillInvoiceConfig();
					if (billInvoiceConfig.ShowDialog() != DialogResult.OK)
					{
						MaxBillid();
					}
					billInvoiceConfig.Dispose();
				}
				else
				{
					// Answering No inserts a BillConfig row for this year, with "1" in most
					// columns, but only if no row for the year exists yet.
					dt = objdal.GetDataTable("Select * from BillConfig where FyearID='" + FYearId + "'");
					if (dt.Rows.Count > 0)
					{
						MessageBox.Show(" Details already exist.");
					}
					else
					{
						objdal.InsertUpdateDeleteData("INSERT INTO BillConfig (BillNo,Transdate,BankDetails,OpeningBalance,PendingAmt,PrePendingAmt,BillDiscount,Juridiction,Logo,FYearId,UserID) VALUES ('1','" + objCU.todaysDate() + "','1','1','1','1','1','1','1','" + FYearId + "','" + UserId + "')");
					}
					text4 = ((!(maxBIllid == string.Empty)) ? Convert.ToString(Convert.ToInt32(maxBIllid) + 1) : Convert.ToString(1));
					objdal.bindComboBox(cmbBillno, "BillNo", "BillNo", "Bill where  Flag ='R' AND FyearID=" + FYearId, text4, text4);
				}
				return;
			}
			// Like the counts above, this count is limited to the current financial year.
			getcount = objCU.getvalue("select count(BillNo) as billno from bill WHERE FYearId=" + FYearId);
			if (Convert.ToDouble(getcount) == 0.0)
			{
				if (Billno == string.Empty)
				{
					Billno = "0";
				}
				// With no prefix, a first bill uses the configured starting number on its own.
				// When bills already exist, text4 stays "0" and the check below turns it into "1".
				text4 = maxidQr + Convert.ToInt32(maxbillno);
			}
			if (text4 == "0")
			{
				text4 = "1";
			}
			objdal.bindComboBox(cmbBillno, "BillNo", "BillNo", "Bill where  Flag ='R' AND FyearID=" + FYearId, text4, text4);
		}
		catch (Exception ex)
		{
			DataAccessClass.SendExcepToDB(ex);
			MessageBox.Show(ex.Message);
		}
	}

	/// <summary>
	/// Shows the payment panels that match the bill type index. Index 1 clears the paid amount and
	/// hides all four panels. Index 2 shows all of them. Index 3 shows all but the cheque panel.
	/// Any other index, including −1, shows only the paid amount.
	/// </summary>
	private void visibilityBillType()
	{
		try
		{
			if (cbBillType.SelectedIndex == 1)
			{
				// The paid amount is set to "0" before cal() runs, so that recalculation already
				// sees no payment.
				txtPaidamt.Text = "0";
				cal();
				pnlCheque.Visible = false;
				pnlBank.Visible = false;
				pnlPaidAmt.Visible = false;
				pnlAccName.Visible = false;
			}
			else if (cbBillType.SelectedIndex == 2)
			{
				pnlCheque.Visible = true;
				pnlBank.Visible = true;
				pnlAccName.Visible = true;
				pnlPaidAmt.Visible = true;
			}
			else if (cbBillType.SelectedIndex == 3)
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
			DataAccessClass.SendExcepToDB(ex);
			MessageBox.Show(ex.Message);
		}
	}

	private void bindCustName()
	{
		try
		{
			// cbCustName uses custid as the value and Custname as the display text. Auto-complete
			// is filled from the same table.
			objdal.bindComboBox(cbCustName, "custid", "Custname", "CustomerMaster");
			objdal.AutoComplete(cbCustName, "Select Custname From CustomerMaster");
		}
		catch (Exception ex)
		{
			MessageBox.Show(ex.Message.ToString());
		}
	}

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

	private void custname()
	{
		// Puts the name of the customer with the highest custid into the combo box.
		string text = objCU.getvalue("select custname from CustomerMaster where custid=(select max(custid) from CustomerMaster)");
		cbCustName.Text = text;
	}

	/// <summary>
	/// Returns a SQL expression for the item price, built from the first active "CUSTOMER RATE" row
	/// for the customer type and year. It also stores that expression in PriceCalculation. When no
	/// row is found, the result is the plain SalePrice or PricePerUnit column, chosen by
	/// CalculationBySalePrice.
	/// </summary>
	private string GetCustTypeRate(string CustType)
	{
		// The customer type is put inside an N'' literal with its quotes doubled.
		str = "Select * from CustomerTypeRate where CustType=N'" + (CustType ?? string.Empty).Replace("'", "''") + "' and FyearID='" + FYearId + "' AND flag='A' and Type='CUSTOMER RATE'";
		dt = objdal.GetDataTable(str);
		if (dt.Rows.Count > 0)
		{
			string text = dt.Rows[0]["Rate"].ToString();
			// Only the exact text "0" counts as no adjustment. A value such as "0.00" goes through
			// the rate-type branches and yields "+ 0.00".
			if (text == "0")
			{
				if (CalculationBySalePrice == "True")
				{
					PriceCalculation = " SalePrice ";
				}
				else
				{
					PriceCalculation = " PricePerUnit ";
				}
			}
			else if (CalculationBySalePrice == "True")
			{
				// Example: rate 10 with "INCREMENT IN %" gives " SalePrice +(SalePrice*10/100)  ".
				// The RateType texts must match exactly, including the double space in "INCREMENT
				// IN  AMOUNT". If none matches here, PriceCalculation keeps whatever value it had
				// before.
				if (dt.Rows[0]["RateType"].ToString() == "INCREMENT IN %")
				{
					PriceCalculation = " SalePrice +(SalePrice*" + text + "/100)  ";
				}
				else if (dt.Rows[0]["RateType"].ToString() == "INCREMENT IN  AMOUNT")
				{
					PriceCalculation = " SalePrice + " + text + "  ";
				}
				else if (dt.Rows[0]["RateType"].ToString() == "DECREMENT IN %")
				{
					PriceCalculation = " SalePrice -(SalePrice*" + text + "/100) ";
				}
				else if (dt.Rows[0]["RateType"].ToString() == "DECREMENT IN AMOUNT")
				{
					PriceCalculation = " SalePrice - " + text + " ";
				}
			}
			else
			{
				// The plain column is set first, so on this path an unmatched RateType still gives
				// " PricePerUnit ".
				PriceCalculation = " PricePerUnit ";
				if (dt.Rows[0]["RateType"].ToString() == "INCREMENT IN %")
				{
					PriceCalculation = " PricePerUnit +(PricePerUnit*" + text + "/100)  ";
				}
				else if (dt.Rows[0]["RateType"].ToString() == "INCREMENT IN  AMOUNT")
				{
					PriceCalculation = " PricePerUnit + " + text + "  ";
				}
				else if (dt.Rows[0]["RateType"].ToString() == "DECREMENT IN %")
				{
					PriceCalculation = " PricePerUnit -(PricePerUnit*" + text + "/100) ";
				}
				else if (dt.Rows[0]["RateType"].ToString() == "DECREMENT IN AMOUNT")
				{
					PriceCalculation = " PricePerUnit - " + text + " ";
				}
			}
		}
		else if (CalculationBySalePrice == "True")
		{
			PriceCalculation = " SalePrice ";
		}
		else
		{
			PriceCalculation = " PricePerUnit ";
		}
		// Callers can use either the return value or the PriceCalculation field; both hold the
		// same text.
		return PriceCalculation;
	}
}
