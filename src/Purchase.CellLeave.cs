/*
 * Fills in one row of a purchase-bill grid when the user leaves one of its cells, and chooses the
 * work by the name of the column being left. Leaving Barcode or ItemName looks the product up in
 * ProductDtls, then in RawMaterial, and copies its unit, prices, GST rate, stock, rack location
 * and six extra field values into the row. With no match, it prepares a new item instead and may
 * split the typed name into company, group and field words, adding unknown companies and groups to
 * their master tables. Leaving GSTCal recomputes the shared rate, and leaving the company, group
 * or a configured field column rebuilds the name through SetProductNameInItemname from form-level
 * fields (Item, UOM, UNITSIZE, rate, the six ProdField values) that persist across rows and
 * events. Unless the early return or an exception cuts it short, the handler ends by calling
 * sumOfGridColumn and then cal.
 */
#define DEBUG
using System;
using System.Windows.Forms;
using RicherTextBox;
using System.Data;
using MANTRA;

namespace MelraRia
{
    public partial class Purchase : Form
    {
        #region EventHandlers and Methods

        /// <summary>
        /// Prepares a value for embedding between the N'...' quotes of the SQL text built below by
        /// doubling each single quote. Null becomes the empty string, so the concatenation cannot
        /// fail on it. Example: Kid's Pen becomes Kid''s Pen, which SQL Server reads back as Kid's
        /// Pen.
        /// </summary>
        private static string SqlText(string value)
        {
            // Only single quotes are changed; every other character passes through as it is.
            return value == null ? "" : value.Replace("'", "''");
        }

        /// <summary>
        /// Runs each time the grid's current cell is left. CellLeave fires before the edit is
        /// committed, so the text the user has just typed is read from
        /// CurrentCell.EditedFormattedValue rather than Value. Other cells in the row are read from
        /// their Value or from their own EditedFormattedValue.
        /// </summary>
        private void dataGridViewBillGeneration_CellLeave(object sender, DataGridViewCellEventArgs e)
        {

            try
            {
                // These start unassigned. They get their empty defaults only after the query text
                // is chosen, and the new-product path below relies on them still being empty when
                // it starts handing out words.
                string strComName;
                string strGroupName; 
                string sql = "";
                double proprice;
                double proSellprice;
                
                
                // e.ColumnIndex and e.RowIndex identify the cell being left. Its owning column's
                // Name, not its header text, drives every branch below.
                DataGridViewCell dgvCell = dataGridViewBillGeneration[e.ColumnIndex, e.RowIndex];

                if (dgvCell.OwningColumn.Name == "Barcode")
                {
                    // Stored in the form field columnName, which the unit popup and the
                    // new-product name splitting read later in this same call.
                    columnName = dataGridViewBillGeneration.CurrentCell.EditedFormattedValue.ToString();  //cell value here

                    if (!columnName.Equals(""))
                    {
                        // Searches ProductDtls by exact barcode, only among rows flagged 'A',
                        // joined to the group and company masters. These are inner joins, so a
                        // product whose group or company row is missing is not found here.
                        // TrimStart with an empty array removes leading white space, and SqlText
                        // doubles any quotes.
                        sql = "select barcode,itemname,HSN as HSNcode, PricePerUnit as PricePerUnit, Stock as Stock, UOM as UOM,WholesaleUnit,GST as GSTrate,RmId,ItemDesc, ISNULL( SalePrice,0) AS SalePrice,MRP,Field1Value,Field2Value,Field3Value,Field4Value,Field5Value,Field6Value,BoxSize,pg.ProGroupName,pc.ProComName,p.WholesalePrice,NonGststock from ProductDtls p " +
                              "inner join ProGroupMaster pg on p.ProGroupId=pg.ProGroupId " +
                              "inner join ProComMaster pc on p.ProComId=pc.ProComId " +
                              " where barcode=N'" + SqlText(columnName.TrimStart(new char[] { })) + "' and p.flag='A'";
                    }
                }
                else if (dgvCell.OwningColumn.Name == "ItemName")
                {
                    // Unlike the barcode path, the item-name query is built even when the cell is
                    // empty.
                    columnName = dataGridViewBillGeneration.CurrentCell.EditedFormattedValue.ToString();
                    // Same columns as the barcode query in a different order. Values are later
                    // read by column name, so the order does not matter.
                    sql = "select barcode,itemname,HSN as HSNcode, PricePerUnit as PricePerUnit, Stock as Stock, UOM as UOM,WholesaleUnit ," +
                          "   GST as GSTrate,RmId,ItemDesc, ISNULL( SalePrice,0) AS SalePrice,MRP,Field1Value,Field2Value,Field3Value,Field4Value,Field5Value,Field6Value,BoxSize,NonGststock,pg.ProGroupName,pc.ProComName,p.WholesalePrice from ProductDtls p " +
                          "inner join ProGroupMaster pg on p.ProGroupId=pg.ProGroupId " +
                         "inner join ProComMaster pc on p.ProComId=pc.ProComId " +
                         " where Itemname=N'" + SqlText(columnName.TrimStart(new char[] { })) + "' and p.flag='A'";
                }
                // Reset before the lookup, so that the new-product path sees empty company and
                // group names and proWhoPrice stays empty when no row is found.
                strComName = "";
                strGroupName = "";
                string proWhoPrice = "";

                // Both lookup columns share one block: the query, the fallback, and then either
                // filling the row from the found product or preparing a new item.
                if (dgvCell.OwningColumn.Name == "ItemName" || dgvCell.OwningColumn.Name == "Barcode")
                {
                    dt.Clear();
                    dt = objdal.GetDataTable(sql);
                    // With no active ProductDtls match, the same lookup is retried against
                    // RawMaterial. That fallback query has no flag='A' condition, so any
                    // RawMaterial row with this barcode or name qualifies.
                    if (dt.Rows.Count <= 0)
                    {
                        if (dgvCell.OwningColumn.Name == "Barcode")
                        {
                            string columnName = dataGridViewBillGeneration.CurrentCell.EditedFormattedValue.ToString();  //cell value here

                            if (!columnName.Equals(""))
                            {
                                sql = "select barcode,itemname,HSN as HSNcode, PricePerUnit as PricePerUnit, Stock as Stock, UOM as UOM,WholesaleUnit ," +
                                    "   GST as GSTrate,RmId,ItemDesc, ISNULL( SalePrice,0) AS SalePrice,MRP,Field1Value,Field2Value,Field3Value,Field4Value,Field5Value,Field6Value,BoxSize,NonGststock,pg.ProGroupName,pc.ProComName,p.WholesalePrice from RawMaterial p " +
                                    "inner join ProGroupMaster pg on p.ProGroupId=pg.ProGroupId " +
                                   "inner join ProComMaster pc on p.ProComId=pc.ProComId " +
                                    "where barcode=N'" + SqlText(columnName.TrimStart(new char[] { })) + "'";
                                dt = objdal.GetDataTable(sql);
                            }
                        }
                        else if (dgvCell.OwningColumn.Name == "ItemName")
                        {
                            string columnName = dataGridViewBillGeneration.CurrentCell.EditedFormattedValue.ToString();

                            // Same lookup by item name against RawMaterial. Its columns are again
                            // listed in another order, which is harmless because they are read by
                            // name.
                            sql = "select barcode,itemname,HSN as HSNcode, PricePerUnit as PricePerUnit,NonGststock, Stock as Stock, UOM as UOM,WholesaleUnit ,   GST as GSTrate,RmId,ItemDesc, ISNULL( SalePrice,0) AS SalePrice,MRP,Field1Value,Field2Value,Field3Value,Field4Value,Field5Value,Field6Value,BoxSize,pg.ProGroupName,pc.ProComName,p.WholesalePrice from RawMaterial p " +
                                "inner join ProGroupMaster pg on p.ProGroupId=pg.ProGroupId " +
                                " inner join ProComMaster pc on p.ProComId=pc.ProComId " +
                                " where Itemname=N'" + SqlText(columnName.TrimStart(new char[] { })) + "'";
                            dt = objdal.GetDataTable(sql);
                        }
                    }
                    string rmid = "";
                    // A row from either table takes this path. If several rows share the barcode
                    // or name, only the first is used.
                    if (dt.Rows.Count > 0)
                    {
                        // Item, ItemDesc and the other names assigned without a declaration are
                        // form-level fields. Their values outlive this call and are read by the
                        // company, group and field branches in later CellLeave events.
                        Item = Convert.ToString(dt.Rows[0]["ItemName"]);
                        ItemDesc = Convert.ToString(dt.Rows[0]["ItemDesc"]);
                        rmid = Convert.ToString(dt.Rows[0]["RmId"]);
                        strGroupName = Convert.ToString(dt.Rows[0]["ProGroupName"]);
                        strComName = Convert.ToString(dt.Rows[0]["ProComName"]);
                        proWhoPrice = Convert.ToString(dt.Rows[0]["WholesalePrice"]);
                        // The rack location is looked up only when the product has an RmId;
                        // otherwise the ItemLocation cell keeps whatever it held.
                        if (rmid != String.Empty)
                        {
                            // The RmId is quoted as text in the query, and the returned
                            // LocationAddress text goes straight into ItemLocation.
                            string racknumber = clsUti.getvalue("select LocationAddress from RackMasterDtls where RmId='" + SqlText(rmid) + "'");
                            dataGridViewBillGeneration["ItemLocation", e.RowIndex].Value = racknumber;
                        }
                        hsn = Convert.ToString(dt.Rows[0]["HSNcode"]);
                        stk = Math.Round(Convert.ToDouble(dt.Rows[0]["Stock"]), 2);
                        NongstStk = Math.Round(Convert.ToDouble(dt.Rows[0]["NonGstStock"]), 2);
                        // Unit handling depends on text settings compared case-sensitively. When
                        // CalculationByUnitSize is True, OnlyDisplayWholesaleUnit picks the
                        // source: empty asks the user through UnitPopup, WholesaleUnit uses the
                        // product's WholesaleUnit and BoxSize, and RetailUnit uses its UOM and
                        // BoxSize. Any other value, including null, matches none of these and
                        // leaves UOM and UNITSIZE as an earlier row set them.
                        if (CalculationByUnitSize == "True")
                        {
                            if (OnlyDisplayWholesaleUnit == "" || OnlyDisplayWholesaleUnit == string.Empty)
                            {
                                // The popup is given the text typed in the cell, not the item name
                                // found in the table.
                                UnitPopup up = new UnitPopup(columnName);

                                // Whatever the dialog returns, UOM and UNITSIZE end up as the
                                // values held by the static DataAccessClass.UnitId and UnitSize
                                // once the dialog has closed.
                                if (up.ShowDialog() != DialogResult.OK)
                                {
                                    UOM = DataAccessLayer.DataAccessClass.UnitId;
                                    UNITSIZE = DataAccessLayer.DataAccessClass.UnitSize;

                                }
                                up.Dispose();
                                UOM = DataAccessLayer.DataAccessClass.UnitId;
                                UNITSIZE = DataAccessLayer.DataAccessClass.UnitSize;
                                // A unit picked in the popup locks both the unit and FreeUpcQty
                                // cells. The WholesaleUnit and RetailUnit settings keep unit
                                // editable and lock only FreeUpcQty.
                                dataGridViewBillGeneration["unit", e.RowIndex].Value = UOM;
                                dataGridViewBillGeneration["unit", e.RowIndex].ReadOnly = true;
                                dataGridViewBillGeneration["FreeUpcQty", e.RowIndex].Value = UNITSIZE;
                                dataGridViewBillGeneration["FreeUpcQty", e.RowIndex].ReadOnly = true;
                            }
                            else if (OnlyDisplayWholesaleUnit == "WholesaleUnit")
                            {
                                // Only the box size is written to the grid here. The unit text
                                // goes into the unit cell later, together with the other row
                                // values.
                                UNITSIZE = Convert.ToDouble(dt.Rows[0]["BoxSize"]);
                                UOM = Convert.ToString(dt.Rows[0]["WholesaleUnit"]);
                                dataGridViewBillGeneration["unit", e.RowIndex].ReadOnly = false;
                                dataGridViewBillGeneration["FreeUpcQty", e.RowIndex].Value = UNITSIZE;
                                dataGridViewBillGeneration["FreeUpcQty", e.RowIndex].ReadOnly = true;

                            }
                            else if (OnlyDisplayWholesaleUnit == "RetailUnit")
                            {
                                UNITSIZE = Convert.ToDouble(dt.Rows[0]["BoxSize"]);
                                UOM = Convert.ToString(dt.Rows[0]["UOM"]);
                                dataGridViewBillGeneration["unit", e.RowIndex].ReadOnly = false;
                                dataGridViewBillGeneration["FreeUpcQty", e.RowIndex].Value = UNITSIZE;
                                dataGridViewBillGeneration["FreeUpcQty", e.RowIndex].ReadOnly = true;
                            }


                        }
                        else
                        {
                            // Without unit-size calculation, the product's retail UOM is used and
                            // no FreeUpcQty value is written.
                            UOM = Convert.ToString(dt.Rows[0]["UOM"]);
                            dataGridViewBillGeneration["unit", e.RowIndex].ReadOnly = false;
                        }

                        GSTrat = Convert.ToString(dt.Rows[0]["GSTrate"]);
                        proprice = Math.Round(Convert.ToDouble(dt.Rows[0]["PricePerUnit"]), 2);
                        // SalePrice cannot be NULL here because the query wraps it in
                        // ISNULL(...,0).
                        proSellprice = Math.Round(Convert.ToDouble(dt.Rows[0]["SalePrice"]), 2);
                        MRPrice = Math.Round(Convert.ToDouble(dt.Rows[0]["MRP"]), 2);

                        dataGridViewBillGeneration["Stock", e.RowIndex].Value = stk;
                        dataGridViewBillGeneration["NonGstStock", e.RowIndex].Value = NongstStk;
                        if (ProductWiseInclusiveandExclusiveGstCalculation == "True")
                        {
                            dataGridViewBillGeneration["GSTCal", e.RowIndex].Value = ItemPriceGstCalculation;
                        }
                        // The form-level ItemPriceGstCalculation decides whether PricePerUnit is
                        // taken as it is or has GST taken out of it.
                        if (ItemPriceGstCalculation == "IncludedGst")
                        {
                            rate = Math.Round(proprice, 2);
                        }
                        else
                        {
                            // Takes GST out of the stored price. Example: PricePerUnit 590 with
                            // GSTrate 18 gives 590 / 118 * 100 = 500.00. With GSTrate 0 the rate
                            // equals the price.
                            rate = Math.Round(proprice / (Convert.ToDouble(GSTrat) + 100) * 100, 2);
                        }
                        // Kept in form fields because the extra-field branches and
                        // SetProductNameInItemname take them as arguments in later events.
                        ProdField1Value = Convert.ToString(dt.Rows[0]["Field1Value"]);
                        ProdField2Value = Convert.ToString(dt.Rows[0]["Field2Value"]);
                        ProdField3Value = Convert.ToString(dt.Rows[0]["Field3Value"]);
                        ProdField4Value = Convert.ToString(dt.Rows[0]["Field4Value"]);
                        ProdField5Value = Convert.ToString(dt.Rows[0]["Field5Value"]);
                        ProdField6Value = Convert.ToString(dt.Rows[0]["Field6Value"]);
                        dataGridViewBillGeneration["ProGrpName", e.RowIndex].Value = strGroupName;
                        dataGridViewBillGeneration["ProComName", e.RowIndex].Value = strComName;
                        // Each extra value is written to the column whose name is the matching
                        // FieldNLabel. Empty values are skipped, so that cell keeps its old
                        // content. A column accepted by IsFreeQtyExtraLabel gets 0 instead of the
                        // product value.
                        if (!string.IsNullOrEmpty(ProdField1Value))
                        {
                            if (IsFreeQtyExtraLabel(Field1Label))
                            {
                                dataGridViewBillGeneration[Field1Label, e.RowIndex].Value = 0;
                            }
                            else
                            {
                                dataGridViewBillGeneration[Field1Label, e.RowIndex].Value = ProdField1Value;
                            }
                        }
                        // Whatever is written to the Field2 column here may be replaced by the
                        // Field2 block that follows.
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

                        // The second extra column gets a second pass. When Field2Label is set,
                        // this block decides its final value and whether the user may edit it,
                        // even if ProdField2Value was empty above.
                        if (!string.IsNullOrEmpty(Field2Label))
                        {
                            if (IsFreeQtyExtraLabel(Field2Label))
                            {
                                dataGridViewBillGeneration[Field2Label, e.RowIndex].Value = 0;
                                dataGridViewBillGeneration[Field2Label, e.RowIndex].ReadOnly = false;
                            }
                            else if (LPPrice == "True")
                            {
                                // With LPPrice set to True, the column shows the last purchase
                                // price. That is the row with the highest PPDID for this item name
                                // in PurchaseProductDtls, and it is returned only if that row is
                                // flagged 'A'.
                                string columnName = Item;
                                // The lookup matches on the picked product's item name.
                                str = @" SELECT PricePerUnit FROM PurchaseProductDtls WHERE Flag='A' AND PPDID=( SELECT MAX(PPDID) FROM PurchaseProductDtls WHERE Itemname=N'" + SqlText(columnName.TrimStart(new char[] { })) + "')";
                                string Price = clsUti.getvalue(str);
                                // No earlier purchase, or a latest row that is not active, gives
                                // an empty result, which is shown as 0.
                                if (string.IsNullOrEmpty(Price))
                                {
                                    Price = "0";
                                }
                                dataGridViewBillGeneration[Field2Label, e.RowIndex].Value = Price;
                                // Locked because the value comes from purchase history and not
                                // from the product record.
                                dataGridViewBillGeneration[Field2Label, e.RowIndex].ReadOnly = true;
                                dt.Clear();
                            }
                            else
                            {
                                // Otherwise the product's own Field2 value is shown and left
                                // editable. It replaces the cell even when that value is empty.
                                dataGridViewBillGeneration[Field2Label, e.RowIndex].Value = ProdField2Value;
                                dataGridViewBillGeneration[Field2Label, e.RowIndex].ReadOnly = false;
                            }
                        }
                        int Columnindex;
                        Columnindex = this.dataGridViewBillGeneration.CurrentCell.ColumnIndex;

                        // Called with the company, group and six field values just looked up. The
                        // ItemName cell is then set from the Item field.
                        SetProductNameInItemname(strComName, strGroupName, ProdField1Value, ProdField2Value, ProdField3Value, ProdField4Value, ProdField5Value, ProdField6Value);
                        dataGridViewBillGeneration["ItemName", e.RowIndex].Value = Item;
                        dataGridViewBillGeneration["HSNcode", e.RowIndex].Value = hsn;
                        // Qty, Price, Discount and CellDisPercent keep a value already present and
                        // are defaulted only when null. FreeQty, unit, HSN code, sale price, MRP
                        // and GST rate are replaced on every lookup.
                        if (dataGridViewBillGeneration["Qty", e.RowIndex].Value == null)
                        {
                            dataGridViewBillGeneration["Qty", e.RowIndex].Value = 0;
                        }
                        // FreeQty is reset to 0 on every lookup, even if the row already had one.
                        dataGridViewBillGeneration["FreeQty", e.RowIndex].Value = 0;
                        dataGridViewBillGeneration["unit", e.RowIndex].Value = UOM;
                        // An empty Price cell receives the rate computed above, so leaving Barcode
                        // again on a row that has a price keeps that price.
                        if (dataGridViewBillGeneration["Price", e.RowIndex].Value == null)
                        {
                            dataGridViewBillGeneration["Price", e.RowIndex].Value = rate;
                        }
                        // A null discount becomes 0. An existing one is passed through
                        // objdal.DisSlabInPurchase, and its result replaces the cell.
                        if (dataGridViewBillGeneration["Discount", e.RowIndex].Value == null)
                        {
                            dataGridViewBillGeneration["Discount", e.RowIndex].Value = 0;
                        }
                        else
                        {
                            string disSlab = dataGridViewBillGeneration["Discount", e.RowIndex].Value.ToString();
                            dataGridViewBillGeneration["Discount", e.RowIndex].Value = objdal.DisSlabInPurchase(disSlab);
                        }
                        if (ProductWiseInclusiveandExclusiveGstCalculation == "True")
                        {
                            dataGridViewBillGeneration["GSTCal", e.RowIndex].Value = ItemPriceGstCalculation;
                        }
                        if (dataGridViewBillGeneration["CellDisPercent", e.RowIndex].Value == null)
                        {
                            dataGridViewBillGeneration["CellDisPercent", e.RowIndex].Value = 0;
                        }
                        // Both branches assign the same value, so the product's sale price always
                        // replaces the cell. MRP below works the same way.
                        if (dataGridViewBillGeneration["sellprice", e.RowIndex].Value == null)
                        {
                            dataGridViewBillGeneration["sellprice", e.RowIndex].Value = proSellprice;
                        }
                        else
                        {
                            dataGridViewBillGeneration["sellprice", e.RowIndex].Value = proSellprice;
                        }
                        if (dataGridViewBillGeneration["MRP", e.RowIndex].Value == null)
                        {
                            dataGridViewBillGeneration["MRP", e.RowIndex].Value = MRPrice;
                        }
                        else
                        {
                            dataGridViewBillGeneration["MRP", e.RowIndex].Value = MRPrice;
                        }
                        // The GST rate text from the product record overwrites the row's GSTrate
                        // cell on every lookup.
                        dataGridViewBillGeneration["GSTrate", e.RowIndex].Value = GSTrat;
                        // CellDisPercent was set to 0 if it was null, so this runs unless the
                        // cell's text is empty. It replaces the slab discount with Total times the
                        // percentage. Example: Total 500 with CellDisPercent 10 gives 50.00, and
                        // with 0 the discount becomes 0. A null Total converts to 0.
                        if (dataGridViewBillGeneration["CellDisPercent", e.RowIndex].Value.ToString() != String.Empty)
                        {
                            dataGridViewBillGeneration["Discount", e.RowIndex].Value = Math.Round((Convert.ToDouble(dataGridViewBillGeneration["Total", e.RowIndex].Value) * Convert.ToDouble(dataGridViewBillGeneration["CellDisPercent", e.RowIndex].Value) / 100), 2);
                        }
                        // Taxableamt is refreshed only for a non-empty, non-zero price. Example:
                        // Total 500 and Discount 50 give 450.00. With a zero price the cell keeps
                        // its earlier value.
                        if (Convert.ToString(dataGridViewBillGeneration["Price", e.RowIndex].Value) != String.Empty && Convert.ToDouble(dataGridViewBillGeneration["Price", e.RowIndex].Value) != 0)
                        {
                            dataGridViewBillGeneration["Taxableamt", e.RowIndex].Value = Math.Round(Convert.ToDouble(dataGridViewBillGeneration["Total", e.RowIndex].Value) - Convert.ToDouble(dataGridViewBillGeneration["Discount", e.RowIndex].Value), 2);
                        }
                        dataGridViewBillGeneration["ProDesc", e.RowIndex].Value = ItemDesc;
                        // proWhoPrice is the product's WholesalePrice as text, written without
                        // conversion.
                        dataGridViewBillGeneration["WholeSalePrice", e.RowIndex].Value = proWhoPrice;
                    }
                    else          //for adding new product
                    {

                        // No product matched in either table, so the row is prepared for a new
                        // item from what the user typed. In unit-size mode, an empty typed name
                        // returns at once and skips the totals refresh at the end. Otherwise the
                        // unit popup opens here, whatever OnlyDisplayWholesaleUnit holds.
                        if (CalculationByUnitSize == "True")
                        {
                            if (string.IsNullOrEmpty(columnName))
                            {
                                return;
                            }

                            UnitPopup up = new UnitPopup(columnName);

                            if (up.ShowDialog() != DialogResult.OK)
                            {
                                UOM = DataAccessLayer.DataAccessClass.UnitId;
                                UNITSIZE = DataAccessLayer.DataAccessClass.UnitSize;
                            }
                            // As above, the unit id and size are read from the static DataAccessClass
                            // fields after the dialog closes. UNITSIZE is then written to FreeUpcQty.
                            up.Dispose();

                            UOM = DataAccessLayer.DataAccessClass.UnitId;
                            UNITSIZE = DataAccessLayer.DataAccessClass.UnitSize;
                            // Unit and FreeUpcQty are locked just as when a found product's unit
                            // is chosen in the popup.
                            dataGridViewBillGeneration["unit", e.RowIndex].Value = UOM;
                            dataGridViewBillGeneration["unit", e.RowIndex].ReadOnly = true;
                            dataGridViewBillGeneration["FreeUpcQty", e.RowIndex].Value = UNITSIZE;  //value populate based on selection 
                            dataGridViewBillGeneration["FreeUpcQty", e.RowIndex].ReadOnly = true;

                        }
                        // Qty and Discount follow the same rules as for a found product.
                        if (dataGridViewBillGeneration["Qty", e.RowIndex].Value == null)
                        {
                            dataGridViewBillGeneration["Qty", e.RowIndex].Value = 0;
                        }
                        if (dataGridViewBillGeneration["Discount", e.RowIndex].Value == null)
                        {
                            dataGridViewBillGeneration["Discount", e.RowIndex].Value = 0;
                        }
                        else
                        {
                            string disSlab = dataGridViewBillGeneration["Discount", e.RowIndex].Value.ToString();
                            dataGridViewBillGeneration["Discount", e.RowIndex].Value = objdal.DisSlabInPurchase(disSlab);
                        }

                        // A new item starts with GST rate 0 and sale price 0, whatever the cells
                        // held before.
                        dataGridViewBillGeneration["GSTrate", e.RowIndex].Value = "0";

                        dataGridViewBillGeneration["sellprice", e.RowIndex].Value = 0;

                        // FreeUpcQty falls back to 1 in unit-size mode and to 0 otherwise, and
                        // only while the cell is still null.
                        if (CalculationByUnitSize == "True")
                        {
                            if (dataGridViewBillGeneration["FreeUpcQty", e.RowIndex].Value == null)
                            {
                                dataGridViewBillGeneration["FreeUpcQty", e.RowIndex].Value = 1;
                            }
                        }
                        else
                        {
                            if (dataGridViewBillGeneration["FreeUpcQty", e.RowIndex].Value == null)
                            {
                                dataGridViewBillGeneration["FreeUpcQty", e.RowIndex].Value = 0;
                            }
                        }
                        // proWhoPrice is still empty here because no row was found. A non-null
                        // WholeSalePrice cell is therefore set to an empty string, while a null
                        // one gets 0.
                        if (dataGridViewBillGeneration["WholeSalePrice", e.RowIndex].Value == null)
                        {
                            dataGridViewBillGeneration["WholeSalePrice", e.RowIndex].Value = 0;
                        }
                        else
                        {
                            dataGridViewBillGeneration["WholeSalePrice", e.RowIndex].Value = proWhoPrice;
                        }
                        // When product names are composed from parts, the typed name is split on
                        // single spaces and its words are handed out in order. The first goes to
                        // the company, the second to the group, then one word to each configured
                        // extra field, and every remaining word is appended to strSetProName.
                        if (DataAccessLayer.DataAccessClass.SetProductName == "True")
                        {
                            // Reset so that only leftover words from this name end up in it.
                            strSetProName = "";
                            if (!columnName.Equals(""))
                            {
                                // Example: typing Alpha Pens Blue 10ml Gel with only Field1Label
                                // and Field2Label set gives company Alpha, group Pens, Field1
                                // Blue, Field2 10ml, and strSetProName " Gel".
                                string[] columns = columnName.Split(new char[] { (' ') });
                                // All six values are cleared first, so that values left over from
                                // an earlier row cannot stop a slot from being filled.
                                ProdField1Value = "";
                                ProdField2Value = "";
                                ProdField3Value = "";
                                ProdField4Value = "";
                                ProdField5Value = "";
                                ProdField6Value = "";
                                foreach (string item in columns)
                                {
                                    // strComName is empty here because it was reset before the
                                    // lookup and no row overwrote it, so the first word fills it.
                                    if (string.IsNullOrEmpty(strComName))
                                    {
                                        strComName = item;
                                        // A company name not yet in ProComMaster is inserted with
                                        // flag 'A' as soon as the cell is left.
                                        string com = "Select * from ProComMaster where ProComName=N'" + SqlText(strComName) + "'";
                                        DataTable dtcom = new DataTable();
                                        if (objdal.GetDataTable(com).Rows.Count <= 0)
                                        {
                                            objdal.InsertUpdateDeleteData("Insert into ProComMaster(ProComName,Flag)values(N'" + SqlText(strComName) + "','A')");
                                        }
                                        dataGridViewBillGeneration["ProComName", e.RowIndex].Value = strComName;
                                    }
                                    else if (string.IsNullOrEmpty(strGroupName))
                                    {
                                        // The second word becomes the group and is added to
                                        // ProGroupMaster in the same way if it is missing.
                                        strGroupName = item;
                                        dataGridViewBillGeneration["ProGrpName", e.RowIndex].Value = strGroupName;
                                        string groupName = "Select * from ProGroupMaster where ProGroupName=N'" + SqlText(strGroupName) + "'";
                                        DataTable dtgroup = new DataTable();
                                        if (objdal.GetDataTable(groupName).Rows.Count <= 0)
                                        {
                                            objdal.InsertUpdateDeleteData("Insert into ProGroupMaster(ProGroupName,Flag)values(N'" + SqlText(strGroupName) + "','A')");
                                        }
                                        dataGridViewBillGeneration["ProGrpName", e.RowIndex].Value = strGroupName;
                                    }
                                    else if (string.IsNullOrEmpty(ProdField1Value) && !string.IsNullOrEmpty(Field1Label))
                                    {
                                        // A field slot is used only when its label is configured.
                                        // Slots with an empty label are passed over, so the next
                                        // word goes to the next configured field.
                                        ProdField1Value = item;
                                        dataGridViewBillGeneration[Field1Label, e.RowIndex].Value = ProdField1Value;
                                    }
                                    else if (string.IsNullOrEmpty(ProdField2Value) && !string.IsNullOrEmpty(Field2Label))
                                    {
                                        ProdField2Value = item;
                                        dataGridViewBillGeneration[Field2Label, e.RowIndex].Value = ProdField2Value;
                                    }
                                    else if (string.IsNullOrEmpty(ProdField3Value) && !string.IsNullOrEmpty(Field3Label))
                                    {
                                        ProdField3Value = item;
                                        dataGridViewBillGeneration[Field3Label, e.RowIndex].Value = ProdField3Value;
                                    }
                                    else if (string.IsNullOrEmpty(ProdField4Value) && !string.IsNullOrEmpty(Field4Label))
                                    {
                                        ProdField4Value = item;
                                        dataGridViewBillGeneration[Field4Label, e.RowIndex].Value = ProdField4Value;
                                    }
                                    else if (string.IsNullOrEmpty(ProdField5Value) && !string.IsNullOrEmpty(Field5Label))
                                    {
                                        ProdField5Value = item;
                                        dataGridViewBillGeneration[Field5Label, e.RowIndex].Value = ProdField5Value;
                                    }
                                    else if (string.IsNullOrEmpty(ProdField6Value) && !string.IsNullOrEmpty(Field6Label))
                                    {
                                        ProdField6Value = item;
                                        dataGridViewBillGeneration[Field6Label, e.RowIndex].Value = ProdField6Value;
                                    }
                                    else
                                    {
                                        // Each leftover word is appended with a leading space, so
                                        // strSetProName starts with a space whenever it is not
                                        // empty.
                                        strSetProName = strSetProName + " " + item;
                                    }
                                }
                            }
                        }
                    }
                }
                else if (dgvCell.OwningColumn.Name == "GSTCal")
                {
                    // Reads the choice just made in the GSTCal cell. It becomes the shared
                    // ItemPriceGstCalculation only when the per-product setting is True; otherwise
                    // the existing shared value decides the formula.
                    string gstCal = System.Convert.ToString(dataGridViewBillGeneration.CurrentCell.EditedFormattedValue);
                    if (ProductWiseInclusiveandExclusiveGstCalculation == "True")
                    {
                        ItemPriceGstCalculation = gstCal;
                    }
                    // The rate is recomputed from the row's Price cell, using this row's GSTrate
                    // cell.
                    proprice = Convert.ToDouble(dataGridViewBillGeneration["Price", e.RowIndex].Value);
                    // Only the form-level rate changes in this branch. No cell is written before
                    // the totals refresh at the end.
                    if (ItemPriceGstCalculation == "IncludedGst")
                    {
                        rate = Math.Round(proprice, 2);
                    }
                    else
                    {
                        // Example: Price 236 at GST rate 18 gives 236 / 118 * 100 = 200.00.
                        rate = Math.Round(proprice / (Convert.ToDouble(dataGridViewBillGeneration["GSTrate", e.RowIndex].Value) + 100) * 100, 2);
                    }
                }
                else if (dgvCell.OwningColumn.Name == "ProComName")
                {
                    // On leaving the company cell, the new company text comes from the edited
                    // value and the group from the ProGrpName cell's Value. The six field values
                    // are the form fields from the last lookup or field edit.
                    strComName = System.Convert.ToString(dataGridViewBillGeneration.CurrentCell.EditedFormattedValue);
                    strGroupName = System.Convert.ToString(dataGridViewBillGeneration["ProGrpName", e.RowIndex].Value);
                    if (DataAccessLayer.DataAccessClass.SetProductName == "True")
                    {
                        // Brand text "NA" (case-sensitive) is treated as no brand
                        // when the name is rebuilt.
                        if (strComName == string.Empty || strComName == null || strComName == "NA")
                        {
                            strComName = "";
                        }

                        SetProductNameInItemname(strComName, strGroupName, ProdField1Value, ProdField2Value, ProdField3Value, ProdField4Value, ProdField5Value, ProdField6Value);
                        // The company and group branches append strSetProName to Item, whereas the
                        // extra-field branches below write Item alone.
                        dataGridViewBillGeneration["ItemName", e.RowIndex].Value = Item + strSetProName;
                    }
                }
                else if (dgvCell.OwningColumn.Name == "ProGrpName") //set product format
                {
                    // Mirror of the company branch: here the company comes from ProComName's
                    // edited value and the group from the cell being left.
                    strComName = System.Convert.ToString(dataGridViewBillGeneration["ProComName", e.RowIndex].EditedFormattedValue);
                    strGroupName = System.Convert.ToString(dataGridViewBillGeneration.CurrentCell.EditedFormattedValue);
                    if (DataAccessLayer.DataAccessClass.SetProductName == "True")
                    {
                        // Group text "NA" (case-sensitive) is treated as no group.
                        if (strGroupName == string.Empty || strGroupName == null || strGroupName == "NA")
                        {
                            strGroupName = "";
                        }
                        // Rebuilt with the cleaned group and the current form-level field values,
                        // exactly as in the company branch.
                        SetProductNameInItemname(strComName, strGroupName, ProdField1Value, ProdField2Value, ProdField3Value, ProdField4Value, ProdField5Value, ProdField6Value);
                        dataGridViewBillGeneration["ItemName", e.RowIndex].Value = Item + strSetProName;
                    }
                }

                else if (!string.IsNullOrEmpty(Field1Label) && dgvCell.OwningColumn.Name == Field1Label)//set product format
                {
                    // Field labels are matched only after the fixed column names, so a label equal
                    // to one of those is handled by the earlier branch. Leaving this column
                    // re-reads the row: company and group from their cells, this field from its
                    // edited text, and each other configured field from its cell's Value. Fields
                    // whose label is empty keep their earlier form value.
                    if(dgvCell.OwningColumn.Name == Field1Label)
                    {
                        strGroupName = System.Convert.ToString(dataGridViewBillGeneration["ProGrpName", e.RowIndex].EditedFormattedValue);
                        strComName = System.Convert.ToString(dataGridViewBillGeneration["ProComName", e.RowIndex].EditedFormattedValue);
                        if (!string.IsNullOrEmpty(Field1Label))
                            ProdField1Value = System.Convert.ToString(dataGridViewBillGeneration.CurrentCell.EditedFormattedValue);
                        if (!string.IsNullOrEmpty(Field2Label))
                            ProdField2Value = System.Convert.ToString(dataGridViewBillGeneration[Field2Label, e.RowIndex].Value);
                        if (!string.IsNullOrEmpty(Field3Label))
                            ProdField3Value = System.Convert.ToString(dataGridViewBillGeneration[Field3Label, e.RowIndex].Value);
                        if (!string.IsNullOrEmpty(Field4Label))
                            ProdField4Value = System.Convert.ToString(dataGridViewBillGeneration[Field4Label, e.RowIndex].Value);
                        if (!string.IsNullOrEmpty(Field5Label))
                            ProdField5Value = System.Convert.ToString(dataGridViewBillGeneration[Field5Label, e.RowIndex].Value);
                        if (!string.IsNullOrEmpty(Field6Label))
                            ProdField6Value = System.Convert.ToString(dataGridViewBillGeneration[Field6Label, e.RowIndex].Value);
                        // An empty or NA company or group is blanked before the name is rebuilt,
                        // as in the branches above.
                        if (DataAccessLayer.DataAccessClass.SetProductName == "True")
                        {
                            if (strComName == string.Empty || strComName == null || strComName == "NA")
                            {
                                strComName = "";
                            }
                            if (strGroupName == string.Empty || strGroupName == null || strGroupName == "NA")
                            {
                                strGroupName = "";
                            }
                            SetProductNameInItemname(strComName, strGroupName, ProdField1Value, ProdField2Value, ProdField3Value, ProdField4Value, ProdField5Value, ProdField6Value);
                            // Only Item is written here, without strSetProName.
                            dataGridViewBillGeneration["ItemName", e.RowIndex].Value = Item ;
                        }
                    }
                }
                else if (!string.IsNullOrEmpty(Field2Label) && dgvCell.OwningColumn.Name == Field2Label)//set product format
                {
                    // Same steps as the first-field branch; only Field2 is read from the edited
                    // text of the cell being left.
                    if(dgvCell.OwningColumn.Name == Field2Label)
                    {
                        strGroupName = System.Convert.ToString(dataGridViewBillGeneration["ProGrpName", e.RowIndex].EditedFormattedValue);
                        strComName = System.Convert.ToString(dataGridViewBillGeneration["ProComName", e.RowIndex].EditedFormattedValue);
                        if (!string.IsNullOrEmpty(Field1Label))
                            ProdField1Value = System.Convert.ToString(dataGridViewBillGeneration[Field1Label, e.RowIndex].Value);
                        if (!string.IsNullOrEmpty(Field2Label))
                            ProdField2Value = System.Convert.ToString(dataGridViewBillGeneration.CurrentCell.EditedFormattedValue);
                        if (!string.IsNullOrEmpty(Field3Label))
                            ProdField3Value = System.Convert.ToString(dataGridViewBillGeneration[Field3Label, e.RowIndex].Value);
                        if (!string.IsNullOrEmpty(Field4Label))
                            ProdField4Value = System.Convert.ToString(dataGridViewBillGeneration[Field4Label, e.RowIndex].Value);
                        if (!string.IsNullOrEmpty(Field5Label))
                            ProdField5Value = System.Convert.ToString(dataGridViewBillGeneration[Field5Label, e.RowIndex].Value);
                        if (!string.IsNullOrEmpty(Field6Label))
                            ProdField6Value = System.Convert.ToString(dataGridViewBillGeneration[Field6Label, e.RowIndex].Value);
                        if (DataAccessLayer.DataAccessClass.SetProductName == "True")
                        {
                            if (strComName == string.Empty || strComName == null || strComName == "NA")
                            {
                                strComName = "";
                            }
                            if (strGroupName == string.Empty || strGroupName == null || strGroupName == "NA")
                            {
                                strGroupName = "";
                            }
                            SetProductNameInItemname(strComName, strGroupName, ProdField1Value, ProdField2Value, ProdField3Value, ProdField4Value, ProdField5Value, ProdField6Value);
                            dataGridViewBillGeneration["ItemName", e.RowIndex].Value = Item ;
                        }
                    }
                }
                else if (!string.IsNullOrEmpty(Field3Label) && dgvCell.OwningColumn.Name == Field3Label)//set product format
                {
                    // Same steps again, with Field3 taken from the edited text of the cell being
                    // left.
                    if(dgvCell.OwningColumn.Name == Field3Label)
                    {
                        strGroupName = System.Convert.ToString(dataGridViewBillGeneration["ProGrpName", e.RowIndex].EditedFormattedValue);
                        strComName = System.Convert.ToString(dataGridViewBillGeneration["ProComName", e.RowIndex].EditedFormattedValue);
                        if (!string.IsNullOrEmpty(Field1Label))
                            ProdField1Value = System.Convert.ToString(dataGridViewBillGeneration[Field1Label, e.RowIndex].Value);
                        if (!string.IsNullOrEmpty(Field2Label))
                            ProdField2Value = System.Convert.ToString(dataGridViewBillGeneration[Field2Label, e.RowIndex].Value);
                        if (!string.IsNullOrEmpty(Field3Label))
                            ProdField3Value = System.Convert.ToString(dataGridViewBillGeneration.CurrentCell.EditedFormattedValue);
                        if (!string.IsNullOrEmpty(Field4Label))
                            ProdField4Value = System.Convert.ToString(dataGridViewBillGeneration[Field4Label, e.RowIndex].Value);
                        if (!string.IsNullOrEmpty(Field5Label))
                            ProdField5Value = System.Convert.ToString(dataGridViewBillGeneration[Field5Label, e.RowIndex].Value);
                        if (!string.IsNullOrEmpty(Field6Label))
                            ProdField6Value = System.Convert.ToString(dataGridViewBillGeneration[Field6Label, e.RowIndex].Value);
                        if (DataAccessLayer.DataAccessClass.SetProductName == "True")
                        {
                            if (strComName == string.Empty || strComName == null || strComName == "NA")
                            {
                                strComName = "";
                            }
                            if (strGroupName == string.Empty || strGroupName == null || strGroupName == "NA")
                            {
                                strGroupName = "";
                            }
                            SetProductNameInItemname(strComName, strGroupName, ProdField1Value, ProdField2Value, ProdField3Value, ProdField4Value, ProdField5Value, ProdField6Value);
                            dataGridViewBillGeneration["ItemName", e.RowIndex].Value = Item;
                        }
                    }
                }
                else if (!string.IsNullOrEmpty(Field4Label) && dgvCell.OwningColumn.Name == Field4Label)//set product format
                {
                    // Same steps, with Field4 taken from the edited text of the cell being left.
                    if(dgvCell.OwningColumn.Name == Field4Label)
                    {
                        strGroupName = System.Convert.ToString(dataGridViewBillGeneration["ProGrpName", e.RowIndex].EditedFormattedValue);
                        strComName = System.Convert.ToString(dataGridViewBillGeneration["ProComName", e.RowIndex].EditedFormattedValue);
                        if (!string.IsNullOrEmpty(Field1Label))
                            ProdField1Value = System.Convert.ToString(dataGridViewBillGeneration[Field1Label, e.RowIndex].Value);
                        if (!string.IsNullOrEmpty(Field2Label))
                            ProdField2Value = System.Convert.ToString(dataGridViewBillGeneration[Field2Label, e.RowIndex].Value);
                        if (!string.IsNullOrEmpty(Field3Label))
                            ProdField3Value = System.Convert.ToString(dataGridViewBillGeneration[Field3Label, e.RowIndex].Value);
                        if (!string.IsNullOrEmpty(Field4Label))
                            ProdField4Value = System.Convert.ToString(dataGridViewBillGeneration.CurrentCell.EditedFormattedValue);
                        if (!string.IsNullOrEmpty(Field5Label))
                            ProdField5Value = System.Convert.ToString(dataGridViewBillGeneration[Field5Label, e.RowIndex].Value);
                        if (!string.IsNullOrEmpty(Field6Label))
                            ProdField6Value = System.Convert.ToString(dataGridViewBillGeneration[Field6Label, e.RowIndex].Value);
                        if (DataAccessLayer.DataAccessClass.SetProductName == "True")
                        {
                            if (strComName == string.Empty || strComName == null || strComName == "NA")
                            {
                                strComName = "";
                            }
                            if (strGroupName == string.Empty || strGroupName == null || strGroupName == "NA")
                            {
                                strGroupName = "";
                            }
                            SetProductNameInItemname(strComName, strGroupName, ProdField1Value, ProdField2Value, ProdField3Value, ProdField4Value, ProdField5Value, ProdField6Value);
                            dataGridViewBillGeneration["ItemName", e.RowIndex].Value = Item ;
                        }
                    }
                }
                else if (!string.IsNullOrEmpty(Field5Label) && dgvCell.OwningColumn.Name == Field5Label)//set product format
                {
                    // Same steps, with Field5 taken from the edited text of the cell being left.
                    if(dgvCell.OwningColumn.Name == Field5Label)
                    {
                        strGroupName = System.Convert.ToString(dataGridViewBillGeneration["ProGrpName", e.RowIndex].EditedFormattedValue);
                        strComName = System.Convert.ToString(dataGridViewBillGeneration["ProComName", e.RowIndex].EditedFormattedValue);
                        if (!string.IsNullOrEmpty(Field1Label))
                            ProdField1Value = System.Convert.ToString(dataGridViewBillGeneration[Field1Label, e.RowIndex].Value);
                        if (!string.IsNullOrEmpty(Field2Label))
                            ProdField2Value = System.Convert.ToString(dataGridViewBillGeneration[Field2Label, e.RowIndex].Value);
                        if (!string.IsNullOrEmpty(Field3Label))
                            ProdField3Value = System.Convert.ToString(dataGridViewBillGeneration[Field3Label, e.RowIndex].Value);
                        if (!string.IsNullOrEmpty(Field4Label))
                            ProdField4Value = System.Convert.ToString(dataGridViewBillGeneration[Field4Label, e.RowIndex].Value);
                        if (!string.IsNullOrEmpty(Field5Label))
                            ProdField5Value = System.Convert.ToString(dataGridViewBillGeneration.CurrentCell.EditedFormattedValue);
                        if (!string.IsNullOrEmpty(Field6Label))
                            ProdField6Value = System.Convert.ToString(dataGridViewBillGeneration[Field6Label, e.RowIndex].Value);
                        if (DataAccessLayer.DataAccessClass.SetProductName == "True")
                        {
                            if (strComName == string.Empty || strComName == null || strComName == "NA")
                            {
                                strComName = "";
                            }
                            if (strGroupName == string.Empty || strGroupName == null || strGroupName == "NA")
                            {
                                strGroupName = "";
                            }
                            SetProductNameInItemname(strComName, strGroupName, ProdField1Value, ProdField2Value, ProdField3Value, ProdField4Value, ProdField5Value, ProdField6Value);
                            dataGridViewBillGeneration["ItemName", e.RowIndex].Value = Item;
                        }
                    }
                }
                else if (!string.IsNullOrEmpty(Field6Label) && dgvCell.OwningColumn.Name == Field6Label)//set product format
                {
                    // Same steps, with Field6 taken from the edited text of the cell being left.
                    if (dgvCell.OwningColumn.Name == Field6Label)
                    {
                        strGroupName = System.Convert.ToString(dataGridViewBillGeneration["ProGrpName", e.RowIndex].EditedFormattedValue);
                        strComName = System.Convert.ToString(dataGridViewBillGeneration["ProComName", e.RowIndex].EditedFormattedValue);
                        if (!string.IsNullOrEmpty(Field1Label))
                            ProdField1Value = System.Convert.ToString(dataGridViewBillGeneration[Field1Label, e.RowIndex].Value);
                        if (!string.IsNullOrEmpty(Field2Label))
                            ProdField2Value = System.Convert.ToString(dataGridViewBillGeneration[Field2Label, e.RowIndex].Value);
                        if (!string.IsNullOrEmpty(Field3Label))
                            ProdField3Value = System.Convert.ToString(dataGridViewBillGeneration[Field3Label, e.RowIndex].Value);
                        if (!string.IsNullOrEmpty(Field4Label))
                            ProdField4Value = System.Convert.ToString(dataGridViewBillGeneration[Field4Label, e.RowIndex].Value);
                        if (!string.IsNullOrEmpty(Field5Label))
                            ProdField5Value = System.Convert.ToString(dataGridViewBillGeneration[Field5Label, e.RowIndex].Value);
                        if (!string.IsNullOrEmpty(Field6Label))
                            ProdField6Value = System.Convert.ToString(dataGridViewBillGeneration.CurrentCell.EditedFormattedValue);
                        if (DataAccessLayer.DataAccessClass.SetProductName == "True")
                        {
                            if (strComName == string.Empty || strComName == null || strComName == "NA")
                            {
                                strComName = "";
                            }
                            if (strGroupName == string.Empty || strGroupName == null || strGroupName == "NA")
                            {
                                strGroupName = "";
                            }
                            SetProductNameInItemname(strComName, strGroupName, ProdField1Value, ProdField2Value, ProdField3Value, ProdField4Value, ProdField5Value, ProdField6Value);
                            dataGridViewBillGeneration["ItemName", e.RowIndex].Value = Item ;
                        }
                    }
                }

                // Reached after every branch, and also when the column matches none of them. The
                // totals are therefore recomputed on every cell leave unless the early return or
                // an exception comes first.
                sumOfGridColumn();
                // Runs after sumOfGridColumn, with all of the row's cells written above already in
                // place.
                this.cal();
            }
            catch (Exception)
            {
                
            }
        }
        #endregion EventHandlers and Methods
               
    }
}
