using System;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Data.SqlServerCe;
using System.Data;

namespace TorveDex
{
    /// <summary>
    /// Adatbázis és DataSet kezelő osztály
    /// </summary>
    public static class CDBManager
    {
        /// <summary>
        /// Segéd változó párhuzamos futásvezérléshez
        /// </summary>
        public static Object _lock = new Object();

        /// <summary>
        /// One shared connection for every caller. It stays null until sConnectionString is
        /// assigned.
        /// </summary>
        private static IGenericDBConnection _oDBConnection;

        /// <summary>
        /// Adatbáziskapcsolati string
        /// </summary>
        public static string sConnectionString
        {
            // Each assignment replaces the shared connection object; the setter does no locking,
            // unlike the calls below.
            set { _oDBConnection = CDBConnectionFactory.Create(value); }
        }

        /// <summary>
        /// SQL kérés feldolgozása és DataTable hívása
        /// </summary>
        /// <param name="sqlcommand">SQL utasítás</param>
        /// <param name="datatable">Visszatérési data table</param>
        /// <param name="errorEx">Hiba</param>
        public static bool ExecSQLCommandToDataTable(string sqlcommand, out DataTable datatable, out Exception errorEx)
        {
            // The lock serializes every use of the shared connection, so only one command runs at
            // a time.
            lock (_lock)
            {
                // Without a connection string, no command runs and the failure is returned in
                // errorEx rather than thrown.
                if (_oDBConnection != null) return _oDBConnection.ExecSQLCommandToDataTable(sqlcommand, out datatable, out errorEx);
                else
                {
                    datatable = null;
                    errorEx = new Exception("ConnectionString paraméter nincs megadva!");
                    return false;
                }
            }
        }

        /// <summary>
        /// SQL kérés feldolgozása és visszaadása
        /// </summary>
        /// <param name="sqlcommand">SQL utasítás</param>
        /// <param name="execres">Visszatérési érték</param>
        /// <param name="errorEx">Hiba</param>
        public static bool ExecSQLCommandToScalar(string sqlcommand, out object execres, out Exception errorEx)
        {
            lock (_lock)
            {
                if (_oDBConnection != null) return _oDBConnection.ExecSQLCommandToScalar(sqlcommand, out execres, out errorEx);
                else
                {
                    execres = null;
                    errorEx = new Exception("ConnectionString paraméter nincs megadva!");
                    return false;
                }
            }
        }

        /// <summary>
        /// Runs a query whose values @p0, @p1... are handed in as parameters; a failure is thrown.
        /// </summary>
        public static DataTable QueryTable(string psSql, params object[] paValues)
        {
            lock (_lock)
            {
                using (IDbCommand cmd = getConnection().CreateCommand())
                {
                    cmd.CommandText = psSql;
                    for (int i = 0; i < paValues.Length; i++)
                    {
                        IDbDataParameter p = cmd.CreateParameter();
                        p.ParameterName = "@p" + i;
                        p.Value = paValues[i];
                        cmd.Parameters.Add(p);
                    }
                    DataTable dt = new DataTable();
                    using (IDataReader reader = cmd.ExecuteReader())
                        dt.Load(reader);
                    return dt;
                }
            }
        }

        /// <summary>
        /// Adatbázis kapcsolat hívása
        /// </summary>
        /// <returns>IdbConnection</returns>
        public static IDbConnection getConnection()
        {
            // The returned connection is used after the lock is released, so the lock no longer
            // covers the caller's use of it.
            lock (_lock)
            {
                if (_oDBConnection != null)
                {
                    return _oDBConnection.getDbConnection();
                }
                else return null;
            }
        }  

    }


}
