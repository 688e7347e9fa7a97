/*
 * Creates IDbTable objects. The getInstance overloads let a caller pick the DbSource, whether the
 * table gets a new connection, and whether settings come from config, and ConnectionManager
 * exposes the connection holder.
 */
using ZALRILIX.Common.Enums;
using System.Data.Common;

namespace ZALRILIX.Common.Interfaces
{
    public interface IDataAccessFactory
    {
        DbSource DefaultType { get; set; }
        IConnManager ConnectionManager { get; }

        IDbTable getInstance();
        IDbTable getInstance(DbSource dbType);
        IDbTable getInstance(bool bNewConnection);
        IDbTable getInstance(DbSource dbType, bool bNewConnection);
        IDbTable getInstance(bool bNewConnection, bool bUseConfig);
        IDbTable getInstance(DbSource dbType, bool bNewConnection, bool bUseConfig);
    } // interface IDataAccessFactory
} // namespace ZALRILIX.Common.Interfaces
