/*
 * Supplies CfrmTranslator, through ShowTranslator, with the example program's source strings and
 * the languages it offers. Only the calls implemented here return results; the rest throw
 * NotSupportedException. UpdateChanges does nothing, because this manager never edits its source
 * strings.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using ZALRILIX.Common.Interfaces;
using ZALRILIX.Common.LanguageManager;

namespace ZalrilixExample
{
    /// <summary>
    /// The calling program's strings of one class in the source language (HUN), and the languages
    /// it offers. Translations go to ZALRILIX.Common's own language store.
    /// </summary>
    public class CExampleLanguageManager : ILanguageManager
    {
        /// <summary>
        /// Element, then property, then text: the same shape that getAllLanguageString returns.
        /// </summary>
        private readonly Dictionary<string, Dictionary<string, string>> m_dictStrings = new Dictionary<string, Dictionary<string, string>>
        {
            { "frmMain", new Dictionary<string, string> { { "Text", "Főablak" } } },
            { "btnOk", new Dictionary<string, string> { { "Text", "Rendben" } } },
            { "btnCancel", new Dictionary<string, string> { { "Text", "Mégsem" } } },
        };

        public string CurrentLanguage { get { return "HUN"; } }
        public string CurrentClass { get { return "ZalrilixExample"; } }

        public Dictionary<string, string> getAllLanguages()
        {
            // The keys are the codes Program passes to LanguageFactory to read each language's
            // translations, and the values are display names.
            return new Dictionary<string, string> { { "HUN", "Magyar" }, { "ENG", "English" } };
        }

        public Dictionary<string, Dictionary<string, string>> getAllLanguageString()
        {
            // Returns the live dictionary rather than a copy, so a caller that changes it changes
            // this manager's strings.
            return m_dictStrings;
        }

        public void ShowTranslator(Control oParent)
        {
            using (CfrmTranslator frm = new CfrmTranslator(this))
            {
                frm.ShowDialog(oParent);
            }
        }

        public string getLanguageString(string sElemName, string sPropName, string sDefValue) { throw new NotSupportedException(); }
        /// <summary>
        /// The indexers throw KeyNotFoundException for an unknown element or property; there is no
        /// fallback text.
        /// </summary>
        public string getLanguageString(string sElemName, string sPropName) { return m_dictStrings[sElemName][sPropName]; }
        public KeyValuePair<string, string> getLanguageStringWithStatus(string sElemName, string sPropName) { throw new NotSupportedException(); }
        public Dictionary<string, string> getLanguageStringForElem(string sElemName) { return m_dictStrings[sElemName]; }
        public Dictionary<string, Dictionary<string, KeyValuePair<string, string>>> getAllLanguageStringWithStatus() { throw new NotSupportedException(); }
        public void setLanguageString(string sElemName, string sPropName, string sValue) { throw new NotSupportedException(); }
        public string getStringStatus(string sElemName, string sPropName) { throw new NotSupportedException(); }
        public void setStringStatus(string sElemName, string sPropName, string sStatus) { throw new NotSupportedException(); }
        public void TranslateForm(Form oForm) { throw new NotSupportedException(); }
        public void UpdateChanges() { }
    }
}
