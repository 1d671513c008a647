/*
 * Handles the bill-entry form's item grid, discount boxes, format-dependent labels and print-copy
 * buttons. Scanning a barcode or loading a customer template builds a ProductDtls query, and
 * AddItemsInGridOnBarTextChange runs it into the shared dt table. That method prices the item with
 * or without GST, either adds a row or raises the quantity of an existing one, and then calls
 * sumOfGridColumn; both callers follow it with cal(). The discount boxes turn a percentage into an
 * amount, or an amount into a percentage, through calDisPercent and calDisAmount before cal()
 * runs. clearField returns the form to a blank bill and reapplies the saved bill format, whose
 * panels and labels visibilityBillFormat sets; SQL is built by concatenation, with SqlValue
 * doubling quotes in every value placed inside a quoted literal.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace MelraRia
{
    public partial class MarbleBill : Form
    {
        /// <summary>
        /// Doubles each single quote so the text can sit inside a quoted SQL literal, e.g. 5' slab
        /// becomes 5'' slab. A null value becomes an empty string through Convert.ToString.
        /// </summary>
        private static string SqlValue(object value)
        {
            return Convert.ToString(value).Replace("'", "''");
        }

        /// <summary>
        /// Returns the form to an empty bill: it clears the item, voucher and service grids, resets
        /// amount boxes to "0" or blank, calls MaxBillid, and shows Generate instead of Print. Any
        /// exception is shown in a message box, and every field after the failing step keeps its
        /// old value.
        /// </summary>
        private void clearField()
        {
            try
            {
                dataGridViewBillGeneration.Rows.Clear();

                // Setting SelectedIndex raises cbCustName_SelectedIndexChanged when the index
                // actually changes, which runs the customer lookups for the first list entry.
                cbCustName.SelectedIndex = 0;
                txtBankname.Text = string.Empty;
                txtcheque.Text = string.Empty;
                txtOtherCharges.Text = "0";
                txtCalculationField.Text = "0";
                txtAdvance.Text = "0";
                txtPaidamt.Text = string.Empty;
                txtNextDt.Text = Convert.ToString(DateTime.Today);
                lblPendingAmt.Text = string.Empty;
                txtDisAmt.Text = string.Empty;
                txtDisPercent.Text = string.Empty;
                // The grid was cleared first, so a SelectedIndexChanged raised here makes
                // sumOfGridColumn total an empty grid.
                cbBillType.SelectedIndex = 0;
                txtOtherPlusTot.Text = string.Empty;
                lblFinalamt.Text = string.Empty;
                txtRoundOff.Text = string.Empty;
                txtSubTotal.Text = string.Empty;
                lblTotalSgst.Text = string.Empty;
                lblTotQty.Text = string.Empty;

                lblTotalTaxableAmt.Text = string.Empty;
                MaxBillid();
                btnGenerateBill.Visible = true;
                btnPrint.Visible = false;

                txtPaymentTerms.Text = string.Empty;
                txtOrderNo.Text = string.Empty;
                txtDispatchThrough.Text = string.Empty;
                txtDestination.Text = string.Empty;
                txtContactNo.Text = string.Empty;

                // The transport panel first follows the BillFormat saved for FYearId.
                // visibilityBillFormat at the end can override this, but the F/M branch does not
                // touch pnlTransport, so for that format this value stays.
                if (objCU.getvalue("SELECT BillFormat FROM BillConfig WHERE FYearId=" + FYearId + " ") == "TRANSPORT FORMAT")
                {
                    pnlTransport.Visible = true;
                }
                else
                {
                    pnlTransport.Visible = false;
                }

                // ReportType copies the same saved format into cbReportType, which
                // visibilityBillFormat reads at the end of this method, so this call has to come
                // before it.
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
                dgvServiceName.Rows.Clear();
                lblTotalServiceAmt.Text = "0";
                // VoucherFlag and DeliveryNoteFlag are held as the strings "False"/"True", the
                // same way the other option flags in this form are compared.
                VoucherFlag = "False";
                DeliveryNoteFlag = "False";
                lblItemLocation.Text = "ITEM LOCATION";
                pnlLocation.Visible = false;
                txtVoucherPrePaidAmt.Text = "0";
                bindCustName();

                txtAddress.Text = string.Empty;
                txtGstin.Text = string.Empty;

                cbBillGstPer.Text = "0";
                txtBillGstAmt.Text = "0";


                // PriceCalculation is spliced into the barcode query in txtbarcode_KeyDown as the
                // column aliased PricePerUnit. The surrounding spaces keep it apart from the
                // neighbouring SQL words.
                PriceCalculation = " PricePerUnit ";
                visibilityBillFormat();
                cbFormat2.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
         
        /// <summary>
        /// After the reset, only the generate and save buttons stay visible; the copy-print buttons
        /// and the voucher panel are hidden and the report type can be changed again.
        /// </summary>
        private void btnNewBill_Click(object sender, EventArgs e)
        {            
            try
            {
                clearField();
                
                btnDuplicate.Visible = false;
                btnRecord.Visible = false;
                btnTransporter.Visible = false;
                btnTriplicate.Visible = false;
                btnGenerateBill.Visible = true;
                btnSaveOnly.Visible = true;
                pnlVoucherDtls.Visible = false;
                cbReportType.Enabled = true;

                AutoCompleteField6Value();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        

        /// <summary>
        /// A click on the BtnImage column deletes the row after a Yes/No prompt that defaults to
        /// No. A click on column 0 shows the product's ProductDtls details. Header clicks (row -1)
        /// are ignored, and all exceptions are swallowed, so a failed lookup shows nothing.
        /// </summary>
        private void dataGridViewBillGeneration_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.RowIndex == -1)
                {
                    return;
                }

                int currentRowindex = dataGridViewBillGeneration.CurrentCell.RowIndex;

                DataGridViewCell currentCell = dataGridViewBillGeneration[e.ColumnIndex, e.RowIndex];
                if (currentRowindex > -1)
                {
                    if (currentCell.OwningColumn.Name == "BtnImage")
                    {
                        // The DialogResult is compared by its enum name, so only the Yes button
                        // produces the text "Yes".
                        String str = MessageBox.Show("Are you sure you want to delete?", "Close", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button2).ToString();

                        if (str == "Yes")
                        {
                            dataGridViewBillGeneration.Rows.RemoveAt(currentRowindex);
                            dataGridViewBillGeneration.Refresh();

                        }
                    }

                    DataGridViewRow currentRow = dataGridViewBillGeneration.Rows[e.RowIndex];

                    if (e.RowIndex >= 0)
                    {

                        string SrNo = Convert.ToString(currentRow.Cells["SrNo"].Value);
                        if (SrNo != string.Empty)
                        {
                            Convert.ToInt32(SrNo);
                        }

                        if (e.ColumnIndex == 0)
                        {
                            // Details are looked up by item name rather than barcode, and only the
                            // first matching ProductDtls row is shown.
                            if (Convert.ToString(currentRow.Cells["ItemName"].Value) != string.Empty)
                            {
                                str = "SELECT * FROM productdtls WHERE itemname=N'" + SqlValue(currentRow.Cells["ItemName"].Value) + "'";
                                DataTable dtPrdDesc = objdal.GetDataTable(str);

                                if (dtPrdDesc.Rows.Count > 0)
                                {
                                    string LPPrice = "";
                                    // In TRADERS FORMAT the details box also shows the latest
                                    // purchase price, the customer-rate lines, and the row's
                                    // Field3Label, Field4Label and Field5Label cells, labelled
                                    // BatchNo, MFD and Expiry.
                                    if (cbReportType.Text == "TRADERS FORMAT")
                                    {
                                        if (!string.IsNullOrEmpty(Field2Label))
                                        {
                                            // The LP price is the PricePerUnit of this item's
                                            // purchase row with the highest PPDID, and only if
                                            // that row's Flag is 'A'. An empty result is shown as
                                            // 0.
                                            str = " SELECT PricePerUnit FROM PurchaseProductDtls WHERE Flag='A' AND PPDID=( SELECT MAX(PPDID) FROM PurchaseProductDtls WHERE Itemname=N'" + SqlValue(currentRow.Cells["ItemName"].Value) + "')";
                                            LPPrice = objCU.getvalue(str);
                                            if (string.IsNullOrEmpty(LPPrice))
                                            {
                                                LPPrice = "0";
                                            }
                                        }
                                        // Each rate row is built as type, rate type and rate
                                        // separated by spaces, and at most the first two rows are
                                        // shown, on separate lines. CustomerType is a field, so it
                                        // keeps its earlier value when the query returns no rows.
                                        str = "select CustType +'   '+ratetype  +'    '+ convert(NVARCHAR(250),RATE) as custtype from CustomerTypeRate  where flag='A' and Type='CUSTOMER RATE'";
                                        DataTable dt = new DataTable();
                                        dt = objdal.GetDataTable(str);
                                        if (dt.Rows.Count > 0)
                                        {
                                            CustomerType = Convert.ToString(dt.Rows[0]["custtype"]);
                                            if (dt.Rows.Count > 1)
                                            {
                                                CustomerType = CustomerType + "\n                     " + Convert.ToString(dt.Rows[1]["custtype"]);
                                            }
                                        }

                                        //==================  Batch No , Mfd , Expiry ================ 

                                        string BatchNo = "";
                                        string mfd = "";
                                        string expiry = "";

                                        BatchNo = Convert.ToString(currentRow.Cells[Field3Label].Value);
                                        mfd = Convert.ToString(currentRow.Cells[Field4Label].Value);
                                        expiry = Convert.ToString(currentRow.Cells[Field5Label].Value);

                                        MessageBox.Show("ItemName : " + dtPrdDesc.Rows[0]["ItemName"] + "\nMRP : " + Convert.ToString(dtPrdDesc.Rows[0]["MRP"]) + "\nPurchase Price : " + dtPrdDesc.Rows[0]["PricePerUnit"] + "\nSP : "
                                           + Convert.ToString(dtPrdDesc.Rows[0]["SalePrice"]) + "\nStock : " + Convert.ToString(dtPrdDesc.Rows[0]["Stock"]) + "\nLP Price :" + LPPrice + "\nBatchNo :" + BatchNo +
                                           "\nMFD:" + mfd + "\nExpiry :" + expiry + "\n\nCust_Type : " + CustomerType
                                           , "Item Details");
                                    }
                                    else
                                    {
                                        MessageBox.Show("ItemName : " + dtPrdDesc.Rows[0]["ItemName"] + "\nMRP : " + Convert.ToString(dtPrdDesc.Rows[0]["MRP"]) + "\nPurchase Price : " + dtPrdDesc.Rows[0]["PricePerUnit"] + "\nSP : "
                                            + Convert.ToString(dtPrdDesc.Rows[0]["SalePrice"]) + "\nStock : " + Convert.ToString(dtPrdDesc.Rows[0]["Stock"]),
                                            "Item Details");
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
            }

        }


        /// <summary>
        /// The visibility update for the bill type runs before the totals are recomputed.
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
        /// Opens the customer master as a child of this form's MDI parent and then hides this form.
        /// formflag "Bill" and flag "1" are set before Show.
        /// </summary>
        private void btnNewCust_Click(object sender, EventArgs e)
        {
            try
            {
                formflag = "Bill";
                CustomerMasterMarathi CustMstr = new CustomerMasterMarathi();
                flag = "1";
                CustMstr.MdiParent = this.ParentForm;
                CustMstr.Show();
                this.Hide();

            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// A customer selection refreshes the customer details and the rate type, and in CUSTOMER
        /// WISE mode it replaces the grid with that customer's template. Exceptions are ignored.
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
        /// Loads the customer's product template into the grid only when TempletType is "CUSTOMER
        /// WISE" and CustId is set. It clears the existing rows and joins every PidCollection
        /// stored for CustId into one comma list. Then it adds each listed product through one
        /// AddItemsInGridOnBarTextChange call, followed by cal().
        /// </summary>
        private void GetTemplateCustWise()
        {
            if (TempletType == "CUSTOMER WISE" && CustId != string.Empty)
            {
                dataGridViewBillGeneration.Rows.Clear();
                string PriceCalculationField = "";
                // CalculationBySalePrice picks the ProductDtls column that supplies the price.
                // Either column is aliased PricePerUnit, so AddItemsInGridOnBarTextChange reads
                // both the same way.
                if (CalculationBySalePrice == "True")
                {
                    PriceCalculationField = " SalePrice ";
                }
                else
                {
                    PriceCalculationField = " PricePerUnit ";
                }

                string productIdCollection = "";
                str = "SELECT PidCollection FROM ProductTemplate WHERE CustId='" + SqlValue(CustId) + "'";
                DataTable dtTemplate = objdal.GetDataTable(str);
                foreach (DataRow dr in dtTemplate.Rows)
                {
                    // Each template row's list is appended after a comma, and the leading comma is
                    // then dropped. For example, rows "3,7" and "9" give ",3,7,9" and then
                    // "3,7,9".
                    productIdCollection = productIdCollection + "," + Convert.ToString(dr["PidCollection"]);
                }

                if (!string.IsNullOrEmpty(productIdCollection))
                {
                    productIdCollection = productIdCollection.Substring(1);
                }

                dtTemplate.Clear();
                // The id list goes into the IN clause unquoted, so PidCollection has to hold
                // numeric ids separated by commas.
                string Viewquery = "select * from ProductDtls  where Id in (" + productIdCollection + ")";
                dtTemplate = objdal.GetDataTable(Viewquery);
                foreach (DataRow dr in dtTemplate.Rows)
                {
                    // Because TempletType is CUSTOMER WISE here, each product enters with quantity
                    // 1, and a product listed twice raises the first row's quantity instead of
                    // adding a row. The extra grid fields come from the ProdField values, not from
                    // this query.
                    Viewquery = "select Itemname " + ItemDescr + ", HSN as HSNcode, " + PriceCalculationField + " as PricePerUnit, Stock as Stock, UOM as UOM,GST as GSTrate,MinQty,ISNULL(MinDiscount,0)as MinDiscount,ISNULL(MaxDiscount,0)as MaxDiscount,ISNULL(MinPrice,0)as MinPrice,ISNULL(MaxPrice,0) as MaxPrice,Isnull(MRP,0) As MRP,RmId from ProductDtls  where Id =" + Convert.ToString(dr["Id"]);
                    AddItemsInGridOnBarTextChange(Viewquery, true, false);
                    cal();
                }
            }
        }

        /// <summary>
        /// Shows the customer values already held in custName, cont, address and gstin together
        /// with the advance box. Nothing is reloaded from the database.
        /// </summary>
        private void btnView_Click(object sender, EventArgs e)
        {
            try
            {
                MessageBox.Show("Customer Name :" + custName + "\n    Contact No :" + cont + "\n         Address :" + address + "\n      GSTIN No :" + gstin + "\n Adv Amt :" + txtAdvance.Text, "Customer Details");
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Prints with whatever BillFlag currently holds. Errors show the full exception text.
        /// </summary>
        private void btnpreview_Click(object sender, EventArgs e)
        {
            try
            {
                PrintShowBill();
            }
            catch (Exception er)
            {
                MessageBox.Show(er.ToString());
            }
        }

        

        /// <summary>
        /// The Delete key removes the current row after a Yes/No prompt that defaults to No.
        /// Exceptions, such as the one raised when there is no current cell, are ignored.
        /// </summary>
        private void dataGridViewBillGeneration_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                int currentRowindex = dataGridViewBillGeneration.CurrentCell.RowIndex;

                if (currentRowindex > -1)
                {
                    if (e.KeyCode == Keys.Delete)
                    {
                        String str = MessageBox.Show("Are you sure you want to Delete?", "Close", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button2).ToString();

                        if (str == "Yes")
                        {
                            dataGridViewBillGeneration.Rows.RemoveAt(currentRowindex);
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
        /// A change of state type only recomputes the grid totals, and errors are ignored.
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
        /// PerformClick raises btnGenerateBill's Click event, so that handler runs with
        /// btnSaveOnlyCliked already set to true.
        /// </summary>
        private void btnSaveOnly_Click(object sender, EventArgs e)
        {
            btnSaveOnlyCliked = true;
            btnGenerateBill.PerformClick();
        }


        /// <summary>
        /// Recalculates on every keystroke. The amount box is filled from the percentage only when
        /// focus leaves, through calDisPercent in txtDisPercent_Leave. Exceptions from partial
        /// input are ignored.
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
        /// The percentage is turned into txtDisAmt first, so that cal() works with the new amount.
        /// </summary>
        private void txtDisPercent_Leave(object sender, EventArgs e)
        {
            try
            {
                calDisPercent();
                cal();
            }
            catch (Exception er)
            {
                DataAccessLayer.DataAccessClass.SendExcepToDB(er);
                MessageBox.Show(er.Message);
            }
        }

        private void calDisPercent()
        {
            try
            {
                if (BillDiscount == "True")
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
                        this.txtDisPercent.SelectAll();
                    }
                    if (txtDisPercent.Text == "0")
                    {
                        txtDisPercent.Text = "0";
                    }
                    if (BillDiscount == "True")
                    {
                        if (Convert.ToDouble(txtDisPercent.Text) != 0)
                        {
                            if (companyName.Contains("demo.customer"))
                            {
                                // For company names containing "demo.customer", the
                                // percentage applies to the subtotal. Otherwise it applies to the
                                // total including other charges. For example, 5% of 1000 gives
                                // 50.00.
                                disAmt = Math.Round(Convert.ToDouble(txtSubTotal.Text) * Convert.ToDouble(txtDisPercent.Text) / 100, 2);
                            }
                            else
                            {
                                disAmt = Math.Round((Convert.ToDouble(txtOtherPlusTot.Text)) * Convert.ToDouble(txtDisPercent.Text) / 100, 2);
                            }
                        }
                        else
                        {
                            disAmt = 0;
                        }
                        txtDisAmt.Text = Convert.ToString(disAmt);
                    }
                }
            }
            catch (Exception ex)
            {
                DataAccessLayer.DataAccessClass.SendExcepToDB(ex);
                MessageBox.Show("Cal() method : " + ex.Message);
            }
        }

        /// <summary>
        /// When BillDiscount is "True", subtracts txtDisAmt from txtOtherPlusTot, copies the result
        /// to lblFinalamt, and rewrites txtDisPercent as that amount's share of txtSubTotal. A
        /// blank amount becomes "0" first. Each call subtracts again from whatever txtOtherPlusTot
        /// holds at that moment.
        /// </summary>
        private void calDisAmount()
        {
            try
            {
                if (BillDiscount == "True")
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
                        this.txtDisAmt.SelectAll();
                    }
                    if (txtDisAmt.Text == "0")
                    {
                        txtDisAmt.Text = "0";
                    }
                    // Example: other-plus-total 1180 with a discount of 59 gives 1121, which is
                    // also shown in lblFinalamt.
                    txtOtherPlusTot.Text = Math.Round(Convert.ToDouble(txtOtherPlusTot.Text) - Convert.ToDouble(txtDisAmt.Text), 2).ToString();
                    lblFinalamt.Text = txtOtherPlusTot.Text;
                    // The formula reduces to discount ÷ subtotal × 100, so 59 against a subtotal
                    // of 1000 gives 5.9. A zero subtotal divides by zero and yields NaN or
                    // infinity instead of an exception.
                    txtDisPercent.Text = Math.Round((100 - ((Convert.ToDouble(txtSubTotal.Text) - Convert.ToDouble(txtDisAmt.Text)) / Convert.ToDouble(txtSubTotal.Text) * 100)), 2).ToString();
                    // These checks look for the N of NaN and for the infinity symbol, and reset
                    // such a result to "0".
                    if (txtDisPercent.Text.Contains("N"))
                    {
                        txtDisPercent.Text = "0";
                    }
                    if (txtDisPercent.Text.Contains("∞"))
                    {
                        txtDisPercent.Text = "0";
                    }
                    if (txtDisAmt.Text.Contains("N"))
                    {
                        txtDisAmt.Text = "0";
                    }
                    if (txtDisAmt.Text.Contains("∞"))
                    {
                        txtDisAmt.Text = "0";
                    }
                }
            }
            catch (Exception ex)
            {
                DataAccessLayer.DataAccessClass.SendExcepToDB(ex);
                MessageBox.Show("Cal() method : " + ex.Message);
            }
        }

        private void txtcashdiscountamt_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (ShowDiscount == "True")
                {
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// The amount is turned into a percentage and the net total first, then cal() runs.
        /// </summary>
        private void txtDisAmt_Leave(object sender, EventArgs e)
        {
            try
            {
                calDisAmount();
                cal();
            }
            catch (Exception er)
            {
                DataAccessLayer.DataAccessClass.SendExcepToDB(er);
                MessageBox.Show(er.Message);
            }
        }

        /// <summary>
        /// Each copy button sets BillFlag to its copy name and then calls PrintShowBill, so the
        /// flag has to be set before the call.
        /// </summary>
        private void btnduplicate_Click(object sender, EventArgs e)
        {
            try
            {
                BillFlag = "DUPLICATE COPY";
                PrintShowBill();
            }
            catch (Exception er)
            {
                MessageBox.Show(er.Message);
            }
        }

        private void btntriplicate_Click(object sender, EventArgs e)
        {
            try
            {
                BillFlag = "TRIPLICATE COPY";
                PrintShowBill();

            }
            catch (Exception er)
            {
                MessageBox.Show(er.Message);
            }
        }
        private void btntransporter_Click(object sender, EventArgs e)
        {
            try
            {
                BillFlag = "TRANSPORTER COPY";
                PrintShowBill();
            }
            catch (Exception er)
            {
                MessageBox.Show(er.Message);
            }
        }
        private void btnrecord_Click(object sender, EventArgs e)
        {
            try
            {
                BillFlag = "RECORD COPY";
                // Company names containing "demo.customer" print the record copy under a
                // different heading.
                if (companyName.Contains("demo.customer"))
                {
                    BillFlag = "OFFICE COPY";
                }
                PrintShowBill();
            }
            catch (Exception er)
            {
                MessageBox.Show(er.Message);
            }
        }

        /// <summary>
        /// Uses the same pattern as the copy buttons: BillFlag is set to "MEASUREMENT SHEET" before
        /// PrintShowBill.
        /// </summary>
        private void btnMeasurement_Click(object sender, EventArgs e)
        {
            try
            {
                BillFlag = "MEASUREMENT SHEET";

                if (companyName.Contains("prirotor"))
                {
                    BillFlag = "MEASUREMENT SHEET";

                }
                PrintShowBill();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void txtDisPercent_KeyPress(object sender, KeyPressEventArgs e)
        {
            objdal.KeyPress_For_Float_Value(sender, e);
        }

        private void txtDisPercent_Click(object sender, EventArgs e)
        {
            this.txtDisPercent.SelectAll();
        }

        private void txtOtherCharges_Click(object sender, EventArgs e)
        {
            txtOtherCharges.SelectAll();
        }

        /// <summary>
        /// Totals are recalculated while the box holds text. When it is emptied, only the text is
        /// selected, so the totals keep the previous charge until a number is typed.
        /// </summary>
        private void txtOtherCharges_TextChanged(object sender, EventArgs e)
        {
            if (txtOtherCharges.Text != "" || txtOtherCharges.Text != string.Empty)
            {
                cal();
            }
            else
            {
                txtOtherCharges.SelectAll();
            }
        }

        private void cbReportType_SelectedIndexChanged(object sender, EventArgs e)
        {            
            visibilityBillFormat();
        }

        /// <summary>
        /// Loads the BillFormat saved for FYearId into cbReportType. An empty result selects the
        /// first format.
        /// </summary>
        private void ReportType()
        {
            string ReportType = objCU.getvalue("SELECT BillFormat FROM BillConfig WHERE FYearId=" + FYearId + " ");
            if (ReportType != string.Empty)
            {
                cbReportType.Text = ReportType;
            }
            else
            {
                cbReportType.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Shows and relabels the transport and F/M panels for the chosen report type; only
        /// pnlEstAndGSt is hidden up front. Each branch sets just the controls it names, so a
        /// control that one format hid or relabelled keeps that state when a later call picks
        /// another format, unless that branch sets it again.
        /// </summary>
        private void visibilityBillFormat()
        {
            try
            {
                pnlEstAndGSt.Visible = false;
                if (cbReportType.Text == "TRANSPORT FORMAT" || cbReportType.Text == "TRANSPORT FORMAT2")
                {
                    pnlTransport.Visible = true;
                    lblDestination.Text = "DESTINATION";
                    lblFormat.Visible = false;
                    cbFormat2.Visible = false;
                }
                else if (cbReportType.Text == "CHALLANCUM TAX INVOICE")
                {
                    pnlTransport.Visible = true;
                    lblDestination.Text = "DESTINATION";
                    lblOrderNo.Text = "PO NO";
                    lblOrderDate.Text = "PO DATE";
                    lblFormat.Visible = false;
                    cbFormat2.Visible = false;
                }
                else if (cbReportType.Text == "TRADERS FORMAT")
                {
                    pnlTransport.Visible = true;
                    lblDispatch.Text = "TRANSPORTER";
                    lblDestination.Text = "VEHICLE NO";
                    lblPaymentTerms.Text = "PO NO";
                    lblOrderNo.Text = "LR NO";
                    lblFormat.Visible = false;
                    cbFormat2.Visible = false;
                    dtpOrderDate.Visible = false;
                    lblOrderDate.Visible = false;
                }
                else if (cbReportType.Text == "POLYMER FORMAT")
                {
                    pnlTransport.Visible =true;
                    lblPaymentTerms.Visible = false;
                    txtPaymentTerms.Visible = false;
                    lblDispatch.Text="VENDOR CODE";
                    lblDestination.Text = "VEHICLE NO";
                    lblFormat.Visible = false;
                    cbFormat2.Visible = false;
                  
                }
                else if (cbReportType.Text == "MILK PRODUCT FORMAT")
                {
                    pnlTransport.Visible = true;
                    lblDestination.Visible = false;
                    lblOrderNo.Text = "PO NO";                    
                    lblOrderDate.Visible = false;
                    lblFormat.Visible = false;
                    cbFormat2.Visible = false;
                    dtpOrderDate.Visible = false;
                    txtDestination.Visible = false;
                    txtDispatchThrough.Visible = false;
                    lblDispatch.Visible = false;
                    lblPaymentTerms.Text = "VEHICLE NO";
                }
                else if (cbReportType.Text == "F/M FORMAT")
                {
                    // The F/M branch leaves pnlTransport as it was before this call.
                    pnlEstAndGSt.Visible = true;
                    lblDestination.Visible = false;
                    txtDestination.Visible = false;
                }
                else
                {
                    // Any format not listed above hides the transport panel and puts the
                    // destination label back to VEHICLE NAME.
                    pnlTransport.Visible = false;
                    lblDestination.Text = "VEHICLE NAME";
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
        /// Empties the shared dt table, the same table AddItemsInGridOnBarTextChange fills, before
        /// CustTypeRate runs.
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
        /// Customer details refresh on every text change as well as on selection, and errors are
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

        /// <summary>
        /// Runs Query, takes its first row as the product and puts it into the bill grid. If
        /// IsBarcode is false the method returns at once. The result stays in the shared dt field
        /// and the SQL stays in query. The query must return Itemname, PricePerUnit, HSNcode, UOM,
        /// GSTrate, Stock and RmId, plus ItemDesc when ItemDescr is not empty; an empty result adds
        /// no row.
        /// </summary>
        private void AddItemsInGridOnBarTextChange(string Query, bool IsBarcode, bool IsSrNo)
        {
            try
            {
                query = Query;
                int firstIndex = 0;
                int idx = 0;

                String itemName;
                Double salesPrice;
                Double myTax;
                String stock;
                string gstin;
                double myUnitPrice;
                double mytotal;

                string HSN;
                String UOM;

                string qty;
                string RmId = "";


                if (!IsBarcode)
                {
                    return;
                }

                ItemDesc1 = "";
                dt = objdal.GetDataTable(query);

                if (dt.Rows.Count > 0)
                {
                    RmId = Convert.ToString(dt.Rows[0]["RmId"]);
                    // A RmId that is not blank and not "0" shows the location panel and fills
                    // lblItemLocation through DisplayItemLocation. The panel is not hidden here
                    // again for items without a location.
                    if (RmId != string.Empty && RmId != " " && RmId != "0")
                    {
                        pnlLocation.Visible = true;
                        objdal.DisplayItemLocation(RmId, lblItemLocation);
                    }

                    itemName = Convert.ToString(dt.Rows[0]["Itemname"]);

                    if (ItemDescr != string.Empty)
                    {
                        ItemDesc1 = Convert.ToString(dt.Rows[0]["ItemDesc"]);
                    }

                    // With CustWiseProductRate set, a RateMaster rate for this customer and item
                    // replaces the query's price, and a stored null rate comes back as 0 through
                    // ISNULL. With no rate row, the query's PricePerUnit is used.
                    if (CustWiseProductRate == "True")
                    {
                        str = "SELECT ISNULL(Rate,0) FROM RateMaster r INNER JOIN ProductDtls p on r.Id=p.Id WHERE CustId='" + SqlValue(CustId) + "' and ItemName=N'" + SqlValue(itemName) + "'";
                        string rate = objCU.getvalue(str);

                        if (!string.IsNullOrEmpty(rate))
                        {
                            salesPrice = Math.Round(Convert.ToDouble(rate), 2);
                        }
                        else
                        {
                            salesPrice = Math.Round(Convert.ToDouble(dt.Rows[0]["PricePerUnit"]), 2);
                        }
                    }
                    else
                    {
                        salesPrice = Math.Round(Convert.ToDouble(dt.Rows[0]["PricePerUnit"]), 2);
                    }
                    // TEMPLATE WISE rows start at quantity 0, so their amount and GST start at 0
                    // until a quantity is entered. All other modes start at 1.
                    if (TempletType == "TEMPLATE WISE")
                    {
                        qty = Convert.ToString(0);
                    }
                    else
                    {
                        qty = Convert.ToString(1);
                    }

                    HSN = Convert.ToString(dt.Rows[0]["HSNcode"]);
                    UOM = Convert.ToString(dt.Rows[0]["UOM"]);


                    // In BillWise mode the line tax rate is forced to 0, so GST is not added per
                    // row. The exception is a company name containing "demo.customer", where
                    // the product's own rate is kept.
                    if (GstCalculation == "BillWise")
                    {
                        if (companyName.Contains("demo.customer"))
                        {
                            myTax = Convert.ToDouble(dt.Rows[0]["GSTrate"]);
                        }
                        else
                        {
                            myTax = 0;
                        }
                    }
                    else
                    {
                        myTax = Convert.ToDouble(dt.Rows[0]["GSTrate"]);
                    }




                    //item must be actual sales price and all calculation will be perform on the basis of itemPriceGstCalculation condition
                    if (ItemPriceGstCalculation == "IncludedGst")
                    {
                        salesPrice = Math.Round(salesPrice, 2); //Included gst
                    }
                    else
                    {
                        // Divides by (100 + rate) and multiplies by 100, e.g. 118 at 18% gives
                        // 100.00. With myTax 0, as in BillWise mode, the price does not change.
                        salesPrice = Math.Round(salesPrice / (myTax + 100) * 100, 2);//Excluding gst
                    }

                    // The line amount is price times quantity, and gstin holds that amount times
                    // the rate over 100, both rounded to two places. For example, 100 × 1 at 18%
                    // gives 100.00 and 18.00, for a total of 118.00.
                    myUnitPrice = Math.Round(salesPrice * (Convert.ToDouble(qty)), 2);
                    gstin = Convert.ToString(Math.Round(Convert.ToDouble((myUnitPrice * (myTax) / 100)), 2));

                    // For demo.customer names the line GST is always 0, so mytotal equals the line
                    // amount even though myTax keeps the product rate.
                    if (companyName.Contains("demo.customer"))
                    {
                        gstin = "0";
                    }

                    stock = Convert.ToString(dt.Rows[0]["Stock"]);
                    mytotal = myUnitPrice;

                    mytotal = Math.Round((mytotal + Convert.ToDouble(gstin)), 2);
                    // With at most one row in the grid, the item is added without looking for a
                    // duplicate.
                    if (dataGridViewBillGeneration.Rows.Count <= 1)
                    {
                        // Values fill the cells in column order, so this list has to match the
                        // grid's columns. The second Add below uses the same list.
                        dataGridViewBillGeneration.Rows.Add(
                                 0,
                                 itemName,
                                 ItemDesc1,
                                 stock, HSN, qty,
                                 0,
                                 UOM,
                                 salesPrice,
                                 myUnitPrice,
                                 0,
                                 0,
                                 myUnitPrice,
                                 myTax.ToString(),
                                 gstin,
                                 mytotal);

                        txtbarcode.Text = string.Empty;
                    }
                    else
                    {
                        // Only rows before the last one are searched, and the first row with the
                        // same item name wins.
                        for (idx = 0; idx < dataGridViewBillGeneration.Rows.Count - 1; idx++)
                        {

                            if (dataGridViewBillGeneration.Rows[idx].Cells["ItemName"].Value.ToString() == itemName)
                            {
                                countRow = countRow + 1;
                                firstIndex = idx;
                                break;

                            }
                        }

                        // This test relies on countRow being 1 on entry. A match raises it to 2
                        // and takes the increment branch, which sets it back to 1; no match leaves
                        // it at 1 and adds a row.
                        if (countRow == 1)
                        {
                            dataGridViewBillGeneration.Rows.Add(
                                     0,
                                     itemName,
                                     ItemDesc1,
                                     stock, HSN, qty,
                                     0,
                                     UOM,
                                     salesPrice,
                                     myUnitPrice,
                                     0,
                                     0,
                                     myUnitPrice,
                                     myTax.ToString(),
                                     gstin,
                                     mytotal);
                        }

                        else
                        {
                            // A repeat scan of an item already in the grid increases that row's
                            // quantity by one instead of adding a second row. Only the Total cell
                            // is recomputed here, from quantity times price; sumOfGridColumn below
                            // recomputes the row's taxable, GST and final amounts.
                            Double qtyincrement = 0;
                            qtyincrement = Convert.ToDouble(dataGridViewBillGeneration.Rows[firstIndex].Cells["Qty"].Value);
                            dataGridViewBillGeneration.Rows[firstIndex].Cells["Qty"].Value = qtyincrement + 1;
                            // Example: a row at quantity 2 with price 45.5 becomes quantity 3 with
                            // Total "136.50".
                            dataGridViewBillGeneration.Rows[firstIndex].Cells["Total"].Value = ((qtyincrement + 1) * salesPrice).ToString("#######0.00");
                            countRow = 1;
                        }
                        txtbarcode.Text = string.Empty;

                    }

                    // The extra field cells are written to row idx. That is 0 after the first-row
                    // Add and firstIndex after a repeat scan. Otherwise it is Rows.Count - 1 as
                    // counted before the Add, the index the Add fills when the grid keeps its
                    // trailing new row.
                    if (!string.IsNullOrEmpty(Field1Label))
                    {                        
                        // With FreeQtyCalculation set, the Field1Label cell starts at 0; otherwise
                        // it takes ProdField1Value.
                        if (FreeQtyCalculation == "True")
                        {
                            dataGridViewBillGeneration.Rows[idx].Cells[Field1Label].Value = 0;
                        }
                        else
                        {
                            dataGridViewBillGeneration.Rows[idx].Cells[Field1Label].Value = ProdField1Value;
                        }                        
                    }
                    if (!string.IsNullOrEmpty(Field2Label))
                    {
                        // LPPrice is the string option field, unrelated to the local of the same
                        // name in the cell-click handler. When it is "True", the Field2Label cell
                        // gets this item's latest active purchase price, or 0 if there is none,
                        // and ProdField2Value keeps that value afterwards.
                        if (LPPrice == "True")
                        {
                            str = " SELECT PricePerUnit FROM PurchaseProductDtls WHERE Flag='A' AND PPDID=( SELECT MAX(PPDID) FROM PurchaseProductDtls WHERE Itemname=N'" + SqlValue(itemName) + "')";
                            string lpPrice = objCU.getvalue(str);
                            if (string.IsNullOrEmpty(lpPrice))
                            {
                                lpPrice = "0";
                            }
                            ProdField2Value = lpPrice;
                        }
                        dataGridViewBillGeneration.Rows[idx].Cells[Field2Label].Value = ProdField2Value;
                    }
                    if (!string.IsNullOrEmpty(Field3Label))
                    {
                        dataGridViewBillGeneration.Rows[idx].Cells[Field3Label].Value = ProdField3Value;
                    }
                    if (!string.IsNullOrEmpty(Field4Label))
                    {
                        dataGridViewBillGeneration.Rows[idx].Cells[Field4Label].Value = ProdField4Value;
                    }
                    if (!string.IsNullOrEmpty(Field5Label))
                    {
                        dataGridViewBillGeneration.Rows[idx].Cells[Field5Label].Value = ProdField5Value;
                    }
                    if (!string.IsNullOrEmpty(Field6Label))
                    {
                        dataGridViewBillGeneration.Rows[idx].Cells[Field6Label].Value = ProdField6Value;
                    }

                    //AutoFill DefaultValue in the Qty , Box and Pcs

                    if (Field1Label != string.Empty && Field2Label != string.Empty && Field3Label != string.Empty && UnitQtyCalculation == "True")
                    {
                        if (dataGridViewBillGeneration[Field1Label, idx].Value == null)
                        {
                            dataGridViewBillGeneration.Rows[idx].Cells[Field1Label].Value = 1;
                        }
                        if (dataGridViewBillGeneration[Field2Label, idx].Value == null)
                        {
                            dataGridViewBillGeneration.Rows[idx].Cells[Field2Label].Value = 1;
                        }
                        if (dataGridViewBillGeneration[Field3Label, idx].Value == null)
                        {
                            dataGridViewBillGeneration.Rows[idx].Cells[Field3Label].Value = 1;
                        }
                    }

                    // Scrolls so that the last row is displayed, then sumOfGridColumn runs over
                    // the updated grid.
                    dataGridViewBillGeneration.FirstDisplayedScrollingRowIndex = dataGridViewBillGeneration.Rows.Count - 1;
                    sumOfGridColumn();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());
            }
        }

        private void txtbarcode_TextChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// FindString matches any item that begins with the typed text, ignoring case, so a partial
        /// entry passes. No match shows "Invalid Record" and puts focus back, and an empty box
        /// falls back to the first item. The report type, state type, state name and bill number
        /// handlers below follow the same pattern.
        /// </summary>
        private void cbBillType_Leave(object sender, EventArgs e)
        {
            try
            {
                if (cbBillType.Text != string.Empty)
                {
                    if (cbBillType.FindString(cbBillType.Text) < 0)
                    {
                        MessageBox.Show("Invalid Record");
                        cbBillType.Focus();
                        return;
                    }
                }
                else
                {
                    cbBillType.SelectedIndex = 0;
                }
            }
            catch (Exception)
            {
            }
        }

        private void cbReportType_Leave(object sender, EventArgs e)
        {
            try
            {
                if (cbReportType.Text != string.Empty)
                {
                    if (cbReportType.FindString(cbReportType.Text) < 0)
                    {
                        MessageBox.Show("Invalid Record");
                        cbReportType.Focus();
                        return;
                    }
                }
                else
                {
                    cbReportType.SelectedIndex = 0;
                }
            }
            catch (Exception)
            {
            }
        }

        private void cbStateType_Leave(object sender, EventArgs e)
        {
            try
            {
                if (cbStateType.Text != string.Empty)
                {
                    if (cbStateType.FindString(cbStateType.Text) < 0)
                    {
                        MessageBox.Show("Invalid Record");
                        cbStateType.Focus();
                        return;
                    }
                }
                else
                {
                    cbStateType.SelectedIndex = 0;
                }
            }
            catch (Exception)
            {
            }
        }

        private void comboStateName_Leave(object sender, EventArgs e)
        {
            try
            {
                if (comboStateName.Text != string.Empty)
                {
                    if (comboStateName.FindString(comboStateName.Text) < 0)
                    {
                        MessageBox.Show("Invalid Record");
                        comboStateName.Focus();
                        return;
                    }
                }
                else
                {
                    comboStateName.SelectedIndex = 0;
                }
            }
            catch (Exception)
            {
            }
        }

        private void cmbBillno_Leave(object sender, EventArgs e)
        {
            try
            {
                if (cmbBillno.Text != string.Empty)
                {
                    if (cmbBillno.FindString(cmbBillno.Text) < 0)
                    {
                        MessageBox.Show("Invalid Record");
                        cmbBillno.Focus();
                        return;
                    }
                }
                else
                {
                    cmbBillno.SelectedIndex = 0;
                }
            }
            catch (Exception)
            {
            }
        }

        private void txtbarcode_Click(object sender, EventArgs e)
        {
            txtbarcode.SelectAll();
        }

        /// <summary>
        /// Enter looks the typed text up as either a barcode or an item name, adds the product,
        /// keeps focus in the box for the next scan and recalculates. Other keys do nothing here.
        /// </summary>
        private void txtbarcode_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // ItemDescr is pasted straight after Itemname, so it has to be empty or start with
                // a comma and produce an ItemDesc column. The N prefix marks the item-name literal
                // as Unicode. When the text matches several products, only the first row returned
                // is added.
                query = "select Itemname " + ItemDescr + ", HSN as HSNcode, " + PriceCalculation + " as PricePerUnit, Stock as Stock, UOM as UOM,GST as GSTrate,MinQty,ISNULL(MinDiscount,0)as MinDiscount,ISNULL(MaxDiscount,0)as MaxDiscount,ISNULL(MinPrice,0)as MinPrice,ISNULL(MaxPrice,0) as MaxPrice,Isnull(MRP,0) As MRP,RmId,Field1Value,Field2Value,Field3Value,Field4Value,Field5Value,Field6Value from ProductDtls  where Barcode='" + SqlValue(txtbarcode.Text) + "' or  Itemname=N'" + SqlValue(txtbarcode.Text) + "'";
                AddItemsInGridOnBarTextChange(query, true, false);
                txtbarcode.Focus();
                cal();
            }

        }
    }
}
