// SQL Server stand-in's T-SQL engine: types, conversions and built-in functions with SQL Server semantics.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace SqlServerStandIn
{
    public sealed class TsqlError : Exception
    {
        public int Number;
        public TsqlError(int number, string message) : base(message) { Number = number; }
    }

    enum Cat { Unknown, Int, Real, Str, Date, DateTime, Time, Bit, Guid, Bin }

    static class Tsql
    {
        public static readonly CultureInfo Inv = CultureInfo.InvariantCulture;
        static readonly DateTime Base = new DateTime(1900, 1, 1);
        static readonly ConcurrentDictionary<string, ColumnInfo> typeCache = new ConcurrentDictionary<string, ColumnInfo>(StringComparer.OrdinalIgnoreCase);

        // ---- types ----
        public static ColumnInfo Ty(SqlType t, int len = 0, byte p = 0, byte s = 0)
        {
            var c = new ColumnInfo { Type = t, MaxLength = len, Precision = p, Scale = s };
            if (t == SqlType.Decimal && p == 0) c.Precision = 18;
            if (t == SqlType.Money) { c.Precision = 19; c.Scale = 4; }
            if (IsStr(t) && len == 0) c.MaxLength = t == SqlType.NText || t == SqlType.Text ? -1 : 4000;
            if (t == SqlType.VarBinary && len == 0) c.MaxLength = -1;
            return c;
        }

        public static ColumnInfo Copy(ColumnInfo c, string name = null)
        {
            return new ColumnInfo { Name = name ?? c.Name, Type = c.Type, MaxLength = c.MaxLength, Precision = c.Precision, Scale = c.Scale, Nullable = c.Nullable, Identity = c.Identity };
        }

        public static bool IsStr(SqlType t) { return t >= SqlType.NVarChar && t <= SqlType.Text; }

        public static Cat CatOf(ColumnInfo c)
        {
            if (c == null || (int)c.Type < 0) return Cat.Unknown;
            switch (c.Type)
            {
                case SqlType.Int: case SqlType.BigInt: case SqlType.SmallInt: case SqlType.TinyInt: return Cat.Int;
                case SqlType.Bit: return Cat.Bit;
                case SqlType.Float: case SqlType.Real: case SqlType.Decimal: case SqlType.Money: return Cat.Real;
                case SqlType.Date: return Cat.Date;
                case SqlType.DateTime: return Cat.DateTime;
                case SqlType.Time: return Cat.Time;
                case SqlType.UniqueIdentifier: return Cat.Guid;
                case SqlType.VarBinary: case SqlType.Image: return Cat.Bin;
                default: return Cat.Str;
            }
        }

        public static bool IsNum(ColumnInfo c) { Cat k = CatOf(c); return k == Cat.Int || k == Cat.Real || k == Cat.Bit; }
        public static bool IsDate(ColumnInfo c) { Cat k = CatOf(c); return k == Cat.Date || k == Cat.DateTime || k == Cat.Time; }

        static readonly SqlType[] order = { SqlType.VarBinary, SqlType.Char, SqlType.VarChar, SqlType.NChar, SqlType.NVarChar, SqlType.UniqueIdentifier, SqlType.Image, SqlType.Text, SqlType.NText, SqlType.Bit, SqlType.TinyInt, SqlType.SmallInt, SqlType.Int, SqlType.BigInt, SqlType.Money, SqlType.Decimal, SqlType.Real, SqlType.Float, SqlType.Time, SqlType.Date, SqlType.DateTime };
        public static int Rank(ColumnInfo c) { return c == null ? -1 : Array.IndexOf(order, c.Type); }
        public static ColumnInfo Higher(ColumnInfo a, ColumnInfo b) { return Rank(a) >= Rank(b) ? a : b; }

        public static string TypeName(ColumnInfo c)
        {
            string n = c.Type.ToString().ToLowerInvariant();
            switch (c.Type)
            {
                case SqlType.Decimal: return "decimal(" + c.Precision + "," + c.Scale + ")";
                case SqlType.NVarChar: case SqlType.VarChar: case SqlType.NChar: case SqlType.Char: case SqlType.VarBinary:
                    return n + "(" + (c.MaxLength < 0 ? "max" : c.MaxLength.ToString(Inv)) + ")";
                default: return n;
            }
        }

        public static ColumnInfo ParseType(string s)
        {
            return typeCache.GetOrAdd(s, k =>
            {
                var m = Regex.Match(k.Trim(), @"^(\w+)\s*(?:\(\s*(\w+)\s*(?:,\s*(\d+))?\s*\))?$");
                string n = m.Groups[1].Value.ToLowerInvariant();
                string a = m.Groups[2].Value;
                int len = a.Length == 0 ? 0 : a.Equals("max", StringComparison.OrdinalIgnoreCase) ? -1 : int.Parse(a, Inv);
                byte sc = (byte)(m.Groups[3].Success ? int.Parse(m.Groups[3].Value, Inv) : 0);
                switch (n)
                {
                    case "int": case "integer": return Ty(SqlType.Int);
                    case "bigint": return Ty(SqlType.BigInt);
                    case "smallint": return Ty(SqlType.SmallInt);
                    case "tinyint": return Ty(SqlType.TinyInt);
                    case "bit": return Ty(SqlType.Bit);
                    case "float": return Ty(len > 0 && len <= 24 ? SqlType.Real : SqlType.Float);
                    case "real": return Ty(SqlType.Real);
                    case "decimal": case "numeric": return Ty(SqlType.Decimal, 0, (byte)(len > 0 ? len : 18), sc);
                    // Smallmoney is widened to money here, so the smaller range SQL Server
                    // enforces for smallmoney is never checked.
                    case "money": case "smallmoney": return Ty(SqlType.Money);
                    // A length-less char, varchar, nchar or nvarchar always gets length 30 in this
                    // stub. SQL Server uses 30 only inside CAST and CONVERT, and gives 1 in column
                    // and variable declarations.
                    case "nvarchar": return Ty(SqlType.NVarChar, len == 0 ? 30 : len);
                    case "varchar": return Ty(SqlType.VarChar, len == 0 ? 30 : len);
                    case "nchar": return Ty(SqlType.NChar, len == 0 ? 30 : len);
                    case "char": return Ty(SqlType.Char, len == 0 ? 30 : len);
                    // Xml becomes plain ntext, so no well-formedness check is made, unlike SQL
                    // Server's xml type.
                    case "ntext": case "xml": return Ty(SqlType.NText, -1);
                    case "text": return Ty(SqlType.Text, -1);
                    case "sysname": return Ty(SqlType.NVarChar, 128);
                    // A sql_variant is stored as nvarchar(4000), so each value's base type is
                    // lost; SQL Server keeps it.
                    case "sql_variant": return Ty(SqlType.NVarChar, 4000);
                    case "date": return Ty(SqlType.Date);
                    case "time": return Ty(SqlType.Time);
                    // Datetime2, smalldatetime and datetimeoffset all collapse to datetime. Values
                    // keep whole milliseconds, no offset, and no rounding to the minute. SQL
                    // Server keeps up to 100 ns for datetime2, keeps the offset for datetimeoffset
                    // and rounds smalldatetime to the minute.
                    case "datetime": case "datetime2": case "smalldatetime": case "datetimeoffset": return Ty(SqlType.DateTime);
                    // Binary is treated as varbinary, so values are not zero-padded to the
                    // declared length as SQL Server does for binary(n).
                    case "varbinary": case "binary": return Ty(SqlType.VarBinary, len == 0 ? 30 : len);
                    case "image": return Ty(SqlType.Image, -1);
                    case "timestamp": case "rowversion": return Ty(SqlType.VarBinary, 8);
                    case "uniqueidentifier": return Ty(SqlType.UniqueIdentifier);
                    default: throw new TsqlError(243, "Type " + k + " is not a defined system type.");
                }
            });
        }

        public static string Affinity(ColumnInfo c)
        {
            switch (CatOf(c))
            {
                case Cat.Int: case Cat.Bit: return "INT";
                case Cat.Real: return "REAL";
                case Cat.Bin: return "BLOB";
                default: return "TEXT";
            }
        }

        // ---- conversions of stored values (long, double, string, byte[], null) ----
        public static TsqlError ConvErr(object v, ColumnInfo to)
        {
            string tn = TypeName(to);
            if (IsDate(to)) return new TsqlError(241, "Conversion failed when converting date and/or time from character string.");
            if (to.Type == SqlType.Decimal) return new TsqlError(8114, "Error converting data type varchar to numeric.");
            return new TsqlError(245, "Conversion failed when converting the varchar value '" + Convert.ToString(v, Inv) + "' to data type " + tn + ".");
        }

        public static bool TryNumber(string s, out double d)
        {
            s = s.Trim();
            if (s.Length == 0) { d = 0; return true; }
            return double.TryParse(s.Replace("$", ""), NumberStyles.Float, Inv, out d) && !double.IsInfinity(d);
        }

        public static object Num(object v)
        {
            if (v == null || v is long || v is double) return v;
            if (v is string s)
            {
                s = s.Trim();
                if (long.TryParse(s, NumberStyles.AllowLeadingSign, Inv, out long l)) return l;
                if (TryNumber(s, out double d)) return d;
                throw new TsqlError(245, "Conversion failed when converting the varchar value '" + s + "' to data type int.");
            }
            return 0L;
        }

        public static double Dbl(object v)
        {
            object n = Num(v);
            return n is long l ? l : n is double d ? d : 0;
        }

        public static object ConvertValue(object v, ColumnInfo to, int style = -1, ColumnInfo from = null, bool tryOnly = false)
        {
            if (v == null || v is DBNull) return null;
            try { return Conv(v, to, style, from); }
            catch (TsqlError) { if (tryOnly) return null; throw; }
            catch (Exception e) when (e is FormatException || e is OverflowException || e is ArgumentException)
            {
                if (tryOnly) return null;
                throw ConvErr(v, to);
            }
        }

        static object Conv(object v, ColumnInfo to, int style, ColumnInfo from)
        {
            Cat fc = from != null ? CatOf(from) : v is string ? Cat.Str : v is byte[] ? Cat.Bin : v is double ? Cat.Real : Cat.Int;
            if (v is string && (fc == Cat.Int || fc == Cat.Real || fc == Cat.Bit)) fc = Cat.Str;
            switch (CatOf(to))
            {
                case Cat.Int:
                {
                    long r;
                    // A date source is floored to its day count from 1900-01-01, whereas SQL
                    // Server rejects an explicit date-to-int conversion. For datetime the added
                    // 0.5 gives SQL Server's rounding, so noon or later rounds up to the next day.
                    if (fc == Cat.Date || fc == Cat.DateTime)
                        r = (long)Math.Floor(DateToFloat(ToDate(v, -1)) + (fc == Cat.DateTime ? 0.5 : 0));
                    else if (v is string s)
                    {
                        s = s.Trim();
                        if (s.Length == 0) r = 0;
                        else if (!long.TryParse(s, NumberStyles.AllowLeadingSign, Inv, out r))
                        {
                            if (fc == Cat.Str && !s.Contains('.') && !s.Contains('e') && !s.Contains('E')) throw ConvErr(v, to);
                            if (!TryNumber(s, out double d) || fc == Cat.Str) throw ConvErr(v, to);
                            r = (long)Math.Truncate(d);
                        }
                    }
                    else if (v is double d2) r = checked((long)Math.Truncate(d2));
                    else if (v is long l) r = l;
                    else throw ConvErr(v, to);
                    // Only int is range-checked. A smallint or tinyint result out of range passes
                    // through here, whereas SQL Server raises an arithmetic overflow.
                    if (to.Type == SqlType.Int && (r > int.MaxValue || r < int.MinValue)) throw new TsqlError(8115, "Arithmetic overflow error converting expression to data type int.");
                    return r;
                }
                case Cat.Bit:
                    if (v is string bs)
                    {
                        bs = bs.Trim();
                        if (bs.Equals("true", StringComparison.OrdinalIgnoreCase)) return 1L;
                        if (bs.Equals("false", StringComparison.OrdinalIgnoreCase)) return 0L;
                        if (!TryNumber(bs, out double bd)) throw ConvErr(v, to);
                        return bd != 0 ? 1L : 0L;
                    }
                    return Dbl(v) != 0 ? 1L : 0L;
                case Cat.Real:
                {
                    double d;
                    if (fc == Cat.Date || fc == Cat.DateTime) d = DateToFloat(ToDate(v, -1));
                    else if (v is string s)
                    {
                        // An empty or blank string becomes 0 here for decimal as well. SQL Server
                        // raises error 8114 when an empty string is converted to decimal.
                        if (!TryNumber(s.Replace(",", to.Type == SqlType.Money ? "" : ","), out d)) throw ConvErr(v, to);
                    }
                    else if (v is byte[]) throw ConvErr(v, to);
                    else d = Dbl(v);
                    if (to.Type == SqlType.Decimal || to.Type == SqlType.Money)
                    {
                        // Decimal and money values are rounded through the .NET decimal type but
                        // returned as double, so digits beyond about 15 significant ones are lost.
                        // SQL Server decimal keeps up to 38 digits exactly.
                        d = (double)Math.Round((decimal)d, Math.Min((int)to.Scale, 28), MidpointRounding.AwayFromZero);
                        if (to.Type == SqlType.Decimal && Math.Abs(d) >= Math.Pow(10, to.Precision - to.Scale))
                            throw new TsqlError(8115, "Arithmetic overflow error converting " + (fc == Cat.Str ? "varchar" : "numeric") + " to data type numeric.");
                    }
                    else if (to.Type == SqlType.Real) d = (float)d;
                    return d;
                }
                case Cat.Date: case Cat.DateTime:
                {
                    DateTime dt;
                    // A number becomes a day offset from 1900-01-01 for date as well as datetime.
                    // SQL Server allows this only for datetime and rejects a conversion from int
                    // to date.
                    if (v is long || v is double) dt = Base.AddDays(Dbl(v));
                    else if (v is string s) dt = ToDate(s, fc == Cat.Time ? 108 : style);
                    else throw ConvErr(v, to);
                    return FmtStore(dt, to.Type);
                }
                case Cat.Time:
                {
                    if (!(v is string ts)) throw ConvErr(v, to);
                    return FmtStore(ToDate(ts, style), SqlType.Time);
                }
                case Cat.Guid:
                    return Guid.Parse(v is byte[] gb ? new Guid(gb).ToString() : Convert.ToString(v, Inv).Trim()).ToString("D").ToUpperInvariant();
                case Cat.Bin:
                    if (v is byte[]) return v;
                    if (v is string bstr) return from != null && (from.Type == SqlType.VarChar || from.Type == SqlType.Char || from.Type == SqlType.Text) ? Encoding.Latin1.GetBytes(bstr) : Encoding.Unicode.GetBytes(bstr);
                    // A number always becomes 8 big-endian bytes. SQL Server sizes the result by
                    // the source type, giving 4 bytes for an int.
                    return BitConverter.GetBytes(Convert.ToInt64(v)).Reverse().ToArray();
                default:
                {
                    string s = ToStr(v, from, fc, style);
                    int n = to.MaxLength;
                    if (n > 0 && s.Length > n) s = s.Substring(0, n);
                    if ((to.Type == SqlType.Char || to.Type == SqlType.NChar) && n > 0 && s.Length < n) s = s.PadRight(n);
                    return s;
                }
            }
        }

        static string ToStr(object v, ColumnInfo from, Cat fc, int style)
        {
            switch (fc)
            {
                case Cat.Date: case Cat.DateTime: case Cat.Time:
                    if (!(v is string ds)) return Convert.ToString(v, Inv);
                    return FmtDate(ToDate(ds, -1), fc == Cat.Date ? SqlType.Date : fc == Cat.Time ? SqlType.Time : SqlType.DateTime, style);
                case Cat.Bin:
                    return v is byte[] b ? (from != null && from.Type == SqlType.VarChar ? Encoding.Latin1.GetString(b) : Encoding.Unicode.GetString(b)) : Convert.ToString(v, Inv);
                case Cat.Str: case Cat.Guid:
                    return v is byte[] b2 ? Encoding.Unicode.GetString(b2) : v is string s ? s : NumStr(v, null, style);
                default:
                    if (v is string s2) return s2;
                    return NumStr(v, from, style);
            }
        }

        public static string NumStr(object v, ColumnInfo from, int style = -1)
        {
            if (v is long l) return from != null && CatOf(from) == Cat.Real && from.Type != SqlType.Float && from.Type != SqlType.Real ? ((double)l).ToString("F" + (from.Type == SqlType.Money ? 2 : from.Scale), Inv) : l.ToString(Inv);
            double d = Convert.ToDouble(v, Inv);
            if (from != null && from.Type == SqlType.Money) return style == 1 ? d.ToString("N2", Inv) : d.ToString(style == 2 ? "F4" : "F2", Inv);
            if (from != null && from.Type == SqlType.Decimal) return d.ToString("F" + from.Scale, Inv);
            if (from != null && (from.Type == SqlType.Float || from.Type == SqlType.Real))
            {
                string g = d.ToString(style == 1 ? "E7" : style == 2 ? "E15" : "G6", Inv);
                var m = Regex.Match(g, @"E([+-])(\d+)$");
                if (m.Success) g = g.Substring(0, m.Index) + "e" + m.Groups[1].Value + m.Groups[2].Value.TrimStart('0').PadLeft(3, '0');
                return g;
            }
            return d.ToString("0.###############", Inv);
        }

        // ---- dates ----
        public static string FmtStore(DateTime d, SqlType t)
        {
            // Datetime text is cut to whole milliseconds, whereas SQL Server datetime rounds to
            // increments of .000, .003 or .007 seconds.
            return t == SqlType.Date ? d.ToString("yyyy-MM-dd", Inv) : t == SqlType.Time ? d.ToString("HH:mm:ss.fffffff", Inv) : d.ToString("yyyy-MM-dd HH:mm:ss.fff", Inv);
        }

        public static double DateToFloat(DateTime d) { return (d - Base).TotalDays; }

        static readonly string[] mon = { "jan", "feb", "mar", "apr", "may", "jun", "jul", "aug", "sep", "oct", "nov", "dec" };
        const string TimeRx = @"(?:[ T]+(\d{1,2}):(\d{1,2})(?::(\d{1,2})(?:[.:](\d{1,9}))?)?\s*([AaPp][Mm])?)?\s*(?:Z|[+-]\d\d:\d\d)?$";
        static readonly Regex rxIso = new Regex(@"^(\d{4})[-/.](\d{1,2})[-/.](\d{1,2})" + TimeRx, RegexOptions.Compiled);
        static readonly Regex rxNum = new Regex(@"^(\d{4})(\d\d)(\d\d)" + TimeRx, RegexOptions.Compiled);
        static readonly Regex rxDmy = new Regex(@"^(\d{1,2})[-/.](\d{1,2})[-/.](\d{2,4})" + TimeRx, RegexOptions.Compiled);
        static readonly Regex rxMonD = new Regex(@"^(\d{1,2})[ -]+([A-Za-z]{3,9})[ ,-]+(\d{2,4})" + TimeRx, RegexOptions.Compiled);
        static readonly Regex rxMonM = new Regex(@"^([A-Za-z]{3,9})[ ]+(\d{1,2}),?[ ]+(\d{2,4})" + TimeRx, RegexOptions.Compiled);
        static readonly Regex rxTime = new Regex(@"^()()()" + TimeRx.Replace("[ T]+", "[ T]*"), RegexOptions.Compiled);

        public static DateTime ToDate(object v, int style)
        {
            if (v is long || v is double) return Base.AddDays(Dbl(v));
            string s = Convert.ToString(v, Inv).Trim();
            if (s.Length == 0) return Base;
            if (TryDate(s, style, out DateTime d)) return d;
            throw new TsqlError(241, "Conversion failed when converting date and/or time from character string.");
        }

        public static bool TryDate(string s, int style, out DateTime d)
        {
            d = Base;
            s = s.Trim();
            int st = style % 100;
            bool dmy = st == 3 || st == 4 || st == 5 || st == 13 || st == 6;
            Match m;
            int y, mo, da;
            if ((m = rxIso.Match(s)).Success || (m = rxNum.Match(s)).Success)
            { y = int.Parse(m.Groups[1].Value); mo = int.Parse(m.Groups[2].Value); da = int.Parse(m.Groups[3].Value); }
            else if ((m = rxDmy.Match(s)).Success)
            {
                int a = int.Parse(m.Groups[1].Value), b = int.Parse(m.Groups[2].Value);
                y = Year(m.Groups[3].Value);
                // Day and month order is guessed. Without a day-first style, a first number above
                // 12 with a second of 12 or less is read as day-month, so 13/01/2020 gives 13
                // January. SQL Server follows the session DATEFORMAT instead and rejects that
                // string under mdy.
                if (dmy ? !(b > 12 && a <= 12) : a > 12 && b <= 12 && !(st == 1 || st == 10)) { da = a; mo = b; } else { mo = a; da = b; }
            }
            else if ((m = rxMonD.Match(s)).Success)
            { da = int.Parse(m.Groups[1].Value); mo = Month(m.Groups[2].Value); y = Year(m.Groups[3].Value); }
            else if ((m = rxMonM.Match(s)).Success)
            { mo = Month(m.Groups[1].Value); da = int.Parse(m.Groups[2].Value); y = Year(m.Groups[3].Value); }
            else if ((m = rxTime.Match(s)).Success && m.Groups[4].Success)
            { y = 1900; mo = 1; da = 1; }
            else
                return false;
            if (mo < 1 || mo > 12 || y < 1 || y > 9999 || da < 1 || da > DateTime.DaysInMonth(y, mo)) return false;
            int hh = 0, mi = 0, ss = 0;
            long frac = 0;
            if (m.Groups[4].Success)
            {
                hh = int.Parse(m.Groups[4].Value); mi = int.Parse(m.Groups[5].Value);
                if (m.Groups[6].Success) ss = int.Parse(m.Groups[6].Value);
                if (m.Groups[7].Success) { string f = (m.Groups[7].Value + "0000000").Substring(0, 7); frac = long.Parse(f); }
                if (m.Groups[8].Success)
                {
                    bool pm = char.ToUpperInvariant(m.Groups[8].Value[0]) == 'P';
                    if (hh > 12) return false;
                    if (hh == 12) hh = 0;
                    if (pm) hh += 12;
                }
                if (hh > 23 || mi > 59 || ss > 59) return false;
            }
            d = new DateTime(y, mo, da, hh, mi, ss).AddTicks(frac);
            return true;
        }

        static int Year(string s) { int y = int.Parse(s); return s.Length <= 2 ? (y < 50 ? 2000 + y : 1900 + y) : y; }
        static int Month(string s)
        {
            int i = Array.IndexOf(mon, s.Substring(0, 3).ToLowerInvariant());
            if (i < 0) throw new TsqlError(241, "Conversion failed when converting date and/or time from character string.");
            return i + 1;
        }

        public static string FmtDate(DateTime d, SqlType t, int style)
        {
            string M3 = Inv.DateTimeFormat.GetAbbreviatedMonthName(d.Month);
            string hm12 = (d.Hour % 12 == 0 ? 12 : d.Hour % 12).ToString().PadLeft(2) + ":" + d.ToString("mm", Inv) + (d.Hour < 12 ? "AM" : "PM");
            if (t == SqlType.Time && (style < 0 || style == 0 || style == 121 || style == 120)) return d.ToString("HH:mm:ss.fffffff", Inv);
            if (style < 0) style = t == SqlType.Date ? 23 : 0;
            if (t == SqlType.Date && (style == 120 || style == 121 || style == 20 || style == 21)) style = 23;
            switch (style)
            {
                case 0: case 100: return M3 + " " + d.Day.ToString().PadLeft(2) + " " + d.Year + " " + hm12;
                case 1: return d.ToString("MM/dd/yy", Inv);
                case 101: return d.ToString("MM/dd/yyyy", Inv);
                case 2: return d.ToString("yy.MM.dd", Inv);
                case 102: return d.ToString("yyyy.MM.dd", Inv);
                case 3: return d.ToString("dd/MM/yy", Inv);
                case 103: return d.ToString("dd/MM/yyyy", Inv);
                case 4: return d.ToString("dd.MM.yy", Inv);
                case 104: return d.ToString("dd.MM.yyyy", Inv);
                case 5: return d.ToString("dd-MM-yy", Inv);
                case 105: return d.ToString("dd-MM-yyyy", Inv);
                case 6: return d.ToString("dd ", Inv) + M3 + d.ToString(" yy", Inv);
                case 106: return d.ToString("dd ", Inv) + M3 + " " + d.Year;
                case 7: return M3 + d.ToString(" dd, yy", Inv);
                case 107: return M3 + d.ToString(" dd, yyyy", Inv);
                case 8: case 108: case 24: return d.ToString("HH:mm:ss", Inv);
                case 9: case 109: return M3 + " " + d.Day.ToString().PadLeft(2) + " " + d.Year + " " + (d.Hour % 12 == 0 ? 12 : d.Hour % 12).ToString().PadLeft(2) + d.ToString(":mm:ss:fff", Inv) + (d.Hour < 12 ? "AM" : "PM");
                case 10: return d.ToString("MM-dd-yy", Inv);
                case 110: return d.ToString("MM-dd-yyyy", Inv);
                case 11: return d.ToString("yy/MM/dd", Inv);
                case 111: return d.ToString("yyyy/MM/dd", Inv);
                case 12: return d.ToString("yyMMdd", Inv);
                case 112: return d.ToString("yyyyMMdd", Inv);
                case 13: case 113: return d.ToString("dd ", Inv) + M3 + d.ToString(" yyyy HH:mm:ss:fff", Inv);
                case 14: case 114: return d.ToString("HH:mm:ss:fff", Inv);
                case 20: case 120: return d.ToString("yyyy-MM-dd HH:mm:ss", Inv);
                case 21: case 121: case 25: return d.ToString("yyyy-MM-dd HH:mm:ss.fff", Inv);
                case 22: return d.ToString("MM/dd/yy hh:mm:ss tt", Inv);
                case 23: return d.ToString("yyyy-MM-dd", Inv);
                // Style 126 always prints milliseconds here, whereas SQL Server drops the fraction
                // when it is zero.
                case 126: case 127: return d.ToString("yyyy-MM-ddTHH:mm:ss.fff", Inv);
                // Styles 130 and 131 are printed with the Gregorian calendar here; in SQL Server
                // they are Hijri styles.
                case 130: case 131: return d.ToString("dd/MM/yyyy hh:mm:ss:ffftt", Inv);
                // An unknown style falls back to the default layout, whereas SQL Server raises an
                // error for a style number it does not support.
                default: return M3 + " " + d.Day.ToString().PadLeft(2) + " " + d.Year + " " + hm12;
            }
        }

        // ---- storage value -> CLR value for a result column ----
        public static object ToClr(object v, ColumnInfo c)
        {
            if (v == null || v is DBNull) return DBNull.Value;
            switch (c.Type)
            {
                case SqlType.Int: return checked((int)IntOf(v));
                case SqlType.BigInt: return IntOf(v);
                case SqlType.SmallInt: return checked((short)IntOf(v));
                case SqlType.TinyInt: return checked((byte)IntOf(v));
                case SqlType.Bit: return v is string s ? (long)Conv(s, c, -1, null) != 0 : Dbl(v) != 0;
                case SqlType.Float: return v is string ? Convert.ToDouble(Conv(v, c, -1, null)) : Dbl(v);
                case SqlType.Real: return (float)(v is string ? Convert.ToDouble(Conv(v, c, -1, null)) : Dbl(v));
                case SqlType.Decimal: case SqlType.Money:
                    {
                        decimal d = v is long l ? l : v is double db ? (decimal)db : decimal.Parse(((string)v).Trim(), NumberStyles.Float, Inv);
                        return Math.Round(d, Math.Min(c.Type == SqlType.Money ? 4 : (int)c.Scale, 28), MidpointRounding.AwayFromZero);
                    }
                case SqlType.Date: case SqlType.DateTime:
                    return ToDate(v, -1);
                case SqlType.Time:
                    return ToDate(v, 108).TimeOfDay;
                case SqlType.UniqueIdentifier: return Guid.Parse(Convert.ToString(v, Inv));
                case SqlType.VarBinary: case SqlType.Image: return v as byte[] ?? Encoding.Unicode.GetBytes(Convert.ToString(v, Inv));
                default:
                    return v is string str ? str : v is byte[] b ? Encoding.Unicode.GetString(b) : NumStr(v, null);
            }
        }

        static long IntOf(object v)
        {
            if (v is long l) return l;
            if (v is double d) return checked((long)Math.Truncate(d));
            string s = ((string)v).Trim();
            return s.Length == 0 ? 0 : long.Parse(s, NumberStyles.AllowLeadingSign, Inv);
        }

        // CLR value (parameters, bulk rows) -> stored value of a type
        public static object FromClr(object v, ColumnInfo t)
        {
            if (v == null || v is DBNull) return null;
            object s;
            switch (v)
            {
                case bool b: s = b ? 1L : 0L; break;
                case byte or short or int or long or sbyte or ushort or uint: s = Convert.ToInt64(v, Inv); break;
                case float or double: s = Convert.ToDouble(v, Inv); break;
                case decimal m: s = (double)m; break;
                case DateTime dt: s = FmtStore(dt, t != null && (t.Type == SqlType.Date || t.Type == SqlType.Time) ? t.Type : SqlType.DateTime); break;
                case DateTimeOffset dto: s = FmtStore(dto.DateTime, SqlType.DateTime); break;
                case TimeSpan ts: s = FmtStore(Base.Add(ts), SqlType.Time); break;
                case Guid g: s = g.ToString("D").ToUpperInvariant(); break;
                case byte[] by: s = by; break;
                case char[] ch: s = new string(ch); break;
                default: s = Convert.ToString(v, Inv); break;
            }
            return t == null ? s : ConvertValue(s, t);
        }

        // ---- collation: case-insensitive, trailing spaces ignored ----
        public static int Collate(string a, string b)
        {
            // Comparison uses character codes after case folding, so sort order can differ from
            // the linguistic order of a SQL Server case-insensitive collation.
            return string.Compare(a.TrimEnd(' '), b.TrimEnd(' '), StringComparison.OrdinalIgnoreCase);
        }

        // ---- built-ins (arguments are stored values; null = NULL) ----
        static string S(object v) { return v == null ? null : v is string s ? s : v is byte[] b ? Encoding.Unicode.GetString(b) : NumStr(v, null); }
        static int I(object v) { return (int)Math.Truncate(Dbl(v)); }

        public static object Call(string f, object[] a, TsqlSession ses)
        {
            for (int i = 0; i < a.Length; i++) if (a[i] is DBNull) a[i] = null;
            switch (f)
            {
                case "cv": return ConvertValue(a[0], ParseType((string)a[1]), a[2] == null ? -1 : I(a[2]), a[3] == null ? null : ParseType((string)a[3]), a[4] != null && I(a[4]) != 0);
                case "num": return a[0] == null ? null : Num(a[0]);
                case "add":
                    if (a[0] == null || a[1] == null) return null;
                    if (a[0] is string sx && a[1] is string sy) return sx + sy;
                    { object p = Num(a[0]), q = Num(a[1]); return p is long lp && q is long lq ? (object)(lp + lq) : Dbl(p) + Dbl(q); }
                case "isnumeric":
                    {
                        if (a[0] == null) return 0L;
                        if (!(a[0] is string s)) return 1L;
                        s = s.Trim();
                        return s.Length > 0 && (Regex.IsMatch(s, @"^[+-]?\$?[+-]?(\d[\d,]*\.?\d*|\.\d+|\.)([eEdD][+-]?\d+)?$") || s == "$" || s == "+" || s == "-") ? 1L : 0L;
                    }
                case "len": return a[0] == null ? null : (object)(long)S(a[0]).TrimEnd(' ').Length;
                // Strings always count 2 bytes per character and every number counts 8 bytes. SQL
                // Server counts 1 byte per character for varchar and 4 bytes for an int.
                case "datalength": return a[0] == null ? null : (object)(long)(a[0] is byte[] bb ? bb.Length : a[0] is string ds ? ds.Length * 2 : 8);
                case "left": { string s = S(a[0]); if (s == null || a[1] == null) return null; int n = I(a[1]); if (n < 0) throw new TsqlError(536, "Invalid length parameter passed to the left function."); return n >= s.Length ? s : s.Substring(0, n); }
                case "right": { string s = S(a[0]); if (s == null || a[1] == null) return null; int n = I(a[1]); if (n < 0) throw new TsqlError(536, "Invalid length parameter passed to the right function."); return n >= s.Length ? s : s.Substring(s.Length - n); }
                case "substring":
                    {
                        string s = S(a[0]); if (s == null || a[1] == null || a[2] == null) return null;
                        long st = I(a[1]), ln = I(a[2]);
                        if (ln < 0) throw new TsqlError(537, "Invalid length parameter passed to the LEFT or SUBSTRING function.");
                        long from = Math.Max(st, 1), to = Math.Min(st + ln - 1, s.Length);
                        return to < from ? "" : s.Substring((int)from - 1, (int)(to - from + 1));
                    }
                case "charindex":
                    {
                        string find = S(a[0]), s = S(a[1]); if (find == null || s == null) return null;
                        int st = a.Length > 2 && a[2] != null ? Math.Max(I(a[2]), 1) - 1 : 0;
                        if (find.Length == 0 || st > s.Length) return 0L;
                        return (long)(s.IndexOf(find, st, StringComparison.OrdinalIgnoreCase) + 1);
                    }
                case "patindex":
                    {
                        string p = S(a[0]), s = S(a[1]); if (p == null || s == null) return null;
                        var m = Regex.Match(s, LikeRx(p, null, false), RegexOptions.IgnoreCase | RegexOptions.Singleline);
                        return m.Success ? (long)(m.Index + 1) : 0L;
                    }
                case "like":
                    {
                        string s = S(a[0]), p = S(a[1]); if (s == null || p == null) return null;
                        return Regex.IsMatch(s, "^" + LikeRx(p, a.Length > 2 ? S(a[2]) : null, true) + "$", RegexOptions.IgnoreCase | RegexOptions.Singleline) ? 1L : 0L;
                    }
                case "replace":
                    {
                        string s = S(a[0]), o = S(a[1]), n = S(a[2]); if (s == null || o == null || n == null) return null;
                        return o.Length == 0 ? s : s.Replace(o, n, StringComparison.OrdinalIgnoreCase);
                    }
                case "upper": return S(a[0])?.ToUpperInvariant();
                case "lower": return S(a[0])?.ToLowerInvariant();
                case "ltrim": return S(a[0])?.TrimStart(' ');
                case "rtrim": return S(a[0])?.TrimEnd(' ');
                case "trim": return S(a[0])?.Trim(' ');
                case "replicate": { string s = S(a[0]); if (s == null || a[1] == null) return null; int n = I(a[1]); return n < 0 ? null : new StringBuilder().Insert(0, s, n).ToString(); }
                case "space": return a[0] == null ? null : new string(' ', Math.Max(0, I(a[0])));
                case "reverse": { string s = S(a[0]); return s == null ? null : new string(s.Reverse().ToArray()); }
                case "stuff":
                    {
                        string s = S(a[0]); if (s == null || a[1] == null || a[2] == null) return null;
                        int st = I(a[1]), ln = I(a[2]); if (st < 1 || st > s.Length || ln < 0) return null;
                        return s.Remove(st - 1, Math.Min(ln, s.Length - st + 1)).Insert(st - 1, S(a[3]) ?? "");
                    }
                case "concat": return string.Concat(a.Select(x => S(x) ?? ""));
                case "concat_ws": return string.Join(S(a[0]) ?? "", a.Skip(1).Where(x => x != null).Select(S));
                case "str":
                    {
                        if (a[0] == null) return null;
                        int len = a.Length > 1 && a[1] != null ? I(a[1]) : 10, dec = a.Length > 2 && a[2] != null ? Math.Min(I(a[2]), 16) : 0;
                        string s = Math.Round((decimal)Dbl(a[0]), Math.Max(dec, 0), MidpointRounding.AwayFromZero).ToString("F" + Math.Max(dec, 0), Inv);
                        if (s.Length > len && dec > 0) { int keep = Math.Max(0, dec - (s.Length - len)); s = Math.Round((decimal)Dbl(a[0]), keep, MidpointRounding.AwayFromZero).ToString("F" + keep, Inv); }
                        return s.Length > len ? new string('*', len) : s.PadLeft(len);
                    }
                case "quotename":
                    {
                        string s = S(a[0]); if (s == null) return null;
                        string q = a.Length > 1 ? S(a[1]) ?? "[" : "[";
                        string close = q == "[" || q == "]" ? "]" : q == "(" || q == ")" ? ")" : q == "<" || q == ">" ? ">" : q == "{" || q == "}" ? "}" : q;
                        return (q == "]" ? "[" : q == ")" ? "(" : q == ">" ? "<" : q == "}" ? "{" : q) + s.Replace(close, close + close) + close;
                    }
                // Any code yields a character here, whereas SQL Server CHAR returns NULL for a
                // code outside 0 to 255.
                case "char": case "nchar": return a[0] == null ? null : ((char)I(a[0])).ToString();
                case "ascii": case "unicode": { string s = S(a[0]); return string.IsNullOrEmpty(s) ? null : (object)(long)s[0]; }
                case "format":
                    {
                        if (a[0] == null || a[1] == null) return null;
                        CultureInfo ci = Inv;
                        // An unknown culture silently falls back to the invariant culture, whereas
                        // SQL Server FORMAT raises an error for a culture that is not valid.
                        try { if (a.Length > 2 && a[2] != null) ci = CultureInfo.GetCultureInfo(S(a[2])); } catch (CultureNotFoundException) { }
                        string fmt = S(a[1]);
                        // A string argument is formatted as a date when it parses as one and as a
                        // number otherwise. SQL Server FORMAT rejects character arguments.
                        if (a[0] is string fs && TryDate(fs, -1, out DateTime fd) && fs.Length >= 8) return fd.ToString(fmt, ci);
                        return a[0] is long fl ? fl.ToString(fmt, ci) : Dbl(a[0]).ToString(fmt, ci);
                    }
                case "round":
                    {
                        if (a[0] == null || a[1] == null) return null;
                        int n = I(a[1]); bool trunc = a.Length > 2 && a[2] != null && I(a[2]) != 0;
                        object rx = Num(a[0]);
                        decimal d = rx is long lx ? lx : (decimal)(double)rx, pf = (decimal)Math.Pow(10, Math.Abs(n));
                        decimal r = n >= 0 ? (trunc ? Math.Truncate(d * pf) / pf : Math.Round(d, Math.Min(n, 28), MidpointRounding.AwayFromZero))
                                           : (trunc ? Math.Truncate(d / pf) * pf : Math.Round(d / pf, MidpointRounding.AwayFromZero) * pf);
                        return rx is long ? (object)(long)r : (double)r;
                    }
                case "floor": { if (a[0] == null) return null; object v = Num(a[0]); return v is long ? v : Math.Floor((double)v); }
                case "ceiling": { if (a[0] == null) return null; object v = Num(a[0]); return v is long ? v : Math.Ceiling((double)v); }
                case "abs": { if (a[0] == null) return null; object v = Num(a[0]); return v is long l ? (object)Math.Abs(l) : Math.Abs((double)v); }
                case "sign": return a[0] == null ? null : (object)(long)Math.Sign(Dbl(a[0]));
                case "power": return a[0] == null || a[1] == null ? null : (object)Math.Pow(Dbl(a[0]), Dbl(a[1]));
                case "sqrt": return a[0] == null ? null : (object)Math.Sqrt(Dbl(a[0]));
                case "square": return a[0] == null ? null : (object)(Dbl(a[0]) * Dbl(a[0]));
                case "exp": return a[0] == null ? null : (object)Math.Exp(Dbl(a[0]));
                case "log": return a[0] == null ? null : (object)(a.Length > 1 && a[1] != null ? Math.Log(Dbl(a[0]), Dbl(a[1])) : Math.Log(Dbl(a[0])));
                case "log10": return a[0] == null ? null : (object)Math.Log10(Dbl(a[0]));
                case "pi": return Math.PI;
                case "rand": return a.Length > 0 && a[0] != null ? new Random(I(a[0])).NextDouble() : Random.Shared.NextDouble();
                case "newid": return Guid.NewGuid().ToString("D").ToUpperInvariant();
                case "getdate": return FmtStore(DateTime.Now, SqlType.DateTime);
                case "getutcdate": return FmtStore(DateTime.UtcNow, SqlType.DateTime);
                case "dateadd":
                    {
                        if (a[1] == null || a[2] == null) return null;
                        DateTime d = ToDate(a[2], -1);
                        SqlType t = a[3] == null ? SqlType.DateTime : ParseType((string)a[3]).Type;
                        if (t != SqlType.Date && t != SqlType.Time) t = SqlType.DateTime;
                        return FmtStore(DateAdd(Part(S(a[0])), (long)Math.Truncate(Dbl(a[1])), d), t);
                    }
                case "datediff":
                    if (a[1] == null || a[2] == null) return null;
                    return DateDiff(Part(S(a[0])), ToDate(a[1], -1), ToDate(a[2], -1));
                case "datepart":
                    return a[1] == null ? null : (object)DatePart(Part(S(a[0])), ToDate(a[1], -1));
                case "datename":
                    {
                        if (a[1] == null) return null;
                        string p = Part(S(a[0])); DateTime d = ToDate(a[1], -1);
                        var fi = Inv.DateTimeFormat;
                        return p == "month" ? fi.GetMonthName(d.Month) : p == "weekday" ? fi.GetDayName(d.DayOfWeek) : DatePart(p, d).ToString(Inv);
                    }
                case "eomonth":
                    {
                        if (a[0] == null) return null;
                        DateTime d = ToDate(a[0], -1).AddMonths(a.Length > 1 && a[1] != null ? I(a[1]) : 0);
                        return FmtStore(new DateTime(d.Year, d.Month, DateTime.DaysInMonth(d.Year, d.Month)), SqlType.Date);
                    }
                case "datefromparts": return a.Any(x => x == null) ? null : FmtStore(new DateTime(I(a[0]), I(a[1]), I(a[2])), SqlType.Date);
                case "isdate": return a[0] is string ids && TryDate(ids, -1, out _) ? 1L : 0L;
                case "lastid": ses.LastIdentity = a[0]; return a[0];
                default: return ses.CatalogCall(f, a);
            }
        }

        static string LikeRx(string p, string esc, bool full)
        {
            var sb = new StringBuilder();
            for (int i = 0; i < p.Length; i++)
            {
                char c = p[i];
                if (esc != null && esc.Length == 1 && c == esc[0] && i + 1 < p.Length) { sb.Append(Regex.Escape(p[++i].ToString())); continue; }
                if (c == '%') sb.Append(".*");
                else if (c == '_') sb.Append('.');
                else if (c == '[')
                {
                    int j = p.IndexOf(']', i + 1);
                    if (j < 0) { sb.Append("\\["); continue; }
                    string cls = p.Substring(i + 1, j - i - 1);
                    sb.Append('[').Append(cls.StartsWith("^") ? "^" + cls.Substring(1).Replace("\\", "\\\\") : cls.Replace("\\", "\\\\")).Append(']');
                    i = j;
                }
                else sb.Append(Regex.Escape(c.ToString()));
            }
            return sb.ToString();
        }

        public static string Part(string p)
        {
            switch ((p ?? "").ToLowerInvariant())
            {
                case "yy": case "yyyy": case "year": return "year";
                case "qq": case "q": case "quarter": return "quarter";
                case "mm": case "m": case "month": return "month";
                case "dy": case "y": case "dayofyear": return "dayofyear";
                case "dd": case "d": case "day": return "day";
                case "wk": case "ww": case "week": return "week";
                case "dw": case "w": case "weekday": return "weekday";
                case "hh": case "hour": return "hour";
                case "mi": case "n": case "minute": return "minute";
                case "ss": case "s": case "second": return "second";
                case "ms": case "millisecond": return "millisecond";
                default: throw new TsqlError(155, "'" + p + "' is not a recognized datepart option.");
            }
        }

        static DateTime DateAdd(string p, long n, DateTime d)
        {
            switch (p)
            {
                case "year": return d.AddYears((int)n);
                case "quarter": return d.AddMonths((int)n * 3);
                case "month": return d.AddMonths((int)n);
                case "week": return d.AddDays(n * 7);
                case "hour": return d.AddHours(n);
                case "minute": return d.AddMinutes(n);
                case "second": return d.AddSeconds(n);
                case "millisecond": return d.AddMilliseconds(n);
                default: return d.AddDays(n);
            }
        }

        static long DateDiff(string p, DateTime a, DateTime b)
        {
            switch (p)
            {
                case "year": return b.Year - a.Year;
                case "quarter": return (b.Year - a.Year) * 4 + (b.Month - 1) / 3 - (a.Month - 1) / 3;
                case "month": return (b.Year - a.Year) * 12 + b.Month - a.Month;
                case "week": return ((long)(b.Date - a.Date).TotalDays + (int)a.DayOfWeek - (int)b.DayOfWeek) / 7;
                case "hour": return (long)(Trunc(b, TimeSpan.TicksPerHour) - Trunc(a, TimeSpan.TicksPerHour)).TotalHours;
                case "minute": return (long)(Trunc(b, TimeSpan.TicksPerMinute) - Trunc(a, TimeSpan.TicksPerMinute)).TotalMinutes;
                case "second": return (long)(Trunc(b, TimeSpan.TicksPerSecond) - Trunc(a, TimeSpan.TicksPerSecond)).TotalSeconds;
                case "millisecond": return (long)(Trunc(b, TimeSpan.TicksPerMillisecond) - Trunc(a, TimeSpan.TicksPerMillisecond)).TotalMilliseconds;
                default: return (long)(b.Date - a.Date).TotalDays;
            }
        }

        static DateTime Trunc(DateTime d, long t) { return new DateTime(d.Ticks - d.Ticks % t); }

        static long DatePart(string p, DateTime d)
        {
            switch (p)
            {
                case "year": return d.Year;
                case "quarter": return (d.Month - 1) / 3 + 1;
                case "month": return d.Month;
                case "dayofyear": return d.DayOfYear;
                case "day": return d.Day;
                // Weeks and weekdays always count from Sunday here, as under DATEFIRST 7, whereas
                // SQL Server follows the session's SET DATEFIRST.
                case "week": return (d.DayOfYear + (int)new DateTime(d.Year, 1, 1).DayOfWeek - 1) / 7 + 1;
                case "weekday": return (int)d.DayOfWeek + 1;
                case "hour": return d.Hour;
                case "minute": return d.Minute;
                case "second": return d.Second;
                default: return d.Millisecond;
            }
        }
    }
}
