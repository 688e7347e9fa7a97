/*
 * Base class for handlers that move a configuration XML document and its schema between streams
 * and a database. InitHandler reads the four connection settings from the config manager, and each
 * subclass builds on them to implement the save and the load.
 */
using System;
using ZALRILIX.Common.Interfaces;
using System.IO;
using ZALRILIX.Common.Enums;
using ZALRILIX.Common.Factory.Factoryes;
namespace ZALRILIX.Common.ConfigManager
{
    abstract class ConfigDb
    {
        protected CConfigManager m_oConfMan = null;
        protected ILogger m_iLog = null;
        protected string    m_sServer;
        protected string    m_sDbName;
        protected string    m_sUserName;
        protected string    m_sPassword;

        public abstract void SaveXMLToDb(Stream strXml);
        public abstract void LoadXmlFromDb(ref Stream strXml, ref Stream strXsd);

        /// <summary>
        /// Subclasses call this first because their own setup uses these four fields; if a lookup
        /// throws, the error is only logged and the fields not yet read stay null.
        /// </summary>
        public virtual void InitHandler(CConfigManager oConf, string Name)
        {
            m_oConfMan = oConf;
            try
            {
                m_sServer = m_oConfMan.getDbConnValue("ServerName");
                m_sDbName = m_oConfMan.getDbConnValue("DbName");
                m_sUserName = m_oConfMan.getDbConnValue("UserName");
                m_sPassword = m_oConfMan.getDbConnValue("Password");
            }
            catch (Exception e)
            {
                Log.Error(e.Message, e);
            }
        }

        /// <summary>
        /// Creates the logger lazily on first use, so the catch in InitHandler can log even though
        /// nothing has set m_iLog yet.
        /// </summary>
        protected ILogger Log
        {
            get
            {
                if (m_iLog == null)
                {
                    m_iLog = LoggerFactory.getInstance();
                }
                return m_iLog;
            }
        }
    }
}
