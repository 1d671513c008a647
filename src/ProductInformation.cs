/*
 * Runs the product screen's search picker, price-with/without-GST conversions, configurable extra
 * fields and the customer product template panel. SearchBy rebinds one lookup box to a different
 * column whenever the search type changes. ExtraFieldVisibilty reads label names through
 * GetBillConfigDtls, shows one panel per named field and builds SQL column/value fragments;
 * pnlFieldLocation reads the Visible flags it sets, so it must run after it. In the template
 * panel, pressing Enter in the serial, name or barcode box sends a query to
 * AddItemsInGridOnBarTextChange, which adds rows to dgvTemplate while skipping repeated names.
 * btnSubmitTemplate saves the grid's ids per customer as one comma list, and btnView reloads them.
 * The fields dt, str, countRow, TotalRecord and custid are shared across these handlers.
 */
using System;
using System.Linq;
using System.Data;
using System.Windows.Forms;
using DataAccessLayer;
using System.Data.SqlClient;
using EnCryptDecrypt;

namespace MelraRia
{
    public partial class Product : Form
    {
        #region Functions
        /// <summary>
        /// Rebinds txtSearchBy and its autocomplete to the column matching the chosen search type;
        /// a selection that matches none of the listed strings changes nothing.
        /// </summary>
        private void SearchBy()
        {
            if (cbSearchBy.SelectedItem.ToString() == "PRODUCT NAME")
            {
                lblSearchBy.Text = "PRODUCT NAME";
                // The last argument differs by column: false for text columns, 0 for STOCK,
                // PricePerUnit and GST, and none for LocationAddress; how it is used is decided by
                // objdal.bindComboBox.
                objdal.bindComboBox(txtSearchBy, "ItemName", "Productdtls", false);
                // Only active rows (flag='A') feed the suggestions for ProductDtls columns.
                objdal.AutoComplete(txtSearchBy, "SELECT DISTINCT ItemName FROM ProductDtls where flag='A'");
                txtSearchBy.Select();
            }
            else if (cbSearchBy.SelectedItem.ToString() == "STOCK")
            {
                lblSearchBy.Text = "STOCK";
                objdal.bindComboBox(txtSearchBy, "STOCK", "Productdtls", 0);
                objdal.AutoComplete(txtSearchBy, "SELECT DISTINCT STOCK FROM ProductDtls where flag='A'");
                // The numeric and master-table options clear the box after binding, while PRODUCT
                // NAME, HSN and UOM keep whatever text it already holds.
                txtSearchBy.Text = "";
                txtSearchBy.Select();
            }
            else if (cbSearchBy.SelectedItem.ToString() == "HSN")
            {
                lblSearchBy.Text = "HSN";
                objdal.bindComboBox(txtSearchBy, "HSN", "Productdtls", false);
                objdal.AutoComplete(txtSearchBy, "SELECT DISTINCT HSN FROM ProductDtls where flag='A'");
                txtSearchBy.Select();
            }
            else if (cbSearchBy.SelectedItem.ToString() == "UOM")
            {
                lblSearchBy.Text = "UOM";
                objdal.bindComboBox(txtSearchBy, "UOM", "Productdtls", false);
                objdal.AutoComplete(txtSearchBy, "SELECT DISTINCT UOM FROM ProductDtls where flag='A'");
                txtSearchBy.Select();
            }
            else if (cbSearchBy.SelectedItem.ToString() == "PRICE/UNIT")
            {
                lblSearchBy.Text = "PRICE/UNIT";
                objdal.bindComboBox(txtSearchBy, "PricePerUnit", "Productdtls", 0);
                objdal.AutoComplete(txtSearchBy, "SELECT DISTINCT PricePerUnit FROM ProductDtls where flag='A'");
                txtSearchBy.Text = "";
                txtSearchBy.Select();
            }
            else if (cbSearchBy.SelectedItem.ToString() == "GST")
            {
                lblSearchBy.Text = "GST %";
                objdal.bindComboBox(txtSearchBy, "GST", "Productdtls", 0);
                objdal.AutoComplete(txtSearchBy, "SELECT DISTINCT GST FROM ProductDtls where flag='A'");
                txtSearchBy.Text = "";
                txtSearchBy.Select();
            }
            else if (cbSearchBy.SelectedItem.ToString() == "GROUP NAME")
            {
                lblSearchBy.Text = "GROUP NAME";
                // Group and company values come from their own master tables and are not filtered
                // by flag, unlike the ProductDtls options.
                objdal.bindComboBox(txtSearchBy, "ProGroupName", "ProGroupMaster", false);
                objdal.AutoComplete(txtSearchBy, "SELECT DISTINCT ProGroupName FROM ProGroupMaster ");
                txtSearchBy.Text = "";
                txtSearchBy.Select();
            }
            else if (cbSearchBy.SelectedItem.ToString() == "COMPANY NAME")
            {
                lblSearchBy.Text = "COMPANY NAME";
                objdal.bindComboBox(txtSearchBy, "ProComName", "ProComMaster", false);
                objdal.AutoComplete(txtSearchBy, "SELECT DISTINCT ProComName FROM ProComMaster ");
                txtSearchBy.Text = "";
                txtSearchBy.Select();
            }
            else if (cbSearchBy.SelectedItem.ToString() == "LOCATION NAME")
            {
                lblSearchBy.Text = "LOCATION NAME";
                // The location option reads RackMasterDtls and passes no extra argument to
                // bindComboBox.
                objdal.bindComboBox(txtSearchBy, "LocationAddress", "RackMasterDtls");
                objdal.AutoComplete(txtSearchBy, "SELECT DISTINCT LocationAddress FROM RackMasterDtls");
                txtSearchBy.Text = "";
                txtSearchBy.Select();
            }
        }
        #endregion

        #region Events

        private void cbSearchBy_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Every error is swallowed here, including the NullReferenceException raised when
            // SelectedItem is null, so changing the search type never shows a message.
            try { SearchBy(); }
            catch (Exception) { }
        }

        private void btnNewGroup_Click(object sender, EventArgs e)
        {
            try
            {
                // groupFlag is set to "Product" before the group form opens. This form is hidden
                // rather than closed, so its fields and control values stay in memory.
                groupFlag = "Product";
                ProductGroupMaster pgm = new ProductGroupMaster();
                pgm.MdiParent = this.ParentForm;
                pgm.Show();
                this.Hide();
            }
            catch (Exception) { }
        }

        private void btnNewCompany_Click(object sender, EventArgs e)
        {
            try
            {
                // Same pattern as the group button: compFlag is set first, the company form
                // becomes a child of this form's MDI parent, and this form is hidden.
                compFlag = "Product";
                ProductCompanyMaster pcm = new ProductCompanyMaster();
                pcm.MdiParent = this.ParentForm;
                pcm.Show();
                this.Hide();
            }
            catch (Exception) { }
        }

        private void btnUpdateRateByGroupEtc_Click(object sender, EventArgs e)
        {
            try
            {
                ProductUpdateRateGroupCompany pugc = new ProductUpdateRateGroupCompany();
                pugc.MdiParent = this.ParentForm;
                pugc.Show();
                this.Hide();
            }
            catch (Exception) { }
        }

        private void btnFirst_Click(object sender, EventArgs e)
        {
            // Each paging button passes the grid, the event data and itself to
            // objdal.GridViewPaging; any failure is shown in a message box.
            try { objdal.GridViewPaging(itemsDataGridView, sender, e, btnFirst); }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
        }

        private void btnPrevious_Click(object sender, EventArgs e)
        {
            try { objdal.GridViewPaging(itemsDataGridView, sender, e, btnPrevious); }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
        }

        private void btnNext_Click(object sender, EventArgs e)
        {
            try { objdal.GridViewPaging(itemsDataGridView, sender, e, btnNext); }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
        }

        private void btnLast_Click(object sender, EventArgs e)
        {
            try { objdal.GridViewPaging(itemsDataGridView, sender, e, btnLast); }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
        }

        private void itemsDataGridView_MouseHover(object sender, EventArgs e)
        {
            // Switching to full-row selection on hover means a later click selects the whole row
            // rather than a single cell.
            itemsDataGridView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
        }
        /// <summary>
        /// Loads the six extra-field label names and the HideGstRate setting from the first
        /// ProductLabelMaster row. When the table is empty, the fields keep their previous values.
        /// </summary>
        public void GetBillConfigDtls()
        {
            try
            {
                str = "Select * from ProductLabelMaster";
                dt = objdal.GetDataTable(str);
                if (dt.Rows.Count > 0)
                {
                    // Convert.ToString turns a DBNull column into an empty string, so a null label
                    // reads as unused and its panel is hidden by ExtraFieldVisibilty.
                    Field1LabelValue = Convert.ToString(dt.Rows[0]["Field1Label"]);
                    Field2LabelValue = Convert.ToString(dt.Rows[0]["Field2Label"]);
                    Field3LabelValue = Convert.ToString(dt.Rows[0]["Field3Label"]);
                    Field4LabelValue = Convert.ToString(dt.Rows[0]["Field4Label"]);
                    Field5LabelValue = Convert.ToString(dt.Rows[0]["Field5Label"]);
                    Field6LabelValue = Convert.ToString(dt.Rows[0]["Field6Label"]);
                    HideGstRate = Convert.ToString(dt.Rows[0]["HideGstRate"]);
                }
            }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
        }
        /// <summary>
        /// Refreshes the labels and rebuilds ExtraField and ExtraFieldValue from scratch. Both
        /// start empty, and each configured field appends its label and value. Example: Field1Label
        /// "Color" with txtFieldValue1 "Red" gives ",Field1Label,Field1Value" and ",'Color','Red'".
        /// </summary>
        public void ExtraFieldVisibilty()
        {
            GetBillConfigDtls();
            // Resetting both strings first keeps fragments from an earlier call from being
            // appended twice.
            ExtraField = "";
            ExtraFieldValue = "";
            if (Field1LabelValue != string.Empty)
            {
                lblField1Label.Text = Field1LabelValue; pnlField1.Visible = true;
                ExtraField = ",Field1Label,Field1Value";
                // Every piece starts with a comma, so the fragment can follow an existing column
                // or value list directly. Single quotes are doubled so a label such as O'Neil
                // stays inside its SQL literal.
                ExtraFieldValue = ",'" + Field1LabelValue.Replace("'", "''") + "','" + txtFieldValue1.Text.Replace("'", "''") + "'";
            }
            else { pnlField1.Visible = false; }
            if (Field2LabelValue != string.Empty)
            {
                lblField2Label.Text = Field2LabelValue; pnlField2.Visible = true;
                ExtraField = ExtraField + ",Field2Label,Field2Value";
                ExtraFieldValue = ExtraFieldValue + ",'" + Field2LabelValue.Replace("'", "''") + "','" + txtFieldValue2.Text.Replace("'", "''") + "'";
            }
            else { pnlField2.Visible = false; }
            if (Field3LabelValue != string.Empty)
            {
                lblField3Label.Text = Field3LabelValue; pnlField3.Visible = true;
                ExtraField = ExtraField + ",Field3Label,Field3Value";
                ExtraFieldValue = ExtraFieldValue + ",'" + Field3LabelValue.Replace("'", "''") + "','" + txtFieldValue3.Text.Replace("'", "''") + "'";
            }
            else { pnlField3.Visible = false; }
            if (Field4LabelValue != string.Empty)
            {
                lblField4Label.Text = Field4LabelValue; pnlField4.Visible = true;
                ExtraField = ExtraField + ",Field4Label,Field4Value";
                ExtraFieldValue = ExtraFieldValue + ",'" + Field4LabelValue.Replace("'", "''") + "','" + txtFieldValue4.Text.Replace("'", "''") + "'";
            }
            else { pnlField4.Visible = false; }
            if (Field5LabelValue != string.Empty)
            {
                lblField5Label.Text = Field5LabelValue; pnlField5.Visible = true;
                // Field 5 is the only field whose pair is skipped when its box is empty or still
                // shows "--Select--"; its panel is shown anyway.
                if (txtFieldValue5.Text != "--Select--" && txtFieldValue5.Text != string.Empty)
                {
                    ExtraField = ExtraField + ",Field5Label,Field5Value";
                    ExtraFieldValue = ExtraFieldValue + ",'" + Field5LabelValue.Replace("'", "''") + "','" + txtFieldValue5.Text.Replace("'", "''") + "'";
                }
            }
            else { pnlField5.Visible = false; }
            if (Field6LabelValue != string.Empty)
            {
                lblField6Label.Text = Field6LabelValue; pnlField6.Visible = true;
                ExtraField = ExtraField + ",Field6Label,Field6Value";
                ExtraFieldValue = ExtraFieldValue + ",'" + Field6LabelValue.Replace("'", "''") + "','" + txtFieldValue6.Text.Replace("'", "''") + "'";
            }
            else { pnlField6.Visible = false; }
            // The grid, button panel and header get the same position and size whether or not any
            // extra field exists.
            itemsDataGridView.Location = new System.Drawing.Point(28, 279); itemsDataGridView.Size = new System.Drawing.Size(1302, 192);
            pnlBtn.Location = new System.Drawing.Point(46, 218); pnlHeader.Size = new System.Drawing.Size(1209, 275);
            pnlAuto.Visible = true;
            // Only when all six labels are empty is the auto-field panel hidden.
            if(Field1LabelValue == string.Empty && Field2LabelValue == string.Empty && Field3LabelValue == string.Empty && Field4LabelValue == string.Empty && Field5LabelValue == string.Empty && Field6LabelValue == string.Empty)
            {
                pnlAuto.Visible = false;
                pnlBtn.Location = new System.Drawing.Point(46, 218);
                itemsDataGridView.Location = new System.Drawing.Point(28, 279); itemsDataGridView.Size = new System.Drawing.Size(1302, 192);
                pnlHeader.Size = new System.Drawing.Size(1209, 275);
            }

        }
        /// <summary>
        /// Closes the gaps left by hidden field panels by moving each later panel into the slot of
        /// the one before it. Every block copies from the end backward, so each panel takes its
        /// neighbour's position before that neighbour moves.
        /// </summary>
        public void pnlFieldLocation()
        {
            if (pnlField1.Visible == false)
            {
                // Blocks run in sequence and read the positions already moved. Example: if panels
                // 1 and 2 are hidden, the first block puts 3 at slot 2, and the second then puts 3
                // at slot 1, 4 at slot 2, 5 at slot 3 and 6 at slot 4.
                pnlField6.Location = pnlField5.Location;
                pnlField5.Location = pnlField4.Location;
                pnlField4.Location = pnlField3.Location;
                pnlField3.Location = pnlField2.Location;
                pnlField2.Location = pnlField1.Location;
            }
            if (pnlField2.Visible == false)
            {
                pnlField6.Location = pnlField5.Location;
                pnlField5.Location = pnlField4.Location;
                pnlField4.Location = pnlField3.Location;
                pnlField3.Location = pnlField2.Location;
            }
            if (pnlField3.Visible == false)
            {
                pnlField6.Location = pnlField5.Location;
                pnlField5.Location = pnlField4.Location;
                pnlField4.Location = pnlField3.Location;
            }
            if (pnlField4.Visible == false)
            {
                pnlField6.Location = pnlField5.Location;
                pnlField5.Location = pnlField4.Location;
            }
            // pnlField6's own visibility is never checked, because no panel follows it. Positions
            // are moved from wherever they are now, so each call shifts the panels again.
            if (pnlField5.Visible == false) { pnlField6.Location = pnlField5.Location; }
        }
        private void txtWithAllTax_Leave(object sender, EventArgs e)
        {
            try
            {
                withoutTaxPrice();
            }
            catch (Exception) { }
        }

        private void txtWithoutTax_Leave(object sender, EventArgs e)
        {
            try
            {
                WithAllTax();
            }
            catch (Exception) { }
        }

        private void txtItemName_Leave(object sender, EventArgs e)
        {
            objdal.WordInitialUpperCase(txtItemName);
        }

        private void txtItemDesc_Leave(object sender, EventArgs e)
        {
            objdal.WordInitialUpperCase(txtItemDesc);
        }

        private void txtStocklimit_KeyPress(object sender, KeyPressEventArgs e)
        {
            objdal.KeyPressForSingleQuoteRestriction(txtStocklimit,sender,e);
        }

        private void txtDismin_KeyPress(object sender, KeyPressEventArgs e)
        {
            objdal.KeyPressForSingleQuoteRestriction(txtDismin, sender, e);
        }

        private void txtDisMax_KeyPress(object sender, KeyPressEventArgs e)
        {
            objdal.KeyPressForSingleQuoteRestriction(txtDisMax, sender, e);
        }

        private void txtMinPrice_KeyPress(object sender, KeyPressEventArgs e)
        {
            objdal.KeyPressForSingleQuoteRestriction(txtMinPrice, sender, e);
        }

        private void txtMaxPrice_KeyPress(object sender, KeyPressEventArgs e)
        {
            objdal.KeyPressForSingleQuoteRestriction(txtMaxPrice, sender, e);
        }

        private void txtItemDesc_KeyPress(object sender, KeyPressEventArgs e)
        {
            objdal.KeyPressForSingleQuoteRestriction(txtItemDesc, sender, e);
        }

        private void txtBarcode_KeyPress(object sender, KeyPressEventArgs e)
        {
            objdal.KeyPressForSingleQuoteRestriction(txtBarcode, sender, e);
        }
        #region Prices With And Without GST

        private void btnCustomerWiseRate_Click(object sender, EventArgs e)
        {
            ProductRateCustWise pcw = new ProductRateCustWise();
            // A form shown with ShowDialog is not disposed when it closes, so it is disposed
            // explicitly here after the modal call returns.
            pcw.ShowDialog();
            pcw.Dispose();
        }

        private void txtSalePrice_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // When the box is cleared, it is set back to "0". Setting Text raises TextChanged
                // again, but the text is then "0", so the handler does not repeat.
                if (string.IsNullOrEmpty(txtSalePrice.Text))
                {
                    txtSalePrice.Text = "0";
                    // Selecting the zero lets the next keystroke replace it instead of being
                    // appended to it.
                    txtSalePrice.SelectAll();
                }
            }
            catch (Exception) { }
        }

        private void txtMrp_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (string.IsNullOrEmpty(txtMrp.Text))
                {
                    // MRP is reset to "0" the same way but is not selected, so typed digits follow
                    // the zero.
                    txtMrp.Text = "0";
                }
            }
            catch (Exception) { }
        }

        private void txtSalePrice_Leave(object sender, EventArgs e)
        {
            WithoutTaxSalePrice();
        }

        private void txtWithoutTaxSalesPrice_Leave(object sender, EventArgs e)
        {
            WithAllTaxSalePrice();
        }

        private void txtWithoutTaxSalesPrice_KeyPress(object sender, KeyPressEventArgs e)
        {
            objdal.KeyPress_For_Float_Value(sender, e);
        }

        private void txtSalePrice_KeyPress(object sender, KeyPressEventArgs e)
        {
            objdal.KeyPress_For_Float_Value(sender, e);
        }

        /// <summary>
        /// Derives the pre-tax sale price from the GST-inclusive one as price / (GST + 100) × 100,
        /// rounded to 2 places. Example: 118 at 18% gives 100.
        /// </summary>
        private void WithoutTaxSalePrice()
        {
            try
            {
                if (txtSalePrice.Text != string.Empty)
                {
                    txtWithoutTaxSalesPrice.Text = Convert.ToString(Math.Round(((Convert.ToDouble(txtSalePrice.Text.Trim()) / (Convert.ToDouble(cbGSTpercent.Text) + 100)) * 100), 2));
                }
                else
                {
                    // An empty source is replaced with "0" and no price is derived on this pass.
                    txtSalePrice.Text = "0";
                }
            }
            catch (Exception) { }
        }

        private void withoutTaxPrice()
        {
            try
            {
                if (txtWithAllTax.Text != string.Empty)
                {
                    // Same inverse formula for the purchase price pair: 236 at 18% gives 200.
                    txtWithoutTax.Text = Convert.ToString(Math.Round(((Convert.ToDouble(txtWithAllTax.Text.Trim()) / (Convert.ToDouble(cbGSTpercent.Text) + 100)) * 100), 2));
                }
                else
                {
                    txtWithAllTax.Text = "0";
                }
            }
            catch (Exception) { }
        }

        private void WithAllTaxSalePrice()
        {
            try
            {
                if (txtWithoutTaxSalesPrice.Text != string.Empty)
                {
                    // Forward formula: price × (GST + 100) / 100, rounded to 2 places. Example:
                    // 100 at 5% gives 105. Leave handlers call the two directions, so editing
                    // either box of a pair recomputes the other.
                    txtSalePrice.Text = Convert.ToString(Math.Round(Convert.ToDouble(txtWithoutTaxSalesPrice.Text.Trim()) * (Convert.ToDouble(cbGSTpercent.Text) + 100) / 100, 2));
                }
                else
                {
                    txtWithoutTaxSalesPrice.Text = "0";
                }
            }
            catch (Exception) { }
        }

        private void WithAllTax()
        {
            try
            {
                if (txtWithoutTax.Text != string.Empty)
                {
                    // Purchase-side counterpart of WithAllTaxSalePrice: 200 at 18% gives 236.
                    txtWithAllTax.Text = Convert.ToString(Math.Round(Convert.ToDouble(txtWithoutTax.Text.Trim()) * (Convert.ToDouble(cbGSTpercent.Text) + 100) / 100, 2));
                }
                else
                {
                    txtWithoutTax.Text = "0";
                }
            }
            catch (Exception) { }
        }
        #endregion
        private void lblHsnCode_Click(object sender, EventArgs e)
        {

        }

        private void txtHSNCode_TextChanged(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Runs Query, takes only its first row, and appends that product to dgvTemplate unless a
        /// row with the same ProductName is already there. It then scrolls to the end and updates
        /// the displayed total.
        /// </summary>
        private void AddItemsInGridOnBarTextChange(string Query, bool IsBarcode, bool IsSrNo)
        {
            try
            {
                string ProductName; double ppu;
                string serialNo; double ppuWithoutTax, Gst; string barcode, Id;
                int i = 0;
                // This overwrites the shared dt field, so any table another method left there is
                // lost.
                dt = objdal.GetDataTable(Query);
                if (dt.Rows.Count > 0)
                {
                    ProductName = Convert.ToString(dt.Rows[0]["Itemname"]);
                    serialNo = Convert.ToString(dt.Rows[0]["Serialno"]);
                    ppu = Math.Round(Convert.ToDouble(dt.Rows[0]["PricePerUnit"]), 2);
                    barcode = Convert.ToString(dt.Rows[0]["Barcode"]);
                    Gst = Convert.ToDouble(dt.Rows[0]["GST"]);
                    Id = Convert.ToString(dt.Rows[0]["Id"]);
                    // The pre-tax unit price is derived the same way as in the price boxes.
                    // Example: PricePerUnit 59 at GST 18 gives 50.
                    ppuWithoutTax = Math.Round(ppu / (Gst + 100) * 100, 2);
                    // Rows.Count includes one row beyond the data, as the loop bound and total
                    // below both use Count - 1. A count of 1 or less therefore means no product is
                    // listed yet.
                    if (dgvTemplate.Rows.Count <= 1)
                    {
                        dgvTemplate.Rows.Add(0, ProductName, ppu, ppuWithoutTax, barcode, serialNo, Id);
                        // countRow works as a flag that must be 1 when the else branch starts. A
                        // name match raises it to 2, which skips the add and then resets it to 1.
                        countRow = 1;
                    }
                    else
                    {
                        for (i = 0; i < dgvTemplate.Rows.Count - 1; i++)
                        {
                            // A null ProductName cell would throw here; the catch shows the
                            // message and nothing is added.
                            if (dgvTemplate.Rows[i].Cells["ProductName"].Value.ToString() == ProductName)
                            {
                                countRow = countRow + 1;
                                break;
                            }
                        }
                        // Example: the grid holds "Soap" and the user adds "Soap" again. The loop
                        // raises countRow to 2, so no row is added and the flag returns to 1.
                        if (countRow == 1)
                        {
                            dgvTemplate.Rows.Add(0, ProductName, ppu, ppuWithoutTax, barcode, serialNo, Id);
                        }
                        else
                        {
                            countRow = 1;
                        }
                        // The barcode box is cleared only on this path, not when the first row is
                        // added.
                        cbBarcode.Text = string.Empty;
                    }
                    // Scrolls so the last row, the extra one after the data, is in view.
                    dgvTemplate.FirstDisplayedScrollingRowIndex = dgvTemplate.Rows.Count - 1;
                    // TotalRecord counts data rows only, leaving out the extra row.
                    TotalRecord = dgvTemplate.Rows.Count - 1;
                    lblTotal.Text = Convert.ToString(TotalRecord);
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// Numbers every grid row from 1 in its current order, so numbering stays consecutive after
        /// rows are added or removed.
        /// </summary>
        public void gridSerial()
        {
            int SrNo = 1;
            foreach (DataGridViewRow dr in dgvTemplate.Rows)
            {
                dr.Cells["SrNo"].Value = SrNo;
                SrNo++;
            }
        }

        private void cbSerialNo_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Only Enter triggers the lookup. The N prefix makes the serial a Unicode
                    // literal, and doubled quotes keep apostrophes inside it; inactive products
                    // are excluded.
                    string query = "select Id,Serialno,Itemname,PricePerUnit,Barcode,GST from ProductDtls  where Serialno=N'" + cbSerialNo.Text.Replace("'", "''") + "' and flag='A'";
                    AddItemsInGridOnBarTextChange(query, true, false);
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void cbItemName_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Same lookup keyed on the item name.
                    string query = "select Id,Serialno,Itemname,PricePerUnit,Barcode,GST from ProductDtls  where Itemname=N'" + cbItemName.Text.Replace("'", "''") + "' and flag='A'";
                    AddItemsInGridOnBarTextChange(query, true, false);
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void cbBarcode_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Barcode is matched as a plain, non-Unicode literal, unlike the serial and
                    // name lookups.
                    string query = "select Id,Serialno,Itemname,PricePerUnit,Barcode,GST from ProductDtls  where Barcode='" + cbBarcode.Text.Replace("'", "''") + "' and flag='A'";
                    AddItemsInGridOnBarTextChange(query, true, false);
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void btnSetTemplate_Click(object sender, EventArgs e)
        {
            try
            {
                pnlTemplate.Visible = true;
                // Positions the template panel at the top-left and sizes it to cover most of the
                // form.
                pnlTemplate.Location = new System.Drawing.Point(3, 1);
                pnlTemplate.Size = new System.Drawing.Size(1336, 703);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void btnTempClear_Click(object sender, EventArgs e)
        {
            try
            {
                ClearTemp();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// Empties the template grid and resets every template selector to its first item.
        /// SelectedIndex = 0 throws if a combo has no items, and that error goes to the caller's
        /// handler.
        /// </summary>
        private void ClearTemp()
        {
            dgvTemplate.Rows.Clear();
            TotalRecord = 0;
            lblTotal.Text = "0";
            cbTemplateName.SelectedIndex = 0;
            cbCustName.SelectedIndex = 0;
            cbSerialNo.SelectedIndex = 0;
            cbItemName.SelectedIndex = 0;
            cbBarcode.SelectedIndex = 0;
        }

        /// <summary>
        /// RowStateChanged fires on adds, removals and selection changes, so serial numbers are
        /// rewritten often.
        /// </summary>
        private void dgvTemplate_RowStateChanged(object sender, DataGridViewRowStateChangedEventArgs e)
        {
            try
            {
                gridSerial();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void dgvTemplate_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // With no current cell this throws, and the empty catch ignores the key press.
                int j = dgvTemplate.CurrentCell.RowIndex;
                if (j > -1)
                {
                    if (e.KeyCode == Keys.Delete)
                    {
                        // The default button is the second one (No), so pressing Enter on the
                        // prompt cancels the delete.
                        if (MessageBox.Show("Are you sure you want to Delete?", "Close", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button2).ToString() == "Yes")
                        {
                            // Removing the uncommitted extra row throws InvalidOperationException,
                            // which the empty catch swallows, so only data rows are ever removed.
                            dgvTemplate.Rows.RemoveAt(j);
                            dgvTemplate.Refresh();
                            // The total never drops below zero.
                            if (TotalRecord > 0)
                            {
                                TotalRecord = TotalRecord - 1;
                                lblTotal.Text = Convert.ToString(TotalRecord);
                            }
                        }
                    }
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Saves the grid's product ids for the customer in custid. It needs a chosen template name
        /// and at least one data row, then inserts a new ProductTemplate row or, after asking,
        /// appends to or replaces the existing one.
        /// </summary>
        private void btnSubmitTemplate_Click(object sender, EventArgs e)
        {
            try
            {
                if (cbTemplateName.Text != "--Select--" && cbTemplateName.Text != string.Empty)
                {
                    if (dgvTemplate.Rows.Count > 1)
                    {
                        string barcodes = "";
                        foreach (DataGridViewRow row in dgvTemplate.Rows)
                        {
                            // The extra row has a null Pid and is skipped.
                            if (row.Cells["Pid"].Value != null)
                            {
                                var Pid = Convert.ToString(row.Cells["Pid"].Value);
                                barcodes += "," + Pid;
                            }
                        }
                        if (!string.IsNullOrEmpty(barcodes))
                        {
                            // Drops the leading comma: ids 5 and 12 build ",5,12", which becomes
                            // "5,12".
                            barcodes = barcodes.Substring(1);
                        }
                        str = "SELECT * FROM ProductTemplate WHERE CustId='" + custid.ToString() + "'";
                        if (objdal.GetDataTable(str).Rows.Count > 0)
                        {
                            DialogResult dr = MessageBox.Show("Do you want to add this Product in existing template?\nPress Yes to add product in existing.\nPress No to replace existing product.\nPress Cancel to return.", this.Text, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button2);
                            // Yes appends the new ids to the stored list, No overwrites it, and
                            // Cancel returns without writing anything. In both update cases the
                            // template name is replaced.
                            if (dr.ToString() == "Yes")
                            {
                                str = "UPDATE ProductTemplate SET  TemplateName=N'" + cbTemplateName.Text.Replace("'", "''") + "',PidCollection=PidCollection+','+N'" + barcodes + "' WHERE CustId='" + custid.ToString() + "'";
                            }
                            else if (dr.ToString() == "No")
                            {
                                str = "UPDATE ProductTemplate SET  TemplateName=N'" + cbTemplateName.Text.Replace("'", "''") + "',PidCollection=N'" + barcodes + "' WHERE CustId='" + custid.ToString() + "'";
                            }
                            else
                            {
                                return;
                            }
                        }
                        else
                        {
                            // A new template gets the current time as dd/MM/yyyy HH:mm:ss in the
                            // invariant culture. SQL Server style 103 reads that day-first format,
                            // so the stored date does not depend on the machine's culture
                            // settings.
                            str = "INSERT INTO ProductTemplate(TemplateName,CustId,PidCollection,TransDate)" +
                                "VALUES(N'" + cbTemplateName.Text.Replace("'", "''") + "','" + custid.ToString() + "',N'" + barcodes + "',CONVERT(DATETIME,'" + DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture) + "',103)) ";
                        }

                        // A success message and a cleared panel appear only when the statement
                        // reports at least one affected row.
                        if (objdal.InsertUpdateDeleteData(str) > 0)
                        {
                            MessageBox.Show("Record saved successfully.");
                            ClearTemp();
                        }
                        else
                        {
                            MessageBox.Show("Record not save.");
                        }
                    }
                    else
                    {
                        MessageBox.Show("Please fill atleast one product details.", this.Text);
                    }
                }
                else
                {
                    MessageBox.Show("Please fill all details.", this.Text);
                }
            }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
        }

        private void btnView_Click(object sender, EventArgs e)
        {
            try
            {
                // The grid is cleared before validation, so a missing customer still leaves it
                // empty.
                dgvTemplate.Rows.Clear();
                if (cbCustName.Text == "--Select--" || cbCustName.Text == string.Empty)
                {
                    MessageBox.Show("Please select Customer name.", this.Text);
                    return;
                }
                string PidAll = objCU.getvalue("SELECT PidCollection FROM ProductTemplate WHERE CustId='" + custid.ToString() + "'");
                // Splits the stored list, drops empty entries, and parses each id as a long before
                // joining it again, so only digits reach the IN clause. Example: " 5,,12 " becomes
                // "5,12". One non-numeric entry throws, its message is shown, and nothing loads.
                PidAll = string.Join(",", (PidAll ?? string.Empty).Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries)
                    .Select(p => long.Parse(p.Trim(), System.Globalization.CultureInfo.InvariantCulture).ToString(System.Globalization.CultureInfo.InvariantCulture)));
                // Only active products are returned, so stored ids of inactive products are
                // silently left out.
                string qry = "select * from ProductDtls  where Id in (" + PidAll + ") and flag='A'";
                foreach (DataRow dr in objdal.GetDataTable(qry).Rows)
                {
                    // Each product is fetched again by Id and passed through
                    // AddItemsInGridOnBarTextChange, so repeated names still appear only once.
                    // Because the grid was just cleared, the first add resets countRow.
                    qry = "select Id,Serialno,Itemname,PricePerUnit,Barcode,GST from ProductDtls  where Id =" + Convert.ToString(dr["Id"]) + " and flag='A'";
                    AddItemsInGridOnBarTextChange(qry, true, false);
                }


            }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
        }
        #endregion
        #region Unit And Product Name

        private void txtSearchBy_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        #region Unit, Field Values, Group And Company

        private void comprounit_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // This local dt hides the form's shared dt field, so the unit lookup leaves that
                // field unchanged.
                DataTable dt = new DataTable();
                string q1 = "Select * from Unitmaster where Uom='" + comprounit.Text.Replace("'", "''") + "' ";
                dt = objdal.GetDataTable(q1);
                // The wholesale unit and box size are filled only when the UOM exists in
                // Unitmaster; otherwise both boxes keep their previous values.
                if (dt.Rows.Count > 0)
                {
                    cbWholesaleUnit.Text = Convert.ToString(dt.Rows[0]["WholesaleUnit"]);
                    txtBoxSize.Text = Convert.ToString(dt.Rows[0]["Size"]);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                // Besides the message box, the exception is passed to
                // DataAccessClass.SendExcepToDB.
                DataAccessClass.SendExcepToDB(ex);
            }
        }

        private void btnSetProductName_Click(object sender, EventArgs e)
        {
            try
            {
                // No is the default button, and only Yes rebuilds the name.
                DialogResult dr = MessageBox.Show("Are you sure you want to set ProductName?", "Close", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button2);
                if (dr.ToString() == "Yes")
                {
                    SetUpdateProductName();
                }
                else if (dr.ToString() == "No")
                {
                    return;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                DataAccessClass.SendExcepToDB(ex);
            }
        }
        private void SetUpdateProductName()
        {
            string Pname = "";
            // The order is company, group, then field values 1, 2, 4, 5 and 3, joined by single
            // spaces; field 6 is not used. Empty parts still add their space, so blanks produce
            // runs of spaces in the item name.
            Pname = cbCompanyName.Text + " " + cbGroupName.Text + " " + txtFieldValue1.Text + " " + txtFieldValue2.Text + " " + txtFieldValue4.Text + " " + txtFieldValue5.Text + " " + txtFieldValue3.Text;
            txtItemName.Text = Pname;
        }
        private void txtFieldValue1_Leave(object sender, EventArgs e)
        {
            try
            {
                // The rebuild runs only when DataAccessClass.SetProductName is exactly the string
                // "True"; the comparison is case-sensitive.
                if (DataAccessClass.SetProductName == "True") { SetUpdateProductName(); }
            }
            catch (Exception) { }
        }

        private void txtFieldValue2_Leave(object sender, EventArgs e)
        {
            try
            {
                if (DataAccessClass.SetProductName == "True") { SetUpdateProductName(); }
            }
            catch (Exception) { }
        }

        private void txtFieldValue3_Leave(object sender, EventArgs e)
        {
            try
            {
                if (DataAccessClass.SetProductName == "True") { SetUpdateProductName(); }
            }
            catch (Exception) { }
        }

        private void txtFieldValue4_Leave(object sender, EventArgs e)
        {
            try
            {
                if (DataAccessClass.SetProductName == "True") { SetUpdateProductName(); }
            }
            catch (Exception) { }
        }

        private void txtFieldValue5_Leave(object sender, EventArgs e)
        {
            try
            {
                if (DataAccessClass.SetProductName == "True") { SetUpdateProductName(); }
            }
            catch (Exception) { }
        }

        private void txtFieldValue6_Leave(object sender, EventArgs e)
        {
            try
            {
                if (DataAccessClass.SetProductName == "True") { SetUpdateProductName(); }
            }
            catch (Exception) { }
        }

        private void cbGroupName_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (DataAccessClass.SetProductName == "True") { SetUpdateProductName(); }
            }
            catch (Exception) { }
        }

        private void cbCompanyName_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (DataAccessClass.SetProductName == "True") { SetUpdateProductName(); }
            }
            catch (Exception) { }
        }
        #endregion
        #endregion
        private void pnlComp_Paint(object sender, PaintEventArgs e)
        {

        }

        private void chbAdditionalSetting_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // The limit panel's visibility follows the checkbox state.
                if(chbAdditionalSetting.Checked)
                {
                    pnlLimit.Visible = true;
                }
                else
                {
                    pnlLimit.Visible = false;
                }
            }
            catch(Exception)
            {
                // Unlike most handlers here, failures are rethrown with the original stack trace
                // instead of being hidden.
                throw;
            }
        }

        protected override void Dispose(bool disposing)
        {
            // The components container is disposed only on an explicit Dispose call, not during
            // finalization; the base class is always given its chance to clean up.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
