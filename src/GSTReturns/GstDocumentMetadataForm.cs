/*
 * Edits the GST details stored against existing invoices and credit/debit notes for one return
 * request: place of supply, supply category, reverse charge, Section 9(5) and e-commerce GSTIN,
 * export shipping data and amendment references. The Shown handler loads the state list and the
 * review grid. Selecting a grid row copies its values into the editor, and Save validates the
 * editor and writes it against that same row's document type and id. The grid's current row is the
 * only record of which document is being edited, so Save re-reads it rather than keeping an id.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace MelraRia.GSTReturns
{
    internal sealed class GstDocumentMetadataForm : Form
    {
        private readonly GstReturnRepository repository;
        private readonly GstReturnRequest request;
        private readonly int userId;
        private DataGridView grid; private ComboBox cboPos; private ComboBox cboCategory; private CheckBox chkRcm; private CheckBox chkSection95;
        private TextBox txtEcommerce; private ComboBox cboExportType; private TextBox txtShippingBill; private DateTimePicker dtpShipping; private TextBox txtPort;
        private TextBox txtOriginalPeriod; private TextBox txtOriginalNumber; private DateTimePicker dtpOriginalDate; private Label lblSelected;

        /// <summary>
        /// States are bound before rows load, so the place of supply combo has its list when the
        /// first selection copies a row in.
        /// </summary>
        public GstDocumentMetadataForm(GstReturnRepository repository, GstReturnRequest request, int userId)
        { this.repository = repository; this.request = request; this.userId = userId; BuildUi(); Shown += (_, __) => { BindStates(); RefreshRows(); }; }

        private void BuildUi()
        {
            Text = "GST Document Details"; Width = 1280; Height = 720; StartPosition = FormStartPosition.CenterParent; BackColor = Color.White;
            var title = new Label { Text = "DOCUMENT GST DETAILS — Place of Supply, Export/SEZ, RCM, E-Commerce and Amendments", Dock = DockStyle.Top, Height = 40, TextAlign = ContentAlignment.MiddleCenter, BackColor = Color.Teal, ForeColor = Color.White, Font = new Font("Segoe UI", 11, FontStyle.Bold) };
            grid = new DataGridView { Dock = DockStyle.Fill, ReadOnly = true, MultiSelect = false, AllowUserToAddRows = false, AllowUserToDeleteRows = false, SelectionMode = DataGridViewSelectionMode.FullRowSelect, AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.DisplayedCells, RowHeadersVisible = false, BackgroundColor = Color.White };
            grid.SelectionChanged += GridSelectionChanged;
            var editor = new Panel { Dock = DockStyle.Bottom, Height = 215, Padding = new Padding(8), BackColor = Color.FromArgb(244, 248, 248) };
            lblSelected = new Label { Dock = DockStyle.Top, Height = 25, Font = new Font("Segoe UI", 9, FontStyle.Bold), Text = "Select an invoice/note." };
            var flow = new FlowLayoutPanel { Dock = DockStyle.Fill, AutoScroll = true, WrapContents = true, Padding = new Padding(0, 8, 0, 0) };
            cboPos = Combo(165); cboCategory = Combo(135, "REGULAR", "SEZWP", "SEZWOP", "DEEMED_EXPORT", "EXPORT"); chkRcm = Check("Reverse charge"); chkSection95 = Check("Section 9(5)");
            // Each optional date picker starts unticked, and an unticked picker is saved as no
            // date.
            txtEcommerce = Input(130); cboExportType = Combo(95, "", "WPAY", "WOPAY"); txtShippingBill = Input(120); dtpShipping = OptionalDate(); txtPort = Input(85);
            txtOriginalPeriod = Input(75); txtOriginalNumber = Input(110); dtpOriginalDate = OptionalDate();
            var save = Button("SAVE DOCUMENT DETAILS", 185); save.Click += Save; var close = Button("CLOSE", 85); close.Click += (_, __) => Close();
            var note = new Label { AutoSize = true, MaximumSize = new Size(1130, 0), ForeColor = Color.DarkRed, Text = "Amendment fields are only for a document already filed in an earlier return. Enter all three: original MMYYYY, original document number and original date. Never use them to edit an unfiled current-period invoice.", Margin = new Padding(8, 10, 8, 0) };
            flow.Controls.AddRange(new Control[] { Cap("Place of supply"), cboPos, Cap("Category"), cboCategory, chkRcm, chkSection95, Cap("E-commerce GSTIN"), txtEcommerce, Cap("Export type"), cboExportType, Cap("Shipping bill"), txtShippingBill, Cap("Shipping date"), dtpShipping, Cap("Port"), txtPort, Cap("Original MMYYYY"), txtOriginalPeriod, Cap("Original document"), txtOriginalNumber, Cap("Original date"), dtpOriginalDate, save, close, note });
            editor.Controls.Add(flow); editor.Controls.Add(lblSelected); Controls.Add(grid); Controls.Add(editor); Controls.Add(title);
        }
        /// <summary>
        /// The state combo is left with no selection, so an unpicked place of supply becomes empty
        /// text that Save's two-digit check rejects.
        /// </summary>
        private void BindStates() { var states = repository.GetStateMaster(); cboPos.DisplayMember = "DisplayName"; cboPos.ValueMember = "StateCode"; cboPos.DataSource = states; cboPos.SelectedIndex = -1; }
        /// <summary>
        /// DocumentId is only hidden from view; Save still reads it from the bound row.
        /// </summary>
        private void RefreshRows() { grid.DataSource = repository.GetDocumentMetadataReview(request); Hide("DocumentId"); }

        private void GridSelectionChanged(object sender, EventArgs e)
        {
            var row = Selected(); if (row == null) return;
            lblSelected.Text = GstSafe.Text(row["DocumentType"]) + " " + GstSafe.Text(row["DocumentNumber"]) + " — " + GstSafe.Text(row["PartyName"]);
            // A blank category loads as REGULAR. An unknown category or export type falls to the
            // first item, REGULAR or the empty export type.
            SetValue(cboPos, GstSafe.Text(row["PlaceOfSupplyCode"])); SetText(cboCategory, GstSafe.Text(row["SupplyCategory"]), "REGULAR"); chkRcm.Checked = Bool(row["ReverseCharge"]); chkSection95.Checked = Bool(row["Section9_5"]);
            txtEcommerce.Text = GstSafe.Text(row["EcommerceGstin"]); SetText(cboExportType, GstSafe.Text(row["ExportType"]), ""); txtShippingBill.Text = GstSafe.Text(row["ShippingBillNumber"]); SetOptionalDate(dtpShipping, row["ShippingBillDate"]); txtPort.Text = GstSafe.Text(row["PortCode"]);
            txtOriginalPeriod.Text = GstSafe.Text(row["OriginalPeriod"]); txtOriginalNumber.Text = GstSafe.Text(row["OriginalDocumentNumber"]); SetOptionalDate(dtpOriginalDate, row["OriginalDocumentDate"]);
        }

        private void Save(object sender, EventArgs e)
        {
            var row = Selected(); if (row == null) { Warn("Select an invoice or credit/debit note first."); return; }
            var pos = Convert.ToString(cboPos.SelectedValue);
            // The place of supply must be exactly two digits.
            if (!System.Text.RegularExpressions.Regex.IsMatch(pos ?? string.Empty, "^[0-9]{2}$")) { Warn("Select a valid place of supply."); return; }
            var ecommerce = GstSafe.NormalizeGstin(txtEcommerce.Text);
            // An e-commerce GSTIN is required once Section 9(5) is ticked, and any GSTIN typed is
            // validated after normalising, even without the tick.
            if (chkSection95.Checked || !string.IsNullOrWhiteSpace(ecommerce)) { if (!GstSafe.IsValidGstin(ecommerce)) { Warn("Enter a valid e-commerce operator GSTIN for Section 9(5)/e-commerce supplies."); return; } }
            var oldPeriod = txtOriginalPeriod.Text.Trim(); var oldNumber = txtOriginalNumber.Text.Trim();
            // Amendment fields are all-or-nothing: entering any one of period, number or a ticked
            // date requires all three. Example: a number with the date unticked is refused.
            if (oldPeriod.Length > 0 || oldNumber.Length > 0 || dtpOriginalDate.Checked) { if (!System.Text.RegularExpressions.Regex.IsMatch(oldPeriod, "^[0-1][0-9][0-9]{4}$") || oldNumber.Length == 0 || !dtpOriginalDate.Checked) { Warn("For an amendment, enter original period as MMYYYY, original document number and original document date."); return; } }
            // EXPORT needs place of supply 96; other categories put no limit on it here.
            var category = Convert.ToString(cboCategory.SelectedItem); if (category == "EXPORT" && pos != "96") { Warn("Export supplies must use place of supply 96 - Foreign Country."); return; }
            // Type and id come from the selected row, not the editor. Unticked pickers save null
            // dates, and the export type is saved as its item text, which may be empty. The grid
            // reloads afterwards, and rebinding can fire SelectionChanged and refill the editor
            // from the refreshed row.
            try { repository.SaveDocumentMetadata(new GstDocumentMetadata { DocumentType = GstSafe.Text(row["DocumentType"]), DocumentId = GstSafe.Integer(row["DocumentId"]), FinancialYearId = request.FinancialYearId, PlaceOfSupplyCode = pos, SupplyCategory = category, ReverseCharge = chkRcm.Checked, EcommerceGstin = ecommerce, Section9_5 = chkSection95.Checked, ExportType = Convert.ToString(cboExportType.SelectedItem), ShippingBillNumber = txtShippingBill.Text.Trim(), ShippingBillDate = dtpShipping.Checked ? (DateTime?)dtpShipping.Value.Date : null, PortCode = txtPort.Text.Trim(), OriginalPeriod = oldPeriod, OriginalDocumentNumber = oldNumber, OriginalDocumentDate = dtpOriginalDate.Checked ? (DateTime?)dtpOriginalDate.Value.Date : null }, userId); RefreshRows(); MessageBox.Show(this, "GST document details saved.", "GST Document Details", MessageBoxButtons.OK, MessageBoxIcon.Information); }
            catch (Exception ex) { GstSafe.Log("DocumentMetadata", "Failed to save GST document metadata.", ex); MessageBox.Show(this, "Could not save GST document details. " + ex.Message, "GST Document Details", MessageBoxButtons.OK, MessageBoxIcon.Error); }
        }

        private DataRowView Selected() { return grid.CurrentRow == null ? null : grid.CurrentRow.DataBoundItem as DataRowView; }
        private void Hide(string column) { if (grid.Columns.Contains(column)) grid.Columns[column].Visible = false; }
        /// <summary>
        /// Null and DBNull read as false; any other value goes through Convert.ToBoolean.
        /// </summary>
        private static bool Bool(object value) { return value != null && value != DBNull.Value && Convert.ToBoolean(value); }
        private static DateTimePicker OptionalDate() { return new DateTimePicker { Width = 112, Format = DateTimePickerFormat.Short, ShowCheckBox = true, Checked = false }; }
        /// <summary>
        /// When the value yields no date the picker is only unticked and keeps its old Value, which
        /// Save ignores.
        /// </summary>
        private static void SetOptionalDate(DateTimePicker picker, object value) { var date = GstSafe.Date(value); picker.Checked = date.HasValue; if (date.HasValue) picker.Value = date.Value; }
        private static ComboBox Combo(int width, params string[] values) { var combo = new ComboBox { Width = width, DropDownStyle = ComboBoxStyle.DropDownList }; if (values != null) combo.Items.AddRange(values); if (combo.Items.Count > 0) combo.SelectedIndex = 0; return combo; }
        private static TextBox Input(int width) { return new TextBox { Width = width }; }
        private static CheckBox Check(string text) { return new CheckBox { Text = text, AutoSize = true, Margin = new Padding(7, 5, 7, 0) }; }
        private static Label Cap(string text) { return new Label { Text = text, AutoSize = true, Margin = new Padding(6, 6, 3, 0) }; }
        private static Button Button(string text, int width) { return new Button { Text = text, Width = width, Height = 29, BackColor = Color.Teal, ForeColor = Color.White, FlatStyle = FlatStyle.Flat, Margin = new Padding(7, 1, 3, 1) }; }
        private static void SetText(ComboBox combo, string value, string fallback) { int i = combo.FindStringExact(string.IsNullOrWhiteSpace(value) ? fallback : value); combo.SelectedIndex = i >= 0 ? i : 0; }
        /// <summary>
        /// If assigning the value throws, the selection is cleared instead of the error being
        /// raised.
        /// </summary>
        private static void SetValue(ComboBox combo, string value) { try { combo.SelectedValue = value; } catch { combo.SelectedIndex = -1; } }
        private void Warn(string message) { MessageBox.Show(this, message, "GST Document Details", MessageBoxButtons.OK, MessageBoxIcon.Warning); }
    }
}
