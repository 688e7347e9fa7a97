using System;
using ZALRILIX.Common.Interfaces;

namespace ZALRILIX.Common.Factory.Factoryes
{
    /// <summary>
    /// Hands out the library's logger, which writes through log4net as the caller configured it.
    /// </summary>
    public static class LoggerFactory
    {
        public static ILogger getInstance()
        {
            return new CLog4netLogger(log4net.LogManager.GetLogger("ZALRILIX.Common"));
        }

        private class CLog4netLogger : ILogger
        {
            private readonly log4net.ILog m_oLog;

            public CLog4netLogger(log4net.ILog oLog)
            {
                m_oLog = oLog;
            }

            public void Error(string message, Exception exception)
            {
                m_oLog.Error(message, exception);
            }
        }
    } // class LoggerFactory
} // namespace ZALRILIX.Common.Factory.Factoryes
