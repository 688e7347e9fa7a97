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

namespace Tests
{
    /// <summary>
    /// The program on a fresh copy of the built database in a folder of its own: started as Program
    /// starts it, the administrator logged in, the main window made. Shared by the tests that drive
    /// AppStart's screens; the modal windows they open are answered by <see cref="Answer"/>.
    /// </summary>
    public class AppHost : IDisposable
    {
        public readonly string Dir;
        public readonly frm2Main Main;

        protected AppHost(string psName)
        {
            Dir = Path.Combine(Path.GetTempPath(), psName + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Dir);
            // The database as the build makes it from its script, and AppStart's log settings.
            foreach (string sFile in new[] { cCommons.DB_FILENAME, "LogManagerConfig.xml" })
                File.Copy(Path.Combine(TestHost.BinDir, sFile), Path.Combine(Dir, sFile));
            Environment.CurrentDirectory = Dir;

            MethodInfo oStart = typeof(frm2Main).Assembly.GetType("AppStart.Program").GetMethod("Start", BindingFlags.NonPublic | BindingFlags.Static);
            Answer(() => Assert.True((bool)oStart.Invoke(null, null)), f => f is frmLanguageSelection && Ok(f));

            using (frm2Login oLogin = new frm2Login())
            {
                oLogin.Show();
                Field<TextBox>(oLogin, "tbLogin").Text = "admin";
                Field<TextBox>(oLogin, "tbPassword").Text = "admin";
                Call(oLogin, "btnOK_Click", null, EventArgs.Empty);
                Assert.Equal(DialogResult.OK, oLogin.DialogResult);
            }
            Main = new frm2Main();
        }

        /// <summary>
        /// Runs a test on its own UI thread: the database layer keeps one connection per thread to
        /// the file it first opened, so each test's fresh database gets a thread of its own.
        /// </summary>
        protected static void RunOnThread(Action poTest)
        {
            Exception oFailure = null;
            Thread oThread = new Thread(() =>
            {
                try { poTest(); }
                catch (Exception ex) { oFailure = ex; }
            });
            oThread.SetApartmentState(ApartmentState.STA);
            // A test whose thread never ends fails; the thread does not keep the runner alive.
            oThread.IsBackground = true;
            oThread.Start();
            Assert.True(oThread.Join(TimeSpan.FromMinutes(3)), "The test did not end within 3 minutes.");
            if (oFailure != null) ExceptionDispatchInfo.Capture(oFailure).Throw();
        }

        public void Dispose()
        {
            Main.Close();
            Main.Dispose();
            Directory.Delete(Dir, true);
        }

        /// <summary>The program's query, its values @p0, @p1... handed in as parameters.</summary>
        public static DataTable Sql(string psSql, params object[] paValues)
        {
            return TorveDex.CDBManager.QueryTable(psSql, paValues);
        }

        /// <summary>
        /// Runs the action while modal windows are answered in turn, each by the first answer still
        /// waiting; an answer returns false for a window it does not expect. All must be used.
        /// Answers run outside the timer's tick, which does not fire again while it runs, so a window
        /// opened by an answer is seen too; a window still up after 30 seconds is closed and reported.
        /// </summary>
        public static void Answer(Action poAction, params Func<Form, bool>[] paoAnswers)
        {
            Queue<Func<Form, bool>> oAnswers = new Queue<Func<Form, bool>>(paoAnswers);
            List<string> lstUnexpected = new List<string>();
            // A window counts as answered until it hides; Mono keeps a window's last DialogResult.
            Dictionary<Form, DateTime> dicAnswered = new Dictionary<Form, DateTime>();
            using (System.Windows.Forms.Timer oTimer = new System.Windows.Forms.Timer { Interval = 100 })
            {
                oTimer.Tick += (s, e) =>
                {
                    foreach (Form oForm in Application.OpenForms.Cast<Form>().ToList())
                        if (!oForm.Visible || !oForm.Modal) continue;
                        else if (dicAnswered.ContainsKey(oForm))
                        {
                            if (DateTime.Now - dicAnswered[oForm] < TimeSpan.FromSeconds(30)) continue;
                            lstUnexpected.Add("Still open: " + oForm.GetType().Name + " " + Text(oForm));
                            dicAnswered[oForm] = DateTime.Now;
                            Close(oForm, DialogResult.Cancel);
                        }
                        else
                        {
                            Form oAnswered = oForm;
                            dicAnswered.Add(oForm, DateTime.Now);
                            EventHandler oHidden = null;
                            oHidden = (o, a) => { if (!oAnswered.Visible) { dicAnswered.Remove(oAnswered); oAnswered.VisibleChanged -= oHidden; } };
                            oForm.VisibleChanged += oHidden;
                            oForm.BeginInvoke((Action)(() =>
                            {
                                if (!oAnswered.Visible) return;
                                if (oAnswers.Count > 0 && oAnswers.Peek()(oAnswered)) oAnswers.Dequeue();
                                else { lstUnexpected.Add(oAnswered.GetType().Name + " " + Text(oAnswered)); Close(oAnswered, DialogResult.Cancel); }
                            }));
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

        /// <summary>A file dialog: the file name typed in and Open/Save pressed.</summary>
        public static Func<Form, bool> FileAt(string psPath)
        {
            return f =>
            {
                FieldInfo oOwner = f.GetType().GetField("owner", BindingFlags.NonPublic | BindingFlags.Instance);
                FileDialog oDialog = oOwner == null ? null : oOwner.GetValue(f) as FileDialog;
                if (oDialog == null) return false;
                // The dialog opens in the folder saved in ~/.mono by the last run, or on the Desktop
                // when that is gone, and refuses to save while its folder does not exist.
                Call(Field<object>(oDialog, "mwfFileView"), "ChangeDirectory", null, Path.GetDirectoryName(psPath));
                Field<ComboBox>(oDialog, "fileNameComboBox").Text = psPath;
                Call(oDialog, "OnClickOpenSaveButton", null, EventArgs.Empty);
                return true;
            };
        }

        public static bool Ok(Form poForm)
        {
            return Close(poForm, DialogResult.OK);
        }

        public static bool Close(Form poForm, DialogResult poResult)
        {
            poForm.DialogResult = DialogResult.None;
            poForm.DialogResult = poResult;
            return true;
        }

        private static string Text(Form poForm)
        {
            if (poForm is frmMessageBox) return Field<Label>(poForm, "lblText").Text;
            // Mono's own message box, as its file dialog shows one.
            FieldInfo oText = poForm.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
            return oText == null ? poForm.Text : poForm.Text + ": " + oText.GetValue(poForm);
        }

        /// <summary>Raises a control's Click as a click on it does.</summary>
        public static void Click(Control poControl)
        {
            typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(poControl, new object[] { EventArgs.Empty });
            Application.DoEvents();
        }

        public static T Field<T>(object poObject, string psName)
        {
            FieldInfo oField = Types(poObject).Select(t => t.GetField(psName, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance))
                .FirstOrDefault(f => f != null);
            if (oField == null) throw new MissingFieldException(poObject.GetType().Name, psName);
            return (T)oField.GetValue(poObject);
        }

        private static IEnumerable<Type> Types(object poObject)
        {
            for (Type t = poObject.GetType(); t != null; t = t.BaseType) yield return t;
        }

        public static object Call(object poObject, string psMethod, params object[] paoArgs)
        {
            MethodInfo oMethod = Types(poObject).SelectMany(t => t.GetMethods(BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly))
                .First(m => m.Name == psMethod && m.GetParameters().Length == paoArgs.Length
                    && (paoArgs.Length != 1 || paoArgs[0] == null || m.GetParameters()[0].ParameterType.IsInstanceOfType(paoArgs[0])));
            try { return oMethod.Invoke(poObject, paoArgs); }
            catch (TargetInvocationException ex) { ExceptionDispatchInfo.Capture(ex.InnerException).Throw(); return null; }
        }
    }
}
