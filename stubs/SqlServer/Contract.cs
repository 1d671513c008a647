// SQL Server stand-in: the contract between the TDS front end (TdsServer) and the T-SQL engine (SQLite).
using System;
using System.Collections.Generic;

namespace SqlServerStandIn
{
    public enum SqlType { Int, BigInt, SmallInt, TinyInt, Bit, Float, Real, Decimal, Money, NVarChar, VarChar, NChar, Char, NText, Text, DateTime, Date, Time, VarBinary, Image, UniqueIdentifier }

    public sealed class ColumnInfo
    {
        public string Name = "";
        public SqlType Type = SqlType.NVarChar;
        public int MaxLength = 4000;   // characters for text types, bytes for binary, -1 = max
        public byte Precision = 18, Scale = 0;
        public bool Nullable = true;
        public bool Identity;
    }

    // Value: DBNull.Value or int, long, short, byte, bool, double, float, decimal, string, DateTime, byte[], Guid
    public sealed class SqlParam
    {
        public string Name = "";       // with the leading @
        public object Value = DBNull.Value;
        public SqlType Type = SqlType.NVarChar;
        public bool IsOutput;
    }

    public abstract class StatementResult { }

    // A result set; each row value is DBNull.Value or the CLR type of its column's SqlType.
    public sealed class ResultSet : StatementResult
    {
        public List<ColumnInfo> Columns = new List<ColumnInfo>();
        public List<object[]> Rows = new List<object[]>();
    }

    // DONE with a row count (INSERT/UPDATE/DELETE/SELECT INTO...); HasCount=false for statements without one.
    public sealed class DoneResult : StatementResult
    {
        public long Count;
        public bool HasCount = true;
    }

    // An error: the front end sends an ERROR token; the batch stops after it.
    public sealed class ErrorResult : StatementResult
    {
        public int Number = 50000;
        public byte Class = 16;
        public string Message = "";
    }

    public sealed class ReturnStatusResult : StatementResult { public int Value; }

    public interface ISqlEngine
    {
        ISqlSession OpenSession();
    }

    // One per TDS connection. Not used from two threads at once.
    public interface ISqlSession : IDisposable
    {
        // A SQL batch, or sp_executesql's statement with its parameters.
        IEnumerable<StatementResult> ExecuteBatch(string sql, IReadOnlyList<SqlParam> parameters);
        // RPC of a stored procedure by name (e.g. SP_SMSConfig).
        IEnumerable<StatementResult> ExecuteProcedure(string name, IReadOnlyList<SqlParam> parameters);
        void BeginTransaction();
        void Commit();
        void Rollback();
        bool InTransaction { get; }
        // SqlBulkCopy: the columns of a table (for its metadata query) and the rows sent by 'insert bulk'.
        IReadOnlyList<ColumnInfo> GetTableColumns(string table);
        long BulkInsert(string table, IReadOnlyList<ColumnInfo> columns, IEnumerable<object[]> rows);
        // Connection reset (pooled re-open): drop temp state, roll back an open transaction.
        void Reset();
    }
}
