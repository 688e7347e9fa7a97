/*
 * Lists active vehicle permissions from tblPermission under optional plate, owner and date
 * filters, and edits one permission in a details panel, with a fixed From/To range or a weekly
 * schedule and its cameras. Load creates the grid columns from an empty query, and Shown fills
 * them through UpdateDatagrid. New or Modify fill the panel and set dbAction, which btnOK_Click
 * reads to insert or update through usp_permissionSet before UpdateSpots syncs relPermissionRight.
 * Delete, blacklist and CSV export act on the grid's rows, while CSV import replaces the whole
 * table. The host must assign dSetMenuEnabled before the editor opens or closes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using CaldaZa;
using TorveDex;
using BelriLin;
using System.IO;
using System.Data;

namespace AppStart
{
    /// <summary>
    /// Besides being the form, the class fills the IKeyDownReserved role. It raises KeyDownReserved
    /// with itself when the editor opens, and with null from Cancel and from a successful OK.
    /// SendKeyDown maps plain Escape and Return to Cancel and OK.
    /// </summary>
    public class frm2Permission : frm2Base, IKeyDownReserved
    {
        #region members, variables

        /// <summary>
        /// Row count for the same where clause that UpdateDatagrid appends to QUERYBASE_PERMISSION.
        /// It is checked against cCommons.GridRowLimit before any rows are loaded.
        /// </summary>
        private static readonly string QUERYBASE_PERMISSIONCOUNT = "select COUNT(per_ID) from tblPermission";
        /// <summary>
        /// Base select of all columns. UpdateDatagrid appends filters and ordering, and Load
        /// appends an always-false condition to get only the column set.
        /// </summary>
        private static readonly string QUERYBASE_PERMISSION = "select * from tblPermission";

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Called with false when the details panel opens, and with true when it closes or when
        /// Modify finds no selection. It is invoked without a null check, so the host must set it
        /// first.
        /// </summary>
        public dlgSetMenuEnabled dSetMenuEnabled = null;
        /// <summary>
        /// Last value passed to dSetMenuEnabled.
        /// </summary>
        private bool _bMenuEnabled = true;

        /// <summary>
        /// Editor mode: 0 while the grid is shown, 1 after New and 2 after Modify. btnOK_Click runs
        /// its duplicate checks and builds its parameters from this value, treating any value other
        /// than 1 as an update of the selected row. Every close of the editor sets it back to 0.
        /// </summary>
        private int dbAction = 0;

        /// <summary>
        /// Set by dataGridView1_SelectionChanged according to whether the selected plate is in
        /// tblBlackList. btnBlackList_Click reads it to pick both the confirmation text and the add
        /// or remove path.
        /// </summary>
        private EBlacklistButtonRole eBlacklistButtonRole;

        #endregion

        #region designer

        /// <summary>
        /// The filter controls and dataGridView1 live on pnlGrid, and the editor controls live on
        /// pnlDetails. toggleDetails brings one panel to the front rather than hiding the other.
        /// </summary>
        private CaldaZa.ucDoubleBufferedPanel pnlGrid;
        private System.Windows.Forms.Label labDetails;
        private System.Windows.Forms.DateTimePicker dtpToFilterTime;
        /// <summary>
        /// Hidden except while btnImport_Click runs. There it steps through the setup stages, then
        /// takes one step per data line.
        /// </summary>
        private System.Windows.Forms.ProgressBar prbImport;
        private CaldaZa.ucLetUgoDataGridView dataGridView1;
        private System.Windows.Forms.CheckBox cbOwnerFilter;
        private System.Windows.Forms.DateTimePicker dtpToFilterDate;
        private System.Windows.Forms.DateTimePicker dtpFromFilterTime;
        private System.Windows.Forms.DateTimePicker dtpFromFilterDate;
        private System.Windows.Forms.CheckBox cbToFilter;
        private System.Windows.Forms.CheckBox cbFromFilter;
        private System.Windows.Forms.CheckBox cbPlateFilter;
        private CaldaZa.ucLetugoTextBox tbPlateFilter;
        /// <summary>
        /// Offers CSV or any file. btnExport_Click also writes a sibling file with a _header suffix
        /// next to the chosen name.
        /// </summary>
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private CaldaZa.ucDoubleBufferedPanel pnlDetails;
        private CaldaZa.uc2Button btnRefresh;
        private CaldaZa.uc2Button btnNew;
        private CaldaZa.uc2Button btnModify;
        private CaldaZa.uc2Button btnDelete;
        private CaldaZa.uc2Button btnImport;
        private CaldaZa.uc2Button btnExport;
        private System.Windows.Forms.DateTimePicker dtpFromTime;
        private System.Windows.Forms.DateTimePicker dtpFromDate;
        private System.Windows.Forms.DateTimePicker dtpToTime;
        private System.Windows.Forms.DateTimePicker dtpToDate;
        private CaldaZa.ucLetugoTextBox tbNote;
        private CaldaZa.ucLetugoTextBox tbContactInfo;
        private System.Windows.Forms.Label labContactInfo;
        private System.Windows.Forms.Label labNote;
        private CaldaZa.ucLetugoTextBox tbCarType;
        private CaldaZa.ucLetugoTextBox tbCarColor;
        private System.Windows.Forms.Label labCarType;
        private System.Windows.Forms.Label labCarColor;
        private System.Windows.Forms.Label labTo;
        private CaldaZa.ucLetugoTextBox tbOwner;
        private CaldaZa.ucLetugoTextBox tbPlate;
        private System.Windows.Forms.Label labOwner;
        private System.Windows.Forms.Label labFrom;
        private System.Windows.Forms.Label labPlate;
        /// <summary>
        /// btnCancel and btnOK sit at the same points as btnExport and btnImport, so the z-order
        /// set by toggleDetails decides which pair the user sees.
        /// </summary>
        private CaldaZa.uc2Button btnCancel;
        private CaldaZa.uc2Button btnOK;
        private CaldaZa.ucLetugoTextBox tbOwnerFilter;
        private System.Windows.Forms.Label label1;
        /// <summary>
        /// The four designer items are placeholders; ResetCameraList clears them and loads spot
        /// names from tblSpot.
        /// </summary>
        private System.Windows.Forms.CheckedListBox clbCameras;
        private System.Windows.Forms.Label lblRowCount;
        private System.Windows.Forms.Label lblTotal;
        private System.Windows.Forms.Label labFilters;
        private CaldaZa.uc2Button btnBlackList;
        /// <summary>
        /// Toggling it switches the editor between the four date pickers and the weekly grid with
        /// its Add, Remove and Remove All buttons. Those controls start disabled.
        /// </summary>
        private System.Windows.Forms.CheckBox chkWeeklyPerm;
        /// <summary>
        /// Holds seven rows, Sunday to Saturday, added in Load. colFrom and colTo hold "HH:mm"
        /// text, or null for a day without a window.
        /// </summary>
        private CaldaZa.ucLetUgoDataGridView dgvWeeklyPerm;
        private CaldaZa.uc2Button btnRemove;
        private CaldaZa.uc2Button btnAdd;
        private CaldaZa.uc2Button btnRemoveAll;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDayOfWeek;
        private System.Windows.Forms.DataGridViewTextBoxColumn colFrom;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTo;

        /// <summary>
        /// Releases the designer component container when disposing managed resources, then lets
        /// the base form release the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout for a 1920x1080 client area; the constructor moves and resizes most of
        /// these controls when cCommons.FullHD is false. Import/Export and OK/Cancel share
        /// positions, and the weekly editor controls start disabled. tbPlateFilter shares tbPlate's
        /// KeyPress handler for upper-casing.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frm2Permission));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            this.pnlGrid = new CaldaZa.ucDoubleBufferedPanel();
            this.labFilters = new System.Windows.Forms.Label();
            this.lblRowCount = new System.Windows.Forms.Label();
            this.lblTotal = new System.Windows.Forms.Label();
            this.tbOwnerFilter = new CaldaZa.ucLetugoTextBox();
            this.dtpToFilterTime = new System.Windows.Forms.DateTimePicker();
            this.dataGridView1 = new CaldaZa.ucLetUgoDataGridView();
            this.cbOwnerFilter = new System.Windows.Forms.CheckBox();
            this.dtpToFilterDate = new System.Windows.Forms.DateTimePicker();
            this.dtpFromFilterTime = new System.Windows.Forms.DateTimePicker();
            this.dtpFromFilterDate = new System.Windows.Forms.DateTimePicker();
            this.cbToFilter = new System.Windows.Forms.CheckBox();
            this.labDetails = new System.Windows.Forms.Label();
            this.cbFromFilter = new System.Windows.Forms.CheckBox();
            this.cbPlateFilter = new System.Windows.Forms.CheckBox();
            this.tbPlateFilter = new CaldaZa.ucLetugoTextBox();
            this.pnlDetails = new CaldaZa.ucDoubleBufferedPanel();
            this.btnRemove = new CaldaZa.uc2Button();
            this.btnAdd = new CaldaZa.uc2Button();
            this.btnRemoveAll = new CaldaZa.uc2Button();
            this.dgvWeeklyPerm = new CaldaZa.ucLetUgoDataGridView();
            this.colDayOfWeek = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colFrom = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.chkWeeklyPerm = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.clbCameras = new System.Windows.Forms.CheckedListBox();
            this.dtpFromTime = new System.Windows.Forms.DateTimePicker();
            this.dtpFromDate = new System.Windows.Forms.DateTimePicker();
            this.dtpToTime = new System.Windows.Forms.DateTimePicker();
            this.dtpToDate = new System.Windows.Forms.DateTimePicker();
            this.tbNote = new CaldaZa.ucLetugoTextBox();
            this.tbContactInfo = new CaldaZa.ucLetugoTextBox();
            this.labContactInfo = new System.Windows.Forms.Label();
            this.labNote = new System.Windows.Forms.Label();
            this.tbCarType = new CaldaZa.ucLetugoTextBox();
            this.tbCarColor = new CaldaZa.ucLetugoTextBox();
            this.labCarType = new System.Windows.Forms.Label();
            this.labCarColor = new System.Windows.Forms.Label();
            this.labTo = new System.Windows.Forms.Label();
            this.tbOwner = new CaldaZa.ucLetugoTextBox();
            this.tbPlate = new CaldaZa.ucLetugoTextBox();
            this.labOwner = new System.Windows.Forms.Label();
            this.labFrom = new System.Windows.Forms.Label();
            this.labPlate = new System.Windows.Forms.Label();
            this.prbImport = new System.Windows.Forms.ProgressBar();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.btnRefresh = new CaldaZa.uc2Button();
            this.btnNew = new CaldaZa.uc2Button();
            this.btnModify = new CaldaZa.uc2Button();
            this.btnDelete = new CaldaZa.uc2Button();
            this.btnImport = new CaldaZa.uc2Button();
            this.btnExport = new CaldaZa.uc2Button();
            this.btnCancel = new CaldaZa.uc2Button();
            this.btnOK = new CaldaZa.uc2Button();
            this.btnBlackList = new CaldaZa.uc2Button();
            this.pnlGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.pnlDetails.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvWeeklyPerm)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlGrid
            // 
            this.pnlGrid.BackgroundImage = global::AppStart.Properties.Resources.frm2Permission;
            this.pnlGrid.Controls.Add(this.labFilters);
            this.pnlGrid.Controls.Add(this.lblRowCount);
            this.pnlGrid.Controls.Add(this.lblTotal);
            this.pnlGrid.Controls.Add(this.tbOwnerFilter);
            this.pnlGrid.Controls.Add(this.dtpToFilterTime);
            this.pnlGrid.Controls.Add(this.dataGridView1);
            this.pnlGrid.Controls.Add(this.cbOwnerFilter);
            this.pnlGrid.Controls.Add(this.dtpToFilterDate);
            this.pnlGrid.Controls.Add(this.dtpFromFilterTime);
            this.pnlGrid.Controls.Add(this.dtpFromFilterDate);
            this.pnlGrid.Controls.Add(this.cbToFilter);
            this.pnlGrid.Controls.Add(this.labDetails);
            this.pnlGrid.Controls.Add(this.cbFromFilter);
            this.pnlGrid.Controls.Add(this.cbPlateFilter);
            this.pnlGrid.Controls.Add(this.tbPlateFilter);
            this.pnlGrid.ForeColor = System.Drawing.Color.FromArgb(39, 46, 65);
            this.pnlGrid.Location = new System.Drawing.Point(100, 80);
            this.pnlGrid.Name = "pnlGrid";
            this.pnlGrid.Size = new System.Drawing.Size(1471, 921);
            this.pnlGrid.TabIndex = 6;
            // 
            // labFilters
            // 
            this.labFilters.AutoSize = true;
            this.labFilters.BackColor = System.Drawing.Color.Transparent;
            this.labFilters.Font = new System.Drawing.Font("Century Gothic", 15F);
            this.labFilters.ForeColor = System.Drawing.Color.White;
            this.labFilters.Location = new System.Drawing.Point(42, 94);
            this.labFilters.Name = "labFilters";
            this.labFilters.Size = new System.Drawing.Size(80, 23);
            this.labFilters.TabIndex = 55;
            this.labFilters.Text = "FILTERS:";
            // 
            // lblRowCount
            // 
            this.lblRowCount.BackColor = System.Drawing.Color.Transparent;
            this.lblRowCount.Font = new System.Drawing.Font("Century Gothic", 20F);
            this.lblRowCount.ForeColor = System.Drawing.Color.White;
            this.lblRowCount.Location = new System.Drawing.Point(1275, 842);
            this.lblRowCount.Name = "lblRowCount";
            this.lblRowCount.Size = new System.Drawing.Size(166, 33);
            this.lblRowCount.TabIndex = 54;
            this.lblRowCount.Tag = "*";
            this.lblRowCount.Text = "0";
            this.lblRowCount.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblTotal
            // 
            this.lblTotal.BackColor = System.Drawing.Color.Transparent;
            this.lblTotal.Font = new System.Drawing.Font("Century Gothic", 20F);
            this.lblTotal.ForeColor = System.Drawing.Color.White;
            this.lblTotal.Location = new System.Drawing.Point(512, 842);
            this.lblTotal.Name = "lblTotal";
            this.lblTotal.Size = new System.Drawing.Size(757, 33);
            this.lblTotal.TabIndex = 53;
            this.lblTotal.Text = "TOTAL:";
            this.lblTotal.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbOwnerFilter
            // 
            this.tbOwnerFilter._AllowedCharacters = ((System.Collections.Generic.List<char>)(resources.GetObject("tbOwnerFilter._AllowedCharacters")));
            this.tbOwnerFilter._DeniedCharacters = ((System.Collections.Generic.List<char>)(resources.GetObject("tbOwnerFilter._DeniedCharacters")));
            this.tbOwnerFilter._LettersAllowed = true;
            this.tbOwnerFilter._MaxLength = 50;
            this.tbOwnerFilter._NumbersAllowed = true;
            this.tbOwnerFilter._SpecialsAllowed = true;
            this.tbOwnerFilter.BackColor = System.Drawing.Color.FromArgb(228, 216, 230);
            this.tbOwnerFilter.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbOwnerFilter.Font = new System.Drawing.Font("Century Gothic", 15F);
            this.tbOwnerFilter.ForeColor = System.Drawing.Color.FromArgb(39, 46, 65);
            this.tbOwnerFilter.Location = new System.Drawing.Point(297, 208);
            this.tbOwnerFilter.Margin = new System.Windows.Forms.Padding(4);
            this.tbOwnerFilter.MaxLength = 50;
            this.tbOwnerFilter.Name = "tbOwnerFilter";
            this.tbOwnerFilter.Size = new System.Drawing.Size(144, 25);
            this.tbOwnerFilter.TabIndex = 3;
            this.tbOwnerFilter.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbOwnerFilter_KeyDown);
            // 
            // dtpToFilterTime
            // 
            this.dtpToFilterTime.CalendarFont = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.dtpToFilterTime.CustomFormat = "HH:mm";
            this.dtpToFilterTime.Font = new System.Drawing.Font("Century Gothic", 12F);
            this.dtpToFilterTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpToFilterTime.Location = new System.Drawing.Point(826, 207);
            this.dtpToFilterTime.Name = "dtpToFilterTime";
            this.dtpToFilterTime.ShowUpDown = true;
            this.dtpToFilterTime.Size = new System.Drawing.Size(75, 27);
            this.dtpToFilterTime.TabIndex = 9;
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AllowUserToResizeRows = false;
            this.dataGridView1.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridView1.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.dataGridView1.BackgroundColor = System.Drawing.Color.FromArgb(199, 174, 203);
            this.dataGridView1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dataGridView1.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.dataGridView1.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(228, 216, 230);
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Century Gothic", 15F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.FromArgb(12, 5, 49);
            dataGridViewCellStyle1.Padding = new System.Windows.Forms.Padding(0, 6, 0, 6);
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.EnableHeadersVisualStyles = false;
            this.dataGridView1.Location = new System.Drawing.Point(24, 281);
            this.dataGridView1.MultiSelect = false;
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowHeadersVisible = false;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(199, 174, 203);
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 20F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.FromArgb(12, 5, 49);
            dataGridViewCellStyle2.Padding = new System.Windows.Forms.Padding(0, 4, 0, 4);
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(199, 174, 203);
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.Red;
            this.dataGridView1.RowsDefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridView1.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.Size = new System.Drawing.Size(1417, 541);
            this.dataGridView1.TabIndex = 10;
            this.dataGridView1.DoubleClick += new System.EventHandler(this.dataGridView1_DoubleClick);
            this.dataGridView1.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dataGridView1_CellFormatting);
            this.dataGridView1.SelectionChanged += new System.EventHandler(this.dataGridView1_SelectionChanged);
            // 
            // cbOwnerFilter
            // 
            this.cbOwnerFilter.AutoSize = true;
            this.cbOwnerFilter.BackColor = System.Drawing.Color.Transparent;
            this.cbOwnerFilter.Font = new System.Drawing.Font("Century Gothic", 15F);
            this.cbOwnerFilter.ForeColor = System.Drawing.Color.White;
            this.cbOwnerFilter.Location = new System.Drawing.Point(55, 207);
            this.cbOwnerFilter.Name = "cbOwnerFilter";
            this.cbOwnerFilter.Size = new System.Drawing.Size(106, 27);
            this.cbOwnerFilter.TabIndex = 2;
            this.cbOwnerFilter.Text = "OWNER:";
            this.cbOwnerFilter.UseVisualStyleBackColor = false;
            // 
            // dtpToFilterDate
            // 
            this.dtpToFilterDate.CalendarFont = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.dtpToFilterDate.CalendarForeColor = System.Drawing.Color.Black;
            this.dtpToFilterDate.CustomFormat = "yyyy.MM.dd.";
            this.dtpToFilterDate.Font = new System.Drawing.Font("Century Gothic", 12F);
            this.dtpToFilterDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpToFilterDate.Location = new System.Drawing.Point(690, 207);
            this.dtpToFilterDate.Name = "dtpToFilterDate";
            this.dtpToFilterDate.Size = new System.Drawing.Size(122, 27);
            this.dtpToFilterDate.TabIndex = 8;
            // 
            // dtpFromFilterTime
            // 
            this.dtpFromFilterTime.CalendarFont = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.dtpFromFilterTime.CustomFormat = "HH:mm";
            this.dtpFromFilterTime.Font = new System.Drawing.Font("Century Gothic", 12F);
            this.dtpFromFilterTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpFromFilterTime.Location = new System.Drawing.Point(826, 128);
            this.dtpFromFilterTime.Name = "dtpFromFilterTime";
            this.dtpFromFilterTime.ShowUpDown = true;
            this.dtpFromFilterTime.Size = new System.Drawing.Size(75, 27);
            this.dtpFromFilterTime.TabIndex = 6;
            // 
            // dtpFromFilterDate
            // 
            this.dtpFromFilterDate.CalendarFont = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.dtpFromFilterDate.CustomFormat = "yyyy.MM.dd.";
            this.dtpFromFilterDate.Font = new System.Drawing.Font("Century Gothic", 12F);
            this.dtpFromFilterDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpFromFilterDate.Location = new System.Drawing.Point(690, 128);
            this.dtpFromFilterDate.Name = "dtpFromFilterDate";
            this.dtpFromFilterDate.Size = new System.Drawing.Size(122, 27);
            this.dtpFromFilterDate.TabIndex = 5;
            // 
            // cbToFilter
            // 
            this.cbToFilter.AutoSize = true;
            this.cbToFilter.BackColor = System.Drawing.Color.Transparent;
            this.cbToFilter.Font = new System.Drawing.Font("Century Gothic", 15F);
            this.cbToFilter.ForeColor = System.Drawing.Color.White;
            this.cbToFilter.Location = new System.Drawing.Point(459, 208);
            this.cbToFilter.Name = "cbToFilter";
            this.cbToFilter.Size = new System.Drawing.Size(59, 27);
            this.cbToFilter.TabIndex = 7;
            this.cbToFilter.Text = "TO:";
            this.cbToFilter.UseVisualStyleBackColor = false;
            // 
            // labDetails
            // 
            this.labDetails.AutoSize = true;
            this.labDetails.BackColor = System.Drawing.Color.Transparent;
            this.labDetails.Font = new System.Drawing.Font("Century Gothic", 15F);
            this.labDetails.ForeColor = System.Drawing.Color.White;
            this.labDetails.Location = new System.Drawing.Point(16, 47);
            this.labDetails.Name = "labDetails";
            this.labDetails.Size = new System.Drawing.Size(134, 23);
            this.labDetails.TabIndex = 35;
            this.labDetails.Text = "PERMISSIONS";
            // 
            // cbFromFilter
            // 
            this.cbFromFilter.AutoSize = true;
            this.cbFromFilter.BackColor = System.Drawing.Color.Transparent;
            this.cbFromFilter.Font = new System.Drawing.Font("Century Gothic", 15F);
            this.cbFromFilter.ForeColor = System.Drawing.Color.White;
            this.cbFromFilter.Location = new System.Drawing.Point(459, 126);
            this.cbFromFilter.Name = "cbFromFilter";
            this.cbFromFilter.Size = new System.Drawing.Size(90, 27);
            this.cbFromFilter.TabIndex = 4;
            this.cbFromFilter.Text = "FROM:";
            this.cbFromFilter.UseVisualStyleBackColor = false;
            // 
            // cbPlateFilter
            // 
            this.cbPlateFilter.AutoSize = true;
            this.cbPlateFilter.BackColor = System.Drawing.Color.Transparent;
            this.cbPlateFilter.Font = new System.Drawing.Font("Century Gothic", 15F);
            this.cbPlateFilter.ForeColor = System.Drawing.Color.White;
            this.cbPlateFilter.Location = new System.Drawing.Point(55, 129);
            this.cbPlateFilter.Name = "cbPlateFilter";
            this.cbPlateFilter.Size = new System.Drawing.Size(89, 27);
            this.cbPlateFilter.TabIndex = 0;
            this.cbPlateFilter.Text = "PLATE:";
            this.cbPlateFilter.UseVisualStyleBackColor = false;
            // 
            // tbPlateFilter
            // 
            this.tbPlateFilter._AllowedCharacters = ((System.Collections.Generic.List<char>)(resources.GetObject("tbPlateFilter._AllowedCharacters")));
            this.tbPlateFilter._DeniedCharacters = ((System.Collections.Generic.List<char>)(resources.GetObject("tbPlateFilter._DeniedCharacters")));
            this.tbPlateFilter._LettersAllowed = true;
            this.tbPlateFilter._MaxLength = 50;
            this.tbPlateFilter._NumbersAllowed = true;
            this.tbPlateFilter._SpecialsAllowed = false;
            this.tbPlateFilter.BackColor = System.Drawing.Color.FromArgb(228, 216, 230);
            this.tbPlateFilter.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbPlateFilter.Font = new System.Drawing.Font("Century Gothic", 15F);
            this.tbPlateFilter.ForeColor = System.Drawing.Color.FromArgb(39, 46, 65);
            this.tbPlateFilter.Location = new System.Drawing.Point(297, 130);
            this.tbPlateFilter.Margin = new System.Windows.Forms.Padding(4);
            this.tbPlateFilter.MaxLength = 50;
            this.tbPlateFilter.Name = "tbPlateFilter";
            this.tbPlateFilter.Size = new System.Drawing.Size(144, 25);
            this.tbPlateFilter.TabIndex = 1;
            this.tbPlateFilter.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbPlateFilter_KeyDown);
            this.tbPlateFilter.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbPlate_KeyPress);
            // 
            // pnlDetails
            // 
            this.pnlDetails.BackgroundImage = global::AppStart.Properties.Resources.frm2PermissionDetails;
            this.pnlDetails.Controls.Add(this.btnRemove);
            this.pnlDetails.Controls.Add(this.btnAdd);
            this.pnlDetails.Controls.Add(this.btnRemoveAll);
            this.pnlDetails.Controls.Add(this.dgvWeeklyPerm);
            this.pnlDetails.Controls.Add(this.chkWeeklyPerm);
            this.pnlDetails.Controls.Add(this.label1);
            this.pnlDetails.Controls.Add(this.clbCameras);
            this.pnlDetails.Controls.Add(this.dtpFromTime);
            this.pnlDetails.Controls.Add(this.dtpFromDate);
            this.pnlDetails.Controls.Add(this.dtpToTime);
            this.pnlDetails.Controls.Add(this.dtpToDate);
            this.pnlDetails.Controls.Add(this.tbNote);
            this.pnlDetails.Controls.Add(this.tbContactInfo);
            this.pnlDetails.Controls.Add(this.labContactInfo);
            this.pnlDetails.Controls.Add(this.labNote);
            this.pnlDetails.Controls.Add(this.tbCarType);
            this.pnlDetails.Controls.Add(this.tbCarColor);
            this.pnlDetails.Controls.Add(this.labCarType);
            this.pnlDetails.Controls.Add(this.labCarColor);
            this.pnlDetails.Controls.Add(this.labTo);
            this.pnlDetails.Controls.Add(this.tbOwner);
            this.pnlDetails.Controls.Add(this.tbPlate);
            this.pnlDetails.Controls.Add(this.labOwner);
            this.pnlDetails.Controls.Add(this.labFrom);
            this.pnlDetails.Controls.Add(this.labPlate);
            this.pnlDetails.Location = new System.Drawing.Point(109, 161);
            this.pnlDetails.Name = "pnlDetails";
            this.pnlDetails.Size = new System.Drawing.Size(1454, 813);
            this.pnlDetails.TabIndex = 53;
            // 
            // btnRemove
            // 
            this.btnRemove.BackColor = System.Drawing.Color.FromArgb(97, 12, 17);
            this.btnRemove.CaptionPadding = 0;
            this.btnRemove.DisabledImage = null;
            this.btnRemove.Enabled = false;
            this.btnRemove.ForeColor = System.Drawing.Color.White;
            this.btnRemove.Location = new System.Drawing.Point(810, 691);
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.Size = new System.Drawing.Size(150, 50);
            this.btnRemove.TabIndex = 53;
            this.btnRemove.TabStop = false;
            this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
            // 
            // btnAdd
            // 
            this.btnAdd.BackColor = System.Drawing.Color.FromArgb(204, 130, 9);
            this.btnAdd.CaptionPadding = 0;
            this.btnAdd.DisabledImage = null;
            this.btnAdd.Enabled = false;
            this.btnAdd.ForeColor = System.Drawing.Color.White;
            this.btnAdd.Location = new System.Drawing.Point(648, 691);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(150, 50);
            this.btnAdd.TabIndex = 52;
            this.btnAdd.TabStop = false;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnRemoveAll
            // 
            this.btnRemoveAll.BackColor = System.Drawing.Color.FromArgb(35, 63, 123);
            this.btnRemoveAll.CaptionPadding = 0;
            this.btnRemoveAll.DisabledImage = null;
            this.btnRemoveAll.Enabled = false;
            this.btnRemoveAll.ForeColor = System.Drawing.Color.White;
            this.btnRemoveAll.Location = new System.Drawing.Point(971, 690);
            this.btnRemoveAll.Name = "btnRemoveAll";
            this.btnRemoveAll.Size = new System.Drawing.Size(150, 50);
            this.btnRemoveAll.TabIndex = 51;
            this.btnRemoveAll.TabStop = false;
            this.btnRemoveAll.Click += new System.EventHandler(this.btnRemoveAll_Click);
            // 
            // dgvWeeklyPerm
            // 
            this.dgvWeeklyPerm.AllowUserToAddRows = false;
            this.dgvWeeklyPerm.AllowUserToDeleteRows = false;
            this.dgvWeeklyPerm.AllowUserToResizeRows = false;
            this.dgvWeeklyPerm.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvWeeklyPerm.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.dgvWeeklyPerm.BackgroundColor = System.Drawing.Color.FromArgb(199, 174, 203);
            this.dgvWeeklyPerm.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvWeeklyPerm.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.dgvWeeklyPerm.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.FromArgb(228, 216, 230);
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Century Gothic", 15F);
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.FromArgb(12, 5, 49);
            dataGridViewCellStyle3.Padding = new System.Windows.Forms.Padding(0, 6, 0, 6);
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvWeeklyPerm.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dgvWeeklyPerm.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvWeeklyPerm.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colDayOfWeek,
            this.colFrom,
            this.colTo});
            this.dgvWeeklyPerm.Enabled = false;
            this.dgvWeeklyPerm.EnableHeadersVisualStyles = false;
            this.dgvWeeklyPerm.Location = new System.Drawing.Point(648, 408);
            this.dgvWeeklyPerm.MultiSelect = false;
            this.dgvWeeklyPerm.Name = "dgvWeeklyPerm";
            this.dgvWeeklyPerm.ReadOnly = true;
            this.dgvWeeklyPerm.RowHeadersVisible = false;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.FromArgb(199, 174, 203);
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Century Gothic", 15F);
            dataGridViewCellStyle4.ForeColor = System.Drawing.Color.FromArgb(12, 5, 49);
            dataGridViewCellStyle4.Padding = new System.Windows.Forms.Padding(0, 4, 0, 4);
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.FromArgb(199, 174, 203);
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.Color.Red;
            this.dgvWeeklyPerm.RowsDefaultCellStyle = dataGridViewCellStyle4;
            this.dgvWeeklyPerm.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dgvWeeklyPerm.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvWeeklyPerm.Size = new System.Drawing.Size(473, 276);
            this.dgvWeeklyPerm.TabIndex = 50;
            // 
            // colDayOfWeek
            // 
            this.colDayOfWeek.FillWeight = 152.2843F;
            this.colDayOfWeek.HeaderText = "DAY OF WEEK";
            this.colDayOfWeek.Name = "colDayOfWeek";
            this.colDayOfWeek.ReadOnly = true;
            // 
            // colFrom
            // 
            this.colFrom.FillWeight = 73.85786F;
            this.colFrom.HeaderText = "FROM";
            this.colFrom.Name = "colFrom";
            this.colFrom.ReadOnly = true;
            // 
            // colTo
            // 
            this.colTo.FillWeight = 73.85786F;
            this.colTo.HeaderText = "TO";
            this.colTo.Name = "colTo";
            this.colTo.ReadOnly = true;
            // 
            // chkWeeklyPerm
            // 
            this.chkWeeklyPerm.AutoSize = true;
            this.chkWeeklyPerm.BackColor = System.Drawing.Color.Transparent;
            this.chkWeeklyPerm.Font = new System.Drawing.Font("Century Gothic", 15F);
            this.chkWeeklyPerm.ForeColor = System.Drawing.Color.White;
            this.chkWeeklyPerm.Location = new System.Drawing.Point(617, 375);
            this.chkWeeklyPerm.Name = "chkWeeklyPerm";
            this.chkWeeklyPerm.Size = new System.Drawing.Size(177, 27);
            this.chkWeeklyPerm.TabIndex = 49;
            this.chkWeeklyPerm.Text = "WEEKLY REPEAT";
            this.chkWeeklyPerm.UseVisualStyleBackColor = false;
            this.chkWeeklyPerm.CheckedChanged += new System.EventHandler(this.chkWeeklyPerm_CheckedChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Century Gothic", 20F);
            this.label1.ForeColor = System.Drawing.Color.FromArgb(39, 46, 65);
            this.label1.Location = new System.Drawing.Point(48, 561);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(143, 33);
            this.label1.TabIndex = 48;
            this.label1.Text = "CAMERAS";
            // 
            // clbCameras
            // 
            this.clbCameras.BackColor = System.Drawing.Color.FromArgb(228, 216, 230);
            this.clbCameras.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.clbCameras.CheckOnClick = true;
            this.clbCameras.Font = new System.Drawing.Font("Century Gothic", 15F);
            this.clbCameras.ForeColor = System.Drawing.Color.FromArgb(39, 46, 65);
            this.clbCameras.FormattingEnabled = true;
            this.clbCameras.Items.AddRange(new object[] {
            "Camera 1",
            "Camera 2",
            "Camera 3",
            "Camera 4"});
            this.clbCameras.Location = new System.Drawing.Point(49, 600);
            this.clbCameras.Name = "clbCameras";
            this.clbCameras.Size = new System.Drawing.Size(522, 135);
            this.clbCameras.TabIndex = 5;
            // 
            // dtpFromTime
            // 
            this.dtpFromTime.CalendarFont = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.dtpFromTime.CustomFormat = "HH:mm";
            this.dtpFromTime.Font = new System.Drawing.Font("Century Gothic", 12F);
            this.dtpFromTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpFromTime.Location = new System.Drawing.Point(1059, 47);
            this.dtpFromTime.Name = "dtpFromTime";
            this.dtpFromTime.ShowUpDown = true;
            this.dtpFromTime.Size = new System.Drawing.Size(94, 27);
            this.dtpFromTime.TabIndex = 7;
            this.dtpFromTime.ValueChanged += new System.EventHandler(this.dtpFrom_ValueChanged);
            // 
            // dtpFromDate
            // 
            this.dtpFromDate.CalendarFont = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.dtpFromDate.CustomFormat = "yyyy.MM.dd.";
            this.dtpFromDate.Font = new System.Drawing.Font("Century Gothic", 12F);
            this.dtpFromDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpFromDate.Location = new System.Drawing.Point(872, 47);
            this.dtpFromDate.Name = "dtpFromDate";
            this.dtpFromDate.Size = new System.Drawing.Size(175, 27);
            this.dtpFromDate.TabIndex = 6;
            this.dtpFromDate.ValueChanged += new System.EventHandler(this.dtpFrom_ValueChanged);
            // 
            // dtpToTime
            // 
            this.dtpToTime.CalendarFont = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.dtpToTime.CustomFormat = "HH:mm";
            this.dtpToTime.Font = new System.Drawing.Font("Century Gothic", 12F);
            this.dtpToTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpToTime.Location = new System.Drawing.Point(1059, 126);
            this.dtpToTime.Name = "dtpToTime";
            this.dtpToTime.ShowUpDown = true;
            this.dtpToTime.Size = new System.Drawing.Size(94, 27);
            this.dtpToTime.TabIndex = 9;
            this.dtpToTime.ValueChanged += new System.EventHandler(this.dtpTo_ValueChanged);
            // 
            // dtpToDate
            // 
            this.dtpToDate.CalendarFont = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.dtpToDate.CustomFormat = "yyyy.MM.dd.";
            this.dtpToDate.Font = new System.Drawing.Font("Century Gothic", 12F);
            this.dtpToDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpToDate.Location = new System.Drawing.Point(872, 126);
            this.dtpToDate.Name = "dtpToDate";
            this.dtpToDate.Size = new System.Drawing.Size(175, 27);
            this.dtpToDate.TabIndex = 8;
            this.dtpToDate.ValueChanged += new System.EventHandler(this.dtpTo_ValueChanged);
            // 
            // tbNote
            // 
            this.tbNote._AllowedCharacters = ((System.Collections.Generic.List<char>)(resources.GetObject("tbNote._AllowedCharacters")));
            this.tbNote._DeniedCharacters = ((System.Collections.Generic.List<char>)(resources.GetObject("tbNote._DeniedCharacters")));
            this.tbNote._LettersAllowed = true;
            this.tbNote._MaxLength = 200;
            this.tbNote._NumbersAllowed = true;
            this.tbNote._SpecialsAllowed = true;
            this.tbNote.BackColor = System.Drawing.Color.FromArgb(228, 216, 230);
            this.tbNote.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbNote.Font = new System.Drawing.Font("Century Gothic", 15F);
            this.tbNote.ForeColor = System.Drawing.Color.FromArgb(39, 46, 65);
            this.tbNote.Location = new System.Drawing.Point(874, 201);
            this.tbNote.Margin = new System.Windows.Forms.Padding(4);
            this.tbNote.MaxLength = 200;
            this.tbNote.Multiline = true;
            this.tbNote.Name = "tbNote";
            this.tbNote.Size = new System.Drawing.Size(279, 142);
            this.tbNote.TabIndex = 10;
            // 
            // tbContactInfo
            // 
            this.tbContactInfo._AllowedCharacters = ((System.Collections.Generic.List<char>)(resources.GetObject("tbContactInfo._AllowedCharacters")));
            this.tbContactInfo._DeniedCharacters = ((System.Collections.Generic.List<char>)(resources.GetObject("tbContactInfo._DeniedCharacters")));
            this.tbContactInfo._LettersAllowed = true;
            this.tbContactInfo._MaxLength = 200;
            this.tbContactInfo._NumbersAllowed = true;
            this.tbContactInfo._SpecialsAllowed = true;
            this.tbContactInfo.BackColor = System.Drawing.Color.FromArgb(228, 216, 230);
            this.tbContactInfo.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbContactInfo.Font = new System.Drawing.Font("Century Gothic", 15F);
            this.tbContactInfo.ForeColor = System.Drawing.Color.FromArgb(39, 46, 65);
            this.tbContactInfo.Location = new System.Drawing.Point(293, 368);
            this.tbContactInfo.Margin = new System.Windows.Forms.Padding(4);
            this.tbContactInfo.MaxLength = 200;
            this.tbContactInfo.Multiline = true;
            this.tbContactInfo.Name = "tbContactInfo";
            this.tbContactInfo.Size = new System.Drawing.Size(278, 144);
            this.tbContactInfo.TabIndex = 4;
            // 
            // labContactInfo
            // 
            this.labContactInfo.BackColor = System.Drawing.Color.Transparent;
            this.labContactInfo.Font = new System.Drawing.Font("Century Gothic", 15F);
            this.labContactInfo.ForeColor = System.Drawing.Color.White;
            this.labContactInfo.Location = new System.Drawing.Point(47, 368);
            this.labContactInfo.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labContactInfo.Name = "labContactInfo";
            this.labContactInfo.Size = new System.Drawing.Size(222, 22);
            this.labContactInfo.TabIndex = 46;
            this.labContactInfo.Text = "CONTACT INFO:";
            this.labContactInfo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labNote
            // 
            this.labNote.BackColor = System.Drawing.Color.Transparent;
            this.labNote.Font = new System.Drawing.Font("Century Gothic", 15F);
            this.labNote.ForeColor = System.Drawing.Color.White;
            this.labNote.Location = new System.Drawing.Point(603, 198);
            this.labNote.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labNote.Name = "labNote";
            this.labNote.Size = new System.Drawing.Size(254, 22);
            this.labNote.TabIndex = 44;
            this.labNote.Text = "NOTE:";
            this.labNote.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbCarType
            // 
            this.tbCarType._AllowedCharacters = ((System.Collections.Generic.List<char>)(resources.GetObject("tbCarType._AllowedCharacters")));
            this.tbCarType._DeniedCharacters = ((System.Collections.Generic.List<char>)(resources.GetObject("tbCarType._DeniedCharacters")));
            this.tbCarType._LettersAllowed = true;
            this.tbCarType._MaxLength = 18;
            this.tbCarType._NumbersAllowed = true;
            this.tbCarType._SpecialsAllowed = true;
            this.tbCarType.BackColor = System.Drawing.Color.FromArgb(228, 216, 230);
            this.tbCarType.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbCarType.Font = new System.Drawing.Font("Century Gothic", 15F);
            this.tbCarType.ForeColor = System.Drawing.Color.FromArgb(39, 46, 65);
            this.tbCarType.Location = new System.Drawing.Point(293, 127);
            this.tbCarType.Margin = new System.Windows.Forms.Padding(4);
            this.tbCarType.MaxLength = 18;
            this.tbCarType.Name = "tbCarType";
            this.tbCarType.Size = new System.Drawing.Size(278, 25);
            this.tbCarType.TabIndex = 1;
            // 
            // tbCarColor
            // 
            this.tbCarColor._AllowedCharacters = ((System.Collections.Generic.List<char>)(resources.GetObject("tbCarColor._AllowedCharacters")));
            this.tbCarColor._DeniedCharacters = ((System.Collections.Generic.List<char>)(resources.GetObject("tbCarColor._DeniedCharacters")));
            this.tbCarColor._LettersAllowed = true;
            this.tbCarColor._MaxLength = 15;
            this.tbCarColor._NumbersAllowed = true;
            this.tbCarColor._SpecialsAllowed = false;
            this.tbCarColor.BackColor = System.Drawing.Color.FromArgb(228, 216, 230);
            this.tbCarColor.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbCarColor.Font = new System.Drawing.Font("Century Gothic", 15F);
            this.tbCarColor.ForeColor = System.Drawing.Color.FromArgb(39, 46, 65);
            this.tbCarColor.Location = new System.Drawing.Point(293, 209);
            this.tbCarColor.Margin = new System.Windows.Forms.Padding(4);
            this.tbCarColor.MaxLength = 15;
            this.tbCarColor.Name = "tbCarColor";
            this.tbCarColor.Size = new System.Drawing.Size(278, 25);
            this.tbCarColor.TabIndex = 2;
            // 
            // labCarType
            // 
            this.labCarType.BackColor = System.Drawing.Color.Transparent;
            this.labCarType.Font = new System.Drawing.Font("Century Gothic", 15F);
            this.labCarType.ForeColor = System.Drawing.Color.White;
            this.labCarType.Location = new System.Drawing.Point(47, 127);
            this.labCarType.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labCarType.Name = "labCarType";
            this.labCarType.Size = new System.Drawing.Size(222, 22);
            this.labCarType.TabIndex = 43;
            this.labCarType.Text = "CAR TYPE:";
            this.labCarType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labCarColor
            // 
            this.labCarColor.BackColor = System.Drawing.Color.Transparent;
            this.labCarColor.Font = new System.Drawing.Font("Century Gothic", 15F);
            this.labCarColor.ForeColor = System.Drawing.Color.White;
            this.labCarColor.Location = new System.Drawing.Point(47, 209);
            this.labCarColor.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labCarColor.Name = "labCarColor";
            this.labCarColor.Size = new System.Drawing.Size(222, 22);
            this.labCarColor.TabIndex = 42;
            this.labCarColor.Text = "COLOR OF VEHICLE:";
            this.labCarColor.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labTo
            // 
            this.labTo.BackColor = System.Drawing.Color.Transparent;
            this.labTo.Font = new System.Drawing.Font("Century Gothic", 15F);
            this.labTo.ForeColor = System.Drawing.Color.White;
            this.labTo.Location = new System.Drawing.Point(604, 128);
            this.labTo.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labTo.Name = "labTo";
            this.labTo.Size = new System.Drawing.Size(254, 22);
            this.labTo.TabIndex = 39;
            this.labTo.Text = "TO:";
            this.labTo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbOwner
            // 
            this.tbOwner._AllowedCharacters = ((System.Collections.Generic.List<char>)(resources.GetObject("tbOwner._AllowedCharacters")));
            this.tbOwner._DeniedCharacters = ((System.Collections.Generic.List<char>)(resources.GetObject("tbOwner._DeniedCharacters")));
            this.tbOwner._LettersAllowed = true;
            this.tbOwner._MaxLength = 50;
            this.tbOwner._NumbersAllowed = true;
            this.tbOwner._SpecialsAllowed = true;
            this.tbOwner.BackColor = System.Drawing.Color.FromArgb(228, 216, 230);
            this.tbOwner.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbOwner.Font = new System.Drawing.Font("Century Gothic", 15F);
            this.tbOwner.ForeColor = System.Drawing.Color.FromArgb(39, 46, 65);
            this.tbOwner.Location = new System.Drawing.Point(293, 287);
            this.tbOwner.Margin = new System.Windows.Forms.Padding(4);
            this.tbOwner.MaxLength = 50;
            this.tbOwner.Name = "tbOwner";
            this.tbOwner.Size = new System.Drawing.Size(278, 25);
            this.tbOwner.TabIndex = 3;
            // 
            // tbPlate
            // 
            this.tbPlate._AllowedCharacters = ((System.Collections.Generic.List<char>)(resources.GetObject("tbPlate._AllowedCharacters")));
            this.tbPlate._DeniedCharacters = ((System.Collections.Generic.List<char>)(resources.GetObject("tbPlate._DeniedCharacters")));
            this.tbPlate._LettersAllowed = true;
            this.tbPlate._MaxLength = 15;
            this.tbPlate._NumbersAllowed = true;
            this.tbPlate._SpecialsAllowed = false;
            this.tbPlate.BackColor = System.Drawing.Color.FromArgb(228, 216, 230);
            this.tbPlate.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbPlate.Font = new System.Drawing.Font("Century Gothic", 15F);
            this.tbPlate.ForeColor = System.Drawing.Color.FromArgb(39, 46, 65);
            this.tbPlate.Location = new System.Drawing.Point(293, 49);
            this.tbPlate.Margin = new System.Windows.Forms.Padding(4);
            this.tbPlate.MaxLength = 15;
            this.tbPlate.Name = "tbPlate";
            this.tbPlate.Size = new System.Drawing.Size(278, 25);
            this.tbPlate.TabIndex = 0;
            this.tbPlate.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbPlate_KeyPress);
            // 
            // labOwner
            // 
            this.labOwner.BackColor = System.Drawing.Color.Transparent;
            this.labOwner.Font = new System.Drawing.Font("Century Gothic", 15F);
            this.labOwner.ForeColor = System.Drawing.Color.White;
            this.labOwner.Location = new System.Drawing.Point(47, 292);
            this.labOwner.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labOwner.Name = "labOwner";
            this.labOwner.Size = new System.Drawing.Size(222, 22);
            this.labOwner.TabIndex = 34;
            this.labOwner.Text = "OWNER:";
            this.labOwner.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labFrom
            // 
            this.labFrom.BackColor = System.Drawing.Color.Transparent;
            this.labFrom.Font = new System.Drawing.Font("Century Gothic", 15F);
            this.labFrom.ForeColor = System.Drawing.Color.White;
            this.labFrom.Location = new System.Drawing.Point(603, 50);
            this.labFrom.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labFrom.Name = "labFrom";
            this.labFrom.Size = new System.Drawing.Size(254, 22);
            this.labFrom.TabIndex = 32;
            this.labFrom.Text = "FROM:";
            this.labFrom.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labPlate
            // 
            this.labPlate.BackColor = System.Drawing.Color.Transparent;
            this.labPlate.Font = new System.Drawing.Font("Century Gothic", 15F);
            this.labPlate.ForeColor = System.Drawing.Color.White;
            this.labPlate.Location = new System.Drawing.Point(47, 51);
            this.labPlate.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labPlate.Name = "labPlate";
            this.labPlate.Size = new System.Drawing.Size(222, 22);
            this.labPlate.TabIndex = 30;
            this.labPlate.Text = "PLATE:";
            this.labPlate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // prbImport
            // 
            this.prbImport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.prbImport.Location = new System.Drawing.Point(1637, 712);
            this.prbImport.Name = "prbImport";
            this.prbImport.Size = new System.Drawing.Size(150, 23);
            this.prbImport.Step = 1;
            this.prbImport.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.prbImport.TabIndex = 53;
            this.prbImport.Visible = false;
            // 
            // saveFileDialog1
            // 
            this.saveFileDialog1.Filter = "CSV files|*.csv|All files|*.*";
            // 
            // btnRefresh
            // 
            this.btnRefresh.BackColor = System.Drawing.Color.FromArgb(149, 168, 119);
            this.btnRefresh.CaptionPadding = 10;
            this.btnRefresh.DisabledImage = global::AppStart.Properties.Resources._01_inactive;
            this.btnRefresh.ForeColor = System.Drawing.Color.White;
            this.btnRefresh.Location = new System.Drawing.Point(1580, 80);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(278, 108);
            this.btnRefresh.TabIndex = 0;
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // btnNew
            // 
            this.btnNew.BackColor = System.Drawing.Color.FromArgb(81, 96, 143);
            this.btnNew.CaptionPadding = 10;
            this.btnNew.DisabledImage = global::AppStart.Properties.Resources._02_inactive;
            this.btnNew.ForeColor = System.Drawing.Color.White;
            this.btnNew.Location = new System.Drawing.Point(1580, 195);
            this.btnNew.Name = "btnNew";
            this.btnNew.Size = new System.Drawing.Size(278, 108);
            this.btnNew.TabIndex = 1;
            this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
            // 
            // btnModify
            // 
            this.btnModify.BackColor = System.Drawing.Color.FromArgb(159, 99, 28);
            this.btnModify.CaptionPadding = 10;
            this.btnModify.DisabledImage = global::AppStart.Properties.Resources._03_inactive;
            this.btnModify.ForeColor = System.Drawing.Color.White;
            this.btnModify.Location = new System.Drawing.Point(1580, 310);
            this.btnModify.Name = "btnModify";
            this.btnModify.Size = new System.Drawing.Size(278, 108);
            this.btnModify.TabIndex = 2;
            this.btnModify.Click += new System.EventHandler(this.btnModify_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.BackColor = System.Drawing.Color.FromArgb(87, 4, 16);
            this.btnDelete.CaptionPadding = 10;
            this.btnDelete.DisabledImage = global::AppStart.Properties.Resources._04_inactive;
            this.btnDelete.ForeColor = System.Drawing.Color.White;
            this.btnDelete.Location = new System.Drawing.Point(1580, 425);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(278, 108);
            this.btnDelete.TabIndex = 3;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnImport
            // 
            this.btnImport.BackColor = System.Drawing.Color.FromArgb(89, 15, 113);
            this.btnImport.CaptionPadding = 10;
            this.btnImport.DisabledImage = global::AppStart.Properties.Resources._05_inactive;
            this.btnImport.ForeColor = System.Drawing.Color.White;
            this.btnImport.Location = new System.Drawing.Point(1580, 778);
            this.btnImport.Name = "btnImport";
            this.btnImport.Size = new System.Drawing.Size(278, 108);
            this.btnImport.TabIndex = 4;
            this.btnImport.Click += new System.EventHandler(this.btnImport_Click);
            // 
            // btnExport
            // 
            this.btnExport.BackColor = System.Drawing.Color.FromArgb(35, 63, 123);
            this.btnExport.CaptionPadding = 10;
            this.btnExport.DisabledImage = global::AppStart.Properties.Resources._06_inactive;
            this.btnExport.ForeColor = System.Drawing.Color.White;
            this.btnExport.Location = new System.Drawing.Point(1580, 893);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(278, 108);
            this.btnExport.TabIndex = 5;
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.FromArgb(35, 63, 123);
            this.btnCancel.CaptionPadding = 10;
            this.btnCancel.DisabledImage = null;
            this.btnCancel.ForeColor = System.Drawing.Color.White;
            this.btnCancel.Location = new System.Drawing.Point(1580, 893);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(278, 108);
            this.btnCancel.TabIndex = 56;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.BackColor = System.Drawing.Color.FromArgb(89, 15, 113);
            this.btnOK.CaptionPadding = 10;
            this.btnOK.DisabledImage = null;
            this.btnOK.ForeColor = System.Drawing.Color.White;
            this.btnOK.Location = new System.Drawing.Point(1580, 778);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(278, 108);
            this.btnOK.TabIndex = 55;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnBlackList
            // 
            this.btnBlackList.BackColor = System.Drawing.Color.FromArgb(106, 100, 109);
            this.btnBlackList.CaptionPadding = 10;
            this.btnBlackList.DisabledImage = global::AppStart.Properties.Resources._04_inactive;
            this.btnBlackList.ForeColor = System.Drawing.Color.White;
            this.btnBlackList.Location = new System.Drawing.Point(1580, 540);
            this.btnBlackList.Name = "btnBlackList";
            this.btnBlackList.Size = new System.Drawing.Size(278, 108);
            this.btnBlackList.TabIndex = 3;
            this.btnBlackList.Click += new System.EventHandler(this.btnBlackList_Click);
            // 
            // frm2Permission
            // 
            this.BackgroundImage = global::AppStart.Properties.Resources.frm2Main;
            this.ClientSize = new System.Drawing.Size(1920, 1080);
            this.Controls.Add(this.btnRefresh);
            this.Controls.Add(this.prbImport);
            this.Controls.Add(this.btnBlackList);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnExport);
            this.Controls.Add(this.btnNew);
            this.Controls.Add(this.btnImport);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnModify);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.pnlGrid);
            this.Controls.Add(this.pnlDetails);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frm2Permission";
            this.Load += new System.EventHandler(this.frmPermission_Load);
            this.Shown += new System.EventHandler(this.frmPermission_Shown);
            this.VisibleChanged += new System.EventHandler(this.frmPermission_VisibleChanged);
            this.pnlGrid.ResumeLayout(false);
            this.pnlGrid.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.pnlDetails.ResumeLayout(false);
            this.pnlDetails.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvWeeklyPerm)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        #region standard methods

        /// <summary>
        /// Builds the controls and sets button captions that InitializeComponent leaves empty. It
        /// then picks the background and, when cCommons.FullHD is false, switches to a smaller
        /// layout.
        /// </summary>
        public frm2Permission()
        {
            cLog.DebugLog("frm2Permission.frm2Permission()");

            // Must run first, as every statement below reads controls it creates.
            InitializeComponent();

            // Turns on double buffering with user painting, so the large background images repaint
            // without flicker.
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);

            // The uc2Button captions are set through each button's Caption label. btnBlackList
            // gets no caption here; dataGridView1_SelectionChanged chooses it from the blacklist
            // state.
            btnRefresh.Caption.Text = "SEARCH";
            btnNew.Caption.Text = "NEW";
            btnModify.Caption.Text = "MODIFY";
            btnDelete.Caption.Text = "DELETE";
            btnImport.Caption.Text = "IMPORT";
            btnExport.Caption.Text = "EXPORT";
            btnOK.Caption.Text = "OK";
            btnCancel.Caption.Text = "CANCEL";

            // The three weekly-grid buttons get a centred caption in the same font family as the
            // details panel. The smaller layout later drops that font to 10 points.
            btnAdd.Caption.TextAlign = btnRemove.Caption.TextAlign = btnRemoveAll.Caption.TextAlign = ContentAlignment.MiddleCenter;
            btnAdd.Caption.Font = btnRemove.Caption.Font = btnRemoveAll.Caption.Font = new Font("Century Gothic", 15);
            // Smaller-screen layout: each designer control gets a new position, a new size and a
            // smaller font, scaled down from the Full HD values. Both panels swap to their
            // _hdready background images.
            if (!cCommons.FullHD)
            {
                // The form background is read by name from cCommons.rmAppStart in both branches,
                // using the _hdready variant on smaller screens.
                this.BackgroundImage = (System.Drawing.Bitmap)cCommons.rmAppStart.GetObject(@"frm2Main_hdready");

                this.pnlGrid.BackgroundImage = global::AppStart.Properties.Resources.frm2Permission_hdready;
                this.pnlGrid.Location = new System.Drawing.Point(72, 55);
                this.pnlGrid.Size = new System.Drawing.Size(1044, 654);


                // The totals labels move to y=593, just under the smaller grid, which starts at
                // y=201 and is 382 high, so it ends at 583.
                this.lblRowCount.Font = new System.Drawing.Font("Century Gothic", 12F);
                this.lblRowCount.Location = new System.Drawing.Point(924, 593);
                this.lblRowCount.Size = new System.Drawing.Size(98, 33);

                this.lblTotal.Font = new System.Drawing.Font("Century Gothic", 12F);
                this.lblTotal.Location = new System.Drawing.Point(13, 593);
                this.lblTotal.Size = new System.Drawing.Size(905, 33);


                this.tbOwnerFilter.Font = new System.Drawing.Font("Century Gothic", 10F);
                this.tbOwnerFilter.Location = new System.Drawing.Point(216, 148);
                this.tbOwnerFilter.Size = new System.Drawing.Size(94, 17);


                this.dtpToFilterTime.Font = new System.Drawing.Font("Century Gothic", 7F);
                this.dtpToFilterTime.Location = new System.Drawing.Point(591, 147);
                this.dtpToFilterTime.Size = new System.Drawing.Size(47, 19);

                // Header and row styles are rebuilt with 12-point fonts and the designer's colours
                // and padding, then assigned whole to dataGridView1.
                DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
                DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();

                dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
                dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(228, 216, 230);
                dataGridViewCellStyle1.Font = new System.Drawing.Font("Century Gothic", 12F);
                dataGridViewCellStyle1.ForeColor = System.Drawing.Color.FromArgb(12, 5, 49);
                dataGridViewCellStyle1.Padding = new Padding(0, 6, 0, 6);
                dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
                dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
                dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
                this.dataGridView1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;

                this.dataGridView1.Location = new System.Drawing.Point(19, 201);

                dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(199, 174, 203);
                dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
                dataGridViewCellStyle2.ForeColor = System.Drawing.Color.FromArgb(12, 5, 49);
                dataGridViewCellStyle2.Padding = new Padding(0, 4, 0, 4);
                dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(199, 174, 203);
                dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.Red;
                this.dataGridView1.RowsDefaultCellStyle = dataGridViewCellStyle2;
                this.dataGridView1.Size = new System.Drawing.Size(1003, 382);

                this.labFilters.Font = new System.Drawing.Font("Century Gothic", 10F);
                this.labFilters.Location = new System.Drawing.Point(30, 66);

                this.cbOwnerFilter.Font = new System.Drawing.Font("Century Gothic", 10F);
                this.cbOwnerFilter.Location = new System.Drawing.Point(40, 146);
                this.cbOwnerFilter.Size = new System.Drawing.Size(86, 23);


                this.dtpToFilterDate.Font = new System.Drawing.Font("Century Gothic", 7F);
                this.dtpToFilterDate.Location = new System.Drawing.Point(492, 147);
                this.dtpToFilterDate.Size = new System.Drawing.Size(87, 19);

                this.dtpFromFilterTime.Font = new System.Drawing.Font("Century Gothic", 7F);
                this.dtpFromFilterTime.Location = new System.Drawing.Point(591, 91);
                this.dtpFromFilterTime.Size = new System.Drawing.Size(47, 19);


                this.dtpFromFilterDate.Font = new System.Drawing.Font("Century Gothic", 7F);
                this.dtpFromFilterDate.Location = new System.Drawing.Point(492, 91);
                this.dtpFromFilterDate.Size = new System.Drawing.Size(87, 19);




                this.cbToFilter.Font = new System.Drawing.Font("Century Gothic", 10F);
                this.cbToFilter.Location = new System.Drawing.Point(330, 146);
                this.cbToFilter.Size = new System.Drawing.Size(49, 23);

                this.labDetails.Font = new System.Drawing.Font("Century Gothic", 12F);
                this.labDetails.Location = new System.Drawing.Point(11, 31);
                this.labDetails.Size = new System.Drawing.Size(113, 21);

                this.cbFromFilter.Font = new System.Drawing.Font("Century Gothic", 10F);
                this.cbFromFilter.Location = new System.Drawing.Point(330, 90);
                this.cbFromFilter.Size = new System.Drawing.Size(73, 23);



                this.cbPlateFilter.Font = new System.Drawing.Font("Century Gothic", 10F);
                this.cbPlateFilter.Location = new System.Drawing.Point(40, 90);
                this.cbPlateFilter.Size = new System.Drawing.Size(68, 23);

                this.tbPlateFilter.Font = new System.Drawing.Font("Century Gothic", 10F);
                this.tbPlateFilter.Location = new System.Drawing.Point(216, 92);
                this.tbPlateFilter.Size = new System.Drawing.Size(94, 17);

                this.pnlDetails.BackgroundImage = global::AppStart.Properties.Resources.frm2PermissionDetails_hdready;
                this.pnlDetails.Location = new System.Drawing.Point(72, 111);
                this.pnlDetails.Size = new System.Drawing.Size(1044, 600);

                this.label1.Font = new System.Drawing.Font("Century Gothic", 12F);
                this.label1.Location = new System.Drawing.Point(34, 402);
                this.label1.Size = new System.Drawing.Size(91, 21);


                this.clbCameras.Font = new System.Drawing.Font("Century Gothic", 10F);
                this.clbCameras.Location = new System.Drawing.Point(38, 426);
                this.clbCameras.Size = new System.Drawing.Size(372, 114);

                this.dtpFromTime.Font = new System.Drawing.Font("Century Gothic", 7F);
                this.dtpFromTime.Location = new System.Drawing.Point(761, 34);
                this.dtpFromTime.Size = new System.Drawing.Size(63, 19);

                this.dtpFromDate.Font = new System.Drawing.Font("Century Gothic", 7F);
                this.dtpFromDate.Location = new System.Drawing.Point(625, 34);
                this.dtpFromDate.Size = new System.Drawing.Size(124, 19);

                this.dtpToTime.Font = new System.Drawing.Font("Century Gothic", 7F);
                this.dtpToTime.Location = new System.Drawing.Point(761, 90);
                this.dtpToTime.Size = new System.Drawing.Size(63, 19);

                this.dtpToDate.Font = new System.Drawing.Font("Century Gothic", 7F);
                this.dtpToDate.Location = new System.Drawing.Point(625, 91);
                this.dtpToDate.Size = new System.Drawing.Size(124, 19);

                this.tbNote.Font = new System.Drawing.Font("Century Gothic", 10F);
                this.tbNote.Location = new System.Drawing.Point(625, 146);
                this.tbNote.Size = new System.Drawing.Size(199, 99);

                this.tbContactInfo.Font = new System.Drawing.Font("Century Gothic", 10F);
                this.tbContactInfo.Location = new System.Drawing.Point(215, 264);
                this.tbContactInfo.Size = new System.Drawing.Size(195, 96);

                this.labContactInfo.Font = new System.Drawing.Font("Century Gothic", 10F);
                this.labContactInfo.Location = new System.Drawing.Point(32, 264);
                this.labContactInfo.Size = new System.Drawing.Size(173, 22);


                this.labNote.Font = new System.Drawing.Font("Century Gothic", 10F);
                this.labNote.Location = new System.Drawing.Point(428, 146);
                this.labNote.Size = new System.Drawing.Size(193, 22);

                this.tbCarType.Font = new System.Drawing.Font("Century Gothic", 10F);
                this.tbCarType.Location = new System.Drawing.Point(215, 90);
                this.tbCarType.Size = new System.Drawing.Size(195, 17);

                this.tbCarColor.Font = new System.Drawing.Font("Century Gothic", 10F);
                this.tbCarColor.Location = new System.Drawing.Point(215, 149);
                this.tbCarColor.Size = new System.Drawing.Size(195, 17);

                this.labCarType.Font = new System.Drawing.Font("Century Gothic", 10F);
                this.labCarType.Location = new System.Drawing.Point(32, 87);
                this.labCarType.Size = new System.Drawing.Size(173, 22);

                this.labCarColor.Font = new System.Drawing.Font("Century Gothic", 10F);
                this.labCarColor.Location = new System.Drawing.Point(32, 146);
                this.labCarColor.Size = new System.Drawing.Size(173, 22);

                this.labTo.Font = new System.Drawing.Font("Century Gothic", 10F);
                this.labTo.Location = new System.Drawing.Point(428, 90);
                this.labTo.Size = new System.Drawing.Size(193, 22);


                this.tbOwner.Font = new System.Drawing.Font("Century Gothic", 10F);
                this.tbOwner.Location = new System.Drawing.Point(215, 206);
                this.tbOwner.Size = new System.Drawing.Size(195, 17);

                this.tbPlate.Font = new System.Drawing.Font("Century Gothic", 10F);
                this.tbPlate.Location = new System.Drawing.Point(215, 36);
                this.tbPlate.Size = new System.Drawing.Size(195, 17);

                this.labOwner.Font = new System.Drawing.Font("Century Gothic", 10F);
                this.labOwner.Location = new System.Drawing.Point(32, 203);
                this.labOwner.Size = new System.Drawing.Size(173, 22);

                this.labFrom.Font = new System.Drawing.Font("Century Gothic", 10F);
                this.labFrom.Location = new System.Drawing.Point(428, 33);
                this.labFrom.Size = new System.Drawing.Size(193, 22);

                this.labPlate.Font = new System.Drawing.Font("Century Gothic", 10F);
                this.labPlate.Location = new System.Drawing.Point(32, 33);
                this.labPlate.Size = new System.Drawing.Size(173, 22);

                // The right-hand buttons shrink to 198x78 and stack 83 pixels apart from y=55:
                // Refresh at 55, New 138, Modify 221, Delete 304 and Blacklist 387.
                this.btnRefresh.CaptionPadding = 5;
                this.btnRefresh.Location = new System.Drawing.Point(1123, 55);
                this.btnRefresh.Size = new System.Drawing.Size(198, 78);

                this.btnNew.CaptionPadding = 5;
                this.btnNew.Location = new System.Drawing.Point(1123, 138);
                this.btnNew.Size = new System.Drawing.Size(198, 78);

                this.btnModify.CaptionPadding = 5;
                this.btnModify.Location = new System.Drawing.Point(1123, 221);
                this.btnModify.Size = new System.Drawing.Size(198, 78);

                this.btnDelete.CaptionPadding = 5;
                this.btnDelete.Location = new System.Drawing.Point(1123, 304);
                this.btnDelete.Size = new System.Drawing.Size(198, 78);

                this.btnBlackList.CaptionPadding = 5;
                this.btnBlackList.Location = new System.Drawing.Point(1123, 387);
                this.btnBlackList.Size = new System.Drawing.Size(198, 78);

                // Import and OK share y=550, and Export and Cancel share y=633, keeping the
                // overlapping pairs of the designer layout.
                this.btnImport.CaptionPadding = 5;
                this.btnImport.Location = new System.Drawing.Point(1123, 550);
                this.btnImport.Size = new System.Drawing.Size(198, 78);

                this.btnExport.CaptionPadding = 5;
                this.btnExport.Location = new System.Drawing.Point(1122, 633);
                this.btnExport.Size = new System.Drawing.Size(198, 78);

                this.btnCancel.CaptionPadding = 5;
                this.btnCancel.Location = new System.Drawing.Point(1123, 633);
                this.btnCancel.Size = new System.Drawing.Size(198, 78);

                this.btnOK.CaptionPadding = 5;
                this.btnOK.Location = new System.Drawing.Point(1123, 550);
                this.btnOK.Size = new System.Drawing.Size(198, 78);

                this.btnRefresh.Caption.Font = new System.Drawing.Font("Century Gothic", 14F);
                this.btnNew.Caption.Font = new System.Drawing.Font("Century Gothic", 14F);
                this.btnModify.Caption.Font = new System.Drawing.Font("Century Gothic", 14F);
                this.btnDelete.Caption.Font = new System.Drawing.Font("Century Gothic", 14F);
                this.btnBlackList.Caption.Font = new System.Drawing.Font("Century Gothic", 14F);
                this.btnImport.Caption.Font = new System.Drawing.Font("Century Gothic", 14F);
                this.btnExport.Caption.Font = new System.Drawing.Font("Century Gothic", 14F);
                this.btnOK.Caption.Font = new System.Drawing.Font("Century Gothic", 14F);
                this.btnCancel.Caption.Font = new System.Drawing.Font("Century Gothic", 14F);

                this.chkWeeklyPerm.Font = new System.Drawing.Font("Century Gothic", 10F);
                this.chkWeeklyPerm.Location = new System.Drawing.Point(441, 267);

                // The weekly grid gets 10-point header and row styles, with header padding cut to
                // 0 and row padding to 1 pixel.
                DataGridViewCellStyle dataGridViewCellStyle11 = new DataGridViewCellStyle();
                DataGridViewCellStyle dataGridViewCellStyle12 = new DataGridViewCellStyle();

                dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
                dataGridViewCellStyle11.BackColor = System.Drawing.Color.FromArgb(228, 216, 230);
                dataGridViewCellStyle11.Font = new System.Drawing.Font("Century Gothic", 10F);
                dataGridViewCellStyle11.ForeColor = System.Drawing.Color.FromArgb(12, 5, 49);
                dataGridViewCellStyle11.Padding = new Padding(0, 0, 0, 0);
                dataGridViewCellStyle11.SelectionBackColor = System.Drawing.SystemColors.Highlight;
                dataGridViewCellStyle11.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
                dataGridViewCellStyle11.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
                this.dgvWeeklyPerm.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle11;

                this.dgvWeeklyPerm.Location = new System.Drawing.Point(463, 290);

                dataGridViewCellStyle12.BackColor = System.Drawing.Color.FromArgb(199, 174, 203);
                dataGridViewCellStyle12.Font = new System.Drawing.Font("Century Gothic", 10F);
                dataGridViewCellStyle12.ForeColor = System.Drawing.Color.FromArgb(12, 5, 49);
                dataGridViewCellStyle12.Padding = new Padding(0, 1, 0, 1);
                dataGridViewCellStyle12.SelectionBackColor = System.Drawing.Color.FromArgb(199, 174, 203);
                dataGridViewCellStyle12.SelectionForeColor = System.Drawing.Color.Red;
                this.dgvWeeklyPerm.RowsDefaultCellStyle = dataGridViewCellStyle12;
                this.dgvWeeklyPerm.Size = new System.Drawing.Size(332, 195);

                // The weekly buttons sit at y=498, below the grid, which starts at y=290 and is
                // 195 high, so it ends at 485. From x=462 they run Add, Remove, Remove All, each
                // 106 wide.
                this.btnRemove.Location = new System.Drawing.Point(576, 498);
                this.btnRemove.Size = new System.Drawing.Size(106, 30);

                this.btnAdd.Location = new System.Drawing.Point(462, 498);
                this.btnAdd.Size = new System.Drawing.Size(106, 30);

                this.btnRemoveAll.Location = new System.Drawing.Point(690, 498);
                this.btnRemoveAll.Size = new System.Drawing.Size(106, 30);

                // On the small layout the weekly button captions drop to 10 points, replacing the
                // 15-point font set above.
                this.btnAdd.Caption.Font = this.btnRemove.Caption.Font = this.btnRemoveAll.Caption.Font = new Font("Century Gothic", 10);
            }
            else
            {
                // Full HD keeps the designer layout and only loads the form background from
                // cCommons.rmAppStart.
                this.BackgroundImage = (System.Drawing.Bitmap)cCommons.rmAppStart.GetObject(@"frm2Main");
            }
        }

        /// <summary>
        /// Registers each text key with its default; the one-argument GetControlText calls
        /// elsewhere look them up. btnBlackList_Click builds a key by appending Add or Remove to
        /// frm2Permission.MsgConfirmBlacklist, so those two key names must stay in step with that
        /// code.
        /// </summary>
        protected override void AddLangItems()
        {
            Language.GetControlText("frm2Permission.Datagrid.PlateHeader", "PLATE");
            Language.GetControlText("frm2Permission.Datagrid.CarColorHeader", "CAR COLOR");
            Language.GetControlText("frm2Permission.Datagrid.CarTypeHeader", "CAR TYPE");
            Language.GetControlText("frm2Permission.Datagrid.OwnerHeader", "OWNER");
            Language.GetControlText("frm2Permission.Datagrid.FromHeader", "FROM");
            Language.GetControlText("frm2Permission.Datagrid.ToHeader", "TO");
            Language.GetControlText("frm2Permission.Datagrid.StatusHeader", "STATUS");
            Language.GetControlText("frm2Permission.Datagrid.ContactInfoHeader", "CONTACT INFO");
            Language.GetControlText("frm2Permission.Datagrid.ModificationDateHeader", "MODIFICATION DATE");
            Language.GetControlText("frm2Permission.Datagrid.CreateDateHeader", "CREATE DATE");
            Language.GetControlText("frm2Permission.Datagrid.LimitationHeader", "LIMITATION");
            Language.GetControlText("frm2Permission.Datagrid.CustomDataHeader", "CUSTOM DATA");
            Language.GetControlText("frm2Permission.Datagrid.NoteHeader", "NOTES");
            Language.GetControlText("frm2Permission.Datagrid.SpotsHeader", "SPOTS");
            Language.GetControlText("frm2Permission.Datagrid.ContactHeader", "CONTACT INFO");
            Language.GetControlText("frm2Permission.MsgSelectAPermission", "Please select a permission!");
            Language.GetControlText("frm2Permission.MsgDeletePermissionConfirm", "Are you sure to delete this permission?");
            Language.GetControlText("frm2Permission.MsgEnterPlate", "Please enter the plate number!");
            Language.GetControlText("frm2Permission.MsgPlateAlreadyExists", "Plate number already exists!");
            Language.GetControlText("frm2Permission.MsgInvalidCharacter", "Invalid character in plate number!");
            Language.GetControlText("frm2Permission.MsgExportSucceded", "Permission export completed successfully!");
            Language.GetControlText("frm2Permission.MsgExportError", "An error occured while exporting! ");
            Language.GetControlText("frm2Permission.MsgImportWrongFormat", "The file has invalid lines!");
            Language.GetControlText("frm2Permission.MsgImportMessageBoxCaption", "Permission Import");
            Language.GetControlText("frm2Permission.MsgImportDatabaseEventDeleteFailed", "Failed to update tblEvent in the database!");
            Language.GetControlText("frm2Permission.MsgImportDatabasePermissionDeleteFailed", "Failed to delete permissions from database!");
            Language.GetControlText("frm2Permission.MsgImportDatabasePermissionInsertFailed", "Failed to insert permission data!");
            Language.GetControlText("frm2Permission.MsgImportReady", "Permission data import finished!!");
            Language.GetControlText("frm2Permission.ImportCancelledNoRows", "Import cancelled: the file has no rows!");
            Language.GetControlText("frm2Permission.ImportError", "An error occured while importing!");
            Language.GetControlText("frm2Permission.NoResult", "No permission matches the filters!");
            Language.GetControlText("frm2Permission.WeeklyRecurring", "WEEKLY");
            // dataGridView1_SelectionChanged chooses btnBlackList's caption from these two keys.
            Language.GetControlText("frm2Permission.btnBlackListAdd", "BLACKLIST");
            Language.GetControlText("frm2Permission.btnBlackListRemove", "UNBLACKLIST");
            Language.GetControlText("frm2Permission.MsgConfirmBlacklistAdd", "Add this plate to the blacklist?");
            Language.GetControlText("frm2Permission.MsgConfirmBlacklistRemove", "Remove this plate from the blacklist?");
            Language.GetControlText("frm2Permission.MsgAddToBlacklistSuccess", "The plate is on the blacklist.");
            Language.GetControlText("frm2Permission.MsgAddToBlacklistFailed", "Failed to add the plate to the blacklist!");
            Language.GetControlText("frm2Permission.MsgRemoveFromBlacklistSuccess", "The plate is off the blacklist.");
            Language.GetControlText("frm2Permission.MsgRemoveFromBlacklistFailed", "Failed to remove the plate from the blacklist!");
            Language.GetControlText("frm2Permission.MsgDayHasInterval", "A chosen day already has a time window!");
            Language.GetControlText("frm2Permission.pnlDetails.btnAdd.labCaption", "ADD");
            Language.GetControlText("frm2Permission.pnlDetails.btnRemove.labCaption", "REMOVE");
            Language.GetControlText("frm2Permission.pnlDetails.btnRemoveAll.labCaption", "REMOVE ALL");
            Language.GetControlText("frm2Permission.dgvWeeklyPerm.DayOfWeekHeader", "DAY OF WEEK");
            Language.GetControlText("frm2Permission.dgvWeeklyPerm.FromHeader", "FROM");
            Language.GetControlText("frm2Permission.dgvWeeklyPerm.ToHeader", "TO");
            Language.GetControlText("frm2Permission.dgvWeeklyPerm.Sunday", "SUNDAY");
            Language.GetControlText("frm2Permission.dgvWeeklyPerm.Monday", "MONDAY");
            Language.GetControlText("frm2Permission.dgvWeeklyPerm.Tuesday", "TUESDAY");
            Language.GetControlText("frm2Permission.dgvWeeklyPerm.Wednesday", "WEDNESDAY");
            Language.GetControlText("frm2Permission.dgvWeeklyPerm.Thursday", "THURSDAY");
            Language.GetControlText("frm2Permission.dgvWeeklyPerm.Friday", "FRIDAY");
            Language.GetControlText("frm2Permission.dgvWeeklyPerm.Saturday", "SATURDAY");
        }

        /// <summary>
        /// Titles the weekly grid and adds one row per day. It then binds an empty result to
        /// dataGridView1, so the columns can be hidden and titled before Shown loads data. Finally
        /// it shows the grid, sets default dates and limits Import to admins.
        /// </summary>
        private void frmPermission_Load(object sender, EventArgs e)
        {
            dgvWeeklyPerm.Columns["colDayOfWeek"].HeaderText = Language.GetControlText("frm2Permission.dgvWeeklyPerm.DayOfWeekHeader");
            dgvWeeklyPerm.Columns["colFrom"].HeaderText = Language.GetControlText("frm2Permission.dgvWeeklyPerm.FromHeader");
            dgvWeeklyPerm.Columns["colTo"].HeaderText = Language.GetControlText("frm2Permission.dgvWeeklyPerm.ToHeader");
            // Rows are added Sunday to Saturday, so row index i equals (int)(DayOfWeek)i.
            // btnModify_Click matches pec_DayOfWeek to the index, btnOK_Click casts the index to
            // DayOfWeek, and btnAdd_Click writes Rows[0] to Rows[6] per weekday.
            dgvWeeklyPerm.Rows.Add(Language.GetControlText("frm2Permission.dgvWeeklyPerm.Sunday"));
            dgvWeeklyPerm.Rows.Add(Language.GetControlText("frm2Permission.dgvWeeklyPerm.Monday"));
            dgvWeeklyPerm.Rows.Add(Language.GetControlText("frm2Permission.dgvWeeklyPerm.Tuesday"));
            dgvWeeklyPerm.Rows.Add(Language.GetControlText("frm2Permission.dgvWeeklyPerm.Wednesday"));
            dgvWeeklyPerm.Rows.Add(Language.GetControlText("frm2Permission.dgvWeeklyPerm.Thursday"));
            dgvWeeklyPerm.Rows.Add(Language.GetControlText("frm2Permission.dgvWeeklyPerm.Friday"));
            dgvWeeklyPerm.Rows.Add(Language.GetControlText("frm2Permission.dgvWeeklyPerm.Saturday"));

            Exception eOut = null;

            string sQuery = String.Empty;

            cLog.DebugLog("frm2Permission.frmPermission_Load()");
            try
            {
                // The condition 1 = 2 is never true, so the query returns no rows but the full
                // column set of tblPermission. That gives the grid the named columns used below.
                sQuery = frm2Permission.QUERYBASE_PERMISSION + " where 1 = 2 ";

                DataTable dTable = null;
                if (CDBInterface.ExecSQLCommandToDataTable(sQuery, out dTable, out eOut))
                {
                    dataGridView1.DataSource = dTable;
                    // Of the columns named here, only per_Plate, per_Owner, per_From and per_To
                    // stay visible. The hidden ones still hold values that Modify, Delete, export
                    // and CellFormatting read from the row.
                    dataGridView1.Columns["per_ID"].Visible = false;
                    dataGridView1.Columns["usr_ID"].Visible = false;
                    dataGridView1.Columns["per_Status"].Visible = false;
                    dataGridView1.Columns["per_CarColor"].Visible = false;
                    dataGridView1.Columns["per_CarType"].Visible = false;
                    dataGridView1.Columns["per_ContactInfo"].Visible = false;
                    dataGridView1.Columns["per_ModificationDate"].Visible = false;
                    dataGridView1.Columns["per_CreateDate"].Visible = false;
                    dataGridView1.Columns["per_Limitation"].Visible = false;
                    dataGridView1.Columns["per_CustomData"].Visible = false;
                    dataGridView1.Columns["per_Note"].Visible = false;
                    dataGridView1.Columns["per_Type"].Visible = false;

                    // Hidden columns also get translated headers, because btnExport_Click writes
                    // every column's HeaderText into the header file. An untitled column such as
                    // per_ID or per_Type keeps its name as its header, and export strips per_ from
                    // it, so it appears as ID or TYPE.
                    dataGridView1.Columns["per_Status"].HeaderText = Language.GetControlText("frm2Permission.Datagrid.StatusHeader");
                    dataGridView1.Columns["per_Plate"].HeaderText = Language.GetControlText("frm2Permission.Datagrid.PlateHeader");
                    dataGridView1.Columns["per_CarColor"].HeaderText = Language.GetControlText("frm2Permission.Datagrid.CarColorHeader");
                    dataGridView1.Columns["per_CarType"].HeaderText = Language.GetControlText("frm2Permission.Datagrid.CarTypeHeader");
                    dataGridView1.Columns["per_Owner"].HeaderText = Language.GetControlText("frm2Permission.Datagrid.OwnerHeader");
                    dataGridView1.Columns["per_ContactInfo"].HeaderText = Language.GetControlText("frm2Permission.Datagrid.ContactInfoHeader");
                    dataGridView1.Columns["per_From"].HeaderText = Language.GetControlText("frm2Permission.Datagrid.FromHeader");
                    dataGridView1.Columns["per_To"].HeaderText = Language.GetControlText("frm2Permission.Datagrid.ToHeader");
                    dataGridView1.Columns["per_ModificationDate"].HeaderText = Language.GetControlText("frm2Permission.Datagrid.ModificationDateHeader");
                    dataGridView1.Columns["per_CreateDate"].HeaderText = Language.GetControlText("frm2Permission.Datagrid.CreateDateHeader");
                    dataGridView1.Columns["per_CustomData"].HeaderText = Language.GetControlText("frm2Permission.Datagrid.CustomDataHeader");
                    dataGridView1.Columns["per_Note"].HeaderText = Language.GetControlText("frm2Permission.Datagrid.NoteHeader");
                    // This custom format uses literal spaces as group marks, so 1234567 shows as
                    // "1 234 567". Here the count is always zero because of the empty query.
                    lblRowCount.Text = dTable.Rows.Count.ToString("### ### ##0");
                }
                else
                {
                    // eOut may be null when the query reports failure, so its message is appended
                    // only when present.
                    string sErrorMessage = "Failed to preload data from permissions! ";
                    if (eOut != null)
                    {
                        sErrorMessage += eOut.Message;
                    }
                    cLog.AddToLog(sErrorMessage, eVC_LogLevel.Error);
                    frmMessageBox.Show(this, sErrorMessage, frmMessageBoxButtons.OK);
                }
            }
            catch (Exception ex)
            {
                string errorMessage = string.Format("Failed to preload data from permissions! {0}", ex.Message);
                cLog.AddToLog(errorMessage, eVC_LogLevel.Error);
                frmMessageBox.Show(this, errorMessage, frmMessageBoxButtons.OK);
            }

            // Starts in grid mode with defaults in every date picker. Import is shown only to
            // users that cParameterWrapper marks as admin.
            toggleDetails(false);

            ResetFilters();

            btnImport.Visible = cParameterWrapper.Admin;
        }

        /// <summary>
        /// Switches between grid mode and editor mode by z-order. Editor mode fronts pnlDetails
        /// with OK and Cancel, which cover Import and Export; grid mode fronts pnlGrid with Import
        /// and Export. The grid actions are disabled while editing, and Modify, Delete and
        /// Blacklist also need a selected row.
        /// </summary>
        private void toggleDetails(bool showDetails)
        {
            btnNew.Enabled = btnRefresh.Enabled = btnImport.Enabled = btnExport.Enabled = !showDetails;
            btnBlackList.Enabled = btnModify.Enabled = btnDelete.Enabled = !showDetails && this.dataGridView1.SelectedRows.Count >= 1;

            if (showDetails == true)
            {
                pnlDetails.BringToFront();
                btnOK.BringToFront();
                btnCancel.BringToFront();
            }
            else
            {
                pnlGrid.BringToFront();
                btnImport.BringToFront();
                btnExport.BringToFront();
            }
        }
        #endregion

        #region overrides
        /// <summary>
        /// First real load after the form appears; no alert is shown if nothing matches.
        /// </summary>
        private void frmPermission_Shown(object sender, EventArgs e)
        {
            UpdateDatagrid(false);
        }

        #endregion

        #region methods

        /// <summary>
        /// Rebuilds the grid from the filter controls. It counts the matching rows first and stops
        /// with a message when the count exceeds cCommons.GridRowLimit or the count query fails;
        /// otherwise it loads the rows ordered by plate. ShowEmptyResultAlert adds a message for a
        /// zero count, and the user-triggered searches pass true.
        /// </summary>
        private void UpdateDatagrid(bool ShowEmptyResultAlert)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                // Lets the wait cursor paint before the blocking queries below.
                Application.DoEvents();

                cLog.DebugLog("frm2Permission.UpdateDatagrid()");

                DataTable dTable;
                Exception eOut;
                string squery = frm2Permission.QUERYBASE_PERMISSION;
                string squeryCount = frm2Permission.QUERYBASE_PERMISSIONCOUNT;
                // Only status 1 rows are listed; btnDelete_Click marks a permission deleted by
                // writing status 2.
                string swhere = " where per_Status=1";

                if (cbPlateFilter.Checked)
                {
                    // With the box ticked and the filter empty, only empty plates match, not every
                    // plate. A typed value matches anywhere in the plate, with quotes doubled for
                    // the SQL literal; for example, "AB" adds " and per_Plate LIKE '%AB%'".
                    if (tbPlateFilter.Text.Length > 0)
                    {
                        swhere += " and per_Plate LIKE '%" + tbPlateFilter.Text.Replace("'", "''") + "%'";
                    }
                    else
                    {
                        swhere += " and per_Plate = ''";
                    }
                }
                // The owner filter follows the same rules as the plate filter.
                if (cbOwnerFilter.Checked)
                {
                    if (tbOwnerFilter.Text.Length > 0)
                    {
                        swhere += " and per_Owner LIKE '%" + tbOwnerFilter.Text.Replace("'", "''") + "%'";
                    }
                    else
                    {
                        swhere += " and per_Owner = ''";
                    }
                }
                if (cbFromFilter.Checked)
                {
                    // Keeps a permission when its From or its To is at or after the chosen moment.
                    // The moment is the date of dtpFromFilterDate plus the hour and minute of
                    // dtpFromFilterTime, written as an SQL literal in the CDBInterface formats.
                    swhere += " and ('" +
                    CDBInterface.ToISO8601DateFormat(dtpFromFilterDate.Value) + " " +
                    CDBInterface.ToShortISO8601TimeFormat(dtpFromFilterTime.Value) + "' <= per_From ";
                    swhere += " or '" +
                    CDBInterface.ToISO8601DateFormat(dtpFromFilterDate.Value) + " " +
                    CDBInterface.ToShortISO8601TimeFormat(dtpFromFilterTime.Value) + "' <= per_To)";
                }
                if (cbToFilter.Checked)
                {
                    // Keeps a permission when its From or its To is at or before the chosen
                    // moment. With both filters ticked, a row passes when each bound is met by
                    // either of its two dates.
                    swhere += " and (per_From <= '" +
                    CDBInterface.ToISO8601DateFormat(dtpToFilterDate.Value) + " " +
                    CDBInterface.ToShortISO8601TimeFormat(dtpToFilterTime.Value) + "'";
                    swhere += " or per_To <= '" +
                    CDBInterface.ToISO8601DateFormat(dtpToFilterDate.Value) + " " +
                    CDBInterface.ToShortISO8601TimeFormat(dtpToFilterTime.Value) + "')";
                }

                // The count and the data query share one where clause, so the count matches what
                // would be loaded; only the data query gets the ordering.
                squeryCount += swhere;

                squery += swhere + " order by per_Plate";


                Int64 resultCount = 0;
                bool continueUpdate = true;
                object oResult;
                if (CDBInterface.ExecSQLCommandToScalar(squeryCount, out oResult, out eOut))
                {
                    resultCount = Convert.ToInt64(oResult);
                    // With too many rows the grid keeps its previous contents, and the message
                    // shows the count through the frm2Reports format text.
                    if (resultCount > cCommons.GridRowLimit)
                    {
                        continueUpdate = false;
                        this.Cursor = Cursors.Default;
                        frmMessageBox.Show(this, string.Format(Language.GetControlText("frm2Reports.TooMuchRowsFormat"), resultCount));
                    }
                }
                else
                {
                    continueUpdate = false;
                    this.Cursor = Cursors.Default;
                    frmMessageBox.Show(this, eOut.Message);
                }

                if (continueUpdate)
                {
                    if (!CDBInterface.ExecSQLCommandToDataTable(squery, out dTable, out eOut))
                    {
                        this.Cursor = Cursors.Default;
                        cLog.AddToLog("Failed to update data grid! " + eOut.Message, eVC_LogLevel.Error);
                        frmMessageBox.Show(this, eOut.Message);
                    }

                    // Only a non-null table is bound; otherwise the previous rows stay in the
                    // grid. lblRowCount uses the same grouping format as Load.
                    if (dTable != null)
                    {
                        dataGridView1.DataSource = dTable;
                        lblRowCount.Text = dTable.Rows.Count.ToString("### ### ##0");
                    }

                    // Rebinding can change the selection, so Modify, Delete and Blacklist are
                    // enabled only if a row is still selected.
                    if (dataGridView1.SelectedRows.Count < 1)
                    {
                        btnModify.Enabled = false;
                        btnDelete.Enabled = false;
                        btnBlackList.Enabled = false;
                    }
                    else
                    {
                        btnModify.Enabled = true;
                        btnDelete.Enabled = true;
                        btnBlackList.Enabled = true;
                    }

                    // The alert uses the count query's result, not the row count of the loaded
                    // table.
                    if (resultCount == 0 && ShowEmptyResultAlert)
                    {
                        this.Cursor = Cursors.Default;
                        frmMessageBox.Show(this, Language.GetControlText("frm2Permission.NoResult"));
                    }
                }
            }
            catch (Exception ex)
            {
                cLog.AddToLog(string.Format("Failed to retrieve data from permission! {0}", ex.Message), eVC_LogLevel.Error);
                frmMessageBox.Show(this, ex.Message, frmMessageBoxButtons.OK);
            }
            finally
            {
                // Restores the cursor on every path, including the message-box branches that
                // already reset it.
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Reloads with the current filters, clears every selection and selects the row whose first
        /// cell equals permID. That first cell is unboxed as Int64, so the first column must be
        /// per_ID as a bigint. CurrentCell goes to the visible per_Plate cell, because a cell in a
        /// hidden column cannot become current; this also scrolls the row into view. If filters
        /// exclude the saved row, nothing stays selected.
        /// </summary>
        private void UpdateDatagrid(long permID)
        {
            UpdateDatagrid(false);
            foreach (DataGridViewRow r in dataGridView1.Rows) r.Selected = false;
            for (int i = 0; i < dataGridView1.Rows.Count; i++)
                if ((Int64)dataGridView1.Rows[i].Cells[0].Value == permID)
                {
                    dataGridView1.Rows[i].Selected = true;
                    dataGridView1.CurrentCell = dataGridView1.Rows[i].Cells["per_Plate"];
                }
        }

        #endregion

        #region events
        /// <summary>
        /// Opens the editor for a new permission with empty text fields, no weekly windows, a
        /// default date range and every ANPR camera ticked.
        /// </summary>
        private void btnNew_Click(object sender, EventArgs e)
        {
            cLog.DebugLog("frm2Permission.btnInsert_Click()");

            // Subscribers receive this form while the editor is open; Cancel and a successful OK
            // later send them null.
            if (keyDownReservedHandlers != null) keyDownReservedHandlers(this);

            _bMenuEnabled = false;
            dSetMenuEnabled(_bMenuEnabled);

            // Clears every child of pnlDetails whose type name ends in TextBox, which covers the
            // ucLetugoTextBox fields without listing them.
            foreach (Control ctrl in pnlDetails.Controls)
                if (ctrl.GetType().ToString().EndsWith("TextBox"))
                    ctrl.Text = "";

            foreach(DataGridViewRow row in dgvWeeklyPerm.Rows)
            {
                row.Cells["colFrom"].Value = null;
                row.Cells["colTo"].Value = null;
            }
            // Unchecking raises chkWeeklyPerm_CheckedChanged only if the box was checked. That
            // handler re-enables the date pickers and disables the weekly grid.
            chkWeeklyPerm.Checked = false;

            // The default range runs from today at 00:00 to the day 30 days later at 00:00. The
            // time pickers take whole DateTime values, but only their hour and minute are read
            // later.
            DateTime dtDefEnd = DateTime.Now.AddDays(30);
            dtpFromDate.Value = DateTime.Now;
            dtpFromTime.Value = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, 0, 0, 0);
            dtpToDate.Value = dtDefEnd;
            dtpToTime.Value = new DateTime(dtDefEnd.Year, dtDefEnd.Month, dtDefEnd.Day, 0, 0, 0);

            // A new permission starts with every active ANPR camera ticked.
            ResetCameraList();

            toggleDetails(true);

            // Sets insert mode for btnOK_Click and puts the cursor in the plate box.
            dbAction = 1;
            tbPlate.Select();
        }

        /// <summary>
        /// Opens the editor on the selected grid row: it copies the text fields and dates, the
        /// weekly flag and calendar, and the linked cameras, then sets update mode. With no
        /// selection it re-enables the menu it just disabled and asks the user to select a row.
        /// </summary>
        private void btnModify_Click(object sender, EventArgs e)
        {
            cLog.DebugLog("frm2Permission.btnModify_Click()");

            if (keyDownReservedHandlers != null) keyDownReservedHandlers(this);

            _bMenuEnabled = false;
            dSetMenuEnabled(_bMenuEnabled);

            if (dataGridView1.SelectedRows.Count > 0)
            {
                tbPlate.Text = dataGridView1.SelectedRows[0].Cells["per_Plate"].Value.ToString();
                tbCarColor.Text = dataGridView1.SelectedRows[0].Cells["per_CarColor"].Value.ToString();
                tbCarType.Text = dataGridView1.SelectedRows[0].Cells["per_CarType"].Value.ToString();
                tbOwner.Text = dataGridView1.SelectedRows[0].Cells["per_Owner"].Value.ToString();
                tbContactInfo.Text = dataGridView1.SelectedRows[0].Cells["per_ContactInfo"].Value.ToString();
                // Both pickers of each pair get the same full DateTime; the date picker shows its
                // date and the time picker its hour and minute.
                dtpFromDate.Value = Convert.ToDateTime(dataGridView1.SelectedRows[0].Cells["per_From"].Value);
                dtpFromTime.Value = Convert.ToDateTime(dataGridView1.SelectedRows[0].Cells["per_From"].Value);
                dtpToDate.Value = Convert.ToDateTime(dataGridView1.SelectedRows[0].Cells["per_To"].Value);
                dtpToTime.Value = Convert.ToDateTime(dataGridView1.SelectedRows[0].Cells["per_To"].Value);
                tbNote.Text = dataGridView1.SelectedRows[0].Cells["per_Note"].Value.ToString();

                // A DBNull per_Type counts as not weekly.
                chkWeeklyPerm.Checked = !Convert.IsDBNull(dataGridView1.SelectedRows[0].Cells["per_Type"].Value) &&
                    (ePermissionType)dataGridView1.SelectedRows[0].Cells["per_Type"].Value == ePermissionType.WeeklyRecurring;
                // Old windows are cleared first, so a non-weekly permission shows an empty weekly
                // grid.
                foreach (DataGridViewRow row in dgvWeeklyPerm.Rows)
                {
                    row.Cells["colFrom"].Value = null;
                    row.Cells["colTo"].Value = null;
                }
                if (chkWeeklyPerm.Checked)
                {
                    DataTable dt;
                    Exception eOut;
                    // Reads the calendar rows for this per_ID; the pec_* values are unboxed as
                    // byte. Each weekday row takes the first calendar row whose pec_DayOfWeek
                    // equals its index, formatted with two digits: hour 7 and minute 5 give
                    // "07:05".
                    if (CDBInterface.ExecSQLCommandToDataTable("select * from tblPermissionCalendar where per_ID = "+
                        dataGridView1.SelectedRows[0].Cells["per_ID"].Value.ToString(), out dt, out eOut)){
                        for(int i = 0; i < dgvWeeklyPerm.Rows.Count; i++){
                            foreach (DataRow row in dt.Rows){
                                if ((byte)row["pec_DayOfWeek"] == i){
                                    dgvWeeklyPerm.Rows[i].Cells["colFrom"].Value = ((byte)row["pec_FromHour"]).ToString("00")+":"+ ((byte)row["pec_FromMinute"]).ToString("00");
                                    dgvWeeklyPerm.Rows[i].Cells["colTo"].Value = ((byte)row["pec_ToHour"]).ToString("00") + ":" + ((byte)row["pec_ToMinute"]).ToString("00");
                                    break;
                                }
                            }
                        }
                    }
                }

                // Ticks only the cameras already linked to this permission.
                UpdateCameralist();

                toggleDetails(true);

                // Sets update mode; btnOK_Click then reads per_ID and the kept fields from the
                // selected row.
                dbAction = 2;
                tbPlate.Focus();
            }
            else
            {
                // The editor stays closed, so the menu is turned back on.
                _bMenuEnabled = true;
                dSetMenuEnabled(_bMenuEnabled);

                frmMessageBox.Show(this, Language.GetControlText("frm2Permission.MsgSelectAPermission"));
            }
        }

        /// <summary>
        /// Soft delete after confirmation. It removes the selected permission's camera links from
        /// relPermissionRight, then calls usp_permissionSet with the row's own values and
        /// per_Status 2. UpdateDatagrid's status filter then leaves the row out.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            cLog.DebugLog("frm2Permission.btnDelete_Click()");

            if (dataGridView1.SelectedRows.Count > 0)
            {
                if (frmMessageBox.Show(this, Language.GetControlText("frm2Permission.MsgDeletePermissionConfirm"), frmMessageBoxButtons.YesNo) ==
                    DialogResult.Yes)
                {
                    Exception eOut;

                    DataTable dataTable;
                    // Cells[0] is per_ID, the first column of the bound table.
                    CDBInterface.ExecSQLCommandToDataTable("delete from relPermissionRight where per_ID=" +
                        dataGridView1.SelectedRows[0].Cells[0].Value.ToString(), out dataTable, out eOut);

                    Dictionary<string, object> parameters = new Dictionary<string, object>();
                    parameters.Add("per_ID", dataGridView1.SelectedRows[0].Cells["per_ID"].Value);
                    parameters.Add("usr_ID", dataGridView1.SelectedRows[0].Cells["usr_ID"].Value);
                    // Status 2 marks the permission deleted; every other field is resent from the
                    // bound row.
                    parameters.Add("per_Status", 2);
                    parameters.Add("per_Plate", dataGridView1.SelectedRows[0].Cells["per_Plate"].Value);
                    parameters.Add("per_CarColor", dataGridView1.SelectedRows[0].Cells["per_CarColor"].Value);
                    parameters.Add("per_CarType", dataGridView1.SelectedRows[0].Cells["per_CarType"].Value);
                    parameters.Add("per_Owner", dataGridView1.SelectedRows[0].Cells["per_Owner"].Value);
                    parameters.Add("per_ContactInfo", dataGridView1.SelectedRows[0].Cells["per_ContactInfo"].Value);
                    parameters.Add("per_From", dataGridView1.SelectedRows[0].Cells["per_From"].Value);
                    parameters.Add("per_To", dataGridView1.SelectedRows[0].Cells["per_To"].Value);
                    parameters.Add("per_Limitation", dataGridView1.SelectedRows[0].Cells["per_Limitation"].Value);
                    parameters.Add("per_CustomData", dataGridView1.SelectedRows[0].Cells["per_CustomData"].Value);
                    parameters.Add("per_Note", dataGridView1.SelectedRows[0].Cells["per_Note"].Value);
                    parameters.Add("per_Type", dataGridView1.SelectedRows[0].Cells["per_Type"].Value);
                    // A null calendar list is passed here, whereas OK and import always pass a
                    // list, which is empty for non-weekly permissions.
                    parameters.Add("CalendarItemList", null);

                    if (!CDBInterface.ExecStoredProcToDataTable("usp_permissionSet", parameters, out dataTable, out eOut))
                    {
                        cLog.AddToLog("Failed to delete permission! " + eOut.Message, eVC_LogLevel.Error);
                        frmMessageBox.Show(this, eOut.Message);
                    }
                    cLog.AddToLog("Permission deleted. (per_ID=" +
                        dataGridView1.SelectedRows[0].Cells[0].Value.ToString() + ")",
                        eVC_LogLevel.Info);

                    toggleDetails(false);
                    dbAction = 0;
                    UpdateDatagrid(false);
                }
            }
            else
            {
                frmMessageBox.Show(this, Language.GetControlText("frm2Permission.MsgSelectAPermission"));
            }
        }

        /// <summary>
        /// Validates the plate and rejects a duplicate among active permissions. It then builds the
        /// usp_permissionSet parameters from dbAction and the editor, reloads the grid on the saved
        /// row and syncs its camera links.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            cLog.DebugLog("frm2Permission.btnOK_Click()");

            _bMenuEnabled = true;
            dSetMenuEnabled(_bMenuEnabled);

            if (tbPlate.Text.Length == 0)
            {
                frmMessageBox.Show(this, Language.GetControlText("frm2Permission.MsgEnterPlate"));
            }
            else
            {
                bool OK = true;
                // The check stops at the first character that is not a letter, a digit, or a
                // left-to-right or right-to-left mark (U+200E, U+200F). For example, "ABC123"
                // passes and "AB 123" fails at the space.
                for (int i = 0; (i < tbPlate.TextLength) && (OK == true); i++)
                {
                    OK = (char.IsDigit(tbPlate.Text, i) ||
                        char.IsLetter(tbPlate.Text, i) ||
                        tbPlate.Text[i] == '\u200E' ||
                        tbPlate.Text[i] == '\u200F');
                }
                if (!OK)
                {
                    frmMessageBox.Show(this, Language.GetControlText("frm2Permission.MsgInvalidCharacter"));
                }
                else
                {
                    // The stored and compared plate is the text with spaces and hyphens removed.
                    string sPlate = tbPlate.Text.Replace(" ", "").Replace("-", "");

                    DataTable dt;
                    Exception eOut;
                    if (dbAction == 1)
                    {
                        // On insert, any active permission with this plate blocks the save and
                        // keeps the editor open.
                        CDBInterface.ExecSQLCommandToDataTable("select per_ID from tblPermission where per_Status=1 and per_Plate='" +
                            sPlate + "'", out dt, out eOut);
                        if (dt.Rows.Count > 0)
                        {
                            frmMessageBox.Show(this, Language.GetControlText("frm2Permission.MsgPlateAlreadyExists"));
                            return;
                        }
                    }
                    if (dbAction == 2)
                    {
                        // On update, the same check excludes the permission being edited, so
                        // saving it with an unchanged plate is allowed.
                        CDBInterface.ExecSQLCommandToDataTable("select per_ID from tblPermission where per_Status=1 and per_ID!=" +
                            dataGridView1.SelectedRows[0].Cells[0].Value.ToString() + " and per_Plate='" +
                            sPlate + "'", out dt, out eOut);
                        if (dt.Rows.Count > 0)
                        {
                            frmMessageBox.Show(this, Language.GetControlText("frm2Permission.MsgPlateAlreadyExists"));
                            return;
                        }
                    }

                    Dictionary<string, object> parameters = new Dictionary<string, object>();

                    if (dbAction == 1)
                    {
                        // A DBNull per_ID lets usp_permissionSet create the row, and the result's
                        // Code column is read back as the new id. The record gets the logged-in
                        // user, status 1 and no custom data.
                        parameters.Add("per_ID", DBNull.Value);
                        parameters.Add("usr_ID", cParameterWrapper.UserId);
                        parameters.Add("per_Status", 1);
                        parameters.Add("per_CustomData", DBNull.Value);
                        if (chkWeeklyPerm.Checked)
                        {
                            // Weekly permissions store cCommons.DATETIME_NOTSET as both dates and
                            // carry their windows in CalendarItemList instead.
                            parameters.Add("per_From", cCommons.DATETIME_NOTSET);
                            parameters.Add("per_To", cCommons.DATETIME_NOTSET);
                            List<CPermissionCalendarItem> items = new List<CPermissionCalendarItem>();
                            for (int i = 0; i < dgvWeeklyPerm.Rows.Count; i++)
                            {
                                // Only weekday rows with a non-empty colFrom become items; row
                                // index i becomes DayOfWeek i.
                                if (!Convert.IsDBNull(dgvWeeklyPerm.Rows[i].Cells["colFrom"].Value) && dgvWeeklyPerm.Rows[i].Cells["colFrom"].Value != null && dgvWeeklyPerm.Rows[i].Cells["colFrom"].Value.ToString() != string.Empty)
                                {
                                    // Hour and minute are cut from fixed "HH:mm" positions, so
                                    // "07:30" gives hour 7 and minute 30. colTo is read the same
                                    // way, so every filled row must hold both values in that
                                    // format.
                                    CPermissionCalendarItem item = new CPermissionCalendarItem((DayOfWeek)i,
                                        Convert.ToByte(dgvWeeklyPerm.Rows[i].Cells["colFrom"].Value.ToString().Substring(0, 2)),
                                        Convert.ToByte(dgvWeeklyPerm.Rows[i].Cells["colFrom"].Value.ToString().Substring(3, 2)),
                                        Convert.ToByte(dgvWeeklyPerm.Rows[i].Cells["colTo"].Value.ToString().Substring(0, 2)),
                                        Convert.ToByte(dgvWeeklyPerm.Rows[i].Cells["colTo"].Value.ToString().Substring(3, 2)));
                                    items.Add(item);
                                }
                            }
                            parameters.Add("CalendarItemList", items);
                        }
                        else
                        {
                            // The date comes from the date picker and the time from the time
                            // picker: a date picker on day D and a time picker at 08:15:00 give D
                            // at 08:15:00.
                            parameters.Add("per_From", new DateTime(
                                dtpFromDate.Value.Year, dtpFromDate.Value.Month, dtpFromDate.Value.Day,
                                dtpFromTime.Value.Hour, dtpFromTime.Value.Minute, dtpFromTime.Value.Second));
                            parameters.Add("per_To", new DateTime(
                                dtpToDate.Value.Year, dtpToDate.Value.Month, dtpToDate.Value.Day,
                                dtpToTime.Value.Hour, dtpToTime.Value.Minute, dtpToTime.Value.Second));
                            // Non-weekly permissions send an empty list, not null.
                            parameters.Add("CalendarItemList", new List<CPermissionCalendarItem>());
                        }
                    }
                    else
                    {
                        // Update keeps per_ID, usr_ID, status and custom data from the selected
                        // row; only the editor fields change.
                        parameters.Add("per_ID", dataGridView1.SelectedRows[0].Cells["per_ID"].Value);
                        parameters.Add("usr_ID", dataGridView1.SelectedRows[0].Cells["usr_ID"].Value);
                        parameters.Add("per_Status", dataGridView1.SelectedRows[0].Cells["per_Status"].Value);
                        parameters.Add("per_CustomData", dataGridView1.SelectedRows[0].Cells["per_CustomData"].Value);
                        if (chkWeeklyPerm.Checked)
                        {
                            parameters.Add("per_From", cCommons.DATETIME_NOTSET);
                            parameters.Add("per_To", cCommons.DATETIME_NOTSET);
                            List<CPermissionCalendarItem> items = new List<CPermissionCalendarItem>();
                            for (int i = 0; i < dgvWeeklyPerm.Rows.Count; i++)
                            {
                                if (!Convert.IsDBNull(dgvWeeklyPerm.Rows[i].Cells["colFrom"].Value) && dgvWeeklyPerm.Rows[i].Cells["colFrom"].Value != null && dgvWeeklyPerm.Rows[i].Cells["colFrom"].Value.ToString() != string.Empty)
                                {
                                    CPermissionCalendarItem item = new CPermissionCalendarItem((DayOfWeek)i,
                                        Convert.ToByte(dgvWeeklyPerm.Rows[i].Cells["colFrom"].Value.ToString().Substring(0, 2)),
                                        Convert.ToByte(dgvWeeklyPerm.Rows[i].Cells["colFrom"].Value.ToString().Substring(3, 2)),
                                        Convert.ToByte(dgvWeeklyPerm.Rows[i].Cells["colTo"].Value.ToString().Substring(0, 2)),
                                        Convert.ToByte(dgvWeeklyPerm.Rows[i].Cells["colTo"].Value.ToString().Substring(3, 2)));
                                    items.Add(item);
                                }
                            }
                            parameters.Add("CalendarItemList", items);
                        }
                        else
                        {
                            parameters.Add("per_From", new DateTime(
                                dtpFromDate.Value.Year, dtpFromDate.Value.Month, dtpFromDate.Value.Day,
                                dtpFromTime.Value.Hour, dtpFromTime.Value.Minute, dtpFromTime.Value.Second));
                            parameters.Add("per_To", new DateTime(
                                dtpToDate.Value.Year, dtpToDate.Value.Month, dtpToDate.Value.Day,
                                dtpToTime.Value.Hour, dtpToTime.Value.Minute, dtpToTime.Value.Second));
                            parameters.Add("CalendarItemList", new List<CPermissionCalendarItem>());
                        }
                    }
                    // The cleaned plate, the editor text and the weekly flag go to both insert and
                    // update. per_Limitation is always sent empty.
                    parameters.Add("per_Plate", sPlate);
                    parameters.Add("per_CarColor", tbCarColor.Text);
                    parameters.Add("per_CarType", tbCarType.Text);
                    parameters.Add("per_Owner", tbOwner.Text);
                    parameters.Add("per_ContactInfo", tbContactInfo.Text);
                    parameters.Add("per_Limitation", string.Empty);
                    parameters.Add("per_Note", tbNote.Text);
                    parameters.Add("per_Type", chkWeeklyPerm.Checked?(int)ePermissionType.WeeklyRecurring: (int)ePermissionType.Normal);

                    DataTable dataTable;
                    object permID;
                    if (!CDBInterface.ExecStoredProcToDataTable("usp_permissionSet", parameters, out dataTable, out eOut))
                        frmMessageBox.Show(this, eOut.Message);
                    else
                    {
                        if (dbAction == 1)
                        {
                            // For inserts, the procedure's first result row carries the new per_ID
                            // in Code.
                            permID = Convert.ToInt64(dataTable.Rows[0]["Code"]);
                            cLog.AddToLog("New permission inserted successfully. (per_ID=" + permID.ToString() + ")", eVC_LogLevel.Info);
                        }
                        else
                        {
                            // Read before UpdateDatagrid runs, since the reload rebuilds the rows
                            // and the selection.
                            permID = dataGridView1.SelectedRows[0].Cells[0].Value;
                            cLog.AddToLog("Permission modified successfully. (per_ID=" + permID.ToString() + ")", eVC_LogLevel.Info);
                        }
                        if (keyDownReservedHandlers != null) keyDownReservedHandlers(null);
                        // The reload runs first so the saved row is selected. The camera links are
                        // then written from the current ticks, which the reload does not touch.
                        UpdateDatagrid((Int64)permID);
                        UpdateSpots((Int64)permID);
                    }

                    // Returns to the grid and leaves edit mode after the procedure call, whether
                    // or not the call succeeded.
                    toggleDetails(false);
                    dbAction = 0;
                }
            }
        }

        /// <summary>
        /// Discards the editor without saving: releases the key reservation, re-enables the menu
        /// and returns to grid mode.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            cLog.DebugLog("frm2Permission.btnCancel_Click()");

            if (keyDownReservedHandlers != null) keyDownReservedHandlers(null);

            _bMenuEnabled = true;
            dSetMenuEnabled(_bMenuEnabled);

            toggleDetails(false);
            dbAction = 0;
        }

        /// <summary>
        /// Sets the defaults. The editor range runs from today at 00:00 to 30 days later at 00:00,
        /// and the filter range from 30 days ago at 00:00 to tomorrow at 00:00. Only Load calls it,
        /// so later searches keep the user's filter dates.
        /// </summary>
        private void ResetFilters()
        {
            DateTime dtDefStart = DateTime.Now.AddDays(-30);
            DateTime dtDefEnd = DateTime.Now.AddDays(30);
            DateTime dtDefTill = DateTime.Now.AddDays(1);
            dtpFromDate.Value = DateTime.Now;
            dtpFromTime.Value = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, 0, 0, 0);
            dtpToDate.Value = dtDefEnd;
            dtpToTime.Value = new DateTime(dtDefEnd.Year, dtDefEnd.Month, dtDefEnd.Day, 0, 0, 0);
            dtpFromFilterDate.Value = dtDefStart;
            dtpFromFilterTime.Value = new DateTime(dtDefStart.Year, dtDefStart.Month, dtDefStart.Day, 0, 0, 0);
            dtpToFilterDate.Value = dtDefTill;
            dtpToFilterTime.Value = new DateTime(dtDefTill.Year, dtDefTill.Month, dtDefTill.Day, 0, 0, 0);
        }

        /// <summary>
        /// Fills the camera list with every active spot whose role is eCameraRole.ANPR. All are
        /// ticked, so a new permission defaults to every ANPR camera.
        /// </summary>
        private void ResetCameraList()
        {
            // Drops the designer placeholders or the previous permission's list.
            clbCameras.Items.Clear();
            DataTable dt;
            Exception eOut;
            if (CDBInterface.ExecSQLCommandToDataTable("select spt_Name, spt_Role from tblSpot where spt_Status=1", out dt, out eOut))
            {
                foreach (DataRow row in dt.Rows)
                {
                    // The role is compared as text with the enum name, so spt_Role must hold that
                    // name for a spot to be listed; row[0] is spt_Name.
                    if (row["spt_Role"].ToString() == eCameraRole.ANPR.ToString())
                    {
                        clbCameras.Items.Add(row[0].ToString(), true);
                    }
                }
            }
        }

        /// <summary>
        /// Ticks only the ANPR cameras already linked to the selected permission. Names are
        /// matched as text, so two spots with the same name share a tick.
        /// </summary>
        private void UpdateCameralist()
        {
            ResetCameraList();
            if (dataGridView1.SelectedRows.Count > 0)
            {
                DataTable dt;
                Exception eOut;
                // Gets the names of active spots linked to the selected permission. The role is
                // not filtered, so a linked non-ANPR spot finds no item to tick.
                CDBInterface.ExecSQLCommandToDataTable("select spot.spt_Name " +
                    "from tblSpot spot,relPermissionRight rel " +
                    "where spot.spt_Status=1 and rel.spt_ID=spot.spt_ID and rel.per_ID=" +
                    dataGridView1.SelectedRows[0].Cells[0].Value.ToString(), out dt, out eOut);

                // ResetCameraList ticks every item, so all are cleared before the linked ones are
                // ticked again.
                for (int i = 0; i < clbCameras.Items.Count; i++)
                {
                    clbCameras.SetItemChecked(i, false);
                }

                foreach (DataRow row in dt.Rows)
                {
                    for (int i = 0; i < clbCameras.Items.Count; i++)
                    {
                        if (clbCameras.Items[i].ToString() == row[0].ToString())
                            clbCameras.SetItemChecked(i, true);
                    }
                }
            }
        }

        /// <summary>
        /// Syncs relPermissionRight for permID with the camera ticks. Links to unticked cameras are
        /// deleted and links for newly ticked ones are inserted. Only active ANPR spots are
        /// considered.
        /// </summary>
        private void UpdateSpots(Int64 permID)
        {
            DataTable dt;
            DataTable dtSpot;
            Exception eOut;
            // dt receives the names of the active ANPR spots linked now. Example: with Cam A and
            // Cam B linked and Cam B and Cam C ticked, the first loop deletes the Cam A link and
            // the second loop inserts Cam C.
            if (!CDBInterface.ExecSQLCommandToDataTable("select spot.spt_Name " +
                "from tblSpot spot,relPermissionRight rel " +
                "where spot.spt_Status=1 and rel.spt_ID=spot.spt_ID and rel.per_ID=" + permID.ToString()+
                " and spt_Role = '"+eCameraRole.ANPR.ToString()+"'", out dt, out eOut))
            {
                cLog.AddToLog("Spot Update failed! " + eOut.Message, eVC_LogLevel.Error);
                frmMessageBox.Show(this, eOut.Message);
            }
            foreach (DataRow row in dt.Rows)
            {
                for (int i = 0; i < clbCameras.Items.Count; i++)
                    if (clbCameras.Items[i].ToString() == row[0].ToString() && !clbCameras.GetItemChecked(i))
                    {
                        // Looks up the spot id by name, role and status, then deletes the link
                        // using the first id found.
                        if (!CDBInterface.ExecSQLCommandToDataTable("select spt_ID from tblSpot " +
                            "where spt_Name='" + row[0].ToString().Replace("'", "''") + "' and spt_Status=1"+
                            " and spt_Role = '"+eCameraRole.ANPR.ToString()+"'", out dtSpot, out eOut))
                        {
                            cLog.AddToLog("Spot Update failed! " + eOut.Message, eVC_LogLevel.Error);
                            frmMessageBox.Show(this, eOut.Message);
                        }
                        else if (dt.Rows.Count > 0)
                        {
                            if (!CDBInterface.ExecSQLCommandToDataTable("delete from relPermissionRight " +
                                "where per_ID=" + permID.ToString() + " and spt_ID=" + dtSpot.Rows[0][0].ToString(), out dtSpot, out eOut))
                            {
                                cLog.AddToLog("Spot Update failed! " + eOut.Message, eVC_LogLevel.Error);
                                frmMessageBox.Show(this, eOut.Message);
                            }
                        }
                    }
            }

            for (int i = 0; i < clbCameras.Items.Count; i++)
            {
                if (clbCameras.GetItemChecked(i))
                {
                    bool Exists = false;
                    // A ticked name already present in dt needs no insert.
                    for (int j = 0; j < dt.Rows.Count && !Exists; j++)
                        Exists = clbCameras.Items[i].ToString() == dt.Rows[j][0].ToString();
                    if (!Exists)
                    {
                        if (!CDBInterface.ExecSQLCommandToDataTable("select spt_ID from tblSpot " +
                            "where spt_Status=1 and spt_Name='" + clbCameras.Items[i].ToString().Replace("'", "''") +
                            "' and spt_Role = '"+eCameraRole.ANPR.ToString()+"'", out dtSpot, out eOut))
                        {
                            cLog.AddToLog("Spot Update failed! " + eOut.Message, eVC_LogLevel.Error);
                            frmMessageBox.Show(this, eOut.Message);
                        }
                        // Inserts (spt_ID, per_ID) in column order; btnImport_Click inserts with
                        // the same order.
                        if (!CDBInterface.ExecSQLCommandToDataTable("insert into relPermissionRight values(" +
                            dtSpot.Rows[0][0].ToString() + "," + permID.ToString() + ")", out dtSpot, out eOut))
                        {
                            cLog.AddToLog("Spot Update failed! " + eOut.Message, eVC_LogLevel.Error);
                            frmMessageBox.Show(this, eOut.Message);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Upper-cases each typed character for tbPlate and tbPlateFilter; pasted text does not
        /// pass through this handler.
        /// </summary>
        private void tbPlate_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.KeyChar = Char.ToUpper(e.KeyChar);
        }

        /// <summary>
        /// Exports the rows currently in dataGridView1, so the active filters decide what is
        /// written. The chosen file gets one line per row, and a sibling file with _header before
        /// the extension gets the column titles.
        /// </summary>
        private void btnExport_Click(object sender, EventArgs e)
        {
            // The default name is Permission_export_ followed by the year, a two-digit month and a
            // two-digit day, so month 3 becomes 03.
            saveFileDialog1.FileName = @"Permission_export_" + DateTime.Now.Year.ToString() +
                DateTime.Now.Month.ToString().PadLeft(2, '0') + DateTime.Now.Day.ToString().PadLeft(2, '0');
            saveFileDialog1.RestoreDirectory = true;

            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    string fileExt = System.IO.Path.GetExtension(saveFileDialog1.FileName);
                    // This path without its extension builds the header file name, so list.csv
                    // gives list_header.csv in the same folder.
                    string fileName = System.IO.Path.Combine(
                        System.IO.Path.GetDirectoryName(saveFileDialog1.FileName),
                        System.IO.Path.GetFileNameWithoutExtension(saveFileDialog1.FileName));


                    StreamWriter headerfile = new System.IO.StreamWriter(
                        string.Format(@"{0}_{1}{2}", fileName, "header", fileExt), false, cParameterWrapper.ExportEncoding);
                    try
                    {
                        // btnImport_Click looks for this "(Header) " marker on the first line and
                        // skips that line.
                        headerfile.Write("(Header) ");
                        foreach (DataGridViewColumn column in dataGridView1.Columns)
                            if (column.Name != "usr_ID" && column.Name != "per_Limitation")
                            {
                                // Titles come from HeaderText, upper-cased, with a leading per_
                                // removed for untitled columns. usr_ID and per_Limitation are left
                                // out here and in the data rows, so both files keep the same
                                // columns.
                                headerfile.Write(column.HeaderText.StartsWith("per_") ? column.HeaderText.Substring(4).ToUpper() : column.HeaderText.ToUpper());
                                headerfile.Write(cParameterWrapper.ExportDelimiter);
                            }
                        // Two extra titles follow the grid columns, for the spot names and the
                        // weekly calendar that end each data line.
                        headerfile.Write(Language.GetControlText("frm2Permission.Datagrid.SpotsHeader") + cParameterWrapper.ExportDelimiter);
                        headerfile.WriteLine("CALENDAR");
                    }
                    finally
                    {
                        if (headerfile != null) headerfile.Dispose();
                    }

                    // The data file itself has no header line; titles go only to the separate
                    // header file.
                    FileStream fileStream = System.IO.File.Create(saveFileDialog1.FileName);
                    StreamWriter writer = new System.IO.StreamWriter(fileStream, cParameterWrapper.ExportEncoding);

                    // Index of the per_Type column; it is set while a row's cells are scanned and
                    // read after they are written.
                    int i_per_Type_Col_Nr = -1;

                    foreach (DataGridViewRow row in dataGridView1.Rows)
                    {
                        foreach (DataGridViewCell cell in row.Cells)
                        {
                            if (string.Compare(cell.OwningColumn.Name, "per_Type", true) == 0)
                            {
                                i_per_Type_Col_Nr = cell.ColumnIndex;
                            }

                            if (cell.OwningColumn.Name != "usr_ID" && cell.OwningColumn.Name != "per_Limitation")
                            {
                                // Replaces the shared column separator and line breaks with
                                // cExportLargeDataSets tokens and turns each semicolon into an
                                // underscore, so a value cannot end a line early. A DBNull cell is
                                // written as an empty string.
                                string value = cell.Value.ToString().Replace(cExportLargeDataSets.SEPARATOR_COLUMN, cExportLargeDataSets.SEPARATOR_COLUMN_REPLACE);
                                value = value.Replace("\r\n", cExportLargeDataSets.SEPARATOR_ROW_REPLACE).Replace("\n", cExportLargeDataSets.SEPARATOR_ROW_REPLACE);
                                value = value.Replace(";", "_");
                                writer.Write(value);
                                writer.Write(cParameterWrapper.ExportDelimiter);
                            }
                        }

                        DataTable datatable = null;
                        Exception _exception = null;
                        // Writes every linked spot name, whatever its status or role, each
                        // followed by a comma. Commas and semicolons in names become %comma% and
                        // %semicolon%, which import decodes. A failed read throws and ends the
                        // export through the outer catch.
                        if (CDBInterface.ExecSQLCommandToDataTable("select spot.spt_Name " +
                            "from tblSpot spot,relPermissionRight rel " +
                            " where rel.spt_ID=spot.spt_ID and rel.per_ID=" + row.Cells[0].Value.ToString(),
                            out datatable, out _exception))
                        {
                            foreach (DataRow spotnames in datatable.Rows)
                            {
                                writer.Write(spotnames[0].ToString().Replace(",", "%comma%").Replace(";", "%semicolon%"));
                                writer.Write(",");
                            }
                        }
                        else
                        {
                            throw new ApplicationException(string.Format("Permission export: failed to read spot records! {0}",
                                _exception == null ? "Unknown error.": _exception.Message));
                        }
                        writer.Write(cParameterWrapper.ExportDelimiter);
                        if (datatable != null)
                        {
                            datatable.Dispose();
                            datatable = null;
                        }

                        // A weekly row gets one item per calendar row, written as
                        // day-fromHour-fromMinute-toHour-toMinute- plus a comma, without padding.
                        // Monday 7:30 to 16:00 writes "1-7-30-16-0-,". Import passes this field to
                        // CPermissionCalendarItem.GenerateFromExportRecord with the same
                        // separators.
                        if (Convert.ToInt32(row.Cells[i_per_Type_Col_Nr].Value) == (int)ePermissionType.WeeklyRecurring)
                        {
                            if (CDBInterface.ExecSQLCommandToDataTable("select pec_DayOfWeek, pec_FromHour, pec_FromMinute, pec_ToHour, pec_ToMinute "+
                                "from tblPermissionCalendar pc "+
                                " where pc.per_ID=" + row.Cells[0].Value.ToString(),
                                out datatable, out _exception))
                            {
                                foreach (DataRow calendarRow in datatable.Rows)
                                {
                                    writer.Write(string.Format("{1}{0}{2}{0}{3}{0}{4}{0}{5}{0}", "-",
                                        calendarRow[0].ToString(),
                                        calendarRow[1].ToString(),
                                        calendarRow[2].ToString(),
                                        calendarRow[3].ToString(),
                                        calendarRow[4].ToString()));
                                    writer.Write(",");
                                }
                            }
                            else
                            {
                                cLog.AddToLog(string.Format("Permission export: failed to read spot records! {0}",
                                    _exception == null ? "Unknown error." : _exception.Message), eVC_LogLevel.Error);
                            }
                        }
                        if (datatable != null)
                        {
                            datatable.Dispose();
                            datatable = null;
                        }
                        // Ends the line after the calendar text, which gets no delimiter, so the
                        // calendar is the last field of the line.
                        writer.WriteLine("");
                    };

                    writer.Close();
                    fileStream.Close();
                    cLog.AddToLog("Permission export finished.", eVC_LogLevel.Info);
                    frmMessageBox.Show(this, Language.GetControlText("frm2Permission.MsgExportSucceded"));
                }
                catch (Exception ex)
                {
                    cLog.AddToLog("An error occured while exporting!  " + ex.Message, eVC_LogLevel.Error);
                    frmMessageBox.Show(this, Language.GetControlText("frm2Permission.MsgExportError") + "( " + ex.Message + ")");
                }
            }
        }

        /// <summary>
        /// Pressing Enter in the plate filter ticks the filter if needed and searches with the
        /// empty-result alert.
        /// </summary>
        private void tbPlateFilter_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                if (!cbPlateFilter.Checked) cbPlateFilter.Checked = true;
                UpdateDatagrid(true);
            }
        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            UpdateDatagrid(true);
        }

        /// <summary>
        /// The owner filter behaves the same way on Enter.
        /// </summary>
        private void tbOwnerFilter_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                if (!cbOwnerFilter.Checked) cbOwnerFilter.Checked = true;
                UpdateDatagrid(true);
            }
        }

        /// <summary>
        /// On an empty grid a double-click starts a new permission; on a selected row it opens
        /// Modify.
        /// </summary>
        private void dataGridView1_DoubleClick(object sender, EventArgs e)
        {
            if (dataGridView1.Rows.Count == 0)
                btnNew_Click(null, null);
            else if (dataGridView1.SelectedRows.Count > 0)
                btnModify_Click(null, null);
        }

        /// <summary>
        /// Lets the host force grid mode. It leaves the menu delegate and the key reservation as
        /// they are.
        /// </summary>
        public void ShowDatagrid()
        {
            toggleDetails(false);
            dbAction = 0;
        }

        private void dtpFromFilter_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                if (!cbFromFilter.Checked) cbFromFilter.Checked = true;
                UpdateDatagrid(true);
            }
        }

        private void dtpToFilter_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                if (!cbToFilter.Checked) cbToFilter.Checked = true;
                UpdateDatagrid(true);
            }
        }

        /// <summary>
        /// When the form becomes visible again with rows loaded, it searches with the current
        /// filters. It then puts the current cell back on the same per_ID, read from each row's
        /// bound DataRowView because the rows are rebuilt.
        /// </summary>
        private void frmPermission_VisibleChanged(object sender, EventArgs e)
        {
            if (this.Visible == true)
            {
                if (this.dataGridView1.Rows.Count > 0)
                {
                    Object keepCurrentRowPerID = null;
                    if (this.dataGridView1.CurrentCell != null)
                    {
                        keepCurrentRowPerID = dataGridView1.Rows[dataGridView1.CurrentCell.RowIndex].Cells["per_ID"].Value;
                    }

                    btnRefresh_Click(btnRefresh, EventArgs.Empty);

                    //find current cell and focus
                    foreach (DataGridViewRow row in dataGridView1.Rows)
                    {
                        if ((Int64)((DataRowView)row.DataBoundItem).Row["per_ID"] == (Int64)keepCurrentRowPerID)  //original row found
                        {
                            dataGridView1.CurrentCell = row.Cells["per_Plate"];
                            break;
                        }
                    }
                }

            }
        }

        /// <summary>
        /// Replaces every permission with the lines of a CSV. All lines are read and checked first;
        /// then per_ID is cleared in tblEventCurrent and tblEvent, all camera links and permissions
        /// are deleted, and each line is inserted through usp_permissionSet with links to its named
        /// spots. The grid is refreshed whenever the try block ends, including after a rejected
        /// file.
        /// </summary>
        private void btnImport_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog1 = new OpenFileDialog();
            openFileDialog1.RestoreDirectory = true;
            openFileDialog1.Filter = "CSV files (*.csv)|*.csv";
            DialogResult openResult = openFileDialog1.ShowDialog();

            if (openResult == DialogResult.Cancel)
            {
                prbImport.Visible = false;
                return;
            }

            StreamReader sr = null;
            try
            {
                sr = new StreamReader(openFileDialog1.FileName);
            }
            catch (Exception eErr)
            {
                cLog.AddToLog("Import failed: " + eErr.Message, eVC_LogLevel.Error);
                frmMessageBox.Show(this, eErr.Message);
                return;
            }

            prbImport.Visible = true;
            this.Refresh();

            List<string> data = new List<string>();

            int nLines = 0;

            // Maximum 5 covers the steps taken before the per-line phase, which later sets Maximum
            // to the line count.
            prbImport.Maximum = 5;
            prbImport.PerformStep();
            prbImport.Refresh();

            try
            {
                bool bHasHeader = false;
                bool bNewFormat = false;

                string line;
                while (!sr.EndOfStream)
                {
                    line = sr.ReadLine();
                    nLines++;

                    string[] items = line.Split(cParameterWrapper.ExportDelimiter);

                    if (nLines == 1)
                    {
                        // The first line's field count picks the layout. Fewer than 16 fields
                        // means no per_Type column, with spots at 13 and every line typed Normal.
                        // 16 or more means per_Type at 13, spots at 14 and the calendar at 15.
                        bNewFormat = items.Length < 16;
                    }

                    // Only the first line may be a header. It is recognised case-insensitively by
                    // the marker that btnExport_Click writes and is not stored.
                    if (nLines == 1 && items[0].ToLower().Contains("(Header) ".ToLower()))
                    {
                        //first line with header
                        bHasHeader = true;
                        continue;
                    }
                    else
                    {
                        // Any data line with fewer than 14 fields, or with a From or To date that
                        // does not parse, aborts the import before the database is touched.
                        if ((items.Length < 14 && items.Length > 0)
                            || (items.Length >= 14 && (!DateTime.TryParse(items[7], out DateTime _) || !DateTime.TryParse(items[8], out DateTime _))))
                        {
                            // The reported line number counts a header line too.
                            cLog.AddToLog("The file has invalid lines! (" + nLines + ")", eVC_LogLevel.Error);
                            frmMessageBox.Show(this, Language.GetControlText("frm2Permission.MsgImportWrongFormat") + "(" + nLines + ")");
                            prbImport.Visible = false;
                            return;
                        }
                    }

                    // Strips quote characters from the two ends of the line only, not around each
                    // field.
                    line = line.Trim('"');

                    if (line.Length > 0)
                        data.Add(line);
                }

                sr.Close();

                prbImport.PerformStep();
                prbImport.Refresh();

                // The positions chosen from the first line apply to every data line.
                int nSpotsCol = bNewFormat ? 13 : 14;
                int nPermTypeCol = bNewFormat ? -1 : 13;

                // The import proceeds when at least one data line exists. A file holding only the
                // header gives nLines 1 with bHasHeader set, so it is cancelled.
                if (nLines > 1 || (nLines == 1 && !bHasHeader))
                {
                    Exception eOut = null;
                    object oOut;

                    //unpersonate all events
                    string sQuery = "update tblEventCurrent set per_ID=null";
                    // A failure on tblEventCurrent is only logged, while a failure on tblEvent
                    // below stops the import before any delete. Both updates clear per_ID, so no
                    // event still names a permission deleted below.
                    if (!CDBInterface.ExecSQLCommandToScalar(sQuery, out oOut, out eOut))
                    {
                        if (eOut != null)
                        {
                            cLog.AddToLog(string.Format("Permission import: failed to unpersonate events cache records! {0}",
                                eOut.Message), eVC_LogLevel.Error);
                        }
                        else
                        {
                            cLog.AddToLog(string.Format("Permission import: failed to unpersonate events cache records!"), eVC_LogLevel.Error);
                        }
                    }

                    sQuery = "update tblEvent set per_ID=null";
                    if (!CDBInterface.ExecSQLCommandToScalar(sQuery, out oOut, out eOut))
                    {
                        if (eOut != null)
                        {
                            cLog.AddToLog("Failed to update tblEvent in the database! Exception: " + eOut.Message, eVC_LogLevel.Error);
                            frmMessageBox.Show(this, Language.GetControlText("frm2Permission.MsgImportDatabaseEventDeleteFailed") +
                                " Exception: " + eOut.Message);
                            prbImport.Visible = false;
                            return;
                        }
                        else
                        {
                            cLog.AddToLog("Failed to update tblEvent in the database!", eVC_LogLevel.Error);
                            frmMessageBox.Show(this, Language.GetControlText("frm2Permission.MsgImportDatabaseEventDeleteFailed"));
                            prbImport.Visible = false;
                            return;
                        }
                    }

                    prbImport.PerformStep();
                    prbImport.Refresh();


                    // Links are deleted before permissions, so no relPermissionRight row is left
                    // naming a removed per_ID. A failure here stops the import.
                    sQuery = "delete from relPermissionRight";
                    if (!CDBInterface.ExecSQLCommandToScalar(sQuery, out oOut, out eOut))
                    {
                        if (eOut != null)
                        {
                            cLog.AddToLog("Failed to delete permissions from database! Exception: " + eOut.Message, eVC_LogLevel.Error);
                            frmMessageBox.Show(this, Language.GetControlText("frm2Permission.MsgImportDatabasePermissionDeleteFailed") +
                                " Exception: " + eOut.Message);
                            prbImport.Visible = false;
                        }
                        else
                        {
                            cLog.AddToLog("Failed to delete permissions from database!", eVC_LogLevel.Error);
                            frmMessageBox.Show(this, Language.GetControlText("frm2Permission.MsgImportDatabasePermissionDeleteFailed"));
                            prbImport.Visible = false;
                        }
                        return;
                    }

                    prbImport.PerformStep();
                    prbImport.Refresh();

                    sQuery = "delete from tblPermission";
                    if (!CDBInterface.ExecSQLCommandToScalar(sQuery, out oOut, out eOut))
                    {
                        if (eOut != null)
                        {
                            cLog.AddToLog("Failed to delete permissions from database! " + eOut.Message, eVC_LogLevel.Error);
                            frmMessageBox.Show(this, Language.GetControlText("frm2Permission.MsgImportDatabasePermissionDeleteFailed") +
                                " " + eOut.Message);
                        }
                        else
                        {
                            cLog.AddToLog("Failed to delete permissions from database!", eVC_LogLevel.Error);
                            frmMessageBox.Show(this, Language.GetControlText("frm2Permission.MsgImportDatabasePermissionDeleteFailed"));
                        }
                        prbImport.Visible = false;
                        return;
                    }

                    // From here the bar takes one step per data line. Maximum is nLines, which
                    // also counts a header line.
                    prbImport.Maximum = nLines;
                    prbImport.Value = 0;
                    prbImport.Refresh();

                    foreach (string items in data)
                    {
                        prbImport.PerformStep();
                        prbImport.Refresh();

                        string[] rowItems = items.Split(cParameterWrapper.ExportDelimiter);

                        Dictionary<string, object> parameters = new Dictionary<string, object>();
                        ePermissionType permType;

                        if (!bNewFormat && nPermTypeCol >= 0)
                        {
                            // The type field is parsed as an integer and cast to ePermissionType.
                            permType = (ePermissionType)Convert.ToInt32(rowItems[nPermTypeCol]);
                        }
                        else permType = ePermissionType.Normal;

                        // A DBNull per_ID makes each line an insert, and usr_ID is left empty.
                        // Status comes from field 1; fields 2 to 6 are plate, colour, car type,
                        // owner and contact; 7 and 8 are From and To; 11 and 12 are custom data
                        // and note. Fields 0, 9 and 10 are not read.
                        parameters.Add("per_ID", DBNull.Value);
                        parameters.Add("usr_ID", DBNull.Value);
                        parameters.Add("per_Status", rowItems[1]);
                        parameters.Add("per_Plate", rowItems[2]);
                        parameters.Add("per_CarColor", rowItems[3]);
                        parameters.Add("per_CarType", rowItems[4]);
                        parameters.Add("per_Owner", rowItems[5]);
                        parameters.Add("per_ContactInfo", rowItems[6]);
                        parameters.Add("per_CustomData", rowItems[11]);
                        parameters.Add("per_Note", rowItems[12]);
                        parameters.Add("per_Limitation", string.Empty);
                        parameters.Add("per_Type", (int)permType);
                        // From/To are parsed with DateTime.Parse under the current culture, as
                        // they were checked before the old permissions were deleted.
                        parameters.Add("per_From", DateTime.Parse(rowItems[7]));
                        parameters.Add("per_To", DateTime.Parse(rowItems[8]));

                        switch (permType)
                        {
                            case ePermissionType.WeeklyRecurring:
                                // Weekly lines take their calendar from field 15, with the
                                // separators that btnExport_Click writes.
                                parameters.Add("CalendarItemList", CPermissionCalendarItem.GenerateFromExportRecord(rowItems[15], ",", "-", null));
                                break;
                            default:
                                parameters.Add("CalendarItemList", new List<CPermissionCalendarItem>());
                                break;
                        }

                        DataTable dataTable;
                        // A failed insert is reported, and the loop goes on to the next line.
                        if (!CDBInterface.ExecStoredProcToDataTable("usp_permissionSet", parameters, out dataTable, out eOut))
                        {
                            if (eOut != null)
                            {
                                cLog.AddToLog("Failed to insert permission data! Exception: " + eOut.Message, eVC_LogLevel.Error);
                                frmMessageBox.Show(this, Language.GetControlText("frm2Permission.MsgImportDatabasePermissionInsertFailed"));
                            }
                            else
                            {
                                cLog.AddToLog("Failed to insert permission data!", eVC_LogLevel.Error);
                                frmMessageBox.Show(this, Language.GetControlText("frm2Permission.MsgImportDatabasePermissionInsertFailed"));
                            }
                        }
                        else
                        {
                            // Function and Code come from the procedure's first result row. Code
                            // is the new per_ID, and links are written only when Function is 1.
                            int nFunction = (int)dataTable.Rows[0]["Function"];
                            Int64 nCode = (Int64)dataTable.Rows[0]["Code"];

                            // Removes the trailing comma that export writes, so "Cam A,Cam B,"
                            // becomes "Cam A,Cam B".
                            string spotNames = rowItems[nSpotsCol].Trim(',');

                            if (nFunction == 1)
                            {
                                string sSpotFilter;

                                // Named spots become an IN list such as " and spt_Name in ('Cam
                                // A','Cam B')", with %semicolon% and %comma% decoded and quotes
                                // doubled. An empty spot field adds no filter, so the permission
                                // is linked to every active spot of any role.
                                if (spotNames.Length > 0)
                                {
                                    sSpotFilter = " and spt_Name in (";
                                    string[] spotItems = spotNames.Split(',');
                                    for (int nspt = 0; nspt < spotItems.Length; nspt++)
                                    {
                                        if (nspt > 0)
                                        {
                                            sSpotFilter += ",";
                                        }
                                        sSpotFilter += string.Format("'{0}'", spotItems[nspt].Replace("%semicolon%", ";").Replace("%comma%", ",").Replace("'", "''"));
                                    }
                                    sSpotFilter += ")";
                                }
                                else sSpotFilter = "";

                                DataTable spotTable;
                                DataTable insertTable;
                                // Every active spot matching one of the names gets a link, so
                                // spots sharing a name are all linked.
                                CDBInterface.ExecSQLCommandToDataTable("select spt_ID from tblSpot where spt_Status=1" + sSpotFilter,
                                    out spotTable, out eOut);
                                for (int nspt = 0; nspt < spotTable.Rows.Count; nspt++)
                                {
                                    if (!CDBInterface.ExecSQLCommandToDataTable("insert into relPermissionRight values(" +
                                        spotTable.Rows[nspt][0].ToString() + "," + nCode.ToString() + ")",
                                        out insertTable, out eOut))
                                    {
                                        if (eOut != null)
                                        {
                                            cLog.AddToLog("Failed to insert permission data! Exception: " + eOut.Message,
                                                eVC_LogLevel.Error);
                                            frmMessageBox.Show(this,
                                                Language.GetControlText("frm2Permission.MsgImportDatabasePermissionInsertFailed"));
                                        }
                                        else
                                        {
                                            cLog.AddToLog("Failed to insert permission data!",
                                                eVC_LogLevel.Error);
                                            frmMessageBox.Show(this,
                                                Language.GetControlText("frm2Permission.MsgImportDatabasePermissionInsertFailed"));
                                        }
                                    }
                                }
                            }
                        }
                    }
                    // Shown after the loop even when some lines failed; their errors were already
                    // reported one by one.
                    frmMessageBox.Show(this, Language.GetControlText("frm2Permission.MsgImportReady"));
                }
                else
                {
                    cLog.AddToLog("Import cancelled. Reason: no rows found.", eVC_LogLevel.Info);
                    frmMessageBox.Show(this, Language.GetControlText("frm2Permission.ImportCancelledNoRows"));
                }
            }
            catch (Exception ex)
            {
                cLog.AddToLog("An import error occured!( " + ex.Message + ")", eVC_LogLevel.Error);
                frmMessageBox.Show(this, Language.GetControlText("frm2Permission.ImportError"));
            }
            finally
            {
                // Also runs after the early returns inside the try. It resets the bar and reloads
                // the grid through the Search button's handler.
                prbImport.Value = 0;
                prbImport.Visible = false;
                btnRefresh_Click(this, null);
            }
        }

        /// <summary>
        /// Keeps Modify, Delete and Blacklist in step with the selection, and asks tblBlackList
        /// whether the selected plate is listed. The answer sets eBlacklistButtonRole and the
        /// button caption; if the lookup fails, the blacklist button is disabled.
        /// </summary>
        private void dataGridView1_SelectionChanged(object sender, EventArgs e)
        {
            if (dataGridView1.SelectedRows.Count > 0)
            {
                btnModify.Enabled = true;
                btnDelete.Enabled = true;
                btnBlackList.Enabled = true;
                string squery = "Select blk_ID from tblBlackList where blk_PlateNumber='" + Convert.ToString(dataGridView1.SelectedRows[0].Cells["per_Plate"].Value).Replace("'", "''") + "'";
                Exception eOut;
                object oResult;
                // The plate has its quotes doubled for the SQL literal. A DBNull or null scalar
                // means the plate is not listed.
                if (CDBInterface.ExecSQLCommandToScalar(squery, out oResult, out eOut) && eOut == null)
                {
                    if (!Convert.IsDBNull(oResult) && oResult != null)
                    {
                        eBlacklistButtonRole = EBlacklistButtonRole.Remove;
                        btnBlackList.Caption.Text = Language.GetControlText("frm2Permission.btnBlackListRemove");
                    }
                    else
                    {
                        eBlacklistButtonRole = EBlacklistButtonRole.Add;
                        btnBlackList.Caption.Text = Language.GetControlText("frm2Permission.btnBlackListAdd");
                    }
                }
                else btnBlackList.Enabled = false;
            }
            else
            {
                btnModify.Enabled = false;
                btnDelete.Enabled = false;
                btnBlackList.Enabled = false;
            }
        }

        /// <summary>
        /// Decides whether btnBlackList adds the selected plate to tblBlackList or removes it.
        /// </summary>
        private enum EBlacklistButtonRole
        {
            Add,
            Remove
        }

        #endregion

        /// <summary>
        /// Backing delegate for KeyDownReserved. The explicit add and remove accessors let the
        /// class invoke it directly from its handlers.
        /// </summary>
        private dlgKeyDownReserved keyDownReservedHandlers;
        public event dlgKeyDownReserved KeyDownReserved
        {
            add
            {
                keyDownReservedHandlers = (dlgKeyDownReserved)Delegate.Combine(keyDownReservedHandlers, value);
            }
            remove
            {
                keyDownReservedHandlers = (dlgKeyDownReserved)Delegate.Remove(keyDownReservedHandlers, value);
            }
        }

        /// <summary>
        /// Only plain keys count: Escape runs Cancel and Return runs OK, and any Alt, Ctrl or Shift
        /// combination is ignored.
        /// </summary>
        public void SendKeyDown(KeyEventArgs e)
        {
            if (e.Alt == false && e.Control == false && e.Shift == false && e.KeyCode == Keys.Escape)
            {
                btnCancel_Click(btnCancel, EventArgs.Empty);
            }
            else if (e.Alt == false && e.Control == false && e.Shift == false && e.KeyCode == Keys.Return)
            {
                btnOK_Click(btnOK, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Asks for confirmation, then adds or removes the selected plate according to
        /// eBlacklistButtonRole. It then reloads the grid and restores the current row by per_ID,
        /// so the caption and the plate shading are recomputed.
        /// </summary>
        private void btnBlackList_Click(object sender, EventArgs e)
        {
            string sBlacklistQuestion = Language.GetControlText("frm2Permission.MsgConfirmBlacklist" + ((eBlacklistButtonRole == EBlacklistButtonRole.Add) ? "Add" : "Remove"));
            if (frmMessageBox.Show(this, sBlacklistQuestion, frmMessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                if (eBlacklistButtonRole == EBlacklistButtonRole.Add)
                {
                    Dictionary<string, object> parameters = new Dictionary<string, object>();
                    parameters.Add("blk_ID", DBNull.Value);
                    // Values come from the bound DataRow of the selected grid row. A DBNull blk_ID
                    // lets usp_blackListSet create the record, stamped with the current time and
                    // an empty reason and note.
                    parameters.Add("blk_PlateNumber", ((DataRowView)dataGridView1.SelectedRows[0].DataBoundItem).Row["per_Plate"]);
                    parameters.Add("blk_Name", ((DataRowView)dataGridView1.SelectedRows[0].DataBoundItem).Row["per_Owner"]);
                    parameters.Add("blk_CarColor", ((DataRowView)dataGridView1.SelectedRows[0].DataBoundItem).Row["per_CarColor"]);
                    parameters.Add("blk_CarType", ((DataRowView)dataGridView1.SelectedRows[0].DataBoundItem).Row["per_CarType"]);
                    parameters.Add("blk_BanDate", DateTime.Now);
                    parameters.Add("blk_BanReason", string.Empty);
                    parameters.Add("blk_Note", string.Empty);


                    DataTable dataTable;
                    Exception eOut;
                    if (!CDBInterface.ExecStoredProcToDataTable("usp_blackListSet", parameters, out dataTable, out eOut))
                    {
                        frmMessageBox.Show(this, Language.GetControlText("frm2Permission.MsgAddToBlacklistFailed") + Environment.NewLine + eOut.Message);
                        cLog.AddToLog(Language.GetControlText("frm2Permission.MsgAddToBlacklistFailed") + Environment.NewLine + eOut.Message, eVC_LogLevel.Error);
                    }
                    else
                    {
                        frmMessageBox.Show(this, Language.GetControlText("frm2Permission.MsgAddToBlacklistSuccess"));
                        cLog.AddToLog("New blacklist record inserted successfully. (blk_ID=" + dataTable.Rows[0]["Code"].ToString() + ")", eVC_LogLevel.Info);
                    }
                }
                else
                {
                    object keyValue = null;
                    DataTable dt;
                    Exception eOut;
                    // The first tblBlackList row with this plate supplies the blk_ID passed to
                    // usp_blackListDelete. If there is no such row, or the query fails, the method
                    // stops with the failure message.
                    if(CDBInterface.ExecSQLCommandToDataTable("select * from tblBlackList where blk_PlateNumber = '" + Convert.ToString(((DataRowView)dataGridView1.SelectedRows[0].DataBoundItem).Row["per_Plate"]).Replace("'", "''") + "'", out dt, out eOut))
                    {
                        if (dt.Rows.Count > 0)
                        {
                            keyValue = dt.Rows[0]["blk_ID"];
                        }
                        else  
                        { 
                            frmMessageBox.Show(this, Language.GetControlText("frm2Permission.MsgRemoveFromBlacklistFailed") + Environment.NewLine + eOut.Message);
                            cLog.AddToLog(Language.GetControlText("frm2Permission.MsgRemoveFromBlacklistFailed") + Environment.NewLine + eOut.Message, eVC_LogLevel.Error);
                            return;
                        }
                    }
                    else
                    { 
                        frmMessageBox.Show(this, Language.GetControlText("frm2Permission.MsgRemoveFromBlacklistFailed") + Environment.NewLine + eOut.Message);
                        cLog.AddToLog(Language.GetControlText("frm2Permission.MsgRemoveFromBlacklistFailed") + Environment.NewLine + eOut.Message, eVC_LogLevel.Error);
                        return;
                    }

                    Dictionary<string, object> parameters = new Dictionary<string, object>();
                    parameters.Add("blk_ID", keyValue);
                    if (!CDBInterface.ExecStoredProcToDataTable("usp_blackListDelete", parameters, out dt, out eOut))
                    {
                        frmMessageBox.Show(this, Language.GetControlText("frm2Permission.MsgRemoveFromBlacklistFailed") + Environment.NewLine + eOut.Message);
                        cLog.AddToLog(Language.GetControlText("frm2Permission.MsgRemoveFromBlacklistFailed") + Environment.NewLine + eOut.Message, eVC_LogLevel.Error);
                    }
                    else { 
                        frmMessageBox.Show(this, Language.GetControlText("frm2Permission.MsgRemoveFromBlacklistSuccess"));
                        cLog.AddToLog("Blacklist record deleted. (blk_ID=" + keyValue.ToString() + ")", eVC_LogLevel.Info);
                    }
                
                }
                // The current row is remembered by per_ID before the reload and found again
                // through each row's bound DataRowView.
                object keepCurrentRowPerID = null;
                if (this.dataGridView1.CurrentCell != null)
                {
                    keepCurrentRowPerID = dataGridView1.Rows[dataGridView1.CurrentCell.RowIndex].Cells["per_ID"].Value;
                }

                btnRefresh_Click(btnRefresh, EventArgs.Empty);

                //find current cell and focus
                foreach (DataGridViewRow row in dataGridView1.Rows)
                {
                    if ((Int64)((DataRowView)row.DataBoundItem).Row["per_ID"] == (Int64)keepCurrentRowPerID)  //original row found
                    {
                        dataGridView1.CurrentCell = row.Cells["per_Plate"];
                        break;
                    }
                }
            }

        }

        /// <summary>
        /// Shades the per_Plate cell after a tblBlackList lookup for its plate: (157,147,159) when
        /// listed, the normal row colour (199,174,203) otherwise. Back and selection colours are
        /// set alike, so selecting the row does not change the shade. Other cells take the plate
        /// cell's Style object, so the whole row follows the plate shading. A scalar query runs
        /// each time a plate cell is formatted.
        /// </summary>
        private void dataGridView1_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (((DataGridView)sender).Columns[e.ColumnIndex].Name == "per_Plate")
            {
                string squery = "Select blk_ID from tblBlackList where blk_PlateNumber='" + Convert.ToString(((DataGridView)sender).Rows[e.RowIndex].Cells["per_Plate"].Value).Replace("'", "''") + "'";
                Exception eOut;
                object oResult;
                if (CDBInterface.ExecSQLCommandToScalar(squery, out oResult, out eOut) && eOut == null)
                {
                    if (!Convert.IsDBNull(oResult) && oResult != null)
                    {
                        ((DataGridView)sender).Rows[e.RowIndex].Cells[e.ColumnIndex].Style.BackColor =
                            ((DataGridView)sender).Rows[e.RowIndex].Cells[e.ColumnIndex].Style.SelectionBackColor = System.Drawing.Color.FromArgb(157, 147, 159);
                    }
                    else
                    {
                        ((DataGridView)sender).Rows[e.RowIndex].Cells[e.ColumnIndex].Style.BackColor =
                            ((DataGridView)sender).Rows[e.RowIndex].Cells[e.ColumnIndex].Style.SelectionBackColor = System.Drawing.Color.FromArgb(199, 174, 203);
                    }
                }
            }
            else
            {
                ((DataGridView)sender).Rows[e.RowIndex].Cells[e.ColumnIndex].Style = ((DataGridView)sender).Rows[e.RowIndex].Cells["per_Plate"].Style;
            }
            // Weekly rows show the WEEKLY text under From and nothing under To. Only the displayed
            // value changes, so export and Modify still read the stored dates.
            if (((DataGridView)sender).Columns[e.ColumnIndex].Name == "per_From")
            {
                if(!Convert.IsDBNull(((DataGridView)sender).Rows[e.RowIndex].Cells["per_Type"].Value) 
                    && (ePermissionType)((DataGridView)sender).Rows[e.RowIndex].Cells["per_Type"].Value == ePermissionType.WeeklyRecurring)
                {
                    e.Value = Language.GetControlText("frm2Permission.WeeklyRecurring");
                }
            }
            if (((DataGridView)sender).Columns[e.ColumnIndex].Name == "per_To")
            {
                if (!Convert.IsDBNull(((DataGridView)sender).Rows[e.RowIndex].Cells["per_Type"].Value) 
                    && (ePermissionType)((DataGridView)sender).Rows[e.RowIndex].Cells["per_Type"].Value == ePermissionType.WeeklyRecurring)
                {
                    e.Value = "";
                }
            }
        }

        /// <summary>
        /// Weekly mode disables the four date pickers and enables the weekly grid and its buttons.
        /// Leaving weekly mode resets the range to today at 00:00 through 30 days later at 00:00.
        /// </summary>
        private void chkWeeklyPerm_CheckedChanged(object sender, EventArgs e)
        {
            dtpFromDate.Enabled = dtpFromTime.Enabled = dtpToDate.Enabled = dtpToTime.Enabled = !chkWeeklyPerm.Checked;
            dgvWeeklyPerm.Enabled = btnAdd.Enabled = btnRemove.Enabled = btnRemoveAll.Enabled = chkWeeklyPerm.Checked;
            if (!chkWeeklyPerm.Checked)
            {
                dtpFromDate.Value = DateTime.Now;
                dtpFromTime.Value = new DateTime(dtpFromDate.Value.Year, dtpFromDate.Value.Month, dtpFromDate.Value.Day, 0, 0, 0);
                dtpToDate.Value = dtpFromDate.Value.AddDays(30);
                dtpToTime.Value = new DateTime(dtpToDate.Value.Year, dtpToDate.Value.Month, dtpToDate.Value.Day, 0, 0, 0);
            }
        }

        /// <summary>
        /// Shows frm2WeeklyPerm again after each conflicting OK, using DialogResult.Abort as the
        /// show-again marker; any other result ends the loop. The same dialog instance is reused,
        /// so the user's ticks and times survive a retry.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            frm2WeeklyPerm wperm = new frm2WeeklyPerm();
            DialogResult dResult = DialogResult.Abort;
            while (dResult == DialogResult.Abort)
            {
                if ((dResult = wperm.ShowDialog()) == DialogResult.OK)
                {
                    // A conflict is any ticked day whose weekly row already has a non-empty
                    // colFrom; a single conflict rejects the whole choice.
                    if ((wperm.chkSunday.Checked && !(dgvWeeklyPerm.Rows[0].Cells["colFrom"].Value == DBNull.Value) 
                        && !(dgvWeeklyPerm.Rows[0].Cells["colFrom"].Value == null) && dgvWeeklyPerm.Rows[0].Cells["colFrom"].Value.ToString()!=string.Empty) ||
                        (wperm.chkMonday.Checked && !(dgvWeeklyPerm.Rows[1].Cells["colFrom"].Value == DBNull.Value)
                        && !(dgvWeeklyPerm.Rows[1].Cells["colFrom"].Value == null) && dgvWeeklyPerm.Rows[1].Cells["colFrom"].Value.ToString() != string.Empty) ||
                        (wperm.chkTuesday.Checked && !(dgvWeeklyPerm.Rows[2].Cells["colFrom"].Value == DBNull.Value)
                        && !(dgvWeeklyPerm.Rows[2].Cells["colFrom"].Value == null) && dgvWeeklyPerm.Rows[2].Cells["colFrom"].Value.ToString() != string.Empty) ||
                        (wperm.chkWednesday.Checked && !(dgvWeeklyPerm.Rows[3].Cells["colFrom"].Value == DBNull.Value)
                        && !(dgvWeeklyPerm.Rows[3].Cells["colFrom"].Value == null) && dgvWeeklyPerm.Rows[3].Cells["colFrom"].Value.ToString() != string.Empty) ||
                        (wperm.chkThursday.Checked && !(dgvWeeklyPerm.Rows[4].Cells["colFrom"].Value == DBNull.Value)
                        && !(dgvWeeklyPerm.Rows[4].Cells["colFrom"].Value == null) && dgvWeeklyPerm.Rows[4].Cells["colFrom"].Value.ToString() != string.Empty) ||
                        (wperm.chkFriday.Checked && !(dgvWeeklyPerm.Rows[5].Cells["colFrom"].Value == DBNull.Value)
                        && !(dgvWeeklyPerm.Rows[5].Cells["colFrom"].Value == null) && dgvWeeklyPerm.Rows[5].Cells["colFrom"].Value.ToString() != string.Empty) ||
                        (wperm.chkSaturday.Checked && !(dgvWeeklyPerm.Rows[6].Cells["colFrom"].Value == DBNull.Value)
                        && !(dgvWeeklyPerm.Rows[6].Cells["colFrom"].Value == null) && dgvWeeklyPerm.Rows[6].Cells["colFrom"].Value.ToString() != string.Empty))
                    {
                        frmMessageBox.Show(this, Language.GetControlText("frm2Permission.MsgDayHasInterval"), frmMessageBoxButtons.OK);
                        dResult = DialogResult.Abort;
                    }
                    else
                    {
                        // Each ticked day gets the dialog's From and To as "HH:mm": ticking Monday
                        // and Wednesday with 08:00 to 17:00 fills rows 1 and 3.
                        if (wperm.chkSunday.Checked)
                        {
                            dgvWeeklyPerm.Rows[0].Cells["colFrom"].Value = wperm.dtpFrom.Value.ToString("HH:mm");
                            dgvWeeklyPerm.Rows[0].Cells["colTo"].Value = wperm.dtpTo.Value.ToString("HH:mm");
                        }
                        if (wperm.chkMonday.Checked)
                        {
                            dgvWeeklyPerm.Rows[1].Cells["colFrom"].Value = wperm.dtpFrom.Value.ToString("HH:mm");
                            dgvWeeklyPerm.Rows[1].Cells["colTo"].Value = wperm.dtpTo.Value.ToString("HH:mm");
                        }
                        if (wperm.chkTuesday.Checked)
                        {
                            dgvWeeklyPerm.Rows[2].Cells["colFrom"].Value = wperm.dtpFrom.Value.ToString("HH:mm");
                            dgvWeeklyPerm.Rows[2].Cells["colTo"].Value = wperm.dtpTo.Value.ToString("HH:mm");
                        }
                        if (wperm.chkWednesday.Checked)
                        {
                            dgvWeeklyPerm.Rows[3].Cells["colFrom"].Value = wperm.dtpFrom.Value.ToString("HH:mm");
                            dgvWeeklyPerm.Rows[3].Cells["colTo"].Value = wperm.dtpTo.Value.ToString("HH:mm");
                        }
                        if (wperm.chkThursday.Checked)
                        {
                            dgvWeeklyPerm.Rows[4].Cells["colFrom"].Value = wperm.dtpFrom.Value.ToString("HH:mm");
                            dgvWeeklyPerm.Rows[4].Cells["colTo"].Value = wperm.dtpTo.Value.ToString("HH:mm");
                        }
                        if (wperm.chkFriday.Checked)
                        {
                            dgvWeeklyPerm.Rows[5].Cells["colFrom"].Value = wperm.dtpFrom.Value.ToString("HH:mm");
                            dgvWeeklyPerm.Rows[5].Cells["colTo"].Value = wperm.dtpTo.Value.ToString("HH:mm");
                        }
                        if (wperm.chkSaturday.Checked)
                        {
                            dgvWeeklyPerm.Rows[6].Cells["colFrom"].Value = wperm.dtpFrom.Value.ToString("HH:mm");
                            dgvWeeklyPerm.Rows[6].Cells["colTo"].Value = wperm.dtpTo.Value.ToString("HH:mm");
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Clears the window of the weekly row holding the current cell; the day name stays.
        /// </summary>
        private void btnRemove_Click(object sender, EventArgs e)
        {
            if (dgvWeeklyPerm.CurrentCell != null)
            {
                dgvWeeklyPerm.Rows[dgvWeeklyPerm.CurrentCell.RowIndex].Cells["colFrom"].Value = null;
                dgvWeeklyPerm.Rows[dgvWeeklyPerm.CurrentCell.RowIndex].Cells["colTo"].Value = null;
            }
        }

        /// <summary>
        /// Clears every window and keeps the seven day rows.
        /// </summary>
        private void btnRemoveAll_Click(object sender, EventArgs e)
        {
            foreach (DataGridViewRow row in dgvWeeklyPerm.Rows)
            {
                row.Cells["colFrom"].Value = null;
                row.Cells["colTo"].Value = null;
            }
        }

        /// <summary>
        /// Combines each date picker with its time picker, to the minute. If From is now later than
        /// To, To is moved to From, with the To handlers detached so the copy does not run
        /// dtpTo_ValueChanged. Example: on the same day, From 10:00 and To 09:00 give To 10:00.
        /// </summary>
        private void dtpFrom_ValueChanged(object sender, EventArgs e)
        {
            DateTime FromDateTime = new DateTime(dtpFromDate.Value.Year, dtpFromDate.Value.Month, dtpFromDate.Value.Day,
                dtpFromTime.Value.Hour, dtpFromTime.Value.Minute, 0);
            DateTime ToDateTime = new DateTime(dtpToDate.Value.Year, dtpToDate.Value.Month, dtpToDate.Value.Day,
                dtpToTime.Value.Hour, dtpToTime.Value.Minute, 0);
            if (FromDateTime > ToDateTime)
            {
                dtpToDate.ValueChanged -= this.dtpTo_ValueChanged;
                dtpToTime.ValueChanged -= this.dtpTo_ValueChanged;
                dtpToDate.Value = dtpFromDate.Value;
                dtpToTime.Value = dtpFromTime.Value;
                dtpToDate.ValueChanged += this.dtpTo_ValueChanged;
                dtpToTime.ValueChanged += this.dtpTo_ValueChanged;
            }
        }

        /// <summary>
        /// Mirror of dtpFrom_ValueChanged: a To earlier than From pulls From back to To, with the
        /// From handlers detached during the copy.
        /// </summary>
        private void dtpTo_ValueChanged(object sender, EventArgs e)
        {
            DateTime FromDateTime = new DateTime(dtpFromDate.Value.Year, dtpFromDate.Value.Month, dtpFromDate.Value.Day,
                dtpFromTime.Value.Hour, dtpFromTime.Value.Minute, 0);
            DateTime ToDateTime = new DateTime(dtpToDate.Value.Year, dtpToDate.Value.Month, dtpToDate.Value.Day,
                dtpToTime.Value.Hour, dtpToTime.Value.Minute, 0);
            if (ToDateTime < FromDateTime)
            {
                dtpFromDate.ValueChanged -= this.dtpFrom_ValueChanged;
                dtpFromTime.ValueChanged -= this.dtpFrom_ValueChanged;
                dtpFromDate.Value = dtpToDate.Value;
                dtpFromTime.Value = dtpToTime.Value;
                dtpFromDate.ValueChanged += this.dtpFrom_ValueChanged;
                dtpFromTime.ValueChanged += this.dtpFrom_ValueChanged;
            }
        }
    }
}
