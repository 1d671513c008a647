/*
 * Fills in and recalculates one bill row in the form's item grid each time the user leaves a cell.
 * The column being left decides the work. Leaving the item-name column with text looks the product
 * up in ProductDtls and copies its price, tax rate, stock, unit, discount and price limits and
 * extra field values into the row; if there is no match, the row gets zero defaults. Leaving the
 * final-amount column works backwards from a typed gross amount to the tax, discount, total and
 * unit price. Every column then defaults an empty GST rate, runs one of two column-summing
 * routines chosen by EditableAmtFlag, and calls cal().
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace MelraRia
{
    public partial class MarbleBill : Form
    {
        /// <summary>
        /// CellLeave handler for the bill grid. It reads and writes shared form fields (rate,
        /// ItemPrice, gstrate, the Prod field values and others), so ItemPrice set by an item
        /// lookup here is reused later when the SHeight cell is left on a row with no item name.
        /// Any exception is logged and shown, and grid values already written before the throw stay
        /// in place.
        /// </summary>
        private void dataGridViewBillGeneration_CellLeave(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                double price, cgstamt;
                // Reset on every call, so only a FinalAmt edit in this same call switches the
                // totals below to the editable-final-amount routine.
                EditableAmtFlag = "False";
                string BoxSizeQty;
                // The branch is chosen by the name of the column that owns the cell being left,
                // not by the current cell.
                DataGridViewCell cell = dataGridViewBillGeneration[e.ColumnIndex, e.RowIndex];

                if (cell.OwningColumn.Name == "ItemName")
                {
                    // The typed text is read from the edited formatted value because the cell's
                    // committed Value may not yet hold the edit when the cell is left. An empty
                    // name skips the whole lookup and leaves the row as it is.
                    string item = dataGridViewBillGeneration.CurrentCell.EditedFormattedValue.ToString();
                    if (!item.Equals(""))
                    {
                        // The FinalAmt column is made editable or read-only again from the setting
                        // each time a non-empty item name is left.
                        string[] colName = { "FinalAmt" };
                        if (EditableFinalAmount == "True")
                        {
                            objdal.GridColumnReadOnlyFalse(dataGridViewBillGeneration, colName);
                        }
                        else
                        {
                            objdal.GridColumnReadOnlyTrue(dataGridViewBillGeneration, colName);
                        }
                        // With unit-size calculation, stock is built in SQL as a single text value
                        // such as "12-R/3-W" from the two stock columns. Otherwise the plain Stock
                        // column is used. Both end up under the alias Stock, which is read later.
                        if (CalculationByUnitSize == "True")
                        {
                            stockValue = " CONVERT(VARCHAR, stock)+'-R' +'/'+ CONVERT(VARCHAR, WholesaleStock)+'-W' as Stock";
                        }
                        else
                        {
                            stockValue = "Stock as Stock";
                        }
                        dt.Clear();
                        // The lookup matches the exact item name after leading spaces are trimmed,
                        // with single quotes doubled. ItemDescr and PriceCalculation are inserted
                        // into the select list as they stand, so the PricePerUnit column is
                        // whatever expression PriceCalculation holds.
                        dt = objdal.GetDataTable("select Itemname " + ItemDescr + " , HSN as HSNcode, " + PriceCalculation + " as PricePerUnit," + stockValue + " , UOM as UOM,GST as GSTrate,MinQty,ISNULL(MinDiscount,0)as MinDiscount,ISNULL(MaxDiscount,0)as MaxDiscount,ISNULL(MinPrice,0)as MinPrice,ISNULL(MaxPrice,0) as MaxPrice,RmId,Field1Value,Field2Value,Field3Value,Field4Value,Field5Value,Field6Value,BoxSize from ProductDtls where Itemname=N'" + item.TrimStart().Replace("'", "''") + "'");
                        if (dt.Rows.Count > 0)
                        {
                            // A rack id that is empty, a single space or "0" counts as no
                            // location. In that case the location panel is not touched here, so it
                            // keeps whatever visibility it had before.
                            string rackid = Convert.ToString(dt.Rows[0]["RmId"]);
                            if (rackid != string.Empty && rackid != " " && rackid != "0")
                            {
                                pnlLocation.Visible = true;
                                objdal.DisplayItemLocation(rackid, lblItemLocation);
                            }
                            productname = dt.Rows[0]["Itemname"].ToString();
                            // ItemDesc is read only when ItemDescr adds text to the select list.
                            // Without it the column is not in the result, and indexing it would
                            // throw.
                            if (ItemDescr != string.Empty)
                            {
                                ProductDesc = dt.Rows[0]["ItemDesc"].ToString();
                            }
                            else
                            {
                                ProductDesc = "";
                            }
                            if (dt.Rows[0]["MinQty"].ToString() == string.Empty)
                            {
                                Minqty = 0;
                            }
                            else
                            {
                                Minqty = Convert.ToDouble(dt.Rows[0]["MinQty"].ToString());
                            }
                            hsn = dt.Rows[0]["HSNcode"].ToString();
                            stk = Convert.ToString(dt.Rows[0]["Stock"]);
                            UOM = dt.Rows[0]["UOM"].ToString();
                            // With bill-wise GST, the line rate is forced to 0 unless the companyName value
                            // contains the marker text. The product rate is then not applied on
                            // the line.
                            if (GstCalculation == "BillWise")
                            {
                                if (companyName.Contains("prirotor"))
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
                            // With customer-wise rates, RateMaster is checked for this customer
                            // and item first. An empty result falls back to the product's
                            // PricePerUnit. Either way the price is rounded to 2 places.
                            if (CustWiseProductRate == "True")
                            {
                                str = "SELECT ISNULL(Rate,0) FROM RateMaster r INNER JOIN ProductDtls p on r.Id=p.Id WHERE CustId='" + CustId.Replace("'", "''") + "' and ItemName='" + productname.Replace("'", "''") + "'";
                                var Crate = objCU.getvalue(str);
                                if (!string.IsNullOrEmpty(Crate))
                                {
                                    price = Math.Round(Convert.ToDouble(Crate), 2);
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

                            // With IncludedGst, the looked-up price is used as the rate unchanged.
                            // Otherwise the GST share is divided out: a price of 118 at a GST rate
                            // of 18 gives 118 / 118 * 100 = 100. A gstrate of "0" leaves the price
                            // as it is.
                            if (ItemPriceGstCalculation == "IncludedGst")
                            {
                                rate = Math.Round(Convert.ToDouble(price), 2);
                            }
                            else
                            {
                                rate = Math.Round((Convert.ToDouble(price) / (Convert.ToDouble(gstrate) + 100)) * 100, 2);
                            }
                            // A product with no box size gets "0", which is written to the BoxSize
                            // cell further down.
                            BoxSizeQty = Convert.ToString(dt.Rows[0]["BoxSize"]);
                            if (string.IsNullOrEmpty(BoxSizeQty))
                            {
                                BoxSizeQty = "0";
                            }
                            ProdField1Value = Convert.ToString(dt.Rows[0]["Field1Value"]);
                            ProdField2Value = Convert.ToString(dt.Rows[0]["Field2Value"]);
                            ProdField3Value = Convert.ToString(dt.Rows[0]["Field3Value"]);
                            ProdField4Value = Convert.ToString(dt.Rows[0]["Field4Value"]);
                            ProdField5Value = Convert.ToString(dt.Rows[0]["Field5Value"]);
                            ProdField6Value = Convert.ToString(dt.Rows[0]["Field6Value"]);
                            // Product field values go into the grid columns named by Field1Label
                            // to Field6Label. Fields 1 to 3 fill a cell only while it still reads
                            // "0", so a value the user already entered is kept. Fields 4 to 6
                            // overwrite the cell whenever the product has a value. With
                            // free-quantity calculation, the field 1 cell is always reset to "0"
                            // instead.
                            if (!string.IsNullOrEmpty(ProdField1Value))
                            {
                                if (FreeQtyCalculation == "True")
                                {
                                    dataGridViewBillGeneration[Field1Label, e.RowIndex].Value = "0";
                                }
                                else
                                {
                                    if (Convert.ToString(dataGridViewBillGeneration[Field1Label, e.RowIndex].Value) == "0")
                                    {
                                        dataGridViewBillGeneration[Field1Label, e.RowIndex].Value = ProdField1Value;
                                    }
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
                            // The column named by Field2Label is handled again here, and this pass
                            // decides whether it stays editable.
                            if (!string.IsNullOrEmpty(Field2Label))
                            {
                                // With LPPrice set, the cell gets the price from the purchase row
                                // with the highest PPDID for this item, and only if that row has
                                // Flag 'A'. If no such price is found, the value is "0". It is
                                // written only over a "0" and the cell is then locked.
                                if (LPPrice == "True")
                                {
                                    str = " SELECT PricePerUnit FROM PurchaseProductDtls WHERE Flag='A' AND PPDID=( SELECT MAX(PPDID) FROM PurchaseProductDtls WHERE Itemname=N'" + item.TrimStart().Replace("'", "''") + "')";
                                    var LPrice = objCU.getvalue(str);
                                    if (string.IsNullOrEmpty(LPrice))
                                    {
                                        LPrice = "0";
                                    }
                                    if (Convert.ToString(dataGridViewBillGeneration[Field2Label, e.RowIndex].Value) == "0")
                                    {
                                        dataGridViewBillGeneration[Field2Label, e.RowIndex].Value = LPrice;
                                    }
                                    dataGridViewBillGeneration[Field2Label, e.RowIndex].ReadOnly = true;
                                }
                                else
                                {
                                    // Without LPPrice the cell stays editable. If the product has
                                    // no field 2 value, a lingering "0" is cleared to blank so the
                                    // user can type into it.
                                    if (!string.IsNullOrEmpty(ProdField2Value))
                                    {
                                        if (Convert.ToString(dataGridViewBillGeneration[Field2Label, e.RowIndex].Value) == "0")
                                        {
                                            dataGridViewBillGeneration[Field2Label, e.RowIndex].Value = ProdField2Value;
                                        }
                                    }
                                    else
                                    {
                                        if (Convert.ToString(dataGridViewBillGeneration[Field2Label, e.RowIndex].Value) == "0")
                                        {
                                            dataGridViewBillGeneration[Field2Label, e.RowIndex].Value = "";
                                        }

                                    }
                                    dataGridViewBillGeneration[Field2Label, e.RowIndex].ReadOnly = false;
                                }
                            }
                            int iRow = dataGridViewBillGeneration.CurrentCell.ColumnIndex;
                            dataGridViewBillGeneration["ItemDesc", e.RowIndex].Value = ProductDesc;

                            dataGridViewBillGeneration["Stock", e.RowIndex].Value = stk;
                            dataGridViewBillGeneration["HSNcode", e.RowIndex].Value = hsn;
                            dataGridViewBillGeneration["BoxSize", e.RowIndex].Value = BoxSizeQty;
                            // Height and width default to 1 only when empty, so measurements
                            // already on the row survive choosing another item.
                            if (dataGridViewBillGeneration["SHeight", e.RowIndex].Value == null)
                            {
                                dataGridViewBillGeneration["SHeight", e.RowIndex].Value = 1;
                            }
                            if (dataGridViewBillGeneration["SWidth", e.RowIndex].Value == null)
                            {
                                dataGridViewBillGeneration["SWidth", e.RowIndex].Value = 1;
                            }

                            // Quantity defaults depend on the settings. With unit-quantity
                            // calculation, Qty becomes 1 when it is empty or "0". For the
                            // template-wise type, an empty Qty becomes 0. Otherwise an empty Qty
                            // becomes 1. UnitQty defaults to 0 in every case.
                            if (UnitQtyCalculation == "True")
                            {
                                if (dataGridViewBillGeneration["Qty", e.RowIndex].Value == null || Convert.ToString(dataGridViewBillGeneration["Qty", e.RowIndex].Value) == "0")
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

                            dataGridViewBillGeneration["unit", e.RowIndex].Value = UOM;



                            // Price is filled from the looked-up rate only when the cell is empty,
                            // so a price typed earlier on the row is not replaced. ItemPrice is
                            // still always updated to the new rate.
                            if (dataGridViewBillGeneration["Price", e.RowIndex].Value == null)
                            {
                                dataGridViewBillGeneration["Price", e.RowIndex].Value = rate;
                            }
                            ItemPrice = rate;

                            // CellDisPercent is made non-null here, which lets the ToString call
                            // below run without a null check.
                            if (dataGridViewBillGeneration["CellDisPercent", e.RowIndex].Value == null)
                            {
                                dataGridViewBillGeneration["CellDisPercent", e.RowIndex].Value = 0;
                            }

                            // Any empty or null discount or price limit becomes 0 before it is
                            // copied into the row's MinDis, MaxDis, MinPrice and MaxPrice cells.
                            if (dt.Rows[0]["MinDiscount"].ToString() == string.Empty)
                            {
                                mindis = 0;
                            }
                            else
                            {
                                mindis = Convert.ToDouble(dt.Rows[0]["MinDiscount"].ToString());
                            }

                            if (dt.Rows[0]["MaxDiscount"].ToString() == string.Empty)
                            {
                                maxdis = 0;
                            }
                            else
                            {
                                maxdis = Convert.ToDouble(dt.Rows[0]["MaxDiscount"].ToString());

                            }
                            dataGridViewBillGeneration["MinDis", e.RowIndex].Value = mindis;
                            dataGridViewBillGeneration["MaxDis", e.RowIndex].Value = maxdis;

                            if (dt.Rows[0]["MinPrice"].ToString() == string.Empty)
                            {
                                minprice = 0;
                            }
                            else
                            {
                                minprice = Convert.ToDouble(dt.Rows[0]["MinPrice"].ToString());
                            }

                            if (dt.Rows[0]["MaxPrice"].ToString() == string.Empty)
                            {
                                maxprice = 0;
                            }
                            else
                            {
                                maxprice = Convert.ToDouble(dt.Rows[0]["MaxPrice"].ToString());

                            }
                            dataGridViewBillGeneration["MinPrice", e.RowIndex].Value = minprice;
                            dataGridViewBillGeneration["MaxPrice", e.RowIndex].Value = maxprice;

                            // The discount is recomputed from the row's current Total and percent:
                            // a Total of 1000 at 10 gives 100. A Total that is still null converts
                            // to 0, which gives a discount of 0.
                            if (dataGridViewBillGeneration["CellDisPercent", e.RowIndex].Value.ToString() != string.Empty)
                            {
                                dataGridViewBillGeneration["Discount", e.RowIndex].Value = Math.Round((Convert.ToDouble(dataGridViewBillGeneration["Total", e.RowIndex].Value) * Convert.ToDouble(dataGridViewBillGeneration["CellDisPercent", e.RowIndex].Value)) / 100, 2);
                            }

                            if (dataGridViewBillGeneration["Discount", e.RowIndex].Value == null)
                            {
                                dataGridViewBillGeneration["Discount", e.RowIndex].Value = 0;
                            }

                            dataGridViewBillGeneration["GSTrate", e.RowIndex].Value = gstrate;
                            // Taxableamt is Total minus Discount, for example 1000 - 100 = 900. It
                            // is updated only while the row's price is not zero.
                            if (Convert.ToDouble(dataGridViewBillGeneration["Price", e.RowIndex].Value) != 0 && dataGridViewBillGeneration["Price", e.RowIndex].Value.ToString() != string.Empty)
                            {
                                dataGridViewBillGeneration["Taxableamt", e.RowIndex].Value = Math.Round(Convert.ToDouble(dataGridViewBillGeneration["Total", e.RowIndex].Value) - Convert.ToDouble(dataGridViewBillGeneration["Discount", e.RowIndex].Value), 2);
                            }

                        }
                        else
                        {
                            // No product matched the typed name. Quantities get the same defaults
                            // as in the found case, and the discount, tax rate and limit cells are
                            // zeroed. Price, Total and the other looked-up cells are left as they
                            // are.
                            if (UnitQtyCalculation == "True")
                            {
                                if (dataGridViewBillGeneration["Qty", e.RowIndex].Value == null || Convert.ToString(dataGridViewBillGeneration["Qty", e.RowIndex].Value) == "0")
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
                            // An empty box size defaults to 1 under unit-size calculation and to 0
                            // otherwise.
                            if(CalculationByUnitSize == "True")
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
                            // The location panel is hidden because there is no product to show a
                            // location for.
                            pnlLocation.Visible = false;
                        }

                    }
                }
                else if (cell.OwningColumn.Name == "FinalAmt")
                {
                    // The typed final amount is treated as the tax-inclusive amount for the row,
                    // and the tax, taxable amount, total and unit price are worked back from it.
                    // Nothing happens unless final amounts are editable and the row has an item
                    // name.
                    if (EditableFinalAmount == "True")
                    {
                        double Amt, Taxable, EditableTotalAmt;
                        string itemname = Convert.ToString(dataGridViewBillGeneration["ItemName", e.RowIndex].Value);
                        if (itemname != string.Empty && itemname != "")
                        {
                            Amt = Convert.ToDouble(dataGridViewBillGeneration.CurrentCell.EditedFormattedValue);
                            EditableAmtFlag = "True";
                            // The back-calculation runs only when the row already has an item name
                            // and a price, and its Total, GSTrate, Taxableamt and Discount cells
                            // are all non-null.
                            if (Convert.ToString(dataGridViewBillGeneration["ItemName", e.RowIndex].Value) != string.Empty && Convert.ToString(dataGridViewBillGeneration["Price", e.RowIndex].Value) != string.Empty && dataGridViewBillGeneration["Total", e.RowIndex].Value != null && dataGridViewBillGeneration["GSTrate", e.RowIndex].Value != null && dataGridViewBillGeneration["Taxableamt", e.RowIndex].Value != null && dataGridViewBillGeneration["Discount", e.RowIndex].Value != null)
                            {
                                int iRow = dataGridViewBillGeneration.CurrentCell.ColumnIndex;
                                double Qty = Convert.ToDouble(dataGridViewBillGeneration["Qty", e.RowIndex].Value);

                                // The taxable base is the amount with GST divided out and rounded.
                                // The GST amount is that base times the rate. For example, 1180 at
                                // 18 gives a base of 1000 and a GST amount of 180, so Taxable
                                // becomes 1180 - 180 = 1000.
                                cgstamt = Math.Round((Math.Round((Convert.ToDouble(Amt) / (Convert.ToDouble(dataGridViewBillGeneration["GSTrate", e.RowIndex].Value) + 100)) * 100, 2) * Convert.ToDouble(dataGridViewBillGeneration["GSTrate", e.RowIndex].Value)) / 100, 2);
                                dataGridViewBillGeneration["GSTamt", e.RowIndex].Value = cgstamt;
                                Taxable = Amt - cgstamt;
                                if (Convert.ToString(dataGridViewBillGeneration["CellDisPercent", e.RowIndex].Value) != string.Empty)
                                {
                                    // The discount percent is taken of the total before discount,
                                    // which is the taxable amount worked out here plus the
                                    // discount, for example 900 at 10% gives a discount of 100
                                    // and a total of 1000.
                                    double disPercent = Convert.ToDouble(dataGridViewBillGeneration["CellDisPercent", e.RowIndex].Value);
                                    dataGridViewBillGeneration["Discount", e.RowIndex].Value = Math.Round(Taxable * disPercent / (100 - disPercent), 2);
                                }

                                // Total adds the discount back onto the taxable amount. With no
                                // discount, 1180 at 18 with Qty 4 gives a Total of 1000 and a
                                // Price of 250.
                                EditableTotalAmt = Taxable + Convert.ToDouble(dataGridViewBillGeneration["Discount", e.RowIndex].Value);
                                dataGridViewBillGeneration["Total", e.RowIndex].Value = Math.Round(EditableTotalAmt, 2);
                                // The unit price is the total divided by Qty. With a Qty of 0 the
                                // price is left as it was.
                                if (Qty != 0)
                                {
                                    dataGridViewBillGeneration["Price", e.RowIndex].Value = Math.Round(EditableTotalAmt / Qty, 2);
                                }
                                dataGridViewBillGeneration["Taxableamt", e.RowIndex].Value = Math.Round(Taxable, 2);
                            }
                        }
                    }
                }
                else if (Field1Label != string.Empty && Field2Label != string.Empty && Field3Label != string.Empty && cell.OwningColumn.Name != "SHeight")
                {
                    if (UnitQtyCalculation == "True")
                    {
                        // With unit-quantity calculation, an empty field 1, 2 or 3 cell defaults
                        // to 1 when that column is left.
                        if (cell.OwningColumn.Name == Field1Label && dataGridViewBillGeneration[Field1Label, e.RowIndex].Value == null)
                        {
                            dataGridViewBillGeneration[Field1Label, e.RowIndex].Value = 1;
                        }
                        if (cell.OwningColumn.Name == Field2Label && dataGridViewBillGeneration[Field2Label, e.RowIndex].Value == null)
                        {
                            dataGridViewBillGeneration[Field2Label, e.RowIndex].Value = 1;
                        }
                        if (cell.OwningColumn.Name == Field3Label && dataGridViewBillGeneration[Field3Label, e.RowIndex].Value == null)
                        {
                            dataGridViewBillGeneration[Field3Label, e.RowIndex].Value = 1;
                        }
                    }
                    // With free-quantity calculation, an empty field 1 cell becomes 0. If the rule
                    // above already set it to 1, the cell is no longer empty and keeps the 1.
                    if (FreeQtyCalculation == "True")
                    {
                        if (cell.OwningColumn.Name == Field1Label)
                        {
                            if (dataGridViewBillGeneration[Field1Label, e.RowIndex].Value == null || Convert.ToString(dataGridViewBillGeneration[Field1Label, e.RowIndex].Value) == string.Empty)
                            {
                                dataGridViewBillGeneration[Field1Label, e.RowIndex].Value = 0;
                            }
                        }
                    }
                }
                else if (cell.OwningColumn.Name == "SHeight")
                {
                    // It acts only on a row with no item name. Such a row gets Qty 1 and a Price
                    // from the ItemPrice of the last item lookup, but only when a height was typed
                    // and CalculationUnit converts to a number above 0. A CalculationUnit that
                    // does not convert throws into the catch block.
                    if (dataGridViewBillGeneration["ItemName", e.RowIndex].Value == null)
                    {
                        string sheight = Convert.ToString(dataGridViewBillGeneration.CurrentCell.EditedFormattedValue);
                        if (sheight != string.Empty && sheight != "" && Convert.ToDouble(CalculationUnit)>0)
                        {
                            if (dataGridViewBillGeneration["Qty", e.RowIndex].Value == null)
                            {
                                dataGridViewBillGeneration["Qty", e.RowIndex].Value = 1;
                            }
                            if (dataGridViewBillGeneration["Price", e.RowIndex].Value == (object)"0.0" || dataGridViewBillGeneration["Price", e.RowIndex].Value == null)
                            {
                                dataGridViewBillGeneration["Price", e.RowIndex].Value = ItemPrice;
                            }
                        }
                    }
                   
                }

                // Whichever column was left, an empty GST rate is set to "0", so the summing code
                // that follows does not meet a null rate.
                if (dataGridViewBillGeneration["GSTrate", e.RowIndex].Value == null)
                {
                    dataGridViewBillGeneration["GSTrate", e.RowIndex].Value = "0";
                }
                // Totals are recalculated on every cell leave. The editable-final-amount routine
                // is used only when this call back-calculated a FinalAmt. cal() runs after either
                // summing routine.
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

                // The exception is recorded through SendExcepToDB and its message is shown to the
                // user. The handler then returns without rethrowing.
                DataAccessLayer.DataAccessClass.SendExcepToDB(ex);
                MessageBox.Show(ex.Message);
            }
        }
    }
}
