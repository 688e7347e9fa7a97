/*
 * Runs the lane control end to end: each lane is a row made by LaneHost, its camera is a
 * CameraStandIn told which listener port to deliver plates to, and a cSpot runs it. A test puts a
 * car in front of the camera with Sim (a plate plus input=1), then releases the loop with input=0.
 * It then waits for the barrier output, for rows in tblEvent, tblEventCurrent and tblParking, for
 * the lane viewer's controls and for socket server messages. The constructor gives every test a
 * fresh database. Dispose stops the socket server, then the spots, then the kept objects in
 * reverse order.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Net;

using BelriLin;
using CaldaZa;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>
    /// The lane control with the camera stand-in as each lane's camera: the program's cSpot runs
    /// the lane, a car is a plate and the stand-in's loop input, the barrier its output.
    /// </summary>
    public class LaneControlTests : IDisposable
    {
        /// <summary>
        /// Spots started by startLane, each stopped in Dispose.
        /// </summary>
        private readonly List<cSpot> lstSpots = new List<cSpot>();
        /// <summary>
        /// Cameras, viewers and socket clients are kept here so that Dispose releases them even
        /// when an assertion fails partway.
        /// </summary>
        private readonly List<IDisposable> lstDisposables = new List<IDisposable>();
        /// <summary>
        /// Set by startSocketServer or directly by a test; Dispose stops its socket server only
        /// when one was made.
        /// </summary>
        private cControl oControl;

        public LaneControlTests()
        {
            LaneHost.FreshDatabase();
        }

        public void Dispose()
        {
            if (oControl != null)
                oControl.StopSocketServer();
            foreach (cSpot oSpot in lstSpots)
                oSpot.Stop();
            // Disposed last-kept first, so viewers and clients go before the cameras that were
            // kept earlier.
            for (int i = lstDisposables.Count - 1; i >= 0; i--)
                lstDisposables[i].Dispose();
        }

        private T keep<T>(T poDisposable) where T : IDisposable
        {
            lstDisposables.Add(poDisposable);
            return poDisposable;
        }

        /// <summary>A lane of the database, its camera the stand-in, run by a cSpot.</summary>
        private cSpot startLane(string psName, int piDirection, bool pbPermissionsOn, out CameraStandIn poCamera, out cSpotData poSpotData)
        {
            // The camera must exist first, because the new lane row stores its port as the camera
            // address.
            poCamera = keep(new CameraStandIn());
            poSpotData = LaneHost.AddSpot(psName, poCamera.Port, piDirection, pbPermissionsOn);
            // The camera delivers its plates to the listener port that the form gave the lane.
            poCamera.Sim("eventport=" + poSpotData.TriggerNO);
            // The spot is started only after the camera knows where to deliver plates, so the
            // first read cannot be lost.
            cSpot oSpot = new cSpot(poSpotData, null);
            oSpot.Start();
            lstSpots.Add(oSpot);
            return oSpot;
        }

        /// <summary>The lane's socket server, as the program starts it, with one client logged in.</summary>
        private SrvClient startSocketServer(cSpot poSpot, out int piPort, out string psKey)
        {
            // The controller gets only this spot, added by hand, instead of loading lanes itself.
            oControl = new cControl(null);
            oControl.dicSpots.Add(poSpot.oSpotData.ID, poSpot);
            // The socket server settings are static cCommons values and must be set before
            // StartSocketServer reads them; the port is fresh for each test.
            cCommons.RSOSRVOn = true;
            cCommons.RSOSRVListenerIPAddress = IPAddress.Loopback;
            cCommons.RSOSRVListenerPort = piPort = TestHost.FreePort();
            oControl.StartSocketServer();
            SrvClient oClient = keep(new SrvClient(piPort));
            // Logs in and subscribes to car events; the Accept reply carries the session key that
            // later requests must send.
            oClient.Send(new cSocketSrv_Connect { LoginName = "admin", Password = "admin", EventSubscribe = "CarEvent", Origin = "test" });
            psKey = oClient.Receive<cSocketSrv_Accept>().Key;
            Assert.False(string.IsNullOrEmpty(psKey));
            return oClient;
        }

        private static DataRow singleEvent(int piSpotID)
        {
            DataTable dt = null;
            // Waits until the lane has stored at least one event, then requires exactly one, so a
            // second event for the same car fails the test.
            Assert.True(LaneHost.WaitFor(delegate
            {
                dt = LaneHost.Query("select * from tblEvent where spt_ID = @p0", (long)piSpotID);
                return dt.Rows.Count > 0;
            }), "no event stored");
            Assert.Single(dt.Rows);
            return dt.Rows[0];
        }

        private static string cameraLog(CameraStandIn poCamera)
        {
            // The camera's log text; the tests look in it for "output 1" to see whether the
            // barrier output was ever switched on.
            using (WebClient oClient = new WebClient())
                return oClient.DownloadString(string.Format("http://127.0.0.1:{0}/logging/logstream?getlog", poCamera.Port));
        }

        [Fact]
        public void PermittedCarOnInLane_OpensBarrier_StoresEventAndStay_ShowsAndSendsIt()
        {
            CameraStandIn oCamera;
            cSpotData oSpotData;
            cSpot oSpot = startLane("In", (int)cEventData.EDirection.In, true, out oCamera, out oSpotData);
            long iPerID = LaneHost.AddPermission("ABC123", oSpotData.ID);
            ViewerHost oViewer = keep(new ViewerHost(oSpotData));
            oSpot.SetLaneViewer(oViewer.Viewer, null);
            int iPort;
            string sKey;
            SrvClient oClient = startSocketServer(oSpot, out iPort, out sKey);

            // A permitted plate on the loop; the barrier must open and then close again while the
            // loop is still held.
            oCamera.Sim("plate=ABC123&input=1");
            Assert.True(LaneHost.WaitFor(delegate { return oCamera.BarrierOpen; }), "barrier not opened");
            Assert.True(LaneHost.WaitFor(delegate { return !oCamera.BarrierOpen; }), "barrier not closed");

            DataRow oEvent = singleEvent(oSpotData.ID);
            long iEventID = Convert.ToInt64(oEvent["evn_ID"]);
            Assert.Equal(((int)eEventType.MoveIn).ToString(), oEvent["evn_TypeCode"]);
            Assert.Equal(iPerID, Convert.ToInt64(oEvent["per_ID"]));
            Assert.Equal("ABC123", oEvent["evn_FrontPlate"]);
            Assert.True(File.Exists((string)oEvent["evn_FileName"]), "event picture missing");
            // The event is also in tblEventCurrent, and an open stay points back to it through
            // prk_EventIN, with no out time yet.
            Assert.Single(LaneHost.Query("select evn_ID from tblEventCurrent where evn_ID = @p0", iEventID).Rows);
            DataTable dtStay = LaneHost.Query("select prk_EventIN, prk_TimeOUT from tblParking where prk_PlateNumber = @p0", "ABC123");
            Assert.Single(dtStay.Rows);
            Assert.Equal(iEventID, Convert.ToInt64(dtStay.Rows[0]["prk_EventIN"]));
            Assert.True(Convert.IsDBNull(dtStay.Rows[0]["prk_TimeOUT"]));

            Assert.True(LaneHost.WaitFor(delegate { return oViewer.Text("txtRecognizedPlate") == "ABC123"; }), "plate not shown");
            Assert.True(LaneHost.WaitFor(delegate { return oViewer.Text("lblPermission") == "AUTHORIZED"; }), "permission not shown");

            // The car event is read only after the loop is released with input=0.
            oCamera.Sim("input=0");
            cSocketSrv_CarEvent oCarEvent = oClient.Receive<cSocketSrv_CarEvent>();
            Assert.Equal("ABC123", oCarEvent.NumberPlate);
            Assert.True(oCarEvent.Permitted);
            Assert.Equal("MOVEIN", oCarEvent.EventType);
            Assert.Equal("IN", oCarEvent.Direction);
            Assert.Equal(oSpotData.ID, oCarEvent.SpotID);
        }

        [Fact]
        public void UnknownAndBlacklistedPlates_KeepBarrierClosed_StoredAsSuch()
        {
            CameraStandIn oCamera;
            cSpotData oSpotData;
            cSpot oSpot = startLane("In", (int)cEventData.EDirection.In, true, out oCamera, out oSpotData);
            ViewerHost oViewer = keep(new ViewerHost(oSpotData));
            oSpot.SetLaneViewer(oViewer.Viewer, null);

            // No permission exists for this plate: the event is Unauthorized with no blacklist id,
            // and the viewer's progress stops at Authenticate_3.
            oCamera.Sim("plate=XYZ999&input=1");
            DataRow oEvent = singleEvent(oSpotData.ID);
            Assert.Equal(((int)eEventType.Unauthorized).ToString(), oEvent["evn_TypeCode"]);
            Assert.True(Convert.IsDBNull(oEvent["blk_ID"]));
            Assert.True(LaneHost.WaitFor(delegate { return oViewer.Text("lblPermission") == "UNAUTHORIZED"; }), "unauthorized not shown");
            Assert.True(LaneHost.WaitFor(delegate { return oViewer.Progress() == (uint)cSpotGuiStateDesc.EProgressNumber.Authenticate_3; }), "gate not shown shut");
            oCamera.Sim("input=0");

            // Calls usp_blackListSet through the generic stored-procedure path; blk_ID as DBNull
            // makes it an insert.
            Dictionary<string, object> dicParams = new Dictionary<string, object>();
            dicParams.Add("blk_BanDate", DateTime.Now);
            dicParams.Add("blk_ID", DBNull.Value);
            foreach (string sKey in new string[] { "blk_BanReason", "blk_CarColor", "blk_CarType", "blk_Name", "blk_Note" })
                dicParams.Add(sKey, "");
            dicParams.Add("blk_PlateNumber", "BAD666");
            DataTable dt;
            Exception ex;
            Assert.True(CDBInterface.ExecStoredProcToDataTable("usp_blackListSet", dicParams, out dt, out ex));
            // BAD666 gets a permission too, so the BlacklistedIn result shows that the blacklist
            // entry decides over the permission.
            LaneHost.AddPermission("BAD666", oSpotData.ID);

            oCamera.Sim("plate=BAD666&input=1");
            DataTable dtEvent = null;
            Assert.True(LaneHost.WaitFor(delegate
            {
                dtEvent = LaneHost.Query("select evn_TypeCode, blk_ID from tblEvent where evn_FrontPlate = @p0", "BAD666");
                return dtEvent.Rows.Count > 0;
            }), "blacklisted car not stored");
            Assert.Equal(((int)eEventType.BlacklistedIn).ToString(), dtEvent.Rows[0]["evn_TypeCode"]);
            Assert.False(Convert.IsDBNull(dtEvent.Rows[0]["blk_ID"]));
            Assert.True(LaneHost.WaitFor(delegate { return oViewer.Text("lblPermission") == "ACCESS DENIED"; }), "blacklisted not shown");

            // Neither car switched the barrier output on, and neither started a stay.
            Assert.DoesNotContain("output 1", cameraLog(oCamera));
            Assert.Empty(LaneHost.Query("select prk_ID from tblParking").Rows);
        }

        [Fact]
        public void SameCarOnOutLane_EndsItsStayWithTimeAndFee()
        {
            // Fee settings for this lane run: period 30, first cycle length 60, costs 2 and 1.
            cParameterWrapper.ParkingPeriod = 30;
            cParameterWrapper.ParkingCycleLength1st = 60;
            cParameterWrapper.CostOfCycle1st = 2;
            cParameterWrapper.CostOfCycle2nd = 1;
            CameraStandIn oCameraIn, oCameraOut;
            cSpotData oSpotIn, oSpotOut;
            startLane("In", (int)cEventData.EDirection.In, true, out oCameraIn, out oSpotIn);
            // The out lane is started with permissions off, and the only permission is for the in
            // lane.
            cSpot oOut = startLane("Out", (int)cEventData.EDirection.Out, false, out oCameraOut, out oSpotOut);
            LaneHost.AddPermission("ABC123", oSpotIn.ID);
            ViewerHost oViewer = keep(new ViewerHost(oSpotOut));
            oOut.SetLaneViewer(oViewer.Viewer, null);

            oCameraIn.Sim("plate=ABC123&input=1");
            Assert.True(LaneHost.WaitFor(delegate { return LaneHost.Query("select prk_ID from tblParking").Rows.Count == 1; }), "stay not started");
            oCameraIn.Sim("input=0");
            // The car stayed 70 minutes: two periods of the first cycle at 2, one more at 1.
            LaneHost.Query("update tblParking set prk_TimeIN = @p0", DateTime.Now.AddMinutes(-70.5));

            // Moving prk_TimeIN back 70.5 minutes gives 70 whole minutes spent in. Under the
            // settings above that makes a fee of 2 + 2 + 1 = 5, which the checks below expect.
            oCameraOut.Sim("plate=ABC123&input=1");
            DataRow oEvent = singleEvent(oSpotOut.ID);
            Assert.Equal(((int)eEventType.MoveOut).ToString(), oEvent["evn_TypeCode"]);
            DataTable dtStay = null;
            Assert.True(LaneHost.WaitFor(delegate
            {
                dtStay = LaneHost.Query("select * from tblParking where prk_TimeOUT is not null");
                return dtStay.Rows.Count == 1;
            }), "stay not ended");
            Assert.Equal(70, Convert.ToInt32(dtStay.Rows[0]["prk_TimeSpentIn"]));
            Assert.Equal(5, Convert.ToInt32(dtStay.Rows[0]["prk_ParkingFee"]));
            Assert.Equal(Convert.ToInt64(oEvent["evn_ID"]), Convert.ToInt64(dtStay.Rows[0]["prk_EventOUT"]));
            Assert.True(LaneHost.WaitFor(delegate { return oViewer.Text("lblParkingFee").StartsWith("5"); }), "fee not shown");
            Assert.True(LaneHost.WaitFor(delegate { return cameraLog(oCameraOut).Contains("output 1"); }), "out barrier not opened");
        }

        [Fact]
        public void OpeningByHand_StoresHandOpenEventAndStay_CorrectedPlateUpdatesThem()
        {
            CameraStandIn oCamera;
            cSpotData oSpotData;
            cSpot oSpot = startLane("In", (int)cEventData.EDirection.In, true, out oCamera, out oSpotData);
            ViewerHost oViewer = keep(new ViewerHost(oSpotData));
            // This test wires a controller by hand, because hand opening goes from the viewer's
            // event to cControl.BarrierOpenByHand.
            oControl = new cControl(null);
            oControl.dicSpots.Add(oSpotData.ID, oSpot);
            oControl.SetLaneViewer(oSpotData.ID, oViewer.Viewer, null);
            oViewer.Viewer.OnBarrierOpenByHand += new dlgBarrierOpenByHand(oControl.BarrierOpenByHand);

            oCamera.Sim("plate=XYZ999&input=1");
            singleEvent(oSpotData.ID);
            // An unknown plate is refused first; then the open button is clicked on the viewer's
            // thread.
            oViewer.Invoke(oViewer.Viewer.ClickOpenButton);
            Assert.True(LaneHost.WaitFor(delegate { return cameraLog(oCamera).Contains("output 1"); }), "barrier not opened by hand");
            // Opening by hand stores a further HandOpenIn event for the recognized plate.
            DataTable dtHandOpen = LaneHost.Query("select evn_ID, usr_ID from tblEvent where evn_TypeCode = @p0 and evn_FrontPlate = @p1", ((int)eEventType.HandOpenIn).ToString(), "XYZ999");
            Assert.Single(dtHandOpen.Rows);
            long iEventID = Convert.ToInt64(dtHandOpen.Rows[0]["evn_ID"]);

            // GetPlateCorrected returns a delegate for the lane, which is called here with the
            // corrected plate.
            oControl.GetPlateCorrected(oSpotData.ID)("XYZ990");
            DataRow oEvent = LaneHost.Query("select evn_FrontPlate, evn_RecognizedFrontPlate from tblEvent where evn_ID = @p0", iEventID).Rows[0];
            // The corrected plate replaces evn_FrontPlate, while evn_RecognizedFrontPlate keeps
            // what the camera read. The matching tblEventCurrent row and the stay opened by this
            // event are updated as well.
            Assert.Equal("XYZ990", oEvent["evn_FrontPlate"]);
            Assert.Equal("XYZ999", oEvent["evn_RecognizedFrontPlate"]);
            Assert.Equal("XYZ990", LaneHost.Query("select evc_FrontPlate from tblEventCurrent where evn_ID = @p0", iEventID).Rows[0][0]);
            Assert.Equal("XYZ990", LaneHost.Query("select prk_PlateNumber from tblParking where prk_EventIN = @p0", iEventID).Rows[0][0]);
        }

        [Fact]
        public void AntiPassback_RefusesACarAlreadyIn()
        {
            // Turns anti-passback on through the static parameters before the lane starts.
            cParameterWrapper.AntiPassback = true;
            CameraStandIn oCamera;
            cSpotData oSpotData;
            startLane("In", (int)cEventData.EDirection.In, true, out oCamera, out oSpotData);
            LaneHost.AddPermission("ABC123", oSpotData.ID);

            oCamera.Sim("plate=ABC123&input=1");
            Assert.True(LaneHost.WaitFor(delegate { return LaneHost.Query("select prk_ID from tblParking").Rows.Count == 1; }), "stay not started");
            Assert.True(LaneHost.WaitFor(delegate { return !oCamera.BarrierOpen; }), "barrier not closed");
            oCamera.Sim("input=0");
            // The log is taken after the first entry, so the count of "output 1" can be compared
            // after the second attempt.
            string sLog = cameraLog(oCamera);

            // The loop is triggered again while the first stay is still open.
            oCamera.Sim("input=1");
            Assert.True(LaneHost.WaitFor(delegate { return LaneHost.Query("select evn_ID from tblEvent").Rows.Count == 2; }), "second event not stored");
            DataRow oSecond = LaneHost.Query("select evn_TypeCode, evn_APBState from tblEvent order by evn_ID desc").Rows[0];
            Assert.Equal(((int)eEventType.Unauthorized).ToString(), oSecond["evn_TypeCode"]);
            Assert.Equal((int)CDBInterface.EAntiPassbackState.Violated, Convert.ToInt32(oSecond["evn_APBState"]));
            // Splitting both logs on "output 1" gives equal piece counts, so the second attempt
            // never switched the barrier on.
            Assert.Equal(sLog.Split(new string[] { "output 1" }, StringSplitOptions.None).Length, cameraLog(oCamera).Split(new string[] { "output 1" }, StringSplitOptions.None).Length);
            Assert.Single(LaneHost.Query("select prk_ID from tblParking").Rows);
        }

        [Fact]
        public void Control_RunsNoLaneWithoutLicence()
        {
            LaneHost.AddSpot("In", TestHost.FreePort(), (int)cEventData.EDirection.In, true);
            string sKey;
            // The licence count comes from the key read for the app id, or 0 when none is read.
            SWKeyManagerLight.CLicenseDescriptor oLicense = new SWKeyManagerLight.CLicenseKey().ReadLicenseKey(cCommons.LETUGOAPPID, out sKey);
            cCommons.CameraMaxANPRBySWLic = oLicense != null ? oLicense.iLicenseNum : 0;
            oControl = new cControl(null);
            // Start loads lanes itself; with the lane added above and this licence count, dicSpots
            // stays empty.
            oControl.Start();
            Assert.Empty(oControl.dicSpots);
            oControl.Stop();
        }

        [Fact]
        public void SocketClient_LogsInPingsFetchesEventImage_AndIsTurnedAway()
        {
            CameraStandIn oCamera;
            cSpotData oSpotData;
            cSpot oSpot = startLane("In", (int)cEventData.EDirection.In, true, out oCamera, out oSpotData);
            LaneHost.AddPermission("ABC123", oSpotData.ID);
            int iPort;
            string sKey;
            SrvClient oClient = startSocketServer(oSpot, out iPort, out sKey);

            using (SrvClient oIntruder = new SrvClient(iPort))
            {
                // A wrong password gets no reply; Receive returns null for this second connection.
                oIntruder.Send(new cSocketSrv_Connect { LoginName = "admin", Password = "wrong", EventSubscribe = "CarEvent" });
                Assert.Null(oIntruder.Receive());
            }

            oClient.Send(new cSocketSrv_Ping { Key = sKey });
            Assert.Equal(sKey, oClient.Receive<cSocketSrv_Pong>().Key);

            oCamera.Sim("plate=ABC123&input=1");
            Assert.True(LaneHost.WaitFor(delegate { return oCamera.BarrierOpen; }), "barrier not opened");
            oCamera.Sim("input=0");
            cSocketSrv_CarEvent oCarEvent = oClient.Receive<cSocketSrv_CarEvent>();

            // Asks for the first image of the event named by spot id and EventFinished, with a
            // transaction id that the reply must echo.
            oClient.Send(new cSocketSrv_GetCarEventImage { Key = sKey, TransactionID = "1", SpotID = oCarEvent.SpotID, EventFinished = oCarEvent.EventFinished, ImageIndex = 0 });
            cSocketSrv_CarEventImage oImage = oClient.Receive<cSocketSrv_CarEventImage>();
            Assert.Equal("1", oImage.TransactionID);
            // The image bytes must equal the picture file stored for the event.
            Assert.Equal(File.ReadAllBytes((string)singleEvent(oSpotData.ID)["evn_FileName"]), oImage.Image);

            // A Ping with unexpected content gets an InvalidRequest reject, while the connection
            // stays up for the next request.
            oClient.SendRaw("<Ping><Nonsense /></Ping>");
            Assert.Equal((int)ESocketSrvRejectCode.InvalidRequest, oClient.Receive<cSocketSrv_Reject>().RejectCode);
            // A wrong key gets a Close message, after which the connection yields nothing more.
            oClient.Send(new cSocketSrv_Ping { Key = "not the key" });
            Assert.NotNull(oClient.Receive<cSocketSrv_Close>());
            Assert.Null(oClient.Receive());
        }
    }
}
