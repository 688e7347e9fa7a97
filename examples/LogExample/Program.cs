// Example of the nspLogManager library: writes a few entries through CSafeLog (the daily log file
// in the folder given on the command line, the event log and the console), then archives the log
// files of earlier days into the folder's LogArchive subfolder.
using nspLogManager;
using System;
using System.Diagnostics;
using System.IO;

namespace LogExample
{
    class Program
    {
        static int Main(string[] args)
        {
            if (args.Length < 1)
            {
                Console.WriteLine("Usage: LogExample.exe FOLDER");
                return 1;
            }
            string sDir = Path.GetFullPath(args[0]);
            CSafeLog.Init(sDir, Path.Combine(sDir, "LogArchive"), "Example_", "LogExample", true);
            CSafeLog.WriteCombinedLog("Example started", EventLogEntryType.Information);
            CSafeLog.WriteCombinedLog("Disk almost full", EventLogEntryType.Warning, "Main", true);
            CSafeLog.WriteCombinedLog("Barrier did not open", EventLogEntryType.Error, false);
            CSafeFileLog.ArchiveOldLogs();
            CSafeLog.Dispose();
            return 0;
        }
    }
}
