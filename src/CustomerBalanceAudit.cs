/*
 * Compares stored customer-voucher and supplier balances with their receipt rows for the current
 * financial year, and recalculates the balances of one chosen entry. RunAudit fills the upper grid
 * from SupplierVoucherBalanceHelper.GetAuditData, and the two check boxes choose which kinds are
 * included. Every selection change in that grid reloads the lower grid through ShowDetails. Repair
 * asks for confirmation and picks the supplier or voucher repair by the row's TYPE. It then reruns
 * the audit, so the grid and status show the state after the repair. Every helper call uses
 * objdal.FYearId as the year.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DataAccessLayer;

namespace MelraRia
{
    /// <summary>
    /// REPORTS > CUSTOMER BALANCE AUDIT: the balance audit of SupplierVoucherBalanceHelper for the
    /// year, customer voucher balances and supplier balances whose stored paid / due, opening or
    /// advance differ from their receipt rows. A row's details show where; Repair recalculates
    /// the chosen row's balances.
    /// </summary>
    public class CustomerBalanceAudit : Form
    {
        /// <summary>
        /// Supplies FYearId, and is also passed into every helper call.
        /// </summary>
        private readonly DataAccessClass objdal = new DataAccessClass();
        /// <summary>
        /// Only its TYPE and CUSTID cells are read here, and they drive both the details and the
        /// repair.
        /// </summary>
        private readonly DataGridView dgvAudit = new DataGridView();
        private readonly DataGridView dgvDetails = new DataGridView();
        private readonly CheckBox chkVoucher = new CheckBox();
        private readonly CheckBox chkSupplier = new CheckBox();
        private readonly Label lblStatus = new Label();

        public CustomerBalanceAudit()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The Bottom controls dock in reverse order of adding: lblStatus sits lowest and
        /// dgvDetails above it. top.SendToBack lets the panel take the top strip before dgvAudit
        /// fills the rest.
        /// </summary>
        private void InitializeComponent()
        {
            Text = "Customer Balance Audit";
            Width = 1180;
            Height = 680;
            ScreenUi.EscapeCloses(this);
            Panel top = ScreenUi.Top(this, 48);
            ScreenUi.Put(top, chkVoucher, 10, 12, 150).Text = "Customer vouchers";
            chkVoucher.Checked = true;
            ScreenUi.Put(top, chkSupplier, 170, 12, 100).Text = "Suppliers";
            chkSupplier.Checked = true;
            ScreenUi.Button(top, "btnRunAudit", "Run Audit", 290, 10, (s, e) => RunAudit());
            ScreenUi.Button(top, "btnRepair", "Repair Selected", 410, 10, (s, e) => RepairSelected());
            ScreenUi.Button(top, "btnClose", "Close", 530, 10, (s, e) => Close());

            lblStatus.Dock = DockStyle.Bottom;
            lblStatus.Height = 28;
            lblStatus.Text = "Run audit to compare stored balances with active receipt rows.";
            dgvDetails.Dock = DockStyle.Bottom;
            dgvDetails.Height = 200;
            foreach (DataGridView g in new[] { dgvAudit, dgvDetails })
            {
                g.ReadOnly = true;
                g.AllowUserToAddRows = false;
                g.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                g.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.DisplayedCells;
            }
            dgvAudit.Dock = DockStyle.Fill;
            dgvAudit.SelectionChanged += (s, e) => ShowDetails();
            Controls.Add(dgvAudit);
            Controls.Add(dgvDetails);
            Controls.Add(lblStatus);
            top.SendToBack();
        }

        private void RunAudit()
        {
            try
            {
                // The supplier flag comes before the voucher flag in the argument order.
                DataTable audit = SupplierVoucherBalanceHelper.GetAuditData(objdal, objdal.FYearId, chkSupplier.Checked, chkVoucher.Checked);
                dgvAudit.DataSource = audit;
                lblStatus.Text = "Audit complete. Rows shown: " + audit.Rows.Count + ". Financial year: " + objdal.FYearId;
                // Refreshes the details for whatever row is current after rebinding; an empty
                // result clears them through Selected.
                ShowDetails();
            }
            catch (Exception ex)
            {
                // On failure the grid keeps its earlier data and the method does not rethrow.
                DataAccessClass.SendExcepToDB(ex);
                MessageBox.Show(this, "Balance audit failed: " + ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>The selected audit row's type and id (CUSTID holds the StoreId of a supplier).</summary>
        private bool Selected(out string type, out string id)
        {
            DataGridViewRow row = dgvAudit.CurrentRow;
            // Convert.ToString turns DBNull into an empty string, so an empty CUSTID counts as no
            // selection, just like no current row.
            type = row == null ? "" : Convert.ToString(row.Cells["TYPE"].Value);
            id = row == null ? "" : Convert.ToString(row.Cells["CUSTID"].Value);
            return id != "";
        }

        private void ShowDetails()
        {
            try
            {
                string type, id;
                // Any TYPE other than "SUPPLIER" is treated as a voucher; a null DataSource
                // empties the details grid.
                dgvDetails.DataSource = !Selected(out type, out id) ? null : type == "SUPPLIER"
                    ? SupplierVoucherBalanceHelper.GetSupplierAuditDetails(objdal, id, objdal.FYearId)
                    : SupplierVoucherBalanceHelper.GetVoucherAuditDetails(objdal, id, objdal.FYearId);
            }
            catch (Exception ex)
            {
                // Only logged, because this runs on every selection change.
                DataAccessClass.SendExcepToDB(ex);
            }
        }

        private void RepairSelected()
        {
            try
            {
                string type, id;
                if (!Selected(out type, out id))
                {
                    MessageBox.Show(this, "Run audit and select a row first.", Text);
                    return;
                }
                // Button2 makes No the default, so pressing Enter cancels the repair.
                if (MessageBox.Show(this, "Recalculate the stored balances of " + Convert.ToString(dgvAudit.CurrentRow.Cells["CUSTOMER NAME"].Value) + " for financial year " + objdal.FYearId + "?",
                    "Confirm Balance Repair", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
                {
                    return;
                }
                SupplierVoucherBalanceHelper.RepairResult repair = type == "SUPPLIER"
                    ? SupplierVoucherBalanceHelper.RepairSupplierBalance(objdal, id, objdal.FYearId)
                    : SupplierVoucherBalanceHelper.RepairVoucherBalance(objdal, id, objdal.FYearId);
                // RunAudit catches its own errors, so the line below still runs if the rerun
                // fails, and then counts the grid's earlier rows.
                RunAudit();
                // Overwrites the audit status set by RunAudit, keeping the row count from the
                // rerun.
                lblStatus.Text = "Repair complete. " + repair.Message + ". Rows still shown: " + dgvAudit.Rows.Count + ".";
            }
            catch (Exception ex)
            {
                DataAccessClass.SendExcepToDB(ex);
                MessageBox.Show(this, "Balance repair failed: " + ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
