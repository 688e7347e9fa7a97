/*
 * Helpers that run built executables under Mono and capture their output, find a free loopback TCP
 * port, and poll a condition until it holds or a timeout passes. BinDir is the folder of the test
 * assembly, and both Run and the camera process resolve executables from it. WaitFor is the shared
 * way tests wait for work that happens on other threads or in other processes.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace Tests
{
    /// <summary>Runs the built programs (bin/Debug beside the repository root) under Mono.</summary>
    public static class TestHost
    {
        public static string BinDir
        {
            get { return Path.GetDirectoryName(typeof(TestHost).Assembly.Location); }
        }

        public static int Run(string psExe, string psArgs, out string psOutput, string psWorkDir = null)
        {
            // Runs "mono <exe> args", with the exe path quoted and taken from BinDir; psArgs is
            // passed as given.
            ProcessStartInfo oInfo = new ProcessStartInfo("mono", "\"" + Path.Combine(BinDir, psExe) + "\" " + psArgs);
            oInfo.UseShellExecute = false;
            oInfo.RedirectStandardOutput = true;
            oInfo.RedirectStandardError = true;
            // With no directory given, the child runs in BinDir.
            oInfo.WorkingDirectory = psWorkDir ?? BinDir;
            oInfo.EnvironmentVariables["MONO_IOMAP"] = "all";
            using (Process oProcess = Process.Start(oInfo))
            {
                // Standard error is read asynchronously while standard output is read to its end,
                // so neither pipe can fill and stall the child. The result then joins stdout
                // followed by stderr.
                string sErr = oProcess.StandardError.ReadToEndAsync().Result;
                psOutput = oProcess.StandardOutput.ReadToEnd() + sErr;
                // Waits at most 120 s after both streams have closed.
                oProcess.WaitForExit(120000);
                return oProcess.ExitCode;
            }
        }

        public static int FreePort()
        {
            // Binding to port 0 lets the OS choose an unused loopback port.
            TcpListener oListener = new TcpListener(IPAddress.Loopback, 0);
            oListener.Start();
            int iPort = ((IPEndPoint)oListener.LocalEndpoint).Port;
            // The listener is stopped so the caller can bind that port itself.
            oListener.Stop();
            return iPort;
        }

        public static bool WaitFor(Func<bool> pfCondition, int piTimeoutMs = 10000)
        {
            Stopwatch sw = Stopwatch.StartNew();
            // The condition is checked before any sleep, so a condition that already holds returns
            // true at once. An exception from the condition is not caught here.
            while (!pfCondition())
            {
                // With the default 10000 ms and a 50 ms sleep, the condition is tried about 200
                // times before the call gives up.
                if (sw.ElapsedMilliseconds > piTimeoutMs)
                    return false;
                Thread.Sleep(50);
            }
            return true;
        }
    }
}
