/*
 * Checks a GST return package and records every finding as a Blocker or Warning issue in the
 * package's own Issues list, then rebuilds its per-section totals. The constructor reads the UQC
 * and rate masters once, and the line checks look values up in those copies. Validate runs the
 * checks in a fixed order: the request, then the taxpayer, then each invoice, note and advance. It
 * then builds the section summaries and finally checks the document series. Invoice section and
 * place of supply come from GstReturnClassifier and are computed again when building summaries.
 * Apart from a few early returns, checks keep going, so one document can collect several issues.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;

namespace MelraRia.GSTReturns
{
    /// <summary>
    /// Validates a GST return package before export.
    ///
    /// Checks the return request, the taxpayer profile, every invoice, credit/debit
    /// note and advance entry (including their lines and document metadata), and the
    /// document series, then builds per-section value and tax summaries.
    /// </summary>
    public sealed class GstReturnValidationService : IGstReturnValidator
    {
        private readonly GstReturnRepository repository;
        /// <summary>
        /// Case-insensitive set of unit codes taken from the UQC master. ValidateLine blocks any
        /// line whose UQC is not in it. Duplicate master rows collapse into one entry.
        /// </summary>
        private readonly HashSet<string> uqcCodes;
        /// <summary>
        /// Rates from the rate master. A taxable line's rate is accepted when it is within 0.001 of
        /// any entry here.
        /// </summary>
        private readonly List<decimal> rates;

        /// <summary>
        /// Reads both masters once during construction. Rows added to the masters later are not
        /// seen by this instance.
        /// </summary>
        public GstReturnValidationService(GstReturnRepository repository)
        {
            this.repository = repository;
            uqcCodes = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
            foreach (DataRow r in repository.GetUqcMaster().Rows)
            {
                uqcCodes.Add(GstSafe.Text(r["Uqc"]));
            }

            rates = new List<decimal>();
            foreach (DataRow r in repository.GetRateMaster().Rows)
            {
                rates.Add(GstSafe.Decimal(r["GstRate"]));
            }
        }

        /// <summary>
        /// Throws ArgumentNullException for a null package. Otherwise it returns the package's own
        /// Issues list, not a copy.
        /// </summary>
        public IList<GstValidationIssue> Validate(GstReturnData data)
        {
            if (data == null)
            {
                throw new ArgumentNullException("data");
            }

            // Clearing both collections first lets the same package be validated again without
            // stacking old issues or summaries onto new ones.
            data.Issues.Clear();
            data.SectionSummaries.Clear();

            ValidateRequest(data);
            ValidateTaxpayer(data);
            foreach (GstInvoice invoice in data.Invoices)
            {
                ValidateInvoice(data, invoice);
            }

            foreach (GstCreditDebitNote note in data.CreditDebitNotes)
            {
                ValidateNote(data, note);
            }

            foreach (GstAdvanceEntry advance in data.Advances)
            {
                ValidateAdvance(data, advance);
            }

            // Summaries are built from the raw documents and do not depend on the issues found.
            // The document series check runs last and only adds issues.
            BuildSectionSummaries(data);
            ValidateDocumentSeries(data);
            return data.Issues;
        }

        #region Request / taxpayer

        /// <summary>
        /// A missing request raises one Blocker and returns. Otherwise each check below is
        /// independent, so a single request can raise several issues.
        /// </summary>
        private void ValidateRequest(GstReturnData data)
        {
            GstReturnRequest request = data.Request;
            if (request == null)
            {
                Add(data, GstValidationSeverity.Blocker, "REQUEST_MISSING", "GENERAL", "Return", "", "", "", "", "Return request is missing.");
                return;
            }
            if (request.FromDate.Date > request.ToDate.Date)
            {
                Add(data, GstValidationSeverity.Blocker, "DATE_RANGE", "GENERAL", "Return", "", "", "", "Period", "Return start date cannot be after end date.");
            }
            // The period must be exactly six digits whose first digit is 0 or 1. A null period is
            // tested as empty text and fails.
            if (!System.Text.RegularExpressions.Regex.IsMatch(request.ReturnPeriod ?? string.Empty, "^[0-1][0-9][0-9]{4}$"))
            {
                Add(data, GstValidationSeverity.Blocker, "PERIOD_FORMAT", "GENERAL", "Return", "", "", "", "ReturnPeriod", "Return period must be MMYYYY.");
            }
            // A range that crosses a month or year boundary is only a Warning. Export is not
            // blocked.
            if (request.FromDate.Month != request.ToDate.Month || request.FromDate.Year != request.ToDate.Year)
            {
                Add(data, GstValidationSeverity.Warning, "MULTI_MONTH", "GENERAL", "Return", "", "", "", "Period", "A GST return package should normally cover one tax month.");
            }
            // A missing taxpayer is compared as empty text, so an IFF request without a profile is
            // blocked here as well as in ValidateTaxpayer.
            if (request.ReturnKind == GstReturnKind.Iff)
            {
                if (!string.Equals(data.Taxpayer == null ? string.Empty : data.Taxpayer.FilingFrequency, "QRMP", StringComparison.OrdinalIgnoreCase))
                {
                    Add(data, GstValidationSeverity.Blocker, "IFF_FREQUENCY", "IFF", "Return", "", "", "", "FilingFrequency", "IFF is available only for a confirmed QRMP taxpayer profile.");
                }
            }
            if (request.ReturnKind == GstReturnKind.Iff)
            {
                // Only the end month is tested. Months 3, 6, 9 and 12 give a remainder of zero and
                // are blocked, while an end month of 5 passes.
                if ((request.ToDate.Month % 3) == 0)
                {
                    Add(data, GstValidationSeverity.Blocker, "IFF_QUARTER_MONTH", "IFF", "Return", "", "", "", "Period", "IFF can be furnished only for month 1 or month 2 of a quarter. Use quarterly GSTR-1 for the quarter-ending month.");
                }
            }
        }

        /// <summary>
        /// A missing profile raises one Blocker and returns, so none of the profile checks below
        /// run.
        /// </summary>
        private void ValidateTaxpayer(GstReturnData data)
        {
            GstTaxpayerProfile p = data.Taxpayer;
            if (p == null)
            {
                Add(data, GstValidationSeverity.Blocker, "TAXPAYER_MISSING", "GENERAL", "Taxpayer", "", "", "", "Profile", "GST taxpayer profile is missing.");
                return;
            }
            if (!GstSafe.IsValidGstin(p.Gstin))
            {
                Add(data, GstValidationSeverity.Blocker, "GSTIN_INVALID", "GENERAL", "Taxpayer", p.ProfileId.ToString(CultureInfo.InvariantCulture), "", "", "GSTIN", "Supplier GSTIN is blank or has an invalid format/check digit.");
            }
            if (!System.Text.RegularExpressions.Regex.IsMatch(p.StateCode ?? string.Empty, "^[0-9]{2}$"))
            {
                Add(data, GstValidationSeverity.Blocker, "STATE_CODE", "GENERAL", "Taxpayer", p.ProfileId.ToString(CultureInfo.InvariantCulture), "", "", "StateCode", "Supplier GST state code is required.");
            }
            else if (GstSafe.IsValidGstin(p.Gstin) && !string.Equals(p.StateCode, GstSafe.StateCodeFromGstin(p.Gstin), StringComparison.Ordinal))
            {
                Add(data, GstValidationSeverity.Blocker, "GSTIN_STATE_MISMATCH", "GENERAL", "Taxpayer", p.ProfileId.ToString(CultureInfo.InvariantCulture), "", "", "StateCode", "Supplier state code does not match the GSTIN prefix.");
            }
            if (!p.IsConfirmed)
            {
                Add(data, GstValidationSeverity.Blocker, "PROFILE_UNCONFIRMED", "GENERAL", "Taxpayer", p.ProfileId.ToString(CultureInfo.InvariantCulture), "", "", "Profile", "Review and confirm taxpayer type, filing frequency and AATO band before export.");
            }
            // Any type other than REGULAR, ignoring case, is blocked, including a null type.
            if (!string.Equals(p.TaxpayerType, "REGULAR", StringComparison.OrdinalIgnoreCase))
            {
                Add(data, GstValidationSeverity.Blocker, "TAXPAYER_SCOPE", "GENERAL", "Taxpayer", p.ProfileId.ToString(CultureInfo.InvariantCulture), "", "", "TaxpayerType", "This release supports regular taxpayers only.");
            }
        }

        #endregion

        #region Invoice / note / advance

        /// <summary>
        /// The classified section is stamped on every issue raised for this invoice, and it decides
        /// the IFF checks further down.
        /// </summary>
        private void ValidateInvoice(GstReturnData data, GstInvoice invoice)
        {
            string section = GstReturnClassifier.ClassifyInvoice(invoice, data.Taxpayer, repository);
            string sid = invoice.BillId.ToString(CultureInfo.InvariantCulture);
            // A number of 17 or more characters, or a blank one, is blocked. Exactly 16 characters
            // passes.
            if (string.IsNullOrWhiteSpace(invoice.BillNumber) || invoice.BillNumber.Length > 16)
            {
                Add(data, GstValidationSeverity.Blocker, "INVOICE_NUMBER", section, "Bill", sid, invoice.BillNumber, "", "BillNo", "Invoice number is required and cannot exceed 16 characters.");
            }
            // The period check is skipped when the request is missing, since that case is already
            // blocked in ValidateRequest.
            if (data.Request != null && (invoice.BillDate.Date < data.Request.FromDate.Date || invoice.BillDate.Date > data.Request.ToDate.Date))
            {
                Add(data, GstValidationSeverity.Blocker, "INVOICE_DATE", section, "Bill", sid, invoice.BillNumber, "", "BillDate", "Invoice date is outside the selected return period.");
            }
            // Zero is accepted. Only a negative value is blocked.
            if (invoice.InvoiceValue < 0m)
            {
                Add(data, GstValidationSeverity.Blocker, "INVOICE_VALUE", section, "Bill", sid, invoice.BillNumber, "", "Finalbillamt", "Invoice value cannot be negative.");
            }
            // A blank recipient GSTIN is allowed; only a non-blank invalid one is blocked.
            if (!string.IsNullOrWhiteSpace(invoice.CustomerGstin) && !GstSafe.IsValidGstin(invoice.CustomerGstin))
            {
                Add(data, GstValidationSeverity.Blocker, "RECIPIENT_GSTIN", section, "Bill", sid, invoice.BillNumber, "", "CustomerGSTIN", "Recipient GSTIN is present but invalid.");
            }
            // The comparison ignores case and only applies when the recipient GSTIN is valid.
            if (data.Taxpayer != null && GstSafe.IsValidGstin(invoice.CustomerGstin) && string.Equals(invoice.CustomerGstin, data.Taxpayer.Gstin, StringComparison.OrdinalIgnoreCase))
            {
                Add(data, GstValidationSeverity.Blocker, "SAME_GSTIN", section, "Bill", sid, invoice.BillNumber, "", "CustomerGSTIN", "Supplier and recipient GSTIN cannot be the same.");
            }
            string pos = GstReturnClassifier.ResolvePlaceOfSupply(invoice, data.Taxpayer, repository);
            // The resolved place of supply must be a two-digit code. A null result is tested as
            // empty text and fails.
            if (!System.Text.RegularExpressions.Regex.IsMatch(pos ?? string.Empty, "^[0-9]{2}$"))
            {
                Add(data, GstValidationSeverity.Blocker, "POS_MISSING", section, "Bill", sid, invoice.BillNumber, "", "PlaceOfSupply", "Place of supply could not be determined. Set it in GST document details.");
            }
            // Warns only for a registered recipient whose derived place of supply differs from the
            // state taken from their GSTIN. Setting an explicit place-of-supply code in the
            // metadata silences the warning.
            if (invoice.IsRegistered && !string.IsNullOrEmpty(pos) && !string.Equals(pos, GstSafe.StateCodeFromGstin(invoice.CustomerGstin), StringComparison.Ordinal) && string.IsNullOrEmpty(invoice.Metadata.PlaceOfSupplyCode))
            {
                Add(data, GstValidationSeverity.Warning, "POS_RECIPIENT_DIFFERENT", section, "Bill", sid, invoice.BillNumber, "", "PlaceOfSupply", "Derived place of supply differs from the recipient GSTIN state. Confirm the document place of supply.");
            }
            // Metadata checks run before the line check, so they still apply to an invoice with no
            // lines.
            ValidateDocumentMetadata(data, invoice.Metadata, "Bill", sid, invoice.BillNumber, invoice.CustomerGstin, pos);
            if (invoice.Lines.Count == 0)
            {
                Add(data, GstValidationSeverity.Blocker, "NO_ITEMS", section, "Bill", sid, invoice.BillNumber, "", "Items", "Invoice has no active detail rows.");
                // Returning here skips the line checks, both IFF section checks and the value
                // reconciliation for an invoice with no lines.
                return;
            }
            foreach (GstInvoiceLine line in invoice.Lines)
            {
                ValidateLine(data, section, "Bill", sid, invoice.BillNumber, line);
            }
            // The allowed sections come from IsIffSection. Any other section makes the invoice a
            // Blocker under an IFF request.
            if (data.Request != null && data.Request.ReturnKind == GstReturnKind.Iff && !IsIffSection(section))
            {
                Add(data, GstValidationSeverity.Blocker, "IFF_SECTION", section, "Bill", sid, invoice.BillNumber, "", "Section", "This supply section is not permitted in IFF. Export it in the quarterly GSTR-1.");
            }
            if (data.Request != null && data.Request.ReturnKind == GstReturnKind.Iff && section == "ECO" && !invoice.IsRegistered)
            {
                Add(data, GstValidationSeverity.Blocker, "IFF_ECO_UNREGISTERED", section, "Bill", sid, invoice.BillNumber, "", "RecipientGSTIN", "IFF permits section 9(5) invoice details only for supported registered-recipient supplies. Report this unregistered supply in quarterly GSTR-1.");
            }
            // Line values are summed and passed through GstSafe.Money before being compared with
            // the invoice's final value.
            decimal lineTotal = GstSafe.Money(invoice.Lines.Sum(delegate(GstInvoiceLine line) { return line.LineValue; }));
            // The tolerance is one unit, and invoices with zero value are skipped. For example, an
            // invoice value of 1180.00 against lines of 1178.50 differs by 1.50, so it warns with
            // "1.50". The shown amount is invoice value minus line total, so it can be negative.
            if (Math.Abs(lineTotal - invoice.InvoiceValue) > 1.0m && invoice.InvoiceValue > 0m)
            {
                Add(data, GstValidationSeverity.Warning, "INVOICE_RECONCILIATION", section, "Bill", sid, invoice.BillNumber, "", "InvoiceValue", "Invoice detail total differs from final invoice value by " + GstSafe.Money(invoice.InvoiceValue - lineTotal).ToString("0.00", CultureInfo.InvariantCulture) + ". Review charges, discount and round-off.");
            }
        }

        private void ValidateNote(GstReturnData data, GstCreditDebitNote note)
        {
            // The section depends only on whether the recipient GSTIN is valid. A present but
            // invalid GSTIN lands in CDNUR and also raises NOTE_RECIPIENT_GSTIN.
            string section = GstSafe.IsValidGstin(note.CustomerGstin) ? "CDNR" : "CDNUR";
            string sid = note.NoteId.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrWhiteSpace(note.NoteNumber) || note.NoteNumber.Length > 16)
            {
                Add(data, GstValidationSeverity.Blocker, "NOTE_NUMBER", section, "SaleNote", sid, note.NoteNumber, "", "NoteNumber", "Credit/debit note number is required and cannot exceed 16 characters.");
            }
            if (!string.IsNullOrWhiteSpace(note.CustomerGstin) && !GstSafe.IsValidGstin(note.CustomerGstin))
            {
                Add(data, GstValidationSeverity.Blocker, "NOTE_RECIPIENT_GSTIN", section, "SaleNote", sid, note.NoteNumber, "", "CustomerGSTIN", "Credit/debit note recipient GSTIN is invalid.");
            }
            // A note passes when it has either product rows or a positive value. Only the
            // combination of no rows and a value of zero or less is blocked.
            if (note.Lines.Count == 0 && note.NoteValue <= 0m)
            {
                Add(data, GstValidationSeverity.Blocker, "NOTE_VALUE", section, "SaleNote", sid, note.NoteNumber, "", "Amount", "Credit/debit note has no active product rows or financial value.");
            }
            // An explicit metadata code wins. Otherwise the state is derived from the recipient
            // GSTIN. This value feeds only the metadata checks.
            string pos = note.Metadata == null ? string.Empty : note.Metadata.PlaceOfSupplyCode;
            if (string.IsNullOrWhiteSpace(pos))
            {
                pos = GstSafe.StateCodeFromGstin(note.CustomerGstin);
            }
            ValidateDocumentMetadata(data, note.Metadata, "SaleNote", sid, note.NoteNumber, note.CustomerGstin, pos);
            foreach (GstInvoiceLine line in note.Lines)
            {
                ValidateLine(data, section, "SaleNote", sid, note.NoteNumber, line);
            }
            // Under IFF, any note that is not CDNR is blocked. This includes notes whose recipient
            // GSTIN was present but invalid.
            if (data.Request != null && data.Request.ReturnKind == GstReturnKind.Iff && section != "CDNR")
            {
                Add(data, GstValidationSeverity.Blocker, "IFF_NOTE_SECTION", section, "SaleNote", sid, note.NoteNumber, "", "Section", "IFF permits credit/debit notes for registered recipients only. Report this note in quarterly GSTR-1.");
            }
        }

        private void ValidateLine(GstReturnData data, string section, string sourceType, string sourceId, string documentNumber, GstInvoiceLine line)
        {
            // The item name is passed as the product on every issue for this line, even when it is
            // blank.
            string product = line.ItemName;
            if (string.IsNullOrWhiteSpace(product))
            {
                Add(data, GstValidationSeverity.Blocker, "PRODUCT_NAME", section, sourceType, sourceId, documentNumber, product, "ItemName", "Product/service name is missing.");
            }
            if (!line.ProductProfileConfirmed)
            {
                Add(data, GstValidationSeverity.Blocker, "PRODUCT_PROFILE", section, sourceType, sourceId, documentNumber, product, "GSTProfile", "Product GST profile is not confirmed.");
            }
            // For example, when six-digit HSN is required the pattern becomes "^[0-9]{6,8}$". Then
            // "8471" fails and "847130" passes, after trimming spaces.
            int requiredHsn = data.Taxpayer != null && data.Taxpayer.RequiresSixDigitHsn ? 6 : 4;
            if (!System.Text.RegularExpressions.Regex.IsMatch((line.HsnSac ?? string.Empty).Trim(), "^[0-9]{" + requiredHsn.ToString() + ",8}$"))
            {
                Add(data, GstValidationSeverity.Blocker, "HSN_INVALID", section, sourceType, sourceId, documentNumber, product, "HSN/SAC", "HSN/SAC must contain " + requiredHsn.ToString() + " to 8 digits for the selected AATO band.");
            }
            // The set ignores case, so "nos" and "NOS" both match a master entry of either case.
            if (string.IsNullOrWhiteSpace(line.Uqc) || !uqcCodes.Contains(line.Uqc))
            {
                Add(data, GstValidationSeverity.Blocker, "UQC_INVALID", section, sourceType, sourceId, documentNumber, product, "UQC", "Map the product unit to a valid GST UQC.");
            }
            if (!string.Equals(line.SupplyType, "GOODS", StringComparison.OrdinalIgnoreCase)
                && !string.Equals(line.SupplyType, "SERVICES", StringComparison.OrdinalIgnoreCase))
            {
                Add(data, GstValidationSeverity.Blocker, "SUPPLY_TYPE", section, sourceType, sourceId, documentNumber, product, "SupplyType", "Classify the product as GOODS or SERVICES.");
            }
            // Unknown values are reported here, and then fall into the non-taxable branch below
            // because only TAXABLE takes the first branch.
            if (!IsKnownTaxability(line.Taxability))
            {
                Add(data, GstValidationSeverity.Blocker, "TAXABILITY", section, sourceType, sourceId, documentNumber, product, "Taxability", "Classify the product as TAXABLE, NIL, EXEMPT or NON_GST.");
            }
            if (string.Equals(line.Taxability, "TAXABLE", StringComparison.OrdinalIgnoreCase))
            {
                // The tolerance allows for small decimal differences. A rate of 18.0005 matches a
                // master rate of 18.
                if (!rates.Exists(delegate(decimal rate) { return Math.Abs(rate - line.GstRate) <= 0.001m; }))
                {
                    Add(data, GstValidationSeverity.Blocker, "GST_RATE", section, sourceType, sourceId, documentNumber, product, "GSTRate", "GST rate " + line.GstRate.ToString("0.###", CultureInfo.InvariantCulture) + " is not active in the GST rate master.");
                }
                // Expected tax is taxable value times rate over 100, passed through GstSafe.Money.
                // For example, 1000 at 18 gives 180.00, so 180.08 passes and 180.15 is blocked, as
                // the difference exceeds 0.10.
                decimal expectedTax = GstSafe.Money(line.TaxableValue * line.GstRate / 100m);
                if (Math.Abs(expectedTax - line.GstAmount) > 0.10m)
                {
                    Add(data, GstValidationSeverity.Blocker, "GST_MATH", section, sourceType, sourceId, documentNumber, product, "GSTAmount", "GST amount does not reconcile with taxable value and rate. Expected " + expectedTax.ToString("0.00", CultureInfo.InvariantCulture) + ", found " + line.GstAmount.ToString("0.00", CultureInfo.InvariantCulture) + ".");
                }
            }
            else
            {
                // This issue is filed under EXEMP whatever the document's own section is, matching
                // how BuildSectionSummaries moves non-taxable lines to EXEMP.
                if (line.GstAmount != 0m)
                {
                    Add(data, GstValidationSeverity.Blocker, "NONTAX_GST", "EXEMP", sourceType, sourceId, documentNumber, product, "GSTAmount", "Nil/exempt/non-GST line cannot contain GST amount.");
                }
            }
            // A zero quantity or value passes. Negative values belong on a credit note, not an
            // invoice row.
            if (line.Quantity < 0m || line.TaxableValue < 0m)
            {
                Add(data, GstValidationSeverity.Blocker, "NEGATIVE_LINE", section, sourceType, sourceId, documentNumber, product, "Amount", "Quantity and taxable value cannot be negative in an invoice row; use a credit note for returns.");
            }
        }

        private void ValidateAdvance(GstReturnData data, GstAdvanceEntry advance)
        {
            // The section depends only on the adjustment flag, and BuildSectionSummaries uses the
            // same AT/ATADJ choice.
            string section = advance.IsAdjustment ? "ATADJ" : "AT";
            // Every advance is blocked under IFF, whatever its values. The remaining checks still
            // run and can add more issues.
            if (data.Request != null && data.Request.ReturnKind == GstReturnKind.Iff)
            {
                Add(data, GstValidationSeverity.Blocker, "IFF_ADVANCE", section, "Advance", advance.AdvanceId.ToString(CultureInfo.InvariantCulture), "", "", "Section", "Taxable advances and advance adjustments are not permitted in IFF. Report them in quarterly GSTR-1.");
            }
            if (!System.Text.RegularExpressions.Regex.IsMatch(advance.PlaceOfSupplyCode ?? string.Empty, "^[0-9]{2}$"))
            {
                Add(data, GstValidationSeverity.Blocker, "ADVANCE_POS", section, "Advance", advance.AdvanceId.ToString(CultureInfo.InvariantCulture), "", "", "PlaceOfSupply", "Advance place of supply is required.");
            }
            if (advance.TaxableValue <= 0m)
            {
                Add(data, GstValidationSeverity.Blocker, "ADVANCE_VALUE", section, "Advance", advance.AdvanceId.ToString(CultureInfo.InvariantCulture), "", "", "TaxableValue", "Advance taxable value must be greater than zero.");
            }
            // Expected tax uses the single rate. The actual tax is the sum of the IGST, CGST and
            // SGST heads, with cess left out. For example, 5000 at 12 expects 600, and CGST 300
            // plus SGST 300 reconciles.
            decimal expected = GstSafe.Money(advance.TaxableValue * advance.GstRate / 100m);
            decimal actual = GstSafe.Money(advance.IgstAmount + advance.CgstAmount + advance.SgstAmount);
            if (Math.Abs(expected - actual) > 0.10m)
            {
                Add(data, GstValidationSeverity.Blocker, "ADVANCE_TAX", section, "Advance", advance.AdvanceId.ToString(CultureInfo.InvariantCulture), "", "", "TaxAmount", "Advance tax does not reconcile with taxable value and GST rate.");
            }
            // Only adjustments need the original period, using the same six-digit pattern as the
            // return period.
            if (advance.IsAdjustment)
            {
                if (!System.Text.RegularExpressions.Regex.IsMatch(advance.OriginalPeriod ?? string.Empty, "^[0-1][0-9][0-9]{4}$"))
                {
                    Add(data, GstValidationSeverity.Blocker, "ADVANCE_ORIGINAL_PERIOD", section, "Advance", advance.AdvanceId.ToString(CultureInfo.InvariantCulture), "", "", "OriginalPeriod", "Advance adjustment requires the original reporting period in MMYYYY format.");
                }
            }
        }

        #endregion

        #region Document metadata

        /// <summary>
        /// Null metadata means no extra checks. Callers pass the place of supply they resolved, so
        /// this method does not derive it again.
        /// </summary>
        private void ValidateDocumentMetadata(GstReturnData data, GstDocumentMetadata metadata, string sourceType, string sourceId, string documentNumber, string recipientGstin, string placeOfSupply)
        {
            if (metadata == null)
            {
                return;
            }

            // A missing category counts as REGULAR, and trimming plus upper-casing makes the
            // comparisons below ignore case and spacing.
            string category = (metadata.SupplyCategory ?? "REGULAR").Trim().ToUpperInvariant();
            // Any category beginning with EXP counts as an export, which already covers EXPORT
            // itself.
            bool isExport = category == "EXPORT" || category.StartsWith("EXP", StringComparison.Ordinal);
            bool isSpecialZone = category.StartsWith("SEZ", StringComparison.Ordinal) || category == "DE" || category == "DEEMED_EXPORT";
            if (isExport)
            {
                // The message gives code 96 as Foreign Country. Any other place of supply on an
                // export is blocked.
                if (!string.Equals(placeOfSupply, "96", StringComparison.Ordinal))
                {
                    Add(data, GstValidationSeverity.Blocker, "EXPORT_POS", "EXP", sourceType, sourceId, documentNumber, "", "PlaceOfSupply", "Export supply must use place of supply 96 - Foreign Country.");
                }
                string exportType = (metadata.ExportType ?? string.Empty).Trim().ToUpperInvariant();
                // After trimming and upper-casing, only WPAY and WOPAY are accepted. A blank value
                // is blocked.
                if (exportType != "WPAY" && exportType != "WOPAY")
                {
                    Add(data, GstValidationSeverity.Blocker, "EXPORT_TYPE", "EXP", sourceType, sourceId, documentNumber, "", "ExportType", "Classify export as WPAY or WOPAY.");
                }
            }
            // SEZ and deemed-export supplies need a valid recipient GSTIN. The issue is filed
            // under B2B whatever section the caller used.
            if (isSpecialZone && !GstSafe.IsValidGstin(recipientGstin))
            {
                Add(data, GstValidationSeverity.Blocker, "SPECIAL_RECIPIENT", "B2B", sourceType, sourceId, documentNumber, "", "RecipientGSTIN", "SEZ/deemed-export supply requires a valid registered recipient GSTIN.");
            }
            // Either the section 9(5) flag or a non-blank operator GSTIN triggers the check. A set
            // flag with a blank operator GSTIN is therefore blocked.
            if (metadata.Section9_5 || !string.IsNullOrWhiteSpace(metadata.EcommerceGstin))
            {
                if (!GstSafe.IsValidGstin(metadata.EcommerceGstin))
                {
                    Add(data, GstValidationSeverity.Blocker, "ECOM_GSTIN", "ECO", sourceType, sourceId, documentNumber, "", "EcommerceGstin", "Section 9(5)/e-commerce supply requires a valid e-commerce operator GSTIN.");
                }
            }
            // Filling any one of the three original-document fields marks the document as an
            // amendment. From then on, all three must be present and the period must be well
            // formed.
            if (!string.IsNullOrWhiteSpace(metadata.OriginalPeriod) || !string.IsNullOrWhiteSpace(metadata.OriginalDocumentNumber) || metadata.OriginalDocumentDate.HasValue)
            {
                if (!System.Text.RegularExpressions.Regex.IsMatch(metadata.OriginalPeriod ?? string.Empty, "^[0-1][0-9][0-9]{4}$") || string.IsNullOrWhiteSpace(metadata.OriginalDocumentNumber) || !metadata.OriginalDocumentDate.HasValue)
                {
                    Add(data, GstValidationSeverity.Blocker, "AMENDMENT_REFERENCE", "AMENDMENT", sourceType, sourceId, documentNumber, "", "OriginalDocument", "Amendment requires original period, original document number and original document date.");
                }
                else
                {
                    // The original period must differ from the current return period. Only the
                    // text is compared, so an original period later than the current one is not
                    // caught here.
                    if (data.Request != null && string.Equals(metadata.OriginalPeriod, data.Request.ReturnPeriod, StringComparison.Ordinal))
                    {
                        Add(data, GstValidationSeverity.Blocker, "AMENDMENT_PERIOD", "AMENDMENT", sourceType, sourceId, documentNumber, "", "OriginalPeriod", "An amendment must refer to a document filed in an earlier return period, not the selected current period.");
                    }
                    // Notes are looked up as SALE_NOTE and invoices as SALE in the filed snapshot.
                    string docType = string.Equals(sourceType, "SaleNote", StringComparison.OrdinalIgnoreCase) ? "SALE_NOTE" : "SALE";
                    if (data.Taxpayer != null && !repository.IsDocumentInFiledSnapshot(data.Taxpayer.Gstin, metadata.OriginalPeriod, docType, metadata.OriginalDocumentNumber))
                    {
                        // If a snapshot exists for that period but does not contain the document,
                        // the reference is wrong, which is a Blocker. If no snapshot exists at
                        // all, it is only a Warning. The lookup is skipped when the taxpayer is
                        // missing.
                        GstValidationSeverity severity = repository.HasFiledSnapshot(data.Taxpayer.Gstin, metadata.OriginalPeriod) ? GstValidationSeverity.Blocker : GstValidationSeverity.Warning;
                        Add(data, severity, "AMENDMENT_SNAPSHOT", "AMENDMENT", sourceType, sourceId, documentNumber, "", "OriginalDocument", severity == GstValidationSeverity.Blocker
                            ? "Original document was not found in the locally filed snapshot for that period. Correct the amendment reference."
                            : "No local filed snapshot exists for this legacy period. Confirm the original document from the GST portal/offline records before upload.");
                    }
                }
            }
        }

        #endregion

        #region Document series

        /// <summary>
        /// Each series must satisfy total issued equals cancelled plus net issued. For example, 100
        /// issued with 3 cancelled passes with 97 net and is blocked with 96 net.
        /// </summary>
        private void ValidateDocumentSeries(GstReturnData data)
        {
            foreach (GstDocumentSeries series in data.DocumentSeries)
            {
                if (series.TotalIssued != series.Cancelled + series.NetIssued)
                {
                    // The series range is shown as "From-To" in place of a document number.
                    Add(data, GstValidationSeverity.Blocker, "DOC_COUNT", "DOCS", "DocumentSeries", "", series.FromNumber + "-" + series.ToNumber, "", "Count", "Document series issued, cancelled and net counts do not reconcile.");
                }
            }
        }

        #endregion

        #region Section summaries

        private void BuildSectionSummaries(GstReturnData data)
        {
            // Summaries are keyed by section name, ignoring case, so differently cased section
            // names from the classifier merge into one summary.
            Dictionary<string, GstSectionSummary> summaries = new Dictionary<string, GstSectionSummary>(StringComparer.OrdinalIgnoreCase);
            foreach (GstInvoice invoice in data.Invoices)
            {
                string section = GstReturnClassifier.ClassifyInvoice(invoice, data.Taxpayer, repository);
                string pos = GstReturnClassifier.ResolvePlaceOfSupply(invoice, data.Taxpayer, repository);
                // An invoice is inter-state when the taxpayer's state differs from the resolved
                // place of supply, as judged by GstSafe.IsInterState. A missing taxpayer is passed
                // as an empty state code.
                bool interState = GstSafe.IsInterState(data.Taxpayer == null ? string.Empty : data.Taxpayer.StateCode, pos);
                // Tracks which sections this invoice has already been counted in, so an invoice is
                // counted once per section it feeds. For example, two taxable lines plus one nil
                // line add one to the invoice's section and one to EXEMP.
                HashSet<string> invoiceSectionSeen = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
                foreach (GstInvoiceLine line in invoice.Lines)
                {
                    // Non-taxable lines, including those with unknown taxability, are totalled
                    // under EXEMP rather than the invoice's section.
                    string itemSection = string.Equals(line.Taxability, "TAXABLE", StringComparison.OrdinalIgnoreCase) ? section : "EXEMP";
                    GstSectionSummary summary = GetSummary(summaries, itemSection);
                    summary.TaxableValue += line.TaxableValue;
                    if (interState)
                    {
                        summary.Igst += line.GstAmount;
                    }
                    else
                    {
                        // Intra-state tax is split evenly. For example, 180 becomes 90 CGST and 90
                        // SGST. Rounding waits until the final pass.
                        summary.Cgst += line.GstAmount / 2m;
                        summary.Sgst += line.GstAmount / 2m;
                    }
                    summary.Cess += line.CessAmount;
                    if (invoiceSectionSeen.Add(itemSection))
                    {
                        summary.DocumentCount++;
                    }
                }
                // The full invoice value always goes to the classified section, even when every
                // line went to EXEMP. An invoice without lines adds value here but no document
                // count.
                GstSectionSummary main = GetSummary(summaries, section);
                main.DocumentValue += invoice.InvoiceValue;
            }
            foreach (GstCreditDebitNote note in data.CreditDebitNotes)
            {
                // Uses the same GSTIN-based section choice as ValidateNote. Each note counts once
                // however many lines it has.
                string section = GstSafe.IsValidGstin(note.CustomerGstin) ? "CDNR" : "CDNUR";
                GstSectionSummary summary = GetSummary(summaries, section);
                summary.DocumentCount++;
                summary.DocumentValue += note.NoteValue;
                // For notes, the inter-state decision comes from whether StateType contains OUT,
                // not from the place of supply.
                bool interState = note.StateType.IndexOf("OUT", StringComparison.OrdinalIgnoreCase) >= 0;
                foreach (GstInvoiceLine line in note.Lines)
                {
                    summary.TaxableValue += line.TaxableValue;
                    if (interState)
                    {
                        summary.Igst += line.GstAmount;
                    }
                    else
                    {
                        summary.Cgst += line.GstAmount / 2m;
                        summary.Sgst += line.GstAmount / 2m;
                    }
                    summary.Cess += line.CessAmount;
                }
            }
            foreach (GstAdvanceEntry advance in data.Advances)
            {
                // Advances already carry separate tax heads, so they are added as they are,
                // without any splitting.
                GstSectionSummary summary = GetSummary(summaries, advance.IsAdjustment ? "ATADJ" : "AT");
                summary.DocumentCount++;
                summary.TaxableValue += advance.TaxableValue;
                summary.Igst += advance.IgstAmount;
                summary.Cgst += advance.CgstAmount;
                summary.Sgst += advance.SgstAmount;
                summary.Cess += advance.CessAmount;
            }
            // The DOCS count is the sum of net issued across all series, and it replaces the count
            // rather than adding to it.
            if (data.DocumentSeries.Count > 0)
            {
                GetSummary(summaries, "DOCS").DocumentCount = data.DocumentSeries.Sum(delegate(GstDocumentSeries series) { return series.NetIssued; });
            }
            // Summaries are added in Section order, and each total is rounded once here. Per-line
            // fractions such as half-splits are carried unrounded until this point.
            foreach (GstSectionSummary summary in summaries.Values.OrderBy(delegate(GstSectionSummary s) { return s.Section; }))
            {
                summary.TaxableValue = GstSafe.Money(summary.TaxableValue);
                summary.Igst = GstSafe.Money(summary.Igst);
                summary.Cgst = GstSafe.Money(summary.Cgst);
                summary.Sgst = GstSafe.Money(summary.Sgst);
                summary.Cess = GstSafe.Money(summary.Cess);
                summary.DocumentValue = GstSafe.Money(summary.DocumentValue);
                data.SectionSummaries.Add(summary);
            }
        }

        /// <summary>
        /// Creates and registers an empty summary on first use, so later calls for the same section
        /// add to that one instance.
        /// </summary>
        private static GstSectionSummary GetSummary(Dictionary<string, GstSectionSummary> summaries, string section)
        {
            GstSectionSummary summary;
            if (!summaries.TryGetValue(section, out summary))
            {
                summary = new GstSectionSummary();
                summary.Section = section;
                summaries.Add(section, summary);
            }
            return summary;
        }

        #endregion

        #region Shared helpers

        /// <summary>
        /// Only these four values, in any case, are known. Null is unknown.
        /// </summary>
        private static bool IsKnownTaxability(string value)
        {
            return string.Equals(value, "TAXABLE", StringComparison.OrdinalIgnoreCase)
                || string.Equals(value, "NIL", StringComparison.OrdinalIgnoreCase)
                || string.Equals(value, "EXEMPT", StringComparison.OrdinalIgnoreCase)
                || string.Equals(value, "NON_GST", StringComparison.OrdinalIgnoreCase);
        }

        // Supply sections permitted in IFF; every other section must be
        // furnished in the quarterly GSTR-1.
        private static bool IsIffSection(string section)
        {
            // These comparisons are ordinal and case-sensitive, unlike most other checks in this
            // class, so the section text must match exactly.
            return section == "B2B" || section == "CDNR" || section == "B2BA" || section == "CDNRA" || section == "ECO";
        }

        /// <summary>
        /// Issues are appended in call order with no de-duplication, so the list follows the order
        /// of the checks.
        /// </summary>
        private static void Add(GstReturnData data, GstValidationSeverity severity, string code, string section, string sourceType, string sourceId, string documentNumber, string product, string field, string message)
        {
            GstValidationIssue issue = new GstValidationIssue();
            issue.Severity = severity;
            issue.Code = code;
            issue.Section = section;
            issue.SourceType = sourceType;
            issue.SourceId = sourceId;
            issue.DocumentNumber = documentNumber;
            issue.ProductName = product;
            issue.FieldName = field;
            issue.Message = message;
            data.Issues.Add(issue);
        }

        #endregion
    }
}
