/*
 * Builds one cSpot for each configured ANPR spot, up to the licence cap, and keeps them by spot ID
 * in dicSpots. Lane viewers are remembered by spot ID apart from the spots, so after each Start,
 * which first runs Stop, the new cSpot of an ID is joined to the viewer that ID had before. The
 * socket server is unregistered before the spots stop and registered again once all spots are
 * built. Operator hooks handed out for a spot ID look the spot up each time they run, so they keep
 * working across restarts and do nothing while the ID has no spot.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Net;

using CaldaZa;

namespace BelriLin
{
    /// <summary>
    /// Runs the lanes: one cSpot for each ANPR spot the licence allows, the first
    /// cCommons.CameraMaxANPRBySWLic in configured order, as frm2Lane limits its viewers. Stopped
    /// and started again when the configuration changes; the lane viewers and the socket server
    /// joined to it stay joined to the new spots.
    /// </summary>
    public class cControl
    {
        public delegate void dlgParkingCarNumChanged(object sender, int piiParkingCarNum);

        /// <summary>
        /// A lane started or ended a stay (frm2Main.ParkingCarNumChanged: -1 counts again).
        /// </summary>
        public event dlgParkingCarNumChanged ParkingCarNumChanged;

        /// <summary>
        /// Keyed by spot ID; filled by Start and emptied by Stop. A spot ID given twice by the
        /// configuration makes Add throw, which ends Start with only the spots added so far.
        /// </summary>
        public Dictionary<int, cSpot> dicSpots = new Dictionary<int, cSpot>();

        private dlgIntf_Log onLog = null;
        private cSocketSrv oSocketSrv = null;
        /// <summary>
        /// Viewer and preview tile per spot ID. Stop leaves this dictionary intact, which is how a
        /// restarted lane finds its viewer again.
        /// </summary>
        private Dictionary<int, KeyValuePair<Iuc2LaneViewer, dlgSpotMessage>> dicViewers = new Dictionary<int, KeyValuePair<Iuc2LaneViewer, dlgSpotMessage>>();

        public cControl(dlgIntf_Log pidlgOnLog)
        {
            this.onLog = pidlgOnLog;
            // cOverviewSpotHandler is used through its type, so this one call gives its log to all
            // lanes.
            cOverviewSpotHandler.SetOnLog(pidlgOnLog);
        }

        #region start / stop (frm2Config's dStartControl, dStopControl)
        public void Start()
        {
            // Stop runs first: cameras of an earlier Start are stopped, dicSpots is empty so the
            // licence count starts at zero, and the socket server is unregistered.
            Stop();
            List<cSpotData> lstSpots = cParameterWrapper.GetSpotsData();
            // Without spot data no lane runs and the socket server stays unregistered.
            if (lstSpots == null)
                return;

            foreach (cSpotData oSpotData in lstSpots)
            {
                // Overview cameras get no cSpot and do not count toward the cap; each lane's
                // cSpot.Start binds its own overview cameras.
                if (oSpotData.CameraRole == eCameraRole.Overview)
                    continue;
                // The cap counts spots already added, including ones whose Start threw. With a cap
                // of 2 and spots ANPR 1, overview 5, ANPR 7, ANPR 9 in that order, spots 1 and 7
                // run and 9 is dropped.
                if (dicSpots.Count >= cCommons.CameraMaxANPRBySWLic)
                    break;

                cSpot oSpot = new cSpot(oSpotData, onLog);
                oSpot.ParkingCarNumChanged += new dlgParkingCarNumChanged(spot_ParkingCarNumChanged);
                // Added before Start, so a lane whose camera fails to start is still stopped by
                // Stop and still gets its viewer below.
                dicSpots.Add(oSpotData.ID, oSpot);
                try
                {
                    oSpot.Start();
                }
                catch (Exception ex)
                {
                    string msg = string.Format("{0} {1}!", oSpotData.Name, Language.GetControlText("cSpot.StartupFailed"));
                    log(string.Format("{0} Reason: {1}", msg, ex.Message), eVC_LogLevel.ERROR);
                }
                KeyValuePair<Iuc2LaneViewer, dlgSpotMessage> kvViewer;
                // Rejoins the viewer that SetLaneViewer remembered for this ID.
                if (dicViewers.TryGetValue(oSpotData.ID, out kvViewer))
                    oSpot.SetLaneViewer(kvViewer.Key, kvViewer.Value);
            }

            // Registered only after every lane exists, so the server is handed the full dicSpots.
            if (oSocketSrv != null)
                oSocketSrv.RegisterSpotControl(this);
        }

        public void Stop()
        {
            // Unregistered before the lanes stop, so the server no longer reaches them.
            if (oSocketSrv != null)
                oSocketSrv.UnregisterSpotControl();

            foreach (cSpot oSpot in dicSpots.Values)
            {
                try
                {
                    oSpot.Stop();
                }
                catch (Exception ex)
                {
                    log(string.Format("Failed to stop spot {0}. {1}", oSpot.oSpotData.Name, ex.Message), eVC_LogLevel.ERROR);
                }
            }
            dicSpots.Clear();
            cOverviewSpotHandler.Stop();
        }
        #endregion

        #region camera functions (frm2Config's dCheckCamera, dSetDefault)
        public bool CheckCamera(int piiSpotID)
        {
            cSpot oSpot;
            // False for an ID without a lane as well as for a camera that does not answer.
            return dicSpots.TryGetValue(piiSpotID, out oSpot) && oSpot.CheckCamera();
        }

        public void SetDefault(int piiSpotID)
        {
            cSpot oSpot;
            if (dicSpots.TryGetValue(piiSpotID, out oSpot))
                oSpot.SetCamDefault();
        }
        #endregion

        #region lane viewers (frm2Lane's hooks)
        /// <summary>
        /// The lane's viewer (frm2Lane.GetLaneViewer) and preview tile (frm2Lane.GetOnStatusPreview,
        /// null without a preview strip). frm2Lane's hooks take the handlers below:
        /// SetHandOpenBarrier(id, BarrierOpenByHand), SetPlateCorrected(id, GetPlateCorrected(id)),
        /// SetShowEventSelection(id, GetShowEventSelection(id)), SetGetCurrentLiveImage(id, GetCurrentLiveImage(id)).
        /// </summary>
        public void SetLaneViewer(int piiSpotID, Iuc2LaneViewer pioViewer, dlgSpotMessage pidlgPreviewStatus)
        {
            // Remembered even when no lane has this ID yet, so a later Start joins it; a second
            // call for the same ID replaces the first viewer.
            dicViewers[piiSpotID] = new KeyValuePair<Iuc2LaneViewer, dlgSpotMessage>(pioViewer, pidlgPreviewStatus);
            cSpot oSpot;
            if (dicSpots.TryGetValue(piiSpotID, out oSpot))
                oSpot.SetLaneViewer(pioViewer, pidlgPreviewStatus);
        }

        public void BarrierOpenByHand(int piiSpotID)
        {
            cSpot oSpot;
            if (dicSpots.TryGetValue(piiSpotID, out oSpot))
                oSpot.BarrierOpenByHand();
        }

        public dlgPlateCorrected GetPlateCorrected(int piiSpotID)
        {
            // The delegate keeps the ID, not the cSpot, and looks the lane up on each call, so it
            // reaches the lane built by the latest Start and does nothing while none exists.
            return delegate(string newPlate)
            {
                cSpot oSpot;
                if (dicSpots.TryGetValue(piiSpotID, out oSpot))
                    oSpot.PlateCorrected(newPlate);
            };
        }

        public dlgShowEventSelection GetShowEventSelection(int piiSpotID)
        {
            return delegate()
            {
                cSpot oSpot;
                if (dicSpots.TryGetValue(piiSpotID, out oSpot))
                    oSpot.ShowEventSelection();
            };
        }

        public dlgGetCurrentLiveImage GetCurrentLiveImage(int piiSpotID)
        {
            return delegate()
            {
                cSpot oSpot;
                // Null when the ID has no lane.
                return dicSpots.TryGetValue(piiSpotID, out oSpot) ? oSpot.GetCurrentLiveImage() : null;
            };
        }
        #endregion

        #region socket server
        /// <summary>
        /// Starts the socket server when cCommons.RSOSRVOn, on RSOSRVListenerIPAddress and
        /// RSOSRVListenerPort (read from AppStart's settings where they are given there), and
        /// registers the lanes on it.
        /// </summary>
        public void StartSocketServer()
        {
            // Each given setting overrides the cCommons value, and an unset or empty one keeps it.
            // Text that does not parse as a boolean, an IP address or an integer throws here,
            // before a running server is stopped.
            string sValue = appSetting("RSOSRVOn");
            if (!string.IsNullOrEmpty(sValue)) cCommons.RSOSRVOn = Convert.ToBoolean(sValue);
            sValue = appSetting("RSOSRVListenerIPAddress");
            if (!string.IsNullOrEmpty(sValue)) cCommons.RSOSRVListenerIPAddress = IPAddress.Parse(sValue);
            sValue = appSetting("RSOSRVListenerPort");
            if (!string.IsNullOrEmpty(sValue)) cCommons.RSOSRVListenerPort = Convert.ToInt32(sValue);

            // Any earlier server is disposed first, so repeated calls leave at most one listening.
            StopSocketServer();
            if (!cCommons.RSOSRVOn)
                return;
            cSocketSrv.SetOnLog(onLog);
            oSocketSrv = new cSocketSrv(cCommons.RSOSRVListenerIPAddress, cCommons.RSOSRVListenerPort);
            oSocketSrv.Start();
            // Registers the current lanes at once; a later Start registers its new lanes again.
            oSocketSrv.RegisterSpotControl(this);
        }

        public void StopSocketServer()
        {
            if (oSocketSrv != null)
            {
                oSocketSrv.Dispose();
                // Cleared so Start and Stop skip the disposed server.
                oSocketSrv = null;
            }
        }

        /// <summary>
        /// A value of applicationSettings/AppStart.Properties.Settings, or null.
        /// </summary>
        private static string appSetting(string pisName)
        {
            // Read from the running program's configuration; without that section every setting
            // counts as unset.
            ClientSettingsSection sect = ConfigurationManager.GetSection("applicationSettings/AppStart.Properties.Settings") as ClientSettingsSection;
            if (sect == null)
                return null;
            SettingElement oElement = sect.Settings.Get(pisName);
            // ValueXml.InnerText is the text of the setting's value element.
            return oElement != null ? oElement.Value.ValueXml.InnerText : null;
        }
        #endregion

        private void spot_ParkingCarNumChanged(object sender, int piiParkingCarNum)
        {
            // Re-raised with the reporting cSpot as sender.
            if (ParkingCarNumChanged != null)
                ParkingCarNumChanged(sender, piiParkingCarNum);
        }

        private void log(string pisMessage, eVC_LogLevel pieLevel)
        {
            if (onLog != null)
                onLog(pisMessage, pieLevel);
        }
    }
}
