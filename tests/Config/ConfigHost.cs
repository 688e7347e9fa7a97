using System;
using AppStart;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests.Config
{
    /// <summary>The program as <see cref="AppHost"/> starts it, the main window open on the configuration.</summary>
    public sealed class ConfigHost : AppHost
    {
        private ConfigHost() : base("ConfigTests") { }

        /// <summary>
        /// Runs a test on a UI thread of its own: the main window opens, and with no camera yet it
        /// shows the configuration, which asks for one.
        /// </summary>
        public static void Run(Action<ConfigHost, frm2Config> poTest)
        {
            RunOnThread(() =>
            {
                using (ConfigHost oHost = new ConfigHost())
                {
                    Answer(() => oHost.Main.Show(), Message("No camera has been added"));
                    poTest(oHost, Field<frm2Config>(oHost.Main, "oScreen"));
                }
            });
        }
    }
}
