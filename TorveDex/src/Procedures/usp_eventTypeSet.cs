/*
 * Inserts or updates one tblEventTypes row, keyed by the pair sevn_TypeCode and slng_Code, inside
 * one TransactionScope. Execute checks whether a row with that pair exists. If it does, Execute
 * overwrites its evn_Type with sevn_Type; otherwise it inserts a new row with all three values.
 * The properties must be set before Execute runs, because both the query and the new row read them
 * directly. Each branch wraps its outcome in a CResult and passes it to createResultDataTable.
 */
using System;
using System.Linq;
using System.Data.SqlTypes;

namespace TorveDex.Procedures
{
    /// <summary>
    /// Esemény típus beszúrása, módosítása
    /// </summary>
    public class usp_eventTypeSet : CProcedureBase
    {
        /// <summary>
        /// Esemény típus kód
        /// </summary>
        private string _sevn_TypeCode;
        public string sevn_TypeCode
        {
            get { return _sevn_TypeCode; }
            set { _sevn_TypeCode = value; }
        }

        /// <summary>
        /// Nyelv kód
        /// </summary>
        private string _slng_Code;
        public string slng_Code
        {
            get { return _slng_Code; }
            set { _slng_Code = value; }
        }

        /// <summary>
        /// Esemény típus
        /// </summary>
        private string _sevn_Type;
        public string sevn_Type
        {
            get { return _sevn_Type; }
            set { _sevn_Type = value; }
        }


        protected override void Execute(GalvoTixDataContext oDC)
        {
            using (System.Transactions.TransactionScope ts = new System.Transactions.TransactionScope())
            {
                // The existence check and the fetch below are two separate queries with the same
                // filter; Single throws if the pair matches more than one row, which aborts the
                // scope before any write.
                bool isExists = (from r in oDC.tblEventTypes
                                 where r.evn_TypeCode == sevn_TypeCode && r.lng_Code == slng_Code
                                 select r).Any();


                if (isExists)
                {
                    var oEventType = (from r in oDC.tblEventTypes
                                      where r.evn_TypeCode == sevn_TypeCode && r.lng_Code == slng_Code
                                      select r).Single();

                    oEventType.evn_Type = sevn_Type;
                    
                    oDC.SubmitChanges();

                    // On edit, Code is a fixed long 1 rather than the key, so callers tell the two
                    // outcomes apart by Function and by the type of Code.
                    CResult<long> res = new CResult<long>() { Function = (int)CProcedureOperation.opEdit, Code = 1, Message = "Esemény típus sikeresen módosítva!", ID_Name = "evn_TypeCode" };

                    createResultDataTable<long>(res);
                }
                else
                {
                    tblEventType nEventType = new tblEventType()
                    {
                        evn_Type = sevn_Type,
                        evn_TypeCode = sevn_TypeCode,
                        lng_Code = slng_Code,
                    };

                    oDC.tblEventTypes.InsertOnSubmit(nEventType);
                    oDC.SubmitChanges();

                    // On create, Code carries the type code itself as a string; the language code
                    // is not reported.
                    CResult<string> res = new CResult<string>() { Function = (int)CProcedureOperation.opCreate, Code = sevn_TypeCode, Message = "Új esemény típus sikeresen rögzítve!", ID_Name = "evn_TypeCode" };

                    createResultDataTable<string>(res);

                }

                // Complete must come last; if a query or SubmitChanges throws before it, disposing
                // the scope rolls back the writes.
                ts.Complete();
            }
        }
    }
}
