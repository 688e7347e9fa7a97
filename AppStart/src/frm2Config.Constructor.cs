/*
 * Builds the configuration window's starting state. It calls InitializeComponent first, because
 * every later step touches the controls that call creates. It then reads the culture's decimal
 * separator, sets fixed captions, stacks all section panels in one spot with the users panel on
 * top, and binds the log grid to an in-memory DataTable whose default view filters and sorts it.
 * When cCommons.FullHD is false, nearly every control gets new fonts, positions, sizes and smaller
 * background images. In the Full HD case only the form background changes and the
 * InitializeComponent layout stays as it is. The fields declared here start as callbacks for the
 * owner to assign, an image buffer with its own lock object, spot data and licence objects.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using CaldaZa;
using BelriLin;
using System.Globalization;
using SWKeyManagerLight;

namespace AppStart
{
    public partial class frm2Config : frm2Base, IKeyDownReserved
    {
        /// <summary>
        /// Container for components; it starts null here and nothing in this constructor assigns
        /// it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Starts true, so the menu counts as enabled until something clears this flag.
        /// </summary>
        private bool _bMenuEnabled = true;

        /// <summary>
        /// Public callbacks that stay null until the owner of the form assigns them. Invoking a
        /// delegate directly while it is null throws NullReferenceException, so each use needs a
        /// null check or a prior assignment.
        /// </summary>
        public dlgStartControl dStartControl = null;
        public dlgStopControl dStopControl = null;

        /// <summary>
        /// Same rule as the other callbacks: it is null until the owner supplies a worker-start
        /// delegate.
        /// </summary>
        public dlgStartWorker dStartLicenceWorker = null;

        /// <summary>
        /// Zoom and focus share the delegate type dlgSetCameraParameter, so one method signature
        /// can serve both.
        /// </summary>
        public dlgSetCameraParameter dSetZoom = null;
        public dlgSetCameraParameter dSetFocus = null;

        /// <summary>
        /// The default and auto-focus actions share dlgCameraFunction, unlike zoom and focus, which
        /// use the parameter delegate above.
        /// </summary>
        public dlgCameraFunction dSetDefault = null;
        public dlgCameraFunction dSetAutoFocus = null;

        public dlgCheckCamera dCheckCamera = null;
        /// <summary>
        /// Reuses the dlgStartControl delegate type with a separate field, so it can point to a
        /// different handler than dStartControl.
        /// </summary>
        public dlgStartControl dResetGuiLanguage = null;
        public dlgSetMenuEnabled dSetMenuEnabled = null;

        /// <summary>
        /// Starts true; this constructor never reads or changes it.
        /// </summary>
        private bool bEnd = true;

        /// <summary>
        /// Image bytes held together with a dedicated lock object and a flag for new data. The lock
        /// object is created once per form instance so that all code guarding these two fields
        /// shares the same monitor.
        /// </summary>
        private byte[] baAktImage = null;
        private object oLockAktImage = new object();
        private bool bHasNewAktImage = false;

        /// <summary>
        /// Backing table for the log grid. The constructor adds its four columns and binds it to
        /// dgvLog, and rows are added to it later.
        /// </summary>
        private DataTable dtLogLines = new DataTable();
        /// <summary>
        /// Both action states start at their neutral values: 0 for the user action and
        /// BlacklistAction.None for the blacklist.
        /// </summary>
        private int userAction = 0;
        private int blacklistAction = BlacklistAction.None;

        /// <summary>
        /// Starts false; this constructor never changes it.
        /// </summary>
        private bool bAddDebugLog = false;

        /// <summary>
        /// Current spot and the spot list both start null, so code that reads them must handle the
        /// not-yet-loaded case.
        /// </summary>
        private cSpotData oAktSpot = null;
        private List<cSpotData> lstSpots = null;

        /// <summary>
        /// The licence key object is created eagerly with the form, while its descriptor stays null
        /// until it is filled in later.
        /// </summary>
        private CLicenseKey oLicenseKey = new CLicenseKey();
        private CLicenseDescriptor oLicDesc = null;

        /// <summary>
        /// Counter that starts at 5; this constructor does not use it.
        /// </summary>
        private int nTry = 5;


		#region constructor

		/// <summary>
		/// Runs the whole setup in a fixed order: logging, control creation, culture-dependent
		/// input rules, captions, panel stacking, log grid binding, and finally the HD Ready layout
		/// overrides. Reordering these steps would put layout changes before the controls exist.
		/// </summary>
		public frm2Config()
		{
			// Logged before InitializeComponent, so the entry appears even if creating the
			// controls fails.
			cLog.DebugLog( "frm2Config.frm2Config()" );

			// Creates every control used below. Any statement that touches a control must come
			// after this call, or it hits a null field.
			InitializeComponent();

            //-- Language settings
            CultureInfo ci = CultureInfo.CurrentCulture;
            // NumberDecimalSeparator is a string, and only its first character is kept. For
            // example, a German culture gives "," and an English-US culture gives ".".
            string culture = ci.NumberFormat.NumberDecimalSeparator;
            cDecimalSeparator = culture[ 0 ];

            // The list holds just the culture's separator character. The same list instance is
            // given to both cost fields through a chained assignment, so a later change to the
            // list affects both text boxes.
            List<char> lstChars = new List<char>();
            lstChars.Add( cDecimalSeparator );
            txtCostOfPeriod._AllowedCharacters = txtCostOfPeriod2nd._AllowedCharacters = lstChars;
			
			
			// Centred 15 pt caption for the language import button. In HD Ready mode the second
			// FullHD check near the end replaces this font with a 10 pt one, so the 15 pt size
			// only survives in Full HD.
			btnImportLang.Caption.TextAlign = ContentAlignment.MiddleCenter;
			btnImportLang.Caption.Font = new Font( "Century Gothic", 15 );
			
			// Fixed English captions for the six action buttons. The HD Ready branch later sets
			// only their fonts, positions and sizes, not this text.
			btnRefresh.Caption.Text = "SEARCH";
			btnNew.Caption.Text = "NEW";			
			btnModify.Caption.Text = "MODIFY";
			btnDelete.Caption.Text = "DELETE";
			btnExport.Caption.Text = "EXPORT";
			btnImport.Caption.Text = "IMPORT";
			
			// The four browse buttons align their captions to the top left. All four then get the
			// same "..." caption through one chained assignment.
			btnBlacklistWav.Caption.TextAlign = ContentAlignment.TopLeft;
			btnUnauthWav.Caption.TextAlign = ContentAlignment.TopLeft;
			btnAuthWav.Caption.TextAlign = ContentAlignment.TopLeft;
			btnImageFolder.Caption.TextAlign = ContentAlignment.TopLeft;
			
			btnBlacklistWav.Caption.Text = btnUnauthWav.Caption.Text = btnAuthWav.Caption.Text = btnImageFolder.Caption.Text = "...";
			btnImportLang.Caption.Text = "IMPORT";
			
			
			// Turns on user painting, painting only in WM_PAINT, and double buffering for the
			// form. Together these reduce flicker when the large background images are redrawn.
			this.SetStyle( ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true );

            // All seven section panels are placed at pnlUsers' current location, so they overlap
            // and only the front one shows. Point is a struct, so each panel gets its own copy. In
            // HD Ready mode each panel is later moved to (0, 56) one by one, which keeps them
            // aligned.
            _currentPanel = pnlUsers;
            pnlParkingFee.Location = pnlSystemLog.Location = pnlLicenceKey.Location = pnlSystem.Location = pnlCameras.Location = pnlBlacklist.Location = pnlUsers.Location;
			pnlUsers.BringToFront();
			
			//-- BlackListWav open dialog set nitial folder
			openFileDialog1.InitialDirectory = System.Environment.GetFolderPath( System.Environment.SpecialFolder.ProgramFiles ) + @"\AppStart";
			
			//-- Log window
			dgvLog.AutoGenerateColumns = false;
			// Clearing first makes indexes 0 to 3 match the Add order below, which the Columns[n]
			// lines rely on.
			dgvLog.Columns.Clear();
			dgvLog.Columns.Add( "clmLevel", "Level" );
			dgvLog.Columns[ 0 ].DataPropertyName = "Level";
			// The fill weights are 10, 20 and 70, so when the columns fill the grid width, Level,
			// Time and Message take 10%, 20% and 70% of it.
			dgvLog.Columns[ 0 ].FillWeight = 10;
			dgvLog.Columns.Add( "clmTime", "Time" );
			dgvLog.Columns[ 1 ].DataPropertyName = "Time";
			dgvLog.Columns[ 1 ].FillWeight = 20;
			dgvLog.Columns.Add( "clmMsg", "Message" );
			dgvLog.Columns[ 2 ].DataPropertyName = "Message";
			dgvLog.Columns[ 2 ].FillWeight = 70;
			dgvLog.Columns.Add( "clmRowId", "RowId" );
			dgvLog.Columns[ 3 ].DataPropertyName = "RowId";
			// RowId is bound but hidden. It exists so the view below can sort by it.
			dgvLog.Columns[ 3 ].Visible = false;
			
			// Columns added by name alone are of type string. The names must match the
			// DataPropertyName values set above for the grid cells to show data.
			dtLogLines.Columns.Add( "Level" );
			dtLogLines.Columns.Add( "Time" );
			dtLogLines.Columns.Add( "Message" );
			dtLogLines.Columns.Add( "RowId" );
			// The default view shows only rows whose Level is INFO or ERROR. Rows with any other
			// level stay in the table but are hidden from the grid.
			dtLogLines.DefaultView.RowFilter = "Level = 'INFO' Or Level= 'ERROR'";
			// Sorts the visible rows by RowId in descending order.
			dtLogLines.DefaultView.Sort = "RowId Desc";
			
			// Binding a DataTable binds its DefaultView, so the filter and sort set just above
			// apply to what dgvLog shows.
			dgvLog.DataSource = dtLogLines;
			
			//-- Spots
			dgvCameras.AutoGenerateColumns = false;
			
			//-- Background image FullHD
			if( cCommons.FullHD == false ) //-- HD Ready --
			{
				// Looks up the HD Ready background by name from cCommons.rmAppStart and casts it
				// to Bitmap.
				BackgroundImage = ( Bitmap )cCommons.rmAppStart.GetObject( "frm2Main_hdready" );
				
				pnlConfig.BackgroundImage = Properties.Resources.frm2Config_hdready;
				// The config panel becomes 1044x653 at (72, 55). Each section panel below sits at
				// (0, 56) inside it, leaving a 56-pixel strip at the top.
				pnlConfig.Location = new Point( 72, 55 );
				pnlConfig.Size = new Size( 1044, 653 );
		
				pnlSystem.BackgroundImage = Properties.Resources.pnlConfigSystem_hdready;
				pnlSystem.Location = new Point( 0, 56 );
				pnlSystem.Size = new Size( 1044, 600 );
				// System panel controls: the progress bar, the export encoding and delimiter
				// fields, and the language row with its import button.
				progBar.Location = new Point( 715, 316 );
				progBar.Size = new Size( 164, 23 );
				// The export labels and combo boxes use bold Microsoft Sans Serif 11.25 pt with an
				// explicit GDI character set byte, unlike the Century Gothic used elsewhere.
				labExportEncoding.Font = new Font( "Microsoft Sans Serif", 11.25f, FontStyle.Bold, GraphicsUnit.Point, ( ( byte )( 238 ) ) );
				labExportEncoding.Location = new Point( 285, 426 );
				labExportEncoding.Size = new Size( 135, 18 );
				labExportDelimiter.Font = new Font( "Microsoft Sans Serif", 11.25f, FontStyle.Bold, GraphicsUnit.Point, ( ( byte )( 238 ) ) );
				labExportDelimiter.Location = new Point( 285, 469 );
				labExportDelimiter.Size = new Size( 131, 18 );
				cmbExportEncoding.Font = new Font( "Microsoft Sans Serif", 11.25f, FontStyle.Bold, GraphicsUnit.Point, ( ( byte )( 238 ) ) );
				cmbExportEncoding.Location = new Point( 508, 423 );
				cmbExportEncoding.Size = new Size( 105, 26 );
				cmbExportDelimiter.Font = new Font( "Microsoft Sans Serif", 11.25f, FontStyle.Bold, GraphicsUnit.Point, ( ( byte )( 238 ) ) );
				cmbExportDelimiter.Location = new Point( 508, 466 );
				cmbExportDelimiter.Size = new Size( 105, 26 );
				cmbLanguage.Font = new Font( "Century Gothic", 10F );
				cmbLanguage.Location = new Point( 279, 316 );
				cmbLanguage.Size = new Size( 326, 25 );
				// The import button shares the language combo's row. The combo ends at x 279 + 326
				// = 605, so the button at x 617 leaves a 12-pixel gap.
				btnImportLang.Location = new Point( 617, 315 );
				btnImportLang.Size = new Size( 92, 26 );


				// The browse buttons form a column at x 617, each near the y of its path text box.
				// For example, tbBlacklistWav is at y 94 and btnBlacklistWav at y 89.
				btnImageFolder.Location = new Point( 617, 262 );
				btnImageFolder.Size = new Size( 92, 26 );
				btnAuthWav.Location = new Point( 617, 204 );
				btnAuthWav.Size = new Size( 92, 26 );
				btnUnauthWav.Location = new Point( 617, 146 );
				btnUnauthWav.Size = new Size( 92, 26 );
				btnBlacklistWav.Location = new Point( 617, 89 );
				btnBlacklistWav.Size = new Size( 92, 26 );
				// The 26x26 colour swatches sit at x 250, one per row for blacklist, unauthorised
				// and authorised, at y 90, 144 and 203.
				pAuthColor.Location = new Point( 250, 203 );
				pAuthColor.Size = new Size( 26, 26 );
				pUnauthColor.Location = new Point( 250, 144 );
				pUnauthColor.Size = new Size( 26, 26 );
				pBlacklistColor.Location = new Point( 250, 90 );
				pBlacklistColor.Size = new Size( 26, 26 );
				// The numeric and check controls in the lower rows use 8 pt fonts, while their
				// labels use 10 pt. Their label rows are at y 377, 428, 479 and 530, about 51
				// pixels apart.
				numDeleteEvents.Font = new Font( "Century Gothic", 8F );
				numDeleteEvents.Location = new Point( 285, 379 );
				numDeleteEvents.Size = new Size( 101, 17 );
				chkEnableAntiPassback.Font = new Font( "Century Gothic", 8F );
				chkEnableAntiPassback.Location = new Point( 280, 430 );
				labDays.Font = new Font( "Century Gothic", 10F );
				labDays.Location = new Point( 393, 376 );
				labDays.Size = new Size( 90, 22 );
				lblGuiLang.Font = new Font( "Century Gothic", 10F );
				lblGuiLang.Location = new Point( 50, 316 );
				lblGuiLang.Size = new Size( 225, 22 );
				labDeleteEvents.Font = new Font( "Century Gothic", 10F );
				labDeleteEvents.Location = new Point( 47, 377 );
				labDeleteEvents.Size = new Size( 228, 100 );
				labAntiPassback.Font = new Font( "Century Gothic", 10F );
				labAntiPassback.Location = new Point( 47, 428 );
				labAntiPassback.Size = new Size( 228, 50 );
				labParkingLotSpace.Font = new Font( "Century Gothic", 10F );
				labParkingLotSpace.Location = new Point( 47, 479 );
				labParkingLotSpace.Size = new Size( 228, 50 );
				labManualOpenWhenOutOfFreeParkingSpace.Font = new Font( "Century Gothic", 10F );
				labManualOpenWhenOutOfFreeParkingSpace.Location = new Point( 47, 530 );
				labManualOpenWhenOutOfFreeParkingSpace.Size = new Size( 228, 50 );
				nudParkingLotSpace.Font = new Font( "Century Gothic", 8F );
				nudParkingLotSpace.Location = new Point( 285, 477 );
				nudParkingLotSpace.Size = new Size( 101, 17 );
				chkManualOpenWhenOutOfFreeParkingSpace.Font = new Font( "Century Gothic", 8F );
				chkManualOpenWhenOutOfFreeParkingSpace.Location = new Point( 280, 532 );
				label3.Font = new Font( "Century Gothic", 10F );
				label3.Location = new Point( 47, 206 );
				label3.Size = new Size( 187, 22 );
				labImagePath.Font = new Font( "Century Gothic", 10F );
				labImagePath.Location = new Point( 50, 263 );
				labImagePath.Size = new Size( 225, 22 );
				labUnauthColor.Font = new Font( "Century Gothic", 10F );
				labUnauthColor.Location = new Point( 47, 148 );
				labUnauthColor.Size = new Size( 187, 22 );
				lblPath.Font = new Font( "Century Gothic", 10F );
				lblPath.Location = new Point( 38, 36 );
				lblPath.Size = new Size( 883, 22 );
				labWavPath.Font = new Font( "Century Gothic", 10F );
				labWavPath.Location = new Point( 50, 91 );
				labWavPath.Size = new Size( 187, 22 );
				// The path text boxes all start at x 283 and are 315 wide, so they end at 598, 19
				// pixels before the browse button column at 617.
				tbBlacklistWav.Font = new Font( "Century Gothic", 10F );
				tbBlacklistWav.Location = new Point( 283, 94 );
				tbBlacklistWav.Size = new Size( 315, 17 );
				tbImagePath.Font = new Font( "Century Gothic", 10F );
				tbImagePath.Location = new Point( 283, 266 );
				tbImagePath.Size = new Size( 315, 17 );
				tbAuthWav.Font = new Font( "Century Gothic", 10F );
				tbAuthWav.Location = new Point( 283, 209 );
				tbAuthWav.Size = new Size( 315, 17 );
				tbUnauthWav.Font = new Font( "Century Gothic", 10F );
				tbUnauthWav.Location = new Point( 283, 151 );
				tbUnauthWav.Size = new Size( 315, 17 );


				
				
				
				
				// pnlCameras
				pnlCameras.BackgroundImage = Properties.Resources.pnlConfigCameras_hdready;
				// Cameras section: the panel fills the 1044x600 area below the top strip.
				pnlCameras.Location = new Point( 0, 56 );
				pnlCameras.Size = new Size( 1044, 600 );

				// The maintain sub-panel starts at y 240 and is 360 tall, so it reaches exactly
				// the 600-pixel bottom of pnlCameras.
				pnlCamerasMaintain.BackgroundImage = Properties.Resources.pnlConfigCamerasMaintain_hdready;
				pnlCamerasMaintain.Location = new Point( 0, 240 );
				pnlCamerasMaintain.Size = new Size( 1044, 360 );
				// The camera edit form has two columns. Labels are at x 33 with inputs near x 202
				// to 205 on the left, and labels at x 461 with inputs at x 627 on the right. Rows
				// are roughly 42 pixels apart.
				lblSpotCameraPortHeader.Font = new Font( "Century Gothic", 10F );
				lblSpotCameraPortHeader.Location = new Point( 461, 107 );
				lblSpotCameraPortHeader.Size = new Size( 154, 22 );
				txtSpotCameraPort.Font = new Font( "Century Gothic", 10F );
				txtSpotCameraPort.Location = new Point( 627, 110 );
				txtSpotCameraPort.Size = new Size( 130, 17 );
				cmbTriggerState.Font = new Font( "Century Gothic", 10F );
				cmbTriggerState.Location = new Point( 627, 250 );
				cmbTriggerState.Size = new Size( 135, 25 );
				lblTriggerHeader.Font = new Font( "Century Gothic", 10F );
				lblTriggerHeader.Location = new Point( 462, 250 );
				lblTriggerHeader.Size = new Size( 161, 22 );
				lblSpotCameraPassword.Font = new Font( "Century Gothic", 10F );
				lblSpotCameraPassword.Location = new Point( 461, 65 );
				lblSpotCameraPassword.Size = new Size( 158, 22 );
				txtSpotCameraPassword.Font = new Font( "Century Gothic", 10F );
				txtSpotCameraPassword.Location = new Point( 627, 68 );
				txtSpotCameraPassword.Size = new Size( 249, 17 );
				lblSpotCameraLogin.Font = new Font( "Century Gothic", 10F );
				lblSpotCameraLogin.Location = new Point( 461, 23 );
				lblSpotCameraLogin.Size = new Size( 158, 22 );
				txtSpotCameraLogin.Font = new Font( "Century Gothic", 10F );
				txtSpotCameraLogin.Location = new Point( 627, 26 );
				txtSpotCameraLogin.Size = new Size( 249, 17 );
				lblCheckHeader.Font = new Font( "Century Gothic", 10F );
				lblCheckHeader.Location = new Point( 33, 297 );
				lblCheckHeader.Size = new Size( 164, 22 );
				cbBlacklistOn.Font = new Font( "Century Gothic", 10F );
				cbBlacklistOn.Location = new Point( 361, 298 );
				cbBlacklistOn.Size = new Size( 91, 23 );
				cbPermissionsOn.Font = new Font( "Century Gothic", 10F );
				cbPermissionsOn.Location = new Point( 204, 298 );
				cbPermissionsOn.Size = new Size( 115, 23 );
				lblCameraTypeHeader.Font = new Font( "Century Gothic", 10F );
				lblCameraTypeHeader.Location = new Point( 33, 65 );
				lblCameraTypeHeader.Size = new Size( 164, 22 );
				cmbCameraType.Font = new Font( "Century Gothic", 10F );
				cmbCameraType.Location = new Point( 202, 63 );
				cmbCameraType.Size = new Size( 255, 25 );
				lblSpotCameraAddressHeader.Font = new Font( "Century Gothic", 10F );
				lblSpotCameraAddressHeader.Location = new Point( 33, 107 );
				lblSpotCameraAddressHeader.Size = new Size( 161, 22 );
				txtSpotCameraAddress.Font = new Font( "Century Gothic", 10F );
				txtSpotCameraAddress.Location = new Point( 205, 110 );
				txtSpotCameraAddress.Size = new Size( 247, 17 );
				
				txtSpotOpenTime.Font = new Font( "Century Gothic", 10F );
				txtSpotOpenTime.Location = new Point( 342, 254 );
				txtSpotOpenTime.Size = new Size( 110, 17 );
				pnlHideBg.Location = new Point( 252, 150 );
				pnlHideBg.Size = new Size( 650, 165 );
				lblCamRole.Font = new Font( "Century Gothic", 10F );
				lblCamRole.Location = new Point( 33, 148 );
				lblCamRole.Size = new Size( 161, 22 );
				cmbCamRole.Font = new Font( "Century Gothic", 10F );
				cmbCamRole.Location = new Point( 202, 145 );
				cmbCamRole.Size = new Size( 255, 25 );
				labOverviewCameraList.Font = new Font( "Century Gothic", 10F );
				labOverviewCameraList.Location = new Point( 627, 148 );
				labOverviewCameraList.Size = new Size( 161, 22 );
				clbOverviewCameras.Font = new Font( "Century Gothic", 10F );
				clbOverviewCameras.Location = new Point( 627, 174 );
				clbOverviewCameras.Size = new Size( 249, 142 );
				lblSpotDirectionHeader.Font = new Font( "Century Gothic", 10F );
				lblSpotDirectionHeader.Location = new Point( 33, 202 );
				lblSpotDirectionHeader.Size = new Size( 161, 22 );
				// The three direction radio buttons share y 202 and run IN at 205, Out at 328 and
				// Undefined at 442.
				rbSpotDirectionUndefined.Font = new Font( "Century Gothic", 10F );
				rbSpotDirectionUndefined.Location = new Point( 442, 202 );
				rbSpotDirectionUndefined.Size = new Size( 102, 23 );
				txtSpotName.Font = new Font( "Century Gothic", 10F );
				txtSpotName.Location = new Point( 205, 26 );
				txtSpotName.Size = new Size( 247, 17 );
				lblSpotNameHeader.Font = new Font( "Century Gothic", 10F );
				lblSpotNameHeader.Location = new Point( 33, 23 );
				lblSpotNameHeader.Size = new Size( 160, 22 );
				lblSpotOpenTimeHeader.Font = new Font( "Century Gothic", 10F );
				lblSpotOpenTimeHeader.Location = new Point( 33, 250 );
				lblSpotOpenTimeHeader.Size = new Size( 189, 22 );
				rbSpotDirectionIN.Font = new Font( "Century Gothic", 10F );
				rbSpotDirectionIN.Location = new Point( 205, 202 );
				rbSpotDirectionIN.Size = new Size( 101, 23 );
				rbSpotDirectionOut.Font = new Font( "Century Gothic", 10F );
				rbSpotDirectionOut.Location = new Point( 328, 202 );
				rbSpotDirectionOut.Size = new Size( 102, 23 );
				// Eight cell styles are made up front and used in pairs, one header style and one
				// row style per grid: 1 and 2 for cameras, 3 and 4 for the blacklist, 5 and 6 for
				// dataGridView1, and 7 and 8 for the log.
				DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
				DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
				DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
				DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
				DataGridViewCellStyle dataGridViewCellStyle5 = new DataGridViewCellStyle();
				DataGridViewCellStyle dataGridViewCellStyle6 = new DataGridViewCellStyle();
				DataGridViewCellStyle dataGridViewCellStyle7 = new DataGridViewCellStyle();
				DataGridViewCellStyle dataGridViewCellStyle8 = new DataGridViewCellStyle();
				
				dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
				// Every header style uses the same back colour (148, 164, 197) and text colour
				// (12, 5, 49), with wrapping turned on.
				dataGridViewCellStyle1.BackColor = Color.FromArgb( ( ( int )( ( ( byte )( 148 ) ) ) ), ( ( int )( ( ( byte )( 164 ) ) ) ), ( ( int )( ( ( byte )( 197 ) ) ) ) );
				dataGridViewCellStyle1.Font = new Font( "Century Gothic", 12F );
				dataGridViewCellStyle1.ForeColor = Color.FromArgb( ( ( int )( ( ( byte )( 12 ) ) ) ), ( ( int )( ( ( byte )( 5 ) ) ) ), ( ( int )( ( ( byte )( 49 ) ) ) ) );
				dataGridViewCellStyle1.Padding = new Padding( 0, 1, 0, 1 );
				dataGridViewCellStyle1.SelectionBackColor = SystemColors.Highlight;
				dataGridViewCellStyle1.SelectionForeColor = SystemColors.HighlightText;
				dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
				// Assigning the style replaces the grid's header style with this object.
				dgvCameras.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
				dgvCameras.Location = new Point( 16, 32 );
				
				dataGridViewCellStyle2.BackColor = Color.FromArgb( ( ( int )( ( ( byte )( 206 ) ) ) ), ( ( int )( ( ( byte )( 209 ) ) ) ), ( ( int )( ( ( byte )( 218 ) ) ) ) );
				dataGridViewCellStyle2.Font = new Font( "Microsoft Sans Serif", 12F );
				dataGridViewCellStyle2.ForeColor = Color.FromArgb( ( ( int )( ( ( byte )( 12 ) ) ) ), ( ( int )( ( ( byte )( 5 ) ) ) ), ( ( int )( ( ( byte )( 49 ) ) ) ) );
				dataGridViewCellStyle2.Padding = new Padding( 0, 1, 0, 1 );
				// The selection back colour equals the normal row back colour (206, 209, 218) and
				// the selected text turns red. A selected row is therefore marked only by its red
				// text.
				dataGridViewCellStyle2.SelectionBackColor = Color.FromArgb( ( ( int )( ( ( byte )( 206 ) ) ) ), ( ( int )( ( ( byte )( 209 ) ) ) ), ( ( int )( ( ( byte )( 218 ) ) ) ) );
				dataGridViewCellStyle2.SelectionForeColor = Color.Red;
				dgvCameras.RowsDefaultCellStyle = dataGridViewCellStyle2;
				// The cameras grid at (16, 32) with height 534 ends at y 566, inside the 600-pixel
				// panel.
				dgvCameras.Size = new Size( 1007, 534 );
				
				
				
				
				// pnlBlacklist
				pnlBlacklist.BackgroundImage = Properties.Resources.pnlConfigBlacklist_hdready;
				pnlBlacklist.Location = new Point( 0, 56 );
				pnlBlacklist.Size = new Size( 1044, 600 );

				// The blacklist maintain panel starts at y 346 with height 254, so it ends at
				// exactly 600.
				pnlBlacklistMaintain.BackgroundImage = Properties.Resources.pnlConfigBlacklistMaintain_hdready;
				pnlBlacklistMaintain.Location = new Point( 0, 346 );
				pnlBlacklistMaintain.Size = new Size( 1044, 254 );
				lbBLCarColor.Font = new Font( "Century Gothic", 10F );
				lbBLCarColor.Location = new Point( 36, 200 );
				lbBLCarColor.Size = new Size( 162, 22 );
				lbBLCarType.Font = new Font( "Century Gothic", 10F );
				lbBLCarType.Location = new Point( 36, 143 );
				lbBLCarType.Size = new Size( 162, 22 );
				lbBLName.Font = new Font( "Century Gothic", 10F );
				lbBLName.Location = new Point( 36, 87 );
				lbBLName.Size = new Size( 162, 22 );
				lbNote.Font = new Font( "Century Gothic", 10F );
				lbNote.Location = new Point( 474, 143 );
				lbNote.Size = new Size( 237, 22 );
				lbBanReason.Font = new Font( "Century Gothic", 10F );
				lbBanReason.Location = new Point( 474, 87 );
				lbBanReason.Size = new Size( 237, 22 );
				lbBanDate.Font = new Font( "Century Gothic", 10F );
				lbBanDate.Location = new Point( 474, 30 );
				lbBanDate.Size = new Size( 233, 22 );
				lbBLPlate.Font = new Font( "Century Gothic", 10F );
				lbBLPlate.Location = new Point( 36, 30 );
				lbBLPlate.Size = new Size( 162, 22 );
				tbBLCarType.Font = new Font( "Century Gothic", 10F );
				tbBLCarType.Location = new Point( 206, 146 );
				tbBLCarType.Size = new Size( 252, 17 );
				tbBLCarColor.Font = new Font( "Century Gothic", 10F );
				tbBLCarColor.Location = new Point( 206, 203 );
				tbBLCarColor.Size = new Size( 252, 17 );
				tbNote.Font = new Font( "Century Gothic", 10F );
				tbNote.Location = new Point( 714, 146 );
				tbNote.Size = new Size( 200, 17 );
				tbBanReason.Font = new Font( "Century Gothic", 10F );
				tbBanReason.Location = new Point( 714, 90 );
				tbBanReason.Size = new Size( 200, 17 );
				tbBLPlate.Font = new Font( "Century Gothic", 10F );
				tbBLPlate.Location = new Point( 206, 33 );
				tbBLPlate.Size = new Size( 252, 17 );
				tbBLName.Font = new Font( "Century Gothic", 10F );
				tbBLName.Location = new Point( 206, 90 );
				tbBLName.Size = new Size( 252, 17 );
				// The ban date and time pickers use a smaller 7 pt font. The date picker spans x
				// 714 to 836, and the time picker starts at 851 on the same row.
				dtpBanDatetime.Font = new Font( "Century Gothic", 7F );
				dtpBanDatetime.Location = new Point( 851, 31 );
				dtpBanDatetime.Size = new Size( 63, 19 );
				
				dtpBanDatedate.Font = new Font( "Century Gothic", 7F );
				dtpBanDatedate.Location = new Point( 714, 31 );
				dtpBanDatedate.Size = new Size( 122, 19 );
				// Filter controls are laid out in two rows at y about 35 and 92: plate and owner
				// at the left, From and To check boxes at x 347, and date and time pickers at x
				// 462 and 597.
				tbOwnerFilter.Font = new Font( "Century Gothic", 10F );
				tbOwnerFilter.Location = new Point( 197, 92 );
				tbOwnerFilter.Size = new Size( 136, 17 );
				dtpToTime.Font = new Font( "Century Gothic", 7F );
				dtpToTime.Location = new Point( 597, 92 );
				dtpToTime.Size = new Size( 63, 19 );
				cbOwnerFilter.Font = new Font( "Century Gothic", 10F );
				cbOwnerFilter.Location = new Point( 40, 91 );
				cbOwnerFilter.Size = new Size( 86, 23 );
				dtpToDate.Font = new Font( "Century Gothic", 7F );
				dtpToDate.Location = new Point( 462, 92 );
				dtpToDate.Size = new Size( 123, 19 );
				dtpFromTime.Font = new Font( "Century Gothic", 7F );
				dtpFromTime.Location = new Point( 597, 35 );
				dtpFromTime.Size = new Size( 63, 19 );
				dtpFromDate.Font = new Font( "Century Gothic", 7F );
				dtpFromDate.Location = new Point( 462, 35 );
				dtpFromDate.Size = new Size( 123, 19 );
				cbToFilter.Font = new Font( "Century Gothic", 10F );
				cbToFilter.Location = new Point( 347, 91 );
				cbToFilter.Size = new Size( 49, 23 );
				cbFromFilter.Font = new Font( "Century Gothic", 10F );
				cbFromFilter.Location = new Point( 347, 35 );
				cbFromFilter.Size = new Size( 73, 23 );
				labFilters.Font = new Font( "Century Gothic", 10F );
				labFilters.Location = new Point( 30, 10 );
				cbPlateFilter.Font = new Font( "Century Gothic", 10F );
				cbPlateFilter.Location = new Point( 40, 34 );
				cbPlateFilter.Size = new Size( 68, 23 );
				tbPlateFilter.Font = new Font( "Century Gothic", 10F );
				tbPlateFilter.Location = new Point( 197, 37 );
				tbPlateFilter.Size = new Size( 136, 17 );
				dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
				dataGridViewCellStyle3.BackColor = Color.FromArgb( ( ( int )( ( ( byte )( 148 ) ) ) ), ( ( int )( ( ( byte )( 164 ) ) ) ), ( ( int )( ( ( byte )( 197 ) ) ) ) );
				dataGridViewCellStyle3.Font = new Font( "Century Gothic", 12F );
				dataGridViewCellStyle3.ForeColor = Color.FromArgb( ( ( int )( ( ( byte )( 12 ) ) ) ), ( ( int )( ( ( byte )( 5 ) ) ) ), ( ( int )( ( ( byte )( 49 ) ) ) ) );
				dataGridViewCellStyle3.Padding = new Padding( 0, 1, 0, 1 );
				dataGridViewCellStyle3.SelectionBackColor = SystemColors.Highlight;
				dataGridViewCellStyle3.SelectionForeColor = SystemColors.HighlightText;
				dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
				dgwBlacklist.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle3;
				// The blacklist grid starts at (18, 146) and is 1003x381, so it ends at y 527.
				dgwBlacklist.Location = new Point( 18, 146 );
				dataGridViewCellStyle4.BackColor = Color.FromArgb( ( ( int )( ( ( byte )( 206 ) ) ) ), ( ( int )( ( ( byte )( 209 ) ) ) ), ( ( int )( ( ( byte )( 218 ) ) ) ) );
				dataGridViewCellStyle4.Font = new Font( "Microsoft Sans Serif", 12F );
				dataGridViewCellStyle4.ForeColor = Color.FromArgb( ( ( int )( ( ( byte )( 12 ) ) ) ), ( ( int )( ( ( byte )( 5 ) ) ) ), ( ( int )( ( ( byte )( 49 ) ) ) ) );
				dataGridViewCellStyle4.Padding = new Padding( 0, 1, 0, 1 );
				dataGridViewCellStyle4.SelectionBackColor = Color.FromArgb( ( ( int )( ( ( byte )( 206 ) ) ) ), ( ( int )( ( ( byte )( 209 ) ) ) ), ( ( int )( ( ( byte )( 218 ) ) ) ) );
				dataGridViewCellStyle4.SelectionForeColor = Color.Red;
				dgwBlacklist.RowsDefaultCellStyle = dataGridViewCellStyle4;
				dgwBlacklist.Size = new Size( 1003, 381 );
				
				// The total and row-count labels use 20 pt on one row at y 762. lblTotal ends at x
				// 502 + 757 = 1259, and lblRowCount starts at 1265.
				lblTotal.Font = new Font( "Century Gothic", 20F );
				lblTotal.Location = new Point( 502, 762 );
				lblTotal.Size = new Size( 757, 33 );
				lblRowCount.Font = new Font( "Century Gothic", 20F );
				lblRowCount.Location = new Point( 1265, 762 );
				lblRowCount.Size = new Size( 166, 33 );
				
				
				
				// pnlUsers
				pnlUsers.BackgroundImage = Properties.Resources.pnlConfigUsers_hdready;
				pnlUsers.Location = new Point( 0, 56 );
				pnlUsers.Size = new Size( 1044, 600 );
				// The users maintain panel starts at y 366 with height 230, so it ends at 596.
				pnlUsersMaintain.BackgroundImage = Properties.Resources.pnlConfigUsersMaintain_hdready;
				pnlUsersMaintain.Location = new Point( 0, 366 );
				pnlUsersMaintain.Size = new Size( 1044, 230 );
				// The user edit fields have two columns. Name, login and role labels are at x 21
				// with inputs at about x 235 to 239. Password and confirm labels are at x 433 with
				// inputs at x 673.
				labUserRole.Font = new Font( "Century Gothic", 10F );
				labUserRole.Location = new Point( 21, 147 );
				labUserRole.Size = new Size( 214, 22 );
				labLogin.Font = new Font( "Century Gothic", 10F );
				labLogin.Location = new Point( 21, 92 );
				labLogin.Size = new Size( 214, 22 );
				labConfirmPswd.Font = new Font( "Century Gothic", 10F );
				labConfirmPswd.Location = new Point( 433, 92 );
				labConfirmPswd.Size = new Size( 234, 22 );
				labPassword.Font = new Font( "Century Gothic", 10F );
				labPassword.Location = new Point( 433, 34 );
				labPassword.Size = new Size( 234, 22 );
				labName.Font = new Font( "Century Gothic", 10F );
				labName.Location = new Point( 21, 34 );
				labName.Size = new Size( 214, 22 );
				tbConfirmPswd.Font = new Font( "Century Gothic", 10F );
				tbConfirmPswd.Location = new Point( 673, 94 );
				tbConfirmPswd.Size = new Size( 164, 17 );
				tbPassword.Font = new Font( "Century Gothic", 10F );
				tbPassword.Location = new Point( 673, 37 );
				tbPassword.Size = new Size( 164, 17 );
				cmbUserRole.Font = new Font( "Century Gothic", 10F );
				cmbUserRole.Location = new Point( 235, 147 );
				cmbUserRole.Size = new Size( 187, 25 );
				tbName.Font = new Font( "Century Gothic", 10F );
				tbName.Location = new Point( 239, 37 );
				tbName.Size = new Size( 178, 17 );
				tbLogin.Font = new Font( "Century Gothic", 10F );
				tbLogin.Location = new Point( 239, 94 );
				tbLogin.Size = new Size( 178, 17 );
				dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
				dataGridViewCellStyle5.BackColor = Color.FromArgb( ( ( int )( ( ( byte )( 148 ) ) ) ), ( ( int )( ( ( byte )( 164 ) ) ) ), ( ( int )( ( ( byte )( 197 ) ) ) ) );
				dataGridViewCellStyle5.Font = new Font( "Century Gothic", 12F );
				dataGridViewCellStyle5.ForeColor = Color.FromArgb( ( ( int )( ( ( byte )( 12 ) ) ) ), ( ( int )( ( ( byte )( 5 ) ) ) ), ( ( int )( ( ( byte )( 49 ) ) ) ) );
				dataGridViewCellStyle5.Padding = new Padding( 0, 1, 0, 1 );
				dataGridViewCellStyle5.SelectionBackColor = SystemColors.Highlight;
				dataGridViewCellStyle5.SelectionForeColor = SystemColors.HighlightText;
				dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
				dataGridView1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle5;
				dataGridView1.Location = new Point( 17, 32 );
				dataGridViewCellStyle6.BackColor = Color.FromArgb( ( ( int )( ( ( byte )( 206 ) ) ) ), ( ( int )( ( ( byte )( 209 ) ) ) ), ( ( int )( ( ( byte )( 218 ) ) ) ) );
				dataGridViewCellStyle6.Font = new Font( "Microsoft Sans Serif", 12F );
				dataGridViewCellStyle6.ForeColor = Color.FromArgb( ( ( int )( ( ( byte )( 12 ) ) ) ), ( ( int )( ( ( byte )( 5 ) ) ) ), ( ( int )( ( ( byte )( 49 ) ) ) ) );
				dataGridViewCellStyle6.Padding = new Padding( 0, 1, 0, 1 );
				dataGridViewCellStyle6.SelectionBackColor = Color.FromArgb( ( ( int )( ( ( byte )( 206 ) ) ) ), ( ( int )( ( ( byte )( 209 ) ) ) ), ( ( int )( ( ( byte )( 218 ) ) ) ) );
				dataGridViewCellStyle6.SelectionForeColor = Color.Red;
				dataGridView1.RowsDefaultCellStyle = dataGridViewCellStyle6;
				dataGridView1.Size = new Size( 1006, 530 );
				
				
				// pnlSystemLog
				pnlSystemLog.BackgroundImage = Properties.Resources.pnlConfigSystemLog_hdready;
				// System log section: the grid starts at y 61, leaving the top row for the level
				// check boxes at y 31.
				pnlSystemLog.Location = new Point( 0, 56 );
				pnlSystemLog.Size = new Size( 1044, 600 );

				dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
				dataGridViewCellStyle7.BackColor = Color.FromArgb( ( ( int )( ( ( byte )( 148 ) ) ) ), ( ( int )( ( ( byte )( 164 ) ) ) ), ( ( int )( ( ( byte )( 197 ) ) ) ) );
				dataGridViewCellStyle7.Font = new Font( "Century Gothic", 12F );
				dataGridViewCellStyle7.ForeColor = Color.FromArgb( ( ( int )( ( ( byte )( 12 ) ) ) ), ( ( int )( ( ( byte )( 5 ) ) ) ), ( ( int )( ( ( byte )( 49 ) ) ) ) );
				dataGridViewCellStyle7.Padding = new Padding( 0, 1, 0, 1 );
				dataGridViewCellStyle7.SelectionBackColor = SystemColors.Highlight;
				dataGridViewCellStyle7.SelectionForeColor = SystemColors.HighlightText;
				dataGridViewCellStyle7.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
				dgvLog.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle7;
				dgvLog.Location = new Point( 16, 61 );
				dataGridViewCellStyle8.BackColor = Color.FromArgb( ( ( int )( ( ( byte )( 206 ) ) ) ), ( ( int )( ( ( byte )( 209 ) ) ) ), ( ( int )( ( ( byte )( 218 ) ) ) ) );
				dataGridViewCellStyle8.Font = new Font( "Microsoft Sans Serif", 12F );
				dataGridViewCellStyle8.ForeColor = Color.FromArgb( ( ( int )( ( ( byte )( 12 ) ) ) ), ( ( int )( ( ( byte )( 5 ) ) ) ), ( ( int )( ( ( byte )( 49 ) ) ) ) );
				dataGridViewCellStyle8.Padding = new Padding( 0, 1, 0, 1 );
				dataGridViewCellStyle8.SelectionBackColor = Color.FromArgb( ( ( int )( ( ( byte )( 206 ) ) ) ), ( ( int )( ( ( byte )( 209 ) ) ) ), ( ( int )( ( ( byte )( 218 ) ) ) ) );
				dataGridViewCellStyle8.SelectionForeColor = Color.Red;
				dgvLog.RowsDefaultCellStyle = dataGridViewCellStyle8;
				// The log grid at y 61 with height 505 ends at y 566.
				dgvLog.Size = new Size( 1008, 505 );
				// The level check boxes run left to right: Debug at x 47, Info at 210 and Error at
				// 297.
				chkError.Font = new Font( "Century Gothic", 10F );
				chkError.Location = new Point( 297, 31 );
				chkError.Size = new Size( 79, 23 );
				chkInfo.Font = new Font( "Century Gothic", 10F );
				chkInfo.Location = new Point( 210, 31 );
				chkInfo.Size = new Size( 64, 23 );
				chkDebug.Font = new Font( "Century Gothic", 10F );
				chkDebug.Location = new Point( 47, 31 );
				chkDebug.Size = new Size( 79, 23 );
				
				
				
				// pnlLicenceKey
				pnlLicenceKey.BackgroundImage = Properties.Resources.pnlConfigLickey_hdready;
				// Licence section: labels at x 47 are 252 wide, and their values sit at x 298 on
				// the same rows. Rows run from the licence number at y 178 to the hardware key
				// state at y 372.
				pnlLicenceKey.Location = new Point( 0, 56 );
				pnlLicenceKey.Size = new Size( 1044, 600 );
				lblExtraData.Font = new Font( "Century Gothic", 10F );
				lblExtraData.Location = new Point( 47, 332 );
				lblExtraData.Size = new Size( 252, 22 );
				lblApplicationID.Font = new Font( "Century Gothic", 10F );
				lblApplicationID.Location = new Point( 47, 292 );
				lblApplicationID.Size = new Size( 252, 22 );
				lblHwKeyState.Font = new Font( "Century Gothic", 10F );
				lblHwKeyState.Location = new Point( 47, 372 );
				lblHwKeyState.Size = new Size( 252, 22 );
				lblHwKeyStateValue.Font = new Font( "Century Gothic", 10F );
				lblHwKeyStateValue.Location = new Point( 298, 372 );
				lblHwKeyStateValue.Size = new Size( 441, 22 );
				lblValidTo.Font = new Font( "Century Gothic", 10F );
				lblValidTo.Location = new Point( 47, 255 );
				lblValidTo.Size = new Size( 252, 22 );
				lblValidFromValue.Font = new Font( "Century Gothic", 10F );
				lblValidFromValue.Location = new Point( 298, 215 );
				lblValidFromValue.Size = new Size( 441, 22 );
				lblValidFrom.Font = new Font( "Century Gothic", 10F );
				lblValidFrom.Location = new Point( 47, 215 );
				lblValidFrom.Size = new Size( 252, 22 );
				lblValidToValue.Font = new Font( "Century Gothic", 10F );
				lblValidToValue.Location = new Point( 298, 255 );
				lblValidToValue.Size = new Size( 441, 22 );
				lblApplicationIDValue.Font = new Font( "Century Gothic", 10F );
				lblApplicationIDValue.Location = new Point( 298, 292 );
				lblApplicationIDValue.Size = new Size( 441, 22 );
				lblExtraDataValue.Font = new Font( "Century Gothic", 10F );
				lblExtraDataValue.Location = new Point( 298, 332 );
				lblExtraDataValue.Size = new Size( 441, 22 );
				lblLicenseNumberValue.Font = new Font( "Century Gothic", 10F );
				lblLicenseNumberValue.Location = new Point( 298, 178 );
				lblLicenseNumberValue.Size = new Size( 441, 22 );
				lblLicenseNumber.Font = new Font( "Century Gothic", 10F );
				lblLicenseNumber.Location = new Point( 47, 178 );
				lblLicenseNumber.Size = new Size( 252, 22 );
				lblLicenceKey.Font = new Font( "Century Gothic", 10F );
				lblLicenceKey.Location = new Point( 47, 48 );
				lblLicenceKey.Size = new Size( 138, 22 );
				// The key text box uses the same bold Microsoft Sans Serif 11.25 pt font as the
				// export fields, and it is 577 wide at x 187.
				txtLicenceKey.Font = new Font( "Microsoft Sans Serif", 11.25f, FontStyle.Bold, GraphicsUnit.Point, ( ( byte )( 238 ) ) );
				txtLicenceKey.Location = new Point( 187, 47 );
				txtLicenceKey.Size = new Size( 577, 27 );
				pnlLickeyDataHide.Location = new Point( 41, 187 );
				pnlLickeyDataHide.Size = new Size( 723, 205 );
				
				
				
				// pnlParkingFee
				pnlParkingFee.BackgroundImage = Properties.Resources.pnlConfigParkingFee_hdready;
				// Parking fee section: labels at x 44 are 340 wide, and the 69-wide inputs are at
				// x 389. The five rows are at y 32, 89, 146, 204 and 259, about 57 pixels apart.
				pnlParkingFee.Location = new Point( 0, 56 );
				pnlParkingFee.Size = new Size( 1044, 600 );
				txtParkingCurrency.Font = new Font( "Century Gothic", 10F );
				txtParkingCurrency.Location = new Point( 389, 262 );
				txtParkingCurrency.Size = new Size( 69, 17 );
				labCurrency.Font = new Font( "Century Gothic", 10F );
				labCurrency.Location = new Point( 44, 259 );
				labCurrency.Size = new Size( 340, 22 );
				labCostOfPeriod2nd.Font = new Font( "Century Gothic", 10F );
				labCostOfPeriod2nd.Location = new Point( 44, 204 );
				labCostOfPeriod2nd.Size = new Size( 340, 22 );
				txtCostOfPeriod2nd.Font = new Font( "Century Gothic", 10F );
				txtCostOfPeriod2nd.Location = new Point( 389, 207 );
				txtCostOfPeriod2nd.Size = new Size( 69, 17 );
				txtCostOfPeriod.Font = new Font( "Century Gothic", 10F );
				txtCostOfPeriod.Location = new Point( 389, 149 );
				txtCostOfPeriod.Size = new Size( 69, 17 );
				labCostOfPeriod1st.Font = new Font( "Century Gothic", 10F );
				labCostOfPeriod1st.Location = new Point( 44, 146 );
				labCostOfPeriod1st.Size = new Size( 340, 22 );
				txtParkingCycleLength1st.Font = new Font( "Century Gothic", 10F );
				txtParkingCycleLength1st.Location = new Point( 389, 92 );
				txtParkingCycleLength1st.Size = new Size( 69, 17 );
				labParkingCycleLength1st.Font = new Font( "Century Gothic", 10F );
				labParkingCycleLength1st.Location = new Point( 44, 89 );
				labParkingCycleLength1st.Size = new Size( 340, 22 );
				txtParkingPeriod.Font = new Font( "Century Gothic", 10F );
				txtParkingPeriod.Location = new Point( 389, 35 );
				txtParkingPeriod.Size = new Size( 69, 17 );
				labParkingPeriod.Font = new Font( "Century Gothic", 10F );
				labParkingPeriod.Location = new Point( 44, 32 );
				labParkingPeriod.Size = new Size( 340, 22 );
				
				
				
				
				
				
				
				
				// Section title labels share y 30 and run from left to right: Users 11, Blacklist
				// 155, Cameras 294, System 438, Licence 554, System Log 717, Parking Fee 881.
				labParkingFee.Font = new Font( "Century Gothic", 12F );
				labParkingFee.Location = new Point( 881, 30 );
				labParkingFee.Size = new Size( 112, 21 );
				labSystemLog.Font = new Font( "Century Gothic", 12F );
				labSystemLog.Location = new Point( 717, 30 );
				labSystemLog.Size = new Size( 108, 21 );
				labLicenceKey.Font = new Font( "Century Gothic", 12F );
				labLicenceKey.Location = new Point( 554, 30 );
				labLicenceKey.Size = new Size( 111, 21 );
				labSystem.Font = new Font( "Century Gothic", 12F );
				labSystem.Location = new Point( 438, 30 );
				labSystem.Size = new Size( 69, 21 );
				labCameras.Font = new Font( "Century Gothic", 12F );
				labCameras.Location = new Point( 294, 30 );
				labCameras.Size = new Size( 91, 21 );
				labBlacklist.Font = new Font( "Century Gothic", 12F );
				labBlacklist.Location = new Point( 155, 30 );
				labBlacklist.Size = new Size( 89, 21 );
				labUsers.Font = new Font( "Century Gothic", 12F );
				labUsers.Location = new Point( 11, 30 );
				labUsers.Size = new Size( 56, 21 );
				// The action buttons are 198x78 in a column at x 1123, with a 5-pixel gap between
				// them: 55, 138 = 55 + 78 + 5, then 221 and 304. Import and Export follow the same
				// step at 550 and 633.
				btnRefresh.CaptionPadding = 5;
				btnRefresh.Location = new Point( 1123, 55 );
				btnRefresh.Size = new Size( 198, 78 );
				btnModify.CaptionPadding = 5;
				btnModify.Location = new Point( 1123, 221 );
				btnModify.Size = new Size( 198, 78 );
				btnNew.CaptionPadding = 5;
				btnNew.Location = new Point( 1123, 138 );
				btnNew.Size = new Size( 198, 78 );
				btnExport.CaptionPadding = 5;
				btnExport.Location = new Point( 1122, 633 );
				btnExport.Size = new Size( 198, 78 );
				btnImport.CaptionPadding = 5;
				btnImport.Location = new Point( 1123, 550 );
				btnImport.Size = new Size( 198, 78 );
				btnDelete.CaptionPadding = 5;
				btnDelete.Location = new Point( 1123, 304 );
				btnDelete.Size = new Size( 198, 78 );
				// The import progress bar is 23 tall at y 512, so it ends at 535, 15 pixels above
				// the Import button.
				prbImport.Location = new Point( 1123, 512 );
				prbImport.Size = new Size( 198, 23 );
			}
			else //-- Full HD --
			{
				// Full HD keeps the InitializeComponent layout and only loads the full-size form
				// background by name.
				BackgroundImage = ( Bitmap )cCommons.rmAppStart.GetObject( "frm2Main" );
			}
			
			// A second HD Ready pass sets caption fonts. It must run after the 15 pt font set near
			// the top, which it replaces with 10 pt for the language import button.
			if( cCommons.FullHD == false ) //-- HD Ready --
			{
				// The browse and language buttons get 10 pt captions to match the 10 pt labels
				// beside them.
				btnBlacklistWav.Caption.Font = new Font( "Century Gothic", 10F );
				btnUnauthWav.Caption.Font = new Font( "Century Gothic", 10F );
				btnAuthWav.Caption.Font = new Font( "Century Gothic", 10F );
				btnImageFolder.Caption.Font = new Font( "Century Gothic", 10F );
				btnImportLang.Caption.Font = new Font( "Century Gothic", 10F );
				
				// The six action buttons get 14 pt captions to fit their 198x78 HD Ready size.
				btnRefresh.Caption.Font = new Font( "Century Gothic", 14F );
				btnNew.Caption.Font = new Font( "Century Gothic", 14F );
				btnModify.Caption.Font = new Font( "Century Gothic", 14F );
				btnDelete.Caption.Font = new Font( "Century Gothic", 14F );
				btnImport.Caption.Font = new Font( "Century Gothic", 14F );
				btnExport.Caption.Font = new Font( "Century Gothic", 14F );
			}
		}

		#endregion
	}
}
