/*
 * A Windows Forms screen for a customer voucher ledger. It lists each customer's billed, paid and
 * pending amounts in a grid. From there it can print a Crystal report with bill and receipt
 * subreports, export the grid, or send a per-row summary message. Choosing a financial year builds
 * SQL fragments that are stored in string fields. Both the generate and print queries splice those
 * fragments in, so a year should be chosen before either button is used. An optional customer name
 * narrows both queries to that customer. Printing queues named queries in objdal's shared
 * transaction table, loads them as one DataSet, and hands tables to subreports by name.
 */
using System;
using CrystalDecisions.CrystalReports.Engine;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using DataAccessLayer;
namespace MelraRia
{
    /// <summary>
    /// Report form; every database call goes through objdal, and the year filter is carried between
    /// handlers only in the string fields below.
    /// </summary>
    public class VoucherLedgerRpt : System.Windows.Forms.Form
    {
        /// <summary>
        /// Holds the rows of the last generated report; it is replaced on each Generate click.
        /// </summary>
        System.Data.DataTable dt = new System.Data.DataTable();
        /// <summary>
        /// Shared data-access helper; it also owns dtTransactionForDataSet (table name plus query
        /// pairs) that printing fills.
        /// </summary>
        DataAccessClass objdal = new DataAccessClass();
        /// <summary>
        /// One report document reused by every print; each print loads the .rpt file into it again.
        /// </summary>
        ReportDocument rd = new ReportDocument();
        CommonUtility objCU = new CommonUtility();
        string sGetString = CommonUtility.sDecrpt;
        /// <summary>
        /// SQL fragments for the year filter, each padded with spaces so it can be concatenated
        /// directly. They are set only by cbFinancialYear_SelectedIndexChanged, so FYearIdBill
        /// stays empty until a year is selected.
        /// </summary>
        string FYearIdBill = "";
        string FYearIdCO = " ";
        string FYearId = " ";
        string FYearIdAnd = " ";
        string browserName = "";
        string CpName = "";

        string str = "";
        /// <summary>
        /// Year id found by the last lookup, or 0 when no year is selected.
        /// </summary>
        int isActiveYear=0;
        string FYearIdBillAnd = "";
        /// <summary>
        /// Escape closes the form; the key is still passed to the base handler afterwards.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Escape)
            {
                this.Close();
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private System.Windows.Forms.Panel mainPanel;
        private System.Windows.Forms.Panel panelHeader;
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel panelItemControls;
        private System.Windows.Forms.Button btnPrint;
        private System.Windows.Forms.Button btnGenerateReport;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblName;
        private DataGridView dataGridViewReport;
        private Button btnFirst;
        private Button btnLast;
        private Button btnPrevious;
        private Button btnNext;
        private ComboBox ddlCustomerName;
        private ComboBox cbFinancialYear;
        private Label label4;
        private Label lblTotalRecords;
        private Label label13;
        private Button btnExport;
        /// <summary>
        /// InitializeComponent must run first because the font helper needs the grid to exist.
        /// </summary>
        public VoucherLedgerRpt()
        {
            InitializeComponent();
            objdal.SetGridViewFontSize(dataGridViewReport); 
        }

        /// <summary>
        /// Load order matters: CreateDtTransationForDataSet prepares the table that btnPrint_Click
        /// clears and fills, and the year combo is bound here. Any failure is only shown as a
        /// message.
        /// </summary>
        private void VoucherLedgerRpt_Load(object sender, System.EventArgs e)
        {
            try
            {
                // Company name that is appended to the end of each message sent from the grid.
                CpName = DataAccessClass._CName;
                // Replaces the designer's header text with the form's own title.
                label1.Text = this.Text;
                binCustomerName();
                objdal.AutoComplete(ddlCustomerName, "SELECT Distinct Custname FROM CustomerMaster");
                objdal.CreateDtTransationForDataSet();
                objdal.bindFinancialYear(cbFinancialYear, true);
                objdal.GridViewReadOnlyTrueFalse(dataGridViewReport, true);
                browserName = objdal.getBrowserName();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        private void binCustomerName()
        {
            objdal.bindComboBox(ddlCustomerName, "custid", "Custname", "CustomerMaster");
        }
        /// <summary>
        /// Clears the grid, runs the ledger query and fills one grid row per result row, numbered
        /// from 1.
        /// </summary>
        private void btnGenerateReport_Click(object sender, System.EventArgs e)
        {
            try
            {
                dataGridViewReport.Rows.Clear();
                dataGridViewReport.Refresh();
                string sQuery;
                // An empty box or the "--Select--" placeholder means all customers; otherwise the
                // trimmed name is matched exactly, with single quotes doubled.
                if (ddlCustomerName.Text != string.Empty && ddlCustomerName.Text != "--Select--")
                {
                    // The left join keeps customers that have no matching voucher: BillId becomes
                    // 0 and the amount falls back to the opening balance. Because it groups by
                    // every selected column with no aggregate, identical result rows collapse into
                    // one.
                    sQuery = "select ISNULL(b.VoucherNo,0) as BillId," +
                                   "c.Custname,c.Contno,isnull(b.TotalVocAmt,OpenBal) as Finalbillamt,b.VoucherPaid,b.VoucherPending," +
                                   "b.TransDate from CustomerMaster c left outer join Voucher b " +
                                   "on b.Flag='A' and b.Custid=c.Custid " + FYearIdBillAnd + " inner join CustomerOpening co on co.CustId=c.Custid " +
                                   "where c.Custname=N'" + ddlCustomerName.Text.Trim().Replace("'", "''") +"'and  " +FYearIdBill +" "+FYearIdCO+"  group by c.Custname,VoucherNo," +
                                   "c.Custname,c.Contno,TotalVocAmt,b.VoucherPaid,b.VoucherPending,b.TransDate,co.OpenBal ";
                }
                else
                {                                                                                                                     
                    sQuery = "select ISNULL(b.VoucherNo,0) as BillId," +
                                  "c.Custname,c.Contno,isnull(b.TotalVocAmt,OpenBal) as Finalbillamt,b.VoucherPaid,b.VoucherPending," +
                                  "b.TransDate from CustomerMaster c left outer join Voucher b " +
                                  "on b.Flag='A' and b.Custid=c.Custid " + FYearIdBillAnd + " inner join CustomerOpening co on co.CustId=c.Custid " +
                                  "where    " + FYearIdBill + " " + FYearIdCO + "  group by c.Custname,VoucherNo," +
                                  "c.Custname,c.Contno,TotalVocAmt,b.VoucherPaid,b.VoucherPending,b.TransDate,co.OpenBal ";
                }
                // Headers are set after the query and before rows are added, so the grid always
                // has exactly the eight columns that Rows.Add fills.
                dt = objdal.GetDataTable(sQuery);
                addDataGridHeaders();
                if (dt.Rows.Count > 0)
                {
                    int iSRNO = 1;
                    foreach (DataRow dr in dt.Rows)
                    {
                        // The last cell holds fixed link text; dataGridViewReport_CellClick reacts
                        // to clicks in that "SEND ON" column.
                        dataGridViewReport.Rows.Add(iSRNO, dr["Custname"].ToString(), dr["Contno"].ToString(), dr["Finalbillamt"].ToString(), 
                            dr["VoucherPaid"].ToString(), dr["VoucherPending"].ToString(), dr["TransDate"].ToString().PadRight(12).Remove(11),"Whatsapp");
                        iSRNO = iSRNO + 1;
                    }
                    // Only updated when rows exist; with no rows a message is shown instead.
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
        /// Column names here are the keys that CellClick reads cells by; renaming one breaks the
        /// message sending.
        /// </summary>
        private void addDataGridHeaders()
        {
            dataGridViewReport.ColumnCount = 8;
            dataGridViewReport.Columns[0].Name = "SR.NO";
            dataGridViewReport.Columns[1].Name = "CUSTOMER NAME";
            dataGridViewReport.Columns[2].Name = "CUSTOMER CONTACT";
            dataGridViewReport.Columns[3].Name = "TOTAL PRICE";
            dataGridViewReport.Columns[4].Name = "PAID AMOUNT";
            dataGridViewReport.Columns[5].Name = "PENDING AMOUNT";
            dataGridViewReport.Columns[6].Name = "BILL DATE";
            dataGridViewReport.Columns[7].Name = "SEND ON";
        }
        /// <summary>
        /// Only runs when the grid has rows, but it re-queries the database with the same year and
        /// customer filters rather than printing the grid contents.
        /// </summary>
        private void btnPrint_Click(object sender, System.EventArgs e)
        {
            try
            {
                if (dataGridViewReport.Rows.Count != 0)
                {
                    // Emptied first so queries from an earlier print don't load again.
                    objdal.dtTransactionForDataSet.Clear();
                    string sQuery=""; string strTableName = "";
                    

                    strTableName = "CompanyDtls";
                    sQuery = "SELECT * FROM CompanyDtls ";
                    // Each row pairs a DataSet table name with the query that fills it. "Bill" and
                    // "dtReceipt" are the names the subreport loop looks up below.
                    objdal.dtTransactionForDataSet.Rows.Add(strTableName, sQuery);

                    if (ddlCustomerName.Text != string.Empty && ddlCustomerName.Text != "--Select--")
                    {
                        // Same customer/year join as the grid query, with extra bill detail
                        // columns, newest voucher number first.
                        sQuery = "  select c.Custname,co.OpenBal,c.Contno,b.TotalVocAmt as Finalbillamt,b.FYearId,b.TransDate as Billdate,ISNULL(b.VoucherNo,0) as BillId,Remark,Vrid as BillNo," +
                            "BillType from CustomerMaster c left outer join Voucher b on b.Flag='A' and b.Custid=c.Custid " + FYearIdBillAnd + " inner join CustomerOpening co on co.CustId=c.Custid  where  " +
                            "c.Custname=N'" + ddlCustomerName.Text.Trim().Replace("'", "''") +  "' and      " + FYearIdBill + " " + FYearIdCO + "  group by c.Custname,c.Contno,b.TotalVocAmt,b.FYearId," +
                            "b.TransDate,VoucherNo,co.OpenBal,Remark,Vrid,BillType  order by VoucherNo desc";
                    }
                    else
                    {
                        sQuery = "  select c.Custname,co.OpenBal,c.Contno,b.TotalVocAmt as Finalbillamt,b.FYearId,b.TransDate as Billdate,ISNULL(b.VoucherNo,0) as BillId,Remark,Vrid as BillNo," +
                            "BillType from CustomerMaster c left outer join Voucher b on b.Flag='A' and b.Custid=c.Custid " + FYearIdBillAnd + " inner join CustomerOpening co on co.CustId=c.Custid  where      " +
                            "" + FYearIdBill + " " + FYearIdCO + "  group by c.Custname,c.Contno,b.TotalVocAmt,b.FYearId," +
                            "b.TransDate,VoucherNo,co.OpenBal,Remark,Vrid,BillType  order by VoucherNo desc";
                    }
                    strTableName = "Bill";
                    objdal.dtTransactionForDataSet.Rows.Add(strTableName, sQuery);
                    if (ddlCustomerName.Text != string.Empty && ddlCustomerName.Text != "--Select--")
                    {
                        // The leading semicolon ends any previous statement, which T-SQL requires
                        // before WITH. Billpaid sums VoucherPaid across all detail rows of a
                        // receipt, and rn=1 keeps one row per receipt. For example, a receipt with
                        // rows paid 300 and 200 yields one row with Billpaid 500. Receipts that
                        // sum to 0 are dropped.
                        sQuery = " ; WITH cte AS (SELECT VRecId as SaleRecId,VFlag as Flag ,VReceptdate as Receptdate ,VBankDtls as BankDtls,VChequeDtls as ChequeDtls," +
                                 "VPaymentMode as PaymentMode,VCustid as custid,FYearId,VRemark as Remark,Billpaid=Sum(VoucherPaid) OVER(partition BY VRecId),rn = Row_number() OVER(partition BY VRecId ORDER BY VReceptdate ASC) " +
                                 "FROM   VoucherReceiptDtls where VFlag='A' and  " + FYearId + "   ) SELECT SaleRecId,Receptdate, " +
                                 "PaymentMode,BankDtls, ChequeDtls,Billpaid , Custname,Custadd,Gstinnumber,Contno,Remark FROM   cte c inner join CustomerMaster cd on c.custid=cd.CustId " +
                                 "where rn=1   AND Flag='A'   " + FYearIdAnd + " and Custname=N'" + ddlCustomerName.Text.Trim().Replace("'", "''") + "'  and Billpaid<>0";
                    }
                    else
                    {
                        sQuery = " ; WITH cte AS (SELECT VRecId as SaleRecId,VFlag as Flag ,VReceptdate as Receptdate ,VBankDtls as BankDtls,VChequeDtls as ChequeDtls,VPaymentMode as PaymentMode,VCustid as custid,FYearId,VRemark as Remark,Billpaid=Sum(VoucherPaid) OVER(partition BY VRecId),rn = Row_number() OVER(partition BY VRecId ORDER BY VReceptdate ASC) " +
                            "FROM   VoucherReceiptDtls where VFlag='A' and  " + FYearId + "   ) SELECT SaleRecId,Receptdate, " +
                            "PaymentMode,BankDtls, ChequeDtls,Billpaid , Custname,Custadd,Gstinnumber,Contno,Remark FROM   cte c inner join CustomerMaster cd on c.custid=cd.CustId " +
                            "where rn=1   AND Flag='A'   " + FYearIdAnd + "  and Billpaid<>0";
                    }
                    strTableName = "dtReceipt";
                    objdal.dtTransactionForDataSet.Rows.Add(strTableName, sQuery);
                    #region"Business Sheet"

                    var exePath = Application.StartupPath;
                    var reportPath = "";

                    // The report file is expected in a Report folder under the application's
                    // startup directory.
                    reportPath = System.IO.Path.Combine(exePath, "Report\\VoucherLedgerReport.rpt");

                    rd.Load(reportPath);
                    
                    #endregion

                    // The whole DataSet goes to the main report; each known subreport then gets
                    // just its own table.
                    DataSet ds = objdal.GetDataSet(objdal.dtTransactionForDataSet);
                    rd.SetDataSource(ds);

                    foreach (ReportObject reportObject in rd.ReportDefinition.ReportObjects)
                    {
                        if (reportObject.Kind == CrystalDecisions.Shared.ReportObjectKind.SubreportObject)
                        {
                            SubreportObject subreportObject = reportObject as SubreportObject;

                            string subreportName = subreportObject.SubreportName;
                            CrystalDecisions.CrystalReports.Engine.ReportDocument subReport = rd.Subreports[subreportName];


                            // Subreports are matched by name; any other subreport keeps only the
                            // data it gets from the main report's DataSet.
                            if (subreportName == "BillRpt")
                            {
                                // Change the datasource of the sub report.
                                if (ds.Tables.Contains("Bill"))
                                {
                                    DataTable dt = ds.Tables["Bill"];
                                    subReport.SetDataSource(dt);
                                }
                            }
                            if (subreportName == "ReciprRpt")
                            {
                                // Change the datasource of the sub report.
                                if (ds.Tables.Contains("dtReceipt"))
                                {
                                    DataTable dt = ds.Tables["dtReceipt"];
                                    subReport.SetDataSource(dt);
                                }
                            }

                        }
                    }
                    rd.Refresh();
                    // The viewer is shown non-modally, so this form stays usable while the report
                    // is open.
                    ReportViewer objReportViewer = new ReportViewer(rd);
                    objReportViewer.Show();
                }
                else
                {
                    MessageBox.Show("No Data for printing !");

                }

            }
            catch (Exception ex)
            {
                // Print errors are logged through the data layer before being shown, unlike the
                // grid handlers, which only show them.
                DataAccessClass.SendExcepToDB(ex);
                MessageBox.Show(ex.Message, this.Text);
            }
        }
        private void txtCustomerName_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return) { SendKeys.Send("{TAB}"); }

        }
        private void dateTimePickerToDate_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return) { SendKeys.Send("{TAB}"); }

        }
        private void dateTimePickerFromDate_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return) { SendKeys.Send("{TAB}"); }

        }

        /// <summary>
        /// Swallows character code 39 so it never reaches the text.
        /// </summary>
        private void txtCustomerName_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == Convert.ToChar(39))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Header-row and row-header clicks give index -1 and are ignored. Only the "SEND ON"
        /// column sends a message, built from that row's cells.
        /// </summary>
        private void dataGridViewReport_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.RowIndex == -1) { return; }
                if (e.ColumnIndex == -1) { return; }

                if (dataGridViewReport.Columns[e.ColumnIndex].Name == "SEND ON")
                {
                    string custName = Convert.ToString(dataGridViewReport.Rows[e.RowIndex].Cells["CUSTOMER NAME"].Value);
                    string Contno = Convert.ToString(dataGridViewReport.Rows[e.RowIndex].Cells["CUSTOMER CONTACT"].Value);
                    string totalbillAmt = Convert.ToString(dataGridViewReport.Rows[e.RowIndex].Cells["TOTAL PRICE"].Value);
                    string PaidAmt = Convert.ToString(dataGridViewReport.Rows[e.RowIndex].Cells["PAID AMOUNT"].Value);
                    string PendingAmt = Convert.ToString(dataGridViewReport.Rows[e.RowIndex].Cells["PENDING AMOUNT"].Value);


                    // The message text uses the grid's displayed values, so it reflects the last
                    // generated report rather than fresh data.
                    objdal.SendSmsOnWhatsApp(browserName, Contno, "Dear " + custName + " Your Total Bill Amt is " + totalbillAmt + ",Paid Amt " + PaidAmt +
                        " and Pending Amt " + PendingAmt + " From," + CpName + "");

                }
                // Any cell click switches the grid to whole-row selection.
                dataGridViewReport.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            }
            catch (Exception ex)
            {
                DataAccessClass.SendExcepToDB(ex);
                MessageBox.Show(ex.Message, this.Text);
            }
        }

        /// <summary>
        /// Each paging button passes itself so GridViewPaging can tell which move was asked for.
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

        private void dataGridViewReport_MouseHover(object sender, EventArgs e)
        {
            dataGridViewReport.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
        }

        /// <summary>
        /// Rebuilds every year fragment on each selection change; the generate and print queries
        /// read them the next time they run.
        /// </summary>
        private void cbFinancialYear_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                FYearIdBill = objdal.FYearId;
                isActiveYear = 0;
                // "System.Data.DataRowView" is the text a bound combo can report before its
                // display member applies; it is treated like no selection. Then every fragment
                // becomes " 1=1 " or a blank, so no year filter is applied.
                if (cbFinancialYear.Text == "--Select--" || cbFinancialYear.Text == "System.Data.DataRowView")
                {
                    isActiveYear = 0;
                    FYearIdBill = " 1=1 ";
                    FYearIdCO = " ";
                    FYearId = " 1=1 ";
                    FYearIdBillAnd = " ";
                    FYearIdAnd = " ";
                }
                else
                {
                    string startYear = ""; string endYear = "";

                    // The text is expected to be a four-digit start year, three separator
                    // characters and a four-digit end year. Text shorter than 11 characters
                    // throws, and the catch below only shows the message.
                    startYear = cbFinancialYear.Text.Substring(0, 4);
                    endYear = cbFinancialYear.Text.Substring(7, 4);
                    // The LIKE match looks for each year anywhere within the date columns' text.
                    str = " select fyearid from FinancialYear where StartDate like '%" + startYear + "%' and EndDate like '%" + endYear + "%'";
                    // The looked-up year id is kept in isActiveYear and written into the
                    // fragments as a quoted literal. The voucher year goes into the left join's
                    // condition (FYearIdBillAnd), not the where, so a customer with no voucher in
                    // the year still shows with the opening balance.
                    isActiveYear = Convert.ToInt32(objCU.getvalue(str));

                    // With a year chosen, the bill where-part is a neutral 1=1. The year narrows
                    // the opening balances (FYearIdCO), the receipt subquery (FYearId) and the
                    // receipt outer filter (FYearIdAnd).
                    FYearIdBill = " 1=1 ";
                    FYearIdCO = "  AND co.FYearId='" + isActiveYear.ToString() + "' ";
                    FYearId = "   FYearId='" + isActiveYear.ToString() + "' ";
                    FYearIdBillAnd = " AND   b.FYearId='" + isActiveYear.ToString() + "' ";
                    FYearIdAnd = " AND   FYearId='" + isActiveYear.ToString() + "' ";
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Swallows character code 39 typed into the customer box; the queries also double single
        /// quotes in the name.
        /// </summary>
        private void ddlCustomerName_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == Convert.ToChar(39))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Exports whatever the grid currently shows, using the form title as the name passed to
        /// the helper.
        /// </summary>
        private void btnExport_Click(object sender, EventArgs e)
        {
            objdal.ExportGridToExcel(dataGridViewReport, this.Text);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout and wires the handlers: form Load, grid CellClick and MouseHover,
        /// customer KeyPress, year SelectedIndexChanged, and the button Click events.
        /// </summary>
        private void InitializeComponent()
        {
            this.mainPanel = new System.Windows.Forms.Panel();
            this.panelItemControls = new System.Windows.Forms.Panel();
            this.btnExport = new System.Windows.Forms.Button();
            this.lblTotalRecords = new System.Windows.Forms.Label();
            this.cbFinancialYear = new System.Windows.Forms.ComboBox();
            this.label13 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.ddlCustomerName = new System.Windows.Forms.ComboBox();
            this.btnFirst = new System.Windows.Forms.Button();
            this.btnLast = new System.Windows.Forms.Button();
            this.btnPrevious = new System.Windows.Forms.Button();
            this.btnNext = new System.Windows.Forms.Button();
            this.dataGridViewReport = new System.Windows.Forms.DataGridView();
            this.lblName = new System.Windows.Forms.Label();
            this.btnPrint = new System.Windows.Forms.Button();
            this.btnGenerateReport = new System.Windows.Forms.Button();
            this.panelHeader = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.mainPanel.SuspendLayout();
            this.panelItemControls.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewReport)).BeginInit();
            this.panelHeader.SuspendLayout();
            this.SuspendLayout();
            // 
            // mainPanel
            // 
            this.mainPanel.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.mainPanel.Controls.Add(this.panelItemControls);
            this.mainPanel.Controls.Add(this.panelHeader);
            this.mainPanel.Location = new System.Drawing.Point(0, 0);
            this.mainPanel.Name = "mainPanel";
            this.mainPanel.Size = new System.Drawing.Size(1354, 733);
            this.mainPanel.TabIndex = 0;
            // 
            // panelItemControls
            // 
            this.panelItemControls.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.panelItemControls.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panelItemControls.Controls.Add(this.btnExport);
            this.panelItemControls.Controls.Add(this.lblTotalRecords);
            this.panelItemControls.Controls.Add(this.cbFinancialYear);
            this.panelItemControls.Controls.Add(this.label13);
            this.panelItemControls.Controls.Add(this.label4);
            this.panelItemControls.Controls.Add(this.ddlCustomerName);
            this.panelItemControls.Controls.Add(this.btnFirst);
            this.panelItemControls.Controls.Add(this.btnLast);
            this.panelItemControls.Controls.Add(this.btnPrevious);
            this.panelItemControls.Controls.Add(this.btnNext);
            this.panelItemControls.Controls.Add(this.dataGridViewReport);
            this.panelItemControls.Controls.Add(this.lblName);
            this.panelItemControls.Controls.Add(this.btnPrint);
            this.panelItemControls.Controls.Add(this.btnGenerateReport);
            this.panelItemControls.Location = new System.Drawing.Point(37, 30);
            this.panelItemControls.Name = "panelItemControls";
            this.panelItemControls.Size = new System.Drawing.Size(1278, 707);
            this.panelItemControls.TabIndex = 11;
            // 
            // btnExport
            // 
            this.btnExport.Anchor = AnchorStyles.Top;
            this.btnExport.BackColor = System.Drawing.Color.Teal;
            this.btnExport.FlatStyle = FlatStyle.Flat;
            this.btnExport.Font = new System.Drawing.Font("Microsoft Sans Serif", 12.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.btnExport.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.btnExport.Location = new System.Drawing.Point(768, 97);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(155, 35);
            this.btnExport.TabIndex = 215;
            this.btnExport.Text = "&EXPORT";
            this.btnExport.UseVisualStyleBackColor = false;
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // lblTotalRecords
            // 
            this.lblTotalRecords.AutoSize = true;
            this.lblTotalRecords.BackColor = System.Drawing.Color.Transparent;
            this.lblTotalRecords.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.lblTotalRecords.Location = new System.Drawing.Point(313, 549);
            this.lblTotalRecords.Name = "lblTotalRecords";
            this.lblTotalRecords.Size = new System.Drawing.Size(17, 17);
            this.lblTotalRecords.TabIndex = 172;
            this.lblTotalRecords.Text = "0";
            this.lblTotalRecords.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // cbFinancialYear
            // 
            this.cbFinancialYear.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbFinancialYear.FlatStyle = FlatStyle.Flat;
            this.cbFinancialYear.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.cbFinancialYear.ForeColor = System.Drawing.Color.Black;
            this.cbFinancialYear.FormattingEnabled = true;
            this.cbFinancialYear.Items.AddRange(new object[] {
            "Bill No",
            "Client Name",
            "Client Contact"});
            this.cbFinancialYear.Location = new System.Drawing.Point(594, 8);
            this.cbFinancialYear.Name = "cbFinancialYear";
            this.cbFinancialYear.Size = new System.Drawing.Size(251, 32);
            this.cbFinancialYear.TabIndex = 213;
            this.cbFinancialYear.TabStop = false;
            this.cbFinancialYear.SelectedIndexChanged += new System.EventHandler(this.cbFinancialYear_SelectedIndexChanged);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.BackColor = System.Drawing.Color.Transparent;
            this.label13.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.label13.Location = new System.Drawing.Point(165, 549);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(149, 17);
            this.label13.TabIndex = 171;
            this.label13.Text = "TOTAL RECORDS :";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, FontStyle.Bold);
            this.label4.ForeColor = System.Drawing.Color.Black;
            this.label4.Location = new System.Drawing.Point(446, 15);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(132, 17);
            this.label4.TabIndex = 214;
            this.label4.Text = "FINANCIAL YEAR";
            // 
            // ddlCustomerName
            // 
            this.ddlCustomerName.Anchor = AnchorStyles.Top;
            this.ddlCustomerName.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.ddlCustomerName.FormattingEnabled = true;
            this.ddlCustomerName.Location = new System.Drawing.Point(594, 48);
            this.ddlCustomerName.Name = "ddlCustomerName";
            this.ddlCustomerName.Size = new System.Drawing.Size(250, 32);
            this.ddlCustomerName.TabIndex = 144;
            this.ddlCustomerName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ddlCustomerName_KeyPress);
            // 
            // btnFirst
            // 
            this.btnFirst.Anchor = AnchorStyles.Top;
            this.btnFirst.BackColor = System.Drawing.Color.FromArgb(255, 128, 255);
            this.btnFirst.FlatStyle = FlatStyle.Flat;
            this.btnFirst.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.btnFirst.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnFirst.Location = new System.Drawing.Point(415, 549);
            this.btnFirst.Name = "btnFirst";
            this.btnFirst.Size = new System.Drawing.Size(86, 23);
            this.btnFirst.TabIndex = 143;
            this.btnFirst.Text = "&FIRST";
            this.btnFirst.UseVisualStyleBackColor = false;
            this.btnFirst.Click += new System.EventHandler(this.btnFirst_Click);
            // 
            // btnLast
            // 
            this.btnLast.Anchor = AnchorStyles.Top;
            this.btnLast.BackColor = System.Drawing.Color.FromArgb(255, 128, 255);
            this.btnLast.FlatStyle = FlatStyle.Flat;
            this.btnLast.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.btnLast.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnLast.Location = new System.Drawing.Point(776, 549);
            this.btnLast.Name = "btnLast";
            this.btnLast.Size = new System.Drawing.Size(86, 23);
            this.btnLast.TabIndex = 142;
            this.btnLast.Text = "&LAST";
            this.btnLast.UseVisualStyleBackColor = false;
            this.btnLast.Click += new System.EventHandler(this.btnLast_Click);
            // 
            // btnPrevious
            // 
            this.btnPrevious.Anchor = AnchorStyles.Top;
            this.btnPrevious.BackColor = System.Drawing.Color.FromArgb(255, 128, 255);
            this.btnPrevious.FlatStyle = FlatStyle.Flat;
            this.btnPrevious.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.btnPrevious.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnPrevious.Location = new System.Drawing.Point(525, 549);
            this.btnPrevious.Name = "btnPrevious";
            this.btnPrevious.Size = new System.Drawing.Size(86, 23);
            this.btnPrevious.TabIndex = 141;
            this.btnPrevious.Text = "&PRE";
            this.btnPrevious.UseVisualStyleBackColor = false;
            this.btnPrevious.Click += new System.EventHandler(this.btnPrevious_Click);
            // 
            // btnNext
            // 
            this.btnNext.Anchor = AnchorStyles.Top;
            this.btnNext.BackColor = System.Drawing.Color.FromArgb(255, 128, 255);
            this.btnNext.FlatStyle = FlatStyle.Flat;
            this.btnNext.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.btnNext.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnNext.Location = new System.Drawing.Point(658, 549);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(86, 23);
            this.btnNext.TabIndex = 140;
            this.btnNext.Text = "N&EXT";
            this.btnNext.UseVisualStyleBackColor = false;
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // dataGridViewReport
            // 
            this.dataGridViewReport.AllowUserToAddRows = false;
            this.dataGridViewReport.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.dataGridViewReport.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridViewReport.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewReport.Location = new System.Drawing.Point(37, 144);
            this.dataGridViewReport.Name = "dataGridViewReport";
            this.dataGridViewReport.ReadOnly = true;
            this.dataGridViewReport.Size = new System.Drawing.Size(1205, 385);
            this.dataGridViewReport.TabIndex = 27;
            this.dataGridViewReport.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewReport_CellClick);
            this.dataGridViewReport.MouseHover += new System.EventHandler(this.dataGridViewReport_MouseHover);
            // 
            // lblName
            // 
            this.lblName.Anchor = AnchorStyles.Top;
            this.lblName.AutoSize = true;
            this.lblName.BackColor = System.Drawing.Color.Transparent;
            this.lblName.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.lblName.Location = new System.Drawing.Point(446, 57);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(142, 17);
            this.lblName.TabIndex = 26;
            this.lblName.Text = "CUSTOMER NAME";
            // 
            // btnPrint
            // 
            this.btnPrint.Anchor = AnchorStyles.Top;
            this.btnPrint.BackColor = System.Drawing.Color.Teal;
            this.btnPrint.FlatStyle = FlatStyle.Flat;
            this.btnPrint.Font = new System.Drawing.Font("Microsoft Sans Serif", 12.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.btnPrint.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.btnPrint.Location = new System.Drawing.Point(589, 97);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(155, 35);
            this.btnPrint.TabIndex = 8;
            this.btnPrint.Text = "PRINT";
            this.btnPrint.UseVisualStyleBackColor = false;
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // btnGenerateReport
            // 
            this.btnGenerateReport.Anchor = AnchorStyles.Top;
            this.btnGenerateReport.BackColor = System.Drawing.Color.Teal;
            this.btnGenerateReport.FlatStyle = FlatStyle.Flat;
            this.btnGenerateReport.Font = new System.Drawing.Font("Microsoft Sans Serif", 12.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.btnGenerateReport.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.btnGenerateReport.Location = new System.Drawing.Point(406, 97);
            this.btnGenerateReport.Name = "btnGenerateReport";
            this.btnGenerateReport.Size = new System.Drawing.Size(161, 35);
            this.btnGenerateReport.TabIndex = 7;
            this.btnGenerateReport.Text = "GENERATE REPORT";
            this.btnGenerateReport.UseVisualStyleBackColor = false;
            this.btnGenerateReport.Click += new System.EventHandler(this.btnGenerateReport_Click);
            // 
            // panelHeader
            // 
            this.panelHeader.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.panelHeader.BackColor = System.Drawing.Color.Teal;
            this.panelHeader.Controls.Add(this.label1);
            this.panelHeader.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.panelHeader.Location = new System.Drawing.Point(0, 0);
            this.panelHeader.Name = "panelHeader";
            this.panelHeader.Size = new System.Drawing.Size(1354, 770);
            this.panelHeader.TabIndex = 2;
            // 
            // label1
            // 
            this.label1.Anchor = AnchorStyles.Top;
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.label1.Location = new System.Drawing.Point(577, 3);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(289, 24);
            this.label1.TabIndex = 3;
            this.label1.Text = "VOUCHER LEDGER REPORT";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // VoucherLedgerRpt
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1354, 733);
            this.Controls.Add(this.mainPanel);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "VoucherLedgerRpt";
            this.ShowIcon = false;
            this.Text = "BILL LEDGER REPORT";
            this.WindowState = FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.VoucherLedgerRpt_Load);
            this.mainPanel.ResumeLayout(false);
            this.panelItemControls.ResumeLayout(false);
            this.panelItemControls.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewReport)).EndInit();
            this.panelHeader.ResumeLayout(false);
            this.panelHeader.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
