/*
 * Lists purchases that still have an amount due (flag 'A' and PurDue > 0), joined with their
 * supplier, under one of four filter modes picked by radio buttons: date range with supplier name,
 * date range, supplier, or due date. PurchasePendingRpt_Load prepares the combo box, the filter
 * controls and the data-access helper. btnGenerateReport_Click builds one SQL string from the
 * mode, the supplier name and the sort choice, then copies chosen columns into the grid by
 * position. btnPrint_Click builds a matching query from the same controls, joined with company
 * details, and hands it with a CompanyDtls query to the helper for the report. The two share the
 * flag field, and printing needs the table that Load creates.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace MelraRia
{
    public partial class PurchasePendingRpt : Form
    {
        /// <summary>
        /// Holds the result of the last Generate Report query; the grid is filled from it row by
        /// row and is not bound to it.
        /// </summary>
        DataTable dt = new DataTable();
        /// <summary>
        /// One helper instance for the form's lifetime, so the dtTransactionForDataSet table it
        /// creates in Load is the same one btnPrint_Click clears and fills later.
        /// </summary>
        DataAccessLayer.DataAccessClass objdal = new DataAccessLayer.DataAccessClass();
        CrystalDecisions.CrystalReports.Engine.ReportDocument rd = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
        /// <summary>
        /// Sort direction shared by Generate Report and Print: "" means no direction, otherwise
        /// "Asc" or "Desc". It is set only when Ascending or Descending is chosen and never reset,
        /// so picking "--Select Order--" afterwards keeps the last direction.
        /// </summary>
        string flag = "";
        /// <summary>
        /// Last SQL built by btnGenerateReport_Click; each branch overwrites it before it is run.
        /// </summary>
        string query;
        /// <summary>
        /// Text appended into every query as a financial-year clause; after Load it is a single
        /// space.
        /// </summary>
        string FYearId = "";
        /// <summary>
        /// ProcessCmdKey runs before the focused control handles the key, so Escape closes the form
        /// whatever has focus; the key is still passed on to the base handler.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Escape)
            {
                this.Close();
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
        /// <summary>
        /// InitializeComponent has to run first, since the grid given to SetGridViewFontSize is
        /// created there.
        /// </summary>
        public PurchasePendingRpt()
        {
            InitializeComponent();
            objdal.SetGridViewFontSize(dataGridViewReport);
        }

        private void dateTimePickerToDate_ValueChanged(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Shows the inputs the checked filter mode reads and hides the rest: both dates and the
        /// name for rbtdn, both dates for rbtd, the name for rbtn, the due date for rbduedate.
        /// rbduedate has no handler of its own; checking it unchecks a sibling, whose
        /// CheckedChanged calls this method.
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
                    txtCustomerName.Visible = false;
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
                    txtCustomerName.Visible = true;
                    dateTimePickerDuedate.Visible = false;
                    txtCustomerName.Focus();
                }
                else if (rbduedate.Checked == true)
                {
                    lblFromDate.Visible = false;
                    lblName.Visible = false;
                    lblToDate.Visible = false;
                    dateTimePickerFromDate.Visible = false;
                    dateTimePickerToDate.Visible = false;
                    txtCustomerName.Visible = false;
                    dateTimePickerDuedate.Visible = true;
                    dateTimePickerDuedate.Focus();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Runs once when the form loads; an exception from any step stops the remaining steps and
        /// is shown as a message.
        /// </summary>
        private void PurchasePendingRpt_Load(object sender, EventArgs e)
        {
            try
            {
                // Copies the form caption into the header label, so both show the same title.
                label1.Text = this.Text;
                FYearId = objdal.FYearId;
                FYearId = "  and FYearId='" + FYearId + "'";
                FYearId = "  and p.FYearId='" + FYearId + "'";
                // Only this last assignment stays, so every query receives a blank where the year
                // clause is concatenated and rows from all financial years are returned.
                FYearId = " ";
                // Index 0 is "--Select Order--", which leaves flag empty on the first Generate
                // Report.
                cbSortBy.SelectedIndex = 0;
                visibility();
                // Sets dd-MM-yyyy on the From and To pickers before the user sees them.
                setDateFormats();
                objdal.bindComboBox(txtCustomerName, "Storeid", "StoreName", "SupplierMaster");
                objdal.AutoComplete(txtCustomerName, "SELECT Distinct StoreName FROM SupplierMaster");
                // If the bound combo box has no items, this throws and the catch below shows the
                // message, skipping the last two steps.
                txtCustomerName.SelectedIndex = 0;
                // Creates the table btnPrint_Click later fills with table-name and query pairs, so
                // printing relies on this step having run.
                objdal.CreateDtTransationForDataSet();
                objdal.GridViewReadOnlyTrueFalse(dataGridViewReport, true);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void btnGenerateReport_Click(object sender, EventArgs e)
        {
            // Clears the rows of the previous run; the columns are set again by addDataGridHeaders
            // after the query runs.
            dataGridViewReport.Rows.Clear();
            dataGridViewReport.Refresh();
            string fromDate, toDate, dueDate;
            fromDate = dateTimePickerFromDate.Text;
            toDate = dateTimePickerToDate.Text;
            dueDate = dateTimePickerDuedate.Text;
            // From and To show dd-MM-yyyy (see setDateFormats), while the due-date picker keeps
            // its default format. The pickers' values are read, not their texts, so no culture
            // has to read those texts back.
            DateTime dt1 = dateTimePickerFromDate.Value.Date;
            DateTime dt2 = dateTimePickerToDate.Value.Date;
            DateTime dt3 = dateTimePickerDuedate.Value.Date;
            // Runs in every mode, so the hidden From and To pickers still have to satisfy From <=
            // To in SUPPLIER and DUE DATE mode.
            if (dt1 > dt2)
            {
                MessageBox.Show("Please enter valid dates !");
                return;
            }
            // Any other text, such as "--Select Order--", leaves flag as it was.
            if (cbSortBy.Text == "Ascending")
            {
                flag = "Asc";
            }
            else if (cbSortBy.Text == "Descending")
            {
                flag = "Desc";
            }
            // Each mode has one query with "order by p.PurDue" plus flag and one without. Some
            // branches take the ordered query even when flag is empty; the clause then ends at
            // p.PurDue, which SQL Server sorts ascending.
            if (rbtdn.Checked == true)
            {

                if (flag != String.Empty)
                {
                    // An empty name or the text "--Select--" means no name filter, so the query
                    // drops the StoreName condition.
                    if (txtCustomerName.Text != string.Empty && txtCustomerName.Text != "--Select--")
                    {
                        // dt1.ToString() writes the date and time in the current culture's default
                        // format, and Convert(date, …, 103) reads that text as dd/mm/yyyy.
                        // Doubling each quote keeps a name like O'Neil inside the N'...' Unicode
                        // literal. BETWEEN includes both ends, so From 01-04-2024 and To
                        // 30-04-2024 also list purchases dated on the 30th.
                        query = "select p.PPId,si.StoreName,si.Contno,si.StoreAdd,p.TotalPurAmt,p.PurDiscount,p.FinalPurAmt,p.PurPaid,p.PurDue,p.NxtServieDt,p.PurDate,p.BankName,p.Chequekdtls,p.Flag from PurchaseProduct p inner join SupplierMaster si on p.StoreId=si.StoreId  where p.PurDate  between Convert(date,'" + dt1.ToString() + "',103) and Convert(date,'" + dt2.ToString() + "',103) AND flag='A'  and p.PurDue>0 and si.StoreName=N'" + txtCustomerName.Text.Trim().Replace("'", "''") + "' " + FYearId + " order by p.PurDue " + flag;

                    }
                    else
                    {
                        query = "select p.PPId,si.StoreName,si.Contno,si.StoreAdd,p.TotalPurAmt,p.PurDiscount,p.FinalPurAmt,p.PurPaid,p.PurDue,p.NxtServieDt,p.PurDate,p.BankName,p.Chequekdtls,p.Flag from PurchaseProduct p inner join SupplierMaster si on p.StoreId=si.StoreId  where p.PurDate  between Convert(date,'" + dt1.ToString() + "',103) and Convert(date,'" + dt2.ToString() + "',103) AND flag='A'  and p.PurDue>0  " + FYearId + " order by p.PurDue " + flag;
                    }
                }
                else
                {
                    if (txtCustomerName.Text != string.Empty && txtCustomerName.Text != "--Select--")
                    {
                        query = "select p.PPId,si.StoreName,si.Contno,si.StoreAdd,p.TotalPurAmt,p.PurDiscount,p.FinalPurAmt,p.PurPaid,p.PurDue,p.NxtServieDt,p.PurDate,p.BankName,p.Chequekdtls,p.Flag from PurchaseProduct p inner join SupplierMaster si on p.StoreId=si.StoreId  where p.PurDate  between Convert(date,'" + dt1.ToString() + "',103) and Convert(date,'" + dt2.ToString() + "',103) AND flag='A'  and p.PurDue>0 and si.StoreName=N'" + txtCustomerName.Text.Trim().Replace("'", "''") + "' " + FYearId + " order by p.PurDue " + flag;

                    }
                    else
                    {
                        // Only this branch of the date-and-name mode has no order by, so rows come
                        // in whatever order the server returns.
                        query = "select p.PPId,si.StoreName,si.Contno,si.StoreAdd,p.TotalPurAmt,p.PurDiscount,p.FinalPurAmt,p.PurPaid,p.PurDue,p.NxtServieDt,p.PurDate,p.BankName,p.Chequekdtls,p.Flag from PurchaseProduct p inner join SupplierMaster si on p.StoreId=si.StoreId  where p.PurDate  between Convert(date,'" + dt1.ToString() + "',103) and Convert(date,'" + dt2.ToString() + "',103) AND flag='A'  and p.PurDue>0  " + FYearId;
                    }

                }
            }

            else if (rbtd.Checked == true)
            {

                // The date-only mode has no name condition, even if a supplier is selected in the
                // hidden combo box.
                if (flag != String.Empty)
                {
                    query = "select p.PPId,si.StoreName,si.Contno,si.StoreAdd,p.TotalPurAmt,p.PurDiscount,p.FinalPurAmt,p.PurPaid,p.PurDue,p.NxtServieDt,p.PurDate,p.BankName,p.Chequekdtls,p.Flag from PurchaseProduct p inner join SupplierMaster si on p.StoreId=si.StoreId  where p.PurDate between Convert(date,'" + dt1.ToString() + "',103) and Convert(date,'" + dt2.ToString() + "',103) AND flag='A' " + FYearId + "  and p.PurDue>0  order by p.PurDue " + flag;
                }
                else
                {
                    query = "select p.PPId,si.StoreName,si.Contno,si.StoreAdd,p.TotalPurAmt,p.PurDiscount,p.FinalPurAmt,p.PurPaid,p.PurDue,p.NxtServieDt,p.PurDate,p.BankName,p.Chequekdtls,p.Flag from PurchaseProduct p inner join SupplierMaster si on p.StoreId=si.StoreId  where p.PurDate between Convert(date,'" + dt1.ToString() + "',103) and Convert(date,'" + dt2.ToString() + "',103) AND flag='A' " + FYearId + " and p.PurDue>0";
                }
            }
            else if (rbtn.Checked == true)
            {
                // Supplier mode applies no date condition, so it lists all pending purchases of
                // the chosen supplier, or of every supplier when none is chosen.
                if (flag != String.Empty)
                {
                    if (txtCustomerName.Text != string.Empty && txtCustomerName.Text != "--Select--")
                    {
                        query = "  select p.PPId,si.StoreName,si.Contno,si.StoreAdd,p.TotalPurAmt,p.PurDiscount,p.FinalPurAmt,p.PurPaid,p.PurDue,p.NxtServieDt,p.PurDate,p.BankName,p.Chequekdtls,p.Flag from PurchaseProduct p inner join SupplierMaster si on p.StoreId=si.StoreId   where flag='A'   and si.StoreName=N'" + txtCustomerName.Text.Trim().Replace("'", "''") + "' and p.PurDue>0 " + FYearId + " order by p.PurDue " + flag + "";
                    }
                    else
                    {
                        query = "select p.PPId,si.StoreName,si.Contno,si.StoreAdd,p.TotalPurAmt,p.PurDiscount,p.FinalPurAmt,p.PurPaid,p.PurDue,p.NxtServieDt,p.PurDate,p.BankName,p.Chequekdtls,p.Flag from PurchaseProduct p inner join SupplierMaster si on p.StoreId=si.StoreId   where flag='A'  and p.PurDue>0 " + FYearId + " order by p.PurDue " + flag;
                    }
                }
                else
                {
                    if (txtCustomerName.Text != string.Empty && txtCustomerName.Text != "--Select--")
                    {
                        query = "  select p.PPId,si.StoreName,si.Contno,si.StoreAdd,p.TotalPurAmt,p.PurDiscount,p.FinalPurAmt,p.PurPaid,p.PurDue,p.NxtServieDt,p.PurDate,p.BankName,p.Chequekdtls,p.Flag from PurchaseProduct p inner join SupplierMaster si on p.StoreId=si.StoreId   where flag='A'   and si.StoreName=N'" + txtCustomerName.Text.Trim().Replace("'", "''") + "' and p.PurDue>0 " + FYearId + " order by p.PurDue " + flag + "";
                    }
                    else
                    {
                        query = "select p.PPId,si.StoreName,si.Contno,si.StoreAdd,p.TotalPurAmt,p.PurDiscount,p.FinalPurAmt,p.PurPaid,p.PurDue,p.NxtServieDt,p.PurDate,p.BankName,p.Chequekdtls,p.Flag from PurchaseProduct p inner join SupplierMaster si on p.StoreId=si.StoreId   where flag='A'  and p.PurDue>0 " + FYearId + "";
                    }
                }
            }
            else if (rbduedate.Checked == true)
            {
                // Due-date mode keeps only rows whose NxtServieDt equals the picked day exactly,
                // for example 2024-05-10 matches only purchases next due on that date.
                if (flag != String.Empty)
                {
                    query = " select p.PPId,si.StoreName,si.Contno,si.StoreAdd,p.TotalPurAmt,p.PurDiscount,p.FinalPurAmt,p.PurPaid,p.PurDue,p.NxtServieDt,p.PurDate,p.BankName,p.Chequekdtls,p.Flag from PurchaseProduct p inner join SupplierMaster si on p.StoreId=si.StoreId   where flag='A' and p.NxtServieDt= Convert(date,'" + dt3.ToString() + "',103)   and p.PurDue>0 " + FYearId + " order by p.PurDue " + flag;
                }
                else
                {
                    query = " select p.PPId,si.StoreName,si.Contno,si.StoreAdd,p.TotalPurAmt,p.PurDiscount,p.FinalPurAmt,p.PurPaid,p.PurDue,p.NxtServieDt,p.PurDate,p.BankName,p.Chequekdtls,p.Flag from PurchaseProduct p inner join SupplierMaster si on p.StoreId=si.StoreId   where flag='A' and p.NxtServieDt= Convert(date,'" + dt3.ToString() + "',103)   and p.PurDue>0 " + FYearId;
                }
            }

            // The chosen query is the only input; the grid shows nothing from earlier runs once
            // the rows are cleared above.
            dt = objdal.GetDataTable(query);
            // Sets the eight columns before any row is added, since Rows.Add needs as many columns
            // as the eight values it is given.
            addDataGridHeaders();
            if (dt.Rows.Count > 0)
            {
                foreach (DataRow dr in dt.Rows)
                {
                    // The indexes follow the SELECT list: 0 PPId, 1 StoreName, 2 Contno, 6
                    // FinalPurAmt, 7 PurPaid, 8 PurDue, 10 PurDate, 9 NxtServieDt. Reordering the
                    // columns in any query above shifts these cells. Remove(11) keeps the first 11
                    // characters, so "25/03/2024 00:00:00" becomes "25/03/2024 ". A shorter value,
                    // as the empty text of a NULL date, is shown as it is.
                    dataGridViewReport.Rows.Add(new Object[] {
                                                              dr[0].ToString(),
                                                              dr[1].ToString(),
                                                              dr[2].ToString(),
                                                              dr[6].ToString(),
                                                              dr[7].ToString(),
                                                              dr[8].ToString(), 
                                                              dr[10].ToString().Length > 11 ? dr[10].ToString().Remove(11) : dr[10].ToString(),
                                                              dr[9].ToString().Length > 11 ? dr[9].ToString().Remove(11) : dr[9].ToString()});
                }
                // On an empty result the previous count stays in this label, because it is set
                // only in this branch.
                lblTotalRecords.Text = Convert.ToString(dt.Rows.Count);
            }
            else
            {
                MessageBox.Show("No Records Found");
            }
        }
        /// <summary>
        /// Setting ColumnCount to 8 creates plain text columns when the grid has fewer and keeps
        /// the existing ones otherwise. The names given here are what the column headers show. The
        /// index order must match the value order in btnGenerateReport_Click.
        /// </summary>
        private void addDataGridHeaders()
        {
            dataGridViewReport.ColumnCount = 8;
            dataGridViewReport.Columns[0].Name = "PURCHASE NO";
            dataGridViewReport.Columns[1].Name = "SUPPLIER NAME";
            dataGridViewReport.Columns[2].Name = "SUPPLIER CONTACT";
            dataGridViewReport.Columns[3].Name = "TOTAL PRICE";
            dataGridViewReport.Columns[4].Name = "PAID AMOUNT";
            dataGridViewReport.Columns[5].Name = "PENDING AMOUNT";
            dataGridViewReport.Columns[6].Name = "PURCHASE DATE";
            dataGridViewReport.Columns[7].Name = "NEXT DATE";

        }

        /// <summary>
        /// Only From and To get a custom format; for example 5 March 2024 shows as 05-03-2024.
        /// </summary>
        private void setDateFormats()
        {
            dateTimePickerFromDate.Format = DateTimePickerFormat.Custom;
            dateTimePickerToDate.Format = DateTimePickerFormat.Custom;

            dateTimePickerFromDate.CustomFormat = "dd-MM-yyyy";
            dateTimePickerToDate.CustomFormat = "dd-MM-yyyy";


        }

        /// <summary>
        /// Builds the report from the current filter controls instead of the rows on screen, so
        /// changing the controls after Generate Report changes what is printed.
        /// </summary>
        private void btnPrint_Click(object sender, EventArgs e)
        {

            // AllowUserToAddRows is off in the designer, so this count is zero until Generate
            // Report has added rows.
            if (dataGridViewReport.Rows.Count != 0)
            {
                string fromDate, toDate, dueDate;
                fromDate = dateTimePickerFromDate.Text;
                toDate = dateTimePickerToDate.Text;
                dueDate = dateTimePickerDuedate.Text;

                // Convert.ToDateTime reads the displayed texts with the current culture, so how
                // "05-03-2024" splits into day and month follows that culture. The due-date text
                // is in the picker's default long format. A text it cannot read throws, and this
                // method has no catch.
                DateTime dt1 = Convert.ToDateTime(fromDate);
                DateTime dt2 = Convert.ToDateTime(toDate);
                DateTime dt3 = Convert.ToDateTime(dueDate);
                if (dt1 > dt2)
                {
                    MessageBox.Show("Please enter valid dates !");
                    return;
                }

                // dtTransactionForDataSet is created in PurchasePendingRpt_Load. Clearing it drops the pairs
                // from the previous print. Each row pairs a table name with its select,
                // CompanyDtls first, then PurchaseProduct.
                objdal.dtTransactionForDataSet.Clear();
                String tableName = "";
                String selquery = "";
                tableName = "CompanyDtls";
                selquery = "SELECT * FROM CompanyDtls ";

                objdal.dtTransactionForDataSet.Rows.Add(new object[] {
                                                                                                       tableName,
                                                                                                       selquery});

                // Updates the same shared flag as Generate Report, with the same rule that other
                // texts keep the last value.
                if (cbSortBy.Text == "Ascending")
                {
                    flag = "Asc";
                }
                else if (cbSortBy.Text == "Descending")
                {
                    flag = "Desc";
                }
                // The branches mirror btnGenerateReport_Click but select every column with SELECT
                // *. The full outer join on p.PPId <> cp.Id puts CompanyDtls columns on each
                // purchase row whose PPId differs from the company Id, and the inner join on
                // p.StoreId keeps only rows that have a purchase.
                if (rbtdn.Checked == true)
                {
                    if (flag != String.Empty)
                    {
                        if (txtCustomerName.Text != string.Empty && txtCustomerName.Text != "--Select--")
                        {
                            selquery = "SELECT * FROM PURCHASEPRODUCT p full OUTER JOIN  CompanyDtls cp ON p.PPId <>cp.Id inner join SupplierMaster ci on ci.StoreId=p.StoreId where  p.PurDate between Convert(date,'" + dt1.ToString() + "',103) and   Convert(date,'" + dt2.ToString() + "',103) AND p.flag='A' " + FYearId + "  and ci.Storename  =N'" + txtCustomerName.Text.Trim().Replace("'", "''") + "' and p.PurDue>0  order by p.PurDue " + flag;
                        }
                        else
                        {
                            selquery = "SELECT * FROM PURCHASEPRODUCT p full OUTER JOIN  CompanyDtls cp ON p.PPId <>cp.Id inner join SupplierMaster ci on ci.StoreId=p.StoreId where  p.PurDate between Convert(date,'" + dt1.ToString() + "',103) and   Convert(date,'" + dt2.ToString() + "',103) AND p.flag='A' " + FYearId + " and p.PurDue>0 order by p.PurDue " + flag;
                        }
                    }
                    else
                    {
                        if (txtCustomerName.Text != string.Empty && txtCustomerName.Text != "--Select--")
                        {
                            selquery = "SELECT * FROM PURCHASEPRODUCT p full OUTER JOIN  CompanyDtls cp ON p.PPId <>cp.Id inner join SupplierMaster ci on ci.StoreId=p.StoreId where  p.PurDate between Convert(date,'" + dt1.ToString() + "',103) and   Convert(date,'" + dt2.ToString() + "',103) AND p.flag='A' " + FYearId + "  and ci.Storename  =N'" + txtCustomerName.Text.Trim().Replace("'", "''") + "' and p.PurDue>0  order by p.PurDue " + flag;
                        }
                        else
                        {
                            selquery = "SELECT * FROM PURCHASEPRODUCT p full OUTER JOIN  CompanyDtls cp ON p.PPId <>cp.Id inner join SupplierMaster ci on ci.StoreId=p.StoreId where  p.PurDate between Convert(date,'" + dt1.ToString() + "',103) and   Convert(date,'" + dt2.ToString() + "',103) AND p.flag='A' " + FYearId + " and p.PurDue>0";
                        }
                    }
                }

                else if (rbtd.Checked == true)
                {
                    if (flag != String.Empty)
                    {
                        selquery = "SELECT * FROM PURCHASEPRODUCT p full OUTER JOIN  CompanyDtls cp ON p.PPId  <>cp.Id inner join SupplierMaster ci on ci.StoreId=p.StoreId where  p.PurDate between Convert(date,'" + dt1.ToString() + "',103) and   Convert(date,'" + dt2.ToString() + "',103) AND p.flag='A' " + FYearId + " and p.PurDue>0 order by p.PurDue " + flag;
                    }
                    else
                    {
                        selquery = "SELECT * FROM PURCHASEPRODUCT p full OUTER JOIN  CompanyDtls cp ON p.PPId  <>cp.Id inner join SupplierMaster ci on ci.StoreId=p.StoreId where  p.PurDate between Convert(date,'" + dt1.ToString() + "',103) and   Convert(date,'" + dt2.ToString() + "',103) AND p.flag='A' " + FYearId + " and p.PurDue>0";
                    }
                }
                else if (rbtn.Checked == true)
                {
                    if (flag != String.Empty)
                    {
                        if (txtCustomerName.Text != string.Empty && txtCustomerName.Text != "--Select--")
                        {
                            selquery = "SELECT * FROM PURCHASEPRODUCT p full OUTER JOIN  CompanyDtls cp ON p.PPId <>cp.Id inner join SupplierMaster ci on ci.StoreId=p.StoreId where p.flag='A' and ci.Storename  =N'" + txtCustomerName.Text.Trim().Replace("'", "''") + "' " + FYearId + " and p.PurDue>0 order by p.PurDue " + flag;
                        }
                        else
                        {
                            selquery = "SELECT * FROM PURCHASEPRODUCT p full OUTER JOIN  CompanyDtls cp ON p.PPId <>cp.Id inner join SupplierMaster ci on ci.StoreId=p.StoreId where p.flag='A' " + FYearId + " and p.PurDue>0 order by p.PurDue " + flag;
                        }
                    }
                    else
                    {
                        if (txtCustomerName.Text != string.Empty && txtCustomerName.Text != "--Select--")
                        {
                            selquery = "SELECT * FROM PURCHASEPRODUCT p full OUTER JOIN  CompanyDtls cp ON p.PPId <>cp.Id inner join SupplierMaster ci on ci.StoreId=p.StoreId where p.flag='A' and ci.Storename  =N'" + txtCustomerName.Text.Trim().Replace("'", "''") + "' " + FYearId + " and p.PurDue>0 order by p.PurDue " + flag;
                        }
                        else
                        {
                            selquery = "SELECT * FROM PURCHASEPRODUCT p full OUTER JOIN  CompanyDtls cp ON p.PPId <>cp.Id inner join SupplierMaster ci on ci.StoreId=p.StoreId where p.flag='A' " + FYearId + " and p.PurDue>0";
                        }
                    }
                }
                else if (rbduedate.Checked == true)
                {
                    if (flag != String.Empty)
                    {
                        selquery = "SELECT * FROM PURCHASEPRODUCT p full OUTER JOIN  CompanyDtls cp ON p.PPId <>cp.Id inner join SupplierMaster ci on ci.StoreId=p.StoreId where p.flag='A' and    p.NxtServieDt= Convert(date,'" + dt3.ToString() + "',103) " + FYearId + " and p.PurDue>0 order by p.PurDue " + flag;
                    }
                    else
                    {
                        selquery = "SELECT * FROM PURCHASEPRODUCT p full OUTER JOIN  CompanyDtls cp ON p.PPId  <>cp.Id inner join SupplierMaster ci on ci.StoreId=p.StoreId where p.flag='A' and    p.NxtServieDt= Convert(date,'" + dt3.ToString() + "',103) " + FYearId + " and p.PurDue>0";
                    }
                }

                // The second pair names the purchase query; its table name goes with the selquery
                // left by whichever branch ran.
                tableName = "PurchaseProduct";
                objdal.dtTransactionForDataSet.Rows.Add(new object[] {
                                                                                                       tableName,
                                                                                                       selquery});
                // GetDataSet receives both pairs, CompanyDtls first and then PurchaseProduct.
                DataSet ds = objdal.GetDataSet(objdal.dtTransactionForDataSet);

                // Passes the filled data set and the report file name PurPendingReport.rpt to the
                // helper's Print.
                objdal.Print(ds, "PurPendingReport.rpt");

                return;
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
        /// Upper-cases a key typed while the caret is at the start, then lets the helper's
        /// single-quote rule act on the same key event.
        /// </summary>
        private void txtCustomerName_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (txtCustomerName.SelectionStart == 0)
            {
                e.KeyChar = Char.ToUpper(e.KeyChar);
            }
            objdal.KeyPressForSingleQuoteRestriction(sender, e);
        }

        /// <summary>
        /// Enter moves focus to the Generate Report button without clicking it.
        /// </summary>
        private void txtCustomerName_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                btnGenerateReport.Select();
            }
        }

        /// <summary>
        /// The three radio handlers only redraw the inputs; no query runs until Generate Report is
        /// clicked.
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
            dataGridViewReport.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
        }

        private void button1_Click(object sender, EventArgs e)
        {

        }

        private void dataGridViewReport_MouseHover(object sender, EventArgs e)
        {
            dataGridViewReport.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
        }

        /// <summary>
        /// The four paging handlers differ only in the button passed to GridViewPaging; an
        /// exception there is shown as a message.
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

        private void panelItemControls_Paint(object sender, PaintEventArgs e)
        {

        }

        /// <summary>
        /// Marking the apostrophe as handled drops it, so it never reaches the combo box.
        /// </summary>
        private void txtCustomerName_KeyPress_1(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\'')
            {
                e.Handled = true;
                return;
            }

        }

        /// <summary>
        /// Passes the grid as it stands and the form caption to the helper; nothing is re-queried
        /// for the export.
        /// </summary>
        private void btnExportToExcel_Click(object sender, EventArgs e)
        {
            objdal.ExportGridToExcel(dataGridViewReport, this.Text);
        }

    }
}
