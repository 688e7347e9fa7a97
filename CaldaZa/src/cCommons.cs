/*
 * Static configuration and helper routines shared across the application. Most members are
 * process-wide constants or mutable settings that other code reads and writes directly, including
 * the single cParkitHelper instance. ReadAndSetLogDirectory reads the log directory from the
 * logging XML file and derives the perf-log folders from it. The remaining helpers convert between
 * images and byte arrays, play a sound file on the calling thread or the thread pool, and check a
 * login against tblUser by comparing SHA-1 hashes.
 */
using System;
using System.Globalization;
using System.Threading;
using System.Data;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Net;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using System.Xml;

namespace CaldaZa
{
    public static class cCommons
    {
        #region  SDF Database Commons
        public const int DB_MAXSIZE = 4091; // 4091 = max 4GB for MsSql Server CE 4.0, btw. Need to find out the limit for MsSql Server CE 3.5
        public const string DB_FILENAME = @"AppDbCE.sdf";
        #endregion
        #region Misc Commons
        public static string APP_DISPLAYNAME = "AppStart";

        public const int EVENTHANDLE_IDX_EXIT = 0;
        public const int EVENTHANDLE_IDX_DOWORK = 1;

        public const int LANEVIEWER_MAXEVENTSNUM = 10;  // max number of rows in lane viewer (multiplied by number of cameras in a grid), used in cLaneViewer
        public const int TRIGGERPIC_OBSOLETED_MS = 1500; // ms - time limit for receiving results from ALPR server; anything that exceeds this time shoudl be dumped and while tring to open location for existing letterbox, picture should not be later old than TimeNow - TRIGGERPIC_OBSOLETED_MS
        public static int BarrierOpenSleep = 0;
        public static int PlateRepeatTime = 0;

        public static readonly int EVENTCURRENT_DELETEOBSOLETED_MINEVENTNUM = 20;
        public static readonly int EVENTCURRENT_DELETEOBSOLETED_TIMERINTERVAL = 60000;
        public static int LIVEIMAGE_SLEEP_MS = 200;

        public const int PARKIT_TRIGGER_LISTENER_BASEPORT = 8080;
        /// <summary>
        /// One shared instance for the whole process; the cSpotData constructors reserve listener
        /// ports on it for TI cameras.
        /// </summary>
        public static cParkitHelper oParkITHelper = new cParkitHelper();

        public static short LETUGOAPPID = 20;
        public static bool DebugImageSave = false;
        public static bool ExportInProgress = false;
        public static System.Resources.ResourceManager rmAppStart = null;
        public static bool FullHD;
        public static string PublishVersion = string.Empty;

        public static bool LiveFeedOn = true;
        public static uint LiveFeedSignalLostNotificationSeconds = 30;
        public static uint LiveFeedLimitFPS2Cameras = 10;
        public static uint LiveFeedLimitFPS3Cameras = 6;
        public static uint LiveFeedLimitFPS4Cameras = 4;

        /// <summary>
        /// Parsed with the invariant culture so the sentinel is the same under any system locale.
        /// </summary>
        public static readonly DateTime DATETIME_NOTSET = DateTime.Parse("1900-01-01", CultureInfo.InvariantCulture);

        internal const string LOGCONFIG_FILENAME = "LogManagerConfig.xml";

        #endregion
        #region LANE Network Transfer-specific Commons
        // client (LANE 2012) side
        public const string LISTENERIP_NOTSET = @"0.0.0.0";
        /// <summary>
        /// Starts at the "not set" address, which IPAddress.Parse turns into the all-zero IPv4
        /// address.
        /// </summary>
        public static IPAddress RSOSRVListenerIPAddress = IPAddress.Parse(LISTENERIP_NOTSET);
        public static int RSOSRVListenerPort = 0;
        public static bool RSOSRVOn = false;

        public static int ParkITTriggerPictureGapMS = 5;
        public static int ParkITTriggerPictureNum = 2;  // overriden by frmMain
        public static uint ParkITGetResultTimeout = 2500;
        public static uint ParkITNewEventDelay = 500;

        #endregion
        #region Export/Import Commons
        public static bool PerfLogOn = false;

        public static uint GridRowLimit = 150;
        public const int ID_NOTSET = -1;

        public const int EXPORT_MINROWSPERFILE = 2500;
        public const int EXPORT_ALL_QUERYTOP = 10000;

        public const string EXPORTIMPORT_SPOT_REPLACE_SEMICOLON = "%semicolon%";
        public const string EXPORTIMPORT_SPOT_SEPARATOR_RECORD = ",";
        public const string EXPORTIMPORT_REPLACE_COMMA = @"%comma%";

        public const string EXPORTIMPORT_CALENDAR_SEPARATOR_FIELD = "-";
        public const string EXPORTIMPORT_CALENDAR_SEPARATOR_RECORD = ",";

        public const string EXPORTIMPORT_HEADER_PREFIX = "(Header) ";
        public const string EXPORTIMPORT_HEADER_FIELDNAME_CALENDAR = "CALENDAR";

        public const int EXPORTIMPORT_HEADER_V4_FIELDCOUNT = 14;
        public const int EXPORTIMPORT_HEADER_V5_FIELDCOUNT = 16;

        /// <summary>
        /// In the v4 header the spot is the last of 14 fields (0-based index 13). In v5 the type
        /// field takes index 13, which moves the spot to 14 and puts the calendar at 15, the last
        /// of 16 fields.
        /// </summary>
        public const int EXPORTIMPORT_HEADER_FIELDIDX_SPOT_V4 = 13;
        public const int EXPORTIMPORT_HEADER_FIELDIDX_SPOT_V5 = 14;
        public const int EXPORTIMPORT_HEADER_FIELDIDX_TYPE_V5 = 13;
        public const int EXPORTIMPORT_HEADER_FIELDIDX_CALENDAR_V5 = 15;

        public const string EXPORTIMPORT_HEADERFILENAME_POSTFIX = "header";

        public const int CAMERA_MAXANPR_PHYSLIMIT = 4 ; // physical limit (do not change)
        public const int CAMERA_MAXOVERVIEW_PERANPR = 2; // physical limit (do not change)
        private static int CameraMaxANPRBySWLic_private;
        /// <summary>
        /// The setter clamps the value to the physical limit: 6 is stored as 4, while 3 is stored
        /// as 3. Values at or below the limit, negatives included, are stored unchanged.
        /// </summary>
        public static int CameraMaxANPRBySWLic
        {
            get { return CameraMaxANPRBySWLic_private; }
            set { CameraMaxANPRBySWLic_private = (value <= CAMERA_MAXANPR_PHYSLIMIT ? value : CAMERA_MAXANPR_PHYSLIMIT); }
        }

        /// <summary>
        /// Derived from the clamped ANPR count, three cameras per ANPR: 4 ANPR cameras give 12, and
        /// 2 give 6.
        /// </summary>
        public static int CameraMaxAllBySWLic
        {
            get { return CameraMaxANPRBySWLic * (1 + 2); }
        }  // 1 ANPR + 2 overviews per ANPR
    
        #endregion
        #region CPD Dlg.
        public const int CPD_ADDIMAGE_SLEEP = 20;
        #endregion
        #region Aux methods/functions
        public static string LogDirectory = @".\Logs";
        public static string PerfLogDirectory = @".\Logs\PerfLog"; // will be transformed into abs. path by ReadAndSetLogDirectory()
        public static string PerfLogArchiveDirectory = @".\Logs\PerfLog"; // will be transformed into abs. path by ReadAndSetLogDirectory()
        public static uint ExportFileSplitRows = 1000;
        public static byte MaintenanceStartHour = 2;

        /// <summary>
        /// A null input yields a null image instead of an exception; any other array is decoded by
        /// ImageConverter into an Image.
        /// </summary>
        public static Image ByteArrayToImage(byte[] byteArray)
        {
            if (byteArray == null) return null;

            ImageConverter ic = new ImageConverter();
            return (Image)ic.ConvertFrom(byteArray);
        }

        // http://www.codeproject.com/Tips/415330/How-To-Convert-From-Image-To-ByteArray-And-Vice-Ve
        public static byte[] ImageToByteArray(Image piimgSource, ImageFormat pieImageFormat)
        {
            // The image is encoded into memory in the requested format and a copy of the buffer is
            // returned; the stream is disposed once the copy is taken.
            using (MemoryStream mss = new MemoryStream())
            {
                piimgSource.Save(mss, pieImageFormat);
                return mss.ToArray();
            }
        }
        public const string DISPLAY_NUMBERPLATE_NOTFOUND = "...";
        public const string PERFLOG_SUBDIR = @"PerfLog";
        public const string PERFLOG_SUBDIR_ARCHIVE = @"PerfLog\Archive";
        public const long USERID_NOTSET = -1;

        public static bool ForceLiveView = false;

        /// <summary>
        /// Call this before the perf-log paths are used, since it overwrites LogDirectory and both
        /// perf-log directories.
        /// </summary>
        public static void ReadAndSetLogDirectory()
        {      
            string sxmlPath = LOGCONFIG_FILENAME;
            try
            {
                // The path is built from the current working directory, not the executable folder,
                // so the result depends on where the process was started.
                sxmlPath = Path.Combine(Environment.CurrentDirectory, LOGCONFIG_FILENAME);
                XmlDocument doc = new XmlDocument();
                // With no resolver, loading does not fetch external DTDs or entities referenced by
                // the file.
                doc.XmlResolver = null;
                doc.Load(sxmlPath);
                XmlNodeList xmlAppenderList = doc.SelectNodes(@"/log4net/appender");
                foreach (XmlNode xmlAppender in xmlAppenderList)
                {
                    // Appenders are matched by a case-insensitive "APPSTART" name. An appender
                    // without a name attribute throws here, and that exception ends up in the
                    // message box below.
                    if (String.Compare(xmlAppender.Attributes["name"].Value, "APPSTART", true) == 0)
                    {
                        foreach (XmlNode xmlAppenderAtt in xmlAppender.ChildNodes)
                        {
                            if (String.Compare(xmlAppenderAtt.Name, "file", true) == 0)
                            {
                                // The directory part of the "file" child's value becomes
                                // LogDirectory. The break leaves only the inner loop, so if
                                // several appenders match, the last one wins.
                                LogDirectory = Path.GetDirectoryName(xmlAppenderAtt.Attributes["value"].Value);
                                break;
                            }
                        }
                    }
                }
            }
            catch(Exception e)
            {
                // On any failure LogDirectory keeps its previous value and the user is only
                // warned; the method still returns normally.
                MessageBox.Show(string.Format("Failed to read log parameters from {0}. {1}", sxmlPath, e.Message), APP_DISPLAYNAME, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            finally
            {
                // This runs on both success and failure, so the perf-log folders always follow the
                // current LogDirectory: ".\Logs" gives ".\Logs\PerfLog" and
                // ".\Logs\PerfLog\Archive".
                PerfLogDirectory = Path.Combine(LogDirectory, PERFLOG_SUBDIR);
                PerfLogArchiveDirectory = Path.Combine(LogDirectory, PERFLOG_SUBDIR_ARCHIVE);
            }
        }

        /// <summary>
        /// When pibAsync is true the call returns at once and playback runs on a thread-pool
        /// thread; otherwise the caller blocks until the sound ends. All exceptions are swallowed
        /// either way.
        /// </summary>
        public static void PlaySound(string pisSoundPath, bool pibAsync)

        {
            try
            {
                if (pibAsync)
                {
                    ThreadPool.QueueUserWorkItem(new WaitCallback(playSoundCallback), pisSoundPath);
                }
                else
                {
                    playSoundCallback(pisSoundPath);
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Any state that is not a non-empty string is ignored.
        /// </summary>
        private static void playSoundCallback(Object stateInfo)
        {
            // http://www.codeproject.com/Articles/21749/Playing-MP-3-Sounds-with-C
            try
            {
                string stemp = stateInfo as string;
                if (!string.IsNullOrEmpty(stemp))
                {
                    // Only SND_FILENAME is passed and SND_ASYNC is not, so the native call plays
                    // synchronously on whichever thread runs this callback.
                    PlaySoundExt(stemp, IntPtr.Zero, (int)SoundFlag.SND_FILENAME);
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Bit flags for the native PlaySound call; the shown code uses only SND_FILENAME.
        /// </summary>
        public enum SoundFlag
        {
            SND_APPLICATION = 0x80, /* look for application specific association */
            SND_ALIAS = 0x10000, /* name is a WIN.INI [sounds] entry */
            SND_ALIAS_ID = 0x110000, /* name is a WIN.INI [sounds] entry identifier */
            SND_ASYNC = 0x0001, /* play asynchronously */
            SND_SYNC = 0x0000, /* play synchronously (default) */
            SND_FILENAME = 0x00020000, /* name is a file name */
            SND_LOOP = 0x0008, /* loop the sound until next sndPlaySound */
            SND_MEMORY = 0x0004, /* lpszSoundName points to a memory file */
            SND_NODEFAULT = 0x0002, /* silence not default, if sound not found */
            SND_NOSTOP = 0x0010, /* don't stop any currently playing sound */
            SND_NOWAIT = 0x00002000, /* don't wait if the driver is busy */
            SND_PURGE = 0x0040, /* purge non-static events for task */
            SND_RESOURCE = 0x00040004  /* name is a resource name or atom */

        }

        /// <summary>
        /// Binds to the winmm PlaySound export under a different managed name, so it does not clash
        /// with the public PlaySound wrapper above.
        /// </summary>
        [DllImport("winmm.DLL", EntryPoint = "PlaySound", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
        private static extern bool PlaySoundExt(string strSound, IntPtr hModule, int dwFlags);

        /// <summary>
        /// Returns true and sets poiUserRight from usr_Right only when an active user
        /// (usr_Status=1) exists and the password hash matches. Every other path returns false with
        /// poiUserRight left at -1.
        /// </summary>
        public static bool GetUserRight(string pisUsername, string pisPassword, out int poiUserRight)
        {
            poiUserRight = -1;

            DataTable dtUsrData;
            Exception e;
            // A null username becomes empty, and each single quote is doubled before the value is
            // placed in the SQL literal, so O'Brien becomes O''Brien.
            string sSafeUsername = (pisUsername ?? string.Empty).Replace("'", "''");
            if (!CDBInterface.ExecSQLCommandToDataTable("select * from tblUser where usr_Login='" + sSafeUsername + "' and usr_Status=1", out dtUsrData, out e))
            { return false; } // do not report to user, silently go to a non-logged state
            // Only the first returned row is checked, so with duplicate logins the other rows are
            // never tried.
            if (dtUsrData.Rows.Count == 0 ) return false;
            // An empty password is rejected even if a matching user row exists.
            if (pisPassword.Length == 0) return false;
            // The comparison is ordinal and case-sensitive, so usr_PasswordHash must hold the
            // 40-character lowercase hex produced by GetSHA1.
            if (GetSHA1(pisPassword) == dtUsrData.Rows[0]["usr_PasswordHash"].ToString())
            {
                poiUserRight = Convert.ToInt32(dtUsrData.Rows[0]["usr_Right"]);
            }
            else
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Hashes the UTF-16 little-endian bytes of the text, two bytes per character without a
        /// byte order mark. The 20-byte SHA-1 digest is returned as 40 lowercase hex characters.
        /// </summary>
        public static string GetSHA1(string text)
        {
            string METHOD_NAME = "frm2Login.GetSHA1";
            // The placeholder is logged so the input text never reaches the debug log.
            cLog.DebugLog(METHOD_NAME, "(hidden)");

            UnicodeEncoding unicodeEncoding = new UnicodeEncoding();
            byte[] bytes = unicodeEncoding.GetBytes(text);
            System.Security.Cryptography.SHA1Managed sha1 = new System.Security.Cryptography.SHA1Managed();
            string result = "";
            byte[] sha1Hash = sha1.ComputeHash(bytes);
            // Each byte becomes two lowercase hex digits, with zero padding: 0x0A gives "0a".
            foreach (byte b in sha1Hash)
                result += String.Format("{0:x2}", b);
            return result;
        }
        #endregion

    }
}
