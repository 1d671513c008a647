/*
 * Reads Sheet1 of a chosen Excel file into a grid, then turns the grid's rows into new customers.
 * The select button fills dgvCustomers, and the upload button reads that same table back from the
 * grid's DataSource, so a file must be selected before uploading. Upload checks each row and
 * queues its inserts in one ParamSql batch, which runs once at the end.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.IO;
using System.Windows.Forms;
using DataAccessLayer;

namespace MelraRia
{
    /// <summary>
    /// Customer import from an Excel sheet (Sheet1, first row the headers Custname, Contno,
    /// Custadd, Gstinnumber, OpeningBal), read through the Jet / ACE OLE DB provider as the
    /// product upload reads it. Each new name becomes a CustomerMaster row with its opening rows
    /// for the year, as CustomerMaster saves a customer; names already there are skipped.
    /// </summary>
    public class CustomerMasterExcelUpload : Form
    {
        /// <summary>
        /// Only shown in the status caption. Upload reads cells by name through Cell, so a missing
        /// column gives "" and does not fail.
        /// </summary>
        private static readonly string[] Columns = { "Custname", "Contno", "Custadd", "Gstinnumber", "OpeningBal" };
        private readonly DataAccessClass objdal = new DataAccessClass();
        private DataGridView dgvCustomers;
        private Label lblStatus;

        public CustomerMasterExcelUpload()
        {
            // When ActiveYear returns false, InitializeComponent is skipped and the form has no
            // controls, so dgvCustomers and lblStatus stay null.
            if (ScreenUi.ActiveYear())
            {
                InitializeComponent();
            }
        }

        private void InitializeComponent()
        {
            Text = "CUSTOMER EXCEL UPLOAD";
            Width = 900;
            Height = 500;
            StartPosition = FormStartPosition.CenterParent;
            ScreenUi.EscapeCloses(this);
            Panel top = ScreenUi.Top(this, 45);
            ScreenUi.Button(top, "btnSelect", "SELECT FILE", 10, 8, btnSelect_Click);
            ScreenUi.Button(top, "btnUpload", "UPLOAD", 130, 8, btnUpload_Click);
            lblStatus = ScreenUi.Caption(top, "Sheet1 columns: " + string.Join(", ", Columns), 260, 10);
            dgvCustomers = ScreenUi.Grid(this, "dgvCustomers", false);
            dgvCustomers.AllowUserToAddRows = false;
        }

        private void btnSelect_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dlg = new OpenFileDialog { Filter = "Excel files|*.xls;*.xlsx" })
            {
                if (dlg.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
                try
                {
                    // The extension is lowered, so ".XLS" also picks Jet with Excel 8.0. Every
                    // other extension uses ACE with Excel 12.0. HDR=YES makes the first row the
                    // column names.
                    string provider = Path.GetExtension(dlg.FileName).ToLower() == ".xls" ? "Microsoft.Jet.OLEDB.4.0" : "Microsoft.ACE.OLEDB.12.0";
                    DataTable dt = new DataTable();
                    using (OleDbConnection cn = new OleDbConnection("Provider=" + provider + ";Data Source=" + dlg.FileName + ";Extended Properties='" + (provider == "Microsoft.ACE.OLEDB.12.0" ? "Excel 12.0" : "Excel 8.0") + ";HDR=YES'"))
                    using (OleDbDataAdapter da = new OleDbDataAdapter("SELECT * FROM [Sheet1$]", cn))
                    {
                        da.Fill(dt);
                    }
                    // This DataSource carries the sheet over to btnUpload_Click.
                    dgvCustomers.DataSource = dt;
                    lblStatus.Text = dt.Rows.Count + " rows read from " + Path.GetFileName(dlg.FileName);
                }
                catch (Exception ex)
                {
                    DataAccessClass.SendExcepToDB(ex);
                    MessageBox.Show("Excel file not read. " + ex.Message);
                }
            }
        }

        private void btnUpload_Click(object sender, EventArgs e)
        {
            try
            {
                DataTable dt = dgvCustomers.DataSource as DataTable;
                // Before any file is read, DataSource is null, so this message shows.
                if (dt == null || !dt.Columns.Contains("Custname"))
                {
                    MessageBox.Show("Please select an Excel file with a Custname column.");
                    return;
                }
                // Skipped counts every row not added: empty names, repeats within the sheet and
                // names already stored. For example, 10 rows with 7 added gives 3 skipped.
                int added = Upload(dt), skipped = dt.Rows.Count - added;
                lblStatus.Text = added + " customers added, " + skipped + " skipped.";
                MessageBox.Show(lblStatus.Text);
            }
            catch (Exception ex)
            {
                DataAccessClass.SendExcepToDB(ex);
                MessageBox.Show("Customers not uploaded. " + ex.Message);
            }
        }

        /// <summary>Adds every row whose name is new and not empty, all in one transaction; returns how many.</summary>
        private int Upload(DataTable dt)
        {
            object fy = ParamSql.Id(objdal.FYearId), user = ParamSql.Id(objdal.UserId);
            ParamSql sql = new ParamSql();
            int added = 0;
            // Case is ignored here, so "ABC" and then "abc" in the sheet keeps only the first.
            System.Collections.Generic.HashSet<string> names = new System.Collections.Generic.HashSet<string>(StringComparer.OrdinalIgnoreCase);
            foreach (DataRow r in dt.Rows)
            {
                string name = Cell(r, "Custname");
                if (name == "" || !names.Add(name) || ParamSql.Query("SELECT Custid FROM CustomerMaster WHERE Custname=@p0", name).Rows.Count > 0)
                {
                    continue;
                }
                decimal opening = ParamSql.Amount(ScreenUi.Num(Cell(r, "OpeningBal")));
                sql.Add("INSERT INTO CustomerMaster(Custname,Contno,Custadd,Gstinnumber,Transdate,UserId,CustType) VALUES(@p0,@p1,@p2,@p3,@p4,@p5,'REGULAR')",
                    name, Cell(r, "Contno"), Cell(r, "Custadd"), Cell(r, "Gstinnumber"), DateTime.Now.Date, user);
                // The new Custid is taken as MAX(CustId) when the statement runs, so these opening
                // rows rely on running right after their own CustomerMaster insert, in the order
                // queued.
                sql.Add("INSERT INTO CustomerOpening(Custid,OpeningBal,OpenBal,FYearId,UserId) VALUES((SELECT MAX(CustId) FROM CustomerMaster),@p0,@p0,@p1,@p2)", opening, fy, user);
                sql.Add("INSERT INTO NonGSTCustomerOpening(Custid,OpeningBal,OpenBal,FYearId,UserId) VALUES((SELECT MAX(CustId) FROM CustomerMaster),0,0,@p0,@p1)", fy, user);
                added++;
            }
            // The lookups above ran before anything was written, so they see the table as it was
            // before this upload. Repeats within the sheet are caught only by the names set.
            if (added > 0)
            {
                sql.Run();
            }
            return added;
        }

        private static string Cell(DataRow r, string column)
        {
            // A missing column or a DBNull cell gives "". Trim makes a blank name count as empty.
            return r.Table.Columns.Contains(column) ? Convert.ToString(r[column]).Trim() : "";
        }
    }
}
