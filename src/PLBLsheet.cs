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

        public static DataAccessClass objdal = new DataAccessClass();
        public static CommonUtility clscomm = new CommonUtility();
        /// <summary>
        /// Because these fields are static, every open copy of this form shares the same connection
        /// helper and the same dt. Each print overwrites dt.
        /// </summary>
        public static DataTable dt = new DataTable();

        String Billpaid;
        String Billdue;
        string fyearid;
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Close runs first, then the key still passes to the base handler.
            if (keyData == (Keys.Escape))
            {
                this.Close();
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// One report document is used for the life of the form, and Load is called on it again on
        /// every print.
        /// </summary>
        Report.ProfitLoss_BalanceSheetRpt rpt = new Report.ProfitLoss_BalanceSheetRpt();
        public PLBLsheet()
        {
            InitializeComponent();
        }

        private void frmPLBLsheet_Load(object sender, EventArgs e)
        {
            label1.Text = this.Text;
            // The year id is read once at load, so a later change to objdal.FYearId is not seen
            // until the form is opened again.
            fyearid = objdal.FYearId;
            objdal.DateRange(txtstartdt);
            objdal.DateRange(txtenddt);
            // The embedded viewer stays hidden; the report is shown in a separate ReportViewer
            // window.
            crystalReportViewer1.Visible = false;
            ConnectionInfo connectionInfo = new ConnectionInfo();
        }

        protected void btnPrint_Click(object sender, EventArgs e)
        {
            try
            {
                if (txtstartdt.Text != "" && txtenddt.Text != "")
                {
                    // stdt and enddt go into SQL through CONVERT(date, ..., 103), which reads
                    // dd/mm/yyyy, so the pickers' text must be in that form. The same text must
                    // also parse through Convert.ToDateTime under the current culture.
                    string stdt = txtstartdt.Text;
                    string enddt = txtenddt.Text;

                    DateTime dt1 = Convert.ToDateTime(txtstartdt.Text.ToString());
                    DateTime dt2 = Convert.ToDateTime(txtenddt.Text.ToString());
                    string stMm = dt1.Month.ToString();
                    string stYy = dt1.Year.ToString();
                    string enMm = dt2.Month.ToString();
                    string enYy = dt2.Year.ToString();

                    string fyFrom = stYy;
                    string fyTo = enYy;
                    string startMonth = stMm;
                    string endMonth = enMm;

                    // This rejects a start year later than the end year. Ranges spanning two or
                    // more years reach the final else below.
                    if (Convert.ToInt32(fyFrom) <= Convert.ToInt32(fyTo))
                    {
                        int fnst;
                        int fnen;
                        // Month.ToString() gives "1" to "12" with no leading zero, so these
                        // comparisons against "1", "2" and "3" depend on that form. The financial
                        // year runs April to March. This branch takes a range inside April to
                        // December of one year, so May–June 2023 gives 01/04/2022 to 31/03/2023.
                        if (Convert.ToInt32(fyFrom) == Convert.ToInt32(fyTo) && startMonth != "1" && startMonth != "2" && startMonth != "3" && endMonth != "1" && endMonth != "2" && endMonth != "3")
                        {
                            fnst = Convert.ToInt32(fyFrom) - 1;
                            fnen = Convert.ToInt32(fyFrom);
                        }
                        else if (Convert.ToInt32(fyFrom) == Convert.ToInt32(fyTo) && (startMonth == "1" || startMonth == "2" || startMonth == "3") && (endMonth == "1" || endMonth == "2" || endMonth == "3"))
                        {
                            fnst = Convert.ToInt32(fyFrom) - 1;
                            fnen = Convert.ToInt32(fyFrom);
                        }
                        else if ((Convert.ToInt32(fyTo) - Convert.ToInt32(fyFrom) == 1) && (startMonth == "4" || startMonth == "5" || startMonth == "6" || startMonth == "7" || startMonth == "8" || startMonth == "9" || startMonth == "10" || startMonth == "11" || startMonth == "12") && (endMonth == "1" || endMonth == "2" || endMonth == "3"))
                        {

                            fnst = Convert.ToInt32(fyFrom) - 1;
                            fnen = Convert.ToInt32(fyFrom);
                        }
                        else
                        {
                            MessageBox.Show("Pls select Proper financial year.");
                            return;
                        }
                        // From here on fyFrom and fyTo hold dd/mm/yyyy strings rather than years.
                        // They bound the Pre* columns of the balance-sheet queries and are printed
                        // as-is in Text23 and Text27.
                        fyFrom = "01/04/" + fnst;
                        fyTo = "31/03/" + fnen;

                        DataTable dt2015 = new DataTable();
                        // t1 lists the credit P&L sub heads and t2 the debit ones, each numbered
                        // by row_number. The full outer join on rn pairs them by position, not by
                        // account, so row n holds the nth credit head beside the nth debit head.
                        // The shorter list is padded with nulls.
                        string ss = ";with t1 as (SELECT distinct Subhead AS AccountName ,row_number() over (order by d.subid) rn, case WHEN a.Acctype='Credit' THEN sum(d.Amount) END AS Credit FROM daybook d  left  outer  join SubHead a on d.SubId=a.SubId where a.Acchead='P&L' and a.Acctype='Credit' and d.flag='A' and D.TransDt BETWEEN   Convert(date,'" + stdt + "',103) AND Convert(date,'" + enddt + "',103) and d.FyearId='" + fyearid + "' group by  d.SubId,A.Subhead,A.Acchead,a.Acctype),t2 as (SELECT A.Subhead AS Subhead,row_number() over (order by Subhead) rn,   \tCASE WHEN a.Acctype='Debit' THEN sum(d.Amount) END AS Debit  FROM daybook d left outer join SubHead a on d.SubId=a.SubId where a.Acchead='P&L' and a.Acctype='Debit' and d.flag='A' and D.TransDt BETWEEN Convert(date,'" + stdt + "',103) AND Convert(date,'" + enddt + "',103) group by d.SubId,A.Subhead,A.Acchead,a.Acctype)select AccountName,Credit,Subhead,Debit from t1 full outer join t2 on t1.rn = t2.rn ";
                        dt = objdal.GetDataTable(ss);

                        dt2015.Columns.Add("AccountName", typeof(string));
                        dt2015.Columns.Add("Credit", typeof(Int32));
                        dt2015.Columns.Add("Subhead", typeof(string));
                        dt2015.Columns.Add("Debit", typeof(Int32));
                        // The blank seed row means the main report always receives at least one
                        // row.
                        dt2015.Rows.Add("", 0, "", 0);


                        if (dt.Rows.Count > 0)
                        {
                            // The values are given by position, so they rely on the query
                            // returning AccountName, Credit, Subhead, Debit in that order. The
                            // blank row is skipped by the loop's empty checks, but it stays in dt
                            // and reaches the ProLossrpt subreport.
                            dt.Rows.Add("", 0, "", 0);
                            if (dt.Rows.Count > 0)
                            {
                                for (int i = 0; i < dt.Rows.Count; i++)
                                {
                                    // A DBNull from the outer join prints as an empty string, so
                                    // this check skips the side of a row that has no account.
                                    if (dt.Rows[i]["AccountName"].ToString() != String.Empty && dt.Rows[i]["Credit"].ToString() != String.Empty)
                                    {
                                        // Each head is re-summed over credit and debit entries in
                                        // the range and the year, whatever its Acctype. Doubling
                                        // each single quote keeps a head name containing an
                                        // apostrophe inside the N'...' literal.
                                        string creditAmt = clscomm.getvalue("select sum(amount) as Credit from DayBook d inner join SubHead s on d.SubId=s.SubId where flag='A' and d.acctype='credit' AND Subhead=N'" + dt.Rows[i]["AccountName"].ToString().Replace("'", "''") + "' and d.TransDt BETWEEN Convert(date,'" + stdt + "',103) AND Convert(date,'" + enddt + "',103) and d.FyearId='" + fyearid + "' GROUP BY Subhead");
                                        // An empty result, when the head has no matching entries,
                                        // is treated as zero.
                                        if (creditAmt == String.Empty)
                                        {
                                            creditAmt = "0";
                                        }
                                        string debitAmt = clscomm.getvalue("select sum(amount) as Debit from DayBook d inner join SubHead s on d.SubId=s.SubId where flag='A' and d.acctype='Debit' AND Subhead=N'" + dt.Rows[i]["AccountName"].ToString().Replace("'", "''") + "' and d.TransDt BETWEEN Convert(date,'" + stdt + "',103) AND Convert(date,'" + enddt + "',103) and d.FyearId='" + fyearid + "' GROUP BY Subhead");
                                        if (debitAmt == String.Empty)
                                        {
                                            debitAmt = "0";
                                        }
                                        dt2015.Rows.Add("", 0, "", 0);
                                        // All three branches store the size of the difference with
                                        // no sign. Credit 500 and debit 800 give 300, the same as
                                        // credit 800 and debit 500. Equal sums give 0.
                                        if (Convert.ToDouble(creditAmt) > Convert.ToDouble(debitAmt))
                                        {

                                            dt2015.Rows[i]["AccountName"] = dt.Rows[i]["AccountName"];
                                            dt2015.Rows[i]["Credit"] = Convert.ToDouble(creditAmt) - Convert.ToDouble(debitAmt);

                                        }
                                        else if (Convert.ToDouble(creditAmt) < Convert.ToDouble(debitAmt))
                                        {

                                            dt2015.Rows[i]["AccountName"] = dt.Rows[i]["AccountName"];
                                            dt2015.Rows[i]["Credit"] = Convert.ToDouble(debitAmt) - Convert.ToDouble(creditAmt);
                                        }
                                        else if (Convert.ToDouble(creditAmt) == Convert.ToDouble(debitAmt))
                                        {

                                            dt2015.Rows[i]["AccountName"] = dt.Rows[i]["AccountName"];
                                            dt2015.Rows[i]["Credit"] = Convert.ToDouble(debitAmt) - Convert.ToDouble(creditAmt);
                                        }
                                    }
                                    // The debit side writes into the same row i that the credit
                                    // side used, adding it when the debit heads outnumber the credit ones.
                                    if (dt.Rows[i]["Subhead"].ToString() != String.Empty && dt.Rows[i]["Debit"].ToString() != String.Empty)
                                    {
                                        if (dt2015.Rows.Count <= i)
                                        {
                                            dt2015.Rows.Add("", 0, "", 0);
                                        }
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

                                            dt2015.Rows[i]["Subhead"] = dt.Rows[i]["Subhead"];
                                            dt2015.Rows[i]["Debit"] = Convert.ToDouble(creditAmt) - Convert.ToDouble(debitAmt);

                                        }
                                        else if (Convert.ToDouble(creditAmt) < Convert.ToDouble(debitAmt))
                                        {

                                            dt2015.Rows[i]["Subhead"] = dt.Rows[i]["Subhead"];
                                            dt2015.Rows[i]["Debit"] = Convert.ToDouble(debitAmt) - Convert.ToDouble(creditAmt);
                                        }
                                        else if (Convert.ToDouble(creditAmt) == Convert.ToDouble(debitAmt))
                                        {

                                            dt2015.Rows[i]["Subhead"] = dt.Rows[i]["Subhead"];
                                            dt2015.Rows[i]["Debit"] = Convert.ToDouble(debitAmt) - Convert.ToDouble(creditAmt);
                                        }
                                    }

                                    if (dt2015.Rows.Count <= 0)
                                    {
                                        dt2015.Rows.Add("", 0, "", 0);
                                    }
                                }
                            }
                        }
                        else
                        {
                            // With no P&L rows, dt is rebuilt with the same four columns and one
                            // blank row, so the ProLossrpt subreport still gets its schema.
                            dt.Columns.Clear();
                            dt.Columns.Add("AccountName", typeof(string));
                            dt.Columns.Add("Credit", typeof(Int32));
                            dt.Columns.Add("Subhead", typeof(string));
                            dt.Columns.Add("Debit", typeof(Int32));
                            dt.Rows.Add("", 0, "", 0);
                        }

                        // The .rpt file is read from a Report folder under the executable's
                        // directory, not from an embedded resource.
                        String fname = Path.Combine(Application.StartupPath, @"Report\ProfitLoss_BalanceSheetRpt.rpt");
                        rpt.Load(fname);
   
   
                        rpt.SetDataSource(dt2015);
                        //---------------------------Balancesheet--------------------------------------

                        DataTable dt2002 = new DataTable();
                        dt2002.Columns.Clear();
                        DataTable dt2012 = new DataTable();
                        DataTable dt102 = new DataTable();

                        // t1 is the liability total for the chosen range and year, and t2 is the
                        // total for the fyFrom to fyTo span. The union of both join directions
                        // keeps heads that appear in only one period, and drops rows that come out
                        // identical from both directions.
                        dt2012 = objdal.GetDataTable(";with t1 as(SELECT distinct Subhead as AccountName ,row_number() over (order by subhead) rn,m.Mainhead,case WHEN a.Acctype='Liability' THEN sum(d.Amount) END AS Liability FROM daybook d left  outer  join SubHead a on d.SubId=a.SubId inner join MainHead m on a.MainId=m.MainId where a.Acchead='Balancesheet' and a.Acctype='Liability' and d.flag='A' and D.TransDt BETWEEN CONVERT(DATE,'" + stdt + "',103) AND  CONVERT(DATE,'" + enddt + "',103) and d.FyearId='" + fyearid + "' group by  d.SubId,m.Mainhead,A.Subhead,A.Acchead,a.Acctype),t2 as(SELECT distinct   Subhead as acc ,row_number() over (order by subhead) rn, m.Mainhead as mai,case WHEN a.Acctype='Liability' THEN sum(d.Amount) END AS PreLiability FROM daybook d left outer join SubHead a on d.SubId=a.SubId inner join MainHead m on a.MainId=m.MainId where a.Acchead='Balancesheet' and a.Acctype='Liability' and d.flag='A' and D.TransDt   BETWEEN Convert(date,'" + fyFrom + "',103) AND convert(date,'" + fyTo + "',103)group by  d.SubId,m.Mainhead,A.Subhead,A.Acchead,a.Acctype)select PreLiability,AccountName,MainHead,Liability from t1 full outer join t2 on t1.AccountName=t2.acc where AccountName is not null and Mainhead is not null union select PreLiability,acc,mai,Liability from t2 full outer join t1 on t1.AccountName=t2.acc  where Acc is not null and mai is not null");
                        DataView dvv7 = dt2012.DefaultView;
                        // DataView sorting ignores case here because DataTable.CaseSensitive
                        // defaults to false.
                        dvv7.Sort = "mainhead asc";
                        dt2012 = dvv7.ToTable();
                        // The column names and order must match the fields of the Balrpt subreport
                        // and the positional Rows.Add calls below.
                        dt2002.Columns.Add("PreLiability", typeof(int));
                        dt2002.Columns.Add("AccountName", typeof(string));
                        dt2002.Columns.Add("Mainhead", typeof(string));
                        dt2002.Columns.Add("Liability", typeof(Int32));
                        // Seeding one blank row lets row 0 exist before the first write into it.
                        dt2002.Rows.Add(0, "", "", 0);

                        if (dt2012.Rows.Count > 0 && dt2012.Rows.Count > 0)
                        {
                            for (int i = 0; i < dt2012.Rows.Count; i++)
                            {
                                // Heads with no amount in the chosen range have an empty Liability
                                // and are skipped, even if they have a value in the fyFrom to fyTo
                                // span.
                                if (dt2012.Rows[i]["AccountName"].ToString() != String.Empty && dt2012.Rows[i]["Liability"].ToString() != String.Empty)
                                {
                                    string creditAmt = clscomm.getvalue("select sum(amount) as Credit from DayBook d inner join SubHead s on d.SubId=s.SubId where flag='A' and d.acctype='credit' AND Subhead=N'" + dt2012.Rows[i]["AccountName"].ToString().Replace("'", "''") + "' and d.TransDt BETWEEN Convert(date,'" + stdt + "',103) AND Convert(date,'" + enddt + "',103) and d.FyearId='" + fyearid + "' GROUP BY Subhead");
                                    if (creditAmt == String.Empty)
                                    {
                                        creditAmt = "0";
                                    }
                                    string debitAmt = clscomm.getvalue("select sum(amount) as Debit from DayBook d inner join SubHead s on d.SubId=s.SubId where flag='A' and d.acctype='Debit' AND Subhead=N'" + dt2012.Rows[i]["AccountName"].ToString().Replace("'", "''") + "' and d.TransDt BETWEEN Convert(date,'" + stdt + "',103) AND Convert(date,'" + enddt + "',103) and d.FyearId='" + fyearid + "' GROUP BY Subhead");
                                    if (debitAmt == String.Empty)
                                    {
                                        debitAmt = "0";
                                    }

                                    // One row is added per processed head, before the values are
                                    // written by index i.
                                    dt2002.Rows.Add(0, "", "", 0);
                                    if (Convert.ToDouble(creditAmt) > Convert.ToDouble(debitAmt))
                                    {

                                        dt2002.Rows[i]["AccountName"] = dt2012.Rows[i]["AccountName"];
                                        dt2002.Rows[i]["Mainhead"] = dt2012.Rows[i]["Mainhead"];
                                        dt2002.Rows[i]["Liability"] = Convert.ToDouble(creditAmt) - Convert.ToDouble(debitAmt);

                                    }
                                    else if (Convert.ToDouble(creditAmt) < Convert.ToDouble(debitAmt))
                                    {

                                        dt2002.Rows[i]["AccountName"] = dt2012.Rows[i]["AccountName"];
                                        dt2002.Rows[i]["Mainhead"] = dt2012.Rows[i]["Mainhead"];
                                        dt2002.Rows[i]["Liability"] = Convert.ToDouble(debitAmt) - Convert.ToDouble(creditAmt);
                                    }
                                    else if (Convert.ToDouble(creditAmt) == Convert.ToDouble(debitAmt))
                                    {

                                        dt2002.Rows[i]["AccountName"] = dt2012.Rows[i]["AccountName"];
                                        dt2002.Rows[i]["Mainhead"] = dt2012.Rows[i]["Mainhead"];
                                        dt2002.Rows[i]["Liability"] = Convert.ToDouble(debitAmt) - Convert.ToDouble(creditAmt);
                                    }
                                }

                                if (dt2002.Rows.Count <= 0)
                                {
                                    dt2002.Rows.Add(0, "", "", 0);
                                }
                            }
                        }

                        //---------------------------------B-S-Asset-------------------------------s

                        DataTable dt20023 = new DataTable();
                        // 'Assests' is matched as a literal, so it must equal the stored Acctype
                        // text exactly. The same spelling is used for the column names that the
                        // Balrpt subreport reads.
                        DataTable dt20123 = objdal.GetDataTable(";With t3 as (SELECT A.Subhead,row_number() over (order by Subhead) rn,m.Mainhead as Main, CASE WHEN a.Acctype='Assests' THEN sum(d.Amount) END AS Assests FROM daybook d left  outer   join SubHead a on d.SubId=a.SubId inner join MainHead m on a.MainId=m.MainId where a.Acchead='Balancesheet' and a.Acctype='Assests' and d.flag='A' and   D.TransDt BETWEEN CONVERT(DATE,'" + stdt + "',103) AND  CONVERT(DATE,'" + enddt + "',103) and d.FyearId='" + fyearid + "' group by  d.SubId,A.Subhead, m.Mainhead,A.Acchead,a.Acctype),t4 as(SELECT A.Subhead as sub  ,row_number() over (order by Subhead) rn,m.Mainhead as Ma, CASE WHEN a.Acctype='Assests' THEN sum(d.Amount) END AS PreAssests FROM daybook d   left  outer   join SubHead a on d.SubId=a.SubId inner join MainHead m on a.MainId=m.MainId where a.Acchead='Balancesheet' and a.Acctype='Assests' and d.flag='A' and D.TransDt   BETWEEN  convert(date,'" + fyFrom + "',103) AND convert(date,'" + fyTo + "',103) group by d.SubId,A.Subhead,m.Mainhead,A.Acchead,a.Acctype) select  PreAssests,Subhead,Main,Assests from t3 full outer join t4 on t3.Subhead=t4.sub where Subhead is not null and Main is not null union select PreAssests,sub,Ma,Assests from t4 full outer join t3 on t3.Subhead=t4.sub where sub is not null and ma is not null");
                        DataView dvv6 = dt20123.DefaultView;
                        dvv6.Sort = "main asc";
                        dt20123 = dvv6.ToTable();

                        dt20023.Columns.Add("PreAssests", typeof(int));
                        dt20023.Columns.Add("Subhead", typeof(string));
                        dt20023.Columns.Add("Main", typeof(string));
                        dt20023.Columns.Add("Assests", typeof(Int32));

                        dt20023.Rows.Add(0, "", "", 0);
                        if (dt20123.Rows.Count > 0 && dt20123.Rows.Count > 0)
                        {
                            for (int i = 0; i < dt20123.Rows.Count; i++)
                            {
                                if (dt20123.Rows[i]["Subhead"].ToString() != String.Empty && dt20123.Rows[i]["Assests"].ToString() != String.Empty)
                                {
                                    string creditAmt = clscomm.getvalue("select sum(amount) as Credit from DayBook d inner join SubHead s on d.SubId=s.SubId where flag='A' and d.acctype='credit' AND Subhead=N'" + dt20123.Rows[i]["Subhead"].ToString().Replace("'", "''") + "' and d.TransDt BETWEEN Convert(date,'" + stdt + "',103) AND Convert(date,'" + enddt + "',103) and d.FyearId='" + fyearid + "' GROUP BY Subhead");
                                    if (creditAmt == String.Empty)
                                    {
                                        creditAmt = "0";
                                    }
                                    string debitAmt = clscomm.getvalue("select sum(amount) as Debit from DayBook d inner join SubHead s on d.SubId=s.SubId where flag='A' and d.acctype='Debit' AND Subhead=N'" + dt20123.Rows[i]["Subhead"].ToString().Replace("'", "''") + "'  and d.TransDt BETWEEN Convert(date,'" + stdt + "',103) AND Convert(date,'" + enddt + "',103) and d.FyearId='" + fyearid + "' GROUP BY Subhead");
                                    if (debitAmt == String.Empty)
                                    {
                                        debitAmt = "0";
                                    }
                                    dt20023.Rows.Add(0, "", "", 0);
                                    if (Convert.ToDouble(creditAmt) > Convert.ToDouble(debitAmt))
                                    {
                                        dt20023.Rows[i]["Subhead"] = dt20123.Rows[i]["Subhead"];
                                        dt20023.Rows[i]["Main"] = dt20123.Rows[i]["Main"];
                                        dt20023.Rows[i]["Assests"] = Convert.ToDouble(creditAmt) - Convert.ToDouble(debitAmt);

                                    }
                                    else if (Convert.ToDouble(creditAmt) < Convert.ToDouble(debitAmt))
                                    {
                                        dt20023.Rows[i]["Subhead"] = dt20123.Rows[i]["Subhead"];
                                        dt20023.Rows[i]["Main"] = dt20123.Rows[i]["Main"];
                                        dt20023.Rows[i]["Assests"] = Convert.ToDouble(debitAmt) - Convert.ToDouble(creditAmt);
                                    }
                                    else if (Convert.ToDouble(creditAmt) == Convert.ToDouble(debitAmt))
                                    {

                                        dt20023.Rows[i]["Subhead"] = dt20123.Rows[i]["Subhead"];
                                        dt20023.Rows[i]["Main"] = dt20123.Rows[i]["Main"];
                                        dt20023.Rows[i]["Assests"] = Convert.ToDouble(debitAmt) - Convert.ToDouble(creditAmt);
                                    }
                                }
                                if (dt20023.Rows.Count <= 0)
                                {
                                    dt20023.Rows.Add(0, "", "", 0);
                                }
                            }
                        }
                        // Liabilities and assets are laid side by side. The longer table is
                        // copied, the other table's four columns are appended, and they are filled
                        // row by row for the shorter table's length. Column order therefore
                        // depends on which side is longer; equal counts take the assets-first
                        // branch.
                        if (dt2002.Rows.Count > dt20023.Rows.Count)
                        {
                            dt102 = dt2002.Copy();
                            dt102.Columns.Add("PreAssests", typeof(Int32));
                            dt102.Columns.Add("Subhead", typeof(string));
                            dt102.Columns.Add("Main", typeof(string));
                            dt102.Columns.Add("Assests", typeof(Int32));
                            if (dt20023.Rows.Count > 0)
                            {
                                for (int i = 0; i < dt20023.Rows.Count; i++)
                                {
                                    dt102.Rows[i]["PreAssests"] = dt20023.Rows[i]["PreAssests"];
                                    dt102.Rows[i]["Subhead"] = dt20023.Rows[i]["Subhead"];
                                    dt102.Rows[i]["Main"] = dt20023.Rows[i]["Main"];
                                    dt102.Rows[i]["Assests"] = dt20023.Rows[i]["Assests"];
                                }
                            }
                        }
                        else
                        {
                            dt102 = dt20023.Copy();
                            dt102.Columns.Add("PreLiability", typeof(Int32));
                            dt102.Columns.Add("AccountName", typeof(string));
                            dt102.Columns.Add("Mainhead", typeof(string));
                            dt102.Columns.Add("Liability", typeof(Int32));
                            if (dt20023.Rows.Count > 0)
                            {
                                for (int i = 0; i < dt2002.Rows.Count; i++)
                                {
                                    dt102.Rows[i]["PreLiability"] = dt2002.Rows[i]["PreLiability"];
                                    dt102.Rows[i]["AccountName"] = dt2002.Rows[i]["AccountName"];
                                    dt102.Rows[i]["Mainhead"] = dt2002.Rows[i]["Mainhead"];
                                    dt102.Rows[i]["Liability"] = dt2002.Rows[i]["Liability"];
                                }
                            }
                        }


                        if (dt102.Rows.Count <= 0)
                        {
                            // A row of eight values fits either column order, since both hold four
                            // numbers and four strings in matching positions.
                            dt102.Rows.Add(0, "", "", 0, 0, "", "", 0);
                        }

                        // The subreports are found by the names "ProLossrpt" and "Balrpt", which
                        // must match the names inside the .rpt file.
                        foreach (ReportObject repd1 in rpt.ReportDefinition.ReportObjects)
                        {

                            if (repd1.Kind == ReportObjectKind.SubreportObject)
                            {
                                string subreportname = ((SubreportObject)repd1).SubreportName;
                                ReportDocument subreport = rpt.Subreports[subreportname];
                                if (subreportname == "ProLossrpt")
                                {

                                    // The P&L subreport is bound to the raw query rows in dt,
                                    // while the main report was given dt2015.
                                    subreport.SetDataSource(dt);
                                    (subreport.ReportDefinition.Sections["ReportHeaderSection1"].ReportObjects["Text4"] as TextObject).Text = stdt;
                                    (subreport.ReportDefinition.Sections["ReportHeaderSection1"].ReportObjects["Text6"] as TextObject).Text = enddt;
                                }
                                else if (subreportname == "Balrpt")
                                {
                                    // dt102 always has at least one row, because both source
                                    // tables start with a blank row.
                                    subreport.SetDataSource(dt102);
                                    (subreport.ReportDefinition.Sections["ReportHeaderSection1"].ReportObjects["Text2"] as TextObject).Text = stdt;
                                    (subreport.ReportDefinition.Sections["ReportHeaderSection1"].ReportObjects["Text3"] as TextObject).Text = enddt;
                                    (subreport.ReportDefinition.Sections["ReportHeaderSection1"].ReportObjects["Text20"] as TextObject).Text = enddt;
                                    (subreport.ReportDefinition.Sections["ReportHeaderSection1"].ReportObjects["Text22"] as TextObject).Text = enddt;
                                    (subreport.ReportDefinition.Sections["ReportHeaderSection1"].ReportObjects["Text23"] as TextObject).Text = Convert.ToString(fyTo);
                                    (subreport.ReportDefinition.Sections["ReportHeaderSection1"].ReportObjects["Text27"] as TextObject).Text = Convert.ToString(fyTo);
                                }
                            }
                        }
                        // Refresh runs after all data sources and header texts are set, before the
                        // document is handed to the viewer window.
                        rpt.Refresh();
                        ReportViewer rp = new ReportViewer(rpt);
                        rp.Show();

                    }
                    else
                    {
                        MessageBox.Show("Pls select Proper financial year");
                        return;
                    }
                }
                else
                {
                    MessageBox.Show("Select year.");
                    return;
                }

            }
            catch (Exception )
            {
            }
        }

        private void crystalReportViewer1_Load(object sender, EventArgs e)
        {

        }
    }
}
