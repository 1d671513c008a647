/*
 * Loads a store's unconverted PostPurchase vouchers into the purchase bill grid, and handles the
 * bill's keyboard flow and its discount boxes. FillGrid lists the open vouchers with a checkbox
 * column. btnConvert_Click collects the checked numbers into the VoucherNo field and calls
 * bindVoucherCustDtls. That method looks up each voucher line's product, computes the taxable, GST
 * and final amounts, adds a bill row, and recomputes the totals through sumOfGridColumn and cal.
 * VoucherList and VoucherFlag carry the loaded selections from one conversion to the next, and
 * btngetdtls_Click resets them when the list reloads. When BillDiscount is "True", the percent and
 * amount boxes update each other on Leave, and closing the form writes the grid's item names and
 * quantities to PPDTemp.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Speech.Synthesis;
using System.Speech.Synthesis.TtsEngine;
using System.Data.SqlClient;
using System.Data;

namespace MelraRia
{
    public partial class Purchase : Form
    {
        /// <summary>
        /// Entering any of these columns sends a Tab, so keyboard entry steps over them instead of
        /// stopping there.
        /// </summary>
        private void dataGridViewBillGeneration_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            // Each check reads the name of the column just entered, and a match sends Tab to the
            // focused control so the grid moves on. Entering the next cell raises this handler
            // again, so several listed columns in a row are passed over one after another.
            if (dataGridViewBillGeneration.Columns[e.ColumnIndex].Name == "SrNo")
            {
                SendKeys.Send("{TAB}");
            }
            if (dataGridViewBillGeneration.Columns[e.ColumnIndex].Name == "Stock")
            {
                SendKeys.Send("{TAB}");
            }
            if (dataGridViewBillGeneration.Columns[e.ColumnIndex].Name == "NStock")
            {
                SendKeys.Send("{TAB}");
            }
            if (dataGridViewBillGeneration.Columns[e.ColumnIndex].Name == "Total")
            {
                SendKeys.Send("{TAB}");
            }
            if (dataGridViewBillGeneration.Columns[e.ColumnIndex].Name == "Taxableamt")
            {
                SendKeys.Send("{TAB}");
            }
            if (dataGridViewBillGeneration.Columns[e.ColumnIndex].Name == "FinalAmt")
            {
                SendKeys.Send("{TAB}");
            }
           
        }
        private void txtinvoiceno_KeyDown(object sender, KeyEventArgs e)
        {
            objdal.KeyDownToPressTab(sender, e);
        }
        private void txtinvoiceno_KeyPress(object sender, KeyPressEventArgs e)
        {
            objdal.KeyPressForSingleQuoteRestriction(sender, e);
        }
        private void purDate_KeyDown(object sender, KeyEventArgs e)
        {
            objdal.KeyDownToPressTab(sender, e);
        }
        private void dataGridViewBillGeneration_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // The row comes from the focused cell, so Delete removes that one row, whatever
                // other rows are selected.
                int i = dataGridViewBillGeneration.CurrentCell.RowIndex;
                // A null CurrentCell throws here, and the empty catch makes the key press do
                // nothing.
                if (i > -1 && e.KeyCode == Keys.Delete)
                {
                    // The prompt defaults to No (Button2), so pressing Enter keeps the row.
                    if (MessageBox.Show("Are you sure you want to close?", "Close", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button2).ToString() == "Yes")
                    {
                        // RemoveAt throws on the uncommitted new-row placeholder, and the empty
                        // catch swallows it. Only the row is removed and the grid redrawn:
                        // sumOfGridColumn and cal are not called in this handler.
                        dataGridViewBillGeneration.Rows.RemoveAt(i);
                        dataGridViewBillGeneration.Refresh();
                    }
                }
            }
            catch (Exception ex)
            {
            }
        }
        private void cbStateType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Totals are recomputed when the state type changes; any error is ignored.
                sumOfGridColumn();
            }
            catch (Exception ex)
            {
            }
        }        
        /// <summary>
        /// Handling DataError with an empty body stops the grid from showing its default error
        /// dialog when a cell value cannot be parsed or formatted.
        /// </summary>
        private void dataGridViewBillGeneration_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
        }
        private void txtOtherCharges_TextChanged(object sender, EventArgs e)
        {
            // Any non-empty text recalculates. An emptied box is only selected, so this handler
            // leaves the totals at their last value until something is typed.
            if (txtOtherCharges.Text != "" || txtOtherCharges.Text != String.Empty)
            {
                cal();
            }
            else
            {
                txtOtherCharges.SelectAll();
            }
        }
        private void cbStoreName_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Runs on every change of the text, typed or set in code, including the assignment
                // in bindVoucherCustDtls. Its errors are ignored.
                getStoreDtls();
            }
            catch (Exception ex)
            {
                 
            }
        }
        private void mainPanel_Paint(object sender, PaintEventArgs e)
        {

        }
        private void txtContact_TextChanged(object sender, EventArgs e)
        {

        }
        private void label16_Click(object sender, EventArgs e)
        {

        }
        private void label15_Click(object sender, EventArgs e)
        {

        }
        private void lblPurNo_Click(object sender, EventArgs e)
        {

        }
        private void label14_Click(object sender, EventArgs e)
        {

        }
        private void label3_Click(object sender, EventArgs e)
        {

		}
		private void label13_Click(object sender, EventArgs e)
        {

        }
        private void label2_Click(object sender, EventArgs e)
        {

        }
        private void label17_Click(object sender, EventArgs e)
        {

        }
        private void purDate_ValueChanged(object sender, EventArgs e)
        {

        }
        private void label4_Click(object sender, EventArgs e)
        {

        }
        private void txtinvoiceno_TextChanged(object sender, EventArgs e)
        {

        }
        private void label10_Click(object sender, EventArgs e)
        {

        }
        private void label12_Click(object sender, EventArgs e)
        {

        }
        private void label8_Click(object sender, EventArgs e)
        {

        }
        private void SubTotal_TextChanged(object sender, EventArgs e)
        {

        }
        private void lblTotalIgst_TextChanged(object sender, EventArgs e)
        {

        }
        private void lblTotalTaxableAmt_TextChanged(object sender, EventArgs e)
        {

        }
        private void lblDisTot_TextChanged(object sender, EventArgs e)
        {

        }
        private void lblBillTotal_TextChanged(object sender, EventArgs e)
        {

        }
        private void lblTotQty_TextChanged(object sender, EventArgs e)
        {

        }
        private void label11_Click(object sender, EventArgs e)
        {

        }
        private void panel1_Paint(object sender, PaintEventArgs e)
        {

        }
        private void txtPreBillPendingAmt_TextChanged(object sender, EventArgs e)
        {

        }
        private void label23_Click(object sender, EventArgs e)
        {

        }
        private void txtCurrentOpenBal_TextChanged(object sender, EventArgs e)
        {

        }
        private void label21_Click(object sender, EventArgs e)
        {

        }
        private void txtCurrentAdvance_TextChanged(object sender, EventArgs e)
        {

        }
        private void label20_Click(object sender, EventArgs e)
        {

        }
        private void txtOpeningBal_TextChanged(object sender, EventArgs e)
        {

        }
        private void label22_Click(object sender, EventArgs e)
        {

        }
        private void txtAdvance_TextChanged(object sender, EventArgs e)
        {

        }
        private void label18_Click(object sender, EventArgs e)
        {

        }
        private void pnlPaidAmt_Paint(object sender, PaintEventArgs e)
        {

        }
        private void lblAmountPaid_Click(object sender, EventArgs e)
        {

        }
        private void lblAmountDue_Click(object sender, EventArgs e)
        {

        }
        private void lblPendingAmt_Click(object sender, EventArgs e)
        {

        }
        private void pnlBankDetails_Paint(object sender, PaintEventArgs e)
        {

        }
        private void label7_Click(object sender, EventArgs e)
        {

        }
        private void lblChequeDtls_Click(object sender, EventArgs e)
        {

        }
        private void lblBankName_Click(object sender, EventArgs e)
        {

        }
        private void txtcheque_TextChanged(object sender, EventArgs e)
        {

        }
        private void txtBankname_TextChanged(object sender, EventArgs e)
        {

        }
        private void txtOtherPlusTot_TextChanged(object sender, EventArgs e)
        {

        }
        private void label9_Click(object sender, EventArgs e)
        {

        }
        private void label5_Click(object sender, EventArgs e)
        {

        }
        private void label6_Click(object sender, EventArgs e)
        {

        }
        private void panel6_Paint(object sender, PaintEventArgs e)
        {

        }
        private void lblFinalamt_Click(object sender, EventArgs e)
        {

        }
        private void lblTotalAmount_Click(object sender, EventArgs e)
        {

        }
		private void txtNextDt_ValueChanged(object sender, EventArgs e)
		{

		}
		private void lblDueDate_Click(object sender, EventArgs e)
		{

		}
		private void label1_Click(object sender, EventArgs e)
        {

        }        
        private void cbPoNo_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Errors from PnlPoAmtVisibilty are ignored.
                PnlPoAmtVisibilty();
            }
            catch (Exception)
            {
            }
        }
        // BindProjectName can rebind cbProjectName, which raises this event again.
        private bool inProjectChange;

        private void cbProjectName_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (inProjectChange)
            {
                return;
            }
            // Set before the call so that the event raised again by the rebind returns at once
            // instead of recursing.
            inProjectChange = true;
            try
            {
                BindProjectName();
            }
            catch (Exception)
            {
            }
            finally
            {
                // Cleared in finally so that a throwing BindProjectName does not leave the guard
                // set and block every later change.
                inProjectChange = false;
            }
        }
        private void label25_Click(object sender, EventArgs e)
        {

        }
        private void panelHeader_Paint(object sender, PaintEventArgs e)
        {

        }
        private void dataGridViewBillGeneration_CellMouseLeave(object sender, DataGridViewCellEventArgs e)
        {

        }
        private void lblProjectName_Click(object sender, EventArgs e)
        {

        }
        #region "FillGrid Using VocherNo 
        private void btnBrowse_Click(object sender, EventArgs e)
        {
            try
            {
                // Four filter choices. The last one shows every file, and a file that is not an
                // image makes Image.FromFile throw, so the catch shows the message.
                openFileDialog1.Filter = "png|*.png|jpeg|*.jpg|bmp|*.bmp|all files|*.*";
                if (openFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    // Image.FromFile keeps the file open until the image is disposed.
                    pbFileImage.Image = Image.FromFile(openFileDialog1.FileName);
                    // Set only when an image loads. btnClearImage_Click does not change it.
                    flag = 1;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        private void btnClearImage_Click(object sender, EventArgs e)
        {
            try
            {
                pbFileImage.Image = null;
            }
            catch (Exception)
            {
            }
        }
        private void pictureBox_Click(object sender, EventArgs e)
        {

        }
        private void btngetdtls_Click(object sender, EventArgs e)
        {
            try
            {
                // Both grids are cleared, so lines converted from earlier vouchers are dropped
                // before the list reloads; the loaded-voucher list and flag are reset with them.
                dgvVoucherDtls.Rows.Clear();
                dataGridViewBillGeneration.Rows.Clear();
                VoucherList = "";
                VoucherFlag = "False";
                FillGrid();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        private void pnlVoucherDtls_Paint(object sender, PaintEventArgs e)
        {

        }
        public void FillGrid()
        {
            try
            {
                // dt is emptied and then replaced by the new table below. The voucher grid is
                // cleared so that its list never mixes with an earlier load.
                dt.Rows.Clear();
                dgvVoucherDtls.Rows.Clear();
                string query = "";

                // Lists only active PostPurchase vouchers for the chosen store and financial year
                // whose PpId is still NULL. Single quotes in the values are doubled.
                query = "SELECT V.VoucherNo,TotalQty,Vdate,VehcNo,AllMaterialName,ISNULL(VoucherPaid,0) as VoucherPaid FROM Voucher V INNER JOIN  SupplierMaster CM ON CM.StoreId=V.StoreId    where V.Flag='A' AND Cm.StoreName=N'" + cbStoreName.Text.Trim().Replace("'", "''") + "' AND PpId IS NULL AND V.FYearID='" + Convert.ToString(FYearId).Replace("'", "''") + "' and VoucherType='PostPurchase'";
                // The store name and financial year are both part of the filter, so changing
                // either one and reloading gives a different list.
                dt = objdal.GetDataTable(query);

                // Rebuilt on each load; addDataGridHeaders explains why the checkbox column does
                // not pile up.
                addDataGridHeaders();

                // With no rows, the message is shown and pnlVoucherDtls keeps its current
                // visibility. The headers have already been rebuilt above.
                if(dt.Rows.Count > 0)
                {
                    pnlVoucherDtls.Visible = true;
                    foreach (DataRow row in dt.Rows)
                    {
                        // Values go in the column order set by addDataGridHeaders. The checkbox
                        // cell is left null, which btnConvert_Click treats as unchecked.
                        // Remove(11) keeps only the first 11 characters of the date text, and a
                        // shorter text throws into the catch.
                        dgvVoucherDtls.Rows.Add(
                                 row["VoucherNo"].ToString(),
                                 row["TotalQty"].ToString(),
                                 row["Vdate"].ToString().Remove(11),
                                 row["VehcNo"].ToString(),
                                 row["AllMaterialName"].ToString(),
                                 row["VoucherPaid"].ToString()
                            );
                    }

                    //GV Settings
                    string[] NotAllowColumns = { "VOUCHER NO", "TOTAL QTY", "VOUCHER DATE", "VEHICLE NO", "PRODUCT NAME" };
                    // The checkbox column is left out of this list so it stays editable.
                    objdal.GridColumnReadOnlyTrue(dgvVoucherDtls, NotAllowColumns);
                    string[] HiddenColumns = { "VoucherPaid" };
                    // Hidden, but btnConvert_Click still reads it by name to sum the amount paid.
                    objdal.GridColumnVisibleFalse(dgvVoucherDtls, HiddenColumns);
                }
                else
                {
                    MessageBox.Show("No Records Found");
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        private void addDataGridHeaders()
        {
            try
            {
                // Setting ColumnCount to 6 drops every column past the sixth, including the
                // checkbox column added on the previous load. Calling this on each fill therefore
                // keeps exactly one "chk_column", at index 6.
                dgvVoucherDtls.ColumnCount = 6;

                // These names are the keys that GridColumnReadOnlyTrue, GridColumnVisibleFalse and
                // the Cells["VoucherPaid"] lookup use, so renaming one here means renaming it at
                // each of those places.
                dgvVoucherDtls.Columns[0].Name = "VOUCHER NO";
                dgvVoucherDtls.Columns[1].Name = "TOTAL QTY";
                dgvVoucherDtls.Columns[2].Name = "VOUCHER DATE";
                dgvVoucherDtls.Columns[3].Name = "VEHICLE NO";
                dgvVoucherDtls.Columns[4].Name = "PRODUCT NAME";
                dgvVoucherDtls.Columns[5].Name = "VoucherPaid";
                // The checkbox column is added after the six text columns, so it always sits last,
                // at index 6.
                DataGridViewCheckBoxColumn chkcol = new DataGridViewCheckBoxColumn();
                chkcol.Name = "chk_column";
                chkcol.HeaderText = "";
                chkcol.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                dgvVoucherDtls.Columns.Add(chkcol);

                // Only the voucher number column gets a fixed width. The others keep the grid's
                // default.
                dgvVoucherDtls.Columns[0].Width = 50;
                
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        private void btnConvert_Click(object sender, EventArgs e)
        {
            string VoucherNo = "";
            try
            {
                double totaladvAmt = 0;
                // When the grid allows adding rows, Rows.Count includes the new-row placeholder.
                // Its checkbox cell is null, so the test below skips it.
                for (Int32 i = 0; i < dgvVoucherDtls.Rows.Count; i++)
                {
                    // An untouched checkbox cell holds null, and unboxing null to bool would
                    // throw, so the null test has to come first.
                    if ((dgvVoucherDtls.Rows[i].Cells[checkBoxColIndex].Value != null) && (bool)dgvVoucherDtls.Rows[i].Cells["chk_column"].Value == true)
                    {
                        // The voucher number text is taken as shown in the grid and joined into a
                        // comma list for the IN clause.
                        string id = dgvVoucherDtls.Rows[i].Cells[idColIndex].Value.ToString();
                        VoucherNo = VoucherNo + "," + id;
                        // VoucherPaid was filled from ISNULL(VoucherPaid,0), so the text converts
                        // to a number even for vouchers with no payment recorded.
                        totaladvAmt = totaladvAmt + Convert.ToDouble(dgvVoucherDtls.Rows[i].Cells["VoucherPaid"].Value);
                    }
                }
                // An empty list means no row was checked.
                if (VoucherNo != string.Empty)
                {
                    // Each id was prefixed with a comma, so the first character is always a comma.
                    // For ids 12 and 15 the text ",12,15" becomes "12,15".
                    VoucherNo = VoucherNo.Substring(1);
                    // Stored in the field because bindVoucherCustDtls reads this.VoucherNo for its
                    // duplicate check and queries.
                    this.VoucherNo = VoucherNo;
                    bindVoucherCustDtls(VoucherNo);
                    // Appended only after bindVoucherCustDtls has run, because that method returns
                    // early when the selection already appears in VoucherList. Appending first
                    // would make every new selection look like a duplicate.
                    VoucherList = VoucherList + "," + VoucherNo;
                }
                else
                {
                    MessageBox.Show("Please Select At Least One Record");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// The duplicate check and both queries use the VoucherNo field, which btnConvert_Click
        /// sets to the same text just before calling. After the check, the method sets the store
        /// from the first matching voucher. It then adds one grid row per voucher detail line and
        /// recomputes the totals after each row.
        /// </summary>
        public void bindVoucherCustDtls(string VoucherId)
        {
            try
            {
                // Set before the duplicate check, so it stays "True" even when the load is
                // refused.
                VoucherFlag = "True";
                // VoucherList holds every earlier selection joined by commas. The load stops when
                // the current selection matches whole entries (or a whole comma list) of it.
                if (("," + VoucherList + ",").Contains("," + VoucherNo + ","))
                {
                    // Example: after 12,15 is loaded, VoucherList is ",12,15". Selecting 15 alone
                    // tests ",15," against ",,12,15," and stops here, while a selection of 15,16
                    // does not match and loads.
                    MessageBox.Show("Details already Exit");
                    return;
                }

                MaxPurId();
                DataTable costomerdt = new DataTable();
                // The same quoted list serves both queries below.
                string voucherInList = ToSqlInList(VoucherNo);
                // FillGrid lists the vouchers of one store only, so the first row gives the store
                // for the whole selection.
                costomerdt = objdal.GetDataTable("select * from Voucher v INNER JOIN  SupplierMaster CM ON CM.StoreId=V.StoreId where VoucherNo in(" + voucherInList + ")AND Ppid IS NULL and VoucherType='PostPurchase'");
                if (costomerdt.Rows.Count > 0)
                {
                    // When the name differs from the current text, assigning Text raises
                    // cbStoreName_TextChanged. That reloads the store details through getStoreDtls
                    // before any line is added.
                    cbStoreName.Text = costomerdt.Rows[0]["Storename"].ToString();
                }
                else
                {
                    MessageBox.Show("Record Not Found");
                    return;
                }
                // Lines come from every selected unconverted voucher at once, one bill line per
                // detail row.
                DataTable voucherdt = objdal.GetDataTable("select MaterialName as ItemName,Qty as Qty,PricePerUnit as PricePerUnit from Voucherdtls where VoucherNo in(select VoucherNo from Voucher where VoucherNo in(" + voucherInList + ")AND Ppid IS NULL and VoucherType='PostPurchase') and VoucherType='PostPurchase'");
                // With no detail rows, the message is shown, but the store name set above stays in
                // place.
                if (voucherdt.Rows.Count > 0)
                {

                    foreach (DataRow row in voucherdt.Rows)
                    {
                        this.MaterialName = Convert.ToString(row["ItemName"]);
                        this.VQty = Convert.ToString(row["Qty"]);

                        // Rounded to cents before the quantity multiplies it.
                        double PricePerUnit = Math.Round(Convert.ToDouble(row["PricePerUnit"]), 2);

                        // The product is matched by exact item name among active products. When
                        // several match, only the first row is used.
                        str = " select barcode,Itemname, HSN as HSNcode, PricePerUnit as PricePerUnit, Stock as Stock, UOM as UOM,GST as GSTrate,RmId,ItemDesc,SalePrice,MRP,Rmid from ProductDtls where Itemname=N'" + row["ItemName"].ToString().Replace("'", "''") + "' and flag='A'";
                        dt.Clear();
                        // dt is the same field FillGrid filled with vouchers. Each material lookup
                        // replaces it, so it no longer holds the voucher list after a conversion.
                        dt = objdal.GetDataTable(str);

                        double igstPer, igstAmt;
                        double Taxamt = 0; string HSNcode, UOMAfterSelection, displaylocation, cellDisPer, barcode;
                        // A product that is found supplies barcode, HSN, unit, stock and GST rate.
                        // Otherwise the else branch builds the line from the voucher price alone.
                        if (dt.Rows.Count > 0)
                        {
                            string ItemName = MaterialName;
                            barcode = Convert.ToString(dt.Rows[0]["Barcode"]);
                            #region "BarcodeImage"

                            #endregion
                            Itemdesc = Convert.ToString(dt.Rows[0]["ItemDesc"]);
                            string Rmid = Convert.ToString(dt.Rows[0]["RmId"]);
                            if (Rmid != string.Empty)
                            {
                                // A rack location is looked up only when the product has an RmId.
                                // Otherwise the location cell is blank.
                                displaylocation = clsUti.getvalue("select LocationAddress from RackMasterDtls where RmId='" + Rmid.Replace("'", "''") + "'");
                            }
                            else
                            {
                                displaylocation = "";
                            }

                           double MRP = Convert.ToDouble(dt.Rows[0]["MRP"]);
                           
                            PricePerUnit = Math.Round(Convert.ToDouble(row["PricePerUnit"]), 2);
                            string Qty = VQty;

                            HSNcode = Convert.ToString(dt.Rows[0]["HSNcode"]);
                            UOMAfterSelection = Convert.ToString(dt.Rows[0]["UOM"]);
                            igstPer = Convert.ToDouble(dt.Rows[0]["GSTrate"]);

                            PricePerUnit = Math.Round(PricePerUnit, 2);

                            // Amounts are rounded to cents at each step. Price 12.50 and quantity
                            // 4 give 50.00, an 18% rate adds 9.00, and the final amount is 59.00.
                            Taxamt = Math.Round(PricePerUnit * Convert.ToDouble(Qty), 2);
                            igstAmt = Math.Round(Taxamt * igstPer / 100, 2);
                            
                            string Stock = Convert.ToString(dt.Rows[0]["Stock"]);

                            // With no line discount (CellDisPercent and Discount are written as
                            // 0), the taxable amount equals the line total.
                            double Totalamt = Taxamt;
                            double Finalamt = Math.Round(Totalamt + igstAmt, 2);
                            // Rows.Add returns the index of the new row, and the cells below are
                            // filled by column name at that index. SrNo is written as 0 here.
                            int n1 = dataGridViewBillGeneration.Rows.Add();
                            dataGridViewBillGeneration["SrNo", n1].Value = 0;
                            dataGridViewBillGeneration["Barcode", n1].Value = barcode;
                            dataGridViewBillGeneration["ItemName", n1].Value = ItemName;
                            dataGridViewBillGeneration["ProDesc", n1].Value = Itemdesc;
                            dataGridViewBillGeneration["ItemLocation", n1].Value = displaylocation;
                            dataGridViewBillGeneration["Stock", n1].Value = Stock;
                            // Free quantities, NonGstStock, the sell, MRP and wholesale prices all
                            // start at 0 on converted lines.
                            dataGridViewBillGeneration["NonGstStock", n1].Value = 0;
                            dataGridViewBillGeneration["HSNcode", n1].Value = HSNcode;
                            dataGridViewBillGeneration["Qty", n1].Value = Qty;
                            dataGridViewBillGeneration["FreeQty", n1].Value = 0;
                            dataGridViewBillGeneration["unit", n1].Value = UOMAfterSelection;
                            dataGridViewBillGeneration["FreeUpcQty", n1].Value = 0;
                            dataGridViewBillGeneration["Price", n1].Value = PricePerUnit;
                            dataGridViewBillGeneration["Total", n1].Value = Taxamt;
                            dataGridViewBillGeneration["CellDisPercent", n1].Value = 0;
                            dataGridViewBillGeneration["Discount", n1].Value = 0;
                            dataGridViewBillGeneration["Taxableamt", n1].Value = Totalamt;
                            // The rate is stored as text, while the GST amount next to it is
                            // stored as a number.
                            dataGridViewBillGeneration["GSTrate", n1].Value = igstPer.ToString();
                            dataGridViewBillGeneration["GSTamt", n1].Value = igstAmt;
                            dataGridViewBillGeneration["FinalAmt", n1].Value = Finalamt;
                            dataGridViewBillGeneration["sellprice", n1].Value = 0;
                            dataGridViewBillGeneration["MRP", n1].Value = 0;
                            dataGridViewBillGeneration["WholeSalePrice", n1].Value = 0;


                        }
                        else
                        {
                            // Unknown products get blank barcode, HSN, unit and location. Itemdesc
                            // is a field this branch does not reset, so ProDesc shows whatever the
                            // field last held.
                            HSNcode = "";
                            UOMAfterSelection = "";
                            displaylocation = "";
                            barcode = "";
                            

                            // Same rounding as the matched branch, with no tax added.
                            Taxamt = Math.Round(PricePerUnit * Convert.ToDouble(VQty), 2);
                            double Totalamt = Taxamt;

                            double Finalamt = Math.Round(Totalamt, 2);

                            int n1 = dataGridViewBillGeneration.Rows.Add();
                            dataGridViewBillGeneration["SrNo", n1].Value = 0;
                            dataGridViewBillGeneration["Barcode", n1].Value = barcode;
                            dataGridViewBillGeneration["ItemName", n1].Value = MaterialName;
                            dataGridViewBillGeneration["ProDesc", n1].Value = Itemdesc;
                            dataGridViewBillGeneration["ItemLocation", n1].Value = displaylocation;
                            // Stock shows 0 because no product record exists to read it from.
                            dataGridViewBillGeneration["Stock", n1].Value = 0;
                            dataGridViewBillGeneration["NonGstStock", n1].Value = 0;
                            dataGridViewBillGeneration["HSNcode", n1].Value = HSNcode;
                            dataGridViewBillGeneration["Qty", n1].Value = VQty;
                            dataGridViewBillGeneration["FreeQty", n1].Value = 0;
                            dataGridViewBillGeneration["unit", n1].Value = UOMAfterSelection;
                            dataGridViewBillGeneration["FreeUpcQty", n1].Value = 0;
                            dataGridViewBillGeneration["Price", n1].Value = PricePerUnit;
                            dataGridViewBillGeneration["Total", n1].Value = Taxamt;
                            dataGridViewBillGeneration["CellDisPercent", n1].Value = 0;
                            dataGridViewBillGeneration["Discount", n1].Value = 0;
                            dataGridViewBillGeneration["Taxableamt", n1].Value = Totalamt;
                            // Without a product there is no GST rate, so the rate and amount are 0
                            // and the final amount equals the total.
                            dataGridViewBillGeneration["GSTrate", n1].Value = 0;
                            dataGridViewBillGeneration["GSTamt", n1].Value = 0;
                            dataGridViewBillGeneration["FinalAmt", n1].Value = Finalamt;
                            dataGridViewBillGeneration["sellprice", n1].Value = 0;
                            dataGridViewBillGeneration["MRP", n1].Value = 0;
                            dataGridViewBillGeneration["WholeSalePrice", n1].Value = 0;

                        }
                        i++;
                        // Totals and bill figures are recomputed after every added line, not once
                        // at the end.
                        sumOfGridColumn();
                        cal();
                    }
                }
                else
                {
                    MessageBox.Show("Voucher details Not available");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private static string ToSqlInList(string values)
        {
            // Turns a comma list into quoted Unicode SQL literals for an IN clause, trimming each
            // item and doubling single quotes. For example, "12, 15" becomes N'12',N'15'.
            return string.Join(",", values.Split(',').Select(v => "N'" + v.Trim().Replace("'", "''") + "'"));
        }

        private void Purchase_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // The table is emptied and refilled in one batch sent by a single call. It holds
                // only the items of the grid being closed.
                str = " TRUNCATE TABLE PPDTemp   ; ";

                // Each grid row becomes one INSERT appended to the same SQL text that starts with
                // the TRUNCATE.
                foreach (DataGridViewRow row in dataGridViewBillGeneration.Rows)
                {
                    // Rows with no item name, such as the empty new-row placeholder, are not
                    // written.
                    if (row.Cells["ItemName"].Value != null)
                    {
                        double Qty = 0;
                        // Qty stays 0 when the cell is null.
                        if (row.Cells["Qty"].Value != null && row.Cells["Qty"].Value != (object)(string.Empty))
                        {
                            Qty = Convert.ToDouble(row.Cells["Qty"].Value);
                        }
                        // The quantity is written as a quoted number string, and the item name is
                        // a Unicode literal with single quotes doubled.
                        str = str + "  Insert into PPDTemp (Itemname,qty) values(N'" + row.Cells["ItemName"].Value.ToString().Replace("'", "''") + "','" + Qty.ToString() + "')";
                    }
                }
                // The TRUNCATE and all the INSERTs run in one call. When the grid has no named
                // items, only the TRUNCATE runs and the table is left empty.
                objdal.InsertUpdateDeleteData(str);
                // str is a shared field, so it is cleared so that later users of it do not start
                // with this batch.
                this.str = "";
            }
            catch (Exception ex)
            {
                // The error is only shown. e.Cancel is never set, so the form still closes.
                MessageBox.Show(ex.Message);
            }
        }
        #endregion

        #region "Discount %"
        private void label31_Click(object sender, EventArgs e)
        {

        }
        private void txtDisPercent_Click(object sender, EventArgs e)
        {
            try
            {
                // Selecting the whole text lets a new value replace the old one on the first
                // keystroke.
                txtDisPercent.SelectAll();
            }
            catch (Exception ex)
            {
                // Errors here are passed to SendExcepToDB and then shown to the user.
                DataAccessLayer.DataAccessClass.SendExcepToDB(ex);
                MessageBox.Show(ex.Message);
            }
        }
        private void txtDisPercent_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                objdal.KeyPress_For_Float_Value(sender, e);
            }
            catch (Exception ex)
            {
                DataAccessLayer.DataAccessClass.SendExcepToDB(ex);
                MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// Turns the percent into an amount in disAmt and txtDisAmt. It does not change any total
        /// itself: txtDisPercent_Leave calls cal() afterwards.
        /// </summary>
        private void calDisPercent()
        {
            try
            {
                // When BillDiscount is not "True", the method leaves every field unchanged.
                if (BillDiscount == "True")
                {
                    // Blank advance, pending and final fields are set to 0, so they hold a number
                    // rather than empty text.
                    if (txtAdvance.Text == "" || txtAdvance.Text == String.Empty)
                    {
                        txtAdvance.Text = "0";
                    }
                    if (lblPendingAmt.Text == "" || lblPendingAmt.Text == String.Empty)
                    {
                        lblPendingAmt.Text = "0";
                    }
                    if (lblFinalamt.Text == "" || lblFinalamt.Text == String.Empty)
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
                        // A zero percent gives 0 without reading txtOtherPlusTot, so an empty
                        // total does not throw in that case.
                        if (Convert.ToDouble(txtDisPercent.Text) != 0)
                        {
                            // The percent is applied to txtOtherPlusTot and rounded to cents, so
                            // 1180 at 5% gives 59.
                            disAmt = Math.Round((Convert.ToDouble(txtOtherPlusTot.Text) * Convert.ToDouble(txtDisPercent.Text)) / 100, 2);
                        }
                        else
                        {
                            disAmt = 0;
                        }

                        // Writing the text raises txtDisAmt_TextChanged, whose body does nothing,
                        // so no recalculation is triggered here.
                        txtDisAmt.Text = disAmt.ToString();
                    }
                }
            }
            catch (Exception ex)
            {
                DataAccessLayer.DataAccessClass.SendExcepToDB(ex);
                MessageBox.Show("Cal() method : " + ex.Message);
            }
            finally
            {
            }
        }
        /// <summary>
        /// Applies the typed amount to the displayed total, then rewrites the percent to match.
        /// Because it subtracts from the current txtOtherPlusTot, each run lowers the total again
        /// by the same amount.
        /// </summary>
        private void calDisAmount()
        {
            try
            {
                if (BillDiscount == "True")
                {
                    if (txtAdvance.Text == "" || txtAdvance.Text == String.Empty)
                    {
                        txtAdvance.Text = "0";
                    }
                    if (lblPendingAmt.Text == "" || lblPendingAmt.Text == String.Empty)
                    {
                        lblPendingAmt.Text = "0";
                    }
                    if (lblFinalamt.Text == "" || lblFinalamt.Text == String.Empty)
                    {
                        lblFinalamt.Text = "0";
                    }

                    if (txtDisPercent.Text == "0")
                    {
                        txtDisPercent.Text = "0";
                    }

                    // An empty amount becomes 0 so the conversions below do not throw on it.
                    if (txtDisAmt.Text == "")
                    {
                        txtDisAmt.Text = "0";
                        txtDisAmt.SelectAll();
                    }
                    if (txtDisAmt.Text == "0")
                    {
                        txtDisAmt.Text = "0";
                    }

                    // Subtracts from whatever txtOtherPlusTot currently shows, not from a stored
                    // base amount. The result is then copied to lblFinalamt.
                    txtOtherPlusTot.Text = Math.Round((Convert.ToDouble(txtOtherPlusTot.Text) - Convert.ToDouble(txtDisAmt.Text)), 2).ToString();
                    lblFinalamt.Text = txtOtherPlusTot.Text;

                    // Back-computes the percent against SubTotal: a SubTotal of 1000 and a
                    // discount of 50 give 100 - 95 = 5. When SubTotal and discount are both 0, the
                    // division yields NaN, and the check below resets it to 0.
                    txtDisPercent.Text = (Math.Round((100 - ((Convert.ToDouble(SubTotal.Text) - Convert.ToDouble(txtDisAmt.Text)) / Convert.ToDouble(SubTotal.Text)) * 100), 2)).ToString();
                    if (txtDisPercent.Text.Contains("N"))
                    {
                        txtDisPercent.Text = "0";
                    }
                    // SubTotal of 0 with a nonzero discount divides by zero and gives an infinite
                    // value. When it is written with this symbol, it is reset to 0.
                    if (txtDisPercent.Text.Contains("∞"))
                    {
                        txtDisPercent.Text = "0";
                    }

                    // The amount box gets the same reset, so a NaN or infinite text is not left
                    // for the next conversion to read.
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
            finally
            {
            }
        }
        private void txtDisPercent_Leave(object sender, EventArgs e)
        {
            try
            {
                // The discount amount is written before cal() runs.
                calDisPercent();
                cal();
            }
            catch (Exception ex)
            {
                DataAccessLayer.DataAccessClass.SendExcepToDB(ex);
                MessageBox.Show(ex.Message);
            }
        }
        private void txtDisPercent_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Runs on every edit, while the discount amount itself is refreshed only when the
                // box loses focus.
                cal();
            }
            catch (Exception)
            {
            }
        }
        #endregion

        #region "Discount Amt"
        private void txtDisAmt_Click(object sender, EventArgs e)
        {
            try
            {
                // A blank box becomes a selected 0, so typing replaces it and the later
                // conversions have a number to read.
                if (String.IsNullOrEmpty(txtDisAmt.Text))
                {
                    txtDisAmt.Text = "0";
                    txtDisAmt.SelectAll();
                }
             
            }
            catch (Exception)
            {
                // Rethrows to the caller instead of showing a message as the other handlers do.
                throw;
            }
        }
        private void txtDisAmt_KeyPress(object sender, KeyPressEventArgs e)
        {
            // The amount box uses the same float keystroke filter as the percent box.
            objdal.KeyPress_For_Float_Value(sender, e);
        }
        private void txtDisAmt_Leave(object sender, EventArgs e)
        {
            try
            {
                // The amount is applied and the percent rewritten before cal() runs.
                calDisAmount();
                cal();
            }
            catch (Exception ex)
            {
                DataAccessLayer.DataAccessClass.SendExcepToDB(ex);
                MessageBox.Show(ex.Message);
            }
        }
        private void txtDisAmt_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // The ShowDiscount check has an empty body, so editing the amount triggers no
                // recalculation until the box loses focus.
                if (ShowDiscount == "True")
                {
                }
            }
            catch (Exception)
            {
            }
        }
        #endregion        
        private void cbBillGstPer_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // A GST percent change recalculates the bill. Unlike most handlers here, an error
                // is shown to the user instead of being ignored.
                cal();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// Releases the designer components before the base form disposes itself.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Components are released only on an explicit Dispose. From a finalizer disposing is
            // false and they are left alone.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
