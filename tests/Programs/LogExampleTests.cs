/*
 * Runs LogExample.exe on a fresh temp folder that already holds a log named for yesterday. It then
 * checks today's log lines, the gzip archive of yesterday's file and the event log files Mono
 * writes under the folder.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using Xunit;

namespace Tests.Programs
{
    public class LogExampleTests
    {
        [Fact]
        public void WritesDailyLogEventLogAndArchivesEarlierDays()
        {
            string sDir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "logexample-" + Guid.NewGuid().ToString("N"))).FullName;
            // Daily logs are named Example_ plus the date as yyyyMMdd, so this name marks the file
            // as an earlier day's log.
            string sYesterday = "Example_" + DateTime.Now.Date.AddDays(-1).ToString("yyyyMMdd") + ".log";
            File.WriteAllText(Path.Combine(sDir, sYesterday), "0;2000-01-01 00:00:00;old\r\n");
            // Mono keeps the event log in files; point it into the test's folder.
            Environment.SetEnvironmentVariable("MONO_EVENTLOG_TYPE", "local:" + Path.Combine(sDir, "events"));

            Assert.Equal(0, TestHost.Run("LogExample.exe", "\"" + sDir + "\"", out string sOut));

            string[] asLines = File.ReadAllLines(Path.Combine(sDir, "Example_" + DateTime.Now.ToString("yyyyMMdd") + ".log"));
            // Today's file must hold exactly three lines, starting with 0;, 1; and 2; in that
            // order, checked by their first two characters.
            Assert.Equal(new[] { "0;", "1;", "2;" }, asLines.Select(s => s.Substring(0, 2)));
            Assert.EndsWith(";Disk almost full [Function: Main]", asLines[1]);
            Assert.False(File.Exists(Path.Combine(sDir, sYesterday)));
            // The old file is gone, and its content survives unchanged in LogArchive under its old
            // name plus .gz.
            using (GZipStream oZip = new GZipStream(File.OpenRead(Path.Combine(sDir, "LogArchive", sYesterday + ".gz")), CompressionMode.Decompress))
            {
                Assert.Equal("0;2000-01-01 00:00:00;old\r\n", new StreamReader(oZip).ReadToEnd());
            }
            // The event files under the folder are joined into one text, so the checks do not
            // depend on how the entries are split across files.
            string sEvents = string.Concat(Directory.GetFiles(Path.Combine(sDir, "events"), "*", SearchOption.AllDirectories).Select(File.ReadAllText));
            Assert.Contains("Example started", sEvents);
            Assert.DoesNotContain("Barrier did not open", sEvents);
            Directory.Delete(sDir, true);
        }
    }
}
