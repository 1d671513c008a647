/*
 * Lists active purchase orders in a read-only grid, filtered by date range, supplier or user name
 * and financial year, and prints or exports them. The text of cbSearchCriteria drives everything:
 * visibility() shows the date pickers and the shared name combo that the criterion needs, and
 * bindCustomerOrUserNameAndProductName fills that combo with either users or suppliers.
 * btnGenerateReport_Click builds a SELECT from the criterion, the dates, the chosen name and the
 * year fragment in ActiveYear, then binds the result. The print buttons clear objdal's (table
 * name, query) queue, add CompanyDtls first, add one filtered query, then pass the queue to
 * GetDataSet and Print with a named report file. Clicking a PRINT cell loads that single order
 * into a Crystal Reports document and shows it in a ReportViewer.
 */
using System;
using System.Windows.Forms;
using System.Data;
using CrystalDecisions.CrystalReports.Engine;
using System.Data.SqlClient;

namespace MelraRia
{
    public partial class PurchaseOrderReport : Form
    {
        /// <summary>
        /// Escape closes the form. The key is still passed to the base class afterwards, so normal
        /// command-key handling runs as well.
        /// </summary>
        protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, System.Windows.Forms.Keys keyData)
        {
            if (keyData == Keys.Escape)
            {
                this.Close();
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
        /// <summary>
        /// Last result of Generate Report, and also the grid's DataSource once a search has found
        /// rows. It is replaced by each successful query.
        /// </summary>
        DataTable dt = new DataTable();
        /// <summary>
        /// One report document kept for the form's lifetime. PrintShowBill calls Load on it again
        /// each time a PRINT cell is clicked.
        /// </summary>
        ReportDocument rd = new ReportDocument();
        private string sGetString = CommonUtility.sDecrpt;
        /// <summary>
        /// Holds dtTransactionForDataSet, the shared queue of (table name, query) rows that every
        /// print path fills. Load creates that queue before any print can run.
        /// </summary>
        private DataAccessLayer.DataAccessClass objdal = new DataAccessLayer.DataAccessClass();
        private CommonUtility objCU = new CommonUtility();


        /// <summary>
        /// Used only by Generate Report. The print handlers declare their own local query, which
        /// hides this field.
        /// </summary>
        private string query;
        /// <summary>
        /// Base grid SELECT. Its aliases [PO NUMBER], [STORE NAME] and [PRINT] are the column names
        /// the cell-click handler looks up, so renaming an alias breaks single-order printing.
        /// </summary>
        private string conditionentry;
        
        /// <summary>
        /// Year id taken from objdal at load. PrintShowBill filters by this value, not by the year
        /// picked in cbFinancialYear.
        /// </summary>
        private string FYearId = "";
        /// <summary>
        /// SQL fragment appended straight after a WHERE condition, so it must be empty or start
        /// with a connective such as " and ". It stays empty until cbFinancialYear raises
        /// SelectedIndexChanged.
        /// </summary>
        private string ActiveYear = "";
        private string ActiveYearForDtls = "";
        
        private string configFyearid = "";

        /// <summary>
        /// Set by the grid cell-click handler from the clicked row before PrintShowBill runs.
        /// </summary>
        private string storename = "";
        private string store = "";
        /// <summary>
        /// PO number of the clicked row. PrintShowBill reads it, so it must be set first; an empty
        /// value stops the print.
        /// </summary>
        private string billno = "";

        /// <summary>
        /// InitializeComponent must run before SetGridViewFontSize, because the grid instance does
        /// not exist until then.
        /// </summary>
        public PurchaseOrderReport()
        {
            InitializeComponent();
           objdal.SetGridViewFontSize(dataGridViewReport);
        }

        /// <summary>
        /// Doubles each single quote so the value can sit inside an N'...' literal, e.g. O'Neil
        /// becomes O''Neil. A null value gives an empty string.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? string.Empty : value.Replace("'", "''");
        }

        private void dateTimePickerToDate_ValueChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Shows or hides the date pickers and the name combo for the current criterion text. The
        /// texts must match the combo's Items exactly; a text that matches no branch, such as the
        /// empty text at first load, changes nothing. Exceptions are logged through SendExcepToDB
        /// and then shown to the user.
        /// </summary>
        private void visibility()
        {
            try
            {
                if (cbSearchCriteria.Text == "DATE AND SUPPLIER NAME")
                {
                    lblFromDate.Visible = true;
                    lblToDate.Visible = true;
                    dateTimePickerFromDate.Visible = true;
                    dateTimePickerToDate.Visible = true;
                    lblName.Visible = true;
                    txtCustomerName.Visible = true;

                    // One label and one combo serve both supplier and user searches, so each
                    // branch that shows them sets the label text again.
                    lblName.Text = "SUPPLIER NAME";
                    dateTimePickerFromDate.Focus();

                }
                else if (cbSearchCriteria.Text == "DATE")
                {
                    lblFromDate.Visible = true;
                    lblToDate.Visible = true;
                    dateTimePickerFromDate.Visible = true;
                    dateTimePickerToDate.Visible = true;
                    // A date-only search hides the name controls. Generate Report still ignores
                    // the combo's text for DATE, whatever it holds.
                    lblName.Visible = false;
                    txtCustomerName.Visible = false;

                    dateTimePickerFromDate.Focus();
                }
                else if (cbSearchCriteria.Text == "SUPPLIER NAME")
                {
                    // Name-only criteria hide the dates, but the handlers still parse both pickers
                    // and reject a from date later than the to date before searching.
                    lblFromDate.Visible = false;
                    lblToDate.Visible = false;
                    dateTimePickerFromDate.Visible = false;
                    dateTimePickerToDate.Visible = false;
                    lblName.Visible = true;
                    txtCustomerName.Visible = true;

                    txtCustomerName.Focus();
                }
                else if (cbSearchCriteria.Text == "DATE AND USER NAME")
                {
                    lblFromDate.Visible = true;
                    lblToDate.Visible = true;
                    dateTimePickerFromDate.Visible = true;
                    dateTimePickerToDate.Visible = true;
                    lblName.Visible = true;
                    txtCustomerName.Visible = true;

                    txtCustomerName.Focus();
                    lblName.Text = "USER NAME";
                }
                else if (cbSearchCriteria.Text == "USER NAME")
                {
                    lblFromDate.Visible = false;
                    lblToDate.Visible = false;
                    dateTimePickerFromDate.Visible = false;
                    dateTimePickerToDate.Visible = false;
                    lblName.Visible = true;
                    txtCustomerName.Visible = true;

                    txtCustomerName.Focus();
                    lblName.Text = "USER NAME";
                }
            }
            catch (Exception ex)
            {
                DataAccessLayer.DataAccessClass.SendExcepToDB(ex);
                MessageBox.Show(ex.Message);
            }

        }

        /// <summary>
        /// Runs once when the form opens. The queue is created before any print button can add
        /// rows, and date formats are set before a search can read the pickers.
        /// </summary>
        private void PurchaseOrderReport_Load(object sender, EventArgs e)
        {
            try
            {
                // The header label mirrors the window title instead of keeping its designer text.
                label1.Text = this.Text;
                FYearId = objdal.FYearId;

                objdal.CreateDtTransationForDataSet();

                // cbSearchCriteria has no selection yet, so no branch matches and this call leaves
                // the layout unchanged. The real layout comes from the SelectedIndex assignment
                // below.
                visibility();
                setDateFormats();
                objdal.bindFinancialYear(cbFinancialYear);
                objdal.GridViewReadOnlyTrueFalse(dataGridViewReport, true);
                objdal.GridViewColumnHeaderCellBold(dataGridViewReport);
                // Selecting index 0 ("DATE") raises SelectedIndexChanged, which runs visibility()
                // and the name binding. It comes last so the grid and pickers are already set up.
                cbSearchCriteria.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                DataAccessLayer.DataAccessClass.SendExcepToDB(ex);
                MessageBox.Show(ex.Message);
            }

        }

        /// <summary>
        /// Builds a query from the chosen criterion and shows the matching active orders. Any
        /// exception is logged and shown instead of propagating.
        /// </summary>
        private void btnGenerateReport_Click(object sender, EventArgs e)
        {
            try
            {
                // Clears the rows of the table currently bound to the grid, so the old results
                // vanish even if the new search fails or finds nothing.
                dt.Clear();
                dataGridViewReport.Refresh();

                // The pickers show dd-MM-yyyy, and their text is parsed back with
                // Convert.ToDateTime using the current culture.
                string fromDate = dateTimePickerFromDate.Text;
                string toDate = dateTimePickerToDate.Text;
                DateTime dateFrom = Convert.ToDateTime(fromDate);
                DateTime dateTo = Convert.ToDateTime(toDate);

                // Equal dates pass, which gives a one-day range. Only a from date later than the
                // to date is rejected, and then no query runs.
                if (dateFrom > dateTo)
                {
                    MessageBox.Show("Please enter valid dates !");
                }
                else
                {
                    // Only Flag='A' rows are wanted. LEFT OUTER joins keep orders that have no
                    // matching project or user, while the inner join to SupplierMaster drops
                    // orders without a supplier row.
                    conditionentry = " select PPId as [PO NUMBER],UM.USERNAME AS [USER NAME],sm.StoreName as [STORE NAME],sm.Contno AS [CONTACT NO],FinalPurAmt AS [POTOTAL AMT],PurAmtDue AS [PODUE AMT],pm.ProjectName as [PROJECT NAME],PO.Transdate AS [DATE],'PRINT' AS [PRINT] from PurchaseOrder po inner join SupplierMaster sm on sm.StoreId=po.StoreId LEFT OUTER JOIN  PROJECTMASTER PM ON PM.ID=PO.ID  LEFT OUTER JOIN  USERMASTER UM ON UM.USERID=PO.USERID";

                    if (cbSearchCriteria.Text == "DATE AND SUPPLIER NAME")
                    {
                        // The name filter is added only for a real selection. An empty text or the
                        // "--Select--" placeholder searches every supplier in the range.
                        if (txtCustomerName.Text != string.Empty && txtCustomerName.Text != "--Select--")
                        {
                            // Style 103 tells SQL Server to read the literal as day/month/year.
                            // DateTime.ToString must therefore produce that order, so that day 05,
                            // month 03 is not read as 3 May. BETWEEN includes both end dates.
                            query = conditionentry + "     where Flag='A' and po.Transdate between Convert(date,'" + dateFrom.ToString() + "',103) and Convert(date,'" + dateTo.ToString() + "',103) " + ActiveYear + " and sm.StoreName=N'" + EscapeSql(txtCustomerName.Text.Trim()) + "'";
                        }
                        else
                        {
                            query = conditionentry + "     where Flag='A' and po.Transdate between Convert(date,'" + dateFrom.ToString() + "',103) and Convert(date,'" + dateTo.ToString() + "',103) " + ActiveYear ;
                        }

                    }
                    else if (cbSearchCriteria.Text == "DATE")
                    {
                          query = conditionentry + "    where Flag='A' and po.Transdate between Convert(date,'" + dateFrom.ToString() + "',103) and Convert(date,'" + dateTo.ToString() + "',103) " + ActiveYear + " ";
                    }

                    else if (cbSearchCriteria.Text == "SUPPLIER NAME")
                    {
                        if (txtCustomerName.Text != string.Empty && txtCustomerName.Text != "--Select--")
                        {
                            query = conditionentry + "   where Flag='A' and sm.StoreName=N'" + EscapeSql(txtCustomerName.Text.Trim()) + "'  " + ActiveYear;
                        }
                        else
                        {
                            query = conditionentry + "  where Flag='A'  " + ActiveYear +" ";
                        }

                    }

                    else if (cbSearchCriteria.Text == "USER NAME")
                    {
                        if (txtCustomerName.Text != string.Empty && txtCustomerName.Text != "--Select--")
                        {

                            query = conditionentry + "   where Flag='A'  "  + ActiveYear + " and UM.UserName=N'" + EscapeSql(txtCustomerName.Text.Trim()) + "'";
                        }
                        else
                        {
                            query = conditionentry + "  ";
                        }

                    }
                    else if (cbSearchCriteria.Text == "DATE AND USER NAME")
                    {
                        if (txtCustomerName.Text != string.Empty && txtCustomerName.Text != "--Select--")
                        {

                            query = conditionentry + "    where Flag='A' and po.Transdate between Convert(date,'" + dateFrom.ToString() + "',103) and Convert(date,'" + dateTo.ToString() + "',103) " + ActiveYear + " AND UM.UserName=N'" + EscapeSql(txtCustomerName.Text.Trim()) + "'";
                        }
                        else
                        {
                            query = conditionentry + "    where Flag='A' and po.Transdate between Convert(date,'" + dateFrom.ToString() + "',103) and Convert(date,'" + dateTo.ToString() + "',103) " + ActiveYear ;
                        }

                    }

                    // A new table replaces dt. If it has no rows the grid stays bound to the
                    // cleared old table and only the message appears.
                    dt = objdal.GetDataTable(query);
                    if (dt.Rows.Count > 0)
                    {
                        dataGridViewReport.DataSource = dt;
                    }
                    else
                    {
                        MessageBox.Show("No Records Found");
                    }
                }
            }
            catch (Exception ex)
            {
                DataAccessLayer.DataAccessClass.SendExcepToDB(ex);
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Fills the shared name combo with id/name pairs from UserMaster or SupplierMaster and
        /// sets matching autocomplete. For DATE the combo keeps its previous items and is only
        /// hidden. Errors are shown but not logged.
        /// </summary>
        public void bindCustomerOrUserNameAndProductName()
        {
            try
            {
                if (cbSearchCriteria.Text == "USER NAME" || cbSearchCriteria.Text == "DATE AND USER NAME")
                {
                    // Later queries match the displayed name text against UserName or StoreName,
                    // not the bound id.
                    objdal.bindComboBox(txtCustomerName, "Userid", "Username", "UserMaster");
                    objdal.AutoComplete(txtCustomerName, "select Distinct Username from UserMaster");
                    lblName.Text = "USER NAME";
                }
                else if (cbSearchCriteria.Text == "SUPPLIER NAME" || cbSearchCriteria.Text == "DATE AND SUPPLIER NAME")
                {
                    objdal.bindComboBox(txtCustomerName, "STOREID", "STORENAME", "SUPPLIERMASTER");
                    objdal.AutoComplete(txtCustomerName, "SELECT Distinct STORENAME FROM SUPPLIERMASTER");
                    lblName.Text = "SUPPLIER NAME";
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Creates eight unbound columns with fixed widths. ColumnCount must be set first so
        /// Columns[0] to Columns[7] exist.
        /// </summary>
        private void addDataGridHeaders()
        {
            dataGridViewReport.ColumnCount = 8;
            dataGridViewReport.Columns[0].Name = "INVOICE NO";
            dataGridViewReport.Columns[1].Name = "STORE NAME";
            dataGridViewReport.Columns[2].Name = "STORE CONTACT";
            dataGridViewReport.Columns[3].Name = "TOTAL PRICE";
            dataGridViewReport.Columns[4].Name = "PAID AMOUNT";
            dataGridViewReport.Columns[5].Name = "PENDING AMOUNT";
            dataGridViewReport.Columns[6].Name = "PURCHASE DATE";
            dataGridViewReport.Columns[7].Name = "NEXT DATE";



            dataGridViewReport.Columns[0].Width = 65;
            dataGridViewReport.Columns[1].Width = 300;
            dataGridViewReport.Columns[2].Width = 175;
            dataGridViewReport.Columns[3].Width = 150;
            dataGridViewReport.Columns[4].Width = 155;
            dataGridViewReport.Columns[5].Width = 120;
            dataGridViewReport.Columns[6].Width = 110;
            dataGridViewReport.Columns[7].Width = 105;

        }

        /// <summary>
        /// Fixes the picker text to day-month-year, which is the text every handler parses back
        /// into a DateTime.
        /// </summary>
        private void setDateFormats()
        {
            dateTimePickerFromDate.Format = DateTimePickerFormat.Custom;
            dateTimePickerToDate.Format = DateTimePickerFormat.Custom;
            dateTimePickerFromDate.CustomFormat = "dd-MM-yyyy";
            dateTimePickerToDate.CustomFormat = "dd-MM-yyyy";
        }

        /// <summary>
        /// Prints the grid's result set through OrderPurchase.rpt. It rebuilds its own query
        /// instead of reusing the grid's, with inner joins to Usermaster and ProjectMaster for the
        /// non-user criteria and SupplierMaster for all.
        /// </summary>
        private void btnPrint_Click(object sender, EventArgs e)
        {

            try
            {
                // AllowUserToAddRows is off, so the count is only real result rows. Before any
                // search it is 0 and the message below is shown.
                if (dataGridViewReport.Rows.Count != 0)
                {
                    string query;
                    string fromDate = dateTimePickerFromDate.Text;
                    string toDate = dateTimePickerToDate.Text;
                    DateTime dateFrom = Convert.ToDateTime(fromDate);
                    DateTime dateTo = Convert.ToDateTime(toDate);
                    if (dateFrom > dateTo)
                    {
                        MessageBox.Show("Please enter valid dates !");
                    }
                    else
                    {


                        // Entries from an earlier print would otherwise stay in the shared queue
                        // and be loaded again.
                        objdal.dtTransactionForDataSet.Clear();

                        string table_name = "";
                        table_name = "CompanyDtls";
                        query = "SELECT * FROM CompanyDtls ";
                        // CompanyDtls is queued first for every report. Each row pairs the table
                        // name the report expects with the query that fills it.
                        objdal.dtTransactionForDataSet.Rows.Add(new object[] { table_name, query });
                        if (cbSearchCriteria.Text == "DATE AND SUPPLIER NAME")
                        {
                            if (txtCustomerName.Text != string.Empty && txtCustomerName.Text != "--Select--")
                            {

                                query = " SELECT * FROM PurchaseOrder p inner join SupplierMaster sm on p.StoreID=sm.StoreId inner join Usermaster U on p.UserId=U.UserId inner join ProjectMaster PM on p.Id=PM.Id where Flag='A' and p.Transdate between Convert(date,'" + dateFrom.ToString() + "',103) and Convert(date,'" + dateTo.ToString() + "',103) AND sm.StoreName=N'" + EscapeSql(txtCustomerName.Text.Trim()) + "'" + ActiveYear;
                            }
                            else
                            {
                                query = " SELECT * FROM PurchaseOrder p inner join SupplierMaster sm on p.StoreID=sm.StoreId inner join Usermaster U on p.UserId=U.UserId inner join ProjectMaster PM on p.Id=PM.Id where Flag='A' and p.Transdate between Convert(date,'" + dateFrom.ToString() + "',103) and Convert(date,'" + dateTo.ToString() + "',103) " + ActiveYear;
                            }
                        }
                        else if (cbSearchCriteria.Text == "DATE")
                        {
                            query = " SELECT * FROM PurchaseOrder p inner join SupplierMaster sm on p.StoreID=sm.StoreId inner join Usermaster U on p.UserId=U.UserId inner join ProjectMaster PM on p.Id=PM.Id where Flag='A' and p.Transdate between Convert(date,'" + dateFrom.ToString() + "',103) and Convert(date,'" + dateTo.ToString() + "',103)  " + ActiveYear;
                        }
                        else if (cbSearchCriteria.Text == "SUPPLIER NAME")
                        {
                            if (txtCustomerName.Text != string.Empty && txtCustomerName.Text != "--Select--")
                            {
                                query = " SELECT * FROM PurchaseOrder p inner join SupplierMaster sm on p.StoreID=sm.StoreId inner join Usermaster U on p.UserId=U.UserId inner join ProjectMaster PM on p.Id=PM.Id where Flag='A' and sm.StoreName=N'" + EscapeSql(txtCustomerName.Text.Trim()) + "' " + ActiveYear;
                            }
                            else
                            {
                                query = " SELECT * FROM PurchaseOrder p inner join SupplierMaster sm on p.StoreID=sm.StoreId  inner join Usermaster U on p.UserId=U.UserId inner join ProjectMaster PM on p.Id=PM.Id " + ActiveYear;
                            }

                        }

                        else if (cbSearchCriteria.Text == "DATE AND USER NAME")
                        {
                            if (txtCustomerName.Text != string.Empty && txtCustomerName.Text != "--Select--")
                            {

                                query = " SELECT * FROM PurchaseOrder p inner join SupplierMaster sm on p.StoreID=sm.StoreId inner join ProjectMaster PM on p.Id=PM.Id LEFT OUTER  JOIN USERMASTER UM ON UM.USERID=P.USERID  where Flag='A' and p.Transdate between Convert(date,'" + dateFrom.ToString() + "',103) and Convert(date,'" + dateTo.ToString() + "',103) AND UM.USERNAME=N'" + EscapeSql(txtCustomerName.Text.Trim()) + "'  " + ActiveYear;
                            }
                            else
                            {
                                query = " SELECT * FROM PurchaseOrder p inner join SupplierMaster sm on p.StoreID=sm.StoreId inner join ProjectMaster PM on p.Id=PM.Id LEFT OUTER  JOIN USERMASTER UM ON UM.USERID=P.USERID   where Flag='A' and p.Transdate between Convert(date,'" + dateFrom.ToString() + "',103) and Convert(date,'" + dateTo.ToString() + "',103)   " + ActiveYear;
                            }
                        }

                        else if (cbSearchCriteria.Text == "USER NAME")
                        {
                            if (txtCustomerName.Text != string.Empty && txtCustomerName.Text != "--Select--")
                            {
                                query = " SELECT * FROM PurchaseOrder p inner join SupplierMaster sm on p.StoreID=sm.StoreId inner join ProjectMaster PM on p.Id=PM.Id LEFT OUTER  JOIN USERMASTER UM ON UM.USERID=P.USERID   where Flag='A' and UM.USERNAME=N'" + EscapeSql(txtCustomerName.Text.Trim()) + "'   " + ActiveYear;
                            }
                            else
                            {
                                query = " SELECT * FROM PurchaseOrder p inner join SupplierMaster sm on p.StoreID=sm.StoreId inner join ProjectMaster PM on p.Id=PM.Id LEFT OUTER  JOIN USERMASTER UM ON UM.USERID=P.USERID   where  Flag='A'   " + ActiveYear;
                            }

                        }

                        // The table name must match the one OrderPurchase.rpt is bound to, or the
                        // report finds no data for it.
                        table_name = "PurchaseOrder";
                        objdal.dtTransactionForDataSet.Rows.Add(new object[] { table_name, query });

                        DataSet ds = objdal.GetDataSet(objdal.dtTransactionForDataSet);

                        objdal.Print(ds, "OrderPurchase.rpt");
                    }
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

        private void dateTimePickerFromDate_ValueChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Upper-cases a character typed at the start of the text, then applies objdal's
        /// single-quote restriction to the same key.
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
            // Enter only moves focus to Generate Report; it does not click it.
            if (e.KeyCode == Keys.Return)
            {
                btnGenerateReport.Select();
            }
        }

        /// <summary>
        /// The layout depends only on cbSearchCriteria's text, so the sender is ignored.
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

        /// <summary>
        /// The first cell click switches the grid to whole-row selection.
        /// </summary>
        private void dataGridViewReport_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            dataGridViewReport.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
        }

        /// <summary>
        /// Prints line-level purchase detail with GST split through PurchaseWithDetailsReport.rpt.
        /// With an empty grid the click does nothing, with no message. Errors are shown but not
        /// logged.
        /// </summary>
        private void btndetails_Click(object sender, EventArgs e)
        {
            try
            {
                string query = "";
                if (dataGridViewReport.Rows.Count != 0)
                {


                    string fromDate = dateTimePickerFromDate.Text;
                    string toDate = dateTimePickerToDate.Text;
                    DateTime dateFrom = Convert.ToDateTime(fromDate);
                    DateTime dateTo = Convert.ToDateTime(toDate);

                    if (dateFrom > dateTo)
                    {
                        MessageBox.Show("Please enter valid dates !");
                    }
                    else
                    {

                        // Clearing first keeps entries from an earlier print out of this report.
                        objdal.dtTransactionForDataSet.Clear();


                        string table_name = "";
                        table_name = "CompanyDtls";
                        query = "SELECT * FROM CompanyDtls ";
                        objdal.dtTransactionForDataSet.Rows.Add(new object[] { table_name, query });


                        // In these queries an IN STATE order splits tax evenly: GSTrate 18 with
                        // GSTamt summing to 36 gives CGST 9 and 18, and SGST 9 and 18. An OUT
                        // STATE order puts the full 18 and 36 under IGST, with a null rate read as
                        // 0.
                        if (cbSearchCriteria.Text == "DATE AND SUPPLIER NAME")
                        {
                            if (txtCustomerName.Text != string.Empty && txtCustomerName.Text != "--Select--")
                            {
                                query = "SELECT distinct  pd.PPId, pd.HSN,pd.taxableAmt,p.InvoiceNo,p.FinalPurAmt,p.Transdate,p.FinalPurAmt,p.PurAmtDue,p.PurAmtDue,pd.Itemname,pd.Qty,pd.UOM,pd.PricePerUnit,pd.Total,pd.Discount,pd.TaxableAmt,pd.HSN,pd.DiscountSlab,pd.TotalAmt,s.StoreName,s.Gstinnumber,case WHEN p.StateType='IN STATE' THEN GSTrate/2 END AS CGSTrate,case WHEN p.StateType='IN STATE' THEN sum(pd.GSTamt)/2 END AS CGSTamt,case WHEN p.StateType='IN STATE' THEN GSTrate/2 END AS SGSTrate,case WHEN p.StateType='IN STATE' THEN sum(pd.GSTamt)/2 END AS SGSTamt ,case WHEN p.StateType='OUT STATE' THEN isnull(GSTrate,0) END AS IGSTrate,case WHEN p.StateType='OUT STATE' THEN sum(pd.GSTamt) END AS IGSTamt,sum(GSTamt) as Total,GSTrate as Rate,sum(taxableAmt) as Totalamt FROM PurchaseOrder p left  outer  join PurchaseProductDtls pd on p.PPId=pd.PPId inner join SupplierMaster s on s.StoreId=p.StoreId where p.flag='A'    and  p.Transdate between convert(date,'" + dateFrom.ToString() + "',103) and Convert(date,'" + dateTo.ToString() + "',103) and s.Storename=N'" + EscapeSql(txtCustomerName.Text.Trim()) + "' group by pd.PPId, pd.HSN,pd.taxableAmt,p.StateType,pd.GSTamt,pd.GSTrate,p.InvoiceNo,p.FinalPurAmt,p.Transdate,p.PurAmtDue,p.FinalPurAmt,pd.Itemname,pd.Qty,pd.UOM,pd.PricePerUnit,pd.Total,pd.Discount,pd.TaxableAmt,pd.HSN,pd.DiscountSlab,pd.TotalAmt,s.StoreName,s.Gstinnumber";
                            }
                            else
                            {
                                query = "SELECT distinct  pd.PPId, pd.HSN,pd.taxableAmt,p.InvoiceNo,p.FinalPurAmt,p.Transdate,p.FinalPurAmt,p.PurAmtDue,p.PurAmtDue,pd.Itemname,pd.Qty,pd.UOM,pd.PricePerUnit,pd.Total,pd.Discount,pd.TaxableAmt,pd.HSN,pd.DiscountSlab,pd.TotalAmt,s.StoreName,s.Gstinnumber,case WHEN p.StateType='IN STATE' THEN GSTrate/2 END AS CGSTrate,case WHEN p.StateType='IN STATE' THEN sum(pd.GSTamt)/2 END AS CGSTamt,case WHEN p.StateType='IN STATE' THEN GSTrate/2 END AS SGSTrate,case WHEN p.StateType='IN STATE' THEN sum(pd.GSTamt)/2 END AS SGSTamt ,case WHEN p.StateType='OUT STATE' THEN isnull(GSTrate,0) END AS IGSTrate,case WHEN p.StateType='OUT STATE' THEN sum(pd.GSTamt) END AS IGSTamt,sum(GSTamt) as Total,GSTrate as Rate,sum(taxableAmt) as Totalamt FROM PurchaseOrder p left  outer  join PurchaseProductDtls pd on p.PPId=pd.PPId inner join  SupplierMaster s on s.StoreId=p.StoreId where p.flag='A'    and  p.Transdate between convert(date,'" + dateFrom.ToString() + "',103) and Convert(date,'" + dateTo.ToString() + "',103) group by pd.PPId, pd.HSN,pd.taxableAmt,p.StateType,pd.GSTamt,pd.GSTrate,p.InvoiceNo,p.FinalPurAmt,p.Transdate,p.PurAmtDue,p.FinalPurAmt,pd.Itemname,pd.Qty,pd.UOM,pd.PricePerUnit,pd.Total,pd.Discount,pd.TaxableAmt,pd.HSN,pd.DiscountSlab,pd.TotalAmt,s.StoreName,s.Gstinnumber";
                            }

                        }
                        else if (cbSearchCriteria.Text == "DATE")
                        {
                            // Only DATE and the two name branches with a chosen name can filter by
                            // year, because only those concatenate ActiveYearForDtls into their
                            // WHERE text.
                            query = "SELECT distinct  pd.PPId, pd.HSN,pd.taxableAmt,p.InvoiceNo,p.FinalPurAmt,p.Transdate,p.FinalPurAmt,p.PurAmtDue,p.PurAmtDue,pd.Itemname,pd.Qty,pd.UOM,pd.PricePerUnit,pd.Total,pd.Discount,pd.TaxableAmt,pd.HSN,pd.DiscountSlab,pd.TotalAmt,s.StoreName,s.Gstinnumber,case WHEN p.StateType='IN STATE' THEN GSTrate/2 END AS CGSTrate,case WHEN p.StateType='IN STATE' THEN sum(pd.GSTamt)/2 END AS CGSTamt,case WHEN p.StateType='IN STATE' THEN GSTrate/2 END AS SGSTrate,case WHEN p.StateType='IN STATE' THEN sum(pd.GSTamt)/2 END AS SGSTamt ,case WHEN p.StateType='OUT STATE' THEN isnull(GSTrate,0) END AS IGSTrate,case WHEN p.StateType='OUT STATE' THEN sum(pd.GSTamt) END AS IGSTamt,sum(GSTamt) as Total,GSTrate as Rate,sum(taxableAmt) as Totalamt FROM PurchaseOrder p left  outer  join PurchaseProductDtls pd on p.PPId=pd.PPId inner join  SupplierMaster s on s.StoreId=p.StoreId where p.flag='A'    and  p.Transdate between convert(date,'" + dateFrom.ToString() + "',103) and Convert(date,'" + dateTo.ToString() + "',103) group by pd.PPId, pd.HSN,pd.taxableAmt,p.StateType,pd.GSTamt,pd.GSTrate,p.InvoiceNo,p.FinalPurAmt,p.Transdate,p.PurAmtDue,p.FinalPurAmt,pd.Itemname,pd.Qty,pd.UOM,pd.PricePerUnit,pd.Total,pd.Discount,pd.TaxableAmt,pd.HSN,pd.DiscountSlab,pd.TotalAmt,s.StoreName,s.Gstinnumber";


                        }
                        else if (cbSearchCriteria.Text == "DATE AND USER NAME")
                        {
                            if (txtCustomerName.Text != string.Empty && txtCustomerName.Text != "--Select--")
                            {
                                // Joining Usermaster instead of SupplierMaster means this result
                                // has a [USER NAME] column and no StoreName or Gstinnumber, so the
                                // report must cope with both shapes.
                                query = "SELECT distinct  pd.PPId, pd.HSN,pd.taxableAmt,p.InvoiceNo,p.FinalPurAmt,p.Transdate,p.FinalPurAmt,p.PurAmtDue,p.PurAmtDue,UM.USERNAME AS [USER NAME],pd.Itemname,pd.Qty,pd.UOM,pd.PricePerUnit,pd.Total,pd.Discount,pd.TaxableAmt,pd.HSN,pd.DiscountSlab,pd.TotalAmt,case WHEN p.StateType='IN STATE' THEN GSTrate/2 END AS CGSTrate,case WHEN p.StateType='IN STATE' THEN sum(pd.GSTamt)/2 END AS CGSTamt,case WHEN p.StateType='IN STATE' THEN GSTrate/2 END AS SGSTrate,case WHEN p.StateType='IN STATE' THEN sum(pd.GSTamt)/2 END AS SGSTamt ,case WHEN p.StateType='OUT STATE' THEN isnull(GSTrate,0) END AS IGSTrate,case WHEN p.StateType='OUT STATE' THEN sum(pd.GSTamt) END AS IGSTamt,sum(GSTamt) as Total,GSTrate as Rate,sum(taxableAmt) as Totalamt FROM PurchaseOrder p left  outer  join PurchaseProductDtls pd on p.PPId=pd.PPId inner join  Usermaster UM ON UM.USERID=p.USERID where p.flag='A' " + ActiveYearForDtls + "    and  p.Transdate between convert(date,'" + dateFrom.ToString() + "',103) and Convert(date,'" + dateTo.ToString() + "',103)  and UM.Username=N'" + EscapeSql(txtCustomerName.Text.Trim()) + "' group by pd.PPId, pd.HSN,pd.taxableAmt,p.StateType,pd.GSTamt,pd.GSTrate,p.InvoiceNo,p.FinalPurAmt,p.Transdate,p.PurAmtDue,p.FinalPurAmt,pd.Itemname,pd.Qty,pd.UOM,pd.PricePerUnit,pd.Total,pd.Discount,pd.TaxableAmt,pd.HSN,pd.DiscountSlab,pd.TotalAmt,UM.Username";
                            }
                            else
                            {
                                query = "SELECT distinct  pd.PPId, pd.HSN,pd.taxableAmt,p.InvoiceNo,p.FinalPurAmt,p.Transdate,p.FinalPurAmt,p.PurAmtDue,p.PurAmtDue,pd.Itemname,pd.Qty,pd.UOM,pd.PricePerUnit,pd.Total,pd.Discount,pd.TaxableAmt,pd.HSN,pd.DiscountSlab,pd.TotalAmt,s.StoreName,s.Gstinnumber,case WHEN p.StateType='IN STATE' THEN GSTrate/2 END AS CGSTrate,case WHEN p.StateType='IN STATE' THEN sum(pd.GSTamt)/2 END AS CGSTamt,case WHEN p.StateType='IN STATE' THEN GSTrate/2 END AS SGSTrate,case WHEN p.StateType='IN STATE' THEN sum(pd.GSTamt)/2 END AS SGSTamt ,case WHEN p.StateType='OUT STATE' THEN isnull(GSTrate,0) END AS IGSTrate,case WHEN p.StateType='OUT STATE' THEN sum(pd.GSTamt) END AS IGSTamt,sum(GSTamt) as Total,GSTrate as Rate,sum(taxableAmt) as Totalamt FROM PurchaseOrder p left  outer  join PurchaseProductDtls pd on p.PPId=pd.PPId inner join  SupplierMaster s on s.StoreId=p.StoreId where p.flag='A'    and  p.Transdate between convert(date,'" + dateFrom.ToString() + "',103) and Convert(date,'" + dateTo.ToString() + "',103)  group by pd.PPId, pd.HSN,pd.taxableAmt,p.StateType,pd.GSTamt,pd.GSTrate,p.InvoiceNo,p.FinalPurAmt,p.Transdate,p.PurAmtDue,p.FinalPurAmt,pd.Itemname,pd.Qty,pd.UOM,pd.PricePerUnit,pd.Total,pd.Discount,pd.TaxableAmt,pd.HSN,pd.DiscountSlab,pd.TotalAmt,s.StoreName,s.Gstinnumber";
                            }


                        }

                        else if (cbSearchCriteria.Text == "USER NAME")
                        {
                            if (txtCustomerName.Text != string.Empty && txtCustomerName.Text != "--Select--")
                            {
                                query = "SELECT distinct  pd.PPId, pd.HSN,pd.taxableAmt,p.InvoiceNo,p.FinalPurAmt,p.Transdate,p.FinalPurAmt,p.PurAmtDue,p.PurAmtDue,UM.USERNAME AS [USER NAME],pd.Itemname,pd.Qty,pd.UOM,pd.PricePerUnit,pd.Total,pd.Discount,pd.TaxableAmt,pd.HSN,pd.DiscountSlab,pd.TotalAmt,case WHEN p.StateType='IN STATE' THEN GSTrate/2 END AS CGSTrate,case WHEN p.StateType='IN STATE' THEN sum(pd.GSTamt)/2 END AS CGSTamt,case WHEN p.StateType='IN STATE' THEN GSTrate/2 END AS SGSTrate,case WHEN p.StateType='IN STATE' THEN sum(pd.GSTamt)/2 END AS SGSTamt ,case WHEN p.StateType='OUT STATE' THEN isnull(GSTrate,0) END AS IGSTrate,case WHEN p.StateType='OUT STATE' THEN sum(pd.GSTamt) END AS IGSTamt,sum(GSTamt) as Total,GSTrate as Rate,sum(taxableAmt) as Totalamt FROM PurchaseOrder p left  outer  join PurchaseProductDtls pd on p.PPId=pd.PPId inner join  Usermaster UM ON UM.USERID=p.USERID where p.flag='A' " + ActiveYearForDtls + " and UM.Username=N'" + EscapeSql(txtCustomerName.Text.Trim()) + "' group by pd.PPId, pd.HSN,pd.taxableAmt,p.StateType,pd.GSTamt,pd.GSTrate,p.InvoiceNo,p.FinalPurAmt,p.Transdate,p.PurAmtDue,p.FinalPurAmt,pd.Itemname,pd.Qty,pd.UOM,pd.PricePerUnit,pd.Total,pd.Discount,pd.TaxableAmt,pd.HSN,pd.DiscountSlab,pd.TotalAmt,UM.Username";
                            }
                            else
                            {
                                query = "SELECT distinct  pd.PPId, pd.HSN,pd.taxableAmt,p.InvoiceNo,p.FinalPurAmt,p.Transdate,p.FinalPurAmt,p.PurAmtDue,p.PurAmtDue,pd.Itemname,pd.Qty,pd.UOM,pd.PricePerUnit,pd.Total,pd.Discount,pd.TaxableAmt,pd.HSN,pd.DiscountSlab,pd.TotalAmt,s.StoreName,s.Gstinnumber,case WHEN p.StateType='IN STATE' THEN GSTrate/2 END AS CGSTrate,case WHEN p.StateType='IN STATE' THEN sum(pd.GSTamt)/2 END AS CGSTamt,case WHEN p.StateType='IN STATE' THEN GSTrate/2 END AS SGSTrate,case WHEN p.StateType='IN STATE' THEN sum(pd.GSTamt)/2 END AS SGSTamt ,case WHEN p.StateType='OUT STATE' THEN isnull(GSTrate,0) END AS IGSTrate,case WHEN p.StateType='OUT STATE' THEN sum(pd.GSTamt) END AS IGSTamt,sum(GSTamt) as Total,GSTrate as Rate,sum(taxableAmt) as Totalamt FROM PurchaseOrder p left  outer  join PurchaseProductDtls pd on p.PPId=pd.PPId inner join  SupplierMaster s on s.StoreId=p.StoreId where p.flag='A' group by pd.PPId, pd.HSN,pd.taxableAmt,p.StateType,pd.GSTamt,pd.GSTrate,p.InvoiceNo,p.FinalPurAmt,p.Transdate,p.PurAmtDue,p.FinalPurAmt,pd.Itemname,pd.Qty,pd.UOM,pd.PricePerUnit,pd.Total,pd.Discount,pd.TaxableAmt,pd.HSN,pd.DiscountSlab,pd.TotalAmt,s.StoreName,s.Gstinnumber";
                            }
                        }
                        else if (cbSearchCriteria.Text == "SUPPLIER NAME")
                        {


                            if (txtCustomerName.Text != string.Empty && txtCustomerName.Text != "--Select--")
                            {
                                query = "SELECT distinct  pd.PPId, pd.HSN,pd.taxableAmt,p.InvoiceNo,p.FinalPurAmt,p.Transdate,p.FinalPurAmt,p.PurAmtDue,p.PurAmtDue,pd.Itemname,pd.Qty,pd.UOM,pd.PricePerUnit,pd.Total,pd.Discount,pd.TaxableAmt,pd.HSN,pd.DiscountSlab,pd.TotalAmt,case WHEN p.StateType='IN STATE' THEN GSTrate/2 END AS CGSTrate,case WHEN p.StateType='IN STATE' THEN sum(pd.GSTamt)/2 END AS CGSTamt,case WHEN p.StateType='IN STATE' THEN GSTrate/2 END AS SGSTrate,case WHEN p.StateType='IN STATE' THEN sum(pd.GSTamt)/2 END AS SGSTamt ,case WHEN p.StateType='OUT STATE' THEN isnull(GSTrate,0) END AS IGSTrate,case WHEN p.StateType='OUT STATE' THEN sum(pd.GSTamt) END AS IGSTamt,sum(GSTamt) as Total,GSTrate as Rate,sum(taxableAmt) as Totalamt FROM PurchaseOrder p left  outer  join PurchaseProductDtls pd on p.PPId=pd.PPId inner join  SupplierMaster s on s.StoreId=p.StoreId where p.flag='A' " + ActiveYearForDtls  + "  and s.storename=N'" + EscapeSql(txtCustomerName.Text.Trim()) + "' group by pd.PPId, pd.HSN,pd.taxableAmt,p.StateType,pd.GSTamt,pd.GSTrate,p.InvoiceNo,p.FinalPurAmt,p.Transdate,p.PurAmtDue,p.FinalPurAmt,pd.Itemname,pd.Qty,pd.UOM,pd.PricePerUnit,pd.Total,pd.Discount,pd.TaxableAmt,pd.HSN,pd.DiscountSlab,pd.TotalAmt,s.StoreName,s.Gstinnumber";
                            }
                            else
                            {
                                query = "SELECT distinct  pd.PPId, pd.HSN,pd.taxableAmt,p.InvoiceNo,p.FinalPurAmt,p.Transdate,p.FinalPurAmt,p.PurAmtDue,p.PurAmtDue,pd.Itemname,pd.Qty,pd.UOM,pd.PricePerUnit,pd.Total,pd.Discount,pd.TaxableAmt,pd.HSN,pd.DiscountSlab,pd.TotalAmt,s.StoreName,s.Gstinnumber,case WHEN p.StateType='IN STATE' THEN GSTrate/2 END AS CGSTrate,case WHEN p.StateType='IN STATE' THEN sum(pd.GSTamt)/2 END AS CGSTamt,case WHEN p.StateType='IN STATE' THEN GSTrate/2 END AS SGSTrate,case WHEN p.StateType='IN STATE' THEN sum(pd.GSTamt)/2 END AS SGSTamt ,case WHEN p.StateType='OUT STATE' THEN isnull(GSTrate,0) END AS IGSTrate,case WHEN p.StateType='OUT STATE' THEN sum(pd.GSTamt) END AS IGSTamt,sum(GSTamt) as Total,GSTrate as Rate,sum(taxableAmt) as Totalamt FROM PurchaseOrder p left  outer  join PurchaseProductDtls pd on p.PPId=pd.PPId inner join  SupplierMaster s on s.StoreId=p.StoreId where p.flag='A' group by pd.PPId, pd.HSN,pd.taxableAmt,p.StateType,pd.GSTamt,pd.GSTrate,p.InvoiceNo,p.FinalPurAmt,p.Transdate,p.PurAmtDue,p.FinalPurAmt,pd.Itemname,pd.Qty,pd.UOM,pd.PricePerUnit,pd.Total,pd.Discount,pd.TaxableAmt,pd.HSN,pd.DiscountSlab,pd.TotalAmt,s.StoreName,s.Gstinnumber";
                            }


                        }


                        // The detail rows go under GstPurchase, the table name
                        // PurchaseWithDetailsReport.rpt reads.
                        table_name = "GstPurchase";
                        objdal.dtTransactionForDataSet.Rows.Add(new object[] { table_name, query });

                        DataSet ds = objdal.GetDataSet(objdal.dtTransactionForDataSet);

                        objdal.Print(ds, "PurchaseWithDetailsReport.rpt");


                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Hovering sets the same whole-row selection as a cell click, so rows highlight before any
        /// click.
        /// </summary>
        private void dataGridViewReport_MouseHover(object sender, EventArgs e)
        {
            dataGridViewReport.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
        }

        /// <summary>
        /// Each paging button passes itself, which is how GridViewPaging tells the four moves
        /// apart. Exceptions are only shown.
        /// </summary>
        private void btnFirst_Click(object sender, EventArgs e)
        {
            try
            {
                objdal.GridViewPaging(dataGridViewReport, sender, e, btnFirst);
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
                objdal.GridViewPaging(dataGridViewReport, sender, e, btnPrevious);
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
                objdal.GridViewPaging(dataGridViewReport, sender, e, btnNext);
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
                objdal.GridViewPaging(dataGridViewReport, sender, e, btnLast);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void cbFinancialYear_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Both fragments are emptied first, so a failed rebuild leaves no filter from the
            // previous year.
            ActiveYear = "";
            ActiveYearForDtls = "";

            objdal.GetFYearIdQuery(cbFinancialYear, "", "");
            ActiveYear = DataAccessLayer.DataAccessClass.FyearIdValue;
            objdal.GetFYearIdQuery(cbFinancialYear, "p.", "pd.");
            // GetFYearIdQuery leaves its result in the shared static FyearIdValue, so each field
            // must be read right after its own call. Swapping the order would give both fields the
            // second result. ActiveYear is built with no prefix (the list names the order table "po",
            // its print "p"; no joined table has FYearId), and ActiveYearForDtls with
            // "p." and "pd.", the names the detail print gives its tables.
            ActiveYearForDtls = DataAccessLayer.DataAccessClass.FyearIdValue;

        }

        /// <summary>
        /// Character code 39 is the apostrophe. Marking it handled drops the key, so the name combo
        /// never receives a single quote.
        /// </summary>
        private void txtCustomerName_KeyPress_1(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 39)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// visibility() runs before the binding. Both set lblName, so the binding's label text is
        /// the one that stays.
        /// </summary>
        private void cbSearchCriteria_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                visibility();
                bindCustomerOrUserNameAndProductName();
            }
            catch (Exception ex)
            {
                DataAccessLayer.DataAccessClass.SendExcepToDB(ex);
                MessageBox.Show(ex.Message);
            }
        }

        private void txtCustomerName_SelectedIndexChanged(object sender, EventArgs e)
        {
            
        }

        private void dataGridViewReport_CellClick_1(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // A row index of -1 is the column header and a column index of -1 is the row
                // header; neither holds an order.
                if ((e.RowIndex < 0))
                {
                    return;
                }
                if ((e.ColumnIndex < 0))
                {
                    return;
                }

                // Only the PRINT column acts. Its name, like [STORE NAME] and [PO NUMBER], comes
                // from the aliases in conditionentry.
                if (dataGridViewReport.Columns[e.ColumnIndex].Name == "PRINT")
                {
                    storename = Convert.ToString(dataGridViewReport.Rows[e.RowIndex].Cells["STORE NAME"].Value);
                    store = objCU.getvalue("Select StoreId from SupplierMaster where Storename=N'" + EscapeSql(storename) + "'");
                    billno = Convert.ToString(dataGridViewReport.Rows[e.RowIndex].Cells["PO NUMBER"].Value);
                    // A PO number that converts to an empty string stops the print here, and the
                    // user is asked to pick another row.
                    if (billno == string.Empty)
                    {
                        MessageBox.Show("Please select valid record.");
                    }
                    else
                    {
                        PrintShowBill();
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                DataAccessLayer.DataAccessClass.SendExcepToDB(ex);
            }
        }

        /// <summary>
        /// Builds a single-order report for billno from three queued queries and opens it in a
        /// non-modal viewer. It has no handler of its own, so errors reach the cell-click handler,
        /// which shows and logs them.
        /// </summary>
        public void PrintShowBill()
        {
            string query;
            string table_name = "";
            string startupPath = System.Windows.Forms.Application.StartupPath;

            objdal.dtTransactionForDataSet.Clear();
            objdal.dtTransaction.Clear();
            table_name = "CompanyDtls";
            query = "SELECT * FROM CompanyDtls";
            objdal.dtTransactionForDataSet.Rows.Add(new object[] { table_name, query });
            table_name = "PurchaseOrder";

            // Header, line items and supplier for the order. Both the order row and its detail
            // rows must carry the session FYearId, so an order from another year prints nothing.
            query = "SELECT * FROM PurchaseOrder p inner join PurchaseOrderDtls pd on p.PPId=pd.PPId inner join SupplierMaster s on p.StoreId=s.StoreId where p.PPId='" + EscapeSql(billno) + "' and p.FYearId='" + FYearId + "'and pd.FYearId='" + FYearId + "'";

            objdal.dtTransactionForDataSet.Rows.Add(new object[] { table_name, query });

            table_name = "PurchaseOrderDtls";
            // Tax is totalled per GST rate and state type for the order, with the same halving for
            // IN STATE and full IGST for OUT STATE. TotalTaxAmt sums TotalAmt.
            query = "SELECT distinct  pd.PPId,case WHEN p.StateType='IN STATE' THEN GSTrate/2 END AS CGSTrate,case WHEN p.StateType='IN STATE' THEN sum(pd.GSTamt)/2 END AS CGSTamt,case WHEN p.StateType='IN STATE' THEN GSTrate/2 END AS SGSTrate,case WHEN p.StateType='IN STATE' THEN sum(pd.GSTamt)/2 END AS SGSTamt ,case WHEN p.StateType='OUT STATE' THEN isnull(GSTrate,0) END AS IGSTrate,case WHEN p.StateType='OUT STATE' THEN sum(pd.GSTamt) END AS IGSTamt,sum(GSTamt) as TotalGst,GSTrate as Rate,sum(TotalAmt) as TotalTaxAmt FROM PurchaseOrder p left outer join PurchaseOrderDtls pd on p.PPId=pd.PPId where  p.FYearId='" + FYearId + "' and pd.FYearId='" + FYearId + "' and pd.PPId='" + EscapeSql(billno) + "' group by pd.PPId, GSTrate,p.StateType";
            objdal.dtTransactionForDataSet.Rows.Add(new object[] { table_name, query });

            // The report file is looked up in a Report folder under the application's start-up
            // directory.
            string reportPath = System.IO.Path.Combine(startupPath, "Report\\PurchaseOrderRpt.rpt");

            rd.Load(reportPath);

            DataSet ds = objdal.GetDataSet(objdal.dtTransactionForDataSet);

           
            // This covers the main report only. The loop below gives the CgstRt subreport its own
            // table, and other subreports are given none here.
            rd.SetDataSource(ds);

            foreach (ReportObject reportObject in rd.ReportDefinition.ReportObjects)
            {
                if (reportObject.Kind == CrystalDecisions.Shared.ReportObjectKind.SubreportObject)
                {
                    string reportName = ((SubreportObject)reportObject).SubreportName;


                    ReportDocument subreport = rd.Subreports[reportName];

                    // The subreport is bound only when the data set actually holds a
                    // PurchaseOrderDtls table.
                    if (reportName == "CgstRt" && ds.Tables.Contains("PurchaseOrderDtls"))
                    {
                        DataTable dtForAdditionalDetails = ds.Tables["PurchaseOrderDtls"];
                        subreport.SetDataSource(dtForAdditionalDetails);
                    }

                }
            }
            rd.Refresh();
            ReportViewer reportViewer = new ReportViewer(rd);
            reportViewer.Show();
        }

        /// <summary>
        /// Exports whatever rows the grid currently shows, using the window title as the export's
        /// title.
        /// </summary>
        private void btnExportToExcel_Click(object sender, EventArgs e)
        {
            
                objdal.ExportGridToExcel(dataGridViewReport, this.Text);
           
        }

    }
}
