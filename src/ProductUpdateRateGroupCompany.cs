/*
 * A Windows Forms screen that raises or lowers the stored sale price of active products and runs
 * the change as a single SQL UPDATE. The UPDATE targets one of three scopes: a whole product
 * group, a whole company, or the grid rows the user has ticked. Load builds the base product query
 * `Qry` and shows it in the grid. It then adds an unbound checkbox column and a header checkbox
 * that ticks every row. Search handlers, the group and company pickers and the Enter key in the
 * rate box each append an " and ..." clause to `Qry` and reload the grid through DisplayData.
 * btnEdit_Click validates the rate and builds the UPDATE text with the WHERE clause for the active
 * scope. It queues that text in `objdal.dtTransaction`, hands it to
 * `objdal.InsertUpdateDeleteData` and reloads the grid when that returns a positive count.
 */
using System;
using System.Data;
using System.Globalization;
using System.Windows.Forms;
using System.Drawing;
using System.Collections.Generic;

namespace MelraRia
{
    public class ProductUpdateRateGroupCompany : Form
    {
        /// <summary>
        /// Shared data-access helper; every query, combo binding, grid styling call and the update
        /// transaction go through this one instance.
        /// </summary>
        DataAccessLayer.DataAccessClass objdal = new DataAccessLayer.DataAccessClass();

        /// <summary>
        /// The designer controls are only built when `_IsActive` is the string "True". Otherwise
        /// the user gets a message naming the start and end years of the open financial year.
        /// SetGridViewFontSize is called in both cases.
        /// </summary>
        public ProductUpdateRateGroupCompany()
        {
            if (DataAccessLayer.DataAccessClass._IsActive == "True")
            {
                InitializeComponent();
            }
            else
            {
                MessageBox.Show("You can only view reports in " + DataAccessLayer.DataAccessClass._startdt.Year.ToString() + " - " + DataAccessLayer.DataAccessClass._enddt.Year.ToString() + "  financial year.");
            }
            objdal.SetGridViewFontSize(itemsDataGridView);
        }

        /// <summary>
        /// Escape closes the form, and the key is still passed to the base handler so normal
        /// command-key processing continues.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == (Keys.Escape))
            {

                this.Close();
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// `dt` holds the table most recently loaded by DisplayData and bound to the grid.
        /// </summary>
        DataTable dt = new DataTable();
        DataTable dtTransaction = new DataTable();
        int Eid = 0;
        /// <summary>
        /// `str` accumulates the UPDATE statement in btnEdit_Click: the SET part first, then one
        /// WHERE clause chosen by scope.
        /// </summary>
        string str = "";

        private void btnClear_Click(object sender, EventArgs e)
        {
            clearFormFields();
        }


        /// <summary>
        /// Resets the search box and reloads the full, unfiltered product list from `Qry`. Because
        /// of that, `Qry` must already be set, which Load does before it calls this. `Eid` goes
        /// back to 0 and the update button gets its short caption.
        /// </summary>
        private void clearFormFields()
        {
            try
            {
                txtSearchBy.Text = string.Empty;


                DisplayData(Qry);
                Eid = 0;
                btnEdit.Text = "&UPDATE";

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }




        int srid = 0;
        /// <summary>
        /// Rebinds the grid to the result of `qr`. Callers pass either `Qry` or `Qry` plus a filter
        /// clause starting with " and ". The grid is unbound first when it has rows. The Id,
        /// ProGroupId and ProComId columns stay loaded so btnEdit_Click can read the Id, but they
        /// are hidden. Any exception, such as a SQL error from a bad filter, is shown in a message
        /// box and the grid keeps whatever state it reached.
        /// </summary>
        private void DisplayData(string qr)
        {
            try
            {
                if (itemsDataGridView.Rows.Count > 0)
                {
                    itemsDataGridView.DataSource = null;
                }

                dt = objdal.GetDataTable(qr);

                itemsDataGridView.DataSource = dt;
                itemsDataGridView.Columns["Id"].Visible = false;
                itemsDataGridView.Columns["ProGroupId"].Visible = false;
                itemsDataGridView.Columns["ProComId"].Visible = false;

                // The footer count is the number of rows in the loaded table, not the number of
                // rows on a grid page.
                lblTotalRecord.Text = Convert.ToString(dt.Rows.Count);


                // These positions are what btnEdit_Click reads when it collects ticked rows. Load
                // sets them again (checkbox at 1, Id at 0) after it inserts the checkbox column.
                checkBoxColIndex = 0;
                idColIndex = 1;

            }
            catch (Exception ex)
            {


                MessageBox.Show(ex.Message);

            }
        }


        /// <summary>
        /// Overlaid on the grid header by Load. Clicking it copies its Checked state into every
        /// row's checkbox cell.
        /// </summary>
        CheckBox headerCheckBox = new CheckBox();
        int checkBoxColIndex = 1;
        /// <summary>
        /// EndEdit commits any cell edit in progress before the loop overwrites each row's
        /// "checkBoxColumn" value with the header state.
        /// </summary>
        private void HeaderCheckBox_Clicked(Object sender, EventArgs e)
        {
            itemsDataGridView.EndEdit();
            foreach (DataGridViewRow row in itemsDataGridView.Rows)
            {
                ((DataGridViewCheckBoxCell)row.Cells["checkBoxColumn"]).Value = headerCheckBox.Checked;

            }
        }

        /// <summary>
        /// After a checkbox-cell click in a data row, the header box becomes ticked only if every
        /// row is ticked. EditedFormattedValue is read so the cell just clicked counts with its
        /// new, uncommitted state. With no rows, `allChecked` stays true.
        /// </summary>
        private void DataGridView_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0 && e.ColumnIndex == 0)
            {
                bool allChecked = true;
                foreach (DataGridViewRow row in itemsDataGridView.Rows)
                {
                    if (Convert.ToBoolean(row.Cells["checkBoxColumn"].EditedFormattedValue) == false)
                    {
                        allChecked = false;
                        break;
                    }
                }

                headerCheckBox.Checked = allChecked;
            }
        }
        int idColIndex = 0;
        /// <summary>
        /// Order matters here. `Qry` must be assigned before DisplayData and clearFormFields, which
        /// both reuse it. The checkbox column and header box are added after the first data load.
        /// </summary>
        private void ProductUpdateRateGroupCompany_Load(object sender, EventArgs e)
        {
            try
            {

                label1.Text = this.Text;

                // Index 0 is "--Select--", which btnEdit_Click rejects until the user picks a real
                // rate mode.
                cbRateIncDec.SelectedIndex = 0;

                // Prepares `objdal.dtTransaction`, which btnEdit_Click later clears and fills with
                // the UPDATE text.
                objdal.CreateDtTransation();
          
                // Active products only (Flag 'A'). The inner join drops products whose ProGroupId
                // has no group row. The left join keeps products with no matching company, leaving
                // COMPANY_NAME null. ProGroupId and ProComId are selected only so DisplayData can
                // hide them. Every filter is appended after the final WHERE condition.
                Qry = "select pd.Id,pd.Itemname AS PRODUCT_NAME,pd.Stock AS STOCK,pd.UOM ,pd.SalePrice AS PRICE_PER_UNIT,pd.HSN,pd.GST,PD.ItemDesc AS DESCR,pgm.ProGroupName AS GROUP_NAME,pcm.ProComName AS COMPANY_NAME,pgm.ProGroupId,pcm.ProComId from ProductDtls pd inner join ProGroupMaster pgm on pd.ProGroupId=pgm.ProGroupId left join ProComMaster pcm on pd.ProComId=pcm.ProComId where pd.Flag='A'";
            
                DisplayData(Qry);

                // Selecting index 0 raises cbUpdateCriteria_SelectedIndexChanged. Its fallback
                // branch hides the group and company pickers, so the update scope starts as
                // "ticked rows".
                cbUpdateCriteria.SelectedIndex = 0;
                bindCompanyName();
                bindGroupName();



                // Reloads the unfiltered list after the combo bindings above, so the grid opens
                // with every active product.
                clearFormFields();
                // The header box position comes from the header rectangle of column 1, measured
                // before the checkbox column is inserted. It is then shifted 35 pixels right and 2
                // pixels down to sit over the new checkbox column.
                System.Drawing.Point gridViewLocation = itemsDataGridView.GetCellDisplayRectangle(1, -1, true).Location;

                this.headerCheckBox.Location = new Point(gridViewLocation.X + 35, gridViewLocation.Y + 2);
                this.headerCheckBox.BackColor = Color.White;
                this.headerCheckBox.Size = new Size(18, 18);

                //assign Click event to the CheckBox.
                this.headerCheckBox.Click += new EventHandler(HeaderCheckBox_Clicked);
                itemsDataGridView.Controls.Add(headerCheckBox);

                DataGridViewCheckBoxColumn checkBoxColumn = new DataGridViewCheckBoxColumn();
                checkBoxColumn.HeaderText = "";
                checkBoxColumn.Width = 30;
                checkBoxColumn.Name = "checkBoxColumn";
                // Inserted at position 1, so Id stays at 0 and the checkbox follows it. The index
                // fields below are set to match.
                itemsDataGridView.Columns.Insert(1, checkBoxColumn);

                //Assign Click event to the DataGridView Cell.
                itemsDataGridView.CellContentClick += new DataGridViewCellEventHandler(DataGridView_CellClick);

                checkBoxColIndex = 1;
                idColIndex = 0;

                objdal.GridViewAllowUserToAddRows(itemsDataGridView, false);
                // Every data column is made read-only, so when the grid itself is editable only
                // the checkbox column accepts input.
                string[] cellStyleArr = { "PRODUCT_NAME", "STOCK", "UOM", "PRICE_PER_UNIT", "HSN", "GST","DESCR","GROUP_NAME","COMPANY_NAME" };
                objdal.GridColumnReadOnlyTrue(itemsDataGridView, cellStyleArr);

                objdal.GridViewColumnHeaderCellBold(itemsDataGridView);
            }

            catch (Exception ex)
            {

                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Makes text usable inside a quoted SQL literal by doubling single quotes: O'Neil becomes
        /// O''Neil. Null becomes an empty string.
        /// </summary>
        private static string SqlText(string value)
        {
            return (value ?? "").Replace("'", "''");
        }

        /// <summary>
        /// Returns the input unchanged if it parses as a decimal with an optional leading sign and
        /// a '.' point in invariant culture. Otherwise it returns the literal NULL. Examples:
        /// "12.5" and "-3" pass as they are; "1,000", "abc" and "" give NULL. A bad entry therefore
        /// produces a NULL comparison in the filter rather than broken SQL text.
        /// </summary>
        private static string SqlNumber(string value)
        {
            decimal number;
            if (decimal.TryParse(value, NumberStyles.AllowLeadingSign | NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out number))
            {
                return value;
            }
            return "NULL";
        }



        /// <summary>
        /// Builds and runs the price UPDATE. It first validates the amount and the rate mode. It
        /// then picks the WHERE clause from whichever scope control is visible: company, then
        /// group, then ticked rows. The statement is queued in `objdal.dtTransaction` and executed.
        /// On a positive result the grid reloads and the form resets; otherwise a failure message
        /// is shown.
        /// </summary>
        private void btnEdit_Click(object sender, EventArgs e)
        {

            try
            {
                // Clearing first keeps a statement queued by an earlier click from being executed
                // again.
                objdal.dtTransaction.Clear();

                decimal rateValue;
                // Only digits and one '.' parse, because no sign or thousands flag is given.
                // Negative or comma-grouped amounts are therefore rejected here. The checked text,
                // not `rateValue`, is what gets spliced into the SQL below.
                if (txtWithAllTax.Text == "" || txtWithAllTax.Text == "." || !decimal.TryParse(txtWithAllTax.Text, NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out rateValue))
                {
                    MessageBox.Show("Please enter WITH ALL TAX PRICE/UNIT");
                    txtWithAllTax.Focus();
                    return;
                }

                if (cbRateIncDec.Text != "--Select--")
                {
                    if (cbRateIncDec.SelectedItem.ToString() == "INCREMENT IN %")
                    {
                        // Percentage rise rounded to 2 places. For example, SalePrice 200 with
                        // input 10 gives ROUND(200*110/100,2) = 220.
                        str = "UPDATE productdtls SET  SalePrice=ROUND((SalePrice*(100+" + txtWithAllTax.Text + "))/100,2)"; 
                        
                    }
                    else if(cbRateIncDec.SelectedItem.ToString() == "INCREMENT IN  AMOUNT")
                    {
                        // Adds a fixed amount. Note the item text here has two spaces ("INCREMENT
                        // IN  AMOUNT"), which matches the designer's item list exactly.
                        str = "UPDATE productdtls SET  SalePrice=ROUND(SalePrice+" + txtWithAllTax.Text + ",2)"; 
                    }
                    else if (cbRateIncDec.SelectedItem.ToString() == "DECREMENT IN %")
                    {
                        // Percentage cut. For example, SalePrice 200 with input 10 gives
                        // ROUND(200*90/100,2) = 180.
                        str = "UPDATE productdtls SET  SalePrice=ROUND((SalePrice*(100-" + txtWithAllTax.Text + "))/100,2)";
                        
                    }
                    else if (cbRateIncDec.SelectedItem.ToString() == "DECREMENT IN AMOUNT")
                    {
                        // Subtracts a fixed amount. For example, 200 with input 15 gives 185.
                        // Nothing here stops the result from going below zero.
                        str = " UPDATE productdtls SET  SalePrice=ROUND(SalePrice-" + txtWithAllTax.Text + ",2)";
                    }

                    
                   

                }
                else
                {
                    MessageBox.Show("Please select RATE INCREMENT/DECREMENT");
                    cbRateIncDec.Focus();
                    return;
                }


                
                // Visibility of the pickers, set by cbUpdateCriteria_SelectedIndexChanged, decides
                // the scope. Company is tested before group, and in either mode the update uses
                // the picker's SelectedValue id, not the displayed name.
                if (cbCompanyName.Visible == true)
                {

                    str = str + " WHERE ProComId='" + SqlText(Convert.ToString(cbCompanyName.SelectedValue)) + "'";

                    objdal.dtTransaction.Rows.Add(str);
                }
                else if (cbGroupName.Visible == true)
                {

                    str = str + " WHERE ProGroupId='" + SqlText(Convert.ToString(cbGroupName.SelectedValue)) + "'";

                    objdal.dtTransaction.Rows.Add(str);
                }
                else
                  {

                    // In row mode an empty grid ends the click before any SQL is queued.
                    if(itemsDataGridView.Rows.Count == 0)
                    {
                        MessageBox.Show("Please search product to update rate");
                        cbSearchBy.Focus();
                        return;
                    }

                    string cbEid = "";
                    // Collects the Id of each ticked row as a comma-led list. For example, ticked
                    // rows with Ids 4 and 9 give ",4,9". A null checkbox cell counts as unticked.
                    for (int i = 0; i < itemsDataGridView.Rows.Count; i++)
                    {

                        if (itemsDataGridView.Rows[i].Cells[checkBoxColIndex].Value != null && (bool)itemsDataGridView.Rows[i].Cells[checkBoxColIndex].Value == true)
                        {
                            string s = itemsDataGridView.Rows[i].Cells[idColIndex].Value.ToString();
                            cbEid = cbEid + "," + s;



                        }
                    }
                   
                    if (cbEid != "")
                    {
                        // Dropping the leading comma turns ",4,9" into "4,9", giving WHERE id in
                        // (4,9). If no row is ticked, nothing is queued and the "Fill all details"
                        // message below appears.
                        cbEid = cbEid.Substring(1);
                        
                        str = str + " WHERE id in (" + cbEid + ")";

                        objdal.dtTransaction.Rows.Add(str);
                    }
                }





                if (objdal.dtTransaction.Rows.Count > 0)
                {
                    string successMessage = "";
                    string failureMessage = "";
                    
                        successMessage = "Record updated successfully";
                        failureMessage = "Something went wrong. Try again.";
                    

                    // Executes the queued statements. Only a positive return from
                    // InsertUpdateDeleteData counts as success.
                    if (objdal.InsertUpdateDeleteData(objdal.dtTransaction) > 0)
                    {
                        MessageBox.Show(successMessage );

                        DisplayData(Qry);
                        clearFormFields();
                    }
                    else
                    {
                        MessageBox.Show(failureMessage );
                    }
                }
                else
                {
                    MessageBox.Show("Fill all details ");
                }

            }
            catch (Exception ex)
            {

                MessageBox.Show(ex.Message);
            }
        }


        /// <summary>
        /// Refills the group picker with ProGroupId values and ProGroupName text from
        /// ProGroupMaster. A binding error is shown in a message box instead of being thrown.
        /// </summary>
        private void bindGroupName()
        {
            try
            {
                objdal.bindComboBox(cbGroupName, "ProGroupId", "ProGroupName", "ProGroupMaster", "");
            }
            catch (Exception ex)
            {

                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Refills the company picker with ProComId values and ProComName text from ProComMaster.
        /// Errors are reported the same way as for groups.
        /// </summary>
        private void bindCompanyName()
        {
            try
            {
                objdal.bindComboBox(cbCompanyName, "ProComId", "ProComName", "ProComMaster", "");
            }
            catch (Exception ex)
            {

                MessageBox.Show(ex.Message);
            }
        }

        private void txtItemSize_KeyPress(object sender, KeyPressEventArgs e)
        {
        }

        /// <summary>
        /// Marks every key press as handled, so the control this is attached to accepts no typed
        /// characters.
        /// </summary>
        private void comprounit_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

       

       

        /// <summary>
        /// Same all-rows-ticked check as DataGridView_CellClick, wired to CellClick by the
        /// designer. Exceptions are swallowed here, so a failure leaves the header box unchanged
        /// without any message.
        /// </summary>
        private void itemsDataGridView_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.RowIndex >= 0 && e.ColumnIndex == 0)
                {
                    bool allChecked = true;
                    foreach (DataGridViewRow row in itemsDataGridView.Rows)
                    {
                        if (Convert.ToBoolean(row.Cells["checkBoxColumn"].EditedFormattedValue) == false)
                        {
                            allChecked = false;
                            break;
                        }
                    }

                    headerCheckBox.Checked = allChecked;
                }

            }
            catch (Exception ex)
            {
            }
        }

        private void btnBack_Click(object sender, EventArgs e)
        {
            clearFormFields();
        }


        private void txtWithAllTax_TextChanged(object sender, EventArgs e)
        {

        }

        

        /// <summary>
        /// Pressing Enter with text entered and a field chosen builds a filter for that field and
        /// reloads the grid. Text fields use a LIKE N'%value%' match, so "rice" becomes " and
        /// pd.ItemName LIKE N'%rice%'". Numeric fields use an equality test with the value passed
        /// through SqlNumber.
        /// </summary>
        private void txtSearchProduct_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                if (txtSearchBy.Text.Trim() != string.Empty && cbSearchBy.SelectedItem != null)
                {
                    if (cbSearchBy.SelectedItem.ToString() == "PRODUCT NAME")
                    {
                        filterClause = "  and pd.ItemName LIKE N'%" + SqlText(txtSearchBy.Text.Trim()) + "%'";

                    }
                    else if (cbSearchBy.SelectedItem.ToString() == "STOCK")
                    {
                        filterClause = " and pd.STOCK=" + SqlNumber(txtSearchBy.Text.Trim()) + "";

                    }
                    else if (cbSearchBy.SelectedItem.ToString() == "HSN")
                    {
                        filterClause = "  and pd.hsn LIKE N'%" + SqlText(txtSearchBy.Text.Trim()) + "%'";

                    }
                    else if (cbSearchBy.SelectedItem.ToString() == "UOM")
                    {
                        filterClause = "  and pd.uom LIKE N'%" + SqlText(txtSearchBy.Text.Trim()) + "%'";

                    }
                    else if (cbSearchBy.SelectedItem.ToString() == "PRICE/UNIT")
                    {
                        filterClause = "   and pd.PricePerUnit=" + SqlNumber(txtSearchBy.Text.Trim()) + "";

                    }
                    else if (cbSearchBy.SelectedItem.ToString() == "GST")
                    {
                        filterClause = "  and pd.GST=" + SqlNumber(txtSearchBy.Text.Trim()) + "";

                    }
                    else if (cbSearchBy.SelectedItem.ToString() == "GROUP NAME")
                    {
                        filterClause = "  and pgm.ProGroupName LIKE N'%" + SqlText(txtSearchBy.Text.Trim()) + "%'";

                    }
                    else if (cbSearchBy.SelectedItem.ToString() == "COMPANY NAME")
                    {
                        filterClause = "  and pcm.ProComName LIKE N'%" + SqlText(txtSearchBy.Text.Trim()) + "%'";

                    }
                    DisplayData(Qry + filterClause);
                }
            }
        }

        /// <summary>
        /// Pressing Enter in the rate box also filters the grid. It matches pd.PricePerUnit against
        /// the typed text as a quoted string.
        /// </summary>
        private void txtWithAllTax_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                filterClause = "  and pd.PricePerUnit='" + SqlText(txtWithAllTax.Text.Trim()) + "'";
                DisplayData(Qry + filterClause);
            }
        }
        /// <summary>
        /// Holds the last filter built by a search, picker or rate-box handler. Each handler
        /// overwrites it before appending it to `Qry`.
        /// </summary>
        string filterClause = "";
        private void cbGSTpercent_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Passes the key event to objdal.KeyDownToPressTab.
        /// </summary>
        private void txtprosize_KeyDown(object sender, KeyEventArgs e)
        {
            objdal.KeyDownToPressTab(sender, e);
        }

        /// <summary>
        /// Key presses in the rate box go through the shared float-value filter.
        /// </summary>
        private void txtWithAllTax_KeyPress(object sender, KeyPressEventArgs e)
        {
            objdal.KeyPress_For_Float_Value(sender, e);
        }

        private void txtWithoutTax_KeyPress(object sender, KeyPressEventArgs e)
        {
            objdal.KeyPress_For_Float_Value(sender, e);
        }

        private void btnNew_Click(object sender, EventArgs e)
        {
            try
            {
                clearFormFields();
            }
            catch (Exception ex)
            {
            }
        }



        /// <summary>
        /// Chooses a key filter by search field. The listed text fields go through the single-quote
        /// restriction, and the listed numeric names go through the float filter. Any other
        /// selection, or no selection, gets no key filtering.
        /// </summary>
        private void txtSearchProduct_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (cbSearchBy.SelectedItem == null)
            {
                return;
            }
            if (cbSearchBy.SelectedItem.ToString() == "PRODUCT NAME" || cbSearchBy.SelectedItem.ToString() == "HSN" || cbSearchBy.SelectedItem.ToString() == "UOM" || cbSearchBy.SelectedItem.ToString() == "GROUP NAME" || cbSearchBy.SelectedItem.ToString() == "COMPANY NAME")
            {
                objdal.KeyPressForSingleQuoteRestriction(txtSearchBy, sender, e);
            }
            else if (cbSearchBy.SelectedItem.ToString() == "STOCK" || cbSearchBy.SelectedItem.ToString() == "PRICE/UNIT" || cbSearchBy.SelectedItem.ToString() == "CGST" || cbSearchBy.SelectedItem.ToString() == "SGST" || cbSearchBy.SelectedItem.ToString() == "IGST")
            {
                objdal.KeyPress_For_Float_Value(sender, e);
            }
        }

        /// <summary>
        /// Relabels the search box and loads its autocomplete list from a DISTINCT query on the
        /// chosen column. Product, stock, HSN, UOM, price and GST values come from active products
        /// only; group and company names come from their full master tables. The typed text is
        /// cleared for every field except PRODUCT NAME, HSN and UOM. If nothing is selected,
        /// SelectedItem is null and the call throws; the caller swallows that.
        /// </summary>
        private void SearchBy()
        {
            if (cbSearchBy.SelectedItem.ToString() == "PRODUCT NAME")
            {
                lblSearchBy.Text = "PRODUCT NAME";
                objdal.AutoComplete(txtSearchBy, "SELECT DISTINCT ItemName FROM ProductDtls where Flag='A'");
                txtSearchBy.Select();
            }
            else if (cbSearchBy.SelectedItem.ToString() == "STOCK")
            {
                lblSearchBy.Text = "STOCK";
                objdal.AutoComplete(txtSearchBy, "SELECT DISTINCT STOCK FROM ProductDtls where Flag='A'");
                txtSearchBy.Text = "";
                txtSearchBy.Select();
            }
            else if (cbSearchBy.SelectedItem.ToString() == "HSN")
            {
                lblSearchBy.Text = "HSN";
                objdal.AutoComplete(txtSearchBy, "SELECT DISTINCT HSN FROM ProductDtls where Flag='A'");
                txtSearchBy.Select();
            }
            else if (cbSearchBy.SelectedItem.ToString() == "UOM")
            {
                lblSearchBy.Text = "UOM";
                objdal.AutoComplete(txtSearchBy, "SELECT DISTINCT UOM FROM ProductDtls where Flag='A'");
                txtSearchBy.Select();
            }
            else if (cbSearchBy.SelectedItem.ToString() == "PRICE/UNIT")
            {
                lblSearchBy.Text = "PRICE/UNIT";
                objdal.AutoComplete(txtSearchBy, "SELECT DISTINCT PricePerUnit FROM ProductDtls where Flag='A'");
                txtSearchBy.Text = "";
                txtSearchBy.Select();
            }
            else if (cbSearchBy.SelectedItem.ToString() == "GST")
            {
                lblSearchBy.Text = "GST %";
                objdal.AutoComplete(txtSearchBy, "SELECT DISTINCT GST FROM ProductDtls where Flag='A'");
                txtSearchBy.Text = "";
                txtSearchBy.Select();
            }
            else if (cbSearchBy.SelectedItem.ToString() == "GROUP NAME")
            {
                lblSearchBy.Text = "GROUP NAME";
                objdal.AutoComplete(txtSearchBy, "SELECT DISTINCT ProGroupName FROM ProGroupMaster ");
                txtSearchBy.Text = "";
                txtSearchBy.Select();
            }
            else if (cbSearchBy.SelectedItem.ToString() == "COMPANY NAME")
            {
                lblSearchBy.Text = "COMPANY NAME";
                objdal.AutoComplete(txtSearchBy, "SELECT DISTINCT ProComName FROM ProComMaster ");
                txtSearchBy.Text = "";
                txtSearchBy.Select();
            }


        }
        private void cbSearchBy_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                SearchBy();
            }
            catch (Exception ex)
            {
            }
        }

        private void txtWithAllTaxCreditPrice_KeyPress(object sender, KeyPressEventArgs e)
        {
            objdal.KeyPress_For_Float_Value(sender, e);
        }

        private void txtWithoutTaxCreditPrice_KeyPress(object sender, KeyPressEventArgs e)
        {
            objdal.KeyPress_For_Float_Value(sender, e);
        }


        #region NEW GROUP AND NEW COMPANY
        /// <summary>
        /// Opens the group-master dialog modally and rebinds the group picker when the dialog
        /// returns any result other than OK.
        /// </summary>
        private void btnNewGroup_Click(object sender, EventArgs e)
        {

            try
            {

                using (ProductGroupMaster objForm = new ProductGroupMaster())
                {
                    var result = objForm.ShowDialog();
                    if (result != DialogResult.OK)
                    {
                        bindGroupName();
                    }
                }
            }
            catch (Exception ex)
            {

            }
        }



        /// <summary>
        /// Opens the company-master dialog modally and rebinds the company picker when the dialog
        /// returns any result other than OK.
        /// </summary>
        private void btnNewCompany_Click(object sender, EventArgs e)
        {

            try
            {

                using (ProductCompanyMaster objForm = new ProductCompanyMaster())
                {
                    var result = objForm.ShowDialog();
                    if (result != DialogResult.OK)
                    {
                        bindCompanyName();
                    }
                }
            }
            catch (Exception ex)
            {

            }
        }
        #endregion

        #region COMMON_BUTTON_CLICK

        /// <summary>
        /// This button is captioned BACK in the designer and closes the form.
        /// </summary>
        private void btnUpdateRateByGroupEtc_Click(object sender, EventArgs e)
        {

            try
            {
                this.Close();
            }
            catch (Exception ex)
            {

            }
        }


        /// <summary>
        /// The four paging buttons all call objdal.GridViewPaging; the button passed in tells it
        /// which move to make.
        /// </summary>
        private void btnFirst_Click(object sender, EventArgs e)
        {
            try
            {
                objdal.GridViewPaging(itemsDataGridView, sender, e, btnFirst);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void btnPrevious_Click(object sender, EventArgs e)
        {
            try
            {

                objdal.GridViewPaging(itemsDataGridView, sender, e, btnPrevious);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }


        private void btnNext_Click(object sender, EventArgs e)
        {
            try
            {

                objdal.GridViewPaging(itemsDataGridView, sender, e, btnNext);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }


        private void btnLast_Click(object sender, EventArgs e)
        {
            try
            {
                objdal.GridViewPaging(itemsDataGridView, sender, e, btnLast);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        #endregion

        /// <summary>
        /// Switches the update scope. In GROUP NAME or COMPANY NAME mode only that picker and its
        /// "+" button are shown, the grid becomes read-only and the header box is disabled, so the
        /// UPDATE targets the whole group or company. Setting the picker to index 0 reloads the
        /// grid filtered to that first entry. Any other choice hides both pickers, makes the grid
        /// editable for ticking, and resets the form through the Clear button.
        /// </summary>
        private void cbUpdateCriteria_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbUpdateCriteria.Text == "GROUP NAME")
            {

                label12.Visible = true;

                cbGroupName.Visible = true;
                cbCompanyName.Visible = false;


                btnNewGroup.Visible = true;
                btnNewCompany.Visible = false;

                label12.Text = "GROUP NAME";
                itemsDataGridView.ReadOnly = true;
                cbGroupName.SelectedIndex = 0;
                headerCheckBox.Enabled = false;
            }
            else if (cbUpdateCriteria.Text == "COMPANY NAME")
            {
                label12.Visible = true;

                cbGroupName.Visible = false;
                cbCompanyName.Visible = true;

                btnNewGroup.Visible = false;
                btnNewCompany.Visible = true;


                label12.Text = "COMPANY NAME";
                itemsDataGridView.ReadOnly = true;
                cbCompanyName.SelectedIndex = 0;
                headerCheckBox.Enabled = false;
            }
            else
            {
                btnNewGroup.Visible = false;
                btnNewCompany.Visible = false;
                label12.Visible = false;
                cbGroupName.Visible = false;
                cbCompanyName.Visible = false;
                itemsDataGridView.ReadOnly = false;
                btnClear.PerformClick();
                headerCheckBox.Enabled = true;
            }
        }

        /// <summary>
        /// Filters the grid by the selected company's display name, while btnEdit_Click targets the
        /// company by its SelectedValue id.
        /// </summary>
        private void cbCompanyName_SelectedIndexChanged(object sender, EventArgs e)
        {
            filterClause = "   and pcm.ProComName=N'" + SqlText(cbCompanyName.Text.Trim()) + "'";
            DisplayData(Qry + filterClause);

        }

        /// <summary>
        /// Filters the grid by the selected group's display name; the update later uses the group's
        /// id.
        /// </summary>
        private void cbGroupName_SelectedIndexChanged(object sender, EventArgs e)
        {
            filterClause = "   and pgm.ProGroupName= N'" + SqlText(cbGroupName.Text.Trim()) + "'";
            DisplayData(Qry + filterClause);
        }

        /// <summary>
        /// Base product query, assigned in Load. All filters are appended to it.
        /// </summary>
        string Qry = "";
        /// <summary>
        /// Switches the grid to full-row selection the first time the mouse hovers over it.
        /// </summary>
        private void itemsDataGridView_MouseHover(object sender, EventArgs e)
        {
            itemsDataGridView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
        }

        #region Designer

        /// <summary>
        /// Designer container disposed in Dispose; InitializeComponent creates no component that is
        /// added to it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private DataGridView itemsDataGridView;
        private Panel mainPanel;
        private Panel panelItemControls;
        private Panel panelHeader;
        private Label label1;
        private Button btnFirst;
        private Button btnLast;
        private Button btnPrevious;
        private Button btnNext;
        private ComboBox cbRateIncDec;
        private Label label4;
        private ComboBox cbUpdateCriteria;
        private Label label2;
        private Button btnUpdateRateByGroupEtc;
        private Button btnNewCompany;
        private Button btnNewGroup;
        private ComboBox cbCompanyName;
        private ComboBox cbGroupName;
        private Label label12;
        private Label label15;
        private Label label11;
        private ComboBox cbSearchBy;
        private Button btnNew;
        private Label label3;
        private TextBox txtWithAllTax;
        private Button btnClear;
        private Button btnEdit;
        private Label lblSearchBy;
        private TextBox txtSearchBy;
        private Label lblTotalRecord;
        private Label label7;
        private Panel pnlFooter;
        private Panel pnlHeader;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds and lays out every control and wires their events. Layout is suspended while the
        /// controls are added and resumed at the end. The grid starts read-only with no user-added
        /// or user-deleted rows. Both pickers and both "+" buttons start hidden, and the rate-mode
        /// and criteria combos are fixed drop-down lists whose item texts the handlers compare
        /// against exactly.
        /// </summary>
        private void InitializeComponent()
        {
            this.itemsDataGridView = new DataGridView();
            this.mainPanel = new Panel();
            this.panelItemControls = new Panel();
            this.pnlFooter = new Panel();
            this.btnPrevious = new Button();
            this.btnNext = new Button();
            this.lblTotalRecord = new Label();
            this.btnLast = new Button();
            this.label7 = new Label();
            this.btnFirst = new Button();
            this.pnlHeader = new Panel();
            this.cbCompanyName = new ComboBox();
            this.txtSearchBy = new TextBox();
            this.lblSearchBy = new Label();
            this.btnEdit = new Button();
            this.cbRateIncDec = new ComboBox();
            this.btnClear = new Button();
            this.label4 = new Label();
            this.txtWithAllTax = new TextBox();
            this.cbUpdateCriteria = new ComboBox();
            this.label3 = new Label();
            this.label2 = new Label();
            this.btnNew = new Button();
            this.cbSearchBy = new ComboBox();
            this.label11 = new Label();
            this.label15 = new Label();
            this.label12 = new Label();
            this.btnUpdateRateByGroupEtc = new Button();
            this.cbGroupName = new ComboBox();
            this.btnNewCompany = new Button();
            this.btnNewGroup = new Button();
            this.panelHeader = new Panel();
            this.label1 = new Label();
            ((System.ComponentModel.ISupportInitialize)(this.itemsDataGridView)).BeginInit();
            this.mainPanel.SuspendLayout();
            this.panelItemControls.SuspendLayout();
            this.pnlFooter.SuspendLayout();
            this.pnlHeader.SuspendLayout();
            this.panelHeader.SuspendLayout();
            this.SuspendLayout();
            // 
            // itemsDataGridView
            // 
            this.itemsDataGridView.AllowUserToAddRows = false;
            this.itemsDataGridView.AllowUserToDeleteRows = false;
            this.itemsDataGridView.Anchor = AnchorStyles.Top;
            this.itemsDataGridView.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.itemsDataGridView.BackgroundColor = Color.White;
            this.itemsDataGridView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.itemsDataGridView.Location = new Point(176, 187);
            this.itemsDataGridView.Name = "itemsDataGridView";
            this.itemsDataGridView.ReadOnly = true;
            this.itemsDataGridView.RowHeadersWidth = 40;
            this.itemsDataGridView.Size = new Size(958, 303);
            this.itemsDataGridView.TabIndex = 1;
            this.itemsDataGridView.CellClick += new DataGridViewCellEventHandler(this.itemsDataGridView_CellClick);
            this.itemsDataGridView.MouseHover += new EventHandler(this.itemsDataGridView_MouseHover);
            // 
            // mainPanel
            // 
            this.mainPanel.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.mainPanel.BackColor = Color.White;
            this.mainPanel.Controls.Add(this.panelItemControls);
            this.mainPanel.Controls.Add(this.panelHeader);
            this.mainPanel.Location = new Point(0, 0);
            this.mainPanel.Name = "mainPanel";
            this.mainPanel.Size = new Size(1354, 733);
            this.mainPanel.TabIndex = 0;
            // 
            // panelItemControls
            // 
            this.panelItemControls.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.panelItemControls.BackColor = Color.WhiteSmoke;
            this.panelItemControls.Controls.Add(this.pnlFooter);
            this.panelItemControls.Controls.Add(this.pnlHeader);
            this.panelItemControls.Controls.Add(this.itemsDataGridView);
            this.panelItemControls.Location = new Point(23, 31);
            this.panelItemControls.Name = "panelItemControls";
            this.panelItemControls.Size = new Size(1307, 751);
            this.panelItemControls.TabIndex = 0;
            // 
            // pnlFooter
            // 
            this.pnlFooter.Anchor = AnchorStyles.Top;
            this.pnlFooter.Controls.Add(this.btnPrevious);
            this.pnlFooter.Controls.Add(this.btnNext);
            this.pnlFooter.Controls.Add(this.lblTotalRecord);
            this.pnlFooter.Controls.Add(this.btnLast);
            this.pnlFooter.Controls.Add(this.label7);
            this.pnlFooter.Controls.Add(this.btnFirst);
            this.pnlFooter.Location = new Point(187, 492);
            this.pnlFooter.Name = "pnlFooter";
            this.pnlFooter.Size = new Size(957, 32);
            this.pnlFooter.TabIndex = 2;
            // 
            // btnPrevious
            // 
            this.btnPrevious.BackColor = Color.FromArgb(255, 128, 255);
            this.btnPrevious.FlatStyle = FlatStyle.Flat;
            this.btnPrevious.Font = new Font("Microsoft Sans Serif", 7F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnPrevious.ForeColor = SystemColors.ControlText;
            this.btnPrevious.Location = new Point(458, 4);
            this.btnPrevious.Name = "btnPrevious";
            this.btnPrevious.Size = new Size(86, 23);
            this.btnPrevious.TabIndex = 1;
            this.btnPrevious.Text = "&PRE";
            this.btnPrevious.UseVisualStyleBackColor = false;
            this.btnPrevious.Click += new EventHandler(this.btnPrevious_Click);
            // 
            // btnNext
            // 
            this.btnNext.BackColor = Color.FromArgb(255, 128, 255);
            this.btnNext.FlatStyle = FlatStyle.Flat;
            this.btnNext.Font = new Font("Microsoft Sans Serif", 7F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnNext.ForeColor = SystemColors.ControlText;
            this.btnNext.Location = new Point(591, 4);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new Size(86, 23);
            this.btnNext.TabIndex = 0;
            this.btnNext.Text = "N&EXT";
            this.btnNext.UseVisualStyleBackColor = false;
            this.btnNext.Click += new EventHandler(this.btnNext_Click);
            // 
            // lblTotalRecord
            // 
            this.lblTotalRecord.AutoSize = true;
            this.lblTotalRecord.BackColor = Color.Transparent;
            this.lblTotalRecord.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblTotalRecord.Location = new Point(131, 4);
            this.lblTotalRecord.Name = "lblTotalRecord";
            this.lblTotalRecord.Size = new Size(15, 15);
            this.lblTotalRecord.TabIndex = 162;
            this.lblTotalRecord.Text = "0";
            // 
            // btnLast
            // 
            this.btnLast.BackColor = Color.FromArgb(255, 128, 255);
            this.btnLast.FlatStyle = FlatStyle.Flat;
            this.btnLast.Font = new Font("Microsoft Sans Serif", 7F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnLast.ForeColor = SystemColors.ControlText;
            this.btnLast.Location = new Point(709, 4);
            this.btnLast.Name = "btnLast";
            this.btnLast.Size = new Size(86, 23);
            this.btnLast.TabIndex = 2;
            this.btnLast.Text = "&LAST";
            this.btnLast.UseVisualStyleBackColor = false;
            this.btnLast.Click += new EventHandler(this.btnLast_Click);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.BackColor = Color.Transparent;
            this.label7.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label7.Location = new Point(6, 4);
            this.label7.Name = "label7";
            this.label7.Size = new Size(123, 15);
            this.label7.TabIndex = 163;
            this.label7.Text = "TOTAL RECORD : ";
            // 
            // btnFirst
            // 
            this.btnFirst.BackColor = Color.FromArgb(255, 128, 255);
            this.btnFirst.FlatStyle = FlatStyle.Flat;
            this.btnFirst.Font = new Font("Microsoft Sans Serif", 7F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnFirst.ForeColor = SystemColors.ControlText;
            this.btnFirst.Location = new Point(348, 4);
            this.btnFirst.Name = "btnFirst";
            this.btnFirst.Size = new Size(86, 23);
            this.btnFirst.TabIndex = 3;
            this.btnFirst.Text = "&FIRST";
            this.btnFirst.UseVisualStyleBackColor = false;
            this.btnFirst.Click += new EventHandler(this.btnFirst_Click);
            // 
            // pnlHeader
            // 
            this.pnlHeader.Anchor = AnchorStyles.Top;
            this.pnlHeader.Controls.Add(this.cbCompanyName);
            this.pnlHeader.Controls.Add(this.txtSearchBy);
            this.pnlHeader.Controls.Add(this.lblSearchBy);
            this.pnlHeader.Controls.Add(this.btnEdit);
            this.pnlHeader.Controls.Add(this.cbRateIncDec);
            this.pnlHeader.Controls.Add(this.btnClear);
            this.pnlHeader.Controls.Add(this.label4);
            this.pnlHeader.Controls.Add(this.txtWithAllTax);
            this.pnlHeader.Controls.Add(this.cbUpdateCriteria);
            this.pnlHeader.Controls.Add(this.label3);
            this.pnlHeader.Controls.Add(this.label2);
            this.pnlHeader.Controls.Add(this.btnNew);
            this.pnlHeader.Controls.Add(this.cbSearchBy);
            this.pnlHeader.Controls.Add(this.label11);
            this.pnlHeader.Controls.Add(this.label15);
            this.pnlHeader.Controls.Add(this.label12);
            this.pnlHeader.Controls.Add(this.btnUpdateRateByGroupEtc);
            this.pnlHeader.Controls.Add(this.cbGroupName);
            this.pnlHeader.Controls.Add(this.btnNewCompany);
            this.pnlHeader.Controls.Add(this.btnNewGroup);
            this.pnlHeader.Location = new Point(173, 3);
            this.pnlHeader.Name = "pnlHeader";
            this.pnlHeader.Size = new Size(971, 181);
            this.pnlHeader.TabIndex = 0;
            // 
            // cbCompanyName
            // 
            this.cbCompanyName.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbCompanyName.FormattingEnabled = true;
            this.cbCompanyName.Location = new Point(648, 3);
            this.cbCompanyName.Name = "cbCompanyName";
            this.cbCompanyName.Size = new Size(243, 21);
            this.cbCompanyName.TabIndex = 1;
            this.cbCompanyName.Visible = false;
            this.cbCompanyName.SelectedIndexChanged += new EventHandler(this.cbCompanyName_SelectedIndexChanged);
            // 
            // txtSearchBy
            // 
            this.txtSearchBy.Font = new Font("Arial", 11F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtSearchBy.Location = new Point(489, 103);
            this.txtSearchBy.MaxLength = 200;
            this.txtSearchBy.Name = "txtSearchBy";
            this.txtSearchBy.Size = new Size(279, 24);
            this.txtSearchBy.TabIndex = 8;
            this.txtSearchBy.KeyDown += new KeyEventHandler(this.txtSearchProduct_KeyDown);
            this.txtSearchBy.KeyPress += new KeyPressEventHandler(this.txtSearchProduct_KeyPress);
            // 
            // lblSearchBy
            // 
            this.lblSearchBy.AutoSize = true;
            this.lblSearchBy.ForeColor = Color.DarkViolet;
            this.lblSearchBy.Location = new Point(339, 109);
            this.lblSearchBy.Name = "lblSearchBy";
            this.lblSearchBy.Size = new Size(107, 13);
            this.lblSearchBy.TabIndex = 17;
            this.lblSearchBy.Text = "SEARCH PRODUCT";
            // 
            // btnEdit
            // 
            this.btnEdit.BackColor = Color.Teal;
            this.btnEdit.FlatStyle = FlatStyle.Flat;
            this.btnEdit.Font = new Font("Microsoft Sans Serif", 12.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnEdit.ForeColor = SystemColors.HighlightText;
            this.btnEdit.Location = new Point(416, 141);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new Size(118, 35);
            this.btnEdit.TabIndex = 10;
            this.btnEdit.Text = "&UPDATE PRODUCT";
            this.btnEdit.UseVisualStyleBackColor = false;
            this.btnEdit.Click += new EventHandler(this.btnEdit_Click);
            // 
            // cbRateIncDec
            // 
            this.cbRateIncDec.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbRateIncDec.FormattingEnabled = true;
            this.cbRateIncDec.Items.AddRange(new object[] {
            "--Select--",
            "INCREMENT IN %",
            "INCREMENT IN  AMOUNT",
            "DECREMENT IN %",
            "DECREMENT IN AMOUNT"});
            this.cbRateIncDec.Location = new Point(244, 42);
            this.cbRateIncDec.Name = "cbRateIncDec";
            this.cbRateIncDec.Size = new Size(251, 21);
            this.cbRateIncDec.TabIndex = 5;
            // 
            // btnClear
            // 
            this.btnClear.BackColor = Color.Teal;
            this.btnClear.FlatStyle = FlatStyle.Flat;
            this.btnClear.Font = new Font("Microsoft Sans Serif", 12.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnClear.ForeColor = SystemColors.HighlightText;
            this.btnClear.Location = new Point(563, 142);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new Size(94, 35);
            this.btnClear.TabIndex = 11;
            this.btnClear.Text = "&CLEAR";
            this.btnClear.UseVisualStyleBackColor = false;
            this.btnClear.Click += new EventHandler(this.btnClear_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = Color.Transparent;
            this.label4.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new Point(19, 48);
            this.label4.Name = "label4";
            this.label4.Size = new Size(219, 17);
            this.label4.TabIndex = 146;
            this.label4.Text = "RATE INCREMENT/DECREMENT";
            // 
            // txtWithAllTax
            // 
            this.txtWithAllTax.Font = new Font("Arial", 11F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtWithAllTax.Location = new Point(657, 41);
            this.txtWithAllTax.MaxLength = 50;
            this.txtWithAllTax.Name = "txtWithAllTax";
            this.txtWithAllTax.Size = new Size(243, 24);
            this.txtWithAllTax.TabIndex = 6;
            this.txtWithAllTax.TextChanged += new EventHandler(this.txtWithAllTax_TextChanged);
            this.txtWithAllTax.KeyDown += new KeyEventHandler(this.txtWithAllTax_KeyDown);
            this.txtWithAllTax.KeyPress += new KeyPressEventHandler(this.txtWithAllTax_KeyPress);
            // 
            // cbUpdateCriteria
            // 
            this.cbUpdateCriteria.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbUpdateCriteria.FormattingEnabled = true;
            this.cbUpdateCriteria.Items.AddRange(new object[] {
            "--Select--",
            "GROUP NAME",
            "COMPANY NAME",
            "CUSTOM"});
            this.cbUpdateCriteria.Location = new Point(242, 5);
            this.cbUpdateCriteria.Name = "cbUpdateCriteria";
            this.cbUpdateCriteria.Size = new Size(253, 21);
            this.cbUpdateCriteria.TabIndex = 0;
            this.cbUpdateCriteria.SelectedIndexChanged += new EventHandler(this.cbUpdateCriteria_SelectedIndexChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(503, 47);
            this.label3.Name = "label3";
            this.label3.Size = new Size(148, 13);
            this.label3.TabIndex = 0;
            this.label3.Text = "WITH ALL TAX PRICE/UNIT";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = Color.Transparent;
            this.label2.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new Point(87, 9);
            this.label2.Name = "label2";
            this.label2.Size = new Size(127, 17);
            this.label2.TabIndex = 144;
            this.label2.Text = "SELECT CRITERIA";
            // 
            // btnNew
            // 
            this.btnNew.BackColor = Color.Teal;
            this.btnNew.FlatStyle = FlatStyle.Flat;
            this.btnNew.Font = new Font("Microsoft Sans Serif", 12.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnNew.ForeColor = SystemColors.HighlightText;
            this.btnNew.Location = new Point(296, 141);
            this.btnNew.Name = "btnNew";
            this.btnNew.Size = new Size(86, 35);
            this.btnNew.TabIndex = 9;
            this.btnNew.Text = "&NEW";
            this.btnNew.UseVisualStyleBackColor = false;
            this.btnNew.Click += new EventHandler(this.btnNew_Click);
            // 
            // cbSearchBy
            // 
            this.cbSearchBy.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbSearchBy.Font = new Font("Microsoft Sans Serif", 11F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.cbSearchBy.FormattingEnabled = true;
            this.cbSearchBy.Items.AddRange(new object[] {
            "PRODUCT NAME",
            "STOCK",
            "HSN",
            "UOM",
            "PRICE/UNIT",
            "GST",
            "GROUP NAME",
            "COMPANY NAME"});
            this.cbSearchBy.Location = new Point(489, 72);
            this.cbSearchBy.Name = "cbSearchBy";
            this.cbSearchBy.Size = new Size(279, 26);
            this.cbSearchBy.TabIndex = 7;
            this.cbSearchBy.SelectedIndexChanged += new EventHandler(this.cbSearchBy_SelectedIndexChanged);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new Point(339, 79);
            this.label11.Name = "label11";
            this.label11.Size = new Size(68, 13);
            this.label11.TabIndex = 117;
            this.label11.Text = "SEARCH BY";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label15.ForeColor = Color.Red;
            this.label15.Location = new Point(903, 45);
            this.label15.Name = "label15";
            this.label15.Size = new Size(15, 20);
            this.label15.TabIndex = 123;
            this.label15.Text = "*";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.BackColor = Color.Transparent;
            this.label12.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label12.Location = new Point(506, 6);
            this.label12.Name = "label12";
            this.label12.Size = new Size(102, 17);
            this.label12.TabIndex = 126;
            this.label12.Text = "GROUP NAME";
            this.label12.Visible = false;
            // 
            // btnUpdateRateByGroupEtc
            // 
            this.btnUpdateRateByGroupEtc.BackColor = Color.Teal;
            this.btnUpdateRateByGroupEtc.FlatStyle = FlatStyle.Flat;
            this.btnUpdateRateByGroupEtc.Font = new Font("Microsoft Sans Serif", 8F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnUpdateRateByGroupEtc.ForeColor = SystemColors.HighlightText;
            this.btnUpdateRateByGroupEtc.Location = new Point(697, 143);
            this.btnUpdateRateByGroupEtc.Name = "btnUpdateRateByGroupEtc";
            this.btnUpdateRateByGroupEtc.Size = new Size(71, 35);
            this.btnUpdateRateByGroupEtc.TabIndex = 12;
            this.btnUpdateRateByGroupEtc.Text = "&BACK";
            this.btnUpdateRateByGroupEtc.UseVisualStyleBackColor = true;
            this.btnUpdateRateByGroupEtc.Click += new EventHandler(this.btnUpdateRateByGroupEtc_Click);
            // 
            // cbGroupName
            // 
            this.cbGroupName.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbGroupName.FormattingEnabled = true;
            this.cbGroupName.Location = new Point(649, 3);
            this.cbGroupName.Name = "cbGroupName";
            this.cbGroupName.Size = new Size(242, 21);
            this.cbGroupName.TabIndex = 2;
            this.cbGroupName.Visible = false;
            this.cbGroupName.SelectedIndexChanged += new EventHandler(this.cbGroupName_SelectedIndexChanged);
            // 
            // btnNewCompany
            // 
            this.btnNewCompany.BackColor = Color.Teal;
            this.btnNewCompany.FlatStyle = FlatStyle.Flat;
            this.btnNewCompany.Font = new Font("Microsoft Sans Serif", 8F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnNewCompany.ForeColor = SystemColors.ControlLightLight;
            this.btnNewCompany.Location = new Point(900, 2);
            this.btnNewCompany.Name = "btnNewCompany";
            this.btnNewCompany.Size = new Size(31, 21);
            this.btnNewCompany.TabIndex = 3;
            this.btnNewCompany.Text = "+";
            this.btnNewCompany.UseVisualStyleBackColor = false;
            this.btnNewCompany.Visible = false;
            this.btnNewCompany.Click += new EventHandler(this.btnNewCompany_Click);
            // 
            // btnNewGroup
            // 
            this.btnNewGroup.BackColor = Color.Teal;
            this.btnNewGroup.FlatStyle = FlatStyle.Flat;
            this.btnNewGroup.Font = new Font("Microsoft Sans Serif", 8F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnNewGroup.ForeColor = SystemColors.ControlLightLight;
            this.btnNewGroup.Location = new Point(901, 1);
            this.btnNewGroup.Name = "btnNewGroup";
            this.btnNewGroup.Size = new Size(31, 21);
            this.btnNewGroup.TabIndex = 4;
            this.btnNewGroup.Text = "+";
            this.btnNewGroup.UseVisualStyleBackColor = false;
            this.btnNewGroup.Visible = false;
            this.btnNewGroup.Click += new EventHandler(this.btnNewGroup_Click);
            // 
            // panelHeader
            // 
            this.panelHeader.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.panelHeader.BackColor = Color.Teal;
            this.panelHeader.Controls.Add(this.label1);
            this.panelHeader.ForeColor = SystemColors.HighlightText;
            this.panelHeader.Location = new Point(0, 0);
            this.panelHeader.Name = "panelHeader";
            this.panelHeader.Size = new Size(1354, 773);
            this.panelHeader.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.Anchor = AnchorStyles.Top;
            this.label1.AutoSize = true;
            this.label1.Font = new Font("Microsoft Sans Serif", 16F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new Point(393, 2);
            this.label1.Name = "label1";
            this.label1.Size = new Size(678, 26);
            this.label1.TabIndex = 0;
            this.label1.Text = "UPDATE PRODUCT'S RATE, GROUP AND COMPANY NAME";
            // 
            // ProductUpdateRateGroupCompany
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(1354, 733);
            this.Controls.Add(this.mainPanel);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ProductUpdateRateGroupCompany";
            this.ShowIcon = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "UPDATE PRODUCT'S RATE, GROUP AND COMPANY NAME";
            this.WindowState = FormWindowState.Maximized;
            this.Load += new EventHandler(this.ProductUpdateRateGroupCompany_Load);
            ((System.ComponentModel.ISupportInitialize)(this.itemsDataGridView)).EndInit();
            this.mainPanel.ResumeLayout(false);
            this.panelItemControls.ResumeLayout(false);
            this.pnlFooter.ResumeLayout(false);
            this.pnlFooter.PerformLayout();
            this.pnlHeader.ResumeLayout(false);
            this.pnlHeader.PerformLayout();
            this.panelHeader.ResumeLayout(false);
            this.panelHeader.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
