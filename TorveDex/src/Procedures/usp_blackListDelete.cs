/*
 * Deletes one blacklist row selected by iblk_ID inside a transaction scope and reports the deleted
 * ID as a one-row result table.
 */
using System;
using System.Linq;
using System.Transactions;

namespace TorveDex.Procedures
{
    public class usp_blackListDelete : CProcedureBase
    {
        private long _iblk_ID;

        public long iblk_ID
        {
            get { return _iblk_ID; }
            set { _iblk_ID = value; }
        }

        protected override void Execute(GalvoTixDataContext oDC)
        {
            using (TransactionScope oScope = new TransactionScope())
            {
                // Single throws when no row, or more than one row, matches; the base Execute then
                // stores the exception and the scope rolls back.
                tblBlackList oEntity = oDC.tblBlackLists.Where(r => r.blk_ID == iblk_ID).Single();
                oDC.tblBlackLists.DeleteOnSubmit(oEntity);
                oDC.SubmitChanges();

                CResult<long> oResult = new CResult<long>();
                oResult.Function = (int)CProcedureOperation.opCreate;
                oResult.Code = iblk_ID;
                oResult.Message = "Tiltott jármű sikeresen törölve!";
                oResult.ID_Name = "blk_ID";

                createResultDataTable(oResult);

                // Complete is called only after the delete is submitted and the result table is
                // built.
                oScope.Complete();
            }
        }

    }
}
