/*
 * Runs the GST return workflow for one period: the top bar's year, month, return kind and schema
 * become a GstReturnRequest, which is passed to a repository and services created after the form
 * loads. Loaded and validated data is cached in one field, and changing the month, kind, schema,
 * taxpayer profile, a product or the document details discards it, so export and the GSTR-3B
 * review need a fresh load. Every button action goes through Run, which logs and shows a failure
 * instead of throwing. The product, ITC and history tabs read from the repository when selected.
 * GSTR-2B import reads the portal JSON, stores its lines, matches them against the period's
 * purchases and stores the results.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Web.Script.Serialization;
using System.Windows.Forms;
using MelraRia.GSTReturns;

namespace MelraRia
{
    /// <summary>
    /// GST RETURN CENTER (menu Formname GstReturnCenter under GST REPORT). For the chosen financial
    /// year, month and return kind it runs the GSTReturns services: taxpayer and product GST
    /// profiles, load and validate the books, GSTR-1/IFF export, GSTR-3B review, GSTR-2B import with
    /// matching and ITC decisions, export history and portal errors. It opens the document-details
    /// and advance-ledger forms for the selected period.
    /// </summary>
    public sealed class GstReturnCenter : Form
    {
        /// <summary>
        /// Starting text of the schema box, and the value Request uses when that box is blank.
        /// </summary>
        const string DefaultSchema = "GST3.2.4";
        /// <summary>
        /// Choices for the ITC decision combo; Combo preselects the first entry, REVIEW, and
        /// SaveItcDecision sends the combo's text.
        /// </summary>
        static readonly string[] ItcStatuses = { "REVIEW", "ELIGIBLE", "IMPORT_GOODS", "IMPORT_SERVICES", "RCM", "ISD", "RECLAIM", "BLOCKED_17_5", "PERMANENT_REVERSAL", "TEMPORARY_REVERSAL", "BLOCKED_16_4", "POS_RESTRICTED" };
        /// <summary>
        /// Read once from the data access layer and passed to every save, export and child form.
        /// </summary>
        readonly int userId;
        /// <summary>
        /// Used only in Start, compared after trimming, to preselect the matching financial year.
        /// </summary>
        readonly string defaultYearId;
        /// <summary>
        /// The repository and the two services stay null until Start succeeds; RefreshTab checks
        /// the repository for that reason.
        /// </summary>
        GstReturnRepository repository;
        GstReturnExportService exportService;
        Gstr3BReviewService review3B;
        /// <summary>
        /// One profile object: LoadTaxpayer replaces it, SaveTaxpayer changes it in place, and
        /// Gstin() reads its GSTIN for ITC, history and 2B import.
        /// </summary>
        GstTaxpayerProfile taxpayer;
        /// <summary>Loaded and validated data of the selected period; null after any change.</summary>
        GstReturnData data;
        /// <summary>
        /// Set only by a successful export; ClearData leaves it alone, so OPEN EXPORT FOLDER and
        /// the 3B folder dialog keep pointing at the last export.
        /// </summary>
        string lastExportFolder;
        TabControl tabs;
        ComboBox cboYear, cboMonth, cboKind, cboState, cboFrequency, cboAato, cboTaxpayerType, cboUqc, cboSupply, cboTaxability, cboRate, cboItcStatus;
        TextBox txtSchema, txtGstin, txtLegal, txtTrade, txtSearch, txtHsn, txtCess, txtItcReason, txtArn;
        CheckBox chkTaxpayerConfirmed, chkIncomplete, chkProductConfirmed;
        DataGridView gridSummary, gridIssues, grid3B, gridProducts, gridItc, gridHistory, gridErrors;
        Label lblStatus, lblProduct;
        DateTimePicker dtpFiled;

        /// <summary>
        /// Only the user and year are read here; the UI is built at once, and repository work waits
        /// for the Load event.
        /// </summary>
        public GstReturnCenter()
        {
            DataAccessLayer.DataAccessClass dal = new DataAccessLayer.DataAccessClass();
            userId = GstSafe.Integer(dal.UserId);
            defaultYearId = dal.FYearId;
            BuildUi();
            Load += (_, __) => Start();
        }

        private void BuildUi()
        {
            Text = "GST Return Center"; Width = 1250; Height = 720; BackColor = Color.White;
            var title = new Label { Text = "GST RETURN CENTER — GSTR-1 / IFF, GSTR-3B REVIEW, GSTR-2B", Dock = DockStyle.Top, Height = 40, TextAlign = ContentAlignment.MiddleCenter, BackColor = Color.Teal, ForeColor = Color.White, Font = new Font("Segoe UI", 11, FontStyle.Bold) };
            // The month combo holds DateTime items, and FormatString shows each one as a short
            // month name and year; cboKind index 1 is what Request treats as IFF.
            cboYear = Combo(230); cboMonth = Combo(110); cboMonth.FormattingEnabled = true; cboMonth.FormatString = "MMM yyyy"; cboKind = Combo(80, "GSTR-1", "IFF"); txtSchema = Input(80); txtSchema.Text = DefaultSchema;
            // A new year refills the months, and that month change clears data. A month, kind or
            // schema change discards data loaded for the previous request.
            cboYear.SelectedIndexChanged += (_, __) => FillMonths(); cboMonth.SelectedIndexChanged += (_, __) => ClearData(); cboKind.SelectedIndexChanged += (_, __) => ClearData(); txtSchema.TextChanged += (_, __) => ClearData();
            // This bar and lblStatus go on the first tab only, yet Request reads them from every
            // tab.
            var period = Bar(78, Cap("Financial year"), cboYear, Cap("Month"), cboMonth, Cap("Return"), cboKind, Cap("Schema"), txtSchema,
                Button("LOAD AND VALIDATE", 150, (_, __) => LoadAndValidate()), Button("DOCUMENT DETAILS", 145, (_, __) => OpenDocumentDetails()), Button("ADVANCES", 95, (_, __) => OpenAdvances()),
                Button("EXPORT RETURN", 125, (_, __) => ExportReturn()), Button("OPEN EXPORT FOLDER", 150, (_, __) => OpenExportFolder()));
            lblStatus = new Label { Dock = DockStyle.Top, Height = 26, Padding = new Padding(8, 5, 8, 0), Font = new Font("Segoe UI", 9, FontStyle.Bold), Text = "Select the period and click LOAD AND VALIDATE." };
            // Every grid is read-only with single full-row selection, so Current always has one
            // row to work on.
            gridSummary = Grid(); gridIssues = Grid(); grid3B = Grid(); gridProducts = Grid(); gridItc = Grid(); gridHistory = Grid(); gridErrors = Grid();

            // The fixed item texts here are the values SetText looks up when the profile loads,
            // and SaveTaxpayer stores the selected text.
            cboState = Combo(200); cboFrequency = Combo(95, "MONTHLY", "QRMP"); cboAato = Combo(115, "UPTO_5_CR", "ABOVE_5_CR"); cboTaxpayerType = Combo(120, "REGULAR", "COMPOSITION");
            txtGstin = Input(140); txtLegal = Input(250); txtTrade = Input(250); chkTaxpayerConfirmed = Check("Profile reviewed and confirmed");
            var taxpayerPanel = Bar(0, Cap("GSTIN"), txtGstin, Cap("Legal name"), txtLegal, Cap("Trade name"), txtTrade, Cap("State"), cboState, Cap("Filing frequency"), cboFrequency,
                Cap("AATO band"), cboAato, Cap("Taxpayer type"), cboTaxpayerType, chkTaxpayerConfirmed, Button("SAVE PROFILE", 120, (_, __) => SaveTaxpayer()),
                new Label { AutoSize = true, MaximumSize = new Size(1100, 0), ForeColor = Color.DarkRed, Margin = new Padding(8, 12, 8, 0), Text = "Export stays blocked until the GSTIN, state, taxpayer type, filing frequency and AATO band are reviewed and the profile is confirmed. IFF needs QRMP; an AATO above 5 crore needs 6-digit HSN." });
            // Bar docks its panel at the top with no height; docking it to fill instead lets the
            // wrapped profile fields and the notice use the whole page.
            taxpayerPanel.Dock = DockStyle.Fill;

            // Checked by default, so the first product list shows only incomplete profiles.
            txtSearch = Input(180); chkIncomplete = Check("Only incomplete"); chkIncomplete.Checked = true;
            lblProduct = new Label { AutoSize = true, Margin = new Padding(6, 6, 12, 0), Font = new Font("Segoe UI", 9, FontStyle.Bold), Text = "Select a product." };
            txtHsn = Input(90); cboUqc = Combo(90); cboSupply = Combo(95, "GOODS", "SERVICES"); cboTaxability = Combo(95, "TAXABLE", "NIL", "EXEMPT", "NON_GST"); cboRate = Combo(70); txtCess = Input(55); chkProductConfirmed = Check("Confirmed");
            // Moving the selection copies the row's values into the editors below; nothing is
            // saved until SAVE PRODUCT.
            gridProducts.SelectionChanged += (_, __) => ProductSelected();

            cboItcStatus = Combo(170, ItcStatuses); txtItcReason = Input(260); txtArn = Input(150);
            dtpFiled = new DateTimePicker { Width = 110, Format = DateTimePickerFormat.Short };

            // Tab order matters: RefreshTab chooses what to reload by index, with 3 for products,
            // 4 for ITC and 5 for history.
            tabs = new TabControl { Dock = DockStyle.Fill };
            tabs.TabPages.Add(Page("GSTR-1 / IFF", Split(gridSummary, gridIssues), period, lblStatus));
            tabs.TabPages.Add(Page("GSTR-3B review", grid3B, Bar(44, Button("BUILD 3B REVIEW", 140, (_, __) => Build3B()), Button("EXPORT 3B WORKBOOK", 160, (_, __) => Export3B()))));
            tabs.TabPages.Add(Page("Taxpayer profile", taxpayerPanel));
            tabs.TabPages.Add(Page("Product GST profiles", gridProducts,
                Bar(44, Cap("Search"), txtSearch, chkIncomplete, Button("SEARCH", 85, (_, __) => Run("Products", RefreshProducts)), Button("CONFIRM ALL SAFE TAXABLE GOODS", 240, (_, __) => ConfirmSafeGoods())),
                Bar(44, lblProduct, Cap("HSN/SAC"), txtHsn, Cap("UQC"), cboUqc, Cap("Supply"), cboSupply, Cap("Taxability"), cboTaxability, Cap("GST %"), cboRate, Cap("Cess %"), txtCess, chkProductConfirmed, Button("SAVE PRODUCT", 115, (_, __) => SaveProduct()))));
            tabs.TabPages.Add(Page("GSTR-2B / ITC", gridItc, Bar(44, Button("IMPORT GSTR-2B JSON", 160, (_, __) => Import2B()), Cap("ITC status"), cboItcStatus, Cap("Reason"), txtItcReason,
                Button("SAVE DECISION", 120, (_, __) => SaveItcDecision()), Button("REFRESH", 85, (_, __) => Run("ITC", RefreshItc)))));
            tabs.TabPages.Add(Page("Exports / portal errors", Split(gridHistory, gridErrors), Bar(44, Cap("ARN"), txtArn, Cap("Filed on"), dtpFiled, Button("MARK SELECTED EXPORT FILED", 210, (_, __) => MarkFiled()),
                Button("IMPORT PORTAL ERROR JSON", 190, (_, __) => ImportPortalErrors()), Button("REFRESH", 85, (_, __) => Run("History", RefreshHistory)))));
            // Fires whenever a tab is chosen; RefreshTab returns early while the repository does
            // not exist yet.
            tabs.SelectedIndexChanged += (_, __) => RefreshTab();
            // The title is added last so it docks first, across the top, and the tab control fills
            // what remains.
            Controls.Add(tabs); Controls.Add(title);
        }

        /// <summary>
        /// Services are made here rather than in the constructor so a missing connection or GST
        /// schema shows a message instead of failing the menu click.
        /// </summary>
        private void Start()
        {
            try
            {
                // All three services share this one repository instance.
                repository = new GstReturnRepository();
                exportService = new GstReturnExportService(repository);
                review3B = new Gstr3BReviewService(repository);
                DataTable years = repository.GetFinancialYears();
                // The Display column shows each year as its start and end dates in dd-MM-yyyy
                // joined by " to "; a missing date shows today.
                years.Columns.Add("Display", typeof(string));
                foreach (DataRow row in years.Rows)
                    row["Display"] = (GstSafe.Date(row["StartDate"]) ?? DateTime.Today).ToString("dd-MM-yyyy", CultureInfo.InvariantCulture) + " to " + (GstSafe.Date(row["EndDate"]) ?? DateTime.Today).ToString("dd-MM-yyyy", CultureInfo.InvariantCulture);
                cboYear.DisplayMember = "Display"; cboYear.ValueMember = "FYearID"; cboYear.DataSource = years;
                // Binding the DataSource has already selected the first row. This loop moves the
                // selection to the year whose FYearID equals the trimmed default.
                foreach (DataRow row in years.Rows)
                    if (GstSafe.Text(row["FYearID"]) == (defaultYearId ?? string.Empty).Trim()) cboYear.SelectedValue = row["FYearID"];
                // Called directly because assigning SelectedValue to the row already selected
                // raises no change event, and the months would otherwise stay empty.
                FillMonths();
                // State, UQC and rate combos bind by value, and that is what SetValue relies on
                // when a profile or product row is shown.
                cboState.DisplayMember = "DisplayName"; cboState.ValueMember = "StateCode"; cboState.DataSource = repository.GetStateMaster();
                cboUqc.DisplayMember = "Uqc"; cboUqc.ValueMember = "Uqc"; cboUqc.DataSource = repository.GetUqcMaster();
                cboRate.DisplayMember = "GstRate"; cboRate.ValueMember = "GstRate"; cboRate.DataSource = repository.GetRateMaster();
                // Loads the profile last, once the state combo has items to select from.
                LoadTaxpayer();
            }
            catch (Exception ex)
            {
                GstSafe.Log("ReturnCenter", "GST Return Center could not start.", ex);
                MessageBox.Show(this, "GST Return Center could not open. " + ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                // Closing is queued so the Load handler finishes before the form goes away.
                BeginInvoke(new Action(Close));
            }
        }

        /// <summary>One entry per month of the selected financial year; the current month is preselected when it falls inside.</summary>
        private void FillMonths()
        {
            var year = cboYear.SelectedItem as DataRowView;
            cboMonth.Items.Clear();
            if (year == null) return;
            // A missing end date is taken as one year after the start, less one day.
            DateTime start = GstSafe.Date(year["StartDate"]) ?? DateTime.Today, end = GstSafe.Date(year["EndDate"]) ?? start.AddYears(1).AddDays(-1);
            // Begins at the first day of the start month, so a year starting mid-month still lists
            // that month. A year running from the first of a month to the last day of the month
            // eleven months later gives twelve entries.
            for (DateTime month = new DateTime(start.Year, start.Month, 1); month <= end; month = month.AddMonths(1)) cboMonth.Items.Add(month);
            DateTime current = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
            // Today's month is chosen if listed, otherwise the first month, and -1 when the list
            // is empty.
            cboMonth.SelectedIndex = cboMonth.Items.Contains(current) ? cboMonth.Items.IndexOf(current) : cboMonth.Items.Count > 0 ? 0 : -1;
        }

        private GstReturnRequest Request()
        {
            // Throwing here puts the message in front of the user through Run; every caller of
            // Request runs inside Run.
            if (cboYear.SelectedValue == null || !(cboMonth.SelectedItem is DateTime)) throw new InvalidOperationException("Select the financial year and the return month.");
            DateTime month = (DateTime)cboMonth.SelectedItem;
            // ReturnPeriod is a two-digit month followed by a four-digit year. FromDate is the
            // first day of the month and ToDate the day before the next month begins, so the range
            // covers the whole month.
            return new GstReturnRequest { ReturnKind = cboKind.SelectedIndex == 1 ? GstReturnKind.Iff : GstReturnKind.Gstr1, ReturnPeriod = month.ToString("MMyyyy", CultureInfo.InvariantCulture),
                FromDate = month, ToDate = month.AddMonths(1).AddDays(-1), FinancialYearId = Convert.ToString(cboYear.SelectedValue, CultureInfo.InvariantCulture),
                SchemaVersion = string.IsNullOrWhiteSpace(txtSchema.Text) ? DefaultSchema : txtSchema.Text.Trim() };
        }

        /// <summary>
        /// Returns the normalized form of an empty string when no profile is loaded, so GSTIN
        /// checks and lookups get a value instead of null.
        /// </summary>
        private string Gstin() { return GstSafe.NormalizeGstin(taxpayer == null ? string.Empty : taxpayer.Gstin); }

        /// <summary>
        /// Only grids built from data are emptied; the product, ITC and history grids come straight
        /// from the repository and are left as they are.
        /// </summary>
        private void ClearData()
        {
            data = null; gridSummary.DataSource = null; gridIssues.DataSource = null; grid3B.DataSource = null;
            lblStatus.Text = "Select the period and click LOAD AND VALIDATE.";
        }

        private void LoadAndValidate()
        {
            Run("Validate", () =>
            {
                // Clearing first means a failed load or validation leaves nothing stale that could
                // be exported.
                ClearData();
                // Request() can throw here; that happens before anything is read.
                GstReturnData loaded = repository.LoadReturnData(Request());
                // A new validator each time, so master (UQC/rate) changes are picked up.
                new GstReturnValidationService(repository).Validate(loaded);
                // Assigned only after validation, so data always holds a validated load.
                data = loaded;
                gridSummary.DataSource = data.SectionSummaries.ToList();
                gridIssues.DataSource = data.Issues.ToList();
                // Issues that are not Blocker are counted as warnings in the status text.
                int blockers = data.Issues.Count(i => i.Severity == GstValidationSeverity.Blocker);
                lblStatus.Text = string.Format(CultureInfo.InvariantCulture, "{0} {1}: {2} invoices, {3} credit/debit notes, {4} advances. {5} blockers, {6} warnings.{7}", data.Request.ReturnKind.ToString().ToUpperInvariant(),
                    data.Request.ReturnPeriod, data.Invoices.Count, data.CreditDebitNotes.Count, data.Advances.Count, blockers, data.Issues.Count - blockers, blockers > 0 ? " Resolve the blockers before export." : " Ready to export.");
            });
        }

        private void ExportReturn()
        {
            if (data == null) { Warn("Load and validate the return first."); return; }
            Run("Export", () =>
            {
                // Whether blockers stop the export is decided by the export service; this form
                // only reports its Success and Message.
                GstExportResult result = exportService.Export(data, userId);
                // The folder is kept only on success, so a failed export leaves OPEN EXPORT FOLDER
                // on the previous one.
                if (result.Success) lastExportFolder = result.ExportFolder;
                MessageBox.Show(this, result.Message + (result.Success ? Environment.NewLine + Environment.NewLine + result.Files.Count + " files written to " + result.ExportFolder : string.Empty),
                    Text, MessageBoxButtons.OK, result.Success ? MessageBoxIcon.Information : MessageBoxIcon.Warning);
            });
        }

        private void OpenExportFolder()
        {
            if (string.IsNullOrEmpty(lastExportFolder)) { Warn("Export the return first."); return; }
            Run("Export", () => exportService.OpenExportFolder(lastExportFolder));
        }

        private void Build3B()
        {
            if (data == null) { Warn("Load the return period on the GSTR-1 / IFF tab first."); return; }
            // The review is built from the cached data, so it reflects the last LOAD AND VALIDATE,
            // not later edits.
            Run("GSTR3B", () => grid3B.DataSource = review3B.Build(data).ToList());
        }

        private void Export3B()
        {
            if (data == null) { Warn("Load the return period on the GSTR-1 / IFF tab first."); return; }
            // Starts in the last export folder, or in My Documents when nothing has been exported
            // in this session.
            using (var dialog = new FolderBrowserDialog { Description = "Folder for the GSTR-3B review workbook", SelectedPath = lastExportFolder ?? Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments) })
            {
                if (dialog.ShowDialog(this) != DialogResult.OK) return;
                // The message shows whatever ExportWorkbook returns.
                Run("GSTR3B", () => Info("GSTR-3B review workbook written: " + review3B.ExportWorkbook(data, dialog.SelectedPath)));
            }
        }

        private void OpenDocumentDetails()
        {
            // Request() runs before the form opens, so no period means an error message and no
            // dialog. Data is cleared after the dialog closes because edits there change the
            // loaded figures.
            Run("DocumentMetadata", () => { using (var form = new GstDocumentMetadataForm(repository, Request(), userId)) form.ShowDialog(this); ClearData(); });
        }

        private void OpenAdvances()
        {
            // The profile is read again from the repository rather than taken from the cached
            // field, so unsaved edits on the profile tab are not passed in.
            Run("Advance", () => { using (var form = new GstAdvanceLedgerForm(repository, Request(), repository.GetTaxpayerProfile(), userId)) form.ShowDialog(this); ClearData(); });
        }

        private void LoadTaxpayer()
        {
            taxpayer = repository.GetTaxpayerProfile();
            // A state code missing from the state master leaves the state combo empty (see
            // SetValue); an unknown frequency, AATO band or type falls back to the first item.
            txtGstin.Text = taxpayer.Gstin; txtLegal.Text = taxpayer.LegalName; txtTrade.Text = taxpayer.TradeName; SetValue(cboState, taxpayer.StateCode);
            SetText(cboFrequency, taxpayer.FilingFrequency); SetText(cboAato, taxpayer.AatoBand); SetText(cboTaxpayerType, taxpayer.TaxpayerType); chkTaxpayerConfirmed.Checked = taxpayer.IsConfirmed;
        }

        private void SaveTaxpayer()
        {
            Run("Taxpayer", () =>
            {
                // Edits the cached profile object itself before saving it.
                taxpayer.Gstin = GstSafe.NormalizeGstin(txtGstin.Text); taxpayer.LegalName = txtLegal.Text.Trim(); taxpayer.TradeName = txtTrade.Text.Trim();
                taxpayer.StateCode = Convert.ToString(cboState.SelectedValue, CultureInfo.InvariantCulture); taxpayer.FilingFrequency = cboFrequency.Text; taxpayer.AatoBand = cboAato.Text;
                taxpayer.TaxpayerType = cboTaxpayerType.Text; taxpayer.IsConfirmed = chkTaxpayerConfirmed.Checked;
                repository.SaveTaxpayerProfile(taxpayer, userId);
                // Reloading shows what was actually stored, and clearing data forces a new
                // validation against the changed profile.
                LoadTaxpayer(); ClearData(); Info("GST taxpayer profile saved.");
            });
        }

        /// <summary>
        /// Reads the search box and the incomplete filter each time, so a search and a tab visit
        /// both use the current filter.
        /// </summary>
        private void RefreshProducts() { gridProducts.DataSource = repository.GetProductProfiles(txtSearch.Text.Trim(), chkIncomplete.Checked); }

        private void ProductSelected()
        {
            var row = Current(gridProducts); if (row == null) return;
            lblProduct.Text = GstSafe.Text(row["Itemname"]);
            // The profile's own HSN/SAC wins; the product master's HSN is shown only when the
            // profile has none.
            txtHsn.Text = GstSafe.Text(row["HsnSac"]).Length > 0 ? GstSafe.Text(row["HsnSac"]) : GstSafe.Text(row["ProductHsn"]);
            SetValue(cboUqc, GstSafe.Text(row["Uqc"])); SetText(cboSupply, GstSafe.Text(row["SupplyType"])); SetText(cboTaxability, GstSafe.Text(row["Taxability"]));
            // Cess is shown with up to three decimals: 12.5 shows as "12.5" and zero as "0".
            SetValue(cboRate, GstSafe.Decimal(row["GstRate"])); txtCess.Text = GstSafe.Decimal(row["CessRate"]).ToString("0.###", CultureInfo.InvariantCulture);
            // A null flag shows as unconfirmed.
            chkProductConfirmed.Checked = row["IsConfirmed"] != DBNull.Value && Convert.ToBoolean(row["IsConfirmed"]);
        }

        private void SaveProduct()
        {
            var row = Current(gridProducts); if (row == null) { Warn("Select a product first."); return; }
            decimal cess;
            // Cess is parsed invariantly first and then in the current culture: "12.5" passes the
            // first try, while "12,5" fails it and passes the second under a culture that uses a
            // comma for decimals.
            if (cboRate.SelectedValue == null || !(decimal.TryParse(txtCess.Text, NumberStyles.Float, CultureInfo.InvariantCulture, out cess) || decimal.TryParse(txtCess.Text, NumberStyles.Any, CultureInfo.CurrentCulture, out cess))) { Warn("Select the GST rate and enter a valid cess rate."); return; }
            Run("Products", () =>
            {
                // EffectiveFrom comes from the selected row, so saving keeps the row's effective
                // date.
                repository.SaveProductProfile(new GstProductProfile { ProductId = GstSafe.Integer(row["ProductId"]), HsnSac = txtHsn.Text.Trim(), Uqc = Convert.ToString(cboUqc.SelectedValue, CultureInfo.InvariantCulture),
                    SupplyType = cboSupply.Text, Taxability = cboTaxability.Text, GstRate = GstSafe.Decimal(cboRate.SelectedValue), CessRate = cess,
                    EffectiveFrom = GstSafe.Date(row["EffectiveFrom"]), IsConfirmed = chkProductConfirmed.Checked }, userId);
                // Reloads the list because, with "Only incomplete" checked, a confirmed product
                // drops out of it.
                RefreshProducts(); ClearData();
            });
        }

        private void ConfirmSafeGoods()
        {
            // The repository decides which profiles qualify; the question states the rule to the
            // user before anything is confirmed.
            if (MessageBox.Show(this, "Confirm every product profile with a GST rate above zero, an HSN and a UQC as taxable GOODS?", Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) return;
            Run("Products", () => { repository.ConfirmAllSafeTaxableGoods(userId); RefreshProducts(); ClearData(); });
        }

        /// <summary>
        /// Needs a selected period, because the ITC review is filtered by GSTIN and return period.
        /// </summary>
        private void RefreshItc() { gridItc.DataSource = repository.GetItcReview(Gstin(), Request().ReturnPeriod); }

        /// <summary>
        /// Reads the portal GSTR-2B JSON, stores its lines, matches them with the period's purchases
        /// and stores the matches; a file for another GSTIN or period is refused.
        /// </summary>
        private void Import2B()
        {
            using (var dialog = new OpenFileDialog { Filter = "GSTR-2B JSON (*.json)|*.json|All files (*.*)|*.*", Title = "Select the GSTR-2B JSON downloaded from the GST portal" })
            {
                if (dialog.ShowDialog(this) != DialogResult.OK) return;
                Run("Gstr2B", () =>
                {
                    GstReturnRequest request = Request();
                    // Read2B checks the file's GSTIN and period against the selection before
                    // anything is stored.
                    Gst2BImportResult result = Read2B(dialog.FileName, Gstin(), request.ReturnPeriod);
                    // The file name and its SHA-256 hash go with the lines; the returned import id
                    // is kept on the result before the matches are saved.
                    result.ImportId = repository.Save2BImport(result.Gstin, result.ReturnPeriod, Path.GetFileName(dialog.FileName), GstSafe.Sha256File(dialog.FileName), result.Records, userId);
                    // Purchases are loaded for the same request as the 2B period, so matching only
                    // looks at that month's books.
                    Match2B(result, repository.LoadPurchases(request));
                    repository.Save2BMatches(result.Matches, userId);
                    RefreshItc();
                    // Counts come from the in-memory matches just saved, one per imported
                    // document.
                    Info(string.Format(CultureInfo.InvariantCulture, "{0} GSTR-2B documents imported: {1} matched, {2} with value differences, {3} not in the books.", result.Records.Count,
                        result.Matches.Count(m => m.MatchStatus == "MATCHED"), result.Matches.Count(m => m.MatchStatus == "VALUE_MISMATCH"), result.Matches.Count(m => m.MatchStatus == "NOT_IN_BOOKS")));
                });
            }
        }

        /// <summary>
        /// Every docdata section whose supplier blocks (ctin, trdnm) hold "inv" or "nt" documents
        /// (b2b, b2ba, cdnr, cdnra, ...) gives one record per document.
        /// </summary>
        internal static Gst2BImportResult Read2B(string path, string gstin, string period)
        {
            // Lifts the serializer's default length limit so large portal files can be read.
            var serializer = new JavaScriptSerializer { MaxJsonLength = int.MaxValue, RecursionLimit = 250 };
            var root = serializer.DeserializeObject(File.ReadAllText(path)) as IDictionary<string, object>;
            // Accepts the sections either under a "data" wrapper or at the root.
            var body = Value(root, "data") as IDictionary<string, object> ?? root;
            var docdata = Value(body, "docdata") as IDictionary<string, object>;
            if (docdata == null) throw new InvalidDataException("The selected file is not a GSTR-2B JSON (no docdata).");
            string fileGstin = GstSafe.NormalizeGstin(GstSafe.Text(Value(body, "gstin"))), filePeriod = GstSafe.Text(Value(body, "rtnprd"));
            // An empty GSTIN or period in the file skips that check. A file GSTIN is still refused
            // when the profile GSTIN is empty, because the two differ.
            if ((fileGstin.Length > 0 && fileGstin != gstin) || (filePeriod.Length > 0 && filePeriod != period))
                throw new InvalidDataException("The file is for GSTIN " + fileGstin + ", period " + filePeriod + "; the selected return is " + gstin + ", " + period + ".");
            var result = new Gst2BImportResult { Gstin = gstin, ReturnPeriod = period };
            // A section value that is not an array of objects adds nothing. Section keys are
            // upper-cased, so "b2b" is stored as "B2B"; notes take their number from "ntnum" and
            // invoices from "inum".
            foreach (KeyValuePair<string, object> section in docdata)
                foreach (var supplier in Items(section.Value))
                    foreach (string key in new[] { "inv", "nt" })
                        foreach (var doc in Items(Value(supplier, key)))
                            result.Records.Add(new Gst2BRecord { SourceSection = section.Key.ToUpperInvariant(), SupplierGstin = GstSafe.NormalizeGstin(GstSafe.Text(Value(supplier, "ctin"))),
                                SupplierName = GstSafe.Text(Value(supplier, "trdnm")), DocumentType = GstSafe.Text(Value(doc, "typ")), DocumentNumber = GstSafe.Text(Value(doc, key == "inv" ? "inum" : "ntnum")),
                                DocumentDate = GstSafe.Date(Value(doc, "dt")), InvoiceValue = GstSafe.Money(GstSafe.Decimal(Value(doc, "val"))), TaxableValue = GstSafe.Money(GstSafe.Decimal(Value(doc, "txval"))),
                                Igst = GstSafe.Money(GstSafe.Decimal(Value(doc, "igst"))), Cgst = GstSafe.Money(GstSafe.Decimal(Value(doc, "cgst"))), Sgst = GstSafe.Money(GstSafe.Decimal(Value(doc, "sgst"))),
                                Cess = GstSafe.Money(GstSafe.Decimal(Value(doc, "cess"))), PlaceOfSupplyCode = GstSafe.Text(Value(doc, "pos")), ReverseCharge = GstSafe.Text(Value(doc, "rev")), RawJson = serializer.Serialize(doc) });
            // Matches stays empty here; Match2B fills it.
            return result;
        }

        /// <summary>
        /// A portal line matches the purchase with the same supplier GSTIN and invoice number; up
        /// to 1.00 difference in taxable value and in total tax still counts as MATCHED.
        /// </summary>
        internal static void Match2B(Gst2BImportResult result, IList<GstPurchaseRecord> purchases)
        {
            foreach (Gst2BRecord record in result.Records)
            {
                // The first purchase with the same normalized supplier GSTIN and the same invoice
                // number wins, compared trimmed and ignoring case; a number missing on both sides
                // counts as equal.
                GstPurchaseRecord book = purchases.FirstOrDefault(p => GstSafe.NormalizeGstin(p.SupplierGstin) == record.SupplierGstin
                    && string.Equals((p.InvoiceNumber ?? string.Empty).Trim(), (record.DocumentNumber ?? string.Empty).Trim(), StringComparison.OrdinalIgnoreCase));
                // Each portal record gets exactly one result, NOT_IN_BOOKS unless a purchase is
                // found.
                var match = new Gst2BMatchResult { PortalRecord = record, BookRecord = book, MatchStatus = "NOT_IN_BOOKS", Notes = "No purchase with this supplier GSTIN and invoice number in the period." };
                if (book != null)
                {
                    // Differences are portal minus books, so a positive value means the portal is
                    // higher.
                    match.TaxableDifference = GstSafe.Money(record.TaxableValue - book.TaxableValue);
                    match.TaxDifference = GstSafe.Money(record.Igst + record.Cgst + record.Sgst + record.Cess - book.Igst - book.Cgst - book.Sgst - book.Cess);
                    // Only taxable value and total tax are compared. Taxable 1000.00 against
                    // 999.50 gives 0.50, and tax 180.00 against 179.10 gives 0.90, so MATCHED; a
                    // tax difference of 1.01 gives VALUE_MISMATCH.
                    match.MatchStatus = Math.Abs(match.TaxableDifference) <= 1m && Math.Abs(match.TaxDifference) <= 1m ? "MATCHED" : "VALUE_MISMATCH";
                    match.Notes = "Purchase " + book.InvoiceNumber + " of " + book.SupplierName;
                }
                result.Matches.Add(match);
            }
        }

        private void SaveItcDecision()
        {
            var row = Current(gridItc); if (row == null) { Warn("Select an imported GSTR-2B row."); return; }
            Run("ITC", () =>
            {
                // The tax amounts come from the selected grid row and the status from the combo
                // text; only the reason box is cleared afterwards.
                repository.SaveItcDecision(GstSafe.Integer(row["ImportLineId"]), cboItcStatus.Text, GstSafe.Decimal(row["Igst"]), GstSafe.Decimal(row["Cgst"]), GstSafe.Decimal(row["Sgst"]), GstSafe.Decimal(row["Cess"]), txtItcReason.Text.Trim(), userId);
                RefreshItc(); txtItcReason.Text = string.Empty;
            });
        }

        private void RefreshHistory()
        {
            // History covers every period of the GSTIN, while errors are limited to the selected
            // period.
            gridHistory.DataSource = repository.GetExportHistory(Gstin());
            gridErrors.DataSource = repository.GetPortalErrors(Gstin(), Request().ReturnPeriod);
        }

        private void MarkFiled()
        {
            var row = Current(gridHistory); if (row == null) { Warn("Select an export first."); return; }
            if (txtArn.Text.Trim().Length == 0) { Warn("Enter the ARN received after filing."); return; }
            // Only the date part of the picker is stored as the filing date.
            Run("History", () => { repository.MarkSnapshotFiled(GstSafe.Integer(row["SnapshotId"]), txtArn.Text.Trim(), dtpFiled.Value.Date, userId); RefreshHistory(); });
        }

        private void ImportPortalErrors()
        {
            using (var dialog = new OpenFileDialog { Filter = "Portal response JSON (*.json)|*.json|All files (*.*)|*.*", Title = "Select the GST portal/offline tool error JSON" })
            {
                if (dialog.ShowDialog(this) != DialogResult.OK) return;
                // The export service parses and stores the file for the current GSTIN and period;
                // the count it returns is shown, then the history tab reloads.
                Run("PortalErrors", () => { Info(exportService.ImportPortalErrors(dialog.FileName, Gstin(), Request().ReturnPeriod).Count + " portal errors stored."); RefreshHistory(); });
            }
        }

        private void RefreshTab()
        {
            if (repository == null) return;
            // Products load only on the first visit, while the grid is unbound, so the search and
            // selection survive tab changes; ITC and history reload on every visit.
            if (tabs.SelectedIndex == 3 && gridProducts.DataSource == null) Run("Products", RefreshProducts);
            else if (tabs.SelectedIndex == 4) Run("ITC", RefreshItc);
            else if (tabs.SelectedIndex == 5) Run("History", RefreshHistory);
        }

        /// <summary>Runs one action with a wait cursor; a failure is logged and shown, never thrown.</summary>
        private void Run(string area, Action action)
        {
            // The cursor is reset in finally, so a failure does not leave the wait cursor showing.
            Cursor = Cursors.WaitCursor;
            try { action(); }
            catch (Exception ex) { GstSafe.Log(area, "GST Return Center action failed.", ex); MessageBox.Show(this, ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error); }
            finally { Cursor = Cursors.Default; }
        }

        /// <summary>
        /// Returns null for a null dictionary or a missing key, so chained lookups into absent JSON
        /// parts just give null.
        /// </summary>
        private static object Value(IDictionary<string, object> values, string key) { object value; return values != null && values.TryGetValue(key, out value) ? value : null; }
        /// <summary>
        /// Anything other than an array gives an empty sequence, and elements that are not JSON
        /// objects are skipped.
        /// </summary>
        private static IEnumerable<IDictionary<string, object>> Items(object value) { return (value as object[] ?? new object[0]).OfType<IDictionary<string, object>>(); }
        /// <summary>
        /// Null when there is no current row or the grid is bound to something other than
        /// DataRowView items, such as the summary lists.
        /// </summary>
        private static DataRowView Current(DataGridView grid) { return grid.CurrentRow == null ? null : grid.CurrentRow.DataBoundItem as DataRowView; }
        /// <summary>
        /// The fill control is added first and the top controls in reverse, so the first top
        /// control docks outermost and ends up on top.
        /// </summary>
        private static TabPage Page(string text, Control fill, params Control[] tops) { var page = new TabPage(text) { BackColor = Color.White }; page.Controls.Add(fill); for (int i = tops.Length - 1; i >= 0; i--) page.Controls.Add(tops[i]); return page; }
        /// <summary>
        /// Wraps its controls, so a row wider than the page continues on another line within the
        /// given height.
        /// </summary>
        private static FlowLayoutPanel Bar(int height, params Control[] controls) { var bar = new FlowLayoutPanel { Dock = DockStyle.Top, Height = height, Padding = new Padding(6), WrapContents = true, BackColor = Color.FromArgb(244, 248, 248) }; bar.Controls.AddRange(controls); return bar; }
        private static SplitContainer Split(Control top, Control bottom) { var split = new SplitContainer { Dock = DockStyle.Fill, Orientation = Orientation.Horizontal, SplitterDistance = 180 }; split.Panel1.Controls.Add(top); split.Panel2.Controls.Add(bottom); return split; }
        /// <summary>
        /// Columns are resized after every bind, because each refresh can bring a different set of
        /// columns.
        /// </summary>
        private static DataGridView Grid() { var grid = new DataGridView { Dock = DockStyle.Fill, ReadOnly = true, MultiSelect = false, AllowUserToAddRows = false, AllowUserToDeleteRows = false, SelectionMode = DataGridViewSelectionMode.FullRowSelect, AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.DisplayedCells, RowHeadersVisible = false, BackgroundColor = Color.White }; grid.DataBindingComplete += (s, e) => grid.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.DisplayedCells); return grid; }
        /// <summary>
        /// Preselects the first item whenever items are given, so fixed-list combos never start
        /// empty.
        /// </summary>
        private static ComboBox Combo(int width, params string[] items) { var combo = new ComboBox { Width = width, DropDownStyle = ComboBoxStyle.DropDownList }; if (items != null) combo.Items.AddRange(items); if (combo.Items.Count > 0) combo.SelectedIndex = 0; return combo; }
        private static TextBox Input(int width) { return new TextBox { Width = width }; }
        private static CheckBox Check(string text) { return new CheckBox { Text = text, AutoSize = true, Margin = new Padding(8, 5, 7, 0) }; }
        private static Label Cap(string text) { return new Label { Text = text, AutoSize = true, Margin = new Padding(6, 6, 2, 0) }; }
        private static Button Button(string text, int width, EventHandler click) { var button = new Button { Text = text, Width = width, Height = 29, BackColor = Color.Teal, ForeColor = Color.White, FlatStyle = FlatStyle.Flat, Margin = new Padding(6, 1, 2, 1) }; button.Click += click; return button; }
        /// <summary>An unknown value selects the first item.</summary>
        private static void SetText(ComboBox combo, string value) { int i = combo.FindStringExact(value ?? string.Empty); combo.SelectedIndex = i >= 0 ? i : 0; }
        /// <summary>
        /// A null value is tried as an empty string; if setting the value throws, the combo is left
        /// with no selection.
        /// </summary>
        private static void SetValue(ComboBox combo, object value) { try { combo.SelectedValue = value ?? string.Empty; } catch (Exception) { combo.SelectedIndex = -1; } }
        /// <summary>
        /// Warn and Info differ only in their icon; both are modal over this form.
        /// </summary>
        private void Warn(string message) { MessageBox.Show(this, message, Text, MessageBoxButtons.OK, MessageBoxIcon.Warning); }
        private void Info(string message) { MessageBox.Show(this, message, Text, MessageBoxButtons.OK, MessageBoxIcon.Information); }
    }
}
