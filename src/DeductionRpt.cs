/*
 * Builds a deduction report from milk entries and sale receipts, filtered by one of four
 * radio-button modes (date range with name, date range only, name only, contact number). The
 * generate, print and details handlers each assemble their own SQL text from the current control
 * values and the three financial-year filter fragments; only the generate handler fills the grid.
 * Clicking a grid row copies the customer, bill and year values into form fields that
 * PrintShowBill then reads, so a bill can be printed only after a row click. Report queries are
 * queued as (table name, query) rows in objdal.dtTransactionForDataSet and turned into a DataSet
 * before printing.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using DataAccessLayer;
using System.IO;

namespace MelraRia
{
    public partial class DeductionRpt : Form
    {
        /// <summary>
        /// query is shared by the generate handler and PrintShowBill, and each overwrites it before
        /// use.
        /// </summary>
        string companyName, query;
        /// <summary>
        /// Replaced by each grid generation; the grid binds to the current instance.
        /// </summary>
        DataTable dt = new DataTable();
        DataAccessClass objdal = new DataAccessClass();
        CommonUtility objCu = new CommonUtility();
        /// <summary>
        /// One report document is kept for the form and reused: every bill print in the standard
        /// and A5 horizontal formats loads a .rpt file into it before binding data.
        /// </summary>
        ReportDocument rd = new ReportDocument();
        string sGetString = CommonUtility.sDecrpt;
        string UserId = "";
        string FYearId = "";
        string DairyFormAccess = "";

        /// <summary>
        /// Selection state written by dataGridViewReport_CellClick and read by PrintShowBill; the
        /// values stay set from the last clicked row until another row is clicked.
        /// </summary>
        string BillNo = "";
        string CustName = "";
        string Cust = "";
        string Fyearid = "";
        string contno = "";
        string mid = "";
        string Transdt = "";

        /// <summary>
        /// Scratch name for the table being queued in PrintShowBill, reassigned before each queued
        /// query.
        /// </summary>
        string TableName = "";

        /// <summary>
        /// Year filter fragments spliced raw into WHERE clauses; they start empty, so queries carry
        /// no year condition until cbFinancialYear_SelectedIndexChanged has filled them.
        /// </summary>
        string ActiveYear = "";
        string ActiveYearForDtls = "";
        string ActiveYearForMilk = "";
        /// <summary>
        /// Escape closes the form, but the key is still passed on to the base handler afterwards.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if ((keyData == (Keys.Escape)))
            {
                Close();
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        public DeductionRpt()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Doubles each single quote so a quote typed into a value stays inside the SQL string
        /// literal it is placed in; for example O'Neil becomes O''Neil. A null input is returned as
        /// null.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? value : value.Replace("'", "''");
        }

        private void dateTimePickerToDate_ValueChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Shows the filter controls for the checked radio button: rbtdn shows both date pickers
        /// and the name box, rbtd only the dates, rbtn only the name box, and otherwise the contact
        /// box. The else-if chain means the first checked button wins, and the last case only
        /// applies when rbtc is checked.
        /// </summary>
        private void visibility()
        {
            try
            {
                if (rbtdn.Checked == true)
                {
                    lblFromDate.Visible = true;
                    lblToDate.Visible = true;
                    dateTimePickerFromDate.Visible = true;
                    dateTimePickerToDate.Visible = true;
                    lblName.Visible = true;
                    txtCustomerName.Visible = true;
                    lblConNo.Visible = false;
                    txtContactNo.Visible = false;
                    dateTimePickerFromDate.Focus();
                }
                else if (rbtd.Checked == true)
                {
                    lblFromDate.Visible = true;
                    lblToDate.Visible = true;
                    dateTimePickerFromDate.Visible = true;
                    dateTimePickerToDate.Visible = true;
                    lblName.Visible = false;
                    txtCustomerName.Visible = false;
                    lblConNo.Visible = false;
                    txtContactNo.Visible = false;
                    dateTimePickerFromDate.Focus();
                }
                else if (rbtn.Checked == true)
                {
                    txtCustomerName.Select();
                    lblFromDate.Visible = false;
                    lblToDate.Visible = false;
                    dateTimePickerFromDate.Visible = false;
                    dateTimePickerToDate.Visible = false;
                    lblName.Visible = true;
                    txtCustomerName.Visible = true;
                    lblConNo.Visible = false;
                    txtContactNo.Visible = false;
                    txtCustomerName.Select();
                }

                else if (rbtc.Checked == true)
                {
                    lblFromDate.Visible = false;
                    lblToDate.Visible = false;
                    dateTimePickerFromDate.Visible = false;
                    dateTimePickerToDate.Visible = false;
                    lblName.Visible = false;
                    txtCustomerName.Visible = false;
                    lblConNo.Visible = true;
                    txtContactNo.Visible = true;
                    txtContactNo.Focus();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Order matters here: the user and year values are copied first, the transaction table is
        /// created before any handler queues queries into it, and visibility runs before the date
        /// formats are set.
        /// </summary>
        private void DeductionRpt_Load(object sender, EventArgs e)
        {
            try
            {
                companyName = DataAccessClass._CName.ToLower();
                UserId = objdal.UserId;
                FYearId = objdal.FYearId;
                objdal.CreateDtTransationForDataSet();
                visibility();
                setDateFormats();
                // Both text boxes get autocomplete lists drawn from distinct customer names and
                // contact numbers.
                objdal.AutoComplete(txtCustomerName, "SELECT Distinct Custname FROM CustomerMaster");
                objdal.AutoComplete(txtContactNo, "SELECT Distinct Contno FROM CustomerMaster");
                objdal.bindFinancialYear(cbFinancialYear);
                objdal.GridViewReadOnlyTrueFalse(dataGridViewReport, true);
                // With the new-row placeholder turned off, the grid's row count equals the number
                // of data rows, which lblTotalRecords and the print checks rely on.
                objdal.GridViewAllowUserToAddRows(dataGridViewReport, false);
                // Reads the Access value for the menu whose form is 'BillForDairy'; later code
                // treats only the exact text "Yes" as dairy access.
                string FormAccess = "select Access from UserAccess where Menuid=(select Menuid from MenuMaster where Formname='BillForDairy')";
                DairyFormAccess = objCu.getvalue(FormAccess);
                this.Text = label1.Text = "DEDUCTION REPORT";
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Builds a two-part common table expression: PreDate holds the milk entries that match the
        /// chosen mode, and CurrentDate holds the Billpaid of each matching customer's latest
        /// active receipt. Rows from both are joined on customer name. For example, a milk entry
        /// with Deposit 500 and a latest Billpaid of 50 shows DEDUCTION 50 and TOTAL PRICE 550.
        /// </summary>
        private void btnGenerateReport_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Unbinding first means the grid is empty whenever the query returns nothing or
                // throws.
                dataGridViewReport.DataSource = null;
                dataGridViewReport.Refresh();

                string FDate = dateTimePickerFromDate.Text;
                string Tdate = dateTimePickerToDate.Text;
                // The picker text is in dd-MM-yyyy form, so parsing depends on the current culture
                // accepting that order.
                DateTime Fdate1 = Convert.ToDateTime(FDate);
                DateTime Tdate1 = Convert.ToDateTime(Tdate);
                // A from date later than the to date stops here, before any query is built; equal
                // dates are allowed.
                if (Fdate1 > Tdate1)
                {
                    MessageBox.Show("Please enter valid dates !");
                }
                else
                {
                    // Grouping PreDate by every selected column collapses duplicate milk rows, so
                    // identical entries appear once.
                    query = "with PreDate as (select ci.Custname ,ci.CustCode ,m.Qty ,Ltr ,m.Deposit,m.TransDt ,M.FYEARID,m.Mid from MilkEntryDtls m ";
                    query = query + " inner join CustomerMaster ci on m.Custid=ci.Custid where   ";
                    // The date bounds are spliced in as DateTime.ToString() output in the current
                    // culture, which SQL Server must be able to read with style 103 (dd/mm/yyyy).
                    // The receipt subquery takes the highest SaleRecId per customer as the latest
                    // receipt, and only receipts with Flag 'A' count.
                    if (rbtdn.Checked)
                        query = query + "  m.TransDt between Convert(date,'" + Fdate1 + "',103) and Convert(date,'" + Tdate1 + "',103)  and ci.Custname=N'" + EscapeSql(txtCustomerName.Text.Trim()) + "' " + ActiveYearForMilk + "  GROUP BY ci.Custname,ci.CustCode,m.TransDt ,m.Qty,Ltr,m.Deposit,m.Mid,M.FYEARID )," +

                                                " CurrentDate as (select ci.Custname ,ci.CustCode ,isnull(b.Billpaid,0) AS [RATE] from  SaleReceiptDtls b  inner join CustomerMaster ci on B.Custid=ci.Custid where b.Receptdate between Convert(date,'" + Fdate1 + "',103) and Convert(date,'" + Tdate1 + "',103) and B.Flag='A' and SaleRecId in (select Max(SaleRecId) from SaleReceiptDtls where Custid in (SELECT Distinct Custid from CustomerMaster where Custname=N'" + EscapeSql(txtCustomerName.Text.Trim()) + "') group by Custid) " + ActiveYear + "  ";
                    else if (rbtd.Checked)
                        query = query + "  m.TransDt between Convert(date,'" + Fdate1 + "',103) and Convert(date,'" + Tdate1 + "',103) " + ActiveYearForMilk + "  GROUP BY ci.Custname,ci.CustCode,m.TransDt ,m.Qty,Ltr,m.Deposit,m.Mid,M.FYEARID )," +

                                                "CurrentDate as (select ci.Custname ,ci.CustCode ,isnull(b.Billpaid,0) AS [RATE] from  SaleReceiptDtls b  inner join CustomerMaster ci on B.Custid=ci.Custid where b.Receptdate between Convert(date,'" + Fdate1 + "',103) and Convert(date,'" + Tdate1 + "',103) and B.Flag='A' and SaleRecId in (select Max(SaleRecId) from SaleReceiptDtls where Custid in (SELECT Distinct Custid from CustomerMaster) group by Custid) " + ActiveYear + "  ";

                    else if (rbtn.Checked)
                        query = query + "  ci.Custname=N'" + EscapeSql(txtCustomerName.Text.Trim()) + "' " + ActiveYearForMilk + "  GROUP BY ci.Custname,ci.CustCode,m.TransDt ,m.Qty,Ltr,m.Deposit,m.Mid,M.FYEARID ), " +

                                                "CurrentDate as (select ci.Custname ,ci.CustCode ,isnull(b.Billpaid,0) AS [RATE] from  SaleReceiptDtls b  inner join CustomerMaster ci on B.Custid=ci.Custid where  B.Flag='A' and SaleRecId in (select Max(SaleRecId) from SaleReceiptDtls where Custid in (SELECT Distinct Custid from CustomerMaster where Custname=N'" + EscapeSql(txtCustomerName.Text.Trim()) + "') group by Custid) " + ActiveYear + "  ";
                    else
                        query = query + "  ci.Contno=N'" + EscapeSql(txtContactNo.Text.Trim()) + "' " + ActiveYearForMilk + "  GROUP BY ci.Custname,ci.CustCode,m.TransDt ,m.Qty,Ltr,m.Deposit,m.Mid,M.FYEARID ), " +

                                                "CurrentDate as (select ci.Custname ,ci.CustCode ,isnull(b.Billpaid,0) AS [RATE] from  SaleReceiptDtls b  inner join CustomerMaster ci on B.Custid=ci.Custid where  B.Flag='A' and SaleRecId in (select Max(SaleRecId) from SaleReceiptDtls where Custid in (SELECT Distinct Custid from CustomerMaster where Contno=N'" + EscapeSql(txtContactNo.Text.Trim()) + "') group by Custid) " + ActiveYear + " ";

                    // Every mode branch leaves the CurrentDate WHERE clause open, and this line
                    // closes it with its GROUP BY and parenthesis, so it must always follow one of
                    // the branches. The final select adds Deposit and RATE to give TOTAL PRICE and
                    // adds a constant PRINT column that the cell-click handler looks for.
                    query = query + "  GROUP BY ci.Custname,ci.CustCode,b.Billpaid)" +

                    "select p.Custname AS [CUSTOMER NAME],p.CustCode AS [CUSTOMER CODE],p.Qty as QTY,Ltr as LTR,p.Deposit AS [DEPOSITE],cd.[RATE] as [DEDUCTION],p.Deposit+cd.[RATE]  as [TOTAL PRICE],p.TransDt AS [BILL DATE],'PRINT' AS 'PRINT',P.FYEARID,P.Mid from preDate p " +
                                "inner join CurrentDate cd on p.Custname =cd.Custname ";
                    // Column names such as CUSTOMER NAME, BILL DATE, FYEARID, Mid and PRINT come
                    // from the aliases above, and dataGridViewReport_CellClick reads cells by
                    // those exact names.
                    dt = objdal.GetDataTable(query);
                    if (dt.Rows.Count > 0)
                    {
                        dataGridViewReport.DataSource = dt;
                        dataGridViewReport.Refresh();
                        // With dairy access only the Mid column is hidden; otherwise the listed
                        // bill columns are passed for hiding.
                        if (DairyFormAccess == "Yes")
                        {
                            string[] a = { "Mid" };
                            objdal.GridColumnVisibleFalse(dataGridViewReport, a);
                        }
                        else
                        {
                            string[] r = { "Custadd", "Totalbillamt", "Billdiscount", "BankName", "Chequekdtls", "Flag" };
                            objdal.GridColumnVisibleFalse(dataGridViewReport, r);
                        }
                        lblTotalRecords.Text = dataGridViewReport.Rows.Count.ToString();
                    }
                    else
                    {
                        dataGridViewReport.DataSource = null;
                        dataGridViewReport.Refresh();
                        MessageBox.Show("No Records Found");
                    }
                }
            }
            catch (Exception ex)
            {
            }

        }

        /// <summary>
        /// Replaces the grid's columns with eight unbound, named columns and sets the first to 65
        /// pixels wide.
        /// </summary>
        private void addDataGridHeaders()
        {
            dataGridViewReport.ColumnCount = 8;
            dataGridViewReport.Columns[0].Name = "BILL NO";
            dataGridViewReport.Columns[1].Name = "CUSTOMER NAME";
            dataGridViewReport.Columns[2].Name = "CUSTOMER CONTACT";
            dataGridViewReport.Columns[3].Name = "TOTAL PRICE";
            dataGridViewReport.Columns[4].Name = "PAID AMOUNT";
            dataGridViewReport.Columns[5].Name = "PENDING AMOUNT";
            dataGridViewReport.Columns[6].Name = "BILL DATE";
            dataGridViewReport.Columns[7].Name = "NEXT DATE";
            dataGridViewReport.Columns[0].Width = 65;
        }

        /// <summary>
        /// The dd-MM-yyyy custom format sets the picker Text that the click handlers later parse
        /// with Convert.ToDateTime.
        /// </summary>
        private void setDateFormats()
        {
            dateTimePickerFromDate.Format = DateTimePickerFormat.Custom;
            dateTimePickerToDate.Format = DateTimePickerFormat.Custom;
            dateTimePickerFromDate.CustomFormat = "dd-MM-yyyy";
            dateTimePickerToDate.CustomFormat = "dd-MM-yyyy";
        }

        /// <summary>
        /// Rebuilds the deduction query from the current controls rather than from the grid's rows,
        /// so the grid only has to be non-empty; changing the filters after generating prints the
        /// new filter's data. The aliases here match the fields of BillReportDairy.rpt.
        /// </summary>
        private void btnPrint_Click(object sender, System.EventArgs e)
        {
            try
            {
                if (dataGridViewReport.Rows.Count != 0)
                {
                    string FDate = dateTimePickerFromDate.Text;
                    string Tdate = dateTimePickerToDate.Text;
                    DateTime Fdate1 = Convert.ToDateTime(FDate);
                    DateTime Tdate1 = Convert.ToDateTime(Tdate);
                    if (Fdate1 > Tdate1)
                    {
                        MessageBox.Show("Please enter valid dates !");
                    }
                    else
                    {
                        
                        // Clearing first drops queries queued by an earlier print, so the DataSet
                        // only holds the two tables added below.
                        objdal.dtTransactionForDataSet.Clear();

                        string newTableName = "";
                        string newQuery = "";
                        newTableName = "CompanyDtls";
                        newQuery = "SELECT * FROM CompanyDtls ";
                        // Company details are queued first under the CompanyDtls table name, which
                        // the report expects alongside the Bill table.
                        objdal.dtTransactionForDataSet.Rows.Add(newTableName, newQuery);

                        string strReportName = "BillReportDairy.rpt";
                        newQuery = "with PreDate as (select ci.Custname ,ci.CustCode ,m.Qty ,Ltr ,m.Deposit,m.TransDt ,M.FYEARID,m.Mid from MilkEntryDtls m ";
                        newQuery = newQuery + " inner join CustomerMaster ci on m.Custid=ci.Custid where   ";

                        if (rbtdn.Checked)
                            newQuery = newQuery + "  m.TransDt between Convert(date,'" + Fdate1 + "',103) and Convert(date,'" + Tdate1 + "',103)  and ci.Custname=N'" + EscapeSql(txtCustomerName.Text.Trim()) + "' " + ActiveYearForMilk + "  GROUP BY ci.Custname,ci.CustCode,m.TransDt ,m.Qty,Ltr,m.Deposit,m.Mid,M.FYEARID )," +

                                           " CurrentDate as (select ci.Custname ,ci.CustCode ,isnull(b.Billpaid,0) AS [RATE] from  SaleReceiptDtls b  inner join CustomerMaster ci on B.Custid=ci.Custid where b.Receptdate between Convert(date,'" + Fdate1 + "',103) and Convert(date,'" + Tdate1 + "',103) and B.Flag='A' and SaleRecId in (select Max(SaleRecId) from SaleReceiptDtls where Custid in (SELECT Distinct Custid from CustomerMaster where Custname=N'" + EscapeSql(txtCustomerName.Text.Trim()) + "') group by Custid) " + ActiveYear + "  ";

                        else if (rbtd.Checked)
                            newQuery = newQuery + "  m.TransDt between Convert(date,'" + Fdate1 + "',103) and Convert(date,'" + Tdate1 + "',103) " + ActiveYearForMilk + "  GROUP BY ci.Custname,ci.CustCode,m.TransDt ,m.Qty,Ltr,m.Deposit,m.Mid,M.FYEARID )," +

                                                "CurrentDate as (select ci.Custname ,ci.CustCode ,isnull(b.Billpaid,0) AS [RATE] from  SaleReceiptDtls b  inner join CustomerMaster ci on B.Custid=ci.Custid where b.Receptdate between Convert(date,'" + Fdate1 + "',103) and Convert(date,'" + Tdate1 + "',103) and B.Flag='A' and SaleRecId in (select Max(SaleRecId) from SaleReceiptDtls where Custid in (SELECT Distinct Custid from CustomerMaster) group by Custid) " + ActiveYear + "  ";
                        else if (rbtn.Checked)
                            newQuery = newQuery + "  ci.Custname=N'" + EscapeSql(txtCustomerName.Text.Trim()) + "' " + ActiveYearForMilk + "  GROUP BY ci.Custname,ci.CustCode,m.TransDt ,m.Qty,Ltr,m.Deposit,m.Mid,M.FYEARID ), " +

                                                     "CurrentDate as (select ci.Custname ,ci.CustCode ,isnull(b.Billpaid,0) AS [RATE] from  SaleReceiptDtls b  inner join CustomerMaster ci on B.Custid=ci.Custid where  B.Flag='A' and SaleRecId in (select Max(SaleRecId) from SaleReceiptDtls where Custid in (SELECT Distinct Custid from CustomerMaster where Custname=N'" + EscapeSql(txtCustomerName.Text.Trim()) + "') group by Custid) " + ActiveYear + "  ";
                        else
                            newQuery = newQuery + "  ci.Contno=N'" + EscapeSql(txtContactNo.Text.Trim()) + "' " + ActiveYearForMilk + "  GROUP BY ci.Custname,ci.CustCode,m.TransDt ,m.Qty,Ltr,m.Deposit,m.Mid,M.FYEARID ), " +
                                                     "CurrentDate as (select ci.Custname ,ci.CustCode ,isnull(b.Billpaid,0) AS [RATE] from  SaleReceiptDtls b  inner join CustomerMaster ci on B.Custid=ci.Custid where  B.Flag='A' and SaleRecId in (select Max(SaleRecId) from SaleReceiptDtls where Custid in (SELECT Distinct Custid from CustomerMaster where Contno=N'" + EscapeSql(txtContactNo.Text.Trim()) + "') group by Custid) " + ActiveYear + " ";

                        // Closes the CurrentDate clause left open by each branch. Its aliases
                        // Custid, DrFee, Finalbillamt and Billdate differ from the grid's captions
                        // because they have to match the report's field names.
                        newQuery = newQuery + "  GROUP BY ci.Custname,ci.CustCode,b.Billpaid)" +

                        "select p.Custname,p.CustCode as Custid,p.Qty,Ltr ,p.Deposit,cd.[RATE] as DrFee,p.Deposit+cd.[RATE] as Finalbillamt,p.TransDt AS Billdate from preDate p " +
                                    "inner join CurrentDate cd on p.Custname =cd.Custname ";
                        newTableName = "Bill";
                        objdal.dtTransactionForDataSet.Rows.Add(newTableName, newQuery);
                       
                       // Each queued row's query fills a table named after that row's first
                       // column.
                       DataSet ds = objdal.GetDataSet(objdal.dtTransactionForDataSet);
                        objdal.Print(ds, strReportName);
                    }
                }
                else
                {
                    MessageBox.Show("No Data for printing !");
                }
            }
            catch (Exception ex)
            {
            }
        }

        private void dateTimePickerFromDate_ValueChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Upper-cases a character typed at the start of the box, so for example typing "r" into an
        /// empty box gives "R".
        /// </summary>
        private void txtCustomerName_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (txtCustomerName.SelectionStart == 0)
            {
                e.KeyChar = char.ToUpper(e.KeyChar);
            }
            objdal.KeyPressForSingleQuoteRestriction(sender, e);
        }

        /// <summary>
        /// Enter in the name box moves focus to the generate button.
        /// </summary>
        private void txtCustomerName_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
                btnGenerateReport.Select();
        }

        /// <summary>
        /// CheckedChanged fires for both the button being checked and the one being cleared, so
        /// visibility runs twice per switch; it reads only the current state, so the second call
        /// changes nothing.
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
        /// Clicks on the header row or row-header column report index -1 and are ignored. For any
        /// other cell the row's values are copied into the selection fields, and the bill is
        /// printed only when the clicked column is PRINT.
        /// </summary>
        private void dataGridViewReport_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.RowIndex == -1)
                    return;
                if (e.ColumnIndex == -1)
                    return;

                CustName = Convert.ToString(dataGridViewReport.Rows[e.RowIndex].Cells["CUSTOMER NAME"].Value);
                // Looks up the customer id by exact name, so the name shown in the grid must match
                // CustomerMaster.
                Cust = objCu.getvalue("Select CustId from CustomerMaster where CustName=N'" + EscapeSql(CustName) + "'");

                if (DairyFormAccess != "Yes")
                    BillNo = Convert.ToString(dataGridViewReport.Rows[e.RowIndex].Cells["BILL NO"].Value);
                Fyearid = Convert.ToString(dataGridViewReport.Rows[e.RowIndex].Cells["FYEARID"].Value);

                if (DairyFormAccess == "Yes")
                {
                    // With dairy access the Mid value serves as both the bill number checked below
                    // and the milk entry id that PrintShowBill filters on.
                    BillNo = mid = Convert.ToString(dataGridViewReport.Rows[e.RowIndex].Cells["Mid"].Value);
                    // The grid's DateTime is converted to text in the current culture, and
                    // PrintShowBill later passes that text to Convert(date, ..., 103).
                    Transdt = Convert.ToString(dataGridViewReport.Rows[e.RowIndex].Cells["BILL DATE"].Value);
                }

                if (dataGridViewReport.Columns[e.ColumnIndex].Name == "PRINT")
                {
                    // An empty bill number, for example from a blank Mid cell, shows a message
                    // instead of printing.
                    if (BillNo == string.Empty)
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
            }
        }

        /// <summary>
        /// Prints the bill for the row last clicked, using the customer, bill, year, mid and date
        /// fields set by dataGridViewReport_CellClick. Dairy access prints a deposit summary;
        /// otherwise the bill layout comes from the year's BillConfig setting.
        /// </summary>
        public void PrintShowBill()
        {
            try
            {
                // Removes earlier queued queries so only this bill's tables reach the DataSet.
                objdal.dtTransactionForDataSet.Rows.Clear();
                if (DairyFormAccess == "Yes")
                {
                    DateTime todate = Convert.ToDateTime(dateTimePickerToDate.Text);
                    // t1 sums the deposit for the clicked entry's Mid, t2 sums the customer's
                    // deposits up to that entry's date, t3 takes the Billpaid of the latest active
                    // receipt, and t4 sums the dues of active bills up to the to-date picker. t1,
                    // t2 and t3 are inner-joined, so a customer with no active receipt gives no
                    // row, while t4 is left-joined and its Billdue can be null. For example,
                    // Deposit 200 and BillPaid 30 give Totalbillamt 230.
                    query = "with t1 as (select ISNULL(SUM(Deposit),0) AS Deposit,m.Custid,CustCode,Custname from MilkEntryDtls m " +
                            "inner join CustomerMaster cm on m.Custid=cm.Custid where  m.mid=N'" + EscapeSql(mid) + "'  and m.fYearId='" + EscapeSql(Fyearid) + "' " +
                            "group by m.Custid,CustCode,Custname)," +
                            "t2 as (select ISNULL(SUM(Deposit),0) AS TotalDeposit,m.Custid  from MilkEntryDtls m " +
                            "inner join CustomerMaster cm on m.Custid=cm.Custid where m.TransDt<=Convert(date,'" + EscapeSql(Transdt) + "',103) and m.fYearId='" + EscapeSql(Fyearid) + "' " +
                            " and m.Custid=N'" + EscapeSql(Cust) + "' group by m.Custid)," +
                            "t3 as (select ci.CustId,isnull(b.Billpaid,0) AS [RATE] from  SaleReceiptDtls b " +
                            " inner join CustomerMaster ci on B.Custid=ci.Custid where " +
                            " B.Flag='A'  and SaleRecId in (select Max(SaleRecId) from SaleReceiptDtls where Custid=N'" + EscapeSql(Cust) + "' group by Custid) " +
                            "GROUP BY b.Billpaid,ci.CustId)," +
                            "t4 as (select ISNULL(sum(Billdue),0) as Billdue,b.Custid from Bill b inner join CustomerMaster cm on b.Custid=cm.Custid " +
                            " where  b.fYearId='" + EscapeSql(Fyearid) + "' and  b.Billdate<=Convert(date,'" + todate.ToString() + "',103)  and b.Custid=N'" + EscapeSql(Cust) + "' and b.Flag='A' group by b.Custid) " +
                            " select t1.CustCode,t1.Custname,t1.Deposit,t3.[RATE] as BillPaid,t1.Deposit+t3.[RATE] as Totalbillamt,t2.TotalDeposit,t4.Billdue from t1 " +
                            "inner join t2 on t1.CustId=t2.CustId " +
                            " inner join t3 on t1.CustId=t3.CustId " +
                            "left outer join t4 on t3.Custid=t4.Custid ";

                    TableName = "Bill";
                    objdal.dtTransactionForDataSet.Rows.Add(TableName, query);
                    DataSet ds = objdal.GetDataSet(objdal.dtTransactionForDataSet);
                    objdal.Print(ds, "DairyDtlsRpt.rpt");
                }
                else
                {
                    // Text written into the report's Text4 header object in the standard and A5
                    // horizontal layouts.
                    string culture = "DUPLICATE COPY";

                    string BillFormat = objCu.getvalue("SELECT BillFormat From BillConfig where Fyearid='" + EscapeSql(Fyearid) + "'");
                    // An empty or missing setting for the year falls back to the standard layout.
                    if (string.IsNullOrEmpty(BillFormat))
                    {
                        BillFormat = "STANDARD FORMAT";
                    }
                    // Pending balance is the sum of BillDue over the customer's other bills, with
                    // no year condition, so bills from every year count.
                    string valpen = objCu.getvalue("SELECT ISNULL( SUM(BillDue),0) FROM bill  WHERE billno!=N'" + EscapeSql(BillNo) + "' AND CUSTID='" + EscapeSql(Cust) + "'");
                    string OpeningBal = objCu.getvalue("select OpeningBal from  CustomerOpening where fYearId='" + EscapeSql(Fyearid) + "' AND CUSTID='" + EscapeSql(Cust) + "' ");
                    objdal.dtTransactionForDataSet.Clear();
                    DataTable dtData = new DataTable();
                    dtData.Clear();

                    string reportPath = Application.StartupPath;
                    // The simple layout queues four tables (company, customer with opening
                    // balance, bill lines and bill config) and hands them to objdal.Print.
                    if (BillFormat == "SIMPLE FORMAT")
                    {
                        TableName = "CompanyDtls";
                        query = "SELECT * FROM CompanyDtls ";
                        objdal.dtTransactionForDataSet.Rows.Add(TableName, query);


                        TableName = "CustomerMaster";
                        query = "select * from CustomerMaster cm " +
                        " inner join CustomerOpening co on co.Custid=cm.Custid " +
                        "where co.fYearId='" + EscapeSql(Fyearid) + "' AND cm.CUSTID='" + EscapeSql(Cust) + "' ";
                        objdal.dtTransactionForDataSet.Rows.Add(TableName, query);

                        TableName = "Bill";
                        // Here valpen is spliced unquoted as a numeric expression, so it must be
                        // number text; for example "1250.00" becomes "1250.00 AS valpen". The
                        // WHERE conditions on b, bd and bc columns drop the extra rows the full
                        // outer joins would add, so only matched rows for this bill, customer and
                        // year remain.
                        query = "SELECT *,p.ItemDesc,b.HandOver,b.Vehicle,b.Location ," + valpen + " AS valpen,'" + EscapeSql(OpeningBal) + "' as OpeningBal " +
                       "FROM bill b  INNER  JOIN BillDtls bd " +
                       " on bd.BillNo=b.BillNo full OUTER JOIN BillConfig bc on bc.BillConfigID is not null " +
                       "full outer join ProductDtls p on bd.Itemname=p.Itemname where " +
                       "b.flag='A' and bd.Flag='A' and " +
                       "  b.BillNo='" + EscapeSql(BillNo) + "' and bd.fYearId='" + EscapeSql(Fyearid) + "' and b.fYearId='" + EscapeSql(Fyearid) + "' AND b.CUSTID='" + EscapeSql(Cust) + "' and  bc.FYearID='" + EscapeSql(Fyearid) + "'";
                        objdal.dtTransactionForDataSet.Rows.Add(TableName, query);

                        TableName = "BillConfig";
                        query = "SELECT * FROM BillConfig WHERE fYearId='" + EscapeSql(Fyearid) + "'";
                        objdal.dtTransactionForDataSet.Rows.Add(TableName, query);
                        DataSet ds = objdal.GetDataSet(objdal.dtTransactionForDataSet);
                        objdal.Print(ds, "BillGenerateSimple.rpt");
                    }
                    else if (BillFormat == "A5 VERTICAL" || BillFormat == "STANDARD FORMAT" || BillFormat == "TRANSPORT FORMAT" || BillFormat == "DAIRY FORMAT" || BillFormat == "A5 VERTICAL2")
                    {
                        string Column = "";
                        if (BillFormat == "A5 VERTICAL2")
                        {
                            // For A5 VERTICAL2 the item name is composed as name~description HSN
                            // UOM, with ISNULL keeping a missing part from nulling the whole text.
                            // It is listed ahead of *, so it comes first in each row.
                            Column = " bd.Itemname+'~'+ISNULL(p.ItemDesc,'')+' '+ISNULL(bd.HSN,'')+' '+ISNULL(bd.UOM,'') as Itemname, ";
                        }
                        TableName = "CompanyDtls";
                        query = "SELECT * FROM CompanyDtls";
                        objdal.dtTransactionForDataSet.Rows.Add(TableName, query);

                        TableName = "Bill";
                        query = "SELECT " + Column + " *,p.ItemDesc,'" + EscapeSql(valpen) + "' AS valpen,'" + EscapeSql(OpeningBal) + "' as OpeningBal,b.HandOver,b.Vehicle,b.Location FROM bill b " +
                            "inner join CustomerMaster ci on b.Custid=ci.Custid " +
                            "full OUTER JOIN BillDtls bd " +
                              "on bd.BillNo=b.BillNo  full OUTER JOIN BillConfig bc on " +
                              "bc.BillConfigID is not null " +
                             "full outer join ProductDtls p on bd.Itemname=p.Itemname where " +
                             "b.BillNo='" + EscapeSql(BillNo) + "' AND BD.FLAG='A' AND B.FLAG='A' AND B.FYEARID='" + EscapeSql(Fyearid) + "' AND BD.FYEARID='" + EscapeSql(Fyearid) + "' and  bc.FYearID='" + EscapeSql(Fyearid) + "'";
                        objdal.dtTransactionForDataSet.Rows.Add(TableName, query);

                        TableName = "dtbilldtls";
                        // Produces one tax row per GST rate for the bill. In state, the rate and
                        // the summed GST are split in half between CGST and SGST; out of state,
                        // the full values go to IGST. For example, rate 18 with GSTamt totalling
                        // 90 gives CGST 9/45 and SGST 9/45 in state, or IGST 18/90 out of state.
                        query = "SELECT distinct bd.BillNo, case WHEN b.StateType='IN STATE' THEN GSTrate/2 END AS CGSTrate,case WHEN b.StateType='IN STATE' THEN sum(bd.GSTamt)/2 END AS CGSTamt,case WHEN b.StateType='IN STATE' THEN GSTrate/2 END AS SGSTrate,case WHEN b.StateType='IN STATE' THEN sum(bd.GSTamt)/2 END AS SGSTamt ,case WHEN b.StateType='OUT STATE' THEN isnull(GSTrate,0) END AS IGSTrate,case WHEN b.StateType='OUT STATE' THEN sum(bd.GSTamt) END AS IGSTamt,sum(GSTamt) as Total,GSTrate as Rate,sum(taxableAmt) as Totalamt FROM Bill b left  outer  join " +
                            "billdtls bd on b.BillNo=bd.BillNo where  b.FYearId='" + EscapeSql(Fyearid) + "' and bd.FYearId='" + EscapeSql(Fyearid) + "' and b.Flag='A' and bd.Flag='A' and bd.BillNo='" + EscapeSql(BillNo) + "' group by bd.BillNo, GSTrate,b.StateType";
                        objdal.dtTransactionForDataSet.Rows.Add(TableName, query);

                        TableName = "CratesTransaction";
                        // Crate movements are limited to this bill, year and customer.
                        query = "select * from CratesTransaction c INNER JOIN Bill b ON c.BillNo=b.BillNo " +
                            "where c.FYearId='" + EscapeSql(Fyearid) + "' and b.FYearId='" + EscapeSql(Fyearid) + "' and b.BillNo='" + EscapeSql(BillNo) + "' AND c.Custid='" + EscapeSql(Cust) + "'";
                        objdal.dtTransactionForDataSet.Rows.Add(TableName, query);

                        String strReportPath = "";
                        // TRANSPORT FORMAT is the only remaining value of the five, so it takes
                        // the final else.
                        if (BillFormat == "STANDARD FORMAT")
                        {
                            strReportPath = Path.Combine(reportPath, "Report\\BillGenerateStandard.rpt");
                        }
                        else if (BillFormat == "A5 VERTICAL")
                        {
                            strReportPath = Path.Combine(reportPath, "Report\\BillGenerateA5Vertical.rpt");
                        }
                        else if (BillFormat == "DAIRY FORMAT")
                        {
                            strReportPath = Path.Combine(reportPath, "Report\\DairyBillformat2.rpt");
                        }
                        else if (BillFormat == "A5 VERTICAL2")
                        {
                            strReportPath = Path.Combine(reportPath, "Report\\BillGenerateA5Vertical2.rpt");
                        }
                        else
                        {
                            strReportPath = Path.Combine(reportPath, "Report\\TransportBillFormat.rpt");
                        }
                        // The report must be loaded before binding, because SetDataSource and the
                        // subreport lookups act on the loaded definition.
                        rd.Load(strReportPath);

                        DataSet ds = objdal.GetDataSet(objdal.dtTransactionForDataSet);
                        rd.SetDataSource(ds);

                        // Set data for subreports
                        foreach (ReportObject reportObject in rd.ReportDefinition.ReportObjects)
                        {
                            // Only the subreport named CgstRt is bound separately, to the tax
                            // table; other subreports keep what the main SetDataSource gave them.
                            if (reportObject.Kind == ReportObjectKind.SubreportObject)
                            {
                                SubreportObject subreportObject = (SubreportObject)reportObject;
                                string subreportName = subreportObject.SubreportName;
                                ReportDocument subreport = rd.Subreports[subreportName];
                                if (subreportName == "CgstRt" && ds.Tables.Contains("dtbilldtls"))
                                {
                                    DataTable taxData = ds.Tables["dtbilldtls"];
                                    subreport.SetDataSource(taxData);
                                }
                            }
                        }


                        ((TextObject)rd.ReportDefinition.Sections["Section1"].ReportObjects["Text4"]).Text = culture;
                        // The header text is set before Refresh so the viewer shows it.
                        rd.Refresh();
                        ReportViewer rv = new ReportViewer(rd);
                        rv.Show();
                    }
                    else if (BillFormat == "A5 HORIZONTAL")
                    {
                        // This layout binds plain tables instead of a named DataSet: bill lines,
                        // tax rows and company details are each fetched directly.
                        dtData = objdal.GetDataTable("SELECT * ,p.ItemDesc FROM bill b inner join CustomerMaster ci on b.Custid=ci.Custid full OUTER JOIN BillDtls bd  on bd.BillNo=b.BillNo full OUTER JOIN BillConfig bc on bc.BillConfigID is not null " +
                           "full outer join ProductDtls p on bd.Itemname=p.Itemname where " +
                            " b.Flag='A' and bd.Flag='A' and b.BillNo='" + EscapeSql(BillNo) + "'  and bd.fYearId='" + EscapeSql(Fyearid) + "' and b.fYearId='" + EscapeSql(Fyearid) + "' AND CI.CUSTID='" + EscapeSql(Cust) + "' and  bc.FYearID='" + EscapeSql(Fyearid) + "'");
                        DataTable dttax = objdal.GetDataTable("SELECT distinct bd.BillNo, case WHEN b.StateType='IN STATE' THEN GSTrate/2 END AS CGSTrate,case WHEN b.StateType='IN STATE' THEN sum(bd.GSTamt)/2 END AS CGSTamt,case WHEN b.StateType='IN STATE' THEN GSTrate/2 END AS SGSTrate,case WHEN b.StateType='IN STATE' THEN sum(bd.GSTamt)/2 END AS SGSTamt ,case WHEN b.StateType='OUT STATE' THEN isnull(GSTrate,0) END AS IGSTrate,case WHEN b.StateType='OUT STATE' THEN sum(bd.GSTamt) END AS IGSTamt,sum(GSTamt) as Total,GSTrate as Rate,sum(taxableAmt) as Totalamt FROM Bill b left  outer  join " +
                            "billdtls bd on b.BillNo=bd.BillNo where  b.FYearId='" + EscapeSql(Fyearid) + "' and bd.FYearId='" + EscapeSql(Fyearid) + "' and b.Flag='A' and bd.Flag='A' and bd.BillNo='" + EscapeSql(BillNo) + "' group by bd.BillNo, GSTrate,b.StateType");
                        DataTable dtCompany = objdal.GetDataTable("select * from CompanyDtls");

                        String strReportPath = Path.Combine(reportPath, "Report\\BillGenerateA5Horizontal.rpt");
                        rd.Load(strReportPath);

                        // Tax totals are written into fixed text objects, one pair per rate of 0,
                        // 5, 12, 18 and 28. Rates are matched by their text, so the Rate value
                        // must render exactly as those digits, and a rate outside that list is not
                        // shown.
                        if (dttax.Rows.Count > 0)
                        {
                            foreach (DataRow dr in dttax.Rows)
                            {
                                if (dr["Rate"].ToString() == "0")
                                {
                                    ((TextObject)this.rd.ReportDefinition.Sections["Section4"].ReportObjects["Text45"]).Text = dr["Total"].ToString();
                                    ((TextObject)this.rd.ReportDefinition.Sections["Section4"].ReportObjects["Text11"]).Text = dr["Totalamt"].ToString();
                                }
                                if (dr["Rate"].ToString() == "5")
                                {
                                    ((TextObject)this.rd.ReportDefinition.Sections["Section4"].ReportObjects["Text46"]).Text = dr["Total"].ToString();
                                    ((TextObject)this.rd.ReportDefinition.Sections["Section4"].ReportObjects["Text14"]).Text = dr["Totalamt"].ToString();
                                }
                                if (dr["Rate"].ToString() == "12")
                                {
                                    ((TextObject)this.rd.ReportDefinition.Sections["Section4"].ReportObjects["Text47"]).Text = dr["Total"].ToString();
                                    ((TextObject)this.rd.ReportDefinition.Sections["Section4"].ReportObjects["Text15"]).Text = dr["Totalamt"].ToString();
                                }
                                if (dr["Rate"].ToString() == "18")
                                {
                                    ((TextObject)this.rd.ReportDefinition.Sections["Section4"].ReportObjects["Text48"]).Text = dr["Total"].ToString();
                                    ((TextObject)this.rd.ReportDefinition.Sections["Section4"].ReportObjects["Text16"]).Text = dr["Totalamt"].ToString();
                                }
                                if (dr["Rate"].ToString() == "28")
                                {
                                    ((TextObject)this.rd.ReportDefinition.Sections["Section4"].ReportObjects["Text49"]).Text = dr["Total"].ToString();
                                    ((TextObject)this.rd.ReportDefinition.Sections["Section4"].ReportObjects["Text18"]).Text = dr["Totalamt"].ToString();
                                }
                            }
                        }
                        // Binding order follows the report's table order: index 0 takes the bill
                        // rows and index 1 the company details.
                        rd.SetDataSource(dtData);

                        ((TextObject)rd.ReportDefinition.Sections["Section1"].ReportObjects["Text4"]).Text = culture;
                        rd.Database.Tables[0].SetDataSource(dtData);
                        rd.Database.Tables[1].SetDataSource(dtCompany);
                        rd.Refresh();
                        ReportViewer rv = new ReportViewer(rd);
                        rv.Show();
                    }
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Prints a per-line bill report over the Bill and billdtls tables, filtered by the same
        /// radio-button modes and the ActiveYearForDtls fragment. As with printing, the grid only
        /// has to be non-empty; the query is rebuilt from the current controls.
        /// </summary>
        private void btndetails_Click(object sender, System.EventArgs e)
        {
            try
            {
                if (dataGridViewReport.Rows.Count != 0)
                {
                    string FDate = dateTimePickerFromDate.Text;
                    string Tdate = dateTimePickerToDate.Text;
                    DateTime Fdate1 = Convert.ToDateTime(FDate);
                    DateTime Tdate1 = Convert.ToDateTime(Tdate);
                    if (Fdate1 > Tdate1)
                    {
                        MessageBox.Show("Please enter valid dates !");
                    }
                    else
                    {
                        // Clearing drops queries queued by earlier prints before CompanyDtls and
                        // BillReport are added.
                        objdal.dtTransactionForDataSet.Clear();

                        string newTableName = "";
                        string newQuery = "";
                        newTableName = "CompanyDtls";
                        newQuery = "SELECT * FROM CompanyDtls ";
                        objdal.dtTransactionForDataSet.Rows.Add(newTableName, newQuery);

                        string strReportName = "BillReportWithDtlsDairy.rpt";

                        // The left join keeps bills without detail lines, and only bills with flag
                        // 'A' are kept by every mode branch below.
                        newQuery = "SELECT distinct bd.BillNo,b.Custid,b.Totalbillamt,b.Finalbillamt,b.Billpaid ,b.Billdue,b.Billdate,bd.Itemname  ,bd.Qty,DrFee,bd.Total,sum(taxableAmt) as TaxableAmt,ci.Custname,ci.Contno,bd.TotalAmt FROM " +
                                 "Bill b left  outer  join billdtls bd on b.BillNo=bd.BillNo inner join CustomerMaster ci on ci.Custid=b.Custid where ";
                        if (rbtdn.Checked)
                            newQuery = newQuery + "  b.Billdate between Convert(date,'" + Fdate1 + "',103) and Convert(date,'" + Tdate1 + "',103) AND b.flag='A' " + ActiveYearForDtls + " and ci.Custname=N'" + EscapeSql(txtCustomerName.Text.Trim()) + "' ";
                        else if (rbtd.Checked)
                            newQuery = newQuery + " b.Billdate between Convert(date,'" + Fdate1 + "',103) and Convert(date,'" + Tdate1 + "',103) AND b.flag='A' " + ActiveYearForDtls + " ";
                        else if (rbtn.Checked)
                            newQuery = newQuery + " b.flag='A' and ci.Custname=N'" + EscapeSql(txtCustomerName.Text.Trim()) + "' " + ActiveYearForDtls + "  ";
                        else
                            newQuery = newQuery + "  b.flag='A' and ci.Contno=N'" + EscapeSql(txtContactNo.Text.Trim()) + "' " + ActiveYearForDtls + " " + ActiveYearForDtls + " ";

                        // Every non-aggregated column must be listed in this GROUP BY for
                        // sum(taxableAmt) to be valid; the sum is taken per bill line.
                        newQuery = newQuery + " group by bd.BillNo, bd.Qty,bd.Itemname,bd.Total,b.Custid,b.Totalbillamt,b.Finalbillamt,b.Billpaid,b.Billdue,ci.Custname,ci.Contno,b.Billdate,bd.TotalAmt,DrFee";

                        newTableName = "BillReport";
                        objdal.dtTransactionForDataSet.Rows.Add(newTableName, newQuery);
                        
                        DataSet ds = objdal.GetDataSet(objdal.dtTransactionForDataSet);

                        objdal.Print(ds, strReportName);
                    }
                }
                else
                {
                    MessageBox.Show("No Data for printing !");
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Switches the grid to whole-row selection once the mouse rests over it.
        /// </summary>
        private void dataGridViewReport_MouseHover(object sender, EventArgs e)
        {
            dataGridViewReport.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
        }

        /// <summary>
        /// All four paging handlers pass their own button so GridViewPaging can tell which move was
        /// asked for.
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

        /// <summary>
        /// Fills the three year filters from the combo box. Each GetFYearIdQuery call overwrites
        /// the static DataAccessClass.FyearIdValue, so every fragment is copied right after its own
        /// call. The "b." prefix matches the b alias of SaleReceiptDtls and Bill in the queries,
        /// "bd." the billdtls alias, and "m." the MilkEntryDtls alias.
        /// </summary>
        private void cbFinancialYear_SelectedIndexChanged(object sender, EventArgs e)
        {
            ActiveYear = "";
            ActiveYearForDtls = "";
            ActiveYearForMilk = "";
            objdal.GetFYearIdQuery(cbFinancialYear, "b.", "");
            ActiveYear = DataAccessClass.FyearIdValue;
            objdal.GetFYearIdQuery(cbFinancialYear, "b.", "bd.");
            ActiveYearForDtls = DataAccessClass.FyearIdValue;
            objdal.GetFYearIdQuery(cbFinancialYear, "m.", "");
            ActiveYearForMilk = DataAccessClass.FyearIdValue;
        }
    }
}
