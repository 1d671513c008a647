/*
 * Seeds reference and setup rows into a SQL Server database through DataAccessClass: print format
 * rows, menu entries with user access, and, for a database with no live transaction data, a
 * financial year for today's date plus config and opening-balance rows for that year. Each public
 * method checks the schema first with TableExists and ColumnExists and skips any table or column
 * that is absent. Each insert is guarded by an existence check or a NOT EXISTS clause, so repeated
 * runs add nothing new. SQL is built as text, with values passed through SqlText, identifiers
 * through QuoteName and dates through SqlDate. Errors are passed to Log rather than rethrown.
 */
using System;
using System.Data;
using System.Globalization;
using System.Text;

namespace MelraRia
{
    internal static class StartupDataSeeder
    {
        /// <summary>
        /// One row for the PrintFormat table. Form and Name together are the key that
        /// EnsurePrintFormat checks. Description is written only when the row is first inserted.
        /// </summary>
        private sealed class PrintFormatSeed
        {
            public PrintFormatSeed(string form, string name, string description)
            {
                Form = form;
                Name = name;
                Description = description;
            }

            public string Form { get; private set; }
            public string Name { get; private set; }
            public string Description { get; private set; }
        }

        /// <summary>
        /// Names a config table and its id column. The id column picks which existing row is copied
        /// into a new financial year, and it must exist in the table or the entry is skipped.
        /// </summary>
        private sealed class ConfigSeed
        {
            public ConfigSeed(string tableName, string idColumn)
            {
                TableName = tableName;
                IdColumn = idColumn;
            }

            public string TableName { get; private set; }
            public string IdColumn { get; private set; }
        }

        /// <summary>
        /// The same Name can appear under several Form values, such as STANDARD FORMAT under Bill,
        /// BillWithoutGst, BillPayment and others, because the existence check is on the Form and
        /// Name pair. Existing rows are never updated, so editing a Description here does not
        /// change databases that were already seeded.
        /// </summary>
        private static readonly PrintFormatSeed[] PrintFormats = new PrintFormatSeed[]
        {
            new PrintFormatSeed("Bill", "SIMPLE FORMAT", ""),
            new PrintFormatSeed("Bill", "STANDARD FORMAT", ""),
            new PrintFormatSeed("Bill", "TRANSPORT FORMAT", ""),
            new PrintFormatSeed("Bill", "A5 HORIZONTAL", ""),
            new PrintFormatSeed("Bill", "A5 VERTICAL", ""),
            new PrintFormatSeed("Bill", "A5 VERTICAL DOUBLE COPY", ""),
            new PrintFormatSeed("Bill", "HORIZONTAL", ""),
            new PrintFormatSeed("Bill", "NORMAL VER", ""),
            new PrintFormatSeed("Bill", "IMAGE 100%", ""),
            new PrintFormatSeed("Bill", "STANDARD FORMATVOUCHER", ""),
            new PrintFormatSeed("Bill", "ACADEMY FORMAT", ""),
            new PrintFormatSeed("Bill", "STANDARD FORMAT FOR JAY GANESH", "for Northwind Motors"),
            new PrintFormatSeed("Bill", "SCHOOL BUS FORMAT", ""),
            new PrintFormatSeed("Bill", "CHALLANCUM TAX INVOICE", "for Clearwater Co"),
            new PrintFormatSeed("Bill", "CLOTH STORE FORMAT", "for Riverside Textiles"),
            new PrintFormatSeed("Bill", "DAIRY FORMAT", "for Hilltop Farms"),
            new PrintFormatSeed("Bill", "TRADERS FORMAT", ""),
            new PrintFormatSeed("Bill", "TRADERS FORMAT FOR DN", "For Maple Traders"),
            new PrintFormatSeed("Bill", "POLYMER FORMAT", "For Oakline Plastics"),
            new PrintFormatSeed("Bill", "POLYMER FORMAT2", "For Bill Birchwood"),
            new PrintFormatSeed("Bill", "MILK PRODUCT FORMAT", "For Meadow Foods"),
            new PrintFormatSeed("Bill", "LABOUR BILL FORMAT", "For Cedar Works"),
            new PrintFormatSeed("Bill", "AUTOMOBILE BILL FORMAT", "For Pinecrest Motors"),
            new PrintFormatSeed("Bill", "TRANSPORT FORMAT NEW", "For Willow"),
            new PrintFormatSeed("Bill", "TRANSPORT FORMAT BHOOMI", "For Elmwood"),
            new PrintFormatSeed("Bill", "TRANSPORT FORMAT2", "FOR CEDAR WORKS"),
            new PrintFormatSeed("Bill", "TRANSPORT FORMAT 2 ADD", "For Bill Ashford"),
            new PrintFormatSeed("Bill", "TRANSPORT FORMAT LAXMI", "For Lakeside Containers"),
            new PrintFormatSeed("Bill", "TRANSPORT SIMPLE LMARGIN", "For Bill TransportleftMARGIN"),
            new PrintFormatSeed("Bill", "LAUNDRY FORMAT", "For Laundry"),
            new PrintFormatSeed("Bill", "A5 HORIZONTAL N", "For Non gst"),
            new PrintFormatSeed("Bill", "NURSERY FORMAT", "For NURSERY"),
            new PrintFormatSeed("Bill", "AGROSHOP BILL FORMAT", "For Greenfield"),
            new PrintFormatSeed("Bill", "F/M FORMAT", "Furniture and Marble"),
            new PrintFormatSeed("Bill", "STANDARD FORMAT2", ""),
            new PrintFormatSeed("Bill", "A5 HORIZONTAL CESS", "For cess gst"),
            new PrintFormatSeed("Bill", "POS", "For pos"),
            new PrintFormatSeed("Bill", "STANDARD FORMAT AD", "For AD"),
            new PrintFormatSeed("Bill", "MEASUREMENT SHEET", "For Bill"),
            new PrintFormatSeed("Bill", "STANDARD FORMAT LMARGIN", "For Bill leftMARGIN"),
            new PrintFormatSeed("Bill", "STANDARD FORMAT FOR SAMPLE CLIENT", "For Bill Sample Client"),
            new PrintFormatSeed("Bill", "BATTERY BILL FORMAT", "For Bill Harbor"),
            new PrintFormatSeed("Bill", "STANDARD FORMAT(WITHOUT UNITQTY)", "For WithOut Unit Qty"),
            new PrintFormatSeed("Bill", "PROFORMA FORMAT", "For Summit Parts"),
            new PrintFormatSeed("BillWithoutGst", "STANDARD FORMAT", ""),
            new PrintFormatSeed("BillWithoutGst", "A5 HORIZONTAL", ""),
            new PrintFormatSeed("BillWithoutGst", "A5 VERTICAL", ""),
            new PrintFormatSeed("BillWithoutGst", "STANDARD FORMATVOUCHER", ""),
            new PrintFormatSeed("BillWithoutGst", "NEW STANDARD FORMAT", "For BillWithOutGst"),
            new PrintFormatSeed("BillWithoutGst", "POLYMER FORMAT NONGST", "For BillWithOutGst"),
            new PrintFormatSeed("BillWithoutGst", "STANDARD FORMAT AD NGST", "For BillWithOutGst"),
            new PrintFormatSeed("BillWithoutGst", "BATTERY BILL FORMAT", "For BillWithOutGst"),
            new PrintFormatSeed("BillPayment", "SIMPLE FORMAT", ""),
            new PrintFormatSeed("BillPayment", "STANDARD FORMAT", ""),
            new PrintFormatSeed("BillPayment", "A5 FORMAT", ""),
            new PrintFormatSeed("PurchasePayment", "SIMPLE FORMAT", ""),
            new PrintFormatSeed("PurchasePayment", "STANDARD FORMAT", ""),
            new PrintFormatSeed("PurchasePayment", "A5 FORMAT", ""),
            new PrintFormatSeed("Estimation", "SIMPLE FORMAT", ""),
            new PrintFormatSeed("Estimation", "STANDARD FORMAT", ""),
            new PrintFormatSeed("Estimation", "NORMAL VER", ""),
            new PrintFormatSeed("Estimation", "A4 HALF", "For Brookside"),
            new PrintFormatSeed("Estimation", "A5 VERTICAL", "For Estimation A5 vertical"),
            new PrintFormatSeed("Estimation", "STANDARD FORMAT WITHOUTGST", "For Estimation WithOutGST"),
            new PrintFormatSeed("Estimation", "POLYMER FORMAT", "")
        };

        private static readonly ConfigSeed[] ConfigTables = new ConfigSeed[]
        {
            new ConfigSeed("BillConfig", "BillConfigId"),
            new ConfigSeed("BillConfigWithoutGST", "BillConfigId"),
            new ConfigSeed("PurchaseConfig", "PurchaseConfigId"),
            new ConfigSeed("SalaryConfig", "Scid"),
            new ConfigSeed("EstimationConfig", "EstConfigId")
        };

        /// <summary>
        /// If any of these tables holds a row not flagged as deleted, the database counts as not
        /// new. A table missing from the schema counts as empty.
        /// </summary>
        private static readonly string[] TransactionTables = new string[]
        {
            "Bill",
            "BillWithoutGST",
            "PurchaseProduct",
            "Estimation",
            "DayBook",
            "Voucher",
            "VoucherDtls",
            "SaleReceiptDtls",
            "PurReceiptDtls",
            "VoucherReceiptDtls"
        };

        /// <summary>
        /// Does nothing when PrintFormat is missing. Each seed is handled in its own try block, so
        /// one failed insert does not stop the rest of the list.
        /// </summary>
        public static void EnsurePrintFormats(DataAccessLayer.DataAccessClass objdal)
        {
            if (objdal == null || !TableExists(objdal, "PrintFormat"))
            {
                return;
            }

            foreach (PrintFormatSeed format in PrintFormats)
            {
                EnsurePrintFormat(objdal, format);
            }
        }

        /// <summary>
        /// Returns true when it inserted the year row or reset IsActive. It returns false when the
        /// table is missing, when the database already has transaction data, or on an exception.
        /// The result does not reflect config or opening rows added afterwards.
        /// </summary>
        public static bool EnsureCurrentFinancialYearForNewDatabase(DataAccessLayer.DataAccessClass objdal)
        {
            try
            {
                if (objdal == null || !TableExists(objdal, "FinancialYear"))
                {
                    return false;
                }

                if (!IsNewClientDatabase(objdal))
                {
                    return false;
                }

                DateTime startDate;
                DateTime endDate;
                // Example: run on 2024-02-10, this gives 2023-04-01 to 2024-03-31.
                GetCurrentFinancialYear(DateTime.Now, out startDate, out endDate);

                bool changed = false;
                // The id is found by matching the start and end dates rather than taken from the
                // insert, so an existing row for the same year is reused instead of duplicated.
                string fYearId = GetFinancialYearId(objdal, startDate, endDate);
                if (string.IsNullOrEmpty(fYearId))
                {
                    InsertFinancialYear(objdal, startDate, endDate);
                    fYearId = GetFinancialYearId(objdal, startDate, endDate);
                    changed = !string.IsNullOrEmpty(fYearId);
                }

                // Without an id, the config and opening rows cannot be tied to a year, so nothing
                // further is written.
                if (string.IsNullOrEmpty(fYearId))
                {
                    return changed;
                }

                // Clearing every row first and then setting the chosen one leaves only that year
                // marked active. fYearId goes into the SQL unquoted, as a number.
                if (ColumnExists(objdal, "FinancialYear", "IsActive"))
                {
                    objdal.InsertUpdateDeleteData("UPDATE FinancialYear SET IsActive=0");
                    objdal.InsertUpdateDeleteData("UPDATE FinancialYear SET IsActive=1 WHERE FYearID=" + fYearId);
                    changed = true;
                }

                // This user id fills the UserID columns of the copied config rows and the new
                // opening rows.
                string userId = GetDefaultUserId(objdal);
                EnsureConfigRowsForFinancialYear(objdal, fYearId, userId);
                EnsureOpeningRowsForFinancialYear(objdal, fYearId, userId);

                return changed;
            }
            catch (Exception ex)
            {
                Log(ex);
                return false;
            }
        }

        /// <summary>
        /// Adds the menu entry only if no row has this Formname, so an existing entry keeps its
        /// name and parent. It then gives every user in UserMaster access, unless that user already
        /// has a UserAccess row for the menu. Existing access values are left as they are.
        /// </summary>
        public static void EnsureCustomerBalanceAuditMenu(DataAccessLayer.DataAccessClass objdal)
        {
            try
            {
                if (objdal == null || !TableExists(objdal, "MenuMaster"))
                {
                    return;
                }

                string menuId = GetSingleValue(objdal, "SELECT TOP 1 Menuid FROM MenuMaster WHERE Formname=N'CustomerBalanceAudit'");
                if (string.IsNullOrEmpty(menuId))
                {
                    // When no top-level REPORTS menu is found by name, the code falls back to a
                    // fixed parent id.
                    string parentId = GetSingleValue(objdal, "SELECT TOP 1 Menuid FROM MenuMaster WHERE ParentId='0' AND ManuName=N'REPORTS' ORDER BY Menuid");
                    if (string.IsNullOrEmpty(parentId))
                    {
                        parentId = "9";
                    }

                    string menuInsert = "INSERT INTO MenuMaster(ParentId,Manuname,Formname,MenuCreDate,UserId,MenuNameEng,MenuNameMar) "
                        + "VALUES('" + SqlText(parentId) + "',N'CUSTOMER BALANCE AUDIT',N'CustomerBalanceAudit',CONVERT(date,'" + SqlDate(DateTime.Now) + "',120),'1',N'CUSTOMER BALANCE AUDIT',N'CUSTOMER BALANCE AUDIT')";
                    objdal.InsertUpdateDeleteData(menuInsert);
                    // The new Menuid is read back by Formname. If the insert failed, menuId stays
                    // empty and the access step below is skipped.
                    menuId = GetSingleValue(objdal, "SELECT TOP 1 Menuid FROM MenuMaster WHERE Formname=N'CustomerBalanceAudit'");
                }

                if (string.IsNullOrEmpty(menuId) || !TableExists(objdal, "UserAccess") || !TableExists(objdal, "UserMaster"))
                {
                    return;
                }

                // NOT EXISTS limits the insert to missing user and menu pairs, so a rerun adds no
                // duplicates. Each new row gets Access 'Yes' and today's date.
                string access = "INSERT INTO UserAccess(Menuid,Userid,Access,CreationId,AccessDate) "
                    + "SELECT '" + SqlText(menuId) + "',um.Userid,'Yes','1',CONVERT(date,'" + SqlDate(DateTime.Now) + "',120) "
                    + "FROM UserMaster um WHERE NOT EXISTS (SELECT 1 FROM UserAccess ua WHERE ua.Menuid='" + SqlText(menuId) + "' AND ua.Userid=um.Userid)";
                objdal.InsertUpdateDeleteData(access);
            }
            catch (Exception ex)
            {
                Log(ex);
            }
        }

        /// <summary>
        /// Unlike the customer balance audit menu, this method renames an existing entry on every
        /// run. It also forces Access to 'Yes' for all users on this menu, including rows that held
        /// another value.
        /// </summary>
        public static void EnsureWhatsAppSettingsMenu(DataAccessLayer.DataAccessClass objdal)
        {
            try
            {
                if (objdal == null || !TableExists(objdal, "MenuMaster"))
                {
                    return;
                }

                string menuId = GetSingleValue(objdal, "SELECT TOP 1 Menuid FROM MenuMaster WHERE Formname=N'WhatsAppSettings'");
                if (string.IsNullOrEmpty(menuId))
                {
                    // When no top-level MY ACCOUNT menu is found by name, the code falls back to a
                    // fixed parent id.
                    string parentId = GetSingleValue(objdal, "SELECT TOP 1 Menuid FROM MenuMaster WHERE ParentId='0' AND ManuName=N'MY ACCOUNT' ORDER BY Menuid");
                    if (string.IsNullOrEmpty(parentId))
                    {
                        parentId = "8";
                    }

                    string menuInsert = "INSERT INTO MenuMaster(ParentId,Manuname,Formname,MenuCreDate,UserId,MenuNameEng,MenuNameMar) "
                        + "VALUES('" + SqlText(parentId) + "',N'WHATSAPP INVOICE SETTINGS',N'WhatsAppSettings',CONVERT(date,'" + SqlDate(DateTime.Now) + "',120),'1',N'WHATSAPP INVOICE SETTINGS',N'WHATSAPP INVOICE SETTINGS')";
                    objdal.InsertUpdateDeleteData(menuInsert);
                    menuId = GetSingleValue(objdal, "SELECT TOP 1 Menuid FROM MenuMaster WHERE Formname=N'WhatsAppSettings'");
                }

                if (!string.IsNullOrEmpty(menuId))
                {
                    // Runs whether the row was just inserted or already existed, so the three name
                    // columns always end up with this text.
                    objdal.InsertUpdateDeleteData("UPDATE MenuMaster SET Manuname=N'WHATSAPP INVOICE SETTINGS',MenuNameEng=N'WHATSAPP INVOICE SETTINGS',MenuNameMar=N'WHATSAPP INVOICE SETTINGS' WHERE Menuid='" + SqlText(menuId) + "'");
                }

                if (string.IsNullOrEmpty(menuId) || !TableExists(objdal, "UserAccess") || !TableExists(objdal, "UserMaster"))
                {
                    return;
                }

                string access = "INSERT INTO UserAccess(Menuid,Userid,Access,CreationId,AccessDate) "
                    + "SELECT '" + SqlText(menuId) + "',um.Userid,'Yes','1',CONVERT(date,'" + SqlDate(DateTime.Now) + "',120) "
                    + "FROM UserMaster um WHERE NOT EXISTS (SELECT 1 FROM UserAccess ua WHERE ua.Menuid='" + SqlText(menuId) + "' AND ua.Userid=um.Userid)";
                objdal.InsertUpdateDeleteData(access);
                // This runs after the insert, so it overrides any earlier Access value on this
                // menu, and not only on the rows just added.
                objdal.InsertUpdateDeleteData("UPDATE UserAccess SET Access='Yes' WHERE Menuid='" + SqlText(menuId) + "'");
            }
            catch (Exception ex)
            {
                Log(ex);
            }
        }

        /// <summary>
        /// This menu is added only when a top-level GST REPORT menu exists, with no fallback
        /// parent. An existing entry is moved under that parent and renamed. Access is copied from
        /// the parent's UserAccess rows instead of being granted to every user, so UserMaster is
        /// not needed.
        /// </summary>
        public static void EnsureGstReturnCenterMenu(DataAccessLayer.DataAccessClass objdal)
        {
            try
            {
                if (objdal == null || !TableExists(objdal, "MenuMaster"))
                {
                    return;
                }

                // LTRIM and RTRIM let a menu name stored with padding spaces still match.
                string parentId = GetSingleValue(objdal, "SELECT TOP 1 Menuid FROM MenuMaster WHERE ParentId='0' AND LTRIM(RTRIM(ManuName))=N'GST REPORT' ORDER BY Menuid");
                if (string.IsNullOrEmpty(parentId))
                {
                    return;
                }

                string menuId = GetSingleValue(objdal, "SELECT TOP 1 Menuid FROM MenuMaster WHERE Formname=N'GstReturnCenter'");
                if (string.IsNullOrEmpty(menuId))
                {
                    string menuInsert = "INSERT INTO MenuMaster(ParentId,Manuname,Formname,MenuCreDate,UserId,MenuNameEng,MenuNameMar) "
                        + "VALUES('" + SqlText(parentId) + "',N'GST RETURN CENTER',N'GstReturnCenter',CONVERT(date,'" + SqlDate(DateTime.Now) + "',120),'1',N'GST RETURN CENTER',N'GST RETURN CENTER')";
                    objdal.InsertUpdateDeleteData(menuInsert);
                    menuId = GetSingleValue(objdal, "SELECT TOP 1 Menuid FROM MenuMaster WHERE Formname=N'GstReturnCenter'");
                }
                else
                {
                    objdal.InsertUpdateDeleteData("UPDATE MenuMaster SET ParentId='" + SqlText(parentId) + "',Manuname=N'GST RETURN CENTER',MenuNameEng=N'GST RETURN CENTER',MenuNameMar=N'GST RETURN CENTER' WHERE Menuid='" + SqlText(menuId) + "'");
                }

                if (string.IsNullOrEmpty(menuId) || !TableExists(objdal, "UserAccess"))
                {
                    return;
                }

                // Each user gets the same Access value they have on the parent. For example, a
                // user with 'No' on GST REPORT gets 'No' here, and a user with no parent row gets
                // no row at all. NOT EXISTS keeps reruns from adding duplicates.
                string access = "INSERT INTO UserAccess(Menuid,Userid,Access,CreationId,AccessDate) "
                    + "SELECT '" + SqlText(menuId) + "',parentAccess.Userid,parentAccess.Access,'1',CONVERT(date,'" + SqlDate(DateTime.Now) + "',120) "
                    + "FROM UserAccess parentAccess "
                    + "WHERE parentAccess.Menuid='" + SqlText(parentId) + "' "
                    + "AND NOT EXISTS(SELECT 1 FROM UserAccess childAccess WHERE childAccess.Menuid='" + SqlText(menuId) + "' AND childAccess.Userid=parentAccess.Userid)";
                objdal.InsertUpdateDeleteData(access);
            }
            catch (Exception ex)
            {
                Log(ex);
            }
        }

        /// <summary>
        /// Looks up the row by both name and form and returns if it is found, so an existing row,
        /// including its Description, is never changed. The N prefix keeps the literals Unicode,
        /// and SqlText doubles any quotes.
        /// </summary>
        private static void EnsurePrintFormat(DataAccessLayer.DataAccessClass objdal, PrintFormatSeed format)
        {
            try
            {
                string checkQuery = "SELECT TOP 1 1 FROM PrintFormat WHERE PrintFormatName=N'" + SqlText(format.Name)
                    + "' AND Form=N'" + SqlText(format.Form) + "'";
                if (HasRows(objdal, checkQuery))
                {
                    return;
                }

                string insertQuery = "INSERT INTO PrintFormat(PrintFormatName,Form,Description) VALUES(N'"
                    + SqlText(format.Name) + "',N'" + SqlText(format.Form) + "',N'" + SqlText(format.Description) + "')";
                objdal.InsertUpdateDeleteData(insertQuery);
            }
            catch (Exception ex)
            {
                Log(ex);
            }
        }

        /// <summary>
        /// Returns false at the first table with a live row and true only when every listed table
        /// is empty or missing. TransactionTableHasRows returns true on error, so a failed check
        /// makes the database count as not new, and no year is seeded.
        /// </summary>
        private static bool IsNewClientDatabase(DataAccessLayer.DataAccessClass objdal)
        {
            foreach (string tableName in TransactionTables)
            {
                if (TransactionTableHasRows(objdal, tableName))
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Returns false for a missing table, so that table does not block seeding.
        /// </summary>
        private static bool TransactionTableHasRows(DataAccessLayer.DataAccessClass objdal, string tableName)
        {
            try
            {
                if (!TableExists(objdal, tableName))
                {
                    return false;
                }

                string active = "";
                // Rows whose Flag is 'D' are ignored, and a NULL Flag counts as live. Example: a
                // table whose only rows have Flag 'D' counts as empty.
                if (ColumnExists(objdal, tableName, "Flag"))
                {
                    active = " WHERE ISNULL(CONVERT(nvarchar(20),[Flag]),N'A')<>N'D'";
                }

                DataTable dt = objdal.GetDataTable("SELECT TOP 1 1 FROM " + QuoteName(tableName) + active);
                return dt.Rows.Count > 0;
            }
            catch (Exception ex)
            {
                Log(ex);
                // On error the table is reported as having rows, which keeps an unreadable
                // database from being treated as new.
                return true;
            }
        }

        /// <summary>
        /// The financial year runs from April 1 to March 31. Example: 2025-03-15 has month 3, so
        /// startYear is 2024 and the range is 2024-04-01 to 2025-03-31. A date of 2025-04-01 gives
        /// 2025-04-01 to 2026-03-31.
        /// </summary>
        private static void GetCurrentFinancialYear(DateTime currentDate, out DateTime startDate, out DateTime endDate)
        {
            int startYear = currentDate.Month >= 4 ? currentDate.Year : currentDate.Year - 1;
            startDate = new DateTime(startYear, 4, 1);
            endDate = new DateTime(startYear + 1, 3, 31);
        }

        /// <summary>
        /// The CAST to date compares only the date part, so a time stored in StartDate or EndDate
        /// does not prevent a match. If several rows match, the highest FYearID is returned. An
        /// empty string means no match.
        /// </summary>
        private static string GetFinancialYearId(DataAccessLayer.DataAccessClass objdal, DateTime startDate, DateTime endDate)
        {
            string query = "SELECT TOP 1 FYearID FROM FinancialYear WHERE CAST(StartDate AS date)=CONVERT(date,'" + SqlDate(startDate)
                + "',120) AND CAST(EndDate AS date)=CONVERT(date,'" + SqlDate(endDate) + "',120) ORDER BY FYearID DESC";
            return GetSingleValue(objdal, query);
        }

        /// <summary>
        /// Only the two dates, plus IsActive when that column exists, are supplied, so any other
        /// FinancialYear columns take their database defaults.
        /// </summary>
        private static void InsertFinancialYear(DataAccessLayer.DataAccessClass objdal, DateTime startDate, DateTime endDate)
        {
            string columns = "[StartDate],[EndDate]";
            string values = "CONVERT(date,'" + SqlDate(startDate) + "',120),CONVERT(date,'" + SqlDate(endDate) + "',120)";
            if (ColumnExists(objdal, "FinancialYear", "IsActive"))
            {
                columns += ",[IsActive]";
                values += ",1";
            }

            objdal.InsertUpdateDeleteData("INSERT INTO FinancialYear(" + columns + ") VALUES(" + values + ")");
        }

        private static void EnsureConfigRowsForFinancialYear(DataAccessLayer.DataAccessClass objdal, string fYearId, string userId)
        {
            foreach (ConfigSeed config in ConfigTables)
            {
                EnsureConfigRowForFinancialYear(objdal, config, fYearId, userId);
            }
        }

        /// <summary>
        /// Copies one existing config row into the given year. It skips a table that lacks the id
        /// or FYearID column, and it skips a year that already has a row. The source row is the one
        /// with the highest id among rows of other years, falling back to the highest id overall. A
        /// table with no rows gets nothing, because there is no template to copy.
        /// </summary>
        private static void EnsureConfigRowForFinancialYear(DataAccessLayer.DataAccessClass objdal, ConfigSeed config, string fYearId, string userId)
        {
            try
            {
                if (!TableExists(objdal, config.TableName)
                    || !ColumnExists(objdal, config.TableName, config.IdColumn)
                    || !ColumnExists(objdal, config.TableName, "FYearID"))
                {
                    return;
                }

                // At most one new row per year: once the year has any row, reruns return here.
                if (HasRows(objdal, "SELECT TOP 1 1 FROM " + QuoteName(config.TableName) + " WHERE FYearID=" + fYearId))
                {
                    return;
                }

                string sourceId = GetSingleValue(objdal, "SELECT TOP 1 " + QuoteName(config.IdColumn) + " FROM " + QuoteName(config.TableName)
                    + " WHERE ISNULL(FYearID,0)<>" + fYearId + " ORDER BY " + QuoteName(config.IdColumn) + " DESC");
                if (string.IsNullOrEmpty(sourceId))
                {
                    sourceId = GetSingleValue(objdal, "SELECT TOP 1 " + QuoteName(config.IdColumn) + " FROM " + QuoteName(config.TableName)
                        + " ORDER BY " + QuoteName(config.IdColumn) + " DESC");
                }

                if (string.IsNullOrEmpty(sourceId))
                {
                    return;
                }

                // Identity and computed columns are left out because an INSERT cannot supply them.
                // The identity id therefore takes a new value in the copied row.
                DataTable columns = GetCopyableColumns(objdal, config.TableName);
                if (columns.Rows.Count == 0)
                {
                    return;
                }

                StringBuilder columnList = new StringBuilder();
                StringBuilder selectList = new StringBuilder();

                // The column list and the select list are built in step, so the column in position
                // i always pairs with the expression in position i. Names that come back empty are
                // skipped in both lists.
                foreach (DataRow row in columns.Rows)
                {
                    string columnName = Convert.ToString(row["COLUMN_NAME"]);
                    if (string.IsNullOrEmpty(columnName))
                    {
                        continue;
                    }

                    if (columnList.Length > 0)
                    {
                        columnList.Append(",");
                        selectList.Append(",");
                    }

                    columnList.Append(QuoteName(columnName));
                    selectList.Append(GetConfigCopyExpression(columnName, fYearId, userId));
                }

                // Example: with copyable columns FYearID, UserID and Name, a year id of 12, a user
                // id of 1 and a source id of 5, this runs INSERT INTO
                // [T]([FYearID],[UserID],[Name]) SELECT 12,1,[Name] FROM [T] WHERE [Id]=5.
                string insert = "INSERT INTO " + QuoteName(config.TableName) + "(" + columnList + ") SELECT " + selectList
                    + " FROM " + QuoteName(config.TableName) + " WHERE " + QuoteName(config.IdColumn) + "=" + sourceId;
                objdal.InsertUpdateDeleteData(insert);
            }
            catch (Exception ex)
            {
                Log(ex);
            }
        }

        /// <summary>
        /// Lists the table's column names in ORDINAL_POSITION order. COLUMNPROPERTY with IsIdentity
        /// and IsComputed filters out the columns that cannot be inserted.
        /// </summary>
        private static DataTable GetCopyableColumns(DataAccessLayer.DataAccessClass objdal, string tableName)
        {
            string query = "SELECT COLUMN_NAME FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME=N'" + SqlText(tableName)
                + "' AND COLUMNPROPERTY(OBJECT_ID(QUOTENAME(TABLE_SCHEMA)+'.'+QUOTENAME(TABLE_NAME)), COLUMN_NAME, 'IsIdentity')=0"
                + " AND COLUMNPROPERTY(OBJECT_ID(QUOTENAME(TABLE_SCHEMA)+'.'+QUOTENAME(TABLE_NAME)), COLUMN_NAME, 'IsComputed')=0"
                + " ORDER BY ORDINAL_POSITION";
            return objdal.GetDataTable(query);
        }

        /// <summary>
        /// Returns an SQL expression for one column of the copy. The new year id and user id go in
        /// as literals, Transdate becomes today's date, and SystemDateTime becomes the server's
        /// GETDATE(). Every other column is copied unchanged from the source row. Names are
        /// compared ignoring case.
        /// </summary>
        private static string GetConfigCopyExpression(string columnName, string fYearId, string userId)
        {
            if (columnName.Equals("FYearID", StringComparison.OrdinalIgnoreCase))
            {
                return fYearId;
            }

            if (columnName.Equals("UserID", StringComparison.OrdinalIgnoreCase)
                || columnName.Equals("Userid", StringComparison.OrdinalIgnoreCase))
            {
                return userId;
            }

            if (columnName.Equals("Transdate", StringComparison.OrdinalIgnoreCase))
            {
                return "CONVERT(date,'" + SqlDate(DateTime.Now) + "',120)";
            }

            if (columnName.Equals("SystemDateTime", StringComparison.OrdinalIgnoreCase))
            {
                return "GETDATE()";
            }

            return QuoteName(columnName);
        }

        /// <summary>
        /// Each of the three calls catches its own errors, so a failure in one opening table does
        /// not stop the others.
        /// </summary>
        private static void EnsureOpeningRowsForFinancialYear(DataAccessLayer.DataAccessClass objdal, string fYearId, string userId)
        {
            EnsureCustomerOpeningRows(objdal, "customerOpening", fYearId, userId);
            EnsureCustomerOpeningRows(objdal, "NonGSTCustomerOpening", fYearId, userId);
            EnsureSupplierOpeningRows(objdal, fYearId, userId);
        }

        /// <summary>
        /// Inserts a zero-balance opening row for each customer that has none for the year. When
        /// CustomerMaster has a Flag column, customers flagged 'D' are skipped. The same SQL serves
        /// both customerOpening and NonGSTCustomerOpening, so both must have the CustId and FYearID
        /// columns checked below.
        /// </summary>
        private static void EnsureCustomerOpeningRows(DataAccessLayer.DataAccessClass objdal, string openingTable, string fYearId, string userId)
        {
            try
            {
                if (!TableExists(objdal, openingTable)
                    || !TableExists(objdal, "CustomerMaster")
                    || !ColumnExists(objdal, openingTable, "CustId")
                    || !ColumnExists(objdal, openingTable, "FYearID")
                    || !ColumnExists(objdal, "CustomerMaster", "CustId"))
                {
                    return;
                }

                // UserID is written only when the opening table has that column. userId is
                // inserted unquoted.
                string userColumn = ColumnExists(objdal, openingTable, "UserID") ? ",[UserID]" : "";
                string userValue = ColumnExists(objdal, openingTable, "UserID") ? "," + userId : "";
                string activeFilter = ColumnExists(objdal, "CustomerMaster", "Flag")
                    ? " AND ISNULL(CONVERT(nvarchar(20),cm.[Flag]),N'A')<>N'D'" : "";

                // The Flag filter is appended after the NOT EXISTS clause as an extra AND
                // condition on cm. OpeningBal, Advance and OpenBal all start at 0.
                string insert = "INSERT INTO " + QuoteName(openingTable) + "([CustId],[OpeningBal],[Advance],[OpenBal],[FYearID]" + userColumn + ") "
                    + "SELECT cm.[CustId],0,0,0," + fYearId + userValue + " FROM [CustomerMaster] cm "
                    + "WHERE NOT EXISTS (SELECT 1 FROM " + QuoteName(openingTable) + " op WHERE op.[CustId]=cm.[CustId] AND op.[FYearID]=" + fYearId + ")"
                    + activeFilter;
                objdal.InsertUpdateDeleteData(insert);
            }
            catch (Exception ex)
            {
                Log(ex);
            }
        }

        /// <summary>
        /// The supplier counterpart of EnsureCustomerOpeningRows, keyed by StoreId instead of
        /// CustId, with the same zero balances, the same optional UserID and the same Flag filter.
        /// </summary>
        private static void EnsureSupplierOpeningRows(DataAccessLayer.DataAccessClass objdal, string fYearId, string userId)
        {
            try
            {
                if (!TableExists(objdal, "SupplierOpening")
                    || !TableExists(objdal, "SupplierMaster")
                    || !ColumnExists(objdal, "SupplierOpening", "StoreId")
                    || !ColumnExists(objdal, "SupplierOpening", "FYearID")
                    || !ColumnExists(objdal, "SupplierMaster", "StoreId"))
                {
                    return;
                }

                string userColumn = ColumnExists(objdal, "SupplierOpening", "UserID") ? ",[UserID]" : "";
                string userValue = ColumnExists(objdal, "SupplierOpening", "UserID") ? "," + userId : "";
                string activeFilter = ColumnExists(objdal, "SupplierMaster", "Flag")
                    ? " AND ISNULL(CONVERT(nvarchar(20),sm.[Flag]),N'A')<>N'D'" : "";

                string insert = "INSERT INTO [SupplierOpening]([StoreId],[OpeningBal],[Advance],[OpenBal],[FYearID]" + userColumn + ") "
                    + "SELECT sm.[StoreId],0,0,0," + fYearId + userValue + " FROM [SupplierMaster] sm "
                    + "WHERE NOT EXISTS (SELECT 1 FROM [SupplierOpening] op WHERE op.[StoreId]=sm.[StoreId] AND op.[FYearID]=" + fYearId + ")"
                    + activeFilter;
                objdal.InsertUpdateDeleteData(insert);
            }
            catch (Exception ex)
            {
                Log(ex);
            }
        }

        /// <summary>
        /// Prefers objdal.UserId when it parses as an integer, then the lowest UserId in
        /// UserMaster, and finally "1". Passing values through NormalizeNumber means only integer
        /// text reaches the unquoted SQL that uses this id. Example: " 07" becomes "7".
        /// </summary>
        private static string GetDefaultUserId(DataAccessLayer.DataAccessClass objdal)
        {
            string result = "";
            if (objdal != null)
            {
                result = NormalizeNumber(objdal.UserId);
            }

            if (string.IsNullOrEmpty(result) && TableExists(objdal, "UserMaster") && ColumnExists(objdal, "UserMaster", "UserId"))
            {
                result = NormalizeNumber(GetSingleValue(objdal, "SELECT TOP 1 UserId FROM UserMaster ORDER BY UserId"));
            }

            return string.IsNullOrEmpty(result) ? "1" : result;
        }

        /// <summary>
        /// Has no catch of its own, so a query error reaches the caller's handler.
        /// </summary>
        private static bool HasRows(DataAccessLayer.DataAccessClass objdal, string query)
        {
            DataTable dt = objdal.GetDataTable(query);
            return dt.Rows.Count > 0;
        }

        /// <summary>
        /// Returns the first column of the first row as text, or "" when there are no rows or the
        /// query fails. A DBNull value also becomes "" through Convert.ToString. Callers treat ""
        /// as not found.
        /// </summary>
        private static string GetSingleValue(DataAccessLayer.DataAccessClass objdal, string query)
        {
            try
            {
                DataTable dt = objdal.GetDataTable(query);
                if (dt.Rows.Count == 0 || dt.Columns.Count == 0)
                {
                    return "";
                }

                return Convert.ToString(dt.Rows[0][0]);
            }
            catch (Exception ex)
            {
                Log(ex);
                return "";
            }
        }

        /// <summary>
        /// A null objdal or a failed check yields false, so callers treat the table as missing and
        /// skip it.
        /// </summary>
        private static bool TableExists(DataAccessLayer.DataAccessClass objdal, string tableName)
        {
            try
            {
                return objdal != null && objdal.CheckExistingTableInDB(tableName);
            }
            catch (Exception ex)
            {
                Log(ex);
                return false;
            }
        }

        /// <summary>
        /// A null objdal or a failed check yields false, so callers treat the column as missing and
        /// skip the dependent step.
        /// </summary>
        private static bool ColumnExists(DataAccessLayer.DataAccessClass objdal, string tableName, string columnName)
        {
            try
            {
                return objdal != null && objdal.CheckExistingColumnInTable(tableName, columnName);
            }
            catch (Exception ex)
            {
                Log(ex);
                return false;
            }
        }

        /// <summary>
        /// Wraps the name in brackets and doubles any closing bracket, so "a]b" becomes "[a]]b]".
        /// It throws on a null value.
        /// </summary>
        private static string QuoteName(string value)
        {
            return "[" + value.Replace("]", "]]") + "]";
        }

        /// <summary>
        /// Doubles single quotes for use inside a quoted SQL literal, so "it's" becomes "it''s".
        /// Null becomes an empty string.
        /// </summary>
        private static string SqlText(string value)
        {
            return (value ?? "").Replace("'", "''");
        }

        /// <summary>
        /// Invariant culture keeps the output as digits in yyyy-MM-dd order with hyphens whatever
        /// the machine's culture, which matches CONVERT style 120. Example: April 1, 2024 becomes
        /// "2024-04-01".
        /// </summary>
        private static string SqlDate(DateTime value)
        {
            return value.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Returns the canonical integer text, or "" when the value does not parse, including null.
        /// Example: "+05" becomes "5", and "abc" becomes "".
        /// </summary>
        private static string NormalizeNumber(string value)
        {
            int parsed;
            if (!int.TryParse(value, out parsed))
            {
                return "";
            }

            return parsed.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Failures of the logging call itself are swallowed, so Log can be called from any catch
        /// block without throwing again.
        /// </summary>
        private static void Log(Exception ex)
        {
            try
            {
                DataAccessLayer.DataAccessClass.SendExcepToDB(ex);
            }
            catch
            {
            }
        }
    }
}
