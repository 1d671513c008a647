/*
 * Handles the billing form's events. It resets the form for a new bill, deletes and inspects item
 * grid rows, responds to customer and report-format changes, converts between discount percent and
 * discount amount, and sends copies to print. Many handlers wrap their work in try/catch, either
 * showing the message or dropping the error, and leave totals to cal() and sumOfGridColumn().
 * Shared state lives in form fields such as str, disAmt, BillFlag, BillPrintFlag, VoucherFlag and
 * PriceCalculation, and in settings read from DataAccessClass (BillType, BillFormat, BillDiscount,
 * TempletType, CalculationBySalePrice). The print buttons set BillPrintFlag and BillFlag just
 * before calling PrintShowBill, and clearField puts the report format back to the configured one
 * each time.
 */
using System;
using System.Linq;
using System.Linq.Expressions;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using DataAccessLayer;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using System.Data.OleDb;
using System.Net.NetworkInformation;

namespace MelraRia
{
    public partial class Bill : Form
    {
        /// <summary>
        /// Puts the form back to a blank bill: it empties the item, voucher and service grids,
        /// zeroes the charge, advance and GST boxes, resets the flags, and reapplies the configured
        /// bill type and report format. Any exception stops the reset where it happened and shows
        /// only its message, so the fields after that point keep their old values.
        /// </summary>
        private void clearField()
        {
            try
            {
                dataGridViewBillGeneration.Rows.Clear();
                // Selecting the first customer entry can raise cbCustName_SelectedIndexChanged.
                // That handler loads the customer's details and, for customer-wise templates, may
                // refill the grid that was just cleared.
                cbCustName.SelectedIndex = 0;

                txtBankname.Text = string.Empty;
                txtcheque.Text = string.Empty;
                txtOtherCharges.Text = "0";
                txtCalculationField.Text = "0";
                txtAdvance.Text = "0";
                
                txtPaidamt.Text = string.Empty;
                // The next date is moved back to today only when it is now or later; a past date
                // is kept. Text that is not a date throws here, and the catch ends the reset.
                if (System.DateTime.Now <= Convert.ToDateTime(txtNextDt.Text))
                {
                    txtNextDt.Text = Convert.ToString(DateTime.Today);
                }
                lblPendingAmt.Text = string.Empty;
                txtDisAmt.Text = string.Empty;
                txtDisPercent.Text = string.Empty;

                // An unset default bill type falls back to CASH. Setting Text may raise
                // cbBillType_SelectedIndexChanged, which reruns the bill-type visibility and the
                // totals.
                if (DataAccessClass.BillType == string.Empty)
                    cbBillType.Text = "CASH";
                else
                    cbBillType.Text = DataAccessClass.BillType;

                txtOtherPlusTot.Text = string.Empty;
                lblFinalamt.Text = string.Empty;

                txtRoundOff.Text = string.Empty;
                txtSubTotal.Text = string.Empty;
                lblTotalSgst.Text = string.Empty;
                lblTotQty.Text = string.Empty;
                lblTotalTaxableAmt.Text = string.Empty;

                MaxBillid();
                // A fresh bill offers only Generate; Print stays hidden.
                btnGenerateBill.Visible = true;
                btnPrint.Visible = false;
                txtPaymentTerms.Text = string.Empty;
                txtOrderNo.Text = string.Empty;
                txtDispatchThrough.Text = string.Empty;
                txtDestination.Text = string.Empty;
                txtContactNo.Text = string.Empty;

                // The transport panel is shown here only when the configured format is exactly
                // TRANSPORT FORMAT. visibilityBillFormat, called at the end of this method, sets
                // the panel again from the combo.
                if (DataAccessClass.BillFormat == "TRANSPORT FORMAT")
                    pnlTransport.Visible = true;
                else
                    pnlTransport.Visible = false;
                // ReportType loads the combo from settings before visibilityBillFormat runs below,
                // so the field layout follows the configured format.
                ReportType();

                dgvVoucherDtls.Rows.Clear();
                VoucherList = "";

                txtVoucherNo.Text = string.Empty;
                txtFieldValue1.Text = string.Empty;
                txtFieldValue3.Text = string.Empty;
                txtFieldValue2.Text = string.Empty;
                txtFieldValue4.Text = string.Empty;
                cbFieldValue5.SelectedIndex = 0;
                txtFieldValue6.Text = string.Empty;
                txtVehiclName.Text = string.Empty;

                dgvServiceName.Rows.Clear();
                lblTotalServiceAmt.Text = "0";

                // These flags are kept as the strings "True" and "False", like BillPrintFlag and
                // the settings values used in this form.
                VoucherFlag = "False";
                DeliveryNoteFlag = "False";

                lblItemLocation.Text = "ITEM LOCATION";
                pnlLocation.Visible = false;

                txtVoucherPrePaidAmt.Text = "0";

                // The customer list is rebound after the selection was reset above.
                bindCustName();

                txtAddress.Text = string.Empty;
                txtGstin.Text = string.Empty;

                cbBillGstPer.Text = "0";
                txtBillGstAmt.Text = "0";

                // The price column fragment is reset with surrounding spaces. This matches the
                // spaced fragments that GetTemplateCustWise splices into its SQL text.
                PriceCalculation = " PricePerUnit ";
                visibilityBillFormat();
                
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Starts a new bill. It clears the form, then hides the duplicate, triplicate,
        /// transporter, record and WhatsApp buttons and the voucher panel, and shows the generate
        /// and save-only buttons.
        /// </summary>
        private void btnNewBill_Click(object sender, EventArgs e)
        {
            try
            {
                clearField();
                btnDuplicate.Visible = false;
                btnWhatsapp.Visible = false;
                btnRecord.Visible = false;
                btnTransporter.Visible = false;
                btnTriplicate.Visible = false;
                btnGenerateBill.Visible = true;
                btnSaveOnly.Visible = true;
                pnlVoucherDtls.Visible = false;

                // The report type combo is enabled again and the field 6 autocomplete is reloaded.
                cbReportType.Enabled = true;
                AutoCompleteField6Value();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// Handles clicks in the item grid. A click on the BtnImage column asks before deleting the
        /// current row. A click in column 0 of a row that has an item name looks the item up in
        /// productdtls and shows its prices and stock in a message box. Header clicks (row -1) are
        /// ignored, and any error is dropped silently.
        /// </summary>
        private void dataGridViewBillGeneration_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.RowIndex == -1)
                    return;
                int index = dataGridViewBillGeneration.CurrentCell.RowIndex;
                DataGridViewCell mycell = dataGridViewBillGeneration[e.ColumnIndex, e.RowIndex];
                if (index > -1)
                {
                    if (mycell.OwningColumn.Name == "BtnImage")
                    {
                        // Button2 (No) is the default, so pressing Enter does not delete the row.
                        if (MessageBox.Show("Are you sure you want to delete?", "Close", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button2).ToString() == "Yes")
                        {
                            // Removes the row that holds the current cell, which for a cell click
                            // is the clicked row.
                            dataGridViewBillGeneration.Rows.RemoveAt(index);
                            dataGridViewBillGeneration.Refresh();
                        }
                    }
                    DataGridViewRow dgvVoucherClick = dataGridViewBillGeneration.Rows[e.RowIndex];
                    if (e.RowIndex >= 0)
                    {
                        string srno = Convert.ToString(dgvVoucherClick.Cells["SrNo"].Value);
                        if (srno != string.Empty)
                        {
                            Int32 sr = Convert.ToInt32(srno);
                        }

                        // Details are shown only for the first column and only when the row has an
                        // item name. Apostrophes in the name are doubled so they stay inside the
                        // SQL string literal.
                        if (e.ColumnIndex == 0 && Convert.ToString(dgvVoucherClick.Cells["ItemName"].Value) != string.Empty)
                        {
                            str = "SELECT * FROM productdtls WHERE itemname=N'" + dgvVoucherClick.Cells["ItemName"].Value?.ToString()?.Replace("'", "''") + "' and flag='A'";

                            DataTable dtrate = objdal.GetDataTable(str);
                            // Only the first matching product row is shown; when there is no
                            // match, nothing is shown.
                            if (dtrate.Rows.Count > 0)
                            {
                                string lpPrice = "";
                                // The traders format adds the last purchase price, batch, dates
                                // and customer type rates to the message.
                                if (cbReportType.Text == "TRADERS FORMAT")
                                {
                                    if (!string.IsNullOrEmpty(Field2Label))
                                    {
                                        // The last purchase price is the PricePerUnit of the
                                        // purchase line with the highest PPDID for this item. It
                                        // is looked up only when Field2Label is set, and shows as
                                        // 0 when nothing comes back.
                                        str = " SELECT PricePerUnit FROM PurchaseProductDtls WHERE Flag='A' AND PPDID=( SELECT MAX(PPDID) FROM PurchaseProductDtls WHERE Itemname=N'" + dgvVoucherClick.Cells["ItemName"].Value?.ToString()?.Replace("'", "''") + "')";
                                        lpPrice = objCU.getvalue(str);
                                        if (string.IsNullOrEmpty(lpPrice))
                                        {
                                            lpPrice = "0";
                                        }
                                    }

                                    // Each customer rate row is built as type, rate type and rate
                                    // joined by spaces.
                                    str = "select CustType +'   '+ratetype  +'    '+ convert(NVARCHAR(250),RATE) as custtype from CustomerTypeRate  where flag='A' and Type='CUSTOMER RATE'";
                                    DataTable dtrateType = new DataTable();
                                    dtrateType = objdal.GetDataTable(str);
                                    // At most the first two rate rows are shown, the second on an
                                    // indented new line. With no rows, CustomerType keeps its
                                    // earlier value.
                                    if (dtrateType.Rows.Count > 0)
                                    {
                                        CustomerType = Convert.ToString(dtrateType.Rows[0]["custtype"]);
                                        if (dtrateType.Rows.Count > 1)
                                            CustomerType += "\n                     " + Convert.ToString(dtrateType.Rows[1]["custtype"]);
                                    }
                                    string batchno = "", mfddt = "", expiry = "";
                                    // Field3Label, Field4Label and Field5Label are used as grid
                                    // column names for batch, manufacture date and expiry. If any
                                    // of those columns is missing, the lookup throws, the catch
                                    // drops the error, and no message appears.
                                    batchno = Convert.ToString(dgvVoucherClick.Cells[Field3Label].Value);
                                    mfddt = Convert.ToString(dgvVoucherClick.Cells[Field4Label].Value);
                                    expiry = Convert.ToString(dgvVoucherClick.Cells[Field5Label].Value);

                                    // Convert.ToString turns a DBNull MRP, price or stock into
                                    // empty text, so a missing value prints blank.
                                    MessageBox.Show("ItemName : " + dtrate.Rows[0]["ItemName"]?.ToString()
                                        + "\nMRP : " + Convert.ToString(dtrate.Rows[0]["MRP"])
                                        + "\nPurchase Price : " + dtrate.Rows[0]["PricePerUnit"]?.ToString()
                                        + "\nSP : " + Convert.ToString(dtrate.Rows[0]["SalePrice"])
                                        + "\nStock : " + Convert.ToString(dtrate.Rows[0]["Stock"])
                                        + "\nLP Price :" + lpPrice
                                        + "\nBatchNo :" + batchno
                                        + "\nMFD:" + mfddt
                                        + "\nExpiry :" + expiry
                                        + "\n\nCust_Type : " + CustomerType
                                        , "Item Details");
                                }
                                else
                                    MessageBox.Show("ItemName : " + dtrate.Rows[0]["ItemName"]?.ToString()
                                            + "\nMRP : " + Convert.ToString(dtrate.Rows[0]["MRP"])
                                            + "\nPurchase Price : " + dtrate.Rows[0]["PricePerUnit"]?.ToString()
                                            + "\nSP : " + Convert.ToString(dtrate.Rows[0]["SalePrice"])
                                            + "\nStock : " + Convert.ToString(dtrate.Rows[0]["Stock"])
                                            , "Item Details");
                            }
                        }
                    }

                }

            }
            catch (Exception ex)
            { }
        }


        /// <summary>
        /// A bill type change reruns the bill-type visibility first and then recomputes the grid
        /// totals.
        /// </summary>
        private void cbBillType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                visibilityBillType();
                sumOfGridColumn();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }

        }

        private void txtRoundOff_TextChanged(object sender, EventArgs e)
        {

        }


        /// <summary>
        /// Opens the customer master as a child of this form's MDI parent and hides this form
        /// instead of closing it, so the bill in progress stays in memory. Bill.formflag is set
        /// through the type, as a static member, and flag is set on this instance, both before the
        /// new form opens.
        /// </summary>
        private void btnNewCust_Click(object sender, EventArgs e)
        {
            try
            {
                Bill.formflag = "Bill";
                CustomerMasterMarathi cust = new CustomerMasterMarathi();
                flag = "1";
                cust.MdiParent = this.ParentForm;
                cust.Show();
                this.Hide();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// On a customer change, this loads the details, then the customer type rates, then the
        /// customer-wise template, which reads CustId as the two calls before it leave it. Errors
        /// are dropped silently.
        /// </summary>
        private void cbCustName_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                getCustDtls();
                CustTypeRate();
                GetTemplateCustWise();
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// When templates are customer-wise and a customer is set, this replaces the grid with the
        /// active products listed in that customer's ProductTemplate rows. Each product is added
        /// through AddItemsInGridOnBarTextChange, with cal() run after each one.
        /// </summary>
        private void GetTemplateCustWise()
        {
            if (DataAccessClass.TempletType == "CUSTOMER WISE" && CustId != string.Empty)
            {
                dataGridViewBillGeneration.Rows.Clear();
                string calBySalePrice = "";
                // The CalculationBySalePrice setting picks which price column is read. Either way
                // it comes back under the PricePerUnit alias, so the grid sees one column name.
                if (DataAccessClass.CalculationBySalePrice == "True")
                {
                    calBySalePrice = " SalePrice ";
                }
                else
                {
                    calBySalePrice = " PricePerUnit ";
                }
                string pidCollection="";

                str = "SELECT PidCollection FROM ProductTemplate WHERE CustId='" + (CustId ?? "").Replace("'", "''") + "'";
                DataTable dt= objdal.GetDataTable(str);
                // Id lists from all template rows are joined with commas. For example, rows "3,5"
                // and "7" give ",3,5,7", and dropping the first character leaves "3,5,7".
                foreach (DataRow dr in dt.Rows)
                {
                    pidCollection = pidCollection + "," + Convert.ToString(dr["PidCollection"]);
                }
                // With no rows there is no leading comma to drop, so Substring runs only on a
                // non-empty list.
                if (!string.IsNullOrEmpty(pidCollection)) 
                { 
                   pidCollection=pidCollection.Substring(1);
                }
                dt.Clear();

                string query;
                // The id list goes straight into the IN clause, so each PidCollection value must
                // be a comma list of numeric ids.
                query = "select * from ProductDtls  where Id in (" + pidCollection + ") and flag='A'";
                dt = objdal.GetDataTable(query);

                // Each product is queried again by Id, with the column aliases the grid adder
                // reads.
                foreach (DataRow dr in dt.Rows)
                {
                    query = "select Itemname "+ ItemDescr + ", HSN as HSNcode, " +
                calBySalePrice + " as PricePerUnit, Stock as Stock, UOM as UOM,GST as GSTrate,MinQty,ISNULL(MinDiscount,0)as MinDiscount,ISNULL(MaxDiscount,0)as MaxDiscount,ISNULL(MinPrice,0)as MinPrice,ISNULL(MaxPrice,0) as MaxPrice,Isnull(MRP,0) As MRP,RmId from ProductDtls  where Id =" + Convert.ToString(dr["Id"]) + " and flag='A'";
                    AddItemsInGridOnBarTextChange(query, true,false);
                    cal();
                }

            }
        }

        /// <summary>
        /// Shows the customer fields held on the form, plus the current advance text.
        /// </summary>
        private void btnView_Click(object sender, EventArgs e)
        {
            try
            {
                MessageBox.Show(
                   "Customer Name :" + custName +
                   "\n    Contact No :" + cont +
                   "\n         Address :" + address +
                   "\n      GSTIN No :" + gstin +
                "\n Adv Amt :" + txtAdvance.Text
                   , "Customer Details");
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Preview sets the print flag but leaves BillFlag unchanged, so the copy title is whatever
        /// an earlier print button set.
        /// </summary>
        private void btnpreview_Click(object sender, EventArgs e)
        {
            try
            {
                BillPrintFlag = "True";
                PrintShowBill();
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.ToString());

            }
        }

        /// <summary>
        /// The Delete key removes the current grid row after a Yes. With no current cell, the error
        /// is dropped silently.
        /// </summary>
        private void dataGridViewBillGeneration_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                int index = dataGridViewBillGeneration.CurrentCell.RowIndex;
                if (index > -1)
                {
                    if (e.KeyCode == Keys.Delete)
                    {
                        if (MessageBox.Show("Are you sure you want to Delete?", "Close", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button2).ToString() == "Yes")
                        {
                            dataGridViewBillGeneration.Rows.RemoveAt(index);
                            dataGridViewBillGeneration.Refresh();
                        }
                    }
                }
            }
            catch (Exception)
            {
            }

        }
        /// <summary>
        /// A state type change only recomputes the totals; errors are ignored.
        /// </summary>
        private void cbStateType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                sumOfGridColumn();
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Save-only reuses the generate handler. btnSaveOnlyCliked is set first, so it already
        /// holds true when that handler runs through PerformClick.
        /// </summary>
        private void btnSaveOnly_Click(object sender, EventArgs e)
        {
            btnSaveOnlyCliked = true;
            btnGenerateBill.PerformClick();
        }

        /// <summary>
        /// Recalculates on every keystroke in the percent box. The percent is turned into an amount
        /// only when the box loses focus.
        /// </summary>
        private void txtDisPercent_TextChanged(object sender, EventArgs e)
        {
            try
            {
                cal();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Leaving the percent box first converts the percent into txtDisAmt, then recalculates
        /// using that amount.
        /// </summary>
        private void txtDisPercent_Leave(object sender, EventArgs e)
        {
            try
            {
                calDisPercent();
                cal();
            }
            catch (Exception ex)
            {
                DataAccessClass.SendExcepToDB(ex);
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// When bill discount is enabled, turns txtDisPercent into a discount amount rounded to two
        /// places and stores it in disAmt and txtDisAmt. Empty advance, pending and final boxes are
        /// set to "0" first, and an empty or lone "." percent becomes "0" and is selected so the
        /// user can type over it.
        /// </summary>
        private void calDisPercent()
        {
            try
            {
                if (DataAccessClass.BillDiscount == "True")
                {
                    if (txtAdvance.Text == "" || txtAdvance.Text == string.Empty)
                    {
                        txtAdvance.Text = "0";
                    }
                    if (lblPendingAmt.Text == "" || lblPendingAmt.Text == string.Empty)
                    {
                        lblPendingAmt.Text = "0";
                    }
                    if (lblFinalamt.Text == "" || lblFinalamt.Text == string.Empty)
                    {
                        lblFinalamt.Text = "0";
                    }
                    if (txtDisPercent.Text == "" || txtDisPercent.Text == ".")
                    {
                        txtDisPercent.Text = "0";
                        txtDisPercent.SelectAll();
                    }
                    if (txtDisPercent.Text == "0")
                    {
                        txtDisPercent.Text = "0";
                    }

                    if (DataAccessClass.BillDiscount == "True")
                    {
                        // A zero percent gives an amount of 0. Otherwise, take other charges 100,
                        // sub total 1000 and no service or calculation amount at 5 percent: 1100 ×
                        // 5 / 100 gives 55.
                        if (Convert.ToDouble(txtDisPercent.Text) != 0)
                        {
                            // For a company name holding this text the percent is applied to
                            // the sub total; otherwise it is applied to the sub total plus other
                            // charges, service amount and calculation field, before any bill
                            // discount. Sub total 1000 at 5 percent gives 50.00, rounded to two
                            // places.
                            if (companyName.Contains("k.t.resins"))
                                disAmt = Math.Round((Convert.ToDouble(txtSubTotal.Text) * Convert.ToDouble(txtDisPercent.Text) / 100), 2);
                            else
                                disAmt = Math.Round((Math.Round(Convert.ToDouble(txtOtherCharges.Text) + Convert.ToDouble(txtSubTotal.Text) + Convert.ToDouble(lblTotalServiceAmt.Text) + Convert.ToDouble(txtCalculationField.Text), 2) * Convert.ToDouble(txtDisPercent.Text) / 100), 2);
                        }
                        else
                        {
                            disAmt = 0.0;
                        }
                        // disAmt is a form field, so the amount stays available after this method
                        // as well as showing in the box.
                        txtDisAmt.Text = disAmt.ToString();

                    }
                }
            }
        
            catch (Exception ex)
            {
                DataAccessClass.SendExcepToDB(ex);
                MessageBox.Show("Cal() method : " + ex.Message);
            }
        }
        /// <summary>
        /// Works the other way from calDisPercent. It subtracts the typed discount amount from
        /// txtOtherPlusTot, copies the result into lblFinalamt, and works the percent back out from
        /// the sub total. Empty advance, pending, final and amount boxes become "0" first.
        /// </summary>
        private void calDisAmount()
        {
            try
            {
                if (DataAccessClass.BillDiscount == "True")
                {
                    if (txtAdvance.Text == "" || txtAdvance.Text == string.Empty)
                    {
                        txtAdvance.Text = "0";
                    }
                    if (lblPendingAmt.Text == "" || lblPendingAmt.Text == string.Empty)
                    {
                        lblPendingAmt.Text = "0";
                    }
                    if (lblFinalamt.Text == "" || lblFinalamt.Text == string.Empty)
                    {
                        lblFinalamt.Text = "0";
                    }
                    if (txtDisPercent.Text == "0")
                    {
                        txtDisPercent.Text = "0";
                    }

                    if (txtDisAmt.Text == "")
                    {
                        txtDisAmt.Text = "0";
                        txtDisAmt.SelectAll();
                    }
                    if (txtDisAmt.Text == "0")
                    {
                        txtDisAmt.Text = "0";
                    }

                    // The amount is taken off whatever txtOtherPlusTot shows at this moment. An
                    // empty total throws, and the catch logs and shows the error.
                    txtOtherPlusTot.Text = Math.Round(Convert.ToDouble(txtOtherPlusTot.Text) - Convert.ToDouble(txtDisAmt.Text), 2).ToString();

                    lblFinalamt.Text = txtOtherPlusTot.Text;
                    // Percent = 100 − (sub − discount) / sub × 100, rounded to two places. A sub
                    // total of 1000 with a discount of 50 gives 100 − 95 = 5.
                    txtDisPercent.Text = Math.Round(100 - ((Convert.ToDouble(txtSubTotal.Text) - Convert.ToDouble(txtDisAmt.Text)) / Convert.ToDouble(txtSubTotal.Text)) * 100, 2).ToString();
                    // A zero sub total makes the division return NaN or infinity. These checks
                    // catch their text forms and replace them with 0.
                    if (txtDisPercent.Text.Contains("N"))
                        txtDisPercent.Text = "0";
                    if (txtDisPercent.Text.Contains("∞"))
                        txtDisPercent.Text = "0";
                    if (txtDisAmt.Text.Contains("N"))
                        txtDisAmt.Text = "0";
                    if (txtDisAmt.Text.Contains("∞"))
                        txtDisAmt.Text = "0";

                }
            }

            catch (Exception ex)
            {
                DataAccessClass.SendExcepToDB(ex);
                MessageBox.Show("Cal() method : " + ex.Message);
            }
        }

        private void txtcashdiscountamt_TextChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Leaving the amount box works out the percent and final amount, then recalculates.
        /// </summary>
        private void txtDisAmt_Leave(object sender, EventArgs e)
        {
            try
            {
                calDisAmount();
                cal();
            }
            catch (Exception ex)
            {
                DataAccessClass.SendExcepToDB(ex);
                MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// The duplicate, triplicate, transporter and record buttons each set the print flag and a
        /// copy title in BillFlag before calling PrintShowBill.
        /// </summary>
        private void btnduplicate_Click(object sender, EventArgs e)
        {
            try
            {
                BillPrintFlag = "True";
                BillFlag = "DUPLICATE COPY";
                PrintShowBill();
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message);
            }
        }

        /// <summary>
        /// Same as duplicate, but with the TRIPLICATE COPY title.
        /// </summary>
        private void btntriplicate_Click(object sender, EventArgs e)
        {
            try
            {
                BillPrintFlag = "True";
                BillFlag = "TRIPLICATE COPY";
                PrintShowBill();
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message);
            }
        }

        /// <summary>
        /// Same as duplicate, but with the TRANSPORTER COPY title.
        /// </summary>
        private void btntransporter_Click(object sender, EventArgs e)
        {
            try
            {
                BillPrintFlag = "True";
                BillFlag = "TRANSPORTER COPY";
                PrintShowBill();
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message);
            }
        }

        private void btnrecord_Click(object sender, EventArgs e)
        {
            try
            {
                BillPrintFlag = "True";
                BillFlag = "RECORD COPY";
              
                // For a company name holding this text the record copy is titled OFFICE COPY
                // instead.
                if (companyName.Contains("k.t.resins"))
                    BillFlag = "OFFICE COPY";
                PrintShowBill();
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message);
            }
        }

        /// <summary>
        /// Key handling for the percent box is handed to the data access object.
        /// </summary>
        private void txtDisPercent_KeyPress(object sender, KeyPressEventArgs e)
        {
            objdal.KeyPress_For_Float_Value(sender,e);
        }

        /// <summary>
        /// Clicking selects the whole value, so typing replaces it.
        /// </summary>
        private void txtDisPercent_Click(object sender, EventArgs e)
        {
            txtDisPercent.SelectAll();
        }

        private void txtOtherCharges_Click(object sender, EventArgs e)
        {
            txtOtherCharges.SelectAll();
        }

        /// <summary>
        /// Recalculates whenever other charges has text. When the box is cleared it is only
        /// selected, and the totals are left as they were.
        /// </summary>
        private void txtOtherCharges_TextChanged(object sender, EventArgs e)
        {
            if(txtOtherCharges.Text != "" || txtOtherCharges.Text != string.Empty)
                cal();
            else
                txtOtherCharges.SelectAll();

        }
        /// <summary>
        /// A format change reapplies field visibility and labels.
        /// </summary>
        private void cbReportType_SelectedIndexChanged(object sender, EventArgs e)
        {
            visibilityBillFormat();
        }
        /// <summary>
        /// Sets the report combo to the configured bill format, or to its first entry when no
        /// format is configured.
        /// </summary>
        private void ReportType()
        {
            if (DataAccessClass.BillFormat != string.Empty)
            {
                cbReportType.Text = DataAccessClass.BillFormat;
                return;
            }
            cbReportType.SelectedIndex = 0;
        }

        /// <summary>
        /// Shows and relabels the transport and order fields for the format in cbReportType. It
        /// then applies the POS print settings and shows the cess GST panel only for A5 HORIZONTAL
        /// CESS.
        /// </summary>
        private void visibilityBillFormat()
        {
            try
            {
                // Fields that an earlier format hid are shown again first; each format below hides
                // its own. The Zenith format changes no transport field, so it is left out.
                if (cbReportType.Text != "STANDARD FORMAT FOR ZENITH")
                {
                    lblDestination.Visible = true;
                    txtDestination.Visible = true;
                    lblOrderNo.Visible = true;
                    txtOrderNo.Visible = true;
                    lblOrderDate.Visible = true;
                    dtpOrderDate.Visible = true;
                    lblDispatch.Visible = true;
                    txtDispatchThrough.Visible = true;
                    lblPaymentTerms.Visible = true;
                    txtPaymentTerms.Visible = true;
                }
                // Only visibility is reset above. A label text set by one branch stays until a
                // later format choice sets it again. The transport and labour formats share one
                // layout with the DESTINATION label.
                if (cbReportType.Text == "TRANSPORT FORMAT" || cbReportType.Text == "TRANSPORT FORMAT2" || cbReportType.Text == "TRANSPORT FORMAT NEW" || cbReportType.Text == "LABOUR BILL FORMAT" || cbReportType.Text== "TRANSPORT SIMPLE LMARGIN")
                {
                    pnlTransport.Visible = true;
                    lblDestination.Text = "DESTINATION";
                    label33.Visible = false;
                    cbFormat2.Visible = false;
                }
                else if (cbReportType.Text == "TRANSPORT FORMAT 2 ADD")
                {
                    // This format uses the order, dispatch and destination boxes for address,
                    // GSTIN and vehicle number, and field 1 for the PO number.
                    pnlTransport.Visible = true;

                    label33.Visible = false;
                    cbFormat2.Visible = false;
                    lblPaymentTerms.Visible = true;
                    txtPaymentTerms.Visible = true;
                    lblPaymentTerms.Text = "CONSIGNEE NAME";
                    lblDispatch.Text = "GSTIN NO";
                    lblField1Label.Text = "PO No";
                    lblOrderNo.Text = "ADDRESS";
                    lblDestination.Text = "VEHICLE NO";
                }
                else if (cbReportType.Text == "TRANSPORT FORMAT FALCON")
                {
                    // Uses payment terms for mode of transport, dispatch for DC number, and fields
                    // 2 and 3 for consignee name and address.
                    pnlTransport.Visible = true;

                    label33.Visible = false;
                    cbFormat2.Visible = false;
                    lblPaymentTerms.Visible = true;
                    txtPaymentTerms.Visible = true;
                    lblPaymentTerms.Text = "Mode Of Transport";
                    lblOrderNo.Text = "P.O.NO";
                    lblOrderDate.Text = "P.O.DATE";
                    lblDispatch.Text = "DC NO";
                    lblDestination.Text = "VEHICLE NO";
                    lblField3Label.Text = "Consignee Address";
                    lblField2Label.Text = "Consignee Name";
                }
                else if (cbReportType.Text == "CHALLANCUM TAX INVOICE")
                {
                    pnlTransport.Visible = true;
                    lblDestination.Text = "DESTINATION";
                    lblOrderNo.Text = "PO NO";
                    lblOrderDate.Text = "PO DATE";
                    label33.Visible = false;
                    cbFormat2.Visible = false;
                }
                else if (cbReportType.Text == "TRADERS FORMAT")
                {
                    // The order date is hidden, and the boxes are relabelled for transporter,
                    // vehicle, PO and LR numbers.
                    pnlTransport.Visible = true;
                    lblDispatch.Text = "TRANSPORTER";
                    lblDestination.Text = "VEHICLE NO";
                    lblPaymentTerms.Text = "PO NO";
                    lblOrderNo.Text = "LR NO";
                    label33.Visible = false;
                    cbFormat2.Visible = false;
                    dtpOrderDate.Visible = false;
                    lblOrderDate.Visible = false;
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
                else if (cbReportType.Text == "MILK PRODUCT FORMAT")
                {
                    // Of the transport fields, only order number and payment terms (relabelled as
                    // vehicle number) stay visible.
                    pnlTransport.Visible = true;
                    lblDestination.Visible = false;
                    lblOrderNo.Text = "PO NO";
                    lblOrderDate.Visible = false;
                    label33.Visible = false;
                    cbFormat2.Visible = false;
                    dtpOrderDate.Visible = false;
                    txtDestination.Visible = false;
                    txtDispatchThrough.Visible = false;
                    lblDispatch.Visible = false;
                    lblPaymentTerms.Text = "VEHICLE NO";
                }
                else if (cbReportType.Text == "TRANSPORT FORMAT HERON")
                {
                    // Only payment terms stays fully visible; the destination label remains while
                    // its box is hidden.
                    pnlTransport.Visible = true;
                    lblDestination.Visible = true;
                    txtDestination.Visible = false;
                    lblOrderNo.Visible = false;
                    txtOrderNo.Visible = false;
                    lblOrderDate.Visible = false;
                    dtpOrderDate.Visible = false;
                    label33.Visible = false;
                    cbFormat2.Visible = false;
                    lblDispatch.Visible = false;
                    txtDispatchThrough.Visible = false;
                    txtPaymentTerms.Visible = true;
                    lblPaymentTerms.Visible = true;
                }
                else if (cbReportType.Text == "STANDARD FORMAT FOR ZENITH")
                {
                    // This format only renames field 3; the panel's visibility is left as it was.
                    lblField3Label.Text = "Transporter";
                }
                else
                {
                    // Any other format hides the transport panel and shows the vehicle name box in
                    // place of the destination box, under a VEHICLE NAME label.
                    pnlTransport.Visible = false;
                    lblDestination.Text = "VEHICLE NAME";
                    txtDestination.Visible = false;
                    txtVehiclName.Visible = true;
                }
                PosPrintFormat();
                // The cess panel is hidden every time and shown again only for its own format.
                pnlCessGst.Visible = false;
                if (cbReportType.Text == "A5 HORIZONTAL CESS")
                {
                    pnlCessGst.Visible = true;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void txtDispatchThrough_TextChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Leaving the customer box clears the shared dt table and reloads the customer type rates.
        /// </summary>
        private void cbCustName_Leave(object sender, EventArgs e)
        {
            dt.Clear();
            CustTypeRate();
        }

        private void cbContactNo_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Customer details are reloaded on every text change as well as on selection; errors are
        /// ignored.
        /// </summary>
        private void cbCustName_TextChanged(object sender, EventArgs e)
        {
            try
            {
                getCustDtls();
            }
            catch (Exception)
            {
            }
        }

    }
}
