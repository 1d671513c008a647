/*
 * Builds a profit-and-loss statement and a balance sheet for a picked date range and opens them as
 * a Crystal report in a separate viewer window. Load reads the financial-year id from the shared
 * data-access object and sets up both date pickers. The Print click then derives an April-to-March
 * comparison year from the picked dates and runs SQL queries over approved daybook entries. It
 * reshapes the results into DataTables in which each listed head carries the absolute difference
 * between its credit and debit totals. The main report gets the P&L table, and its two subreports
 * get the raw P&L rows and a side-by-side liabilities and assets table, plus date strings for
 * their header text fields.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using CrystalDecisions.Windows.Forms;

using DataAccessLayer;


namespace MelraRia
{
    public partial class PLBLsheet : Form
    {
        string fromDate, fromDateRPT;
        String toDate, toDateRPT;

        /// <summary>
        /// These three are static, so every open instance of this form shares one data-access
        /// object, one utility object and the dt table that the Print handler overwrites on each
        /// click.
        /// </summary>
        public static DataAccessClass objdal = new DataAccessClass();
        public static CommonUtility clscomm = new CommonUtility();
        public static DataTable dt = new DataTable();

        String Billpaid;
        String Billdue;
        /// <summary>
        /// Copied once from objdal.FYearId in the Load handler and used as the FyearId filter in
        /// most queries. A later change to objdal.FYearId does not reach a form that is already
        /// open.
        /// </summary>
        string fyearid;
        /// <summary>
        /// Escape closes the form. The key is still passed to the base implementation after Close,
        /// so normal key handling carries on.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == (Keys.Escape))
            {
                this.Close();
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// One report object per form instance, reused across Print clicks; every click loads the
        /// .rpt file into it again before binding new data.
        /// </summary>
        Report.ProfitLoss_BalanceSheetRpt rpt = new Report.ProfitLoss_BalanceSheetRpt();
        public PLBLsheet()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Sets the header label to the window title, stores the financial-year id and passes each
        /// date picker to objdal.DateRange. The embedded viewer is hidden, because Print shows the
        /// report in a separate ReportViewer window.
        /// </summary>
        private void PLBLsheet_Load(object sender, EventArgs e)
        {
            label1.Text = this.Text;
            fyearid = objdal.FYearId;
            objdal.DateRange(txtstartdt);
            objdal.DateRange(txtenddt);
            crystalReportViewer1.Visible = false;
            ConnectionInfo connectionInfo = new ConnectionInfo();
        }

        /// <summary>
        /// Runs the whole report build in one pass: check the pickers, derive the comparison
        /// financial year, build the P&amp;L table, build the liability and asset tables, merge
        /// them, bind everything to the report and its subreports, then show it. Any exception
        /// along the way ends in the catch block at the bottom.
        /// </summary>
        protected void btnPrint_Click(object sender, EventArgs e)
        {
            try
            {
                // If either picker's text is empty, the user is told to select a year and nothing
                // is queried.
                if (txtstartdt.Text != "" && txtenddt.Text != "")
                {
                    // The picker text is used as shown on screen. The SQL reads it with CONVERT
                    // style 103 (dd/mm/yyyy), so the picker's text must be day-first for the
                    // queries to get the intended dates.
                    string stdt = txtstartdt.Text;
                    string enddt = txtenddt.Text;

                    // Parsed with the current culture only to get the month and year; the queries
                    // keep using the raw text in stdt and enddt.
                    DateTime dt1 = Convert.ToDateTime(txtstartdt.Text);
                    DateTime dt2 = Convert.ToDateTime(txtenddt.Text);
                    // Month numbers become strings without a leading zero, "1" to "12", which is
                    // why the tests below compare with "1", "2" and "3" and not with "01".
                    string stMm = dt1.Month.ToString();
                    string stYy = dt1.Year.ToString();
                    string enMm = dt2.Month.ToString();
                    string enYy = dt2.Year.ToString();

                    string fyFrom = stYy;
                    string fyTo = enYy;
                    string startMonth = stMm;
                    string endMonth = enMm;

                    // A start year later than the end year falls through to the message at the
                    // bottom of this block.
                    if (Convert.ToInt32(fyFrom) <= Convert.ToInt32(fyTo))
                    {
                        int fyStartYear;
                        int fyEndYear;
                        // Case one: both dates in the same calendar year, and neither month is
                        // January to March. For 10/06/2024 to 20/11/2024 this gives fyStartYear
                        // 2023 and fyEndYear 2024, so the comparison year becomes 01/04/2023 to
                        // 31/03/2024.
                        if (Convert.ToInt32(fyFrom) == Convert.ToInt32(fyTo) && startMonth != "1" && startMonth != "2" && startMonth != "3" && endMonth != "1" && endMonth != "2" && endMonth != "3")
                        {
                            fyStartYear = Convert.ToInt32(fyFrom) - 1;
                            fyEndYear = Convert.ToInt32(fyFrom);
                        }
                        else if (Convert.ToInt32(fyFrom) == Convert.ToInt32(fyTo) && (startMonth == "1" || startMonth == "2" || startMonth == "3") && (endMonth == "1" || endMonth == "2" || endMonth == "3"))
                        {
                            // A range inside January to March belongs to the year that began the
                            // April before, so February 2024 gives 01/04/2022 to 31/03/2023.
                            fyStartYear = Convert.ToInt32(fyFrom) - 2;
                            fyEndYear = Convert.ToInt32(fyFrom) - 1;
                        }
                        else if ((Convert.ToInt32(fyTo) - Convert.ToInt32(fyFrom) == 1) && (startMonth == "4" || startMonth == "5" || startMonth == "6" || startMonth == "7" || startMonth == "8" || startMonth == "9" || startMonth == "10" || startMonth == "11" || startMonth == "12") && (endMonth == "1" || endMonth == "2" || endMonth == "3"))
                        {

                            // Case three: the range crosses exactly one year boundary, starting
                            // April to December and ending January to March. For 01/04/2023 to
                            // 31/03/2024, fyFrom is 2023, giving 01/04/2022 to 31/03/2023.
                            fyStartYear = Convert.ToInt32(fyFrom) - 1;
                            fyEndYear = Convert.ToInt32(fyFrom);
                        }
                        else
                        {
                            // Every other combination stops here. Examples are the same year
                            // starting in March and ending in May, or a range that spans two or
                            // more year boundaries.
                            MessageBox.Show("Pls select Proper financial year.");
                            return;
                        }
                        // fyFrom and fyTo held plain year strings until now. From here on they
                        // hold dd/mm/yyyy dates bounding the comparison year. These dates feed the
                        // "Pre" columns of both balance-sheet queries and two header fields of the
                        // balance-sheet subreport.
                        fyFrom = "01/04/" + fyStartYear;
                        fyTo = "31/03/" + fyEndYear;

                        DataTable dtProfitLoss = new DataTable();
                        // t1 lists P&L credit heads with their amounts summed over the range and
                        // the financial-year id, numbered by SubId. t2 lists P&L debit heads
                        // filtered by date only, numbered by head name. The full outer join pairs
                        // them by row number, not by head. So 3 credit heads and 2 debit heads
                        // give 3 rows, and the third has null Subhead and Debit.
                        string ss = ";with t1 as (SELECT distinct Subhead AS AccountName ,row_number() over (order by d.subid) rn, case WHEN a.Acctype='Credit' THEN sum(d.Amount) END AS Credit FROM daybook d  left  outer  join SubHead a on d.SubId=a.SubId where a.Acchead='P&L' and a.Acctype='Credit' and d.flag='A' and D.TransDt BETWEEN   Convert(date,'" + stdt + "',103) AND Convert(date,'" + enddt + "',103) and d.FyearId='" + fyearid + "' group by  d.SubId,A.Subhead,A.Acchead,a.Acctype),t2 as (SELECT A.Subhead AS Subhead,row_number() over (order by Subhead) rn,   \tCASE WHEN a.Acctype='Debit' THEN sum(d.Amount) END AS Debit  FROM daybook d left outer join SubHead a on d.SubId=a.SubId where a.Acchead='P&L' and a.Acctype='Debit' and d.flag='A' and D.TransDt BETWEEN Convert(date,'" + stdt + "',103) AND Convert(date,'" + enddt + "',103) group by d.SubId,A.Subhead,A.Acchead,a.Acctype)select AccountName,Credit,Subhead,Debit from t1 full outer join t2 on t1.rn = t2.rn ";
                        dt = objdal.GetDataTable(ss);

                        // Amount columns are whole-number columns, so the double differences
                        // assigned below are converted to integers on assignment.
                        dtProfitLoss.Columns.Add("AccountName", typeof(string));
                        dtProfitLoss.Columns.Add("Credit", typeof(Int32));
                        dtProfitLoss.Columns.Add("Subhead", typeof(string));
                        dtProfitLoss.Columns.Add("Debit", typeof(Int32));
                        // The table starts with one blank row, so row 0 already exists before the
                        // loop writes by index.
                        dtProfitLoss.Rows.Add("", 0, "", 0);


                        // The extra blank row is added to dt itself, so it also reaches the P&L
                        // subreport, which is bound to dt. Inside the loop it fails both side
                        // checks and is skipped.
                        if (dt.Rows.Count > 0)
                        {
                            dt.Rows.Add("", 0, "", 0);
                            if (dt.Rows.Count > 0)
                            {
                                for (int i = 0; i < dt.Rows.Count; i++)
                                {
                                    // A DBNull cell gives an empty string, so a row whose credit
                                    // side is missing from the join writes nothing on that side.
                                    if (dt.Rows[i]["AccountName"].ToString() != String.Empty && dt.Rows[i]["Credit"].ToString() != String.Empty)
                                    {
                                        // Sums all approved credit entries for this head in the
                                        // range and financial year, whatever its account head
                                        // group. Apostrophes in the name are doubled so the N'...'
                                        // literal stays intact. An empty result means no entries
                                        // and becomes "0".
                                        string creditAmt = clscomm.getvalue("select sum(amount) as Credit from DayBook d inner join SubHead s on d.SubId=s.SubId where flag='A' and d.acctype='credit' AND Subhead=N'" + dt.Rows[i]["AccountName"].ToString().Replace("'", "''") + "' and d.TransDt BETWEEN Convert(date,'" + stdt + "',103) AND Convert(date,'" + enddt + "',103) and d.FyearId='" + fyearid + "' GROUP BY Subhead");
                                        if (creditAmt == String.Empty)
                                        {
                                            creditAmt = "0";
                                        }
                                        string debitAmt = clscomm.getvalue("select sum(amount) as Debit from DayBook d inner join SubHead s on d.SubId=s.SubId where flag='A' and d.acctype='Debit' AND Subhead=N'" + dt.Rows[i]["AccountName"].ToString().Replace("'", "''") + "' and d.TransDt BETWEEN Convert(date,'" + stdt + "',103) AND Convert(date,'" + enddt + "',103) and d.FyearId='" + fyearid + "' GROUP BY Subhead");
                                        if (debitAmt == String.Empty)
                                        {
                                            debitAmt = "0";
                                        }
                                        // One blank row is appended before each credit write.
                                        // After a write at row i the table holds i + 2 rows: at i
                                        // = 0 it grows from 1 to 2 rows and row 0 is filled. It
                                        // therefore keeps one blank row past the last written one.
                                        dtProfitLoss.Rows.Add("", 0, "", 0);
                                        // All three branches store the absolute net. Credit 500
                                        // and debit 200 give 300, credit 200 and debit 500 also
                                        // give 300, and equal totals give 0, so the side the
                                        // balance falls on is not kept.
                                        if (Convert.ToDouble(creditAmt) > Convert.ToDouble(debitAmt))
                                        {

                                            dtProfitLoss.Rows[i]["AccountName"] = dt.Rows[i]["AccountName"];
                                            dtProfitLoss.Rows[i]["Credit"] = Convert.ToDouble(creditAmt) - Convert.ToDouble(debitAmt);

                                        }
                                        else if (Convert.ToDouble(creditAmt) < Convert.ToDouble(debitAmt))
                                        {

                                            dtProfitLoss.Rows[i]["AccountName"] = dt.Rows[i]["AccountName"];
                                            dtProfitLoss.Rows[i]["Credit"] = Convert.ToDouble(debitAmt) - Convert.ToDouble(creditAmt);
                                        }
                                        else if (Convert.ToDouble(creditAmt) == Convert.ToDouble(debitAmt))
                                        {

                                            dtProfitLoss.Rows[i]["AccountName"] = dt.Rows[i]["AccountName"];
                                            dtProfitLoss.Rows[i]["Credit"] = Convert.ToDouble(debitAmt) - Convert.ToDouble(creditAmt);
                                        }
                                    }
                                    // The debit side writes into the same row i that the credit
                                    // side used, adding it when the debit heads outnumber the credit ones.
                                    if (dt.Rows[i]["Subhead"].ToString() != String.Empty && dt.Rows[i]["Debit"].ToString() != String.Empty)
                                    {
                                        if (dtProfitLoss.Rows.Count <= i)
                                        {
                                            dtProfitLoss.Rows.Add("", 0, "", 0);
                                        }
                                        // Same per-head credit and debit lookup as above, keyed by
                                        // the debit-side head name. The result goes into the Debit
                                        // column of row i, again as the absolute difference.
                                        string creditAmt = clscomm.getvalue("select sum(amount) as Credit from DayBook d inner join SubHead s on d.SubId=s.SubId where flag='A' and d.acctype='credit' AND Subhead=N'" + dt.Rows[i]["Subhead"].ToString().Replace("'", "''") + "' and d.TransDt BETWEEN Convert(date,'" + stdt + "',103) AND Convert(date,'" + enddt + "',103) and d.FyearId='" + fyearid + "'  GROUP BY Subhead");
                                        if (creditAmt == String.Empty)
                                        {
                                            creditAmt = "0";
                                        }
                                        string debitAmt = clscomm.getvalue("select sum(amount) as Debit from DayBook d inner join SubHead s on d.SubId=s.SubId where flag='A' and d.acctype='Debit' AND Subhead=N'" + dt.Rows[i]["Subhead"].ToString().Replace("'", "''") + "' and d.TransDt BETWEEN Convert(date,'" + stdt + "',103) AND Convert(date,'" + enddt + "',103) and d.FyearId='" + fyearid + "'  GROUP BY Subhead");
                                        if (debitAmt == String.Empty)
                                        {
                                            debitAmt = "0";
                                        }
                                        if (Convert.ToDouble(creditAmt) > Convert.ToDouble(debitAmt))
                                        {

                                            dtProfitLoss.Rows[i]["Subhead"] = dt.Rows[i]["Subhead"];
                                            dtProfitLoss.Rows[i]["Debit"] = Convert.ToDouble(creditAmt) - Convert.ToDouble(debitAmt);

                                        }
                                        else if (Convert.ToDouble(creditAmt) < Convert.ToDouble(debitAmt))
                                        {

                                            dtProfitLoss.Rows[i]["Subhead"] = dt.Rows[i]["Subhead"];
                                            dtProfitLoss.Rows[i]["Debit"] = Convert.ToDouble(debitAmt) - Convert.ToDouble(creditAmt);
                                        }
                                        else if (Convert.ToDouble(creditAmt) == Convert.ToDouble(debitAmt))
                                        {

                                            dtProfitLoss.Rows[i]["Subhead"] = dt.Rows[i]["Subhead"];
                                            dtProfitLoss.Rows[i]["Debit"] = Convert.ToDouble(debitAmt) - Convert.ToDouble(creditAmt);
                                        }
                                    }

                                    if (dtProfitLoss.Rows.Count <= 0)
                                    {
                                        dtProfitLoss.Rows.Add("", 0, "", 0);
                                    }
                                }
                            }
                        }
                        else
                        {
                            // With no P&L rows, dt is reset to the four expected columns with one
                            // blank row so the P&L subreport still has a row to print.
                            // dtProfitLoss keeps only its single blank row.
                            dt.Columns.Clear();
                            dt.Columns.Add("AccountName", typeof(string));
                            dt.Columns.Add("Credit", typeof(Int32));
                            dt.Columns.Add("Subhead", typeof(string));
                            dt.Columns.Add("Debit", typeof(Int32));
                            dt.Rows.Add("", 0, "", 0);
                        }

                        // The report file is expected under a Report folder beside the executable.
                        // A missing or unreadable file throws, and the catch block reports it.
                        String fname = Path.Combine(Application.StartupPath, @"Report\ProfitLoss_BalanceSheetRpt.rpt");
                        rpt.Load(fname);
   
   
                        // The main report is bound to the netted P&L table here. The subreports
                        // are bound separately further down.
                        rpt.SetDataSource(dtProfitLoss);
                        //---------------------------Balancesheet--------------------------------------

                        DataTable dtLiabilities = new DataTable();
                        dtLiabilities.Columns.Clear();
                        DataTable dtLiabilityHeads = new DataTable();
                        DataTable dtBalanceSheet = new DataTable();

                        // t1 gives current-range liability totals per head with its main head. t2
                        // gives the same heads over the comparison year fyFrom to fyTo, filtered
                        // by date only. The union of both join directions keeps one row per head
                        // present in either period. A head found only in the comparison year comes
                        // back with PreLiability set and Liability null.
                        dtLiabilityHeads = objdal.GetDataTable(";with t1 as(SELECT distinct Subhead as AccountName ,row_number() over (order by subhead) rn,m.Mainhead,case WHEN a.Acctype='Liability' THEN sum(d.Amount) END AS Liability FROM daybook d left  outer  join SubHead a on d.SubId=a.SubId inner join MainHead m on a.MainId=m.MainId where a.Acchead='Balancesheet' and a.Acctype='Liability' and d.flag='A' and D.TransDt BETWEEN CONVERT(DATE,'" + stdt + "',103) AND  CONVERT(DATE,'" + enddt + "',103) and d.FyearId='" + fyearid + "' group by  d.SubId,m.Mainhead,A.Subhead,A.Acchead,a.Acctype),t2 as(SELECT distinct   Subhead as acc ,row_number() over (order by subhead) rn, m.Mainhead as mai,case WHEN a.Acctype='Liability' THEN sum(d.Amount) END AS PreLiability FROM daybook d left outer join SubHead a on d.SubId=a.SubId inner join MainHead m on a.MainId=m.MainId where a.Acchead='Balancesheet' and a.Acctype='Liability' and d.flag='A' and D.TransDt   BETWEEN Convert(date,'" + fyFrom + "',103) AND convert(date,'" + fyTo + "',103)group by  d.SubId,m.Mainhead,A.Subhead,A.Acchead,a.Acctype)select PreLiability,AccountName,MainHead,Liability from t1 full outer join t2 on t1.AccountName=t2.acc where AccountName is not null and Mainhead is not null union select PreLiability,acc,mai,Liability from t2 full outer join t1 on t1.AccountName=t2.acc  where Acc is not null and mai is not null");
                        DataView liabilityView = dtLiabilityHeads.DefaultView;
                        // Rows are sorted by main head so the report lists heads grouped under it.
                        // The name "mainhead" still finds the query's "MainHead" column because
                        // DataTable column lookup falls back to case-insensitive matching.
                        liabilityView.Sort = "mainhead asc";
                        dtLiabilityHeads = liabilityView.ToTable();
                        dtLiabilities.Columns.Add("PreLiability", typeof(int));
                        dtLiabilities.Columns.Add("AccountName", typeof(string));
                        dtLiabilities.Columns.Add("Mainhead", typeof(string));
                        dtLiabilities.Columns.Add("Liability", typeof(Int32));
                        // One blank starter row, so row 0 exists before the first write.
                        dtLiabilities.Rows.Add(0, "", "", 0);

                        if (dtLiabilityHeads.Rows.Count > 0 && dtLiabilityHeads.Rows.Count > 0)
                        {
                            for (int i = 0; i < dtLiabilityHeads.Rows.Count; i++)
                            {
                                // Heads with no current-range Liability are skipped entirely, so a
                                // head present only in the comparison year adds nothing, not even
                                // its PreLiability value.
                                if (dtLiabilityHeads.Rows[i]["AccountName"].ToString() != String.Empty && dtLiabilityHeads.Rows[i]["Liability"].ToString() != String.Empty)
                                {
                                    // Same per-head credit and debit lookup as the P&L section,
                                    // over the picked range and financial year.
                                    string creditAmt = clscomm.getvalue("select sum(amount) as Credit from DayBook d inner join SubHead s on d.SubId=s.SubId where flag='A' and d.acctype='credit' AND Subhead=N'" + dtLiabilityHeads.Rows[i]["AccountName"].ToString().Replace("'", "''") + "' and d.TransDt BETWEEN Convert(date,'" + stdt + "',103) AND Convert(date,'" + enddt + "',103) and d.FyearId='" + fyearid + "' GROUP BY Subhead");
                                    if (creditAmt == String.Empty)
                                    {
                                        creditAmt = "0";
                                    }
                                    string debitAmt = clscomm.getvalue("select sum(amount) as Debit from DayBook d inner join SubHead s on d.SubId=s.SubId where flag='A' and d.acctype='Debit' AND Subhead=N'" + dtLiabilityHeads.Rows[i]["AccountName"].ToString().Replace("'", "''") + "' and d.TransDt BETWEEN Convert(date,'" + stdt + "',103) AND Convert(date,'" + enddt + "',103) and d.FyearId='" + fyearid + "' GROUP BY Subhead");
                                    if (debitAmt == String.Empty)
                                    {
                                        debitAmt = "0";
                                    }

                                    // Rows are added until row i exists with one blank row after it,
                                    // also when heads before it were skipped, before the values are
                                    // written by index i.
                                    while (dtLiabilities.Rows.Count <= i + 1)
                                    {
                                        dtLiabilities.Rows.Add(0, "", "", 0);
                                    }
                                    // The comparison-year figure is copied unchanged. A head with
                                    // no comparison-year entries gets DBNull, which the int column
                                    // accepts.
                                    dtLiabilities.Rows[i]["PreLiability"] = dtLiabilityHeads.Rows[i]["PreLiability"];
                                    // As on the P&L side, only the absolute difference of the two
                                    // totals is stored. Credit 1,000 against debit 1,250 gives
                                    // 250.
                                    if (Convert.ToDouble(creditAmt) > Convert.ToDouble(debitAmt))
                                    {

                                        dtLiabilities.Rows[i]["AccountName"] = dtLiabilityHeads.Rows[i]["AccountName"];
                                        dtLiabilities.Rows[i]["Mainhead"] = dtLiabilityHeads.Rows[i]["Mainhead"];
                                        dtLiabilities.Rows[i]["Liability"] = Convert.ToDouble(creditAmt) - Convert.ToDouble(debitAmt);

                                    }
                                    else if (Convert.ToDouble(creditAmt) < Convert.ToDouble(debitAmt))
                                    {

                                        dtLiabilities.Rows[i]["AccountName"] = dtLiabilityHeads.Rows[i]["AccountName"];
                                        dtLiabilities.Rows[i]["Mainhead"] = dtLiabilityHeads.Rows[i]["Mainhead"];
                                        dtLiabilities.Rows[i]["Liability"] = Convert.ToDouble(debitAmt) - Convert.ToDouble(creditAmt);
                                    }
                                    else if (Convert.ToDouble(creditAmt) == Convert.ToDouble(debitAmt))
                                    {

                                        dtLiabilities.Rows[i]["AccountName"] = dtLiabilityHeads.Rows[i]["AccountName"];
                                        dtLiabilities.Rows[i]["Mainhead"] = dtLiabilityHeads.Rows[i]["Mainhead"];
                                        dtLiabilities.Rows[i]["Liability"] = Convert.ToDouble(debitAmt) - Convert.ToDouble(creditAmt);
                                    }
                                }

                                if (dtLiabilities.Rows.Count <= 0)
                                {
                                    dtLiabilities.Rows.Add(0, "", "", 0);
                                }
                            }
                        }

                        //---------------------------------B-S-Asset-------------------------------s

                        DataTable dtAssets = new DataTable();
                        // Mirrors the liability query for heads whose Acctype is 'Assests',
                        // spelled as the data stores it. It returns PreAssests, Subhead, Main and
                        // Assests, with the union keeping heads found in either period.
                        DataTable dtAssetHeads = objdal.GetDataTable(";With t3 as (SELECT A.Subhead,row_number() over (order by Subhead) rn,m.Mainhead as Main, CASE WHEN a.Acctype='Assests' THEN sum(d.Amount) END AS Assests FROM daybook d left  outer   join SubHead a on d.SubId=a.SubId inner join MainHead m on a.MainId=m.MainId where a.Acchead='Balancesheet' and a.Acctype='Assests' and d.flag='A' and   D.TransDt BETWEEN CONVERT(DATE,'" + stdt + "',103) AND  CONVERT(DATE,'" + enddt + "',103) and d.FyearId='" + fyearid + "' group by  d.SubId,A.Subhead, m.Mainhead,A.Acchead,a.Acctype),t4 as(SELECT A.Subhead as sub  ,row_number() over (order by Subhead) rn,m.Mainhead as Ma, CASE WHEN a.Acctype='Assests' THEN sum(d.Amount) END AS PreAssests FROM daybook d   left  outer   join SubHead a on d.SubId=a.SubId inner join MainHead m on a.MainId=m.MainId where a.Acchead='Balancesheet' and a.Acctype='Assests' and d.flag='A' and D.TransDt   BETWEEN  convert(date,'" + fyFrom + "',103) AND convert(date,'" + fyTo + "',103) group by d.SubId,A.Subhead,m.Mainhead,A.Acchead,a.Acctype) select  PreAssests,Subhead,Main,Assests from t3 full outer join t4 on t3.Subhead=t4.sub where Subhead is not null and Main is not null union select PreAssests,sub,Ma,Assests from t4 full outer join t3 on t3.Subhead=t4.sub where sub is not null and ma is not null");
                        DataView assetView = dtAssetHeads.DefaultView;
                        // Sorted by main head, the same way as the liabilities.
                        assetView.Sort = "main asc";
                        dtAssetHeads = assetView.ToTable();

                        dtAssets.Columns.Add("PreAssests", typeof(int));
                        dtAssets.Columns.Add("Subhead", typeof(string));
                        dtAssets.Columns.Add("Main", typeof(string));
                        dtAssets.Columns.Add("Assests", typeof(Int32));

                        // Blank starter row, so index 0 exists before the first write.
                        dtAssets.Rows.Add(0, "", "", 0);
                        if (dtAssetHeads.Rows.Count > 0 && dtAssetHeads.Rows.Count > 0)
                        {
                            for (int i = 0; i < dtAssetHeads.Rows.Count; i++)
                            {
                                // Heads with no current-range asset total are skipped, as on the
                                // liability side.
                                if (dtAssetHeads.Rows[i]["Subhead"].ToString() != String.Empty && dtAssetHeads.Rows[i]["Assests"].ToString() != String.Empty)
                                {
                                    // Per-head credit and debit totals for the picked range and
                                    // financial year. An empty result counts as zero.
                                    string creditAmt = clscomm.getvalue("select sum(amount) as Credit from DayBook d inner join SubHead s on d.SubId=s.SubId where flag='A' and d.acctype='credit' AND Subhead=N'" + dtAssetHeads.Rows[i]["Subhead"].ToString().Replace("'", "''") + "' and d.TransDt BETWEEN Convert(date,'" + stdt + "',103) AND Convert(date,'" + enddt + "',103) and d.FyearId='" + fyearid + "' GROUP BY Subhead");
                                    if (creditAmt == String.Empty)
                                    {
                                        creditAmt = "0";
                                    }
                                    string debitAmt = clscomm.getvalue("select sum(amount) as Debit from DayBook d inner join SubHead s on d.SubId=s.SubId where flag='A' and d.acctype='Debit' AND Subhead=N'" + dtAssetHeads.Rows[i]["Subhead"].ToString().Replace("'", "''") + "'  and d.TransDt BETWEEN Convert(date,'" + stdt + "',103) AND Convert(date,'" + enddt + "',103) and d.FyearId='" + fyearid + "' GROUP BY Subhead");
                                    if (debitAmt == String.Empty)
                                    {
                                        debitAmt = "0";
                                    }
                                    // Grows the table until row i exists with a blank row after
                                    // it, also when earlier heads were skipped.
                                    while (dtAssets.Rows.Count <= i + 1)
                                    {
                                        dtAssets.Rows.Add(0, "", "", 0);
                                    }
                                    // Comparison-year figure copied unchanged; DBNull when the
                                    // head had no entries in that year.
                                    dtAssets.Rows[i]["PreAssests"] = dtAssetHeads.Rows[i]["PreAssests"];
                                    // Stores the absolute difference, whichever side is larger.
                                    if (Convert.ToDouble(creditAmt) > Convert.ToDouble(debitAmt))
                                    {
                                        dtAssets.Rows[i]["Subhead"] = dtAssetHeads.Rows[i]["Subhead"];
                                        dtAssets.Rows[i]["Main"] = dtAssetHeads.Rows[i]["Main"];
                                        dtAssets.Rows[i]["Assests"] = Convert.ToDouble(creditAmt) - Convert.ToDouble(debitAmt);

                                    }
                                    else if (Convert.ToDouble(creditAmt) < Convert.ToDouble(debitAmt))
                                    {
                                        dtAssets.Rows[i]["Subhead"] = dtAssetHeads.Rows[i]["Subhead"];
                                        dtAssets.Rows[i]["Main"] = dtAssetHeads.Rows[i]["Main"];
                                        dtAssets.Rows[i]["Assests"] = Convert.ToDouble(debitAmt) - Convert.ToDouble(creditAmt);
                                    }
                                    else if (Convert.ToDouble(creditAmt) == Convert.ToDouble(debitAmt))
                                    {

                                        dtAssets.Rows[i]["Subhead"] = dtAssetHeads.Rows[i]["Subhead"];
                                        dtAssets.Rows[i]["Main"] = dtAssetHeads.Rows[i]["Main"];
                                        dtAssets.Rows[i]["Assests"] = Convert.ToDouble(debitAmt) - Convert.ToDouble(creditAmt);
                                    }
                                }
                                if (dtAssets.Rows.Count <= 0)
                                {
                                    dtAssets.Rows.Add(0, "", "", 0);
                                }
                            }
                        }
                        // Places both lists side by side. The longer table is copied, then the
                        // other table's four columns are added and filled by index, so row i pairs
                        // the i-th liability with the i-th asset. With 5 liability rows and 3
                        // asset rows, rows 3 and 4 get null asset columns. Equal counts take the
                        // else branch.
                        if (dtLiabilities.Rows.Count > dtAssets.Rows.Count)
                        {
                            dtBalanceSheet = dtLiabilities.Copy();
                            dtBalanceSheet.Columns.Add("PreAssests", typeof(Int32));
                            dtBalanceSheet.Columns.Add("Subhead", typeof(string));
                            dtBalanceSheet.Columns.Add("Main", typeof(string));
                            dtBalanceSheet.Columns.Add("Assests", typeof(Int32));
                            if (dtAssets.Rows.Count > 0)
                            {
                                for (int i = 0; i < dtAssets.Rows.Count; i++)
                                {
                                    dtBalanceSheet.Rows[i]["PreAssests"] = dtAssets.Rows[i]["PreAssests"];
                                    dtBalanceSheet.Rows[i]["Subhead"] = dtAssets.Rows[i]["Subhead"];
                                    dtBalanceSheet.Rows[i]["Main"] = dtAssets.Rows[i]["Main"];
                                    dtBalanceSheet.Rows[i]["Assests"] = dtAssets.Rows[i]["Assests"];
                                }
                            }
                        }
                        else
                        {
                            // Here the asset table has at least as many rows as the liability
                            // table, so every liability index below has a row to fill.
                            dtBalanceSheet = dtAssets.Copy();
                            dtBalanceSheet.Columns.Add("PreLiability", typeof(Int32));
                            dtBalanceSheet.Columns.Add("AccountName", typeof(string));
                            dtBalanceSheet.Columns.Add("Mainhead", typeof(string));
                            dtBalanceSheet.Columns.Add("Liability", typeof(Int32));
                            if (dtAssets.Rows.Count > 0)
                            {
                                for (int i = 0; i < dtLiabilities.Rows.Count; i++)
                                {
                                    dtBalanceSheet.Rows[i]["PreLiability"] = dtLiabilities.Rows[i]["PreLiability"];
                                    dtBalanceSheet.Rows[i]["AccountName"] = dtLiabilities.Rows[i]["AccountName"];
                                    dtBalanceSheet.Rows[i]["Mainhead"] = dtLiabilities.Rows[i]["Mainhead"];
                                    dtBalanceSheet.Rows[i]["Liability"] = dtLiabilities.Rows[i]["Liability"];
                                }
                            }
                        }


                        if (dtBalanceSheet.Rows.Count <= 0)
                        {
                            dtBalanceSheet.Rows.Add(0, "", "", 0, 0, "", "", 0);
                        }

                        // Finds the subreports by the names used in the .rpt design. Each
                        // subreport's header text objects are then set by name. If a named object
                        // is not a TextObject, the as cast gives null and setting Text throws,
                        // which the catch block reports.
                        foreach (ReportObject reportObject in rpt.ReportDefinition.ReportObjects)
                        {

                            if (reportObject.Kind == ReportObjectKind.SubreportObject)
                            {
                                string subreportname = ((SubreportObject)reportObject).SubreportName;
                                ReportDocument subreport = rpt.Subreports[subreportname];
                                if (subreportname == "ProLossrpt")
                                {

                                    // The P&L subreport is bound to the raw query rows in dt,
                                    // while the main report was given dtProfitLoss.
                                    subreport.SetDataSource(dt);
                                    (subreport.ReportDefinition.Sections["ReportHeaderSection1"].ReportObjects["Text4"] as TextObject).Text = stdt;
                                    (subreport.ReportDefinition.Sections["ReportHeaderSection1"].ReportObjects["Text6"] as TextObject).Text = enddt;
                                }
                                else if (subreportname == "Balrpt")
                                {
                                    // dtBalanceSheet always has at least one row, because both source
                                    // tables start with a blank row.
                                    subreport.SetDataSource(dtBalanceSheet);
                                    (subreport.ReportDefinition.Sections["ReportHeaderSection1"].ReportObjects["Text2"] as TextObject).Text = stdt;
                                    (subreport.ReportDefinition.Sections["ReportHeaderSection1"].ReportObjects["Text3"] as TextObject).Text = enddt;
                                    (subreport.ReportDefinition.Sections["ReportHeaderSection1"].ReportObjects["Text20"] as TextObject).Text = enddt;
                                    (subreport.ReportDefinition.Sections["ReportHeaderSection1"].ReportObjects["Text22"] as TextObject).Text = enddt;
                                    (subreport.ReportDefinition.Sections["ReportHeaderSection1"].ReportObjects["Text23"] as TextObject).Text = fyTo;
                                    (subreport.ReportDefinition.Sections["ReportHeaderSection1"].ReportObjects["Text27"] as TextObject).Text = fyTo;
                                }
                            }
                        }
                        // Each successful click hands the same rpt object to a new ReportViewer
                        // and shows it, so repeated clicks open additional windows.
                        rpt.Refresh();
                        ReportViewer rp = new ReportViewer(rpt);
                        rp.Show();

                    }
                    else
                    {
                        // Reached when the start date's year is later than the end date's year.
                        MessageBox.Show("Pls select Proper financial year");
                        return;
                    }
                }
                else
                {
                    // Reached when either picker's text is empty.
                    MessageBox.Show("Select year.");
                    return;
                }

            }
            catch (Exception ex)
            {
                // Any exception from parsing, queries, table writes or report binding is passed to
                // DataAccessClass.SendExcepToDB and its message is shown. The form stays open, so
                // the user can change the dates and try again.
                DataAccessClass.SendExcepToDB(ex);
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Wired to the embedded viewer's Load event in the designer and does nothing.
        /// </summary>
        private void crystalReportViewer1_Load(object sender, EventArgs e)
        {

        }
    }
}
