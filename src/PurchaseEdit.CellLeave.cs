/*
 * Completes a purchase bill grid row whenever the user leaves one of its cells, with the work
 * chosen by the name of the column being left. Leaving ItemName looks the typed name up among
 * active products and fills stock, HSN, unit, prices, GST rate, Field columns, discount and
 * taxable amount. A name with no active product gets default cells instead and, with
 * SetProductName on, is split into company, group and field words, and new companies and groups
 * are added to their master tables. Leaving GSTCal recomputes the shared rate, and leaving the
 * company, group or a labelled Field column rebuilds ItemName through SetProductNameInItemname,
 * which fills strSetProName. The branches share results through class members such as dt, GSTrat,
 * rate, UOM, Item, strSetProName and ProdField1Value to ProdField6Value, and through UnitId and
 * UnitSize left in DataAccessClass by UnitPopup, so each result depends on which cells were left
 * before.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Speech.Synthesis;

using DataAccessLayer;



namespace MelraRia
{
    public partial class PurchaseEdit : Form
    {
        /// <summary>
        /// Fills the rest of a bill row when the user leaves a cell, and the column being left
        /// decides what happens. ItemName looks up the product or splits an unknown name into its
        /// parts. GSTCal recomputes the rate. ProComName, ProGrpName and the six Field columns
        /// rebuild the item name from its parts. Any exception is recorded through SendExcepToDB
        /// and not shown to the user.
        /// </summary>
        private void dataGridViewBillGeneration_CellLeave(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // sp has no starting value. The ItemName branch loads it with the product's sale
                // price and the GSTCal branch with the row's Price, each before reading it.
                double sp;
                // freeqty starts at 0 on every call, so a path that never sets it writes 0 to
                // FreeUpcQty.
                double freeqty = 0;
                // The indexer takes the column index first, then the row index. The branches below
                // mix this cell with CurrentCell, which during CellLeave is still the cell being
                // left.
                DataGridViewCell cell = dataGridViewBillGeneration[e.ColumnIndex, e.RowIndex];
                // Both name holders start empty on each call. The word loop further down relies on
                // that to put the first word into the company and the second into the group.
                string arrConName = "";
                string arrSplName = "";              
                // The column checks form one if/else chain, so only the first matching branch
                // runs. The fixed names ItemName, GSTCal, ProComName and ProGrpName are tested
                // before the configured Field labels.
                if (cell.OwningColumn.Name == "ItemName")
                {
                    // EditedFormattedValue returns the text still being typed, because the cell
                    // has not committed its value yet when CellLeave fires.
                    string Item = dataGridViewBillGeneration.CurrentCell.EditedFormattedValue.ToString();
                    // Leaving an empty ItemName skips every lookup and default, but the method
                    // still reaches sumOfGridColumn at the end.
                    if (!Item.Equals(""))
                    {
                        // dt is a shared field, so it is emptied before it is reused for this
                        // lookup.
                        dt.Clear();
                        // The flag is compared as the string "True". With unit-size calculation
                        // on, the price comes from PerPcsPrice; otherwise it comes from
                        // PricePerUnit. Both queries alias the column to PricePerUnit so the code
                        // below reads a single name.
                        if (CalculationByUnitSize == "True")
                        {
                            // Reads the same edited text again, so Item keeps the value it already
                            // had.
                            Item = dataGridViewBillGeneration.CurrentCell.EditedFormattedValue.ToString();
                            // TrimStart with an empty char array strips leading white space, and
                            // doubling single quotes keeps a quote in the name inside the N''
                            // literal. flag='A' limits the match to active products.
                            strQry = "select HSN as HSNcode, PerPcsPrice as PricePerUnit, Stock as Stock, UOM as UOM,WholesaleUnit,   GST as GSTrate ," +
                             "RmId,ItemDesc, ISNULL( SalePrice,0) AS SalePrice,MRP,Field1Value,Field2Value,Field3Value,Field4Value,Field5Value,Field6Value,BoxSize " + 
                             "from ProductDtls  where Itemname=N'" + Item.TrimStart(new Char[] { }).Replace("'", "''") + "' and flag='A'";
                        }
                        else
                        {
                            // Same query as the unit-size one. Only the column that supplies the
                            // price differs.
                            strQry = "select HSN as HSNcode, PricePerUnit as PricePerUnit, Stock as Stock, UOM as UOM,WholesaleUnit,   GST as GSTrate ," +
                             "RmId,ItemDesc, ISNULL( SalePrice,0) AS SalePrice,MRP,Field1Value,Field2Value,Field3Value,Field4Value,Field5Value,Field6Value,BoxSize " +
                             "from ProductDtls  where Itemname=N'" + Item.TrimStart(new Char[] { }).Replace("'", "''") + "' and flag='A'";
                        }
                        // GetDataTable's result replaces dt, so after this line the shared dt
                        // holds this lookup for any other method that reads it.
                        dt = objdal.GetDataTable(strQry);
                        // A match means a known product whose stored values fill the row. No match
                        // goes to the else branch, which treats the text as a new item.
                        if (dt.Rows.Count > 0)
                        {
                            // The HSN code is held in the shared hsn field until it is written to
                            // the HSNcode cell further down.
                            hsn = dt.Rows[0]["HSNcode"].ToString();
                            
                            // Stock is rounded to 2 decimals, so 12.347 shows as 12.35. A DBNull
                            // stock throws and ends in the catch.
                            stk = Math.Round(Convert.ToDouble(dt.Rows[0]["Stock"]), 2);
                            
                            //-------------BoxSize--------------
                            if (CalculationByWholesaleUnit == "True" || CalculationByUnitSize == "True")
                            {
                                // An empty display setting means the user picks the unit and its
                                // size in UnitPopup. WholesaleUnit and RetailUnit take the unit
                                // from the product row instead. Any other value sets neither UOM
                                // nor freeqty in this block.
                                if (OnlyDisplayWholesaleUnit == "" || OnlyDisplayWholesaleUnit == string.Empty)
                                {
                                    // The popup gets the typed item name. The code reads the
                                    // user's choice back from DataAccessClass.UnitId and UnitSize,
                                    // not from the popup object.
                                    UnitPopup y = new UnitPopup(Item);
                                    // UOM and freeqty are read from DataAccessClass again after
                                    // Dispose, so the row gets the values left there by the popup
                                    // whether or not it returned OK.
                                    if (y.ShowDialog() != DialogResult.OK)
                                    {
                                        // When the popup closes without OK, the unit and size it
                                        // left in DataAccessClass are taken anyway.
                                        UOM = DataAccessClass.UnitId;
                                        freeqty = DataAccessClass.UnitSize;
                                    }
                                    // The popup is disposed after the modal dialog closes. The
                                    // reads that follow come from DataAccessClass, so they do not
                                    // touch the disposed form.
                                    y.Dispose();
                                    // These reads run whatever the dialog result was, so a
                                    // cancelled popup still fills the row with the UnitId and
                                    // UnitSize that DataAccessClass holds at that moment.
                                    UOM = DataAccessClass.UnitId;
                                    freeqty = DataAccessClass.UnitSize;
                                    // The unit cell gets the chosen unit right away. The shared
                                    // UOM is written to the same cell again near the end of the
                                    // lookup.
                                    dataGridViewBillGeneration["unit", e.RowIndex].Value = UOM; 
                                    // A unit picked in the popup is locked in the grid together
                                    // with its size in FreeUpcQty.
                                    dataGridViewBillGeneration["unit", e.RowIndex].ReadOnly = true;
                                    // FreeUpcQty receives the unit size that the popup left in
                                    // DataAccessClass.UnitSize.
                                    dataGridViewBillGeneration["FreeUpcQty", e.RowIndex].Value = freeqty;
                                    dataGridViewBillGeneration["FreeUpcQty", e.RowIndex].ReadOnly = true;
                                    
                                }
                                else if (OnlyDisplayWholesaleUnit == "WholesaleUnit")
                                {
                                    freeqty = Convert.ToDouble(dt.Rows[0]["BoxSize"]);
                                    UOM = Convert.ToString(dt.Rows[0]["WholesaleUnit"]);
                                    // Unlike the popup path, the product-driven wholesale unit
                                    // leaves the unit cell editable.
                                    dataGridViewBillGeneration["unit", e.RowIndex].ReadOnly = false;
                                    dataGridViewBillGeneration["FreeUpcQty", e.RowIndex].Value = freeqty;
                                    // The box size from the product row is shown in FreeUpcQty and
                                    // locked, so only the unit can still be changed.
                                    dataGridViewBillGeneration["FreeUpcQty", e.RowIndex].ReadOnly = true;
                                }
                                else if (OnlyDisplayWholesaleUnit == "RetailUnit")
                                {
                                    // Same as the wholesale branch, but the unit comes from the
                                    // retail UOM column. BoxSize is still used as the size.
                                    freeqty = Convert.ToDouble(dt.Rows[0]["BoxSize"]);
                                    UOM = Convert.ToString(dt.Rows[0]["UOM"]);
                                    dataGridViewBillGeneration["unit", e.RowIndex].ReadOnly = false;
                                    dataGridViewBillGeneration["FreeUpcQty", e.RowIndex].Value = freeqty;
                                    dataGridViewBillGeneration["FreeUpcQty", e.RowIndex].ReadOnly = true;
                                }
                            }
                            else
                            {
                                // Without unit calculation the retail UOM is used and the unit
                                // cell stays editable.
                                UOM = dt.Rows[0]["UOM"].ToString();
                                // Unlocking here undoes a lock that an earlier popup choice may
                                // have put on this row's unit cell.
                                dataGridViewBillGeneration["unit", e.RowIndex].ReadOnly = false;
                            }
                            // GSTrat is kept as text in a shared field. The GSTCal branch later
                            // divides by it without looking the product up again.
                            GSTrat = dt.Rows[0]["GSTrate"].ToString();


                            // All prices are rounded to 2 decimals as they are read.
                            double time = Math.Round(Convert.ToDouble(dt.Rows[0]["PricePerUnit"]), 2);

                            // The query wraps SalePrice in ISNULL, so a missing sale price arrives
                            // as 0 rather than DBNull.
                            sp = Math.Round(Convert.ToDouble(dt.Rows[0]["SalePrice"]), 2);
                            // MRP has no ISNULL in the query, so a DBNull MRP throws here and ends
                            // in the catch.
                            MRPrice = Math.Round(Convert.ToDouble(dt.Rows[0]["MRP"]), 2);

                           
                            // The flag is compared as the text "True". Any other value leaves the
                            // GSTCal cell as it was.
                            if (ProductWiseInclusiveandExclusiveGstCalculation == "True")
                            {
                                // With per-product inclusive/exclusive GST on, the row's GSTCal
                                // cell shows the mode currently held in ItemRateGstCalculation.
                                dataGridViewBillGeneration["GSTCal", e.RowIndex].Value = ItemRateGstCalculation;
                            }

                            // "IncludedGst" keeps the stored price as the rate. Every other value
                            // takes the tax out of the stored price.
                            if (ItemRateGstCalculation == "IncludedGst")
                            {
                                // time is already a double, so this only rounds it. A stored price
                                // of 118 gives a rate of 118.00.
                                rate = Math.Round(Convert.ToDouble(time), 2);
                            }
                            else
                            {
                                // A price of 118 with GST 18 gives 118 / 118 * 100 = 100.00. A GST
                                // rate that is empty or not a number throws a FormatException.
                                rate = Math.Round(Convert.ToDouble(time) / (Convert.ToDouble(GSTrat) + 100) * 100, 2);
                            }
                            
                            // Convert.ToString turns DBNull into an empty string, so a field the
                            // product leaves blank counts as empty in the checks below.
                            ProdField1Value= Convert.ToString(dt.Rows[0]["Field1Value"]);
                            ProdField2Value = Convert.ToString(dt.Rows[0]["Field2Value"]);
                            ProdField3Value = Convert.ToString(dt.Rows[0]["Field3Value"]);
                            ProdField4Value = Convert.ToString(dt.Rows[0]["Field4Value"]);
                            ProdField5Value = Convert.ToString(dt.Rows[0]["Field5Value"]);
                            ProdField6Value = Convert.ToString(dt.Rows[0]["Field6Value"]);

                            // Only non-empty product fields are copied. A Field column whose label
                            // marks it as a free-quantity extra gets 0 instead of the product
                            // value.
                            if (!string.IsNullOrEmpty(ProdField1Value))
                            {
                                // IsFreeQtyExtraLabel is asked about the column's label, not about
                                // the product's value.
                                if (IsFreeQtyExtraLabel(Field1Label))
                                {
                                    // 0 is written as a number, while the else branch writes the
                                    // product value as text.
                                    dataGridViewBillGeneration[Field1Label, e.RowIndex].Value = 0;
                                }
                                else
                                {
                                    dataGridViewBillGeneration[Field1Label, e.RowIndex].Value = ProdField1Value;
                                }
                            }
                                
                            // Field2 follows the same rule as Field1, but the last-price block
                            // further down may write over it.
                            if (!string.IsNullOrEmpty(ProdField2Value))
                            {
                                if (IsFreeQtyExtraLabel(Field2Label))
                                {
                                    dataGridViewBillGeneration[Field2Label, e.RowIndex].Value = 0;
                                }
                                else
                                {
                                    dataGridViewBillGeneration[Field2Label, e.RowIndex].Value = ProdField2Value;
                                }
                            }
                                
                            // Fields 3 to 6 repeat the same rule, each against its own label and
                            // product value.
                            if (!string.IsNullOrEmpty(ProdField3Value))
                            {
                                if (IsFreeQtyExtraLabel(Field3Label))
                                {
                                    dataGridViewBillGeneration[Field3Label, e.RowIndex].Value = 0;
                                }
                                else
                                {
                                    dataGridViewBillGeneration[Field3Label, e.RowIndex].Value = ProdField3Value;
                                }
                            }
                                
                            if (!string.IsNullOrEmpty(ProdField4Value))
                            {
                                if (IsFreeQtyExtraLabel(Field4Label))
                                {
                                    dataGridViewBillGeneration[Field4Label, e.RowIndex].Value = 0;
                                }
                                else
                                {
                                    dataGridViewBillGeneration[Field4Label, e.RowIndex].Value = ProdField4Value;
                                }
                            }
                                
                            if (!string.IsNullOrEmpty(ProdField5Value))
                            {
                                if (IsFreeQtyExtraLabel(Field5Label))
                                {
                                    dataGridViewBillGeneration[Field5Label, e.RowIndex].Value = 0;
                                }
                                else
                                {
                                    dataGridViewBillGeneration[Field5Label, e.RowIndex].Value = ProdField5Value;
                                }
                            }
                                
                            if (!string.IsNullOrEmpty(ProdField6Value))
                            {
                                if (IsFreeQtyExtraLabel(Field6Label))
                                {
                                    dataGridViewBillGeneration[Field6Label, e.RowIndex].Value = 0;
                                }
                                else
                                {
                                    dataGridViewBillGeneration[Field6Label, e.RowIndex].Value = ProdField6Value;
                                }
                            }
                                


                            // This runs after the loop above, so it overrides whatever that loop
                            // put into the Field2 column.
                            if (!String.IsNullOrEmpty(Field2Label))
                            {
                                // A free-quantity extra column is reset to 0 and left editable
                                // whatever the last-price setting says.
                                if (IsFreeQtyExtraLabel(Field2Label))
                                {
                                    dataGridViewBillGeneration[Field2Label, e.RowIndex].Value = 0;
                                    // ReadOnly is cleared here because an earlier last-price
                                    // lookup on this row may have locked the cell.
                                    dataGridViewBillGeneration[Field2Label, e.RowIndex].ReadOnly = false;
                                }
                                else if (LPPrice == "True")
                                {
                                    // Last purchase price: PricePerUnit from the active row with
                                    // the highest PPDID among this item's purchase lines. The MAX
                                    // subquery does not filter on Flag, so if that latest line is
                                    // not active the result is empty.
                                    str = " SELECT PricePerUnit FROM PurchaseProductDtls WHERE Flag='A' AND PPDID=( SELECT MAX(PPDID) FROM PurchaseProductDtls " +
                                        "WHERE Itemname=N'" + Item.TrimStart(new Char[] { }).Replace("'", "''") + "')";
                                    // The last price is handled as text and is not converted to a
                                    // number here.
                                    string x = objCU.getvalue(str);
                                    if (string.IsNullOrEmpty(x))
                                    {
                                        // No earlier purchase, or an empty result, shows as 0.
                                        x = "0";
                                    }
                                    // The cell gets the last price as the text that getvalue
                                    // returned.
                                    dataGridViewBillGeneration[Field2Label, e.RowIndex].Value = x;
                                    // The last purchase price is shown read-only. The other two
                                    // paths leave Field2 editable.
                                    dataGridViewBillGeneration[Field2Label, e.RowIndex].ReadOnly = true;
                                    // All reads from dt are done by this point, so clearing it
                                    // here leaves nothing below that depends on it.
                                    dt.Clear();
                                }
                                else
                                {
                                    // With the last-price setting off, Field2 is blanked for the
                                    // user to fill in.
                                    dataGridViewBillGeneration[Field2Label, e.RowIndex].Value = "";
                                    dataGridViewBillGeneration[Field2Label, e.RowIndex].ReadOnly = false;
                                }
                            }

                            int rowcount = dataGridViewBillGeneration.CurrentCell.ColumnIndex;
                            // The stock shown is the figure read from the product row at the time
                            // of this lookup.
                            dataGridViewBillGeneration["Stock", e.RowIndex].Value = stk;
                                                      

                            dataGridViewBillGeneration["HSNcode", e.RowIndex].Value = hsn;

                            // A quantity already in the row is kept. Only an empty cell is set to
                            // 0.
                            if (dataGridViewBillGeneration["Qty", e.RowIndex].Value == null)
                            {
                                dataGridViewBillGeneration["Qty", e.RowIndex].Value = 0;
                            }

                            // FreeQty is always reset to 0 on a product lookup.
                            dataGridViewBillGeneration["FreeQty", e.RowIndex].Value = 0;
                            // When OnlyDisplayWholesaleUnit holds any value other than empty,
                            // WholesaleUnit or RetailUnit, the box-size block never sets UOM, so
                            // this writes whatever the shared UOM held from an earlier call.
                            dataGridViewBillGeneration["unit", e.RowIndex].Value = UOM;
                            if (dataGridViewBillGeneration["Price", e.RowIndex].Value == null)
                            {
                                // rate is the GST-adjusted price worked out above. It equals the
                                // stored price only in IncludedGst mode.
                                dataGridViewBillGeneration["Price", e.RowIndex].Value = rate;
                            }
                            else
                            {
                                // Both branches write the looked-up rate, so any price already in
                                // the row is replaced.
                                dataGridViewBillGeneration["Price",e.RowIndex].Value = rate;

                            }
                            
                            if (dataGridViewBillGeneration["Discount", e.RowIndex].Value == null)
                            {
                                // A new row starts with no discount, and the percent rule further
                                // down may still replace this 0.
                                dataGridViewBillGeneration["Discount", e.RowIndex].Value = 0;
                            }
                            else
                            {
                                //-------------slab method--------------
                                string val = dataGridViewBillGeneration["Discount", e.RowIndex].Value.ToString();
                                // An existing discount entry is passed as text to
                                // DisSlabInPurchase, and the number returned replaces it.
                                double disval = objdal.DisSlabInPurchase(val);
                                // Whatever DisSlabInPurchase returns becomes the row's discount,
                                // before the percent rule below runs.
                                dataGridViewBillGeneration["Discount", e.RowIndex].Value = disval;
                            }

                            // CellDisPercent is given 0 when null, so the ToString call below does
                            // not hit a null value.
                            if (dataGridViewBillGeneration["CellDisPercent", e.RowIndex].Value == null)
                            {                                
                                dataGridViewBillGeneration["CellDisPercent", e.RowIndex].Value = 0;
                            }
                                
                            // Sell price and MRP are filled only when empty, so values the user
                            // has entered are kept.
                            if (dataGridViewBillGeneration["sellprice", e.RowIndex].Value == null)
                            {
                                // sp is the sale price read from the product row, rounded to 2
                                // decimals.
                                dataGridViewBillGeneration["sellprice", e.RowIndex].Value = sp;
                            }
                            if (dataGridViewBillGeneration["MRP", e.RowIndex].Value == null)
                            {
                                // MRP is filled only when empty, so an MRP typed before the item
                                // was picked survives the lookup.
                                dataGridViewBillGeneration["MRP", e.RowIndex].Value = MRPrice;
                            }

                            combo = new ComboBox();

                            // The GST cell takes the product's GST rate whether or not it
                            // already holds a value.
                            if (dataGridViewBillGeneration["GSTrate", e.RowIndex].Value == null)
                            {
                                // GSTrat is a string, so the cell gets the rate as text rather
                                // than as a number.
                                dataGridViewBillGeneration["GSTrate", e.RowIndex].Value = GSTrat;
                            }
                            else
                            {
                                dataGridViewBillGeneration["GSTrate", e.RowIndex].Value = GSTrat;
                            }

                            // The percent discount is applied to Total and overwrites the slab
                            // discount set above. For example Total 500 at 10 gives 50.00, and a
                            // percent of 0 sets the discount to 0.
                            if (dataGridViewBillGeneration["CellDisPercent", e.RowIndex].Value.ToString() != string.Empty)
                            {
                                dataGridViewBillGeneration["Discount", e.RowIndex].Value =
                                    Math.Round(Convert.ToDouble(dataGridViewBillGeneration["Total", e.RowIndex].Value) *
                                    Convert.ToDouble(dataGridViewBillGeneration["CellDisPercent", e.RowIndex].Value) / 100, 2);
                            }
                            // With a zero price this block is skipped, and Taxableamt keeps
                            // whatever it held before.
                            if (Convert.ToDouble(dataGridViewBillGeneration["Price", e.RowIndex].Value) != 0 &&
                                dataGridViewBillGeneration["Price", e.RowIndex].Value.ToString() != string.Empty)
                            {
                                // Taxable amount is Total minus Discount, rounded to 2 decimals.
                                // For example 500 - 50 = 450.00.
                                dataGridViewBillGeneration["Taxableamt", e.RowIndex].Value = Math.Round(
                                    (Convert.ToDouble(dataGridViewBillGeneration["Total", e.RowIndex].Value) - Convert.ToDouble(dataGridViewBillGeneration["Discount", e.RowIndex].Value)), 2);
                            }
                        }
                        else
                        {
                            //WholesaleUnitCalculation
                            if (CalculationByWholesaleUnit == "True" || CalculationByUnitSize == "True")
                            {
                                // Returning here skips sumOfGridColumn at the end of the method.
                                if (string.IsNullOrEmpty(Item))
                                {
                                    return;
                                }
                                // A name with no active product still opens the unit popup in
                                // either unit mode, so the user picks a unit for the new item.
                                UnitPopup y = new UnitPopup(Item); 
                                // Same popup as for a known product. UOM is re-read after Dispose,
                                // but freeqty keeps the value from the non-OK branch, or 0 when
                                // the popup returned OK.
                                if (y.ShowDialog() != DialogResult.OK)
                                {
                                    UOM = DataAccessClass.UnitId;
                                    freeqty = DataAccessClass.UnitSize;
                                }
                                y.Dispose();
                                // Only UOM is read again after Dispose on this path. The
                                // known-product path reads freeqty again too.
                                UOM = DataAccessClass.UnitId;
                                dataGridViewBillGeneration["unit", e.RowIndex].Value = UOM;
                                // The chosen unit and size are locked in the same way as for a
                                // known product.
                                dataGridViewBillGeneration["unit", e.RowIndex].ReadOnly = true;
                                dataGridViewBillGeneration["FreeUpcQty", e.RowIndex].Value = freeqty;
                                dataGridViewBillGeneration["FreeUpcQty", e.RowIndex].ReadOnly = true;

                            }
                            // Quantity, discount and unit size are filled only when empty, as on a
                            // known product, while FreeQty and GSTrate are always reset.
                            if (dataGridViewBillGeneration["Qty", e.RowIndex].Value == null)
                            {
                                dataGridViewBillGeneration["Qty", e.RowIndex].Value = 0;
                            }

                            dataGridViewBillGeneration["FreeQty", e.RowIndex].Value = 0;
                            if (dataGridViewBillGeneration["Discount", e.RowIndex].Value == null)
                            {
                                // Unlike a known product, an existing discount is kept here as it
                                // is, with no slab conversion.
                                dataGridViewBillGeneration["Discount", e.RowIndex].Value = 0;
                            }
                            // A new item has no stored GST rate, so the row starts at "0".
                            dataGridViewBillGeneration["GSTrate", e.RowIndex].Value = "0";
                            
                            // Unit-size mode defaults the unit size to 1 and other modes default
                            // it to 0, in both cases only when the cell is empty.
                            if (CalculationByUnitSize == "True")
                            {
                                if (dataGridViewBillGeneration["FreeUpcQty", e.RowIndex].Value == null)
                                {
                                    dataGridViewBillGeneration["FreeUpcQty", e.RowIndex].Value = 1;
                                }
                            }
                            else if (dataGridViewBillGeneration["FreeUpcQty", e.RowIndex].Value == null)
                            {
                                dataGridViewBillGeneration["FreeUpcQty", e.RowIndex].Value = 0;
                            }
                            // Splits the typed name on single spaces and hands out the words in
                            // order. The first word is the company, the second is the group, and
                            // the next six go to Field1 to Field6. Any further words are collected
                            // in strSetProName, each with a leading space. For example "ABC Shirt
                            // Red XL" gives company ABC, group Shirt, Field1 Red and Field2 XL.
                            if (DataAccessClass.SetProductName == "True")
                            {
                                // strSetProName is reset so that words left over from an earlier
                                // row do not carry into this one.
                                strSetProName = "";
                                // Item is already known to be non-empty from the check further up,
                                // so this test always passes here.
                                if (!Item.Equals(""))
                                {
                                    //Follow CommCompSpl_Itemname Format
                                    string[] words1 = Item.Split(' ');
                                    // Clearing all six holders makes the first word after the
                                    // group go to Field1 instead of queueing behind values from
                                    // the last product lookup.
                                    ProdField1Value = "";
                                    ProdField2Value = "";
                                    ProdField3Value = "";
                                    ProdField4Value = "";
                                    ProdField5Value = "";
                                    ProdField6Value = "";
                                    // An empty word between two spaces is assigned to a slot but
                                    // leaves it empty, so the next word goes into the same slot.
                                    foreach (string word in words1)
                                    {
                                        if (string.IsNullOrEmpty(arrConName))
                                        {
                                            // The company word is kept exactly as typed, including
                                            // its case, and is checked by exact name against
                                            // ProComMaster.
                                            arrConName = word;
                                            //Comany Name Insert Master
                                            string strSlsCheck = "Select * from ProComMaster where ProComName=N'" + arrConName.Replace("'", "''") + "'";
                                            DataTable dtSlsCheck = new DataTable();
                                            // A company is added to ProComMaster as active ('A')
                                            // only when no row with that name exists yet, so
                                            // repeating the name does not add duplicates.
                                            if (objdal.GetDataTable(strSlsCheck).Rows.Count <= 0)
                                            {
                                                // The new company is stored with Flag 'A'. The quote
                                                // doubling matches the lookup above, so both use the
                                                // same text.
                                                objdal.InsertUpdateDeleteData("Insert into ProComMaster(ProComName,Flag)values(N'" + arrConName.Replace("'", "''") + "','A')");
                                            }
                                            dataGridViewBillGeneration["ProComName", e.RowIndex].Value = arrConName;
                                        }
                                        else if (string.IsNullOrEmpty(arrSplName))
                                        {
                                            arrSplName = word;
                                            // The group cell is set before the master check and
                                            // again after it, so it already holds the word if the
                                            // check or insert throws.
                                            dataGridViewBillGeneration["ProGrpName", e.RowIndex].Value = arrSplName;                                            
                                            string strSlsCheckGroupName = "Select * from ProGroupMaster where ProGroupName=N'" + arrSplName.Replace("'", "''") + "'";
                                            DataTable dtSlsCheckGroupName = new DataTable();
                                            // Same rule for the group in ProGroupMaster.
                                            if (objdal.GetDataTable(strSlsCheckGroupName).Rows.Count <= 0)
                                            {
                                                // New groups are inserted the same way as companies,
                                                // with Flag 'A'.
                                                objdal.InsertUpdateDeleteData("Insert into ProGroupMaster(ProGroupName,Flag)values(N'" + arrSplName.Replace("'", "''") + "','A')");
                                            }

                                            dataGridViewBillGeneration["ProGrpName", e.RowIndex].Value = arrSplName;
                                        }
                                        else if (string.IsNullOrEmpty(ProdField1Value))
                                        {
                                            // Words after the group fill the six Field holders in
                                            // order, and each word is also written to the column
                                            // named by its label.
                                            ProdField1Value = word;
                                            // Indexing the grid by Field1Label needs that label to
                                            // match an existing column name.
                                            dataGridViewBillGeneration[Field1Label, e.RowIndex].Value = ProdField1Value;
                                        }
                                        else if (string.IsNullOrEmpty(ProdField2Value))
                                        {
                                            ProdField2Value = word;
                                            dataGridViewBillGeneration[Field2Label, e.RowIndex].Value = ProdField2Value;
                                        }
                                        else if (string.IsNullOrEmpty(ProdField3Value))
                                        {
                                            ProdField3Value = word;
                                            dataGridViewBillGeneration[Field3Label, e.RowIndex].Value = ProdField3Value;
                                        }
                                        else if (string.IsNullOrEmpty(ProdField4Value))
                                        {
                                            ProdField4Value = word;
                                            dataGridViewBillGeneration[Field4Label, e.RowIndex].Value = ProdField4Value;
                                        }
                                        else if (string.IsNullOrEmpty(ProdField5Value))
                                        {
                                            ProdField5Value = word;
                                            dataGridViewBillGeneration[Field5Label, e.RowIndex].Value = ProdField5Value;
                                        }
                                        else if (string.IsNullOrEmpty(ProdField6Value))
                                        {
                                            ProdField6Value = word;
                                            dataGridViewBillGeneration[Field6Label, e.RowIndex].Value = ProdField6Value;
                                        }                                        
                                        else
                                        {
                                            // With nine words, the ninth is appended here and
                                            // strSetProName becomes a space followed by that word.
                                            // Each further word adds one more space and word.
                                            strSetProName = strSetProName + " " + word;
                                        }
                                    }

                                }
                            }
                        }
                    }
                }
                else if (cell.OwningColumn.Name == "GSTCal")
                {
                    // Leaving GSTCal recomputes the rate from the row's Price using the GSTrat
                    // from the last product lookup. With per-product mode on, the chosen mode
                    // becomes the current one first.
                    string Item = Convert.ToString(dataGridViewBillGeneration.CurrentCell.EditedFormattedValue);
                    // Choosing a mode in one row changes the shared ItemRateGstCalculation, so
                    // later product lookups on other rows use that mode too.
                    if (ProductWiseInclusiveandExclusiveGstCalculation == "True")
                    {
                        ItemRateGstCalculation = Item;
                    }
                    // A null Price converts to 0 and so gives a rate of 0. Non-numeric text throws
                    // and goes to the catch.
                    sp = Convert.ToDouble(dataGridViewBillGeneration["Price", e.RowIndex].Value);
                    if (ItemRateGstCalculation == "IncludedGst")
                    {
                        // Included mode only rounds, so 236.456 becomes 236.46.
                        rate = Math.Round(Convert.ToDouble(sp), 2);
                    }
                    else
                    {
                        // Same tax-removal formula as on lookup: 236 at 18 gives 200.00.
                        rate = Math.Round(Convert.ToDouble(sp) / (Convert.ToDouble(GSTrat) + 100) * 100, 2);
                    }
                }
                else if (cell.OwningColumn.Name == "ProComName")
                {
                    // The company comes from the text still being typed, while the group is the
                    // committed Value of its cell.
                    string CmpName = Convert.ToString(dataGridViewBillGeneration.CurrentCell.EditedFormattedValue);
                    string SplName = Convert.ToString(dataGridViewBillGeneration["ProGrpName", e.RowIndex].Value);
                    if (DataAccessClass.SetProductName == "True")
                    {
                        // Only the name "NA" itself is treated as no company.
                        if (CmpName == string.Empty || CmpName == null || CmpName == "NA")
                        {
                            CmpName = "";
                        }
                        // SetProductNameInItemname fills strSetProName. Item here is the class
                        // member, not the local from the ItemName branch, which is out of scope.
                        SetProductNameInItemname(CmpName, SplName, ProdField1Value, ProdField2Value, ProdField3Value, ProdField4Value, ProdField5Value, ProdField6Value);
                        // The new ItemName is the shared Item followed by strSetProName as
                        // SetProductNameInItemname left it.
                        dataGridViewBillGeneration["ItemName", e.RowIndex].Value = Item + strSetProName;
                    }
                }
                else if (cell.OwningColumn.Name == "ProGrpName")
                {
                    // This mirrors the company branch. Here the group is the text being typed, and
                    // the company is read through its cell's EditedFormattedValue.
                    string CmpName = Convert.ToString(dataGridViewBillGeneration["ProComName", e.RowIndex].EditedFormattedValue);
                    string SplName = Convert.ToString(dataGridViewBillGeneration.CurrentCell.EditedFormattedValue);
                    if (DataAccessClass.SetProductName == "True")
                    {
                        if (SplName == string.Empty || SplName == null || SplName == "NA")
                        {
                            SplName = "";
                        }
                        SetProductNameInItemname(CmpName, SplName, ProdField1Value, ProdField2Value, ProdField3Value, ProdField4Value, ProdField5Value, ProdField6Value);
                        // The same concatenation as in the company branch, with the rebuilt group
                        // included.
                        dataGridViewBillGeneration["ItemName", e.RowIndex].Value = Item + strSetProName;
                    }
                }
                else if (!string.IsNullOrEmpty(Field1Label) && cell.OwningColumn.Name == Field1Label)
                {
                    // In each Field branch the column being left supplies its uncommitted edited
                    // text, while the other columns supply their committed Value.
                    if (cell.OwningColumn.Name == Field1Label)
                    {
                        // Company and group are read through EditedFormattedValue. For a cell that
                        // is not being edited, that is its formatted display value.
                        string SplName = Convert.ToString(dataGridViewBillGeneration["ProGrpName", e.RowIndex].EditedFormattedValue);
                        string CmpName = Convert.ToString(dataGridViewBillGeneration["ProComName", e.RowIndex].EditedFormattedValue);
                                                
                        // The branch condition already requires a non-empty Field1Label, so this
                        // check always passes here.
                        if (!string.IsNullOrEmpty(Field1Label))
                        {
                            ProdField1Value = Convert.ToString(dataGridViewBillGeneration.CurrentCell.EditedFormattedValue);
                        }
                        // A field without a label keeps whatever its shared holder had from the
                        // last lookup, split or rebuild.
                        if (!string.IsNullOrEmpty(Field2Label))
                        {
                            ProdField2Value = Convert.ToString(dataGridViewBillGeneration[Field2Label, e.RowIndex].Value);
                        }
                        if (!string.IsNullOrEmpty(Field3Label))
                        {
                            ProdField3Value = Convert.ToString(dataGridViewBillGeneration[Field3Label, e.RowIndex].Value);
                        }
                        if (!string.IsNullOrEmpty(Field4Label))
                        {
                            ProdField4Value = Convert.ToString(dataGridViewBillGeneration[Field4Label, e.RowIndex].Value);
                        }
                        if (!string.IsNullOrEmpty(Field5Label))
                        {
                            ProdField5Value = Convert.ToString(dataGridViewBillGeneration[Field5Label, e.RowIndex].Value);
                        }
                        if (!string.IsNullOrEmpty(Field6Label))
                        {
                            ProdField6Value = Convert.ToString(dataGridViewBillGeneration[Field6Label, e.RowIndex].Value);
                        }

                        // Without SetProductName the field holders are still refreshed, but
                        // ItemName is left as it is.
                        if (DataAccessClass.SetProductName == "True")
                        {                            
                            // Empty and NA names are both passed on as empty strings, for the
                            // company here and the group below.
                            if (CmpName == string.Empty || CmpName == null || CmpName == "NA")
                            {
                                CmpName = "";
                            }
                            if (SplName == string.Empty || SplName == null || SplName == "NA")
                            {
                                SplName = "";
                            }
                            // All eight parts go to SetProductNameInItemname, and the field being
                            // left supplies its uncommitted text.
                            SetProductNameInItemname(CmpName, SplName, ProdField1Value, ProdField2Value, ProdField3Value, ProdField4Value, ProdField5Value, ProdField6Value);
                            // Unlike the ProComName and ProGrpName branches, the Field branches
                            // write Item without appending strSetProName.
                            dataGridViewBillGeneration["ItemName", e.RowIndex].Value = Item;
                        }
                    }
                }
                else if (!string.IsNullOrEmpty(Field2Label) && cell.OwningColumn.Name == Field2Label)
                {
                    // Same steps as the Field1 branch, except that Field2 takes the text being
                    // typed and Field1 its committed Value.
                    if (cell.OwningColumn.Name == Field2Label)
                    {
                        string SplName = Convert.ToString(dataGridViewBillGeneration["ProGrpName", e.RowIndex].EditedFormattedValue);
                        string CmpName = Convert.ToString(dataGridViewBillGeneration["ProComName", e.RowIndex].EditedFormattedValue);

                        if (!string.IsNullOrEmpty(Field1Label))
                        {
                            ProdField1Value = Convert.ToString(dataGridViewBillGeneration[Field1Label, e.RowIndex].Value);
                        }
                        if (!string.IsNullOrEmpty(Field2Label))
                        {
                            ProdField2Value = Convert.ToString(dataGridViewBillGeneration.CurrentCell.EditedFormattedValue);
                        }
                        if (!string.IsNullOrEmpty(Field3Label))
                        {
                            ProdField3Value = Convert.ToString(dataGridViewBillGeneration[Field3Label, e.RowIndex].Value);
                        }
                        if (!string.IsNullOrEmpty(Field4Label))
                        {
                            ProdField4Value = Convert.ToString(dataGridViewBillGeneration[Field4Label, e.RowIndex].Value);
                        }
                        if (!string.IsNullOrEmpty(Field5Label))
                        {
                            ProdField5Value = Convert.ToString(dataGridViewBillGeneration[Field5Label, e.RowIndex].Value);
                        }
                        if (!string.IsNullOrEmpty(Field6Label))
                        {
                            ProdField6Value = Convert.ToString(dataGridViewBillGeneration[Field6Label, e.RowIndex].Value);
                        }

                        // As in the Field1 branch, ItemName is rewritten only with SetProductName
                        // on.
                        if (DataAccessClass.SetProductName == "True")
                        {
                            if (CmpName == string.Empty || CmpName == null || CmpName == "NA")
                            {
                                CmpName = "";
                            }
                            if (SplName == string.Empty || SplName == null || SplName == "NA")
                            {
                                SplName = "";
                            }
                            SetProductNameInItemname(CmpName, SplName, ProdField1Value, ProdField2Value, ProdField3Value, ProdField4Value, ProdField5Value, ProdField6Value);
                            dataGridViewBillGeneration["ItemName", e.RowIndex].Value = Item;
                        }
                    }
                }
                else if (!string.IsNullOrEmpty(Field3Label) && cell.OwningColumn.Name == Field3Label)
                {
                    // Same steps again, with Field3 taking the text being typed and the other
                    // fields their committed values.
                    if (cell.OwningColumn.Name == Field3Label)
                    {
                        string SplName = Convert.ToString(dataGridViewBillGeneration["ProGrpName", e.RowIndex].EditedFormattedValue);
                        string CmpName = Convert.ToString(dataGridViewBillGeneration["ProComName", e.RowIndex].EditedFormattedValue);

                        if (!string.IsNullOrEmpty(Field1Label))
                        {
                            ProdField1Value = Convert.ToString(dataGridViewBillGeneration[Field1Label, e.RowIndex].Value);
                        }
                        if (!string.IsNullOrEmpty(Field2Label))
                        {
                            ProdField2Value = Convert.ToString(dataGridViewBillGeneration[Field2Label, e.RowIndex].Value);
                        }
                        if (!string.IsNullOrEmpty(Field3Label))
                        {
                            ProdField3Value = Convert.ToString(dataGridViewBillGeneration.CurrentCell.EditedFormattedValue);
                        }
                        if (!string.IsNullOrEmpty(Field4Label))
                        {
                            ProdField4Value = Convert.ToString(dataGridViewBillGeneration[Field4Label, e.RowIndex].Value);
                        }
                        if (!string.IsNullOrEmpty(Field5Label))
                        {
                            ProdField5Value = Convert.ToString(dataGridViewBillGeneration[Field5Label, e.RowIndex].Value);
                        }
                        if (!string.IsNullOrEmpty(Field6Label))
                        {
                            ProdField6Value = Convert.ToString(dataGridViewBillGeneration[Field6Label, e.RowIndex].Value);
                        }

                        // The rebuild is again gated on SetProductName, with empty or NA company
                        // and group names passed on as empty.
                        if (DataAccessClass.SetProductName == "True")
                        {
                            if (CmpName == string.Empty || CmpName == null || CmpName == "NA")
                            {
                                CmpName = "";
                            }
                            if (SplName == string.Empty || SplName == null || SplName == "NA")
                            {
                                SplName = "";
                            }
                            SetProductNameInItemname(CmpName, SplName, ProdField1Value, ProdField2Value, ProdField3Value, ProdField4Value, ProdField5Value, ProdField6Value);
                            dataGridViewBillGeneration["ItemName", e.RowIndex].Value = Item;
                        }
                    }
                }
                else if (!string.IsNullOrEmpty(Field4Label) && cell.OwningColumn.Name == Field4Label)
                {
                    // Same steps again, with Field4 taking the text being typed.
                    if (cell.OwningColumn.Name == Field4Label)
                    {
                        string SplName = Convert.ToString(dataGridViewBillGeneration["ProGrpName", e.RowIndex].EditedFormattedValue);
                        string CmpName = Convert.ToString(dataGridViewBillGeneration["ProComName", e.RowIndex].EditedFormattedValue);

                        if (!string.IsNullOrEmpty(Field1Label))
                        {
                            ProdField1Value = Convert.ToString(dataGridViewBillGeneration[Field1Label, e.RowIndex].Value);
                        }
                        if (!string.IsNullOrEmpty(Field2Label))
                        {
                            ProdField2Value = Convert.ToString(dataGridViewBillGeneration[Field2Label, e.RowIndex].Value);
                        }
                        if (!string.IsNullOrEmpty(Field3Label))
                        {
                            ProdField3Value = Convert.ToString(dataGridViewBillGeneration[Field3Label, e.RowIndex].Value);
                        }
                        if (!string.IsNullOrEmpty(Field4Label))
                        {
                            ProdField4Value = Convert.ToString(dataGridViewBillGeneration.CurrentCell.EditedFormattedValue);
                        }
                        if (!string.IsNullOrEmpty(Field5Label))
                        {
                            ProdField5Value = Convert.ToString(dataGridViewBillGeneration[Field5Label, e.RowIndex].Value);
                        }
                        if (!string.IsNullOrEmpty(Field6Label))
                        {
                            ProdField6Value = Convert.ToString(dataGridViewBillGeneration[Field6Label, e.RowIndex].Value);
                        }

                        if (DataAccessClass.SetProductName == "True")
                        {
                            if (CmpName == string.Empty || CmpName == null || CmpName == "NA")
                            {
                                CmpName = "";
                            }
                            if (SplName == string.Empty || SplName == null || SplName == "NA")
                            {
                                SplName = "";
                            }
                            SetProductNameInItemname(CmpName, SplName, ProdField1Value, ProdField2Value, ProdField3Value, ProdField4Value, ProdField5Value, ProdField6Value);
                            dataGridViewBillGeneration["ItemName", e.RowIndex].Value = Item;
                        }
                    }
                }
                else if (!string.IsNullOrEmpty(Field5Label) && cell.OwningColumn.Name == Field5Label)
                {
                    // Same steps again, with Field5 taking the text being typed.
                    if (cell.OwningColumn.Name == Field5Label)
                    {
                        string SplName = Convert.ToString(dataGridViewBillGeneration["ProGrpName", e.RowIndex].EditedFormattedValue);
                        string CmpName = Convert.ToString(dataGridViewBillGeneration["ProComName", e.RowIndex].EditedFormattedValue);

                        if (!string.IsNullOrEmpty(Field1Label))
                        {
                            ProdField1Value = Convert.ToString(dataGridViewBillGeneration[Field1Label, e.RowIndex].Value);
                        }
                        if (!string.IsNullOrEmpty(Field2Label))
                        {
                            ProdField2Value = Convert.ToString(dataGridViewBillGeneration[Field2Label, e.RowIndex].Value);
                        }
                        if (!string.IsNullOrEmpty(Field3Label))
                        {
                            ProdField3Value = Convert.ToString(dataGridViewBillGeneration[Field3Label, e.RowIndex].Value);
                        }
                        if (!string.IsNullOrEmpty(Field4Label))
                        {
                            ProdField4Value = Convert.ToString(dataGridViewBillGeneration[Field4Label, e.RowIndex].Value);
                        }
                        if (!string.IsNullOrEmpty(Field5Label))
                        {
                            ProdField5Value = Convert.ToString(dataGridViewBillGeneration.CurrentCell.EditedFormattedValue);
                        }
                        if (!string.IsNullOrEmpty(Field6Label))
                        {
                            ProdField6Value = Convert.ToString(dataGridViewBillGeneration[Field6Label, e.RowIndex].Value);
                        }

                        if (DataAccessClass.SetProductName == "True")
                        {
                            if (CmpName == string.Empty || CmpName == null || CmpName == "NA")
                            {
                                CmpName = "";
                            }
                            if (SplName == string.Empty || SplName == null || SplName == "NA")
                            {
                                SplName = "";
                            }
                            SetProductNameInItemname(CmpName, SplName, ProdField1Value, ProdField2Value, ProdField3Value, ProdField4Value, ProdField5Value, ProdField6Value);
                            dataGridViewBillGeneration["ItemName", e.RowIndex].Value = Item;
                        }
                    }
                }
                else if (!string.IsNullOrEmpty(Field6Label) && cell.OwningColumn.Name == Field6Label)
                {
                    // Same steps again, with Field6 taking the text being typed and Fields 1 to 5
                    // their committed values.
                    if (cell.OwningColumn.Name == Field6Label)
                    {
                        string SplName = Convert.ToString(dataGridViewBillGeneration["ProGrpName", e.RowIndex].EditedFormattedValue);
                        string CmpName = Convert.ToString(dataGridViewBillGeneration["ProComName", e.RowIndex].EditedFormattedValue);

                        if (!string.IsNullOrEmpty(Field1Label))
                        {
                            ProdField1Value = Convert.ToString(dataGridViewBillGeneration[Field1Label, e.RowIndex].Value);
                        }
                        if (!string.IsNullOrEmpty(Field2Label))
                        {
                            ProdField2Value = Convert.ToString(dataGridViewBillGeneration[Field2Label, e.RowIndex].Value);
                        }
                        if (!string.IsNullOrEmpty(Field3Label))
                        {
                            ProdField3Value = Convert.ToString(dataGridViewBillGeneration[Field3Label, e.RowIndex].Value);
                        }
                        if (!string.IsNullOrEmpty(Field4Label))
                        {
                            ProdField4Value = Convert.ToString(dataGridViewBillGeneration[Field4Label, e.RowIndex].Value);
                        }
                        if (!string.IsNullOrEmpty(Field5Label))
                        {
                            ProdField5Value = Convert.ToString(dataGridViewBillGeneration[Field5Label, e.RowIndex].Value);
                        }
                        if (!string.IsNullOrEmpty(Field6Label))
                        {
                            ProdField6Value = Convert.ToString(dataGridViewBillGeneration.CurrentCell.EditedFormattedValue);
                        }

                        if (DataAccessClass.SetProductName == "True")
                        {
                            if (CmpName == string.Empty || CmpName == null || CmpName == "NA")
                            {
                                CmpName = "";
                            }
                            if (SplName == string.Empty || SplName == null || SplName == "NA")
                            {
                                SplName = "";
                            }
                            SetProductNameInItemname(CmpName, SplName, ProdField1Value, ProdField2Value, ProdField3Value, ProdField4Value, ProdField5Value, ProdField6Value);
                            // As in the other Field branches, ItemName gets the shared Item as it
                            // stands after the rebuild call.
                            dataGridViewBillGeneration["ItemName", e.RowIndex].Value = Item;
                        }
                    }
                }

                // Totals are recomputed after every cell leave that does not throw and does not
                // take the early return above.
                sumOfGridColumn();

            }
            catch (Exception ex)
            {
                // Errors are recorded in the database, and the grid keeps whatever was filled
                // before the exception.
                DataAccessClass.SendExcepToDB(ex);
            }
        }
    }
}
