/*
 * Declares the controls and state of a configuration form that derives from CaldaZa.frm2Base and
 * implements IKeyDownReserved, and releases its component container on disposal. The controls
 * follow a section layout: seven section labels are each paired with a panel of the same suffix
 * (Users, Blacklist, System, Cameras, ParkingFee, SystemLog, LicenceKey). Each section's panel
 * holds its own grids and editors. The remaining fields keep the form's state: the active panel,
 * the submenu to start on, two delegate handlers, a decimal separator, camera role names and a
 * licence key string.
 */
using System.Windows.Forms;
using CaldaZa;
using BelriLin;
namespace AppStart
{
    public partial class frm2Config : CaldaZa.frm2Base, IKeyDownReserved
    {
        /// <summary>
        /// pnlConfig is the container panel; the labels below it share the suffixes of the section
        /// panels that follow, such as labUsers and pnlUsers.
        /// </summary>
        private System.Windows.Forms.Panel pnlConfig;
        private System.Windows.Forms.Label labParkingFee;
        private System.Windows.Forms.Label labSystemLog;
        private System.Windows.Forms.Label labLicenceKey;
        private System.Windows.Forms.Label labSystem;
        private System.Windows.Forms.Label labCameras;
        private System.Windows.Forms.Label labBlacklist;
        private System.Windows.Forms.Label labUsers;
        private System.Windows.Forms.Panel pnlUsers;
        private System.Windows.Forms.Panel pnlBlacklist;
        private System.Windows.Forms.Panel pnlSystem;
        private System.Windows.Forms.Panel pnlCameras;
        private System.Windows.Forms.Panel pnlParkingFee;
        private System.Windows.Forms.Panel pnlSystemLog;
        private System.Windows.Forms.Panel pnlLicenceKey;
        /// <summary>
        /// Six action buttons (refresh, modify, new, export, import, delete) are declared once at
        /// form level rather than once per section.
        /// </summary>
        private CaldaZa.uc2Button btnRefresh;
        private CaldaZa.uc2Button btnModify;
        private CaldaZa.uc2Button btnNew;
        private CaldaZa.uc2Button btnExport;
        private CaldaZa.uc2Button btnImport;
        private CaldaZa.uc2Button btnDelete;
        /// <summary>
        /// The maintain panels hold the edit fields for a single record, apart from the grid
        /// listing all records; the cameras section has its own at pnlCamerasMaintain.
        /// </summary>
        private System.Windows.Forms.Panel pnlUsersMaintain;
        private System.Windows.Forms.Panel pnlBlacklistMaintain;
        private CaldaZa.ucGalvoTixDataGridView dataGridView1;
        /// <summary>
        /// User editor: role is a combo box, and the password and its confirmation are two separate
        /// text boxes.
        /// </summary>
        private System.Windows.Forms.ComboBox cmbUserRole;
        private CaldaZa.ucGalvotixTextBox tbLogin;
        private CaldaZa.ucGalvotixTextBox tbConfirmPswd;
        private CaldaZa.ucGalvotixTextBox tbPassword;
        private CaldaZa.ucGalvotixTextBox tbName;
        private System.Windows.Forms.Label labName;
        private System.Windows.Forms.Label labUserRole;
        private System.Windows.Forms.Label labLogin;
        private System.Windows.Forms.Label labConfirmPswd;
        private System.Windows.Forms.Label labPassword;
        /// <summary>
        /// Every filter has a check box paired with an input (owner, plate, from, to); the from and
        /// to bounds each use one picker for the date and another for the time.
        /// </summary>
        private CaldaZa.ucGalvotixTextBox tbOwnerFilter;
        private System.Windows.Forms.DateTimePicker dtpToTime;
        private System.Windows.Forms.CheckBox cbOwnerFilter;
        private System.Windows.Forms.DateTimePicker dtpToDate;
        private System.Windows.Forms.DateTimePicker dtpFromTime;
        private System.Windows.Forms.DateTimePicker dtpFromDate;
        private System.Windows.Forms.CheckBox cbToFilter;
        private System.Windows.Forms.CheckBox cbFromFilter;
        private System.Windows.Forms.CheckBox cbPlateFilter;
        private CaldaZa.ucGalvotixTextBox tbPlateFilter;
        /// <summary>
        /// Blacklist grid and record editor; the ban moment is likewise split into a date picker
        /// and a time picker.
        /// </summary>
        private CaldaZa.ucGalvoTixDataGridView dgwBlacklist;
        private CaldaZa.ucGalvotixTextBox tbBLCarType;
        private CaldaZa.ucGalvotixTextBox tbBLCarColor;
        private CaldaZa.ucGalvotixTextBox tbNote;
        private CaldaZa.ucGalvotixTextBox tbBanReason;
        private CaldaZa.ucGalvotixTextBox tbBLPlate;
        private CaldaZa.ucGalvotixTextBox tbBLName;
        private System.Windows.Forms.DateTimePicker dtpBanDatetime;
        private System.Windows.Forms.DateTimePicker dtpBanDatedate;
        private System.Windows.Forms.Label lbBLCarColor;
        private System.Windows.Forms.Label lbBLCarType;
        private System.Windows.Forms.Label lbBLName;
        private System.Windows.Forms.Label lbNote;
        private System.Windows.Forms.Label lbBanReason;
        private System.Windows.Forms.Label lbBanDate;
        private System.Windows.Forms.Label lbBLPlate;
        private System.Windows.Forms.Panel pnlCamerasMaintain;
        /// <summary>
        /// The camera grid's columns are the spt_ fields declared further down.
        /// </summary>
        private CaldaZa.ucGalvoTixDataGridView dgvCameras;
        /// <summary>
        /// Camera editor: trigger state, camera type and role are combo boxes, while address, port,
        /// login, password, name and open time are free text boxes.
        /// </summary>
        private System.Windows.Forms.ComboBox cmbTriggerState;
        private System.Windows.Forms.Label lblTriggerHeader;
        private System.Windows.Forms.Label lblSpotCameraPassword;
        private CaldaZa.ucGalvotixTextBox txtSpotCameraPassword;
        private System.Windows.Forms.Label lblSpotCameraLogin;
        private CaldaZa.ucGalvotixTextBox txtSpotCameraLogin;
        private System.Windows.Forms.Label lblCheckHeader;
        private System.Windows.Forms.CheckBox cbBlacklistOn;
        private System.Windows.Forms.CheckBox cbPermissionsOn;
        private System.Windows.Forms.Label lblCameraTypeHeader;
        private System.Windows.Forms.ComboBox cmbCameraType;
        private System.Windows.Forms.Label lblSpotCameraAddressHeader;
        private CaldaZa.ucGalvotixTextBox txtSpotCameraAddress;
        private CaldaZa.ucGalvotixTextBox txtSpotOpenTime;
        private System.Windows.Forms.Label lblSpotDirectionHeader;
        /// <summary>
        /// Three radio buttons give the spot direction: undefined, IN or Out.
        /// </summary>
        private System.Windows.Forms.RadioButton rbSpotDirectionUndefined;
        private CaldaZa.ucGalvotixTextBox txtSpotName;
        private System.Windows.Forms.Label lblSpotNameHeader;
        private System.Windows.Forms.Label lblSpotOpenTimeHeader;
        private System.Windows.Forms.RadioButton rbSpotDirectionIN;
        private System.Windows.Forms.RadioButton rbSpotDirectionOut;
        private System.Windows.Forms.Label label3;
        /// <summary>
        /// Each of the authorised, unauthorised and blacklist states has a colour panel and a wav
        /// path box, and each path box has its own browse button.
        /// </summary>
        private System.Windows.Forms.Label labUnauthColor;
        private System.Windows.Forms.Label labWavPath;
        private CaldaZa.ucGalvotixTextBox tbBlacklistWav;
        private CaldaZa.ucGalvotixTextBox tbUnauthWav;
        private System.Windows.Forms.Label labDeleteEvents;
        private System.Windows.Forms.Label lblGuiLang;
        private System.Windows.Forms.Label labImagePath;
        private System.Windows.Forms.Label lblPath;
        private CaldaZa.ucGalvotixTextBox tbImagePath;
        private CaldaZa.ucGalvotixTextBox tbAuthWav;
        /// <summary>
        /// The NumericUpDown keeps the event-deletion value numeric and in range, with labDays as
        /// its unit label.
        /// </summary>
        private System.Windows.Forms.NumericUpDown numDeleteEvents;
        private System.Windows.Forms.Label labDays;
        private System.Windows.Forms.Panel pAuthColor;
        private System.Windows.Forms.Panel pUnauthColor;
        private System.Windows.Forms.Panel pBlacklistColor;
        private CaldaZa.uc2Button btnBlacklistWav;
        private CaldaZa.uc2Button btnImportLang;
        private CaldaZa.uc2Button btnImageFolder;
        private CaldaZa.uc2Button btnAuthWav;
        private CaldaZa.uc2Button btnUnauthWav;
        /// <summary>
        /// Language, export encoding and export delimiter are chosen from combo boxes.
        /// </summary>
        private System.Windows.Forms.ComboBox cmbLanguage;
        private System.Windows.Forms.Label labExportEncoding;
        private System.Windows.Forms.Label labExportDelimiter;
        private System.Windows.Forms.ComboBox cmbExportEncoding;
        private System.Windows.Forms.ComboBox cmbExportDelimiter;
        /// <summary>
        /// Licence key entry uses the custom ucLicKeyTextbox; the label pairs after it show licence
        /// details such as number, validity range, extra data, application ID and hardware key
        /// state.
        /// </summary>
        private CaldaZa.ucLicKeyTextbox txtLicenceKey;
        private System.Windows.Forms.Label lblLicenceKey;
        private System.Windows.Forms.Label lblLicenseNumberValue;
        private System.Windows.Forms.Label lblLicenseNumber;
        /// <summary>
        /// Three check boxes (error, info, debug) sit beside the log grid, whose three columns
        /// (level, date-time, message) are declared below.
        /// </summary>
        private System.Windows.Forms.CheckBox chkError;
        private System.Windows.Forms.CheckBox chkInfo;
        private System.Windows.Forms.CheckBox chkDebug;
        private CaldaZa.ucGalvoTixDataGridView dgvLog;
        /// <summary>
        /// Parking fee inputs are text boxes rather than numeric controls, so period, cost and
        /// cycle values arrive as text.
        /// </summary>
        private System.Windows.Forms.Label lblFullCostForFreeTime;
        private CaldaZa.ucGalvotixTextBox txtParkingCurrency;
        private System.Windows.Forms.Label labCurrency;
        private CaldaZa.ucGalvotixTextBox txtCostOfPeriod;
        private System.Windows.Forms.Label labCostOfPeriod1st;
        private CaldaZa.ucGalvotixTextBox txtParkingPeriod;
        private System.Windows.Forms.Label labParkingPeriod;
        private System.Windows.Forms.CheckBox cbFullCostForFreeTime;
        /// <summary>
        /// One folder dialog, one open dialog and one save dialog per form instance.
        /// </summary>
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        /// <summary>
        /// Two separate progress bars, one of them named for import.
        /// </summary>
        private System.Windows.Forms.ProgressBar prbImport;
        private System.Windows.Forms.ProgressBar progBar;
        private System.Windows.Forms.Panel pnlLickeyDataHide;
        /// <summary>
        /// lblRowCount and lblTotal are a label pair for a row count.
        /// </summary>
        private System.Windows.Forms.Label lblRowCount;
        private System.Windows.Forms.Label lblTotal;
        private System.Windows.Forms.Label lblSpotCameraPortHeader;
        private CaldaZa.ucGalvotixTextBox txtSpotCameraPort;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmLevel;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmDateTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmMessage;
        private System.Windows.Forms.Label lblValidFrom;
        private System.Windows.Forms.Label lblValidFromValue;
        private System.Windows.Forms.Label lblValidToValue;
        private System.Windows.Forms.Label lblValidTo;
        private System.Windows.Forms.Label lblExtraData;
        private System.Windows.Forms.Label lblHwKeyStateValue;
        private System.Windows.Forms.Label lblExtraDataValue;
        private System.Windows.Forms.Label lblApplicationIDValue;
        private System.Windows.Forms.Label lblHwKeyState;
        private System.Windows.Forms.Label lblApplicationID;
        /// <summary>
        /// Camera role picker; the CheckedListBox lets several overview cameras be ticked at once,
        /// unlike a combo box.
        /// </summary>
        private System.Windows.Forms.Label lblCamRole;
        private System.Windows.Forms.ComboBox cmbCamRole;
        private System.Windows.Forms.Label labOverviewCameraList;
        private System.Windows.Forms.CheckedListBox clbOverviewCameras;
        /// <summary>
        /// pnlHideBg is a plain panel with no other shown configuration.
        /// </summary>
        private System.Windows.Forms.Panel pnlHideBg;
        /// <summary>
        /// Camera grid columns; the permissions and blacklist flags are check box columns matching
        /// the cbPermissionsOn and cbBlacklistOn editor boxes.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn spt_Name;
        private System.Windows.Forms.DataGridViewTextBoxColumn spt_Direction;
        private System.Windows.Forms.DataGridViewTextBoxColumn spt_Camera_Address;
        private System.Windows.Forms.DataGridViewTextBoxColumn spt_CameraType;
        private System.Windows.Forms.DataGridViewCheckBoxColumn spt_PermissionsOn;
        private System.Windows.Forms.DataGridViewCheckBoxColumn spt_BlacklistOn;
        private System.Windows.Forms.DataGridViewTextBoxColumn spt_ID;
        private System.Windows.Forms.DataGridViewTextBoxColumn spt_Status;
        private System.Windows.Forms.DataGridViewTextBoxColumn spt_OpenTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn spt_TriggerhighState;
        private System.Windows.Forms.DataGridViewTextBoxColumn spt_TriggerNO;
        private System.Windows.Forms.DataGridViewTextBoxColumn spt_Role;
        private System.Windows.Forms.Label labFilters;
        /// <summary>
        /// Anti-passback and manual opening when no parking space is free are check boxes; lot
        /// capacity is a NumericUpDown.
        /// </summary>
        private System.Windows.Forms.CheckBox chkEnableAntiPassback;
        private System.Windows.Forms.Label labAntiPassback;
        private System.Windows.Forms.NumericUpDown nudParkingLotSpace;
        private System.Windows.Forms.Label labParkingLotSpace;
        private System.Windows.Forms.Label labManualOpenWhenOutOfFreeParkingSpace;
        private System.Windows.Forms.CheckBox chkManualOpenWhenOutOfFreeParkingSpace;
        /// <summary>
        /// Second-period cost and first-cycle length extend the fee inputs above, again as text
        /// boxes.
        /// </summary>
        private CaldaZa.ucGalvotixTextBox txtCostOfPeriod2nd;
        private System.Windows.Forms.Label labCostOfPeriod2nd;
        private CaldaZa.ucGalvotixTextBox txtParkingCycleLength1st;
        private System.Windows.Forms.Label labParkingCycleLength1st;

        /// <summary>
        /// Delegate fields stay null until a handler is assigned to them.
        /// </summary>
        dlgKeyDownReserved keyDownReservedHandler;
        dlgCameraDeleted cameraDeletedHandler;
		/// <summary>
		/// The char field holds '\0' until it is assigned.
		/// </summary>
		char cDecimalSeparator ;
        /// <summary>
        /// Reference to the section panel in use; null on a new instance.
        /// </summary>
        private System.Windows.Forms.Panel _currentPanel;
        /// <summary>
        /// Public, so a caller can pick the opening section before the form is shown; the default
        /// "System" matches the suffix of labSystem and pnlSystem.
        /// </summary>
        public string StartSubMenu = "System";

        /// <summary>
        /// Instance fields rather than constants, so each form keeps its own copies of the two
        /// camera role names, and they can be reassigned.
        /// </summary>
        private string sCamRoleANPR = "ANPR";
        private string sCamRoleOverview = "Overview";
       
        /// <summary>
        /// Null until assigned.
        /// </summary>
        private string sLickey;

        /// <summary>
        /// Releases the component container first, then lets the base class finish disposal.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only an explicit dispose, with disposing true, touches managed objects; a finalizer
            // call skips the container.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

    }

}
