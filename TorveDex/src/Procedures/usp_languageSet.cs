/*
 * Inserts or updates one tblLanguages row keyed by slng_Code, inside one TransactionScope. Execute
 * looks for a row with that code. If it finds one, it sets lng_Name to slng_Name; otherwise it
 * inserts a row with both values. Both properties must be set before Execute runs. Each branch
 * wraps its outcome in a CResult and passes it to createResultDataTable.
 */
using System;
using System.Linq;
using System.Data.SqlTypes;

namespace TorveDex.Procedures
{
    /// <summary>
    /// Nyelv beszúrása, módosítása
    /// </summary>
    public class usp_languageSet : CProcedureBase
    {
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
        /// Nyelv megnevezése
        /// </summary>
        private string _slng_Name;
        public string slng_Name
        {
            get { return _slng_Name; }
            set { _slng_Name = value; }
        }


        protected override void Execute(GalvoTixDataContext oDC)
        {
            using (System.Transactions.TransactionScope ts = new System.Transactions.TransactionScope())
            {
                bool isExists = (from r in oDC.tblLanguages
                                 where r.lng_Code == slng_Code
                                 select r).Any();


                if (isExists)
                {
                    // Single throws if the code matches more than one row, which aborts the scope
                    // before anything is written.
                    var language = (from r in oDC.tblLanguages
                                    where r.lng_Code == slng_Code
                                    select r).Single();

                    language.lng_Name = slng_Name;

                    oDC.SubmitChanges();

                    CResult<long> res = new CResult<long>() { Function = (int)CProcedureOperation.opEdit, Code = 1, Message = "Nyelv sikeresen módosítva!", ID_Name = "lng_Code" };

                    createResultDataTable<long>(res);
                }
                else
                {
                    tblLanguage oLanguage = new tblLanguage()
                    {
                        lng_Code = slng_Code,
                        lng_Name = slng_Name
                    };

                    oDC.tblLanguages.InsertOnSubmit(oLanguage);
                    oDC.SubmitChanges();

                    // A create reports the new code as a string Code, while an edit reports a
                    // fixed long 1; Function is what separates the two.
                    CResult<string> res = new CResult<string>() { Function = (int)CProcedureOperation.opCreate, Code = slng_Code, Message = "Új nyelv sikeresen rögzítve!", ID_Name = "lng_Code" };

                    createResultDataTable<string>(res);

                }

                // Without Complete, disposing the scope rolls back the SubmitChanges above.
                ts.Complete();
            }
        }


    }

}
