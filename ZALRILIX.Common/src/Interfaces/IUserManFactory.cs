/*
 * Builds an IUserManager from a web request's HttpContext, with an optional redirect flag, or from
 * a user name and password. login returns a string.
 */
using System.Web;

namespace ZALRILIX.Common.Interfaces
    {
    public interface IUserManFactory
        {
        IUserManager getInstance(HttpContext oContext);
        IUserManager getInstance(HttpContext oContext, bool bRedirect);
        string login(HttpContext oContext, string sUserName, string sPassword);
        void logout(HttpContext oContext);
        IUserManager getInstance(string sUserName, string sPassword);
        } // IUserManFactory
    } // namespace ZALRILIX.Common.Interfaces
