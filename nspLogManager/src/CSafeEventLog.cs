using System;
using System.Diagnostics;



namespace nspLogManager
{
	/// <summary>
	/// CSafeEventLog class
	/// This class provides a centralized event log that is guaranteed not to throw exceptions
	/// </summary>
	public static class CSafeEventLog
	{

		#region Private static members

		/// <summary>
		/// Created on first write, not when the source is set.
		/// </summary>
		private static CEventLogManager oEventLog = null;
		private static string sLastInitErrorMsg = string.Empty;
		private static string sEventSource_Private = "SafeLogger";

		#endregion Private static members

		#region Public Static Members

		public static string sEventSource
		{
			get { return sEventSource_Private; }
			// A new source only takes effect if the log has not been created yet.
			set { sEventSource_Private = value; }
		}

		/// <summary>
		/// Returns false instead of throwing when the event log cannot be created.
		/// </summary>
		public static bool WriteLog(string pisMessage, EventLogEntryType pieLogEntryType)
		{
			bool bSuccess = false;
			// Cleared on each call, so it only describes the most recent failure.
			sLastInitErrorMsg = string.Empty;

			// Make sure log is initialized the first time we use it.
			if (oEventLog == null)
			{
				// Creation is tried again on every write until it succeeds, so a source that fails
				// now can still work later.
				try
				{
					oEventLog = new CEventLogManager(sEventSource_Private);
				}
				catch (Exception ex)
				{
					oEventLog = null; // Just in case it was set, set it to null
					sLastInitErrorMsg = ex.Message;
				}
			}

			// Make sure it got initialized
			if (oEventLog != null)
			{
				bSuccess = oEventLog.WriteLog(pisMessage, pieLogEntryType);
			}

			return bSuccess;
		}


		public static string GetLastErrorMessage()
		{
			if (oEventLog != null)
			{
				return oEventLog.GetLastErrorMessage();
			}
			else
			{
				// Before creation succeeds, the last creation error is returned instead.
				return sLastInitErrorMsg;
			}
		}


		/// <summary>
		/// The log object is kept after disposal, so later writes use the disposed instance.
		/// </summary>
		public static void Dispose()
		{
			if (oEventLog != null)
			{
				oEventLog.Dispose();
			}
		}


		#endregion Public Static Members


	}
}
