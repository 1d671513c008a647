/*
 * Lists the current financial year's active DayBook entries between two dates, with totals, and
 * prints them. DisplayData runs on load and on Search. It joins each entry to its subhead and to
 * its customer or supplier name, and puts Amount into CREDIT or DEBIT by AccType. It keeps the
 * result in dt and sums both columns into the label. Printing uses that same dt, so it prints
 * whatever was last shown, together with CompanyDtls, through crNormalDaybookLedger.rpt.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DataAccessLayer;

namespace MelraRia
{
    /// <summary>
    /// Normal day book: every active DayBook entry of the year between two dates (bills,
    /// purchases, payments and day book entries) with credit and debit columns and their totals,
    /// printed through crNormalDaybookLedger.rpt.
    /// </summary>
    public class DaybookNormal : Form
    {
        private readonly DataAccessClass objdal = new DataAccessClass();
        private DateTimePicker dtpFromDate, dtpToDate;
        private DataGridView dgvDaybook;
        private Label lblTotals;
        /// <summary>
        /// Shared by DisplayData and printing; it starts empty, so printing before any successful
        /// search reports no data.
        /// </summary>
        private DataTable dt = new DataTable();

        public DaybookNormal()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            Text = "NORMAL DAYBOOK";
            Width = 1100;
            Height = 600;
            ScreenUi.EscapeCloses(this);
            Panel top = ScreenUi.Top(this, 45);
            ScreenUi.Caption(top, "FROM DATE", 10, 10);
            dtpFromDate = ScreenUi.Put(top, new DateTimePicker { Name = "dtpFromDate", Format = DateTimePickerFormat.Custom, CustomFormat = "dd-MM-yyyy" }, 90, 10, 120);
            ScreenUi.Caption(top, "TO DATE", 230, 10);
            dtpToDate = ScreenUi.Put(top, new DateTimePicker { Name = "dtpToDate", Format = DateTimePickerFormat.Custom, CustomFormat = "dd-MM-yyyy" }, 300, 10, 120);
            ScreenUi.Button(top, "btnSearch", "&SEARCH", 440, 8, (s, e) => DisplayData());
            ScreenUi.Button(top, "btnPrint", "&PRINT", 560, 8, btnPrint_Click);
            lblTotals = new Label { Name = "lblTotals", Dock = DockStyle.Bottom, Height = 28 };
            Controls.Add(lblTotals);
            dgvDaybook = ScreenUi.Grid(this, "dgvDaybook", true);
            Load += (s, e) => DisplayData();
        }

        private void DisplayData()
        {
            try
            {
                // Equal dates are allowed; a reversed range leaves the previous grid and totals
                // untouched.
                if (dtpFromDate.Value.Date > dtpToDate.Value.Date)
                {
                    MessageBox.Show("Please enter valid dates !");
                    return;
                }
                string amount = NumericCompatibilityHelper.SqlNumber("d.Amount");
                // A null Flag counts as active. The party is the customer name, else the supplier
                // name, else empty. An AccType other than Credit or Debit gives 0 in both columns,
                // so the row is counted but adds nothing.
                dt = ParamSql.Query("SELECT d.TransDt AS [DATE],ISNULL(s.Subhead,'') AS [ACCOUNT NAME],COALESCE(cm.Custname,sm.StoreName,'') AS [PARTY]," +
                    "CASE WHEN d.AccType='Credit' THEN " + amount + " ELSE 0 END AS [CREDIT],CASE WHEN d.AccType='Debit' THEN " + amount + " ELSE 0 END AS [DEBIT]," +
                    "d.Paymode AS [PAY MODE],d.Remark AS [REMARK],d.EntryType AS [ENTRY TYPE] FROM DayBook d LEFT JOIN SubHead s ON s.SubId=d.SubId " +
                    "LEFT JOIN CustomerMaster cm ON cm.Custid=d.Custid LEFT JOIN SupplierMaster sm ON sm.StoreId=d.Storeid " +
                    "WHERE ISNULL(d.Flag,'A')='A' AND d.FYearID=@p0 AND d.TransDt BETWEEN @p1 AND @p2 ORDER BY d.TransDt",
                    ParamSql.Id(objdal.FYearId), dtpFromDate.Value.Date, dtpToDate.Value.Date);
                // The name travels with dt.Copy, so the printed DataSet holds the tables
                // "CompanyDtls" and "DayBook".
                dt.TableName = "DayBook";
                dgvDaybook.DataSource = dt;
                double credit = 0, debit = 0;
                foreach (DataRow r in dt.Rows)
                {
                    credit += ScreenUi.Num(r["CREDIT"]);
                    debit += ScreenUi.Num(r["DEBIT"]);
                }
                // BALANCE is credit minus debit: for example, credit 500 and debit 200 show 300,
                // and more debit gives a negative balance.
                lblTotals.Text = "ENTRIES : " + dt.Rows.Count + "    CREDIT : " + ScreenUi.Money(credit) + "    DEBIT : " + ScreenUi.Money(debit) + "    BALANCE : " + ScreenUi.Money(credit - debit);
            }
            catch (Exception ex)
            {
                DataAccessClass.SendExcepToDB(ex);
                MessageBox.Show(ex.Message);
            }
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            try
            {
                if (dt.Rows.Count == 0)
                {
                    MessageBox.Show("No Data for printing !");
                    return;
                }
                DataSet ds = new DataSet();
                ParamSql.Fill(ds, "CompanyDtls", "SELECT * FROM CompanyDtls");
                // A DataTable can belong to only one DataSet, so a copy is added; adding dt itself
                // would fail on a second print.
                ds.Tables.Add(dt.Copy());
                objdal.Print(ds, "crNormalDaybookLedger.rpt");
            }
            catch (Exception ex)
            {
                DataAccessClass.SendExcepToDB(ex);
                MessageBox.Show(ex.Message);
            }
        }
    }
}
