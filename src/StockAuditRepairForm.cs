/*
 * A window built in code that runs StockReconciliationHelper's stock audit and repair for the
 * current financial year. Run Audit fills the grid and writes a CSV. Repair Stock saves an audit
 * without matched products, asks for confirmation, resets the stock baselines, re-audits and saves
 * a second CSV. The table last shown is kept in lastAudit, so Export CSV writes exactly what the
 * grid holds. Every export lands in a timestamped file under the common application data folder.
 */
using System;
using System.Data;
using System.IO;
using System.Text;
using System.Windows.Forms;
using DataAccessLayer;

namespace MelraRia
{
    public class StockAuditRepairForm : Form
    {
        /// <summary>
        /// One data access object per form; its FYearId picks the financial year for every audit
        /// and repair.
        /// </summary>
        private readonly DataAccessClass objdal = new DataAccessClass();
        private readonly DataGridView dgvAudit = new DataGridView();
        private readonly Label lblStatus = new Label();
        private readonly CheckBox chkShowMatched = new CheckBox();
        /// <summary>
        /// Null until the first audit; after a repair it holds the after-repair audit.
        /// </summary>
        private DataTable lastAudit;

        public StockAuditRepairForm()
        {
            InitializeManualLayout();
        }

        private void InitializeManualLayout()
        {
            this.Text = "Stock Audit / Repair";
            this.Width = 1180;
            this.Height = 680;
            this.StartPosition = FormStartPosition.CenterParent;

            Panel topPanel = new Panel { Dock = DockStyle.Top, Height = 48 };
            Button btnRunAudit = new Button { Text = "Run Audit", Left = 10, Top = 10, Width = 110 };
            btnRunAudit.Click += (s, e) => RunAudit();
            topPanel.Controls.Add(btnRunAudit);

            Button btnExport = new Button { Text = "Export CSV", Left = 130, Top = 10, Width = 110 };
            btnExport.Click += (s, e) => ExportLastAudit();
            topPanel.Controls.Add(btnExport);

            Button btnRepair = new Button { Text = "Repair Stock", Left = 250, Top = 10, Width = 120 };
            btnRepair.Click += (s, e) => RepairStock();
            topPanel.Controls.Add(btnRepair);

            chkShowMatched.Text = "Show matched products";
            chkShowMatched.Left = 390;
            chkShowMatched.Top = 14;
            chkShowMatched.Width = 160;
            topPanel.Controls.Add(chkShowMatched);

            Button btnClose = new Button { Text = "Close", Left = 560, Top = 10, Width = 90 };
            btnClose.Click += (s, e) => Close();
            topPanel.Controls.Add(btnClose);

            lblStatus.Dock = DockStyle.Bottom;
            lblStatus.Height = 28;
            lblStatus.Text = "Run audit to compare ProductDtls stock cache with active purchase/sale/return entries.";
            lblStatus.AutoEllipsis = true;

            dgvAudit.Dock = DockStyle.Fill;
            dgvAudit.AllowUserToAddRows = false;
            dgvAudit.AllowUserToDeleteRows = false;
            dgvAudit.ReadOnly = true;
            dgvAudit.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.DisplayedCells;

            // Docking is laid out in reverse order of adding, so the grid, added first, takes only
            // the space left by the bottom label and top panel.
            this.Controls.Add(dgvAudit);
            this.Controls.Add(lblStatus);
            this.Controls.Add(topPanel);
        }

        private void RunAudit()
        {
            try
            {
                // The checkbox decides whether matched products are included, so the row count
                // shown depends on it.
                lastAudit = StockReconciliationHelper.GetAuditData(objdal, objdal.FYearId, chkShowMatched.Checked);
                dgvAudit.DataSource = lastAudit;
                lblStatus.Text = "Audit complete. Rows shown: " + lastAudit.Rows.Count + ". Financial year: " + objdal.FYearId;
                // The CSV is written on every run. If writing fails, the catch below reports the
                // whole audit as failed even though the grid was already filled.
                AutoExportAudit(lastAudit, "audit");
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, "Stock audit failed: " + ex.Message, "Stock Audit", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void RepairStock()
        {
            try
            {
                // Audited without matched products, the same setting as the after audit, so the
                // two CSVs compare like for like.
                DataTable beforeAudit = StockReconciliationHelper.GetAuditData(objdal, objdal.FYearId, false);
                string beforePath = AutoExportAudit(beforeAudit, "before-repair");
                // The default button is No, so pressing Enter cancels; the before CSV is already
                // saved either way.
                DialogResult answer = MessageBox.Show(this,
                    "This will repair ProductDtls current stock cache from active purchase, invoice and return rows for financial year " + objdal.FYearId + ".\r\n\r\nA before-repair audit CSV has been saved at:\r\n" + beforePath + "\r\n\r\nClient database backup is recommended before running this on a live PC. Continue?",
                    "Confirm Stock Repair", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2);
                if (answer != DialogResult.Yes)
                {
                    lblStatus.Text = "Repair cancelled. Before-repair audit saved at " + beforePath;
                    return;
                }

                // Runs only after Yes; the audit below reads the repaired state.
                StockReconciliationHelper.RepairResult repair = StockReconciliationHelper.ResetAndRepairAllBaselines(objdal, objdal.FYearId);
                DataTable afterAudit = StockReconciliationHelper.GetAuditData(objdal, objdal.FYearId, false);
                string afterPath = AutoExportAudit(afterAudit, "after-repair");
                lastAudit = afterAudit;
                dgvAudit.DataSource = lastAudit;
                // Because the after audit excludes matched products, its row count is reported as
                // the remaining mismatches, and zero turns the icon to Information.
                lblStatus.Text = "Repair complete. Changed rows: " + repair.ChangedRows + ". Remaining mismatches: " + afterAudit.Rows.Count + ".";
                MessageBox.Show(this,
                    "Stock repair completed.\r\n\r\nChanged rows: " + repair.ChangedRows + "\r\nRemaining mismatches: " + afterAudit.Rows.Count + "\r\n\r\nBefore CSV: " + beforePath + "\r\nAfter CSV: " + afterPath,
                    "Stock Repair", MessageBoxButtons.OK, afterAudit.Rows.Count == 0 ? MessageBoxIcon.Information : MessageBoxIcon.Warning);
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, "Stock repair failed: " + ex.Message, "Stock Repair", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void ExportLastAudit()
        {
            if (lastAudit == null)
            {
                MessageBox.Show(this, "Run audit first.", "Stock Audit", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // Exports lastAudit as shown, which includes matched rows if the box was checked at
            // the last Run Audit.
            string output = AutoExportAudit(lastAudit, "manual-export");
            MessageBox.Show(this, "Audit exported to:\r\n" + output, "Stock Audit", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private string AutoExportAudit(DataTable table, string suffix)
        {
            string dir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "MelraRia", "StockAuditLogs");
            Directory.CreateDirectory(dir);
            // Names carry the time to the second, so an export with the same suffix in the same
            // second overwrites the earlier file.
            string path = Path.Combine(dir, "StockAudit_" + DateTime.Now.ToString("yyyyMMdd_HHmmss") + "_" + suffix + ".csv");
            File.WriteAllText(path, ToCsv(table), Encoding.UTF8);
            return path;
        }

        /// <summary>
        /// Writes a header row of column names, then one line per row with every field quoted; a
        /// null table gives an empty string.
        /// </summary>
        private static string ToCsv(DataTable table)
        {
            StringBuilder sb = new StringBuilder();
            if (table == null) return string.Empty;
            for (int i = 0; i < table.Columns.Count; i++)
            {
                if (i > 0) sb.Append(',');
                sb.Append(Csv(table.Columns[i].ColumnName));
            }
            sb.AppendLine();
            foreach (DataRow row in table.Rows)
            {
                for (int i = 0; i < table.Columns.Count; i++)
                {
                    if (i > 0) sb.Append(',');
                    // DBNull converts to empty text, so database NULLs appear as "".
                    sb.Append(Csv(Convert.ToString(row[i])));
                }
                sb.AppendLine();
            }
            return sb.ToString();
        }

        private static string Csv(string value)
        {
            value = value ?? string.Empty;
            // Doubles inner quotes per CSV convention, e.g. 5" pipe becomes "5"" pipe".
            return "\"" + value.Replace("\"", "\"\"") + "\"";
        }
    }
}
