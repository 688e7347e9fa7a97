/*
 * Connection holder contract: a connection is opened from explicit server, database and login
 * values, from a connect string, or from stored config. Each init and drop call reports its
 * outcome as a bool, and SQL text can then be executed or queried for a single column value.
 */
using System.Data.Common;

namespace ZALRILIX.Common.Interfaces
{
    public interface IConnManager
    {
        // functions to init/close connections
        bool InitSQLConnection(string sServerName, string sDatabaseName, string sUserName, string sUserPassword);
        bool InitSQLConnectionFromConfig();
        bool InitConnection(string sConnectString);
        bool InitConnectionFromConfig();

        DbConnection Connection { get; set; }
        DbConnection NewConnection { get; }
        string ConnStr { get; }

        bool DropSQLConnection();
        int ExecuteSQL(string sSqlCommand);
        string GetColumnValue(string sSqlCommand);
        string EncodeString(string sSrc);
    } // interface IConnManager
} // namespace ZALRILIX.Common.Interfaces
