/*
 * Reads and edits translated strings of one language and class, keyed by element name and property
 * name. Lookups come one at a time, per element, or for everything, and the WithStatus variants
 * carry a second string with each value. Status strings can be read and set separately, and
 * TranslateForm applies strings to a whole Form.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace ZALRILIX.Common.Interfaces
{
    public interface ILanguageManager
    {
        string getLanguageString(string sElemName, string sPropName, string sDefValue);
        string getLanguageString(string sElemName, string sPropName);
        KeyValuePair<string, string> getLanguageStringWithStatus(string sElemName, string sPropName);

        Dictionary<string, string> getLanguageStringForElem(string sElemName);
        Dictionary<string, Dictionary<string, string>> getAllLanguageString();
        /// <summary>
        /// Same element-then-property nesting as getAllLanguageString, with each leaf a pair of
        /// strings instead of a single string.
        /// </summary>
        Dictionary<string, Dictionary<string, KeyValuePair<string,string>>> getAllLanguageStringWithStatus();
        Dictionary<string, string> getAllLanguages();

        void setLanguageString(string sElemName, string sPropName, string sValue);

        string getStringStatus(string sElemName, string sPropName);
        void setStringStatus(string sElemName, string sPropName, string sStatus);

        string CurrentLanguage { get; }
        string CurrentClass { get; }

        // form items translations
        void TranslateForm(Form oForm);

        // system utilities
        void ShowTranslator(Control oParent);
        void UpdateChanges();
    } // interface ILanguageManager
} // namespace ZALRILIX.Common.Interfaces
