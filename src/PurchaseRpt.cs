/*
 * Runs the purchase report window. The user picks a financial year and one of five search
 * criteria, plus a date range and a supplier or product name where the criterion needs them, and
 * the form turns those choices into SQL text run through the shared DataAccessClass instance
 * objdal. Generate fills the grid with one row per invoice. Print and the details button each
 * build their own query, queue it after a CompanyDtls query in objdal.dtTransactionForDataSet, and
 * pass the resulting DataSet to a Crystal Reports file. The year filters ActiveYear and
 * ActiveYearForDtls are rebuilt whenever the year combo changes and are spliced into the queries,
 * while the criteria text drives control visibility, the name list and every query branch.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Drawing.Printing;
using CrystalDecisions.CrystalReports.Engine;
using DataAccessLayer;

namespace MelraRia
{
    public partial class PurchaseRpt : Form
    {
        /// <summary>
        /// Holds the last SQL built by btnGenerateReport_Click and run through GetDataTable. Each
        /// of the five criteria items set in the designer has a branch that overwrites it before
        /// the query runs.
        /// </summary>
        private String query;

        public PurchaseRpt()
        {
            InitializeComponent();

            // objdal is a field initializer declared further down. Field initializers run before
            // the constructor body, so objdal already exists here.
            objdal.SetGridViewFontSize(dataGridViewReport);
      }

        /// <summary>
        /// Escape closes the form, but the key is still passed on to the base handler, whose return
        /// value decides whether it counts as handled.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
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
        /// Shows or hides the date pickers and the name combo with its label to match the selected
        /// criterion, then moves focus to the first control to fill. Matching uses the exact
        /// display text, so renaming an item in the designer list without changing these strings
        /// leaves the controls as they were. When nothing is selected yet, as on the first call
        /// from PurchaseRpt_Load, no branch matches and nothing changes.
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
                    dateTimePickerFromDate.Focus();
                    lblName.Text = "SUPPLIER NAME";
                }
                else if (cbSearchCriteria.Text == "DATE")
                {
                    lblFromDate.Visible = true;
                    lblToDate.Visible = true;
                    dateTimePickerFromDate.Visible = true;
                    dateTimePickerToDate.Visible = true;
                    // Date-only search hides the name combo; the DATE queries never read it.
                    lblName.Visible = false;
                    txtCustomerName.Visible = false;
                    dateTimePickerFromDate.Focus();
                }

                else if (cbSearchCriteria.Text == "SUPPLIER NAME")
                {
                    // Name-only search hides the date range; the SUPPLIER NAME queries contain no
                    // date condition.
                    lblFromDate.Visible = false;
                    lblToDate.Visible = false;
                    dateTimePickerFromDate.Visible = false;
                    dateTimePickerToDate.Visible = false;
                    lblName.Visible = true;
                    txtCustomerName.Visible = true;
                    lblName.Text = "SUPPLIER NAME";
                    txtCustomerName.Focus();
                }
                else if (cbSearchCriteria.Text == "DATE AND PRODUCT NAME")
                {
                    // Focus goes to the from-date picker and then to the name combo, so the combo
                    // ends up focused.
                    lblFromDate.Visible = true;
                    lblToDate.Visible = true;
                    dateTimePickerFromDate.Visible = true;
                    dateTimePickerToDate.Visible = true;
                    lblName.Visible = true;
                    txtCustomerName.Visible = true;
                    dateTimePickerFromDate.Focus();
                    lblName.Text = "PRODUCT NAME";
                    txtCustomerName.Focus();
                }
                else if (cbSearchCriteria.Text == "PRODUCT NAME")
                {
                    lblFromDate.Visible = true;
                    lblToDate.Visible = true;
                    dateTimePickerFromDate.Visible = true;
                    dateTimePickerToDate.Visible = true;
                    lblName.Visible = true;
                    txtCustomerName.Visible = true;
                    dateTimePickerFromDate.Focus();
                    lblName.Text = "PRODUCT NAME";
                    txtCustomerName.Focus();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private DataTable dt = new DataTable();
        private ReportDocument rd = new ReportDocument();
        private string sGetString = CommonUtility.sDecrpt;

        /// <summary>
        /// Shared data-access object. It runs every query, fills the combos, prints, pages and
        /// exports the grid, and its dtTransactionForDataSet list is cleared and refilled on each
        /// print.
        /// </summary>
        DataAccessLayer.DataAccessClass objdal = new DataAccessLayer.DataAccessClass();

        String FYearId = "";
        /// <summary>
        /// Browser name read in PurchaseRpt_Load and passed to SendSmsOnWhatsApp; CpName signs the
        /// message sent from the grid.
        /// </summary>
        string browserName = "";
        String CpName = "";
        String ConcatQuery = "";

        /// <summary>
        /// SQL fragment for the selected financial year, built with the upper-case P. prefix. It is
        /// appended to the queries that join only PurchaseProduct (alias p) and SupplierMaster.
        /// </summary>
        String ActiveYear = "";
        /// <summary>
        /// Same year filter built with p. and pd. prefixes, for queries that also join
        /// PurchaseProductDtls as pd. Both fragments start empty and only
        /// cbFinancialYear_SelectedIndexChanged fills them, so a query run before a year is
        /// selected has no year condition.
        /// </summary>
        String ActiveYearForDtls = "";
        String configFyearid = "";

        /// <summary>
        /// Sets up the form in a fixed order: data-layer values, the print request list, date
        /// formats, financial years, then the criteria, whose selection triggers the name binding.
        /// An exception at any step shows its message and skips all later steps.
        /// </summary>
        private void PurchaseRpt_Load(object sender, EventArgs e)
        {
            try
            {
                // The header label copies the window title, which the designer sets.
                this.label1.Text = this.Text;
                CpName = DataAccessLayer.DataAccessClass._CName;
                FYearId = objdal.FYearId;

                // Prepares objdal.dtTransactionForDataSet, the table-name/query list that
                // btnPrint_Click and btndetails_Click fill before GetDataSet. It must exist before
                // either print button is used.
                objdal.CreateDtTransationForDataSet(); //CREATE DATATABLE MINE FOR DS

                // cbSearchCriteria has no selection yet, so this call matches no branch. The
                // visibility that counts is applied when the criteria index is set below.
                visibility();
                setDateFormats();

                // Loads the year list from the database. This must happen before an index is
                // chosen on the next line.
                objdal.bindFinancialYear(cbFinancialYear);
                // Setting index 1 raises SelectedIndexChanged, which fills ActiveYear and
                // ActiveYearForDtls. With fewer than two entries the setter throws
                // ArgumentOutOfRangeException, and the catch then skips the criteria and name
                // setup.
                cbFinancialYear.SelectedIndex = 1;

                /////BIND COMBO CRITERIA
                cbSearchCriteria.SelectedIndex = 0;
                // Selecting index 0 (DATE) on the line above already raises
                // cbSearchCriteria_SelectedIndexChanged, which runs visibility and this method.
                // For DATE neither binding branch matches, so the name combo stays empty until a
                // supplier or product criterion is chosen.
                bindSupplierAndProductName();

                objdal.GridViewReadOnlyTrueFalse(dataGridViewReport, true);
                // Stored for SendSmsOnWhatsApp in dataGridViewReport_CellClick.
                browserName = objdal.getBrowserName();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Rebuilds the grid. It validates the date range, builds query in the branch for the
        /// current criterion, runs it and adds one row per result. This handler has no try block,
        /// so a failing date parse or query leaves the click handler as an exception.
        /// </summary>
        private void btnGenerateReport_Click(object sender, EventArgs e)
        {
            // Rows are cleared before validation, so an invalid range or a missing name leaves the
            // grid empty.
            dataGridViewReport.Rows.Clear();
            dataGridViewReport.Refresh();

            string FromDate = dateTimePickerFromDate.Text;
            string ToDate = dateTimePickerToDate.Text;
            // The picker text uses dd-MM-yyyy (see setDateFormats) and is parsed back with the
            // current culture. The parsed values carry a midnight time.
            DateTime d1 = Convert.ToDateTime(FromDate);
            DateTime d2 = Convert.ToDateTime(ToDate);

            // Stops when the from date is later than the to date. Equal dates are allowed and
            // select a single day.
            if (d1 > d2)
            {
                MessageBox.Show("Please enter valid dates !");
                return;
            }

            // Shared select list for the branches that query purchase headers only. TotalPurAmt is
            // an alias of FinalPurAmt, so the TOTAL PRICE column shows the final amount.
            ConcatQuery = "select p.InvoiceNo,sm.StoreName,sm.Contno,sm.StoreAdd,p.FinalPurAmt as TotalPurAmt,p.PurDiscount,p.FinalPurAmt,p.PurPaid,p.PurDue," +
                          " p.NxtServieDt,p.PurDate,p.BankName,p.Chequekdtls,p.Flag ";

            if (cbSearchCriteria.Text == "DATE AND SUPPLIER NAME")
            {
                // Both name-based date criteria reject empty text and the --Select-- entry,
                // stopping with a message rather than widening the search.
                if (txtCustomerName.Text != string.Empty && txtCustomerName.Text != "--Select--")
                {
                    // The DateTime values are concatenated using their default ToString, which
                    // follows the current culture. SQL Server's CONVERT style 103 reads them as
                    // day/month/year, so the two agree only when the machine culture writes the
                    // day first. The name is trimmed and each single quote doubled, so A'B Traders
                    // becomes A''B Traders inside the N'...' literal.
                    query = ConcatQuery +
                            " from PurchaseProduct p inner join SupplierMaster sm on p.StoreID=sm.StoreID " +
                            "     where p.PurDate between Convert(date,'" + d1 + "',103) and Convert(date,'" + d2 + "',103) " + ActiveYear + " AND flag='A'" +
                            "    and sm.StoreName=N'" + txtCustomerName.Text.Trim().Replace("'", "''") + "'";
                }
                else
                {
                    MessageBox.Show("Please select Supplier name"); return;
                }
            }
            else if (cbSearchCriteria.Text == "DATE")
            {
                // DATE never reads the name combo.
                query = ConcatQuery +
                        "  from PurchaseProduct p inner join SupplierMaster sm on p.StoreID=sm.StoreID "+
                       "   where p.PurDate between Convert(date,'" + d1 + "',103) and Convert(date,'" + d2 + "',103) " + ActiveYear + " AND flag='A'";
            }

            else if (cbSearchCriteria.Text == "SUPPLIER NAME")
            {
                if (txtCustomerName.Text != string.Empty && txtCustomerName.Text != "--Select--")
                {
                    query = ConcatQuery +
                            "  from PurchaseProduct p inner join SupplierMaster sm on p.StoreID=sm.StoreID "+
                            "   where flag='A' " + ActiveYear + " and sm.StoreName=N'" + txtCustomerName.Text.Trim().Replace("'", "''") + "'";
                }
                else
                {
                    // With no supplier chosen, SUPPLIER NAME falls back to every active purchase
                    // in the selected year.
                    query = ConcatQuery +
                             "  from PurchaseProduct p inner join SupplierMaster sm on p.StoreID=sm.StoreID "+
                             "   where flag='A' " + ActiveYear + " ";
                }
            }

            else if (cbSearchCriteria.Text == "DATE AND PRODUCT NAME")
            {
                if (txtCustomerName.Text != string.Empty && txtCustomerName.Text != "--Select--")
                {
                    // Product searches start from the detail lines, so an invoice with several
                    // matching lines would otherwise repeat; Distinct collapses them to one row
                    // per invoice header. ActiveYearForDtls is used because the pd alias is
                    // present.
                    query = "select Distinct p.InvoiceNo,sm.StoreName,sm.Contno,sm.StoreAdd,p.FinalPurAmt as TotalPurAmt,p.PurDiscount,p.FinalPurAmt,p.PurPaid,p.PurDue," +
                     " p.NxtServieDt,p.PurDate,p.BankName,p.Chequekdtls,p.Flag " +
                            " from PurchaseProductDtls pd inner join PurchaseProduct p on pd.PPId=p.PPId inner join SupplierMaster sm on p.StoreID=sm.StoreID "
                         + "  inner Join ProductDtls pro on pro.Itemname=pd.Itemname "
                         + "  where p.PurDate between Convert(date,'" + d1 + "',103) and Convert(date,'" + d2 + "',103) " + ActiveYearForDtls + " AND p.Flag='A' AND pd.Flag='A' "
                         + "  AND pd.Itemname=N'" + txtCustomerName.Text.Trim().Replace("'", "''") + "'";
                }
                else
                {
                    MessageBox.Show("Please Select Product Name"); return;
                }
            }
            else if (cbSearchCriteria.Text == "PRODUCT NAME")
            {
                if (txtCustomerName.Text != string.Empty && txtCustomerName.Text != "--Select--")
                {
                    query = "select Distinct p.InvoiceNo,sm.StoreName,sm.Contno,sm.StoreAdd,p.FinalPurAmt as TotalPurAmt,p.PurDiscount,p.FinalPurAmt,p.PurPaid,p.PurDue," +
                     " p.NxtServieDt,p.PurDate,p.BankName,p.Chequekdtls,p.Flag " +

                     " from PurchaseProductDtls pd inner join PurchaseProduct p on pd.PPId=p.PPId " +
                     "  inner join SupplierMaster sm on p.StoreID=sm.StoreID "
                     + "  inner Join ProductDtls pro on pro.Itemname=pd.Itemname "
                     + "  where  p.Flag='A' AND pd.Flag='A' " + ActiveYearForDtls + " AND  pd.Itemname=N'" + txtCustomerName.Text.Trim().Replace("'", "''") + "'";
                }
                else
                {
                    query = "select Distinct p.InvoiceNo,sm.StoreName,sm.Contno,sm.StoreAdd,p.FinalPurAmt as TotalPurAmt,p.PurDiscount,p.FinalPurAmt,p.PurPaid,p.PurDue," +
                     " p.NxtServieDt,p.PurDate,p.BankName,p.Chequekdtls,p.Flag " +
                     " from PurchaseProductDtls pd inner join PurchaseProduct p on pd.PPId=p.PPId " +
                     "  inner join SupplierMaster sm on p.StoreID=sm.StoreID "
                     + "  inner Join ProductDtls pro on pro.Itemname=pd.Itemname "
                     + "  where  p.Flag='A' AND pd.Flag='A' " + ActiveYearForDtls;
                }
            }

            // This local dt hides the dt field, and only the local table is filled.
            DataTable dt = new DataTable();
            dt = objdal.GetDataTable(query);

            // Columns must exist before Rows.Add, which throws on a grid without columns. The call
            // sets the count to nine and renames the columns on every run.
            addDataGridHeaders();

            if (dt.Rows.Count > 0)
            {
                foreach (DataRow dr in dt.Rows)
                {
                    // Adds nine values in column order. The last cell always holds the text
                    // WhatsApp and is the send link handled in dataGridViewReport_CellClick.
                    // StoreAdd, the discounts and the bank details are fetched but not shown.
                    dataGridViewReport.Rows.Add(dr["InvoiceNo"].ToString(),
                                                    dr["StoreName"].ToString(),
                                                    dr["Contno"].ToString(),
                                                    dr["TotalPurAmt"].ToString(),
                                                    dr["PurPaid"].ToString(),
                                                    dr["PurDue"].ToString(),
                                                    dr["PurDate"].ToString(),
                                                    dr["NxtServieDt"].ToString(),
                                                    "WhatsApp");
                }
                // The count is set only when rows come back. With none, the message appears and
                // the label keeps its earlier text.
                lblTotalRecords.Text = dt.Rows.Count.ToString();
            }
            else
            {
                MessageBox.Show("No Records Found");
            }
        }

        /// <summary>
        /// Defines the nine grid columns. CellClick reads cells by these names (STORE NAME, STORE
        /// CONTACT, TOTAL PRICE, PAID AMOUNT, PENDING AMOUNT) and matches SEND ON, so renaming one
        /// here needs the same change there.
        /// </summary>
        private void addDataGridHeaders()
        {
            // Setting ColumnCount to nine makes columns 0 to 8 exist, so the indexed assignments
            // below stay in range.
            this.dataGridViewReport.ColumnCount = 9;

            dataGridViewReport.Columns[0].Name = "INVOICE NO";
            dataGridViewReport.Columns[1].Name = "STORE NAME";
            dataGridViewReport.Columns[2].Name = "STORE CONTACT";
            dataGridViewReport.Columns[3].Name = "TOTAL PRICE";
            dataGridViewReport.Columns[4].Name = "PAID AMOUNT";
            dataGridViewReport.Columns[5].Name = "PENDING AMOUNT";
            dataGridViewReport.Columns[6].Name = "PURCHASE DATE";
            dataGridViewReport.Columns[7].Name = "NEXT DATE";
            dataGridViewReport.Columns[8].Name = "SEND ON";
        }

        private void setDateFormats()
        {
            dateTimePickerFromDate.Format = DateTimePickerFormat.Custom;
            dateTimePickerToDate.Format = DateTimePickerFormat.Custom;
            // The dd-MM-yyyy format is what the click handlers parse back with Convert.ToDateTime
            // from the picker Text.
            dateTimePickerFromDate.CustomFormat = "dd-MM-yyyy";
            dateTimePickerToDate.CustomFormat = "dd-MM-yyyy";
        }

        /// <summary>
        /// Prints the summary report. The grid serves only as a guard: the report data comes from a
        /// fresh query built from the current controls, so criteria changed after Generate are what
        /// get printed.
        /// </summary>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            try
            {
                // AllowUserToAddRows is false, so no placeholder row is counted, and zero rows
                // means Generate has produced nothing.
                if (dataGridViewReport.Rows.Count == 0)
                {
                    MessageBox.Show("No Data for printing !");
                }
                else
                {
                    string FromDate = dateTimePickerFromDate.Text;
                    string Query;

                    string ToDate = dateTimePickerToDate.Text;
                    DateTime d1 = Convert.ToDateTime(FromDate);
                    DateTime d2 = Convert.ToDateTime(ToDate);

                    if (d1 > d2)
                    {
                        MessageBox.Show("Please enter valid dates !");
                    }
                    else
                    {
                        // The request list is cleared first so entries from an earlier print are
                        // not sent again. It then holds exactly two pairs, company details first
                        // and purchases second.
                        objdal.dtTransactionForDataSet.Clear();

                        string tableName = "";

                        tableName = "CompanyDtls";
                        Query = "SELECT * FROM CompanyDtls ";
                        objdal.dtTransactionForDataSet.Rows.Add(tableName, Query);

                        // The supplier and date criteria use SELECT * over the purchase and
                        // supplier join, with ActiveYear appended after the other conditions. The
                        // product criteria reuse the grid's Distinct column list.
                        if (cbSearchCriteria.Text == "DATE AND SUPPLIER NAME")
                        {
                            if (txtCustomerName.Text != string.Empty && txtCustomerName.Text != "--Select--")
                            {
                                Query = "SELECT * FROM PurchaseProduct p "+
                                "inner join SupplierMaster sm on p.StoreID=sm.StoreId " +
                                "where p.PurDate between Convert(date,'" + d1 + "',103) and Convert(date,'" + d2 + "',103) AND p.flag='A' and  sm.StoreName=N'" + txtCustomerName.Text.Trim().Replace("'", "''") + "'" + ActiveYear;
                            }
                            else
                            {
                                MessageBox.Show("Please select Supplier name"); return;
                            }
                        }
                        else if (cbSearchCriteria.Text == "DATE")
                        {
                            Query = "SELECT * FROM PurchaseProduct p "+
                            "inner join SupplierMaster sm on p.StoreID=sm.StoreId " +
                                        "where p.PurDate between Convert(date,'" +
                                        d1 + "',103) and Convert(date,'" + d2 + "',103) AND p.flag='A' " + ActiveYear;
                        }
                        else if (cbSearchCriteria.Text == "SUPPLIER NAME")
                        {
                            if (txtCustomerName.Text != string.Empty && txtCustomerName.Text != "--Select--")
                            {
                                Query = "SELECT * FROM PurchaseProduct p " +
                                "inner join SupplierMaster sm on p.StoreID=sm.StoreId " +
                                "where p.flag='A' and  sm.StoreName=N'" + txtCustomerName.Text.Trim().Replace("'", "''") + "' " + ActiveYear;
                            }
                            else
                            {
                                Query = "SELECT * FROM PurchaseProduct p inner join SupplierMaster sm on p.StoreID=sm.StoreId where p.flag='A' " + ActiveYear;
                            }
                        }
                        else if (cbSearchCriteria.Text == "DATE AND PRODUCT NAME")
                        {
                            if (txtCustomerName.Text != string.Empty && txtCustomerName.Text != "--Select--")
                            {
                                Query = "select  Distinct p.InvoiceNo,sm.StoreName,sm.Contno,sm.StoreAdd,p.FinalPurAmt as TotalPurAmt,p.PurDiscount,p.FinalPurAmt,p.PurPaid,p.PurDue," +
                                         " p.NxtServieDt,p.PurDate,p.BankName,p.Chequekdtls,p.Flag " +
                                        " from PurchaseProductDtls pd inner join PurchaseProduct p on pd.PPId=p.PPId inner join SupplierMaster sm on p.StoreID=sm.StoreID " 
                                        +" inner Join ProductDtls pro on pro.Itemname=pd.Itemname "
                                        +" where p.PurDate between Convert(date,'" + d1 + "',103) and Convert(date,'" + d2 + "',103) " + ActiveYearForDtls + " AND p.Flag='A' AND pd.Flag='A' "
                                        +" AND pd.Itemname=N'" + txtCustomerName.Text.Trim().Replace("'", "''") + "'";
                            }
                            else
                            {
                                MessageBox.Show("Please Select Product Name"); return;
                            }
                        }
                        else if (cbSearchCriteria.Text == "PRODUCT NAME")
                        {
                            if (txtCustomerName.Text != string.Empty && txtCustomerName.Text != "--Select--")
                            {
                                Query = "select  Distinct p.InvoiceNo,sm.StoreName,sm.Contno,sm.StoreAdd,p.FinalPurAmt as TotalPurAmt,p.PurDiscount,p.FinalPurAmt,p.PurPaid,p.PurDue," +
                                         " p.NxtServieDt,p.PurDate,p.BankName,p.Chequekdtls,p.Flag " +
                                        " from PurchaseProductDtls pd inner join PurchaseProduct p on pd.PPId=p.PPId inner join SupplierMaster sm on p.StoreID=sm.StoreID " 
                                        +" inner Join ProductDtls pro on pro.Itemname=pd.Itemname "
                                        +" where p.Flag='A' AND pd.Flag='A'  " + ActiveYearForDtls + "  AND pd.Itemname=N'" + txtCustomerName.Text.Trim().Replace("'", "''") + "'";
                            }
                            else
                            {
                                Query = "select  Distinct p.InvoiceNo,sm.StoreName,sm.Contno,sm.StoreAdd,p.FinalPurAmt as TotalPurAmt,p.PurDiscount,p.FinalPurAmt,p.PurPaid,p.PurDue," +
                                         " p.NxtServieDt,p.PurDate,p.BankName,p.Chequekdtls,p.Flag " +
                                        " from PurchaseProductDtls pd inner join PurchaseProduct p on pd.PPId=p.PPId inner join SupplierMaster sm on p.StoreID=sm.StoreID " 
                                        +" inner Join ProductDtls pro on pro.Itemname=pd.Itemname "
                                        +" where p.Flag='A' AND pd.Flag='A'  " + ActiveYearForDtls + "  ";
                            }
                        }

                        tableName = "PurchaseProduct";
                        objdal.dtTransactionForDataSet.Rows.Add(tableName, Query);
                        // Every name/query pair in the list goes to objdal.GetDataSet, and the
                        // resulting DataSet goes to objdal.Print with the PurchaseReport.rpt file
                        // name.
                        DataSet ds = objdal.GetDataSet(objdal.dtTransactionForDataSet);
                        
                        objdal.Print(ds, "PurchaseReport.rpt");
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void dateTimePickerFromDate_ValueChanged(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// Upper-cases a character typed at the start of the text, then passes the event to
        /// objdal.KeyPressForSingleQuoteRestriction, which therefore sees the converted character.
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
        /// Enter moves selection to the Generate button without clicking it.
        /// </summary>
        private void txtCustomerName_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                btnGenerateReport.Select();
            }
        }

        /// <summary>
        /// This handler and the two after it only re-apply visibility().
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
        /// Handles clicks on grid cells; only the SEND ON column does any work.
        /// </summary>
        private void dataGridViewReport_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Row index -1 is the column header row and column index -1 is the row header;
                // clicks on either are ignored.
                if (e.RowIndex == -1)
                {
                    return;
                }
                if (e.ColumnIndex == -1)
                {
                    return;
                }

                // The column is matched by the Name set in addDataGridHeaders, not by the cell
                // text.
                if (dataGridViewReport.Columns[e.ColumnIndex].Name == "SEND ON")    //WhatsApp
                {
                    string storeName = Convert.ToString(dataGridViewReport.Rows[e.RowIndex].Cells["STORE NAME"].Value);
                    string contact = Convert.ToString(dataGridViewReport.Rows[e.RowIndex].Cells["STORE CONTACT"].Value);
                    string Amt    = Convert.ToString(dataGridViewReport.Rows[e.RowIndex].Cells["TOTAL PRICE"].Value);
                    string PaidAmt   = Convert.ToString(dataGridViewReport.Rows[e.RowIndex].Cells["PAID AMOUNT"].Value);
                    string PendingAmt  = Convert.ToString(dataGridViewReport.Rows[e.RowIndex].Cells["PENDING AMOUNT"].Value);

                    // For example, a row with total 1000, paid 600 and pending 400 produces "Dear
                    // <store> Your Total Purchase Amt is 1000,Paid Amt 600 and Pending Amt 400
                    // From,<company>". It is sent to the STORE CONTACT number with the browser
                    // name read on load. The amounts are the grid text exactly as ToString wrote
                    // it.
                    objdal.SendSmsOnWhatsApp(browserName, contact, "Dear " + storeName +" Your Total Purchase Amt is "+Amt+",Paid Amt "+PaidAmt+" and Pending Amt "+PendingAmt+" From," + CpName);
                }

                // Any click that passes the header checks, in any column, switches the grid to
                // full-row selection.
                dataGridViewReport.SelectionMode = (DataGridViewSelectionMode.FullRowSelect);    
            }
            catch (Exception ex)
            {
                // Errors, such as a renamed column failing the cell lookup, are logged through
                // SendExcepToDB and shown with the window title as caption.
                DataAccessClass.SendExcepToDB(ex);
                MessageBox.Show(ex.Message, this.Text);
            }
        }

        /// <summary>
        /// Prints the itemised GST report. It runs the same date check and criteria branches as
        /// btnPrint_Click, but each query lists detail lines with tax-split columns and goes to
        /// PurchaseWithDetailsReport.rpt under the table name GstPurchase. With an empty grid
        /// nothing happens, and any exception is caught without a message.
        /// </summary>
        private void btndetails_Click(object sender, EventArgs e)
        {
            try
            {
                string Query="";
                if (dataGridViewReport.Rows.Count == 0)
                {
                }
                else
                {
                    string FromDate = dateTimePickerFromDate.Text;
                    string ToDate = dateTimePickerToDate.Text;
                    DateTime d1 = Convert.ToDateTime(FromDate);
                    DateTime d2 = Convert.ToDateTime(ToDate);

                    if (d1 > d2)
                    {
                        MessageBox.Show("Please enter valid dates !");
                    }
                    else
                    {
                        objdal.dtTransactionForDataSet.Clear();

                        string tableName = "";

                        tableName = "CompanyDtls";
                        Query = "SELECT * FROM CompanyDtls ";
                        objdal.dtTransactionForDataSet.Rows.Add(tableName, Query);

                        if (cbSearchCriteria.Text == "DATE AND SUPPLIER NAME")
                        {
                            if (txtCustomerName.Text != string.Empty && txtCustomerName.Text != "--Select--")
                            {
                                // IN STATE purchases split the tax in half. A rate of 18 with a
                                // summed GSTamt of 36 gives CGST and SGST rates of 9 and amounts
                                // of 18 each. OUT STATE puts the full 18 and 36 under IGST, and
                                // the columns of the other kind stay NULL. The left outer join
                                // keeps invoices that have no detail lines, with NULL pd columns.
                                Query = " SELECT distinct  pd.PPId, pd.HSN,pd.taxableAmt,p.InvoiceNo,p.TotalPurAmt,p.PurDate,p.PurDiscount,p.FinalPurAmt,p.PurPaid,p.PurDue,p.BankName,p.Chequekdtls" +
                        ",p.NxtServieDt,pd.Itemname,pd.Qty,pd.UOM,pd.PricePerUnit,pd.Total,pd.Discount,pd.TaxableAmt,pd.HSN,pd.DiscountSlab,pd.TotalAmt,s.StoreName,s.Gstinnumber" +
                        ",case WHEN p.StateType='IN STATE' THEN GSTrate/2 END AS CGSTrate,case WHEN p.StateType='IN STATE'THEN sum(pd.GSTamt)/2 END AS CGSTamt" +
                        ",case WHEN p.StateType='IN STATE' THEN GSTrate/2 END AS SGSTrate,case WHEN p.StateType='IN STATE' THEN sum(pd.GSTamt)/2 END AS SGSTamt " +
                        ",case WHEN p.StateType='OUT STATE' THEN isnull(GSTrate,0) END AS IGSTrate,case WHEN p.StateType='OUT STATE' THEN  sum(pd.GSTamt) END AS IGSTamt" +
                        ",sum(GSTamt) as Total,GSTrate as Rate,sum(taxableAmt) as Totalamt FROM PurchaseProduct p " +
                        "left  outer  join PurchaseProductDtls pd on p.PPId=pd.PPId inner join SupplierMaster s on s.StoreId=p.StoreId  where p.flag='A' "+ActiveYearForDtls+" and " +
                        " p.PurDate between convert(date,'" + d1 + "',103) and Convert(date,'" + d2 + "',103) and s.Storename=N'" + txtCustomerName.Text.Trim().Replace("'", "''") + "' " +
                        "group by pd.PPId, pd.HSN,pd.taxableAmt,p.StateType,pd.GSTamt,pd.GSTrate,p.InvoiceNo" +
                        ",p.TotalPurAmt,p.PurDate,p.PurDiscount,p.FinalPurAmt,p.PurPaid,p.PurDue,p.BankName,p.Chequekdtls,p.NxtServieDt,pd.Itemname,pd.Qty,pd.UOM,pd.PricePerUnit" +
                        ",pd.Total,pd.Discount,pd.TaxableAmt,pd.HSN,pd.DiscountSlab,pd.TotalAmt,s.StoreName,s.Gstinnumber";                               
                            }
                            else
                            {
                                MessageBox.Show("Please select Supplier name"); return;
                            }
                        }
                        else if (cbSearchCriteria.Text == "DATE")
                        {
                            Query = "SELECT distinct  pd.PPId, pd.HSN,pd.taxableAmt,p.InvoiceNo,p.TotalPurAmt,p.PurDate,p.PurDiscount,p.FinalPurAmt,p.PurPaid,p.PurDue,p.BankName,p.Chequekdtls" +
                       ",p.NxtServieDt,pd.Itemname,pd.Qty,pd.UOM,pd.PricePerUnit,pd.Total,pd.Discount,pd.TaxableAmt,pd.HSN,pd.DiscountSlab,pd.TotalAmt,s.StoreName,s.Gstinnumber" +
                       ",case WHEN p.StateType='IN STATE' THEN GSTrate/2 END AS CGSTrate,case WHEN p.StateType='IN STATE'THEN sum(pd.GSTamt)/2 END AS CGSTamt" +
                        ",case WHEN p.StateType='IN STATE' THEN GSTrate/2 END AS SGSTrate,case WHEN p.StateType='IN STATE' THEN sum(pd.GSTamt)/2 END AS SGSTamt " +
                        ",case WHEN p.StateType='OUT STATE' THEN isnull(GSTrate,0) END AS IGSTrate,case WHEN p.StateType='OUT STATE' THEN  sum(pd.GSTamt) END AS IGSTamt" +
                        ",sum(GSTamt) as Total,GSTrate as Rate,sum(taxableAmt) as Totalamt FROM PurchaseProduct p " +
                        "left  outer  join PurchaseProductDtls pd on p.PPId=pd.PPId inner join SupplierMaster s on s.StoreId=p.StoreId  where p.flag='A' "+ActiveYearForDtls+" and " +
                        " p.PurDate between convert(date,'" + d1 + "',103) and Convert(date,'" + d2 + "',103) group by pd.PPId, pd.HSN,pd.taxableAmt,p.StateType,pd.GSTamt,pd.GSTrate,p.InvoiceNo" +
                        ",p.TotalPurAmt,p.PurDate,p.PurDiscount,p.FinalPurAmt,p.PurPaid,p.PurDue,p.BankName,p.Chequekdtls,p.NxtServieDt,pd.Itemname,pd.Qty,pd.UOM,pd.PricePerUnit" +
                        ",pd.Total,pd.Discount,pd.TaxableAmt,pd.HSN,pd.DiscountSlab,pd.TotalAmt,s.StoreName,s.Gstinnumber ";
                        }
                        else if (cbSearchCriteria.Text == "SUPPLIER NAME")
                        {
                            if (txtCustomerName.Text != string.Empty && txtCustomerName.Text != "--Select--")
                            {
                                Query = "SELECT distinct  pd.PPId, pd.HSN,pd.taxableAmt,p.InvoiceNo,p.TotalPurAmt,p.PurDate,p.PurDiscount,p.FinalPurAmt,p.PurPaid,p.PurDue,p.BankName,p.Chequekdtls" +
                       ",p.NxtServieDt,pd.Itemname,pd.Qty,pd.UOM,pd.PricePerUnit,pd.Total,pd.Discount,pd.TaxableAmt,pd.HSN,pd.DiscountSlab,pd.TotalAmt,s.StoreName,s.Gstinnumber" +
                       ",case WHEN p.StateType='IN STATE' THEN GSTrate/2 END AS CGSTrate,case WHEN p.StateType='IN STATE'THEN sum(pd.GSTamt)/2 END AS CGSTamt" +
                        ",case WHEN p.StateType='IN STATE' THEN GSTrate/2 END AS SGSTrate,case WHEN p.StateType='IN STATE' THEN sum(pd.GSTamt)/2 END AS SGSTamt " +
                        ",case WHEN p.StateType='OUT STATE' THEN isnull(GSTrate,0) END AS IGSTrate,case WHEN p.StateType='OUT STATE' THEN  sum(pd.GSTamt) END AS IGSTamt" +
                        ",sum(GSTamt) as Total,GSTrate as Rate,sum(taxableAmt) as Totalamt FROM PurchaseProduct p " +
                        "left  outer  join PurchaseProductDtls pd on p.PPId=pd.PPId inner join SupplierMaster s on s.StoreId=p.StoreId  where p.flag='A' "+ActiveYearForDtls+" " +
                        " and s.Storename=N'" + txtCustomerName.Text.Trim().Replace("'", "''") + "' group by pd.PPId, pd.HSN,pd.taxableAmt,p.StateType,pd.GSTamt,pd.GSTrate,p.InvoiceNo" +
                        ",p.TotalPurAmt,p.PurDate,p.PurDiscount,p.FinalPurAmt,p.PurPaid,p.PurDue,p.BankName,p.Chequekdtls,p.NxtServieDt,pd.Itemname,pd.Qty,pd.UOM,pd.PricePerUnit" +
                        ",pd.Total,pd.Discount,pd.TaxableAmt,pd.HSN,pd.DiscountSlab,pd.TotalAmt,s.StoreName,s.Gstinnumber ";
                            }
                            else
                            {
                                // With no supplier chosen, every active purchase in the year is
                                // listed with its detail lines.
                                Query = "SELECT distinct  pd.PPId, pd.HSN,pd.taxableAmt,p.InvoiceNo,p.TotalPurAmt,p.PurDate,p.PurDiscount,p.FinalPurAmt,p.PurPaid,p.PurDue,p.BankName,p.Chequekdtls" +
                        ",p.NxtServieDt,pd.Itemname,pd.Qty,pd.UOM,pd.PricePerUnit,pd.Total,pd.Discount,pd.TaxableAmt,pd.HSN,pd.DiscountSlab,pd.TotalAmt,s.StoreName,s.Gstinnumber" +
                        ",case WHEN p.StateType='IN STATE' THEN GSTrate/2 END AS CGSTrate,case WHEN p.StateType='IN STATE'THEN sum(pd.GSTamt)/2 END AS CGSTamt" +
                        ",case WHEN p.StateType='IN STATE' THEN GSTrate/2 END AS SGSTrate,case WHEN p.StateType='IN STATE' THEN sum(pd.GSTamt)/2 END AS SGSTamt " +
                        ",case WHEN p.StateType='OUT STATE' THEN isnull(GSTrate,0) END AS IGSTrate,case WHEN p.StateType='OUT STATE' THEN  sum(pd.GSTamt) END AS IGSTamt" +
                        ",sum(GSTamt) as Total,GSTrate as Rate,sum(taxableAmt) as Totalamt FROM PurchaseProduct p " +
                        "left  outer  join PurchaseProductDtls pd on p.PPId=pd.PPId inner join SupplierMaster s on s.StoreId=p.StoreId  where p.flag='A' "+ActiveYearForDtls+" group by pd.PPId, pd.HSN,pd.taxableAmt,p.StateType,pd.GSTamt,pd.GSTrate,p.InvoiceNo" +
                        ",p.TotalPurAmt,p.PurDate,p.PurDiscount,p.FinalPurAmt,p.PurPaid,p.PurDue,p.BankName,p.Chequekdtls,p.NxtServieDt,pd.Itemname,pd.Qty,pd.UOM,pd.PricePerUnit" +
                        ",pd.Total,pd.Discount,pd.TaxableAmt,pd.HSN,pd.DiscountSlab,pd.TotalAmt,s.StoreName,s.Gstinnumber ";
                            }
                        }
                        else if (cbSearchCriteria.Text == "DATE AND PRODUCT NAME")
                        {
                            if (txtCustomerName.Text != string.Empty && txtCustomerName.Text != "--Select--")
                            {
                                Query = " SELECT distinct  pd.PPId, pd.HSN,pd.taxableAmt,p.InvoiceNo,p.TotalPurAmt,p.PurDate,p.PurDiscount,p.FinalPurAmt,p.PurPaid,p.PurDue,p.BankName,p.Chequekdtls" +
                        ",p.NxtServieDt,pd.Itemname,pd.Qty,pd.UOM,pd.PricePerUnit,pd.Total,pd.Discount,pd.TaxableAmt,pd.HSN,pd.DiscountSlab,pd.TotalAmt,s.StoreName,s.Gstinnumber" +
                        ",case WHEN p.StateType='IN STATE' THEN GSTrate/2 END AS CGSTrate,case WHEN p.StateType='IN STATE'THEN sum(pd.GSTamt)/2 END AS CGSTamt" +
                        ",case WHEN p.StateType='IN STATE' THEN GSTrate/2 END AS SGSTrate,case WHEN p.StateType='IN STATE' THEN sum(pd.GSTamt)/2 END AS SGSTamt " +
                        ",case WHEN p.StateType='OUT STATE' THEN isnull(GSTrate,0) END AS IGSTrate,case WHEN p.StateType='OUT STATE' THEN  sum(pd.GSTamt) END AS IGSTamt" +
                        ",sum(GSTamt) as Total,GSTrate as Rate,sum(taxableAmt) as Totalamt FROM PurchaseProduct p " +
                        "left  outer  join PurchaseProductDtls pd on p.PPId=pd.PPId inner join SupplierMaster s on s.StoreId=p.StoreId  where p.flag='A' "+ActiveYearForDtls+" and " +
                        " p.PurDate between convert(date,'" + d1 + "',103) and Convert(date,'" + d2 + "',103) and pd.Itemname=N'" + txtCustomerName.Text.Trim().Replace("'", "''") + "' " +
                        "group by pd.PPId, pd.HSN,pd.taxableAmt,p.StateType,pd.GSTamt,pd.GSTrate,p.InvoiceNo" +
                        ",p.TotalPurAmt,p.PurDate,p.PurDiscount,p.FinalPurAmt,p.PurPaid,p.PurDue,p.BankName,p.Chequekdtls,p.NxtServieDt,pd.Itemname,pd.Qty,pd.UOM,pd.PricePerUnit" +
                        ",pd.Total,pd.Discount,pd.TaxableAmt,pd.HSN,pd.DiscountSlab,pd.TotalAmt,s.StoreName,s.Gstinnumber ";
                            }
                            else
                            {
                                MessageBox.Show("Please Select Product Name"); return;
                            }

                        }
                        else if (cbSearchCriteria.Text == "PRODUCT NAME")
                        {
                            if (txtCustomerName.Text != string.Empty && txtCustomerName.Text != "--Select--")
                            {
                                Query = " SELECT distinct  pd.PPId, pd.HSN,pd.taxableAmt,p.InvoiceNo,p.TotalPurAmt,p.PurDate,p.PurDiscount,p.FinalPurAmt,p.PurPaid,p.PurDue,p.BankName,p.Chequekdtls" +
                        ",p.NxtServieDt,pd.Itemname,pd.Qty,pd.UOM,pd.PricePerUnit,pd.Total,pd.Discount,pd.TaxableAmt,pd.HSN,pd.DiscountSlab,pd.TotalAmt,s.StoreName,s.Gstinnumber" +
                        ",case WHEN p.StateType='IN STATE' THEN GSTrate/2 END AS CGSTrate,case WHEN p.StateType='IN STATE'THEN sum(pd.GSTamt)/2 END AS CGSTamt" +
                        ",case WHEN p.StateType='IN STATE' THEN GSTrate/2 END AS SGSTrate,case WHEN p.StateType='IN STATE' THEN sum(pd.GSTamt)/2 END AS SGSTamt " +
                        ",case WHEN p.StateType='OUT STATE' THEN isnull(GSTrate,0) END AS IGSTrate,case WHEN p.StateType='OUT STATE' THEN  sum(pd.GSTamt) END AS IGSTamt" +
                        ",sum(GSTamt) as Total,GSTrate as Rate,sum(taxableAmt) as Totalamt FROM PurchaseProduct p " +
                        "left  outer  join PurchaseProductDtls pd on p.PPId=pd.PPId inner join SupplierMaster s on s.StoreId=p.StoreId  where p.flag='A' "+ActiveYearForDtls+" and " +
                        "  pd.Itemname=N'" + txtCustomerName.Text.Trim().Replace("'", "''") + "' " +
                        "group by pd.PPId, pd.HSN,pd.taxableAmt,p.StateType,pd.GSTamt,pd.GSTrate,p.InvoiceNo" +
                        ",p.TotalPurAmt,p.PurDate,p.PurDiscount,p.FinalPurAmt,p.PurPaid,p.PurDue,p.BankName,p.Chequekdtls,p.NxtServieDt,pd.Itemname,pd.Qty,pd.UOM,pd.PricePerUnit" +
                        ",pd.Total,pd.Discount,pd.TaxableAmt,pd.HSN,pd.DiscountSlab,pd.TotalAmt,s.StoreName,s.Gstinnumber ";
                            }
                            else
                            {
                                // In this report, PRODUCT NAME with no product selected also stops
                                // with a message.
                                MessageBox.Show("Please Select Product Name"); return;
                            }
                        }

                        tableName = "GstPurchase";
                        objdal.dtTransactionForDataSet.Rows.Add(tableName, Query);
                        DataSet ds = objdal.GetDataSet(objdal.dtTransactionForDataSet);
                        // Sends the same two-pair list as btnPrint_Click, CompanyDtls then
                        // GstPurchase, to a different report file.
                        objdal.Print(ds, "PurchaseWithDetailsReport.rpt");
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Hovering also forces full-row selection, so the mode is already set before the first
        /// click.
        /// </summary>
        private void dataGridViewReport_MouseHover(object sender, EventArgs e)
        {
            dataGridViewReport.SelectionMode = (DataGridViewSelectionMode.FullRowSelect);    
        }

        /// <summary>
        /// Each of the four paging buttons passes the grid, the event and its own button to
        /// objdal.GridViewPaging; errors are shown as message boxes.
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
        /// Rebuilds both year filters. Each result is read back from the static
        /// DataAccessClass.FyearIdValue, so each read must come straight after its own
        /// GetFYearIdQuery call, because the second call replaces the value. Both fragments are
        /// cleared first, so a failing call leaves no filter from the previous year.
        /// </summary>
        private void cbFinancialYear_SelectedIndexChanged(object sender, EventArgs e)
        {
            ActiveYear = ""; ActiveYearForDtls = "";
            objdal.GetFYearIdQuery(cbFinancialYear, "P.", "");
            ActiveYear = DataAccessClass.FyearIdValue;

            // This second form adds the pd. prefix for queries that join PurchaseProductDtls.
            objdal.GetFYearIdQuery(cbFinancialYear, "p.", "pd.");
            ActiveYearForDtls = DataAccessClass.FyearIdValue;
        }

        /// <summary>
        /// Wired to the name combo's KeyPress in the designer. An apostrophe is marked handled, so
        /// the combo never receives it.
        /// </summary>
        private void txtCustomerName_KeyPress_1(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\'')
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Exports the rows the grid currently holds, passing the window title.
        /// </summary>
        private void btnExport_Click(object sender, EventArgs e)
        {
            objdal.ExportGridToExcel(dataGridViewReport, this.Text);
        }

        /// <summary>
        /// Reloads the name combo for the current criterion: suppliers from SupplierMaster with
        /// StoreId and Storename, or active products from ProductDtls by Itemname, each with a
        /// matching auto-complete list. For DATE neither branch runs and the combo keeps what it
        /// held before. Errors are logged through SendExcepToDB and shown.
        /// </summary>
        public void bindSupplierAndProductName()
        {
            try
            {
                if (cbSearchCriteria.Text == "SUPPLIER NAME" || cbSearchCriteria.Text == "DATE AND SUPPLIER NAME")
                {
                    objdal.bindComboBox(txtCustomerName, "StoreId", "Storename", "SupplierMaster");
                    objdal.AutoComplete(txtCustomerName, "SELECT Distinct Storename FROM SupplierMaster");
                    lblName.Text = "SUPPLIER NAME";
                }
                else if (cbSearchCriteria.Text == "DATE AND PRODUCT NAME" || cbSearchCriteria.Text == "PRODUCT NAME")
                {
                    // The where clause travels inside the table argument, so only products with
                    // Flag='A' are listed, the same flag the product queries require on detail
                    // lines.
                    objdal.bindComboBox(txtCustomerName, "Itemname", "ProductDtls where Flag='A'");
                    objdal.AutoComplete(txtCustomerName, "SELECT Distinct Itemname FROM ProductDtls where Flag='A'");
                    lblName.Text = "PRODUCT NAME";
                }
            }
            catch (Exception ex)
            {
                DataAccessClass.SendExcepToDB(ex);
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// A criterion change re-applies visibility and then rebinds the names. The bare rethrow
        /// keeps the original stack trace, so an error leaves the handler the same way it would
        /// without the try.
        /// </summary>
        private void cbSearchCriteria_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                visibility();
                bindSupplierAndProductName();
            }
            catch (Exception)
            {
                throw;
            }
        }
    }
}
