// STAND-IN for the Parkit number-plate camera, a device that cannot be had here. It plays the
// camera's HTTP interface on 127.0.0.1 the way BelriLin.cParkitWrapperBase and
// Parkit.cParkitWrapperANPR use it; every answer but the picture is key=value lines.
//   /                                      the camera's web page
//   /trigger/gpiotrigger?getinput          input=0|1   (firmware before 3.2.x)
//   /trigger/gpiotrigger?getgpin&wfilter=1 gpin=0|1    (firmware 3.2.x)
//   /trigger/gpiotrigger?setoutput=V | outpins=V | gpout=V&wfilter=1   sets the output (barrier)
//   /trigger/eventman?cmd=reset | cmd=start   stops / starts the event manager
//   /logging/logstream?getlog              the camera's log, one numbered line each
//   /live/jpeg                             the live picture: a JPEG showing the current plate
// Its own control, no part of the camera:
//   /sim                                   input, output, plate, eventport, eventman
//   /sim?input=1&plate=ABC123&eventport=8080   sets any of input, plate, eventport
// When the input goes from 0 to 1 (a car on the loop) while the event manager runs and an event
// port is set, the camera "reads" the plate (300 ms) and delivers it to 127.0.0.1:eventport (the lane's
// listener port, spt_TriggerNO): key=value lines plate, time (yyyy-MM-dd HH:mm:ss.fff) and
// imagesize, an empty line, then imagesize bytes of JPEG; then it closes the connection.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace ParkitCamera
{
    public static class Program
    {
        /// <summary>The time a reading takes, so the lane sees its loop taken before the plate.</summary>
        private const int READ_MS = 300;
        private static readonly object oLock = new object();
        private static bool bInput;
        private static int iOutput;
        private static bool bEventManOn = true;
        private static int iEventPort;
        private static string sPlate = string.Empty;
        private static readonly List<string> lstLog = new List<string>();

        /// <summary>ParkitCamera.exe [PORT [EVENTPORT [PLATE]]]; PORT defaults to 80.</summary>
        public static int Main(string[] args)
        {
            int iPort = args.Length > 0 ? int.Parse(args[0]) : 80;
            if (args.Length > 1) iEventPort = int.Parse(args[1]);
            if (args.Length > 2) sPlate = args[2];

            HttpListener oListener = new HttpListener();
            oListener.Prefixes.Add(string.Format("http://127.0.0.1:{0}/", iPort));
            oListener.Start();
            Console.WriteLine("Parkit camera stand-in listening on 127.0.0.1:{0}", iPort);
            addLog("camera started");

            while (true)
            {
                HttpListenerContext oContext = oListener.GetContext();
                ThreadPool.QueueUserWorkItem(delegate { answer(oContext); });
            }
        }

        private static void answer(HttpListenerContext poContext)
        {
            string sPath = poContext.Request.Url.AbsolutePath.TrimEnd('/');
            string sQuery = poContext.Request.Url.Query.TrimStart('?');
            Dictionary<string, string> dicArgs = new Dictionary<string, string>();
            foreach (string sPart in sQuery.Split(new char[] { '&' }, StringSplitOptions.RemoveEmptyEntries))
            {
                int iEq = sPart.IndexOf('=');
                dicArgs[iEq < 0 ? sPart : sPart.Substring(0, iEq)] = iEq < 0 ? string.Empty : Uri.UnescapeDataString(sPart.Substring(iEq + 1));
            }

            int iStatus = 200;
            string sType = "text/plain";
            byte[] ayBody;
            try
            {
                if (sPath == "/live/jpeg")
                {
                    sType = "image/jpeg";
                    ayBody = makeJpeg();
                }
                else
                {
                    string sAnswer = answerText(sPath, dicArgs);
                    if (sAnswer == null)
                    {
                        iStatus = 404;
                        sAnswer = "error=unknown command\r\n";
                    }
                    if (sPath == string.Empty) sType = "text/html";
                    ayBody = Encoding.ASCII.GetBytes(sAnswer);
                }
            }
            catch (Exception ex)
            {
                iStatus = 500;
                ayBody = Encoding.ASCII.GetBytes("error=" + ex.Message + "\r\n");
            }

            try
            {
                poContext.Response.StatusCode = iStatus;
                poContext.Response.ContentType = sType;
                poContext.Response.ContentLength64 = ayBody.Length;
                poContext.Response.OutputStream.Write(ayBody, 0, ayBody.Length);
                poContext.Response.Close();
            }
            catch { }
        }

        /// <summary>The key=value answer to a request, or null for a command the camera lacks.</summary>
        private static string answerText(string psPath, Dictionary<string, string> pidicArgs)
        {
            string sValue;
            lock (oLock)
            {
                switch (psPath)
                {
                    case "":
                        return "<html><body><h1>Parkit camera stand-in</h1><p>input " + (bInput ? 1 : 0) + ", output " + iOutput + ", plate " + sPlate + "</p></body></html>";
                    case "/trigger/gpiotrigger":
                        if (pidicArgs.ContainsKey("getinput"))
                            return "input=" + (bInput ? 1 : 0) + "\r\n";
                        if (pidicArgs.ContainsKey("getgpin"))
                            return "gpin=" + (bInput ? 1 : 0) + "\r\n";
                        foreach (string sKey in new string[] { "setoutput", "outpins", "gpout" })
                        {
                            if (pidicArgs.TryGetValue(sKey, out sValue))
                            {
                                setOutput(int.Parse(sValue));
                                return (sKey == "setoutput" ? "output" : sKey) + "=" + iOutput + "\r\n";
                            }
                        }
                        return null;
                    case "/trigger/eventman":
                        if (!pidicArgs.TryGetValue("cmd", out sValue) || (sValue != "reset" && sValue != "start"))
                            return null;
                        bEventManOn = sValue == "start";
                        addLog("event manager " + sValue);
                        return "eventman=" + (bEventManOn ? "started" : "stopped") + "\r\n";
                    case "/logging/logstream":
                        if (!pidicArgs.ContainsKey("getlog"))
                            return null;
                        StringBuilder sbLog = new StringBuilder();
                        for (int i = 0; i < lstLog.Count; i++)
                            sbLog.AppendFormat("{0:D4}={1}\r\n", i + 1, lstLog[i]);
                        return sbLog.ToString();
                    case "/sim":
                        if (pidicArgs.TryGetValue("plate", out sValue))
                            sPlate = sValue;
                        if (pidicArgs.TryGetValue("eventport", out sValue))
                            iEventPort = int.Parse(sValue);
                        if (pidicArgs.TryGetValue("input", out sValue))
                            setInput(sValue == "1");
                        return string.Format("input={0}\r\noutput={1}\r\nplate={2}\r\neventport={3}\r\neventman={4}\r\n"
                            , bInput ? 1 : 0, iOutput, sPlate, iEventPort, bEventManOn ? "started" : "stopped");
                }
            }
            return null;
        }

        private static void setOutput(int piiValue)
        {
            if (piiValue != iOutput)
                addLog("output " + piiValue);
            iOutput = piiValue;
        }

        private static void setInput(bool pibValue)
        {
            if (pibValue == bInput)
                return;
            bInput = pibValue;
            addLog("input " + (pibValue ? 1 : 0));
            if (pibValue && bEventManOn && iEventPort > 0)
            {
                string sReadPlate = sPlate;
                int iPort = iEventPort;
                ThreadPool.QueueUserWorkItem(delegate { sendPlate(sReadPlate, iPort); });
            }
        }

        /// <summary>Delivers a read plate with its picture to the lane's listener port.</summary>
        private static void sendPlate(string psPlate, int piiPort)
        {
            try
            {
                Thread.Sleep(READ_MS);
                byte[] ayJpeg = makeJpeg();
                byte[] ayHeader = Encoding.UTF8.GetBytes(string.Format("plate={0}\r\ntime={1:yyyy-MM-dd HH:mm:ss.fff}\r\nimagesize={2}\r\n\r\n"
                    , psPlate, DateTime.Now, ayJpeg.Length));
                using (TcpClient oClient = new TcpClient())
                {
                    oClient.Connect(IPAddress.Loopback, piiPort);
                    NetworkStream oStream = oClient.GetStream();
                    oStream.Write(ayHeader, 0, ayHeader.Length);
                    oStream.Write(ayJpeg, 0, ayJpeg.Length);
                }
                addLog(string.Format("plate {0} sent to port {1}", psPlate, piiPort));
            }
            catch (Exception ex)
            {
                addLog(string.Format("plate {0} not delivered to port {1}: {2}", psPlate, piiPort, ex.Message));
            }
        }

        private static void addLog(string psLine)
        {
            lock (oLock)
            {
                lstLog.Add(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff") + " " + psLine);
                if (lstLog.Count > 100)
                    lstLog.RemoveAt(0);
            }
            Console.WriteLine(psLine);
        }

        /// <summary>The live picture: a car with the current plate, the time and the barrier state.</summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] // GDI+ draws one picture at a time
        private static byte[] makeJpeg()
        {
            string sText, sInfo;
            lock (oLock)
            {
                sText = sPlate.Length > 0 ? sPlate : "-";
                sInfo = string.Format("{0:HH:mm:ss.fff}  loop {1}  barrier {2}", DateTime.Now, bInput ? "on" : "off", iOutput == 1 ? "open" : "closed");
            }
            using (Bitmap oBmp = new Bitmap(640, 480))
            using (Graphics g = Graphics.FromImage(oBmp))
            using (Font oPlateFont = new Font(FontFamily.GenericSansSerif, 40, FontStyle.Bold))
            using (Font oInfoFont = new Font(FontFamily.GenericSansSerif, 14))
            using (MemoryStream ms = new MemoryStream())
            {
                g.Clear(Color.DimGray);
                g.FillRectangle(Brushes.SteelBlue, 120, 140, 400, 240);
                g.FillRectangle(Brushes.White, 180, 280, 280, 70);
                g.DrawRectangle(Pens.Black, 180, 280, 280, 70);
                StringFormat oCenter = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center };
                g.DrawString(sText, oPlateFont, Brushes.Black, new RectangleF(180, 280, 280, 70), oCenter);
                g.DrawString(sInfo, oInfoFont, Brushes.White, 10, 10);
                oBmp.Save(ms, ImageFormat.Jpeg);
                return ms.ToArray();
            }
        }
    }
}
