/*
 * Fills in and recalculates a row of the bill grid when the cursor leaves one of its cells. The
 * CellLeave handler branches on the column being left. Leaving an item name or description looks
 * the product up in ProductDtls, picks the unit and pack size, works out the GST rate, price,
 * discount limits and custom fields, and writes them into the row. Leaving GSTCal or FinalAmt
 * recomputes prices from values already in the row. The GST helpers resolve a usable product rate
 * and keep the GST combo in step. Results also land in form fields such as UOM, UNITSIZE, gstrate
 * and rate, and every handled leave ends by re-summing the grid and calling cal().
 */
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using DataAccessLayer;
using EnCryptDecrypt;
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing.Printing;
using System.Linq;
using System.Net.NetworkInformation;
using System.Speech.Synthesis;
using System.Windows.Forms;

namespace MelraRia
{
    public partial class Bill : Form
    {
        /// <summary>
        /// Doubles each single quote so the value can sit inside a quoted SQL literal. For example,
        /// Men's becomes Men''s. A null value converts to an empty string.
        /// </summary>
        private static string EscapeSqlText(object value)
        {
            return Convert.ToString(value).Replace("'", "''");
        }

        /// <summary>
        /// Reads the GST rate of an active ('A') product by item name and returns it in the form
        /// the GSTrate grid column uses. It returns "0" when the name is blank, under bill-wise GST
        /// (where a line's rate is 0 on purpose) or when the lookup throws, so callers can treat
        /// "0" as "no usable rate".
        /// </summary>
        private string GetActiveProductGstRateForGrid(string itemName)
        {
            // Any failure in the lookup is logged and turned into "0", so this method does not
            // throw to its callers.
            try
            {
                if (string.IsNullOrWhiteSpace(itemName) || DataAccessClass.GstCalculation == "BillWise")
                {
                    return "0";
                }

                // The trimmed name and the GST column expression both come from
                // NumericCompatibilityHelper, so the query text does not build them itself.
                string safeItemName = NumericCompatibilityHelper.SqlText(itemName.Trim());
                string gstRateSql = NumericCompatibilityHelper.SqlNumber("GST");
                // When several active rows share the name, the ORDER BY puts positive rates first
                // and then the highest Id. With Id 5 at GST 0 and Id 3 at GST 12, the result is
                // 12.
                string gstRate = objCU.getvalue(
                    "SELECT TOP 1 " + gstRateSql + " FROM ProductDtls " +
                    "WHERE Itemname=N'" + safeItemName + "' AND Flag='A' " +
                    "ORDER BY CASE WHEN " + gstRateSql + ">0 THEN 0 ELSE 1 END, Id DESC");

                // The raw text returned by getvalue is passed through NormalizeGstRateForGrid so
                // it matches the form the GSTrate column and combo hold.
                return NormalizeGstRateForGrid(gstRate);
            }
            catch (Exception ex)
            {
                // The log entry records the table, the column and the item name that failed; the
                // empty string fills the remaining argument.
                NumericCompatibilityHelper.LogCompatibilityIssue("ProductDtls", "GST", itemName, String.Empty, ex);
                return "0";
            }
        }

        /// <summary>
        /// Makes sure a grid row has a positive GST rate when its product has one. A rate already
        /// in the row is kept and only registered with the combo. Otherwise the product's rate is
        /// looked up and written into the row.
        /// </summary>
        private void RestoreProductGstRateIfNeeded(int rowIndex)
        {
            try
            {
                // An index outside the grid's rows ends the method quietly, so a stale or negative
                // index cannot reach the cell indexers.
                if (rowIndex < 0 || rowIndex >= dataGridViewBillGeneration.Rows.Count)
                {
                    return;
                }

                string itemName = Convert.ToString(dataGridViewBillGeneration["ItemName", rowIndex].Value);
                double gridGstRate = NumericCompatibilityHelper.ToDouble(dataGridViewBillGeneration["GSTrate", rowIndex].Value);

                // A positive rate already in the row wins over the product master and is never
                // overwritten here.
                if (gridGstRate > 0)
                {
                    EnsureGstRateComboValue(NormalizeGstRateForGrid(gridGstRate));
                    return;
                }

                string productGstRate = GetActiveProductGstRateForGrid(itemName);
                // A zero or unparsable product rate, including the "0" returned under bill-wise
                // GST, leaves the row unchanged.
                if (NumericCompatibilityHelper.ToDouble(productGstRate) <= 0)
                {
                    return;
                }

                // The combo is given the value before the cell is set, so the cell's new value
                // already exists among the combo's choices.
                EnsureGstRateComboValue(productGstRate);
                dataGridViewBillGeneration["GSTrate", rowIndex].Value = productGstRate;
            }
            catch (Exception ex)
            {
                // The row index stands in the item slot of the log entry, because no item name is
                // guaranteed at this point.
                NumericCompatibilityHelper.LogCompatibilityIssue("ProductDtls", "GST", Convert.ToString(rowIndex), String.Empty, ex);
            }
        }

        /// <summary>
        /// Runs when the cursor leaves a bill grid cell and branches on that cell's column. An item
        /// name or description triggers a product lookup and fills the row; GSTCal and FinalAmt
        /// recompute from the row; the first three custom field columns get a default. Any
        /// exception is logged and shown in a message box.
        /// </summary>
        private void dataGridViewBillGeneration_CellLeave(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                double rate1wp = 0;
                double rate1 = 0, GSTamt;
                string locId = "";
                string sqldt = "";
                string UomIdForddl = "";
                string UomNameForddl = "";
                // The flag is reset on every leave. Only the FinalAmt branch sets it again, and it
                // decides which summing routine runs at the end.
                EditableAmtFlag = "False";

                // The cell comes from the event's own row and column, which are the cell being
                // left rather than the cell receiving focus.
                DataGridViewCell DGVcell = dataGridViewBillGeneration[e.ColumnIndex, e.RowIndex];

                if ((DGVcell.OwningColumn.Name == "ItemName") || (DGVcell.OwningColumn.Name == "ItemDesc"))
                {
                    // CellLeave fires before the edit is committed, so the typed text is read from
                    // EditedFormattedValue rather than from Value.
                    string foundCell = dataGridViewBillGeneration.CurrentCell.EditedFormattedValue.ToString();
                    if (!(foundCell.Equals("")))
                    {

                        // Only the FinalAmt column is switched between editable and read-only,
                        // following the EditableFinalAmount setting.
                        string[] fcn = { "FinalAmt" };

                        if (DataAccessClass.EditableFinalAmount == "True")
                        {
                            objdal.GridColumnReadOnlyFalse(dataGridViewBillGeneration, fcn);
                        }
                        else
                        {
                            objdal.GridColumnReadOnlyTrue(dataGridViewBillGeneration, fcn);
                        }

                        if (DataAccessClass.CalculationBySalePrice == "True")
                        {
                            // The chosen column name is pasted into the select list and aliased as
                            // PricePerUnit, so later code reads one name whichever price setting
                            // is active.
                            PriceCalculation = " SalePrice ";
                        }
                        else
                        {
                            PriceCalculation = " PricePerUnit ";
                        }
                        if(DataAccessClass.CalculationByUnitSize == "True")
                        {
                            // In unit-size mode, stock becomes a text value such as 10-R/2-W, with
                            // retail stock before the slash and wholesale stock after it. Stock is
                            // therefore read as a string, not as a number.
                            stockValue = " CONVERT(VARCHAR, stock)+'-R' +'/'+ CONVERT(VARCHAR, WholesaleStock)+'-W' as Stock";
                        }
                        else
                        {
                            stockValue = "Stock as Stock";
                        }
                       
                        // The shared table is cleared before it is replaced by the new query
                        // result.
                        dt.Clear();

                        // With part-number search on, leaving the description column matches on
                        // ItemDesc. In every other case the typed text is matched against
                        // Itemname. Only active (flag 'A') products are found.
                        if (DataAccessClass.PartNoSearchCriteria == "True")
                        {                          
                            if (DGVcell.OwningColumn.Name == "ItemDesc")
                            {
                                // ItemDescr is spliced straight after Itemname with no comma of
                                // its own, so it must be empty or start with a comma for the SQL
                                // to stay valid.
                                sqldt = "select Itemname " + ItemDescr + " , HSN as HSNcode, " + PriceCalculation + " as PricePerUnit," + stockValue + " , UOM as UOM,WholesaleUnit,GST as GSTrate,MinQty,ISNULL(MinDiscount,0)as MinDiscount,ISNULL(MaxDiscount,0)as MaxDiscount,ISNULL(MinPrice,0)as MinPrice,ISNULL(MaxPrice,0) as MaxPrice,RmId,Field1Value,Field2Value,Field3Value,Field4Value,Field5Value,Field6Value,BoxSize,ISNULL(PerPcsPrice,0) AS PerPcsPrice,ISNULL( WholesalePrice,0) as WholesalePrice from ProductDtls where ItemDesc=N'" + EscapeSqlText(foundCell.TrimStart()) + "' and flag='A'";                            
                            }
                            else
                            {
                                sqldt = "select Itemname " + ItemDescr + " , HSN as HSNcode, " + PriceCalculation + " as PricePerUnit," + stockValue + " , UOM as UOM,WholesaleUnit,GST as GSTrate,MinQty,ISNULL(MinDiscount,0)as MinDiscount,ISNULL(MaxDiscount,0)as MaxDiscount,ISNULL(MinPrice,0)as MinPrice,ISNULL(MaxPrice,0) as MaxPrice,RmId,Field1Value,Field2Value,Field3Value,Field4Value,Field5Value,Field6Value,BoxSize,ISNULL(PerPcsPrice,0) AS PerPcsPrice,ISNULL( WholesalePrice,0) as WholesalePrice from ProductDtls where Itemname=N'" + EscapeSqlText(foundCell.TrimStart()) + "' and flag='A'";
                            }
                     
                        }
                        else
                        {
                        
                            sqldt = "select Itemname " + ItemDescr + " , HSN as HSNcode, " + PriceCalculation + " as PricePerUnit," + stockValue + " , UOM as UOM,WholesaleUnit,GST as GSTrate,MinQty,ISNULL(MinDiscount,0)as MinDiscount,ISNULL(MaxDiscount,0)as MaxDiscount,ISNULL(MinPrice,0)as MinPrice,ISNULL(MaxPrice,0) as MaxPrice,RmId,Field1Value,Field2Value,Field3Value,Field4Value,Field5Value,Field6Value,BoxSize,ISNULL(PerPcsPrice,0) AS PerPcsPrice,ISNULL( WholesalePrice,0) as WholesalePrice from ProductDtls where Itemname=N'" + EscapeSqlText(foundCell.TrimStart()) + "' and flag='A'";
                        
                        }

                        dt = objdal.GetDataTable(sqldt);

                        // Only the first matching row is used. A name that matches nothing falls
                        // through to the reset branch further down.
                        if (dt.Rows.Count > 0)
                        {
                           locId = Convert.ToString(dt.Rows[0]["RmId"]);
                          
                            // The location panel is shown only for a real location id. Empty, a
                            // single space and "0" all count as no location.
                            if (locId != string.Empty && locId != " " && locId != "0")
                            {
                                pnlLocation.Visible = true;
                                objdal.DisplayItemLocation(locId, lblItemLocation);

                            }


                            // The product's stored name is kept so it can replace whatever was
                            // typed. This matters when the search matched on the description.
                            productname = dt.Rows[0]["Itemname"].ToString();

                            if (ItemDescr != string.Empty)
                            {
                                // The ItemDesc column is read only when ItemDescr is non-empty,
                                // because only then can the select list contain it.
                                ProductDesc = dt.Rows[0]["ItemDesc"].ToString();
                            }
                            else
                            {
                                ProductDesc = "";
                            }

                            // An empty MinQty in the product record counts as 0.
                            if (dt.Rows[0]["MinQty"].ToString() == string.Empty)
                                Minqty = 0;
                            else
                                Minqty = Convert.ToDouble(dt.Rows[0]["MinQty"].ToString());

                            hsn = dt.Rows[0]["HSNcode"].ToString();

                            stk = Convert.ToString(dt.Rows[0]["Stock"]);

                            // ISNULL in the query makes a missing wholesale price arrive as 0
                            // instead of DBNull.
                            WPrice = Convert.ToDouble(dt.Rows[0]["WholesalePrice"]);


                            if (DataAccessClass.CalculationByWholesaleUnit == "True" || DataAccessClass.CalculationByUnitSize == "True")
                            {
                                // When no fixed unit is configured, the user picks the unit in a
                                // dialog each time an item is chosen.
                                if (DataAccessClass.OnlyDisplayWholesaleUnit == "" || DataAccessClass.OnlyDisplayWholesaleUnit == string.Empty)
                                {
                                    UnitPopup unitPopup = new UnitPopup(foundCell);

                                    // The Unitmaster lookup runs only when the dialog returns
                                    // something other than OK. It fills the retail and wholesale
                                    // unit names that the price choice below compares UOM against.
                                    if (unitPopup.ShowDialog() != DialogResult.OK)
                                    {
                                        UOM = DataAccessClass.UnitId;
                                        UNITSIZE = DataAccessClass.UnitSize;

                                        sqldt = "Select * from Unitmaster where Uom='" + EscapeSqlText(UOM) + "' or WholesaleUnit='" + EscapeSqlText(UOM) + "'";
                                        DataTable dtunit = new DataTable();
                                        dtunit = objdal.GetDataTable(sqldt);

                                        if (dtunit.Rows.Count > 0)
                                        {
                                            UomIdForddl = Convert.ToString(dtunit.Rows[0]["UOM"]);
                                            UomNameForddl = Convert.ToString(dtunit.Rows[0]["WholesaleUnit"]);

                                        }

                                    }
                                    unitPopup.Dispose();

                                    // The unit and size are read back from DataAccessClass after
                                    // the dialog, whatever its result. The row's unit, BoxSize and
                                    // per-piece price are then locked.
                                    UOM = DataAccessClass.UnitId;
                                    UNITSIZE = DataAccessClass.UnitSize;

                                    dataGridViewBillGeneration["unit", e.RowIndex].Value = UOM;
                                    dataGridViewBillGeneration["unit", e.RowIndex].ReadOnly = true;
                                    dataGridViewBillGeneration["BoxSize", e.RowIndex].Value = UNITSIZE;
                                    dataGridViewBillGeneration["BoxSize", e.RowIndex].ReadOnly = true;
                                    rate1wp = Convert.ToDouble(dt.Rows[0]["PerPcsPrice"]);
                                    dataGridViewBillGeneration["PerPcsPrice", e.RowIndex].Value = rate1wp;
                                    dataGridViewBillGeneration["PerPcsPrice", e.RowIndex].ReadOnly = true;

                                }
                                else if (DataAccessClass.OnlyDisplayWholesaleUnit == "WholesaleUnit")
                                {

                                    // A fixed wholesale unit takes its pack size from the
                                    // product's BoxSize. The unit cell stays editable, but BoxSize
                                    // and per-piece price are locked. The fixed unit (wholesale
                                    // here, retail below) is the unit name the price choice
                                    // further down matches.
                                    UNITSIZE = Convert.ToDouble(dt.Rows[0]["BoxSize"]);
                                    // Setting UomNameForddl to the wholesale unit makes the price
                                    // choice below pick WholesalePrice.
                                    UOM = Convert.ToString(dt.Rows[0]["WholesaleUnit"]);
                                    UomNameForddl = UOM;
                                    dataGridViewBillGeneration["unit", e.RowIndex].ReadOnly = false;
                                    dataGridViewBillGeneration["BoxSize", e.RowIndex].Value = UNITSIZE;
                                    dataGridViewBillGeneration["BoxSize", e.RowIndex].ReadOnly = true;
                                    rate1wp = Convert.ToDouble(dt.Rows[0]["PerPcsPrice"]);
                                    dataGridViewBillGeneration["PerPcsPrice", e.RowIndex].Value = rate1wp;
                                    dataGridViewBillGeneration["PerPcsPrice", e.RowIndex].ReadOnly = true;

                                }
                                else if (DataAccessClass.OnlyDisplayWholesaleUnit == "RetailUnit")
                                {

                                    // Same as the wholesale branch, but the retail UOM is fixed.
                                    // UomIdForddl is set, so the price choice below picks
                                    // PricePerUnit.
                                    UNITSIZE = Convert.ToDouble(dt.Rows[0]["BoxSize"]);
                                    UOM = Convert.ToString(dt.Rows[0]["UOM"]);
                                    UomIdForddl = UOM;
                                    dataGridViewBillGeneration["unit", e.RowIndex].ReadOnly = false;
                                    dataGridViewBillGeneration["BoxSize", e.RowIndex].Value = UNITSIZE;
                                    dataGridViewBillGeneration["BoxSize", e.RowIndex].ReadOnly = true;
                                    rate1wp = Convert.ToDouble(dt.Rows[0]["PerPcsPrice"]);
                                    dataGridViewBillGeneration["PerPcsPrice", e.RowIndex].Value = rate1wp;
                                    dataGridViewBillGeneration["PerPcsPrice", e.RowIndex].ReadOnly = true;

                                }


                            }
                            else
                            {
                                // Without unit modes the product's own UOM is used and stays
                                // editable. UNITSIZE is not set on this path, so the BoxSize write
                                // below uses whatever value it already holds.
                                UOM = Convert.ToString(dt.Rows[0]["UOM"]);
                                dataGridViewBillGeneration["unit", e.RowIndex].ReadOnly = false;
                            }




                            // With bill-wise GST the line rate is 0, so tax is applied to the
                            // whole bill. The product rate is kept only when the company name
                            // holds one specific value.
                            if (DataAccessClass.GstCalculation == "BillWise")
                            {
                                if (companyName.Contains("a.b.traders"))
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
                                // Outside bill-wise mode the product row's own GST column is the
                                // starting rate.
                                gstrate = dt.Rows[0]["GSTrate"].ToString();
                            }

                            // A zero rate is then refilled from any other active row with the same
                            // name and a positive rate; under bill-wise GST the lookup gives none.
                            if (NumericCompatibilityHelper.ToDouble(gstrate) <= 0)
                            {
                                string productGstRate = GetActiveProductGstRateForGrid(productname);
                                if (NumericCompatibilityHelper.ToDouble(productGstRate) > 0)
                                {
                                    gstrate = productGstRate;
                                }
                            }

                            // The final rate is normalized and added to the combo before being
                            // written to the GSTrate cell, so the cell shows a value the combo
                            // lists.
                            gstrate = NormalizeGstRateForGrid(gstrate);
                            EnsureGstRateComboValue(gstrate);

                            // With customer-wise rates on, a rate from RateMaster for this
                            // customer and product is used whenever the query returns a non-empty
                            // value. Otherwise the price falls back to the normal unit-based
                            // choice.
                            if (DataAccessClass.CustWiseProductRate == "True")
                            {
                                str = "SELECT ISNULL(Rate,0) FROM RateMaster r INNER JOIN ProductDtls p on r.Id=p.Id WHERE CustId='" + EscapeSqlText(CustId) + "' and ItemName='" + EscapeSqlText(productname) + "' and r.flag='A'";

                                string CustWiseItemRate = objCU.getvalue(str);

                                if (!string.IsNullOrEmpty(CustWiseItemRate))
                                {
                                    rate1 = Math.Round(Convert.ToDouble(CustWiseItemRate), 2);
                                }
                                else
                                {
                                    if (DataAccessClass.CalculationByUnitSize == "True" || DataAccessClass.CalculationByWholesaleUnit == "True")
                                    {
                                        // In unit modes the price follows the unit: the wholesale
                                        // unit name takes WholesalePrice and the retail UOM takes
                                        // PricePerUnit. If UOM matches neither, rate1 keeps its
                                        // starting value of 0.
                                        if (UOM == UomNameForddl)
                                        {
                                            rate1 = Math.Round(Convert.ToDouble(dt.Rows[0]["WholesalePrice"]), 2);
                                        }
                                        else if (UOM == UomIdForddl)
                                        {
                                            rate1 = Math.Round(Convert.ToDouble(dt.Rows[0]["PricePerUnit"]), 2);
                                        }
                                    }
                                    else
                                    {
                                        rate1 = Math.Round(Convert.ToDouble(dt.Rows[0]["PricePerUnit"]), 2);
                                    }
                                }
                            }
                            else
                            {
                                if (DataAccessClass.CalculationByUnitSize == "True" || DataAccessClass.CalculationByWholesaleUnit == "True")
                                {
                                    if (UOM == UomNameForddl)
                                    {
                                        rate1 = Math.Round(Convert.ToDouble(dt.Rows[0]["WholesalePrice"]), 2);
                                    }
                                    else if (UOM == UomIdForddl)
                                    {
                                        rate1 = Math.Round(Convert.ToDouble(dt.Rows[0]["PricePerUnit"]), 2);
                                    }
                                }
                                else
                                {
                                    rate1 = Math.Round(Convert.ToDouble(dt.Rows[0]["PricePerUnit"]), 2);
                                }
                            }

                            // In product-wise inclusive/exclusive mode the row's GSTCal cell takes
                            // the current global choice.
                            if (DataAccessClass.ProductWiseInclusiveandExclusiveGstCalculation == "True")
                            {
                                dataGridViewBillGeneration["GSTCal", e.RowIndex].Value = DataAccessClass.ItemPriceGstCalculation; 
                              
                            }

                            // The form-level rate is what gets written to the Price cell below.
                            rate = Math.Round(rate1, 2);

                            // Convert.ToString turns DBNull into an empty string, so the emptiness
                            // checks below also skip missing custom values.
                            ProdField1Value = Convert.ToString(dt.Rows[0]["Field1Value"]);
                            ProdField2Value = Convert.ToString(dt.Rows[0]["Field2Value"]);
                            ProdField3Value = Convert.ToString(dt.Rows[0]["Field3Value"]);
                            ProdField4Value = Convert.ToString(dt.Rows[0]["Field4Value"]);
                            ProdField5Value = Convert.ToString(dt.Rows[0]["Field5Value"]);
                            ProdField6Value = Convert.ToString(dt.Rows[0]["Field6Value"]);

                            // Each FieldNLabel holds a grid column name. A custom value is copied
                            // into its column only when the product has one.
                            if (!string.IsNullOrEmpty(ProdField1Value))
                            {
                                dataGridViewBillGeneration[Field1Label, e.RowIndex].Value = ProdField1Value;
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
                            // When a second custom column exists, it can instead show the last
                            // purchase price. With LPPrice on, it shows the PricePerUnit of the
                            // highest PPDID for the typed name and is locked. An empty result,
                            // including one whose newest row is not active, shows "0".
                            if (!string.IsNullOrEmpty(Field2Label))
                            {
                                if (DataAccessClass.LPPrice == "True")
                                {
                                    str = " SELECT PricePerUnit FROM PurchaseProductDtls WHERE Flag='A' AND PPDID=( SELECT MAX(PPDID) FROM PurchaseProductDtls WHERE Itemname=N'" + EscapeSqlText(foundCell.TrimStart()) + "')";
                                    string LPValue = objCU.getvalue(str);

                                    if (string.IsNullOrEmpty(LPValue)) { LPValue = "0"; }
                                    dataGridViewBillGeneration[Field2Label, e.RowIndex].Value = LPValue;
                                    dataGridViewBillGeneration[Field2Label, e.RowIndex].ReadOnly = true;
                                }
                                else
                                {
                                    // Without LPPrice, the column shows the product's own value or
                                    // is cleared, and stays editable.
                                    if (!string.IsNullOrEmpty(ProdField2Value))
                                    {
                                        dataGridViewBillGeneration[Field2Label, e.RowIndex].Value = ProdField2Value;
                                    }
                                    else
                                    {
                                        dataGridViewBillGeneration[Field2Label, e.RowIndex].Value = "";
                                    }
                                    dataGridViewBillGeneration[Field2Label, e.RowIndex].ReadOnly = false;
                                }
                            }


                            int index = dataGridViewBillGeneration.CurrentCell.ColumnIndex;
                            // The typed text is replaced by the stored name and description, and
                            // stock, HSN and box size are filled from the lookup.
                            dataGridViewBillGeneration["ItemName", e.RowIndex].Value = productname;
                            dataGridViewBillGeneration["ItemDesc", e.RowIndex].Value = ProductDesc;
                            dataGridViewBillGeneration["Stock", e.RowIndex].Value = stk;
                            dataGridViewBillGeneration["HSNcode", e.RowIndex].Value = hsn;
                            dataGridViewBillGeneration["BoxSize", e.RowIndex].Value = UNITSIZE;

                            // In unit-quantity mode a missing or zero quantity becomes 1.
                            // Otherwise a missing quantity becomes 0 under TEMPLATE WISE and 1 in
                            // other templates. Quantities the user already entered are kept.
                            if (DataAccessClass.UnitQtyCalculation == "True")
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
                                if (DataAccessClass.TempletType == "TEMPLATE WISE")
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


                           


                            // The unit and rounded price are written after the quantities, so the
                            // row has all the inputs the totals need.
                            dataGridViewBillGeneration["unit", e.RowIndex].Value = UOM;
                            dataGridViewBillGeneration["Price", e.RowIndex].Value = rate;

                            if (dataGridViewBillGeneration["Price", e.RowIndex].Value == null)
                            {
                                dataGridViewBillGeneration["Price", e.RowIndex].Value = 0;
                            }

                            // Empty discount and price limits in the product record count as 0.
                            if (dt.Rows[0]["MinDiscount"].ToString() == string.Empty)
                                mindis = 0;
                            else
                                mindis = Convert.ToDouble(dt.Rows[0]["MinDiscount"].ToString());

                            if (dt.Rows[0]["MaxDiscount"].ToString() == string.Empty)
                                maxdis = 0;
                            else
                                maxdis = Convert.ToDouble(dt.Rows[0]["MaxDiscount"].ToString());

                            dataGridViewBillGeneration["MinDis", e.RowIndex].Value = mindis;
                            dataGridViewBillGeneration["MaxDis", e.RowIndex].Value = maxdis;
                            // The row's discount percent starts at the product's maximum discount.
                            dataGridViewBillGeneration["CellDisPercent", e.RowIndex].Value = maxdis;

                            if (dataGridViewBillGeneration["CellDisPercent", e.RowIndex].Value == null)
                            {
                                dataGridViewBillGeneration["CellDisPercent", e.RowIndex].Value = 0;
                            }

                            if (dt.Rows[0]["MinPrice"].ToString() == string.Empty)
                                minprice = 0;
                            else
                                minprice = Convert.ToDouble(dt.Rows[0]["MinPrice"].ToString());

                            if (dt.Rows[0]["MaxPrice"].ToString() == string.Empty)
                                maxprice = 0;
                            else
                                maxprice = Convert.ToDouble(dt.Rows[0]["MaxPrice"].ToString());

                            dataGridViewBillGeneration["MinPrice", e.RowIndex].Value = minprice;
                            dataGridViewBillGeneration["MaxPrice", e.RowIndex].Value = maxprice;
                            dataGridViewBillGeneration["WholesalePrice", e.RowIndex].Value = WPrice;


                            // The discount amount is that percent of the row's Total. For example,
                            // a Total of 200 at 5% gives 10.00. The result is then replaced by
                            // whatever DisSlabInPurchase returns for it.
                            if (dataGridViewBillGeneration["CellDisPercent", e.RowIndex].Value.ToString() != string.Empty)
                            {
                                dataGridViewBillGeneration["Discount", e.RowIndex].Value = Math.Round(Convert.ToDouble(dataGridViewBillGeneration["Total", e.RowIndex].Value) * Convert.ToDouble(dataGridViewBillGeneration["CellDisPercent", e.RowIndex].Value) / 100, 2);
                            }

                            if (dataGridViewBillGeneration["Discount", e.RowIndex].Value == null)
                            {
                                dataGridViewBillGeneration["Discount", e.RowIndex].Value = 0;
                            }
                            else
                            {
                                string dis = dataGridViewBillGeneration["Discount", e.RowIndex].Value.ToString();
                                dataGridViewBillGeneration["Discount", e.RowIndex].Value = objdal.DisSlabInPurchase(dis);
                            }

                            if (DataAccessClass.ProductWiseInclusiveandExclusiveGstCalculation == "True")
                            {
                                dataGridViewBillGeneration["GSTCal", e.RowIndex].Value = DataAccessClass.ItemPriceGstCalculation;                              
                            }

                            // The GST rate resolved earlier, possibly refilled from another
                            // product row, is what the row finally gets.
                            dataGridViewBillGeneration["GSTrate", e.RowIndex].Value = gstrate;



                            // A Taxableamt is only set when the price is non-zero. It is Total
                            // minus Discount, for example 200 − 10 = 190.00.
                            if (Convert.ToDouble(dataGridViewBillGeneration["Price", e.RowIndex].Value) != 0 && dataGridViewBillGeneration["Price", e.RowIndex].Value.ToString() != string.Empty)
                            {
                                dataGridViewBillGeneration["Taxableamt", e.RowIndex].Value = Math.Round(Convert.ToDouble(dataGridViewBillGeneration["Total", e.RowIndex].Value) - Convert.ToDouble(dataGridViewBillGeneration["Discount", e.RowIndex].Value), 2);
                            }
                            

                        }

                        else
                        {
                              
                            // No active product matched the typed text. Defaults are set so the
                            // totals still add up: the quantity is set as below, GST and discount
                            // limits are set to 0, and BoxSize, GSTCal and WholesalePrice are
                            // filled if missing. The typed name itself is left as it is.
                            if (DataAccessClass.UnitQtyCalculation == "True")
                            {
                                // In unit-quantity mode the quantity is forced to 1 here, even if
                                // one was already entered.
                                dataGridViewBillGeneration["Qty", e.RowIndex].Value = 1;

                                if (dataGridViewBillGeneration["UnitQty", e.RowIndex].Value == null)
                                {
                                    dataGridViewBillGeneration["UnitQty", e.RowIndex].Value = 0;
                                }

                            }
                            else
                            {
                                if (DataAccessClass.TempletType == "TEMPLATE WISE")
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
                            if (dataGridViewBillGeneration["Discount", e.RowIndex].Value == null)
                            {
                                dataGridViewBillGeneration["Discount", e.RowIndex].Value = 0;
                            }
                            else
                            {
                                string dis = dataGridViewBillGeneration["Discount", e.RowIndex].Value.ToString();
                                dataGridViewBillGeneration["Discount", e.RowIndex].Value = objdal.DisSlabInPurchase(dis);
                            }
                            dataGridViewBillGeneration["GSTrate", e.RowIndex].Value = "0";

                            dataGridViewBillGeneration["MinDis", e.RowIndex].Value = 0;
                            dataGridViewBillGeneration["MaxDis", e.RowIndex].Value = 0;
                            dataGridViewBillGeneration["CellDisPercent", e.RowIndex].Value = 0;
                            // A missing BoxSize becomes 1 in unit-size mode, presumably so the
                            // size multiplies through unchanged, and 0 otherwise.
                            if (DataAccessClass.CalculationByUnitSize == "True")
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

                            if (dataGridViewBillGeneration["GSTCal", e.RowIndex].Value == null)
                            {
                                dataGridViewBillGeneration["GSTCal", e.RowIndex].Value = "IncludedGst";
                            }

                            if (dataGridViewBillGeneration["WholesalePrice", e.RowIndex].Value == null)
                            {
                                dataGridViewBillGeneration["WholesalePrice", e.RowIndex].Value = 0;
                            }


                            // The location panel is hidden because no product, and so no location,
                            // was found.
                            pnlLocation.Visible = false;

                        }

                    }

                    else if (DataAccessClass.CalculationByWholesaleUnit == "True" || DataAccessClass.CalculationByUnitSize == "True")
                    {
                        // Leaving an empty item cell ends the handler here, before the grid is
                        // re-summed.
                        if (string.IsNullOrEmpty(foundCell)) { return; }

                        UnitPopup unitPopup = new UnitPopup(foundCell);

                        if (unitPopup.ShowDialog() != DialogResult.OK)
                        {
                            UOM = DataAccessClass.UnitId;
                            UNITSIZE = DataAccessClass.UnitSize;
                        }
                        unitPopup.Dispose();

                        UOM = DataAccessClass.UnitId;
                        dataGridViewBillGeneration["unit", e.RowIndex].Value = UOM;
                        dataGridViewBillGeneration["unit", e.RowIndex].ReadOnly = true;
                        dataGridViewBillGeneration["BoxSize", e.RowIndex].Value = UNITSIZE;
                        dataGridViewBillGeneration["BoxSize", e.RowIndex].ReadOnly = true;
                    }

                }
                else if (DGVcell.OwningColumn.Name == "GSTCal")
                {
                    // When product-wise inclusive/exclusive GST is on, the chosen GSTCal value
                    // becomes the global setting that later item lookups copy into their rows.
                    string gstcval = Convert.ToString(dataGridViewBillGeneration.CurrentCell.EditedFormattedValue);

                    if (DataAccessClass.ProductWiseInclusiveandExclusiveGstCalculation == "True")
                    {
                        DataAccessClass.ItemPriceGstCalculation = gstcval;
                    }

                    // gstrate is the form field last set by an item lookup, not a value read from
                    // this row. With IncludedGst the price stays as it is. Otherwise GST is
                    // stripped: 118 at 18% gives 118 / 118 × 100 = 100.00.
                    rate1 = Convert.ToDouble(dataGridViewBillGeneration["Price", e.RowIndex].Value);

                    if (DataAccessClass.ItemPriceGstCalculation == "IncludedGst")
                    {
                        rate = Math.Round(rate1, 2);
                    }
                    else
                    {
                        rate = Math.Round(rate1 / (Convert.ToDouble(gstrate) + 100) * 100, 2);
                    }
                }
                else if (DGVcell.OwningColumn.Name == "FinalAmt")
                {
                    // When the final amount is editable, a typed gross amount is worked backwards
                    // into GST, Taxableamt, Discount, Total and Price. The flag makes the end of
                    // the handler use the editable-amount summing.
                    if (DataAccessClass.EditableFinalAmount == "True")
                    {
                        double total1, amttotal, amt1Total;
                        string ss = Convert.ToString(dataGridViewBillGeneration["ItemName", e.RowIndex].Value);
                        if (ss != string.Empty && ss != "")
                        {
                            total1 = Convert.ToDouble(dataGridViewBillGeneration.CurrentCell.EditedFormattedValue);
                            EditableAmtFlag = "True";
                            // The back-calculation runs only when the row already has an item
                            // name, a price, and values in Total, GSTrate, Taxableamt and
                            // Discount.
                            if (Convert.ToString(dataGridViewBillGeneration["ItemName", e.RowIndex].Value) != string.Empty && Convert.ToString(dataGridViewBillGeneration["Price", e.RowIndex].Value) != string.Empty && dataGridViewBillGeneration["Total", e.RowIndex].Value != null && dataGridViewBillGeneration["GSTrate", e.RowIndex].Value != null && dataGridViewBillGeneration["Taxableamt", e.RowIndex].Value != null && dataGridViewBillGeneration["Discount", e.RowIndex].Value != null)
                            {
                                int index = dataGridViewBillGeneration.CurrentCell.ColumnIndex;

                                double qty1 = Convert.ToDouble(dataGridViewBillGeneration["Qty", e.RowIndex].Value);

                                // The typed amount is treated as GST-inclusive. With 118 at 18%,
                                // the base is 118 / 118 × 100 = 100.00 and GST is 100.00 × 0.18 =
                                // 18.00, leaving a taxable amount of 100.
                                GSTamt = Math.Round((Math.Round(total1 / (Convert.ToDouble(dataGridViewBillGeneration["GSTrate", e.RowIndex].Value) + 100) * 100, 2)) * (Convert.ToDouble(dataGridViewBillGeneration["GSTrate", e.RowIndex].Value) / 100), 2);

                                dataGridViewBillGeneration["GSTamt", e.RowIndex].Value = GSTamt;

                                amttotal = total1 - GSTamt;

                                if (Convert.ToString(dataGridViewBillGeneration["CellDisPercent", e.RowIndex].Value) != string.Empty)
                                {
                                    // The discount percent is taken of the gross Total, which is the
                                    // post-tax net plus the discount. With net 90 at 10%, the
                                    // discount is 10 and Total is 100.
                                    double disPercent = Convert.ToDouble(dataGridViewBillGeneration["CellDisPercent", e.RowIndex].Value);
                                    dataGridViewBillGeneration["Discount", e.RowIndex].Value = Math.Round(amttotal * disPercent / (100 - disPercent), 2);
                                }

                                // Total is rebuilt as the taxable amount plus the discount, so
                                // Total − Discount still equals Taxableamt.
                                amt1Total = amttotal + Convert.ToDouble(dataGridViewBillGeneration["Discount", e.RowIndex].Value);
                                dataGridViewBillGeneration["Total", e.RowIndex].Value = Math.Round(amt1Total, 2);
                                // The unit price is Total divided by quantity, for example 110 / 2
                                // = 55.00. With a quantity of 0 the price cell is left as it is.
                                if (qty1 != 0)
                                {
                                    dataGridViewBillGeneration["Price", e.RowIndex].Value = Math.Round(amt1Total / qty1, 2);
                                }
                                dataGridViewBillGeneration["Taxableamt", e.RowIndex].Value = Math.Round(amttotal, 2);
                            }

                        }
                    }
                }
                else if (Field1Label != string.Empty && Field2Label != string.Empty && Field3Label != string.Empty && DataAccessClass.UnitQtyCalculation == "True")
                {



                    if (DGVcell.OwningColumn.Name == Field1Label)
                    {
                        if (dataGridViewBillGeneration[Field1Label, e.RowIndex].Value == null)
                        {
                            dataGridViewBillGeneration[Field1Label, e.RowIndex].Value = 1;
                        }
                    }

                    if (DGVcell.OwningColumn.Name == Field2Label)
                    {
                        if (dataGridViewBillGeneration[Field2Label, e.RowIndex].Value == null)
                        {
                            dataGridViewBillGeneration[Field2Label, e.RowIndex].Value = 1;
                        }
                    }

                    if (DGVcell.OwningColumn.Name == Field3Label)
                    {
                        if (dataGridViewBillGeneration[Field3Label, e.RowIndex].Value == null)
                        {
                            dataGridViewBillGeneration[Field3Label, e.RowIndex].Value = 1;
                        }
                    }

                }


                // Each handled leave re-sums the grid, using the editable-amount variant only
                // after a FinalAmt back-calculation. cal() then runs after either one.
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
                // Every failure in the handler is logged through SendExcepToDB and shown to the
                // user, and the row keeps whatever was written before the error.
                DataAccessClass.SendExcepToDB(ex);
                MessageBox.Show(ex.Message);
            }
        }
    }
}
