namespace AppStart {
    using System.Drawing.Imaging;
    using System.Windows.Forms;

    using BelriLin;
    using CaldaZa;

    public partial class frm2Config : frm2Base, IKeyDownReserved {
        /// <summary>
        /// Raised for reserved key presses; required by IKeyDownReserved, which this form
        /// implements.
        /// </summary>
        public event dlgKeyDownReserved KeyDownReserved;
        /// <summary>
        /// Raised when a camera is removed from the configuration.
        /// </summary>
        public event dlgCameraDeleted CameraDeleted;
        /// <summary>
        /// The values of blacklistAction: 0 none, 1 new record, 2 modified record.
        /// </summary>
        private static class BlacklistAction { public const int None = 0; }
    }
}
