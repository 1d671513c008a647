/*
 * Resets the billing form, handles clicks and keys on the bill grid, works out the bill discount,
 * switches fields by bill format, and adds products to the bill grid. Product queries from
 * GetTemplateCustWise go to AddItemsInGridOnBarTextChange. It works out rate, GST and totals, then
 * either appends a row or raises the quantity of a matching row. It fills the configurable field
 * columns and calls sumOfGridColumn. The discount handlers first derive amount from percent
 * (calDisPercent) or percent from amount (calDisAmount) and only then call cal(). Much state is
 * shared across methods: setting strings such as BillDiscount, TempletType and GstCalculation hold
 * "True"/"False" or names, and the fields dt, str, query and countRow are reused between calls.
 */
using System;
using System.Data;
using System.Windows.Forms;
using CrystalDecisions.Shared;
using DataAccessLayer;
using Microsoft.Win32;
using System.Data.SqlClient;
using MelraRia;
namespace MelraRia
{
    public partial class BillMarble : Form
    {
        /// <summary>
        /// Returns the form to a blank new-bill state and re-reads the bill format for FYearId.
        /// Steps run in order inside one try. If any step throws, the message is shown and every
        /// later step is skipped, so the form can be left half reset.
        /// </summary>
        private void clearField()
        {
            try
            {
            // Clears the item rows before the totals fields are blanked, so totals are not left
            // describing rows that no longer exist.
            dataGridViewBillGeneration.Rows.Clear();
                cbCustName.SelectedIndex = 0;
                txtBankname.Text = string.Empty;
                txtcheque.Text = string.Empty;
                txtOtherCharges.Text = "0";
                txtCalculationField.Text = "0";
                txtAdvance.Text = "0";
                txtPaidamt.Text = string.Empty;
                // Convert.ToString(DateTime) uses the current culture's date and time format. The
                // follow-up date text therefore depends on the machine's regional settings.
                txtNextDt.Text = Convert.ToString(DateTime.Today);
                lblPendingAmt.Text = string.Empty;
                txtDisAmt.Text = string.Empty;
                txtDisPercent.Text = string.Empty;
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
                // BillFormat is read from BillConfig for the current FYearId. Only the exact text
                // "TRANSPORT FORMAT" shows pnlTransport here. visibilityBillFormat, called at the
                // end of this method, sets pnlTransport again in every branch except "F/M FORMAT",
                // so its setting is usually the one that stays.
                if (objCU.getvalue("SELECT BillFormat FROM BillConfig WHERE FYearId=" + FYearId + " ")== "TRANSPORT FORMAT")
                {
                    pnlTransport.Visible = true;
                }
                else
                {
                    pnlTransport.Visible = false;

                }
                // Reloads cbReportType from BillConfig so a new bill starts in the configured
                // format, not the one last picked by hand.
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
                // These flags are kept as the strings "False"/"True" rather than bool, so any code
                // comparing them must use the same spelling.
                VoucherFlag = "False";
                DeliveryNoteFlag = "False";
                lblItemLocation.Text = "ITEM LOCATION";
                pnlLocation.Visible = false;
                txtVoucherPrePaidAmt.Text = "0";
                // The customer list is rebound after cbCustName.SelectedIndex was set to 0 above.
                // The list the user sees is the freshly loaded one.
                bindCustName();
                txtAddress.Text= string.Empty;
                txtGstin.Text = string.Empty;
                cbBillGstPer.Text = "0";
                txtBillGstAmt.Text = "0";
                // Resets the field that chooses the price column. GetTemplateCustWise declares a
                // local variable with the same name, so this field is not changed by that method.
                PriceCalculation = " PricePerUnit ";
                // Runs last so field visibility matches the bill format that ReportType just put
                // into cbReportType.
                visibilityBillFormat();
                cbFormat2.SelectedIndex = 0;
                
             }
            catch (Exception ex)

            {
                MessageBox.Show(ex.Message);
            }

        }
        /// <summary>
        /// Starts a new bill. After resetting the fields, it shows only the buttons that save a
        /// bill and hides the extra-copy print buttons. clearField catches its own exceptions, so
        /// these steps run even if the reset stopped partway.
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
                btnMeasurement.Visible = false;
                btnSaveOnly.Visible = true;
                pnlVoucherDtls.Visible = false;
                // cbReportType is re-enabled here, so a new bill may use a different format from
                // the one last printed.
                cbReportType.Enabled = true;
                AutoCompleteField6Value();

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Handles clicks on the bill grid. A click in the "BtnImage" column asks to delete the
        /// current row. A click in column 0 on a named item shows its product details. Every
        /// exception is swallowed, so any failure simply ends the handler without a message.
        /// </summary>
        private void dataGridViewBillGeneration_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // RowIndex is -1 for a click on the column header, which has no row to act on.
                if (e.RowIndex == -1)
                {
                    return;
                }
                // The row to delete comes from CurrentCell, not from e.RowIndex. If there is no
                // current cell, this line throws and the empty catch ends the handler.
                int crow = dataGridViewBillGeneration.CurrentCell.RowIndex;

                DataGridViewCell dgvCell = dataGridViewBillGeneration[e.ColumnIndex, e.RowIndex];
                if (crow > -1)
                {
                    if (dgvCell.OwningColumn.Name == "BtnImage")                           {

                        // MessageBoxDefaultButton.Button2 makes "No" the default, so pressing
                        // Enter does not delete the row.
                        if (MessageBox.Show("Are you sure you want to delete?", "Close", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button2).ToString() == "Yes")

                        {
                            dataGridViewBillGeneration.Rows.RemoveAt(crow);
                            dataGridViewBillGeneration.Refresh();
                        }
                    }
                    DataGridViewRow row = dataGridViewBillGeneration.Rows[e.RowIndex];
                    if (e.RowIndex >= 0)
                    {
                        String SrNo = Convert.ToString(row.Cells["SrNo"].Value);
                        if (SrNo != string.Empty)
                        {

                            Convert.ToInt32(SrNo);
                        }
                        // Item details appear only for a click in column 0 of a row whose ItemName
                        // cell has text.
                        if (e.ColumnIndex == 0)
                        {
                            if (Convert.ToString(row.Cells["ItemName"].Value)!= string.Empty)
                            {
                                // Single quotes are doubled because the item name is placed inside
                                // an N'...' SQL string literal.
                                string SafeItemName = Convert.ToString(row.Cells["ItemName"].Value).Replace("'", "''");
                                str = "SELECT * FROM productdtls WHERE itemname=N'" + SafeItemName + "'";
                                DataTable dt = objdal.GetDataTable(str);
                                if (dt.Rows.Count > 0)
                                {
                                    string Rate = "";
                                    // Only "TRADERS FORMAT" adds the last purchase price, the
                                    // customer-type rates and the batch, MFD and expiry values to
                                    // the message. Every other format shows just the product row.
                                    if (cbReportType.Text == "TRADERS FORMAT")
                                    {
                                        if (!string.IsNullOrEmpty(Field2Label))
                                        {
                                            // The last purchase price is PricePerUnit from the row
                                            // with the highest PPDID for this item name, and that
                                            // row must also have Flag 'A'. No match gives an empty
                                            // result, which becomes "0".
                                            str = " SELECT PricePerUnit FROM PurchaseProductDtls WHERE Flag='A' AND PPDID=" +
                                                  "( SELECT MAX(PPDID) FROM PurchaseProductDtls WHERE Itemname=N'" + SafeItemName + "')";
                                            Rate = objCU.getvalue(str);
                                            if (string.IsNullOrEmpty(Rate))
                                            {
                                                Rate = "0";
                                            }
                                        }
                                        // Each result row is one text line built from customer
                                        // type, rate type and rate, with spaces between them.
                                        str = "select CustType +'   '+ratetype  +'    '+ convert(NVARCHAR(250),RATE) as custtype from CustomerTypeRate  where flag='A' and Type='CUSTOMER RATE'";
                                        DataTable dtCustType = new DataTable();
                                        dtCustType = objdal.GetDataTable(str);
                                        if (dtCustType.Rows.Count > 0)
                                        {
                                            // Joins only the first two rate rows, putting a
                                            // newline and indent before the second; any further
                                            // rows are left out. CustomerType is a field and is
                                            // assigned only when rows exist. With no rows, it
                                            // keeps the text from an earlier click.
                                            CustomerType = Convert.ToString(dtCustType.Rows[0]["custtype"]) + (dtCustType.Rows.Count > 1 ? "\n                     " + Convert.ToString(dtCustType.Rows[1]["custtype"]) : "");

                                        }
                                        string BatchNo = "";
                                        string MFD="";
                                        string Expiry="";
                                        // Batch, MFD and expiry are read from the grid columns
                                        // named by Field3Label, Field4Label and Field5Label. If a
                                        // label is empty or names no column, this throws and the
                                        // handler ends silently.
                                        BatchNo = Convert.ToString(row.Cells[ Field3Label].Value);
                                        MFD = Convert.ToString(row.Cells[Field4Label].Value);
                                        Expiry = Convert.ToString(row.Cells[Field5Label].Value);

                                        MessageBox.Show("ItemName : " + dt.Rows[0]["ItemName"] + "\nMRP : " + Convert.ToString(dt.Rows[0]["MRP"]) + "\nPurchase Price : " + dt.Rows[0]["PricePerUnit"] + "\nSP : " + Convert.ToString(dt.Rows[0]["SalePrice"]) + "\nStock : " + Convert.ToString(dt.Rows[0]["Stock"]) + "\nLP Price :" + Convert.ToString(Rate) + "\nBatchNo :" + BatchNo +"\nMFD:"+ MFD+"\nExpiry :" + Expiry +"\n\nCust_Type : "+CustomerType, "Item Details");
                                    }
                                    else
                                    {
                                        MessageBox.Show("ItemName : " + dt.Rows[0]["ItemName"] + "\nMRP : " + Convert.ToString(dt.Rows[0]["MRP"]) + "\nPurchase Price : " + dt.Rows[0]["PricePerUnit"] + "\nSP : " + Convert.ToString(dt.Rows[0]["SalePrice"]) + "\nStock : " + Convert.ToString(dt.Rows[0]["Stock"]), "Item Details");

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
        /// A change of bill type updates which payment fields are shown, then recalculates the
        /// totals through sumOfGridColumn.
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
        /// Opens the customer master so a new customer can be added. This form is hidden, not
        /// closed, so the bill being entered stays in memory.
        /// </summary>
        private void btnNewCust_Click(object sender, EventArgs e)
        {
            try
            {
                // formflag and flag are set before the customer form is created and shown, so they
                // already hold these values when that form starts.
                formflag = "Bill";
                CustomerMasterMarathi form = new CustomerMasterMarathi();
                flag = "1";
                form.MdiParent = this.ParentForm;
                form.Show();
                this.Hide();
            }

            catch (Exception)
            {
            }
        }
        /// <summary>
        /// A customer change loads the customer's details and type rate, then the customer's
        /// template products. Any failure is ignored without a message.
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
        /// When TempletType is "CUSTOMER WISE" and a customer is chosen, clears the grid and fills
        /// it with every product in the customer's ProductTemplate rows. Each product is added
        /// through AddItemsInGridOnBarTextChange and then cal().
        /// </summary>
        private void GetTemplateCustWise()
        {
            if (TempletType == "CUSTOMER WISE")
            {
                if (CustId != string.Empty)
                {
                    dataGridViewBillGeneration.Rows.Clear();
                    string PriceCalculation = "";
                    // The chosen column is aliased as PricePerUnit in the item query below.
                    // AddItemsInGridOnBarTextChange therefore always reads the same column name,
                    // whichever price is in use.
                    if (CalculationBySalePrice == "True")
                    {
                        PriceCalculation = " SalePrice ";
                    }
                    else

                    {
                        PriceCalculation = " PricePerUnit ";
                    }
                    // Product ids are gathered from all template rows for the customer. Each
                    // comma-separated token is trimmed, and only tokens that parse as long are
                    // kept. Example: "12, 7,x" yields ",12,7".
                    string PidCollection = "";
                    str = "SELECT PidCollection FROM ProductTemplate WHERE CustId='" + Convert.ToString(CustId).Replace("'", "''") + "'";
                    DataTable dt = objdal.GetDataTable(str);
                    string ProductQuery;
                    foreach (DataRow row in dt.Rows)
                    {
                        // Parsing each token as a long means only digits reach the IN list that is
                        // built from PidCollection.
                        foreach (string pid in Convert.ToString(row["PidCollection"]).Split(','))
                        {
                            long productId;
                            if (long.TryParse(pid.Trim(), out productId))
                            {
                                PidCollection = PidCollection + "," + productId;
                            }
                        }
                    }
                    // Drops the leading comma: ",12,7" becomes "12,7". When no id parsed, the
                    // string stays empty and the IN clause below is empty.
                    if (!string.IsNullOrEmpty(PidCollection))
                    {
                        PidCollection = PidCollection.Substring(1);
                    }

                    dt.Clear();
                    // The query uses the id list to load the product rows. Each row's Id then
                    // drives the per-item query.
                    ProductQuery = "select * from ProductDtls  where Id in (" + PidCollection + ")";
                    dt = objdal.GetDataTable(ProductQuery);

                    foreach (DataRow row in dt.Rows)
                    {
                        // ItemDescr is pasted directly after Itemname, so it must be empty or a
                        // column expression that begins with a comma.
                        // AddItemsInGridOnBarTextChange reads an ItemDesc column whenever
                        // ItemDescr is not empty.
                        ProductQuery = "select Itemname " + ItemDescr + ", HSN as HSNcode, " + PriceCalculation + " as PricePerUnit, Stock as Stock, UOM as UOM,GST as GSTrate,MinQty,ISNULL(MinDiscount,0)as MinDiscount,ISNULL(MaxDiscount,0)as MaxDiscount,ISNULL(MinPrice,0)as MinPrice,ISNULL(MaxPrice,0) as MaxPrice,Isnull(MRP,0) As MRP,RmId from ProductDtls  where Id =" + Convert.ToString(row["Id"]);
                        // IsBarcode is passed as true because AddItemsInGridOnBarTextChange
                        // returns at once when it is false.
                        AddItemsInGridOnBarTextChange(ProductQuery, true, false);
                        cal();
                    }
                }
            }
        }
        /// <summary>
        /// Shows the customer details held in the form's fields together with the advance amount.
        /// Any error is ignored.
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
        private void btnpreview_Click(object sender, EventArgs e)
        {
            try
            {
                PrintShowBill();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }
        /// <summary>
        /// The Delete key removes the grid row that holds the current cell after the user confirms,
        /// with "No" as the default button. Exceptions, such as there being no current cell, are
        /// ignored.
        /// </summary>
        private void dataGridViewBillGeneration_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                int crow = dataGridViewBillGeneration.CurrentCell.RowIndex;
                if (crow > -1)
                {
                    if (e.KeyCode == Keys.Delete)
                    {
                        if (MessageBox.Show("Are you sure you want to Delete?", "Close", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button2).ToString() == "Yes")
                        {
                            dataGridViewBillGeneration.Rows.RemoveAt(crow);
                            dataGridViewBillGeneration.Refresh();
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        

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
        /// Saving without printing reuses the bill-generation handler. The flag is set first so
        /// that handler can tell the two cases apart.
        /// </summary>
        private void btnSaveOnly_Click(object sender, EventArgs e)
        {
            btnSaveOnlyCliked = true;
            // PerformClick raises Click only when btnGenerateBill can be selected, that is when it
            // is visible and enabled. If it is hidden, nothing is saved.
            btnGenerateBill.PerformClick();  
        }

        /// <summary>
        /// Recalculates on every keystroke in the discount percent. Errors while typing, such as a
        /// half-typed number, are ignored.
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
        /// On leaving the percent field, the discount amount is derived from the percent first,
        /// then cal() recalculates the bill using that amount.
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
                DataAccessLayer.DataAccessClass.SendExcepToDB(ex);
                MessageBox.Show(ex.Message);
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
                        txtDisPercent.SelectAll();
                    }
                    if (txtDisPercent.Text == "0")
                    {
                        txtDisPercent.Text = "0";
                    }
                    if (BillDiscount == "True")
                    {
                        // disAmt is the base times the percent divided by 100, rounded to two
                        // places. Example: a base of 2500 at 4 gives 100. A zero percent gives 0.
                        if (Convert.ToDouble(txtDisPercent.Text) != 0.0)
                        {
                            // The base is txtSubTotal when companyName contains this marker
                            // string, and txtOtherPlusTot otherwise.
                            if(companyName.Contains("prirotor"))
                            {
                                disAmt = Math.Round(Convert.ToDouble(txtSubTotal.Text) * Convert.ToDouble(txtDisPercent.Text) / 100, 2);

                            }
                            else
                            {
                                disAmt = Math.Round(Convert.ToDouble(txtOtherPlusTot.Text) * Convert.ToDouble(txtDisPercent.Text) / 100, 2);

                            }
                         
                        }
                        else
                        {
                            disAmt = 0.0;
                        }

                        txtDisAmt.Text = disAmt.ToString();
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
        /// Takes the discount amount typed by the user, subtracts it from the running total and
        /// derives the matching percent. Runs only when BillDiscount is "True". Blank fields are
        /// first set to "0".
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
                    if (txtDisPercent.Text == "0" )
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

                    // The subtraction uses whatever txtOtherPlusTot holds when this runs. A second
                    // call without a recalculation in between takes the discount off again. The
                    // result is also copied to lblFinalamt.
                    txtOtherPlusTot.Text = (Math.Round(Convert.ToDouble(txtOtherPlusTot.Text) - Convert.ToDouble(txtDisAmt.Text), 2)).ToString();
                    lblFinalamt.Text = txtOtherPlusTot.Text;                   
                            
                    
                    // The percent is 100 minus the share of the subtotal left after the discount,
                    // which works out to the discount divided by the subtotal. Example: subtotal
                    // 2000 and discount 100 give 100 − 95 = 5.
                    txtDisPercent.Text = Math.Round(100 - ((Convert.ToDouble(txtSubTotal.Text) - Convert.ToDouble(txtDisAmt.Text)) / Convert.ToDouble(txtSubTotal.Text)) * 100, 2).ToString();
                    // A zero subtotal divides by zero and gives NaN or an infinity. Their text is
                    // recognised by "N" or "∞" and replaced by "0".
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
        }

        private void txtDisAmt_Leave(object sender, EventArgs e)
        {
            try
            {

                calDisAmount();
                cal();


            }
            catch (Exception ex)
            {
                DataAccessLayer.DataAccessClass.SendExcepToDB(ex);
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Each extra-copy button only sets BillFlag to the copy's caption before PrintShowBill, so
        /// one print routine produces every copy.
        /// </summary>
        private void btnduplicate_Click(object sender, EventArgs e)
        {
            try
            {
                BillFlag = "DUPLICATE COPY";
                PrintShowBill();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        

        private void btntriplicate_Click(object sender, EventArgs e)
        {
            try
            {
                BillFlag = "TRIPLICATE COPY";
                PrintShowBill();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void btntransporter_Click(object sender, EventArgs e)
        {
            try
            {
                BillFlag = "TRANSPORTER COPY";
                PrintShowBill();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void btnrecord_Click(object sender, EventArgs e)
        {
            try
            {
                BillFlag = "RECORD COPY";
                // For companies whose name contains this marker, the record copy is captioned
                // "OFFICE COPY".
                if (companyName.Contains("prirotor"))
                {
                    BillFlag = "OFFICE COPY";

                }
                PrintShowBill();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

      
        /// <summary>
        /// Every keystroke in the percent field goes through objdal.KeyPress_For_Float_Value.
        /// </summary>
        private void txtDisPercent_KeyPress(object sender, KeyPressEventArgs e)
        {
            objdal.KeyPress_For_Float_Value(sender, e);
        }

        private void txtDisPercent_Click(object sender, EventArgs e)
        {
            txtDisPercent.SelectAll();
        }

        private void txtOtherCharges_Click(object sender, EventArgs e)
        {
            txtOtherCharges.SelectAll();
        }

       

        /// <summary>
        /// Other charges trigger cal() only when the text is non-empty. An empty box just selects
        /// its contents, so the next typed digit replaces it.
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
        /// Puts the BillFormat saved for FYearId into cbReportType. If none is saved, the first
        /// listed format is selected instead.
        /// </summary>
        private void ReportType()
        {
            string ReportType = objCU.getvalue("SELECT BillFormat FROM BillConfig WHERE FYearId="+ FYearId + " ");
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
        /// Shows and relabels the transport and order fields to suit the format in cbReportType.
        /// Visibility is reset at the start, but captions such as lblOrderNo, lblDispatch and
        /// lblPaymentTerms keep whatever an earlier format set. None of the branches here makes
        /// lblFormat or cbFormat2 visible.
        /// </summary>
        private void visibilityBillFormat()
        {
            try
            {
                pnlEstAndGSt.Visible = false;
                // Fields that an earlier format hid are shown again first; each format below hides
                // its own.
                lblDestination.Visible = true;
                txtDestination.Visible = true;
                lblOrderDate.Visible = true;
                dtpOrderDate.Visible = true;
                lblDispatch.Visible = true;
                txtDispatchThrough.Visible = true;
                lblPaymentTerms.Visible = true;
                txtPaymentTerms.Visible = true;
                // Both transport formats share the same layout. Only the destination caption is
                // set here.
                if (cbReportType.Text == "TRANSPORT FORMAT"  || cbReportType.Text == "TRANSPORT FORMAT2" )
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
                    // The traders format reuses the transport fields for transporter, vehicle
                    // number, PO number and LR number, and hides the order date.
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
                    pnlTransport.Visible = true;
                    lblPaymentTerms.Visible = false;
                    txtPaymentTerms.Visible = false;
                    lblDispatch.Text = "VENDOR CODE";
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
                    // The F/M format shows pnlEstAndGSt and hides the destination. pnlTransport
                    // keeps whatever visibility it already had.
                    pnlEstAndGSt.Visible = true;
                    lblDestination.Visible = false;
                    txtDestination.Visible = false;
                }
                else
                {
                    // Any format not listed above hides the transport panel.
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
        /// dt is a form-wide field that AddItemsInGridOnBarTextChange also overwrites. It is
        /// cleared before CustTypeRate runs.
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
        /// Customer details are reloaded on every text change, not only on selection. Errors from
        /// partial names are ignored.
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
        /// Runs Query and adds the first product returned to the bill grid. It works out the rate,
        /// tax and totals, then either appends a row or raises the quantity of a row with the same
        /// item name. Finally it fills the Field1–Field6 columns and recalculates the totals. Any
        /// exception is shown as a message.
        /// </summary>
        private void AddItemsInGridOnBarTextChange(string Query, bool IsBarcode, bool IsSrNo)
        {
            double Rate;
            double totalamt = 0;
            String itemname1, Field1Value;
            String HSN;
            String UOM;
            string RmId = "";
            try
            {
                query = Query;
                int StockRow = 0;
                int TableRow = 0;

                // Nothing is added unless IsBarcode is true.
                if (IsBarcode)
                    {
                        string barcode = txtbarcode.Text;
                    }
                    else
                    {
                    return;
                    }
                ItemDesc1 = "";
                dt = objdal.GetDataTable(query);
                if (dt.Rows.Count > 0)
                {
                       // A storage location is shown only when RmId is not empty, a single space
                       // or "0".
                       RmId = Convert.ToString(dt.Rows[0]["RmId"]);
                    if (RmId != string.Empty && RmId != " " && RmId != "0")
                    {
                      pnlLocation.Visible = true;
                       
                        objdal.DisplayItemLocation(RmId, lblItemLocation);
                    }
                    itemname1 = Convert.ToString(dt.Rows[0]["Itemname"]);
                        if (ItemDescr != string.Empty)
                        {
                            ItemDesc1 = Convert.ToString(dt.Rows[0]["ItemDesc"]);
                        }
                        
                    string MRP = Convert.ToString(dt.Rows[0]["MRP"]);

                    // With customer-wise rates on, a RateMaster rate for this customer and item
                    // overrides the product price. An empty result falls back to PricePerUnit.
                    if (CustWiseProductRate == "True")
                    {
                        str = "SELECT ISNULL(Rate,0) FROM RateMaster r INNER JOIN ProductDtls p on r.Id=p.Id WHERE CustId='" + Convert.ToString(CustId).Replace("'", "''") + "' and ItemName=N'" + itemname1.Replace("'", "''") + "'";
                        string CustWiseRate = objCU.getvalue(str);
                        if (!string.IsNullOrEmpty(CustWiseRate))
                        {
                            Rate = Math.Round(Convert.ToDouble(CustWiseRate), 2);
                        }
                        else
                        {
                            Rate = Math.Round(Convert.ToDouble(dt.Rows[0]["PricePerUnit"]), 2);
                        }
                    }
                    else
                    {
                        Rate = Math.Round(Convert.ToDouble(dt.Rows[0]["PricePerUnit"]), 2);


                    }

                        // The starting quantity is 0 under "TEMPLATE WISE" and 1 otherwise, so
                        // template-wise rows start with a zero amount.
                        if (TempletType == "TEMPLATE WISE")
                        {
                            Field1Value = Convert.ToString(0);
                          
                        }
                        else
                        {
                            Field1Value = Convert.ToString(1);

                        }
                    HSN = Convert.ToString(dt.Rows[0]["HSNcode"]);
                        UOM = Convert.ToString(dt.Rows[0]["UOM"]);
                    double GSTrate;
                    // Under bill-wise GST the row carries a rate of 0, unless companyName contains
                    // the marker, in which case the product's rate is kept.
                    if (GstCalculation == "BillWise"  )
                    {
                        if(companyName.Contains("prirotor"))
                        {
                            GSTrate = Convert.ToDouble(dt.Rows[0]["GSTrate"]);
                        }
                        else
                        {
                            GSTrate = 0;
                     
                        }


                    }
                    else
                    {
                        GSTrate = Convert.ToDouble(dt.Rows[0]["GSTrate"]);
                    }

                    // With "IncludedGst" the price is used as it is. Otherwise GST is divided out
                    // of the price. Example: 118 at 18 gives 118 / 118 × 100 = 100.
                    if (ItemPriceGstCalculation == "IncludedGst")
                        {
                        Rate = Math.Round(Convert.ToDouble(Rate), 2);

                        }
                    else
                        {
                            Rate = Math.Round(Convert.ToDouble(Rate) / (Convert.ToDouble(GSTrate) + 100) * 100, 2);
                        }
                        // Example: rate 100, quantity 1 and GST 18 give a taxable amount of 100,
                        // GST of 18 and a Total of 118. The GST amount is forced to "0" for the
                        // marker company.
                        totalamt = Math.Round(Rate * Convert.ToDouble(Field1Value), 2);
                        String gstamt = Convert.ToString(Math.Round(Convert.ToDouble(totalamt * GSTrate / 100), 2));
                    if(companyName.Contains("prirotor"))
                    {
                        gstamt = "0";

                    }
                    String Stock = Convert.ToString(dt.Rows[0]["Stock"]);
                   
                    double taxabletotalamt = totalamt;
                    double Total = Math.Round(taxabletotalamt + Convert.ToDouble(gstamt), 2);
                        // A grid with at most one row gets the item added without searching.
                        // TableRow stays 0, which is where the field columns below are written.
                        if (dataGridViewBillGeneration.Rows.Count <= 1)
                        {
                          dataGridViewBillGeneration.Rows.Add(0, itemname1, ItemDesc1, Stock, HSN, Field1Value, 0, UOM, Rate,totalamt,0,0, taxabletotalamt,GSTrate.ToString(), gstamt, Total);
                          txtbarcode.Text = string.Empty;
                        }
                    else
                    {
                        // The last row is left out of the search. If nothing matches, TableRow
                        // ends at Rows.Count−1, the index the new row gets from Rows.Add. An empty
                        // ItemName cell makes ToString throw, which the catch reports.
                        for (TableRow = 0; TableRow < dataGridViewBillGeneration.Rows.Count-1; TableRow++)
                        {
                          
                            if (dataGridViewBillGeneration.Rows[TableRow].Cells["ItemName"].Value.ToString() == itemname1)
                            {
                                countRow++;
                                StockRow = TableRow;
                                break;

                            }

                        }

                        // This depends on countRow being 1 on entry. A match raises it to 2 and
                        // takes the quantity branch, which resets it to 1. With no match it stays
                        // 1 and a new row is appended.
                        if (countRow == 1)
                        {
                            dataGridViewBillGeneration.Rows.Add(0, itemname1, ItemDesc1, Stock, HSN, Field1Value, 0, UOM, Rate, totalamt, 0, 0, taxabletotalamt, GSTrate.ToString(), gstamt, Total);

                        }


                        else
                        {
                            // StockRow equals TableRow here because the search loop broke at the
                            // match, so the field columns below go to the same row.
                            double count = 0;
                            count = Convert.ToDouble(dataGridViewBillGeneration.Rows[StockRow].Cells["Qty"].Value);
                            dataGridViewBillGeneration.Rows[StockRow].Cells["Qty"].Value = Convert.ToDouble(count + 1);
                            // Total is rewritten as the new quantity times Rate, as a two-decimal
                            // string. Example: quantity 2 at 50 becomes 3 and "150.00". GST is not
                            // added into this cell.
                            dataGridViewBillGeneration.Rows[StockRow].Cells["Total"].Value =Convert.ToDouble(((count + 1) * (Convert.ToDouble(Rate)))).ToString("#######0.00");

                            countRow = 1;
                        }
                        txtbarcode.Text = string.Empty;
                        
                    }
                    // The Field labels are column names, and each non-empty one gets its value in
                    // row TableRow. Field1 is 0 when free-quantity calculation is on.
                    if (!string.IsNullOrEmpty(Field1Label))
                    {
                        if (FreeQtyCalculation == "True")
                        {
                            dataGridViewBillGeneration.Rows[TableRow].Cells[Field1Label].Value = 0;

                        }
                        else
                        {
                            dataGridViewBillGeneration.Rows[TableRow].Cells[Field1Label].Value = ProdField1Value;

                        }
                                
                    }
                    if (!string.IsNullOrEmpty(Field2Label))
                    {
                        // When LPPrice is "True", Field2 receives the last purchase price, which
                        // is "0" if there is none. Otherwise it receives the ProdField2Value
                        // already held.
                        if(LPPrice=="True")
                        {
                            str = " SELECT PricePerUnit FROM PurchaseProductDtls WHERE Flag='A' AND PPDID=" +
                                                 "( SELECT MAX(PPDID) FROM PurchaseProductDtls WHERE Itemname=N'" + itemname1.Replace("'", "''") + "')";
                            string Rate2 = objCU.getvalue(str);
                            if (string.IsNullOrEmpty(Rate2))
                            {
                                Rate2 = "0";
                            }
                            ProdField2Value = Rate2;
                        }           
                        dataGridViewBillGeneration.Rows[TableRow].Cells[Field2Label].Value = ProdField2Value;


                    }
                    if (!string.IsNullOrEmpty(Field3Label))
                    {
                        dataGridViewBillGeneration.Rows[TableRow].Cells[Field3Label].Value = ProdField3Value;

                    }
                    if (!string.IsNullOrEmpty(Field4Label))
                    {
                        dataGridViewBillGeneration.Rows[TableRow].Cells[Field4Label].Value = ProdField4Value;

                    }
                    if (!string.IsNullOrEmpty(Field5Label))
                    {
                        dataGridViewBillGeneration.Rows[TableRow].Cells[Field5Label].Value = ProdField5Value;

                    }
                    if (!string.IsNullOrEmpty(Field6Label))
                    {
                        dataGridViewBillGeneration.Rows[TableRow].Cells[Field6Label].Value = ProdField6Value;

                    }

                    // For unit-quantity calculation, Field1, Field2 and Field3 cells that are
                    // empty start at 1, so a product of these columns starts at 1 instead of
                    // failing on null.
                    if (Field1Label != string.Empty && Field2Label != string.Empty && Field3Label != string.Empty )
                    {
                        if (UnitQtyCalculation == "True")
                        {
                            if (dataGridViewBillGeneration[Field1Label, TableRow].Value == null)
                            {

                                dataGridViewBillGeneration.Rows[TableRow].Cells[Field1Label].Value = 1;
                            }
                            if (dataGridViewBillGeneration[Field2Label, TableRow].Value == null)
                            {
                                dataGridViewBillGeneration.Rows[TableRow].Cells[Field2Label].Value = 1;
                            }

                            if (dataGridViewBillGeneration[Field3Label, TableRow].Value == null)
                            {
                                dataGridViewBillGeneration.Rows[TableRow].Cells[Field3Label].Value = 1;
                            }
                        }
                    }
                    // Scrolls so the last row is visible after the add.
                    dataGridViewBillGeneration.FirstDisplayedScrollingRowIndex = dataGridViewBillGeneration.Rows.Count - 1;

                    // Recalculates the bill totals after every add or quantity change.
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
        /// Checks the typed bill type when focus leaves. Empty text selects the first item. Text
        /// that no item starts with is rejected and focus is returned.
        /// </summary>
        private void cbBillType_Leave(object sender, EventArgs e)
        {

            try
            {
                if (cbBillType.Text != string.Empty)
                {
                    // FindString matches the first item that starts with the text, ignoring case.
                    // A prefix such as "ca" is accepted without being completed.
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

        /// <summary>
        /// Checks the bill format when focus leaves, the same way as cbBillType: empty text picks
        /// the first format and unmatched text keeps focus here.
        /// </summary>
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

        /// <summary>
        /// Checks the state type when focus leaves: a prefix match is accepted, empty text selects
        /// the first item, and anything else returns focus here.
        /// </summary>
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

        /// <summary>
        /// Checks the typed state name when focus leaves, using the same prefix rules as the other
        /// combo boxes.
        /// </summary>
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

        /// <summary>
        /// Checks the typed bill number against the list when focus leaves. A number that only
        /// starts like a listed one still passes FindString.
        /// </summary>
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

        /// <summary>
        /// Selects all on click so a scanned or typed barcode replaces the old text.
        /// </summary>
        private void txtbarcode_Click(object sender, EventArgs e)
        {
            txtbarcode.SelectAll();
        }
    }
}
