/*
 * Keeps a ledger of taxable advances and advance adjustments for one return request: the grid
 * lists saved entries, and the editor strip below it creates or changes one entry at a time. The
 * Shown handler loads the state and rate lists, fills the grid and resets the editor. Picking a
 * row copies it into the editor and sets selectedId. Save validates the editor and writes an entry
 * whose id is selectedId, so 0 means a new entry. Delete soft-deletes the selected entry. The
 * binding flag stops selection events from overwriting the editor while code is setting its
 * controls.
 */
using System;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace MelraRia.GSTReturns
{
    internal sealed class GstAdvanceLedgerForm : Form
    {
        /// <summary>
        /// Data source and sink for every list and write on this form; the same request scopes both
        /// the grid query and the financial year stamped on saved entries.
        /// </summary>
        private readonly GstReturnRepository repository;
        private readonly GstReturnRequest request;
        private readonly GstTaxpayerProfile taxpayer;
        private readonly int userId;
        private DataGridView grid;
        private DateTimePicker dtpDate;
        private ComboBox cboPos;
        private ComboBox cboSupplyType;
        private ComboBox cboRate;
        private TextBox txtTaxable;
        /// <summary>
        /// The IGST, CGST and SGST boxes are read-only, so they change only through CalculateTax or
        /// when a grid row is loaded.
        /// </summary>
        private TextBox txtIgst;
        private TextBox txtCgst;
        private TextBox txtSgst;
        private TextBox txtCess;
        private CheckBox chkAdjustment;
        private TextBox txtOriginalPeriod;
        private TextBox txtReference;
        /// <summary>
        /// Id of the entry being edited. 0 means Save creates a new entry, and Delete refuses any
        /// value of 0 or less.
        /// </summary>
        private int selectedId;
        /// <summary>
        /// Set while code fills the editor, so GridSelectionChanged returns early instead of
        /// reloading a row over the values being written.
        /// </summary>
        private bool binding;

        public GstAdvanceLedgerForm(GstReturnRepository repository, GstReturnRequest request,
            GstTaxpayerProfile taxpayer, int userId)
        {
            this.repository = repository;
            this.request = request;
            this.taxpayer = taxpayer;
            this.userId = userId;
            BuildUi();
            // RefreshRows runs before ClearEditor because binding the grid can make a row current
            // and fire SelectionChanged, which loads that row and sets selectedId; ClearEditor
            // then resets both, so the form opens on a new, blank entry.
            Shown += (_, __) => { BindMasters(); RefreshRows(); ClearEditor(); };
        }

        private void BuildUi()
        {
            Text = "GST Advances and Adjustments";
            Width = 1220; Height = 650; StartPosition = FormStartPosition.CenterParent; BackColor = Color.White;
            var title = new Label { Text = "TAXABLE ADVANCES / ADVANCE ADJUSTMENTS", Dock = DockStyle.Top, Height = 40, TextAlign = ContentAlignment.MiddleCenter, BackColor = Color.Teal, ForeColor = Color.White, Font = new Font("Segoe UI", 11, FontStyle.Bold) };
            // This banner only advises; Save applies the same checks to goods and services.
            var note = new Label { Text = "Record taxable service advances when received. Tick Adjustment only when an invoice now adjusts a previously reported advance. Goods advances should be reviewed for applicable GST rules.", Dock = DockStyle.Top, Height = 38, Padding = new Padding(8, 8, 8, 0), ForeColor = Color.DarkRed };
            grid = new DataGridView { Dock = DockStyle.Fill, ReadOnly = true, MultiSelect = false, AllowUserToAddRows = false, AllowUserToDeleteRows = false, SelectionMode = DataGridViewSelectionMode.FullRowSelect, AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.DisplayedCells, RowHeadersVisible = false, BackgroundColor = Color.White };
            grid.SelectionChanged += GridSelectionChanged;
            var editor = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 125, Padding = new Padding(7), AutoScroll = true, WrapContents = true, BackColor = Color.FromArgb(244, 248, 248) };
            dtpDate = new DateTimePicker { Width = 110, Format = DateTimePickerFormat.Short };
            cboPos = Combo(165); cboSupplyType = Combo(100, "SERVICES", "GOODS"); cboRate = Combo(75);
            txtTaxable = Input(90); txtIgst = Input(78, true); txtCgst = Input(78, true); txtSgst = Input(78, true); txtCess = Input(72);
            chkAdjustment = new CheckBox { Text = "Advance adjustment", AutoSize = true, Margin = new Padding(8, 5, 7, 0) }; txtOriginalPeriod = Input(75); txtReference = Input(155);
            var calc = Button("CALCULATE TAX", 120); calc.Click += (_, __) => CalculateTax();
            var save = Button("SAVE", 75); save.Click += Save;
            var clear = Button("NEW / CLEAR", 105); clear.Click += (_, __) => ClearEditor();
            var delete = Button("DELETE", 80); delete.BackColor = Color.Firebrick; delete.Click += Delete;
            editor.Controls.AddRange(new Control[] { Cap("Date"), dtpDate, Cap("Place of supply"), cboPos, Cap("Supply"), cboSupplyType, Cap("GST %"), cboRate, Cap("Taxable"), txtTaxable, calc, Cap("IGST"), txtIgst, Cap("CGST"), txtCgst, Cap("SGST"), txtSgst, Cap("Cess"), txtCess, chkAdjustment, Cap("Original MMYYYY"), txtOriginalPeriod, Cap("Reference"), txtReference, save, clear, delete });
            // Enables the original-period box only for adjustments; Save also ignores its text
            // unless the box is ticked.
            chkAdjustment.CheckedChanged += (_, __) => txtOriginalPeriod.Enabled = chkAdjustment.Checked;
            Controls.Add(grid); Controls.Add(editor); Controls.Add(note); Controls.Add(title);
        }

        /// <summary>
        /// Both lists come from repository masters. The rate list shows and returns the same
        /// GstRate column, so SelectedValue is the rate itself.
        /// </summary>
        private void BindMasters() { var states = repository.GetStateMaster(); cboPos.DisplayMember = "DisplayName"; cboPos.ValueMember = "StateCode"; cboPos.DataSource = states; cboRate.DisplayMember = "GstRate"; cboRate.ValueMember = "GstRate"; cboRate.DataSource = repository.GetRateMaster(); }
        /// <summary>
        /// Rebinding replaces the whole table; the Flag column stays in the data but is hidden when
        /// the query returns it.
        /// </summary>
        private void RefreshRows() { var table = repository.GetAdvances(request); grid.DataSource = table; if (grid.Columns.Contains("Flag")) grid.Columns["Flag"].Visible = false; }

        private void ClearEditor()
        {
            // Defaults for a new entry: the request's start date, the taxpayer's own state as
            // place of supply, the first supply type and an 18% rate.
            binding = true; selectedId = 0; dtpDate.Value = request.FromDate; cboPos.SelectedValue = taxpayer.StateCode; cboSupplyType.SelectedIndex = 0; cboRate.SelectedValue = 18m;
            txtTaxable.Text = "0.00"; txtIgst.Text = "0.00"; txtCgst.Text = "0.00"; txtSgst.Text = "0.00"; txtCess.Text = "0.00";
            // The selection is cleared while binding is still set, so the selection handler
            // returns early.
            chkAdjustment.Checked = false; txtOriginalPeriod.Text = string.Empty; txtOriginalPeriod.Enabled = false; txtReference.Text = string.Empty; grid.ClearSelection(); binding = false;
        }

        private void GridSelectionChanged(object sender, EventArgs e)
        {
            if (binding || grid.CurrentRow == null) return;
            var row = grid.CurrentRow.DataBoundItem as DataRowView; if (row == null) return;
            // Sets binding so that control events fired by the assignments below do not re-enter
            // this handler; amounts are shown with two decimals in invariant culture so
            // TryDecimal's first attempt reads them back.
            binding = true; selectedId = GstSafe.Integer(row["AdvanceId"]);
            var date = GstSafe.Date(row["TransactionDate"]); if (date.HasValue) dtpDate.Value = date.Value;
            cboPos.SelectedValue = GstSafe.Text(row["PlaceOfSupplyCode"]); SetText(cboSupplyType, GstSafe.Text(row["SupplyType"]));
            cboRate.SelectedValue = GstSafe.Decimal(row["GstRate"]); txtTaxable.Text = GstSafe.Decimal(row["TaxableValue"]).ToString("0.00", CultureInfo.InvariantCulture);
            txtIgst.Text = GstSafe.Decimal(row["IgstAmount"]).ToString("0.00", CultureInfo.InvariantCulture); txtCgst.Text = GstSafe.Decimal(row["CgstAmount"]).ToString("0.00", CultureInfo.InvariantCulture);
            txtSgst.Text = GstSafe.Decimal(row["SgstAmount"]).ToString("0.00", CultureInfo.InvariantCulture); txtCess.Text = GstSafe.Decimal(row["CessAmount"]).ToString("0.00", CultureInfo.InvariantCulture);
            // Setting Checked fires the CheckedChanged handler, which enables the original-period
            // box to match the loaded row.
            chkAdjustment.Checked = Convert.ToBoolean(row["IsAdjustment"]); txtOriginalPeriod.Text = GstSafe.Text(row["OriginalPeriod"]); txtReference.Text = GstSafe.Text(row["Reference"]); binding = false;
        }

        private void CalculateTax()
        {
            decimal taxable, rate;
            // The rate is turned into invariant text and parsed back so the same TryDecimal path
            // handles it as the amount boxes.
            if (!TryDecimal(txtTaxable.Text, out taxable) || cboRate.SelectedValue == null || !TryDecimal(Convert.ToString(cboRate.SelectedValue, CultureInfo.InvariantCulture), out rate)) { Warn("Enter valid taxable value and GST rate."); return; }
            // Total tax is taxable × rate / 100, rounded to two places away from zero. Supply
            // counts as inter-state when the place of supply code differs from the taxpayer's
            // state code, compared ordinally.
            decimal total = Math.Round(taxable * rate / 100m, 2, MidpointRounding.AwayFromZero); bool inter = !string.Equals(Convert.ToString(cboPos.SelectedValue), taxpayer.StateCode, StringComparison.Ordinal);
            // Example: taxable 1000 at 18% gives 180.00. Inter-state puts 180.00 in IGST and 0.00
            // in CGST and SGST. Intra-state gives 90.00 each to CGST and SGST. A total of 0.05
            // splits into 0.03 + 0.03, which the 0.01 tolerance in Save still accepts. Cess is
            // never computed here.
            txtIgst.Text = (inter ? total : 0m).ToString("0.00", CultureInfo.InvariantCulture); txtCgst.Text = (inter ? 0m : Math.Round(total / 2m, 2, MidpointRounding.AwayFromZero)).ToString("0.00", CultureInfo.InvariantCulture); txtSgst.Text = txtCgst.Text;
        }

        private void Save(object sender, EventArgs e)
        {
            decimal taxable, rate, igst, cgst, sgst, cess;
            // Checks proceed in order and stop at the first failure, so a user sees one warning at
            // a time.
            if (!TryDecimal(txtTaxable.Text, out taxable) || !TryDecimal(Convert.ToString(cboRate.SelectedValue, CultureInfo.InvariantCulture), out rate) || !TryDecimal(txtIgst.Text, out igst) || !TryDecimal(txtCgst.Text, out cgst) || !TryDecimal(txtSgst.Text, out sgst) || !TryDecimal(txtCess.Text, out cess)) { Warn("All amount and GST fields must contain valid numbers."); return; }
            if (taxable <= 0m) { Warn("Taxable advance/adjustment value must be greater than zero."); return; }
            var pos = Convert.ToString(cboPos.SelectedValue); if (!System.Text.RegularExpressions.Regex.IsMatch(pos ?? string.Empty, "^[0-9]{2}$")) { Warn("Select a valid place of supply."); return; }
            // The original period must be six digits with the first digit 0 or 1; it is checked
            // only for adjustments.
            if (chkAdjustment.Checked && !System.Text.RegularExpressions.Regex.IsMatch(txtOriginalPeriod.Text.Trim(), "^[0-1][0-9][0-9]{4}$")) { Warn("Advance adjustment requires the original reporting period in MMYYYY format."); return; }
            // Recomputes the expected tax and compares it with IGST + CGST + SGST. Cess is left
            // out. Example: 1000 at 18% expects 180.00, so amounts summing to 179.99 or 180.01
            // pass and 179.98 fails.
            if (Math.Abs((Math.Round(taxable * rate / 100m, 2, MidpointRounding.AwayFromZero)) - (igst + cgst + sgst)) > 0.01m) { Warn("IGST/CGST/SGST total does not match taxable value and GST rate. Click Calculate Tax and review."); return; }
            // Only the date part is stored. The original period is blanked for non-adjustments,
            // and the reference goes to the repository beside the entry rather than inside it.
            // After a successful save the grid reloads and the editor resets to a new entry.
            try { repository.SaveAdvance(new GstAdvanceEntry { AdvanceId = selectedId, TransactionDate = dtpDate.Value.Date, PlaceOfSupplyCode = pos, SupplyType = Convert.ToString(cboSupplyType.SelectedItem), GstRate = rate, TaxableValue = taxable, IgstAmount = igst, CgstAmount = cgst, SgstAmount = sgst, CessAmount = cess, IsAdjustment = chkAdjustment.Checked, OriginalPeriod = chkAdjustment.Checked ? txtOriginalPeriod.Text.Trim() : string.Empty }, request.FinancialYearId, txtReference.Text.Trim(), userId); RefreshRows(); ClearEditor(); MessageBox.Show(this, "GST advance/adjustment saved.", "GST Advances", MessageBoxButtons.OK, MessageBoxIcon.Information); }
            catch (Exception ex) { GstSafe.Log("Advance", "Could not save GST advance/adjustment.", ex); MessageBox.Show(this, "Could not save advance/adjustment. " + ex.Message, "GST Advances", MessageBoxButtons.OK, MessageBoxIcon.Error); }
        }

        private void Delete(object sender, EventArgs e)
        {
            if (selectedId <= 0) { Warn("Select an advance/adjustment row first."); return; }
            // Cancels unless the user answers Yes; the row is soft-deleted by id, not removed from
            // the grid locally.
            if (MessageBox.Show(this, "Delete the selected GST advance/adjustment from the active return? The audit row will be retained as inactive.", "Confirm delete", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) != DialogResult.Yes) return;
            try { repository.SoftDeleteAdvance(selectedId, userId); RefreshRows(); ClearEditor(); }
            catch (Exception ex) { GstSafe.Log("Advance", "Could not delete GST advance/adjustment.", ex); MessageBox.Show(this, "Could not delete advance/adjustment. " + ex.Message, "GST Advances", MessageBoxButtons.OK, MessageBoxIcon.Error); }
        }

        /// <summary>
        /// Selects the first item when items are given; the state and rate combos start empty and
        /// get their items later from data binding.
        /// </summary>
        private static ComboBox Combo(int width, params string[] items) { var combo = new ComboBox { Width = width, DropDownStyle = ComboBoxStyle.DropDownList }; if (items != null) combo.Items.AddRange(items); if (combo.Items.Count > 0) combo.SelectedIndex = 0; return combo; }
        private static TextBox Input(int width, bool readOnly = false) { return new TextBox { Width = width, ReadOnly = readOnly }; }
        private static Label Cap(string text) { return new Label { Text = text, AutoSize = true, Margin = new Padding(5, 6, 2, 0) }; }
        private static Button Button(string text, int width) { return new Button { Text = text, Width = width, Height = 29, BackColor = Color.Teal, ForeColor = Color.White, FlatStyle = FlatStyle.Flat, Margin = new Padding(6, 1, 2, 1) }; }
        /// <summary>
        /// An unknown or blank supply type falls back to the first item.
        /// </summary>
        private static void SetText(ComboBox combo, string value) { int i = combo.FindStringExact(value); combo.SelectedIndex = i >= 0 ? i : 0; }
        /// <summary>
        /// Invariant culture is tried first so text written by this form ("0.00") always parses;
        /// it takes no thousands separator, so "1,5" is not read there as 15. The current culture
        /// is the fallback for values typed by the user. That fallback uses NumberStyles.Any, which
        /// also accepts currency symbols, thousands separators and parentheses for negatives.
        /// </summary>
        private static bool TryDecimal(string text, out decimal value) { return decimal.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out value) || decimal.TryParse(text, NumberStyles.Any, CultureInfo.CurrentCulture, out value); }
        /// <summary>
        /// Shows a warning owned by this form so it stays modal over it.
        /// </summary>
        private void Warn(string message) { MessageBox.Show(this, message, "GST Advances", MessageBoxButtons.OK, MessageBoxIcon.Warning); }
    }
}
