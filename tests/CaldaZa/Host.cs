using System;
using System.Data;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using CaldaZa;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests.CaldaZa
{
    /// <summary>
    /// Runs a test body as the program would: in a working folder holding LogManagerConfig.xml
    /// (set before CaldaZa's log is first used), connected through CDBInterface to a fresh copy
    /// of the built AppDbCE.sdf, on a UI thread of its own (TorveDex keeps one connection per
    /// thread).
    /// </summary>
    public static class Host
    {
        public static readonly string WorkDir = Path.Combine(Path.GetTempPath(), "CaldaZaTests_" + Guid.NewGuid().ToString("N"));

        static Host()
        {
            Directory.CreateDirectory(WorkDir);
            File.WriteAllText(Path.Combine(WorkDir, "LogManagerConfig.xml"),
                "<log4net><appender name=\"APPSTART\" type=\"log4net.Appender.FileAppender\"><file value=\"" + Path.Combine(WorkDir, "Logs", "AppStart.log") + "\" />"
                + "<layout type=\"log4net.Layout.PatternLayout\"><conversionPattern value=\"%-5level %message%newline\" /></layout></appender>"
                + "<root><level value=\"INFO\" /><appender-ref ref=\"APPSTART\" /></root></log4net>");
            Environment.CurrentDirectory = WorkDir;
        }

        public static void Run(Action pidlgBody)
        {
            string sDb = Path.Combine(WorkDir, Guid.NewGuid().ToString("N") + ".sdf");
            File.Copy(Path.Combine(TestHost.BinDir, cCommons.DB_FILENAME), sDb);
            Exception oFailure = null;
            Thread oThread = new Thread(() =>
            {
                try
                {
                    CDBInterface.ResetDBInterface("Data Source=" + sDb);
                    pidlgBody();
                }
                catch (Exception ex) { oFailure = ex; }
            });
            oThread.SetApartmentState(ApartmentState.STA);
            oThread.Start();
            Assert.True(oThread.Join(120000), "the test's thread hangs");
            File.Delete(sDb);
            if (oFailure != null)
                throw new Exception(oFailure.Message, oFailure);
        }

        /// <summary>The program's query, its values @p0, @p1... handed in as parameters.</summary>
        public static DataTable Sql(string pisSql, params object[] piaValues)
        {
            return TorveDex.CDBManager.QueryTable(pisSql, piaValues);
        }

        /// <summary>Runs pidlgAct once the modal form of type T is shown, and gives what ShowDialog returned.</summary>
        public static DialogResult WhileShown<T>(Func<DialogResult> pidlgShow, Action<T> pidlgAct) where T : Form
        {
            System.Windows.Forms.Timer oTimer = new System.Windows.Forms.Timer { Interval = 50 };
            oTimer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms)
                    if (f is T && f.Visible)
                    {
                        oTimer.Stop();
                        pidlgAct((T)f);
                        return;
                    }
            };
            oTimer.Start();
            try { return pidlgShow(); }
            finally { oTimer.Dispose(); }
        }

        public static T Field<T>(object pioOwner, string pisName)
        {
            return (T)pioOwner.GetType().GetField(pisName, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(pioOwner);
        }

        /// <summary>Raises a control's Click as a click on it would.</summary>
        public static void Click(Control pioControl)
        {
            typeof(Control).GetMethod("OnClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(pioControl, new object[] { EventArgs.Empty });
        }

        public static void Key(Control pioControl, Keys pieKey)
        {
            typeof(Control).GetMethod("OnKeyDown", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(pioControl, new object[] { new KeyEventArgs(pieKey) });
        }
    }
}
