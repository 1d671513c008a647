// Bill: adding a scanned item to the grid, loading invoice vouchers, re-pricing by customer type and the POS header layout.
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using DataAccessLayer;

namespace MelraRia
{
    public partial class Bill : Form
    {
        /// <summary>
        /// Puts the product the query returns (Itemname, HSNcode, PricePerUnit, Stock, UOM,
        /// GSTrate; ItemDesc, RmId and Field1Value..Field6Value when selected) in the grid: a new
        /// row, or one more on the quantity of the row that already holds it. addQty, when given (a
        /// temporary bill line's quantity), takes the place of that one.
        /// </summary>
        private void AddItemsInGridOnBarTextChange(string Query, bool IsBarcode, bool IsSrNo, double? addQty = null)
        {
            // Any exception from the query, the rate lookups or the grid is caught here, logged
            // with SendExcepToDB and shown in a message box, so it does not reach the caller.
            try
            {
                // Only the barcode path adds a line: with IsBarcode false the method returns
                // before running the query, and IsSrNo is not read anywhere in the method.
                if (!IsBarcode)
                {
                    return;
                }
                // The query is stored in the form's query field before it runs.
                query = Query;
                DataTable dtItem = objdal.GetDataTable(query);
                // When no active product matches, the grid is unchanged and the barcode box keeps
                // its text.
                if (dtItem.Rows.Count == 0)
                {
                    return;
                }
                // Only the first returned row is used when the query matches several products.
                DataRow dr = dtItem.Rows[0];
                string itemName = Convert.ToString(dr["Itemname"]);
                string rmId = dtItem.Columns.Contains("RmId") ? Convert.ToString(dr["RmId"]) : "";
                // An RmId of "", " " or "0" counts as no location; any other value shows the
                // location panel and fills its label.
                if (rmId != string.Empty && rmId != " " && rmId != "0")
                {
                    pnlLocation.Visible = true;
                    objdal.DisplayItemLocation(rmId, lblItemLocation);
                }
                // ItemDesc1 is a form field, so the description stays set after the call and is
                // reused by the new row below.
                ItemDesc1 = dtItem.Columns.Contains("ItemDesc") ? Convert.ToString(dr["ItemDesc"]) : "";

                // The product price is rounded to two decimals. With customer-wise rates on and a
                // customer chosen, an active RateMaster row for this customer and item name
                // replaces it; with no such row the product price stays.
                double price = Math.Round(CommonUtility.SafeToDouble(dr["PricePerUnit"]), 2);
                if (DataAccessClass.CustWiseProductRate == "True" && CustId != string.Empty)
                {
                    DataTable custRate = Rows("SELECT ISNULL(Rate,0) FROM RateMaster r INNER JOIN ProductDtls p on r.Id=p.Id WHERE CustId=@p0 and ItemName=@p1 and r.flag='A'", CustId, itemName);
                    if (custRate.Rows.Count > 0)
                    {
                        price = Math.Round(CommonUtility.SafeToDouble(custRate.Rows[0][0]), 2);
                    }
                }
                // Under bill-wise GST the product's rate is set to 0 here, but any rate of 0 or
                // less then falls back to GetActiveProductGstRateForGrid. So a bill-wise line
                // still takes the active product rate when that lookup returns one.
                double gst = DataAccessClass.GstCalculation == "BillWise" ? 0 : CommonUtility.SafeToDouble(dr["GSTrate"]);
                if (gst <= 0)
                {
                    gst = NumericCompatibilityHelper.ToDouble(GetActiveProductGstRateForGrid(itemName));
                }
                // The rate is turned into the grid's text form and passed to
                // EnsureGstRateComboValue before the row uses it.
                string gstText = NormalizeGstRateForGrid(gst);
                EnsureGstRateComboValue(gstText);

                // Lines are matched by exact item name, and the first match wins, so an item
                // already in the grid gets more quantity instead of a second row.
                int row = -1;
                foreach (DataGridViewRow r in dataGridViewBillGeneration.Rows)
                {
                    if (!r.IsNewRow && Convert.ToString(r.Cells["ItemName"].Value) == itemName)
                    {
                        row = r.Index;
                        break;
                    }
                }
                if (row >= 0)
                {
                    // Only the Qty cell of an existing row changes here, by addQty or by 1; its
                    // amount, GST and total cells are left as they are.
                    dataGridViewBillGeneration["Qty", row].Value = CommonUtility.SafeToDouble(dataGridViewBillGeneration["Qty", row].Value) + (addQty ?? 1);
                }
                else
                {
                    // A new line's quantity is addQty when given, else 0 under TEMPLATE WISE and 1
                    // otherwise. Example: price 120.50, quantity 2 and GST 18 give amt 241.00,
                    // gstAmt 43.38 and a line total of 284.38.
                    double qty = addQty ?? (DataAccessClass.TempletType == "TEMPLATE WISE" ? 0 : 1);
                    double amt = Math.Round(price * qty, 2);
                    double gstAmt = Math.Round(amt * gst / 100, 2);
                    string gstCal = DataAccessClass.ItemPriceGstCalculation == "ExcludedGst" ? "ExcludedGst" : "IncludedGst";
                    // The twenty values fill the grid columns by position, so the column order
                    // must match this list. GST is added on top of amt here whichever text gstCal
                    // holds.
                    row = dataGridViewBillGeneration.Rows.Add(0, itemName, ItemDesc1, Convert.ToString(dr["Stock"]), Convert.ToString(dr["HSNcode"]), qty, 0, Convert.ToString(dr["UOM"]), 0, 0, 0, price, amt, 0, 0, amt, gstCal, gstText, gstAmt, Math.Round(amt + gstAmt, 2));
                    // Each non-empty label names a grid column, which GridExtraField adds at load.
                    // The column is filled only when the query also selected the matching
                    // Field1Value..Field6Value.
                    string[] labels = { Field1Label, Field2Label, Field3Label, Field4Label, Field5Label, Field6Label };
                    for (int k = 0; k < labels.Length; k++)
                    {
                        if (labels[k] != string.Empty && dtItem.Columns.Contains("Field" + (k + 1) + "Value"))
                        {
                            dataGridViewBillGeneration[labels[k], row].Value = Convert.ToString(dr["Field" + (k + 1) + "Value"]);
                        }
                    }
                }
                // The box is cleared for the next scan, and the grid scrolls to the row that was
                // changed or added.
                txtbarcode.Text = string.Empty;
                dataGridViewBillGeneration.FirstDisplayedScrollingRowIndex = row;
                sumOfGridColumn();
            }
            catch (Exception ex)
            {
                DataAccessClass.SendExcepToDB(ex);
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Loads the customer and the lines of the open invoice vouchers VoucherNo (a comma list of
        /// numbers) into the bill, as bindDCCustDtls does for delivery notes.
        /// </summary>
        public void bindVoucherCustDtls(string VoucherId)
        {
            // The report type is locked to the voucher format and the voucher flag is set before
            // any check. These stay set even when loading stops at one of the messages below.
            cbReportType.Text = "STANDARD FORMATVOUCHER";
            cbReportType.Enabled = false;
            VoucherFlag = "True";
            // VoucherList is the comma string of voucher numbers already loaded, which Bill_Load
            // extends after this call. Contains is a plain substring test on that string.
            if (VoucherList.Contains(VoucherNo))
            {
                MessageBox.Show("Details already Exit");
                return;
            }
            MaxBillid();
            // Each comma-separated number becomes its own parameter. "5, 7" gives the values "5"
            // and "7" and the list "@p0,@p1", which Rows binds in that order.
            object[] nos = VoucherNo.Split(',').Select(v => (object)v.Trim()).ToArray();
            string ids = string.Join(",", nos.Select((v, k) => "@p" + k));
            // Only invoice vouchers not yet tied to a bill (BillId null) are read, and the
            // customer comes from the first returned row.
            DataTable dtCust = Rows("select * from Voucher v inner join CustomerMaster cm on v.Custid=cm.Custid where VoucherNo in(" + ids + ") AND BillId IS NULL and VoucherType='Invoice'", nos);
            if (dtCust.Rows.Count == 0)
            {
                MessageBox.Show("Record Not Found");
                return;
            }
            cbCustName.Text = dtCust.Rows[0]["Custname"].ToString();
            // The lines come from the same unbilled invoice vouchers, selected again through the
            // subquery.
            DataTable dtDTL = Rows("select MaterialName as ItemName,Qty as Qty,PricePerUnit as PricePerUnit from Voucherdtls where VoucherNo in(select VoucherNo from Voucher where VoucherNo in(" + ids + ") AND BillId IS NULL and VoucherType='Invoice') and VoucherType='Invoice'", nos);
            if (dtDTL.Rows.Count == 0)
            {
                MessageBox.Show("Voucher details Not available");
                return;
            }
            foreach (DataRow dr in dtDTL.Rows)
            {
                flag = "Yes";
                MaterialName = Convert.ToString(dr["ItemName"]);
                VQty = Convert.ToString(dr["Qty"]);
                double price = Math.Round(CommonUtility.SafeToDouble(dr["PricePerUnit"]), 2);
                // ItemDescr is spliced into the select list, and ItemDesc is read only when
                // ItemDescr is non-empty. The result goes to the form's dt field.
                dt = Rows(" select Itemname " + ItemDescr + ", HSN as HSNcode, Stock as Stock, UOM as UOM,GST as GSTrate from ProductDtls where Itemname=@p0 and flag='A'", MaterialName);
                // These defaults hold when the item is no longer an active product. In that case
                // Itemdesc keeps whatever value the previous line left in it.
                string stock = "0", hsnCode = "", uom = "";
                double gst = 0;
                if (dt.Rows.Count > 0)
                {
                    Itemdesc = ItemDescr != string.Empty ? Convert.ToString(dt.Rows[0]["ItemDesc"]) : "";
                    stock = Convert.ToString(dt.Rows[0]["Stock"]);
                    hsnCode = Convert.ToString(dt.Rows[0]["HSNcode"]);
                    uom = Convert.ToString(dt.Rows[0]["UOM"]);
                    gst = DataAccessClass.GstCalculation == "BillWise" ? 0 : CommonUtility.SafeToDouble(dt.Rows[0]["GSTrate"]);
                }
                string gstText = NormalizeGstRateForGrid(gst);
                EnsureGstRateComboValue(gstText);
                // The voucher's own price and quantity are kept. Unlike the scan path, a zero GST
                // rate gets no fallback, and the calculation text is fixed to "IncludedGst".
                // Example: quantity "3" at 50 with 18% GST gives 150, 27 and 177.
                double amt = Math.Round(price * CommonUtility.SafeToDouble(VQty), 2);
                double gstAmt = Math.Round(amt * gst / 100, 2);
                dataGridViewBillGeneration.Rows.Add(0, MaterialName, Itemdesc, stock, hsnCode, VQty, 0, uom, 0, 0, 0, price, amt, 0, 0, amt, "IncludedGst", gstText, gstAmt, Math.Round(amt + gstAmt, 2));
                // Totals and cal() are rerun after every added line.
                i++;
                sumOfGridColumn();
                cal();
            }
        }

        /// <summary>
        /// Re-prices the grid lines with the customer's rate column (PriceCalculation, set from the
        /// customer type) unless customer-wise product rates are in use; as MarbleBill's, a price
        /// not "IncludedGst" is taken without its GST, at the bill-wise or the product's rate.
        /// </summary>
        private void CustTypeRate()
        {
            try
            {
                // Customer-wise product rates take priority, so no line is re-priced while they
                // are on.
                if (DataAccessClass.CustWiseProductRate == "True")
                {
                    return;
                }
                foreach (DataGridViewRow r in dataGridViewBillGeneration.Rows)
                {
                    string item = Convert.ToString(r.Cells["ItemName"].Value);
                    if (r.IsNewRow || item == string.Empty)
                    {
                        continue;
                    }
                    // PriceCalculation is an SQL expression from GetCustTypeRate, such as "
                    // SalePrice +(SalePrice*10/100) ". It is spliced into the select, so the
                    // database computes the customer-type price for each item.
                    DataTable price = Rows("SELECT " + PriceCalculation + " AS PricePerUnit,GST as GSTrate FROM ProductDtls WHERE Itemname=@p0 and flag='A'", item);
                    if (price.Rows.Count > 0)
                    {
                        double num = CommonUtility.SafeToDouble(price.Rows[0]["PricePerUnit"]);
                        // The rate used to take GST out is 0 under bill-wise GST unless the
                        // lower-cased company name contains the given text; otherwise it is the
                        // product's GST. gstrate is a form field and keeps the last line's rate.
                        gstrate = DataAccessClass.GstCalculation == "BillWise" && !companyName.Contains("a.b.traders") ? "0" : Convert.ToString(price.Rows[0]["GSTrate"]);
                        // When the price setting is not "IncludedGst", GST is divided out.
                        // Example: 118 at 18% gives 118 / 118 × 100 = 100.00. Only the Price cell
                        // is written.
                        r.Cells["Price"].Value = DataAccessClass.ItemPriceGstCalculation != "IncludedGst" ? Math.Round(num / (CommonUtility.SafeToDouble(gstrate) + 100.0) * 100.0, 2) : Math.Round(num, 2);
                    }
                }
                sumOfGridColumn();
            }
            catch (Exception ex)
            {
                // Errors here are logged but not shown to the user.
                DataAccessClass.SendExcepToDB(ex);
            }
        }

        /// <summary>
        /// Paper width of the POS formats and the centred header lines of the thermal print: the
        /// company name and address, each split into at most two lines.
        /// </summary>
        private void PosPrintFormat()
        {
            // POS 58 paper is 280 units wide, and every other format is 400. The 100-unit logo is
            // centred at (400 − 100) / 2 = 150. At 9 units per name character a name line holds
            // 400 / 9 = 44 characters, or 31 characters on 280.
            MaxX = cbReportType.Text == "POS 58" ? 280 : 400;
            LogoX = (MaxX - 100) / 2;
            SubStringLenth = MaxX / 9;
            string cName = DataAccessClass._CName.Trim();
            cnLentgh = cName.Length;
            SplitLine(cName, SubStringLenth, out CFirstLine, out CSecondLine);
            // Each line is centred by its width in characters. For example, 30 characters on 400
            // gives (400 − 270) / 2 = 65. Math.Max keeps a line wider than the paper at 0 instead
            // of a negative offset.
            CFlineX = Math.Max(0, (MaxX - CFirstLine.Length * 9) / 2);
            CSlineX = Math.Max(0, (MaxX - CSecondLine.Length * 9) / 2);
            // The address comes from the first CompanyDtls row, and its lines are measured at 8
            // units per character, so 400 / 8 = 50 characters fit on one line.
            string address = objCU.getvalue("SELECT TOP 1 Caddress FROM CompanyDtls").Trim();
            cAddressLength = address.Length;
            SplitLine(address, MaxX / 8, out caddFline, out caddSline);
            caddFlineX = Math.Max(0, (MaxX - caddFline.Length * 8) / 2);
            caddSlineX = Math.Max(0, (MaxX - caddSline.Length * 8) / 2);
        }

        /// <summary>Runs a query whose values are passed as the parameters @p0, @p1, ...</summary>
        private static DataTable Rows(string sql, params object[] values)
        {
            // Each call opens its own connection from sGetString, and Fill opens and closes it.
            // The SQL must name its parameters @p0, @p1 … in the order of values, and a null value
            // is sent as DBNull.
            DataTable t = new DataTable();
            using (SqlConnection cn = new SqlConnection(DataAccessClass.sGetString))
            using (SqlDataAdapter da = new SqlDataAdapter(sql, cn))
            {
                for (int k = 0; k < values.Length; k++)
                {
                    da.SelectCommand.Parameters.AddWithValue("@p" + k, values[k] ?? DBNull.Value);
                }
                da.Fill(t);
            }
            return t;
        }

        /// <summary>
        /// Text no longer than max stays on the first line, and the second line is "". Longer text
        /// is cut at the last space at or before index max. For example, "ABC TRADING COMPANY" with
        /// max 10 cuts at the space at index 3, giving "ABC" and "TRADING COMPANY". The second line
        /// is not split again, so it can be longer than max. With no space, or only one at index 0,
        /// the cut falls at max itself.
        /// </summary>
        private static void SplitLine(string text, int max, out string first, out string second)
        {
            first = text;
            second = "";
            if (text.Length > max)
            {
                int cut = text.LastIndexOf(' ', max);
                if (cut <= 0)
                {
                    cut = max;
                }
                first = text.Substring(0, cut).Trim();
                second = text.Substring(cut).Trim();
            }
        }
    }
}
