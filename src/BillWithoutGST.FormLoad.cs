/*
 * Sets up a bill-entry form for sales without GST when it loads. It lays out controls for small
 * screens, fills the lookup combo boxes, reads the bill configuration for the current financial
 * year, and can pre-fill the item grid from unbilled invoice vouchers or from an estimate. Rows
 * come from objdal.GetDataTable queries and are added to dataGridViewBillGeneration by column
 * position, and sumOfGridColumn and cal run after each row. Several methods reuse and overwrite
 * the shared dt field, so its contents belong to whichever method ran last. The load order matters
 * because later steps read fields that earlier steps set.
 */
using DataAccessLayer;
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.IO.Compression;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Microsoft.CSharp;

namespace MelraRia
{
    public partial class BillWithoutGST : Form
    {
        /// <summary>
        /// Runs the setup steps in a fixed order inside one try block. Any exception, such as a
        /// non-numeric FrmVoucherPaid, shows its message and skips every step after the one that
        /// failed. VisiablityOfColumn runs before the voucher and estimate branches because it
        /// loads CalculationBySalePrice, and fillGrid2 reads that value. custname picks a default
        /// customer first, and the later prefill steps replace that name when they find data.
        /// </summary>
        private void BillWithoutGST_Load(object sender, EventArgs e)
        {
            try
            {
                // This width stays in effect only on wide screens. On screens 1100 pixels wide or
                // narrower, Resolution runs a few lines later and sets it to 270.
                this.ItemName.Width = 250;
                this.objdal.bindboBox(this.cbReportType, "PrintFormatName", "Bid", "PrintFormat where Form='BillWithoutGst'", true);
                this.objdal.bindComboBox(this.cbSalesManName, "Salesmanid", "Salesmanname", "SalesmanMaster where Flag='A'", "Without_Select");
                this.label1.Text = this.Text;
                this.objdal.DateRange(this.dateTimePickerBilldate);
                this.Resolution();
                // The financial year and user are copied from the data layer once here. Later
                // queries in this form, such as the BillConfigWithoutGST and Estimation lookups,
                // filter by this FYearId.
                this.FYearId = this.objdal.FYearId;
                this.UserId = this.objdal.UserId;
                this.objdal.CreateDtTransation();
                this.objdal.CreateDtTransationForDataSet();
                this.dtForLinq.Columns.Add("ItemName", typeof(string));
                this.bindCustName();
                this.objdal.GridViewReadOnlyTrueFalse(this.dataGridViewBillGeneration, false);
                // Both combo boxes must already hold items here, because setting SelectedIndex to
                // 0 on an empty list throws and ends the rest of the load.
                this.cbReportType.SelectedIndex = 0;
                this.cbBillType.SelectedIndex = 0;
                this.btnGenerateBill.Enabled = true;
                this.btnSaveOnly.Enabled = true;
                this.MaxBillid();
                this.btnDuplicate.Visible = false;
                this.btnRecord.Visible = false;
                this.btnTransporter.Visible = false;
                this.btnTriplicate.Visible = false;
                this.btnWhatsapp.Visible = false;
                this.custname();
                this.bindAccName();
                this.VisiablityOfColumn();
                // Voucher prefill runs only when a voucher id was passed in. bindVoucherCustDtls
                // compares VoucherNo against VoucherList before the number is appended. So the
                // first load of V1 succeeds, because ",," does not contain ",V1,". VoucherList
                // then becomes ",V1", and a second attempt with V1 finds ",V1," and reports a
                // duplicate.
                if (this.VOCHERID != string.Empty)
                {
                    this.VoucherNo = Convert.ToString(this.VOCHERID);
                    this.bindVoucherCustDtls(Convert.ToString(this.VoucherNo));
                    this.VoucherList = this.VoucherList + "," + this.VoucherNo;
                    // The prepaid panel appears only for an amount above zero. A value of "0"
                    // keeps it hidden, and an empty string throws a FormatException that is caught
                    // below.
                    if (Convert.ToDouble(this.FrmVoucherPaid) > 0.0)
                    {
                        this.pnlVoucherPrePaid.Visible = true;
                        this.txtVoucherPrePaidAmt.Text = this.FrmVoucherPaid;
                    }
                }
                this.objdal.GridViewAllowUserToAddRows(this.dgvVoucherDtls, false);
                this.objdal.GridViewColumnHeaderCellBold(this.dgvVoucherDtls);
                // Extra label columns are appended after any voucher rows were added. Those rows
                // were filled by position, so they leave the new cells empty.
                this.GridExtraField();
                this.objdal.bindComboBoxByProductNameAndBarcode(this.txtbarcode, "ItemName", "Barcode", "ProductDtls", false);
                // The voucher-details panel is hidden whenever its grid has no rows at this point.
                if (this.dgvVoucherDtls.Rows.Count <= 0)
                {
                    this.pnlVoucherDtls.Visible = false;
                }
                // Estimate prefill runs after the voucher branch. If both ids are set, the
                // estimate's customer name overwrites the voucher's, and its lines are added to
                // the same grid.
                if (this.NonQID != string.Empty)
                {
                    this.EstimationNo = Convert.ToString(this.NonQID);
                    this.bindCustDetails();
                }
                // The configured bill type is read from the first row for this financial year. If
                // no row exists, BillType keeps whatever value it held before, and the combo stays
                // at index 0 when that value is empty.
                this.str = "select * from BillConfigWithoutGST where fyearId=" + this.FYearId;
                System.Data.DataTable dataTable = this.objdal.GetDataTable(this.str);
                if (dataTable.Rows.Count > 0)
                {
                    this.BillType = Convert.ToString(dataTable.Rows[0]["BillType"]);
                }
                
                if (this.BillType != string.Empty)
                {
                    this.cbBillType.Text = this.BillType;
                }

                this.pnlSalesManDtls.Visible = false;
                // The salesman panel is shown only when the shared setting is exactly the string
                // "True". Any other value, including "true", keeps it hidden.
                if (DataAccessLayer.DataAccessClass.ShowSalesManDtls ==  "True")
                {
                    this.pnlSalesManDtls.Visible = true;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Loads the estimate header for NonQID in the current financial year. Quotes in the id are
        /// doubled before it goes into the query. The customer name and the bill-level discount
        /// percent and amount come from the first matching row. Grid lines are filled only when a
        /// header row exists, so an unknown or inactive estimate leaves the grid untouched.
        /// </summary>
        public void bindCustDetails()
        {
            this.MaxBillid();
            this.EstimationFlag = "True";
            this.dtquo = this.objdal.GetDataTable(string.Concat(new string[]
            {
                "select * from Estimation e inner join CustomerMaster ci on e.Custid=ci.Custid where QuoNo='",
                (this.NonQID ?? string.Empty).Replace("'", "''"),
                "' and e.Flag='A' AND Fyearid='",
                this.FYearId,
                "'"
            }));
            if (this.dtquo.Rows.Count > 0)
            {
                this.cbCustName.Text = this.dtquo.Rows[0]["Custname"].ToString();
                this.txtDisPercent.Text = this.dtquo.Rows[0]["Discountper"].ToString();
                this.txtDisAmt.Text = this.dtquo.Rows[0]["Discountamt"].ToString();
                this.fillGrid2();
            }
        }

        /// <summary>
        /// Adds one grid row per active estimate line, and only for lines whose product is also
        /// active, because the join on item name requires both flags to be 'A'. The price is taken
        /// from the estimate line or from the product's sale price. The line amount is price times
        /// qty. For example, 10.456 rounds to 10.46, then times 3 gives 31.38, and a 1.38 discount
        /// leaves 30.00 as the final amount. After every row it advances the shared counter i and
        /// recomputes the totals, and this method never resets i.
        /// </summary>
        public void fillGrid2()
        {
            try
            {
                string text = "";
                this.dt.Clear();
                if (this.NonQID != "")
                {
                    // CalculationBySalePrice must already be loaded by VisiablityOfColumn. If it
                    // is not, the price always comes from the estimate.
                    if(this.CalculationBySalePrice == "True")
                    {
                        this.PriceCalculation = " pd.SalePrice ";
                    }
                    else
                    {
                        this.PriceCalculation = " e.PricePerUnit ";
                    }
                    // (2-2) AS Stock makes the stock column always 0 for estimate lines. The
                    // chosen price expression is aliased to PricePerUnit, so the loop below reads
                    // one column name whichever source is used.
                    text = "Select QuoNo,e.Itemname ,(2-2) AS Stock ,pd.HSN,qty,pd.UOM," + this.PriceCalculation + "as PricePerUnit, total,ISNULL (Discountper,0) as Dis,discount,taxableAmt, GSTrate,GSTamt,TotalAmt from EstimationDtls e  inner join Productdtls pd on pd.Itemname=e.Itemname where QuoNo='" + (this.NonQID ?? string.Empty).Replace("'", "''") + "' and e.Flag='A' and pd.Flag='A' AND e.Fyearid='" + this.FYearId + "'";
                }
                // This sets a width by column index, so the grid must have at least 17 columns.
                // Otherwise the exception is caught and shown, and no rows are filled.
                this.dataGridViewBillGeneration.Columns[16].Width = 68;
                this.dt = this.objdal.GetDataTable(Convert.ToString(text));
                foreach (DataRow dataRow in this.dt.Rows)
                {
                    double num2 = 0.0;
                    double num3;
                    double num5;
                    double num6;
                    string text2;
                    string text4;
                    if (this.dt.Rows.Count > 0)
                    {
                        string text5 = Convert.ToString(dataRow["ItemName"]);
                        // The price comes from the estimate line, or from the product's sale price
                        // when CalculationBySalePrice is "True".
                        num3 = Math.Round(Convert.ToDouble(dataRow["PricePerUnit"]), 2);
                        string text6 = Convert.ToString(dataRow["qty"]);
                        text2 = Convert.ToString(dataRow["HSN"]);
                        text4 = Convert.ToString(dataRow["UOM"]);
                        Convert.ToDouble(dataRow["GstRate"]);
                        num3 = Math.Round(num3, 2);
                        // Both the price and the line amount are rounded to 2 decimals, so the
                        // amount is computed from the rounded price and not from the raw database
                        // value.
                        num2 = Math.Round(num3 * Convert.ToDouble(text6), 2);
                        string text7 = Convert.ToString(dataRow["Stock"]);
                        num5 = Convert.ToDouble(dataRow["Dis"]);
                        num6 = Convert.ToDouble(dataRow["discount"]);
                        double num10 = Math.Round(num2 - num6, 2);
                        // Cells are filled by column position, so this value order must match the
                        // designer's column order. The leading 0 is a placeholder in the first
                        // column, and gridSerial rewrites the SrNo cell.
                        this.dataGridViewBillGeneration.Rows.Add(new object[]
                        {
                            0, 
                            text5, 
                            text7, 
                            text2,
                            text6,
                            0, 
                            text4, 
                            num3,
                            0,
                            num2,
                            num5,
                            num6,
                            num10
                        });
                    }
                    else
                    {
                        if (this.dataGridViewBillGeneration["Qty", this.i].Value == null)
                        {
                            this.dataGridViewBillGeneration["Qty", this.i].Value = 0;
                        }
                        this.dataGridViewBillGeneration["Discount", this.i].Value = 0;
                        this.dataGridViewBillGeneration["GSTrate", this.i].Value = "0";
                        this.dataGridViewBillGeneration["MinDis", this.i].Value = 0;
                        this.dataGridViewBillGeneration["MaxDis", this.i].Value = 0;
                        this.dataGridViewBillGeneration["CellDisPercent", this.i].Value = 0;
                    }
                    this.i++;
                    // Totals are recomputed after each added row rather than once at the end, so
                    // running totals stay current even if a later row throws.
                    this.sumOfGridColumn();
                    this.cal();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Reads six optional field labels and two operators from the first ProductLabelMaster row.
        /// It adds one text column, named after the label, for each label that is not empty. If the
        /// table has no rows, the label fields keep their earlier values, so an unset (empty) label
        /// adds no column. Errors are sent to the database log and then shown with the form's title
        /// as the caption.
        /// </summary>
        public void GridExtraField()
        {
            try
            {
                this.str = "Select * from ProductLabelMaster";
                
                this.dt = this.objdal.GetDataTable(this.str);
                if (this.dt.Rows.Count > 0)
                {
                    this.Field1Label = Convert.ToString(this.dt.Rows[0]["Field1Label"]);
                    this.Field2Label = Convert.ToString(this.dt.Rows[0]["Field2Label"]);
                    this.Field3Label = Convert.ToString(this.dt.Rows[0]["Field3Label"]);
                    this.Field4Label = Convert.ToString(this.dt.Rows[0]["Field4Label"]);
                    this.Field5Label = Convert.ToString(this.dt.Rows[0]["Field5Label"]);
                    this.Field6Label = Convert.ToString(this.dt.Rows[0]["Field6Label"]);
                    this.Operator1 = Convert.ToString(this.dt.Rows[0]["Operator1"]);
                    this.Operator2 = Convert.ToString(this.dt.Rows[0]["Operator2"]);
                }
                if (this.Field1Label != string.Empty)
                {
                    DataGridViewTextBoxColumn dataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
                    dataGridViewTextBoxColumn.Name = this.Field1Label;
                    this.dataGridViewBillGeneration.Columns.Add(dataGridViewTextBoxColumn);
                }
                if (this.Field2Label != string.Empty)
                {
                    DataGridViewTextBoxColumn dataGridViewTextBoxColumn2 = new DataGridViewTextBoxColumn();
                    dataGridViewTextBoxColumn2.Name = this.Field2Label;
                    this.dataGridViewBillGeneration.Columns.Add(dataGridViewTextBoxColumn2);
                }
                if (this.Field3Label != string.Empty)
                {
                    DataGridViewTextBoxColumn dataGridViewTextBoxColumn3 = new DataGridViewTextBoxColumn();
                    dataGridViewTextBoxColumn3.Name = this.Field3Label;
                    this.dataGridViewBillGeneration.Columns.Add(dataGridViewTextBoxColumn3);
                }
                if (this.Field4Label != string.Empty)
                {
                    DataGridViewTextBoxColumn dataGridViewTextBoxColumn4 = new DataGridViewTextBoxColumn();
                    dataGridViewTextBoxColumn4.Name = this.Field4Label;
                    this.dataGridViewBillGeneration.Columns.Add(dataGridViewTextBoxColumn4);
                }
                if (this.Field5Label != string.Empty)
                {
                    DataGridViewTextBoxColumn dataGridViewTextBoxColumn5 = new DataGridViewTextBoxColumn();
                    dataGridViewTextBoxColumn5.Name = this.Field5Label;
                    this.dataGridViewBillGeneration.Columns.Add(dataGridViewTextBoxColumn5);
                }
                if (this.Field6Label != string.Empty)
                {
                    DataGridViewTextBoxColumn dataGridViewTextBoxColumn6 = new DataGridViewTextBoxColumn();
                    dataGridViewTextBoxColumn6.Name = this.Field6Label;
                    this.dataGridViewBillGeneration.Columns.Add(dataGridViewTextBoxColumn6);
                }
            }
            catch (Exception ex)
            {
                DataAccessClass.SendExcepToDB(ex);
                MessageBox.Show(ex.Message, this.Text);
            }
        }

        /// <summary>
        /// Pulls unbilled invoice vouchers into the grid and locks the report format to the voucher
        /// layout. VoucherId is not read here; the method uses the VoucherNo field instead. Only
        /// vouchers with a null BillId and type 'Invoice' qualify. The customer name comes from the
        /// first header row. If no header matches, the method shows a message and returns before
        /// any lines are added.
        /// </summary>
        public void bindVoucherCustDtls(string VoucherId)
        {
            try
            {
                this.cbReportType.Text = "STANDARD FORMATVOUCHER";
                this.cbReportType.Enabled = false;
                this.VoucherFlag = "True";
                // The check matches whole entries (or a whole comma list) of the comma-joined list.
                if (("," + this.VoucherList + ",").Contains("," + Convert.ToString(this.VoucherNo) + ","))
                {
                    MessageBox.Show("Details already Exit");
                }
                else
                {
                    this.MaxBillid();
                    DataTable dataTable = new DataTable();
                    dataTable = this.objdal.GetDataTable(string.Concat(new object[]
                    {
                        "select * from Voucher v inner join CustomerMaster cm on v.Custid=cm.Custid where VoucherNo in(",
                        this.VoucherNoInList(this.VoucherNo),
                        ") AND BillId IS NULL and VoucherType='Invoice'"
                    }));
                    if (dataTable.Rows.Count > 0)
                    {
                        this.cbCustName.Text = dataTable.Rows[0]["Custname"].ToString();
                    }
                    else
                    {
                        MessageBox.Show("Record Not Found");
                        return;
                    }
                    // Detail lines are limited to unbilled vouchers, by voucher number and type.
                    DataTable dataTable2 = this.objdal.GetDataTable("select MaterialName as ItemName,Qty as Qty, PricePerUnit as PricePerUnit from Voucherdtls where VoucherNo in(select VoucherNo from Voucher where VoucherNo in(" + this.VoucherNoInList(this.VoucherNo) + ") AND BillId IS NULL and VoucherType='Invoice') and VoucherType='Invoice'");
                    if (dataTable2.Rows.Count > 0)
                    {
                        int num = 0;
                        foreach (object obj in dataTable2.Rows)
                        {
                            DataRow dataRow = (DataRow)obj;
                            BillWithoutGST.flag = "Yes";
                            this.MaterialName = Convert.ToString(dataRow["ItemName"]);
                            this.VQty = Convert.ToString(dataRow["Qty"]);
                            double num2 = Math.Round(Convert.ToDouble(dataRow["PricePerUnit"]), 2);
                            // The product is looked up by exact item name with an N'' Unicode
                            // literal, and quotes are doubled. Only active products match.
                            this.str = string.Concat(new string[]
                            {
                                " select Itemname , HSN as HSNcode, PricePerUnit as PricePerUnit, Stock as Stock, UOM as UOM,GST as GSTrate,MinQty,ISNULL(MinDiscount,0)as MinDiscount,ISNULL(MaxDiscount,0)as MaxDiscount,ISNULL(MinPrice,0)as MinPrice,ISNULL(MaxPrice,0) as MaxPrice,Isnull(MRP,0) As MRP from ProductDtls where Itemname=N'",
                                dataRow["ItemName"].ToString().Replace("'", "''"),
                                "' and Flag='A'"
                            });
                            // dt is cleared and then replaced by this lookup on every iteration.
                            // After the loop it holds only the last product's data.
                            this.dt.Clear();
                            this.dt = this.objdal.GetDataTable(this.str);
                            double num5 = 0.0;
                            string name;
                            string obj3;
                            // The price always comes from the voucher line. For example, 45.678
                            // rounds to 45.68, and a qty of "2" gives 91.36. A matched product
                            // supplies HSN, unit and stock. With no match, those cells are left
                            // blank and stock is set to 0.
                            if (this.dt.Rows.Count > 0)
                            {
                                string text = this.MaterialName;
                                Convert.ToDouble(this.dt.Rows[0]["MRP"]);
                                string text2 = this.VQty;
                                name = Convert.ToString(this.dt.Rows[0]["HSNcode"]);
                                obj3 = Convert.ToString(this.dt.Rows[0]["UOM"]);
                                num2 = Math.Round(Convert.ToDouble(num2), 2);
                                num5 = Math.Round(num2 * Convert.ToDouble(text2), 2);
                                string text3 = Convert.ToString(this.dt.Rows[0]["Stock"]);
                                double num8 = Math.Round(num5, 2);
                                dataGridViewBillGeneration.Rows.Add(0,text,text3,name,text2,0,obj3,num2,0,num5,0,0,num8);
                            }
                            else
                            {
                                name = "";
                                obj3 = "";
                                double num8 = Math.Round(num2 * Convert.ToDouble(this.VQty), 2);
                                double num9 = Math.Round(num8, 2);
                                dataGridViewBillGeneration.Rows.Add(0,MaterialName, 0, name, VQty, 0, obj3, num2, 0, num8, 0, 0, num9);
                            }
                            num++;
                            this.sumOfGridColumn();
                            this.cal();
                        }
                    }
                    else
                    {
                        MessageBox.Show("Voucher details Not available");
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Turns a comma list into quoted SQL literals for an IN clause. Each entry is trimmed and
        /// its quotes are doubled. For example, "A, B'C" becomes 'A','B''C'. A null or empty input
        /// yields a single empty literal, which matches no voucher number other than an empty one.
        /// </summary>
        private string VoucherNoInList(string voucherNos)
        {
            return string.Join(",", (voucherNos ?? string.Empty).Split(',').Select(v => "'" + v.Trim().Replace("'", "''") + "'"));
        }

        /// <summary>
        /// Loads display flags for the current financial year from the first BillConfigWithoutGST
        /// row. If the row is missing, the fields keep their prior values. Each flag is compared to
        /// an exact literal, so a column is hidden only when its flag is exactly "False", and a
        /// panel is shown only when its flag is exactly "True" or "Barcode".
        /// </summary>
        public void VisiablityOfColumn()
        {
            this.str = "Select * from BillConfigWithoutGST where FYearID=" + this.FYearId;
            this.dt = this.objdal.GetDataTable(this.str);
            if (this.dt.Rows.Count > 0)
            {
                this.BillByProductOrBarcode = Convert.ToString(this.dt.Rows[0]["BillByProductOrBarcode"]);
                this.ShowDiscount = Convert.ToString(this.dt.Rows[0]["ShowDiscount"]);
                this.ShowHsnCode = Convert.ToString(this.dt.Rows[0]["ShowHsnCode"]);
                this.ShowUom = Convert.ToString(this.dt.Rows[0]["ShowUom"]);
                this.ShowStock = Convert.ToString(this.dt.Rows[0]["ShowStock"]);
                this.VoucherNoVisiablity = Convert.ToString(this.dt.Rows[0]["ShowVoucherNoOnBill"]);
                this.QtyCalculation = Convert.ToString(this.dt.Rows[0]["QtyCalculation"]);
                this.UnitQtyCalculation = Convert.ToString(this.dt.Rows[0]["UnitQtyCalculation"]);
                this.CalculationBySalePrice = Convert.ToString(this.dt.Rows[0]["CalculationBySalePrice"]);
            }
            if (this.BillByProductOrBarcode == "Barcode")
            {
                this.pnlBarcode.Visible = true;
            }
            else
            {
                this.pnlBarcode.Visible = false;
            }
            if (this.VoucherNoVisiablity == "True")
            {
                this.pnlVoucherno.Visible = true;
            }
            else
            {
                this.pnlVoucherno.Visible = false;
            }
            // Hiding discount hides the percent, discount and total columns together, plus the
            // discount total label. Each hidden column's width is added to ColStockWidth.
            if (this.ShowDiscount == "False")
            {
                string[] array = new string[]
                {
                    "CellDisPercent",
                    "Discount",
                    "Total"
                };
                this.objdal.GridColumnVisibleFalse(this.dataGridViewBillGeneration, array);
                this.lblDisTot.Visible = false;
                // ColStockWidth only accumulates here and this method never resets it, so calling
                // it again adds the same widths a second time.
                this.ColStockWidth += this.dataGridViewBillGeneration.Columns["CellDisPercent"].Width;
                this.ColStockWidth += this.dataGridViewBillGeneration.Columns["Discount"].Width;
                this.ColStockWidth += this.dataGridViewBillGeneration.Columns["Total"].Width;
            }
            if (this.ShowHsnCode == "False")
            {
                string[] array2 = new string[]
                {
                    "HSNcode"
                };
                this.objdal.GridColumnVisibleFalse(this.dataGridViewBillGeneration, array2);
                this.ColStockWidth += this.dataGridViewBillGeneration.Columns["HSNcode"].Width;
            }
            if (this.ShowUom == "False")
            {
                string[] array3 = new string[]
                {
                    "unit",
                };
                this.objdal.GridColumnVisibleFalse(this.dataGridViewBillGeneration, array3);
                this.ColStockWidth += this.dataGridViewBillGeneration.Columns["unit"].Width;
            }
            if (this.ShowStock == "False")
            {
                string[] array4 = new string[]
                {
                    "Stock"
                };
                this.objdal.GridColumnVisibleFalse(this.dataGridViewBillGeneration, array4);
                this.ColStockWidth += this.dataGridViewBillGeneration.Columns["Stock"].Width;
            }
            if (this.UnitQtyCalculation == "False")
            {
                string[] array5 = new string[]
                {
                    "UnitQty"
                };
                this.objdal.GridColumnVisibleFalse(this.dataGridViewBillGeneration, array5);
                this.ColStockWidth += this.dataGridViewBillGeneration.Columns["UnitQty"].Width;
            }
        }

        /// <summary>
        /// Applies a fixed compact layout only when the primary screen's working area is 1100
        /// pixels wide or less. For example, a width of 1024 gets these positions and sizes, while
        /// 1366 keeps the designer layout untouched. It runs during load, before any rows are
        /// added.
        /// </summary>
        private void Resolution()
        {
            this.screenWidth = Screen.PrimaryScreen.WorkingArea.Width;
            
            if (this.screenWidth <= 1100)
            {
                mainPanel.Location = new System.Drawing.Point(0, 0);
                panelItemControls.Location = new System.Drawing.Point(10, 31);
                label24.Location = new System.Drawing.Point(7, 57);
                cmbBillno.Location = new System.Drawing.Point(83, 18);
                txtbarcode.Location = new System.Drawing.Point(102, 52);
                dateTimePickerBilldate.Location = new System.Drawing.Point(435, 55);
                label18.Location = new System.Drawing.Point(359, 58);
                btnpreview.Location = new System.Drawing.Point(932, 11);
                cbReportType.Location = new System.Drawing.Point(753, 12);
                label3.Location = new System.Drawing.Point(637, 16);
                btnView.Location = new System.Drawing.Point(387, 11);
                cbCustName.Location = new System.Drawing.Point(202, 13);
                label2.Location = new System.Drawing.Point(146, 19);
                btnNewCust.Location = new System.Drawing.Point(361, 11);
                label12.Location = new System.Drawing.Point(619, 16);
                cbBillType.Location = new System.Drawing.Point(541, 12);
                label8.Location = new System.Drawing.Point(451, 16);
                lblBillNo.Location = new System.Drawing.Point(120, 18);
                label7.Location = new System.Drawing.Point(2, 18);
                txtSubTotal.Location = new System.Drawing.Point(864, 406);
                lblDisTot.Location = new System.Drawing.Point(796, 405);
                lblBillTotal.Location = new System.Drawing.Point(655, 405);
                lblTotQty.Location = new System.Drawing.Point(442, 406);
                label11.Location = new System.Drawing.Point(364, 409);
                panel1.Location = new System.Drawing.Point(10, 439);
                pnlAccName.Location = new System.Drawing.Point(4, 104);
                ddlan.Location = new System.Drawing.Point(167, 2);
                label25.Location = new System.Drawing.Point(273, 4);
                label26.Location = new System.Drawing.Point(4, 4);
                pnlBank.Location = new System.Drawing.Point(4, 78);
                txtBankname.Location = new System.Drawing.Point(168, 3);
                lblBankName.Location = new System.Drawing.Point(4, 1);
                txtPreBillPendingAmt.Location = new System.Drawing.Point(712, 72);
                btnRecord.Location = new System.Drawing.Point(641, 134);
                label22.Location = new System.Drawing.Point(520, 76);
                txtCurrentOpenBal.Location = new System.Drawing.Point(437, 56);
                btnTransporter.Location = new System.Drawing.Point(474, 134);
                label21.Location = new System.Drawing.Point(303, 59);
                btnTriplicate.Location = new System.Drawing.Point(294, 134);
                txtCurrentAdvance.Location = new System.Drawing.Point(712, 47);
                btnDuplicate.Location = new System.Drawing.Point(112, 134);
                label20.Location = new System.Drawing.Point(579, 51);
                txtDisAmt.Location = new System.Drawing.Point(897, 57);
                txtOpeningBal.Location = new System.Drawing.Point(380, 6);
                label16.Location = new System.Drawing.Point(836, 59);
                label19.Location = new System.Drawing.Point(285, 9);
                txtDisPercent.Location = new System.Drawing.Point(897, 32);
                label10.Location = new System.Drawing.Point(836, 36);
                txtAdvance.Location = new System.Drawing.Point(538, 6);
                label15.Location = new System.Drawing.Point(467, 10);
                pnlPaidAmt.Location = new System.Drawing.Point(4, 30);
                txtPaidamt.Location = new System.Drawing.Point(168, 2);
                lblAmountPaid.Location = new System.Drawing.Point(6, 5);
                lblAmountDue.Location = new System.Drawing.Point(279, 7);
                lblPendingAmt.Location = new System.Drawing.Point(466, 7);
                pnlBankDetails.Location = new System.Drawing.Point(4, 54);
                label14.Location = new System.Drawing.Point(274, 5);
                lblChequeDtls.Location = new System.Drawing.Point(4, 1);
                txtcheque.Location = new System.Drawing.Point(168, 3);
                txtOtherPlusTot.Location = new System.Drawing.Point(897, 7);
                label9.Location = new System.Drawing.Point(792, 10);
                btnNewBill.Location = new System.Drawing.Point(651, 93);
                txtOtherCharges.Location = new System.Drawing.Point(172, 7);
                label5.Location = new System.Drawing.Point(3, 10);
                txtRoundOff.Location = new System.Drawing.Point(946, 80);
                label6.Location = new System.Drawing.Point(797, 86);
                panel6.Location = new System.Drawing.Point(812, 104);
                lblFinalamt.Location = new System.Drawing.Point(39, 30);
                lblTotalAmount.Location = new System.Drawing.Point(24, 9);
                txtNextDt.Location = new System.Drawing.Point(712, 22);
                btnGenerateBill.Location = new System.Drawing.Point(308, 93);
                btnPrint.Location = new System.Drawing.Point(508, 93);
                lblDueDate.Location = new System.Drawing.Point(629, 26);
                btnSaveOnly.Location = new System.Drawing.Point(545, 93);
                dataGridViewBillGeneration.Location = new System.Drawing.Point(52, 136);
                panelHeader.Location = new System.Drawing.Point(0, 0);
                label1.Location = new System.Drawing.Point(617, 2);
                label1.Size = new System.Drawing.Size(223, 26);
                panelHeader.Size = new System.Drawing.Size(1370, 773);
                dataGridViewBillGeneration.Size = new System.Drawing.Size(1250, 226);
                btnSaveOnly.Size = new System.Drawing.Size(100, 35);
                lblDueDate.Size = new System.Drawing.Size(77, 13);
                btnPrint.Size = new System.Drawing.Size(31, 35);
                btnGenerateBill.Size = new System.Drawing.Size(179, 35);
                txtNextDt.Size = new System.Drawing.Size(79, 20);
                lblTotalAmount.Size = new System.Drawing.Size(120, 13);
                lblFinalamt.Size = new System.Drawing.Size(18, 13);
                panel6.Size = new System.Drawing.Size(165, 55);
                label6.Size = new System.Drawing.Size(123, 13);
                txtRoundOff.Size = new System.Drawing.Size(32, 20);
                label5.Size = new System.Drawing.Size(158, 15);
                txtOtherCharges.Size = new System.Drawing.Size(103, 20);
                btnNewBill.Size = new System.Drawing.Size(140, 35);
                label9.Size = new System.Drawing.Size(97, 13);
                txtOtherPlusTot.Size = new System.Drawing.Size(81, 20);
                txtcheque.Size = new System.Drawing.Size(103, 20);
                lblChequeDtls.Size = new System.Drawing.Size(147, 20);
                label14.Size = new System.Drawing.Size(16, 20);
                pnlBankDetails.Size = new System.Drawing.Size(296, 25);
                lblPendingAmt.Size = new System.Drawing.Size(18, 13);
                lblAmountDue.Size = new System.Drawing.Size(182, 13);
                lblAmountPaid.Size = new System.Drawing.Size(158, 15);
                txtPaidamt.Size = new System.Drawing.Size(103, 20);
                pnlPaidAmt.Size = new System.Drawing.Size(567, 25);
                label15.Size = new System.Drawing.Size(75, 20);
                txtAdvance.Size = new System.Drawing.Size(91, 20);
                label10.Size = new System.Drawing.Size(49, 15);
                txtDisPercent.Size = new System.Drawing.Size(81, 20);
                label19.Size = new System.Drawing.Size(90, 15);
                label16.Size = new System.Drawing.Size(65, 18);
                txtOpeningBal.Size = new System.Drawing.Size(82, 20);
                txtDisAmt.Size = new System.Drawing.Size(81, 20);
                label20.Size = new System.Drawing.Size(141, 15);
                btnDuplicate.Size = new System.Drawing.Size(179, 35);
                txtCurrentAdvance.Size = new System.Drawing.Size(78, 20);
                btnTriplicate.Size = new System.Drawing.Size(176, 35);
                label21.Size = new System.Drawing.Size(141, 15);
                btnTransporter.Size = new System.Drawing.Size(163, 35);
                txtCurrentOpenBal.Size = new System.Drawing.Size(87, 20);
                label22.Size = new System.Drawing.Size(193, 15);
                btnRecord.Size = new System.Drawing.Size(165, 35);
                txtPreBillPendingAmt.Size = new System.Drawing.Size(78, 20);
                lblBankName.Size = new System.Drawing.Size(111, 20);
                txtBankname.Size = new System.Drawing.Size(103, 20);
                pnlBank.Size = new System.Drawing.Size(296, 26);
                label26.Size = new System.Drawing.Size(105, 13);
                label25.Size = new System.Drawing.Size(16, 20);
                ddlan.Size = new System.Drawing.Size(103, 21);
                pnlAccName.Size = new System.Drawing.Size(296, 26);
                panel1.Size = new System.Drawing.Size(982, 197);
                label11.Size = new System.Drawing.Size(43, 13);
                lblTotQty.Size = new System.Drawing.Size(53, 20);
                lblBillTotal.Size = new System.Drawing.Size(79, 20);
                lblDisTot.Size = new System.Drawing.Size(62, 20);
                txtSubTotal.Size = new System.Drawing.Size(94, 20);
                label7.Size = new System.Drawing.Size(86, 18);
                lblBillNo.Size = new System.Drawing.Size(0, 18);
                label8.Size = new System.Drawing.Size(88, 18);
                cbBillType.Size = new System.Drawing.Size(74, 28);
                label12.Size = new System.Drawing.Size(16, 20);
                btnNewCust.Size = new System.Drawing.Size(23, 32);
                label2.Size = new System.Drawing.Size(55, 18);
                cbCustName.Size = new System.Drawing.Size(156, 28);
                btnView.Size = new System.Drawing.Size(62, 32);
                label3.Size = new System.Drawing.Size(115, 18);
                cbReportType.Size = new System.Drawing.Size(173, 28);
                btnpreview.Size = new System.Drawing.Size(58, 32);
                label18.Size = new System.Drawing.Size(70, 13);
                dateTimePickerBilldate.Size = new System.Drawing.Size(102, 20);
                txtbarcode.Size = new System.Drawing.Size(208, 27);
                cmbBillno.Size = new System.Drawing.Size(60, 21);
                label24.Size = new System.Drawing.Size(89, 18);
                panelItemControls.Size = new System.Drawing.Size(1000, 718);
                mainPanel.Size = new System.Drawing.Size(1370, 749);
                // Grid column widths are reset for the compact layout. This overrides the ItemName
                // width of 250 set at the start of load.
                SrNo.Width = 35;
                ItemName.Width = 270;
                Stock.Width = 60;
                HSNcode.Width = 60;
                Qty.Width = 60;
                unit.Width = 60;
                Price.Width = 80;
                PriceCredit.Width = 70;
                CellDisPercent.Width = 60;
                Discount.Width = 60;
                MinDis.Width = 50;
                MaxDis.Width = 50;
                MinPrice.Width = 70;
                MaxPrice.Width = 70;
                FinalAmt.Width = 100;
                Total.Width = 100;
                pnlVehicleDtls.Location = new System.Drawing.Point(260, 88);
                pnlVehicleDtls.Size = new System.Drawing.Size(808, 30); 
            }
        }

        /// <summary>
        /// Fills the account combo with SubHead rows whose MainId is '7'. Any exception is
        /// swallowed, leaving the combo as it was, and load continues.
        /// </summary>
        private void bindAccName()
        {
            try
            {
                this.objdal.bindComboBox(this.ddlan, "SubId", "SubHead", "SubHead where MainId='7'");
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Preselects the name of the customer with the highest custid. If the voucher or estimate
        /// prefill finds a customer later in load, that name replaces this one.
        /// </summary>
        private void custname()
        {
            string value = this.objCU.getvalue("select custname from CustomerMaster where custid=(select max(custid) from CustomerMaster)");
            this.cbCustName.Text = value;
        }

        /// <summary>
        /// Numbers every row in the grid's Rows collection consecutively from 1, in collection
        /// order, overwriting whatever is in SrNo.
        /// </summary>
        public void gridSerial()
        {
            int num = 1;
            foreach (object obj in this.dataGridViewBillGeneration.Rows)
            {
                DataGridViewRow dataGridViewRow = (DataGridViewRow)obj;
                dataGridViewRow.Cells["SrNo"].Value = num;
                num++;
            }
        }

        /// <summary>
        /// Renumbers the rows and recomputes the totals whenever any row's state changes. Failures
        /// are shown to the user instead of being raised.
        /// </summary>
        private void dataGridViewBillGeneration_RowStateChanged(object sender, DataGridViewRowStateChangedEventArgs e)
        {
            try
            {
                this.gridSerial();
                this.sumOfGridColumn();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
    }
}
