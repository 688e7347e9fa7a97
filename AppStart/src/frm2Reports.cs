/*
 * Shows a report screen with two tabs, events and parking, whose panels sit at the same place
 * inside pnlReports. Clicking a header label brings one panel to the front and records it in
 * _currentPanel, and that field decides what the shared Search and Export buttons act on. Load
 * binds each grid to an empty result of its base query so the columns exist before any search.
 * ResetFilters runs on load and on every visibility change, setting the date windows to the
 * current day and refilling the camera, event type and status lists. A search adds the checked
 * filters to a WHERE clause, runs the matching count query first, and fills the grid only when the
 * count is within cCommons.GridRowLimit. Double-clicking an event opens frm2EventPicture and
 * writes the edited note and plate back to the database; the parking buttons add or close a stay
 * through usp_parkingSet, and Export writes the visible columns through cExportLargeDataSets.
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

namespace AppStart
{
   /// <summary>
   /// frm2Reports report panel.
   /// </summary>
   public class frm2Reports : frm2Base
   {
      /// <summary>
      /// Key column passed to cExportLargeDataSets.Export, together with QUERYBASE_EVENT,
      /// QUERYBASE_EVENTCOUNT and the batch size of 10000, when the user chooses to export every
      /// event rather than the rows on screen.
      /// </summary>
      private static readonly string PRIMARYKEY_EVENT = "evn_ID";
      /// <summary>
      /// Uses the same join with tblEventType as QUERYBASE_EVENT and has no WHERE clause, because
      /// callers append a clause starting with " where" that refers to the aliases event and type.
      /// Both queries must keep those aliases so one clause fits both, and the number shown in
      /// lblRowCount then matches the rows the grid receives.
      /// </summary>
      private static readonly string QUERYBASE_EVENTCOUNT = "select COUNT(event.evn_ID) " +
                                              "from tblEvent event " +
                                              "join tblEventType type on event.evn_TypeCode=type.evn_TypeCode";

      /// <summary>
      /// Column order matters: several methods address columns by position. Position 0 is evn_ID
      /// (hidden, unboxed as long), 1 the opening date, 2 the spot name, 3 the event type, 6 the
      /// front plate, 7 the recognized plate, 8 the owner, 10 the note (read by updateEventPic),
      /// and 12 evn_TypeCode (read by dgwEvents_CellFormatting). The permission and user columns
      /// come from left joins, so they are DBNull for events that have no permission or no user.
      /// </summary>
      private static readonly string QUERYBASE_EVENT = "select event.evn_ID, " +
                                                    "event.evn_OpeningDate, " +
                                                    "spot.spt_Name, " +
                                                    "type.evn_Type, " +
                                                    "event.per_ID, " +
                                                    "event.usr_ID,  " +
                                                    "event.evn_FrontPlate, " +
                                                    "event.evn_RecognizedFrontPlate, " +
                                                    "perm.per_Owner, " +
                                                    "event.evn_ModificationDate, " +
                                                    "event.evn_Note, " +
                                                    "event.evn_FileName, " +
                                                    "event.evn_TypeCode, " +
                                                    "event.spt_ID,  " +
                                                    "perm.per_CarType, " +
                                                    "perm.per_CarColor, " +
                                                    "perm.per_From, " +
                                                    "perm.per_To, " +
                                                    "usr.usr_Name, " +
                                                    "perm.per_Type  " +
                                             "from tblEvent event  " +
                                             "join tblEventType type on event.evn_TypeCode=type.evn_TypeCode " +
                                             "join tblSpot spot on event.spt_ID=spot.spt_ID " +
                                             "left outer join tblPermission perm on perm.per_ID=event.per_ID " +
                                             "left join tblUser usr on usr.usr_ID=event.usr_ID";

      /// <summary>
      /// Key column passed with the unfiltered QUERYBASE_PARKING and QUERYBASE_PARKINGCOUNT when
      /// every parking record is exported.
      /// </summary>
      private static readonly string PRIMARYKEY_PARKING = "prk_ID";

      /// <summary>
      /// UpdateDatagridParkings appends to this count query the same " where 1=1 ..." clause it
      /// appends to QUERYBASE_PARKING, so the count shown in lblRowCountParking describes the rows
      /// bound to the grid.
      /// </summary>
      private static readonly string QUERYBASE_PARKINGCOUNT = "select COUNT(prk_ID) from tblParking";

      /// <summary>
      /// Most columns are addressed by name, but frmReports_Load sets the width of Columns[1],
      /// which is prk_PlateNumber in this order. prk_ID and prk_EventIn are hidden in the grid but
      /// stay in the bound table; btnLeadOutParking_Click reads prk_EventIn as the entry event that
      /// it passes to isPermitted.
      /// </summary>
      private static readonly string QUERYBASE_PARKING = "select prk_ID, " +
                                                       "prk_PlateNumber," + 
                                                       "prk_TimeIN," + 
                                                       "prk_TimeOut, " + 
                                                       "prk_TimeSpentIN, " + 
                                                       "prk_ParkingFee, " +
                                                       "prk_EventIn " +
                                                "from tblParking";

      /// <summary>
      /// InitializeComponent never assigns this container, so it stays null and Dispose skips it.
      /// </summary>
      private System.ComponentModel.IContainer components = null;
      private CaldaZa.ucDoubleBufferedPanel pnlReports;
      private System.Windows.Forms.Label labEvents;
      private System.Windows.Forms.Label labParking;
      private CaldaZa.ucDoubleBufferedPanel pnlEvents;
      private CaldaZa.ucDoubleBufferedPanel pnlParking;
      private System.Windows.Forms.CheckBox cbFrom;
      private System.Windows.Forms.CheckBox cbTo;
      private System.Windows.Forms.CheckBox cbPlate;
      private System.Windows.Forms.Label labCameraList;
      private System.Windows.Forms.Label labEventList;
      private System.Windows.Forms.DateTimePicker dtpFromDatetime;
      private System.Windows.Forms.DateTimePicker dtpFromDatedate;
      private System.Windows.Forms.DateTimePicker dtpToDatetime;
      private System.Windows.Forms.DateTimePicker dtpToDatedate;
      private CaldaZa.ucLetugoTextBox tbPlate;
      private System.Windows.Forms.CheckedListBox clbEvents;
      private System.Windows.Forms.CheckedListBox clbCameras;
      private CaldaZa.ucLetUgoDataGridView dgwEvents;
      private CaldaZa.uc2Button btnRefresh;
      private CaldaZa.uc2Button btnExport;
      private Panel panel1;
      private Panel panel2;
      private uc2Button btnLeadOutParking;
      private uc2Button btnNewParking;
      private DateTimePicker dtpToParkingTime;
      private ucLetUgoDataGridView dgvParking;
      private System.Windows.Forms.CheckBox chkStatusParking;
      private DateTimePicker dtpToParkingDate;
      private DateTimePicker dtpFromParkingTime;
      private DateTimePicker dtpFromParkingDate;
      private System.Windows.Forms.CheckBox chkToParking;
      private System.Windows.Forms.CheckBox chkFromParking;
      private System.Windows.Forms.CheckBox chkPlateParking;
      private CaldaZa.ucLetugoTextBox txtPlateParking;
      private System.Windows.Forms.ComboBox cmbStatusParking;
      private SaveFileDialog saveFileDialog1;
      private Label lblTotal;
      private Label lblRowCount;
      private Label lblRowCountParking;
      private Label lblTotalParking;
      private CheckBox cbShowDeletedCamera;
      private ProgressBar pbExport;
      private Label labFilters;
      private Label labFilters2;

      /// <summary>
      /// Holds either pnlEvents or pnlParking. The constructor and the two header-label handlers
      /// set it; btnRefresh_Click and btnExport_Click read it to pick the grid, query and file name
      /// to work on. Any other value makes those two handlers do nothing.
      /// </summary>
      private Panel _currentPanel;

      /// <summary>
      /// Clean up any resources being used.
      /// </summary>
      protected override void Dispose( bool disposing )
      {
         // Components are disposed only on an explicit Dispose (disposing true), not during
         // finalization. The base call still runs in both cases and releases the form and its
         // child controls.
         if( disposing && ( components != null ) )
         {
            components.Dispose();
         }
         base.Dispose( disposing );
      }

      #region Component Designer generated code

      /// <summary>
      /// Required method for Designer support - do not modify
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent()
         {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frm2Reports));
            this.pnlReports = new CaldaZa.ucDoubleBufferedPanel();
            this.labParking = new System.Windows.Forms.Label();
            this.labEvents = new System.Windows.Forms.Label();
            this.pnlEvents = new CaldaZa.ucDoubleBufferedPanel();
            this.labCameraList = new System.Windows.Forms.Label();
            this.cbShowDeletedCamera = new System.Windows.Forms.CheckBox();
            this.lblRowCount = new System.Windows.Forms.Label();
            this.lblTotal = new System.Windows.Forms.Label();
            this.dgwEvents = new CaldaZa.ucLetUgoDataGridView();
            this.clbEvents = new System.Windows.Forms.CheckedListBox();
            this.clbCameras = new System.Windows.Forms.CheckedListBox();
            this.tbPlate = new CaldaZa.ucLetugoTextBox();
            this.dtpFromDatetime = new System.Windows.Forms.DateTimePicker();
            this.dtpFromDatedate = new System.Windows.Forms.DateTimePicker();
            this.dtpToDatetime = new System.Windows.Forms.DateTimePicker();
            this.dtpToDatedate = new System.Windows.Forms.DateTimePicker();
            this.labEventList = new System.Windows.Forms.Label();
            this.cbFrom = new System.Windows.Forms.CheckBox();
            this.cbTo = new System.Windows.Forms.CheckBox();
            this.cbPlate = new System.Windows.Forms.CheckBox();
            this.labFilters = new System.Windows.Forms.Label();
            this.pnlParking = new CaldaZa.ucDoubleBufferedPanel();
            this.labFilters2 = new System.Windows.Forms.Label();
            this.lblRowCountParking = new System.Windows.Forms.Label();
            this.lblTotalParking = new System.Windows.Forms.Label();
            this.cmbStatusParking = new System.Windows.Forms.ComboBox();
            this.dtpToParkingTime = new System.Windows.Forms.DateTimePicker();
            this.dgvParking = new CaldaZa.ucLetUgoDataGridView();
            this.chkStatusParking = new System.Windows.Forms.CheckBox();
            this.dtpToParkingDate = new System.Windows.Forms.DateTimePicker();
            this.dtpFromParkingTime = new System.Windows.Forms.DateTimePicker();
            this.dtpFromParkingDate = new System.Windows.Forms.DateTimePicker();
            this.chkToParking = new System.Windows.Forms.CheckBox();
            this.chkFromParking = new System.Windows.Forms.CheckBox();
            this.chkPlateParking = new System.Windows.Forms.CheckBox();
            this.txtPlateParking = new CaldaZa.ucLetugoTextBox();
            this.btnRefresh = new CaldaZa.uc2Button();
            this.btnExport = new CaldaZa.uc2Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.btnLeadOutParking = new CaldaZa.uc2Button();
            this.btnNewParking = new CaldaZa.uc2Button();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.pbExport = new System.Windows.Forms.ProgressBar();
            this.pnlReports.SuspendLayout();
            this.pnlEvents.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgwEvents)).BeginInit();
            this.pnlParking.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvParking)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlReports
            // 
            this.pnlReports.BackgroundImage = global::AppStart.Properties.Resources.frm2Reports;
            this.pnlReports.Controls.Add( this.labParking );
            this.pnlReports.Controls.Add( this.labEvents );
            this.pnlReports.Controls.Add( this.pnlEvents );
            this.pnlReports.Controls.Add( this.pnlParking );
            this.pnlReports.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(39)))), ((int)(((byte)(46)))), ((int)(((byte)(65)))));
            this.pnlReports.Location = new System.Drawing.Point( 100, 80 );
            this.pnlReports.Name = "pnlReports";
            this.pnlReports.Size = new System.Drawing.Size( 1471, 921 );
            this.pnlReports.TabIndex = 0;
            // 
            // labParking
            // 
            this.labParking.AutoSize = true;
            this.labParking.BackColor = System.Drawing.Color.Transparent;
            this.labParking.Font = new System.Drawing.Font( "Century Gothic", 15F );
            this.labParking.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(141)))), ((int)(((byte)(147)))), ((int)(((byte)(143)))));
            this.labParking.Location = new System.Drawing.Point( 185, 47 );
            this.labParking.Name = "labParking";
            this.labParking.Size = new System.Drawing.Size( 98, 23 );
            this.labParking.TabIndex = 36;
            this.labParking.Text = "PARKING";
            this.labParking.Click += new System.EventHandler( this.labParking_Click );
            // 
            // labEvents
            // 
            this.labEvents.AutoSize = true;
            this.labEvents.BackColor = System.Drawing.Color.Transparent;
            this.labEvents.Font = new System.Drawing.Font( "Century Gothic", 15F );
            this.labEvents.ForeColor = System.Drawing.Color.White;
            this.labEvents.Location = new System.Drawing.Point( 15, 47 );
            this.labEvents.Name = "labEvents";
            this.labEvents.Size = new System.Drawing.Size( 80, 23 );
            this.labEvents.TabIndex = 36;
            this.labEvents.Text = "EVENTS";
            this.labEvents.Click += new System.EventHandler( this.labEvents_Click );
            // 
            // pnlEvents
            // 
            this.pnlEvents.BackgroundImage = global::AppStart.Properties.Resources.pnlEvents;
            this.pnlEvents.Controls.Add( this.labCameraList );
            this.pnlEvents.Controls.Add( this.cbShowDeletedCamera );
            this.pnlEvents.Controls.Add( this.lblRowCount );
            this.pnlEvents.Controls.Add( this.lblTotal );
            this.pnlEvents.Controls.Add( this.dgwEvents );
            this.pnlEvents.Controls.Add( this.clbEvents );
            this.pnlEvents.Controls.Add( this.clbCameras );
            this.pnlEvents.Controls.Add( this.tbPlate );
            this.pnlEvents.Controls.Add( this.dtpFromDatetime );
            this.pnlEvents.Controls.Add( this.dtpFromDatedate );
            this.pnlEvents.Controls.Add( this.dtpToDatetime );
            this.pnlEvents.Controls.Add( this.dtpToDatedate );
            this.pnlEvents.Controls.Add( this.labEventList );
            this.pnlEvents.Controls.Add( this.cbFrom );
            this.pnlEvents.Controls.Add( this.cbTo );
            this.pnlEvents.Controls.Add( this.cbPlate );
            this.pnlEvents.Controls.Add( this.labFilters );
            this.pnlEvents.Location = new System.Drawing.Point( 9, 81 );
            this.pnlEvents.Name = "pnlEvents";
            this.pnlEvents.Size = new System.Drawing.Size( 1454, 813 );
            this.pnlEvents.TabIndex = 37;
            // 
            // labCameraList
            // 
            this.labCameraList.AutoSize = true;
            this.labCameraList.BackColor = System.Drawing.Color.Transparent;
            this.labCameraList.Font = new System.Drawing.Font( "Century Gothic", 15F );
            this.labCameraList.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(39)))), ((int)(((byte)(46)))), ((int)(((byte)(65)))));
            this.labCameraList.Location = new System.Drawing.Point( 463, 50 );
            this.labCameraList.Name = "labCameraList";
            this.labCameraList.Size = new System.Drawing.Size( 106, 23 );
            this.labCameraList.TabIndex = 49;
            this.labCameraList.Text = "CAMERAS";
            // 
            // cbShowDeletedCamera
            // 
            this.cbShowDeletedCamera.BackColor = System.Drawing.Color.Transparent;
            this.cbShowDeletedCamera.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cbShowDeletedCamera.Font = new System.Drawing.Font( "Century Gothic", 12F );
            this.cbShowDeletedCamera.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(39)))), ((int)(((byte)(46)))), ((int)(((byte)(65)))));
            this.cbShowDeletedCamera.Location = new System.Drawing.Point( 604, 51 );
            this.cbShowDeletedCamera.Name = "cbShowDeletedCamera";
            this.cbShowDeletedCamera.Size = new System.Drawing.Size( 304, 25 );
            this.cbShowDeletedCamera.TabIndex = 53;
            this.cbShowDeletedCamera.Text = "SHOW DELETED CAMERAS";
            this.cbShowDeletedCamera.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cbShowDeletedCamera.UseVisualStyleBackColor = false;
            this.cbShowDeletedCamera.CheckedChanged += new System.EventHandler( this.cbShowDeletedCamera_CheckedChanged );
            // 
            // lblRowCount
            // 
            this.lblRowCount.BackColor = System.Drawing.Color.Transparent;
            this.lblRowCount.Font = new System.Drawing.Font( "Century Gothic", 20F );
            this.lblRowCount.ForeColor = System.Drawing.Color.White;
            this.lblRowCount.Location = new System.Drawing.Point( 1264, 760 );
            this.lblRowCount.Name = "lblRowCount";
            this.lblRowCount.Size = new System.Drawing.Size( 166, 33 );
            this.lblRowCount.TabIndex = 52;
            this.lblRowCount.Tag = "*";
            this.lblRowCount.Text = "0";
            this.lblRowCount.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblTotal
            // 
            this.lblTotal.BackColor = System.Drawing.Color.Transparent;
            this.lblTotal.Font = new System.Drawing.Font( "Century Gothic", 20F );
            this.lblTotal.ForeColor = System.Drawing.Color.White;
            this.lblTotal.Location = new System.Drawing.Point( 501, 760 );
            this.lblTotal.Name = "lblTotal";
            this.lblTotal.Size = new System.Drawing.Size( 757, 33 );
            this.lblTotal.TabIndex = 51;
            this.lblTotal.Text = "TOTAL:";
            this.lblTotal.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // dgwEvents
            // 
            this.dgwEvents.AllowUserToAddRows = false;
            this.dgwEvents.AllowUserToDeleteRows = false;
            this.dgwEvents.AllowUserToResizeRows = false;
            this.dgwEvents.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgwEvents.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.dgwEvents.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(209)))), ((int)(((byte)(188)))), ((int)(((byte)(161)))));
            this.dgwEvents.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgwEvents.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.dgwEvents.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(223)))), ((int)(((byte)(208)))), ((int)(((byte)(187)))));
            dataGridViewCellStyle1.Font = new System.Drawing.Font( "Century Gothic", 15F );
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(12)))), ((int)(((byte)(5)))), ((int)(((byte)(49)))));
            dataGridViewCellStyle1.Padding = new System.Windows.Forms.Padding(0, 6, 0, 6);
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgwEvents.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgwEvents.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgwEvents.EnableHeadersVisualStyles = false;
            this.dgwEvents.Location = new System.Drawing.Point( 18, 278 );
            this.dgwEvents.MultiSelect = false;
            this.dgwEvents.Name = "dgwEvents";
            this.dgwEvents.ReadOnly = true;
            this.dgwEvents.RowHeadersVisible = false;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(209)))), ((int)(((byte)(188)))), ((int)(((byte)(161)))));
            dataGridViewCellStyle2.Font = new System.Drawing.Font( "Microsoft Sans Serif", 20F );
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(12)))), ((int)(((byte)(5)))), ((int)(((byte)(49)))));
            dataGridViewCellStyle2.Padding = new System.Windows.Forms.Padding(0, 4, 0, 4);
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(209)))), ((int)(((byte)(188)))), ((int)(((byte)(161)))));
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.Red;
            this.dgwEvents.RowsDefaultCellStyle = dataGridViewCellStyle2;
            this.dgwEvents.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dgwEvents.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgwEvents.Size = new System.Drawing.Size( 1412, 455 );
            this.dgwEvents.TabIndex = 7;
            this.dgwEvents.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler( this.dgwEvents_CellDoubleClick );
            this.dgwEvents.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler( this.dgwEvents_CellFormatting );
            // 
            // clbEvents
            // 
            this.clbEvents.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(209)))), ((int)(((byte)(188)))), ((int)(((byte)(161)))));
            this.clbEvents.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.clbEvents.CheckOnClick = true;
            this.clbEvents.Font = new System.Drawing.Font( "Century Gothic", 15F );
            this.clbEvents.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(39)))), ((int)(((byte)(46)))), ((int)(((byte)(65)))));
            this.clbEvents.FormattingEnabled = true;
            this.clbEvents.Location = new System.Drawing.Point( 944, 83 );
            this.clbEvents.Name = "clbEvents";
            this.clbEvents.Size = new System.Drawing.Size( 443, 135 );
            this.clbEvents.TabIndex = 6;
            // 
            // clbCameras
            // 
            this.clbCameras.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(209)))), ((int)(((byte)(188)))), ((int)(((byte)(161)))));
            this.clbCameras.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.clbCameras.CheckOnClick = true;
            this.clbCameras.Font = new System.Drawing.Font( "Century Gothic", 15F );
            this.clbCameras.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(39)))), ((int)(((byte)(46)))), ((int)(((byte)(65)))));
            this.clbCameras.FormattingEnabled = true;
            this.clbCameras.Location = new System.Drawing.Point( 467, 83 );
            this.clbCameras.Name = "clbCameras";
            this.clbCameras.Size = new System.Drawing.Size( 441, 135 );
            this.clbCameras.Sorted = true;
            this.clbCameras.TabIndex = 5;
            // 
            // tbPlate
            // 
            this.tbPlate._AllowedCharacters = ((System.Collections.Generic.List<char>)(resources.GetObject("tbPlate._AllowedCharacters")));
            this.tbPlate._DeniedCharacters = ((System.Collections.Generic.List<char>)(resources.GetObject("tbPlate._DeniedCharacters")));
            this.tbPlate._LettersAllowed = true;
            this.tbPlate._MaxLength = ((uint)(15u));
            this.tbPlate._NumbersAllowed = true;
            this.tbPlate._SpecialsAllowed = false;
            this.tbPlate.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(227)))), ((int)(((byte)(215)))));
            this.tbPlate.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbPlate.Font = new System.Drawing.Font( "Century Gothic", 15F );
            this.tbPlate.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(39)))), ((int)(((byte)(46)))), ((int)(((byte)(65)))));
            this.tbPlate.Location = new System.Drawing.Point( 231, 48 );
            this.tbPlate.Margin = new System.Windows.Forms.Padding( 4 );
            this.tbPlate.MaxLength = 15;
            this.tbPlate.Name = "tbPlate";
            this.tbPlate.Size = new System.Drawing.Size( 205, 25 );
            this.tbPlate.TabIndex = 0;
            this.tbPlate.Leave += new System.EventHandler( this.tbPlate_Leave );
            this.tbPlate.KeyDown += new System.Windows.Forms.KeyEventHandler( this.tbPlate_KeyDown );
            this.tbPlate.KeyPress += new System.Windows.Forms.KeyPressEventHandler( this.tbPlate_KeyPress );
            // 
            // dtpFromDatetime
            // 
            this.dtpFromDatetime.CalendarFont = new System.Drawing.Font( "Tahoma", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)) );
            this.dtpFromDatetime.CustomFormat = "HH:mm";
            this.dtpFromDatetime.Font = new System.Drawing.Font( "Century Gothic", 12F );
            this.dtpFromDatetime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpFromDatetime.Location = new System.Drawing.Point( 367, 126 );
            this.dtpFromDatetime.Name = "dtpFromDatetime";
            this.dtpFromDatetime.ShowUpDown = true;
            this.dtpFromDatetime.Size = new System.Drawing.Size( 70, 27 );
            this.dtpFromDatetime.TabIndex = 2;
            // 
            // dtpFromDatedate
            // 
            this.dtpFromDatedate.CalendarFont = new System.Drawing.Font( "Tahoma", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)) );
            this.dtpFromDatedate.CustomFormat = "yyyy.MM.dd.";
            this.dtpFromDatedate.Font = new System.Drawing.Font( "Century Gothic", 12F );
            this.dtpFromDatedate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpFromDatedate.Location = new System.Drawing.Point( 228, 126 );
            this.dtpFromDatedate.Name = "dtpFromDatedate";
            this.dtpFromDatedate.Size = new System.Drawing.Size( 123, 27 );
            this.dtpFromDatedate.TabIndex = 1;
            // 
            // dtpToDatetime
            // 
            this.dtpToDatetime.CalendarFont = new System.Drawing.Font( "Tahoma", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)) );
            this.dtpToDatetime.CustomFormat = "HH:mm";
            this.dtpToDatetime.Font = new System.Drawing.Font( "Century Gothic", 12F );
            this.dtpToDatetime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpToDatetime.Location = new System.Drawing.Point( 367, 207 );
            this.dtpToDatetime.Name = "dtpToDatetime";
            this.dtpToDatetime.ShowUpDown = true;
            this.dtpToDatetime.Size = new System.Drawing.Size( 70, 27 );
            this.dtpToDatetime.TabIndex = 4;
            // 
            // dtpToDatedate
            // 
            this.dtpToDatedate.CalendarFont = new System.Drawing.Font( "Tahoma", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)) );
            this.dtpToDatedate.CustomFormat = "yyyy.MM.dd.";
            this.dtpToDatedate.Font = new System.Drawing.Font( "Century Gothic", 12F );
            this.dtpToDatedate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpToDatedate.Location = new System.Drawing.Point( 228, 207 );
            this.dtpToDatedate.Name = "dtpToDatedate";
            this.dtpToDatedate.Size = new System.Drawing.Size( 123, 27 );
            this.dtpToDatedate.TabIndex = 3;
            // 
            // labEventList
            // 
            this.labEventList.AutoSize = true;
            this.labEventList.BackColor = System.Drawing.Color.Transparent;
            this.labEventList.Font = new System.Drawing.Font( "Century Gothic", 15F );
            this.labEventList.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(39)))), ((int)(((byte)(46)))), ((int)(((byte)(65)))));
            this.labEventList.Location = new System.Drawing.Point( 938, 50 );
            this.labEventList.Name = "labEventList";
            this.labEventList.Size = new System.Drawing.Size( 80, 23 );
            this.labEventList.TabIndex = 49;
            this.labEventList.Text = "EVENTS";
            // 
            // cbFrom
            // 
            this.cbFrom.AutoSize = true;
            this.cbFrom.BackColor = System.Drawing.Color.Transparent;
            this.cbFrom.Checked = true;
            this.cbFrom.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbFrom.Font = new System.Drawing.Font( "Century Gothic", 15F );
            this.cbFrom.ForeColor = System.Drawing.Color.White;
            this.cbFrom.Location = new System.Drawing.Point( 46, 126 );
            this.cbFrom.Name = "cbFrom";
            this.cbFrom.Size = new System.Drawing.Size( 90, 27 );
            this.cbFrom.TabIndex = 42;
            this.cbFrom.Text = "FROM:";
            this.cbFrom.UseVisualStyleBackColor = false;
            // 
            // cbTo
            // 
            this.cbTo.AutoSize = true;
            this.cbTo.BackColor = System.Drawing.Color.Transparent;
            this.cbTo.Checked = true;
            this.cbTo.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbTo.Font = new System.Drawing.Font( "Century Gothic", 15F );
            this.cbTo.ForeColor = System.Drawing.Color.White;
            this.cbTo.Location = new System.Drawing.Point( 46, 207 );
            this.cbTo.Name = "cbTo";
            this.cbTo.Size = new System.Drawing.Size( 59, 27 );
            this.cbTo.TabIndex = 43;
            this.cbTo.Text = "TO:";
            this.cbTo.UseVisualStyleBackColor = false;
            // 
            // cbPlate
            // 
            this.cbPlate.AutoSize = true;
            this.cbPlate.BackColor = System.Drawing.Color.Transparent;
            this.cbPlate.Font = new System.Drawing.Font( "Century Gothic", 15F );
            this.cbPlate.ForeColor = System.Drawing.Color.White;
            this.cbPlate.Location = new System.Drawing.Point( 46, 47 );
            this.cbPlate.Name = "cbPlate";
            this.cbPlate.Size = new System.Drawing.Size( 89, 27 );
            this.cbPlate.TabIndex = 41;
            this.cbPlate.Text = "PLATE:";
            this.cbPlate.UseVisualStyleBackColor = false;
            // 
            // labFilters
            // 
            this.labFilters.AutoSize = true;
            this.labFilters.BackColor = System.Drawing.Color.Transparent;
            this.labFilters.Font = new System.Drawing.Font( "Century Gothic", 15F );
            this.labFilters.ForeColor = System.Drawing.Color.White;
            this.labFilters.Location = new System.Drawing.Point( 32, 14 );
            this.labFilters.Name = "labFilters";
            this.labFilters.Size = new System.Drawing.Size( 80, 23 );
            this.labFilters.TabIndex = 39;
            this.labFilters.Text = "FILTERS:";
            // 
            // pnlParking
            // 
            this.pnlParking.BackgroundImage = global::AppStart.Properties.Resources.pnlParking;
            this.pnlParking.Controls.Add( this.labFilters2 );
            this.pnlParking.Controls.Add( this.lblRowCountParking );
            this.pnlParking.Controls.Add( this.lblTotalParking );
            this.pnlParking.Controls.Add( this.cmbStatusParking );
            this.pnlParking.Controls.Add( this.dtpToParkingTime );
            this.pnlParking.Controls.Add( this.dgvParking );
            this.pnlParking.Controls.Add( this.chkStatusParking );
            this.pnlParking.Controls.Add( this.dtpToParkingDate );
            this.pnlParking.Controls.Add( this.dtpFromParkingTime );
            this.pnlParking.Controls.Add( this.dtpFromParkingDate );
            this.pnlParking.Controls.Add( this.chkToParking );
            this.pnlParking.Controls.Add( this.chkFromParking );
            this.pnlParking.Controls.Add( this.chkPlateParking );
            this.pnlParking.Controls.Add( this.txtPlateParking );
            this.pnlParking.Location = new System.Drawing.Point( 9, 81 );
            this.pnlParking.Name = "pnlParking";
            this.pnlParking.Size = new System.Drawing.Size( 1454, 813 );
            this.pnlParking.TabIndex = 38;
            // 
            // labFilters2
            // 
            this.labFilters2.AutoSize = true;
            this.labFilters2.BackColor = System.Drawing.Color.Transparent;
            this.labFilters2.Font = new System.Drawing.Font( "Century Gothic", 15F );
            this.labFilters2.ForeColor = System.Drawing.Color.White;
            this.labFilters2.Location = new System.Drawing.Point( 32, 14 );
            this.labFilters2.Name = "labFilters2";
            this.labFilters2.Size = new System.Drawing.Size( 80, 23 );
            this.labFilters2.TabIndex = 55;
            this.labFilters2.Text = "FILTERS:";
            // 
            // lblRowCountParking
            // 
            this.lblRowCountParking.BackColor = System.Drawing.Color.Transparent;
            this.lblRowCountParking.Font = new System.Drawing.Font( "Century Gothic", 20F );
            this.lblRowCountParking.ForeColor = System.Drawing.Color.White;
            this.lblRowCountParking.Location = new System.Drawing.Point( 1264, 760 );
            this.lblRowCountParking.Name = "lblRowCountParking";
            this.lblRowCountParking.Size = new System.Drawing.Size( 166, 33 );
            this.lblRowCountParking.TabIndex = 54;
            this.lblRowCountParking.Tag = "*";
            this.lblRowCountParking.Text = "0";
            this.lblRowCountParking.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblTotalParking
            // 
            this.lblTotalParking.BackColor = System.Drawing.Color.Transparent;
            this.lblTotalParking.Font = new System.Drawing.Font( "Century Gothic", 20F );
            this.lblTotalParking.ForeColor = System.Drawing.Color.White;
            this.lblTotalParking.Location = new System.Drawing.Point( 501, 760 );
            this.lblTotalParking.Name = "lblTotalParking";
            this.lblTotalParking.Size = new System.Drawing.Size( 757, 33 );
            this.lblTotalParking.TabIndex = 53;
            this.lblTotalParking.Text = "TOTAL:";
            this.lblTotalParking.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmbStatusParking
            // 
            this.cmbStatusParking.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbStatusParking.Font = new System.Drawing.Font( "Century Gothic", 15F );
            this.cmbStatusParking.FormattingEnabled = true;
            this.cmbStatusParking.Location = new System.Drawing.Point( 282, 123 );
            this.cmbStatusParking.Name = "cmbStatusParking";
            this.cmbStatusParking.Size = new System.Drawing.Size( 153, 31 );
            this.cmbStatusParking.TabIndex = 3;
            this.cmbStatusParking.KeyPress += new System.Windows.Forms.KeyPressEventHandler( this.cmbStatusParking_KeyPress );
            // 
            // dtpToParkingTime
            // 
            this.dtpToParkingTime.CalendarFont = new System.Drawing.Font( "Tahoma", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)) );
            this.dtpToParkingTime.CustomFormat = "HH:mm";
            this.dtpToParkingTime.Font = new System.Drawing.Font( "Century Gothic", 12F );
            this.dtpToParkingTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpToParkingTime.Location = new System.Drawing.Point( 821, 126 );
            this.dtpToParkingTime.Name = "dtpToParkingTime";
            this.dtpToParkingTime.ShowUpDown = true;
            this.dtpToParkingTime.Size = new System.Drawing.Size( 72, 27 );
            this.dtpToParkingTime.TabIndex = 9;
            // 
            // dgvParking
            // 
            this.dgvParking.AllowUserToAddRows = false;
            this.dgvParking.AllowUserToDeleteRows = false;
            this.dgvParking.AllowUserToResizeRows = false;
            this.dgvParking.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvParking.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.dgvParking.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(209)))), ((int)(((byte)(188)))), ((int)(((byte)(161)))));
            this.dgvParking.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvParking.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.dgvParking.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(223)))), ((int)(((byte)(208)))), ((int)(((byte)(187)))));
            dataGridViewCellStyle3.Font = new System.Drawing.Font( "Century Gothic", 15F );
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(12)))), ((int)(((byte)(5)))), ((int)(((byte)(49)))));
            dataGridViewCellStyle3.Padding = new System.Windows.Forms.Padding(0, 6, 0, 6);
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvParking.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dgvParking.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvParking.EnableHeadersVisualStyles = false;
            this.dgvParking.Location = new System.Drawing.Point( 17, 202 );
            this.dgvParking.MultiSelect = false;
            this.dgvParking.Name = "dgvParking";
            this.dgvParking.ReadOnly = true;
            this.dgvParking.RowHeadersVisible = false;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(209)))), ((int)(((byte)(188)))), ((int)(((byte)(161)))));
            dataGridViewCellStyle4.Font = new System.Drawing.Font( "Microsoft Sans Serif", 20F );
            dataGridViewCellStyle4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(12)))), ((int)(((byte)(5)))), ((int)(((byte)(49)))));
            dataGridViewCellStyle4.Padding = new System.Windows.Forms.Padding(0, 4, 0, 4);
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(209)))), ((int)(((byte)(188)))), ((int)(((byte)(161)))));
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.Color.Red;
            this.dgvParking.RowsDefaultCellStyle = dataGridViewCellStyle4;
            this.dgvParking.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dgvParking.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvParking.Size = new System.Drawing.Size( 1413, 530 );
            this.dgvParking.TabIndex = 10;
            this.dgvParking.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler( this.dgvParking_CellDoubleClick );
            this.dgvParking.SelectionChanged += new System.EventHandler( this.dgvParking_SelectionChanged );
            // 
            // chkStatusParking
            // 
            this.chkStatusParking.AutoSize = true;
            this.chkStatusParking.BackColor = System.Drawing.Color.Transparent;
            this.chkStatusParking.Checked = true;
            this.chkStatusParking.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkStatusParking.Font = new System.Drawing.Font( "Century Gothic", 15F );
            this.chkStatusParking.ForeColor = System.Drawing.Color.White;
            this.chkStatusParking.Location = new System.Drawing.Point( 46, 126 );
            this.chkStatusParking.Name = "chkStatusParking";
            this.chkStatusParking.Size = new System.Drawing.Size( 98, 27 );
            this.chkStatusParking.TabIndex = 2;
            this.chkStatusParking.Text = "STATUS:";
            this.chkStatusParking.UseVisualStyleBackColor = false;
            // 
            // dtpToParkingDate
            // 
            this.dtpToParkingDate.CalendarFont = new System.Drawing.Font( "Tahoma", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)) );
            this.dtpToParkingDate.CalendarForeColor = System.Drawing.Color.Black;
            this.dtpToParkingDate.CustomFormat = "yyyy.MM.dd.";
            this.dtpToParkingDate.Font = new System.Drawing.Font( "Century Gothic", 12F );
            this.dtpToParkingDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpToParkingDate.Location = new System.Drawing.Point( 681, 126 );
            this.dtpToParkingDate.Name = "dtpToParkingDate";
            this.dtpToParkingDate.Size = new System.Drawing.Size( 124, 27 );
            this.dtpToParkingDate.TabIndex = 8;
            // 
            // dtpFromParkingTime
            // 
            this.dtpFromParkingTime.CalendarFont = new System.Drawing.Font( "Tahoma", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)) );
            this.dtpFromParkingTime.CustomFormat = "HH:mm";
            this.dtpFromParkingTime.Font = new System.Drawing.Font( "Century Gothic", 12F );
            this.dtpFromParkingTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpFromParkingTime.Location = new System.Drawing.Point( 821, 47 );
            this.dtpFromParkingTime.Name = "dtpFromParkingTime";
            this.dtpFromParkingTime.ShowUpDown = true;
            this.dtpFromParkingTime.Size = new System.Drawing.Size( 72, 27 );
            this.dtpFromParkingTime.TabIndex = 6;
            // 
            // dtpFromParkingDate
            // 
            this.dtpFromParkingDate.CalendarFont = new System.Drawing.Font( "Tahoma", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)) );
            this.dtpFromParkingDate.CustomFormat = "yyyy.MM.dd.";
            this.dtpFromParkingDate.Font = new System.Drawing.Font( "Century Gothic", 12F );
            this.dtpFromParkingDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpFromParkingDate.Location = new System.Drawing.Point( 681, 47 );
            this.dtpFromParkingDate.Name = "dtpFromParkingDate";
            this.dtpFromParkingDate.Size = new System.Drawing.Size( 124, 27 );
            this.dtpFromParkingDate.TabIndex = 5;
            // 
            // chkToParking
            // 
            this.chkToParking.AutoSize = true;
            this.chkToParking.BackColor = System.Drawing.Color.Transparent;
            this.chkToParking.Checked = true;
            this.chkToParking.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkToParking.Font = new System.Drawing.Font( "Century Gothic", 15F );
            this.chkToParking.ForeColor = System.Drawing.Color.White;
            this.chkToParking.Location = new System.Drawing.Point( 474, 123 );
            this.chkToParking.Name = "chkToParking";
            this.chkToParking.Size = new System.Drawing.Size( 59, 27 );
            this.chkToParking.TabIndex = 7;
            this.chkToParking.Text = "TO:";
            this.chkToParking.UseVisualStyleBackColor = false;
            // 
            // chkFromParking
            // 
            this.chkFromParking.AutoSize = true;
            this.chkFromParking.BackColor = System.Drawing.Color.Transparent;
            this.chkFromParking.Checked = true;
            this.chkFromParking.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkFromParking.Font = new System.Drawing.Font( "Century Gothic", 15F );
            this.chkFromParking.ForeColor = System.Drawing.Color.White;
            this.chkFromParking.Location = new System.Drawing.Point( 474, 47 );
            this.chkFromParking.Name = "chkFromParking";
            this.chkFromParking.Size = new System.Drawing.Size( 90, 27 );
            this.chkFromParking.TabIndex = 4;
            this.chkFromParking.Text = "FROM:";
            this.chkFromParking.UseVisualStyleBackColor = false;
            // 
            // chkPlateParking
            // 
            this.chkPlateParking.AutoSize = true;
            this.chkPlateParking.BackColor = System.Drawing.Color.Transparent;
            this.chkPlateParking.Font = new System.Drawing.Font( "Century Gothic", 15F );
            this.chkPlateParking.ForeColor = System.Drawing.Color.White;
            this.chkPlateParking.Location = new System.Drawing.Point( 46, 47 );
            this.chkPlateParking.Name = "chkPlateParking";
            this.chkPlateParking.Size = new System.Drawing.Size( 89, 27 );
            this.chkPlateParking.TabIndex = 0;
            this.chkPlateParking.Text = "PLATE:";
            this.chkPlateParking.UseVisualStyleBackColor = false;
            // 
            // txtPlateParking
            // 
            this.txtPlateParking._AllowedCharacters = ((System.Collections.Generic.List<char>)(resources.GetObject("txtPlateParking._AllowedCharacters")));
            this.txtPlateParking._DeniedCharacters = ((System.Collections.Generic.List<char>)(resources.GetObject("txtPlateParking._DeniedCharacters")));
            this.txtPlateParking._LettersAllowed = true;
            this.txtPlateParking._MaxLength = ((uint)(15u));
            this.txtPlateParking._NumbersAllowed = true;
            this.txtPlateParking._SpecialsAllowed = false;
            this.txtPlateParking.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(227)))), ((int)(((byte)(215)))));
            this.txtPlateParking.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtPlateParking.Font = new System.Drawing.Font( "Century Gothic", 15F );
            this.txtPlateParking.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(39)))), ((int)(((byte)(46)))), ((int)(((byte)(65)))));
            this.txtPlateParking.Location = new System.Drawing.Point( 289, 49 );
            this.txtPlateParking.Margin = new System.Windows.Forms.Padding( 4 );
            this.txtPlateParking.MaxLength = 15;
            this.txtPlateParking.Name = "txtPlateParking";
            this.txtPlateParking.Size = new System.Drawing.Size( 141, 25 );
            this.txtPlateParking.TabIndex = 1;
            this.txtPlateParking.KeyPress += new System.Windows.Forms.KeyPressEventHandler( this.txtPlateParking_KeyPress );
            // 
            // btnRefresh
            // 
            this.btnRefresh.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(149)))), ((int)(((byte)(168)))), ((int)(((byte)(119)))));
            this.btnRefresh.CaptionPadding = 10;
            this.btnRefresh.DisabledImage = global::AppStart.Properties.Resources._01_inactive;
            this.btnRefresh.ForeColor = System.Drawing.Color.White;
            this.btnRefresh.Location = new System.Drawing.Point( 1580, 80 );
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size( 278, 108 );
            this.btnRefresh.TabIndex = 0;
            this.btnRefresh.Click += new System.EventHandler( this.btnRefresh_Click );
            // 
            // btnExport
            // 
            this.btnExport.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(63)))), ((int)(((byte)(123)))));
            this.btnExport.CaptionPadding = 10;
            this.btnExport.DisabledImage = global::AppStart.Properties.Resources._06_inactive;
            this.btnExport.ForeColor = System.Drawing.Color.White;
            this.btnExport.Location = new System.Drawing.Point( 1580, 893 );
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size( 278, 108 );
            this.btnExport.TabIndex = 5;
            this.btnExport.Click += new System.EventHandler( this.btnExport_Click );
            // 
            // panel1
            // 
            this.panel1.BackgroundImage = Properties.Resources._05_inactive;
            this.panel1.Location = new System.Drawing.Point( 1580, 778 );
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size( 278, 108 );
            this.panel1.TabIndex = 4;
            // 
            // panel2
            // 
            this.panel2.BackgroundImage = Properties.Resources._04_inactive;
            this.panel2.Location = new System.Drawing.Point( 1580, 425 );
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size( 278, 108 );
            this.panel2.TabIndex = 3;
            // 
            // btnLeadOutParking
            // 
            this.btnLeadOutParking.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(159)))), ((int)(((byte)(99)))), ((int)(((byte)(28)))));
            this.btnLeadOutParking.CaptionPadding = 10;
            this.btnLeadOutParking.DisabledImage = global::AppStart.Properties.Resources._03_inactive;
            this.btnLeadOutParking.Enabled = false;
            this.btnLeadOutParking.ForeColor = System.Drawing.Color.White;
            this.btnLeadOutParking.Location = new System.Drawing.Point( 1580, 310 );
            this.btnLeadOutParking.Name = "btnLeadOutParking";
            this.btnLeadOutParking.Size = new System.Drawing.Size( 278, 108 );
            this.btnLeadOutParking.TabIndex = 2;
            this.btnLeadOutParking.Click += new System.EventHandler( this.btnLeadOutParking_Click );
            // 
            // btnNewParking
            // 
            this.btnNewParking.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(81)))), ((int)(((byte)(96)))), ((int)(((byte)(143)))));
            this.btnNewParking.CaptionPadding = 10;
            this.btnNewParking.DisabledImage = global::AppStart.Properties.Resources._02_inactive;
            this.btnNewParking.Enabled = false;
            this.btnNewParking.ForeColor = System.Drawing.Color.White;
            this.btnNewParking.Location = new System.Drawing.Point( 1580, 195 );
            this.btnNewParking.Name = "btnNewParking";
            this.btnNewParking.Size = new System.Drawing.Size( 278, 108 );
            this.btnNewParking.TabIndex = 1;
            this.btnNewParking.Click += new System.EventHandler( this.btnNewParking_Click );
            // 
            //saveFileDialog1
            //
            saveFileDialog1.Filter = "CSV files|*.csv|All files|*.*";
            //
            //pbExport
            //
            pbExport.Location = new System.Drawing.Point( 1580, 735 );
            pbExport.Name = "pbExport";
            pbExport.Size = new System.Drawing.Size(278,23);
            pbExport.TabIndex = 54;
            pbExport.Visible = false;
            // 
            // frm2Reports
            // 
            this.BackgroundImage = global::AppStart.Properties.Resources.frm2Main;
            this.ClientSize = new System.Drawing.Size(1920,1080);
            this.Controls.Add( this.pbExport);
            this.Controls.Add( this.panel2 );
            this.Controls.Add( this.panel1 );
            this.Controls.Add( this.btnExport );
            this.Controls.Add( this.pnlReports );
            this.Controls.Add( this.btnRefresh );
            this.Controls.Add( this.btnNewParking );
            this.Controls.Add( this.btnLeadOutParking );
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frm2Reports";
            this.Load += new System.EventHandler( this.frmReports_Load );
            this.VisibleChanged += new System.EventHandler( this.frmReports_VisibleChanged );
            this.pnlReports.ResumeLayout( false );
            this.pnlReports.PerformLayout();
            this.pnlEvents.ResumeLayout( false );
            this.pnlEvents.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgwEvents)).EndInit();
            this.pnlParking.ResumeLayout( false );
            this.pnlParking.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvParking)).EndInit();
            this.ResumeLayout( false );

        }
        #endregion

        /// <summary>
        /// Initialize form
        /// </summary>
        public frm2Reports()
        {       
            // Creates the controls first, because every later line touches them. It then turns on
            // user painting with double buffering, sets the button captions in code, and, when
            // cCommons.FullHD is false, positions and sizes every control again for a smaller
            // screen.
            cLog.DebugLog("frm2Reports.frm2Reports()");
            InitializeComponent();
            this.SetStyle(ControlStyles.UserPaint | 
                          ControlStyles.AllPaintingInWmPaint |
                          ControlStyles.DoubleBuffer,
                          true);
            // pnlEvents was added to pnlReports before pnlParking, so it starts in front of the
            // parking panel, which has the same location and size. This value matches that
            // starting state, so the first click on the EVENTS label does nothing.
            _currentPanel = pnlEvents;
            btnRefresh.Caption.Text = "SEARCH";
            btnNewParking.Caption.Text = "NEW";
            btnLeadOutParking.Caption.Text = "LEAD OUT";
            btnExport.Caption.Text = "EXPORT"; 
            // The smaller layout shrinks sizes by roughly 0.71. For example, pnlReports goes from
            // 1471x921 to 1044x654, and each side button goes from 278x108 to 198x78. Fonts drop
            // from 15F to 12F or 10F, and the date pickers drop to 7F.
            if (!cCommons.FullHD)
            {
               BackgroundImage = (Bitmap)cCommons.rmAppStart.GetObject("frm2Main_hdready");
               // The designer's cell styles were locals of InitializeComponent, so new style
               // objects are built here and assigned to the grids. They keep the designer's colors
               // and padding, but header fonts drop to 12F and row fonts from 20F to 12F.
               System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
               System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
               System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
               System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
               pnlReports.BackgroundImage = global::AppStart.Properties.Resources.frm2Reports_hdready;
               pnlReports.Location = new System.Drawing.Point(72,55);
               pnlReports.Size = new System.Drawing.Size(1044,654);
               

               labParking.Font = new System.Drawing.Font("Century Gothic", 12F);
               labParking.Location = new System.Drawing.Point(178,30);
               labParking.Size = new System.Drawing.Size(82,21);

               labEvents.Font = new System.Drawing.Font("Century Gothic", 12F);
               labEvents.Location = new System.Drawing.Point(18, 30);
               labEvents.Size = new System.Drawing.Size(67, 21);

               pnlEvents.BackgroundImage = global::AppStart.Properties.Resources.pnlEvents_hdready;
               // Stretch makes the smaller background image fill the resized panel instead of
               // being tiled or clipped.
               pnlEvents.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
               pnlEvents.Location = new System.Drawing.Point(6, 57);
               pnlEvents.Size = new System.Drawing.Size(1033, 578);

               labCameraList.Font = new System.Drawing.Font("Century Gothic", 12F);
               labCameraList.Location = new System.Drawing.Point(328, 34);
               labCameraList.Size = new System.Drawing.Size(91, 21);

               cbShowDeletedCamera.Font = new System.Drawing.Font("Century Gothic", 10F);
               cbShowDeletedCamera.Location = new System.Drawing.Point(410, 33);
               cbShowDeletedCamera.Size = new System.Drawing.Size(238, 25);
              
               lblRowCount.Font = new System.Drawing.Font("Century Gothic", 12F);
               lblRowCount.Location = new System.Drawing.Point(907, 526);
               lblRowCount.Size = new System.Drawing.Size(112, 33);
            
               lblTotal.Font = new System.Drawing.Font("Century Gothic", 12F);
               lblTotal.Location = new System.Drawing.Point(144, 526);
               lblTotal.Size = new System.Drawing.Size(757, 33);
              
               dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
               dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(223)))), ((int)(((byte)(208)))), ((int)(((byte)(187)))));
               dataGridViewCellStyle1.Font = new System.Drawing.Font("Century Gothic", 12F);
               dataGridViewCellStyle1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(12)))), ((int)(((byte)(5)))), ((int)(((byte)(49)))));
               dataGridViewCellStyle1.Padding = new System.Windows.Forms.Padding(0,6,0,6);
               dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
               dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
               dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
               this.dgwEvents.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
               // The grid's top edge moves up from 278 to 199, so it stays under the smaller
               // filter area.
               this.dgwEvents.Location = new System.Drawing.Point(12, 199);
               
               dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(209)))), ((int)(((byte)(188)))), ((int)(((byte)(161)))));
               dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
               dataGridViewCellStyle2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(12)))), ((int)(((byte)(5)))), ((int)(((byte)(49)))));
               dataGridViewCellStyle2.Padding = new System.Windows.Forms.Padding(0,4,0,4);
               dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(209)))), ((int)(((byte)(188)))), ((int)(((byte)(161)))));
               dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.Red;
               this.dgwEvents.RowsDefaultCellStyle = dataGridViewCellStyle2;
               this.dgwEvents.Size = new System.Drawing.Size(1005, 322);
             
               clbEvents.Font = new System.Drawing.Font("Century Gothic", 10F);
               clbEvents.Location = new System.Drawing.Point(669, 61);
               clbEvents.Size = new System.Drawing.Size(314, 95);

               clbCameras.Font = new System.Drawing.Font("Century Gothic", 10F);
               clbCameras.Location = new System.Drawing.Point(333, 61);
               clbCameras.Size = new System.Drawing.Size(313, 95);

               tbPlate.Font = new System.Drawing.Font("Century Gothic", 10F);
               tbPlate.Location = new System.Drawing.Point(163, 35);
               tbPlate.Size = new System.Drawing.Size(148, 17);

               dtpFromDatetime.Font = new System.Drawing.Font("Century Gothic", 7F);
               dtpFromDatetime.Location = new System.Drawing.Point(261, 89);
               dtpFromDatetime.Size = new System.Drawing.Size(49, 19);

               dtpFromDatedate.Font = new System.Drawing.Font("Century Gothic", 7F);
               dtpFromDatedate.Location = new System.Drawing.Point(163, 89);
               dtpFromDatedate.Size = new System.Drawing.Size(86, 19);

               dtpToDatetime.Font = new System.Drawing.Font("Century Gothic", 7F);
               dtpToDatetime.Location = new System.Drawing.Point(261, 147);
               dtpToDatetime.Size = new System.Drawing.Size(47, 19);

               dtpToDatedate.Font = new System.Drawing.Font("Century Gothic", 7F);
               dtpToDatedate.Location = new System.Drawing.Point(163, 147);
               dtpToDatedate.Size = new System.Drawing.Size(86, 19);

               labEventList.Font = new System.Drawing.Font("Century Gothic", 12F);
               labEventList.Location = new System.Drawing.Point(667, 34);
               labEventList.Size = new System.Drawing.Size(67, 21);

               cbFrom.Font = new System.Drawing.Font("Century Gothic", 10F);
               cbFrom.Location = new System.Drawing.Point(34, 88);
               cbFrom.Size = new System.Drawing.Size(73, 23);

               cbTo.Font = new System.Drawing.Font("Century Gothic", 10F);
               cbTo.Location = new System.Drawing.Point(34, 146);
               cbTo.Size = new System.Drawing.Size(49, 23);
               
               cbPlate.Font = new System.Drawing.Font("Century Gothic", 10F);
               cbPlate.Location = new System.Drawing.Point(34, 34);
               cbPlate.Size = new System.Drawing.Size(68, 23);
               
               pnlParking.BackgroundImage = global::AppStart.Properties.Resources.pnlParking_hdready;
               pnlParking.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
               pnlParking.Location = new System.Drawing.Point(6, 57);
               pnlParking.Size = new System.Drawing.Size(1033, 578);

               lblRowCountParking.Font = new System.Drawing.Font("Century Gothic", 12F);
               lblRowCountParking.Location = new System.Drawing.Point(897, 526);
               lblRowCountParking.Size = new System.Drawing.Size(122, 33);
            
               lblTotalParking.Font = new System.Drawing.Font("Century Gothic", 12F);
               lblTotalParking.Location = new System.Drawing.Point(234, 526);
               lblTotalParking.Size = new System.Drawing.Size(657, 33);
              
               cmbStatusParking.Font = new System.Drawing.Font("Century Gothic", 10F);
               cmbStatusParking.Location = new System.Drawing.Point(199, 85);
               cmbStatusParking.Size = new System.Drawing.Size(111, 25);

               dtpToParkingTime.Font = new System.Drawing.Font("Century Gothic", 7F);
               dtpToParkingTime.Location = new System.Drawing.Point(584, 90);
               dtpToParkingTime.Size = new System.Drawing.Size(49, 19);

               dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
               dataGridViewCellStyle3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(223)))), ((int)(((byte)(208)))), ((int)(((byte)(187)))));
               dataGridViewCellStyle3.Font = new System.Drawing.Font("Century Gothic", 12F);
               dataGridViewCellStyle3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(12)))), ((int)(((byte)(5)))), ((int)(((byte)(49)))));
               dataGridViewCellStyle3.Padding = new System.Windows.Forms.Padding(0,6,0,6);
               dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
               dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
               dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
               this.dgvParking.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle3;
               this.dgvParking.Location = new System.Drawing.Point(10, 145);
               
               dataGridViewCellStyle4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(209)))), ((int)(((byte)(188)))), ((int)(((byte)(161)))));
               dataGridViewCellStyle4.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
               dataGridViewCellStyle4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(12)))), ((int)(((byte)(5)))), ((int)(((byte)(49)))));
               dataGridViewCellStyle4.Padding = new System.Windows.Forms.Padding(0,4,0,4);
               dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(209)))), ((int)(((byte)(188)))), ((int)(((byte)(161)))));
               dataGridViewCellStyle4.SelectionForeColor = System.Drawing.Color.Red;
               this.dgvParking.RowsDefaultCellStyle = dataGridViewCellStyle4;
               this.dgvParking.Size = new System.Drawing.Size(1007,376);
             
               chkStatusParking.Font = new System.Drawing.Font("Century Gothic", 10F);
               chkStatusParking.Location = new System.Drawing.Point(35,86);
               chkStatusParking.Size = new System.Drawing.Size(74, 23);

               dtpToParkingDate.Font = new System.Drawing.Font("Century Gothic", 7F);
               dtpToParkingDate.Location = new System.Drawing.Point(484,90);
               dtpToParkingDate.Size = new System.Drawing.Size(88, 19);

               dtpFromParkingTime.Font = new System.Drawing.Font("Century Gothic", 7F);
               dtpFromParkingTime.Location = new System.Drawing.Point(584, 33);
               dtpFromParkingTime.Size = new System.Drawing.Size(49, 19);

               dtpFromParkingDate.Font = new System.Drawing.Font("Century Gothic", 7F);
               dtpFromParkingDate.Location = new System.Drawing.Point(484, 33);
               dtpFromParkingDate.Size = new System.Drawing.Size(88, 19);

               chkToParking.Font = new System.Drawing.Font("Century Gothic", 10F);
               chkToParking.Location = new System.Drawing.Point(318, 86);
               chkToParking.Size = new System.Drawing.Size(49, 23);

               chkFromParking.Font = new System.Drawing.Font("Century Gothic", 10F);
               chkFromParking.Location = new System.Drawing.Point(318, 34);
               chkFromParking.Size = new System.Drawing.Size(73, 23);
               
               labFilters.Font = new System.Drawing.Font("Century Gothic", 10F);
               labFilters.Location = new System.Drawing.Point(24, 9);

               labFilters2.Font = new System.Drawing.Font("Century Gothic", 10F);
               labFilters2.Location = new System.Drawing.Point(24, 9);
               
               chkPlateParking.Font = new System.Drawing.Font("Century Gothic", 10F);
               chkPlateParking.Location = new System.Drawing.Point(35, 33);
               chkPlateParking.Size = new System.Drawing.Size(68, 23);
               
               txtPlateParking.Font = new System.Drawing.Font("Century Gothic", 10F);
               txtPlateParking.Location = new System.Drawing.Point(205, 35);
               txtPlateParking.Size = new System.Drawing.Size(100, 17);

               // The caption padding is halved to match the smaller button, and the caption fonts
               // are reduced to 14F at the end of this branch.
               this.btnRefresh.CaptionPadding = 5;
               this.btnRefresh.Location = new System.Drawing.Point(1123, 55 );
               this.btnRefresh.Size = new System.Drawing.Size( 198, 78 );
               
               this.btnExport.CaptionPadding = 5;
               this.btnExport.Location = new System.Drawing.Point(1122, 633 );
               this.btnExport.Size = new System.Drawing.Size( 198, 78 );
               
               this.panel1.Location = new System.Drawing.Point(1123, 550 );
               this.panel1.Size = new System.Drawing.Size( 198, 78 );
               
               this.panel2.Location = new System.Drawing.Point(1123, 304 );
               this.panel2.Size = new System.Drawing.Size( 198, 78 );
               
               this.btnLeadOutParking.CaptionPadding = 5;
               this.btnLeadOutParking.Location = new System.Drawing.Point(1123, 221 );
               this.btnLeadOutParking.Size = new System.Drawing.Size( 198, 78 );
               
               this.btnNewParking.CaptionPadding = 5;
               this.btnNewParking.Location = new System.Drawing.Point(1123, 138 );
               this.btnNewParking.Size = new System.Drawing.Size( 198, 78 );

               pbExport.Location = new System.Drawing.Point(1123, 512);
               pbExport.Size = new System.Drawing.Size(197,23);

               this.btnRefresh.Caption.Font = new System.Drawing.Font( "Century Gothic", 14F );
               this.btnNewParking.Caption.Font = new System.Drawing.Font( "Century Gothic", 14F );
               this.btnLeadOutParking.Caption.Font = new System.Drawing.Font( "Century Gothic", 14F );
               this.btnExport.Caption.Font = new System.Drawing.Font( "Century Gothic", 14F );


            } else {
               // In full HD the designer's background image is replaced by the "frm2Main" bitmap
               // from cCommons.rmAppStart; the designer layout is otherwise kept.
               this.BackgroundImage = (Bitmap)cCommons.rmAppStart.GetObject("frm2Main");
            }
        }

        /// <summary>
        /// Switches to the event panel, turning the clicked label white and the other one grey. The
        /// guard skips the work when the event panel is already active.
        /// </summary>
        private void labEvents_Click( object sender, EventArgs e )
            {
            if (_currentPanel != pnlEvents)
                {
                _currentPanel = pnlEvents;
                this.labEvents.ForeColor = System.Drawing.Color.White;
                this.labParking.ForeColor = System.Drawing.Color.FromArgb(141, 147, 143);
                pnlEvents.BringToFront();
                // New and Lead out work only on parking records, so they are disabled while events
                // are shown.
                btnNewParking.Enabled = btnLeadOutParking.Enabled = false;
                }
            }

        /// <summary>
        /// Mirror of labEvents_Click: it brings the parking panel forward and swaps the label
        /// colors.
        /// </summary>
        private void labParking_Click( object sender, EventArgs e )
            {
            if (_currentPanel != pnlParking)
                {
                _currentPanel = pnlParking;
                this.labEvents.ForeColor = System.Drawing.Color.FromArgb(141, 147, 143);
                this.labParking.ForeColor = System.Drawing.Color.White;
                pnlParking.BringToFront();
                // Lead out is switched on here whatever the selected row is.
                // dgvParking_SelectionChanged sets it again when the selection changes, and
                // btnLeadOutParking_Click itself returns when no open stay is selected.
                btnNewParking.Enabled = btnLeadOutParking.Enabled = true;
                }
            }

        /// <summary>
        /// List language text items
        /// </summary>
        protected override void AddLangItems()
            {
            // Pairs each key that the form later reads with one-argument Language.GetControlText
            // calls with its English text.
            cLog.DebugLog("frm2Reports.AddLangItems()");
            Language.GetControlText( "frm2Reports.Datagrid.EventTypeHeader", "EVENT TYPE" );
            Language.GetControlText( "frm2Reports.Datagrid.PermissionHeader", "PERMISSION" );
            Language.GetControlText( "frm2Reports.Datagrid.SpotHeader", "CAMERA"); 
            Language.GetControlText( "frm2Reports.Datagrid.DateHeader", "DATE" ); 
            Language.GetControlText( "frm2Reports.Datagrid.FrontPlateHeader", "FRONT PLATE" ); 
            Language.GetControlText( "frm2Reports.Datagrid.RecognizedPlateHeader", "RECOGNIZED" ); 
            Language.GetControlText( "frm2Reports.Datagrid.NoteHeader", "NOTE" ); 
            Language.GetControlText( "frm2Reports.Datagrid.OwnerHeader", "OWNER" ); 
            // These two texts and "frm2Reports.btnLeadOutParking.labCaption" are both the items of
            // cmbStatusParking and the values UpdateDatagridParkings compares against. The three
            // must stay distinct, or a later branch there can never be chosen.
            Language.GetControlText( "frm2Reports.cmbSpot.In", "IN"); 
            Language.GetControlText( "frm2Reports.cmbSpot.Out", "OUT"); 
            Language.GetControlText( "frm2Reports.cmbSpot.NotDefined", "NOT DEFINED"); 
            Language.GetControlText( "frm2Reports.MsgExportSucceded", "Events export completed successfully!");
            
            Language.GetControlText( "frm2Reports.DatagridParking.PlateHeader", "PLATENUMBER" );
            Language.GetControlText( "frm2Reports.DatagridParking.TimeInHeader", "ARRIVE" );
            Language.GetControlText( "frm2Reports.DatagridParking.TimeOutHeader", "DEPARTURE" );
            Language.GetControlText( "frm2Reports.DatagridParking.TimespentInHeader", "TIME SPENT IN" );
            Language.GetControlText( "frm2Reports.DatagridParking.ParkingFeeHeader", "PARKING FEE" );
            Language.GetControlText( "frm2Reports.btnRefreshParking", "SEARCH");
            Language.GetControlText( "frm2Reports.btnExportParking", "EXPORT");
            Language.GetControlText( "frm2Reports.MsgExportError", "An error occured while exporting! ");
            // The {0} placeholder receives the row count from the count query, formatted with
            // string.Format in both update methods.
            Language.GetControlText("frm2Reports.TooMuchRowsFormat", "In case of the set conditions, too many events would be selected ({0} pieces). Please narrow your search criteria!");
            Language.GetControlText("frm2Reports.btnLeadOutParking.labCaption", "LEAD OUT");
            Language.GetControlText("frm2Reports.NoResult", "No record matches the filters!");
            // btnExport_Click shows these texts with Yes/No/Cancel buttons, where Yes exports the
            // grid's rows and No exports the whole table. It replaces any literal
            // backslash-r-backslash-n in the text with a real line break.
            Language.GetControlText("frm2Reports.SpecifyExportMsgEvents", "Export the events shown (Current) or every event (All)?");
            Language.GetControlText("frm2Reports.SpecifyExportMsgParking", "Export the parkings shown (Current) or every parking (All)?");
            Language.GetControlText("frm2Reports.EventParkingUpdateFailed", "Failed to save the event or its parking!");
            Language.GetControlText("frm2Reports.FailPrepareEvent", "Failed to prepare the event list");
            Language.GetControlText("frm2Reports.FailPrepareParking", "Failed to prepare the parking list");
            Language.GetControlText("frm2Reports.FailQueryEvents", "Failed to query the events");
            Language.GetControlText("frm2Reports.FailQueryParkings", "Failed to query the parkings");
            Language.GetControlText("frm2Reports.FailReadRecNum", "Failed to count the records");
            Language.GetControlText("frm2Reports.FailResetCamList", "Failed to list the cameras");
            }

        #region Eseménylistás nézet Események fül
        /// <summary>
        /// Reports form load
        /// </summary>
        private void frmReports_Load( object sender, EventArgs e )
        {
           // Prepares both grids before the first search. Each block runs its base query in a way
           // that returns no rows, binds the empty table so the grid generates columns, and then
           // sets headers, visibility and widths. The blocks are separate try statements, so a
           // failure in the event grid does not stop the parking grid from being set up.
           // ResetFilters runs after both, whatever their outcome.
           cLog.DebugLog("frm2Reports.frmReports_Load()");
           Exception ex = null;
           string sSql = string.Empty;

           try
           {
              // "1 = 2" is never true, so the query returns the full column list with no rows.
              sSql = QUERYBASE_EVENT + " where 1 = 2 "; //előkészítés: mezők bevétele
              DataTable dt = null;
              if (CDBInterface.ExecSQLCommandToDataTable( sSql, out dt, out ex ))
              {
                 dgwEvents.DataSource = dt;
                 // Indexes 0, 4, 5, 9, 11, 12 and 13 follow QUERYBASE_EVENT's order: evn_ID,
                 // per_ID, usr_ID, the modification date, file name, type code and spt_ID. They
                 // are hidden but kept in the table, because the double-click, navigation and
                 // formatting handlers read them.
                 dgwEvents.Columns[0].Visible = false;

                 dgwEvents.Columns[1].HeaderText = Language.GetControlText("frm2Reports.Datagrid.DateHeader");
                 dgwEvents.Columns[1].DefaultCellStyle.Format = "yyyy.MM.dd. HH:mm:ss";

                 dgwEvents.Columns[2].HeaderText = Language.GetControlText("frm2Reports.Datagrid.SpotHeader");
                 dgwEvents.Columns[3].HeaderText = Language.GetControlText("frm2Reports.Datagrid.EventTypeHeader");
                 dgwEvents.Columns[4].Visible = false;
                 dgwEvents.Columns[5].Visible = false;
                 dgwEvents.Columns[6].HeaderText = Language.GetControlText("frm2Reports.Datagrid.FrontPlateHeader");
                 dgwEvents.Columns[7].HeaderText = Language.GetControlText("frm2Reports.Datagrid.RecognizedPlateHeader");
                 dgwEvents.Columns[8].HeaderText = Language.GetControlText("frm2Reports.Datagrid.OwnerHeader");

                 dgwEvents.Columns[9].Visible = false;
                 dgwEvents.Columns[10].HeaderText = Language.GetControlText("frm2Reports.Datagrid.NoteHeader");
                 dgwEvents.Columns[11].Visible = false;
                 dgwEvents.Columns[12].Visible = false;
                 dgwEvents.Columns[13].Visible = false;
                 // Columns["name"].Index looks up the position by name, so these later columns
                 // stay correct even if the select list grows in front of them.
                 dgwEvents.Columns[dgwEvents.Columns["per_CarType"].Index].Visible = false;
                 dgwEvents.Columns[dgwEvents.Columns["per_CarColor"].Index].Visible = false;
                 dgwEvents.Columns[dgwEvents.Columns["per_From"].Index].Visible = false;
                 dgwEvents.Columns[dgwEvents.Columns["per_To"].Index].Visible = false;
                 dgwEvents.Columns[dgwEvents.Columns["usr_Name"].Index].Visible = false;
                 dgwEvents.Columns[dgwEvents.Columns["per_Type"].Index].Visible = false;

                 // In Fill mode the visible columns share the width in proportion to FillWeight.
                 // The seven weights add up to 100, so the date column gets about 20 percent of
                 // the grid width and the note column about 10 percent.
                 dgwEvents.Columns[1].FillWeight = 20f;
                 dgwEvents.Columns[2].FillWeight = 15f;
                 dgwEvents.Columns[3].FillWeight = 15f;
                 dgwEvents.Columns[6].FillWeight = 10f;
                 dgwEvents.Columns[7].FillWeight = 10f;
                 dgwEvents.Columns[8].FillWeight = 20f;
                 dgwEvents.Columns[10].FillWeight = 10f;
              }
              else
              {
                 // The user sees the localized text, while the log receives a fixed English
                 // message with the database exception appended when one was returned.
                 string sMessage = String.Format("{0}! ", Language.GetControlText("frm2Reports.FailPrepareEvent"));

                 frmMessageBox.Show(this, sMessage, frmMessageBoxButtons.Ok);
                 sMessage = "Failed to prepare event data!";
                 if (ex != null) sMessage = sMessage + "(" + ex.Message + ")";
                 cLog.AddToLog(sMessage, eVC_LogLevel.Err);
              }
           }
           catch (Exception exc)
           {
              frmMessageBox.Show(this, Language.GetControlText("frm2Reports.FailPrepareEvent") + "!", frmMessageBoxButtons.Ok);
              string sMessage = string.Format("{0}! {1}", "Failed to prepare event data", exc.Message);
              cLog.AddToLog(sMessage, eVC_LogLevel.Err);
           }
           
           //PARKOLÓ
           try
           {
              // Same empty-schema trick for the parking grid. Columns are addressed by name here,
              // except the width set below.
              sSql = QUERYBASE_PARKING + " where 1 = 2 "; //előkészítés: mezők bevétele

              DataTable dt;
              if (CDBInterface.ExecSQLCommandToDataTable( sSql, out dt, out ex ))
              {
                 dgvParking.DataSource = dt;
                 dgvParking.Columns[dgvParking.Columns["prk_ID"].Index].Visible = false;
                 dgvParking.Columns[dgvParking.Columns["prk_EventIn"].Index].Visible = false;
                 dgvParking.Columns[dgvParking.Columns["prk_PlateNumber"].Index].HeaderText = Language.GetControlText("frm2Reports.DatagridParking.PlateHeader");
                 dgvParking.Columns[dgvParking.Columns["prk_TimeIN"].Index].HeaderText = Language.GetControlText("frm2Reports.DatagridParking.TimeInHeader");
                 dgvParking.Columns[dgvParking.Columns["prk_TimeOut"].Index].HeaderText = Language.GetControlText("frm2Reports.DatagridParking.TimeOutHeader");
                 dgvParking.Columns[dgvParking.Columns["prk_TimeSpentIN"].Index].HeaderText = Language.GetControlText("frm2Reports.DatagridParking.TimespentInHeader");
                 dgvParking.Columns[dgvParking.Columns["prk_ParkingFee"].Index].HeaderText = Language.GetControlText("frm2Reports.DatagridParking.ParkingFeeHeader");
                 // Index 1 is prk_PlateNumber in QUERYBASE_PARKING's order.
                 dgvParking.Columns[1].Width = 170;
              }
              else
              {
                 frmMessageBox.Show(this, Language.GetControlText("frm2Reports.FailPrepareParking") + "!", frmMessageBoxButtons.Ok);
                 string sMessage = "Failed to prepare parking events!";
                 if (ex != null) sMessage = sMessage + " (" + ex.Message + ")";
                 cLog.AddToLog(sMessage, eVC_LogLevel.Err);
              }
           }
           catch (Exception exc)
           {
              frmMessageBox.Show(this, Language.GetControlText("frm2Reports.FailPrepareParking") + "!", frmMessageBoxButtons.Ok);
              string sMessage = string.Format("{0}! {1}", "Failed to prepare parking events", exc.Message);
              cLog.AddToLog(sMessage, eVC_LogLevel.Err);
           }

           // Fills the date pickers, the status combo and the camera and event type lists that the
           // searches read.
           ResetFilters();
        }

        //Reports form visible status changed
        private void frmReports_VisibleChanged( object sender, EventArgs e )
        {
           // Runs on both showing and hiding, so any filter the user set is lost when the form is
           // hidden and shown again, and the camera and event type lists are re-read each time.
           ResetFilters();
        }

        //SQL szöveg literálhoz: az aposztrófok duplázása
        private static string SqlEscape( string value )
           {
           // Doubles each apostrophe so the value can sit inside a single-quoted SQL literal; for
           // example O'NEIL becomes O''NEIL. A null input is returned as null, which string
           // concatenation then treats as empty. Numeric IDs are joined into the SQL text
           // directly, without this call.
           return value == null ? value : value.Replace( "'", "''" );
           }

        /// <summary>
        /// Maps the configured language name in cParameterWrapper.Language to its lng_Code through
        /// tblLanguage, taking the first matching row. It falls back to "ENG" when the query fails
        /// or finds no row. The event search and the "All" event export use this code to pick the
        /// event type texts.
        /// </summary>
        private string getLangCode()
           {
           string sRet = "ENG";
           DataTable dttable;
           Exception oException;
           if (CDBInterface.ExecSQLCommandToDataTable("select lng_Code from tblLanguage where lng_Name='" + SqlEscape(cParameterWrapper.Language) + "'", out dttable, out oException))
              {
              if (dttable.Rows.Count > 0) sRet = dttable.Rows[0][0].ToString();
              }
           return sRet;
           }

        /// <summary>
        /// Builds one WHERE clause and uses it twice: first on the count query, then on the row
        /// query ordered newest first. The grid is replaced only when the count succeeds and is
        /// within cCommons.GridRowLimit and the row query succeeds; in every other case the
        /// previous results stay on screen. Errors are shown to the user in the localized language
        /// and logged in English.
        /// </summary>
        private void UpdateDatagridEvents()//Datagrid esemény frissítése (ellenörzés...)
        {
           try
           {
              this.Cursor = Cursors.WaitCursor;
              // Lets the wait cursor paint before the blocking database calls start.
              Application.DoEvents();
              cLog.DebugLog("frm2Reports.UpdateDatagrid()");
              DataTable dtEvents;
              Exception exc;

              string sLang = getLangCode();
              string sSqlCount = QUERYBASE_EVENTCOUNT;
              string sSql = QUERYBASE_EVENT;
              // Every search limits the tblEventType join to the current language code, so each
              // event appears with its type text in that language.
              string sSqlWhereCondition = " where type.lng_Code = '" + SqlEscape(sLang) + "'";

              // A checked plate filter with text matches any plate that contains the text, so
              // "AB1" finds "XAB123". A checked filter with an empty box matches only events whose
              // front plate is an empty string.
              if (cbPlate.Checked)
              {
                 if( tbPlate.Text.Length > 0 ) sSqlWhereCondition = sSqlWhereCondition + " and event.evn_FrontPlate LIKE '%" + SqlEscape(tbPlate.Text) + "%'";
                 else sSqlWhereCondition += " and event.evn_FrontPlate = ''";
              }
              // With no camera checked, no camera condition is added, so events from every spot
              // are returned. With every camera checked, the result is limited to the listed
              // spots. These are the ANPR spots, and deleted ones appear only when
              // cbShowDeletedCamera is on.
              if (clbCameras.CheckedItems.Count > 0)
              {
                 sSqlWhereCondition += " and event.spt_ID in (";
                  foreach (CBListItem item in clbCameras.CheckedItems)
                  {
                    sSqlWhereCondition = sSqlWhereCondition + item.ID + ",";
                  }
                  // Each ID is followed by a comma, so the last one is trimmed; IDs 3 and 7
                  // produce " and event.spt_ID in (3,7)".
                  sSqlWhereCondition = sSqlWhereCondition.TrimEnd( new char[] { ',' } );
                  sSqlWhereCondition += ")";
              }
            // Same pattern as the camera filter: no type checked means no type condition,
            // otherwise an IN list of the checked evn_TypeCode values.
            if (clbEvents.CheckedItems.Count > 0)
              {
              sSqlWhereCondition += " and event.evn_TypeCode in (";

              foreach (CBListItem item in clbEvents.CheckedItems)
                  {
                      sSqlWhereCondition = sSqlWhereCondition + item.ID + ",";
                  }

                  sSqlWhereCondition = sSqlWhereCondition.TrimEnd( new char[] { ',' } );
                  sSqlWhereCondition += ")";
              }

              // The date comes from the date picker and the hour and minute from the separate time
              // picker. Both bounds are inclusive. With the defaults from ResetFilters this covers
              // the current day from 00:00 to 00:00 of the next day.
              if( cbFrom.Checked ) sSqlWhereCondition = sSqlWhereCondition + " and '" + CDBInterface.ToISO8601DateFormat(dtpFromDatedate.Value) + " " + CDBInterface.ToShortISO8601TimeFormat(dtpFromDatetime.Value) + "' <= event.evn_OpeningDate ";
              if( cbTo.Checked ) sSqlWhereCondition = sSqlWhereCondition + " and event.evn_OpeningDate <= '" + CDBInterface.ToISO8601DateFormat(dtpToDatedate.Value) + " " + CDBInterface.ToShortISO8601TimeFormat(dtpToDatetime.Value) + "'";

              sSqlCount += sSqlWhereCondition;
              sSql = sSql + sSqlWhereCondition + " order by event.evn_OpeningDate desc";

               long eventCount = 0;
               bool isReady = true;

               // Counting first keeps an oversized result from being loaded into the grid; the
               // same count is later shown in lblRowCount.
               if (CDBInterface.ExecSQLCommandToScalar(sSqlCount, out object o, out exc))
               {
                   eventCount = Convert.ToInt64(o);

                   // Too many rows: the cursor is restored before the message box so the user does
                   // not see a wait cursor over it, and nothing is loaded.
                   if (eventCount > cCommons.GridRowLimit)
                   {
                       isReady = false;
                       this.Cursor = Cursors.Default;
                       frmMessageBox.Show(this, string.Format(Language.GetControlText("frm2Reports.TooMuchRowsFormat"), eventCount));
                   }
               }
               else
               {
                           // A failed count also blocks the row query, so the grid keeps its
                           // previous contents.
                           isReady = false;
                           this.Cursor = Cursors.Default;
                  string sMessage = String.Format("{0}!", Language.GetControlText( "frm2Reports.FailReadRecNum" ));
                           frmMessageBox.Show(this, sMessage, frmMessageBoxButtons.Ok);
                  sMessage = "Failed to read record number!";
                  if( exc != null ) sMessage += String.Format( " {0}", exc.Message );
                  cLog.AddToLog( sMessage, eVC_LogLevel.Err );
               }

               if (isReady)
               {
                   // The row query runs only after a successful count within the limit.
                   if (!CDBInterface.ExecSQLCommandToDataTable(sSql, out dtEvents, out exc))
                   {
                       this.Cursor = Cursors.Default;
                       string sMessage = String.Format("{0}!", Language.GetControlText("frm2Reports.FailQueryEvents"));
                       frmMessageBox.Show(this, sMessage, frmMessageBoxButtons.Ok);
                       sMessage = "Failed to query events!";
                       if (exc != null)
                       {
                           sMessage += String.Format(" {0}", exc.Message);
                       }

                       cLog.AddToLog(sMessage, eVC_LogLevel.Err);
                   }
                   else
                   {

                   dgwEvents.DataSource = dtEvents;
                   // Columns filled from a query can be read-only, and writing to a read-only
                   // DataColumn throws. Both permission date columns are therefore opened for the
                   // loop below.
                   dtEvents.Columns["per_From"].ReadOnly = dtEvents.Columns["per_To"].ReadOnly = false;
                   foreach (DataRow oTempRow in dtEvents.Rows)
                   {
                       // For Teacher permissions, the per_From and per_To shown in the grid are
                       // replaced, in memory only, by today's date combined with the calendar
                       // hours for the weekday of the event. Other permission types keep their
                       // stored dates.
                       if (!Convert.IsDBNull(oTempRow["per_Type"]) && (ePermissionType)oTempRow["per_Type"] == ePermissionType.Teacher)
                       {
                           DataTable dtPermCalendar;
                           Exception oException;

                           // DayOfWeek runs from Sunday as 0 to Saturday as 6, and this byte is
                           // compared directly with pec_DayOfWeek.
                           if (CDBInterface.ExecSQLCommandToDataTable("select * from tblPermissionCalendar where per_ID = " + oTempRow["per_ID"] + " AND pec_DayOfWeek = " + ((byte)((DateTime)oTempRow["evn_OpeningDate"]).DayOfWeek), out dtPermCalendar, out oException))
                           {
                               if (dtPermCalendar.Rows.Count > 0)
                               {
                                   // The text is built from today's year, month and day joined by
                                   // dots plus the raw hour and minute, for example hour 8 and
                                   // minute 5 give "... 8:5". DateTime.Parse reads it with the
                                   // current culture.
                                   oTempRow["per_From"] = DateTime.Parse(DateTime.Today.Year.ToString() + "." + DateTime.Today.Month.ToString() + "." + DateTime.Today.Day.ToString() + " " +
                                       dtPermCalendar.Rows[0]["pec_FromHour"] + ":" + dtPermCalendar.Rows[0]["pec_FromMinute"]);
                                   oTempRow["per_To"] = DateTime.Parse(DateTime.Today.Year.ToString() + "." + DateTime.Today.Month.ToString() + "." + DateTime.Today.Day.ToString() + " " +
                                       dtPermCalendar.Rows[0]["pec_ToHour"] + ":" + dtPermCalendar.Rows[0]["pec_ToMinute"]);

                               }
                           }
                       }
                   }

                   // The custom format groups digits with spaces, so 1234567 is shown as "1 234
                   // 567".
                   lblRowCount.Text = eventCount.ToString("### ### ##0");
                       // The empty-result message comes after the grid is rebound, so the grid is
                       // cleared rather than left showing the previous search.
                       if (eventCount == 0)
                   {
                           this.Cursor = Cursors.Default;
                           frmMessageBox.Show(this, Language.GetControlText("frm2Reports.NoResult"));
                       }
                   }
               }
           }
           catch (Exception exc)
           {
               string sMessage = String.Format("{0}!", Language.GetControlText("frm2Reports.FailQueryEvents"));
               frmMessageBox.Show(this, sMessage, frmMessageBoxButtons.Ok);
               sMessage = "Failed to query events!";
               cLog.AddToLog(sMessage + " " + exc.Message, eVC_LogLevel.Err);
           }
            finally
            {
                // Restores the cursor on every path, including the early message boxes and
                // exceptions.
                this.Cursor = Cursors.Default;
            }
        }

        //mentéskor esemény előugró ablak kiválasztott sora legyen újból kiválasztott
        private void UpdateDatagridEvents(long pilEventId)
            {
            // Reloads with the current filters and then selects and scrolls to the row whose
            // hidden evn_ID equals the given ID. If the filters no longer include that event, no
            // row is selected.
            UpdateDatagridEvents();
            for (int i = 0; i < dgwEvents.Rows.Count; i++)
                {
                // The unboxing cast needs evn_ID to arrive as a 64-bit integer; the same
                // assumption is made wherever Cells[0] is read.
                if ((long)dgwEvents.Rows[i].Cells[0].Value == pilEventId)
                    {
                    dgwEvents.Rows[i].Selected = true;
                    dgwEvents.FirstDisplayedScrollingRowIndex = i;
                    break;
                    }
                }    
            }
     
        //gyors keresés 
        private void tbPlate_KeyPress(object sender, KeyPressEventArgs e)
            {
            // Typed characters are changed to uppercase before the text box receives them.
            e.KeyChar = Char.ToUpper(e.KeyChar);
            }

        private void tbPlate_KeyDown(object sender, KeyEventArgs e)
            {
            // Enter turns the plate filter on, if it was off, and searches immediately.
            if (e.KeyCode == Keys.Return) 
                { 
                if(!cbPlate.Checked) cbPlate.Checked = true;
                UpdateDatagridEvents();
                }
            }

        /// <summary>
        /// Enter in the FROM date turns that filter on and searches; dtpToDate_KeyDown does the
        /// same for TO.
        /// </summary>
        private void dtpFromDate_KeyDown(object sender, KeyEventArgs e)
            {
            if (e.KeyCode == Keys.Return) 
                { 
                if(!cbFrom.Checked) cbFrom.Checked = true;
                UpdateDatagridEvents(); 
                }
            }

        private void dtpToDate_KeyDown(object sender, KeyEventArgs e)
            {
            if (e.KeyCode == Keys.Return) 
                { 
                if(!cbTo.Checked) cbTo.Checked = true;
                UpdateDatagridEvents(); 
                }
            }
        #endregion

        //frissítés gomb
        private void btnRefresh_Click(object sender, EventArgs e) 
            {
            // The active tab decides which grid is refreshed; the parking search is asked to
            // report an empty result.
            if (_currentPanel == pnlEvents)
                {
                UpdateDatagridEvents();
                }
            else if (_currentPanel == pnlParking)//szűrés parkoló esemény listára
                {
                UpdateDatagridParkings(true);
                }
            }

        //Dupla kattint esemény datagrid
        private void dgwEvents_CellDoubleClick( object sender, DataGridViewCellEventArgs e )
        {
           // RowIndex is -1 when the header is double-clicked, which is ignored. The dialog is
           // filled from hidden and visible cells of the clicked row, and its Previous and Next
           // events move through the grid through the two handlers below.
           if (e.RowIndex >= 0)
           {
              frm2EventPicture frmEventPic = new frm2EventPicture((long)dgwEvents.Rows[e.RowIndex].Cells[0].Value);
              // Calling ToString on a DBNull cell value gives an empty string, so events without a
              // note, user or permission show empty fields rather than failing.
              frmEventPic.EventNote = dgwEvents.Rows[e.RowIndex].Cells["evn_Note"].Value.ToString();
              frmEventPic.Username = dgwEvents.Rows[e.RowIndex].Cells["usr_Name"].Value.ToString();
              frmEventPic.Time = ((DateTime)dgwEvents.Rows[e.RowIndex].Cells["evn_OpeningDate"].Value).ToString("yyyy.MM.dd HH:mm:ss",
                  System.Globalization.CultureInfo.InvariantCulture);
              frmEventPic.EventType = dgwEvents.Rows[e.RowIndex].Cells["evn_Type"].Value.ToString();
              frmEventPic.CarType = dgwEvents.Rows[e.RowIndex].Cells["per_CarType"].Value.ToString();
              frmEventPic.CarColor = dgwEvents.Rows[e.RowIndex].Cells["per_CarColor"].Value.ToString();
              frmEventPic.Owner = dgwEvents.Rows[e.RowIndex].Cells["per_Owner"].Value.ToString();

              frmEventPic.PreviousClick += new EventHandler(frmEventPic_PreviousClick);
              frmEventPic.NextClick += new EventHandler(frmEventPic_NextClick);

              // The permission time shown depends on per_Type. With no permission both fields are
              // empty. Normal shows the stored per_From and per_To dates. Any other type shows the
              // calendar hours for the weekday of the event, or empty fields when there is no
              // calendar row or the lookup fails.
              if (!Convert.IsDBNull( dgwEvents.Rows[e.RowIndex].Cells["per_Type"].Value ))
              {
                 if ((ePermissionType)dgwEvents.Rows[e.RowIndex].Cells["per_Type"].Value == ePermissionType.Normal)
                 {
                    if (Convert.IsDBNull( dgwEvents.Rows[e.RowIndex].Cells["per_From"].Value ))
                       frmEventPic.PermissionFrom = "";
                    else
                       frmEventPic.PermissionFrom = ((DateTime)dgwEvents.Rows[e.RowIndex].Cells["per_From"].Value).ToString("yyyy.MM.dd HH:mm",
                           System.Globalization.CultureInfo.InvariantCulture);

                    if (Convert.IsDBNull( dgwEvents.Rows[e.RowIndex].Cells["per_To"].Value ))
                       frmEventPic.PermissionTo = "";
                    else
                       frmEventPic.PermissionTo = ((DateTime)dgwEvents.Rows[e.RowIndex].Cells["per_To"].Value).ToString("yyyy.MM.dd HH:mm");

                 }
                 else
                 {
                    if (Convert.IsDBNull( dgwEvents.Rows[e.RowIndex].Cells["per_ID"].Value ))
                    {
                       frmEventPic.PermissionFrom = "";
                       frmEventPic.PermissionTo = "";
                    }
                    else
                    {
                       DataTable dtPermCalendar;
                       Exception oException;
                       long PermID = (long)dgwEvents.Rows[e.RowIndex].Cells["per_ID"].Value;
                       // The weekday is that of the event's opening time, not the current day; it
                       // uses the same Sunday-as-0 numbering as the grid loader.
                       String sQuery = "Select * from tblPermissionCalendar where per_ID='" + PermID + "' and pec_DayOfWeek = "+((byte)((DateTime)dgwEvents.Rows[e.RowIndex].Cells["evn_OpeningDate"].Value).DayOfWeek).ToString();

                       if (CDBInterface.ExecSQLCommandToDataTable(sQuery, out dtPermCalendar, out oException) && oException == null)
                       {
                          if (dtPermCalendar.Rows.Count > 0)
                          {
                             // The hour and minute columns are unboxed as bytes and padded to two
                             // digits, so 7 and 5 become "07:05".
                             frmEventPic.PermissionFrom = ((byte)dtPermCalendar.Rows[0]["pec_FromHour"]).ToString( "00" ) + ":" + ((byte)dtPermCalendar.Rows[0]["pec_FromMinute"]).ToString( "00" );
                             frmEventPic.PermissionTo = ((byte)dtPermCalendar.Rows[0]["pec_ToHour"]).ToString( "00" ) + ":" + ((byte)dtPermCalendar.Rows[0]["pec_ToMinute"]).ToString( "00" );
                          }
                          else
                          {
                             frmEventPic.PermissionFrom = "";
                             frmEventPic.PermissionTo = "";
                          }
                       }
                       else
                       {
                          frmEventPic.PermissionFrom = "";
                          frmEventPic.PermissionTo = "";
                       }
                    }
                 }
              }
              else
              {
                 frmEventPic.PermissionFrom = "";
                 frmEventPic.PermissionTo = "";
              }

              // Only OK writes anything back. EventID, note and plate are read from the dialog,
              // whose EventID may belong to a different row than the one clicked if the user moved
              // with Previous or Next.
              if (frmEventPic.ShowDialog() == DialogResult.OK)
              {
                 bool isError = false;

                 // The tblEventCurrent update runs first; its failure is only logged and does not
                 // count as an error for the message below.
                 string sSql = "Update tblEventCurrent set evc_Note='" + SqlEscape(frmEventPic.EventNote) + "', evc_FrontPlate='" + SqlEscape(frmEventPic.NumberPlate) + "' where evn_ID=" + frmEventPic.EventID;

                 DataTable dt;
                 Exception ex;
                 if (!CDBInterface.ExecSQLCommandToDataTable( sSql, out dt, out ex )) cLog.AddToLog( String.Format( "Event update (reports) failed!" + (ex != null ? ex.Message : "") ), eVC_LogLevel.Err );

                 // The tblParking plate is updated only when the tblEvent update succeeds without
                 // an exception. It changes the parking record whose entry event is this event, so
                 // both tables keep the same plate.
                 sSql = "Update tblEvent set evn_Note='" + SqlEscape(frmEventPic.EventNote) + "', evn_FrontPlate='" + SqlEscape(frmEventPic.NumberPlate) + "' where evn_ID=" + frmEventPic.EventID;

                 if (CDBInterface.ExecSQLCommandToDataTable( sSql, out dt, out ex ))
                 {
                    if (ex == null)
                    {
                       sSql = "Update tblParking set prk_PlateNumber='" + SqlEscape(frmEventPic.NumberPlate) + "' where prk_EventIn=" + frmEventPic.EventID;
                       isError = !CDBInterface.ExecSQLCommandToDataTable( sSql, out dt, out ex );
                    }
                 }
                 else isError = true;

                 // isError is set by a failed tblEvent update or a failed tblParking update.
                 // Success is logged at Warn level, like the failure.
                 if (isError)
                 {
                    cLog.AddToLog( "Event / traffic event update failed (reports)!" + (ex != null ? ex.Message : ""), eVC_LogLevel.Warn );
                    frmMessageBox.Show( this, Language.GetControlText( "frm2Reports.EventParkingUpdateFailed" ) );
                 }
                 else cLog.AddToLog( "Event note updated. (evn_ID=" + frmEventPic.EventID + ")", eVC_LogLevel.Warn );

                 // Reloads and reselects the event the dialog last showed, using the ID returned
                 // by the dialog.
                 UpdateDatagridEvents( frmEventPic.EventID );
              }
           }
        }

        /// <summary>
        /// Moves the current cell one row up in the same column, wrapping from the first row to the
        /// last, so with 5 rows, row 0 goes to row 4. It then refills the dialog that raised the
        /// event.
        /// </summary>
        void frmEventPic_PreviousClick(object sender, EventArgs e)
        {
            if (dgwEvents.CurrentCell.RowIndex > 0)
            {
                dgwEvents.CurrentCell = dgwEvents.Rows[dgwEvents.CurrentCell.RowIndex - 1].Cells[dgwEvents.CurrentCell.OwningColumn.Name];
            }
            else
            {
                dgwEvents.CurrentCell = dgwEvents.Rows[dgwEvents.Rows.Count - 1].Cells[dgwEvents.CurrentCell.OwningColumn.Name];
            }

            updateEventPic((frm2EventPicture)sender);
        }

        /// <summary>
        /// Moves one row down in the same column, wrapping from the last row to row 0, then refills
        /// the dialog.
        /// </summary>
        void frmEventPic_NextClick(object sender, EventArgs e)
        {
            if (dgwEvents.CurrentCell.RowIndex < dgwEvents.Rows.Count - 1)
            {
                dgwEvents.CurrentCell = dgwEvents.Rows[dgwEvents.CurrentCell.RowIndex + 1].Cells[dgwEvents.CurrentCell.OwningColumn.Name];
            }
            else
            {
                dgwEvents.CurrentCell = dgwEvents.Rows[0].Cells[dgwEvents.CurrentCell.OwningColumn.Name];
            }

            updateEventPic((frm2EventPicture)sender);
        }

        /// <summary>
        /// Refills an open frm2EventPicture from the grid's current row using the same permission
        /// rules as dgwEvents_CellDoubleClick. It also sets EventID, so the dialog's later save
        /// applies to this row.
        /// </summary>
        private void updateEventPic(frm2EventPicture frmEventPic)
        {
            frmEventPic.EventID = (long)dgwEvents.Rows[dgwEvents.CurrentCell.RowIndex].Cells[0].Value;
            // Index 10 is evn_Note in QUERYBASE_EVENT's column order.
            frmEventPic.EventNote = dgwEvents.Rows[dgwEvents.CurrentCell.RowIndex].Cells[10].Value.ToString();
            frmEventPic.Username = dgwEvents.Rows[dgwEvents.CurrentCell.RowIndex].Cells["usr_Name"].Value.ToString();
            frmEventPic.Time = ((DateTime)dgwEvents.Rows[dgwEvents.CurrentCell.RowIndex].Cells["evn_OpeningDate"].Value)
                .ToString("yyyy.MM.dd HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture);
            frmEventPic.EventType = dgwEvents.Rows[dgwEvents.CurrentCell.RowIndex].Cells["evn_Type"].Value.ToString();
            frmEventPic.CarType = dgwEvents.Rows[dgwEvents.CurrentCell.RowIndex].Cells["per_CarType"].Value.ToString();
            frmEventPic.CarColor = dgwEvents.Rows[dgwEvents.CurrentCell.RowIndex].Cells["per_CarColor"].Value.ToString();
            frmEventPic.Owner = dgwEvents.Rows[dgwEvents.CurrentCell.RowIndex].Cells["per_Owner"].Value.ToString();

            if (!Convert.IsDBNull(dgwEvents.Rows[dgwEvents.CurrentCell.RowIndex].Cells["per_Type"].Value))
            {
                if ((ePermissionType)dgwEvents.Rows[dgwEvents.CurrentCell.RowIndex].Cells["per_Type"].Value == ePermissionType.Normal)
                {
                    if (Convert.IsDBNull(dgwEvents.Rows[dgwEvents.CurrentCell.RowIndex].Cells["per_From"].Value))
                    {
                        frmEventPic.PermissionFrom = "";
                    }
                    else
                    {
                        frmEventPic.PermissionFrom = ((DateTime)dgwEvents.Rows[dgwEvents.CurrentCell.RowIndex].Cells["per_From"].Value).ToString("yyyy.MM.dd HH:mm"
                            , System.Globalization.CultureInfo.InvariantCulture);
                    }

                    if (Convert.IsDBNull(dgwEvents.Rows[dgwEvents.CurrentCell.RowIndex].Cells["per_To"].Value))
                    {
                        frmEventPic.PermissionTo = "";
                    }
                    else
                    {
                        frmEventPic.PermissionTo = ((DateTime)dgwEvents.Rows[dgwEvents.CurrentCell.RowIndex].Cells["per_To"].Value).ToString("yyyy.MM.dd HH:mm");
                    }
                }
                else
                {
                    if (Convert.IsDBNull(dgwEvents.Rows[dgwEvents.CurrentCell.RowIndex].Cells["per_ID"].Value))
                    {
                        frmEventPic.PermissionFrom = "";
                        frmEventPic.PermissionTo = "";
                    }
                    else
                    {
                        DataTable dtPermCalendar;
                        Exception oException;
                        long PermID = (long)dgwEvents.Rows[dgwEvents.CurrentCell.RowIndex].Cells["per_ID"].Value;
                        String sQuery = "Select * from tblPermissionCalendar where per_ID='" + PermID + "' and pec_DayOfWeek = "+((byte)((DateTime)dgwEvents.Rows[dgwEvents.CurrentCell.RowIndex].Cells["evn_OpeningDate"].Value).DayOfWeek).ToString();
                        if (CDBInterface.ExecSQLCommandToDataTable(sQuery, out dtPermCalendar, out oException) && oException == null)
                        {
                            if (dtPermCalendar.Rows.Count > 0)
                            {
                                frmEventPic.PermissionFrom = ((byte)dtPermCalendar.Rows[0]["pec_FromHour"]).ToString("00") + ":" + ((byte)dtPermCalendar.Rows[0]["pec_FromMinute"]).ToString("00");
                                frmEventPic.PermissionTo = ((byte)dtPermCalendar.Rows[0]["pec_ToHour"]).ToString("00") + ":" + ((byte)dtPermCalendar.Rows[0]["pec_ToMinute"]).ToString("00");
                            }
                            else
                            {
                                frmEventPic.PermissionFrom = "";
                                frmEventPic.PermissionTo = "";
                            }
                        }
                        else
                        {
                            frmEventPic.PermissionFrom = "";
                            frmEventPic.PermissionTo = "";
                        }
                    }
                }
            }
            else
            {
                frmEventPic.PermissionFrom = "";
                frmEventPic.PermissionTo = "";
            }
        }

        #region Parkoló esemény
        /// <summary>
        /// Same count-then-load scheme as the event search, for tblParking. ShowEmptyResultAlert
        /// lets the Search button report an empty result, while refreshes after New or Lead out
        /// pass false and stay quiet.
        /// </summary>
        private void UpdateDatagridParkings(bool ShowEmptyResultAlert)//Parkoló frissítése (ellenörzés...)
        {
           try
           {
              this.Cursor = Cursors.WaitCursor;
              Application.DoEvents();
              cLog.DebugLog("frm2Reports.UpdateDatagrid()");
              DataTable dtParkings = null;
              Exception exc = null;

              string sSqlCount = QUERYBASE_PARKINGCOUNT;
              string sSql = QUERYBASE_PARKING;
              // "1=1" lets every filter below start with " and", whichever of them are checked.
              string sSqlWhereCondition = " where 1=1 ";

              if (chkPlateParking.Checked)
              {
                 // Contains-match on the plate when text is given; an exact match on an empty
                 // plate when the box is empty.
                 if (txtPlateParking.Text.Length > 0) sSqlWhereCondition = sSqlWhereCondition + " and prk_PlateNumber LIKE '%" + SqlEscape(txtPlateParking.Text) + "%'";
                 else sSqlWhereCondition += " and prk_PlateNumber = ''";
              }

              if (chkFromParking.Checked)
                 {
                 // The date picker value is taken as it is, and the time picker's hour and minute
                 // are added to it. ResetFilters sets the date to midnight, so a time of 14:30
                 // yields 14:30 on the chosen day.
                 DateTime oTemp = dtpFromParkingDate.Value;
                 oTemp = oTemp.AddHours( dtpFromParkingTime.Value.Hour );
                 DateTime dateTimeFrom = oTemp.AddMinutes( dtpFromParkingTime.Value.Minute );
                 // A stay passes when it ended or started at or after the FROM time. A stay that
                 // is still open has a NULL prk_TimeOut, and a comparison with NULL is not true,
                 // so it passes only through its prk_TimeIN.
                 sSqlWhereCondition = sSqlWhereCondition + " and ('" + dateTimeFrom.ToString("s") + "' <= prk_TimeOut ";
                 sSqlWhereCondition = sSqlWhereCondition + " or '" + dateTimeFrom.ToString("s") + "' <= prk_TimeIN) ";
                 }
              if (chkToParking.Checked) 
                 {
                 DateTime oTemp = dtpToParkingDate.Value;
                 oTemp = oTemp.AddHours( dtpToParkingTime.Value.Hour );
                 DateTime dateTimeTo = oTemp.AddMinutes( dtpToParkingTime.Value.Minute );

                 // "s" is the sortable pattern yyyy-MM-ddTHH:mm:ss. A stay must have started no
                 // later than the TO time, so with FROM this selects stays that overlap the chosen
                 // window.
                 sSqlWhereCondition = sSqlWhereCondition + " and prk_TimeIN <= '" + dateTimeTo.ToString("s") + "'";
                 }
              if( chkStatusParking.Checked )
              {
                 // The combo's text is compared with the localized item texts: IN means still
                 // parked, OUT means left and not led out, and LEAD OUT means closed with
                 // prk_LeadOutState equal to On. Rows whose prk_LeadOutState is NULL match neither
                 // closed option.
                 if( cmbStatusParking.Text == Language.GetControlText( "frm2Reports.cmbSpot.In" ) )
                 {
                    sSqlWhereCondition += " and prk_TimeOUT IS NULL ";
                 }
                 else if( cmbStatusParking.Text == Language.GetControlText( "frm2Reports.cmbSpot.Out" ) )
                 {
                    sSqlWhereCondition += String.Format(" and (prk_TimeOUT IS NOT NULL and prk_LeadOutState != {0}) ", (int)CDBInterface.ELeadOutState.On );
                 }
                 else if( cmbStatusParking.Text == Language.GetControlText( "frm2Reports.btnLeadOutParking.labCaption" ) )
                 {
                    sSqlWhereCondition += String.Format(" and (prk_TimeOUT IS NOT NULL and prk_LeadOutState = {0}) ", (int)CDBInterface.ELeadOutState.On );
                 }
              }
              sSqlCount += sSqlWhereCondition;
              sSql = sSql + sSqlWhereCondition + " order by prk_TimeIN desc";

               long parkingCount = 0;
               bool isReady = true;

               // The count decides whether the rows are loaded; over the limit, the user is told
               // the count and the grid keeps its previous rows.
               if (CDBInterface.ExecSQLCommandToScalar(sSqlCount, out object o, out exc))
               {
                   parkingCount = Convert.ToInt64(o);

                   isReady = parkingCount <= cCommons.GridRowLimit;

                   if (parkingCount > cCommons.GridRowLimit)
                   {
                       this.Cursor = Cursors.Default;
                       frmMessageBox.Show(this, string.Format(Language.GetControlText("frm2Reports.TooMuchRowsFormat"), parkingCount));
                   }
               }
               else
               {
                   isReady = false;
                   this.Cursor = Cursors.Default;

                   string sMessage = String.Format("{0}!", Language.GetControlText( "frm2Reports.FailReadRecNum" ));
                           frmMessageBox.Show(this, sMessage, frmMessageBoxButtons.Ok);
                  sMessage = "Failed to read record number!";
                  if( exc != null ) sMessage += String.Format( " {0}", exc.Message );
                  cLog.AddToLog( sMessage, eVC_LogLevel.Err );
               }

               if (isReady)
               {
              if (dtParkings != null) { try { dtParkings.Dispose(); dtParkings = null; } catch { } }
              if (!CDBInterface.ExecSQLCommandToDataTable( sSql, out dtParkings, out exc ))
              {
                 this.Cursor = Cursors.Default;
                 string sMessage = String.Format( "{0}!", Language.GetControlText( "frm2Reports.FailQueryParkings" ) );
                 frmMessageBox.Show( this, sMessage, frmMessageBoxButtons.Ok );
                 sMessage = "Failed to query parking events";
                 if( exc != null ) sMessage += String.Format( " {0}", exc.Message );
                 cLog.AddToLog( sMessage, eVC_LogLevel.Err );
              }
              else
              {
                 // The count from the first query is shown, not the number of rows in the returned
                 // table; both use the same WHERE clause.
                 dgvParking.DataSource = dtParkings;
                 lblRowCountParking.Text = parkingCount.ToString("### ### ##0");
                 if ( parkingCount == 0 && ShowEmptyResultAlert)
                 {
                           this.Cursor = Cursors.Default;
                           frmMessageBox.Show(this, Language.GetControlText("frm2Reports.NoResult"));
                 }
              }
               // Binding new rows changes the selection, and this call sets the Lead out button
               // from the selected row once the reload is done. It runs even when the row query
               // failed.
               dgvParking_SelectionChanged(this, null);
           }
           }
           catch (Exception exc)
           {
              string sMessage = String.Format("{0}!", Language.GetControlText( "frm2Reports.FailQueryParkings" ));
              frmMessageBox.Show(this, sMessage, frmMessageBoxButtons.Ok);
              sMessage = "Failed to query parking events!";
              cLog.AddToLog(sMessage + " " + exc.Message, eVC_LogLevel.Err);
           }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Selects the row at the given index and scrolls it to the top; an index outside the
        /// grid's rows throws.
        /// </summary>
        private void UpdateDatagridParkings( int rowInd )
           {
           dgvParking.Rows[rowInd].Selected = true;
           dgvParking.FirstDisplayedScrollingRowIndex = rowInd;
           }

        /// <summary>
        /// Closes an open stay. The dialog supplies the leaving time and plate. The fee stays 0
        /// when isPermitted accepts the plate, otherwise it is priced in periods. The stay is then
        /// saved through usp_parkingSet as a manual lead-out, after which the parent form and the
        /// grid are refreshed.
        /// </summary>
        private void btnLeadOutParking_Click( object sender, EventArgs e )
           {
           if (dgvParking.SelectedRows.Count == 0) return;
           System.Windows.Forms.DataGridViewRow selectedRow = dgvParking.SelectedRows[0];

           // Only open stays, those with no prk_TimeOut, can be led out; any other row is ignored
           // without a message.
           if (selectedRow.Cells["prk_TimeOut"].Value != DBNull.Value ) return;

           string sNumberPlate = selectedRow.Cells["prk_PlateNumber"].Value.ToString();
           DateTime dtTimeIN = (DateTime)selectedRow.Cells["prk_TimeIN"].Value;
           frm2ParkingModify oLorrovioFrmParkingModify = new frm2ParkingModify( sNumberPlate, dtTimeIN );
           DialogResult dr = oLorrovioFrmParkingModify.ShowDialog();

           if (dr == DialogResult.OK)
              {
                  // The cast truncates partial minutes, so a stay of 94 minutes 50 seconds counts
                  // as 94 minutes.
                  int minutes = (int)(oLorrovioFrmParkingModify.TimeOUT - dtTimeIN).TotalMinutes;
                  float dCost = 0;
                  long? eventIN = Convert.IsDBNull(selectedRow.Cells["prk_EventIN"].Value) ? (long?)null : Convert.ToInt64(selectedRow.Cells["prk_EventIN"].Value);
                  
                  // The fee is computed only for plates without a valid permission; exceptions in
                  // the pricing are swallowed and leave dCost as it was.
                  if (!isPermitted(sNumberPlate, eventIN))
                  {

                      try
                      {
                          if (cParameterWrapper.ParkingPeriod > 0)
                          {
                              // Rounds the stay up to whole periods. With a 30-minute
                              // ParkingPeriod, 95 minutes gives 95 / 30 = 3, and the remainder 5
                              // adds one more, so there are 4 periods. A ParkingPeriod of 0 or
                              // less skips pricing and gives 0.
                              int PeriodNum = (minutes / cParameterWrapper.ParkingPeriod) + (minutes % cParameterWrapper.ParkingPeriod > 0 ? 1 : 0);

                              // Periods within the first cycle are charged at CostOfCycle1st and
                              // the rest at CostOfCycle2nd. With a 60-minute first cycle, that is
                              // 2 periods; 4 periods at prices 100 and 150 give 100 * 2 + 150 * (4
                              // - 2) = 500, while 2 periods give 100 * 2 = 200.
                              if (PeriodNum > (cParameterWrapper.ParkingCycleLength1st / cParameterWrapper.ParkingPeriod))
                              {
                                  dCost = (cParameterWrapper.CostOfCycle1st * (cParameterWrapper.ParkingCycleLength1st / cParameterWrapper.ParkingPeriod)) + (cParameterWrapper.CostOfCycle2nd * (PeriodNum - (cParameterWrapper.ParkingCycleLength1st / cParameterWrapper.ParkingPeriod)));
                              }
                              else
                              {
                                  dCost = cParameterWrapper.CostOfCycle1st * PeriodNum;
                              }
                          }
                          else
                          {
                              dCost = 0;
                          }
                      }
                      catch
                      {
                      }
                  }

                  try
                   {
                   Exception oEx = null; 
                   DataTable dt;

                      // The stored procedure receives the plate and the leaving time from the
                      // dialog, direction Out, no event ID and a prk_ID of -1. The caller does not
                      // name the record to close.
                      Dictionary<string, object> oParamList = new Dictionary<string, object>(); //stored procedure paraméterek
                      oParamList.Add("prk_PlateNumber", oLorrovioFrmParkingModify.NumberPlate);
                      oParamList.Add("prk_EventID", DBNull.Value);
                      oParamList.Add("prk_EventTime", oLorrovioFrmParkingModify.TimeOUT);
                      oParamList.Add("Direction", (int)eDirectionType.Out);
                      oParamList.Add("prk_ParkingFee", dCost);
                      // Marking the stay with the On lead-out state is what the LEAD OUT status
                      // filter in UpdateDatagridParkings selects.
                      oParamList.Add("prk_LeadOutState", CDBInterface.ELeadOutState.On);
                      oParamList.Add("prk_ID", -1);

                      if( !CDBInterface.ExecStoredProcToDataTable("usp_parkingSet", oParamList, out dt, out oEx))
                      {
                         if (oEx != null) { cLog.AddToLog("An exception occured while trying to save parking datas! Exception: " + oEx.ToString(), eVC_LogLevel.Err);}
                         else { cLog.AddToLog( "An error occured while trying to save parking datas!", eVC_LogLevel.Err ); }
                         // A failed save is only logged; the grid and the parent form are not
                         // refreshed.
                         return;
                      }
                   
                   ((frm2Main)Parent).ParkingCarNumChanged(null, -1);

                   // false suppresses the empty-result message. The outer catch below also
                   // swallows any exception from the parent cast or the refresh.
                   UpdateDatagridParkings( false );
                     }
                     catch  { } 
              }
        }

        /// <summary>
        ///Megmondja, hogy ennél a spot-nál és evn-nél(ahol történik a beléptetés) a rendszámtábla engedélyezve van-e.
        /// </summary>
        /// <returns>true: engedélyezett, false: nem engedélyezett.</returns>
        private bool isPermitted(string pisNumberPlate, long? pilEvnId_DriveIn)
        {
            // Returns true only when each step succeeds: the entry event has a spot, the plate has
            // an active permission, that permission has a right for the spot, and the time check
            // passes. Any missing value or failed query leaves the result false, so the caller
            // charges a fee.
            bool RetVal = false;
            bool isError = false;

            object oResult;
            long? spotId = 0;
            Exception oException = null;
            DataTable dtbl = null;
            string sSql;
            // A stay created without an entry event has no spot to check against, so it is treated
            // as not permitted.
            if (Convert.IsDBNull(pilEvnId_DriveIn) || !pilEvnId_DriveIn.HasValue)
            {
                isError = true;
            }

            if (!isError)
            {
                try
                {
                    // The spot comes from the entry event, so a right granted for a different spot
                    // does not count.
                    if (!CDBInterface.ExecSQLCommandToDataTable(string.Format("select spt_ID from tblEvent where evn_ID = {0}", pilEvnId_DriveIn), out dtbl, out oException))
                    {
                        isError = true;
                        if(oException != null)
                            cLog.AddToLog(String.Format("An Error occured while retrieving event spot data! {0}", oException.Message), eVC_LogLevel.Err);
                        else
                            cLog.AddToLog("An Error occured while retrieving event spot data!", eVC_LogLevel.Err);
                    }
                    else
                    {
                        if(dtbl.Rows.Count>0 && !Convert.IsDBNull(dtbl.Rows[0]["spt_ID"]))
                        {
                            spotId = (long)dtbl.Rows[0]["spt_ID"];
                        }
                        else
                            isError = true;
                    }
                }
                catch (Exception oEx)
                {
                    isError = true;
                    cLog.AddToLog(String.Format("An Error occured while retrieving event spot data! {0}", oEx.Message), eVC_LogLevel.Err);
                }
                if (dtbl != null)
                {
                    dtbl.Dispose();
                    dtbl = null;
                }
            }

            if (!isError)
            {

                // The plate must match exactly, and only active permissions are considered.
                sSql = "select per_ID,per_Limitation,per_From,per_To,per_Type from tblPermission where per_Status=" + (int)eRecordState.Active + " and per_Plate='" + SqlEscape(pisNumberPlate) + "'";
                if (!CDBInterface.ExecSQLCommandToDataTable(sSql, out dtbl, out oException))
                {
                    cLog.AddToLog("An Error occured while retrieving permission Data! (cSpot.CheckPermission)", eVC_LogLevel.Err);
                    isError = true;
                }
            }
            if (!isError)
            {
                // If several permissions match the plate, only the first returned row is used.
                if (dtbl.Rows.Count > 0)
                {
                    long PerID = (long)dtbl.Rows[0]["per_ID"];
                    oException = null;

                    sSql = "select count(1) from relPermissionRight where spt_ID=" + spotId + " AND per_ID=" + PerID;
                    // The unboxing cast expects the count as a 32-bit integer; a failed count
                    // leaves RetVal false.
                    if (CDBInterface.ExecSQLCommandToScalar(sSql, out oResult, out oException) && oException == null)
                        RetVal = ((int)oResult) > 0;

                    if (!Convert.IsDBNull(dtbl.Rows[0]["per_Type"]) && (ePermissionType)dtbl.Rows[0]["per_Type"] == ePermissionType.Teacher)
                    {

                        oException = null;
                        // Teacher permissions are checked against the current weekday and time,
                        // not the arrival or leaving time of the stay. When no calendar row exists
                        // for today, the result of the right check stands.
                        sSql = "select * from tblPermissionCalendar where per_ID=" + PerID + " AND pec_DayOfWeek=" + (byte)DateTime.Now.DayOfWeek;
                        DataTable dtCalendar;
                        if (CDBInterface.ExecSQLCommandToDataTable(sSql, out dtCalendar, out oException) && oException == null && dtCalendar.Rows.Count > 0)
                        {
                            DateTime oCalendarFrom = DateTime.Parse(DateTime.Today.Year.ToString() + "." + DateTime.Today.Month.ToString() + "." + DateTime.Today.Day.ToString() + " " +
                                                dtCalendar.Rows[0]["pec_FromHour"] + ":" + dtCalendar.Rows[0]["pec_FromMinute"]);
                            DateTime oCalendarTo = DateTime.Parse(DateTime.Today.Year.ToString() + "." + DateTime.Today.Month.ToString() + "." + DateTime.Today.Day.ToString() + " " +
                                                dtCalendar.Rows[0]["pec_ToHour"] + ":" + dtCalendar.Rows[0]["pec_ToMinute"]);
                            if (DateTime.Now < oCalendarFrom || oCalendarTo < DateTime.Now)
                            {
                                RetVal = false;
                            }
                        }
                    }
                    else
                    {
                        // Dátumellenörzés, idő ellenörzés

                        DateTime oDateFrom;
                        if (!DateTime.TryParse(dtbl.Rows[0]["per_From"].ToString(), out oDateFrom)) oDateFrom = DateTime.MaxValue;
                        // Other permission types must be within their per_From and per_To dates
                        // right now. An empty date gives no permission.
                        DateTime oDateTo;
                        if (!DateTime.TryParse(dtbl.Rows[0]["per_To"].ToString(), out oDateTo)) oDateTo = DateTime.MinValue;

                        // Both bounds are checked against the current time. For example, a per_To
                        // that cannot be parsed becomes DateTime.MinValue, which is before now, so
                        // the permission fails.
                        if (DateTime.Now < oDateFrom || oDateTo < DateTime.Now)
                        {
                            RetVal = false;
                        }
                    }
                }
            }
            return RetVal;
        }



        /// <summary>
        /// Registers an arriving car by hand. The dialog starts with an empty plate and the current
        /// time, and the stored procedure receives direction In. A fee of -1 and a lead-out state
        /// of -1 are sent for the entry.
        /// </summary>
        private void btnNewParking_Click( object sender, EventArgs e )
           {
           frm2ParkingModify oLorrovioFrmParkingModify = new frm2ParkingModify( "", DateTime.Now );
           DialogResult dr = oLorrovioFrmParkingModify.ShowDialog();

              if (dr == DialogResult.OK)
              {
                 Exception oEx = null;
                 DataTable dt;

                 Dictionary<string, object> oParamList = new Dictionary<string, object>(); //stored procedure paraméterek
                 oParamList.Add("prk_PlateNumber", oLorrovioFrmParkingModify.NumberPlate);
                 oParamList.Add("prk_EventID", DBNull.Value);
                 oParamList.Add("prk_EventTime", oLorrovioFrmParkingModify.TimeIN);
                 oParamList.Add("Direction", (int)eDirectionType.In);
                 oParamList.Add("prk_ParkingFee", -1);
                 oParamList.Add("prk_ID", -1);
                 oParamList.Add("prk_LeadOutState", (CDBInterface.ELeadOutState)(-1));

                 if (!CDBInterface.ExecStoredProcToDataTable("usp_parkingSet", oParamList, out dt, out oEx))
                 {
                    if (oEx != null) { cLog.AddToLog("An exception occured while trying to save parking datas! Exception: " + oEx.Message, eVC_LogLevel.Err); }
                    else { cLog.AddToLog("An error occured while trying to save parking datas!", eVC_LogLevel.Err); }
                 }
                 else {
                    // On success the grid is refreshed quietly and the parent form is then told
                    // the number of parked cars changed; a failure is only logged.
                    UpdateDatagridParkings(false);
                    ((frm2Main)Parent).ParkingCarNumChanged(null, -1);
                 }


              }
           }
        /// <summary>
        /// Double-clicking any parking row acts like the Lead out button, including its guards for
        /// no selection and closed stays.
        /// </summary>
        private void dgvParking_CellDoubleClick( object sender, DataGridViewCellEventArgs e )
        {
            btnLeadOutParking_Click(this, null);
        }

        /// <summary>
        /// Enables Lead out only when the selected row is an open stay. UpdateDatagridParkings also
        /// calls it directly with null arguments, which are not used.
        /// </summary>
        private void dgvParking_SelectionChanged( object sender, EventArgs e )
        {
         if (dgvParking.SelectedRows.Count > 0)
         {
              if (dgvParking.SelectedRows[0].Cells["prk_TimeOut"].Value == DBNull.Value) btnLeadOutParking.Enabled = true;
              else btnLeadOutParking.Enabled = false;
         }
         else btnLeadOutParking.Enabled = false;
        }

        /// <summary>
        /// Enter turns on the plate filter and searches, showing the empty-result message if
        /// nothing matches; any other character is changed to uppercase.
        /// </summary>
        private void txtPlateParking_KeyPress( object sender, KeyPressEventArgs e )
        {
         if (e.KeyChar == '\r')
         {
            chkPlateParking.Checked = true;
            UpdateDatagridParkings(true);
         }
         else
            e.KeyChar = Char.ToUpper(e.KeyChar);
        }

        /// <summary>
        /// Enter in the status combo turns the status filter on and searches.
        /// </summary>
        private void cmbStatusParking_KeyPress( object sender, KeyPressEventArgs e )
        {
         if (e.KeyChar == '\r')
         {
            chkStatusParking.Checked = true;
            UpdateDatagridParkings(true);
         }
        }

        /// <summary>
        /// Enter in a parking date picker turns on its filter and searches; dtpToParking_KeyPress
        /// does the same for the TO side.
        /// </summary>
        private void dtpFromParking_KeyPress( object sender, KeyPressEventArgs e )
        {
            if (e.KeyChar == '\r')
            {
                chkFromParking.Checked = true;
                UpdateDatagridParkings(true);
            }
        }

        private void dtpToParking_KeyPress( object sender, KeyPressEventArgs e )
        {
            if (e.KeyChar == '\r')
            {
                chkToParking.Checked = true;
                UpdateDatagridParkings(true);
            }
        }
        #endregion

        //Szűrőfeltételek alaphelyzetbe
        private void ResetFilters()
        {
            // The FROM date and time pickers get today at 00:00 and the TO pickers the next day at
            // 00:00 for both panels, so a default search covers exactly the current day.
            DateTime today = DateTime.Now;

            dtpFromDatedate.Value = new DateTime(today.Year, today.Month, today.Day, 0, 0, 0);
            dtpFromDatetime.Value = new DateTime(today.Year, today.Month, today.Day, 0, 0, 0);
            // The time pickers show only HH:mm, so adding one day to them still shows 00:00; it is
            // the date picker that moves to the next day.
            dtpToDatedate.Value = new DateTime(today.Year, today.Month, today.Day, 0, 0, 0).AddDays(1);
            dtpToDatetime.Value = new DateTime(today.Year, today.Month, today.Day, 0, 0, 0).AddDays(1);

            dtpFromParkingDate.Value = new DateTime( today.Year, today.Month, today.Day, 0, 0, 0 );
            dtpFromParkingTime.Value = new DateTime( today.Year, today.Month, today.Day, 0, 0, 0 );
            dtpToParkingDate.Value = new DateTime( today.Year, today.Month, today.Day, 0, 0, 0 ).AddDays( 1 );
            dtpToParkingTime.Value = new DateTime( today.Year, today.Month, today.Day, 0, 0, 0 ).AddDays( 1 );

            // The status items are rebuilt in the current language, because UpdateDatagridParkings
            // compares the selected text with those same localized strings. Index 0 selects IN.
            cmbStatusParking.Items.Clear();
            cmbStatusParking.Items.Add( Language.GetControlText( "frm2Reports.cmbSpot.In" ));
            cmbStatusParking.Items.Add( Language.GetControlText( "frm2Reports.cmbSpot.Out" ));
            cmbStatusParking.Items.Add( Language.GetControlText( "frm2Reports.btnLeadOutParking.labCaption" ));
            cmbStatusParking.SelectedIndex = 0;

            // Both lists come back with every item checked, which removes any earlier camera or
            // event type selection.
            ResetCameraList();
            ResetEventList();
        }

        //riport panelen a lekérdezett adatok exportálása fájlba
        private void HandleEnablesForExport( bool pibIsStart )
        {
           // Called with true before an export and with false after it. It disables Export, Search
           // and both tab labels during the export, so the active panel and the grid data cannot
           // change while the exporter runs. DoEvents repaints the disabled state at once.
           try
           {
              pbExport.Value = pbExport.Minimum;

              //Beállítjuk a felületi elemek engedélyezettségét (ill. az adat interface flag-jét)
              btnExport.Enabled = btnRefresh.Enabled =
              labParking.Enabled = labEvents.Enabled = !pibIsStart;

              //Feldolgozójuk az összes felületi eseményt (egyúttal kirajzoljuk magunkat).
              Application.DoEvents();
           }
           catch
           {
           }
           finally
           {
             // The shared ExportInProgress flag is set even if the control updates above throw.
             cCommons.ExportInProgress = pibIsStart;
           }
        }

        /// <summary>
        /// Exports the active tab to the file chosen in the save dialog. Only visible grid columns
        /// are written, under their on-screen headers. The user then chooses Yes for the rows
        /// currently in the grid, No for every row of the table, or Cancel, which returns through
        /// the finally block and re-enables the controls.
        /// </summary>
        private void btnExport_Click( object sender, EventArgs e )
        {
         if (_currentPanel == pnlEvents)
         {
            // The default name ends with the year, the month padded to two digits and the day
            // padded to two digits, so month 3 becomes "03".
            saveFileDialog1.FileName = "Events_export_" + DateTime.Today.Year.ToString() + DateTime.Today.Month.ToString().PadLeft( 2, '0' ) + DateTime.Today.Day.ToString().PadLeft( 2, '0' );
            saveFileDialog1.RestoreDirectory = true;
            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                       cExportLargeDataSets oExporter = null;
               try
               {
                  List<cExportLargeDataSets.cColumnInfo> oColumns = new List<cExportLargeDataSets.cColumnInfo>();
                  
                  // Hidden columns such as IDs and type codes are left out. DataPropertyName maps
                  // each visible column to its column in the DataTable.
                  for (int index = 0; index < dgwEvents.Columns.Count; index++)
                  {
                     if (dgwEvents.Columns[index].Visible)
                     {
                         oColumns.Add(new cExportLargeDataSets.cColumnInfo(dgwEvents.Columns[index].DataPropertyName, 
                                                                           dgwEvents.Columns[index].HeaderText, 
                                                                           dgwEvents.Columns[index].ValueType));
                     }
                  }
                  // The controls are disabled before the question is asked, so the finally block
                  // is what re-enables them on every path, including Cancel.
                  HandleEnablesForExport( true );

                  // ExportFileSplitRows is passed as the row count at which the exporter splits
                  // its output.
                  oExporter = new cExportLargeDataSets(saveFileDialog1.FileName, (int)cCommons.ExportFileSplitRows, cParameterWrapper.ExportEncoding);
                  oExporter.Progress += new cExportLargeDataSets.ProgressDelegate( Export_Progress );

                  //Megkérdezzük a felhasználótól, hogy kiválasztott adatok legyenek exportálva, vagy minden adat
                  DialogResult oResult = frmMessageBox.Show(this, Language.GetControlText("frm2Reports.SpecifyExportMsgEvents").Replace("\\r\\n", Environment.NewLine), frmMessageBoxButtons.YesNoCancel);
                  int rowCountExported;

                  // No exports the whole event table filtered only by language, passing the count
                  // query, the batch size of 10000 and the key column.
                  if (oResult == DialogResult.No)
                  {
                     pbExport.Visible = true;
                     Application.DoEvents();

                     string sLang = getLangCode();
                     oExporter.Export( oColumns, 
                                       QUERYBASE_EVENT + " where type.lng_Code = '" + SqlEscape(sLang) + "'", 
                                       QUERYBASE_EVENTCOUNT + " where type.lng_Code = '" + SqlEscape(sLang) + "'" ,
                                       10000, 
                                       PRIMARYKEY_EVENT,
                                       out rowCountExported );
                  }
                  else if (oResult == DialogResult.Yes)
                  {
                     pbExport.Visible = true;
                     Application.DoEvents();

                     // Yes exports the table bound to the grid. Before any search that is the
                     // empty table from frmReports_Load, which gives zero rows.
                     oExporter.Export((DataTable)dgwEvents.DataSource,
                                      oColumns,
                                      out rowCountExported );
                  }
                  else return;
                  
                  cLog.AddToLog( "Events export finished." + String.Format( " ({0})", rowCountExported ), eVC_LogLevel.Warn );
                   
                  frmMessageBox.Show(this, Language.GetControlText( "frm2Reports.MsgExportSucceded" ) + String.Format( " ({0})", rowCountExported ) );
               }
               catch (Exception ex)
               {
                  frmMessageBox.Show(this, Language.GetControlText("frm2Reports.MsgExportError") + "( " + ex.Message + ")");
               }
               finally
               {
                  // The progress bar is hidden and the controls re-enabled whether the export
                  // succeeded, failed or was cancelled.
                  pbExport.Visible = false;
                  HandleEnablesForExport( false );

                  if (oExporter != null)
                  {
                     // Removing a new delegate for the same method and target unsubscribes the one
                     // added earlier, because delegates with the same target and method are equal.
                     oExporter.Progress -= new cExportLargeDataSets.ProgressDelegate( Export_Progress );
                  }
               }

            }
         }
         else if (_currentPanel == pnlParking)
         {
            // Same flow as the event export, with the parking grid, the parking queries and a
            // "Parking_export_" file name.
            saveFileDialog1.FileName = "Parking_export_" + DateTime.Today.Year.ToString() + DateTime.Today.Month.ToString().PadLeft( 2, '0' ) + DateTime.Today.Day.ToString().PadLeft( 2, '0' );
            saveFileDialog1.RestoreDirectory = true;
            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
               cExportLargeDataSets oExporter = null;
               try
               {
                  List<cExportLargeDataSets.cColumnInfo> oColumns = new List<cExportLargeDataSets.cColumnInfo>();
                  for (int index = 0; index < dgvParking.Columns.Count; index++)
                  {
                     if (dgvParking.Columns[index].Visible)
                     {
                         oColumns.Add(new cExportLargeDataSets.cColumnInfo(dgvParking.Columns[index].DataPropertyName,
                                                                           dgvParking.Columns[index].HeaderText,
                                                                           dgvParking.Columns[index].ValueType));
                     }
                  }

                  HandleEnablesForExport( true );

                  oExporter = new cExportLargeDataSets( saveFileDialog1.FileName, (int)cCommons.ExportFileSplitRows, cParameterWrapper.ExportEncoding );
                  oExporter.Progress += new cExportLargeDataSets.ProgressDelegate( Export_Progress );

                  //Megkérdezzük a felhasználótól, hogy kiválasztott adatok legyenek exportálva, vagy minden adat
                  DialogResult oResult = frmMessageBox.Show(this, Language.GetControlText("frm2Reports.SpecifyExportMsgParking").Replace("\\r\\n", Environment.NewLine), frmMessageBoxButtons.YesNoCancel);
                  int rowCountExported;

                  if (oResult == DialogResult.No)
                  {
                     pbExport.Visible = true;
                     Application.DoEvents();

                     string sLang = getLangCode();
                     // No exports every parking record, because QUERYBASE_PARKING and its count
                     // query carry no WHERE clause.
                     oExporter.Export( oColumns, 
                                       QUERYBASE_PARKING,
                                       QUERYBASE_PARKINGCOUNT,
                                       10000, 
                                       PRIMARYKEY_PARKING,
                                       out rowCountExported );
                  }
                  else if (oResult == DialogResult.Yes)
                  {
                     pbExport.Visible = true;
                     Application.DoEvents();

                     // Yes exports the rows from the last parking search.
                     oExporter.Export((DataTable)dgvParking.DataSource, 
                                      oColumns,
                                      out rowCountExported );
                  }
                  else return;
                   
                  cLog.AddToLog( "Parking export finished." + String.Format( " ({0})", rowCountExported ), eVC_LogLevel.Warn );

                  frmMessageBox.Show(this, Language.GetControlText( "frm2Reports.MsgExportSucceded" ) + String.Format( " ({0})", rowCountExported ) );
                  }
               catch (Exception ex)
               {
                  frmMessageBox.Show( this, Language.GetControlText( "frm2Reports.MsgExportError" ) + "( " + ex.Message + ")" );
               }
               finally
               {
                  pbExport.Visible = false;
                  HandleEnablesForExport( false );

                  if (oExporter != null)
                  {
                     oExporter.Progress -= new cExportLargeDataSets.ProgressDelegate( Export_Progress );
                  }
               }
            }
            }
        }

        /// <summary>
        /// Applies the exporter's range and position to the progress bar, changing Minimum and
        /// Maximum only when they differ. Exceptions, such as a value outside the range, are
        /// ignored, so progress display never stops an export.
        /// </summary>
        private void Export_Progress( object sender, cExportLargeDataSets.ProgressEventArgs e )
        {
            try
            {
            if (pbExport.Minimum != e.iMinimum)
               pbExport.Minimum = e.iMinimum;
            if (pbExport.Maximum != e.iMaximum)
               pbExport.Maximum = e.iMaximum;
            pbExport.Value = e.iValue;
            }
            catch { }
        }

        //event datagridwiew soronkénti formázása: ha 5, 6 vagy 7-es akkor piros egyébként eredeti
        private void dgwEvents_CellFormatting( object sender, DataGridViewCellFormattingEventArgs e )
        {
            // Index 12 is evn_TypeCode, hidden but still in the row. Rows with these three event
            // codes get a red background and a dark red selection.
            if (Convert.ToInt32( dgwEvents.Rows[e.RowIndex].Cells[12].Value ) == (int)eEventCode.Alarm || 
                Convert.ToInt32(dgwEvents.Rows[e.RowIndex].Cells[12].Value) == (int)eEventCode.NewTraffic ||
                Convert.ToInt32(dgwEvents.Rows[e.RowIndex].Cells[12].Value) == (int)eEventCode.UpdatedTraffic)
            {
                dgwEvents.Rows[e.RowIndex].DefaultCellStyle.BackColor = Color.Red;
                dgwEvents.Rows[e.RowIndex].DefaultCellStyle.SelectionBackColor = Color.DarkRed;
            }
            else
            {
                // Other rows are set back to the grid's defaults explicitly, so a row that held a
                // red event before a rebind does not keep its red style.
                dgwEvents.Rows[e.RowIndex].DefaultCellStyle.BackColor = dgwEvents.RowsDefaultCellStyle.BackColor;
                dgwEvents.Rows[e.RowIndex].DefaultCellStyle.SelectionBackColor = dgwEvents.RowsDefaultCellStyle.SelectionBackColor;
            }
        }

        /// <summary>
        /// Refills the camera list from ANPR spots ordered by name, with every item checked. The
        /// list's Sorted setting then orders items by their display text.
        /// </summary>
        private void ResetCameraList() //Kamera lista reset
        {
            clbCameras.Items.Clear();
            DataTable dtCameraList;
            Exception oEx;

            // Without "show deleted", only spots with spt_Status 1 are read; with it, every ANPR
            // spot is read regardless of status.
            string sSql = String.Format("select spt_ID,spt_Name,spt_Status from tblSpot where spt_Role='ANPR'{0} order by spt_Name", cbShowDeletedCamera.Checked ? "" : " and spt_Status=1");
            if (CDBInterface.ExecSQLCommandToDataTable(sSql, out dtCameraList, out oEx))
            {
                foreach (DataRow oTempRow in dtCameraList.Rows)
                {
                    // Deleted spots are shown in square brackets, so they stand out and, because
                    // the list is sorted, group by the bracket character.
                    if (!Convert.IsDBNull(oTempRow["spt_Status"]) && Convert.ToInt32(oTempRow["spt_Status"]) == (int)eRecordState.Deleted)
                    {
                        clbCameras.Items.Add(new CBListItem(oTempRow["spt_ID"].ToString(), "[" + oTempRow["spt_Name"].ToString() + "]"), true);
                    }
                    else
                    {
                        clbCameras.Items.Add(new CBListItem(oTempRow["spt_ID"].ToString(), oTempRow["spt_Name"].ToString()), true);
                    }
                }
            }
            else
            {
                if (oEx == null)
                {
                    // When the query fails without an exception, one is made from the query text
                    // so the log entry still records what was run.
                    oEx = new ApplicationException("Query: " + sSql);
                }
                cLog.AddToLog(string.Format("{0}! {1}", "Failed to reset camera list", oEx.Message), eVC_LogLevel.Err);
                frmMessageBox.Show(this, Language.GetControlText("frm2Reports.FailResetCamList") + "!");
            }
        }

        /// <summary>
        /// Refills the event type list for Language.LangCode with every type checked; a failed
        /// query leaves the list empty without a message.
        /// </summary>
        private void ResetEventList()//Esemény reset
        {
            clbEvents.Items.Clear();
            DataTable dtEventList;
            Exception oEx;

            // Event type texts here come from Language.LangCode, while the event search filters
            // the join with the code from getLangCode.
            if (CDBInterface.ExecSQLCommandToDataTable("select evn_TypeCode,evn_Type from tblEventType where lng_Code='"+SqlEscape(Language.LangCode)+"'", out dtEventList, out oEx))
            {
                foreach (DataRow oTempRow in dtEventList.Rows)
                {
                    clbEvents.Items.Add(new CBListItem(oTempRow["evn_TypeCode"].ToString(), oTempRow["evn_Type"].ToString()),true);
                }
            }
        }
        
        private void tbPlate_Leave(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Rereading the cameras resets their check marks to all checked.
        /// </summary>
        private void cbShowDeletedCamera_CheckedChanged( object sender, EventArgs e )
        {
            ResetCameraList();
        }
        /// <summary>
        /// Item stored in both checked lists. ID holds the spt_ID or evn_TypeCode as text and is
        /// written into the SQL IN lists as is, while Name is the text the user sees.
        /// </summary>
        class CBListItem
        {
            private string name;
            private string id;
            public string Name
            {
                get { return name; }
                set { name = value; }
            }
            public string ID
            {
                get { return id; }
                set { id = value; }
            }
            /// <summary>
            /// CheckedListBox displays, and when Sorted orders, items by ToString, so the name
            /// drives both.
            /// </summary>
            public override string ToString()
            {
                return Name;
            }
            public CBListItem(string id, string name)
            {
                Name = name;
                ID = id;
            }
        }
    }
}
