using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Serialization;

using BelriLin;
using CaldaZa;
using Xunit;

namespace Tests
{
    /// <summary>
    /// What the lane tests stand on: a fresh copy of the built database, the camera stand-in as
    /// the lane's camera, a lane viewer on its own UI thread and a socket server client.
    /// </summary>
    public static class LaneHost
    {
        public static readonly string WorkDir = Path.Combine(TestHost.BinDir, "lanework");
        public static readonly string RepoBinDir = Path.GetFullPath(Path.Combine(TestHost.BinDir, "..", "..", "..", "bin", "Debug"));

        private static bool bCopied = false;

        /// <summary>
        /// A fresh copy of the built AppDbCE.sdf, always in the same file: the database layer keeps
        /// one connection per thread to the file it first opened, so after the first copy the
        /// tables are refilled from the built file instead.
        /// </summary>
        public static void FreshDatabase()
        {
            string sBuilt = Path.Combine(RepoBinDir, cCommons.DB_FILENAME);
            string sDb = Path.Combine(WorkDir, cCommons.DB_FILENAME);
            if (!bCopied)
            {
                if (Directory.Exists(WorkDir))
                    Directory.Delete(WorkDir, true);
                Directory.CreateDirectory(WorkDir);
                File.Copy(sBuilt, sDb);
                CDBInterface.ResetDBInterface(string.Format("Data Source={0};Max Database Size={1}", sDb, cCommons.DB_MAXSIZE));
                bCopied = true;
            }
            else
            {
                Query("attach database @p0 as built", sBuilt);
                foreach (DataRow row in Query("select name from built.sqlite_master where type = 'table'").Rows)
                {
                    Query(string.Format("delete from main.[{0}]", row[0]));
                    Query(string.Format("insert into main.[{0}] select * from built.[{0}]", row[0]));
                }
                Query("detach database built");
            }
            string sError;
            Assert.True(cParameterWrapper.Load(out sError), sError);
            cParameterWrapper.AntiPassback = false;
            cParameterWrapper.ParkingSpaceNum = 0;
            cParameterWrapper.ImagePath = Path.Combine(WorkDir, "Images");
            if (Directory.Exists(cParameterWrapper.ImagePath))
                Directory.Delete(cParameterWrapper.ImagePath, true);
        }

        public static DataTable Query(string psSql, params object[] paValues)
        {
            return TorveDex.CDBManager.QueryTable(psSql, paValues);
        }

        /// <summary>
        /// An ANPR spot as Configuration → Cameras stores a new one: the form's camera type, its
        /// defaults and the listener port its PORT box shows. Returns it as the program reads it.
        /// </summary>
        public static cSpotData AddSpot(string psName, int piCameraPort, int piDirection, bool pbPermissionsOn)
        {
            cParameterWrapper.GetSpotsData();
            Query("insert into tblSpot (spt_Status, spt_Name, spt_Camera_Address, spt_CameraType, spt_Direction, spt_OpenTime, spt_PermissionsOn, spt_BlacklistOn"
                + ", spt_Login, spt_Password, spt_TriggerHighState, spt_TriggerNO, spt_Role) values (1, @p0, @p1, @p2, @p3, 1000, @p4, 1, '', '', 1, @p5, 'ANPR')"
                , psName, "127.0.0.1:" + piCameraPort, eCameraType.Videologix.ToString(), piDirection, pbPermissionsOn, cCommons.oParkITHelper.GetFirstFreePort());
            return cParameterWrapper.GetSpotsData().Find(s => s.Name == psName);
        }

        /// <summary>An active interval permission valid now, with a camera right for the spot.</summary>
        public static long AddPermission(string psPlate, int piSpotID)
        {
            Dictionary<string, object> dicParams = new Dictionary<string, object>();
            dicParams.Add("per_From", DateTime.Now.AddDays(-1));
            dicParams.Add("per_To", DateTime.Now.AddDays(1));
            dicParams.Add("per_ID", DBNull.Value);
            dicParams.Add("per_Status", 1);
            dicParams.Add("usr_ID", DBNull.Value);
            foreach (string sKey in new string[] { "per_CarColor", "per_CarType", "per_ContactInfo", "per_CustomData", "per_Limitation", "per_Note", "per_Owner" })
                dicParams.Add(sKey, "");
            dicParams.Add("per_Plate", psPlate);
            dicParams.Add("per_Type", (int)ePermissionType.Interval);
            dicParams.Add("CalendarItemList", null);
            DataTable dt;
            Exception ex;
            Assert.True(CDBInterface.ExecStoredProcToDataTable("usp_permissionSet", dicParams, out dt, out ex), ex != null ? ex.Message : "");
            long iPerID = Convert.ToInt64(dt.Rows[0]["Code"]);
            Query("insert into relPermissionRight (spt_ID, per_ID) values (@p0, @p1)", piSpotID, iPerID);
            return iPerID;
        }

        public static bool WaitFor(Func<bool> pfCondition)
        {
            return TestHost.WaitFor(pfCondition, 15000);
        }
    }

    /// <summary>A lane viewer for the spot, on a form run by its own UI thread.</summary>
    public sealed class ViewerHost : IDisposable
    {
        private Form oForm;
        public uc2LaneViewer Viewer;

        public ViewerHost(cSpotData poSpotData)
        {
            ManualResetEvent oReady = new ManualResetEvent(false);
            Thread oThread = new Thread(delegate ()
            {
                oForm = new Form();
                Viewer = new uc2LaneViewer(poSpotData, new List<cSpotData>(), delegate { });
                Viewer.AuthorizedCaption = "AUTHORIZED";
                Viewer.UnauthorizedCaption = "UNAUTHORIZED";
                Viewer.ProhibitedCaption = "ACCESS DENIED";
                oForm.Controls.Add(Viewer);
                oForm.Shown += delegate { oReady.Set(); };
                Application.Run(oForm);
            });
            oThread.SetApartmentState(ApartmentState.STA);
            oThread.IsBackground = true;
            oThread.Start();
            Assert.True(oReady.WaitOne(30000), "viewer did not show");
        }

        /// <summary>The text of one of the viewer's controls (txtRecognizedPlate, lblPermission...).</summary>
        public string Text(string psControl)
        {
            Control oControl = (Control)typeof(uc2LaneViewer).GetField(psControl, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(Viewer);
            return (string)oForm.Invoke(new Func<string>(delegate { return oControl.Text; }));
        }

        /// <summary>The progress lights of the opening button (4: gate open).</summary>
        public uint Progress()
        {
            ucManualOpen oButton = (ucManualOpen)typeof(uc2LaneViewer).GetField("btnHandOpen", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(Viewer);
            return (uint)oForm.Invoke(new Func<uint>(delegate { return oButton.ProgressNumber; }));
        }

        public void Invoke(MethodInvoker pdMethod)
        {
            oForm.Invoke(pdMethod);
        }

        public void Dispose()
        {
            Viewer.StopWorkerThread();
            try { oForm.Invoke(new MethodInvoker(oForm.Close)); } catch { }
        }
    }

    /// <summary>A client of the socket server: header and XML message, as the server frames them.</summary>
    public sealed class SrvClient : IDisposable
    {
        private TcpClient oClient;
        private readonly NetworkStream oStream;

        /// <summary>The server listens a moment after it is started.</summary>
        public SrvClient(int piPort)
        {
            Assert.True(LaneHost.WaitFor(delegate
            {
                try { oClient = new TcpClient(); oClient.Connect(IPAddress.Loopback, piPort); return true; }
                catch (SocketException) { oClient.Close(); return false; }
            }), "socket server not listening");
            oClient.ReceiveTimeout = 15000;
            oStream = oClient.GetStream();
        }

        public void Send(object poMessage)
        {
            StringWriter sw = new StringWriter();
            new XmlSerializer(poMessage.GetType()).Serialize(sw, poMessage);
            SendRaw(sw.ToString());
        }

        public void SendRaw(string psXml)
        {
            byte[] ayPayload = Encoding.UTF8.GetBytes(psXml);
            byte[] ayHeader = new cSocketSrvHeader((uint)ayPayload.Length).ToByteArray();
            oStream.Write(ayHeader, 0, ayHeader.Length);
            oStream.Write(ayPayload, 0, ayPayload.Length);
        }

        /// <summary>The next message, or null when the server closed the connection.</summary>
        public string Receive()
        {
            byte[] ayHeader = read((int)cSocketSrvHeader.HEADER_SIZE);
            if (ayHeader == null)
                return null;
            byte[] ayPayload = read((int)cSocketSrvHeader.Parse(ayHeader).iDataLength);
            return ayPayload == null ? null : Encoding.UTF8.GetString(ayPayload);
        }

        public T Receive<T>()
        {
            string sXml = Receive();
            Assert.True(sXml != null, "connection closed, " + typeof(T).Name + " expected");
            return (T)new XmlSerializer(typeof(T)).Deserialize(new StringReader(sXml));
        }

        private byte[] read(int piLength)
        {
            byte[] ayResult = new byte[piLength];
            int iRead = 0;
            while (iRead < piLength)
            {
                int n;
                try { n = oStream.Read(ayResult, iRead, piLength - iRead); }
                catch (IOException ex)
                {
                    SocketException sex = ex.InnerException as SocketException;
                    if (sex != null && (sex.SocketErrorCode == SocketError.TimedOut || sex.SocketErrorCode == SocketError.WouldBlock))
                        throw new TimeoutException("no answer from the socket server");
                    return null;
                }
                if (n == 0)
                    return null;
                iRead += n;
            }
            return ayResult;
        }

        public void Dispose()
        {
            oClient.Close();
        }
    }
}
