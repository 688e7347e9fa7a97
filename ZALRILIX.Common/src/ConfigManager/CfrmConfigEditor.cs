/*
 * Lists every configuration value in a grid for editing and writes back only the ones the user
 * changed. On load, FillGrid takes a snapshot of all values from the config manager and builds one
 * row per entry: two read-only text cells (element name, property name) and a value cell chosen by
 * the value's runtime type. When OK is clicked, each row's value is compared with the snapshot,
 * setConfig is called for each differing entry, and UpdateAllData runs once at the end. Errors
 * along the way are logged, not rethrown.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ZALRILIX.Common.Interfaces;
using ZALRILIX.Common.Factory.Factoryes;
namespace ZALRILIX.Common.ConfigManager
{
    public partial class CfrmConfigEditor : Form
    {

        private IConfigManager      m_oConfMan;
        private ILogger             m_oLog;

        /// <summary>
        /// Snapshot keyed by (element name, property name) and filled in FillGrid; btnOk_Click uses
        /// it as the baseline for change detection, so it must be set before OK is clicked.
        /// </summary>
        private Dictionary<KeyValuePair<string, string>, object> m_lastValues;

        public CfrmConfigEditor(IConfigManager oConfMan)
        {
            m_oConfMan = oConfMan;
            m_oLog = LoggerFactory.getInstance();
            InitializeComponent();

        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            try
            {
                FillGrid();
            }
            catch (Exception ex)
            {
                m_oLog.Error(ex.Message, ex);
            }
        }

        protected override void OnActivated(EventArgs e)
        {
            base.OnActivated(e);
            m_lstConfig.Focus();
            if (m_lstConfig.Rows.Count > 0)
            {
                m_lstConfig.Rows[0].Selected = true;
            }
        }

        /// <summary>
        /// Returns null for a null value or for any type other than string, int, bool or DateTime.
        /// A DateTime gets a calendar cell; the other three get a text box cell whose ValueType
        /// makes the grid parse edits into that type.
        /// </summary>
        private DataGridViewCell getEditCell(object oValue)
        {
            DataGridViewCell    cell    = null;
            try
            {
                if (null == oValue) return cell;
                Type    valueType = oValue.GetType();
                if (valueType.Equals(typeof(string)) ||
                    valueType.Equals(typeof(int)) ||
                    valueType.Equals(typeof(bool)))
                {
                    cell = new DataGridViewTextBoxCell();
                    cell.ValueType = valueType;
                    cell.Value = oValue;
                }
                else if (valueType.Equals(typeof(DateTime)))
                {
                    cell = new ControlLibrary.CCalendarCell();
                    cell.ValueType = valueType;
                    cell.Value = oValue;

                }
            }
            catch (Exception ex) 
            {
                m_oLog.Error(ex.Message, ex);
            }
            return cell; 
        }
        private DataGridViewCell getStaticCell(string sText)
        {
            DataGridViewTextBoxCell cell = new DataGridViewTextBoxCell();
            try
            {
                cell.ValueType = typeof(string); cell.Value = sText;
            }
            catch (Exception ex)
            {
                m_oLog.Error(ex.Message, ex);
            }
            return cell; 
        }

        private DataGridViewRow getRow(string sElemName, string sPropName, object oValue)
        {
            DataGridViewRow row = new DataGridViewRow();
            try 
            {
                row.Cells.Add(getStaticCell(sElemName));
                row.Cells.Add(getStaticCell(sPropName));
                DataGridViewCell valueCell = getEditCell(oValue);
                // A null value or an unsupported type leaves the row with only its two name cells.
                if (null != valueCell)
                    row.Cells.Add(valueCell);
            }
            catch (Exception ex)
            {
                m_oLog.Error(ex.Message, ex);
            }
            return row;
        }

        private void FillGrid()
        {
            try
            {
                // Clearing first keeps a repeated fill from duplicating rows.
                m_lstConfig.Rows.Clear();
                m_lastValues = m_oConfMan.getAllConfigValues();
                foreach (KeyValuePair<KeyValuePair<string, string>, object> kvp in m_lastValues)
                {
                    m_lstConfig.Rows.Add(getRow(kvp.Key.Key, kvp.Key.Value, kvp.Value));
                }
            }
            catch (Exception ex)
            {
                m_oLog.Error(ex.Message, ex);
            }

        }

        /// <summary>
        /// Stops the grid from throwing or showing a dialog when input can't be converted to the
        /// cell's ValueType (for example "abc" in an int cell), and cancels that commit.
        /// </summary>
        private void m_lstConfig_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            e.ThrowException = false;
            e.Cancel = true;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            try
            {
                bool    bHasChanges = false;
                foreach (DataGridViewRow row in m_lstConfig.Rows)
                {
                    string  sElemName = (string)row.Cells[0].Value;
                    string  sPropName = (string)row.Cells[1].Value;
                    object  oValue    = row.Cells[2].Value;

                    KeyValuePair<string, string>    key = new KeyValuePair<string,string>(sElemName, sPropName);
                    // Rows whose stored value or edited value is null are skipped. Example: stored
                    // int 5 and edited 7 are not Equal, so setConfig is called; an unchanged 5 is
                    // not written.
                    if (m_lastValues[key] != null && oValue != null &&
                        !m_lastValues[key].Equals(oValue))
                    {
                        m_oConfMan.setConfig(sElemName, sPropName, oValue);
                        bHasChanges = true;
                    }
                }
                // Persisting happens once, and only when at least one setConfig call was made.
                if (bHasChanges) m_oConfMan.UpdateAllData();
            }
            catch (Exception ex)
            {
                m_oLog.Error(ex.Message, ex);
            }

        }
    }
}
