using System;
using System.Diagnostics;
using System.IO;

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
            ProcessStartInfo oInfo = new ProcessStartInfo("mono", "\"" + Path.Combine(BinDir, psExe) + "\" " + psArgs);
            oInfo.UseShellExecute = false;
            oInfo.RedirectStandardOutput = true;
            oInfo.RedirectStandardError = true;
            oInfo.WorkingDirectory = psWorkDir ?? BinDir;
            oInfo.EnvironmentVariables["MONO_IOMAP"] = "all";
            using (Process oProcess = Process.Start(oInfo))
            {
                string sErr = oProcess.StandardError.ReadToEndAsync().Result;
                psOutput = oProcess.StandardOutput.ReadToEnd() + sErr;
                oProcess.WaitForExit(120000);
                return oProcess.ExitCode;
            }
        }
    }
}
