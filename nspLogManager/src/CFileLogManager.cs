/*
 * Appends entries to one text log file per day and compresses finished days into gzip files in an
 * archive directory, deleting each original. Construction resolves both directories, falling back
 * to the application startup path, and creates them. If yesterday's log still exists, construction
 * then starts a background thread to archive it. WriteLog detects a day change by comparing the
 * current file name with the last one it wrote, and archives the previous file on a new thread.
 * Every archive and archive-cleanup job runs on its own thread, is serialized by a single static
 * lock and silently drops its own exceptions.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Threading;
using System.Windows.Forms;


namespace nspLogManager
{
    public class CFileLogManager
    {
        private const string DEFAULT_SUBDIR_LOGARCHIVE = "LogArchive";
        private const string EXTENSION_LOGFILE = "log";
        private const string EXTENSION_ARCHIVEDLOGFILE = "gz";
        private const string PREFIX_LOGFILE_DEFAULT = "Log_";

        /// <summary>
        /// Static, so archive and delete jobs started by different instances in the same process
        /// also wait for each other.
        /// </summary>
        private static object oArchiveLock = new object();

        private string sMDestinationDir = string.Empty;
        private string sMArchiveDir = string.Empty;

        private string sMLastErrorMessage = string.Empty;
        /// <summary>
        /// Full path of the file this instance last wrote to. It stays empty until the first
        /// successful write and is used to notice that the date has rolled over.
        /// </summary>
        private string sMLastUsedLogFile = string.Empty;
        private string sLogFilePrefix = PREFIX_LOGFILE_DEFAULT;

        /// <summary>
        /// The integer value of the type is written as the first field of every entry.
        /// </summary>
        public enum ELogEntryType
        {
            Information = 0,
            Warning = 1,
            Error = 2
        }

        public CFileLogManager()
            : this(string.Empty, string.Empty, string.Empty)
        {
        }

        public CFileLogManager(string pisDestinationDir, string pisArchiveDir)
            : this(pisDestinationDir, pisArchiveDir, string.Empty)
        {
        }

        public CFileLogManager(string pisDestinationDir, string pisArchiveDir, string pisLogFilePrefix)
        {
            // A trailing backslash is enforced so that file names can be appended by plain string
            // concatenation.
            this.sMDestinationDir = (!string.IsNullOrEmpty(pisDestinationDir)) ? pisDestinationDir : Application.StartupPath;
            if (!this.sMDestinationDir.EndsWith("\\"))
            {
                this.sMDestinationDir = this.sMDestinationDir + "\\";
            }

            // The default archive location is a LogArchive folder under the startup path.
            this.sMArchiveDir = (!string.IsNullOrEmpty(pisArchiveDir)) ? pisArchiveDir : Path.Combine(Application.StartupPath, CFileLogManager.DEFAULT_SUBDIR_LOGARCHIVE);
            if (!this.sMArchiveDir.EndsWith("\\"))
            {
                this.sMArchiveDir = this.sMArchiveDir + "\\";
            }

            if (!string.IsNullOrEmpty(pisLogFilePrefix))
            {
                this.sLogFilePrefix = pisLogFilePrefix;
            }

            try
            {
                if (!Directory.Exists(this.sMDestinationDir))
                {
                    Directory.CreateDirectory(this.sMDestinationDir);
                }
            }
            catch (Exception eX)
            {
                throw new Exception(string.Format("Could not create log destination directory {0}. Reason: {1}", this.sMDestinationDir, eX.Message), eX);
            }

            try
            {
                if (!Directory.Exists(this.sMArchiveDir))
                {
                    Directory.CreateDirectory(this.sMArchiveDir);
                }
            }
            catch (Exception eX)
            {
                throw new Exception(string.Format("Could not create log archive directory {0}. Reason: {1}", this.sMArchiveDir, eX.Message), eX);
            }

            // With the default prefix this is Log_ followed by yesterday's yyyyMMdd and .log. It
            // is handled here because WriteLog only detects rollovers between its own writes.
            string sLastDayLogFile = this.sMDestinationDir + this.genLogFileName(DateTime.Now.Date.AddDays(-1.0));

            if (File.Exists(sLastDayLogFile))
            {
                // The thread is not joined, so the constructor returns while archiving may still
                // be running.
                Thread thrT = new Thread(new ParameterizedThreadStart(this.archiveThread));
                thrT.Start(sLastDayLogFile);
            }
        }

        public string GetLastErrorMessage()
        {
            return this.sMLastErrorMessage;
        }

        public void ArchiveOldLogs()
        {
            Thread thrT = new Thread(new ParameterizedThreadStart(this.archiveThread));
            // An empty string puts archiveThread into archive-all mode, which compresses every
            // .log in the destination directory except today's.
            thrT.Start(string.Empty);
        }

        public void ArchiveDailyLog(DateTime pidtDay)
        {
            string sLastDayLogFile = this.sMDestinationDir + this.genLogFileName(pidtDay);

            if (File.Exists(sLastDayLogFile))
            {
                Thread thrT = new Thread(new ParameterizedThreadStart(this.archiveThread));
                thrT.Start(sLastDayLogFile);
            }
        }

        /// <summary>
        /// The cutoff is today's midnight minus the given days. With 30, archives last written
        /// before midnight 30 days ago are deleted.
        /// </summary>
        public void DeleteObsoletedArchiveLogs(int piiObsoletionDays)
        {
            this.DeleteObsoletedArchiveLogs(DateTime.Now.Date.Subtract(new TimeSpan(piiObsoletionDays, 0, 0, 0)));
        }

        /// <summary>
        /// Age is judged by the .gz file's last write time, which is when it was archived, not the
        /// day the log covers.
        /// </summary>
        public void DeleteObsoletedArchiveLogs(DateTime pidtDeleteFilesOlderThan)
        {
            Thread thrT = new Thread(new ParameterizedThreadStart(this.archiveDeleterThread));
            thrT.Start(pidtDeleteFilesOlderThan);
        }

        public bool WriteLog(string pisLogMessage, ELogEntryType pieLogEntryType)
        {
            this.sMLastErrorMessage = string.Empty;
            bool blnResult = true;

            string sLogFile = this.sMDestinationDir + this.genLogFileName();

            try
            {
                // Each line has the form "type;yyyy-MM-dd HH:mm:ss;message" ending in CRLF. A
                // Warning entry, for example, starts with "1;". The message is written as given.
                string sEntry = string.Format("{0};{1};{2}\r\n", ((int)pieLogEntryType).ToString(), DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), pisLogMessage);

                File.AppendAllText(sLogFile, sEntry);

                // Runs only after the new entry is already in the new day's file. The first write
                // of an instance never triggers this, because sMLastUsedLogFile is still empty.
                if ((!string.IsNullOrEmpty(this.sMLastUsedLogFile)) && (sLogFile != this.sMLastUsedLogFile))
                {
                    Thread thrT = new Thread(new ParameterizedThreadStart(this.archiveThread));
                    thrT.Start(this.sMLastUsedLogFile);
                }

                // Reached only when the append succeeded, because an exception skips this line.
                this.sMLastUsedLogFile = sLogFile;
            }
            catch (Exception eX)
            {
                blnResult = false;
                this.sMLastErrorMessage = string.Format("Could not write log file {0}. Reason: {1}", sLogFile, eX.Message);
            }

            return blnResult;
        }

        private void archiveThread(object pioData)
        {
            // Null or non-string data becomes empty, which selects archive-all mode.
            string sFileToArchive = pioData as string;

            if (sFileToArchive == null)
            {
                sFileToArchive = string.Empty;
            }

            // In single-file mode, a file that is already gone ends the job before the lock is
            // taken.
            if ((!string.IsNullOrEmpty(sFileToArchive)) && (!File.Exists(sFileToArchive)))
            {
                return;
            }

            bool blnArchiveAll = string.IsNullOrEmpty(sFileToArchive);

            Monitor.Enter(CFileLogManager.oArchiveLock);

            try
            {
                string[] sFilesToArchive;

                if (blnArchiveAll)
                {
                    sFilesToArchive = Directory.GetFiles(this.sMDestinationDir, "*." + EXTENSION_LOGFILE, SearchOption.TopDirectoryOnly);
                }
                else
                {
                    sFilesToArchive = new string[1] { sFileToArchive };
                }

                // Any exception ends the whole batch silently, so files not yet processed stay in
                // place until a later archive run.
                foreach (string sF in sFilesToArchive)
                {
                    if (blnArchiveAll)
                    {
                        // Today's file is matched by name and skipped so that the active log is
                        // not compressed.
                        if (sF.Contains(this.genLogFileName(DateTime.Now.Date)))
                        {
                            continue;
                        }
                    }

                    // Checked again because an earlier job holding the lock may already have
                    // archived and deleted this file.
                    if (!File.Exists(sF))
                    {
                        continue;
                    }

                    // The archive keeps the original name and adds .gz, for example
                    // Log_yyyyMMdd.log.gz. File.Create overwrites any existing archive of that
                    // name.
                    string sArchiveFileName = this.sMArchiveDir + Path.GetFileName(sF) + "." + EXTENSION_ARCHIVEDLOGFILE;

                    FileInfo fiToDeflate = new FileInfo(sF);

                    using (FileStream fstInStream = fiToDeflate.OpenRead())
                    {
                        using (FileStream fstOutStream = File.Create(sArchiveFileName))
                        {
                            using (GZipStream gzsZip = new GZipStream(fstOutStream, CompressionMode.Compress))
                            {
                                byte[] baBuff = new byte[4096];
                                int iBytesRead = 0;

                                // Copies in 4096-byte chunks until Read returns 0 at end of file.
                                while ((iBytesRead = fstInStream.Read(baBuff, 0, baBuff.Length)) != 0)
                                {
                                    gzsZip.Write(baBuff, 0, iBytesRead);
                                }
                            }
                        }
                    }

                    // The original is deleted only after all three streams are disposed, which
                    // writes out the rest of the gzip data first.
                    File.Delete(sF);
                }
            }
            catch { }
            finally
            {
                Monitor.Exit(CFileLogManager.oArchiveLock);
            }
        }

        private void archiveDeleterThread(object pioData)
        {
            // These early returns happen before the lock, so a missing archive directory never
            // blocks other jobs.
            if (string.IsNullOrEmpty(this.sMArchiveDir))
            {
                return;
            }

            if (!Directory.Exists(this.sMArchiveDir))
            {
                return;
            }

            Monitor.Enter(CFileLogManager.oArchiveLock);

            try
            {
                // The cast needs a DateTime. DeleteObsoletedArchiveLogs is the only caller shown
                // and always passes one.
                DateTime dtCutOff = (DateTime)pioData;
                // The *.log.gz pattern matches only files named in the way archiveThread creates
                // them.
                string[] sFilesToDelete = Directory.GetFiles(this.sMArchiveDir, "*." + EXTENSION_LOGFILE + "." + EXTENSION_ARCHIVEDLOGFILE, SearchOption.TopDirectoryOnly);

                foreach (string sF in sFilesToDelete)
                {
                    if (File.Exists(sF) && (File.GetLastWriteTime(sF) < dtCutOff))
                    {
                        // Each delete has its own try, so a file that cannot be deleted does not
                        // stop the rest of the batch.
                        try
                        {
                            File.Delete(sF);
                        }
                        catch { }
                    }
                }
            }
            catch { }
            finally
            {
                Monitor.Exit(CFileLogManager.oArchiveLock);
            }
        }

        private string genLogFileName()
        {
            return this.genLogFileName(DateTime.Now);
        }

        private string genLogFileName(DateTime pidtDate)
        {
            // Produces the prefix, eight date digits and .log, for example Log_ plus yyyyMMdd plus
            // .log. The time of day is ignored.
            return string.Format("{0}{1}.{2}", this.sLogFilePrefix, pidtDate.ToString("yyyyMMdd"), EXTENSION_LOGFILE);
        }
    }
}
