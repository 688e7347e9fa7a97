/*
 * Keeps the strings of one language and class in memory, read once from an XML store file beside
 * the assembly when the manager is constructed. Lookups and setters work only on the in-memory
 * dictionary, and nothing reaches disk until UpdateChanges runs. UpdateChanges reloads the file,
 * drops this pair's String elements and writes the held ones back, so strings of other language
 * and class pairs in the same file survive the rewrite.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;

using ZALRILIX.Common.Interfaces;

namespace ZALRILIX.Common.LanguageManager
{
    /// <summary>
    /// The strings of one language and class, kept in the XML file ZALRILIX.Languages.xml beside
    /// this assembly: one String element per text, with its language, class, element, property
    /// and status. Only what CfrmTranslator asks of the managers it loads is supported.
    /// </summary>
    public class CLanguageManager : ILanguageManager
    {
        private const string c_sStoreFile = "ZALRILIX.Languages.xml";
        /// <summary>
        /// Status reported for a string that has no entry, and stored when setLanguageString
        /// creates a new key.
        /// </summary>
        private const string c_sNotTranslated = "NotTranslated";

        private readonly string m_sLang;
        private readonly string m_sClass;
        /// <summary>
        /// Element, then property, then (text, status).
        /// </summary>
        private readonly Dictionary<string, Dictionary<string, KeyValuePair<string, string>>> m_dictStrings =
            new Dictionary<string, Dictionary<string, KeyValuePair<string, string>>>();

        public CLanguageManager(string sLangID, string sClassID)
        {
            m_sLang = sLangID;
            m_sClass = sClassID;
            // If the file holds the same element and property twice for this pair, Put keeps the
            // later one.
            foreach (XElement xString in OwnStrings(LoadStore()))
            {
                // A missing Elem or Prop attribute casts to null, and a null dictionary key makes
                // Put throw; a missing Status is stored as a null status.
                Put((string)xString.Attribute("Elem"), (string)xString.Attribute("Prop"),
                    new KeyValuePair<string, string>(xString.Value, (string)xString.Attribute("Status")));
            }
        }

        private static string StorePath
        {
            // Resolved from the assembly's location each time it is used, so the current working
            // directory has no effect.
            get { return Path.Combine(Path.GetDirectoryName(typeof(CLanguageManager).Assembly.Location), c_sStoreFile); }
        }

        public string CurrentLanguage { get { return m_sLang; } }
        public string CurrentClass { get { return m_sClass; } }

        /// <summary>
        /// A string the store doesn't hold comes back empty, with the status "NotTranslated".
        /// </summary>
        public KeyValuePair<string, string> getLanguageStringWithStatus(string sElemName, string sPropName)
        {
            Dictionary<string, KeyValuePair<string, string>> dictProps;
            KeyValuePair<string, string> kvp;
            if (m_dictStrings.TryGetValue(sElemName, out dictProps) && dictProps.TryGetValue(sPropName, out kvp))
            {
                return kvp;
            }
            return new KeyValuePair<string, string>(string.Empty, c_sNotTranslated);
        }

        public Dictionary<string, Dictionary<string, string>> getAllLanguageString()
        {
            // Builds new dictionaries that hold only the texts and drop the statuses, so a caller
            // changing them leaves this manager's state untouched.
            return m_dictStrings.ToDictionary(e => e.Key, e => e.Value.ToDictionary(p => p.Key, p => p.Value.Key));
        }

        public void setLanguageString(string sElemName, string sPropName, string sValue)
        {
            // Keeps the current status, or NotTranslated for a new key; for example, setting a new
            // key to "X" stores ("X", "NotTranslated").
            Put(sElemName, sPropName, new KeyValuePair<string, string>(sValue, getLanguageStringWithStatus(sElemName, sPropName).Value));
        }

        public void setStringStatus(string sElemName, string sPropName, string sStatus)
        {
            // Keeps the current text, or an empty string when the key is new.
            Put(sElemName, sPropName, new KeyValuePair<string, string>(getLanguageStringWithStatus(sElemName, sPropName).Key, sStatus));
        }

        /// <summary>
        /// Replaces this language and class's strings in the store with the ones held here.
        /// </summary>
        public void UpdateChanges()
        {
            XDocument xStore = LoadStore();
            // ToList snapshots the matches first, because removing elements while the lazy query
            // still walks them would disturb the iteration.
            OwnStrings(xStore).ToList().ForEach(x => x.Remove());
            foreach (var kvpElem in m_dictStrings)
            {
                foreach (var kvpProp in kvpElem.Value)
                {
                    xStore.Root.Add(new XElement("String", new XAttribute("Lang", m_sLang), new XAttribute("Class", m_sClass),
                        new XAttribute("Elem", kvpElem.Key), new XAttribute("Prop", kvpProp.Key),
                        new XAttribute("Status", kvpProp.Value.Value), kvpProp.Value.Key));
                }
            }
            // Save replaces the whole file; if the file did not exist, the empty Languages root
            // from LoadStore is written together with this pair's strings.
            xStore.Save(StorePath);
        }

        public string getLanguageString(string sElemName, string sPropName, string sDefValue) { throw new NotSupportedException(); }
        public string getLanguageString(string sElemName, string sPropName) { throw new NotSupportedException(); }
        public Dictionary<string, string> getLanguageStringForElem(string sElemName) { throw new NotSupportedException(); }
        public Dictionary<string, Dictionary<string, KeyValuePair<string, string>>> getAllLanguageStringWithStatus() { throw new NotSupportedException(); }
        public Dictionary<string, string> getAllLanguages() { throw new NotSupportedException(); }
        public string getStringStatus(string sElemName, string sPropName) { throw new NotSupportedException(); }
        public void TranslateForm(Form oForm) { throw new NotSupportedException(); }
        public void ShowTranslator(Control oParent) { throw new NotSupportedException(); }

        private void Put(string sElemName, string sPropName, KeyValuePair<string, string> kvpValue)
        {
            if (!m_dictStrings.ContainsKey(sElemName))
            {
                m_dictStrings[sElemName] = new Dictionary<string, KeyValuePair<string, string>>();
            }
            // Assigning through the indexer replaces an existing entry instead of throwing on a
            // duplicate key.
            m_dictStrings[sElemName][sPropName] = kvpValue;
        }

        private IEnumerable<XElement> OwnStrings(XDocument xStore)
        {
            // An element that lacks Lang or Class casts to null and never matches a non-null
            // language or class.
            return xStore.Root.Elements("String").Where(x => (string)x.Attribute("Lang") == m_sLang && (string)x.Attribute("Class") == m_sClass);
        }

        private static XDocument LoadStore()
        {
            // A missing file acts as an empty store with a Languages root, so a first run reads no
            // strings and UpdateChanges creates the file.
            return File.Exists(StorePath) ? XDocument.Load(StorePath) : new XDocument(new XElement("Languages"));
        }
    } // class CLanguageManager
} // namespace ZALRILIX.Common.LanguageManager
