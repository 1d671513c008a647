/*
 * Drives the search-and-edit screens for saved bills: a list of bills, and an editor that opens
 * when a row of that list is clicked. Global settings decide which grid columns, discount panels,
 * GST panels and custom fields appear. The settings also build text fragments that are later
 * joined into SQL. A click on a bill row fills the editor from that row's cells and sets up the
 * pricing expression for the customer type. It then loads the bill's items and looks up the
 * customer's earlier dues and opening balance. Form fields such as billNo, CustId, BillId,
 * PriceCalculation and pnlName carry state between these handlers.
 */
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace MelraRia;

public partial class BillEdit : Form
{
	/// <summary>
	/// Applies the global settings to the bill grid and panels, and rebuilds ExtraField and
	/// ExtraFieldValue. These are matching column-name and quoted-value lists, and each item starts
	/// with a comma. Values are read from the field text boxes at call time, so call this after
	/// those boxes hold their final text.
	/// </summary>
	public void ExtraFieldVisibilty()
	{
		// Only one discount column is editable at a time. The percent column is editable under
		// ProductWiseDisPer, and the amount column is editable under any other value.
		if (DataAccessLayer.DataAccessClass.ProductWiseDiscountCalculationbyPerOrAmt == "ProductWiseDisPer")
		{
			dataGridViewBillGeneration.Columns["CellDisPercent"].ReadOnly = false;
			dataGridViewBillGeneration.Columns["Discount"].ReadOnly = true;
		}
		else
		{
			dataGridViewBillGeneration.Columns["CellDisPercent"].ReadOnly = true;
			dataGridViewBillGeneration.Columns["Discount"].ReadOnly = false;
		}
		if (DataAccessLayer.DataAccessClass.ShowItemDesc == "True")
		{
			// The leading comma lets this fragment follow an existing column in a select list; the
			// empty string adds nothing.
			ItemDescr = ",ItemDesc ";
		}
		else
		{
			ItemDescr = "";
		}
		if (DataAccessLayer.DataAccessClass.BillFormat != string.Empty)
		{
			cbReportType.Text = DataAccessLayer.DataAccessClass.BillFormat;
		}
		else
		{
			cbReportType.Text = "SIMPLE FORMAT";
		}
		if (DataAccessLayer.DataAccessClass.ShowDiscount == "False")
		{
			string[] columnsToHide = new string[4] { "CellDisPercent", "Discount", "Taxableamt", "Total" };
			objdal.GridColumnVisibleFalse(dataGridViewBillGeneration, columnsToHide);
			lblDisTotProductWise.Visible = false;
		}
		// With bill-wise GST, the per-row tax columns are hidden and the single bill-level GST
		// panel is shown instead.
		if (DataAccessLayer.DataAccessClass.GstCalculation == "BillWise")
		{
			string[] columnsToHide2 = new string[3] { "Taxableamt", "GSTrate", "GSTamt" };
			objdal.GridColumnVisibleFalse(dataGridViewBillGeneration, columnsToHide2);
			pnlGst.Visible = true;
			lblTotalSgst.Visible = true;
		}
		if (DataAccessLayer.DataAccessClass.ProductWiseInclusiveandExclusiveGstCalculation == "False")
		{
			string[] columnsToHide3 = new string[1] { "GSTCal" };
			objdal.GridColumnVisibleFalse(dataGridViewBillGeneration, columnsToHide3);
		}
		// Reset before the += appends below; otherwise repeated calls would add the same columns
		// again.
		ExtraField = "";
		ExtraFieldValue = "";
		if (DataAccessLayer.DataAccessClass.Field1LabelValue != string.Empty)
		{
			lblField1Label.Text = DataAccessLayer.DataAccessClass.Field1LabelValue;
			pnlField1.Visible = true;
			ExtraField = ",Field1Label,Field1Value";
			// Each label and value is quoted with single-quote doubling, so a value like it's
			// becomes 'it''s' in the values list.
			ExtraFieldValue = ",'" + SqlLiteralText(DataAccessLayer.DataAccessClass.Field1LabelValue) + "','" + SqlLiteralText(txtFieldValue1.Text) + "'";
		}
		else
		{
			pnlField1.Visible = false;
		}
		if (DataAccessLayer.DataAccessClass.Field2LabelValue != string.Empty)
		{
			lblField2Label.Text = DataAccessLayer.DataAccessClass.Field2LabelValue;
			pnlField2.Visible = true;
			ExtraField += ",Field2Label,Field2Value";
			ExtraFieldValue = ExtraFieldValue + ",'" + SqlLiteralText(DataAccessLayer.DataAccessClass.Field2LabelValue) + "','" + SqlLiteralText(txtFieldValue2.Text) + "'";
		}
		else
		{
			pnlField2.Visible = false;
		}
		if (DataAccessLayer.DataAccessClass.Field3LabelValue != string.Empty)
		{
			lblField3Label.Text = DataAccessLayer.DataAccessClass.Field3LabelValue;
			pnlField3.Visible = true;
			ExtraField += ",Field3Label,Field3Value";
			ExtraFieldValue = ExtraFieldValue + ",'" + SqlLiteralText(DataAccessLayer.DataAccessClass.Field3LabelValue) + "','" + SqlLiteralText(txtFieldValue3.Text) + "'";
		}
		else
		{
			pnlField3.Visible = false;
		}
		if (DataAccessLayer.DataAccessClass.Field4LabelValue != string.Empty)
		{
			lblField4Label.Text = DataAccessLayer.DataAccessClass.Field4LabelValue;
			pnlField4.Visible = true;
			ExtraField += ",Field4Label,Field4Value";
			ExtraFieldValue = ExtraFieldValue + ",'" + SqlLiteralText(DataAccessLayer.DataAccessClass.Field4LabelValue) + "','" + SqlLiteralText(txtFieldValue4.Text) + "'";
		}
		else
		{
			pnlField4.Visible = false;
		}
		if (DataAccessLayer.DataAccessClass.Field5LabelValue != string.Empty)
		{
			lblField5Label.Text = DataAccessLayer.DataAccessClass.Field5LabelValue;
			pnlField5.Visible = true;
			// Field 5 is added only when a real choice exists; the placeholder "--Select--" or
			// blank text leaves both lists without Field5 entries.
			if (!(txtFieldValue5.Text == "--Select--") && !(txtFieldValue5.Text == string.Empty))
			{
				ExtraField += ",Field5Label,Field5Value";
				ExtraFieldValue = ExtraFieldValue + ",'" + SqlLiteralText(DataAccessLayer.DataAccessClass.Field5LabelValue) + "','" + SqlLiteralText(txtFieldValue5.Text) + "'";
			}
		}
		else
		{
			pnlField5.Visible = false;
		}
		if (DataAccessLayer.DataAccessClass.Field6LabelValue != string.Empty)
		{
			lblField6Label.Text = DataAccessLayer.DataAccessClass.Field6LabelValue;
			pnlField6.Visible = true;
			ExtraField += ",Field6Label,Field6Value";
			ExtraFieldValue = ExtraFieldValue + ",'" + SqlLiteralText(DataAccessLayer.DataAccessClass.Field6LabelValue) + "','" + SqlLiteralText(txtFieldValue6.Text) + "'";
		}
		else
		{
			pnlField6.Visible = false;
		}
		if (!string.IsNullOrEmpty(DataAccessLayer.DataAccessClass.CalculationFieldLabel))
		{
			pnlCalField.Visible = true;
			lblCalculationField.Text = DataAccessLayer.DataAccessClass.CalculationFieldLabel;
		}
		else
		{
			pnlCalField.Visible = false;
		}
		if (!string.IsNullOrEmpty(DataAccessLayer.DataAccessClass.OtherChargesLabel))
		{
			lblOtherCharges.Text = DataAccessLayer.DataAccessClass.OtherChargesLabel;
		}
	}

	/// <summary>
	/// Escapes text for a single-quoted SQL literal by doubling every apostrophe. Null comes back
	/// as null, and text without apostrophes is returned with the same content.
	/// </summary>
	private static string SqlLiteralText(string value)
	{
		return value == null ? value : value.Replace("'", "''");
	}

	/// <summary>
	/// Blanks the six custom fields and payment terms, and resets the state combo. Setting
	/// SelectedIndex to 0 needs cbStateType to hold at least one item, or WinForms throws.
	/// </summary>
	private void clearFormFields()
	{
		txtFieldValue1.Text = string.Empty;
		txtFieldValue2.Text = string.Empty;
		txtFieldValue3.Text = string.Empty;
		txtFieldValue4.Text = string.Empty;
		txtFieldValue5.Text = string.Empty;
		txtFieldValue6.Text = string.Empty;
		txtPaymentTerms.Text = string.Empty;
		cbStateType.SelectedIndex = 0;
	}

	private void btnSearch_Click(object sender, EventArgs e)
	{
		fillGrid();
	}

	/// <summary>
	/// Returns from the editor to the search list and drops the current bill's state.
	/// </summary>
	private void btnBack_Click(object sender, EventArgs e)
	{
		// A data-bound DataGridView rejects Rows.Clear, so a bound grid is emptied by unbinding
		// it; only an unbound grid has its rows cleared.
		if (dataGridViewBillGeneration.DataSource != null)
		{
			dataGridViewBillGeneration.DataSource = null;
		}
		else
		{
			dataGridViewBillGeneration.Rows.Clear();
		}
		pnlName = "BillSearch";
		pnlVisibility();
		billNo = "";
		txtPaidamt.Text = "0";
		txtPrePaidAmt.Text = "0";
		clearFormFields();
		// Re-runs the search through the button's click handler so the list shows the current data
		// after the edit view closes.
		btnSearch.PerformClick();
	}

	/// <summary>
	/// Builds the SQL price expression for a customer type, stores it in PriceCalculation, and
	/// returns it. It reads the first CustomerTypeRate row for the current financial year. The
	/// row's rate is added to or subtracted from the base column as a percent or a flat amount. The
	/// base column is SalePrice when CalculationBySalePrice is "True", otherwise PricePerUnit. A
	/// missing row or a rate of "0" yields just the base column.
	/// </summary>
	private string GetCustTypeRate(string CustType)
	{
		// Reuses the shared str and dt fields, so their earlier contents are overwritten.
		str = "Select * from CustomerTypeRate where CustType=N'" + SqlLiteralText(CustType) + "' and FyearID='" + FYearId + "' AND flag='A' and Type='CUSTOMER RATE'";
		dt = objdal.GetDataTable(str);
		if (dt.Rows.Count > 0)
		{
			string rate = dt.Rows[0]["Rate"].ToString();
			if (!(rate == "0"))
			{
				if (DataAccessLayer.DataAccessClass.CalculationBySalePrice == "True")
				{
					if (dt.Rows[0]["RateType"].ToString() == "INCREMENT IN %")
					{
						// Example: rate "10" with "INCREMENT IN %" gives " SalePrice
						// +(SalePrice*10/100)  ", which is 110 for a sale price of 100. The rate
						// text is inserted as-is into the expression.
						PriceCalculation = " SalePrice +(SalePrice*" + rate + "/100)  ";
					}
					else if (dt.Rows[0]["RateType"].ToString() == "INCREMENT IN  AMOUNT")
					{
						PriceCalculation = " SalePrice + " + rate + "  ";
					}
					else if (dt.Rows[0]["RateType"].ToString() == "DECREMENT IN %")
					{
						PriceCalculation = " SalePrice -(SalePrice*" + rate + "/100) ";
					}
					else if (dt.Rows[0]["RateType"].ToString() == "DECREMENT IN AMOUNT")
					{
						PriceCalculation = " SalePrice - " + rate + " ";
					}
				}
				else
				{
					// This branch starts from the plain base column, so a RateType matching none
					// of the four strings returns " PricePerUnit ". The SalePrice branch above
					// does not reset first, so there an unmatched RateType returns
					// PriceCalculation's previous value.
					PriceCalculation = " PricePerUnit ";
					if (dt.Rows[0]["RateType"].ToString() == "INCREMENT IN %")
					{
						PriceCalculation = " PricePerUnit +(PricePerUnit*" + rate + "/100)  ";
					}
					else if (dt.Rows[0]["RateType"].ToString() == "INCREMENT IN  AMOUNT")
					{
						PriceCalculation = " PricePerUnit + " + rate + "  ";
					}
					else if (dt.Rows[0]["RateType"].ToString() == "DECREMENT IN %")
					{
						PriceCalculation = " PricePerUnit -(PricePerUnit*" + rate + "/100) ";
					}
					else if (dt.Rows[0]["RateType"].ToString() == "DECREMENT IN AMOUNT")
					{
						PriceCalculation = " PricePerUnit - " + rate + " ";
					}
				}
				return PriceCalculation;
			}
			if (DataAccessLayer.DataAccessClass.CalculationBySalePrice == "True")
			{
				PriceCalculation = " SalePrice ";
			}
			else
			{
				PriceCalculation = " PricePerUnit ";
			}
			return PriceCalculation;
		}
		if (DataAccessLayer.DataAccessClass.CalculationBySalePrice == "True")
		{
			PriceCalculation = " SalePrice ";
		}
		else
		{
			PriceCalculation = " PricePerUnit ";
		}
		return PriceCalculation;
	}

	/// <summary>
	/// Opens the clicked bill in the editor. It copies the row's cells into the form and prices
	/// items for the customer type. It then loads the bill's items, works out earlier dues and the
	/// opening balance, and recomputes paid and total figures.
	/// </summary>
	private void dataGridViewBillDetails_CellClick(object sender, DataGridViewCellEventArgs e)
	{
		try
		{
			// RowIndex -1 is the column header, which holds no bill.
			if (e.RowIndex == -1)
			{
				return;
			}
			clearFormFields();
			CustId = "";
			pnlName = "BillEdit";
			pnlVisibility();
			// These cells use .Value.ToString(), which throws on a null cell value. The later
			// cells use Convert.ToString, which turns null or DBNull into an empty string.
			billNo = dataGridViewBillDetails.Rows[e.RowIndex].Cells["billno"].Value.ToString();
			lblBillno.Text = billNo;
			txtCustomerName.Text = dataGridViewBillDetails.Rows[e.RowIndex].Cells["CUSTOMER_NAME"].Value.ToString();
			txtCustomerPhone.Text = dataGridViewBillDetails.Rows[e.RowIndex].Cells["CONTACT"].Value.ToString();
			lblBillTotal.Text = dataGridViewBillDetails.Rows[e.RowIndex].Cells["TOTAL_BILLAMT"].Value.ToString();
			lblFinalamt.Text = dataGridViewBillDetails.Rows[e.RowIndex].Cells["FINAL_BILLAMT"].Value.ToString();
			txtPrePaidAmt.Text = dataGridViewBillDetails.Rows[e.RowIndex].Cells["BILL_PAID"].Value.ToString();
			lblPendingAmt.Text = dataGridViewBillDetails.Rows[e.RowIndex].Cells["BILL_DUE"].Value.ToString();
			txtOtherCharges.Text = dataGridViewBillDetails.Rows[e.RowIndex].Cells["OtherCharges"].Value.ToString();
			txtRoundOff.Text = dataGridViewBillDetails.Rows[e.RowIndex].Cells["RoundOffValue"].Value.ToString();
			txtNextDt.Text = dataGridViewBillDetails.Rows[e.RowIndex].Cells["NxtServieDt"].Value.ToString();
			txtcheque.Text = dataGridViewBillDetails.Rows[e.RowIndex].Cells["Chequekdtls"].Value.ToString();
			txtBankname.Text = dataGridViewBillDetails.Rows[e.RowIndex].Cells["BankName"].Value.ToString();
			// The remark box and Remark column may both be absent, so the remark is copied only
			// when both exist.
			if (txtDynamicRemark != null && dataGridViewBillDetails.Columns.Contains("Remark"))
			{
				txtDynamicRemark.Text = Convert.ToString(dataGridViewBillDetails.Rows[e.RowIndex].Cells["Remark"].Value);
			}
			CustId = dataGridViewBillDetails.Rows[e.RowIndex].Cells["Custid"].Value.ToString();
			finalbillAmt = Convert.ToDouble(dataGridViewBillDetails.Rows[e.RowIndex].Cells["FINAL_BILLAMT"].Value);
			// Keeps the amount already paid as a number, separate from the text box, which the
			// user can change.
			PrePaidAmtFromBEdit = Convert.ToDouble(txtPrePaidAmt.Text);
			txtFieldValue1.Text = Convert.ToString(dataGridViewBillDetails.Rows[e.RowIndex].Cells["Field1Value"].Value);
			txtFieldValue2.Text = Convert.ToString(dataGridViewBillDetails.Rows[e.RowIndex].Cells["Field2Value"].Value);
			txtFieldValue3.Text = Convert.ToString(dataGridViewBillDetails.Rows[e.RowIndex].Cells["Field3Value"].Value);
			txtFieldValue4.Text = Convert.ToString(dataGridViewBillDetails.Rows[e.RowIndex].Cells["Field4Value"].Value);
			txtFieldValue5.Text = Convert.ToString(dataGridViewBillDetails.Rows[e.RowIndex].Cells["Field5Value"].Value);
			txtFieldValue6.Text = Convert.ToString(dataGridViewBillDetails.Rows[e.RowIndex].Cells["Field6Value"].Value);
			ItemRateGstCalculation = Convert.ToString(dataGridViewBillDetails.Rows[e.RowIndex].Cells["ItemRateGstCalculation"].Value);
			txtOrderNo.Text = Convert.ToString(dataGridViewBillDetails.Rows[e.RowIndex].Cells["BuyerOrderNo"].Value);
			dtpOrderDate.Text = Convert.ToString(dataGridViewBillDetails.Rows[e.RowIndex].Cells["OrderDate"].Value);
			txtDispatchThrough.Text = Convert.ToString(dataGridViewBillDetails.Rows[e.RowIndex].Cells["DispatchedThrough"].Value);
			txtPaymentTerms.Text = Convert.ToString(dataGridViewBillDetails.Rows[e.RowIndex].Cells["PaymentTerms"].Value);
			// The pricing expression depends on the bill's customer type, so it is set before
			// fillGrid2 loads the items below.
			PriceCalculation = GetCustTypeRate(Convert.ToString(dataGridViewBillDetails.Rows[e.RowIndex].Cells["CustType"].Value));
			txtCalculationField.Text = Convert.ToString(dataGridViewBillDetails.Rows[e.RowIndex].Cells["CalculationFieldValue"].Value);
			txtDestination.Text = Convert.ToString(dataGridViewBillDetails.Rows[e.RowIndex].Cells["Destination"].Value);
			cbBillGstPer.Text = Convert.ToString(dataGridViewBillDetails.Rows[e.RowIndex].Cells["TotalBillGstSlab"].Value);
			txtBillGstAmt.Text = Convert.ToString(dataGridViewBillDetails.Rows[e.RowIndex].Cells["TotalBillGstAmt"].Value);
			string billType = Convert.ToString(dataGridViewBillDetails.Rows[e.RowIndex].Cells["PaymentMode"].Value);
			cbBillType.Text = billType;
			PaymentModeBE = billType;
			cbStateType.Text = NormalizeBillStateType(Convert.ToString(dataGridViewBillDetails.Rows[e.RowIndex].Cells["StateType"].Value));
			Billdate = Convert.ToString(dataGridViewBillDetails.Rows[e.RowIndex].Cells["DATE"].Value);
			if (DateTime.Now.Date >= Convert.ToDateTime(enddate).Date)
			{
				dtpBilldate.Text = Billdate;
			}
			else
			{
				dtpBilldate.Text = Billdate;
			}
			vehicleName = Convert.ToString(dataGridViewBillDetails.Rows[e.RowIndex].Cells["VehicleName"].Value);
			if (cbBillType.Text == "CHEQUE" || cbBillType.Text == "BANK")
			{
				string subid = Convert.ToString(dataGridViewBillDetails.Rows[e.RowIndex].Cells["Subid"].Value);
				if (!string.IsNullOrEmpty(subid))
				{
					ddlan.SelectedValue = subid;
				}
			}
			// When the bill was saved under a different GST mode than the current setting, only a
			// "Yes" answer switches it. "No" and "Cancel" keep the bill's stored mode.
			if (DataAccessLayer.DataAccessClass.ItemPriceGstCalculation != ItemRateGstCalculation && MessageBox.Show("Are you sure you want to convert " + ItemRateGstCalculation + " Bill into " + DataAccessLayer.DataAccessClass.ItemPriceGstCalculation + " ?\nPress Yes to Convert\nPress No to Return.\nPress Cancel to Return.", "Save And Print Bill?", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1).ToString() == "Yes")
			{
				ItemRateGstCalculation = DataAccessLayer.DataAccessClass.ItemPriceGstCalculation;
			}
			// Bills stored with no GST mode are treated as excluding GST.
			if (ItemRateGstCalculation == string.Empty)
			{
				ItemRateGstCalculation = "ExcludedGst";
			}
			string DisPer = Convert.ToString(dataGridViewBillDetails.Rows[e.RowIndex].Cells["Dis Per"].Value);
			if (DisPer == string.Empty || DisPer == null)
			{
				txtDisPercent.Text = "0";
			}
			else
			{
				txtDisPercent.Text = DisPer;
			}
			string DisAmt = Convert.ToString(dataGridViewBillDetails.Rows[e.RowIndex].Cells["Dis Amt"].Value);
			if (DisAmt == string.Empty || DisAmt == null)
			{
				txtDisAmtBillWise.Text = "0";
			}
			else
			{
				txtDisAmtBillWise.Text = DisAmt;
			}
			BillId = dataGridViewBillDetails.Rows[e.RowIndex].Cells["billid"].Value.ToString();
			fillGrid2(billNo);
			// Sums the customer's positive dues from active bills in this financial year that are
			// dated before this bill, excluding this bill itself. Billdate is parsed in SQL Server
			// style 103 (day/month/year) and compared as a style 121 timestamp. An empty result
			// becomes "0".
			txtPreBillPendingAmt.Text = objCU.getvalue("SELECT " + NumericCompatibilityHelper.SqlSum("billDue") + " FROM bill WHERE custid='" + CustId + "' AND " + NumericCompatibilityHelper.SqlNumber("billDue") + ">0 AND flag='A'  AND FYearId='" + FYearId + "' and billdate < CONVERT(CHAR(23),CONVERT(DATETIME,'" + Billdate + "',103),121) AND billid!=" + BillId);
			if (txtPreBillPendingAmt.Text == "")
			{
				txtPreBillPendingAmt.Text = "0";
			}
			// A bill can be moved to another customer only while nothing has been paid on it, so
			// the transfer controls show only when the prepaid amount is exactly 0.
			if (Convert.ToDouble(txtPrePaidAmt.Text) == 0.0)
			{
				cbCustName.Visible = true;
				btnTransferBill.Visible = true;
			}
			else
			{
				cbCustName.Visible = false;
				btnTransferBill.Visible = false;
			}
			btnUpdate.Visible = true;
			btnCancel.Visible = true;
			DataTable dtcustOpening = new DataTable();
			dtcustOpening = objdal.GetDataTable("SELECT * FROM  CustomerOpening WHERE CustId='" + CustId + "' AND FYearId='" + FYearId + "'");
			if (dtcustOpening.Rows.Count > 0)
			{
				txtAdvance.Text = dtcustOpening.Rows[0]["Advance"].ToString();
				txtOpeningBal.Text = dtcustOpening.Rows[0]["OpeningBal"].ToString();
			}
			else
			{
				txtOpeningBal.Text = "0";
				txtAdvance.Text = "0";
			}
			Advance = Convert.ToDouble(txtAdvance.Text);
			// Recomputes paid and pending figures from the values just loaded, including Advance.
			txtPaidAmt_KeyPressOrLeave();
			if (DataAccessLayer.DataAccessClass.BillDiscount == "True")
			{
				pnlDiscount.Visible = true;
				txtDisPercent.Enabled = false;
				txtDisAmtBillWise.Enabled = false;
			}
			else
			{
				pnlDiscount.Visible = false;
				txtDisPercent.Enabled = false;
				txtDisAmtBillWise.Enabled = false;
			}
			// Shifts the summary panels up to close a hidden panel's gap. Each panel takes the
			// place of the one above it, reading that place before the panel itself moves.
			// Example: final amount moves to round-off's old spot, round-off to GST's, and GST to
			// discount's.
			if (!pnlDiscount.Visible)
			{
				pnlFinalAmt.Location = pnlRounOff.Location;
				pnlRounOff.Location = pnlGst.Location;
				pnlGst.Location = pnlDiscount.Location;
			}
			// When GST is hidden, final amount and round-off move up once more, so a hidden
			// discount and a hidden GST panel together shift them two slots.
			if (!pnlGst.Visible)
			{
				pnlFinalAmt.Location = pnlRounOff.Location;
				pnlRounOff.Location = pnlGst.Location;
			}
			sumOfGridColumn();
		}
		catch (Exception ex)
		{
			// Errors are logged through SendExcepToDB and shown to the user; the editor keeps
			// whatever fields were filled before the failure.
			DataAccessLayer.DataAccessClass.SendExcepToDB(ex);
			MessageBox.Show(ex.Message);
		}
	}

	private void txtSearchParam_KeyDown(object sender, KeyEventArgs e)
	{
		// Enter moves focus on by sending a Tab keystroke, then runs the search.
		if (e.KeyCode == Keys.Return)
		{
			SendKeys.Send("{TAB}");
			fillGrid();
		}
	}

	/// <summary>
	/// Shows either the search panel or the edit panel, as pnlName chooses, and sizes them for the
	/// screen. Working areas up to 1100 pixels wide get the compact layout, and wider ones the full
	/// layout. Any pnlName other than "BillSearch" or "BillEdit" leaves the layout unchanged.
	/// </summary>
	private void pnlVisibility()
	{
		screenWidth = Screen.PrimaryScreen.WorkingArea.Width;
		if (screenWidth <= 1100)
		{
			if (pnlName == "BillSearch")
			{
				pnlBillSearch.Visible = true;
				pnlBillEdit.Visible = false;
				dataGridViewBillDetails.Location = new Point(0, 55);
				dataGridViewBillDetails.Size = new Size(956, 500);
				pnlBillSearch.Size = new Size(956, 561);
				panel2.Visible = false;
				btnCancel.Enabled = false;
				// The search view hides panel2 and Print and disables Cancel; the edit view brings
				// back panel2 and Cancel but leaves Print as it is.
				btnPrint.Visible = false;
			}
			else if (pnlName == "BillEdit")
			{
				pnlBillSearch.Visible = false;
				pnlBillEdit.Visible = true;
				pnlBillEdit.Location = new Point(20, 33);
				pnlBillEdit.Size = new Size(973, 700);
				dataGridViewBillDetails.Size = new Size(956, 282);
				dataGridViewBillGeneration.Size = new Size(956, 300);
				panel2.Location = new Point(27, 402);
				panel2.Visible = true;
				btnCancel.Enabled = true;
			}
		}
		else if (pnlName == "BillSearch")
		{
			pnlBillSearch.Visible = true;
			pnlBillEdit.Visible = false;
			dataGridViewBillDetails.Location = new Point(0, 55);
			dataGridViewBillDetails.Size = new Size(1270, 500);
			pnlBillSearch.Size = new Size(1270, 561);
			panel2.Visible = false;
			btnCancel.Enabled = false;
			btnPrint.Visible = false;
		}
		else if (pnlName == "BillEdit")
		{
			pnlBillSearch.Visible = false;
			pnlBillEdit.Visible = true;
			pnlBillEdit.Location = new Point(40, 64);
			pnlBillEdit.Size = new Size(1270, 700);
			dataGridViewBillDetails.Size = new Size(1170, 561);
			dataGridViewBillGeneration.Size = new Size(1196, 320);
			panel2.Location = new Point(80, 470);
			panel2.Visible = true;
			btnCancel.Enabled = true;
		}
	}
}
