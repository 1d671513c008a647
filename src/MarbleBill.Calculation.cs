/*
 * Sets up and runs the bill-generation form's grid layout, stock settings and payment totals.
 * ColumnVisiablity reads the bill configuration flags and hides grid columns and panels. It adds
 * the width of each hidden column to ColStockWidth so the grid can be narrowed and re-centred.
 * CheckAllowedStockAndDirectSales loads the stock options from BillConfig, or asks for them and
 * stores them when the financial year has no configuration row. FillGrid lists a customer's
 * unbilled invoice vouchers, while bindCustDetails and fillGrid2 copy an estimation into the bill
 * grid. cal turns the form's text boxes into the final amount, round-off, pending amount,
 * remaining opening balance and advance, and the payment boxes' handlers call it again.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceProcess;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;

namespace MelraRia
{
    public partial class MarbleBill : Form
    {
        #region Columns Visiablity
        /// <summary>
        /// Flags are compared as text, so any value other than exactly "False" leaves that column
        /// visible. This method only adds to ColStockWidth and never resets it, so the final resize
        /// depends on the value ColStockWidth holds on entry.
        /// </summary>
        public void ColumnVisiablity()
        {
            try
            {
                // Must run first because it fills the string flags tested below; without it they
                // keep whatever values they held before.
                GetBillConfigDtls(); // Calling the GetBillConfigDtls() Function to get the Configuration details.
                if (BillDiscount == "False")
                {
                    pnlDiscount.Visible = false;
                }
                else
                {
                    pnlDiscount.Visible = true;
                }
                if (ShowDiscount == "False")
                {
                    string[] hide = { "CellDisPercent", "Discount", "Taxableamt", "Total" };
                    objdal.GridColumnVisibleFalse(dataGridViewBillGeneration, hide);
                    lblDisTot.Visible = false;
                    // The four hidden widths are summed for the resize at the end; for example,
                    // four columns 60 wide each add 240 to ColStockWidth.
                    ColStockWidth = ColStockWidth + dataGridViewBillGeneration.Columns["CellDisPercent"].Width;
                    ColStockWidth = ColStockWidth + dataGridViewBillGeneration.Columns["Discount"].Width;
                    ColStockWidth = ColStockWidth + dataGridViewBillGeneration.Columns["Taxableamt"].Width;
                    ColStockWidth = ColStockWidth + dataGridViewBillGeneration.Columns["Total"].Width;
                }

                if (GstCalculation == "BillWise")
                {
                    string[] hide = { "Taxableamt", "GSTrate", "GSTamt" };
                    objdal.GridColumnVisibleFalse(dataGridViewBillGeneration, hide);
                    pnlGst.Visible = true;
                    lblTotalSgst.Visible = true;
                    // Taxableamt's width was already counted when ShowDiscount is "False", so it
                    // is added here only in the other case, and its space is not reclaimed twice.
                    if (ShowDiscount != "False")
                    {
                        ColStockWidth = ColStockWidth + dataGridViewBillGeneration.Columns["Taxableamt"].Width;
                    }
                    ColStockWidth = ColStockWidth + dataGridViewBillGeneration.Columns["GSTrate"].Width;
                    ColStockWidth = ColStockWidth + dataGridViewBillGeneration.Columns["GSTamt"].Width;
                }
                if (ShowHsnCode == "False")
                {
                    string[] hide = { "HSNcode" };
                    objdal.GridColumnVisibleFalse(dataGridViewBillGeneration, hide);
                    if (Convert.ToDouble(CalculationUnit) > 0)
                    {
                        ColStockWidth = ColStockWidth + dataGridViewBillGeneration.Columns["HSNcode"].Width - 35;
                    }
                    else
                    {
                        ColStockWidth = ColStockWidth + dataGridViewBillGeneration.Columns["HSNcode"].Width;
                    }
                }
                if (ShowUom == "False")
                {
                    string[] hide = { "unit" };
                    objdal.GridColumnVisibleFalse(dataGridViewBillGeneration, hide);
                    ColStockWidth = ColStockWidth + dataGridViewBillGeneration.Columns["unit"].Width;
                }
                if (ShowStock == "False")
                {
                    string[] hide = { "Stock" };
                    objdal.GridColumnVisibleFalse(dataGridViewBillGeneration, hide);
                    ColStockWidth = ColStockWidth + dataGridViewBillGeneration.Columns["Stock"].Width;
                }
                if (ShowItemDesc == "False")
                {
                    // ItemDesc is hidden but its width is not added to ColStockWidth, so the grid
                    // keeps that space.
                    string[] hide = { "ItemDesc" };
                    objdal.GridColumnVisibleFalse(dataGridViewBillGeneration, hide);
                }
                if (UnitQtyCalculation == "False")
                {
                    string[] hide = { "UnitQty" };
                    objdal.GridColumnVisibleFalse(dataGridViewBillGeneration, hide);
                    ColStockWidth = ColStockWidth + dataGridViewBillGeneration.Columns["UnitQty"].Width;
                }

                if (CalculationByUnitSize == "False")
                {
                    string[] hide = { "BoxSize" };
                    objdal.GridColumnVisibleFalse(dataGridViewBillGeneration, hide);
                    ColStockWidth = ColStockWidth + dataGridViewBillGeneration.Columns["BoxSize"].Width;
                }
                // Only the exact value "Barcode" shows the barcode panel; any other value hides
                // it.
                if (BillByProductOrBarcode == "Barcode")
                {
                    pnlBarcode.Visible = true;
                }
                else
                {
                    pnlBarcode.Visible = false;
                }
                if (VoucherNoVisiablity == "True")
                {
                    pnlVoucherno.Visible = true;
                }
                else
                {
                    pnlVoucherno.Visible = false;
                }
                // Shrinks the grid by the total hidden width and moves it right by half of that,
                // so its centre stays put. For example, a grid 900 wide with ColStockWidth 200
                // becomes 700 wide and shifts 100 right. Height and top are fixed at 206 and 104.
                dataGridViewBillGeneration.Size = new System.Drawing.Size(dataGridViewBillGeneration.Width - ColStockWidth, 206);
                dataGridViewBillGeneration.Location = new System.Drawing.Point(dataGridViewBillGeneration.Location.X + (ColStockWidth / 2), 104);
            }
            catch (Exception ex)
            {
                // A failure such as an unknown column name stops the method here, so the resize
                // and the panel settings after the failing step are skipped.
                MessageBox.Show(ex.Message);
            }
        }
        #endregion
        /// <summary>
        /// Reads BillConfig for the current FYearId. A row whose IsMaintainStock is "True" loads
        /// the two permission flags; a row with any other value returns without changing anything.
        /// The prompts run only when no row exists. There is no try block, so a failed conversion
        /// propagates to the caller.
        /// </summary>
        private void CheckAllowedStockAndDirectSales()
        {
            // Empties dtTransaction, the table of SQL statements that the steps below add to with
            // Rows.Add and then pass to InsertUpdateDeleteData.
            objdal.dtTransaction.Clear();
            str = "Select * from BillConfig where FYearID=" + FYearId + "";
            dt = objdal.GetDataTable(str);
            if (dt.Rows.Count > 0)
            {
                isMaintainstk = Convert.ToString(dt.Rows[0]["IsMaintainStock"]);
                if (isMaintainstk == "True")
                {
                    IsMaintainStock = true;
                    // Convert.ToBoolean throws on a DBNull column value, so both columns need a
                    // value whenever stock is maintained.
                    IsAllowedStkInNegative = Convert.ToBoolean(dt.Rows[0]["IsAllowedStkInNegative"]);
                    IsAllowedDirectSales = Convert.ToBoolean(dt.Rows[0]["IsAllowedDirectSales"]);

                }
                else
                {
                    // Stock maintenance is off, so IsMaintainStock and both permission flags keep
                    // the values they held before this call.
                    return;
                }
            }
            else
            {
                // An empty string marks "no configuration row", which is the only case that
                // reaches the prompts below.
                isMaintainstk = "";
            }

            if (isMaintainstk == "")
            {
                // Button2, the No button, is the default, and the choice is compared through the
                // DialogResult's text "Yes".
                if (MessageBox.Show("Do you want to Maintain Stock ?\nClick Yes to allow else No", "Close", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button2).ToString() == "Yes")
                {
                    str = "Select * from BillConfig where FYearID=" + FYearId + "";
                    dt = objdal.GetDataTable(str);
                    // Checks again for a row, inserts one with IsMaintainStock 1 if none exists,
                    // and then the update sets the flag on the row either way.
                    if (dt.Rows.Count <= 0)
                    {
                        objdal.InsertUpdateDeleteData("INSERT INTO BillConfig (IsMaintainStock,FYearID,MainMenuDesign) VALUES (1," + FYearId + ",'HORIZONTAL ONLY') ");
                    }
                    str = "update BillConfig set IsMaintainStock='1' where FYearId=" + FYearId + " ";
                    objdal.InsertUpdateDeleteData(str);
                    IsMaintainStock = true;

                    string stockNegative;
                    string newItemDirectSale;
                    string CheckStatus = "Select IsMaintainStock from BillConfig where FYearID=" + FYearId + "";
                    isMaintainstk = objCU.getvalue(CheckStatus);
                    if (IsMaintainStock = true)
                    {

                        str = "";
                        stockNegative = "SELECT IsAllowedStkInNegative FROM BillConfig WHERE FYearId=" + FYearId + " ";
                        objCU.getvalue(stockNegative);
                        str = "";
                        // The answer is queued as an update in dtTransaction and run as a batch.
                        // The flag is then read back from the database, so the in-memory value
                        // matches what was stored; only the text "True" counts as allowed.
                        if (MessageBox.Show("Do you want to allow stock in minus?\nClick Yes to allow else No", "Close", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button2).ToString() == "Yes")
                        {
                            str = "update BillConfig set IsAllowedStkInNegative='1' where FYearId=" + FYearId + " ";
                            objdal.dtTransaction.Rows.Add(str);
                        }
                        else
                        {
                            str = "update BillConfig set IsAllowedStkInNegative='0' where FYearId=" + FYearId + " ";
                            objdal.dtTransaction.Rows.Add(str);
                        }
                        objdal.InsertUpdateDeleteData(objdal.dtTransaction);
                        if (objCU.getvalue(stockNegative) == "True")
                        {
                            IsAllowedStkInNegative = true;
                        }
                        else
                            IsAllowedStkInNegative = false;

                        newItemDirectSale = "SELECT IsAllowedDirectSales FROM BillConfig WHERE FYearId=" + FYearId + " ";
                        objCU.getvalue(newItemDirectSale);

                        // Follows the same pattern as the negative-stock question: the update is
                        // queued, the batch is run, and the stored value is read back into
                        // IsAllowedDirectSales.
                        if (MessageBox.Show("Do you want to allow to Direct sale product is not in list?\nClick Yes to allow else No", "Close", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button2).ToString() == "Yes")
                        {
                            str = "update BillConfig set IsAllowedDirectSales='1' where FYearId=" + FYearId + " ";
                            objdal.dtTransaction.Rows.Add(str);
                        }
                        else
                        {
                            str = "update BillConfig set IsAllowedDirectSales='0' where FYearId=" + FYearId + " ";
                            objdal.dtTransaction.Rows.Add(str);
                        }
                        objdal.InsertUpdateDeleteData(objdal.dtTransaction);
                        if (objCU.getvalue(newItemDirectSale) == "True")
                        {
                            IsAllowedDirectSales = true;
                        }
                        else
                            IsAllowedDirectSales = false;

                        objdal.InsertUpdateDeleteData(objdal.dtTransaction);
                        return;
                    }
                }
                else
                {
                    // Declining stores 0, but this update only changes an existing row and nothing
                    // is inserted on this path; the in-memory IsMaintainStock is set to false
                    // regardless.
                    str = "update BillConfig set IsMaintainStock='0' where FYearId=" + FYearId + " ";
                    objdal.InsertUpdateDeleteData(str);
                    IsMaintainStock = false;
                }
            }
        }
        /// <summary>
        /// Lists the vouchers of the customer named in cbCustName that are active (Flag 'A'), of
        /// type Invoice, in the current financial year, and not yet tied to a bill (BillId IS
        /// NULL). Single quotes in the name are doubled so the name stays inside the SQL literal.
        /// </summary>
        public void FillGrid()
        {
            try
            {
                dt.Rows.Clear();
                dgvVoucherDtls.Rows.Clear();
                string str = "";
                str = "SELECT V.VoucherNo,TotalQty,Vdate,VehcNo,AllMaterialName,ISNULL(VoucherPaid,0) as VoucherPaid FROM Voucher V INNER JOIN  CustomerMaster CM ON CM.Custid=V.Custid"
                    + "    where V.Flag='A' AND Cm.Custname=N'" + cbCustName.Text.Trim().Replace("'", "''") + "' AND BillId IS NULL AND V.FYearID='" + FYearId + "' and VoucherType='Invoice'";
                dt = objdal.GetDataTable(str);
                // The headers must exist before Rows.Add below, which fills the six named columns
                // by position.
                addDataGridHeaders();
                if (dt.Rows.Count > 0)
                {
                    pnlVoucherDtls.Visible = true;
                    // When vouchers are found, the bill grid is passed to
                    // GridViewReadOnlyTrueFalse with true, and the voucher panel is shown.
                    objdal.GridViewReadOnlyTrueFalse(dataGridViewBillGeneration, true);
                    foreach (DataRow dr in dt.Rows)
                    {
                        // Remove(11) keeps the first 11 characters of Vdate's text. A date string
                        // of 11 characters or fewer makes Remove throw, and the catch reports it.
                        dgvVoucherDtls.Rows.Add(dr["VoucherNo"].ToString(), dr["TotalQty"].ToString(), dr["Vdate"].ToString().Remove(11), dr["VehcNo"].ToString(), dr["AllMaterialName"].ToString(), dr["VoucherPaid"].ToString());
                    }
                    string[] dv = { "VOUCHER NO", "TOTAL QTY", "VOUCHER DATE", "VEHICLE NO", "PRODUCT NAME" };
                    // The five data columns are made read-only, which leaves the checkbox column
                    // as the only one the user can edit; VoucherPaid stays in each row but is
                    // hidden.
                    objdal.GridColumnReadOnlyTrue(dgvVoucherDtls, dv);
                    string[] dv1 = { "VoucherPaid" };
                    objdal.GridColumnVisibleFalse(dgvVoucherDtls, dv1);
                }
                else
                {
                    MessageBox.Show("No Records Found");
                }
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        //addDataGridHeaders
        private void addDataGridHeaders()
        {
            try
            {
                // Setting ColumnCount to 6 trims any checkbox column a previous call added, so
                // each call ends with seven columns and the checkbox last.
                dgvVoucherDtls.ColumnCount = 6;
                dgvVoucherDtls.Columns[0].Name = "VOUCHER NO";
                dgvVoucherDtls.Columns[1].Name = "TOTAL QTY";
                dgvVoucherDtls.Columns[2].Name = "VOUCHER DATE";
                dgvVoucherDtls.Columns[3].Name = "VEHICLE NO";
                dgvVoucherDtls.Columns[4].Name = "PRODUCT NAME";
                dgvVoucherDtls.Columns[5].Name = "VoucherPaid";
                System.Windows.Forms.DataGridViewCheckBoxColumn chk = new System.Windows.Forms.DataGridViewCheckBoxColumn();
                chk.Name = "chk_column";
                chk.HeaderText = "";
                chk.HeaderCell.Style.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
                dgvVoucherDtls.Columns.Add(chk);
                dgvVoucherDtls.Columns[0].Width = 50;
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Fills ddlan with the distinct SUBHEAD entries that have MainId '7' and Action 'ON',
        /// showing the name and keeping SubId as the value. ValueMember and DisplayMember are set
        /// before DataSource so the binding uses them.
        /// </summary>
        private void bindBankName()
        {
            try
            {
                ddlan.Items.Clear();
                DataTable dtBankAc = new DataTable();
                dtBankAc = objdal.GetDataTable("SELECT DISTINCT SubId,SubHead FROM SUBHEAD WHERE MainId='7' and Action ='ON'");
                if (dtBankAc.Rows.Count > 0)
                {
                    ddlan.ValueMember = "SubId";
                    ddlan.DisplayMember = "Subhead";
                    ddlan.DataSource = dtBankAc;
                }
                else
                {
                    // With no matching rows, the user is asked to add a bank and panel1 is hidden.
                    MessageBox.Show("Please add bank name in sub head.");
                    panel1.Visible = false;
                }
            }
            catch (Exception eX)
            {
            }
        }

        public void bindCustDetails()
        {
            // Runs MaxBillid before the estimation is loaded.
            MaxBillid();

            // Loads the active estimation with number QID in the current year, joined to its
            // customer; single quotes in QID are doubled. When nothing matches, the form is left
            // unchanged.
            dtquo = objdal.GetDataTable("select * from Estimation e inner join CustomerMaster ci on e.Custid=ci.Custid where QuoNo='" + QID.Replace("'", "''") + "' and e.Flag='A' AND Fyearid='" + FYearId + "'");

            if (dtquo.Rows.Count > 0)
            {
                cbCustName.Text = dtquo.Rows[0]["Custname"].ToString();
                txtDisPercent.Text = dtquo.Rows[0]["Discountper"].ToString();
                txtDisAmt.Text = dtquo.Rows[0]["Discountamt"].ToString();
                cbBillGstPer.Text = dtquo.Rows[0]["TotalBillGstSlab"].ToString();
                txtBillGstAmt.Text = dtquo.Rows[0]["TotalBillGstAmt"].ToString();
                // The header values are copied first, so the cal runs that fillGrid2 triggers per
                // row use this discount and GST slab.
                fillGrid2();
            }
        }

        /// <summary>
        /// Copies the lines of estimation QID into the bill grid and recomputes the totals after
        /// each line is added.
        /// </summary>
        public void fillGrid2()
        {
           
            try
            {
                string str = "";
                dt.Clear();
                if (QID != "")
                {
                    // ItemDescr is spliced straight into the column list, so it is either empty or
                    // a fragment that begins with a comma; when it is non-empty, the loop reads an
                    // ItemDesc column from the result. (2-2) AS Stock returns a constant 0 stock
                    // for every line.
                    str = "Select QuoNo,Itemname " + ItemDescr + ",(2-2) AS Stock ,HSN,qty,UOM,PricePerUnit, total,ISNULL (Discountper,0)as Dis,discount,taxableAmt, GSTrate,GSTamt,TotalAmt from EstimationDtls where QuoNo='" + QID.Replace("'", "''") + "' and Flag='A' AND Fyearid='" + FYearId + "'";


                }
                dataGridViewBillGeneration.Columns[16].Width = 68;
                dt = objdal.GetDataTable(str);
                foreach (DataRow dr in dt.Rows)
                {
                    if (dt.Rows.Count > 0)
                    {
                        double DiscPercentDtls;
                        double mrp;
                        double disAmt = 0, gstAmt;
                        String HSN;
                        string UOM;
                        string desc = Convert.ToString(dr["ItemName"]);
                        // Itemdesc is a field, so when ItemDescr is empty it keeps whatever value
                        // it last held, and that value goes into each added row.
                        if (ItemDescr != string.Empty)
                        {
                            Itemdesc = Convert.ToString(dr["ItemDesc"]);
                        }
                        mrp = Math.Round(Convert.ToDouble(dr["PricePerUnit"]), 2);
                        string qty = Convert.ToString(dr["qty"]);
                        HSN = Convert.ToString(dr["HSN"]);
                        UOM = Convert.ToString(dr["UOM"]);
                        // DiscPercentDtls holds the line's GST rate here: 0 when GST is calculated
                        // bill-wise, otherwise the estimation's GSTrate.
                        if (GstCalculation == "BillWise")
                        {
                            DiscPercentDtls = 0;

                        }
                        else
                        {
                            DiscPercentDtls = Convert.ToDouble(dr["GSTrate"]);

                        }
                        mrp = Math.Round(mrp, 2);

                        // Amount = price × quantity and GST = amount × rate / 100, each rounded to
                        // 2 places. For example, price 125.50 and quantity 4 give 502.00; at 18
                        // this gives GST 90.36 and a total of 592.36.
                        disAmt = Math.Round(mrp * Convert.ToDouble(qty), 2);
                        gstAmt = Math.Round(Convert.ToDouble(disAmt * DiscPercentDtls) / 100, 2);
                        string stock = Convert.ToString(dr["Stock"]);

                        double taxableAmt = disAmt;
                        double total = Math.Round(taxableAmt + gstAmt, 2);
                        // Values are matched to columns by position, so this order must follow the
                        // grid's column order. The taxable amount equals the line amount, and the
                        // discount cells get 0.
                        dataGridViewBillGeneration.Rows.Add(0, desc, Itemdesc, stock, HSN, qty, 0, UOM, mrp, disAmt, 0, 0, taxableAmt, DiscPercentDtls.ToString(), gstAmt, total);
                    }
                    else
                    {
                        if (dataGridViewBillGeneration["Qty", i].Value == null)
                        {
                            dataGridViewBillGeneration["Qty", i].Value = 0;
                        }

                        dataGridViewBillGeneration["Discount", i].Value = 0;
                        dataGridViewBillGeneration["GSTrate", i].Value = "0";
                        dataGridViewBillGeneration["MinDis", i].Value = 0;
                        dataGridViewBillGeneration["MaxDis", i].Value = 0;
                        dataGridViewBillGeneration["CellDisPercent", i].Value = 0;

                    }

                    // i is a shared field advanced once per copied line. Calling sumOfGridColumn
                    // and then cal after each line keeps the footer totals in step with the grid.
                    i++;
                    sumOfGridColumn();
                    cal();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }


        /// <summary>
        /// Refills the state list from a fixed set of names; clearing it first stops a second call
        /// from adding duplicates.
        /// </summary>
        private void BindState()
        {
            try
            {
                comboStateName.Items.Clear();
                comboStateName.Items.Add("Andhra Pradesh");
                comboStateName.Items.Add("Arunachal Pradesh");
                comboStateName.Items.Add("Assam");
                comboStateName.Items.Add("Bihar");
                comboStateName.Items.Add("Goa");
                comboStateName.Items.Add("Gujarat");
                comboStateName.Items.Add("Haryana");
                comboStateName.Items.Add("Himachal Pradesh");
                comboStateName.Items.Add("Jammu & Kashmir");
                comboStateName.Items.Add("Karnataka");
                comboStateName.Items.Add("Kerala");
                comboStateName.Items.Add("Madhya Pradesh");
                comboStateName.Items.Add("Maharashtra");
                comboStateName.Items.Add("Manipur");
                comboStateName.Items.Add("Meghalaya");
                comboStateName.Items.Add("Mizoram");
                comboStateName.Items.Add("Nagaland");
                comboStateName.Items.Add("Orissa");
                comboStateName.Items.Add("Punjab");
                comboStateName.Items.Add("Rajasthan");
                comboStateName.Items.Add("Sikkim");
                comboStateName.Items.Add("Tamil Nadu");
                comboStateName.Items.Add("Tripura");
                comboStateName.Items.Add("Uttar Pradesh");
                comboStateName.Items.Add("West Bengal");
                comboStateName.Items.Add("Chhattisgarh");
                comboStateName.Items.Add("Uttarakhand");
                comboStateName.Items.Add("Jharkhand");
                comboStateName.Items.Add("Telangana");

            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// Renumbers SrNo from 1 in the grid's current row order, so inserting or deleting rows
        /// shifts the numbers that follow.
        /// </summary>
        public void gridSerial()
        {
            int serial = 1;
            foreach (DataGridViewRow row in dataGridViewBillGeneration.Rows)
            {
                row.Cells["SrNo"].Value = serial;
                serial = serial + 1;
            }
        }
        /// <summary>
        /// RowStateChanged fires on many row state changes, including selection, so the renumbering
        /// runs often.
        /// </summary>
        private void dataGridViewBillGeneration_RowStateChanged(object sender, DataGridViewRowStateChangedEventArgs e)
        {
            try
            {
                gridSerial();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        private void cal()
        {
            try
            {
                // Reset on each run; it is incremented only when money is left over after the bill
                // and opening balance while a previous bill still has a pending amount.
                PrePendingAmtFlag = 0;
                if (txtPaidamt.Text == ".")
                {
                    txtPaidamt.Text = "0";
                    txtPaidamt.SelectAll();
                }
                if (txtOtherCharges.Text == ".")
                {
                    txtOtherCharges.Text = "0";
                    txtOtherCharges.SelectAll();
                }
                if (txtCalculationField.Text == ".")
                {
                    txtCalculationField.Text = "0";
                    txtCalculationField.SelectAll();
                }
                if (txtDisPercent.Text == ".")
                {
                    txtDisPercent.Text = "0";
                    txtDisPercent.SelectAll();
                }
                if (txtAdvance.Text == "" || txtAdvance.Text == string.Empty)
                {
                    txtAdvance.Text = "0";
                }
                if (txtOtherCharges.Text == "" || txtOtherCharges.Text == string.Empty)
                {
                    txtOtherCharges.Text = "0";
                }
                if (txtCalculationField.Text == "" || txtCalculationField.Text == string.Empty)
                {
                    txtCalculationField.Text = "0";
                }
                if (txtOtherPlusTot.Text == "" || txtOtherPlusTot.Text == string.Empty)
                {
                    txtOtherPlusTot.Text = "0";
                }
                if (txtRoundOff.Text == "" || txtRoundOff.Text == string.Empty)
                {
                    txtRoundOff.Text = "0";
                }
                if (txtPaidamt.Text == "" || txtPaidamt.Text == string.Empty)
                {
                    txtPaidamt.Text = "0";
                }
                if (lblPendingAmt.Text == "" || lblPendingAmt.Text == string.Empty)
                {
                    lblPendingAmt.Text = "0";
                }
                if (lblFinalamt.Text == "" || lblFinalamt.Text == string.Empty)
                {
                    lblFinalamt.Text = "0";
                }
                if (txtSubTotal.Text == "" || txtSubTotal.Text == string.Empty)
                {
                    txtSubTotal.Text = "0";
                }
                if (txtCurrentAdvance.Text == "" || txtCurrentAdvance.Text == string.Empty)
                {
                    txtCurrentAdvance.Text = "0";
                }
                if (txtCurrentOpenBal.Text == "" || txtCurrentOpenBal.Text == string.Empty)
                {
                    txtCurrentOpenBal.Text = "0";
                }
                if (txtDisPercent.Text == "" || txtDisPercent.Text == string.Empty)
                {
                    txtDisPercent.Text = "0";
                }
                if (txtVoucherPrePaidAmt.Text == "" || txtVoucherPrePaidAmt.Text == string.Empty)
                {
                    txtVoucherPrePaidAmt.Text = "0";
                }
                if (txtDisAmt.Text == "" || txtDisAmt.Text == string.Empty)
                {
                    txtDisAmt.Text = "0";
                }
                // txtOpeningBal, txtPreBillPendingAmt and lblTotalServiceAmt are not defaulted
                // above, so empty or non-numeric text in them throws, and the catch reports it.
                double paidAmt = 0;
                double currOpenBal = 0;
                double tempbal = 0;
                double currAdv;
                double prependingamt = 0;
                double subTotal = 0;
                double newbal = 0;
                double CalculationFieldAmt = 0;
                double finalbalamt = 0;
                double totsumAmt = 0;
                double totBillGstAmt = 0;
                double voucherPrePaidAmt = 0;
                paidAmt = Convert.ToDouble(txtPaidamt.Text);
                voucherPrePaidAmt = Convert.ToDouble(txtVoucherPrePaidAmt.Text);
                currOpenBal = Convert.ToDouble(txtOpeningBal.Text);
                tempbal = Convert.ToDouble(txtAdvance.Text);
                currAdv = Convert.ToDouble(txtCurrentAdvance.Text);
                prependingamt = Convert.ToDouble(txtPreBillPendingAmt.Text);
                subTotal = Convert.ToDouble(txtSubTotal.Text);
                double otherCharge = Convert.ToDouble(txtOtherCharges.Text);
                CalculationFieldAmt = Convert.ToDouble(txtCalculationField.Text);
                totsumAmt = Convert.ToDouble(lblTotalServiceAmt.Text);
                // For example, other charges 50, subtotal 1000, service total 0 and calculation
                // field 0 give 1050.
                newbal = Math.Round((otherCharge + subTotal + totsumAmt + CalculationFieldAmt), 2);
                double discountPer = Convert.ToDouble(txtDisPercent.Text);
                double totBillGstPer = CommonUtility.SafeToDouble(cbBillGstPer.Text);
                txtOtherPlusTot.Text = Convert.ToString(newbal);
                // With bill discount on, the discount amount is taken off: 1050 − 50 = 1000.
                if (BillDiscount == "True")
                {
                    finalAmtAfterDis = Math.Round((newbal - Convert.ToDouble(txtDisAmt.Text.Trim())), 2);
                }
                else
                {
                    finalAmtAfterDis = newbal;
                }
                // Bill-wise GST is taken on newbal, which still includes the discount. For
                // example, 18% of 1050 is 189, and 1000 + 189 = 1189. For a companyName containing
                // the checked name, newbal is first reduced by the discount, so GST is 180 and the
                // total is 1180.
                if (GstCalculation == "BillWise")
                {
                    if (totBillGstPer != 0)
                    {
                        if (companyName.Contains("s.p.polymer"))
                        {
                            newbal = newbal - Convert.ToDouble(txtDisAmt.Text);
                            txtOtherPlusTot.Text = Convert.ToString(newbal);
                        }
                        totBillGstAmt = Math.Round(((newbal * totBillGstPer) / 100), 2);
                        finalAmtAfterDis = finalAmtAfterDis + totBillGstAmt;
                    }
                    else
                    {
                        // A zero slab adds the zero GST amount, and txtBillGstAmt shows 0.
                        finalAmtAfterDis = finalAmtAfterDis + totBillGstAmt;
                        totBillGstAmt = 0;
                    }
                    txtBillGstAmt.Text = totBillGstAmt.ToString();
                }
                // For every other companyName, the displayed total has the discount taken off. For
                // the checked name, that happened in the GST branch, so without bill-wise GST its
                // displayed total keeps the discount.
                if (!companyName.Contains("s.p.polymer"))
                {
                    txtOtherPlusTot.Text = Convert.ToString(newbal - Convert.ToDouble(txtDisAmt.Text));
                }
                // Rounds to a whole amount with Math.Round's default to-even rule, so 1188.5
                // becomes 1188 and 1189.5 becomes 1190. The round-off is rounded minus unrounded;
                // for example, 1180.40 gives −0.40.
                lblFinalamt.Text = Convert.ToString(Math.Round(finalAmtAfterDis, 0));
                finalbalamt = Math.Round(Convert.ToDouble(lblFinalamt.Text), 2);
                txtRoundOff.Text = Convert.ToString(Math.Round(finalbalamt - finalAmtAfterDis, 2));
                // An amount already paid against the voucher counts as part of this payment.
                if (voucherPrePaidAmt > 0)
                {
                    paidAmt += voucherPrePaidAmt;
                }
                if (paidAmt > 0)
                {
                    // The payment covers the bill. Any excess then reduces the opening balance,
                    // and what remains goes to the advance. For example, with bill 1000, payment
                    // 1500 and opening balance 300, the pending amount is 0, the opening balance
                    // becomes 0, and 200 is added to the advance.
                    if (paidAmt >= finalbalamt)
                    {
                        paidAmt = paidAmt - finalbalamt;
                        lblPendingAmt.Text = "0";
                        if (paidAmt > 0)
                        {
                            if (currOpenBal > 0)
                            {
                                if (paidAmt >= currOpenBal)
                                {
                                    paidAmt = paidAmt - currOpenBal;
                                    txtCurrentOpenBal.Text = "0";
                                    if (paidAmt > 0)
                                    {
                                        // If a previous bill still has a pending amount, the
                                        // leftover is not added to the advance; the flag is raised
                                        // and the stored advance is shown unchanged.
                                        if (prependingamt > 0)
                                        {
                                            PrePendingAmtFlag = PrePendingAmtFlag + 1;
                                            if (tempbal >= 0)
                                            {
                                                txtCurrentAdvance.Text = tempbal.ToString();
                                            }
                                        }
                                        else
                                        {
                                            if (tempbal >= 0)
                                            {
                                                txtCurrentAdvance.Text = (tempbal + paidAmt).ToString();
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    // The excess only partly covers the opening balance; for
                                    // example, 100 against 300 leaves 200 owing.
                                    txtCurrentOpenBal.Text = (currOpenBal - paidAmt).ToString();
                                    paidAmt = 0;
                                    if (paidAmt > 0)
                                    {
                                        if (tempbal >= 0)
                                        {
                                            txtCurrentAdvance.Text = (tempbal + paidAmt).ToString();
                                        }
                                    }
                                }
                            }
                            else
                            {
                                if (paidAmt > 0)
                                {
                                    if (prependingamt > 0)
                                    {
                                        PrePendingAmtFlag = PrePendingAmtFlag + 1;
                                        if (tempbal >= 0)
                                        {
                                            txtCurrentAdvance.Text = tempbal.ToString();
                                        }
                                    }
                                    else
                                    {
                                        if (tempbal >= 0)
                                        {
                                            txtCurrentAdvance.Text = (tempbal + paidAmt).ToString();
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            // A payment that exactly matches the bill leaves the advance at its
                            // stored value.
                            txtCurrentAdvance.Text = tempbal.ToString();
                        }
                    }
                    else
                    {
                        // A partial payment leaves the opening balance untouched and draws on the
                        // advance for the rest. For example, with bill 1000, payment 600 and
                        // advance 300, the pending amount is 100 and the advance becomes 0; with
                        // advance 500, the advance becomes 100 and nothing is pending.
                        currOpenBal = Convert.ToDouble(txtOpeningBal.Text);
                        txtCurrentOpenBal.Text = currOpenBal.ToString();
                        tempbal = Convert.ToDouble(txtAdvance.Text);
                        if ((tempbal + paidAmt) >= finalbalamt)
                        {
                            txtCurrentAdvance.Text = (tempbal + paidAmt - finalbalamt).ToString();
                            lblPendingAmt.Text = "0";
                        }
                        else
                        {
                            lblPendingAmt.Text = ((finalbalamt) - (tempbal + paidAmt)).ToString();
                            txtCurrentAdvance.Text = "0";
                        }
                    }
                }
                else
                {
                    // With no payment, only the stored advance is set against the bill, and any
                    // shortfall becomes the pending amount.
                    currOpenBal = Convert.ToDouble(txtOpeningBal.Text);
                    tempbal = Convert.ToDouble(txtAdvance.Text);
                    txtCurrentOpenBal.Text = currOpenBal.ToString();
                    if (tempbal >= finalbalamt)
                    {
                        tempbal = tempbal - finalbalamt;
                        txtCurrentAdvance.Text = tempbal.ToString();
                        lblPendingAmt.Text = "0";
                    }
                    else
                    {
                        lblPendingAmt.Text = (finalbalamt - tempbal).ToString();
                        txtCurrentAdvance.Text = "0";
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        private void txtPaidamt_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Both tests check for empty text, so cal runs only when the box has text; an
                // empty box is selected instead.
                if (txtPaidamt.Text != "" || txtPaidamt.Text != string.Empty)
                {
                    cal();
                }
                else
                {
                    txtPaidamt.SelectAll();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void txtPaidamt_KeyPress(object sender, KeyPressEventArgs e)
        {
            objdal.KeyPress_For_Float_Value(sender, e);
        }

        private void txtPaidamt_Click(object sender, EventArgs e)
        {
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

        private void txtCustomerName_KeyDown(object sender, KeyEventArgs e)
        {
            objdal.KeyDownToPressTab(sender, e);
        }

        private void txtCustomerPhone_KeyDown(object sender, KeyEventArgs e)
        {
            objdal.KeyDownToPressTab(sender, e);
        }

        private void txtPaidamt_Leave(object sender, EventArgs e)
        {
            try
            {
                // An empty box is set to "0", and that change raises TextChanged, which already
                // runs cal, so on this path cal runs twice.
                if (txtPaidamt.Text != "" || txtPaidamt.Text != string.Empty)
                {
                    cal();
                }
                else
                {
                    txtPaidamt.Text = "0"; cal();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void txtCustomerName_KeyPress(object sender, KeyPressEventArgs e)
        {
            objdal.KeyPressForSingleQuoteRestriction(sender, e);
        }

        private void txtaddress_KeyPress(object sender, KeyPressEventArgs e)
        {
            objdal.KeyPressForSingleQuoteRestriction(sender, e);
        }

        private void txtaddress_KeyDown(object sender, KeyEventArgs e)
        {
            objdal.KeyDownToPressTab(sender, e);
        }

        private void txtpartno_KeyDown(object sender, KeyEventArgs e)
        {
            objdal.KeyDownToPressTab(sender, e);
        }

        private void txtBankname_KeyPress(object sender, KeyPressEventArgs e)
        {
            objdal.KeyPressForSingleQuoteRestriction(sender, e);
        }

        private void dataGridViewBillGeneration_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
        }

        /// <summary>
        /// Lets the user override the round-off: the final amount becomes the displayed total plus
        /// bill GST plus the round-off, for example 1000 + 180 + 0.5 = 1180.5. KeyDown fires before
        /// the pressed key reaches the text, so the value from before this keystroke is used. A
        /// lone sign or a sign with a dot is skipped because it cannot be parsed.
        /// </summary>
        private void txtRoundOff_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if ((txtRoundOff.Text.Trim() != "-") && (txtRoundOff.Text.Trim() != ".-") && (txtRoundOff.Text.Trim() != "-."))
                {
                    lblFinalamt.Text = Convert.ToString(Convert.ToDouble(txtOtherPlusTot.Text.Trim()) + Convert.ToDouble(txtBillGstAmt.Text.Trim()) + Convert.ToDouble(txtRoundOff.Text.Trim()));
                }
            }
            catch (Exception ex)
            {
                // Any failed conversion of the three boxes, including an empty txtBillGstAmt,
                // shows this fixed message instead of the exception text.
                MessageBox.Show("Please enter valid round off value or click on grid cell");
            }
        }

        private void txtRoundOff_KeyPress(object sender, KeyPressEventArgs e)
        {
            // An empty box becomes a selected "0". A '.' typed at that point is blocked, while a
            // digit replaces the selected zero.
            if (txtRoundOff.Text.Length == 0)
            {
                txtRoundOff.Text = "0";
                txtRoundOff.SelectAll();
                if (e.KeyChar == '.')
                    e.Handled = true;
            }

            // Only digits, backspace (character 8), '.' and '-' get through, and a second '.' or
            // '-' is blocked by the checks that follow.
            if ((!char.IsDigit(e.KeyChar)) && (e.KeyChar != 8) && (e.KeyChar != '.') && e.KeyChar != '-')
            {
                e.Handled = true;
            }

            if (e.KeyChar == '.' && (txtRoundOff.Text.IndexOf('.') > -1))
                e.Handled = true;
            if (e.KeyChar == '-' && (txtRoundOff.Text.IndexOf('-') > -1))
                e.Handled = true;
        }

        private void txtOtherCharges_KeyDown(object sender, KeyEventArgs e)
        {
            objdal.KeyDownToPressTab(sender, e);
        }

        private void txtOtherCharges_KeyPress(object sender, KeyPressEventArgs e)
        {
            objdal.KeyPress_For_Float_Value(sender, e);
        }

        /// <summary>
        /// Other charges feed newbal in cal, so leaving this box refreshes the final amount,
        /// round-off and balances.
        /// </summary>
        private void txtOtherCharges_Leave(object sender, EventArgs e)
        {
            try
            {
                cal();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
    }
}
