/*
 * Declares the public contract for a lane viewer control. It raises events toward its host for
 * plate correction, manual barrier opening, event selection, live image requests, reserved keys
 * and open-button state. The host calls its members to push in status, warning level, fees,
 * trigger and firmware-error state, and localized captions.
 */
using System;
using gx;

using CaldaZa;

namespace BelriLin
{
    public interface Iuc2LaneViewer
    {
        event dlgPlateCorrected OnPlateCorrected;
        event dlgBarrierOpenByHand OnBarrierOpenByHand;
        event dlgShowEventSelection OnShowEventSelection;
        /// <summary>
        /// Returns a byte array; with several subscribers, only the last handler's return value
        /// reaches the caller.
        /// </summary>
        event dlgGetCurrentLiveImage OnGetCurrentLiveImage;
        event dlgKeyDownReservedLaneViewer KeyDownReserved;
        event dlgOpenButtonEnabledChanged OpenButtonEnabledChanged;
        bool Visible { get; set; }
        void SetStatusMessage(string msg, eSpotMessageType sptmsgtype);
        void SetWarnLevel(int spotID, eSpotWarnLevel level, eSpotWarnLevelAux levelaux);
        /// <summary>
        /// stops the indicator worker thread, releases used resources
        /// </summary>
        void StopWorkerThread();
        string SpotName { get; set; }
        /// <summary>
        /// Write-only, like CameraRole, so a caller cannot read the value back through this
        /// interface.
        /// </summary>
        int Direction { set;  }
        eCameraRole CameraRole { set;  }
        /// <summary>
        /// Read-only, unlike SpotName.
        /// </summary>
        int SpotID { get; }

        void SetFeeDetails(float pifFee, int piiParkingTimeMinutes, bool pibSelectEvent);
        void SetGuiStatus(uint progressNumber, bool isManualOpenEnabled, bool isNpCorrectionEnabled);
        void SetTriggerState(bool state);

        void SetFirmwareError(string sErrMsg);
        void ClickOpenButton();
        /// <summary>
        /// The out parameter is nullable, so callers must handle an absent parking entry time.
        /// </summary>
        int ShowEventSelectionForm(out DateTime? podtPrkTimeIn);
        #region captions

        //localization-------------------------------

        string EditCaption { get;set;}
        string SaveCaption { get; set;}
        string AuthorizedCaption { get; set;}
        string UnauthorizedCaption {  get; set;}
        string ProhibitedCaption { get; set;}
        string IncomingCaption { get; set;}
        string OutgoingCaption { get; set;}
        string UndefinedCaption { get; set;}
        string CamRoleOverviewCaption { get; set; }
        string CamRoleANPRCaption { get; set; }
        string DetailsCaption { get; set; }
        string ParkingListButtonCaption { get; set; }
        string ParkingListButtonCloseCaption { get; set; }
        string AntiPassBackInCaption { get; set; }
        string AntiPassBackNotInCaption { get; set; }
        string ParkingLotIsFullCaption { get; set; }
        //-------------------------------------------

        #endregion

    }
}
