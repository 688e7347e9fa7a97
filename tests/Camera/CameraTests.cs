using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;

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
            DataTable t = new DataTable();
            t.Columns.Add("spt_ID", typeof(long));
            t.Columns.Add("spt_Status", typeof(int));
            t.Columns.Add("spt_Direction", typeof(int));
            t.Columns.Add("spt_OpenTime", typeof(int));
            foreach (string sColumn in new string[] { "spt_Name", "spt_Camera_Address", "spt_CameraType", "spt_PermissionsOn", "spt_BlacklistOn"
                                                      , "spt_Login", "spt_Password", "spt_TriggerhighState", "spt_TriggerNO", "spt_Role" })
                t.Columns.Add(sColumn, typeof(object));
            DataRow r = t.Rows.Add(piID, 1, 1, 500, "Spot " + piID, psAddress, eCameraType.Videologix.ToString(), true, true
                                   , DBNull.Value, DBNull.Value, true, piTriggerNO, peRole.ToString());
            return new cSpotData(r);
        }

        private static void noLog(string psMessage, eVC_LogLevel peLevel) { }

        private static bool isJpeg(byte[] payImage)
        {
            return payImage != null && payImage.Length > 4 && payImage[0] == 0xFF && payImage[1] == 0xD8
                   && payImage[payImage.Length - 2] == 0xFF && payImage[payImage.Length - 1] == 0xD9;
        }

        [Fact]
        public void LaneCameraFollowsTheLoopAndOpensThenClosesTheBarrier()
        {
            using (CameraStandIn oCam = new CameraStandIn())
            {
                cParkitWrapperANPR oWrapper = new cParkitWrapperANPR();
                oWrapper.Init(Spot(1, "127.0.0.1:" + oCam.Port, eCameraRole.ANPR, 0), noLog, true);
                List<bool> lstStates = new List<bool>();
                oWrapper.SetOnTriggerStateChangeGUI(delegate (bool pbState) { lock (lstStates) lstStates.Add(pbState); });
                oWrapper.Start();
                try
                {
                    oCam.Sim("input=1");
                    Assert.True(TestHost.WaitFor(delegate { return oWrapper.bCameraGPIOState; }), "car on the loop not seen");
                    oCam.Sim("input=0");
                    Assert.True(TestHost.WaitFor(delegate { return !oWrapper.bCameraGPIOState; }), "car leaving not seen");
                    lock (lstStates)
                        Assert.Equal(new bool[] { false, true, false }, lstStates.ToArray());

                    Assert.True(oWrapper.OpenBarrier(cParkitWrapperANPR.BARRIER_RETRYNUM_OPEN));
                    Assert.Contains("output=1", oCam.Sim(""));
                    Assert.True(TestHost.WaitFor(delegate { return oCam.Sim("").Contains("output=0"); }), "barrier not closed");
                    Assert.True(isJpeg(oWrapper.GetCopyOfLastLiveImage()));
                }
                finally
                {
                    oWrapper.Stop();
                }
            }
        }

        [Fact]
        public void LaneCameraDeliversTheReadPlateWithItsPicture()
        {
            int iTriggerPort = TestHost.FreePort();
            using (CameraStandIn oCam = new CameraStandIn())
            {
                cParkitWrapperANPR oWrapper = new cParkitWrapperANPR();
                oWrapper.Init(Spot(2, "127.0.0.1:" + oCam.Port, eCameraRole.ANPR, iTriggerPort), noLog, true);
                string sPlate = null;
                byte[] ayImage = null;
                oWrapper.OnPlateRead += delegate (string psPlate, DateTime pdtTime, byte[] payImage) { ayImage = payImage; sPlate = psPlate; };
                oWrapper.Start();
                try
                {
                    oCam.Sim("plate=ABC123&eventport=" + iTriggerPort + "&input=1");
                    Assert.True(TestHost.WaitFor(delegate { return sPlate != null; }), "no plate delivered");
                    Assert.Equal("ABC123", sPlate);
                    Assert.True(isJpeg(ayImage));
                }
                finally
                {
                    oWrapper.Stop();
                }
            }
        }

        [Fact]
        public void PingTellsALiveCameraFromAClosedPort()
        {
            using (CameraStandIn oCam = new CameraStandIn())
            {
                cParkitWrapperBase oLive = new cParkitWrapperBase();
                oLive.Init(Spot(3, "127.0.0.1:" + oCam.Port, eCameraRole.Overview, 0), noLog, false);
                Assert.True(oLive.PingCamera());
            }
            cParkitWrapperBase oDead = new cParkitWrapperBase();
            oDead.Init(Spot(4, "127.0.0.1:" + TestHost.FreePort(), eCameraRole.Overview, 0), noLog, false);
            Assert.False(oDead.PingCamera());
        }

        [Fact]
        public void OverviewCameraGivesItsLiveImageThenNoSignalWhenGone()
        {
            cOverviewSpotHandler.SetOnLog(noLog);
            CameraStandIn oCam = new CameraStandIn();
            try
            {
                Assert.True(cOverviewSpotHandler.Add(10, Spot(11, "127.0.0.1:" + oCam.Port, eCameraRole.Overview, 0)));
                byte[] ayLive = cOverviewSpotHandler.GetCurrentLiveImages(10, true)[11].ayLiveImage;
                Assert.True(isJpeg(ayLive));
                using (System.Drawing.Image oImage = cCommons.ByteArrayToImage(ayLive))
                    Assert.Equal(640, oImage.Width);

                oCam.Dispose();
                Assert.Null(cOverviewSpotHandler.GetCurrentLiveImage(11));
                byte[] ayNoSignal = cOverviewSpotHandler.GetCurrentLiveImages(10, true)[11].ayLiveImage;
                Assert.NotNull(ayNoSignal);
                Assert.NotEqual(ayLive, ayNoSignal);
            }
            finally
            {
                cOverviewSpotHandler.Remove(10, 11);
                oCam.Dispose();
            }
        }
    }
}
