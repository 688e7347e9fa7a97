/*
 * Runs TelvaTix.exe in each of its modes: no argument or an unknown one, rewriting a log4net
 * config, writing the publish version into an app config, resetting values in gxsd.dat, and
 * unpacking and running an installer from a zip. Each test builds its input in a fresh temp
 * folder, runs the program, reads the results back with XPath through Values, and deletes the
 * folder.
 */
using ICSharpCode.SharpZipLib.Zip;
using Microsoft.CSharp;
using System;
using System.CodeDom.Compiler;
using System.IO;
using System.Text;
using System.Xml;
using SWKeyManagerLight;
using Xunit;

namespace Tests.Programs
{
    // Inputs are valid, so TelvaTix shows no message box (one would block the run).
    public class TelvaTixTests
    {
        private static string NewDir()
        {
            // The folder is named with a GUID under the temp path, so runs do not share files.
            return Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "telvatix-" + Guid.NewGuid().ToString("N"))).FullName;
        }

        private static string[] Values(string psFile, string psXPath)
        {
            XmlDocument oDoc = new XmlDocument();
            oDoc.Load(psFile);
            XmlNodeList oNodes = oDoc.SelectNodes(psXPath);
            string[] asValues = new string[oNodes.Count];
            // Attribute nodes carry their text in Value; element nodes have a null Value, so their
            // InnerText is taken instead.
            for (int i = 0; i < oNodes.Count; i++) asValues[i] = oNodes[i].Value ?? oNodes[i].InnerText;
            return asValues;
        }

        [Fact]
        public void UnknownOrMissingArgumentDoesNothing()
        {
            string sDir = NewDir();
            // Both runs must exit with 0 and write nothing into sDir.
            Assert.Equal(0, TestHost.Run("TelvaTix.exe", "", out string sOut, sDir));
            Assert.Equal(0, TestHost.Run("TelvaTix.exe", "install", out sOut, sDir));
            Assert.Empty(Directory.GetFileSystemEntries(sDir));
            Directory.Delete(sDir);
        }

        [Fact]
        public void UpdateLogPointsEveryAppenderAtCommonAppData()
        {
            string sDir = NewDir();
            string sFile = Path.Combine(sDir, "LogManagerConfig.xml");
            File.WriteAllText(sFile, "<log4net><appender name=\"APPSTART\"><file value=\"C:\\a.log\" /></appender>"
                + "<appender name=\"B\"><file value=\"b.log\" /></appender><root /></log4net>");
            // The arguments are the folder holding LogManagerConfig.xml, then the install path.
            Assert.Equal(0, TestHost.Run("TelvaTix.exe", "updatelog \"" + sDir + "\" \"C:\\My App\"", out string sOut));
            // The install path appears as C__My App under the common application data folder, its
            // colon and backslash each turned into an underscore. Both appenders, including B with
            // its relative b.log, must then point at the same AppStart.log.
            string sExpected = Path.Combine(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), @"C__My App\Logs"), "AppStart.log");
            Assert.Equal(new[] { sExpected, sExpected }, Values(sFile, "/log4net/appender/file/@value"));
            Directory.Delete(sDir, true);
        }

        [Fact]
        public void UpdatePublishVersionWritesTheEncodedVersion()
        {
            string sDir = NewDir();
            string sFile = Path.Combine(sDir, "AppStart.exe.config");
            File.WriteAllText(sFile, "<configuration><applicationSettings><AppStart.Properties.Settings>"
                + "<setting name=\"DataBaseName\" serializeAs=\"String\"><value>db</value></setting>"
                + "<setting name=\"PublishVersion\" serializeAs=\"String\"><value>old</value></setting>"
                + "</AppStart.Properties.Settings></applicationSettings></configuration>");
            // The arguments are the version, then the folder holding AppStart.exe.config.
            Assert.Equal(0, TestHost.Run("TelvaTix.exe", "updatepublishversion 1.2.3.4 \"" + sDir + "\"", out string sOut));
            // The version's UTF-8 bytes as the licence library encodes them; the other settings kept.
            Assert.Equal(new[] { "db", new CzBase32Encoder().Encode(Encoding.UTF8.GetBytes("1.2.3.4")) }, Values(sFile, "//setting/value"));
            Directory.Delete(sDir, true);
        }

        [Fact]
        public void UpdateGxsdDatResetsTheListedValues()
        {
            // The first place looked at is %ALLUSERSPROFILE%\Application Data\gx\gxsd.dat.
            string sDir = NewDir();
            string sFile = Path.Combine(Directory.CreateDirectory(Path.Combine(sDir, "Application Data", "gx")).FullName, "gxsd.dat");
            File.WriteAllText(sFile, "<gxproperty><default><cpd><capture><priority value=\"5\" /></capture>"
                + "<trigger><dt1 value=\"9\" /><dt2 value=\"9\" /><n1 value=\"9\" /><n2 value=\"9\" /></trigger>"
                + "<recognize><maxplates value=\"9\" /><window value=\"1,2,3,4\" /><name1 value=\"x\" /><name2 value=\"y\" />"
                + "<mode value=\"9\" /><priority value=\"9\" /><other value=\"keep\" /></recognize></cpd></default></gxproperty>");
            // This must be set before the run so that the program finds the file inside sDir.
            Environment.SetEnvironmentVariable("ALLUSERSPROFILE", sDir);
            Assert.Equal(0, TestHost.Run("TelvaTix.exe", "updategxsddat", out string sOut));
            // The twelve values in document order: capture priority -1; trigger dt1 2000, dt2
            // 1000, n1 3, n2 2; recognize maxplates 1, window 0,0,0,0, name1 default, name2 -,
            // mode 0, priority 1. The other attribute keeps the value keep because it is not in
            // the list.
            Assert.Equal(new[] { "-1", "2000", "1000", "3", "2", "1", "0,0,0,0", "default", "-", "0", "1", "keep" }, Values(sFile, "//@value"));
            Directory.Delete(sDir, true);
        }

        /// <summary>
        /// Each row gives the mode, the folder in the zip, the file expected to run, the expected
        /// ran.txt, then decoy files. In the cmanpr modes the setup gets no arguments, so its text
        /// is name + " " + "" + " " + True, which produces the double space.
        /// </summary>
        [Theory]
        [InlineData("x86", "setupx86", "setup32.exe", "setup32.exe -b True")]
        [InlineData("x64", "setupx64", "setup64.exe", "setup64.exe -b True")]
        [InlineData("cmanpr7106latin", "cmanpr-7.106-latin", "cmanpr-7.2.7.106-w64-latin.ars", "cmanpr-7.2.7.106-w64-latin.ars  True",
            "cmanpr-7.2.7.106-w32-latin.ars", "latin/a", "w32/a", "w64/a")]
        [InlineData("cmanpr7106latin_32", "cmanpr-7.106-latin", "cmanpr-7.2.7.106-w32-latin.ars", "cmanpr-7.2.7.106-w32-latin.ars  True",
            "cmanpr-7.2.7.106-w64-latin.ars", "latin/a", "w32/a", "w64/a")]
        public void InstallerUnpacksRunsWaitsAndCleansUp(string psMode, string psFolder, string psSetup, string psExpected, params string[] pasOther)
        {
            // The zip holds a small setup program that, after a pause, writes beside the zip its
            // name, its arguments and whether it still exists (TelvaTix waits before deleting).
            string sDir = NewDir();
            string sStage = Path.Combine(sDir, "stage", psFolder);
            Directory.CreateDirectory(sStage);
            // The setup is compiled at run time with CodeDom. It sleeps 500 ms before writing, so
            // True in ran.txt shows that its file was still in place at that moment.
            CompilerResults oResults = new CSharpCodeProvider().CompileAssemblyFromSource(
                new CompilerParameters { GenerateExecutable = true, OutputAssembly = Path.Combine(sStage, psSetup) },
                "class S { static void Main(string[] a) { System.Threading.Thread.Sleep(500); string s = System.Reflection.Assembly.GetEntryAssembly().Location; "
                + "System.IO.File.WriteAllText(\"../ran.txt\", System.IO.Path.GetFileName(s) + \" \" + string.Join(\" \", a) + \" \" + System.IO.File.Exists(s)); } }");
            Assert.Empty(oResults.Errors);
            // Each decoy is a copy of the same program under another name or subfolder; had
            // TelvaTix run one of them, ran.txt would carry that file's name instead.
            foreach (string sOther in pasOther)
            {
                string sPath = Path.Combine(sStage, sOther);
                Directory.CreateDirectory(Path.GetDirectoryName(sPath));
                File.Copy(Path.Combine(sStage, psSetup), sPath);
            }
            // The stage folder is zipped recursively with no filter, so the archive holds psFolder
            // at its root and the zip is named after that folder.
            new FastZip().CreateZip(Path.Combine(sDir, psFolder + ".zip"), Path.Combine(sDir, "stage"), true, null);
            // After this, only the zip is left in sDir before the run.
            Directory.Delete(Path.Combine(sDir, "stage"), true);

            Assert.Equal(0, TestHost.Run("TelvaTix.exe", psMode, out string sOut, sDir));
            // The setup writes to ../ran.txt, so this path in sDir works only if the setup ran
            // with its working directory in a folder directly under sDir.
            Assert.Equal(psExpected, File.ReadAllText(Path.Combine(sDir, "ran.txt")));
            // The unpacked folder must be gone once TelvaTix returns; if it is not, the program's
            // output is shown as the failure message.
            Assert.False(Directory.Exists(Path.Combine(sDir, psFolder)), sOut);
            Directory.Delete(sDir, true);
        }
    }
}
