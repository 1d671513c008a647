// SQL Server stand-in (TDS front end): TDS 7.4 over TCP for System.Data.SqlClient; each connection runs on its own ISqlSession.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Numerics;
using System.Text;
using System.Threading;

namespace SqlServerStandIn
{
    public sealed class TdsServer
    {
        readonly ISqlEngine engine;
        internal readonly string User, Password;
        TcpListener listener;
        int spid = 50;

        public TdsServer(ISqlEngine engine, string user, string password)
        {
            this.engine = engine;
            User = user;
            Password = password;
        }

        public void Start(int port)
        {
            // Listens on the loopback address only, so only clients on the same machine can
            // connect, unlike SQL Server, which can also accept connections from other hosts.
            listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
        }

        public void Run()
        {
            while (true)
            {
                var conn = new TdsConnection(engine, this, listener.AcceptTcpClient(), Interlocked.Increment(ref spid));
                new Thread(conn.Run) { IsBackground = true }.Start();
            }
        }
    }

    sealed class TdsConnection
    {
        sealed class Meta
        {
            public byte Type, Precision, Scale;
            public int Len;
            public bool Plp, Fixed;
        }

        static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 };
        static readonly Encoding U = Encoding.Unicode, Ansi;
        static readonly CultureInfo Inv = CultureInfo.InvariantCulture;
        static readonly DateTime Epoch = new DateTime(1900, 1, 1);
        const StringComparison NoCase = StringComparison.OrdinalIgnoreCase;

        static TdsConnection()
        {
            Encoding.RegisterProvider(CodePagesEncodingProvider.Instance);
            Ansi = Encoding.GetEncoding(1252);
        }

        readonly ISqlEngine engine;
        readonly TdsServer server;
        readonly TcpClient client;
        readonly NetworkStream net;
        readonly int spid;
        readonly MemoryStream o = new MemoryStream();
        readonly BinaryWriter w;
        ISqlSession session;
        int packetSize = 4096, lastDone;
        long tranId;
        string bulkTable;

        public TdsConnection(ISqlEngine engine, TdsServer server, TcpClient client, int spid)
        {
            this.engine = engine;
            this.server = server;
            this.client = client;
            this.spid = spid;
            client.NoDelay = true;
            net = client.GetStream();
            w = new BinaryWriter(o);
        }

        public void Run()
        {
            try
            {
                byte[] h = new byte[8];
                while (true)
                {
                    var msg = new MemoryStream();
                    byte type = 0, status = 0;
                    do
                    {
                        net.ReadExactly(h, 0, 8);
                        if (msg.Length == 0)
                        {
                            type = h[0];
                            status = h[1];
                        }
                        byte[] body = new byte[(h[2] << 8 | h[3]) - 8];
                        net.ReadExactly(body, 0, body.Length);
                        msg.Write(body, 0, body.Length);
                    }
                    while ((h[1] & 1) == 0);
                    if ((status & 2) != 0)
                        continue;
                    o.SetLength(0);
                    lastDone = -1;
                    bool keep = true;
                    try
                    {
                        if ((status & 8) != 0 && session != null)
                            session.Reset();
                        msg.Position = 0;
                        keep = Handle(type, new BinaryReader(msg));
                    }
                    catch (Exception e) when (!(e is IOException))
                    {
                        // Any exception from a handler, other than a broken stream, is discarded
                        // along with its partial output and sent as error 50000 of severity 16
                        // carrying the exception text, unlike SQL Server, which reports the
                        // specific error number of the failure.
                        o.SetLength(0);
                        Error(50000, 16, e.Message);
                        Done(0xFD, 2, 0, 0);
                    }
                    Send();
                    if (!keep)
                        break;
                }
            }
            catch (Exception)
            {
            }
            finally
            {
                if (session != null)
                    session.Dispose();
                client.Close();
            }
        }

        bool Handle(byte type, BinaryReader r)
        {
            if (type == 0x12)
            {
                Prelogin();
                return true;
            }
            if (type == 0x10)
                return Login(r);
            if (type == 0x06)
            {
                Done(0xFD, 0x20, 0, 0);
                return true;
            }
            if (session == null)
                throw new InvalidOperationException("Not logged in.");
            if (type == 0x07)
            {
                BulkLoad(r);
                return true;
            }
            r.BaseStream.Position = r.ReadInt32();
            if (type == 0x01)
                Batch(U.GetString(r.ReadBytes((int)(r.BaseStream.Length - r.BaseStream.Position))));
            else if (type == 0x03)
                Rpc(r);
            else if (type == 0x0E)
                Tran(r);
            else
                throw new NotSupportedException("TDS packet type " + type + " is not supported.");
            return true;
        }

        void Send()
        {
            byte[] data = o.GetBuffer();
            int len = (int)o.Length, off = 0;
            byte id = 1;
            do
            {
                int n = Math.Min(packetSize - 8, len - off);
                byte[] p = new byte[n + 8];
                p[0] = 4;
                p[1] = (byte)(off + n >= len ? 1 : 0);
                p[2] = (byte)((n + 8) >> 8);
                p[3] = (byte)(n + 8);
                p[4] = (byte)(spid >> 8);
                p[5] = (byte)spid;
                p[6] = id++;
                Buffer.BlockCopy(data, off, p, 8, n);
                net.Write(p, 0, p.Length);
                off += n;
            }
            while (off < len);
        }

        void Prelogin()
        {
            byte[][] val = { new byte[] { 16, 0, 0x10, 0, 0, 0 }, new byte[] { 2 }, new byte[] { 0 }, new byte[0], new byte[] { 0 } };
            int off = val.Length * 5 + 1;
            for (int i = 0; i < val.Length; i++)
            {
                w.Write((byte)i);
                w.Write(new byte[] { (byte)(off >> 8), (byte)off, 0, (byte)val[i].Length });
                off += val[i].Length;
            }
            w.Write((byte)0xFF);
            foreach (byte[] v in val)
                w.Write(v);
        }

        bool Login(BinaryReader r)
        {
            byte[] m = ((MemoryStream)r.BaseStream).ToArray();
            Func<int, string> field = i => U.GetString(m, BitConverter.ToUInt16(m, i), BitConverter.ToUInt16(m, i + 2) * 2);
            string user = field(40), db = field(68);
            byte[] pw = new byte[BitConverter.ToUInt16(m, 46) * 2];
            for (int i = 0, p = BitConverter.ToUInt16(m, 44); i < pw.Length; i++)
            {
                int x = m[p + i] ^ 0xA5;
                pw[i] = (byte)(x << 4 | x >> 4);
            }
            // Only the single user and password given to TdsServer are accepted. The user name is
            // compared without regard to case and the password must match exactly. No integrated
            // authentication is offered, unlike SQL Server.
            if (!string.Equals(user, server.User, NoCase) || U.GetString(pw) != server.Password)
            {
                Error(18456, 14, "Login failed for user '" + user + "'.");
                Done(0xFD, 2, 0, 0);
                return false;
            }
            session = engine.OpenSession();
            // The requested database is never checked and is reported back as the current one,
            // unlike SQL Server, which fails the login when that database cannot be opened.
            if (db.Length == 0)
                db = "master";
            Token(0xE3, b => { b.Write((byte)1); BVar(b, db); BVar(b, "master"); });
            Token(0xE3, b => { b.Write((byte)7); b.Write((byte)5); b.Write(Collation); b.Write((byte)0); });
            Token(0xE3, b => { b.Write((byte)4); BVar(b, "8000"); BVar(b, packetSize.ToString(Inv)); });
            Token(0xAD, b => { b.Write((byte)1); b.Write(new byte[] { 0x74, 0, 0, 4 }); BVar(b, "Microsoft SQL Server"); b.Write(new byte[] { 16, 0, 0x10, 0 }); });
            Done(0xFD, 0, 0, 0);
            // After login the packet size is always 8000, whatever size the client asked for,
            // unlike SQL Server, which uses the size the client requests.
            packetSize = 8000;
            return true;
        }

        void Batch(string sql)
        {
            string t = sql.TrimStart();
            const string meta = "select @@trancount; SET FMTONLY ON select * from ";
            // SqlBulkCopy's metadata query is recognised only by this exact leading text; any
            // other spelling runs as an ordinary batch, whereas SQL Server parses the statement
            // itself.
            if (t.StartsWith(meta, NoCase))
            {
                BulkMeta(TableName(t.Substring(meta.Length, t.IndexOf(" SET FMTONLY OFF", NoCase) - meta.Length)));
                return;
            }
            if (t.StartsWith("insert bulk ", NoCase))
            {
                bulkTable = TableName(t.Substring(12, t.IndexOf(" (", 12) - 12));
                Done(0xFD, 0, 0, 0);
                return;
            }
            Exec(() => session.ExecuteBatch(sql, new SqlParam[0]), false, true);
        }

        static string TableName(string s)
        {
            s = s.Trim();
            int i = s.EndsWith("]") ? s.LastIndexOf('[') : s.LastIndexOf('.');
            return s.Substring(i + 1).TrimEnd(']').Trim('"');
        }

        // SqlBulkCopy's metadata query: @@trancount, the table's columns (no rows), sp_tablecollations_100.
        void BulkMeta(string table)
        {
            IReadOnlyList<ColumnInfo> cols = session.GetTableColumns(table);
            if (cols == null || cols.Count == 0)
            {
                Results(new StatementResult[] { new ErrorResult { Number = 208, Message = "Invalid object name '" + table + "'." } }, false, true);
                return;
            }
            var count = new ResultSet();
            count.Columns.Add(new ColumnInfo { Name = "", Type = SqlType.Int });
            count.Rows.Add(new object[] { session.InTransaction ? 1 : 0 });
            var meta = new ResultSet();
            meta.Columns.AddRange(cols);
            var coll = new ResultSet();
            coll.Columns.Add(new ColumnInfo { Name = "colid", Type = SqlType.Int });
            coll.Columns.Add(new ColumnInfo { Name = "name", MaxLength = 128 });
            coll.Columns.Add(new ColumnInfo { Name = "tds_collation_100", Type = SqlType.VarBinary, MaxLength = 5 });
            coll.Columns.Add(new ColumnInfo { Name = "collation_name", MaxLength = 128 });
            for (int i = 0; i < cols.Count; i++)
                coll.Rows.Add(new object[] { i + 1, cols[i].Name, DBNull.Value, DBNull.Value });
            Results(new StatementResult[] { count, meta, coll }, false, true);
        }

        void Rpc(BinaryReader r)
        {
            Stream s = r.BaseStream;
            while (s.Position < s.Length)
            {
                int n = r.ReadUInt16();
                string name = n == 0xFFFF ? null : Str(r, n);
                int id = n == 0xFFFF ? r.ReadUInt16() : 0;
                r.ReadUInt16();
                var ps = new List<SqlParam>();
                while (s.Position < s.Length && Peek(r) < 0xFE)
                {
                    var p = new SqlParam { Name = Str(r, r.ReadByte()) };
                    // The output flag is read, but no return-value tokens are ever written, so
                    // output parameters never come back to the client, unlike SQL Server.
                    p.IsOutput = (r.ReadByte() & 1) != 0;
                    Meta m = ReadType(r);
                    p.Type = TypeOf(m);
                    p.Value = ReadValue(r, m);
                    ps.Add(p);
                }
                bool last = s.Position >= s.Length;
                if (!last)
                    r.ReadByte();
                // Only sp_executesql, called by name or by procedure id 10, runs as a batch, and
                // any other named procedure goes to ExecuteProcedure. Every other procedure id
                // throws, while SQL Server serves those built-in procedures.
                if (id == 10 || name != null && name.EndsWith("sp_executesql", NoCase))
                    Exec(() => session.ExecuteBatch((string)ps[0].Value, ps.GetRange(Math.Min(2, ps.Count), Math.Max(0, ps.Count - 2))), true, last);
                else if (name != null)
                    Exec(() => session.ExecuteProcedure(name, ps), true, last);
                else
                    throw new NotSupportedException("RPC procedure id " + id + " is not supported.");
            }
        }

        void Tran(BinaryReader r)
        {
            int req = r.ReadUInt16();
            bool was = session.InTransaction;
            // Only begin, commit and rollback requests are served; any other transaction request,
            // such as a savepoint, throws NotSupportedException, unlike SQL Server.
            if (req == 5)
                session.BeginTransaction();
            else if (req == 7)
                session.Commit();
            else if (req == 8)
                session.Rollback();
            else
                throw new NotSupportedException("Transaction request " + req + " is not supported.");
            if (session.InTransaction != was)
                TranEnv(was, req == 8);
            Done(0xFD, 0, 0, 0);
        }

        void TranEnv(bool ended, bool rollback)
        {
            if (!ended)
                tranId++;
            Token(0xE3, b =>
            {
                b.Write((byte)(!ended ? 8 : rollback ? 10 : 9));
                b.Write((byte)(ended ? 0 : 8));
                if (!ended)
                    b.Write(tranId);
                b.Write((byte)(ended ? 8 : 0));
                if (ended)
                    b.Write(tranId);
            });
        }

        void BulkLoad(BinaryReader r)
        {
            if (Peek(r) != 0x81)
                r.BaseStream.Position = r.ReadInt32();
            r.ReadByte();
            int n = r.ReadUInt16();
            var metas = new Meta[n];
            var cols = new List<ColumnInfo>();
            for (int i = 0; i < n; i++)
            {
                r.ReadUInt32();
                int flags = r.ReadUInt16();
                Meta m = metas[i] = ReadType(r);
                cols.Add(new ColumnInfo { Name = Str(r, r.ReadByte()), Type = TypeOf(m), MaxLength = m.Plp ? -1 : m.Type == 0xE7 || m.Type == 0xEF ? m.Len / 2 : m.Len, Precision = m.Precision, Scale = m.Scale, Nullable = (flags & 1) != 0 });
            }
            var rows = new List<object[]>();
            while (r.ReadByte() == 0xD1)
            {
                var row = new object[n];
                for (int i = 0; i < n; i++)
                    row[i] = ReadValue(r, metas[i]);
                rows.Add(row);
            }
            string table = bulkTable;
            bulkTable = null;
            Done(0xFD, 0x10, 0, session.BulkInsert(table, cols, rows));
        }

        void Exec(Func<IEnumerable<StatementResult>> run, bool rpc, bool last)
        {
            bool tran = session.InTransaction;
            var list = new List<StatementResult>();
            try
            {
                foreach (StatementResult x in run())
                    list.Add(x);
            }
            catch (Exception e)
            {
                list.Add(new ErrorResult { Message = e.Message });
            }
            if (session.InTransaction != tran)
                TranEnv(tran, list.Exists(x => x is ErrorResult));
            Results(list, rpc, last);
        }

        void Results(IList<StatementResult> list, bool rpc, bool last)
        {
            byte tok = (byte)(rpc ? 0xFF : 0xFD);
            int ret = 0;
            bool err = false;
            foreach (StatementResult x in list)
            {
                if (x is ResultSet rs)
                {
                    ColMeta(rs.Columns);
                    foreach (object[] row in rs.Rows)
                    {
                        w.Write((byte)0xD1);
                        for (int i = 0; i < rs.Columns.Count; i++)
                            Value(rs.Columns[i], row[i]);
                    }
                    Done(tok, 0x11, 0xC1, rs.Rows.Count);
                }
                else if (x is DoneResult d)
                    Done(tok, d.HasCount ? 0x11 : 0x01, 0xC3, d.Count);
                else if (x is ErrorResult e)
                {
                    Error(e.Number, e.Class, e.Message);
                    Done(tok, 0x03, 0, 0);
                    err = true;
                }
                else if (x is ReturnStatusResult rv)
                    ret = rv.Value;
            }
            if (rpc)
            {
                w.Write((byte)0x79);
                w.Write(ret);
                Done(0xFE, (err ? 2 : 0) | (last ? 0 : 1), 0, 0);
            }
            else if (lastDone < 0)
                Done(0xFD, 0, 0, 0);
            else
                o.GetBuffer()[lastDone] &= 0xFE;
        }

        void ColMeta(List<ColumnInfo> cols)
        {
            w.Write((byte)0x81);
            w.Write((ushort)cols.Count);
            foreach (ColumnInfo c in cols)
            {
                w.Write(0);
                w.Write((ushort)((c.Nullable ? 1 : 0) | (c.Identity ? 0x10 : 0) | 0x08));
                switch (c.Type)
                {
                    case SqlType.Int: case SqlType.BigInt: case SqlType.SmallInt: case SqlType.TinyInt: w.Write((byte)0x26); w.Write((byte)IntSize(c.Type)); break;
                    case SqlType.Bit: w.Write((byte)0x68); w.Write((byte)1); break;
                    case SqlType.Float: case SqlType.Real: w.Write((byte)0x6D); w.Write((byte)(c.Type == SqlType.Real ? 4 : 8)); break;
                    // Decimal values always take 17 bytes whatever their precision, whereas SQL
                    // Server sizes them by precision.
                    case SqlType.Decimal: w.Write((byte)0x6A); w.Write((byte)17); w.Write(c.Precision); w.Write(c.Scale); break;
                    case SqlType.Money: w.Write((byte)0x6E); w.Write((byte)8); break;
                    case SqlType.DateTime: w.Write((byte)0x6F); w.Write((byte)8); break;
                    case SqlType.Date: w.Write((byte)0x28); break;
                    case SqlType.Time: w.Write((byte)0x29); w.Write((byte)7); break;
                    case SqlType.UniqueIdentifier: w.Write((byte)0x24); w.Write((byte)16); break;
                    case SqlType.VarBinary: case SqlType.Image: w.Write((byte)0xA5); w.Write((ushort)(Plp(c) ? 0xFFFF : Math.Max(1, c.MaxLength))); break;
                    // Every character type, including char, varchar and text, is sent as nvarchar
                    // with one fixed collation, unlike SQL Server, which sends each column's
                    // declared type and collation.
                    default: w.Write((byte)0xE7); w.Write((ushort)(Plp(c) ? 0xFFFF : Math.Max(1, c.MaxLength) * 2)); w.Write(Collation); break;
                }
                BVar(w, c.Name ?? "");
            }
        }

        static int IntSize(SqlType t)
        {
            return t == SqlType.BigInt ? 8 : t == SqlType.SmallInt ? 2 : t == SqlType.TinyInt ? 1 : 4;
        }

        static bool Plp(ColumnInfo c)
        {
            if (c.Type >= SqlType.NVarChar && c.Type <= SqlType.Text)
                return c.Type >= SqlType.NText || c.MaxLength < 0 || c.MaxLength > 4000;
            return c.Type == SqlType.Image || c.MaxLength < 0 || c.MaxLength > 8000;
        }

        void Value(ColumnInfo c, object v)
        {
            bool nul = v == null || v is DBNull;
            switch (c.Type)
            {
                case SqlType.Int: case SqlType.BigInt: case SqlType.SmallInt: case SqlType.TinyInt:
                    w.Write((byte)(nul ? 0 : IntSize(c.Type)));
                    if (!nul)
                        w.Write(BitConverter.GetBytes(Convert.ToInt64(v, Inv)), 0, IntSize(c.Type));
                    break;
                case SqlType.Bit:
                    w.Write((byte)(nul ? 0 : 1));
                    if (!nul)
                        w.Write(Convert.ToBoolean(v, Inv));
                    break;
                case SqlType.Float:
                    w.Write((byte)(nul ? 0 : 8));
                    if (!nul)
                        w.Write(Convert.ToDouble(v, Inv));
                    break;
                case SqlType.Real:
                    w.Write((byte)(nul ? 0 : 4));
                    if (!nul)
                        w.Write(Convert.ToSingle(v, Inv));
                    break;
                case SqlType.Decimal:
                    w.Write((byte)(nul ? 0 : 17));
                    if (!nul)
                    {
                        decimal d = Convert.ToDecimal(v, Inv);
                        BigInteger m = BigInteger.Parse(Math.Abs(d).ToString("F" + c.Scale, Inv).Replace(".", ""), Inv);
                        byte[] b = m.ToByteArray();
                        Array.Resize(ref b, 16);
                        w.Write((byte)(d < 0 && !m.IsZero ? 0 : 1));
                        w.Write(b);
                    }
                    break;
                case SqlType.Money:
                    w.Write((byte)(nul ? 0 : 8));
                    if (!nul)
                    {
                        long m = (long)Math.Round(Convert.ToDecimal(v, Inv) * 10000m, MidpointRounding.AwayFromZero);
                        w.Write((int)(m >> 32));
                        w.Write((uint)m);
                    }
                    break;
                case SqlType.DateTime:
                    w.Write((byte)(nul ? 0 : 8));
                    if (!nul)
                    {
                        DateTime d = ToDate(v);
                        long t = (long)Math.Round(d.TimeOfDay.Ticks * 3 / 100000.0, MidpointRounding.AwayFromZero);
                        w.Write((d.Date - Epoch).Days + (int)(t / 25920000));
                        w.Write((uint)(t % 25920000));
                    }
                    break;
                case SqlType.Date:
                    w.Write((byte)(nul ? 0 : 3));
                    if (!nul)
                        w.Write(BitConverter.GetBytes((ToDate(v) - DateTime.MinValue).Days), 0, 3);
                    break;
                case SqlType.Time:
                    w.Write((byte)(nul ? 0 : 5));
                    if (!nul)
                        w.Write(BitConverter.GetBytes((v is TimeSpan ts ? ts : ToDate(v).TimeOfDay).Ticks), 0, 5);
                    break;
                case SqlType.UniqueIdentifier:
                    w.Write((byte)(nul ? 0 : 16));
                    if (!nul)
                        w.Write((v is Guid g ? g : Guid.Parse(v.ToString())).ToByteArray());
                    break;
                case SqlType.VarBinary: case SqlType.Image:
                    Bytes(c, nul ? null : v as byte[] ?? U.GetBytes(Convert.ToString(v, Inv)));
                    break;
                default:
                    Bytes(c, nul ? null : U.GetBytes(Convert.ToString(v, Inv)));
                    break;
            }
        }

        void Bytes(ColumnInfo c, byte[] b)
        {
            bool plp = Plp(c);
            if (b == null)
            {
                if (plp)
                    w.Write(ulong.MaxValue);
                else
                    w.Write((ushort)0xFFFF);
                return;
            }
            if (!plp)
                w.Write((ushort)b.Length);
            else
            {
                w.Write((ulong)b.Length);
                if (b.Length > 0)
                    w.Write(b.Length);
            }
            w.Write(b);
            if (plp)
                w.Write(0);
        }

        static DateTime ToDate(object v)
        {
            return v is DateTime d ? d : v is DateTimeOffset dto ? dto.DateTime : DateTime.Parse(Convert.ToString(v, Inv), Inv);
        }

        static Meta ReadType(BinaryReader r)
        {
            var m = new Meta { Type = r.ReadByte() };
            switch (m.Type)
            {
                case 0x1F: case 0x30: case 0x32: case 0x34: case 0x38: case 0x3A: case 0x3B: case 0x3C: case 0x3D: case 0x3E: case 0x7A: case 0x7F:
                    m.Fixed = true;
                    m.Len = m.Type == 0x1F ? 0 : m.Type == 0x30 || m.Type == 0x32 ? 1 : m.Type == 0x34 ? 2 : m.Type == 0x3C || m.Type == 0x3D || m.Type == 0x3E || m.Type == 0x7F ? 8 : 4;
                    break;
                case 0x24: case 0x26: case 0x68: case 0x6D: case 0x6E: case 0x6F: m.Len = r.ReadByte(); break;
                case 0x37: case 0x3F: case 0x6A: case 0x6C: m.Len = r.ReadByte(); m.Precision = r.ReadByte(); m.Scale = r.ReadByte(); break;
                case 0x28: break;
                case 0x29: case 0x2A: case 0x2B: m.Scale = r.ReadByte(); break;
                case 0xA5: case 0xAD: m.Len = r.ReadUInt16(); break;
                case 0xA7: case 0xAF: case 0xE7: case 0xEF: m.Len = r.ReadUInt16(); r.ReadBytes(5); break;
                case 0x22: m.Len = r.ReadInt32(); break;
                case 0x23: case 0x63: m.Len = r.ReadInt32(); r.ReadBytes(5); break;
                default: throw new NotSupportedException("TDS type 0x" + m.Type.ToString("X2") + " is not supported.");
            }
            m.Plp = m.Type >= 0xA5 && m.Len == 0xFFFF;
            return m;
        }

        static object ReadValue(BinaryReader r, Meta m)
        {
            byte[] b = null;
            if (m.Plp)
            {
                if (r.ReadUInt64() != ulong.MaxValue)
                {
                    var ms = new MemoryStream();
                    for (int n; (n = r.ReadInt32()) != 0;)
                        ms.Write(r.ReadBytes(n), 0, n);
                    b = ms.ToArray();
                }
            }
            else if (m.Fixed)
                b = m.Type == 0x1F ? null : r.ReadBytes(m.Len);
            else if (m.Type >= 0xA5)
            {
                int n = r.ReadUInt16();
                b = n == 0xFFFF ? null : r.ReadBytes(n);
            }
            else if (m.Type == 0x22 || m.Type == 0x23 || m.Type == 0x63)
            {
                int n = r.ReadInt32();
                b = n < 0 ? null : r.ReadBytes(n);
            }
            else
            {
                int n = r.ReadByte();
                b = n == 0 ? null : r.ReadBytes(n);
            }
            return b == null ? DBNull.Value : Decode(m, b);
        }

        static object Decode(Meta m, byte[] b)
        {
            switch (m.Type)
            {
                case 0x30: case 0x34: case 0x38: case 0x7F: case 0x26:
                    return b.Length == 1 ? b[0] : b.Length == 2 ? BitConverter.ToInt16(b, 0) : b.Length == 4 ? BitConverter.ToInt32(b, 0) : (object)BitConverter.ToInt64(b, 0);
                case 0x32: case 0x68:
                    return b[0] != 0;
                case 0x3B: case 0x3E: case 0x6D:
                    return b.Length == 4 ? BitConverter.ToSingle(b, 0) : (object)BitConverter.ToDouble(b, 0);
                case 0x3C: case 0x7A: case 0x6E:
                    return (b.Length == 4 ? BitConverter.ToInt32(b, 0) : (long)BitConverter.ToInt32(b, 0) << 32 | BitConverter.ToUInt32(b, 4)) / 10000m;
                case 0x3A: case 0x3D: case 0x6F:
                    if (b.Length == 4)
                        return Epoch.AddDays(BitConverter.ToUInt16(b, 0)).AddMinutes(BitConverter.ToUInt16(b, 2));
                    return Epoch.AddDays(BitConverter.ToInt32(b, 0)).AddMilliseconds((int)(BitConverter.ToUInt32(b, 4) * 10.0 / 3 + 0.5));
                case 0x37: case 0x3F: case 0x6A: case 0x6C:
                    {
                        string s = new BigInteger(b.AsSpan(1), true).ToString(Inv).PadLeft(m.Scale + 1, '0');
                        decimal d = decimal.Parse(m.Scale > 0 ? s.Insert(s.Length - m.Scale, ".") : s, Inv);
                        return b[0] == 0 ? -d : d;
                    }
                case 0x28:
                    return DateTime.MinValue.AddDays(Int3(b, 0));
                case 0x29:
                    return new TimeSpan(Scaled(b, b.Length, m.Scale));
                case 0x2A:
                    return DateTime.MinValue.AddDays(Int3(b, b.Length - 3)).AddTicks(Scaled(b, b.Length - 3, m.Scale));
                case 0x2B:
                    return DateTime.MinValue.AddDays(Int3(b, b.Length - 5)).AddTicks(Scaled(b, b.Length - 5, m.Scale)).AddMinutes(BitConverter.ToInt16(b, b.Length - 2));
                case 0x24:
                    return new Guid(b);
                case 0xA7: case 0xAF: case 0x23:
                    return Ansi.GetString(b);
                case 0xE7: case 0xEF: case 0x63:
                    return U.GetString(b);
                default:
                    return b;
            }
        }

        static int Int3(byte[] b, int i)
        {
            return b[i] | b[i + 1] << 8 | b[i + 2] << 16;
        }

        static long Scaled(byte[] b, int n, int scale)
        {
            long t = 0;
            for (int k = n - 1; k >= 0; k--)
                t = t << 8 | b[k];
            for (; scale < 7; scale++)
                t *= 10;
            return t;
        }

        static SqlType TypeOf(Meta m)
        {
            switch (m.Type)
            {
                case 0x30: return SqlType.TinyInt;
                case 0x34: return SqlType.SmallInt;
                case 0x38: return SqlType.Int;
                case 0x7F: return SqlType.BigInt;
                case 0x26: return m.Len == 1 ? SqlType.TinyInt : m.Len == 2 ? SqlType.SmallInt : m.Len == 4 ? SqlType.Int : SqlType.BigInt;
                case 0x32: case 0x68: return SqlType.Bit;
                case 0x3B: return SqlType.Real;
                case 0x3E: return SqlType.Float;
                case 0x6D: return m.Len == 4 ? SqlType.Real : SqlType.Float;
                case 0x3C: case 0x7A: case 0x6E: return SqlType.Money;
                case 0x37: case 0x3F: case 0x6A: case 0x6C: return SqlType.Decimal;
                case 0x3A: case 0x3D: case 0x6F: case 0x2A: case 0x2B: return SqlType.DateTime;
                case 0x28: return SqlType.Date;
                case 0x29: return SqlType.Time;
                case 0x24: return SqlType.UniqueIdentifier;
                case 0xA7: return SqlType.VarChar;
                case 0xAF: return SqlType.Char;
                case 0xEF: return SqlType.NChar;
                case 0x23: return SqlType.Text;
                case 0x63: return SqlType.NText;
                case 0x22: return SqlType.Image;
                case 0xA5: case 0xAD: return SqlType.VarBinary;
                default: return SqlType.NVarChar;
            }
        }

        static int Peek(BinaryReader r)
        {
            int b = r.BaseStream.ReadByte();
            r.BaseStream.Position--;
            return b;
        }

        static string Str(BinaryReader r, int chars)
        {
            return U.GetString(r.ReadBytes(chars * 2));
        }

        static void BVar(BinaryWriter b, string s)
        {
            b.Write((byte)s.Length);
            b.Write(U.GetBytes(s));
        }

        void Token(byte tok, Action<BinaryWriter> body)
        {
            var ms = new MemoryStream();
            body(new BinaryWriter(ms));
            w.Write(tok);
            w.Write((ushort)ms.Length);
            w.Write(ms.ToArray());
        }

        void Error(int number, byte cls, string msg)
        {
            if (msg.Length > 4000)
                msg = msg.Substring(0, 4000);
            Token(0xAA, b =>
            {
                b.Write(number);
                b.Write((byte)1);
                b.Write(cls);
                b.Write((ushort)msg.Length);
                b.Write(U.GetBytes(msg));
                BVar(b, Environment.MachineName);
                BVar(b, "");
                b.Write(1);
            });
        }

        void Done(byte tok, int status, int cmd, long count)
        {
            w.Write(tok);
            lastDone = (int)o.Position;
            w.Write((ushort)status);
            w.Write((ushort)cmd);
            w.Write(count);
        }
    }
}
