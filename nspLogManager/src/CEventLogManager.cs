/*
 * Writes messages to the Windows Application event log under a named source, registering that
 * source on the machine first if it does not yet exist. The constructor must succeed before
 * WriteLog is usable. WriteLog reports failures through its return value and GetLastErrorMessage
 * instead of throwing. Dispose releases the EventLog handle and clears the reference.
 */
using System;
using System.Diagnostics;

namespace nspLogManager
{
    public class CEventLogManager : IDisposable
    {
        private readonly string EVENTLOG_NAME_APPLICATION = "Application";

        private EventLog evnMEventLog;
        private string sMEventSource = string.Empty;
        private string sMLastErrorMessage = string.Empty;

        public CEventLogManager(string pisEventSource)
        {
            try
            {
                if (string.IsNullOrEmpty(pisEventSource))
                {
                    throw new Exception("Invalid event source argument: " + pisEventSource ?? string.Empty);
                }

                this.sMEventSource = pisEventSource;

                if (!EventLog.SourceExists(pisEventSource))
                {
                    EventLog.CreateEventSource(new EventSourceCreationData(pisEventSource, this.EVENTLOG_NAME_APPLICATION));
                }

                // The "." machine name means the local computer, and entries are written under the
                // source given to the constructor.
                this.evnMEventLog = new EventLog(this.EVENTLOG_NAME_APPLICATION, ".", pisEventSource);
            }
            catch
            {
                throw;
            }
        }

        ~CEventLogManager()
        {
            this.Dispose();
        }

        public string GetLastErrorMessage()
        {
            return this.sMLastErrorMessage;
        }

        public bool WriteLog(string pisMessage, EventLogEntryType pieLogEntryType)
        {
            // Cleared first, so GetLastErrorMessage describes only the outcome of the most recent
            // call.
            this.sMLastErrorMessage = string.Empty;
            bool blnResult = true;

            try
            {
                this.evnMEventLog.WriteEntry(pisMessage, pieLogEntryType);
            }
            catch (Exception eX)
            {
                blnResult = false;
                this.sMLastErrorMessage = string.Format("Could not write event message: " + eX.Message, new object[0]);
            }

            return blnResult;
        }

        public void Dispose()
        {
            try
            {
                // Checking for null and then clearing the field makes a second Dispose, including
                // the one from the finalizer, do nothing.
                if (this.evnMEventLog != null)
                {
                    this.evnMEventLog.Dispose();
                    this.evnMEventLog = null;
                }
            }
            finally
            {
                GC.SuppressFinalize(this);
            }
        }
    }
}
