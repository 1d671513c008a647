/*
 * Configures the bill-entry grid and keeps the bill's money totals up to date. ColumnVisiablity
 * reads string settings from DataAccessClass to decide which grid columns are editable or visible
 * and which panels show, and adds the width of every column it hides to ColStockWidth. FillGrid
 * lists a customer's unbilled invoice vouchers in a separate grid. bindCustDetails and fillGrid2
 * copy an estimation into the bill grid one row at a time, running sumOfGridColumn and cal after
 * each row. cal parses the total boxes, works out the final amount with bill discount, bill-wise
 * GST, cess and rounding, and then spreads the paid amount over the bill, the opening balance and
 * the advance, while the text-box handlers below re-run it or, for round-off, rewrite the final
 * amount directly.
 */
using DataAccessLayer;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Resources;
using System.Windows;
using System.Windows.Forms;
using EnCryptDecrypt;
using System.Data.OleDb;
using System.Runtime.InteropServices;
using System.Drawing.Printing;
using System.IO.Compression;
using System.Speech.Synthesis;
using CrystalDecisions.CrystalReports.Engine;
using System.Security.Policy;

namespace MelraRia
{
    public partial class Bill : Form
    {
        #region Get Set For Recent Update Flag In Inventory Details Changes
        /// <summary>
        /// Applies the display settings to the grid and panels. ColStockWidth is a form field that
        /// this method only adds to or subtracts from and never resets, so each call builds on its
        /// earlier value. Every column is looked up by name, so a missing column throws. The catch
        /// then shows the message and skips all settings after that point.
        /// </summary>
        public void ColumnVisiablity()
        {
            try
            {
                // Only one of the two discount columns can be edited. In per-cent mode the user
                // types CellDisPercent and Discount is read-only. In any other mode the amount is
                // typed and the per cent is locked.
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
                // BoxSize is shown for the wholesale setting and hidden for retail, and any other
                // value leaves it as it was. Further down, CalculationByUnitSize set to "False"
                // hides BoxSize whatever this setting says.
                if (DataAccessLayer.DataAccessClass.OnlyDisplayWholesaleUnit == "WholesaleUnit")
                {
                    dataGridViewBillGeneration.Columns["BoxSize"].Visible = true;
                }
                else if (DataAccessLayer.DataAccessClass.OnlyDisplayWholesaleUnit == "RetailUnit")
                {
                    dataGridViewBillGeneration.Columns["BoxSize"].Visible = false;

                }
                // ItemDescr is pasted into the estimation SELECT in fillGrid2. It therefore holds
                // either the extra column with its leading comma or nothing at all, and fillGrid2
                // also uses it to decide whether to read ItemDesc from each row.
                if (DataAccessLayer.DataAccessClass.ShowItemDesc == "True")
                {
                    ItemDescr = ",ItemDesc ";
                }
                else
                {
                    ItemDescr = "";
                }
                if (DataAccessLayer.DataAccessClass.BillDiscount == "False")
                {
                    pnlDiscount.Visible = false;

                }
                else
                {
                    pnlDiscount.Visible = true;
                }
                // Gridvisible
                if (DataAccessLayer.DataAccessClass.ShowDiscount == "False")
                {
                    // With discounts hidden, four columns go, Taxableamt and Total among them.
                    // Hiding a column does not change its Width, so each column's full width is
                    // added to ColStockWidth.
                    string[] columnName = { "CellDisPercent", "Discount", "Taxableamt", "Total" };
                    objdal.GridColumnVisibleFalse(dataGridViewBillGeneration, columnName);
                    lblDisTot.Visible = false;
                    ColStockWidth += dataGridViewBillGeneration.Columns["CellDisPercent"].Width;
                    ColStockWidth += dataGridViewBillGeneration.Columns["Discount"].Width;
                    ColStockWidth += dataGridViewBillGeneration.Columns["Taxableamt"].Width;
                    ColStockWidth += dataGridViewBillGeneration.Columns["Total"].Width;
                }
                // Bill-wise GST moves the tax from the rows into pnlGst, so the per-row taxable
                // amount, rate and GST amount columns are hidden.
                if (DataAccessLayer.DataAccessClass.GstCalculation == "BillWise")
                {
                    string[] columnName = { "Taxableamt", "GSTrate", "GSTamt" };
                    objdal.GridColumnVisibleFalse(dataGridViewBillGeneration, columnName);
                    pnlGst.Visible = true;
                    lblTotalSgst.Visible = true;

                    // Taxableamt is hidden both here and by the discount setting. Its width is
                    // added only when the discount block above did not already add it, so it is
                    // counted once.
                    if (DataAccessLayer.DataAccessClass.ShowDiscount != "False")
                    {
                        ColStockWidth += dataGridViewBillGeneration.Columns["Taxableamt"].Width;
                    }
                    ColStockWidth += dataGridViewBillGeneration.Columns["GSTrate"].Width;
                    ColStockWidth += dataGridViewBillGeneration.Columns["GSTamt"].Width;
                }
                // Each of the flags from here on hides its optional column when it is the text
                // "False" and adds that column's width to ColStockWidth in the same way.
                if (DataAccessLayer.DataAccessClass.ShowHsnCode == "False")
                {
                    string[] columnName = { "HSNcode" };
                    objdal.GridColumnVisibleFalse(dataGridViewBillGeneration, columnName);
                    ColStockWidth += dataGridViewBillGeneration.Columns["HSNcode"].Width;
                }
                if (DataAccessLayer.DataAccessClass.ShowUom == "False")
                {
                    string[] columnName = { "unit" };
                    objdal.GridColumnVisibleFalse(dataGridViewBillGeneration, columnName);
                    ColStockWidth += dataGridViewBillGeneration.Columns["unit"].Width;
                }
                if (DataAccessLayer.DataAccessClass.ShowStock == "False")
                {
                    string[] columnName = { "Stock" };
                    objdal.GridColumnVisibleFalse(dataGridViewBillGeneration, columnName);
                    ColStockWidth += dataGridViewBillGeneration.Columns["Stock"].Width;
                }
                if (DataAccessLayer.DataAccessClass.ShowItemDesc == "False")
                {
                    string[] columnName = { "ItemDesc" };
                    objdal.GridColumnVisibleFalse(dataGridViewBillGeneration, columnName);
                    ColStockWidth += dataGridViewBillGeneration.Columns["ItemDesc"].Width;
                }
                if (DataAccessLayer.DataAccessClass.UnitQtyCalculation == "False")
                {
                    string[] columnName = { "UnitQty" };
                    objdal.GridColumnVisibleFalse(dataGridViewBillGeneration, columnName);
                    ColStockWidth += dataGridViewBillGeneration.Columns["UnitQty"].Width;
                }
                if (DataAccessLayer.DataAccessClass.CalculationByUnitSize == "False")
                {
                    // Unit-size calculation owns two columns. With it off, both BoxSize and
                    // PerPcsPrice are hidden, which overrides the wholesale setting made earlier.
                    string[] columnName = { "BoxSize", "PerPcsPrice" };
                    objdal.GridColumnVisibleFalse(dataGridViewBillGeneration, columnName);
                    ColStockWidth += dataGridViewBillGeneration.Columns["BoxSize"].Width;
                    ColStockWidth += dataGridViewBillGeneration.Columns["PerPcsPrice"].Width;
                }
                if (DataAccessLayer.DataAccessClass.ProductWiseInclusiveandExclusiveGstCalculation == "False")
                {
                    string[] columnName = { "GSTCal" };
                    objdal.GridColumnVisibleFalse(dataGridViewBillGeneration, columnName);
                    ColStockWidth += dataGridViewBillGeneration.Columns["GSTCal"].Width;
                }
                if (DataAccessLayer.DataAccessClass.FreeQtyCalculation == "False")
                {
                    string[] columnName = { "FreeQty" };
                    objdal.GridColumnVisibleFalse(dataGridViewBillGeneration, columnName);
                    ColStockWidth += dataGridViewBillGeneration.Columns["FreeQty"].Width;
                }
                // The barcode panel shows only for the exact text "Barcode". Any other value,
                // product mode included, hides it.
                if (DataAccessLayer.DataAccessClass.BillByProductOrBarcode == "Barcode")
                {
                    pnlBarcode.Visible = true;
                }
                else
                {
                    pnlBarcode.Visible = false;
                }

                if (DataAccessLayer.DataAccessClass.VoucherNoVisiablity == "True")
                {
                    pnlVoucherno.Visible = true;
                }
                else
                {
                    pnlVoucherno.Visible = false;
                }

             
                // Stock Column Width Adjustment
                if (DataAccessLayer.DataAccessClass.GstCalculation == "BillWise" && DataAccessLayer.DataAccessClass.ShowDiscount == "False" && DataAccessLayer.DataAccessClass.ShowHsnCode == "False" && DataAccessLayer.DataAccessClass.ShowUom == "False" && DataAccessLayer.DataAccessClass.ShowStock == "False" && DataAccessLayer.DataAccessClass.ShowItemDesc == "False" && DataAccessLayer.DataAccessClass.UnitQtyCalculation == "False" && DataAccessLayer.DataAccessClass.CalculationByUnitSize == "False" && DataAccessLayer.DataAccessClass.ProductWiseInclusiveandExclusiveGstCalculation == "False")
                {
                    // Only when every optional column listed in the condition is hidden is 270
                    // taken back off the width built up above.
                    ColStockWidth -= 270;
                }
                // PerPcsPrice is hidden on every call whatever the settings, and its width is
                // added to ColStockWidth again.
                string[] columnName1 = { "PerPcsPrice" };
                objdal.GridColumnVisibleFalse(dataGridViewBillGeneration, columnName1);
                ColStockWidth += dataGridViewBillGeneration.Columns["PerPcsPrice"].Width;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// Its whole effect is calling Clear on objdal.dtTransaction, which is held by the
        /// data-access object rather than by this form.
        /// </summary>
        private void CheckAllowedStockAndDirectSales()
        {
            objdal.dtTransaction.Clear();
        }
        #endregion

        #region Fill Data Grid View...
        /// <summary>
        /// Lists the open invoice vouchers of the customer named in cbCustName. These are vouchers
        /// that are active (Flag 'A'), of type Invoice, in the current FYearId and not yet tied to
        /// a bill (BillId is null). The table and the voucher grid are emptied first, so each call
        /// replaces the list instead of adding to it.
        /// </summary>
        public void FillGrid()
        {
            try
            {
                // dt is a form-level table that fillGrid2 also uses. Here its rows are cleared and
                // it is then replaced by the query result.
                dt.Rows.Clear();
                dgvVoucherDtls.Rows.Clear();
                string sqlstr = "";
                // Quotes in the customer name are doubled before the name goes inside the N''
                // literal, so O'Neil is sent as O''Neil and stays one string.
                sqlstr = "SELECT V.VoucherNo,TotalQty,Vdate,VehcNo,AllMaterialName,ISNULL(VoucherPaid,0) as VoucherPaid FROM Voucher V INNER JOIN  CustomerMaster CM ON CM.Custid=V.Custid    where V.Flag='A' AND Cm.Custname=N'" + cbCustName.Text.Trim().Replace("'", "''") + "' AND BillId IS NULL AND V.FYearID='" + FYearId + "' and VoucherType='Invoice'";
                dt = objdal.GetDataTable(sqlstr);
                // Headers are rebuilt on every call, even when no rows come back.
                addDataGridHeaders();
                if (dt.Rows.Count > 0)
                {
                    pnlVoucherDtls.Visible = true;
                    // When vouchers are found, the bill grid is made read-only. Nothing in this
                    // method makes it editable again.
                    objdal.GridViewReadOnlyTrueFalse(this.dataGridViewBillGeneration, true);
                    foreach (DataRow dR in dt.Rows)
                    {
                        // Vdate's text is cut to its first 11 characters by Remove(11). A shorter
                        // text makes Remove throw, and the catch then stops the fill with the rows
                        // already added left in the grid.
                        dgvVoucherDtls.Rows.Add(dR["VoucherNo"].ToString(), dR["TotalQty"].ToString(), dR["Vdate"].ToString().Remove(11), dR["VehcNo"].ToString(), dR["AllMaterialName"].ToString(), dR["VoucherPaid"].ToString());
                    }
                    // Every visible text column is read-only, which leaves the checkbox as the one
                    // visible column not on this list. VoucherPaid stays in each row but hidden.
                    string[] columnName = { "VOUCHER NO", "TOTAL QTY", "VOUCHER DATE", "VEHICLE NO", "PRODUCT NAME" };
                    objdal.GridColumnReadOnlyTrue(dgvVoucherDtls, columnName);
                    string[] columnVisibleFalse = { "VoucherPaid" };
                    objdal.GridColumnVisibleFalse(dgvVoucherDtls, columnVisibleFalse);
                }
                else
                {
                    // With no vouchers, only the message is shown and the panel's visibility is
                    // left as it was.
                    MessageBox.Show("No Records Found");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// Sets the names that FillGrid uses to address the voucher columns. Setting ColumnCount to
        /// 6 removes any columns past the sixth, including the checkbox column added on the
        /// previous call. Only then is a new checkbox added, so the grid keeps a single checkbox
        /// column across repeated calls.
        /// </summary>
        private void addDataGridHeaders()
        {
            try
            {
                dgvVoucherDtls.ColumnCount = 6;
                dgvVoucherDtls.Columns[0].Name = "VOUCHER NO";
                dgvVoucherDtls.Columns[1].Name = "TOTAL QTY";
                dgvVoucherDtls.Columns[2].Name = "VOUCHER DATE";
                dgvVoucherDtls.Columns[3].Name = "VEHICLE NO";
                dgvVoucherDtls.Columns[4].Name = "PRODUCT NAME";
                dgvVoucherDtls.Columns[5].Name = "VoucherPaid";
                DataGridViewCheckBoxColumn ckbox = new DataGridViewCheckBoxColumn();
                ckbox.Name = "chk_column";
                ckbox.HeaderText = "";
                ckbox.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                dgvVoucherDtls.Columns.Add(ckbox);
                // Only the first column, the voucher number, gets a fixed width. The others keep
                // their default width.
                dgvVoucherDtls.Columns[0].Width = 50;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// Fills ddlan with the active sub-heads whose MainId is '7', showing SubHead and using
        /// SubId as the value. With none found, the user is asked to add one and panel1 is hidden.
        /// Any exception is swallowed by the empty catch.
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
                    // DisplayMember and ValueMember are set before DataSource so that the binding
                    // uses them as soon as the table is attached.
                    ddlan.ValueMember = "SubId";
                    ddlan.DisplayMember = "Subhead";
                    ddlan.DataSource = dt;

                }
                else
                {
                    MessageBox.Show("Please add bank name in sub head.");
                    panel1.Visible = false;
                }
            }
            catch (Exception)
            {
            }
        }

        //For Estimation Bill 
        public void bindCustDetails()
        {
            // The whole BillDtlsTemp table is truncated, which removes every row it holds and not
            // only rows for this bill, before the estimation is loaded.
            str = " TRUNCATE TABLE BillDtlsTemp   ; ";
            objdal.InsertUpdateDeleteData(str);

            MaxBillid();
            EstimationFlag = "True";
            // companyName is stored in lower case because cal compares it with a case-sensitive
            // Contains against a lower-case literal.
            companyName = DataAccessClass._CName.ToLower();
            // Reads the estimation QID joined to its customer. A null QID is treated as empty and
            // quotes are doubled, and only active estimations in the current financial year match.
            dtquo = objdal.GetDataTable("select * from Estimation e inner join CustomerMaster ci on e.Custid=ci.Custid where QuoNo='" + (QID ?? "").Replace("'", "''") + "' and e.Flag='A' AND Fyearid='" + FYearId + "'");

            // The first row's header fields fill the customer, bill discount and bill GST boxes.
            // With no match nothing is changed and fillGrid2 is not called.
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
        /// Appends one bill-grid row for each active line of estimation QID. It takes each line's
        /// price, quantity and discount, recalculates GST from a rate it resolves itself, and
        /// recomputes the totals after each row.
        /// </summary>
        public void fillGrid2()
        {
            try
            {
                string sqlstr = "";
                // Only dt is cleared, not the bill grid, so any rows already in
                // dataGridViewBillGeneration stay and the estimation lines are added after them.
                dt.Clear();
                // When QID is the empty string, sqlstr stays empty and that empty text is what
                // reaches GetDataTable.
                if (QID != "")
                {
                    if (DataAccessLayer.DataAccessClass.CalculationBySalePrice == "True")
                    {
                        PriceCalculation = "SalePrice ";
                    }
                    else
                    {
                        PriceCalculation = " PricePerUnit ";
                    }
                    // Stock comes back as the constant (2-2), that is 0, for every line.
                    // Discountper is returned as Dis with nulls turned into 0, and ItemDescr adds
                    // the ItemDesc column only when descriptions are shown.
                    sqlstr = "Select QuoNo,Itemname " + ItemDescr + ",(2-2) AS Stock ,HSN,qty,UOM, PricePerUnit, total,ISNULL (Discountper,0)as Dis,discount,taxableAmt, GSTrate,GSTamt,TotalAmt from EstimationDtls where QuoNo='" + (QID ?? "").Replace("'", "''") + "' and Flag='A' AND Fyearid='" + FYearId + "'";
                }
                // This column is addressed by index. In the Rows.Add order below, index 16 is the
                // position that receives gst_calulation.
                dataGridViewBillGeneration.Columns[16].Width = 68;
                dt = objdal.GetDataTable(sqlstr);
                foreach (DataRow dR in dt.Rows)
                {
                    if (dt.Rows.Count > 0)
                    {
                        double pri1;
                        double tax_per = 0;
                        double dis_p = 0;
                        double dis_amt = 0, price_amt = 0;
                        double amt1 = 0;
                        string itmname = Convert.ToString(dR["ItemName"]);
                        // Itemdesc is a form field. When descriptions are off it is not read here,
                        // so the row gets whatever value the field last held.
                        if (ItemDescr != string.Empty)
                        {
                            Itemdesc = Convert.ToString(dR["ItemDesc"]);
                        }
                        pri1 = Math.Round(Convert.ToDouble(dR["PricePerUnit"]), 2);
                        string qty = Convert.ToString(dR["qty"]);
                        string HSN = Convert.ToString(dR["HSN"]);
                        string uom = Convert.ToString(dR["UOM"]);
                        // Under bill-wise GST the row rate is 0; otherwise a zero rate is looked up
                        // from the product's active rate below.
                        if (DataAccessLayer.DataAccessClass.GstCalculation == "BillWise")
                        {
                            tax_per = 0;
                        }
                        else
                        {
                            tax_per = Convert.ToDouble(dR["GSTrate"]);
                        }
                        if (tax_per <= 0)
                        {
                            // Bill-wise mode always sets tax_per to 0 above, so in that mode every
                            // row reaches this lookup and takes the product's active rate.
                            tax_per = NumericCompatibilityHelper.ToDouble(GetActiveProductGstRateForGrid(itmname));
                        }
                        // Only the normalized rate is passed to EnsureGstRateComboValue. The row
                        // itself receives tax_per.ToString() as it stands.
                        EnsureGstRateComboValue(NormalizeGstRateForGrid(tax_per));
                        pri1 = Math.Round(pri1, 2);
                        dis_p = Convert.ToDouble(dR["Dis"]);
                        dis_amt = Convert.ToDouble(dR["discount"]);
                        rate = Math.Round(pri1, 2);
                        // The amount is rate times quantity, and GST is added on top of it. For
                        // example, price 99.50, qty 3 and rate 12 give amt1 298.50, price_amt
                        // 35.82 and pri12 334.32.
                        amt1 = Math.Round(rate * Convert.ToDouble(qty), 2);
                        price_amt = Math.Round(amt1 * tax_per / 100, 2);
                        string stock;
                        // Every estimation row is given the IncludedGst mode, whatever the
                        // estimation line held.
                        string gst_calulation = "IncludedGst";
                        stock = Convert.ToString(dR["Stock"]);
                        double pri12 = Math.Round(amt1 + price_amt, 2);
                        // Rows.Add is positional, so the values must stay in the grid's column
                        // order. The literal zeros fill columns for which the estimation has no
                        // data, and amt1 is passed in two places.
                        dataGridViewBillGeneration.Rows.Add(0, itmname, Itemdesc, stock, HSN, qty, 0, uom, 0, 0, 0, pri1, amt1, dis_p, dis_amt, amt1, gst_calulation, tax_per.ToString(), price_amt, pri12);
                    }
                    else                    {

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
                    // i is a form-level counter that is not reset here and goes up by one per
                    // estimation line.
                    i++;
                    // Totals are recalculated after each row rather than once at the end, so an
                    // estimation with five lines runs cal five times.
                    sumOfGridColumn();
                    cal();

                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        #endregion
        #region To Bind State Names
        /// <summary>
        /// Fills comboStateName with a fixed list of state names, in the order added and with no
        /// ids attached. The list is cleared first, so calling this again does not add duplicates.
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
            catch (Exception)
            {
            }
        }


        #endregion

        #region Function To get serial numbers in gridview.
        /// <summary>
        /// Numbers the rows from 1 in the order of the grid's Rows collection. The local i hides
        /// the form field of the same name, so fillGrid2's counter is not touched.
        /// </summary>
        public void gridSerial()
        {
            int i = 1;
            foreach (DataGridViewRow dRow in dataGridViewBillGeneration.Rows)
            {
                dRow.Cells["SrNo"].Value = i;
                i++;
            }
        }
        /// <summary>
        /// Runs on every row state change, such as a row becoming selected, and renumbers the whole
        /// grid each time.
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
        #endregion

        #region calculation
        /// <summary>
        /// Reads every amount from text boxes, so empty boxes and boxes holding only "." are set to
        /// "0" before parsing. Any parse or other exception is swallowed by the empty catch, and
        /// the rest of the update is then skipped.
        /// </summary>
        private void cal()
        {
            try
            {
                ////Check txt_paidamnt value if it is only dot
                PrePendingAmtFlag = 0;
                // Replacing the lone "." with "0" and selecting it means the user's next keystroke
                // overwrites the 0.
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

                double paidamt = 0;
                double openingbal = 0, advance, currentadvance, prebillpadingamt, subtotal, othercharges,
                    lblfinalamt = 0, othertot, dispert, CalculationFieldAmt = 0,
                    Gst, BillGstAmt = 0, TotalServiceAmt = 0, CessGstAmt = 0, VoucherPrePaidAmt = 0;

                //getting value from textBox and convert to double.
                paidamt = Convert.ToDouble(txtPaidamt.Text);
                VoucherPrePaidAmt = Convert.ToDouble(txtVoucherPrePaidAmt.Text);
                openingbal = Convert.ToDouble(txtOpeningBal.Text);
                advance = Convert.ToDouble(txtAdvance.Text);
                currentadvance = Convert.ToDouble(txtCurrentAdvance.Text);
                prebillpadingamt = Convert.ToDouble(txtPreBillPendingAmt.Text);
                subtotal = Convert.ToDouble(txtSubTotal.Text);
                othercharges = Convert.ToDouble(txtOtherCharges.Text);
                CalculationFieldAmt = Convert.ToDouble(txtCalculationField.Text);
                TotalServiceAmt = Convert.ToDouble(lblTotalServiceAmt.Text);


                // othertot is the total before the bill discount: sub-total plus other charges,
                // service amount and the calculation field. For example, 1000 + 50 + 0 + 20 =
                // 1070.
                othertot = Math.Round(othercharges + subtotal + TotalServiceAmt + CalculationFieldAmt, 2);
                dispert = Convert.ToDouble(txtDisPercent.Text);
                Gst = Convert.ToDouble(cbBillGstPer.Text);
                // The box first shows the total before discount. Later in this method it is
                // rewritten with the discount taken off.
                txtOtherPlusTot.Text = Convert.ToString(othertot);
                // With bill discount on, the amount in txtDisAmt is subtracted, for example 1070 -
                // 70 = 1000. With it off, the final amount starts at othertot.
                if (DataAccessLayer.DataAccessClass.BillDiscount == "True")
                {
                    finalAmtAfterDis = Math.Round(othertot - Convert.ToDouble(txtDisAmt.Text.Trim()), 2);
                }
                else
                {
                    finalAmtAfterDis = othertot;
                }

                //Here if clause to calculate Gst on Bill  if gstwise calculation true then start
                if (DataAccessLayer.DataAccessClass.GstCalculation == "BillWise")
                {
                    // Bill-wise GST is charged on othertot. For most companies that total still
                    // includes the discount. When companyName contains the literal below, the
                    // discount is taken off first. With othertot 1070, discount 70 and GST 12, the
                    // GST is 128.40 in the usual case and 120.00 for that company.
                    if (Gst != 0)//if bill wise gst is 12 or anythinig bigger then zero.
                    {
                        if (companyName.Contains("sample.client"))
                        {
                            othertot -= Convert.ToDouble(txtDisAmt.Text);
                            txtOtherPlusTot.Text = Convert.ToString(othertot);
                        }
                        BillGstAmt = Math.Round((othertot * Gst) / 100, 2);
                        finalAmtAfterDis += BillGstAmt;
                    }
                    else
                    {
                        // With a zero rate BillGstAmt is still 0 at this point, so nothing is
                        // added and the box is then set to 0.
                        finalAmtAfterDis += BillGstAmt;
                        BillGstAmt = 0;
                    }
                    txtBillGstAmt.Text = BillGstAmt.ToString();
                }

                //if cess Gst checkbox true then calculate 12% of othertot.
                if (chbCessGst.Checked == true)
                {
                    // Cess uses the same othertot as the bill GST, so for the matched company it
                    // is the total after discount. For example, an othertot of 1000 gives 120.00
                    // cess.
                    CessGstAmt = Math.Round((othertot * 12) / 100, 2);
                    finalAmtAfterDis += CessGstAmt;
                    txtCessGst.Text = CessGstAmt.ToString();
                }

                // For every other company the box now shows othertot less txtDisAmt. The matched
                // company's box keeps whatever the bill-wise branch wrote into it, or the total
                // before discount if that branch did not run.
                if (companyName.Contains("sample.client") == false)
                {
                    txtOtherPlusTot.Text = Convert.ToString(othertot - Convert.ToDouble(txtDisAmt.Text));
                }
                // The final amount is rounded to a whole number with halves rounded away from
                // zero, so 1248.50 becomes 1249 and 1248.40 becomes 1248.
                lblFinalamt.Text = Convert.ToString(Math.Round(finalAmtAfterDis, System.MidpointRounding.AwayFromZero));

                lblfinalamt = Math.Round(Convert.ToDouble(lblFinalamt.Text), 2);

                // Round-off is the rounded amount minus the exact one: 0.50 for 1248.50 and -0.40
                // for 1248.40.
                txtRoundOff.Text = Convert.ToString(Math.Round(lblfinalamt - finalAmtAfterDis, 2));

                //logic to add Voucher Paid Amount into paidamt nothing else.
                if (VoucherPrePaidAmt > 0)
                {
                    paidamt = paidamt + VoucherPrePaidAmt;
                }

                //Logic to adjust paid amount with final amount.
                if (paidamt > 0)  //if paidamt is greater than zero then enter to condition
                {
                    // When the payment covers the bill, any surplus goes first against the opening
                    // balance. What remains is added to the advance unless a previous bill still
                    // has an amount pending, in which case PrePendingAmtFlag is counted and the
                    // advance is shown unchanged. For example, final 1000, paid 1500 and opening
                    // 300 give pending 0 and opening 0, and with nothing pending from before, 200
                    // is added to the advance.
                    if (paidamt >= lblfinalamt)
                    {
                        paidamt = paidamt - lblfinalamt;
                        lblPendingAmt.Text = "0";
                        if (paidamt > 0)
                        {
                            if (openingbal > 0) //if oen>0 then enter to condition
                            {
                                if (paidamt >= openingbal)
                                {
                                    paidamt = paidamt - openingbal;
                                    txtCurrentOpenBal.Text = "0";
                                    if (paidamt > 0)
                                    {
                                        if (prebillpadingamt > 0)//if pre>0 then enter to condition
                                        {
                                            PrePendingAmtFlag = PrePendingAmtFlag + 1;
                                            if (advance >= 0)
                                            {
                                                txtCurrentAdvance.Text = advance.ToString();
                                            }
                                        }
                                        else
                                        {
                                            if (advance >= 0)
                                            {
                                                txtCurrentAdvance.Text = Convert.ToString(advance + paidamt);
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    // A surplus smaller than the opening balance only reduces that
                                    // balance, so a surplus of 100 against 300 leaves 200. paidamt
                                    // is set to zero and the advance is not touched.
                                    txtCurrentOpenBal.Text = Convert.ToString(openingbal - paidamt);
                                    paidamt = 0;
                                    if (paidamt > 0)
                                    {
                                        if (advance >= 0)
                                        {
                                            txtCurrentAdvance.Text = Convert.ToString(advance + paidamt);
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // With no positive opening balance, the surplus goes straight to
                                // the pending-bill and advance check.
                                if (paidamt > 0)
                                {
                                    if (prebillpadingamt > 0)
                                    {
                                        PrePendingAmtFlag = PrePendingAmtFlag + 1;
                                        if (advance >= 0)
                                        {
                                            txtCurrentAdvance.Text = advance.ToString();
                                        }
                                    }
                                    else
                                    {
                                        if (advance >= 0)
                                        {
                                            txtCurrentAdvance.Text = Convert.ToString(advance + paidamt);
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            // An exact payment leaves nothing over, so the advance is shown
                            // unchanged.
                            txtCurrentAdvance.Text = advance.ToString();
                        }
                    }
                    else
                    {
                        // For a part payment, the saved advance is used as well and the opening
                        // balance is shown unchanged. For example, final 1000, paid 600 and
                        // advance 300 leave 100 pending and advance 0. With advance 500 instead,
                        // nothing is pending and 100 of advance remains.
                        openingbal = Convert.ToDouble(txtOpeningBal.Text);
                        txtCurrentOpenBal.Text = openingbal.ToString();

                        advance = Convert.ToDouble(txtAdvance.Text);
                        if ((advance + paidamt) >= lblfinalamt)
                        {
                            txtCurrentAdvance.Text = Convert.ToString((advance + paidamt) - lblfinalamt);
                            lblPendingAmt.Text = "0";
                        }
                        else
                        {
                            lblPendingAmt.Text = Convert.ToString(lblfinalamt - (advance + paidamt));
                            txtCurrentAdvance.Text = "0";
                        }
                    }
                }
                else
                {
                    // With no payment, the bill is set against the advance alone. For example, an
                    // advance of 1200 on a 1000 bill leaves 200 of advance and nothing pending,
                    // while 800 leaves 200 pending.
                    openingbal = Convert.ToDouble(txtOpeningBal.Text);
                    advance = Convert.ToDouble(txtAdvance.Text);
                    txtCurrentOpenBal.Text = openingbal.ToString();
                    if (advance >= lblfinalamt)
                    {
                        advance = advance - lblfinalamt;
                        txtCurrentAdvance.Text = advance.ToString();
                        lblPendingAmt.Text = "0";
                    }
                    else
                    {
                        lblPendingAmt.Text = Convert.ToString(lblfinalamt - advance);
                        txtCurrentAdvance.Text = "0";
                    }
                }

            }
            catch (Exception)
            {

            }
        }
        /// <summary>
        /// When cal finds the box empty it writes "0" into it. That raises this event once more and
        /// runs cal a second time.
        /// </summary>
        private void txtPaidamt_TextChanged(object sender, EventArgs e)
        {
            try
            {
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
        /// <summary>
        /// These KeyDown handlers all pass to objdal.KeyDownToPressTab, so each of these boxes gets
        /// the same key handling.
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
        /// On leaving, an empty box is reset to "0" before cal runs, so the totals are recomputed
        /// either way.
        /// </summary>
        private void txtPaidamt_Leave(object sender, EventArgs e)
        {
            try
            {
                if (txtPaidamt.Text != "" || txtPaidamt.Text != string.Empty)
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
        /// The customer name, address and bank name boxes share
        /// objdal.KeyPressForSingleQuoteRestriction for their key filtering.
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
        #endregion
        /// <summary>
        /// This runs the other way from cal. cal derives the round-off from the final amount, while
        /// here the final amount is built from the typed round-off. For example, a total of 1000,
        /// bill GST 120 and round-off 0.5 give 1120.5.
        /// </summary>
        private void txtRoundOff_KeyDown(object sender, KeyEventArgs e)
        {
            // The update is queued so that it reads the text after the key has been applied.
            this.BeginInvoke((MethodInvoker)delegate
            {
            try
            {
                // An empty box or a lone "-", ".-" or "-." cannot be parsed yet, so the final amount is only
                // updated once the round-off text is a number. The catch covers any other text
                // that will not parse.
                if (txtRoundOff.Text.Trim() != "" && txtRoundOff.Text.Trim() != "-" && txtRoundOff.Text.Trim() != ".-" && txtRoundOff.Text.Trim() != "-.")
                {
                    // Here the final amount is the displayed total plus the bill-wise GST and the
                    // round-off typed by the user. It replaces the rounded value that cal worked
                    // out until cal runs again.
                    lblFinalamt.Text = Convert.ToString(Convert.ToDouble(txtOtherPlusTot.Text.Trim())
                        + Convert.ToDouble(txtBillGstAmt.Text.Trim()) + Convert.ToDouble(txtRoundOff.Text.Trim()));
                }
            }
            catch (Exception)
            {
                MessageBox.Show("Please enter valid round off value or click on grid cell");
            }
            });
        }

        private void txtRoundOff_KeyPress(object sender, KeyPressEventArgs e)
        {
            // In an empty box, "0" is written and selected so that a typed digit replaces it. A
            // "." typed at that moment is dropped.
            if (txtRoundOff.Text.Length == 0)
            {
                txtRoundOff.Text = "0";
                txtRoundOff.SelectAll();
                if (e.KeyChar == '.')
                {
                    e.Handled = true;
                }
            }
            // Code for check whether a user has entered only numbers in textbox
            if (!char.IsDigit(e.KeyChar) && (e.KeyChar != (char)Keys.Back) && (e.KeyChar != '.') && (e.KeyChar != '-'))
            {
                e.Handled = true;
            }
            // Code for check whether a user has entered more then one decimal in textbox.
            if (e.KeyChar == '.')
                if (txtRoundOff.Text.IndexOf('.') > -1)
                {
                    e.Handled = true;
                }
            // Both the "." and the "-" tests look at the whole current text, including any part
            // that is selected. A minus is therefore allowed only once but anywhere, and text such
            // as "5-" is then rejected by the parse in KeyDown with its message.
            if (e.KeyChar == '-')
                if (txtRoundOff.Text.IndexOf('-') > -1)
                {
                    e.Handled = true;
                }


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
        /// Leaving the other charges box recalculates everything. cal first turns an empty box or a
        /// lone "." into 0.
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
