/*
 * Fills in and recalculates bill lines in the BillEdit grid as the user edits them. When a cell
 * loses focus, the leave handler picks its work by column name: an item-name lookup that sets
 * unit, price, GST rate, stock and extra fields; a GST mode change that derives the pre-tax rate;
 * a typed final amount that is split back into tax, discount, gross and unit price; or defaults
 * for the custom field columns. Form fields such as UOM, rate, gstrate, ItemRateGstCalculation and
 * EditableAmtFlag carry values between these events, and settings are read as strings from
 * DataAccessLayer.DataAccessClass. Each handler finishes by re-summing bill totals with one of two
 * summing methods, chosen by EditableAmtFlag. Any exception is logged through SendExcepToDB and
 * shown in a message box, and is not rethrown.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace MelraRia
{
    public partial class BillEdit : Form
    {
        #region Other Events

        /// <summary>
        /// Doubles each single quote so that a value can sit inside a quoted SQL literal in the
        /// queries below; a null value is returned as null, and concatenating null into a query
        /// string adds nothing.
        /// </summary>
        private static string EscapeSqlLiteral(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Fills in or recalculates the line when focus leaves a cell. Which work is done depends
        /// on the column: product lookup, GST mode, edited final amount, or extra-field defaults.
        /// Bill totals are then re-summed. Any exception is logged and shown, and a failed step
        /// leaves the line partly updated.
        /// </summary>
        private void dataGridViewBillGeneration_CellLeave(object sender, DataGridViewCellEventArgs e)
        {
            // Every path ends in the re-sum at the bottom unless an exception jumps to the catch
            // block, in which case the cells already written stay written.
            try
            {
                // total holds the chosen unit price during an item lookup, and the GST mode branch
                // reuses it for the row's Price. perPcsPrice is only filled in the
                // unit-calculation branches.
                double total = 0, gstAmt, Taxable_amt, perPcsPrice = 0;
                string fetchquery;
                // These two names are compared with UOM to choose between the wholesale and the
                // per-unit price. They start empty and are filled only by the unit master lookup
                // or by one of the fixed-unit modes.
                string ItemUOM = ""; string wholesale_uom = "";
                double unitBoxSize = 0;
                bool unitFromPopup = false;
                // The cell comes from the event's column and row indexes. Its column name selects
                // the branch below, but several branches read the grid's CurrentCell instead.
                DataGridViewCell cell = dataGridViewBillGeneration[e.ColumnIndex, e.RowIndex];

                // The flag is reset on every leave, and only the final-amount branch sets it back
                // to "True". The same flag also steers the summing in CellValueChanged, so the
                // last leave decides how later value changes are summed.
                EditableAmtFlag = "False";
                // Item lookup branch. Its query results become the row's stock, description, HSN
                // code, unit, price, GST rate and extra-field values.
                if (cell.OwningColumn.Name == "ItemName")
                {
                    string[] columnvalue = { "subtotal" };
                    // The subtotal (final amount) column is unlocked only when the
                    // EditableFinalAmount setting is exactly "True". In every other case it is
                    // locked again each time the item cell is left.
                    if (DataAccessLayer.DataAccessClass.EditableFinalAmount == "True")
                    {
                        objdal.GridColumnReadOnlyFalse(dataGridViewBillGeneration, columnvalue);
                    }
                    else
                    {
                        objdal.GridColumnReadOnlyTrue(dataGridViewBillGeneration, columnvalue);
                    }

                    // EditedFormattedValue gives the text still being edited in the current cell,
                    // not yet committed to its Value. An empty text skips the whole lookup, so
                    // nothing in the row changes.
                    string productsearch = dataGridViewBillGeneration.CurrentCell.EditedFormattedValue.ToString();
                    if (!productsearch.Equals(""))
                    {
                        // The shared dt table is cleared and then replaced by the query result.
                        dt.Clear();
                        stockValue = "Stock as Stock";
                        // Looks up only active products (flag 'A') with an exact name match after
                        // leading spaces are trimmed. The N prefix keeps Unicode names intact. The
                        // PricePerUnit column comes from the PriceCalculation expression, and
                        // nullable discount, price and per-piece fields default to 0 through
                        // ISNULL. If several rows match, only the first is used.
                        dt = objdal.GetDataTable("select Itemname ,ItemDesc, HSN as HSNcode, " + PriceCalculation + " as PricePerUnit, " + stockValue + ", UOM as UOM,WholesaleUnit,GST as GSTrate,MinQty,ISNULL(MinDiscount,0)as MinDiscount,ISNULL(MaxDiscount,0)as MaxDiscount,ISNULL(MinPrice,0)as MinPrice,ISNULL(MaxPrice,0) as MaxPrice,Field1Value,Field2Value,Field3Value,Field4Value,Field5Value,Field6Value,BoxSize,ISNULL(PerPcsPrice,0) AS PerPcsPrice,ISNULL( WholesalePrice,0) as WholesalePrice from ProductDtls  where Itemname=N'" + EscapeSqlLiteral(productsearch.TrimStart()) + "' and flag='A'");
                        if (dt.Rows.Count > 0)
                        {
                            productname = dt.Rows[0]["Itemname"].ToString();
                            ProductDesc = dt.Rows[0]["ItemDesc"].ToString();
                            // An empty MinQty value becomes 0. Any other value must parse as a
                            // number or the conversion throws.
                            if (dt.Rows[0]["MinQty"].ToString() == string.Empty)
                            {
                                Minqty = 0;
                            }
                            else
                            {
                                Minqty = Convert.ToDouble(dt.Rows[0]["MinQty"].ToString());
                            }
                            hsn = dt.Rows[0]["HSNcode"].ToString();
                            // Stock is rounded to two decimals before it is shown in the Stock
                            // cell.
                            stk = Math.Round(Convert.ToDouble(dt.Rows[0]["Stock"]), 2);
                            WPrice = Convert.ToDouble(dt.Rows[0]["WholesalePrice"]);

                            // The unit comes from one of three sources when either unit-based
                            // calculation is on, chosen by OnlyDisplayWholesaleUnit: empty asks
                            // the user in a UnitPopup, "WholesaleUnit" fixes the product's
                            // wholesale unit, and "RetailUnit" fixes its retail unit. Any other
                            // value matches no branch and leaves UOM as it was.
                            if (DataAccessLayer.DataAccessClass.CalculationByWholesaleUnit == "True" || DataAccessLayer.DataAccessClass.CalculationByUnitSize == "True")
                            {
                                if (DataAccessLayer.DataAccessClass.OnlyDisplayWholesaleUnit == "" || DataAccessLayer.DataAccessClass.OnlyDisplayWholesaleUnit == string.Empty)
                                {
                                    UnitPopup frm = new UnitPopup(productsearch);
                                    // Only when the dialog does not return OK is the unit master
                                    // searched for a row whose retail or wholesale unit equals the
                                    // shared UnitId. The first row found fills ItemUOM and
                                    // wholesale_uom for the price choice below.
                                    if (frm.ShowDialog() != DialogResult.OK)
                                    {
                                        UOM = DataAccessLayer.DataAccessClass.UnitId;
                                        unitBoxSize = DataAccessLayer.DataAccessClass.UnitSize;
                                        fetchquery = "Select * from Unitmaster where Uom='" + EscapeSqlLiteral(UOM) + "' or WholesaleUnit='" + EscapeSqlLiteral(UOM) + "'";
                                        DataTable ds = new DataTable();
                                        ds = objdal.GetDataTable(fetchquery);
                                        if (ds.Rows.Count > 0)
                                        {
                                            ItemUOM = Convert.ToString(ds.Rows[0]["UOM"]);
                                            wholesale_uom = Convert.ToString(ds.Rows[0]["WholesaleUnit"]);
                                        }
                                    }
                                    // After the dialog is disposed, whatever its result, the unit
                                    // and box size are read again from the shared UnitId and
                                    // UnitSize. They are written to the row and both cells are
                                    // locked, so the user cannot edit them by hand.
                                    frm.Dispose();
                                    UOM = DataAccessLayer.DataAccessClass.UnitId;
                                    unitBoxSize = DataAccessLayer.DataAccessClass.UnitSize;
                                    // This stops the product's own BoxSize from overwriting the
                                    // chosen box size further down.
                                    unitFromPopup = true;
                                    dataGridViewBillGeneration["unit", e.RowIndex].Value = UOM;
                                    dataGridViewBillGeneration["unit", e.RowIndex].ReadOnly = true;
                                    dataGridViewBillGeneration["BoxSize", e.RowIndex].Value = unitBoxSize;
                                    dataGridViewBillGeneration["BoxSize", e.RowIndex].ReadOnly = true;
                                    // The per-piece price from the product row is shown in the row
                                    // and locked. A NULL value reads as 0 because of the ISNULL in
                                    // the query.
                                    perPcsPrice = Convert.ToDouble(dt.Rows[0]["PerPcsPrice"]);
                                    dataGridViewBillGeneration["PerPcsPrice", e.RowIndex].Value = perPcsPrice;
                                    dataGridViewBillGeneration["PerPcsPrice", e.RowIndex].ReadOnly = true;
                                }
                                else if (DataAccessLayer.DataAccessClass.OnlyDisplayWholesaleUnit == "WholesaleUnit")
                                {
                                    // In fixed wholesale mode the box size comes from the product
                                    // row, and the unit cell is left editable.
                                    unitBoxSize = Convert.ToDouble(dt.Rows[0]["BoxSize"]);
                                    UOM = Convert.ToString(dt.Rows[0]["WholesaleUnit"]);
                                    wholesale_uom = UOM; // the fixed unit (wholesale here, retail below) is the name the price choice below matches
                                    dataGridViewBillGeneration["unit", e.RowIndex].ReadOnly = false;
                                    dataGridViewBillGeneration["BoxSize", e.RowIndex].Value = unitBoxSize;
                                    dataGridViewBillGeneration["BoxSize", e.RowIndex].ReadOnly = true;
                                    perPcsPrice = Convert.ToDouble(dt.Rows[0]["PerPcsPrice"]);
                                    dataGridViewBillGeneration["PerPcsPrice", e.RowIndex].Value = perPcsPrice;
                                    dataGridViewBillGeneration["PerPcsPrice", e.RowIndex].ReadOnly = true;
                                }
                                else if (DataAccessLayer.DataAccessClass.OnlyDisplayWholesaleUnit == "RetailUnit")
                                {
                                    unitBoxSize = Convert.ToDouble(dt.Rows[0]["BoxSize"]);
                                    UOM = Convert.ToString(dt.Rows[0]["UOM"]);
                                    // Setting ItemUOM equal to UOM makes the price choice below
                                    // match the retail branch, so PricePerUnit is used.
                                    ItemUOM = UOM;
                                    dataGridViewBillGeneration["unit", e.RowIndex].ReadOnly = false;
                                    dataGridViewBillGeneration["BoxSize", e.RowIndex].Value = unitBoxSize;
                                    dataGridViewBillGeneration["BoxSize", e.RowIndex].ReadOnly = true;
                                    perPcsPrice = Convert.ToDouble(dt.Rows[0]["PerPcsPrice"]);
                                    dataGridViewBillGeneration["PerPcsPrice", e.RowIndex].Value = perPcsPrice;
                                    dataGridViewBillGeneration["PerPcsPrice", e.RowIndex].ReadOnly = true;
                                }
                               
                            }
                            else
                            {
                                // With no unit-based calculation the product's retail unit is used
                                // as is. ItemUOM and wholesale_uom stay empty here, but the price
                                // choice that follows for this case does not read them.
                                UOM = Convert.ToString(dt.Rows[0]["UOM"]);
                                dataGridViewBillGeneration["unit", e.RowIndex].ReadOnly = false;
                            }

                            // In BillWise GST mode the line rate starts at "0", unless companyName
                            // contains the given text, in which case the product's own rate is
                            // kept.
                            if (DataAccessLayer.DataAccessClass.GstCalculation == "BillWise")
                            {
                                if (companyName.Contains("sample.industries"))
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

                            // A rate of zero or less, including the BillWise "0" above, is
                            // replaced by GetActiveProductGstRateForGrid's result when that result
                            // is positive. So a BillWise line can still end up with a non-zero
                            // rate.
                            if (NumericCompatibilityHelper.ToDouble(gstrate) <= 0)
                            {
                                string activeGstRate = GetActiveProductGstRateForGrid(productname);
                                if (NumericCompatibilityHelper.ToDouble(activeGstRate) > 0)
                                {
                                    gstrate = activeGstRate;
                                }
                            }
                            // The rate is normalized, and the result is passed to
                            // EnsureGstRateComboValue before it is written to the GSTrate cell
                            // near the end of this branch.
                            gstrate = NormalizeGstRateForGrid(gstrate);
                            EnsureGstRateComboValue(gstrate);

                            // With customer-wise rates on, a rate found in RateMaster for this
                            // customer and item wins. An empty result falls back to the same
                            // unit-based or per-unit price choice used when the setting is off.
                            if (DataAccessLayer.DataAccessClass.CustWiseProductRate == "True")
                            {
                               str = "SELECT ISNULL(Rate,0) FROM RateMaster r INNER JOIN ProductDtls p on r.Id=p.Id WHERE CustId='" + EscapeSqlLiteral(CustId) + "' and ItemName='" + EscapeSqlLiteral(productname) + "' and p.flag='A'";
                                var returnRatevalue = objCU.getvalue(str);
                                if (!string.IsNullOrEmpty(returnRatevalue))
                                {
                                    total = Math.Round(Convert.ToDouble(returnRatevalue), 2);
                                }
                                else if (DataAccessLayer.DataAccessClass.CalculationByUnitSize == "True" || DataAccessLayer.DataAccessClass.CalculationByWholesaleUnit == "True")
                                {

                                    // The wholesale price applies when the unit equals
                                    // wholesale_uom, the per-unit price when it equals ItemUOM. If
                                    // neither matches, for example when the popup returned OK and
                                    // both names are still empty while UOM is not, total stays 0.
                                    if (UOM == wholesale_uom)
                                    {
                                        total = Math.Round(Convert.ToDouble(dt.Rows[0]["WholesalePrice"]), 2);
                                    }
                                    else if (UOM == ItemUOM)
                                    {
                                        total = Math.Round(Convert.ToDouble(dt.Rows[0]["PricePerUnit"]), 2);
                                    }

                                }
                                else
                                {
                                    total = Math.Round(Convert.ToDouble(dt.Rows[0]["PricePerUnit"]), 2);
                                }
                            }
                            else if (DataAccessLayer.DataAccessClass.CalculationByUnitSize == "True" || DataAccessLayer.DataAccessClass.CalculationByWholesaleUnit == "True")
                            {

                                if (UOM == wholesale_uom)
                                {
                                    total = Math.Round(Convert.ToDouble(dt.Rows[0]["WholesalePrice"]), 2);
                                }
                                else if (UOM == ItemUOM)
                                {
                                    total = Math.Round(Convert.ToDouble(dt.Rows[0]["PricePerUnit"]), 2);
                                }

                            }
                            else
                            {
                                total = Math.Round(Convert.ToDouble(dt.Rows[0]["PricePerUnit"]), 2);
                            }

                            // The GSTCal cell shows the inclusive or exclusive mode stored in
                            // ItemRateGstCalculation. That value is set by the GSTCal branch
                            // further down.
                            if (DataAccessLayer.DataAccessClass.ProductWiseInclusiveandExclusiveGstCalculation == "True")
                            {
                                dataGridViewBillGeneration["GSTCal", e.RowIndex].Value = ItemRateGstCalculation;
                            }

                            // rate is a form field. It fills the Price cell only when that cell is
                            // empty, further down.
                            rate = Math.Round(total, 2);

                            string boxsize = Convert.ToString(dt.Rows[0]["BoxSize"]);

                            dataGridViewBillGeneration["WholesalePrice", e.RowIndex].Value = WPrice;

                            // The six product field values are written to the columns whose names
                            // are held in Field1Label to Field6Label. Empty values leave the cell
                            // as it was.
                            ProdField1Value = Convert.ToString(dt.Rows[0]["Field1Value"]);
                            ProdField2Value = Convert.ToString(dt.Rows[0]["Field2Value"]);
                            ProdField3Value = Convert.ToString(dt.Rows[0]["Field3Value"]);
                            ProdField4Value = Convert.ToString(dt.Rows[0]["Field4Value"]);
                            ProdField5Value = Convert.ToString(dt.Rows[0]["Field5Value"]);
                            ProdField6Value = Convert.ToString(dt.Rows[0]["Field6Value"]);

                            if (!string.IsNullOrEmpty(ProdField1Value))
                            {
                                // With free-quantity calculation on, the first field column holds
                                // a free quantity, so it starts at "0" instead of the product's
                                // stored value.
                                if (DataAccessLayer.DataAccessClass.FreeQtyCalculation == "True")
                                {
                                    dataGridViewBillGeneration[Field1Label, e.RowIndex].Value = "0";
                                }
                                else
                                {
                                    dataGridViewBillGeneration[Field1Label, e.RowIndex].Value = ProdField1Value;
                                }
                            }

                            if (!string.IsNullOrEmpty(ProdField2Value))
                            {
                                dataGridViewBillGeneration[Field2Label, e.RowIndex].Value = ProdField2Value;
                            }
                            if (!string.IsNullOrEmpty(ProdField3Value))
                            {
                                dataGridViewBillGeneration[Field3Label, e.RowIndex].Value = ProdField3Value;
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

                            dataGridViewBillGeneration["Stock", e.RowIndex].Value = stk;
                            dataGridViewBillGeneration["ItemDesc", e.RowIndex].Value = ProductDesc;
                            dataGridViewBillGeneration["HSNcode", e.RowIndex].Value = hsn;

                            // The BoxSize from the product row is written here unless a box size
                            // was already chosen in the unit popup a few lines above.
                            if (!unitFromPopup)
                            {
                                dataGridViewBillGeneration["BoxSize", e.RowIndex].Value = boxsize;
                            }
                            // With unit-quantity calculation on, Qty is forced to 1 on every item
                            // lookup. Otherwise Qty is only defaulted when empty: 0 for "TEMPLATE
                            // WISE" templates and 1 for others.
                            if (DataAccessLayer.DataAccessClass.UnitQtyCalculation == "True")
                            {
                                dataGridViewBillGeneration["Qty", e.RowIndex].Value = 1;

                                if (dataGridViewBillGeneration["UnitQty", e.RowIndex].Value == null)
                                {
                                    dataGridViewBillGeneration["UnitQty", e.RowIndex].Value = 0;
                                }
                            }
                            else
                            {
                                if (DataAccessLayer.DataAccessClass.TempletType == "TEMPLATE WISE")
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
                            // The unit cell is written here on every path, including the popup
                            // path that already wrote it.
                            dataGridViewBillGeneration["unit", e.RowIndex].Value = UOM;

                            // Price is only filled when empty, so a price already in the row
                            // survives leaving the item cell again.
                            if (dataGridViewBillGeneration["Price", e.RowIndex].Value == null)
                            {
                                dataGridViewBillGeneration["Price", e.RowIndex].Value = rate;
                            }
                            if (dataGridViewBillGeneration["CellDisPercent", e.RowIndex].Value == null)
                            {
                                dataGridViewBillGeneration["CellDisPercent", e.RowIndex].Value = 0;
                            }
                            // The second field column is overwritten here, after the product's
                            // Field2Value was written above. With LPPrice on, it shows the price
                            // from the item's highest-PPDID purchase row, or "0" if there is none,
                            // and is locked. Otherwise it is cleared and left editable.
                            if (!string.IsNullOrEmpty(Field2Label))
                            {
                                if (DataAccessLayer.DataAccessClass.LPPrice == "True")
                                {
                                    str = " SELECT PricePerUnit FROM PurchaseProductDtls WHERE Flag='A' AND PPDID=( SELECT MAX(PPDID) FROM PurchaseProductDtls WHERE Itemname=N'" + EscapeSqlLiteral(productsearch.TrimStart()) + "')";
                                    var lastPurchasePrice = objCU.getvalue(str);
                                    if (string.IsNullOrEmpty(lastPurchasePrice))
                                    {
                                        lastPurchasePrice = "0";
                                    }
                                    dataGridViewBillGeneration[Field2Label, e.RowIndex].Value = lastPurchasePrice;
                                    dataGridViewBillGeneration[Field2Label, e.RowIndex].ReadOnly = true;
                                }
                                else
                                {
                                    dataGridViewBillGeneration[Field2Label, e.RowIndex].Value = "";
                                    dataGridViewBillGeneration[Field2Label, e.RowIndex].ReadOnly = false;
                                }
                            }
                            // Discount is the Total cell times the discount percent. Example:
                            // Total 500 and 10 percent give 500 * 10 / 100 = 50. CellDisPercent
                            // was defaulted to 0 just above, so its ToString does not meet a null.
                            if (dataGridViewBillGeneration["CellDisPercent", e.RowIndex].Value.ToString() != string.Empty)
                            {
                                dataGridViewBillGeneration["Discount", e.RowIndex].Value = Math.Round(Convert.ToDouble(dataGridViewBillGeneration["Total", e.RowIndex].Value) * Convert.ToDouble(dataGridViewBillGeneration["CellDisPercent", e.RowIndex].Value) / 100, 2);
                            }
                            if (dataGridViewBillGeneration["Discount", e.RowIndex].Value == null)
                            {
                                dataGridViewBillGeneration["Discount", e.RowIndex].Value = 0;
                            }
                            // The normalized rate is written to the GSTrate cell only now, after
                            // EnsureGstRateComboValue has run.
                            dataGridViewBillGeneration["GSTrate", e.RowIndex].Value = gstrate;
                            double itemTotal = Convert.ToDouble(dataGridViewBillGeneration["Price", e.RowIndex].Value);
                            // Taxable amount is Total minus Discount. It is written only when the
                            // row's Price is non-zero. Example: 500 - 50 = 450.
                            if (itemTotal != 0 && dataGridViewBillGeneration["Price", e.RowIndex].Value.ToString() != string.Empty)
                            {
                                dataGridViewBillGeneration["Taxableamt", e.RowIndex].Value = Math.Round(Convert.ToDouble(dataGridViewBillGeneration["Total", e.RowIndex].Value) - Convert.ToDouble(dataGridViewBillGeneration["Discount", e.RowIndex].Value), 2);
                            }

                        }
                        else
                        {
                            // No active product matched the typed name. The row keeps the typed
                            // text and gets zero quantity, discounts and GST so that the totals
                            // stay numeric.
                            if (dataGridViewBillGeneration["Qty", e.RowIndex].Value == null)
                            {
                                dataGridViewBillGeneration["Qty", e.RowIndex].Value = 0;
                            }
                            dataGridViewBillGeneration["Discount", e.RowIndex].Value = 0;
                            dataGridViewBillGeneration["GSTrate", e.RowIndex].Value = "0";
                            dataGridViewBillGeneration["MinDis", e.RowIndex].Value = 0;
                            dataGridViewBillGeneration["MaxDis", e.RowIndex].Value = 0;
                            dataGridViewBillGeneration["CellDisPercent", e.RowIndex].Value = 0;

                             // With unit-size calculation on, the unit popup is still shown for an
                             // unknown item. Its shared UnitId and UnitSize fill and lock the unit
                             // and box size cells, but no unit master lookup or per-piece price
                             // follows.
                             if (DataAccessLayer.DataAccessClass.CalculationByUnitSize == "True")
                            {

                                if (DataAccessLayer.DataAccessClass.CalculationByWholesaleUnit == "True" || DataAccessLayer.DataAccessClass.CalculationByUnitSize == "True")
                                {
                                    if (productsearch == string.Empty)
                                        return;
                                    UnitPopup frm = new UnitPopup(productsearch);
                                    if (frm.ShowDialog() != DialogResult.OK)
                                    {
                                        UOM = DataAccessLayer.DataAccessClass.UnitId;
                                        unitBoxSize = DataAccessLayer.DataAccessClass.UnitSize;
                                    }
                                    frm.Dispose();
                                    UOM = DataAccessLayer.DataAccessClass.UnitId;
                                    unitBoxSize = DataAccessLayer.DataAccessClass.UnitSize;
                                    dataGridViewBillGeneration["unit", e.RowIndex].Value = UOM;
                                    dataGridViewBillGeneration["unit", e.RowIndex].ReadOnly = true;
                                    dataGridViewBillGeneration["BoxSize", e.RowIndex].Value = unitBoxSize;
                                    dataGridViewBillGeneration["BoxSize", e.RowIndex].ReadOnly = true;
                                }
                            }

                            // An empty box size becomes 1 when unit-size calculation is on and 0
                            // otherwise.
                            if (dataGridViewBillGeneration["BoxSize", e.RowIndex].Value == null)
                            {
                                if (DataAccessLayer.DataAccessClass.CalculationByUnitSize == "True")
                                {
                                    dataGridViewBillGeneration["BoxSize", e.RowIndex].Value = 1;
                                }
                                else
                                {
                                    dataGridViewBillGeneration["BoxSize", e.RowIndex].Value = 0;
                                }
                            }
                        }
                    }
                }
                else if(cell.OwningColumn.Name=="GSTCal")
                {
                    // GST mode branch. The edited mode text is stored in the shared
                    // ItemRateGstCalculation only when product-wise inclusive or exclusive
                    // calculation is on; otherwise the stored mode is used as it stands.
                    string t = Convert.ToString(dataGridViewBillGeneration.CurrentCell.EditedFormattedValue);
                    if (DataAccessLayer.DataAccessClass.ProductWiseInclusiveandExclusiveGstCalculation == "True")
                    {
                        ItemRateGstCalculation = t;
                    }

                    // The row's Price must hold a number; an empty or non-numeric cell throws and
                    // is caught below.
                    total = Convert.ToDouble(dataGridViewBillGeneration["Price", e.RowIndex].Value);

                    // In IncludedGst mode the price is taken as the rate. Otherwise GST is taken
                    // out using the gstrate field from the last item lookup. Example: price 118
                    // and rate 18 give 118 / 118 * 100 = 100.
                    if (ItemRateGstCalculation == "IncludedGst")
                    {
                        rate = Math.Round(total, 2);
                    }
                    else
                    {
                        rate = Math.Round(total / (Convert.ToDouble(gstrate) + 100) * 100, 2);
                    }
                }
                else if (cell.OwningColumn.Name == "subtotal")
                {
                    // Final-amount branch. It only works when editing final amounts is allowed and
                    // the row has an item name. The typed final amount is split back into GST,
                    // taxable amount, discount, gross total and unit price.
                    if (DataAccessLayer.DataAccessClass.EditableFinalAmount == "True")
                    {
                        double finalAmt, grossAmt;
                        string itemName = Convert.ToString(dataGridViewBillGeneration["ItemName", e.RowIndex].Value);
                        if (itemName != string.Empty && itemName != "")
                        {
                            // The edited text must parse as a number. Setting the flag then makes
                            // the re-sum at the end use sumOfGridColumnForEditableFinalAmt.
                            finalAmt = Convert.ToDouble(dataGridViewBillGeneration.CurrentCell.EditedFormattedValue);
                            EditableAmtFlag = "True";
                            // Nothing is recalculated unless Price is non-empty and Total,
                            // GSTrate, Taxableamt and Discount all hold values.
                            if (Convert.ToString(dataGridViewBillGeneration["ItemName", e.RowIndex].Value) != string.Empty
                                && Convert.ToString(dataGridViewBillGeneration["Price", e.RowIndex].Value) != string.Empty
                                && dataGridViewBillGeneration["Total", e.RowIndex].Value != null
                                && dataGridViewBillGeneration["GSTrate", e.RowIndex].Value != null
                                && dataGridViewBillGeneration["Taxableamt", e.RowIndex].Value != null
                                && dataGridViewBillGeneration["Discount", e.RowIndex].Value != null)
                            {
                                double qty = Convert.ToDouble(dataGridViewBillGeneration["Qty", e.RowIndex].Value);
                                double gstPercent = Convert.ToDouble(dataGridViewBillGeneration["GSTrate", e.RowIndex].Value);

                                // GST is taken out of the final amount, and the pre-tax part is
                                // rounded before the tax is computed. Example: final 1180 at 18
                                // percent gives 1180 / 118 * 100 = 1000, and 1000 * 18 / 100 =
                                // 180.
                                gstAmt = Math.Round(Math.Round(finalAmt / (gstPercent + 100) * 100, 2) * gstPercent / 100, 2);
                                dataGridViewBillGeneration["GSTamt", e.RowIndex].Value = gstAmt;

                                // The remainder after tax, 1000 in the example above, becomes the
                                // taxable amount written at the end of this branch.
                                Taxable_amt = finalAmt - gstAmt;
                                if (Convert.ToString(dataGridViewBillGeneration["CellDisPercent", e.RowIndex].Value) != string.Empty)
                                {
                                    // The discount percent is taken of the gross, which is the
                                    // after-tax remainder plus the discount. Example: with
                                    // Taxable_amt 900 and 10 percent, the discount is 100 and the
                                    // gross is 1000.
                                    double disPercent = Convert.ToDouble(dataGridViewBillGeneration["CellDisPercent", e.RowIndex].Value);
                                    dataGridViewBillGeneration["Discount", e.RowIndex].Value = Math.Round(Taxable_amt * disPercent / (100 - disPercent), 2);
                                }

                                // Gross is the taxable amount plus the discount. With no discount
                                // percent, the Discount cell keeps its old value and that value is
                                // added.
                                grossAmt = Taxable_amt + Convert.ToDouble(dataGridViewBillGeneration["Discount", e.RowIndex].Value);
                                dataGridViewBillGeneration["Total", e.RowIndex].Value = Math.Round(grossAmt, 2);
                                // Unit price is the gross divided by Qty. With a Qty of 0 or an
                                // empty Qty the price cell is left as it is.
                                if (qty != 0)
                                {
                                    // Example: gross 1000 and Qty 4 give a unit price of 250.
                                    dataGridViewBillGeneration["Price", e.RowIndex].Value = Math.Round(grossAmt / qty, 2);
                                }
                                dataGridViewBillGeneration["Taxableamt", e.RowIndex].Value = Math.Round(Taxable_amt, 2);
                            }
                        }
                    }
                }
                else if (Field1Label != string.Empty && Field2Label != string.Empty && Field3Label != string.Empty)
                {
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
                // This runs after every branch above. With free-quantity calculation on, leaving
                // the first field column empty puts 0 there.
                if (DataAccessLayer.DataAccessClass.FreeQtyCalculation == "True" && (cell.OwningColumn.Name == Field1Label))
                {
                    if (dataGridViewBillGeneration[Field1Label, e.RowIndex].Value == null || dataGridViewBillGeneration[Field1Label, e.RowIndex].Value == (object)string.Empty)
                    {
                        dataGridViewBillGeneration[Field1Label, e.RowIndex].Value = 0;
                    }
                }
                // The edited-final-amount sum runs only when the final-amount branch ran on this
                // leave; every other leave uses the ordinary sum.
                if (EditableAmtFlag == "True")
                {
                    sumOfGridColumnForEditableFinalAmt();
                }
                else
                {
                    sumOfGridColumn();
                }
            }
            catch (Exception ex)
            {
                // The error is logged and shown, and the handler returns. Nothing is rolled back.
                DataAccessLayer.DataAccessClass.SendExcepToDB(ex);
                MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// Re-sums bill totals after a cell value is committed, using the same choice of summing
        /// method as the leave handler. It returns without summing when the grid has fewer than two
        /// rows.
        /// </summary>
        private void dataGridViewBillGeneration_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            try
            {

                if (dataGridViewBillGeneration.Rows.Count < 2)
                {
                    return;
                }
                // The check reads the Qty, UnitQty and Price columns by name. Indexing a column
                // that does not exist gives null, and calling ToString on it throws into the catch
                // block.
                if (dataGridViewBillGeneration.Columns["Qty"].ToString() == "Qty" || dataGridViewBillGeneration.Columns["UnitQty"].ToString() == "UnitQty"
                    || dataGridViewBillGeneration.Columns["Price"].ToString() == "Price")
                {
                    // EditableAmtFlag is left over from the last cell-leave, so a value change
                    // right after a final-amount edit keeps using the editable-final-amount sum.
                    if (EditableAmtFlag == "True")
                    {
                        sumOfGridColumnForEditableFinalAmt();
                    }
                    else
                    {
                        sumOfGridColumn();
                    }
                }
            }
            catch (Exception ex)
            {
                DataAccessLayer.DataAccessClass.SendExcepToDB(ex);
                MessageBox.Show(ex.Message);
            }
        }
       
        /// <summary>
        /// Printing is delegated to PrintShowBill. Any failure is logged and shown in the same way
        /// as in the grid handlers.
        /// </summary>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            try
            {
                PrintShowBill();
            }
            catch (Exception ex)
            {
                DataAccessLayer.DataAccessClass.SendExcepToDB(ex);
                MessageBox.Show(ex.Message);
            }
        }
        #endregion

    }
}
