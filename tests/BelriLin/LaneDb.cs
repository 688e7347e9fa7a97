/*
 * Copies the built SQL CE database to a temporary file for the lane tests, fills it with lanes,
 * one camera relation, events and parked cars, and points CDBInterface at the copy. It is an xUnit
 * class fixture, so the data is built once per test class, and Dispose deletes the file and its
 * side files. exec writes the rows through parameterised commands, running the statement once per
 * parameter set. Spot and Overviews read the data back through cParameterWrapper, so tests get
 * spots as the viewers under test do, not straight from the file.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlServerCe;
using System.IO;
using System.Linq;
using CaldaZa;

namespace Tests.BelriLin
{
    /// <summary>
    /// A copy of the built database with three ANPR lanes (A in, B out, C in), an overview camera
    /// related to A, twelve events on A, one on B and C each, and two cars parked in.
    /// </summary>
    public class LaneDb : IDisposable
    {
        /// <summary>
        /// Every event and parking time is an offset from this one moment, so the order of events
        /// does not depend on how long setup takes.
        /// </summary>
        public readonly DateTime dtNow = DateTime.Now;
        private readonly string sDb;

        public LaneDb()
        {
            string sSource = Path.Combine(TestHost.BinDir, cCommons.DB_FILENAME);
            // When the test output has no database, the copy is taken from the project's bin/Debug
            // folder three levels up.
            if (!File.Exists(sSource))
                sSource = Path.GetFullPath(Path.Combine(TestHost.BinDir, "..", "..", "..", "bin", "Debug", cCommons.DB_FILENAME));
            sDb = Path.Combine(Path.GetTempPath(), "BelriLinTests-" + Guid.NewGuid().ToString("N") + ".sdf");
            File.Copy(sSource, sDb);
            using (SqlCeConnection oCon = new SqlCeConnection("Data Source=" + sDb))
            {
                oCon.Open();
                // Spots 1 to 3 have the ANPR role and spot 4 the Overview role; A and C get
                // direction 1, B gets 0.
                exec(oCon, "insert into tblSpot (spt_ID, spt_Status, spt_Name, spt_Camera_address, spt_Direction, spt_OpenTime, spt_Role) values (@id, 1, @name, '127.0.0.1', @dir, 5, @role)",
                    new object[,] { { "@id", 1 }, { "@name", "Gate A" }, { "@dir", 1 }, { "@role", "ANPR" } },
                    new object[,] { { "@id", 2 }, { "@name", "Gate B" }, { "@dir", 0 }, { "@role", "ANPR" } },
                    new object[,] { { "@id", 3 }, { "@name", "Gate C" }, { "@dir", 1 }, { "@role", "ANPR" } },
                    new object[,] { { "@id", 4 }, { "@name", "Overview A" }, { "@dir", 1 }, { "@role", "Overview" } });
                // Only ANPR spot 1 is related to overview spot 4, so Overviews finds one camera
                // for Gate A and none for B or C.
                exec(oCon, "insert into relCamXCam (spt_ID_ANPR, spt_ID_Overview) values (1, 4)");
                List<object[,]> lstEvents = new List<object[,]>();
                for (int i = 1; i <= 14; i++)
                {
                    // Events 1 to 12 go to spot 1; events 13 and 14 go to spots 2 and 3 (13 − 11 =
                    // 2, 14 − 11 = 3).
                    int iSpot = i <= 12 ? 1 : i - 11;
                    // Event i is dated i − 60 minutes from now: event 1 at −59, event 12 at −48,
                    // event 14 at −46, so a higher ID is always newer.
                    lstEvents.Add(new object[,] { { "@id", i }, { "@spot", iSpot }, { "@plate", "PLATE" + i }, { "@date", dtNow.AddMinutes(i - 60) } });
                }
                object[][,] aoEvents = lstEvents.ToArray();
                exec(oCon, "insert into tblEvent (evn_ID, evn_TypeCode, spt_ID, evn_Date, evn_FrontPlate, evn_RecognizedFrontPlate, evn_OpeningDate) values (@id, '3', @spot, @date, @plate, @plate, @date)", aoEvents);
                // The same parameter sets fill the current-event table, whose evc_ columns the
                // viewers' event lists show.
                exec(oCon, "insert into tblEventCurrent (evn_ID, evc_TypeCode, spt_ID, evc_Date, evc_FrontPlate, evc_RecognizedFrontPlate, evc_OpeningDate) values (@id, '3', @spot, @date, @plate, @plate, @date)", aoEvents);
                // The two parked cars reuse the plates, IDs and times of events 11 and 12 (−49 and
                // −48 minutes).
                exec(oCon, "insert into tblParking (prk_PlateNumber, prk_EventIN, prk_TimeIN) values (@plate, @ev, @date)",
                    new object[,] { { "@plate", "PLATE11" }, { "@ev", 11 }, { "@date", dtNow.AddMinutes(-49) } },
                    new object[,] { { "@plate", "PLATE12" }, { "@ev", 12 }, { "@date", dtNow.AddMinutes(-48) } });
            }
            // From here on, the program's static data access reads and writes the copy.
            CDBInterface.ResetDBInterface("Data Source=" + sDb);
            // As Program sets it for the display.
            cCommons.FullHD = System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width >= 1920 && System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height >= 1080;
        }

        public void Dispose()
        {
            // Deletes the database and the two side files named after it. File.Delete does not
            // throw for a file that does not exist.
            foreach (string sFile in new[] { sDb, sDb + "-wal", sDb + "-shm" })
                File.Delete(sFile);
        }

        private static void exec(SqlCeConnection pioCon, string pisSql, params object[][,] piaoRows)
        {
            // When no rows are given, one empty parameter set makes the statement run once with no
            // parameters.
            if (piaoRows.Length == 0)
                piaoRows = new object[][,] { new object[0, 2] };
            foreach (object[,] aoRow in piaoRows)
            {
                // Each parameter set gets a new command, so parameters from one row never carry
                // over to the next.
                using (SqlCeCommand oCmd = new SqlCeCommand(pisSql, pioCon))
                {
                    for (int i = 0; i < aoRow.GetLength(0); i++)
                    {
                        System.Data.Common.DbParameter oParam = oCmd.CreateParameter();
                        // Column 0 of each row holds the parameter's name and column 1 its value.
                        oParam.ParameterName = (string)aoRow[i, 0];
                        oParam.Value = aoRow[i, 1];
                        oCmd.Parameters.Add(oParam);
                    }
                    oCmd.ExecuteNonQuery();
                }
            }
        }

        /// <summary>The lanes' spots as frm2Lane reads them, and a lane's overview cameras.</summary>
        public cSpotData Spot(string pisName)
        {
            // First throws if no spot has this name.
            return cParameterWrapper.GetSpotsData().First(s => s.Name == pisName);
        }

        public List<cSpotData> Overviews(cSpotData pioLane)
        {
            List<long> lstIDs = cParameterWrapper.GetRelCamXCam(pioLane.ID);
            // Only related spots with the Overview role are kept, so a related spot with another
            // role is left out.
            return cParameterWrapper.GetSpotsData().Where(s => s.CameraRole == eCameraRole.Overview && lstIDs.Contains(s.ID)).ToList();
        }
    }
}
