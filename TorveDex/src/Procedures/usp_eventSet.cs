/*
 * Writes one tblEvent row through the caller's data context inside a TransactionScope, then
 * reports the outcome through createResultDataTable. Execute picks edit or create from whether
 * ievn_ID holds a value, copies the other properties onto the row, stamps the modification time
 * and submits. The result it builds carries the row's evn_ID and the operation code.
 */
using System;
using System.Linq;
using System.Transactions;

namespace TorveDex.Procedures
{
    /// <summary>
    /// Saves an event: inserts it when ievn_ID is null (the database gives the id), or updates the
    /// event with that id. Code is the event's id in both cases.
    /// </summary>
    public class usp_eventSet : CProcedureBase
    {
        /// <summary>
        /// Null selects the insert path in Execute; a value selects the row to update, and that row
        /// must already exist.
        /// </summary>
        private long? _ievn_ID = null;
        private string _sevn_TypeCode = null;
        private long? _iper_ID = null;
        private long? _iusr_ID = null;
        /// <summary>
        /// Not nullable, so an unset value is written to spt_ID as 0.
        /// </summary>
        private long _ispt_ID = 0;
        /// <summary>
        /// Without an initializer this is DateTime.MinValue until set, and that value is what gets
        /// written to evn_Date.
        /// </summary>
        private DateTime _devn_Date;
        private string _sevn_FrontPlate = null;
        private string _sevn_RecognizedFrontPlate = null;
        private string _sevn_Note = null;
        private string _sevn_FileName = null;
        private long? _iblk_ID = null;
        private DateTime? _devn_OpeningDate = null;
        /// <summary>
        /// Defaults to 0 and is copied to evn_APBState as is on both paths.
        /// </summary>
        private int _ievn_APBstate = 0;

        public long? ievn_ID
        {
            get { return _ievn_ID; }
            set { _ievn_ID = value; }
        }
        public string sevn_TypeCode
        {
            get { return _sevn_TypeCode; }
            set { _sevn_TypeCode = value; }
        }
        public long? iper_ID
        {
            get { return _iper_ID; }
            set { _iper_ID = value; }
        }
        public long? iusr_ID
        {
            get { return _iusr_ID; }
            set { _iusr_ID = value; }
        }
        public long ispt_ID
        {
            get { return _ispt_ID; }
            set { _ispt_ID = value; }
        }
        public DateTime devn_Date
        {
            get { return _devn_Date; }
            set { _devn_Date = value; }
        }
        public string sevn_FrontPlate
        {
            get { return _sevn_FrontPlate; }
            set { _sevn_FrontPlate = value; }
        }
        public string sevn_RecognizedFrontPlate
        {
            get { return _sevn_RecognizedFrontPlate; }
            set { _sevn_RecognizedFrontPlate = value; }
        }
        public string sevn_Note
        {
            get { return _sevn_Note; }
            set { _sevn_Note = value; }
        }
        public string sevn_FileName
        {
            get { return _sevn_FileName; }
            set { _sevn_FileName = value; }
        }
        public long? iblk_ID
        {
            get { return _iblk_ID; }
            set { _iblk_ID = value; }
        }
        public DateTime? devn_OpeningDate
        {
            get { return _devn_OpeningDate; }
            set { _devn_OpeningDate = value; }
        }
        public int ievn_APBstate
        {
            get { return _ievn_APBstate; }
            set { _ievn_APBstate = value; }
        }

        /// <summary>
        /// Loading or creating, filling and submitting the row all happen in one scope; if anything
        /// throws before Complete, disposing the scope rolls the work back.
        /// </summary>
        protected override void Execute(GalvoTixDataContext oDC)
        {
            using (TransactionScope oScope = new TransactionScope())
            {
                tblEvent oEvent;
                CResult<long> oResult = new CResult<long>();
                if (ievn_ID != null)
                {
                    // Single throws when no event has this id, and also when more than one does,
                    // so an update to a missing id fails instead of inserting.
                    oEvent = oDC.tblEvents.Where(r => r.evn_ID == ievn_ID.Value).Single();
                    oResult.Function = (int)CProcedureOperation.opEdit;
                    oResult.Message = "Esemény sikeresen módosítva!";
                }
                else
                {
                    oEvent = new tblEvent();
                    // The new row is queued for insert before its fields are set; the context
                    // sends the values the row holds when SubmitChanges runs.
                    oDC.tblEvents.InsertOnSubmit(oEvent);
                    oResult.Function = (int)CProcedureOperation.opCreate;
                    oResult.Message = "Új esemény sikeresen rögzítve!";
                }
                oEvent.evn_TypeCode = sevn_TypeCode;
                oEvent.per_ID = iper_ID;
                oEvent.usr_ID = iusr_ID;
                oEvent.spt_ID = ispt_ID;
                oEvent.evn_Date = devn_Date;
                oEvent.evn_FrontPlate = sevn_FrontPlate;
                oEvent.evn_RecognizedFrontPlate = sevn_RecognizedFrontPlate;
                // On both paths the modification time comes from the local clock at save, not from
                // a caller value.
                oEvent.evn_ModificationDate = DateTime.Now;
                oEvent.evn_Note = sevn_Note;
                oEvent.evn_FileName = sevn_FileName;
                oEvent.blk_ID = iblk_ID;
                oEvent.evn_OpeningDate = devn_OpeningDate;
                oEvent.evn_APBState = ievn_APBstate;
                oDC.SubmitChanges();

                // Read after SubmitChanges, so on the create path this is the id the database has
                // just assigned, not a new object's default.
                oResult.Code = oEvent.evn_ID;
                oResult.ID_Name = "evn_ID";
                createResultDataTable(oResult);
                // Complete comes last, after the result table is built; an exception before it
                // leaves the scope uncompleted and the changes roll back.
                oScope.Complete();
            }
        }
    }
}
