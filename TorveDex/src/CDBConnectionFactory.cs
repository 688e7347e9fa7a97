using System;

namespace TorveDex
{
    /// <summary>
    /// Chooses the connection for a connection string: a data source ending in .sdf is a SQL
    /// Server Compact file, anything else a SQL Server.
    /// </summary>
    internal static class CDBConnectionFactory
    {
        public static IGenericDBConnection Create(string sConnectionString)
        {
            System.Data.Common.DbConnectionStringBuilder oBuilder = new System.Data.Common.DbConnectionStringBuilder();
            oBuilder.ConnectionString = sConnectionString;
            object oDataSource;
            if (oBuilder.TryGetValue("Data Source", out oDataSource)
                && oDataSource.ToString().Trim().EndsWith(".sdf", StringComparison.OrdinalIgnoreCase))
                return new CSQLCEDBConnection(sConnectionString);
            return new CSQLDBConnection(sConnectionString);
        }
    }
}
