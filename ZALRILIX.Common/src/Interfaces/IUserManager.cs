/*
 * Read-only view of one user: ID, name, language, status, an optional station (StationID is
 * nullable), role names, and checks for role membership and program-key authorization.
 */
using System;
using System.Collections.Generic;

namespace ZALRILIX.Common.Interfaces
    {
    public interface IUserManager
        {
        Guid UserID { get; }
        string Name { get; }
        string Language { get; }
        string LangName { get; }
        string StatusName { get; }
        Guid? StationID { get; }
        string StationName { get; }
        List<string> RoleNames { get; }

        bool IsInRole(string sRoleName);

        bool IsAuthorized(string sProgramKey);
        } // IUserManager
    } // namespace ZALRILIX.Common.Interfaces
