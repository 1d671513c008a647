/*
 * Lists active products with their group and company names in a grid, lets the user tick rows and
 * reassigns every ticked product to one chosen group or company with a single update statement. On
 * load it runs the base product query, binds the group and company lists, inserts a checkbox
 * column and places a header checkbox over the grid that ticks or clears all rows. A search
 * appends a filter clause to the stored base query, and DisplayData rebinds the grid from the
 * result. The update path queues its statement in the data access object's transaction table, then
 * reloads the grid when that call reports affected rows.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using System.Data.SqlClient;

namespace MelraRia
{
    public class UpdateProductGroupCompany : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components;
        private DataGridView itemsDataGridView;
        private Panel mainPanel;
        private Panel panelItemControls;
        private Panel panelHeader;
        private Label label1;
        private Button btnFirst;
        private Button btnLast;
        private Button btnPrevious;
        private Button btnNext;
        private ComboBox cbUpdateCriteria;
        private Label label2;
        private Button btnUpdateRateByGroupEtc;
        private Button btnNewCompany;
        private Button btnNewGroup;
        private ComboBox cbCompanyName;
        private ComboBox cbGroupName;
        private Label label12;
        private Label label11;
        private ComboBox cbSearchBy;
        private Button btnNew;
        private Button btnClear;
        private Button btnEdit;
        private Label lblSearchBy;
        private TextBox txtSearchBy;
        private Label lblTotalRecord;
        private Label label7;
        private Panel pnlFooter;
        private Panel pnlHeader;
        /// <summary>
        /// Shared data access object used for every query, combo binding, paging call and the
        /// update batch on this form.
        /// </summary>
        DataAccessLayer.DataAccessClass objdal = new DataAccessLayer.DataAccessClass();
        /// <summary>
        /// Table currently bound to the grid; DisplayData replaces it on every reload.
        /// </summary>
        DataTable dt = new DataTable();
        DataTable dtTransaction = new DataTable();
        string str = "";
        /// <summary>
        /// Created here but only placed and wired in the Load handler; its Checked state follows
        /// whether every row is ticked.
        /// </summary>
        CheckBox headerCheckBox = new CheckBox();
        /// <summary>
        /// btnEdit_Click reads the tick state from checkBoxColIndex and the product id from
        /// idColIndex. DisplayData sets them to 0 and 1, and the Load handler sets them to 1 and 0
        /// after inserting the checkbox column.
        /// </summary>
        int checkBoxColIndex = 1;
        int idColIndex = 1;
        int Eid;
        int srid;
        /// <summary>
        /// Unfiltered base query set in the Load handler; searches append to it, while refreshes
        /// and clears reuse it as is.
        /// </summary>
        string Qry;
        /// <summary>
        /// InitializeComponent runs only when the static _IsActive flag holds the string "True".
        /// Otherwise a message naming the start and end years of the financial year is shown
        /// instead.
        /// </summary>
        public UpdateProductGroupCompany()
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
        /// Escape closes the form, and the key is still handed to the base handler afterwards.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Escape)
            {
                this.Close();

            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
        #region ===================================== CLEAR FUNCTION ====================================
        private void btnClear_Click(object sender, EventArgs e)
        {

            clearFormFields();
        }
        /// <summary>
        /// Reloads the grid with Qry alone, so any search filter is dropped along with the search
        /// text. It also zeroes Eid and restores the update button caption.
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
                MessageBox.Show(ex.Message.ToString());
            }
        }
        #endregion
        #region ===================================== DISPLAY DATA METHOD ===============================
        /// <summary>
        /// Unbinds the grid before loading a fresh table through objdal, then binds it and hides
        /// the three id columns. The query must return columns named Id, ProGroupId and ProComId.
        /// If one is missing, the lookup yields null, and the resulting exception is shown by the
        /// catch below. The record label shows the row count of the new table.
        /// </summary>
        private void DisplayData(String qr)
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
                lblTotalRecord.Text = Convert.ToString(dt.Rows.Count);
                checkBoxColIndex = 0;
                idColIndex = 1;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());
            }
        }
        /// <summary>
        /// Copies the header checkbox state into the checkBoxColumn cell of every row, so one click
        /// ticks or clears the whole grid.
        /// </summary>
        private void HeaderCheckBox_Clicked(Object sender, EventArgs e)
        {
            // Necessary to end the edit mode of the Cell.
            this.itemsDataGridView.EndEdit();

            // Loop and check and uncheck all row Checkboxes based on Header Cell CheckBox.
            foreach (DataGridViewRow row in itemsDataGridView.Rows)
            {
                DataGridViewCheckBoxCell checkBox = (row.Cells["checkBoxColumn"] as DataGridViewCheckBoxCell);
                checkBox.Value = headerCheckBox.Checked;
            }
        }
        /// <summary>
        /// Wired to CellContentClick in the Load handler and reacts only to column 0.
        /// EditedFormattedValue is read so the cell being toggled counts with its pending value
        /// before it is committed. For example, with three rows and two ticked, the loop stops at
        /// the unticked row and the header is cleared.
        /// </summary>
        private void DataGridView_CellClick(Object sender, DataGridViewCellEventArgs e)
        {
            // Check to ensure that the row CheckBox is clicked.
            if (e.RowIndex >= 0 && e.ColumnIndex == 0)
            {
                bool IsChecked = true;
                // Loop to verify whether all row CheckBoxes are checked or not.
                foreach (DataGridViewRow row in itemsDataGridView.Rows)
                {
                    if (Convert.ToBoolean(row.Cells["checkBoxColumn"].EditedFormattedValue) == false)
                    {
                        IsChecked = false;
                        break;
                    }
                }
                headerCheckBox.Checked = IsChecked;
            }
        }
        #endregion
        #region ========================================= From Load EVENT ===============================
        /// <summary>
        /// The order matters here: Qry must be set before the first DisplayData and before
        /// clearFormFields, which reloads from it. Setting cbUpdateCriteria to index 0 fires its
        /// change handler, but "--Select--" matches neither branch, so the group and company
        /// controls stay hidden.
        /// </summary>
        private void UpdateProductGroupCompany_Load(object sender, EventArgs e)
        {
            try
            {
                label1.Text = this.Text;
                objdal.CreateDtTransation();
                Qry = "select pd.Id,pd.Itemname as PRODUCT_NAME,pd.Stock as STOCK,pd.UOM ,pd.SalePrice as PRICE_PER_UNIT,pd.HSN,pd.GST,PD.ItemDesc as DESCR,pgm.ProGroupName as GROUP_NAME,pcm.ProComName as COMPANY_NAME,pgm.ProGroupId,pcm.ProComId from ProductDtls pd inner join ProGroupMaster pgm on pd.ProGroupId=pgm.ProGroupId left join ProComMaster pcm on pd.ProComId=pcm.ProComId where pd.Flag='A'";
                DisplayData(Qry);

                cbUpdateCriteria.SelectedIndex = 0;
                bindCompanyName();
                bindGroupName();
                clearFormFields();
                //gridview header cellcheckbox action
                Point headerLocation = itemsDataGridView.GetCellDisplayRectangle(idColIndex, -1, true).Location;
                headerCheckBox.Location = new Point(headerLocation.X + 35, headerLocation.Y + 2);
                headerCheckBox.BackColor = Color.White;
                headerCheckBox.Size = new Size(18, 18);

                // Assign Click event to the Header CheckBox.
                headerCheckBox.Click += new EventHandler(HeaderCheckBox_Clicked);

                // Adding the checkbox to the grid's own Controls makes it draw over the header and
                // move with the grid.
                itemsDataGridView.Controls.Add(headerCheckBox);

                // Add a CheckBox Column to the DataGridView.
                DataGridViewCheckBoxColumn checkBoxColumn = new DataGridViewCheckBoxColumn();
                checkBoxColumn.HeaderText = "";
                checkBoxColumn.Width = 30;
                checkBoxColumn.Name = "checkBoxColumn";
                // The unbound checkbox column goes in at position 1, after the first bound column,
                // and keeps the name that the row loops look up.
                itemsDataGridView.Columns.Insert(1, checkBoxColumn);

                // Assign Event Handlers for DataGridView cell Click.
                this.itemsDataGridView.CellContentClick += new DataGridViewCellEventHandler(this.DataGridView_CellClick);

                // Index values after the insert; later calls to DisplayData set them back to 0 and
                // 1.
                checkBoxColIndex = 1;
                idColIndex = 0;

                // Only the nine visible data column names are passed; the checkbox column and the
                // three hidden id columns are not in the list.
                objdal.GridViewAllowUserToAddRows(itemsDataGridView, false);
                string[] ColHeader = { "PRODUCT_NAME", "STOCK", "UOM", "PRICE_PER_UNIT", "HSN", "GST", "DESCR", "GROUP_NAME", "COMPANY_NAME" };
                objdal.GridColumnReadOnlyTrue(itemsDataGridView, ColHeader);
                objdal.GridViewColumnHeaderCellBold(itemsDataGridView);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());
            }
        }
        #endregion
        #region ============================================== EDIT EVENT ====================================================
        /// <summary>
        /// The transaction table is cleared first, so no statement from an earlier click is sent
        /// again. Checks run in order: a criterion must be chosen, then its group or company, and
        /// the grid must have rows.
        /// </summary>
        private void btnEdit_Click(object sender, EventArgs e)
        {
            try
            {
                objdal.dtTransaction.Clear();
                if (cbUpdateCriteria.Text == "--Select--")
                {
                    MessageBox.Show("Please Select Criteria.");
                    return;
                }
                if (cbUpdateCriteria.Text == "GROUP NAME" && cbGroupName.Text == "--Select--")
                {
                    MessageBox.Show("Please Select Group Name.");
                    return;
                }
                if (cbUpdateCriteria.Text == "COMPANY NAME" && cbCompanyName.Text == "--Select--")
                {
                    MessageBox.Show("Please Select Company Name.");
                    return;
                }
                if (itemsDataGridView.Rows.Count == 0)
                {
                    MessageBox.Show("Please search product to update rate");
                    cbSearchBy.Focus();
                    return;
                }

                string ProductId = "";
                // A null cell value counts as unticked. For example, ticked ids 4, 9 and 12 build
                // ",4,9,12", and the leading comma is cut below to give "4,9,12".
                for (int i = 0; i < itemsDataGridView.Rows.Count; i++)
                {
                    if (itemsDataGridView.Rows[i].Cells[checkBoxColIndex].Value != null && ((bool)itemsDataGridView.Rows[i].Cells[checkBoxColIndex].Value) == true)
                    {
                        string Id = itemsDataGridView.Rows[i].Cells[idColIndex].Value.ToString();
                        ProductId = ProductId + ',' + Id;
                    }
                }
                if (ProductId != "")
                {

                    ProductId = ProductId.Substring(1);
                    // Only one column changes per click: ProGroupId from the group list's selected
                    // value, or ProComId from the company list's.
                    if (cbUpdateCriteria.Text == "GROUP NAME")
                    {
                        str = "Update ProductDtls Set ProGroupId='" + cbGroupName.SelectedValue + "' ";
                    }
                    else
                    {
                        str = "Update ProductDtls Set ProComId='" + cbCompanyName.SelectedValue + "' ";
                    }
                    // With the example ids, the condition becomes WHERE id in (4,9,12), so all
                    // ticked products change in one statement.
                    str = str + " WHERE id in (" + ProductId + ")";


                    objdal.dtTransaction.Rows.Add(new object[] { str });
                }

                // The batch holds at most this one statement. It is empty when nothing was ticked,
                // which ends in the "Fill all details" message.
                if (objdal.dtTransaction.Rows.Count > 0)
                {
                    // A positive return is taken as success. The grid is then reloaded, and
                    // clearFormFields reloads it once more from the unfiltered query.
                    if (objdal.InsertUpdateDeleteData(objdal.dtTransaction) > 0)
                    {
                        MessageBox.Show("Record updated successfully");
                        DisplayData(Qry);
                        clearFormFields();
                    }
                    else
                    {
                        MessageBox.Show("Something went wrong. Try again.");
                    }
                }
                else
                {
                    MessageBox.Show("Fill all details ");
                }


            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());
            }
        }
        #endregion
        #region===================Call binding function===============================
        /// <summary>
        /// Fills cbGroupName with ProGroupId as the value and ProGroupName as the text from
        /// ProGroupMaster, with an empty filter argument. btnEdit_Click treats the text
        /// "--Select--" as no choice.
        /// </summary>
        private void bindGroupName()
        {
            try
            {
                objdal.bindComboBox(cbGroupName, "ProGroupId", "ProGroupName", "ProGroupMaster", "");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());
            }
        }
        /// <summary>
        /// Same binding as the group list, using the ProComMaster id and name columns.
        /// </summary>
        private void bindCompanyName()
        {
            try
            {
                objdal.bindComboBox(cbCompanyName, "ProComId", "ProComName", "ProComMaster", "");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());
            }
        }
        #endregion

        #region========================================= Key Down Event ===============================
        private void txtItemSize_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {



        }

        /// <summary>
        /// Marks every key press as handled, so typed characters never reach the control.
        /// </summary>
        private void comprounit_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            e.Handled = true;
        }
        #endregion

        /// <summary>
        /// Wired to CellClick in InitializeComponent and runs the same all-ticked check as
        /// DataGridView_CellClick. A checkbox click can therefore update the header twice. Any
        /// exception here is silently ignored.
        /// </summary>
        private void itemsDataGridView_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Check to ensure that the row CheckBox is clicked.
                if (e.RowIndex >= 0 && e.ColumnIndex == 0)
                {
                    bool IsChecked = true;
                    // Loop to verify whether all row CheckBoxes are checked or not.
                    foreach (DataGridViewRow row in itemsDataGridView.Rows)
                    {
                        if (Convert.ToBoolean(row.Cells["checkBoxColumn"].EditedFormattedValue) == false)
                        {
                            IsChecked = false;
                            break;
                        }
                    }
                    headerCheckBox.Checked = IsChecked;
                }
            }
            catch (Exception)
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
        /// Runs only on Enter with non-empty trimmed text and a chosen search field. Single quotes
        /// are doubled before the text is embedded. For example, o'ring under PRODUCT NAME gives "
        /// and pd.ItemName LIKE N'%o''ring%'". Text fields use a LIKE match with wildcards on both
        /// sides, while STOCK, PRICE/UNIT and GST use equality. Each clause starts with "and"
        /// because Qry already ends in a where condition.
        /// </summary>
        private void txtSearchProduct_KeyDown(object sender, KeyEventArgs e)
        {
            if (cbSearchBy.SelectedItem == null)
            {
                return;
            }
            if (e.KeyCode == Keys.Return && txtSearchBy.Text.Trim() != string.Empty)
            {
                string searchText = txtSearchBy.Text.Trim().Replace("'", "''");
                if (cbSearchBy.SelectedItem.ToString() == "PRODUCT NAME")
                {
                    filterClause = "  and pd.ItemName LIKE N'%" + searchText + "%'";
                }
                else if (cbSearchBy.SelectedItem.ToString() == "STOCK")
                {
                    filterClause = " and pd.STOCK='" + searchText + "'";
                }
                else if (cbSearchBy.SelectedItem.ToString() == "HSN")
                {
                    filterClause = "  and pd.hsn LIKE N'%" + searchText + "%'";
                }
                else if (cbSearchBy.SelectedItem.ToString() == "UOM")
                {
                    filterClause = "  and pd.uom LIKE N'%" + searchText + "%'";
                }
                else if (cbSearchBy.SelectedItem.ToString() == "PRICE/UNIT")
                {
                    filterClause = "   and pd.PricePerUnit='" + searchText + "'";
                }
                else if (cbSearchBy.SelectedItem.ToString() == "GST")
                {
                    filterClause = "  and pd.GST='" + searchText + "'";
                }
                else if (cbSearchBy.SelectedItem.ToString() == "GROUP NAME")
                {
                    filterClause = "  and pgm.ProGroupName LIKE N'%" + searchText + "%'";
                }
                else if (cbSearchBy.SelectedItem.ToString() == "COMPANY NAME")
                {
                    filterClause = "  and pcm.ProComName LIKE N'%" + searchText + "%'";
                }
                // filterClause is a field, so each search replaces the previous filter rather than
                // adding to it.
                DisplayData(Qry + filterClause);
            }
        }

        private void txtWithAllTax_KeyDown(object sender, KeyEventArgs e)
        {

        }

        private void cbGSTpercent_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        private void txtprosize_KeyDown(object sender, KeyEventArgs e)
        {
            objdal.KeyDownToPressTab(sender, e);
        }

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
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Keys are filtered per search field: text fields go through the single quote restriction,
        /// and the numeric ones go through the decimal key filter. Any other selection lets keys
        /// through unchanged.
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
        /// Sets the caption and the autocomplete source from the distinct values of the matching
        /// column. Product columns are limited to Flag='A', while group and company names come from
        /// their master tables unfiltered. For every field except PRODUCT NAME, HSN and UOM, the
        /// old search text is also cleared.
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

        /// <summary>
        /// SearchBy dereferences SelectedItem without a null check, and any exception it throws is
        /// swallowed here.
        /// </summary>
        private void cbSearchBy_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                SearchBy();

            }
            catch (Exception)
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

        /// <summary>
        /// Opens the group master form modally and rebinds the group list whenever the dialog
        /// result is anything other than OK. The dialog is disposed afterwards either way.
        /// </summary>
        private void btnNewGroup_Click(object sender, EventArgs e)
        {
            try
            {
                ProductGroupMaster ProductGroupMasterOBJ = new ProductGroupMaster();
                if (ProductGroupMasterOBJ.ShowDialog() != System.Windows.Forms.DialogResult.OK)
                {

                    bindGroupName();
                }
                ProductGroupMasterOBJ.Dispose();
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Same flow as the group button, using the company master form and rebinding the company
        /// list.
        /// </summary>
        private void btnNewCompany_Click(object sender, EventArgs e)
        {
            try
            {

                ProductCompanyMaster ProductCompanyMasterOBJ = new ProductCompanyMaster();
                if (ProductCompanyMasterOBJ.ShowDialog() != System.Windows.Forms.DialogResult.OK)
                {
                    bindCompanyName();
                }
                ProductCompanyMasterOBJ.Dispose();
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// This button's caption is BACK, and its only action is to close the form.
        /// </summary>
        private void btnUpdateRateByGroupEtc_Click(object sender, EventArgs e)
        {
            try
            {
                this.Close();
            }
            catch (Exception)
            {


            }
        }

        #region Common Buttons In GridView
        //============================================================ FIRST BUTTONS================================================
        private void btnFirst_Click(object sender, EventArgs e)
        {
            // The clicked button is passed with the grid to objdal.GridViewPaging, and any error
            // is shown in a message box. The other three paging handlers differ only in which
            // button they pass.
            try
            {
                objdal.GridViewPaging(itemsDataGridView, sender, e, btnFirst);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        //============================================================ PREVIOUS BUTTONS================================================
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
        //============================================================ NEXT BUTTONS================================================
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
        //============================================================ LAST BUTTONS================================================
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
        /// The group and company lists share one screen position, so only the one matching the
        /// criterion is made visible, together with its "+" button. Its selection resets to the
        /// first item so an earlier choice does not carry over. The header checkbox is disabled,
        /// which leaves only per-row ticks. Choosing "--Select--" changes nothing.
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
                cbCompanyName.SelectedIndex = 0;
                headerCheckBox.Enabled = false;
            }
        }

        private void cbCompanyName_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        private void cbGroupName_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Switches the grid to full-row selection once the mouse rests over it.
        /// </summary>
        private void itemsDataGridView_MouseHover(object sender, EventArgs e)
        {
            itemsDataGridView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
        }
        /// <summary>
        /// Disposes designer components when called from Dispose(), then defers to the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Holds the most recent search condition; clearFormFields leaves it set but reloads
        /// without it.
        /// </summary>
        private string filterClause = "";
        /// <summary>
        /// Builds and wires the controls. The three criterion and search lists use DropDownList
        /// style, so their text always equals one of the listed items, and the string comparisons
        /// in the handlers depend on that.
        /// </summary>
        private void InitializeComponent()
        {
            itemsDataGridView = new DataGridView();
            mainPanel = new Panel();
            panelItemControls = new Panel();
            pnlFooter = new Panel();
            btnPrevious = new Button();
            btnNext = new Button();
            lblTotalRecord = new Label();
            btnLast = new Button();
            label7 = new Label();
            btnFirst = new Button();
            pnlHeader = new Panel();
            cbCompanyName = new ComboBox();
            txtSearchBy = new TextBox();
            lblSearchBy = new Label();
            btnEdit = new Button();
            btnClear = new Button();
            cbUpdateCriteria = new ComboBox();
            label2 = new Label();
            btnNew = new Button();
            cbSearchBy = new ComboBox();
            label11 = new Label();
            label12 = new Label();
            btnUpdateRateByGroupEtc = new Button();
            cbGroupName = new ComboBox();
            btnNewCompany = new Button();
            btnNewGroup = new Button();
            panelHeader = new Panel();
            label1 = new Label();
            ((System.ComponentModel.ISupportInitialize)itemsDataGridView).BeginInit();
            mainPanel.SuspendLayout();
            panelItemControls.SuspendLayout();
            pnlFooter.SuspendLayout();
            pnlHeader.SuspendLayout();
            panelHeader.SuspendLayout();
            SuspendLayout();
            // 
            // itemsDataGridView
            // 
            itemsDataGridView.AllowUserToAddRows = false;
            itemsDataGridView.AllowUserToDeleteRows = false;
            itemsDataGridView.Anchor = AnchorStyles.Top;
            itemsDataGridView.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            itemsDataGridView.BackgroundColor = Color.White;
            itemsDataGridView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            itemsDataGridView.Location = new Point(176, 187);
            itemsDataGridView.Name = "itemsDataGridView";
            itemsDataGridView.RowHeadersWidth = 40;
            itemsDataGridView.Size = new Size(958, 303);
            itemsDataGridView.TabIndex = 1;
            itemsDataGridView.CellClick += new DataGridViewCellEventHandler(this.itemsDataGridView_CellClick);
            itemsDataGridView.MouseHover += new EventHandler(itemsDataGridView_MouseHover);
            // 
            // mainPanel
            // 
            mainPanel.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            mainPanel.BackColor = Color.White;
            mainPanel.Controls.Add(panelItemControls);
            mainPanel.Controls.Add(panelHeader);
            mainPanel.Location = new Point(0, 0);
            mainPanel.Name = "mainPanel";
            mainPanel.Size = new Size(1354, 733);
            mainPanel.TabIndex = 0;
            // 
            // panelItemControls
            // 
            panelItemControls.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            panelItemControls.BackColor = Color.WhiteSmoke;
            panelItemControls.Controls.Add(pnlFooter);
            panelItemControls.Controls.Add(pnlHeader);
            panelItemControls.Controls.Add(itemsDataGridView);
            panelItemControls.Location = new Point(23, 31);
            panelItemControls.Name = "panelItemControls";
            panelItemControls.Size = new Size(1307, 751);
            panelItemControls.TabIndex = 0;
            // 
            // pnlFooter
            // 
            pnlFooter.Anchor = AnchorStyles.Top;
            pnlFooter.Controls.Add(btnPrevious);
            pnlFooter.Controls.Add(btnNext);
            pnlFooter.Controls.Add(lblTotalRecord);
            pnlFooter.Controls.Add(btnLast);
            pnlFooter.Controls.Add(label7);
            pnlFooter.Controls.Add(btnFirst);
            pnlFooter.Location = new Point(187, 492);
            pnlFooter.Name = "pnlFooter";
            pnlFooter.Size = new Size(957, 32);
            pnlFooter.TabIndex = 2;
            // 
            // btnPrevious
            // 
            btnPrevious.BackColor = Color.FromArgb(255, 128, 255);
            btnPrevious.FlatStyle = FlatStyle.Flat;
            btnPrevious.Font = new Font("Microsoft Sans Serif", 7F, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnPrevious.ForeColor = SystemColors.ControlText;
            btnPrevious.Location = new Point(458, 4);
            btnPrevious.Name = "btnPrevious";
            btnPrevious.Size = new Size(86, 23);
            btnPrevious.TabIndex = 1;
            btnPrevious.Text = "&PRE";
            btnPrevious.UseVisualStyleBackColor = false;
            btnPrevious.Click += new EventHandler(btnPrevious_Click);
            // 
            // btnNext
            // 
            btnNext.BackColor = Color.FromArgb(255, 128, 255);
            btnNext.FlatStyle = FlatStyle.Flat;
            btnNext.Font = new Font("Microsoft Sans Serif", 7F, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnNext.ForeColor = SystemColors.ControlText;
            btnNext.Location = new Point(591, 4);
            btnNext.Name = "btnNext";
            btnNext.Size = new Size(86, 23);
            btnNext.TabIndex = 0;
            btnNext.Text = "N&EXT";
            btnNext.UseVisualStyleBackColor = false;
            btnNext.Click += new EventHandler(btnNext_Click);
            // 
            // lblTotalRecord
            // 
            lblTotalRecord.AutoSize = true;
            lblTotalRecord.BackColor = Color.Transparent;
            lblTotalRecord.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblTotalRecord.Location = new Point(131, 4);
            lblTotalRecord.Name = "lblTotalRecord";
            lblTotalRecord.Size = new Size(15, 15);
            lblTotalRecord.TabIndex = 162;
            lblTotalRecord.Text = "0";
            // 
            // btnLast
            // 
            btnLast.BackColor = Color.FromArgb(255, 128, 255);
            btnLast.FlatStyle = FlatStyle.Flat;
            btnLast.Font = new Font("Microsoft Sans Serif", 7F, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnLast.ForeColor = SystemColors.ControlText;
            btnLast.Location = new Point(709, 4);
            btnLast.Name = "btnLast";
            btnLast.Size = new Size(86, 23);
            btnLast.TabIndex = 2;
            btnLast.Text = "&LAST";
            btnLast.UseVisualStyleBackColor = false;
            btnLast.Click += new EventHandler(btnLast_Click);
            // 
            // label7
            // 
            label7.AutoSize = true;
            label7.BackColor = Color.Transparent;
            label7.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            label7.Location = new Point(6, 4);
            label7.Name = "label7";
            label7.Size = new Size(123, 15);
            label7.TabIndex = 163;
            label7.Text = "TOTAL RECORD : ";
            // 
            // btnFirst
            // 
            btnFirst.BackColor = Color.FromArgb(255, 128, 255);
            btnFirst.FlatStyle = FlatStyle.Flat;
            btnFirst.Font = new Font("Microsoft Sans Serif", 7F, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnFirst.ForeColor = SystemColors.ControlText;
            btnFirst.Location = new Point(348, 4);
            btnFirst.Name = "btnFirst";
            btnFirst.Size = new Size(86, 23);
            btnFirst.TabIndex = 3;
            btnFirst.Text = "&FIRST";
            btnFirst.UseVisualStyleBackColor = false;
            btnFirst.Click += new EventHandler(btnFirst_Click);
            // 
            // pnlHeader
            // 
            pnlHeader.Anchor = AnchorStyles.Top;
            pnlHeader.Controls.Add(cbCompanyName);
            pnlHeader.Controls.Add(txtSearchBy);
            pnlHeader.Controls.Add(lblSearchBy);
            pnlHeader.Controls.Add(btnEdit);
            pnlHeader.Controls.Add(btnClear);
            pnlHeader.Controls.Add(cbUpdateCriteria);
            pnlHeader.Controls.Add(label2);
            pnlHeader.Controls.Add(btnNew);
            pnlHeader.Controls.Add(cbSearchBy);
            pnlHeader.Controls.Add(label11);
            pnlHeader.Controls.Add(label12);
            pnlHeader.Controls.Add(btnUpdateRateByGroupEtc);
            pnlHeader.Controls.Add(cbGroupName);
            pnlHeader.Controls.Add(btnNewCompany);
            pnlHeader.Controls.Add(btnNewGroup);
            pnlHeader.Location = new Point(173, 3);
            pnlHeader.Name = "pnlHeader";
            pnlHeader.Size = new Size(971, 181);
            pnlHeader.TabIndex = 0;
            // 
            // cbCompanyName
            // 
            cbCompanyName.DropDownStyle = ComboBoxStyle.DropDownList;
            cbCompanyName.Font = new Font("Microsoft Sans Serif", 11F, FontStyle.Regular, GraphicsUnit.Point, 0);
            cbCompanyName.FormattingEnabled = true;
            cbCompanyName.Location = new Point(489, 34);
            cbCompanyName.Name = "cbCompanyName";
            cbCompanyName.Size = new Size(279, 26);
            cbCompanyName.TabIndex = 1;
            cbCompanyName.Visible = false;
            cbCompanyName.SelectedIndexChanged += new EventHandler(cbCompanyName_SelectedIndexChanged);
            // 
            // txtSearchBy
            // 
            txtSearchBy.Font = new Font("Arial", 11F, FontStyle.Regular, GraphicsUnit.Point, 0);
            txtSearchBy.Location = new Point(489, 109);
            txtSearchBy.MaxLength = 200;
            txtSearchBy.Name = "txtSearchBy";
            txtSearchBy.Size = new Size(279, 24);
            txtSearchBy.TabIndex = 8;
            txtSearchBy.KeyDown += txtSearchProduct_KeyDown;
            txtSearchBy.KeyPress += txtSearchProduct_KeyPress;
            // 
            // lblSearchBy
            // 
            lblSearchBy.AutoSize = true;
            lblSearchBy.ForeColor = Color.DarkViolet;
            lblSearchBy.Location = new Point(339, 115);
            lblSearchBy.Name = "lblSearchBy";
            lblSearchBy.Size = new Size(107, 13);
            lblSearchBy.TabIndex = 17;
            lblSearchBy.Text = "SEARCH PRODUCT";
            // 
            // btnEdit
            // 
            btnEdit.BackColor = Color.Teal;
            btnEdit.FlatStyle = FlatStyle.Flat;
            btnEdit.Font = new Font("Microsoft Sans Serif", 12.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            btnEdit.ForeColor = SystemColors.HighlightText;
            btnEdit.Location = new Point(416, 141);
            btnEdit.Name = "btnEdit";
            btnEdit.Size = new Size(118, 35);
            btnEdit.TabIndex = 10;
            btnEdit.Text = "&UPDATE PRODUCT";
            btnEdit.UseVisualStyleBackColor = false;
            btnEdit.Click += new EventHandler(btnEdit_Click);
            // 
            // btnClear
            // 
            btnClear.BackColor = Color.Teal;
            btnClear.FlatStyle = FlatStyle.Flat;
            btnClear.Font = new Font("Microsoft Sans Serif", 12.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            btnClear.ForeColor = SystemColors.HighlightText;
            btnClear.Location = new Point(563, 142);
            btnClear.Name = "btnClear";
            btnClear.Size = new Size(94, 35);
            btnClear.TabIndex = 11;
            btnClear.Text = "&CLEAR";
            btnClear.UseVisualStyleBackColor = false;
            btnClear.Click += btnClear_Click;
            // 
            // cbUpdateCriteria
            // 
            cbUpdateCriteria.DropDownStyle = ComboBoxStyle.DropDownList;
            cbUpdateCriteria.FormattingEnabled = true;
            cbUpdateCriteria.Items.AddRange(new object[] { "--Select--", "GROUP NAME", "COMPANY NAME" });
            cbUpdateCriteria.Location = new Point(532, 6);
            cbUpdateCriteria.Name = "cbUpdateCriteria";
            cbUpdateCriteria.Size = new Size(187, 21);
            cbUpdateCriteria.TabIndex = 0;
            cbUpdateCriteria.SelectedIndexChanged += cbUpdateCriteria_SelectedIndexChanged;
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.BackColor = Color.Transparent;
            label2.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
            label2.Location = new Point(339, 6);
            label2.Name = "label2";
            label2.Size = new Size(127, 17);
            label2.TabIndex = 144;
            label2.Text = "SELECT CRITERIA";
            // 
            // btnNew
            // 
            btnNew.BackColor = Color.Teal;
            btnNew.FlatStyle = FlatStyle.Flat;
            btnNew.Font = new Font("Microsoft Sans Serif", 12.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            btnNew.ForeColor = SystemColors.HighlightText;
            btnNew.Location = new Point(296, 141);
            btnNew.Name = "btnNew";
            btnNew.Size = new Size(86, 35);
            btnNew.TabIndex = 9;
            btnNew.Text = "&NEW";
            btnNew.UseVisualStyleBackColor = false;
            btnNew.Click += btnNew_Click;
            // 
            // cbSearchBy
            // 
            cbSearchBy.DropDownStyle = ComboBoxStyle.DropDownList;
            cbSearchBy.Font = new Font("Microsoft Sans Serif", 11F, FontStyle.Regular, GraphicsUnit.Point, 0);
            cbSearchBy.FormattingEnabled = true;
            cbSearchBy.Items.AddRange(new object[] { "PRODUCT NAME", "STOCK", "HSN", "UOM", "PRICE/UNIT", "GST", "GROUP NAME", "COMPANY NAME" });
            cbSearchBy.Location = new Point(489, 72);
            cbSearchBy.Name = "cbSearchBy";
            cbSearchBy.Size = new Size(279, 26);
            cbSearchBy.TabIndex = 7;
            cbSearchBy.SelectedIndexChanged += cbSearchBy_SelectedIndexChanged;
            // 
            // label11
            // 
            label11.AutoSize = true;
            label11.Location = new Point(339, 79);
            label11.Name = "label11";
            label11.Size = new Size(68, 13);
            label11.TabIndex = 117;
            label11.Text = "SEARCH BY";
            // 
            // label12
            // 
            label12.AutoSize = true;
            label12.BackColor = Color.Transparent;
            label12.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
            label12.Location = new Point(339, 39);
            label12.Name = "label12";
            label12.Size = new Size(102, 17);
            label12.TabIndex = 126;
            label12.Text = "GROUP NAME";
            label12.Visible = false;
            // 
            // btnUpdateRateByGroupEtc
            // 
            btnUpdateRateByGroupEtc.BackColor = Color.Teal;
            btnUpdateRateByGroupEtc.FlatStyle = FlatStyle.Flat;
            btnUpdateRateByGroupEtc.Font = new Font("Microsoft Sans Serif", 8F, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnUpdateRateByGroupEtc.ForeColor = SystemColors.HighlightText;
            btnUpdateRateByGroupEtc.Location = new Point(697, 143);
            btnUpdateRateByGroupEtc.Name = "btnUpdateRateByGroupEtc";
            btnUpdateRateByGroupEtc.Size = new Size(71, 35);
            btnUpdateRateByGroupEtc.TabIndex = 12;
            btnUpdateRateByGroupEtc.Text = "&BACK";
            btnUpdateRateByGroupEtc.UseVisualStyleBackColor = true;
            btnUpdateRateByGroupEtc.Click += new EventHandler(btnUpdateRateByGroupEtc_Click);
            // 
            // cbGroupName
            // 
            cbGroupName.DropDownStyle = ComboBoxStyle.DropDownList;
            cbGroupName.Font = new Font("Microsoft Sans Serif", 11F, FontStyle.Regular, GraphicsUnit.Point, 0);
            cbGroupName.FormattingEnabled = true;
            cbGroupName.Location = new Point(489, 34);
            cbGroupName.Name = "cbGroupName";
            cbGroupName.Size = new Size(278, 26);
            cbGroupName.TabIndex = 2;
            cbGroupName.Visible = false;
            cbGroupName.SelectedIndexChanged += cbGroupName_SelectedIndexChanged;
            // 
            // btnNewCompany
            // 
            btnNewCompany.BackColor = Color.Teal;
            btnNewCompany.FlatStyle = FlatStyle.Flat;
            btnNewCompany.Font = new Font("Microsoft Sans Serif", 8F, FontStyle.Bold, GraphicsUnit.Point, 0);
            btnNewCompany.ForeColor = SystemColors.ControlLightLight;
            btnNewCompany.Location = new Point(778, 36);
            btnNewCompany.Name = "btnNewCompany";
            btnNewCompany.Size = new Size(31, 21);
            btnNewCompany.TabIndex = 3;
            btnNewCompany.Text = "+";
            btnNewCompany.UseVisualStyleBackColor = false;
            btnNewCompany.Visible = false;
            btnNewCompany.Click += new EventHandler(btnNewCompany_Click);
            // 
            // btnNewGroup
            // 
            btnNewGroup.BackColor = Color.Teal;
            btnNewGroup.FlatStyle = FlatStyle.Flat;
            btnNewGroup.Font = new Font("Microsoft Sans Serif", 8F, FontStyle.Bold, GraphicsUnit.Point, 0);
            btnNewGroup.ForeColor = SystemColors.ControlLightLight;
            btnNewGroup.Location = new Point(778, 37);
            btnNewGroup.Name = "btnNewGroup";
            btnNewGroup.Size = new Size(31, 21);
            btnNewGroup.TabIndex = 4;
            btnNewGroup.Text = "+";
            btnNewGroup.UseVisualStyleBackColor = false;
            btnNewGroup.Visible = false;
            btnNewGroup.Click += new EventHandler(btnNewGroup_Click);
            // 
            // panelHeader
            // 
            panelHeader.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            panelHeader.BackColor = Color.Teal;
            panelHeader.Controls.Add(label1);
            panelHeader.ForeColor = SystemColors.HighlightText;
            panelHeader.Location = new Point(0, 0);
            panelHeader.Name = "panelHeader";
            panelHeader.Size = new Size(1354, 773);
            panelHeader.TabIndex = 0;
            // 
            // label1
            // 
            label1.Anchor = AnchorStyles.Top;
            label1.AutoSize = true;
            label1.Font = new Font("Microsoft Sans Serif", 16F, FontStyle.Bold, GraphicsUnit.Point, 0);
            label1.Location = new Point(393, 2);
            label1.Name = "label1";
            label1.Size = new Size(678, 26);
            label1.TabIndex = 0;
            label1.Text = "UPDATE PRODUCT'S RATE, GROUP AND COMPANY NAME";
            // 
            // UpdateProductGroupCompany
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(1354, 733);
            Controls.Add(mainPanel);
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "UpdateProductGroupCompany";
            ShowIcon = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "UPDATE PRODUCT'S RATE, GROUP AND COMPANY NAME";
            WindowState = FormWindowState.Maximized;
            Load += UpdateProductGroupCompany_Load;
            ((System.ComponentModel.ISupportInitialize)itemsDataGridView).EndInit();
            mainPanel.ResumeLayout(false);
            panelItemControls.ResumeLayout(false);
            pnlFooter.ResumeLayout(false);
            pnlFooter.PerformLayout();
            pnlHeader.ResumeLayout(false);
            pnlHeader.PerformLayout();
            panelHeader.ResumeLayout(false);
            panelHeader.PerformLayout();
            ResumeLayout(false);
        }
    }
}
