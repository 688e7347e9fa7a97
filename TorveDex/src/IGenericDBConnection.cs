/*
 * Contract for running SQL text: success is the bool result, and the data and any exception come
 * back through out parameters.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlServerCe;

namespace TorveDex
{
    internal interface IGenericDBConnection
    {
        bool ExecSQLCommandToDataTable(string sqlcommand, out DataTable datatable, out Exception errorEx);
        bool ExecSQLCommandToScalar(string sqlcommand, out object execres, out Exception errorEx);
        IDbConnection getDbConnection();
    }
}
