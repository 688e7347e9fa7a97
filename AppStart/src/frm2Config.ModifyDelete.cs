/*
 * Carries out the Modify and Delete toolbar actions of the configuration form, each choosing its
 * work from `_currentPanel`. For users and blacklist entries, Modify only enters edit mode. It
 * copies the selected grid row into the maintain panel, disables the menu and list buttons,
 * relabels Import/Export as OK/Cancel and stores mode 2 in `userAction` or `blacklistAction`. On
 * the system and parking fee panels, Modify saves the entered values straight through
 * `cParameterWrapper.Save()`. Delete marks users with status 2 through `usp_userSet`, removes
 * blacklist rows through `usp_blackListDelete`, and takes a camera pair out of service, notifying
 * listeners and restarting control.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;
using CaldaZa;
using BelriLin;
using System.Data.SqlClient;

namespace AppStart
{
    public partial class frm2Config : frm2Base, IKeyDownReserved
    {
        #region btnModify_Click

        /// <summary>
        /// Each panel branch is independent, and a panel not listed here makes the button do
        /// nothing.
        /// </summary>
        private void btnModify_Click(object sender, EventArgs e)
        {
            if (_currentPanel == pnlUsers)
            {
                // Subscribers are told with this form as argument before edit mode begins; the
                // null check covers the case of no subscribers.
                if (KeyDownReserved != null)
                    KeyDownReserved.Invoke(this);

                // The menu stays disabled while editing, so every early return below has to
                // re-enable it or the menu remains locked.
                _bMenuEnabled = false;
                dSetMenuEnabled(_bMenuEnabled);

                cLog.DebugLog("frm2Config.btnModifyUser_Click()");

                if (dataGridView1.SelectedRows.Count == 0)
                {
                    frmMessageBox.Show(this, Language.GetControlText("frm2Config.MsgSelectAUser"));
                    // Menu aktivieren
                    _bMenuEnabled = true;
                    dSetMenuEnabled(_bMenuEnabled);
                    return;
                }

                // User grid columns are 2 for name, 3 for login and 5 for the right. The right
                // value is used directly as the combo index, so a right of 1 selects the second
                // item and the combo order must follow the rights numbering.
                tbName.Text = dataGridView1.SelectedRows[0].Cells[2].Value.ToString();
                tbLogin.Text = dataGridView1.SelectedRows[0].Cells[3].Value.ToString();
                cmbUserRole.SelectedIndex = Convert.ToInt32(dataGridView1.SelectedRows[0].Cells[5].Value);

                // List actions are switched off while editing, and Import/Export become the
                // OK/Cancel pair through their captions.
                btnRefresh.Enabled = btnNew.Enabled = btnModify.Enabled = btnDelete.Enabled = false;
                btnImport.Enabled = btnExport.Enabled = true;
                btnImport.Caption.Text = Language.GetControlText("frm2Config.btnOK.labCaption");

                btnExport.Caption.Text = Language.GetControlText("frm2Config.btnCancel.labCaption");

                pnlUsersMaintain.Visible = true;
                tbName.Select();

                // The grid is shortened to end where the maintain panel begins so no rows sit
                // under it, and it is disabled so the selected row cannot change mid-edit.
                dataGridView1.Height = pnlUsersMaintain.Top - dataGridView1.Top;
                dataGridView1.Enabled = false;

                // Mode 2 records that the maintain panel holds an existing user being edited.
                userAction = 2;

            }
            else if (_currentPanel == pnlSystem)
            {
                // The system panel has no edit mode: Modify collects the controls and saves at
                // once.
                cLog.DebugLog("frm2Config.btnSave_Click()");

                // collect all parameters
                cParameterWrapper.ImagePath = tbImagePath.Text;
                cParameterWrapper.WavPath = tbBlacklistWav.Text;
                cParameterWrapper.UnauthorizedWavPath = tbUnauthWav.Text;
                cParameterWrapper.AuthorizedWavPath = tbAuthWav.Text;

                cParameterWrapper.BlacklistColor = pBlacklistColor.BackColor;
                cParameterWrapper.UnauthorizedColor = pUnauthColor.BackColor;
                cParameterWrapper.AuthorizedColor = pAuthColor.BackColor;

                cParameterWrapper.DeleteEventDays = numDeleteEvents.Value;
                cParameterWrapper.AntiPassback = chkEnableAntiPassback.Checked;
                cParameterWrapper.ManualOpenWhenOutOfFreeParkingSpace = chkManualOpenWhenOutOfFreeParkingSpace.Checked;
                cParameterWrapper.ParkingSpaceNum = Convert.ToInt32(nudParkingLotSpace.Value);

                // Index 0 gives ';' and index 1 gives a tab. Any other index, such as -1 with
                // nothing selected, keeps the previous delimiter.
                switch (cmbExportDelimiter.SelectedIndex)
                {
                    case 0: cParameterWrapper.ExportDelimiter = ';'; break;
                    case 1: cParameterWrapper.ExportDelimiter = '\t'; break;
                }
                // Only index 0 gives Unicode, and every other index including -1 gives ASCII.
                if (cmbExportEncoding.SelectedIndex == 0)
                {
                    cParameterWrapper.ExportEncoding = Encoding.Unicode;
                }
                else
                {
                    cParameterWrapper.ExportEncoding = Encoding.ASCII;
                }

                // save parameters
                if (cParameterWrapper.Language != cmbLanguage.Text)
                {
                    cParameterWrapper.Language = cmbLanguage.Text;
                    cParameterWrapper.Save();
                    cLog.AddToLog("System parameters successfully saved.", eVC_LogLevel.Info);
                    dResetGuiLanguage();
                }
                else
                {
                    cParameterWrapper.Save();
                    cLog.AddToLog("System parameters successfully saved.", eVC_LogLevel.Info);
                }

                (Parent as frm2Main).labParkingSpaceNumLabel.Visible = cParameterWrapper.ParkingSpaceNum > 0;
                (Parent as frm2Main).labParkingSpaceNum.Visible = cParameterWrapper.ParkingSpaceNum > 0;
                (Parent as frm2Main).ParkingCarNumChanged(null, -1);

            }
            else if (_currentPanel == pnlBlacklist)
            {
                // The blacklist edit entry mirrors the user branch step for step, including
                // re-enabling the menu when nothing is selected.
                if (KeyDownReserved != null)
                    KeyDownReserved.Invoke(this);

                _bMenuEnabled = false;
                dSetMenuEnabled(_bMenuEnabled);

                cLog.DebugLog("frm2Config.btnBLModify_Click()");

                if (dgwBlacklist.SelectedRows.Count == 0)
                {
                    frmMessageBox.Show(this, Language.GetControlText("frm2Config.MsgSelectABlacklist"));

                    // Menu aktivieren
                    _bMenuEnabled = true;
                    dSetMenuEnabled(_bMenuEnabled);

                    return;
                }

                // Blacklist grid columns are 1 plate, 2 name, 3 car color, 4 car type, 5 ban
                // timestamp, 6 reason and 7 note.
                tbBLPlate.Text = dgwBlacklist.SelectedRows[0].Cells[1].Value.ToString();
                tbBLName.Text = dgwBlacklist.SelectedRows[0].Cells[2].Value.ToString();
                tbBLCarColor.Text = dgwBlacklist.SelectedRows[0].Cells[3].Value.ToString();
                tbBLCarType.Text = dgwBlacklist.SelectedRows[0].Cells[4].Value.ToString();
                // The same cell 5 timestamp is assigned to both the date picker and the time
                // picker.
                dtpBanDatedate.Value = Convert.ToDateTime(dgwBlacklist.SelectedRows[0].Cells[5].Value);
                dtpBanDatetime.Value = Convert.ToDateTime(dgwBlacklist.SelectedRows[0].Cells[5].Value);
                tbBanReason.Text = dgwBlacklist.SelectedRows[0].Cells[6].Value.ToString();
                tbNote.Text = dgwBlacklist.SelectedRows[0].Cells[7].Value.ToString();

                btnRefresh.Enabled = btnNew.Enabled = btnModify.Enabled = btnDelete.Enabled = false;
                btnImport.Enabled = btnExport.Enabled = true;
                btnImport.Caption.Text = Language.GetControlText("frm2Config.btnOK.labCaption");

                btnExport.Caption.Text = Language.GetControlText("frm2Config.btnCancel.labCaption");

                pnlBlacklistMaintain.Visible = true;
                tbBLPlate.Select();

                dgwBlacklist.Height = pnlBlacklistMaintain.Top - dgwBlacklist.Top;
                dgwBlacklist.Enabled = false;

                // Mode 2 marks the blacklist maintain panel as editing an existing entry.
                blacklistAction = 2;
            }
            else if (_currentPanel == pnlCameras)
            {
                // The menu is disabled here, but re-enabling it is not part of this branch.
                if (KeyDownReserved != null)
                    KeyDownReserved.Invoke(this);

                _bMenuEnabled = false;
                dSetMenuEnabled(_bMenuEnabled);

                OpenCameraEditor(this, null);
            }
            else if (_currentPanel == pnlParkingFee)
            {
                // This branch saves the parking fee values directly, like the system panel.
                cLog.DebugLog("frm2Config.btnSaveParkingData_Click()");
                try
                {
                    // Every number is read before any is set, so a non-numeric field leaves the
                    // wrapper unchanged and is shown to the user.
                    int nParkingPeriod = Convert.ToInt32(txtParkingPeriod.Text);
                    int nParkingCycleLength1st = Convert.ToInt32(txtParkingCycleLength1st.Text);
                    float fCostOfCycle1st = Convert.ToSingle(txtCostOfPeriod.Text);
                    float fCostOfCycle2nd = Convert.ToSingle(txtCostOfPeriod2nd.Text);
                    cParameterWrapper.ParkingPeriod = nParkingPeriod;
                    cParameterWrapper.ParkingCycleLength1st = nParkingCycleLength1st;
                    cParameterWrapper.CostOfCycle1st = fCostOfCycle1st;
                    cParameterWrapper.CostOfCycle2nd = fCostOfCycle2nd;
                    // The currency text and checkbox cannot fail to convert, so they are set only
                    // after the four numbers parsed.
                    cParameterWrapper.ParkingCurrency = txtParkingCurrency.Text;
                    cParameterWrapper.FullCostForFreeTime = cbFullCostForFreeTime.Checked;
                    cParameterWrapper.Save();
                }
                catch (Exception exc)
                {
                    // Any failure, from parsing or from Save, is shown as its message. If Save
                    // itself throws, the wrapper already holds the new values.
                    frmMessageBox.Show(this, exc.Message);
                }
            }
        }

        #endregion btnModify_Click

        #region btnDelete_Click

        /// <summary>
        /// Each branch asks for confirmation before it changes anything; the cameras branch has no
        /// selection check of its own.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (_currentPanel == pnlUsers)
            {
                cLog.DebugLog("frm2Config.btnDelete_Click()");
                // Cell 0 of the selected row holds usr_ID, used both for the update and for the
                // log entry.
                if (dataGridView1.SelectedRows.Count == 0)
                    frmMessageBox.Show(this, Language.GetControlText("frm2Config.MsgSelectAUser"));
                else
                {
                    DataTable dtUsers;
                    Exception ex;
                    DataTable dt;
                    Exception ex2;

                    // Last-admin guard: when the selected user has the Admin right, active users
                    // (usr_Status=1) with usr_Right=0 are counted. Exactly one row blocks the
                    // delete, while two rows or zero rows let it continue.
                    if (Convert.ToInt32(dataGridView1.SelectedRows[0].Cells[5].Value) == (int)eUserRights.Admin)
                    {
                        // ausgewählter Benutzer hat Verwaltungsrechte
                        if (!CDBInterface.ExecSQLCommandToDataTable("select * from tblUser where usr_Status=1 and usr_Right=0", 
                        out dtUsers, out ex))
                        {
                            frmMessageBox.Show(this, ex.Message);
                            return;
                        }

                        if (dtUsers.Rows.Count == 1)
                        {   // es gibt nur mehr einen Benutzer mit Verwaltungsrechten
                            frmMessageBox.Show(this, Language.GetControlText("frm2Config.MsgLastAdminUser"));
                            return;
                        }
                    }

                    if (frmMessageBox.Show(this, Language.GetControlText("frm2Config.MsgDeleteUserConfirm"), frmMessageBoxButtons.YesNo) ==
                        DialogResult.Yes)
                    {
                        // The user row is rewritten with all its current grid values and
                        // usr_Status 2, and the log entry treats that status as deleted.
                        Dictionary<string, object> dict = new Dictionary<string, object>();
                        dict.Add("usr_ID", dataGridView1.SelectedRows[0].Cells[0].Value);
                        dict.Add("usr_Status", 2);
                        dict.Add("usr_Name", dataGridView1.SelectedRows[0].Cells[2].Value);
                        dict.Add("usr_Login", dataGridView1.SelectedRows[0].Cells[3].Value);
                        dict.Add("usr_PasswordHash", dataGridView1.SelectedRows[0].Cells[4].Value);
                        dict.Add("usr_Right", dataGridView1.SelectedRows[0].Cells[5].Value);
                        if (!CDBInterface.ExecStoredProcToDataTable("usp_userSet", dict,
                            out dt, out ex2))
                            frmMessageBox.Show(this, ex2.Message);
                        else
                        {
                            // The log reads the still-selected row before UpdateDatagrid reloads
                            // the grid, since the selection may differ afterwards.
                            cLog.AddToLog("User deleted. (usr_ID=" + dataGridView1.SelectedRows[0].Cells[0].Value.ToString() + ")", eVC_LogLevel.Info);
                            UpdateDatagrid();
                        }
                    }
                }
            }
            else if (_currentPanel == pnlBlacklist)
            {
                cLog.DebugLog("frm2Config.btnBLDelete_Click()");
                if (dgwBlacklist.SelectedRows.Count == 0)
                    frmMessageBox.Show(this, Language.GetControlText("frm2Config.MsgSelectABlacklist"));
                else if (frmMessageBox.Show(this, Language.GetControlText("frm2Config.MsgDeleteBlacklist"),
                            frmMessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    // Only blk_ID is passed to the stored procedure.
                    Dictionary<string, object> dict = new Dictionary<string, object>();
                    dict.Add("blk_ID", dgwBlacklist.SelectedRows[0].Cells[0].Value);
                    DataTable dt;
                    Exception ex;
                    if (!CDBInterface.ExecStoredProcToDataTable("usp_blackListDelete", dict, out dt, out ex))
                        frmMessageBox.Show(this, ex.Message);
                    else
                    {
                        // As with users, the ID is logged before the grid reload replaces the
                        // rows.
                        cLog.AddToLog("Blacklist record deleted. (blk_ID=" + dgwBlacklist.SelectedRows[0].Cells[0].Value.ToString() + ")", eVC_LogLevel.Info);
                        UpdateBlacklistDatagrid(false);
                    }
                }
            }
            else if (_currentPanel == pnlCameras)
            {
                // Confirmation is asked before oAktSpot is checked, so with no current spot the
                // user confirms and nothing happens.
                if (frmMessageBox.Show(this, Language.GetControlText("frm2Config.msgCameraDeleteConfirm"), frmMessageBoxButtons.YesNo) ==
                            DialogResult.Yes)
                {
                    if (oAktSpot == null)
                    {
                        return;
                    }
                    // Kamerapaar wird als nicht existent markiert, damit die Voränderungen in FrmMain.cs erkannt werden
                    string strSqlStatement = "Update tblSpot set spt_Status=0 where spt_ID=" + oAktSpot.ID;
                    DataTable dt;
                    Exception ex;
                    // The result of this status update is not checked, and CameraDeleted is raised
                    // whatever it returned.
                    CDBInterface.ExecSQLCommandToDataTable(strSqlStatement, out dt, out ex);

                    // Update für FrmMain.cs
                    if (CameraDeleted != null)
                        CameraDeleted(oAktSpot.ID);

                    // Only relations where this spot is on the overview side are removed.
                    if (!CDBInterface.ExecSQLCommandToDataTable("delete from relCamXCam where spt_ID_Overview = " + oAktSpot.ID.ToString(), out dt, out ex))
                    {
                        cLog.AddToLog("Error occured while removing camera relation!", eVC_LogLevel.Error);
                    }
                    else
                    {
                        // A call that reports success but still returns an exception is logged as
                        // an error.
                        if (ex == null)
                        {
                            cLog.AddToLog("Camera relation removed succesfully.", eVC_LogLevel.Normal);
                        }
                        else
                        {
                            cLog.AddToLog("Exception occurred while removing camera relation! Exception: " + ex.ToString(), eVC_LogLevel.Error);
                        }
                    }
                    // The spot list is reloaded first. Control is then stopped and started again
                    // only when both delegates are set, and a failure there is shown as its
                    // message.
                    RefreshSpots();
                    try
                    {
                        if (dStopControl != null && dStartControl != null)
                        {
                            dStopControl();
                            dStartControl();
                        }
                    }
                    catch (Exception ex1)
                    {
                        frmMessageBox.Show(this, ex1.Message, frmMessageBoxButtons.OK);
                    }
                    // New is enabled only for an admin while the camera rows stay under the
                    // licence limit. With a limit of 4, three rows enable it and four disable it.
                    btnNew.Enabled = cParameterWrapper.Admin && dgvCameras.Rows.Count < cCommons.CameraMaxAllBySWLic;

                }
            }
        }

        #endregion btnDelete_Click
    }
}
