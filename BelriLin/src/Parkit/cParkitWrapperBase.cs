using System;
using System.Collections.Generic;
using System.IO;
using System.Globalization;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using CaldaZa;

namespace BelriLin
{
    /// <summary>
    /// Parkit camera over its HTTP interface (http://address[:port]/module?command, answered by
    /// key=value lines): live image, ping, and the requests cParkitWrapperANPR builds on.
    /// Overview cameras use it as it is. A lane camera's event manager delivers each plate it reads
    /// to the spot's listener port (spt_TriggerNO): key=value lines plate, time and imagesize, an
    /// empty line, then imagesize bytes of JPEG.
    /// </summary>
    public class cParkitWrapperBase
    {
        public delegate void dlgPlateRead(string pisPlate, DateTime pidtTime, byte[] piayImage);

        /// <summary>
        /// Raised, on the listener's thread, for each plate the camera delivers whole.
        /// </summary>
        public event dlgPlateRead OnPlateRead;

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
        private TcpListener oPlateListener = null;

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
            if (oSpotData.CameraRole == eCameraRole.ANPR && oSpotData.TriggerNO > 0 && oPlateListener == null)
            {
                oPlateListener = new TcpListener(IPAddress.Any, oSpotData.TriggerNO);
                oPlateListener.Start();
                Thread thrPlateListener = new Thread(new ParameterizedThreadStart(workerPlateListener));
                thrPlateListener.IsBackground = true;
                thrPlateListener.Name = "ParkIT plate listener " + oSpotData.TriggerNO;
                thrPlateListener.Start(oPlateListener);
            }
        }
        //-----------------------------------------------
        public virtual void Stop()
        {
            bRunning = false;
            if (oPlateListener != null)
            {
                oPlateListener.Stop();
                oPlateListener = null;
            }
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
        private void workerPlateListener(object param)
        {
            TcpListener oListener = (TcpListener)param;
            while (bRunning)
            {
                try
                {
                    using (TcpClient oClient = oListener.AcceptTcpClient())
                        receivePlate(oClient);
                }
                catch (Exception ex)
                {
                    if (bRunning)
                        AddToLog("Failed to receive a plate! " + ex.Message, eVC_LogLevel.MsgCritical);
                }
            }
        }
        //-----------------------------------------------
        /// <summary>
        /// Reads one delivery up to the end of its picture, or until the camera closes the connection.
        /// </summary>
        private void receivePlate(TcpClient pioClient)
        {
            cSocketDataCaptureInfo oCapture = new cSocketDataCaptureInfo(DateTime.Now, 0);
            Dictionary<string, string> dicHeader = new Dictionary<string, string>();
            pioClient.ReceiveTimeout = (int)cCommons.ParkITGetResultTimeout;
            NetworkStream oStream = pioClient.GetStream();
            MemoryStream ms = new MemoryStream();
            byte[] ayBuffer = new byte[65536];
            int iHeaderLength = -1, iImageSize = -1, iRead;

            while (!oCapture.bAllPacketsArrived && (iRead = oStream.Read(ayBuffer, 0, ayBuffer.Length)) > 0)
            {
                ms.Write(ayBuffer, 0, iRead);
                oCapture.iBytesReceived += iRead;
                if (iHeaderLength < 0)
                {
                    string sReceived = Encoding.ASCII.GetString(ms.GetBuffer(), 0, (int)ms.Length);
                    int iEnd = sReceived.IndexOf("\r\n\r\n");
                    if (iEnd >= 0)
                    {
                        iHeaderLength = iEnd + 4;
                        foreach (string sLine in sReceived.Substring(0, iEnd).Split(new string[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries))
                        {
                            int iEq = sLine.IndexOf('=');
                            if (iEq > 0)
                                dicHeader[sLine.Substring(0, iEq)] = sLine.Substring(iEq + 1);
                        }
                        if (dicHeader.ContainsKey("imagesize"))
                            iImageSize = int.Parse(dicHeader["imagesize"]);
                    }
                }
                oCapture.bAllPacketsArrived = iHeaderLength >= 0 && iImageSize >= 0 && ms.Length >= iHeaderLength + iImageSize;
            }

            if (oCapture.bAllPacketsArrived && dicHeader.ContainsKey("plate"))
            {
                DateTime dtTime;
                string sTime;
                if (!dicHeader.TryGetValue("time", out sTime)
                    || !DateTime.TryParseExact(sTime, "yyyy-MM-dd HH:mm:ss.fff", CultureInfo.InvariantCulture, DateTimeStyles.None, out dtTime))
                    dtTime = oCapture.dtArrived;
                byte[] ayImage = new byte[iImageSize];
                Array.Copy(ms.GetBuffer(), iHeaderLength, ayImage, 0, iImageSize);

                dlgPlateRead dOnPlateRead = OnPlateRead;
                if (dOnPlateRead != null)
                    dOnPlateRead(dicHeader["plate"], dtTime, ayImage);
                oCapture.bProcessed = true;
            }
            AddToLog(string.Format("Plate `{0}` received ({1}).", dicHeader.ContainsKey("plate") ? dicHeader["plate"] : string.Empty, oCapture.ToString(true))
                     , oCapture.bProcessed ? eVC_LogLevel.MsgInfo : eVC_LogLevel.MsgCritical);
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
