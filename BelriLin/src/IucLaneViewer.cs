/*
 * Declares an internal lane viewer contract that, unlike Iuc2LaneViewer, takes images directly and
 * raises a barrier-lock event.
 */
using gx;

using CaldaZa;

namespace BelriLin
{
    interface IucLaneViewer
    {
        event dlgPlateCorrected OnPlateCorrected;
        event dlgBarrierOpenByHand OnBarrierOpenByHand;
        event dlgBarrierLock OnBarrierLock;
        event dlgShowEventSelection OnShowEventSelection;

        /// <summary>
        /// ms is typed object, so an implementer must cast it; isbitmap is the only format hint
        /// passed with it.
        /// </summary>
        void SetImageFromMemoryStream(bool isbitmap,object ms);
        void SetImage(gxImage img);
        void SetStatusMessage(string msg, eSpotMessageType sptmsgtype);
        void SetWarnLevel(int spotID, eSpotWarnLevel level, eSpotWarnLevelAux levelaux);
        string SpotName { get; set; }
        void SetFirmwareError(string sErrMsg);
    }
}
