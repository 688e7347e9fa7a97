/*
 * Builds the configuration form's multilanguage texts and the handlers behind its page menu and
 * shared button bar. AddLangItems passes each text key with its default wording, and the handlers
 * later fetch the same keys without a default, so a key must be spelled identically in both
 * places. labPages_Click picks the visible page panel into _currentPanel and relabels and enables
 * one shared set of buttons for that page. btnRefresh_Click and btnNew_Click then branch on
 * _currentPanel, so they act on whichever page was chosen last. The edit branches of btnNew_Click
 * lock the page menu until the menu is turned back on.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics;
using CaldaZa;
using SWKeyManagerLight;
using BelriLin;

namespace AppStart
{
    public partial class frm2Config : frm2Base, IKeyDownReserved
    {
        #region multilanguage stuff

        /// <summary>
        /// Passes every text key used by this form with its default wording; the return values are
        /// dropped here because the texts are read again by key where they are shown.
        /// </summary>
        protected override void AddLangItems()
        {
            // Writes a debug log line so the start of text setup shows in the log.
            cLog.DebugLog("frm2Config.AddLangItems()");
            Language.GetControlText("frm2Config.MsgNoUserName", "Please enter the user's name!");
            Language.GetControlText("frm2Config.MsgNoLogin", "Please enter the user's login name!");
            Language.GetControlText("frm2Config.MsgNoPassword", "Please enter the user's password!");
            Language.GetControlText("frm2Config.MsgPswdConfirmFailed", "Password confirmation failed!");
            Language.GetControlText("frm2Config.MsgDeleteUserConfirm", "Are you sure to delete this user?");
            Language.GetControlText("frm2Config.MsgSelectAUser", "Please select a user!");
            Language.GetControlText("frm2Config.MsgLoginAlreadyExists", "Login name already exists! Please enter a different one!");
            Language.GetControlText("frm2Config.MsgMustBeNumeric", "must be numeric value!");
            Language.GetControlText("frm2Config.MsgRestoreConfirm", "Are you sure to restore default parameters?");
            
            // Blacklist
            Language.GetControlText("frm2Config.MsgSelectABlacklist", "Please select a record!");
            Language.GetControlText("frm2Config.MsgDeleteBlacklist", "Are you sure you want to delete this record?");

            // Users
            Language.GetControlText("frm2Config.DataGridusers.NameHeader", "NAME");
            Language.GetControlText("frm2Config.DataGridusers.LoginHeader", "LOGIN");
            Language.GetControlText("frm2Config.DataGridusers.RightHeader", "RIGHT");
            Language.GetControlText("frm2Config.DataGridusers.UserRole0", "ADMINISTRATOR");
            Language.GetControlText("frm2Config.DataGridusers.UserRole1", "USER");

            // Blacklist 
            Language.GetControlText("frm2Config.DataGridBlacklist.PlateHeader", "PLATE");
            Language.GetControlText("frm2Config.DataGridBlacklist.NameHeader", "NAME");
            Language.GetControlText("frm2Config.DataGridBlacklist.CarColorHeader", "CAR COLOR");
            Language.GetControlText("frm2Config.DataGridBlacklist.CarTypeHeader", "CAR TYPE");
            Language.GetControlText("frm2Config.DataGridBlacklist.BanDateHeader", "BAN DATE");
            Language.GetControlText("frm2Config.DataGridBlacklist.BanReasonHeader", "BAN REASON");
            Language.GetControlText("frm2Config.DataGridBlacklist.NoteHeader", "NOTE");

            // EventLog
            Language.GetControlText("frm2Config.DataGridEventLog.LevelHeader", "Level");
            Language.GetControlText("frm2Config.DataGridEventLog.TimeHeader", "Time");
            Language.GetControlText("frm2Config.DataGridEventLog.MessageHeader", "Message");

            // Plate texts for the blacklist editor; the keys sit outside the header groups above
            // but use the same form prefix.
            Language.GetControlText("frm2Config.MsgEnterPlate", "Please enter plate number!");
            Language.GetControlText("frm2Config.MsgPlateAlreadyExists", "This plate number already exists!");
            Language.GetControlText("frm2Config.MsgExportSucceded", "Blacklist export completed successfully!");
            Language.GetControlText("frm2Config.MsgExportError", "An error occurred while exporting! ");
            Language.GetControlText("frm2Config.MsgParameterChanged", "Some system parameters have been changed! Do you want to save them?");

            Language.GetControlText("frm2Config.MsgImportReady", "Blacklist data import finished.");
            Language.GetControlText("frm2Config.MsgImportMessageBoxCaption", "Blacklist import");
            Language.GetControlText("frm2Config.MsgImportDatabaseBlackListInsertFailed", "Failed to insert new blacklist data into database!");
            Language.GetControlText("frm2Config.MsgImportDatabaseBlackListDeleteFailed", "Failed to delete the blacklist from the database!");
            Language.GetControlText("frm2Config.MsgImportWrongFormat", "The file has invalid lines!");

            // Key for the message shown when the last user with admin rights would be deleted.
            Language.GetControlText("frm2Config.MsgLastAdminUser", "You cannot delete the last user with admin rights!");
            Language.GetControlText("frm2Config.MsgWarning", "Warning");

            // The length message is split into two parts: btnNew_Click puts the current key length
            // between them, so a 25-character entry reads "...Currently it is 25 character long.".
            Language.GetControlText("frm2Config.MsgLicKeyLengthFailed1", "The licencekey has to be 26 character long! Currently it is ");
            Language.GetControlText("frm2Config.MsgLicKeyLengthFailed2", " character long.");
            Language.GetControlText("frm2Config.MsgLicKeyOverwrite", "Do you really want to overwrite the old licencekey?");
            // Wrong-application text; btnNew_Click appends the remaining try count and then
            // MsgLicKeyMoreTimes.
            Language.GetControlText("frm2Config.MsgLicKeyWrongAppID", "Wrong licencekey (Wrong Application ID)! You can retry ");
            Language.GetControlText("frm2Config.MsgLicKeyMoreTimes", " more times!");
            // Together with MsgLicKeyRetry this wraps the entered key: btnNew_Click builds
            // MsgLicKeyWrongLicKey + key + MsgLicKeyRetry + tries left + MsgLicKeyMoreTimes.
            Language.GetControlText("frm2Config.MsgLicKeyWrongLicKey", "Wrong licencekey (");
            Language.GetControlText("frm2Config.MsgLicKeyRetry", ")! You can retry ");
            Language.GetControlText("frm2Config.MsgNoLicKey", "No Licence key found!");

            Language.GetControlText("frm2Config.MsgCameraNameAlreadyExist", "Camera with the same name already exists!");
            Language.GetControlText("frm2Config.MsgCameraAddressAlreadyExist", "Camera with the same address already exists!");
            Language.GetControlText("frm2Config.msgCameraNotAccessible", "The given IP address is not accessible!");
            Language.GetControlText("frm2Config.msgCameraNotSupported", "This version of camera API or firmware is not supported!");
            Language.GetControlText("frm2Config.MsgLanguageWasChangedNeedRestart", "You have changed the language. This will take effect after restarting the application. Do you want to restart now?");
            Language.GetControlText("frm2Config.msgCameraDeleteConfirm", "Are you sure to delete the camera?");
            // The "\r" inside the default starts a new line in the shown message, and the two
            // string parts are joined into one text.
            Language.GetControlText("frm2Config.msgAddCamera", "No camera has been added to the application.\r" +
                                                                "Navigate to Settings/Camera and click \"New\" to add a camera and begin to use LetUgo.");
            Language.GetControlText("frm2Config.DatagridCameras.HeaderIP", "IP");
            Language.GetControlText("frm2Config.DatagridCameras.HeaderName", "NAME");
            Language.GetControlText("frm2Config.DatagridCameras.HeaderDirection", "DIRECTION");
            Language.GetControlText("frm2Config.DatagridCameras.HeaderType", "CAMERA TYPE");
            Language.GetControlText("frm2Config.DatagridCameras.HeaderPermissions", "PERMISSION CHECK");
            Language.GetControlText("frm2Config.DatagridCameras.HeaderBlacklist", "BLACKLIST CHECK");
            Language.GetControlText("frm2Config.DatagridCameras.HeaderRole", "ROLE");
            // Button captions: the shared buttons are relabeled per page and per edit mode, so one
            // physical button can show NEW, RESTORE, STORE or OK depending on these keys.
            Language.GetControlText("frm2Config.btnOK.labCaption", "OK");
            Language.GetControlText("frm2Config.btnCancel.labCaption", "CANCEL");
            Language.GetControlText("frm2Config.btnRestore.labCaption", "RESTORE");
            Language.GetControlText("frm2Config.btnSave.labCaption", "SAVE");
            Language.GetControlText("frm2Config.btnStore.labCaption", "STORE");
            Language.GetControlText("frm2Config.DatagridCameras.DirectionIncoming", "INCOMING");
            Language.GetControlText("frm2Config.DatagridCameras.DirectionOutgoing", "OUTGOING");
            Language.GetControlText("frm2Config.DatagridCameras.DirectionUndefined", "UNDEFINED");
            Language.GetControlText("frm2Config.DatagridCameras.RoleANPR", "ANPR");
            Language.GetControlText("frm2Config.DatagridCameras.RoleOverview", "OVERVIEW");
            Language.GetControlText("frm2Config.CamRole.RoleANPR", "ANPR");
            Language.GetControlText("frm2Config.CamRole.RoleOverview", "Overview");
            Language.GetControlText("frm2Config.btnRefresh.labCaption", "SEARCH");
            Language.GetControlText("frm2Config.btnNew.labCaption", "NEW");
            Language.GetControlText("frm2Config.btnModify.labCaption", "MODIFY");
            Language.GetControlText("frm2Config.btnDelete.labCaption", "DELETE");
            Language.GetControlText("frm2Config.btnImport.labCaption", "IMPORT");
            Language.GetControlText("frm2Config.btnExport.labCaption", "EXPORT");
            // Caption that btnRefresh shows on the camera page, where that button opens the
            // camera's web page instead of searching.
            Language.GetControlText("frm2Config.btnCamConfig", "CAMERA PAGE");
            Language.GetControlText("frm2Config.CamLicenseLimitReached", "The licence allows no more cameras");
            Language.GetControlText("frm2Config.NoFreeTriggerListenerPort", "There is no free trigger listener port!");
            // The word "LetUgo" in this text is replaced by cCommons.APP_DISPLAYNAME when the
            // message is shown, so a translation must keep that exact word for the name to be
            // swapped in.
            Language.GetControlText("frm2Config.RunLetUgoAsAdmin", "Please run LetUgo as administrator to store the licence key!");
            Language.GetControlText("frm2Config.NoResult", "No record found!");
            Language.GetControlText("frm2Config.ImportCancelledNoRows", "The file holds no rows, nothing was imported!");
            Language.GetControlText("frm2Config.ImportError", "An error occurred while importing!");
        }

        #endregion multilanguage stuff

        #region labels - events

        /// <summary>
        /// Handles clicks on the page labels: it highlights the clicked label, chooses the panel to
        /// bring to front, and sets caption and enabled state of the six shared buttons for that
        /// page.
        /// </summary>
        private void labPages_Click(object sender, EventArgs e)
        {
            // Clicks are ignored while _bMenuEnabled is false, which btnNew_Click sets while an
            // editor panel or the camera limit check is open, so the page cannot change in the
            // middle of an edit.
            if (_bMenuEnabled)
            {
                // All page labels are reset to the grey colour first and then only the sender is
                // painted white, so exactly one label looks selected afterwards.
                labUsers.ForeColor = 
                    labBlacklist.ForeColor =
                    labCameras.ForeColor =
                    labSystem.ForeColor =
                    labLicenceKey.ForeColor =
                    labSystemLog.ForeColor =
                    labParkingFee.ForeColor = 
                        Color.FromArgb(141, 147, 143);
                ((Label)sender).ForeColor = Color.White;
                // A sender that matches none of the branches leaves _currentPanel and the buttons
                // as they were, and that panel is brought to front again.
                if (sender == labUsers)
                {
                    _currentPanel = pnlUsers;
                    btnRefresh.Enabled = false;
                    // Creating, modifying and deleting users all require admin rights; search,
                    // import and export are not used on the users page.
                    btnNew.Enabled = cParameterWrapper.Admin;
                    btnNew.Caption.Text = Language.GetControlText("frm2Config.btnNew.labCaption");
                    btnModify.Enabled = cParameterWrapper.Admin;
                    btnModify.Caption.Text = Language.GetControlText("frm2Config.btnModify.labCaption");
                    btnDelete.Enabled = cParameterWrapper.Admin;
                    btnDelete.Caption.Text = Language.GetControlText("frm2Config.btnDelete.labCaption");
                    btnImport.Enabled = false;
                    btnExport.Enabled = false;
                }
                else if (sender == labBlacklist)
                {
                    _currentPanel = pnlBlacklist;
                    btnRefresh.Enabled = true;
                    btnRefresh.Caption.Text = Language.GetControlText("frm2Config.btnRefresh.labCaption");
                    btnNew.Enabled = cParameterWrapper.Admin;
                    btnNew.Caption.Text = Language.GetControlText("frm2Config.btnNew.labCaption");
                    // Modify and delete also need a selected row, so with an empty or unselected
                    // blacklist grid both stay disabled even for an admin.
                    btnModify.Enabled = cParameterWrapper.Admin && (dgwBlacklist.SelectedRows.Count > 0);
                    btnModify.Caption.Text = Language.GetControlText("frm2Config.btnModify.labCaption");
                    btnDelete.Enabled = cParameterWrapper.Admin && (dgwBlacklist.SelectedRows.Count > 0);
                    btnDelete.Caption.Text = Language.GetControlText("frm2Config.btnDelete.labCaption");
                    // Import is limited to admins, while export is enabled for every user.
                    btnImport.Enabled = cParameterWrapper.Admin;
                    btnImport.Caption.Text = Language.GetControlText("frm2Config.btnImport.labCaption");
                    btnExport.Enabled = true;
                    btnExport.Caption.Text = Language.GetControlText("frm2Config.btnExport.labCaption");
                }
                else if (sender == labCameras)
                {
                    _currentPanel = pnlCameras;
                    // On the camera page the search button becomes the camera page button and
                    // needs admin rights plus a selected camera row.
                    btnRefresh.Enabled = cParameterWrapper.Admin && (dgvCameras.SelectedRows.Count > 0);
                    btnRefresh.Caption.Text = Language.GetControlText("frm2Config.btnCamConfig");
                    // New is allowed only while the camera count is below the licence limit; for
                    // example with a limit of 4 and 4 rows it is disabled.
                    btnNew.Enabled = cParameterWrapper.Admin &&
                                        (dgvCameras.Rows.Count < cCommons.CameraMaxAllBySWLic);
                    btnNew.Caption.Text = Language.GetControlText("frm2Config.btnNew.labCaption");
                    btnModify.Enabled = cParameterWrapper.Admin && (dgvCameras.SelectedRows.Count > 0);
                    btnModify.Caption.Text = Language.GetControlText("frm2Config.btnModify.labCaption");
                    btnDelete.Enabled = cParameterWrapper.Admin && (dgvCameras.SelectedRows.Count > 0);
                    btnDelete.Caption.Text = Language.GetControlText("frm2Config.btnDelete.labCaption");
                    btnImport.Enabled = false;
                    btnExport.Enabled = false;
                }
                else if (sender == labSystem)
                {
                    _currentPanel = pnlSystem;
                    btnRefresh.Enabled = false;
                    // On the system page the New button acts as RESTORE and Modify as SAVE;
                    // btnNew_Click handles the restore for pnlSystem.
                    btnNew.Enabled = cParameterWrapper.Admin;
                    btnNew.Caption.Text = Language.GetControlText("frm2Config.btnRestore.labCaption");
                    btnModify.Enabled = cParameterWrapper.Admin;
                    btnModify.Caption.Text = Language.GetControlText("frm2Config.btnSave.labCaption");
                    btnDelete.Enabled = false;
                    btnImport.Enabled = false;
                    btnExport.Enabled = false;
                }
                else if (sender == labLicenceKey)
                {
                    // On the licence page New is relabeled STORE and is the only active button;
                    // btnNew_Click runs the key check and storing.
                    _currentPanel = pnlLicenceKey;
                    btnRefresh.Enabled = false;
                    btnNew.Enabled = cParameterWrapper.Admin;
                    btnNew.Caption.Text = Language.GetControlText("frm2Config.btnStore.labCaption");
                    btnModify.Enabled = false;
                    btnDelete.Enabled = false;
                    btnImport.Enabled = false;
                    btnExport.Enabled = false;
                }
                else if (sender == labSystemLog)
                {
                    // The system log page is read-only, so every shared button is disabled.
                    _currentPanel = pnlSystemLog;
                    btnRefresh.Enabled = false;
                    btnNew.Enabled = false;
                    btnModify.Enabled = false;
                    btnDelete.Enabled = false;
                    btnImport.Enabled = false;
                    btnExport.Enabled = false;
                }
                else if (sender == labParkingFee)
                {
                    // The parking fee page reuses the same RESTORE/SAVE labels as the system page.
                    _currentPanel = pnlParkingFee;
                    btnRefresh.Enabled = false;
                    btnNew.Enabled = cParameterWrapper.Admin;
                    btnNew.Caption.Text = Language.GetControlText("frm2Config.btnRestore.labCaption");
                    btnModify.Enabled = cParameterWrapper.Admin;
                    btnModify.Caption.Text = Language.GetControlText("frm2Config.btnSave.labCaption");
                    btnDelete.Enabled = false;
                    btnImport.Enabled = false;
                    btnExport.Enabled = false;
                }

                // The chosen panel is shown by raising it above the other page panels stacked in
                // the same place.
                _currentPanel.BringToFront();
                txtParkingPeriod.Select();
            }

        }
        #endregion labels - events

        #region buttons - control boxes - events

        /// <summary>
        /// Dispatches the shared search button by page: on the blacklist it reloads the grid, on
        /// the camera page it opens the current camera's web page.
        /// </summary>
        private void btnRefresh_Click(object sender, EventArgs e)
        {
            if (_currentPanel == pnlBlacklist)
                UpdateBlacklistDatagrid(true);
            else if (_currentPanel == pnlCameras)
            {
                string sUrl = "http://" + oAktSpot.LaneCameraAddress + "/";
                // Mono can't start a URL itself; there the desktop's opener (xdg-open) is handed it.
                if (Environment.OSVersion.Platform == PlatformID.Unix)
                    System.Diagnostics.Process.Start("xdg-open", sUrl);
                else
                    System.Diagnostics.Process.Start(sUrl);
            }
        }

        /// <summary>
        /// Handles the shared New button; its meaning depends on _currentPanel: open the user or
        /// blacklist editor, open the camera editor, store a licence key, or restore default
        /// parameters.
        /// </summary>
        private void btnNew_Click(object sender, EventArgs e)
        {
            if (_currentPanel == pnlUsers)
            {
                // Raises KeyDownReserved with this form before the editor opens, then locks the
                // page menu through _bMenuEnabled and the dSetMenuEnabled delegate.
                if (KeyDownReserved != null) KeyDownReserved(this);
                _bMenuEnabled = false;
                dSetMenuEnabled(_bMenuEnabled);
                cLog.DebugLog("frm2Config.btnNewUser_Click()");
                // While the editor is open only btnImport and btnExport stay active, relabeled as
                // OK and CANCEL, so the normal page buttons cannot start a second action.
                btnRefresh.Enabled = btnNew.Enabled = btnModify.Enabled = btnDelete.Enabled = false;
                btnImport.Enabled = btnExport.Enabled = true;
                btnImport.Caption.Text = Language.GetControlText("frm2Config.btnOK.labCaption");
                btnExport.Caption.Text = Language.GetControlText("frm2Config.btnCancel.labCaption");
                pnlUsersMaintain.Visible = true;
                tbName.Select();
                // Shrinks the grid so its bottom edge meets the top of the editor panel, and
                // disables it so the selected row cannot change during the edit.
                dataGridView1.Height = pnlUsersMaintain.Top - dataGridView1.Top;
                dataGridView1.Enabled = false;
                // Stores 1 in userAction as the new-user editor opens.
                userAction = 1;
            }
            else if (_currentPanel == pnlBlacklist)
            {
                if (KeyDownReserved != null) KeyDownReserved(this);
                _bMenuEnabled = false;
                dSetMenuEnabled(_bMenuEnabled);
                cLog.DebugLog("frm2Config.btnBLInsert_Click()");
                // Every blacklist input is emptied and both date pickers are set to the current
                // time, so nothing from a row seen before is carried into the new record.
                tbBLPlate.Text = "";
                tbBLName.Text = "";
                tbBLCarColor.Text = "";
                tbBLCarType.Text = "";
                dtpBanDatedate.Value = DateTime.Now;
                dtpBanDatetime.Value = DateTime.Now;
                tbBanReason.Text = "";
                tbNote.Text = "";

                btnRefresh.Enabled = btnNew.Enabled = btnModify.Enabled = btnDelete.Enabled = false;
                btnImport.Enabled = btnExport.Enabled = true;
                btnImport.Caption.Text = Language.GetControlText("frm2Config.btnOK.labCaption");
                btnExport.Caption.Text = Language.GetControlText("frm2Config.btnCancel.labCaption");
                pnlBlacklistMaintain.Visible = true;
                tbBLPlate.Select();
                // Same layout step as for users: the blacklist grid ends where the editor panel
                // begins and is disabled while editing.
                dgwBlacklist.Height = pnlBlacklistMaintain.Top - dgwBlacklist.Top;
                dgwBlacklist.Enabled = false;
                // Stores 1 in blacklistAction as the new-record editor opens.
                blacklistAction = 1;
            }
            else if (_currentPanel == pnlCameras)
            {
                if (KeyDownReserved != null) KeyDownReserved(this);
                _bMenuEnabled = false; 
                dSetMenuEnabled(_bMenuEnabled);
                bool bEnabled = false;
                // The camera editor opens only when a licence descriptor is loaded and the row
                // count is still below cCommons.CameraMaxAllBySWLic; without a descriptor bEnabled
                // stays false.
                if (oLicDesc != null)
                    bEnabled = dgvCameras.Rows.Count < cCommons.CameraMaxAllBySWLic;
                if (bEnabled)
                {
                    btnRefresh.Enabled = btnNew.Enabled = btnModify.Enabled = btnDelete.Enabled = false;
                    btnImport.Enabled = btnExport.Enabled = true;
                    btnImport.Caption.Text = Language.GetControlText("frm2Config.btnOK.labCaption");
                    btnExport.Caption.Text = Language.GetControlText("frm2Config.btnCancel.labCaption");
                    pnlCamerasMaintain.Visible = true;
                    txtSpotName.Select();
                    dgvCameras.Height = pnlCamerasMaintain.Top - dgvCameras.Top;
                    dgvCameras.Enabled = false;
                    txtSpotName.Text = "";
                    // Defaults for a new camera: open time "1000", and the first free port that
                    // cCommons.oParkITHelper.GetFirstFreePort reports, written as text.
                    txtSpotOpenTime.Text = "1000";
                    txtSpotCameraAddress.Text = "";
                    txtSpotCameraPort.Text = cCommons.oParkITHelper.GetFirstFreePort().ToString();
                    txtSpotCameraPassword.Text = string.Empty;
                    txtSpotCameraLogin.Text = string.Empty;
                    rbSpotDirectionIN.Checked = true;
                    cbPermissionsOn.Checked = true;
                    cbBlacklistOn.Checked = true;
                    // The trigger list is cleared before the two entries are added, so repeated
                    // New clicks do not duplicate them; index 1 preselects "1 - High".
                    cmbTriggerState.Items.Clear();
                    cmbTriggerState.Items.Add("0 - Low");
                    cmbTriggerState.Items.Add("1 - High");
                    cmbTriggerState.SelectedIndex = 1;
                    // Setting the index to -1 and then 0 makes the selection change even if 0 was
                    // already selected, so a SelectedIndexChanged handler runs for the first role.
                    cmbCamRole.SelectedIndex = -1;
                    cmbCamRole.SelectedIndex = 0;
                    // Clears the current spot, so the open editor is not bound to an existing
                    // camera; btnRefresh_Click reads its address on the camera page.
                    oAktSpot = null;
                    cmbCamRole.Enabled = true;
                    txtSpotName.Focus();
                }
                else
                {
                    // When the limit is reached the menu is unlocked again right away, because no
                    // editor panel was opened to unlock it later.
                    _bMenuEnabled = true;
                    dSetMenuEnabled(_bMenuEnabled);
                    frmMessageBox.Show(this,Language.GetControlText("frm2Config.CamLicenseLimitReached") + @"!", frmMessageBoxButtons.OK);
                }
            }
            else if (_currentPanel == pnlLicenceKey)
            {
                // A key must be exactly 26 characters; shorter or longer input only shows the
                // length message and uses no try.
                if (txtLicenceKey.Text.Length != 26)
                {
                    frmMessageBox.Show(this, Language.GetControlText("frm2Config.MsgLicKeyLengthFailed1") + txtLicenceKey.Text.Length + Language.GetControlText("frm2Config.MsgLicKeyLengthFailed2"), frmMessageBoxButtons.OK);
                }
                else if (!cUAC.HasAdministrativeRight())
                {
                    frmMessageBox.Show(this,Language.GetControlText("frm2Config.RunLetUgoAsAdmin").Replace("LetUgo", cCommons.APP_DISPLAYNAME));
                }
                else
                {
                    // Answering No leaves the stored key untouched and does not count as a failed
                    // try.
                    DialogResult dr = frmMessageBox.Show(this, Language.GetControlText("frm2Config.MsgLicKeyOverwrite"), frmMessageBoxButtons.YesNo );
                    if (dr == DialogResult.No)
                        return;
                    
                    try
                    {
                        
                        // Decoding comes first; a key that decodes but carries another application
                        // id than cCommons.LETUGOAPPID is rejected below.
                        CLicenseDescriptor ld = oLicenseKey.DecodeLicenseKey(txtLicenceKey.Text);
                        if (ld.iApplicationId != cCommons.LETUGOAPPID)
                        {
                            // Each failed attempt uses one of the remaining tries. When fewer than
                            // one is left, the form is closed after the message.
                            nTry--;
                            frmMessageBox.Show(this,Language.GetControlText("frm2Config.MsgLicKeyWrongAppID") + nTry + Language.GetControlText("frm2Config.MsgLicKeyMoreTimes"), frmMessageBoxButtons.OK);
                            if (nTry < 1)
                            {
                                Close();
                            }
                            return;
                        }
                    }
                    catch(Exception ex)
                    {
                        // A key that throws while decoding costs a try too; with nTry at 1 it
                        // drops to 0, the message reports 0 more times and the form closes.
                        nTry--;
                        frmMessageBox.Show(this,Language.GetControlText("frm2Config.MsgLicKeyWrongLicKey") + txtLicenceKey.Text + Language.GetControlText("frm2Config.MsgLicKeyRetry") + nTry + Language.GetControlText("frm2Config.MsgLicKeyMoreTimes"));
                        if(nTry < 1)
                        {
                            Close();
                        }
                        return;
                    }

                    // Storing runs in its own try block after decoding succeeded, so a failure
                    // here is counted and reported with the same message as a decode failure.
                    try
                    {
                        oLicenseKey.StoreLicenseKey(txtLicenceKey.Text, cCommons.LETUGOAPPID);
                    }
                    catch(Exception ex)
                    {
                        nTry--;
                        frmMessageBox.Show(this,Language.GetControlText("frm2Config.MsgLicKeyWrongLicKey") + txtLicenceKey.Text + Language.GetControlText("frm2Config.MsgLicKeyRetry") + nTry + Language.GetControlText("frm2Config.MsgLicKeyMoreTimes"));
                        if(nTry < 1)
                        {
                            Close();
                        }
                        return;
                    }
                    // After a successful store the try counter is reset to 5, the key is shown
                    // again, and the licence worker is started when a delegate is set.
                    nTry = 5;
                    ShowLicenseKey();
                    if (dStartLicenceWorker != null) dStartLicenceWorker();
                }
            }
            else if (_currentPanel == pnlParkingFee)
            {
                // On the parking page the New button acts as RESTORE: after a Yes answer the
                // parking parameters are reset, the page controls are reloaded and the reset is
                // logged.
                cLog.DebugLog("frm2Config.btnRestoreParkingData_Click()");
                if (frmMessageBox.Show(this, Language.GetControlText("frm2Config.MsgRestoreConfirm"), frmMessageBoxButtons.YesNo)
                    == DialogResult.Yes)
                {
                    cParameterWrapper.DefaultParking();
                    SetParkingControls();
                    cLog.AddToLog("Default parking parameters restored.", eVC_LogLevel.INFORMATION);
                }
            }
            else if (_currentPanel == pnlSystem)
            {
                // Same restore flow for the general system parameters: Default() resets them and
                // SetControls() copies the new values into the page controls.
                cLog.DebugLog("frm2Config.btnDefault_Click()");
                if (frmMessageBox.Show(this, Language.GetControlText("frm2Config.MsgRestoreConfirm"), frmMessageBoxButtons.YesNo)
                    == DialogResult.Yes)
                {
                    cParameterWrapper.Default();
                    SetControls();
                    cLog.AddToLog("Default system parameters restored.", eVC_LogLevel.INFORMATION);
                }
            }
        }
        #endregion buttons - control boxes - events
    }
}
