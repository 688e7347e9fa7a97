/*
 * Stores and fetches the configuration XML through stored procedures on the SQL connection held by
 * DataFactory. InitHandler first initialises that connection with the inherited credentials. It
 * then reads the group name, meta key and property names for the handler Name. SaveXMLToDb and
 * LoadXmlFromDb pass these as procedure parameters, so they rely on InitHandler having run. A save
 * sends the whole stream as bytes, and a load turns the returned rows into memory streams.
 */
using System;
using System.IO;
using ZALRILIX.Common.Factory.Factoryes;
using System.Data.SqlClient;
using System.Data;

namespace ZALRILIX.Common.ConfigManager
{
    class ConfigMetaHandler : ConfigDb
    {
        private string m_sGroupName;
        private string m_sMetaKey;
        private string m_sXmlPropName;
        private string m_sXsdPropName;

        /// <summary>
        /// Casts the connection kept by DataFactory.ConnectionManager, which InitHandler
        /// initialised; every command here runs on it.
        /// </summary>
        private SqlConnection Conn
        {
            get
            {
                return (SqlConnection)DataFactory.ConnectionManager.Connection;
            }
        }

        /// <summary>
        /// Name picks which data section the four values come from; failures are logged, not
        /// thrown, so a bad setup surfaces only when a save or load runs.
        /// </summary>
        public override void InitHandler(CConfigManager oConf, string Name)
        {
            base.InitHandler(oConf, Name);
            try
            {
                DataFactory.ConnectionManager.InitSQLConnection(m_sServer, m_sDbName, m_sUserName, m_sPassword);
                m_sGroupName = m_oConfMan.getDbDataValue("GroupName", Name); ;
                m_sMetaKey = m_oConfMan.getDbDataValue("MetaKey", Name);
                m_sXmlPropName = m_oConfMan.getDbDataValue("XmlPropName", Name);
                m_sXsdPropName = m_oConfMan.getDbDataValue("XsdPropName", Name);
            }
            catch (Exception e)
            {
                Log.Error(e.Message, e);
            }
        }

        public override void SaveXMLToDb(Stream strXml)
        {
            try
            {
                SqlCommand oCmd = new SqlCommand();
                oCmd.Connection = this.Conn;
                oCmd.CommandType = System.Data.CommandType.StoredProcedure;
                oCmd.CommandText = "config_setXml";
                byte[] cbytes = new byte[strXml.Length];
                // Rewinds so the whole stream is sent regardless of where the caller left its
                // position.
                strXml.Seek(0, SeekOrigin.Begin);
                strXml.Read(cbytes, 0, (int)strXml.Length);
                SqlParameter oParam = new SqlParameter("@GroupName", m_sGroupName);
                oCmd.Parameters.Add(oParam);
                oParam = new SqlParameter("@MetaKey", m_sMetaKey);
                oCmd.Parameters.Add(oParam);
                oParam = new SqlParameter("@XmlPropName", m_sXmlPropName);
                oCmd.Parameters.Add(oParam);
                oParam = new SqlParameter("@Xml", cbytes);
                oCmd.Parameters.Add(oParam);
                // The procedure reports failure by returning a string as its scalar; any other
                // result, including null, counts as success.
                object oRetVal = oCmd.ExecuteScalar();
                if (oRetVal is string)
                {
                    throw new ApplicationException((string)oRetVal);
                }
            }
            catch (Exception e)
            {
                Log.Error(e.Message, e);
                // Logged here and rethrown so the caller still sees the failure.
                throw e;
            }
        }

        public override void LoadXmlFromDb(ref Stream strXml, ref Stream strXsd)
        {
            try
            {
                SqlCommand oCmd = new SqlCommand();
                oCmd.Connection = this.Conn;
                oCmd.CommandType = System.Data.CommandType.StoredProcedure;
                oCmd.CommandText = "config_getXmls";
                SqlParameter oParam = new SqlParameter("@GroupName", m_sGroupName);
                oCmd.Parameters.Add(oParam);
                oParam = new SqlParameter("@MetaKey", m_sMetaKey);
                oCmd.Parameters.Add(oParam);
                oParam = new SqlParameter("@XmlPropName", m_sXmlPropName);
                oCmd.Parameters.Add(oParam);
                oParam = new SqlParameter("@XsdPropName", m_sXsdPropName);
                oCmd.Parameters.Add(oParam);
                // Rows are taken by position, both from a column named Xml: the first row becomes
                // strXml and the second becomes strXsd.
                using (SqlDataReader dr = oCmd.ExecuteReader())

                if (dr.Read())
                {
                    byte[] bRes = (byte[])dr["Xml"];
                    strXml = new MemoryStream(bRes);
                    // With only one row, strXsd keeps whatever the caller passed in; with no rows,
                    // neither ref argument changes.
                    if (dr.Read())
                    {
                        bRes = (byte[])dr["Xml"];
                        strXsd = new MemoryStream(bRes);
                    }
                }
            }
            catch (Exception e)
            {
                Log.Error(e.Message, e);
                throw e;
            }
        }
    }
}
