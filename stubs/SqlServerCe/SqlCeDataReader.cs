// Stand-in for System.Data.SqlServerCe: a reader over Mono.Data.Sqlite's, giving a COUNT column
// as Int32 and a column named as the query's select list writes it, as SQL Server Compact does
// (SQLite counts in 64 bits and names a column as its table declares it).
using System.Collections;
using System.Collections.Generic;
using System.Data.Common;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.SqlServerCe
{
    /// <summary>
    /// Wraps a SQLite reader and the command it came from, passing most calls straight through and
    /// disposing the command on Close. The identifiers in the query's select list are collected
    /// once, in the constructor, and GetName uses them to give back a column name as the query
    /// spelled it.
    /// </summary>
    public sealed class SqlCeDataReader : DbDataReader
    {
        private readonly SqliteCommand _oCommand;
        private readonly SqliteDataReader _oReader;
        private readonly Dictionary<string, string> _dicNames = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        private static readonly Regex _rxCount = new Regex(@"^\s*count\s*\(", RegexOptions.IgnoreCase);
        private static readonly Regex _rxSelectList = new Regex(@"^\s*select\s+(.*?)\bfrom\b", RegexOptions.IgnoreCase | RegexOptions.Singleline);

        internal SqlCeDataReader(SqliteCommand command, SqliteDataReader reader, string sql)
        {
            _oCommand = command;
            _oReader = reader;
            Match m = _rxSelectList.Match(sql ?? "");
            if (m.Success)
                foreach (Match w in Regex.Matches(m.Groups[1].Value, @"[A-Za-z_][A-Za-z0-9_]*"))
                    if (!_dicNames.ContainsKey(w.Value)) _dicNames.Add(w.Value, w.Value);
        }

        /// <summary>A column that is a bare COUNT(...) expression, with no declared type.</summary>
        private bool IsCount(int ordinal)
        {
            return _rxCount.IsMatch(_oReader.GetName(ordinal));
        }

        public override object GetValue(int ordinal)
        {
            object o = _oReader.GetValue(ordinal);
            return o is long && IsCount(ordinal) ? (object)Convert.ToInt32(o) : o;
        }

        public override Type GetFieldType(int ordinal)
        {
            return IsCount(ordinal) ? typeof(int) : _oReader.GetFieldType(ordinal);
        }

        public override int GetValues(object[] values)
        {
            int n = Math.Min(values.Length, FieldCount);
            for (int i = 0; i < n; i++) values[i] = GetValue(i);
            return n;
        }

        public override DataTable GetSchemaTable()
        {
            DataTable dt = _oReader.GetSchemaTable();
            if (dt == null) return null;
            for (int i = 0; i < FieldCount && i < dt.Rows.Count; i++)
            {
                if (IsCount(i)) dt.Rows[i]["DataType"] = typeof(int);
                dt.Rows[i]["ColumnName"] = GetName(i);
                // Every column is reported nullable here, unlike SQL Server Compact, which reports
                // each column's own setting.
                dt.Rows[i]["AllowDBNull"] = true; // a column of an outer-joined table may be NULL in the result
            }
            return dt;
        }

        public override void Close()
        {
            _oReader.Close();
            _oCommand.Dispose();
        }

        public override object this[int ordinal] { get { return GetValue(ordinal); } }
        public override object this[string name] { get { return GetValue(GetOrdinal(name)); } }
        public override int Depth { get { return _oReader.Depth; } }
        public override int FieldCount { get { return _oReader.FieldCount; } }
        public override bool HasRows { get { return _oReader.HasRows; } }
        public override bool IsClosed { get { return _oReader.IsClosed; } }
        public override int RecordsAffected { get { return _oReader.RecordsAffected; } }
        public override bool GetBoolean(int ordinal) { return _oReader.GetBoolean(ordinal); }
        public override byte GetByte(int ordinal) { return _oReader.GetByte(ordinal); }
        public override long GetBytes(int ordinal, long dataOffset, byte[] buffer, int bufferOffset, int length) { return _oReader.GetBytes(ordinal, dataOffset, buffer, bufferOffset, length); }
        public override char GetChar(int ordinal) { return _oReader.GetChar(ordinal); }
        public override long GetChars(int ordinal, long dataOffset, char[] buffer, int bufferOffset, int length) { return _oReader.GetChars(ordinal, dataOffset, buffer, bufferOffset, length); }
        public override string GetDataTypeName(int ordinal) { return _oReader.GetDataTypeName(ordinal); }
        public override DateTime GetDateTime(int ordinal) { return _oReader.GetDateTime(ordinal); }
        public override decimal GetDecimal(int ordinal) { return _oReader.GetDecimal(ordinal); }
        public override double GetDouble(int ordinal) { return _oReader.GetDouble(ordinal); }
        public override IEnumerator GetEnumerator() { return new DbEnumerator(this, false); }
        public override float GetFloat(int ordinal) { return _oReader.GetFloat(ordinal); }
        public override Guid GetGuid(int ordinal) { return _oReader.GetGuid(ordinal); }
        public override short GetInt16(int ordinal) { return _oReader.GetInt16(ordinal); }
        public override int GetInt32(int ordinal) { return _oReader.GetInt32(ordinal); }
        public override long GetInt64(int ordinal) { return _oReader.GetInt64(ordinal); }
        public override string GetName(int ordinal)
        {
            string sName = _oReader.GetName(ordinal), sWritten;
            return _dicNames.TryGetValue(sName, out sWritten) ? sWritten : sName;
        }
        public override int GetOrdinal(string name) { return _oReader.GetOrdinal(name); }
        public override string GetString(int ordinal) { return _oReader.GetString(ordinal); }
        public override bool IsDBNull(int ordinal) { return _oReader.IsDBNull(ordinal); }
        public override bool NextResult() { return _oReader.NextResult(); }
        public override bool Read() { return _oReader.Read(); }
    }
}
