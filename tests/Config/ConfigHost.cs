using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using AppStart;
using CaldaZa;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests.Config
{
    /// <summary>
    /// The program on a fresh copy of the built database in a folder of its own: started as
    /// Program starts it, the administrator logged in, the main window open on the configuration.
    /// </summary>
    public sealed class ConfigHost
    {
        public readonly string Dir;
        public frm2Main Main;

        private ConfigHost()
        {
            // Mono's file dialogs open in the folder last shown (~/.mono/mwf_config), or in the
            // desktop folder when that is gone, and stop to say so when the desktop is missing too.
            Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory));
            Dir = Path.Combine(Path.GetTempPath(), "ConfigTests" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Dir);
            // The database as the build makes it from its script, and AppStart's log settings.
            foreach (string sFile in new[] { cCommons.DB_FILENAME, "LogManagerConfig.xml" })
                File.Copy(Path.Combine(TestHost.BinDir, sFile), Path.Combine(Dir, sFile));
            Environment.CurrentDirectory = Dir;

            MethodInfo oStart = typeof(frm2Main).Assembly.GetType("AppStart.Program").GetMethod("Start", BindingFlags.NonPublic | BindingFlags.Static);
            Answer(() => Assert.True((bool)oStart.Invoke(null, null)), f => f is frmLanguageSelection && Close(f, DialogResult.OK));
            using (frm2Login oLogin = new frm2Login())
            {
                oLogin.Show();
                Field<TextBox>(oLogin, "tbLogin").Text = "admin";
                Field<TextBox>(oLogin, "tbPassword").Text = "admin";
                Call(oLogin, "btnOK_Click", null, EventArgs.Empty);
                Assert.Equal(DialogResult.OK, oLogin.DialogResult);
            }
        }

        /// <summary>
        /// Runs a test on a UI thread of its own (the data layer keeps one connection per thread to
        /// the file it first opened): the main window opens, and with no camera yet it shows the
        /// configuration, which asks for one.
        /// </summary>
        public static void Run(Action<ConfigHost, frm2Config> poTest)
        {
            Exception oFailure = null;
            Thread oThread = new Thread(() =>
            {
                try
                {
                    ConfigHost oHost = new ConfigHost();
                    using (oHost.Main = new frm2Main())
                    {
                        Answer(() => oHost.Main.Show(), Message("No camera has been added"));
                        poTest(oHost, Field<frm2Config>(oHost.Main, "oScreen"));
                        oHost.Main.Close();
                    }
                }
                catch (Exception ex) { oFailure = ex; }
            });
            oThread.SetApartmentState(ApartmentState.STA);
            oThread.Start();
            oThread.Join();
            if (oFailure != null) ExceptionDispatchInfo.Capture(oFailure).Throw();
        }

        /// <summary>
        /// Runs the action while modal windows are answered in turn, each showing once (the
        /// message box is one form shown again and again); a window no answer expects is
        /// cancelled and fails the test, as does an answer left unused.
        /// </summary>
        public static void Answer(Action poAction, params Func<Form, bool>[] paoAnswers)
        {
            Queue<Func<Form, bool>> oAnswers = new Queue<Func<Form, bool>>(paoAnswers);
            List<string> lstUnexpected = new List<string>();
            HashSet<Form> oAnswered = new HashSet<Form>();
            using (System.Windows.Forms.Timer oTimer = new System.Windows.Forms.Timer { Interval = 100 })
            {
                oTimer.Tick += (s, e) =>
                {
                    foreach (Form oForm in Application.OpenForms.Cast<Form>().ToList())
                        if (oForm.Visible && oForm.Modal && oAnswered.Add(oForm))
                        {
                            Form f = oForm;
                            EventHandler dlgHidden = null;
                            dlgHidden = (s2, e2) => { if (!f.Visible) { oAnswered.Remove(f); f.VisibleChanged -= dlgHidden; } };
                            f.VisibleChanged += dlgHidden;
                            if (oAnswers.Count > 0 && oAnswers.Peek()(f)) oAnswers.Dequeue();
                            else { lstUnexpected.Add(f.GetType().Name + " " + Text(f)); f.DialogResult = DialogResult.Cancel; }
                        }
                };
                oTimer.Start();
                poAction();
                Application.DoEvents();
            }
            Assert.Empty(lstUnexpected);
            Assert.Empty(oAnswers);
        }

        /// <summary>A message box whose text holds psText, answered with poResult.</summary>
        public static Func<Form, bool> Message(string psText, DialogResult poResult = DialogResult.OK)
        {
            return f => f is frmMessageBox && Text(f).Contains(psText) && Close(f, poResult);
        }

        /// <summary>A file dialog: the file name typed in and Open or Save pressed.</summary>
        public static Func<Form, bool> FileAt(string psPath)
        {
            return f =>
            {
                FieldInfo oOwner = f.GetType().GetField("owner", BindingFlags.NonPublic | BindingFlags.Instance);
                FileDialog oDialog = oOwner == null ? null : oOwner.GetValue(f) as FileDialog;
                if (oDialog == null) return false;
                Field<ComboBox>(oDialog, "fileNameComboBox").Text = psPath;
                Call(oDialog, "OnClickOpenSaveButton", null, EventArgs.Empty);
                return true;
            };
        }

        public static bool Close(Form poForm, DialogResult poResult)
        {
            poForm.DialogResult = poResult;
            return true;
        }

        private static string Text(Form poForm)
        {
            return poForm is frmMessageBox ? Field<Label>(poForm, "lblText").Text : poForm.Text;
        }

        /// <summary>Raises a control's Click as a click on it does.</summary>
        public static void Click(Control poControl)
        {
            typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(poControl, new object[] { EventArgs.Empty });
            Application.DoEvents();
        }

        public static DataTable Sql(string psSql)
        {
            DataTable dt;
            Exception ex;
            Assert.True(CDBInterface.ExecSQLCommandToDataTable(psSql, out dt, out ex), ex == null ? psSql : ex.Message);
            return dt;
        }

        public static T Field<T>(object poObject, string psName)
        {
            for (Type t = poObject.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo oField = t.GetField(psName, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance);
                if (oField != null) return (T)oField.GetValue(poObject);
            }
            throw new MissingFieldException(poObject.GetType().Name, psName);
        }

        public static object Call(object poObject, string psMethod, params object[] paoArgs)
        {
            MethodInfo oMethod = null;
            for (Type t = poObject.GetType(); oMethod == null; t = t.BaseType)
                oMethod = t.GetMethods(BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly)
                    .FirstOrDefault(m => m.Name == psMethod && m.GetParameters().Length == paoArgs.Length);
            try { return oMethod.Invoke(poObject, paoArgs); }
            catch (TargetInvocationException ex) { ExceptionDispatchInfo.Capture(ex.InnerException).Throw(); return null; }
        }
    }
}
