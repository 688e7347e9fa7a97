using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using CaldaZa;

namespace BelriLin
{
    /// <summary>
    /// Parkit camera over its HTTP interface (http://address[:port]/module?command, answered by
    /// key=value lines): live image, ping, and the requests cParkitWrapperANPR builds on.
    /// Overview cameras use it as it is.
    /// </summary>
    public class cParkitWrapperBase
    {
        /// <summary>
        /// Port of the camera's HTTP interface when the spot's camera address names none.
        /// </summary>
        public const int PARKIT_HTTP_DEFAULTPORT = 80;

        /// <summary>
        /// The camera's live picture, one whole JPEG per request.
        /// </summary>
        public const string PARKIT_LIVEIMAGE_MODULE = "live/jpeg";

        #region "Private attributes"

        private cSpotData oSpotData;
        private dlgIntf_Log onLog = null;
        private bool bCollectLiveImage = false;
        private IPAddress ipaCameraIPAddr_private;
        private int iCameraPort = PARKIT_HTTP_DEFAULTPORT;
        /// <summary>
        /// Replaced as a whole, never changed in place; null while no picture is at hand.
        /// </summary>
        private volatile byte[] ayLastLiveImage = null;
        private volatile bool bRunning = false;
        private Thread thrLiveImage = null;

        #endregion

        #region "Public properties"

        //-----------------------------------------------
        /// <summary>
        /// IP address of the camera, the host part of the spot's camera address.
        /// </summary>
        public IPAddress ipaCameraIPAddr
        {
            get { return ipaCameraIPAddr_private; }
            private set { ipaCameraIPAddr_private = value; }
        }
        //-----------------------------------------------

        #endregion

        #region "Public methods"

        //-----------------------------------------------
        /// <summary>
        /// The spot's camera address is "IP" or "IP:PORT". With pibCollectLiveImage the live picture is
        /// fetched all the time while started, else each time it is asked for.
        /// </summary>
        public virtual void Init(cSpotData pioInitData, dlgIntf_Log pidlgOnLog, bool pibCollectLiveImage)
        {
            this.oSpotData = pioInitData;
            this.onLog = pidlgOnLog;
            this.bCollectLiveImage = pibCollectLiveImage;

            string[] asAddress = pioInitData.LaneCameraAddress.Trim().Split(':');
            ipaCameraIPAddr = IPAddress.Parse(asAddress[0]);
            iCameraPort = asAddress.Length > 1 ? int.Parse(asAddress[1]) : PARKIT_HTTP_DEFAULTPORT;
        }
        //-----------------------------------------------
        public virtual void Start()
        {
            bRunning = true;
            if (bCollectLiveImage && thrLiveImage == null)
            {
                thrLiveImage = new Thread(new ThreadStart(workerLiveImage));
                thrLiveImage.IsBackground = true;
                thrLiveImage.Name = "ParkIT live image " + ipaCameraIPAddr;
                thrLiveImage.Start();
            }
        }
        //-----------------------------------------------
        public virtual void Stop()
        {
            bRunning = false;
            if (thrLiveImage != null)
            {
                thrLiveImage.Join((int)cCommons.ParkITGetResultTimeout * 2);
                thrLiveImage = null;
            }
            ayLastLiveImage = null;
        }
        //-----------------------------------------------
        /// <summary>
        /// True when the camera's web page answers.
        /// </summary>
        public bool PingCamera()
        {
            bool obOk;
            httpGet(string.Empty, string.Empty, out obOk);
            return obOk;
        }
        //-----------------------------------------------
        /// <summary>
        /// A copy of the last live picture (a whole JPEG), or null when there is none.
        /// </summary>
        public byte[] GetCopyOfLastLiveImage()
        {
            if (!bCollectLiveImage && bRunning)
                ayLastLiveImage = getLiveImage();

            byte[] ayImage = ayLastLiveImage;
            return ayImage == null ? null : (byte[])ayImage.Clone();
        }
        //-----------------------------------------------
        /// <summary>
        /// Sends module?command to the camera and gives back the key=value lines of its answer, or null
        /// when it does not answer. The command is pisCmd alone when pisValue is empty, pisCmd + pisValue
        /// when pisCmd ends in '=', else pisCmd=pisValue. pobOK is true when the camera accepted it.
        /// </summary>
        public Dictionary<string, string> getParkITResult(string pisModule, string pisCmd, string pisValue, out bool pobOK)
        {
            string sCommand;
            if (string.IsNullOrEmpty(pisValue))
                sCommand = pisCmd;
            else if (pisCmd.EndsWith("="))
                sCommand = pisCmd + pisValue;
            else
                sCommand = pisCmd + "=" + pisValue;

            byte[] ayAnswer = httpGet(pisModule, sCommand, out pobOK);
            if (ayAnswer == null)
                return null;

            Dictionary<string, string> odicResult = new Dictionary<string, string>();
            foreach (string sLine in Encoding.UTF8.GetString(ayAnswer).Split(new char[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries))
            {
                int iEq = sLine.IndexOf('=');
                if (iEq > 0)
                    odicResult[sLine.Substring(0, iEq).Trim()] = sLine.Substring(iEq + 1).Trim();
            }
            return odicResult;
        }
        //-----------------------------------------------
        /// <summary>
        /// The key=value pairs joined by pisSeparator; empty for null.
        /// </summary>
        public string formatParkITResult(Dictionary<string, string> pidicResult, string pisSeparator)
        {
            if (pidicResult == null)
                return string.Empty;

            List<string> olPairs = new List<string>();
            foreach (KeyValuePair<string, string> kvp in pidicResult)
                olPairs.Add(kvp.Key + "=" + kvp.Value);
            return string.Join(pisSeparator, olPairs.ToArray());
        }

        #endregion

        #region "Protected methods"

        //-----------------------------------------------
        protected void AddToLog(string pisMessage, eVC_LogLevel pieLevel)
        {
            if (onLog != null)
                onLog(string.Format("ParkIT {0} ({1}): {2}", oSpotData != null ? oSpotData.Name : string.Empty, ipaCameraIPAddr, pisMessage), pieLevel);
        }

        #endregion

        #region "Private methods"

        //-----------------------------------------------
        private void workerLiveImage()
        {
            while (bRunning)
            {
                ayLastLiveImage = getLiveImage();
                uint iFPS = cSpotData.LiveFeedLimitFPS;
                Thread.Sleep(iFPS > 0 ? (int)(1000 / iFPS) : cCommons.LIVEIMAGE_SLEEP_MS);
            }
        }
        //-----------------------------------------------
        /// <summary>
        /// The live picture when the camera sends a whole JPEG (from its start to its end marker),
        /// else null.
        /// </summary>
        private byte[] getLiveImage()
        {
            bool obOk;
            byte[] ayImage = httpGet(PARKIT_LIVEIMAGE_MODULE, string.Empty, out obOk);
            if (!obOk || ayImage == null || ayImage.Length < 4
                || ayImage[0] != 0xFF || ayImage[1] != 0xD8
                || ayImage[ayImage.Length - 2] != 0xFF || ayImage[ayImage.Length - 1] != 0xD9)
                return null;
            return ayImage;
        }
        //-----------------------------------------------
        /// <summary>
        /// GET http://camera/module?command within cCommons.ParkITGetResultTimeout. Gives back the body
        /// (also of an error answer), or null when the camera does not answer; pobOK is true for 200.
        /// </summary>
        private byte[] httpGet(string pisModule, string pisCommand, out bool pobOK)
        {
            pobOK = false;
            string sUrl = string.Format("http://{0}:{1}/{2}{3}", ipaCameraIPAddr, iCameraPort, pisModule.TrimStart('/')
                                        , string.IsNullOrEmpty(pisCommand) ? string.Empty : "?" + pisCommand);
            try
            {
                HttpWebRequest oRequest = (HttpWebRequest)WebRequest.Create(sUrl);
                oRequest.Timeout = (int)cCommons.ParkITGetResultTimeout;
                oRequest.ReadWriteTimeout = (int)cCommons.ParkITGetResultTimeout;
                if (oSpotData != null && !string.IsNullOrEmpty(oSpotData.Login))
                    oRequest.Credentials = new NetworkCredential(oSpotData.Login, oSpotData.Password);

                HttpWebResponse oResponse;
                try
                {
                    oResponse = (HttpWebResponse)oRequest.GetResponse();
                }
                catch (WebException wex)
                {
                    oResponse = wex.Response as HttpWebResponse;
                    if (oResponse == null)
                        throw;
                }

                using (oResponse)
                using (Stream oStream = oResponse.GetResponseStream())
                using (MemoryStream ms = new MemoryStream())
                {
                    oStream.CopyTo(ms);
                    pobOK = oResponse.StatusCode == HttpStatusCode.OK;
                    return ms.ToArray();
                }
            }
            catch (Exception ex)
            {
                AddToLog(string.Format("No answer to `{0}`: {1}", sUrl, ex.Message), eVC_LogLevel.DEBUG);
                return null;
            }
        }
        //-----------------------------------------------

        #endregion
    }
}
