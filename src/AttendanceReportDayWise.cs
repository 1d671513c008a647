/*
 * Shows a per-employee, per-month attendance grid when the form loads. The load handler runs one
 * SQL query through the data-access object, which pivots attendance rows into day columns 1 to 31
 * and adds attendance and salary totals. It then binds the resulting table to the read-only grid.
 * Any failure during the query or binding is reported in a message box, and the form stays open.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using DataAccessLayer;

namespace MelraRia
{
    public partial class AttendanceReportDayWise : Form
    {
        DataAccessClass objdal = new DataAccessClass();
        CommonUtility objCU = new CommonUtility();
        /// <summary>
        /// Holds the last query result; it is replaced, not merged, on each load.
        /// </summary>
        DataTable dt = new DataTable();
        string str = "";
        public AttendanceReportDayWise()
        {
            InitializeComponent();
            // Runs after InitializeComponent, since dataGridView1 does not exist until then.
            objdal.SetGridViewFontSize(dataGridView1);
        }
        private void AttendanceReportDayWise_Load(object sender, EventArgs e)
        {
            try
            {
                // The concatenation turns each int literal into digits without leading zeros, so
                // 01 becomes "1" and the PIVOT columns are "1" through "31". These match
                // datename(day, ...), which also yields unpadded day numbers, and the char 34
                // wrapping makes them double-quoted identifiers. PIVOT groups by every other
                // column of s (Year, Month, Amount perday, Emp Name), so an employee whose daily
                // amount changes within a month gets one row per amount. Each day cell counts
                // non-null PresentyFlag values. Total Salary multiplies Amount perday by Total
                // Attendance, e.g. 20 counted days at 500 gives 10000.
                string str = ";WITH T1 AS (SELECT * FROM ( SELECT year(Date) as [Year],left(datename(month,date),20)as [Month],left(datename(day,date),2)as [day], "
          + " amt as [Amount perday],presentyflag ,e.ename as [Emp Name] FROM Attendance a inner join employee e on a.eid=e.eid  "
          + " ) as s PIVOT ( count(PresentyFlag) FOR [day] IN (" + ((char)34) + 01 + ((char)34) + "," + ((char)34) + 02 + ((char)34) + "," + ((char)34) + 03 + ((char)34) + "," + ((char)34) + 04 + ((char)34) + "," + ((char)34) + 05 + ((char)34) + ","
             + "" + ((char)34) + 06 + ((char)34) + "," + ((char)34) + 07 + ((char)34) + "," + ((char)34) + 08 + ((char)34) + "," + ((char)34) + 09 + ((char)34) + "," + ((char)34) + 10 + ((char)34) + "," + ((char)34) + 11 + ((char)34) + "," + ((char)34) + 12 + ((char)34) + "," + ((char)34) + 13 + ((char)34) + ","
             + "" + ((char)34) + 14 + ((char)34) + "," + ((char)34) + 15 + ((char)34) + "," + ((char)34) + 16 + ((char)34) + "," + ((char)34) + 17 + ((char)34) + "," + ((char)34) + 18 + ((char)34) + "," + ((char)34) + 19 + ((char)34) + "," + ((char)34) + 20 + ((char)34) + "," + ((char)34) + 21 + ((char)34) + ","
             + "" + ((char)34) + 22 + ((char)34) + "," + ((char)34) + 23 + ((char)34) + "," + ((char)34) + 24 + ((char)34) + "," + ((char)34) + 25 + ((char)34) + "," + ((char)34) + 26 + ((char)34) + "," + ((char)34) + 27 + ((char)34) + "," + ((char)34) + 28 + ((char)34) + "," + ((char)34) + 29 + ((char)34) + ","
             + "" + ((char)34) + 30 + ((char)34) + "," + ((char)34) + 31 + ((char)34) + ") )AS pvt) SELECT * , (" + ((char)34) + 01 + ((char)34) + "+" + ((char)34) + 02 + ((char)34) + "+" + ((char)34) + 03 + ((char)34) + "+" + ((char)34) + 04 + ((char)34) + "+" + ((char)34) + 05 + ((char)34) + "+" + ((char)34) + 06 + ((char)34) + "+"
             + "" + ((char)34) + 07 + ((char)34) + "+" + ((char)34) + 08 + ((char)34) + "+" + ((char)34) + 09 + ((char)34) + "+" + ((char)34) + 10 + ((char)34) + "+" + ((char)34) + 11 + ((char)34) + "+" + ((char)34) + 12 + ((char)34) + "+" + ((char)34) + 13 + ((char)34) + "+" + ((char)34) + 14 + ((char)34) + "+"
             + "" + ((char)34) + 15 + ((char)34) + "+" + ((char)34) + 16 + ((char)34) + "+" + ((char)34) + 17 + ((char)34) + "+" + ((char)34) + 18 + ((char)34) + "+" + ((char)34) + 19 + ((char)34) + "+" + ((char)34) + 20 + ((char)34) + "+" + ((char)34) + 21 + ((char)34) + "+" + ((char)34) + 22 + ((char)34) + "+"
             + "" + ((char)34) + 23 + ((char)34) + "+" + ((char)34) + 24 + ((char)34) + "+" + ((char)34) + 25 + ((char)34) + "+" + ((char)34) + 26 + ((char)34) + "+" + ((char)34) + 27 + ((char)34) + "+" + ((char)34) + 28 + ((char)34) + "+" + ((char)34) + 29 + ((char)34) + "+" + ((char)34) + 30 + ((char)34) + "+"
             + "" + ((char)34) + 31 + ((char)34) + ") AS [Total Attendance],([Amount perday]*(" + ((char)34) + 01 + ((char)34) + "+" + ((char)34) + 02 + ((char)34) + "+" + ((char)34) + 03 + ((char)34) + "+" + ((char)34) + 04 + ((char)34) + "+" + ((char)34) + 05 + ((char)34) + "+" + ((char)34) + 06 + ((char)34) + "+" + ((char)34) + 07 + ((char)34) + "+" + ((char)34) + 08 + ((char)34) + "+"
             + "" + ((char)34) + 09 + ((char)34) + "+" + ((char)34) + 10 + ((char)34) + "+" + ((char)34) + 11 + ((char)34) + "+" + ((char)34) + 12 + ((char)34) + "+" + ((char)34) + 13 + ((char)34) + "+" + ((char)34) + 14 + ((char)34) + "+" + ((char)34) + 15 + ((char)34) + "+" + ((char)34) + 16 + ((char)34) + "+"
             + "" + ((char)34) + 17 + ((char)34) + "+" + ((char)34) + 18 + ((char)34) + "+" + ((char)34) + 19 + ((char)34) + "+" + ((char)34) + 20 + ((char)34) + "+" + ((char)34) + 21 + ((char)34) + "+" + ((char)34) + 22 + ((char)34) + "+" + ((char)34) + 23 + ((char)34) + "+" + ((char)34) + 24 + ((char)34) + "+"
             + "" + ((char)34) + 25 + ((char)34) + "+" + ((char)34) + 26 + ((char)34) + "+" + ((char)34) + 27 + ((char)34) + "+" + ((char)34) + 28 + ((char)34) + "+" + ((char)34) + 29 + ((char)34) + "+" + ((char)34) + 30 + ((char)34) + "+" + ((char)34) + 31 + ((char)34) + ")) AS [Total Salary] FROM T1 order by year ASC ,month";

                // Replaces the field dt with the query result; the query passed here is the
                // locally declared str above, not the field str.
                dt = objdal.GetDataTable(str);
                objdal.GridViewReadOnlyTrueFalse(dataGridView1, true);
                
                // With zero rows the grid is never bound, so it stays empty with no columns.
                if (dt.Rows.Count > 0)
                {
                    dataGridView1.DataSource = dt;
                    dataGridView1.Refresh();
                }
            }

            catch(Exception ex)
            {
                // Any exception from building, running or binding the query ends here. Only its
                // message is shown, and the grid keeps whatever it had, which on first load is
                // nothing.
                MessageBox.Show(ex.Message);
            }
        }
    }
}
