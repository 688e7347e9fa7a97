using System;
using System.Windows.Forms;

using CaldaZa.Properties;

namespace CaldaZa
{
    /// <summary>
    /// LET-UGO RTM API: User/Access rights
    /// </summary>
    public enum EUserRight
    {
        Admin,
        User
    };

    /// <summary>
    /// EUserRight under the name the configuration screen uses.
    /// </summary>
    public enum eUserRights { Admin = (int)EUserRight.Admin }

    /// <summary>
    /// Common static functionality for setting LET-UGO data tables up...
    /// </summary>
    public static class cGridHelper
	{
		/// <summary>
		/// Always false, so a query with this clause returns only the columns, with no rows.
		/// </summary>
		public const string QUERYBASE_EMPTYREQUEST_WHERE = " where 1 = 2 ";

		/// <summary>
		/// Above this many rows, sorting a grid shows a wait cursor.
		/// </summary>
		public const Int32 SORT_ROWNUM_WAITCURSORTHRESHOLD = 500;
		public const Int32 LOG_MAXROWNUM = 1000;
		public const Int32 LOG_DELTHRESHOLD = 200;
	}
}
