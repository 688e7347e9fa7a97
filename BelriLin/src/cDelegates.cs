/*
 * Declares callback signatures for the lane viewer and key-handling interfaces; all return void
 * except dlgGetCurrentLiveImage, which returns a byte array.
 */
namespace BelriLin
{
    public delegate void dlgPlateCorrected(string newPlate);
    public delegate void dlgBarrierOpenByHand(int spotID);
    public delegate void dlgBarrierLock(bool lockbarrier);
    public delegate void dlgShowEventSelection();
    public delegate byte[] dlgGetCurrentLiveImage();
    public delegate void dlgCameraDeleted(int piiSpotId);
    public delegate void dlgKeyDownReserved(IKeyDownReserved sender);
    /// <summary>
    /// Carries both the viewer and the reserved-key receiver.
    /// </summary>
    public delegate void dlgKeyDownReservedLaneViewer(uc2LaneViewer sender, IKeyDownReserved reserved);
    public delegate void dlgOpenButtonEnabledChanged(int SpotId, bool Enabled);
}
