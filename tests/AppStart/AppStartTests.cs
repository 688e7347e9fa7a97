/*
 * Runs the program's start-up in a new temporary folder that holds copies of the shipped database
 * and log settings, then checks what that start-up left behind: the language asked for once,
 * English set, resources loaded, a working database connection and no licensed ANPR cameras.
 * StartedProgram is an xUnit class fixture, so its constructor runs once before the tests of
 * AppStartTests. Those tests share its current directory and the program's static settings. Start
 * answers the language dialog from a WinForms timer while Program.Start blocks. The login tests
 * drive frm2Login by setting its private text boxes and calling its private OK handler through
 * reflection.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using AppStart;
using CaldaZa;
using Xunit;

namespace Tests.AppStart
{
    /// <summary>
    /// A copy of the shipped database and log settings in a fresh folder, made the current
    /// directory as `cd bin/Debug` makes it for the program; the first start-up happens here.
    /// </summary>
    public class StartedProgram
    {
        /// <summary>
        /// Number of times the language dialog was answered during the fixture's first start-up;
        /// the first test expects exactly one.
        /// </summary>
        public int LanguageAsked;

        public StartedProgram()
        {
            // A dash-free GUID gives each run its own folder, so a start-up never finds a database
            // or settings left by an earlier run.
            string sDir = Path.Combine(Path.GetTempPath(), "AppStartTests" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(sDir);
            foreach (string sFile in new[] { cCommons.DB_FILENAME, "LogManagerConfig.xml" })
                File.Copy(Path.Combine(TestHost.BinDir, sFile), Path.Combine(sDir, sFile));
            // The current directory belongs to the whole process, so it stays pointed at these
            // copies for every later test in the run.
            Environment.CurrentDirectory = sDir;
            // If the first start-up fails here, the fixture fails, and with it every test of the
            // class.
            Assert.True(Start(out LanguageAsked));
        }

        /// <summary>Program's start-up; the language dialog, if it opens, is answered with OK.</summary>
        public static bool Start(out int piLanguageAsked)
        {
            int iAsked = 0;
            bool bStarted;
            // A WinForms timer ticks through the calling thread's message loop, so it still fires
            // while Program.Start waits in a modal dialog. With 100 ms ticks the dialog is
            // answered within about a tenth of a second.
            using (Timer oTimer = new Timer { Interval = 100 })
            {
                oTimer.Tick += (s, e) =>
                {
                    // The open forms are copied to a list first, because closing a dialog can
                    // change Application.OpenForms while it is being enumerated.
                    foreach (Form oForm in new List<Form>(Application.OpenForms.Cast<Form>()))
                        if (oForm is frmLanguageSelection && oForm.Visible)
                        {
                            iAsked++;
                            // Setting DialogResult on a modal form closes it, as pressing OK
                            // would.
                            oForm.DialogResult = DialogResult.OK;
                        }
                };
                oTimer.Start();
                // The using block disposes the timer once start-up returns, so it cannot answer a
                // dialog from a later start.
                bStarted = Program.Start();
            }
            piLanguageAsked = iAsked;
            return bStarted;
        }
    }

    /// <summary>
    /// The fixture object is shared by all the tests below, so they see a program that has already
    /// started once.
    /// </summary>
    public class AppStartTests : IClassFixture<StartedProgram>
    {
        private readonly StartedProgram oProgram;

        public AppStartTests(StartedProgram poProgram)
        {
            oProgram = poProgram;
        }

        [Fact]
        public void StartUpAsksTheLanguageOnceAndConnects()
        {
            // The first start asked once; a second start in the same folder must keep the stored
            // language and open no dialog, so iAsked stays 0.
            Assert.Equal(1, oProgram.LanguageAsked);
            int iAsked;
            Assert.True(StartedProgram.Start(out iAsked));
            Assert.Equal(0, iAsked);
            Assert.Equal("English", cParameterWrapper.Language);
            Assert.NotNull(cCommons.rmAppStart.GetObject("frm2Main"));
            // The copied database holds no parked cars.
            Assert.Equal(0, CDBInterface.GetParkingCarNum());
            // The licence stand-in holds no key, so no ANPR camera is allowed.
            Assert.Equal(0, cCommons.CameraMaxANPRBySWLic);
        }

        [Fact]
        public void WrongPasswordIsRefusedAdministratorIsLetIn()
        {
            using (frm2Login oLogin = new frm2Login())
            {
                oLogin.Show();
                // A wrong password leaves DialogResult at None, shows the message label and grants
                // no administrator right.
                Assert.False(LogIn(oLogin, "admin", "wrong"));
                Assert.True(Field<Label>(oLogin, "labMessage").Visible);
                Assert.False(cParameterWrapper.Admin);

                // The same form instance is reused, so LogIn resets DialogResult before this
                // second attempt.
                Assert.True(LogIn(oLogin, "admin", "admin"));
                Assert.True(cParameterWrapper.Admin);
                Assert.Equal("admin", cParameterWrapper.UserLoginName);
                Assert.NotEqual(cCommons.USERID_NOTSET, cParameterWrapper.UserId);
            }
        }

        [Fact]
        public void OtherUsersLogInWithoutAdministratorRight()
        {
            // Added as the configuration's Users page adds a user.
            Dictionary<string, object> dicUser = new Dictionary<string, object>();
            // The new user's code is returned in the Code column of the result table's first row,
            // and it is compared with UserId after login.
            dicUser.Add("usr_ID", DBNull.Value);
            dicUser.Add("usr_Status", 1);
            dicUser.Add("usr_Name", "Operator");
            dicUser.Add("usr_Login", "operator");
            // Only GetSHA1's hash of "secret" is stored; the plain text "secret" is typed at the
            // login below.
            dicUser.Add("usr_PasswordHash", cCommons.GetSHA1("secret"));
            dicUser.Add("usr_Right", (int)EUserRight.User);
            DataTable dt;
            Exception ex;
            // If the procedure fails, the exception's message becomes the assertion's failure
            // text.
            Assert.True(CDBInterface.ExecStoredProcToDataTable("usp_userSet", dicUser, out dt, out ex), ex == null ? "" : ex.Message);

            using (frm2Login oLogin = new frm2Login())
            {
                oLogin.Show();
                Assert.True(LogIn(oLogin, "operator", "secret"));
                Assert.False(cParameterWrapper.Admin);
                Assert.Equal(Convert.ToInt64(dt.Rows[0]["Code"]), cParameterWrapper.UserId);
            }
        }

        private static bool LogIn(frm2Login poLogin, string psLogin, string psPassword)
        {
            // Without this reset, an OK left by an earlier attempt on the same form would make a
            // refused login look accepted.
            poLogin.DialogResult = DialogResult.None;
            Field<TextBox>(poLogin, "tbLogin").Text = psLogin;
            Field<TextBox>(poLogin, "tbPassword").Text = psPassword;
            // Calls the private click handler directly with a null sender, as a press of the OK
            // button would.
            typeof(frm2Login).GetMethod("btnOK_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(poLogin, new object[] { null, EventArgs.Empty });
            return poLogin.DialogResult == DialogResult.OK;
        }

        private static T Field<T>(object poObject, string psName)
        {
            // Reads a private instance field by name. If the field is renamed, GetField returns
            // null and the call throws.
            return (T)poObject.GetType().GetField(psName, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(poObject);
        }
    }
}
