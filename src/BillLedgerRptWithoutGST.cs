/*
 * Builds the non-GST bill ledger: the user picks a financial year and optionally a customer, then
 * either fills the grid or prints a Crystal Reports document with bill and receipt subreports.
 * cbFinancialYear_SelectedIndexChanged turns the chosen year into SQL filter fragments kept in
 * fields, and btnGenerateReport_Click and btnPrint_Click paste those fragments into their queries,
 * so the year event must run before either button does anything useful. Generating runs a chain of
 * queries: bills first, then opening-balance receipts or plain opening balances, merged into one
 * table. That table is copied row by row into a nine-column grid. Printing instead registers
 * table-name/query pairs with the data access object, which builds a DataSet for the report and
 * its subreports. Paging, Excel export and key handling are delegated to the data access helper.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using System.Data;
using System.Data.SqlClient;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;

namespace MelraRia
{
    public partial class BillLedgerRptWithoutGST : Form
    {
        /// <summary>
        /// Shared data access helper: it fills combos, runs queries, formats and pages the grid,
        /// exports it, and owns the transaction table that printing fills.
        /// </summary>
        DataAccessLayer.DataAccessClass objdal = new DataAccessLayer.DataAccessClass();
        CommonUtility objCU = new CommonUtility();
        /// <summary>
        /// Report document reused across prints; each print loads the .rpt file into it again.
        /// </summary>
        ReportDocument rd = new ReportDocument();
        /// <summary>
        /// Connection string used by getQuoData and getRecData, which open their own SqlConnection
        /// instead of going through objdal.
        /// </summary>
        string sGetString = CommonUtility.sDecrpt;
        /// <summary>
        /// Typed datasets filled and returned by getQuoData and getRecData; they keep their last
        /// filled value between calls.
        /// </summary>
        Dataset.dsBillGenerate dsQuo;
        Dataset.dsReceipt dsrec;
        /// <summary>
        /// Rows shown in the grid; reassigned or merged into on every report generation.
        /// </summary>
        DataTable dtBill = new DataTable();
        /// <summary>
        /// Opening-balance rows that are merged into dtBill when the bill query returned rows.
        /// </summary>
        DataTable dtRcptOpenBal = new DataTable();
         /// <summary>
         /// Pasted unchanged into the receipt and bill queries in printing and the dataset
         /// builders; they start empty, so they add no condition unless assigned.
         /// </summary>
         string ActiveYear = "",ActiveYearForDtls="";
        /// <summary>
        /// Starts null, which string concatenation treats as empty; after a year is chosen it holds
        /// " AND b.FYearId='n' ", or a single space when no year is selected.
        /// </summary>
        string FYearIdBillAnd = null;       
        string FYearIdBill = "";
        /// <summary>
        /// Year filter fragments, in the shapes the queries expect: FYearIdCO and FYearIdAnd begin
        /// with AND, while FYearId and FYearIdSaleRcptDtls are bare predicates placed right after
        /// "where" or "and", so they become " 1=1 " when no year is chosen.
        /// </summary>
        string FYearIdCO = " "; string FYearId = " "; string FYearIdAnd = " "; string FYearIdSaleRcptDtls = "";
        DataTable dt = new DataTable();
        string str = "";
        /// <summary>
        /// Financial year id found for the selected year text; 0 means no year filter.
        /// </summary>
        Int32 isActiveYear;
        public BillLedgerRptWithoutGST()
        {
            InitializeComponent();
            // Runs after InitializeComponent because the grid must already exist before its font
            // can be set.
            objdal.SetGridViewFontSize(dataGridViewReport);
        }
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Escape closes the form from any focused control; the key is still passed to the base
            // handler afterwards.
            if (keyData == Keys.Escape)
            {
                this.Close();
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
        private void BillLedgerRptWithoutGST_Load(object sender, EventArgs e)
        {
            try
            {
                // The heading label repeats the window title, so changing Text changes both.
                this.label1.Text = this.Text;
                // Order matters: the customer combo is bound before autocomplete is attached, and
                // the transaction table is created here because btnPrint_Click clears and fills it
                // later.
                this.binCustomerName();
                objdal.AutoComplete(ddlCustomerName, "SELECT Distinct Custname FROM CustomerMaster");
                objdal.CreateDtTransationForDataSet();
                objdal.GridViewAllowUserToAddRows(dataGridViewReport, false);
                objdal.GridViewReadOnlyTrueFalse(dataGridViewReport, true);
                objdal.GridViewColumnHeaderCellBold(dataGridViewReport);
                // Fills the year combo; its selection drives the filter fields used by both report
                // buttons.
                objdal.bindFinancialYear(cbFinancialYear, true);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Binds the customer combo with custid as the value and Custname as the shown text; the
        /// queries filter on the shown text, not the id.
        /// </summary>
        private void binCustomerName()
        {
            this.objdal.bindComboBox(this.ddlCustomerName, "custid", "Custname", "CustomerMaster");
        }

       

        /// <summary>
        /// Builds the ledger grid. Bills come first; when there are bills, opening-balance receipts
        /// (BillNo '0') are appended, or failing that the raw opening balances. When there are no
        /// bills, receipts or opening balances become the whole result. The Remark column shows
        /// which path produced each row: Bill, OpeninBalPaid or OpeninBal.
        /// </summary>
        private void btnGenerateReport_Click(object sender, EventArgs e)
        {
            try
            {
                // Clears old rows so a second generation does not append to the first.
                dataGridViewReport.Rows.Clear();
                dataGridViewReport.Refresh();
                string str;
                // Empty text or the "--Select--" placeholder means all customers. Otherwise the
                // name is matched exactly after trimming, with single quotes doubled so it stays
                // inside the N'' Unicode literal.
                if (ddlCustomerName.Text != string.Empty && ddlCustomerName.Text != "--Select--")
                {
                    // The WHERE test on b.Flag='A' keeps only customers with an active bill, and
                    // the inner join on NonGSTCustomerOpening keeps only customers with an opening
                    // record.
                    str = "select  c.Custname,c.Contno,isnull(b.Finalbillamt,0) as Finalbillamt,b.Billpaid as BillPaid ,b.Billdue,b.BillDate,b.NxtServieDt, Convert (Varchar, 'Bill',50) as Remark  from CustomerMaster c left outer join BillWithoutGST b on b.Flag='A' and b.Custid=c.Custid inner join NonGSTCustomerOpening co on co.CustId=c.Custid where b.Flag='A'  AND c.Custname=N'" + ddlCustomerName.Text.Trim().Replace("'", "''") + "' " + FYearIdBillAnd + " " + FYearIdCO + "  group by c.Custname,BillId,c.Custname,c.Contno,Finalbillamt,b.Billpaid,b.Billdue,b.Billdate,b.NxtServieDt,co.OpenBal";
                }
                else
                {
                    // All-customer variant; a missing bill amount falls back to the customer's
                    // OpenBal through isnull.
                    str = "select  c.Custname,c.Contno,isnull(b.Finalbillamt,OpenBal) as Finalbillamt,b.Billpaid as BillPaid ,b.Billdue,b.BillDate,b.NxtServieDt ,Convert (Varchar, 'Bill',50) as Remark from CustomerMaster c left outer join BillWithoutGST b on b.Flag='A' and b.Custid=c.Custid inner join NonGSTCustomerOpening co on co.CustId=c.Custid where b.Flag='A'    " + FYearIdBillAnd + " " + FYearIdCO + "  group by c.Custname,BillId,c.Custname,c.Contno,Finalbillamt,b.Billpaid,b.Billdue,b.Billdate,b.NxtServieDt,co.OpenBal ";
                }

                // Headers are applied after the query; addDataGridHeaders forces exactly nine
                // columns, which must match the nine values passed to Rows.Add below.
                dtBill = objdal.GetDataTable(str);
                addDataGridHeaders();

                // When bills exist, opening-balance payments are appended to them; the else branch
                // below handles the case with no bills at all.
                if (dtBill.Rows.Count > 0)
                {
                    if (ddlCustomerName.Text != string.Empty && ddlCustomerName.Text != "--Select--")
                    {
                        // Sums receipts recorded against BillNo '0' per customer and transaction
                        // date. All aliases equal the bill query's column names, so Merge lines up
                        // the columns.
                        str = "select  c.Custname,c.Contno,co.OpenBal as Finalbillamt,ISNULL(Sum(sr.Billpaid),0) as BillPaid ,co.OpeningBal as Billdue,Transdate as BillDate,Transdate as  NxtServieDt ,Convert (Varchar, 'OpeninBalPaid',50) as Remark  from CustomerMaster c LEFT OUTER JOIN SaleReceiptDtlsWithoutGST sr on sr.Custid=c.Custid inner join NonGSTCustomerOpening co on co.CustId=c.Custid   where c.Custname=N'" + ddlCustomerName.Text.Trim().Replace("'", "''") + "' and  " + FYearIdSaleRcptDtls + " " + FYearIdCO + "  and sr.Flag='A' AND BillNo='0'   group by c.Custname,c.Contno,co.OpenBal ,Transdate,co.OpeningBal ";
                    }
                    else
                    {
                        str = "select  c.Custname,c.Contno,co.OpenBal as Finalbillamt,ISNULL(Sum(sr.Billpaid),0) as BillPaid ,co.OpeningBal as Billdue,Transdate as BillDate,Transdate as  NxtServieDt ,Convert (Varchar, 'OpeninBalPaid',50) as Remark  from CustomerMaster c LEFT OUTER JOIN SaleReceiptDtlsWithoutGST sr on sr.Custid=c.Custid inner join NonGSTCustomerOpening co on co.CustId=c.Custid   where    " + FYearIdSaleRcptDtls + " " + FYearIdCO + "  and sr.Flag='A' AND BillNo='0'   group by c.Custname,c.Contno,co.OpenBal ,Transdate ,co.OpeningBal ";
                    }
                    dtRcptOpenBal = objdal.GetDataTable(str);
                    if (dtRcptOpenBal.Rows.Count > 0)
                    {
                        // DataTable.Merge appends rows by column name, so the receipt rows join
                        // the bill rows in the same table.
                        dtBill.Merge(dtRcptOpenBal);
                    }
                    else
                    {
                        // Fallback when no opening-balance receipts exist: lists customers whose
                        // Openbal is above zero, with BillPaid fixed at 0.
                        if (ddlCustomerName.Text != string.Empty && ddlCustomerName.Text != "--Select--")
                        {
                            str = "select  c.Custname,c.Contno,co.OpenBal as Finalbillamt,Convert(float,0) as BillPaid,co.OpeningBal as Billdue,CONVERT(date,Transdate) as BillDate,Transdate as  NxtServieDt ,Convert (Varchar, 'OpeninBal',50) as Remark from CustomerMaster c inner join NonGSTCustomerOpening co on co.CustId=c.Custid where c.Custname=N'" + ddlCustomerName.Text.Trim().Replace("'", "''") + "'  and Openbal>0 " + FYearIdCO + "    group by c.Custname,c.Contno,co.OpenBal ,Transdate,co.OpeningBal ";
                        }
                        else
                        {
                            str = "select  c.Custname,c.Contno,co.OpenBal as Finalbillamt,Convert(float,0) as BillPaid,co.OpeningBal as Billdue,CONVERT(date,Transdate) as BillDate,Transdate as  NxtServieDt ,Convert (Varchar, 'OpeninBal',50) as Remark from CustomerMaster c inner join NonGSTCustomerOpening co on co.CustId=c.Custid  where Openbal>0 " + FYearIdCO + "     group by c.Custname,c.Contno,co.OpenBal ,Transdate,co.OpeningBal ";
                        }
                        dtRcptOpenBal = objdal.GetDataTable(str);
                        if (dtRcptOpenBal.Rows.Count > 0)
                        {
                            dtBill.Merge(dtRcptOpenBal);
                        }
                    }
                }
                else
                {
                    if (ddlCustomerName.Text != string.Empty && ddlCustomerName.Text != "--Select--")
                    {
                        // With no bills, this receipt query replaces dtBill outright instead of
                        // merging. Unlike the merge path, it has no Flag or BillNo condition.
                        str = "select  c.Custname,c.Contno,co.OpenBal as Finalbillamt,ISNULL(Sum(sr.Billpaid),0) as BillPaid ,co.OpeningBal as Billdue,CONVERT(date,Transdate) as BillDate,Transdate as  NxtServieDt,Convert (Varchar, 'OpeninBalPaid',50) as Remark  from CustomerMaster c LEFT OUTER JOIN SaleReceiptDtlsWithoutGST sr on sr.Custid=c.Custid inner join NonGSTCustomerOpening co on co.CustId=c.Custid  where c.Custname=N'" + ddlCustomerName.Text.Trim().Replace("'", "''") + "' and  " + FYearIdSaleRcptDtls + " " + FYearIdCO + "   group by c.Custname,c.Contno,co.OpenBal ,Transdate,co.OpeningBal ";
                    }
                    else
                    {
                        str = "select  c.Custname,c.Contno,co.OpenBal as Finalbillamt,ISNULL(Sum(sr.Billpaid),0) as BillPaid ,co.OpeningBal as Billdue,CONVERT(date,Transdate) as BillDate,Transdate as  NxtServieDt,Convert (Varchar, 'OpeninBalPaid',50) as Remark  from CustomerMaster c LEFT OUTER JOIN SaleReceiptDtlsWithoutGST sr on sr.Custid=c.Custid inner join NonGSTCustomerOpening co on co.CustId=c.Custid   where    " + FYearIdSaleRcptDtls + " " + FYearIdCO + "   group by c.Custname,c.Contno,co.OpenBal ,Transdate,co.OpeningBal ";
                    }
                    dtBill = objdal.GetDataTable(str);
                    // Last resort: if no receipts either, show unpaid opening balances so a
                    // customer with only an opening balance still appears.
                    if (dtBill.Rows.Count <= 0)
                    {
                        if (ddlCustomerName.Text != string.Empty && ddlCustomerName.Text != "--Select--")
                        {
                            str = "select  c.Custname,c.Contno,co.OpenBal as Finalbillamt,Convert(float,0) as BillPaid,co.OpeningBal as Billdue,Transdate as BillDate,Transdate as  NxtServieDt ,Convert (Varchar, 'OpeninBal',50) as Remark from CustomerMaster c inner join NonGSTCustomerOpening co on co.CustId=c.Custid  where c.Custname=N'" + ddlCustomerName.Text.Trim().Replace("'", "''") + "'  and Openbal>0 " + FYearIdCO + "    group by c.Custname,c.Contno,co.OpenBal ,Transdate,co.OpeningBal ";
                        }
                        else
                        {
                            str = "select  c.Custname,c.Contno,co.OpenBal as Finalbillamt,Convert(float,0) as BillPaid,co.OpeningBal as Billdue,Transdate as BillDate,Transdate as  NxtServieDt ,Convert (Varchar, 'OpeninBal',50) as Remark  from CustomerMaster c inner join NonGSTCustomerOpening co on co.CustId=c.Custid  where Openbal>0 " + FYearIdCO + "     group by c.Custname,c.Contno,co.OpenBal ,Transdate,co.OpeningBal ";
                        }
                        dtBill = objdal.GetDataTable(str);
                    }
                }
                if (dtBill.Rows.Count > 0)
                {
                    // Serial numbers are assigned here, not taken from the data. For three rows
                    // the grid shows SR.NO 1, 2, 3 and the total label reads 3.
                    Int32 sno = 1;
                    foreach (DataRow r in dtBill.Rows)
                    {
                        // DataRow name lookup is case-insensitive, so "Billpaid" and "Billdate"
                        // find the BillPaid and BillDate columns aliased in the SQL. Every value
                        // is turned into a string before it enters the grid.
                        dataGridViewReport.Rows.Add(sno, r["Custname"].ToString(), r["Contno"].ToString(), r["Finalbillamt"].ToString(), r["Billpaid"].ToString(), r["Billdue"].ToString(), r["Billdate"].ToString(), r["NxtServieDt"].ToString(), r["Remark"].ToString());
                        sno = sno + 1;
                    }
                    // The count is only refreshed when rows exist; an empty result leaves the
                    // previous figure on the label.
                    this.lblTotalRecord.Text = Convert.ToString(dtBill.Rows.Count);
                    // These names must match the headers set in addDataGridHeaders, or the money
                    // columns will not be right-aligned.
                    string[] occolname1 = { "TOTAL PRICE", "PAID AMOUNT", "PENDING AMOUNT" };
                    objdal.GridRightAlignmentColCell(dataGridViewReport, occolname1);
                    objdal.GridRightAlignmentColHeader(dataGridViewReport, occolname1);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Setting ColumnCount creates or trims columns to nine, then each one is named; the names
        /// also act as keys for the alignment helpers.
        /// </summary>
        private void addDataGridHeaders()
        {
            dataGridViewReport.ColumnCount = 9;
            this.dataGridViewReport.Columns[0].Name = "SR.NO";
            this.dataGridViewReport.Columns[1].Name = "CUSTOMER NAME";
            this.dataGridViewReport.Columns[2].Name = "CONTACT";
            this.dataGridViewReport.Columns[3].Name = "TOTAL PRICE";
            this.dataGridViewReport.Columns[4].Name = "PAID AMOUNT";
            this.dataGridViewReport.Columns[5].Name = "PENDING AMOUNT";
            this.dataGridViewReport.Columns[6].Name = "BILL DATE";
            this.dataGridViewReport.Columns[7].Name = "NEXT DATE";
            this.dataGridViewReport.Columns[8].Name = "REMARK";

        }

        /// <summary>
        /// Prepares the printed ledger. Each row added to the transaction table pairs a table name
        /// with a query. GetDataSet turns them into one DataSet, whose tables "Bill" and
        /// "dtReceipt" feed the subreports of the same names.
        /// </summary>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            try
            {
                // Clears the query pairs left from the previous print so tables are not
                // duplicated.
                objdal.dtTransactionForDataSet.Clear();
                String str = "";
                String tname = "";
              
                //--Company--//
                tname = "CompanyDtls";
                // Company details go into the main report's data under the table name CompanyDtls.
                str = @"SELECT * FROM CompanyDtls ";
                objdal.dtTransactionForDataSet.Rows.Add(tname, str);
                if (ddlCustomerName.Text != string.Empty && ddlCustomerName.Text != "--Select--")
                {
                    // The bill query is run here only to test whether it returns anything; the
                    // query string, not the result, is what gets registered.
                    str = "select c.Custname,co.OpenBal,c.Contno,b.Finalbillamt,b.FYearId,b.Billdate,ISNULL(b.Billid,0) as BillId,BillNo from CustomerMaster c left outer join BillWithoutGST b on b.Flag='A' and b.Custid=c.Custid inner join NonGSTCustomerOpening co on co.CustId=c.Custid where c.Custname=N'" + ddlCustomerName.Text.Trim().Replace("'", "''") + "' " + FYearIdBillAnd + " " + FYearIdCO + " group by c.Custname,c.Contno,b.Finalbillamt,b.FYearId,b.Billdate,BillId,co.OpenBal,BillNo";
                }
                else
                {
                    str = "select c.Custname,co.OpenBal,c.Contno,b.Finalbillamt,b.FYearId,b.Billdate,ISNULL(b.Billid,0) as BillId,BillNo from CustomerMaster c left outer join BillWithoutGST b on b.Flag='A' and b.Custid=c.Custid inner join NonGSTCustomerOpening co on co.CustId=c.Custid where b.Flag='A'  " + FYearIdBillAnd + " " + FYearIdCO + " group by c.Custname,c.Contno,b.Finalbillamt,b.FYearId,b.Billdate,BillId,co.OpenBal,BillNo";
                }
                DataTable dt = new DataTable();
                dt = objdal.GetDataTable(str);
                // With no bills, an opening-balance query takes the place of the bill query. It
                // pads the missing bill columns with empty or zero literals so the Bill table
                // keeps a similar shape.
                if (dt.Rows.Count == 0)
                {
                    if (ddlCustomerName.Text != string.Empty && ddlCustomerName.Text != "--Select--")
                    {
                        str = "select c.Custname,co.OpenBal,c.Contno,0 as Finalbillamt,co.FYearId,'' as Billdate,'' as Billid,'' as Remark,'' as BillNo,'' as BillType  from CustomerMaster c  inner join NonGSTCustomerOpening co on co.CustId=c.Custid where c.Custname=N'" + ddlCustomerName.Text.Trim().Replace("'", "''") + "'   " + FYearIdCO + " and Openbal>0   ";
                    }
                    else
                    {
                        str = "select c.Custname,co.OpenBal,c.Contno,0 as Finalbillamt,co.FYearId,'' as Billdate,'' as Billid,'' as Remark,'' as BillNo,'' as BillType  from CustomerMaster c  inner join NonGSTCustomerOpening co on co.CustId=c.Custid where Openbal>0  " + FYearIdCO + "   ";
                    }
                }
                tname = "Bill";
                objdal.dtTransactionForDataSet.Rows.Add(tname, str);

                if (ddlCustomerName.Text != string.Empty && ddlCustomerName.Text != "--Select--")
                {
                    // The CTE sums Billpaid over every line of a SaleRecId and numbers those lines
                    // by Receptdate, so rn=1 keeps one row per receipt with the total. For
                    // example, lines of 200 and 300 under one SaleRecId give one row of 500 dated
                    // at the earliest line. FYearId must be a bare predicate here because it
                    // follows "and".
                    str = @"WITH cte AS (SELECT SaleRecId,Flag,Receptdate,BankDtls,ChequeDtls,PaymentMode,custid,FYearId,Billpaid=Sum(Billpaid) OVER(partition BY SaleRecId),rn = Row_number() OVER(partition BY SaleRecId ORDER BY Receptdate ASC) FROM   SaleReceiptDtlsWithoutGST where flag='A' and " + FYearId + ") SELECT SaleRecId,Receptdate, PaymentMode,BankDtls, ChequeDtls,Billpaid , Custname,Custadd,Gstinnumber,Contno FROM   cte c inner join CustomerMaster cd on c.Custid=cd.CustId  where rn=1 AND flag='A' " + FYearIdAnd + " " + ActiveYearForDtls + " and Custname=N'" + ddlCustomerName.Text.Trim().Replace("'", "''") + "' and Billpaid<>0";
                }
                else
                {
                    str = "WITH cte AS (SELECT SaleRecId,Flag,Receptdate,BankDtls,ChequeDtls,PaymentMode,custid,FYearId,Billpaid=Sum(Billpaid) OVER(partition BY SaleRecId),rn = Row_number() OVER(partition BY SaleRecId ORDER BY Receptdate ASC) FROM   SaleReceiptDtlsWithoutGST where flag='A' and " + FYearId + ") SELECT SaleRecId,Receptdate, PaymentMode,BankDtls, ChequeDtls,Billpaid , Custname,Custadd,Gstinnumber,Contno FROM   cte c inner join CustomerMaster cd on c.Custid=cd.CustId where rn=1 " + FYearIdAnd + " " + ActiveYearForDtls + " AND flag='A' and Billpaid<>0";
                }
                tname = "dtReceipt";
                objdal.dtTransactionForDataSet.Rows.Add(tname, str);

                string exeFolder = Application.StartupPath;
                String reportPath = "";
                // The report file is looked up in a Report folder beside the executable, so the
                // .rpt must be deployed there.
                reportPath = Path.Combine(exeFolder, @"Report\BillLedgerReportWithoutGST.rpt");
                rd.Load(reportPath);
                DataSet ds = objdal.GetDataSet(objdal.dtTransactionForDataSet);
                // The main report gets the whole DataSet; subreports do not inherit it and are
                // bound one by one below.
                rd.SetDataSource(ds);

                foreach (ReportObject repo in rd.ReportDefinition.ReportObjects)
                {
                    if (repo.Kind == ReportObjectKind.SubreportObject)
                    {
                        // Get the subreport object and associate it with your subreport document.
                        string subReportName = ((SubreportObject)repo).SubreportName;
                        ReportDocument subRepDoc = rd.Subreports[subReportName];
                        // These subreport names must match the names inside the .rpt file. A table
                        // missing from the DataSet leaves that subreport unbound instead of
                        // throwing.
                        if (subReportName == "BillRpt")
                            if (ds.Tables.Contains("Bill"))
                            {
                                DataTable dt1 = ds.Tables["Bill"];
                                subRepDoc.SetDataSource(dt1);
                            }
                       if (subReportName == "ReciprRpt")
                            if (ds.Tables.Contains("dtReceipt"))
                            {
                                DataTable dt1 = ds.Tables["dtReceipt"];
                                subRepDoc.SetDataSource(dt1);
                            }
                      
                    }
                }
                // Refresh makes the engine re-read the newly set data sources before the viewer
                // shows the document.
                rd.Refresh();
                // The viewer is given the shared report document and is shown without blocking, so
                // the form stays usable.
                ReportViewer rptview = new ReportViewer(rd);
                rptview.Show();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// Fills the "Bill" table of a typed dsBillGenerate straight through ADO.NET. Any exception
        /// is discarded, and the field's current value is returned, which is null if it was never
        /// filled. The join on c.Custid&lt;&gt;cp.ID pairs each customer row with every company row
        /// whose ID differs.
        /// </summary>
        private MelraRia.Dataset.dsBillGenerate getQuoData()
        {
            try
            {
                SqlConnection conn = new SqlConnection(sGetString);
                String cmdString = "";
                conn.Open();
                if (ddlCustomerName.Text != string.Empty && ddlCustomerName.Text != "--Select--")
                {
                    cmdString = "select c.Custname,c.Contno,CP.CName,cp.Contactno,cp.Email,cp.Caddress,cp.GSTIN,cp.image,b.Finalbillamt,b.FYearId,b.Billdate,ISNULL(b.Billid,0) as BillId from CustomerMaster c left outer join BillWithoutGST b on b.Flag='A' and b.Custid=c.Custid inner join NonGSTCustomerOpening co on co.CustId=c.Custid inner join CompanyDtls cp on c.Custid<>cp.ID where c.Custname=N'" + ddlCustomerName.Text.Trim().Replace("'", "''") + "'     " + ActiveYear + " ORDER BY c.Custname";
                }
                else
                {
                    // In this variant, the year fragment ActiveYear sits inside the left-join
                    // condition, not in a WHERE clause.
                    cmdString = "select c.Custname,c.Contno,CP.CName,cp.Contactno,cp.Email,cp.Caddress,cp.GSTIN,cp.image,b.Finalbillamt,b.FYearId,b.Billdate,ISNULL(b.Billid,0) as BillId from CustomerMaster c inner join NonGSTCustomerOpening co on co.CustId=c.Custid left outer join BillWithoutGST b on b.Flag='A'     " + ActiveYear + " and b.Custid=c.Custid inner join CompanyDtls cp on c.Custid<>cp.ID ORDER BY c.Custname";
                }
                SqlCommand cmd = new SqlCommand(cmdString, conn);
                SqlDataAdapter da = new SqlDataAdapter();
                da.SelectCommand = cmd;

                dsQuo = new MelraRia.Dataset.dsBillGenerate();
                da.Fill(dsQuo, "Bill");
                conn.Close();
            }
            catch (Exception)
            {
            }
            return dsQuo;
        }

        /// <summary>
        /// Fills the "dtReceipt" table of a typed dsReceipt, using the same per-receipt totalling
        /// CTE as printing but without a year predicate inside it. Errors are shown in a message
        /// box, and the dataset field is returned either way.
        /// </summary>
        private MelraRia.Dataset.dsReceipt getRecData()
        {
            try
            {
                SqlConnection conn = new SqlConnection(sGetString);
                String cmdString="";
                conn.Open();
                if (ddlCustomerName.Text != string.Empty && ddlCustomerName.Text != "--Select--")
                {
                    cmdString = @"WITH cte AS (SELECT SaleRecId,Flag,Receptdate,BankDtls,ChequeDtls,PaymentMode,custid,FYearId,Billpaid=Sum(Billpaid) OVER(partition BY SaleRecId),rn = Row_number() OVER(partition BY SaleRecId ORDER BY Receptdate ASC) FROM   SaleReceiptDtlsWithoutGST) SELECT SaleRecId,Receptdate, PaymentMode,BankDtls, ChequeDtls,Billpaid , Custname,Custadd,Gstinnumber,Contno,cp.* FROM   cte c inner join CustomerMaster cd on c.Custid=cd.CustId full outer join CompanyDtls cp on c.Custid<>cp.ID where rn=1 AND flag='A' " + ActiveYearForDtls + " and Custname=N'" + ddlCustomerName.Text.Trim().Replace("'", "''") + "'";
                }
                else
                {
                    cmdString = @"WITH cte AS (SELECT SaleRecId,Flag,Receptdate,BankDtls,ChequeDtls,PaymentMode,custid,FYearId,Billpaid=Sum(Billpaid) OVER(partition BY SaleRecId),rn = Row_number() OVER(partition BY SaleRecId ORDER BY Receptdate ASC) FROM   SaleReceiptDtlsWithoutGST) SELECT SaleRecId,Receptdate, PaymentMode,BankDtls, ChequeDtls,Billpaid , Custname,Custadd,Gstinnumber,Contno,cp.* FROM   cte c inner join CustomerMaster cd on c.Custid=cd.CustId full outer join CompanyDtls cp on c.Custid<>cp.ID where rn=1 " + ActiveYearForDtls + " AND flag='A'";
                }
                SqlCommand cmd = new SqlCommand(cmdString, conn);
                SqlDataAdapter da = new SqlDataAdapter();

                da.SelectCommand = cmd;

                dsrec = new MelraRia.Dataset.dsReceipt();
                da.Fill(dsrec, "dtReceipt");
                conn.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());
            }
            return dsrec;
        }

       

        #region Properties Helpers

        /// <summary>
        /// Enter moves focus to the next control by sending a Tab keystroke; the two date-picker
        /// handlers below do the same.
        /// </summary>
        private void txtCustomerName_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                System.Windows.Forms.SendKeys.Send("{TAB}");
            }
        }

        private void dateTimePickerToDate_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                System.Windows.Forms.SendKeys.Send("{TAB}");
            }
        }

        private void dateTimePickerFromDate_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                System.Windows.Forms.SendKeys.Send("{TAB}");
            }
        }


        /// <summary>
        /// Swallows apostrophe key presses so they never reach the text box.
        /// </summary>
        private void txtCustomerName_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\'')
            {
                e.Handled = true;
            }
        }

        private void dataGridViewReport_CellClick(object sender, DataGridViewCellEventArgs e)
        {

        }

        /// <summary>
        /// All four paging buttons call the same helper; the button passed in tells it which page
        /// move to make.
        /// </summary>
        private void btnFirst_Click(object sender, EventArgs e)
        {
            try
            {
                objdal.GridViewPaging(this.dataGridViewReport, sender, e, btnFirst);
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
                objdal.GridViewPaging(this.dataGridViewReport, sender, e, btnPrevious);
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
                objdal.GridViewPaging(this.dataGridViewReport, sender, e, btnNext);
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
                objdal.GridViewPaging(this.dataGridViewReport, sender, e, btnLast);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void dataGridViewReport_MouseHover(object sender, EventArgs e)
        {
            // Hovering over the grid switches it to whole-row selection, and the setting then
            // stays in place.
            dataGridViewReport.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
        }

        private void dataGridViewReport_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

        }

        /// <summary>
        /// Blocks typing an apostrophe into the customer combo. Pasted text can still contain one,
        /// and the queries double it.
        /// </summary>
        private void ddlCustomerName_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\'')
            {
                e.Handled = true;
            }
        }

        private void btnExportToExcel_Click(object sender, EventArgs e)
        {
            // Exports what the grid currently shows, using the form title as the sheet or file
            // caption.
            objdal.ExportGridToExcel(this.dataGridViewReport, this.Text);
        }

        /// <summary>
        /// Turns the year selection into the filter fragments the report queries concatenate. With
        /// no selection, bare predicates become " 1=1 " and AND fragments become blank, so the SQL
        /// stays valid. Otherwise the year id is looked up and quoted into each fragment; for id 5,
        /// FYearIdCO becomes "  AND co.FYearId='5' ".
        /// </summary>
        private void cbFinancialYear_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Overwritten in both branches below.
                FYearIdBill = objdal.FYearId;
                isActiveYear = 0;
                // "System.Data.DataRowView" is the text a data-bound combo shows before its
                // display member is applied, so it is treated like no selection.
                if (cbFinancialYear.Text == "--Select--" || cbFinancialYear.Text == "System.Data.DataRowView")
                {
                    isActiveYear = 0;
                    FYearIdBill = "  ";
                    FYearIdCO = " ";
                    FYearId = " 1=1 ";
                    FYearIdBillAnd = " ";
                    FYearIdAnd = " ";
                    FYearIdSaleRcptDtls = " 1=1 ";
                }

                else
                {
                    string stryearstart = "";
                    string stryearlast = "";
                    // Expects the start year in characters 0–3 and the end year in characters 7–10
                    // (a text laid out like "AAAA - BBBB"). Shorter text throws, and the catch
                    // reports it.
                    stryearstart = cbFinancialYear.Text.Substring(0, 4);
                    stryearlast = cbFinancialYear.Text.Substring(7, 4);
                    // Finds the year by substring matches on StartDate and EndDate, so the two
                    // four-character pieces must appear in those stored values.
                    str = " select fyearid from FinancialYear where StartDate like '%" + stryearstart + "%' and EndDate like '%" + stryearlast + "%'";
                    // The looked-up id is converted to an integer and then written into every
                    // fragment as a quoted string.
                    isActiveYear = Convert.ToInt32(objCU.getvalue(str));

                    FYearIdBill = "   b.FYearId='" + isActiveYear.ToString() + "' ";
                    FYearIdCO = "  AND co.FYearId='" + isActiveYear.ToString() + "' ";
                    FYearId = "   FYearId='" + isActiveYear.ToString() + "' ";
                    FYearIdBillAnd = " AND   b.FYearId='" + isActiveYear.ToString() + "' ";
                    FYearIdAnd = " AND   FYearId='" + isActiveYear.ToString() + "' ";
                    FYearIdSaleRcptDtls = " sr.FYearId='" + isActiveYear.ToString() + "'";

                }

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        #endregion Properties Helpers
    }
}
