namespace BelriLin.Properties {
    /// <summary>
    /// Strongly-typed access to the bitmaps of Resources.resx.
    /// </summary>
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        private static System.Resources.ResourceManager resourceMan;
        private static System.Globalization.CultureInfo resourceCulture;

        internal Resources() {
        }

        internal static System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new System.Resources.ResourceManager("BelriLin.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static System.Globalization.CultureInfo Culture {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        internal static System.Drawing.Bitmap no_connect {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("no_connect", resourceCulture); }
        }

        internal static System.Drawing.Bitmap pnlDetails {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("pnlDetails", resourceCulture); }
        }

        internal static System.Drawing.Bitmap pnlDetails_hdready {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("pnlDetails_hdready", resourceCulture); }
        }

        internal static System.Drawing.Bitmap pnlEvents {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("pnlEvents", resourceCulture); }
        }

        internal static System.Drawing.Bitmap pnlEvents_hdready {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("pnlEvents_hdready", resourceCulture); }
        }

        internal static System.Drawing.Bitmap pnlParkingCarList {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("pnlParkingCarList", resourceCulture); }
        }

        internal static System.Drawing.Bitmap pnlParkingCarList_hdready {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("pnlParkingCarList_hdready", resourceCulture); }
        }

        internal static System.Drawing.Bitmap ucMultiPreview {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("ucMultiPreview", resourceCulture); }
        }

        internal static System.Drawing.Bitmap ucMultiPreview_hdready {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("ucMultiPreview_hdready", resourceCulture); }
        }

        internal static System.Drawing.Bitmap ucMultiPreview2 {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("ucMultiPreview2", resourceCulture); }
        }

        internal static System.Drawing.Bitmap ucMultiPreview2_hdready {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("ucMultiPreview2_hdready", resourceCulture); }
        }
    }
}
