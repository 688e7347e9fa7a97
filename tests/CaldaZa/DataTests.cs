/*
 * Checks the parameter store, login rights, logging and the database interface, each test body run
 * by Host.Run on its own STA thread against a fresh copy of the built database. The parameter and
 * log tests change static state of cParameterWrapper and cLog, which outlives each database copy.
 * So they put the values back, or unsubscribe, before they end.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using CaldaZa;
using Xunit;

namespace Tests.CaldaZa
{
    /// <summary>Parameters, login, log and the data interface, against the built database.</summary>
    public class DataTests
    {
        [Fact]
        public void ParametersSaveToAndLoadFromTheSystemParameterTable()
        {
            Host.Run(() =>
            {
                string sError;
                // The load error text is passed as the assert message, so a failed load shows why.
                Assert.True(cParameterWrapper.Load(out sError), sError);
                // Load writes every mapped parameter back, so the table now holds them all.
                Assert.Equal("English", Host.Sql("select stp_Value from tblSystemParameter where stp_Key='lang'").Rows[0][0]);

                // One value per kind of conversion the wrapper does: int, float, bool, Color,
                // char, Encoding and string.
                cParameterWrapper.ParkingSpaceNum = 42;
                cParameterWrapper.CostOfCycle1st = 2.5f;
                cParameterWrapper.AntiPassback = true;
                cParameterWrapper.BlacklistColor = Color.FromArgb(10, 20, 30);
                cParameterWrapper.ExportDelimiter = '\t';
                cParameterWrapper.ExportEncoding = Encoding.ASCII;
                cParameterWrapper.ParkingCurrency = "HUF";
                Assert.True(cParameterWrapper.Save());
                // The asserts fix the stored forms: a tab delimiter is kept as "TAB" and a colour
                // as its red, green and blue joined by ';', here "10;20;30".
                Assert.Equal("TAB", Host.Sql("select stp_Value from tblSystemParameter where stp_Key='exlim'").Rows[0][0]);
                Assert.Equal("10;20;30", Host.Sql("select stp_Value from tblSystemParameter where stp_Key='blcol'").Rows[0][0]);

                // Every property is moved away from the saved value, so the next Load can only
                // pass by reading the rows written below.
                cParameterWrapper.DefaultParking();
                cParameterWrapper.Default();
                cParameterWrapper.ParkingSpaceNum = 0;
                cParameterWrapper.CostOfCycle1st = 0;
                cParameterWrapper.AntiPassback = false;
                cParameterWrapper.BlacklistColor = Color.Red;
                cParameterWrapper.ExportDelimiter = ';';
                cParameterWrapper.ExportEncoding = Encoding.Unicode;
                cParameterWrapper.ParkingCurrency = "EUR";
                // The rows are written straight into the table in the stored forms checked above.
                // 2.5f.ToString() follows the thread's culture, so it gives "2.5" or "2,5".
                foreach (string[] asParameter in new[] { new[] { "psn", "42" }, new[] { "cocy1", 2.5f.ToString() }, new[] { "apb", "True" }, new[] { "blcol", "10;20;30" },
                    new[] { "exlim", "TAB" }, new[] { "exenc", "System.Text.ASCIIEncoding" }, new[] { "pkcur", "HUF" } })
                    Host.Sql("update tblSystemParameter set stp_Value=@p1 where stp_Key=@p0", asParameter[0], asParameter[1]);

                Assert.True(cParameterWrapper.Load(out sError), sError);
                Assert.Equal(42, cParameterWrapper.ParkingSpaceNum);
                Assert.Equal(2.5f, cParameterWrapper.CostOfCycle1st);
                Assert.True(cParameterWrapper.AntiPassback);
                // Compared through ToArgb, because Color equality also weighs how the colour was
                // made, not just its channels.
                Assert.Equal(Color.FromArgb(10, 20, 30).ToArgb(), cParameterWrapper.BlacklistColor.ToArgb());
                Assert.Equal('\t', cParameterWrapper.ExportDelimiter);
                Assert.Equal(Encoding.ASCII, cParameterWrapper.ExportEncoding);
                Assert.Equal("HUF", cParameterWrapper.ParkingCurrency);
                // The wrapper is static and outlives this database copy, so these two go back to
                // the values set before the row edits and later tests see ';' and Unicode.
                cParameterWrapper.ExportDelimiter = ';';
                cParameterWrapper.ExportEncoding = Encoding.Unicode;
            });
        }

        [Fact]
        public void UserRightIsGivenForTheRightPasswordOnly()
        {
            Host.Run(() =>
            {
                int iRight;
                // The seeded administrator account answers "admin" with the Admin right.
                Assert.True(cCommons.GetUserRight("admin", "admin", out iRight));
                Assert.Equal((int)EUserRight.Admin, iRight);
                // The login is matched regardless of letter case.
                Assert.True(cCommons.GetUserRight("ADMIN", "admin", out iRight));
                // An unknown login fails and sets the right to -1.
                Assert.False(cCommons.GetUserRight("nobody", "admin", out iRight));
                Assert.Equal(-1, iRight);
                // A login carrying quotes and an always-true clause gets no right either.
                Assert.False(cCommons.GetUserRight("x' or '1'='1", "admin", out iRight));
                // A user that is no longer active is refused.
                Host.Sql("update tblUser set usr_Status=0 where usr_Login='admin'");
                Assert.False(cCommons.GetUserRight("admin", "admin", out iRight));
            });
        }

        /// <summary>
        /// Opened with FileShare.ReadWrite, since the log4net file appender may still hold
        /// AppStart.log open for writing.
        /// </summary>
        private static string logFile()
        {
            using (FileStream oStream = new FileStream(Path.Combine(Host.WorkDir, "Logs", "AppStart.log"), FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            using (StreamReader oReader = new StreamReader(oStream))
                return oReader.ReadToEnd();
        }

        [Fact]
        public void LogLinesReachTheLogFileAndTheSubscriber()
        {
            Host.Run(() =>
            {
                // The subscriber collects every batch of lines that cLog raises through
                // LinesLogged.
                List<cLogLine> lstLines = new List<cLogLine>();
                dlgLogger dlgSubscriber = l => lstLines.AddRange(l);
                cLog.LinesLogged += dlgSubscriber;
                try
                {
                    // The log file is shared by every test in this run, so a unique id marks this
                    // test's lines.
                    string sId = Guid.NewGuid().ToString("N");
                    cLog.AddToLog("barrier opened " + sId, eVC_LogLevel.Info);
                    cLog.AddToLog("camera lost " + sId, eVC_LogLevel.Err);
                    cLog.DebugLog("frm2Lane.Load", sId, 3);
                    cLog.ErrorLog(typeof(cParameterWrapper), "failed to save " + sId);

                    // DebugLog joins its parts as "name id, count", e.g. "frm2Lane.Load <id>, 3".
                    Assert.Equal(new[] { "barrier opened " + sId, "camera lost " + sId, "frm2Lane.Load " + sId + ", 3", "failed to save " + sId },
                        lstLines.Select(l => l.Msg));
                    // The Info and Err levels given by the caller come back as the INFO and ERROR
                    // values.
                    Assert.Equal(new[] { (int)eVC_LogLevel.INFO, (int)eVC_LogLevel.ERROR, (int)eVC_LogLevel.DEBUG, (int)eVC_LogLevel.ERROR }, lstLines.Select(l => (int)l.Level));
                    // Row ids grow in the order the lines were logged.
                    Assert.True(lstLines[0].RowId < lstLines[1].RowId && lstLines[2].RowId < lstLines[3].RowId);
                    Assert.True((DateTime.Now - lstLines[0].Time).TotalMinutes < 1);

                    // The file is as LogManagerConfig.xml says: levels from INFO up.
                    string sLog = logFile();
                    // The pattern "%-5level %message" pads the level to five characters, so INFO
                    // is followed by two spaces and ERROR by one.
                    Assert.Contains("INFO  barrier opened " + sId, sLog);
                    Assert.Contains("ERROR camera lost " + sId, sLog);
                    Assert.Contains("ERROR failed to save " + sId, sLog);
                    // DEBUG is below the root level INFO in the config that Host writes, so the
                    // debug line reaches the subscriber but not the file.
                    Assert.DoesNotContain("frm2Lane.Load " + sId, sLog);

                    // The log directory is resolved to the Logs folder under the working
                    // directory, where the config puts AppStart.log.
                    cCommons.ReadAndSetLogDirectory();
                    Assert.Equal(Path.Combine(Host.WorkDir, "Logs"), cCommons.LogDirectory);
                }
                finally
                {
                    // LinesLogged is static, so leaving the handler attached would keep filling
                    // this list during later tests.
                    cLog.LinesLogged -= dlgSubscriber;
                }
            });
        }

        [Fact]
        public void DataInterfaceReachesTheProceduresAndCountsParkedCars()
        {
            Host.Run(() =>
            {
                DataTable dt;
                Exception ex;
                Dictionary<string, object> dictLang = new Dictionary<string, object> {
                    { "lvl_Form", "frm2Main" }, { "lvl_Component", "btnQuit" }, { "lng_Code", "ENG" }, { "lvl_Value", "QUIT" } };
                // The dictionary keys are the procedure's parameter names; on success ex stays
                // null, so the message is empty.
                Assert.True(CDBInterface.ExecStoredProcToDataTable("usp_langValueSet", dictLang, out dt, out ex), ex == null ? "" : ex.ToString());
                Assert.Equal("QUIT", Host.Sql("select lvl_Value from tblLangValue where lvl_Form='frm2Main' and lvl_Component='btnQuit'").Rows[0][0]);

                // An unknown procedure makes the call return false without handing back an
                // exception.
                Assert.False(CDBInterface.ExecStoredProcToDataTable("usp_unknown", dictLang, out dt, out ex));
                Assert.Null(ex);

                object oResult;
                // Bad SQL, by contrast, returns false together with the exception.
                Assert.False(CDBInterface.ExecSQLCommandToScalar("select nothing from nowhere", out oResult, out ex));
                Assert.NotNull(ex);

                // Only rows without a TimeOUT count as parked: of the two inserted, XYZ789 has
                // left, so the count is 1.
                Assert.Equal(0, CDBInterface.GetParkingCarNum());
                Host.Sql("insert into tblParking (prk_PlateNumber, prk_TimeIN) values ('ABC123', '2024-03-02 10:00:00')");
                Host.Sql("insert into tblParking (prk_PlateNumber, prk_TimeIN, prk_TimeOUT) values ('XYZ789', '2024-03-02 10:00:00', '2024-03-02 11:00:00')");
                Assert.Equal(1, CDBInterface.GetParkingCarNum());
            });
        }
    }
}
