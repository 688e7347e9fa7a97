/*
 * Writes one tblUser row inside a TransactionScope and reports it through createResultDataTable.
 * Execute updates the row whose id iusr_ID holds. When iusr_ID is null, it gets a new id from
 * usp_GetSeedValue for the table code "usr" and inserts a row with that id. The other five
 * properties are then copied onto the row and submitted, and the result reports the row's usr_ID.
 */
using System;
using System.Linq;
using System.Transactions;

namespace TorveDex.Procedures
{
    /// <summary>
    /// Saves a user: updates the row when iusr_ID is set, or inserts a new row with an id from the
    /// "usr" seed otherwise. A delete is an update to status 2.
    /// </summary>
    public class usp_userSet : CProcedureBase
    {
        private long? _iusr_ID = null;
        /// <summary>
        /// Defaults to 0 and is copied to usr_Status as is on both paths.
        /// </summary>
        private int _iusr_Status = 0;
        private string _susr_Name = null;
        private string _susr_Login = null;
        /// <summary>
        /// Stored exactly as given; Execute does no hashing of its own.
        /// </summary>
        private string _susr_PasswordHash = null;
        private int _iusr_Right = 0;

        public long? iusr_ID
        {
            get { return _iusr_ID; }
            set { _iusr_ID = value; }
        }
        public int iusr_Status
        {
            get { return _iusr_Status; }
            set { _iusr_Status = value; }
        }
        public string susr_Name
        {
            get { return _susr_Name; }
            set { _susr_Name = value; }
        }
        public string susr_Login
        {
            get { return _susr_Login; }
            set { _susr_Login = value; }
        }
        public string susr_PasswordHash
        {
            get { return _susr_PasswordHash; }
            set { _susr_PasswordHash = value; }
        }
        public int iusr_Right
        {
            get { return _iusr_Right; }
            set { _iusr_Right = value; }
        }

        protected override void Execute(GalvoTixDataContext oDC)
        {
            using (TransactionScope oScope = new TransactionScope())
            {
                tblUser oUser;
                CResult<long> oResult = new CResult<long>();
                if (iusr_ID != null)
                {
                    // Single throws when no user has this id, so an update to a missing id fails
                    // instead of inserting.
                    oUser = oDC.tblUsers.Where(r => r.usr_ID == iusr_ID.Value).Single();
                    oResult.Function = (int)CProcedureOperation.opEdit;
                    oResult.Message = "Felhasználó sikeresen módosítva!";
                }
                else
                {
                    usp_GetSeedValue oGSV = new usp_GetSeedValue();
                    oGSV.TableCode = "usr";
                    // The seed procedure runs before the row is built, and the new id comes from
                    // it. It reports failure through oEx, which is rethrown so the scope stays
                    // uncompleted and nothing is inserted.
                    oGSV.Execute();
                    if (oGSV.oEx != null) throw oGSV.oEx;
                    oUser = new tblUser() { usr_ID = oGSV.SeedValue };
                    oDC.tblUsers.InsertOnSubmit(oUser);
                    oResult.Function = (int)CProcedureOperation.opCreate;
                    oResult.Message = "Új felhasználó sikeresen rögzítve!";
                }
                oUser.usr_Status = iusr_Status;
                oUser.usr_Name = susr_Name;
                oUser.usr_Login = susr_Login;
                oUser.usr_PasswordHash = susr_PasswordHash;
                oUser.usr_Right = iusr_Right;
                oDC.SubmitChanges();

                // usr_ID was set before the submit on the create path, so Code is the seed value
                // there; on edit it is the existing id.
                oResult.Code = oUser.usr_ID;
                oResult.ID_Name = "usr_ID";
                createResultDataTable(oResult);
                oScope.Complete();
            }
        }
    }
}
