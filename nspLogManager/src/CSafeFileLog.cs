using System;
using System.Windows.Forms;
using System.Diagnostics;



namespace nspLogManager
{
	/// <summary>
	/// CSafeFileLog class
	/// This class provides a centralized log that is guaranteed not to throw exceptions
	/// </summary>
	public static class CSafeFileLog
	{
		#region Private static members

		/// <summary>
		/// Stays null until Init is called; calls made before that throw inside the try and are
		/// silently ignored.
		/// </summary>
		private static CFileLogManager oMFileLog = null;
		/// <summary>
		/// One lock serialises writes, archiving and cleanup, so they never touch the log files at
		/// the same time.
		/// </summary>
		private static object oMLock = new object();

		#endregion Private static members

		#region Public static functions

		public static void Init(string pisDestinationDir, string pisArchiveDir, string pisLogFilenamePrefix)
		{
			oMFileLog = new CFileLogManager(pisDestinationDir, pisArchiveDir, pisLogFilenamePrefix);
		}

		/// <summary>
		/// Every operation here runs under the shared lock and swallows all exceptions.
		/// </summary>
		public static void ArchiveDailyLog(DateTime pidtDay)
		{
			lock (oMLock)
			{
				try
				{
					oMFileLog.ArchiveDailyLog(pidtDay);
				}
				catch
				{
					// Do nothing
				}
			}
		}

		public static void ArchiveOldLogs()
		{
			lock (oMLock)
			{
				try
				{
					oMFileLog.ArchiveOldLogs();
				}
				catch
				{
					// Do nothing
				}
			}
		}

		/// <summary>
		/// Removes archives older than the given number of days.
		/// </summary>
		public static void DeleteObsoletedArchiveLogs(int piiObsoletionDays)
		{
			lock (oMLock)
			{
				try
				{
					oMFileLog.DeleteObsoletedArchiveLogs(piiObsoletionDays);
				}
				catch
				{
					// Do nothing
				}
			}
		}

		public static void DeleteObsoletedArchiveLogs(DateTime pidtDeleteFilesOlderThan)
		{
			lock (oMLock)
			{
				try
				{
					oMFileLog.DeleteObsoletedArchiveLogs(pidtDeleteFilesOlderThan);
				}
				catch
				{
					// Do nothing
				}
			}
		}

		/// <summary>
		/// Logs the given message to the log file. Just like the other public function, this is guaranteed not to
		/// throw an exception that would otherwise crash the application. If the writes to the log fail, it records
		/// the reason in the event log.
		/// </summary>
		/// <param name="pisLogMessage">Log message</param>
		/// <param name="pieLogEntryType">Log entry type</param>
		public static void WriteLog(string pisLogMessage, CFileLogManager.ELogEntryType pieLogEntryType)
		{

			lock (oMLock)
			{
				try
				{
					// A false return from the manager, rather than an exception, reports a failed
					// write; the reason is then sent to the event log.
					if (!oMFileLog.WriteLog(pisLogMessage, pieLogEntryType))
					{
						CSafeEventLog.WriteLog("Could not write to log file due to the following error: " + oMFileLog.GetLastErrorMessage(), EventLogEntryType.Error);
					}
				}
				catch
				{
					// Do nothing
				}
			}
		}

		#endregion Public static functions

	}
}
