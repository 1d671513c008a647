// SQL Server stand-in's T-SQL engine: translation of ScriptDom expressions and queries to SQLite SQL, with types.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using Microsoft.SqlServer.TransactSql.ScriptDom;

namespace SqlServerStandIn
{
    /// <summary>
    /// Turns parsed T-SQL expressions, predicates and queries into SQLite SQL text, and infers a
    /// SQL Server type for each result along the way. Tx carries the SQL text, its inferred type
    /// and, for constants, the value itself, so conversions of constants can be worked out during
    /// translation. Scope chains the visible sources and CTE column lists outward so that column
    /// names and subqueries can be resolved. Variable values become positional arguments, and many
    /// T-SQL built-ins are translated to t_-prefixed helper calls.
    /// </summary>
    sealed class Tx
    {
        public string Sql;
        public ColumnInfo T;
        public bool IsConst;
        public object Val;
        public Tx(string sql, ColumnInfo t) { Sql = sql; T = t; }
        public static Tx Const(object v, ColumnInfo t) { return new Tx(TsqlSession.Lit(v), t) { IsConst = true, Val = v }; }
    }

    sealed class Src
    {
        public string Alias, Table;
        public List<ColumnInfo> Cols;
        public ColumnInfo Col(string n) { return Cols?.Find(c => c.Name.Equals(n, StringComparison.OrdinalIgnoreCase)); }
    }

    sealed class Scope
    {
        public Scope Up;
        public List<Src> Srcs = new List<Src>();
        public Dictionary<string, List<ColumnInfo>> Ctes;
        public List<ColumnInfo> Cte(string n)
        {
            for (Scope s = this; s != null; s = s.Up)
                if (s.Ctes != null && s.Ctes.TryGetValue(n, out var c)) return c;
            return null;
        }
    }

    sealed partial class TsqlSession
    {
        List<object> args = new List<object>();
        List<KeyValuePair<string, Tx>> selectVars;

        public static string Q(string id) { return "\"" + id.Replace("\"", "\"\"") + "\""; }

        public static string Lit(object v)
        {
            switch (v)
            {
                case null: return "NULL";
                case long l: return l.ToString(Tsql.Inv);
                case double d:
                    string s = d.ToString("R", Tsql.Inv);
                    return s.Contains('.') || s.Contains('E') ? s : s + ".0";
                case byte[] b: return "X'" + Convert.ToHexString(b) + "'";
                default: return "'" + Convert.ToString(v, Tsql.Inv).Replace("'", "''") + "'";
            }
        }

        string Arg(object v) { args.Add(v); return "?" + args.Count; }

        static ColumnInfo Str(int len, bool n = true) { return Tsql.Ty(n ? SqlType.NVarChar : SqlType.VarChar, len); }
        static ColumnInfo IntT { get { return Tsql.Ty(SqlType.Int); } }
        static ColumnInfo K(ColumnInfo c) { return c == null || (int)c.Type < 0 ? null : c; }

        public ColumnInfo TypeOf(DataTypeReference dt, bool cast)
        {
            if (dt is SqlDataTypeReference s)
            {
                string n = s.SqlDataTypeOption.ToString();
                if (s.Parameters.Count == 0 && !cast && (n == "VarChar" || n == "NVarChar" || n == "Char" || n == "NChar" || n == "VarBinary" || n == "Binary"))
                    return Tsql.ParseType(n + "(1)");
                return Tsql.ParseType(s.Parameters.Count == 0 ? n : n + "(" + string.Join(",", s.Parameters.Select(p => p is MaxLiteral ? "max" : p.Value)) + ")");
            }
            if (dt is UserDataTypeReference u) return Tsql.ParseType(u.Name.BaseIdentifier.Value);
            // Any other kind of type reference is treated as ntext here, which SQL Server does not
            // do.
            return Tsql.Ty(SqlType.NText);
        }

        // ---- expressions ----
        static bool Needs(ColumnInfo from, ColumnInfo to)
        {
            Cat f = Tsql.CatOf(from), t = Tsql.CatOf(to);
            if (f == Cat.Unknown) return true;
            if (f == t) return false;
            if (t == Cat.Real && (f == Cat.Int || f == Cat.Bit)) return false;
            if (t == Cat.Int && f == Cat.Bit) return false;
            if (t == Cat.Str && f == Cat.Guid) return false;
            return true;
        }

        Tx Coerce(Tx x, ColumnInfo to, int style = -1)
        {
            if (to == null) return x;
            if (x.IsConst && x.Val == null) return Tx.Const(null, to);
            if (!Needs(x.T, to)) return x;
            return Conv(x, to, style, false);
        }

        Tx Conv(Tx x, ColumnInfo to, int style, bool tryIt)
        {
            if (x.IsConst)
            {
                try { return Tx.Const(Tsql.ConvertValue(x.Val, to, style, x.T, tryIt), to); }
                catch (TsqlError) { }
            }
            return new Tx("t_cv(" + x.Sql + ",'" + Tsql.TypeName(to) + "'," + (style < 0 ? "NULL" : style.ToString()) + "," + (x.T == null ? "NULL" : "'" + Tsql.TypeName(x.T) + "'") + "," + (tryIt ? 1 : 0) + ")", to);
        }

        Tx ToNum(Tx x)
        {
            if (x.IsConst)
            {
                try { return Tx.Const(Tsql.Num(x.Val), x.Val is string s && !long.TryParse(s.Trim(), out _) && s.Trim().Length > 0 ? Tsql.Ty(SqlType.Float) : IntT); }
                catch (TsqlError) { }
            }
            return new Tx("t_num(" + x.Sql + ")", null);
        }

        static string Paren(string s) { return Regex.IsMatch(s, "^([\\w.\"?]+|'[^']*')$") ? s : "(" + s + ")"; }

        // Converts the sides of a comparison the way SQL Server's type precedence does.
        void Align(ref Tx a, ref Tx b)
        {
            Cat ca = Tsql.CatOf(a.T), cb = Tsql.CatOf(b.T);
            if (ca == Cat.Unknown || cb == Cat.Unknown || ca == cb) return;
            if (ca == Cat.Str || cb == Cat.Str)
            {
                bool left = ca == Cat.Str;
                Tx s = left ? a : b, o = left ? b : a;
                Cat k = left ? cb : ca;
                if (k == Cat.Int || k == Cat.Real) s = ToNum(s);
                else if (k != Cat.Bin) s = Conv(s, o.T, -1, false);
                if (left) a = s; else b = s;
                return;
            }
            bool nums = (ca == Cat.Int || ca == Cat.Real || ca == Cat.Bit) && (cb == Cat.Int || cb == Cat.Real || cb == Cat.Bit);
            if (nums) return;
            if (Tsql.Rank(a.T) < Tsql.Rank(b.T)) a = Conv(a, b.T, -1, false); else b = Conv(b, a.T, -1, false);
        }

        string Cmp(Tx a, string op, Tx b)
        {
            Align(ref a, ref b);
            bool text = Tsql.CatOf(a.T) == Cat.Str || Tsql.CatOf(b.T) == Cat.Str || a.T == null || b.T == null;
            return Paren(a.Sql) + (text ? " COLLATE TSQL " : " ") + op + " " + Paren(b.Sql);
        }

        // Set while an UPDATE alias ... FROM is translated: SQLite sees the target twice there.
        bool qualifyCols;

        Tx Col(ColumnReferenceExpression c, Scope sc)
        {
            if (c.ColumnType == ColumnType.Wildcard) return new Tx("*", null);
            var ids = c.MultiPartIdentifier.Identifiers;
            string name = ids[ids.Count - 1].Value;
            string qual = ids.Count > 1 ? ids[ids.Count - 2].Value : null;
            for (Scope s = sc; s != null; s = s.Up)
                foreach (Src src in s.Srcs)
                {
                    if (qual != null && !qual.Equals(src.Alias, StringComparison.OrdinalIgnoreCase)) continue;
                    ColumnInfo ci = src.Col(name);
                    if (ci != null) return new Tx((qual != null ? Q(qual) + "." : qualifyCols && src.Alias != null ? Q(src.Alias) + "." : "") + Q(name), K(ci));
                }
            return new Tx((qual != null ? Q(qual) + "." : "") + Q(name), null);
        }

        static string PartArg(ScalarExpression e)
        {
            if (e is IdentifierLiteral il) return Tsql.Part(il.Value);
            if (e is ColumnReferenceExpression cr) return Tsql.Part(cr.MultiPartIdentifier.Identifiers.Last().Value);
            if (e is StringLiteral sl) return Tsql.Part(sl.Value);
            throw new TsqlError(155, "Invalid datepart.");
        }

        Tx E(ScalarExpression e, Scope sc)
        {
            switch (e)
            {
                case IntegerLiteral l:
                    // An integer literal above the int range is typed bigint here, whereas SQL
                    // Server types such literals as decimal.
                    if (long.TryParse(l.Value, NumberStyles.None, Tsql.Inv, out long lv)) return Tx.Const(lv, Tsql.Ty(lv > int.MaxValue ? SqlType.BigInt : SqlType.Int));
                    return Tx.Const(double.Parse(l.Value, Tsql.Inv), Tsql.Ty(SqlType.Decimal, 0, 38, 0));
                case NumericLiteral n:
                    {
                        int dot = n.Value.IndexOf('.');
                        byte sc0 = (byte)(dot < 0 ? 0 : n.Value.Length - dot - 1);
                        return Tx.Const(double.Parse(n.Value, Tsql.Inv), Tsql.Ty(SqlType.Decimal, 0, (byte)Math.Min(38, Math.Max(n.Value.Replace(".", "").TrimStart('0').Length, sc0 + 1)), sc0));
                    }
                case RealLiteral r: return Tx.Const(double.Parse(r.Value, Tsql.Inv), Tsql.Ty(SqlType.Float));
                case MoneyLiteral m: return Tx.Const(double.Parse(m.Value.TrimStart('$'), Tsql.Inv), Tsql.Ty(SqlType.Money));
                case StringLiteral s: return Tx.Const(s.Value, Str(Math.Max(1, s.Value.Length), s.IsNational));
                case NullLiteral _: return Tx.Const(null, null);
                case BinaryLiteral b:
                    {
                        string h = b.Value.Substring(2);
                        return Tx.Const(Convert.FromHexString(h.Length % 2 == 1 ? "0" + h : h), Tsql.Ty(SqlType.VarBinary, Math.Max(1, h.Length / 2)));
                    }
                case IdentifierLiteral il: return Tx.Const(il.Value, Str(il.Value.Length));
                case ColumnReferenceExpression c: return Col(c, sc);
                case VariableReference v:
                    {
                        if (!vars.TryGetValue(v.Name, out Var x)) throw new TsqlError(137, "Must declare the scalar variable \"" + v.Name + "\".");
                        return new Tx(Arg(x.V), x.T);
                    }
                case GlobalVariableExpression g: return Global(g.Name);
                case ParenthesisExpression p: { Tx x = E(p.Expression, sc); return x.IsConst ? x : new Tx("(" + x.Sql + ")", x.T); }
                case UnaryExpression u:
                    {
                        Tx x = E(u.Expression, sc);
                        if (u.UnaryExpressionType == UnaryExpressionType.Positive) return x;
                        if (u.UnaryExpressionType == UnaryExpressionType.BitwiseNot) return new Tx("(~" + Paren(x.Sql) + ")", x.T);
                        if (x.IsConst && (x.Val is long || x.Val is double)) return Tx.Const(x.Val is long xl ? (object)(-xl) : -(double)x.Val, x.T);
                        return new Tx("(-" + Paren(x.Sql) + ")", x.T);
                    }
                case BinaryExpression b: return Bin(b, sc);
                case LeftFunctionCall lf: return Fn("left", lf.Parameters.Select(p => E(p, sc)).ToList(), StrOf);
                case RightFunctionCall rf: return Fn("right", rf.Parameters.Select(p => E(p, sc)).ToList(), StrOf);
                case CastCall c: return Conv(E(c.Parameter, sc), TypeOf(c.DataType, true), -1, false);
                case TryCastCall c: return Conv(E(c.Parameter, sc), TypeOf(c.DataType, true), -1, true);
                case ConvertCall c: return ConvertX(E(c.Parameter, sc), TypeOf(c.DataType, true), c.Style, false, sc);
                case TryConvertCall c: return ConvertX(E(c.Parameter, sc), TypeOf(c.DataType, true), c.Style, true, sc);
                case ParseCall pc: return Conv(E(pc.StringValue, sc), TypeOf(pc.DataType, true), -1, false);
                case TryParseCall pc: return Conv(E(pc.StringValue, sc), TypeOf(pc.DataType, true), -1, true);
                case SearchedCaseExpression c:
                    return Case(null, c.WhenClauses.Select(w => P(w.WhenExpression, sc)).ToList(), c.WhenClauses.Select(w => E(w.ThenExpression, sc)).ToList(), c.ElseExpression == null ? null : E(c.ElseExpression, sc));
                case SimpleCaseExpression c:
                    {
                        Tx input = E(c.InputExpression, sc);
                        var whens = c.WhenClauses.Select(w => { Tx a = input, b = E(w.WhenExpression, sc); Align(ref a, ref b); return b.Sql; }).ToList();
                        string inSql = Paren(input.Sql) + (Tsql.CatOf(input.T) == Cat.Str || input.T == null ? " COLLATE TSQL" : "");
                        return Case(inSql, whens, c.WhenClauses.Select(w => E(w.ThenExpression, sc)).ToList(), c.ElseExpression == null ? null : E(c.ElseExpression, sc));
                    }
                case IIfCall i: return Case(null, new List<string> { P(i.Predicate, sc) }, new List<Tx> { E(i.ThenExpression, sc) }, E(i.ElseExpression, sc));
                case CoalesceExpression c:
                    {
                        var xs = c.Expressions.Select(x => E(x, sc)).ToList();
                        ColumnInfo t = xs.Select(x => x.T).Where(x => x != null).Aggregate((ColumnInfo)null, (a, b) => a == null ? b : Tsql.Higher(a, b));
                        return new Tx("coalesce(" + string.Join(", ", xs.Select(x => Coerce(x, t).Sql)) + ")", t);
                    }
                case NullIfExpression n: { Tx a = E(n.FirstExpression, sc), b = E(n.SecondExpression, sc); Tx a0 = a; Align(ref a, ref b); return new Tx("nullif(" + a0.Sql + ", " + b.Sql + ")", a0.T); }
                case ScalarSubquery s:
                    {
                        var shape = new List<ColumnInfo>();
                        string q = Query(s.QueryExpression, sc, shape);
                        return new Tx("(" + q + ")", shape.Count > 0 ? K(shape[0]) : null);
                    }
                case ParameterlessCall pc:
                    // USER, CURRENT_USER, SESSION_USER and SYSTEM_USER all return the fixed value
                    // 'dbo' here, whereas SQL Server reports the actual database user or login.
                    return pc.ParameterlessCallType == ParameterlessCallType.CurrentTimestamp ? Now() : Tx.Const("dbo", Str(128));
                case FunctionCall f: return Func(f, sc);
                default: throw new TsqlError(50000, "The stand-in does not support " + e.GetType().Name + ".");
            }
        }

        Tx Now() { return Tx.Const(Tsql.FmtStore(DateTime.Now, SqlType.DateTime), Tsql.Ty(SqlType.DateTime)); }

        Tx ConvertX(Tx x, ColumnInfo to, ScalarExpression style, bool tryIt, Scope sc)
        {
            if (style == null) return Conv(x, to, -1, tryIt);
            Tx st = E(style, sc);
            if (st.IsConst) return Conv(x, to, (int)Tsql.Dbl(st.Val), tryIt);
            return new Tx("t_cv(" + x.Sql + ",'" + Tsql.TypeName(to) + "'," + st.Sql + "," + (x.T == null ? "NULL" : "'" + Tsql.TypeName(x.T) + "'") + "," + (tryIt ? 1 : 0) + ")", to);
        }

        Tx Case(string input, List<string> whens, List<Tx> thens, Tx els)
        {
            var all = thens.Concat(els == null ? new Tx[0] : new[] { els }).ToList();
            ColumnInfo t = all.Where(x => x.T != null).Select(x => x.T).Aggregate((ColumnInfo)null, (a, b) => a == null ? b : Tsql.Higher(a, b));
            if (t != null && Tsql.IsStr(t.Type) && all.Any(x => x.T != null && Tsql.IsStr(x.T.Type)))
                t = Tsql.Ty(t.Type, all.Where(x => x.T != null && Tsql.IsStr(x.T.Type)).Max(x => x.T.MaxLength < 0 ? int.MaxValue : x.T.MaxLength) is int ml && ml == int.MaxValue ? -1 : all.Where(x => x.T != null && Tsql.IsStr(x.T.Type)).Max(x => x.T.MaxLength));
            var sb = new System.Text.StringBuilder("CASE");
            if (input != null) sb.Append(' ').Append(input);
            for (int i = 0; i < whens.Count; i++)
                sb.Append(" WHEN ").Append(whens[i]).Append(" THEN ").Append(Coerce(thens[i], Tsql.CatOf(thens[i].T) == Tsql.CatOf(t) ? null : t).Sql);
            if (els != null) sb.Append(" ELSE ").Append(Coerce(els, Tsql.CatOf(els.T) == Tsql.CatOf(t) ? null : t).Sql);
            return new Tx(sb.Append(" END").ToString(), t);
        }

        static void Prec(ColumnInfo c, out int p, out int s)
        {
            s = 0;
            switch (c.Type)
            {
                case SqlType.BigInt: p = 19; break;
                case SqlType.SmallInt: p = 5; break;
                case SqlType.TinyInt: p = 3; break;
                case SqlType.Bit: p = 1; break;
                case SqlType.Money: p = 19; s = 4; break;
                case SqlType.Decimal: p = c.Precision; s = c.Scale; break;
                default: p = 10; break;
            }
        }

        static ColumnInfo Arith(ColumnInfo a, ColumnInfo b, BinaryExpressionType op)
        {
            if (a == null || !Tsql.IsNum(a)) a = b != null && Tsql.IsNum(b) ? b : null;
            if (b == null || !Tsql.IsNum(b)) b = a;
            if (a == null) return null;
            ColumnInfo h = Tsql.Higher(a, b);
            if (h.Type == SqlType.Bit) return IntT;
            if (h.Type != SqlType.Decimal) return h;
            Prec(a, out int p1, out int s1);
            Prec(b, out int p2, out int s2);
            int p, s;
            switch (op)
            {
                case BinaryExpressionType.Multiply: p = p1 + p2 + 1; s = s1 + s2; break;
                case BinaryExpressionType.Divide: s = Math.Max(6, s1 + p2 + 1); p = p1 - s1 + s2 + s; break;
                // Modulo also takes this addition rule here. SQL Server instead gives modulo a
                // precision of min(p1-s1, p2-s2) plus max(s1, s2).
                default: s = Math.Max(s1, s2); p = Math.Max(p1 - s1, p2 - s2) + s + 1; break;
            }
            if (p > 38) { s = Math.Max(Math.Min(s, 6), s - (p - 38)); p = 38; }
            return Tsql.Ty(SqlType.Decimal, 0, (byte)p, (byte)Math.Min(s, 38));
        }

        Tx Bin(BinaryExpression b, Scope sc)
        {
            Tx x = E(b.FirstExpression, sc), y = E(b.SecondExpression, sc);
            Cat cx = Tsql.CatOf(x.T), cy = Tsql.CatOf(y.T);
            string op;
            switch (b.BinaryExpressionType)
            {
                case BinaryExpressionType.Add:
                    if (cx == Cat.Str && cy == Cat.Str || cx == Cat.Str && y.IsConst && y.Val == null || cy == Cat.Str && x.IsConst && x.Val == null)
                    {
                        ColumnInfo a = x.T ?? y.T, c = y.T ?? x.T;
                        int len = a.MaxLength < 0 || c.MaxLength < 0 ? -1 : a.MaxLength + c.MaxLength;
                        bool n = a.Type == SqlType.NVarChar || a.Type == SqlType.NChar || a.Type == SqlType.NText || c.Type == SqlType.NVarChar || c.Type == SqlType.NChar || c.Type == SqlType.NText;
                        // A non-max result over the limit becomes a max type here, whereas SQL
                        // Server keeps the 8000-byte limit and truncates the result unless one of
                        // the operands is already a max type.
                        if (len > (n ? 4000 : 8000)) len = -1;
                        return new Tx("(" + x.Sql + " || " + y.Sql + ")", Str(len, n));
                    }
                    // Here any operand in the date or datetime category accepts a number of days
                    // and the result is datetime. SQL Server allows this only for datetime and
                    // smalldatetime and raises an operand type clash for types such as date or
                    // datetime2.
                    if ((cx == Cat.Date || cx == Cat.DateTime) && (cy == Cat.Int || cy == Cat.Real))
                        return new Tx("t_dateadd('day'," + y.Sql + "," + x.Sql + ",'datetime')", Tsql.Ty(SqlType.DateTime));
                    if ((cy == Cat.Date || cy == Cat.DateTime) && (cx == Cat.Int || cx == Cat.Real))
                        return new Tx("t_dateadd('day'," + x.Sql + "," + y.Sql + ",'datetime')", Tsql.Ty(SqlType.DateTime));
                    if (cx == Cat.Unknown || cy == Cat.Unknown)
                        return new Tx("t_add(" + x.Sql + ", " + y.Sql + ")", cx == Cat.Str || cy == Cat.Str ? null : Arith(x.T, y.T, b.BinaryExpressionType));
                    if (cx == Cat.Str) x = ToNum(x);
                    if (cy == Cat.Str) y = ToNum(y);
                    op = "+";
                    break;
                case BinaryExpressionType.Subtract:
                    if ((cx == Cat.Date || cx == Cat.DateTime) && (cy == Cat.Int || cy == Cat.Real))
                        return new Tx("t_dateadd('day',-(" + y.Sql + ")," + x.Sql + ",'datetime')", Tsql.Ty(SqlType.DateTime));
                    op = "-"; break;
                case BinaryExpressionType.Multiply: op = "*"; break;
                case BinaryExpressionType.Divide: op = "/"; break;
                case BinaryExpressionType.Modulo: op = "%"; break;
                case BinaryExpressionType.BitwiseAnd: op = "&"; break;
                case BinaryExpressionType.BitwiseOr: op = "|"; break;
                // The remaining operator, bitwise XOR, is always typed int here, whereas SQL
                // Server types it by its operands, for example bigint.
                default: return new Tx("((" + x.Sql + " | " + y.Sql + ") - (" + x.Sql + " & " + y.Sql + "))", IntT);
            }
            return new Tx("(" + x.Sql + " " + op + " " + y.Sql + ")", Arith(x.T, y.T, b.BinaryExpressionType));
        }

        static ColumnInfo StrOf(List<Tx> a) { return a.Count > 0 && a[0].T != null && Tsql.IsStr(a[0].T.Type) ? a[0].T : Str(a.Count > 0 && Tsql.IsNum(a[0].T) ? 30 : 4000, false); }
        static ColumnInfo NumOf(List<Tx> a) { return a.Count > 0 && a[0].T != null && Tsql.IsNum(a[0].T) ? a[0].T : Tsql.Ty(SqlType.Float); }

        Tx Fn(string name, List<Tx> a, Func<List<Tx>, ColumnInfo> type)
        {
            return new Tx("t_" + name + "(" + string.Join(", ", a.Select(x => x.Sql)) + ")", type(a));
        }

        static readonly HashSet<string> windowFns = new HashSet<string>(StringComparer.OrdinalIgnoreCase) { "ROW_NUMBER", "RANK", "DENSE_RANK", "NTILE", "LAG", "LEAD", "FIRST_VALUE", "LAST_VALUE", "PERCENT_RANK", "CUME_DIST" };

        Tx Func(FunctionCall f, Scope sc)
        {
            string name = f.FunctionName.Value.ToUpperInvariant();
            // Any call that has a target before the function name, including a schema-qualified
            // user-defined function such as dbo.f(), is rejected here. SQL Server resolves such
            // calls.
            if (f.CallTarget != null) throw new TsqlError(4121, "Cannot find either column \"" + f.CallTarget + "\" or the user-defined function or aggregate \"" + f.FunctionName.Value + "\", or the name is ambiguous.");
            var ps = f.Parameters;
            Func<int, Tx> A = i => E(ps[i], sc);
            Tx r;
            switch (name)
            {
                case "COUNT": case "COUNT_BIG": case "SUM": case "AVG": case "MIN": case "MAX": case "STRING_AGG":
                    {
                        string dist = f.UniqueRowFilter == UniqueRowFilter.Distinct ? "DISTINCT " : "";
                        Tx x = A(0);
                        ColumnInfo t;
                        if (name == "COUNT") t = IntT;
                        else if (name == "COUNT_BIG") t = Tsql.Ty(SqlType.BigInt);
                        else if (name == "MIN" || name == "MAX") t = x.T;
                        else if (name == "STRING_AGG") t = Str(-1);
                        else if (x.T == null) t = null;
                        else if (!Tsql.IsNum(x.T)) t = Tsql.Ty(SqlType.Float);
                        else if (x.T.Type == SqlType.Decimal) t = Tsql.Ty(SqlType.Decimal, 0, 38, name == "AVG" ? Math.Max(x.T.Scale, (byte)6) : x.T.Scale);
                        else if (x.T.Type == SqlType.Real) t = Tsql.Ty(SqlType.Float);
                        else if (x.T.Type == SqlType.Bit || x.T.Type == SqlType.SmallInt || x.T.Type == SqlType.TinyInt) t = IntT;
                        else t = x.T;
                        string fn = name == "COUNT_BIG" ? "count" : name == "STRING_AGG" ? "group_concat" : name.ToLowerInvariant();
                        // The WITHIN GROUP ordering of STRING_AGG is never read, so the order of
                        // the joined values is not the one SQL Server would produce.
                        string xs = name == "STRING_AGG" ? x.Sql + ", " + A(1).Sql : x.Sql;
                        if ((name == "MIN" || name == "MAX") && Tsql.CatOf(x.T) == Cat.Str) xs = Paren(xs) + " COLLATE TSQL";
                        r = new Tx(fn + "(" + dist + xs + ")", t);
                        break;
                    }
                case "ISNULL":
                    {
                        Tx a = A(0), b = A(1);
                        r = new Tx("coalesce(" + a.Sql + ", " + Coerce(b, a.T).Sql + ")", a.T ?? b.T);
                        break;
                    }
                case "DATEADD":
                    {
                        Tx d = A(2);
                        // Any input that is not date or time, for example datetime2, smalldatetime
                        // or datetimeoffset, gives datetime here, whereas SQL Server returns the
                        // type of the date argument.
                        ColumnInfo t = d.T != null && (d.T.Type == SqlType.Date || d.T.Type == SqlType.Time) ? d.T : Tsql.Ty(SqlType.DateTime);
                        r = new Tx("t_dateadd('" + PartArg(ps[0]) + "', " + A(1).Sql + ", " + d.Sql + ", '" + Tsql.TypeName(t) + "')", t);
                        break;
                    }
                // DATEDIFF_BIG is typed int here, whereas SQL Server returns bigint.
                case "DATEDIFF": case "DATEDIFF_BIG": r = new Tx("t_datediff('" + PartArg(ps[0]) + "', " + A(1).Sql + ", " + A(2).Sql + ")", IntT); break;
                case "DATEPART": r = new Tx("t_datepart('" + PartArg(ps[0]) + "', " + A(1).Sql + ")", IntT); break;
                case "DATENAME": r = new Tx("t_datename('" + PartArg(ps[0]) + "', " + A(1).Sql + ")", Str(30)); break;
                case "YEAR": case "MONTH": case "DAY": r = new Tx("t_datepart('" + name.ToLowerInvariant() + "', " + A(0).Sql + ")", IntT); break;
                // SYSDATETIME and SYSDATETIMEOFFSET give datetime here, whereas SQL Server returns
                // datetime2(7) and datetimeoffset(7). SYSUTCDATETIME on the next line likewise
                // gives datetime rather than datetime2.
                case "GETDATE": case "SYSDATETIME": case "CURRENT_TIMESTAMP": case "SYSDATETIMEOFFSET": r = Now(); break;
                case "GETUTCDATE": case "SYSUTCDATETIME": r = Tx.Const(Tsql.FmtStore(DateTime.UtcNow, SqlType.DateTime), Tsql.Ty(SqlType.DateTime)); break;
                // SCOPE_IDENTITY is answered exactly like @@IDENTITY. SQL Server, by contrast,
                // limits SCOPE_IDENTITY to the current scope, so identity values inserted by
                // triggers are not included.
                case "SCOPE_IDENTITY": r = Global("@@IDENTITY"); break;
                case "CHOOSE":
                    {
                        Tx i = A(0);
                        r = Case(i.Sql, Enumerable.Range(1, ps.Count - 1).Select(k => k.ToString()).ToList(), Enumerable.Range(1, ps.Count - 1).Select(A).ToList(), null);
                        break;
                    }
                // All of these are typed int. SQL Server returns bigint from CHARINDEX, PATINDEX
                // and DATALENGTH when their input is a max type.
                case "LEN": case "CHARINDEX": case "PATINDEX": case "DATALENGTH": case "ISNUMERIC": case "ASCII": case "UNICODE": case "ISDATE":
                    r = Fn(name.ToLowerInvariant(), ps.Select(p => E(p, sc)).ToList(), a => IntT); break;
                case "SUBSTRING": case "LTRIM": case "RTRIM": case "TRIM": case "UPPER": case "LOWER": case "REPLACE": case "STUFF": case "REVERSE": case "REPLICATE":
                    r = Fn(name.ToLowerInvariant(), ps.Select(p => E(p, sc)).ToList(), StrOf); break;
                case "SPACE": case "STR": case "CHAR":
                    // CHAR is typed varchar(1) here, whereas SQL Server returns char(1).
                    r = Fn(name.ToLowerInvariant(), ps.Select(p => E(p, sc)).ToList(), a => Str(name == "CHAR" ? 1 : name == "STR" ? 30 : 4000, false)); break;
                case "NCHAR": case "CONCAT": case "CONCAT_WS": case "FORMAT": case "QUOTENAME":
                    // NCHAR is typed nvarchar(1) here, whereas SQL Server returns nchar(1).
                    r = Fn(name.ToLowerInvariant(), ps.Select(p => E(p, sc)).ToList(), a => Str(name == "NCHAR" ? 1 : 4000)); break;
                case "ROUND": case "FLOOR": case "CEILING": case "ABS": case "SIGN": case "POWER":
                    r = Fn(name.ToLowerInvariant(), ps.Select(p => E(p, sc)).ToList(), NumOf); break;
                case "SQRT": case "EXP": case "LOG": case "LOG10": case "PI": case "RAND": case "SQUARE":
                    r = Fn(name.ToLowerInvariant(), ps.Select(p => E(p, sc)).ToList(), a => Tsql.Ty(SqlType.Float)); break;
                case "EOMONTH": case "DATEFROMPARTS":
                    r = Fn(name.ToLowerInvariant(), ps.Select(p => E(p, sc)).ToList(), a => Tsql.Ty(SqlType.Date)); break;
                case "NEWID": r = Fn("newid", new List<Tx>(), a => Tsql.Ty(SqlType.UniqueIdentifier)); break;
                case "OBJECT_ID": case "OBJECT_NAME": case "COLUMNPROPERTY": case "COL_LENGTH": case "IDENT_CURRENT": case "COL_NAME":
                    {
                        var a = ps.Select(p => E(p, sc)).ToList();
                        ColumnInfo t = name == "OBJECT_NAME" || name == "COL_NAME" ? Str(128) : name == "IDENT_CURRENT" ? Tsql.Ty(SqlType.Decimal, 0, 38, 0) : IntT;
                        r = a.All(x => x.IsConst) ? Tx.Const(CatalogCall(name.ToLowerInvariant(), a.Select(x => x.Val).ToArray()), t) : Fn(name.ToLowerInvariant(), a, x => t);
                        break;
                    }
                default:
                    if (windowFns.Contains(name))
                    {
                        var a = ps.Select(p => E(p, sc)).ToList();
                        r = new Tx(name.ToLowerInvariant() + "(" + string.Join(", ", a.Select(x => x.Sql)) + ")", name == "LAG" || name == "LEAD" || name == "FIRST_VALUE" || name == "LAST_VALUE" ? a[0].T : name == "PERCENT_RANK" || name == "CUME_DIST" ? Tsql.Ty(SqlType.Float) : Tsql.Ty(SqlType.BigInt));
                        break;
                    }
                    object v = SessionValue(name, ps.Select(p => E(p, sc)).ToList());
                    if (v is Tx t0) { r = t0; break; }
                    throw new TsqlError(195, "'" + f.FunctionName.Value + "' is not a recognized built-in function name.");
            }
            if (f.OverClause != null)
            {
                var o = f.OverClause;
                var parts = new List<string>();
                if (o.Partitions.Count > 0) parts.Add("PARTITION BY " + string.Join(", ", o.Partitions.Select(p => E(p, sc).Sql)));
                if (o.OrderByClause != null) parts.Add(OrderBy(o.OrderByClause, sc));
                if (o.WindowFrameClause != null) parts.Add(Frame(o.WindowFrameClause));
                r = new Tx(r.Sql + " OVER (" + string.Join(" ", parts) + ")", r.T);
            }
            return r;
        }

        string Frame(WindowFrameClause w)
        {
            Func<WindowDelimiter, string> d = x => x.WindowDelimiterType == WindowDelimiterType.CurrentRow ? "CURRENT ROW" :
                x.WindowDelimiterType == WindowDelimiterType.UnboundedPreceding ? "UNBOUNDED PRECEDING" :
                x.WindowDelimiterType == WindowDelimiterType.UnboundedFollowing ? "UNBOUNDED FOLLOWING" :
                E(x.OffsetValue, null).Sql + (x.WindowDelimiterType == WindowDelimiterType.ValuePreceding ? " PRECEDING" : " FOLLOWING");
            return (w.WindowFrameType == WindowFrameType.Rows ? "ROWS " : "RANGE ") + (w.Bottom == null ? d(w.Top) : "BETWEEN " + d(w.Top) + " AND " + d(w.Bottom));
        }

        // ---- predicates ----
        static string CmpOp(BooleanComparisonType t)
        {
            switch (t)
            {
                case BooleanComparisonType.Equals: return "=";
                case BooleanComparisonType.GreaterThan: return ">";
                case BooleanComparisonType.LessThan: return "<";
                case BooleanComparisonType.GreaterThanOrEqualTo: case BooleanComparisonType.NotLessThan: return ">=";
                case BooleanComparisonType.LessThanOrEqualTo: case BooleanComparisonType.NotGreaterThan: return "<=";
                default: return "<>";
            }
        }

        string P(BooleanExpression b, Scope sc)
        {
            switch (b)
            {
                case BooleanComparisonExpression c: return Cmp(E(c.FirstExpression, sc), CmpOp(c.ComparisonType), E(c.SecondExpression, sc));
                case BooleanBinaryExpression bb: return "(" + P(bb.FirstExpression, sc) + (bb.BinaryExpressionType == BooleanBinaryExpressionType.And ? " AND " : " OR ") + P(bb.SecondExpression, sc) + ")";
                case BooleanNotExpression n: return "NOT (" + P(n.Expression, sc) + ")";
                case BooleanParenthesisExpression p: return "(" + P(p.Expression, sc) + ")";
                case BooleanIsNullExpression i: return Paren(E(i.Expression, sc).Sql) + (i.IsNot ? " IS NOT NULL" : " IS NULL");
                case ExistsPredicate ex: return "EXISTS (" + Query(ex.Subquery.QueryExpression, sc, new List<ColumnInfo>()) + ")";
                case InPredicate ip:
                    {
                        Tx x = E(ip.Expression, sc);
                        string not = ip.NotDefined ? " NOT IN (" : " IN (";
                        if (ip.Subquery != null)
                        {
                            var shape = new List<ColumnInfo>();
                            string q = Query(ip.Subquery.QueryExpression, sc, shape);
                            ColumnInfo st = shape.Count > 0 ? K(shape[0]) : null;
                            if (Tsql.CatOf(x.T) == Cat.Str && Tsql.IsNum(st)) x = ToNum(x);
                            else if (Tsql.CatOf(st) == Cat.Str && Tsql.IsNum(x.T)) q = "WITH __q(c) AS (" + q + ") SELECT t_num(c) FROM __q";
                            bool text = Tsql.CatOf(x.T) != Cat.Int && Tsql.CatOf(x.T) != Cat.Real && Tsql.CatOf(x.T) != Cat.Bit;
                            return Paren(x.Sql) + (text ? " COLLATE TSQL" : "") + not + q + ")";
                        }
                        var vals = ip.Values.Select(v => { Tx a = x, bv = E(v, sc); Align(ref a, ref bv); if (a != x) x = a; return bv; }).ToList();
                        if (vals.Any(v => Tsql.CatOf(v.T) == Cat.Str) && Tsql.IsNum(x.T)) vals = vals.Select(v => Tsql.CatOf(v.T) == Cat.Str ? ToNum(v) : v).ToList();
                        bool txt = Tsql.CatOf(x.T) == Cat.Str || x.T == null;
                        return Paren(x.Sql) + (txt ? " COLLATE TSQL" : "") + not + string.Join(", ", vals.Select(v => v.Sql)) + ")";
                    }
                case LikePredicate l:
                    {
                        Tx x = E(l.FirstExpression, sc), p = E(l.SecondExpression, sc);
                        string esc = l.EscapeExpression != null ? E(l.EscapeExpression, sc).Sql : null;
                        if (Tsql.IsDate(x.T)) x = Conv(x, Str(30, false), Tsql.CatOf(x.T) == Cat.Date ? 23 : 0, false);
                        if (!p.IsConst || !(p.Val is string ps) || ps.Contains('['))
                            return (l.NotDefined ? "NOT " : "") + "t_like(" + x.Sql + ", " + p.Sql + (esc != null ? ", " + esc : "") + ")";
                        return Paren(x.Sql) + (l.NotDefined ? " NOT LIKE " : " LIKE ") + p.Sql + (esc != null ? " ESCAPE " + esc : "");
                    }
                case BooleanTernaryExpression t:
                    {
                        Tx x = E(t.FirstExpression, sc), lo = E(t.SecondExpression, sc), hi = E(t.ThirdExpression, sc);
                        Tx x1 = x, x2 = x;
                        Align(ref x1, ref lo);
                        Align(ref x2, ref hi);
                        if (x1.Sql != x.Sql) x = x1; else if (x2.Sql != x.Sql) x = x2;
                        bool text = Tsql.CatOf(x.T) == Cat.Str || x.T == null;
                        return Paren(x.Sql) + (text ? " COLLATE TSQL" : "") + (t.TernaryExpressionType == BooleanTernaryExpressionType.NotBetween ? " NOT BETWEEN " : " BETWEEN ") + Paren(lo.Sql) + " AND " + Paren(hi.Sql);
                    }
                case SubqueryComparisonPredicate s:
                    {
                        Tx x = E(s.Expression, sc);
                        var shape = new List<ColumnInfo>();
                        string q = Query(s.Subquery.QueryExpression, sc, shape);
                        string op = CmpOp(s.ComparisonType);
                        string c = shape.Count > 0 && shape[0].Name.Length > 0 ? Q(shape[0].Name) : "1";
                        return s.SubqueryComparisonPredicateType == SubqueryComparisonPredicateType.All
                            ? "NOT EXISTS (SELECT 1 FROM (" + q + ") WHERE NOT (" + Paren(x.Sql) + " " + op + " " + c + "))"
                            : "EXISTS (SELECT 1 FROM (" + q + ") WHERE " + Paren(x.Sql) + " " + op + " " + c + ")";
                    }
                default: throw new TsqlError(50000, "The stand-in does not support " + b.GetType().Name + ".");
            }
        }

        // ---- queries ----
        string OrderBy(OrderByClause o, Scope sc)
        {
            return "ORDER BY " + string.Join(", ", o.OrderByElements.Select(e =>
            {
                Tx x = E(e.Expression, sc);
                string s = x.IsConst && x.Val is long ? x.Sql : Paren(x.Sql) + (Tsql.CatOf(x.T) == Cat.Str ? " COLLATE TSQL" : "");
                return s + (e.SortOrder == SortOrder.Descending ? " DESC" : "");
            }));
        }

        string Limit(TopRowFilter top, OffsetClause off, Scope sc)
        {
            if (off != null) return " LIMIT " + (off.FetchExpression != null ? E(off.FetchExpression, sc).Sql : "-1") + " OFFSET " + E(off.OffsetExpression, sc).Sql;
            // The PERCENT and WITH TIES options of TOP are never read, so TOP (10) PERCENT returns
            // 10 rows here rather than ten percent of the rows.
            if (top != null) return " LIMIT " + E(top.Expression, sc).Sql;
            return "";
        }

        public string Query(QueryExpression q, Scope up, List<ColumnInfo> shape, IList<string> rename = null)
        {
            switch (q)
            {
                case QuerySpecification qs: return Spec(qs, up, shape, rename);
                case QueryParenthesisExpression p:
                    {
                        string inner = Query(p.QueryExpression, up, shape, rename);
                        if (p.OrderByClause == null && p.OffsetClause == null) return inner;
                        var sc = new Scope { Up = up };
                        sc.Srcs.Add(new Src { Cols = shape });
                        return "SELECT * FROM (" + inner + ") " + OrderBy(p.OrderByClause, sc) + Limit(null, p.OffsetClause, sc);
                    }
                case BinaryQueryExpression b:
                    {
                        var right = new List<ColumnInfo>();
                        string l = Branch(b.FirstQueryExpression, up, shape, rename), r = Branch(b.SecondQueryExpression, up, right, null);
                        // The left branch's column types win unless a left type is unknown or a
                        // zero-length nvarchar. SQL Server picks each column's type by precedence
                        // across both branches.
                        for (int i = 0; i < shape.Count && i < right.Count; i++)
                            if (shape[i].Type == SqlType.NVarChar && shape[i].MaxLength == 0 || Tsql.CatOf(shape[i]) == Cat.Unknown) shape[i] = Tsql.Copy(right[i], shape[i].Name);
                        string op = b.BinaryQueryExpressionType == BinaryQueryExpressionType.Union ? (b.All ? " UNION ALL " : " UNION ") : b.BinaryQueryExpressionType == BinaryQueryExpressionType.Except ? " EXCEPT " : " INTERSECT ";
                        string s = l + op + r;
                        if (b.OrderByClause != null || b.OffsetClause != null)
                        {
                            var sc = new Scope { Up = up };
                            sc.Srcs.Add(new Src { Cols = shape });
                            s += (b.OrderByClause != null ? " " + OrderBy(b.OrderByClause, sc) : "") + Limit(null, b.OffsetClause, sc);
                        }
                        return s;
                    }
                default: throw new TsqlError(50000, "The stand-in does not support " + q.GetType().Name + ".");
            }
        }

        string Branch(QueryExpression q, Scope up, List<ColumnInfo> shape, IList<string> rename)
        {
            string s = Query(q, up, shape, rename);
            bool wrap = q is QueryParenthesisExpression || q is QuerySpecification qs && (qs.OrderByClause != null || qs.TopRowFilter != null || qs.OffsetClause != null);
            return wrap ? "SELECT * FROM (" + s + ")" : s;
        }

        string Spec(QuerySpecification qs, Scope up, List<ColumnInfo> shape, IList<string> rename)
        {
            var sc = new Scope { Up = up };
            string from = qs.FromClause == null ? "" : " FROM " + string.Join(", ", qs.FromClause.TableReferences.Select(t => From(t, sc)));
            var items = new List<string>();
            int i = 0;
            foreach (SelectElement el in qs.SelectElements)
            {
                if (el is SelectStarExpression st)
                {
                    string qual = st.Qualifier?.Identifiers.Last().Value;
                    items.Add(qual == null ? "*" : Q(qual) + ".*");
                    foreach (Src s in sc.Srcs)
                    {
                        if (qual != null && !qual.Equals(s.Alias, StringComparison.OrdinalIgnoreCase)) continue;
                        if (s.Cols == null) { shape.Add(null); continue; }
                        foreach (ColumnInfo c in s.Cols) shape.Add(Tsql.Copy(c, rename != null && i < rename.Count ? rename[i++] : c.Name));
                    }
                }
                else if (el is SelectScalarExpression se)
                {
                    Tx x = E(se.Expression, sc);
                    string name = se.ColumnName?.Value;
                    if (rename != null && i < rename.Count) name = rename[i];
                    i++;
                    string cname = name ?? (se.Expression is ColumnReferenceExpression cr && cr.ColumnType != ColumnType.Wildcard ? (x.T?.Name ?? cr.MultiPartIdentifier.Identifiers.Last().Value) : "");
                    items.Add(x.Sql + (cname.Length > 0 ? " AS " + Q(cname) : ""));
                    var ci = x.T == null ? new ColumnInfo { Type = (SqlType)(-1) } : Tsql.Copy(x.T);
                    ci.Name = cname;
                    shape.Add(ci);
                }
                else if (el is SelectSetVariable sv)
                {
                    if (!vars.TryGetValue(sv.Variable.Name, out Var vr)) throw new TsqlError(137, "Must declare the scalar variable \"" + sv.Variable.Name + "\".");
                    Tx x = E(sv.Expression, sc);
                    if (sv.AssignmentKind != AssignmentKind.Equals) x = Bin(sv.AssignmentKind, new Tx(Arg(vr.V), vr.T), x);
                    selectVars = selectVars ?? new List<KeyValuePair<string, Tx>>();
                    selectVars.Add(new KeyValuePair<string, Tx>(sv.Variable.Name, x));
                    items.Add(x.Sql);
                    shape.Add(x.T);
                }
            }
            if (qs.ForClause != null) throw new TsqlError(50000, "The stand-in does not support FOR XML/JSON.");
            var sb = new System.Text.StringBuilder("SELECT ");
            if (qs.UniqueRowFilter == UniqueRowFilter.Distinct) sb.Append("DISTINCT ");
            sb.Append(string.Join(", ", items)).Append(from);
            if (qs.WhereClause != null) sb.Append(" WHERE ").Append(P(qs.WhereClause.SearchCondition, sc));
            if (qs.GroupByClause != null)
                sb.Append(" GROUP BY ").Append(string.Join(", ", qs.GroupByClause.GroupingSpecifications.Select(g => g is ExpressionGroupingSpecification eg ? Paren(E(eg.Expression, sc).Sql) : throw new TsqlError(50000, "The stand-in does not support ROLLUP/CUBE/GROUPING SETS."))));
            if (qs.HavingClause != null) sb.Append(" HAVING ").Append(P(qs.HavingClause.SearchCondition, sc));
            if (qs.OrderByClause != null)
            {
                var osc = new Scope { Up = sc };
                osc.Srcs.Add(new Src { Cols = shape.Where(c => c != null && c.Name.Length > 0).ToList() });
                sb.Append(' ').Append(OrderBy(qs.OrderByClause, sc.Srcs.Count > 0 ? sc : osc));
            }
            sb.Append(Limit(qs.TopRowFilter, qs.OffsetClause, sc));
            return sb.ToString();
        }

        Tx Bin(AssignmentKind k, Tx cur, Tx x)
        {
            var op = k == AssignmentKind.AddEquals ? BinaryExpressionType.Add : k == AssignmentKind.SubtractEquals ? BinaryExpressionType.Subtract : k == AssignmentKind.MultiplyEquals ? BinaryExpressionType.Multiply : k == AssignmentKind.DivideEquals ? BinaryExpressionType.Divide : BinaryExpressionType.Modulo;
            if (op == BinaryExpressionType.Add && Tsql.CatOf(cur.T) == Cat.Str) return new Tx("(" + cur.Sql + " || " + x.Sql + ")", cur.T);
            string o = op == BinaryExpressionType.Add ? "+" : op == BinaryExpressionType.Subtract ? "-" : op == BinaryExpressionType.Multiply ? "*" : op == BinaryExpressionType.Divide ? "/" : "%";
            return new Tx("(" + cur.Sql + " " + o + " " + x.Sql + ")", cur.T);
        }

        public string WithCtes(WithCtesAndXmlNamespaces w, Scope sc)
        {
            if (w == null || w.CommonTableExpressions.Count == 0) return "";
            sc.Ctes = new Dictionary<string, List<ColumnInfo>>(StringComparer.OrdinalIgnoreCase);
            var parts = new List<string>();
            foreach (CommonTableExpression c in w.CommonTableExpressions)
            {
                var shape = new List<ColumnInfo>();
                var names = c.Columns.Count > 0 ? c.Columns.Select(x => x.Value).ToList() : null;
                sc.Ctes[c.ExpressionName.Value] = shape;
                string q = Query(c.QueryExpression, sc, shape, names);
                parts.Add(Q(c.ExpressionName.Value) + (names != null ? "(" + string.Join(", ", names.Select(Q)) + ")" : "") + " AS (" + q + ")");
            }
            return "WITH " + string.Join(", ", parts) + " ";
        }

        static string ObjName(SchemaObjectName n, out bool catalogView)
        {
            string schema = n.SchemaIdentifier?.Value;
            catalogView = schema != null && (schema.Equals("sys", StringComparison.OrdinalIgnoreCase) || schema.Equals("INFORMATION_SCHEMA", StringComparison.OrdinalIgnoreCase));
            return catalogView ? (schema.Length == 3 ? "sys." : "INFORMATION_SCHEMA.") + n.BaseIdentifier.Value.ToLowerInvariant().Replace("information_schema.", "") : n.BaseIdentifier.Value;
        }

        string From(TableReference t, Scope sc)
        {
            switch (t)
            {
                case NamedTableReference n:
                    {
                        string name = ObjName(n.SchemaObject, out bool view);
                        if (view && name.StartsWith("INFORMATION_SCHEMA.")) name = "INFORMATION_SCHEMA." + n.SchemaObject.BaseIdentifier.Value.ToUpperInvariant();
                        string alias = n.Alias?.Value;
                        List<ColumnInfo> cols = view ? null : sc.Cte(name);
                        TableDef td = null;
                        if (!view && cols == null)
                        {
                            td = FindTable(name);
                            if (td == null) throw new TsqlError(208, "Invalid object name '" + name + "'.");
                            name = td.Name;
                            cols = td.Cols;
                        }
                        sc.Srcs.Add(new Src { Alias = alias ?? n.SchemaObject.BaseIdentifier.Value, Table = td?.Name, Cols = cols });
                        return Q(name) + (alias != null ? " AS " + Q(alias) : "");
                    }
                case VariableTableReference v:
                    {
                        TableDef td = FindTable(v.Variable.Name) ?? throw new TsqlError(1087, "Must declare the table variable \"" + v.Variable.Name + "\".");
                        string alias = v.Alias?.Value ?? v.Variable.Name;
                        sc.Srcs.Add(new Src { Alias = alias, Table = td.Name, Cols = td.Cols });
                        return Q(td.Name) + " AS " + Q(alias);
                    }
                case QualifiedJoin j:
                    {
                        string a = From(j.FirstTableReference, sc), b = From(j.SecondTableReference, sc);
                        string kw = j.QualifiedJoinType == QualifiedJoinType.LeftOuter ? " LEFT JOIN " : j.QualifiedJoinType == QualifiedJoinType.RightOuter ? " RIGHT JOIN " : j.QualifiedJoinType == QualifiedJoinType.FullOuter ? " FULL JOIN " : " INNER JOIN ";
                        return a + kw + b + " ON " + P(j.SearchCondition, sc);
                    }
                case UnqualifiedJoin u:
                    {
                        string a = From(u.FirstTableReference, sc);
                        if (u.UnqualifiedJoinType == UnqualifiedJoinType.CrossJoin) return a + " CROSS JOIN " + From(u.SecondTableReference, sc);
                        return a + Apply(u, sc);
                    }
                case JoinParenthesisTableReference p: return "(" + From(p.Join, sc) + ")";
                case QueryDerivedTable d:
                    {
                        var shape = new List<ColumnInfo>();
                        string q = Query(d.QueryExpression, sc.Up, shape, d.Columns.Count > 0 ? d.Columns.Select(c => c.Value).ToList() : null);
                        sc.Srcs.Add(new Src { Alias = d.Alias?.Value, Cols = shape });
                        return "(" + q + ")" + (d.Alias != null ? " AS " + Q(d.Alias.Value) : "");
                    }
                case InlineDerivedTable v:
                    {
                        var rows = v.RowValues.Select(r => r.ColumnValues.Select(c => E(c, sc.Up)).ToList()).ToList();
                        var names = v.Columns.Select(c => c.Value).ToList();
                        // Column types come from the first row only, and an untyped first value
                        // such as NULL becomes nvarchar(4000). SQL Server picks each column's type
                        // by precedence across all rows.
                        var shape = names.Select((n, i) => Tsql.Copy(rows[0][i].T ?? Str(4000), n)).ToList();
                        sc.Srcs.Add(new Src { Alias = v.Alias.Value, Cols = shape });
                        return "(SELECT " + string.Join(", ", names.Select((n, i) => "column" + (i + 1) + " AS " + Q(n))) + " FROM (VALUES " + string.Join(", ", rows.Select(r => "(" + string.Join(", ", r.Select(x => x.Sql)) + ")")) + ")) AS " + Q(v.Alias.Value);
                    }
                case PivotedTableReference p: return Pivot(p, sc);
                default: throw new TsqlError(50000, "The stand-in does not support " + t.GetType().Name + ".");
            }
        }

        string Apply(UnqualifiedJoin u, Scope sc)
        {
            var d = u.SecondTableReference as QueryDerivedTable;
            var qs = d?.QueryExpression as QuerySpecification;
            var nt = qs?.FromClause?.TableReferences.Count == 1 ? qs.FromClause.TableReferences[0] as NamedTableReference : null;
            if (nt == null || qs.GroupByClause != null) throw new TsqlError(50000, "The stand-in supports APPLY only over a single-table SELECT.");
            string alias = d.Alias.Value, x = nt.Alias?.Value ?? nt.SchemaObject.BaseIdentifier.Value;
            var inner = new Scope { Up = sc };
            string tbl = From(nt, inner);
            var shape = new List<ColumnInfo>();
            var items = qs.SelectElements.Select(el =>
            {
                if (!(el is SelectScalarExpression se)) throw new TsqlError(50000, "The stand-in supports APPLY only with named columns.");
                Tx v = E(se.Expression, inner);
                string n = se.ColumnName?.Value ?? (se.Expression as ColumnReferenceExpression)?.MultiPartIdentifier.Identifiers.Last().Value ?? "";
                shape.Add(Tsql.Copy(v.T ?? Str(4000), n));
                return v.Sql + " AS " + Q(n);
            }).ToList();
            string where = qs.WhereClause != null ? " WHERE " + P(qs.WhereClause.SearchCondition, inner) : "";
            string order = qs.OrderByClause != null ? " " + OrderBy(qs.OrderByClause, inner) : "";
            string lim = Limit(qs.TopRowFilter, qs.OffsetClause, inner);
            sc.Srcs.Add(new Src { Alias = alias, Cols = shape });
            return (u.UnqualifiedJoinType == UnqualifiedJoinType.OuterApply ? " LEFT JOIN " : " INNER JOIN ") + "(SELECT " + string.Join(", ", items) + ", " + Q(x) + ".rowid AS __rid FROM " + tbl + ") AS " + Q(alias)
                + " ON " + Q(alias) + ".__rid IN (SELECT " + Q(x) + ".rowid FROM " + tbl + where + order + lim + ")";
        }

        string Pivot(PivotedTableReference p, Scope sc)
        {
            var inner = new Scope { Up = sc.Up };
            string src = From(p.TableReference, inner);
            var cols = inner.Srcs[0].Cols;
            if (cols == null || cols.Any(c => c == null)) throw new TsqlError(50000, "The stand-in needs a PIVOT source with known columns.");
            string agg = p.AggregateFunctionIdentifier.Identifiers.Last().Value.ToLowerInvariant();
            string val = p.ValueColumns[0].MultiPartIdentifier.Identifiers.Last().Value, pc = p.PivotColumn.MultiPartIdentifier.Identifiers.Last().Value;
            var group = cols.Where(c => !c.Name.Equals(val, StringComparison.OrdinalIgnoreCase) && !c.Name.Equals(pc, StringComparison.OrdinalIgnoreCase)).ToList();
            ColumnInfo pt = cols.Find(c => c.Name.Equals(pc, StringComparison.OrdinalIgnoreCase)), vt = cols.Find(c => c.Name.Equals(val, StringComparison.OrdinalIgnoreCase));
            var shape = group.Select(c => Tsql.Copy(c)).ToList();
            var items = group.Select(c => Q(c.Name)).ToList();
            foreach (Identifier id in p.InColumns)
            {
                Tx a = new Tx(Q(pc), pt), b = Tx.Const(id.Value, Str(id.Value.Length));
                items.Add(agg + "(CASE WHEN " + Cmp(a, "=", b) + " THEN " + Q(val) + " END) AS " + Q(id.Value));
                shape.Add(Tsql.Copy(agg == "count" ? IntT : vt, id.Value));
            }
            sc.Srcs.Add(new Src { Alias = p.Alias.Value, Cols = shape });
            return "(SELECT " + string.Join(", ", items) + " FROM " + src + (group.Count > 0 ? " GROUP BY " + string.Join(", ", group.Select(c => Q(c.Name))) : "") + ") AS " + Q(p.Alias.Value);
        }
    }
}
