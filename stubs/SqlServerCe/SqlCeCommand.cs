// Stand-in for System.Data.SqlServerCe: a command that hands its SQL on to Mono.Data.Sqlite after
// turning the SQL Server Compact forms that this program sends into SQLite's.
using System.Collections.Generic;
using System.Data.Common;
using System.Text;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.SqlServerCe
{
    /// <summary>
    /// Runs each command on the Mono.Data.Sqlite connection behind its SqlCeConnection rather than
    /// on SQL Server Compact. Each execution builds a new SQLite command with the SQL rewritten by
    /// Translate. It attaches the command's own transaction, or else the one enlisted for the
    /// ambient transaction, and copies every parameter across. The reader it returns disposes that
    /// SQLite command when it is closed.
    /// </summary>
    public sealed class SqlCeCommand : DbCommand
    {
        private SqlCeConnection _oConnection;
        private readonly SqlCeParameterCollection _oParameters = new SqlCeParameterCollection();

        public SqlCeCommand() { }

        public SqlCeCommand(string commandText, SqlCeConnection connection)
        {
            CommandText = commandText;
            _oConnection = connection;
        }

        public override string CommandText { get; set; }
        public override int CommandTimeout { get; set; }
        public override CommandType CommandType { get; set; } = CommandType.Text;
        public override bool DesignTimeVisible { get; set; }
        public override UpdateRowSource UpdatedRowSource { get; set; }

        public new SqlCeConnection Connection
        {
            get { return _oConnection; }
            set { _oConnection = value; }
        }

        protected override DbConnection DbConnection
        {
            get { return _oConnection; }
            set { _oConnection = (SqlCeConnection)value; }
        }

        protected override DbTransaction DbTransaction { get; set; }

        public new SqlCeParameterCollection Parameters { get { return _oParameters; } }
        protected override DbParameterCollection DbParameterCollection { get { return _oParameters; } }

        protected override DbParameter CreateDbParameter() { return new SqlCeParameter(); }

        public override void Cancel() { }
        public override void Prepare() { }

        public override int ExecuteNonQuery()
        {
            using (SqliteCommand c = CreateInner()) return c.ExecuteNonQuery();
        }

        public override object ExecuteScalar()
        {
            using (DbDataReader r = ExecuteDbDataReader(CommandBehavior.Default))
                return r.Read() && r.FieldCount > 0 ? r.GetValue(0) : null;
        }

        public new SqlCeDataReader ExecuteReader()
        {
            return (SqlCeDataReader)ExecuteDbDataReader(CommandBehavior.Default);
        }

        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior)
        {
            SqliteCommand c = CreateInner();
            try { return new SqlCeDataReader(c, c.ExecuteReader(behavior), CommandText); }
            catch { c.Dispose(); throw; }
        }

        private SqliteCommand CreateInner()
        {
            if (_oConnection == null || _oConnection.State != ConnectionState.Open)
                throw new InvalidOperationException("ExecuteReader requires an open and available Connection.");
            // A command run inside a TransactionScope joins it, as the connection's open would.
            _oConnection.EnlistAmbient();
            SqliteCommand c = _oConnection.Inner.CreateCommand();
            c.CommandText = Translate(CommandText);
            SqlCeTransaction t = DbTransaction as SqlCeTransaction;
            if (t != null) c.Transaction = t.Inner;
            else if (_oConnection.Enlisted != null) c.Transaction = _oConnection.Enlisted;
            foreach (SqlCeParameter p in _oParameters)
            {
                SqliteParameter sp = c.CreateParameter();
                sp.ParameterName = p.ParameterName;
                sp.DbType = p.DbType;
                sp.Value = p.Value ?? DBNull.Value;
                c.Parameters.Add(sp);
            }
            return c;
        }

        private static readonly Regex _rxLiteral = new Regex(@"'(?:[^']|'')*'");
        private static readonly Regex _rxIsoDate = new Regex(@"^'(\d{4}-\d{2}-\d{2})(?:[T ](\d{2}:\d{2})(:\d{2}(?:\.\d+)?)?)?'$");
        private static readonly Regex _rxIdentity = new Regex(@"@@IDENTITY", RegexOptions.IgnoreCase);
        private static readonly Regex _rxConvert = new Regex(@"\bCONVERT\s*\(\s*([A-Za-z]+(\s*\([\d\s,]*\))?)\s*,", RegexOptions.IgnoreCase);
        private static readonly Regex _rxTop = new Regex(@"\bSELECT(\s+DISTINCT)?\s+TOP\s*(\(\s*(\d+)\s*\)|(\d+))", RegexOptions.IgnoreCase);

        /// <summary>
        /// The SQL Server Compact forms that SQLite lacks: SELECT TOP(n) becomes LIMIT n at the end
        /// of its (sub)query, @@IDENTITY the row id of the last insert, CONVERT(type, x) a CAST, and a
        /// date literal ('yyyy-MM-dd', with or without a 'T' or ' ' time of minutes or seconds) takes
        /// the full form in which dates are stored, so that it compares as the date it means.
        /// </summary>
        internal static string Translate(string sql)
        {
            // SQL Server Compact runs the SQL as written; here the text is rewritten first. String
            // literals are cut out, so only their dates are touched and an @@IDENTITY inside
            // quotes stays as it is. A trailing semicolon is dropped. For example, SELECT TOP(1)
            // Id FROM T becomes SELECT Id FROM T LIMIT 1, because no closing parenthesis follows
            // and LIMIT goes at the end. CONVERT(int, x) becomes CAST( x AS int).
            if (string.IsNullOrEmpty(sql)) return sql;
            StringBuilder sb = new StringBuilder();
            int iPos = 0;
            foreach (Match m in _rxLiteral.Matches(sql))
            {
                sb.Append(TranslateCode(sql.Substring(iPos, m.Index - iPos)));
                sb.Append(_rxIsoDate.Replace(m.Value, d => "'" + d.Groups[1].Value + " "
                    + (d.Groups[2].Success ? d.Groups[2].Value : "00:00") + (d.Groups[3].Success ? d.Groups[3].Value : ":00") + "'"));
                iPos = m.Index + m.Length;
            }
            sb.Append(TranslateCode(sql.Substring(iPos)));
            return TranslateFunctions(sb.ToString().TrimEnd().TrimEnd(';'));
        }

        private static string TranslateCode(string code)
        {
            return _rxIdentity.Replace(code, "last_insert_rowid()");
        }

        private static string TranslateFunctions(string sql)
        {
            Match m;
            while ((m = _rxConvert.Match(sql)).Success)
            {
                int iEnd = CloseOf(sql, m.Index + m.Length);
                sql = sql.Substring(0, m.Index) + "CAST(" + sql.Substring(m.Index + m.Length, iEnd - m.Index - m.Length)
                    + " AS " + m.Groups[1].Value + sql.Substring(iEnd);
            }
            while ((m = _rxTop.Match(sql)).Success)
            {
                int iEnd = CloseOf(sql, m.Index + m.Length);
                string sTop = m.Groups[3].Success ? m.Groups[3].Value : m.Groups[4].Value;
                sql = sql.Substring(0, m.Index) + "SELECT" + m.Groups[1].Value + sql.Substring(m.Index + m.Length, iEnd - m.Index - m.Length)
                    + " LIMIT " + sTop + sql.Substring(iEnd);
            }
            return sql;
        }

        /// <summary>Where the parenthesis open at iStart closes, or the end (string literals skipped).</summary>
        private static int CloseOf(string sql, int iStart)
        {
            int iDepth = 0;
            for (int i = iStart; i < sql.Length; i++)
            {
                char c = sql[i];
                if (c == '\'') { i = sql.IndexOf('\'', i + 1); if (i < 0) break; }
                else if (c == '(') iDepth++;
                else if (c == ')' && iDepth-- == 0) return i;
            }
            return sql.Length;
        }
    }

    public sealed class SqlCeParameter : DbParameter
    {
        public override DbType DbType { get; set; } = DbType.String;
        public override ParameterDirection Direction { get; set; } = ParameterDirection.Input;
        public override bool IsNullable { get; set; }
        public override string ParameterName { get; set; }
        public override int Size { get; set; }
        public override string SourceColumn { get; set; }
        public override bool SourceColumnNullMapping { get; set; }
        public override DataRowVersion SourceVersion { get; set; } = DataRowVersion.Current;

        private object _oValue;
        public override object Value
        {
            get { return _oValue; }
            set
            {
                _oValue = value;
                if (value != null && value != DBNull.Value) DbType = DbTypeOf(value.GetType());
            }
        }

        public override void ResetDbType() { DbType = DbType.String; }

        private static DbType DbTypeOf(Type t)
        {
            switch (Type.GetTypeCode(t))
            {
                case TypeCode.Boolean: return DbType.Boolean;
                case TypeCode.Byte: return DbType.Byte;
                case TypeCode.Int16: return DbType.Int16;
                case TypeCode.Int32: return DbType.Int32;
                case TypeCode.Int64: return DbType.Int64;
                case TypeCode.Double: return DbType.Double;
                case TypeCode.Single: return DbType.Single;
                case TypeCode.Decimal: return DbType.Decimal;
                case TypeCode.DateTime: return DbType.DateTime;
                default: return t == typeof(byte[]) ? DbType.Binary : t == typeof(Guid) ? DbType.Guid : DbType.String;
            }
        }
    }

    public sealed class SqlCeParameterCollection : DbParameterCollection
    {
        private readonly List<SqlCeParameter> _lst = new List<SqlCeParameter>();

        public override int Count { get { return _lst.Count; } }
        public override object SyncRoot { get { return _lst; } }

        public override int Add(object value) { _lst.Add((SqlCeParameter)value); return _lst.Count - 1; }
        public override void AddRange(Array values) { foreach (object o in values) Add(o); }
        public override void Clear() { _lst.Clear(); }
        public override bool Contains(object value) { return _lst.Contains(value as SqlCeParameter); }
        public override bool Contains(string value) { return IndexOf(value) >= 0; }
        public override void CopyTo(Array array, int index) { ((System.Collections.ICollection)_lst).CopyTo(array, index); }
        public override System.Collections.IEnumerator GetEnumerator() { return _lst.GetEnumerator(); }
        public override int IndexOf(object value) { return _lst.IndexOf(value as SqlCeParameter); }
        public override int IndexOf(string parameterName) { return _lst.FindIndex(p => p.ParameterName == parameterName); }
        public override void Insert(int index, object value) { _lst.Insert(index, (SqlCeParameter)value); }
        public override void Remove(object value) { _lst.Remove(value as SqlCeParameter); }
        public override void RemoveAt(int index) { _lst.RemoveAt(index); }
        public override void RemoveAt(string parameterName) { _lst.RemoveAt(IndexOf(parameterName)); }
        protected override DbParameter GetParameter(int index) { return _lst[index]; }
        protected override DbParameter GetParameter(string parameterName) { return _lst[IndexOf(parameterName)]; }
        protected override void SetParameter(int index, DbParameter value) { _lst[index] = (SqlCeParameter)value; }
        protected override void SetParameter(string parameterName, DbParameter value) { _lst[IndexOf(parameterName)] = (SqlCeParameter)value; }
    }
}
