/*
 * Builds the sale credit note report screen. Three radio buttons pick a filter mode: date range,
 * customer, or both. The Generate handler builds a SQL query over BillCreditDebitNote joined to
 * CustomerMaster, runs it through the shared DataAccessClass instance and copies chosen columns
 * into the grid. The two print handlers rebuild similar queries from the same controls, pair each
 * with a company-details query in objdal.dtTransactionForDataSet, and pass the resulting DataSet
 * to a Crystal report file. Every query ends with the static DataAccessClass.FyearIdValue, which
 * the financial year combo box handler updates through GetFYearIdQuery. Paging and export are
 * handed to DataAccessClass helpers that work on the grid.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using DataAccessLayer;
using EnCryptDecrypt;

namespace QuaraRa
{
    public partial class SaleCreditNoteReport : Form
    {
        /// <summary>
        /// Holds the result of the last Generate query; it is replaced on each click and read only
        /// while the grid rows are being filled.
        /// </summary>
        DataTable dt = new DataTable();
        /// <summary>
        /// One data-access instance is shared by every handler, so the transaction table filled by
        /// the print handlers and the paging helpers all act on the same object.
        /// </summary>
        DataAccessClass objdal = new DataAccessClass();
        ReportDocument rd = new ReportDocument();
        String sGetString = CommonUtility.sDecrpt;
        /// <summary>
        /// Shared scratch field that each handler overwrites with the SQL it is about to run; no
        /// value carries over in a useful way between handlers.
        /// </summary>
        String query = "";

        /// <summary>
        /// Sets up the grid font right after InitializeComponent, because the grid only exists once
        /// the designer code has created it.
        /// </summary>
        public SaleCreditNoteReport()
        {
            InitializeComponent();
            objdal.SetGridViewFontSize(dataGridViewReport);
        }

        /// <summary>
        /// Prepares the screen in order: heading, transaction table, visible filters, date format,
        /// customer list, financial years, then a read-only grid. Any exception stops the remaining
        /// steps and is shown as a message.
        /// </summary>
        private void SaleCreditNoteReport_Load(object sender, EventArgs e)
        {
            try
            {
                // Replaces the designer heading with the window title, so changing the form's Text
                // also changes the visible heading.
                label1.Text = this.Text;
                // Creates the table that the print handlers later clear and fill with table-name
                // and query pairs, so it must exist before either print button is used.
                objdal.CreateDtTransationForDataSet();
                // The designer starts with the date-only option checked, so at load the date
                // pickers are shown and the customer controls are hidden.
                visibility();
                setDateFormats();

                // Bind customer dropdown
                objdal.bindComboBox(txtCustomerName, "Custid", "Custname", "CustomerMaster");
                // Binds customers by id and name, then adds autocomplete from the distinct names
                // in CustomerMaster.
                objdal.AutoComplete(txtCustomerName, "SELECT Distinct Custname FROM CustomerMaster");
                // Throws if the bind left the list empty; the catch then shows the message and
                // skips the financial year binding and the grid setup below.
                txtCustomerName.SelectedIndex = 0;

                // Bind financial year
                objdal.bindFinancialYear(cbFinancialYear);

                objdal.GridViewReadOnlyTrueFalse(dataGridViewReport, true);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Escape closes the form, but the key is still passed to the base class and its result is
        /// returned, so normal command-key handling still runs.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == (Keys.Escape))
            {
                Close();
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Shows both pickers day-first, for example 05-03-yyyy for day 5 of month 3. This is
        /// display only; the queries format the dates themselves.
        /// </summary>
        private void setDateFormats()
        {
            dateTimePickerFromDate.Format = DateTimePickerFormat.Custom;
            dateTimePickerToDate.Format = DateTimePickerFormat.Custom;
            dateTimePickerFromDate.CustomFormat = "dd-MM-yyyy";
            dateTimePickerToDate.CustomFormat = "dd-MM-yyyy";
        }

        /// <summary>
        /// Sets the grid to eight named columns; the order here must match the order of values
        /// passed to Rows.Add in the Generate handler.
        /// </summary>
        private void addDataGridHeaders()
        {
            dataGridViewReport.ColumnCount = 8;
            dataGridViewReport.Columns[0].Name = "CREDIT NO";
            dataGridViewReport.Columns[1].Name = "CUSTOMER NAME";
            dataGridViewReport.Columns[2].Name = "CUSTOMER CONTACT";
            dataGridViewReport.Columns[3].Name = "TOTAL BILL AMT";
            dataGridViewReport.Columns[4].Name = "BILL PAID AMOUNT";
            dataGridViewReport.Columns[5].Name = "BILL DUE AMOUNT";
            dataGridViewReport.Columns[6].Name = "CREDITNOTE DATE";
            dataGridViewReport.Columns[7].Name = "NEXT SERVICE DATE";
        }

        /// <summary>
        /// Shows or hides the date and customer controls for whichever radio button is checked and
        /// moves focus to the first visible input. If none is checked, nothing changes.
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
                    dateTimePickerFromDate.Focus();
                }
                else if (rbtn.Checked == true)
                {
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

        /// <summary>
        /// Builds one of four queries from the filter mode and customer choice, fills dt, and
        /// copies its rows into the grid. A bad date range, or combined mode with no customer,
        /// returns early and leaves the grid empty.
        /// </summary>
        private void btnGenerateReport_Click(object sender, EventArgs e)
        {
            // Clearing happens before validation, so a rejected request still leaves an empty grid
            // rather than the earlier results.
            dataGridViewReport.Rows.Clear();
            dataGridViewReport.Refresh();

            DateTime fromDate = dateTimePickerFromDate.Value.Date;
            DateTime toDate = dateTimePickerToDate.Value.Date;

            // The date check runs before the mode is looked at, so it also applies in
            // customer-only mode, where the pickers are hidden.
            if (fromDate > toDate)
            {
                MessageBox.Show("Please enter valid dates !");
                return;
            }

            if (rbtdn.Checked == true)
            {
                if (txtCustomerName.Text != string.Empty && txtCustomerName.Text != "--Select--")
                {
                    // The dates are written as dd/MM/yyyy with the invariant culture, so the
                    // separator is always a slash. SQL Server style 103 reads that day-first, so
                    // 05/03 is day 5, month 3. The name has each apostrophe doubled so it stays
                    // inside the N'' literal, and the financial year fragment is added after it.
                    query = @"select bn.CreditDebitNoteNo,cm.Custname,cm.Contno,cm.Custadd,bn.Totalbillamt,bn.Billdiscount,bn.Finalbillamt,bn.NxtServieDt,bn.CrDrDate,bn.Billdue,bn.Billpaid,bn.Flag from  BillCreditDebitNote bn inner join CustomerMaster cm on cm.Custid=bn.Custid where bn.CrDrDate between convert (date,'" + fromDate.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture) + "',103) and convert (date,'" + toDate.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture) + "',103)AND flag='A' and cm.Custname=N'" + txtCustomerName.Text.Trim().Replace("'", "''") + "' " + DataAccessClass.FyearIdValue;
                }
                else
                {
                    MessageBox.Show("Please select Customer name");
                    return;
                }
            }
            else if (rbtd.Checked == true)
            {
                // Same query without the customer condition: every active note (flag A) in the
                // date range.
                query = @"select bn.CreditDebitNoteNo,cm.Custname,cm.Contno,cm.Custadd,bn.Totalbillamt,bn.Billdiscount,bn.Finalbillamt,bn.NxtServieDt,bn.CrDrDate,bn.Billdue,bn.Billpaid,bn.Flag from  BillCreditDebitNote bn inner join CustomerMaster cm on cm.Custid=bn.Custid where bn.CrDrDate between convert (date,'" + fromDate.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture) + "',103) and convert (date,'" + toDate.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture) + "',103)AND flag='A' " + DataAccessClass.FyearIdValue;
            }
            else
            {
                // Customer-only mode has no date filter. If the placeholder "--Select--" or empty
                // text is selected, it falls through to all active notes rather than asking for a
                // name.
                if (txtCustomerName.Text != string.Empty && txtCustomerName.Text != "--Select--")
                {
                    query = @"select bn.CreditDebitNoteNo,cm.Custname,cm.Contno,cm.Custadd,bn.Totalbillamt,bn.Billdiscount,bn.Finalbillamt,bn.NxtServieDt,bn.CrDrDate,bn.Billdue,bn.Billpaid,bn.Flag from  BillCreditDebitNote bn inner join CustomerMaster cm on cm.Custid=bn.Custid where  flag='A' and cm.Custname=N'" + txtCustomerName.Text.Trim().Replace("'", "''") + "' " + DataAccessClass.FyearIdValue;
                }
                else
                {
                    query = @"select bn.CreditDebitNoteNo,cm.Custname,cm.Contno,cm.Custadd,bn.Totalbillamt,bn.Billdiscount,bn.Finalbillamt,bn.NxtServieDt,bn.CrDrDate,bn.Billdue,bn.Billpaid,bn.Flag from  BillCreditDebitNote bn inner join CustomerMaster cm on cm.Custid=bn.Custid where  flag='A'  " + DataAccessClass.FyearIdValue;
                }
            }

            // Columns in dt follow the select list: 0 note number, 1 name, 2 contact, 3 address, 4
            // Totalbillamt, 5 discount, 6 Finalbillamt, 7 next service date, 8 note date, 9 due,
            // 10 paid, 11 flag.
            dt = objdal.GetDataTable(query);
            // Headers are set after the query, so they also appear when no rows come back.
            addDataGridHeaders();

            if (dt.Rows.Count > 0)
            {
                foreach (DataRow dr in dt.Rows)
                {
                    // Picks values by index, so changing the select list order breaks this
                    // mapping. The "TOTAL BILL AMT" column is filled from Finalbillamt (index 6),
                    // not Totalbillamt (index 4). The date strings come from the current culture's
                    // ToString, and only an exact "00:00:00" time is stripped, leaving its
                    // trailing space.
                    dataGridViewReport.Rows.Add(
                        dr[0].ToString(), //CREDIT NO
                        dr[1].ToString(), //CUSTOMER NAME
                        dr[2].ToString(), //CUSTOMER CONTACT
                        dr[6].ToString(), //TOTAL BILL AMT
                        dr[10].ToString(), //BILL PAID AMOUNT
                        dr[9].ToString(), //BILL DUE AMOUNT
                        dr[8].ToString().Replace("00:00:00", ""), //CREDITNOTE DATE
                        dr[7].ToString().Replace("00:00:00", "")  //NEXT SERVICE DATE
                        );
                }
                lblTotalRecords.Text = Convert.ToString(dt.Rows.Count);
            }
            else
            {
                MessageBox.Show("No Record Found");
            }
        }

        /// <summary>
        /// The grid row count only decides whether printing may go ahead. The printed data comes
        /// from a query rebuilt from the current controls, so it follows the filters as they are
        /// now, not the rows on screen.
        /// </summary>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            try
            {
                if (dataGridViewReport.Rows.Count != 0)
                {
                    DateTime fromDate = dateTimePickerFromDate.Value.Date;
                    DateTime toDate = dateTimePickerToDate.Value.Date;

                    if (fromDate > toDate)
                    {
                        MessageBox.Show("Please enter valid dates !");
                        return;
                    }

                    // Empties the pairs left by any earlier print before adding this print's two:
                    // company details first, then the credit note rows.
                    objdal.dtTransactionForDataSet.Clear();
                    string tbl;
                    tbl = "CompanyDtls";
                    query = "select * from CompanyDtls";
                    objdal.dtTransactionForDataSet.Rows.Add(tbl, query);

                    if (rbtdn.Checked == true)
                    {
                        if (txtCustomerName.Text != string.Empty && txtCustomerName.Text != "--Select--")
                        {
                            // Uses select * over both tables instead of the grid's column list, so
                            // the report file gets every column of BillCreditDebitNote and
                            // CustomerMaster under the BillCreditDebitNote table name.
                            query = "select * from BillCreditDebitNote bn inner join CustomerMaster cm on bn.Custid=cm.Custid where bn.CrDrDate between  convert(date,'" + fromDate.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture) + "',103) and convert(date,'" + toDate.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture) + "',103)and bn.Flag='A'and cm.Custname=N'" + txtCustomerName.Text.Trim().Replace("'", "''") + "'" + DataAccessClass.FyearIdValue;
                        }
                        else
                        {
                            MessageBox.Show("Please select Customer name");
                            return;
                        }
                    }
                    else if (rbtd.Checked == true)
                    {
                        query = "select * from BillCreditDebitNote bn inner join CustomerMaster cm on bn.Custid=cm.Custid where bn.CrDrDate between  convert(date,'" + fromDate.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture) + "',103) and convert(date,'" + toDate.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture) + "',103)and bn.Flag='A' " + DataAccessClass.FyearIdValue;
                    }
                    else
                    {
                        if (txtCustomerName.Text != string.Empty && txtCustomerName.Text != "--Select--")
                        {
                            query = "select * from BillCreditDebitNote bn inner join CustomerMaster cm on bn.Custid=cm.Custid where bn.Flag='A'and cm.Custname=N'" + txtCustomerName.Text.Trim().Replace("'", "''") + "'" + DataAccessClass.FyearIdValue;
                        }
                        else
                        {
                            query = "select * from BillCreditDebitNote bn inner join CustomerMaster cm on bn.Custid=cm.Custid where bn.Flag='A'" + DataAccessClass.FyearIdValue;
                        }
                    }
                    // This table name is used as the key for the second query's data in the
                    // DataSet handed to the report.
                    tbl = "BillCreditDebitNote";
                    objdal.dtTransactionForDataSet.Rows.Add(tbl, query);
                    // The pairs are run into one DataSet, which Print renders with the summary
                    // report file.
                    DataSet dsPrint = objdal.GetDataSet(objdal.dtTransactionForDataSet);
                    objdal.Print(dsPrint, "CreditNoteReport.rpt");
                }
                else
                {
                    MessageBox.Show("No Data Printing");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void txtSupplierName_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (txtCustomerName.SelectionStart == 0)
            {
                e.KeyChar = Char.ToUpper(e.KeyChar);
            }
            objdal.KeyPressForSingleQuoteRestriction(sender, e);
        }

        private void txtSupplierName_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                btnGenerateReport.Select();
            }
        }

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

        /// <summary>
        /// Works like the summary print, but the second query joins the per-item table
        /// BillDtlsCreditDebitNote, so the report gets one row per item with GST columns, and it
        /// uses the detailed report file.
        /// </summary>
        private void btndetails_Click(object sender, EventArgs e)
        {
            try
            {
                if (dataGridViewReport.Rows.Count != 0)
                {
                    DateTime fromDate = dateTimePickerFromDate.Value.Date;
                    DateTime toDate = dateTimePickerToDate.Value.Date;

                    if (fromDate > toDate)
                    {
                        MessageBox.Show("Please enter valid dates !");
                        return;
                    }

                    objdal.dtTransactionForDataSet.Clear();
                    string tbl;
                    tbl = "CompanyDtls";
                    query = "select * from CompanyDtls";
                    objdal.dtTransactionForDataSet.Rows.Add(tbl, query);

                    if (rbtdn.Checked == true)
                    {
                        if (txtCustomerName.Text != string.Empty && txtCustomerName.Text != "--Select--")
                        {
                            // The tax is split by StateType. For IN STATE, the rate and summed GST
                            // amount are halved into CGST and SGST: rate 18 and amount 36 give 9
                            // and 18 for each. For OUT STATE, the full rate (null shown as 0) and
                            // amount go to IGST. Any other StateType leaves all split columns
                            // null. GSTamt itself is in the group by, so each sum covers only rows
                            // with identical grouped values.
                            query = @"select distinct  bd.CreditDebitNoteNo, bn.CrDrDate,cm.Custname,cm.Gstinnumber,bn.Totalbillamt,bn.Billdiscount,bn.Finalbillamt,bn.Billpaid,bn.Billdue,bd.Itemname,bd.HSN,bd.UOM,bd.qty,bd.PricePerUnit,bd.total,bd.discount,sum(taxableAmt) as TaxableAmt,case when bn.StateType='IN STATE' then GSTrate/2 end as CGSTRate,case when bn.StateType='IN STATE' then sum(bd.GSTamt)/2 end as CGSTamt,case WHEN bn.StateType='IN STATE' THEN GSTrate/2 END AS SGSTrate,
                            case WHEN bn.StateType='IN STATE' THEN sum(bd.GSTamt)/2 END AS SGSTamt 
                            ,case WHEN bn.StateType='OUT STATE' THEN isnull(GSTrate,0) END AS IGSTrate,case WHEN bn.StateType='OUT STATE' THEN sum(bd.GSTamt) END AS IGSTamt
                            ,sum(GSTamt) as GstAmt,GSTrate as GstRate
                            from BillCreditDebitNote bn inner join BillDtlsCreditDebitNote bd on bd.CreditDebitNoteNo=bn.CreditDebitNoteNo 
                            inner join CustomerMaster cm on cm.Custid=bn.Custid where bn.CrDrDate between convert(date,'" + fromDate.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture) + "',103) and convert (date,'" + toDate.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture) + "',103) and cm.Custname=N'" + txtCustomerName.Text.Trim().Replace("'", "''") + "' " + DataAccessClass.FyearIdValue + @" and bn.Flag='A'  group by bd.CreditDebitNoteNo,GSTrate,GSTamt,bn.StateType
                            ,bn.CrDrDate,cm.Custname,cm.Gstinnumber
                            ,bn.Totalbillamt,bn.Billdiscount,bn.Finalbillamt,bn.Billpaid,bn.Billdue,bd.Itemname,bd.HSN,bd.UOM,bd.qty,bd.PricePerUnit,bd.total,bd.discount";
                        }
                        else
                        {
                            MessageBox.Show("Please select Customer name");
                            return;
                        }
                    }
                    else if (rbtd.Checked == true)
                    {
                        // Same detail query limited by date range only; the financial year
                        // fragment here comes before the group by.
                        query = @"select distinct  bd.CreditDebitNoteNo, bn.CrDrDate,cm.Custname,cm.Gstinnumber,bn.Totalbillamt,bn.Billdiscount,bn.Finalbillamt,bn.Billpaid,bn.Billdue,bd.Itemname,bd.HSN,bd.UOM,bd.qty,bd.PricePerUnit,bd.total,bd.discount,sum(taxableAmt) as TaxableAmt,case when bn.StateType='IN STATE' then GSTrate/2 end as CGSTRate,case when bn.StateType='IN STATE' then sum(bd.GSTamt)/2 end as CGSTamt,case WHEN bn.StateType='IN STATE' THEN GSTrate/2 END AS SGSTrate,
                            case WHEN bn.StateType='IN STATE' THEN sum(bd.GSTamt)/2 END AS SGSTamt 
                            ,case WHEN bn.StateType='OUT STATE' THEN isnull(GSTrate,0) END AS IGSTrate,case WHEN bn.StateType='OUT STATE' THEN sum(bd.GSTamt) END AS IGSTamt
                            ,sum(GSTamt) as GstAmt,GSTrate as GstRate
                            from BillCreditDebitNote bn inner join BillDtlsCreditDebitNote bd on bd.CreditDebitNoteNo=bn.CreditDebitNoteNo 
                            inner join CustomerMaster cm on cm.Custid=bn.Custid where bn.CrDrDate between convert(date,'" + fromDate.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture) + "',103) and convert (date,'" + toDate.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture) + "',103)  and bn.Flag='A' " + DataAccessClass.FyearIdValue + @" group by  bd.CreditDebitNoteNo,GSTrate,GSTamt,bn.StateType
                            ,bn.CrDrDate,cm.Custname,cm.Gstinnumber
                            ,bn.Totalbillamt,bn.Billdiscount,bn.Finalbillamt,bn.Billpaid,bn.Billdue,bd.Itemname,bd.HSN,bd.UOM,bd.qty,bd.PricePerUnit,bd.total,bd.discount";
                    }
                    else
                    {
                        if (txtCustomerName.Text != string.Empty && txtCustomerName.Text != "--Select--")
                        {
                            // Customer-only detail query without a date condition.
                            query = @"select distinct  bd.CreditDebitNoteNo, bn.CrDrDate,cm.Custname,cm.Gstinnumber,bn.Totalbillamt,bn.Billdiscount,bn.Finalbillamt,bn.Billpaid,bn.Billdue,bd.Itemname,bd.HSN,bd.UOM,bd.qty,bd.PricePerUnit,bd.total,bd.discount,sum(taxableAmt) as TaxableAmt,case when bn.StateType='IN STATE' then GSTrate/2 end as CGSTRate,case when bn.StateType='IN STATE' then sum(bd.GSTamt)/2 end as CGSTamt,case WHEN bn.StateType='IN STATE' THEN GSTrate/2 END AS SGSTrate,
                            case WHEN bn.StateType='IN STATE' THEN sum(bd.GSTamt)/2 END AS SGSTamt 
                            ,case WHEN bn.StateType='OUT STATE' THEN isnull(GSTrate,0) END AS IGSTrate,case WHEN bn.StateType='OUT STATE' THEN sum(bd.GSTamt) END AS IGSTamt
                            ,sum(GSTamt) as GstAmt,GSTrate as GstRate
                            from BillCreditDebitNote bn inner join BillDtlsCreditDebitNote bd on bd.CreditDebitNoteNo=bn.CreditDebitNoteNo 
                            inner join CustomerMaster cm on cm.Custid=bn.Custid where cm.Custname=N'" + txtCustomerName.Text.Trim().Replace("'", "''") + "' and bn.Flag='A' " + DataAccessClass.FyearIdValue + @" group by  bd.CreditDebitNoteNo,GSTrate,GSTamt,bn.StateType
                            ,bn.CrDrDate,cm.Custname,cm.Gstinnumber
                            ,bn.Totalbillamt,bn.Billdiscount,bn.Finalbillamt,bn.Billpaid,bn.Billdue,bd.Itemname,bd.HSN,bd.UOM,bd.qty,bd.PricePerUnit,bd.total,bd.discount";
                        }
                        else
                        {
                            // Placeholder or empty customer in customer-only mode prints details
                            // for every active note in the selected financial year.
                            query = @"select distinct  bd.CreditDebitNoteNo, bn.CrDrDate,cm.Custname,cm.Gstinnumber,bn.Totalbillamt,bn.Billdiscount,bn.Finalbillamt,bn.Billpaid,bn.Billdue,bd.Itemname,bd.HSN,bd.UOM,bd.qty,bd.PricePerUnit,bd.total,bd.discount,sum(taxableAmt) as TaxableAmt,case when bn.StateType='IN STATE' then GSTrate/2 end as CGSTRate,case when bn.StateType='IN STATE' then sum(bd.GSTamt)/2 end as CGSTamt,case WHEN bn.StateType='IN STATE' THEN GSTrate/2 END AS SGSTrate,
                            case WHEN bn.StateType='IN STATE' THEN sum(bd.GSTamt)/2 END AS SGSTamt 
                            ,case WHEN bn.StateType='OUT STATE' THEN isnull(GSTrate,0) END AS IGSTrate,case WHEN bn.StateType='OUT STATE' THEN sum(bd.GSTamt) END AS IGSTamt
                            ,sum(GSTamt) as GstAmt,GSTrate as GstRate
                            from BillCreditDebitNote bn inner join BillDtlsCreditDebitNote bd on bd.CreditDebitNoteNo=bn.CreditDebitNoteNo 
                            inner join CustomerMaster cm on cm.Custid=bn.Custid where bn.Flag='A' " + DataAccessClass.FyearIdValue + @" group by  bd.CreditDebitNoteNo,GSTrate,GSTamt,bn.StateType
                            ,bn.CrDrDate,cm.Custname,cm.Gstinnumber
                            ,bn.Totalbillamt,bn.Billdiscount,bn.Finalbillamt,bn.Billpaid,bn.Billdue,bd.Itemname,bd.HSN,bd.UOM,bd.qty,bd.PricePerUnit,bd.total,bd.discount";
                        }
                    }
                    // Detail rows go under the BillDtlsCreditDebitNote table name, alongside
                    // CompanyDtls, for the detailed report.
                    tbl = "BillDtlsCreditDebitNote";
                    objdal.dtTransactionForDataSet.Rows.Add(tbl, query);
                    DataSet dsPrint = objdal.GetDataSet(objdal.dtTransactionForDataSet);
                    objdal.Print(dsPrint, "CreditNoteReportWithDetails.rpt");
                }
                else
                {
                    MessageBox.Show("No Data Printing");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Switches the grid to whole-row selection the first time the mouse rests on it; later
        /// hovers set the same value again.
        /// </summary>
        private void dataGridViewReport_MouseHover(object sender, EventArgs e)
        {
            dataGridViewReport.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
        }

        /// <summary>
        /// Each paging button passes itself to GridViewPaging, which receives both the sender and
        /// the button; any exception from it is shown as a message.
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
        /// Passes "bn." because every query in this form uses bn as the alias for
        /// BillCreditDebitNote. The shared FyearIdValue text is read only when a query is built, so
        /// a change here takes effect on the next Generate or print click.
        /// </summary>
        private void cbFinancialYear_SelectedIndexChanged(object sender, EventArgs e)
        {
            objdal.GetFYearIdQuery(cbFinancialYear, "bn.", "");
        }

        private void label4_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// The customer list is a drop-down list, where typed keys select matching items; this
        /// handler drops the apostrophe key before the combo box handles it.
        /// </summary>
        private void txtCustomerName_KeyPress(object sender, KeyPressEventArgs e)
        {
            //restrict the apostrophe key press
            if (e.KeyChar == '\'')
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Exports the rows currently in the grid, with the form title as the second argument, so
        /// it reflects the last Generate click rather than the current filters.
        /// </summary>
        private void btnExportToExcel_Click(object sender, EventArgs e)
        {
            objdal.ExportGridToExcel(dataGridViewReport, this.Text);
        }
    }
}
