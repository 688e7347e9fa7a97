/*
 * Runs SQL text against SQL Server through one connection per thread, kept in a ThreadStatic field
 * and opened lazily by createConnection. The two Exec methods report failure through a false
 * result and an out exception instead of throwing. getDbConnection hands out that same per-thread
 * connection. Nothing here closes the connection, so it stays open for later calls on the thread.
 */
using System;
using System.Data.SqlClient;
using System.Data.SqlServerCe;
using System.Data;

namespace TorveDex
{
    /// <summary>
    /// The class uses Thread shared connection Object, in order to allow 
    /// the usage of connetion in other threads (linq to sql)
    /// </summary>
    class CSQLDBConnection : IGenericDBConnection
    {
        /// <summary>
        /// Static per thread: every instance used on one thread shares this connection, opened with
        /// the connection string of whichever instance created it there first.
        /// </summary>
        [ThreadStatic]
        private static SqlConnection _oConnection;

        private string _sConnectionString;

        public CSQLDBConnection(
            string sConnectionString)
        {
            _sConnectionString = sConnectionString;
        }

        private SqlConnection createConnection()
        {
            SqlConnection result = null;
            try
            {
                // A reused connection is reopened if Closed, closed and reopened if Broken, and
                // returned unchanged in any other state such as Open.
                if (_oConnection != null)
                {
                    if (_oConnection.State == System.Data.ConnectionState.Closed)
                    {
                        _oConnection.Open();
                    }
                    else if (_oConnection.State == System.Data.ConnectionState.Broken)
                    {
                        _oConnection.Close();
                        _oConnection.Open();
                    }
                }
                else
                {
                    _oConnection = new SqlConnection(_sConnectionString);
                    _oConnection.Open();
                }
                result = _oConnection;
            }
            catch (Exception)
            {
                // Open failures are swallowed here, so callers see only null and raise their own
                // error.
                result = null;
            }
            return result;
        }

        public bool ExecSQLCommandToDataTable(string sqlcommand, out System.Data.DataTable datatable, out  Exception errorEx)
        {
            try
            {
                SqlConnection oSqlConnection = createConnection();
                if (oSqlConnection == null)
                {
                    throw new Exception("Failed to connect to database!");
                }
                else
                {
                    errorEx = null;
                    SqlCommand oCommand = new SqlCommand();
                    oCommand.Connection = oSqlConnection;
                    oCommand.CommandText = sqlcommand;
                    //execute

                    datatable = new DataTable();
                    // Load reads the rows and columns of the first result set into the new table.
                    datatable.Load(oCommand.ExecuteReader());

                    return true;
                }
            }
            catch (Exception ex)
            {
                // Connection and query errors both end here, with the exception returned, a null
                // table and a false result.
                errorEx = ex;
                datatable = null;
                return false;
            }
        }

        public bool ExecSQLCommandToScalar(string sqlcommand, out object execres, out  Exception errorEx)
        {
            try
            {
                SqlConnection oSqlConnection = createConnection();
                if (oSqlConnection == null)
                {
                    throw new Exception("Adatbázis nem elérhető!");
                }
                else
                {
                    errorEx = null;
                    SqlCommand oCommand = new SqlCommand(sqlcommand, oSqlConnection);
                    // ExecuteScalar yields the first column of the first row, or null when there
                    // are no rows.
                    execres = oCommand.ExecuteScalar();
                    return true;
                }
            }
            catch (Exception ex)
            {
                errorEx = ex;
                execres = null;
                return false;
            }

        }

        /// <summary>
        /// Returns null when no connection can be opened. The result is the shared per-thread
        /// connection, so closing or disposing it affects the other methods on this thread.
        /// </summary>
        public IDbConnection getDbConnection()
        {
            return createConnection();
        }


    }


}
