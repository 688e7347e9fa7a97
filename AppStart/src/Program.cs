using System;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

using CaldaZa;
using SWKeyManagerLight;

[assembly: InternalsVisibleTo("AppStartTests")]

namespace AppStart
{
    static class Program
    {
        /// <summary>
        /// Starts the program: settings, database, parameters, language and licence, then the
        /// login; the main window runs only after a successful login.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            if (!Start())
                return;

            using (frm2Login oLogin = new frm2Login())
            {
                if (oLogin.ShowDialog() != DialogResult.OK)
                    return;
            }

            Application.Run(new frm2Main());
        }

        /// <summary>
        /// Sets what the screens read before any of them opens. The database file, like
        /// LogManagerConfig.xml, is looked for in the current directory. Returns false when the
        /// program cannot go on.
        /// </summary>
        internal static bool Start()
        {
            cCommons.rmAppStart = AppStartResources.ResourceManager;
            // The screens have a FullHD layout and a smaller HD Ready one.
            cCommons.FullHD = Screen.PrimaryScreen.Bounds.Width >= 1920 && Screen.PrimaryScreen.Bounds.Height >= 1080;
            cCommons.ReadAndSetLogDirectory();
            cLog.AddToLog("AppStart started.", eVC_LogLevel.INFO);

            CDBInterface.ResetDBInterface(string.Format("Data Source={0};Max Database Size={1}", cCommons.DB_FILENAME, cCommons.DB_MAXSIZE));

            // The language stays empty when the database holds none; the user then picks one.
            cParameterWrapper.Language = string.Empty;
            string sError;
            if (!cParameterWrapper.Load(out sError))
            {
                frmMessageBox.Show(null, sError);
                return false;
            }
            if (string.IsNullOrEmpty(cParameterWrapper.Language))
            {
                using (frmLanguageSelection oLanguageSelection = new frmLanguageSelection())
                {
                    if (oLanguageSelection.ShowDialog() != DialogResult.OK)
                        return false;
                    cParameterWrapper.Language = oLanguageSelection.Language;
                }
                cParameterWrapper.SaveParameterToDB("Language");
            }
            Language.SetLangCode();
            Language.ClearDictionary();

            // Without a licence no ANPR camera may be added and the lanes screen stays empty.
            try
            {
                string sLicenseKey;
                CLicenseDescriptor oLicense = new CLicenseKey().ReadLicenseKey(cCommons.LETUGOAPPID, out sLicenseKey);
                cCommons.CameraMaxANPRBySWLic = oLicense != null ? oLicense.iLicenseNum : 0;
            }
            catch (Exception ex)
            {
                cCommons.CameraMaxANPRBySWLic = 0;
                cLog.AddToLog("Failed to read the licence key. " + ex.Message, eVC_LogLevel.ERROR);
            }
            return true;
        }
    }
}
