/*
 * Previews bill formats and toggles display options on the invoice configuration form. A preview
 * click checks that a format is chosen, finds the newest active bill of the current financial year
 * and that bill's customer, and passes both to ShowBillPreview. ShowBillPreview queues named
 * queries in objdal.dtTransactionForDataSet, loads them as one DataSet and prints it with the
 * report file mapped from the format name. Every value put into SQL text first goes through
 * SqlQuote.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DataAccessLayer;

namespace MelraRia
{
	public partial class BillInvoiceConfig : Form
	{
		/// <summary>
		/// Keeps the retail and wholesale display options from both staying checked. Errors are
		/// shown to the user and also sent to the database log.
		/// </summary>
		private void rbtDisplayRetailUnit_CheckedChanged(object sender, EventArgs e)
		{
			try
			{
				// Wholesale is tested first, so if both are checked, wholesale stays and retail is
				// cleared.
				if (rbtDisplayWolesaleUnit.Checked)
				{
					rbtDisplayRetailUnit.Checked = false;
				}
				else if (rbtDisplayRetailUnit.Checked)
				{
					rbtDisplayWolesaleUnit.Checked = false;
				}
				else if (!rbtDisplayRetailUnit.Checked)
				{
					rbtDisplayRetailUnit.Checked = false;
					rbtDisplayWolesaleUnit.Checked = false;
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message);
				DataAccessLayer.DataAccessClass.SendExcepToDB(ex);
			}
		}

		private void chbEnableLTI_CheckedChanged(object sender, EventArgs e)
		{
			// Hiding first and showing only when checked makes the LTI group box follow the
			// checkbox in both directions.
			gbLTI.Visible = false;
			if (chbEnableLTI.Checked)
			{
				gbLTI.Visible = true;
			}
		}

		private void btnPreview_Click(object sender, EventArgs e)
		{
			try
			{
				// The "--Select--" placeholder counts as no format chosen.
				if (string.IsNullOrEmpty(cbReportType.Text) || cbReportType.Text == "--Select--")
				{
					MessageBox.Show("Please select a Bill Format first.", "Select Format", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					return;
				}
				// Picks the active bill with the highest BillId in the current year. An empty
				// result means no bill exists yet to preview.
				string text = clscom.getvalue("SELECT TOP 1 BillNo FROM Bill WHERE Flag='A' AND FYearId='" + SqlQuote(FYearId) + "' ORDER BY BillId DESC");
				if (string.IsNullOrEmpty(text))
				{
					MessageBox.Show("No bills found yet. Please create a bill first to preview the format.", "No Bills", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					return;
				}
				// The customer id is needed because the customer and bill queries both filter on
				// CUSTID.
				string text2 = clscom.getvalue("SELECT CustId FROM Bill WHERE BillNo='" + SqlQuote(text) + "' AND FYearId='" + SqlQuote(FYearId) + "' AND Flag='A'");
				ShowBillPreview(text, text2, cbReportType.Text);
			}
			catch (Exception ex)
			{
				MessageBox.Show("Error generating preview: " + ex.Message, "Preview Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
		}

		/// <summary>
		/// Doubles each single quote so the value can sit inside a quoted SQL literal. For example,
		/// O'Neil becomes O''Neil. Null is returned unchanged.
		/// </summary>
		private static string SqlQuote(string value)
		{
			return value == null ? null : value.Replace("'", "''");
		}

		private void ShowBillPreview(string billNo, string custId, string reportFormat)
		{
			try
			{
				string yearId = SqlQuote(FYearId);
				string safeBillNo = SqlQuote(billNo);
				string safeCustId = SqlQuote(custId);
				// The shared query table is cleared first, so queries from an earlier preview are
				// not loaded again.
				objdal.dtTransactionForDataSet.Clear();
				// Fragment spliced into several queries that adds constant columns Relid = 1 and
				// BillFlag = 'ORIGINAL' to every row.
				string value = " 1 as Relid,'ORIGINAL' as BillFlag ";
				string key = "ProductLabelMaster";
				string value2 = "SELECT PId, lblProdName, lblStock, lblHsn, lblUom, lblGName, lblCName, lblIncludeGstPrice, lblGstRate, lblWithoutGstPrice, lblMinQtyLim, lblFormHeader, lblDisMin, lblDisMax, lblPriceMin, lblPriceMax, lblProductDesc, lblSearchBy, lblSearchProduct, lblBarcode, Field1Label as 'PlField1Label', Field2Label as 'PlField2Label', Field3Label as 'PlField3Label', Field4Label as 'PlField4Label', Field5Label as 'PlField5Label', Field6Label as 'PlField6Label', LId, Operator1, Operator2, CustomRoundOff, lblIncludedGstSalePrice, lblWithoutGstSalePrice, lblMRP, lblLocation," + value + " FROM ProductLabelMaster";
				// Each row pairs a table name with the query that fills it.
				objdal.dtTransactionForDataSet.Rows.Add(key, value2);
				key = "CompanyDtls";
				value2 = "SELECT *," + value + ",0 as CustTypeRate FROM CompanyDtls";
				objdal.dtTransactionForDataSet.Rows.Add(key, value2);
				key = "CustomerMasterLabel";
				value2 = "SELECT * FROM CustomerMasterLabel";
				objdal.dtTransactionForDataSet.Rows.Add(key, value2);
				key = "CustomerMaster";
				value2 = "SELECT *," + value + " FROM CustomerMaster cm INNER JOIN CustomerOpening co ON co.Custid=cm.Custid WHERE co.fYearId='" + yearId + "' AND cm.CUSTID='" + safeCustId + "'";
				objdal.dtTransactionForDataSet.Rows.Add(key, value2);
				key = "Bill";
				// Joins the bill header to its detail lines and aliases detail
				// Field1Value..Field6Value as PField1Value..PField6Value. The FULL OUTER JOIN
				// condition only tests BillConfigID, so every config row pairs with every bill
				// line. The bc.FYearID filter then keeps only this year's config rows.
				value2 = "SELECT *,0 AS valpen,'0' as OpeningBal,bd.Field1Value as PField1Value,bd.Field2Value as PField2Value,bd.Field3Value as PField3Value,bd.Field4Value as PField4Value,bd.Field5Value as PField5Value,bd.Field6Value as PField6Value," + value + ",0 AS OtherPlusTot FROM bill b INNER JOIN BillDtls bd ON bd.BillNo=b.BillNo FULL OUTER JOIN BillConfig bc ON bc.BillConfigID IS NOT NULL WHERE b.flag='A' AND bd.Flag='A' AND b.BillNo='" + safeBillNo + "' AND bd.fYearId='" + yearId + "' AND b.fYearId='" + yearId + "' AND b.CUSTID='" + safeCustId + "' AND bc.FYearID='" + yearId + "'";
				objdal.dtTransactionForDataSet.Rows.Add(key, value2);
				key = "BillConfig";
				value2 = "SELECT *," + value + " FROM BillConfig WHERE fYearId='" + yearId + "'";
				objdal.dtTransactionForDataSet.Rows.Add(key, value2);
				DataSet dataSet = objdal.GetDataSet(objdal.dtTransactionForDataSet);
				// A null file name means the format is not mapped, and a message is shown instead
				// of printing.
				string fileName = GetReportFileName(reportFormat);
				if (!string.IsNullOrEmpty(fileName))
				{
					objdal.Print(dataSet, fileName);
				}
				else
				{
					MessageBox.Show("Report format '" + reportFormat + "' is not mapped to a report file. Preview not available for this format.", "Format Not Supported", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show("Error showing preview: " + ex.Message, "Preview Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
		}

		/// <summary>
		/// Matches exact, case-sensitive display names. For example, "A5 VERTICAL" gives
		/// "BillA5Vertical.rpt", while "a5 vertical" or any unlisted name gives null.
		/// </summary>
		private string GetReportFileName(string format)
		{
			switch (format)
			{
			case "SIMPLE FORMAT":
				return "BillGenerateSimple.rpt";
			case "HORIZONTAL":
				return "BillHorizontalFormat.rpt";
			case "NORMAL VER":
				return "BillVerticalFormat.rpt";
			case "IMAGE 100%":
				return "BillHorizontalFormatImage100per.rpt";
			case "POLYMER FORMAT":
				return "BillGeneratePolymerFormat.rpt";
			case "POLYMER FORMAT2":
				return "BillGeneratePolymerFormatForJalribex.rpt";
			case "BATTERY BILL FORMAT":
				return "BillGenerateBattery.rpt";
			case "LAUNDRY FORMAT":
				return "BillGenerateLaundry.rpt";
			case "AGROSHOP BILL FORMAT":
				return "BillGenerateFurtilizer.rpt";
			case "STANDARD FORMAT FOR ZALRERIO":
				return "BillGenerateStandardForZalrerio.rpt";
			case "TRADERS FORMAT":
				return "BillGenerateStandardTraders.rpt";
			case "TRADERS FORMAT FOR DN":
				return "BillGenerateStandardTradersDN.rpt";
			case "TRANSPORT FORMAT":
				return "BillGenerateTransport.rpt";
			case "A5 HORIZONTAL":
				return "BillA5Horizontal.rpt";
			case "A5 VERTICAL":
				return "BillA5Vertical.rpt";
			default:
				return null;
			}
		}

		protected override void Dispose(bool disposing)
		{
			// Disposes the component container only on an explicit dispose, then lets the base
			// Form release its own resources.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
