/*
 * Handles the billing form's voucher, service, template and layout events, all sharing the form's
 * fields (`dt`, `str`, `VoucherNo`, `VoucherList`, `CustomerId`) and the two grids
 * `dataGridViewBillGeneration` and `dgvServiceName`. Items reach the bill grid by barcode or name
 * lookup, from saved voucher lines, or from a product template. Each of these ends by calling
 * `sumOfGridColumn` and/or `cal`, so the totals always follow the grid. Service rows get their
 * amount from ServiceMaster when the name cell is left, and their own total is summed separately
 * before `cal` runs. Voucher numbers already loaded are kept in the comma list `VoucherList` so
 * the same voucher is not added twice.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace MelraRia
{
    public partial class BillMarble : Form
    {
        private void txtbarcode_KeyDown(object sender, KeyEventArgs e)
        {
            // Only Enter triggers the lookup. A scanner that ends each code with Enter adds one
            // item per scan.
            if (e.KeyCode == Keys.Return)
            {
                // The typed text is matched against both Barcode and Itemname, with single quotes
                // doubled. The N prefix lets a Unicode item name match. `ItemDescr` and
                // `PriceCalculation` are spliced in as raw SQL fragments, so they must be valid
                // column text.
                query = "select Itemname " + ItemDescr + ", HSN as HSNcode, " + PriceCalculation + " as PricePerUnit, Stock as Stock, UOM as UOM,GST as GSTrate,MinQty,ISNULL(MinDiscount,0)as MinDiscount,ISNULL(MaxDiscount,0)as MaxDiscount,ISNULL(MinPrice,0)as MinPrice,ISNULL(MaxPrice,0) as MaxPrice,Isnull(MRP,0) As MRP,RmId,Field1Value,Field2Value,Field3Value,Field4Value,Field5Value,Field6Value from ProductDtls  where Barcode='" + txtbarcode.Text.Replace("'", "''") + "' or  Itemname=N'" + txtbarcode.Text.Replace("'", "''") + "'";
                AddItemsInGridOnBarTextChange(query, true, false);
                // Focus returns to the box so the next code can be entered at once. `cal` then
                // refreshes the totals.
                txtbarcode.Focus();
                cal();
            }
        }

        private void txtbarcode_Leave(object sender, EventArgs e)
        {
            // Leftover text is wiped and focus is pulled back, so the cursor leaves the barcode
            // box only once it is empty.
            if (txtbarcode.Text != string.Empty)
            {
                txtbarcode.Text = string.Empty;
                txtbarcode.Focus();
            }
        }

        /// <summary>
        /// Loads unbilled 'Invoice' vouchers into the bill grid as GST rows. The duplicate check
        /// and the lookups use the field `VoucherNo`, which callers set before the call, not the
        /// parameter. The report format is fixed to the voucher layout and `VoucherFlag` is set
        /// first, so later steps know the bill came from vouchers.
        /// </summary>
        public void bindVoucherCustDtls(string VoucherId)
        {
            try
            {
                cbReportType.Text = "STANDARD FORMATVOUCHER";
                cbReportType.Enabled = false;
                VoucherFlag = "True";
                // Both sides are wrapped in commas so only whole entries match. For example,
                // `VoucherList` ",5,7" gives ",,5,7,", which contains ",7," for `VoucherNo` "7"
                // but would not match "57".
                if (("," + VoucherList + ",").Contains("," + Convert.ToString(VoucherNo) + ","))
                {
                    MessageBox.Show("Details already Exit");
                    return;
                }
                MaxBillid();
                // The result is placed inside IN(...) below, so it has to be a comma-separated
                // list that SQL accepts.
                string voucherNoList = VoucherNoList(Convert.ToString(VoucherNo));
                DataTable dtHead = new DataTable();
                // `BillId IS NULL` keeps only vouchers not yet turned into a bill. The customer
                // name is taken from the first matching voucher.
                dtHead = objdal.GetDataTable("select * from Voucher v inner join CustomerMaster cm on v.Custid=cm.Custid where VoucherNo in(" + voucherNoList + ")AND BillId IS NULL and VoucherType='Invoice'");
                if (dtHead.Rows.Count > 0)
                {
                    cbCustName.Text = dtHead.Rows[0]["Custname"].ToString();
                }
                else
                {
                    MessageBox.Show("Record Not Found");
                    return;
                }

                // Detail lines come only from the same unbilled 'Invoice' vouchers chosen by the
                // header query.
                DataTable dtgrid = objdal.GetDataTable("select MaterialName as ItemName,Qty as Qty,PricePerUnit as PricePerUnit from Voucherdtls where VoucherNo in(select VoucherNo from Voucher where VoucherNo in(" + voucherNoList + ")AND BillId IS NULL and VoucherType='Invoice') and VoucherType='Invoice'");
                if (dtgrid.Rows.Count > 0)
                {
                    foreach (DataRow dr in dtgrid.Rows)
                    {
                        flag = "Yes";
                        MaterialName = Convert.ToString(dr["ItemName"]);
                        VQty = Convert.ToString(dr["Qty"]);
                        // The voucher's own price is used, rounded to two places, rather than the
                        // product master price.
                        double price = Math.Round(Convert.ToDouble(dr["PricePerUnit"]), 2);
                        str = " select Itemname " + ItemDescr + ", HSN as HSNcode, PricePerUnit as PricePerUnit, Stock as Stock, UOM as UOM,GST as GSTrate,MinQty,ISNULL(MinDiscount,0)as MinDiscount,ISNULL(MaxDiscount,0)as MaxDiscount,ISNULL(MinPrice,0)as MinPrice,ISNULL(MaxPrice,0) as MaxPrice,Isnull(MRP,0) As MRP from ProductDtls where Itemname=N'" + (dr["ItemName"].ToString().Replace("'", "''")) + "' ";
                        // This clears the shared field `dt` before it is replaced by the new query
                        // result.
                        dt.Clear();
                        dt = objdal.GetDataTable(str);
                        double gstper, GSTAMT;
                        double taxable = 0;
                        string hsn, uom;
                        if (dt.Rows.Count > 0)
                        {
                            string itemName = MaterialName;
                            // `Itemdesc` is a form field. When `ItemDescr` is empty it is not
                            // refreshed here and keeps whatever value it last held.
                            if (ItemDescr != string.Empty)
                            {
                                Itemdesc = Convert.ToString(dt.Rows[0]["ItemDesc"]);
                            }
                            double BillPrice = Convert.ToDouble(dt.Rows[0]["MRP"]);
                             price = Math.Round(Convert.ToDouble(dr["PricePerUnit"]), 2);
                            string qty = VQty;
                            hsn = Convert.ToString(dt.Rows[0]["HSNcode"]);
                            uom = Convert.ToString(dt.Rows[0]["UOM"]);
                            // In bill-wise GST mode the line carries 0% and tax is left to the
                            // bill-level calculation. Otherwise the product's GST rate is used.
                            if (GstCalculation == "BillWise")
                            {
                                gstper = 0;
                            }
                            else
                            {
                                gstper = Convert.ToDouble(dt.Rows[0]["GSTrate"]);
                            }
                            price = Math.Round(Convert.ToDouble(price), 2);
                            // Worked example: price 12.5 × qty 4 gives taxable 50. At 18%, GSTAMT
                            // is 9 and finalamt is 59.
                            taxable = Math.Round(price * Convert.ToDouble(qty), 2);
                            GSTAMT = Math.Round(Convert.ToDouble(taxable * gstper / 100), 2);
                            string Stock = Convert.ToString(dt.Rows[0]["Stock"]);
                            double taxableamt = taxable;
                            double finalamt = Math.Round(taxableamt + Convert.ToDouble(GSTAMT), 2);
                            // Cell order must match the grid's column order. The literal zeros
                            // fill the columns that have no voucher value.
                            dataGridViewBillGeneration.Rows.Add(0, itemName, Itemdesc, Stock, hsn, qty, 0, uom, price, taxable, 0, 0, taxableamt, gstper.ToString(), GSTAMT, finalamt);
                        }
                        else
                        {
                            // A voucher item missing from ProductDtls is still added, with blank
                            // HSN and UOM, zero stock and no GST, so the final amount equals the
                            // taxable amount.
                            hsn = "";
                            uom = "";
                            taxable = Math.Round(price * Convert.ToDouble(VQty), 2);
                            double taxableamt = taxable;
                            double finalamt = Math.Round(taxableamt, 2);
                            dataGridViewBillGeneration.Rows.Add(0, MaterialName, Itemdesc, 0, hsn, VQty, 0, uom, price, taxable, 0, 0, taxableamt, 0, 0, finalamt);
                        }
                        // Totals are recomputed after every added line, not once at the end.
                        i++;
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

        private void btngetdtls_Click(object sender, EventArgs e)
        {
            try
            {
                // Both grids are emptied before `FillGrid` reloads the voucher list, so stale
                // voucher and bill rows cannot mix.
                dgvVoucherDtls.Rows.Clear();
                dataGridViewBillGeneration.Rows.Clear();
                FillGrid();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void dgvVoucherDtls_CellClick(object sender, DataGridViewCellEventArgs e)
        {
        }

        private void txtVoucherNo_KeyDown(object sender, KeyEventArgs e)
        {
            // Empty input is ignored. Pressing Enter with a number loads that voucher into the
            // bill.
            if (e.KeyCode == Keys.Return && txtVoucherNo.Text != string.Empty)
            {
                VoucherNo = txtVoucherNo.Text.Trim();
                bindVoucherCustDtls(Convert.ToString(VoucherNo));
                // The amount already paid on this voucher is read for the current financial year.
                // A positive amount opens the prepaid panel so `cal` can take it into account.
                str = "Select ISNULL(VoucherPaid,0) AS VoucherPaid FROM Voucher where VoucherNo='" + VoucherNo.Replace("'", "''") + "' and FyearId='" + FYearId + "' and VoucherType='Invoice'";
                string FrmVoucherPaid = objCU.getvalue(str);
                if (Convert.ToDouble(FrmVoucherPaid) > 0)
                {
                    pnlVoucherPrePaid.Visible = true;
                    txtVoucherPrePaidAmt.Text = FrmVoucherPaid;
                }

                // The number is appended even when the load was refused or failed, so the
                // duplicate check in `bindVoucherCustDtls` will reject it next time.
                VoucherList = VoucherList + "," + VoucherNo;
                txtVoucherNo.Text = string.Empty;
                txtVoucherNo.Focus();
            }
        }

        private void btnSetting_Click(object sender, EventArgs e)
        {
            try
            {
                BillInvoiceConfig objCV = new BillInvoiceConfig();
                // The grid and field layout is rebuilt whenever the config dialog closes with any
                // result other than OK. `pnlFieldLocation` runs in every case.
                if (objCV.ShowDialog() != DialogResult.OK)
                {
                    ColumnVisiablity();
                    ExtraFieldVisibilty();
                    AddMechAndService();
                    GridExtraField();
                }
                objCV.Dispose();
                pnlFieldLocation();
            }
            catch (Exception)
            {
            }
        }

        private void cbBillGstPer_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Changing the bill-level GST rate only requires recomputing totals.
                cal();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void btnConvert_Click(object sender, EventArgs e)
        {
            string selectdVoucherIds = "";
            try
            {
                double VoucherPaid = 0;
                // Collects the ids and paid amounts of all checked voucher rows. Rows whose check
                // cell was never set have a null value and are skipped.
                for (int i = 0; i < dgvVoucherDtls.Rows.Count; i++)
                {
                    if (dgvVoucherDtls.Rows[i].Cells[checkBoxColIndex].Value != null && (bool)dgvVoucherDtls.Rows[i].Cells["chk_column"].Value)
                    {
                        string billid = dgvVoucherDtls.Rows[i].Cells[idColIndex].Value.ToString();
                        selectdVoucherIds = selectdVoucherIds + "," + billid;
                        VoucherPaid += Convert.ToDouble(dgvVoucherDtls.Rows[i].Cells["VoucherPaid"].Value);
                    }
                }

                if (selectdVoucherIds != string.Empty)
                {
                    if(VoucherPaid>0)
                    {
                        pnlVoucherPrePaid.Visible = true;
                        txtVoucherPrePaidAmt.Text = Convert.ToString(VoucherPaid);
                    }
                    // This drops the leading comma. For example, ",12,15" becomes "12,15".
                    selectdVoucherIds = selectdVoucherIds.Substring(1);
                    DialogResult result5 = MessageBox.Show("Are you sure U want to Convert Voucher into NON_GST_Bill YES FOR GSTBILL \nNO FOR NONGSTBill", "Close", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                    // Yes loads the selected vouchers into this form as a GST bill. No opens
                    // `BillWithoutGST` as an MDI child with the same ids and the summed paid
                    // amount. Cancel does nothing.
                    if (result5.ToString() == "Yes")
                    {
                        // `VoucherNo` is set to the whole id list because `bindVoucherCustDtls`
                        // reads this field for its lookups.
                        VoucherNo = selectdVoucherIds;
                        bindVoucherCustDtls(VoucherNo);
                        VoucherList = VoucherList + "," + VoucherNo;
                    }
                    else if (result5.ToString() == "No")
                    {
                        new BillWithoutGST { VOCHERID = selectdVoucherIds, FrmVoucherPaid = Convert.ToString(VoucherPaid), FYearId = FYearId, MdiParent = ParentForm }.Show();
                    }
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

        private void dgvServiceName_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                int rowIndex = e.RowIndex;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Renumbers the `SmId` column 1, 2, 3… in row order, so numbering stays continuous after
        /// rows are added or removed.
        /// </summary>
        public void gridSerialForService()
        {
            int i = 1;
            foreach (DataGridViewRow row in dgvServiceName.Rows)
            {
                row.Cells["SmId"].Value = i;
                i++;
            }
        }

        private void dgvServiceName_RowStateChanged(object sender, DataGridViewRowStateChangedEventArgs e)
        {
            try
            {
                // Runs on every row state change, so serial numbers are reassigned constantly
                // while the grid is edited.
                gridSerialForService();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void dgvServiceName_CellLeave(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                double samt = 0;
                // Only leaving the ServiceName cell triggers a price lookup. Totals are recomputed
                // on leaving any cell.
                if (dgvServiceName[e.ColumnIndex, e.RowIndex].OwningColumn.Name == "ServiceName")
                {
                    // `EditedFormattedValue` is read because the typed text is not yet committed
                    // to the cell's `Value` when the cell is being left.
                    string itemname = dgvServiceName.CurrentCell.EditedFormattedValue.ToString();
                    if (!itemname.Equals(""))
                    {
                        dt.Clear();
                        // Leading spaces are trimmed before the match. An unknown service name
                        // sets the amount to 0.
                        dt = objdal.GetDataTable("select ServiceName,Amount from ServiceMaster  where ServiceName=N'" + itemname.TrimStart().Replace("'", "''") + "'");
                        if (dt.Rows.Count > 0)
                        {
                            samt = Convert.ToDouble(dt.Rows[0]["Amount"].ToString());
                            dgvServiceName["SAmount", e.RowIndex].Value = samt;
                        }
                        else
                        {
                            dgvServiceName["SAmount", e.RowIndex].Value = 0;
                        }
                    }
                }
                sumOfGridColumnForService();
                cal();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void sumOfGridColumnForService()
        {
            try
            {
                double sum = 0;
                for (int i = 0; i < dgvServiceName.Rows.Count; ++i)
                {
                    double value = 0;
                    // Blank or non-numeric amounts count as 0 through `TryParse`. With no rows,
                    // the label keeps its previous text.
                    double.TryParse(Convert.ToString(dgvServiceName.Rows[i].Cells["SAmount"].Value), out value);
                    sum += value;
                    lblTotalServiceAmt.Text = Math.Round(sum, 2).ToString();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Fills `col` with every ServiceMaster name for autocomplete. Rows are always read from
        /// the ServiceName column, so `param` must select that column.
        /// </summary>
        public void addService(AutoCompleteStringCollection col, TextBox autoText, string param)
        {
            try
            {
                dt.Clear();
                dt = objdal.GetDataTable("Select " + param + " from ServiceMaster ");
                List<string> ItemListCol = new List<string>(dt.Rows.Count);
                foreach (DataRow row in dt.Rows)
                {
                    col.Add((string)row["ServiceName"]);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

        private void dgvServiceName_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            try
            {
                // Autocomplete is set up only for the ServiceName column, and the service list is
                // reloaded from the database each time editing starts.
                if (dgvServiceName.CurrentCell.ColumnIndex == dgvServiceName.Columns["ServiceName"].Index)
                {
                    TextBox textBox = e.Control as TextBox;
                    if (textBox != null)
                    {
                        textBox.KeyPress += new KeyPressEventHandler(ColItemName_KeyPress);
                        textBox.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
                        textBox.AutoCompleteSource = AutoCompleteSource.CustomSource;
                        AutoCompleteStringCollection col = new AutoCompleteStringCollection();
                        addService(col, textBox, "ServiceName");
                        textBox.AutoCompleteCustomSource = col;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void dgvServiceName_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                int roeIndex = dgvServiceName.CurrentCell.RowIndex;
                // Delete removes the current row and recomputes the service total and bill totals.
                // Removing the grid's uncommitted new row throws, and the empty catch absorbs
                // that.
                if (roeIndex > -1 && e.KeyCode == Keys.Delete)
                {
                    dgvServiceName.Rows.RemoveAt(roeIndex);
                    dgvServiceName.Refresh();
                    sumOfGridColumnForService();
                    cal();
                }
            }
            catch (Exception)
            {
            }
        }

        private void txtVoucherPrePaidAmt_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Every keystroke in the prepaid amount recomputes the totals. Errors from partial
                // input are ignored.
                cal();
            }
            catch (Exception)
            {
            }
        }

        private void txtVoucherPrePaidAmt_Leave(object sender, EventArgs e)
        {
            try
            {
                cal();
            }
            catch (Exception)
            {
            }
        }

        private void txtVoucherPrePaidAmt_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter is handled by `KeyDownToPressTab`, and `KeyPress_For_Float_Value` filters
            // keystrokes for numeric input.
            objdal.KeyDownToPressTab(sender, e);
        }

        private void txtVoucherPrePaidAmt_KeyPress(object sender, KeyPressEventArgs e)
        {
            objdal.KeyPress_For_Float_Value(sender, e);
        }

        private void dataGridViewBillGeneration_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
        }

        private void btnRefesh_Click(object sender, EventArgs e)
        {
            try
            {
                // Reloads the next bill id, and logs any failure to the database through
                // `SendExcepToDB`.
                MaxBillid();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                DataAccessLayer.DataAccessClass.SendExcepToDB(ex);
            }
        }

        /// <summary>
        /// An empty `DataError` handler stops the grid from showing its default error dialog for
        /// bad cell values.
        /// </summary>
        private void dataGridViewBillGeneration_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
        }

        private void dgvVoucherDtls_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
        }

        private void btnGenerateBill_MouseHover(object sender, EventArgs e)
        {
            try
            {
                // Totals are refreshed when the pointer rests on the generate button, so they are
                // current before it is clicked.
                sumOfGridColumn();
                cal();
            }
            catch (Exception)
            {
            }
        }

        private void cbTempleteType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Skips the type name a bound combo shows for a `DataRowView` item, as well as the
                // "--Select--" prompt, so only a real template name loads items.
                if (cbTempleteType.Text != "System.Data.DataRowView" && cbTempleteType.Text != "--Select--")
                {
                    // Picking a template replaces the grid contents. `CalculationBySalePrice`
                    // decides whether SalePrice or PricePerUnit becomes the unit price.
                    dataGridViewBillGeneration.Rows.Clear();
                    string price = "";
                    if (CalculationBySalePrice == "True")
                    {
                        price = " SalePrice ";
                    }
                    else
                    {
                        price = " PricePerUnit ";
                    }
                    // `PidCollection` is used directly inside IN(...), so it must hold
                    // comma-separated product ids.
                    string PidCollection = objCU.getvalue("SELECT PidCollection FROM ProductTemplate WHERE Tid=(Select Tid From ProductTemplate where TemplateName='" + cbTempleteType.Text.Replace("'", "''") + "' )");
                    string CustQuery = "select * from ProductDtls  where Id in (" + PidCollection + ")";
                    DataTable dt = objdal.GetDataTable(CustQuery);
                    foreach (DataRow row in dt.Rows)
                    {
                        CustQuery = "select Itemname " + ItemDescr + ", HSN as HSNcode, " + price + " as PricePerUnit, Stock as Stock, UOM as UOM,GST as GSTrate,MinQty,ISNULL(MinDiscount,0)as MinDiscount,ISNULL(MaxDiscount,0)as MaxDiscount,ISNULL(MinPrice,0)as MinPrice,ISNULL(MaxPrice,0) as MaxPrice,Isnull(MRP,0) As MRP,RmId from ProductDtls  where Id =" + Convert.ToString(row["Id"]);
                        // Each template product goes through the same add-to-grid routine as a
                        // barcode scan, one product id at a time.
                        AddItemsInGridOnBarTextChange(CustQuery, true, false);
                        cal();
                    }
                }
            }
            catch (Exception ex)
            {
                DataAccessLayer.DataAccessClass.SendExcepToDB(ex);
                MessageBox.Show(ex.Message);
            }
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            try
            {
                // The filter offers png, jpg and bmp, plus all files. Setting `flagImg` to 1
                // records that an image was chosen.
                openFileDialog1.Filter = "png|*.png|jpeg|*.jpg|bmp|*.bmp|all files|*.*";
                if (openFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    pictureBox.Image = Image.FromFile(openFileDialog1.FileName);
                    flagImg = 1;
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
                pictureBox.Image = null;
            }
            catch (Exception)
            {
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            pnlImage.Visible = false;
        }

        private void btnSelectImage_Click(object sender, EventArgs e)
        {
            pnlImage.Visible = true;
            // The image panel is shown at a fixed position and size on the form.
            pnlImage.Location = new System.Drawing.Point(530, 106);
            pnlImage.Size = new System.Drawing.Size(217, 199);
        }

        private void btnTemplate_Click(object sender, EventArgs e)
        {
            ProductRateCustWise objPRCW = new ProductRateCustWise();
            // Template and customer-wise rates are reloaded whenever the rate dialog closes with
            // any result other than OK, using `CustomerId` as the customer.
            if (objPRCW.ShowDialog() != DialogResult.OK)
            {
                TemplateType("");
                CustId = CustomerId;
                GetTemplateCustWise();
            }
            objPRCW.Dispose();
        }

        private void txtGstin_Leave(object sender, EventArgs e)
        {
            try
            {
                // Only in CUSTOMER WISE template mode: a typed customer name not found in
                // CustomerMaster is created when the GSTIN box is left.
                if (TempletType == "CUSTOMER WISE" && cbCustName.Text != string.Empty && cbCustName.Text != "--Select--")
                {
                    str = "SELECT * FROM CustomerMaster WHERE CustName=N'" + cbCustName.Text.Replace("'", "''") + "'";
                    if (objdal.GetDataTable(str).Rows.Count <= 0)
                    {
                        // Today's date is formatted as dd/MM/yyyy with the invariant culture and
                        // parsed by SQL Server style 103, which reads that same day-month-year
                        // order.
                        objdal.InsertUpdateDeleteData("Insert into CustomerMaster(Custname,Contno,Transdate,Userid,Custadd,Gstinnumber)values(N'" + cbCustName.Text.Trim().Replace("'", "''") + "','" + txtContactNo.Text.Replace("'", "''") + "',convert(date,'" + System.DateTime.Now.ToString("dd/MM/yyyy", System.Globalization.CultureInfo.InvariantCulture) + "',103),'" + UserId + "','" + txtAddress.Text.Replace("'", "''") + "','" + txtGstin.Text.Replace("'", "''") + "')");
                        // The new CustId is read back by name and also stored in `CustomerId`,
                        // which the template dialog uses afterwards.
                        string custId = CustomerId = objCU.getvalue("select CustId from CustomerMaster where Custname=N'" + cbCustName.Text.Trim().Replace("'", "''") + "' ");
                        // Opening balance and advance go into CustomerOpening from the text boxes.
                        // A matching NonGSTCustomerOpening row starts at zero for the same year.
                        objdal.InsertUpdateDeleteData("Insert into CustomerOpening(CustId,OpeningBal,Advance,FYearId,UserId)values('" + custId + "','" + txtOpeningBal.Text.Replace("'", "''") + "','" + txtAdvance.Text.Replace("'", "''") + "','" + FYearId + "','" + UserId + "')");
                        objdal.InsertUpdateDeleteData("Insert into NonGSTCustomerOpening(CustId,OpeningBal,Advance,FYearId,UserId)values('" + custId + "','0','0','" + FYearId + "','" + UserId + "')");
                        // Opens the customer-wise rate dialog so rates can be set for the customer
                        // just created.
                        btnTemplate.PerformClick();
                    }
                }
            }
            catch (Exception ex)
            {
                DataAccessLayer.DataAccessClass.SendExcepToDB(ex);
                MessageBox.Show(ex.Message);
            }
        }

        private void txtDisAmt_Click(object sender, EventArgs e)
        {
            try
            {
                // An empty discount box is set to "0" and selected, so typing replaces it instead
                // of appending to it.
                if (string.IsNullOrEmpty(txtDisAmt.Text))
                {
                    txtDisAmt.Text = "0";
                    txtDisAmt.SelectAll();
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        private void txtDisAmt_KeyPress(object sender, KeyPressEventArgs e)
        {
            objdal.KeyPress_For_Float_Value(sender, e);
        }

        private void CustTypeRate()
        {
            try
            {
                // Reprices every named grid row from ProductDtls unless customer-wise rates are
                // on, then re-sums the grid.
                if (CustWiseProductRate != "True")
                {
                    for (int i = 0; i < dataGridViewBillGeneration.Rows.Count; i++)
                    {
                        string ItemName = Convert.ToString(dataGridViewBillGeneration.Rows[i].Cells["ItemName"].Value);
                        if (!string.IsNullOrEmpty(ItemName))
                        {
                            str = " SELECT " + PriceCalculation + " AS PricePerUnit,GST as GSTrate FROM ProductDtls WHERE Itemname=N'" + ItemName.Replace("'", "''") + "' ";
                            DataTable dt = objdal.GetDataTable(str);
                            double Price = 0;

                            if (dt.Rows.Count > 0)
                            {
                                // An empty price in the database is treated as 0 and not
                                // converted.
                                if (dt.Rows[0]["PricePerUnit"].ToString() == string.Empty)
                                    Price = 0;
                                else
                                    Price = Convert.ToDouble(dt.Rows[0]["PricePerUnit"]);

                                if (GstCalculation == "BillWise")
                                {
                                    // In bill-wise mode the rate is forced to 0 unless
                                    // `companyName` contains one particular text, in which case
                                    // the product's own GST rate is kept.
                                    if(companyName.Contains("s.p.polymer"))
                                    {
                                        gstrate = dt.Rows[0]["GSTrate"].ToString();
                                    }
                                    else
                                    {
                                        gstrate = "0";
                                    }
                                }
                                else
                                {
                                    gstrate = dt.Rows[0]["GSTrate"].ToString();
                                }
                                if (ItemPriceGstCalculation == "IncludedGst")
                                {
                                    Price = Math.Round(Convert.ToDouble(Price), 2);
                                }
                                else
                                {
                                    // The price is divided by (rate+100) and multiplied by 100.
                                    // For example, 118 at 18% gives 118 / 118 × 100 = 100. In
                                    // "IncludedGst" mode the price is only rounded.
                                    Price = Math.Round(Convert.ToDouble(Price) / (Convert.ToDouble(gstrate) + 100) * 100, 2);
                                }
                                dataGridViewBillGeneration.Rows[i].Cells["Price"].Value = Price;
                            }
                        }
                    }
                    sumOfGridColumn();
                }
            }
            catch (Exception)
            {
            }
        }

        private void txtCalculationField_TextChanged(object sender, EventArgs e)
        {
            // Both tests check for an empty string, so `cal` runs whenever the box holds text. An
            // empty box only has its text selected.
            if (txtCalculationField.Text != "" || txtCalculationField.Text != string.Empty)
            {
                cal();
            }
            else
            {
                txtCalculationField.SelectAll();
            }
        }

        private void txtCalculationField_KeyDown(object sender, KeyEventArgs e)
        {
            objdal.KeyDownToPressTab(sender, e);
        }

        private void txtCalculationField_KeyPress(object sender, KeyPressEventArgs e)
        {
            objdal.KeyPress_For_Float_Value(sender, e);
        }

        private void txtCalculationField_Leave(object sender, EventArgs e)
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

        private void txtCalculationField_Click(object sender, EventArgs e)
        {
            txtCalculationField.SelectAll();
        }

        private void cbFormat2_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // The grid is first reset to its base size and position, so each format change
                // starts from the same layout and does not build on earlier shifts.
                dataGridViewBillGeneration.Size = new System.Drawing.Size(920, 206);
                dataGridViewBillGeneration.Location = new System.Drawing.Point(209, 104);
                ColStockWidth = 0;
                if (cbFormat2.Text == "ESTIMATION")
                {
                    // ESTIMATION hides the tax columns and narrows the grid by the GSTrate and
                    // GSTamt widths, moving it right by half to keep it centred. For example,
                    // widths 60 and 80 give 780 px wide at x = 279.
                    string[] vs = { "Taxableamt", "GSTrate", "GSTamt" };
                    objdal.GridColumnVisibleFalse(dataGridViewBillGeneration, vs);
                    pnlGst.Visible = true;
                    lblTotalSgst.Visible = true;
                    ColStockWidth += dataGridViewBillGeneration.Columns["GSTrate"].Width;
                    ColStockWidth += dataGridViewBillGeneration.Columns["GSTamt"].Width;
                    dataGridViewBillGeneration.Size = new System.Drawing.Size(dataGridViewBillGeneration.Width - ColStockWidth, 206);
                    dataGridViewBillGeneration.Location = new System.Drawing.Point(dataGridViewBillGeneration.Location.X + ColStockWidth / 2, 104);

                }
                else
                {
                    string[] vs = { "Taxableamt", "GSTrate", "GSTamt" };
                    objdal.GridColumnVisibleTrue(dataGridViewBillGeneration, vs);
                    ColStockWidth += dataGridViewBillGeneration.Columns["GSTrate"].Width;
                    // Other formats show the tax columns and widen the grid by the GSTrate width
                    // plus 15, moving it left by half. For example, a width of 60 gives 995 px at
                    // x = 179.
                    dataGridViewBillGeneration.Size = new System.Drawing.Size(dataGridViewBillGeneration.Width + ColStockWidth + 15, 206);
                    dataGridViewBillGeneration.Location = new System.Drawing.Point(dataGridViewBillGeneration.Location.X - ColStockWidth / 2, 104);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        protected override void Dispose(bool disposing)
        {
            // `components` holds designer-created components and is disposed only on explicit
            // disposal, before the base form releases its own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
