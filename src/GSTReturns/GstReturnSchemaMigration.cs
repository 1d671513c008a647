/*
 * Creates the GST return tables and fills their master and starting data on SQL Server, all inside
 * one transaction. EnsureSchema opens its own connection from the static
 * DataAccessClass.sGetString. It then runs four steps in a fixed order: create tables and indexes,
 * seed the master lists, seed a taxpayer profile from company details, and seed product profiles
 * from product data. Every statement goes through ExecuteNonQuery on the same connection and
 * transaction, so a failure anywhere leaves nothing committed, and EnsureSchema logs the error and
 * returns false. Each statement checks for existing objects or rows first, so repeated runs mostly
 * keep existing data.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;

namespace MelraRia.GSTReturns
{
    internal static class GstReturnSchemaMigration
    {
        /// <summary>
        /// Pairs two strings that the seed lists share. For states and UQCs, Code is the key and
        /// Name is the display text. For UomAliases, Code holds the lowercase local unit and Name
        /// holds the target UQC.
        /// </summary>
        private sealed class CodeName
        {
            public CodeName(string code, string name)
            {
                Code = code;
                Name = name;
            }

            public string Code { get; private set; }
            public string Name { get; private set; }
        }

        /// <summary>
        /// Returns false without touching the database when dataAccess is null or the static
        /// connection string is blank. Returns true only after the transaction commits. The
        /// argument is only checked for null, because the connection string comes from the static
        /// member.
        /// </summary>
        public static bool EnsureSchema(DataAccessLayer.DataAccessClass dataAccess)
        {
            if (dataAccess == null || string.IsNullOrWhiteSpace(DataAccessLayer.DataAccessClass.sGetString)) return false;

            try
            {
                using (SqlConnection connection = new SqlConnection(DataAccessLayer.DataAccessClass.sGetString))
                {
                    connection.Open();
                    // Order matters: every table must exist before seeding, and
                    // SeedProductProfiles joins GstUomMapping, so SeedMasters must run first for
                    // product UQCs to resolve.
                    using (SqlTransaction transaction = connection.BeginTransaction())
                    {
                        ExecuteSchema(connection, transaction);
                        SeedMasters(connection, transaction);
                        SeedTaxpayer(connection, transaction);
                        SeedProductProfiles(connection, transaction);
                        // Commit is reached only when all four steps succeed. If any step throws,
                        // the using blocks dispose the transaction uncommitted, which rolls it
                        // back, including the table creation.
                        transaction.Commit();
                    }
                }

                return true;
            }
            catch (Exception exception)
            {
                // The exception is logged and swallowed, so callers see only the false result and
                // must check it.
                GstSafe.Log("SchemaMigration", "GST Return Center schema migration failed.", exception);
                return false;
            }
        }

        /// <summary>
        /// Runs each create script as a separate command in array order. Each table script runs
        /// only when OBJECT_ID finds no such table, so editing a column list here does not change a
        /// table that already exists. Each unique index script checks sys.indexes by name and
        /// table, and it comes after its table in the array because the index needs the table to
        /// exist.
        /// </summary>
        private static void ExecuteSchema(SqlConnection connection, SqlTransaction transaction)
        {
            foreach (string sql in new[]
            {
@"IF OBJECT_ID(N'dbo.GstTaxpayerProfile',N'U') IS NULL
CREATE TABLE dbo.GstTaxpayerProfile(
 ProfileId int IDENTITY(1,1) NOT NULL PRIMARY KEY,
 Gstin nvarchar(15) NOT NULL DEFAULT N'', LegalName nvarchar(250) NULL, TradeName nvarchar(250) NULL,
 StateCode nvarchar(2) NULL, FilingFrequency nvarchar(20) NOT NULL DEFAULT N'MONTHLY',
 AatoBand nvarchar(20) NOT NULL DEFAULT N'UPTO_5_CR', TaxpayerType nvarchar(30) NOT NULL DEFAULT N'REGULAR',
 IsConfirmed bit NOT NULL DEFAULT 0, IsActive bit NOT NULL DEFAULT 1,
 UpdatedAt datetime NOT NULL DEFAULT GETDATE(), UpdatedBy int NULL)",
@"IF OBJECT_ID(N'dbo.GstProductProfile',N'U') IS NULL
CREATE TABLE dbo.GstProductProfile(
 ProductId int NOT NULL PRIMARY KEY, HsnSac nvarchar(20) NULL, Uqc nvarchar(10) NULL,
 SupplyType nvarchar(20) NOT NULL DEFAULT N'UNKNOWN', Taxability nvarchar(20) NOT NULL DEFAULT N'UNKNOWN',
 GstRate decimal(9,3) NOT NULL DEFAULT 0, CessRate decimal(9,3) NOT NULL DEFAULT 0,
 EffectiveFrom date NULL, IsConfirmed bit NOT NULL DEFAULT 0,
 UpdatedAt datetime NOT NULL DEFAULT GETDATE(), UpdatedBy int NULL)",
@"IF OBJECT_ID(N'dbo.GstDocumentMeta',N'U') IS NULL
CREATE TABLE dbo.GstDocumentMeta(
 MetaId int IDENTITY(1,1) NOT NULL PRIMARY KEY, DocumentType nvarchar(20) NOT NULL,
 DocumentId int NOT NULL, FYearId int NOT NULL, PlaceOfSupplyCode nvarchar(2) NULL,
 SupplyCategory nvarchar(20) NOT NULL DEFAULT N'REGULAR', ReverseCharge bit NOT NULL DEFAULT 0,
 EcommerceGstin nvarchar(15) NULL, Section9_5 bit NOT NULL DEFAULT 0, ExportType nvarchar(10) NULL,
 ShippingBillNumber nvarchar(30) NULL, ShippingBillDate date NULL, PortCode nvarchar(10) NULL,
 OriginalPeriod nvarchar(6) NULL, OriginalDocumentNumber nvarchar(50) NULL, OriginalDocumentDate date NULL,
 UpdatedAt datetime NOT NULL DEFAULT GETDATE(), UpdatedBy int NULL)",
@"IF NOT EXISTS(SELECT 1 FROM sys.indexes WHERE name=N'UX_GstDocumentMeta_Document' AND object_id=OBJECT_ID(N'dbo.GstDocumentMeta'))
CREATE UNIQUE INDEX UX_GstDocumentMeta_Document ON dbo.GstDocumentMeta(DocumentType,DocumentId,FYearId)",
@"IF OBJECT_ID(N'dbo.GstAdvanceLedger',N'U') IS NULL
CREATE TABLE dbo.GstAdvanceLedger(
 AdvanceId int IDENTITY(1,1) NOT NULL PRIMARY KEY, TransactionDate date NOT NULL,
 FYearId int NOT NULL, PlaceOfSupplyCode nvarchar(2) NOT NULL, SupplyType nvarchar(10) NOT NULL,
 GstRate decimal(9,3) NOT NULL, TaxableValue decimal(18,2) NOT NULL DEFAULT 0,
 IgstAmount decimal(18,2) NOT NULL DEFAULT 0, CgstAmount decimal(18,2) NOT NULL DEFAULT 0,
 SgstAmount decimal(18,2) NOT NULL DEFAULT 0, CessAmount decimal(18,2) NOT NULL DEFAULT 0,
 IsAdjustment bit NOT NULL DEFAULT 0, OriginalPeriod nvarchar(6) NULL, Reference nvarchar(100) NULL,
 Flag nvarchar(2) NOT NULL DEFAULT N'A', CreatedAt datetime NOT NULL DEFAULT GETDATE(), UserId int NULL)",
@"IF OBJECT_ID(N'dbo.GstReturnPeriod',N'U') IS NULL
CREATE TABLE dbo.GstReturnPeriod(
 ReturnPeriodId int IDENTITY(1,1) NOT NULL PRIMARY KEY, Gstin nvarchar(15) NOT NULL,
 ReturnPeriod nvarchar(6) NOT NULL, ReturnKind nvarchar(10) NOT NULL, FYearId int NULL,
 Status nvarchar(20) NOT NULL DEFAULT N'DRAFT', Arn nvarchar(50) NULL, FiledDate date NULL,
 LastExportId nvarchar(50) NULL, UpdatedAt datetime NOT NULL DEFAULT GETDATE(), UpdatedBy int NULL)",
@"IF NOT EXISTS(SELECT 1 FROM sys.indexes WHERE name=N'UX_GstReturnPeriod' AND object_id=OBJECT_ID(N'dbo.GstReturnPeriod'))
CREATE UNIQUE INDEX UX_GstReturnPeriod ON dbo.GstReturnPeriod(Gstin,ReturnPeriod,ReturnKind)",
@"IF OBJECT_ID(N'dbo.GstReturnSnapshot',N'U') IS NULL
CREATE TABLE dbo.GstReturnSnapshot(
 SnapshotId int IDENTITY(1,1) NOT NULL PRIMARY KEY, ExportId nvarchar(50) NOT NULL,
 Gstin nvarchar(15) NOT NULL, ReturnPeriod nvarchar(6) NOT NULL, ReturnKind nvarchar(10) NOT NULL,
 SchemaVersion nvarchar(30) NOT NULL, SnapshotJson nvarchar(MAX) NOT NULL, SnapshotHash nvarchar(64) NOT NULL,
 IsFiled bit NOT NULL DEFAULT 0, Arn nvarchar(50) NULL, FiledDate date NULL,
 CreatedAt datetime NOT NULL DEFAULT GETDATE(), CreatedBy int NULL)",
@"IF OBJECT_ID(N'dbo.GstReturnDocumentLink',N'U') IS NULL
CREATE TABLE dbo.GstReturnDocumentLink(
 LinkId int IDENTITY(1,1) NOT NULL PRIMARY KEY, SnapshotId int NOT NULL,
 SectionCode nvarchar(20) NOT NULL, DocumentType nvarchar(20) NOT NULL, DocumentId int NOT NULL,
 DocumentNumber nvarchar(50) NOT NULL, DocumentDate date NOT NULL, DocumentHash nvarchar(64) NOT NULL,
 OriginalPeriod nvarchar(6) NULL, OriginalDocumentNumber nvarchar(50) NULL)",
@"IF OBJECT_ID(N'dbo.GstReturnAdjustment',N'U') IS NULL
CREATE TABLE dbo.GstReturnAdjustment(
 AdjustmentId int IDENTITY(1,1) NOT NULL PRIMARY KEY, Gstin nvarchar(15) NOT NULL,
 ReturnPeriod nvarchar(6) NOT NULL, SectionCode nvarchar(20) NOT NULL, AdjustmentType nvarchar(30) NOT NULL,
 OriginalPeriod nvarchar(6) NULL, OriginalDocumentNumber nvarchar(50) NULL,
 SourceDocumentType nvarchar(20) NULL, SourceDocumentId int NULL, PayloadJson nvarchar(MAX) NULL,
 Reason nvarchar(500) NULL, Flag nvarchar(2) NOT NULL DEFAULT N'A', CreatedAt datetime NOT NULL DEFAULT GETDATE(), UserId int NULL)",
@"IF OBJECT_ID(N'dbo.Gst2BImport',N'U') IS NULL
CREATE TABLE dbo.Gst2BImport(
 ImportId int IDENTITY(1,1) NOT NULL PRIMARY KEY, Gstin nvarchar(15) NOT NULL,
 ReturnPeriod nvarchar(6) NOT NULL, SourceFileName nvarchar(260) NOT NULL, SourceFileHash nvarchar(64) NOT NULL,
 RecordCount int NOT NULL DEFAULT 0, ImportedAt datetime NOT NULL DEFAULT GETDATE(), ImportedBy int NULL)",
@"IF OBJECT_ID(N'dbo.Gst2BImportLine',N'U') IS NULL
CREATE TABLE dbo.Gst2BImportLine(
 ImportLineId int IDENTITY(1,1) NOT NULL PRIMARY KEY, ImportId int NOT NULL, RowNumber int NOT NULL,
 SourceSection nvarchar(20) NULL, SupplierGstin nvarchar(15) NULL, SupplierName nvarchar(250) NULL,
 DocumentType nvarchar(20) NULL, DocumentNumber nvarchar(50) NULL, DocumentDate date NULL,
 InvoiceValue decimal(18,2) NOT NULL DEFAULT 0, TaxableValue decimal(18,2) NOT NULL DEFAULT 0,
 Igst decimal(18,2) NOT NULL DEFAULT 0, Cgst decimal(18,2) NOT NULL DEFAULT 0,
 Sgst decimal(18,2) NOT NULL DEFAULT 0, Cess decimal(18,2) NOT NULL DEFAULT 0,
 PlaceOfSupplyCode nvarchar(2) NULL, ReverseCharge nvarchar(1) NULL, RawJson nvarchar(MAX) NULL)",
@"IF OBJECT_ID(N'dbo.Gst2BMatch',N'U') IS NULL
CREATE TABLE dbo.Gst2BMatch(
 MatchId int IDENTITY(1,1) NOT NULL PRIMARY KEY, ImportLineId int NOT NULL, PurchaseId int NULL,
 MatchStatus nvarchar(30) NOT NULL, TaxableDifference decimal(18,2) NOT NULL DEFAULT 0,
 TaxDifference decimal(18,2) NOT NULL DEFAULT 0, Notes nvarchar(500) NULL,
 MatchedAt datetime NOT NULL DEFAULT GETDATE(), MatchedBy int NULL)",
@"IF OBJECT_ID(N'dbo.GstItcDecision',N'U') IS NULL
CREATE TABLE dbo.GstItcDecision(
 DecisionId int IDENTITY(1,1) NOT NULL PRIMARY KEY, ImportLineId int NOT NULL,
 ItcStatus nvarchar(40) NOT NULL, Igst decimal(18,2) NOT NULL DEFAULT 0,
 Cgst decimal(18,2) NOT NULL DEFAULT 0, Sgst decimal(18,2) NOT NULL DEFAULT 0,
 Cess decimal(18,2) NOT NULL DEFAULT 0, Reason nvarchar(500) NULL,
 DecisionAt datetime NOT NULL DEFAULT GETDATE(), DecisionBy int NULL)",
@"IF OBJECT_ID(N'dbo.GstPortalError',N'U') IS NULL
CREATE TABLE dbo.GstPortalError(
 ErrorId int IDENTITY(1,1) NOT NULL PRIMARY KEY, Gstin nvarchar(15) NULL, ReturnPeriod nvarchar(6) NULL,
 SourceFileName nvarchar(260) NULL, SectionCode nvarchar(30) NULL, DocumentNumber nvarchar(50) NULL,
 FieldName nvarchar(100) NULL, ErrorCode nvarchar(100) NULL, ErrorMessage nvarchar(MAX) NULL,
 RawJson nvarchar(MAX) NULL, ImportedAt datetime NOT NULL DEFAULT GETDATE(), Resolved bit NOT NULL DEFAULT 0)",
@"IF OBJECT_ID(N'dbo.GstStateMaster',N'U') IS NULL
CREATE TABLE dbo.GstStateMaster(StateCode nvarchar(2) NOT NULL PRIMARY KEY, StateName nvarchar(100) NOT NULL, MasterVersion nvarchar(20) NOT NULL, IsActive bit NOT NULL DEFAULT 1)",
@"IF OBJECT_ID(N'dbo.GstUqcMaster',N'U') IS NULL
CREATE TABLE dbo.GstUqcMaster(Uqc nvarchar(10) NOT NULL PRIMARY KEY, Description nvarchar(100) NOT NULL, MasterVersion nvarchar(20) NOT NULL, IsActive bit NOT NULL DEFAULT 1)",
@"IF OBJECT_ID(N'dbo.GstUomMapping',N'U') IS NULL
CREATE TABLE dbo.GstUomMapping(LocalUom nvarchar(100) NOT NULL PRIMARY KEY, Uqc nvarchar(10) NOT NULL, IsConfirmed bit NOT NULL DEFAULT 1, UpdatedAt datetime NOT NULL DEFAULT GETDATE())",
@"IF OBJECT_ID(N'dbo.GstRateMaster',N'U') IS NULL
CREATE TABLE dbo.GstRateMaster(GstRate decimal(9,3) NOT NULL PRIMARY KEY, MasterVersion nvarchar(20) NOT NULL, IsActive bit NOT NULL DEFAULT 1)",
@"IF OBJECT_ID(N'dbo.GstSchemaProfile',N'U') IS NULL
CREATE TABLE dbo.GstSchemaProfile(SchemaVersion nvarchar(30) NOT NULL PRIMARY KEY, MasterVersion nvarchar(20) NOT NULL,
 EffectiveFrom date NULL, PortalVerified bit NOT NULL DEFAULT 0, VerificationNotes nvarchar(1000) NULL, UpdatedAt datetime NOT NULL DEFAULT GETDATE())"
            })
            {
                // No parameters are passed, so each script runs as literal SQL under the shared
                // transaction.
                ExecuteNonQuery(connection, transaction, sql);
            }
        }

        /// <summary>
        /// Rows for GstStateMaster, whose primary key is StateCode. Codes must stay unique in this
        /// list, and rerunning the migration rewrites each name from here.
        /// </summary>
        private static readonly CodeName[] States = new[]
        {
            new CodeName("01","Jammu and Kashmir"), new CodeName("02","Himachal Pradesh"),
            new CodeName("03","Punjab"), new CodeName("04","Chandigarh"),
            new CodeName("05","Uttarakhand"), new CodeName("06","Haryana"),
            new CodeName("07","Delhi"), new CodeName("08","Rajasthan"),
            new CodeName("09","Uttar Pradesh"), new CodeName("10","Bihar"),
            new CodeName("11","Sikkim"), new CodeName("12","Arunachal Pradesh"),
            new CodeName("13","Nagaland"), new CodeName("14","Manipur"),
            new CodeName("15","Mizoram"), new CodeName("16","Tripura"),
            new CodeName("17","Meghalaya"), new CodeName("18","Assam"),
            new CodeName("19","West Bengal"), new CodeName("20","Jharkhand"),
            new CodeName("21","Odisha"), new CodeName("22","Chhattisgarh"),
            new CodeName("23","Madhya Pradesh"), new CodeName("24","Gujarat"),
            new CodeName("26","Dadra and Nagar Haveli and Daman and Diu"), new CodeName("27","Maharashtra"),
            new CodeName("29","Karnataka"), new CodeName("30","Goa"),
            new CodeName("31","Lakshadweep"), new CodeName("32","Kerala"),
            new CodeName("33","Tamil Nadu"), new CodeName("34","Puducherry"),
            new CodeName("35","Andaman and Nicobar Islands"), new CodeName("36","Telangana"),
            new CodeName("37","Andhra Pradesh"), new CodeName("38","Ladakh"),
            new CodeName("97","Other Territory"), new CodeName("96","Foreign Country")
        };

        /// <summary>
        /// Rows for GstUqcMaster, keyed by Uqc. Like states, an existing row gets its description
        /// refreshed and is reactivated on each run.
        /// </summary>
        private static readonly CodeName[] Uqcs = new[]
        {
            new CodeName("BAG","Bags"), new CodeName("BAL","Bale"), new CodeName("BDL","Bundles"),
            new CodeName("BKL","Buckles"), new CodeName("BOU","Billions of units"), new CodeName("BOX","Box"),
            new CodeName("BTL","Bottles"), new CodeName("BUN","Bunches"), new CodeName("CAN","Cans"),
            new CodeName("CBM","Cubic metres"), new CodeName("CCM","Cubic centimetres"), new CodeName("CMS","Centimetres"),
            new CodeName("CTN","Cartons"), new CodeName("DOZ","Dozens"), new CodeName("DRM","Drums"),
            new CodeName("GGK","Great gross"), new CodeName("GMS","Grams"), new CodeName("GRS","Gross"),
            new CodeName("GYD","Gross yards"), new CodeName("KGS","Kilograms"), new CodeName("KLR","Kilolitres"),
            new CodeName("KME","Kilometres"), new CodeName("LTR","Litres"), new CodeName("MTR","Metres"),
            new CodeName("MTS","Metric tonnes"), new CodeName("NOS","Numbers"), new CodeName("OTH","Others"),
            new CodeName("PAC","Packs"), new CodeName("PCS","Pieces"), new CodeName("PRS","Pairs"),
            new CodeName("QTL","Quintal"), new CodeName("ROL","Rolls"), new CodeName("SET","Sets"),
            new CodeName("SQF","Square feet"), new CodeName("SQM","Square metres"), new CodeName("SQY","Square yards"),
            new CodeName("TBS","Tablets"), new CodeName("TGM","Ten gross"), new CodeName("THD","Thousands"),
            new CodeName("TON","Tonnes"), new CodeName("TUB","Tubes"), new CodeName("UGS","US gallons"),
            new CodeName("UNT","Units"), new CodeName("YDS","Yards")
        };

        /// <summary>
        /// Seeds GstUomMapping from local unit text to UQC, and several aliases can point to one
        /// UQC. Aliases are lowercase because SeedProductProfiles lowercases and trims the product
        /// unit before matching. For example, a product UOM of " Kg " becomes "kg", matches the
        /// alias "kg", and gets KGS. Aliases are only inserted when missing, so a mapping already
        /// in the table is never overwritten.
        /// </summary>
        private static readonly CodeName[] UomAliases = new[]
        {
            new CodeName("nos","NOS"), new CodeName("no","NOS"), new CodeName("number","NOS"), new CodeName("numbers","NOS"),
            new CodeName("pcs","PCS"), new CodeName("pc","PCS"), new CodeName("piece","PCS"), new CodeName("pieces","PCS"),
            new CodeName("kg","KGS"), new CodeName("kgs","KGS"), new CodeName("kilogram","KGS"), new CodeName("gm","GMS"),
            new CodeName("gms","GMS"), new CodeName("gram","GMS"), new CodeName("ltr","LTR"), new CodeName("litre","LTR"),
            new CodeName("liter","LTR"), new CodeName("ml","OTH"), new CodeName("mtr","MTR"), new CodeName("meter","MTR"),
            new CodeName("metre","MTR"), new CodeName("box","BOX"), new CodeName("bag","BAG"), new CodeName("dozen","DOZ"),
            new CodeName("set","SET"), new CodeName("pair","PRS"), new CodeName("pack","PAC"), new CodeName("unit","UNT"),
            new CodeName("units","UNT"), new CodeName("oth","OTH")
        };

        /// <summary>
        /// Rows for GstRateMaster, whose primary key is a decimal(9,3). These are inserted once and
        /// never updated or deactivated by this code.
        /// </summary>
        private static readonly decimal[] Rates = { 0m, 0.1m, 0.25m, 1m, 1.5m, 3m, 5m, 6m, 7.5m, 12m, 18m, 28m, 40m };

        /// <summary>
        /// States and UQCs are upserted: each is inserted if new, otherwise its name and
        /// MasterVersion are updated and IsActive is set back to 1. Aliases, rates and schema
        /// profiles are insert-only, so later edits to those rows survive reruns.
        /// </summary>
        private static void SeedMasters(SqlConnection connection, SqlTransaction transaction)
        {
            foreach (CodeName state in States)
            {
                // The ELSE branch re-enables a state that was set inactive elsewhere, so
                // deactivation does not persist across migrations for codes still in this list.
                ExecuteNonQuery(connection, transaction,
                    "IF NOT EXISTS(SELECT 1 FROM dbo.GstStateMaster WHERE StateCode=@Code) INSERT dbo.GstStateMaster(StateCode,StateName,MasterVersion) VALUES(@Code,@Name,N'2026.07') ELSE UPDATE dbo.GstStateMaster SET StateName=@Name,MasterVersion=N'2026.07',IsActive=1 WHERE StateCode=@Code",
                    new[] { new SqlParameter("@Code", state.Code), new SqlParameter("@Name", state.Name) });
            }

            foreach (CodeName uqc in Uqcs)
            {
                // Same insert-or-update pattern as states, keyed on the UQC code.
                ExecuteNonQuery(connection, transaction,
                    "IF NOT EXISTS(SELECT 1 FROM dbo.GstUqcMaster WHERE Uqc=@Code) INSERT dbo.GstUqcMaster(Uqc,Description,MasterVersion) VALUES(@Code,@Name,N'2026.07') ELSE UPDATE dbo.GstUqcMaster SET Description=@Name,MasterVersion=N'2026.07',IsActive=1 WHERE Uqc=@Code",
                    new[] { new SqlParameter("@Code", uqc.Code), new SqlParameter("@Name", uqc.Name) });
            }

            foreach (CodeName uom in UomAliases)
            {
                // There is no ELSE branch, so an alias row that was edited to another UQC or
                // unconfirmed keeps its current values.
                ExecuteNonQuery(connection, transaction,
                    "IF NOT EXISTS(SELECT 1 FROM dbo.GstUomMapping WHERE LocalUom=@Alias) INSERT dbo.GstUomMapping(LocalUom,Uqc,IsConfirmed) VALUES(@Alias,@Uqc,1)",
                    new[] { new SqlParameter("@Alias", uom.Code), new SqlParameter("@Uqc", uom.Name) });
            }

            foreach (decimal rate in Rates)
            {
                // The parameter is typed with precision 9 and scale 3 to match the GstRate column.
                // The existence check and the insert then compare and store the same scaled value,
                // for example 0.25 as 0.250.
                ExecuteNonQuery(connection, transaction,
                    "IF NOT EXISTS(SELECT 1 FROM dbo.GstRateMaster WHERE GstRate=@Rate) INSERT dbo.GstRateMaster(GstRate,MasterVersion,IsActive) VALUES(@Rate,N'2026.07',1)",
                    new[] { new SqlParameter("@Rate", System.Data.SqlDbType.Decimal) { Precision = 9, Scale = 3, Value = rate } });
            }

            // Inserted only when that SchemaVersion row is absent. An existing row, including a
            // PortalVerified flag changed later, is left untouched. New rows start with
            // PortalVerified 0.
            ExecuteNonQuery(connection, transaction,
                "IF NOT EXISTS(SELECT 1 FROM dbo.GstSchemaProfile WHERE SchemaVersion=N'GST3.2.3') INSERT dbo.GstSchemaProfile(SchemaVersion,MasterVersion,EffectiveFrom,PortalVerified,VerificationNotes) VALUES(N'GST3.2.3',N'2026.07',CONVERT(date,'2026-01-01',120),0,N'Supplied June 2026 golden-file profile; requires official utility acceptance test.')");
            // Second profile row, with the same insert-once rule and an unverified start.
            ExecuteNonQuery(connection, transaction,
                "IF NOT EXISTS(SELECT 1 FROM dbo.GstSchemaProfile WHERE SchemaVersion=N'GST3.2.4') INSERT dbo.GstSchemaProfile(SchemaVersion,MasterVersion,EffectiveFrom,PortalVerified,VerificationNotes) VALUES(N'GST3.2.4',N'2026.07',CONVERT(date,'2026-03-01',120),0,N'Current local profile; mark verified only after latest GST Offline Tool acceptance test.')");
        }

        /// <summary>
        /// Creates a starting taxpayer profile only when no active profile exists. It copies the
        /// first CompanyDtls row by ID. GSTIN is trimmed and uppercased, with null becoming empty.
        /// CName fills both the legal and trade name. StateCode is the first two characters of the
        /// trimmed GSTIN when it has at least two, else empty. For example, " 27abc… " gives Gstin
        /// "27ABC…" and StateCode "27". The row is unconfirmed. An empty CompanyDtls yields no row.
        /// </summary>
        private static void SeedTaxpayer(SqlConnection connection, SqlTransaction transaction)
        {
            string sql =
@"IF NOT EXISTS(SELECT 1 FROM dbo.GstTaxpayerProfile WHERE IsActive=1)
BEGIN
 INSERT dbo.GstTaxpayerProfile(Gstin,LegalName,TradeName,StateCode,FilingFrequency,AatoBand,TaxpayerType,IsConfirmed)
 SELECT TOP 1 UPPER(LTRIM(RTRIM(ISNULL(GSTIN,N'')))),ISNULL(CName,N''),ISNULL(CName,N''),
  CASE WHEN LEN(LTRIM(RTRIM(ISNULL(GSTIN,N''))))>=2 THEN LEFT(LTRIM(RTRIM(GSTIN)),2) ELSE N'' END,
  N'MONTHLY',N'UPTO_5_CR',N'REGULAR',0
 FROM dbo.CompanyDtls ORDER BY ID
END";
            // Runs as one batch, so the existence check and the insert happen together inside the
            // migration transaction.
            ExecuteNonQuery(connection, transaction, sql);
        }

        /// <summary>
        /// Adds a profile for each product in ProductDtls that has none yet; existing profiles are
        /// never updated here. The HSN is trimmed. UQC comes from the case-insensitive, trimmed
        /// alias match and stays null when no alias matches. Taxability is TAXABLE only when GST
        /// reads as numeric and exceeds zero. For example, GST "18" gives TAXABLE and 18.000, while
        /// a null GST becomes 0, which gives UNKNOWN and 0. SupplyType stays UNKNOWN, CessRate is 0
        /// and IsConfirmed is 0.
        /// </summary>
        private static void SeedProductProfiles(SqlConnection connection, SqlTransaction transaction)
        {
            string sql =
@"INSERT dbo.GstProductProfile(ProductId,HsnSac,Uqc,SupplyType,Taxability,GstRate,CessRate,EffectiveFrom,IsConfirmed)
SELECT p.Id,LTRIM(RTRIM(ISNULL(p.HSN,N''))),m.Uqc,N'UNKNOWN',
 CASE WHEN ISNUMERIC(CONVERT(nvarchar(100),ISNULL(p.GST,0)))=1 AND CONVERT(decimal(9,3),p.GST)>0 THEN N'TAXABLE' ELSE N'UNKNOWN' END,
 CASE WHEN ISNUMERIC(CONVERT(nvarchar(100),ISNULL(p.GST,0)))=1 THEN CONVERT(decimal(9,3),ISNULL(p.GST,0)) ELSE 0 END,
 0,CONVERT(date,'2025-05-01',120),0
FROM dbo.ProductDtls p
LEFT JOIN dbo.GstUomMapping m ON LOWER(LTRIM(RTRIM(ISNULL(p.UOM,N''))))=LOWER(m.LocalUom)
WHERE NOT EXISTS(SELECT 1 FROM dbo.GstProductProfile gp WHERE gp.ProductId=p.Id)";
            // The NOT EXISTS filter makes reruns add only products created since the last run.
            ExecuteNonQuery(connection, transaction, sql);
        }

        /// <summary>
        /// Every statement in the migration goes through here. The command is bound to both the
        /// shared connection and its open transaction, as SqlClient requires while a transaction is
        /// pending on that connection. A null parameter list means the SQL runs without parameters.
        /// </summary>
        private static void ExecuteNonQuery(SqlConnection connection, SqlTransaction transaction,
            string sql, IEnumerable<SqlParameter> parameters = null)
        {
            using (SqlCommand command = new SqlCommand(sql, connection, transaction))
            {
                // Gives each statement up to 120 seconds, which matters for the set-based product
                // insert on large product tables.
                command.CommandTimeout = 120;
                if (parameters != null)
                {
                    // Callers build new SqlParameter arrays on every call, so no parameter object
                    // is added to a second command.
                    foreach (SqlParameter parameter in parameters) command.Parameters.Add(parameter);
                }
                // Any SQL error propagates to EnsureSchema's catch, which abandons the whole
                // transaction instead of skipping the failed statement.
                command.ExecuteNonQuery();
            }
        }
    }
}
