/*
 * Static gateway between the application and its SQL Server database. It keeps settings for a
 * master server and an optional slave server, probes them, and hands out open connections, falling
 * back from master to slave. Callers can take three routes: run a raw stored procedure through
 * ExecStoredProcToDataReader, run a typed TorveDex.Procedures wrapper chosen by name in
 * ExecStoredProcToDataTable, or pass ad-hoc SQL to TorveDex.CDBManager, which uses its own
 * connection string set by the one-argument ResetDBInterface. A multi-argument ResetDBInterface
 * must run before createConnection() can return anything, because the online flags it sets decide
 * which servers are tried. All state is static and shared by every caller in the process, and
 * helper methods format short ISO 8601 strings, count parked cars and assemble event picture
 * descriptors.
 */
using TorveDex;
using TorveDex.Procedures;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace CaldaZa
{
    /// <summary>
    /// Has only static members, so it behaves as one process-wide instance; creating objects of it
    /// gives no separate state.
    /// </summary>
    public class CDBInterface
    {
        /// <summary>
        /// Command type for Procedure `usp_parkingSet`.
        /// </summary>
        public enum EUSPParkingSetDirections : int
        {
            Out = 0, // Given base on the documentation!
            In = 1, // Given base on the documentation!
            /// <summary>
            /// Undefined follows In and takes the value 2; the usp_parkingSet branch passes its
            /// Direction entry on as a plain integer, so 0 and 1 correspond to Out and In.
            /// </summary>
            Undefined = 2
        }

        public enum ELeadOutState
        {
            NotSet = -1,
            NormalDriving = 0,
            ManualLeadOut = 1,
            /// <summary>
            /// On is an alias of ManualLeadOut and both equal 1, so ToString on value 1 may report
            /// either name; compare values, not names.
            /// </summary>
            On = ManualLeadOut,
        }

        /// <summary>
        /// APBProtectionNotSet is -1, so the implicit values that follow are Valid = 0 and Violated
        /// = 1; the usp_eventSet branch reads evn_APBState with Convert.ToInt32, so an enum value
        /// placed there arrives as one of these integers.
        /// </summary>
        public enum EAntiPassbackState
        {
            APBProtectionNotSet = -1,
            Valid,
            Violated,
        }

        /// <summary>
        /// Selects which part of a DateTime ToShortISO8601DateTimeFormat writes.
        /// </summary>
        public enum EDateTimeFormat
        {
            DateTime,
            DateOnly,
            TimeOnly
        }

        /// <summary>
        /// Returns input date-time as string in `yyyy-MM-dd HH:mm` format. Used by event triggering components.
        /// </summary>
        /// <param name="pidtSource"></param>
        /// <returns></returns>
        public static string ToShortISO8601DateTimeFormat(DateTime pidtSource, EDateTimeFormat pieFormat)
        {
            // Every pattern uses the invariant culture, so the separators stay '-' and ':'
            // whatever the machine's regional settings. HH is the 24-hour clock, so half past nine
            // in the evening becomes 21:30. A value outside the enum falls to the default and
            // gives the full date-time form.
            switch (pieFormat)
            {
                case EDateTimeFormat.DateTime:
                    return pidtSource.ToString("yyyy-MM-dd HH:mm", CultureInfo.InvariantCulture);
                case EDateTimeFormat.DateOnly:
                    return pidtSource.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);                   
                case EDateTimeFormat.TimeOnly:
                    return pidtSource.ToString("HH:mm", CultureInfo.InvariantCulture);
                default:
                    return pidtSource.ToString("yyyy-MM-dd HH:mm", CultureInfo.InvariantCulture);
            }
        }

        /// <summary>
        /// Time part only, such as 07:05; seconds and the date are dropped.
        /// </summary>
        public static string ToShortISO8601TimeFormat(DateTime pidtSource)
        {
            return ToShortISO8601DateTimeFormat(pidtSource, EDateTimeFormat.TimeOnly);
        }

        /// <summary>
        /// Date part only, in yyyy-MM-dd form; the time of day is dropped.
        /// </summary>
        public static string ToISO8601DateFormat(DateTime pidtSource)
        {
            return ToShortISO8601DateTimeFormat(pidtSource, EDateTimeFormat.DateOnly);
        }


        //***********   Variables ***********

        private static bool bInited = false;
        /// <summary>
        /// Connection settings of the primary server. They stay null until a ResetDBInterface
        /// overload with server arguments runs, and while null every probe of this server fails.
        /// </summary>
        private static SqlConnectionStringBuilder scsbMaster = null;
        /// <summary>
        /// Settings of the fallback server. Only the ten-argument ResetDBInterface sets them, so
        /// after the two- and four-argument overloads they stay null or keep an earlier value.
        /// </summary>
        private static SqlConnectionStringBuilder scsbSlave = null;

        /// <summary>
        /// Queue names given to the ten-argument ResetDBInterface; they are copied into sAktMSMQ
        /// when a connection opens.
        /// </summary>
        public static string sMasterMSMQ = string.Empty;
        public static string sSlaveMSMQ = string.Empty;
        /// <summary>
        /// Written on each successful open. Opening the master stores sSlaveMSMQ here, and opening
        /// the slave through createConnection() stores sMasterMSMQ.
        /// </summary>
        private static string sAktMSMQ = string.Empty;
        /// <summary>
        /// These flags decide which servers createConnection() tries. ResetDBInterface sets them, a
        /// failed open in createConnection() clears them, and reconnectWorker sets them again.
        /// </summary>
        private static bool bMasterOnline = false;
        private static bool bSlaveOnline = false;
        /// <summary>
        /// Loop condition of reconnectWorker; the worker keeps probing until this becomes true.
        /// </summary>
        private static bool bEnd = false;

        //***********   Properties ***********
        public static bool Inited
        {
            // True only after the last multi-argument ResetDBInterface reached at least one
            // server; a failed reset leaves it false.
            get { return bInited; }
        }

        public static bool Connected
        {
            get
            {
                // Opens and closes a real test connection on each read, master first; the slave is
                // probed only when the master fails. A null builder counts as unreachable because
                // the caught exception turns into false.
                return checkConnection(scsbMaster) || checkConnection(scsbSlave);
            }
        }

        public static SqlConnection getMasterConnection
        {
            get
            {
                // Returns a newly opened connection that the caller must close or dispose, or null
                // if opening fails. Unlike createConnection() it ignores the online flags, and on
                // success it stores sSlaveMSMQ in sAktMSMQ.
                return createConnection(scsbMaster);
            }
        }

        public static SqlConnection getSlaveConnection
        {
            get
            {
                // Same as getMasterConnection but with the slave settings; because the shared
                // helper is used, a successful open here also stores sSlaveMSMQ in sAktMSMQ.
                return createConnection(scsbSlave);
            }
        }

        //***********  Methods  ***********

        public static void ResetDBInterface(string databasename, string server, string user, string passwd)
        {
            // Replaces only the master settings and logs in with the given SQL Server user and
            // password. bSlaveOnline and scsbSlave keep whatever an earlier reset left, so
            // createConnection() may still fall back to that slave.
            try
            {
                bInited = false;
                scsbMaster = new SqlConnectionStringBuilder();
                scsbMaster.DataSource = server;
                scsbMaster.InitialCatalog = databasename;
                scsbMaster.UserID = user;
                scsbMaster.Password = passwd;

                // A single test open decides both the online flag and Inited; any exception while
                // building the settings is swallowed and leaves Inited false.
                bMasterOnline = checkConnection(scsbMaster);
                bInited = bMasterOnline;
            }
            catch (Exception )
            {
            }
        }

        public static void ResetDBInterface(string databasename, string server)
        {
            try
            {
                bInited = false;
                scsbMaster = new SqlConnectionStringBuilder();
                scsbMaster.DataSource = server;
                scsbMaster.InitialCatalog = databasename;
                // Windows authentication: the connection runs under the process's account, so no
                // user or password is stored.
                scsbMaster.IntegratedSecurity = true;

                bMasterOnline = checkConnection(scsbMaster);
                bInited = bMasterOnline;
            }
            catch (Exception)
            {
            }
        }

        public static void ResetDBInterface(string databasename, string server, string user, string passwd, string slaveDatabasename, string slaveServer, string slaveUser, string slavePasswd, string mastermsmq, string slavemsmq)
        {
            // Inited is cleared before the try, so an exception anywhere below leaves it false
            // instead of reporting an earlier success.
            CDBInterface.bInited = false;
            try
            {
                scsbMaster = new SqlConnectionStringBuilder();
                scsbMaster.DataSource = server;
                scsbMaster.InitialCatalog = databasename;
                scsbMaster.UserID = user;
                scsbMaster.Password = passwd;
                scsbSlave = new SqlConnectionStringBuilder();
                scsbSlave.DataSource = slaveServer;
                scsbSlave.InitialCatalog = slaveDatabasename;
                scsbSlave.UserID = slaveUser;
                scsbSlave.Password = slavePasswd;
                sMasterMSMQ = mastermsmq;
                sSlaveMSMQ = slavemsmq;

                // Both servers are probed up front, and Inited becomes true if either answers. A
                // run with only the slave reachable still counts as initialised, and
                // createConnection() will then use the slave.
                bMasterOnline = checkConnection(scsbMaster);
                bSlaveOnline = checkConnection(scsbSlave);
                CDBInterface.bInited = bMasterOnline || bSlaveOnline;
            }
            catch
            {
            }
        }

        public static void ResetDBInterface(string sConnectionStr)
        {
            // Only hands the string to TorveDex.CDBManager, which serves ExecSQLCommandToDataTable
            // and ExecSQLCommandToScalar. It touches neither the master/slave builders nor Inited,
            // so stored-procedure calls through createConnection() are unaffected.
            TorveDex.CDBManager.sConnectionString = sConnectionStr;
        }

        private static bool checkConnection(SqlConnectionStringBuilder scsbToTest)
        {
            // Starts true and turns false on any exception, including a null builder or a failed
            // Open. The connection is closed right after opening, so the result only says the
            // server answered at that moment.
            bool bResult = true;
            try
            {
                SqlConnection sqlcon = new SqlConnection();
                sqlcon.ConnectionString = scsbToTest.ConnectionString;
                sqlcon.Open();
                sqlcon.Close();
            }
            catch (Exception )
            {
                bResult = false;
            }
            return bResult;
        }


        public static SqlConnection createConnection()
        {
            // Tries the master, then the slave, but only servers whose online flag is set; with
            // both flags false it returns null without attempting any connection.
            SqlConnection sqlconResult = null;
            if (bMasterOnline)
            {
                try
                {
                    sqlconResult = new SqlConnection();
                    sqlconResult.ConnectionString = scsbMaster.ConnectionString;
                    sqlconResult.Open();
                    sAktMSMQ = sSlaveMSMQ;
                }
                catch (Exception ee)
                {
                    sqlconResult = null;
                    // Marks the master offline so later calls go straight to the slave, until
                    // reconnectWorker or a reset sets the flag again.
                    bMasterOnline = false;
                }
            }

            // Also reached when the master has just failed above, so one call can fall over to the
            // slave within the same request.
            if (bSlaveOnline && sqlconResult == null)
            {
                try
                {
                    sqlconResult = new SqlConnection();
                    sqlconResult.ConnectionString = scsbSlave.ConnectionString;
                    sqlconResult.Open();
                    // Connected to the slave, so the master's queue name becomes the current one.
                    sAktMSMQ = sMasterMSMQ;
                }
                catch (Exception ee)
                {
                    sqlconResult = null;
                    bMasterOnline = false;
                }
            }
            // The returned connection is already open and is owned by the caller, who must close
            // or dispose it.
            return sqlconResult;
        }

        private static SqlConnection createConnection(SqlConnectionStringBuilder scsbToConnect)
        {
            // Shared by getMasterConnection and getSlaveConnection. Failures are swallowed and
            // reported only as a null result, and the online flags are not touched.
            SqlConnection sqlconResult = null;
            try
            {
                sqlconResult = new SqlConnection();
                sqlconResult.ConnectionString = scsbToConnect.ConnectionString;
                sqlconResult.Open();
                sAktMSMQ = sSlaveMSMQ;
            }
            catch (Exception )
            {
                sqlconResult = null;
            }
            return sqlconResult;
        }

        private static void reconnectWorker()
        {
            // Runs until bEnd is set, re-probing every two seconds only the servers marked
            // offline. It never clears a flag, so a server that drops is noticed only when
            // createConnection() fails on it.
            do
            {
                try
                {
                    if (!bMasterOnline)
                    {
                        bMasterOnline = checkConnection(scsbMaster);
                    }
                    if (!bSlaveOnline)
                    {
                        bSlaveOnline = checkConnection(scsbSlave);
                    }
                    // The 2000 ms pause limits how often probes run; a probe that waits out its
                    // connect timeout makes a cycle longer than this.
                    Thread.Sleep(2000);
                }
                catch (Exception )
                {
                }
            } while (!bEnd);
        }

        /// <summary>
        /// Executes a stored proc and returns with the datareader containing the rows were selected
        /// </summary>
        /// <param name="spName"></param>
        /// <param name="dicParams"></param>
        /// <param name="sqldatareader"></param>
        /// <param name="errorEx"></param>
        /// <returns></returns>
        public static bool ExecStoredProcToDataReader(string spName, Dictionary<string, object> dicParams, out SqlDataReader sqldatareader, out Exception errorEx)
        {
            SqlConnection conn = null;
            try
            {
                errorEx = null;
                // Picks master or slave through createConnection(). A null result is turned into
                // an exception, so the single catch below reports it through errorEx.
                conn = createConnection();
                if (conn == null)
                {
                    throw new Exception("Egyik adatbázis sem elérhető!");
                }
                SqlCommand cmd = new SqlCommand{Connection=conn, CommandText = spName, CommandType = CommandType.StoredProcedure};
                cmd.Parameters.Clear();
                // Each dictionary key becomes a parameter name and its value the parameter value,
                // with the SQL type inferred from the value; keys must match the procedure's
                // parameter names. A null dicParams throws inside the try and comes back as false
                // with that exception.
                foreach (string paramName in dicParams.Keys)
                {
                    var sqlParam = new SqlParameter(paramName, dicParams[paramName]);
                    cmd.Parameters.Add(sqlParam);
                }
                // The reader is returned while its connection is still open; closing or disposing
                // the reader also closes the connection.
                sqldatareader = cmd.ExecuteReader(CommandBehavior.CloseConnection);
                // On success the caller owns the reader and must dispose it, which also releases
                // the connection.
                return true;
            }
            catch (Exception ex)
            {
                // conn is null when createConnection() failed; otherwise it is closed here,
                // because no reader exists to close it.
                if (conn != null)
                {
                    conn.Close();
                }
                errorEx = ex;
                sqldatareader = null;
                return false;
            }
        }

        /// <summary>
        /// Execute stored proc and load it's results into DataTable.
        /// </summary>
        /// <param name="spName"></param>
        /// <param name="dicParams"></param>
        /// <param name="datatable"></param>
        /// <param name="errorEx"></param>
        /// <returns></returns>
        public static bool ExecStoredProcToDataTable(string spName, Dictionary<string, object> dicParams, out DataTable datatable, out Exception errorEx)
        {
            // Both out values start null, so each early return leaves them defined.
            datatable = null;
            errorEx = null;
            // Dispatches on the exact, case-sensitive procedure name to a typed wrapper, and each
            // branch reads fixed keys from dicParams. Nothing here is wrapped in try/catch, so a
            // missing key, a null dicParams or an unconvertible value throws to the caller instead
            // of returning false. Wrapper failures come back through oEx and become a false
            // result.
            switch (spName)
            {
                case "usp_blackListDelete":
                    var uspBlackListDelete = new usp_blackListDelete();
                    // Convert.ToInt64 accepts numbers and numeric strings; DBNull here throws
                    // InvalidCastException, since only the nullable IDs below test for DBNull.
                    uspBlackListDelete.iblk_ID = Convert.ToInt64(dicParams["blk_ID"]);

                    uspBlackListDelete.Execute();
                    if (uspBlackListDelete.oEx != null)
                    {
                        errorEx = uspBlackListDelete.oEx;
                        return false;
                    }
                    datatable = uspBlackListDelete.oDataTable;
                    break;
                
                case "usp_blackListSet":
                    var uspBlackListSet = new usp_blackListSet();
                    // Dates travel as strings. ToString and DateTime.Parse both use the current
                    // culture, so a DateTime value round-trips, while a preformatted string must
                    // match that culture.
                    uspBlackListSet.dblk_BanDate = DateTime.Parse(dicParams["blk_BanDate"].ToString());
                    // DBNull.Value is one shared instance, so reference comparison detects it.
                    // DBNull becomes a null ID and any other value is converted; a C# null does
                    // not match, and Convert.ToInt64(null) yields 0.
                    uspBlackListSet.iblk_ID = dicParams["blk_ID"] == DBNull.Value ?
                        null : new long?(Convert.ToInt64(dicParams["blk_ID"]));
                    // ToString on DBNull gives an empty string, so text columns receive empty text
                    // rather than NULL; a C# null value throws NullReferenceException.
                    uspBlackListSet.sblk_BanReason = dicParams["blk_BanReason"].ToString();
                    uspBlackListSet.sblk_CarColor = dicParams["blk_CarColor"].ToString();
                    uspBlackListSet.sblk_CarType = dicParams["blk_CarType"].ToString();
                    uspBlackListSet.sblk_Name = dicParams["blk_Name"].ToString();
                    uspBlackListSet.sblk_Note = dicParams["blk_Note"].ToString();
                    uspBlackListSet.sblk_PlateNumber = dicParams["blk_PlateNumber"].ToString();

                    uspBlackListSet.Execute();
                    if (uspBlackListSet.oEx != null)
                    {
                        errorEx = uspBlackListSet.oEx;
                        return false;
                    }
                    datatable = uspBlackListSet.oDataTable;
                    break;

                case "usp_eventSet":

                    // Constant flag: with true, the overview-picture loop below always runs.
                    const bool bInsertOverviewPictures = true;

                    var uspEventSet = new usp_eventSet();
                    uspEventSet.devn_Date = DateTime.Parse(dicParams["evn_Date"].ToString());
                    uspEventSet.ievn_ID = dicParams["evn_ID"] == DBNull.Value ?
                        null : new long?(Convert.ToInt64(dicParams["evn_ID"]));
                    uspEventSet.iper_ID = dicParams["per_ID"] == DBNull.Value ?
                        null : new long?(Convert.ToInt64(dicParams["per_ID"]));
                    uspEventSet.ispt_ID = Convert.ToInt64(dicParams["spt_ID"]);
                    uspEventSet.iusr_ID = dicParams["usr_ID"] == DBNull.Value ?
                        null : new long?(Convert.ToInt64(dicParams["usr_ID"]));
                    uspEventSet.sevn_FileName = dicParams["evn_FileName"].ToString();
                    uspEventSet.sevn_FrontPlate = dicParams["evn_FrontPlate"].ToString();
                    uspEventSet.sevn_Note = dicParams["evn_Note"].ToString();
                    uspEventSet.sevn_RecognizedFrontPlate = dicParams["evn_RecognizedFrontPlate"].ToString();
                    uspEventSet.sevn_TypeCode = dicParams["evn_TypeCode"].ToString();
                    uspEventSet.devn_OpeningDate = dicParams["evn_OpeningDate"] == DBNull.Value ?
                        null : new DateTime?(Convert.ToDateTime(dicParams["evn_OpeningDate"]));
                    uspEventSet.iblk_ID = dicParams["blk_ID"] == DBNull.Value ?
                        null : new long?(Convert.ToInt64(dicParams["blk_ID"]));
                    uspEventSet.ievn_APBstate = Convert.ToInt32(dicParams["evn_APBState"]);

                    // The event row is written first, because the picture rows and the
                    // current-event row below need the ID it returns.
                    uspEventSet.Execute();
                    if(uspEventSet.oEx != null)
                    {
                        errorEx = uspEventSet.oEx;
                        return false;
                    }

                    datatable = uspEventSet.oDataTable;

                    if (bInsertOverviewPictures)
                    {
                        // SaveImageDescs must be a List<CSaveCamImageDesc>; a missing key or
                        // another type throws, and an empty list inserts no picture rows.
                        foreach (CSaveCamImageDesc saveImgDesc in (List<CSaveCamImageDesc>)dicParams["SaveImageDescs"])
                        {
                            var pSet = new usp_eventOverviewPictureSet();
                            pSet.ispt_ID = saveImgDesc.iCamId;
                            // The new event's ID is read from the Code column of the first row of
                            // usp_eventSet's result, once for each picture; an empty result throws
                            // here.
                            pSet.ievn_ID = Convert.ToInt64(datatable.Rows[0]["Code"]);

                            // A failure returns false after the event row and any earlier pictures
                            // have already been executed, and the current-event step below is
                            // skipped.
                            pSet.Execute();
                            if (pSet.oEx != null)
                            {
                                errorEx = pSet.oEx;
                                return false;
                            }
                        }
                    }

                    var uspEventCurrentSet = new usp_eventCurrentSet();
                    uspEventCurrentSet.devc_Date = DateTime.Parse(dicParams["evn_Date"].ToString());
                    // The evn_ID DBNull test selects insert mode. For a new event the ID comes
                    // from the returned Code, and for an existing one from the caller's evn_ID;
                    // for example, evn_ID DBNull and Code 57 give insert mode with ID 57.
                    uspEventCurrentSet.bIsInsertMode = dicParams["evn_ID"] == DBNull.Value;
                    if (dicParams["evn_ID"] == DBNull.Value)
                        uspEventCurrentSet.ievn_ID = Convert.ToInt64(datatable.Rows[0]["Code"]);
                    else
                        uspEventCurrentSet.ievn_ID = Convert.ToInt64(dicParams["evn_ID"]);

                    uspEventCurrentSet.iper_ID = dicParams["per_ID"] == DBNull.Value ?
                        null : new long?(Convert.ToInt64(dicParams["per_ID"]));
                    uspEventCurrentSet.ispt_ID = Convert.ToInt64(dicParams["spt_ID"]);
                    uspEventCurrentSet.iusr_ID = dicParams["usr_ID"] == DBNull.Value ?
                        null : new long?(Convert.ToInt64(dicParams["usr_ID"]));
                    uspEventCurrentSet.sevc_FileName = dicParams["evn_FileName"].ToString();
                    uspEventCurrentSet.sevc_FrontPlate = dicParams["evn_FrontPlate"].ToString();
                    uspEventCurrentSet.sevc_Note = dicParams["evn_Note"].ToString();
                    uspEventCurrentSet.sevc_RecognizedFrontPlate = dicParams["evn_RecognizedFrontPlate"].ToString();
                    uspEventCurrentSet.sevc_TypeCode = dicParams["evn_TypeCode"].ToString();
                    uspEventCurrentSet.devc_OpeningDate = dicParams["evn_OpeningDate"] == DBNull.Value ?
                        null : new DateTime?(Convert.ToDateTime(dicParams["evn_OpeningDate"]));
                    uspEventCurrentSet.iblk_ID = dicParams["blk_ID"] == DBNull.Value ?
                        null : new long?(Convert.ToInt64(dicParams["blk_ID"]));
                    uspEventCurrentSet.ievc_APBstate = Convert.ToInt32(dicParams["evn_APBState"]);
                    // datatable still holds usp_eventSet's result; this call's own result is not
                    // returned.
                    uspEventCurrentSet.Execute();
                    if (uspEventCurrentSet.oEx != null)
                    {
                        errorEx = uspEventCurrentSet.oEx;
                        return false;
                    }
                    break;

                case "usp_eventTypeSet":
                    var uspEventTypeSet = new usp_eventTypeSet();
                    uspEventTypeSet.sevn_Type = dicParams["evn_Type"].ToString();
                    uspEventTypeSet.sevn_TypeCode = dicParams["evn_TypeCode"].ToString();
                    uspEventTypeSet.slng_Code = dicParams["lng_Code"].ToString();

                    uspEventTypeSet.Execute();
                    if (uspEventTypeSet.oEx != null)
                    {
                        errorEx = uspEventTypeSet.oEx;
                        return false;
                    }
                    datatable = uspEventTypeSet.oDataTable;
                    break;

                // Returns false at once with datatable and errorEx left null, the same outcome as
                // an unknown name.
                case "usp_GetSeedValue":
                    return false;

                case "usp_languageSet":
                    var uspLanguageSet = new usp_languageSet();
                    uspLanguageSet.slng_Code = dicParams["lng_Code"].ToString();
                    uspLanguageSet.slng_Name = dicParams["lng_Name"].ToString();

                    uspLanguageSet.Execute();
                    if (uspLanguageSet.oEx != null)
                    {
                        errorEx = uspLanguageSet.oEx;
                        return false;
                    }
                    datatable = uspLanguageSet.oDataTable;
                    break;

                case "usp_langValueSet":
                    var uspLangValueSet = new usp_langValueSet();
                    uspLangValueSet.slng_Code = dicParams["lng_Code"].ToString();
                    uspLangValueSet.slvl_Component = dicParams["lvl_Component"].ToString();
                    uspLangValueSet.slvl_Form = dicParams["lvl_Form"].ToString();
                    uspLangValueSet.slvl_Value = dicParams["lvl_Value"].ToString();

                    uspLangValueSet.Execute();
                    if (uspLangValueSet.oEx != null)
                    {
                        errorEx = uspLangValueSet.oEx;
                        return false;
                    }
                    datatable = uspLangValueSet.oDataTable;
                    break;
                
                case "usp_parkingSet":
                    var uspParkingSet = new usp_parkingSet();
                    // 0 and 1 correspond to Out and In of EUSPParkingSetDirections.
                    uspParkingSet.iDirection = Convert.ToInt32(dicParams["Direction"]);
                    uspParkingSet.dprk_EventTime = DateTime.Parse(dicParams["prk_EventTime"].ToString());
                    // Unlike the other IDs here, the parking values are 32-bit; a value above
                    // int.MaxValue makes Convert.ToInt32 throw OverflowException.
                    uspParkingSet.iprk_EventID = dicParams["prk_EventID"] == DBNull.Value ?
                        null : new int?(Convert.ToInt32(dicParams["prk_EventID"]));
                    uspParkingSet.sprk_PlateNumber = dicParams["prk_PlateNumber"].ToString(); 
                    // Fee and record ID are always wrapped as non-null; DBNull in either key
                    // throws InvalidCastException rather than passing NULL.
                    uspParkingSet.iprk_ParkingFee = new int?(Convert.ToInt32(dicParams["prk_ParkingFee"]));
                    uspParkingSet.iprk_ID = new int?(Convert.ToInt32(dicParams["prk_ID"]));
                    // The only key in this branch that may be absent; when it is missing,
                    // iprk_TimeSpentIn keeps the wrapper's default.
                    if (dicParams.ContainsKey("prk_TimeSpentIn"))
                    {
                        uspParkingSet.iprk_TimeSpentIn = new int?(Convert.ToInt32(dicParams["prk_TimeSpentIn"]));
                    }
                    uspParkingSet.iprk_LeadOutState = new int?(Convert.ToInt32(dicParams["prk_LeadOutState"]));
                    
                    uspParkingSet.Execute();
                    if (uspParkingSet.oEx != null)
                    {
                        errorEx = uspParkingSet.oEx;
                        return false;
                    }
                    datatable = uspParkingSet.oDataTable;
                    break;

                case "usp_permissionSet":
                    var uspPermissionSet = new usp_permissionSet();
                    uspPermissionSet.dper_From = DateTime.Parse(dicParams["per_From"].ToString());
                    uspPermissionSet.dper_To = DateTime.Parse(dicParams["per_To"].ToString());
                    uspPermissionSet.iper_ID = dicParams["per_ID"] == DBNull.Value?
                        null : new long?(Convert.ToInt64(dicParams["per_ID"]));
                    uspPermissionSet.iper_Status = Convert.ToInt32(dicParams["per_Status"]);
                    uspPermissionSet.iusr_ID = dicParams["usr_ID"] == DBNull.Value ?
                        null : new long?(Convert.ToInt64(dicParams["usr_ID"]));
                    uspPermissionSet.sper_CarColor = dicParams["per_CarColor"].ToString();
                    uspPermissionSet.sper_CarType = dicParams["per_CarType"].ToString();
                    uspPermissionSet.sper_ContactInfo = dicParams["per_ContactInfo"].ToString();
                    uspPermissionSet.sper_CustomData = dicParams["per_CustomData"].ToString();
                    uspPermissionSet.sper_Limitation = dicParams["per_Limitation"].ToString();
                    uspPermissionSet.sper_Note = dicParams["per_Note"].ToString();
                    uspPermissionSet.sper_Owner = dicParams["per_Owner"].ToString();
                    uspPermissionSet.sper_Plate = dicParams["per_Plate"].ToString();
                    uspPermissionSet.iper_Type = Convert.ToInt32(dicParams["per_Type"]);
                    // `as` yields null when the entry holds another type, so a wrong type passes a
                    // null list instead of throwing; a missing key still throws.
                    uspPermissionSet.lstCalendarItems = dicParams["CalendarItemList"] as List<CPermissionCalendarItem>;
                    
                    uspPermissionSet.Execute();
                    if (uspPermissionSet.oEx != null)
                    {
                        errorEx = uspPermissionSet.oEx;
                        return false;
                    }
                    datatable = uspPermissionSet.oDataTable;
                    break;

                case "usp_systemParameterSet":
                    var uspSystemParameterSet = new usp_systemParameterSet();
                    uspSystemParameterSet.istp_UserEditable = Convert.ToInt32(dicParams["stp_UserEditable"]);
                    uspSystemParameterSet.sstp_Key = dicParams["stp_Key"].ToString();
                    uspSystemParameterSet.sstp_Name = dicParams["stp_Name"].ToString();
                    uspSystemParameterSet.sstp_Value = dicParams["stp_Value"].ToString();
                    uspSystemParameterSet.Execute();
                    if (uspSystemParameterSet.oEx != null)
                    {
                        errorEx = uspSystemParameterSet.oEx;
                        return false;
                    }
                    datatable = uspSystemParameterSet.oDataTable;
                    break;

                case "usp_userSet":
                    var uspUserSet = new usp_userSet();
                    uspUserSet.iusr_ID = dicParams["usr_ID"] == DBNull.Value ?
                        null : new long?(Convert.ToInt64(dicParams["usr_ID"]));
                    uspUserSet.iusr_Right = Convert.ToInt32(dicParams["usr_Right"]);
                    uspUserSet.iusr_Status = Convert.ToInt32(dicParams["usr_Status"]);
                    uspUserSet.susr_Login = dicParams["usr_Login"].ToString();
                    uspUserSet.susr_Name = dicParams["usr_Name"].ToString();
                    // The value is passed through as given; nothing here hashes or checks it.
                    uspUserSet.susr_PasswordHash = dicParams["usr_PasswordHash"].ToString();
                    
                    uspUserSet.Execute();
                    if (uspUserSet.oEx != null)
                    {
                        errorEx = uspUserSet.oEx;
                        return false;
                    }
                    datatable = uspUserSet.oDataTable;
                    break; 

                // Any other name returns false without touching the database.
                default:
                    return false;
            }

            // Reached only after the chosen wrapper reported no exception.
            return true;
        }

        public static bool ExecSQLCommandToDataTable(string sqlcommand, out DataTable datatable, out Exception errorEx)
        {
            // Delegates to TorveDex.CDBManager, which uses the string set by the one-argument
            // ResetDBInterface rather than the master/slave fallback.
            return TorveDex.CDBManager.ExecSQLCommandToDataTable(sqlcommand, out datatable, out errorEx);
        }

        public static bool ExecSQLCommandToScalar(string sqlcommand, out object execres, out Exception errorEx)
        {
            // Same delegation as above, for queries that return a single value.
            return TorveDex.CDBManager.ExecSQLCommandToScalar(sqlcommand, out execres, out errorEx);
        }

        /// <summary>
        /// Get current `ParkingCarNum`.
        /// </summary>
        /// <returns>Returns with parkingcarnum, if query failed then returns with -1!</returns>
        public static int GetParkingCarNum()
        {
            // -1 marks failure, since a count can never be negative.
            int retValue = -1;
            Exception queryEx;
            object execRes;

            // Rows without an exit time are the cars still inside, so the count is the current
            // occupancy.
            const string selectParkingCarNumQry = "select count(*) from tblParking where prk_TimeOUT IS NULL";
            if (!CDBInterface.ExecSQLCommandToScalar(selectParkingCarNumQry, out execRes, out queryEx))
            {
                // errorEx may be null on failure, so the exception text is added only when an
                // exception exists.
                if (queryEx != null)
                {
                    cLog.AddToLog(string.Format("Database error: failed to get `ParkingCarNum`. {0}", queryEx.Message), eVC_LogLevel.ERROR);
                }
                else
                    cLog.AddToLog(string.Format("Database error: failed to get `ParkingCarNum`."), eVC_LogLevel.ERROR);
            }
            else
            {
                // count(*) comes back as an int, so the value is kept as is; 0 means no car is
                // inside, not an error.
                retValue = Convert.ToInt32(execRes);
            }
            return retValue;
        }

        /// <summary>
        /// Get event pictures from tblEventOverviewPicture and add them a database dependent absolute filename.
        /// </summary>
        /// <param name="piiEventId"></param>
        /// <param name="pisEvnFileName"></param>
        /// <returns>Returns with descriptors.</returns>
        public static List<CSaveCamImageDescEx> GetEventPictures(long piiEventId, long piiANPRSptId, string pisEvnFileName)
        {
            List<CSaveCamImageDescEx> result = new List<CSaveCamImageDescEx>();
            DataTable dt = null;
            // The event ID is a long formatted into the text, so only digits and a sign can appear
            // in it.
            string selectSql = string.Format("select spt_ID from tblEventOverviewPicture where evn_ID = {0}", piiEventId);

            try
            {
                Exception queryEx;
                // Get ANPR Cam datajords
                CSaveCamImageDescEx anprEx = new CSaveCamImageDescEx(piiANPRSptId, true);
                anprEx.sRelativePath = pisEvnFileName;
                // Images are loaded only when the file exists, but the descriptor is added either
                // way, so callers must expect entries without an image.
                if (File.Exists(anprEx.sFullPath))
                {
                    anprEx.RefreshImage();
                }
                result.Add(anprEx);

                // And the rest
                if (CDBInterface.ExecSQLCommandToDataTable(selectSql, out dt, out queryEx))
                {
                    CSaveCamImageDescEx currEx;
                    // One descriptor per overview camera recorded for the event; with no ORDER BY,
                    // the rows come in whatever order the server returns.
                    foreach (DataRow row in dt.Rows)
                    {
                        currEx = new CSaveCamImageDescEx(Convert.ToInt64(row[0]), false);
                        // Overview file names are derived from the camera ID and the event file
                        // name, not read from the table.
                        currEx.sRelativePath = CSaveCamImageDesc.GetOverviewCamFileName(currEx.iCamId, pisEvnFileName);
                        if (File.Exists(currEx.sFullPath))
                        {
                            currEx.RefreshImage();
                        }
                        result.Add(currEx);
                    }
                }
                else
                {
                    // A failed query throws instead of returning the ANPR descriptor alone, so
                    // callers get either every descriptor or an exception.
                    throw new ApplicationException(string.Format("Failed to get data from tblEventOverviewPicture `{0}`! {1}",
                            selectSql, queryEx != null ? queryEx.Message : ""));
                }
            }
            catch
            {
                throw;
            }
            finally
            {
                // Runs on success and on exception, releasing the table either way.
                if (dt != null)
                {
                    dt.Dispose();
                    dt = null;
                }
            }
            return result;
        }



        #region old_methods

        /// <summary>
        /// Stored eljaras visszateresi errtekenek DataTable-be mentese
        /// </summary>
        /// <param name="spName"></param>
        /// <param name="dicParams"></param>
        /// <param name="errorEx"></param>
        /// <returns></returns>
        public static bool ExecStoredProcToDataTable_old(string spName, Dictionary<string, object> dicParams, out DataTable datatable, out Exception errorEx)
        {
            // Loads all rows into a DataTable before the using block disposes the connection; a
            // null dicParams is accepted and adds no parameters.
            try
            {
                errorEx = null;
                using (SqlConnection conn = createConnection())
                {
			        if (conn == null)
			        {
				        throw new Exception("Egyik adatbázis sem elérhető!");
                    }

                    SqlCommand cmd = new SqlCommand();
                    cmd.Connection = conn;
                    cmd.CommandText = spName;
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.Clear();
                    if (dicParams != null)
                    {
                        foreach (string paramName in dicParams.Keys)
                        {
                            SqlParameter sqlParam = new SqlParameter(paramName, dicParams[paramName]);
                            cmd.Parameters.Add(sqlParam);
                        }
                    }
                    datatable = new DataTable();
                    // DataTable.Load reads the reader to the end, so the data stays usable after
                    // the connection is disposed.
                    datatable.Load(cmd.ExecuteReader());
                }
                return true;
            }
            catch (Exception ex)
            {
                errorEx = ex;
                datatable = null;
                return false;
            }            
        }


        public static bool ExecSQLCommandToDataTable_old(string sqlcommand, out DataTable datatable, out Exception errorEx)
        {
            try
            {
                // Runs the text as a plain command on the server chosen by createConnection(),
                // unlike ExecSQLCommandToDataTable above, which goes through CDBManager.
                using (SqlConnection conn = createConnection())
                {
                    if (conn == null)
                    {
                        throw new Exception("Egyik adatbázis sem elérhető!");
                    }

                    // errorEx is set only after the connection check; when the connection is null,
                    // the catch fills it instead.
                    errorEx = null;
                    SqlCommand cmd = new SqlCommand();
                    cmd.Connection = conn;
                    cmd.CommandText = sqlcommand;
                    datatable = new DataTable();
                    datatable.Load(cmd.ExecuteReader());
                }
                return true;
            }
            catch (Exception ex)
            {
                errorEx = ex;
                datatable = null;
                return false;
            }            
        }

        public static bool ExecSQLCommandToScalar_old(string sqlcommand, out object execres, out Exception errorEx)
        {
            try
            {
                using (SqlConnection conn = createConnection())
                {
                    if (conn == null)
                    {
                        throw new Exception("Egyik adatbázis sem elérhető!");
                    }

                    errorEx = null;
                    SqlCommand cmd = new SqlCommand(sqlcommand, conn);
                    // ExecuteScalar returns the first column of the first row, null when there are
                    // no rows, and DBNull.Value when that cell is NULL.
                    execres = cmd.ExecuteScalar();
                }
                return true;
            }
            catch (Exception ex)
            {
                errorEx = ex;
                execres = null;
                return false;
            }            
        }

        #endregion
    }
}
