/*
 * Inserts or updates one system parameter keyed by sstp_Key inside a transaction scope. An Any()
 * check on the key picks the path, and the result table reports an edit with Code 1 or a creation
 * with the key itself as Code.
 */
using System;
using System.Linq;
using System.Data;
using System.Transactions;
using TorveDex.Procedures;

namespace TorveDex.Procedures
{
    public class usp_systemParameterSet : CProcedureBase
    {
        private string _sstp_Key = null;
        private string _sstp_Name = null;
        private string _sstp_Value = null;
        /// <summary>
        /// Any value above zero stores the parameter as user-editable; zero or a negative value
        /// stores it as not editable.
        /// </summary>
        private int _istp_UserEditable = 0;

        public string sstp_Key
        {
            get { return _sstp_Key; }
            set { _sstp_Key = value; }
        }
        public string sstp_Name
        {
            get { return _sstp_Name; }
            set { _sstp_Name = value; }
        }
        public string sstp_Value
        {
            get { return _sstp_Value; }
            set { _sstp_Value = value; }
        }
        public int istp_UserEditable
        {
            get { return _istp_UserEditable; }
            set { _istp_UserEditable = value; }
        }

        protected override void Execute(GalvoTixDataContext oDC)
        {
            using (TransactionScope oScope = new TransactionScope())
            {
                // The existence check and the later Single run as two separate queries on the same
                // key.
                bool bExists = oDC.tblSystemParameters.Where(r => r.stp_Key == sstp_Key).Any();
                if (bExists)
                {
                    // Name, value and the editable flag are replaced; the key itself stays
                    // unchanged.
                    tblSystemParameter oParameter = oDC.tblSystemParameters.Where(r => r.stp_Key == sstp_Key).Single();
                        oParameter.stp_Name = sstp_Name;
                        oParameter.stp_Value = sstp_Value;
                        oParameter.stp_UserEditable = istp_UserEditable > 0;
                    oDC.SubmitChanges();
                    
                    CResult<long> oResult = new CResult<long>();
                    oResult.Function = (int)CProcedureOperation.opEdit;
                    oResult.Code = 1;
                    oResult.Message = "Paraméter sikeresen módosítva!";
                    oResult.ID_Name = "stp_Key";

                    createResultDataTable(oResult);
                }
                else
                {
                    tblSystemParameter oParameter = new tblSystemParameter()
                    {
                        stp_Key = sstp_Key,
                        stp_Name = sstp_Name,
                        stp_UserEditable = istp_UserEditable > 0,
                        stp_Value = sstp_Value
                    };
                    oDC.tblSystemParameters.InsertOnSubmit(oParameter);
                    oDC.SubmitChanges();

                    // This path uses CResult<string> while the edit path uses CResult<long>, so
                    // the type of the Code column differs between the two outcomes.
                    CResult<string> oResult = new CResult<string>();
                    oResult.Function = (int)CProcedureOperation.opCreate;
                    oResult.Code = sstp_Key;
                    oResult.Message = "Új paraméter sikeresen rögzítve!";
                    oResult.ID_Name = "stp_Key";

                    createResultDataTable(oResult);
                }
                // Commits only after the insert or update has been submitted and the result table
                // built.
                oScope.Complete();
            }
        }
    }
}
