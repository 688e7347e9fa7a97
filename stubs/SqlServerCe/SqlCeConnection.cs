// Stand-in for System.Data.SqlServerCe (SQL Server Compact runs only on Windows). The members that
// TorveDex and Mono's Linq to SQL use, handing on to Mono.Data.Sqlite on the same database file.
using System.Data.Common;
using System.Text.RegularExpressions;
using System.Transactions;
using Mono.Data.Sqlite;

namespace System.Data.SqlServerCe
{
    /// <summary>
    /// Opens the file named as a SQL Server Compact database as a SQLite database through
    /// Mono.Data.Sqlite, and SqlCeCommand reaches that connection through Inner. An ambient
    /// System.Transactions transaction is carried by one local SQLite transaction. That transaction
    /// is begun at open or at the first command, and ended by the Enlistment's Commit or Rollback.
    /// </summary>
    public sealed class SqlCeConnection : DbConnection
    {
        private string _sConnectionString = "";
        private Transaction _oEnlisted;
        internal SqliteConnection Inner;
        /// <summary>The local transaction that carries the ambient one, for the commands run in it.</summary>
        internal SqliteTransaction Enlisted;

        public SqlCeConnection() { }

        public SqlCeConnection(string connectionString)
        {
            ConnectionString = connectionString;
        }

        public override string ConnectionString
        {
            get { return _sConnectionString; }
            set { _sConnectionString = value ?? ""; }
        }

        /// <summary>The file named by "Data Source" (SQL Server Compact also takes "DataSource").</summary>
        public override string DataSource
        {
            get
            {
                Match m = Regex.Match(_sConnectionString, @"(?:^|;)\s*Data\s*Source\s*=\s*([^;]*)", RegexOptions.IgnoreCase);
                return m.Success ? m.Groups[1].Value.Trim().Trim('"', '\'') : "";
            }
        }

        public override string Database { get { return DataSource; } }
        /// <summary>
        /// This stub gives a fixed version string, while the real class reports the version of the
        /// engine it runs on.
        /// </summary>
        public override string ServerVersion { get { return "3.5.0"; } }

        public override ConnectionState State
        {
            get { return Inner == null ? ConnectionState.Closed : Inner.State; }
        }

        public override void Open()
        {
            if (State == ConnectionState.Open) throw new InvalidOperationException("The connection is already open.");
            // SQL Server Compact does not create a missing database file on open.
            if (!IO.File.Exists(DataSource)) throw new SqlCeException("The database file cannot be found. [ Data Source = " + DataSource + " ]");
            Inner = new SqliteConnection("Data Source=" + DataSource + ";Version=3;Enlist=N;DateTimeFormat=ISO8601");
            Inner.Open();
            EnlistTransaction(Transaction.Current);
        }

        public override void Close()
        {
            if (Inner != null) Inner.Close();
            _oEnlisted = null;
            Enlisted = null;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && Inner != null) { Inner.Dispose(); Inner = null; }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Joins the ambient transaction once: a nested TransactionScope hands in the same
        /// transaction again, and that is no new enlistment. The work is committed or rolled back
        /// when the outermost scope ends.
        /// </summary>
        public override void EnlistTransaction(Transaction transaction)
        {
            if (transaction == null || transaction == _oEnlisted || State != ConnectionState.Open) return;
            if (_oEnlisted != null) throw new InvalidOperationException("The connection is already enlisted in another transaction.");
            _oEnlisted = transaction;
            transaction.EnlistVolatile(new Enlistment(this, Inner.BeginTransaction()), EnlistmentOptions.None);
        }

        internal void EnlistAmbient()
        {
            EnlistTransaction(Transaction.Current);
        }

        private sealed class Enlistment : IEnlistmentNotification
        {
            private readonly SqlCeConnection _oConnection;
            private readonly SqliteTransaction _oTransaction;

            public Enlistment(SqlCeConnection connection, SqliteTransaction transaction)
            {
                _oConnection = connection;
                _oTransaction = transaction;
                connection.Enlisted = transaction;
            }

            public void Prepare(PreparingEnlistment preparingEnlistment) { preparingEnlistment.Prepared(); }

            public void Commit(System.Transactions.Enlistment enlistment)
            {
                _oTransaction.Commit();
                Done();
                enlistment.Done();
            }

            public void Rollback(System.Transactions.Enlistment enlistment)
            {
                try { _oTransaction.Rollback(); } catch (Exception) { }
                Done();
                enlistment.Done();
            }

            public void InDoubt(System.Transactions.Enlistment enlistment) { Rollback(enlistment); }

            private void Done()
            {
                _oConnection.Enlisted = null;
                _oConnection._oEnlisted = null;
            }
        }

        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel)
        {
            // The isolation level asked for is ignored here, unlike SQL Server Compact, which
            // applies it.
            return new SqlCeTransaction(this, Inner.BeginTransaction());
        }

        protected override DbCommand CreateDbCommand()
        {
            return new SqlCeCommand(null, this);
        }

        public override void ChangeDatabase(string databaseName)
        {
            throw new NotSupportedException();
        }
    }

    public sealed class SqlCeTransaction : DbTransaction
    {
        private readonly SqlCeConnection _oConnection;
        internal readonly SqliteTransaction Inner;

        internal SqlCeTransaction(SqlCeConnection connection, SqliteTransaction inner)
        {
            _oConnection = connection;
            Inner = inner;
        }

        protected override DbConnection DbConnection { get { return _oConnection; } }
        public override IsolationLevel IsolationLevel { get { return Inner.IsolationLevel; } }
        public override void Commit() { Inner.Commit(); }
        public override void Rollback() { Inner.Rollback(); }
    }

    public class SqlCeException : DbException
    {
        public SqlCeException(string message) : base(message) { }
        public SqlCeException(string message, Exception inner) : base(message, inner) { }
    }
}
