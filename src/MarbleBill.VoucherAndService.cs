/*
 * Turns saved invoice vouchers into bill lines, prices the service grid, and handles many small
 * inputs of the billing form. Voucher numbers come from the typed box or from ticked rows in the
 * voucher grid. They always pass through bindVoucherCustDtls, which reads only unbilled invoice
 * vouchers, fills the customer, adds one bill row per voucher item and then reruns sumOfGridColumn
 * and cal. The methods share form fields: VoucherNo, VoucherList and VoucherFlag track which
 * vouchers are loaded, and dt and str are reused as scratch query state by many handlers. Service
 * amounts are totalled by sumOfGridColumnForService before cal runs.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DataAccessLayer;

namespace MelraRia
{
    public partial class MarbleBill : Form
    {
        /// <summary>
        /// Doubles each single quote so the value can sit inside a quoted SQL literal, and turns
        /// null into an empty string; for example O'Neil becomes O''Neil.
        /// </summary>
        private static string SqlText(string value)
        {
            return value == null ? string.Empty : value.Replace("'", "''");
        }

        /// <summary>
        /// Returns true only for a non-empty string made of digits, commas and spaces, such as "12,
        /// 15". Text like "12;x" returns false.
        /// </summary>
        private static bool IsIdList(string value)
        {
            return !string.IsNullOrEmpty(value) && value.All(c => (c >= '0' && c <= '9') || c == ',' || c == ' ');
        }

        /// <summary>
        /// Parses each comma-separated part as a long in the invariant culture and joins the
        /// results again, so " 12, 007" becomes "12,7". An empty or non-numeric part throws
        /// FormatException, and a value outside the long range throws OverflowException.
        /// </summary>
        private static string VoucherNoList(string voucherNos)
        {
            List<string> ids = new List<string>();
            foreach (string part in voucherNos.Split(','))
            {
                ids.Add(long.Parse(part.Trim(), System.Globalization.CultureInfo.InvariantCulture).ToString(System.Globalization.CultureInfo.InvariantCulture));
            }
            return string.Join(",", ids);
        }

        private void txtbarcode_Leave(object sender, EventArgs e)
        {
            // Only non-empty text is cleared, and focus is put back on the box only in that case.
            if (!(txtbarcode.Text == string.Empty))
            {
                txtbarcode.Text = string.Empty;
                txtbarcode.Focus();
            }
        }

        /// <summary>
        /// Works from the VoucherNo field, not from its parameter, so callers set VoucherNo first;
        /// it may hold one number or a comma list such as "12,15". Rows are appended to the bill
        /// grid, and nothing already in it is removed.
        /// </summary>
        public void bindVoucherCustDtls(string VoucherId)
        {
            try
            {
                // These run before any check, so the voucher format stays locked and VoucherFlag
                // stays "True" even when the method returns early.
                cbReportType.Text = "STANDARD FORMATVOUCHER";
                cbReportType.Enabled = false;
                VoucherFlag = "True";
                // Commas are wrapped around both sides so that "12" does not match "112". With
                // VoucherList ",12,15" and VoucherNo "15", the test ",,12,15," contains ",15," and
                // succeeds. A multi-number VoucherNo is only caught if it appears as the same
                // contiguous run.
                if (("," + VoucherList + ",").Contains("," + VoucherNo + ","))
                {
                    MessageBox.Show("Details already Exit");
                    return;
                }
                MaxBillid();
                // VoucherNo is pasted unquoted into the IN list below, so only digits, commas and
                // spaces are let through.
                if (!IsIdList(VoucherNo))
                {
                    MessageBox.Show("Record Not Found");
                    return;
                }
                DataTable dataTable = new DataTable();
                // Matches only invoice vouchers that have no BillId yet. When several vouchers are
                // combined, the customer name comes from the first row returned.
                dataTable = objdal.GetDataTable("select * from Voucher v inner join CustomerMaster cm on v.Custid=cm.Custid where VoucherNo in(" + VoucherNo + ")AND BillId IS NULL and VoucherType='Invoice'");
                if (dataTable.Rows.Count > 0)
                {
                    cbCustName.Text = dataTable.Rows[0]["Custname"].ToString();
                }
                else
                {
                    MessageBox.Show("Record Not Found");
                    return;
                }
                // Fetches the line items of the same unbilled invoice vouchers; each item becomes
                // one bill row.
                DataTable dataTable2 = objdal.GetDataTable("select MaterialName as ItemName,Qty as Qty,PricePerUnit as PricePerUnit from Voucherdtls where VoucherNo in(select VoucherNo from Voucher where VoucherNo in(" + VoucherNo + ") AND BillId IS NULL and VoucherType='Invoice') and VoucherType='Invoice'");
                if (dataTable2.Rows.Count > 0)
                {
                    foreach (DataRow row in dataTable2.Rows)
                    {
                        // MaterialName, VQty and flag are form fields overwritten on every item,
                        // so after the loop they hold the last item's values.
                        flag = "Yes";
                        MaterialName = Convert.ToString(row["ItemName"]);
                        VQty = Convert.ToString(row["Qty"]);
                        // The bill row uses the voucher's own unit price, rounded to two places,
                        // not the product master price.
                        double num = Math.Round(Convert.ToDouble(row["PricePerUnit"]), 2);
                        // ItemDescr is inserted as raw SQL after Itemname. When it is non-empty,
                        // the query also returns the ItemDesc column that is read below.
                        str = " select Itemname " + ItemDescr + ", HSN as HSNcode, PricePerUnit as PricePerUnit, Stock as Stock, UOM as UOM,GST as GSTrate,MinQty,ISNULL(MinDiscount,0)as MinDiscount,ISNULL(MaxDiscount,0)as MaxDiscount,ISNULL(MinPrice,0)as MinPrice,ISNULL(MaxPrice,0) as MaxPrice,Isnull(MRP,0) As MRP from ProductDtls where Itemname=N'" + SqlText(row["ItemName"].ToString()) + "' ";
                        // dt is a shared field; it is cleared and then replaced by the new result.
                        dt.Clear();
                        dt = objdal.GetDataTable(str);
                        double num5;
                        double num6 = 0.0;
                        string s;
                        string s2;
                        if (dt.Rows.Count > 0)
                        {
                            string itemName = MaterialName;
                            // When ItemDescr is empty, Itemdesc keeps whatever value the field
                            // already held.
                            if (ItemDescr != string.Empty)
                            {
                                Itemdesc = Convert.ToString(dt.Rows[0]["ItemDesc"]);
                            }
                            Convert.ToDouble(dt.Rows[0]["MRP"]);
                            num = Math.Round(Convert.ToDouble(row["PricePerUnit"]), 2);
                            string qty = VQty;
                            s = Convert.ToString(dt.Rows[0]["HSNcode"]);
                            s2 = Convert.ToString(dt.Rows[0]["UOM"]);
                            // Bill-wise GST puts a zero rate on each line; otherwise the product's
                            // own rate is used.
                            num5 = ((GstCalculation == "BillWise") ? 0.0 : Convert.ToDouble(dt.Rows[0]["GSTrate"]));
                            num = Math.Round(Convert.ToDouble(num), 2);
                            // Worked example: price 250.456 rounds to 250.46; with quantity 4 the
                            // amount is 1001.84. At 18% the GST is 180.33 and the total is
                            // 1182.17.
                            num6 = Math.Round(num * Convert.ToDouble(qty), 2);
                            double num7 = Math.Round(Convert.ToDouble(num6 * num5 / 100.0), 2);
                            string stock = Convert.ToString(dt.Rows[0]["Stock"]);
                            double num8 = num6;
                            double num9 = Math.Round(num8 + Convert.ToDouble(num7), 2);
                            // The values are positional and must follow the grid's column order:
                            // serial, item, description, stock, HSN, quantity, a zero, UOM, price,
                            // amount, two zeros, taxable amount, GST rate as text, GST amount,
                            // total.
                            dataGridViewBillGeneration.Rows.Add(0, itemName, Itemdesc, stock, s, qty, 0, s2, num, num6, 0, 0, num8, num5.ToString(), num7, num9);
                        }
                        else
                        {
                            // An item missing from the product master is still billed at the
                            // voucher price, with zero stock, no HSN or UOM and no GST, so its
                            // total equals its amount.
                            s = "";
                            s2 = "";
                            num6 = Math.Round(num * Convert.ToDouble(VQty), 2);
                            double num10 = num6;
                            double num11 = Math.Round(num10, 2);
                            dataGridViewBillGeneration.Rows.Add(0, MaterialName, Itemdesc, 0, s, VQty, 0, s2, num, num6, 0, 0, num10, 0, 0, num11);
                        }
                        // The i field counts added rows, and the totals are recomputed after each
                        // row rather than once at the end.
                        i++;
                        sumOfGridColumn();
                        cal();
                    }
                    // Returns after adding rows. The message below shows only when the vouchers
                    // have no line items.
                    return;
                }
                MessageBox.Show("Voucher details Not available");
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
                // The converted lines are dropped, so what a voucher load set is reset with them:
                // the loaded-voucher list and flag, and the format it locked, as New Bill does.
                dgvVoucherDtls.Rows.Clear();
                dataGridViewBillGeneration.Rows.Clear();
                // ReportType runs and the format box is re-enabled only when a voucher load had
                // locked it. Clearing VoucherList lets the same vouchers be loaded again after
                // FillGrid refreshes the voucher grid.
                if (VoucherFlag == "True")
                {
                    ReportType();
                    cbReportType.Enabled = true;
                }
                VoucherList = "";
                VoucherFlag = "False";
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
            // Acts only on Enter with non-empty text.
            if (e.KeyCode == Keys.Return && txtVoucherNo.Text != string.Empty)
            {
                VoucherNo = txtVoucherNo.Text.Trim();
                bindVoucherCustDtls(VoucherNo);
                // Here VoucherNo is quoted as a single value for the current financial year, so a
                // typed comma list matches no voucher.
                str = "Select ISNULL(VoucherPaid,0) AS VoucherPaid FROM Voucher where VoucherNo='" + SqlText(VoucherNo) + "' and FyearId='" + SqlText(FYearId) + "' and VoucherType='Invoice'";
                string value = objCU.getvalue(str);
                // A positive prepaid amount opens the prepaid panel and copies the amount into it;
                // cal later reads it from txtVoucherPrePaidAmt.
                if (Convert.ToDouble(value) > 0.0)
                {
                    pnlVoucherPrePaid.Visible = true;
                    txtVoucherPrePaidAmt.Text = value;
                }
                // The number is appended even when the load above reported a duplicate or a
                // missing record.
                VoucherList = VoucherList + "," + VoucherNo;
                txtVoucherNo.Text = string.Empty;
                txtVoucherNo.Focus();
            }
        }

        private void btnSetting_Click(object sender, EventArgs e)
        {
            try
            {
                BillInvoiceConfig billInvoiceConfig = new BillInvoiceConfig();
                // The visibility refresh runs whenever the dialog result is anything other than
                // OK, for example Cancel when the window is closed. pnlFieldLocation always runs,
                // and any exception here is ignored.
                if (billInvoiceConfig.ShowDialog() != DialogResult.OK)
                {
                    ColumnVisiablity();
                    ExtraFieldVisibilty();
                    AddMechAndService();
                    GridExtraField();
                }
                billInvoiceConfig.Dispose();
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
                cal();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void btnConvert_Click(object sender, EventArgs e)
        {
            string text = "";
            try
            {
                double num = 0.0;
                // Collects the id and the VoucherPaid amount of each ticked row. With ticked ids
                // 12 and 15 paid 100 and 50, text becomes ",12,15" and num becomes 150.
                for (int i = 0; i < dgvVoucherDtls.Rows.Count; i++)
                {
                    if (dgvVoucherDtls.Rows[i].Cells[checkBoxColIndex].Value != null && (bool)dgvVoucherDtls.Rows[i].Cells["chk_column"].Value)
                    {
                        string text2 = dgvVoucherDtls.Rows[i].Cells[idColIndex].Value.ToString();
                        text = text + "," + text2;
                        num += Convert.ToDouble(dgvVoucherDtls.Rows[i].Cells["VoucherPaid"].Value);
                    }
                }
                if (!(text != string.Empty))
                {
                    MessageBox.Show("Please Select At Least One Record");
                    return;
                }
                // The prepaid panel is shown before the user answers, so it stays visible even if
                // the user then cancels.
                if (num > 0.0)
                {
                    pnlVoucherPrePaid.Visible = true;
                    txtVoucherPrePaidAmt.Text = Convert.ToString(num);
                }
                // Drops the leading comma, so ",12,15" becomes "12,15".
                text = text.Substring(1);
                DialogResult dialogResult = MessageBox.Show("Are you sure U want to Convert Voucher into NON_GST_Bill YES FOR GSTBILL \nNO FOR NONGSTBill", "Close", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                // Yes loads the vouchers into this form. No opens BillWithoutGST as a child of the
                // parent window, passing the ids and the paid total. Cancel does nothing more.
                if (dialogResult.ToString() == "Yes")
                {
                    VoucherNo = text;
                    bindVoucherCustDtls(VoucherNo);
                    VoucherList = VoucherList + "," + VoucherNo;
                }
                else if (dialogResult.ToString() == "No")
                {
                    BillWithoutGST obj = new BillWithoutGST
                    {
                        VOCHERID = text,
                        FrmVoucherPaid = Convert.ToString(num),
                        FYearId = FYearId,
                        MdiParent = ParentForm
                    };
                    obj.Show();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void dgvServiceName_CellClick(object sender, DataGridViewCellEventArgs e)
        {
        }

        /// <summary>
        /// Numbers the SmId cells 1, 2, 3 in display order. Because it runs on every row state
        /// change, the numbering closes up after a deletion.
        /// </summary>
        public void gridSerialForService()
        {
            int num = 1;
            foreach (DataGridViewRow row in dgvServiceName.Rows)
            {
                row.Cells["SmId"].Value = num;
                num++;
            }
        }

        private void dgvServiceName_RowStateChanged(object sender, DataGridViewRowStateChangedEventArgs e)
        {
            try
            {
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
                double num = 0.0;
                // Only the ServiceName column triggers a lookup, but the totals below are
                // recomputed whichever cell is left.
                if (dgvServiceName[e.ColumnIndex, e.RowIndex].OwningColumn.Name == "ServiceName")
                {
                    // EditedFormattedValue is read because, while the cell is being left, the
                    // typed text may not yet be committed to Value.
                    string text = dgvServiceName.CurrentCell.EditedFormattedValue.ToString();
                    if (!text.Equals(""))
                    {
                        dt.Clear();
                        dt = objdal.GetDataTable("select ServiceName,Amount from ServiceMaster  where ServiceName=N'" + SqlText(text.TrimStart()) + "'");
                        // A known service fills its master amount; an unknown name sets the amount
                        // to 0. Empty text leaves the amount unchanged.
                        if (dt.Rows.Count > 0)
                        {
                            num = Convert.ToDouble(dt.Rows[0]["Amount"].ToString());
                            dgvServiceName["SAmount", e.RowIndex].Value = num;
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
                double num = 0.0;
                for (int i = 0; i < dgvServiceName.Rows.Count; i++)
                {
                    double result = 0.0;
                    // A null or unparsable amount counts as 0, so 150, "abc" and 200.5 total
                    // 350.5. The label is set inside the loop, so with no rows it keeps its
                    // previous text.
                    double.TryParse(Convert.ToString(dgvServiceName.Rows[i].Cells["SAmount"].Value), out result);
                    num += result;
                    lblTotalServiceAmt.Text = Math.Round(num, 2).ToString();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        public void addService(AutoCompleteStringCollection col, TextBox autoText, string param)
        {
            try
            {
                dt.Clear();
                // param is the column list inserted into the query. Rows are read by ServiceName,
                // so param must include that column.
                dt = objdal.GetDataTable("Select " + param + " from ServiceMaster ");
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
                // The suggestion list is rebuilt from ServiceMaster each time editing starts in
                // the ServiceName column, so newly added services appear without reopening the
                // form.
                if (dgvServiceName.CurrentCell.ColumnIndex == dgvServiceName.Columns["ServiceName"].Index && e.Control is TextBox textBox)
                {
                    textBox.KeyPress += ColItemName_KeyPress;
                    textBox.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
                    textBox.AutoCompleteSource = AutoCompleteSource.CustomSource;
                    AutoCompleteStringCollection col = new AutoCompleteStringCollection();
                    addService(col, textBox, "ServiceName");
                    textBox.AutoCompleteCustomSource = col;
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
                int rowIndex = dgvServiceName.CurrentCell.RowIndex;
                // Delete removes the current row and recomputes both totals. Any exception, such
                // as there being no current cell, is ignored.
                if (rowIndex > -1 && e.KeyCode == Keys.Delete)
                {
                    dgvServiceName.Rows.RemoveAt(rowIndex);
                    dgvServiceName.Refresh();
                    sumOfGridColumnForService();
                    cal();
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Each change to the prepaid amount reruns cal; errors are ignored so typing is not
        /// interrupted.
        /// </summary>
        private void txtVoucherPrePaidAmt_TextChanged(object sender, EventArgs e)
        {
            try
            {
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
            // Reruns MaxBillid. A failure is shown to the user and also logged through
            // SendExcepToDB.
            try
            {
                MaxBillid();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                DataAccessClass.SendExcepToDB(ex);
            }
        }

        /// <summary>
        /// When this handler is attached to the grid, its empty body stops the grid's default error
        /// dialog, so bad cell values are ignored silently.
        /// </summary>
        private void dataGridViewBillGeneration_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
        }

        private void dgvVoucherDtls_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
        }

        private void btnGenerateBill_MouseHover(object sender, EventArgs e)
        {
            // Hovering over the generate button recomputes the totals, so they are current before
            // the click.
            try
            {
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
                // Skips the placeholder texts the combo shows while it is bound or unselected.
                if (!(cbTempleteType.Text == "System.Data.DataRowView") && !(cbTempleteType.Text == "--Select--"))
                {
                    dataGridViewBillGeneration.Rows.Clear();
                    // Either column is aliased as PricePerUnit, so the row loader sees the same
                    // name whichever price source is configured.
                    string text = ((!(CalculationBySalePrice == "True")) ? " PricePerUnit " : " SalePrice ");
                    string text2 = objCU.getvalue("SELECT PidCollection FROM ProductTemplate WHERE Tid=(Select Tid From ProductTemplate where TemplateName='" + SqlText(cbTempleteType.Text) + "' )");
                    // The template's PidCollection is inserted unquoted into an IN list, so
                    // anything other than digits, commas and spaces stops the load. The grid has
                    // already been cleared by then.
                    if (!IsIdList(text2))
                    {
                        return;
                    }
                    string cmdText = "select * from ProductDtls  where Id in (" + text2 + ")";
                    DataTable dataTable = objdal.GetDataTable(cmdText);
                    foreach (DataRow row in dataTable.Rows)
                    {
                        // Each template product is queried by its numeric Id and added through the
                        // same path as a barcode entry, with totals recalculated after each
                        // product.
                        cmdText = "select Itemname " + ItemDescr + ", HSN as HSNcode, " + text + " as PricePerUnit, Stock as Stock, UOM as UOM,GST as GSTrate,MinQty,ISNULL(MinDiscount,0)as MinDiscount,ISNULL(MaxDiscount,0)as MaxDiscount,ISNULL(MinPrice,0)as MinPrice,ISNULL(MaxPrice,0) as MaxPrice,Isnull(MRP,0) As MRP,RmId from ProductDtls  where Id =" + Convert.ToString(row["Id"]);
                        AddItemsInGridOnBarTextChange(cmdText, true, false);
                        cal();
                    }
                }
            }
            catch (Exception ex)
            {
                DataAccessClass.SendExcepToDB(ex);
                MessageBox.Show(ex.Message);
            }
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            try
            {
                // A chosen file is loaded into the picture box, and flagImg is set to 1 to record
                // that an image was picked.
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
            // Opens the image panel at a fixed position and size each time.
            pnlImage.Location = new Point(530, 106);
            pnlImage.Size = new Size(217, 199);
        }

        private void btnTemplate_Click(object sender, EventArgs e)
        {
            ProductRateCustWise productRateCustWise = new ProductRateCustWise();
            // When the dialog result is not OK, the template list is reloaded with an empty
            // argument, CustomerId is copied into CustId, and that customer's template is fetched.
            if (productRateCustWise.ShowDialog() != DialogResult.OK)
            {
                TemplateType("");
                CustId = CustomerId;
                GetTemplateCustWise();
            }
            productRateCustWise.Dispose();
        }

        private void txtGstin_Leave(object sender, EventArgs e)
        {
            try
            {
                // Runs only in customer-wise template mode, and only for a real customer name
                // rather than the placeholder.
                if (TempletType == "CUSTOMER WISE" && cbCustName.Text != string.Empty && !(cbCustName.Text == "--Select--"))
                {
                    str = "SELECT * FROM CustomerMaster WHERE CustName=N'" + SqlText(cbCustName.Text) + "'";
                    // A name that already exists in CustomerMaster is left untouched. Only a new
                    // name creates the customer and its two opening rows.
                    if (objdal.GetDataTable(str).Rows.Count <= 0)
                    {
                        // The date text is converted with SQL Server style 103, which reads
                        // day/month/year, so the current culture's DateTime text must come out in
                        // that order.
                        objdal.InsertUpdateDeleteData("Insert into CustomerMaster(Custname,Contno,Transdate,Userid,Custadd,Gstinnumber)values(N'" + SqlText(cbCustName.Text.Trim()) + "','" + SqlText(txtContactNo.Text) + "',convert(date,'" + DateTime.Now.ToString() + "',103),'" + SqlText(UserId) + "','" + SqlText(txtAddress.Text) + "','" + SqlText(txtGstin.Text) + "')");
                        // The new CustId is read back by name. The existence check above ensures
                        // that the name matched only the new row.
                        string text = (CustomerId = objCU.getvalue("select CustId from CustomerMaster where Custname=N'" + SqlText(cbCustName.Text.Trim()) + "' "));
                        // The GST opening row takes the typed opening balance and advance, while
                        // the non-GST opening row always starts at zero. Clicking the template
                        // button then opens the rate dialog for the new customer.
                        objdal.InsertUpdateDeleteData("Insert into CustomerOpening(CustId,OpeningBal,Advance,FYearId,UserId)values('" + SqlText(text) + "','" + SqlText(txtOpeningBal.Text) + "','" + SqlText(txtAdvance.Text) + "','" + SqlText(FYearId) + "','" + SqlText(UserId) + "')");
                        objdal.InsertUpdateDeleteData("Insert into NonGSTCustomerOpening(CustId,OpeningBal,Advance,FYearId,UserId)values('" + SqlText(text) + "','0','0','" + SqlText(FYearId) + "','" + SqlText(UserId) + "')");
                        btnTemplate.PerformClick();
                    }
                }
            }
            catch (Exception ex)
            {
                DataAccessClass.SendExcepToDB(ex);
                MessageBox.Show(ex.Message);
            }
        }

        private void txtDisAmt_Click(object sender, EventArgs e)
        {
            try
            {
                // An empty discount box becomes "0", selected so the next keystroke replaces it.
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
                // Re-prices the grid rows from the product master only when customer-wise rates
                // are not "True".
                if (!(CustWiseProductRate == "True"))
                {
                    for (int i = 0; i < dataGridViewBillGeneration.Rows.Count; i++)
                    {
                        string text = Convert.ToString(dataGridViewBillGeneration.Rows[i].Cells["ItemName"].Value);
                        if (!string.IsNullOrEmpty(text))
                        {
                            // PriceCalculation is inserted as the price column expression.
                            str = " SELECT " + PriceCalculation + " AS PricePerUnit,GST as GSTrate FROM ProductDtls WHERE Itemname=N'" + SqlText(text) + "' ";
                            DataTable dataTable = objdal.GetDataTable(str);
                            double num = 0.0;
                            if (dataTable.Rows.Count > 0)
                            {
                                // An empty price from the master is treated as 0.
                                if (dataTable.Rows[0]["PricePerUnit"].ToString() == string.Empty)
                                {
                                    num = 0.0;
                                }
                                else
                                {
                                    num = Convert.ToDouble(dataTable.Rows[0]["PricePerUnit"]);
                                }
                                if (GstCalculation == "BillWise")
                                {
                                    // Under bill-wise GST the rate is 0, unless the company name
                                    // contains one fixed marker text, in which case the product's
                                    // rate is kept.
                                    gstrate = ((!companyName.Contains("sample.traders")) ? "0" : dataTable.Rows[0]["GSTrate"].ToString());
                                }
                                else
                                {
                                    gstrate = dataTable.Rows[0]["GSTrate"].ToString();
                                }
                                // When ItemPriceGstCalculation is not "IncludedGst", GST is taken
                                // out of the master price: 118 at 18% gives 118 / 118 × 100 = 100.
                                // Otherwise the price is only rounded.
                                num = ((!(ItemPriceGstCalculation == "IncludedGst")) ? Math.Round(Convert.ToDouble(num) / (Convert.ToDouble(gstrate) + 100.0) * 100.0, 2) : Math.Round(Convert.ToDouble(num), 2));
                                dataGridViewBillGeneration.Rows[i].Cells["Price"].Value = num;
                            }
                        }
                    }
                    // Any exception is ignored, so a failure partway through leaves some rows
                    // re-priced and others not.
                    sumOfGridColumn();
                }
            }
            catch (Exception)
            {
            }
        }

        private void txtCalculationField_TextChanged(object sender, EventArgs e)
        {
            // Both comparisons test for empty text, so cal runs for any non-empty text. A cleared
            // box is selected instead.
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
                // The grid is reset to its base size and position first, so repeated changes do
                // not add up.
                dataGridViewBillGeneration.Size = new Size(920, 206);
                dataGridViewBillGeneration.Location = new Point(209, 104);
                ColStockWidth = 0;
                if (cbFormat2.Text == "ESTIMATION")
                {
                    string[] columnName = new string[3] { "Taxableamt", "GSTrate", "GSTamt" };
                    objdal.GridColumnVisibleFalse(dataGridViewBillGeneration, columnName);
                    pnlGst.Visible = true;
                    lblTotalSgst.Visible = true;
                    // Hidden columns keep their Width. With GSTrate 80 and GSTamt 90 wide, the
                    // grid narrows by 170 to 750 and moves right by 85 to stay centred.
                    ColStockWidth += dataGridViewBillGeneration.Columns["GSTrate"].Width;
                    ColStockWidth += dataGridViewBillGeneration.Columns["GSTamt"].Width;
                    dataGridViewBillGeneration.Size = new Size(dataGridViewBillGeneration.Width - ColStockWidth, 206);
                    dataGridViewBillGeneration.Location = new Point(dataGridViewBillGeneration.Location.X + ColStockWidth / 2, 104);
                }
                else
                {
                    string[] columnName2 = new string[3] { "Taxableamt", "GSTrate", "GSTamt" };
                    objdal.GridColumnVisibleTrue(dataGridViewBillGeneration, columnName2);
                    ColStockWidth += dataGridViewBillGeneration.Columns["GSTrate"].Width;
                    // With GSTrate 80 wide, the grid grows to 920 + 80 + 15 = 1015 and moves left
                    // by 40.
                    dataGridViewBillGeneration.Size = new Size(dataGridViewBillGeneration.Width + ColStockWidth + 15, 206);
                    dataGridViewBillGeneration.Location = new Point(dataGridViewBillGeneration.Location.X - ColStockWidth / 2, 104);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Releases the container of designer components, then lets the base form dispose the
            // rest.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
