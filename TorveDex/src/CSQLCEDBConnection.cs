/*
 * Runs SQL text against a SQL Server Compact database through one connection kept per thread in a
 * static field. createConnection opens or reopens that connection and returns null instead of
 * throwing. The two Exec methods turn that null into an exception, catch every failure, and report
 * it through a false return and the errorEx out parameter. getDbConnection hands out the same
 * shared connection.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlServerCe;
using System.IO;
using System.Transactions;

namespace TorveDex
{
    internal class CSQLCEDBConnection : IGenericDBConnection
    {
        //SQLCE Connection
        [ThreadStatic]
        private static SqlCeConnection _oConnection = null;
        private string _sConnectionString;

        public CSQLCEDBConnection(string sConnectionString)
        {
            _sConnectionString = sConnectionString;
        }

        /// <summary>
        /// On first use it creates the connection from this instance's connection string. It opens
        /// the connection when Closed, and closes then reopens it when Broken; any other state is
        /// returned as is. Any exception while constructing or opening yields null.
        /// </summary>
        private SqlCeConnection createConnection()
        {
            SqlCeConnection SQLCEConn = null;
            try
            {
                if (_oConnection != null)
                {
                    if (_oConnection.State == ConnectionState.Closed)
                    {
                        _oConnection.Open();
                    }
                    else if (_oConnection.State == ConnectionState.Broken)
                    {
                        _oConnection.Close();
                        _oConnection.Open();
                    }
                }
                else
                {
                    _oConnection = new SqlCeConnection(_sConnectionString);
                    _oConnection.Open();
                }
                SQLCEConn = _oConnection;
            }
            catch (Exception)
            {
                SQLCEConn = null;
            }
            return SQLCEConn;
        }

        public Boolean ExecSQLCommandToDataTable(string sqlcommand, out DataTable datatable, out Exception errorEx)
        {
            try
            {
                // scope.Complete is reached only when the query and DataTable.Load succeed;
                // otherwise the scope is disposed without completing.
                using (TransactionScope scope = new TransactionScope())
                {
                    SqlCeConnection sqlceconn = createConnection();
                    
                    if (sqlceconn == null)
                    {
                        throw new Exception("Failed to open database AppDbCE.sdf! File does not exists or is not accessible.");
                    }

                    errorEx = null;
                                        
                    SqlCeCommand command = new SqlCeCommand();
                    command.Connection = sqlceconn;
                    command.CommandText = sqlcommand;
                    datatable = new DataTable();
                    datatable.Load(command.ExecuteReader());
                    
                    scope.Complete();
                    return true;
                }
            }
            catch (Exception ex)
            {
                errorEx = ex;
                datatable = null;
                return false;
            }
        }

        public Boolean ExecSQLCommandToScalar(string sqlcommand, out object execres, out Exception errorEx)
        {
            try
            {
                SqlCeConnection sqlceconn = createConnection();
                if (sqlceconn == null)
                {
                    throw new Exception("Failed to open database AppDbCE.sdf! File does not exists or is not accessible.");
                }

                errorEx = null;

                // Unlike the table variant, this runs without a TransactionScope. execres gets the
                // first column of the first row, or null when no rows come back.
                SqlCeCommand command = new SqlCeCommand(sqlcommand, sqlceconn);
                execres = command.ExecuteScalar();
                
                return true;
            }
            catch (Exception ex)
            {
                errorEx = ex;
                execres = null;
                return false;
            }
        }

        /// <summary>
        /// May return null when opening fails. A caller that closes the connection gets it reopened
        /// on the next call, since Closed triggers Open.
        /// </summary>
        public IDbConnection getDbConnection()
        {
            return createConnection();
        }
    }
}
