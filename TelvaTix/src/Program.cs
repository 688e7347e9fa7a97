/*
 * Installs packages, rewrites XML config files and removes unpacked setup files, choosing one of
 * these by the first command-line argument. Main compares that argument with fixed mode strings
 * and hands off to a helper. The install modes unpack a zip from the current directory with
 * UnzipFile, run a program from the unpacked folder, wait for it to exit and then call the
 * matching Delete method. The update modes each load one XML file, change attribute or element
 * values in memory and write the document back over the same file. Failures are reported in a
 * message box rather than by exit code.
 */
using ICSharpCode.SharpZipLib.Zip;
using SWKeyManagerLight;
using System;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Xml;

namespace TelvaTix
{
    /// <summary>
    /// Holds no instance state: every member is static, and the constants below are the only values
    /// shared between methods.
    /// </summary>
    class Program
    {
        // Constants
        private const string FILENAME_GXSDDAT = "gxsd.dat";
        /// <summary>
        /// Read only by UpdatePublishVersion, which joins it to the directory passed on the command
        /// line.
        /// </summary>
        private const string FILENAME_APPCONFIG = @"AppStart.exe.config";
        /// <summary>
        /// Read only by UpdateLog, which joins it to the directory passed on the command line.
        /// </summary>
        private const string FILENAME_LOGMANAGERCONFIG = @"LogManagerConfig.xml";
        private const string APPNAME = "GXInstaller"; // Application name used for error messages

        /// <summary>
        /// Modes are checked in order and compared case-sensitively, and each matching branch ends
        /// the program. An unknown mode falls through every check and exits without doing anything.
        /// </summary>
        static void Main(string[] args)
        {
            string sFile;

            // First argument defines mode
            if (args.Length == 0)
            {
                // No arguments, nothing to do here
                return;
            }

            // Install Gx32
            if (args[0] == "x86") 
            {
                sFile = "setupx86.zip";

                // Unzip file
                try
                {
                    // Unzipping sits inside the try, so a missing zip is reported in the message
                    // box instead of ending the program. All paths resolve against the current
                    // directory.
                    UnzipFile(sFile);
                    Process oProcess = new Process();
                    ProcessStartInfo oProcessStartInfo = new ProcessStartInfo();

                    // The executable path is absolute, while WorkingDirectory is relative. Both
                    // assume the zip unpacked a setupx86 folder into the current directory.
                    oProcessStartInfo.FileName = Environment.CurrentDirectory + @"\setupx86\setup32.exe";
                    oProcessStartInfo.Arguments = "-b";
                    oProcessStartInfo.WorkingDirectory = "setupx86";
                    oProcess.StartInfo = oProcessStartInfo;
                    oProcess.Start();
                    // Waiting for the setup to exit keeps DeleteFilesx86 from removing files the
                    // setup is still using.
                    oProcess.WaitForExit();
                }
                catch (Exception oException)
                {
                    // Cleanup after this catch runs whether or not the install failed.
                    MessageBox.Show(string.Format("Failed to install {0}. {1}", sFile, oException.Message), APPNAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

                // Delete unpacked files
                DeleteFilesx86();

                return;
            }

            // Install Gx64
            if (args[0] == "x64") 
            {
                sFile = "setupx64.zip";

                // Unzip file
                try
                {
                    UnzipFile(sFile);
                    Process oProcess = new Process();
                    ProcessStartInfo oProcessStartInfo = new ProcessStartInfo();

                    // Same steps as the x86 branch, using the setupx64 folder and setup64.exe.
                    oProcessStartInfo.FileName = Environment.CurrentDirectory + @"\setupx64\setup64.exe";
                    oProcessStartInfo.Arguments = "-b";
                    oProcessStartInfo.WorkingDirectory = "setupx64";
                    oProcess.StartInfo = oProcessStartInfo;
                    oProcess.Start();
                    oProcess.WaitForExit();
                }
                catch (Exception oException)
                {
                    MessageBox.Show(string.Format("Failed to install {0}. {1}", sFile, oException.Message), APPNAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

                // Delete unpacked files
                DeleteFilesx64();

                return;
            }

            // Update gxsd.dat
            if (args[0] == "updategxsddat")
            {
                UpdateGxsdDat();

                return;
            }

            // Update log directory
            if (args[0] == "updatelog")
            {
                // Three parameters are expected, number three is optional
                UpdateLog(args.Length > 1 ? args[1] : string.Empty, args.Length > 2 ? args[2] : "AppStart");

                return;
            }

            // Update publish version
            if (args[0] == "updatepublishversion")
            {
                // Argument order is version first, then directory. A missing directory defaults to
                // a single space here, while UpdateLog defaults to an empty string.
                UpdatePublishVersion(args.Length > 1 ? args[1] : string.Empty, args.Length > 2 ? args[2] : " ");

                return;
            }

            // Install cmanpr 7.106
            // A mode ending with "_32" installs the 32-bit package, any other the 64-bit package
            if (args[0].StartsWith("cmanpr7106latin")) 
            {
                // This branch has no try/catch, so an exception from unzipping or starting the
                // process leaves Main without a message box and without reaching
                // DeleteFilesLatin106.
                sFile = "cmanpr-7.106-latin.zip";

                // Unzip file
                UnzipFile(sFile);

                Process oProcess = new Process();
                ProcessStartInfo oProcessStartInfo = new ProcessStartInfo();

                // For example, mode "cmanpr7106latin_32" starts the w32 file, while
                // "cmanpr7106latin" or "cmanpr7106latin_64" starts the w64 file.
                if (args[0].EndsWith("_32"))
                {
				    oProcessStartInfo.FileName = Environment.CurrentDirectory + @"\cmanpr-7.106-latin\cmanpr-7.2.7.106-w32-latin.ars";
                }
                else
                {
                    oProcessStartInfo.FileName = Environment.CurrentDirectory + @"\cmanpr-7.106-latin\cmanpr-7.2.7.106-w64-latin.ars";
                }

                oProcessStartInfo.WorkingDirectory = "cmanpr-7.106-latin";
                oProcess.StartInfo = oProcessStartInfo;
                oProcess.Start();
                oProcess.WaitForExit();

                // Runs only after the started process has exited.
                DeleteFilesLatin106();
            }
        }

        /// <summary>
        /// Points every log4net appender's file attribute at a log under the common application
        /// data folder. With an empty pisAppDir, Path.Combine yields just the file name, so the
        /// config is read from the current directory.
        /// </summary>
        private static void UpdateLog(string pisAppDir, string pisAppShortName)
        {
            // Variables
            string sXPath = "/log4net";
            XmlNodeList oNodes = null;
            XmlTextWriter oWriter = null;
            string sLogManagerConfigPath = Path.Combine(pisAppDir, FILENAME_LOGMANAGERCONFIG);

            try
            {
                // Resolved before the document is loaded, so every appender gets the same base
                // folder.
                string programData = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
                {
                    // Load document
                    XmlDocument oDoc = new XmlDocument();
                    oDoc.Load(sLogManagerConfigPath);

                    string sXPathFull;
                    // Log file for trace messages maintained by aspect
                    sXPathFull = sXPath + "/appender/file/@value";
                    oNodes = oDoc.SelectNodes(sXPathFull);

                    // Backslashes and colons become underscores so the name fits in one folder
                    // segment. For example, "C:\Apps\Foo" becomes "C__Apps_Foo", giving
                    // ...\C__Apps_Foo\Logs\AppStart.log.
                    string sAppShortName = pisAppShortName.Replace(@"\", "_").Replace(":", "_");

                    for (int i = 0; i < oNodes.Count; i++)
                    {
                        // Every matched appender gets the same path. The log file name stays
                        // AppStart.log whatever short name is passed; only the folder changes. If
                        // no node matches, nothing changes, but the file is still rewritten.
                        oNodes[i].Value = Path.Combine(Path.Combine(programData, string.Format(@"{0}\Logs", sAppShortName)), @"AppStart.log");
                    }

                    // Write to file
                    oWriter = new XmlTextWriter(sLogManagerConfigPath, null);
                    // The writer is opened only after Load succeeded, so a missing or malformed
                    // config is reported without the file being truncated. A null encoding makes
                    // XmlTextWriter write UTF-8.
                    oWriter.Formatting = System.Xml.Formatting.Indented;
                    oWriter.Indentation = 3;
                    oDoc.Save(oWriter);
                }
            }
            catch (Exception oException)
            {
                // The message shows only the base XPath, not the full attribute path.
                MessageBox.Show(string.Format("An error occured while writing file {0} ({1}): {2}", sLogManagerConfigPath, sXPath, oException.Message), APPNAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            finally
            {
                // Close
                if (oWriter != null)
                {
                    // Runs on success and also after the catch's return, so the file handle is
                    // released either way.
                    oWriter.Close();
                    oWriter = null;
                }
            }
        }

        /// <summary>
        /// Stores the given version, encoded, as the PublishVersion setting in the application
        /// config under pisAppDir.
        /// </summary>
        private static void UpdatePublishVersion(string pisVersion, string pisAppDir)
        {
            // Variables
            string sAppConfigFile = Path.Combine(pisAppDir, FILENAME_APPCONFIG);
            XmlNodeList oNodes = null;
            XmlTextWriter oWriter = null;

            try
            {
                {
                    XmlDocument oAppConfigDoc = new XmlDocument();
                    {
                        oAppConfigDoc.Load(sAppConfigFile);

                        // Encode string to Base32CrockFord
                        CzBase32Encoder oEncoder = new CzBase32Encoder();
                        // The version string is turned into UTF-8 bytes before encoding, so the
                        // stored value is the encoder's output for those bytes.
                        string sPublishVersionBase32CrockFord = oEncoder.Encode(Encoding.UTF8.GetBytes(pisVersion));

                        // File AppStart.exe.config
                        string sXPath = "/configuration/applicationSettings/AppStart.Properties.Settings/setting";
                        oNodes = oAppConfigDoc.SelectNodes(sXPath);
                        for (int i = 0; i < oNodes.Count; i++)
                        {
                            // Matches on the first attribute of each setting element, so the
                            // setting name must be the element's first attribute for the match to
                            // work.
                            if (oNodes[i].Attributes[0].Value == "PublishVersion")
                            {
                                // Replacing InnerXml drops any existing children of the setting
                                // and leaves a single value element.
                                oNodes[i].InnerXml = string.Format(@"<value>{0}</value>", sPublishVersionBase32CrockFord);
                                // Only the first matching setting is updated.
                                break;
                            }
                        }

                        // Write to file
                        oWriter = new XmlTextWriter(sAppConfigFile, null);
                        // The file is rewritten even when no PublishVersion setting was found; it
                        // is then only reformatted.
                        oWriter.Formatting = System.Xml.Formatting.Indented;
                        oWriter.Indentation = 3;
                        oAppConfigDoc.Save(oWriter);
                    }
                }
            }
            catch (Exception oException)
            {
                MessageBox.Show(string.Format("An error occured while writing file {0}: {1}", sAppConfigFile, oException.Message), APPNAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            finally
            {
                // Close
                if (oWriter != null)
                {
                    oWriter.Close();
                    oWriter = null;
                }
            }
        }

        /// <summary>
        /// Finds gxsd.dat in one of four candidate folders and sets a fixed list of attribute
        /// values under /gxproperty/default/cpd.
        /// </summary>
        private static void UpdateGxsdDat()
        {
            // Variables
            string sXPath = "/gxproperty/default/cpd";
            string sXPathFull;
            XmlNode oNode = null;
            XmlTextWriter oWriter = null;
            string sFilename1 = Path.Combine(Environment.GetEnvironmentVariable("ALLUSERSPROFILE") + @"\Application Data\gx", FILENAME_GXSDDAT);
            string sFilename2 = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + @"\gx", FILENAME_GXSDDAT);
            string sFilename3 = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + @"\Application Data\gx", FILENAME_GXSDDAT);
            string sFilename4 = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.System) + @"\gx", FILENAME_GXSDDAT);
            // Candidates are tried in the order 1 to 4, and the first existing file wins.
            string sFilenameGxSd = sFilename1;

            if (!File.Exists(sFilenameGxSd))
            {
                sFilenameGxSd = sFilename2;
            }

            if (!File.Exists(sFilenameGxSd))
            {
                sFilenameGxSd = sFilename3;
            }

            if (!File.Exists(sFilenameGxSd))
            {
                sFilenameGxSd = sFilename4;
            }

            if (!File.Exists(sFilenameGxSd))
            {
                // There is no return here, so when none of the files exists the code goes on. Load
                // then throws, and the catch shows a second message.
                MessageBox.Show(string.Format("File not found: {0}.\r\nPath1: {1}\r\nPath2: {2}\r\nPath3: {3}\r\nPath4: {4}", FILENAME_GXSDDAT, sFilename1, sFilename2, sFilename3, sFilename4), APPNAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            try
            {
                XmlDocument oDoc = new XmlDocument();
                oDoc.Load(sFilenameGxSd);
                sXPathFull = sXPath + "/capture/priority/@value";
                // SelectSingleNode returns null for a missing element or attribute. The next
                // assignment then throws, the catch reports it, and the file is left untouched.
                oNode = oDoc.SelectSingleNode(sXPathFull);
                oNode.Value = "-1";
                sXPathFull = sXPath + "/trigger/dt1/@value";
                oNode = oDoc.SelectSingleNode(sXPathFull);
                oNode.Value = "2000";
                sXPathFull = sXPath + "/trigger/dt2/@value";
                oNode = oDoc.SelectSingleNode(sXPathFull);
                oNode.Value = "1000";
                sXPathFull = sXPath + "/trigger/n1/@value";
                oNode = oDoc.SelectSingleNode(sXPathFull);
                oNode.Value = "3";
                sXPathFull = sXPath + "/trigger/n2/@value";
                oNode = oDoc.SelectSingleNode(sXPathFull);
                oNode.Value = "2";
                sXPathFull = sXPath + "/recognize/maxplates/@value";
                oNode = oDoc.SelectSingleNode(sXPathFull);
                oNode.Value = "1";
                sXPathFull = sXPath + "/recognize/window/@value";
                oNode = oDoc.SelectSingleNode(sXPathFull);
                oNode.Value = "0,0,0,0";
                sXPathFull = sXPath + "/recognize/name1/@value";
                oNode = oDoc.SelectSingleNode(sXPathFull);
                oNode.Value = "default";
                sXPathFull = sXPath + "/recognize/name2/@value";
                oNode = oDoc.SelectSingleNode(sXPathFull);
                oNode.Value = "-";
                sXPathFull = sXPath + "/recognize/mode/@value";
                oNode = oDoc.SelectSingleNode(sXPathFull);
                oNode.Value = "0";
                sXPathFull = sXPath + "/recognize/priority/@value";
                oNode = oDoc.SelectSingleNode(sXPathFull);
                // All eleven values are set in memory. Nothing is written unless every one of the
                // paths exists.
                oNode.Value = "1";
                // Write to file
                oWriter = new XmlTextWriter(sFilenameGxSd, null);
                // The writer truncates and rewrites the file only after all edits succeeded.
                oWriter.Formatting = System.Xml.Formatting.Indented;
                oWriter.Indentation = 3;
                oDoc.Save(oWriter);
            }
            catch (Exception oException)
            {
                // The message shows only the base XPath, so it does not tell which of the eleven
                // paths failed.
                MessageBox.Show(string.Format("An error occured while writing gxsd file {0} ({1}): {2}", sFilenameGxSd, sXPath, oException.Message), APPNAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            finally
            {
                // Close
                if (oWriter != null)
                {
                    oWriter.Close();
                    oWriter = null;
                }
            }
        }

        /// <summary>
        /// Unpacks zipped file in current directory
        /// </summary>
        /// <param name="sName"></param>
        private static void UnzipFile(string sName)
        {
            // Extracts every entry relative to the current directory, in archive order.
            using (ZipInputStream s = new ZipInputStream(File.OpenRead(sName)))
            {
                ZipEntry theEntry;
                while ((theEntry = s.GetNextEntry()) != null)
                {
                    string directoryName = Path.GetDirectoryName(theEntry.Name);
                    string fileName = Path.GetFileName(theEntry.Name);

                    // Create directory
                    if (directoryName.Length > 0)
                    {
                        // Creates the entry's folder, including parent folders, and does nothing
                        // if it already exists.
                        Directory.CreateDirectory(directoryName);
                    }

                    // Create file
                    if (fileName != String.Empty)
                    {
                        // File.Create overwrites an existing file of the same name. Entries with
                        // an empty file name are folder entries and only create their directory.
                        using (FileStream streamWriter = File.Create(theEntry.Name))
                        {

                            int size = 2048;
                            byte[] data = new byte[2048];
                            while (true)
                            {
                                // Read returns 0 at the end of the current entry, which ends the
                                // copy loop for that file.
                                size = s.Read(data, 0, data.Length);
                                if (size > 0)
                                {
                                    streamWriter.Write(data, 0, size);
                                }
                                else
                                {
                                    break;
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Deletes installation files in current directory and deletes directory as well.
        /// </summary>
        private static void DeleteFilesx86()
        {
            try
            {
                // Lists only the files directly in setupx86; files in subfolders are not deleted.
                string[] oSetupFiles = Directory.GetFiles("setupx86");
                for (int i = 0; i < oSetupFiles.Length; i++)
                {
                    File.Delete(oSetupFiles[i]);
                }
                // A non-recursive delete throws if subfolders remain. The empty catch swallows
                // this, so the folder may stay behind without any report.
                Directory.Delete("setupx86");
            }
            catch { }
        }

        /// <summary>
        /// Deletes installation files in current directory and deletes directory as well.
        /// </summary>
        private static void DeleteFilesx64()
        {
            try
            {
                // Same steps as DeleteFilesx86, applied to the setupx64 folder.
                string[] oSetupFiles = Directory.GetFiles("setupx64");
                for (int i = 0; i < oSetupFiles.Length; i++)
                {
                    File.Delete(oSetupFiles[i]);
                }
                Directory.Delete("setupx64");
            }
            catch { }
        }

        /// <summary>
        /// Deletes installation files of cmanpr 7.106 in current directory and deletes directory as well.
        /// </summary>
        private static void DeleteFilesLatin106()
        {
            try
            {
                // Paths are relative to the folder unpacked from the zip. The first failing delete
                // skips all later ones, because the catch is empty.
                File.Delete(Path.Combine("cmanpr-7.106-latin", "cmanpr-7.2.7.106-w32-latin.ars"));
                File.Delete(Path.Combine("cmanpr-7.106-latin", "cmanpr-7.2.7.106-w64-latin.ars"));
                // Subfolders are deleted recursively, unlike the top-level files, which are named
                // one by one above.
                Directory.Delete(Path.Combine("cmanpr-7.106-latin", "latin"), true);
                Directory.Delete(Path.Combine("cmanpr-7.106-latin", "w32"), true);
                Directory.Delete(Path.Combine("cmanpr-7.106-latin", "w64"), true);
                // A non-recursive delete, so it succeeds only when the earlier steps left the
                // folder empty.
                Directory.Delete("cmanpr-7.106-latin");
            }
            catch { }
        }
    }
}
