using System;
using System.Linq;
using System.Transactions;

namespace TorveDex.Procedures
{
    /// <summary>
    /// Hands out the next id of a table code from tblSeed and advances the seed by its step.
    /// </summary>
    public class usp_GetSeedValue : CProcedureBase
    {
        private string _sTableCode = null;
        private long _iSeedValue = 0;

        public string TableCode
        {
            get { return _sTableCode; }
            set { _sTableCode = value; }
        }
        public long SeedValue
        {
            get { return _iSeedValue; }
        }

        protected override void Execute(GalvoTixDataContext oDC)
        {
            using (TransactionScope oScope = new TransactionScope())
            {
                // Single() throws for an unknown table code, so no id is handed out for it.
                tblSeed oSeed = oDC.tblSeeds.Where(r => r.sed_TableCode == TableCode).Single();
                _iSeedValue = oSeed.sed_NextValue ?? 1;
                oSeed.sed_NextValue = _iSeedValue + (oSeed.sed_Step ?? 1);
                oDC.SubmitChanges();

                CResult<long> oResult = new CResult<long>();
                oResult.Function = (int)CProcedureOperation.opEdit;
                oResult.Code = _iSeedValue;
                oResult.Message = "Seed value issued.";
                oResult.ID_Name = "sed_TableCode";
                createResultDataTable(oResult);
                oScope.Complete();
            }
        }
    }
}
