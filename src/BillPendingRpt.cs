/*
 * Lists bills that still have an amount due (billdue above zero, flag 'A') and lets the user
 * print, export or page through them. One of four radio-button modes picks the filter: a bill-date
 * range with an optional customer, a bill-date range alone, a customer alone, or an exact
 * next-service date. Load prepares the pickers, the customer list and the shared objdal helper,
 * and visibility() shows only the inputs the checked mode uses. Generate builds a SQL string from
 * those controls, fills dt and copies eight of its columns into the grid. Print rebuilds a
 * matching SELECT * query from the same controls and sends it, after a company-details query, to a
 * Crystal report.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;
using DataAccessLayer;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;

namespace MelraRia
{
    public partial class BillPendingRpt : Form
    {
        /// <summary>
        /// SQL text shared by both report paths; btnGenerateReport_Click and btnPrint_Click each
        /// overwrite it before use, so no value carries meaning between clicks.
        /// </summary>
        string query;
        /// <summary>
        /// Replaced by the result of each Generate run; the grid is filled from it row by row, not
        /// bound to it.
        /// </summary>
        DataTable dt = new DataTable();
        /// <summary>
        /// A single helper instance used for every database call, grid setup, paging, export and
        /// printing on this form. Its dtTransactionForDataSet table is created in Load, so printing
        /// depends on Load having run first.
        /// </summary>
        DataAccessClass objdal = new DataAccessClass();

        ReportDocument rd = new ReportDocument();
        /// <summary>
        /// Text appended after "order by b.Billdue": "Asc" or "Desc". It starts empty, which means
        /// no ORDER BY clause. Only the two click handlers assign it, and neither sets it back to
        /// empty.
        /// </summary>
        string flag = "";
        /// <summary>
        /// Text concatenated into every query just before or after the billdue condition. Load
        /// leaves it as a single space, so it adds no condition.
        /// </summary>
        string FYearId = "";

        public BillPendingRpt()
        {
            // The grid exists only after InitializeComponent, so the font setup has to come after
            // this call.
            InitializeComponent();
            objdal.SetGridViewFontSize(dataGridViewReport);

        }


        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {

            // Escape closes the form from any focused control. The key still goes to the base
            // handler, and its result is returned.
            if (keyData == Keys.Escape)
            {
                this.Close();
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void dateTimePickerToDate_ValueChanged(object sender, EventArgs e)
        {
          
        }

        /// <summary>
        /// Shows or hides the filter inputs for the checked mode and focuses that mode's first
        /// input. The buttons all sit in panelItemControls, so at most one is checked. If none is
        /// checked, nothing changes.
        /// </summary>
        private void visibility()
        {
            try
            {
                // Date range plus customer: both date pickers and the customer combo are shown,
                // and the due-date picker is hidden.
                if (rbtdn.Checked == true)
                {
                    lblFromDate.Visible = true;
                    lblToDate.Visible = true;
                    dateTimePickerFromDate.Visible = true;
                    dateTimePickerToDate.Visible = true;
                    lblName.Visible = true;
                    cbCustName.Visible = true;
                    dateTimePickerDuedate.Visible = false;
                    dateTimePickerFromDate.Focus();
                }
                else if (rbtd.Checked == true)
                {
                    lblFromDate.Visible = true;
                    lblToDate.Visible = true;
                    dateTimePickerFromDate.Visible = true;
                    dateTimePickerToDate.Visible = true;
                    lblName.Visible = false;
                    cbCustName.Visible = false;
                    dateTimePickerDuedate.Visible = false;
                    dateTimePickerFromDate.Focus();

                }

                else if (rbtn.Checked == true)
                {
                    
                    lblFromDate.Visible = false;
                    lblToDate.Visible = false;
                    dateTimePickerFromDate.Visible = false;
                    dateTimePickerToDate.Visible = false;
                    lblName.Visible = true;
                    cbCustName.Visible = true;
                    dateTimePickerDuedate.Visible = false;
                    cbCustName.Focus();
                }

                else if (rbduedate.Checked == true)
                {
                    lblFromDate.Visible = false;
                    lblName.Visible = false;
                    lblToDate.Visible = false;
                    dateTimePickerFromDate.Visible = false;
                    dateTimePickerToDate.Visible = false;
                    cbCustName.Visible = false;
                    dateTimePickerDuedate.Visible = true;
                    dateTimePickerDuedate.Focus();

                }
            }
            catch (Exception ee)
            {
                MessageBox.Show(ee.Message);
            }
        }

        private void BillPendingRpt_Load(object sender, EventArgs e)
        {
            try
            {
                // Copies the window caption into the header label so both show the same title.
                label1.Text = this.Text;

                FYearId = objdal.FYearId;

                FYearId = "  and FYearId='" + FYearId + "'";
                FYearId = "  and b.FYearId='" + FYearId + "'";
                // The two earlier assignments are replaced. The text that reaches the queries is a
                // single space.
                FYearId = " ";
                visibility();
                // Gives the from and to pickers a day-month-year display. The due-date picker
                // keeps its default format, and all three are later parsed from their Text.
                setDateFormats();

                // Creates the name-and-query table that btnPrint_Click clears and fills, so this
                // step must come before any print.
                objdal.CreateDtTransationForDataSet();

                objdal.GridViewReadOnlyTrueFalse(dataGridViewReport, true);
                // Fills the customer combo from CustomerMaster, using Custid as the value and
                // Custname as the text. The name filters later match on this text.
                objdal.bindComboBox(cbCustName, "Custid", "Custname", "CustomerMaster"); 

                objdal.AutoComplete(cbCustName, "SELECT Distinct Custname FROM CustomerMaster");
                // Setting index 0 needs the combo to have at least one item after binding. With an
                // empty list it throws, and the catch shows the message.
                cbCustName.SelectedIndex = 0;

                // Index 0 is "--Select Order--", which matches neither sort label, so flag stays
                // as it is.
                cbSortBy.SelectedIndex = 0;

            }
            catch (Exception ee)
            {
                MessageBox.Show(ee.Message);
            }
        }

        private void btnGenerateReport_Click(object sender, EventArgs e)
        {
            try
            {
                // Empties the grid before new rows are added. With AllowUserToAddRows off,
                // Rows.Count later counts only data rows, and btnPrint_Click relies on that count.
                dataGridViewReport.Rows.Clear();
                dataGridViewReport.Refresh();
                string s1 = dateTimePickerFromDate.Text;
                string s2 = dateTimePickerToDate.Text;
                string s3 = dateTimePickerDuedate.Text;


                // All three pickers are parsed by Convert.ToDateTime using the current culture,
                // even in modes where they are hidden and not used in the query.
                DateTime fromDate = Convert.ToDateTime(s1);
                DateTime toDate = Convert.ToDateTime(s2);
                DateTime DueDate = Convert.ToDateTime(s3);

                // This check runs in every mode. A from date after the to date therefore stops
                // customer-only and due-date reports too, although their pickers are hidden.
                if (fromDate > toDate)
                {
                    MessageBox.Show("Please enter valid dates !");
                    return;
                }

                // Any other combo text leaves flag unchanged, so the order from an earlier click
                // is kept.
                if (cbSortBy.Text == "Ascending")
                {
                    flag = "Asc";
                }
                else if (cbSortBy.Text == "Descending")
                {
                    flag = "Desc";
                }


                if (rbtdn.Checked == true)
                {
                    if (flag != string.Empty)
                    {
                        // The customer condition is added only when the combo text is neither
                        // empty nor "--Select--". Otherwise every customer's pending bills in the
                        // range are listed.
                        if (cbCustName.Text != string.Empty && cbCustName.Text != "--Select--")
                        {
                            // CAST(b.billdate as date) compares whole days, so a bill timed late
                            // on the to day still falls inside the inclusive BETWEEN. CONVERT
                            // style 103 reads the date text day first. That text comes from
                            // DateTime.ToString() in the current culture. The name is trimmed and
                            // its quotes doubled, so a name with an apostrophe stays inside the
                            // N'' Unicode literal.
                            query = "select b.Billid,ci.Custname,ci.Contno,ci.Custadd,b.Totalbillamt,b.Billdiscount,b.Finalbillamt,b.Billpaid,b.Billdue,b.NxtServieDt,b.Billdate,b.BankName,b.Chequekdtls,b.Flag from bill b inner join CustomerMaster ci on b.Custid=ci.Custid  where CAST(b.billdate as date) between CONVERT(CHAR(23),CONVERT(DATETIME,'" + fromDate.ToString() + "',103),121) and CONVERT(CHAR(23),CONVERT(DATETIME,'" + toDate.ToString() + "',103),121) AND flag='A' and b.billdue>0 and ci.Custname=N'" + cbCustName.Text.Trim().Replace("'", "''") + "' " + FYearId + " order by b.Billdue " + flag;
                        }
                        else
                        {
                            query = "select b.Billid,ci.Custname,ci.Contno,ci.Custadd,b.Totalbillamt,b.Billdiscount,b.Finalbillamt,b.Billpaid,b.Billdue,b.NxtServieDt,b.Billdate,b.BankName,b.Chequekdtls,b.Flag from bill b inner join CustomerMaster ci on b.Custid=ci.Custid  where CAST(b.billdate as date) between CONVERT(CHAR(23),CONVERT(DATETIME,'" + fromDate.ToString() + "',103),121) and CONVERT(CHAR(23),CONVERT(DATETIME,'" + toDate.ToString() + "',103),121) AND flag='A' and b.billdue>0  " + FYearId + "";
                        }
                        
                    }
                    else
                    {
                        if (cbCustName.Text != string.Empty && cbCustName.Text != "--Select--")
                        {
                            query = "select b.Billid,ci.Custname,ci.Contno,ci.Custadd,b.Totalbillamt,b.Billdiscount,b.Finalbillamt,b.Billpaid,b.Billdue,b.NxtServieDt,b.Billdate,b.BankName,b.Chequekdtls,b.Flag from bill b inner join CustomerMaster ci on b.Custid=ci.Custid  where CAST(b.billdate as date) between CONVERT(CHAR(23),CONVERT(DATETIME,'" + fromDate.ToString() + "',103),121) and CONVERT(CHAR(23),CONVERT(DATETIME,'" + toDate.ToString() + "',103),121) AND flag='A' and b.billdue>0 and ci.Custname=N'" + cbCustName.Text.Trim().Replace("'", "''") + "' " + FYearId + "";
                        }
                        else
                        {
                            query = "select b.Billid,ci.Custname,ci.Contno,ci.Custadd,b.Totalbillamt,b.Billdiscount,b.Finalbillamt,b.Billpaid,b.Billdue,b.NxtServieDt,b.Billdate,b.BankName,b.Chequekdtls,b.Flag from bill b inner join CustomerMaster ci on b.Custid=ci.Custid  where CAST(b.billdate as date) between CONVERT(CHAR(23),CONVERT(DATETIME,'" + fromDate.ToString() + "',103),121) and CONVERT(CHAR(23),CONVERT(DATETIME,'" + toDate.ToString() + "',103),121) AND flag='A' and b.billdue>0  " + FYearId + "";
                        }
                    }
                }
                else if (rbtd.Checked == true)
                {
                    // Date range only. Here flag only decides whether an ORDER BY on Billdue is
                    // added. Without it, rows come back in whatever order the server returns.
                    if (flag != string.Empty)
                    {
                        query = "select b.Billid,ci.Custname,ci.Contno,ci.Custadd,b.Totalbillamt,b.Billdiscount,b.Finalbillamt,b.Billpaid,b.Billdue,b.NxtServieDt,b.Billdate,b.BankName,b.Chequekdtls,b.Flag from bill b inner join CustomerMaster ci on b.Custid=ci.Custid  where CAST(b.billdate as date) between CONVERT(CHAR(23),CONVERT(DATETIME,'" + fromDate.ToString() + "',103),121) and CONVERT(CHAR(23),CONVERT(DATETIME,'" + toDate.ToString() + "',103),121) AND flag='A' and b.billdue>0 " + FYearId + " order by b.Billdue " + flag;
                    }
                    else
                    {
                        query = "select b.Billid,ci.Custname,ci.Contno,ci.Custadd,b.Totalbillamt,b.Billdiscount,b.Finalbillamt,b.Billpaid,b.Billdue,b.NxtServieDt,b.Billdate,b.BankName,b.Chequekdtls,b.Flag from bill b inner join CustomerMaster ci on b.Custid=ci.Custid  where CAST(b.billdate as date) between CONVERT(CHAR(23),CONVERT(DATETIME,'" + fromDate.ToString() + "',103),121) and CONVERT(CHAR(23),CONVERT(DATETIME,'" + toDate.ToString() + "',103),121) AND flag='A' " + FYearId + " and b.billdue>0  ";
                    }
                    
                    
                }
                else if (rbtn.Checked == true)
                {

                    // Customer only: no date condition. The bills of one customer, or of all
                    // customers when none is chosen, are filtered by the due amount alone.
                    if (flag != string.Empty)
                    {
                        if (cbCustName.Text != string.Empty && cbCustName.Text != "--Select--")
                        {
                            query = "select b.Billid,ci.Custname,ci.Contno,ci.Custadd,b.Totalbillamt,b.Billdiscount,b.Finalbillamt,b.Billpaid,b.Billdue,b.NxtServieDt,b.Billdate,b.BankName,b.Chequekdtls,b.Flag from bill b inner join CustomerMaster ci on b.Custid=ci.Custid  where flag='A' and ci.Custname=N'" + cbCustName.Text.Trim().Replace("'", "''") + "' and b.billdue>0 " + FYearId + " order by b.Billdue " + flag;
                        }
                        else
                        {
                            query = "select b.Billid,ci.Custname,ci.Contno,ci.Custadd,b.Totalbillamt,b.Billdiscount,b.Finalbillamt,b.Billpaid,b.Billdue,b.NxtServieDt,b.Billdate,b.BankName,b.Chequekdtls,b.Flag from bill b inner join CustomerMaster ci on b.Custid=ci.Custid  where flag='A' and b.billdue>0 " + FYearId + " order by b.Billdue " + flag;
                        }
                    }
                    else
                    {
                        if (cbCustName.Text != string.Empty && cbCustName.Text != "--Select--")
                        {
                            query = "select b.Billid,ci.Custname,ci.Contno,ci.Custadd,b.Totalbillamt,b.Billdiscount,b.Finalbillamt,b.Billpaid,b.Billdue,b.NxtServieDt,b.Billdate,b.BankName,b.Chequekdtls,b.Flag from bill b inner join CustomerMaster ci on b.Custid=ci.Custid  where flag='A' and ci.Custname=N'" + cbCustName.Text.Trim().Replace("'", "''") + "' and b.billdue>0 " + FYearId + " ";
                        }
                        else
                        {
                            query = "select b.Billid,ci.Custname,ci.Contno,ci.Custadd,b.Totalbillamt,b.Billdiscount,b.Finalbillamt,b.Billpaid,b.Billdue,b.NxtServieDt,b.Billdate,b.BankName,b.Chequekdtls,b.Flag from bill b inner join CustomerMaster ci on b.Custid=ci.Custid  where flag='A' and b.billdue>0 " + FYearId + " ";
                        }

                    }

                    
                }
                else
                {
                    if (flag != string.Empty)
                    {
                        query = "select b.Billid,ci.Custname,ci.Contno,ci.Custadd,b.Totalbillamt,b.Billdiscount,b.Finalbillamt,b.Billpaid,b.Billdue,b.NxtServieDt,b.Billdate,b.BankName,b.Chequekdtls,b.Flag from bill b inner join CustomerMaster ci on b.Custid=ci.Custid  where flag='A' and b.NxtServieDt= Convert(date,'" + DueDate.ToString() + "',103) and b.billdue>0 " + FYearId + " order by b.Billdue " + flag;
                    }
                    else
                    {
                        query = "select b.Billid,ci.Custname,ci.Contno,ci.Custadd,b.Totalbillamt,b.Billdiscount,b.Finalbillamt,b.Billpaid,b.Billdue,b.NxtServieDt,b.Billdate,b.BankName,b.Chequekdtls,b.Flag from bill b inner join CustomerMaster ci on b.Custid=ci.Custid  where flag='A' and b.NxtServieDt= Convert(date,'" + DueDate.ToString() + "',103) and b.billdue>0 " + FYearId + " ";
                    }

                }

                

                // Runs the built query through objdal and replaces dt with the result.
                dt = objdal.GetDataTable(query);


                // Set again on every run. Setting ColumnCount to 8 creates the columns on the
                // first run and leaves them in place afterwards.
                addDataGridHeaders();

                if (dt.Rows.Count > 0)
                {
                    foreach (DataRow row in dt.Rows)
                    {
                        // Indexes follow the SELECT list: 0 Billid, 1 Custname, 2 Contno, 6
                        // Finalbillamt, 7 Billpaid, 8 Billdue, 10 Billdate, 9 NxtServieDt.
                        // Reordering that list shifts every grid column. Remove(11) keeps the
                        // first 11 characters, so "05-03-2024 00:00:00" becomes "05-03-2024 ". A
                        // shorter next date, such as an empty date read as "", is shown whole. A
                        // shorter bill date throws. The catch then
                        // shows the message, and rows already added stay in the grid.
                        dataGridViewReport.Rows.Add(row[0].ToString(), row[1].ToString(), row[2].ToString(), row[6].ToString(), row[7].ToString(), row[8].ToString(), row[10].ToString().Remove(11), row[9].ToString().Length > 11 ? row[9].ToString().Remove(11) : row[9].ToString());
                    }
                    // The count is updated only when rows were found. After "No Records Found",
                    // the label still shows the previous run's total.
                    lblTotalRecords.Text = Convert.ToString(dt.Rows.Count);
                }
                else
                {
                    MessageBox.Show("No Records Found");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }




        /// <summary>
        /// Fixes the grid to eight columns whose positions match the order of the values passed to
        /// Rows.Add in btnGenerateReport_Click. Adding or moving a column here means changing that
        /// call too.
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
            dataGridViewReport.Columns[7].Name = "Next Date";

        }

        /// <summary>
        /// Only the from and to pickers are given the dd-MM-yyyy custom format.
        /// </summary>
        private void setDateFormats()
        {
            
            dateTimePickerFromDate.Format = DateTimePickerFormat.Custom;
            dateTimePickerToDate.Format = DateTimePickerFormat.Custom;
            dateTimePickerFromDate.CustomFormat = "dd-MM-yyyy";
            dateTimePickerToDate.CustomFormat = "dd-MM-yyyy";
        }

        /// <summary>
        /// Prints only when the grid has rows. Print does not read the grid: it rebuilds the query
        /// from the current controls. So filters changed after Generate change what is printed.
        /// </summary>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            if (dataGridViewReport.Rows.Count != 0)
            {

                string s1 = dateTimePickerFromDate.Text;
                string s2 = dateTimePickerToDate.Text;
                string s3 = dateTimePickerDuedate.Text;


                DateTime fromDate = Convert.ToDateTime(s1);
                DateTime toDate = Convert.ToDateTime(s2);
                DateTime DueDate = Convert.ToDateTime(s3);

                if (fromDate > toDate)
                {
                    MessageBox.Show("Please enter valid dates !");
                    return;
                }
             
                // Emptying the queue first stops pairs from an earlier print from being sent
                // again. The order matters: the CompanyDtls pair goes first and the Bill pair
                // last.
                objdal.dtTransactionForDataSet.Clear();
                string tableName = "";
                tableName = "CompanyDtls";
                query = "SELECT * FROM CompanyDtls ";
                objdal.dtTransactionForDataSet.Rows.Add(tableName, query);

                // The same sort rule as in Generate. flag is shared, so a sort chosen in either
                // handler carries over to the other.
                if (cbSortBy.Text == "Ascending")
                {
                    flag = "Asc";
                }
                else if (cbSortBy.Text == "Descending")
                {
                    flag = "Desc";
                }

                

                if (rbtdn.Checked == true)
                {

                    if (flag != string.Empty)
                    {
                        if (cbCustName.Text != string.Empty && cbCustName.Text != "--Select--")
                        {
                            
                            // SELECT * returns every column of Bill and CustomerMaster, so the
                            // report receives more fields than the grid shows. Each filter mirrors
                            // its counterpart in btnGenerateReport_Click.
                            query = "SELECT * FROM Bill b  inner join CustomerMaster ci on ci.Custid=b.Custid where CAST(b.billdate as date) between CONVERT(CHAR(23),CONVERT(DATETIME,'" + fromDate.ToString() + "',103),121) and CONVERT(CHAR(23),CONVERT(DATETIME,'" + toDate.ToString() + "',103),121) AND b.flag='A' and ci.Custname=N'" + cbCustName.Text.Trim().Replace("'", "''") + "' " + FYearId + " and b.billdue>0 order by b.Billdue " + flag;

                        }
                        else
                        {
                            
                             query = "SELECT * FROM Bill b  inner join CustomerMaster ci on ci.Custid=b.Custid where CAST(b.billdate as date) between CONVERT(CHAR(23),CONVERT(DATETIME,'" + fromDate.ToString() + "',103),121) and CONVERT(CHAR(23),CONVERT(DATETIME,'" + toDate.ToString() + "',103),121) AND b.flag='A'  " + FYearId + " and b.billdue>0";
                        }
                        
                    }
                    else
                    {
                        if (cbCustName.Text != string.Empty && cbCustName.Text != "--Select--")
                        {
                            
                            query = "SELECT * FROM Bill b  inner join CustomerMaster ci on ci.Custid=b.Custid where CAST(b.billdate as date) between CONVERT(CHAR(23),CONVERT(DATETIME,'" + fromDate.ToString() + "',103),121) and CONVERT(CHAR(23),CONVERT(DATETIME,'" + toDate.ToString() + "',103),121) AND b.flag='A' and ci.Custname=N'" + cbCustName.Text.Trim().Replace("'", "''") + "' " + FYearId + " and b.billdue>0 ";
                        }
                        else
                        {
                            
                            query = "SELECT * FROM Bill b  inner join CustomerMaster ci on ci.Custid=b.Custid where CAST(b.billdate as date) between CONVERT(CHAR(23),CONVERT(DATETIME,'" + fromDate.ToString() + "',103),121) and CONVERT(CHAR(23),CONVERT(DATETIME,'" + toDate.ToString() + "',103),121) AND b.flag='A'  " + FYearId + " and b.billdue>0";
                        }

                        
                    }
                }
                else if (rbtd.Checked == true)
                {
                    if (flag != string.Empty)
                    {
                        query = "SELECT * FROM Bill b inner join CustomerMaster ci on ci.Custid=b.Custid where CAST(b.billdate as date) between CONVERT(CHAR(23),CONVERT(DATETIME,'" + fromDate.ToString() + "',103),121) and CONVERT(CHAR(23),CONVERT(DATETIME,'" + toDate.ToString() + "',103),121) AND b.flag='A' and b.billdue>0 " + FYearId + " order by b.Billdue " + flag;
                    }
                    else
                    {
                        query = "SELECT * FROM Bill b inner join CustomerMaster ci on ci.Custid=b.Custid where CAST(b.billdate as date) between CONVERT(CHAR(23),CONVERT(DATETIME,'" + fromDate.ToString() + "',103),121) and CONVERT(CHAR(23),CONVERT(DATETIME,'" + toDate.ToString() + "',103),121) AND b.flag='A' and b.billdue>0 " + FYearId;
                    }

                    
                }
                else if (rbtn.Checked == true)
                {
                    if (flag != string.Empty)
                    {
                        if (cbCustName.Text != string.Empty && cbCustName.Text != "--Select--")
                        {
                            query = "SELECT * FROM Bill b inner join CustomerMaster ci on ci.Custid=b.Custid where b.flag='A' and ci.Custname=N'" + cbCustName.Text.Trim().Replace("'", "''") + "' and b.billdue>0 " + FYearId + " order by b.Billdue " + flag;
                        }
                        else
                        {
                            query = "SELECT * FROM Bill b inner join CustomerMaster ci on ci.Custid=b.Custid where b.flag='A'  and b.billdue>0 " + FYearId + " order by b.Billdue " + flag;
                        }
                    }
                    else
                    {
                        if (cbCustName.Text != string.Empty && cbCustName.Text != "--Select--")
                        {
                            query = "SELECT * FROM Bill b inner join CustomerMaster ci on ci.Custid=b.Custid where b.flag='A' and ci.Custname=N'" + cbCustName.Text.Trim().Replace("'", "''") + "' and b.billdue>0 " + FYearId;
                        }
                        else
                        {
                            query = "SELECT * FROM Bill b inner join CustomerMaster ci on ci.Custid=b.Custid where b.flag='A'  and b.billdue>0 " + FYearId;
                        }
                        
                    }

                    
                }
                else
                {
                    if (flag != string.Empty)
                    {
                        query = "SELECT * FROM Bill b inner join CustomerMaster ci on ci.Custid=b.Custid where b.flag='A' and b.NxtServieDt= Convert(date,'" + DueDate.ToString() + "',103) and b.billdue>0 " + FYearId + " order by b.Billdue " + flag;
                    }
                    else
                    {
                        query = "SELECT * FROM Bill b inner join CustomerMaster ci on ci.Custid=b.Custid where b.flag='A' and b.NxtServieDt= Convert(date,'" + DueDate.ToString() + "',103) and b.billdue>0 " + FYearId;
                    }

                    
                }


                // The Bill table name is paired with whichever query the mode branches left in
                // query.
                tableName = "Bill";
                objdal.dtTransactionForDataSet.Rows.Add(tableName, query);

                // Sends both name-and-query pairs to objdal in one call and gets back the data set
                // that the report file is printed from.
                DataSet ds = objdal.GetDataSet(objdal.dtTransactionForDataSet);

                objdal.Print(ds, "PendingReport.rpt");
            }
            else
            {
                MessageBox.Show("No Data for printing !");
            }

        }

        private void dateTimePickerFromDate_ValueChanged(object sender, EventArgs e)
        {
            
        }

     

        /// <summary>
        /// Uppercases the typed character only when the caret is at position 0, so only the first
        /// letter of the name is forced to upper case. The key is then passed to objdal's
        /// single-quote handling.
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
            // Enter moves focus to the Generate button without clicking it, so a second Enter or a
            // click is needed to run the report.
            if (e.KeyCode == Keys.Return)
            {
                btnGenerateReport.Select();
            }
        }



        /// <summary>
        /// The three handlers below all call visibility(), so the displayed inputs follow whichever
        /// of these buttons changes.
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
          

        }

        private void dataGridViewReport_MouseHover(object sender, EventArgs e)
        {
            // Switches the grid to whole-row selection on each hover. Setting the same mode again
            // has no further effect.
            dataGridViewReport.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
        }
        /// <summary>
        /// The four paging handlers differ only in the button they pass, and objdal uses it to tell
        /// which move to make. Any exception is shown in a message box instead of ending the
        /// handler.
        /// </summary>
        private void btnFirst_Click(object sender, EventArgs e)
        {
            try
            {
                objdal.GridViewPaging(dataGridViewReport, sender, e, btnFirst);
            }
            catch (Exception ee)
            {
                MessageBox.Show(ee.Message);
            }
        }

        private void btnPrevious_Click(object sender, EventArgs e)
        {
            try
            {
                objdal.GridViewPaging(dataGridViewReport, sender, e, btnPrevious);
            }
            catch (Exception ee)
            {
                MessageBox.Show(ee.Message);
            }
        }
        private void btnNext_Click(object sender, EventArgs e)
        {
            try
            {
                objdal.GridViewPaging(dataGridViewReport, sender, e, btnNext);
            }
            catch (Exception ee)
            {
                MessageBox.Show(ee.Message);
            }
        }

        private void btnLast_Click(object sender, EventArgs e)
        {
            try
            {
                objdal.GridViewPaging(dataGridViewReport, sender, e, btnLast);
            }
            catch (Exception ee)
            {
                MessageBox.Show(ee.Message);
            }
        }

        private void btnExport_Click(object sender, EventArgs e)
        {
            // Exports the grid's current contents, with the form caption passed as the second
            // argument. Nothing is re-queried, so it reflects the last Generate run.
            objdal.ExportGridToExcel(dataGridViewReport, this.Text);


        }




    }
}
