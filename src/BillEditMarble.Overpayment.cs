/*
 * Splits a customer's overpayment on the bill being edited between their opening balance, their
 * other active bills in the same financial year and their advance.
 * maintainOpeningAdvanceOrBillPending reads both totals, shows a Yes/No/Cancel dialog for the
 * chosen split and, on Yes, only queues SQL statements as rows of objdal.dtTransaction; nothing
 * here runs them. The helpers queue the updates and SaleReceiptDtls inserts. Every receipt reuses
 * the SaleId set at the start, so they need that method to have run first.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace MelraRia
{
	public partial class BillEditMarble : Form
	{
		/// <summary>
		/// Returns false only when the dialog is cancelled or closed; No returns true and queues
		/// nothing. If either total is negative, no branch matches and true is returned with
		/// nothing queued.
		/// </summary>
		private bool maintainOpeningAdvanceOrBillPending(double PrepaidAmtGreaterThanZeroOrPendingAmtLessThanZeor)
		{
			CancelDialogClicked = true;
			double amount = PrepaidAmtGreaterThanZeroOrPendingAmtLessThanZeor;
			if (amount <= 0d)
			{
				return CancelDialogClicked;
			}

			returningAmt = amount;
			// All receipts queued in this call share this one id; an empty result falls back to 1.
			SaleId = objCU.getvalue("select max(SaleRecId)+1 from SaleReceiptDtls where FYearId=" + FYearId);
			if (SaleId == string.Empty)
			{
				SaleId = Convert.ToString(1);
			}

			// The bill being edited is left out, so the overpayment is never applied back to it.
			double otherBillsDue = Convert.ToDouble(objCU.getvalue("SELECT  ISNULL (SUM(Billdue),0) FROM Bill WHERE CustId=" + CustId + " AND FYearId=" + FYearId + " AND flag='A'  AND Billid!='" + BillId + "'"));
			double openingBal = Convert.ToDouble(objCU.getvalue("SELECT  ISNULL(OpeningBal,0) FROM CustomerOpening WHERE CustId=" + CustId + " AND FYearId=" + FYearId + " "));

			if (otherBillsDue == 0d && openingBal == 0d)
			{
				result = MessageBox.Show("Are you sure you want to add Rs." + returningAmt.ToString() + " in Advace?", "Close", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button3);
				if (result == DialogResult.Yes)
				{
					QueueAdvanceCredit(returningAmt);
				}
				else if (result != DialogResult.No)
				{
					CancelDialogClicked = false;
				}
				return CancelDialogClicked;
			}

			if (otherBillsDue == 0d && openingBal > 0d)
			{
				double toAdvance;
				double fromOpening;
				// With 500 over and 300 opening: 300 leaves the opening balance and 200 goes to
				// advance. With 200 over, opening drops to 100 and nothing goes to advance. An
				// exact match leaves amount 0, so the else branch below writes '0'.
				if (amount >= openingBal)
				{
					fromOpening = openingBal;
					amount -= openingBal;
					openingBal = 0d;
					toAdvance = amount;
				}
				else
				{
					fromOpening = amount;
					openingBal -= amount;
					amount = 0d;
					toAdvance = 0d;
				}

				result2 = MessageBox.Show("Are you sure you want to add Rs." + toAdvance.ToString() + " in Advace and subtract Rs. " + fromOpening.ToString() + " from Opening Balance ?", "Close", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button3);
				if (result2 == DialogResult.Yes)
				{
					if (amount > 0d)
					{
						QueueOpeningBalance("0");
						QueueAdvanceCredit(amount);
					}
					else
					{
						QueueOpeningBalance("'" + openingBal.ToString() + "'");
					}
					if (fromOpening > 0d)
					{
						QueueSaleReceipt("0", fromOpening.ToString());
					}
				}
				else if (result2 != DialogResult.No)
				{
					CancelDialogClicked = false;
				}
				return CancelDialogClicked;
			}

			if (otherBillsDue > 0d && openingBal == 0d)
			{
				double toAdvance;
				double toBills;
				if (amount >= otherBillsDue)
				{
					toBills = otherBillsDue;
					amount -= otherBillsDue;
					toAdvance = amount;
				}
				else
				{
					toBills = amount;
					amount = 0d;
					toAdvance = 0d;
				}

				result2 = MessageBox.Show("Are you sure you want to add Rs." + toAdvance.ToString() + " in Advace and subtract Rs. " + toBills.ToString() + " from Other Bills ?", "Close", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button3);
				if (result2 == DialogResult.Yes)
				{
					if (amount > 0d)
					{
						QueueAdvanceCredit(amount);
					}
					SettleOtherPendingBills(toBills);
				}
				else if (result2 != DialogResult.No)
				{
					CancelDialogClicked = false;
				}
				return CancelDialogClicked;
			}

			if (otherBillsDue > 0d && openingBal > 0d)
			{
				// The dialog shows only the total, but Yes applies it in order: opening balance
				// first, then other bills, then whatever is left to advance.
				result2 = MessageBox.Show("Are you sure you want to subtract Rs." + amount.ToString() + " from Opening Balance , from Other Bills and add to Advance ?", "Close", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button3);
				if (result2 == DialogResult.Yes)
				{
					// Example: 1000 over, opening 300, other bills 400 gives a receipt of 300 from
					// opening, 700 to bills, 400 settled and 300 credited to advance.
					double fromOpening = amount >= openingBal ? openingBal : amount;
					if (amount > openingBal)
					{
						amount -= openingBal;
					}
					else
					{
						openingBal -= amount;
						amount = 0d;
					}

					if (amount > 0d)
					{
						QueueOpeningBalance("0");
					}
					else
					{
						QueueOpeningBalance("'" + openingBal.ToString() + "'");
					}
					QueueSaleReceipt("0", fromOpening.ToString());

					double left = SettleOtherPendingBills(amount);
					if (left > 0d)
					{
						QueueAdvanceCredit(left);
					}
				}
				else if (result2 != DialogResult.No)
				{
					CancelDialogClicked = false;
				}
			}
			return CancelDialogClicked;
		}

		/// <summary>
		/// Pays the remaining amount into the customer's other bills with a positive due, in the
		/// order the rows are returned, and returns what is left over. Example: 250 against dues of
		/// 100 and 200 clears the first, leaves 50 due on the second and returns 0.
		/// </summary>
		private double SettleOtherPendingBills(double remaining)
		{
			DataTable bills = objdal.GetDataTable("select * from Bill where CustId='" + CustId + "' and BillDue>0 and flag='A' AND Billid!=" + BillId + " AND FYearId=" + FYearId);
			foreach (DataRow bill in bills.Rows)
			{
				if (remaining <= 0d)
				{
					break;
				}
				double due = Convert.ToDouble(bill["BillDue"]);
				if (remaining >= due)
				{
					remaining -= due;
					str = "update Bill set BillPaid=BillPaid+" + due.ToString() + ",BillDue='0' where Billid=" + Convert.ToString(bill["Billid"]) + " and FYearId='" + FYearId + "'";
					objdal.dtTransaction.Rows.Add(new object[] { str });
					QueueSaleReceipt(Convert.ToString(bill["Billno"]), Convert.ToString(bill["BillDue"]));
				}
				else
				{
					double stillDue = due - remaining;
					str = "update Bill set BillPaid=BillPaid+" + remaining.ToString() + ",BillDue='" + stillDue.ToString() + "' where Billid=" + Convert.ToString(bill["Billid"]) + " and FYearId='" + FYearId + "'";
					objdal.dtTransaction.Rows.Add(new object[] { str });
					QueueSaleReceipt(Convert.ToString(bill["Billno"]), remaining.ToString());
					remaining = 0d;
				}
			}
			return remaining;
		}

		/// <summary>
		/// The receipt's bill number -1 marks the amount as an advance credit; opening-balance
		/// receipts use 0 instead.
		/// </summary>
		private void QueueAdvanceCredit(double amount)
		{
			str = "Update CustomerOpening set Advance=Advance+'" + amount.ToString() + "' where CustId='" + CustId + "' AND FYearId=" + FYearId;
			objdal.dtTransaction.Rows.Add(new object[] { str });
			QueueSaleReceipt("-1", amount.ToString());
		}

		/// <summary>
		/// The value goes into the SQL as it is, so callers pass either 0 or an already quoted
		/// number.
		/// </summary>
		private void QueueOpeningBalance(string openingValue)
		{
			string query = "Update CustomerOpening set OpeningBal=" + openingValue + " where CustId='" + CustId + "' AND FYearId='" + FYearId + "'";
			objdal.dtTransaction.Rows.Add(new object[] { query });
		}

		private void QueueSaleReceipt(string receiptBillNo, string paid)
		{
			// Payment mode, bank and cheque come from the form's current fields, so every receipt
			// in one call records the same payment details.
			str = "Insert into SaleReceiptDtls(SaleRecId,Billno,CustId,BillPaid,Receptdate,PaymentMode,BankDtls,ChequeDtls,FYearId,UserId) values('" + SaleId + "','" + receiptBillNo + "','" + CustId + "','" + paid + "','" + objCU.todaysDate() + "','" + EscapeSqlText(cbBillType.Text) + "','" + EscapeSqlText(txtBankname.Text.Trim()) + "','" + EscapeSqlText(txtcheque.Text.Trim()) + "','" + FYearId + "','" + UserId + "')";
			objdal.dtTransaction.Rows.Add(new object[] { str });
		}

		private static string EscapeSqlText(string value)
		{
			// Doubling single quotes keeps typed text inside its SQL string literal; null is
			// returned unchanged.
			return value == null ? value : value.Replace("'", "''");
		}
	}
}
