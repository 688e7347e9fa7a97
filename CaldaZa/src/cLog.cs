using System;
using System.IO;
using System.Threading;
using log4net;
using log4net.Config;

namespace CaldaZa
{
    /// <summary>
    /// One line of the program's log, as the configuration's system log page shows it.
    /// </summary>
    public class cLogLine
    {
        public eVC_LogLevel Level { get; private set; }
        public DateTime Time { get; private set; }
        public string Msg { get; private set; }
        public long RowId { get; private set; }

        public cLogLine(eVC_LogLevel pieLevel, DateTime pidtTime, string pisMsg, long piiRowId)
        {
            Level = pieLevel;
            Time = pidtTime;
            Msg = pisMsg;
            RowId = piiRowId;
        }
    }

    /// <summary>
    /// The program's log. Lines are written through log4net, configured from LogManagerConfig.xml
    /// in the current directory (appender APPSTART, whose file cCommons.ReadAndSetLogDirectory
    /// reads), and are handed to the LinesLogged subscribers (frm2Config.AddLog).
    /// </summary>
    public static class cLog
    {
        private static long iRowId = 0;

        public static event dlgLogger LinesLogged;

        static cLog()
        {
            FileInfo oConfig = new FileInfo(Path.Combine(Environment.CurrentDirectory, cCommons.LOGCONFIG_FILENAME));
            if (oConfig.Exists)
                XmlConfigurator.Configure(LogManager.GetRepository(typeof(cLog).Assembly), oConfig);
        }

        public static void AddToLog(string message, eVC_LogLevel level)
        {
            write(typeof(cLog), message, level);
        }

        /// <summary>
        /// A debug line of the method's name and its arguments, e.g. "Language.LoadLangValues frm2Main".
        /// </summary>
        public static void DebugLog(string method, params object[] args)
        {
            string sArgs = args == null ? "" : string.Join(", ", args);
            write(typeof(cLog), sArgs.Length > 0 ? method + " " + sArgs : method, eVC_LogLevel.DEBUG);
        }

        public static void ErrorLog(Type type, string message)
        {
            write(type, message, eVC_LogLevel.ERROR);
        }

        private static void write(Type pioType, string pisMessage, eVC_LogLevel pieLevel)
        {
            ILog oLog = LogManager.GetLogger(pioType);
            switch (pieLevel)
            {
                case eVC_LogLevel.DEBUG: oLog.Debug(pisMessage); break;
                case eVC_LogLevel.ERROR: oLog.Error(pisMessage); break;
                case eVC_LogLevel.FATAL: oLog.Fatal(pisMessage); break;
                default: oLog.Info(pisMessage); break;
            }

            dlgLogger dSubscribers = LinesLogged;
            if (dSubscribers != null)
            {
                // A subscriber that fails (such as a closed log page) does not fail the caller.
                try { dSubscribers(new cLogLine[] { new cLogLine(pieLevel, DateTime.Now, pisMessage, Interlocked.Increment(ref iRowId)) }); }
                catch (Exception) { }
            }
        }
    }
}
