/*
 * Runs a lane monitor for one gate spot. It shows a live camera picture, the recognised number
 * plate, permission details, the latest events and a list of parked cars, and it lets the operator
 * open the barrier by hand or correct the plate. The constructor lays out the controls, adds
 * camera switch buttons when overview cameras are given, starts a three-second timer that reloads
 * the ten newest events, and queues a thread-pool loop that keeps fetching the current live image
 * until StopWorkerThread is called. Hosts push state in through SetStatusMessage, SetWarnLevel,
 * SetGuiStatus and SetFeeDetails, which move the work to the UI thread where needed. Operator
 * actions go back out through the delegate-backed events. A non-default warn level starts a
 * one-shot timer whose tick restores the default look only if a Default request arrived while it
 * ran.
 */
using gx;
using CaldaZa;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;

namespace BelriLin
{
    /// <summary>
    /// Besides the UserControl base it implements Iuc2LaneViewer and IKeyDownReserved. Whoever
    /// creates it must call StopWorkerThread, because Dispose does not set bEnd and the live-image
    /// loop only ends on that flag.
    /// </summary>
    public class uc2LaneViewer : UserControl, Iuc2LaneViewer, IKeyDownReserved
    {
        #region DLLIMPORT
        /// <summary>
        /// CreateCaret and ShowCaret from user32 give the plate text box a wider caret while it is
        /// in edit mode; btnNumberplate_Click is the only caller.
        /// </summary>
        [DllImport("user32.dll")]
        static extern bool CreateCaret(IntPtr hWnd, IntPtr hBitmap, int nWidth, int nHeight);
        [DllImport("user32.dll")]
        static extern bool ShowCaret(IntPtr hWnd);
        #endregion
        // Summary:
        //     Clean up any resources being used.
        //
        // Parameters:
        //   disposing:
        //     true if managed resources should be disposed; otherwise, false.
        protected override void Dispose(bool disposing)
        {
            // components owns the three timers and the error provider created in
            // InitializeComponent, so they are released here together with the child controls
            // handled by the base call.
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// Builds the full-HD layout for a 1920x1080 surface with absolute coordinates. The
        /// non-full-HD branch of the main constructor later overrides many of these positions,
        /// sizes and fonts, so a layout change usually has to be made in both places. pbBigImage is
        /// placed at y -38 with height 647 inside the 570-high panel2, so the zoomed picture
        /// overhangs about 38 pixels at the top and 39 at the bottom and is clipped there. The
        /// plate box starts read-only with MaxLength 15. tmrGreenLight's 3000 ms sets how long a
        /// warn-level colour stays before its tick may reset it.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            this.lblSpotName = new Label();
            this.tmrEventsRefresh = new System.Windows.Forms.Timer(this.components);
            this.errorProvider1 = new ErrorProvider(this.components);
            this.lblStatus = new Label();
            this.tmrGreenLight = new System.Windows.Forms.Timer(this.components);
            this.tmrNpDelay = new System.Windows.Forms.Timer(this.components);
            this.lblDirection = new Label();
            this.btnToggleEvents = new uc2Button();
            this.btnNumberplate = new uc2Button();
            this.panel2 = new ucDoubleBufferedPanel();
            this.pbBigImage = new PictureBox();
            this.pnlRecognizedPlate = new ucDoubleBufferedPanel();
            this.txtRecognizedPlate = new TextBox();
            this.btnHandOpen = new ucManualOpen();
            this.pnlDetails = new ucDoubleBufferedPanel();
            this.pnlParkingList = new ucDoubleBufferedPanel();
            this.lblParkingList = new Label();
            this.dgvParkingList = new ucGalvoTixDataGridView();
            this.colId = new DataGridViewTextBoxColumn();
            this.colNP = new DataGridViewTextBoxColumn();
            this.colTimeIn = new DataGridViewTextBoxColumn();
            this.oucEventsCompact = new ucDataView();
            this.labEvents = new Label();
            this.labDetails = new Label();
            this.panel1 = new Panel();
            this.labParkingLotIsFull = new Label();
            this.labAPB = new Label();
            this.btnParkingList = new uc2VerticalButton();
            this.lblParkingTime = new Label();
            this.lblParkingTimeHeader = new Label();
            this.lblParkingFee = new Label();
            this.lblParkingFeeHeader = new Label();
            this.lblOwnerName = new Label();
            this.lblOwnerNameHeader = new Label();
            this.lblPeriod2 = new Label();
            this.lblPeriodToHeader = new Label();
            this.lblPeriod = new Label();
            this.lblPeriodFromHeader = new Label();
            this.lblPermission = new Label();
            this.lblPermissionHeader = new Label();
            this.lblType = new Label();
            this.lblTypeHeader = new Label();
            this.lblCarColor = new Label();
            this.lblCarColorHeader = new Label();
            this.pnlEvents = new ucDoubleBufferedPanel();
            this.oucEvents = new ucDataView();
            this.labEvents2 = new Label();
            ((ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.panel2.SuspendLayout();
            ((ISupportInitialize)(this.pbBigImage)).BeginInit();
            this.pnlRecognizedPlate.SuspendLayout();
            this.pnlDetails.SuspendLayout();
            this.pnlParkingList.SuspendLayout();
            ((ISupportInitialize)(this.dgvParkingList)).BeginInit();
            this.panel1.SuspendLayout();
            this.pnlEvents.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblSpotName
            // 
            this.lblSpotName.Font = new Font("Century Gothic", 20F);
            this.lblSpotName.ForeColor = Color.Black;
            this.lblSpotName.Location = new Point(635, 40);
            this.lblSpotName.Name = "lblSpotName";
            this.lblSpotName.Size = new Size(478, 37);
            this.lblSpotName.TabIndex = 1;
            this.lblSpotName.Tag = "*";
            this.lblSpotName.Text = "lblSpotName";
            this.lblSpotName.TextAlign = ContentAlignment.MiddleRight;
            // 
            // tmrEventsRefresh
            // 
            this.tmrEventsRefresh.Interval = 3000;
            this.tmrEventsRefresh.Tick += new EventHandler(this.tmrEventsRefresh_Tick);
            // 
            // errorProvider1
            // 
            this.errorProvider1.ContainerControl = this;
            // 
            // lblStatus
            // 
            this.lblStatus.AutoSize = true;
            this.lblStatus.ForeColor = Color.Orange;
            this.lblStatus.Location = new Point(1124, 300);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new Size(0, 13);
            this.lblStatus.TabIndex = 41;
            this.lblStatus.Tag = "*";
            // 
            // tmrGreenLight
            // 
            this.tmrGreenLight.Interval = 3000;
            this.tmrGreenLight.Tick += new EventHandler(this.tmrGreenLight_Tick);
            // 
            // tmrNpDelay
            // 
            this.tmrNpDelay.Interval = 2000;
            // 
            // lblDirection
            // 
            this.lblDirection.Font = new Font("Century Gothic", 20F);
            this.lblDirection.ForeColor = Color.Black;
            this.lblDirection.Location = new Point(100, 40);
            this.lblDirection.Name = "lblDirection";
            this.lblDirection.Size = new Size(529, 37);
            this.lblDirection.TabIndex = 46;
            this.lblDirection.Tag = "*";
            this.lblDirection.Text = "lblDirection";
            this.lblDirection.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // btnToggleEvents
            // 
            this.btnToggleEvents.BackColor = Color.FromArgb(172, 118, 44);
            this.btnToggleEvents.CaptionPadding = 10;
            this.btnToggleEvents.DisabledImage = null;
            this.btnToggleEvents.ForeColor = Color.White;
            this.btnToggleEvents.Location = new Point(1580, 451);
            this.btnToggleEvents.Name = "btnToggleEvents";
            this.btnToggleEvents.Size = new Size(278, 199);
            this.btnToggleEvents.TabIndex = 44;
            this.btnToggleEvents.TabStop = false;
            this.btnToggleEvents.Click += new EventHandler(this.btnToggleEvents_Click);
            // 
            // btnNumberplate
            // 
            this.btnNumberplate.BackColor = Color.FromArgb(37, 75, 150);
            this.btnNumberplate.CaptionPadding = 10;
            this.btnNumberplate.DisabledImage = null;
            this.btnNumberplate.Enabled = false;
            this.btnNumberplate.ForeColor = Color.White;
            this.btnNumberplate.Location = new Point(1580, 317);
            this.btnNumberplate.Name = "btnNumberplate";
            this.btnNumberplate.Size = new Size(278, 114);
            this.btnNumberplate.TabIndex = 43;
            this.btnNumberplate.TabStop = false;
            this.btnNumberplate.Click += new EventHandler(this.btnNumberplate_Click);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.pbBigImage);
            this.panel2.Location = new Point(100, 80);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(1013, 570);
            this.panel2.TabIndex = 37;
            // 
            // pbBigImage
            // 
            this.pbBigImage.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.pbBigImage.BackColor = Color.Black;
            this.pbBigImage.Location = new Point(0, -38);
            this.pbBigImage.Name = "pbBigImage";
            this.pbBigImage.Size = new Size(1013, 647);
            this.pbBigImage.SizeMode = PictureBoxSizeMode.Zoom;
            this.pbBigImage.TabIndex = 24;
            this.pbBigImage.TabStop = false;
            // 
            // pnlRecognizedPlate
            // 
            this.pnlRecognizedPlate.BackColor = Color.FromArgb(39, 77, 152);
            this.pnlRecognizedPlate.Controls.Add(this.txtRecognizedPlate);
            this.pnlRecognizedPlate.Location = new Point(1127, 80);
            this.pnlRecognizedPlate.Name = "pnlRecognizedPlate";
            this.pnlRecognizedPlate.Size = new Size(731, 217);
            this.pnlRecognizedPlate.TabIndex = 36;
            // 
            // txtRecognizedPlate
            // 
            this.txtRecognizedPlate.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.txtRecognizedPlate.BackColor = Color.FromArgb(39, 77, 152);
            this.txtRecognizedPlate.BorderStyle = BorderStyle.None;
            this.txtRecognizedPlate.Font = new Font("Century Gothic", 90F);
            this.txtRecognizedPlate.Location = new Point(50, 37);
            this.txtRecognizedPlate.MaxLength = 15;
            this.txtRecognizedPlate.Name = "txtRecognizedPlate";
            this.txtRecognizedPlate.ReadOnly = true;
            this.txtRecognizedPlate.Size = new Size(631, 148);
            this.txtRecognizedPlate.TabIndex = 25;
            this.txtRecognizedPlate.TabStop = false;
            this.txtRecognizedPlate.TextAlign = HorizontalAlignment.Center;
            this.txtRecognizedPlate.KeyDown += new KeyEventHandler(this.txtRecognizedPlate_KeyDown);
            this.txtRecognizedPlate.KeyPress += new KeyPressEventHandler(this.txtRecognizedPlate_KeyPress);
            this.txtRecognizedPlate.Enter += new EventHandler(this.txtRecognizedPlate_Enter);
            // 
            // btnHandOpen
            // 
            this.btnHandOpen.BackColor = Color.FromArgb(67, 31, 75);
            this.btnHandOpen.CaptionPadding = 0;
            this.btnHandOpen.DisabledImage = null;
            this.btnHandOpen.ForeColor = Color.White;
            this.btnHandOpen.Location = new Point(1127, 317);
            this.btnHandOpen.Name = "btnHandOpen";
            this.btnHandOpen.ProgressNumber = 0u;
            this.btnHandOpen.Size = new Size(439, 333);
            this.btnHandOpen.StatusLedTop = 279;
            this.btnHandOpen.TabIndex = 45;
            this.btnHandOpen.TabStop = false;
            this.btnHandOpen.TriggerState = false;
            this.btnHandOpen.Click += new EventHandler(this.btnHandOpen_Click);
            // 
            // pnlDetails
            // 
            this.pnlDetails.BackgroundImage = Properties.Resources.pnlDetails;
            this.pnlDetails.Controls.Add(this.pnlParkingList);
            this.pnlDetails.Controls.Add(this.oucEventsCompact);
            this.pnlDetails.Controls.Add(this.labEvents);
            this.pnlDetails.Controls.Add(this.labDetails);
            this.pnlDetails.Controls.Add(this.panel1);
            this.pnlDetails.Location = new Point(100, 670);
            this.pnlDetails.Name = "pnlDetails";
            this.pnlDetails.Size = new Size(1757, 331);
            this.pnlDetails.TabIndex = 39;
            // 
            // pnlParkingList
            // 
            this.pnlParkingList.BackgroundImage = Properties.Resources.pnlParkingCarList;
            this.pnlParkingList.Controls.Add(this.lblParkingList);
            this.pnlParkingList.Controls.Add(this.dgvParkingList);
            this.pnlParkingList.Location = new Point(1022, 8);
            this.pnlParkingList.Name = "pnlParkingList";
            this.pnlParkingList.Size = new Size(729, 311);
            this.pnlParkingList.TabIndex = 41;
            this.pnlParkingList.Visible = false;
            // 
            // lblParkingList
            // 
            this.lblParkingList.AutoSize = true;
            this.lblParkingList.BackColor = Color.Transparent;
            this.lblParkingList.Font = new Font("Century Gothic", 20F);
            this.lblParkingList.ForeColor = Color.White;
            this.lblParkingList.Location = new Point(15, 33);
            this.lblParkingList.Name = "lblParkingList";
            this.lblParkingList.Size = new Size(245, 33);
            this.lblParkingList.TabIndex = 61;
            this.lblParkingList.Text = "PARKING CAR LIST";
            // 
            // dgvParkingList
            // 
            this.dgvParkingList.AllowUserToAddRows = false;
            this.dgvParkingList.AllowUserToDeleteRows = false;
            this.dgvParkingList.AllowUserToResizeRows = false;
            this.dgvParkingList.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvParkingList.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
            this.dgvParkingList.BackgroundColor = Color.FromArgb(38, 48, 73);
            this.dgvParkingList.BorderStyle = BorderStyle.None;
            this.dgvParkingList.CellBorderStyle = DataGridViewCellBorderStyle.None;
            this.dgvParkingList.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = Color.FromArgb(148, 164, 197);
            dataGridViewCellStyle1.Font = new Font("Century Gothic", 20.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle1.ForeColor = Color.FromArgb(12, 5, 49);
            dataGridViewCellStyle1.Padding = new Padding(0, 1, 0, 1);
            dataGridViewCellStyle1.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = DataGridViewTriState.True;
            this.dgvParkingList.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvParkingList.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvParkingList.ColumnHeadersVisible = false;
            this.dgvParkingList.Columns.AddRange(new DataGridViewColumn[] {
                this.colId,
                this.colNP,
                this.colTimeIn});
            this.dgvParkingList.EnableHeadersVisualStyles = false;
            this.dgvParkingList.GridColor = Color.FromArgb(38, 48, 73);
            this.dgvParkingList.Location = new Point(8, 74);
            this.dgvParkingList.MultiSelect = false;
            this.dgvParkingList.Name = "dgvParkingList";
            this.dgvParkingList.ReadOnly = true;
            this.dgvParkingList.RowHeadersVisible = false;
            dataGridViewCellStyle2.BackColor = Color.FromArgb(38, 48, 73);
            dataGridViewCellStyle2.Font = new Font("Microsoft Sans Serif", 20F);
            dataGridViewCellStyle2.ForeColor = Color.FromArgb(206, 209, 218);
            dataGridViewCellStyle2.Padding = new Padding(0, 4, 0, 4);
            dataGridViewCellStyle2.SelectionBackColor = Color.FromArgb(38, 48, 73);
            dataGridViewCellStyle2.SelectionForeColor = Color.FromArgb(250, 232, 60);
            this.dgvParkingList.RowsDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvParkingList.ScrollBars = ScrollBars.Vertical;
            this.dgvParkingList.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvParkingList.Size = new Size(712, 221);
            this.dgvParkingList.TabIndex = 60;
            this.dgvParkingList.CellDoubleClick += new DataGridViewCellEventHandler(this.dgvParkingList_CellDoubleClick);
            // 
            // colId
            // 
            this.colId.DataPropertyName = "prk_ID";
            this.colId.HeaderText = "ID";
            this.colId.Name = "colId";
            this.colId.ReadOnly = true;
            this.colId.Visible = false;
            // 
            // colNP
            // 
            this.colNP.DataPropertyName = "prk_PlateNumber";
            this.colNP.HeaderText = "Numberplate";
            this.colNP.Name = "colNP";
            this.colNP.ReadOnly = true;
            // 
            // colTimeIn
            // 
            this.colTimeIn.DataPropertyName = "prk_TimeIN";
            this.colTimeIn.HeaderText = "TimeIn";
            this.colTimeIn.Name = "colTimeIn";
            this.colTimeIn.ReadOnly = true;
            // 
            // oucEventsCompact
            // 
            this.oucEventsCompact.DataSource = null;
            this.oucEventsCompact.ForeColor = Color.FromArgb(179, 195, 231);
            this.oucEventsCompact.Location = new Point(1036, 87);
            this.oucEventsCompact.Name = "oucEventsCompact";
            this.oucEventsCompact.RowPadding = 0;
            this.oucEventsCompact.Size = new Size(703, 212);
            this.oucEventsCompact.TabIndex = 35;
            this.oucEventsCompact.TabStop = false;
            this.oucEventsCompact.TopPadding = 0;
            this.oucEventsCompact.RowDoubleClicked += new ucDataView.RowDoubleClickedHandler(this.oucEvents_RowDoubleClicked);
            // 
            // labEvents
            // 
            this.labEvents.AutoSize = true;
            this.labEvents.BackColor = Color.Transparent;
            this.labEvents.Font = new Font("Century Gothic", 20F);
            this.labEvents.ForeColor = Color.White;
            this.labEvents.Location = new Point(1037, 41);
            this.labEvents.Name = "labEvents";
            this.labEvents.Size = new Size(106, 33);
            this.labEvents.TabIndex = 34;
            this.labEvents.Text = "EVENTS";
            // 
            // labDetails
            // 
            this.labDetails.AutoSize = true;
            this.labDetails.BackColor = Color.Transparent;
            this.labDetails.Font = new Font("Century Gothic", 20F);
            this.labDetails.ForeColor = Color.White;
            this.labDetails.Location = new Point(15, 41);
            this.labDetails.Name = "labDetails";
            this.labDetails.Size = new Size(110, 33);
            this.labDetails.TabIndex = 34;
            this.labDetails.Text = "DETAILS";
            // 
            // panel1
            // 
            this.panel1.BackColor = Color.FromArgb(79, 97, 143);
            this.panel1.Controls.Add(this.labAPB);
            this.panel1.Controls.Add(this.btnParkingList);
            this.panel1.Controls.Add(this.lblParkingTime);
            this.panel1.Controls.Add(this.lblParkingTimeHeader);
            this.panel1.Controls.Add(this.lblParkingFee);
            this.panel1.Controls.Add(this.lblParkingFeeHeader);
            this.panel1.Controls.Add(this.lblOwnerName);
            this.panel1.Controls.Add(this.lblOwnerNameHeader);
            this.panel1.Controls.Add(this.lblPeriod2);
            this.panel1.Controls.Add(this.lblPeriodToHeader);
            this.panel1.Controls.Add(this.lblPeriod);
            this.panel1.Controls.Add(this.lblPeriodFromHeader);
            this.panel1.Controls.Add(this.lblPermission);
            this.panel1.Controls.Add(this.lblPermissionHeader);
            this.panel1.Controls.Add(this.lblType);
            this.panel1.Controls.Add(this.lblTypeHeader);
            this.panel1.Controls.Add(this.lblCarColor);
            this.panel1.Controls.Add(this.lblCarColorHeader);
            this.panel1.Controls.Add(this.labParkingLotIsFull);
            this.panel1.Location = new Point(13, 83);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(1003, 222);
            this.panel1.TabIndex = 40;
            // 
            // labParkingLotIsFull
            // 
            this.labParkingLotIsFull.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.labParkingLotIsFull.BackColor = Color.Transparent;
            this.labParkingLotIsFull.Font = new Font("Century Gothic", 15F, FontStyle.Bold);
            this.labParkingLotIsFull.ForeColor = Color.FromArgb(250, 232, 60);
            this.labParkingLotIsFull.Location = new Point(542, 151);
            this.labParkingLotIsFull.Name = "labParkingLotIsFull";
            this.labParkingLotIsFull.Size = new Size(433, 38);
            this.labParkingLotIsFull.TabIndex = 58;
            this.labParkingLotIsFull.Tag = "*";
            // 
            // labAPB
            // 
            this.labAPB.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.labAPB.BackColor = Color.Transparent;
            this.labAPB.Font = new Font("Century Gothic", 15F, FontStyle.Bold);
            this.labAPB.ForeColor = Color.FromArgb(250, 232, 60);
            this.labAPB.Location = new Point(21, 159);
            this.labAPB.Name = "labAPB";
            this.labAPB.Size = new Size(515, 55);
            this.labAPB.TabIndex = 57;
            this.labAPB.Tag = "*";
            // 
            // btnParkingList
            // 
            this.btnParkingList.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnParkingList.Font = new Font("Century Gothic", 15F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.btnParkingList.ForeColor = Color.White;
            this.btnParkingList.Location = new Point(691, 192);
            this.btnParkingList.Name = "btnParkingList";
            this.btnParkingList.Size = new Size(312, 30);
            this.btnParkingList.TabIndex = 56;
            this.btnParkingList.TextAlignment = ContentAlignment.MiddleCenter;
            this.btnParkingList.Vertical = false;
            this.btnParkingList.Visible = false;
            this.btnParkingList.Click += new EventHandler(this.btnParkingList_Click);
            // 
            // lblParkingTime
            // 
            this.lblParkingTime.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.lblParkingTime.BackColor = Color.Transparent;
            this.lblParkingTime.Font = new Font("Century Gothic", 15F);
            this.lblParkingTime.ForeColor = Color.FromArgb(179, 195, 231);
            this.lblParkingTime.Location = new Point(753, 112);
            this.lblParkingTime.Name = "lblParkingTime";
            this.lblParkingTime.Size = new Size(222, 38);
            this.lblParkingTime.TabIndex = 55;
            this.lblParkingTime.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblParkingTimeHeader
            // 
            this.lblParkingTimeHeader.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.lblParkingTimeHeader.BackColor = Color.Transparent;
            this.lblParkingTimeHeader.Font = new Font("Century Gothic", 15F);
            this.lblParkingTimeHeader.ForeColor = Color.FromArgb(92, 26, 97);
            this.lblParkingTimeHeader.Location = new Point(542, 112);
            this.lblParkingTimeHeader.Name = "lblParkingTimeHeader";
            this.lblParkingTimeHeader.Size = new Size(205, 38);
            this.lblParkingTimeHeader.TabIndex = 54;
            this.lblParkingTimeHeader.Text = "PARKING TIME:";
            this.lblParkingTimeHeader.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblParkingFee
            // 
            this.lblParkingFee.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.lblParkingFee.BackColor = Color.Transparent;
            this.lblParkingFee.Font = new Font("Century Gothic", 15F);
            this.lblParkingFee.ForeColor = Color.FromArgb(179, 195, 231);
            this.lblParkingFee.Location = new Point(753, 74);
            this.lblParkingFee.Name = "lblParkingFee";
            this.lblParkingFee.Size = new Size(222, 38);
            this.lblParkingFee.TabIndex = 53;
            this.lblParkingFee.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblParkingFeeHeader
            // 
            this.lblParkingFeeHeader.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.lblParkingFeeHeader.BackColor = Color.Transparent;
            this.lblParkingFeeHeader.Font = new Font("Century Gothic", 15F);
            this.lblParkingFeeHeader.ForeColor = Color.FromArgb(92, 26, 97);
            this.lblParkingFeeHeader.Location = new Point(542, 76);
            this.lblParkingFeeHeader.Name = "lblParkingFeeHeader";
            this.lblParkingFeeHeader.Size = new Size(205, 38);
            this.lblParkingFeeHeader.TabIndex = 52;
            this.lblParkingFeeHeader.Text = "PARKING FEE:";
            this.lblParkingFeeHeader.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblOwnerName
            // 
            this.lblOwnerName.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.lblOwnerName.BackColor = Color.Transparent;
            this.lblOwnerName.Font = new Font("Century Gothic", 15F);
            this.lblOwnerName.ForeColor = Color.FromArgb(179, 195, 231);
            this.lblOwnerName.Location = new Point(252, 112);
            this.lblOwnerName.Name = "lblOwnerName";
            this.lblOwnerName.Size = new Size(284, 38);
            this.lblOwnerName.TabIndex = 46;
            this.lblOwnerName.Tag = "*";
            this.lblOwnerName.Text = "OWNER";
            this.lblOwnerName.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblOwnerNameHeader
            // 
            this.lblOwnerNameHeader.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.lblOwnerNameHeader.BackColor = Color.Transparent;
            this.lblOwnerNameHeader.Font = new Font("Century Gothic", 15F);
            this.lblOwnerNameHeader.ForeColor = Color.FromArgb(92, 26, 97);
            this.lblOwnerNameHeader.Location = new Point(21, 112);
            this.lblOwnerNameHeader.Name = "lblOwnerNameHeader";
            this.lblOwnerNameHeader.Size = new Size(185, 38);
            this.lblOwnerNameHeader.TabIndex = 47;
            this.lblOwnerNameHeader.Text = "OWNER:";
            this.lblOwnerNameHeader.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblPeriod2
            // 
            this.lblPeriod2.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.lblPeriod2.BackColor = Color.Transparent;
            this.lblPeriod2.Font = new Font("Century Gothic", 15F);
            this.lblPeriod2.ForeColor = Color.FromArgb(179, 195, 231);
            this.lblPeriod2.Location = new Point(674, 40);
            this.lblPeriod2.Name = "lblPeriod2";
            this.lblPeriod2.Size = new Size(301, 38);
            this.lblPeriod2.TabIndex = 49;
            this.lblPeriod2.Tag = "*";
            this.lblPeriod2.Text = "HOUR";
            this.lblPeriod2.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblPeriodToHeader
            // 
            this.lblPeriodToHeader.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.lblPeriodToHeader.BackColor = Color.Transparent;
            this.lblPeriodToHeader.Font = new Font("Century Gothic", 15F);
            this.lblPeriodToHeader.ForeColor = Color.FromArgb(92, 26, 97);
            this.lblPeriodToHeader.Location = new Point(542, 40);
            this.lblPeriodToHeader.Name = "lblPeriodToHeader";
            this.lblPeriodToHeader.Size = new Size(126, 38);
            this.lblPeriodToHeader.TabIndex = 50;
            this.lblPeriodToHeader.Text = "TO:";
            this.lblPeriodToHeader.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblPeriod
            // 
            this.lblPeriod.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.lblPeriod.BackColor = Color.Transparent;
            this.lblPeriod.Font = new Font("Century Gothic", 15F);
            this.lblPeriod.ForeColor = Color.FromArgb(179, 195, 231);
            this.lblPeriod.Location = new Point(674, 4);
            this.lblPeriod.Name = "lblPeriod";
            this.lblPeriod.Size = new Size(301, 38);
            this.lblPeriod.TabIndex = 51;
            this.lblPeriod.Tag = "*";
            this.lblPeriod.Text = "DATE";
            this.lblPeriod.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblPeriodFromHeader
            // 
            this.lblPeriodFromHeader.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.lblPeriodFromHeader.BackColor = Color.Transparent;
            this.lblPeriodFromHeader.Font = new Font("Century Gothic", 15F);
            this.lblPeriodFromHeader.ForeColor = Color.FromArgb(92, 26, 97);
            this.lblPeriodFromHeader.Location = new Point(542, 4);
            this.lblPeriodFromHeader.Name = "lblPeriodFromHeader";
            this.lblPeriodFromHeader.Size = new Size(126, 38);
            this.lblPeriodFromHeader.TabIndex = 48;
            this.lblPeriodFromHeader.Text = "FROM:";
            this.lblPeriodFromHeader.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblPermission
            // 
            this.lblPermission.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.lblPermission.BackColor = Color.Transparent;
            this.lblPermission.Font = new Font("Century Gothic", 15F, FontStyle.Bold);
            this.lblPermission.ForeColor = Color.FromArgb(179, 195, 231);
            this.lblPermission.Location = new Point(252, 6);
            this.lblPermission.Name = "lblPermission";
            this.lblPermission.Size = new Size(284, 38);
            this.lblPermission.TabIndex = 41;
            this.lblPermission.Tag = "*";
            this.lblPermission.Text = "PERMISSION";
            this.lblPermission.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblPermissionHeader
            // 
            this.lblPermissionHeader.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.lblPermissionHeader.BackColor = Color.Transparent;
            this.lblPermissionHeader.Font = new Font("Century Gothic", 15F);
            this.lblPermissionHeader.ForeColor = Color.FromArgb(92, 26, 97);
            this.lblPermissionHeader.Location = new Point(21, 4);
            this.lblPermissionHeader.Name = "lblPermissionHeader";
            this.lblPermissionHeader.Size = new Size(185, 38);
            this.lblPermissionHeader.TabIndex = 42;
            this.lblPermissionHeader.Text = "PERMISSION:";
            this.lblPermissionHeader.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblType
            // 
            this.lblType.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.lblType.BackColor = Color.Transparent;
            this.lblType.Font = new Font("Century Gothic", 15F);
            this.lblType.ForeColor = Color.FromArgb(179, 195, 231);
            this.lblType.Location = new Point(252, 76);
            this.lblType.Name = "lblType";
            this.lblType.Size = new Size(284, 38);
            this.lblType.TabIndex = 40;
            this.lblType.Tag = "*";
            this.lblType.Text = "TYPE";
            this.lblType.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblTypeHeader
            // 
            this.lblTypeHeader.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.lblTypeHeader.BackColor = Color.Transparent;
            this.lblTypeHeader.Font = new Font("Century Gothic", 15F);
            this.lblTypeHeader.ForeColor = Color.FromArgb(92, 26, 97);
            this.lblTypeHeader.Location = new Point(21, 76);
            this.lblTypeHeader.Name = "lblTypeHeader";
            this.lblTypeHeader.Size = new Size(185, 38);
            this.lblTypeHeader.TabIndex = 43;
            this.lblTypeHeader.Text = "TYPE:";
            this.lblTypeHeader.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblCarColor
            // 
            this.lblCarColor.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.lblCarColor.BackColor = Color.Transparent;
            this.lblCarColor.Font = new Font("Century Gothic", 15F);
            this.lblCarColor.ForeColor = Color.FromArgb(179, 195, 231);
            this.lblCarColor.Location = new Point(252, 40);
            this.lblCarColor.Name = "lblCarColor";
            this.lblCarColor.Size = new Size(284, 38);
            this.lblCarColor.TabIndex = 45;
            this.lblCarColor.Tag = "*";
            this.lblCarColor.Text = "COLOR";
            this.lblCarColor.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblCarColorHeader
            // 
            this.lblCarColorHeader.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.lblCarColorHeader.BackColor = Color.Transparent;
            this.lblCarColorHeader.Font = new Font("Century Gothic", 15F);
            this.lblCarColorHeader.ForeColor = Color.FromArgb(92, 26, 97);
            this.lblCarColorHeader.Location = new Point(21, 40);
            this.lblCarColorHeader.Name = "lblCarColorHeader";
            this.lblCarColorHeader.Size = new Size(184, 38);
            this.lblCarColorHeader.TabIndex = 44;
            this.lblCarColorHeader.Text = "COLOR:";
            this.lblCarColorHeader.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // pnlEvents
            // 
            this.pnlEvents.BackgroundImage = Properties.Resources.pnlEvents;
            this.pnlEvents.Controls.Add(this.oucEvents);
            this.pnlEvents.Controls.Add(this.labEvents2);
            this.pnlEvents.Location = new Point(100, 670);
            this.pnlEvents.Name = "pnlEvents";
            this.pnlEvents.Size = new Size(1757, 331);
            this.pnlEvents.TabIndex = 40;
            // 
            // oucEvents
            // 
            this.oucEvents.DataSource = null;
            this.oucEvents.ForeColor = Color.FromArgb(179, 195, 231);
            this.oucEvents.Location = new Point(18, 87);
            this.oucEvents.Name = "oucEvents";
            this.oucEvents.RowPadding = 0;
            this.oucEvents.Size = new Size(1721, 212);
            this.oucEvents.TabIndex = 36;
            this.oucEvents.TabStop = false;
            this.oucEvents.TopPadding = 0;
            this.oucEvents.RowDoubleClicked += new ucDataView.RowDoubleClickedHandler(this.oucEvents_RowDoubleClicked);
            // 
            // labEvents2
            // 
            this.labEvents2.AutoSize = true;
            this.labEvents2.BackColor = Color.Transparent;
            this.labEvents2.Font = new Font("Century Gothic", 20F);
            this.labEvents2.ForeColor = Color.White;
            this.labEvents2.Location = new Point(15, 41);
            this.labEvents2.Name = "labEvents2";
            this.labEvents2.Size = new Size(106, 33);
            this.labEvents2.TabIndex = 35;
            this.labEvents2.Text = "EVENTS";
            // 
            // uc2LaneViewer
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.Transparent;
            this.Controls.Add(this.lblDirection);
            this.Controls.Add(this.btnToggleEvents);
            this.Controls.Add(this.btnNumberplate);
            this.Controls.Add(this.lblStatus);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.pnlRecognizedPlate);
            this.Controls.Add(this.lblSpotName);
            this.Controls.Add(this.btnHandOpen);
            this.Controls.Add(this.pnlDetails);
            this.Controls.Add(this.pnlEvents);
            this.Name = "uc2LaneViewer";
            this.Size = new Size(1920, 1080);
            this.Load += new EventHandler(this.uc2LaneViewer_Load);
            ((ISupportInitialize)(this.errorProvider1)).EndInit();
            this.panel2.ResumeLayout(false);
            ((ISupportInitialize)(this.pbBigImage)).EndInit();
            this.pnlRecognizedPlate.ResumeLayout(false);
            this.pnlRecognizedPlate.PerformLayout();
            this.pnlDetails.ResumeLayout(false);
            this.pnlDetails.PerformLayout();
            this.pnlParkingList.ResumeLayout(false);
            this.pnlParkingList.PerformLayout();
            ((ISupportInitialize)(this.dgvParkingList)).EndInit();
            this.panel1.ResumeLayout(false);
            this.pnlEvents.ResumeLayout(false);
            this.pnlEvents.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        #region Components and Controls.
        private IContainer components = null;
        protected Label lblSpotName;
        protected TextBox txtRecognizedPlate;
        /// <summary>
        /// Host callback taken from the constructor. SetWarnLevel and tmrGreenLight_Tick call it
        /// without a null check, so a lane that receives warn levels needs a non-null argument
        /// here.
        /// </summary>
        private BelriLin.uc2LaneViewer.dlgWarnLevelSet dWarnLevelSet = null;
        protected System.Windows.Forms.Timer tmrEventsRefresh;
        /// <summary>
        /// volatile so the worker thread sees the write made by StopWorkerThread; the loop tests it
        /// once per pass, after its sleep.
        /// </summary>
        private volatile bool bEnd = false;	// thread ending condition
		/// <summary>
		/// Only the SpotName setter updates this copy. The constructor writes lblSpotName directly
		/// and leaves it at "Gate".
		/// </summary>
		public string sSpotName = "Gate";
        protected ErrorProvider errorProvider1;
        /// <summary>
        /// Holds one switch per camera, added from the highest camera index down. So
        /// lstCamSwitch[k] carries Tag lstCams.Count - 1 - k, and the constructor's smaller-screen
        /// loop relies on that order.
        /// </summary>
        protected List<ucCamSwitch> lstCamSwitch = new List<ucCamSwitch>();
        protected ucDoubleBufferedPanel pnlRecognizedPlate;
        protected ucDoubleBufferedPanel panel2;
        protected PictureBox pbBigImage;
        protected ucDoubleBufferedPanel pnlDetails;
        protected ucDoubleBufferedPanel pnlEvents;
        protected Label labEvents;
        protected Label labDetails;
        protected Label labEvents2;
        protected Label lblStatus;
        protected uc2Button btnNumberplate;
        protected uc2Button btnToggleEvents;
        protected ucManualOpen btnHandOpen;
        protected ucDataView oucEventsCompact;
        protected ucDataView oucEvents;
        protected System.Windows.Forms.Timer tmrGreenLight;
        protected System.Windows.Forms.Timer tmrNpDelay;
        protected Label lblDirection;
        protected Panel panel1;
        protected Label lblParkingTime;
        protected Label lblParkingTimeHeader;
        protected Label lblParkingFee;
        protected Label lblParkingFeeHeader;
        protected Label lblOwnerName;
        protected Label lblOwnerNameHeader;
        protected Label lblPeriod2;
        protected Label lblPeriodToHeader;
        protected Label lblPeriod;
        protected Label lblPeriodFromHeader;
        protected Label lblPermission;
        protected Label lblPermissionHeader;
        protected Label lblType;
        protected Label lblTypeHeader;
        protected Label lblCarColor;
        protected Label lblCarColorHeader;
        protected Label lblParkingList;
        private DataGridViewTextBoxColumn colId;
        private DataGridViewTextBoxColumn colNP;
        private DataGridViewTextBoxColumn colTimeIn;
        protected uc2VerticalButton btnParkingList;
        protected ucDoubleBufferedPanel pnlParkingList;
        protected ucGalvoTixDataGridView dgvParkingList;
        protected Label labParkingLotIsFull;
        protected Label labAPB;

        /// <summary>
        /// The caller's overview camera list, with this spot's own camera appended as the last
        /// element. The constructor adds to that same list object rather than to a copy.
        /// </summary>
        protected List<cSpotData> lstCams;
        /// <summary>
        /// Index into lstCams of the camera being shown. Count - 1 means the spot's own camera,
        /// whose frames come from OnGetCurrentLiveImage. Any lower index is fetched through
        /// cOverviewSpotHandler by camera ID.
        /// </summary>
        private int iCurrentCamIdx;
        /// <summary>
        /// Whichever of pnlDetails and pnlEvents is in front. Both panels share the same location
        /// and size, so only the front one is visible.
        /// </summary>
        protected Control pnlTop;
        private cSpotData oSpotData;
        /// <summary>
        /// A copy of the event table taken when a row is double-clicked. Timer or SetPermissionData
        /// reloads of the views' DataSource then cannot change the rows that Previous and Next step
        /// through.
        /// </summary>
        private DataTable dtEventForm;
        /// <summary>
        /// Current row in dtEventForm. It wraps around in frmEventPic_PreviousClick and
        /// frmEventPic_NextClick and picks the row the tblParking update uses.
        /// </summary>
        private int iRowIndex;

        /// <summary>
        /// Localised captions assigned by the host through the properties below. They are null
        /// until set, and lblDirection and the status labels are built from them.
        /// </summary>
        private string camRoleANPRCaption;
        private string camRoleOverviewCaption;
        private string incomingCaption;
        public string outgoingCaption;
        public string undefinedCaption;
        private string sEditCaption;
        private string sSaveCaption;
        private string sAuthorizedCaption;
        private string sUnauthorizedCaption;
        private string sProhibitedCaption;
        private string sAntiPassBackInCaption;
        private string sAntiPassBackNotInCaption;
        private string sParkingLotIsFullCaption;
        private string sDetailsCaption;
        private string sParkingListButtonCaption;
        private string sParkingListButtonCloseCaption;

        /// <summary>
        /// Switches the big picture to another camera. A click on the already selected camera does
        /// nothing. lblDirection becomes "direction - role", and the direction part is dropped when
        /// that camera's direction is Undefined. For example, an Out camera with the Overview role
        /// shows outgoingCaption + " - " + camRoleOverviewCaption.
        /// </summary>
        private void oCamSwitch_Click(object sender, EventArgs e)
        {
		
            var ucCamS = (ucCamSwitch)sender;
            // The Tag was boxed as an int camera index in the constructor, so this unboxing cast
            // matches.
            if (iCurrentCamIdx != (int)ucCamS.Tag)
            {
				
                iCurrentCamIdx = (int)ucCamS.Tag;
				string direction = string.Empty;
				switch (lstCams[iCurrentCamIdx].Direction) {
								case (int)cEventData.EDirection.In:
									direction = incomingCaption;
									break;
								case (int)cEventData.EDirection.Out:
									direction = outgoingCaption;
									break;
								case (int)cEventData.EDirection.Undefined:
									direction = undefinedCaption;
									break;
								}
								// Any role other than ANPR or Overview leaves the role part empty.
								string camRole = string.Empty;
							switch (lstCams[iCurrentCamIdx].CameraRole) {
								case eCameraRole.ANPR:
									camRole = camRoleANPRCaption;
									break;
								case eCameraRole.Overview:
									camRole = camRoleOverviewCaption;
									break;
								}
				lblDirection.Text = (lstCams[iCurrentCamIdx].Direction!=(int)cEventData.EDirection.Undefined ?direction +" - " : "") + camRole;
                lblSpotName.Text = lstCams[iCurrentCamIdx].Name;
                // Blanks the picture so a frame from the previous camera is not left on screen.
                // The worker loop fills it from the new camera on its next pass.
                pbBigImage.Image = null;
                foreach (ucCamSwitch camSwitch in lstCamSwitch)
                {
                    // Exactly one switch, the clicked one, ends up selected.
                    camSwitch.Selected = ucCamS == camSwitch;
                }
            }
        }

        /// <summary>
        /// Raised with SpotID and the new enabled state whenever this control changes btnHandOpen's
        /// enabled state, in plate editing, Escape and SetGuiStatus.
        /// </summary>
        private dlgOpenButtonEnabledChanged dOpenButtonEnabledChanged;

        // Summary:
        //     event subscription
        public event dlgOpenButtonEnabledChanged OpenButtonEnabledChanged
        {
            // Synchronized locks on the control instance, so concurrent subscribe and unsubscribe
            // calls do not lose a delegate. Raising code reads the field directly without that
            // lock.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.dOpenButtonEnabledChanged = (dlgOpenButtonEnabledChanged)Delegate.Combine(this.dOpenButtonEnabledChanged, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.dOpenButtonEnabledChanged = (dlgOpenButtonEnabledChanged)Delegate.Remove(this.dOpenButtonEnabledChanged, value);
            }
        }

        /// <summary>
        /// Invoked on the worker thread, not on the UI thread, to get the image bytes of the spot's
        /// own camera.
        /// </summary>
        private dlgGetCurrentLiveImage dGetCurrentLiveImage;

        // Summary:
        //     event subscription
        public event dlgGetCurrentLiveImage OnGetCurrentLiveImage
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.dGetCurrentLiveImage = (dlgGetCurrentLiveImage)Delegate.Combine(this.dGetCurrentLiveImage, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.dGetCurrentLiveImage = (dlgGetCurrentLiveImage)Delegate.Remove(this.dGetCurrentLiveImage, value);
            }
        }
        #endregion
        #region Properties.
        /// <summary>
        /// The getter reads the label text, so it reflects whatever last set lblSpotName, including
        /// oCamSwitch_Click showing an overview camera's name.
        /// </summary>
        public string SpotName
        {
            get
            {
                return this.lblSpotName.Text;
            }
            set
            {
                lblSpotName.Text = value;
				sSpotName = value;
            }
        }

        public string EditCaption
        {
            get { return sEditCaption; }
            set { sEditCaption = value; }
        }

        public string SaveCaption
        {
            get { return sSaveCaption; }
            set { sSaveCaption = value; }
        }

        public string AuthorizedCaption
        {
            get { return sAuthorizedCaption; }
            set { sAuthorizedCaption = value; }
        }

        public string UnauthorizedCaption
        {
            get { return sUnauthorizedCaption; }
            set { sUnauthorizedCaption = value; }
        }

        public string ProhibitedCaption
        {
            get { return sProhibitedCaption; }
            set { sProhibitedCaption = value; }
        }

        public string AntiPassBackInCaption
        {
            get { return sAntiPassBackInCaption; }
            set { sAntiPassBackInCaption = value; }
        }

        public string AntiPassBackNotInCaption
        {
            get { return sAntiPassBackNotInCaption; }
            set { sAntiPassBackNotInCaption = value; }
        }

        public string ParkingLotIsFullCaption
        {
            get { return sParkingLotIsFullCaption; }
            set { sParkingLotIsFullCaption = value; }
        }

        public string CamRoleANPRCaption
        {
            get { return camRoleANPRCaption; }
            set { camRoleANPRCaption = value; }
        }

        public string CamRoleOverviewCaption
        {
            get { return camRoleOverviewCaption; }
            set { camRoleOverviewCaption = value; }
        }

        /// <summary>
        /// Stores the caption and refreshes lblDirection at once only for an In lane. Any role
        /// other than ANPR shows the Overview caption, so CameraRole should be set before the
        /// caption setters run.
        /// </summary>
        public string IncomingCaption
        {
            get { return incomingCaption; }
            set
            {
                incomingCaption = value;
                if (_iDirection == (int)cEventData.EDirection.In)
                    lblDirection.Text = value + " - " + (_eCameraRole == eCameraRole.ANPR ? camRoleANPRCaption : camRoleOverviewCaption);
            }
        }

        /// <summary>
        /// Same rule as IncomingCaption, but it applies to an Out lane.
        /// </summary>
        public string OutgoingCaption
        {
            get { return outgoingCaption; }
            set
            {
                outgoingCaption = value;
                if (_iDirection == (int)cEventData.EDirection.Out)
                    lblDirection.Text = value + " - " + (_eCameraRole == eCameraRole.ANPR ? camRoleANPRCaption : camRoleOverviewCaption);
            }
        }

        /// <summary>
        /// For an Undefined lane, ANPR shows "undefined - ANPR" while every other role shows only
        /// the Overview caption with no direction part.
        /// </summary>
        public string UndefinedCaption
        {
            get { return undefinedCaption; }
            set
            {
                undefinedCaption = value;
                if (_iDirection == (int)cEventData.EDirection.Undefined)
                {
                    lblDirection.Text = (_eCameraRole == eCameraRole.ANPR ? value + " - " : "") + (_eCameraRole == eCameraRole.ANPR ? camRoleANPRCaption : camRoleOverviewCaption);
                }
            }
        }

        public string DetailsCaption
        {
            get { return sDetailsCaption; }
            set { sDetailsCaption = value; }
        }

        public string ParkingListButtonCaption
        {
            get { return sParkingListButtonCaption; }
            set { sParkingListButtonCaption = value; }
        }

        public string ParkingListButtonCloseCaption
        {
            get { return sParkingListButtonCloseCaption; }
            set { sParkingListButtonCloseCaption = value; }
        }
        #endregion
		#region Constructors.
		/// <summary>
		/// Only builds the controls. lstCams, oSpotData and dWarnLevelSet stay null, and neither
		/// the refresh timer nor the worker loop is started, so SpotID and the data methods need
		/// the other constructor.
		/// </summary>
		public uc2LaneViewer()
        {
            InitializeComponent();
        }

		/// <summary>
		/// Main constructor. It merges the cameras, builds the switches, adapts the layout to the
		/// screen mode, configures the event views and then starts the refresh timer and the
		/// live-image worker.
		/// </summary>
		public  uc2LaneViewer(cSpotData spotData, List<cSpotData> pilstOverviewCams, dlgWarnLevelSet odlgWarnLevelSet)
        {
            InitializeComponent();
            this.SetStyle(ControlStyles.DoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint, true);

            lstCams = pilstOverviewCams;
            // With two overview cameras Count becomes 3, and index 2, the spot's own camera, is
            // selected first.
            lstCams.Add(spotData);
            iCurrentCamIdx = lstCams.Count - 1;

            // Switch buttons are only created when at least one overview camera exists; a single
            // camera needs no switching.
            if (lstCams.Count > 1)
            {
                for (int i = lstCams.Count - 1; i >= 0; i--)
                {
                    ucCamSwitch uccs = new ucCamSwitch();
                    lstCamSwitch.Add(uccs);
                    uccs.Selected = (i == lstCams.Count - 1);
                    uccs.Tag = i;
                    uccs.Click += new System.EventHandler(this.oCamSwitch_Click);
                    // Full-HD placement puts camera index 0 rightmost at x = panel2.Width - 20,
                    // which is 993 for the 1013 width, and each higher index one switch width plus
                    // 10 pixels further left.
                    uccs.Location = new Point(panel2.Width - 20 - (i * (uccs.Width + 10)), 3);
                    panel2.Controls.Add(uccs);
                    uccs.BringToFront();
                }
            }
            
            // Rescales the layout for the smaller, non-full-HD screen by shrinking the picture
            // panel, moving the side buttons and shrinking fonts to 12-15 points.
            if (!cCommons.FullHD)
            {
                panel2.Size = new Size(722, 405);
                panel2.Location = new Point(72, 55);
                if (lstCams.Count > 1)
                {
                    for (int i = lstCams.Count - 1; i >= 0; i--)
                    {
                        ucCamSwitch uccs = lstCamSwitch[i];
                        // lstCamSwitch[i] carries Tag Count - 1 - i, so for i = Count - 1 (camera
                        // 0) x = Width - (switch width + 10). Camera 0 stays rightmost, as in the
                        // full-HD layout.
                        uccs.Location = new Point(panel2.Width - (lstCams.Count - i) * (uccs.Width + 10), 3);
                    }
                }
                lblDirection.Left -= 28; lblDirection.Top -= 25;
                lblSpotName.Top -= 25;
                lblDirection.Width = 385;
                // The spot name fills the rest of the 722-pixel picture width to the right of the
                // direction label: 722 - 385 = 337.
                lblSpotName.Width = panel2.Width - lblDirection.Width;
                lblSpotName.Left = lblDirection.Right;
                pnlRecognizedPlate.Location = new Point(801, 55);
                pnlRecognizedPlate.Size = new Size(520, 159);

                btnHandOpen.Location = new Point(801, 229);
                btnHandOpen.Size = new Size(315, 231);
                btnNumberplate.Location = new Point(1123, 229);
                btnNumberplate.Size = new Size(198, 80);

                btnToggleEvents.Location = new Point(1123, 324);
                btnToggleEvents.Size = new Size(198, 136);

                pnlDetails.Location = new Point(72, 475);
                pnlDetails.BackgroundImage = Properties.Resources.pnlDetails_hdready;
                pnlDetails.Size = new Size(1249, 235);
                panel1.Location = new Point(8, 57);
                panel1.Size = new Size(713, 159);

                pnlParkingList.Location = new Point(728, 6);
                pnlParkingList.Size = new Size(520, 222);
                pnlParkingList.BackgroundImage = Properties.Resources.pnlParkingCarList_hdready;
                dgvParkingList.Location = new Point(6, 54);
                dgvParkingList.Size = new Size(508, 157);
                lblParkingList.Location = new Point(6, 24);
                lblParkingList.Font = new Font("Century Gothic", 15);

                oucEventsCompact.Location = new Point(732, 57);
                oucEventsCompact.Size = new Size(507, 159);
                oucEventsCompact.TopPadding = 0;
                oucEventsCompact.RowPadding = 3;

                labDetails.Location = new Point(18, 30);
                labDetails.Font = new Font("Century Gothic", 15);

                labEvents.Location = new Point(739, 30);
                labEvents.Font = new Font("Century Gothic", 15);

                labEvents2.Location = new Point(17, 31);
                labEvents2.Font = new Font("Century Gothic", 15);
                pnlEvents.Location = new Point(72,475);
                pnlEvents.BackgroundImage = Properties.Resources.pnlEvents_hdready;
                pnlEvents.Size = new Size(1249, 235);
                oucEvents.Location = new Point(8,57);
                oucEvents.Size = new Size(1231, 158);
                oucEvents.TopPadding = 0;
                oucEvents.RowPadding = 3;

                lblStatus.Location = new Point(801,215);

                lblPermissionHeader.Font = new Font("Century Gothic", 12);
                lblPermission.Font = new Font("Century Gothic", 12, FontStyle.Bold);
                lblCarColorHeader.Font = new Font("Century Gothic", 12);
                lblCarColor.Font = new Font("Century Gothic", 12);
                lblOwnerNameHeader.Font = new Font("Century Gothic", 12);
                lblOwnerName.Font = new Font("Century Gothic", 12);
                lblTypeHeader.Font = new Font("Century Gothic", 12);
                lblType.Font = new Font("Century Gothic", 12);
                lblPeriodFromHeader.Font = new Font("Century Gothic", 12);
                lblPeriod.Font = new Font("Century Gothic", 12);
                lblPeriodToHeader.Font = new Font("Century Gothic", 12);
                lblPeriod2.Font = new Font("Century Gothic", 12);
                lblParkingFeeHeader.Font = new Font("Century Gothic", 12);
                lblParkingFee.Font = new Font("Century Gothic", 12);
                lblParkingTimeHeader.Font = new Font("Century Gothic", 12);
                lblParkingTime.Font = new Font("Century Gothic", 12);
                labAPB.Font = new Font("Century Gothic", 12, FontStyle.Bold);
                labParkingLotIsFull.Font = new Font("Century Gothic", 12, FontStyle.Bold);

                btnParkingList.Font = new Font("Century Gothic", 12);
                btnParkingList.Size = new Size(212, 20);
                btnParkingList.Left += 100;
                btnParkingList.Top += 10;

                lblPermissionHeader.Location = new Point(13, 0); lblPermissionHeader.Size = new Size(161, 28);
                lblPermission.Location = new Point(180, 0); lblPermission.Size = new Size(194, 28);
                lblCarColorHeader.Location = new Point(13, 28); lblCarColorHeader.Size = new Size(161, 28);
                lblCarColor.Location = new Point(180, 28); lblCarColor.Size = new Size(194, 28);
                lblTypeHeader.Location = new Point(13, 56); lblTypeHeader.Size = new Size(161, 28);
                lblType.Location = new Point(180, 56); lblType.Size = new Size(194, 28);
                lblOwnerNameHeader.Location = new Point(13, 84); lblOwnerNameHeader.Size = new Size(161, 28);
                lblOwnerName.Location = new Point(180, 84); lblOwnerName.Size = new Size(194, 28);
                labAPB.Location = new Point(13, 112); labAPB.Size = new Size(361, 44);
                lblPeriodFromHeader.Location = new Point(380, 0); lblPeriodFromHeader.Size = new Size(103, 28);
                lblPeriod.Location = new Point(489, 0); lblPeriod.Size = new Size(184, 28);
                lblPeriodToHeader.Location = new Point(380, 28); lblPeriodToHeader.Size = new Size(103, 28);
                lblPeriod2.Location = new Point(489, 28);lblPeriod2.Size = new Size(184,28);
                lblParkingFeeHeader.Location = new Point(380, 56);lblParkingFeeHeader.Size = new Size(149,28);
                lblParkingFee.Location =new Point(535,56);lblParkingFee.Size = new Size(138,28);
                lblParkingTimeHeader.Location = new Point(380, 84);lblParkingTimeHeader.Size = new Size(149,28);
                lblParkingTime.Location = new Point(535,84);lblParkingTime.Size = new Size(138,28);
                labParkingLotIsFull.Location = new Point(380, 112);labParkingLotIsFull.Size = new Size(323,44);

                btnHandOpen.Caption.Font = new Font("Century Gothic", 50);
                btnNumberplate.Caption.Font = new Font("Century Gothic", 15);
                btnToggleEvents.Caption.Font = new Font("Century Gothic", 15);

                btnHandOpen.lblManual.Location = new Point(60, 50);
                txtRecognizedPlate.Font = new Font("Century Gothic", 70);
                txtRecognizedPlate.Location = new Point(50, 20);
            }
            // Only the three designer columns bind, through their DataPropertyName, and no columns
            // are generated from the query.
            dgvParkingList.AutoGenerateColumns = false;
            // pnlDetails was added to Controls before pnlEvents, which puts it in front, so pnlTop
            // starts as pnlDetails to match.
            pnlTop = pnlDetails;

            lblSpotName.ForeColor = Color.White;
            lblDirection.ForeColor = Color.White;

            // Fixed start texts. Plate editing replaces the plate button's text with EditCaption
            // or SaveCaption, and toggling the panels replaces the events button's text.
            btnNumberplate.Caption.Text = "EDIT";
            btnToggleEvents.Caption.Text = "EVENTS";
            btnParkingList.Text = "PARKING CAR LIST";

            // Event rows use 20 points on full HD and 15 otherwise, and the event type column is 5
            // points smaller than the rest.
            float size = cCommons.FullHD ? 20 : 15;
            oucEventsCompact.DataViewColumns.Add(new CDataViewColumn("evc_FrontPlate", 10, size));
            oucEventsCompact.DataViewColumns.Add(new CDataViewColumn("evc_OpeningDate", 200, size, "HH:mm:ss"));
            oucEventsCompact.DataViewColumns.Add(new CDataViewColumn("evn_Type", 400, size - 5f));            
            oucEventsCompact.SetColumns();

            oucEvents.DataViewColumns.Add(new CDataViewColumn("evc_FrontPlate", 10, size));
            oucEvents.DataViewColumns.Add(new CDataViewColumn("per_CarType",170, size));
            oucEvents.DataViewColumns.Add(new CDataViewColumn("per_CarColor",400, size));
            // evc_OpeningDate appears twice in the full event view, once formatted as a date and
            // once as a time.
            oucEvents.DataViewColumns.Add(new CDataViewColumn("evc_OpeningDate", 580, size, "yyyy.MM.dd."));
            oucEvents.DataViewColumns.Add(new CDataViewColumn("evc_OpeningDate", 750, size, "HH:mm:ss"));

            oucEvents.DataViewColumns.Add(new CDataViewColumn("evn_Type", 900, size-5f));
            oucEvents.SetColumns();

			// Clears the placeholder texts such as COLOR and TYPE set in InitializeComponent, so
			// an empty lane shows blank details.
			lblPermission.Text = lblCarColor.Text  = lblType.Text = lblOwnerName.Text = lblPeriod.Text = lblPeriod2.Text = string.Empty;

            dWarnLevelSet = odlgWarnLevelSet;
            oSpotData = spotData;
            // Fee and parking time headers are only shown for an Out lane; the value labels are
            // filled by SetFeeDetails.
            lblParkingTimeHeader.Visible = oSpotData.Direction == (int)cEventData.EDirection.Out;
            lblParkingFeeHeader.Visible = oSpotData.Direction == (int)cEventData.EDirection.Out;

            lblSpotName.Text = oSpotData.Name;
            // Only stores the direction. lblDirection is filled once a caption setter or a camera
            // switch runs.
            this.Direction = oSpotData.Direction;

            // The first event reload happens after the 3000 ms interval, not immediately.
            tmrEventsRefresh.Start();			
            // The loop runs on a thread-pool thread until StopWorkerThread sets bEnd.
            ThreadPool.QueueUserWorkItem(new WaitCallback(WorkerCurrentLiveImage));     
        }
        #endregion

        #region KeyDownReserved
        /// <summary>
        /// Raised with this viewer as the second argument when plate editing begins. It is raised
        /// with null when editing ends or is forced off, and also on a hand-open click.
        /// </summary>
        private dlgKeyDownReservedLaneViewer dKeyDownReserved;

        // Summary:
        //     event subscription
        public event dlgKeyDownReservedLaneViewer KeyDownReserved
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.dKeyDownReserved = (dlgKeyDownReservedLaneViewer)Delegate.Combine(this.dKeyDownReserved, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.dKeyDownReserved = (dlgKeyDownReservedLaneViewer)Delegate.Remove(this.dKeyDownReserved, value);
            }
        }
        #endregion

        #region Events.
        /// <summary>
        /// Receives the plate text when editing ends through the plate button or Enter; the text is
        /// sent even if it did not change.
        /// </summary>
        private dlgPlateCorrected dPlateCorrected;

        // Summary:
        //     event subscription
        public event dlgPlateCorrected OnPlateCorrected
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.dPlateCorrected = (dlgPlateCorrected)Delegate.Combine(this.dPlateCorrected, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.dPlateCorrected = (dlgPlateCorrected)Delegate.Remove(this.dPlateCorrected, value);
            }
        }

        /// <summary>
        /// Receives SpotID when the hand-open button is clicked or ClickOpenButton is called.
        /// </summary>
        private dlgBarrierOpenByHand dBarrierOpenByHand;

        // Summary:
        //     event subscription
        public event dlgBarrierOpenByHand OnBarrierOpenByHand
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.dBarrierOpenByHand = (dlgBarrierOpenByHand)Delegate.Combine(this.dBarrierOpenByHand, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.dBarrierOpenByHand = (dlgBarrierOpenByHand)Delegate.Remove(this.dBarrierOpenByHand, value);
            }
        }

        private dlgBarrierLock dBarrierLock;

        // Summary:
        //     event subscription
        public event dlgBarrierLock OnBarrierLock
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.dBarrierLock = (dlgBarrierLock)Delegate.Combine(this.dBarrierLock, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.dBarrierLock = (dlgBarrierLock)Delegate.Remove(this.dBarrierLock, value);
            }
        }

        /// <summary>
        /// Raised after a parking list row is double-clicked and prkID has been set.
        /// ShowEventSelectionForm then returns that ID.
        /// </summary>
        private dlgShowEventSelection dShowEventSelection;

        // Summary:
        //     event subscription
        public event dlgShowEventSelection OnShowEventSelection
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.dShowEventSelection = (dlgShowEventSelection)Delegate.Combine(this.dShowEventSelection, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.dShowEventSelection = (dlgShowEventSelection)Delegate.Remove(this.dShowEventSelection, value);
            }
        }
        #endregion

        #region Public methods.
        /// <summary>
        /// Write-only; it only stores the value used by the caption setters and does not refresh
        /// lblDirection itself.
        /// </summary>
        public int Direction
        {
            set
            {
                _iDirection = value;
            }
        }

        /// <summary>
        /// Write-only; it only stores the role that the caption setters use to pick the role
        /// caption.
        /// </summary>
        public eCameraRole CameraRole
        {
            set
            {
                _eCameraRole = value;
            }
        }

        /// <summary>
        /// Reads from oSpotData, so it throws if the parameterless constructor was used.
        /// </summary>
        public int SpotID
        {
            get
            {
                return oSpotData.ID;
            }            
        }

        /// <summary>
        /// Set firmware error message and error icon on spot name property.
        /// </summary>
        /// <param name="sErrMsg"></param>
        public void SetFirmwareError(string sErrMsg)
        {
            errorProvider1.SetError(lblSpotName, sErrMsg);
        }

        /// <summary>
        /// Stays Undefined until the Direction setter runs.
        /// </summary>
        private int _iDirection = (int)cEventData.EDirection.Undefined;
        private eCameraRole _eCameraRole;

        /// <summary>
        /// Set true when a non-default warn level starts tmrGreenLight. A Default request that
        /// arrives while the timer runs sets it false, so the tick then resets the display. With no
        /// such request the tick only stops the timer and the colours stay.
        /// </summary>
        private bool _bLoop;
        /// <summary>
        /// null until a parking row is double-clicked. It is -1 after an empty ParkingCarList
        /// message and otherwise the chosen row's prk_ID.
        /// </summary>
        private Int32? prkID = null;

        /// <summary>
        /// Polls the selected camera while the control is visible: the own camera through the host
        /// delegate, overview cameras through cOverviewSpotHandler. It hands each frame to
        /// setImageInPictureBox, which moves it to the UI thread.
        /// </summary>
        private void WorkerCurrentLiveImage(object param)
        {
            byte[] ImageBin=null;
            do
            {
                if (Visible)
                {
                    if (iCurrentCamIdx == lstCams.Count - 1)
                    {
                        if (dGetCurrentLiveImage != null)
                        {
                            ImageBin = dGetCurrentLiveImage();
                        }
                    }
                    else
                    {
                        ImageBin = cOverviewSpotHandler.GetCurrentLiveImage(lstCams[iCurrentCamIdx].ID);
                    }
                    // setImageInPictureBox ignores a null image, so a conversion that yields null
                    // leaves the last frame on screen.
                    setImageInPictureBox(pbBigImage, cCommons.ByteArrayToImage(ImageBin));
                }
                // bEnd is tested only after this sleep, so stopping can take up to one sleep
                // period plus one fetch.
                Thread.Sleep(cCommons.LIVEIMAGE_SLEEP_MS);
            } while (!bEnd);
        }

        /// <summary>
        /// Encodes the image to memory and shows it. Any failure is swallowed and the previous
        /// picture stays, and the worker loop overwrites it on its next pass while the control is
        /// visible.
        /// </summary>
        public void SetImage(gxImage img)
        {
            try
            {
                // The MemoryStream is left open because an Image created by Image.FromStream needs
                // its stream for as long as the image lives.
                setImageInPictureBox(pbBigImage, Image.FromStream(new MemoryStream(img.SaveToMem(2))));
            }
            catch (Exception)
            {
            }            
        }

        /// <summary>
        /// Runs on the UI thread, re-queuing itself through BeginInvoke when called from elsewhere.
        /// A fee of 12.5 shows "12.50" followed by ParkingCurrency, and zero or a negative value
        /// clears the label. 135 minutes shows 02:15. TimeSpan.Hours drops whole days, so 1500
        /// minutes (25 h) shows 01:00.
        /// </summary>
        public void SetFeeDetails(float pifFee, int piiParkingTimeMinutes,bool pibSelectEvent)
        {            
            if (!InvokeRequired)
            {
                if (pifFee > 0)
                {
                    lblParkingFee.Text = string.Format("{0:0.00} {1}", pifFee, cParameterWrapper.ParkingCurrency);
                }
                else
                {
                    lblParkingFee.Text = string.Empty;
                }
                if (piiParkingTimeMinutes > 0)
                {
                    TimeSpan ts = TimeSpan.FromMinutes(piiParkingTimeMinutes);
                    lblParkingTime.Text = string.Format("{0:D2}:{1:D2}", ts.Hours, ts.Minutes);
                }
                else
                {
                    lblParkingTime.Text = string.Empty;
                }
            }
            else
            {
                BeginInvoke(new dlgSetFeeDetails(SetFeeDetails),pifFee,piiParkingTimeMinutes,pibSelectEvent);
            }
        }

        /// <summary>
        /// Routes one host message by type on the UI thread. Calls from other threads are re-queued
        /// with BeginInvoke, and an exception from that call, for example before a window handle
        /// exists, is swallowed.
        /// </summary>
        public void SetStatusMessage(string msg, eSpotMessageType sptmsgtype)
        {
			if (!InvokeRequired) {
				switch (sptmsgtype) {
					case eSpotMessageType.State:
						setTextOnControl(lblStatus, msg);
						break;
					case eSpotMessageType.BlackList:
						// The blacklist sound is queued on the UI thread, and only once the
						// control's handle exists.
						if (Created)
							BeginInvoke(new dlgSetPermissionData(PlayBlackListSound), msg);
						break;
					case eSpotMessageType.NumberPlate:
						// Invoke waits until the font matches the new plate length, so the plate
						// is sized before this call returns.
						setTextOnControl(txtRecognizedPlate, msg);
						if (Created)
							Invoke(new dlgSetNpFontSize(setNpFontSize));
						break;
					case eSpotMessageType.PermissionData:
						// A new permission hides the parking list and its button, then loads the
						// details later on the UI queue. msg is the permission ID, or "-1" for
						// none.
						btnParkingList.Visible = pnlParkingList.Visible = false;
						if (Created) {
							BeginInvoke(new dlgSetPermissionData(SetPermissionData), msg);
						}
						break;
                    case eSpotMessageType.ParkingCarList:
                        // An empty message hides the list and resets prkID to -1. Any other text
                        // only shows the button, and the list itself is loaded when the button is
                        // clicked.
                        if (string.IsNullOrEmpty(msg))
                        {
                            btnParkingList.Visible = pnlParkingList.Visible = false;
                            prkID = -1;
                        }
                        else
                        {
                            btnParkingList.Text = ParkingListButtonCaption;
                            btnParkingList.Visible = true;
                        }
                        break;
                }
			} else {
				try {
					BeginInvoke(new dlgSpotMessage(SetStatusMessage), msg, sptmsgtype);
				}catch (Exception){}
			} 
        }

        public void SetTriggerState(bool state)
        {
            // Has no InvokeRequired check, so it must be called on the UI thread.
            btnHandOpen.TriggerState = state;
        }

        /// <summary>
        /// Clears the detail labels and, unless perID is "-1", loads the permission row. A calendar
        /// permission takes today's weekday entry: Sunday is 0, and hours 7 and 30 minutes give
        /// "07:30". Any other type shows per_From and per_To as dates. lblPermission is not touched
        /// here because SetWarnLevel owns it.
        /// </summary>
        public void SetPermissionData(string perID)
        {
            lblCarColor.Text = "";
            lblOwnerName.Text = "";
            lblPeriod.Text = "";
            lblPeriod2.Text = "";
            lblType.Text = "";
            // escapeSql doubles single quotes, because the ID goes into a quoted SQL literal.
            string sql = "Select * from tblPermission where per_ID='" + escapeSql(perID) + "'";
            if (perID != "-1")
            {
                DataTable dt;
                Exception exc = null;
                if (CDBInterface.ExecSQLCommandToDataTable(sql, out dt, out exc) && exc == null && dt.Rows.Count > 0)
                {
                    lblType.Text = dt.Rows[0]["per_CarType"].ToString();
                    lblCarColor.Text = dt.Rows[0]["per_CarColor"].ToString();
                    lblOwnerName.Text = dt.Rows[0]["per_Owner"].ToString();
                    // A DBNull per_Type is treated like a non-calendar permission and takes the
                    // date branch.
                    if (!System.Convert.IsDBNull(dt.Rows[0]["per_Type"]) && (int)dt.Rows[0]["per_Type"] == (int)ePermissionType.Calendar)
                    {
                        sql = "select * from tblPermissionCalendar where per_ID = '" + escapeSql(perID) + "' and pec_DayOfWeek = " + ((int)DateTime.Now.DayOfWeek).ToString();
                        if (CDBInterface.ExecSQLCommandToDataTable(sql, out dt, out exc) && exc == null && dt.Rows.Count > 0)
                        {
                            lblPeriod.Text = ((byte)dt.Rows[0]["pec_FromHour"]).ToString("00") + ":" + ((byte)dt.Rows[0]["pec_FromMinute"]).ToString("00");
                            lblPeriod2.Text = ((byte)dt.Rows[0]["pec_ToHour"]).ToString("00") + ":" + ((byte)dt.Rows[0]["pec_ToMinute"]).ToString("00");
                        }
                    }
                    else
                    {
                        lblPeriod.Text = ((DateTime)dt.Rows[0]["per_From"]).ToString("yyyy.MM.dd HH:mm");
                        lblPeriod2.Text = ((DateTime)dt.Rows[0]["per_To"]).ToString("yyyy.MM.dd HH:mm");
                    }
                }
                // Stopping and restarting the timer makes the next automatic reload come a full
                // interval after this immediate one.
                tmrEventsRefresh.Stop();
                refreshEventsDatagrid();
                tmrEventsRefresh.Start();
            }
        }

        /// <summary>
        /// Applies a warn level on the UI thread. Each level first forwards to the host callback.
        /// Authorized shows green text and a green hand-open button, which turns yellow for an
        /// anti-passback violation or for a full lot when ManualOpenWhenOutOfFreeParkingSpace is
        /// set. For example, Authorized with PARKINGLOTISFULL and APBVIOLATION_NOTIN sets both
        /// warning labels and a yellow button.
        /// </summary>
        public void SetWarnLevel(int spotID, eSpotWarnLevel level, eSpotWarnLevelAux levelaux)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new dlgWarnLevelSet(SetWarnLevel), SpotID, level, levelaux);
            }
            else
            {
                switch (level)
                {
                    case eSpotWarnLevel.Default:
                        // While the timer runs the reset is postponed: clearing _bLoop makes the
                        // next tick restore the default look.
                        if (!tmrGreenLight.Enabled)
                        {
                            dWarnLevelSet(SpotID, level, levelaux);
                            btnHandOpen.BackColor = Color.FromArgb(67, 31, 75);
                            clearDetails();
                        }
                        else
                        {
                            _bLoop = false;
                        }
                        break;
                    case eSpotWarnLevel.Authorized:
                        dWarnLevelSet(SpotID, level, levelaux);
                        lblPermission.Text = AuthorizedCaption;
                        _bLoop = true;
                        tmrGreenLight.Start();
                        cCommons.PlaySound(cParameterWrapper.AuthorizedWavPath, true);
                        Color handOpenColor;
                        // The aux value is a flag set, so each flag is tested with a bitwise AND.
                        if ((levelaux & eSpotWarnLevelAux.PARKINGLOTISFULL) == eSpotWarnLevelAux.PARKINGLOTISFULL)
                        {
                            labParkingLotIsFull.Text = ParkingLotIsFullCaption;
                            if (cParameterWrapper.ManualOpenWhenOutOfFreeParkingSpace)
                            {
                                handOpenColor = Color.FromArgb(250, 232, 60);
                            }
                            else
                            {
                                handOpenColor = Color.FromArgb(82, 194, 56);
                            }
                        }
                        else
                        {
                            labParkingLotIsFull.Text = string.Empty;
                            handOpenColor = Color.FromArgb(82, 194, 56);
                        }
                        // The anti-passback test comes after the lot-full test, so a violation
                        // forces yellow whatever the lot state. ALREADYIN wins when both violation
                        // flags are set.
                        if ((levelaux & eSpotWarnLevelAux.APBVIOLATION_ALREADYIN) == eSpotWarnLevelAux.APBVIOLATION_ALREADYIN)
                        {
                            handOpenColor = Color.FromArgb(250, 232, 60);
                            labAPB.Text = AntiPassBackInCaption;
                        }
                        else if ((levelaux & eSpotWarnLevelAux.APBVIOLATION_NOTIN) == eSpotWarnLevelAux.APBVIOLATION_NOTIN)
                        {
                            handOpenColor = Color.FromArgb(250, 232, 60);
                            labAPB.Text = AntiPassBackNotInCaption;
                        }
                        else
                        {
                            labAPB.Text = string.Empty;
                        }
                        btnHandOpen.BackColor = handOpenColor;
                        lblPermission.ForeColor = Color.FromArgb(82, 194, 56);
                        break;
                    case eSpotWarnLevel.Unauthorized:
                        dWarnLevelSet(SpotID, level, levelaux);
                        if ((levelaux & eSpotWarnLevelAux.PARKINGLOTISFULL) == eSpotWarnLevelAux.PARKINGLOTISFULL)
                        {
                            labParkingLotIsFull.Text = ParkingLotIsFullCaption;
                        }
                        else
                        {
                            labParkingLotIsFull.Text = string.Empty;
                        }
                        if ((levelaux & eSpotWarnLevelAux.APBVIOLATION_ALREADYIN) == eSpotWarnLevelAux.APBVIOLATION_ALREADYIN)
                        {
                            labAPB.Text = AntiPassBackInCaption;
                        }
                        else if ((levelaux & eSpotWarnLevelAux.APBVIOLATION_NOTIN) == eSpotWarnLevelAux.APBVIOLATION_NOTIN)
                        {
                            labAPB.Text = AntiPassBackNotInCaption;
                        }
                        else
                        {
                            labAPB.Text = string.Empty;
                        }
                        // Unauthorized colours both the permission text and the hand-open button
                        // yellow.
                        lblPermission.ForeColor = btnHandOpen.BackColor = Color.FromArgb(250, 232, 60);
                        lblPermission.Text = UnauthorizedCaption;
                        _bLoop = true;
                        tmrGreenLight.Start();
                        cCommons.PlaySound(cParameterWrapper.UnauthorizedWavPath, true);
                        break;
                    case eSpotWarnLevel.Prohibited:
                        dWarnLevelSet(SpotID, level, levelaux);
                        if ((levelaux & eSpotWarnLevelAux.PARKINGLOTISFULL) == eSpotWarnLevelAux.PARKINGLOTISFULL)
                        {
                            labParkingLotIsFull.Text = ParkingLotIsFullCaption;
                        }
                        else
                        {
                            labParkingLotIsFull.Text = string.Empty;
                        }
                        if ((levelaux & eSpotWarnLevelAux.APBVIOLATION_ALREADYIN) == eSpotWarnLevelAux.APBVIOLATION_ALREADYIN)
                        {
                            labAPB.Text = AntiPassBackInCaption;
                        }
                        else if ((levelaux & eSpotWarnLevelAux.APBVIOLATION_NOTIN) == eSpotWarnLevelAux.APBVIOLATION_NOTIN)
                        {
                            labAPB.Text = AntiPassBackNotInCaption;
                        }
                        else
                        {
                            labAPB.Text = string.Empty;
                        }
                        // Prohibited colours both red and plays the same sound file as a blacklist
                        // hit.
                        lblPermission.ForeColor = btnHandOpen.BackColor = Color.FromArgb(195, 0, 0);
                        lblPermission.Text = ProhibitedCaption;
                        _bLoop = true;
                        tmrGreenLight.Start();
                        cCommons.PlaySound(cParameterWrapper.WavPath, true);
                        break;
                    // Error and any other level are only forwarded; the display is unchanged and
                    // the timer is not started.
                    case eSpotWarnLevel.Error:
                        dWarnLevelSet(SpotID, level, levelaux);
                        break;
                    default:
                        dWarnLevelSet(SpotID, level, levelaux);
                        break;
                }
            }
        }

        public void PlayBlackListSound(string numberplate)
        {
            cCommons.PlaySound(cParameterWrapper.WavPath, true);
        }

        /// <summary>
        /// Takes the same path as a user click, including ending plate editing, whether or not
        /// btnHandOpen is enabled.
        /// </summary>
        public void ClickOpenButton()
        {
            btnHandOpen_Click(btnHandOpen, EventArgs.Empty);
        }

        /// <summary>
        /// Returns the chosen parking ID and, when it is not -1, the TimeIn of the grid's current
        /// row. While prkID is still null, .Value throws; the catch logs it and -1 is returned with
        /// a null time.
        /// </summary>
        public int ShowEventSelectionForm(out DateTime? podtPrkTimeIn)
        {
            int iPrkID = -1;
            podtPrkTimeIn = null;
            try
            {
                iPrkID = prkID.Value;
                if (iPrkID != -1)
                    podtPrkTimeIn = Convert.ToDateTime(dgvParkingList.Rows[dgvParkingList.CurrentCell.RowIndex].Cells["colTimeIn"].Value);
                else
                    podtPrkTimeIn = null;
            }
            catch (Exception ex)
            {
                cLog.AddToLog(string.Format("ShowEventSelectionForm failed! {0}", ex.Message), eVC_LogLevel.Error);
            }
            return iPrkID;
        }

        /// <summary>
        /// Only sets the flag and returns at once, without waiting for the worker loop to finish.
        /// </summary>
        public void StopWorkerThread()
        {
            bEnd = true;
        }
        #endregion
        #region Private methods.

        private delegate void dlgSetControlText(Control ctrl, string text);
        private delegate void dlgSetImage(PictureBox pb, Image img);
        private delegate void dlgSetNpFontSize();
        private delegate void dlgSetPermissionData(string perID);
        /// <summary>
        /// Public, because the host's callback is passed to the constructor as this type, and
        /// SetWarnLevel uses it to re-queue itself.
        /// </summary>
        public delegate void dlgWarnLevelSet(int spotID, eSpotWarnLevel level, eSpotWarnLevelAux levelaux);


        /// <summary>
        /// Swaps the picture on the UI thread. The old image is disposed only after the new one is
        /// assigned, so the box never paints a disposed image. A null image is ignored, and
        /// exceptions such as a BeginInvoke before the handle exists are swallowed.
        /// </summary>
        private void setImageInPictureBox(PictureBox pb, Image img)
        {
            try
            {
                if (img == null) return;
                if (InvokeRequired || pb.InvokeRequired)
                {
                    BeginInvoke(new dlgSetImage(setImageInPictureBox), pb, img);
                }
                else
                {
                    Image old = pb.Image;
                    pb.Image = img;
                    if (old != null && old != img) old.Dispose();
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Sets a control's text, re-queuing itself on the UI thread when called from another
        /// thread.
        /// </summary>
        private void setTextOnControl(Control ctrl, string text)
        {
            if (InvokeRequired || ctrl.InvokeRequired)
            {
                BeginInvoke(new dlgSetControlText(setTextOnControl), ctrl, text);
            }
            else
            {
                ctrl.Text = text;
            }
        }

        /// <summary>
        /// Doubles single quotes so a value fits inside a quoted SQL literal: O'Neil becomes
        /// O''Neil. null stays null and then adds nothing to the concatenated SQL.
        /// </summary>
        private static string escapeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Loads the ten newest events of this spot into both event views. It first maps
        /// cParameterWrapper.Language to a language code and keeps "ENG" when that query fails or
        /// finds no row. If the event query fails, both views keep their previous data.
        /// </summary>
        private void refreshEventsDatagrid()
        {
            DataTable dt;
            DataTable dtLanguage;
            Exception exc = null;
            string sLanguageCode = "ENG";
            if (CDBInterface.ExecSQLCommandToDataTable("select lng_Code from tblLanguage where lng_Name='" + escapeSql(cParameterWrapper.Language) + "'", out dtLanguage, out exc))
            {
                if (dtLanguage.Rows.Count > 0)
                {
                    sLanguageCode = dtLanguage.Rows[0][0].ToString();
                }
            }
            // The left joins keep events that have no permission or user, with DBNull in those
            // columns. The inner join on the event type drops events that have no type row in the
            // chosen language.
            string sql = "Select TOP(10) e.evc_FrontPlate, e.evc_OpeningDate, t.evn_Type, e.evn_ID,e.evc_Note,p.per_CarColor,p.per_CarType,p.per_Owner,p.per_From,p.per_To,u.usr_Name,p.per_Type,e.per_ID from tblEventCurrent e join tblEventType t on e.evc_TypeCode=t.evn_TypeCode left join tblPermission p on p.per_ID = e.per_ID left join tblUser u on u.usr_Id = e.usr_Id where e.spt_ID="
                + oSpotData.ID + " AND t.lng_Code = '" + escapeSql(sLanguageCode) + "' order by e.evc_OpeningDate DESC";
            if (CDBInterface.ExecSQLCommandToDataTable(sql, out dt, out exc) && exc == null)
            {
                oucEventsCompact.DataSource = dt;
                if (oucEvents != null) oucEvents.DataSource = dt;
            }
        }

        #endregion

        /// <summary>
        /// Ends any plate editing without sending a correction, then asks the host to open the
        /// barrier. btnNumberplate stays disabled until SetGuiStatus enables it again.
        /// </summary>
        protected void btnHandOpen_Click(object sender, EventArgs e)
        {		
			btnNumberplate.Enabled = false;
            if (dKeyDownReserved != null) dKeyDownReserved.Invoke(this, null);
            txtRecognizedPlate.ReadOnly = true;            
            txtRecognizedPlate.ForeColor = Color.White;
            btnNumberplate.Caption.Text = EditCaption;
            if (dBarrierOpenByHand != null)
            {
                dBarrierOpenByHand(SpotID);
            }
        }

        /// <summary>
        /// Enter acts like the Save click, and SuppressKeyPress keeps the '\r' from reaching
        /// KeyPress, so the correction is sent once. Escape restores the plate saved when editing
        /// began and leaves edit mode without raising OnPlateCorrected.
        /// </summary>
        protected void txtRecognizedPlate_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                e.SuppressKeyPress = true;
                btnNumberplate_Click(this, EventArgs.Empty);
            }
            else if (e.KeyCode == Keys.Escape)
            {
                txtRecognizedPlate.Text = sOriginalNP;
                setNpFontSize();
                if (dKeyDownReserved != null) dKeyDownReserved.Invoke(this, null);
                txtRecognizedPlate.ReadOnly = true;
                if (Visible)
                {
                    btnNumberplate.Select();
                }
                btnHandOpen.Enabled = true;
                if (dOpenButtonEnabledChanged != null) dOpenButtonEnabledChanged.Invoke(this.SpotID,true);
                txtRecognizedPlate.ForeColor = Color.White;
                btnNumberplate.Caption.Text = EditCaption;
            }
        }
        
        public void SendKeyDown(KeyEventArgs e)
        {
        }

        protected void txtRecognizedPlate_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Allows letters, digits, Enter, Backspace (8) and Delete (127) and swallows every
            // other character.
            if (!(char.IsLetter(e.KeyChar) | char.IsNumber(e.KeyChar) | e.KeyChar == '\r' | e.KeyChar == (char)8 | e.KeyChar == (char)127))
            {
                e.Handled = true;
            }
            else
            {
                if (e.KeyChar == '\r')
                {
                    // Any other allowed character is upper-cased, so typing 'a' inserts 'A'.
                    sendCorrectedPlate();
                }
                else e.KeyChar = char.ToUpper(e.KeyChar);
            }
        }

		/// <summary>
		/// The plate text saved when editing begins; Escape puts it back.
		/// </summary>
		string sOriginalNP;
        /// <summary>
        /// Toggles plate editing. From read-only it saves the original text, unlocks the box,
        /// disables manual opening and shows the Save caption. Otherwise it locks the box again,
        /// re-enables manual opening and sends the edited plate.
        /// </summary>
        protected void btnNumberplate_Click(object sender, EventArgs e)
        {
			if (txtRecognizedPlate.ReadOnly) {
				if (dKeyDownReserved != null) dKeyDownReserved.Invoke(this, this);
				sOriginalNP = txtRecognizedPlate.Text;
				txtRecognizedPlate.ReadOnly = false;
				txtRecognizedPlate.Select();
				btnHandOpen.Enabled = false;
				if (dOpenButtonEnabledChanged != null) dOpenButtonEnabledChanged.Invoke(this.SpotID,false);
				txtRecognizedPlate.ForeColor = Color.Black;
				btnNumberplate.Caption.Text = SaveCaption;
				// The caret is made after Select gives the box focus, so it replaces the caret the
				// text box creates on focus; it is 20 pixels wide and as tall as the box.
				CreateCaret(txtRecognizedPlate.Handle, IntPtr.Zero, 20, txtRecognizedPlate.Height);
				ShowCaret(txtRecognizedPlate.Handle);
            } else {
				if (dKeyDownReserved != null) dKeyDownReserved.Invoke(this, null);
                txtRecognizedPlate.ReadOnly = true;
                if (this.Visible)
                {
                    btnNumberplate.Select();
                }
                btnHandOpen.Enabled = true;
                if (dOpenButtonEnabledChanged != null) dOpenButtonEnabledChanged.Invoke(this.SpotID, true);
                txtRecognizedPlate.ForeColor = Color.White;
                btnNumberplate.Caption.Text = EditCaption;
				// The correction goes out only after the controls are back in read-only mode.
				sendCorrectedPlate();
			}
		}

		/// <summary>
		/// Resizes the font for the final text, then passes the text to the subscriber; nothing is
		/// sent when there is none.
		/// </summary>
		private void sendCorrectedPlate() {
			setNpFontSize();
			if (dPlateCorrected == null) {
				return;
			}
			dPlateCorrected(txtRecognizedPlate.Text);
		}

		/// <summary>
		/// Picks the plate font by length. More than 8 characters gives 50 points on full HD and 30
		/// otherwise, 7 or 8 characters give 70 or 50, and up to 6 give 90 or 70. "ABC1234" has 7
		/// characters and gets 70 on full HD. The box is then centred vertically, because a new
		/// font changes its height.
		/// </summary>
		private void setNpFontSize() {
			if (txtRecognizedPlate.Text.Length > 8) {
                txtRecognizedPlate.Font = cCommons.FullHD ? new Font("Century Gothic", 50) : new Font("Century Gothic", 30);
			} else if (txtRecognizedPlate.Text.Length > 6) {
                txtRecognizedPlate.Font = cCommons.FullHD ? new Font("Century Gothic", 70) : new Font("Century Gothic", 50);
            }
            else
            {
                txtRecognizedPlate.Font = cCommons.FullHD ? new Font("Century Gothic", 90) : new Font("Century Gothic", 70);
            }
            txtRecognizedPlate.Top = (pnlRecognizedPlate.Height - txtRecognizedPlate.Height) / 2;            
		}


		/// <summary>
		/// Brings the other bottom panel to the front and shows, as the button caption, the name of
		/// the panel that is now hidden.
		/// </summary>
		protected virtual void btnToggleEvents_Click(object sender, EventArgs e) {			
			if (pnlTop == pnlDetails) {
                pnlEvents.BringToFront();
                this.pnlTop = pnlEvents;
                btnToggleEvents.Caption.Text = DetailsCaption;
			} else {
                pnlDetails.BringToFront();
                this.pnlTop = pnlDetails;
                btnToggleEvents.Caption.Text = Language.GetControlText("frm2Lane.uc2LaneViewer.btnToggleEvents.labCaption");
            }
		}

		/// <summary>
		/// Applies host-driven enablement on the UI thread. Disabling plate correction forces edit
		/// mode off without sending a correction or restoring the original text. The progress
		/// number is passed to the hand-open button last.
		/// </summary>
		public void SetGuiStatus(uint progressNumber, bool isManualOpenEnabled, bool isNpCorrectionEnabled) {
			if (this.InvokeRequired) {
				this.BeginInvoke(new dlgSetSpotGuiStatus(SetGuiStatus), progressNumber, isManualOpenEnabled, isNpCorrectionEnabled);
			} else {
                this.btnHandOpen.Enabled = isManualOpenEnabled;
                if (dOpenButtonEnabledChanged != null) dOpenButtonEnabledChanged.Invoke(SpotID, isManualOpenEnabled);
                this.btnNumberplate.Enabled = isNpCorrectionEnabled;
				if (!btnNumberplate.Enabled) {
					if (dKeyDownReserved != null) dKeyDownReserved.Invoke(this, null);
					this.txtRecognizedPlate.ReadOnly = true;
					if (this.Visible) {
						this.btnNumberplate.Select();
					}
					this.txtRecognizedPlate.ForeColor = Color.White;
					this.btnNumberplate.Caption.Text = EditCaption;
				}
				this.btnHandOpen.ProgressNumber = progressNumber;
			}
		}

		/// <summary>
		/// While read-only, focus moves on to the panel, so the plate box takes no keyboard input
		/// outside edit mode.
		/// </summary>
		protected void txtRecognizedPlate_Enter(object sender, EventArgs e) {
			if (txtRecognizedPlate.ReadOnly)
				pnlRecognizedPlate.Select();			
        }

        /// <summary>
        /// A Forms timer, so the reload and its database queries run on the UI thread.
        /// </summary>
        protected void tmrEventsRefresh_Tick(object sender, EventArgs e)
        {
            refreshEventsDatagrid();
        }

        /// <summary>
        /// Opens the event dialog for the double-clicked row of whichever event view sent it. The
        /// automatic reload is paused while the dialog is open. The dialog's fields, including the
        /// permission period, come from a copy of that view's table. OK writes the note and plate
        /// back to tblEventCurrent, tblEvent and tblParking, then the list is reloaded and the
        /// timer restarted.
        /// </summary>
        protected void oucEvents_RowDoubleClicked(object sender, int RowIndex)
        {
            tmrEventsRefresh.Stop();
            iRowIndex = RowIndex;
            dtEventForm = ((ucDataView)sender).DataSource.Copy();
            // These unboxing casts need the columns to be exactly long, DateTime, int and byte;
            // any other stored type throws InvalidCastException.
            frm2EventPicture frmEventPic = new frm2EventPicture((long)dtEventForm.Rows[RowIndex]["evn_ID"]);            
            frmEventPic.EventNote = dtEventForm.Rows[RowIndex]["evc_Note"].ToString();
            frmEventPic.Username = dtEventForm.Rows[RowIndex]["usr_Name"].ToString();
            frmEventPic.Time = ((DateTime)dtEventForm.Rows[RowIndex]["evc_OpeningDate"]).ToString("yyyy.MM.dd HH:mm:ss");
            frmEventPic.EventType = dtEventForm.Rows[RowIndex]["evn_Type"].ToString();
            frmEventPic.CarType = dtEventForm.Rows[RowIndex]["per_CarType"].ToString();
            frmEventPic.CarColor = dtEventForm.Rows[RowIndex]["per_CarColor"].ToString();
            frmEventPic.Owner = dtEventForm.Rows[RowIndex]["per_Owner"].ToString();
            // Previous and Next refill this same dialog from other rows of dtEventForm through
            // updateEventPic.
            frmEventPic.PreviousClick+=new EventHandler(frmEventPic_PreviousClick);
            frmEventPic.NextClick+=new EventHandler(frmEventPic_NextClick);
            if (!System.Convert.IsDBNull(dtEventForm.Rows[RowIndex]["per_Type"]))
            {
                if ((int)dtEventForm.Rows[RowIndex]["per_Type"] == (int)ePermissionType.Interval)
                {
                    if (System.Convert.IsDBNull(dtEventForm.Rows[RowIndex]["per_From"]))
                    {
                        frmEventPic.PermissionFrom = dtEventForm.Rows[RowIndex]["per_From"].ToString();
                    }
                    else
                    {
                        frmEventPic.PermissionFrom = ((DateTime)dtEventForm.Rows[RowIndex]["per_From"]).ToString("yyyy.MM.dd HH:mm");
                    }
                    if (System.Convert.IsDBNull(dtEventForm.Rows[RowIndex]["per_To"]))
                    {
                        frmEventPic.PermissionTo = dtEventForm.Rows[RowIndex]["per_To"].ToString();
                    }
                    else
                    {
                        frmEventPic.PermissionTo = ((DateTime)dtEventForm.Rows[RowIndex]["per_To"]).ToString("yyyy.MM.dd HH:mm");
                    }
                }
                else
                {
                    if (System.Convert.IsDBNull(dtEventForm.Rows[RowIndex]["per_ID"]))
                    {
                        frmEventPic.PermissionFrom = "";
                        frmEventPic.PermissionTo = "";
                    }
                    else
                    {
                        long nPermissionID = (long)dtEventForm.Rows[RowIndex]["per_ID"];
                        // The calendar entry is looked up for the weekday of the event's opening
                        // date, not for today as in SetPermissionData.
                        string sql = "Select * from tblPermissionCalendar where per_ID='" + nPermissionID + "' and pec_DayOfWeek = " + ((int)((DateTime)dtEventForm.Rows[RowIndex]["evc_OpeningDate"]).DayOfWeek).ToString();
                        DataTable dt;
                        Exception exc = null;
                        if (CDBInterface.ExecSQLCommandToDataTable(sql, out dt, out exc) && exc == null)
                        {
                            if (dt.Rows.Count > 0)
                            {
                                frmEventPic.PermissionFrom = ((byte)dt.Rows[0]["pec_FromHour"]).ToString("00") + ":" + ((byte)dt.Rows[0]["pec_FromMinute"]).ToString("00");
                                frmEventPic.PermissionTo = ((byte)dt.Rows[0]["pec_ToHour"]).ToString("00") + ":" + ((byte)dt.Rows[0]["pec_ToMinute"]).ToString("00");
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
            if (frmEventPic.ShowDialog() == DialogResult.OK)
            {
                Exception exc = null;
                DataTable dt;
                bool bUpdateFailed = false;
                // Uses the dialog's EventID, which Previous or Next may have moved, so the row
                // saved is the one shown when OK was pressed. A failure here is only logged.
                string sql = "Update tblEventCurrent set evc_Note='" + escapeSql(frmEventPic.EventNote) + "', evc_FrontPlate='" + escapeSql(frmEventPic.NumberPlate) + "' where evn_ID=" + frmEventPic.EventID;
                if (!CDBInterface.ExecSQLCommandToDataTable(sql, out dt, out exc))
                {
                    cLog.AddToLog(String.Format("Event update (laneviewer) failed!" + (exc != null ? exc.Message : "")), eVC_LogLevel.Error);
                }
                sql = "Update tblEvent set evn_Note='" + escapeSql(frmEventPic.EventNote) + "', evn_FrontPlate='" + escapeSql(frmEventPic.NumberPlate) + "' where evn_ID=" + frmEventPic.EventID;
                if (CDBInterface.ExecSQLCommandToDataTable(sql, out dt, out exc))
                {
                    if (exc == null)
                    {
                        // Runs only when the tblEvent update succeeded without an exception. It
                        // matches the parking entry on the evn_ID of the current dtEventForm row.
                        sql = "Update tblParking set prk_PlateNumber='" + escapeSql(frmEventPic.NumberPlate) + "' where prk_EventIn=" + (long)dtEventForm.Rows[iRowIndex]["evn_ID"];
                        bUpdateFailed = !CDBInterface.ExecSQLCommandToDataTable(sql, out dt, out exc);
                    }
                }
                else
                {
                    bUpdateFailed = true;
                }

                // bUpdateFailed is true only when the tblEvent or tblParking update failed, and that
                // shows the warning.
                if (bUpdateFailed)
                {
                    cLog.AddToLog("Event / traffic update failed (laneviewer)!" + (exc != null ? exc.Message : ""),eVC_LogLevel.Warning);
                    frmMessageBox.Show(this, Language.GetControlText("frm2Lane.EventParkingUpdateFailed"));
                }
            }
            refreshEventsDatagrid();
            tmrEventsRefresh.Start();
        }

        /// <summary>
        /// Steps back one row and wraps from the first to the last: with 10 rows, 0 becomes 9.
        /// </summary>
        private void frmEventPic_PreviousClick(object sender, EventArgs e)
        {
            iRowIndex--;
            if (iRowIndex < 0)
            {
                iRowIndex = dtEventForm.Rows.Count - 1;
            }            
            updateEventPic((frm2EventPicture)sender);
        }

        /// <summary>
        /// Steps forward one row and wraps from the last to the first: with 10 rows, 9 becomes 0.
        /// </summary>
        private void frmEventPic_NextClick(object sender, EventArgs e)
        {
            iRowIndex++;
            if (iRowIndex == dtEventForm.Rows.Count)
            {
                iRowIndex = 0;
            }
            updateEventPic((frm2EventPicture)sender);
        }

        /// <summary>
        /// Fills the dialog for row iRowIndex with the same field rules as
        /// oucEvents_RowDoubleClicked, and also sets EventID so a later save targets this row.
        /// </summary>
        private void updateEventPic(frm2EventPicture frmEventPic)
        {
            frmEventPic.EventID = (long)dtEventForm.Rows[iRowIndex]["evn_ID"];
            frmEventPic.EventNote = dtEventForm.Rows[iRowIndex]["evc_Note"].ToString();
            frmEventPic.Username = dtEventForm.Rows[iRowIndex]["usr_Name"].ToString();
            frmEventPic.Time = ((DateTime)dtEventForm.Rows[iRowIndex]["evc_OpeningDate"]).ToString("yyyy.MM.dd HH:mm:ss", CultureInfo.InvariantCulture);
            frmEventPic.EventType = dtEventForm.Rows[iRowIndex]["evn_Type"].ToString();
            frmEventPic.CarType = dtEventForm.Rows[iRowIndex]["per_CarType"].ToString();
            frmEventPic.CarColor = dtEventForm.Rows[iRowIndex]["per_CarColor"].ToString();
            frmEventPic.Owner = dtEventForm.Rows[iRowIndex]["per_Owner"].ToString();            
            if (!System.Convert.IsDBNull(dtEventForm.Rows[iRowIndex]["per_Type"]))
            {
                if ((int)dtEventForm.Rows[iRowIndex]["per_Type"] == (int)ePermissionType.Interval)
                {
                    if (System.Convert.IsDBNull(dtEventForm.Rows[iRowIndex]["per_From"]))
                    {
                        frmEventPic.PermissionFrom = dtEventForm.Rows[iRowIndex]["per_From"].ToString();
                    }
                    else
                    {
                        frmEventPic.PermissionFrom = ((DateTime)dtEventForm.Rows[iRowIndex]["per_From"]).ToString("yyyy.MM.dd HH:mm", CultureInfo.InvariantCulture);
                    }
                    if (System.Convert.IsDBNull(dtEventForm.Rows[iRowIndex]["per_To"]))
                    {
                        frmEventPic.PermissionTo = dtEventForm.Rows[iRowIndex]["per_To"].ToString();
                    }
                    else
                    {
                        frmEventPic.PermissionTo = ((DateTime)dtEventForm.Rows[iRowIndex]["per_To"]).ToString("yyyy.MM.dd HH:mm");
                    }
                }
                else
                {
                    if (System.Convert.IsDBNull(dtEventForm.Rows[iRowIndex]["per_ID"]))
                    {
                        frmEventPic.PermissionFrom = "";
                        frmEventPic.PermissionTo = "";
                    }
                    else
                    {
                        long nPermissionID = (long)dtEventForm.Rows[iRowIndex]["per_ID"];
                        string sql = "Select * from tblPermissionCalendar where per_ID='" + nPermissionID + "' and pec_DayOfWeek = " + ((int)((DateTime)dtEventForm.Rows[iRowIndex]["evc_OpeningDate"]).DayOfWeek).ToString();
                        DataTable dt;
                        Exception exc = null;
                        if (CDBInterface.ExecSQLCommandToDataTable(sql, out dt, out exc) && exc == null)
                        {
                            if (dt.Rows.Count > 0)
                            {
                                frmEventPic.PermissionFrom = ((byte)dt.Rows[0]["pec_FromHour"]).ToString("00") + ":" + ((byte)dt.Rows[0]["pec_FromMinute"]).ToString("00");
                                frmEventPic.PermissionTo = ((byte)dt.Rows[0]["pec_ToHour"]).ToString("00") + ":" + ((byte)dt.Rows[0]["pec_ToMinute"]).ToString("00");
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

        /// <summary>
        /// Acts as a one-shot timer and always stops itself. It restores the default level, colour
        /// and details only when a Default request cleared _bLoop while it was running.
        /// </summary>
        protected void tmrGreenLight_Tick(object sender, EventArgs e)
        {
            if (!_bLoop)
			{
				dWarnLevelSet(SpotID, eSpotWarnLevel.Default, eSpotWarnLevelAux.Default);
                btnHandOpen.BackColor = Color.FromArgb(67, 31, 75);
                clearDetails();
			}
            tmrGreenLight.Stop();
        }

        private void clearDetails()
        {
            // Also empties the plate box. lblPermission keeps the last warn colour, but its text
            // is blank.
            labAPB.Text = labParkingLotIsFull.Text = txtRecognizedPlate.Text = lblPermission.Text = lblCarColor.Text = lblType.Text = lblOwnerName.Text = lblPeriod.Text = lblPeriod2.Text = lblParkingFee.Text = lblParkingTime.Text = string.Empty;
        }

        protected void uc2LaneViewer_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Toggles the parking list. On showing, it loads every tblParking row with no prk_TimeOUT;
        /// hiding keeps the last data bound. Failures are logged under the ShowEventSelectionForm
        /// message.
        /// </summary>
        private void btnParkingList_Click(object sender, EventArgs e)
        {
            pnlParkingList.Visible = !pnlParkingList.Visible;
            btnParkingList.Text = pnlParkingList.Visible ? ParkingListButtonCloseCaption : ParkingListButtonCaption;
            if (pnlParkingList.Visible)
            {
                try
                {
                    string sql = "select prk_ID, prk_PlateNumber, prk_TimeIN from tblParking where prk_TimeOUT IS NULL";
                    DataTable dt;
                    Exception exc;
                    if (CDBInterface.ExecSQLCommandToDataTable(sql, out dt, out exc))
                    {
                        dgvParkingList.DataSource = dt;
                    }
                    else
                    {
                        cLog.AddToLog(string.Format("ShowEventSelectionForm failed! {0}", exc != null ? exc.Message : sql), eVC_LogLevel.Error);
                    }
                }
                catch (Exception ex)
                {
                    cLog.AddToLog(string.Format("ShowEventSelectionForm failed! {0}", ex.Message), eVC_LogLevel.Error);
                }
            }
        }

        private void dgvParkingList_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Reads the prk_ID from the hidden ID column of the current row, which the
            // double-click has just selected, before asking the host to show the event selection.
            prkID = Convert.ToInt32(dgvParkingList.Rows[dgvParkingList.CurrentCell.RowIndex].Cells["colID"].Value);
            if (dShowEventSelection != null) dShowEventSelection();
        }
    }
}
