/*
 * Tests the camera wrapper's ping and the overview spot handler's live images against a
 * CameraStandIn listening on a local port. Spot builds a one-row DataTable with the spot table's
 * columns and wraps it in cSpotData, so no database is needed. cOverviewSpotHandler is static, so
 * the overview test registers a group and removes it in a finally block.
 */
using System;
using System.Data;

using BelriLin;
using CaldaZa;
using Parkit;
using Xunit;

namespace Tests.Camera
{
    public class CameraTests
    {
        /// <summary>A spot as the database gives it, its camera at psAddress.</summary>
        public static cSpotData Spot(int piID, string psAddress, eCameraRole peRole, int piTriggerNO)
        {
            // The id, status, direction and open time columns are typed; the rest are plain
            // objects filled as a query would fill them.
            DataTable t = new DataTable();
            t.Columns.Add("spt_ID", typeof(long));
            t.Columns.Add("spt_Status", typeof(int));
            t.Columns.Add("spt_Direction", typeof(int));
            t.Columns.Add("spt_OpenTime", typeof(int));
            foreach (string sColumn in new string[] { "spt_Name", "spt_Camera_Address", "spt_CameraType", "spt_PermissionsOn", "spt_BlacklistOn"
                                                      , "spt_Login", "spt_Password", "spt_TriggerhighState", "spt_TriggerNO", "spt_Role" })
                t.Columns.Add(sColumn, typeof(object));
            // Status 1, direction 1 and an open time of 500; login and password are DBNull, as for
            // a camera without credentials.
            DataRow r = t.Rows.Add(piID, 1, 1, 500, "Spot " + piID, psAddress, eCameraType.Videologix.ToString(), true, true
                                   , DBNull.Value, DBNull.Value, true, piTriggerNO, peRole.ToString());
            return new cSpotData(r);
        }

        /// <summary>
        /// Log callback that drops every message.
        /// </summary>
        private static void noLog(string psMessage, eVC_LogLevel peLevel) { }

        /// <summary>
        /// A JPEG starts with the SOI marker FF D8 and ends with the EOI marker FF D9; the length
        /// check keeps both pairs within the array.
        /// </summary>
        private static bool isJpeg(byte[] payImage)
        {
            return payImage != null && payImage.Length > 4 && payImage[0] == 0xFF && payImage[1] == 0xD8
                   && payImage[payImage.Length - 2] == 0xFF && payImage[payImage.Length - 1] == 0xD9;
        }

        [Fact]
        public void PingTellsALiveCameraFromAClosedPort()
        {
            using (CameraStandIn oCam = new CameraStandIn())
            {
                cParkitWrapperBase oLive = new cParkitWrapperBase();
                // The spot's address points at the CameraStandIn's port on the loopback address.
                oLive.Init(Spot(3, "127.0.0.1:" + oCam.Port, eCameraRole.Overview, 0), noLog, false);
                Assert.True(oLive.PingCamera());
            }
            cParkitWrapperBase oDead = new cParkitWrapperBase();
            // Port from TestHost.FreePort, with no CameraStandIn behind it, so the ping fails.
            oDead.Init(Spot(4, "127.0.0.1:" + TestHost.FreePort(), eCameraRole.Overview, 0), noLog, false);
            Assert.False(oDead.PingCamera());
        }

        [Fact]
        public void OverviewCameraGivesItsLiveImageThenNoSignalWhenGone()
        {
            // SetOnLog is static and applies to every spot handled afterwards.
            cOverviewSpotHandler.SetOnLog(noLog);
            CameraStandIn oCam = new CameraStandIn();
            try
            {
                Assert.True(cOverviewSpotHandler.Add(10, Spot(11, "127.0.0.1:" + oCam.Port, eCameraRole.Overview, 0)));
                // Group 10's images are keyed by spot id, so [11] is the spot added above.
                byte[] ayLive = cOverviewSpotHandler.GetCurrentLiveImages(10, true)[11].ayLiveImage;
                Assert.True(isJpeg(ayLive));

                // Once the camera is gone, the single-spot query gives null, while the group query
                // still returns a picture different from the live one.
                oCam.Dispose();
                Assert.Null(cOverviewSpotHandler.GetCurrentLiveImage(11));
                byte[] ayNoSignal = cOverviewSpotHandler.GetCurrentLiveImages(10, true)[11].ayLiveImage;
                Assert.NotNull(ayNoSignal);
                Assert.NotEqual(ayLive, ayNoSignal);
            }
            finally
            {
                // The handler is static, so the spot is removed even when an assert fails; the
                // second Dispose covers a failure before the camera was shut down.
                cOverviewSpotHandler.Remove(10, 11);
                oCam.Dispose();
            }
        }
    }
}
