using System;
using CaldaZa;

namespace BelriLin
{
    /// <summary>
    /// Contract for one camera bound to a spot. It is set up through Init with the spot data and a
    /// log callback, and it also drives the barrier outputs.
    /// </summary>
    interface ICamera
    {
        void Init(cSpotData initdata, dlgIntf_Log onlog);
        void Start();
        void Stop();
        ///<summary>
        /// returns with the last pictures when the external trigger arrived
        ///</summary>
        bool GetPicBufferWithAfterTrigger(out gx.gxImage[] buff);
        ///<summary>
        /// returns with the last pictures when the external trigger arrived. Also returns with the pictures' creation time
        ///</summary>
        bool GetPicBufferWithAfterTrigger(out gx.gxImage[] buff, out DateTime[] dtt);
        bool OpenBarrier();
        bool CloseBarrier();
        bool GetTrigger { get; }
        bool GetTriggerInputState { get; }
        bool GetTriggerHighState { get; }
        bool GetSWTriggerState { get; }
        bool Inited { get;}

        gx.gxImage GetLastImage();
        event dlgCam_OnNewImage onNewImage;
        eCameraType GetCameraType { get; }

        long PictureCounter { get; }

        bool SetCamFocus(int value);
        bool SetCamAutoFocus(bool state);
        bool SetCamZoom(int value);

        bool SetCamDefault();

        bool FirmwareVersion { get; }
        bool ApiVersion { get; }

        bool PingCamera();

        /// <summary>
        /// Settable trigger wait flag, paired with the time the trigger occurred.
        /// </summary>
        bool WaitForTrigger { get; set; }
        DateTime TriggerTime { get; }
        int OpenTimer { get; set; }
    }
}
