// SQL Server stand-in's T-SQL engine: sessions on a SQLite file, statement execution, control flow, transactions.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using Microsoft.Data.Sqlite;
using Microsoft.SqlServer.TransactSql.ScriptDom;
using SQLitePCL;

namespace SqlServerStandIn
{
    public sealed class TsqlEngine : ISqlEngine
    {
        internal readonly string File, DbName;
        int spid = 50;

        public TsqlEngine(string sqliteFile)
        {
            File = Path.GetFullPath(sqliteFile);
            DbName = Path.GetFileNameWithoutExtension(File);
            using (var s = new TsqlSession(this, 0)) s.Init();
        }

        public ISqlSession OpenSession() { return new TsqlSession(this, Interlocked.Increment(ref spid)); }
    }

    sealed class TableDef
    {
        public string Name;
        public long Id;
        public bool Temp;
        public List<ColumnInfo> Cols = new List<ColumnInfo>();
        public Dictionary<string, string> Defaults = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        public long Seed = 1, Inc = 1;
        public ColumnInfo Col(string n) { return Cols.Find(c => c.Name.Equals(n, StringComparison.OrdinalIgnoreCase)); }
        public ColumnInfo Ident { get { return Cols.Find(c => c.Identity); } }
        public string IdentTable { get { return Temp ? "__tsql_identt" : "__tsql_ident"; } }
    }

    sealed class Var { public ColumnInfo T; public object V; }

    sealed class Flow : Exception { public int Kind; public object Value; public Flow(int k, object v = null) { Kind = k; Value = v; } }

    sealed class Rows { public List<string> Names = new List<string>(); public List<object[]> Data = new List<object[]>(); public long Changes; }

    sealed partial class TsqlSession : ISqlSession
    {
        readonly TsqlEngine eng;
        readonly SqliteConnection con;
        readonly sqlite3 db;
        readonly int spid;
        Dictionary<string, TableDef> tables;
        readonly Dictionary<string, TableDef> temps = new Dictionary<string, TableDef>(StringComparer.OrdinalIgnoreCase);
        long catVer = -1, tempId = -1000;
        Dictionary<string, Var> vars = new Dictionary<string, Var>(StringComparer.OrdinalIgnoreCase);
        readonly HashSet<string> identityInsert = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
        public object LastIdentity;
        long rowCount;
        int tranCount, lastErrorNumber;
        bool noCount, fmtOnly;
        TsqlError pendingError, lastError;
        List<StatementResult> output;
        static readonly bool trace = Environment.GetEnvironmentVariable("TSQL_TRACE") == "1";
        static readonly Dictionary<string, ScalarExpression> exprCache = new Dictionary<string, ScalarExpression>();

        static readonly string[] fns = { "cv", "num", "add", "isnumeric", "len", "datalength", "left", "right", "substring", "charindex", "patindex", "like", "replace", "upper", "lower", "ltrim", "rtrim", "trim", "replicate", "space", "reverse", "stuff", "concat", "concat_ws", "str", "quotename", "char", "nchar", "ascii", "unicode", "format", "round", "floor", "ceiling", "abs", "sign", "power", "sqrt", "square", "exp", "log", "log10", "pi", "rand", "newid", "getdate", "getutcdate", "dateadd", "datediff", "datepart", "datename", "eomonth", "datefromparts", "isdate", "lastid", "object_id", "object_name", "columnproperty", "col_length", "ident_current", "col_name" };

        public TsqlSession(TsqlEngine e, int id)
        {
            eng = e;
            spid = id;
            con = new SqliteConnection("Data Source=" + e.File + ";Pooling=False");
            con.Open();
            db = con.Handle;
            raw.sqlite3_db_config(db, raw.SQLITE_DBCONFIG_DQS_DML, 0, out int _);
            raw.sqlite3_db_config(db, raw.SQLITE_DBCONFIG_DQS_DDL, 0, out int _);
            foreach (string f in fns)
            {
                string name = f;
                con.CreateFunction("t_" + name, (object[] a) =>
                {
                    try { return Tsql.Call(name, a, this); }
                    catch (TsqlError x) { pendingError = x; throw; }
                });
            }
            con.CreateCollation("TSQL", (a, b) => Tsql.Collate(a, b));
            X("PRAGMA busy_timeout=30000");
            X("PRAGMA recursive_triggers=OFF");
            X("PRAGMA synchronous=NORMAL");
            X("PRAGMA foreign_keys=OFF");
            X("CREATE TEMP TABLE IF NOT EXISTS __tsql_identt(tbl TEXT COLLATE NOCASE PRIMARY KEY, seed INT, inc INT, cur INT, used INT)");
            if (id == 0) return;
            string dbn = "'" + e.DbName.Replace("'", "''") + "'";
            foreach (string v in new[]
            {
                "\"sys.objects\" AS SELECT id AS object_id, name, type, CASE type WHEN 'U' THEN 'USER_TABLE' ELSE 'SQL_STORED_PROCEDURE' END AS type_desc, 1 AS schema_id, 0 AS parent_object_id, created AS create_date, created AS modify_date, 0 AS is_ms_shipped FROM __tsql_obj",
                "\"sys.tables\" AS SELECT * FROM \"sys.objects\" WHERE type = 'U'",
                "\"sys.procedures\" AS SELECT * FROM \"sys.objects\" WHERE type = 'P'",
                "\"sys.schemas\" AS SELECT 1 AS schema_id, 'dbo' AS name, 1 AS principal_id",
                "\"sys.columns\" AS SELECT o.id AS object_id, c.name, c.ord AS column_id, c.base AS type_name, c.maxlen AS max_length, c.prec AS precision, c.scale, c.nullable AS is_nullable, c.ident AS is_identity, 0 AS is_computed FROM __tsql_col c JOIN __tsql_obj o ON o.name = c.tbl",
                "\"sys.indexes\" AS SELECT o.id AS object_id, CASE WHEN m.name LIKE 'sqlite_autoindex%' THEN 'PK_' || o.name ELSE m.name END AS name, m.rowid AS index_id, CASE WHEN m.sql IS NULL OR m.sql LIKE 'CREATE UNIQUE%' THEN 1 ELSE 0 END AS is_unique, CASE WHEN m.name LIKE 'sqlite_autoindex%' THEN 1 ELSE 0 END AS is_primary_key, 2 AS type, 'NONCLUSTERED' AS type_desc FROM sqlite_master m JOIN __tsql_obj o ON o.name = m.tbl_name WHERE m.type = 'index'",
                "\"INFORMATION_SCHEMA.TABLES\" AS SELECT " + dbn + " AS TABLE_CATALOG, 'dbo' AS TABLE_SCHEMA, name AS TABLE_NAME, 'BASE TABLE' AS TABLE_TYPE FROM __tsql_obj WHERE type = 'U'",
                "\"INFORMATION_SCHEMA.COLUMNS\" AS SELECT " + dbn + " AS TABLE_CATALOG, 'dbo' AS TABLE_SCHEMA, tbl AS TABLE_NAME, name AS COLUMN_NAME, ord AS ORDINAL_POSITION, dflt AS COLUMN_DEFAULT, CASE WHEN nullable THEN 'YES' ELSE 'NO' END AS IS_NULLABLE, base AS DATA_TYPE, CASE WHEN base LIKE '%char%' OR base LIKE '%binary%' OR base IN ('text','ntext','image') THEN maxlen END AS CHARACTER_MAXIMUM_LENGTH, CASE WHEN base IN ('decimal','numeric','money') THEN prec WHEN base LIKE '%int' THEN 10 WHEN base IN ('float','real') THEN 53 END AS NUMERIC_PRECISION, CASE WHEN base IN ('decimal','numeric','money') THEN scale WHEN base LIKE '%int' THEN 0 END AS NUMERIC_SCALE FROM __tsql_col",
                "\"INFORMATION_SCHEMA.ROUTINES\" AS SELECT " + dbn + " AS ROUTINE_CATALOG, 'dbo' AS ROUTINE_SCHEMA, name AS ROUTINE_NAME, 'PROCEDURE' AS ROUTINE_TYPE FROM __tsql_obj WHERE type = 'P'",
            })
                X("CREATE TEMP VIEW IF NOT EXISTS " + v);
        }

        public void Init()
        {
            X("PRAGMA journal_mode=WAL");
            X("CREATE TABLE IF NOT EXISTS __tsql_obj(id INTEGER PRIMARY KEY, name TEXT COLLATE NOCASE UNIQUE, type TEXT, body TEXT, created TEXT)");
            X("CREATE TABLE IF NOT EXISTS __tsql_col(tbl TEXT COLLATE NOCASE, ord INT, name TEXT COLLATE NOCASE, base TEXT, maxlen INT, prec INT, scale INT, nullable INT, ident INT, dflt TEXT)");
            X("CREATE TABLE IF NOT EXISTS __tsql_ident(tbl TEXT COLLATE NOCASE PRIMARY KEY, seed INT, inc INT, cur INT, used INT)");
        }

        public void Dispose()
        {
            try { if (tranCount > 0) X("ROLLBACK"); } catch (Exception) { }
            con.Dispose();
        }

        // ---- raw SQLite execution ----
        static object Val(sqlite3_stmt st, int i)
        {
            switch (raw.sqlite3_column_type(st, i))
            {
                case raw.SQLITE_INTEGER: return raw.sqlite3_column_int64(st, i);
                case raw.SQLITE_FLOAT: return raw.sqlite3_column_double(st, i);
                case raw.SQLITE_TEXT: return raw.sqlite3_column_text(st, i).utf8_to_string();
                case raw.SQLITE_BLOB: return raw.sqlite3_column_blob(st, i).ToArray();
                default: return null;
            }
        }

        static void Bind(sqlite3_stmt st, int i, object v)
        {
            switch (v)
            {
                case null: raw.sqlite3_bind_null(st, i); break;
                case long l: raw.sqlite3_bind_int64(st, i, l); break;
                case double d: raw.sqlite3_bind_double(st, i, d); break;
                case byte[] b: raw.sqlite3_bind_blob(st, i, b); break;
                default: raw.sqlite3_bind_text(st, i, Convert.ToString(v, Tsql.Inv)); break;
            }
        }

        Rows Run(string sql, IList<object> a, bool query = true, IEnumerable<object[]> many = null)
        {
            pendingError = null;
            if (trace) Console.Error.WriteLine("[sqlite] " + sql);
            int rc = raw.sqlite3_prepare_v2(db, sql, out sqlite3_stmt st);
            if (rc != 0) throw Err(sql);
            try
            {
                var r = new Rows();
                int n = raw.sqlite3_column_count(st);
                for (int i = 0; i < n; i++) r.Names.Add(raw.sqlite3_column_name(st, i).utf8_to_string());
                foreach (object[] set in many ?? new[] { a?.ToArray() ?? new object[0] })
                {
                    raw.sqlite3_reset(st);
                    for (int i = 0; i < set.Length; i++) Bind(st, i + 1, set[i]);
                    while ((rc = raw.sqlite3_step(st)) == raw.SQLITE_ROW)
                    {
                        if (!query) continue;
                        var row = new object[n];
                        for (int i = 0; i < n; i++) row[i] = Val(st, i);
                        r.Data.Add(row);
                    }
                    if (rc != raw.SQLITE_DONE) throw Err(sql);
                    r.Changes += raw.sqlite3_changes(db);
                }
                return r;
            }
            finally
            {
                raw.sqlite3_finalize(st);
                if (tranCount > 0 && raw.sqlite3_get_autocommit(db) != 0) tranCount = 0;
            }
        }

        void X(string sql, params object[] a) { Run(sql, a, false); }
        object Scalar(string sql, params object[] a) { return Scalar(sql, (IList<object>)a); }
        object Scalar(string sql, IList<object> a) { var r = Run(sql, a); return r.Data.Count > 0 ? r.Data[0][0] : null; }

        TsqlError Err(string sql)
        {
            if (pendingError != null) return pendingError;
            string m = raw.sqlite3_errmsg(db).utf8_to_string();
            System.Text.RegularExpressions.Match x = null;
            Func<string, System.Text.RegularExpressions.Match> M = p => x = System.Text.RegularExpressions.Regex.Match(m, p);
            if (M("^no such table: (?:\\w+\\.)?(.+)$").Success) return new TsqlError(208, "Invalid object name '" + x.Groups[1].Value + "'.");
            if (M("^no such column: \"?(?:[^\" ]+\\.)?([^\" ]+)").Success) return new TsqlError(207, "Invalid column name '" + x.Groups[1].Value + "'.");
            if (M("^ambiguous column name: (?:.+\\.)?(.+)$").Success) return new TsqlError(209, "Ambiguous column name '" + x.Groups[1].Value + "'.");
            if (M("^UNIQUE constraint failed: ([^.]+)\\.(.*)$").Success)
            {
                string t = x.Groups[1].Value, cols = string.Join(",", x.Groups[2].Value.Split(", " + t + "."));
                foreach (object[] ix in Run("SELECT l.name, l.origin, (SELECT group_concat(name, ',') FROM pragma_index_info(l.name)) FROM pragma_index_list(?1) l", new object[] { t }).Data)
                    if (cols.Equals(ix[2] as string, StringComparison.OrdinalIgnoreCase) && (string)ix[1] == "c")
                        return new TsqlError(2601, "Cannot insert duplicate key row in object 'dbo." + t + "' with unique index '" + ix[0] + "'.");
                return new TsqlError(2627, "Violation of PRIMARY KEY constraint 'PK_" + t + "'. Cannot insert duplicate key in object 'dbo." + t + "'.");
            }
            if (M("^NOT NULL constraint failed: (\\w+)\\.(\\w+)").Success)
                return new TsqlError(515, "Cannot insert the value NULL into column '" + x.Groups[2].Value + "', table '" + eng.DbName + ".dbo." + x.Groups[1].Value + "'; column does not allow nulls. INSERT fails.");
            if (M("^(?:table|index) (\\S+) already exists").Success) return new TsqlError(2714, "There is already an object named '" + x.Groups[1].Value.Trim('"') + "' in the database.");
            if (M("^no such function: t?_?(.+)$").Success) return new TsqlError(195, "'" + x.Groups[1].Value + "' is not a recognized built-in function name.");
            if (M("^sub-select returns").Success) return new TsqlError(116, "Only one expression can be specified in the select list when the subquery is not introduced with EXISTS.");
            if (M("do not have the same number of result columns").Success) return new TsqlError(205, "All queries combined using a UNION, INTERSECT or EXCEPT operator must have an equal number of expressions in their target lists.");
            if (M("database is locked|busy").Success) return new TsqlError(1222, "Lock request time out period exceeded.");
            if (M("^near \"(.*)\": syntax error").Success) return new TsqlError(102, "Incorrect syntax near '" + x.Groups[1].Value + "'.");
            return new TsqlError(50000, m);
        }

        T Atomic<T>(Func<T> f)
        {
            bool own = raw.sqlite3_get_autocommit(db) != 0;
            X(own ? "BEGIN IMMEDIATE" : "SAVEPOINT tsql_sp");
            try
            {
                T r = f();
                X(own ? "COMMIT" : "RELEASE tsql_sp");
                return r;
            }
            catch
            {
                try { if (own) X("ROLLBACK"); else { X("ROLLBACK TO tsql_sp"); X("RELEASE tsql_sp"); } } catch (Exception) { }
                catVer = -1;
                throw;
            }
        }

        // ---- catalog ----
        void Refresh()
        {
            long v = (long)Scalar("PRAGMA user_version");
            if (v == catVer && tables != null) return;
            var t = new Dictionary<string, TableDef>(StringComparer.OrdinalIgnoreCase);
            foreach (object[] r in Run("SELECT o.name, o.id, c.name, c.base, c.maxlen, c.prec, c.scale, c.nullable, c.ident, c.dflt, i.seed, i.inc FROM __tsql_obj o JOIN __tsql_col c ON c.tbl = o.name LEFT JOIN __tsql_ident i ON i.tbl = o.name WHERE o.type = 'U' ORDER BY o.id, c.ord", null).Data)
            {
                string n = (string)r[0];
                if (!t.TryGetValue(n, out TableDef td)) t[n] = td = new TableDef { Name = n, Id = (long)r[1] };
                ColumnInfo c = Tsql.Copy(Tsql.ParseType((string)r[3]), (string)r[2]);
                c.MaxLength = (int)(long)r[4]; c.Precision = (byte)(long)r[5]; c.Scale = (byte)(long)r[6];
                c.Nullable = (long)r[7] != 0; c.Identity = (long)r[8] != 0;
                if (c.Identity && r[10] != null) { td.Seed = (long)r[10]; td.Inc = (long)r[11]; }
                if (r[9] != null) td.Defaults[c.Name] = (string)r[9];
                td.Cols.Add(c);
            }
            tables = t;
            catVer = v;
        }

        void Bump() { X("PRAGMA user_version = " + ((long)Scalar("PRAGMA user_version") + 1)); catVer = -1; }

        TableDef FindTable(string name)
        {
            if (name.StartsWith("#") || name.StartsWith("@")) return temps.TryGetValue(name, out TableDef t) ? t : null;
            Refresh();
            return tables.TryGetValue(name, out TableDef td) ? td : null;
        }

        TableDef Table(string name) { return FindTable(name) ?? throw new TsqlError(208, "Invalid object name '" + name + "'."); }

        void SaveTable(TableDef td, bool isNew)
        {
            if (td.Temp) { temps[td.Name] = td; return; }
            if (isNew) X("INSERT INTO __tsql_obj(name, type, created) VALUES (?1, 'U', ?2)", td.Name, Tsql.FmtStore(DateTime.Now, SqlType.DateTime));
            X("DELETE FROM __tsql_col WHERE tbl = ?1", td.Name);
            int i = 0;
            foreach (ColumnInfo c in td.Cols)
            {
                string b = Tsql.TypeName(c);
                X("INSERT INTO __tsql_col VALUES (?1, ?2, ?3, ?4, ?5, ?6, ?7, ?8, ?9, ?10)", td.Name, (long)++i, c.Name, b.Contains('(') ? b.Substring(0, b.IndexOf('(')) : b, (long)c.MaxLength, (long)c.Precision, (long)c.Scale, c.Nullable ? 1L : 0L, c.Identity ? 1L : 0L, td.Defaults.TryGetValue(c.Name, out string d) ? d : null);
            }
            Bump();
        }

        void IdentSetup(TableDef td)
        {
            ColumnInfo ic = td.Ident;
            if (ic == null) return;
            string t = Lit(td.Name), it = td.IdentTable, c = Q(ic.Name), tmp = td.Temp ? "TEMP " : "";
            X("INSERT OR REPLACE INTO " + it + " VALUES (" + t + ", " + td.Seed + ", " + td.Inc + ", " + td.Seed + ", 0)");
            X("CREATE " + tmp + "TRIGGER " + Q("__ident_" + td.Name) + " AFTER INSERT ON " + Q(td.Name) + " FOR EACH ROW WHEN NEW." + c + " IS NULL BEGIN UPDATE " + it + " SET cur = CASE WHEN used THEN cur + inc ELSE cur END, used = 1 WHERE tbl = " + t + "; UPDATE " + Q(td.Name) + " SET " + c + " = (SELECT t_lastid(cur) FROM " + it + " WHERE tbl = " + t + ") WHERE rowid = NEW.rowid; END");
            X("CREATE " + tmp + "TRIGGER " + Q("__identx_" + td.Name) + " AFTER INSERT ON " + Q(td.Name) + " FOR EACH ROW WHEN NEW." + c + " IS NOT NULL BEGIN UPDATE " + it + " SET cur = CASE WHEN used = 0 OR (inc > 0 AND NEW." + c + " > cur) OR (inc < 0 AND NEW." + c + " < cur) THEN NEW." + c + " ELSE cur END, used = 1 WHERE tbl = " + t + "; SELECT t_lastid(NEW." + c + "); END");
        }

        static string ObjBase(string n)
        {
            string s = n.Trim();
            int dot = s.LastIndexOf('.');
            if (dot >= 0 && !(s.EndsWith("]") && s.LastIndexOf('[') > dot)) s = s.Substring(dot + 1);
            else if (dot >= 0) s = s.Substring(s.LastIndexOf('['));
            return s.Trim('[', ']', '"');
        }

        object ObjectId(string name, string type)
        {
            string n = ObjBase(name);
            type = type?.Trim().ToUpperInvariant();
            TableDef td = FindTable(n);
            if (td != null) return type == null || type == "U" ? (object)td.Id : null;
            if (type != null && type != "P") return null;
            return Scalar("SELECT id FROM __tsql_obj WHERE name = ?1 AND type = 'P'", n);
        }

        public object CatalogCall(string f, object[] a)
        {
            Refresh();
            Func<int, string> S = i => a.Length > i && a[i] != null ? Convert.ToString(a[i], Tsql.Inv) : null;
            TableDef byId = a.Length > 0 && (a[0] is long || a[0] is double) ? temps.Values.Concat(tables.Values).FirstOrDefault(t => t.Id == (long)Tsql.Dbl(a[0])) : null;
            switch (f)
            {
                case "object_id": return S(0) == null ? null : ObjectId(S(0), S(1));
                case "object_name": return byId?.Name ?? (a[0] == null ? null : Scalar("SELECT name FROM __tsql_obj WHERE id = ?1", (long)Tsql.Dbl(a[0])));
                case "columnproperty":
                    {
                        ColumnInfo c = byId?.Col(S(1) ?? "");
                        if (c == null) return null;
                        switch ((S(2) ?? "").ToLowerInvariant())
                        {
                            case "isidentity": return c.Identity ? 1L : 0L;
                            case "allowsnull": return c.Nullable ? 1L : 0L;
                            // IsComputed is always 0 here, while SQL Server returns 1 for computed
                            // columns.
                            case "iscomputed": return 0L;
                            case "precision": return (long)(Tsql.IsStr(c.Type) ? c.MaxLength : c.Precision);
                            case "scale": return (long)c.Scale;
                            default: return null;
                        }
                    }
                case "col_name": { var c = byId?.Cols; int i = (int)Tsql.Dbl(a[1]); return c != null && i >= 1 && i <= c.Count ? c[i - 1].Name : null; }
                case "col_length":
                    {
                        ColumnInfo c = S(0) == null ? null : FindTable(ObjBase(S(0)))?.Col(S(1) ?? "");
                        if (c == null) return null;
                        if (c.MaxLength < 0) return -1L;
                        switch (c.Type)
                        {
                            case SqlType.NVarChar: case SqlType.NChar: return (long)c.MaxLength * 2;
                            case SqlType.VarChar: case SqlType.Char: case SqlType.VarBinary: return (long)c.MaxLength;
                            case SqlType.BigInt: case SqlType.Float: case SqlType.Money: case SqlType.DateTime: return 8L;
                            case SqlType.Decimal: return 9L;
                            case SqlType.Bit: case SqlType.TinyInt: return 1L;
                            case SqlType.SmallInt: return 2L;
                            case SqlType.Date: return 3L;
                            case SqlType.UniqueIdentifier: return 16L;
                            default: return 4L;
                        }
                    }
                case "ident_current":
                    {
                        TableDef td = S(0) == null ? null : FindTable(ObjBase(S(0)));
                        if (td?.Ident == null) return null;
                        return Scalar("SELECT cur FROM " + td.IdentTable + " WHERE tbl = ?1", td.Name);
                    }
            }
            throw new TsqlError(195, "'" + f + "' is not a recognized built-in function name.");
        }

        // ---- session values and @@variables ----
        Tx Global(string name)
        {
            switch (name.ToUpperInvariant())
            {
                case "@@IDENTITY": return Tx.Const(LastIdentity == null ? null : (object)Tsql.Dbl(LastIdentity), Tsql.Ty(SqlType.Decimal, 0, 38, 0));
                case "@@ROWCOUNT": return Tx.Const(rowCount, IntT);
                case "@@TRANCOUNT": return Tx.Const((long)tranCount, IntT);
                case "@@ERROR": return Tx.Const((long)lastErrorNumber, IntT);
                case "@@SPID": return Tx.Const((long)spid, Tsql.Ty(SqlType.SmallInt));
                // @@VERSION always returns this fixed text in this stub, whereas SQL Server
                // reports the build and edition of the instance that is actually running.
                case "@@VERSION": return Tx.Const("Microsoft SQL Server 2019 (RTM) - 15.0.2000.5 (X64) Express Edition (SQLite stand-in)", Str(300));
                case "@@SERVERNAME": case "@@SERVICENAME": return Tx.Const(Environment.MachineName, Str(128));
                case "@@LANGUAGE": return Tx.Const("us_english", Str(128));
                // @@DATEFIRST, @@OPTIONS, @@TEXTSIZE and @@LOCK_TIMEOUT are constants here, while
                // SQL Server changes them with the session's SET settings; Exec, for example,
                // accepts SET TEXTSIZE and drops it.
                case "@@DATEFIRST": return Tx.Const(7L, Tsql.Ty(SqlType.TinyInt));
                case "@@MAX_PRECISION": return Tx.Const(38L, Tsql.Ty(SqlType.TinyInt));
                // @@FETCH_STATUS is always -1 in this stub; SQL Server reports the outcome of the
                // session's last cursor FETCH.
                case "@@FETCH_STATUS": return Tx.Const(-1L, IntT);
                case "@@OPTIONS": return Tx.Const(5496L, IntT);
                case "@@TEXTSIZE": return Tx.Const(2147483647L, IntT);
                case "@@LOCK_TIMEOUT": return Tx.Const(-1L, IntT);
                default: throw new TsqlError(137, "Must declare the scalar variable \"" + name + "\".");
            }
        }

        object SessionValue(string name, List<Tx> a)
        {
            Func<int, string> S = i => a.Count > i && a[i].IsConst ? Convert.ToString(a[i].Val, Tsql.Inv) : null;
            switch (name)
            {
                case "DB_NAME": return Tx.Const(eng.DbName, Str(128));
                // DB_ID always returns 5 here. SCHEMA_NAME, USER_NAME, SUSER_SNAME and the related
                // calls ignore their arguments and return fixed names, whereas SQL Server looks
                // them up for the given id or the current login.
                case "DB_ID": return Tx.Const(5L, Tsql.Ty(SqlType.SmallInt));
                case "SCHEMA_NAME": case "USER_NAME": case "CURRENT_USER": return Tx.Const("dbo", Str(128));
                case "SUSER_SNAME": case "SUSER_NAME": case "SYSTEM_USER": case "ORIGINAL_LOGIN": return Tx.Const("sa", Str(128));
                case "HOST_NAME": return Tx.Const(Environment.MachineName, Str(128));
                // APP_NAME is always empty here; SQL Server returns the application name that the
                // client sent when it connected.
                case "APP_NAME": return Tx.Const("", Str(128));
                // XACT_STATE never reaches -1 here; SQL Server returns -1 once a transaction has
                // become uncommittable.
                case "XACT_STATE": return Tx.Const(tranCount > 0 ? 1L : 0L, Tsql.Ty(SqlType.SmallInt));
                // SQL Server returns NULL from the ERROR_ functions outside a CATCH block, but
                // here lastError stays set after the block ends, so they keep reporting it.
                // Severity is always 16, state and line are always 1, and procedure is always
                // NULL, instead of the error's real values.
                case "ERROR_MESSAGE": return Tx.Const(lastError?.Message, Str(4000));
                case "ERROR_NUMBER": return Tx.Const(lastError == null ? null : (object)(long)lastError.Number, IntT);
                case "ERROR_SEVERITY": return Tx.Const(lastError == null ? null : (object)16L, IntT);
                case "ERROR_STATE": case "ERROR_LINE": return Tx.Const(lastError == null ? null : (object)1L, IntT);
                case "ERROR_PROCEDURE": return Tx.Const(null, Str(128));
                case "SERVERPROPERTY":
                    switch ((S(0) ?? "").ToLowerInvariant())
                    {
                        case "productversion": return Tx.Const("15.0.2000.5", Str(128));
                        case "productlevel": return Tx.Const("RTM", Str(128));
                        case "edition": return Tx.Const("Express Edition (64-bit)", Str(128));
                        case "engineedition": return Tx.Const(4L, IntT);
                        case "servername": case "machinename": return Tx.Const(Environment.MachineName, Str(128));
                        case "collation": return Tx.Const("SQL_Latin1_General_CP1_CI_AS", Str(128));
                        case "isintegratedsecurityonly": case "isclustered": case "isfulltextinstalled": return Tx.Const(0L, IntT);
                        default: return Tx.Const(null, Str(128));
                    }
                // DATABASEPROPERTYEX ignores its database argument and knows only Collation and
                // Status here; every other property gives NULL, unlike SQL Server, which answers
                // many more.
                case "DATABASEPROPERTYEX":
                    return (S(1) ?? "").Equals("Collation", StringComparison.OrdinalIgnoreCase) ? Tx.Const("SQL_Latin1_General_CP1_CI_AS", Str(128)) : Tx.Const((S(1) ?? "").Equals("Status", StringComparison.OrdinalIgnoreCase) ? "ONLINE" : null, Str(128));
            }
            return null;
        }

        // ---- ISqlSession ----
        public bool InTransaction { get { return tranCount > 0; } }

        public void BeginTransaction()
        {
            if (tranCount == 0) X("BEGIN");
            tranCount++;
        }

        public void Commit()
        {
            if (tranCount == 0) throw new TsqlError(3902, "The COMMIT TRANSACTION request has no corresponding BEGIN TRANSACTION.");
            if (--tranCount == 0) X("COMMIT");
        }

        public void Rollback()
        {
            if (tranCount == 0) throw new TsqlError(3903, "The ROLLBACK TRANSACTION request has no corresponding BEGIN TRANSACTION.");
            tranCount = 0;
            if (raw.sqlite3_get_autocommit(db) == 0) X("ROLLBACK");
            catVer = -1;
            foreach (string t in temps.Keys.ToList())
                if (Scalar("SELECT 1 FROM sqlite_temp_master WHERE type = 'table' AND name = ?1", t) == null) temps.Remove(t);
        }

        public void Reset()
        {
            if (tranCount > 0) Rollback();
            foreach (string t in temps.Keys.ToList()) X("DROP TABLE IF EXISTS temp." + Q(t));
            temps.Clear();
            X("DELETE FROM __tsql_identt");
            vars.Clear();
            identityInsert.Clear();
            noCount = fmtOnly = false;
            LastIdentity = null;
        }

        public IReadOnlyList<ColumnInfo> GetTableColumns(string table)
        {
            TableDef td = FindTable(ObjBase(table));
            return td?.Cols.Select(c => Tsql.Copy(c)).ToList();
        }

        public long BulkInsert(string table, IReadOnlyList<ColumnInfo> columns, IEnumerable<object[]> rows)
        {
            TableDef td = Table(ObjBase(table));
            var map = columns.Select(c => td.Col(c.Name)).ToList();
            var use = Enumerable.Range(0, map.Count).Where(i => map[i] != null && !(map[i].Identity && !identityInsert.Contains(td.Name))).ToList();
            var cols = use.Select(i => map[i]).ToList();
            args = new List<object>();
            string sql = InsertHead(td, cols, out var defs) + " VALUES (" + string.Join(", ", cols.Select((c, k) => "?" + (k + 1)).Concat(defs.Select(d => DefaultSql(td, d)))) + ")";
            var fixedArgs = args.ToList();
            return Atomic(() => Run(sql, null, false, rows.Select(r => use.Select(i => Tsql.FromClr(r[i], map[i])).Concat(fixedArgs).ToArray())).Changes);
        }

        public IEnumerable<StatementResult> ExecuteBatch(string sql, IReadOnlyList<SqlParam> parameters)
        {
            output = new List<StatementResult>();
            var keep = TableVars();
            vars = new Dictionary<string, Var>(StringComparer.OrdinalIgnoreCase);
            foreach (SqlParam p in parameters ?? new SqlParam[0]) vars[p.Name.StartsWith("@") ? p.Name : "@" + p.Name] = ParamVar(p.Value, p.Type);
            var parser = new TSql160Parser(true);
            var frag = parser.Parse(new StringReader(sql), out IList<ParseError> errors);
            if (errors.Count > 0)
            {
                output.Add(new ErrorResult { Number = 102, Message = errors[0].Message });
                return output;
            }
            // Any error ends the whole batch here. For many errors, such as a key violation, SQL
            // Server ends only the failing statement and goes on with the next one unless
            // XACT_ABORT is on.
            try
            {
                foreach (TSqlBatch b in ((TSqlScript)frag).Batches)
                    foreach (TSqlStatement s in b.Statements) Exec(s);
            }
            catch (Flow f) when (f.Kind == 3) { }
            catch (Exception e) { output.Add(ToError(e)); }
            finally { DropTableVars(keep); }
            return output;
        }

        public IEnumerable<StatementResult> ExecuteProcedure(string name, IReadOnlyList<SqlParam> parameters)
        {
            output = new List<StatementResult>();
            try
            {
                RunProc(ObjBase(name), parameters.Select(p => new KeyValuePair<string, Var>(p.Name, ParamVar(p.Value, p.Type))).ToList());
            }
            catch (Exception e) { output.Add(ToError(e)); }
            return output;
        }

        Var ParamVar(object v, SqlType t)
        {
            ColumnInfo ty = Tsql.Ty(t);
            if (t == SqlType.Decimal && v is decimal m) ty = Tsql.Ty(SqlType.Decimal, 0, 38, (byte)((decimal.GetBits(m)[3] >> 16) & 0xFF));
            object s = Tsql.FromClr(v, null);
            if (s != null && (Tsql.IsDate(ty) || t == SqlType.UniqueIdentifier || t == SqlType.Bit)) s = Tsql.ConvertValue(s, ty);
            return new Var { T = ty, V = s };
        }

        StatementResult ToError(Exception e)
        {
            var te = e as TsqlError ?? (e.InnerException as TsqlError);
            lastErrorNumber = te?.Number ?? 50000;
            return new ErrorResult { Number = lastErrorNumber, Message = te?.Message ?? e.Message };
        }

        HashSet<string> TableVars() { return new HashSet<string>(temps.Keys.Where(k => k.StartsWith("@")), StringComparer.OrdinalIgnoreCase); }

        void DropTableVars(HashSet<string> keep)
        {
            foreach (string t in temps.Keys.Where(k => k.StartsWith("@") && !keep.Contains(k)).ToList())
            {
                try { X("DROP TABLE IF EXISTS temp." + Q(t)); } catch (Exception) { }
                temps.Remove(t);
            }
        }

        void RunProc(string name, List<KeyValuePair<string, Var>> given)
        {
            if (name.StartsWith("sp_tablecollations", StringComparison.OrdinalIgnoreCase))
            {
                TableDef td = Table(ObjBase(Convert.ToString(given[0].Value.V)));
                var rs = new ResultSet();
                rs.Columns.Add(new ColumnInfo { Name = "colid", Type = SqlType.Int });
                rs.Columns.Add(new ColumnInfo { Name = "name", MaxLength = 128 });
                rs.Columns.Add(new ColumnInfo { Name = "tds_collation_100", Type = SqlType.VarBinary, MaxLength = 5 });
                rs.Columns.Add(new ColumnInfo { Name = "collation_name", MaxLength = 128 });
                int i = 0;
                foreach (ColumnInfo c in td.Cols)
                {
                    bool s = Tsql.IsStr(c.Type);
                    rs.Rows.Add(new object[] { ++i, c.Name, s ? new byte[] { 0x09, 0x04, 0xD0, 0x00, 0x34 } : (object)DBNull.Value, s ? "SQL_Latin1_General_CP1_CI_AS" : (object)DBNull.Value });
                }
                output.Add(rs);
                return;
            }
            string body = Scalar("SELECT body FROM __tsql_obj WHERE name = ?1 AND type = 'P'", name) as string;
            // An sp_ procedure that has no stored body quietly returns status 0 in this stub,
            // where SQL Server raises error 2812 for a procedure it cannot find.
            if (body == null && name.StartsWith("sp_", StringComparison.OrdinalIgnoreCase)) { output.Add(new ReturnStatusResult()); return; }
            if (body == null) throw new TsqlError(2812, "Could not find stored procedure '" + name + "'.");
            var frag = new TSql160Parser(true).Parse(new StringReader(body), out IList<ParseError> errors);
            var pb = ((TSqlScript)frag).Batches[0].Statements[0] as ProcedureStatementBody;
            var saved = vars;
            var keep = TableVars();
            bool nc = noCount;
            vars = new Dictionary<string, Var>(StringComparer.OrdinalIgnoreCase);
            try
            {
                int pos = 0;
                foreach (ProcedureParameter pp in pb.Parameters)
                {
                    string pn = pp.VariableName.Value;
                    ColumnInfo t = TypeOf(pp.DataType, false);
                    int k = given.FindIndex(g => g.Key != null && g.Key.Length > 0 && (g.Key.StartsWith("@") ? g.Key : "@" + g.Key).Equals(pn, StringComparison.OrdinalIgnoreCase));
                    if (k < 0 && pos < given.Count && string.IsNullOrEmpty(given[pos].Key)) k = pos;
                    pos++;
                    if (k >= 0) vars[pn] = new Var { T = t, V = given[k].Value.V == null ? null : Tsql.ConvertValue(given[k].Value.V, t, -1, given[k].Value.T) };
                    else if (pp.Value != null) vars[pn] = new Var { T = t, V = Eval(pp.Value, t) };
                    else throw new TsqlError(201, "Procedure or function '" + name + "' expects parameter '" + pn + "', which was not supplied.");
                }
                int ret = 0;
                try { foreach (TSqlStatement s in pb.StatementList?.Statements ?? new List<TSqlStatement>()) Exec(s); }
                catch (Flow f) when (f.Kind == 3) { ret = f.Value == null ? 0 : (int)Tsql.Dbl(f.Value); }
                output.Add(new ReturnStatusResult { Value = ret });
            }
            finally { DropTableVars(keep); vars = saved; noCount = nc; }
        }

        // ---- statements ----
        object Eval(ScalarExpression e, ColumnInfo to)
        {
            args = new List<object>();
            Tx x = E(e, new Scope());
            if (to != null) x = Coerce(x, to);
            if (x.IsConst) return x.Val;
            return Scalar("SELECT " + x.Sql, args);
        }

        bool Cond(BooleanExpression b)
        {
            args = new List<object>();
            return Tsql.Dbl(Scalar("SELECT CASE WHEN " + P(b, new Scope()) + " THEN 1 ELSE 0 END", args)) == 1;
        }

        void Done(long n)
        {
            rowCount = n;
            if (!noCount) output.Add(new DoneResult { Count = n });
        }

        void Dml(string sql)
        {
            if (fmtOnly) return;
            Done(Run(sql, args, false).Changes);
        }

        void Exec(TSqlStatement s)
        {
            Refresh();
            args = new List<object>();
            selectVars = null;
            switch (s)
            {
                case SelectStatement sel: ExecSelect(sel); break;
                case InsertStatement ins: { var sc = new Scope(); string w = WithCtes(ins.WithCtesAndXmlNamespaces, sc); Dml(InsertSql(ins.InsertSpecification, sc, w)); break; }
                case UpdateStatement up: { var sc = new Scope(); string w = WithCtes(up.WithCtesAndXmlNamespaces, sc); Dml(UpdateSql(up.UpdateSpecification, sc, w)); break; }
                case DeleteStatement del: { var sc = new Scope(); string w = WithCtes(del.WithCtesAndXmlNamespaces, sc); Dml(DeleteSql(del.DeleteSpecification, sc, w)); break; }
                case MergeStatement m: Merge(m); break;
                case CreateTableStatement ct: CreateTable(ct.SchemaObjectName.BaseIdentifier.Value, ct.Definition); break;
                case DeclareTableVariableStatement dt: CreateTable(dt.Body.VariableName.Value, dt.Body.Definition); break;
                case AlterTableAddTableElementStatement aa: AlterAdd(aa); break;
                case AlterTableAlterColumnStatement ac: AlterColumn(ac); break;
                case AlterTableDropTableElementStatement ad: AlterDrop(ad); break;
                case DropTableStatement dt: DropTable(dt); break;
                case TruncateTableStatement tt: Truncate(Table(tt.TableName.BaseIdentifier.Value)); break;
                case CreateIndexStatement ci: CreateIndex(ci); break;
                case DropIndexStatement di:
                    foreach (var c in di.DropIndexClauses)
                        X("DROP INDEX IF EXISTS " + Q(c is DropIndexClause d ? d.Index.Value : ((BackwardsCompatibleDropIndexClause)c).Index.ChildIdentifier.Value));
                    break;
                case ProcedureStatementBody pb: SaveProc(pb); break;
                case DropProcedureStatement dp:
                    foreach (var o in dp.Objects)
                        if (Run("DELETE FROM __tsql_obj WHERE name = ?1 AND type = 'P'", new object[] { o.BaseIdentifier.Value }, false).Changes == 0 && !dp.IsIfExists)
                            throw new TsqlError(3701, "Cannot drop the procedure '" + o.BaseIdentifier.Value + "', because it does not exist or you do not have permission.");
                    break;
                case DeclareVariableStatement dv:
                    foreach (DeclareVariableElement d in dv.Declarations)
                    {
                        ColumnInfo t = TypeOf(d.DataType, false);
                        vars[d.VariableName.Value] = new Var { T = t, V = d.Value == null ? null : Eval(d.Value, t) };
                    }
                    break;
                case SetVariableStatement sv:
                    {
                        if (!vars.TryGetValue(sv.Variable.Name, out Var v)) throw new TsqlError(137, "Must declare the scalar variable \"" + sv.Variable.Name + "\".");
                        ScalarExpression e = sv.Expression;
                        if (sv.AssignmentKind != AssignmentKind.Equals)
                            e = new BinaryExpression { FirstExpression = sv.Variable, SecondExpression = e, BinaryExpressionType = sv.AssignmentKind == AssignmentKind.AddEquals ? BinaryExpressionType.Add : sv.AssignmentKind == AssignmentKind.SubtractEquals ? BinaryExpressionType.Subtract : sv.AssignmentKind == AssignmentKind.MultiplyEquals ? BinaryExpressionType.Multiply : BinaryExpressionType.Divide };
                        v.V = Eval(e, v.T);
                        break;
                    }
                case IfStatement i:
                    if (Cond(i.Predicate)) Exec(i.ThenStatement);
                    else if (i.ElseStatement != null) Exec(i.ElseStatement);
                    break;
                case WhileStatement w:
                    while (Cond(w.Predicate))
                    {
                        try { Exec(w.Statement); }
                        catch (Flow f) when (f.Kind == 1) { break; }
                        catch (Flow f) when (f.Kind == 2) { }
                    }
                    break;
                case BeginEndBlockStatement be: foreach (TSqlStatement x in be.StatementList.Statements) Exec(x); break;
                case BreakStatement _: throw new Flow(1);
                case ContinueStatement _: throw new Flow(2);
                case ReturnStatement r: throw new Flow(3, r.Expression == null ? null : Eval(r.Expression, IntT));
                case TryCatchStatement tc:
                    try { foreach (TSqlStatement x in tc.TryStatements.Statements) Exec(x); }
                    catch (TsqlError e)
                    {
                        lastError = e;
                        lastErrorNumber = e.Number;
                        foreach (TSqlStatement x in tc.CatchStatements.Statements) Exec(x);
                    }
                    break;
                // PRINT evaluates its expression but sends nothing to the client here; SQL Server
                // delivers the text as an informational message.
                case PrintStatement p: Eval(p.Expression, null); break;
                case RaiseErrorStatement re:
                    {
                        object msg = Eval(re.FirstParameter, null);
                        int sev = (int)Tsql.Dbl(Eval(re.SecondParameter, null));
                        string m = Convert.ToString(msg, Tsql.Inv);
                        // Each placeholder is replaced with the argument's plain text, and its
                        // flags and width are not applied as SQL Server's printf-style formatting
                        // would apply them.
                        foreach (ScalarExpression o in re.OptionalParameters)
                            m = new System.Text.RegularExpressions.Regex("%[-+ 0#]*\\d*[sdiuxX]").Replace(m, Convert.ToString(Eval(o, null), Tsql.Inv), 1);
                        // RAISERROR with severity 10 or lower emits nothing here, while SQL Server
                        // sends an informational message. A numeric first argument becomes the
                        // error number and its digits become the text, instead of a message looked
                        // up in sys.messages.
                        if (sev > 10) throw new TsqlError(msg is long l ? (int)l : 50000, m);
                        break;
                    }
                case ThrowStatement th:
                    // THROW with no arguments rethrows the last caught error here even after its
                    // CATCH block has ended; SQL Server allows this form only inside a CATCH
                    // block.
                    if (th.ErrorNumber == null) throw lastError ?? new TsqlError(10704, "To rethrow an error, a THROW statement must be used inside a CATCH block.");
                    throw new TsqlError((int)Tsql.Dbl(Eval(th.ErrorNumber, null)), Convert.ToString(Eval(th.Message, null), Tsql.Inv));
                case PredicateSetStatement ps:
                    if ((ps.Options & SetOptions.NoCount) != 0) noCount = ps.IsOn;
                    if ((ps.Options & SetOptions.FmtOnly) != 0) fmtOnly = ps.IsOn;
                    break;
                case SetIdentityInsertStatement si:
                    {
                        TableDef td = Table(si.Table.BaseIdentifier.Value);
                        if (td.Ident == null) throw new TsqlError(8106, "Table '" + td.Name + "' does not have the identity property. Cannot perform SET operation.");
                        if (si.IsOn) identityInsert.Add(td.Name); else identityInsert.Remove(td.Name);
                        break;
                    }
                case DbccStatement dbcc: Dbcc(dbcc); break;
                case ExecuteStatement ex: ExecStmt(ex.ExecuteSpecification); break;
                case BeginTransactionStatement _: BeginTransaction(); break;
                case CommitTransactionStatement _: if (tranCount > 0) Commit(); else throw new TsqlError(3902, "The COMMIT TRANSACTION request has no corresponding BEGIN TRANSACTION."); break;
                case RollbackTransactionStatement rb:
                    if (rb.Name != null && tranCount > 0 && savepoints.Contains(rb.Name.Value)) X("ROLLBACK TO " + Q(rb.Name.Value));
                    else Rollback();
                    break;
                case SaveTransactionStatement st: X("SAVEPOINT " + Q(st.Name.Value)); savepoints.Add(st.Name.Value); break;
                // These SET statements and USE are accepted and ignored, so SET ROWCOUNT limits no
                // rows and USE switches no database, as they would in SQL Server.
                case SetTransactionIsolationLevelStatement _: case SetOnOffStatement _: case SetCommandStatement _:
                case SetRowCountStatement _: case SetTextSizeStatement _: case UseStatement _: case SetErrorLevelStatement _:
                    break;
                default:
                    // Statements that create, alter or drop databases, logins, users, schemas or
                    // roles, and permission statements such as GRANT, are skipped with no effect
                    // here, whereas SQL Server carries them out.
                    if (System.Text.RegularExpressions.Regex.IsMatch(s.GetType().Name, "^(Create|Alter|Drop)(Database|Login|User|Schema|Role)|^(Grant|Deny|Revoke|AlterAuthorization|AlterTableConstraintModification|AddSignature|Checkpoint)"))
                        break;
                    throw new TsqlError(50000, "The stand-in does not support " + s.GetType().Name + ".");
            }
        }

        readonly HashSet<string> savepoints = new HashSet<string>(StringComparer.OrdinalIgnoreCase);

        void ExecSelect(SelectStatement s)
        {
            var sc = new Scope();
            string w = WithCtes(s.WithCtesAndXmlNamespaces, sc);
            var shape = new List<ColumnInfo>();
            string sql = w + Query(s.QueryExpression, sc, shape);
            if (selectVars != null)
            {
                var vs = selectVars;
                Rows r0 = Run(sql, args);
                if (r0.Data.Count > 0)
                {
                    object[] last = r0.Data[r0.Data.Count - 1];
                    for (int i = 0; i < vs.Count; i++)
                    {
                        Var v = vars[vs[i].Key];
                        v.V = last[i] == null ? null : Tsql.ConvertValue(last[i], v.T, -1, vs[i].Value.T);
                    }
                }
                rowCount = r0.Data.Count;
                return;
            }
            if (fmtOnly) sql = "SELECT * FROM (" + sql + ") LIMIT 0";
            Rows r = Run(sql, args);
            rowCount = r.Data.Count;
            ResultSet rs = Build(r, shape);
            if (s.Into == null) { output.Add(rs); return; }
            string name = s.Into.BaseIdentifier.Value;
            if (FindTable(name) != null) throw new TsqlError(2714, "There is already an object named '" + name + "' in the database.");
            var td = new TableDef { Name = name, Temp = name.StartsWith("#") };
            // Columns created by SELECT INTO never keep the identity property here; SQL Server
            // carries it over when an identity column is selected directly from a single table.
            foreach (ColumnInfo c in rs.Columns) { var k = Tsql.Copy(c, c.Name.Length > 0 ? c.Name : "Column" + (td.Cols.Count + 1)); k.Identity = false; td.Cols.Add(k); }
            Atomic(() =>
            {
                CreateTableSql(td);
                Run("INSERT INTO " + Q(td.Name) + " VALUES (" + string.Join(", ", td.Cols.Select((c, i) => "?" + (i + 1))) + ")", null, false, r.Data);
                return 0;
            });
            Done(r.Data.Count);
        }

        ResultSet Build(Rows r, List<ColumnInfo> shape)
        {
            var rs = new ResultSet();
            int n = r.Names.Count;
            bool ok = shape.Count == n && shape.All(c => c != null);
            for (int i = 0; i < n; i++)
            {
                ColumnInfo c = ok && (int)shape[i].Type >= 0 ? Tsql.Copy(shape[i]) : null;
                string name = ok ? shape[i].Name : r.Names[i];
                var vals = new object[r.Data.Count];
                if (c != null)
                {
                    try { for (int k = 0; k < vals.Length; k++) vals[k] = Tsql.ToClr(r.Data[k][i], c); }
                    catch (Exception) { c = null; }
                }
                if (c == null)
                {
                    bool str = false, dbl = false, blob = false, big = false;
                    foreach (object[] row in r.Data)
                    {
                        object v = row[i];
                        if (v is string) str = true; else if (v is double) dbl = true; else if (v is byte[]) blob = true;
                        else if (v is long l && (l > int.MaxValue || l < int.MinValue)) big = true;
                    }
                    c = Tsql.Ty(str ? SqlType.NVarChar : blob ? SqlType.VarBinary : dbl ? SqlType.Float : big ? SqlType.BigInt : SqlType.Int);
                    for (int k = 0; k < vals.Length; k++) vals[k] = Tsql.ToClr(r.Data[k][i], c);
                }
                c.Name = name ?? "";
                c.Nullable = true;
                if (Tsql.IsStr(c.Type) && c.MaxLength >= 0)
                {
                    int max = vals.Select(v => v is string s ? s.Length : 0).DefaultIfEmpty(0).Max();
                    if (max > c.MaxLength) c.MaxLength = max > 4000 ? -1 : 4000;
                }
                rs.Columns.Add(c);
                for (int k = 0; k < vals.Length; k++)
                {
                    if (i == 0) rs.Rows.Add(new object[n]);
                    rs.Rows[k][i] = vals[k];
                }
            }
            return rs;
        }

        void ExecStmt(ExecuteSpecification spec)
        {
            if (spec.ExecutableEntity is ExecutableStringList sl)
            {
                string text = string.Concat(sl.Strings.Select(x => Convert.ToString(Eval(x, null), Tsql.Inv)));
                var saved = output;
                var sv = vars;
                var res = ExecuteBatch(text, new SqlParam[0]).ToList();
                output = saved;
                vars = sv;
                output.AddRange(res);
                if (res.Any(x => x is ErrorResult)) throw new Flow(3);
                return;
            }
            var pr = (ExecutableProcedureReference)spec.ExecutableEntity;
            string name = pr.ProcedureReference.ProcedureReference.Name.BaseIdentifier.Value;
            var given = pr.Parameters.Select(p =>
            {
                args = new List<object>();
                Tx x = E(p.ParameterValue, new Scope());
                object v = x.IsConst ? x.Val : Scalar("SELECT " + x.Sql, args);
                return new KeyValuePair<string, Var>(p.Variable?.Name, new Var { T = x.T, V = v });
            }).ToList();
            RunProc(name, given);
            // Only the return status reaches the caller. OUTPUT parameters are not copied back
            // into the caller's variables, unlike in SQL Server.
            if (spec.Variable != null && vars.TryGetValue(spec.Variable.Name, out Var rv) && output.LastOrDefault() is ReturnStatusResult rr) rv.V = (long)rr.Value;
        }

        void Dbcc(DbccStatement d)
        {
            // Only DBCC CHECKIDENT has any effect in this stub; every other DBCC command is
            // accepted and does nothing.
            if (d.Command != DbccCommand.CheckIdent) return;
            var lits = d.Literals.Select(l => l.Value is IdentifierLiteral il ? il.Value : Convert.ToString(Eval(l.Value, null), Tsql.Inv)).ToList();
            TableDef td = Table(ObjBase(lits[0]));
            ColumnInfo ic = td.Ident ?? throw new TsqlError(7997, "'" + td.Name + "' does not contain an identity column.");
            if (lits.Count > 1 && lits[1].Equals("NORESEED", StringComparison.OrdinalIgnoreCase)) return;
            // Neither branch returns the informational message that SQL Server sends. Without a
            // new seed value, the current identity is set to the column's maximum whenever the
            // table has rows, which can lower it; SQL Server resets it only when the current value
            // is below that maximum.
            if (lits.Count > 2)
                X("UPDATE " + td.IdentTable + " SET cur = ?1 WHERE tbl = ?2", (long)Tsql.Dbl(lits[2]), td.Name);
            else
                X("UPDATE " + td.IdentTable + " SET cur = (SELECT max(" + Q(ic.Name) + ") FROM " + Q(td.Name) + ") WHERE tbl = ?1 AND EXISTS (SELECT 1 FROM " + Q(td.Name) + ")", td.Name);
        }
    }
}
