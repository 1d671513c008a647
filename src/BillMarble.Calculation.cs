/*
 * Sets up the bill form: it hides grid columns and panels based on billing configuration flags,
 * asks once per financial year how stock is kept, and loads either unbilled invoice vouchers or a
 * saved estimation into the grids. Its main job is the cal routine, which works out the bill's
 * final amount, round-off, pending amount, remaining opening balance and advance from the form's
 * text boxes. Most amounts live as text in controls, so cal first puts "0" in blank or lone-dot
 * boxes before parsing them. Paid-amount, other-charges and round-off handlers call cal or
 * recompute the final amount as the user types, and ColStockWidth, FYearId, dt and the config
 * strings are shared across these members.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace MelraRia
{
    public partial class BillMarble : System.Windows.Forms.Form
    {
        /// <summary>
        /// Gets the flags through GetBillConfigDtls, then hides grid columns and toggles panels. It
        /// adds the width of each hidden column to ColStockWidth and finally narrows the bill grid
        /// by that total. Flags are compared as exact strings, so only "False" hides a column; an
        /// empty or null setting leaves it shown. The sum builds on whatever ColStockWidth holds on
        /// entry.
        /// </summary>
        public void ColumnVisiablity()
        {
            try
            {
                // Must run first, because every flag tested below is set by this call.
                GetBillConfigDtls();
                if (BillDiscount == "False")
                {
                    pnlDiscount.Visible = false;
                }
                else
                {
                    pnlDiscount.Visible = true;
                }
                // Hiding the discount columns also hides Taxableamt, and the width of each of the
                // four columns is reclaimed here.
                if (ShowDiscount == "False")
                {
                    string[] strColumn = { "CellDisPercent", "Discount", "Taxableamt", "Total" };
                    objdal.GridColumnVisibleFalse(dataGridViewBillGeneration, strColumn);
                    lblDisTot.Visible = false;
                    ColStockWidth = ColStockWidth + dataGridViewBillGeneration.Columns["CellDisPercent"].Width;
                    ColStockWidth = ColStockWidth + dataGridViewBillGeneration.Columns["Discount"].Width;
                    ColStockWidth = ColStockWidth + dataGridViewBillGeneration.Columns["Taxableamt"].Width;
                    ColStockWidth = ColStockWidth + dataGridViewBillGeneration.Columns["Total"].Width;

                }
                // With bill-wise GST, per-line tax columns are hidden and the bill-level GST panel
                // is shown instead.
                if (GstCalculation == "BillWise")
                {
                    string[] strColumn1 = { "Taxableamt", "GSTrate", "GSTamt" };
                    objdal.GridColumnVisibleFalse(dataGridViewBillGeneration, strColumn1);

                    pnlGst.Visible = true;
                    lblTotalSgst.Visible = true;
                    // Taxableamt is also hidden in the ShowDiscount block, so its width is only
                    // added here when that block did not already count it; otherwise the grid
                    // would shrink twice for one column.
                    if (ShowDiscount != "False")
                    {
                        ColStockWidth = ColStockWidth + dataGridViewBillGeneration.Columns["Taxableamt"].Width;
                    }
                    ColStockWidth = ColStockWidth + dataGridViewBillGeneration.Columns["GSTrate"].Width;
                    ColStockWidth = ColStockWidth + dataGridViewBillGeneration.Columns["GSTamt"].Width;
                }
                if (ShowHsnCode == "False")
                {
                    string[] strColumn2 = { "HSNcode" };
                    objdal.GridColumnVisibleFalse(dataGridViewBillGeneration, strColumn2);
                    // When CalculationUnit parses above zero, 35 pixels fewer are reclaimed for
                    // the HSN column. A non-numeric CalculationUnit throws here and ends up in the
                    // catch, leaving the grid unresized.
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
                    string[] strColumn3 = { "unit" };
                    objdal.GridColumnVisibleFalse(dataGridViewBillGeneration, strColumn3);
                    ColStockWidth = ColStockWidth + dataGridViewBillGeneration.Columns["unit"].Width;
                }
                if (ShowStock == "False")
                {
                    string[] strColumn4 = { "Stock" };
                    objdal.GridColumnVisibleFalse(dataGridViewBillGeneration, strColumn4);
                    ColStockWidth = ColStockWidth + dataGridViewBillGeneration.Columns["Stock"].Width;
                }
                // ItemDesc is hidden without adding its width, so the grid keeps that space.
                if (ShowItemDesc == "False")
                {
                    string[] strColumn5 = { "ItemDesc" };
                    objdal.GridColumnVisibleFalse(dataGridViewBillGeneration, strColumn5);
                }
                if (UnitQtyCalculation == "False")
                {
                    string[] strColumn5 = { "UnitQty" };
                    objdal.GridColumnVisibleFalse(dataGridViewBillGeneration, strColumn5);
                    ColStockWidth = ColStockWidth + dataGridViewBillGeneration.Columns["UnitQty"].Width;
                }



                if (CalculationByUnitSize == "False")
                {
                    string[] strColumn5 = { "BoxSize" };
                    objdal.GridColumnVisibleFalse(dataGridViewBillGeneration, strColumn5);
                    ColStockWidth = ColStockWidth + dataGridViewBillGeneration.Columns["BoxSize"].Width;
                }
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
                // Shrinks the grid by the reclaimed width and shifts it right by half that amount,
                // so it stays centred. For example, 300 pixels of hidden columns make the grid 300
                // narrower and move it 150 to the right. Height and top are set to fixed values.
                dataGridViewBillGeneration.Size = new System.Drawing.Size(dataGridViewBillGeneration.Width - ColStockWidth, 206);
                dataGridViewBillGeneration.Location = new System.Drawing.Point(dataGridViewBillGeneration.Location.X + ColStockWidth / 2, 104);

            }
            catch (Exception ex) { MessageBox.Show(ex.Message); }

        }
        /// <summary>
        /// Loads the stock flags for FYearId from BillConfig. When there is no BillConfig row for
        /// the year, it prompts the user and writes the answers back. A row whose IsMaintainStock
        /// is not "True" returns at once with no prompt, and stock is then left unmaintained.
        /// </summary>
        private void CheckAllowedStockAndDirectSales()
        {
            // Empties the shared batch table before any updates are queued into it below.
            objdal.dtTransaction.Clear();
            str = "Select * from BillConfig where FYearID=" + FYearId;
            dt = objdal.GetDataTable(str);
            // A row with IsMaintainStock "True" loads both sub-flags straight away, and no
            // questions are asked.
            if (dt.Rows.Count > 0)
            {
                isMaintainstk = Convert.ToString(dt.Rows[0]["IsMaintainStock"]);
                if (isMaintainstk == "True")
                {
                    IsMaintainStock = true;
                    IsAllowedStkInNegative = Convert.ToBoolean(dt.Rows[0]["IsAllowedStkInNegative"]);
                    IsAllowedDirectSales = Convert.ToBoolean(dt.Rows[0]["IsAllowedDirectSales"]);
                }
                else
                {
                    return;
                }
            }
            else
            {
                isMaintainstk = "";
            }
            // isMaintainstk is only "" when no config row exists for the year, so first-time setup
            // happens once per financial year.
            if (isMaintainstk == "")
            {
                // DialogResult concatenated with "" gives its enum name, so the check compares
                // against the text "Yes". The default button is No.
                if (MessageBox.Show("Do you want to Maintain Stock ?" + "\n" + "Click Yes to allow else No", "Close", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button2) + "" == "Yes")
                {
                    str = "Select * from BillConfig where FYearID=" + FYearId;
                    dt = objdal.GetDataTable(str);
                    // Inserts a minimal config row if none exists, so the update below has a row
                    // to change.
                    if (dt.Rows.Count <= 0)
                    {
                        objdal.InsertUpdateDeleteData("INSERT INTO BillConfig (IsMaintainStock,FYearID,MainMenuDesign) VALUES (1," + FYearId + ",'HORIZONTAL ONLY') ");
                    }
                    str = "update BillConfig set IsMaintainStock='1' where FYearId=" + FYearId + " ";
                    objdal.InsertUpdateDeleteData(str);
                    IsMaintainStock = true;
                    String s;
                    str = "Select IsMaintainStock from BillConfig where FYearID=" + FYearId;
                    isMaintainstk = objCU.getvalue(str);
                    if (IsMaintainStock == true)
                    {
                        str = "";
                        s = "SELECT IsAllowedStkInNegative FROM BillConfig WHERE FYearId=" + FYearId + " ";
                        objCU.getvalue(s);
                        str = "";
                        // The answer is queued as an update in dtTransaction and sent in one
                        // batch. The flag is then set from a fresh read of the column, not from
                        // the button pressed.
                        if (MessageBox.Show("Do you want to allow stock in minus?" + "\n" + "Click Yes to allow else No", "Close", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button2) + "" == "Yes")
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
                        // Only the exact text "True" from the database turns the flag on; any
                        // other value, including an empty one, leaves it off.
                        if (objCU.getvalue(s) == "True")
                        {
                            IsAllowedStkInNegative = true;
                        }
                        else
                        {
                            IsAllowedStkInNegative = false;
                        }

                        s = "SELECT IsAllowedDirectSales FROM BillConfig WHERE FYearId=" + FYearId + " ";
                        objCU.getvalue(s);
                        if (MessageBox.Show("Do you want to allow to Direct sale product is not in list?" + "\n" + "Click Yes to allow else No", "Close", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button2) + "" == "Yes")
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
                        if (objCU.getvalue(s) == "True")
                        {
                            IsAllowedDirectSales = true;
                        }
                        else
                        {
                            IsAllowedDirectSales = false;
                        }
                        objdal.InsertUpdateDeleteData(objdal.dtTransaction);
                    }
                }
                else
                {
                    // Answering No stores IsMaintainStock as 0 and skips the two follow-up
                    // questions.
                    str = "update BillConfig set IsMaintainStock='0' where FYearId=" + FYearId + " ";
                    objdal.InsertUpdateDeleteData(str);
                    IsMaintainStock = false;
                }


            }
        }
        /// <summary>
        /// Lists the selected customer's active invoice vouchers for this financial year that have
        /// no BillId yet, in dgvVoucherDtls. Single quotes in the customer name are doubled so the
        /// name fits inside the N'' literal.
        /// </summary>
        public void FillGrid()
        {
            try
            {
                dt.Rows.Clear();
                dgvVoucherDtls.Rows.Clear();
                string str = "";
                str = "SELECT V.VoucherNo,TotalQty,Vdate,VehcNo,AllMaterialName,ISNULL(VoucherPaid,0) as VoucherPaid FROM Voucher V INNER JOIN  CustomerMaster CM ON CM.Custid=V.Custid" + "  " +
                  "  where V.Flag='A' AND Cm.Custname=N'" + cbCustName.Text.Trim().Replace("'", "''") + "' AND BillId IS NULL AND V.FYearID='" + FYearId + "'" + " and VoucherType='Invoice'";
                dt = objdal.GetDataTable(str);
                // Rebuilds the voucher grid's columns before any rows are added, so the Rows.Add
                // values line up with the six named columns.
                addDataGridHeaders();
                if (dt.Rows.Count > 0)
                {
                    pnlVoucherDtls.Visible = true;
                    // Shows the voucher panel and passes true to GridViewReadOnlyTrueFalse for the
                    // bill grid while vouchers are listed.
                    objdal.GridViewReadOnlyTrueFalse(dataGridViewBillGeneration, true);
                    foreach (DataRow dr in dt.Rows)
                    {
                        // Vdate keeps only its first 11 characters of text. A date string shorter
                        // than that throws, and the whole listing stops with a message.
                        dgvVoucherDtls.Rows.Add(dr["VoucherNo"].ToString(), dr["TotalQty"].ToString(), dr["Vdate"].ToString().Remove(11), dr["VehcNo"].ToString(), dr["AllMaterialName"].ToString(),
                            dr["VoucherPaid"].ToString());
                    }
                    string[] strColumn1 = { "VOUCHER NO", "TOTAL QTY", "VOUCHER DATE", "VEHICLE NO", "PRODUCT NAME" };
                    // Only the data columns are made read-only, so the checkbox column added in
                    // addDataGridHeaders stays clickable. VoucherPaid is loaded but kept hidden.
                    objdal.GridColumnReadOnlyTrue(dgvVoucherDtls, strColumn1);
                    string[] strColumn2 = { "VoucherPaid" };
                    objdal.GridColumnVisibleFalse(dgvVoucherDtls, strColumn2);
                }
                else
                {
                    MessageBox.Show("No Records Found");
                }
            }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
        }
        /// <summary>
        /// Defines the six text columns of the voucher grid plus a trailing checkbox column named
        /// chk_column.
        /// </summary>
        private void addDataGridHeaders()
        {
            try
            {
                // Setting ColumnCount to 6 removes columns beyond the sixth, so the checkbox
                // column added on an earlier call is dropped before it is added again. The grid
                // therefore ends up with seven columns however often this runs.
                dgvVoucherDtls.ColumnCount = 6;
                dgvVoucherDtls.Columns[0].Name = "VOUCHER NO";
                dgvVoucherDtls.Columns[1].Name = "TOTAL QTY";
                dgvVoucherDtls.Columns[2].Name = "VOUCHER DATE";
                dgvVoucherDtls.Columns[3].Name = "VEHICLE NO";
                dgvVoucherDtls.Columns[4].Name = "PRODUCT NAME";
                dgvVoucherDtls.Columns[5].Name = "VoucherPaid";
                DataGridViewCheckBoxColumn chk = new DataGridViewCheckBoxColumn();
                chk.Name = "chk_column";
                chk.HeaderText = "";
                chk.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                dgvVoucherDtls.Columns.Add(chk);
                dgvVoucherDtls.Columns[0].Width = 50;
            }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
        }

        /// <summary>
        /// Fills the ddlan combo with active sub-heads whose MainId is 7, showing SubHead and
        /// keeping SubId as the value. When none exist, it hides panel1 and asks the user to add
        /// one. Any exception is swallowed without a message.
        /// </summary>
        private void bindBankName()
        {
            try
            {
                ddlan.Items.Clear();
                DataTable dt = new DataTable();
                dt = objdal.GetDataTable("SELECT DISTINCT SubId,SubHead FROM SUBHEAD WHERE MainId='7' and Action ='ON'");
                if (dt.Rows.Count > 0)
                {
                    ddlan.ValueMember = "SubId";
                    ddlan.DisplayMember = "Subhead";
                    ddlan.DataSource = dt;
                    ddlan.Items.Insert(0, "--Select--");
                    ddlan.Text = "--Select--";
                }
                else
                {
                    MessageBox.Show("Please add bank name in sub head.");
                    panel1.Visible = false;
                }
            }
            catch (Exception ex)
            {
            }

        }

        /// <summary>
        /// Loads an estimation by QID for the current financial year. It copies its customer,
        /// discount and bill GST values into the form, then loads its lines through fillGrid2.
        /// </summary>
        public void bindCustDetails()
        {
            // MaxBillid runs before anything else, even when no estimation row is found.
            MaxBillid();
            // Joins on Custid, so an estimation whose customer is missing from CustomerMaster
            // finds no row and the form stays unchanged.
            dtquo = objdal.GetDataTable("select * from Estimation e inner join CustomerMaster ci on e.Custid=ci.Custid where QuoNo='" + QID.Replace("'", "''") + "' and e.Flag='A' AND Fyearid='" + FYearId + "'");
            if (dtquo.Rows.Count > 0)
            {
                cbCustName.Text = dtquo.Rows[0]["Custname"].ToString();

                txtDisPercent.Text = dtquo.Rows[0]["Discountper"].ToString();
                txtDisAmt.Text = dtquo.Rows[0]["Discountamt"].ToString();
                cbBillGstPer.Text = dtquo.Rows[0]["TotalBillGstSlab"].ToString();
                txtBillGstAmt.Text = dtquo.Rows[0]["TotalBillGstAmt"].ToString();

                fillGrid2();
            }
        }
        /// <summary>
        /// Loads the estimation lines for QID into the bill grid. For each line it works out the
        /// amount, tax and total, then recalculates the column sums and bill totals after every
        /// added row.
        /// </summary>
        public void fillGrid2()
        {
            try
            {
                string FillGrid = "";
                dt.Clear();
                if (QID != "")
                {
                    // ItemDescr is pasted into the select list right after Itemname, so when it is
                    // not empty it must supply the ItemDesc column read below. Stock comes back as
                    // the constant 0.
                    FillGrid = "Select QuoNo,Itemname " + ItemDescr + ",(2-2) AS Stock ,HSN,qty,UOM,PricePerUnit, total,ISNULL (Discountper,0)as Dis,discount,taxableAmt, GSTrate,GSTamt,TotalAmt" +
                        " from EstimationDtls where QuoNo='" + QID.Replace("'", "''") + "' and Flag='A' AND Fyearid='" + FYearId + "'";
                }
                dataGridViewBillGeneration.Columns[16].Width = 68;
                dt = objdal.GetDataTable(FillGrid.ToString());
                foreach (DataRow dr in dt.Rows)
                {
                    if (dt.Rows.Count > 0)
                    {
                         double txt, value1, disprice,amt;
                        string hsncode, uom;
                        string DesC;
                        DesC = Convert.ToString(dr["ItemName"]);
                        // Itemdesc is a field, so when ItemDescr is empty it keeps whatever value
                        // it held before.
                        if (ItemDescr != string.Empty)
                        {
                            Itemdesc = Convert.ToString(dr["ItemDesc"]);
                        }
                         value1 = Math.Round(Convert.ToDouble(dr["PricePerUnit"]), 2);
                        string qty;
                        qty = Convert.ToString(dr["qty"]);
                        hsncode = Convert.ToString(dr["HSN"]);
                        uom = Convert.ToString(dr["UOM"]);
                        // With bill-wise GST the line rate is forced to 0, because tax is applied
                        // once to the whole bill in cal.
                        if (GstCalculation == "BillWise")
                        {
                            txt = 0;
                        }
                        else
                        {
                            txt = Convert.ToDouble(dr["GSTrate"]);
                        }
                        value1 = Math.Round(Convert.ToDouble(value1), 2);
                        // Works out the line amount from the price rounded to 2 places. For
                        // example, price 125.456 becomes 125.46, and with qty 3 the amount is
                        // 376.38. At 18% the tax is 67.7484, rounded to 67.75, and the total is
                        // 444.13.
                        disprice = System.Math.Round((value1 * Convert.ToDouble(qty)), 2);
                        amt = Math.Round(Convert.ToDouble(disprice * (txt / 100)), 2);

                        string stock;
                        stock = Convert.ToString(dr["Stock"]);
                        double TaxableAmt = disprice;
                        double TotalAmt = Math.Round((TaxableAmt + Convert.ToDouble(amt)), 2);
                        // Line discount percent and discount are added as 0, so a quotation's
                        // discount reaches the bill only through the header discount fields set in
                        // bindCustDetails.
                        dataGridViewBillGeneration.Rows.Add(0, DesC, Itemdesc, stock, hsncode, qty, 0,
                                                            uom, value1, disprice, 0, 0, TaxableAmt, txt.ToString(), amt, TotalAmt);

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
                    // i is a form field, so the row index keeps counting across calls.
                    i++;
                    sumOfGridColumn();
                    cal();
                }
            }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
        }

        /// <summary>
        /// Replaces the state combo's items with a fixed list of 29 names. Any exception is
        /// swallowed.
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
        /// Numbers the bill grid rows 1, 2, 3 and so on in their current Rows order, writing the
        /// number into SrNo. This overwrites the 0 that fillGrid2 puts there.
        /// </summary>
        public void gridSerial()
        {
            int rowno = 1;
            foreach (DataGridViewRow r in dataGridViewBillGeneration.Rows)
            {
                r.Cells["SrNo"].Value = rowno;
                rowno++;
            }
        }

        /// <summary>
        /// RowStateChanged fires on many row state changes, selection among them, so the serial
        /// numbers are rewritten often and stay in order after rows are added or removed.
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

        /// <summary>
        /// Recomputes the bill's final amount and how payment is split across it. The bill total
        /// plus other charges, service and calculation amounts, less the discount and plus
        /// bill-wise GST, is rounded to a whole number. Payment, including the voucher prepaid
        /// amount, then covers the bill, then the opening balance, then goes to advance.
        /// </summary>
        private void cal()
        {
            try
            {
                // Reset on every run; it is raised only when money is left over while a previous
                // bill still has a pending amount.
                PrePendingAmtFlag = 0;
                // A lone "." cannot be parsed as a double, so it is replaced with "0" and
                // selected, and the next keystroke overwrites it.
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
                if ((txtAdvance.Text == "") || (txtAdvance.Text == string.Empty)) { txtAdvance.Text = "0"; }
                if ((txtOtherCharges.Text == "") || (txtOtherCharges.Text == string.Empty)) { txtOtherCharges.Text = "0"; }
                if ((txtCalculationField.Text == "") || (txtCalculationField.Text == string.Empty)) { txtCalculationField.Text = "0"; }
                if ((txtOtherPlusTot.Text == "") || (txtOtherPlusTot.Text == string.Empty)) { txtOtherPlusTot.Text = "0"; }
                if ((txtRoundOff.Text == "") || (txtRoundOff.Text == string.Empty)) { txtRoundOff.Text = "0"; }
                if ((txtPaidamt.Text == "") || (txtPaidamt.Text == string.Empty)) { txtPaidamt.Text = "0"; }
                if ((lblPendingAmt.Text == "") || (lblPendingAmt.Text == string.Empty)) { lblPendingAmt.Text = "0"; }
                if ((lblFinalamt.Text == "") || (lblFinalamt.Text == string.Empty)) { lblFinalamt.Text = "0"; }
                if ((txtSubTotal.Text == "") || (txtSubTotal.Text == string.Empty)) { txtSubTotal.Text = "0"; }
                if ((txtCurrentAdvance.Text == "") || (txtCurrentAdvance.Text == string.Empty)) { txtCurrentAdvance.Text = "0"; }
                if ((txtCurrentOpenBal.Text == "") || (txtCurrentOpenBal.Text == string.Empty)) { txtCurrentOpenBal.Text = "0"; }
                if ((txtDisPercent.Text == "") || (txtDisPercent.Text == string.Empty)) { txtDisPercent.Text = "0"; }
                if ((txtVoucherPrePaidAmt.Text == "") || (txtVoucherPrePaidAmt.Text == string.Empty)) { txtVoucherPrePaidAmt.Text = "0"; }
                if ((txtDisAmt.Text == "") || (txtDisAmt.Text == string.Empty)) { txtDisAmt.Text = "0"; }
                if (txtOpeningBal.Text.Trim() == "") { txtOpeningBal.Text = "0"; }
                if (lblTotalServiceAmt.Text.Trim() == "") { lblTotalServiceAmt.Text = "0"; }
                double paidamt = 0;
                double openingamt = 0;
                double advanceamt = 0;
                double finalamt;
                double finalamt1 = 0;
                double otherchargetotal = 0;
                double gtotal = 0;
                double openaddpaid = 0;
                double PaidOtherTotAmt = 0;
                double OTherTotAmt = 0;
                double GstTotalAmt = 0;

                paidamt = Convert.ToDouble(txtPaidamt.Text);
                openaddpaid = Convert.ToDouble(txtVoucherPrePaidAmt.Text);
                openingamt = Convert.ToDouble(txtOpeningBal.Text);

                advanceamt = Convert.ToDouble(txtAdvance.Text);
                Convert.ToDouble(txtCurrentAdvance.Text);
                // finalamt holds the previous bill's pending amount, not this bill's final amount;
                // it only decides where surplus payment goes.
                finalamt = Convert.ToDouble(txtPreBillPendingAmt.Text);
                gtotal = Convert.ToDouble(txtSubTotal.Text);



                double OtherChgAmt = Convert.ToDouble(txtOtherCharges.Text);
                OTherTotAmt = Convert.ToDouble(txtCalculationField.Text);
                PaidOtherTotAmt = Convert.ToDouble((lblTotalServiceAmt.Text));
                // Base total before discount and GST. For example, a subtotal of 1000 with other
                // charges of 50 gives 1050.
                otherchargetotal = System.Math.Round((OtherChgAmt + gtotal + PaidOtherTotAmt + OTherTotAmt), 2);
                double disper, disamt = 0;
                disper = Convert.ToDouble(txtDisPercent.Text);
                // The bill GST rate comes from the combo text; a blank selection means 0%.
                GstTotalAmt = cbBillGstPer.Text.Trim() == "" ? 0 : Convert.ToDouble(cbBillGstPer.Text);



                txtOtherPlusTot.Text = Convert.ToString(otherchargetotal);
                // The discount amount is subtracted only when bill discount is on. Continuing the
                // example, a discount of 20 gives 1030.
                if (BillDiscount == "True")
                {
                    finalAmtAfterDis = System.Math.Round(((otherchargetotal) - Convert.ToDouble(txtDisAmt.Text.Trim())), 2);
                }
                else
                {
                    finalAmtAfterDis = otherchargetotal;
                }
                // Only for the company name test here, the discount is also taken off the base
                // before GST, so bill-wise GST is charged on the discounted total.
                if (GstCalculation == "BillWise" && companyName.Contains("a.b.traders"))
                {
                    if (GstTotalAmt != 0)
                    {
                        otherchargetotal -= Convert.ToDouble(txtDisAmt.Text);
                        txtOtherPlusTot.Text = Convert.ToString(otherchargetotal);
                    }
                    
                }
                // Otherwise bill-wise GST is charged on the base before discount: 18% of 1050 is
                // 189, making 1030 + 189 = 1219. With a zero rate nothing is added and the GST box
                // shows 0.
                if (GstCalculation == "BillWise")
                {
                    if (GstTotalAmt != 0)
                    {
                        disamt = System.Math.Round((otherchargetotal * GstTotalAmt / 100), 2);
                        finalAmtAfterDis = finalAmtAfterDis + disamt;
                    }
                    else
                    {
                        finalAmtAfterDis = finalAmtAfterDis + disamt;
                        disamt = 0;
                    }
                    txtBillGstAmt.Text = disamt.ToString();
                }
                // For other companies the displayed other-plus total is the base less txtDisAmt,
                // whether or not bill discount is on.
                if (!companyName.Contains("a.b.traders"))
                {
                    txtOtherPlusTot.Text = Convert.ToString((otherchargetotal) - Convert.ToDouble(txtDisAmt.Text));
                }
                // Math.Round with no digits count rounds to a whole number, with halves going to
                // the even neighbour, so 1218.5 becomes 1218 and 1219.5 becomes 1220.
                lblFinalamt.Text = Convert.ToString(System.Math.Round(finalAmtAfterDis));
                finalamt1 = System.Math.Round(Convert.ToDouble(lblFinalamt.Text), 2);
                // The round-off is rounded total minus unrounded total. For example, 1000.40 gives
                // a final amount of 1000 and a round-off of -0.4.
                txtRoundOff.Text = Convert.ToString(System.Math.Round((finalamt1 - finalAmtAfterDis), 2));
                // Money already paid against the vouchers counts as payment toward this bill.
                if (openaddpaid > 0)
                {
                    paidamt = paidamt + openaddpaid;
                }
                if (paidamt > 0)     //paid amount
                {

                    // Payment covers the whole bill and leaves nothing pending. The surplus then
                    // pays the opening balance, and anything left goes to advance. For example, a
                    // bill of 1219, payment of 1500 and opening balance of 200 clear the opening
                    // balance and leave 81 for advance.
                    if (paidamt >= finalamt1)    //paid amt greater or equal to final amt
                    {
                        paidamt = paidamt - finalamt1;
                        lblPendingAmt.Text = "0";
                        if (paidamt > 0)
                        {
                            if (openingamt > 0)   // opening>0
                            {
                                if (paidamt >= openingamt)   //paidamt greater or equal to opening amt
                                {
                                    paidamt = paidamt - openingamt;
                                    txtCurrentOpenBal.Text = "0";
                                    if (paidamt > 0)
                                    {
                                        // When a previous bill is still pending, the leftover is
                                        // not moved to advance; advance is shown unchanged and the
                                        // flag is raised.
                                        if (finalamt > 0)
                                        {
                                            PrePendingAmtFlag++;
                                            if (advanceamt >= 0)
                                            {
                                                txtCurrentAdvance.Text = advanceamt.ToString();
                                            }
                                        }
                                        else
                                        {
                                            if (advanceamt >= 0)
                                            {
                                                txtCurrentAdvance.Text = (advanceamt + paidamt).ToString();
                                            }
                                        }

                                    }
                                }
                                else
                                {
                                    // Partial payment of the opening balance: the remaining
                                    // balance is the opening amount minus the surplus, and the
                                    // surplus is used up.
                                    txtCurrentOpenBal.Text = Convert.ToString(openingamt - paidamt);
                                    paidamt = 0;
                                    if (paidamt > 0)
                                    {
                                        if (advanceamt >= 0)
                                        {
                                            txtCurrentAdvance.Text = (advanceamt + paidamt).ToString();
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // With no opening balance, the surplus goes straight to advance
                                // unless a previous bill is pending.
                                if (paidamt > 0)
                                {
                                    if (finalamt > 0)
                                    {
                                        PrePendingAmtFlag++;
                                        if (advanceamt >= 0)
                                        {
                                            txtCurrentAdvance.Text = advanceamt.ToString();
                                        }
                                    }
                                    else
                                    {
                                        if (advanceamt >= 0)
                                        {
                                            txtCurrentAdvance.Text = (advanceamt + paidamt).ToString();
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            txtCurrentAdvance.Text = advanceamt.ToString();
                        }
                    }
                    else       //paid amount less than final amt
                    {

                        // Payment falls short of the bill: the opening balance is left untouched
                        // and the existing advance covers the rest. For example, a bill of 1219
                        // with 1000 paid and 300 advance leaves 81 advance and nothing pending.
                        // With 100 advance, 119 stays pending and advance drops to 0.
                        openingamt = Convert.ToDouble(txtOpeningBal.Text);
                        txtCurrentOpenBal.Text = Convert.ToString(openingamt);


                        advanceamt = Convert.ToDouble(txtAdvance.Text);
                        if (advanceamt + paidamt >= finalamt1)
                        {
                            txtCurrentAdvance.Text = Convert.ToString(advanceamt + paidamt - finalamt1);

                            lblPendingAmt.Text = "0";
                        }
                        else
                        {
                            lblPendingAmt.Text = Convert.ToString(finalamt1 - (advanceamt + paidamt));
                            txtCurrentAdvance.Text = "0";
                        }
                    }
                }
                else
                {
                    // Nothing paid: the existing advance alone is set against the final amount,
                    // and whatever it cannot cover is left pending.
                    openingamt = Convert.ToDouble(txtOpeningBal.Text);
                    advanceamt = Convert.ToDouble(txtAdvance.Text);
                    txtCurrentOpenBal.Text = Convert.ToString(openingamt);
                    if (advanceamt >= finalamt1)
                    {
                        advanceamt = advanceamt - finalamt1;
                        txtCurrentAdvance.Text = Convert.ToString(advanceamt);
                        lblPendingAmt.Text = "0";
                    }
                    else
                    {
                        lblPendingAmt.Text = Convert.ToString(finalamt1 - (advanceamt));
                        txtCurrentAdvance.Text = "0";
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }


        /// <summary>
        /// Recalculates the totals each time the paid amount text changes.
        /// </summary>
        private void txtPaidamt_TextChanged(object sender, EventArgs e)
        {

            try
            {
                if ((txtPaidamt.Text != "") || (txtPaidamt.Text != string.Empty))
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

        /// <summary>
        /// Typing in the paid box is limited to what KeyPress_For_Float_Value allows, which keeps
        /// cal's parsing from failing on stray characters.
        /// </summary>
        private void txtPaidamt_KeyPress(object sender, KeyPressEventArgs e)
        {
            objdal.KeyPress_For_Float_Value(sender, e);
        }

        private void txtPaidamt_Click(object sender, EventArgs e)
        {
            txtPaidamt.SelectAll();
        }

        /// <summary>
        /// Passes key-downs to KeyDownToPressTab; this and the similar handlers below share it for
        /// keyboard navigation between fields.
        /// </summary>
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

        /// <summary>
        /// On leaving the paid box, the totals are recalculated once more; the else path would
        /// first put "0" in an empty box.
        /// </summary>
        private void txtPaidamt_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((txtPaidamt.Text != "") || (txtPaidamt.Text != string.Empty))
                {
                    cal();
                }
                else
                {
                    txtPaidamt.Text = "0";
                    cal();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Key presses in the customer name, address and bank name boxes go through
        /// KeyPressForSingleQuoteRestriction.
        /// </summary>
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
        /// Recomputes the final amount as the other-plus total plus bill GST plus the typed
        /// round-off. For example, 1030 + 189 + -0.5 gives 1218.5. Unlike cal, the result is not
        /// rounded again.
        /// </summary>
        private void txtRoundOff_KeyDown(object sender, KeyEventArgs e)
        {
            // The update is queued so that it reads the text after the key has been applied.
            this.BeginInvoke((MethodInvoker)delegate
            {
            try
            {
                // Partly typed values such as "-", ".-" and "-." are skipped, so the final amount
                // is only updated once the text can be a number. Other text that cannot be parsed,
                // such as "5-", shows the message instead.
                if (txtRoundOff.Text.Trim() != "" && txtRoundOff.Text.Trim() != "-" && txtRoundOff.Text.Trim() != "." + "-" && txtRoundOff.Text.Trim() != "-" + ".")
                {
                    lblFinalamt.Text = Convert.ToString(Convert.ToDouble(txtOtherPlusTot.Text.Trim()) + Convert.ToDouble(txtBillGstAmt.Text.Trim()) + Convert.ToDouble(txtRoundOff.Text.Trim()));
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Please enter valid round off value or click on grid cell");
            }
            });
        }
        /// <summary>
        /// Limits round-off input to digits, backspace (char 8), one '.' and one '-'. The minus
        /// sign may be typed at any position.
        /// </summary>
        private void txtRoundOff_KeyPress(object sender, KeyPressEventArgs e)
        {
            // An emptied box is reset to "0" and selected so the next digit replaces it. A '.'
            // typed at that moment is rejected.
            if (txtRoundOff.Text.Length == 0)
            {
                txtRoundOff.Text = "0";
                txtRoundOff.SelectAll();

                if (e.KeyChar == '.')
                {
                    e.Handled = true;
                }
            }
            if (!char.IsDigit(e.KeyChar) && e.KeyChar != (char)8 && e.KeyChar != '.' && e.KeyChar != '-')
            {
                e.Handled = true;
            }
            // Rejects a second decimal point or a second minus sign, judged against the text
            // before this key is applied.
            if (e.KeyChar == '.' && txtRoundOff.Text.IndexOf('.') > -1)
            {
                e.Handled = true;
            }
            if (e.KeyChar == '-' && txtRoundOff.Text.IndexOf('-') > -1)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Other charges use the same tab-on-key-down and float-only key filtering as the paid box.
        /// </summary>
        private void txtOtherCharges_KeyDown(object sender, KeyEventArgs e)
        {
            objdal.KeyDownToPressTab(sender, e);
        }

        private void txtOtherCharges_KeyPress(object sender, KeyPressEventArgs e)
        {
            objdal.KeyPress_For_Float_Value(sender, e);
        }

        /// <summary>
        /// Leaving the other charges box recalculates the totals, so the new charge flows into the
        /// final and pending amounts.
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
