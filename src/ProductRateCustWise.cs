/*
 * Lets a user tick products in a grid of all active products, type their rates, and save them into
 * RateMaster under a product template, which may be tied to a customer, while a second grid shows
 * the rates already stored for the chosen template. On load the form reads the template type in
 * BillConfig for the current financial year; that type decides whether the customer combo stays
 * enabled, and that Enabled flag then decides the shape of every query in DisplayDataForRate and
 * btnEdit_Click. The shared fields CustId and Tid carry the chosen customer and template between
 * handlers, and the shared str field holds SQL text as it is built. Saving queues SQL batches in
 * objdal.dtTransaction and runs them together through InsertUpdateDeleteData once the user
 * confirms.
 */
using DataAccessLayer;
using MelraRia.Properties;
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace MelraRia
{
    public class ProductRateCustWise : Form
    {
        int Eid;
        private int srid;
        string Qry;
        /// <summary>
        /// Template id shared by DisplayDataForRate and btnEdit_Click; zero means not yet resolved,
        /// and DisplayDataForRate sets it back to zero after every query.
        /// </summary>
        int Tid;
        /// <summary>
        /// Index of the checkbox column, which the Load handler inserts at position 0 of
        /// itemsDataGridView.
        /// </summary>
        int checkBoxColIndex;
        /// <summary>
        /// Customer id put into the query filters; ProductTemplet sets it to zero in TEMPLATE WISE
        /// mode.
        /// </summary>
        private int CustId;
        DialogResult result;
        private Form popup;
        private IContainer components;
        private Button btnClear;
        private Button btnEdit;
        private Panel mainPanel;
        private Panel panelItemControls;
        private Panel panelHeader;
        private Label label1;
        private Button btnUpdateRateByGroupEtc;
        private ComboBox cbCustomerName;
        private Label label4;
        private Button btnSectionMaster;
        private Panel pnlHeader;
        private Panel pnlFooter;
        private Button btnPrevious;
        private Button btnNext;
        private Button btnLast;
        private Label lblTotalRecords;
        private Button btnFirst;
        private Label label13;
        private DataGridView itemsDataGridView;
        private DataGridView dgvRateMaster;
        private Label lblTotalRecordRate;
        private Label label3;
        private ComboBox cbTemplateName;
        private Label label2;
        DataAccessClass objdal = new DataAccessClass();
        DataTable dt = new DataTable();
        CommonUtility objCU = new CommonUtility();
        DataTable dtTransaction = new DataTable();
        /// <summary>
        /// Scratch SQL text overwritten by almost every method, so a query built here must be run
        /// before calling another method that also builds one.
        /// </summary>
        string str = "";
        string str2 = "";
        private CheckBox headerCheckBox = new CheckBox();
        /// <summary>
        /// The Id column ends up at index 1 because the checkbox column is inserted in front of the
        /// bound columns.
        /// </summary>
        private int idColIndex = 1;
        /// <summary>
        /// Filled from BillConfig on load; ProductTemplet compares it with "TEMPLATE WISE",
        /// "CUSTOMER WISE" and "BOTH".
        /// </summary>
        private string TempletType = "";
        private string filterClause = "";

        #region constructor
        public ProductRateCustWise()
        {
            // Controls are created only when the financial year is active; otherwise the user only
            // gets the message below.
            if (DataAccessClass._IsActive == "True")
            {
                InitializeComponent();
            }
            else
            {
                MessageBox.Show("You can only view reports in " + DataAccessClass._startdt.Year.ToString() + " - " + DataAccessClass._enddt.Year.ToString() + "  financial year.");
            }
            objdal.SetGridViewFontSize(itemsDataGridView); 
        }
        #endregion

        #region ProcessCmdKey
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Escape closes the form, and the key is still passed to the base class so normal key
            // handling runs as well.
            if (keyData == Keys.Escape)
            {
                this.Close();
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
        #endregion

        #region btnclick
        private void btnClear_Click(object sender, EventArgs e)
        {
            clearFormFields();
            // Clearing unbinds only the rate grid; the product grid keeps its rows and ticks.
            dgvRateMaster.DataSource = null;
        }

        //==================Clear Function===================//
        private void clearFormFields()
        {
            try
            {
                // CustId is zeroed before bindCustName, which may set it again from
                // Bill.CustomerId, and bindTemName then filters templates by whatever CustId
                // results.
                Eid = 0;
                CustId = 0;
                bindCustName();
                bindTemName();
                btnEdit.Text = "&UPDATE";
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void bindTemName()
        {
            // Checks whether the current customer has templates of its own; CustId zero matches
            // only templates saved without a customer.
            str = "select * from ProductTemplate where CustId='" + CustId + "'";
            if (objdal.GetDataTable(str).Rows.Count > 0)
            {
                objdal.bindComboBox(cbTemplateName, "tid", "TemplateName", "ProductTemplate where CustId='" + CustId + "'");
                objdal.AutoComplete(cbTemplateName, "TemplateName", "ProductTemplate where CustId='" + CustId + "'");
                
                // Selects the second entry rather than the first; changing SelectedIndex raises
                // cbTemplateName_SelectedIndexChanged, which refreshes the rate grid.
                cbTemplateName.SelectedIndex = 1;
            }
            else
            {
                // With no template for this customer, every template is listed and the selection
                // is left to the user.
                objdal.bindComboBox(cbTemplateName, "tid", "TemplateName","ProductTemplate");
                objdal.AutoComplete(cbTemplateName, "TemplateName", "ProductTemplate");
            }
        }
        #endregion

        #region btnSaveClick

        
        //==================Display Data Function===================//
        private void DisplayData(string qr)
        {
            try
            {
                // Unbinds the grid before rebinding it to the new table.
                if (itemsDataGridView.Rows.Count > 0)
                {
                   itemsDataGridView.DataSource = null;
                }
                // The dt field is shared with DisplayDataForRate, so it always refers to whichever
                // grid was loaded most recently.
                dt = objdal.GetDataTable(qr);
                itemsDataGridView.DataSource = dt;
                lblTotalRecords.Text = dt.Rows.Count.ToString();
                // Resets the column indexes that btnEdit_Click uses to read the checkbox and Id
                // cells.
                checkBoxColIndex = 0;
                idColIndex = 1;               
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        //==================Display Data Function===================//
        private void DisplayDataForRate()
        {
            try
            {
                if (dgvRateMaster.Rows.Count > 0)
                {
                    dgvRateMaster.DataSource = null;
                }
                // This local str2 hides the field of the same name and is left empty in
                // template-wise mode, so the rate query then has no customer filter.
                string str2 = "";
                // With the customer combo enabled, rates are filtered by customer and the template
                // is resolved by name for that customer.
                if (cbCustomerName.Enabled == true)
                {
                    CustId = Convert.ToInt32(cbCustomerName.SelectedValue);
                    str2 = " and CustId='" + CustId + "' ";

                    str = "SELECT TemplateName from ProductTemplate where Custid='" + CustId + "'";
                    string TemplateName = objCU.getvalue(str);
                    // Fills in the customer's template name only when the combo is blank or shows
                    // "--Select--". For example, with customer 5 and "--Select--" showing, the
                    // name returned for customer 5 is written into the combo and the Tid lookup
                    // below then uses customer 5 with that name.
                    if (!string.IsNullOrEmpty(TemplateName) && (cbTemplateName.Text == "--Select--" || cbTemplateName.Text == string.Empty))
                    {
                        cbTemplateName.Text = TemplateName;
                    }
                    
                    // Single quotes in the typed name are doubled so the name stays inside the SQL
                    // string literal.
                    str = "SELECT Tid from ProductTemplate where Custid='" + CustId + "' and TemplateName='" + cbTemplateName.Text.Replace("'", "''") + "'";
                    string sTid = objCU.getvalue(str);
                    if (!string.IsNullOrEmpty(sTid))
                    {
                        Tid = Convert.ToInt32(sTid);
                    }
                    else
                    {
                        // When the customer has no template by that name, the id bound to the
                        // template combo is used instead.
                        Tid = Convert.ToInt32(cbTemplateName.SelectedValue);
                    }
                }
                else if (Tid == 0)
                {
                    Tid = Convert.ToInt32(cbTemplateName.SelectedValue);
                }

                // Inner joins keep only products and rate rows whose Flag is 'A'; the rate column
                // shows RateMaster.Rate, not the product's PricePerUnit.
                str = "select p.Id,Itemname,HSN,GST as [GST %], Rate as [Rate(inc all tax)]  from Productdtls p inner join RateMaster r on p.Id=r.Id where Tid='" + Tid + "' " + str2 + " and p.Flag='A'  and r.Flag='A'";
                dt = objdal.GetDataTable(str);
                dgvRateMaster.DataSource = dt;
                // Clearing Tid here makes the next template-wise call read the combo again instead
                // of reusing a stale id.
                Tid = 0;
                lblTotalRecordRate.Text = dt.Rows.Count.ToString();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        #endregion

        #region  "Checkbox Event"
        /// <summary>
        /// EndEdit commits any checkbox edit still in progress before every row's value is replaced
        /// with the header's state.
        /// </summary>
        private void HeaderCheckBox_Clicked(object sender, EventArgs e)
        {
            this.itemsDataGridView.EndEdit();
            foreach (DataGridViewRow row in (IEnumerable)itemsDataGridView.Rows)
            {
                ((row.Cells["checkBoxColumn"] as DataGridViewCheckBoxCell).Value) = this.headerCheckBox.Checked;               
            }
        }

        // CheckBox click event handler  
        private void DataGridView_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Check if the clicked cell is a cell of the checkbox column  
            if (e.RowIndex >= 0 && e.ColumnIndex == 0)
            {
                // Determine if all checkboxes are checked  
                bool allChecked = true;
                // Reads EditedFormattedValue so the click just made counts before it is committed;
                // the loop stops at the first unticked row.
                foreach (DataGridViewRow row in (IEnumerable)itemsDataGridView.Rows)
                {
                    if (!Convert.ToBoolean(row.Cells["checkBoxColumn"].EditedFormattedValue))
                    {
                        allChecked = false;
                        break;
                    }
                }
                // Set the header checkbox to the appropriate state  
                headerCheckBox.Checked = allChecked;
            }
        }

        //************Checking Product Templet Type for bind CustName************//
        private void ProductTemplet()
        {
            // TEMPLATE WISE drops the customer and disables its combo; the disabled state later
            // selects the template-only queries.
            if (TempletType == "TEMPLATE WISE")
            {
                CustId = 0;
                cbCustomerName.Enabled = false;
            }
            else if (TempletType == "CUSTOMER WISE" || TempletType == "BOTH")
            {
                // A customer is taken only when a real entry is selected, not the placeholder.
                if (cbCustomerName.Text != "--Select--" && cbCustomerName.Text != string.Empty)
                {
                    CustId =Convert.ToInt32( cbCustomerName.SelectedValue);
                }
            }
            // The template list is rebound after CustId is settled, so it reflects the mode and
            // the customer chosen.
            bindTemName();
        }
        #endregion

        //===================Form Load eHandler============================//
        private void ProductRateCustWise_Load(object sender, EventArgs e)
        {
            try
            {
                // Copies the form title into the header label.
                label1.Text = this.Text;
                // Called once on load, before btnEdit_Click clears and fills objdal.dtTransaction.
                objdal.CreateDtTransation();
                // Base product list priced from PricePerUnit; it is kept in Qry so the grid can be
                // reloaded after a save.
                Qry = "select Id,Itemname,HSN,GST as [GST %], PricePerUnit as [Rate(inc all tax)]  from Productdtls where Flag='A'";
                             
                clearFormFields();
                DisplayData(Qry);
                bindCustName();
                #region "Checkbox"
                // Rectangle of the header cell of column 0, taken before the checkbox column is
                // inserted; the box is placed 40 pixels to the right of it.
                Point headerCellLocation = this.itemsDataGridView.GetCellDisplayRectangle(0, -1, true).Location;
                // Place the header CheckBox in the Location of the header cell.  
                headerCheckBox.Location = new Point(headerCellLocation.X + 40, headerCellLocation.Y);
                headerCheckBox.BackColor = Color.White;
                headerCheckBox.Size = new Size(18, 18);

                // Assign Click event to the header CheckBox.  
                headerCheckBox.Click += new EventHandler(HeaderCheckBox_Clicked);
                // Added as a child of the grid so the box is drawn over the header row.
                itemsDataGridView.Controls.Add(headerCheckBox);

                DataGridViewCheckBoxColumn checkBoxHeader = new DataGridViewCheckBoxColumn();
                checkBoxHeader.HeaderText = "";
                checkBoxHeader.Name = "checkBoxColumn";
                // Inserted after binding so the bound columns shift one place right, which matches
                // checkBoxColIndex 0 and idColIndex 1.
                itemsDataGridView.Columns.Insert(0, checkBoxHeader); 
                                
                // Assign CellClick event to the DataGridView.  
                itemsDataGridView.CellContentClick += new DataGridViewCellEventHandler(DataGridView_CellClick);
                checkBoxColIndex = 0;
                idColIndex = 1;               
                // Id and Itemname are passed to GridColumnReadOnlyTrue; the rate column is not
                // listed, so it can be typed into before saving.
                string[] strhidecol = { "Id","Itemname"};
                objdal.GridColumnReadOnlyTrue(itemsDataGridView, strhidecol);
                
                #endregion

               // The rate grid is for display only; rates are changed through the product grid.
               dgvRateMaster.ReadOnly = true;
                objdal.SetGridViewFontSize(dgvRateMaster);
                objdal.SetGridViewFontSize(itemsDataGridView);

                //===========Geeting templet type (product,customer wise or both)=============//
                str = "SELECT * FROM BillConfig WHERE FyearId='" + objdal.FYearId + "'";
                // If BillConfig has no row for this year, TempletType stays empty and
                // ProductTemplet only rebinds the template list.
                DataTable dtBillConfig = objdal.GetDataTable(str);
                if (dtBillConfig.Rows.Count > 0)
                {
                    TempletType = Convert.ToString(dtBillConfig.Rows[0]["TempletType"]);
                }
                //************Checking Product Templet Type for bind CustName************//
                ProductTemplet();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void bindCustName()
        {
            // When Bill.CustomerId is set, the list is narrowed to that one customer, which is
            // then selected at index 1; changing SelectedIndex raises
            // cbCustomerName_SelectedIndexChanged.
            if (Bill.CustomerId != string.Empty)
            {
                CustId =Convert.ToInt32(Bill.CustomerId);
                objdal.bindComboBox(cbCustomerName, "custid", "custName", "customerMaster where CustId='" + Bill.CustomerId + "'");
                cbCustomerName.SelectedIndex = 1;
            }
            else
            {
                // Otherwise every customer is listed and index 0 is selected.
                objdal.bindComboBox(cbCustomerName, "custid", "custName", "customerMaster");
                cbCustomerName.SelectedIndex = 0; 
            }
        }

        //==============================EDIT BUTTON CLICK==========================//
        private void btnEdit_Click(object sender, EventArgs e)
        {
            try
            {
                // The template name with quotes doubled, reused in every query this save builds.
                string sTemplateName = cbTemplateName.Text.Replace("'", "''");
                CustId = Convert.ToInt32(cbCustomerName.SelectedValue);
                // The template is looked up by name only, across all customers, and the Tid of its
                // first row is used.
                str = "SELECT * FROM ProductTemplate WHERE TemplateName=N'" + sTemplateName + "'";
                DataTable dtTem = objdal.GetDataTable(str);
                if (dtTem.Rows.Count > 0)
                {
                    Tid = Convert.ToInt32(dtTem.Rows[0]["Tid"]);
                }
                else
                {
                    // With no template by that name, the value from GetMaxId becomes the Tid that
                    // the rate rows below are written under.
                    Tid = objdal.GetMaxId("Tid", "ProductTemplate", "");
                }
                // Removes statements left over from an earlier save, including one that was
                // cancelled.
                objdal.dtTransaction.Clear();
                string CheckedIDs = "";
                // RateId starts at the GetMaxId value and goes up once for every ticked row,
                // including rows that are updated. For example, if it returns 40 and three rows
                // are ticked, inserts use 40, 41 and 42 by row position.
                int RateId = objdal.GetMaxId("RateId", "RateMaster");
                str = "";
                string Id = "";               
                for (int i = 0; i < itemsDataGridView.Rows.Count; i++)
                {
                    // A checkbox that was never touched holds null and its row is skipped.
                    if (itemsDataGridView.Rows[i].Cells[checkBoxColIndex].Value != null)
                    {
                        if ((bool)itemsDataGridView.Rows[i].Cells[checkBoxColIndex].Value == true)
                        {
                            Id = Convert.ToString(itemsDataGridView.Rows[i].Cells[idColIndex].Value);
                            // The rate is read through the column alias used in Qry, with quotes
                            // doubled.
                            string sRate = Convert.ToString(itemsDataGridView.Rows[i].Cells["Rate(inc all tax)"].Value).Replace("'", "''");
                            if (!string.IsNullOrEmpty(Id))
                            {
                                string str1;
                                string str2 = "";
                                // In customer mode the row is matched on customer and template; in
                                // template mode on template only.
                                if (cbCustomerName.Enabled == true)
                                {
                                    str2 = " and CustId='" + CustId + "' and Tid='" + Tid + "' ";
                                }
                                else
                                {
                                    str2 = " and Tid='" + Tid + "' ";
                                }

                                // One lookup per ticked product decides between UPDATE and INSERT
                                // for the current financial year.
                                str1 = "SELECT * FROM RateMaster WHERE id='" + Id + "' " + str2 + " AND FyearId='" + objdal.FYearId + "'";
                                if (objdal.GetDataTable(str1).Rows.Count > 0)
                                {
                                    // All rate statements are joined, separated by spaces, into
                                    // one batch that becomes a single transaction row.
                                    str = str + " UPDATE RateMaster SET Rate='" + sRate + "' "
                                        + "WHERE id='" + Id + "' " + str2 + " AND FyearId='" + objdal.FYearId + "'";
                                }
                                else
                                {
                                    str = str + " INSERT INTO RateMaster(RateId,id,Rate,CustId,FyearId,UserId,Tid)VALUES('" + RateId + "','" + Id + "','" + sRate + "','" + CustId + "','" +
                                    objdal.FYearId + "','" + objdal.UserId + "','" + Tid + "') ";
                                }

                            }
                            // Builds ",12,15" for ticked ids 12 and 15; the leading comma is
                            // removed below, giving "12,15".
                            CheckedIDs = CheckedIDs + "," + Id;
                            RateId = RateId + 1;
                        }
                    }
                }

                // Id holds the id of the last ticked row, so an empty value means nothing usable
                // was ticked, and the save stops before any template work.
                if (Id == "0" || Id == string.Empty)
                {
                    MessageBox.Show("Please check or uncheck items");
                    return;
                }

                if (!string.IsNullOrEmpty(CheckedIDs))
                {
                    //Removes first-character
                    CheckedIDs = CheckedIDs.Substring(1);
                }               
                // The first transaction row is the batch of rate statements; the template
                // statement is added after it.
                objdal.dtTransaction.Rows.Add(str);
                if (objdal.dtTransaction.Rows.Count > 0)
                {
                    string message;
                    string errmessage;
                    string restult = "";                    
                    message = "This Record updated successfully";
                    errmessage = "Something went wrong. Try again.";                    
                    string WhereCondition = "";
                    if (cbCustomerName.Enabled == true)
                    {
                        // In customer mode with no template chosen, the customer's name becomes
                        // the template name.
                        if (cbTemplateName.Text == "--Select--" || cbTemplateName.Text == string.Empty)
                        {
                            restult = cbCustomerName.Text;
                        }
                        else
                        {
                            restult = cbTemplateName.Text;
                        }
                        // Looks for a template with this customer and this name; WhereCondition
                        // targets the same row in the updates below.
                        str = "SELECT * FROM ProductTemplate WHERE CustId='" + CustId + "' and TemplateName=N'" + sTemplateName + "'";
                        WhereCondition = " WHERE CustId='" + CustId + "' and TemplateName=N'" + sTemplateName + "' ";
                    }
                    else
                    {
                        if (cbTemplateName.Text == "--Select--" || cbTemplateName.Text == string.Empty)
                        {
                            MessageBox.Show("Please enter Template name.", this.Text);
                            return;
                        }
                        restult = cbTemplateName.Text;
                        // In template mode the name is refused if any rate row with a non-zero
                        // customer already uses a template of that name.
                        str = @"SELECT * FROM RateMaster WHERE CustId<>0 and Tid=(select Tid from ProductTemplate where TemplateName='" + sTemplateName + "')";
                        if (objdal.GetDataTable(str).Rows.Count > 0)
                        {
                            MessageBox.Show("Template Name already exist.", this.Text);
                            return;
                        }

                        str = "SELECT * FROM ProductTemplate WHERE TemplateName=N'" + sTemplateName + "'";
                        WhereCondition = " WHERE TemplateName=N'" + sTemplateName + "' ";
                    }
                    DataTable dtTemName = objdal.GetDataTable(str);
                    if (dtTemName.Rows.Count > 0)
                    {
                        // Yes appends the ticked ids to PidCollection, No replaces it, and Cancel
                        // leaves without running anything.
                        result = MessageBox.Show("Do you want to add this Product in existing template?\nPress Yes to add product in existing.\nPress No to replace existing product.\nPress Cancel to return.",
                            this.Text, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button2);
                        if (result.ToString() == "Yes")
                        {
                            str = "UPDATE ProductTemplate SET PidCollection=PidCollection+','+N'" + CheckedIDs + "' " + WhereCondition;
                        }
                        else if (result.ToString() == "No")
                        {
                            string sPidCollection = Convert.ToString(dtTemName.Rows[0]["PidCollection"]);
                            // Deletes this customer's rates for products that were in the old
                            // collection but are not ticked now. For example, an old collection of
                            // "3,4,5" with "4,6" ticked removes the rates for 3 and 5 and stores
                            // "4,6".
                            str = "Delete from RateMaster where Custid=" + CustId + " and Tid=(select Tid from ProductTemplate where TemplateName='" + sTemplateName + "') and Id in (" + sPidCollection + ") and Id not in (" + CheckedIDs + ")";
                            
                            str = str + " UPDATE ProductTemplate SET  PidCollection=N'" + CheckedIDs + "' " + WhereCondition;
                        }
                        else if (result.ToString() == "Cancel")
                        {
                            return;
                        }
                    }
                    else
                    {
                        dtTemName.Clear();
                        // For a new template the name must not exist for any customer.
                        str = "SELECT * FROM ProductTemplate WHERE TemplateName=N'" + restult.Replace("'", "''") + "'";
                        dtTemName = objdal.GetDataTable(str);
                        if (dtTemName.Rows.Count > 0)
                        {
                            MessageBox.Show("Template Name already exist.", this.Text);
                            return;
                        }

                        // The current time is formatted as dd/MM/yyyy with the invariant culture
                        // and read back by CONVERT style 103, which expects day/month/year, so the
                        // date does not depend on the server language.
                        str = "INSERT INTO ProductTemplate(TemplateName,CustId,"
                            + "PidCollection,TransDate)VALUES(N'" + restult.Replace("'", "''") + "','" + CustId + "',N'" + CheckedIDs + "'," +
                            "CONVERT(DATETIME,'" + System.DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss", CultureInfo.InvariantCulture) + "',103)) ";
                    }
                    // Queued after the rate batch, so both run in a single InsertUpdateDeleteData
                    // call.
                    objdal.dtTransaction.Rows.Add(str);
                
                     // Lists the ticked ids so the user can confirm them before anything is
                     // written.
                     result = MessageBox.Show("Do You want to update following record?" + "\n" + CheckedIDs, this.Text, MessageBoxButtons.YesNo,
                        MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                    if (result.ToString() == "Yes")
                    {
                        // A return value above zero counts as success.
                        if (objdal.InsertUpdateDeleteData(objdal.dtTransaction) > 0)
                        {
                            MessageBox.Show(message);
                            // Both grids are refreshed while the combos still hold the user's
                            // choices, and the form is cleared only afterwards.
                            DisplayData(Qry);
                            DisplayDataForRate();
                            clearFormFields();
                        }
                        else
                        {
                            MessageBox.Show(errmessage);
                        }
                    }
                    else
                    {
                        // Answering No clears the form; nothing queued is executed.
                        clearFormFields();
                        return;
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

        //=========================Gird Cell Click Event=========================//
        private void itemsDataGridView_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Recomputes the header box state whenever a cell in the checkbox column is
                // clicked; exceptions are ignored here.
                itemsDataGridView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                if (e.RowIndex >= 0 && e.ColumnIndex == 0)
                {
                    bool allChecked = true;
                    foreach (DataGridViewRow row in (IEnumerable)itemsDataGridView.Rows)
                    {
                        if (!Convert.ToBoolean(row.Cells["checkBoxColumn"].EditedFormattedValue))
                        {
                            allChecked = false;
                            break;
                        }
                    }
                    // Set the header checkbox to the appropriate state  
                    headerCheckBox.Checked = allChecked;
                }
            }
            catch (Exception ex)
            {
            }
        }

        //=========================Back Button Click Event=========================//
        private void btnBack_Click(object sender, EventArgs e)
        {
            clearFormFields();
        }

        //=========================New Button Click Event=========================//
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

        //=========================First Button Click Event=========================//
        private void btnFirst_Click(object sender, EventArgs e)
        {
            try
            {
                // The grid and the clicked button are passed to GridViewPaging; the other three
                // paging buttons do the same with their own button.
                objdal.GridViewPaging(itemsDataGridView, sender, e, btnFirst);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        //=========================Previous Button Click Event=========================//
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

        //=========================Next Button Click Event=========================//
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

        //=========================Last Button Click Event=========================//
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

         private void itemsDataGridView_MouseHover(object sender, EventArgs e)
        {
        }

        private void btnCounterMaster_Click(object sender, EventArgs e)
        {
            try
            {
                // The customer list is rebound whenever the dialog returns anything other than OK.
                popup = new  CustomerMasterMarathi();
                if (popup.ShowDialog() != DialogResult.OK)
                {
                    bindCustName();
                }
                popup.Dispose();
            }
            catch (Exception ex)
            {
            }
        }

        private void btnUpdateRateByGroupEtc_Click(object sender, EventArgs e)
        {           
            // The BACK button only closes the form.
            Close();
        }

        private void cbCustomerName_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Acts only on a real customer selection, skipping the placeholder and the
                // row-object text a combo can show while it is being bound.
                if (cbCustomerName.Text != "System.Data.DataRowView" && cbCustomerName.Text != "--Select--" && cbCustomerName.Text != string.Empty && cbTemplateName.Text != "System.Data.DataRowView")                   
                {
                    CustId = Convert.ToInt32(cbCustomerName.SelectedValue);
                    bindTemName();
                    DisplayDataForRate();
                }
            }
            catch (Exception ex)
            {
            }
        }

        private void dgvRateMaster_MouseHover(object sender, EventArgs e)
        {
            dgvRateMaster.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
        }

        private void cbTemplateName_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Refreshes the rate grid only for a real template name, not the placeholder or
                // transient text.
                if (cbTemplateName.Text != "System.Data.DataRowView" && cbTemplateName.Text != "--Select--" && cbTemplateName.Text != string.Empty)
                {                                       
                    DisplayDataForRate();
                }
            }
            catch (Exception ex)
            {
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Disposes designer components before the base form releases its own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the two grids side by side, a footer with record counts and paging buttons, and a
        /// header with the template and customer combos. The customer combo is DropDownList, so
        /// only listed customers can be picked, while the template combo accepts typed text, which
        /// btnEdit_Click saves as a new template name.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            this.btnEdit = new Button();
            this.btnClear = new Button();
            this.mainPanel = new Panel();
            this.panelHeader = new Panel();
            this.panelItemControls = new Panel();
            this.dgvRateMaster = new DataGridView();
            this.itemsDataGridView = new DataGridView();
            this.pnlFooter = new Panel();
            this.lblTotalRecordRate = new Label();
            this.label3 = new Label();
            this.btnPrevious = new Button();
            this.btnNext = new Button();
            this.btnLast = new Button();
            this.lblTotalRecords = new Label();
            this.btnFirst = new Button();
            this.label13 = new Label();
            this.pnlHeader = new Panel();
            this.cbTemplateName = new ComboBox();
            this.label2 = new Label();
            this.btnSectionMaster = new Button();
            this.label4 = new Label();
            this.cbCustomerName = new ComboBox();
            this.btnUpdateRateByGroupEtc = new Button();
            this.label1 = new Label();
            this.mainPanel.SuspendLayout();
            this.panelHeader.SuspendLayout();
            this.panelItemControls.SuspendLayout();
            ((ISupportInitialize)(this.dgvRateMaster)).BeginInit();
            ((ISupportInitialize)(this.itemsDataGridView)).BeginInit();
            this.pnlFooter.SuspendLayout();
            this.pnlHeader.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnEdit
            // 
            this.btnEdit.BackColor = Color.Teal;
            this.btnEdit.FlatStyle = FlatStyle.Flat;
            this.btnEdit.Font = new Font("Microsoft Sans Serif", 12.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnEdit.ForeColor = SystemColors.HighlightText;
            this.btnEdit.Location = new Point(262, 88);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new Size(118, 35);
            this.btnEdit.TabIndex = 6;
            this.btnEdit.Text = "&UPDATE PRODUCT";
            this.btnEdit.UseVisualStyleBackColor = false;
            this.btnEdit.Click += new EventHandler(this.btnEdit_Click);
            // 
            // btnClear
            // 
            this.btnClear.BackColor = Color.Teal;
            this.btnClear.FlatStyle = FlatStyle.Flat;
            this.btnClear.Font = new Font("Microsoft Sans Serif", 12.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnClear.ForeColor = SystemColors.HighlightText;
            this.btnClear.Location = new Point(410, 88);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new Size(94, 35);
            this.btnClear.TabIndex = 7;
            this.btnClear.Text = "&CLEAR";
            this.btnClear.UseVisualStyleBackColor = false;
            this.btnClear.Click += new EventHandler(this.btnClear_Click);
            // 
            // mainPanel
            // 
            this.mainPanel.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
            this.mainPanel.BackColor = Color.White;
            this.mainPanel.Controls.Add(this.panelHeader);
            this.mainPanel.Location = new Point(0, 0);
            this.mainPanel.Name = "mainPanel";
            this.mainPanel.Size = new Size(1364, 749);
            this.mainPanel.TabIndex = 0;
            // 
            // panelHeader
            // 
            this.panelHeader.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
            this.panelHeader.BackColor = Color.Teal;
            this.panelHeader.Controls.Add(this.panelItemControls);
            this.panelHeader.Controls.Add(this.label1);
            this.panelHeader.ForeColor = SystemColors.HighlightText;
            this.panelHeader.Location = new Point(0, 0);
            this.panelHeader.Name = "panelHeader";
            this.panelHeader.Size = new Size(1364, 759);
            this.panelHeader.TabIndex = 0;
            // 
            // panelItemControls
            // 
            this.panelItemControls.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
            this.panelItemControls.BackColor = Color.WhiteSmoke;
            this.panelItemControls.Controls.Add(this.dgvRateMaster);
            this.panelItemControls.Controls.Add(this.itemsDataGridView);
            this.panelItemControls.Controls.Add(this.pnlFooter);
            this.panelItemControls.Controls.Add(this.pnlHeader);
            this.panelItemControls.Location = new Point(22, 39);
            this.panelItemControls.Name = "panelItemControls";
            this.panelItemControls.Size = new Size(1319, 787);
            this.panelItemControls.TabIndex = 0;
            // 
            // dgvRateMaster
            // 
            this.dgvRateMaster.AllowUserToAddRows = false;
            this.dgvRateMaster.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvRateMaster.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = SystemColors.Window;
            dataGridViewCellStyle1.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle1.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = SystemColors.ControlText;
            dataGridViewCellStyle1.WrapMode = DataGridViewTriState.False;
            this.dgvRateMaster.DefaultCellStyle = dataGridViewCellStyle1;
            this.dgvRateMaster.Location = new Point(662, 145);
            this.dgvRateMaster.Name = "dgvRateMaster";
            this.dgvRateMaster.RowTemplate.DefaultCellStyle.ForeColor = Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.dgvRateMaster.Size = new Size(570, 403);
            this.dgvRateMaster.TabIndex = 148;
            this.dgvRateMaster.MouseHover += new EventHandler(this.dgvRateMaster_MouseHover);
            // 
            // itemsDataGridView
            // 
            this.itemsDataGridView.AllowUserToAddRows = false;
            this.itemsDataGridView.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.itemsDataGridView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = SystemColors.Window;
            dataGridViewCellStyle2.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle2.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = SystemColors.ControlText;
            dataGridViewCellStyle2.WrapMode = DataGridViewTriState.False;
            this.itemsDataGridView.DefaultCellStyle = dataGridViewCellStyle2;
            this.itemsDataGridView.Location = new Point(92, 145);
            this.itemsDataGridView.Name = "itemsDataGridView";
            this.itemsDataGridView.RowTemplate.DefaultCellStyle.ForeColor = Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.itemsDataGridView.Size = new Size(564, 403);
            this.itemsDataGridView.TabIndex = 147;
            this.itemsDataGridView.CellClick += new DataGridViewCellEventHandler(this.itemsDataGridView_CellClick);
            this.itemsDataGridView.MouseHover += new EventHandler(this.itemsDataGridView_MouseHover);
            // 
            // pnlFooter
            // 
            this.pnlFooter.Anchor = AnchorStyles.Top;
            this.pnlFooter.Controls.Add(this.lblTotalRecordRate);
            this.pnlFooter.Controls.Add(this.label3);
            this.pnlFooter.Controls.Add(this.btnPrevious);
            this.pnlFooter.Controls.Add(this.btnNext);
            this.pnlFooter.Controls.Add(this.btnLast);
            this.pnlFooter.Controls.Add(this.lblTotalRecords);
            this.pnlFooter.Controls.Add(this.btnFirst);
            this.pnlFooter.Controls.Add(this.label13);
            this.pnlFooter.Location = new Point(92, 554);
            this.pnlFooter.Name = "pnlFooter";
            this.pnlFooter.Size = new Size(1140, 63);
            this.pnlFooter.TabIndex = 2;
            // 
            // lblTotalRecordRate
            // 
            this.lblTotalRecordRate.AutoSize = true;
            this.lblTotalRecordRate.BackColor = Color.Transparent;
            this.lblTotalRecordRate.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblTotalRecordRate.ForeColor = SystemColors.ControlText;
            this.lblTotalRecordRate.Location = new Point(771, 6);
            this.lblTotalRecordRate.Name = "lblTotalRecordRate";
            this.lblTotalRecordRate.Size = new Size(102, 17);
            this.lblTotalRecordRate.TabIndex = 172;
            this.lblTotalRecordRate.Text = "Total Record";
            this.lblTotalRecordRate.TextAlign = ContentAlignment.TopRight;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = Color.Transparent;
            this.label3.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label3.ForeColor = SystemColors.ControlText;
            this.label3.Location = new Point(623, 6);
            this.label3.Name = "label3";
            this.label3.Size = new Size(149, 17);
            this.label3.TabIndex = 171;
            this.label3.Text = "TOTAL RECORDS :";
            // 
            // btnPrevious
            // 
            this.btnPrevious.BackColor = Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(255)))));
            this.btnPrevious.FlatStyle = FlatStyle.Flat;
            this.btnPrevious.Font = new Font("Microsoft Sans Serif", 7F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnPrevious.ForeColor = SystemColors.ControlText;
            this.btnPrevious.Location = new Point(466, 37);
            this.btnPrevious.Name = "btnPrevious";
            this.btnPrevious.Size = new Size(86, 23);
            this.btnPrevious.TabIndex = 1;
            this.btnPrevious.Text = "&PRE";
            this.btnPrevious.UseVisualStyleBackColor = false;
            this.btnPrevious.Click += new EventHandler(this.btnPrevious_Click);
            // 
            // btnNext
            // 
            this.btnNext.BackColor = Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(255)))));
            this.btnNext.FlatStyle = FlatStyle.Flat;
            this.btnNext.Font = new Font("Microsoft Sans Serif", 7F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnNext.ForeColor = SystemColors.ControlText;
            this.btnNext.Location = new Point(583, 37);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new Size(86, 23);
            this.btnNext.TabIndex = 0;
            this.btnNext.Text = "N&EXT";
            this.btnNext.UseVisualStyleBackColor = false;
            this.btnNext.Click += new EventHandler(this.btnNext_Click);
            // 
            // btnLast
            // 
            this.btnLast.BackColor = Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(255)))));
            this.btnLast.FlatStyle = FlatStyle.Flat;
            this.btnLast.Font = new Font("Microsoft Sans Serif", 7F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnLast.ForeColor = SystemColors.ControlText;
            this.btnLast.Location = new Point(701, 37);
            this.btnLast.Name = "btnLast";
            this.btnLast.Size = new Size(86, 23);
            this.btnLast.TabIndex = 2;
            this.btnLast.Text = "&LAST";
            this.btnLast.UseVisualStyleBackColor = false;
            this.btnLast.Click += new EventHandler(this.btnLast_Click);
            // 
            // lblTotalRecords
            // 
            this.lblTotalRecords.AutoSize = true;
            this.lblTotalRecords.BackColor = Color.Transparent;
            this.lblTotalRecords.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblTotalRecords.ForeColor = SystemColors.ControlText;
            this.lblTotalRecords.Location = new Point(298, 6);
            this.lblTotalRecords.Name = "lblTotalRecords";
            this.lblTotalRecords.Size = new Size(102, 17);
            this.lblTotalRecords.TabIndex = 170;
            this.lblTotalRecords.Text = "Total Record";
            this.lblTotalRecords.TextAlign = ContentAlignment.TopRight;
            // 
            // btnFirst
            // 
            this.btnFirst.BackColor = Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(255)))));
            this.btnFirst.FlatStyle = FlatStyle.Flat;
            this.btnFirst.Font = new Font("Microsoft Sans Serif", 7F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnFirst.ForeColor = SystemColors.ControlText;
            this.btnFirst.Location = new Point(340, 37);
            this.btnFirst.Name = "btnFirst";
            this.btnFirst.Size = new Size(86, 23);
            this.btnFirst.TabIndex = 3;
            this.btnFirst.Text = "&FIRST";
            this.btnFirst.UseVisualStyleBackColor = false;
            this.btnFirst.Click += new EventHandler(this.btnFirst_Click);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.BackColor = Color.Transparent;
            this.label13.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label13.ForeColor = SystemColors.ControlText;
            this.label13.Location = new Point(150, 6);
            this.label13.Name = "label13";
            this.label13.Size = new Size(149, 17);
            this.label13.TabIndex = 169;
            this.label13.Text = "TOTAL RECORDS :";
            // 
            // pnlHeader
            // 
            this.pnlHeader.Anchor = AnchorStyles.Top;
            this.pnlHeader.Controls.Add(this.cbTemplateName);
            this.pnlHeader.Controls.Add(this.label2);
            this.pnlHeader.Controls.Add(this.btnSectionMaster);
            this.pnlHeader.Controls.Add(this.label4);
            this.pnlHeader.Controls.Add(this.btnEdit);
            this.pnlHeader.Controls.Add(this.btnClear);
            this.pnlHeader.Controls.Add(this.cbCustomerName);
            this.pnlHeader.Controls.Add(this.btnUpdateRateByGroupEtc);
            this.pnlHeader.Location = new Point(212, 3);
            this.pnlHeader.Name = "pnlHeader";
            this.pnlHeader.Size = new Size(912, 136);
            this.pnlHeader.TabIndex = 0;
            // 
            // cbTemplateName
            // 
            this.cbTemplateName.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            this.cbTemplateName.AutoCompleteSource = AutoCompleteSource.ListItems;
            this.cbTemplateName.Font = new Font("Microsoft Sans Serif", 13F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.cbTemplateName.FormattingEnabled = true;
            this.cbTemplateName.Items.AddRange(new object[] {
            "IN STATE",
            "OUT STATE"});
            this.cbTemplateName.Location = new Point(336, 10);
            this.cbTemplateName.Name = "cbTemplateName";
            this.cbTemplateName.Size = new Size(306, 28);
            this.cbTemplateName.TabIndex = 157;
            this.cbTemplateName.SelectedIndexChanged += new EventHandler(this.cbTemplateName_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.Anchor = AnchorStyles.Top;
            this.label2.AutoSize = true;
            this.label2.Font = new Font("Microsoft Sans Serif", 11F, FontStyle.Bold);
            this.label2.ForeColor = Color.Black;
            this.label2.Location = new Point(178, 13);
            this.label2.Name = "label2";
            this.label2.Size = new Size(146, 18);
            this.label2.TabIndex = 158;
            this.label2.Text = "&TEMPLATE NAME";
            // 
            // btnSectionMaster
            // 
            this.btnSectionMaster.BackColor = Color.Teal;
            this.btnSectionMaster.FlatStyle = FlatStyle.Flat;
            this.btnSectionMaster.Font = new Font("Microsoft Sans Serif", 8F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnSectionMaster.ForeColor = SystemColors.ControlLightLight;
            this.btnSectionMaster.Location = new Point(667, 48);
            this.btnSectionMaster.Name = "btnSectionMaster";
            this.btnSectionMaster.Size = new Size(31, 24);
            this.btnSectionMaster.TabIndex = 3;
            this.btnSectionMaster.Text = "+";
            this.btnSectionMaster.UseVisualStyleBackColor = false;
            this.btnSectionMaster.Click += new EventHandler(this.btnCounterMaster_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = Color.Transparent;
            this.label4.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label4.ForeColor = SystemColors.ControlText;
            this.label4.Location = new Point(178, 53);
            this.label4.Name = "label4";
            this.label4.Size = new Size(140, 16);
            this.label4.TabIndex = 146;
            this.label4.Text = "CUSTOMER NAME";
            // 
            // cbCustomerName
            // 
            this.cbCustomerName.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbCustomerName.Font = new Font("Microsoft Sans Serif", 11.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.cbCustomerName.FormattingEnabled = true;
            this.cbCustomerName.Location = new Point(336, 48);
            this.cbCustomerName.Name = "cbCustomerName";
            this.cbCustomerName.Size = new Size(306, 26);
            this.cbCustomerName.TabIndex = 2;
            this.cbCustomerName.SelectedIndexChanged += new EventHandler(this.cbCustomerName_SelectedIndexChanged);
            // 
            // btnUpdateRateByGroupEtc
            // 
            this.btnUpdateRateByGroupEtc.BackColor = Color.Teal;
            this.btnUpdateRateByGroupEtc.FlatStyle = FlatStyle.Flat;
            this.btnUpdateRateByGroupEtc.Font = new Font("Microsoft Sans Serif", 12.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnUpdateRateByGroupEtc.ForeColor = SystemColors.HighlightText;
            this.btnUpdateRateByGroupEtc.Location = new Point(544, 88);
            this.btnUpdateRateByGroupEtc.Name = "btnUpdateRateByGroupEtc";
            this.btnUpdateRateByGroupEtc.Size = new Size(71, 35);
            this.btnUpdateRateByGroupEtc.TabIndex = 8;
            this.btnUpdateRateByGroupEtc.Text = "&BACK";
            this.btnUpdateRateByGroupEtc.UseVisualStyleBackColor = true;
            this.btnUpdateRateByGroupEtc.Click += new EventHandler(this.btnUpdateRateByGroupEtc_Click);
            // 
            // label1
            // 
            this.label1.Anchor = AnchorStyles.Top;
            this.label1.AutoSize = true;
            this.label1.Font = new Font("Microsoft Sans Serif", 14.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new Point(566, 9);
            this.label1.Name = "label1";
            this.label1.Size = new Size(257, 24);
            this.label1.TabIndex = 0;
            this.label1.Text = "UPDATE PRODUCT RATE";
            // 
            // ProductRateCustWise
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(1364, 749);
            this.Controls.Add(this.mainPanel);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ProductRateCustWise";
            this.ShowIcon = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "UPDATE PRODUCT RATE";
            this.WindowState = FormWindowState.Maximized;
            this.Load += new EventHandler(this.ProductRateCustWise_Load);
            this.mainPanel.ResumeLayout(false);
            this.panelHeader.ResumeLayout(false);
            this.panelHeader.PerformLayout();
            this.panelItemControls.ResumeLayout(false);
            ((ISupportInitialize)(this.dgvRateMaster)).EndInit();
            ((ISupportInitialize)(this.itemsDataGridView)).EndInit();
            this.pnlFooter.ResumeLayout(false);
            this.pnlFooter.PerformLayout();
            this.pnlHeader.ResumeLayout(false);
            this.pnlHeader.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
