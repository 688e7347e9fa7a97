using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace ZALRILIX.Common.Interfaces
{
    /// <summary>
    /// Each value is addressed by an element name plus a property name.
    /// </summary>
    public interface IConfigManager
    {
        // accessors to get/set config values
        object getConfigWithDefault(string sElemName, string sPropName);
        /// <summary>
        /// Takes any object, while the typed getters return string, int, DateTime or bool.
        /// </summary>
        void setConfig(string sElemName, string sPropName, object oNewValue);

        // convenience methods to query config data with the need the element information
        string getConfigStr(string sElemName, string sPropName);
        int getConfigInt(string sElemName, string sPropName);
        DateTime getConfigDate(string sElemName, string sPropName);
        bool getConfigBool(string sElemName, string sPropName);

        // convenience methods
        string getConfigValueStr(string sElemName);
        /// <summary>
        /// These take only the element name, with no property name.
        /// </summary>
        int getConfigValueInt(string sElemName);
        DateTime getConfigValueDate(string sElemName);
        bool getConfigValueBool(string sElemName);
        /// <summary>
        /// Keyed by a pair of strings, matching the element and property addressing of the other
        /// accessors.
        /// </summary>
        Dictionary<KeyValuePair<string, string>, object> getAllConfigValues();

        // system utilities
        void AttachParent(Control oParent);
        /// <summary>
        /// Needs a parent Control, so editing is tied to a Windows Forms window.
        /// </summary>
        void ShowEditor(Control oParent);
        void UpdateAllData();
    } // interface IConfigManager
} // namespace ZALRILIX.Common.Interfaces
