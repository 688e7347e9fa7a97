/*
 * Handles one lane under oLock: the camera's plate reads and loop changes, and the operator's
 * hooks from the lane viewer, all act on the lane's current car, kept in oCurrentEvent with its
 * stored event ID and its opened and finished flags. For each read plate, processPlate checks
 * blacklist, permission, anti-passback and free places in the database, opens the barrier when the
 * car may pass, stores the event through usp_eventSet and then the parking stay through
 * usp_parkingSet, and reports to the viewer. When the car leaves the loop the event is updated
 * with the leave time, and CarEventFinished is raised after the lock is released. Start creates
 * the camera; before it, the camera calls return null or false, or do nothing.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;

using CaldaZa;
using Parkit;

namespace BelriLin
{
    /// <summary>
    /// One lane: its ANPR camera, the decision on each car the camera reads, the barrier, the
    /// stored event and parking stay, and what the lane viewer and the preview strip show.
    /// </summary>
    public class cSpot
    {
        public delegate void dlgCarEventFinishedEventHandler(cSpot sender, cEventData e);

        /// <summary>
        /// Raised when the car of the last event leaves the trigger loop.
        /// </summary>
        public event dlgCarEventFinishedEventHandler CarEventFinished;

        /// <summary>
        /// Raised with -1 (count again) when a car's stay starts or ends.
        /// </summary>
        public event cControl.dlgParkingCarNumChanged ParkingCarNumChanged;

        private cSpotData oSpotDataField;
        public cSpotData oSpotData
        {
            get { return this.oSpotDataField; }
            private set { this.oSpotDataField = value; }
        }

        private cParkitWrapperANPR oCamera = null;
        private dlgIntf_Log onLog = null;
        /// <summary>
        /// Guards the current-car fields below between the camera's callbacks and the operator's
        /// hooks.
        /// </summary>
        private object oLock = new object();

        /// <summary>
        /// The last car, set by each plate read and by a hand opening, and left in place after the
        /// car leaves the loop.
        /// </summary>
        private cEventData oCurrentEvent = null;
        /// <summary>
        /// Database ID from usp_eventSet; -1 from the start of each store until it succeeds, and it
        /// stays -1 when storing fails.
        /// </summary>
        private long iCurrentEventID = -1;
        /// <summary>
        /// The user the event was stored with, passed again by updateEvent so that an update keeps
        /// it.
        /// </summary>
        private long iCurrentEventUserID = cCommons.USERID_NOTSET;
        private bool bCurrentOpened = false;
        /// <summary>
        /// True when no car is waiting to leave the loop, including before the first read; the
        /// loop's falling edge sets it once per event.
        /// </summary>
        private bool bCurrentFinished = true;
        /// <summary>
        /// Last loop state from the camera: true while a car is on the trigger loop.
        /// </summary>
        private volatile bool bTriggerState = false;
        /// <summary>
        /// Kept so that a viewer joined later is shown the lane's current progress.
        /// </summary>
        private cSpotGuiStateDesc oGuiState = new cSpotGuiStateDesc();

        private Iuc2LaneViewer oViewer = null;
        private dlgSpotMessage dPreviewStatus = null;

        public cSpot(cSpotData pioSpotData, dlgIntf_Log pidlgOnLog)
        {
            this.oSpotData = pioSpotData;
            this.onLog = pidlgOnLog;
        }

        #region start / stop
        /// <summary>
        /// Starts the lane camera and the overview cameras bound to the lane (relCamXCam).
        /// </summary>
        public void Start()
        {
            oCamera = new cParkitWrapperANPR();
            oCamera.Init(oSpotData, onLog, true);
            oCamera.SetOnTriggerStateChangeGUI(new dlgOnTriggerStateChangeGUI(onTriggerStateChange));
            oCamera.OnPlateRead += new cParkitWrapperANPR.dlgPlateRead(onPlateRead);
            oCamera.Start();

            // Overview cameras bound to this lane. A spot in that list is added only when its role
            // is not ANPR, and nothing is added when either list is null.
            List<long> lstOverviewIDs = cParameterWrapper.GetRelCamXCam(oSpotData.ID);
            List<cSpotData> lstAll = cParameterWrapper.GetSpotsData();
            if (lstOverviewIDs != null && lstAll != null)
            {
                foreach (cSpotData oOverview in lstAll)
                {
                    if (oOverview.CameraRole != eCameraRole.ANPR && lstOverviewIDs.Contains(oOverview.ID))
                        cOverviewSpotHandler.Add(oSpotData.ID, oOverview);
                }
            }
            setGuiStatus(cSpotGuiStateDesc.EProgressNumber.WaitEventStart_0);
        }

        public void Stop()
        {
            // Unbinds every overview camera this lane bound in Start.
            foreach (cOverviewSpotHandler.CBindItem oItem in cOverviewSpotHandler.GetBindings(oSpotData.ID))
                cOverviewSpotHandler.Remove(oSpotData.ID, oItem.oSpotDataOverview.ID);

            if (oCamera != null)
            {
                oCamera.SetOnTriggerStateChangeGUI(null);
                oCamera.Stop();
            }
        }
        #endregion

        #region hooks of the lane viewer
        /// <summary>
        /// The lane viewer and the preview tile (null without a preview strip) the lane reports to.
        /// </summary>
        public void SetLaneViewer(Iuc2LaneViewer pioViewer, dlgSpotMessage pidlgPreviewStatus)
        {
            this.oViewer = pioViewer;
            this.dPreviewStatus = pidlgPreviewStatus;
            // The new viewer gets the present loop state and progress at once, rather than waiting
            // for the next camera event.
            if (oViewer != null)
            {
                oViewer.SetTriggerState(bTriggerState);
                oViewer.SetGuiStatus((uint)oGuiState.eProgressNumber, oGuiState.bIsManualOpenEnabled, oGuiState.bIsNpCorrectionEnabled);
            }
        }

        public byte[] GetCurrentLiveImage()
        {
            // Null before Start.
            return oCamera != null ? oCamera.GetCopyOfLastLiveImage() : null;
        }

        public bool CheckCamera()
        {
            return oCamera != null && oCamera.PingCamera();
        }

        public void SetCamDefault()
        {
            if (oCamera != null)
                oCamera.SetCamDefault();
        }

        /// <summary>
        /// Opens the barrier and stores a HandOpen event, with the plate of the car on the loop whose
        /// barrier stayed closed.
        /// </summary>
        public void BarrierOpenByHand()
        {
            lock (oLock)
            {
                // The hand opening is stored as an event of its own, not as an update of the car's
                // event.
                cEventData e = new cEventData(oSpotData.Direction);
                e.SpotID = oSpotData.ID;
                // The plate and checks of the current car are taken over only while that car is
                // refused and still on the loop; otherwise the event keeps cEventData's own
                // values.
                if (oCurrentEvent != null && !bCurrentOpened && !bCurrentFinished)
                {
                    e.NumberPlate = oCurrentEvent.NumberPlate;
                    e.CorrectedNumberPlate = oCurrentEvent.CorrectedNumberPlate;
                    e.PerID = oCurrentEvent.PerID;
                    e.HasValidPermission = oCurrentEvent.HasValidPermission;
                    e.BlackListID = oCurrentEvent.BlackListID;
                    e.AntiPassbackState = oCurrentEvent.AntiPassbackState;
                }
                e.Permitted = true;
                e.EventType = eventTypeByDirection(eEventType.HandOpenIn, eEventType.HandOpenOut, eEventType.HandOpen);
                e.EventImage = GetCurrentLiveImage();
                e.OverviewImages = cOverviewSpotHandler.GetCurrentLiveImages(oSpotData.ID, false);

                setGuiStatus(cSpotGuiStateDesc.EProgressNumber.OpenGate_4);
                openBarrier();
                // Stored with the logged-in user rather than USERID_NOTSET, so the event records
                // who opened.
                storeEvent(e, cParameterWrapper.UserId);
                // A stay is started or ended only when the event carries a plate, as the copy
                // above gives it.
                if (e.NumberPlate.Length > 0)
                    storeParking(e);

                // The hand event becomes the current car, so a plate correction applies to it. If
                // a car is still on the loop, its falling edge will finish this event; with the
                // loop free it counts as finished now.
                oCurrentEvent = e;
                bCurrentOpened = true;
                bCurrentFinished = !bTriggerState;
                setGuiStatus(cSpotGuiStateDesc.EProgressNumber.WaitEventStart_0);
            }
        }

        /// <summary>
        /// The operator's plate for the last event: the stored event and its parking stay take it.
        /// </summary>
        public void PlateCorrected(string pisNewPlate)
        {
            lock (oLock)
            {
                // There is nothing to correct before an event was stored, and nothing when storing
                // it failed.
                if (oCurrentEvent == null || iCurrentEventID < 0)
                    return;
                oCurrentEvent.CorrectedNumberPlate = pisNewPlate;
                // updateEvent writes evn_FrontPlate from the corrected plate, while
                // evn_RecognizedFrontPlate keeps the camera's read.
                updateEvent(oCurrentEvent);
                // Only the stay whose entry event is this event takes the new plate.
                execSql("update tblParking set prk_PlateNumber = @p0 where prk_EventIN = @p1", pisNewPlate, iCurrentEventID);
                sendStatus(pisNewPlate, eSpotMessageType.NumberPlate);
            }
        }

        /// <summary>
        /// The operator picked the parked car the last car leaving is: its stay ends with its fee.
        /// </summary>
        public void ShowEventSelection()
        {
            if (oViewer == null)
                return;
            DateTime? dtTimeIn;
            // The selection dialog runs outside the lock, so the camera's callbacks are not held
            // up while the operator chooses; -1 or no entry time means nothing was picked.
            int iPrkID = oViewer.ShowEventSelectionForm(out dtTimeIn);
            if (iPrkID == -1 || dtTimeIn == null)
                return;
            lock (oLock)
            {
                // With no car yet, the stay is ended through a blank event of this lane's
                // direction.
                cEventData e = oCurrentEvent != null ? oCurrentEvent : new cEventData(oSpotData.Direction);
                // Ends the picked stay with the fee for its time in; the event's plate goes to
                // usp_parkingSet with it.
                leadOut(e, iPrkID, dtTimeIn.Value);
                if (oViewer != null)
                    oViewer.SetFeeDetails(e.ParkingFee, e.TimeSpentIn, true);
            }
        }
        #endregion

        #region camera
        private void onTriggerStateChange(bool pibState)
        {
            cEventData oFinished = null;
            lock (oLock)
            {
                bTriggerState = pibState;
                if (oViewer != null)
                    oViewer.SetTriggerState(pibState);

                if (pibState)
                {
                    setGuiStatus(cSpotGuiStateDesc.EProgressNumber.TriggerArrived_1);
                }
                else
                {
                    // Only the falling edge ends an event, and only once: bCurrentFinished keeps a
                    // second edge from updating it again.
                    if (oCurrentEvent != null && !bCurrentFinished)
                    {
                        bCurrentFinished = true;
                        oCurrentEvent.LeaveLoopTime = DateTime.Now;
                        // evn_OpeningDate takes the leave time: socket clients ask for the event's
                        // pictures by the CarEvent's EventFinished.
                        if (iCurrentEventID >= 0)
                            updateEvent(oCurrentEvent);
                        // Passed on below, after the lock is released.
                        oFinished = oCurrentEvent;
                    }
                    setGuiStatus(cSpotGuiStateDesc.EProgressNumber.WaitEventStart_0);
                    if (oViewer != null)
                        oViewer.SetWarnLevel(oSpotData.ID, eSpotWarnLevel.Default, eSpotWarnLevelAux.NONE);
                }
            }

            // Raised outside the lock so a slow handler does not hold up the camera and the
            // operator hooks. An exception from a handler is logged and does not reach the camera
            // wrapper.
            if (oFinished != null && CarEventFinished != null)
            {
                try
                {
                    CarEventFinished(this, oFinished);
                }
                catch (Exception ex)
                {
                    log("CarEventFinished handler failed! " + ex.Message, eVC_LogLevel.ERROR);
                }
            }
        }

        /// <summary>
        /// A plate read by the camera, with its picture: the whole decision for one car.
        /// </summary>
        private void onPlateRead(string pisPlate, DateTime pidtTime, byte[] piayImage)
        {
            lock (oLock)
            {
                try
                {
                    // A failure leaves whatever state processPlate had set before it, is logged,
                    // and shows the lane in error.
                    processPlate(pisPlate, piayImage);
                }
                catch (Exception ex)
                {
                    log(string.Format("{0}: failed to process plate {1}! {2}", oSpotData.Name, pisPlate, ex.Message), eVC_LogLevel.ERROR);
                    if (oViewer != null)
                        oViewer.SetWarnLevel(oSpotData.ID, eSpotWarnLevel.Error, eSpotWarnLevelAux.NONE);
                }
            }
        }

        private void processPlate(string pisPlate, byte[] piayImage)
        {
            cEventData e = new cEventData(oSpotData.Direction);
            e.SpotID = oSpotData.ID;
            e.NumberPlate = pisPlate;
            e.EventImage = piayImage;
            e.OverviewImages = cOverviewSpotHandler.GetCurrentLiveImages(oSpotData.ID, false);
            // A new read replaces the current car even if the previous one has not left the loop.
            // Its flags start over, and iCurrentEventID is -1 until storeEvent succeeds.
            oCurrentEvent = e;
            iCurrentEventID = -1;
            bCurrentOpened = false;
            bCurrentFinished = false;

            setGuiStatus(cSpotGuiStateDesc.EProgressNumber.Recognize_2);
            // The plate is shown before the database checks run.
            sendStatus(pisPlate, eSpotMessageType.NumberPlate);

            setGuiStatus(cSpotGuiStateDesc.EProgressNumber.Authenticate_3);
            if (oSpotData.BlacklistOn)
                e.BlackListID = findBlacklist(pisPlate);
            e.PerID = findPermission(pisPlate);
            e.HasValidPermission = e.PerID != cCommons.ID_NOTSET;
            // With the permission check off every car is permitted; with it on, only a car holding
            // a valid permission.
            e.Permitted = !oSpotData.PermissionsOn || e.HasValidPermission;

            eSpotWarnLevelAux eAux = eSpotWarnLevelAux.NONE;
            // Anti-passback needs a lane direction. An in lane is violated when the plate already
            // has an open stay, an out lane when it has none; in both cases the car is refused and
            // the reason goes into the warning.
            if (cParameterWrapper.AntiPassback && oSpotData.Direction != (int)cEventData.EDirection.Undefined)
            {
                bool bIn = findOpenStay(pisPlate) != null;
                bool bViolated = oSpotData.Direction == (int)cEventData.EDirection.In ? bIn : !bIn;
                e.AntiPassbackState = bViolated ? CDBInterface.EAntiPassbackState.Violated : CDBInterface.EAntiPassbackState.Valid;
                if (bViolated)
                {
                    e.Permitted = false;
                    eAux |= bIn ? eSpotWarnLevelAux.APBVIOLATION_ALREADYIN : eSpotWarnLevelAux.APBVIOLATION_NOTIN;
                }
            }
            // Only in lanes with a set capacity check the count: with 100 places and 100 cars
            // parked, the lot is full.
            if (oSpotData.Direction == (int)cEventData.EDirection.In && cParameterWrapper.ParkingSpaceNum > 0
                && CDBInterface.GetParkingCarNum() >= cParameterWrapper.ParkingSpaceNum)
            {
                e.ParkingLotIsFull = true;
                eAux |= eSpotWarnLevelAux.PARKINGLOTISFULL;
            }

            eSpotWarnLevel eLevel;
            // A blacklisted plate is refused whatever its permission.
            if (e.BlackListed)
            {
                e.Permitted = false;
                e.EventType = eventTypeByDirection(eEventType.BlacklistedIn, eEventType.BlacklistedOut, eEventType.Blacklisted);
                eLevel = eSpotWarnLevel.Prohibited;
                sendStatus(pisPlate, eSpotMessageType.BlackList);
            }
            else if (e.Permitted)
            {
                e.EventType = eventTypeByDirection(eEventType.MoveIn, eEventType.MoveOut, eEventType.Move);
                eLevel = eSpotWarnLevel.Authorized;
            }
            else
            {
                e.EventType = eEventType.Unauthorized;
                eLevel = eSpotWarnLevel.Unauthorized;
            }

            // A full lot holds the barrier only when ManualOpenWhenOutOfFreeParkingSpace is set.
            // Such a car is still stored with a move type, but no stay is started.
            bool bOpen = e.Permitted && !(e.ParkingLotIsFull && cParameterWrapper.ManualOpenWhenOutOfFreeParkingSpace);
            if (bOpen)
            {
                setGuiStatus(cSpotGuiStateDesc.EProgressNumber.OpenGate_4);
                openBarrier();
                bCurrentOpened = true;
            }

            // Stored with no user. storeEvent sets iCurrentEventID first, so the stay below links
            // to this event.
            storeEvent(e, cCommons.USERID_NOTSET);
            if (bOpen)
                storeParking(e);
            else if (oSpotData.Direction == (int)cEventData.EDirection.Out)
                feeOfOpenStay(e);

            if (oViewer != null)
            {
                oViewer.SetWarnLevel(oSpotData.ID, eLevel, eAux);
                // The permission ID goes to the viewer as text, ID_NOTSET included.
                oViewer.SetStatusMessage(e.PerID.ToString(), eSpotMessageType.PermissionData);
                if (oSpotData.Direction == (int)cEventData.EDirection.Out)
                {
                    oViewer.SetFeeDetails(e.ParkingFee, e.TimeSpentIn, false);
                    // Out lanes put the plate in the parked car list only while ParkingID is still
                    // ID_NOTSET, that is, when no stay of the plate was ended or found.
                    oViewer.SetStatusMessage(e.ParkingID == cCommons.ID_NOTSET ? pisPlate : string.Empty, eSpotMessageType.ParkingCarList);
                }
            }
            // A refused car still on the loop shows the gate shut: authenticated, not opened.
            setGuiStatus(!bTriggerState ? cSpotGuiStateDesc.EProgressNumber.WaitEventStart_0
                : bOpen ? cSpotGuiStateDesc.EProgressNumber.OpenGate_4 : cSpotGuiStateDesc.EProgressNumber.Authenticate_3);
        }

        private void openBarrier()
        {
            if (oCamera != null)
            {
                // The barrier measurement is started before the open command.
                oCamera.StartOpenBarrierMeasurement();
                oCamera.OpenBarrier(cParkitWrapperANPR.BARRIER_RETRYNUM_OPEN);
            }
        }
        #endregion

        #region decision
        private eEventType eventTypeByDirection(eEventType pieIn, eEventType pieOut, eEventType pieUndefined)
        {
            switch ((cEventData.EDirection)oSpotData.Direction)
            {
                case cEventData.EDirection.In: return pieIn;
                case cEventData.EDirection.Out: return pieOut;
                // Undefined and any other direction value.
                default: return pieUndefined;
            }
        }

        private long findBlacklist(string pisPlate)
        {
            DataTable dt = TorveDex.CDBManager.QueryTable("select blk_ID from tblBlackList where blk_PlateNumber = @p0", pisPlate);
            // The first matching entry's ID, else BLACKLIST_ID_NOTSET.
            return dt.Rows.Count > 0 ? Convert.ToInt64(dt.Rows[0]["blk_ID"]) : cEventData.BLACKLIST_ID_NOTSET;
        }

        /// <summary>
        /// The active permission of the plate with a right for this spot, valid now within its
        /// interval or, for a calendar permission, within today's window; else ID_NOTSET.
        /// </summary>
        private long findPermission(string pisPlate)
        {
            // Only permissions with per_Status 1 and a right for this spot are read. Rows are
            // tried in the order returned, and the first valid one wins.
            DataTable dt = TorveDex.CDBManager.QueryTable("select p.per_ID, p.per_From, p.per_To, p.per_Type from tblPermission p join relPermissionRight r on r.per_ID = p.per_ID"
                + " where p.per_Status = 1 and p.per_Plate = @p0 and r.spt_ID = @p1", pisPlate, (long)oSpotData.ID);
            DateTime dtNow = DateTime.Now;
            foreach (DataRow row in dt.Rows)
            {
                long iPerID = Convert.ToInt64(row["per_ID"]);
                // A calendar permission is checked only against today's rows, matched by DayOfWeek
                // as an integer with Sunday as 0. The window includes both ends at minute
                // precision: with 08:00 to 17:30, 17:30:00 passes and 17:30:30 does not.
                if (!Convert.IsDBNull(row["per_Type"]) && Convert.ToInt32(row["per_Type"]) == (int)ePermissionType.Calendar)
                {
                    DataTable dtCal = TorveDex.CDBManager.QueryTable("select pec_FromHour, pec_FromMinute, pec_ToHour, pec_ToMinute from tblPermissionCalendar where per_ID = @p0 and pec_DayOfWeek = @p1"
                        , iPerID, (int)dtNow.DayOfWeek);
                    foreach (DataRow cal in dtCal.Rows)
                    {
                        TimeSpan tsFrom = new TimeSpan(Convert.ToInt32(cal["pec_FromHour"]), Convert.ToInt32(cal["pec_FromMinute"]), 0);
                        TimeSpan tsTo = new TimeSpan(Convert.ToInt32(cal["pec_ToHour"]), Convert.ToInt32(cal["pec_ToMinute"]), 0);
                        if (tsFrom <= dtNow.TimeOfDay && dtNow.TimeOfDay <= tsTo)
                            return iPerID;
                    }
                }
                else if (!Convert.IsDBNull(row["per_From"]) && !Convert.IsDBNull(row["per_To"])
                    && Convert.ToDateTime(row["per_From"]) <= dtNow && dtNow <= Convert.ToDateTime(row["per_To"]))
                {
                    return iPerID;
                }
            }
            return cCommons.ID_NOTSET;
        }

        /// <summary>
        /// The stay of the plate that usp_parkingSet would end (no exit event, latest entry), or null.
        /// </summary>
        private DataRow findOpenStay(string pisPlate)
        {
            // Open means no exit event and no exit time; of several open stays, the one with the
            // latest entry is returned.
            DataTable dt = TorveDex.CDBManager.QueryTable("select prk_ID, prk_TimeIN from tblParking where prk_PlateNumber = @p0 and prk_EventOUT is null and prk_TimeOUT is null order by prk_TimeIN desc", pisPlate);
            return dt.Rows.Count > 0 ? dt.Rows[0] : null;
        }

        /// <summary>
        /// The tariff: started periods, those of the first cycle at its cost, the rest at the
        /// second cost; free for a car with a valid permission.
        /// </summary>
        public static float GetParkingFee(int piiMinutes, bool pibHasValidPermission)
        {
            // A period of zero or less counts as free, which also keeps the divisions below from
            // dividing by zero.
            if (pibHasValidPermission || cParameterWrapper.ParkingPeriod <= 0)
                return 0;
            // Started periods round up. With a 60-minute period, a 180-minute first cycle, a first
            // cost of 2 and a second cost of 1, 200 minutes give 3 full periods and 20 minutes, so
            // 4 periods; 3 fall in the first cycle, so the fee is 2*3 + 1*1 = 7. Zero minutes cost
            // nothing.
            int iPeriodNum = (piiMinutes / cParameterWrapper.ParkingPeriod) + (piiMinutes % cParameterWrapper.ParkingPeriod > 0 ? 1 : 0);
            // Integer division: a 90-minute first cycle with 60-minute periods holds 1 period.
            int iFirstPeriods = cParameterWrapper.ParkingCycleLength1st / cParameterWrapper.ParkingPeriod;
            if (iPeriodNum > iFirstPeriods)
                return cParameterWrapper.CostOfCycle1st * iFirstPeriods + cParameterWrapper.CostOfCycle2nd * (iPeriodNum - iFirstPeriods);
            return cParameterWrapper.CostOfCycle1st * iPeriodNum;
        }
        #endregion

        #region store
        /// <summary>
        /// Saves the pictures under the ImagePath parameter (overview pictures beside the lane's)
        /// and the event through usp_eventSet.
        /// </summary>
        private void storeEvent(cEventData e, long piiUserID)
        {
            // Reset first, so every failure below leaves -1 for PlateCorrected, for the stay link
            // and for the correction flag of the GUI.
            iCurrentEventID = -1;
            try
            {
                // A folder named by the event's day and a file named by the spot ID and the event
                // time to the millisecond; overview pictures take their names from the same
                // relative path.
                string sRelative = Path.Combine(e.EventDate.ToString("yyyy-MM-dd"), string.Format("{0}_{1:yyyyMMdd_HHmmss_fff}.jpg", oSpotData.ID, e.EventDate));
                CSaveCamImageDesc oAnpr = new CSaveCamImageDesc(oSpotData.ID, true);
                oAnpr.sBaseDir = cParameterWrapper.ImagePath;
                oAnpr.sRelativePath = sRelative;
                // Cleared so a reused event lists only the pictures of this store.
                e.SaveImageDescs.Clear();
                List<CSaveCamImageDesc> lstOverviews = new List<CSaveCamImageDesc>();
                // Without a lane picture no file is written, overview pictures included, and
                // FileName is left as it was.
                if (e.EventImage != null)
                {
                    saveImage(oAnpr.sFullPath, e.EventImage);
                    e.FileName = oAnpr.sFullPath;
                    e.SaveImageDescs.Add(oAnpr);
                    foreach (KeyValuePair<long, CLiveImageWithInfo> kv in e.OverviewImages)
                    {
                        // Overview cameras without a picture at this moment are skipped.
                        if (kv.Value.ayLiveImage == null)
                            continue;
                        CSaveCamImageDesc oOverview = new CSaveCamImageDesc(kv.Key, false);
                        oOverview.sBaseDir = cParameterWrapper.ImagePath;
                        oOverview.sRelativePath = CSaveCamImageDesc.GetOverviewCamFileName(kv.Key, sRelative);
                        saveImage(oOverview.sFullPath, kv.Value.ayLiveImage);
                        e.SaveImageDescs.Add(oOverview);
                        lstOverviews.Add(oOverview);
                    }
                }

                DataTable dt;
                Exception ex;
                // Set before the call so a later updateEvent passes the same user.
                iCurrentEventUserID = piiUserID;
                // The first row's Code column is the new event's ID.
                if (CDBInterface.ExecStoredProcToDataTable("usp_eventSet", eventParams(e, DBNull.Value, piiUserID, lstOverviews), out dt, out ex))
                    iCurrentEventID = Convert.ToInt64(dt.Rows[0]["Code"]);
                else
                    log(string.Format("{0}: failed to store event of {1}! {2}", oSpotData.Name, e.NumberPlate, ex != null ? ex.Message : ""), eVC_LogLevel.ERROR);
            }
            catch (Exception ex)
            {
                log(string.Format("{0}: failed to store event of {1}! {2}", oSpotData.Name, e.NumberPlate, ex.Message), eVC_LogLevel.ERROR);
            }
        }

        private void updateEvent(cEventData e)
        {
            DataTable dt;
            Exception ex;
            // An update passes the stored event's ID and no overview pictures, so none are stored
            // again.
            if (!CDBInterface.ExecStoredProcToDataTable("usp_eventSet", eventParams(e, iCurrentEventID, iCurrentEventUserID, new List<CSaveCamImageDesc>()), out dt, out ex))
                log(string.Format("{0}: failed to update event {1}! {2}", oSpotData.Name, iCurrentEventID, ex != null ? ex.Message : ""), eVC_LogLevel.ERROR);
        }

        private Dictionary<string, object> eventParams(cEventData e, object pioEventID, long piiUserID, List<CSaveCamImageDesc> pilstOverviews)
        {
            Dictionary<string, object> dicParams = new Dictionary<string, object>();
            dicParams.Add("evn_ID", pioEventID);
            dicParams.Add("evn_Date", e.EventDate);
            // Unset IDs are sent as database nulls.
            dicParams.Add("per_ID", e.PerID == cCommons.ID_NOTSET ? (object)DBNull.Value : e.PerID);
            dicParams.Add("spt_ID", oSpotData.ID);
            dicParams.Add("usr_ID", piiUserID == cCommons.USERID_NOTSET ? (object)DBNull.Value : piiUserID);
            dicParams.Add("evn_FileName", e.FileName);
            // The corrected plate, when there is one, is used for the front plate; the recognized
            // plate always keeps the camera's read.
            dicParams.Add("evn_FrontPlate", e.CorrectedNumberPlate.Length > 0 ? e.CorrectedNumberPlate : e.NumberPlate);
            dicParams.Add("evn_Note", string.Empty);
            dicParams.Add("evn_RecognizedFrontPlate", e.NumberPlate);
            dicParams.Add("evn_TypeCode", ((int)e.EventType).ToString());
            // Holds cEventData's default until the car leaves the loop and onTriggerStateChange
            // updates the event.
            dicParams.Add("evn_OpeningDate", e.LeaveLoopTime);
            dicParams.Add("blk_ID", e.BlackListed ? (object)e.BlackListID : DBNull.Value);
            dicParams.Add("evn_APBState", (int)e.AntiPassbackState);
            dicParams.Add("SaveImageDescs", pilstOverviews);
            return dicParams;
        }

        private static void saveImage(string pisPath, byte[] piayImage)
        {
            // Creates the day folder when it is missing; an existing folder is left as it is.
            Directory.CreateDirectory(Path.GetDirectoryName(pisPath));
            File.WriteAllBytes(pisPath, piayImage);
        }

        /// <summary>
        /// In lanes start a stay; out lanes end the plate's stay with its time and fee.
        /// </summary>
        private void storeParking(cEventData e)
        {
            string sPlate = e.CorrectedNumberPlate.Length > 0 ? e.CorrectedNumberPlate : e.NumberPlate;
            if (oSpotData.Direction == (int)cEventData.EDirection.In)
            {
                // An entry passes -1 as fee and stay ID. The procedure's Code is the new stay's
                // ID, and ParkingID is left unset when Code is null.
                DataTable dt = parkingSet(sPlate, e.EventDate, CDBInterface.EUSPParkingSetDirections.In, -1, -1, e.LeadOutState);
                if (dt != null && !Convert.IsDBNull(dt.Rows[0]["Code"]))
                    e.ParkingID = Convert.ToInt32(dt.Rows[0]["Code"]);
            }
            else if (oSpotData.Direction == (int)cEventData.EDirection.Out)
            {
                // An exit ends the plate's latest open stay; with none, no stay is written and
                // ParkingID stays unset.
                DataRow oStay = findOpenStay(sPlate);
                if (oStay != null && !Convert.IsDBNull(oStay["prk_TimeIN"]))
                    leadOut(e, Convert.ToInt32(oStay["prk_ID"]), Convert.ToDateTime(oStay["prk_TimeIN"]));
            }
        }

        /// <summary>
        /// Shows the fee of the plate's stay while its barrier stays closed.
        /// </summary>
        private void feeOfOpenStay(cEventData e)
        {
            DataRow oStay = findOpenStay(e.NumberPlate);
            if (oStay != null && !Convert.IsDBNull(oStay["prk_TimeIN"]))
            {
                e.ParkingID = Convert.ToInt32(oStay["prk_ID"]);
                // Whole minutes, rounded down: 90 minutes 50 seconds count as 90.
                e.TimeSpentIn = (int)(e.EventDate - Convert.ToDateTime(oStay["prk_TimeIN"])).TotalMinutes;
                e.ParkingFee = GetParkingFee(e.TimeSpentIn, e.HasValidPermission);
            }
        }

        private void leadOut(cEventData e, int piiPrkID, DateTime pidtTimeIn)
        {
            e.TimeSpentIn = (int)(e.EventDate - pidtTimeIn).TotalMinutes;
            e.ParkingFee = GetParkingFee(e.TimeSpentIn, e.HasValidPermission);
            string sPlate = e.CorrectedNumberPlate.Length > 0 ? e.CorrectedNumberPlate : e.NumberPlate;
            // ParkingID is set only when usp_parkingSet succeeds.
            if (parkingSet(sPlate, e.EventDate, CDBInterface.EUSPParkingSetDirections.Out, e.ParkingFee, piiPrkID, e.LeadOutState) != null)
                e.ParkingID = piiPrkID;
        }

        private DataTable parkingSet(string pisPlate, DateTime pidtTime, CDBInterface.EUSPParkingSetDirections pieDirection, float pifFee, int piiPrkID, CDBInterface.ELeadOutState pieLeadOut)
        {
            Dictionary<string, object> dicParams = new Dictionary<string, object>();
            dicParams.Add("prk_PlateNumber", pisPlate);
            // Links the stay to the current event, or to none when storing the event failed.
            dicParams.Add("prk_EventID", iCurrentEventID >= 0 ? (object)iCurrentEventID : DBNull.Value);
            dicParams.Add("prk_EventTime", pidtTime);
            dicParams.Add("Direction", (int)pieDirection);
            dicParams.Add("prk_ParkingFee", pifFee);
            dicParams.Add("prk_ID", piiPrkID);
            dicParams.Add("prk_LeadOutState", (int)pieLeadOut);
            DataTable dt;
            Exception ex;
            if (CDBInterface.ExecStoredProcToDataTable("usp_parkingSet", dicParams, out dt, out ex))
            {
                // Every successful write, entry or exit, tells listeners with -1 to count again.
                if (ParkingCarNumChanged != null)
                    ParkingCarNumChanged(this, -1);
                return dt;
            }
            log(string.Format("{0}: failed to store parking of {1}! {2}", oSpotData.Name, pisPlate, ex != null ? ex.Message : ""), eVC_LogLevel.ERROR);
            return null;
        }
        #endregion

        #region helpers
        private void setGuiStatus(cSpotGuiStateDesc.EProgressNumber pieProgress)
        {
            // Hand opening is always offered; plate correction only once the event is stored.
            oGuiState.SetAllParams(pieProgress, true, iCurrentEventID >= 0);
            if (oViewer != null)
                oViewer.SetGuiStatus((uint)oGuiState.eProgressNumber, oGuiState.bIsManualOpenEnabled, oGuiState.bIsNpCorrectionEnabled);
        }

        private void sendStatus(string pisMessage, eSpotMessageType pieType)
        {
            if (oViewer != null)
                oViewer.SetStatusMessage(pisMessage, pieType);
            // The preview tile gets only plate messages, shown as plain messages.
            if (dPreviewStatus != null && pieType == eSpotMessageType.NumberPlate)
                dPreviewStatus(pisMessage, eSpotMessageType.Message);
        }

        private void log(string pisMessage, eVC_LogLevel pieLevel)
        {
            if (onLog != null)
                onLog(pisMessage, pieLevel);
        }

        private void execSql(string pisSql, params object[] piaValues)
        {
            // Errors are logged, not thrown, so PlateCorrected still goes on to show the new
            // plate.
            try
            {
                TorveDex.CDBManager.QueryTable(pisSql, piaValues);
            }
            catch (Exception ex)
            {
                log(string.Format("{0}: {1} failed! {2}", oSpotData.Name, pisSql, ex.Message), eVC_LogLevel.ERROR);
            }
        }
        #endregion
    }
}
