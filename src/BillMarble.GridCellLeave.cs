/*
 * Handles leaving a cell in the bill-entry grid, and the column of the cell being left decides the
 * work. Leaving ItemName looks the typed name up in ProductDtls. On a match it fills the row's
 * stock, HSN, unit, GST rate, price, discount and price bounds and the extra field columns; on no
 * match it resets the row to zero defaults. Leaving an editable FinalAmt works the row backwards
 * from the entered GST-inclusive amount into GST, discount, total, price and taxable amount, and
 * leaving a field column or SHeight fills blank defaults. State passes between branches through
 * form members, such as ItemPrice, which is set on an ItemName leave and reused on a later SHeight
 * leave. Unless an exception is thrown, every leave ends by ensuring a GSTrate, then calls one of
 * two summing methods followed by cal.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using System.Resources;
using System.Net.Mail;
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography;
using System.Speech.Synthesis;
using System.Runtime.CompilerServices;
namespace MelraRia
{
    public partial class BillMarble : Form
    {
        /// <summary>
        /// Runs for the cell being left, and every write below targets row e.RowIndex. Settings
        /// such as EditableFinalAmount are compared with the exact text "True", so any other text,
        /// including "true", counts as off.
        /// </summary>
        private void dataGridViewBillGeneration_CellLeave(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                double price, totamt;
                // EditableAmtFlag is reset to "False" on every leave. Only the FinalAmt branch
                // sets it to "True", which later picks the summing method. QtyRate carries the
                // product's BoxSize text into the row.
                EditableAmtFlag = "False"; string QtyRate;

                // The column name of c selects the branch. The ItemName, FinalAmt and SHeight
                // branches read CurrentCell.EditedFormattedValue, the pending editor text, rather
                // than the cell's Value.
                DataGridViewCell c = dataGridViewBillGeneration[e.ColumnIndex, e.RowIndex];

                if (c.OwningColumn.Name == "ItemName")
                {
                    // The pending text is used because the typed name may not yet be in Value. An
                    // empty name skips the whole branch, and control goes straight to the GSTrate
                    // default and summing at the end.
                    String productid = dataGridViewBillGeneration.CurrentCell.EditedFormattedValue.ToString();
                    if (!productid.Equals(""))
                    {
                        // FinalAmt is made editable or read-only again on every ItemName leave
                        // according to EditableFinalAmount. cols just names that one column for
                        // the objdal helpers.
                        string[] cols = { "FinalAmt" };
                        if (EditableFinalAmount == "True")
                        {
                            objdal.GridColumnReadOnlyFalse(dataGridViewBillGeneration, cols);
                        }
                        else
                        {
                            objdal.GridColumnReadOnlyTrue(dataGridViewBillGeneration, cols);
                        }
                        // stockValue is a SQL select fragment. With CalculationByUnitSize it joins
                        // retail and wholesale stock into one text, for example stock 12 and
                        // WholesaleStock 3 give "12-R/3-W"; otherwise Stock is taken as it is.
                        if (CalculationByUnitSize == "True")
                        {
                            stockValue = " CONVERT(VARCHAR, stock)+'-R' +'/'+ CONVERT(VARCHAR, WholesaleStock)+'-W' as Stock";
                        }
                        else
                        {
                            stockValue = "Stock as Stock";
                        }
                        dt.Clear();
                        // ItemDescr and PriceCalculation are spliced into the select list as SQL
                        // text. A non-empty ItemDescr must yield an ItemDesc column, because that
                        // column is read by name below. The name is trimmed at the start and its
                        // quotes doubled to fit the N'...' literal, and only the first returned
                        // row is read.
                        dt = objdal.GetDataTable("select Itemname " + ItemDescr + " , HSN as HSNcode, " + PriceCalculation + " as PricePerUnit," + stockValue +
                        " , UOM as UOM,GST as GSTrate,MinQty,ISNULL(MinDiscount,0)as MinDiscount,ISNULL(MaxDiscount,0)as MaxDiscount,ISNULL(MinPrice,0)as MinPrice,ISNULL(MaxPrice,0) as MaxPrice," +
                        "RmId,Field1Value,Field2Value,Field3Value,Field4Value,Field5Value,Field6Value,BoxSize" +
                        " from ProductDtls where Itemname=N'" + productid.TrimStart().Replace("'", "''") + "'");
                        // No matching product sends control to the else branch, which resets the
                        // row to defaults and hides the location panel.
                        if (dt.Rows.Count > 0)
                        {
                            String LocId = Convert.ToString(dt.Rows[0]["RmId"]);
                            // RmId counts as absent when it is empty, a single space or "0". Only
                            // the no-match branch hides the panel, so a found product without a
                            // location leaves the panel as the previous item set it.
                            if ((LocId != string.Empty) && (LocId != " ") && (LocId != "0"))
                            {
                                pnlLocation.Visible = true;
                                objdal.DisplayItemLocation(LocId, lblItemLocation);
                            }
                            // productname takes the name as stored in ProductDtls, and the
                            // customer rate query below uses it instead of the typed text.
                            productname = dt.Rows[0]["Itemname"].ToString();
                            if (ItemDescr != string.Empty)
                            {
                                ProductDesc = dt.Rows[0]["ItemDesc"].ToString();
                            }
                            else
                            {
                                ProductDesc = "";
                            }
                             // A NULL column converts to an empty string through ToString, so an
                             // empty value means 0 here. Minqty is kept on the form and not
                             // written to the grid.
                             if (dt.Rows[0]["MinQty"].ToString() == string.Empty)
                            { Minqty = 0; }
                            else { Minqty = Convert.ToDouble(dt.Rows[0]["MinQty"].ToString()); }
                            hsn = dt.Rows[0]["HSNcode"].ToString();
                             // Convert.ToString turns a NULL stock into an empty string rather
                             // than throwing.
                             stk = Convert.ToString(dt.Rows[0]["Stock"]);
                            UOM = dt.Rows[0]["UOM"].ToString();

                            #region Gst
                            // In bill-wise GST mode the line rate is forced to 0, except when companyName
                            // contains "x.y.traders".
                            if (GstCalculation == "BillWise")
                            {
                                if (companyName.Contains("x.y.traders"))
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
                            #endregion

                            #region CustWiseProductRate
                            // With customer-wise rates, a RateMaster rate for the current CustId
                            // and this product replaces PricePerUnit. A null or empty result falls
                            // back to PricePerUnit, and either way the price is rounded to two
                            // places.
                            if (CustWiseProductRate == "True")
                            {
                                str = "SELECT ISNULL(Rate,0) FROM RateMaster r INNER JOIN ProductDtls p on r.Id=p.Id WHERE " +
                                   "CustId='" + Convert.ToString(CustId).Replace("'", "''") + "' and ItemName='" + productname.Replace("'", "''") + "'";
                                string rate = objCU.getvalue(str);
                                if (!string.IsNullOrEmpty(rate))
                                {
                                    price = Math.Round(Convert.ToDouble(rate), 2);
                                }
                                else
                                {
                                    price = Math.Round(Convert.ToDouble(dt.Rows[0]["PricePerUnit"]), 2);
                                }
                            }
                            else
                            {
                                price = Math.Round(Convert.ToDouble(dt.Rows[0]["PricePerUnit"]), 2);
                            }

                            #endregion

                            #region ItemPriceGstCalculation
                            // With IncludedGst the price is kept as the rate and the GST is
                            // taken out of the line total later. Otherwise the GST is divided out
                            // of the price here. Example: price 118 at 18% gives 118 / 118 * 100
                            // = 100.00.
                            if (ItemPriceGstCalculation == "IncludedGst")
                            {
                                // rate here is a form member, not the string read from RateMaster
                                // above. ItemPrice later takes its value.
                                rate = Math.Round(Convert.ToDouble(price), 2);
                            }
                            else
                            {
                                rate = Math.Round((Convert.ToDouble(price) / (Convert.ToDouble(gstrate) + 100) * 100), 2);
                            }
                            #endregion

                            // An empty BoxSize is written to the row as "0".
                            QtyRate = Convert.ToString(dt.Rows[0]["BoxSize"]);
                            if (string.IsNullOrEmpty(QtyRate))
                            {
                                QtyRate = "0";
                            }
                            // The six product field values are kept on the form and written into
                            // the columns named by Field1Label to Field6Label below.
                            ProdField1Value = Convert.ToString(dt.Rows[0]["Field1Value"]);
                            ProdField2Value = Convert.ToString(dt.Rows[0]["Field2Value"]);
                            ProdField3Value = Convert.ToString(dt.Rows[0]["Field3Value"]);
                            ProdField4Value = Convert.ToString(dt.Rows[0]["Field4Value"]);
                            ProdField5Value = Convert.ToString(dt.Rows[0]["Field5Value"]);
                            ProdField6Value = Convert.ToString(dt.Rows[0]["Field6Value"]);
                            

                            // Field1 to Field3 are overwritten only while the cell still holds
                            // "0", so a value the user typed survives leaving ItemName again. With
                            // FreeQtyCalculation, Field1 is instead forced to "0" whenever the
                            // product has a Field1Value.
                            if (!string.IsNullOrEmpty(ProdField1Value))
                            {
                                if (FreeQtyCalculation == "True")
                                {
                                    dataGridViewBillGeneration[Field1Label, e.RowIndex].Value = "0";
                                }
                                else if (Convert.ToString(dataGridViewBillGeneration[Field1Label, e.RowIndex].Value) == "0")
                                {
                                    dataGridViewBillGeneration[Field1Label, e.RowIndex].Value = ProdField1Value;
                                }
                               
                            }
                            if (!string.IsNullOrEmpty(ProdField2Value))
                            {
                                if (Convert.ToString(dataGridViewBillGeneration[Field2Label, e.RowIndex].Value) == "0")
                                {
                                    dataGridViewBillGeneration[Field2Label, e.RowIndex].Value = ProdField2Value;
                                }
                            }
                            if (!string.IsNullOrEmpty(ProdField3Value))
                            {
                                if (Convert.ToString(dataGridViewBillGeneration[Field3Label, e.RowIndex].Value) == "0")
                                {
                                    dataGridViewBillGeneration[Field3Label, e.RowIndex].Value = ProdField3Value;
                                }
                            }
                            // Unlike Field1 to Field3, Field4 to Field6 are overwritten whenever
                            // the product has a value, whatever the cell already holds.
                            if (!string.IsNullOrEmpty(ProdField4Value))
                            {
                                dataGridViewBillGeneration[Field4Label, e.RowIndex].Value = ProdField4Value;
                            }
                            if (!string.IsNullOrEmpty(ProdField5Value))
                            {
                                dataGridViewBillGeneration[Field5Label, e.RowIndex].Value = ProdField5Value;
                            }
                            if (!string.IsNullOrEmpty(ProdField6Value))
                            {
                                dataGridViewBillGeneration[Field6Label, e.RowIndex].Value = ProdField6Value;
                            }
                            // Field2 gets a second pass. With LPPrice, the price comes from the
                            // PurchaseProductDtls row with the highest PPDID for this name, and
                            // only if that row's Flag is 'A'; no such row gives "0". That price
                            // replaces a "0" and the cell is locked. Otherwise the cell is
                            // unlocked.
                            if (!string.IsNullOrEmpty(Field2Label))
                            {
                                if (LPPrice == "True")
                                {
                                    str = " SELECT PricePerUnit FROM PurchaseProductDtls WHERE Flag='A'" +
                                " AND PPDID=( SELECT MAX(PPDID) FROM PurchaseProductDtls WHERE Itemname=N'" + productid.TrimStart().Replace("'", "''") + "')";
                                    string lstPurPrice = objCU.getvalue(str);
                                    if (string.IsNullOrEmpty(lstPurPrice))
                                    {
                                        lstPurPrice = "0";
                                    }
                                    if (Convert.ToString(dataGridViewBillGeneration[Field2Label, e.RowIndex].Value) == "0")
                                    {
                                        dataGridViewBillGeneration[Field2Label, e.RowIndex].Value = lstPurPrice;
                                    }
                                    dataGridViewBillGeneration[Field2Label, e.RowIndex].ReadOnly = true;
                                }
                                else
                                {
                                    // The product value step repeats the one above, so a cell
                                    // still at "0" takes ProdField2Value.
                                    if (!string.IsNullOrEmpty(ProdField2Value))
                                    {
                                        if (Convert.ToString(dataGridViewBillGeneration[Field2Label, e.RowIndex].Value) == "0")
                                        {
                                            dataGridViewBillGeneration[Field2Label, e.RowIndex].Value = ProdField2Value;
                                        }
                                    }
                                    else if (Convert.ToString(dataGridViewBillGeneration[Field2Label, e.RowIndex].Value) == "0")
                                    {
                                        // With no product value, a cell still at "0" is blanked
                                        // instead of showing zero.
                                        dataGridViewBillGeneration[Field2Label, e.RowIndex].Value = "";
                                    }
                                    dataGridViewBillGeneration[Field2Label, e.RowIndex].ReadOnly = false;
                                }
                            }
                                
                            int rowcount = dataGridViewBillGeneration.CurrentCell.ColumnIndex;
                            // ItemDesc, Stock, HSNcode and BoxSize are always replaced for the
                            // row, while Qty, Price and the size cells are only filled when null.
                            dataGridViewBillGeneration["ItemDesc", e.RowIndex].Value = ProductDesc;
                            dataGridViewBillGeneration["Stock", e.RowIndex].Value = stk;
                            dataGridViewBillGeneration["HSNcode", e.RowIndex].Value = hsn;
                            dataGridViewBillGeneration["BoxSize", e.RowIndex].Value = QtyRate;

                            // A null height or width defaults to 1.
                            if (dataGridViewBillGeneration["SHeight", e.RowIndex].Value == null)
                            {
                                dataGridViewBillGeneration["SHeight", e.RowIndex].Value = 1;
                            }
                            if (dataGridViewBillGeneration["SWidth", e.RowIndex].Value == null)
                            {
                                dataGridViewBillGeneration["SWidth", e.RowIndex].Value = 1;
                            }

                            #region UnitQuantity
                            // Under UnitQtyCalculation, Qty becomes 1 when it is null or "0".
                            // Otherwise only a null Qty counts as unset: "TEMPLATE WISE" starts it
                            // at 0 and other templates at 1, so an existing 0 stays.
                            if (UnitQtyCalculation == "True")
                            {
                                if (dataGridViewBillGeneration["Qty", e.RowIndex].Value == null 
                                     || Convert.ToString(dataGridViewBillGeneration["Qty", e.RowIndex].Value) == "0")
                                {
                                    dataGridViewBillGeneration["Qty", e.RowIndex].Value = 1;
                                }
                                if (dataGridViewBillGeneration["UnitQty", e.RowIndex].Value == null)
                                {
                                    dataGridViewBillGeneration["UnitQty", e.RowIndex].Value = 0;
                                }
                            }
                            else
                            {
                                if (TempletType == "TEMPLATE WISE")
                                {
                                    if (dataGridViewBillGeneration["Qty", e.RowIndex].Value == null)
                                    {
                                        dataGridViewBillGeneration["Qty", e.RowIndex].Value = 0;
                                    }
                                }
                                else
                                {
                                    if (dataGridViewBillGeneration["Qty", e.RowIndex].Value == null)
                                    {
                                        dataGridViewBillGeneration["Qty", e.RowIndex].Value = 1;
                                    }
                                }

                                if (dataGridViewBillGeneration["UnitQty", e.RowIndex].Value == null)
                                {
                                    dataGridViewBillGeneration["UnitQty", e.RowIndex].Value = 0;
                                }
                            }
                            #endregion

                            dataGridViewBillGeneration["unit", e.RowIndex].Value = UOM;
                            // A price already in the cell, whether typed or from an earlier
                            // lookup, is kept. ItemPrice always takes the new rate, and the
                            // SHeight branch reuses it.
                            if (dataGridViewBillGeneration["Price", e.RowIndex].Value == null)
                            {
                                dataGridViewBillGeneration["Price", e.RowIndex].Value = rate;
                            }
                            
                            ItemPrice = rate;
                            // CellDisPercent gets 0 here when null, so the ToString call on its
                            // Value further down cannot meet a null.
                            if (dataGridViewBillGeneration["CellDisPercent", e.RowIndex].Value == null)
                            {
                                dataGridViewBillGeneration["CellDisPercent", e.RowIndex].Value = 0;
                            }
                            // Empty discount and price bounds become 0 and are copied to the
                            // MinDis, MaxDis, MinPrice and MaxPrice cells of the row.
                            if (dt.Rows[0]["MinDiscount"].ToString() == string.Empty)
                            { mindis = 0; }
                            else { mindis = Convert.ToDouble(dt.Rows[0]["MinDiscount"].ToString()); }
                            if (dt.Rows[0]["MaxDiscount"].ToString() == string.Empty)
                            { maxdis = 0; }
                            else { maxdis = Convert.ToDouble(dt.Rows[0]["MaxDiscount"].ToString()); }
                            dataGridViewBillGeneration["MinDis", e.RowIndex].Value = mindis;
                            dataGridViewBillGeneration["MaxDis", e.RowIndex].Value = maxdis;
                            if (dt.Rows[0]["MinPrice"].ToString() == string.Empty)
                            { minprice = 0; }
                            else { minprice = Convert.ToDouble(dt.Rows[0]["MinPrice"].ToString()); }
                            if (dt.Rows[0]["MaxPrice"].ToString() == string.Empty)
                            { maxprice = 0; }
                            else { maxprice = Convert.ToDouble(dt.Rows[0]["MaxPrice"].ToString()); }
                            dataGridViewBillGeneration["MinPrice", e.RowIndex].Value = minprice;
                            dataGridViewBillGeneration["MaxPrice", e.RowIndex].Value = maxprice;
                            if (dataGridViewBillGeneration["CellDisPercent", e.RowIndex].Value.ToString() != string.Empty)
                            {
                                dataGridViewBillGeneration["Discount", e.RowIndex].Value = Math.Round((Convert.ToDouble(dataGridViewBillGeneration["Total", e.RowIndex].Value) *
                                    Convert.ToDouble(dataGridViewBillGeneration["CellDisPercent", e.RowIndex].Value) / 100), 2);
                            }
                            // Discount is still null here only when CellDisPercent held an empty
                            // string.
                            if (dataGridViewBillGeneration["Discount", e.RowIndex].Value == null)
                            {
                                dataGridViewBillGeneration["Discount", e.RowIndex].Value = 0;
                            }

                            dataGridViewBillGeneration["GSTrate", e.RowIndex].Value = gstrate;
                            // Taxableamt is Total minus Discount, written only when Price is
                            // non-zero. For example, Total 200 and Discount 10 give 190.00, while
                            // a Price of 0 leaves Taxableamt as it was.
                            if ((Convert.ToDouble(dataGridViewBillGeneration["Price", e.RowIndex].Value)) != 0 &&
                                dataGridViewBillGeneration["Price", e.RowIndex].Value.ToString() != string.Empty)
                            {
                                dataGridViewBillGeneration["Taxableamt", e.RowIndex].Value = Math.Round((Convert.ToDouble(dataGridViewBillGeneration["Total", e.RowIndex].Value) -
                                    Convert.ToDouble(dataGridViewBillGeneration["Discount", e.RowIndex].Value)), 2);
                            }
                        }
                        else
                        {

                            #region UnitQuantity
                            // No product matched. Under UnitQtyCalculation, Qty is forced to 1
                            // even if it held a value; otherwise the same null defaults apply as
                            // in the matched case.
                            if (UnitQtyCalculation == "True")
                            {
                                dataGridViewBillGeneration["Qty", e.RowIndex].Value = 1;

                                if (dataGridViewBillGeneration["UnitQty", e.RowIndex].Value == null)
                                {
                                    dataGridViewBillGeneration["UnitQty", e.RowIndex].Value = 0;
                                }
                            }
                            else
                            {
                                if (TempletType == "TEMPLATE WISE")
                                {
                                    if (dataGridViewBillGeneration["Qty", e.RowIndex].Value == null)
                                    {
                                        dataGridViewBillGeneration["Qty", e.RowIndex].Value = 0;
                                    }
                                }
                                else
                                {
                                    if (dataGridViewBillGeneration["Qty", e.RowIndex].Value == null)
                                    {
                                        dataGridViewBillGeneration["Qty", e.RowIndex].Value = 1;
                                    }
                                }

                                if (dataGridViewBillGeneration["UnitQty", e.RowIndex].Value == null)
                                {
                                    dataGridViewBillGeneration["UnitQty", e.RowIndex].Value = 0;
                                }
                            }
                            #endregion

                            // Discount, GST rate and discount bounds are zeroed unconditionally,
                            // unlike the null-only defaults around them.
                            dataGridViewBillGeneration["Discount", e.RowIndex].Value = 0;
                            dataGridViewBillGeneration["GSTrate", e.RowIndex].Value = "0";
                            dataGridViewBillGeneration["MinDis", e.RowIndex].Value = 0;
                            dataGridViewBillGeneration["MaxDis", e.RowIndex].Value = 0;
                            dataGridViewBillGeneration["CellDisPercent", e.RowIndex].Value = 0;
                            if (dataGridViewBillGeneration["SHeight", e.RowIndex].Value == null)
                            {
                                dataGridViewBillGeneration["SHeight", e.RowIndex].Value = 1;
                            }
                            if (dataGridViewBillGeneration["SWidth", e.RowIndex].Value == null)
                            {
                                dataGridViewBillGeneration["SWidth", e.RowIndex].Value = 1;
                            }
                            
                            // A null BoxSize defaults to 1 under CalculationByUnitSize and to 0
                            // otherwise.
                            if (CalculationByUnitSize == "True")
                            {
                                if (dataGridViewBillGeneration["BoxSize", e.RowIndex].Value == null)
                                {
                                    dataGridViewBillGeneration["BoxSize", e.RowIndex].Value = 1;
                                }
                            }
                            else
                            {
                                if (dataGridViewBillGeneration["BoxSize", e.RowIndex].Value == null)
                                {
                                    dataGridViewBillGeneration["BoxSize", e.RowIndex].Value = 0;
                                }
                            }

                            pnlLocation.Visible = false;
                           
                        }
                    }
                }
                else if (c.OwningColumn.Name == "FinalAmt")
                {
                    // This branch does nothing unless FinalAmt is editable and the row has an item
                    // name. The typed amount is taken as GST-inclusive.
                    if (EditableFinalAmount == "True")
                    {
                        double Taxableamt, Discountamt;
                        string val = Convert.ToString(dataGridViewBillGeneration["ItemName", e.RowIndex].Value);
                        if (val != string.Empty && val != "")
                        {
                            // Non-numeric text throws before EditableAmtFlag is set. Once the flag
                            // is set, the end of the handler calls
                            // sumOfGridColumnForEditableFinalAmt even if the checks below skip the
                            // recalculation.
                            totamt = Convert.ToDouble(dataGridViewBillGeneration.CurrentCell.EditedFormattedValue);
                            EditableAmtFlag = "True";
                            // Price, Total, GSTrate, Taxableamt and Discount must all be present;
                            // otherwise the row is left unchanged.
                            if (Convert.ToString(dataGridViewBillGeneration["ItemName", e.RowIndex].Value) != string.Empty && Convert.ToString(dataGridViewBillGeneration["Price", e.RowIndex].Value) != string.Empty &&
                                    dataGridViewBillGeneration["Total", e.RowIndex].Value != null && dataGridViewBillGeneration["GSTrate", e.RowIndex].Value != null &&
                                    dataGridViewBillGeneration["Taxableamt", e.RowIndex].Value != null && dataGridViewBillGeneration["Discount", e.RowIndex].Value != null)
                            {
                                int rowcount = dataGridViewBillGeneration.CurrentCell.ColumnIndex;
                                double val1 = Convert.ToDouble(dataGridViewBillGeneration["Qty", e.RowIndex].Value);
                                // The base is totamt / (rate + 100) * 100, rounded, and GST is
                                // that base times rate / 100, rounded again. For example, 1180 at
                                // 18% gives a base of 1000.00 and a gstamt of 180.00, so
                                // Taxableamt is 1000.
                                double gstamt = Math.Round((Convert.ToDouble(Math.Round(Convert.ToDouble(totamt) / (Convert.ToDouble(dataGridViewBillGeneration["GSTrate", e.RowIndex].Value) + 100) * 100,2)) * Convert.ToDouble(dataGridViewBillGeneration["GSTrate", e.RowIndex].Value) / 100), 2);
                                dataGridViewBillGeneration["GSTamt", e.RowIndex].Value = gstamt;
                                Taxableamt = totamt - gstamt;
                                // A percentage of 100 or more skips this step and keeps the
                                // existing Discount, because 100 minus the percentage would be
                                // zero or negative.
                                if (Convert.ToString(dataGridViewBillGeneration["CellDisPercent", e.RowIndex].Value) != string.Empty && Convert.ToDouble(dataGridViewBillGeneration["CellDisPercent", e.RowIndex].Value) < 100)
                                {
                                    // The discount is worked back from the net amount so that it
                                    // is the stated percentage of the gross. Example: net 90 at
                                    // 10% gives 10.00, so Total is 100.00.
                                    dataGridViewBillGeneration["Discount", e.RowIndex].Value = Math.Round(Taxableamt * Convert.ToDouble(dataGridViewBillGeneration["CellDisPercent", e.RowIndex].Value) / (100 - Convert.ToDouble(dataGridViewBillGeneration["CellDisPercent", e.RowIndex].Value)), 2);
                                }
                                // Adding the discount back gives the gross amount before discount,
                                // which becomes Total.
                                Discountamt = (Taxableamt + (Convert.ToDouble(dataGridViewBillGeneration["Discount", e.RowIndex].Value)));

                                dataGridViewBillGeneration["Total", e.RowIndex].Value = Math.Round(Discountamt, 2);
                                // Price is Total divided by Qty. A Qty of 0 leaves the Price
                                // as it was.
                                if (val1 != 0)
                                {
                                    // For example, a Total of 100 and a Qty of 4 give a Price of
                                    // 25.00.
                                    dataGridViewBillGeneration["Price", e.RowIndex].Value = Math.Round(Discountamt / val1, 2);
                                }
                                // Taxableamt keeps the net after GST and discount, rounded to two
                                // places.
                                dataGridViewBillGeneration["Taxableamt", e.RowIndex].Value = Math.Round(Taxableamt, 2);
                            }
                        }
                    }
                }
                else if (Field1Label != string.Empty && Field2Label != string.Empty && Field3Label != string.Empty)
                {
                    // Reached only when the left cell is neither ItemName nor FinalAmt and all
                    // three field labels are set, whichever column was left. While they are all
                    // set, the SHeight branch below never runs.
                    if (UnitQtyCalculation == "True")
                    {
                        // Under UnitQtyCalculation, leaving one of the three field columns while
                        // it is null sets it to 1.
                        if (c.OwningColumn.Name == Field1Label && dataGridViewBillGeneration[Field1Label, e.RowIndex].Value == null)
                        {
                            dataGridViewBillGeneration[Field1Label, e.RowIndex].Value = 1;
                        }
                        if (c.OwningColumn.Name == Field2Label && dataGridViewBillGeneration[Field2Label, e.RowIndex].Value == null)
                        {
                            dataGridViewBillGeneration[Field2Label, e.RowIndex].Value = 1;
                        }
                        if (c.OwningColumn.Name == Field3Label && dataGridViewBillGeneration[Field3Label, e.RowIndex].Value == null)
                        {
                            dataGridViewBillGeneration[Field3Label, e.RowIndex].Value = 1;
                        }
                    }

                    // This runs after the step above, so under UnitQtyCalculation a null Field1
                    // has already become 1 and stays 1. Otherwise a null or empty Field1 becomes
                    // 0.
                    if (FreeQtyCalculation == "True")
                    {
                        if (c.OwningColumn.Name == Field1Label && (dataGridViewBillGeneration[Field1Label, e.RowIndex].Value == null ||
                            Convert.ToString(dataGridViewBillGeneration[Field1Label, e.RowIndex].Value) == string.Empty))
                        {
                            dataGridViewBillGeneration[Field1Label, e.RowIndex].Value = 0;
                        }
                    }
                }
                else if (c.OwningColumn.Name == "SHeight" && dataGridViewBillGeneration["ItemName", e.RowIndex].Value == null)
                {
                    // Only rows whose ItemName is null reach here. Non-empty height text with a
                    // positive CalculationUnit gives Qty a default of 1, and Price takes the
                    // ItemPrice left by the last product lookup when it is null or the text "0.0".
                    string val = Convert.ToString(dataGridViewBillGeneration.CurrentCell.EditedFormattedValue);
                    if (val != string.Empty && val != "" && Convert.ToDouble(CalculationUnit) > 0)
                    {
                        if (dataGridViewBillGeneration["Qty", e.RowIndex].Value == null)
                        {
                            dataGridViewBillGeneration["Qty", e.RowIndex].Value = 1;
                        }
                        if (Convert.ToString(dataGridViewBillGeneration["Price", e.RowIndex].Value) == "0.0" || dataGridViewBillGeneration["Price", e.RowIndex].Value == null)
                        {
                            dataGridViewBillGeneration["Price", e.RowIndex].Value = ItemPrice;
                        }
                    }
                }
                // Runs after whichever branch ran, or none, so the row never leaves this handler
                // with a null GSTrate.
                if (dataGridViewBillGeneration["GSTrate", e.RowIndex].Value == null)
                {
                    dataGridViewBillGeneration["GSTrate", e.RowIndex].Value = "0";
                }
                // EditableAmtFlag is "True" only after the FinalAmt branch ran on a row with an
                // item name. cal runs in both cases.
                if (EditableAmtFlag == "True")
                {
                    sumOfGridColumnForEditableFinalAmt();
                }
                else
                {
                    sumOfGridColumn();
                }
                cal();
            }
            catch (Exception ex)
            {
                // The exception goes to SendExcepToDB and its message is shown. The summing calls
                // and cal are skipped, and the row keeps whatever was written before the failure.
                DataAccessLayer.DataAccessClass.SendExcepToDB(ex);
                MessageBox.Show(ex.Message);
            }
        }

    }
}
