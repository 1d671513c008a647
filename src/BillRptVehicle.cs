/*
 * Builds a bill report filtered by the chosen search criterion, then shows it in the grid, exports
 * it, or sends it to a Crystal report. The criterion combo drives the screen: visibility() shows
 * the date pickers and the name combo that the criterion needs, and bindCustomerAndUserName()
 * fills that combo from the matching table. Both report buttons read the same controls and append
 * a WHERE clause to a base select on Bill joined to CustomerMaster. Load reads the extra field
 * captions from BillConfig once into Ext6FieldQuery, which the grid query adds as named columns,
 * while the financial year combo sets ActiveYear, the year filter appended to every condition.
 * Printing instead queues company details and the filtered bills as named queries in
 * objdal.dtTransactionForDataSet and passes the resulting DataSet to the report file.
 */
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using System;
using System.Data;
using System.Windows.Forms;
using DataAccessLayer;


namespace MelraRia
{
    public partial class BillRptVehicle : Form
    {
        /// <summary>
        /// Escape closes the form whichever child control has focus, because ProcessCmdKey sees
        /// command keys before the focused control does; the key is still passed on to the base
        /// handler afterwards.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Escape)
            { this.Close(); }
            return base.ProcessCmdKey(ref msg, keyData);
        }
        /// <summary>
        /// Shared result table: after Load it holds the single BillConfig row read by
        /// extraFieldValue, and after each grid search it is replaced by the query result that the
        /// grid binds to.
        /// </summary>
        DataTable dt = new DataTable();
        DataAccessClass objdal = new DataAccessClass();
        ReportDocument rd = new ReportDocument();
        CommonUtility objCu = new CommonUtility();
        string sGetString = CommonUtility.sDecrpt;
        public string BillEditFlag = "False";
        string UserId = "";
        /// <summary>
        /// Copied from objdal at Load and used to pick the BillConfig row whose BillFormat becomes
        /// reportType.
        /// </summary>
        string FYearId = "";
        string reportType = "SIMPLE FORMAT";
        String browserName = "";
        string CpName = "";
        string BillNo = "";
        string CustName = ""; string Cust = ""; string Fyearid = ""; string contno = "";
        /// <summary>
        /// ActiveYear is the year filter text appended after every WHERE clause in both report
        /// buttons; it stays empty, adding no year condition, until
        /// cbFinancialYear_SelectedIndexChanged sets it.
        /// </summary>
        string TableName = ""; string ActiveYear = ""; string ActiveYearForDtls = ""; string CustTypeRateAmt;
        String StrQuery;
        /// <summary>
        /// Ext6FieldQuery starts null and only grows through extraFieldValue; query holds the base
        /// select and conditionentry the full SQL last built by a report button.
        /// </summary>
        string Field1Label, Field2Label, Field3Label, Field4Label, Field5Label, Field6Label, Ext6FieldQuery, fieldLbl, conditionentry, query;



        public BillRptVehicle()
        {
            // InitializeComponent must run first so that dataGridViewReport exists when objdal
            // applies its font size to it.
            InitializeComponent();
            this.objdal.SetGridViewFontSize(dataGridViewReport);
        }

        /// <summary>
        /// Shows or hides the date pickers and the name combo txtCustomerName to suit
        /// cbSearchCriteria.Text, and captions lblName for what the combo will hold. Text that
        /// matches no branch leaves every control as it was. Exceptions are logged through
        /// SendExcepToDB and then shown.
        /// </summary>
        void visibility()
        {
            try
            {

                if (cbSearchCriteria.Text == "DATE AND CUSTOMER NAME")
                {
                    // Date range plus a name: both pickers and the name combo are shown, and focus
                    // goes to the from date.
                    lblFromDate.Visible = true;
                    lblToDate.Visible = true;
                    dateTimePickerFromDate.Visible = true;
                    dateTimePickerToDate.Visible = true;
                    lblName.Visible = true;
                    txtCustomerName.Visible = true;
                    lblName.Text = "CUSTOMER NAME";
                    dateTimePickerFromDate.Focus();
                }

                else if (cbSearchCriteria.Text == "DATE")
                {
                    lblFromDate.Visible = true;
                    lblToDate.Visible = true;
                    dateTimePickerFromDate.Visible = true;
                    dateTimePickerToDate.Visible = true;
                    lblName.Visible = false;
                    txtCustomerName.Visible = false;
                    dateTimePickerFromDate.Focus();
                }

                else if (cbSearchCriteria.Text == "CUSTOMER")
                {
                    // Name-only criteria hide the date pickers; both report buttons still parse
                    // and compare the hidden pickers' values before building a condition that
                    // ignores them.
                    lblFromDate.Visible = false;
                    lblToDate.Visible = false;
                    dateTimePickerFromDate.Visible = false;
                    dateTimePickerToDate.Visible = false;
                    lblName.Visible = true;
                    txtCustomerName.Visible = true;
                    lblName.Text = "CUSTOMER NAME";
                    txtCustomerName.Focus();
                }
                else if (cbSearchCriteria.Text == "CONTACT NO")
                {
                    // Contact number uses the name combo with its own caption; unlike the other
                    // branches here, focus is not moved.
                    lblFromDate.Visible = false;
                    lblToDate.Visible = false;
                    dateTimePickerFromDate.Visible = false;
                    dateTimePickerToDate.Visible = false;
                    lblName.Visible = true;
                    txtCustomerName.Visible = true;
                    lblName.Text = "CONTACT NO";

                }



                else if (cbSearchCriteria.Text == "DATE AND USER NAME")
                {
                    // The name combo and its label end up visible, because the later assignments
                    // in this branch override the earlier hide.
                    lblFromDate.Visible = true;
                    lblToDate.Visible = true;
                    dateTimePickerFromDate.Visible = true;
                    dateTimePickerToDate.Visible = true;
                    lblName.Visible = false;
                    txtCustomerName.Visible = false;
                    lblName.Visible = true;
                    txtCustomerName.Visible = true;
                    lblName.Text = "USER NAME";
                }

                else if (cbSearchCriteria.Text == "USER")
                {
                    lblFromDate.Visible = false;
                    lblToDate.Visible = false;
                    dateTimePickerFromDate.Visible = false;
                    dateTimePickerToDate.Visible = false;
                    lblName.Visible = true;
                    txtCustomerName.Visible = true;
                    lblName.Text = "USER NAME";
                }

                else if (cbSearchCriteria.Text == "DATE AND TIME")
                {
                    // "DATE AND TIME" and the payment-mode criteria below show only the date range
                    // and restore lblFromDate's caption.
                    lblFromDate.Visible = true;
                    dateTimePickerFromDate.Visible = true;
                    dateTimePickerToDate.Visible = true;
                    lblToDate.Visible = true;
                    lblFromDate.Text = "FROM DATE";
                    txtCustomerName.Visible = false;
                    lblName.Visible = false;
                    dateTimePickerFromDate.Focus();

                }
                else if (cbSearchCriteria.Text == "DATE AND CASH" || cbSearchCriteria.Text == "DATE AND CHEQUE" || cbSearchCriteria.Text == "DATE AND CARD PAYMENT" || cbSearchCriteria.Text == "DATE AND NEFT/IMPS")
                {
                    lblFromDate.Visible = true;
                    lblToDate.Visible = true;
                    dateTimePickerFromDate.Visible = true;
                    dateTimePickerToDate.Visible = true;
                    lblName.Visible = false;
                    txtCustomerName.Visible = false;
                    lblFromDate.Text = "FROM DATE";
                    dateTimePickerFromDate.Focus();

                }
                else if (cbSearchCriteria.Text == "DATE AND PRODUCT NAME")
                {
                    lblFromDate.Visible = true;
                    lblToDate.Visible = true;
                    dateTimePickerFromDate.Visible = true;
                    dateTimePickerToDate.Visible = true;
                    lblName.Visible = false;
                    txtCustomerName.Visible = false;
                    lblName.Visible = true;
                    txtCustomerName.Visible = true;
                    lblName.Text = "PRODUCT NAME";

                }
                else if (cbSearchCriteria.Text == "PRODUCT NAME")
                {
                    lblFromDate.Visible = false;
                    lblToDate.Visible = false;
                    dateTimePickerFromDate.Visible = false;
                    dateTimePickerToDate.Visible = false;
                    lblName.Visible = false;
                    txtCustomerName.Visible = false;
                    lblName.Visible = true;
                    txtCustomerName.Visible = true;
                    lblName.Text = "PRODUCT NAME";

                }
                else if (cbSearchCriteria.Text == "VEHICLE NAME")
                {
                    // Vehicle name, like product name and vehicle number, shows only the name
                    // combo, captioned to match what bindCustomerAndUserName loads for the same
                    // criterion.
                    lblFromDate.Visible = false;
                    lblToDate.Visible = false;
                    dateTimePickerFromDate.Visible = false;
                    dateTimePickerToDate.Visible = false;
                    lblName.Visible = false;
                    txtCustomerName.Visible = false;
                    lblName.Visible = true;
                    txtCustomerName.Visible = true;
                    lblName.Text = "VEHICLE NAME";

                }

                else if (cbSearchCriteria.Text == "VEHICLE NO")
                {
                    lblFromDate.Visible = false;
                    lblToDate.Visible = false;
                    dateTimePickerFromDate.Visible = false;
                    dateTimePickerToDate.Visible = false;
                    lblName.Visible = false;
                    txtCustomerName.Visible = false;
                    lblName.Visible = true;
                    txtCustomerName.Visible = true;
                    lblName.Text = "VEHICLE NO";

                }

            }

            catch (Exception ex)
            {
                DataAccessClass.SendExcepToDB(ex);
                MessageBox.Show(ex.Message);
            }
        }
        private void BillRptVehicle_Load(object sender, EventArgs e)
        {
            // Order matters here: objdal's transaction table is prepared before any print click
            // can add rows to it, and the grid is made read-only with no new-row line.
            // visibility() and bindCustomerAndUserName() first run while cbSearchCriteria has no
            // selection; setting SelectedIndex to 0 then raises SelectedIndexChanged, which runs
            // both again for "DATE", the first item.
            try
            {
                label1.Text = this.Text;
                CpName = DataAccessClass._CName;
                UserId = objdal.UserId;
                FYearId = objdal.FYearId;
                this.objdal.CreateDtTransationForDataSet();
                visibility();
                bindCustomerAndUserName();
                objdal.GridViewReadOnlyTrueFalse(dataGridViewReport, true);
                objdal.GridViewAllowUserToAddRows(dataGridViewReport, false);
                cbSearchCriteria.SelectedIndex = 0;
                objdal.bindFinancialYear(cbFinancialYear);
                // BillFormat is read for the current FYearId, which is concatenated straight into
                // the SQL.
                reportType = objCu.getvalue("SELECT BillFormat FROM BillConfig WHERE FYearId=" + FYearId + " ");
                browserName = objdal.getBrowserName();
                String selectGetType = ("SELECT rate from CustomerTypeRate where CustType='REGULAR' and Flag='A'");
                CustTypeRateAmt = objCu.getvalue(selectGetType);
                // A missing REGULAR rate becomes "0", so the field never holds null or an empty
                // string after Load.
                if (string.IsNullOrEmpty(CustTypeRateAmt))
                {
                    CustTypeRateAmt = "0";
                }
                // extraFieldValue appends to Ext6FieldQuery rather than resetting it, so it runs
                // once here; a second call would repeat every extra column.
                extraFieldValue();
            }
            catch (Exception ex)
            {
                DataAccessClass.SendExcepToDB(ex);
                MessageBox.Show(ex.Message);

            }
        }
        private void dateTimePickerFromDate_ValueChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Upper-cases a key only when the caret is at position 0, i.e. the first character, then
        /// passes the same key to objdal's single-quote rule.
        /// </summary>
        private void txtCustomerName_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (txtCustomerName.SelectionStart == 0)
            {
                e.KeyChar = Char.ToUpper(e.KeyChar);
            }
            objdal.KeyPressForSingleQuoteRestriction(sender, e);
        }

        private void txtCustomerName_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter moves focus to the generate button, so the next Enter activates it.
            if (e.KeyCode == Keys.Return)
            {
                btnGenerateReport.Select();
            }
        }

        /// <summary>
        /// The radio handlers here and below only recompute the control layout through
        /// visibility().
        /// </summary>
        private void rbtdn_CheckedChanged(object sender, EventArgs e)
        {
            visibility();
        }

        private void rbtd_CheckedChanged(object sender, EventArgs e)
        {
            visibility();
        }

        private void rbtn_CheckedChanged(object sender, EventArgs e)
        {
            visibility();
        }

        private void dataGridViewReport_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Header clicks arrive with RowIndex -1 and return at once; for data rows the
                // clicked row and column are only read into locals.
                if (e.RowIndex == -1)
                    return;

                if (dataGridViewReport != null)
                {
                    int intCurrentRow = e.RowIndex;
                    int intCurrentColumn = e.ColumnIndex;
                }
            }
            catch (Exception ex)
            {
                DataAccessClass.SendExcepToDB(ex);
                MessageBox.Show(ex.Message, this.Text);

            }
        }
        /// <summary>
        /// Loads txtCustomerName with the values the current criterion filters on, through
        /// objdal.bindComboBox, and sets its autocomplete source from a DISTINCT query over the
        /// same column. Criteria with no branch, such as "DATE", leave the combo's contents and
        /// caption as they were.
        /// </summary>
        public void bindCustomerAndUserName()
        {
            try
            {
                if (cbSearchCriteria.Text == "USER" || cbSearchCriteria.Text == "DATE AND USER NAME")
                {
                    objdal.bindComboBox(txtCustomerName, "Userid", "Username", "UserMaster");
                    objdal.AutoComplete(txtCustomerName, "select Distinct Username from UserMaster");
                    lblName.Text = "USER NAME";
                }
                else if (cbSearchCriteria.Text == "CUSTOMER" || cbSearchCriteria.Text == "DATE AND CUSTOMER NAME")
                {
                    objdal.bindComboBox(txtCustomerName, "custid", "Custname", "CustomerMaster");
                    objdal.AutoComplete(txtCustomerName, "SELECT Distinct Custname FROM CustomerMaster");
                    lblName.Text = "CUSTOMER NAME";
                }
                else if (cbSearchCriteria.Text == "DATE AND PRODUCT NAME" || cbSearchCriteria.Text == "PRODUCT NAME")
                {
                    // Uses the overload without a separate id column, loading item names from
                    // ProductDtls.
                    objdal.bindComboBox(txtCustomerName, "Itemname", "ProductDtls");
                    objdal.AutoComplete(txtCustomerName, "SELECT Distinct Itemname FROM ProductDtls");
                    lblName.Text = "PRODUCT NAME";
                }
                else if (cbSearchCriteria.Text == "CONTACT NO")
                {
                    objdal.bindComboBox(txtCustomerName, "custid", "Contno", "CustomerMaster");
                    objdal.AutoComplete(txtCustomerName, "select Distinct Contno from CustomerMaster");
                }
                else if (cbSearchCriteria.Text == "VEHICLE NAME")
                {

                    // The table argument carries the same WHERE filter as the autocomplete query,
                    // so bills with an empty vehicle name are left out of both lists.
                    objdal.bindComboBox(txtCustomerName, "vehicleName", "Bill WHERE VehicleName<>''");
                    objdal.AutoComplete(txtCustomerName, "select Distinct vehicleName from Bill WHERE VehicleName<>''");
                }

                else if (cbSearchCriteria.Text == "VEHICLE NO")
                {
                    // Vehicle numbers come from Bill.Field1Value, the column that the VEHICLE NO
                    // branch of both report buttons compares against.
                    objdal.bindComboBox(txtCustomerName, "Field1Value", "Bill where Field1Value<>''");
                    objdal.AutoComplete(txtCustomerName, "SELECT Field1Value FROM Bill where Field1Value<>''");
                }



            }

            catch (Exception ex)
            {
                DataAccessClass.SendExcepToDB(ex);
                MessageBox.Show(ex.Message);
            }

        }

        private void dataGridViewReport_MouseHover(object sender, EventArgs e)
        {
            // Switches the grid to full-row selection whenever the mouse rests over it; later
            // hovers set the same value again.
            dataGridViewReport.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
        }

        private void txtContactNo_KeyPress(object sender, KeyPressEventArgs e)
        {
            objdal.KeyPress_For_Integer_Value(sender, e);
        }

        private void rbtdu_CheckedChanged(object sender, EventArgs e)
        {
            visibility();
        }

        private void rbtUsername_CheckedChanged(object sender, EventArgs e)
        {
            visibility();
        }

        private void btnLast_Click(object sender, EventArgs e)
        {
            // Each paging button passes itself as the last argument, so the one shared
            // GridViewPaging helper receives the grid together with the button that was pressed.
            this.objdal.GridViewPaging(dataGridViewReport, sender, e, btnLast);
        }

        private void btnPrevious_Click(object sender, EventArgs e)
        {
            this.objdal.GridViewPaging(dataGridViewReport, sender, e, btnPrevious);
        }

        private void btnNext_Click(object sender, EventArgs e)
        {
            this.objdal.GridViewPaging(dataGridViewReport, sender, e, btnNext);
        }

        private void btnFirst_Click(object sender, EventArgs e)
        {
            this.objdal.GridViewPaging(dataGridViewReport, sender, e, btnFirst);
        }

        private void cbSearchCriteria_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Layout is set first, then the name combo is reloaded, which also recaptions lblName
            // for user, customer and product criteria.
            visibility();
            bindCustomerAndUserName();
        }

        private void btnExportToExcel_Click(object sender, EventArgs e)
        {
            // Exports what the grid currently shows, passing the form caption along with it.
            objdal.ExportGridToExcel(dataGridViewReport, this.Text);
        }

        private void cbFinancialYear_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Both fields are reset first. Each GetFYearIdQuery result is read from the static
            // DataAccessClass.FyearIdValue straight after its own call, before the next call can
            // overwrite it; the first call passes only the bill alias "b.", the second also passes
            // the detail alias "bd.".
            ActiveYear = ""; ActiveYearForDtls = "";
            objdal.GetFYearIdQuery(cbFinancialYear, "b.", "");
            ActiveYear = DataAccessClass.FyearIdValue;
            objdal.GetFYearIdQuery(cbFinancialYear, "b.", "bd.");
            ActiveYearForDtls = DataAccessClass.FyearIdValue;
        }

        private void txtCustomerName_KeyPress_1(object sender, KeyPressEventArgs e)
        {
            // The designer wires this handler to the name combo; it discards apostrophes by
            // marking the key handled.
            if (e.KeyChar == '\'')
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Reads the six extra-field captions from BillConfig and, for each non-empty one, appends
        /// "b.FieldNValue AS [caption]" to Ext6FieldQuery and "b.FieldNValue" to fieldLbl. Only the
        /// first row is read; no rows leaves both unchanged. Example: caption "Colour" for field 1
        /// and "Model" for field 3, the rest empty, gives " ,  b.Field1Value  AS [Colour]   ,
        /// b.Field3Value  AS [Model]  ", two extra grid columns headed by those captions.
        /// </summary>
        public void extraFieldValue()
        {
            string Query = "SELECT  Field1Label,Field2Label,Field3Label,Field4Label,Field5Label,Field6Label FROM BillConfig";
            // dt is replaced here, so the shared table holds this config row until the first
            // search.
            dt = new DataTable();
            dt = objdal.GetDataTable(Query);
            if (dt.Rows.Count > 0)
            {
                // Convert.ToString turns DBNull into an empty string, so null and blank captions
                // are both skipped.
                if (!string.IsNullOrEmpty(Convert.ToString(dt.Rows[0]["Field1Label"])))
                {
                    Field1Label = Convert.ToString(dt.Rows[0]["Field1Label"]);
                    // The leading comma lets the fragment follow the fixed column list of the grid
                    // select directly.
                    Ext6FieldQuery = Ext6FieldQuery + " ,  b.Field1Value  AS [" + Field1Label + "]  ";
                    fieldLbl = fieldLbl + ",b.Field1Value ";
                }
                if (!string.IsNullOrEmpty(Convert.ToString(dt.Rows[0]["Field2Label"])))
                {
                    Field2Label = Convert.ToString(dt.Rows[0]["Field2Label"]);
                    Ext6FieldQuery = Ext6FieldQuery + " ,  b.Field2Value  AS [" + Field2Label + "]  ";
                    fieldLbl = fieldLbl + ",b.Field2Value ";
                }
                if (!string.IsNullOrEmpty(Convert.ToString(dt.Rows[0]["Field3Label"])))
                {
                    Field3Label = Convert.ToString(dt.Rows[0]["Field3Label"]);
                    Ext6FieldQuery = Ext6FieldQuery + " ,  b.Field3Value  AS [" + Field3Label + "]  ";
                    fieldLbl = fieldLbl + ",b.Field3Value ";
                }
                if (!string.IsNullOrEmpty(Convert.ToString(dt.Rows[0]["Field4Label"])))
                {
                    Field4Label = Convert.ToString(dt.Rows[0]["Field4Label"]);
                    Ext6FieldQuery = Ext6FieldQuery + " ,  b.Field4Value  AS [" + Field4Label + "]  ";
                    fieldLbl = fieldLbl + ",b.Field4Value ";
                }
                if (!string.IsNullOrEmpty(Convert.ToString(dt.Rows[0]["Field5Label"])))
                {
                    Field5Label = Convert.ToString(dt.Rows[0]["Field5Label"]);
                    Ext6FieldQuery = Ext6FieldQuery + " ,  b.Field5Value  AS [" + Field5Label + "]  ";
                    fieldLbl = fieldLbl + ",b.Field5Value ";
                }
                if (!string.IsNullOrEmpty(Convert.ToString(dt.Rows[0]["Field6Label"])))
                {
                    Field6Label = Convert.ToString(dt.Rows[0]["Field6Label"]);
                    Ext6FieldQuery = Ext6FieldQuery + " ,  b.Field6Value  AS [" + Field6Label + "]  ";
                    fieldLbl = fieldLbl + ",b.Field6Value ";
                }
            }
        }

        /// <summary>
        /// Steps: empty the current rows, check date order, take the base select, append the WHERE
        /// clause for the chosen criterion, run it and bind a non-empty result to the grid.
        /// </summary>
        private void btnGenerateReport_Click(object sender, EventArgs e)
        {
            try
            {
                // Emptying the current table clears the grid if it is bound to it; when the new
                // search finds nothing, the grid stays on this emptied table, because DataSource
                // is only reassigned on a non-empty result.
                this.dt.Rows.Clear();
                dataGridViewReport.Refresh();


                // The pickers show dd/MM/yyyy; that text is parsed here by Convert.ToDateTime for
                // the order check and later sent to SQL Server with style 103, which reads
                // day/month/year. The check runs for every criterion, including ones that hide the
                // pickers.
                string Ffromdate = dateTimePickerFromDate.Text;
                string Ftodate = dateTimePickerToDate.Text;
                if (Convert.ToDateTime(Ffromdate) > Convert.ToDateTime(Ftodate))
                {
                    MessageBox.Show("Please enter valid dates !");
                    return;
                }

                // Column aliases become the grid headers; Ext6FieldQuery adds the configured extra
                // columns, and when it is still null the concatenation adds nothing.
                query = " select BillNo as [BILL NO],VehicleName AS [VEHICLE NAME],cm.Custname as [CUSTOMER NAME],Finalbillamt AS [FINAL BILL AMOUNT],Billdate AS [BILL DATE] " + Ext6FieldQuery + " from bill  b  inner join CustomerMaster cm on cm.Custid=b.Custid ";
                if (cbSearchCriteria.Text == "DATE AND CUSTOMER NAME")
                {

                    // An empty combo or "--Select--" means no name was chosen, so the else branch
                    // drops the name condition and returns every name in the range.
                    if (txtCustomerName.Text != string.Empty && txtCustomerName.Text != "--Select--")
                    {
                        // Style 103 reads the picker text as day/month/year and style 121 turns it
                        // into yyyy-mm-dd hh:mi:ss.mmm; comparing that with CAST(billdate as date)
                        // includes both end days in full. flag='A' keeps only bills with that
                        // flag, quotes in the name are doubled so the literal stays closed, and N
                        // makes it a Unicode literal.
                        conditionentry = query + "  where CAST(b.billdate as date) between CONVERT(CHAR(23),CONVERT(DATETIME,'" + Ffromdate + "',103),121) and CONVERT(CHAR(23),CONVERT(DATETIME,'" + Ftodate + "',103),121) AND flag='A' and cm.Custname=N'" + txtCustomerName.Text.Trim().Replace("'", "''") + "' " + ActiveYear;
                    }
                    else
                    {
                        conditionentry = query + "  where CAST(b.billdate as date) between CONVERT(CHAR(23),CONVERT(DATETIME,'" + Ffromdate + "',103),121) and CONVERT(CHAR(23),CONVERT(DATETIME,'" + Ftodate + "',103),121) AND flag='A' " + ActiveYear;
                    }
                }
                else if (cbSearchCriteria.Text == "DATE")
                {


                    conditionentry = query + "  where CAST(b.billdate as date) between CONVERT(CHAR(23),CONVERT(DATETIME,'" + Ffromdate + "',103),121) and CONVERT(CHAR(23),CONVERT(DATETIME,'" + Ftodate + "',103),121) AND flag='A' " + ActiveYear;
                }
                else if (cbSearchCriteria.Text == "CUSTOMER")
                {
                    if (txtCustomerName.Text != string.Empty && txtCustomerName.Text != "--Select--")
                    {
                        conditionentry = query + "  where flag='A' and cm.Custname=N'" + txtCustomerName.Text.Trim().Replace("'", "''") + "' " + ActiveYear;
                    }
                    else
                    {
                        conditionentry = query + "  where flag='A'  " + ActiveYear;
                    }
                }
                else if (cbSearchCriteria.Text == "CONTACT NO")
                {

                    if (txtCustomerName.Text != string.Empty && txtCustomerName.Text != "--Select--")
                    {

                        // Contact numbers are compared with cm.Contno as a plain, non-Unicode
                        // literal.
                        conditionentry = query + "  where flag='A' and cm.Contno='" + txtCustomerName.Text.Trim().Replace("'", "''") + "' " + ActiveYear;

                    }
                    else
                    {
                        conditionentry = query + "  where flag='A' " + ActiveYear;

                    }
                }

                else if (cbSearchCriteria.Text == "DATE AND USER NAME")
                {

                    if (txtCustomerName.Text != string.Empty && txtCustomerName.Text != "--Select--")
                    {
                        // User criteria add a join to UserMaster after the base join, so only
                        // bills whose UserId matches a user appear; the user name is not trimmed,
                        // unlike customer and vehicle names.
                        conditionentry = query + " inner join UserMaster um on b.UserId=um.Userid  where CAST(b.Billdate as date) between CONVERT(char(23),CONVERT(DATETIME,'" + Ffromdate + "',103),121) and CONVERT(CHAR(23),CONVERT(DATETIME,'" + Ftodate + "',103),121) AND flag='A' and um.Username =N'" + txtCustomerName.Text.Replace("'", "''") + "' " + ActiveYear;
                    }
                    else
                    {
                        conditionentry = query + " inner join UserMaster um on b.UserId=um.Userid  where CAST(b.Billdate as date) between CONVERT(char(23),CONVERT(DATETIME,'" + Ffromdate + "',103),121) and CONVERT(CHAR(23),CONVERT(DATETIME,'" + Ftodate + "',103),121) AND flag='A' " + ActiveYear;
                    }
                }
                else if (cbSearchCriteria.Text == "USER")
                {
                    if (txtCustomerName.Text != string.Empty && txtCustomerName.Text != "--Select--")
                    {
                        conditionentry = query + "  inner join UserMaster um on b.UserId=um.Userid where flag='A' and  um.Username =N'" + txtCustomerName.Text.Replace("'", "''") + "' " + ActiveYear;
                    }
                    else
                    {
                        conditionentry = query + "  inner join UserMaster um on b.UserId=um.Userid where flag='A' " + ActiveYear;
                    }
                }
                else if (cbSearchCriteria.Text == "VEHICLE NAME")
                {
                    if (txtCustomerName.Text != string.Empty && txtCustomerName.Text != "--Select--")
                    {
                        conditionentry = query + "  where flag='A' and b.VehicleName=N'" + txtCustomerName.Text.Trim().Replace("'", "''") + "' " + ActiveYear;
                    }
                    else
                    {
                        conditionentry = query + "  where flag='A'  " + ActiveYear;

                    }

                }
                else if (cbSearchCriteria.Text == "VEHICLE NO")
                {
                    if (txtCustomerName.Text != string.Empty && txtCustomerName.Text != "--Select--")
                    {
                        // VEHICLE NO matches Field1Value, the first configurable extra field and
                        // the same column bindCustomerAndUserName loads for this criterion.
                        conditionentry = query + "  where flag='A' and b.Field1Value=N'" + txtCustomerName.Text.Trim().Replace("'", "''") + "' " + ActiveYear;
                    }
                    else
                    {
                        conditionentry = query + "  where flag='A'  " + ActiveYear;

                    }

                }


                // The result replaces dt; with rows it becomes the grid's source, otherwise only a
                // message is shown.
                dt = objdal.GetDataTable(conditionentry);
                if (dt.Rows.Count > 0)
                {
                    dataGridViewReport.DataSource = dt;

                }
                else
                {
                    MessageBox.Show("Record Not found");
                }



            }
            catch (Exception ec)
            {
                // Errors here are only shown, not passed to SendExcepToDB as Load and visibility
                // do.
                MessageBox.Show(ec.Message);
            }
        }

        /// <summary>
        /// Builds the same criterion filter as btnGenerateReport_Click, but over a fixed column
        /// list that includes the extra field values and labels, and prints the result instead of
        /// filling the grid.
        /// </summary>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            try
            {
                this.dt.Rows.Clear();
                dataGridViewReport.Refresh();
                string Ffromdate = dateTimePickerFromDate.Text;

                string Ftodate = dateTimePickerToDate.Text;

                if (Convert.ToDateTime(Ffromdate) > Convert.ToDateTime(Ftodate))
                {
                    MessageBox.Show("Please enter valid dates !");
                    return;
                }

                // The transaction table is cleared so rows queued by an earlier print are not run
                // again; rows are then added in order, company details first and the filtered
                // bills second.
                objdal.dtTransactionForDataSet.Clear();
                String TableName = "";
                TableName = "CompanyDtls";
                query = "SELECT * FROM CompanyDtls ";
                objdal.dtTransactionForDataSet.Rows.Add(TableName, query);
                // Fixed columns are used here instead of Ext6FieldQuery, so the report file
                // receives the same column names whatever captions BillConfig holds.
                query = " select BillNo ,VehicleName ,cm.Custname ,Finalbillamt ,Billdate,  b.Field2Value ,  b.Field3Value  ,  b.Field4Value ,  b.Field5Value , b.Field1Value ,  b.Field6Value ,   b.Field6Value  ,b.Field1Label,b.Field2Label,b.Field3Label,b.Field4Label,b.Field5Label,b.Field6Label  from bill  b  inner join CustomerMaster cm on cm.Custid=b.Custid ";

                // These branches mirror the grid search; a change to one criterion's filter has to
                // be made in both handlers to keep the printed report and the grid in step.
                if (cbSearchCriteria.Text == "DATE AND CUSTOMER NAME")
                {

                    if (txtCustomerName.Text != string.Empty && txtCustomerName.Text != "--Select--")
                    {
                        conditionentry = query + "  where CAST(b.billdate as date) between CONVERT(CHAR(23),CONVERT(DATETIME,'" + Ffromdate + "',103),121) and CONVERT(CHAR(23),CONVERT(DATETIME,'" + Ftodate + "',103),121) AND flag='A' and cm.Custname=N'" + txtCustomerName.Text.Trim().Replace("'", "''") + "' " + ActiveYear;
                    }
                    else
                    {
                        conditionentry = query + "  where CAST(b.billdate as date) between CONVERT(CHAR(23),CONVERT(DATETIME,'" + Ffromdate + "',103),121) and CONVERT(CHAR(23),CONVERT(DATETIME,'" + Ftodate + "',103),121) AND flag='A' " + ActiveYear;
                    }
                }
                else if (cbSearchCriteria.Text == "DATE")
                {


                    conditionentry = query + "  where CAST(b.billdate as date) between CONVERT(CHAR(23),CONVERT(DATETIME,'" + Ffromdate + "',103),121) and CONVERT(CHAR(23),CONVERT(DATETIME,'" + Ftodate + "',103),121) AND flag='A' " + ActiveYear;
                }
                else if (cbSearchCriteria.Text == "CUSTOMER")
                {
                    if (txtCustomerName.Text != string.Empty && txtCustomerName.Text != "--Select--")
                    {
                        conditionentry = query + "  where flag='A' and cm.Custname=N'" + txtCustomerName.Text.Trim().Replace("'", "''") + "' " + ActiveYear;
                    }
                    else
                    {
                        conditionentry = query + "  where flag='A'  " + ActiveYear;
                    }
                }
                else if (cbSearchCriteria.Text == "CONTACT NO")
                {


                    if (txtCustomerName.Text != string.Empty && txtCustomerName.Text != "--Select--")
                    {

                        conditionentry = query + "  where flag='A' and cm.Contno='" + txtCustomerName.Text.Trim().Replace("'", "''") + "' " + ActiveYear;

                    }
                    else
                    {
                        conditionentry = query + "  where flag='A' " + ActiveYear;

                    }
                }

                else if (cbSearchCriteria.Text == "DATE AND USER NAME")
                {

                    if (txtCustomerName.Text != string.Empty && txtCustomerName.Text != "--Select--")
                    {
                        conditionentry = query + " inner join UserMaster um on b.UserId=um.Userid  where CAST(b.Billdate as date) between CONVERT(char(23),CONVERT(DATETIME,'" + Ffromdate + "',103),121) and CONVERT(CHAR(23),CONVERT(DATETIME,'" + Ftodate + "',103),121) AND flag='A' and um.Username =N'" + txtCustomerName.Text.Replace("'", "''") + "' " + ActiveYear;
                    }
                    else
                    {
                        conditionentry = query + " inner join UserMaster um on b.UserId=um.Userid  where CAST(b.Billdate as date) between CONVERT(char(23),CONVERT(DATETIME,'" + Ffromdate + "',103),121) and CONVERT(CHAR(23),CONVERT(DATETIME,'" + Ftodate + "',103),121) AND flag='A' " + ActiveYear;
                    }
                }
                else if (cbSearchCriteria.Text == "USER")
                {
                    if (txtCustomerName.Text != string.Empty && txtCustomerName.Text != "--Select--")
                    {
                        conditionentry = query + "  inner join UserMaster um on b.UserId=um.Userid where flag='A' and  um.Username =N'" + txtCustomerName.Text.Replace("'", "''") + "' " + ActiveYear;
                    }
                    else
                    {
                        conditionentry = query + "  inner join UserMaster um on b.UserId=um.Userid where flag='A' " + ActiveYear;
                    }
                }

                else if (cbSearchCriteria.Text == "VEHICLE NAME")
                {
                    if (txtCustomerName.Text != string.Empty && txtCustomerName.Text != "--Select--")
                    {
                        conditionentry = query + "  where flag='A' and b.VehicleName=N'" + txtCustomerName.Text.Trim().Replace("'", "''") + "' " + ActiveYear;
                    }
                    else
                    {
                        conditionentry = query + "  where flag='A'  " + ActiveYear;

                    }

                }

                else if (cbSearchCriteria.Text == "VEHICLE NO")
                {
                    if (txtCustomerName.Text != string.Empty && txtCustomerName.Text != "--Select--")
                    {
                        conditionentry = query + "  where flag='A' and b.Field1Value=N'" + txtCustomerName.Text.Trim().Replace("'", "''") + "' " + ActiveYear;
                    }
                    else
                    {
                        conditionentry = query + "  where flag='A'  " + ActiveYear;

                    }

                }


                // The filtered query is queued under "Bill"; GetDataSet runs the queued rows, and
                // the DataSet goes with the report file name to objdal.Print.
                TableName = "Bill";
                objdal.dtTransactionForDataSet.Rows.Add(TableName, conditionentry);

                DataSet dset = objdal.GetDataSet(objdal.dtTransactionForDataSet);
                objdal.Print(dset, "BillReportVehicle.rpt");

            }
            catch (Exception ec)
            {
                MessageBox.Show(ec.Message);
            }

        }

        private void btndetails_Click(object sender, EventArgs e)
        {

        }
    }
}
