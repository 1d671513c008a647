/*
 * Drives the bill-editing grid: leaving the ItemName cell looks up the active product row, settles
 * its unit through a UnitPopup dialog or a fixed display unit, picks a price from a customer rate,
 * WholesalePrice or PricePerUnit, strips GST when pricing is exclusive, and fills the row's
 * default cells. Leaving GSTCal recomputes the form-level rate, and leaving subtotal, when the
 * final amount is editable, rebuilds GST, discount, total, price and taxable amount backward from
 * the typed amount. The handlers share form fields such as dt, UOM, gstrate, rate, ItemPrice and
 * EditableAmtFlag, and that flag picks which totals method runs afterward.
 */
#region Using Directive
using System;
using System.Data;
using System.Windows.Forms;
using DataAccessLayer;
#endregion

namespace MelraRia
{
    public partial class BillEditMarble : Form
    {
        #region Methods
        /// <summary>
        /// Runs when the user leaves any cell of the bill grid and branches on the column just
        /// left. ItemName fills the row from the product table, GSTCal changes the form-level rate,
        /// subtotal rebuilds the row from a typed final amount, and the extra field columns and
        /// SHeight get default values. After the column-specific work it recalculates the grid
        /// totals, so values written here feed the totals methods straight away.
        /// </summary>
        private void dataGridViewBillGeneration_CellLeave(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // mrp is the looked-up price before any tax is stripped. It stays 0 when no price
                // source below applies, and then rate becomes 0 as well.
                double mrp = 0;
                double gstamount;
                // Starts at 0. In the not-found branch it is only changed when the unit dialog
                // does not return OK, so after an OK result the BoxSize cell receives 0.
                double BoxSize = 0;
                double PerPcsPrice=0;
                string query;
                // UploadUOM and WUnit hold the retail and wholesale unit names that the price
                // match compares UOM with. They begin empty and are filled only by the Unitmaster
                // lookup or by the fixed display-unit branches.
                string UploadUOM = "";
                string WUnit = "";
                DataGridViewCell currentCell = dataGridViewBillGeneration[e.ColumnIndex, e.RowIndex];
                // Reset on every cell leave, so the editable-final-amount totals are used only for
                // the leave in which the subtotal branch sets the flag to "True".
                EditableAmtFlag = "False";
                if (currentCell.OwningColumn.Name == "ItemName")
                { 
                    // The subtotal column is unlocked or locked on every ItemName leave to follow
                    // the EditableFinalAmount setting, so the subtotal branch below can only be
                    // reached through an editable cell when that setting is on.
                    string[] ColName={"subtotal"};
                    if (DataAccessClass.EditableFinalAmount == "True")
                    {
                        objdal.GridColumnReadOnlyFalse(dataGridViewBillGeneration, ColName);
                    }
                    else
                    {
                        objdal.GridColumnReadOnlyTrue(dataGridViewBillGeneration, ColName);
                    }
                    
                    
                    // EditedFormattedValue holds the text being typed, which may not yet be
                    // committed to the cell's Value when CellLeave fires.
                    string ItemNameValue = dataGridViewBillGeneration.CurrentCell.EditedFormattedValue.ToString();

                    // An empty item name skips the whole lookup and row fill, but the totals at
                    // the end are still recalculated.
                    if (!(ItemNameValue.Equals("")))
                    {
                        // Empties the rows of the table the field currently points to. The lookup
                        // below then replaces the field with a new table.
                        dt.Clear();

                        stockValue = "Stock as Stock";
                        // The select list takes its price expression from PriceCalculation,
                        // aliased PricePerUnit, and its stock column from stockValue. The name is
                        // matched exactly after leading spaces are trimmed and single quotes are
                        // doubled, and only rows with flag 'A' count. ISNULL turns missing
                        // discounts and prices into 0, but MinQty, Stock and BoxSize are read
                        // without it.
                        dt = objdal.GetDataTable("select Itemname ,ItemDesc, HSN as HSNcode, " + PriceCalculation
                            + " as PricePerUnit, " + stockValue
                            + ", UOM as UOM,WholesaleUnit,GST as GSTrate,MinQty,ISNULL(MinDiscount,0)as MinDiscount,ISNULL(MaxDiscount,0)as MaxDiscount,ISNULL(MinPrice,0)as MinPrice,ISNULL(MaxPrice,0) as MaxPrice,Field1Value,Field2Value,Field3Value,Field4Value,Field5Value,Field6Value,BoxSize,ISNULL(PerPcsPrice,0) AS PerPcsPrice,ISNULL( WholesalePrice,0) as WholesalePrice from ProductDtls  where Itemname=N'" + ItemNameValue.TrimStart().Replace("'", "''") + "' and flag='A'");
                        // Only the first matching row is used. No match falls through to the zero
                        // defaults in the else branch further down.
                        if (dt.Rows.Count > 0)
                        {
                            productname = dt.Rows[0]["Itemname"].ToString();
                            ProductDesc = dt.Rows[0]["ItemDesc"].ToString();
                            // A null MinQty turns into an empty string through ToString, and it is
                            // treated as 0 rather than passed to Convert, which would throw on it.
                            if (dt.Rows[0]["MinQty"].ToString() == string.Empty)
                            {
                                Minqty = 0;
                            }
                            else
                            {
                                Minqty = System.Convert.ToDouble(dt.Rows[0]["MinQty"].ToString());
                            }
                            hsn = dt.Rows[0]["HSNcode"].ToString();
                            stk = System.Math.Round(System.Convert.ToDouble(dt.Rows[0]["Stock"]), 2);
                            WPrice = System.Convert.ToDouble(dt.Rows[0]["WholesalePrice"]);
                            
                            // Unit mode is on when either setting is "True". It decides the unit
                            // and BoxSize here and the price source further down.
                            if (DataAccessClass.CalculationByWholesaleUnit == "True" || DataAccessClass.CalculationByUnitSize == "True")
                            {

                                // With no fixed display unit, the user chooses the unit in a modal
                                // dialog.
                                if (DataAccessClass.OnlyDisplayWholesaleUnit == "" || DataAccessClass.OnlyDisplayWholesaleUnit == string.Empty)
                                {
                                    
                                    UnitPopup UnitPopup = new UnitPopup(ItemNameValue);

                                    // UOM and BoxSize are read from DataAccessClass.UnitId and
                                    // UnitSize after the dialog closes, whatever its result. The
                                    // Unitmaster lookup that fills UploadUOM and WUnit runs only
                                    // when the result is not OK, so after OK both stay empty for
                                    // the price match below.
                                    if (UnitPopup.ShowDialog() != DialogResult.OK)
                                    {
                                        UOM = DataAccessClass.UnitId;
                                        BoxSize = DataAccessClass.UnitSize;
                                        // Matches the chosen unit against both the Uom and
                                        // WholesaleUnit columns, so one Unitmaster row gives both
                                        // the retail and the wholesale name. Only the first row
                                        // returned is read.
                                        query = "Select * from Unitmaster where Uom='" + UOM.Replace("'", "''") + "' or WholesaleUnit='" + UOM.Replace("'", "''") + "'";
                                        DataTable dt1 = new DataTable();
                                        dt1 = objdal.GetDataTable(query);
                                        if (dt1.Rows.Count > 0)
                                        {
                                            UploadUOM = System.Convert.ToString(dt1.Rows[0]["UOM"]);
                                            WUnit = System.Convert.ToString(dt1.Rows[0]["WholesaleUnit"]);
                                        }
                                    }
                                    UnitPopup.Dispose();
                                    UOM = DataAccessClass.UnitId;
                                    BoxSize = DataAccessClass.UnitSize;
                                    // A unit picked in the dialog is locked into the row, so the
                                    // user cannot type another unit that would no longer agree
                                    // with BoxSize and the price chosen below.
                                    dataGridViewBillGeneration["unit", e.RowIndex].Value = UOM;
                                    dataGridViewBillGeneration["unit", e.RowIndex].ReadOnly = true;
                                    dataGridViewBillGeneration["BoxSize", e.RowIndex].Value = BoxSize;
                                    dataGridViewBillGeneration["BoxSize", e.RowIndex].ReadOnly = true;
                                    PerPcsPrice = System.Convert.ToDouble(dt.Rows[0]["PerPcsPrice"]);
                                    dataGridViewBillGeneration["PerPcsPrice", e.RowIndex].Value = PerPcsPrice;
                                    dataGridViewBillGeneration["PerPcsPrice", e.RowIndex].ReadOnly = true;
                                    
                                    

                                }
                                else if (DataAccessClass.OnlyDisplayWholesaleUnit == "WholesaleUnit")
                                {
                                    BoxSize = System.Convert.ToDouble(dt.Rows[0]["BoxSize"]);
                                    UOM = System.Convert.ToString(dt.Rows[0]["WholesaleUnit"]);
                                    WUnit = UOM; // the fixed unit (wholesale here, retail below) is the name the price match below looks for
                                    dataGridViewBillGeneration["unit", e.RowIndex].ReadOnly = false;
                                    dataGridViewBillGeneration["BoxSize", e.RowIndex].Value = BoxSize;
                                    dataGridViewBillGeneration["BoxSize", e.RowIndex].ReadOnly = true;

                                    PerPcsPrice = System.Convert.ToDouble(dt.Rows[0]["PerPcsPrice"]);
                                    dataGridViewBillGeneration["PerPcsPrice", e.RowIndex].Value = PerPcsPrice;
                                    dataGridViewBillGeneration["PerPcsPrice", e.RowIndex].ReadOnly = true;

                                    

                                }
                                else if (DataAccessClass.OnlyDisplayWholesaleUnit == "RetailUnit")
                                {
                                    BoxSize = System.Convert.ToDouble(dt.Rows[0]["BoxSize"]);
                                    UOM = System.Convert.ToString(dt.Rows[0]["UOM"]);
                                    UploadUOM = UOM;
                                    dataGridViewBillGeneration["unit", e.RowIndex].ReadOnly = false;
                                    dataGridViewBillGeneration["BoxSize", e.RowIndex].Value = BoxSize;
                                    dataGridViewBillGeneration["BoxSize", e.RowIndex].ReadOnly = true;
                                    PerPcsPrice = System.Convert.ToDouble(dt.Rows[0]["PerPcsPrice"]);
                                    dataGridViewBillGeneration["PerPcsPrice", e.RowIndex].Value = PerPcsPrice;
                                    dataGridViewBillGeneration["PerPcsPrice", e.RowIndex].ReadOnly = true;

                                    

                                }
                            }
                            else
                            {
                                
                                // Outside unit mode the product's UOM is used and the unit cell
                                // stays editable. The price is then always PricePerUnit.
                                UOM = System.Convert.ToString(dt.Rows[0]["UOM"]);
                                dataGridViewBillGeneration["unit", e.RowIndex].ReadOnly = false;
                            }

                            // With bill-wise GST the line rate is the product's rate only when
                            // companyName contains the fixed text. Otherwise it is "0", and an
                            // exclusive price then passes through unchanged: mrp 100 gives 100 /
                            // 100 * 100 = 100.
                            if (DataAccessClass.GstCalculation == "BillWise")
                            {
                                if (companyName.Contains("sample.trader"))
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
                            
                            // A customer-specific rate from RateMaster, looked up by CustId and
                            // the product name, takes priority over every other price. If getvalue
                            // returns nothing, the code falls back to the same choice that applies
                            // when customer rates are off.
                            if (DataAccessClass.CustWiseProductRate == "True")
                            {
                                double CustomerProductRate=0;
                                str = "SELECT ISNULL(Rate,0) FROM RateMaster r INNER JOIN ProductDtls p on r.Id=p.Id WHERE CustId='" + CustId.Replace("'", "''") + "' and ItemName='" + productname.Replace("'", "''") + "' and p.flag='A'";
                                string CustomerProductValue = objCU.getvalue(str);
                                if (!string.IsNullOrEmpty(CustomerProductValue))
                                {
                                    CustomerProductRate = System.Math.Round(System.Convert.ToDouble(CustomerProductValue), 2);
                                    mrp = CustomerProductRate;

                                }
                                else if (DataAccessClass.CalculationByUnitSize == "True" || DataAccessClass.CalculationByWholesaleUnit == "True")
                                {
                                    // In unit mode the price comes from WholesalePrice or
                                    // PricePerUnit only if UOM matches one of the units found in
                                    // Unitmaster or the fixed display unit. If it matches neither,
                                    // mrp stays 0.
                                    if (UOM == WUnit)
                                    {
                                        mrp = System.Math.Round(System.Convert.ToDouble(dt.Rows[0]["WholesalePrice"]), 2);
                                    }
                                    else if (UOM == UploadUOM)
                                    {
                                        mrp = System.Math.Round(System.Convert.ToDouble(dt.Rows[0]["PricePerUnit"]), 2);
                                    }
                                }
                                else
                                {
                                    mrp = System.Math.Round(System.Convert.ToDouble(dt.Rows[0]["PricePerUnit"]), 2);
                                }
                            }
                            else if (DataAccessClass.CalculationByUnitSize == "True" || DataAccessClass.CalculationByWholesaleUnit == "True")
                            {

                                if (UOM == WUnit)
                                {
                                    mrp = System.Math.Round(System.Convert.ToDouble(dt.Rows[0]["WholesalePrice"]), 2);

                                }
                                else if (UOM == UploadUOM)
                                {
                                    mrp = System.Math.Round(System.Convert.ToDouble(dt.Rows[0]["PricePerUnit"]), 2);
                                }
                            }
                            else
                            {
                                mrp = System.Math.Round(System.Convert.ToDouble(dt.Rows[0]["PricePerUnit"]), 2);
                            }

                            // The GSTCal cell shows the form-level inclusive/exclusive choice. The
                            // rate calculation right after it always follows that same field,
                            // whether or not the cell is shown.
                            if (DataAccessClass.ProductWiseInclusiveandExclusiveGstCalculation == "True")
                            {
                                dataGridViewBillGeneration["GSTCal", e.RowIndex].Value = ItemRateGstCalculation;
                            }
                            // An inclusive price is used as the rate unchanged, only rounded: mrp
                            // 118 gives rate 118.
                            if(ItemRateGstCalculation=="IncludedGst")
                            {
                                rate = System.Math.Round(mrp, 2);
                            }
                            else
                           {
                                // Exclusive pricing strips the tax out of the looked-up price.
                                // Example: mrp 118 at rate 18 gives 118 / 118 * 100 = 100. The tax
                                // rate must already be set above this line, or the parse throws
                                // and the rest of the row fill is skipped.
                                rate = System.Math.Round(mrp / (System.Convert.ToDouble(gstrate) + 100) * 100, 2);
                            }
                            // SHeight and SWidth default to 1 only when empty, so dimensions
                            // already typed on the row are kept.
                            if (dataGridViewBillGeneration["SHeight", e.RowIndex].Value == null)
                            {
                                dataGridViewBillGeneration["SHeight", e.RowIndex].Value = 1;
                            }
                            if (dataGridViewBillGeneration["SWidth", e.RowIndex].Value == null)
                            {
                                dataGridViewBillGeneration["SWidth", e.RowIndex].Value = 1;
                            }
                            // Kept as raw text from the product row. It is written to the grid
                            // further down unless the dialog already set BoxSize.
                            string boxSize = System.Convert.ToString(dt.Rows[0]["BoxSize"]);
                            dataGridViewBillGeneration["WholesalePrice", e.RowIndex].Value = WPrice;


                            // Up to six extra product values are kept in form fields. The matching
                            // FieldNLabel fields name the grid columns they are shown in.
                            ProdField1Value = System.Convert.ToString(dt.Rows[0]["Field1Value"]);
                            ProdField2Value = System.Convert.ToString(dt.Rows[0]["Field2Value"]);
                            ProdField3Value = System.Convert.ToString(dt.Rows[0]["Field3Value"]);
                            ProdField4Value = System.Convert.ToString(dt.Rows[0]["Field4Value"]);
                            ProdField5Value = System.Convert.ToString(dt.Rows[0]["Field5Value"]);
                            ProdField6Value = System.Convert.ToString(dt.Rows[0]["Field6Value"]);
                            // Only non-empty product values are copied, so an empty one leaves the
                            // cell as it was. With FreeQtyCalculation on, the first extra column
                            // gets "0" instead of the product value.
                            if (!string.IsNullOrEmpty(ProdField1Value))
                            {
                                if(DataAccessClass.FreeQtyCalculation =="True")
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
                            // Sets the raw product BoxSize, as text, unless the unit popup above
                            // already chose one.
                            if (!((DataAccessClass.CalculationByWholesaleUnit == "True" || DataAccessClass.CalculationByUnitSize == "True") && DataAccessClass.OnlyDisplayWholesaleUnit == ""))
                            {
                                dataGridViewBillGeneration["BoxSize", e.RowIndex].Value = boxSize;
                            }
                            // With unit-quantity calculation, Qty is always overwritten with 1,
                            // even if a quantity was already typed, and UnitQty defaults to 0. In
                            // the other modes Qty is only defaulted when empty: 0 for "TEMPLATE
                            // WISE", 1 otherwise.
                            if (DataAccessClass.UnitQtyCalculation == "True")
                            {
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

                            // The resolved unit is written for every mode here. The dialog branch
                            // already wrote the same value.
                            dataGridViewBillGeneration["unit", e.RowIndex].Value = UOM;
                            // An existing Price is kept, so re-entering the item name does not
                            // overwrite a price already on the row. ItemPrice always takes the new
                            // rate and is what the SHeight branch later uses as a default price.
                            if (dataGridViewBillGeneration["Price", e.RowIndex].Value == null)
                            {
                                dataGridViewBillGeneration["Price", e.RowIndex].Value = rate;
                            }
                            ItemPrice = rate;

                            if (dataGridViewBillGeneration["CellDisPercent", e.RowIndex].Value == null)
                            {
                                dataGridViewBillGeneration["CellDisPercent", e.RowIndex].Value = 0;
                            }

                            // This runs after the product's Field2 value was copied, so it
                            // replaces that value: either with the last purchase price, locked, or
                            // with an empty editable cell.
                            if (!string.IsNullOrEmpty(Field2Label))
                            {
                                if (DataAccessClass.LPPrice == "True")
                                {
                                    // Takes the purchase row with the highest PPDID for this item
                                    // across all rows, then keeps it only if that row has flag
                                    // 'A'. If the newest row is not active, nothing is returned
                                    // and "0" is shown.
                                    str = " SELECT PricePerUnit FROM PurchaseProductDtls WHERE Flag='A' AND PPDID=( SELECT MAX(PPDID) FROM PurchaseProductDtls WHERE Itemname=N'" + ItemNameValue.TrimStart().Replace("'", "''") + "')";
                                    string PurchasePrice = objCU.getvalue(str);
                                    if (string.IsNullOrEmpty(PurchasePrice))
                                    {
                                        PurchasePrice = "0";
                                    }
                                    dataGridViewBillGeneration[Field2Label, e.RowIndex].Value = PurchasePrice;
                                    dataGridViewBillGeneration[Field2Label, e.RowIndex].ReadOnly = true;
                                }
                                else
                                {
                                    dataGridViewBillGeneration[Field2Label, e.RowIndex].Value = "";
                                    dataGridViewBillGeneration[Field2Label, e.RowIndex].ReadOnly = false;
                                }
                            }
                            // The percent discount is applied to Total. For example, Total 500 at
                            // 10 gives 50. An empty Total converts to 0, so the discount becomes
                            // 0.
                            if (dataGridViewBillGeneration["CellDisPercent", e.RowIndex].Value.ToString() != string.Empty)
                            {
                                dataGridViewBillGeneration["Discount", e.RowIndex].Value = System.Math.Round(System.Convert.ToDouble(dataGridViewBillGeneration["Total", e.RowIndex].Value) * System.Convert.ToDouble(dataGridViewBillGeneration["CellDisPercent", e.RowIndex].Value) / 100, 2);
                            }
                            if (dataGridViewBillGeneration["Discount", e.RowIndex].Value == null)
                            {
                                dataGridViewBillGeneration["Discount", e.RowIndex].Value = 0;
                            }
                            dataGridViewBillGeneration["GSTrate", e.RowIndex].Value = gstrate;
                            // The Convert runs before the empty check, so an empty-string Price
                            // throws here. That exception is reported by the outer catch.
                            if (System.Convert.ToDouble(dataGridViewBillGeneration["Price", e.RowIndex].Value) != 0 && dataGridViewBillGeneration["Price", e.RowIndex].Value.ToString() != string.Empty)
                            {
                                // Taxable amount is Total minus Discount. For example, 500 and 50
                                // give 450.
                                dataGridViewBillGeneration["Taxableamt", e.RowIndex].Value = System.Math.Round(System.Convert.ToDouble(dataGridViewBillGeneration["Total", e.RowIndex].Value) - System.Convert.ToDouble(dataGridViewBillGeneration["Discount", e.RowIndex].Value), 2);
                            }
                        }
                        else
                        {
                            // For an unknown item name, the row is reset to zero discounts and GST
                            // rate, and any typed Qty is kept.
                            if (dataGridViewBillGeneration["Qty", e.RowIndex].Value == null)
                            {
                                dataGridViewBillGeneration["Qty", e.RowIndex].Value = 0;
                            }
                            dataGridViewBillGeneration["Discount", e.RowIndex].Value = 0;
                            dataGridViewBillGeneration["GSTrate", e.RowIndex].Value = "0";
                            dataGridViewBillGeneration["MinDis", e.RowIndex].Value = 0;
                            dataGridViewBillGeneration["MaxDis", e.RowIndex].Value = 0;
                            dataGridViewBillGeneration["CellDisPercent", e.RowIndex].Value = 0;
                            // With unit-size calculation, the unit dialog still opens for a name
                            // that is not in the product table. Its result is locked into the unit
                            // and BoxSize cells just as in the product branch.
                            if (DataAccessClass.CalculationByUnitSize == "True")
                            {
                                if (DataAccessClass.CalculationByWholesaleUnit == "True" || DataAccessClass.CalculationByUnitSize == "True")
                                {
                                    if (string.IsNullOrEmpty(ItemNameValue))
                                        return;
                                    UnitPopup UnitPopup = new UnitPopup(ItemNameValue);
                                   
                                    if (UnitPopup.ShowDialog() != DialogResult.OK)
                                    {
                                        UOM = DataAccessClass.UnitId;
                                        BoxSize = DataAccessClass.UnitSize;
                                    }
                                    // UOM is again read from UnitId whatever the dialog result.
                                    // BoxSize is read only when the result is not OK.
                                    UnitPopup.Dispose();
                                    UOM = DataAccessClass.UnitId;
                                    dataGridViewBillGeneration["unit", e.RowIndex].Value = UOM;
                                    dataGridViewBillGeneration["unit", e.RowIndex].ReadOnly = true;
                                    dataGridViewBillGeneration["BoxSize", e.RowIndex].Value = BoxSize;
                                    dataGridViewBillGeneration["BoxSize", e.RowIndex].ReadOnly = true;
                                    
                                }
                                if (dataGridViewBillGeneration["BoxSize", e.RowIndex].Value == null)
                                {
                                    dataGridViewBillGeneration["BoxSize", e.RowIndex].Value = 1;
                                }
                            }
                            else
                            {
                                // Outside unit-size mode, an empty BoxSize defaults to 0 here
                                // instead of 1.
                                if (dataGridViewBillGeneration["BoxSize", e.RowIndex].Value == null)
                                {
                                    dataGridViewBillGeneration["BoxSize", e.RowIndex].Value = 0;
                                }
                            }
                        }


                    }
                }
                else if (currentCell.OwningColumn.Name == "GSTCal")
                {
                   

                    // The combo's edited text becomes the form-wide inclusive/exclusive choice
                    // only when the product-wise setting is on. Otherwise the existing choice is
                    // reused.
                    string cboValue = Convert.ToString(dataGridViewBillGeneration.CurrentCell.EditedFormattedValue);
                    if (DataAccessClass.ProductWiseInclusiveandExclusiveGstCalculation == "True")
                    {
                        ItemRateGstCalculation = cboValue;
                    }

                    // Recomputes rate from the row's Price using the form-level gstrate, which is
                    // the rate of the last product looked up, not this row's GSTrate cell. For
                    // example, Price 236 exclusive at 18 gives 200. Only the rate field changes;
                    // no cell in the row is written.
                    mrp = Convert.ToDouble(dataGridViewBillGeneration["Price",e.RowIndex].Value);
                    if (ItemRateGstCalculation == "IncludedGst")
                    {
                        rate = System.Math.Round(mrp, 2);
                    }
                    else
                    {
                        rate = System.Math.Round(mrp / (System.Convert.ToDouble(gstrate) + 100) * 100, 2);
                    }
                   




                }
                else if (currentCell.OwningColumn.Name == "subtotal")
                {
                    // Lets the user type the final tax-inclusive amount and derives the rest of
                    // the row from it. This branch only runs when EditableFinalAmount is "True".
                    if (DataAccessClass.EditableFinalAmount == "True")
                    {
                        double subtotal, ptotal, discAmt;
                        string strItemName = Convert.ToString(dataGridViewBillGeneration["ItemName", e.RowIndex].Value);

                        if (strItemName != string.Empty && strItemName != "")
                        {
                            // A non-numeric or empty entry makes Convert throw, and the outer
                            // catch reports it. The flag is set before the guard below, so the
                            // editable-amount totals run even if that guard fails.
                            subtotal = Convert.ToDouble(dataGridViewBillGeneration.CurrentCell.EditedFormattedValue);
                            EditableAmtFlag = "True";
                            // Every cell read below must already hold a value. Price must be
                            // non-empty, and Total, GSTrate, Taxableamt and Discount must be
                            // non-null. Otherwise nothing in the row changes.
                            if (Convert.ToString(dataGridViewBillGeneration["ItemName", e.RowIndex].Value) !=
                       string.Empty && Convert.ToString(dataGridViewBillGeneration["Price", e.RowIndex].Value) !=
                           string.Empty && dataGridViewBillGeneration["Total", e.RowIndex].Value != null
                               && dataGridViewBillGeneration["GSTrate", e.RowIndex].Value != null && dataGridViewBillGeneration["Taxableamt", e.RowIndex].Value != null && dataGridViewBillGeneration["Discount", e.RowIndex].Value != null)
                            {
                                double qty = Convert.ToDouble(dataGridViewBillGeneration["Qty", e.RowIndex].Value);

                                // Splits the typed amount into tax and pre-tax parts, rounding the
                                // pre-tax part first. For example, 1180 at 18 gives 1180 / 118 *
                                // 100 = 1000 pre-tax and 1000 * 18 / 100 = 180 GST.
                                gstamount = System.Math.Round(System.Math.Round(subtotal / (Convert.ToDouble(dataGridViewBillGeneration["GSTrate", e.RowIndex].Value) + 100) * 100, 2) * Convert.ToDouble(dataGridViewBillGeneration["GSTrate", e.RowIndex].Value) / 100, 2);
                                dataGridViewBillGeneration["GSTamt", e.RowIndex].Value = gstamount;

                                // ptotal is the pre-tax amount after the discount, which is 1000
                                // in the example above.
                                ptotal = subtotal - gstamount;
                                // The discount is grossed up from the net amount, so it equals the
                                // stated percent of the gross. With 1000 at 10 it is 1000 * 10 /
                                // 90 = 111.11. A percent of 100 or more, or an empty one, keeps
                                // the existing Discount and avoids dividing by zero or a negative
                                // number.
                                if (Convert.ToString(dataGridViewBillGeneration["CellDisPercent", e.RowIndex].Value) != string.Empty && Convert.ToDouble(dataGridViewBillGeneration["CellDisPercent", e.RowIndex].Value) < 100)
                                {
                                    dataGridViewBillGeneration["Discount", e.RowIndex].Value = System.Math.Round(Convert.ToDouble(ptotal * (Convert.ToDouble(dataGridViewBillGeneration["CellDisPercent", e.RowIndex].Value)) / (100 - Convert.ToDouble(dataGridViewBillGeneration["CellDisPercent", e.RowIndex].Value))), 2);
                                }

                                // Adds the line discount back onto the pre-tax amount to rebuild
                                // the gross Total, so the discount is the stated percent of the
                                // gross. With 900 at 10 percent the discount is 100, so Total is
                                // 1000.
                                discAmt = ptotal + Convert.ToDouble(dataGridViewBillGeneration["Discount", e.RowIndex].Value);

                                dataGridViewBillGeneration["Total", e.RowIndex].Value = System.Math.Round(discAmt, 2);
                                // Unit price is Total divided by Qty. A zero Qty leaves the Price
                                // as it was.
                                if (qty != 0)
                                {
                                    // Continuing the example, Total 1111.11 with Qty 2 gives Price
                                    // 555.56.
                                    dataGridViewBillGeneration["Price", e.RowIndex].Value = System.Math.Round(discAmt / qty, 2);
                                }
                                dataGridViewBillGeneration["Taxableamt", e.RowIndex].Value = System.Math.Round(ptotal, 2);

                            }
                        }
                    }
                }
                else if (Field1Label != string.Empty && Field2Label != string.Empty && Field3Label != string.Empty)
                {

                    if (currentCell.OwningColumn.Name == Field1Label)
                    {

                        if (dataGridViewBillGeneration[Field1Label, e.RowIndex].Value == null)
                        {
                            dataGridViewBillGeneration[Field1Label, e.RowIndex].Value = 1;
                        }
                    }

                    if (currentCell.OwningColumn.Name == Field2Label)
                    {
                        if (dataGridViewBillGeneration[Field2Label, e.RowIndex].Value == null)
                        {
                            dataGridViewBillGeneration[Field2Label, e.RowIndex].Value = 1;
                        }

                    }

                    if (currentCell.OwningColumn.Name == Field3Label)
                    {
                        if (dataGridViewBillGeneration[Field3Label, e.RowIndex].Value == null)
                        {
                            dataGridViewBillGeneration[Field3Label, e.RowIndex].Value = 1;
                        }
                    }


                }
                // This check is not part of the else-if chain above, so it runs after any of the
                // branches. With FreeQtyCalculation on, an empty first extra field is set to 0,
                // and the SHeight branch below is skipped.
                if (DataAccessClass.FreeQtyCalculation == "True")
                {
                    if (currentCell.OwningColumn.Name == Field1Label) 
                    {
                        if (dataGridViewBillGeneration[Field1Label, e.RowIndex].Value == null || dataGridViewBillGeneration[Field1Label, e.RowIndex].Value == (object)string.Empty)
                        {
                            dataGridViewBillGeneration[Field1Label, e.RowIndex].Value = 0;
                        }
                    }
                }
                else if (currentCell.OwningColumn.Name == "SHeight")
                {
                    if (dataGridViewBillGeneration["ItemName", e.RowIndex].Value == null)
                    {
                        
                        string cboValue = Convert.ToString(dataGridViewBillGeneration.CurrentCell.EditedFormattedValue);
                        if (cboValue != string.Empty && cboValue != "" && System.Convert.ToDouble(CalculationUnit) > 0)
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
                // Totals are recalculated after every cell leave. The editable-amount version is
                // used only when the subtotal branch set the flag during this leave.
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
                // Any failure inside the handler skips the remaining steps, including the totals.
                // It is logged through SendExcepToDB and then shown to the user.
                DataAccessClass.SendExcepToDB(ex);
                MessageBox.Show(ex.Message);
            }

        }

        /// <summary>
        /// Recalculates totals when a cell value changes, once the grid has at least two rows. It
        /// uses the same flag as CellLeave, so after a subtotal edit the editable-amount totals
        /// keep being used until the next cell leave resets the flag.
        /// </summary>
        private void dataGridViewBillGeneration_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            try
            {

                if (dataGridViewBillGeneration.Rows.Count >= 2)
                {
                    // The test reads the ToString text of the Qty, UnitQty and Price column
                    // objects, not e.ColumnIndex, so it is not tied to which cell changed.
                    if (dataGridViewBillGeneration.Columns["Qty"].ToString() == "Qty" ||
                        dataGridViewBillGeneration.Columns["UnitQty"].ToString() == "UnitQty" ||
                        dataGridViewBillGeneration.Columns["Price"].ToString() == "Price")
                    {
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
            }
            catch (Exception ex)
            {
                DataAccessClass.SendExcepToDB(ex);
                MessageBox.Show(ex.Message);
            }
        }
        #endregion Methods


        /// <summary>
        /// Prints the bill through PrintShowBill. Any exception is logged and shown in the same way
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
                DataAccessClass.SendExcepToDB(ex);
                MessageBox.Show(ex.Message);
            }
        }
               
    }
}
