/*
 * Sends one message to the Windows event log, the file log and, optionally, the console,
 * converting the event log's entry type for each target. Init must run first. It sets the console
 * flag and the event source name, and gives the file log its folders and prefix, which the file
 * wrapper needs before any write. Every WriteCombinedLog overload ends in the three-argument one.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics;



namespace nspLogManager
{
	/// <summary>
	/// CSafeLog class
	/// This class provides static members to make logging easier. It will log to to both a file based log via the
	/// CSafeFileLog class and an event log, via the CSafeEventLog class.
	/// </summary>
	public static class CSafeLog
	{
		#region Public Static Functions

        /// <summary>
        /// Console output stays off until Init or the property turns it on.
        /// </summary>
        private static bool bLogToConsole_Private = false;
        public static bool bLogToConsole
        {
          get { return bLogToConsole_Private;   }
          set { bLogToConsole_Private = value;   }
        }

		public static void Init(string pisDestinationDir, string pisArchiveDir, string pisLogFilenamePrefix, string pisEventSource, bool pibLogToConsole)
		{
            bLogToConsole = pibLogToConsole;
			CSafeEventLog.sEventSource = pisEventSource;
			CSafeFileLog.Init(pisDestinationDir, pisArchiveDir, pisLogFilenamePrefix);
		}


		public static void Dispose()
		{
			CSafeEventLog.Dispose();
		}

		public static void WriteCombinedLog(string pisMessage, EventLogEntryType pieLogEntryType, string pisFunctionName, bool pibLogToEventLog)
		{
			// The function name is appended to the message, so "Disk full" with "Save" becomes
			// "Disk full [Function: Save]".
			WriteCombinedLog(string.Format("{0} [Function: {1}]", pisMessage, pisFunctionName), pieLogEntryType, pibLogToEventLog);
		}

		public static void WriteCombinedLog(string pisMessage, EventLogEntryType pieLogEntryType)
		{
			// The two-argument form always writes to the event log as well.
			WriteCombinedLog(pisMessage, pieLogEntryType, true);
		}

		public static void WriteCombinedLog(string pisMessage, EventLogEntryType pieLogEntryType, bool pibLogToEventLog)
		{
			if (pibLogToEventLog)
			{
				CSafeEventLog.WriteLog(pisMessage, pieLogEntryType);
			}

			CFileLogManager.ELogEntryType eLogEntryType;
			// The file log has only three levels: FailureAudit maps to Error, SuccessAudit maps to
			// Information, and any unlisted value falls back to Error.
			switch (pieLogEntryType)
			{
				case EventLogEntryType.Error: eLogEntryType = CFileLogManager.ELogEntryType.Error; break;
				case EventLogEntryType.FailureAudit: eLogEntryType = CFileLogManager.ELogEntryType.Error; break;
				case EventLogEntryType.Information: eLogEntryType = CFileLogManager.ELogEntryType.Information; break;
				case EventLogEntryType.SuccessAudit: eLogEntryType = CFileLogManager.ELogEntryType.Information; break;
				case EventLogEntryType.Warning: eLogEntryType = CFileLogManager.ELogEntryType.Warning; break;
				default: eLogEntryType = CFileLogManager.ELogEntryType.Error; break;
			}

			// The file log is written on every call, whatever the event-log flag says.
			CSafeFileLog.WriteLog(pisMessage, eLogEntryType);


            //--- LogToConsole
            if (bLogToConsole_Private)
            {
                string sLogEntryType;
                switch (pieLogEntryType)
                {
                    case EventLogEntryType.Error: sLogEntryType = "[E]"; break;
                    case EventLogEntryType.FailureAudit: sLogEntryType = "[E]"; break;
                    case EventLogEntryType.Information: sLogEntryType = "[i]"; break;
                    case EventLogEntryType.SuccessAudit: sLogEntryType = "[i]"; break;
                    case EventLogEntryType.Warning: sLogEntryType = "[W]"; break;
                    // Unlisted values show their enum name in brackets.
                    default: sLogEntryType = string.Format("[{0}]", pieLogEntryType.ToString()); break;
                }

                try
                {
                    // Each line reads tag, local long time, then message, and any console failure
                    // is swallowed so this call does not throw.
                    System.Console.WriteLine(string.Format("{0}  {1}  {2}", sLogEntryType, DateTime.Now.ToLongTimeString(), pisMessage));
                }
                catch
                {
                    // Do nothing.
                }
            }
		}

		#endregion Public Static Functions

	}



}
