/*
 * Implements IConfigManager over an in-memory dictionary keyed by (element, property) pairs, which
 * the example hands to CfrmConfigEditor through ShowEditor. setConfig writes edits into the live
 * dictionary, and UpdateAllData copies it into Saved, which Program prints afterwards. The typed
 * getters unbox whatever value is stored, and the per-element getters throw NotSupportedException.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using ZALRILIX.Common.ConfigManager;
using ZALRILIX.Common.Interfaces;

namespace ZalrilixExample
{
    /// <summary>
    /// The calling program's configuration: a few values in memory, one of each type the editor
    /// edits. UpdateAllData "saves" them into Saved.
    /// </summary>
    public class CExampleConfigManager : IConfigManager
    {
        /// <summary>
        /// KeyValuePair keys compare by value, so a new pair built from the same two strings finds
        /// the same entry.
        /// </summary>
        private readonly Dictionary<KeyValuePair<string, string>, object> m_dictValues = new Dictionary<KeyValuePair<string, string>, object>
        {
            { new KeyValuePair<string, string>("Server", "Name"), "localhost" },
            { new KeyValuePair<string, string>("Server", "Port"), 8080 },
            { new KeyValuePair<string, string>("Log", "Enabled"), true },
            { new KeyValuePair<string, string>("Licence", "ValidFrom"), new DateTime(2026, 1, 1) },
        };

        /// <summary>
        /// The values as UpdateAllData last saved them; null until then.
        /// </summary>
        public Dictionary<KeyValuePair<string, string>, object> Saved { get; private set; }

        public Dictionary<KeyValuePair<string, string>, object> getAllConfigValues()
        {
            // Returns a copy, so later setConfig calls do not alter a snapshot already handed out,
            // such as Saved.
            return new Dictionary<KeyValuePair<string, string>, object>(m_dictValues);
        }

        public void setConfig(string sElemName, string sPropName, object oNewValue)
        {
            // Adds the key when it is new instead of rejecting it.
            m_dictValues[new KeyValuePair<string, string>(sElemName, sPropName)] = oNewValue;
        }

        public void UpdateAllData()
        {
            Saved = getAllConfigValues();
        }

        public object getConfigWithDefault(string sElemName, string sPropName)
        {
            object oValue;
            m_dictValues.TryGetValue(new KeyValuePair<string, string>(sElemName, sPropName), out oValue);
            // An unknown key leaves oValue null, so getConfigStr returns null, while the int, date
            // and bool getters throw when they unbox null.
            return oValue;
        }

        public string getConfigStr(string sElemName, string sPropName) { return (string)getConfigWithDefault(sElemName, sPropName); }
        /// <summary>
        /// Unboxing needs the exact stored type: Port holds an int, so getConfigInt works, but a
        /// long stored there would throw.
        /// </summary>
        public int getConfigInt(string sElemName, string sPropName) { return (int)getConfigWithDefault(sElemName, sPropName); }
        public DateTime getConfigDate(string sElemName, string sPropName) { return (DateTime)getConfigWithDefault(sElemName, sPropName); }
        public bool getConfigBool(string sElemName, string sPropName) { return (bool)getConfigWithDefault(sElemName, sPropName); }
        public string getConfigValueStr(string sElemName) { throw new NotSupportedException(); }
        public int getConfigValueInt(string sElemName) { throw new NotSupportedException(); }
        public DateTime getConfigValueDate(string sElemName) { throw new NotSupportedException(); }
        public bool getConfigValueBool(string sElemName) { throw new NotSupportedException(); }
        /// <summary>
        /// Does nothing, because ShowEditor takes its parent directly.
        /// </summary>
        public void AttachParent(Control oParent) { }

        public void ShowEditor(Control oParent)
        {
            using (CfrmConfigEditor frm = new CfrmConfigEditor(this))
            {
                frm.ShowDialog(oParent);
            }
        }
    }
}
