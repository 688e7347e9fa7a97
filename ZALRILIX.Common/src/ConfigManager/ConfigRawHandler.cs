/*
 * Keeps the configuration XML and its schema as text rows in a table. InitHandler reads the table
 * name, the ID and value column names and the two row IDs from the config manager. LoadXmlFromDb
 * selects both rows through an IDbTable, fills its Table, and converts each value into a UTF-8
 * memory stream. SaveXMLToDb then edits the XML row in that same Table and writes it back. So a
 * save finds the row only after a load has filled the table, and both depend on InitHandler.
 */
using System;
using System.Text;
using System.IO;
using ZALRILIX.Common.Interfaces;
using ZALRILIX.Common.Enums;
using ZALRILIX.Common.Factory.Factoryes;

namespace ZALRILIX.Common.ConfigManager
{
    class ConfigRawHandler : ConfigDb
    {
        /// <summary>
        /// Slots: {0} value column, {1} table, {2} ID column, {3} XML ID, {4} XSD ID; e.g. Data,
        /// Cfg, Id, main, schema gives SELECT Id,Data FROM Cfg WHERE Id='main' OR Id='schema'.
        /// </summary>
        private const string c_sSelect = "SELECT {2},{0} FROM {1} WHERE {2}='{3}' OR {2}='{4}'";

        private string m_sValColName;
        private string m_sTableName;
        private string m_sIDColName;
        private string m_sXMLIDValue;
        private string m_sXSDIDValue;

        /// <summary>
        /// Obtained from DataFactory in InitHandler; holds the query text, the filled Table and the
        /// update used by both save and load.
        /// </summary>
        private IDbTable m_oUtil;

        public override void InitHandler(CConfigManager oConf, string Name)
        {
            base.InitHandler(oConf, Name);
            try
            {
                m_oUtil = DataFactory.getInstance(DbSource.Sql, true);
                m_oUtil.ConnectionManager.InitSQLConnection(m_sServer, m_sDbName, m_sUserName, m_sPassword);
                m_sValColName = m_oConfMan.getDbDataValue("DataColName", Name);
                m_sTableName = m_oConfMan.getDbDataValue("TableName", Name);
                m_sIDColName = m_oConfMan.getDbDataValue("IDColName", Name);
                m_sXMLIDValue = m_oConfMan.getDbDataValue("XmlIDValue", Name);
                m_sXSDIDValue = m_oConfMan.getDbDataValue("XsdIDValue", Name);
            }
            catch (Exception e)
            {
                Log.Error(e.Message,e);
            }
        }

        public override void SaveXMLToDb(Stream strXml)
        {
            try
            {
                // Searches the rows left by the last LoadXmlFromDb; if none has the XML ID,
                // nothing is written and no error is raised.
                if (m_oUtil.Table.Rows.Count > 0)
                {
                    string sID;
                    foreach (System.Data.DataRow oRow in m_oUtil.Table.Rows)
                    {
                        // The cast throws if the ID column holds a non-string value; that
                        // exception is logged and rethrown below.
                        sID = (string)oRow[m_sIDColName];
                        if (sID == m_sXMLIDValue)
                        {
                            // Rewinds first so the whole stream is written even when the caller has
                            // already read or written part of it.
                            byte[] cbytes = new byte[strXml.Length];
                            strXml.Seek(0, SeekOrigin.Begin);
                            strXml.Read(cbytes, 0, (int)strXml.Length);
                            // The changed DataRow is then written back to the database.
                            oRow[m_sValColName] = System.Text.Encoding.UTF8.GetString(cbytes);
                            // UpdateTable reports failure only through its return value, so it is
                            // turned into an exception to reach the caller.
                            if (!m_oUtil.UpdateTable())
                                throw new ApplicationException("The configuration could not be saved to the database.");
                            // Only the first row with a matching ID is updated.
                            break;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                Log.Error(e.Message, e);
                throw e;
            }
        }

        public override void LoadXmlFromDb(ref Stream strXml, ref Stream strXsd)
        {
            try
            {
                // The two ID values land inside quotes in the query, so each quote in them is
                // doubled first.
                string formattedString = string.Format(c_sSelect, m_sValColName, m_sTableName,
                                                                m_sIDColName, EscapeSqlLiteral(m_sXMLIDValue), EscapeSqlLiteral(m_sXSDIDValue));

                m_oUtil.SelectStr = formattedString;
                // Fills the Table that SaveXMLToDb later searches and edits.
                m_oUtil.FillTable();
                if (m_oUtil.Table.Rows.Count > 0)
                {
                    string sID, sVal;
                    foreach (System.Data.DataRow oRow in m_oUtil.Table.Rows)
                    {
                        // ToString turns DBNull into an empty string, so a null value gives an
                        // empty stream instead of an exception.
                        sID = oRow[m_sIDColName].ToString();
                        sVal = oRow[m_sValColName].ToString();
                        // If both IDs are equal, the else means that row fills only strXml; an ID
                        // missing from the result leaves its ref argument as passed in.
                        if (sID == m_sXMLIDValue)
                        {
                            strXml = new MemoryStream(System.Text.Encoding.UTF8.GetBytes(sVal));
                        }
                        else if (sID == m_sXSDIDValue)
                        {
                            strXsd = new MemoryStream(System.Text.Encoding.UTF8.GetBytes(sVal));

                        }
                    }
                }
            }
            catch (Exception e)
            {
                Log.Error(e.Message, e);
                throw e;
            }
        }

        /// <summary>
        /// Doubles each single quote so the value stays one SQL string literal, e.g. it's becomes
        /// it''s; null passes through and string.Format renders it as empty.
        /// </summary>
        private static string EscapeSqlLiteral(string sValue)
        {
            if (sValue == null)
            {
                return sValue;
            }
            return sValue.Replace("'", "''");
        }
    }
}
