/*
 * Non-GST bill report screen. Four radio buttons set the filter: date range, date range plus
 * customer name, customer name, or contact number. A financial year is also chosen, and
 * btnGenerateReport_Click queries billWithoutGST joined to CustomerMaster into a ten-column grid.
 * The print and details buttons rebuild the same filter as SQL, queue it after a company-details
 * query in objdal.dtTransactionForDataSet, and pass the resulting DataSet to a Crystal report.
 * Clicking a row's PRINT cell stores that row's bill number, customer name and year in fields,
 * then calls PrintShowBill, which picks a layout from BillConfigWithoutGST and shows a duplicate
 * copy. The year filter reaches the list and print queries only through the ActiveYear strings
 * that cbFinancialYear_SelectedIndexChanged rebuilds, so a year must be selected before results
 * are filtered by it.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing.Printing;
using CrystalDecisions.CrystalReports.Engine;
using System.Data.SqlClient;
using DataAccessLayer;

using System.IO;
using System.Data.OleDb;
using CrystalDecisions.Shared;
using MelraRia.Dataset;
using System.Security.Cryptography;

using System.Linq;
using System.Data;
namespace MelraRia
{
    public partial class BillRptWithoutGST : Form
    {
        /// <summary>
        /// Holds the rows of the last report query; btnGenerateReport_Click replaces it on each run
        /// and copies its rows into the grid.
        /// </summary>
        DataTable dt = new DataTable();
        DataAccessLayer.DataAccessClass objdal = new DataAccessLayer.DataAccessClass();
        /// <summary>
        /// Supplies getvalue, which PrintShowBill uses for each of its single-value lookups.
        /// </summary>
        CommonUtility objCU = new CommonUtility();
        /// <summary>
        /// Replaced with a new ReportDocument on each PrintShowBill call before a layout is loaded
        /// into it.
        /// </summary>
        CrystalDecisions.CrystalReports.Engine.ReportDocument rd = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
        /// <summary>
        /// Copied once from CommonUtility.sDecrpt when the form is built; getQuoData and getQ open
        /// their SqlConnection with it.
        /// </summary>
        String sGetString = CommonUtility.sDecrpt;
        /// <summary>
        /// Shared by btnGenerateReport_Click and PrintShowBill, each of which overwrites it before
        /// running it.
        /// </summary>
        string query = "";
        /// <summary>
        /// BillNo, CustName and Fyearid carry the clicked row from dataGridViewReport_CellClick
        /// into PrintShowBill, which fills Cust. ActiveYear, ActiveYearForDtls and ActiveYeardtls
        /// hold year-filter fragments that are appended to queries; they stay empty until
        /// cbFinancialYear_SelectedIndexChanged runs.
        /// </summary>
        String FYearId = "", BillNo = "", CustName = "",Cust="", Fyearid = "", ActiveYear = "", ActiveYearForDtls = "", ActiveYeardtls = "";
        GSTsales dsQuo;
        dsBillGenerate dsQ;
        public BillRptWithoutGST()
        {
           
            // InitializeComponent must run first because it creates dataGridViewReport, which the
            // next two lines use.
            InitializeComponent();
            objdal.SetGridViewFontSize(dataGridViewReport);
            // The cell-click handler is attached here rather than in the designer; it is what
            // turns a click on a PRINT cell into a duplicate bill.
            dataGridViewReport.CellClick += new DataGridViewCellEventHandler(dataGridViewReport_CellClick);
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Escape closes the form whichever control has focus; the key is still passed on to
            // the base handler after Close.
            if (keyData == Keys.Escape)
            {
                Close();
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private static string SqlText(string value)
        {
            // Doubles each single quote so the value stays inside the quoted SQL literal it is
            // concatenated into, and turns null into an empty string; for example A'B becomes
            // A''B.
            return value == null ? string.Empty : value.Replace("'", "''");
        }

        private void dateTimePickerToDate_ValueChanged(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Shows or hides the date and name inputs to match the checked filter button, then focuses
        /// the first visible input. The buttons are tested in order, so only the first checked one
        /// counts; with none checked nothing changes.
        /// </summary>
        private void visibility()
        {
            try
            {
                if (rbtdn.Checked == true)
                {
                    // Date plus customer mode: both date pickers and the name box are shown.
                    lblFromDate.Visible = true;
                    lblToDate.Visible = true;
                    dateTimePickerFromDate.Visible = true;
                    dateTimePickerToDate.Visible = true;
                    lblName.Visible = true;
                    txtCustomerName.Visible = true;
                    dateTimePickerFromDate.Focus();
                }
                else if (rbtd.Checked == true)
                {
                    // Date-only mode hides the name box, and the date-only queries ignore its
                    // selection.
                    lblFromDate.Visible = true;
                    lblToDate.Visible = true;
                    dateTimePickerFromDate.Visible = true;
                    dateTimePickerToDate.Visible = true;
                    lblName.Visible = false;
                    txtCustomerName.Visible = false;
                    dateTimePickerFromDate.Focus();
                }
                else if (rbtn.Checked == true)
                {
                    // Customer mode hides the date pickers, but btnGenerateReport_Click still
                    // parses and compares their values.
                    lblFromDate.Visible = false;
                    lblToDate.Visible = false;
                    dateTimePickerFromDate.Visible = false;
                    dateTimePickerToDate.Visible = false;
                    lblName.Visible = true;
                    txtCustomerName.Visible = true;
                    txtCustomerName.Focus();
                }
                else if (rbtC.Checked == true)
                {
                    // Contact mode shows the same inputs as customer mode; rbtC_CheckedChanged
                    // relabels the name label and rebinds the box to contact numbers.
                    lblFromDate.Visible = false;
                    lblToDate.Visible = false;
                    dateTimePickerFromDate.Visible = false;
                    dateTimePickerToDate.Visible = false;
                    lblName.Visible = true;
                    txtCustomerName.Visible = true;
                    txtCustomerName.Focus();
                }


            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void BillRptWithoutGST_Load(object sender, EventArgs e)
        {
            
            try
            {
                // The header label copies the form title, so a title set before the form loads
                // becomes the heading.
                label1.Text = this.Text;
                // Creates objdal.dtTransactionForDataSet, the table of name and query pairs that
                // the print methods clear and fill; it must exist before any print button is used.
                objdal.CreateDtTransationForDataSet();
                // rbtd is checked in the designer, so this first call shows only the date pickers.
                visibility();
                setDateFormats();
                // The box is bound to customer ids and names and the first entry is selected. With
                // an empty customer list, setting index 0 throws; the catch below then shows the
                // message and the year setup that follows is skipped.
                objdal.bindComboBox(txtCustomerName, "Custid", "Custname", "CustomerMaster");
                objdal.AutoComplete(txtCustomerName,"SELECT Distinct Custname FROM CustomerMaster");
                txtCustomerName.SelectedIndex = 0;
                objdal.GridViewAllowUserToAddRows(dataGridViewReport, false);
                objdal.GridViewReadOnlyTrueFalse(dataGridViewReport, true);
                objdal.GridViewColumnHeaderCellBold(dataGridViewReport);

                // The logged-in year id is copied before the year list is bound, so
                // SelectLoggedInFinancialYear can look it up.
                FYearId = objdal.FYearId;
                objdal.bindFinancialYear(cbFinancialYear);
                // Selecting a year fires cbFinancialYear_SelectedIndexChanged, which builds the
                // ActiveYear filter fragments.
                SelectLoggedInFinancialYear();

                
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// Selects the logged-in financial year in cbFinancialYear, falling back to the second
        /// item.
        /// </summary>
        private void SelectLoggedInFinancialYear()
        {
            try
            {
                if (!string.IsNullOrEmpty(FYearId))
                {
                    // SelectedValue is tried first as a string. If the bound values are numeric,
                    // the string matches nothing, so the id is parsed and tried again as an int;
                    // for example "3" only matches an integer value when set as 3.
                    cbFinancialYear.SelectedValue = FYearId;
                    if (Convert.ToString(cbFinancialYear.SelectedValue) != FYearId && int.TryParse(FYearId, out int fyearIdValue))
                    {
                        cbFinancialYear.SelectedValue = fyearIdValue;
                    }
                }

                // Index 0 is treated like no selection. When the lookup found nothing or landed on
                // the first item, and at least two items exist, index 1 is chosen.
                if (cbFinancialYear.SelectedIndex <= 0 && cbFinancialYear.Items.Count > 1)
                {
                    cbFinancialYear.SelectedIndex = 1;
                }
            }
            catch
            {
                // Any error while selecting falls back to the same index-1 choice.
                if (cbFinancialYear.Items.Count > 1)
                {
                    cbFinancialYear.SelectedIndex = 1;
                }
            }
        }

        /// <summary>
        /// Builds a bill-header query for the checked filter mode, runs it, and fills the grid with
        /// one row per bill returned.
        /// </summary>
        private void btnGenerateReport_Click(object sender, EventArgs e)
        {
            try
            {
                // Old rows are removed first, so a run that finds nothing leaves the grid empty.
                dataGridViewReport.Rows.Clear();
                dataGridViewReport.Refresh();
                string fdat = dateTimePickerFromDate.Text;
                string tdat = dateTimePickerToDate.Text;
                // Picker Text is in dd-MM-yyyy form and is parsed with the current culture. The
                // range check below applies in every mode, even modes whose pickers are hidden.
                DateTime fd = Convert.ToDateTime(fdat);
                DateTime td = Convert.ToDateTime(tdat);
                // A from-date later than the to-date stops the run with the grid already cleared.
                if (fd > td)
                {
                    MessageBox.Show("Please enter valid dates !");
                    return;
                }
                else
                {
                    if (rbtdn.Checked == true)
                    {
                        // Date plus name mode needs a real customer; an empty box or the
                        // --Select-- entry stops the run with a message.
                        if (this.txtCustomerName.Text != string.Empty && this.txtCustomerName.Text != "--Select--")
                        {
                            // Dates enter the SQL as fd.ToString() and are read by Convert style
                            // 103, which expects day/month/year, so the result depends on the
                            // current culture writing the day first. ActiveYear is appended
                            // directly after the last condition.
                            query = "select b.Billno,ci.Custname,ci.Contno,ci.Custadd,b.Totalbillamt,b.Billdiscount,b.Finalbillamt,b.Billpaid,b.Billdue,b.NxtServieDt,b.Billdate,b.BankName,b.Chequekdtls,b.Flag,b.FYearId from billWithoutGST b inner join CustomerMaster ci on b.Custid=ci.Custid  where b.Billdate between Convert(date,'" + fd.ToString() + "',103) and Convert(date,'" + td.ToString() + "',103) AND flag='A' and ci.Custname=N'" + SqlText(txtCustomerName.Text.Trim()) + "' " + ActiveYear;
                        
                        }
                        else
                        { 
                            MessageBox.Show("Please select Customer Name");
                            return;
                        }

                    }
                    else if (rbtd.Checked == true)
                    {
                      // Date mode ignores the name box entirely.
                      query = "select b.Billno,ci.Custname,ci.Contno,ci.Custadd,b.Totalbillamt,b.Billdiscount,b.Finalbillamt,b.Billpaid,b.Billdue,b.NxtServieDt,b.Billdate,b.BankName,b.Chequekdtls,b.Flag,b.FYearId from billWithoutGST b inner join CustomerMaster ci on b.Custid=ci.Custid  where b.Billdate between Convert(date,'" + fd.ToString() + "',103) and Convert(date,'" + td.ToString() + "',103) AND flag='A'   " + ActiveYear;

                    }
                    else if (rbtn.Checked == true)
                    {
                        // Customer mode with no name chosen lists every active bill for the year
                        // instead of stopping.
                        if (this.txtCustomerName.Text != string.Empty && this.txtCustomerName.Text != "--Select--")
                        {
                            query = "select b.Billno,ci.Custname,ci.Contno,ci.Custadd,b.Totalbillamt,b.Billdiscount,b.Finalbillamt,b.Billpaid,b.Billdue,b.NxtServieDt,b.Billdate,b.BankName,b.Chequekdtls,b.Flag,b.FYearId from billWithoutGST b inner join CustomerMaster ci on b.Custid=ci.Custid  where flag='A' and ci.Custname=N'" + SqlText(txtCustomerName.Text.Trim()) + "'   " + ActiveYear;
                        
                        }
                        else
                        {
                        query = "select b.Billno,ci.Custname,ci.Contno,ci.Custadd,b.Totalbillamt,b.Billdiscount,b.Finalbillamt,b.Billpaid,b.Billdue,b.NxtServieDt,b.Billdate,b.BankName,b.Chequekdtls,b.Flag,b.FYearId from billWithoutGST b inner join CustomerMaster ci on b.Custid=ci.Custid  where flag='A'   " + ActiveYear;

                    }
                    }
                    else
                    {
                        // Reached when none of the first three modes is checked, which is
                        // contact-number mode; the box text is then matched against Contno.
                        if (this.txtCustomerName.Text != string.Empty && this.txtCustomerName.Text != "--Select--")
                        {
                        query = "select b.Billno,ci.Custname,ci.Contno,ci.Custadd,b.Totalbillamt,b.Billdiscount,b.Finalbillamt,b.Billpaid,b.Billdue,b.NxtServieDt,b.Billdate,b.BankName,b.Chequekdtls,b.Flag,b.FYearId from billWithoutGST b inner join CustomerMaster ci on b.Custid=ci.Custid  where flag='A' and ci.Contno=N'" + SqlText(txtCustomerName.Text.Trim()) + "'   " + ActiveYear;


                    }
                        else
                        {
                        query = "select b.Billno,ci.Custname,ci.Contno,ci.Custadd,b.Totalbillamt,b.Billdiscount,b.Finalbillamt,b.Billpaid,b.Billdue,b.NxtServieDt,b.Billdate,b.BankName,b.Chequekdtls,b.Flag,b.FYearId from billWithoutGST b inner join CustomerMaster ci on b.Custid=ci.Custid  where flag='A'   " + ActiveYear;

                    }

                    }

                    // addDataGridHeaders runs after the query and before rows are added, because
                    // each row needs its ten columns. Resetting the columns on each run keeps the
                    // names that CellClick and the alignment calls look up.
                    dt = objdal.GetDataTable(query);
                    addDataGridHeaders();

                    if (dt.Rows.Count > 0)
                    {
                        foreach (DataRow dr in dt.Rows)
                        {
                    // Each row needs exactly ten values, in the order of addDataGridHeaders.
                    // Remove(11) keeps the first 11 characters of the culture-formatted date text.
                    // A shorter next date, such as an empty value from a null date, is shown whole.
                    // A shorter bill date throws, and the catch below then shows the message.
                    dataGridViewReport.Rows.Add(new object[] { dr["Billno"].ToString(), dr["Custname"].ToString(), dr["Contno"].ToString(), dr["Finalbillamt"].ToString(), dr["Billpaid"].ToString(), dr["Billdue"].ToString(), dr["Billdate"].ToString().Remove(11), dr["NxtServieDt"].ToString().Length > 11 ? dr["NxtServieDt"].ToString().Remove(11) : dr["NxtServieDt"].ToString(), "PRINT", dr["FYearId"].ToString() });
                        }
                        // Shows the number of bills the query returned.
                        lblTotalRecord.Text = Convert.ToString(dt.Rows.Count);
                        // These names must match the headers set in addDataGridHeaders, because
                        // they name the columns to align.
                        string[] col = { "TOTAL PRICE", "PAID AMOUNT", "PENDING AMOUNT" };
                        objdal.GridRightAlignmentColCell(dataGridViewReport, col);
                        objdal.GridRightAlignmentColHeader(dataGridViewReport, col);

                    }
                    else
                    {
                        MessageBox.Show("No Records Found");
                    }
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Sets the grid to ten columns, named in the order btnGenerateReport_Click adds values.
        /// The DUPLICATE BILL name ends with a space, and dataGridViewReport_CellClick compares
        /// against that exact text. FYEARID is hidden but still read by the same handler.
        /// </summary>
        private void addDataGridHeaders()
        {
            dataGridViewReport.ColumnCount = 10;
            dataGridViewReport.Columns[0].Name = "BILL NO";
            dataGridViewReport.Columns[1].Name = "CUSTOMER NAME";
            dataGridViewReport.Columns[2].Name = "CONTACT";
            dataGridViewReport.Columns[3].Name = "TOTAL PRICE";
            dataGridViewReport.Columns[4].Name = "PAID AMOUNT";
            dataGridViewReport.Columns[5].Name = "PENDING AMOUNT";
            dataGridViewReport.Columns[6].Name = "BILL DATE";
            dataGridViewReport.Columns[7].Name = "NEXT DATE";
            dataGridViewReport.Columns[8].Name = "DUPLICATE BILL ";
            dataGridViewReport.Columns[9].Name = "FYEARID";
            dataGridViewReport.Columns[9].Visible = false;


        }

        /// <summary>
        /// Shows both pickers as dd-MM-yyyy; the report methods parse this Text back with
        /// Convert.ToDateTime.
        /// </summary>
        private void setDateFormats()
        {
            dateTimePickerFromDate.Format = DateTimePickerFormat.Custom;
            dateTimePickerToDate.Format = DateTimePickerFormat.Custom;
            dateTimePickerFromDate.CustomFormat = "dd-MM-yyyy";
            dateTimePickerToDate.CustomFormat = "dd-MM-yyyy";
        }

        /// <summary>
        /// Prints the bill list for the current filter through BillReportWithoutGST.rpt. It needs
        /// rows in the grid but queries the database again instead of printing the grid, so the
        /// filter in effect at the moment of printing is what gets printed.
        /// </summary>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            try
            {
                // AllowUserToAddRows is off, so Rows.Count counts only bill rows.
                if (dataGridViewReport.Rows.Count != 0)
                {
                    string fdat = dateTimePickerFromDate.Text;
                    string tdat = dateTimePickerToDate.Text;
                    DateTime fd = Convert.ToDateTime(fdat);
                    DateTime td = Convert.ToDateTime(tdat);
                    if (fd > td)
                    {
                        MessageBox.Show("Please enter valid dates !");
                        return;
                    }
                    else
                    {
                        // The shared transaction table is cleared and then filled with name and
                        // query pairs, CompanyDtls first and Bill second; GetDataSet receives both
                        // pairs.
                        objdal.dtTransactionForDataSet.Clear();
                        string str = "";
                        string cmpdtls = "";

                        str = "CompanyDtls";
                        cmpdtls = "SELECT * FROM CompanyDtls ";
                        objdal.dtTransactionForDataSet.Rows.Add(new object[] { str, cmpdtls });

                        // The mode checks mirror btnGenerateReport_Click, except that
                        // customer-name mode is the fall-through branch here and contact number
                        // has its own branch.
                        if (rbtdn.Checked == true)
                        {
                            if (this.txtCustomerName.Text != string.Empty && this.txtCustomerName.Text != "--Select--")
                            {
                                cmpdtls = "SELECT * FROM billWithoutGST b inner join CustomerMaster cm on cm.CustId=b.Custid where b.Billdate between Convert(date,'" + fd.ToString() + "',103) and Convert(date,'" + td.ToString() + "',103) AND b.flag='A' and cm.Custname=N'" + SqlText(txtCustomerName.Text.Trim()) + "'  " + ActiveYear;
                            
                            }

                            else {
                                MessageBox.Show("Please select Customer Name");
                                return;
                            }

                        }
                        else if (rbtd.Checked == true)
                        {

                        cmpdtls = "SELECT * FROM billWithoutGST b inner join CustomerMaster cm on cm.CustId=b.Custid where b.Billdate between Convert(date,'" + fd.ToString() + "',103) and Convert(date,'" + td.ToString() + "',103) AND b.flag='A'   " + ActiveYear;


                    }
                        else if (rbtC.Checked == true)
                        {
                            if (this.txtCustomerName.Text != string.Empty && this.txtCustomerName.Text != "--Select--")
                            {
                            cmpdtls = "SELECT * FROM billWithoutGST b inner join CustomerMaster cm on cm.CustId=b.Custid where b.flag='A' and cm.Contno=N'" + SqlText(txtCustomerName.Text.Trim()) + "'   " + ActiveYear;
                            }
                            else
                            {

                            // Contact mode with nothing chosen prints all active bills for the
                            // year.
                            cmpdtls = "SELECT * FROM billWithoutGST b inner join CustomerMaster cm on cm.CustId=b.Custid where b.flag='A'   " + ActiveYear;
                        }
                        }
                        else
                        {
                            if (this.txtCustomerName.Text != string.Empty && this.txtCustomerName.Text != "--Select--")
                            {
                            cmpdtls = "SELECT * FROM billWithoutGST b inner join CustomerMaster cm on cm.CustId=b.Custid where b.flag='A' and cm.Custname=N'" + SqlText(txtCustomerName.Text.Trim()) + "'   " + ActiveYear;

                            }
                            else
                            {
                            cmpdtls = "SELECT * FROM billWithoutGST b inner join CustomerMaster cm on cm.CustId=b.Custid where b.flag='A'   " + ActiveYear;

                        }
                        }

                        str = "Bill";
                        objdal.dtTransactionForDataSet.Rows.Add(new object[] { str, cmpdtls });


                        // The DataSet built from both queries goes to objdal.Print together with
                        // the report file name.
                        DataSet dsQuo = objdal.GetDataSet(objdal.dtTransactionForDataSet);
                        objdal.Print(dsQuo, "BillReportWithoutGST.rpt");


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

        private void txtCustomerName_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Upper-cases a key typed at the very start of the box, then passes the event to
            // objdal's single-quote check.
            if (txtCustomerName.SelectionStart == 0)
                e.KeyChar = Char.ToUpper(e.KeyChar);
            objdal.KeyPressForSingleQuoteRestriction(sender, e);
        }

        private void txtCustomerName_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter moves focus to the Generate button without clicking it.
            if (e.KeyCode == Keys.Return)
                btnGenerateReport.Select();
        }

        private void rbtdn_CheckedChanged(object sender, EventArgs e)
        {
            // CheckedChanged fires both when this button gains the check and when it loses it.
            // This handler does not test which, so it resets the box and the label on either
            // change.
            visibility();
            // Setting index 0 throws if the box has no items.
            txtCustomerName.SelectedIndex = 0;
            lblName.Text = "CUSTOMER NAME";
            objdal.AutoComplete(txtCustomerName, "SELECT Distinct Custname FROM CustomerMaster");
        }

        private void rbtd_CheckedChanged(object sender, EventArgs e)
        {
            // Only the visible inputs change here; the box keeps whatever list the previous mode
            // bound.
            visibility();
        }

        private void rbtn_CheckedChanged(object sender, EventArgs e)
        {
            // Resets the box, and only when customer mode is now checked rebinds it to customer
            // names with the two-argument bindComboBox plus matching auto-complete.
            visibility();
            txtCustomerName.SelectedIndex = 0;
            if (rbtn.Checked == true)
            {
                 lblName.Text = "CUSTOMER NAME";
                 objdal.bindComboBox(txtCustomerName,"Custname" , "CustomerMaster");
                 objdal.AutoComplete(txtCustomerName, "SELECT Distinct Custname FROM CustomerMaster");
            }
                       
            
        }

        /// <summary>
        /// Opens a duplicate bill when a cell in the DUPLICATE BILL column is clicked.
        /// </summary>
        private void dataGridViewReport_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Clicks on the column header row and on the row header column report index -1 and
                // are ignored.
                if (e.RowIndex == -1)
                {
                    return;
                }

                if (e.ColumnIndex == -1)
                {
                    return;
                }
                if (dataGridViewReport.Columns[e.ColumnIndex].Name == "DUPLICATE BILL ")
                {
                    // The clicked row's bill number, customer name and hidden year id go into
                    // fields that PrintShowBill reads, so they must be set before it is called.
                    BillNo = Convert.ToString(dataGridViewReport.Rows[e.RowIndex].Cells["BILL NO"].Value);
                    CustName = Convert.ToString(dataGridViewReport.Rows[e.RowIndex].Cells["CUSTOMER NAME"].Value);
                  
                    Fyearid = Convert.ToString(dataGridViewReport.Rows[e.RowIndex].Cells["FYEARID"].Value);
                    // A row with no bill number or no year cannot identify a bill, since bills are
                    // looked up by both.
                    if (BillNo == string.Empty || Fyearid == string.Empty)
                    {
                        MessageBox.Show("Please select valid record.");
                    }
                    else
                    {

                        PrintShowBill();
                    }

                }
                // The grid switches to full-row selection after any data cell click.
                dataGridViewReport.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            }
            catch (Exception ex)
            {
                // Errors go to DataAccessClass.SendExcepToDB before being shown.
                DataAccessClass.SendExcepToDB(ex);
                MessageBox.Show(ex.Message, this.Text);
            }
        }

        /// <summary>
        /// Rebuilds one bill from the database and shows it as a duplicate copy in the layout
        /// configured for its financial year. It reads BillNo, CustName and Fyearid, which
        /// dataGridViewReport_CellClick sets just before the call.
        /// </summary>
        private void PrintShowBill()
        {
            try
            {
                // With no format configured for the year, the standard layout is used.
                string BillFrmt = objCU.getvalue("SELECT BillFormat FROM BillConfigWithoutGST WHERE FYearId='" + SqlText(Fyearid) + "'");
                if (string.IsNullOrEmpty(BillFrmt))
                {
                    BillFrmt = "STANDARD FORMAT";
                }

                // The customer id is taken from the bill itself; only when that finds nothing is
                // it looked up by customer name.
                Cust = objCU.getvalue("Select CustId from billWithoutGST where BillNo=N'"+ SqlText(BillNo) +"' and FYearId='" + SqlText(Fyearid) + "' and Flag='A'");
                 if(string.IsNullOrEmpty(Cust))
                 {
                     Cust = objCU.getvalue("Select CustId from CustomerMaster where CustName=N'" + SqlText(CustName) + "'");
                 }

                // Sums what the customer still owes on their other active bills in the same year.
                // For example, other bills with dues of 200 and 300 give 500; with no other bills,
                // ISNULL makes it 0.
                string VouPAmt = objCU.getvalue("SELECT ISNULL( SUM(BillDue),0) FROM billWithoutGST WHERE billno!=N'" + SqlText(BillNo) + "' and custid='" + SqlText(Cust) + "' and FYearId='" + SqlText(Fyearid) + "' AND flag='A'");
                // The customer's opening balance for the year; a missing row gives an empty
                // string, which is set to 0 below.
                string Opening = objCU.getvalue("select OpeningBal from NonGSTCustomerOpening where fYearId='" + SqlText(Fyearid) + "' AND CUSTID='" + SqlText(Cust) + "'");

                if (string.IsNullOrEmpty(VouPAmt))
                {
                    VouPAmt = "0";
                }
                if (string.IsNullOrEmpty(Opening))
                {
                    Opening = "0";
                }
                // Cleared here because the grouped and voucher layouts add their own CompanyDtls
                // and Bill pairs.
                objdal.dtTransactionForDataSet.Clear();
                // A fresh document is created on each call, so a layout loaded by an earlier
                // duplicate is not reused.
                rd = new ReportDocument();
                DataTable dtbill = new DataTable();
                string pth = Application.StartupPath;
                
                if (BillFrmt == "STANDARD FORMAT")
                {

                // valpen and OpeningBal are added as constant text columns on every row.
                // BillConfigWithoutGST is joined with no key, so each config row pairs with the
                // bill rows and the bc.FYearId condition keeps that year's rows. The WHERE
                // conditions on bd and bc drop rows where the outer joins found no match.
                dtbill = objdal.GetDataTable("SELECT *,p.ItemDesc,'" + SqlText(VouPAmt) + "' AS valpen,'" + SqlText(Opening) + "' as OpeningBal FROM billWithoutGST b  inner join CustomerMaster ci on b.Custid=ci.Custid   full OUTER JOIN BillDtlsWithoutGST bd on bd.BillNo=b.BillNo  full OUTER JOIN BillConfigWithoutGST bc on bc.BillConfigId is not null full outer join ProductDtls p on bd.Itemname=p.Itemname where b.BillNo=N'" + SqlText(BillNo) + "' AND BD.FLAG='A' AND B.FLAG='A' AND B.FYEARID='" + SqlText(Fyearid) + "' AND BD.FYEARID='" + SqlText(Fyearid) + "' and bc.FYearId='" + SqlText(Fyearid) + "'");



                DataTable dtcmpdtls = objdal.GetDataTable("Select * from Companydtls");


                    // Layout files are found in a Report folder under the application's startup
                    // folder.
                    string reportPath = System.IO.Path.Combine(pth, @"Report\BillStandardWithoutGST.rpt");
                    rd.Load(reportPath);
                ((TextObject)rd.ReportDefinition.Sections["Section1"].ReportObjects["Text4"]).Text = "DUPLICATE COPY";

                // Tables are set by position, bill data first and company details second, so this
                // order must match the table order in the loaded report.
                rd.Database.Tables[0].SetDataSource(dtbill);
                rd.Database.Tables[1].SetDataSource(dtcmpdtls);


                rd.Refresh();
                ReportViewer rpt = new ReportViewer(rd);
                rpt.Show();
                }

                else if (BillFrmt == "A5 VERTICAL" || BillFrmt == "NEW STANDARD FORMAT" || BillFrmt == "POLYMER FORMAT NONGST" || BillFrmt == "STANDARD FORMAT AD NGST" || BillFrmt == "BATTERY BILL FORMAT")
                {
                    // These five layouts take one DataSet built from the CompanyDtls and Bill
                    // pairs, instead of data set table by table.
                    string str = "CompanyDtls";
                    query = "SELECT * FROM CompanyDtls";
                    objdal.dtTransactionForDataSet.Rows.Add(new object[] { str, query });

                    str = "Bill";
                    query = "SELECT *,p.ItemDesc,'" + SqlText(VouPAmt) + "' AS valpen,'" + SqlText(Opening) + "' as OpeningBal FROM BillWithoutGST b inner join CustomerMaster ci on b.Custid=ci.Custid full OUTER JOIN BillDtlsWithoutGST bd on bd.BillNo=b.BillNo  full OUTER JOIN BillConfigWithoutGST bc on bc.BillConfigID is not null full outer join ProductDtls p on bd.Itemname=p.Itemname where b.BillNo=N'" + SqlText(BillNo) + "' AND BD.FLAG='A' AND B.FLAG='A' AND B.FYEARID='" + SqlText(Fyearid) + "' AND BD.FYEARID='" + SqlText(Fyearid) + "' and  bc.FYearID='" + SqlText(Fyearid) + "'";


                    objdal.dtTransactionForDataSet.Rows.Add(new object[] { str, query });


                    // Each of the five format names in the condition above maps to its own file,
                    // so the path is filled before Load is called.
                    string reportPath = "";
                    if (BillFrmt == "A5 VERTICAL")
                    {
                        reportPath = System.IO.Path.Combine(pth, @"Report\BillGenerateA5VerticalWithOutGst.rpt");
                    }
                    else if (BillFrmt == "POLYMER FORMAT NONGST")
                    {
                        reportPath = System.IO.Path.Combine(pth, @"Report\BillGeneratePolymerFormat.rpt");
                    }

                    else if (BillFrmt == "NEW STANDARD FORMAT")
                    {
                        reportPath = System.IO.Path.Combine(pth, @"Report\NewBillStandardWithoutGST.rpt");
                    }
                    else if (BillFrmt == "BATTERY BILL FORMAT")
                    {
                        reportPath = System.IO.Path.Combine(pth, @"Report\BillGenerateBattery.rpt");
                    }

                    else if (BillFrmt == "STANDARD FORMAT AD NGST")
                    {
                        reportPath = System.IO.Path.Combine(pth, @"Report\BillGenerateStandardAdForNgst.rpt");
                    }

                    rd.Load(reportPath);
                    DataSet dsbill = objdal.GetDataSet(objdal.dtTransactionForDataSet);
                    
                    // The whole DataSet is attached, then Section1's Text4 object is relabelled
                    // DUPLICATE COPY; a layout without that object throws into the catch below.
                    rd.SetDataSource(dsbill);
                ((TextObject)rd.ReportDefinition.Sections["Section1"].ReportObjects["Text4"]).Text = "DUPLICATE COPY";

                rd.Refresh();
                    ReportViewer rpt = new ReportViewer(rd);
                    rpt.Show();
                }
                else if (BillFrmt == "A5 HORIZONTAL")
                {

                    // This layout's query has no valpen or OpeningBal columns, and it also filters
                    // on the customer id found above.
                    dtbill = objdal.GetDataTable("SELECT * ,p.ItemDesc FROM BillWithoutGST b inner join CustomerMaster ci on b.Custid=ci.Custid full OUTER JOIN BillDtlsWithoutGST bd  on bd.BillNo=b.BillNo full OUTER JOIN BillConfigWithoutGST bc on bc.BillConfigID is not null full outer join ProductDtls p on bd.Itemname=p.Itemname where  b.Flag='A' and bd.Flag='A' and b.BillNo=N'" + SqlText(BillNo) + "'  and bd.fYearId='" + SqlText(Fyearid) + "' and b.fYearId='" + SqlText(Fyearid) + "' AND CI.CUSTID='" + SqlText(Cust) + "' and  bc.FYearID='" + SqlText(Fyearid) + "'");

                    string pth1 = Application.StartupPath;

                    DataTable dtcmpdtls = objdal.GetDataTable("select * from CompanyDtls");


                    string reportPath = System.IO.Path.Combine(pth1, @"Report\BillGenerateA5HorizontalWithoutGST.rpt");
                    rd.Load(reportPath);

                    // The bill table is first set as the document's source, then tables 0 and 1
                    // are set one by one to the bill and company data.
                    rd.SetDataSource(dtbill);
               
                ((TextObject)rd.ReportDefinition.Sections["Section1"].ReportObjects["Text4"]).Text = "DUPLICATE COPY";

                rd.Database.Tables[0].SetDataSource(dtbill);
                rd.Database.Tables[1].SetDataSource(dtcmpdtls);


                rd.Refresh();

                ReportViewer rpt = new ReportViewer(rd);
                rpt.Show();


            }
                else if (BillFrmt == "STANDARD FORMATVOUCHER")
                {


                    // The voucher layout prints from the Voucher and VoucherDtls rows of type
                    // Invoice that are linked to the bill, and goes through objdal.Print rather
                    // than ReportViewer.
                    string str = "CompanyDtls";
                    query = "SELECT * FROM CompanyDtls";
                    objdal.dtTransactionForDataSet.Rows.Add(new object[] { str, query });

                    str = "Bill";

                    query = "select *,p.ItemDesc,'"+SqlText(VouPAmt)+"' AS valpen,'" + SqlText(Opening) + "' as OpeningBal from Voucher v  INNER JOIN CustomerMaster CM ON V.Custid=CM.Custid FULL OUTER JOIN VoucherDtls VD ON VD.VoucherNo =V.VoucherNo full OUTER JOIN BillConfigWithoutGST bc on bc.BillConfigID is not null   full outer join ProductDtls p on VD.MaterialName =p.Itemname inner join BillWithoutGST b on b.BillNo=v.BillNo where V.FYearId='" + SqlText(Fyearid) + "' and VD.FYearId='" + SqlText(Fyearid) + "' and bc.FYearId='" + SqlText(Fyearid) + "' and b.FYearId='" + SqlText(Fyearid) + "' and V.FLAG='A' AND VD.FLAG='A' AND v.VoucherType='Invoice' AND vd.VoucherType='Invoice' and b.BillNo=N'" + SqlText(BillNo) + "'";

                    objdal.dtTransactionForDataSet.Rows.Add(new object[] { str, query });

                    DataSet dsQuo = objdal.GetDataSet(objdal.dtTransactionForDataSet);
                    objdal.Print(dsQuo, "BillGenerateStandardVoucherWithoutGst.rpt");
                }
                else
                {
                    // Format names are compared exactly, so any other spelling or case reaches
                    // this message and nothing is printed.
                    MessageBox.Show("Bill print format not configured for duplicate print.");
                }



                

            }
            catch (Exception ex)
            {
                DataAccessClass.SendExcepToDB(ex);
                MessageBox.Show(ex.Message, this.Text);
            }
        }

        /// <summary>
        /// Prints the bill list with item lines through BillReportWithDetailsWithoutGST.rpt, using
        /// the same checks as btnPrint but joining BillDtlsWithoutGST. The query is named
        /// BillReport, ordered by next service date, and filtered by ActiveYeardtls, which covers
        /// both the bill and detail tables.
        /// </summary>
        private void btndetails_Click(object sender, EventArgs e)
        {
            try
            {
                if (dataGridViewReport.Rows.Count != 0)
                {
                    string fdat = dateTimePickerFromDate.Text;
                    string tdat = dateTimePickerToDate.Text;
                    DateTime fd = Convert.ToDateTime(fdat);
                    DateTime td = Convert.ToDateTime(tdat);
                    if (fd > td)
                    {
                        MessageBox.Show("Please enter valid dates !");
                        return;
                    }
                    else
                    {
                        objdal.dtTransactionForDataSet.Clear();
                        string str = "";
                        string cmpdtls = "";

                        str = "CompanyDtls";
                        cmpdtls = "SELECT * FROM CompanyDtls ";
                        objdal.dtTransactionForDataSet.Rows.Add(new object[] { str, cmpdtls });

                        if (rbtdn.Checked == true)
                        {
                            if (this.txtCustomerName.Text != string.Empty && this.txtCustomerName.Text != "--Select--")
                            {
                                cmpdtls = "SELECT * FROM billWithoutGST b inner join BillDtlsWithoutGST bd on bd.Billno=b.Billno  inner join CustomerMaster ci on ci.Custid=b.Custid where b.Billdate between Convert(date,'" + fd.ToString() + "',103) and Convert(date,'" + td.ToString() + "',103) AND b.flag='A'  AND bd.flag='A' and ci.Custname=N'" + SqlText(txtCustomerName.Text.Trim()) + "'   " + ActiveYeardtls + " order by b.NxtServieDt asc";

                            }

                            else
                            {
                                MessageBox.Show("Please select Customer Name");
                                return;
                            }

                        }
                        else if (rbtd.Checked == true)
                        {

                            cmpdtls = "SELECT * FROM billWithoutGST b inner join BillDtlsWithoutGST bd on bd.Billno=b.Billno inner join CustomerMaster ci on ci.Custid=b.Custid where b.Billdate between Convert(date,'" + fd.ToString() + "',103) and Convert(date,'" + td.ToString() + "',103) AND b.flag='A'  AND bd.flag='A'   " + ActiveYeardtls + " order by b.NxtServieDt asc";


                        }
                        else if (rbtn.Checked == true)
                        {
                            if (this.txtCustomerName.Text != string.Empty && this.txtCustomerName.Text != "--Select--")
                            {
                                cmpdtls = "SELECT * FROM billWithoutGST b inner join BillDtlsWithoutGST bd on bd.Billno=b.Billno inner join CustomerMaster ci on ci.Custid=b.Custid where b.flag='A'  AND bd.flag='A' and ci.Custname=N'" + SqlText(txtCustomerName.Text.Trim()) + "'   " + ActiveYeardtls + " order by b.NxtServieDt asc";
                            }
                            else
                            {

                                cmpdtls = "SELECT * FROM billWithoutGST b inner join BillDtlsWithoutGST bd on bd.Billno=b.Billno inner join CustomerMaster ci on ci.Custid=b.Custid where b.flag='A'   AND bd.flag='A'  " + ActiveYeardtls + " order by b.NxtServieDt asc";



                            }
                        }

                        else
                        {
                            // The fall-through branch is contact-number mode here, matching the
                            // box text against Contno.
                            if (this.txtCustomerName.Text != string.Empty && this.txtCustomerName.Text != "--Select--")
                            {
                                cmpdtls = "SELECT * FROM billWithoutGST b inner join BillDtlsWithoutGST bd on bd.Billno=b.Billno inner join CustomerMaster ci on ci.Custid=b.Custid where b.flag='A'  AND bd.flag='A' and ci.Contno=N'" + SqlText(txtCustomerName.Text.Trim()) + "'   " + ActiveYeardtls + " order by b.NxtServieDt asc";
                            }
                            else
                            {

                                cmpdtls = "SELECT * FROM billWithoutGST b inner join BillDtlsWithoutGST bd on bd.Billno=b.Billno inner join CustomerMaster ci on ci.Custid=b.Custid where b.flag='A'  AND bd.flag='A'   " + ActiveYeardtls + " order by b.NxtServieDt asc";

                            }
                        }

                        str = "BillReport";
                        objdal.dtTransactionForDataSet.Rows.Add(new object[] { str, cmpdtls });


                        DataSet dsQuo = objdal.GetDataSet(objdal.dtTransactionForDataSet);
                        objdal.Print(dsQuo, "BillReportWithDetailsWithoutGST.rpt");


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
        /// Builds a bill-header query for the checked mode and appends it under the name Bill to
        /// objdal.dtTransactionForDataSet. The table is not cleared first, so the new pair joins
        /// whatever pairs are already there.
        /// </summary>
        private GSTsales getQuoData()
        {

            string fdat = dateTimePickerFromDate.Text;
            string tdat = dateTimePickerToDate.Text;
            // The dates are parsed before the try block, so picker text that cannot be parsed
            // throws to the caller.
            DateTime fd = Convert.ToDateTime(fdat);
            DateTime td = Convert.ToDateTime(tdat);
            try
            {
                SqlConnection objSqlConnection = new SqlConnection(sGetString);
                objSqlConnection.Open();
                string str = "";
                string cmpdtls = "";
                if (rbtdn.Checked == true)
                {
                 cmpdtls = "SELECT * FROM billWithoutGST b inner join CustomerMaster ci on ci.Custid=b.Custid where b.Billdate between Convert(date,'" + fd.ToString() + "',103) and Convert(date,'" + td.ToString() + "',103) AND b.flag='A' and ci.Custname=N'" + SqlText(txtCustomerName.Text.Trim()) + "'   " + ActiveYear + " order by b.NxtServieDt asc";

                }
                else if (rbtd.Checked == true)
                {

                    cmpdtls = "SELECT * FROM billWithoutGST b inner join CustomerMaster ci on ci.Custid=b.Custid where b.Billdate between Convert(date,'" + fd.ToString() + "',103) and Convert(date,'" + td.ToString() + "',103) AND b.flag='A'   " + ActiveYear + " order by b.NxtServieDt asc";

                }
                else
                {
                // Every mode other than the two date modes filters by customer name, including
                // contact-number mode.
                cmpdtls = "SELECT * FROM billWithoutGST b inner join CustomerMaster ci on ci.Custid=b.Custid where b.flag='A' and ci.Custname=N'" + SqlText(txtCustomerName.Text.Trim()) + "'   " + ActiveYear + " order by b.NxtServieDt asc";

                }
               
                str = "Bill";
                objdal.dtTransactionForDataSet.Rows.Add(new object[] { str, cmpdtls });
                objSqlConnection.Close();


            }
            catch (Exception ex)
            {

            }
            return dsQuo;
        }
        /// <summary>
        /// Follows the pattern of getQuoData for item lines: the query is appended under the name
        /// Billdtls, and the date modes filter on the bill date of the joined header.
        /// </summary>
        private dsBillGenerate getQ()
        {
            string fdat = dateTimePickerFromDate.Text;
            string tableName;

            string tdat = dateTimePickerToDate.Text;
            DateTime fd = Convert.ToDateTime(fdat);
            DateTime td = Convert.ToDateTime(tdat);
            try
            {
                SqlConnection objSqlConnection = new SqlConnection(sGetString);
                objSqlConnection.Open();


                string str;
                if (rbtdn.Checked == true)
                {
                 str = "SELECT * FROM BillDtlsWithoutGST b inner join billWithoutGST bi on bi.Billno=b.Billno  inner join CustomerMaster ci on ci.Custid=bi.Custid where bi.Billdate between Convert(date,'" + fd.ToString() + "',103) and Convert(date,'" + td.ToString() + "',103) AND b.flag='A' and ci.Custname=N'" + SqlText(txtCustomerName.Text.Trim()) + "'   " + ActiveYear;

                }
                else if (rbtd.Checked == true)
                {

                    str = "SELECT * FROM BillDtlsWithoutGST b inner join billWithoutGST bi on bi.Billno=b.Billno  inner join CustomerMaster ci on ci.Custid=bi.Custid where bi.Billdate between Convert(date,'" + fd.ToString() + "',103) and Convert(date,'" + td.ToString() + "',103) AND b.flag='A'   " + ActiveYear;

                }
                else
                {

                    str = "SELECT * FROM BillDtlsWithoutGST b inner join billWithoutGST bi on bi.Billno=b.Billno  inner join CustomerMaster ci on ci.Custid=bi.Custid where bi.flag='A' and ci.Custname=N'" + SqlText(txtCustomerName.Text.Trim()) + "'   " + ActiveYear;


                }
                
                tableName = "Billdtls";
                objdal.dtTransactionForDataSet.Rows.Add(new object[] { tableName, str });
                objSqlConnection.Close();

            }
            catch (Exception ex)
            {

            }
            return dsQ;
        }

        private void dataGridViewReport_MouseHover(object sender, EventArgs e)
        {
            // Hovering over the grid also switches it to full-row selection.
            dataGridViewReport.SelectionMode = DataGridViewSelectionMode.FullRowSelect;

        }

        private void btnFirst_Click(object sender, EventArgs e)
        {
            try
            {
                // Each of the four paging buttons passes the grid and the clicked button to
                // objdal.GridViewPaging and shows any error it raises.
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

        private void rbtC_CheckedChanged(object sender, EventArgs e)
        {
            // Like the other mode handlers, this runs on both check and uncheck. Gaining the check
            // binds the box to contact numbers; losing it rebinds the box to customer names, so
            // the next mode starts with names.
            visibility();
            txtCustomerName.SelectedIndex = 0;
            if (rbtC.Checked == true)
            {
                lblName.Text = "CONTACT NO";
                objdal.bindComboBox(txtCustomerName, "Contno", "CustomerMaster");
                objdal.AutoComplete(txtCustomerName, "SELECT Distinct Contno FROM CustomerMaster");
            }
            else
            {
                lblName.Text = "CUSTOMER NAME";
                objdal.bindComboBox(txtCustomerName, "Custname", "CustomerMaster");
                objdal.AutoComplete(txtCustomerName, "SELECT Distinct Custname FROM CustomerMaster");
            }
        }

        private void txtCustomerName_KeyPress_1(object sender, KeyPressEventArgs e)
        {
            // This is the handler wired to the box's KeyPress event; marking an apostrophe as
            // handled keeps it out of the typed text.
            if (e.KeyChar == '\'')
                e.Handled = true;
        }

        private void btnExportToExcel_Click(object sender, EventArgs e)
        {
            // The form title is passed to the export along with the grid.
            objdal.ExportGridToExcel(dataGridViewReport,this.Text);
        }

        /// <summary>
        /// Rebuilds the three year-filter fragments whenever the year changes. Each fragment is
        /// read from the static DataAccessClass.FyearIdValue right after its own call, before the
        /// next call runs. The prefixes choose the table alias: b. for bill headers, bc. for
        /// config, and b. with bd. for queries that join bill details.
        /// </summary>
        private void cbFinancialYear_SelectedIndexChanged(object sender, EventArgs e)
        {
            // ActiveYear and ActiveYearForDtls are emptied first, so an exception from the first
            // call leaves them with no filter instead of the previous year's.
            ActiveYear = "";
            ActiveYearForDtls = "";
            objdal.GetFYearIdQuery(cbFinancialYear, "b.", "");
            ActiveYear = DataAccessLayer.DataAccessClass.FyearIdValue;
            objdal.GetFYearIdQuery(cbFinancialYear, "bc.", "");
            ActiveYearForDtls = DataAccessLayer.DataAccessClass.FyearIdValue;
            objdal.GetFYearIdQuery(cbFinancialYear, "b.", "bd.");
            ActiveYeardtls = DataAccessLayer.DataAccessClass.FyearIdValue;
        }
    }
}
