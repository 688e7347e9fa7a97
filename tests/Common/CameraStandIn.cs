/*
 * Starts the camera program under Mono as a child process, listening on a loopback port that is
 * picked when the object is built. The constructor blocks until the program answers an HTTP
 * request on that port. Sim sends a query to the program's /sim page and returns the page text,
 * and BarrierOpen reads that same page. Dispose ends the child process.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The camera stand-in (stubs/ParkitCamera, ParkitCamera.exe beside the tests) on a free port of
    /// 127.0.0.1; given a lane's listener port (/sim?eventport=), it delivers the plates it reads there.
    /// </summary>
    public sealed class CameraStandIn : IDisposable
    {
        private readonly Process oProcess;
        /// <summary>
        /// Picked once per instance by TestHost.FreePort before the constructor body runs, so the
        /// port is fixed by the time it goes on the command line.
        /// </summary>
        public readonly int Port = TestHost.FreePort();

        public CameraStandIn()
        {
            // The exe path is quoted so that a bin directory with spaces stays one argument, and
            // the port follows as the second argument.
            ProcessStartInfo oInfo = new ProcessStartInfo("mono", string.Format("\"{0}\" {1}", Path.Combine(TestHost.BinDir, "ParkitCamera.exe"), Port));
            oInfo.UseShellExecute = false;
            oInfo.RedirectStandardOutput = true;
            oProcess = Process.Start(oInfo);
            // The empty handler plus BeginOutputReadLine keep draining the redirected standard
            // output, so the child cannot block on a full pipe.
            oProcess.OutputDataReceived += delegate { };
            oProcess.BeginOutputReadLine();
            // Polls /sim with an empty query until a request succeeds, for up to
            // TestHost.WaitFor's default 10 s; a refused connection throws and counts as "not
            // yet".
            Assert.True(TestHost.WaitFor(delegate { try { Sim(""); return true; } catch { return false; } }), "camera stand-in did not start");
        }

        public string Address
        {
            get { return "127.0.0.1:" + Port; }
        }

        public string Sim(string psQuery)
        {
            // A new WebClient per call; any HTTP or connection failure propagates to the caller.
            using (WebClient oClient = new WebClient())
                return oClient.DownloadString(string.Format("http://127.0.0.1:{0}/sim?{1}", Port, psQuery));
        }

        /// <summary>The barrier output.</summary>
        public bool BarrierOpen
        {
            // An empty query only fetches the page, and "output=1" anywhere in its text counts as
            // open.
            get { return Sim("").Contains("output=1"); }
        }

        public void Dispose()
        {
            // Kill can throw if the process has already exited, so the error is swallowed; it then
            // waits up to 5 s for the exit.
            try { oProcess.Kill(); oProcess.WaitForExit(5000); } catch { }
            oProcess.Dispose();
        }
    }
}
