/*
 * Drives the bill search and bill edit screens of this form. ExtraFieldVisibilty reads settings
 * from DataAccessLayer.DataAccessClass to set which grid columns can be edited or seen, to fill
 * labels and panels, and to build SQL fragments for up to six extra fields. Clicking a bill row
 * sets pnlName and calls pnlVisibility to switch to the edit panel. It then copies that row's
 * cells into the edit controls, sets PriceCalculation through GetCustTypeRate, loads the items
 * with fillGrid2, queries earlier dues and opening balances, and recomputes totals. btnBack_Click
 * undoes this: it empties the item grid and the extra fields, then returns to a refreshed search
 * list. pnlVisibility sizes and places the panels using the primary screen's working-area width.
 */
using System;
using System.Drawing;
using System.Linq;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Speech.Synthesis;
using System.Data;

namespace MelraRia
{
    public partial class BillEditMarble : Form 
    {        
        /// <summary>
        /// Applies the current settings to the edit screen and rebuilds ExtraField (a column-name
        /// list) and ExtraFieldValue (matching SQL literals), both with a leading comma.
        /// ExtraFieldValue holds the txtFieldValueN texts as they are at the moment of the call, so
        /// it must be called again after those boxes change if the new values are to be saved. For
        /// example, label "Size" with value 5'x3 adds ,'Size','5''x3'.
        /// </summary>
        public void ExtraFieldVisibilty()
        {
            // Exactly one discount column is editable. The exact value "ProductWiseDisPer" locks
            // the amount column, and any other value, including empty, locks the percentage
            // column.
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

            // ItemDescr is a select-list fragment with its own leading comma, so it can be
            // appended after another column or left empty. Only the exact text "True" turns it on.
            if (DataAccessLayer.DataAccessClass.ShowItemDesc == "True")
            {
                ItemDescr = ",ItemDesc ";
            }
            else
            {
                ItemDescr = "";
            }

            // An empty BillFormat setting falls back to "SIMPLE FORMAT" in the report-type box.
            if (DataAccessLayer.DataAccessClass.BillFormat != string.Empty)
            {
                cbReportType.Text = DataAccessLayer.DataAccessClass.BillFormat;
            }
            else
            {
                cbReportType.Text = "SIMPLE FORMAT";
            }

            // These blocks only hide columns and never show them. A setting other than the exact
            // text "False" or "BillWise" leaves the columns as the designer set them.
            if (DataAccessLayer.DataAccessClass.ShowDiscount == "False")
            {

                string[] columnsToHide = { "CellDisPercent", "Discount", "Taxableamt", "Total" };
                objdal.GridColumnVisibleFalse(dataGridViewBillGeneration, columnsToHide);

                lblDisTotProductWise.Visible = false;
            }
            // Bill-wise GST hides the per-line tax columns and shows the bill-level GST panel and
            // SGST label in their place.
            if (DataAccessLayer.DataAccessClass.GstCalculation == "BillWise")
            {
                string[] columnsToHide = { "Taxableamt", "GSTrate", "GSTamt" };
                objdal.GridColumnVisibleFalse(dataGridViewBillGeneration, columnsToHide);

                pnlGst.Visible = true;
                lblTotalSgst.Visible = true;
            }
            // The per-line inclusive/exclusive GST column is hidden only when the setting is
            // exactly "False".
            if (DataAccessLayer.DataAccessClass.ProductWiseInclusiveandExclusiveGstCalculation == "False")
            {
                string[] columnsToHide = { "GSTCal" };
                objdal.GridColumnVisibleFalse(dataGridViewBillGeneration, columnsToHide);

            }


            // Both strings are reset on each call, so calling it again does not add the same
            // fields twice.
            ExtraField = "";
            ExtraFieldValue = "";
            if (DataAccessLayer.DataAccessClass.Field1LabelValue != string.Empty)
            {
                lblField1Label.Text = DataAccessLayer.DataAccessClass.Field1LabelValue;
                pnlField1.Visible = true;

                ExtraField = ",Field1Label,Field1Value";
                // Doubling single quotes keeps a quote in a label or value from ending the SQL
                // string literal early.
                ExtraFieldValue = ",'" + DataAccessLayer.DataAccessClass.Field1LabelValue.Replace("'", "''") + "','" + txtFieldValue1.Text.Replace("'", "''") + "'";


            }
            else
            {
                pnlField1.Visible = false;
            }

            if (DataAccessLayer.DataAccessClass.Field2LabelValue != string.Empty)
            {
                lblField2Label.Text = DataAccessLayer.DataAccessClass.Field2LabelValue;
                pnlField2.Visible = true;

                // Fields 2 to 6 append to whatever the earlier blocks built, so the column order
                // matches Field1..Field6 and the names stay paired with their values.
                ExtraField += ",Field2Label,Field2Value";
                ExtraFieldValue = ExtraFieldValue + ",'" + DataAccessLayer.DataAccessClass.Field2LabelValue.Replace("'", "''") + "','" + txtFieldValue2.Text.Replace("'", "''") + "'";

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
                ExtraFieldValue = ExtraFieldValue + ",'" + DataAccessLayer.DataAccessClass.Field3LabelValue.Replace("'", "''") + "','" + txtFieldValue3.Text.Replace("'", "''") + "'";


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
                ExtraFieldValue = ExtraFieldValue + ",'" + DataAccessLayer.DataAccessClass.Field4LabelValue.Replace("'", "''") + "','" + txtFieldValue4.Text.Replace("'", "''") + "'";

            }
            else
            {
                pnlField4.Visible = false;
            }

            if (DataAccessLayer.DataAccessClass.Field5LabelValue != string.Empty)
            {
                lblField5Label.Text = DataAccessLayer.DataAccessClass.Field5LabelValue;
                pnlField5.Visible = true;

                // Field5 is added to the save fragments only when it holds a real choice, not
                // empty text and not the "--Select--" placeholder. Its panel still shows either
                // way. Fields 1 to 4 and 6 are added whenever their label is set, even with an
                // empty value, which gives ''.
                if (txtFieldValue5.Text != "--Select--" && txtFieldValue5.Text != string.Empty)
                {
                    ExtraField += ",Field5Label,Field5Value";
                    ExtraFieldValue = ExtraFieldValue + ",'" + DataAccessLayer.DataAccessClass.Field5LabelValue.Replace("'", "''") + "','" + txtFieldValue5.Text.Replace("'", "''") + "'";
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
                ExtraFieldValue = ExtraFieldValue + ",'" + DataAccessLayer.DataAccessClass.Field6LabelValue.Replace("'", "''") + "','" + txtFieldValue6.Text.Replace("'", "''") + "'";

            }
            else
            {
                pnlField6.Visible = false;
            }
            // The calculation-field panel appears only when its label setting is neither null nor
            // empty.
            if(!string.IsNullOrEmpty(DataAccessLayer.DataAccessClass.CalculationFieldLabel))
            {
                pnlCalField.Visible = true;
                lblCalculationField.Text = DataAccessLayer.DataAccessClass.CalculationFieldLabel;
            }
            else 
            {
                pnlCalField.Visible = false;
            }
            // With no configured label, lblOtherCharges keeps the text it already has.
            if (!string.IsNullOrEmpty(DataAccessLayer.DataAccessClass.OtherChargesLabel))
            {
                lblOtherCharges.Text = DataAccessLayer.DataAccessClass.OtherChargesLabel;
            }
        }

        /// <summary>
        /// Empties the six extra-field boxes and payment terms. It runs before a bill is loaded and
        /// when leaving the editor, so one bill's values never carry over into the next.
        /// </summary>
        private void clearFormFields()
        {
            // To Reset Field Values
            txtFieldValue1.Text = string.Empty;
            txtFieldValue2.Text = string.Empty;
            txtFieldValue3.Text = string.Empty;
            txtFieldValue4.Text = string.Empty;
            txtFieldValue5.Text = string.Empty;
            txtFieldValue6.Text = string.Empty;
            txtPaymentTerms.Text = string.Empty;
        }

        /// <summary>
        /// Reloads the bill list through fillGrid using the current search inputs.
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            fillGrid();
        }

        /// <summary>
        /// A bound item grid is unbound, and an unbound one has its rows cleared. The two cases are
        /// split because DataGridView does not allow Rows.Clear while a DataSource is set.
        /// </summary>
        private void btnBack_Click(object sender, EventArgs e)
        {
            if (dataGridViewBillGeneration.DataSource != null)
                dataGridViewBillGeneration.DataSource = null;
            else
                dataGridViewBillGeneration.Rows.Clear();

            // pnlName must be set before pnlVisibility, which reads it to decide which panel to
            // show.
            pnlName = "BillSearch";
            pnlVisibility();
            // Resets the bill number and both paid boxes to "0" so no edit state from the closed
            // bill remains.
            billNo = "";
            txtPaidamt.Text = "0";
            txtPrePaidAmt.Text = "0";
            clearFormFields();
            // PerformClick runs btnSearch_Click and so fillGrid, so the list shows any changes
            // made during the edit.
            btnSearch.PerformClick();
        }
        /// <summary>
        /// Builds a SQL expression for the unit price, stores it in PriceCalculation and returns
        /// it. Only the first active 'CUSTOMER RATE' row for this customer type and FYearId is
        /// used. The base column is SalePrice when CalculationBySalePrice is "True", else
        /// PricePerUnit. For example, RateType "INCREMENT IN %" with Rate 10 gives SalePrice
        /// +(SalePrice*10/100), which turns 200 into 220.
        /// </summary>
        private string GetCustTypeRate(string CustType)
        {
            // A null customer type is searched as an empty string. The N prefix keeps Unicode type
            // names intact.
            str = "Select * from CustomerTypeRate where CustType=N'" + (CustType ?? "").Replace("'", "''") + "' and FyearID='" + FYearId + "' AND flag='A' and Type='CUSTOMER RATE'";
            dt = objdal.GetDataTable(str);
            if (dt.Rows.Count > 0)
            {
                string Rate = dt.Rows[0]["Rate"].ToString();
                // Rate is compared as text, so only the exact string "0" counts as no adjustment.
                if (Rate == "0")
                { // No rate exists, use default calculation

                    if (DataAccessLayer.DataAccessClass.CalculationBySalePrice == "True")
                        PriceCalculation = " SalePrice ";
                    else
                        PriceCalculation = " PricePerUnit ";
                }
                else
                { // Calculate based on rate type
                    // RateType must match one of the four texts exactly, including the double
                    // space in "INCREMENT IN  AMOUNT". In this branch a type that matches none
                    // leaves PriceCalculation as it was before the call.
                    if (DataAccessLayer.DataAccessClass.CalculationBySalePrice == "True")
                    {
                        if (dt.Rows[0]["RateType"].ToString() == "INCREMENT IN %")
                            PriceCalculation = " SalePrice +(SalePrice*" + Rate + "/100)  ";
                        else if (dt.Rows[0]["RateType"].ToString() == "INCREMENT IN  AMOUNT")
                            PriceCalculation = " SalePrice + " + Rate + "  ";
                        else if (dt.Rows[0]["RateType"].ToString() == "DECREMENT IN %")
                            PriceCalculation = " SalePrice -(SalePrice*" + Rate + "/100) ";
                        else if (dt.Rows[0]["RateType"].ToString() == "DECREMENT IN AMOUNT")
                            PriceCalculation = " SalePrice - " + Rate + " ";
                    }
                    else
                    {
                        // Setting the plain column first means a RateType that matches none of the
                        // four texts gives unadjusted PricePerUnit.
                        PriceCalculation = " PricePerUnit ";
                        if (dt.Rows[0]["RateType"].ToString() == "INCREMENT IN %")
                            PriceCalculation = " PricePerUnit +(PricePerUnit*" + Rate + "/100)  ";
                        else if (dt.Rows[0]["RateType"].ToString() == "INCREMENT IN  AMOUNT")
                            PriceCalculation = " PricePerUnit + " + Rate + "  ";
                        else if (dt.Rows[0]["RateType"].ToString() == "DECREMENT IN %")
                            PriceCalculation = " PricePerUnit -(PricePerUnit*" + Rate + "/100) ";
                        else if (dt.Rows[0]["RateType"].ToString() == "DECREMENT IN AMOUNT")
                            PriceCalculation = " PricePerUnit - " + Rate + " ";
                    }
                }
            }
            else
            { // No customer type rate found, use default calculation
                // With no rate row for the type, the price is the plain base column chosen by the
                // same setting.
                if (DataAccessLayer.DataAccessClass.CalculationBySalePrice == "True")
                    PriceCalculation = " SalePrice ";
                else
                    PriceCalculation = " PricePerUnit ";
            }
            return PriceCalculation;
        }
        /// <summary>
        /// Remembers where these panels first sat. Null means the positions have not been captured
        /// yet. They are captured on the first bill opened and then used as the reset point for
        /// every later bill.
        /// </summary>
        private Point? pnlFinalAmtHome, pnlRounOffHome, pnlGstHome;

        /// <summary>
        /// Opens the clicked bill for editing. Clicks on the header row (index -1) are ignored. The
        /// steps run in order: switch panels, copy the row's values, resolve the GST mode, load the
        /// items, query dues and opening balances, lay out the total panels, then sum the grid.
        /// </summary>
        private void dataGridViewBillDetails_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.RowIndex == -1)
                    return;
                clearFormFields();
                CustId = "";
                pnlName = "BillEdit";
                pnlVisibility();
                // Cells read with .Value.ToString() need a non-null value. The later cells use
                // Convert.ToString, which gives empty text for null.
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

                CustId = dataGridViewBillDetails.Rows[e.RowIndex].Cells["Custid"].Value.ToString();


                // Keeps the stored final amount as a number alongside the label text.
                finalbillAmt = Convert.ToDouble(dataGridViewBillDetails.Rows[e.RowIndex].Cells["FINAL_BILLAMT"].Value);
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
                PriceCalculation = GetCustTypeRate(Convert.ToString(dataGridViewBillDetails.Rows[e.RowIndex].Cells["CustType"].Value));
                txtCalculationField.Text = Convert.ToString(dataGridViewBillDetails.Rows[e.RowIndex].Cells["CalculationFieldValue"].Value);
                txtDestination.Text = Convert.ToString(dataGridViewBillDetails.Rows[e.RowIndex].Cells["Destination"].Value);                
                cbBillGstPer.Text = Convert.ToString(dataGridViewBillDetails.Rows[e.RowIndex].Cells["TotalBillGstSlab"].Value);
                txtBillGstAmt.Text = Convert.ToString(dataGridViewBillDetails.Rows[e.RowIndex].Cells["TotalBillGstAmt"].Value);
                cbBillType.Text = Convert.ToString(dataGridViewBillDetails.Rows[e.RowIndex].Cells["PaymentMode"].Value);
                // Billdate is kept as text because the earlier-dues query below parses it in
                // day/month/year form (SQL style 103).
                Billdate = Convert.ToString(dataGridViewBillDetails.Rows[e.RowIndex].Cells["DATE"].Value);
                dtpBilldate.Text = Billdate;
                // VehicleName fills txtDestination only when the bill has no stored Destination.
                if (string.IsNullOrEmpty(txtDestination.Text))
                    txtDestination.Text = Convert.ToString(dataGridViewBillDetails.Rows[e.RowIndex].Cells["VehicleName"].Value);
                // For cheque or bank bills, the saved Subid selects the account in ddlan. An empty
                // Subid leaves the current selection unchanged.
                if(cbBillType.Text== "CHEQUE" || cbBillType.Text == "BANK")
                {
                    string subid = Convert.ToString(dataGridViewBillDetails.Rows[e.RowIndex].Cells["Subid"].Value);
                    if (!string.IsNullOrEmpty(subid))
                    {
                        ddlan.SelectedValue = subid;
                    }
                }


                // When the bill's saved GST mode differs from the current setting, the user is
                // asked. Only Yes takes the setting's mode, while No and Cancel both keep the
                // bill's own mode. For example, a bill saved as "ExcludedGst" under a different
                // setting stays "ExcludedGst" unless Yes is pressed.
                if (DataAccessLayer.DataAccessClass.ItemPriceGstCalculation != ItemRateGstCalculation)
                {

                    if (MessageBox.Show("Are you sure you want to convert " + ItemRateGstCalculation + " Bill into " + DataAccessLayer.DataAccessClass.ItemPriceGstCalculation + " ?\nPress Yes to Convert\nPress No to Return.\nPress Cancel to Return.", "Save And Print Bill?", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1).ToString() == "Yes")
                    {
                        ItemRateGstCalculation = DataAccessLayer.DataAccessClass.ItemPriceGstCalculation;
                    }
                }

                // This default runs after the prompt. A bill with no saved mode is first offered
                // the setting's mode, and falls back to "ExcludedGst" only if that is declined and
                // the text is still empty.
                if (ItemRateGstCalculation == string.Empty)
                {
                    ItemRateGstCalculation = "ExcludedGst";
                }

                // Missing bill-level discount values are shown as "0", so these boxes never hold
                // empty text.
                string DisPer = Convert.ToString(dataGridViewBillDetails.Rows[e.RowIndex].Cells["Dis Per"].Value);
                if (DisPer == string.Empty || DisPer == null)
                    txtDisPercent.Text = "0";
                else
                    txtDisPercent.Text = DisPer;

                string DisAmt = Convert.ToString(dataGridViewBillDetails.Rows[e.RowIndex].Cells["Dis Amt"].Value);
                if (DisAmt == string.Empty || DisAmt == null)
                    txtDisAmtBillWise.Text = "0";
                else
                    txtDisAmtBillWise.Text = DisAmt;


                // BillId is read before the dues query so that query can leave this bill out of
                // the earlier-dues total.
                BillId = dataGridViewBillDetails.Rows[e.RowIndex].Cells["billid"].Value.ToString();
                // Loads this bill's item lines into the item grid by bill number.
                fillGrid2(billNo);

                // Adds up billDue of this customer's other active bills in the same financial year
                // dated before this bill. The date text is parsed as dd/mm/yyyy and converted to
                // style 121 text (yyyy-mm-dd hh:mi:ss.mmm) for the comparison. ISNULL makes the
                // sum 0 when no row matches, and the check below also turns an empty result into
                // "0".
                txtPreBillPendingAmt.Text = objCU.getvalue("SELECT ISNULL( SUM(billDue),0) FROM bill WHERE custid='" + CustId.Replace("'", "''") + "' AND billDue>0 AND flag='A'  AND FYearId='" + FYearId + "' and billdate < CONVERT(CHAR(23),CONVERT(DATETIME,'" + Billdate.Replace("'", "''") + "',103),121) AND billid!='" + BillId.Replace("'", "''") + "'");
                if (txtPreBillPendingAmt.Text == "")
                {
                    txtPreBillPendingAmt.Text = "0";
                }

                // Moving the bill to another customer is offered only when nothing has been paid.
                // Non-numeric paid text would throw here and reach the catch below.
                if (Convert.ToDouble(txtPrePaidAmt.Text) == 0)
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

                DataTable dt = new DataTable();
                // Loads this customer's opening balance and advance for the current financial
                // year, or "0" for both when no row exists.
                dt = objdal.GetDataTable("SELECT * FROM  CustomerOpening WHERE CustId='" + CustId.Replace("'", "''") + "' AND FYearId='" + FYearId + "'");
                if (dt.Rows.Count > 0)
                {
                    txtAdvance.Text = dt.Rows[0]["Advance"].ToString();
                    txtOpeningBal.Text = dt.Rows[0]["OpeningBal"].ToString();
                }
                else
                {
                    txtOpeningBal.Text = "0";
                    txtAdvance.Text = "0";
                }
                // The zero defaults above keep Advance parseable when the customer has no opening
                // row, before txtPaidAmt_KeyPressOrLeave runs.
                Advance = Convert.ToDouble(txtAdvance.Text);
                txtPaidAmt_KeyPressOrLeave();

                // Both branches disable the two discount boxes. The setting decides only whether
                // the panel is shown.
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

                // Moves the panels below a hidden discount panel up by one slot each. Each line
                // reads the location before the previous line overwrites it, so the order of these
                // steps must be kept. The panels start again from their first-seen positions each
                // time a bill is opened.
                if (pnlFinalAmtHome == null)
                {
                    pnlFinalAmtHome = pnlFinalAmt.Location;
                    pnlRounOffHome = pnlRounOff.Location;
                    pnlGstHome = pnlGst.Location;
                }
                // Resetting to the home positions first stops the panels from moving up again each
                // time another bill is opened.
                pnlFinalAmt.Location = pnlFinalAmtHome.Value;
                pnlRounOff.Location = pnlRounOffHome.Value;
                pnlGst.Location = pnlGstHome.Value;
                if (pnlDiscount.Visible == false)
                {
                    // With discount hidden, FinalAmt takes RoundOff's slot, RoundOff takes Gst's,
                    // and Gst takes Discount's.
                    pnlFinalAmt.Location = pnlRounOff.Location;
                    pnlRounOff.Location = pnlGst.Location;
                    pnlGst.Location = pnlDiscount.Location;
                }
                // If GST is hidden as well, two more moves follow. With both hidden, FinalAmt ends
                // in Gst's original slot and RoundOff in Discount's original slot.
                if (pnlGst.Visible == false)
                {
                    pnlFinalAmt.Location = pnlRounOff.Location;
                    pnlRounOff.Location = pnlGst.Location;
                }

                // Totals are summed only after the items are loaded and the panels are placed.
                sumOfGridColumn();




            }
            catch (Exception ex)
            {
                // A failure at any step is logged through SendExcepToDB and shown to the user.
                // Controls filled before the failure keep their new values, so the screen can show
                // a partly loaded bill.
                DataAccessLayer.DataAccessClass.SendExcepToDB(ex);
                MessageBox.Show(ex.Message);
            }

        }

        /// <summary>
        /// Enter moves focus on to the next control, as Tab would, and then runs the search.
        /// </summary>
        private void txtSearchParam_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                SendKeys.Send("{TAB}");               
                fillGrid();
            }
        }

        /// <summary>
        /// Shows one of two panels based on pnlName, with fixed pixel sizes chosen by the primary
        /// screen's working-area width. Widths of 1100 or less get the compact layout and anything
        /// wider gets the large one. Any other pnlName value changes nothing except screenWidth.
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

                    // The search layout places the bill list just under the search controls and
                    // disables Cancel and Print, since no bill is open yet.
                    dataGridViewBillDetails.Location = new Point(0, 55);
                    dataGridViewBillDetails.Size = new Size(956, 500);
                    pnlBillSearch.Size = new Size(956, 561);

                    panel2.Visible = false;
                    btnCancel.Enabled = false;
                    btnPrint.Visible = false;


                }
                else if (pnlName == "BillEdit")
                {
                    pnlBillSearch.Visible = false;
                    pnlBillEdit.Visible = true;

                    pnlBillEdit.Location = new Point(20, 33);
                    pnlBillEdit.Size = new Size(973, 700);

                    // The bill list is resized even in edit mode, where its search panel is
                    // hidden.
                    dataGridViewBillDetails.Size = new Size(956, 282);

                    dataGridViewBillGeneration.Size = new Size(956, 300);
                    panel2.Location = new Point(27, 402);
                    panel2.Visible = true;
                    btnCancel.Enabled = true;
                }


            }

            else
            {
                if (pnlName == "BillSearch")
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

                    // The wide edit layout uses the same steps as the compact one, with a larger
                    // offset and larger grid sizes.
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
    }

}
