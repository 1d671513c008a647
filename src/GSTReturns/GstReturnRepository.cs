/*
 * Reads and writes the SQL Server tables behind GST return preparation: the taxpayer profile,
 * per-product GST profiles, per-document metadata, advance ledger entries, return snapshots,
 * portal errors, and GSTR-2B imports with their matches and ITC decisions. LoadReturnData is the
 * main read path. It loads the taxpayer, builds product lookups by id and by name, and loads
 * metadata keyed by type, id and year. It then groups sale bill rows and credit/debit note rows
 * into documents whose lines MapLine fills in from those lookups. Each public call opens its own
 * connection through Query, Scalar or Execute, except the multi-row saves, which share one
 * connection and transaction so their rows commit together. Several reads first check
 * INFORMATION_SCHEMA, so they still run when an optional table or column is absent.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;

namespace MelraRia.GSTReturns
{
    /// <summary>
    /// Holds nothing but the connection string, so nothing is cached between calls and each load
    /// reflects the database as it is at that moment.
    /// </summary>
    public sealed class GstReturnRepository : IGstReturnSourceReader
    {
        /// <summary>
        /// Set once in the constructor. OpenConnection uses it to create a fresh connection for
        /// every operation.
        /// </summary>
        readonly string connectionString;

        /// <summary>
        /// Takes its connection string from DataAccessLayer.DataAccessClass.sGetString and hands it
        /// to the validating constructor below.
        /// </summary>
        public GstReturnRepository()
            : this(DataAccessLayer.DataAccessClass.sGetString)
        {
        }

        public GstReturnRepository(string connectionString)
        {
            // A null, empty or whitespace string fails here, when the repository is built, rather
            // than at the first query.
            if (string.IsNullOrWhiteSpace(connectionString)) throw new InvalidOperationException("Database connection is not available.");
            this.connectionString = connectionString;
        }

        public GstTaxpayerProfile GetTaxpayerProfile()
        {
            // If more than one row is flagged active, the descending order makes the highest
            // ProfileId win.
            DataTable table = Query(@"SELECT TOP 1 ProfileId,Gstin,LegalName,TradeName,StateCode,FilingFrequency,AatoBand,TaxpayerType,IsConfirmed
FROM dbo.GstTaxpayerProfile WHERE IsActive=1 ORDER BY ProfileId DESC", null);
            // With no active row, a default profile is returned whose ProfileId stays 0. Passing
            // that profile back to SaveTaxpayerProfile therefore takes the INSERT branch.
            if (table.Rows.Count == 0) return new GstTaxpayerProfile { FilingFrequency = "MONTHLY", AatoBand = "UPTO_5_CR", TaxpayerType = "REGULAR" };
            DataRow row = table.Rows[0];
            return new GstTaxpayerProfile
            {
                ProfileId = GstSafe.Integer(row["ProfileId"]),
                Gstin = GstSafe.NormalizeGstin(GstSafe.Text(row["Gstin"])),
                LegalName = GstSafe.Text(row["LegalName"]),
                TradeName = GstSafe.Text(row["TradeName"]),
                StateCode = GstSafe.Text(row["StateCode"]),
                FilingFrequency = GstSafe.Text(row["FilingFrequency"]),
                AatoBand = GstSafe.Text(row["AatoBand"]),
                TaxpayerType = GstSafe.Text(row["TaxpayerType"]),
                IsConfirmed = Convert.ToBoolean(row["IsConfirmed"])
            };
        }

        public void SaveTaxpayerProfile(GstTaxpayerProfile profile, int userId)
        {
            if (profile == null) throw new ArgumentNullException("profile");
            // The deactivation and the upsert share one connection and one transaction.
            using (SqlConnection connection = OpenConnection())
            using (SqlTransaction transaction = connection.BeginTransaction())
            {
                // Switches off every other active profile first, so that GetTaxpayerProfile finds
                // one active row. For a new profile ProfileId is 0, so ProfileId<>0 matches every
                // active row and all existing profiles are deactivated before the insert.
                Execute(connection, transaction, "UPDATE dbo.GstTaxpayerProfile SET IsActive=0 WHERE IsActive=1 AND ProfileId<>@Id",
                    new SqlParameter("@Id", profile.ProfileId));
                // A positive ProfileId updates that row and also sets IsActive=1, which can
                // reactivate an older profile. Zero or a negative id inserts a new active row.
                string sql = profile.ProfileId > 0
                    ? @"UPDATE dbo.GstTaxpayerProfile SET Gstin=@Gstin,LegalName=@LegalName,TradeName=@TradeName,
StateCode=@StateCode,FilingFrequency=@Frequency,AatoBand=@AatoBand,TaxpayerType=@TaxpayerType,
IsConfirmed=@Confirmed,IsActive=1,UpdatedAt=GETDATE(),UpdatedBy=@UserId WHERE ProfileId=@Id"
                    : @"INSERT dbo.GstTaxpayerProfile(Gstin,LegalName,TradeName,StateCode,FilingFrequency,AatoBand,TaxpayerType,IsConfirmed,IsActive,UpdatedBy)
VALUES(@Gstin,@LegalName,@TradeName,@StateCode,@Frequency,@AatoBand,@TaxpayerType,@Confirmed,1,@UserId)";
                // Null fields become the same defaults GetTaxpayerProfile returns for an empty
                // table (MONTHLY, UPTO_5_CR, REGULAR), and null text becomes empty. The GSTIN is
                // normalized before it is stored.
                List<SqlParameter> parameters = new List<SqlParameter>
                {
                    new SqlParameter("@Id", profile.ProfileId), new SqlParameter("@Gstin", GstSafe.NormalizeGstin(profile.Gstin)),
                    new SqlParameter("@LegalName", profile.LegalName ?? string.Empty), new SqlParameter("@TradeName", profile.TradeName ?? string.Empty),
                    new SqlParameter("@StateCode", profile.StateCode ?? string.Empty), new SqlParameter("@Frequency", profile.FilingFrequency ?? "MONTHLY"),
                    new SqlParameter("@AatoBand", profile.AatoBand ?? "UPTO_5_CR"), new SqlParameter("@TaxpayerType", profile.TaxpayerType ?? "REGULAR"),
                    new SqlParameter("@Confirmed", profile.IsConfirmed), new SqlParameter("@UserId", userId)
                };
                // If this statement throws, the transaction is disposed without a commit, and the
                // earlier deactivation is rolled back along with it.
                Execute(connection, transaction, sql, parameters.ToArray());
                transaction.Commit();
            }
        }

        public DataTable GetProductProfiles(string searchText, bool onlyIncomplete)
        {
            // Lists every product not flagged D, with a null Flag counted as A, together with its
            // GST profile through the LEFT JOIN. An empty search skips the text filter; any other
            // search is a substring match on item name or HSN. With onlyIncomplete set, a product
            // is kept only if it has no profile row, is unconfirmed, lacks an HSN/SAC or UQC, or
            // still has UNKNOWN supply type or taxability.
            const string sql = @"SELECT p.Id AS ProductId,p.Itemname,p.HSN AS ProductHsn,p.UOM AS ProductUom,
gp.HsnSac,gp.Uqc,gp.SupplyType,gp.Taxability,gp.GstRate,gp.CessRate,gp.EffectiveFrom,gp.IsConfirmed,
ISNULL(p.Flag,N'A') AS ProductFlag
FROM dbo.ProductDtls p
LEFT JOIN dbo.GstProductProfile gp ON gp.ProductId=p.Id
WHERE ISNULL(p.Flag,N'A')<>N'D'
AND (@Search=N'' OR p.Itemname LIKE N'%'+@Search+N'%' OR p.HSN LIKE N'%'+@Search+N'%')
AND (@OnlyIncomplete=0 OR gp.ProductId IS NULL OR gp.IsConfirmed=0 OR ISNULL(gp.HsnSac,N'')=N'' OR ISNULL(gp.Uqc,N'')=N'' OR gp.SupplyType=N'UNKNOWN' OR gp.Taxability=N'UNKNOWN')
ORDER BY p.Itemname";
            return Query(sql, new[] { new SqlParameter("@Search", searchText ?? string.Empty), new SqlParameter("@OnlyIncomplete", onlyIncomplete) });
        }

        public void SaveProductProfile(GstProductProfile profile, int userId)
        {
            // A null profile, or a product id of zero or less, is rejected before any SQL runs.
            if (profile == null || profile.ProductId <= 0) throw new ArgumentException("Select a valid product GST profile.");
            // Upserts one row per ProductId. Null supply type or taxability is stored as UNKNOWN,
            // so GetProductProfiles with onlyIncomplete will list the product again.
            const string sql = @"IF EXISTS(SELECT 1 FROM dbo.GstProductProfile WHERE ProductId=@ProductId)
 UPDATE dbo.GstProductProfile SET HsnSac=@HsnSac,Uqc=@Uqc,SupplyType=@SupplyType,Taxability=@Taxability,
 GstRate=@GstRate,CessRate=@CessRate,EffectiveFrom=@EffectiveFrom,IsConfirmed=@Confirmed,UpdatedAt=GETDATE(),UpdatedBy=@UserId
 WHERE ProductId=@ProductId
ELSE
 INSERT dbo.GstProductProfile(ProductId,HsnSac,Uqc,SupplyType,Taxability,GstRate,CessRate,EffectiveFrom,IsConfirmed,UpdatedBy)
 VALUES(@ProductId,@HsnSac,@Uqc,@SupplyType,@Taxability,@GstRate,@CessRate,@EffectiveFrom,@Confirmed,@UserId)";
            // Rates are sent as decimal(9,3). A missing EffectiveFrom is sent as SQL NULL.
            Execute(sql,
                new SqlParameter("@ProductId", profile.ProductId), new SqlParameter("@HsnSac", profile.HsnSac ?? string.Empty),
                new SqlParameter("@Uqc", profile.Uqc ?? string.Empty), new SqlParameter("@SupplyType", profile.SupplyType ?? "UNKNOWN"),
                new SqlParameter("@Taxability", profile.Taxability ?? "UNKNOWN"), DecimalParameter("@GstRate", profile.GstRate, 9, 3),
                DecimalParameter("@CessRate", profile.CessRate, 9, 3), new SqlParameter("@EffectiveFrom", profile.EffectiveFrom ?? (object)DBNull.Value),
                new SqlParameter("@Confirmed", profile.IsConfirmed), new SqlParameter("@UserId", userId));
        }

        public void ConfirmAllSafeTaxableGoods(int userId)
        {
            // Bulk-confirms only products that already have a profile row, since the INNER JOIN
            // skips those without one. A product also needs to be not flagged D, have a rate above
            // zero, and be able to get both an HSN and a UQC. A blank HSN/SAC is filled from the
            // product's HSN. A blank UQC is filled from GstUomMapping, matched on the product UOM
            // trimmed and lower-cased. Every matched row is forced to GOODS and TAXABLE and marked
            // confirmed, replacing any earlier supply type or taxability. A profile with rate 0 is
            // left untouched.
            const string sql = @"UPDATE gp SET
 gp.HsnSac=CASE WHEN ISNULL(gp.HsnSac,N'')=N'' THEN ISNULL(p.HSN,N'') ELSE gp.HsnSac END,
 gp.Uqc=CASE WHEN ISNULL(gp.Uqc,N'')=N'' THEN ISNULL(m.Uqc,N'') ELSE gp.Uqc END,
 gp.SupplyType=N'GOODS',gp.Taxability=N'TAXABLE',gp.IsConfirmed=1,gp.UpdatedAt=GETDATE(),gp.UpdatedBy=@UserId
FROM dbo.GstProductProfile gp
INNER JOIN dbo.ProductDtls p ON p.Id=gp.ProductId
LEFT JOIN dbo.GstUomMapping m ON LOWER(LTRIM(RTRIM(ISNULL(p.UOM,N''))))=LOWER(m.LocalUom)
WHERE ISNULL(p.Flag,N'A')<>N'D'
AND gp.GstRate>0 AND ISNULL(NULLIF(LTRIM(RTRIM(COALESCE(NULLIF(gp.HsnSac,N''),p.HSN,N''))),N''),N'')<>N''
AND ISNULL(COALESCE(NULLIF(gp.Uqc,N''),m.Uqc),N'')<>N''";
            Execute(sql, new SqlParameter("@UserId", userId));
        }

        public DataTable GetFinancialYears()
        {
            // Returns every year, active or not, with the newest StartDate first.
            return Query("SELECT FYearID,StartDate,EndDate,IsActive FROM dbo.FinancialYear ORDER BY StartDate DESC", null);
        }

        public GstReturnData LoadReturnData(GstReturnRequest request)
        {
            if (request == null) throw new ArgumentNullException("request");
            // The taxpayer is loaded first and may be the default profile when no active row
            // exists.
            GstReturnData data = new GstReturnData { Request = request, Taxpayer = GetTaxpayerProfile() };
            Dictionary<int, GstProductProfile> productsById;
            Dictionary<string, GstProductProfile> productsByName;
            // The lookups and the metadata are built once and shared by invoice and note loading.
            // Each document line therefore resolves its product profile from memory instead of
            // issuing a query per line.
            LoadProductProfileLookups(out productsById, out productsByName);
            // Metadata is read for the whole financial year, not just the date range. Entries for
            // documents outside the range are simply never looked up.
            Dictionary<string, GstDocumentMetadata> metadata = LoadDocumentMetadata(request.FinancialYearId);
            // Each step runs its own query on its own connection. The combined result is not a
            // single consistent read if data changes between steps.
            LoadInvoices(data, productsById, productsByName, metadata);
            LoadCreditDebitNotes(data, productsById, productsByName, metadata);
            LoadAdvances(data);
            // Document series cover every bill in the range, cancelled ones included.
            data.DocumentSeries.AddRange(LoadDocumentSeries(request));
            return data;
        }

        public List<GstPurchaseRecord> LoadPurchases(GstReturnRequest request)
        {
            if (request == null) throw new ArgumentNullException("request");
            // Amount columns pass through SqlNumber, so null or non-numeric stored values count as
            // 0 instead of failing the query.
            string taxable = SqlNumber("d.TaxableAmt");
            string gst = SqlNumber("d.GSTamt");
            string invoice = SqlNumber("p.FinalPurAmt");
            // Returns one row per purchase: detail lines are joined on PPId and year and grouped
            // by the header columns. Taxable and GST amounts are summed across the lines. The
            // header total repeats on every joined line, so MAX takes it once rather than
            // multiplying it by the line count. Only active header and detail rows are read, and
            // the date cast makes the whole ToDate day count.
            string sql = "SELECT p.PPId,p.StoreId,s.StoreName,s.Gstinnumber,p.InvoiceNo,p.PurDate,p.StateType,\n" +
                "MAX(" + invoice + ") AS InvoiceValue,SUM(" + taxable + ") AS TaxableValue,SUM(" + gst + ") AS GstAmount\n" +
                @"FROM dbo.PurchaseProduct p
INNER JOIN dbo.PurchaseProductDtls d ON d.PPId=p.PPId AND d.FYearId=p.FYearId
LEFT JOIN dbo.SupplierMaster s ON s.StoreId=p.StoreId
WHERE p.FYearId=@FYearId AND d.FYearId=@FYearId AND p.Flag=N'A' AND d.Flag=N'A'
AND CAST(p.PurDate AS date) BETWEEN @FromDate AND @ToDate
GROUP BY p.PPId,p.StoreId,s.StoreName,s.Gstinnumber,p.InvoiceNo,p.PurDate,p.StateType
ORDER BY p.PurDate,p.InvoiceNo";
            DataTable data = Query(sql, DateParameters(request));
            List<GstPurchaseRecord> records = new List<GstPurchaseRecord>();
            foreach (DataRow row in data.Rows)
            {
                decimal gstAmount = GstSafe.Decimal(row["GstAmount"]);
                string state = GstSafe.Text(row["StateType"]);
                // Any StateType containing OUT, in any case, is treated as inter-state, and the
                // whole GST goes to IGST. Otherwise the GST is split evenly: 180.00 of GST gives
                // CGST 90.00 and SGST 90.00.
                bool interState = state.IndexOf("OUT", StringComparison.OrdinalIgnoreCase) >= 0;
                records.Add(new GstPurchaseRecord
                {
                    PurchaseId = GstSafe.Integer(row["PPId"]),
                    SupplierId = GstSafe.Integer(row["StoreId"]),
                    SupplierName = GstSafe.Text(row["StoreName"]),
                    SupplierGstin = GstSafe.NormalizeGstin(GstSafe.Text(row["Gstinnumber"])),
                    StateType = state,
                    InvoiceNumber = GstSafe.Text(row["InvoiceNo"]),
                    InvoiceDate = GstSafe.Date(row["PurDate"]),
                    InvoiceValue = GstSafe.Money(GstSafe.Decimal(row["InvoiceValue"])),
                    TaxableValue = GstSafe.Money(GstSafe.Decimal(row["TaxableValue"])),
                    Igst = interState ? GstSafe.Money(gstAmount) : 0m,
                    Cgst = interState ? 0m : GstSafe.Money(gstAmount / 2m),
                    Sgst = interState ? 0m : GstSafe.Money(gstAmount / 2m)
                });
            }
            return records;
        }

        public DataTable GetDocumentMetadataReview(GstReturnRequest request)
        {
            if (request == null) throw new ArgumentNullException("request");
            // Lists every active sale bill in the range with its stored metadata. Where no
            // metadata exists, it shows defaults: empty codes, REGULAR category and false flags,
            // the same values GetMetadata supplies during return loading. The join key is
            // DocumentType SALE, the bill id and the bill's year, which is the key
            // SaveDocumentMetadata writes.
            string saleSql = @"SELECT N'SALE' AS DocumentType,b.Billid AS DocumentId,b.BillNo AS DocumentNumber,
b.Billdate AS DocumentDate,c.Custname AS PartyName,c.Gstinnumber AS PartyGstin,b.StateType,b.StateName,
ISNULL(m.PlaceOfSupplyCode,N'') AS PlaceOfSupplyCode,ISNULL(m.SupplyCategory,N'REGULAR') AS SupplyCategory,
ISNULL(m.ReverseCharge,0) AS ReverseCharge,ISNULL(m.EcommerceGstin,N'') AS EcommerceGstin,
ISNULL(m.Section9_5,0) AS Section9_5,ISNULL(m.ExportType,N'') AS ExportType,
ISNULL(m.ShippingBillNumber,N'') AS ShippingBillNumber,m.ShippingBillDate,ISNULL(m.PortCode,N'') AS PortCode,
ISNULL(m.OriginalPeriod,N'') AS OriginalPeriod,ISNULL(m.OriginalDocumentNumber,N'') AS OriginalDocumentNumber,
m.OriginalDocumentDate
FROM dbo.Bill b LEFT JOIN dbo.CustomerMaster c ON c.Custid=b.Custid
LEFT JOIN dbo.GstDocumentMeta m ON m.DocumentType=N'SALE' AND m.DocumentId=b.Billid AND m.FYearId=b.FYearId
WHERE b.FYearId=@FYearId AND b.Flag=N'A' AND CAST(b.Billdate AS date) BETWEEN @FromDate AND @ToDate
ORDER BY b.Billdate,b.Billid";
            DataTable data = Query(saleSql, DateParameters(request));
            // Note rows are added only when the note table exists in this database.
            if (TableExists("BillCreditDebitNote"))
            {
                // Note rows use the note number as DocumentId and CN plus that number as
                // DocumentNumber, the same form LoadCreditDebitNotes gives NoteNumber. StateName
                // is empty because notes are read without one.
                string noteSql = @"SELECT N'SALE_NOTE' AS DocumentType,n.CreditDebitNoteNo AS DocumentId,
N'CN'+CONVERT(nvarchar(30),n.CreditDebitNoteNo) AS DocumentNumber,n.CrDrDate AS DocumentDate,
c.Custname AS PartyName,c.Gstinnumber AS PartyGstin,n.StateType,N'' AS StateName,
ISNULL(m.PlaceOfSupplyCode,N'') AS PlaceOfSupplyCode,ISNULL(m.SupplyCategory,N'REGULAR') AS SupplyCategory,
ISNULL(m.ReverseCharge,0) AS ReverseCharge,ISNULL(m.EcommerceGstin,N'') AS EcommerceGstin,
ISNULL(m.Section9_5,0) AS Section9_5,ISNULL(m.ExportType,N'') AS ExportType,
ISNULL(m.ShippingBillNumber,N'') AS ShippingBillNumber,m.ShippingBillDate,ISNULL(m.PortCode,N'') AS PortCode,
ISNULL(m.OriginalPeriod,N'') AS OriginalPeriod,ISNULL(m.OriginalDocumentNumber,N'') AS OriginalDocumentNumber,
m.OriginalDocumentDate
FROM dbo.BillCreditDebitNote n LEFT JOIN dbo.CustomerMaster c ON c.Custid=n.Custid
LEFT JOIN dbo.GstDocumentMeta m ON m.DocumentType=N'SALE_NOTE' AND m.DocumentId=n.CreditDebitNoteNo AND m.FYearId=n.FYearId
WHERE n.FYearId=@FYearId AND n.Flag=N'A' AND CAST(n.CrDrDate AS date) BETWEEN @FromDate AND @ToDate
ORDER BY n.CrDrDate,n.CreditDebitNoteNo";
                // A second DateParameters call supplies fresh parameters, because a SqlParameter
                // already added to the first command cannot be added to another. Neither table has
                // a primary key, so Merge appends the note rows after the bills.
                // MissingSchemaAction.Add keeps any column that only the note result has.
                data.Merge(Query(noteSql, DateParameters(request)), false, MissingSchemaAction.Add);
            }
            return data;
        }

        public void SaveDocumentMetadata(GstDocumentMetadata metadata, int userId)
        {
            // A null metadata object, an id of zero or less, or a blank type is rejected before
            // any SQL runs.
            if (metadata == null || metadata.DocumentId <= 0 || string.IsNullOrWhiteSpace(metadata.DocumentType))
                throw new ArgumentException("Select a valid invoice/note before saving GST document details.");
            // A year text that is not an integer becomes 0, and the row is then stored under year
            // 0.
            int fy = ParseFinancialYearId(metadata.FinancialYearId);
            // Upserts on the key of type, id and year. The type is trimmed and upper-cased first,
            // so "sale " and "SALE" address the same row, matching the upper-casing in
            // MetadataKey.
            string sql = @"IF EXISTS(SELECT 1 FROM dbo.GstDocumentMeta WHERE DocumentType=@Type AND DocumentId=@Id AND FYearId=@FYearId)
 UPDATE dbo.GstDocumentMeta SET PlaceOfSupplyCode=@Pos,SupplyCategory=@Category,ReverseCharge=@Rcm,
 EcommerceGstin=@Ecommerce,Section9_5=@Section95,ExportType=@ExportType,ShippingBillNumber=@ShippingBill,
 ShippingBillDate=@ShippingDate,PortCode=@Port,OriginalPeriod=@OriginalPeriod,
 OriginalDocumentNumber=@OriginalNumber,OriginalDocumentDate=@OriginalDate,UpdatedAt=GETDATE(),UpdatedBy=@UserId
 WHERE DocumentType=@Type AND DocumentId=@Id AND FYearId=@FYearId
ELSE
 INSERT dbo.GstDocumentMeta(DocumentType,DocumentId,FYearId,PlaceOfSupplyCode,SupplyCategory,ReverseCharge,EcommerceGstin,
 Section9_5,ExportType,ShippingBillNumber,ShippingBillDate,PortCode,OriginalPeriod,OriginalDocumentNumber,OriginalDocumentDate,UpdatedBy)
 VALUES(@Type,@Id,@FYearId,@Pos,@Category,@Rcm,@Ecommerce,@Section95,@ExportType,@ShippingBill,@ShippingDate,@Port,
 @OriginalPeriod,@OriginalNumber,@OriginalDate,@UserId)";
            // A blank supply category is stored as REGULAR. Missing dates become SQL NULL, and
            // other null text becomes empty.
            Execute(sql,
                new SqlParameter("@Type", metadata.DocumentType.Trim().ToUpperInvariant()), new SqlParameter("@Id", metadata.DocumentId), new SqlParameter("@FYearId", fy),
                new SqlParameter("@Pos", metadata.PlaceOfSupplyCode ?? string.Empty), new SqlParameter("@Category", string.IsNullOrWhiteSpace(metadata.SupplyCategory) ? "REGULAR" : metadata.SupplyCategory),
                new SqlParameter("@Rcm", metadata.ReverseCharge), new SqlParameter("@Ecommerce", metadata.EcommerceGstin ?? string.Empty),
                new SqlParameter("@Section95", metadata.Section9_5), new SqlParameter("@ExportType", metadata.ExportType ?? string.Empty),
                new SqlParameter("@ShippingBill", metadata.ShippingBillNumber ?? string.Empty), new SqlParameter("@ShippingDate", metadata.ShippingBillDate ?? (object)DBNull.Value),
                new SqlParameter("@Port", metadata.PortCode ?? string.Empty), new SqlParameter("@OriginalPeriod", metadata.OriginalPeriod ?? string.Empty),
                new SqlParameter("@OriginalNumber", metadata.OriginalDocumentNumber ?? string.Empty), new SqlParameter("@OriginalDate", metadata.OriginalDocumentDate ?? (object)DBNull.Value),
                new SqlParameter("@UserId", userId));
        }

        public DataTable GetAdvances(GstReturnRequest request)
        {
            if (request == null) throw new ArgumentNullException("request");
            // Unlike LoadAdvances, this query does not check first that the table exists.
            // TransactionDate is compared without a cast. Rows written by SaveAdvance hold
            // date-only values, so the last day of the range is still included.
            return Query(@"SELECT AdvanceId,TransactionDate,PlaceOfSupplyCode,SupplyType,GstRate,TaxableValue,IgstAmount,
CgstAmount,SgstAmount,CessAmount,IsAdjustment,OriginalPeriod,Reference,Flag
FROM dbo.GstAdvanceLedger WHERE FYearId=@FYearId AND Flag=N'A' AND TransactionDate BETWEEN @FromDate AND @ToDate
ORDER BY TransactionDate,AdvanceId", DateParameters(request));
        }

        public void SaveAdvance(GstAdvanceEntry entry, string financialYearId, string reference, int userId)
        {
            if (entry == null) throw new ArgumentNullException("entry");
            // A non-integer year text becomes 0.
            int fy = ParseFinancialYearId(financialYearId);
            // A positive AdvanceId updates that entry only while it is still active (Flag A).
            // Editing a soft-deleted entry therefore changes nothing and raises no error. The
            // update can also move the entry to another financial year. Zero or less inserts a new
            // active entry.
            string sql = entry.AdvanceId > 0
                ? @"UPDATE dbo.GstAdvanceLedger SET TransactionDate=@Date,FYearId=@FYearId,PlaceOfSupplyCode=@Pos,
SupplyType=@SupplyType,GstRate=@Rate,TaxableValue=@Taxable,IgstAmount=@Igst,CgstAmount=@Cgst,SgstAmount=@Sgst,
CessAmount=@Cess,IsAdjustment=@Adjustment,OriginalPeriod=@OriginalPeriod,Reference=@Reference,UserId=@UserId
WHERE AdvanceId=@Id AND Flag=N'A'"
                : @"INSERT dbo.GstAdvanceLedger(TransactionDate,FYearId,PlaceOfSupplyCode,SupplyType,GstRate,TaxableValue,
IgstAmount,CgstAmount,SgstAmount,CessAmount,IsAdjustment,OriginalPeriod,Reference,Flag,UserId)
VALUES(@Date,@FYearId,@Pos,@SupplyType,@Rate,@Taxable,@Igst,@Cgst,@Sgst,@Cess,@Adjustment,@OriginalPeriod,@Reference,N'A',@UserId)";
            // The time of day is dropped from TransactionDate. Rates are sent as decimal(9,3) and
            // amounts as decimal(18,2).
            Execute(sql, new SqlParameter("@Id", entry.AdvanceId), new SqlParameter("@Date", entry.TransactionDate.Date), new SqlParameter("@FYearId", fy),
                new SqlParameter("@Pos", entry.PlaceOfSupplyCode ?? string.Empty), new SqlParameter("@SupplyType", entry.SupplyType ?? string.Empty), DecimalParameter("@Rate", entry.GstRate, 9, 3),
                DecimalParameter("@Taxable", entry.TaxableValue, 18, 2), DecimalParameter("@Igst", entry.IgstAmount, 18, 2), DecimalParameter("@Cgst", entry.CgstAmount, 18, 2),
                DecimalParameter("@Sgst", entry.SgstAmount, 18, 2), DecimalParameter("@Cess", entry.CessAmount, 18, 2), new SqlParameter("@Adjustment", entry.IsAdjustment),
                new SqlParameter("@OriginalPeriod", entry.OriginalPeriod ?? string.Empty), new SqlParameter("@Reference", reference ?? string.Empty), new SqlParameter("@UserId", userId));
        }

        public void SoftDeleteAdvance(int advanceId, int userId)
        {
            if (advanceId <= 0) throw new ArgumentException("Select an advance/adjustment row first.");
            // Marks the entry D instead of deleting it. The advance reads in this class filter on
            // Flag A, so the entry drops out of review and of returns. Calling this again on an
            // already deleted id updates nothing.
            Execute("UPDATE dbo.GstAdvanceLedger SET Flag=N'D',UserId=@UserId WHERE AdvanceId=@Id AND Flag=N'A'",
                new SqlParameter("@Id", advanceId), new SqlParameter("@UserId", userId));
        }

        public bool IsSchemaPortalVerified(string schemaVersion)
        {
            // A null version is sent as empty text.
            object result = Scalar("SELECT PortalVerified FROM dbo.GstSchemaProfile WHERE SchemaVersion=@Version",
                new SqlParameter("@Version", schemaVersion ?? string.Empty));
            // When no row matches, ExecuteScalar returns null, and a NULL column comes back as
            // DBNull. Both count as not verified.
            return result != null && result != DBNull.Value && Convert.ToBoolean(result);
        }

        public bool IsDocumentInFiledSnapshot(string gstin, string originalPeriod, string documentType, string documentNumber)
        {
            // True when any filed snapshot for that GSTIN and return period has a link row with
            // the same document type and number, as written by SaveDocumentLinks. Snapshots not
            // marked filed are ignored, and the GSTIN is normalized before the comparison.
            return GstSafe.Integer(Scalar(@"SELECT COUNT(*) FROM dbo.GstReturnSnapshot s
INNER JOIN dbo.GstReturnDocumentLink l ON l.SnapshotId=s.SnapshotId
WHERE s.IsFiled=1 AND s.Gstin=@Gstin AND s.ReturnPeriod=@Period
AND l.DocumentType=@Type AND l.DocumentNumber=@Number",
                new SqlParameter("@Gstin", GstSafe.NormalizeGstin(gstin)), new SqlParameter("@Period", originalPeriod ?? string.Empty),
                new SqlParameter("@Type", documentType ?? string.Empty), new SqlParameter("@Number", documentNumber ?? string.Empty))) > 0;
        }

        public bool HasFiledSnapshot(string gstin, string returnPeriod)
        {
            // Any filed snapshot for the GSTIN and period counts, whatever its ReturnKind.
            return GstSafe.Integer(Scalar("SELECT COUNT(*) FROM dbo.GstReturnSnapshot WHERE IsFiled=1 AND Gstin=@Gstin AND ReturnPeriod=@Period",
                new SqlParameter("@Gstin", GstSafe.NormalizeGstin(gstin)), new SqlParameter("@Period", returnPeriod ?? string.Empty))) > 0;
        }

        public DataTable GetExportHistory(string gstin)
        {
            // A null or empty GSTIN lists snapshots for every GSTIN, newest first. The stored JSON
            // itself is not selected.
            return Query(@"SELECT SnapshotId,ExportId,Gstin,ReturnPeriod,ReturnKind,SchemaVersion,SnapshotHash,IsFiled,Arn,FiledDate,CreatedAt
FROM dbo.GstReturnSnapshot WHERE (@Gstin=N'' OR Gstin=@Gstin) ORDER BY CreatedAt DESC",
                new[] { new SqlParameter("@Gstin", gstin ?? string.Empty) });
        }

        public DataTable GetPortalErrors(string gstin, string returnPeriod)
        {
            // An empty GSTIN or period turns off that filter. Results run from the newest import,
            // and by highest ErrorId within the same import time.
            return Query(@"SELECT ErrorId,SourceFileName,SectionCode,DocumentNumber,FieldName,ErrorCode,ErrorMessage,ImportedAt,Resolved
FROM dbo.GstPortalError WHERE (@Gstin=N'' OR Gstin=@Gstin) AND (@Period=N'' OR ReturnPeriod=@Period)
ORDER BY ImportedAt DESC,ErrorId DESC", new[] { new SqlParameter("@Gstin", gstin ?? string.Empty), new SqlParameter("@Period", returnPeriod ?? string.Empty) });
        }

        public int SaveSnapshot(string exportId, GstReturnRequest request, string gstin, string json, bool isFiled, string arn, DateTime? filedDate, int userId)
        {
            // Stores the exported JSON together with its hash from GstSafe.Sha256Text. Returns the
            // new SnapshotId from SCOPE_IDENTITY, which SaveDocumentLinks and MarkSnapshotFiled
            // then take. The request's ReturnKind is stored as upper-cased text. A snapshot can be
            // saved as already filed with its ARN and date, or marked filed later through
            // MarkSnapshotFiled.
            string hash = GstSafe.Sha256Text(json);
            string sql = @"INSERT dbo.GstReturnSnapshot(ExportId,Gstin,ReturnPeriod,ReturnKind,SchemaVersion,SnapshotJson,SnapshotHash,IsFiled,Arn,FiledDate,CreatedBy)
VALUES(@ExportId,@Gstin,@Period,@Kind,@Version,@Json,@Hash,@Filed,@Arn,@FiledDate,@UserId); SELECT CAST(SCOPE_IDENTITY() AS int);";
            return GstSafe.Integer(Scalar(sql, new SqlParameter("@ExportId", exportId), new SqlParameter("@Gstin", gstin), new SqlParameter("@Period", request.ReturnPeriod),
                new SqlParameter("@Kind", request.ReturnKind.ToString().ToUpperInvariant()), new SqlParameter("@Version", request.SchemaVersion),
                new SqlParameter("@Json", json), new SqlParameter("@Hash", hash), new SqlParameter("@Filed", isFiled), new SqlParameter("@Arn", arn ?? string.Empty),
                new SqlParameter("@FiledDate", filedDate ?? (object)DBNull.Value), new SqlParameter("@UserId", userId)));
        }

        /// <summary>
        /// The tuple items are, in order: section code, document type, document id, document
        /// number, document date and document hash. All inserts share one transaction, so either
        /// every link is stored or none is. An empty sequence commits nothing.
        /// </summary>
        public void SaveDocumentLinks(int snapshotId, IEnumerable<Tuple<string, string, int, string, DateTime, string>> links)
        {
            using (SqlConnection connection = OpenConnection())
            using (SqlTransaction transaction = connection.BeginTransaction())
            {
                foreach (Tuple<string, string, int, string, DateTime, string> item in links)
                {
                    Execute(connection, transaction, @"INSERT dbo.GstReturnDocumentLink(SnapshotId,SectionCode,DocumentType,DocumentId,DocumentNumber,DocumentDate,DocumentHash)
VALUES(@SnapshotId,@Section,@Type,@Id,@Number,@Date,@Hash)",
                        new SqlParameter("@SnapshotId", snapshotId), new SqlParameter("@Section", item.Item1), new SqlParameter("@Type", item.Item2),
                        new SqlParameter("@Id", item.Item3), new SqlParameter("@Number", item.Item4), new SqlParameter("@Date", item.Item5),
                        new SqlParameter("@Hash", item.Item6));
                }
                transaction.Commit();
            }
        }

        public void MarkSnapshotFiled(int snapshotId, string arn, DateTime filedDate, int userId)
        {
            // Runs two statements in one batch. First the snapshot is marked filed. Then MERGE
            // copies its GSTIN, period and kind into GstReturnPeriod, either setting the existing
            // period row to FILED or inserting a new one. The period row keeps only the ARN and
            // export id of the most recent call. If the SnapshotId does not exist, the UPDATE
            // touches nothing and the MERGE source is empty, so nothing changes.
            string sql = @"UPDATE dbo.GstReturnSnapshot SET IsFiled=1,Arn=@Arn,FiledDate=@FiledDate WHERE SnapshotId=@Id;
MERGE dbo.GstReturnPeriod AS target
USING(SELECT Gstin,ReturnPeriod,ReturnKind,ExportId FROM dbo.GstReturnSnapshot WHERE SnapshotId=@Id) AS source
ON target.Gstin=source.Gstin AND target.ReturnPeriod=source.ReturnPeriod AND target.ReturnKind=source.ReturnKind
WHEN MATCHED THEN UPDATE SET Status=N'FILED',Arn=@Arn,FiledDate=@FiledDate,LastExportId=source.ExportId,UpdatedAt=GETDATE(),UpdatedBy=@UserId
WHEN NOT MATCHED THEN INSERT(Gstin,ReturnPeriod,ReturnKind,Status,Arn,FiledDate,LastExportId,UpdatedBy)
VALUES(source.Gstin,source.ReturnPeriod,source.ReturnKind,N'FILED',@Arn,@FiledDate,source.ExportId,@UserId);";
            Execute(sql, new SqlParameter("@Id", snapshotId), new SqlParameter("@Arn", arn ?? string.Empty), new SqlParameter("@FiledDate", filedDate), new SqlParameter("@UserId", userId));
        }

        public void SavePortalErrors(string fileName, string gstin, string period, IEnumerable<GstValidationIssue> issues, string rawJson)
        {
            using (SqlConnection connection = OpenConnection())
            using (SqlTransaction transaction = connection.BeginTransaction())
            {
                // Writes one row per issue, each carrying the file name and the full raw JSON, all
                // in one transaction. An empty issue list commits nothing. Rows are appended with
                // no duplicate check.
                foreach (GstValidationIssue issue in issues)
                {
                    Execute(connection, transaction, @"INSERT dbo.GstPortalError(Gstin,ReturnPeriod,SourceFileName,SectionCode,DocumentNumber,FieldName,ErrorCode,ErrorMessage,RawJson)
VALUES(@Gstin,@Period,@File,@Section,@Document,@Field,@Code,@Message,@Raw)",
                        new SqlParameter("@Gstin", gstin ?? string.Empty), new SqlParameter("@Period", period ?? string.Empty), new SqlParameter("@File", fileName ?? string.Empty),
                        new SqlParameter("@Section", issue.Section ?? string.Empty), new SqlParameter("@Document", issue.DocumentNumber ?? string.Empty),
                        new SqlParameter("@Field", issue.FieldName ?? string.Empty), new SqlParameter("@Code", issue.Code ?? string.Empty),
                        new SqlParameter("@Message", issue.Message ?? string.Empty), new SqlParameter("@Raw", rawJson ?? string.Empty));
                }
                transaction.Commit();
            }
        }

        public int Save2BImport(string gstin, string returnPeriod, string sourceFileName, string sourceHash, IList<Gst2BRecord> records, int userId)
        {
            using (SqlConnection connection = OpenConnection())
            using (SqlTransaction transaction = connection.BeginTransaction())
            {
                // Guards against duplicates: a given GSTIN, period and file hash can be imported
                // only once. The check runs inside the transaction, before any insert.
                using (SqlCommand probe = new SqlCommand("SELECT TOP 1 ImportId FROM dbo.Gst2BImport WHERE Gstin=@Gstin AND ReturnPeriod=@Period AND SourceFileHash=@Hash", connection, transaction))
                {
                    AddParameters(probe, new[] { new SqlParameter("@Gstin", gstin), new SqlParameter("@Period", returnPeriod), new SqlParameter("@Hash", sourceHash) });
                    object existing = probe.ExecuteScalar();
                    if (existing != null && existing != DBNull.Value)
                    {
                        // Rolled back explicitly before throwing. Nothing has been written at this
                        // point.
                        transaction.Rollback();
                        throw new InvalidOperationException("This GSTR-2B file has already been imported for the selected GSTIN and period.");
                    }
                }
                int importId;
                using (SqlCommand insert = new SqlCommand(@"INSERT dbo.Gst2BImport(Gstin,ReturnPeriod,SourceFileName,SourceFileHash,RecordCount,ImportedBy)
VALUES(@Gstin,@Period,@File,@Hash,@Count,@UserId); SELECT CAST(SCOPE_IDENTITY() AS int);", connection, transaction))
                {
                    // RecordCount is the list size, or 0 for a null list; in that case only the
                    // header row is stored.
                    AddParameters(insert, new[] { new SqlParameter("@Gstin", gstin), new SqlParameter("@Period", returnPeriod), new SqlParameter("@File", sourceFileName), new SqlParameter("@Hash", sourceHash),
                        new SqlParameter("@Count", records == null ? 0 : records.Count), new SqlParameter("@UserId", userId) });
                    importId = Convert.ToInt32(insert.ExecuteScalar(), CultureInfo.InvariantCulture);
                }
                if (records != null)
                {
                    // RowNumber is 1-based and follows list order, so the third record becomes row
                    // 3.
                    int row = 0;
                    foreach (Gst2BRecord record in records)
                    {
                        row++;
                        using (SqlCommand line = new SqlCommand(@"INSERT dbo.Gst2BImportLine(ImportId,RowNumber,SourceSection,SupplierGstin,SupplierName,DocumentType,DocumentNumber,DocumentDate,InvoiceValue,TaxableValue,Igst,Cgst,Sgst,Cess,PlaceOfSupplyCode,ReverseCharge,RawJson)
VALUES(@ImportId,@Row,@Section,@Gstin,@Name,@Type,@Number,@Date,@InvoiceValue,@Taxable,@Igst,@Cgst,@Sgst,@Cess,@Pos,@Rcm,@Raw); SELECT CAST(SCOPE_IDENTITY() AS int);", connection, transaction))
                        {
                            AddParameters(line, new[] { new SqlParameter("@ImportId", importId), new SqlParameter("@Row", row), new SqlParameter("@Section", record.SourceSection ?? string.Empty),
                                new SqlParameter("@Gstin", record.SupplierGstin ?? string.Empty), new SqlParameter("@Name", record.SupplierName ?? string.Empty),
                                new SqlParameter("@Type", record.DocumentType ?? string.Empty), new SqlParameter("@Number", record.DocumentNumber ?? string.Empty),
                                new SqlParameter("@Date", record.DocumentDate ?? (object)DBNull.Value), DecimalParameter("@InvoiceValue", record.InvoiceValue, 18, 2),
                                DecimalParameter("@Taxable", record.TaxableValue, 18, 2), DecimalParameter("@Igst", record.Igst, 18, 2), DecimalParameter("@Cgst", record.Cgst, 18, 2),
                                DecimalParameter("@Sgst", record.Sgst, 18, 2), DecimalParameter("@Cess", record.Cess, 18, 2), new SqlParameter("@Pos", record.PlaceOfSupplyCode ?? string.Empty),
                                new SqlParameter("@Rcm", record.ReverseCharge ?? string.Empty), new SqlParameter("@Raw", record.RawJson ?? string.Empty) });
                            // The new ImportLineId is written back onto the caller's record.
                            // Save2BMatches skips any match whose portal record still has an id of
                            // zero or less, so records must pass through here before their matches
                            // are saved.
                            record.ImportLineId = Convert.ToInt32(line.ExecuteScalar(), CultureInfo.InvariantCulture);
                        }
                    }
                }
                // The header and all lines commit together. The returned ImportId identifies the
                // batch.
                transaction.Commit();
                return importId;
            }
        }

        public void Save2BMatches(IList<Gst2BMatchResult> matches, int userId)
        {
            // A null list does nothing and opens no connection.
            if (matches == null) return;
            using (SqlConnection connection = OpenConnection())
            using (SqlTransaction transaction = connection.BeginTransaction())
            {
                foreach (Gst2BMatchResult match in matches)
                {
                    // A match whose portal line has no stored id has nothing to reference and is
                    // skipped without error.
                    if (match.PortalRecord == null || match.PortalRecord.ImportLineId <= 0) continue;
                    // Rows are appended, never replaced; GetItcReview reads only the newest match
                    // per line by MatchId. A match with no book record stores a NULL PurchaseId.
                    Execute(connection, transaction, @"INSERT dbo.Gst2BMatch(ImportLineId,PurchaseId,MatchStatus,TaxableDifference,TaxDifference,Notes,MatchedBy)
VALUES(@LineId,@PurchaseId,@Status,@TaxableDifference,@TaxDifference,@Notes,@UserId)",
                        new SqlParameter("@LineId", match.PortalRecord.ImportLineId), new SqlParameter("@PurchaseId", match.BookRecord == null ? (object)DBNull.Value : match.BookRecord.PurchaseId),
                        new SqlParameter("@Status", match.MatchStatus ?? string.Empty), DecimalParameter("@TaxableDifference", match.TaxableDifference, 18, 2), DecimalParameter("@TaxDifference", match.TaxDifference, 18, 2),
                        new SqlParameter("@Notes", match.Notes ?? string.Empty), new SqlParameter("@UserId", userId));
                }
                transaction.Commit();
            }
        }

        public void SaveItcDecision(int importLineId, string status, decimal igst, decimal cgst, decimal sgst, decimal cess, string reason, int userId)
        {
            // An id of zero or less is rejected before any SQL runs.
            if (importLineId <= 0) throw new ArgumentException("Select an imported GSTR-2B row.");
            // Each decision is a new row, so earlier decisions stay as history, and GetItcReview
            // shows only the one with the highest DecisionId. A null status is stored as REVIEW,
            // the same default the review query shows for lines with no decision.
            Execute(@"INSERT dbo.GstItcDecision(ImportLineId,ItcStatus,Igst,Cgst,Sgst,Cess,Reason,DecisionBy)
VALUES(@LineId,@Status,@Igst,@Cgst,@Sgst,@Cess,@Reason,@UserId)",
                new SqlParameter("@LineId", importLineId), new SqlParameter("@Status", status ?? "REVIEW"), DecimalParameter("@Igst", igst, 18, 2),
                DecimalParameter("@Cgst", cgst, 18, 2), DecimalParameter("@Sgst", sgst, 18, 2), DecimalParameter("@Cess", cess, 18, 2),
                new SqlParameter("@Reason", reason ?? string.Empty), new SqlParameter("@UserId", userId));
        }

        public DataTable GetItcReview(string gstin, string returnPeriod)
        {
            // Returns one row per imported line for the GSTIN and period, across every import of
            // that period. The two OUTER APPLY blocks pick the latest match and the latest
            // decision for each line. With none, the statuses default to NOT_MATCHED and REVIEW,
            // and the decision amounts fall back to the line's own tax. For example, a line with
            // IGST 18.00 and no decision shows DecisionIgst 18.00.
            return Query(@"SELECT l.ImportLineId,l.SupplierGstin,l.SupplierName,l.DocumentNumber,l.DocumentDate,l.TaxableValue,l.Igst,l.Cgst,l.Sgst,l.Cess,
ISNULL(m.MatchStatus,N'NOT_MATCHED') AS MatchStatus,ISNULL(d.ItcStatus,N'REVIEW') AS ItcStatus,
ISNULL(d.Igst,l.Igst) AS DecisionIgst,ISNULL(d.Cgst,l.Cgst) AS DecisionCgst,ISNULL(d.Sgst,l.Sgst) AS DecisionSgst,ISNULL(d.Cess,l.Cess) AS DecisionCess,d.Reason
FROM dbo.Gst2BImport i INNER JOIN dbo.Gst2BImportLine l ON l.ImportId=i.ImportId
OUTER APPLY(SELECT TOP 1 MatchStatus FROM dbo.Gst2BMatch x WHERE x.ImportLineId=l.ImportLineId ORDER BY MatchId DESC)m
OUTER APPLY(SELECT TOP 1 ItcStatus,Igst,Cgst,Sgst,Cess,Reason FROM dbo.GstItcDecision x WHERE x.ImportLineId=l.ImportLineId ORDER BY DecisionId DESC)d
WHERE i.Gstin=@Gstin AND i.ReturnPeriod=@Period ORDER BY l.SupplierGstin,l.DocumentDate,l.DocumentNumber",
                new[] { new SqlParameter("@Gstin", gstin ?? string.Empty), new SqlParameter("@Period", returnPeriod ?? string.Empty) });
        }

        void LoadInvoices(GstReturnData data, Dictionary<int, GstProductProfile> productsById, Dictionary<string, GstProductProfile> productsByName, Dictionary<string, GstDocumentMetadata> metadata)
        {
            // Checks the schema first. Without a Pid column, every line gets product id 0 and
            // MapLine falls back to the item-name lookup. Without CessGstAmt, the header cess is
            // the constant 0.
            bool hasProductId = ColumnExists("BillDtls", "Pid");
            bool hasInvoiceCess = ColumnExists("Bill", "CessGstAmt");
            string productIdExpression = hasProductId ? "ISNULL(d.Pid,0)" : "0";
            string headerCessExpression = hasInvoiceCess ? SqlNumber("b.CessGstAmt") : "0";
            // Returns one row per bill line, joined on bill number and year, with active bills and
            // active lines only. The order brings each bill's rows together and keeps them in
            // detail order. Header columns repeat on every row but are read only from a bill's
            // first row.
            string sql = @"SELECT b.Billid,b.BillNo,b.Billdate,b.FYearId,b.Custid,b.StateType,b.StateName,b.Flag,
c.Custname,c.Gstinnumber," + SqlNumber("b.Finalbillamt") + @" AS InvoiceValue," + SqlNumber("b.OtherCharges") + @" AS OtherCharges,
" + SqlNumber("b.RoundOffValue") + @" AS RoundOff," + headerCessExpression + @" AS HeaderCess,
d.Id AS DetailId," + productIdExpression + @" AS ProductId,d.Itemname,d.ItemDesc,d.UOM,d.HSN,
" + SqlNumber("d.Qty") + @" AS Qty," + SqlNumber("d.TaxableAmt") + @" AS TaxableAmt,
" + SqlNumber("d.GSTrate") + @" AS GstRate," + SqlNumber("d.GSTamt") + @" AS GstAmount,
" + SqlNumber("d.TotalAmt") + @" AS LineValue
FROM dbo.Bill b
INNER JOIN dbo.BillDtls d ON d.BillNo=b.BillNo AND d.FYearId=b.FYearId
LEFT JOIN dbo.CustomerMaster c ON c.Custid=b.Custid
WHERE b.FYearId=@FYearId AND d.FYearId=@FYearId AND b.Flag=N'A' AND d.Flag=N'A'
AND CAST(b.Billdate AS date) BETWEEN @FromDate AND @ToDate
ORDER BY b.Billdate,b.Billid,d.Id";
            DataTable rows = Query(sql, DateParameters(data.Request));
            Dictionary<int, GstInvoice> invoices = new Dictionary<int, GstInvoice>();
            foreach (DataRow row in rows.Rows)
            {
                int billId = GstSafe.Integer(row["Billid"]);
                GstInvoice invoice;
                GstInvoiceLine item;
                // The first row for a bill creates the invoice, and later rows only add lines. A
                // null bill date falls back to the request's FromDate, and the invoice gets its
                // metadata, or a default, from the shared map.
                if (!invoices.TryGetValue(billId, out invoice))
                {
                    DateTime date = GstSafe.Date(row["Billdate"]) ?? data.Request.FromDate;
                    invoice = new GstInvoice { BillId = billId, BillNumber = GstSafe.Text(row["BillNo"]), BillDate = date,
                        FinancialYearId = GstSafe.Text(row["FYearId"]), CustomerId = GstSafe.Integer(row["Custid"]),
                        CustomerName = GstSafe.Text(row["Custname"]), CustomerGstin = GstSafe.NormalizeGstin(GstSafe.Text(row["Gstinnumber"])),
                        StateType = GstSafe.Text(row["StateType"]), StateName = GstSafe.Text(row["StateName"]),
                        InvoiceValue = GstSafe.Money(GstSafe.Decimal(row["InvoiceValue"])), OtherCharges = GstSafe.Money(GstSafe.Decimal(row["OtherCharges"])),
                        RoundOff = GstSafe.Money(GstSafe.Decimal(row["RoundOff"])), Flag = GstSafe.Text(row["Flag"]),
                        Metadata = GetMetadata(metadata, "SALE", billId, data.Request.FinancialYearId) };
                    invoices.Add(billId, invoice);
                }
                item = MapLine(row, productsById, productsByName);
                // The bill's cess is a header amount; it is put on the bill's first line. A zero
                // cess leaves the line's 0 as it is.
                decimal headerCess = GstSafe.Money(GstSafe.Decimal(row["HeaderCess"]));
                if (invoice.Lines.Count == 0 && headerCess != 0m) item.CessAmount = headerCess;
                invoice.Lines.Add(item);
            }
            // Invoices are sorted by date, then by bill number as text, so within one day B10
            // comes before B9.
            data.Invoices.AddRange(invoices.Values.OrderBy(i => i.BillDate).ThenBy(i => i.BillNumber));
        }

        void LoadCreditDebitNotes(GstReturnData data, Dictionary<int, GstProductProfile> productsById, Dictionary<string, GstProductProfile> productsByName, Dictionary<string, GstDocumentMetadata> metadata)
        {
            // Both note tables must exist; otherwise the return carries no notes.
            if (!TableExists("BillCreditDebitNote") || !TableExists("BillDtlsCreditDebitNote")) return;
            // The LEFT JOIN keeps notes that have no detail rows, and the d.Id IS NULL test stops
            // the active-line filter from dropping them. ProductId is the constant 0 and ItemDesc
            // is empty, so note lines find their product only by item name.
            string sql = @"SELECT n.CreditDebitNoteNo,n.Billid,n.Custid,n.Finalbillamt,n.CreditDebitAmount,n.Flag,
n.ReasonForIssuingNote,n.NatureofDocument,n.CrDrDate,n.Billdate,n.StateType,n.CrDrType,c.Custname,c.Gstinnumber,
d.Id AS DetailId,0 AS ProductId,d.Itemname,N'' AS ItemDesc,d.UOM,d.HSN,
" + SqlNumber("d.Qty") + @" AS Qty," + SqlNumber("d.TaxableAmt") + @" AS TaxableAmt,
" + SqlNumber("d.GSTrate") + @" AS GstRate," + SqlNumber("d.GSTamt") + @" AS GstAmount,
" + SqlNumber("d.TotalAmt") + @" AS LineValue
FROM dbo.BillCreditDebitNote n
LEFT JOIN dbo.BillDtlsCreditDebitNote d ON d.CreditDebitNoteNo=n.CreditDebitNoteNo AND d.FYearId=n.FYearId
LEFT JOIN dbo.CustomerMaster c ON c.Custid=n.Custid
WHERE n.FYearId=@FYearId AND n.Flag=N'A' AND (d.Id IS NULL OR d.Flag=N'A')
AND CAST(n.CrDrDate AS date) BETWEEN @FromDate AND @ToDate
ORDER BY n.CrDrDate,n.CreditDebitNoteNo,d.Id";
            DataTable rows = Query(sql, DateParameters(data.Request));
            Dictionary<int, GstCreditDebitNote> notes = new Dictionary<int, GstCreditDebitNote>();
            foreach (DataRow row in rows.Rows)
            {
                int noteId = GstSafe.Integer(row["CreditDebitNoteNo"]);
                GstCreditDebitNote note;
                if (!notes.TryGetValue(noteId, out note))
                {
                    // OriginalBillNumber holds the referenced Billid as text. NoteNumber is CN
                    // followed by the id, so note 42 becomes CN42, the same form the review query
                    // shows. NoteValue comes from CreditDebitAmount.
                    string originalBill = GstSafe.Text(row["Billid"]);
                    note = new GstCreditDebitNote { NoteId = noteId, NoteNumber = "CN" + noteId.ToString(CultureInfo.InvariantCulture),
                        NoteDate = GstSafe.Date(row["CrDrDate"]) ?? data.Request.FromDate, NoteType = GstSafe.Text(row["CrDrType"]),
                        Reason = GstSafe.Text(row["ReasonForIssuingNote"]), OriginalBillNumber = originalBill,
                        OriginalBillDate = GstSafe.Date(row["Billdate"]), CustomerId = GstSafe.Integer(row["Custid"]),
                        CustomerName = GstSafe.Text(row["Custname"]), CustomerGstin = GstSafe.NormalizeGstin(GstSafe.Text(row["Gstinnumber"])),
                        StateType = GstSafe.Text(row["StateType"]), NoteValue = GstSafe.Money(GstSafe.Decimal(row["CreditDebitAmount"])), Flag = GstSafe.Text(row["Flag"]),
                        Metadata = GetMetadata(metadata, "SALE_NOTE", noteId, data.Request.FinancialYearId) };
                    notes.Add(noteId, note);
                }
                // A note with no detail row produces one joined row with a NULL DetailId, which
                // adds no line. Such a note keeps an empty Lines list.
                if (row["DetailId"] != DBNull.Value) note.Lines.Add(MapLine(row, productsById, productsByName));
            }
            // Notes are sorted by date, then by CN number as text.
            data.CreditDebitNotes.AddRange(notes.Values.OrderBy(n => n.NoteDate).ThenBy(n => n.NoteNumber));
        }

        void LoadAdvances(GstReturnData data)
        {
            // The table is optional; without it the return carries no advances.
            if (!TableExists("GstAdvanceLedger")) return;
            string sql = @"SELECT AdvanceId,TransactionDate,PlaceOfSupplyCode,SupplyType,GstRate,TaxableValue,IgstAmount,CgstAmount,SgstAmount,CessAmount,IsAdjustment,OriginalPeriod
FROM dbo.GstAdvanceLedger WHERE FYearId=@FYearId AND Flag=N'A' AND TransactionDate BETWEEN @FromDate AND @ToDate ORDER BY TransactionDate,AdvanceId";
            DataTable rows = Query(sql, DateParameters(data.Request));
            foreach (DataRow row in rows.Rows)
            {
                // A null date falls back to FromDate. GstRate is kept as read, while the amounts
                // pass through GstSafe.Money.
                data.Advances.Add(new GstAdvanceEntry { AdvanceId = GstSafe.Integer(row["AdvanceId"]), TransactionDate = GstSafe.Date(row["TransactionDate"]) ?? data.Request.FromDate,
                    PlaceOfSupplyCode = GstSafe.Text(row["PlaceOfSupplyCode"]), SupplyType = GstSafe.Text(row["SupplyType"]), GstRate = GstSafe.Decimal(row["GstRate"]),
                    TaxableValue = GstSafe.Money(GstSafe.Decimal(row["TaxableValue"])), IgstAmount = GstSafe.Money(GstSafe.Decimal(row["IgstAmount"])),
                    CgstAmount = GstSafe.Money(GstSafe.Decimal(row["CgstAmount"])), SgstAmount = GstSafe.Money(GstSafe.Decimal(row["SgstAmount"])),
                    CessAmount = GstSafe.Money(GstSafe.Decimal(row["CessAmount"])), IsAdjustment = Convert.ToBoolean(row["IsAdjustment"]),
                    OriginalPeriod = GstSafe.Text(row["OriginalPeriod"]) });
            }
        }

        List<GstDocumentSeries> LoadDocumentSeries(GstReturnRequest request)
        {
            // There is no Flag filter here, so every bill in the range is read and cancelled bills
            // count in TotalIssued. Rows arrive in Billid order, which decides each series' first
            // and last number.
            DataTable rows = Query("SELECT BillNo,Flag FROM dbo.Bill WHERE FYearId=@FYearId AND CAST(Billdate AS date) BETWEEN @FromDate AND @ToDate ORDER BY Billid", DateParameters(request));
            Dictionary<string, List<DataRow>> groups = new Dictionary<string, List<DataRow>>(StringComparer.OrdinalIgnoreCase);
            foreach (DataRow row in rows.Rows)
            {
                string number = GstSafe.Text(row["BillNo"]);
                // The prefix is everything before the trailing digits, so S-0045 gives prefix S-.
                // A number with no trailing digits is its own prefix and forms its own series. An
                // all-digit number has an empty prefix and joins the other all-digit numbers.
                // Prefixes compare case-insensitively.
                Match match = Regex.Match(number, "^(.*?)([0-9]+)$");
                string prefix = match.Success ? match.Groups[1].Value : number;
                List<DataRow> list;
                if (!groups.TryGetValue(prefix, out list)) { list = new List<DataRow>(); groups.Add(prefix, list); }
                list.Add(row);
            }
            List<GstDocumentSeries> series = new List<GstDocumentSeries>();
            foreach (KeyValuePair<string, List<DataRow>> group in groups)
            {
                // Any flag other than A, in any case, counts as cancelled. For example, bills S-1
                // to S-5 with S-3 flagged D give From S-1, To S-5, Total 5, Cancelled 1 and Net 4.
                // From and To are the first and last bills by Billid, not the lowest and highest
                // numbers.
                int cancelled = group.Value.Count(row => !string.Equals(GstSafe.Text(row["Flag"]), "A", StringComparison.OrdinalIgnoreCase));
                series.Add(new GstDocumentSeries { DocumentType = "Invoices for outward supply", FromNumber = GstSafe.Text(group.Value.First()["BillNo"]),
                    ToNumber = GstSafe.Text(group.Value.Last()["BillNo"]), TotalIssued = group.Value.Count, Cancelled = cancelled, NetIssued = group.Value.Count - cancelled });
            }
            return series;
        }

        GstInvoiceLine MapLine(DataRow row, Dictionary<int, GstProductProfile> productsById, Dictionary<string, GstProductProfile> productsByName)
        {
            int productId = GstSafe.Integer(row["ProductId"]);
            string itemName = GstSafe.Text(row["Itemname"]);
            GstProductProfile profile = null;
            // A positive product id is looked up first. The case-insensitive item-name lookup is
            // tried only when that finds nothing.
            if (productId > 0) productsById.TryGetValue(productId, out profile);
            if (profile == null && !string.IsNullOrEmpty(itemName)) productsByName.TryGetValue(itemName, out profile);
            // The line's own HSN takes precedence over the profile's. UQC, supply type and
            // taxability come only from the profile, with UNKNOWN when no profile is found.
            string hsn = GstSafe.Text(row["HSN"]);
            // Cess is always 0 here; LoadInvoices may replace it on an invoice's first line.
            // Description is read only when the result has an ItemDesc column.
            // ProductProfileConfirmed is false without a profile.
            return new GstInvoiceLine
            {
                DetailId = GstSafe.Integer(row["DetailId"]), ProductId = productId > 0 ? productId : profile == null ? 0 : profile.ProductId,
                ItemName = itemName, Description = row.Table.Columns.Contains("ItemDesc") ? GstSafe.Text(row["ItemDesc"]) : string.Empty,
                HsnSac = !string.IsNullOrEmpty(hsn) ? hsn : profile == null ? string.Empty : profile.HsnSac,
                Uom = GstSafe.Text(row["UOM"]), Uqc = profile == null ? string.Empty : profile.Uqc,
                SupplyType = profile == null ? "UNKNOWN" : NormalizeSupplyType(profile.SupplyType), Taxability = profile == null ? "UNKNOWN" : NormalizeTaxability(profile.Taxability),
                Quantity = GstSafe.Quantity(GstSafe.Decimal(row["Qty"])), TaxableValue = GstSafe.Money(GstSafe.Decimal(row["TaxableAmt"])),
                GstRate = GstSafe.Decimal(row["GstRate"]), GstAmount = GstSafe.Money(GstSafe.Decimal(row["GstAmount"])), LineValue = GstSafe.Money(GstSafe.Decimal(row["LineValue"])),
                CessAmount = 0m, ProductProfileConfirmed = profile != null && profile.IsConfirmed
            };
        }

        void LoadProductProfileLookups(out Dictionary<int, GstProductProfile> byId, out Dictionary<string, GstProductProfile> byName)
        {
            // Reads every product, deleted ones included, so a line naming a deleted product can
            // still find it. Active products sort first, then products by descending Id.
            const string sql = @"SELECT p.Id,p.Itemname,p.HSN,p.GST,p.UOM,gp.HsnSac,gp.Uqc,gp.SupplyType,gp.Taxability,gp.GstRate,gp.CessRate,gp.EffectiveFrom,gp.IsConfirmed,m.Uqc AS MappedUqc
FROM dbo.ProductDtls p
LEFT JOIN dbo.GstProductProfile gp ON gp.ProductId=p.Id
LEFT JOIN dbo.GstUomMapping m ON LOWER(LTRIM(RTRIM(ISNULL(p.UOM,N''))))=LOWER(m.LocalUom)
ORDER BY CASE WHEN ISNULL(p.Flag,N'A')=N'A' THEN 0 ELSE 1 END,p.Id DESC";
            DataTable rows = Query(sql, null);
            byId = new Dictionary<int, GstProductProfile>();
            byName = new Dictionary<string, GstProductProfile>(StringComparer.OrdinalIgnoreCase);
            foreach (DataRow row in rows.Rows)
            {
                // Falls back when the GST profile is absent or blank. HSN/SAC comes from the
                // product's HSN and UQC from the UOM mapping. The rate comes from the product's
                // GST column when GstRate is NULL. Supply type and taxability become UNKNOWN.
                // Without a profile row, IsConfirmed is false.
                GstProductProfile profile = new GstProductProfile
                {
                    ProductId = GstSafe.Integer(row["Id"]), ItemName = GstSafe.Text(row["Itemname"]),
                    HsnSac = string.IsNullOrEmpty(GstSafe.Text(row["HsnSac"])) ? GstSafe.Text(row["HSN"]) : GstSafe.Text(row["HsnSac"]),
                    Uqc = string.IsNullOrEmpty(GstSafe.Text(row["Uqc"])) ? GstSafe.Text(row["MappedUqc"]) : GstSafe.Text(row["Uqc"]),
                    SupplyType = string.IsNullOrEmpty(GstSafe.Text(row["SupplyType"])) ? "UNKNOWN" : GstSafe.Text(row["SupplyType"]),
                    Taxability = string.IsNullOrEmpty(GstSafe.Text(row["Taxability"])) ? "UNKNOWN" : GstSafe.Text(row["Taxability"]),
                    GstRate = row["GstRate"] == DBNull.Value ? GstSafe.Decimal(row["GST"]) : GstSafe.Decimal(row["GstRate"]),
                    CessRate = GstSafe.Decimal(row["CessRate"]), EffectiveFrom = GstSafe.Date(row["EffectiveFrom"]),
                    IsConfirmed = row["IsConfirmed"] != DBNull.Value && Convert.ToBoolean(row["IsConfirmed"]) };
                byId[profile.ProductId] = profile;
                // The first name wins, which given the query order is the active product with the
                // highest Id. For example, products named Rice with id 3 active and id 7 deleted
                // map Rice to id 3.
                if (!byName.ContainsKey(profile.ItemName)) byName.Add(profile.ItemName, profile);
            }
        }

        Dictionary<string, GstDocumentMetadata> LoadDocumentMetadata(string financialYearId)
        {
            // Reads only the requested financial year; a non-integer year text becomes 0.
            DataTable rows = Query(@"SELECT DocumentType,DocumentId,FYearId,PlaceOfSupplyCode,SupplyCategory,ReverseCharge,EcommerceGstin,Section9_5,ExportType,
ShippingBillNumber,ShippingBillDate,PortCode,OriginalPeriod,OriginalDocumentNumber,OriginalDocumentDate
FROM dbo.GstDocumentMeta WHERE FYearId=@FYearId",
                new[] { new SqlParameter("@FYearId", ParseFinancialYearId(financialYearId)) });
            Dictionary<string, GstDocumentMetadata> map = new Dictionary<string, GstDocumentMetadata>(StringComparer.OrdinalIgnoreCase);
            foreach (DataRow row in rows.Rows)
            {
                GstDocumentMetadata meta = new GstDocumentMetadata { DocumentType = GstSafe.Text(row["DocumentType"]), DocumentId = GstSafe.Integer(row["DocumentId"]),
                    FinancialYearId = GstSafe.Text(row["FYearId"]), PlaceOfSupplyCode = GstSafe.Text(row["PlaceOfSupplyCode"]), SupplyCategory = GstSafe.Text(row["SupplyCategory"]),
                    ReverseCharge = Convert.ToBoolean(row["ReverseCharge"]), EcommerceGstin = GstSafe.NormalizeGstin(GstSafe.Text(row["EcommerceGstin"])),
                    Section9_5 = Convert.ToBoolean(row["Section9_5"]), ExportType = GstSafe.Text(row["ExportType"]), ShippingBillNumber = GstSafe.Text(row["ShippingBillNumber"]),
                    ShippingBillDate = GstSafe.Date(row["ShippingBillDate"]), PortCode = GstSafe.Text(row["PortCode"]), OriginalPeriod = GstSafe.Text(row["OriginalPeriod"]),
                    OriginalDocumentNumber = GstSafe.Text(row["OriginalDocumentNumber"]), OriginalDocumentDate = GstSafe.Date(row["OriginalDocumentDate"]) };
                // Keyed through MetadataKey, so GetMetadata can find a document by type, id and
                // year. A later row with the same key replaces an earlier one.
                map[MetadataKey(meta.DocumentType, meta.DocumentId, meta.FinancialYearId)] = meta;
            }
            return map;
        }

        GstDocumentMetadata GetMetadata(Dictionary<string, GstDocumentMetadata> metadata, string type, int id, string financialYearId)
        {
            GstDocumentMetadata value;
            if (metadata.TryGetValue(MetadataKey(type, id, financialYearId), out value)) return value;
            // A document with no stored metadata gets a new default with REGULAR category. The
            // default is not added to the map, so each miss gets its own instance.
            return new GstDocumentMetadata { DocumentType = type, DocumentId = id, FinancialYearId = financialYearId, SupplyCategory = "REGULAR" };
        }

        /// <summary>
        /// Builds TYPE|id|year, so type sale, id 12 and year text 3 give SALE|12|3. The type is
        /// upper-cased and the dictionary also ignores case. The year text is used exactly as
        /// given, so the year read from the database and the request's year must be written the
        /// same way to match.
        /// </summary>
        static string MetadataKey(string type, int id, string financialYearId) { return (type ?? string.Empty).ToUpperInvariant() + "|" + id.ToString(CultureInfo.InvariantCulture) + "|" + (financialYearId ?? string.Empty); }
        /// <summary>
        /// SERVICE maps to SERVICES and blank text to UNKNOWN. Anything else is trimmed and
        /// upper-cased, so " goods " becomes GOODS.
        /// </summary>
        static string NormalizeSupplyType(string value) { return string.Equals(value, "SERVICE", StringComparison.OrdinalIgnoreCase) ? "SERVICES" : string.IsNullOrWhiteSpace(value) ? "UNKNOWN" : value.Trim().ToUpperInvariant(); }
        /// <summary>
        /// NIL_RATED maps to NIL and blank text to UNKNOWN. Anything else is trimmed and
        /// upper-cased, so "exempt" becomes EXEMPT.
        /// </summary>
        static string NormalizeTaxability(string value) { return string.Equals(value, "NIL_RATED", StringComparison.OrdinalIgnoreCase) ? "NIL" : string.IsNullOrWhiteSpace(value) ? "UNKNOWN" : value.Trim().ToUpperInvariant(); }
        public string GetStateCodeByName(string stateName)
        {
            // Blank input returns empty text without running a query.
            if (string.IsNullOrWhiteSpace(stateName)) return string.Empty;
            // Spaces are removed and both sides are lower-cased, so "Tamil Nadu" and "tamilnadu"
            // match the same active state.
            return GstSafe.Text(Scalar(@"SELECT TOP 1 StateCode FROM dbo.GstStateMaster
WHERE LOWER(REPLACE(StateName,N' ',N''))=LOWER(REPLACE(@Name,N' ',N'')) AND IsActive=1", new SqlParameter("@Name", stateName.Trim())));
        }

        public DataTable GetUqcMaster()
        {
            return Query("SELECT Uqc,Description FROM dbo.GstUqcMaster WHERE IsActive=1 ORDER BY Uqc", null);
        }

        public DataTable GetStateMaster()
        {
            // DisplayName joins code and name as "code - name". Only active states are returned,
            // ordered by code.
            return Query("SELECT StateCode,StateName,StateCode+N' - '+StateName AS DisplayName FROM dbo.GstStateMaster WHERE IsActive=1 ORDER BY StateCode", null);
        }

        public DataTable GetRateMaster()
        {
            return Query("SELECT GstRate FROM dbo.GstRateMaster WHERE IsActive=1 ORDER BY GstRate", null);
        }

        SqlParameter[] DateParameters(GstReturnRequest request)
        {
            // Builds a new array on every call, because a SqlParameter cannot belong to two
            // commands. The dates lose their time of day, so BETWEEN against a date cast covers
            // FromDate to ToDate inclusive.
            return new[] { new SqlParameter("@FYearId", ParseFinancialYearId(request.FinancialYearId)), new SqlParameter("@FromDate", request.FromDate.Date), new SqlParameter("@ToDate", request.ToDate.Date) };
        }

        /// <summary>
        /// Parses with invariant culture. Null, blank or non-numeric text such as FY1 gives 0
        /// instead of throwing.
        /// </summary>
        static int ParseFinancialYearId(string value) { int id; return int.TryParse(value, NumberStyles.Integer, CultureInfo.InvariantCulture, out id) ? id : 0; }
        /// <summary>
        /// Builds SQL that turns a column into decimal(18,4), or 0 if it cannot. NULL, text that
        /// ISNUMERIC rejects and text that TRY_CONVERT cannot read all become 0, so '12.5' gives
        /// 12.5000 and 'abc' gives 0. The expression is pasted into the SQL text twice, so only
        /// fixed column expressions from this class belong here.
        /// </summary>
        static string SqlNumber(string expression) { return "CASE WHEN ISNUMERIC(CONVERT(nvarchar(100),ISNULL(" + expression + ",0)))=1 THEN ISNULL(TRY_CONVERT(decimal(18,4)," + expression + "),0) ELSE 0 END"; }

        bool TableExists(string tableName)
        {
            // Matches the bare table name in any schema, since TABLE_SCHEMA is not filtered.
            return GstSafe.Integer(Scalar("SELECT COUNT(1) FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME=@TableName", new SqlParameter("@TableName", tableName))) > 0;
        }

        bool ColumnExists(string tableName, string columnName)
        {
            // Matches the bare table and column names in any schema.
            return GstSafe.Integer(Scalar(@"SELECT COUNT(1) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME=@TableName AND COLUMN_NAME=@ColumnName",
                new SqlParameter("@TableName", tableName), new SqlParameter("@ColumnName", columnName))) > 0;
        }

        DataTable Query(string sql, IEnumerable<SqlParameter> parameters)
        {
            // Opens a new connection per call. The connection closes when the using block ends,
            // before the filled table is returned.
            using (SqlConnection connection = OpenConnection())
            using (SqlCommand command = new SqlCommand(sql, connection))
            {
                // Every command in this class uses the same 180-second timeout.
                command.CommandTimeout = 180;
                AddParameters(command, parameters);
                using (SqlDataAdapter adapter = new SqlDataAdapter(command))
                {
                    DataTable table = new DataTable();
                    adapter.Fill(table);
                    return table;
                }
            }
        }

        object Scalar(string sql, params SqlParameter[] parameters)
        {
            using (SqlConnection connection = OpenConnection())
            using (SqlCommand command = new SqlCommand(sql, connection))
            {
                command.CommandTimeout = 180;
                AddParameters(command, parameters);
                // Returns the first column of the first row. The result is null when there are no
                // rows and DBNull when the value is NULL, so callers check for both.
                return command.ExecuteScalar();
            }
        }

        void Execute(string sql, params SqlParameter[] parameters)
        {
            // Runs one statement on its own connection, with no explicit transaction.
            using (SqlConnection connection = OpenConnection())
            using (SqlCommand command = new SqlCommand(sql, connection))
            {
                command.CommandTimeout = 180;
                AddParameters(command, parameters);
                command.ExecuteNonQuery();
            }
        }

        static void Execute(SqlConnection connection, SqlTransaction transaction, string sql, params SqlParameter[] parameters)
        {
            // Used by the multi-row saves. The command is given the pending transaction, because
            // SqlClient refuses to run a command without it while the connection has a local
            // transaction open.
            using (SqlCommand command = new SqlCommand(sql, connection, transaction))
            {
                command.CommandTimeout = 180;
                AddParameters(command, parameters);
                command.ExecuteNonQuery();
            }
        }

        SqlConnection OpenConnection()
        {
            SqlConnection connection = new SqlConnection(connectionString);
            // Returns an open connection that the caller owns and must dispose; every caller here
            // wraps it in using.
            connection.Open();
            return connection;
        }

        static void AddParameters(SqlCommand command, IEnumerable<SqlParameter> parameters)
        {
            // A null sequence adds nothing, which is how Query(sql, null) runs SQL without
            // parameters.
            if (parameters == null) return;
            foreach (SqlParameter parameter in parameters) command.Parameters.Add(parameter);
        }

        static SqlParameter DecimalParameter(string name, decimal value, byte precision, byte scale)
        {
            // Fixes the SQL type, precision and scale rather than letting SqlClient infer them
            // from the value. This class uses (18,2) for money and (9,3) for rates.
            return new SqlParameter(name, SqlDbType.Decimal) { Precision = precision, Scale = scale, Value = value };
        }
    }
}
