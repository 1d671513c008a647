/*
 * Lists unpaid salary, worked out from attendance, for a date range chosen by one of four
 * radio-button modes (date range, month, week, day), and on print posts that salary and marks the
 * attendance as paid. SearchOrPrint builds two SQL queries over Attendance, employee and
 * salarySet: one for the grid, held in s, and one for the report, held in PrintQuery. The
 * salarySet join depends on SalaryConfig.SetSalaryBy. Search only binds the grid. Print works out
 * paid, unpaid and advance per employee from that employee's latest SalaryDetails row, queues
 * inserts and attendance updates in objdal.dtTransaction, prints the report, and then runs the
 * queued statements. The Load handler must run first, because it sets FYearId and UserId and
 * creates the transaction tables that the print path fills.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DataAccessLayer;

namespace MelraRia
{
    public partial class PaymentOfsalary : Form
    {
        /// <summary>
        /// Data-access helper used for every query. It also holds the queued statement tables
        /// dtTransaction and dtTransactionForDataSet, which PaymentOfsalary_Load creates.
        /// </summary>
        DataAccessClass objdal = new DataAccessClass();
        CommonUtility clscom = new CommonUtility();
        /// <summary>
        /// Copied from objdal in PaymentOfsalary_Load. They pick the SalaryConfig row and are
        /// written into every SalaryDetails and DayBook insert.
        /// </summary>
        public string FYearId, UserId;
        /// <summary>
        /// dt holds the grid query result and supplies the record count shown after each call.
        /// dtGrid holds the PrintQuery result, which drives the per-employee posting loop.
        /// </summary>
        DataTable dt = new DataTable();
        DataTable dtGrid = new DataTable();
        string TableName = "";
        /// <summary>
        /// s is rebuilt by each mode branch. If no mode is checked, s and PrintQuery keep whatever
        /// the previous call left in them.
        /// </summary>
        string query, s = "";
        int Eid;
        DateTime dtf, dtt;
        bool dateWise, monthWise, weekwise, daywise = false;
        string PrintQuery = "";
        /// <summary>
        /// First and last day of dtpFrom's month as dd/MM/yyyy text. The month-wise attendance
        /// update in the print path reads them again, so they must be set earlier in the same call.
        /// </summary>
        string dtMonthWiseF = "", dtMonthWiseL = "";
        /// <summary>
        /// Set by btnSave_Click or btnSearch_Click just before SearchOrPrint runs, to choose
        /// between the print branch and the search branch.
        /// </summary>
        string btnClicked = "";
        string str = "";
        CrystalDecisions.CrystalReports.Engine.ReportDocument rd = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
        /// <summary>
        /// textFD, textTD, lblpy and lblto go into PrintQuery as literal columns FromDate, TDate,
        /// LblPay and LblTo for the report header. Modes with no second date put "0" in textTD and
        /// lblto.
        /// </summary>
        string textFD = "";
        string textTD = "";
        string lblpy = "";
        string lblto = "";
        /// <summary>
        /// Week bounds as returned by clscom.getvalue. They are parsed back with Convert.ToDateTime
        /// wherever a query needs them.
        /// </summary>
        string StartingDate = "";
        string EndingDate = "";
        string SetSalaryBy = "";

        public PaymentOfsalary()
        {
            InitializeComponent();
            objdal.SetGridViewFontSize(dgvEmployee);
        }

        /// <summary>
        /// Shared by search and print. It reads the chosen mode and dates, builds both queries,
        /// runs both, then either binds the grid or posts and prints, depending on btnClicked.
        /// </summary>
        void SearchOrPrint()
        {
            try
            {
                // Parsed with the current culture from the pickers' display text, while the SQL
                // below passes the same text to CONVERT style 103 (dd/mm/yyyy).
                dtf = Convert.ToDateTime(dtpFrom.Text);
                dtt = Convert.ToDateTime(dtpTo.Text);
                #region
                string setdata = "SELECT SetSalaryBy FROM SalaryConfig where FyearId='" + FYearId + "'";
                SetSalaryBy = clscom.getvalue(setdata);
                string condition = "";


                // For EmployeeWise, a rate row must match both employee id and type. Otherwise all
                // employees of a type share that type's rate. The left outer join keeps employees
                // with no matching rate, and their Salary Per Day comes back null.
                if (SetSalaryBy == "EmployeeWise")
                { condition = " ee.eid=ss.eid AND ee.etype=ss.Etype "; }
                else
                { condition = " ee.etype=ss.Etype "; }

                if (rdDatewise.Checked == true)
                {
                    // Equal dates are accepted, so a one-day range works.
                    if (dtf < dtt || dtf == dtt)
                    {
                        

                        dateWise = true;
                        s = "";
                        // Only attendance not flagged 'Paid' is counted. Total Hr sums each
                        // TotalHr as minutes, then writes hours and zero-padded minutes, so 1:30
                        // plus 0:45 gives 135 minutes, shown as "2:15". Total Day counts non-null
                        // PresentyFlag values.
                        s = "Select ee.eid as [Emp_Id],ee.ename AS [Ename],ee.Doj as [DOJ],ee.Eaddress as [Address],ee.Econtactno as [Contact],ee.Etype as [Emp Type],sum(at.amt) AS Salary  ,RTRIM(SUM(DATEDIFF(MINUTE, '00:00', CAST(TotalHr AS TIME)))/60) +':'+RIGHT('0' +RTRIM(SUM(DATEDIFF(MINUTE, '00:00', CAST(TotalHr AS TIME)))%60),2) As [Total Hr], COUNT(PresentyFlag) as [Total Day] ,ss.salary as [Salary Per Day],ee.SalaryType as [Salary Type]   from Attendance at inner  join employee ee on at.eid=ee.eid  left outer join salarySet  ss on " + condition + " WHERE at.flag<>'Paid' AND at.date BETWEEN CONVERT(DATE,'" + dtpFrom.Text + "',103) AND CONVERT(DATE,'" + dtpTo.Text + "',103) GROUP BY at.eid,ee.eid,ee.ename,ee.Doj,ee.Eaddress,ee.Econtactno,ee.Etype,ss.salary,ee.SalaryType";

                        // Remove(11) later keeps only the first 11 characters of this text. With a
                        // dd/MM/yyyy HH:mm:ss format, "05/03/2024 00:00:00" becomes "05/03/2024 ".
                        textFD = dtf.ToString();
                        textTD = dtt.ToString();
                        lblpy = "Pay slip from";

                        lblto = "To";

                        // Same totals as s but with report-friendly column names and the header
                        // columns added. Date-wise mode applies no SalaryType filter, in either
                        // query.
                        PrintQuery = "Select ee.eid,ee.ename,ee.Doj,ee.Eaddress,ee.Econtactno,ee.Etype,sum(at.amt) AS Salary ,RTRIM(SUM(DATEDIFF(MINUTE, '00:00', CAST(TotalHr AS TIME)))/60) +':'+RIGHT('0' +RTRIM(SUM(DATEDIFF(MINUTE, '00:00', CAST(TotalHr AS TIME)))%60),2) As TotalHr,ss.salary AS [Salary Per Day],ee.SalaryType ,COUNT(PresentyFlag) as [Total Days],'" + textFD.Remove(11) + "' as FromDate ,'" + textTD.Remove(11) + "' as TDate,'" + lblpy + "' as LblPay,'" + lblto + "' as LblTo from Attendance at inner  join employee ee on at.eid=ee.eid left outer join salarySet ss on " + condition + " WHERE at.flag<>'Paid'AND at.date BETWEEN CONVERT(DATE,'" + dtpFrom.Text + "',103) AND CONVERT(DATE,'" + dtpTo.Text + "',103) GROUP BY ee.eid,ee.ename,ee.Doj,ee.Eaddress,ee.Econtactno,ee.Etype,ss.salary,ee.SalaryType";
                    }
                    else
                    {
                        // Nothing is queried when From is after To.
                        MessageBox.Show("Please select proper date...", this.Text);
                        return;
                    }
                }
                else if (rdMonthwise.Checked == true)
                {
                    #region

                    // Only dtpFrom's month and year are used. Each branch hard-codes that month's
                    // first and last day.
                    if (dtf.Month == 1)
                    {
                        dtMonthWiseF = "01/01/" + dtf.Year.ToString();
                        dtMonthWiseL = "31/01/" + dtf.Year.ToString();
                    }

                    if (dtf.Month == 2)
                    {
                        // Gregorian leap rule: 2024 and 2000 get 29 February, while 1900 and 2023
                        // get 28.
                        if ((dtf.Year % 4 == 0 && dtf.Year % 100 != 0) || (dtf.Year % 400 == 0))
                        {
                            dtMonthWiseF = "01/02/" + dtf.Year.ToString();
                            dtMonthWiseL = "29/02/" + dtf.Year.ToString();
                        }
                        else
                        {
                            dtMonthWiseF = "01/02/" + dtf.Year.ToString();
                            dtMonthWiseL = "28/02/" + dtf.Year.ToString();
                        }

                    }

                    if (dtf.Month == 3)
                    {
                        dtMonthWiseF = "01/03/" + dtf.Year.ToString();
                        dtMonthWiseL = "31/03/" + dtf.Year.ToString();
                    }
                    if (dtf.Month == 4)
                    {
                        dtMonthWiseF = "01/04/" + dtf.Year.ToString();
                        dtMonthWiseL = "30/04/" + dtf.Year.ToString();
                    }
                    if (dtf.Month == 5)
                    {
                        dtMonthWiseF = "01/05/" + dtf.Year.ToString();
                        dtMonthWiseL = "31/05/" + dtf.Year.ToString();
                    }
                    if (dtf.Month == 6)
                    {
                        dtMonthWiseF = "01/06/" + dtf.Year.ToString();
                        dtMonthWiseL = "30/06/" + dtf.Year.ToString();
                    }
                    if (dtf.Month == 7)
                    {
                        dtMonthWiseF = "01/07/" + dtf.Year.ToString();
                        dtMonthWiseL = "31/07/" + dtf.Year.ToString();
                    }
                    if (dtf.Month == 8)
                    {
                        dtMonthWiseF = "01/08/" + dtf.Year.ToString();
                        dtMonthWiseL = "31/08/" + dtf.Year.ToString();
                    }
                    if (dtf.Month == 9)
                    {
                        dtMonthWiseF = "01/09/" + dtf.Year.ToString();
                        dtMonthWiseL = "30/09/" + dtf.Year.ToString();
                    }
                    if (dtf.Month == 10)
                    {
                        dtMonthWiseF = "01/10/" + dtf.Year.ToString();
                        dtMonthWiseL = "31/10/" + dtf.Year.ToString();
                    }
                    if (dtf.Month == 11)
                    {
                        dtMonthWiseF = "01/11/" + dtf.Year.ToString();
                        dtMonthWiseL = "30/11/" + dtf.Year.ToString();
                    }
                    if (dtf.Month == 12)
                    {
                        dtMonthWiseF = "01/12/" + dtf.Year.ToString();
                        dtMonthWiseL = "31/12/" + dtf.Year.ToString();
                    }
                    monthWise = true;
                    s = "";
                    // Limited to employees whose SalaryType is 'MONTH WISE', so other pay cycles
                    // are not swept into a monthly run.
                    s = "Select ee.eid as [Emp_Id],ee.ename AS [Ename],ee.Doj as [DOJ],ee.Eaddress as [Address],ee.Econtactno as [Contact],ee.Etype as [Emp Type],sum(at.amt) AS Salary  ,RTRIM(SUM(DATEDIFF(MINUTE, '00:00', CAST(TotalHr AS TIME)))/60) +':'+RIGHT('0' +RTRIM(SUM(DATEDIFF(MINUTE, '00:00', CAST(TotalHr AS TIME)))%60),2) As [Total Hr], COUNT(PresentyFlag) as [Total Day] ,ss.salary as [Salary Per Day],ee.SalaryType as [Salary Type] from Attendance at inner  join employee ee on at.eid=ee.eid  left outer join salarySet  ss on " + condition + " WHERE at.flag<>'Paid' and at.date BETWEEN CONVERT(DATE,'" + dtMonthWiseF + "',103) AND CONVERT(DATE,'" + dtMonthWiseL + "',103) AND  ee.SalaryType='MONTH WISE' GROUP BY at.eid,ee.eid,ee.ename,ee.Doj,ee.Eaddress,ee.Econtactno,ee.Etype,ss.salary,ee.SalaryType";
                    lblpy = "Pay Slip For The Month Of";
                    // Month number is not zero-padded, so March 2024 is shown as "3/2024". The "0"
                    // values in TDate and LblTo mark that there is no second date.
                    textFD = dtf.Month.ToString() + "/" + dtf.Year.ToString();
                    textTD = "0";
                    lblto = "0";
                    PrintQuery = "Select ee.eid,ee.ename,ee.Doj,ee.Eaddress,ee.Econtactno,ee.Etype,sum(at.amt) AS Salary ,RTRIM(SUM(DATEDIFF(MINUTE, '00:00', CAST(TotalHr AS TIME)))/60) +':'+RIGHT('0' +RTRIM(SUM(DATEDIFF(MINUTE, '00:00', CAST(TotalHr AS TIME)))%60),2) As TotalHr,ss.salary AS [Salary Per Day],ee.SalaryType,COUNT(PresentyFlag) as [Total Days],'" + textFD + "' as FromDate ,'" + textTD + "' as TDate,'" + lblpy + "' as LblPay,'" + lblto + "' as LblTo from Attendance at   inner  join employee ee on at.eid=ee.eid left outer join salarySet ss on " + condition + " WHERE at.flag<>'Paid'AND at.date BETWEEN CONVERT(DATE,'" + dtMonthWiseF + "',103) AND CONVERT(DATE,'" + dtMonthWiseL + "',103) AND  ee.SalaryType='MONTH WISE' GROUP BY ee.eid,ee.ename,ee.Doj,ee.Eaddress,ee.Econtactno,ee.Etype,ss.salary,ee.SalaryType";
                    #endregion
                }
                else if (rbtWeekWise.Checked == true)
                {
                    #region
                    int weekNo = Convert.ToInt32(clscom.getvalue(" SELECT DATEDIFF(WEEK, DATEADD(MONTH, DATEDIFF(MONTH, 0, convert (date,'" + dtpFrom.Text + "',103)), 0), convert (date,'" + dtpFrom.Text + "',103)) +1 as WeekNo"));
                    // The week start is the given date minus its weekday position plus one, and
                    // the end adds 7 minus that position. Where DATEFIRST is 7 (Sunday), a
                    // Wednesday (position 4) gives start = date − 3 (Sunday) and end = date + 3
                    // (Saturday).
                    StartingDate = clscom.getvalue("SELECT DATEADD(DAY, 1 - DATEPART(WEEKDAY, convert(date,'" + dtf.ToString("dd/MM/yyyy", System.Globalization.CultureInfo.InvariantCulture) + "',103)), CAST(convert(date,'" + dtf.ToString("dd/MM/yyyy", System.Globalization.CultureInfo.InvariantCulture) + "',103) AS DATE)) [Week_Start_Date] ");
                    EndingDate = clscom.getvalue("Select DATEADD(DAY, 7 - DATEPART(WEEKDAY,convert(date,'" + dtf.ToString("dd/MM/yyyy", System.Globalization.CultureInfo.InvariantCulture) + "',103)), CAST(convert(date,'" + dtf.ToString("dd/MM/yyyy", System.Globalization.CultureInfo.InvariantCulture) + "',103) AS DATE)) [Week_End_Date] ");
                    // The week bounds are re-formatted as dd/MM/yyyy with the invariant culture,
                    // so CONVERT style 103 reads them the same way whatever text getvalue
                    // returned. Only 'WEEK WISE' employees are included.
                    s = "Select ee.eid as [Emp_Id],ee.ename AS [Ename],ee.Doj as [DOJ],ee.Eaddress as [Address],ee.Econtactno as [Contact],ee.Etype as [Emp Type],sum(at.amt) AS Salary  ,RTRIM(SUM(DATEDIFF(MINUTE, '00:00', CAST(TotalHr AS TIME)))/60) +':'+RIGHT('0' +RTRIM(SUM(DATEDIFF(MINUTE, '00:00', CAST(TotalHr AS TIME)))%60),2) As [Total Hr], COUNT(PresentyFlag) as [Total Day] ,ss.salary as [Salary Per Day],ee.SalaryType as [Salary Type] from Attendance at inner  join employee ee on at.eid=ee.eid  left outer join salarySet  ss on " + condition + " WHERE at.flag<>'Paid' AND at.date BETWEEN CONVERT(DATE,'" + Convert.ToDateTime(StartingDate).ToString("dd/MM/yyyy", System.Globalization.CultureInfo.InvariantCulture) + "',103) AND CONVERT(DATE,'" + Convert.ToDateTime(EndingDate).ToString("dd/MM/yyyy", System.Globalization.CultureInfo.InvariantCulture) + "',103) and ee.SalaryType='WEEK WISE' GROUP BY at.eid,ee.eid,ee.ename,ee.Doj,ee.Eaddress,ee.Econtactno,ee.Etype,ss.salary,ee.SalaryType";
                    lblpy = "Pay Slip For The Week Of";
                    // Raw getvalue text, cut to 11 characters when PrintQuery embeds it.
                    textFD = StartingDate.ToString();
                    textTD = EndingDate.ToString();
                    lblto = "TO";
                    PrintQuery = "Select ee.eid,ee.ename,ee.Doj,ee.Eaddress,ee.Econtactno,ee.Etype,sum(at.amt) AS Salary ,RTRIM(SUM(DATEDIFF(MINUTE, '00:00', CAST(TotalHr AS TIME)))/60) +':'+RIGHT('0' +RTRIM(SUM(DATEDIFF(MINUTE, '00:00', CAST(TotalHr AS TIME)))%60),2) As TotalHr,ss.salary AS [Salary Per Day],ee.SalaryType ,COUNT(PresentyFlag) as [Total Days],'" + textFD.Remove(11) + "' as FromDate ,'" + textTD.Remove(11) + "' as TDate,'" + lblpy + "' as LblPay,'" + lblto + "' as LblTo from Attendance at   inner  join employee ee on at.eid=ee.eid left outer join salarySet ss on " + condition + " WHERE at.flag<>'Paid'AND at.date BETWEEN CONVERT(DATE,'" + Convert.ToDateTime(StartingDate).ToString("dd/MM/yyyy", System.Globalization.CultureInfo.InvariantCulture) + "',103) AND CONVERT(DATE,'" + Convert.ToDateTime(EndingDate).ToString("dd/MM/yyyy", System.Globalization.CultureInfo.InvariantCulture) + "',103) AND  ee.SalaryType='WEEK WISE' GROUP BY ee.eid,ee.ename,ee.Doj,ee.Eaddress,ee.Econtactno,ee.Etype,ss.salary,ee.SalaryType";
                    #endregion
                }
                else if (rbtDayWise.Checked == true)
                {
                    #region

                    // Matches the single dtpFrom date exactly and only includes 'DAY WISE'
                    // employees. dtpTo is ignored here.
                    s = "Select ee.eid as [Emp_Id],ee.ename AS [Ename],ee.Doj as [DOJ],ee.Eaddress as [Address],ee.Econtactno as [Contact],ee.Etype as [Emp Type],sum(at.amt) AS Salary  ,RTRIM(SUM(DATEDIFF(MINUTE, '00:00', CAST(TotalHr AS TIME)))/60) +':'+RIGHT('0' +RTRIM(SUM(DATEDIFF(MINUTE, '00:00', CAST(TotalHr AS TIME)))%60),2) As [Total Hr], COUNT(PresentyFlag) as [Total Day] ,ss.salary as [Salary Per Day],ee.SalaryType as [Salary Type] from Attendance at inner  join employee ee on at.eid=ee.eid  left outer join salarySet  ss on " + condition + " WHERE at.flag<>'Paid' AND at.date=CONVERT(DATE,'" + dtpFrom.Text + "',103) AND  ee.SalaryType='DAY WISE' GROUP BY at.eid,ee.eid,ee.ename,ee.Doj,ee.Eaddress,ee.Econtactno,ee.Etype,ss.salary,ee.SalaryType";
                    lblpy = "Pay Slip For The Day of";
                    textFD = dtf.ToString();
                    textTD = "0";
                    lblto = "0";
                    PrintQuery = "Select ee.eid,ee.ename,ee.Doj,ee.Eaddress,ee.Econtactno,ee.Etype,sum(at.amt) AS Salary ,RTRIM(SUM(DATEDIFF(MINUTE, '00:00', CAST(TotalHr AS TIME)))/60) +':'+RIGHT('0' +RTRIM(SUM(DATEDIFF(MINUTE, '00:00', CAST(TotalHr AS TIME)))%60),2) As TotalHr,ss.salary AS [Salary Per Day],ee.SalaryType ,COUNT(PresentyFlag) as [Total Days],'" + textFD.Remove(11) + "' as FromDate ,'" + textTD + "' as TDate,'" + lblpy + "' as LblPay,'" + lblto + "' as LblTo from Attendance at   inner  join employee ee on at.eid=ee.eid left outer join salarySet ss on " + condition + " WHERE at.flag<>'Paid' AND at.date=CONVERT(DATE,'" + dtpFrom.Text + "',103)  AND  ee.SalaryType='DAY WISE' GROUP BY ee.eid,ee.ename,ee.Doj,ee.Eaddress,ee.Econtactno,ee.Etype,ss.salary,ee.SalaryType";
                    #endregion

                }
                #endregion
                // Both queries run whichever button was pressed. Search uses dt and print uses
                // dtGrid.
                dt = objdal.GetDataTable(s);
                dtGrid = objdal.GetDataTable(PrintQuery);
                if (btnClicked == "btnSearchClicked")
                {
                    if (dt.Rows.Count > 0)
                    {
                        dgvEmployee.DataSource = dt;
                    }
                    else
                    {
                        MessageBox.Show("Record not found...");
                        dgvEmployee.DataSource = null;
                    }
                }
                else if (btnClicked == "btnPrintClicked")
                {
                    if (dtGrid.Rows.Count > 0)
                    {
                        #region
                        // Each DayBook insert stores MaxSdid as its Sdid, and the counter goes up
                        // by one per employee. So linking each DayBook row to its SalaryDetails
                        // row depends on what GetMaxId returns and on the queued inserts receiving
                        // consecutive ids.
                        int MaxSdid = objdal.GetMaxId("Sdid", "SalaryDetails");
                        foreach (DataRow item in dtGrid.Rows)
                        {
                            #region
                            double paid = 0.0, unpaid = 0.0, advance = 0.0, Remaining = 0.0, amt;
                            // Fetches only the employee's most recent SalaryDetails row (highest
                            // sdid), which carries the balance forward from the last run.
                            DataTable dtsalaryDetails = objdal.GetDataTable("SELECT * FROM SalaryDetails WHERE sdid IN (SELECT MAX(sdid)FROM SalaryDetails where eid=N'" + item["eid"] + "') ");
                            if (dtsalaryDetails.Rows.Count > 0)
                            {
                                #region

                                // A positive advance from the last run is carried forward with no
                                // remainder. Otherwise the remainder is that row's TotalSalary
                                // minus Paid. With no earlier row, both stay 0.
                                advance = Convert.ToDouble(dtsalaryDetails.Rows[0]["Advance"]);
                                if (advance > 0)
                                {
                                    Remaining = 0;
                                }
                                else
                                {
                                    advance = 0;
                                    Remaining = Convert.ToDouble(dtsalaryDetails.Rows[0]["Totalsalary"]) - Convert.ToDouble(dtsalaryDetails.Rows[0]["Paid"]);
                                }
                                #endregion
                            }
                            else
                            {
                                Remaining = 0.0;
                            }

                            // Amount due is the carried remainder plus this period's salary. With
                            // a remainder of 200 and a salary of 1000, amt is 1200.
                            amt = Remaining + Convert.ToDouble(item["Salary"]);

                            // The advance is used up against what is due. Advance 500 against amt
                            // 300 gives paid 300, unpaid 0 and advance 200. Advance 100 against
                            // 300 gives paid 100, unpaid 200 and advance 0. An equal advance falls
                            // to the else branch, which pays it all and leaves nothing.
                            if (advance > amt)
                            {
                                paid = amt;
                                unpaid = 0;
                                advance = advance - amt;
                            }
                            else
                            {
                                paid = advance;
                                unpaid = amt - advance;
                                advance = 0;
                            }
                            #region
                            // Queued, not run yet. TotalSalary is the amount due, TotalCurrent is
                            // this period's salary only, and PreRemain is the carried remainder.
                            // MonthYr and FDate both store dtpFrom's text.
                            str = "Insert into SalaryDetails (eid,MonthYr,TotalSalary,TotalCurrent,Paid,Unpaid,Advance,PreRemain,TransDate,PerHrsSalary,TotalHr,FDate,ToDate,FYearID,UserID) " +
                                   " values('" + item["eid"] + "','" + dtpFrom.Text + "','" + amt.ToString() + "','" + Convert.ToDouble(item["Salary"]).ToString() + "','" + paid.ToString() + "'" +
                                   ",'" + unpaid.ToString() + "','" + advance.ToString() + "','" + Remaining.ToString() + "',Convert(date,'" + DateTime.Now.ToString() + "',103),'" + Convert.ToDouble(item["Salary Per Day"]).ToString() + "','" + Convert.ToString(item["TotalHr"]) + "',N'" + dtpFrom.Text + "',N'" + dtpTo.Text + "','" + FYearId + "','" + UserId + "')";
                            objdal.dtTransaction.Rows.Add(str);
                            #endregion

                            #region
                            // The DayBook credit is for this period's salary only, not for the
                            // carried remainder.
                            str = "Insert into DayBook(SubId,AccType,Amount,Paymode,Remark,EntryType,TransDt,FYearID,UserID,Sdid,eid)" +
                                  "values('31','Credit','" + Convert.ToDouble(item["Salary"]).ToString() + "','By Credit','By Salary Generation','Salary',Convert(date,'" + DateTime.Now.ToString() + "',103),'" + FYearId + "','" + UserId + "' ,'" + MaxSdid.ToString() + "','" + item["eid"] + "')";
                            objdal.dtTransaction.Rows.Add(str);
                            #endregion

                            // Keeps the next employee's DayBook Sdid in step with that employee's
                            // SalaryDetails insert.
                            MaxSdid = MaxSdid + 1;
                            #endregion
                        }

                        #region

                        // Marks the same attendance the queries summed, so later searches, which
                        // skip 'Paid' rows, no longer count it. The date-wise update covers every
                        // employee's attendance in the range, while the other modes restrict it to
                        // the matching SalaryType.
                        if (rdDatewise.Checked == true)
                        {
                            str = "Update Attendance set flag='Paid' where date BETWEEN  CONVERT(DATE,'" + dtpFrom.Text + "',103) AND CONVERT(DATE,'" + dtpTo.Text + "',103)";
                            objdal.dtTransaction.Rows.Add(str);
                        }
                        else if (rdMonthwise.Checked == true)
                        {
                            str = "Update A set flag='Paid' from  Attendance as A  inner join employee E on E.eid=A.eid where date BETWEEN  CONVERT(DATE,'" + dtMonthWiseF + "',103) AND CONVERT(DATE,'" + dtMonthWiseL + "',103)and e.SalaryType='MONTH WISE'";
                            objdal.dtTransaction.Rows.Add(str);
                        }
                        else if (rbtWeekWise.Checked == true)
                        {
                            str = "Update A set flag='Paid' from  Attendance as A  inner join employee E on E.eid=A.eid where date BETWEEN  CONVERT(DATE,'" + Convert.ToDateTime(StartingDate).ToString("dd/MM/yyyy", System.Globalization.CultureInfo.InvariantCulture) + "',103) AND CONVERT(DATE,'" + Convert.ToDateTime(EndingDate).ToString("dd/MM/yyyy", System.Globalization.CultureInfo.InvariantCulture) + "',103)and e.SalaryType='WEEK WISE'";
                            objdal.dtTransaction.Rows.Add(str);
                        }
                        else if (rbtDayWise.Checked == true)
                        {
                            str = "Update A set flag='Paid' from  Attendance as A  inner join employee E on E.eid=A.eid where date =CONVERT(DATE,'" + dtpFrom.Text + "',103) AND  e.SalaryType='DAY WISE'";
                            objdal.dtTransaction.Rows.Add(str);
                        }
                        #endregion

                        #region
                        // Emptied first so that table entries from an earlier print do not go into
                        // this report's DataSet.
                        objdal.dtTransactionForDataSet.Clear();
                        TableName = "CompanyDtls";
                        query = "SELECT * FROM CompanyDtls ";
                        objdal.dtTransactionForDataSet.Rows.Add(TableName, query);

                        // PrintQuery runs again here, before the queued updates, so the report
                        // still sees the rows as unpaid.
                        TableName = "tbPaymentReceipt";
                        objdal.dtTransactionForDataSet.Rows.Add(TableName, PrintQuery);

                        // The report is built and printed before the queued inserts and updates
                        // are run.
                        DataSet ds = objdal.GetDataSet(objdal.dtTransactionForDataSet);
                        objdal.Print(ds, "PaymentReceipt.rpt");
                        #endregion

                        #region
                        // Runs every statement queued in dtTransaction during this call: the
                        // per-employee inserts followed by the attendance update.
                        int result = objdal.InsertUpdateDeleteData(objdal.dtTransaction);
                        if (result > 0)
                        {
                        }
                        #endregion
                        #endregion
                    }
                    else
                    {
                        MessageBox.Show("Record not found...");
                        dgvEmployee.DataSource = null;
                    }
                }
                // Shows the grid query's row count in both paths, including print.
                lblTotalRecord.Text = Convert.ToString(dt.Rows.Count);
            }
            catch (Exception ex)
            {
                // Any failure in building, querying, posting or printing is shown as a message.
                // The statements are only run at the last step, so a failure before that point
                // leaves the database unchanged by this call.
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Escape closes the form. The key is still passed to the base handler.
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
        /// Must run before any search or print, because it copies FYearId and UserId and creates
        /// the statement tables that SearchOrPrint fills.
        /// </summary>
        private void PaymentOfsalary_Load(object sender, EventArgs e)
        {

            try
            {
                label1.Text = this.Text;
                #region
                // The employee label and combo are hidden, and this form never shows them again.
                label5.Visible = false;
                cmbEid.Visible = false;

                FYearId = objdal.FYearId;
                UserId = objdal.UserId;

                objdal.CreateDtTransation();
                objdal.CreateDtTransationForDataSet();

                // Makes the grid read-only, with no new-row line and bold headers.
                objdal.GridViewAllowUserToAddRows(dgvEmployee, false);
                objdal.GridViewReadOnlyTrueFalse(dgvEmployee, true);
                objdal.GridViewColumnHeaderCellBold(dgvEmployee);
                #endregion
            }
            catch (Exception ex)
            {
                // Errors during load are logged through SendExcepToDB and are not shown to the
                // user.
                DataAccessClass.SendExcepToDB(ex);
            }
        }

        /// <summary>
        /// Date-range mode is the only one that shows both pickers.
        /// </summary>
        private void rdDatewise_CheckedChanged(object sender, EventArgs e)
        {
            if (rdDatewise.Checked == true)
            {
                lblFrom.Visible = true;
                dtpFrom.Visible = true;
                lblTo.Visible = true;
                dtpTo.Visible = true;
                lblFrom.Text = "From Date";
            }
        }

        /// <summary>
        /// Month mode needs only dtpFrom, whose month and year are used.
        /// </summary>
        private void rdMonthwise_CheckedChanged(object sender, EventArgs e)
        {
            if (rdMonthwise.Checked == true)
            {
                lblFrom.Visible = true;
                dtpFrom.Visible = true;
                lblTo.Visible = false;
                dtpTo.Visible = false;
                lblFrom.Text = "Month";
            }
        }

        /// <summary>
        /// Starts the print-and-post path.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            btnClicked = "btnPrintClicked";
            SearchOrPrint();
        }

        /// <summary>
        /// Only fills the grid. Nothing is written to the database.
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            btnClicked = "btnSearchClicked";
            SearchOrPrint();
        }

        /// <summary>
        /// Whole-row selection is turned on the first time the mouse hovers over the grid.
        /// </summary>
        private void dgvEmployee_MouseHover(object sender, EventArgs e)
        {
            dgvEmployee.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
        }

        /// <summary>
        /// Paging is left to GridViewPaging, which is passed the button that was clicked. The
        /// previous, next and last handlers below follow the same pattern.
        /// </summary>
        private void btnFirst_Click(object sender, EventArgs e)
        {
            try
            {
                objdal.GridViewPaging(dgvEmployee, sender, e, btnFirst);
            }
            #region
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            #endregion
        }

        private void btnPrevious_Click(object sender, EventArgs e)
        {
            try
            {
                objdal.GridViewPaging(dgvEmployee, sender, e, btnPrevious);
            }
            #region
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            #endregion
        }

        private void btnNext_Click(object sender, EventArgs e)
        {
            try
            {
                objdal.GridViewPaging(dgvEmployee, sender, e, btnNext);
            }
            #region
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            #endregion
        }

        private void btnLast_Click(object sender, EventArgs e)
        {
            try
            {
                objdal.GridViewPaging(dgvEmployee, sender, e, btnLast);
            }
            #region
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            #endregion
        }

        /// <summary>
        /// Week mode takes one date, and the week around it is worked out in SearchOrPrint.
        /// </summary>
        private void rbtWeekWise_CheckedChanged(object sender, EventArgs e)
        {
            if (rbtWeekWise.Checked == true)
            {
                lblFrom.Visible = true;
                dtpFrom.Visible = true;
                lblTo.Visible = false;
                dtpTo.Visible = false;
                lblFrom.Text = "Date";
            }
        }

        /// <summary>
        /// Day mode takes one date, and salary is summed for that date alone.
        /// </summary>
        private void rbtDayWise_CheckedChanged(object sender, EventArgs e)
        {
            if (rbtDayWise.Checked == true)
            {
                lblFrom.Visible = true;
                dtpFrom.Visible = true;
                lblTo.Visible = false;
                dtpTo.Visible = false;
                lblFrom.Text = "Date";
            }
        }
    }
}
