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
        /// The KeyDownReserved subscribers, as the button handlers call them.
        /// </summary>
        private dlgKeyDownReserved f { get { return KeyDownReserved; } }
    }
}
