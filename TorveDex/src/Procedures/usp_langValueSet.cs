/*
 * Upserts one tblLangValue row, keyed by form, component and language code, inside a
 * TransactionScope, then reports through createResultDataTable whether it edited or created the
 * row.
 */
using System;
using System.Linq;
using System.Transactions;

namespace TorveDex.Procedures
{
    /// <summary>
    /// Saves the text of one form component in one language: updates it when the form, component
    /// and language already have a text, inserts it otherwise.
    /// </summary>
    public class usp_langValueSet : CProcedureBase
    {
        private string _slng_Code = null;
        private string _slvl_Form = null;
        private string _slvl_Component = null;
        private string _slvl_Value = null;

        public string slng_Code
        {
            get { return _slng_Code; }
            set { _slng_Code = value; }
        }
        public string slvl_Form
        {
            get { return _slvl_Form; }
            set { _slvl_Form = value; }
        }
        public string slvl_Component
        {
            get { return _slvl_Component; }
            set { _slvl_Component = value; }
        }
        public string slvl_Value
        {
            get { return _slvl_Value; }
            set { _slvl_Value = value; }
        }

        protected override void Execute(GalvoTixDataContext oDC)
        {
            using (TransactionScope oScope = new TransactionScope())
            {
                // SingleOrDefault gives null when no row matches and throws when more than one
                // does, so the three keys must be unique together.
                tblLangValue oValue = oDC.tblLangValues.Where(r => r.lvl_Form == slvl_Form
                    && r.lvl_Component == slvl_Component && r.lng_Code == slng_Code).SingleOrDefault();
                if (oValue != null)
                {
                    oValue.lvl_Value = slvl_Value;
                    // Only lvl_Value changes on the update path; the three key columns stay as
                    // they were found.
                    oDC.SubmitChanges();

                    // On edit the result is a CResult<long> with Code 1; on create it is a
                    // CResult<string> whose Code is the component name, so the type of Code
                    // differs by path.
                    CResult<long> oResult = new CResult<long>() { Function = (int)CProcedureOperation.opEdit, Code = 1, Message = "Nyelvi szöveg sikeresen módosítva!", ID_Name = "lvl_Component" };
                    createResultDataTable(oResult);
                }
                else
                {
                    oDC.tblLangValues.InsertOnSubmit(new tblLangValue()
                    {
                        lng_Code = slng_Code,
                        lvl_Form = slvl_Form,
                        lvl_Component = slvl_Component,
                        lvl_Value = slvl_Value
                    });
                    oDC.SubmitChanges();

                    CResult<string> oResult = new CResult<string>() { Function = (int)CProcedureOperation.opCreate, Code = slvl_Component, Message = "Új nyelvi szöveg sikeresen rögzítve!", ID_Name = "lvl_Component" };
                    createResultDataTable(oResult);
                }
                // Reached on both paths; an exception before this leaves the scope uncompleted and
                // the write rolls back.
                oScope.Complete();
            }
        }
    }
}
