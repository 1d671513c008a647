/*
 * Runs SQL Server queries, commands and stored procedures, and shares session and BillConfig
 * values and WinForms helpers across the screens. Every query helper opens its own SqlConnection
 * from the static sGetString, so that string must be set before the first call. Insert, update and
 * delete statements are queued as rows in the instance DataTables, and InsertUpdateDeleteData runs
 * them in one transaction and then empties the queue. FYearId and UserId are static behind
 * instance properties, so once Login sets them every instance filters by that year and logs errors
 * under that user. Combo, grid, print, export and key-press helpers build their data through the
 * same query methods.
 */
using System;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using Microsoft.Win32;

namespace DataAccessLayer
{
    /// <summary>
    /// Data layer over System.Data.SqlClient with the connection string sGetString, plus the
    /// session and BillConfig values the screens share (Login fills them) and small screen helpers.
    /// </summary>
    public class DataAccessClass
    {
        #region Session and configuration values
        /// <summary>
        /// Every Query, Scalar, Exec, GetDataSet and transaction call builds a new connection from
        /// this text, so changing it affects all later calls from every instance.
        /// </summary>
        public static string sGetString = "";
        public static string _CName = "", _GSTIN = "", _Contactno = "", _IsActive = "", _TNC = "", _HeaderPrintFormat = "";
        /// <summary>
        /// DateRange reads these; until they are set they hold default(DateTime), which is below
        /// DateTimePicker.MinimumDateTime, so DateRange leaves pickers alone.
        /// </summary>
        public static DateTime _startdt, _enddt;
        /// <summary>
        /// Starts as an empty array rather than null, so code reading its Length before a photo is
        /// loaded does not throw.
        /// </summary>
        public static byte[] _photo_aray = new byte[0];
        /// <summary>
        /// FyearIdValue is written by GetFYearIdQuery, FunctionName by UserFunctionAccess and
        /// ReStock by UpdateProductStock; each call overwrites the last value for every screen.
        /// </summary>
        public static string FyearIdValue = "", FunctionName = "", ProductName = "", UnitId = "", ReStock = "";
        public static double UnitSize = 1;
        /// <summary>
        /// UpdateProductStock stores a boxed double in WhStock, so the starting 0 is a boxed int
        /// until its first call.
        /// </summary>
        public static object WhStock = 0, RupeesSymbol = "Rs";
        public static bool IsAllowedDirectSales, IsAllowedStkInNegative, IsMaintainStock;
        /// <summary>
        /// These settings are kept as text and compared as text; SetGridViewFontSize parses
        /// BillGridFont as a short and does nothing when it does not parse.
        /// </summary>
        public static string AddMechanicInBill = "", AddServiceInBill = "", bankdetails = "", BarcodePaperFormat = "", BatteryFollowup = "",
            BillByProductOrBarcode = "", BillDiscount = "", BillFooter = "", BillFormat = "", BillGridFont = "", BillHeader = "", BillNo = "",
            BillNoIntial = "", BillType = "", CalculationBySalePrice = "", CalculationByUnitSize = "", CalculationByWholesaleUnit = "",
            CalculationFieldLabel = "", CompanyNameFont = "", CpName = "", CustomerWiseFollowup = "", CustomisedLine = "",
            CustomisedLineHeader = "", CustWiseProductRate = "", EditableFinalAmount = "", EnableLTI = "", EnableLTIValue = "",
            Field1Label = "", Field1LabelValue = "", Field2Label = "", Field2LabelValue = "", Field3Label = "", Field3LabelValue = "",
            Field4Label = "", Field4LabelValue = "", Field5Label = "", Field5LabelValue = "", Field6Label = "", Field6LabelValue = "",
            FinalAmtFont = "", FollowupReminder = "", FooterBold = "", FreeQtyCalculation = "", GstCalculation = "", HeaderBold = "",
            HideContact = "", HideRateOnPos = "", HideSrNoOnPos = "", HideSWCompanyName = "", ItemPriceGstCalculation = "", juridiction = "",
            lblPrefixPostfix = "", logo = "", LPPrice = "", MainMenuDesign = "", MultilineTextBox = "", OnlyDisplayWholesaleUnit = "",
            openingbal = "", OperateMultiform = "", OtherChargesLabel = "", PartNoSearchCriteria = "", PaymentSearch = "", pendingbal = "",
            prependingbal = "", ProductNameBold = "", ProductTemplateCustWise = "", ProductWiseDiscountCalculationbyPerOrAmt = "",
            ProductWiseInclusiveandExclusiveGstCalculation = "", PurchaseDuplicateProduct = "", QtyCalculation = "",
            QtyZeroDispayOnPrint = "", RawStockMinusOnSale = "", ReceiptFormat = "", SaleDuplicateProduct = "", SearchBy = "",
            SetProductName = "", ShowAddrAndGstinOnBill = "", ShowCustDtls = "", ShowCustomerPendingAmt = "", ShowDiscount = "",
            ShowDiscountInPerOrInAmt = "", ShowHsnCode = "", ShowItemDesc = "", ShowMrpOnPos = "", ShowQtyOnBill = "",
            ShowSalesManDtls = "", ShowStock = "", ShowTNC = "", ShowTotalDis = "", ShowUom = "", ShowVoucherBarcode = "",
            ShowVoucherPrice = "", ShowVoucherTotal = "", SqftCalculation = "", TempletType = "", UnitQtyCalculation = "", VoucherBy = "",
            VoucherNoVisiablity = "";

        // Every DataAccessClass sees the logged-in year and user: Login sets them through any instance.
        private static string fYearId = "", userId = "";
        /// <summary>
        /// RecordActivity stamps this with the current time; being static, one value covers all
        /// instances.
        /// </summary>
        private static DateTime lastActivity = DateTime.Now;
        /// <summary>
        /// Each thread has its own flag, so if the logging path itself ends up in SendExcepToDB on
        /// the same thread, the inner call returns at once instead of looping.
        /// </summary>
        [ThreadStatic] private static bool logging;
        /// <summary>
        /// The setters turn null into "", so checks such as FYearId.Length in bindFinancialYear
        /// never meet null.
        /// </summary>
        public string FYearId { get { return fYearId; } set { fYearId = value ?? ""; } }
        public string UserId { get { return userId; } set { userId = value ?? ""; } }
        /// <summary>
        /// Per instance, and reset to "" at the start of each InsertUpdateDeleteData, so it only
        /// describes the latest call on this instance.
        /// </summary>
        public string LastTransactionErrorMessage { get; set; }
        #endregion

        /// <summary>
        /// Each instance owns its own queues, so two screens building transactions do not mix their
        /// statements.
        /// </summary>
        public DataTable dtTransaction, dtTransactionForDataSet, dtTransactionForImage, dtTransactionForComboBoxBindingFrmMultiTbl;

        /// <summary>
        /// All four queues exist as soon as the object does, so callers can add rows without
        /// calling the Create methods first.
        /// </summary>
        public DataAccessClass()
        {
            CreateDtTransation();
            CreateDtTransationForDataSet();
            CreateDtTransationForImage();
            // bindComboBox(cb, displayCol, sources) reads these three columns by position 0, 1 and
            // 2.
            dtTransactionForComboBoxBindingFrmMultiTbl = Table("ColumnName", "TableName", "Condition");
        }

        #region Queued statements
        /// <summary>
        /// Columns added by name only are string columns.
        /// </summary>
        private static DataTable Table(params string[] cols)
        {
            DataTable dt = new DataTable();
            foreach (string c in cols)
            {
                dt.Columns.Add(c);
            }
            return dt;
        }

        /// <summary>One SQL text a row, with its parameter name and value pairs if any; InsertUpdateDeleteData runs them in one transaction.</summary>
        public void CreateDtTransation()
        {
            dtTransaction = Table("TransactionQuery");
            // The Parameters column holds an object[] of name and value pairs; a row added without
            // it holds DBNull, which "as object[]" turns into null, so that statement runs with no
            // parameters.
            dtTransaction.Columns.Add("Parameters", typeof(object[]));
        }

        /// <summary>(table name, SQL) rows that GetDataSet fills into a DataSet.</summary>
        public void CreateDtTransationForDataSet()
        {
            // GetDataSet reads column 0 as the table name and column 1 as the SQL, by position.
            dtTransactionForDataSet = Table("TableName", "Query");
        }

        /// <summary>(SQL, image bytes, uses image) rows; the bytes go to @ImageData.</summary>
        public void CreateDtTransationForImage()
        {
            // InsertUpdateDeleteData reads column 1 as the bytes and column 2 as the marker, by
            // position, so the column order matters.
            dtTransactionForImage = new DataTable();
            dtTransactionForImage.Columns.Add("TransactionQuery", typeof(string));
            dtTransactionForImage.Columns.Add("ImageData", typeof(byte[]));
            dtTransactionForImage.Columns.Add("IsImage", typeof(bool));
        }
        #endregion

        #region Queries
        /// <summary>A command on cn with p's parameter name and value pairs.</summary>
        internal static SqlCommand Command(SqlConnection cn, string sql, object[] p)
        {
            SqlCommand cmd = new SqlCommand(sql, cn);
            // Pairs are read two at a time and a trailing name with no value is dropped; three
            // elements give one parameter. p itself must not be null, since its Length is read.
            for (int i = 0; i + 1 < p.Length; i += 2)
            {
                // Each name slot is cast to string, so a non-string name throws
                // InvalidCastException; a null value is sent as DBNull.
                cmd.Parameters.AddWithValue((string)p[i], p[i + 1] ?? DBNull.Value);
            }
            return cmd;
        }

        /// <summary>p holds parameter name and value pairs.</summary>
        private static DataTable Query(string sql, params object[] p)
        {
            // Fill opens and closes the connection itself, so no explicit Open is needed here.
            DataTable dt = new DataTable();
            using (SqlConnection cn = new SqlConnection(sGetString))
            using (SqlDataAdapter da = new SqlDataAdapter(Command(cn, sql, p)))
            {
                da.Fill(dt);
            }
            return dt;
        }

        private static object Scalar(string sql, params object[] p)
        {
            using (SqlConnection cn = new SqlConnection(sGetString))
            using (SqlCommand cmd = Command(cn, sql, p))
            {
                // ExecuteScalar returns null when no row comes back; callers that pass it to
                // Convert.ToInt32 then get 0.
                cn.Open();
                return cmd.ExecuteScalar();
            }
        }

        private static int Exec(string sql, params object[] p)
        {
            using (SqlConnection cn = new SqlConnection(sGetString))
            using (SqlCommand cmd = Command(cn, sql, p))
            {
                cn.Open();
                // Returns the server's rows-affected count, which is -1 for statements that report
                // none.
                return cmd.ExecuteNonQuery();
            }
        }

        /// <summary>Numeric text goes to the server as a number, anything else as text.</summary>
        private static object Num(string s)
        {
            // "12" and " 7 " go as ints 12 and 7; "abc", "" and text too large for an int stay
            // strings; null stays null and Command turns it into DBNull.
            int n;
            return int.TryParse((s ?? "").Trim(), out n) ? (object)n : s;
        }

        /// <summary>p holds parameter name and value pairs.</summary>
        public DataTable GetDataTable(string sql, params object[] p)
        {
            return Query(sql, p);
        }

        private static SqlCommand Procedure(SqlConnection cn, string procName, object[] names, object[] values)
        {
            SqlCommand cmd = new SqlCommand(procName, cn);
            cmd.CommandType = CommandType.StoredProcedure;
            for (int i = 0; i < names.Length; i++)
            {
                if (names[i] != null)
                {
                    cmd.Parameters.AddWithValue(Convert.ToString(names[i]), (values != null && i < values.Length ? values[i] : null) ?? DBNull.Value);
                }
            }
            return cmd;
        }

        /// <summary>Runs a stored procedure; parameter slots whose name is null are left out.</summary>
        public DataTable GetDataTable(string procName, object[] names, object[] values)
        {
            DataTable dt = new DataTable();
            using (SqlConnection cn = new SqlConnection(sGetString))
            using (SqlDataAdapter da = new SqlDataAdapter(Procedure(cn, procName, names, values)))
            {
                da.Fill(dt);
            }
            return dt;
        }

        /// <summary>
        /// Unlike InsertUpdateDeleteData, errors are not caught here and reach the caller; the
        /// count is whatever ExecuteNonQuery reports for the procedure.
        /// </summary>
        public int GetCountForInsertUpdateDelete(string procName, object[] names, object[] values)
        {
            using (SqlConnection cn = new SqlConnection(sGetString))
            using (SqlCommand cmd = Procedure(cn, procName, names, values))
            {
                cn.Open();
                return cmd.ExecuteNonQuery();
            }
        }

        /// <summary>Each queued row becomes a table of that name; a repeated name adds to it.</summary>
        public DataSet GetDataSet(DataTable queue)
        {
            // One connection is opened and shared by every Fill; adapters leave an open connection
            // open, so it closes only when the using block ends.
            DataSet ds = new DataSet();
            using (SqlConnection cn = new SqlConnection(sGetString))
            {
                cn.Open();
                foreach (DataRow r in queue.Rows)
                {
                    // Queued SQL runs as plain text with no parameters.
                    using (SqlDataAdapter da = new SqlDataAdapter(Convert.ToString(r[1]), cn))
                    {
                        // Filling a name already in the DataSet appends rows to that table instead
                        // of making a new one.
                        da.Fill(ds, Convert.ToString(r[0]));
                    }
                }
            }
            return ds;
        }

        /// <summary>Rows affected, or 0 when it fails (the error is logged and kept in LastTransactionErrorMessage).</summary>
        public int InsertUpdateDeleteData(string sql, params object[] p)
        {
            // Cleared before the try, so a successful call leaves it empty.
            LastTransactionErrorMessage = "";
            try
            {
                return Exec(sql, p);
            }
            catch (Exception ex)
            {
                LastTransactionErrorMessage = ex.Message;
                SendExcepToDB(ex);
                // A failure and a statement touching no rows both return 0; only
                // LastTransactionErrorMessage tells them apart.
                return 0;
            }
        }

        public int InsertUpdateDeleteData(DataTable queue)
        {
            return InsertUpdateDeleteData(queue, false);
        }

        /// <summary>
        /// Runs every queued statement in one transaction and returns the rows affected; any error
        /// rolls all of them back and gives 0. A statement naming @ImageData gets the row's bytes
        /// (withImage, or the row marked as the image one). The queue is emptied either way.
        /// </summary>
        public int InsertUpdateDeleteData(DataTable queue, bool withImage)
        {
            int total = 0;
            LastTransactionErrorMessage = "";
            try
            {
                using (SqlConnection cn = new SqlConnection(sGetString))
                {
                    cn.Open();
                    // Every command below must carry this transaction, because SqlClient refuses a
                    // command on a connection with an open transaction unless it is enlisted.
                    SqlTransaction tr = cn.BeginTransaction();
                    try
                    {
                        foreach (DataRow r in queue.Rows)
                        {
                            string sql = Convert.ToString(r[0]);
                            // Blank or whitespace-only rows are skipped and count nothing.
                            if (sql.Trim().Length == 0)
                            {
                                continue;
                            }
                            // The image queue has no Parameters column, so its statements get an
                            // empty parameter array.
                            object[] p = queue.Columns.Contains("Parameters") ? r["Parameters"] as object[] : null;
                            using (SqlCommand cmd = Command(cn, sql, p ?? new object[0]))
                            {
                                cmd.Transaction = tr;
                                if (sql.IndexOf("@ImageData", StringComparison.OrdinalIgnoreCase) >= 0)
                                {
                                    // The marker only counts when there is a third column and it
                                    // holds a real true bool; DBNull or false do not.
                                    bool marked = queue.Columns.Count > 2 && r[2] is bool && (bool)r[2];
                                    // On the plain queue, column 1 is the Parameters object[], so
                                    // "as byte[]" yields null and @ImageData is sent as DBNull
                                    // even with withImage.
                                    object img = queue.Columns.Count > 1 && (withImage || marked) ? r[1] as byte[] : null;
                                    // Size -1 makes the parameter varbinary(max), so images of any
                                    // length fit.
                                    cmd.Parameters.Add("@ImageData", SqlDbType.VarBinary, -1).Value = img ?? DBNull.Value;
                                }
                                int n = cmd.ExecuteNonQuery();
                                // Statements that report -1 (no count) add nothing rather than
                                // lowering the total.
                                total += Math.Max(n, 0);
                            }
                        }
                        // Commit happens only after every queued statement succeeded; any
                        // exception above skips it.
                        tr.Commit();
                    }
                    catch
                    {
                        // A failing rollback is swallowed so the original exception is the one
                        // rethrown and logged.
                        try { tr.Rollback(); } catch { }
                        throw;
                    }
                }
            }
            catch (Exception ex)
            {
                // Partial counts from statements that ran before the failure are discarded, since
                // they were rolled back.
                total = 0;
                LastTransactionErrorMessage = ex.Message;
                SendExcepToDB(ex);
            }
            finally
            {
                // The queue is emptied on success and on failure alike, so a caller that wants to
                // retry must queue the statements again.
                queue.Clear();
            }
            return total;
        }

        private static string Where(string tableAndWhere)
        {
            // A whole-word "where" anywhere in the text, in any case, means a condition is already
            // there. "Bill WHERE Type=1" gives " AND ", "Bill" gives " WHERE ".
            return Regex.IsMatch(tableAndWhere, @"\bwhere\b", RegexOptions.IgnoreCase) ? " AND " : " WHERE ";
        }

        /// <summary>MAX(column)+1 over the rows of the logged-in financial year.</summary>
        public int GetMaxId(string column, string tableAndWhere)
        {
            return GetMaxId(column, tableAndWhere, FYearId);
        }

        /// <summary>MAX(column)+1 over the rows of year fYear; an empty year counts all rows.</summary>
        public int GetMaxId(string column, string tableAndWhere, string fYear)
        {
            // ISNULL makes an empty table give 1; a highest value of 41 gives 42.
            string sql = "SELECT ISNULL(MAX(" + column + "),0)+1 FROM " + tableAndWhere;
            if (string.IsNullOrWhiteSpace(fYear))
            {
                return Convert.ToInt32(Scalar(sql));
            }
            // With fYear "3" and tableAndWhere "Bill where Type=1" the text ends "FROM Bill where
            // Type=1 AND FYearId=@fy", with @fy sent as the int 3.
            return Convert.ToInt32(Scalar(sql + Where(tableAndWhere) + "FYearId=@fy", "@fy", Num(fYear)));
        }

        public object GetMaxIdWithOutFinancialYear(string column, string tableAndWhere)
        {
            // Passing "" takes the all-rows branch; the result is a boxed int.
            return GetMaxId(column, tableAndWhere, "");
        }

        public bool CheckExistingTableInDB(string table)
        {
            // TABLE_NAME is matched without a schema, so a table of that name in any schema of the
            // database counts.
            return Convert.ToInt32(Scalar("SELECT COUNT(*) FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME=@t", "@t", table)) > 0;
        }

        public bool CheckExistingColumnInTable(string table, string column)
        {
            return Convert.ToInt32(Scalar("SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME=@t AND COLUMN_NAME=@c", "@t", table, "@c", column)) > 0;
        }
        #endregion

        #region Combo boxes and auto-complete
        /// <summary>
        /// Rows of "select value[,text] from tableAndWhere" as text, with topText (and topValue) as a
        /// first row when given. One column when value and text name the same column.
        /// </summary>
        private DataTable Lookup(string valueCol, string textCol, string tableAndWhere, bool distinct, string topValue, string topText)
        {
            // Trimmed so that " Id" and "Id" are treated as the same column below.
            valueCol = valueCol.Trim();
            textCol = textCol.Trim();
            // When value and text name the same column, one column is selected and the list has
            // one column.
            bool one = string.Equals(valueCol, textCol, StringComparison.OrdinalIgnoreCase);
            // DISTINCT is only requested by the single-column bindComboBox overloads; the
            // two-column ones keep duplicates.
            DataTable src = GetDataTable("SELECT " + (distinct ? "DISTINCT " : "") + valueCol + (one ? "" : "," + textCol) + " FROM " + tableAndWhere);
            // Columns are strings and every value is converted to text, so SelectedValue is always
            // a string; DBNull becomes "".
            DataTable dt = one ? Table(valueCol) : Table(valueCol, textCol);
            // A null topText means no first row; topValue is used only when there are two columns.
            if (topText != null)
            {
                dt.Rows.Add(one ? new object[] { topText } : new object[] { topValue, topText });
            }
            foreach (DataRow r in src.Rows)
            {
                dt.Rows.Add(one ? new object[] { Convert.ToString(r[0]) } : new object[] { Convert.ToString(r[0]), Convert.ToString(r[1]) });
            }
            return dt;
        }

        private static void Bind(ComboBox cb, DataTable dt, string valueCol, string textCol)
        {
            // Clearing the source first drops the old binding, so the new member names are not
            // checked against the previous table's columns; the new table is attached last.
            cb.DataSource = null;
            cb.DisplayMember = textCol.Trim();
            cb.ValueMember = valueCol.Trim();
            cb.DataSource = dt;
        }

        private static bool WithoutSelect(string mode)
        {
            // "Without_Select", "without select" and "WithoutSelect" all count; null or anything
            // else keeps the "--Select--" row.
            return (mode ?? "").Replace("_", " ").Trim().StartsWith("Without", StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>Distinct values of one column, "--Select--" first.</summary>
        public void bindComboBox(ComboBox cb, string column, string tableAndWhere)
        {
            bindComboBox(cb, column, tableAndWhere, true, true);
        }

        public void bindComboBox(ComboBox cb, string column, string tableAndWhere, bool withSelect)
        {
            bindComboBox(cb, column, tableAndWhere, withSelect, true);
        }

        /// <summary>Distinct values without "--Select--"; selectIndex is then selected.</summary>
        public void bindComboBox(ComboBox cb, string column, string tableAndWhere, int selectIndex)
        {
            // The list has no "--Select--" row here, so index 0 is the first real value.
            bindComboBox(cb, column, tableAndWhere, false, true);
            // An index outside the list is ignored and the default selection stays.
            if (selectIndex >= 0 && selectIndex < cb.Items.Count)
            {
                cb.SelectedIndex = selectIndex;
            }
        }

        public void bindComboBox(ComboBox cb, string column, string tableAndWhere, bool withSelect, bool distinct)
        {
            // In this one-column list the "--Select--" row is text only, with no separate value.
            Bind(cb, Lookup(column, column, tableAndWhere, distinct, null, withSelect ? "--Select--" : null), column, column);
        }

        /// <summary>Value and text columns, "--Select--" (value 0) first. An empty table argument
        /// means the call named one column and its table.</summary>
        public void bindComboBox(ComboBox cb, string valueCol, string textCol, string tableAndWhere)
        {
            // With an empty table the call means (cb, column, table): bindComboBox(cb, "Name",
            // "Customer", "") binds distinct Name values from Customer with "--Select--" first.
            if (string.IsNullOrWhiteSpace(tableAndWhere))
            {
                bindComboBox(cb, valueCol, textCol);
                return;
            }
            // The first row carries value "0", so a parsed SelectedValue of 0 means nothing was
            // chosen.
            Bind(cb, Lookup(valueCol, textCol, tableAndWhere, false, "0", "--Select--"), valueCol, textCol);
        }

        /// <summary>mode "Without_Select" leaves out the "--Select--" row.</summary>
        public void bindComboBox(ComboBox cb, string valueCol, string textCol, string tableAndWhere, string mode)
        {
            Bind(cb, Lookup(valueCol, textCol, tableAndWhere, false, "0", WithoutSelect(mode) ? null : "--Select--"), valueCol, textCol);
        }

        /// <summary>The given value and text come first instead of "--Select--".</summary>
        public void bindComboBox(ComboBox cb, string valueCol, string textCol, string tableAndWhere, string topValue, string topText)
        {
            Bind(cb, Lookup(valueCol, textCol, tableAndWhere, false, topValue, topText), valueCol, textCol);
        }

        /// <summary>Merges one column from each row (column, table, condition) into a list named displayCol.</summary>
        public void bindComboBox(ComboBox cb, string displayCol, DataTable sources)
        {
            // Values from all sources are appended in source order with no duplicate removal.
            DataTable dt = Table(displayCol);
            dt.Rows.Add("--Select--");
            foreach (DataRow s in sources.Rows)
            {
                // The condition in column 2 follows a space; a DBNull condition adds nothing,
                // since DBNull prints as "".
                foreach (DataRow r in GetDataTable("SELECT " + s[0] + " FROM " + s[1] + " " + s[2]).Rows)
                {
                    dt.Rows.Add(Convert.ToString(r[0]));
                }
            }
            Bind(cb, dt, displayCol, displayCol);
        }

        /// <summary>Print formats: textCol is shown and is the value, ordered by orderCol.</summary>
        public void bindboBox(ComboBox cb, string textCol, string orderCol, string tableAndWhere, bool withSelect)
        {
            // The chosen column serves as both text and value, and rows keep duplicates.
            DataTable dt = Table(textCol);
            if (withSelect)
            {
                dt.Rows.Add("--Select--");
            }
            foreach (DataRow r in GetDataTable("SELECT " + textCol + " FROM " + tableAndWhere + " ORDER BY " + orderCol).Rows)
            {
                dt.Rows.Add(Convert.ToString(r[0]));
            }
            Bind(cb, dt, textCol, textCol);
        }

        /// <summary>One list holding the values of both columns, e.g. item names and barcodes.</summary>
        private void BindBoth(ComboBox cb, string col1, string col2, string tableAndWhere, bool withSelect)
        {
            // Both columns' values go into one column named after col1; a row ("Pen", "8901") adds
            // two entries, "Pen" and "8901".
            DataTable dt = Table(col1.Trim());
            if (withSelect)
            {
                dt.Rows.Add("--Select--");
            }
            foreach (DataRow r in GetDataTable("SELECT " + col1 + "," + col2 + " FROM " + tableAndWhere).Rows)
            {
                foreach (object v in r.ItemArray)
                {
                    string s = Convert.ToString(v).Trim();
                    // Blank values and values already in the list, including "--Select--", are
                    // skipped; quotes are doubled so a value like O'Neil stays one literal in the
                    // filter.
                    if (s.Length > 0 && dt.Select(col1.Trim() + "='" + s.Replace("'", "''") + "'").Length == 0)
                    {
                        dt.Rows.Add(s);
                    }
                }
            }
            Bind(cb, dt, col1, col1);
        }

        public void bindComboBoxByProductNameAndBarcode(ComboBox cb, string nameCol, string codeCol, string tableAndWhere, bool withSelect)
        {
            BindBoth(cb, nameCol, codeCol, tableAndWhere, withSelect);
        }

        public void bindComboBoxByRetailAndWholesaleUnit(ComboBox cb, string wholesaleCol, string retailCol, string tableAndWhere, bool withSelect)
        {
            BindBoth(cb, wholesaleCol, retailCol, tableAndWhere, withSelect);
        }

        public void bindComboBoxOfGridviewCol(DataGridViewComboBoxColumn col, string valueCol, string textCol, string tableAndWhere, string mode)
        {
            // The grid column gets the same table as the combo overloads, with "--Select--" and
            // value "0" unless mode says Without.
            col.DataSource = Lookup(valueCol, textCol, tableAndWhere, false, "0", WithoutSelect(mode) ? null : "--Select--");
            col.DisplayMember = textCol.Trim();
            col.ValueMember = valueCol.Trim();
        }

        /// <summary>Financial years as "2024 - 2025" (value FYearID), newest first, after "--Select--".</summary>
        public void bindFinancialYear(ComboBox cb)
        {
            bindFinancialYear(cb, false);
        }

        /// <summary>selectCurrent selects the logged-in year.</summary>
        public void bindFinancialYear(ComboBox cb, bool selectCurrent)
        {
            // The value column holds FYearID as text and the text column the start and end years
            // joined by " - ".
            DataTable dt = Table("FYearID", "FinancialYear");
            dt.Rows.Add("0", "--Select--");
            foreach (DataRow r in GetDataTable("SELECT FYearID,StartDate,EndDate FROM FinancialYear ORDER BY FYearID DESC").Rows)
            {
                // Both dates must be present; Convert.ToDateTime throws on DBNull.
                dt.Rows.Add(Convert.ToString(r[0]), Convert.ToDateTime(r[1]).Year + " - " + Convert.ToDateTime(r[2]).Year);
            }
            Bind(cb, dt, "FYearID", "FinancialYear");
            // SelectedValue is set from the string FYearId, which matches because the value column
            // holds strings; an unknown year leaves no match.
            if (selectCurrent && FYearId.Length > 0)
            {
                cb.SelectedValue = FYearId;
            }
        }

        /// <summary>
        /// Leaves in FyearIdValue the year condition for the year chosen in cb, e.g. " AND b.FYearId=3
        /// AND bd.FYearId=3 " for prefixes "b." and "bd."; empty for "--Select--".
        /// </summary>
        public void GetFYearIdQuery(ComboBox cb, string prefix, string detailPrefix)
        {
            int id;
            // "--Select--" carries "0", and any non-numeric value also fails the parse, so both
            // clear the condition.
            if (!int.TryParse(Convert.ToString(cb.SelectedValue), out id) || id <= 0)
            {
                FyearIdValue = "";
                return;
            }
            // The condition starts with " AND " and ends with a space, so it is appended after a
            // query that already has a WHERE.
            FyearIdValue = " AND " + prefix + "FYearId=" + id + (string.IsNullOrWhiteSpace(detailPrefix) ? "" : " AND " + detailPrefix + "FYearId=" + id) + " ";
        }

        private AutoCompleteStringCollection Source(string sql)
        {
            AutoCompleteStringCollection list = new AutoCompleteStringCollection();
            foreach (DataRow r in GetDataTable(sql).Rows)
            {
                // Null values are skipped; everything else is added as text.
                if (r[0] != DBNull.Value)
                {
                    list.Add(Convert.ToString(r[0]));
                }
            }
            return list;
        }

        public void AutoComplete(TextBox tb, string sql)
        {
            tb.AutoCompleteCustomSource = Source(sql);
            tb.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            tb.AutoCompleteSource = AutoCompleteSource.CustomSource;
        }

        public void AutoComplete(ComboBox cb, string sql)
        {
            cb.AutoCompleteCustomSource = Source(sql);
            cb.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            cb.AutoCompleteSource = AutoCompleteSource.CustomSource;
            // Mono passes every key of a combo whose typed text has completions to its inner text box,
            // so Enter never reached the combo's KeyDown: completion is off for Enter. It comes back on in
            // the next key's KeyDown, so that key still passes the combo's own KeyDown, which ends the
            // key-press suppression an Enter handler left (else Mono drops every typed character after it).
            if (Type.GetType("Mono.Runtime") != null)
            {
                // Removing before adding keeps one handler of each kind when AutoComplete is
                // called again for the same combo.
                cb.PreviewKeyDown -= EnterReachesKeyDown;
                cb.PreviewKeyDown += EnterReachesKeyDown;
                cb.KeyDown -= CompletionBackAfterEnter;
                cb.KeyDown += CompletionBackAfterEnter;
            }
        }

        /// <summary>
        /// Static handlers are shared by every combo; the sender tells which combo to change.
        /// </summary>
        static void EnterReachesKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                ((ComboBox)sender).AutoCompleteMode = AutoCompleteMode.None;
            }
        }

        /// <summary>
        /// Enter itself leaves completion off, so only a following key turns it back on.
        /// </summary>
        static void CompletionBackAfterEnter(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Return)
            {
                ((ComboBox)sender).AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            }
        }

        public void AutoComplete(ComboBox cb, string column, string tableAndWhere)
        {
            AutoComplete(cb, "SELECT DISTINCT " + column + " FROM " + tableAndWhere);
        }
        #endregion

        #region Business helpers
        /// <summary>Fills FunctionName with the menu names the user has access 'Yes' to and returns it.</summary>
        public string UserFunctionAccess(string current)
        {
            // The user id goes as an int when numeric; only rows whose Access is exactly 'Yes'
            // count.
            DataTable dt = Query("SELECT m.Manuname FROM UserAccess ua INNER JOIN MenuMaster m ON m.Menuid=ua.Menuid WHERE ua.Userid=@u AND ua.Access='Yes'", "@u", Num(UserId));
            // Names are trimmed and joined with commas; a user with no such rows gets "".
            FunctionName = string.Join(",", dt.Rows.Cast<DataRow>().Select(r => Convert.ToString(r[0]).Trim()));
            return FunctionName;
        }

        public int SmsLimit()
        {
            return CommonUtility.SafeToInt(Scalar("SELECT SmsLimit FROM CompanyDtls WHERE Id=@id", "@id", 0));
        }

        public void DisplayItemLocation(string rmId, Label label)
        {
            // With no matching rack the scalar is null and the label is set to "".
            label.Text = Convert.ToString(Scalar("SELECT LocationAddress FROM RackMasterDtls WHERE RmId=@id", "@id", Num(rmId)));
        }

        /// <summary>A discount typed as slabs "10+5" counts as their sum.</summary>
        public double DisSlabInPurchase(string discount)
        {
            // "10+5" gives 15, one part per '+'.
            return (discount ?? "").Split('+').Sum(s => CommonUtility.SafeToDouble(s));
        }

        /// <summary>Products without a barcode get the next 5-digit one (from 10001).</summary>
        public void AutomaticBarcodeUpdate()
        {
            // Only 5-character numbers count toward the highest barcode, and numbering starts
            // above 10000.
            FillMissing("Barcode", 10000, 5);
        }

        public void AutomaticSerialNoUpdate()
        {
            FillMissing("Serialno", 0, 0);
        }

        /// <summary>
        /// Two passes over all products: the first finds the highest numeric value of the required
        /// length above start, the second gives each blank or "0" value the next number. Barcodes
        /// "10005", "123456" and "" give max 10005 (six digits ignored), so the blank gets "10006".
        /// </summary>
        private void FillMissing(string column, long start, int length)
        {
            DataTable dt = GetDataTable("SELECT Id," + column + " FROM ProductDtls");
            long max = start, n;
            foreach (DataRow r in dt.Rows)
            {
                string v = Convert.ToString(r[1]).Trim();
                // length 0 lets any length count, as for Serialno.
                if ((length == 0 || v.Length == length) && long.TryParse(v, out n) && n > max)
                {
                    max = n;
                }
            }
            foreach (DataRow r in dt.Rows)
            {
                string v = Convert.ToString(r[1]).Trim();
                if (v.Length == 0 || v == "0")
                {
                    // Each update runs on its own, outside any transaction, and the number is
                    // stored as text.
                    Exec("UPDATE ProductDtls SET " + column + "=@v WHERE Id=@id", "@v", (++max).ToString(), "@id", r[0]);
                }
            }
        }

        /// <summary>
        /// SQL text that moves the stock of item by qty (op "+" or "-"). With wholesale or unit-size
        /// calculation a quantity in the unit's wholesale unit counts Size retail pieces; WhStock
        /// gets the wholesale quantity and ReStock the retail one.
        /// </summary>
        public string UpdateProductStock(double qty, string op, string item, string uid, string unit, string byWholesaleUnit, string byUnitSize)
        {
            // The default form changes only Stock, treating a NULL stock as 0, with no second
            // column.
            return UpdateProductStock(qty, op, item, uid, unit, byWholesaleUnit, byUnitSize, "Stock=ISNULL(Stock,0)", null, null, 0);
        }

        /// <summary>Purchase form: stockExpr gets qty, otherExpr gets otherQty with otherOp.</summary>
        public string UpdateProductStock(double qty, string op, string item, string uid, string unit, string byWholesaleUnit, string byUnitSize, string stockExpr, string otherExpr, string otherOp, double otherQty)
        {
            // Without either calculation flag, the full quantity is retail and WhStock gets 0.
            double retail = qty, wh = 0;
            // The flags must be exactly "True"; "true" or "1" leave the quantity unconverted.
            if (byWholesaleUnit == "True" || byUnitSize == "True")
            {
                // A blank or "0" uid means the unit is found through the product's own Uid by item
                // name.
                DataTable u = string.IsNullOrWhiteSpace(uid) || uid.Trim() == "0"
                    ? Query("SELECT um.Size,um.WholesaleUnit FROM ProductDtls pd INNER JOIN UnitMaster um ON um.Uid=pd.Uid WHERE pd.Itemname=@i", "@i", item)
                    : Query("SELECT Size,WholesaleUnit FROM UnitMaster WHERE Uid=@u", "@u", Num(uid));
                // No unit row gives size 0, so no conversion happens.
                double size = u.Rows.Count > 0 ? CommonUtility.SafeToDouble(u.Rows[0][0]) : 0;
                // The quantity is in the wholesale unit when unit equals the unit's WholesaleUnit
                // name, ignoring case and surrounding spaces.
                bool wholesale = u.Rows.Count > 0 && string.Equals(Convert.ToString(u.Rows[0][1]).Trim(), (unit ?? "").Trim(), StringComparison.OrdinalIgnoreCase);
                // Size 12, wholesale unit, qty 2 gives retail 24 and wh 2; retail unit, qty 6
                // gives retail 6 and wh 0.5. With size 0, wh is qty in the wholesale unit and 0
                // otherwise.
                retail = wholesale && size > 0 ? qty * size : qty;
                wh = wholesale ? qty : (size > 0 ? qty / size : 0);
            }
            // Written on every call for the caller to read back afterwards.
            WhStock = wh;
            ReStock = retail.ToString();
            string sign = op == "-" ? "-" : "+";
            // qty 24 with op "-" gives "UPDATE ProductDtls SET Stock=ISNULL(Stock,0)-(24)"; any op
            // other than "-" adds.
            StringBuilder sql = new StringBuilder("UPDATE ProductDtls SET " + stockExpr + sign + Lit(retail));
            if (!string.IsNullOrEmpty(otherExpr))
            {
                sql.Append("," + otherExpr + (otherOp == "-" ? "-" : "+") + Lit(otherQty));
            }
            // WholesaleStock changes only under wholesale-unit calculation, not under unit-size
            // calculation alone.
            if (byWholesaleUnit == "True")
            {
                sql.Append(",WholesaleStock=ISNULL(WholesaleStock,0)" + sign + Lit(wh));
            }
            // The item name is put in as an N'' literal with quotes doubled, and only rows with
            // flag 'A' are changed.
            return sql.Append(" WHERE ItemName=N'" + (item ?? "").Replace("'", "''") + "' AND flag='A'").ToString();
        }

        private static string Lit(double d)
        {
            // Round-trip invariant formatting always uses '.' whatever the culture, and the
            // parentheses keep a negative value valid after a sign: 0.5 gives "(0.5)", -2 gives
            // "(-2)".
            return "(" + d.ToString("R", CultureInfo.InvariantCulture) + ")";
        }

        /// <summary>Rows (other than excludeId) whose stored template matches the captured print.</summary>
        public DataTable CheckLTI(string columns, string imageCol, string idCol, string table, MANTRA.FingerData finger, int excludeId)
        {
            // columns must include imageCol, because each row's template is read by that name
            // below.
            DataTable all = Query("SELECT " + columns + " FROM " + table + " WHERE " + imageCol + " IS NOT NULL AND " + idCol + "<>@id", "@id", excludeId);
            DataTable found = all.Clone();
            // One matcher object serves the whole loop.
            MANTRA.MFS100 device = new MANTRA.MFS100();
            foreach (DataRow r in all.Rows)
            {
                int score = 0;
                byte[] stored = r[imageCol.Trim()] as byte[];
                // A row matches only when MatchISO returns 0 and the score is at least 1400; a
                // missing capture or stored template matches nothing.
                if (finger != null && finger.ISOTemplate != null && stored != null && device.MatchISO(finger.ISOTemplate, stored, ref score) == 0 && score >= 1400)
                {
                    // The result is a clone of the query's schema, so matched rows keep every
                    // selected column.
                    found.ImportRow(r);
                }
            }
            return found;
        }
        #endregion

        #region Licence and settings
        /// <summary>
        /// Makes sure the SecurityKey setting CryptorEngine is keyed by is loaded; if the file lost
        /// it, the fresh-install value (FreshInstallConfigRepairHelper) is put back.
        /// </summary>
        public static void EnsureSecurityKey()
        {
            // The cached setting is checked first, then re-read from disk, and only when both are
            // empty is the file rewritten.
            if (!string.IsNullOrEmpty(ConfigurationManager.AppSettings["SecurityKey"]))
            {
                return;
            }
            ConfigurationManager.RefreshSection("appSettings");
            if (!string.IsNullOrEmpty(ConfigurationManager.AppSettings["SecurityKey"]))
            {
                return;
            }
            try
            {
                // This edits the program's own config file; failures such as missing write access
                // are only traced and the key stays empty.
                Configuration cfg = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
                // Removing first makes sure the key ends up holding just this one value.
                cfg.AppSettings.Settings.Remove("SecurityKey");
                cfg.AppSettings.Settings.Add("SecurityKey", "123");
                cfg.Save(ConfigurationSaveMode.Modified);
                ConfigurationManager.RefreshSection("appSettings");
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
        }

        /// <summary>The encrypted AT value for a type: "type+hash/date", the hash made by the licence library.</summary>
        public string SetActivationType(string type)
        {
            // The key is made sure of before Encrypt, which depends on it.
            EnsureSecurityKey();
            string hash = Convert.ToString(new ActivationDtls.Activate().GetHash(type));
            return EnCryptDecrypt.CryptorEngine.Encrypt(type + "+" + hash + "/" + DateTime.Now.ToString("dd/MM/yyyy"), true);
        }

        public static void RecordActivity()
        {
            lastActivity = DateTime.Now;
        }

        /// <summary>Writes an ErrorLog row through CommonUtility.InsertLog; never throws.</summary>
        public static void SendExcepToDB(Exception ex)
        {
            // Null exceptions and calls made while this thread is already logging return at once.
            if (logging || ex == null)
            {
                return;
            }
            logging = true;
            try
            {
                Trace.WriteLine(ex);
                CommonUtility.ErrMessg = ex.Message;
                CommonUtility.InnerEx = Convert.ToString(ex.InnerException);
                CommonUtility.StackStr = ex.StackTrace;
                CommonUtility.Date = DateTime.Now.ToString("yyyy-MM-dd");
                CommonUtility.Time = DateTime.Now.ToString("HH:mm:ss");
                // The static userId is used, so errors are logged against whoever logged in, from
                // any instance.
                CommonUtility.UId = CommonUtility.SafeToInt(userId);
                CommonUtility.InsertLog();
            }
            catch (Exception e)
            {
                Trace.WriteLine(e);
            }
            finally
            {
                // Reset in finally so a failed log does not block later ones on this thread.
                logging = false;
            }
        }

        [DllImport("winspool.drv", EntryPoint = "SetDefaultPrinterW", CharSet = CharSet.Unicode, SetLastError = true)]
        private static extern bool WinSetDefaultPrinter(string name);

        /// <summary>Makes the printer the system default (Windows only).</summary>
        public static void SetDefaultPrinter(string printerName)
        {
            // The Windows print spooler call is made only on Windows NT platforms; its result is
            // not checked.
            if (!string.IsNullOrWhiteSpace(printerName) && Environment.OSVersion.Platform == PlatformID.Win32NT)
            {
                WinSetDefaultPrinter(printerName);
            }
        }
        #endregion

        #region Messages
        public static void ShowWarning(string message, string caption)
        {
            MessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        public static void ShowDatabaseError(Exception ex, string action)
        {
            SendExcepToDB(ex);
            // The error is logged before the box is shown, so it is recorded even if the user
            // ignores the message.
            MessageBox.Show("A database error occurred while " + action + ".\n" + ex.Message, "Database Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        public static bool ConfirmDelete(string what)
        {
            // The default button is No, so pressing Enter does not delete.
            return MessageBox.Show("Are you sure you want to delete " + what + "?", "Confirm Delete", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes;
        }
        #endregion

        #region Printing
        private static ReportDocument LoadReport(string reportName)
        {
            ReportDocument rd = new ReportDocument();
            // Reports are read from the Report folder beside the program.
            rd.Load(Path.Combine(Application.StartupPath, "Report", reportName));
            return rd;
        }

        public void Print(DataSet ds, string reportName)
        {
            ReportDocument rd = LoadReport(reportName);
            rd.SetDataSource(ds);
            // The document is handed to the viewer and not disposed here.
            new MelraRia.ReportViewer(rd).Show();
        }

        public void Print(DataTable dt, string reportName)
        {
            ReportDocument rd = LoadReport(reportName);
            rd.SetDataSource(dt);
            new MelraRia.ReportViewer(rd).Show();
        }

        public void Print(DataSet ds, string reportName, string subreportName, DataTable subreportData)
        {
            ReportDocument rd = LoadReport(reportName);
            rd.SetDataSource(ds);
            // The subreport gets its own table, separate from the main DataSet.
            rd.Subreports[subreportName].SetDataSource(subreportData);
            new MelraRia.ReportViewer(rd).Show();
        }

        /// <summary>Saves the report as a PDF in the Bills folder beside the program.</summary>
        public void PrintWithoutShowingCystal(DataSet ds, string reportName, string fileName)
        {
            ExportCrystalPdf(ds, reportName, Path.Combine(Application.StartupPath, "Bills", fileName));
        }

        public void ExportCrystalPdf(DataSet ds, string reportName, string pdfPath)
        {
            // The document is disposed once the PDF is written.
            using (ReportDocument rd = LoadReport(reportName))
            {
                rd.SetDataSource(ds);
                string dir = Path.GetDirectoryName(pdfPath);
                if (!string.IsNullOrEmpty(dir))
                {
                    // Creates the target folder, such as Bills, if it does not exist yet.
                    Directory.CreateDirectory(dir);
                }
                rd.ExportToDisk(ExportFormatType.PortableDocFormat, pdfPath);
            }
        }

        /// <summary>Saves the visible grid columns as a CSV file Excel opens.</summary>
        public void ExportGridToExcel(DataGridView grid, string title)
        {
            using (SaveFileDialog dlg = new SaveFileDialog())
            {
                dlg.Filter = "CSV (Excel) (*.csv)|*.csv";
                dlg.FileName = (title ?? "Export").Trim() + ".csv";
                if (dlg.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
                // Only visible columns, in the order the user sees them.
                DataGridViewColumn[] cols = grid.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).OrderBy(c => c.DisplayIndex).ToArray();
                // Every cell is quoted and inner quotes doubled, so commas and quotes inside
                // values keep the columns aligned: He said "hi" becomes "He said ""hi""".
                Func<object, string> cell = v => "\"" + Convert.ToString(v).Replace("\"", "\"\"") + "\"";
                StringBuilder sb = new StringBuilder();
                sb.AppendLine(string.Join(",", cols.Select(c => cell(c.HeaderText))));
                foreach (DataGridViewRow r in grid.Rows)
                {
                    if (!r.IsNewRow)
                    {
                        // FormattedValue writes the text as the grid shows it; the empty new-row
                        // line is left out.
                        sb.AppendLine(string.Join(",", cols.Select(c => cell(r.Cells[c.Index].FormattedValue))));
                    }
                }
                // UTF-8 with a byte-order mark lets Excel read non-ASCII text correctly.
                File.WriteAllText(dlg.FileName, sb.ToString(), new UTF8Encoding(true));
                MessageBox.Show("Exported to " + dlg.FileName, title);
            }
        }
        #endregion

        #region WhatsApp
        /// <summary>The default browser's program name ("chrome", "firefox", "msedge"), or "".</summary>
        public string getBrowserName()
        {
            try
            {
                using (RegistryKey k = Registry.CurrentUser.OpenSubKey(@"Software\Microsoft\Windows\Shell\Associations\UrlAssociations\http\UserChoice"))
                {
                    // A missing key gives "" after Convert, so no known browser is found.
                    string id = Convert.ToString(k == null ? null : k.GetValue("ProgId")).ToLower();
                    // Tests run in order, so an id containing "chrome" wins; one containing "edge"
                    // maps to "msedge".
                    return id.Contains("chrome") ? "chrome" : id.Contains("firefox") ? "firefox" : id.Contains("edge") ? "msedge" : "";
                }
            }
            catch (Exception)
            {
                return "";
            }
        }

        /// <summary>Opens the WhatsApp send page (appSettings WhatsAppSendUrl) for the number with the message.</summary>
        public void SendSmsOnWhatsApp(string browserName, string contactNo, string message)
        {
            // Only digits are kept; a 10-digit result gets 91 in front, while longer numbers are
            // used as they are.
            string no = new string((contactNo ?? "").Where(char.IsDigit).ToArray());
            if (no.Length == 10)
            {
                no = "91" + no;
            }
            // The message is escaped for the query string; without a WhatsAppSendUrl setting the
            // public send page is used.
            string url = (ConfigurationManager.AppSettings["WhatsAppSendUrl"] ?? "https://web.whatsapp.com/send") + "?phone=" + no + "&text=" + Uri.EscapeDataString(message ?? "");
            if (string.IsNullOrWhiteSpace(browserName))
            {
                // With no browser name the URL is opened by the system's default handler.
                Process.Start(url);
            }
            else
            {
                Process.Start(browserName, url);
            }
        }
        #endregion

        #region Grid helpers
        private static void Columns(DataGridView grid, string[] names, Action<DataGridViewColumn> set)
        {
            // Names match case-blind as on .NET (Mono's Columns.Contains and indexer are case-sensitive).
            foreach (DataGridViewColumn c in grid.Columns)
            {
                // Names not found among the grid's columns are ignored.
                if (Array.Exists(names, n => string.Equals(n, c.Name, StringComparison.OrdinalIgnoreCase)))
                {
                    set(c);
                }
            }
        }

        public void GridColumnVisibleFalse(DataGridView grid, string[] names) { Columns(grid, names, c => c.Visible = false); }
        public void GridColumnVisibleTrue(DataGridView grid, string[] names) { Columns(grid, names, c => c.Visible = true); }
        public void GridColumnReadOnlyTrue(DataGridView grid, string[] names) { Columns(grid, names, c => c.ReadOnly = true); }
        public void GridColumnReadOnlyFalse(DataGridView grid, string[] names) { Columns(grid, names, c => c.ReadOnly = false); }
        public void GridRightAlignmentColCell(DataGridView grid, string[] names) { Columns(grid, names, c => c.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight); }
        public void GridRightAlignmentColHeader(DataGridView grid, string[] names) { Columns(grid, names, c => c.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight); }
        public void GridViewAllowUserToAddRows(DataGridView grid, bool allow) { grid.AllowUserToAddRows = allow; }
        public void GridViewReadOnlyTrueFalse(DataGridView grid, bool readOnly) { grid.ReadOnly = readOnly; }
        public void GridViewReadOnly(DataGridView grid) { grid.ReadOnly = true; }

        public void GridViewColumnHeaderCellBold(DataGridView grid)
        {
            // When the header style has no font of its own, the grid's font is used as the base.
            grid.ColumnHeadersDefaultCellStyle.Font = new Font(grid.ColumnHeadersDefaultCellStyle.Font ?? grid.Font, FontStyle.Bold);
        }

        /// <summary>Uses the BillConfig grid font size; the grid keeps its font when none is set.</summary>
        public void SetGridViewFontSize(DataGridView grid)
        {
            short size;
            // An empty or non-numeric BillGridFont leaves the grid font unchanged.
            if (short.TryParse(BillGridFont, out size))
            {
                SetGridViewFontSize(grid, size);
            }
        }

        public void SetGridViewFontSize(DataGridView grid, short size)
        {
            if (grid != null && size > 0)
            {
                // Both fonts keep the grid's family and change only size; headers are bold.
                grid.DefaultCellStyle.Font = new Font(grid.Font.FontFamily, size);
                grid.ColumnHeadersDefaultCellStyle.Font = new Font(grid.Font.FontFamily, size, FontStyle.Bold);
            }
        }

        public static void EnableDoubleBuffering(DataGridView grid)
        {
            // DoubleBuffered is not public on DataGridView, so it is set through reflection.
            typeof(DataGridView).GetProperty("DoubleBuffered", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(grid, true, null);
        }

        /// <summary>The four paging buttons (btnFirst, btnPrevious, btnNext, btnLast) scroll the grid a screenful at a time.</summary>
        public void GridViewPaging(DataGridView grid, object sender, EventArgs e, Button button)
        {
            // The editable new row is not counted as data.
            int rows = grid.Rows.Count - (grid.AllowUserToAddRows ? 1 : 0);
            if (rows <= 0)
            {
                return;
            }
            // Only fully shown rows count toward a page, with at least 1.
            int page = Math.Max(1, grid.DisplayedRowCount(false));
            int first = Math.Max(0, grid.FirstDisplayedScrollingRowIndex);
            // The button is told by its name or text with '&' removed; "btnNext" or "&Next" means
            // next, and anything unmatched means previous.
            string which = (button.Name + " " + button.Text).Replace("&", "").ToLower();
            // With 100 rows, page 20 and first row 70: next gives min(80, 90) = 80, last gives 80,
            // previous gives 50.
            int top = which.Contains("first") ? 0
                : which.Contains("last") ? Math.Max(0, rows - page)
                : which.Contains("next") ? Math.Min(Math.Max(0, rows - page), first + page)
                : Math.Max(0, first - page);
            // Mono's setter only keeps the number; moving the current cell to the top, to the page's
            // last row and back to its first scrolls there on Mono and on .NET alike.
            DataGridViewColumn col = grid.Columns.Cast<DataGridViewColumn>().FirstOrDefault(c => c.Visible);
            if (col != null)
            {
                grid.CurrentCell = grid.Rows[0].Cells[col.Index];
                grid.CurrentCell = grid.Rows[Math.Min(rows - 1, top + page - 1)].Cells[col.Index];
            }
            // The scroll position is set between the two CurrentCell moves so the top row ends up
            // at top.
            grid.FirstDisplayedScrollingRowIndex = top;
            if (col != null)
            {
                grid.CurrentCell = grid.Rows[top].Cells[col.Index];
            }
        }
        #endregion

        #region Input helpers
        public void KeyPressForSingleQuoteRestriction(object sender, KeyPressEventArgs e)
        {
            // The quote character is dropped from input.
            e.Handled = e.KeyChar == '\'';
        }

        public void KeyPressForSingleQuoteRestriction(object control, object sender, KeyPressEventArgs e)
        {
            // Behaves like the two-argument overload.
            e.Handled = e.KeyChar == '\'';
        }

        public void KeyPressForDashAndSinglequoteRestriction(object sender, KeyPressEventArgs e)
        {
            e.Handled = e.KeyChar == '\'' || e.KeyChar == '-';
        }

        public void KeyPress_For_Integer_Value(object sender, KeyPressEventArgs e)
        {
            // Control keys such as Backspace still pass; every other non-digit is blocked.
            e.Handled = !char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar);
        }

        public void KeyPress_For_Float_Value(object sender, KeyPressEventArgs e)
        {
            // '.' passes only when the text left after removing the selection has none; "1.5" with
            // ".5" selected leaves "1", so a dot is allowed.
            e.Handled = !char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && !(e.KeyChar == '.' && !Others(sender).Contains("."));
        }

        /// <summary>As KeyPress_For_Float_Value, plus one leading minus sign.</summary>
        public void KeyPress_For_Float_Value_WithMinus(object sender, KeyPressEventArgs e)
        {
            TextBoxBase tb = sender as TextBoxBase;
            // A minus is allowed only at caret position 0 and only when the remaining text has
            // none.
            bool minus = e.KeyChar == '-' && !Others(sender).Contains("-") && (tb == null || tb.SelectionStart == 0);
            KeyPress_For_Float_Value(sender, e);
            // The float check runs first and the minus rule then lets an allowed minus through.
            e.Handled = e.Handled && !minus;
        }

        /// <summary>The text that stays when the typed key replaces the selection.</summary>
        private static string Others(object sender)
        {
            TextBoxBase tb = sender as TextBoxBase;
            // Controls that are not text boxes give their whole Text, since they have no selection
            // here.
            return tb == null ? Convert.ToString((sender as Control)?.Text) : tb.Text.Remove(tb.SelectionStart, tb.SelectionLength);
        }

        /// <summary>Enter moves to the next control.</summary>
        public void KeyDownToPressTab(object sender, KeyEventArgs e)
        {
            Control c = sender as Control;
            if (e.KeyCode == Keys.Enter && c != null)
            {
                // SuppressKeyPress stops Enter from also reaching KeyPress and the control.
                e.SuppressKeyPress = true;
                // The form is preferred, falling back to the parent when the control is not on a
                // form.
                Control parent = (Control)c.FindForm() ?? c.Parent;
                if (parent != null)
                {
                    // Moves forward through tab stops, into nested containers, wrapping past the
                    // last control.
                    parent.SelectNextControl(c, true, true, true, true);
                }
            }
        }

        public void TextChangedPutZeroIfEmpty(object sender, EventArgs e)
        {
            TextBox tb = sender as TextBox;
            if (tb != null && tb.Text.Trim().Length == 0)
            {
                // Setting "0" raises TextChanged again, but the text is then not empty, so it
                // stops; SelectAll lets the next digit replace the zero.
                tb.Text = "0";
                tb.SelectAll();
            }
        }

        /// <summary>Upper-cases the first letter of every word, keeping the caret.</summary>
        public void WordInitialUpperCase(TextBox tb)
        {
            char[] c = tb.Text.ToCharArray();
            for (int i = 0; i < c.Length; i++)
            {
                // Only letters at the start or after whitespace are raised; others keep their
                // case, so "mR sMITH" becomes "MR SMITH".
                if (i == 0 || char.IsWhiteSpace(c[i - 1]))
                {
                    c[i] = char.ToUpper(c[i]);
                }
            }
            string text = new string(c);
            // Text is written only when something changed, which also avoids a loop when this runs
            // inside a TextChanged handler.
            if (text != tb.Text)
            {
                // Replacing Text moves the caret, so its position is saved and restored.
                int start = tb.SelectionStart;
                tb.Text = text;
                tb.SelectionStart = start;
            }
        }

        /// <summary>Limits the picker to the logged-in financial year.</summary>
        public void DateRange(DateTimePicker picker)
        {
            // Unset or reversed year dates leave the picker as it is.
            if (_startdt < DateTimePicker.MinimumDateTime || _enddt <= _startdt)
            {
                return;
            }
            // The range is widened first, because setting MinDate above the current MaxDate, or
            // the reverse, throws.
            picker.MinDate = DateTimePicker.MinimumDateTime;
            picker.MaxDate = DateTimePicker.MaximumDateTime;
            picker.MinDate = _startdt.Date;
            // MaxDate is the last second of the end day, so the whole final day can be chosen.
            picker.MaxDate = _enddt.Date.AddDays(1).AddSeconds(-1);
        }

        public void AutoScrollPanel(Panel panel)
        {
            panel.AutoScroll = true;
        }
        #endregion
    }
}
