/*
 * Lists bills filtered by a search criterion, a financial year and a date range, lets the user
 * tick bills, and prints a load sheet that sums the item lines of the ticked bills. On load the
 * form copies session values from the data layer and fills the criterion and financial-year
 * combos. Changing the criterion shows or hides the filter controls through visibility and refills
 * the name combo through bindCustomerAndUserName. btnGenerateReport_Click builds SQL from the
 * criterion and the ActiveYear fragment set by cbFinancialYear_SelectedIndexChanged, then fills
 * the grid plus a trailing check box column. btnPrint_Click turns the ticked bill numbers into an
 * IN list and passes a CompanyDtls query and a LoadSheet query to the data layer's data set and
 * print routines.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data;
using MelraRia;
using System.Drawing;

namespace MelraRia
{
    public partial class BillWiseLoadSheet : Form
    {
        #region Initialization
        /// <summary>
        /// Holds the rows from the last bill query. btnGenerateReport_Click clears it and then
        /// replaces it with a fresh table from GetDataTable.
        /// </summary>
        private DataTable dt = new DataTable();
        /// <summary>
        /// Shared data-layer object. It carries the session values (UserId, FYearId) and the
        /// dtTransactionForDataSet queue of table-name/SQL pairs that the print handlers fill. It
        /// also provides the grid, combo, paging, export and print helpers used throughout the
        /// form.
        /// </summary>
        DataAccessLayer.DataAccessClass objdal = new DataAccessLayer.DataAccessClass();
        CrystalDecisions.CrystalReports.Engine.ReportDocument rd = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
        CommonUtility objCu = new CommonUtility();
        string sGetString = CommonUtility.sDecrpt;
        public string BillEditFlag = "False";
        /// <summary>
        /// Rate of the active REGULAR customer type, read in BillWiseLoadSheet_Load. A null or
        /// empty result is stored as "0".
        /// </summary>
        string CustTypeRateAmt;
        string UserId = "";
        string FYearId = "";
        string reportType = "SIMPLE FORMAT";
        string browserName = "";
        string CpName = "";
        /// <summary>
        /// Check box drawn over the grid's header row by addDataGridHeaders. HeaderCheckBox_Clicked
        /// copies its Checked state into every row's chk_column cell.
        /// </summary>
        System.Windows.Forms.CheckBox headerCheckBox = new System.Windows.Forms.CheckBox();
        string conditionentry = "";
        string query = "";
        string OrderBy = "";
        string StrQuery = "";
        /// <summary>
        /// Index of chk_column. addDataGridHeaders creates ten text columns (0 to 9) and then
        /// appends the check box column, so it lands at 10. btnPrint_Click reads the tick by this
        /// index, so changing the column count means changing this value too.
        /// </summary>
        int checkBoxColIndex = 10;
        int idColIndex;
        /// <summary>
        /// BillNo, CustName, Cust and contno are filled by dataGridViewReport_CellClick from the
        /// row the user clicked.
        /// </summary>
        string BillNo = "";
        string CustName = "";
        string Cust = "";
        string Fyearid = "";
        string contno = "";
        string TableName = "";
        /// <summary>
        /// SQL fragments that the data layer builds when the financial year changes. ActiveYear
        /// uses only the 'b.' prefix and is appended to the bill-list queries. ActiveYearForDtls
        /// uses 'b.' and 'bd.' and is appended to the load-sheet queries that join BillDtls. While
        /// they are empty, no year filter is added.
        /// </summary>
        string ActiveYear = "";
        string ActiveYearForDtls = "";
        #endregion

        #region KeyDown Function
        /// <summary>
        /// Sees keys before the focused control does, so Escape closes the form from any control.
        /// The key is still handed to the base handler afterwards.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == (Keys.Escape))
            {
                this.Close();
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }
        #endregion

        #region Reports
        /// <summary>
        /// The grid must exist before SetGridViewFontSize can style it, so InitializeComponent runs
        /// first.
        /// </summary>
        public BillWiseLoadSheet()
        {
            InitializeComponent();
            objdal.SetGridViewFontSize(dataGridViewReport);
        }

        /// <summary>
        /// Shows or hides the date pickers and the name combo (txtCustomerName) to match
        /// cbSearchCriteria.Text. It relabels lblName to say what the combo holds and, in most
        /// branches, moves focus to the first input the user needs. A text that matches no branch,
        /// including an empty one, leaves every control as it was.
        /// </summary>
        private void visibility()
        {
            try
            {
                if (cbSearchCriteria.Text == "DATE AND CUSTOMER NAME")
                {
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
                    lblFromDate.Visible = false;
                    lblToDate.Visible = false;
                    dateTimePickerFromDate.Visible = false;
                    dateTimePickerToDate.Visible = false;
                    lblName.Visible = true;
                    txtCustomerName.Visible = true;
                    // Unlike the CUSTOMER branch, this branch does not move focus.
                    lblName.Text = "CONTACT NO";
                }
                else if (cbSearchCriteria.Text == "DATE AND USER NAME")
                {
                    lblFromDate.Visible = true;
                    lblToDate.Visible = true;
                    dateTimePickerFromDate.Visible = true;
                    dateTimePickerToDate.Visible = true;
                    lblName.Visible = false;
                    txtCustomerName.Visible = false;
                    // The label and combo are hidden and then shown again, so the net result is
                    // that both are visible and lblName reads USER NAME.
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
            }
            catch (Exception ex)
            {
                // Each handler in this form logs its error through SendExcepToDB and then shows
                // the message. Nothing is rethrown, so the form stays open after a failure.
                DataAccessLayer.DataAccessClass.SendExcepToDB(ex);
                MessageBox.Show(ex.Message);
            }

        }
        #endregion

        #region BillWiseLoadSheet_Load
        /// <summary>
        /// Runs once when the form opens, and the order of steps matters. Session values are copied
        /// first. CreateDtTransationForDataSet then prepares the queue that btnPrint_Click fills.
        /// visibility and bindCustomerAndUserName run here while cbSearchCriteria.Text is still
        /// empty, so neither matches a branch; their real first run comes from the index change
        /// below.
        /// </summary>
        private void BillWiseLoadSheet_Load(object sender, EventArgs e)
        {
            try
            {
                // The header label takes the form's title, so it shows BILL REPORT rather than the
                // LOAD SHEET text set in InitializeComponent.
                label1.Text = this.Text;

                CpName = DataAccessLayer.DataAccessClass._CName;
                UserId = objdal.UserId;
                FYearId = objdal.FYearId;
                objdal.CreateDtTransationForDataSet();
                visibility();
                bindCustomerAndUserName();

                // With the new-row placeholder off, Rows.Count equals the number of bills shown.
                // lblTotalRecords reports this count, and the print loops walk only real rows.
                objdal.GridViewAllowUserToAddRows(dataGridViewReport, false);

                // Setting index 0 (DATE) raises cbSearchCriteria_SelectedIndexChanged. That
                // handler runs visibility and bindCustomerAndUserName for DATE, which show the
                // date pickers and hide the name combo.
                cbSearchCriteria.SelectedIndex = 0;

                objdal.bindFinancialYear(cbFinancialYear);

                browserName = objdal.getBrowserName();

                // Reads the rate configured for the active REGULAR customer type.
                string StrQeury = "SELECT rate from CustomerTypeRate where CustType='REGULAR' and Flag='A'";
                CustTypeRateAmt = objCu.getvalue(StrQeury);
                if (string.IsNullOrEmpty(CustTypeRateAmt))
                {
                    CustTypeRateAmt = "0";
                }

                // Setting index 1 raises cbFinancialYear_SelectedIndexChanged, which fills
                // ActiveYear and ActiveYearForDtls. bindFinancialYear must have added at least two
                // entries; if it added fewer, this assignment throws and the catch below shows the
                // error.
                cbFinancialYear.SelectedIndex = 1;
            }

            catch (Exception ex)
            {
                DataAccessLayer.DataAccessClass.SendExcepToDB(ex);
                MessageBox.Show(ex.Message);
            }

        }
        #endregion

        #region GridHeaderNames
        /// <summary>
        /// Prepares the grid for a fresh result. Setting ColumnCount to 10 keeps or creates ten
        /// text columns whose names the print and click handlers look up. On a repeat run the grid
        /// has 11 columns, so lowering the count to 10 removes the trailing check box column. The
        /// Contains test is then false, and a new chk_column is appended at index 10 with no ticks.
        /// </summary>
        private void addDataGridHeaders()
        {
                dataGridViewReport.ColumnCount = 10;
                dataGridViewReport.Columns[0].Name = "SR.NO";
                dataGridViewReport.Columns[1].Name = "BILL NO";
                dataGridViewReport.Columns[2].Name = "CLIENT NAME";
                dataGridViewReport.Columns[3].Name = "CLIENT CONTACT";
                dataGridViewReport.Columns[4].Name = "TOTAL PRICE";
                dataGridViewReport.Columns[5].Name = "PAID AMOUNT";
                dataGridViewReport.Columns[6].Name = "PENDING AMOUNT";
                dataGridViewReport.Columns[7].Name = "BILL DATE";
                dataGridViewReport.Columns[8].Name = "PAY MODE";
                dataGridViewReport.Columns[9].Name = "BILLTYPE";

                // Row index -1 addresses the header row, so p is the top-left corner of column 9's
                // header cell in grid coordinates. The check box is then added to the grid's own
                // Controls, so this position is measured within the grid.
                Point p = this.dataGridViewReport.GetCellDisplayRectangle(9, -1, true).Location;
                // Locating the CheckBox approximately in the center of the Header cell.
                headerCheckBox.Location = new Point(p.X + 60, p.Y + 2);
                headerCheckBox.BackColor = Color.White;
                headerCheckBox.Size = new Size(18, 18);// Assigning Click event for the CheckBox.
                headerCheckBox.Click += new EventHandler(HeaderCheckBox_Clicked);
                dataGridViewReport.Controls.Add(headerCheckBox);
                DataGridViewCheckBoxColumn checkBoxColumn = new DataGridViewCheckBoxColumn();
                checkBoxColumn.Name = "chk_column";
                checkBoxColumn.HeaderText = "";
                checkBoxColumn.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                if (!dataGridViewReport.Columns.Contains("chk_column"))
                {
                    this.dataGridViewReport.Columns.Add(checkBoxColumn);
                }

        }
        #endregion

        #region CheckBox HeaderClick
        /// <summary>
        /// Runs after the header box has changed state, so one click ticks every row and the next
        /// click clears them all.
        /// </summary>
        private void HeaderCheckBox_Clicked(object sender, EventArgs e)
        {
            // Necessary to end the edit mode of the Cell.
            dataGridViewReport.EndEdit();

            // Loop and check and uncheck all row CheckBoxes based on Header Cell CheckBox.               
            foreach (DataGridViewRow row in dataGridViewReport.Rows)
            {
                // No placeholder new row is visited here, since BillWiseLoadSheet_Load turns
                // AllowUserToAddRows off. The as-cast yields null if the cell is not a check box
                // cell.
                DataGridViewCheckBoxCell checkBox = (row.Cells["chk_column"] as DataGridViewCheckBoxCell);
                // btnPrint_Click later casts this value to bool to find the ticked rows.
                checkBox.Value = headerCheckBox.Checked;
            }
        }
        #endregion

        /// <summary>
        /// Doubles each single quote so the value can sit inside a quoted SQL literal; for example
        /// it's becomes it''s. A null value becomes an empty string.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? string.Empty : value.Replace("'", "''");
        }

        #region generatereport_checkedchanged
        /// <summary>
        /// Builds one SELECT over Bill joined to CustomerMaster for the chosen criterion, runs it,
        /// and writes each row into the grid with a running serial number. The from and to texts
        /// are parsed only to check their order; a from date later than the to date stops with a
        /// message. The raw picker texts, in dd/MM/yyyy format, are what go into the SQL, where
        /// CONVERT style 103 reads them as day/month/year. The finished SQL stays in the
        /// conditionentry field.
        /// </summary>
        private void btnGenerateReport_Click(object sender, EventArgs e)
            {
                try
                {
                    dt.Rows.Clear();
                    dataGridViewReport.Refresh();
                    string TempFromDate = dateTimePickerFromDate.Text;
                    string TempToDate = dateTimePickerToDate.Text;
                    DateTime Temp_FromDate = Convert.ToDateTime(TempFromDate);
                    DateTime Temp_Todate = Convert.ToDateTime(TempToDate);
                    if (Convert.ToDateTime(Temp_FromDate) > Convert.ToDateTime(Temp_Todate))
                    {
                        MessageBox.Show("Please enter valid dates !");
                        return;
                    }
                    // The dr[...] lookups in the fill loop below read exactly these column names,
                    // so renaming or dropping a column here means changing that loop as well.
                    query = "select b.Billno ,ci.Custname ,ci.Contno ,b.Finalbillamt ,b.Billpaid ,b.Billdue ,b.Billdate ,b.PaymentMode ,b.BillType  from bill b inner join CustomerMaster ci on b.Custid=ci.Custid";
                   
                    if (cbSearchCriteria.Text == "DATE AND CUSTOMER NAME")
                    {
                        // An empty combo or its --Select-- entry means no name filter, and the
                        // query then uses the date range alone.
                        if (txtCustomerName.Text != string.Empty && txtCustomerName.Text != "--Select--")
                        {
                            // Custname is compared as an N'' Unicode literal. The text is trimmed
                            // and its quotes doubled by EscapeSql before it goes in.
                            conditionentry = query + "  where CAST(b.billdate as date) between CONVERT(CHAR(23),CONVERT(DATETIME,'" + TempFromDate + "',103),121) and CONVERT(CHAR(23),CONVERT(DATETIME,'" + TempToDate + "',103),121) AND flag='A' and ci.Custname=N'" + EscapeSql(txtCustomerName.Text.Trim()) + "' " + ActiveYear + " " + OrderBy + " ";
                        }
                        else
                        {
                            conditionentry = query + "  where CAST(b.billdate as date) between CONVERT(CHAR(23),CONVERT(DATETIME,'" + TempFromDate + "',103),121) and CONVERT(CHAR(23),CONVERT(DATETIME,'" + TempToDate + "',103),121) AND flag='A' " + ActiveYear + " " + OrderBy;
                        }
                    }
                    else if (cbSearchCriteria.Text == "DATE")
                    {
                        conditionentry = query + "  where CAST(b.billdate as date) between CONVERT(CHAR(23),CONVERT(DATETIME,'" + TempFromDate + "',103),121) and CONVERT(CHAR(23),CONVERT(DATETIME,'" + TempToDate + "',103),121) AND flag='A' " + ActiveYear + " " + OrderBy;
                    }
                    else if (cbSearchCriteria.Text == "CUSTOMER")
                    {
                        if (txtCustomerName.Text != string.Empty && txtCustomerName.Text != "--Select--")
                        {
                            conditionentry = query + "  where flag='A' and ci.Custname=N'" + EscapeSql(txtCustomerName.Text.Trim()) + "' " + ActiveYear + " " + OrderBy;
                        }
                        else
                        {
                            conditionentry = query + "  where flag='A'  " + ActiveYear + " " + OrderBy;
                        }
                    }
                    else if (cbSearchCriteria.Text == "CONTACT NO")
                    {
                        if (txtCustomerName.Text != string.Empty && txtCustomerName.Text != "--Select--")
                        {
                            // The contact number is trimmed and escaped, then compared as a plain,
                            // non-Unicode string literal.
                            conditionentry = query + "  where flag='A' and ci.Contno='" + EscapeSql(txtCustomerName.Text.Trim()) + "' " + ActiveYear + " " + OrderBy;
                        }
                        else
                        {
                            conditionentry = query + "  where flag='A' " + ActiveYear + " " + OrderBy;
                        }
                    }
                    else if (cbSearchCriteria.Text == "DATE AND USER NAME")
                    {
                        if (txtCustomerName.Text != string.Empty && txtCustomerName.Text != "--Select--")
                        {
                            // User criteria add a join to UserMaster on UserId and filter on
                            // um.Username instead of the customer name.
                            conditionentry = query + " inner join UserMaster um on b.UserId=um.Userid  where CAST(b.Billdate as date) between CONVERT(char(23),CONVERT(DATETIME,'" + TempFromDate + "',103),121) and CONVERT(CHAR(23),CONVERT(DATETIME,'" + TempToDate + "',103),121) AND flag='A' and um.Username =N'" + EscapeSql(txtCustomerName.Text) + "' " + ActiveYear + " " + OrderBy;
                        }
                        else
                        {
                            conditionentry = query + " inner join UserMaster um on b.UserId=um.Userid  where CAST(b.Billdate as date) between CONVERT(char(23),CONVERT(DATETIME,'" + TempFromDate + "',103),121) and CONVERT(CHAR(23),CONVERT(DATETIME,'" + TempToDate + "',103),121) AND flag='A' " + ActiveYear + " " + OrderBy;
                        }
                    }
                    else if (cbSearchCriteria.Text == "USER")
                    {
                        if (txtCustomerName.Text != string.Empty && txtCustomerName.Text != "--Select--")
                        {
                            conditionentry = query + "  inner join UserMaster um on b.UserId=um.Userid where flag='A' and  um.Username =N'" + EscapeSql(txtCustomerName.Text) + "' " + ActiveYear + " " + OrderBy;
                        }
                        else
                        {
                            conditionentry = query + "  inner join UserMaster um on b.UserId=um.Userid where flag='A' " + ActiveYear + " " + OrderBy;
                        }
                    }
                    else
                    {
                        // Any other criterion text stops here with a message, before the grid is
                        // touched.
                        MessageBox.Show("Please select a valid search criteria.");
                        return;
                    }

                    // Headers are rebuilt before the rows arrive, so the ten text columns exist
                    // when Rows.Add fills them by position.
                    addDataGridHeaders();
                    dt = objdal.GetDataTable(conditionentry);
                    // Clearing before the count test empties the grid even when nothing is found,
                    // so an older result never stays on screen.
                    dataGridViewReport.Rows.Clear();
                    if (dt.Rows.Count > 0)
                    {
                        dataGridViewReport.Rows.Clear();
                        dataGridViewReport.Refresh();
                        int SRNO = 1;
                        foreach (DataRow dr in dt.Rows)
                        {
                        // Each Add fills the ten text columns in order, starting at SRNO 1, then
                        // 2, 3 and so on. The trailing check box cell stays null until the user
                        // ticks it, and btnPrint_Click tests for that null.
                        dataGridViewReport.Rows.Add(SRNO, dr["Billno"].ToString(), dr["Custname"].ToString(), dr["Contno"].ToString(), dr["Finalbillamt"].ToString(), dr["Billpaid"].ToString(), dr["Billdue"].ToString(), dr["Billdate"].ToString(), dr["PaymentMode"].ToString(), dr["BillType"].ToString());

                        SRNO++;
                        }
                    }
                    else
                    {
                        MessageBox.Show("Record Not Found");
                    }
                    // Because the placeholder row is off, this equals dt.Rows.Count; it is zero
                    // when no record was found.
                    lblTotalRecords.Text = dataGridViewReport.Rows.Count.ToString();

                }
                catch (Exception ex)
                {
                    DataAccessLayer.DataAccessClass.SendExcepToDB(ex);
                    MessageBox.Show(ex.Message);
                }
            }
        #endregion

        #region PrintClick
        /// <summary>
        /// Prints the load sheet for the ticked bills. Two queries are queued in
        /// dtTransactionForDataSet: CompanyDtls, then LoadSheet. LoadSheet sums Qty per item, unit
        /// and price across the ticked bills' lines and returns the sum times the price as FreeQty.
        /// GetDataSet runs the queue and Print sends the data set to LoadSheetReport.rpt. The date
        /// check and the criterion filters repeat those in btnGenerateReport_Click, so the pickers
        /// and combos should still match the grid on screen.
        /// </summary>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            try
            {

                if (dataGridViewReport.Rows.Count != 0)
                {
                    string tableName;
                    string tableSql;
                    string TempFromDate = dateTimePickerFromDate.Text;
                    string TempToDate = dateTimePickerToDate.Text;
                    DateTime Temp_FromDate = Convert.ToDateTime(TempFromDate);
                    DateTime Temp_Todate = Convert.ToDateTime(TempToDate);
                    if (Convert.ToDateTime(Temp_FromDate) > Convert.ToDateTime(Temp_Todate))
                    {
                        MessageBox.Show("Please enter valid dates !");
                        return;
                    }
                    // Clearing the queue stops tables from an earlier print being run again. The
                    // queue table itself was created by CreateDtTransationForDataSet in
                    // BillWiseLoadSheet_Load.
                    objdal.dtTransactionForDataSet.Clear();
                    tableName = "CompanyDtls";
                    tableSql = "SELECT * FROM CompanyDtls ";
                    objdal.dtTransactionForDataSet.Rows.Add(tableName, tableSql);
                    // fetch billnumbers based on selected check boxes & append it
                    string BillNumbers = "";
                    // Builds a comma list of ticked bill numbers. For example, ticks on bills 12
                    // and 15 give ",12,15", which is trimmed below to "12,15" for the IN clause.
                    // The null test comes first, so the bool cast only runs on cells the user has
                    // set.
                    for (int J = 0; J < dataGridViewReport.Rows.Count; J++)
                    {
                        if ((dataGridViewReport.Rows[J].Cells[checkBoxColIndex].Value != null) && (bool)dataGridViewReport.Rows[J].Cells["chk_column"].Value)
                        {
                            string BNo = dataGridViewReport.Rows[J].Cells["BILL NO"].Value.ToString();
                            BillNumbers = BillNumbers + "," + BNo;
                        }
                    }
                    // When no row is ticked, the print ends with a message before any data set is
                    // fetched.
                    if (BillNumbers != string.Empty)
                    {
                        BillNumbers = BillNumbers.Substring(1);
                    }
                    else
                    {
                        MessageBox.Show("Please select record.");
                        return;
                    }

                // Every branch limits the LoadSheet query to b.flag='A', the ActiveYearForDtls
                // fragment and the ticked bill numbers. The date criteria also apply the picker
                // range, and a chosen customer or contact number adds its own filter.
                if (cbSearchCriteria.Text == "DATE AND CUSTOMER NAME")
                {
                    tableSql = "select   bd.Itemname, Sum(Qty) as [Billed_Qty],bd.UOM,bd.PricePerUnit as SalePrice,(Sum(bd.Qty)* bd.PricePerUnit) as FreeQty  from BillDtls bd  inner join Bill b on b.BillNo=bd.BillNo inner join CustomerMaster cm on cm.CustId=b.Custid   where CAST(b.billdate as date) between CONVERT(CHAR(23),CONVERT(DATETIME,'" + TempFromDate + "',103),121) and CONVERT(CHAR(23),CONVERT(DATETIME,'" + TempToDate + "',103),121) AND b.flag='A'  " + ActiveYearForDtls + "  and b.Billno in (" + BillNumbers + ") " + (txtCustomerName.Text != string.Empty && txtCustomerName.Text != "--Select--" ? "and cm.Custname=N'" + EscapeSql(txtCustomerName.Text.Trim()) + "' " : "") + OrderBy + " group by bd.UOM,bd.Itemname,PricePerUnit";
                }
                else if (cbSearchCriteria.Text == "DATE")
                {
                    tableSql = "select   bd.Itemname, Sum(Qty) as [Billed_Qty],bd.UOM,bd.PricePerUnit as SalePrice,(Sum(bd.Qty)* bd.PricePerUnit) as FreeQty  from BillDtls bd  inner join Bill b on b.BillNo=bd.BillNo inner join CustomerMaster cm on cm.CustId=b.Custid  where CAST(b.billdate as date) between CONVERT(CHAR(23),CONVERT(DATETIME,'" + TempFromDate + "',103),121) and CONVERT(CHAR(23),CONVERT(DATETIME,'" + TempToDate + "',103),121) AND b.flag='A'  " + ActiveYearForDtls + "  and b.Billno in (" + BillNumbers + ")  " + OrderBy + " group by bd.UOM,bd.Itemname,PricePerUnit";
                }
                else if (cbSearchCriteria.Text == "CUSTOMER")
                {
                    if (txtCustomerName.Text.Trim() == "--Select--" || txtCustomerName.Text == string.Empty)
                    {
                        tableSql = "select   bd.Itemname, Sum(Qty) as [Billed_Qty],bd.UOM,bd.PricePerUnit as SalePrice,(Sum(bd.Qty)* bd.PricePerUnit) as FreeQty  from BillDtls bd  inner join Bill b on b.BillNo=bd.BillNo inner join CustomerMaster cm on cm.CustId=b.Custid   where  b.flag='A'  " + ActiveYearForDtls + "  and b.Billno in (" + BillNumbers + ") " + OrderBy + " group by bd.UOM,bd.Itemname,PricePerUnit";
                    }
                    else
                    {
                        tableSql = "select   bd.Itemname, Sum(Qty) as [Billed_Qty],bd.UOM,bd.PricePerUnit as SalePrice,(Sum(bd.Qty)* bd.PricePerUnit) as FreeQty  from BillDtls bd  inner join Bill b on b.BillNo=bd.BillNo inner join CustomerMaster cm on cm.CustId=b.Custid   where  b.flag='A'  " + ActiveYearForDtls + "  and b.Billno in (" + BillNumbers + ") and cm.Custname=N'" + EscapeSql(txtCustomerName.Text.Trim()) + "' " + OrderBy + " group by bd.UOM,bd.Itemname,PricePerUnit";
                    }
                }
                else if (cbSearchCriteria.Text == "CONTACT NO")
                {
                    tableSql = "select   bd.Itemname, Sum(Qty) as [Billed_Qty],bd.UOM,bd.PricePerUnit as SalePrice,(Sum(bd.Qty)* bd.PricePerUnit) as FreeQty  from BillDtls bd  inner join Bill b on b.BillNo=bd.BillNo inner join CustomerMaster cm on cm.CustId=b.Custid   where  b.flag='A'  " + ActiveYearForDtls + "  and b.Billno in (" + BillNumbers + ") " + (txtCustomerName.Text != string.Empty && txtCustomerName.Text != "--Select--" ? "and cm.Contno=N'" + EscapeSql(txtCustomerName.Text.Trim()) + "' " : "") + OrderBy + " group by bd.UOM,bd.Itemname,PricePerUnit";
                }
                else if (cbSearchCriteria.Text == "DATE AND USER NAME" || cbSearchCriteria.Text == "USER")
                {
                    tableSql = "select   bd.Itemname, Sum(Qty) as [Billed_Qty],bd.UOM,bd.PricePerUnit as SalePrice,(Sum(bd.Qty)* bd.PricePerUnit) as FreeQty  from BillDtls bd  inner join Bill b on b.BillNo=bd.BillNo inner join CustomerMaster cm on cm.CustId=b.Custid   where  b.flag='A'  " + ActiveYearForDtls + "  and b.Billno in (" + BillNumbers + ") " + OrderBy + " group by bd.UOM,bd.Itemname,PricePerUnit";
                }

                tableName = "LoadSheet";
                objdal.dtTransactionForDataSet.Rows.Add(tableName, tableSql);

                // GetDataSet receives the whole queue, with company details first and LoadSheet
                // second, and returns one data set for the report.
                DataSet ds = objdal.GetDataSet(objdal.dtTransactionForDataSet);
                objdal.Print(ds, "LoadSheetReport.rpt");
            }
                else
                {
                    MessageBox.Show("No Data for printing !");
                }
            }
            catch (Exception ex)
            {
                DataAccessLayer.DataAccessClass.SendExcepToDB(ex);
                MessageBox.Show(ex.Message);
            }
        }
        #endregion


        #region Rbt_CheckChanged
        private void dateTimePickerFromDate_ValueChanged(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Uppercases a key typed at the very start of the combo's text. The data layer's
        /// single-quote restriction then gets to handle the same key.
        /// </summary>
        private void txtCustomerName_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (txtCustomerName.SelectionStart == 0)
            {
                e.KeyChar = char.ToUpper(e.KeyChar);
            }
            objdal.KeyPressForSingleQuoteRestriction(sender, e);
        }

        private void txtCustomerName_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter moves focus to the report button; it does not run the report.
            if (e.KeyCode == Keys.Return)
            {
                btnGenerateReport.Select();
            }
        }
        /// <summary>
        /// Each of these handlers simply reruns visibility. visibility reads only
        /// cbSearchCriteria.Text, so the sender does not matter.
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
        #endregion

        #region CellClick
        /// <summary>
        /// Stores the clicked row's bill number, client name and contact in fields, and looks up
        /// the CustId for that name. A click on the header row or the row headers reports index -1
        /// and is ignored before any cell is read.
        /// </summary>
        private void dataGridViewReport_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.RowIndex == -1)
                    return;
                if (e.ColumnIndex == -1)
                    return;
                CustName = Convert.ToString(dataGridViewReport.Rows[e.RowIndex].Cells["CLIENT NAME"].Value);
                contno = Convert.ToString(dataGridViewReport.Rows[e.RowIndex].Cells["CLIENT CONTACT"].Value);
                // The client name is quote-escaped before it goes into the lookup SQL.
                Cust = objCu.getvalue("Select CustId from CustomerMaster where CustName=N'" + EscapeSql(CustName) + "'");
                BillNo = Convert.ToString(dataGridViewReport.Rows[e.RowIndex].Cells["BILL NO"].Value);
                dataGridViewReport.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            }
            catch (Exception ex)
            {
                DataAccessLayer.DataAccessClass.SendExcepToDB(ex);
                MessageBox.Show(ex.Message, this.Text);
            }
        }
        #endregion

        #region bindCustomerAndUserName
        /// <summary>
        /// Refills txtCustomerName for the current criterion with user names, customer names,
        /// product names or contact numbers. Each list also gets an autocomplete source of distinct
        /// values. DATE matches no branch, so the combo keeps its earlier items while visibility
        /// keeps it hidden.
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
                        // This call passes a single column, and the table argument carries its own
                        // WHERE clause so that only rows with Flag='A' are listed.
                        objdal.bindComboBox(txtCustomerName, "Itemname", "ProductDtls where Flag='A'");
                        objdal.AutoComplete(txtCustomerName, "SELECT Distinct Itemname FROM ProductDtls where Flag='A'");
                        lblName.Text = "PRODUCT NAME";
                    }
                    else if (cbSearchCriteria.Text == "CONTACT NO")
                    {
                        // No label text is set in this branch; lblName keeps the CONTACT NO text
                        // that visibility gave it.
                        objdal.bindComboBox(txtCustomerName, "custid", "Contno", "CustomerMaster");
                        objdal.AutoComplete(txtCustomerName, "select Distinct Contno from CustomerMaster");
                    }
                }
                catch (Exception ex)
                {
                    DataAccessLayer.DataAccessClass.SendExcepToDB(ex);
                    MessageBox.Show(ex.Message);
                }

            }
        #endregion

        #region MouseHover
        private void dataGridViewReport_MouseHover(object sender, EventArgs e)
        {
            // Switches the grid to whole-row selection once the mouse rests on it, as a cell click
            // also does.
            dataGridViewReport.SelectionMode = DataGridViewSelectionMode.FullRowSelect;

        }
        #endregion

        #region KeyPress
        private void txtContactNo_KeyPress(object sender, KeyPressEventArgs e)
        {
            // The data layer decides which key presses are allowed, limiting this input to integer
            // characters.
            objdal.KeyPress_For_Integer_Value(sender, e);
        }
        #endregion

        #region RbtCheckedChanged
        private void rbtdu_CheckedChanged(object sender, EventArgs e)
        {
            visibility();
        }

        private void rbtUsername_CheckedChanged(object sender, EventArgs e)
        {
            visibility();
        }
        #endregion

        #region Paging button
        private void btnLast_Click(object sender, EventArgs e)
        {
            // Each paging button passes the grid and itself to GridViewPaging, which receives the
            // clicked button as its last argument.
            objdal.GridViewPaging(dataGridViewReport, sender, e, btnLast);
        }

        private void btnPrevious_Click(object sender, EventArgs e)
        {
            objdal.GridViewPaging(dataGridViewReport, sender, e, btnPrevious);
        }

        private void btnNext_Click(object sender, EventArgs e)
        {
            objdal.GridViewPaging(dataGridViewReport, sender, e, btnNext);
        }

        private void btnFirst_Click(object sender, EventArgs e)
        {
            objdal.GridViewPaging(dataGridViewReport, sender, e, btnFirst);
        }
        #endregion

        #region cbSearchCriteria_SelectedIndexChanged
        private void cbSearchCriteria_SelectedIndexChanged(object sender, EventArgs e)
        {
            // visibility runs first and bindCustomerAndUserName second. Where both set lblName,
            // the text from bindCustomerAndUserName is the one that stays.
            visibility();
            bindCustomerAndUserName();
        }
        #endregion

        #region txtCustomerName_SelectedIndexChanged
        private void txtCustomerName_SelectedIndexChanged(object sender, EventArgs e)
        {

        }
        #endregion

        #region cbPendingStatus_SelectedIndexChanged
        private void cbPendingStatus_SelectedIndexChanged(object sender, EventArgs e)
        {

        }
        #endregion

        #region Export CLick
        private void btnExportToExcel_Click(object sender, EventArgs e)
        {
            // Exports the grid as it is shown, passing the form title along with it.
            objdal.ExportGridToExcel(dataGridViewReport, this.Text);
        }
        #endregion
        #region MultiToPrint
        /// <summary>
        /// Prints every bill in the picker date range through MultiTransportBillFormat.rpt,
        /// regardless of which rows are ticked. The year filter comes from the session's
        /// objdal.FYearId, not from the combo. Only the DATE criterion is accepted. Three queries
        /// are queued: CompanyDtls; Bill, holding bills with their lines and BillConfig rows plus
        /// constant columns such as Relid 1; and dtbilldtls, which splits GST per bill and rate.
        /// </summary>
        private void btnMultipleBillPrint_Click(object sender, EventArgs e)
        {
            try
            {
                string tableName = "";
                string tableSql = "";
                string StartupPath = Application.StartupPath;
                if (dataGridViewReport.Rows.Count != 0)
                {
                    string TempFromDate = dateTimePickerFromDate.Text;
                    string TempToDate = dateTimePickerToDate.Text;

                    DateTime Temp_FromDate = Convert.ToDateTime(TempFromDate);
                    DateTime Temp_Todate = Convert.ToDateTime(TempToDate);


                    if (Convert.ToDateTime(Temp_FromDate) > Convert.ToDateTime(Temp_Todate))
                    {

                        MessageBox.Show("Please enter valid dates !");
                        return;
                    }




                    // Creates dtTransactionForDataSet again before clearing it, so this print does
                    // not rely on BillWiseLoadSheet_Load having done so.
                    objdal.CreateDtTransationForDataSet();
                    objdal.dtTransactionForDataSet.Clear();



                    tableName = "CompanyDtls";
                    tableSql = "SELECT * FROM CompanyDtls";
                    objdal.dtTransactionForDataSet.Rows.Add(tableName, tableSql);


                    if (cbSearchCriteria.Text == "DATE")
                    {
                        tableSql = "SELECT *,bd.ItemDesc,'0' AS valpen,'0' as OpeningBal,bd.Field1Value as PField1Value,bd.Field2Value as PField2Value,bd.Field3Value as PField3Value,bd.Field4Value as PField4Value,bd.Field5Value as PField5Value,bd.Field6Value as PField6Value,1 as Relid FROM bill b inner join CustomerMaster ci on b.Custid=ci.Custid full OUTER JOIN BillDtls bd on bd.BillNo=b.BillNo  full OUTER JOIN BillConfig bc on bc.BillConfigID is not null    where  CAST(b.billdate as date) between CONVERT(CHAR(23),CONVERT(DATETIME,'" + Temp_FromDate.ToString() + "',103),121) and CONVERT(CHAR(23),CONVERT(DATETIME,'" + Temp_Todate.ToString() + "',103),121) AND BD.FLAG='A' AND B.FLAG='A' AND B.FYEARID=" + objdal.FYearId + " AND BD.FYEARID=" + objdal.FYearId + " and  bc.FYearID='" + objdal.FYearId + "' ";
                    }
                    else
                    {
                        MessageBox.Show("Please select DATE criteria for multiple bill print.");
                        return;
                    }

                    tableName = "Bill";
                    objdal.dtTransactionForDataSet.Rows.Add(tableName, tableSql);

                    tableName = "dtbilldtls";

                    // For an 'IN STATE' bill, the GST rate and the summed GST amount are halved
                    // into CGST and SGST; for example, a rate of 18 with an amount of 36 gives 9
                    // and 18 for each. For 'OUT STATE' the full rate and amount go to IGST, and
                    // any other state type leaves those columns null. Rows are grouped by bill,
                    // rate and state type, so a bill with two rates yields two rows.
                    tableSql = "SELECT distinct b.BillId, case WHEN b.StateType='IN STATE' THEN GSTrate/2 END AS CGSTrate,case WHEN b.StateType='IN STATE' THEN sum(bd.GSTamt)/2 END AS CGSTamt,case WHEN b.StateType='IN STATE' THEN GSTrate/2 END AS SGSTrate,case WHEN b.StateType='IN STATE' THEN sum(bd.GSTamt)/2 END AS SGSTamt ,case WHEN b.StateType='OUT STATE' THEN isnull(GSTrate,0) END AS IGSTrate,case WHEN b.StateType='OUT STATE' THEN sum(bd.GSTamt) END AS IGSTamt,sum(GSTamt) as Total,GSTrate as Rate,sum(taxableAmt) as Totalamt, 1 as Relid FROM Bill b left  outer  join billdtls bd on b.BillNo=bd.BillNo where  b.FYearId='" + objdal.FYearId + "' and bd.FYearId='" + objdal.FYearId + "' and b.Flag='A' and bd.Flag='A' and CAST(b.billdate as date) between CONVERT(CHAR(23),CONVERT(DATETIME,'" + Temp_FromDate.ToString() + "',103),121) and CONVERT(CHAR(23),CONVERT(DATETIME,'" + Temp_Todate.ToString() + "',103),121) group by b.BillId, GSTrate,b.StateType";
                    objdal.dtTransactionForDataSet.Rows.Add(tableName, tableSql);
                    DataSet ds = objdal.GetDataSet(objdal.dtTransactionForDataSet);

                    // This Print overload also receives the name CgstRt and the dtbilldtls table,
                    // in addition to the full data set.
                    objdal.Print(ds, "MultiTransportBillFormat.rpt", "CgstRt", ds.Tables["dtbilldtls"]);
                }
                else
                {
                    MessageBox.Show("Record Not Found");
                }
            }
            catch (Exception ex)
            {
                DataAccessLayer.DataAccessClass.SendExcepToDB(ex);
                MessageBox.Show(ex.Message);
            }
        }
        #endregion

        /// <summary>
        /// Rebuilds both year filters whenever the selected year changes. GetFYearIdQuery writes
        /// its result into the static FyearIdValue, so each result has to be read immediately after
        /// its call. The first call uses only the 'b.' prefix, for the Bill-only list queries. The
        /// second adds 'bd.' for the queries that join BillDtls.
        /// </summary>
        private void cbFinancialYear_SelectedIndexChanged(object sender, EventArgs e)
        {
            ActiveYear = "";
            ActiveYearForDtls = "";
            objdal.GetFYearIdQuery(cbFinancialYear, "b.", "");
            ActiveYear = DataAccessLayer.DataAccessClass.FyearIdValue;

            objdal.GetFYearIdQuery(cbFinancialYear, "b.", "bd.");
            ActiveYearForDtls = DataAccessLayer.DataAccessClass.FyearIdValue;
        }

        private void txtCustomerName_KeyPress_1(object sender, KeyPressEventArgs e)
        {
            // A typed single quote is swallowed so it never reaches the combo; every other key
            // passes through unchanged.
            if (e.KeyChar == '\'')
            {
                e.Handled = true;
                return;
            }
        }

        private void label6_Click(object sender, EventArgs e)
        {
        }
    }
}
