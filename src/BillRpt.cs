/*
 * Runs the bill report screen. It turns the chosen search criterion, grouping, order and financial
 * year into SQL text, fills the grid with one row per bill or per day, month, year or hour, and
 * fills the footer labels through PartialPaymentSum. The financial year combo builds the
 * ActiveYear and ActiveYearForDtls filters that the per-bill queries append, and it reloads that
 * year's bill format from BillConfig. The print, detail print and multi print buttons refuse to
 * run while the grid is empty. A click on a DEFAULT-layout row stores the bill number, customer
 * and year in fields, and PrintShowBill then reads those fields to build a dataset and show or
 * export the bill through Crystal Reports, in the layout named by the bill format combo. Typed
 * names pass through EscapeSql before they are spliced into the SQL.
 */
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using DataAccessLayer;
using MANTRA;

namespace MelraRia
{
    public partial class BillRpt : Form
    {
        /// <summary>
        /// Rate of the active REGULAR customer type, read once in BillRpt_Load. PrintShowBill
        /// splices it as a bare literal into the CompanyDtls select as the CustTypeRate column, so
        /// it must always hold a number; Load replaces an empty result with "0" for that reason.
        /// </summary>
        string CustTypeRateAmt;
        /// <summary>
        /// True while code rather than the user is changing cbBillFormat.
        /// cbBillFormat_SelectedIndexChanged checks it so that a programmatic change is not
        /// recorded as a user choice. Every place that sets it clears it again in a finally block,
        /// so an exception inside the change event cannot leave it stuck at true.
        /// </summary>
        bool isSettingBillFormat;
        /// <summary>
        /// True once the user has picked a bill format by hand. PrintShowBill follows the combo
        /// only while this is true; otherwise it reads the format stored in BillConfig for the
        /// clicked bill's year. Load and every change of financial year set it back to false.
        /// </summary>
        bool isBillFormatUserSelected;

        /// <summary>
        /// Escape closes the form whatever control has focus. The key is still handed to the base
        /// implementation afterwards, so the return value is whatever the base class reports for
        /// it.
        /// </summary>
        protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, System.Windows.Forms.Keys keyData)
        {
            if (keyData == System.Windows.Forms.Keys.Escape)
            {
                Close();
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }

        #region DECLARATIONS

        /// <summary>
        /// Table currently bound to the grid. The next generate run clears its rows before running
        /// a new query. Because the grid still points at this table until it is replaced, that step
        /// empties the grid even when the new query finds nothing.
        /// </summary>
        DataTable dt = new DataTable();
        /// <summary>
        /// Data helper behind every query, grid setting, print and export call. Its
        /// dtTransactionForDataSet table collects (table name, query) pairs, which GetDataSet turns
        /// into one DataSet with a table for each pair.
        /// </summary>
        private DataAccessLayer.DataAccessClass objdal = new DataAccessLayer.DataAccessClass();
        /// <summary>
        /// Report document shared by the PrintShowBill layouts that load their own .rpt file. Each
        /// of those prints loads a new file into this same instance before binding data to it.
        /// </summary>
        private ReportDocument rd = new ReportDocument();
        private CommonUtility objCu = new CommonUtility();
        public string BillEditFlag = "False";

        /// <summary>
        /// query holds the current select text. In btnGenerateReport_Click it is the column list
        /// that conditionentry is appended to. PrintShowBill reuses both fields for the queries it
        /// queues.
        /// </summary>
        private string query, StrQuery;
        private string sGetString = CommonUtility.sDecrpt;
        /// <summary>
        /// UserId and FYearId are copied from objdal at load. FYearId is the logged-in financial
        /// year, used as the fallback year and in the format lookup at load. reportType starts as
        /// SIMPLE FORMAT and is replaced by the stored BillConfig value. browserName and CpName
        /// feed the message sent from the SEND ON column.
        /// </summary>
        private String UserId = "", FYearId = "", reportType = "SIMPLE FORMAT", browserName = "", CpName = "";
        /// <summary>
        /// conditionentry holds the grid's join-and-where text, and after assembly the whole grid
        /// query. search holds the matching filter for the DEFAULT footer totals. OrderBy holds the
        /// order by clause built from cbOrderBy by each button that needs it.
        /// </summary>
        private string conditionentry = "", OrderBy = "", search = "";
        /// <summary>
        /// StrCredit holds the credit-paid filter, rebuilt by every PartialPaymentSum call from the
        /// filter passed to it.
        /// </summary>
        private string strPartialPaymentSum = " ",StrCredit="",Addcol="";
        /// <summary>
        /// Opening-balance filters rebuilt by PartialPaymentSum. StrOpenBalPaid is the filter of
        /// the balance sum; StrOpenBal extends it with receipt conditions and is the filter of the
        /// paid sum.
        /// </summary>
        private string StrOpenBal = "", StrOpenBalPaid = "", StrAdv = "";
        /// <summary>
        /// Row values captured by dataGridViewReport_CellClick and read by PrintShowBill, so a row
        /// click has to come before any single-bill print: bill number, customer name, customer id,
        /// the row's financial year and its contact number.
        /// </summary>
        private string BillNo = "", CustName = "";
        private string Cust = "", Fyearid = "", contno = "";
        /// <summary>
        /// Logged-in year, read again at click time. A bill can be opened for editing only when its
        /// row's year equals this value.
        /// </summary>
        private string CurFyearID = "";
        /// <summary>
        /// BillPrintFlag is the text "True" for a duplicate print and "False" when a PDF copy is
        /// written as well. TableName and ReportName carry the current dataset table and .rpt file
        /// name through PrintShowBill. ActiveYear and ActiveYearForDtls are the year filters built
        /// in cbFinancialYear_SelectedIndexChanged; the second one also covers the bill lines
        /// table.
        /// </summary>
        private string BillPrintFlag = "", TableName = "", ReportName = "", ActiveYear = "", ActiveYearForDtls = "";
        #endregion

        /// <summary>
        /// Creates the controls first, then applies the shared grid font size to the report grid,
        /// which only exists after InitializeComponent has run.
        /// </summary>
        public BillRpt()
        {
            InitializeComponent();
            objdal.SetGridViewFontSize(dataGridViewReport);
        }

        #region FUNCTIONS

        /// <summary>
        /// Doubles every single quote so that a value can sit inside a quoted SQL literal: a'b
        /// becomes a''b. A null value gives an empty string, so callers never splice in the word
        /// null. Only typed names go through it; dates and ids are spliced as they are.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? string.Empty : value.Replace("'", "''");
        }
       
        /// <summary>
        /// Shows the inputs that the selected criterion needs: the date pickers, the shared name
        /// combo (relabelled for customer, contact, user or product) and the time pickers. It then
        /// moves focus to the first input. A criterion without a branch, including an empty
        /// selection, leaves every control as it was. Exceptions are logged through SendExcepToDB
        /// and shown in a message box.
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
                    dateTimePickerFromTime.Visible = false;
                    dateTimePickerToTime.Visible = false;
                    lblFromTime.Visible = false;
                    lblToTime.Visible = false;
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
                    dateTimePickerFromTime.Visible = false;
                    dateTimePickerToTime.Visible = false;
                    lblFromTime.Visible = false;
                    lblToTime.Visible = false;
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
                    dateTimePickerFromTime.Visible = false;
                    dateTimePickerToTime.Visible = false;
                    lblFromTime.Visible = false;
                    lblToTime.Visible = false;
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
                    // The same combo serves customer, contact, user and product entry. Here only
                    // its label changes; bindCustomerAndUserName reloads its items for the new
                    // criterion.
                    lblName.Text = "CONTACT NO";
                    dateTimePickerFromTime.Visible = false;
                    dateTimePickerToTime.Visible = false;
                    lblFromTime.Visible = false;
                    lblToTime.Visible = false;

                }

                else if (cbSearchCriteria.Text == "DATE AND USER NAME")
                {
                    lblFromDate.Visible = true;
                    lblToDate.Visible = true;
                    dateTimePickerFromDate.Visible = true;
                    dateTimePickerToDate.Visible = true;
                    lblName.Visible = false;
                    txtCustomerName.Visible = false;
                    lblName.Visible = true;
                    txtCustomerName.Visible = true;
                    lblName.Text = "USER NAME";
                    dateTimePickerFromTime.Visible = false;
                    dateTimePickerToTime.Visible = false;
                    lblFromTime.Visible = false;
                    lblToTime.Visible = false;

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
                    dateTimePickerFromTime.Visible = false;
                    dateTimePickerToTime.Visible = false;
                    lblFromTime.Visible = false;
                    lblToTime.Visible = false;

                }
                else if (cbSearchCriteria.Text == "DATE AND TIME")
                {
                    lblFromDate.Visible = true;
                    lblFromTime.Visible = true;
                    lblToTime.Visible = true;
                    dateTimePickerFromDate.Visible = true;
                    dateTimePickerToDate.Visible = true;
                    lblToDate.Visible = true;
                    dateTimePickerFromTime.Visible = true;
                    dateTimePickerToTime.Visible = true;
                    lblFromDate.Text = "FROM DATE";
                    txtCustomerName.Visible = false;
                    lblName.Visible = false;
                    // Resets both time pickers to midnight every time this criterion is chosen, so
                    // times picked earlier are not carried into the next search.
                    SetTime();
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
                    dateTimePickerFromTime.Visible = false;
                    dateTimePickerToTime.Visible = false;
                    lblFromTime.Visible = false;
                    lblToTime.Visible = false;
                    // Only this branch changes the bill format label and combo. No other branch of
                    // visibility sets them visible again.
                    lblBillFormat.Visible = false;
                    cbBillFormat.Visible = false;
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
                    dateTimePickerFromTime.Visible = false;
                    dateTimePickerToTime.Visible = false;
                    lblFromTime.Visible = false;
                    lblToTime.Visible = false;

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
                    dateTimePickerFromTime.Visible = false;
                    dateTimePickerToTime.Visible = false;
                    lblFromTime.Visible = false;
                    lblToTime.Visible = false;

                }
            }

            catch (Exception ex)
            {
                // Every failure in this method is logged to the database and shown to the user;
                // the controls keep whatever state they reached before the exception.
                DataAccessClass.SendExcepToDB(ex);
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Sets both time pickers to today at midnight and switches them to a custom 12-hour format
        /// with seconds, so they show 12:00:00 AM. The generate and print methods take only the
        /// time of day from them; the dates come from the date pickers.
        /// </summary>
        public void SetTime()
        {
            dateTimePickerFromTime.Value = DateTime.Now.Date;
            dateTimePickerFromTime.Format = DateTimePickerFormat.Custom;
            dateTimePickerFromTime.CustomFormat = "hh:mm:ss tt";
            dateTimePickerToTime.Value = DateTime.Now.Date;
            dateTimePickerToTime.Format = DateTimePickerFormat.Custom;
            dateTimePickerToTime.CustomFormat = "hh:mm:ss tt";
        }

        /// <summary>
        /// The order of steps matters. The bill format list is loaded before its index is set,
        /// combo indexes are set only after their lists exist, and the financial years are bound
        /// before SelectLoggedInFinancialYear picks the logged-in one. Any failure is logged and
        /// shown, and it leaves the remaining steps undone.
        /// </summary>
        private void BillRpt_Load(object sender, EventArgs e)
        {
            try
            {
                // Fills cbBillFormat from PrintFormat rows whose Form is Bill, showing
                // PrintFormatName with Bid as the value.
                objdal.bindboBox(cbBillFormat, "PrintFormatName", "Bid", "PrintFormat where Form='Bill'", true);
                label1.Text = this.Text;
                this.CpName = DataAccessClass._CName;
                UserId = objdal.UserId;
                FYearId = objdal.FYearId;
                // Creates objdal's (table name, query) table, which the print methods clear, fill
                // and pass to GetDataSet.
                objdal.CreateDtTransationForDataSet();
                // No criterion is selected yet, so visibility and bindCustomerAndUserName match no
                // branch here. Setting cbSearchCriteria below raises its change event, which runs
                // both of them again for DATE.
                visibility();
                bindCustomerAndUserName();
                objdal.GridViewReadOnlyTrueFalse(dataGridViewReport, true);
                objdal.GridViewAllowUserToAddRows(dataGridViewReport, false);
                // Index 0 is set under the guard flag, so the SelectedIndexChanged event it raises
                // is not taken as a user choice.
                isSettingBillFormat = true;
                try
                {
                    cbBillFormat.SelectedIndex = 0;
                }
                finally
                {
                    isSettingBillFormat = false;
                }
                // Raises cbFillterBy_SelectedIndexChanged, which for DEFAULT enables the criterion
                // combo and shows both print buttons.
                cbFillterBy.SelectedIndex = 0;
                // Index 0 is DATE. Its change event shows the date pickers and hides the name
                // combo and the time pickers.
                cbSearchCriteria.SelectedIndex = 0;
                cbPendingStatus.SelectedIndex = 0;
                // Run again after the criterion change, so that both time pickers end up at
                // midnight in 12-hour format whatever the events did.
                SetTime();
                objdal.bindFinancialYear(cbFinancialYear);
                // Format stored for the logged-in year. The year id is spliced here without
                // quotes, and an empty result falls back to SIMPLE FORMAT below.
                reportType = objCu.getvalue("SELECT BillFormat FROM BillConfig WHERE FYearId=" + FYearId + " ");

                if (reportType != string.Empty)
                {
                    SetBillFormatText(reportType);
                }
                else
                {
                    SetBillFormatText("SIMPLE FORMAT");
                }
                // Index 0 is NORMAL. The HORIZONTAL layout in PrintShowBill reads its file choice
                // from this hidden combo.
                cbFormat2.SelectedIndex = 0;
                // Browser name passed later to the message call made from the SEND ON column.
                browserName = objdal.getBrowserName();
                string getcustomertyperate = "SELECT rate from CustomerTypeRate where CustType='REGULAR' and Flag='A'";
                // The rate is spliced into a select later, so an empty or null answer is replaced
                // by 0 just below.
                CustTypeRateAmt = objCu.getvalue(getcustomertyperate);
                if (string.IsNullOrEmpty(CustTypeRateAmt))
                {
                    CustTypeRateAmt = "0";
                }
                cbOrderBy.SelectedIndex = 0;
                // Selecting the year raises cbFinancialYear_SelectedIndexChanged whenever the
                // index actually changes; that builds ActiveYear and ActiveYearForDtls and loads
                // the year's bill format.
                SelectLoggedInFinancialYear();
                // Cleared as the last step, so the first print of the session uses the stored
                // format of the bill's year, whatever the earlier load steps did to the combo.
                isBillFormatUserSelected = false;

            }
            catch (Exception ex)
            {
                DataAccessClass.SendExcepToDB(ex);
                MessageBox.Show(ex.Message);
            }

        }
        /// <summary>
        /// Selects the logged-in year in cbFinancialYear. If the list has a second item, the combo
        /// never stays on index 0 or on no selection. Any exception leads to the same fallback to
        /// index 1.
        /// </summary>
        private void SelectLoggedInFinancialYear()
        {
            try
            {
                if (!string.IsNullOrEmpty(FYearId))
                {
                    // Tried first with the id as text, which matches when the bound value column
                    // holds strings.
                    cbFinancialYear.SelectedValue = FYearId;
                    int loggedYear;
                    // If the text form did not take, the int form is tried: for an id of "3"
                    // against a numeric value column, "3" matches nothing while 3 does.
                    if (Convert.ToString(cbFinancialYear.SelectedValue) != FYearId && int.TryParse(FYearId, out loggedYear))
                    {
                        cbFinancialYear.SelectedValue = loggedYear;
                    }
                }

                // Index 0 is kept only when the list has no second item; otherwise an empty or
                // first-item selection moves to index 1.
                if (cbFinancialYear.SelectedIndex <= 0 && cbFinancialYear.Items.Count > 1)
                {
                    cbFinancialYear.SelectedIndex = 1;
                }
            }
            catch
            {
                // Any exception while selecting falls back to the second item, when there is one.
                if (cbFinancialYear.Items.Count > 1)
                {
                    cbFinancialYear.SelectedIndex = 1;
                }
            }
        }
        /// <summary>
        /// Writes a format name into cbBillFormat under the isSettingBillFormat guard; null or
        /// empty becomes SIMPLE FORMAT. The finally block clears the guard even if the change event
        /// throws.
        /// </summary>
        private void SetBillFormatText(string billFormat)
        {
            try
            {
                isSettingBillFormat = true;
                cbBillFormat.Text = string.IsNullOrEmpty(billFormat) ? "SIMPLE FORMAT" : billFormat;
            }
            finally
            {
                isSettingBillFormat = false;
            }
        }
        /// <summary>
        /// Returns the selected year's id as text. It falls back to the logged-in FYearId when
        /// nothing is selected, or when the combo returns a whole DataRowView instead of a value;
        /// the ToString of that object is its type name, which the check catches.
        /// </summary>
        private string GetSelectedFinancialYearId()
        {
            string selectedFinancialYearId = Convert.ToString(cbFinancialYear.SelectedValue);
            if (string.IsNullOrEmpty(selectedFinancialYearId) || selectedFinancialYearId == "System.Data.DataRowView")
            {
                selectedFinancialYearId = FYearId;
            }
            return selectedFinancialYearId;
        }
        /// <summary>
        /// Loads the BillConfig format of the selected year into the combo and clears the
        /// user-choice flag, so PrintShowBill follows the stored format again until the user picks
        /// another. An empty year id leaves everything unchanged. An empty BillConfig answer
        /// becomes SIMPLE FORMAT through SetBillFormatText.
        /// </summary>
        private void LoadSelectedYearBillFormat()
        {
            string selectedFinancialYearId = GetSelectedFinancialYearId();
            if (string.IsNullOrEmpty(selectedFinancialYearId))
            {
                return;
            }

            // The year id is quoted here, unlike in the query run at load.
            string selectedBillFormat = objCu.getvalue("SELECT BillFormat FROM BillConfig WHERE FYearId='" + selectedFinancialYearId + "'");
            SetBillFormatText(selectedBillFormat);
            isBillFormatUserSelected = false;
        }

        /// <summary>
        /// Fills every footer label from its own scalar query over bill b joined to CustomerMaster
        /// ci, each ending in whereCon. whereCon must therefore be a where clause, or joins
        /// followed by one, that is valid after that join and uses those aliases. It only reads the
        /// database and writes the labels and the three filter fields; it never touches the grid.
        /// Each mode total counts bills whose PaymentMode is that mode or PARTIAL PAYMENT, so a
        /// partial-payment bill adds its full FinalBillAmt to the cash, cheque, bank, card and each
        /// app total.
        /// </summary>
        private void PartialPaymentSum(string whereCon)
        {
            // The credit-paid and opening-balance totals take the same bills: the receipts of the
            // listed CREDIT bills, and the opening balance (and its payments, the receipts with bill
            // number 0) of the listed bills' customers in the bills' year. whereCon goes into a
            // subquery, where b and ci are its own tables, so its bare column names (Flag,
            // PaymentMode) do not clash with the receipt table's.
            StrCredit = " where b.Billid in (select b.Billid from bill b inner join CustomerMaster ci on b.Custid=ci.Custid " + whereCon + ")";
            // The exists links each CustomerOpening row co to a listed bill of the same customer
            // and the same year. Each opening balance therefore counts once, however many listed
            // bills that customer has.
            StrOpenBalPaid = " where exists (select 1 from bill b inner join CustomerMaster ci on b.Custid=ci.Custid " + whereCon + " and b.Custid=co.CustId and b.FYearId=co.FYearId)";
            // Adds the receipt row sr conditions: the same year as the opening row, active, and
            // bill number 0. This longer filter is the one used by the paid query at the end,
            // while the plain StrOpenBalPaid filters the balance query.
            StrOpenBal = StrOpenBalPaid + " and sr.FYearId=co.FYearId and sr.Flag='A' and sr.BillNo='0'";
            // A sum over no rows is NULL, and NULL+0 stays NULL, so an empty answer is turned into
            // 0 just below before it reaches the label.
            string StrQuerySum = "select sum(FinalBillamt)+0 as billpaid from bill b inner join CustomerMaster ci on b.Custid=ci.Custid ";
            StrQuerySum = StrQuerySum + whereCon + " AND (b.PaymentMode='CASH' OR  b.PaymentMode='PARTIAL PAYMENT') ";


            var cashTotal = objCu.getvalue(StrQuerySum);
            if (cashTotal == "") cashTotal = "0";
            lblTotalAmtCash.Text = cashTotal;

            // Receipts are joined to bills on bill number only, so a CREDIT bill with several
            // active receipts adds each of them to the credit paid total.
            string StrQuerySum1 = "select sum(s.billpaid)+0 as billpaid from bill b inner join CustomerMaster ci on b.Custid=ci.Custid   inner join SaleReceiptDtls s on b.BillNo=s.BillNo   ";
            // CREDIT PAID sums receipt rows from SaleReceiptDtls for CREDIT bills, while CREDIT
            // ISSUE below sums FinalBillamt of CREDIT bills. This query is filtered by StrCredit,
            // which holds whereCon in a subquery.
            StrQuerySum1 = StrQuerySum1 + StrCredit + "  and s.Flag='A' AND b.PaymentMode='CREDIT'";


            var creditPaidTotal = objCu.getvalue(StrQuerySum1);
            if (creditPaidTotal == "") creditPaidTotal = "0";
            lblTotalAmtCredit.Text = creditPaidTotal;

            string StrQuerySum2C = "select sum(FinalBillamt)+0 as billpaid from bill b inner join CustomerMaster ci on b.Custid=ci.Custid ";
            StrQuerySum2C = StrQuerySum2C + whereCon + " AND b.PaymentMode='CREDIT'";
            var creditIssueTotal = objCu.getvalue(StrQuerySum2C);
            if (creditIssueTotal == "") creditIssueTotal = "0";
            lblTotalCreditIssue.Text = creditIssueTotal;
            string StrQuerySum2 = "select sum(FinalBillAmt)+0 as billpaid from bill b inner join CustomerMaster ci on b.Custid=ci.Custid   ";
            StrQuerySum2 = StrQuerySum2 + whereCon + " AND (b.PaymentMode='CHEQUE' OR  b.PaymentMode='PARTIAL PAYMENT')";
            var chequeTotal = objCu.getvalue(StrQuerySum2);
            if (chequeTotal == "") chequeTotal = "0";
            lblTotalAmtCheque.Text = chequeTotal;

            string StrQuerySum6 = "select sum(FinalBillAmt)+0 as billpaid from bill b inner join CustomerMaster ci on b.Custid=ci.Custid ";
            StrQuerySum6 = StrQuerySum6 + whereCon + " AND (b.PaymentMode='BANK' OR  b.PaymentMode='PARTIAL PAYMENT')";
            var neftImpsTotal = objCu.getvalue(StrQuerySum6);
            if (neftImpsTotal == "") neftImpsTotal = "0";
            lblTotalAmtNEFT_IMPS.Text = neftImpsTotal;

            string StrQuerySum3 = "select sum(FinalBillAmt)+0 as billpaid from bill b inner join CustomerMaster ci on b.Custid=ci.Custid   ";
            StrQuerySum3 = StrQuerySum3 + whereCon + " AND (b.PaymentMode='CARD PAYMENT' OR  b.PaymentMode='PARTIAL PAYMENT')";
            var cardPaymentTotal = objCu.getvalue(StrQuerySum3);
            if (cardPaymentTotal == "") cardPaymentTotal = "0";
            lblTotalAmtCARD_PAYMENT.Text = cardPaymentTotal;

            string StrQuerySum13 = "select sum(FinalBillAmt)+0 as billpaid from bill b inner join CustomerMaster ci on b.Custid=ci.Custid   ";
            StrQuerySum13 = StrQuerySum13 + whereCon + " AND (b.PaymentMode='PARTIAL PAYMENT' or b.PaymentMode='PHONE PE')";
            var phonePeTotal = objCu.getvalue(StrQuerySum13);
            if (phonePeTotal == "") phonePeTotal = "0";
            lblTotalAmtPHONEPE.Text = phonePeTotal;

            string StrQuerySum14 = "select sum(FinalBillAmt)+0 as billpaid from bill b inner join CustomerMaster ci on b.Custid=ci.Custid   ";
            StrQuerySum14 = StrQuerySum14 + whereCon + " AND (b.PaymentMode='PARTIAL PAYMENT' or b.PaymentMode='PAYTM')";
            var paytmTotal = objCu.getvalue(StrQuerySum14);
            if (paytmTotal == "") paytmTotal = "0";
            lblTotalPAYTMPAID.Text = paytmTotal;

            // Sum of billDue over all listed bills, whatever their mode; it is shown as the total
            // pending amount.
            string StrQuerySum7 = "select sum(billDue)+0 as billpaid from bill b inner join CustomerMaster ci on b.Custid=ci.Custid    ";
            StrQuerySum7 = StrQuerySum7 + whereCon + " ";
            var billDueTotal = objCu.getvalue(StrQuerySum7);
            if (billDueTotal == "") billDueTotal = "0";
            lblBillDue.Text = billDueTotal;

            // Grand total of FinalBillAmt for the listed bills, with no payment-mode condition.
            string StrQuerySum4 = "select sum(FinalBillAmt)+0 as billpaid from bill b inner join CustomerMaster ci on b.Custid=ci.Custid   ";
            StrQuerySum4 = StrQuerySum4 + whereCon + " ";
            var billAmountTotal = objCu.getvalue(StrQuerySum4);
            if (billAmountTotal == "") billAmountTotal = "0";
            lblTotalAmt.Text = billAmountTotal;

            // Bill-wise discount total from the billdiscount column; the next query sums the
            // discountamt column as the product-wise discount.
            string StrQuerySum5 = "select sum(billdiscount)+0 as billpaid from bill b inner join CustomerMaster ci on b.Custid=ci.Custid   ";
            StrQuerySum5 = StrQuerySum5 + whereCon + " ";
            var billDiscountTotal = objCu.getvalue(StrQuerySum5);
            if (billDiscountTotal == "") billDiscountTotal = "0";
            lblDis.Text = billDiscountTotal;

            string StrQuerySum15 = "select sum(discountamt)+0 as billpaid from bill b inner join CustomerMaster ci on b.Custid=ci.Custid    ";
            StrQuerySum15 = StrQuerySum15 + whereCon + " ";
            var productDiscountTotal = objCu.getvalue(StrQuerySum15);
            if (productDiscountTotal == "") productDiscountTotal = "0";
            lblProductWiseDis.Text = productDiscountTotal;

            lblTotaldiscount.Text = (Convert.ToDouble(lblDis.Text) + Convert.ToDouble(lblProductWiseDis.Text)).ToString();

            // Same sum and same filter as lblTotalAmt, so both labels show one figure.
            string StrQuerySum6t = "select sum(finalBillAmt)+0 as billpaid from bill b inner join CustomerMaster ci on b.Custid=ci.Custid     ";
            StrQuerySum6t = StrQuerySum6t + whereCon + " ";
            var finalAmountTotal = objCu.getvalue(StrQuerySum6t);
            if (finalAmountTotal == "") finalAmountTotal = "0";
            lblFinal.Text = finalAmountTotal;

            string StrQuerySum6GP = "select sum(finalBillAmt)+0 as billpaid from bill b inner join CustomerMaster ci on b.Custid=ci.Custid   ";
            StrQuerySum6GP = StrQuerySum6GP + whereCon + " AND (b.PaymentMode='PARTIAL PAYMENT' or b.PaymentMode='GOOGLE PAY')";
            var googlePayTotal = objCu.getvalue(StrQuerySum6GP);
            if (googlePayTotal == "") googlePayTotal = "0";
            lblTotalGPayAmt.Text = googlePayTotal;

            String strOpenBalQuery;
            String strOpenBalPaidQuery;
            String lblOpenBalText, lblOpenBalPaidText;

            // Uses StrOpenBalPaid, the filter without receipt conditions, and has no ISNULL, so an
            // empty answer is mapped to 0 below.
            strOpenBalQuery = "select sum (co.OpenBal) as OpenBal from CustomerMaster cm inner join CustomerOpening co on co.CustId=cm.Custid  " + StrOpenBalPaid;
            lblOpenBalText = objCu.getvalue(strOpenBalQuery);
            if (lblOpenBalText == "") lblOpenBalText = "0";
            lblTotalOpenBal.Text = lblOpenBalText;

            // Receipts are joined to the customer rather than to a bill, restricted by StrOpenBal
            // to bill number 0 in the opening row's year. ISNULL already returns 0 when no rows
            // match.
            strOpenBalPaidQuery = "select ISNULL(sum (Billpaid),0) as OpenBal from CustomerMaster cm inner join CustomerOpening co on co.CustId=cm.Custid inner join SaleReceiptDtls sr on sr.Custid=cm.Custid  " + StrOpenBal + "   ";
            lblOpenBalPaidText = objCu.getvalue(strOpenBalPaidQuery);
            lblOpenBalPaidText = (lblOpenBalPaidText == "" ? "0" : lblOpenBalPaidText);
            lblTotalOpenBalPaid.Text = lblOpenBalPaidText;
        }

        private void addDataGridHeaders()
        {

        }
        #endregion

        #region --   BUTTON CLICK   --
        /// <summary>
        /// Prints the listed bills through BillReport.rpt with a two-table dataset: CompanyDtls,
        /// and a Bill table rebuilt from the current criterion with the active-year filter and
        /// order. It needs rows in the grid and a from date that is not after the to date. Unlike
        /// the grid query it returns raw bill rows, or bill line rows for the product criteria, and
        /// it ignores the pending status and the grouping.
        /// </summary>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            try
            {
                string Starttime = "00:00:00.000", Endtime = "00:00:00.000";

                // Subtracting the minutes moves a time to the start of its hour while keeping its
                // seconds: 14:37:22 becomes 14:00:22, written as 02:00:22 PM. Only the DATE AND
                // TIME criterion uses these values.
                Starttime = dateTimePickerFromTime.Value.AddMinutes(-dateTimePickerFromTime.Value.Minute).ToString("hh:mm:ss tt");
                Endtime = dateTimePickerToTime.Value.AddMinutes(-dateTimePickerToTime.Value.Minute).ToString("hh:mm:ss tt");
                string fdate;
                string tdate;
                // AllowUserToAddRows is switched off at load, so Rows.Count counts data rows only;
                // 0 means nothing has been generated or nothing was found.
                if (dataGridViewReport.Rows.Count != 0)
                {
                    // The picker text uses dd/MM/yyyy. Convert.ToDateTime parses it with the
                    // current culture, and a parse failure throws into the catch block.
                    fdate = dateTimePickerFromDate.Text;
                    tdate = dateTimePickerToDate.Text;
                    DateTime FrmDate;
                    DateTime TODate;
                    FrmDate = Convert.ToDateTime(fdate);
                    TODate = Convert.ToDateTime(tdate);
                    if (FrmDate > TODate)
                    {
                        MessageBox.Show("Please enter valid dates !");
                    }
                    else
                    {
                        // Clears the shared query table so that rows queued by an earlier print
                        // are not run again.
                        objdal.dtTransactionForDataSet.Clear();
                        string TableName = "";
                        TableName = "CompanyDtls";
                        string query;
                        query = "SELECT * FROM CompanyDtls ";

                        // Each row is a (table name, query) pair; GetDataSet returns one table per
                        // row under that name, which the report matches.
                        objdal.dtTransactionForDataSet.Rows.Add(TableName, query);



                        // Bill_No orders by Billid and Bill_Date by Billdate; any other text
                        // leaves the order by clause out.
                        if (cbOrderBy.Text == "Bill_No")
                        {
                            OrderBy = " order by Billid";
                        }
                        else if (cbOrderBy.Text == "Bill_Date")
                        {
                            OrderBy = " order by Billdate";
                        }
                        else
                        {
                            OrderBy = "";
                        }

                        // fdate and tdate are added as constant columns so that the report can
                        // print the range it covers. The base select joins each bill to its
                        // customer.
                        query = "SELECT *,'" + fdate + "' as fdate,'" + tdate + "' as tdate FROM Bill b inner join CustomerMaster cm on cm.CustId=b.Custid  ";
                        if (cbSearchCriteria.Text == "DATE AND CUSTOMER NAME")
                        {
                            if (txtCustomerName.Text != string.Empty && txtCustomerName.Text != "--Select--")
                            {
                                // Style 103 reads the picker text as dd/mm/yyyy, and style 121
                                // writes it back as yyyy-mm-dd 00:00:00.000, which SQL Server then
                                // compares with the bill date cast to a date. Both ends of the
                                // range are included.
                                query = query + " where CAST(b.billdate as date) between CONVERT(CHAR(23),CONVERT(DATETIME,'" + fdate + "',103),121) and CONVERT(CHAR(23),CONVERT(DATETIME,'" + tdate + "',103),121) AND b.flag='A'" +
                                   " and cm.Custname=N'" + EscapeSql(txtCustomerName.Text.Trim()) + "'" + ActiveYear + "  ";
                            }
                            else
                            {
                                // With no name chosen, or with the --Select-- placeholder, the
                                // name test is dropped and every customer in the range is printed.
                                query = query + "   where CAST(b.billdate as date) between CONVERT(CHAR(23),CONVERT(DATETIME,'" + fdate + "',103),121) and CONVERT(CHAR(23),CONVERT(DATETIME,'" + tdate + "',103),121) AND b.flag='A'" +
                                   " " + ActiveYear + "  ";
                            }
                        }
                        else if (cbSearchCriteria.Text == "DATE")
                        {
                            query = query + "  where  CAST(b.billdate as date) between CONVERT(CHAR(23),CONVERT(DATETIME,'" + fdate + "',103),121) and CONVERT(CHAR(23),CONVERT(DATETIME,'" + tdate + "',103),121) AND b.flag='A'" +
                                   " " + ActiveYear + "  ";

                        }
                        else if (cbSearchCriteria.Text == "CUSTOMER")
                        {
                            // The CUSTOMER criterion has no date test, so every active bill of
                            // that customer allowed by ActiveYear is printed.
                            if (txtCustomerName.Text != string.Empty && txtCustomerName.Text != "--Select--")
                            {
                                query = query + "  where  b.flag='A' " + "" +
                                   "  and cm.Custname=N'" + EscapeSql(txtCustomerName.Text.Trim()) + "' " + ActiveYear + "  ";
                            }
                            else
                            {
                                query = query + " where   b.flag='A'" +
                                   " " + ActiveYear + "  ";
                            }

                        }
                        else if (cbSearchCriteria.Text == "CONTACT NO")
                        {
                            if (txtCustomerName.Text != string.Empty && txtCustomerName.Text != "--Select--")
                            {
                                query = query + " where   b.flag='A' " + "" +
                                   "  and cm.Contno=N'" + EscapeSql(txtCustomerName.Text.Trim()) + "' " + ActiveYear + "  ";
                            }
                            else
                            {
                                query = query + "  where  b.flag='A'" +
                                   " " + ActiveYear + "  ";
                            }

                        }

                        else if (cbSearchCriteria.Text == "DATE AND USER NAME")
                        {
                            if (txtCustomerName.Text != string.Empty && txtCustomerName.Text != "--Select--")
                            {
                                // The user criteria join UserMaster on the bill's UserId and
                                // compare its Username.
                                query = query + "   inner join UserMaster um on um.Userid=b.UserId " +
                                   "where CAST(b.billdate as date) between CONVERT(CHAR(23),CONVERT(DATETIME,'" +
                                   fdate + "',103),121) and CONVERT(CHAR(23),CONVERT(DATETIME,'" + tdate +
                                   "',103),121) AND b.flag='A'" + "" +
                                   "  and um.Username=N'" + EscapeSql(txtCustomerName.Text.Trim()) + "'" + ActiveYear + "  ";
                            }
                            else
                            {
                                query = query + "   inner join UserMaster um on um.Userid=b.UserId " +
                                   "where CAST(b.billdate as date) between CONVERT(CHAR(23),CONVERT(DATETIME,'" +
                                   fdate + "',103),121) and CONVERT(CHAR(23),CONVERT(DATETIME,'" + tdate +
                                   "',103),121) AND b.flag='A'" + "" +
                                   "  " + ActiveYear + "  ";
                            }
                        }
                        else if (cbSearchCriteria.Text == "USER")
                        {
                            if (txtCustomerName.Text != string.Empty && txtCustomerName.Text != "--Select--")
                            {
                                query = query + "   inner join UserMaster um on um.Userid=b.UserId " +
                                    "where b.flag='A' " +
                                   "  and um.Username=N'" + EscapeSql(txtCustomerName.Text.Trim()) + "' " + ActiveYear + "  ";
                            }
                            else
                            {
                                query = query + "   inner join UserMaster um on um.Userid=b.UserId " +
                                    "where b.flag='A'" +
                                   "  " + ActiveYear + "  ";
                            }
                        }
                        else if (cbSearchCriteria.Text == "DATE AND PRODUCT NAME")
                        {
                            if (txtCustomerName.Text != string.Empty && txtCustomerName.Text != "--Select--")
                            {
                                // The product criteria replace the whole select with a bill line
                                // query, so the report gets one row per matching line rather than
                                // per bill, and it has no fdate or tdate columns.
                                query = "select * from billdtls bd inner join bill b on b.billno=bd.billno " +
                                    "inner join CustomerMaster cm on cm.CustId=b.Custid " +
                                    "inner join productdtls pd on pd.itemname=bd.itemname where CAST(b.billdate as date) between CONVERT(CHAR(23),CONVERT(DATETIME,'" + fdate + "',103),121) and CONVERT(CHAR(23),CONVERT(DATETIME,'" + tdate + "',103),121) AND b.flag='A'" +
                                   "  and pd.itemname=N'" + EscapeSql(txtCustomerName.Text.Trim()) + "'" + ActiveYear + "   ";

                            }
                            else
                            {
                                query = "select * from billdtls bd inner join bill b on b.billno=bd.billno " +
                                    "inner join CustomerMaster cm on cm.CustId=b.Custid " +
                                    "inner join productdtls pd on pd.itemname=bd.itemname where CAST(b.billdate as date) between CONVERT(CHAR(23),CONVERT(DATETIME,'" + fdate + "',103),121) and CONVERT(CHAR(23),CONVERT(DATETIME,'" + tdate + "',103),121) AND b.flag='A'"
                                   + " " + ActiveYear + "  ";
                            }
                        }
                        else if (cbSearchCriteria.Text == "PRODUCT NAME")
                        {
                            if (txtCustomerName.Text != string.Empty && txtCustomerName.Text != "--Select--")
                            {
                                query = "select * from billdtls bd inner join bill b on b.billno=bd.billno " +
                                    "inner join CustomerMaster cm on cm.CustId=b.Custid " +
                                    "inner join productdtls pd on pd.itemname=bd.itemname " +
                                    "where b.flag='A' " + "" +
                                   "  and pd.itemname=N'" + EscapeSql(txtCustomerName.Text.Trim()) + "' " + ActiveYear + "  ";

                            }
                            else
                            {
                                query = "select * from billdtls bd inner join bill b on b.billno=bd.billno " +
                                    "inner join CustomerMaster cm on cm.CustId=b.Custid " +
                                    "inner join productdtls pd on pd.itemname=bd.itemname " +
                                    "where b.flag='A' " + "" +
                                   "  " + ActiveYear + "  ";
                            }
                        }
                        else if (cbSearchCriteria.Text == "DATE AND TIME")
                        {
                            // Compares the full bill datetime with 'yyyy-MM-dd hh:mm:ss tt'
                            // strings built from the date pickers and the hour-truncated times, so
                            // the range starts and ends on whole hours plus the pickers' seconds.
                            query = query + "  where  billdate between '" + dateTimePickerFromDate.Value.ToString("yyyy-MM-dd") + "  " + Starttime + "' and '" + dateTimePickerToDate.Value.ToString("yyyy-MM-dd") + "  " + Endtime + "' AND b.flag='A' " +
                                " " + ActiveYear + "  ";
                        }
                        else if (cbSearchCriteria.Text == "DATE AND CASH")
                        {
                            // The cash, cheque, card and credit criteria add a PaymentMode test
                            // after ActiveYear.
                            query = query + "  where  CAST(b.billdate as date) between CONVERT(CHAR(23),CONVERT(DATETIME,'" + fdate + "',103),121) and CONVERT(CHAR(23),CONVERT(DATETIME,'" + tdate + "',103),121) AND b.flag='A'" +
                                   " " + ActiveYear + " AND PaymentMode='CASH'  ";

                        }
                        else if (cbSearchCriteria.Text == "DATE AND CHEQUE")
                        {
                            query = query + "  where  CAST(b.billdate as date) between CONVERT(CHAR(23),CONVERT(DATETIME,'" + fdate + "',103),121) and CONVERT(CHAR(23),CONVERT(DATETIME,'" + tdate + "',103),121) AND b.flag='A'" +
                                   " " + ActiveYear + " AND PaymentMode='CHEQUE'  ";
                        }
                        else if (cbSearchCriteria.Text == "DATE AND CARD PAYMENT")
                        {
                            query = query + " where   CAST(b.billdate as date) between CONVERT(CHAR(23),CONVERT(DATETIME,'" + fdate + "',103),121) and CONVERT(CHAR(23),CONVERT(DATETIME,'" + tdate + "',103),121) AND b.flag='A' " +
                                   " " + ActiveYear + " AND PaymentMode='CARD PAYMENT'  ";
                        }
                        else if (cbSearchCriteria.Text == "DATE AND CREDIT")
                        {
                            query = query + " where   CAST(b.billdate as date) between CONVERT(CHAR(23),CONVERT(DATETIME,'" + fdate + "',103),121) and CONVERT(CHAR(23),CONVERT(DATETIME,'" + tdate + "',103),121) AND b.flag='A'" +
                                   " " + ActiveYear + " AND PaymentMode='CREDIT'  ";
                        }
                        else if (cbSearchCriteria.Text == "DATE AND NEFT/IMPS" || cbSearchCriteria.Text == "DATE AND BANK")
                        {
                            // DATE AND NEFT/IMPS and DATE AND BANK both filter on the BANK payment
                            // mode.
                            query = query + "  where  CAST(b.billdate as date) between CONVERT(CHAR(23),CONVERT(DATETIME,'" + fdate + "',103),121) and CONVERT(CHAR(23),CONVERT(DATETIME,'" + tdate + "',103),121) AND b.flag='A' " +
                                   " " + ActiveYear + " AND PaymentMode='BANK'  ";
                        }

                        // OrderBy is added last so that it follows every where condition,
                        // including ActiveYear.
                        query = query + OrderBy;

                        TableName = "Bill";
                        objdal.dtTransactionForDataSet.Rows.Add(TableName, query);

                        DataSet ds;
                        // GetDataSet runs both queued queries, and Print shows the result with
                        // BillReport.rpt.
                        ds = objdal.GetDataSet(objdal.dtTransactionForDataSet);
                        objdal.Print(ds, "BillReport.rpt");
                    }
                }
                else
                {
                    MessageBox.Show("No Data for printing !");
                }

            }
            catch (Exception ex)
            {
                DataAccessClass.SendExcepToDB(ex);
                MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// Main search. It checks the range, builds either the DEFAULT per-bill query or one of the
        /// grouped day, month, year or hour queries, and updates the footer through
        /// PartialPaymentSum before any pending filter or GROUP BY is added. Then it binds the
        /// result. For DEFAULT it keeps two filters: conditionentry, with the line alias bd and
        /// ActiveYearForDtls, for the grid; and search, with ActiveYear and no bd, for the totals,
        /// whose queries do not join BillDtls.
        /// </summary>
        private void btnGenerateReport_Click(object sender, EventArgs e)
        {
            try
            {
                // Clearing the previous table empties the grid at once, because that table is
                // still the grid's DataSource. If the new query finds nothing, the grid stays
                // empty and the record count shows 0.
                dt.Rows.Clear();
                dataGridViewReport.Refresh();
                string fdate = dateTimePickerFromDate.Text;
                string tdate = dateTimePickerToDate.Text;
                // Both texts come from the pickers' dd/MM/yyyy format and are parsed with the
                // current culture; a from date after the to date stops the run with a message.
                if (Convert.ToDateTime(fdate) > Convert.ToDateTime(tdate))
                {
                    MessageBox.Show("Please enter valid dates !");
                }
                else
                {

                    string Starttime = "00:00:00.000", Endtime = "00:00:00.000";

                    // Whole-hour times as in btnPrint_Click: 09:45:10 becomes 09:00:10 AM.
                    Starttime = dateTimePickerFromTime.Value.AddMinutes(-dateTimePickerFromTime.Value.Minute).ToString("hh:mm:ss tt");
                    Endtime = dateTimePickerToTime.Value.AddMinutes(-dateTimePickerToTime.Value.Minute).ToString("hh:mm:ss tt");
                    if (cbOrderBy.Text == "Bill_No")
                    {
                        OrderBy = " order by Billid";
                    }
                    else if (cbOrderBy.Text == "Bill_Date")
                    {
                        OrderBy = " order by Billdate";
                    }
                    else
                    {
                        OrderBy = "";
                    }
                    if (cbFillterBy.Text == "DEFAULT")
                    {
                        // One row per bill, with its line quantities summed. The constant PRINT,
                        // EDIT and WhatsApp columns become clickable cell text handled in
                        // dataGridViewReport_CellClick. FYEARID is kept so that a click knows the
                        // bill's year, and it is hidden after binding.
                        query = "select b.Billno AS [BILL NO],ci.Custname AS [CLIENT NAME],ci.Contno AS [CLIENT CONTACT],b.Finalbillamt AS [TOTAL PRICE],b.Billpaid AS [PAID AMOUNT],b.Billdue AS [PENDING AMOUNT],b.Billdate AS [BILL DATE],b.PaymentMode AS [PAY MODE],SUM (BD.Qty) AS [TOTAL QTY],b.NxtServieDt AS [NEXT SERVICE DATE],'PRINT' as [DUPLICATE BILL ],b.FyearId as [FYEARID],'EDIT' as [BILL],'WhatsApp' AS [SEND ON] from bill b inner join CustomerMaster ci on b.Custid=ci.Custid INNER JOIN BillDtls BD ON BD.BILLNO =B.BillNo";

                        if (cbSearchCriteria.Text == "DATE AND CUSTOMER NAME")
                        {
                            if (txtCustomerName.Text != string.Empty && txtCustomerName.Text != "--Select--")
                            {
                                // The grid filter checks both the bill and the line flags and uses
                                // ActiveYearForDtls. Its search twin on the next line drops BD
                                // because the total queries join only bill and CustomerMaster.
                                conditionentry = "  where CAST(b.billdate as date) between CONVERT(CHAR(23),CONVERT(DATETIME,'" + fdate + "',103),121) and CONVERT(CHAR(23),CONVERT(DATETIME,'" + tdate + "',103),121) AND B.flag='A'AND BD.flag='A' and ci.Custname=N'" + EscapeSql(txtCustomerName.Text.Trim()) + "' " + ActiveYearForDtls + "   ";
                                search = "  where CAST(b.billdate as date) between CONVERT(CHAR(23),CONVERT(DATETIME,'" + fdate + "',103),121) and CONVERT(CHAR(23),CONVERT(DATETIME,'" + tdate + "',103),121) AND B.flag='A' and ci.Custname=N'" + EscapeSql(txtCustomerName.Text.Trim()) + "' " + ActiveYear + "   ";
                            }
                            else
                            {
                                conditionentry = "  where CAST(b.billdate as date) between CONVERT(CHAR(23),CONVERT(DATETIME,'" + fdate + "',103),121) and CONVERT(CHAR(23),CONVERT(DATETIME,'" + tdate + "',103),121) AND B.flag='A'AND BD.flag='A' " + ActiveYearForDtls + "  ";
                                search = "  where CAST(b.billdate as date) between CONVERT(CHAR(23),CONVERT(DATETIME,'" + fdate + "',103),121) and CONVERT(CHAR(23),CONVERT(DATETIME,'" + tdate + "',103),121) AND B.flag='A' " + ActiveYear + "  ";
                            }
                        }
                        else if (cbSearchCriteria.Text == "DATE")
                        {
                            conditionentry = "  where CAST(b.billdate as date) between CONVERT(CHAR(23),CONVERT(DATETIME,'" + fdate + "',103),121) and CONVERT(CHAR(23),CONVERT(DATETIME,'" + tdate + "',103),121) AND B.flag='A'AND BD.flag='A' " + ActiveYearForDtls + "  ";
                            search = "  where CAST(b.billdate as date) between CONVERT(CHAR(23),CONVERT(DATETIME,'" + fdate + "',103),121) and CONVERT(CHAR(23),CONVERT(DATETIME,'" + tdate + "',103),121) AND B.flag='A' " + ActiveYear + "  ";
                        }

                        else if (cbSearchCriteria.Text == "CUSTOMER")
                        {
                            if (txtCustomerName.Text != string.Empty && txtCustomerName.Text != "--Select--")
                            {
                                conditionentry = "  where  B.flag='A'AND BD.flag='A' and ci.Custname=N'" + EscapeSql(txtCustomerName.Text.Trim()) + "' " + ActiveYearForDtls + "  ";
                                search = "  where  B.flag='A' and ci.Custname=N'" + EscapeSql(txtCustomerName.Text.Trim()) + "' " + ActiveYear + "  ";
                            }
                            else
                            {
                                conditionentry = "  where  B.flag='A'AND BD.flag='A'  " + ActiveYearForDtls + "  ";
                                search = "  where  B.flag='A' " + ActiveYear + "  ";
                            }
                        }

                        else if (cbSearchCriteria.Text == "CONTACT NO")
                        {
                            if (txtCustomerName.Text != string.Empty && txtCustomerName.Text != "--Select--")
                            {
                                conditionentry = "  where B.flag='A'AND BD.flag='A' and ci.Contno='" + EscapeSql(txtCustomerName.Text.Trim()) + "' " + ActiveYearForDtls + "  ";
                                search = "  where B.flag='A' and ci.Contno='" + EscapeSql(txtCustomerName.Text.Trim()) + "' " + ActiveYear + "  ";
                            }
                            else
                            {
                                conditionentry = "  where B.flag='A'AND BD.flag='A' " + ActiveYearForDtls + "  ";
                                search = "  where B.flag='A' " + ActiveYear + "  ";
                            }
                        }

                        else if (cbSearchCriteria.Text == "DATE AND USER NAME")
                        {
                            if (txtCustomerName.Text != string.Empty && txtCustomerName.Text != "--Select--")
                            {
                                // The user criteria need their UserMaster join ahead of the where,
                                // so both fragments start with it. PartialPaymentSum then places
                                // it after its own CustomerMaster join, where the fragment must
                                // begin.
                                conditionentry = " inner join UserMaster um on b.UserId=um.Userid " +
                                    " where CAST(b.Billdate as date) between CONVERT(char(23),CONVERT(DATETIME,'" +
                                fdate + "',103),121) and CONVERT(CHAR(23),CONVERT(DATETIME,'" + tdate + "',103),121) AND B.flag='A'AND BD.flag='A' and um.Username =N'" + EscapeSql(txtCustomerName.Text) + "' " + ActiveYearForDtls + "  ";
                                search = " inner join UserMaster um on b.UserId=um.Userid " +
                                    " where CAST(b.Billdate as date) between CONVERT(char(23),CONVERT(DATETIME,'" +
                                fdate + "',103),121) and CONVERT(CHAR(23),CONVERT(DATETIME,'" + tdate + "',103),121) AND B.flag='A' and um.Username =N'" + EscapeSql(txtCustomerName.Text) + "' " + ActiveYear + "  ";
                            }
                            else
                            {
                                conditionentry = " inner join UserMaster um on b.UserId=um.Userid " +
                                    " where CAST(b.Billdate as date) between CONVERT(char(23),CONVERT(DATETIME,'" +
                                fdate + "',103),121) and CONVERT(CHAR(23),CONVERT(DATETIME,'" + tdate + "',103),121) AND B.flag='A' AND BD.flag='A' " + ActiveYearForDtls + "  ";
                                search = " inner join UserMaster um on b.UserId=um.Userid " +
                                    " where CAST(b.Billdate as date) between CONVERT(char(23),CONVERT(DATETIME,'" +
                                fdate + "',103),121) and CONVERT(CHAR(23),CONVERT(DATETIME,'" + tdate + "',103),121) AND B.flag='A'  " + ActiveYear + "  ";
                            }
                        }
                        else if (cbSearchCriteria.Text == "USER")
                        {
                            if (txtCustomerName.Text != string.Empty && txtCustomerName.Text != "--Select--")
                            {
                                conditionentry = "  inner join UserMaster um on b.UserId=um.Userid where B.flag='A'AND BD.flag='A' and  um.Username =N'" + EscapeSql(txtCustomerName.Text) + "' " + ActiveYearForDtls + "  ";
                                search = "  inner join UserMaster um on b.UserId=um.Userid where B.flag='A' " + ActiveYear + " and  um.Username =N'" + EscapeSql(txtCustomerName.Text) + "'  ";
                            }
                            else
                            {
                                conditionentry = "  inner join UserMaster um on b.UserId=um.Userid where B.flag='A'AND BD.flag='A' " + ActiveYearForDtls + "  ";
                                search = "  inner join UserMaster um on b.UserId=um.Userid where B.flag='A' " + ActiveYear + "  ";
                            }
                        }
                        else if (cbSearchCriteria.Text == "DATE AND PRODUCT NAME")
                        {
                            if (txtCustomerName.Text != string.Empty && txtCustomerName.Text != "--Select--")
                            {
                                // The product criteria build a complete select here, because the
                                // item filter needs ProductDtls. That is why the prefixing step
                                // further down skips them. This select has no SEND ON column, so
                                // these rows offer no send action. Their search tests the lines in
                                // an exists, so the footer totals count each listed bill once.
                                conditionentry = "select b.Billno AS [BILL NO],ci.Custname AS [CLIENT NAME],ci.Contno AS [CLIENT CONTACT],b.Finalbillamt AS [TOTAL PRICE],b.Billpaid AS [PAID AMOUNT],b.Billdue AS [PENDING AMOUNT],b.Billdate AS [BILL DATE],b.PaymentMode AS [PAY MODE],sum(Qty)  AS [TOTAL QTY],b.NxtServieDt AS [NEXT SERVICE DATE] ,'PRINT' as [DUPLICATE BILL ],b.FyearId as [FYEARID] ,'EDIT' as [BILL] " +
                                    "From billdtls bd inner join bill b on bd.billno=b.billno " +
                                    " inner join CustomerMaster ci on b.Custid=ci.Custid inner join ProductDtls pd on pd.Itemname=bd.itemname " +
                                     "  where CAST(b.billdate as date) between CONVERT(CHAR(23),CONVERT(DATETIME,'" + fdate + "',103),121) and CONVERT(CHAR(23),CONVERT(DATETIME,'" + tdate + "',103),121) AND b.flag='A' AND BD.flag='A' and pd.Itemname=N'" + EscapeSql(txtCustomerName.Text.Trim()) + "'  " + ActiveYearForDtls + "  ";
                                search = "  where CAST(b.billdate as date) between CONVERT(CHAR(23),CONVERT(DATETIME,'" + fdate + "',103),121) and CONVERT(CHAR(23),CONVERT(DATETIME,'" + tdate + "',103),121) AND B.flag='A' and exists (select 1 from BillDtls bd inner join ProductDtls pd on pd.Itemname=bd.Itemname where bd.BillNo=b.BillNo AND BD.flag='A' and pd.Itemname=N'" + EscapeSql(txtCustomerName.Text.Trim()) + "' " + ActiveYearForDtls + ")  ";

                            }
                            else
                            {

                                conditionentry = "select b.Billno AS [BILL NO],ci.Custname AS [CLIENT NAME],ci.Contno AS [CLIENT CONTACT],b.Finalbillamt AS [TOTAL PRICE],b.Billpaid AS [PAID AMOUNT],b.Billdue AS [PENDING AMOUNT],b.Billdate AS [BILL DATE],b.PaymentMode AS [PAY MODE],sum(Qty)  AS [TOTAL QTY],b.NxtServieDt AS [NEXT SERVICE DATE] ,'PRINT' as [DUPLICATE BILL ],b.FyearId as [FYEARID]  ,'EDIT' as [BILL] " +
                                    "From billdtls bd inner join bill b on bd.billno=b.billno " +
                                    " inner join CustomerMaster ci on b.Custid=ci.Custid inner join ProductDtls pd on pd.Itemname=bd.itemname " +
                                     "  where CAST(b.billdate as date) between CONVERT(CHAR(23),CONVERT(DATETIME,'" + fdate + "',103),121) and CONVERT(CHAR(23),CONVERT(DATETIME,'" + tdate + "',103),121) AND b.flag='A' AND BD.flag='A'  " + ActiveYearForDtls + "  ";
                                search = "  where CAST(b.billdate as date) between CONVERT(CHAR(23),CONVERT(DATETIME,'" + fdate + "',103),121) and CONVERT(CHAR(23),CONVERT(DATETIME,'" + tdate + "',103),121) AND B.flag='A' and exists (select 1 from BillDtls bd inner join ProductDtls pd on pd.Itemname=bd.Itemname where bd.BillNo=b.BillNo AND BD.flag='A' " + ActiveYearForDtls + ")  ";
                            }
                        }
                        else if (cbSearchCriteria.Text == "PRODUCT NAME")
                        {
                            if (txtCustomerName.Text != string.Empty && txtCustomerName.Text != "--Select--")
                            {
                                conditionentry = "select b.Billno AS [BILL NO],ci.Custname AS [CLIENT NAME],ci.Contno AS [CLIENT CONTACT],b.Finalbillamt AS [TOTAL PRICE],b.Billpaid AS [PAID AMOUNT],b.Billdue AS [PENDING AMOUNT],b.Billdate AS [BILL DATE],b.PaymentMode AS [PAY MODE],sum(Qty)  AS [TOTAL QTY],b.NxtServieDt AS [NEXT SERVICE DATE],'PRINT' as [DUPLICATE BILL ],b.FyearId as [FYEARID] ,'EDIT' as [BILL] " +
                                    "From billdtls bd inner join bill b on bd.billno=b.billno " +
                                    " inner join CustomerMaster ci on b.Custid=ci.Custid inner join ProductDtls pd on pd.Itemname=bd.itemname " +
                                     "  where b.flag='A' AND BD.flag='A'  and pd.Itemname=N'" + EscapeSql(txtCustomerName.Text.Trim()) + "'  " + ActiveYearForDtls + "  ";
                                search = "  where B.flag='A' and exists (select 1 from BillDtls bd inner join ProductDtls pd on pd.Itemname=bd.Itemname where bd.BillNo=b.BillNo AND BD.flag='A' and pd.Itemname=N'" + EscapeSql(txtCustomerName.Text.Trim()) + "' " + ActiveYearForDtls + ")  ";
                            }
                            else
                            {
                                conditionentry = "select b.Billno AS [BILL NO],ci.Custname AS [CLIENT NAME],ci.Contno AS [CLIENT CONTACT],b.Finalbillamt AS [TOTAL PRICE],b.Billpaid AS [PAID AMOUNT],b.Billdue AS [PENDING AMOUNT],b.Billdate AS [BILL DATE],b.PaymentMode AS [PAY MODE],sum(Qty)  AS [TOTAL QTY],b.NxtServieDt AS [NEXT SERVICE DATE],'PRINT' as [DUPLICATE BILL ],b.FyearId as [FYEARID] ,'EDIT' as [BILL] " +
                                    "From billdtls bd inner join bill b on bd.billno=b.billno " +
                                    " inner join CustomerMaster ci on b.Custid=ci.Custid inner join ProductDtls pd on pd.Itemname=bd.itemname " +
                                     "  where b.flag='A' AND BD.flag='A' " + ActiveYearForDtls + "  ";
                                search = "  where B.flag='A' and exists (select 1 from BillDtls bd inner join ProductDtls pd on pd.Itemname=bd.Itemname where bd.BillNo=b.BillNo AND BD.flag='A' " + ActiveYearForDtls + ")  ";
                            }
                        }
                        else if (cbSearchCriteria.Text == "DATE AND CASH")
                        {
                            // The payment-mode criteria also filter the totals, so the other mode
                            // totals come out as 0: under DATE AND CASH the cheque total only
                            // counts PARTIAL PAYMENT bills, and those are excluded by the CASH
                            // test.
                            conditionentry = "    where CAST(b.billdate as date) between CONVERT(CHAR(23),CONVERT(DATETIME,'" + fdate + "',103),121) and CONVERT(CHAR(23),CONVERT(DATETIME,'" + tdate + "',103),121) AND B.flag='A'AND BD.flag='A' " + ActiveYearForDtls + " and PaymentMode='CASH'  ";
                            search = "    where CAST(b.billdate as date) between CONVERT(CHAR(23),CONVERT(DATETIME,'" + fdate + "',103),121) and CONVERT(CHAR(23),CONVERT(DATETIME,'" + tdate + "',103),121) AND B.flag='A' " + ActiveYear + " and PaymentMode='CASH'  ";
                        }
                        else if (cbSearchCriteria.Text == "DATE AND CHEQUE")
                        {
                            conditionentry = "    where CAST(b.billdate as date) between CONVERT(CHAR(23),CONVERT(DATETIME,'" + fdate + "',103),121) and CONVERT(CHAR(23),CONVERT(DATETIME,'" + tdate + "',103),121) AND B.flag='A'AND BD.flag='A' " + ActiveYearForDtls + " and PaymentMode='CHEQUE'  ";
                            search = "    where CAST(b.billdate as date) between CONVERT(CHAR(23),CONVERT(DATETIME,'" + fdate + "',103),121) and CONVERT(CHAR(23),CONVERT(DATETIME,'" + tdate + "',103),121) AND B.flag='A' " + ActiveYear + " and PaymentMode='CHEQUE'  ";
                        }
                        else if (cbSearchCriteria.Text == "DATE AND BANK")
                        {
                            conditionentry = "  where CAST(b.billdate as date) between CONVERT(CHAR(23),CONVERT(DATETIME,'" + fdate + "',103),121) and CONVERT(CHAR(23),CONVERT(DATETIME,'" + tdate + "',103),121) AND B.flag='A'AND BD.flag='A' " + ActiveYearForDtls + " and PaymentMode='BANK'  ";
                            search = "  where CAST(b.billdate as date) between CONVERT(CHAR(23),CONVERT(DATETIME,'" + fdate + "',103),121) and CONVERT(CHAR(23),CONVERT(DATETIME,'" + tdate + "',103),121) AND B.flag='A' " + ActiveYear + " and PaymentMode='BANK'  ";
                        }
                        else if (cbSearchCriteria.Text == "DATE AND CREDIT")
                        {
                            conditionentry = "   where CAST(b.billdate as date) between CONVERT(CHAR(23),CONVERT(DATETIME,'" + fdate + "',103),121) and CONVERT(CHAR(23),CONVERT(DATETIME,'" + tdate + "',103),121) AND B.flag='A'AND BD.flag='A' " + ActiveYearForDtls + " and PaymentMode='CREDIT'  ";
                            search = "   where CAST(b.billdate as date) between CONVERT(CHAR(23),CONVERT(DATETIME,'" + fdate + "',103),121) and CONVERT(CHAR(23),CONVERT(DATETIME,'" + tdate + "',103),121) AND B.flag='A' " + ActiveYear + " and PaymentMode='CREDIT'  ";
                        }
                        else if (cbSearchCriteria.Text == "DATE AND TIME")
                        {
                            // Filters first on whole dates and then on the exact datetime range
                            // with hour-truncated times, so only bills between the two times on
                            // those dates are listed.
                            conditionentry = "  where CAST(b.billdate as date) between CONVERT(CHAR(23),CONVERT(DATETIME,'" + fdate + "',103),121) and CONVERT(CHAR(23),CONVERT(DATETIME,'" + tdate + "',103),121) AND B.flag='A'AND BD.flag='A' and  billdate between '" + dateTimePickerFromDate.Value.ToString("yyyy-MM-dd") + "  " + Starttime + "' and '" + dateTimePickerToDate.Value.ToString("yyyy-MM-dd") + "  " + Endtime + "' " + ActiveYearForDtls + " ";
                            search = "  where CAST(b.billdate as date) between CONVERT(CHAR(23),CONVERT(DATETIME,'" + fdate + "',103),121) and CONVERT(CHAR(23),CONVERT(DATETIME,'" + tdate + "',103),121) AND B.flag='A' and  billdate between '" + dateTimePickerFromDate.Value.ToString("yyyy-MM-dd") + "  " + Starttime + "' and '" + dateTimePickerToDate.Value.ToString("yyyy-MM-dd") + "  " + Endtime + "' " + ActiveYear + " ";
                        }


                        // The totals are taken here, before the pending filter and the GROUP BY
                        // are added, so the footer covers all matching bills even when PENDING AMT
                        // is selected.
                        PartialPaymentSum(search);


                        // PENDING AMT keeps only bills that still have an amount due; ALL adds no
                        // condition.
                        if (cbPendingStatus.SelectedItem.ToString() == "PENDING AMT")
                        {
                            conditionentry += " AND Billdue>0";
                        }

                        // Every column of the select that is not summed is grouped, plus UserId
                        // and Billid; Billid is what lets the Bill_No order work after grouping.
                        // The product selects share this clause, so their column lists must stay
                        // in step with it.
                        conditionentry = conditionentry + " GROUP BY B.BillNo,ci.Custname ,ci.Contno ,b.Finalbillamt ,b.Billpaid ,b.Billdue ,b.Billdate ,b.PaymentMode ,NxtServieDt,B.FYearId,B.UserId,Billid " + OrderBy + " ";
                        if (cbSearchCriteria.Text != "DATE AND PRODUCT NAME" && cbSearchCriteria.Text != "PRODUCT NAME")
                        {
                            conditionentry = query + conditionentry;
                        }
                    }
                    else
                    {
                        // The grouped layouts have no branch for these criteria, so the run stops
                        // before any query is made. DATE AND TIME has a branch in HOUR WISE only.
                        if (cbSearchCriteria.Text == "CUSTOMER" || cbSearchCriteria.Text == "USER" || cbSearchCriteria.Text == "DATE AND CASH" || cbSearchCriteria.Text == "DATE AND CHEQUE" || cbSearchCriteria.Text == "DATE AND BANK" || cbSearchCriteria.Text == "DATE AND CREDIT"
                            || cbSearchCriteria.Text == "CONTACT NO" || cbSearchCriteria.Text == "DATE AND PRODUCT NAME" || cbSearchCriteria.Text == "PRODUCT NAME" || (cbSearchCriteria.Text == "DATE AND TIME" && cbFillterBy.Text != "HOUR WISE"))
                        {
                            MessageBox.Show("Please Change Search Criteria");
                            return;
                        }

                        // The grouped layouts here take only DATE, DATE AND CUSTOMER NAME or DATE
                        // AND USER NAME; the check above has already turned every other criterion
                        // away.
                        if (cbFillterBy.Text == "DATE WISE")
                        {
                            // The CTE keeps only rows with SendSms='0' and Flag='A'. floor on the
                            // float form of a datetime drops the time-of-day fraction, so 2.75
                            // (day 2, 18:00) becomes 2.0 (midnight). Grouping by BILLDATE then
                            // gives one row per calendar day. t1 is aliased b, which the
                            // customer and user conditions join on.
                            query = ";WITH t1 AS (SELECT TOTALBILLAMT,BILLDISCOUNT,FINALBILLAMT,BILLPAID,BILLDUE, cast(floor(cast(Billdate as float)) as datetime) AS BILLDATE,BILLID,UserId,custid,Flag FROM BILL WHERE   SendSms='0'  AND Flag='A' ) "
                                +
                            "SELECT  SUM(Totalbillamt) AS [TOTAL BILLAMT],SUM(Billdiscount) AS [BILL DISCOUNT],SUM(Finalbillamt) AS [FINAL BILLAMT] ,SUM(BILLPAID) AS [BILL PAID],SUM(Billdue) AS [BILL DUE], CAST(FLOOR(CAST(Billdate AS float)) AS DATETIME) AS [BILL DATE] FROM    T1 b   ";

                            // The grouped layouts filter only on Flag and the dates, without
                            // ActiveYear, so they include every financial year that falls inside
                            // the range.
                            if (cbSearchCriteria.Text == "DATE")
                            {
                                conditionentry = "  WHERE Flag='A' and CAST(Billdate as date) between Convert(date,'" + fdate + "',103) and Convert(date,'" + tdate + "',103) ";
                            }
                            else if (cbSearchCriteria.Text == "DATE AND CUSTOMER NAME")
                            {
                                if (txtCustomerName.Text != string.Empty && txtCustomerName.Text != "--Select--")
                                {
                                    // The left outer join followed by a where test on cm keeps
                                    // only the bills of that customer.
                                    conditionentry = "  left Outer join CustomerMaster cm on cm.CustId=b.custid WHERE Flag='A' and CAST(Billdate as date) between Convert(date,'" + fdate + "',103) and Convert(date,'" + tdate + "',103) and cm.CustName='" + EscapeSql(txtCustomerName.Text) + "'";

                                }
                                else
                                {
                                    conditionentry = "  left Outer join CustomerMaster cm on cm.CustId=b.custid WHERE Flag='A' and CAST(Billdate as date) between Convert(date,'" + fdate + "',103) and Convert(date,'" + tdate + "',103) ";
                                }
                            }
                            else if (cbSearchCriteria.Text == "DATE AND USER NAME")
                            {
                                if (txtCustomerName.Text != string.Empty && txtCustomerName.Text != "--Select--")
                                {
                                    conditionentry = "  left Outer join UserMaster um on um.Userid=b.Userid WHERE Flag='A' and CAST(Billdate as date) between Convert(date,'" + fdate + "',103) and Convert(date,'" + tdate + "',103) and um.Username='" + EscapeSql(txtCustomerName.Text) + "'";
                                }
                                else
                                {
                                    conditionentry = "  left Outer join UserMaster um on um.Userid=b.Userid WHERE Flag='A' and CAST(Billdate as date) between Convert(date,'" + fdate + "',103) and Convert(date,'" + tdate + "',103)";
                                }
                            }

                            // The totals use the same join-and-where text against the bill table
                            // directly, so the CTE's SendSms condition does not apply to them.
                            PartialPaymentSum(conditionentry);


                            conditionentry = query + conditionentry;
                            conditionentry += "GROUP BY BILLDATE";
                        }
                        else if (cbFillterBy.Text == "MONTH WISE")
                        {
                            // Rows are keyed by month number alone, so the same month in two years
                            // of the range falls into one row: month 4 of both years shows as one
                            // MONTH 4 row. The To Date picker is hidden in this layout, but its
                            // value still closes the range.
                            query = "SELECT  SUM(Totalbillamt) AS [TOTAL BILLAMT],SUM(Billdiscount) AS [BILL DISCOUNT],SUM(Finalbillamt) AS [FINAL BILLAMT] ,SUM(BILLPAID) AS [BILL PAID],SUM(Billdue) AS [BILL DUE], DATEPART(MONTH,Billdate) AS MONTH from bill b ";
                            if (cbSearchCriteria.Text == "DATE")
                            {
                                conditionentry = " where Flag='A' and CAST(Billdate as date) between Convert(date,'" + fdate + "',103) and Convert(date,'" + tdate + "',103) ";
                            }
                            else if (cbSearchCriteria.Text == "DATE AND CUSTOMER NAME")
                            {
                                if (txtCustomerName.Text != string.Empty && txtCustomerName.Text != "--Select--")
                                {
                                    conditionentry = " left Outer join CustomerMaster cm on cm.CustId=b.custid where Flag='A' and CAST(Billdate as date) between Convert(date,'" + fdate + "',103) and Convert(date,'" + tdate + "',103) and cm.CustName='" + EscapeSql(txtCustomerName.Text) + "' ";
                                }
                                else
                                {
                                    conditionentry = " left Outer join CustomerMaster cm on cm.CustId=b.custid where Flag='A' and CAST(Billdate as date) between Convert(date,'" + fdate + "',103) and Convert(date,'" + tdate + "',103) ";
                                }
                            }
                            else if (cbSearchCriteria.Text == "DATE AND USER NAME")
                            {
                                if (txtCustomerName.Text != string.Empty && txtCustomerName.Text != "--Select--")
                                {
                                    conditionentry = " left Outer join UserMaster um on um.Userid=b.Userid where Flag='A' and CAST(Billdate as date) between Convert(date,'" + fdate + "',103) and Convert(date,'" + tdate + "',103) and um.Username='" + EscapeSql(txtCustomerName.Text) + "' ";
                                }
                                else
                                {
                                    conditionentry = " left Outer join UserMaster um on um.Userid=b.Userid where Flag='A' and CAST(Billdate as date) between Convert(date,'" + fdate + "',103) and Convert(date,'" + tdate + "',103) ";
                                }
                            }
                            PartialPaymentSum(conditionentry);


                            conditionentry = query + conditionentry;
                            conditionentry += " GROUP BY DATEPART(MONTH,Billdate)  ";

                        }
                        else if (cbFillterBy.Text == "YEAR WISE")
                        {

                            // One row per calendar year in the range. The column order differs
                            // from the other layouts, with BILL PAID before FINAL BILLAMT.
                            query = "select sum(Totalbillamt) as [TOTAL BILLAMT],sum(Billdiscount) as [BILL DISCOUNT],sum(Billpaid) as [BILL PAID] ,sum(Billdue) as [BILL DUE],sum(Finalbillamt)as [FINAL BILLAMT],DATEPART(YEAR,Billdate) AS YEAR  from Bill b ";
                            if (cbSearchCriteria.Text == "DATE")
                            {
                                conditionentry = "  where Flag='A' and CAST(Billdate as date) between Convert(date,'" + fdate + "',103) and Convert(date,'" + tdate + "',103) ";
                            }
                            else if (cbSearchCriteria.Text == "DATE AND CUSTOMER NAME")
                            {
                                if (txtCustomerName.Text != string.Empty && txtCustomerName.Text != "--Select--")
                                {
                                    conditionentry = " left Outer join CustomerMaster cm on cm.CustId=b.custid where Flag='A' and CAST(Billdate as date) between Convert(date,'" + fdate + "',103) and Convert(date,'" + tdate + "',103)  and cm.CustName='" + EscapeSql(txtCustomerName.Text) + "' ";
                                }
                                else
                                {
                                    conditionentry = "  left Outer join CustomerMaster cm on cm.CustId=b.custid where Flag='A' and CAST(Billdate as date) between Convert(date,'" + fdate + "',103) and Convert(date,'" + tdate + "',103) ";
                                }
                            }
                            else if (cbSearchCriteria.Text == "DATE AND USER NAME")
                            {
                                if (txtCustomerName.Text != string.Empty && txtCustomerName.Text != "--Select--")
                                {
                                    conditionentry = " left Outer join UserMaster um on um.Userid=b.Userid where Flag='A' and CAST(Billdate as date) between Convert(date,'" + fdate + "',103) and Convert(date,'" + tdate + "',103)  and um.Username='" + EscapeSql(txtCustomerName.Text) + "' ";
                                }
                                else
                                {
                                    conditionentry = " left Outer join UserMaster um on um.Userid=b.Userid where Flag='A' and CAST(Billdate as date) between Convert(date,'" + fdate + "',103) and Convert(date,'" + tdate + "',103) ";
                                }
                            }

                            PartialPaymentSum(conditionentry);


                            conditionentry = query + conditionentry;
                            conditionentry += "  GROUP BY DATEPART(YEAR,Billdate)";
                        }
                        else if (cbFillterBy.Text == "HOUR WISE")
                        {
                            // HOUR WISE needs DATE AND TIME, which
                            // cbFillterBy_SelectedIndexChanged forces. Rows are grouped by day,
                            // hour and date, but only the date is selected, so each row is one
                            // hour of one day with no hour column. No footer totals are computed
                            // for this layout, so the labels keep the values of the last run.
                            if (cbSearchCriteria.Text == "DATE AND TIME")
                            {
                                conditionentry = "SELECT   SUM(Totalbillamt) AS [TOTAL BILLAMT],SUM(Billdiscount) AS [BILL DISCOUNT],SUM(Finalbillamt) AS [FINAL BILLAMT] ,SUM(BILLPAID) AS [BILL PAID],SUM(Billdue)  AS [BILL DUE],  CAST(billdate AS date) AS [BILL DATE] FROM bill WHERE   SendSms='0' AND Flag='A' AND billdate between '" + dateTimePickerFromDate.Value.ToString("yyyy-MM-dd") + "  " + Starttime + "' and '" + dateTimePickerToDate.Value.ToString("yyyy-MM-dd") + "  " + Endtime + "' GROUP BY  DATEPART(day, [Billdate]), DATEPART(hour, [billdate]),CAST(billdate AS date) order by CAST(billdate AS date)";
                            }
                            else
                            {
                                // Reached when HOUR WISE runs with a date criterion, which the
                                // forced selection in cbFillterBy_SelectedIndexChanged normally
                                // prevents.
                                MessageBox.Show("Please Select Time");
                                return;
                            }

                        }
                    }



                    // Runs whichever query was assembled: for DEFAULT the prefixed conditionentry
                    // or the product select as it was built, otherwise the grouped query.
                    dt = objdal.GetDataTable(conditionentry);

                    if (dt.Rows.Count > 0)
                    {
                        // The new table replaces the cleared one as the grid's DataSource.
                        dataGridViewReport.DataSource = dt;
                        if (cbFillterBy.Text == "DEFAULT")
                        {
                            string[] RightAlignment = new string[] { "TOTAL PRICE", "PAID AMOUNT", "PENDING AMOUNT" };
                            // Money columns are right-aligned. FYEARID stays in the table for the
                            // cell clicks but is hidden from view.
                            objdal.GridRightAlignmentColCell(dataGridViewReport, RightAlignment);
                            string[] col = new string[] { "FYEARID" };
                            objdal.GridColumnVisibleFalse(dataGridViewReport, col);
                        }
                        else
                        {
                            string[] RightAlignment = new string[] { "TOTAL BILLAMT", "BILL DISCOUNT", "FINAL BILLAMT", "BILL PAID", "BILL DUE" };
                            objdal.GridRightAlignmentColCell(dataGridViewReport, RightAlignment);
                        }
                    }
                    else
                    {
                        MessageBox.Show("Record Not Found");
                    }
                    // Counts the bound rows; an empty result shows 0 because the grid still holds
                    // the cleared table.
                    lblTotalRecords.Text = dataGridViewReport.Rows.Count.ToString();
                }
            }
            catch (Exception ex)
            {
                DataAccessClass.SendExcepToDB(ex);
                MessageBox.Show(ex.Message);
            }

        }
        /// <summary>
        /// Prints the listed bills with their lines through BillReportWithDetails.rpt. Every
        /// criterion selects bill, line and customer rows filtered by ActiveYearForDtls, and an
        /// active-line test is appended after every branch. As in btnPrint_Click, the grid must
        /// have rows and the dates must be in order.
        /// </summary>
        private void btndetails_Click(object sender, EventArgs e)
        {
            try
            {
                string query;
                string Starttime = "00:00:00.000", Endtime = "00:00:00.000";

                Starttime = dateTimePickerFromTime.Value.AddMinutes(-dateTimePickerFromTime.Value.Minute).ToString("hh:mm:ss tt");
                Endtime = dateTimePickerToTime.Value.AddMinutes(-dateTimePickerToTime.Value.Minute).ToString("hh:mm:ss tt");
                string fdate;
                string tdate;
                if (dataGridViewReport.Rows.Count != 0)
                {
                    fdate = dateTimePickerFromDate.Text;
                    tdate = dateTimePickerToDate.Text;
                    DateTime FrmDate;
                    DateTime TODate;
                    FrmDate = Convert.ToDateTime(fdate);
                    TODate = Convert.ToDateTime(tdate);
                    if (FrmDate > TODate)
                    {
                        MessageBox.Show("Please enter valid dates !");
                    }
                    else
                    {
                        objdal.dtTransactionForDataSet.Clear();
                        string TableName = "";
                        TableName = "CompanyDtls";
                        query = "SELECT * FROM CompanyDtls ";
                        objdal.dtTransactionForDataSet.Rows.Add(TableName, query);

                        if (cbOrderBy.Text == "Bill_No")
                        {
                            OrderBy = " order by Billid";
                        }
                        else if (cbOrderBy.Text == "Bill_Date")
                        {
                            OrderBy = " order by Billdate";
                        }
                        else
                        {
                            OrderBy = "";
                        }
                        if (cbSearchCriteria.Text == "DATE AND CUSTOMER NAME")
                        {
                            if (txtCustomerName.Text != string.Empty && txtCustomerName.Text != "--Select--")
                            {
                                query = "SELECT * FROM Bill b inner join BillDtls bd on bd.Billno=b.Billno " +
                                    " inner join CustomerMaster ci on ci.Custid=b.Custid " +
                                    "where CAST(b.billdate as date) between CONVERT(CHAR(23),CONVERT(DATETIME,'" + fdate + "',103),121) and CONVERT(CHAR(23),CONVERT(DATETIME,'" + tdate + "',103),121) AND b.flag='A' and ci.Custname=N'" + EscapeSql(txtCustomerName.Text.Trim()) + "' " + ActiveYearForDtls + "  ";
                            }
                            else
                            {
                                query = "SELECT * FROM Bill b inner join BillDtls bd on bd.Billno=b.Billno  inner join CustomerMaster ci on ci.Custid=b.Custid where CAST(b.billdate as date) between CONVERT(CHAR(23),CONVERT(DATETIME,'" + fdate + "',103),121) and CONVERT(CHAR(23),CONVERT(DATETIME,'" + tdate + "',103),121) AND b.flag='A' " + ActiveYearForDtls + "  ";
                            }
                        }
                        else if (cbSearchCriteria.Text == "DATE")
                        {
                            query = "SELECT * FROM Bill b inner join BillDtls bd on bd.Billno=b.Billno inner join CustomerMaster ci on ci.Custid=b.Custid where CAST(b.billdate as date) between CONVERT(CHAR(23),CONVERT(DATETIME,'" + fdate + "',103),121) and CONVERT(CHAR(23),CONVERT(DATETIME,'" + tdate + "',103),121) AND b.flag='A' " + ActiveYearForDtls + "  ";
                        }
                        else if (cbSearchCriteria.Text == "CUSTOMER")
                        {
                            if (txtCustomerName.Text != string.Empty && txtCustomerName.Text != "--Select--")
                            {
                                query = "SELECT * FROM Bill b inner join BillDtls bd on bd.Billno=b.Billno inner join CustomerMaster ci on ci.Custid=b.Custid where b.flag='A' and ci.Custname=N'" + EscapeSql(txtCustomerName.Text.Trim()) + "' " + ActiveYearForDtls + "  ";

                            }
                            else
                            {
                                query = "SELECT * FROM Bill b inner join BillDtls bd on bd.Billno=b.Billno inner join CustomerMaster ci on ci.Custid=b.Custid where b.flag='A' " + ActiveYearForDtls + "  ";
                            }

                        }
                        else if (cbSearchCriteria.Text == "CONTACT NO")
                        {
                            if (txtCustomerName.Text != string.Empty && txtCustomerName.Text != "--Select--")
                            {
                                query = "SELECT * FROM Bill b inner join BillDtls bd on bd.Billno=b.Billno inner join CustomerMaster ci on ci.Custid=b.Custid where b.flag='A' and ci.Contno=N'" + EscapeSql(txtCustomerName.Text.Trim()) + "' " + ActiveYearForDtls + "  ";

                            }
                            else
                            {
                                query = "SELECT * FROM Bill b inner join BillDtls bd on bd.Billno=b.Billno inner join CustomerMaster ci on ci.Custid=b.Custid where b.flag='A' " + ActiveYearForDtls + "  ";
                            }

                        }
                        else if (cbSearchCriteria.Text == "DATE AND USER NAME")
                        {
                            if (txtCustomerName.Text != string.Empty && txtCustomerName.Text != "--Select--")
                            {
                                // The user criteria here join UserMaster on the line's UserId,
                                // while the grid and the plain print use the bill's UserId.
                                query = "SELECT * FROM Bill b inner join BillDtls bd on bd.Billno=b.Billno inner join CustomerMaster ci on ci.Custid=b.Custid  inner join UserMaster um on bd.UserId=um.Userid " +
                       "where CAST(b.billdate as date) between CONVERT(CHAR(23),CONVERT(DATETIME,'" + fdate + "',103),121) and CONVERT(CHAR(23),CONVERT(DATETIME,'" + tdate + "',103),121) AND b.flag='A' and um.Username=N'" + EscapeSql(txtCustomerName.Text.Trim()) + "'  " + ActiveYearForDtls + "  ";
                            }
                            else
                            {
                                query = "SELECT * FROM Bill b inner join BillDtls bd on bd.Billno=b.Billno inner join CustomerMaster ci on ci.Custid=b.Custid  inner join UserMaster um on bd.UserId=um.Userid " +
                                           "where CAST(b.billdate as date) between CONVERT(CHAR(23),CONVERT(DATETIME,'" + fdate + "',103),121) and CONVERT(CHAR(23),CONVERT(DATETIME,'" + tdate + "',103),121) AND b.flag='A' " + ActiveYearForDtls + "  ";
                            }
                        }
                        else if (cbSearchCriteria.Text == "DATE AND PRODUCT NAME")
                        {
                            if (txtCustomerName.Text != string.Empty && txtCustomerName.Text != "--Select--")
                            {
                                query = "select * from Billdtls bd inner join bill b on b.Billno=bd.billno " +
                               "inner join CustomerMaster ci on ci.Custid=b.Custid " +
                               "inner join productdtls pd on pd.itemname=bd.itemname where CAST(b.billdate as date) between CONVERT(CHAR(23),CONVERT(DATETIME,'" + fdate + "',103),121) and CONVERT(CHAR(23),CONVERT(DATETIME,'" + tdate + "',103),121) AND b.flag='A' and pd.itemname=N'" + EscapeSql(txtCustomerName.Text.Trim()) + "'  " + ActiveYearForDtls + "  ";

                            }
                            else
                            {
                                query = "select * from Billdtls bd inner join bill b on b.Billno=bd.billno " +
                                "inner join CustomerMaster ci on ci.Custid=b.Custid " +
                                 "inner join productdtls pd on pd.itemname=bd.itemname where CAST(b.billdate as date) between CONVERT(CHAR(23),CONVERT(DATETIME,'" + fdate + "',103),121) and CONVERT(CHAR(23),CONVERT(DATETIME,'" + tdate + "',103),121) AND b.flag='A' " + ActiveYearForDtls + "  ";
                            }

                        }
                        else if (cbSearchCriteria.Text == "PRODUCT NAME")
                        {
                            if (txtCustomerName.Text != string.Empty && txtCustomerName.Text != "--Select--")
                            {
                                query = " select * from Billdtls bd inner join bill b on b.Billno=bd.billno " +
                                            "inner join CustomerMaster ci on ci.Custid=b.Custid " +
                                            " inner join productdtls pd on pd.itemname=bd.itemname where  b.flag='A' and pd.itemname=N'" + EscapeSql(txtCustomerName.Text.Trim()) + "' " + ActiveYearForDtls + "  ";

                            }
                            else
                            {
                                query = " select * from Billdtls bd inner join bill b on b.Billno=bd.billno " +
                                            "inner join CustomerMaster ci on ci.Custid=b.Custid " +
                                            " inner join productdtls pd on pd.itemname=bd.itemname where  b.flag='A' " + ActiveYearForDtls + "  ";
                            }
                        }
                        else if (cbSearchCriteria.Text == "USER")
                        {
                            if (txtCustomerName.Text != string.Empty && txtCustomerName.Text != "--Select--")
                            {
                                query = "SELECT * FROM Bill b inner join BillDtls bd on bd.Billno=b.Billno inner join CustomerMaster ci on ci.Custid=b.Custid inner join UserMaster um on bd.UserId=um.Userid where b.flag='A' and um.Username=N'" + EscapeSql(txtCustomerName.Text.Trim()) + "' " + ActiveYearForDtls + "  ";
                            }
                            else
                            {
                                query = "SELECT * FROM Bill b inner join BillDtls bd on bd.Billno=b.Billno inner join CustomerMaster ci on ci.Custid=b.Custid inner join UserMaster um on bd.UserId=um.Userid where b.flag='A' " + ActiveYearForDtls + "  ";
                            }
                        }
                        else if (cbSearchCriteria.Text == "DATE AND CASH")
                        {
                            query = "SELECT * FROM Bill b inner join BillDtls bd on bd.Billno=b.Billno inner join CustomerMaster ci on ci.Custid=b.Custid where CAST(b.billdate as date) between CONVERT(CHAR(23),CONVERT(DATETIME,'" + fdate + "',103),121) and CONVERT(CHAR(23),CONVERT(DATETIME,'" + tdate + "',103),121) AND b.flag='A' AND PaymentMode='CASH' " + ActiveYearForDtls + "  ";
                        }
                        else if (cbSearchCriteria.Text == "DATE AND CHEQUE")
                        {
                            query = "SELECT * FROM Bill b inner join BillDtls bd on bd.Billno=b.Billno inner join CustomerMaster ci on ci.Custid=b.Custid where CAST(b.billdate as date) between CONVERT(CHAR(23),CONVERT(DATETIME,'" + fdate + "',103),121) and CONVERT(CHAR(23),CONVERT(DATETIME,'" + tdate + "',103),121) AND b.flag='A' AND PaymentMode='CHEQUE' " + ActiveYearForDtls + "  ";
                        }

                        else if (cbSearchCriteria.Text == "DATE AND NEFT/IMPS" || cbSearchCriteria.Text == "DATE AND BANK")
                        {
                            query = "SELECT * FROM Bill b inner join BillDtls bd on bd.Billno=b.Billno inner join CustomerMaster ci on ci.Custid=b.Custid where CAST(b.billdate as date) between CONVERT(CHAR(23),CONVERT(DATETIME,'" + fdate + "',103),121) and CONVERT(CHAR(23),CONVERT(DATETIME,'" + tdate + "',103),121) AND b.flag='A' AND PaymentMode='BANK' " + ActiveYearForDtls + "  ";
                        }
                        else if (cbSearchCriteria.Text == "DATE AND CARD PAYMENT")
                        {
                            query = "SELECT * FROM Bill b inner join BillDtls bd on bd.Billno=b.Billno inner join CustomerMaster ci on ci.Custid=b.Custid where CAST(b.billdate as date) between CONVERT(CHAR(23),CONVERT(DATETIME,'" + fdate + "',103),121) and CONVERT(CHAR(23),CONVERT(DATETIME,'" + tdate + "',103),121) AND b.flag='A' AND PaymentMode='CARD PAYMENT' " + ActiveYearForDtls + "  ";
                        }
                        else if (cbSearchCriteria.Text == "DATE AND CREDIT")
                        {
                            query = "SELECT * FROM Bill b inner join BillDtls bd on bd.Billno=b.Billno inner join CustomerMaster ci on ci.Custid=b.Custid where CAST(b.billdate as date) between CONVERT(CHAR(23),CONVERT(DATETIME,'" + fdate + "',103),121) and CONVERT(CHAR(23),CONVERT(DATETIME,'" + tdate + "',103),121) AND b.flag='A' AND PaymentMode='CREDIT' " + ActiveYearForDtls + "  ";
                        }
                        else if (cbSearchCriteria.Text == "DATE AND TIME")
                        {
                            query = "SELECT * FROM Bill b inner join BillDtls bd on bd.Billno=b.Billno inner join CustomerMaster ci on ci.Custid=b.Custid where billdate between '" + dateTimePickerFromDate.Value.ToString("yyyy-MM-dd") + "  " + Starttime + "' and '" + dateTimePickerToDate.Value.ToString("yyyy-MM-dd") + "  " + Endtime + "'  AND b.flag='A' " + ActiveYearForDtls + "   ";
                        }

                        // Appended after every branch, so each query above must end inside its
                        // where clause. The product queries also name BillDtls bd, so the test
                        // applies there too.
                        query = query + " AND bd.Flag='A'";
                        TableName = "BillReport";
                        objdal.dtTransactionForDataSet.Rows.Add(TableName, query);

                        DataSet ds;
                        ds = objdal.GetDataSet(objdal.dtTransactionForDataSet);
                        objdal.Print(ds, "BillReportWithDetails.rpt");
                    }
                }
                else
                {
                    MessageBox.Show("No Data for printing !");
                }

            }
            catch (Exception e1)
            {
                DataAccessClass.SendExcepToDB(e1);
                MessageBox.Show(e1.Message);
            }
        }

        #endregion

        #region -- CONTROL VALUE CHANGED --
        private void dateTimePickerFromDate_ValueChanged(object sender, EventArgs e)
        {
        }

        #endregion

        #region COMBO BOX AUTOCOMPLETE

        /// <summary>
        /// Reloads txtCustomerName and its autocomplete list for the criterion (user names,
        /// customer names, active product names or contact numbers) and sets the label to match.
        /// Other criteria leave the previous list in place; visibility hides the combo for the
        /// date-only ones.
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
                    objdal.bindComboBox(txtCustomerName, "Itemname", "ProductDtls where Flag='A'");
                    objdal.AutoComplete(txtCustomerName, "SELECT Distinct Itemname FROM ProductDtls where Flag='A'");
                    lblName.Text = "PRODUCT NAME";
                }
                else if (cbSearchCriteria.Text == "CONTACT NO")
                {
                    objdal.bindComboBox(txtCustomerName, "custid", "Contno", "CustomerMaster");
                    objdal.AutoComplete(txtCustomerName, "select Distinct Contno from CustomerMaster");
                }
            }
            catch (Exception ex)
            {
                DataAccessClass.SendExcepToDB(ex);
                MessageBox.Show(ex.Message);
            }
        }

        #endregion

        #region TEXT BOX KEYPRESS AND KEYDOWN

        /// <summary>
        /// Upper-cases the first character typed, then applies objdal's single-quote key check.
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
        /// Enter moves focus to the Generate button, so a further Enter presses it.
        /// </summary>
        private void txtCustomerName_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                btnGenerateReport.Select();
            }
        }
        #endregion

        #region RADIO BUTTON TEXT CHANGED

        /// <summary>
        /// This handler and the other radio handlers only re-run visibility for the current
        /// criterion.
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

        #region DATAGRIDVIEW BUTTON CLICK
        /// <summary>
        /// Reads the clicked row, resolves the customer id, then acts on the clicked column.
        /// DUPLICATE BILL prints a duplicate. BILL opens BillEdit when the row is in the logged-in
        /// year. SEND ON sends a message and prints with a PDF copy. The named cells exist only in
        /// the DEFAULT layout; in a grouped layout the cell lookup throws and the catch shows the
        /// message.
        /// </summary>
        private void dataGridViewReport_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Header clicks have row index -1 and carry no bill.
                if (e.RowIndex == -1)  //WHEN GRID HEADER CLICKED 
                {
                    return;
                }
                else if (e.ColumnIndex == -1)//WHEN GRID SCROLLING CELLS CLICKED 
                {
                    return;
                }
                // Convert.ToString turns DBNull into an empty string, so a blank cell gives empty
                // values rather than an exception.
                CustName = Convert.ToString(dataGridViewReport.Rows[e.RowIndex].Cells["CLIENT NAME"].Value);
                contno = Convert.ToString(dataGridViewReport.Rows[e.RowIndex].Cells["CLIENT CONTACT"].Value);
                
                BillNo = Convert.ToString(dataGridViewReport.Rows[e.RowIndex].Cells["BILL NO"].Value);
                Fyearid = Convert.ToString(dataGridViewReport.Rows[e.RowIndex].Cells["FYEARID"].Value);
                // Looks up the active bill's customer by bill number and year. If none is found,
                // it falls back to the CustomerMaster row with the row's client name.
                Cust = objCu.getvalue("Select CustId from bill where BillNo=N'" + BillNo + "' and FYearId='" + Fyearid + "' and Flag='A'");
                if (string.IsNullOrEmpty(Cust))
                {
                    Cust = objCu.getvalue("Select CustId from CustomerMaster where CustName=N'" + EscapeSql(CustName) + "'");
                }
                CurFyearID = objdal.FYearId;
                // The column name ends in a space, matching the alias in the DEFAULT select
                // exactly.
                if (dataGridViewReport.Columns[e.ColumnIndex].Name == "DUPLICATE BILL ")
                {
                    if (BillNo == string.Empty)
                    {
                        MessageBox.Show("Please select valid record.");
                    }
                    else
                    {
                        // "True" marks a duplicate print; no PDF copy is written.
                        BillPrintFlag = "True";
                        PrintShowBill();
                    }
                }
                else if (dataGridViewReport.Columns[e.ColumnIndex].Name == "BILL")
                {
                    // Bills of other years can be listed but not edited; a message is shown and
                    // the method stops.
                    if (Fyearid == CurFyearID)
                    {
                        BillEdit bedit = new BillEdit();
                        bedit.FYearId = FYearId;
                        bedit.MdiParent = this.ParentForm;
                        // BillEdit takes the flag, bill number and customer id through static
                        // members, so they are set before Show. Convert.ToInt32 throws if Cust is
                        // empty, and the catch reports it.
                        BillEdit.BillEditFlag = "True";
                        BillEdit.InvoiceNo = BillNo;
                        BillEdit.CustomerId = Convert.ToInt32(Cust);
                        bedit.Show();
                    }
                    else
                    {
                        MessageBox.Show("You Cannot Give permission Do Bill Edit in Previous Finanacial Year");
                        return;
                    }
                }
                // This is not an else branch, but the column names differ, so only one action runs
                // per click.
                if (dataGridViewReport.Columns[e.ColumnIndex].Name == "SEND ON")
                {
                    string TotalBillAmt = Convert.ToString(dataGridViewReport.Rows[e.RowIndex].Cells["TOTAL PRICE"].Value);
                    string PaidAmt = Convert.ToString(dataGridViewReport.Rows[e.RowIndex].Cells["PAID AMOUNT"].Value);
                    string DueAmt = Convert.ToString(dataGridViewReport.Rows[e.RowIndex].Cells["PENDING AMOUNT"].Value);
                    // The message is built from the row's amounts and the company name and sent to
                    // the row's contact number.
                    objdal.SendSmsOnWhatsApp(browserName, contno, "Dear " + CustName + " Your Total Bill Amt is " + TotalBillAmt + ",Paid Amt " + PaidAmt + " and Pending Amt " + DueAmt + " From," + CpName);

                    // "False" makes PrintShowBill also write a PDF named after the bill, such as
                    // BillNo57.pdf for bill 57.
                    BillPrintFlag = "False";
                    PrintShowBill();

                }
                // After any handled click, the grid switches to full-row selection.
                dataGridViewReport.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            }
            catch (Exception ex)
            {
                DataAccessClass.SendExcepToDB(ex);
                MessageBox.Show(ex.Message, this.Text);
            }
        }

        /// <summary>
        /// Sets the text of a named text object in a named section of rd. The cast throws
        /// InvalidCastException when that object is not a text object, so the section and object
        /// names must match the loaded .rpt file.
        /// </summary>
        private void SetReportText(string sectionName, string objectName, string value)
        {
            TextObject textObject = (TextObject)rd.ReportDefinition.Sections[sectionName].ReportObjects[objectName];
            textObject.Text = value;
        }

        /// <summary>
        /// Prints the bill stored by the last row click (BillNo, Fyearid, Cust) in the layout named
        /// by cbBillFormat. The layout families reach the report in different ways: objdal.Print
        /// with a file name; rd loaded with the whole dataset and subreports bound by name; or rd
        /// loaded with separately fetched tables bound by index. A format name that no branch lists
        /// prints nothing and shows no message.
        /// </summary>
        public void PrintShowBill()
        {
            try
            {
                string selectedBillFormat = cbBillFormat.Text;
                // The combo wins only after a real user choice. Otherwise, or when it is empty or
                // holds the placeholder, the format stored for the bill's own year is used.
                if (!isBillFormatUserSelected || string.IsNullOrEmpty(selectedBillFormat) || selectedBillFormat == "--Select--")
                {
                    selectedBillFormat = objCu.getvalue("SELECT BillFormat FROM BillConfig WHERE FYearId='" + Fyearid + "'");
                }
                if (!string.IsNullOrEmpty(selectedBillFormat))
                {
                    // Every branch below tests cbBillFormat.Text, so writing the format back into
                    // the combo is what decides the layout.
                    SetBillFormatText(selectedBillFormat);
                }
                else
                {
                    SetBillFormatText("SIMPLE FORMAT");
                }
                if (string.IsNullOrEmpty(Cust))
                {
                    Cust = objCu.getvalue("Select CustId from bill where BillNo=N'" + BillNo + "' and FYearId='" + Fyearid + "' and Flag='A'");
                }
                // Computed before the query table is cleared. Its SqlSelectAliases adds the
                // previous-due columns to the Bill select of each dataset-based layout below.
                BillPreviousDueHelper.PreviousDueBreakdown previousDueBreakdown = BillPreviousDueHelper.GetPreviousDue(objdal, Cust, Fyearid, BillNo);
                objdal.dtTransactionForDataSet.Clear();
                DataTable dtGstLayout = new DataTable();
                dtGstLayout.Clear();
                string path1 = System.Windows.Forms.Application.StartupPath;
                TableName = "CompanyDtls";
                // CustTypeRate is spliced in as a number, which is why Load replaces an empty rate
                // with 0.
                this.query = "SELECT *," + this.CustTypeRateAmt + " as CustTypeRate FROM CompanyDtls ";

                objdal.dtTransactionForDataSet.Rows.Add(TableName, query);


                TableName = "CustomerMasterLabel";
                query = " SELECT * FROM CustomerMasterLabel";

                objdal.dtTransactionForDataSet.Rows.Add(TableName, query);
                if (cbBillFormat.Text == "SIMPLE FORMAT" || cbBillFormat.Text == "HORIZONTAL" || cbBillFormat.Text == "NORMAL VER" || cbBillFormat.Text == "POLYMER FORMAT" || cbBillFormat.Text == "POLYMER FORMAT2")
                {
                    TableName = "CustomerMaster";
                    // Customer row joined to its opening row for the bill's year.
                    this.StrQuery = "select * from CustomerMaster cm  inner join CustomerOpening co on co.Custid=cm.Custid where co.fYearId='" + Fyearid + "' AND cm.Custid='" + Cust + "' ";

                    objdal.dtTransactionForDataSet.Rows.Add(TableName, StrQuery);
                    TableName = "Bill";
                    // The full outer join to BillConfig on a non-null id pairs each line with
                    // every BillConfig row, and the later bc.FYearId test keeps the row for the
                    // bill's year. BillFlag labels this output as a duplicate copy.
                    this.StrQuery = "SELECT *" + previousDueBreakdown.SqlSelectAliases() + ",'DUPLICATE COPY' as BillFlag FROM bill b  INNER  JOIN BillDtls bd  on bd.BillNo=b.BillNo full OUTER JOIN BillConfig bc on bc.BillConfigID is not null " +
                                    " where b.flag='A' and bd.Flag='A' and   b.BillNo='" + this.BillNo + "' and bd.fYearId='" + Fyearid + "' and b.fYearId='" + Fyearid + "' and bc.FYearId='" + Fyearid + "' AND b.CUSTID='" + Cust + "'";
                    objdal.dtTransactionForDataSet.Rows.Add(TableName, StrQuery);
                    TableName = "BillConfig";
                    this.StrQuery = "SELECT * FROM BillConfig WHERE fYearId='" + Fyearid + "'";

                    objdal.dtTransactionForDataSet.Rows.Add(TableName, StrQuery);
                    TableName = "ProductLabelMaster";
                    query = "SELECT * FROM ProductLabelMaster";
                    objdal.dtTransactionForDataSet.Rows.Add(TableName, query);

                    DataSet ds;
                    ds = objdal.GetDataSet(objdal.dtTransactionForDataSet);

                    if (cbBillFormat.Text == "SIMPLE FORMAT")
                    {

                        ReportName = "BillGenerateSimple.rpt";
                        objdal.Print(ds, "BillGenerateSimple.rpt");
                    }
                    else if (cbBillFormat.Text == "HORIZONTAL")
                    {

                        // HORIZONTAL takes its file from the hidden cbFormat2, which is set to
                        // NORMAL at load; any other value there prints nothing.
                        if (cbFormat2.Text == "IMAGE 100%")
                        {
                            ReportName = "BillHorizontalFormatImage100per.rpt";
                            objdal.Print(ds, "BillHorizontalFormatImage100per.rpt");
                        }
                        else if (cbFormat2.Text == "NORMAL")
                        {
                            ReportName = "BillHorizontalFormat.rpt";
                            objdal.Print(ds, "BillHorizontalFormat.rpt");
                        }

                    }
                    else if (cbBillFormat.Text == "NORMAL VER")
                    {
                        ReportName = "BillVerticalFormat.rpt";
                        objdal.Print(ds, "BillVerticalFormat.rpt");
                    }
                    else if (cbBillFormat.Text == "IMAGE 100%")
                    {
                        ReportName = "BillHorizontalFormatImage100per.rpt";
                        objdal.Print(ds, "BillHorizontalFormatImage100per.rpt");
                    }
                    else if (cbBillFormat.Text == "POLYMER FORMAT")
                    {
                        ReportName = "BillGeneratePolymerFormat.rpt";
                        objdal.Print(ds, "BillGeneratePolymerFormat.rpt");
                    }
                    else if (cbBillFormat.Text == "POLYMER FORMAT2")
                    {
                        ReportName = "BillGeneratePolymerFormatForJalribex.rpt";
                        objdal.Print(ds, "BillGeneratePolymerFormatForJalribex.rpt");
                    }
                    // When the print came from SEND ON, a PDF is also written from the same
                    // dataset and named after the bill number.
                    if (BillPrintFlag == "False")
                        objdal.PrintWithoutShowingCystal(ds, ReportName, "BillNo" + BillNo + ".pdf");
                }
                else if (cbBillFormat.Text == "A5 VERTICAL" || cbBillFormat.Text == "STANDARD FORMAT"
                    || cbBillFormat.Text == "TRANSPORT FORMAT" || cbBillFormat.Text == "ACADEMY FORMAT"
                      || cbBillFormat.Text == "STANDARD FORMAT FOR JAY TELREREX"
                    || cbBillFormat.Text == "SCHOOL BUS FORMAT" || cbBillFormat.Text == "CHALLANCUM TAX INVOICE"
                    || cbBillFormat.Text == "CLOTH STORE FORMAT" || cbBillFormat.Text == "TRADERS FORMAT"
                    || cbBillFormat.Text == "TRADERS FORMAT FOR DN"
                    || cbBillFormat.Text == "TRANSPORT FORMAT2" || cbBillFormat.Text == "MILK PRODUCT FORMAT"
                    || cbBillFormat.Text == "F/M FORMAT" || cbBillFormat.Text == "TRANSPORT FORMAT NEW"
                    || cbBillFormat.Text == "TRANSPORT FORMAT ZENROVAN" || cbBillFormat.Text == "AUTOMOBILE BILL FORMAT"
                    || cbBillFormat.Text == "TRANSPORT FORMAT ZENROVAN" || cbBillFormat.Text == "A5 VERTICAL DOUBLE COPY"
                    || cbBillFormat.Text == "LAUNDRY FORMAT" || cbBillFormat.Text == "NURSERY FORMAT" || cbBillFormat.Text == "AGROSHOP BILL FORMAT"
                    || cbBillFormat.Text == "TRANSPORT FORMAT DALDEVEL" || cbBillFormat.Text == "STANDARD FORMAT(WITHOUT UNITQTY)"
                    || cbBillFormat.Text == "STANDARD FORMAT LMARGIN"
                    || cbBillFormat.Text == "TRANSPORT SIMPLE LMARGIN" || cbBillFormat.Text == "STANDARD FORMAT FOR ZALRERIO"
                    || cbBillFormat.Text == "STANDARD FORMAT AD")
                {
                    // These layouts load the .rpt file into rd themselves, so each subreport can
                    // be given its own table.
                    TableName = "Bill";
                    // This local hides the Addcol field inside this branch; it holds the query for
                    // the ServiceDtls table.
                    string Addcol;
                    if (cbBillFormat.Text == "F/M FORMAT")
                    {
                        // F/M adds the item description, height and a constant Relid of 1, and
                        // does not join ProductDtls.
                        this.StrQuery = "SELECT *,bd.ItemDesc" + previousDueBreakdown.SqlSelectAliases() + ",bd.Field1Value as PField1Value,bd.Field2Value as PField2Value,bd.Field3Value as PField3Value,bd.Field4Value as PField4Value,bd.Field5Value as PField5Value,bd.Field6Value as PField6Value, 1 as Relid,ci.Field1Value AS CField1Value,bd.height FROM bill b inner join CustomerMaster ci on b.Custid=ci.Custid "+
                        "full OUTER JOIN BillDtls bd on bd.BillNo=b.BillNo  full OUTER JOIN BillConfig bc on bc.BillConfigID is not null " +
                     " where b.BillNo='" + this.BillNo + "' AND BD.FLAG='A' AND B.FLAG='A' AND B.FYEARID=" + Fyearid + " AND BD.FYEARID=" + Fyearid + " and  bc.FYearID='" + Fyearid + "'";
                        // Sums UOM as float per product over lines whose height or width is not 1,
                        // with a null UOM counted as 0. Two lines of one product with UOM 12.5 and
                        // 7.5 give one row with Total 20, named by the product's item name.
                        Addcol = ";With t1 AS (Select PId, Sum(CONVERT(Float,Isnull(UOM,0))) as SQFT From BillDtls where Billno='"+BillNo+"' and (Height<>1 or Width<>1)  and  FYearId='"+Fyearid+"' and Flag='A' Group by PId) select p.itemname as ServiceName,t.sqft as Total from t1 t inner join productdtls p on p.id=t.Pid "; 
                    }
                    else
                    {
                        // The inner join to productdtls on item name supplies MRP, so a line whose
                        // item has no ProductDtls row is left out.
                        this.StrQuery = "SELECT *" + previousDueBreakdown.SqlSelectAliases() + ",bd.Field1Value as PField1Value,bd.Field2Value as PField2Value,bd.Field3Value as PField3Value,bd.Field4Value as PField4Value,bd.Field5Value as PField5Value,bd.Field6Value as PField6Value,ci.Field1Value AS CField1Value,pd.mrp as [MRP] FROM bill b inner join CustomerMaster ci on b.Custid=ci.Custid " +
                            "  full OUTER JOIN BillDtls bd on bd.BillNo=b.BillNo  full OUTER JOIN BillConfig bc on bc.BillConfigID is not null " +
                            "  inner join productdtls pd on pd.Itemname=bd.Itemname " +
                            "  where b.BillNo='" + this.BillNo + "' AND BD.FLAG='A' AND B.FLAG='A' AND B.FYEARID=" + Fyearid + " AND BD.FYEARID=" + Fyearid + " and  bc.FYearID='" + Fyearid + "'";
                        // Service lines of the bill with the mechanic name, for the ServiceRt
                        // subreport.
                        Addcol = "select ServiceName,Total,MechanicName,AddMechanicInBill from ServiceDtls sd inner join bill b on sd.BillNo=b.BillNo inner join ServiceMaster sm on sd.ServiceId=sm.ServiceId full outer join MechanicMaster m on sd.MechId=m.MechId full OUTER JOIN BillConfig bc on bc.BillConfigID is not null where sd.BillNo='" + this.BillNo + "' AND B.FLAG='A' AND B.FYEARID='" + Fyearid + "' and sd.fyearid='" + Fyearid + "' and bc.fyearid='" + Fyearid + "'";
                    }

                    objdal.dtTransactionForDataSet.Rows.Add(TableName, StrQuery);

                    TableName = "dtbilldtls";
                    // One row per GST rate. In state, the rate and amount are halved into CGST and
                    // SGST, so 18% with 360 of tax shows 9% and 180 twice. Out of state, both go
                    // to IGST as 18% and 360. Any other state type leaves all six split columns
                    // null.
                    this.StrQuery = "SELECT distinct bd.BillNo, case WHEN b.StateType='IN STATE' THEN GSTrate/2 END AS CGSTrate," +
                        "case WHEN b.StateType='IN STATE' THEN "+NumericCompatibilityHelper.SqlSum("bd.GSTamt")+"/2 END AS CGSTamt," +
                        "case WHEN b.StateType='IN STATE' THEN GSTrate/2 END AS SGSTrate," +
                        "case WHEN b.StateType='IN STATE' THEN "+NumericCompatibilityHelper.SqlSum("bd.GSTamt") + "/2 END AS SGSTamt ," +
                        "case WHEN b.StateType='OUT STATE' THEN isnull(GSTrate,0) END AS IGSTrate," +
                        "case WHEN b.StateType='OUT STATE' THEN "+NumericCompatibilityHelper.SqlSum("bd.GSTamt") + " END AS IGSTamt,"+
                        NumericCompatibilityHelper.SqlSum("bd.GSTamt")+ " as Total,GSTrate as Rate,"+
                        NumericCompatibilityHelper.SqlSum("bd.taxableAmt")+ " as Totalamt FROM Bill b left  outer  join billdtls bd on b.BillNo=bd.BillNo where  b.FYearId='"+ Fyearid +"'" +
                        " and bd.FYearId='"+Fyearid+"' and b.Flag='A' and bd.Flag='A' and bd.BillNo='" + this.BillNo + "' group by bd.BillNo, GSTrate,b.StateType";
                    objdal.dtTransactionForDataSet.Rows.Add(TableName, StrQuery);
                    TableName = "CustomerMasterLabel";
                    query = " SELECT * FROM CustomerMasterLabel";

                    objdal.dtTransactionForDataSet.Rows.Add(TableName, query);
                    TableName = "ProductLabelMaster";
                    query = "SELECT PId,	lblProdName,	lblStock,	lblHsn,	lblUom,	lblGName,	lblCName,	lblIncludeGstPrice,	" +
                            "lblGstRate,	lblWithoutGstPrice,	lblMinQtyLim,	lblFormHeader,	lblDisMin,	lblDisMax,	lblPriceMin,	lblPriceMax," +
                            "	lblProductDesc,	lblSearchBy,	lblSearchProduct,	lblBarcode,	Field1Label as 'PlField1Label',	Field2Label as 'PlField2Label',	Field3Label as 'PlField3Label',	Field4Label as 'PlField4Label',	" +
                            "Field5Label as 'PlField5Label',	Field6Label as 'PlField6Label',	LId,	Operator1,	Operator2,	" +
                            "CustomRoundOff,	lblIncludedGstSalePrice,	lblWithoutGstSalePrice,	lblMRP,	lblLocation  FROM ProductLabelMaster";
                    objdal.dtTransactionForDataSet.Rows.Add(TableName, query);
                    TableName = "ServiceDtls";
                    // Queued last, under the name ServiceDtls, from whichever Addcol branch ran
                    // above.
                    objdal.dtTransactionForDataSet.Rows.Add(TableName, Addcol);

                    // Each name in the outer condition has a branch here; the files sit in the
                    // Report folder under the application's startup path.
                    string ReportPath = "";
                    if (cbBillFormat.Text == "STANDARD FORMAT")
                    {

                        ReportPath = System.IO.Path.Combine(path1, @"Report\BillGenerateStandard.rpt");
                        ReportName = "BillGenerateStandard.rpt";
                    }
                    else if (cbBillFormat.Text == "A5 VERTICAL")
                    {

                        ReportPath = System.IO.Path.Combine(path1, @"Report\BillGenerateA5Vertical.rpt");
                        ReportName = "BillGenerateA5Vertical.rpt";
                    }
                    else if (cbBillFormat.Text == "A5 VERTICAL DOUBLE COPY")
                    {
                        ReportPath = System.IO.Path.Combine(path1, @"Report\BillGenerateA4verticleTwoCopy.rpt");
                        ReportName = "BillGenerateA4verticleTwoCopy.rpt";
                    }
                    else if (cbBillFormat.Text == "ACADEMY FORMAT")
                    {
                        ReportPath = System.IO.Path.Combine(path1, @"Report\BillStandardFormat2.rpt");
                        ReportName = "BillStandardFormat2.rpt";
                    }
                    else if (cbBillFormat.Text == "STANDARD FORMAT FOR JAY TELREREX")
                    {
                        ReportPath = System.IO.Path.Combine(path1, @"Report\BillGenerateStandardJayTelrerex.rpt");
                        ReportName = "BillGenerateStandardJayTelrerex.rpt";
                    }
                    else if (cbBillFormat.Text == "SCHOOL BUS FORMAT")
                    {
                        ReportPath = System.IO.Path.Combine(path1, @"Report\BillGenerateHorizontalSchoolBus.rpt");
                        ReportName = "BillGenerateHorizontalSchoolBus.rpt";
                    }
                    else if (cbBillFormat.Text == "TRANSPORT FORMAT")
                    {
                        ReportPath = System.IO.Path.Combine(path1, @"Report\TransportBillFormat2.rpt");
                        ReportName = "TransportBillFormat2.rpt";
                    }
                    else if (cbBillFormat.Text == "CHALLANCUM TAX INVOICE")
                    {
                        ReportPath = System.IO.Path.Combine(path1, @"Report\TransportBillFormatForDC.rpt");
                        ReportName = "TransportBillFormatForDC.rpt";
                    }
                    else if (cbBillFormat.Text == "CLOTH STORE FORMAT")
                    {
                        ReportPath = System.IO.Path.Combine(path1, @"Report\BillGenarationA5Verticle2.rpt");
                        ReportName = "BillGenarationA5Verticle2.rpt";
                    }
                    else if (cbBillFormat.Text == "TRADERS FORMAT")
                    {
                        ReportPath = System.IO.Path.Combine(path1, @"Report\BillGenerateStandardTraders.rpt");
                        ReportName = "BillGenerateStandardTraders.rpt";
                    }
                    else if (cbBillFormat.Text == "TRADERS FORMAT FOR DN")
                    {
                        ReportPath = System.IO.Path.Combine(path1, @"Report\BillGenerateStandardTradersDN.rpt");
                        ReportName = "BillGenerateStandardTradersDN.rpt";
                    }
                    else if (cbBillFormat.Text == "TRANSPORT FORMAT2")
                    {
                        ReportPath = System.IO.Path.Combine(path1, @"Report\TransportBillFormat.rpt");
                        ReportName = "TransportBillFormat.rpt";
                    }
                    else if (cbBillFormat.Text == "MILK PRODUCT FORMAT")
                    {
                        ReportPath = System.IO.Path.Combine(path1, @"Report\TransportBillFormatForTraders.rpt");
                        ReportName = "TransportBillFormatForTraders.rpt";
                    }
                    else if (cbBillFormat.Text == "F/M FORMAT")
                    {
                        ReportPath = System.IO.Path.Combine(path1, @"Report\BillGenerateStandardFMFormat.rpt");
                        ReportName = "BillGenerateStandardFMFormat.rpt";
                    }
                    else if (cbBillFormat.Text == "TRANSPORT FORMAT NEW")
                    {
                        ReportPath = System.IO.Path.Combine(path1, @"Report\TransportBillFormatRallavo.rpt");
                        ReportName = "TransportBillFormatRallavo.rpt";
                    }
                    else if (cbBillFormat.Text == "TRANSPORT FORMAT ZENROVAN")
                    {
                        ReportPath = System.IO.Path.Combine(path1, @"Report\TransportBillFormatForTorrira.rpt");
                        ReportName = "TransportBillFormatForTorrira.rpt";
                    }
                    else if (cbBillFormat.Text == "LAUNDRY FORMAT")
                    {
                        ReportPath = System.IO.Path.Combine(path1, @"Report\BillGenerateLaundry.rpt");
                        ReportName = "BillGenerateLaundry.rpt";
                    }
                    else if (cbBillFormat.Text == "NURSERY FORMAT")
                    {
                        ReportPath = System.IO.Path.Combine(path1, @"Report\BillGenerateNursery.rpt");
                        ReportName = "BillGenerateNursery.rpt";
                    }
                    else if (cbBillFormat.Text == "AGROSHOP BILL FORMAT")
                    {
                        ReportPath = System.IO.Path.Combine(path1, @"Report\BillGenerateFurtilizer.rpt");
                        ReportName = "BillGenerateFurtilizer.rpt";
                    }
                    else if (cbBillFormat.Text == "AUTOMOBILE BILL FORMAT")
                    {
                        ReportPath = System.IO.Path.Combine(path1, @"Report\BillGenerateStandardForValravex.rpt");
                        ReportName = "BillGenerateStandardForValravex.rpt";
                    }
                    else if (cbBillFormat.Text == "TRANSPORT FORMAT DALDEVEL")
                    {
                        ReportPath = System.IO.Path.Combine(path1, @"Report\TransportBillFormatForDaldevel.rpt");
                        ReportName = "TransportBillFormatForDaldevel.rpt";
                    }
                    else if (cbBillFormat.Text == "STANDARD FORMAT(WITHOUT UNITQTY)")
                    {
                        ReportPath = System.IO.Path.Combine(path1, @"Report\BillGenerateStandardWithoutUnitQty.rpt");
                        ReportName = "BillGenerateStandardWithoutUnitQty.rpt";
                    }
                    else if (cbBillFormat.Text == "STANDARD FORMAT LMARGIN")
                    {
                        ReportPath = System.IO.Path.Combine(path1, @"Report\BillGenerateStandardMargin.rpt");
                        ReportName = "BillGenerateStandardMargin.rpt";
                    }
                    else if (cbBillFormat.Text == "TRANSPORT SIMPLE LMARGIN")
                    {
                        ReportPath = System.IO.Path.Combine(path1, @"Report\TransportBillFormatLeftMargin.rpt");
                        ReportName = "TransportBillFormatLeftMargin.rpt";
                    }
                    else if (cbBillFormat.Text == "STANDARD FORMAT FOR ZALRERIO")
                    {
                        ReportPath = System.IO.Path.Combine(path1, @"Report\BillGenerateStandardForZalrerio.rpt");
                        ReportName = "BillGenerateStandardForZalrerio.rpt";
                    }
                    else if (cbBillFormat.Text == "STANDARD FORMAT AD")
                    {
                        ReportPath = System.IO.Path.Combine(path1, @"Report\BillGenerateStandardAd.rpt");
                        ReportName = "BillGenerateStandardAd.rpt";
                    }

                    // Loads the chosen file into the shared rd, then gives it the whole dataset,
                    // whose tables the report takes by name.
                    rd.Load(ReportPath);
                    DataSet ds;
                    ds = objdal.GetDataSet(objdal.dtTransactionForDataSet);
                    rd.SetDataSource(ds);

                    if (cbBillFormat.Text == "TRADERS FORMAT FOR DN")
                    {
                        // Adjusts the previous-due layout of the loaded report for this one format
                        // before it is shown.
                        DnStandardReportHelper.ApplyPreviousDueLayout(rd);
                    }

                    // The PDF copy is written from ds and ReportName through objdal, before the
                    // subreports and the copy caption are set on rd.
                    if (BillPrintFlag == "False")
                        objdal.PrintWithoutShowingCystal(ds, ReportName, "BillNo" + BillNo + ".pdf");

                    // Binds each subreport of the loaded report to its own table: CgstRt to
                    // dtbilldtls, ServiceRt to ServiceDtls and ItemDetailsRpt to Bill. Subreports
                    // with other names, or whose table is missing from the dataset, are left as
                    // they are.
                    foreach (ReportObject reportObj in rd.ReportDefinition.ReportObjects)
                    {
                        if (reportObj.Kind == CrystalDecisions.Shared.ReportObjectKind.SubreportObject)
                        {
                            // Creating subreport object.
                            SubreportObject subReportObject = (SubreportObject)reportObj;
                            // Creating subreport document which hold actual subreport.
                            ReportDocument subReportDocument = rd.Subreports[subReportObject.SubreportName];

                            if (subReportObject.SubreportName == "CgstRt")
                            {
                                if (ds.Tables.Contains("dtbilldtls"))
                                {
                                    DataTable tbTemp;
                                    tbTemp = ds.Tables["dtbilldtls"];
                                    subReportDocument.SetDataSource(tbTemp);
                                }
                            }
                            else if (subReportObject.SubreportName == "ServiceRt")
                            {
                                if (ds.Tables.Contains("ServiceDtls"))
                                {
                                    DataTable tbTemp;
                                    tbTemp = ds.Tables["ServiceDtls"];
                                    subReportDocument.SetDataSource(tbTemp);
                                }
                            }
                            else if (subReportObject.SubreportName == "ItemDetailsRpt")
                            {
                                if (ds.Tables.Contains("Bill"))
                                {
                                    DataTable tbTemp;
                                    tbTemp = ds.Tables["Bill"];
                                    subReportDocument.SetDataSource(tbTemp);
                                }
                            }
                        }
                    }

                    // CHALLANCUM TAX INVOICE prints a DUPLICATE COPY caption and every other
                    // format in this family prints ORIGINAL COPY; Section1 must hold a text object
                    // named Text4.
                    if (cbBillFormat.Text == "CHALLANCUM TAX INVOICE")
                    {
                        SetReportText("Section1", "Text4", "DUPLICATE COPY");
                    }
                    else
                    {
                        SetReportText("Section1", "Text4", "ORIGINAL COPY");
                    }
                    rd.Refresh();
                    // The viewer opens without blocking, so the method returns while it is still
                    // open.
                    ReportViewer reportViewer = new ReportViewer(rd);
                    reportViewer.Show();

                }
                else if (cbBillFormat.Text == "A5 HORIZONTAL" || cbBillFormat.Text == "DAIRY FORMAT")
                {
                    // This family fetches its tables one by one with GetDataTable; the rows queued
                    // earlier in this method are not run here.
                    dtGstLayout = objdal.GetDataTable("SELECT *    FROM bill b inner join CustomerMaster ci on b.Custid=ci.Custid full OUTER JOIN BillDtls bd  on bd.BillNo=b.BillNo full OUTER JOIN BillConfig bc on bc.BillConfigID is not null " +
                        "   where  b.Flag='A' and bd.Flag='A' and b.BillNo='" + BillNo + "'  and bd.fYearId='" + Fyearid + "' and b.fYearId='" + Fyearid + "' and bc.FYearID='" + Fyearid + "' AND CI.CUSTID='" + Cust + "'");
                    // Same GST split as the dtbilldtls query, used here only to fill text objects.
                    DataTable dtGstSummary = objdal.GetDataTable("SELECT distinct bd.BillNo, case WHEN b.StateType='IN STATE' THEN GSTrate/2 END AS CGSTrate," +
                        "case WHEN b.StateType='IN STATE' THEN sum(bd.GSTamt)/2 END AS CGSTamt," +
                        "case WHEN b.StateType='IN STATE' THEN GSTrate/2 END AS SGSTrate," +
                        "case WHEN b.StateType='IN STATE' THEN sum(bd.GSTamt)/2 END AS SGSTamt ," +
                        "case WHEN b.StateType='OUT STATE' THEN isnull(GSTrate,0) END AS IGSTrate," +
                        "case WHEN b.StateType='OUT STATE' THEN sum(bd.GSTamt) END AS IGSTamt," +
                        "sum(GSTamt) as Total,GSTrate as Rate,sum(taxableAmt) as Totalamt FROM Bill b left  outer  join billdtls bd on b.BillNo=bd.BillNo where  b.FYearId='" + Fyearid + "'" +
                        " and bd.FYearId='" + Fyearid + "' and b.Flag='A' and bd.Flag='A' and bd.BillNo='" + BillNo + "' group by bd.BillNo, GSTrate,b.StateType");
                    DataTable dtCompany = objdal.GetDataTable("select * from CompanyDtls");

                    string ReportPath = "";
                    if (cbBillFormat.Text == "A5 HORIZONTAL")
                    {
                        ReportPath = System.IO.Path.Combine(path1, @"Report\BillGenerateA5Horizontal.rpt");
                    }
                    else if (cbBillFormat.Text == "DAIRY FORMAT")
                    {
                        ReportPath = System.IO.Path.Combine(path1, @"Report\BillDairyFormat.rpt");
                    }
                    rd.Load(ReportPath);

                    if (cbBillFormat.Text == "A5 HORIZONTAL")
                    {
                        rd.Load(ReportPath);
                        // Each rate fills a fixed pair of text objects in Section4. Rates are
                        // matched on their text, so a value stored as 18.00 would read "18.00" and
                        // fill nothing. Rates other than 0, 5, 12, 18 and 28 are skipped.
                        if (dtGstSummary.Rows.Count > 0)
                        {
                            foreach (DataRow gstRow in dtGstSummary.Rows)
                            {
                                if (gstRow["Rate"].ToString() == "0")
                                {
                                    SetReportText("Section4", "Text45", gstRow["Total"].ToString());
                                    SetReportText("Section4", "Text11", gstRow["Totalamt"].ToString());
                                }
                                else if (gstRow["Rate"].ToString() == "5")
                                {
                                    SetReportText("Section4", "Text46", gstRow["Total"].ToString());
                                    SetReportText("Section4", "Text14", gstRow["Totalamt"].ToString());
                                }
                                else if (gstRow["Rate"].ToString() == "12")
                                {
                                    SetReportText("Section4", "Text47", gstRow["Total"].ToString());
                                    SetReportText("Section4", "Text15", gstRow["Totalamt"].ToString());
                                }
                                else if (gstRow["Rate"].ToString() == "18")
                                {
                                    SetReportText("Section4", "Text48", gstRow["Total"].ToString());
                                    SetReportText("Section4", "Text16", gstRow["Totalamt"].ToString());
                                }
                                else if (gstRow["Rate"].ToString() == "28")
                                {
                                    SetReportText("Section4", "Text49", gstRow["Total"].ToString());
                                    SetReportText("Section4", "Text18", gstRow["Totalamt"].ToString());
                                }
                            }
                        }
                    }

                    // The bill table goes to report table 0 and CompanyDtls to table 1, so the
                    // .rpt file must keep that table order.
                    rd.SetDataSource(dtGstLayout);
                    SetReportText("Section1", "Text4", "ORIGINAL COPY");
                    rd.Database.Tables[0].SetDataSource(dtGstLayout);
                    rd.Database.Tables[1].SetDataSource(dtCompany);
                    rd.Refresh();
                    ReportViewer reportViewer = new ReportViewer(rd);
                    reportViewer.Show();
                }
                else if (cbBillFormat.Text == "A5 HORIZONTAL N")
                {
                    // Adds the product description and keeps only active products; this layout
                    // prints no GST breakdown.
                    dtGstLayout = objdal.GetDataTable("SELECT * ,p.ItemDesc FROM Bill b inner join CustomerMaster ci on b.Custid=ci.Custid full OUTER JOIN BillDtls bd  on bd.BillNo=b.BillNo full OUTER JOIN BillConfig bc on bc.BillConfigID is not null " +
                        "full outer join ProductDtls p on bd.Itemname=p.Itemname where  b.Flag='A' and bd.Flag='A' and b.BillNo='" + BillNo + "'  and bd.fYearId='" + Fyearid + "' and b.fYearId='" + Fyearid + "' AND CI.CUSTID='" + Cust + "' and  bc.FYearID='" + Fyearid + "'and p.Flag='A'");
                    DataTable dtCompany = objdal.GetDataTable("select * from CompanyDtls");
                    string ReportPath = System.IO.Path.Combine(path1, @"Report\BillGenerateA5HorizontalWithoutGST.rpt");
                    rd.Load(ReportPath);
                    rd.SetDataSource(dtGstLayout);
                    SetReportText("Section1", "Text4", "ORIGINAL COPY");
                    rd.Database.Tables[0].SetDataSource(dtGstLayout);
                    rd.Database.Tables[1].SetDataSource(dtCompany);
                    rd.Refresh();
                    ReportViewer reportViewer = new ReportViewer(rd);
                    reportViewer.Show();
                }


            }
            catch (Exception ex)
            {
                DataAccessClass.SendExcepToDB(ex);
                MessageBox.Show(ex.Message, this.Text);
            }
        }



        #endregion

        #region DATAGRIDVIEW MOUSE HOVER EVENTS

        /// <summary>
        /// Hovering over the grid also switches it to full-row selection.
        /// </summary>
        private void dataGridViewReport_MouseHover(object sender, EventArgs e)
        {
            dataGridViewReport.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
        }
        #endregion

        #region common event for integer keypress

        /// <summary>
        /// Passes the key to objdal's integer-only key check.
        /// </summary>
        private void txtContactNo_KeyPress(object sender, KeyPressEventArgs e)
        {
            objdal.KeyPress_For_Integer_Value(sender, e);
        }

        private void rbtdu_CheckedChanged(object sender, EventArgs e)
        {
            visibility();
        }

        private void rbtUsername_CheckedChanged(object sender, EventArgs e)
        {
            visibility();
        }

        #endregion

        #region current next bck previous 

        /// <summary>
        /// The four paging buttons each pass the grid and the button that was pressed to
        /// objdal.GridViewPaging.
        /// </summary>
        private void btnLast_Click(object sender, EventArgs e)
        {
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

        /// <summary>
        /// Shows the inputs for the new criterion, then reloads the name list, which also sets the
        /// label text.
        /// </summary>
        private void cbSearchCriteria_SelectedIndexChanged(object sender, EventArgs e)
        {
            visibility();
            bindCustomerAndUserName();
        }

        private void txtCustomerName_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Shows To Date again first, because MONTH WISE hides it. HOUR WISE forces DATE AND TIME
        /// and locks the criterion; setting the Text of this drop-down list selects that item and
        /// raises its change event, which shows the time pickers. The print and detail buttons are
        /// shown only in DEFAULT, whose rows are single bills.
        /// </summary>
        private void cbFillterBy_SelectedIndexChanged(object sender, EventArgs e)
        {
            lblToDate.Visible = true;
            dateTimePickerToDate.Visible = true;
            if (cbFillterBy.Text == "HOUR WISE")
            {
                cbSearchCriteria.Text = "DATE AND TIME";
                cbSearchCriteria.Enabled = false;
            }
            else
            {
                cbSearchCriteria.Enabled = true;
            }
            if (cbFillterBy.Text == "DEFAULT")
            {
                btnPrint.Visible = true;
                btndetails.Visible = true;
            }
            else if (cbFillterBy.Text == "MONTH WISE")
            {
                lblToDate.Visible = false;
                dateTimePickerToDate.Visible = false;
                btnPrint.Visible = false;
                btndetails.Visible = false;
            }
            else
            {
                btnPrint.Visible = false;
                btndetails.Visible = false;
            }
        }

        private void cbPendingStatus_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Exports the grid as it is shown, under the form's title.
        /// </summary>
        private void btnExportToExcel_Click(object sender, EventArgs e)
        {
            objdal.ExportGridToExcel(dataGridViewReport, this.Text);
        }

        /// <summary>
        /// Prints every bill in the range with its GST summary through the CgstRt subreport, under
        /// the DATE criterion only; any other criterion is asked to change. It filters by the
        /// logged-in year from objdal, not the year selected in the combo. Both tables carry a
        /// constant Relid of 1.
        /// </summary>
        private void btnMultipleBillPrint_Click(object sender, EventArgs e)
        {
            try
            {
                string TableName = "";
                string query;
                // Needs rows in the grid, though the bills printed are chosen by the date range
                // and not by the grid.
                if (dataGridViewReport.Rows.Count != 0)
                {
                    string fdate = dateTimePickerFromDate.Text;
                    string tdate = dateTimePickerToDate.Text;
                    DateTime FrmDate;
                    DateTime TODate;
                    FrmDate = Convert.ToDateTime(fdate);
                    TODate = Convert.ToDateTime(tdate);
                    if (FrmDate > TODate)
                    {
                        MessageBox.Show("Please enter valid dates !");
                    }
                    else
                    {
                        // Recreates the query table and then clears it, so the print starts with
                        // no queued rows.
                        objdal.CreateDtTransationForDataSet();
                        objdal.dtTransactionForDataSet.Clear();
                        TableName = "CompanyDtls";
                        query = "SELECT * FROM CompanyDtls";
                        objdal.dtTransactionForDataSet.Rows.Add(TableName, query);

                        if (cbSearchCriteria.Text == "DATE")
                        {
                            // FrmDate.ToString() writes the date and time in the current culture,
                            // and style 103 reads it day first, so the range relies on the machine
                            // writing dates day first. valpen and OpeningBal are constant '0'
                            // columns.
                            query = "SELECT *,bd.ItemDesc,'0' AS valpen,'0' as OpeningBal,bd.Field1Value as PField1Value,bd.Field2Value as PField2Value,bd.Field3Value as PField3Value,bd.Field4Value as PField4Value,bd.Field5Value as PField5Value,bd.Field6Value as PField6Value,1 as Relid FROM bill b inner join CustomerMaster ci on b.Custid=ci.Custid full OUTER JOIN BillDtls bd on bd.BillNo=b.BillNo  full OUTER JOIN BillConfig bc on bc.BillConfigID is not null " +
                               "  where  CAST(b.billdate as date) between CONVERT(CHAR(23),CONVERT(DATETIME,'" + FrmDate.ToString() +
                                "',103),121) and CONVERT(CHAR(23),CONVERT(DATETIME,'" + TODate.ToString() +
                                "',103),121) AND BD.FLAG='A' AND B.FLAG='A' AND B.FYEARID=" + objdal.FYearId + " AND BD.FYEARID=" + objdal.FYearId + " and  bc.FYearID='" + objdal.FYearId + "' ";
                        }
                        else
                        {
                            MessageBox.Show("Please select DATE criteria for multiple bill print.");
                            return;
                        }
                        TableName = "Bill";
                        objdal.dtTransactionForDataSet.Rows.Add(TableName, query);


                        TableName = "dtbilldtls";
                        // Same GST split as in PrintShowBill, but grouped by BillId across the
                        // whole range, so the summary holds rows for every bill printed.
                        query = "SELECT distinct b.BillId, case WHEN b.StateType='IN STATE' THEN GSTrate/2 END AS CGSTrate," +
                               "case WHEN b.StateType='IN STATE' THEN sum(bd.GSTamt)/2 END AS CGSTamt,case WHEN b.StateType='IN STATE' THEN GSTrate/2 END AS SGSTrate," +
                               "case WHEN b.StateType='IN STATE' THEN sum(bd.GSTamt)/2 END AS SGSTamt ,case WHEN b.StateType='OUT STATE' THEN isnull(GSTrate,0) " +
                               "END AS IGSTrate,case WHEN b.StateType='OUT STATE' THEN sum(bd.GSTamt) END AS IGSTamt," +
                               "sum(GSTamt) as Total,GSTrate as Rate," +
                               "sum(taxableAmt) as Totalamt, 1 as Relid FROM Bill b left  outer  join billdtls bd on b.BillNo=bd.BillNo" +
                               " where  b.FYearId='" + objdal.FYearId + "' and bd.FYearId='" + objdal.FYearId + "' and b.Flag='A' " +
                               "and bd.Flag='A' and CAST(b.billdate as date) between CONVERT(CHAR(23),CONVERT(DATETIME,'" + FrmDate.ToString() +
                                "',103),121) and CONVERT(CHAR(23),CONVERT(DATETIME,'" + TODate.ToString() +
                                "',103),121) group by b.BillId, GSTrate,b.StateType";

                        objdal.dtTransactionForDataSet.Rows.Add(TableName, query);




                        DataSet ds;
                        ds = objdal.GetDataSet(objdal.dtTransactionForDataSet);


                        // Prints with MultiTransportBillFormat.rpt and gives the CgstRt subreport
                        // the dtbilldtls table.
                        objdal.Print(ds, "MultiTransportBillFormat.rpt", "CgstRt", ds.Tables["dtbilldtls"]);

                    }

                }
                else
                {
                    MessageBox.Show("Record Not Found");
                }


            }

            catch (Exception e1)
            {
                DataAccessClass.SendExcepToDB(e1);
                MessageBox.Show(e1.Message);
            }
        }

        /// <summary>
        /// Rebuilds both year filters from the new selection, then loads that year's bill format.
        /// </summary>
        private void cbFinancialYear_SelectedIndexChanged(object sender, EventArgs e)
        {
            #region calculation
            ActiveYear = "";
            ActiveYearForDtls = "";
            // GetFYearIdQuery leaves its result in the shared DataAccessClass.FyearIdValue, so
            // each result is copied right after its call. The second call, which also passes the
            // bd. prefix, overwrites the first.
            objdal.GetFYearIdQuery(cbFinancialYear, "b.", "");

            ActiveYear = DataAccessClass.FyearIdValue;
            objdal.GetFYearIdQuery(cbFinancialYear, "b.", "bd.");
            ActiveYearForDtls = DataAccessClass.FyearIdValue;
            #endregion
            // A year change discards any bill format the user had picked.
            LoadSelectedYearBillFormat();
        }

        private void txtCustomerName_KeyPress_1(object sender, KeyPressEventArgs e)
        {
            // A typed single quote is marked as handled, so it never reaches the combo.
            if (e.KeyChar == '\'')
            {
                e.Handled = true;
            }
        }

        private void label6_Click(object sender, EventArgs e)
        {

        }

        private void label4_Click(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Any change not made under isSettingBillFormat counts as the user's choice, which
        /// PrintShowBill then follows.
        /// </summary>
        private void cbBillFormat_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!isSettingBillFormat)
            {
                isBillFormatUserSelected = true;
            }
        }

    }


}
