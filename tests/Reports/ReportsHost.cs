using System;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests.Reports
{
    /// <summary>The program as <see cref="AppHost"/> starts it, its screens opened from the menu.</summary>
    public sealed class ReportsHost : AppHost
    {
        private ReportsHost() : base("ReportsTests") { }

        public static void Run(Action<ReportsHost> poTest)
        {
            RunOnThread(() => { using (ReportsHost oHost = new ReportsHost()) poTest(oHost); });
        }

        /// <summary>Opens a screen from the main menu, as its menu item does.</summary>
        public T Open<T>(string psMenuClick) where T : Form
        {
            // Without cameras the main window opens the configuration, which asks for one.
            if (!Main.Visible)
                if (Sql("select * from tblSpot").Rows.Count == 0) Answer(() => Main.Show(), Message("No camera"));
                else Main.Show();
            Call(Main, psMenuClick, null, EventArgs.Empty);
            Application.DoEvents();
            return (T)Field<Form>(Main, "oScreen");
        }
    }
}
