/*
 * Inserts a tblEventOverviewPicture row for the pair of ievn_ID and ispt_ID unless that pair
 * already exists, then reports the event id as a create result through createResultDataTable. Both
 * ids default to 0 and must be set before Execute runs.
 */
using System;
using System.Linq;
using System.Transactions;

namespace TorveDex.Procedures
{
    /// <summary>
    /// Records that an overview camera (spot) took a picture of an event.
    /// </summary>
    public class usp_eventOverviewPictureSet : CProcedureBase
    {
        private long _ievn_ID = 0;
        private long _ispt_ID = 0;

        public long ievn_ID
        {
            get { return _ievn_ID; }
            set { _ievn_ID = value; }
        }
        public long ispt_ID
        {
            get { return _ispt_ID; }
            set { _ispt_ID = value; }
        }

        protected override void Execute(GalvoTixDataContext oDC)
        {
            // The existence check, insert and result building share one transaction, which commits
            // only at Complete, so an exception before that rolls everything back.
            using (TransactionScope oScope = new TransactionScope())
            {
                // An event saved again keeps its one row per overview camera.
                if (!oDC.tblEventOverviewPictures.Where(r => r.evn_ID == ievn_ID && r.spt_ID == ispt_ID).Any())
                {
                    oDC.tblEventOverviewPictures.InsertOnSubmit(new tblEventOverviewPicture() { evn_ID = ievn_ID, spt_ID = ispt_ID });
                    oDC.SubmitChanges();
                }

                // The same create result with the event id is reported whether the row was
                // inserted or already existed.
                CResult<long> oResult = new CResult<long>() { Function = (int)CProcedureOperation.opCreate, Code = ievn_ID, Message = "Áttekintő kép sikeresen rögzítve!", ID_Name = "evn_ID" };
                createResultDataTable(oResult);
                oScope.Complete();
            }
        }
    }
}
