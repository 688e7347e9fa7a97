/*
 * Keeps the application's settings as static properties of one class and moves them between
 * memory, the application configuration and the tblSystemParameter table. The database connection
 * getters read the applicationSettings section on every call, and every other property is backed
 * by a static field with a hard-coded default. Load reads all rows of tblSystemParameter, matches
 * stp_Name to a property by reflection and converts stp_Value by the property's type, then calls
 * Save. Save writes back each paramKeys name that matches a property through
 * usp_systemParameterSet, using the text form built by storedValue. Default and DefaultParking
 * reset groups of values and then call Save; the remaining methods read spot and camera relation
 * rows and map spot IO types to display text and back.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Reflection;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Configuration;


namespace CaldaZa
{
    /// <summary>
    /// Every member is static, so the settings are shared by the whole process and a value set by
    /// one caller is seen by all others.
    /// </summary>
    public static class cParameterWrapper
    {
        #region Variable Declaration
        /// <summary>
        /// Forms the configuration section name used by GetSettingValueFromAppConfigForDLL: with
        /// "AppStart" the section read is "applicationSettings/AppStart.Properties.Settings".
        /// </summary>
        static string sAppName = "AppStart";

        static int iANPRBuffer = 2;        //MB
        static string sANPREngineName = "default";
        static int iANPRTimeout = 300;
        static int iANPRDoubleTo = 0;
        static int iANPRGoodPos = 1;
        static bool bColorRecognition = false;
        static bool bFilterOnNumberPlateLength = true;


        /// <summary>
        /// Default writes this same path back, so a reset restores the initial value of this field.
        /// </summary>
        static string sImagePath = "c:\\Images";

        static string sDatabaseServer;
        static string sDatabaseName;
        static string sDatabaseUser;
        static string sDatabasePassword;

        /// <summary>
        /// Held as decimal, so Load fills it through its Convert.ToDecimal branch.
        /// </summary>
        static decimal dDeleteEventDays = 0;

        /// <summary>
        /// Relative paths such as ".\\alarm.wav" resolve against the process working directory, not
        /// the executable's folder.
        /// </summary>
        static string sWavPath = ".\\alarm.wav";
        static string sUnauthorizedWavPath = ".\\notify.wav";
        static string sAuthorizedWavPath = "";

        /// <summary>
        /// Colors go to the database as "R;G;B" text through storedValue and come back through
        /// Load's FromArgb call, so any alpha set here is lost across a save and load.
        /// </summary>
        static System.Drawing.Color cBlacklistColor = System.Drawing.Color.Red;
        static System.Drawing.Color cUnauthorizedColor = System.Drawing.Color.Yellow;
        static System.Drawing.Color cAuthorizedColor = System.Drawing.Color.Green;

        /// <summary>
        /// Load's Char branch accepts only the stored texts "TAB" and ";", so only these two
        /// delimiters survive a round trip through the database.
        /// </summary>
        static char cExportDelimiter = ';';     // ';' or '\t'
        /// <summary>
        /// Load sets this only from stored text ending in "UnicodeEncoding" or "ASCIIEncoding"; any
        /// other stored text leaves the current encoding unchanged.
        /// </summary>
        static Encoding encExportEncoding = Encoding.Unicode;   //ASCII or Unicode

        static int iParkingPeriod = 60;
        static float fCostOfCycle1st = 0;
        static bool bAntiPassback = false;
        static int iParkingSpaceNum = 0;        // 0: function disable
        static bool bManualOpenWhenOutOfFreeParkingSpace = false;
        static float fCostOfCycle2nd = 0;
        static int iParkingCycleLength1st = 60;
        static string sParkingCurrency = "EUR";
        static bool bFullCostForFreeTime = false;

        static bool bAdmin = false;

        static string sUserLoginName;
        static string sUserName;
        /// <summary>
        /// UserId returns -1 until a caller assigns it; Load has no Int64 branch, so a
        /// tblSystemParameter row named UserId would not change it.
        /// </summary>
        static long lUserId_private = -1;

        static string sLanguage = "English";

        /// <summary>
        /// Maps a property name to the short stp_Key sent with each saved row. Save walks these
        /// keys and skips any name with no matching property here, such as AxisDistance or
        /// RadarBaud. Properties missing from this map, such as Admin, are never written by Save.
        /// </summary>
        static Dictionary<string, string> paramKeys = new Dictionary<string, string>()
        {  { "FilterOnNumberPlateLength", "fonpl" },
           { "ColorRecognition", "colre" },
           { "ANPRGoodPos", "agpos" },
            { "ANPRDoubleTo", "adoto" },
         { "ANPREngineName", "engna" },
            { "ANPRTimeout", "atime" },
        { "ANPRBuffer", "abuff" },
         { "AxisDistance", "axisd" },
        { "RadarBaud", "rbaud" },
        { "RadarPort", "rport" },
            { "GPSSpeed", "gpssp" },
            { "GPSPort", "gpspo" },
        { "MinZoom", "czomi" },
        { "MidZoom", "czome" },
         { "CameraUser", "cuser" },
            { "CameraPassword", "cpswd" },
            { "MaxZoom", "czoma" },
         { "CameraAddress", "caddr" },
         { "GPSConnected", "gpsco" },
         { "AnprConnected", "aconn" },
        { "RadarConnected", "rconn" },
        { "TippMaxNumber", "TpMax" },
        { "TippMinNeeded", "TpMin" },
        { "TippMinPercent", "TpMip" },
        { "TippTooOld", "TpTol" },
        { "TippDebugMode", "TpDbg" },
        { "TippFilter", "TpFlt" },
        { "Language", "lang" },
        { "ImagePath", "ipath" },
        { "WavPath", "wpath" },
        { "UnauthorizedWavPath", "upath" },
        { "AuthorizedWavPath", "apath" },
         {"BlacklistColor", "blcol" },
         {"UnauthorizedColor", "uacol" },
         {"AuthorizedColor", "aucol" },
         {"USBPort", "usbpt" },
         {"DeleteEventDays", "delev" },
         {"ExportDelimiter", "exlim" },
         {"ExportEncoding", "exenc" },
         {"ParkingCycleLength1st", "pkcl1" },
         {"ParkingCurrency", "pkcur" },
         {"ParkingPeriod", "pkper" },
         {"FullCostForFreeTime", "fcfft" },
         {"CostOfCycle1st", "cocy1" },
         {"CostOfCycle2nd", "cocy2" },
         {"AntiPassback", "apb" },
         {"ParkingSpaceNum", "psn" },
         {"ManualOpenWhenOutOfFreeParkingSpace", "mofps" }
        };
        #endregion

        #region Getter/Setter
        #region Database
        public static string DatabaseServer
        {
            get
            {
                // Reads the configuration on every call with a case-insensitive prefix match, so
                // the first setting whose name starts with "DataBaseServer" wins. If no setting
                // matches, the result is an empty string.
                return GetSettingValueFromAppConfigForDLL(sAppName,"DataBaseServer"); ;
            }
            set
            {
                sDatabaseServer = value;
            }
        }

        public static string DatabaseName
        {
            get
            {
                // Uses the same configuration lookup as DatabaseServer, keyed by the prefix
                // "DataBaseName".
                return GetSettingValueFromAppConfigForDLL(sAppName, "DataBaseName");
            }
            set
            {
                sDatabaseName = value;
            }
        }
        
        public static string DatabaseUser
        {
            get
            {
                return GetSettingValueFromAppConfigForDLL(sAppName, "DataBaseUser");
            }
            set
            {
                sDatabaseUser = value;
            }
         }

        public static string DatabasePassword
        {
            get
            {
                return GetSettingValueFromAppConfigForDLL(sAppName, "DataBasePassword");
            }
            set
            {
                sDatabasePassword = value;
            }
        }
        #endregion

        #region ANPR
        public static int ANPRBuffer
        {
            get { return iANPRBuffer; }
            set { iANPRBuffer = value; }
        }
        public static string ANPREngineName
        {
            get { return sANPREngineName; }
            set { sANPREngineName = value; }
        }
        public static int ANPRTimeout
        {
            get { return iANPRTimeout; }
            set { iANPRTimeout = value; }
        }
        public static int ANPRDoubleTo
        {
            get { return iANPRDoubleTo; }
            set { iANPRDoubleTo = value; }
        }
        public static int ANPRGoodPos
        {
            get { return iANPRGoodPos; }
            set { iANPRGoodPos = value; }
        }
        public static bool ColorRecognition
        {
            get { return bColorRecognition; }
            set { bColorRecognition = value; }
        }
        public static bool FilterOnNumberPlateLength
        {
            get { return bFilterOnNumberPlateLength; }
            set { bFilterOnNumberPlateLength = value; }
        }
        #endregion

        public static string ImagePath
        {
            get { return sImagePath; }
            set { sImagePath = value; }
        }

        public static decimal DeleteEventDays
        {
            get { return dDeleteEventDays; }
            set { dDeleteEventDays = value; }
        }

        public static string WavPath
        {
            get { return sWavPath; }
            set { sWavPath = value; }
        }

        public static string UnauthorizedWavPath
        {
            get { return sUnauthorizedWavPath; }
            set { sUnauthorizedWavPath = value; }
        }

        public static string AuthorizedWavPath
        {
            get { return sAuthorizedWavPath; }
            set { sAuthorizedWavPath = value; }
        }

        public static Color BlacklistColor
        {
            get { return cBlacklistColor; }
            set { cBlacklistColor = value; }
        }

        public static Color UnauthorizedColor
        {
            get { return cUnauthorizedColor; }
            set { cUnauthorizedColor = value; }
        }

        public static Color AuthorizedColor
        {
            get { return cAuthorizedColor; }
            set { cAuthorizedColor = value; }
        }

        public static char ExportDelimiter
        {
            get { return cExportDelimiter; }
            set { cExportDelimiter = value; }
        }

        public static Encoding ExportEncoding
        {
            get { return encExportEncoding; }
            set { encExportEncoding = value; }
        }

        public static int ParkingPeriod
        {
            get { return iParkingPeriod; }
            set { iParkingPeriod = value; }
        }

        public static float CostOfCycle1st
        {
            get { return fCostOfCycle1st; }
            set { fCostOfCycle1st = value; }
        }

        public static bool AntiPassback
        {
            get { return bAntiPassback; }
            set { bAntiPassback = value; }
        }

        public static int ParkingSpaceNum
        {
            get { return iParkingSpaceNum; }
            set { iParkingSpaceNum = value; }
        }

        public static bool ManualOpenWhenOutOfFreeParkingSpace
        {
            get { return bManualOpenWhenOutOfFreeParkingSpace; }
            set { bManualOpenWhenOutOfFreeParkingSpace = value; }
        }

        public static float CostOfCycle2nd
        {
            get { return fCostOfCycle2nd; }
            set { fCostOfCycle2nd = value; }
        }

        public static int ParkingCycleLength1st
        {
            get { return iParkingCycleLength1st; }
            set { iParkingCycleLength1st = value; }
        }

        public static string ParkingCurrency
        {
            get { return sParkingCurrency; }
            set { sParkingCurrency = value; }
        }

        public static bool FullCostForFreeTime
        {
            get { return bFullCostForFreeTime; }
            set { bFullCostForFreeTime = value; }
        }

        /// <summary>
        /// Admin has no paramKeys entry, so Save never writes it and SaveParameterToDB("Admin")
        /// throws KeyNotFoundException at the map lookup. Load can still set it from a row named
        /// Admin through the Boolean branch.
        /// </summary>
        public static bool Admin
        {
            get { return bAdmin; }
            set { bAdmin = value; } 
        }
                
#pragma warning disable 3003
        /// <summary>
        /// UserLoginName and UserName are also missing from paramKeys, so they stay in memory only
        /// unless Load finds rows with these names.
        /// </summary>
        public static string UserLoginName
        {
            get { return sUserLoginName; }
            set { sUserLoginName = value; }
        }

        public static string UserName
        {
            get { return sUserName; }
            set { sUserName = value; }
        }

        public static Int64 UserId
        {
            get { return lUserId_private; }
            set { lUserId_private = value; }
        }
#pragma warning restore 3003
        

        public static string Language
        {
            get { return sLanguage; }
            set { sLanguage = value; }
        }
        #endregion 

        #region Methoden
        /// <summary>
        /// Returns the value of the first setting in the section whose name starts with searchName,
        /// ignoring case, or an empty string if none does.
        /// </summary>
        private static string GetSettingValueFromAppConfigForDLL(string appName, string searchName)
        {
            /*  Get the name of the section in the app.config used by the DLL
            * and read the settings installed there at runtime. */
            string sectionName = "applicationSettings/" + appName + ".Properties.Settings";

            // GetSection returns null when the section is missing from the configuration, and the
            // loop below then throws on sect.Settings.
            ClientSettingsSection sect =
            (ClientSettingsSection)System.Configuration.ConfigurationManager.GetSection(sectionName);

            //iterate through the key value pairs for the settingElements and
            //return the value of the first setting whose name starts with the searched name (case-insensitive).
            foreach (SettingElement setEle in sect.Settings)
            {
                // The setting's value is the inner text of its serialized XML value element.
                string value = setEle.Value.ValueXml.InnerText;
                string name = setEle.Name;
                // Because this is a prefix test, searching "DataBaseName" would also match a
                // setting named "DataBaseNameOld" if that setting comes first in the section.
                if (name.ToLower().StartsWith(searchName.ToLower()))
                {
                    return value;
                }
            }

            return string.Empty;


        }
        /// <summary>
        /// Returns false and fills posError only when the query fails. Once the rows are read it
        /// returns true, and Save's result does not change that.
        /// </summary>
        public static bool Load(out string posError)
        {
            posError = string.Empty;
            cLog.DebugLog("cParameterWrapper.Load()");
            DataTable t2dData;
            Exception e = null;

            // Reads the whole table. Each row is expected to have stp_Name and stp_Value columns.
            bool bRetVal = CDBInterface.ExecSQLCommandToDataTable(
                        "select * from tblSystemParameter"
                        , out t2dData
                        , out e);

            if (!bRetVal)
            {
                // The database layer may report failure without an exception, so the message only
                // includes e.Message when one is given.
                if (e != null)
                {
                    posError = string.Format("Failed to load system parameters from database! {0}", e.Message);
                }
                else
                {
                    posError = "Failed to load system parameters from database!";
                }
                cLog.ErrorLog(typeof(cParameterWrapper), posError);
                return false;
            }


            PropertyInfo pi;
            foreach (DataRow drI in t2dData.Rows)
            {
                // GetProperty matches stp_Name case-sensitively against public properties. A row
                // with no matching name is skipped, and so is a property whose type none of the
                // branches below handles.
                pi = typeof(cParameterWrapper).GetProperty(drI["stp_Name"].ToString());
                if (pi != null)
                {
                    // Types are told apart by the end of the full type name, for example
                    // "System.Int32" ends with "Int32". The String branch passes the cell object
                    // through unconverted.
                    if (pi.PropertyType.ToString().EndsWith("String"))
                        pi.SetValue(null, drI["stp_Value"], null);
                    else if (pi.PropertyType.ToString().EndsWith("Int32"))
                        pi.SetValue(null, Convert.ToInt32(drI["stp_Value"]), null);
                    else if (pi.PropertyType.ToString().EndsWith("Single"))
                        pi.SetValue(null, Convert.ToSingle(drI["stp_Value"]), null);
                    else if (pi.PropertyType.ToString().EndsWith("Decimal"))
                        pi.SetValue(null, Convert.ToDecimal(drI["stp_Value"]), null);
                    else if (pi.PropertyType.ToString().EndsWith("Boolean"))
                        pi.SetValue(null, Convert.ToBoolean(drI["stp_Value"]), null);
                    else if (pi.PropertyType.ToString().EndsWith("Encoding"))
                    {
                        // Any other encoding text matches neither test, so the property keeps its
                        // current value.
                        if (drI["stp_Value"].ToString().EndsWith("UnicodeEncoding"))
                            pi.SetValue(null, Encoding.Unicode, null);
                        else if (drI["stp_Value"].ToString().EndsWith("ASCIIEncoding"))
                            pi.SetValue(null, Encoding.ASCII, null);
                    }
                    else if (pi.PropertyType.ToString().EndsWith("Char"))
                    {
                        // Any text other than "TAB" or ";" leaves the delimiter unchanged.
                        if (drI["stp_Value"].ToString() == "TAB")
                            pi.SetValue(null, '\t', null);
                        else if (drI["stp_Value"].ToString() == ";")
                            pi.SetValue(null, ';', null);
                    }
                    else if (pi.PropertyType.ToString().EndsWith("Color"))
                    {
                        // For the stored text "255;255;0" the split yields three parts and
                        // FromArgb builds opaque yellow. Text with fewer than three parts throws
                        // here, and the exception is not caught, so Load stops before Save.
                        string[] csRGB = drI["stp_Value"].ToString().Split( new char[]{';'}  );
                        pi.SetValue(null, Color.FromArgb(Convert.ToInt32(csRGB[0]), Convert.ToInt32(csRGB[1]), Convert.ToInt32(csRGB[2])), null);
                    }
                }
            }

            // Writes every mapped property back. Parameters that had no row in the table are
            // stored with their current in-memory values, which are the defaults if nothing set
            // them.
            Save();

            return true;
        }

        /// <summary>
        /// Returns true only if every stored procedure call succeeded.
        /// </summary>
        public static bool Save()
        {
            cLog.DebugLog("cParameterWrapper.Save()");

            DataTable t2dData;
            Exception e = null;

            bool bRetValTotal = true;

            // Iterates the map's keys, so only the properties named in paramKeys are saved.
            foreach (string sParamNameI in paramKeys.Keys)
            {
                PropertyInfo pi = typeof(cParameterWrapper).GetProperty(sParamNameI);

                if (pi != null)
                {
                    Dictionary<string, object> pddData = new Dictionary<string, object>();

                    pddData.Add("stp_Key", paramKeys[sParamNameI]);

                    pddData.Add("stp_Name", pi.Name);

                    pddData.Add("stp_Value", storedValue(pi));

                        // Every parameter is written with stp_UserEditable set to 0.
                        pddData.Add("stp_UserEditable", 0);

                    // Because of the && short-circuit, once a call returns false the remaining
                    // parameters are not sent to the database at all.
                    bRetValTotal = bRetValTotal
                        && CDBInterface.ExecStoredProcToDataTable("usp_systemParameterSet"
                        , pddData
                        , out t2dData
                        , out e);
                }
            }

            return bRetValTotal;
        }

        /// <summary>
        /// The text a parameter is stored as. A tab is stored as "TAB" and a Color as "R;G;B", so
        /// that Load's Char and Color branches can read them back; other values as their ToString.
        /// </summary>
        private static string storedValue(PropertyInfo pi)
        {
            // Convert.ToChar runs only for ExportDelimiter because && short-circuits; applying it
            // to a Color or a string value would throw.
            if ((pi.Name == "ExportDelimiter") && (Convert.ToChar(pi.GetValue(null, null)) == '\t'))
                return "TAB";
            else if (pi.PropertyType.ToString().EndsWith("Color"))
            {
                Color color = (Color)pi.GetValue(null, null);
                // For Color.Green this gives "0;128;0", which Load's Color branch splits back into
                // three components.
                return color.R + ";" + color.G + ";" + color.B;
            }
            else
                return pi.GetValue(null, null).ToString();
        }

        /// <summary>
        /// Saves one named property. A name with no matching property does nothing, and a failed
        /// call is only logged, since the method returns nothing.
        /// </summary>
        public static void SaveParameterToDB(string paramName)
        {
            PropertyInfo pi = typeof(cParameterWrapper).GetProperty(paramName);

            if (pi != null)
            {
                DataTable t2dData;
                Exception e = null;
                Dictionary<string, object> pddData = new Dictionary<string, object>();

                // A property that exists but has no paramKeys entry makes this indexer throw
                // KeyNotFoundException.
                pddData.Add("stp_Key", paramKeys[paramName]);

                pddData.Add("stp_Name", pi.Name);

                pddData.Add("stp_Value", storedValue(pi));

                pddData.Add("stp_UserEditable", 0);

                bool bRetVal = CDBInterface.ExecStoredProcToDataTable("usp_systemParameterSet"
                    , pddData
                    , out t2dData
                    , out e);

                // An empty message follows the colon when the database layer gave no exception.
                if (!bRetVal)
                    cLog.ErrorLog(typeof(cParameterWrapper), "SaveParameterToDB(" + paramName + ") : " + (e != null ? e.Message : string.Empty));
            }
        }

        /// <summary>
        /// Resets only the image, language, sound, color and export settings; ANPR and parking
        /// values keep their current state.
        /// </summary>
        public static void Default()
        {
            cLog.DebugLog("cParameterWrapper.Default()");

            ImagePath = "c:\\Images";

            Language = "English";
            

            DeleteEventDays = 0;
            WavPath = ".\\alarm.wav";
            UnauthorizedWavPath = ".\\notify.wav";
            AuthorizedWavPath = "";

            BlacklistColor=Color.Red;
            UnauthorizedColor=Color.Yellow;
            AuthorizedColor = Color.Green;
            
            ExportDelimiter = ';';
            ExportEncoding = Encoding.Unicode;

            // Save writes every mapped property, not just the ones reset above.
            Save();
        }

        /// <summary>
        /// Resets currency, period, first cycle length, full-cost flag and second-cycle cost.
        /// CostOfCycle1st, AntiPassback and ParkingSpaceNum are left as they are.
        /// </summary>
        public static void DefaultParking()
        {
            cLog.DebugLog("cParameterWrapper.Default()");

            ParkingCurrency = "EUR";
            ParkingPeriod = 60;
            ParkingCycleLength1st = 60;
            FullCostForFreeTime = false;
            // The second-cycle cost is set to 1 here.
            CostOfCycle2nd = 1;

            Save();
        }

        /// <summary>
        /// Returns null on a query failure, a reported exception or any thrown exception, and an
        /// empty list when no spot has a positive status. Callers must tell these two results
        /// apart.
        /// </summary>
        public static List<cSpotData> GetSpotsData()
        {
            try
            {
                string sQuery = "Select * from tblSpot where spt_Status>0";

                DataTable t2dData;
                Exception exc = null;
                bool ok = CDBInterface.ExecSQLCommandToDataTable(sQuery, out t2dData,out exc);

                if (!ok)
                {
                    return null;
                }
                else
                {
                    if (exc != null)
                    {
                        return null;
                    }
                    else
                    {
                        // The helper is cleared before the list is built, even when no rows are
                        // returned.
                        cCommons.oParkITHelper.Clear();

                        List<cSpotData> lstSpotData=new List<cSpotData>();

                        // The static frame limit is chosen from the number of active spots before
                        // any cSpotData is built. For example, 0 to 2 rows select the two-camera
                        // limit, 3 selects the three-camera limit, and 5 falls through to default
                        // and selects the four-camera limit.
                        switch (t2dData.Rows.Count)
                        {
                            case 0: //Configuration with no spot defined
                            case 1: //Configuration with No Upload&Broadcast CAmera and Configuration with no upload and no boradcast
                            case 2: //Configuration with one Cam and No Upload and Broadcast or with 2 cams no upload no broadcast
                                cSpotData.LiveFeedLimitFPS = cCommons.LiveFeedLimitFPS2Cameras;
                                break;
                            case 3: //3 CAM System with No ANPR
                                cSpotData.LiveFeedLimitFPS = cCommons.LiveFeedLimitFPS3Cameras;
                                break;
                            case 4:
                            default:
                                cSpotData.LiveFeedLimitFPS = cCommons.LiveFeedLimitFPS4Cameras;
                                break;
                        }

                        foreach (DataRow drI in t2dData.Rows)
                        {
                            lstSpotData.Add(new cSpotData(drI));
                        }

                        return lstSpotData;
                    }
                }
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Returns the column 1 IDs of every relCamXCam row whose column 0 equals piiSptIdANPR, or
        /// null on any failure.
        /// </summary>
        public static List<long> GetRelCamXCam(long piiSptIdANPR)   //Query con nuova tabella relCamXCam
        {
            try
            {
                DataTable t2dData;
                // The whole table is read and filtered in memory instead of with a WHERE clause.
                string sQuery = "Select * from relCamXCam";

                Exception exc = null;
                bool ok = CDBInterface.ExecSQLCommandToDataTable(sQuery, out t2dData, out exc);

                if (!ok)
                {
                    return null;
                }
                else
                {
                    if (exc != null)
                    {
                        return null;
                    }
                    else
                    {
                        List<long> lstSpotBCs = new List<long>();
                        foreach (DataRow drI in t2dData.Rows)
                        {
                            // The unboxing casts need both columns to hold Int64 values. Any other
                            // type throws InvalidCastException, and the catch then returns null.
                            if((long)drI[0] == piiSptIdANPR)
                            {
                                lstSpotBCs.Add((long)drI[1]);
                            }
                        }

                        return lstSpotBCs;
                    }
                }
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Inverse of SpotIOTypeToInt. -1 and any unknown value map to "None".
        /// </summary>
        public static string SpotIOTypeToString(int ioType)
        {
            switch (ioType)
            {
                case -1:
                default:
                    return "None";
                case (int)eSpotType.FxIpCamSpotType:
                    return "FxIPCam";
                case (int)eSpotType.USBIOType:
                    return "USB IO";
                case (int)eSpotType.PCIIOType:
                    return "PCI 1761 Card";
            }
        }

        /// <summary>
        /// Inverse of SpotIOTypeToString: "USB IO" gives eSpotType.USBIOType, which
        /// SpotIOTypeToString turns back into "USB IO". Any unrecognised text returns -1.
        /// </summary>
        public static int SpotIOTypeToInt(string ioType)
        {
            switch (ioType)
            {
                case "None":
                default:
                    return -1;
                case "FxIPCam":
                    return (int)eSpotType.FxIpCamSpotType;
                 case "USB IO":
                    return (int)eSpotType.USBIOType;
                 case "PCI 1761 Card":
                    return (int)eSpotType.PCIIOType;
           }
        }
        #endregion
    }
}
