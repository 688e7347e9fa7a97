namespace AppStart {
    using System;
    
    
    /// <summary>
    ///    Represents a Windows form.
    /// </summary>
    public partial class frm2Config : CaldaZa.frm2Base, BelriLin.IKeyDownReserved {
        
        /// <summary>
        ///    Required method for Designer support - do not modify
        ///    the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frm2Config));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            this.pnlConfig = new System.Windows.Forms.Panel();
            this.pnlParkingFee = new System.Windows.Forms.Panel();
            this.txtParkingCycleLength1st = new CaldaZa.ucLetugoTextBox();
            this.labParkingCycleLength1st = new System.Windows.Forms.Label();
            this.txtCostOfPeriod2nd = new CaldaZa.ucLetugoTextBox();
            this.labCostOfPeriod2nd = new System.Windows.Forms.Label();
            this.lblFullCostForFreeTime = new System.Windows.Forms.Label();
            this.txtParkingCurrency = new CaldaZa.ucLetugoTextBox();
            this.labCurrency = new System.Windows.Forms.Label();
            this.txtCostOfPeriod = new CaldaZa.ucLetugoTextBox();
            this.labCostOfPeriod1st = new System.Windows.Forms.Label();
            this.txtParkingPeriod = new CaldaZa.ucLetugoTextBox();
            this.labParkingPeriod = new System.Windows.Forms.Label();
            this.cbFullCostForFreeTime = new System.Windows.Forms.CheckBox();
            this.pnlSystem = new System.Windows.Forms.Panel();
            this.labManualOpenWhenOutOfFreeParkingSpace = new System.Windows.Forms.Label();
            this.chkManualOpenWhenOutOfFreeParkingSpace = new System.Windows.Forms.CheckBox();
            this.nudParkingLotSpace = new System.Windows.Forms.NumericUpDown();
            this.labParkingLotSpace = new System.Windows.Forms.Label();
            this.labAntiPassback = new System.Windows.Forms.Label();
            this.chkEnableAntiPassback = new System.Windows.Forms.CheckBox();
            this.progBar = new System.Windows.Forms.ProgressBar();
            this.labExportEncoding = new System.Windows.Forms.Label();
            this.labExportDelimiter = new System.Windows.Forms.Label();
            this.cmbExportEncoding = new System.Windows.Forms.ComboBox();
            this.cmbExportDelimiter = new System.Windows.Forms.ComboBox();
            this.cmbLanguage = new System.Windows.Forms.ComboBox();
            this.btnImportLang = new CaldaZa.uc2Button();
            this.btnImageFolder = new CaldaZa.uc2Button();
            this.btnAuthWav = new CaldaZa.uc2Button();
            this.btnUnauthWav = new CaldaZa.uc2Button();
            this.btnBlacklistWav = new CaldaZa.uc2Button();
            this.pAuthColor = new System.Windows.Forms.Panel();
            this.pUnauthColor = new System.Windows.Forms.Panel();
            this.pBlacklistColor = new System.Windows.Forms.Panel();
            this.numDeleteEvents = new System.Windows.Forms.NumericUpDown();
            this.labDays = new System.Windows.Forms.Label();
            this.labDeleteEvents = new System.Windows.Forms.Label();
            this.lblGuiLang = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.labImagePath = new System.Windows.Forms.Label();
            this.labUnauthColor = new System.Windows.Forms.Label();
            this.lblPath = new System.Windows.Forms.Label();
            this.labWavPath = new System.Windows.Forms.Label();
            this.tbBlacklistWav = new CaldaZa.ucLetugoTextBox();
            this.tbImagePath = new CaldaZa.ucLetugoTextBox();
            this.tbAuthWav = new CaldaZa.ucLetugoTextBox();
            this.tbUnauthWav = new CaldaZa.ucLetugoTextBox();
            this.pnlBlacklist = new System.Windows.Forms.Panel();
            this.labFilters = new System.Windows.Forms.Label();
            this.pnlBlacklistMaintain = new System.Windows.Forms.Panel();
            this.lbBLCarColor = new System.Windows.Forms.Label();
            this.lbBLCarType = new System.Windows.Forms.Label();
            this.lbBLName = new System.Windows.Forms.Label();
            this.lbNote = new System.Windows.Forms.Label();
            this.lbBanReason = new System.Windows.Forms.Label();
            this.lbBanDate = new System.Windows.Forms.Label();
            this.lbBLPlate = new System.Windows.Forms.Label();
            this.tbBLCarType = new CaldaZa.ucLetugoTextBox();
            this.tbBLCarColor = new CaldaZa.ucLetugoTextBox();
            this.tbNote = new CaldaZa.ucLetugoTextBox();
            this.tbBanReason = new CaldaZa.ucLetugoTextBox();
            this.tbBLPlate = new CaldaZa.ucLetugoTextBox();
            this.tbBLName = new CaldaZa.ucLetugoTextBox();
            this.dtpBanDatetime = new System.Windows.Forms.DateTimePicker();
            this.dtpBanDatedate = new System.Windows.Forms.DateTimePicker();
            this.tbOwnerFilter = new CaldaZa.ucLetugoTextBox();
            this.dtpToTime = new System.Windows.Forms.DateTimePicker();
            this.cbOwnerFilter = new System.Windows.Forms.CheckBox();
            this.dtpToDate = new System.Windows.Forms.DateTimePicker();
            this.dtpFromTime = new System.Windows.Forms.DateTimePicker();
            this.dtpFromDate = new System.Windows.Forms.DateTimePicker();
            this.cbToFilter = new System.Windows.Forms.CheckBox();
            this.cbFromFilter = new System.Windows.Forms.CheckBox();
            this.cbPlateFilter = new System.Windows.Forms.CheckBox();
            this.tbPlateFilter = new CaldaZa.ucLetugoTextBox();
            this.dgwBlacklist = new CaldaZa.ucLetUgoDataGridView();
            this.lblTotal = new System.Windows.Forms.Label();
            this.lblRowCount = new System.Windows.Forms.Label();
            this.pnlCameras = new System.Windows.Forms.Panel();
            this.pnlCamerasMaintain = new System.Windows.Forms.Panel();
            this.labOverviewCameraList = new System.Windows.Forms.Label();
            this.clbOverviewCameras = new System.Windows.Forms.CheckedListBox();
            this.lblCamRole = new System.Windows.Forms.Label();
            this.cmbCamRole = new System.Windows.Forms.ComboBox();
            this.lblSpotCameraPortHeader = new System.Windows.Forms.Label();
            this.txtSpotCameraPort = new CaldaZa.ucLetugoTextBox();
            this.cmbTriggerState = new System.Windows.Forms.ComboBox();
            this.lblTriggerHeader = new System.Windows.Forms.Label();
            this.lblSpotCameraPassword = new System.Windows.Forms.Label();
            this.txtSpotCameraPassword = new CaldaZa.ucLetugoTextBox();
            this.lblSpotCameraLogin = new System.Windows.Forms.Label();
            this.txtSpotCameraLogin = new CaldaZa.ucLetugoTextBox();
            this.lblCheckHeader = new System.Windows.Forms.Label();
            this.cbBlacklistOn = new System.Windows.Forms.CheckBox();
            this.cbPermissionsOn = new System.Windows.Forms.CheckBox();
            this.lblCameraTypeHeader = new System.Windows.Forms.Label();
            this.cmbCameraType = new System.Windows.Forms.ComboBox();
            this.lblSpotCameraAddressHeader = new System.Windows.Forms.Label();
            this.txtSpotCameraAddress = new CaldaZa.ucLetugoTextBox();
            this.txtSpotOpenTime = new CaldaZa.ucLetugoTextBox();
            this.lblSpotDirectionHeader = new System.Windows.Forms.Label();
            this.rbSpotDirectionUndefined = new System.Windows.Forms.RadioButton();
            this.txtSpotName = new CaldaZa.ucLetugoTextBox();
            this.lblSpotNameHeader = new System.Windows.Forms.Label();
            this.lblSpotOpenTimeHeader = new System.Windows.Forms.Label();
            this.rbSpotDirectionIN = new System.Windows.Forms.RadioButton();
            this.rbSpotDirectionOut = new System.Windows.Forms.RadioButton();
            this.pnlHideBg = new System.Windows.Forms.Panel();
            this.dgvCameras = new CaldaZa.ucLetUgoDataGridView();
            this.spt_Name = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.spt_Direction = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.spt_Camera_Address = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.spt_CameraType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.spt_PermissionsOn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.spt_BlacklistOn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.spt_ID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.spt_Status = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.spt_OpenTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.spt_TriggerhighState = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.spt_TriggerNO = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.spt_Role = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pnlUsers = new System.Windows.Forms.Panel();
            this.pnlUsersMaintain = new System.Windows.Forms.Panel();
            this.labUserRole = new System.Windows.Forms.Label();
            this.labLogin = new System.Windows.Forms.Label();
            this.labConfirmPswd = new System.Windows.Forms.Label();
            this.labPassword = new System.Windows.Forms.Label();
            this.labName = new System.Windows.Forms.Label();
            this.tbConfirmPswd = new CaldaZa.ucLetugoTextBox();
            this.tbPassword = new CaldaZa.ucLetugoTextBox();
            this.cmbUserRole = new System.Windows.Forms.ComboBox();
            this.tbName = new CaldaZa.ucLetugoTextBox();
            this.tbLogin = new CaldaZa.ucLetugoTextBox();
            this.dataGridView1 = new CaldaZa.ucLetUgoDataGridView();
            this.pnlSystemLog = new System.Windows.Forms.Panel();
            this.dgvLog = new CaldaZa.ucLetUgoDataGridView();
            this.clmLevel = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmDateTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmMessage = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.chkError = new System.Windows.Forms.CheckBox();
            this.chkInfo = new System.Windows.Forms.CheckBox();
            this.chkDebug = new System.Windows.Forms.CheckBox();
            this.labParkingFee = new System.Windows.Forms.Label();
            this.labSystemLog = new System.Windows.Forms.Label();
            this.labLicenceKey = new System.Windows.Forms.Label();
            this.labSystem = new System.Windows.Forms.Label();
            this.labCameras = new System.Windows.Forms.Label();
            this.labBlacklist = new System.Windows.Forms.Label();
            this.labUsers = new System.Windows.Forms.Label();
            this.pnlLicenceKey = new System.Windows.Forms.Panel();
            this.lblValidFrom = new System.Windows.Forms.Label();
            this.lblValidFromValue = new System.Windows.Forms.Label();
            this.lblValidToValue = new System.Windows.Forms.Label();
            this.lblValidTo = new System.Windows.Forms.Label();
            this.lblExtraData = new System.Windows.Forms.Label();
            this.lblHwKeyStateValue = new System.Windows.Forms.Label();
            this.lblExtraDataValue = new System.Windows.Forms.Label();
            this.lblApplicationIDValue = new System.Windows.Forms.Label();
            this.lblHwKeyState = new System.Windows.Forms.Label();
            this.lblApplicationID = new System.Windows.Forms.Label();
            this.lblLicenseNumberValue = new System.Windows.Forms.Label();
            this.lblLicenseNumber = new System.Windows.Forms.Label();
            this.lblLicenceKey = new System.Windows.Forms.Label();
            this.txtLicenceKey = new CaldaZa.ucLicKeyTextbox();
            this.pnlLickeyDataHide = new System.Windows.Forms.Panel();
            this.btnRefresh = new CaldaZa.uc2Button();
            this.btnModify = new CaldaZa.uc2Button();
            this.btnNew = new CaldaZa.uc2Button();
            this.btnExport = new CaldaZa.uc2Button();
            this.btnImport = new CaldaZa.uc2Button();
            this.btnDelete = new CaldaZa.uc2Button();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.prbImport = new System.Windows.Forms.ProgressBar();
            this.pnlConfig.SuspendLayout();
            this.pnlParkingFee.SuspendLayout();
            this.pnlSystem.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudParkingLotSpace)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numDeleteEvents)).BeginInit();
            this.pnlBlacklist.SuspendLayout();
            this.pnlBlacklistMaintain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgwBlacklist)).BeginInit();
            this.pnlCameras.SuspendLayout();
            this.pnlCamerasMaintain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCameras)).BeginInit();
            this.pnlUsers.SuspendLayout();
            this.pnlUsersMaintain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.pnlSystemLog.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvLog)).BeginInit();
            this.pnlLicenceKey.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlConfig
            // 
            this.pnlConfig.BackgroundImage = global::AppStart.Properties.Resources.frm2Config;
            this.pnlConfig.Controls.Add(this.pnlParkingFee);
            this.pnlConfig.Controls.Add(this.pnlSystem);
            this.pnlConfig.Controls.Add(this.pnlBlacklist);
            this.pnlConfig.Controls.Add(this.pnlCameras);
            this.pnlConfig.Controls.Add(this.pnlUsers);
            this.pnlConfig.Controls.Add(this.pnlSystemLog);
            this.pnlConfig.Controls.Add(this.labParkingFee);
            this.pnlConfig.Controls.Add(this.labSystemLog);
            this.pnlConfig.Controls.Add(this.labLicenceKey);
            this.pnlConfig.Controls.Add(this.labSystem);
            this.pnlConfig.Controls.Add(this.labCameras);
            this.pnlConfig.Controls.Add(this.labBlacklist);
            this.pnlConfig.Controls.Add(this.labUsers);
            this.pnlConfig.Controls.Add(this.pnlLicenceKey);
            this.pnlConfig.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(39)))), ((int)(((byte)(46)))), ((int)(((byte)(65)))));
            this.pnlConfig.Location = new System.Drawing.Point(100, 80);
            this.pnlConfig.Name = "pnlConfig";
            this.pnlConfig.Size = new System.Drawing.Size(1471, 920);
            this.pnlConfig.TabIndex = 0;
            // 
            // pnlParkingFee
            // 
            this.pnlParkingFee.BackgroundImage = global::AppStart.Properties.Resources.pnlConfigParkingFee;
            this.pnlParkingFee.Controls.Add(this.txtParkingCycleLength1st);
            this.pnlParkingFee.Controls.Add(this.labParkingCycleLength1st);
            this.pnlParkingFee.Controls.Add(this.txtCostOfPeriod2nd);
            this.pnlParkingFee.Controls.Add(this.labCostOfPeriod2nd);
            this.pnlParkingFee.Controls.Add(this.lblFullCostForFreeTime);
            this.pnlParkingFee.Controls.Add(this.txtParkingCurrency);
            this.pnlParkingFee.Controls.Add(this.labCurrency);
            this.pnlParkingFee.Controls.Add(this.txtCostOfPeriod);
            this.pnlParkingFee.Controls.Add(this.labCostOfPeriod1st);
            this.pnlParkingFee.Controls.Add(this.txtParkingPeriod);
            this.pnlParkingFee.Controls.Add(this.labParkingPeriod);
            this.pnlParkingFee.Controls.Add(this.cbFullCostForFreeTime);
            this.pnlParkingFee.Location = new System.Drawing.Point(174, 61);
            this.pnlParkingFee.Name = "pnlParkingFee";
            this.pnlParkingFee.Size = new System.Drawing.Size(1454, 813);
            this.pnlParkingFee.TabIndex = 41;
            // 
            // txtParkingCycleLength1st
            // 
            this.txtParkingCycleLength1st._AllowedCharacters = ((System.Collections.Generic.List<char>)(resources.GetObject("txtParkingCycleLength1st._AllowedCharacters")));
            this.txtParkingCycleLength1st._DeniedCharacters = ((System.Collections.Generic.List<char>)(resources.GetObject("txtParkingCycleLength1st._DeniedCharacters")));
            this.txtParkingCycleLength1st._LettersAllowed = false;
            this.txtParkingCycleLength1st._MaxLength = 50;
            this.txtParkingCycleLength1st._NumbersAllowed = true;
            this.txtParkingCycleLength1st._SpecialsAllowed = false;
            this.txtParkingCycleLength1st.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(208)))), ((int)(((byte)(217)))));
            this.txtParkingCycleLength1st.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtParkingCycleLength1st.Font = new System.Drawing.Font("Century Gothic", 15F);
            this.txtParkingCycleLength1st.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(39)))), ((int)(((byte)(46)))), ((int)(((byte)(65)))));
            this.txtParkingCycleLength1st.Location = new System.Drawing.Point(551, 128);
            this.txtParkingCycleLength1st.Margin = new System.Windows.Forms.Padding(4);
            this.txtParkingCycleLength1st.MaxLength = 50;
            this.txtParkingCycleLength1st.Name = "txtParkingCycleLength1st";
            this.txtParkingCycleLength1st.Size = new System.Drawing.Size(94, 25);
            this.txtParkingCycleLength1st.TabIndex = 1;
            this.txtParkingCycleLength1st.Leave += new System.EventHandler(this.txtParkingCycleLength1st_Leave);
            // 
            // labParkingCycleLength1st
            // 
            this.labParkingCycleLength1st.BackColor = System.Drawing.Color.Transparent;
            this.labParkingCycleLength1st.Font = new System.Drawing.Font("Century Gothic", 15F);
            this.labParkingCycleLength1st.ForeColor = System.Drawing.Color.White;
            this.labParkingCycleLength1st.Location = new System.Drawing.Point(43, 128);
            this.labParkingCycleLength1st.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labParkingCycleLength1st.Name = "labParkingCycleLength1st";
            this.labParkingCycleLength1st.Size = new System.Drawing.Size(500, 22);
            this.labParkingCycleLength1st.TabIndex = 75;
            this.labParkingCycleLength1st.Text = "1ST PARKING CYCLE LENGTH (MIN):";
            this.labParkingCycleLength1st.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtCostOfPeriod2nd
            // 
            this.txtCostOfPeriod2nd._AllowedCharacters = ((System.Collections.Generic.List<char>)(resources.GetObject("txtCostOfPeriod2nd._AllowedCharacters")));
            this.txtCostOfPeriod2nd._DeniedCharacters = ((System.Collections.Generic.List<char>)(resources.GetObject("txtCostOfPeriod2nd._DeniedCharacters")));
            this.txtCostOfPeriod2nd._LettersAllowed = false;
            this.txtCostOfPeriod2nd._MaxLength = 50;
            this.txtCostOfPeriod2nd._NumbersAllowed = true;
            this.txtCostOfPeriod2nd._SpecialsAllowed = false;
            this.txtCostOfPeriod2nd.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(208)))), ((int)(((byte)(217)))));
            this.txtCostOfPeriod2nd.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtCostOfPeriod2nd.Font = new System.Drawing.Font("Century Gothic", 15F);
            this.txtCostOfPeriod2nd.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(39)))), ((int)(((byte)(46)))), ((int)(((byte)(65)))));
            this.txtCostOfPeriod2nd.Location = new System.Drawing.Point(551, 287);
            this.txtCostOfPeriod2nd.Margin = new System.Windows.Forms.Padding(4);
            this.txtCostOfPeriod2nd.MaxLength = 50;
            this.txtCostOfPeriod2nd.Name = "txtCostOfPeriod2nd";
            this.txtCostOfPeriod2nd.Size = new System.Drawing.Size(94, 25);
            this.txtCostOfPeriod2nd.TabIndex = 3;
            this.txtCostOfPeriod2nd.TextChanged += new System.EventHandler(this.txtCosts_TextChanged);
            this.txtCostOfPeriod2nd.Leave += new System.EventHandler(this.txtCostOfPeriods_Leave);
            // 
            // labCostOfPeriod2nd
            // 
            this.labCostOfPeriod2nd.BackColor = System.Drawing.Color.Transparent;
            this.labCostOfPeriod2nd.Font = new System.Drawing.Font("Century Gothic", 15F);
            this.labCostOfPeriod2nd.ForeColor = System.Drawing.Color.White;
            this.labCostOfPeriod2nd.Location = new System.Drawing.Point(43, 290);
            this.labCostOfPeriod2nd.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labCostOfPeriod2nd.Name = "labCostOfPeriod2nd";
            this.labCostOfPeriod2nd.Size = new System.Drawing.Size(500, 22);
            this.labCostOfPeriod2nd.TabIndex = 73;
            this.labCostOfPeriod2nd.Text = "2ND CYCLE, COST OF PERIOD:";
            this.labCostOfPeriod2nd.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblFullCostForFreeTime
            // 
            this.lblFullCostForFreeTime.BackColor = System.Drawing.Color.Transparent;
            this.lblFullCostForFreeTime.Font = new System.Drawing.Font("Century Gothic", 15F);
            this.lblFullCostForFreeTime.ForeColor = System.Drawing.Color.White;
            this.lblFullCostForFreeTime.Location = new System.Drawing.Point(57, 459);
            this.lblFullCostForFreeTime.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblFullCostForFreeTime.Name = "lblFullCostForFreeTime";
            this.lblFullCostForFreeTime.Size = new System.Drawing.Size(343, 22);
            this.lblFullCostForFreeTime.TabIndex = 69;
            this.lblFullCostForFreeTime.Text = "INCLUDE FREE PARKING TIME:";
            this.lblFullCostForFreeTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblFullCostForFreeTime.Visible = false;
            // 
            // txtParkingCurrency
            // 
            this.txtParkingCurrency._AllowedCharacters = ((System.Collections.Generic.List<char>)(resources.GetObject("txtParkingCurrency._AllowedCharacters")));
            this.txtParkingCurrency._DeniedCharacters = ((System.Collections.Generic.List<char>)(resources.GetObject("txtParkingCurrency._DeniedCharacters")));
            this.txtParkingCurrency._LettersAllowed = true;
            this.txtParkingCurrency._MaxLength = 50;
            this.txtParkingCurrency._NumbersAllowed = false;
            this.txtParkingCurrency._SpecialsAllowed = true;
            this.txtParkingCurrency.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(208)))), ((int)(((byte)(217)))));
            this.txtParkingCurrency.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtParkingCurrency.Font = new System.Drawing.Font("Century Gothic", 15F);
            this.txtParkingCurrency.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(39)))), ((int)(((byte)(46)))), ((int)(((byte)(65)))));
            this.txtParkingCurrency.Location = new System.Drawing.Point(551, 367);
            this.txtParkingCurrency.Margin = new System.Windows.Forms.Padding(4);
            this.txtParkingCurrency.MaxLength = 50;
            this.txtParkingCurrency.Name = "txtParkingCurrency";
            this.txtParkingCurrency.Size = new System.Drawing.Size(94, 25);
            this.txtParkingCurrency.TabIndex = 4;
            // 
            // labCurrency
            // 
            this.labCurrency.BackColor = System.Drawing.Color.Transparent;
            this.labCurrency.Font = new System.Drawing.Font("Century Gothic", 15F);
            this.labCurrency.ForeColor = System.Drawing.Color.White;
            this.labCurrency.Location = new System.Drawing.Point(43, 370);
            this.labCurrency.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labCurrency.Name = "labCurrency";
            this.labCurrency.Size = new System.Drawing.Size(500, 22);
            this.labCurrency.TabIndex = 68;
            this.labCurrency.Text = "CURRENCY:";
            this.labCurrency.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtCostOfPeriod
            // 
            this.txtCostOfPeriod._AllowedCharacters = ((System.Collections.Generic.List<char>)(resources.GetObject("txtCostOfPeriod._AllowedCharacters")));
            this.txtCostOfPeriod._DeniedCharacters = ((System.Collections.Generic.List<char>)(resources.GetObject("txtCostOfPeriod._DeniedCharacters")));
            this.txtCostOfPeriod._LettersAllowed = false;
            this.txtCostOfPeriod._MaxLength = 50;
            this.txtCostOfPeriod._NumbersAllowed = true;
            this.txtCostOfPeriod._SpecialsAllowed = false;
            this.txtCostOfPeriod.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(208)))), ((int)(((byte)(217)))));
            this.txtCostOfPeriod.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtCostOfPeriod.Font = new System.Drawing.Font("Century Gothic", 15F);
            this.txtCostOfPeriod.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(39)))), ((int)(((byte)(46)))), ((int)(((byte)(65)))));
            this.txtCostOfPeriod.Location = new System.Drawing.Point(551, 207);
            this.txtCostOfPeriod.Margin = new System.Windows.Forms.Padding(4);
            this.txtCostOfPeriod.MaxLength = 50;
            this.txtCostOfPeriod.Name = "txtCostOfPeriod";
            this.txtCostOfPeriod.Size = new System.Drawing.Size(94, 25);
            this.txtCostOfPeriod.TabIndex = 2;
            this.txtCostOfPeriod.TextChanged += new System.EventHandler(this.txtCosts_TextChanged);
            this.txtCostOfPeriod.Leave += new System.EventHandler(this.txtCostOfPeriods_Leave);
            // 
            // labCostOfPeriod1st
            // 
            this.labCostOfPeriod1st.BackColor = System.Drawing.Color.Transparent;
            this.labCostOfPeriod1st.Font = new System.Drawing.Font("Century Gothic", 15F);
            this.labCostOfPeriod1st.ForeColor = System.Drawing.Color.White;
            this.labCostOfPeriod1st.Location = new System.Drawing.Point(43, 210);
            this.labCostOfPeriod1st.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labCostOfPeriod1st.Name = "labCostOfPeriod1st";
            this.labCostOfPeriod1st.Size = new System.Drawing.Size(500, 22);
            this.labCostOfPeriod1st.TabIndex = 66;
            this.labCostOfPeriod1st.Text = "1ST CYCLE, COST OF PERIOD:";
            this.labCostOfPeriod1st.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtParkingPeriod
            // 
            this.txtParkingPeriod._AllowedCharacters = ((System.Collections.Generic.List<char>)(resources.GetObject("txtParkingPeriod._AllowedCharacters")));
            this.txtParkingPeriod._DeniedCharacters = ((System.Collections.Generic.List<char>)(resources.GetObject("txtParkingPeriod._DeniedCharacters")));
            this.txtParkingPeriod._LettersAllowed = false;
            this.txtParkingPeriod._MaxLength = 50;
            this.txtParkingPeriod._NumbersAllowed = true;
            this.txtParkingPeriod._SpecialsAllowed = false;
            this.txtParkingPeriod.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(208)))), ((int)(((byte)(217)))));
            this.txtParkingPeriod.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtParkingPeriod.Font = new System.Drawing.Font("Century Gothic", 15F);
            this.txtParkingPeriod.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(39)))), ((int)(((byte)(46)))), ((int)(((byte)(65)))));
            this.txtParkingPeriod.Location = new System.Drawing.Point(551, 48);
            this.txtParkingPeriod.Margin = new System.Windows.Forms.Padding(4);
            this.txtParkingPeriod.MaxLength = 50;
            this.txtParkingPeriod.Name = "txtParkingPeriod";
            this.txtParkingPeriod.Size = new System.Drawing.Size(94, 25);
            this.txtParkingPeriod.TabIndex = 0;
            this.txtParkingPeriod.Leave += new System.EventHandler(this.txtParkingPeriod_Leave);
            // 
            // labParkingPeriod
            // 
            this.labParkingPeriod.BackColor = System.Drawing.Color.Transparent;
            this.labParkingPeriod.Font = new System.Drawing.Font("Century Gothic", 15F);
            this.labParkingPeriod.ForeColor = System.Drawing.Color.White;
            this.labParkingPeriod.Location = new System.Drawing.Point(43, 49);
            this.labParkingPeriod.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labParkingPeriod.Name = "labParkingPeriod";
            this.labParkingPeriod.Size = new System.Drawing.Size(500, 22);
            this.labParkingPeriod.TabIndex = 64;
            this.labParkingPeriod.Text = "PARKING PERIOD (MIN):";
            this.labParkingPeriod.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbFullCostForFreeTime
            // 
            this.cbFullCostForFreeTime.AutoSize = true;
            this.cbFullCostForFreeTime.BackColor = System.Drawing.Color.Transparent;
            this.cbFullCostForFreeTime.Font = new System.Drawing.Font("Century Gothic", 15F);
            this.cbFullCostForFreeTime.ForeColor = System.Drawing.Color.White;
            this.cbFullCostForFreeTime.Location = new System.Drawing.Point(510, 464);
            this.cbFullCostForFreeTime.Name = "cbFullCostForFreeTime";
            this.cbFullCostForFreeTime.Size = new System.Drawing.Size(15, 14);
            this.cbFullCostForFreeTime.TabIndex = 4;
            this.cbFullCostForFreeTime.Tag = "*";
            this.cbFullCostForFreeTime.UseVisualStyleBackColor = false;
            this.cbFullCostForFreeTime.Visible = false;
            // 
            // pnlSystem
            // 
            this.pnlSystem.BackgroundImage = global::AppStart.Properties.Resources.pnlConfigSystem;
            this.pnlSystem.Controls.Add(this.labManualOpenWhenOutOfFreeParkingSpace);
            this.pnlSystem.Controls.Add(this.chkManualOpenWhenOutOfFreeParkingSpace);
            this.pnlSystem.Controls.Add(this.nudParkingLotSpace);
            this.pnlSystem.Controls.Add(this.labParkingLotSpace);
            this.pnlSystem.Controls.Add(this.labAntiPassback);
            this.pnlSystem.Controls.Add(this.chkEnableAntiPassback);
            this.pnlSystem.Controls.Add(this.progBar);
            this.pnlSystem.Controls.Add(this.labExportEncoding);
            this.pnlSystem.Controls.Add(this.labExportDelimiter);
            this.pnlSystem.Controls.Add(this.cmbExportEncoding);
            this.pnlSystem.Controls.Add(this.cmbExportDelimiter);
            this.pnlSystem.Controls.Add(this.cmbLanguage);
            this.pnlSystem.Controls.Add(this.btnImportLang);
            this.pnlSystem.Controls.Add(this.btnImageFolder);
            this.pnlSystem.Controls.Add(this.btnAuthWav);
            this.pnlSystem.Controls.Add(this.btnUnauthWav);
            this.pnlSystem.Controls.Add(this.btnBlacklistWav);
            this.pnlSystem.Controls.Add(this.pAuthColor);
            this.pnlSystem.Controls.Add(this.pUnauthColor);
            this.pnlSystem.Controls.Add(this.pBlacklistColor);
            this.pnlSystem.Controls.Add(this.numDeleteEvents);
            this.pnlSystem.Controls.Add(this.labDays);
            this.pnlSystem.Controls.Add(this.labDeleteEvents);
            this.pnlSystem.Controls.Add(this.lblGuiLang);
            this.pnlSystem.Controls.Add(this.label3);
            this.pnlSystem.Controls.Add(this.labImagePath);
            this.pnlSystem.Controls.Add(this.labUnauthColor);
            this.pnlSystem.Controls.Add(this.lblPath);
            this.pnlSystem.Controls.Add(this.labWavPath);
            this.pnlSystem.Controls.Add(this.tbBlacklistWav);
            this.pnlSystem.Controls.Add(this.tbImagePath);
            this.pnlSystem.Controls.Add(this.tbAuthWav);
            this.pnlSystem.Controls.Add(this.tbUnauthWav);
            this.pnlSystem.Location = new System.Drawing.Point(83, 71);
            this.pnlSystem.Name = "pnlSystem";
            this.pnlSystem.Size = new System.Drawing.Size(1454, 813);
            this.pnlSystem.TabIndex = 41;
            // 
            // labManualOpenWhenOutOfFreeParkingSpace
            // 
            this.labManualOpenWhenOutOfFreeParkingSpace.BackColor = System.Drawing.Color.Transparent;
            this.labManualOpenWhenOutOfFreeParkingSpace.Font = new System.Drawing.Font("Century Gothic", 15F);
            this.labManualOpenWhenOutOfFreeParkingSpace.ForeColor = System.Drawing.Color.White;
            this.labManualOpenWhenOutOfFreeParkingSpace.Location = new System.Drawing.Point(52, 754);
            this.labManualOpenWhenOutOfFreeParkingSpace.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labManualOpenWhenOutOfFreeParkingSpace.Name = "labManualOpenWhenOutOfFreeParkingSpace";
            this.labManualOpenWhenOutOfFreeParkingSpace.Size = new System.Drawing.Size(317, 51);
            this.labManualOpenWhenOutOfFreeParkingSpace.TabIndex = 93;
            this.labManualOpenWhenOutOfFreeParkingSpace.Text = "MANUAL OPEN WHEN OUT OF FREE PARKING SPACE:";
            // 
            // chkManualOpenWhenOutOfFreeParkingSpace
            // 
            this.chkManualOpenWhenOutOfFreeParkingSpace.AutoSize = true;
            this.chkManualOpenWhenOutOfFreeParkingSpace.BackColor = System.Drawing.Color.Transparent;
            this.chkManualOpenWhenOutOfFreeParkingSpace.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkManualOpenWhenOutOfFreeParkingSpace.Font = new System.Drawing.Font("Century Gothic", 15F);
            this.chkManualOpenWhenOutOfFreeParkingSpace.Location = new System.Drawing.Point(384, 759);
            this.chkManualOpenWhenOutOfFreeParkingSpace.Name = "chkManualOpenWhenOutOfFreeParkingSpace";
            this.chkManualOpenWhenOutOfFreeParkingSpace.Size = new System.Drawing.Size(15, 14);
            this.chkManualOpenWhenOutOfFreeParkingSpace.TabIndex = 92;
            this.chkManualOpenWhenOutOfFreeParkingSpace.UseVisualStyleBackColor = false;
            // 
            // nudParkingLotSpace
            // 
            this.nudParkingLotSpace.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(208)))), ((int)(((byte)(217)))));
            this.nudParkingLotSpace.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.nudParkingLotSpace.Font = new System.Drawing.Font("Century Gothic", 12F);
            this.nudParkingLotSpace.Location = new System.Drawing.Point(390, 689);
            this.nudParkingLotSpace.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.nudParkingLotSpace.Name = "nudParkingLotSpace";
            this.nudParkingLotSpace.Size = new System.Drawing.Size(145, 23);
            this.nudParkingLotSpace.TabIndex = 91;
            this.nudParkingLotSpace.Tag = "*";
            // 
            // labParkingLotSpace
            // 
            this.labParkingLotSpace.BackColor = System.Drawing.Color.Transparent;
            this.labParkingLotSpace.Font = new System.Drawing.Font("Century Gothic", 15F);
            this.labParkingLotSpace.ForeColor = System.Drawing.Color.White;
            this.labParkingLotSpace.Location = new System.Drawing.Point(52, 686);
            this.labParkingLotSpace.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labParkingLotSpace.Name = "labParkingLotSpace";
            this.labParkingLotSpace.Size = new System.Drawing.Size(317, 30);
            this.labParkingLotSpace.TabIndex = 90;
            this.labParkingLotSpace.Text = "PARKING LOT SPACE:";
            // 
            // labAntiPassback
            // 
            this.labAntiPassback.BackColor = System.Drawing.Color.Transparent;
            this.labAntiPassback.Font = new System.Drawing.Font("Century Gothic", 15F);
            this.labAntiPassback.ForeColor = System.Drawing.Color.White;
            this.labAntiPassback.Location = new System.Drawing.Point(55, 608);
            this.labAntiPassback.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labAntiPassback.Name = "labAntiPassback";
            this.labAntiPassback.Size = new System.Drawing.Size(317, 30);
            this.labAntiPassback.TabIndex = 89;
            this.labAntiPassback.Text = "ANTI-PASSBACK:";
            // 
            // chkEnableAntiPassback
            // 
            this.chkEnableAntiPassback.AutoSize = true;
            this.chkEnableAntiPassback.BackColor = System.Drawing.Color.Transparent;
            this.chkEnableAntiPassback.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkEnableAntiPassback.Font = new System.Drawing.Font("Century Gothic", 15F);
            this.chkEnableAntiPassback.Location = new System.Drawing.Point(384, 613);
            this.chkEnableAntiPassback.Name = "chkEnableAntiPassback";
            this.chkEnableAntiPassback.Size = new System.Drawing.Size(15, 14);
            this.chkEnableAntiPassback.TabIndex = 88;
            this.chkEnableAntiPassback.UseVisualStyleBackColor = false;
            // 
            // progBar
            // 
            this.progBar.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(204)))), ((int)(((byte)(0)))));
            this.progBar.Location = new System.Drawing.Point(994, 448);
            this.progBar.Name = "progBar";
            this.progBar.Size = new System.Drawing.Size(164, 23);
            this.progBar.TabIndex = 87;
            this.progBar.Value = 50;
            this.progBar.Visible = false;
            // 
            // labExportEncoding
            // 
            this.labExportEncoding.AutoSize = true;
            this.labExportEncoding.BackColor = System.Drawing.Color.Transparent;
            this.labExportEncoding.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.labExportEncoding.Location = new System.Drawing.Point(408, 643);
            this.labExportEncoding.Name = "labExportEncoding";
            this.labExportEncoding.Size = new System.Drawing.Size(135, 18);
            this.labExportEncoding.TabIndex = 85;
            this.labExportEncoding.Text = "Export encoding:";
            this.labExportEncoding.Visible = false;
            // 
            // labExportDelimiter
            // 
            this.labExportDelimiter.AutoSize = true;
            this.labExportDelimiter.BackColor = System.Drawing.Color.Transparent;
            this.labExportDelimiter.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.labExportDelimiter.Location = new System.Drawing.Point(408, 686);
            this.labExportDelimiter.Name = "labExportDelimiter";
            this.labExportDelimiter.Size = new System.Drawing.Size(131, 18);
            this.labExportDelimiter.TabIndex = 86;
            this.labExportDelimiter.Text = "Export delimiter:";
            this.labExportDelimiter.Visible = false;
            // 
            // cmbExportEncoding
            // 
            this.cmbExportEncoding.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbExportEncoding.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.cmbExportEncoding.FormattingEnabled = true;
            this.cmbExportEncoding.Location = new System.Drawing.Point(631, 640);
            this.cmbExportEncoding.Name = "cmbExportEncoding";
            this.cmbExportEncoding.Size = new System.Drawing.Size(105, 26);
            this.cmbExportEncoding.TabIndex = 83;
            this.cmbExportEncoding.Visible = false;
            // 
            // cmbExportDelimiter
            // 
            this.cmbExportDelimiter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbExportDelimiter.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.cmbExportDelimiter.FormattingEnabled = true;
            this.cmbExportDelimiter.Location = new System.Drawing.Point(631, 683);
            this.cmbExportDelimiter.Name = "cmbExportDelimiter";
            this.cmbExportDelimiter.Size = new System.Drawing.Size(105, 26);
            this.cmbExportDelimiter.TabIndex = 84;
            this.cmbExportDelimiter.Visible = false;
            // 
            // cmbLanguage
            // 
            this.cmbLanguage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbLanguage.Font = new System.Drawing.Font("Century Gothic", 15F);
            this.cmbLanguage.FormattingEnabled = true;
            this.cmbLanguage.Location = new System.Drawing.Point(385, 445);
            this.cmbLanguage.Name = "cmbLanguage";
            this.cmbLanguage.Size = new System.Drawing.Size(457, 31);
            this.cmbLanguage.TabIndex = 5;
            // 
            // btnImportLang
            // 
            this.btnImportLang.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(42)))), ((int)(((byte)(84)))), ((int)(((byte)(168)))));
            this.btnImportLang.CaptionPadding = 0;
            this.btnImportLang.DisabledImage = null;
            this.btnImportLang.ForeColor = System.Drawing.Color.White;
            this.btnImportLang.Location = new System.Drawing.Point(878, 445);
            this.btnImportLang.Name = "btnImportLang";
            this.btnImportLang.Size = new System.Drawing.Size(92, 30);
            this.btnImportLang.TabIndex = 6;
            this.btnImportLang.TabStop = false;
            this.btnImportLang.Click += new System.EventHandler(this.btnImportLang_Click);
            // 
            // btnImageFolder
            // 
            this.btnImageFolder.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(165)))), ((int)(((byte)(166)))), ((int)(((byte)(255)))));
            this.btnImageFolder.CaptionPadding = 0;
            this.btnImageFolder.DisabledImage = null;
            this.btnImageFolder.ForeColor = System.Drawing.Color.White;
            this.btnImageFolder.Location = new System.Drawing.Point(878, 368);
            this.btnImageFolder.Name = "btnImageFolder";
            this.btnImageFolder.Size = new System.Drawing.Size(92, 30);
            this.btnImageFolder.TabIndex = 3;
            this.btnImageFolder.TabStop = false;
            this.btnImageFolder.Click += new System.EventHandler(this.btnImageFolder_Click);
            // 
            // btnAuthWav
            // 
            this.btnAuthWav.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(165)))), ((int)(((byte)(166)))), ((int)(((byte)(255)))));
            this.btnAuthWav.CaptionPadding = 0;
            this.btnAuthWav.DisabledImage = null;
            this.btnAuthWav.ForeColor = System.Drawing.Color.White;
            this.btnAuthWav.Location = new System.Drawing.Point(878, 287);
            this.btnAuthWav.Name = "btnAuthWav";
            this.btnAuthWav.Size = new System.Drawing.Size(92, 30);
            this.btnAuthWav.TabIndex = 2;
            this.btnAuthWav.TabStop = false;
            this.btnAuthWav.Click += new System.EventHandler(this.btnAuthWav_Click);
            // 
            // btnUnauthWav
            // 
            this.btnUnauthWav.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(165)))), ((int)(((byte)(166)))), ((int)(((byte)(255)))));
            this.btnUnauthWav.CaptionPadding = 0;
            this.btnUnauthWav.DisabledImage = null;
            this.btnUnauthWav.ForeColor = System.Drawing.Color.White;
            this.btnUnauthWav.Location = new System.Drawing.Point(878, 205);
            this.btnUnauthWav.Name = "btnUnauthWav";
            this.btnUnauthWav.Size = new System.Drawing.Size(92, 30);
            this.btnUnauthWav.TabIndex = 1;
            this.btnUnauthWav.TabStop = false;
            this.btnUnauthWav.Click += new System.EventHandler(this.btnUnauthWav_Click);
            // 
            // btnBlacklistWav
            // 
            this.btnBlacklistWav.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(165)))), ((int)(((byte)(166)))), ((int)(((byte)(255)))));
            this.btnBlacklistWav.CaptionPadding = 0;
            this.btnBlacklistWav.DisabledImage = null;
            this.btnBlacklistWav.ForeColor = System.Drawing.Color.White;
            this.btnBlacklistWav.Location = new System.Drawing.Point(878, 126);
            this.btnBlacklistWav.Name = "btnBlacklistWav";
            this.btnBlacklistWav.Size = new System.Drawing.Size(92, 30);
            this.btnBlacklistWav.TabIndex = 0;
            this.btnBlacklistWav.TabStop = false;
            this.btnBlacklistWav.Click += new System.EventHandler(this.btnBlacklistWav_Click);
            // 
            // pAuthColor
            // 
            this.pAuthColor.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.pAuthColor.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pAuthColor.Location = new System.Drawing.Point(343, 290);
            this.pAuthColor.Name = "pAuthColor";
            this.pAuthColor.Size = new System.Drawing.Size(26, 26);
            this.pAuthColor.TabIndex = 80;
            this.pAuthColor.Visible = false;
            // 
            // pUnauthColor
            // 
            this.pUnauthColor.BackColor = System.Drawing.Color.Yellow;
            this.pUnauthColor.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pUnauthColor.Location = new System.Drawing.Point(343, 208);
            this.pUnauthColor.Name = "pUnauthColor";
            this.pUnauthColor.Size = new System.Drawing.Size(26, 26);
            this.pUnauthColor.TabIndex = 79;
            this.pUnauthColor.Visible = false;
            // 
            // pBlacklistColor
            // 
            this.pBlacklistColor.BackColor = System.Drawing.Color.Red;
            this.pBlacklistColor.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pBlacklistColor.Location = new System.Drawing.Point(343, 128);
            this.pBlacklistColor.Name = "pBlacklistColor";
            this.pBlacklistColor.Size = new System.Drawing.Size(26, 26);
            this.pBlacklistColor.TabIndex = 78;
            this.pBlacklistColor.Visible = false;
            // 
            // numDeleteEvents
            // 
            this.numDeleteEvents.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(208)))), ((int)(((byte)(217)))));
            this.numDeleteEvents.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.numDeleteEvents.Font = new System.Drawing.Font("Century Gothic", 12F);
            this.numDeleteEvents.Location = new System.Drawing.Point(390, 529);
            this.numDeleteEvents.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.numDeleteEvents.Name = "numDeleteEvents";
            this.numDeleteEvents.Size = new System.Drawing.Size(145, 23);
            this.numDeleteEvents.TabIndex = 7;
            this.numDeleteEvents.Tag = "*";
            // 
            // labDays
            // 
            this.labDays.BackColor = System.Drawing.Color.Transparent;
            this.labDays.Font = new System.Drawing.Font("Century Gothic", 15F);
            this.labDays.ForeColor = System.Drawing.Color.White;
            this.labDays.Location = new System.Drawing.Point(555, 529);
            this.labDays.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labDays.Name = "labDays";
            this.labDays.Size = new System.Drawing.Size(171, 22);
            this.labDays.TabIndex = 74;
            this.labDays.Text = "DAYS";
            this.labDays.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labDeleteEvents
            // 
            this.labDeleteEvents.BackColor = System.Drawing.Color.Transparent;
            this.labDeleteEvents.Font = new System.Drawing.Font("Century Gothic", 15F);
            this.labDeleteEvents.ForeColor = System.Drawing.Color.White;
            this.labDeleteEvents.Location = new System.Drawing.Point(51, 530);
            this.labDeleteEvents.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labDeleteEvents.Name = "labDeleteEvents";
            this.labDeleteEvents.Size = new System.Drawing.Size(317, 72);
            this.labDeleteEvents.TabIndex = 74;
            this.labDeleteEvents.Text = "DELETE EVENTS AFTER:";
            // 
            // lblGuiLang
            // 
            this.lblGuiLang.BackColor = System.Drawing.Color.Transparent;
            this.lblGuiLang.Font = new System.Drawing.Font("Century Gothic", 15F);
            this.lblGuiLang.ForeColor = System.Drawing.Color.White;
            this.lblGuiLang.Location = new System.Drawing.Point(51, 448);
            this.lblGuiLang.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblGuiLang.Name = "lblGuiLang";
            this.lblGuiLang.Size = new System.Drawing.Size(276, 22);
            this.lblGuiLang.TabIndex = 74;
            this.lblGuiLang.Text = "GUI LANGUAGE:";
            this.lblGuiLang.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Font = new System.Drawing.Font("Century Gothic", 15F);
            this.label3.ForeColor = System.Drawing.Color.White;
            this.label3.Location = new System.Drawing.Point(51, 290);
            this.label3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(276, 22);
            this.label3.TabIndex = 74;
            this.label3.Text = "AUTHORIZED CAR:";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labImagePath
            // 
            this.labImagePath.BackColor = System.Drawing.Color.Transparent;
            this.labImagePath.Font = new System.Drawing.Font("Century Gothic", 15F);
            this.labImagePath.ForeColor = System.Drawing.Color.White;
            this.labImagePath.Location = new System.Drawing.Point(51, 370);
            this.labImagePath.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labImagePath.Name = "labImagePath";
            this.labImagePath.Size = new System.Drawing.Size(276, 22);
            this.labImagePath.TabIndex = 75;
            this.labImagePath.Text = "IMAGE PATH:";
            this.labImagePath.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labUnauthColor
            // 
            this.labUnauthColor.BackColor = System.Drawing.Color.Transparent;
            this.labUnauthColor.Font = new System.Drawing.Font("Century Gothic", 15F);
            this.labUnauthColor.ForeColor = System.Drawing.Color.White;
            this.labUnauthColor.Location = new System.Drawing.Point(51, 209);
            this.labUnauthColor.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labUnauthColor.Name = "labUnauthColor";
            this.labUnauthColor.Size = new System.Drawing.Size(276, 22);
            this.labUnauthColor.TabIndex = 75;
            this.labUnauthColor.Text = "UNAUTHORIZED CAR:";
            this.labUnauthColor.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblPath
            // 
            this.lblPath.BackColor = System.Drawing.Color.Transparent;
            this.lblPath.Font = new System.Drawing.Font("Century Gothic", 15F);
            this.lblPath.ForeColor = System.Drawing.Color.White;
            this.lblPath.Location = new System.Drawing.Point(47, 50);
            this.lblPath.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblPath.Name = "lblPath";
            this.lblPath.Size = new System.Drawing.Size(1039, 22);
            this.lblPath.TabIndex = 76;
            this.lblPath.Text = "PATH OF SOUND FILES:";
            this.lblPath.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labWavPath
            // 
            this.labWavPath.BackColor = System.Drawing.Color.Transparent;
            this.labWavPath.Font = new System.Drawing.Font("Century Gothic", 15F);
            this.labWavPath.ForeColor = System.Drawing.Color.White;
            this.labWavPath.Location = new System.Drawing.Point(51, 129);
            this.labWavPath.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labWavPath.Name = "labWavPath";
            this.labWavPath.Size = new System.Drawing.Size(276, 22);
            this.labWavPath.TabIndex = 76;
            this.labWavPath.Text = "BLACKLIST HIT:";
            this.labWavPath.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbBlacklistWav
            // 
            this.tbBlacklistWav._AllowedCharacters = ((System.Collections.Generic.List<char>)(resources.GetObject("tbBlacklistWav._AllowedCharacters")));
            this.tbBlacklistWav._DeniedCharacters = ((System.Collections.Generic.List<char>)(resources.GetObject("tbBlacklistWav._DeniedCharacters")));
            this.tbBlacklistWav._LettersAllowed = true;
            this.tbBlacklistWav._MaxLength = 50;
            this.tbBlacklistWav._NumbersAllowed = true;
            this.tbBlacklistWav._SpecialsAllowed = false;
            this.tbBlacklistWav.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(208)))), ((int)(((byte)(217)))));
            this.tbBlacklistWav.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbBlacklistWav.Font = new System.Drawing.Font("Century Gothic", 15F);
            this.tbBlacklistWav.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(39)))), ((int)(((byte)(46)))), ((int)(((byte)(65)))));
            this.tbBlacklistWav.Location = new System.Drawing.Point(389, 129);
            this.tbBlacklistWav.Margin = new System.Windows.Forms.Padding(4);
            this.tbBlacklistWav.MaxLength = 50;
            this.tbBlacklistWav.Name = "tbBlacklistWav";
            this.tbBlacklistWav.ReadOnly = true;
            this.tbBlacklistWav.Size = new System.Drawing.Size(448, 25);
            this.tbBlacklistWav.TabIndex = 0;
            // 
            // tbImagePath
            // 
            this.tbImagePath._AllowedCharacters = ((System.Collections.Generic.List<char>)(resources.GetObject("tbImagePath._AllowedCharacters")));
            this.tbImagePath._DeniedCharacters = ((System.Collections.Generic.List<char>)(resources.GetObject("tbImagePath._DeniedCharacters")));
            this.tbImagePath._LettersAllowed = true;
            this.tbImagePath._MaxLength = 50;
            this.tbImagePath._NumbersAllowed = true;
            this.tbImagePath._SpecialsAllowed = false;
            this.tbImagePath.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(208)))), ((int)(((byte)(217)))));
            this.tbImagePath.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbImagePath.Font = new System.Drawing.Font("Century Gothic", 15F);
            this.tbImagePath.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(39)))), ((int)(((byte)(46)))), ((int)(((byte)(65)))));
            this.tbImagePath.Location = new System.Drawing.Point(389, 370);
            this.tbImagePath.Margin = new System.Windows.Forms.Padding(4);
            this.tbImagePath.MaxLength = 50;
            this.tbImagePath.Name = "tbImagePath";
            this.tbImagePath.ReadOnly = true;
            this.tbImagePath.Size = new System.Drawing.Size(448, 25);
            this.tbImagePath.TabIndex = 72;
            // 
            // tbAuthWav
            // 
            this.tbAuthWav._AllowedCharacters = ((System.Collections.Generic.List<char>)(resources.GetObject("tbAuthWav._AllowedCharacters")));
            this.tbAuthWav._DeniedCharacters = ((System.Collections.Generic.List<char>)(resources.GetObject("tbAuthWav._DeniedCharacters")));
            this.tbAuthWav._LettersAllowed = true;
            this.tbAuthWav._MaxLength = 50;
            this.tbAuthWav._NumbersAllowed = true;
            this.tbAuthWav._SpecialsAllowed = false;
            this.tbAuthWav.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(208)))), ((int)(((byte)(217)))));
            this.tbAuthWav.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbAuthWav.Font = new System.Drawing.Font("Century Gothic", 15F);
            this.tbAuthWav.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(39)))), ((int)(((byte)(46)))), ((int)(((byte)(65)))));
            this.tbAuthWav.Location = new System.Drawing.Point(389, 290);
            this.tbAuthWav.Margin = new System.Windows.Forms.Padding(4);
            this.tbAuthWav.MaxLength = 50;
            this.tbAuthWav.Name = "tbAuthWav";
            this.tbAuthWav.ReadOnly = true;
            this.tbAuthWav.Size = new System.Drawing.Size(448, 25);
            this.tbAuthWav.TabIndex = 72;
            // 
            // tbUnauthWav
            // 
            this.tbUnauthWav._AllowedCharacters = ((System.Collections.Generic.List<char>)(resources.GetObject("tbUnauthWav._AllowedCharacters")));
            this.tbUnauthWav._DeniedCharacters = ((System.Collections.Generic.List<char>)(resources.GetObject("tbUnauthWav._DeniedCharacters")));
            this.tbUnauthWav._LettersAllowed = true;
            this.tbUnauthWav._MaxLength = 50;
            this.tbUnauthWav._NumbersAllowed = true;
            this.tbUnauthWav._SpecialsAllowed = false;
            this.tbUnauthWav.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(208)))), ((int)(((byte)(217)))));
            this.tbUnauthWav.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbUnauthWav.Font = new System.Drawing.Font("Century Gothic", 15F);
            this.tbUnauthWav.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(39)))), ((int)(((byte)(46)))), ((int)(((byte)(65)))));
            this.tbUnauthWav.Location = new System.Drawing.Point(389, 209);
            this.tbUnauthWav.Margin = new System.Windows.Forms.Padding(4);
            this.tbUnauthWav.MaxLength = 50;
            this.tbUnauthWav.Name = "tbUnauthWav";
            this.tbUnauthWav.ReadOnly = true;
            this.tbUnauthWav.Size = new System.Drawing.Size(448, 25);
            this.tbUnauthWav.TabIndex = 72;
            // 
            // pnlBlacklist
            // 
            this.pnlBlacklist.BackgroundImage = global::AppStart.Properties.Resources.pnlConfigBlacklist;
            this.pnlBlacklist.Controls.Add(this.labFilters);
            this.pnlBlacklist.Controls.Add(this.pnlBlacklistMaintain);
            this.pnlBlacklist.Controls.Add(this.tbOwnerFilter);
            this.pnlBlacklist.Controls.Add(this.dtpToTime);
            this.pnlBlacklist.Controls.Add(this.cbOwnerFilter);
            this.pnlBlacklist.Controls.Add(this.dtpToDate);
            this.pnlBlacklist.Controls.Add(this.dtpFromTime);
            this.pnlBlacklist.Controls.Add(this.dtpFromDate);
            this.pnlBlacklist.Controls.Add(this.cbToFilter);
            this.pnlBlacklist.Controls.Add(this.cbFromFilter);
            this.pnlBlacklist.Controls.Add(this.cbPlateFilter);
            this.pnlBlacklist.Controls.Add(this.tbPlateFilter);
            this.pnlBlacklist.Controls.Add(this.dgwBlacklist);
            this.pnlBlacklist.Controls.Add(this.lblTotal);
            this.pnlBlacklist.Controls.Add(this.lblRowCount);
            this.pnlBlacklist.Location = new System.Drawing.Point(32, 78);
            this.pnlBlacklist.Name = "pnlBlacklist";
            this.pnlBlacklist.Size = new System.Drawing.Size(1454, 813);
            this.pnlBlacklist.TabIndex = 41;
            // 
            // labFilters
            // 
            this.labFilters.AutoSize = true;
            this.labFilters.BackColor = System.Drawing.Color.Transparent;
            this.labFilters.Font = new System.Drawing.Font("Century Gothic", 15F);
            this.labFilters.ForeColor = System.Drawing.Color.White;
            this.labFilters.Location = new System.Drawing.Point(33, 13);
            this.labFilters.Name = "labFilters";
            this.labFilters.Size = new System.Drawing.Size(80, 23);
            this.labFilters.TabIndex = 67;
            this.labFilters.Text = "FILTERS:";
            // 
            // pnlBlacklistMaintain
            // 
            this.pnlBlacklistMaintain.BackgroundImage = global::AppStart.Properties.Resources.pnlConfigBlacklistMaintain;
            this.pnlBlacklistMaintain.Controls.Add(this.lbBLCarColor);
            this.pnlBlacklistMaintain.Controls.Add(this.lbBLCarType);
            this.pnlBlacklistMaintain.Controls.Add(this.lbBLName);
            this.pnlBlacklistMaintain.Controls.Add(this.lbNote);
            this.pnlBlacklistMaintain.Controls.Add(this.lbBanReason);
            this.pnlBlacklistMaintain.Controls.Add(this.lbBanDate);
            this.pnlBlacklistMaintain.Controls.Add(this.lbBLPlate);
            this.pnlBlacklistMaintain.Controls.Add(this.tbBLCarType);
            this.pnlBlacklistMaintain.Controls.Add(this.tbBLCarColor);
            this.pnlBlacklistMaintain.Controls.Add(this.tbNote);
            this.pnlBlacklistMaintain.Controls.Add(this.tbBanReason);
            this.pnlBlacklistMaintain.Controls.Add(this.tbBLPlate);
            this.pnlBlacklistMaintain.Controls.Add(this.tbBLName);
            this.pnlBlacklistMaintain.Controls.Add(this.dtpBanDatetime);
            this.pnlBlacklistMaintain.Controls.Add(this.dtpBanDatedate);
            this.pnlBlacklistMaintain.Location = new System.Drawing.Point(0, 482);
            this.pnlBlacklistMaintain.Name = "pnlBlacklistMaintain";
            this.pnlBlacklistMaintain.Size = new System.Drawing.Size(1454, 331);
            this.pnlBlacklistMaintain.TabIndex = 1;
            this.pnlBlacklistMaintain.Visible = false;
            // 
            // lbBLCarColor
            // 
            this.lbBLCarColor.BackColor = System.Drawing.Color.Transparent;
            this.lbBLCarColor.Font = new System.Drawing.Font("Century Gothic", 15F);
            this.lbBLCarColor.ForeColor = System.Drawing.Color.White;
            this.lbBLCarColor.Location = new System.Drawing.Point(69, 286);
            this.lbBLCarColor.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbBLCarColor.Name = "lbBLCarColor";
            this.lbBLCarColor.Size = new System.Drawing.Size(194, 22);
            this.lbBLCarColor.TabIndex = 79;
            this.lbBLCarColor.Text = "CAR COLOR:";
            this.lbBLCarColor.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbBLCarType
            // 
            this.lbBLCarType.BackColor = System.Drawing.Color.Transparent;
            this.lbBLCarType.Font = new System.Drawing.Font("Century Gothic", 15F);
            this.lbBLCarType.ForeColor = System.Drawing.Color.White;
            this.lbBLCarType.Location = new System.Drawing.Point(61, 206);
            this.lbBLCarType.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbBLCarType.Name = "lbBLCarType";
            this.lbBLCarType.Size = new System.Drawing.Size(202, 22);
            this.lbBLCarType.TabIndex = 79;
            this.lbBLCarType.Text = "TYPE OF VEHICLE:";
            this.lbBLCarType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbBLName
            // 
            this.lbBLName.BackColor = System.Drawing.Color.Transparent;
            this.lbBLName.Font = new System.Drawing.Font("Century Gothic", 15F);
            this.lbBLName.ForeColor = System.Drawing.Color.White;
            this.lbBLName.Location = new System.Drawing.Point(69, 125);
            this.lbBLName.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbBLName.Name = "lbBLName";
            this.lbBLName.Size = new System.Drawing.Size(194, 22);
            this.lbBLName.TabIndex = 80;
            this.lbBLName.Text = "NAME:";
            this.lbBLName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbNote
            // 
            this.lbNote.BackColor = System.Drawing.Color.Transparent;
            this.lbNote.Font = new System.Drawing.Font("Century Gothic", 15F);
            this.lbNote.ForeColor = System.Drawing.Color.White;
            this.lbNote.Location = new System.Drawing.Point(712, 205);
            this.lbNote.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbNote.Name = "lbNote";
            this.lbNote.Size = new System.Drawing.Size(273, 22);
            this.lbNote.TabIndex = 78;
            this.lbNote.Text = "NOTE:";
            this.lbNote.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbBanReason
            // 
            this.lbBanReason.BackColor = System.Drawing.Color.Transparent;
            this.lbBanReason.Font = new System.Drawing.Font("Century Gothic", 15F);
            this.lbBanReason.ForeColor = System.Drawing.Color.White;
            this.lbBanReason.Location = new System.Drawing.Point(712, 126);
            this.lbBanReason.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbBanReason.Name = "lbBanReason";
            this.lbBanReason.Size = new System.Drawing.Size(273, 22);
            this.lbBanReason.TabIndex = 78;
            this.lbBanReason.Text = "REASON OF BAN:";
            this.lbBanReason.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbBanDate
            // 
            this.lbBanDate.BackColor = System.Drawing.Color.Transparent;
            this.lbBanDate.Font = new System.Drawing.Font("Century Gothic", 15F);
            this.lbBanDate.ForeColor = System.Drawing.Color.White;
            this.lbBanDate.Location = new System.Drawing.Point(712, 47);
            this.lbBanDate.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbBanDate.Name = "lbBanDate";
            this.lbBanDate.Size = new System.Drawing.Size(269, 22);
            this.lbBanDate.TabIndex = 76;
            this.lbBanDate.Text = "DATE OF BAN:";
            this.lbBanDate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbBLPlate
            // 
            this.lbBLPlate.BackColor = System.Drawing.Color.Transparent;
            this.lbBLPlate.Font = new System.Drawing.Font("Century Gothic", 15F);
            this.lbBLPlate.ForeColor = System.Drawing.Color.White;
            this.lbBLPlate.Location = new System.Drawing.Point(69, 49);
            this.lbBLPlate.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbBLPlate.Name = "lbBLPlate";
            this.lbBLPlate.Size = new System.Drawing.Size(194, 22);
            this.lbBLPlate.TabIndex = 77;
            this.lbBLPlate.Text = "PLATE:";
            this.lbBLPlate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbBLCarType
            // 
            this.tbBLCarType._AllowedCharacters = ((System.Collections.Generic.List<char>)(resources.GetObject("tbBLCarType._AllowedCharacters")));
            this.tbBLCarType._DeniedCharacters = ((System.Collections.Generic.List<char>)(resources.GetObject("tbBLCarType._DeniedCharacters")));
            this.tbBLCarType._LettersAllowed = true;
            this.tbBLCarType._MaxLength = 50;
            this.tbBLCarType._NumbersAllowed = true;
            this.tbBLCarType._SpecialsAllowed = true;
            this.tbBLCarType.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(208)))), ((int)(((byte)(217)))));
            this.tbBLCarType.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbBLCarType.Font = new System.Drawing.Font("Century Gothic", 15F);
            this.tbBLCarType.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(39)))), ((int)(((byte)(46)))), ((int)(((byte)(65)))));
            this.tbBLCarType.Location = new System.Drawing.Point(285, 206);
            this.tbBLCarType.Margin = new System.Windows.Forms.Padding(4);
            this.tbBLCarType.MaxLength = 50;
            this.tbBLCarType.Name = "tbBLCarType";
            this.tbBLCarType.Size = new System.Drawing.Size(347, 25);
            this.tbBLCarType.TabIndex = 2;
            // 
            // tbBLCarColor
            // 
            this.tbBLCarColor._AllowedCharacters = ((System.Collections.Generic.List<char>)(resources.GetObject("tbBLCarColor._AllowedCharacters")));
            this.tbBLCarColor._DeniedCharacters = ((System.Collections.Generic.List<char>)(resources.GetObject("tbBLCarColor._DeniedCharacters")));
            this.tbBLCarColor._LettersAllowed = true;
            this.tbBLCarColor._MaxLength = 50;
            this.tbBLCarColor._NumbersAllowed = true;
            this.tbBLCarColor._SpecialsAllowed = false;
            this.tbBLCarColor.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(208)))), ((int)(((byte)(217)))));
            this.tbBLCarColor.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbBLCarColor.Font = new System.Drawing.Font("Century Gothic", 15F);
            this.tbBLCarColor.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(39)))), ((int)(((byte)(46)))), ((int)(((byte)(65)))));
            this.tbBLCarColor.Location = new System.Drawing.Point(285, 286);
            this.tbBLCarColor.Margin = new System.Windows.Forms.Padding(4);
            this.tbBLCarColor.MaxLength = 50;
            this.tbBLCarColor.Name = "tbBLCarColor";
            this.tbBLCarColor.Size = new System.Drawing.Size(347, 25);
            this.tbBLCarColor.TabIndex = 3;
            // 
            // tbNote
            // 
            this.tbNote._AllowedCharacters = ((System.Collections.Generic.List<char>)(resources.GetObject("tbNote._AllowedCharacters")));
            this.tbNote._DeniedCharacters = ((System.Collections.Generic.List<char>)(resources.GetObject("tbNote._DeniedCharacters")));
            this.tbNote._LettersAllowed = true;
            this.tbNote._MaxLength = 50;
            this.tbNote._NumbersAllowed = true;
            this.tbNote._SpecialsAllowed = true;
            this.tbNote.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(208)))), ((int)(((byte)(217)))));
            this.tbNote.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbNote.Font = new System.Drawing.Font("Century Gothic", 15F);
            this.tbNote.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(39)))), ((int)(((byte)(46)))), ((int)(((byte)(65)))));
            this.tbNote.Location = new System.Drawing.Point(1000, 205);
            this.tbNote.Margin = new System.Windows.Forms.Padding(4);
            this.tbNote.MaxLength = 50;
            this.tbNote.Name = "tbNote";
            this.tbNote.Size = new System.Drawing.Size(275, 25);
            this.tbNote.TabIndex = 7;
            // 
            // tbBanReason
            // 
            this.tbBanReason._AllowedCharacters = ((System.Collections.Generic.List<char>)(resources.GetObject("tbBanReason._AllowedCharacters")));
            this.tbBanReason._DeniedCharacters = ((System.Collections.Generic.List<char>)(resources.GetObject("tbBanReason._DeniedCharacters")));
            this.tbBanReason._LettersAllowed = true;
            this.tbBanReason._MaxLength = 50;
            this.tbBanReason._NumbersAllowed = true;
            this.tbBanReason._SpecialsAllowed = true;
            this.tbBanReason.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(208)))), ((int)(((byte)(217)))));
            this.tbBanReason.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbBanReason.Font = new System.Drawing.Font("Century Gothic", 15F);
            this.tbBanReason.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(39)))), ((int)(((byte)(46)))), ((int)(((byte)(65)))));
            this.tbBanReason.Location = new System.Drawing.Point(1000, 125);
            this.tbBanReason.Margin = new System.Windows.Forms.Padding(4);
            this.tbBanReason.MaxLength = 50;
            this.tbBanReason.Name = "tbBanReason";
            this.tbBanReason.Size = new System.Drawing.Size(275, 25);
            this.tbBanReason.TabIndex = 6;
            // 
            // tbBLPlate
            // 
            this.tbBLPlate._AllowedCharacters = ((System.Collections.Generic.List<char>)(resources.GetObject("tbBLPlate._AllowedCharacters")));
            this.tbBLPlate._DeniedCharacters = ((System.Collections.Generic.List<char>)(resources.GetObject("tbBLPlate._DeniedCharacters")));
            this.tbBLPlate._LettersAllowed = true;
            this.tbBLPlate._MaxLength = 50;
            this.tbBLPlate._NumbersAllowed = true;
            this.tbBLPlate._SpecialsAllowed = false;
            this.tbBLPlate.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(208)))), ((int)(((byte)(217)))));
            this.tbBLPlate.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbBLPlate.Font = new System.Drawing.Font("Century Gothic", 15F);
            this.tbBLPlate.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(39)))), ((int)(((byte)(46)))), ((int)(((byte)(65)))));
            this.tbBLPlate.Location = new System.Drawing.Point(285, 46);
            this.tbBLPlate.Margin = new System.Windows.Forms.Padding(4);
            this.tbBLPlate.MaxLength = 50;
            this.tbBLPlate.Name = "tbBLPlate";
            this.tbBLPlate.Size = new System.Drawing.Size(347, 25);
            this.tbBLPlate.TabIndex = 0;
            this.tbBLPlate.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbBLPlate_KeyPress);
            // 
            // tbBLName
            // 
            this.tbBLName._AllowedCharacters = ((System.Collections.Generic.List<char>)(resources.GetObject("tbBLName._AllowedCharacters")));
            this.tbBLName._DeniedCharacters = ((System.Collections.Generic.List<char>)(resources.GetObject("tbBLName._DeniedCharacters")));
            this.tbBLName._LettersAllowed = true;
            this.tbBLName._MaxLength = 50;
            this.tbBLName._NumbersAllowed = true;
            this.tbBLName._SpecialsAllowed = true;
            this.tbBLName.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(208)))), ((int)(((byte)(217)))));
            this.tbBLName.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbBLName.Font = new System.Drawing.Font("Century Gothic", 15F);
            this.tbBLName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(39)))), ((int)(((byte)(46)))), ((int)(((byte)(65)))));
            this.tbBLName.Location = new System.Drawing.Point(285, 126);
            this.tbBLName.Margin = new System.Windows.Forms.Padding(4);
            this.tbBLName.MaxLength = 50;
            this.tbBLName.Name = "tbBLName";
            this.tbBLName.Size = new System.Drawing.Size(347, 25);
            this.tbBLName.TabIndex = 1;
            // 
            // dtpBanDatetime
            // 
            this.dtpBanDatetime.CalendarFont = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.dtpBanDatetime.CustomFormat = "HH:mm";
            this.dtpBanDatetime.Font = new System.Drawing.Font("Century Gothic", 12F);
            this.dtpBanDatetime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpBanDatetime.Location = new System.Drawing.Point(1187, 44);
            this.dtpBanDatetime.Name = "dtpBanDatetime";
            this.dtpBanDatetime.ShowUpDown = true;
            this.dtpBanDatetime.Size = new System.Drawing.Size(92, 27);
            this.dtpBanDatetime.TabIndex = 5;
            // 
            // dtpBanDatedate
            // 
            this.dtpBanDatedate.CalendarFont = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.dtpBanDatedate.CustomFormat = "yyyy.MM.dd.";
            this.dtpBanDatedate.Font = new System.Drawing.Font("Century Gothic", 12F);
            this.dtpBanDatedate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpBanDatedate.Location = new System.Drawing.Point(998, 44);
            this.dtpBanDatedate.Name = "dtpBanDatedate";
            this.dtpBanDatedate.Size = new System.Drawing.Size(172, 27);
            this.dtpBanDatedate.TabIndex = 4;
            // 
            // tbOwnerFilter
            // 
            this.tbOwnerFilter._AllowedCharacters = ((System.Collections.Generic.List<char>)(resources.GetObject("tbOwnerFilter._AllowedCharacters")));
            this.tbOwnerFilter._DeniedCharacters = ((System.Collections.Generic.List<char>)(resources.GetObject("tbOwnerFilter._DeniedCharacters")));
            this.tbOwnerFilter._LettersAllowed = true;
            this.tbOwnerFilter._MaxLength = 50;
            this.tbOwnerFilter._NumbersAllowed = true;
            this.tbOwnerFilter._SpecialsAllowed = true;
            this.tbOwnerFilter.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(208)))), ((int)(((byte)(217)))));
            this.tbOwnerFilter.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbOwnerFilter.Font = new System.Drawing.Font("Century Gothic", 15F);
            this.tbOwnerFilter.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(39)))), ((int)(((byte)(46)))), ((int)(((byte)(65)))));
            this.tbOwnerFilter.Location = new System.Drawing.Point(267, 127);
            this.tbOwnerFilter.Margin = new System.Windows.Forms.Padding(4);
            this.tbOwnerFilter.MaxLength = 50;
            this.tbOwnerFilter.Name = "tbOwnerFilter";
            this.tbOwnerFilter.Size = new System.Drawing.Size(193, 25);
            this.tbOwnerFilter.TabIndex = 3;
            this.tbOwnerFilter.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbOwnerFilter_KeyDown);
            // 
            // dtpToTime
            // 
            this.dtpToTime.CalendarFont = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.dtpToTime.CustomFormat = "HH:mm";
            this.dtpToTime.Font = new System.Drawing.Font("Century Gothic", 12F);
            this.dtpToTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpToTime.Location = new System.Drawing.Point(831, 127);
            this.dtpToTime.Name = "dtpToTime";
            this.dtpToTime.ShowUpDown = true;
            this.dtpToTime.Size = new System.Drawing.Size(92, 27);
            this.dtpToTime.TabIndex = 9;
            this.dtpToTime.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dtpToFilter_KeyDown);
            // 
            // cbOwnerFilter
            // 
            this.cbOwnerFilter.AutoSize = true;
            this.cbOwnerFilter.BackColor = System.Drawing.Color.Transparent;
            this.cbOwnerFilter.Font = new System.Drawing.Font("Century Gothic", 15F);
            this.cbOwnerFilter.ForeColor = System.Drawing.Color.White;
            this.cbOwnerFilter.Location = new System.Drawing.Point(61, 127);
            this.cbOwnerFilter.Name = "cbOwnerFilter";
            this.cbOwnerFilter.Size = new System.Drawing.Size(106, 27);
            this.cbOwnerFilter.TabIndex = 2;
            this.cbOwnerFilter.Text = "OWNER:";
            this.cbOwnerFilter.UseVisualStyleBackColor = false;
            // 
            // dtpToDate
            // 
            this.dtpToDate.CalendarFont = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.dtpToDate.CalendarForeColor = System.Drawing.Color.Black;
            this.dtpToDate.CustomFormat = "yyyy.MM.dd.";
            this.dtpToDate.Font = new System.Drawing.Font("Century Gothic", 12F);
            this.dtpToDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpToDate.Location = new System.Drawing.Point(642, 127);
            this.dtpToDate.Name = "dtpToDate";
            this.dtpToDate.Size = new System.Drawing.Size(172, 27);
            this.dtpToDate.TabIndex = 8;
            this.dtpToDate.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dtpToFilter_KeyDown);
            // 
            // dtpFromTime
            // 
            this.dtpFromTime.CalendarFont = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.dtpFromTime.CustomFormat = "HH:mm";
            this.dtpFromTime.Font = new System.Drawing.Font("Century Gothic", 12F);
            this.dtpFromTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpFromTime.Location = new System.Drawing.Point(831, 48);
            this.dtpFromTime.Name = "dtpFromTime";
            this.dtpFromTime.ShowUpDown = true;
            this.dtpFromTime.Size = new System.Drawing.Size(92, 27);
            this.dtpFromTime.TabIndex = 6;
            this.dtpFromTime.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dtpFromFilter_KeyDown);
            // 
            // dtpFromDate
            // 
            this.dtpFromDate.CalendarFont = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.dtpFromDate.CustomFormat = "yyyy.MM.dd.";
            this.dtpFromDate.Font = new System.Drawing.Font("Century Gothic", 12F);
            this.dtpFromDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpFromDate.Location = new System.Drawing.Point(642, 48);
            this.dtpFromDate.Name = "dtpFromDate";
            this.dtpFromDate.Size = new System.Drawing.Size(172, 27);
            this.dtpFromDate.TabIndex = 5;
            this.dtpFromDate.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dtpFromFilter_KeyDown);
            // 
            // cbToFilter
            // 
            this.cbToFilter.AutoSize = true;
            this.cbToFilter.BackColor = System.Drawing.Color.Transparent;
            this.cbToFilter.Font = new System.Drawing.Font("Century Gothic", 15F);
            this.cbToFilter.ForeColor = System.Drawing.Color.White;
            this.cbToFilter.Location = new System.Drawing.Point(483, 126);
            this.cbToFilter.Name = "cbToFilter";
            this.cbToFilter.Size = new System.Drawing.Size(59, 27);
            this.cbToFilter.TabIndex = 7;
            this.cbToFilter.Text = "TO:";
            this.cbToFilter.UseVisualStyleBackColor = false;
            // 
            // cbFromFilter
            // 
            this.cbFromFilter.AutoSize = true;
            this.cbFromFilter.BackColor = System.Drawing.Color.Transparent;
            this.cbFromFilter.Font = new System.Drawing.Font("Century Gothic", 15F);
            this.cbFromFilter.ForeColor = System.Drawing.Color.White;
            this.cbFromFilter.Location = new System.Drawing.Point(483, 48);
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
            this.cbPlateFilter.Location = new System.Drawing.Point(61, 48);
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
            this.tbPlateFilter._MaxLength = 15;
            this.tbPlateFilter._NumbersAllowed = true;
            this.tbPlateFilter._SpecialsAllowed = false;
            this.tbPlateFilter.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(208)))), ((int)(((byte)(217)))));
            this.tbPlateFilter.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbPlateFilter.Font = new System.Drawing.Font("Century Gothic", 15F);
            this.tbPlateFilter.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(39)))), ((int)(((byte)(46)))), ((int)(((byte)(65)))));
            this.tbPlateFilter.Location = new System.Drawing.Point(267, 49);
            this.tbPlateFilter.Margin = new System.Windows.Forms.Padding(4);
            this.tbPlateFilter.MaxLength = 15;
            this.tbPlateFilter.Name = "tbPlateFilter";
            this.tbPlateFilter.Size = new System.Drawing.Size(193, 25);
            this.tbPlateFilter.TabIndex = 1;
            this.tbPlateFilter.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbPlateFilter_KeyDown);
            this.tbPlateFilter.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbPlateFilter_KeyPress);
            // 
            // dgwBlacklist
            // 
            this.dgwBlacklist.AllowUserToAddRows = false;
            this.dgwBlacklist.AllowUserToDeleteRows = false;
            this.dgwBlacklist.AllowUserToResizeRows = false;
            this.dgwBlacklist.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgwBlacklist.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.dgwBlacklist.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(206)))), ((int)(((byte)(209)))), ((int)(((byte)(218)))));
            this.dgwBlacklist.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgwBlacklist.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.dgwBlacklist.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(148)))), ((int)(((byte)(164)))), ((int)(((byte)(197)))));
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Century Gothic", 15F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(12)))), ((int)(((byte)(5)))), ((int)(((byte)(49)))));
            dataGridViewCellStyle1.Padding = new System.Windows.Forms.Padding(0, 6, 0, 6);
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgwBlacklist.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgwBlacklist.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgwBlacklist.EnableHeadersVisualStyles = false;
            this.dgwBlacklist.Location = new System.Drawing.Point(16, 201);
            this.dgwBlacklist.MultiSelect = false;
            this.dgwBlacklist.Name = "dgwBlacklist";
            this.dgwBlacklist.ReadOnly = true;
            this.dgwBlacklist.RowHeadersVisible = false;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(206)))), ((int)(((byte)(209)))), ((int)(((byte)(218)))));
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 20F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(12)))), ((int)(((byte)(5)))), ((int)(((byte)(49)))));
            dataGridViewCellStyle2.Padding = new System.Windows.Forms.Padding(0, 4, 0, 4);
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(206)))), ((int)(((byte)(209)))), ((int)(((byte)(218)))));
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.Red;
            this.dgwBlacklist.RowsDefaultCellStyle = dataGridViewCellStyle2;
            this.dgwBlacklist.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dgwBlacklist.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgwBlacklist.Size = new System.Drawing.Size(1415, 535);
            this.dgwBlacklist.TabIndex = 64;
            this.dgwBlacklist.DoubleClick += new System.EventHandler(this.dgwBlacklist_DoubleClick);
            this.dgwBlacklist.SelectionChanged += new System.EventHandler(this.dgwBlacklist_SelectionChanged);
            // 
            // lblTotal
            // 
            this.lblTotal.BackColor = System.Drawing.Color.Transparent;
            this.lblTotal.Font = new System.Drawing.Font("Century Gothic", 20F);
            this.lblTotal.ForeColor = System.Drawing.Color.White;
            this.lblTotal.Location = new System.Drawing.Point(502, 762);
            this.lblTotal.Name = "lblTotal";
            this.lblTotal.Size = new System.Drawing.Size(757, 33);
            this.lblTotal.TabIndex = 65;
            this.lblTotal.Text = "TOTAL:";
            this.lblTotal.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblRowCount
            // 
            this.lblRowCount.BackColor = System.Drawing.Color.Transparent;
            this.lblRowCount.Font = new System.Drawing.Font("Century Gothic", 20F);
            this.lblRowCount.ForeColor = System.Drawing.Color.White;
            this.lblRowCount.Location = new System.Drawing.Point(1265, 762);
            this.lblRowCount.Name = "lblRowCount";
            this.lblRowCount.Size = new System.Drawing.Size(166, 33);
            this.lblRowCount.TabIndex = 66;
            this.lblRowCount.Tag = "*";
            this.lblRowCount.Text = "0";
            this.lblRowCount.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // pnlCameras
            // 
            this.pnlCameras.BackgroundImage = global::AppStart.Properties.Resources.pnlConfigCameras;
            this.pnlCameras.Controls.Add(this.pnlCamerasMaintain);
            this.pnlCameras.Controls.Add(this.dgvCameras);
            this.pnlCameras.Location = new System.Drawing.Point(57, 74);
            this.pnlCameras.Name = "pnlCameras";
            this.pnlCameras.Size = new System.Drawing.Size(1454, 813);
            this.pnlCameras.TabIndex = 41;
            // 
            // pnlCamerasMaintain
            // 
            this.pnlCamerasMaintain.BackgroundImage = global::AppStart.Properties.Resources.pnlConfigCamerasMaintain;
            this.pnlCamerasMaintain.Controls.Add(this.labOverviewCameraList);
            this.pnlCamerasMaintain.Controls.Add(this.clbOverviewCameras);
            this.pnlCamerasMaintain.Controls.Add(this.lblCamRole);
            this.pnlCamerasMaintain.Controls.Add(this.cmbCamRole);
            this.pnlCamerasMaintain.Controls.Add(this.lblSpotCameraPortHeader);
            this.pnlCamerasMaintain.Controls.Add(this.txtSpotCameraPort);
            this.pnlCamerasMaintain.Controls.Add(this.cmbTriggerState);
            this.pnlCamerasMaintain.Controls.Add(this.lblTriggerHeader);
            this.pnlCamerasMaintain.Controls.Add(this.lblSpotCameraPassword);
            this.pnlCamerasMaintain.Controls.Add(this.txtSpotCameraPassword);
            this.pnlCamerasMaintain.Controls.Add(this.lblSpotCameraLogin);
            this.pnlCamerasMaintain.Controls.Add(this.txtSpotCameraLogin);
            this.pnlCamerasMaintain.Controls.Add(this.lblCheckHeader);
            this.pnlCamerasMaintain.Controls.Add(this.cbBlacklistOn);
            this.pnlCamerasMaintain.Controls.Add(this.cbPermissionsOn);
            this.pnlCamerasMaintain.Controls.Add(this.lblCameraTypeHeader);
            this.pnlCamerasMaintain.Controls.Add(this.cmbCameraType);
            this.pnlCamerasMaintain.Controls.Add(this.lblSpotCameraAddressHeader);
            this.pnlCamerasMaintain.Controls.Add(this.txtSpotCameraAddress);
            this.pnlCamerasMaintain.Controls.Add(this.txtSpotOpenTime);
            this.pnlCamerasMaintain.Controls.Add(this.lblSpotDirectionHeader);
            this.pnlCamerasMaintain.Controls.Add(this.rbSpotDirectionUndefined);
            this.pnlCamerasMaintain.Controls.Add(this.txtSpotName);
            this.pnlCamerasMaintain.Controls.Add(this.lblSpotNameHeader);
            this.pnlCamerasMaintain.Controls.Add(this.lblSpotOpenTimeHeader);
            this.pnlCamerasMaintain.Controls.Add(this.rbSpotDirectionIN);
            this.pnlCamerasMaintain.Controls.Add(this.rbSpotDirectionOut);
            this.pnlCamerasMaintain.Controls.Add(this.pnlHideBg);
            this.pnlCamerasMaintain.Location = new System.Drawing.Point(0, 332);
            this.pnlCamerasMaintain.Name = "pnlCamerasMaintain";
            this.pnlCamerasMaintain.Size = new System.Drawing.Size(1454, 481);
            this.pnlCamerasMaintain.TabIndex = 2;
            this.pnlCamerasMaintain.Visible = false;
            // 
            // labOverviewCameraList
            // 
            this.labOverviewCameraList.AutoSize = true;
            this.labOverviewCameraList.BackColor = System.Drawing.Color.Transparent;
            this.labOverviewCameraList.Font = new System.Drawing.Font("Century Gothic", 15F);
            this.labOverviewCameraList.ForeColor = System.Drawing.Color.White;
            this.labOverviewCameraList.Location = new System.Drawing.Point(870, 222);
            this.labOverviewCameraList.Name = "labOverviewCameraList";
            this.labOverviewCameraList.Size = new System.Drawing.Size(215, 23);
            this.labOverviewCameraList.TabIndex = 74;
            this.labOverviewCameraList.Text = "OVERVIEW CAMERAS";
            // 
            // clbOverviewCameras
            // 
            this.clbOverviewCameras.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(208)))), ((int)(((byte)(217)))));
            this.clbOverviewCameras.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.clbOverviewCameras.CheckOnClick = true;
            this.clbOverviewCameras.Font = new System.Drawing.Font("Century Gothic", 15F);
            this.clbOverviewCameras.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(39)))), ((int)(((byte)(46)))), ((int)(((byte)(65)))));
            this.clbOverviewCameras.FormattingEnabled = true;
            this.clbOverviewCameras.Location = new System.Drawing.Point(874, 254);
            this.clbOverviewCameras.Name = "clbOverviewCameras";
            this.clbOverviewCameras.Size = new System.Drawing.Size(354, 189);
            this.clbOverviewCameras.Sorted = true;
            this.clbOverviewCameras.TabIndex = 13;
            this.clbOverviewCameras.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.clbOverviewCameras_ItemCheck);
            // 
            // lblCamRole
            // 
            this.lblCamRole.BackColor = System.Drawing.Color.Transparent;
            this.lblCamRole.Font = new System.Drawing.Font("Century Gothic", 15F);
            this.lblCamRole.ForeColor = System.Drawing.Color.White;
            this.lblCamRole.Location = new System.Drawing.Point(53, 219);
            this.lblCamRole.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblCamRole.Name = "lblCamRole";
            this.lblCamRole.Size = new System.Drawing.Size(214, 22);
            this.lblCamRole.TabIndex = 72;
            this.lblCamRole.Text = "ROLE:";
            this.lblCamRole.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cmbCamRole
            // 
            this.cmbCamRole.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCamRole.Font = new System.Drawing.Font("Century Gothic", 15F);
            this.cmbCamRole.FormattingEnabled = true;
            this.cmbCamRole.Location = new System.Drawing.Point(276, 219);
            this.cmbCamRole.Name = "cmbCamRole";
            this.cmbCamRole.Size = new System.Drawing.Size(359, 31);
            this.cmbCamRole.TabIndex = 3;
            this.cmbCamRole.SelectedIndexChanged += new System.EventHandler(this.cmbCamRole_SelectedIndexChanged);
            // 
            // lblSpotCameraPortHeader
            // 
            this.lblSpotCameraPortHeader.BackColor = System.Drawing.Color.Transparent;
            this.lblSpotCameraPortHeader.Font = new System.Drawing.Font("Century Gothic", 15F);
            this.lblSpotCameraPortHeader.ForeColor = System.Drawing.Color.White;
            this.lblSpotCameraPortHeader.Location = new System.Drawing.Point(652, 161);
            this.lblSpotCameraPortHeader.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblSpotCameraPortHeader.Name = "lblSpotCameraPortHeader";
            this.lblSpotCameraPortHeader.Size = new System.Drawing.Size(215, 22);
            this.lblSpotCameraPortHeader.TabIndex = 70;
            this.lblSpotCameraPortHeader.Text = "PORT:";
            this.lblSpotCameraPortHeader.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtSpotCameraPort
            // 
            this.txtSpotCameraPort._AllowedCharacters = ((System.Collections.Generic.List<char>)(resources.GetObject("txtSpotCameraPort._AllowedCharacters")));
            this.txtSpotCameraPort._DeniedCharacters = ((System.Collections.Generic.List<char>)(resources.GetObject("txtSpotCameraPort._DeniedCharacters")));
            this.txtSpotCameraPort._LettersAllowed = false;
            this.txtSpotCameraPort._MaxLength = 50;
            this.txtSpotCameraPort._NumbersAllowed = true;
            this.txtSpotCameraPort._SpecialsAllowed = false;
            this.txtSpotCameraPort.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(208)))), ((int)(((byte)(217)))));
            this.txtSpotCameraPort.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtSpotCameraPort.Font = new System.Drawing.Font("Century Gothic", 15F);
            this.txtSpotCameraPort.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(39)))), ((int)(((byte)(46)))), ((int)(((byte)(65)))));
            this.txtSpotCameraPort.Location = new System.Drawing.Point(876, 161);
            this.txtSpotCameraPort.Margin = new System.Windows.Forms.Padding(4);
            this.txtSpotCameraPort.MaxLength = 50;
            this.txtSpotCameraPort.Name = "txtSpotCameraPort";
            this.txtSpotCameraPort.ReadOnly = true;
            this.txtSpotCameraPort.Size = new System.Drawing.Size(180, 25);
            this.txtSpotCameraPort.TabIndex = 12;
            this.txtSpotCameraPort.Tag = "*";
            // 
            // cmbTriggerState
            // 
            this.cmbTriggerState.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cmbTriggerState.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTriggerState.Font = new System.Drawing.Font("Century Gothic", 15F);
            this.cmbTriggerState.FormattingEnabled = true;
            this.cmbTriggerState.Location = new System.Drawing.Point(934, 127);
            this.cmbTriggerState.Name = "cmbTriggerState";
            this.cmbTriggerState.Size = new System.Drawing.Size(232, 31);
            this.cmbTriggerState.TabIndex = 12;
            this.cmbTriggerState.Visible = false;
            // 
            // lblTriggerHeader
            // 
            this.lblTriggerHeader.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblTriggerHeader.BackColor = System.Drawing.Color.Transparent;
            this.lblTriggerHeader.Font = new System.Drawing.Font("Century Gothic", 15F);
            this.lblTriggerHeader.ForeColor = System.Drawing.Color.White;
            this.lblTriggerHeader.Location = new System.Drawing.Point(631, 130);
            this.lblTriggerHeader.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblTriggerHeader.Name = "lblTriggerHeader";
            this.lblTriggerHeader.Size = new System.Drawing.Size(290, 22);
            this.lblTriggerHeader.TabIndex = 68;
            this.lblTriggerHeader.Text = "TRIGGER ACTIVE LEVEL:";
            this.lblTriggerHeader.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblTriggerHeader.Visible = false;
            // 
            // lblSpotCameraPassword
            // 
            this.lblSpotCameraPassword.BackColor = System.Drawing.Color.Transparent;
            this.lblSpotCameraPassword.Font = new System.Drawing.Font("Century Gothic", 15F);
            this.lblSpotCameraPassword.ForeColor = System.Drawing.Color.White;
            this.lblSpotCameraPassword.Location = new System.Drawing.Point(650, 100);
            this.lblSpotCameraPassword.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblSpotCameraPassword.Name = "lblSpotCameraPassword";
            this.lblSpotCameraPassword.Size = new System.Drawing.Size(213, 22);
            this.lblSpotCameraPassword.TabIndex = 67;
            this.lblSpotCameraPassword.Text = "PASSWORD:";
            this.lblSpotCameraPassword.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtSpotCameraPassword
            // 
            this.txtSpotCameraPassword._AllowedCharacters = ((System.Collections.Generic.List<char>)(resources.GetObject("txtSpotCameraPassword._AllowedCharacters")));
            this.txtSpotCameraPassword._DeniedCharacters = ((System.Collections.Generic.List<char>)(resources.GetObject("txtSpotCameraPassword._DeniedCharacters")));
            this.txtSpotCameraPassword._LettersAllowed = true;
            this.txtSpotCameraPassword._MaxLength = 50;
            this.txtSpotCameraPassword._NumbersAllowed = true;
            this.txtSpotCameraPassword._SpecialsAllowed = true;
            this.txtSpotCameraPassword.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(208)))), ((int)(((byte)(217)))));
            this.txtSpotCameraPassword.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtSpotCameraPassword.Font = new System.Drawing.Font("Century Gothic", 15F);
            this.txtSpotCameraPassword.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(39)))), ((int)(((byte)(46)))), ((int)(((byte)(65)))));
            this.txtSpotCameraPassword.Location = new System.Drawing.Point(876, 98);
            this.txtSpotCameraPassword.Margin = new System.Windows.Forms.Padding(4);
            this.txtSpotCameraPassword.MaxLength = 50;
            this.txtSpotCameraPassword.Name = "txtSpotCameraPassword";
            this.txtSpotCameraPassword.PasswordChar = '*';
            this.txtSpotCameraPassword.Size = new System.Drawing.Size(349, 25);
            this.txtSpotCameraPassword.TabIndex = 11;
            // 
            // lblSpotCameraLogin
            // 
            this.lblSpotCameraLogin.BackColor = System.Drawing.Color.Transparent;
            this.lblSpotCameraLogin.Font = new System.Drawing.Font("Century Gothic", 15F);
            this.lblSpotCameraLogin.ForeColor = System.Drawing.Color.White;
            this.lblSpotCameraLogin.Location = new System.Drawing.Point(650, 39);
            this.lblSpotCameraLogin.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblSpotCameraLogin.Name = "lblSpotCameraLogin";
            this.lblSpotCameraLogin.Size = new System.Drawing.Size(217, 22);
            this.lblSpotCameraLogin.TabIndex = 65;
            this.lblSpotCameraLogin.Text = "LOGIN:";
            this.lblSpotCameraLogin.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtSpotCameraLogin
            // 
            this.txtSpotCameraLogin._AllowedCharacters = ((System.Collections.Generic.List<char>)(resources.GetObject("txtSpotCameraLogin._AllowedCharacters")));
            this.txtSpotCameraLogin._DeniedCharacters = ((System.Collections.Generic.List<char>)(resources.GetObject("txtSpotCameraLogin._DeniedCharacters")));
            this.txtSpotCameraLogin._LettersAllowed = true;
            this.txtSpotCameraLogin._MaxLength = 50;
            this.txtSpotCameraLogin._NumbersAllowed = true;
            this.txtSpotCameraLogin._SpecialsAllowed = true;
            this.txtSpotCameraLogin.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(208)))), ((int)(((byte)(217)))));
            this.txtSpotCameraLogin.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtSpotCameraLogin.Font = new System.Drawing.Font("Century Gothic", 15F);
            this.txtSpotCameraLogin.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(39)))), ((int)(((byte)(46)))), ((int)(((byte)(65)))));
            this.txtSpotCameraLogin.Location = new System.Drawing.Point(876, 37);
            this.txtSpotCameraLogin.Margin = new System.Windows.Forms.Padding(4);
            this.txtSpotCameraLogin.MaxLength = 50;
            this.txtSpotCameraLogin.Name = "txtSpotCameraLogin";
            this.txtSpotCameraLogin.Size = new System.Drawing.Size(349, 25);
            this.txtSpotCameraLogin.TabIndex = 10;
            // 
            // lblCheckHeader
            // 
            this.lblCheckHeader.BackColor = System.Drawing.Color.Transparent;
            this.lblCheckHeader.Font = new System.Drawing.Font("Century Gothic", 15F);
            this.lblCheckHeader.ForeColor = System.Drawing.Color.White;
            this.lblCheckHeader.Location = new System.Drawing.Point(53, 411);
            this.lblCheckHeader.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblCheckHeader.Name = "lblCheckHeader";
            this.lblCheckHeader.Size = new System.Drawing.Size(214, 22);
            this.lblCheckHeader.TabIndex = 63;
            this.lblCheckHeader.Text = "CHECK:";
            this.lblCheckHeader.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbBlacklistOn
            // 
            this.cbBlacklistOn.AutoSize = true;
            this.cbBlacklistOn.BackColor = System.Drawing.Color.Transparent;
            this.cbBlacklistOn.Font = new System.Drawing.Font("Century Gothic", 15F);
            this.cbBlacklistOn.ForeColor = System.Drawing.Color.White;
            this.cbBlacklistOn.Location = new System.Drawing.Point(486, 410);
            this.cbBlacklistOn.Name = "cbBlacklistOn";
            this.cbBlacklistOn.Size = new System.Drawing.Size(124, 27);
            this.cbBlacklistOn.TabIndex = 9;
            this.cbBlacklistOn.Text = "BLACKLIST";
            this.cbBlacklistOn.UseVisualStyleBackColor = false;
            // 
            // cbPermissionsOn
            // 
            this.cbPermissionsOn.AutoSize = true;
            this.cbPermissionsOn.BackColor = System.Drawing.Color.Transparent;
            this.cbPermissionsOn.Font = new System.Drawing.Font("Century Gothic", 15F);
            this.cbPermissionsOn.ForeColor = System.Drawing.Color.White;
            this.cbPermissionsOn.Location = new System.Drawing.Point(280, 410);
            this.cbPermissionsOn.Name = "cbPermissionsOn";
            this.cbPermissionsOn.Size = new System.Drawing.Size(153, 27);
            this.cbPermissionsOn.TabIndex = 8;
            this.cbPermissionsOn.Text = "PERMISSIONS";
            this.cbPermissionsOn.UseVisualStyleBackColor = false;
            // 
            // lblCameraTypeHeader
            // 
            this.lblCameraTypeHeader.BackColor = System.Drawing.Color.Transparent;
            this.lblCameraTypeHeader.Font = new System.Drawing.Font("Century Gothic", 15F);
            this.lblCameraTypeHeader.ForeColor = System.Drawing.Color.White;
            this.lblCameraTypeHeader.Location = new System.Drawing.Point(53, 100);
            this.lblCameraTypeHeader.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblCameraTypeHeader.Name = "lblCameraTypeHeader";
            this.lblCameraTypeHeader.Size = new System.Drawing.Size(214, 22);
            this.lblCameraTypeHeader.TabIndex = 60;
            this.lblCameraTypeHeader.Text = "CAMERA TYPE:";
            this.lblCameraTypeHeader.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cmbCameraType
            // 
            this.cmbCameraType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCameraType.Font = new System.Drawing.Font("Century Gothic", 15F);
            this.cmbCameraType.FormattingEnabled = true;
            this.cmbCameraType.Location = new System.Drawing.Point(276, 95);
            this.cmbCameraType.Name = "cmbCameraType";
            this.cmbCameraType.Size = new System.Drawing.Size(359, 31);
            this.cmbCameraType.TabIndex = 1;
            this.cmbCameraType.SelectedValueChanged += new System.EventHandler(this.cmbCameraType_SelectedValueChanged);
            // 
            // lblSpotCameraAddressHeader
            // 
            this.lblSpotCameraAddressHeader.BackColor = System.Drawing.Color.Transparent;
            this.lblSpotCameraAddressHeader.Font = new System.Drawing.Font("Century Gothic", 15F);
            this.lblSpotCameraAddressHeader.ForeColor = System.Drawing.Color.White;
            this.lblSpotCameraAddressHeader.Location = new System.Drawing.Point(53, 161);
            this.lblSpotCameraAddressHeader.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblSpotCameraAddressHeader.Name = "lblSpotCameraAddressHeader";
            this.lblSpotCameraAddressHeader.Size = new System.Drawing.Size(214, 22);
            this.lblSpotCameraAddressHeader.TabIndex = 57;
            this.lblSpotCameraAddressHeader.Text = "ADDRESS:";
            this.lblSpotCameraAddressHeader.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtSpotCameraAddress
            // 
            this.txtSpotCameraAddress._AllowedCharacters = ((System.Collections.Generic.List<char>)(resources.GetObject("txtSpotCameraAddress._AllowedCharacters")));
            this.txtSpotCameraAddress._DeniedCharacters = ((System.Collections.Generic.List<char>)(resources.GetObject("txtSpotCameraAddress._DeniedCharacters")));
            this.txtSpotCameraAddress._LettersAllowed = false;
            this.txtSpotCameraAddress._MaxLength = 50;
            this.txtSpotCameraAddress._NumbersAllowed = true;
            this.txtSpotCameraAddress._SpecialsAllowed = false;
            this.txtSpotCameraAddress.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(208)))), ((int)(((byte)(217)))));
            this.txtSpotCameraAddress.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtSpotCameraAddress.Font = new System.Drawing.Font("Century Gothic", 15F);
            this.txtSpotCameraAddress.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(39)))), ((int)(((byte)(46)))), ((int)(((byte)(65)))));
            this.txtSpotCameraAddress.Location = new System.Drawing.Point(280, 161);
            this.txtSpotCameraAddress.Margin = new System.Windows.Forms.Padding(4);
            this.txtSpotCameraAddress.MaxLength = 50;
            this.txtSpotCameraAddress.Name = "txtSpotCameraAddress";
            this.txtSpotCameraAddress.Size = new System.Drawing.Size(352, 25);
            this.txtSpotCameraAddress.TabIndex = 2;
            this.txtSpotCameraAddress.TextChanged += new System.EventHandler(this.txtSpotName_TextChanged);
            // 
            // txtSpotOpenTime
            // 
            this.txtSpotOpenTime._AllowedCharacters = ((System.Collections.Generic.List<char>)(resources.GetObject("txtSpotOpenTime._AllowedCharacters")));
            this.txtSpotOpenTime._DeniedCharacters = ((System.Collections.Generic.List<char>)(resources.GetObject("txtSpotOpenTime._DeniedCharacters")));
            this.txtSpotOpenTime._LettersAllowed = false;
            this.txtSpotOpenTime._MaxLength = 50;
            this.txtSpotOpenTime._NumbersAllowed = true;
            this.txtSpotOpenTime._SpecialsAllowed = false;
            this.txtSpotOpenTime.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.txtSpotOpenTime.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(208)))), ((int)(((byte)(217)))));
            this.txtSpotOpenTime.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtSpotOpenTime.Font = new System.Drawing.Font("Century Gothic", 15F);
            this.txtSpotOpenTime.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(39)))), ((int)(((byte)(46)))), ((int)(((byte)(65)))));
            this.txtSpotOpenTime.Location = new System.Drawing.Point(471, 346);
            this.txtSpotOpenTime.Margin = new System.Windows.Forms.Padding(4);
            this.txtSpotOpenTime.MaxLength = 50;
            this.txtSpotOpenTime.Name = "txtSpotOpenTime";
            this.txtSpotOpenTime.Size = new System.Drawing.Size(161, 25);
            this.txtSpotOpenTime.TabIndex = 7;
            this.txtSpotOpenTime.Text = "1000";
            // 
            // lblSpotDirectionHeader
            // 
            this.lblSpotDirectionHeader.BackColor = System.Drawing.Color.Transparent;
            this.lblSpotDirectionHeader.Font = new System.Drawing.Font("Century Gothic", 15F);
            this.lblSpotDirectionHeader.ForeColor = System.Drawing.Color.White;
            this.lblSpotDirectionHeader.Location = new System.Drawing.Point(53, 283);
            this.lblSpotDirectionHeader.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblSpotDirectionHeader.Name = "lblSpotDirectionHeader";
            this.lblSpotDirectionHeader.Size = new System.Drawing.Size(214, 22);
            this.lblSpotDirectionHeader.TabIndex = 58;
            this.lblSpotDirectionHeader.Text = "DIRECTION:";
            this.lblSpotDirectionHeader.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // rbSpotDirectionUndefined
            // 
            this.rbSpotDirectionUndefined.AutoSize = true;
            this.rbSpotDirectionUndefined.BackColor = System.Drawing.Color.Transparent;
            this.rbSpotDirectionUndefined.Font = new System.Drawing.Font("Century Gothic", 15F);
            this.rbSpotDirectionUndefined.ForeColor = System.Drawing.Color.White;
            this.rbSpotDirectionUndefined.Location = new System.Drawing.Point(614, 278);
            this.rbSpotDirectionUndefined.Name = "rbSpotDirectionUndefined";
            this.rbSpotDirectionUndefined.Size = new System.Drawing.Size(138, 27);
            this.rbSpotDirectionUndefined.TabIndex = 6;
            this.rbSpotDirectionUndefined.Text = "UNDEFINED";
            this.rbSpotDirectionUndefined.UseVisualStyleBackColor = false;
            // 
            // txtSpotName
            // 
            this.txtSpotName._AllowedCharacters = ((System.Collections.Generic.List<char>)(resources.GetObject("txtSpotName._AllowedCharacters")));
            this.txtSpotName._DeniedCharacters = ((System.Collections.Generic.List<char>)(resources.GetObject("txtSpotName._DeniedCharacters")));
            this.txtSpotName._LettersAllowed = true;
            this.txtSpotName._MaxLength = 50;
            this.txtSpotName._NumbersAllowed = true;
            this.txtSpotName._SpecialsAllowed = true;
            this.txtSpotName.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(208)))), ((int)(((byte)(217)))));
            this.txtSpotName.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtSpotName.Font = new System.Drawing.Font("Century Gothic", 15F);
            this.txtSpotName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(39)))), ((int)(((byte)(46)))), ((int)(((byte)(65)))));
            this.txtSpotName.Location = new System.Drawing.Point(280, 37);
            this.txtSpotName.Margin = new System.Windows.Forms.Padding(4);
            this.txtSpotName.MaxLength = 50;
            this.txtSpotName.Name = "txtSpotName";
            this.txtSpotName.Size = new System.Drawing.Size(352, 25);
            this.txtSpotName.TabIndex = 0;
            this.txtSpotName.TextChanged += new System.EventHandler(this.txtSpotName_TextChanged);
            // 
            // lblSpotNameHeader
            // 
            this.lblSpotNameHeader.BackColor = System.Drawing.Color.Transparent;
            this.lblSpotNameHeader.Font = new System.Drawing.Font("Century Gothic", 15F);
            this.lblSpotNameHeader.ForeColor = System.Drawing.Color.White;
            this.lblSpotNameHeader.Location = new System.Drawing.Point(53, 39);
            this.lblSpotNameHeader.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblSpotNameHeader.Name = "lblSpotNameHeader";
            this.lblSpotNameHeader.Size = new System.Drawing.Size(214, 22);
            this.lblSpotNameHeader.TabIndex = 55;
            this.lblSpotNameHeader.Text = "NAME:";
            this.lblSpotNameHeader.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblSpotOpenTimeHeader
            // 
            this.lblSpotOpenTimeHeader.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblSpotOpenTimeHeader.BackColor = System.Drawing.Color.Transparent;
            this.lblSpotOpenTimeHeader.Font = new System.Drawing.Font("Century Gothic", 15F);
            this.lblSpotOpenTimeHeader.ForeColor = System.Drawing.Color.White;
            this.lblSpotOpenTimeHeader.Location = new System.Drawing.Point(53, 346);
            this.lblSpotOpenTimeHeader.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblSpotOpenTimeHeader.Name = "lblSpotOpenTimeHeader";
            this.lblSpotOpenTimeHeader.Size = new System.Drawing.Size(391, 22);
            this.lblSpotOpenTimeHeader.TabIndex = 59;
            this.lblSpotOpenTimeHeader.Text = "TIME OF OPENING (MS):";
            this.lblSpotOpenTimeHeader.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // rbSpotDirectionIN
            // 
            this.rbSpotDirectionIN.AutoSize = true;
            this.rbSpotDirectionIN.BackColor = System.Drawing.Color.Transparent;
            this.rbSpotDirectionIN.Checked = true;
            this.rbSpotDirectionIN.Font = new System.Drawing.Font("Century Gothic", 15F);
            this.rbSpotDirectionIN.ForeColor = System.Drawing.Color.White;
            this.rbSpotDirectionIN.Location = new System.Drawing.Point(278, 278);
            this.rbSpotDirectionIN.Name = "rbSpotDirectionIN";
            this.rbSpotDirectionIN.Size = new System.Drawing.Size(135, 27);
            this.rbSpotDirectionIN.TabIndex = 4;
            this.rbSpotDirectionIN.TabStop = true;
            this.rbSpotDirectionIN.Text = "INCOMING";
            this.rbSpotDirectionIN.UseVisualStyleBackColor = false;
            // 
            // rbSpotDirectionOut
            // 
            this.rbSpotDirectionOut.AutoSize = true;
            this.rbSpotDirectionOut.BackColor = System.Drawing.Color.Transparent;
            this.rbSpotDirectionOut.Font = new System.Drawing.Font("Century Gothic", 15F);
            this.rbSpotDirectionOut.ForeColor = System.Drawing.Color.White;
            this.rbSpotDirectionOut.Location = new System.Drawing.Point(445, 278);
            this.rbSpotDirectionOut.Name = "rbSpotDirectionOut";
            this.rbSpotDirectionOut.Size = new System.Drawing.Size(137, 27);
            this.rbSpotDirectionOut.TabIndex = 5;
            this.rbSpotDirectionOut.Text = "OUTGOING";
            this.rbSpotDirectionOut.UseVisualStyleBackColor = false;
            // 
            // pnlHideBg
            // 
            this.pnlHideBg.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(67)))), ((int)(((byte)(134)))));
            this.pnlHideBg.Location = new System.Drawing.Point(428, 245);
            this.pnlHideBg.Name = "pnlHideBg";
            this.pnlHideBg.Size = new System.Drawing.Size(822, 215);
            this.pnlHideBg.TabIndex = 75;
            this.pnlHideBg.Visible = false;
            // 
            // dgvCameras
            // 
            this.dgvCameras.AllowUserToAddRows = false;
            this.dgvCameras.AllowUserToDeleteRows = false;
            this.dgvCameras.AllowUserToResizeRows = false;
            this.dgvCameras.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvCameras.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.dgvCameras.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(206)))), ((int)(((byte)(209)))), ((int)(((byte)(218)))));
            this.dgvCameras.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvCameras.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.dgvCameras.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(148)))), ((int)(((byte)(164)))), ((int)(((byte)(197)))));
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Century Gothic", 15F);
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(12)))), ((int)(((byte)(5)))), ((int)(((byte)(49)))));
            dataGridViewCellStyle3.Padding = new System.Windows.Forms.Padding(0, 6, 0, 6);
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvCameras.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dgvCameras.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvCameras.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.spt_Name,
            this.spt_Direction,
            this.spt_Camera_Address,
            this.spt_CameraType,
            this.spt_PermissionsOn,
            this.spt_BlacklistOn,
            this.spt_ID,
            this.spt_Status,
            this.spt_OpenTime,
            this.spt_TriggerhighState,
            this.spt_TriggerNO,
            this.spt_Role});
            this.dgvCameras.EnableHeadersVisualStyles = false;
            this.dgvCameras.Location = new System.Drawing.Point(15, 42);
            this.dgvCameras.MultiSelect = false;
            this.dgvCameras.Name = "dgvCameras";
            this.dgvCameras.ReadOnly = true;
            this.dgvCameras.RowHeadersVisible = false;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(206)))), ((int)(((byte)(209)))), ((int)(((byte)(218)))));
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Microsoft Sans Serif", 20F);
            dataGridViewCellStyle4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(12)))), ((int)(((byte)(5)))), ((int)(((byte)(49)))));
            dataGridViewCellStyle4.Padding = new System.Windows.Forms.Padding(0, 4, 0, 4);
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(206)))), ((int)(((byte)(209)))), ((int)(((byte)(218)))));
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.Color.Red;
            this.dgvCameras.RowsDefaultCellStyle = dataGridViewCellStyle4;
            this.dgvCameras.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dgvCameras.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvCameras.Size = new System.Drawing.Size(1416, 750);
            this.dgvCameras.TabIndex = 59;
            this.dgvCameras.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgvCameras_CellFormatting);
            this.dgvCameras.DoubleClick += new System.EventHandler(this.dgvCameras_DoubleClick);
            this.dgvCameras.SelectionChanged += new System.EventHandler(this.dgvCameras_SelectionChanged);
            // 
            // spt_Name
            // 
            this.spt_Name.DataPropertyName = "Name";
            this.spt_Name.HeaderText = "Name";
            this.spt_Name.Name = "spt_Name";
            this.spt_Name.ReadOnly = true;
            // 
            // spt_Direction
            // 
            this.spt_Direction.DataPropertyName = "Direction";
            this.spt_Direction.HeaderText = "Direction";
            this.spt_Direction.Name = "spt_Direction";
            this.spt_Direction.ReadOnly = true;
            // 
            // spt_Camera_Address
            // 
            this.spt_Camera_Address.DataPropertyName = "LaneCameraAddress";
            this.spt_Camera_Address.HeaderText = "IP";
            this.spt_Camera_Address.Name = "spt_Camera_Address";
            this.spt_Camera_Address.ReadOnly = true;
            // 
            // spt_CameraType
            // 
            this.spt_CameraType.DataPropertyName = "CameraType";
            this.spt_CameraType.HeaderText = "Camera type";
            this.spt_CameraType.Name = "spt_CameraType";
            this.spt_CameraType.ReadOnly = true;
            // 
            // spt_PermissionsOn
            // 
            this.spt_PermissionsOn.DataPropertyName = "PermissionsOn";
            this.spt_PermissionsOn.HeaderText = "Permission check";
            this.spt_PermissionsOn.Name = "spt_PermissionsOn";
            this.spt_PermissionsOn.ReadOnly = true;
            this.spt_PermissionsOn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.spt_PermissionsOn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // spt_BlacklistOn
            // 
            this.spt_BlacklistOn.DataPropertyName = "BlacklistOn";
            this.spt_BlacklistOn.HeaderText = "Blacklist check";
            this.spt_BlacklistOn.Name = "spt_BlacklistOn";
            this.spt_BlacklistOn.ReadOnly = true;
            // 
            // spt_ID
            // 
            this.spt_ID.DataPropertyName = "ID";
            this.spt_ID.HeaderText = "ID";
            this.spt_ID.Name = "spt_ID";
            this.spt_ID.ReadOnly = true;
            this.spt_ID.Visible = false;
            // 
            // spt_Status
            // 
            this.spt_Status.DataPropertyName = "Status";
            this.spt_Status.HeaderText = "Status";
            this.spt_Status.Name = "spt_Status";
            this.spt_Status.ReadOnly = true;
            this.spt_Status.Visible = false;
            // 
            // spt_OpenTime
            // 
            this.spt_OpenTime.DataPropertyName = "OpenTime";
            this.spt_OpenTime.HeaderText = "OpenTime";
            this.spt_OpenTime.Name = "spt_OpenTime";
            this.spt_OpenTime.ReadOnly = true;
            this.spt_OpenTime.Visible = false;
            // 
            // spt_TriggerhighState
            // 
            this.spt_TriggerhighState.DataPropertyName = "TriggerhighState";
            this.spt_TriggerhighState.HeaderText = "TriggerhighState";
            this.spt_TriggerhighState.Name = "spt_TriggerhighState";
            this.spt_TriggerhighState.ReadOnly = true;
            this.spt_TriggerhighState.Visible = false;
            // 
            // spt_TriggerNO
            // 
            this.spt_TriggerNO.DataPropertyName = "TriggerNO";
            this.spt_TriggerNO.HeaderText = "TriggerNO";
            this.spt_TriggerNO.Name = "spt_TriggerNO";
            this.spt_TriggerNO.ReadOnly = true;
            this.spt_TriggerNO.Visible = false;
            // 
            // spt_Role
            // 
            this.spt_Role.DataPropertyName = "CameraRole";
            this.spt_Role.HeaderText = "Role";
            this.spt_Role.Name = "spt_Role";
            this.spt_Role.ReadOnly = true;
            // 
            // pnlUsers
            // 
            this.pnlUsers.BackgroundImage = global::AppStart.Properties.Resources.pnlConfigUsers;
            this.pnlUsers.Controls.Add(this.pnlUsersMaintain);
            this.pnlUsers.Controls.Add(this.dataGridView1);
            this.pnlUsers.Location = new System.Drawing.Point(9, 81);
            this.pnlUsers.Name = "pnlUsers";
            this.pnlUsers.Size = new System.Drawing.Size(1454, 813);
            this.pnlUsers.TabIndex = 40;
            // 
            // pnlUsersMaintain
            // 
            this.pnlUsersMaintain.BackgroundImage = global::AppStart.Properties.Resources.pnlConfigUsersMaintain;
            this.pnlUsersMaintain.Controls.Add(this.labUserRole);
            this.pnlUsersMaintain.Controls.Add(this.labLogin);
            this.pnlUsersMaintain.Controls.Add(this.labConfirmPswd);
            this.pnlUsersMaintain.Controls.Add(this.labPassword);
            this.pnlUsersMaintain.Controls.Add(this.labName);
            this.pnlUsersMaintain.Controls.Add(this.tbConfirmPswd);
            this.pnlUsersMaintain.Controls.Add(this.tbPassword);
            this.pnlUsersMaintain.Controls.Add(this.cmbUserRole);
            this.pnlUsersMaintain.Controls.Add(this.tbName);
            this.pnlUsersMaintain.Controls.Add(this.tbLogin);
            this.pnlUsersMaintain.Location = new System.Drawing.Point(0, 516);
            this.pnlUsersMaintain.Name = "pnlUsersMaintain";
            this.pnlUsersMaintain.Size = new System.Drawing.Size(1454, 297);
            this.pnlUsersMaintain.TabIndex = 0;
            this.pnlUsersMaintain.Visible = false;
            // 
            // labUserRole
            // 
            this.labUserRole.BackColor = System.Drawing.Color.Transparent;
            this.labUserRole.Font = new System.Drawing.Font("Century Gothic", 15F);
            this.labUserRole.ForeColor = System.Drawing.Color.White;
            this.labUserRole.Location = new System.Drawing.Point(27, 212);
            this.labUserRole.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labUserRole.Name = "labUserRole";
            this.labUserRole.Size = new System.Drawing.Size(318, 22);
            this.labUserRole.TabIndex = 70;
            this.labUserRole.Text = "ROLE:";
            this.labUserRole.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labLogin
            // 
            this.labLogin.BackColor = System.Drawing.Color.Transparent;
            this.labLogin.Font = new System.Drawing.Font("Century Gothic", 15F);
            this.labLogin.ForeColor = System.Drawing.Color.White;
            this.labLogin.Location = new System.Drawing.Point(27, 131);
            this.labLogin.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labLogin.Name = "labLogin";
            this.labLogin.Size = new System.Drawing.Size(318, 22);
            this.labLogin.TabIndex = 70;
            this.labLogin.Text = "LOGIN:";
            this.labLogin.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labConfirmPswd
            // 
            this.labConfirmPswd.BackColor = System.Drawing.Color.Transparent;
            this.labConfirmPswd.Font = new System.Drawing.Font("Century Gothic", 15F);
            this.labConfirmPswd.ForeColor = System.Drawing.Color.White;
            this.labConfirmPswd.Location = new System.Drawing.Point(649, 131);
            this.labConfirmPswd.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labConfirmPswd.Name = "labConfirmPswd";
            this.labConfirmPswd.Size = new System.Drawing.Size(371, 22);
            this.labConfirmPswd.TabIndex = 70;
            this.labConfirmPswd.Text = "CONFIRM NEW PASSWORD:";
            this.labConfirmPswd.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labPassword
            // 
            this.labPassword.BackColor = System.Drawing.Color.Transparent;
            this.labPassword.Font = new System.Drawing.Font("Century Gothic", 15F);
            this.labPassword.ForeColor = System.Drawing.Color.White;
            this.labPassword.Location = new System.Drawing.Point(653, 51);
            this.labPassword.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labPassword.Name = "labPassword";
            this.labPassword.Size = new System.Drawing.Size(367, 22);
            this.labPassword.TabIndex = 70;
            this.labPassword.Text = "NEW PASSWORD:";
            this.labPassword.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labName
            // 
            this.labName.BackColor = System.Drawing.Color.Transparent;
            this.labName.Font = new System.Drawing.Font("Century Gothic", 15F);
            this.labName.ForeColor = System.Drawing.Color.White;
            this.labName.Location = new System.Drawing.Point(27, 51);
            this.labName.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labName.Name = "labName";
            this.labName.Size = new System.Drawing.Size(318, 22);
            this.labName.TabIndex = 70;
            this.labName.Text = "NAME:";
            this.labName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbConfirmPswd
            // 
            this.tbConfirmPswd._AllowedCharacters = ((System.Collections.Generic.List<char>)(resources.GetObject("tbConfirmPswd._AllowedCharacters")));
            this.tbConfirmPswd._DeniedCharacters = ((System.Collections.Generic.List<char>)(resources.GetObject("tbConfirmPswd._DeniedCharacters")));
            this.tbConfirmPswd._LettersAllowed = true;
            this.tbConfirmPswd._MaxLength = 50;
            this.tbConfirmPswd._NumbersAllowed = true;
            this.tbConfirmPswd._SpecialsAllowed = true;
            this.tbConfirmPswd.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(208)))), ((int)(((byte)(217)))));
            this.tbConfirmPswd.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbConfirmPswd.Font = new System.Drawing.Font("Century Gothic", 15F);
            this.tbConfirmPswd.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(39)))), ((int)(((byte)(46)))), ((int)(((byte)(65)))));
            this.tbConfirmPswd.Location = new System.Drawing.Point(1029, 131);
            this.tbConfirmPswd.Margin = new System.Windows.Forms.Padding(4);
            this.tbConfirmPswd.MaxLength = 50;
            this.tbConfirmPswd.Name = "tbConfirmPswd";
            this.tbConfirmPswd.Size = new System.Drawing.Size(233, 25);
            this.tbConfirmPswd.TabIndex = 4;
            // 
            // tbPassword
            // 
            this.tbPassword._AllowedCharacters = ((System.Collections.Generic.List<char>)(resources.GetObject("tbPassword._AllowedCharacters")));
            this.tbPassword._DeniedCharacters = ((System.Collections.Generic.List<char>)(resources.GetObject("tbPassword._DeniedCharacters")));
            this.tbPassword._LettersAllowed = true;
            this.tbPassword._MaxLength = 50;
            this.tbPassword._NumbersAllowed = true;
            this.tbPassword._SpecialsAllowed = true;
            this.tbPassword.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(208)))), ((int)(((byte)(217)))));
            this.tbPassword.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbPassword.Font = new System.Drawing.Font("Century Gothic", 15F);
            this.tbPassword.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(39)))), ((int)(((byte)(46)))), ((int)(((byte)(65)))));
            this.tbPassword.Location = new System.Drawing.Point(1029, 51);
            this.tbPassword.Margin = new System.Windows.Forms.Padding(4);
            this.tbPassword.MaxLength = 50;
            this.tbPassword.Name = "tbPassword";
            this.tbPassword.Size = new System.Drawing.Size(233, 25);
            this.tbPassword.TabIndex = 3;
            // 
            // cmbUserRole
            // 
            this.cmbUserRole.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbUserRole.Font = new System.Drawing.Font("Century Gothic", 15F);
            this.cmbUserRole.FormattingEnabled = true;
            this.cmbUserRole.Location = new System.Drawing.Point(349, 208);
            this.cmbUserRole.Name = "cmbUserRole";
            this.cmbUserRole.Size = new System.Drawing.Size(297, 31);
            this.cmbUserRole.TabIndex = 2;
            // 
            // tbName
            // 
            this.tbName._AllowedCharacters = ((System.Collections.Generic.List<char>)(resources.GetObject("tbName._AllowedCharacters")));
            this.tbName._DeniedCharacters = ((System.Collections.Generic.List<char>)(resources.GetObject("tbName._DeniedCharacters")));
            this.tbName._LettersAllowed = true;
            this.tbName._MaxLength = 50;
            this.tbName._NumbersAllowed = true;
            this.tbName._SpecialsAllowed = true;
            this.tbName.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(208)))), ((int)(((byte)(217)))));
            this.tbName.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbName.Font = new System.Drawing.Font("Century Gothic", 15F);
            this.tbName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(39)))), ((int)(((byte)(46)))), ((int)(((byte)(65)))));
            this.tbName.Location = new System.Drawing.Point(353, 51);
            this.tbName.Margin = new System.Windows.Forms.Padding(4);
            this.tbName.MaxLength = 50;
            this.tbName.Name = "tbName";
            this.tbName.Size = new System.Drawing.Size(288, 25);
            this.tbName.TabIndex = 0;
            // 
            // tbLogin
            // 
            this.tbLogin._AllowedCharacters = ((System.Collections.Generic.List<char>)(resources.GetObject("tbLogin._AllowedCharacters")));
            this.tbLogin._DeniedCharacters = ((System.Collections.Generic.List<char>)(resources.GetObject("tbLogin._DeniedCharacters")));
            this.tbLogin._LettersAllowed = true;
            this.tbLogin._MaxLength = 50;
            this.tbLogin._NumbersAllowed = true;
            this.tbLogin._SpecialsAllowed = false;
            this.tbLogin.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(208)))), ((int)(((byte)(217)))));
            this.tbLogin.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbLogin.Font = new System.Drawing.Font("Century Gothic", 15F);
            this.tbLogin.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(39)))), ((int)(((byte)(46)))), ((int)(((byte)(65)))));
            this.tbLogin.Location = new System.Drawing.Point(353, 131);
            this.tbLogin.Margin = new System.Windows.Forms.Padding(4);
            this.tbLogin.MaxLength = 50;
            this.tbLogin.Name = "tbLogin";
            this.tbLogin.Size = new System.Drawing.Size(288, 25);
            this.tbLogin.TabIndex = 1;
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AllowUserToResizeRows = false;
            this.dataGridView1.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridView1.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.dataGridView1.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(206)))), ((int)(((byte)(209)))), ((int)(((byte)(218)))));
            this.dataGridView1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dataGridView1.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.dataGridView1.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(148)))), ((int)(((byte)(164)))), ((int)(((byte)(197)))));
            dataGridViewCellStyle5.Font = new System.Drawing.Font("Century Gothic", 15F);
            dataGridViewCellStyle5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(12)))), ((int)(((byte)(5)))), ((int)(((byte)(49)))));
            dataGridViewCellStyle5.Padding = new System.Windows.Forms.Padding(0, 6, 0, 6);
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle5;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.EnableHeadersVisualStyles = false;
            this.dataGridView1.Location = new System.Drawing.Point(16, 42);
            this.dataGridView1.MultiSelect = false;
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowHeadersVisible = false;
            dataGridViewCellStyle6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(206)))), ((int)(((byte)(209)))), ((int)(((byte)(218)))));
            dataGridViewCellStyle6.Font = new System.Drawing.Font("Microsoft Sans Serif", 20F);
            dataGridViewCellStyle6.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(12)))), ((int)(((byte)(5)))), ((int)(((byte)(49)))));
            dataGridViewCellStyle6.Padding = new System.Windows.Forms.Padding(0, 4, 0, 4);
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(206)))), ((int)(((byte)(209)))), ((int)(((byte)(218)))));
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.Color.Red;
            this.dataGridView1.RowsDefaultCellStyle = dataGridViewCellStyle6;
            this.dataGridView1.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.Size = new System.Drawing.Size(1415, 750);
            this.dataGridView1.StandardTab = true;
            this.dataGridView1.TabIndex = 58;
            this.dataGridView1.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dataGridView1_CellFormatting);
            this.dataGridView1.DoubleClick += new System.EventHandler(this.dataGridView1_DoubleClick);
            this.dataGridView1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dataGridView1_KeyDown);
            // 
            // pnlSystemLog
            // 
            this.pnlSystemLog.BackgroundImage = global::AppStart.Properties.Resources.pnlConfigSystemLog;
            this.pnlSystemLog.Controls.Add(this.dgvLog);
            this.pnlSystemLog.Controls.Add(this.chkError);
            this.pnlSystemLog.Controls.Add(this.chkInfo);
            this.pnlSystemLog.Controls.Add(this.chkDebug);
            this.pnlSystemLog.Location = new System.Drawing.Point(134, 64);
            this.pnlSystemLog.Name = "pnlSystemLog";
            this.pnlSystemLog.Size = new System.Drawing.Size(1454, 813);
            this.pnlSystemLog.TabIndex = 41;
            // 
            // dgvLog
            // 
            this.dgvLog.AllowUserToAddRows = false;
            this.dgvLog.AllowUserToDeleteRows = false;
            this.dgvLog.AllowUserToResizeRows = false;
            this.dgvLog.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvLog.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.dgvLog.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(206)))), ((int)(((byte)(209)))), ((int)(((byte)(218)))));
            this.dgvLog.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvLog.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.dgvLog.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(148)))), ((int)(((byte)(164)))), ((int)(((byte)(197)))));
            dataGridViewCellStyle7.Font = new System.Drawing.Font("Century Gothic", 15F);
            dataGridViewCellStyle7.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(12)))), ((int)(((byte)(5)))), ((int)(((byte)(49)))));
            dataGridViewCellStyle7.Padding = new System.Windows.Forms.Padding(0, 6, 0, 6);
            dataGridViewCellStyle7.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle7.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle7.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvLog.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle7;
            this.dgvLog.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvLog.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.clmLevel,
            this.clmDateTime,
            this.clmMessage});
            this.dgvLog.EnableHeadersVisualStyles = false;
            this.dgvLog.Location = new System.Drawing.Point(16, 84);
            this.dgvLog.MultiSelect = false;
            this.dgvLog.Name = "dgvLog";
            this.dgvLog.ReadOnly = true;
            this.dgvLog.RowHeadersVisible = false;
            dataGridViewCellStyle8.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(206)))), ((int)(((byte)(209)))), ((int)(((byte)(218)))));
            dataGridViewCellStyle8.Font = new System.Drawing.Font("Microsoft Sans Serif", 20F);
            dataGridViewCellStyle8.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(12)))), ((int)(((byte)(5)))), ((int)(((byte)(49)))));
            dataGridViewCellStyle8.Padding = new System.Windows.Forms.Padding(0, 4, 0, 4);
            dataGridViewCellStyle8.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(206)))), ((int)(((byte)(209)))), ((int)(((byte)(218)))));
            dataGridViewCellStyle8.SelectionForeColor = System.Drawing.Color.Red;
            this.dgvLog.RowsDefaultCellStyle = dataGridViewCellStyle8;
            this.dgvLog.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dgvLog.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvLog.Size = new System.Drawing.Size(1415, 708);
            this.dgvLog.TabIndex = 3;
            this.dgvLog.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dgvLog_DataError);
            // 
            // clmLevel
            // 
            this.clmLevel.FillWeight = 10F;
            this.clmLevel.HeaderText = "LEVEL";
            this.clmLevel.Name = "clmLevel";
            this.clmLevel.ReadOnly = true;
            // 
            // clmDateTime
            // 
            this.clmDateTime.FillWeight = 20F;
            this.clmDateTime.HeaderText = "TIME";
            this.clmDateTime.Name = "clmDateTime";
            this.clmDateTime.ReadOnly = true;
            // 
            // clmMessage
            // 
            this.clmMessage.FillWeight = 80F;
            this.clmMessage.HeaderText = "MESSAGE";
            this.clmMessage.Name = "clmMessage";
            this.clmMessage.ReadOnly = true;
            // 
            // chkError
            // 
            this.chkError.AutoSize = true;
            this.chkError.BackColor = System.Drawing.Color.Transparent;
            this.chkError.Checked = true;
            this.chkError.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkError.Font = new System.Drawing.Font("Century Gothic", 15F);
            this.chkError.ForeColor = System.Drawing.Color.White;
            this.chkError.Location = new System.Drawing.Point(430, 46);
            this.chkError.Name = "chkError";
            this.chkError.Size = new System.Drawing.Size(98, 27);
            this.chkError.TabIndex = 2;
            this.chkError.Text = "ERROR:";
            this.chkError.UseVisualStyleBackColor = false;
            this.chkError.CheckedChanged += new System.EventHandler(this.chkDebug_CheckedChanged);
            // 
            // chkInfo
            // 
            this.chkInfo.AutoSize = true;
            this.chkInfo.BackColor = System.Drawing.Color.Transparent;
            this.chkInfo.Checked = true;
            this.chkInfo.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkInfo.Font = new System.Drawing.Font("Century Gothic", 15F);
            this.chkInfo.ForeColor = System.Drawing.Color.White;
            this.chkInfo.Location = new System.Drawing.Point(291, 46);
            this.chkInfo.Name = "chkInfo";
            this.chkInfo.Size = new System.Drawing.Size(81, 27);
            this.chkInfo.TabIndex = 1;
            this.chkInfo.Text = "INFO:";
            this.chkInfo.UseVisualStyleBackColor = false;
            this.chkInfo.CheckedChanged += new System.EventHandler(this.chkDebug_CheckedChanged);
            // 
            // chkDebug
            // 
            this.chkDebug.AutoSize = true;
            this.chkDebug.BackColor = System.Drawing.Color.Transparent;
            this.chkDebug.Font = new System.Drawing.Font("Century Gothic", 15F);
            this.chkDebug.ForeColor = System.Drawing.Color.White;
            this.chkDebug.Location = new System.Drawing.Point(62, 46);
            this.chkDebug.Name = "chkDebug";
            this.chkDebug.Size = new System.Drawing.Size(101, 27);
            this.chkDebug.TabIndex = 0;
            this.chkDebug.Text = "DEBUG:";
            this.chkDebug.UseVisualStyleBackColor = false;
            this.chkDebug.CheckedChanged += new System.EventHandler(this.chkDebug_CheckedChanged);
            // 
            // labParkingFee
            // 
            this.labParkingFee.AutoSize = true;
            this.labParkingFee.BackColor = System.Drawing.Color.Transparent;
            this.labParkingFee.Font = new System.Drawing.Font("Century Gothic", 15F);
            this.labParkingFee.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(141)))), ((int)(((byte)(147)))), ((int)(((byte)(143)))));
            this.labParkingFee.Location = new System.Drawing.Point(1238, 46);
            this.labParkingFee.Name = "labParkingFee";
            this.labParkingFee.Size = new System.Drawing.Size(136, 23);
            this.labParkingFee.TabIndex = 39;
            this.labParkingFee.Text = "PARKING FEE";
            this.labParkingFee.Click += new System.EventHandler(this.labPages_Click);
            // 
            // labSystemLog
            // 
            this.labSystemLog.AutoSize = true;
            this.labSystemLog.BackColor = System.Drawing.Color.Transparent;
            this.labSystemLog.Font = new System.Drawing.Font("Century Gothic", 15F);
            this.labSystemLog.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(141)))), ((int)(((byte)(147)))), ((int)(((byte)(143)))));
            this.labSystemLog.Location = new System.Drawing.Point(1000, 46);
            this.labSystemLog.Name = "labSystemLog";
            this.labSystemLog.Size = new System.Drawing.Size(128, 23);
            this.labSystemLog.TabIndex = 39;
            this.labSystemLog.Text = "SYSTEM LOG";
            this.labSystemLog.Click += new System.EventHandler(this.labPages_Click);
            // 
            // labLicenceKey
            // 
            this.labLicenceKey.AutoSize = true;
            this.labLicenceKey.BackColor = System.Drawing.Color.Transparent;
            this.labLicenceKey.Font = new System.Drawing.Font("Century Gothic", 15F);
            this.labLicenceKey.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(141)))), ((int)(((byte)(147)))), ((int)(((byte)(143)))));
            this.labLicenceKey.Location = new System.Drawing.Point(758, 46);
            this.labLicenceKey.Name = "labLicenceKey";
            this.labLicenceKey.Size = new System.Drawing.Size(135, 23);
            this.labLicenceKey.TabIndex = 39;
            this.labLicenceKey.Text = "LICENCE KEY";
            this.labLicenceKey.Click += new System.EventHandler(this.labPages_Click);
            // 
            // labSystem
            // 
            this.labSystem.AutoSize = true;
            this.labSystem.BackColor = System.Drawing.Color.Transparent;
            this.labSystem.Font = new System.Drawing.Font("Century Gothic", 15F);
            this.labSystem.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(141)))), ((int)(((byte)(147)))), ((int)(((byte)(143)))));
            this.labSystem.Location = new System.Drawing.Point(576, 46);
            this.labSystem.Name = "labSystem";
            this.labSystem.Size = new System.Drawing.Size(79, 23);
            this.labSystem.TabIndex = 39;
            this.labSystem.Text = "SYSTEM";
            this.labSystem.Click += new System.EventHandler(this.labPages_Click);
            // 
            // labCameras
            // 
            this.labCameras.AutoSize = true;
            this.labCameras.BackColor = System.Drawing.Color.Transparent;
            this.labCameras.Font = new System.Drawing.Font("Century Gothic", 15F);
            this.labCameras.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(141)))), ((int)(((byte)(147)))), ((int)(((byte)(143)))));
            this.labCameras.Location = new System.Drawing.Point(385, 46);
            this.labCameras.Name = "labCameras";
            this.labCameras.Size = new System.Drawing.Size(106, 23);
            this.labCameras.TabIndex = 39;
            this.labCameras.Text = "CAMERAS";
            this.labCameras.Click += new System.EventHandler(this.labPages_Click);
            // 
            // labBlacklist
            // 
            this.labBlacklist.AutoSize = true;
            this.labBlacklist.BackColor = System.Drawing.Color.Transparent;
            this.labBlacklist.Font = new System.Drawing.Font("Century Gothic", 15F);
            this.labBlacklist.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(141)))), ((int)(((byte)(147)))), ((int)(((byte)(143)))));
            this.labBlacklist.Location = new System.Drawing.Point(204, 46);
            this.labBlacklist.Name = "labBlacklist";
            this.labBlacklist.Size = new System.Drawing.Size(105, 23);
            this.labBlacklist.TabIndex = 38;
            this.labBlacklist.Text = "BLACKLIST";
            this.labBlacklist.Click += new System.EventHandler(this.labPages_Click);
            // 
            // labUsers
            // 
            this.labUsers.AutoSize = true;
            this.labUsers.BackColor = System.Drawing.Color.Transparent;
            this.labUsers.Font = new System.Drawing.Font("Century Gothic", 15F);
            this.labUsers.ForeColor = System.Drawing.Color.White;
            this.labUsers.Location = new System.Drawing.Point(11, 46);
            this.labUsers.Name = "labUsers";
            this.labUsers.Size = new System.Drawing.Size(66, 23);
            this.labUsers.TabIndex = 37;
            this.labUsers.Text = "USERS";
            this.labUsers.Click += new System.EventHandler(this.labPages_Click);
            // 
            // pnlLicenceKey
            // 
            this.pnlLicenceKey.BackgroundImage = global::AppStart.Properties.Resources.pnlConfigLickey;
            this.pnlLicenceKey.Controls.Add(this.lblValidFrom);
            this.pnlLicenceKey.Controls.Add(this.lblValidFromValue);
            this.pnlLicenceKey.Controls.Add(this.lblValidToValue);
            this.pnlLicenceKey.Controls.Add(this.lblValidTo);
            this.pnlLicenceKey.Controls.Add(this.lblExtraData);
            this.pnlLicenceKey.Controls.Add(this.lblHwKeyStateValue);
            this.pnlLicenceKey.Controls.Add(this.lblExtraDataValue);
            this.pnlLicenceKey.Controls.Add(this.lblApplicationIDValue);
            this.pnlLicenceKey.Controls.Add(this.lblHwKeyState);
            this.pnlLicenceKey.Controls.Add(this.lblApplicationID);
            this.pnlLicenceKey.Controls.Add(this.lblLicenseNumberValue);
            this.pnlLicenceKey.Controls.Add(this.lblLicenseNumber);
            this.pnlLicenceKey.Controls.Add(this.lblLicenceKey);
            this.pnlLicenceKey.Controls.Add(this.txtLicenceKey);
            this.pnlLicenceKey.Controls.Add(this.pnlLickeyDataHide);
            this.pnlLicenceKey.Location = new System.Drawing.Point(112, 67);
            this.pnlLicenceKey.Name = "pnlLicenceKey";
            this.pnlLicenceKey.Size = new System.Drawing.Size(1454, 813);
            this.pnlLicenceKey.TabIndex = 41;
            // 
            // lblValidFrom
            // 
            this.lblValidFrom.BackColor = System.Drawing.Color.Transparent;
            this.lblValidFrom.Font = new System.Drawing.Font("Century Gothic", 15F);
            this.lblValidFrom.ForeColor = System.Drawing.Color.White;
            this.lblValidFrom.Location = new System.Drawing.Point(80, 278);
            this.lblValidFrom.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblValidFrom.Name = "lblValidFrom";
            this.lblValidFrom.Size = new System.Drawing.Size(373, 22);
            this.lblValidFrom.TabIndex = 86;
            this.lblValidFrom.Text = "VALID FROM:";
            this.lblValidFrom.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblValidFromValue
            // 
            this.lblValidFromValue.BackColor = System.Drawing.Color.Transparent;
            this.lblValidFromValue.Font = new System.Drawing.Font("Century Gothic", 15F);
            this.lblValidFromValue.ForeColor = System.Drawing.Color.White;
            this.lblValidFromValue.Location = new System.Drawing.Point(462, 278);
            this.lblValidFromValue.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblValidFromValue.Name = "lblValidFromValue";
            this.lblValidFromValue.Size = new System.Drawing.Size(444, 22);
            this.lblValidFromValue.TabIndex = 85;
            this.lblValidFromValue.Tag = "*";
            this.lblValidFromValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblValidToValue
            // 
            this.lblValidToValue.BackColor = System.Drawing.Color.Transparent;
            this.lblValidToValue.Font = new System.Drawing.Font("Century Gothic", 15F);
            this.lblValidToValue.ForeColor = System.Drawing.Color.White;
            this.lblValidToValue.Location = new System.Drawing.Point(461, 332);
            this.lblValidToValue.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblValidToValue.Name = "lblValidToValue";
            this.lblValidToValue.Size = new System.Drawing.Size(444, 22);
            this.lblValidToValue.TabIndex = 87;
            this.lblValidToValue.Tag = "*";
            this.lblValidToValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblValidTo
            // 
            this.lblValidTo.BackColor = System.Drawing.Color.Transparent;
            this.lblValidTo.Font = new System.Drawing.Font("Century Gothic", 15F);
            this.lblValidTo.ForeColor = System.Drawing.Color.White;
            this.lblValidTo.Location = new System.Drawing.Point(80, 332);
            this.lblValidTo.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblValidTo.Name = "lblValidTo";
            this.lblValidTo.Size = new System.Drawing.Size(373, 22);
            this.lblValidTo.TabIndex = 88;
            this.lblValidTo.Text = "VALID TO:";
            this.lblValidTo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblExtraData
            // 
            this.lblExtraData.BackColor = System.Drawing.Color.Transparent;
            this.lblExtraData.Font = new System.Drawing.Font("Century Gothic", 15F);
            this.lblExtraData.ForeColor = System.Drawing.Color.White;
            this.lblExtraData.Location = new System.Drawing.Point(80, 448);
            this.lblExtraData.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblExtraData.Name = "lblExtraData";
            this.lblExtraData.Size = new System.Drawing.Size(373, 22);
            this.lblExtraData.TabIndex = 82;
            this.lblExtraData.Text = "EXTRA DATA:";
            this.lblExtraData.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblHwKeyStateValue
            // 
            this.lblHwKeyStateValue.BackColor = System.Drawing.Color.Transparent;
            this.lblHwKeyStateValue.Font = new System.Drawing.Font("Century Gothic", 15F);
            this.lblHwKeyStateValue.ForeColor = System.Drawing.Color.White;
            this.lblHwKeyStateValue.Location = new System.Drawing.Point(461, 503);
            this.lblHwKeyStateValue.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblHwKeyStateValue.Name = "lblHwKeyStateValue";
            this.lblHwKeyStateValue.Size = new System.Drawing.Size(444, 22);
            this.lblHwKeyStateValue.TabIndex = 89;
            this.lblHwKeyStateValue.Tag = "*";
            this.lblHwKeyStateValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblExtraDataValue
            // 
            this.lblExtraDataValue.BackColor = System.Drawing.Color.Transparent;
            this.lblExtraDataValue.Font = new System.Drawing.Font("Century Gothic", 15F);
            this.lblExtraDataValue.ForeColor = System.Drawing.Color.White;
            this.lblExtraDataValue.Location = new System.Drawing.Point(461, 448);
            this.lblExtraDataValue.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblExtraDataValue.Name = "lblExtraDataValue";
            this.lblExtraDataValue.Size = new System.Drawing.Size(444, 22);
            this.lblExtraDataValue.TabIndex = 81;
            this.lblExtraDataValue.Tag = "*";
            this.lblExtraDataValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblApplicationIDValue
            // 
            this.lblApplicationIDValue.BackColor = System.Drawing.Color.Transparent;
            this.lblApplicationIDValue.Font = new System.Drawing.Font("Century Gothic", 15F);
            this.lblApplicationIDValue.ForeColor = System.Drawing.Color.White;
            this.lblApplicationIDValue.Location = new System.Drawing.Point(461, 390);
            this.lblApplicationIDValue.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblApplicationIDValue.Name = "lblApplicationIDValue";
            this.lblApplicationIDValue.Size = new System.Drawing.Size(444, 22);
            this.lblApplicationIDValue.TabIndex = 84;
            this.lblApplicationIDValue.Tag = "*";
            this.lblApplicationIDValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblHwKeyState
            // 
            this.lblHwKeyState.BackColor = System.Drawing.Color.Transparent;
            this.lblHwKeyState.Font = new System.Drawing.Font("Century Gothic", 15F);
            this.lblHwKeyState.ForeColor = System.Drawing.Color.White;
            this.lblHwKeyState.Location = new System.Drawing.Point(80, 503);
            this.lblHwKeyState.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblHwKeyState.Name = "lblHwKeyState";
            this.lblHwKeyState.Size = new System.Drawing.Size(373, 22);
            this.lblHwKeyState.TabIndex = 90;
            this.lblHwKeyState.Text = "HARDWARE KEY STATE:";
            this.lblHwKeyState.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblApplicationID
            // 
            this.lblApplicationID.BackColor = System.Drawing.Color.Transparent;
            this.lblApplicationID.Font = new System.Drawing.Font("Century Gothic", 15F);
            this.lblApplicationID.ForeColor = System.Drawing.Color.White;
            this.lblApplicationID.Location = new System.Drawing.Point(80, 390);
            this.lblApplicationID.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblApplicationID.Name = "lblApplicationID";
            this.lblApplicationID.Size = new System.Drawing.Size(373, 22);
            this.lblApplicationID.TabIndex = 83;
            this.lblApplicationID.Text = "APPLICATON ID:";
            this.lblApplicationID.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblLicenseNumberValue
            // 
            this.lblLicenseNumberValue.BackColor = System.Drawing.Color.Transparent;
            this.lblLicenseNumberValue.Font = new System.Drawing.Font("Century Gothic", 15F);
            this.lblLicenseNumberValue.ForeColor = System.Drawing.Color.White;
            this.lblLicenseNumberValue.Location = new System.Drawing.Point(461, 228);
            this.lblLicenseNumberValue.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblLicenseNumberValue.Name = "lblLicenseNumberValue";
            this.lblLicenseNumberValue.Size = new System.Drawing.Size(444, 22);
            this.lblLicenseNumberValue.TabIndex = 77;
            this.lblLicenseNumberValue.Tag = "*";
            this.lblLicenseNumberValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblLicenseNumber
            // 
            this.lblLicenseNumber.BackColor = System.Drawing.Color.Transparent;
            this.lblLicenseNumber.Font = new System.Drawing.Font("Century Gothic", 15F);
            this.lblLicenseNumber.ForeColor = System.Drawing.Color.White;
            this.lblLicenseNumber.Location = new System.Drawing.Point(80, 228);
            this.lblLicenseNumber.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblLicenseNumber.Name = "lblLicenseNumber";
            this.lblLicenseNumber.Size = new System.Drawing.Size(373, 22);
            this.lblLicenseNumber.TabIndex = 77;
            this.lblLicenseNumber.Text = "LICENCE NUMBER:";
            this.lblLicenseNumber.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblLicenceKey
            // 
            this.lblLicenceKey.BackColor = System.Drawing.Color.Transparent;
            this.lblLicenceKey.Font = new System.Drawing.Font("Century Gothic", 15F);
            this.lblLicenceKey.ForeColor = System.Drawing.Color.White;
            this.lblLicenceKey.Location = new System.Drawing.Point(80, 74);
            this.lblLicenceKey.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblLicenceKey.Name = "lblLicenceKey";
            this.lblLicenceKey.Size = new System.Drawing.Size(239, 22);
            this.lblLicenceKey.TabIndex = 77;
            this.lblLicenceKey.Text = "LICENCE KEY:";
            this.lblLicenceKey.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtLicenceKey
            // 
            this.txtLicenceKey.BackColor = System.Drawing.Color.Transparent;
            this.txtLicenceKey.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.txtLicenceKey.Location = new System.Drawing.Point(328, 74);
            this.txtLicenceKey.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.txtLicenceKey.Name = "txtLicenceKey";
            this.txtLicenceKey.Size = new System.Drawing.Size(577, 27);
            this.txtLicenceKey.TabIndex = 0;
            // 
            // pnlLickeyDataHide
            // 
            this.pnlLickeyDataHide.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(67)))), ((int)(((byte)(134)))));
            this.pnlLickeyDataHide.Location = new System.Drawing.Point(62, 195);
            this.pnlLickeyDataHide.Name = "pnlLickeyDataHide";
            this.pnlLickeyDataHide.Size = new System.Drawing.Size(933, 360);
            this.pnlLickeyDataHide.TabIndex = 78;
            this.pnlLickeyDataHide.Visible = false;
            // 
            // btnRefresh
            // 
            this.btnRefresh.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(149)))), ((int)(((byte)(168)))), ((int)(((byte)(119)))));
            this.btnRefresh.CaptionPadding = 10;
            this.btnRefresh.DisabledImage = global::AppStart.Properties.Resources._01_inactive;
            this.btnRefresh.Enabled = false;
            this.btnRefresh.ForeColor = System.Drawing.Color.White;
            this.btnRefresh.Location = new System.Drawing.Point(1580, 80);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(278, 108);
            this.btnRefresh.TabIndex = 0;
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // btnModify
            // 
            this.btnModify.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(159)))), ((int)(((byte)(99)))), ((int)(((byte)(28)))));
            this.btnModify.CaptionPadding = 10;
            this.btnModify.DisabledImage = global::AppStart.Properties.Resources._03_inactive;
            this.btnModify.ForeColor = System.Drawing.Color.White;
            this.btnModify.Location = new System.Drawing.Point(1580, 310);
            this.btnModify.Name = "btnModify";
            this.btnModify.Size = new System.Drawing.Size(278, 108);
            this.btnModify.TabIndex = 2;
            this.btnModify.Click += new System.EventHandler(this.btnModify_Click);
            // 
            // btnNew
            // 
            this.btnNew.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(81)))), ((int)(((byte)(96)))), ((int)(((byte)(143)))));
            this.btnNew.CaptionPadding = 10;
            this.btnNew.DisabledImage = global::AppStart.Properties.Resources._02_inactive;
            this.btnNew.ForeColor = System.Drawing.Color.White;
            this.btnNew.Location = new System.Drawing.Point(1580, 195);
            this.btnNew.Name = "btnNew";
            this.btnNew.Size = new System.Drawing.Size(278, 108);
            this.btnNew.TabIndex = 1;
            this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
            // 
            // btnExport
            // 
            this.btnExport.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(63)))), ((int)(((byte)(123)))));
            this.btnExport.CaptionPadding = 10;
            this.btnExport.DisabledImage = global::AppStart.Properties.Resources._06_inactive;
            this.btnExport.Enabled = false;
            this.btnExport.ForeColor = System.Drawing.Color.White;
            this.btnExport.Location = new System.Drawing.Point(1580, 893);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(278, 108);
            this.btnExport.TabIndex = 5;
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // btnImport
            // 
            this.btnImport.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(89)))), ((int)(((byte)(15)))), ((int)(((byte)(113)))));
            this.btnImport.CaptionPadding = 10;
            this.btnImport.DisabledImage = global::AppStart.Properties.Resources._05_inactive;
            this.btnImport.Enabled = false;
            this.btnImport.ForeColor = System.Drawing.Color.White;
            this.btnImport.Location = new System.Drawing.Point(1580, 778);
            this.btnImport.Name = "btnImport";
            this.btnImport.Size = new System.Drawing.Size(278, 108);
            this.btnImport.TabIndex = 4;
            this.btnImport.Click += new System.EventHandler(this.btnImport_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(87)))), ((int)(((byte)(4)))), ((int)(((byte)(16)))));
            this.btnDelete.CaptionPadding = 10;
            this.btnDelete.DisabledImage = global::AppStart.Properties.Resources._04_inactive;
            this.btnDelete.ForeColor = System.Drawing.Color.White;
            this.btnDelete.Location = new System.Drawing.Point(1580, 425);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(278, 108);
            this.btnDelete.TabIndex = 3;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // saveFileDialog1
            // 
            this.saveFileDialog1.Filter = "CSV files|*.csv|All files|*.*";
            // 
            // prbImport
            // 
            this.prbImport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.prbImport.Location = new System.Drawing.Point(1671, 614);
            this.prbImport.Name = "prbImport";
            this.prbImport.Size = new System.Drawing.Size(150, 23);
            this.prbImport.Step = 1;
            this.prbImport.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.prbImport.TabIndex = 65;
            this.prbImport.Visible = false;
            // 
            // frm2Config
            // 
            this.BackgroundImage = global::AppStart.Properties.Resources.frm2Main;
            this.ClientSize = new System.Drawing.Size(1920, 1080);
            this.Controls.Add(this.prbImport);
            this.Controls.Add(this.btnExport);
            this.Controls.Add(this.btnImport);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnModify);
            this.Controls.Add(this.btnNew);
            this.Controls.Add(this.btnRefresh);
            this.Controls.Add(this.pnlConfig);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frm2Config";
            this.Load += new System.EventHandler(this.frmConfig_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmConfig_FormClosing);
            this.pnlConfig.ResumeLayout(false);
            this.pnlConfig.PerformLayout();
            this.pnlParkingFee.ResumeLayout(false);
            this.pnlParkingFee.PerformLayout();
            this.pnlSystem.ResumeLayout(false);
            this.pnlSystem.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudParkingLotSpace)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numDeleteEvents)).EndInit();
            this.pnlBlacklist.ResumeLayout(false);
            this.pnlBlacklist.PerformLayout();
            this.pnlBlacklistMaintain.ResumeLayout(false);
            this.pnlBlacklistMaintain.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgwBlacklist)).EndInit();
            this.pnlCameras.ResumeLayout(false);
            this.pnlCamerasMaintain.ResumeLayout(false);
            this.pnlCamerasMaintain.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCameras)).EndInit();
            this.pnlUsers.ResumeLayout(false);
            this.pnlUsersMaintain.ResumeLayout(false);
            this.pnlUsersMaintain.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.pnlSystemLog.ResumeLayout(false);
            this.pnlSystemLog.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvLog)).EndInit();
            this.pnlLicenceKey.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
