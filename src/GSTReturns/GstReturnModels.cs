/*
 * Defines the data passed between the GST return steps. A GstReturnRequest names the return kind,
 * period, date range, financial year and schema. A reader turns that request into one
 * GstReturnData, which holds the taxpayer, invoices, credit and debit notes, advances, document
 * series, issues and section summaries; purchases are loaded on their own. A validator, a package
 * builder and an export store each take a GstReturnData. The remaining types carry
 * purchase-to-portal matching, summary rows, issues, export results and worksheet rows.
 */
using System;
using System.Collections.Generic;

namespace MelraRia.GSTReturns
{
    public enum GstReturnKind { Gstr1, Iff }

    /// <summary>
    /// Only Blocker issues in GstReturnData.Issues make HasBlockers true; any number of Warning
    /// issues leave it false.
    /// </summary>
    public enum GstValidationSeverity { Blocker, Warning }

    public interface IGstReturnSourceReader
    {
        /// <summary>
        /// Builds the whole return for one request; purchases are not part of the result, since
        /// GstReturnData has no purchase list.
        /// </summary>
        GstReturnData LoadReturnData(GstReturnRequest request);
        /// <summary>
        /// Returns purchases as a separate list, so callers that need them make this second call
        /// with the same request.
        /// </summary>
        List<GstPurchaseRecord> LoadPurchases(GstReturnRequest request);
    }

    public interface IGstReturnValidator
    {
        /// <summary>
        /// Issues come back as a separate list, while GstReturnData.HasBlockers reads only
        /// data.Issues, so returned blockers count there only once they are added to that list.
        /// </summary>
        IList<GstValidationIssue> Validate(GstReturnData data);
    }

    public interface IGstr1PackageBuilder
    {
        GstBuiltPackage Build(GstReturnData data);
    }

    public interface IGstReturnExportStore
    {
        GstExportResult Export(GstReturnData data, int userId);
        /// <summary>
        /// Reads a portal error file at the given path and turns it into validation issues for one
        /// GSTIN and return period.
        /// </summary>
        IList<GstValidationIssue> ImportPortalErrors(string path, string gstin, string returnPeriod);
    }

    public sealed class GstReturnRequest
    {
        public GstReturnKind ReturnKind { get; set; }
        /// <summary>MMYYYY, e.g. 042024.</summary>
        public string ReturnPeriod { get; set; }
        /// <summary>
        /// FromDate and ToDate are plain settable values; nothing in this class checks them against
        /// ReturnPeriod or against each other.
        /// </summary>
        public DateTime FromDate { get; set; }
        public DateTime ToDate { get; set; }
        public string FinancialYearId { get; set; }
        public string SchemaVersion { get; set; }
    }

    public sealed class GstTaxpayerProfile
    {
        public int ProfileId { get; set; }
        public string Gstin { get; set; }
        public string LegalName { get; set; }
        public string TradeName { get; set; }
        public string StateCode { get; set; }
        public string FilingFrequency { get; set; }
        public string AatoBand { get; set; }
        public string TaxpayerType { get; set; }
        public bool IsConfirmed { get; set; }
        /// <summary>Any band above the default UPTO_5_CR needs 6-digit HSN.</summary>
        public bool RequiresSixDigitHsn { get { return !string.IsNullOrWhiteSpace(AatoBand) && !string.Equals(AatoBand.Trim(), "UPTO_5_CR", StringComparison.OrdinalIgnoreCase); } }
    }

    /// <summary>
    /// Every collection is get-only and starts empty, so none is ever null; callers add to these
    /// lists rather than replace them.
    /// </summary>
    public sealed class GstReturnData
    {
        public GstReturnRequest Request { get; set; }
        public GstTaxpayerProfile Taxpayer { get; set; }
        public List<GstInvoice> Invoices { get; } = new List<GstInvoice>();
        public List<GstCreditDebitNote> CreditDebitNotes { get; } = new List<GstCreditDebitNote>();
        public List<GstAdvanceEntry> Advances { get; } = new List<GstAdvanceEntry>();
        public List<GstDocumentSeries> DocumentSeries { get; } = new List<GstDocumentSeries>();
        public List<GstValidationIssue> Issues { get; } = new List<GstValidationIssue>();
        public List<GstSectionSummary> SectionSummaries { get; } = new List<GstSectionSummary>();
        /// <summary>
        /// Scans Issues on each read: an empty list or one holding only warnings gives false, and a
        /// single Blocker gives true.
        /// </summary>
        public bool HasBlockers { get { return Issues.Exists(i => i.Severity == GstValidationSeverity.Blocker); } }
    }

    /// <summary>
    /// Shared by GstInvoice and GstCreditDebitNote through their Metadata property. That property
    /// has no initializer, so it can be null.
    /// </summary>
    public sealed class GstDocumentMetadata
    {
        public string DocumentType { get; set; }
        public int DocumentId { get; set; }
        public string FinancialYearId { get; set; }
        public string PlaceOfSupplyCode { get; set; }
        public string SupplyCategory { get; set; }
        public bool ReverseCharge { get; set; }
        public string EcommerceGstin { get; set; }
        public bool Section9_5 { get; set; }
        public string ExportType { get; set; }
        public string ShippingBillNumber { get; set; }
        public DateTime? ShippingBillDate { get; set; }
        public string PortCode { get; set; }
        public string OriginalPeriod { get; set; }
        public string OriginalDocumentNumber { get; set; }
        public DateTime? OriginalDocumentDate { get; set; }
    }

    /// <summary>
    /// InvoiceValue, OtherCharges and RoundOff are stored as given; this class does not derive them
    /// from Lines.
    /// </summary>
    public sealed class GstInvoice
    {
        public int BillId { get; set; }
        public string BillNumber { get; set; }
        public DateTime BillDate { get; set; }
        public string FinancialYearId { get; set; }
        public int CustomerId { get; set; }
        public string CustomerName { get; set; }
        public string CustomerGstin { get; set; }
        public string StateType { get; set; }
        public string StateName { get; set; }
        public decimal InvoiceValue { get; set; }
        public decimal OtherCharges { get; set; }
        public decimal RoundOff { get; set; }
        public string Flag { get; set; }
        public GstDocumentMetadata Metadata { get; set; }
        /// <summary>
        /// Starts empty and cannot be replaced; lines are added to it.
        /// </summary>
        public List<GstInvoiceLine> Lines { get; } = new List<GstInvoiceLine>();
        /// <summary>
        /// Computed on each read from CustomerGstin by GstSafe.IsValidGstin, which removes spaces,
        /// upper-cases, and checks both the pattern and the check character. A GSTIN with a wrong
        /// check character therefore counts as unregistered, and so does an empty one.
        /// </summary>
        public bool IsRegistered { get { return GstSafe.IsValidGstin(CustomerGstin); } }
    }

    /// <summary>
    /// Serves as the line type for both invoices and credit/debit notes.
    /// </summary>
    public sealed class GstInvoiceLine
    {
        public int DetailId { get; set; }
        public int ProductId { get; set; }
        public string ItemName { get; set; }
        public string Description { get; set; }
        public string HsnSac { get; set; }
        public string Uom { get; set; }
        public string Uqc { get; set; }
        public string SupplyType { get; set; }
        public string Taxability { get; set; }
        public decimal Quantity { get; set; }
        public decimal TaxableValue { get; set; }
        public decimal GstRate { get; set; }
        public decimal GstAmount { get; set; }
        public decimal CessAmount { get; set; }
        public decimal LineValue { get; set; }
        /// <summary>
        /// ProductProfileConfirmed is a stored flag on the line; this class does not read it from
        /// GstProductProfile.
        /// </summary>
        public bool ProductProfileConfirmed { get; set; }
    }

    public sealed class GstCreditDebitNote
    {
        public int NoteId { get; set; }
        public string NoteNumber { get; set; }
        public DateTime NoteDate { get; set; }
        /// <summary>BillCreditDebitNote.CrDrType; only a type naming "debit" is a debit note.</summary>
        public string NoteType { get; set; }
        public string Reason { get; set; }
        public string OriginalBillNumber { get; set; }
        public DateTime? OriginalBillDate { get; set; }
        public int CustomerId { get; set; }
        public string CustomerName { get; set; }
        public string CustomerGstin { get; set; }
        public string StateType { get; set; }
        public decimal NoteValue { get; set; }
        public string Flag { get; set; }
        public GstDocumentMetadata Metadata { get; set; }
        public List<GstInvoiceLine> Lines { get; } = new List<GstInvoiceLine>();
        /// <summary>
        /// Any NoteType that lacks "DEBIT" in any letter case counts as credit, including null and
        /// empty: "Debit Note" gives false, while "CR" and null give true.
        /// </summary>
        public bool IsCredit { get { return (NoteType ?? string.Empty).IndexOf("DEBIT", StringComparison.OrdinalIgnoreCase) < 0; } }
    }

    public sealed class GstProductProfile
    {
        public int ProductId { get; set; }
        public string ItemName { get; set; }
        public string HsnSac { get; set; }
        public string Uqc { get; set; }
        public string SupplyType { get; set; }
        public string Taxability { get; set; }
        public decimal GstRate { get; set; }
        public decimal CessRate { get; set; }
        public DateTime? EffectiveFrom { get; set; }
        public bool IsConfirmed { get; set; }
    }

    /// <summary>
    /// NetIssued is stored, not computed; nothing here keeps it equal to TotalIssued minus
    /// Cancelled.
    /// </summary>
    public sealed class GstDocumentSeries
    {
        public string DocumentType { get; set; }
        public string FromNumber { get; set; }
        public string ToNumber { get; set; }
        public int TotalIssued { get; set; }
        public int Cancelled { get; set; }
        public int NetIssued { get; set; }
    }

    public sealed class GstAdvanceEntry
    {
        public int AdvanceId { get; set; }
        public DateTime TransactionDate { get; set; }
        public string PlaceOfSupplyCode { get; set; }
        public string SupplyType { get; set; }
        public decimal GstRate { get; set; }
        public decimal TaxableValue { get; set; }
        public decimal IgstAmount { get; set; }
        public decimal CgstAmount { get; set; }
        public decimal SgstAmount { get; set; }
        public decimal CessAmount { get; set; }
        /// <summary>
        /// IsAdjustment and OriginalPeriod are stored values; this class sets no rule linking them.
        /// </summary>
        public bool IsAdjustment { get; set; }
        public string OriginalPeriod { get; set; }
    }

    public sealed class GstPurchaseRecord
    {
        public int PurchaseId { get; set; }
        public int SupplierId { get; set; }
        public string SupplierName { get; set; }
        public string SupplierGstin { get; set; }
        public string StateType { get; set; }
        public string InvoiceNumber { get; set; }
        public DateTime? InvoiceDate { get; set; }
        public decimal InvoiceValue { get; set; }
        public decimal TaxableValue { get; set; }
        public decimal Igst { get; set; }
        public decimal Cgst { get; set; }
        public decimal Sgst { get; set; }
        public decimal Cess { get; set; }
    }

    /// <summary>
    /// One row read from the portal file. Tax amounts are split into IGST, CGST and SGST like
    /// GstPurchaseRecord, so the two can be compared field by field.
    /// </summary>
    public sealed class Gst2BRecord
    {
        public int ImportLineId { get; set; }
        public string SourceSection { get; set; }
        public string SupplierGstin { get; set; }
        public string SupplierName { get; set; }
        public string DocumentType { get; set; }
        public string DocumentNumber { get; set; }
        public DateTime? DocumentDate { get; set; }
        public decimal InvoiceValue { get; set; }
        public decimal TaxableValue { get; set; }
        public decimal Igst { get; set; }
        public decimal Cgst { get; set; }
        public decimal Sgst { get; set; }
        public decimal Cess { get; set; }
        public string PlaceOfSupplyCode { get; set; }
        /// <summary>Y or N, as in the portal file.</summary>
        public string ReverseCharge { get; set; }
        public string RawJson { get; set; }
    }

    /// <summary>
    /// Pairs a portal record with a book record. The differences, status and notes are stored
    /// values that this class does not compute.
    /// </summary>
    public sealed class Gst2BMatchResult
    {
        public Gst2BRecord PortalRecord { get; set; }
        public GstPurchaseRecord BookRecord { get; set; }
        public string MatchStatus { get; set; }
        public decimal TaxableDifference { get; set; }
        public decimal TaxDifference { get; set; }
        public string Notes { get; set; }
    }

    /// <summary>
    /// Source and ReviewStatus are free text; this class does not restrict their values.
    /// </summary>
    public sealed class Gst3BRow
    {
        public string TableCode { get; set; }
        public string Description { get; set; }
        public decimal TaxableValue { get; set; }
        public decimal Igst { get; set; }
        public decimal Cgst { get; set; }
        public decimal Sgst { get; set; }
        public decimal Cess { get; set; }
        public string Source { get; set; }
        public string ReviewStatus { get; set; }
    }

    /// <summary>
    /// One total row per section; the counts and sums are filled by other code.
    /// </summary>
    public sealed class GstSectionSummary
    {
        public string Section { get; set; }
        public int DocumentCount { get; set; }
        public decimal DocumentValue { get; set; }
        public decimal TaxableValue { get; set; }
        public decimal Igst { get; set; }
        public decimal Cgst { get; set; }
        public decimal Sgst { get; set; }
        public decimal Cess { get; set; }
    }

    public sealed class GstValidationIssue
    {
        public GstValidationSeverity Severity { get; set; }
        public string Code { get; set; }
        public string Section { get; set; }
        public string SourceType { get; set; }
        /// <summary>
        /// SourceId is text, so the numeric ids of bills, notes and products can all be stored
        /// here.
        /// </summary>
        public string SourceId { get; set; }
        public string DocumentNumber { get; set; }
        public string ProductName { get; set; }
        public string FieldName { get; set; }
        public string Message { get; set; }
    }

    public sealed class GstExportFile
    {
        public string FileName { get; set; }
        public string FullPath { get; set; }
        public long Size { get; set; }
        /// <summary>
        /// GstSafe.Sha256File gives this form: 64 lower-case hex characters.
        /// </summary>
        public string Sha256 { get; set; }
    }

    public sealed class GstExportResult
    {
        public bool Success { get; set; }
        public string Message { get; set; }
        public string ExportId { get; set; }
        public string ExportFolder { get; set; }
        public bool PortalSchemaVerified { get; set; }
        /// <summary>
        /// Starts empty and cannot be replaced; exported files are added to it.
        /// </summary>
        public List<GstExportFile> Files { get; } = new List<GstExportFile>();
    }

    /// <summary>One worksheet: a name and rows of cell values (the first row is the header).</summary>
    public sealed class GstWorkbookSheet
    {
        /// <summary>
        /// The name can be set only here; Rows starts empty and is filled afterwards, header row
        /// first.
        /// </summary>
        public GstWorkbookSheet(string name)
        {
            Name = name;
        }

        public string Name { get; private set; }
        public List<IList<object>> Rows { get; } = new List<IList<object>>();
    }
}
