/*
 * Handles one multi-purpose button of the configuration form, whose job depends on the visible
 * panel. On the users panel it validates and saves a user through usp_userSet. On the blacklist
 * panel it saves one record through usp_blackListSet while blacklistAction is pending, and
 * otherwise replaces the whole blacklist from a CSV file. On the cameras panel it inserts or
 * updates a tblSpot row and its relation rows. Shared form state drives the choice: _currentPanel,
 * userAction, blacklistAction and oAktSpot, with grid selections giving the IDs of edited rows,
 * and TryFormatSqlNumber turns typed numbers into culture-independent literals for the camera SQL.
 */
using CaldaZa;
using BelriLin;
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Windows.Forms;

namespace AppStart
{
    public partial class frm2Config : frm2Base, IKeyDownReserved
    {
        /// <summary>
        /// Dispatches on _currentPanel, and for the blacklist also on blacklistAction, so the
        /// button acts as OK for the user, blacklist and camera maintain panels and as CSV import
        /// when the blacklist is idle. Every branch first re-enables the menu through
        /// dSetMenuEnabled, before any validation, so the menu is back even when a check fails. A
        /// return inside a branch skips its reset block, which leaves the maintain panel open with
        /// the entered values for correction.
        /// </summary>
        private void btnImport_Click(object sender, EventArgs e)
        {
            if (_currentPanel == pnlUsers)
            {
                _bMenuEnabled = true;
                dSetMenuEnabled(_bMenuEnabled);

                cLog.DebugLog("frm2Config.btnUserOK_Click()");
                Dictionary<string, object> hPars = new Dictionary<string, object>();
                // Set only when the edited user currently holds Admin rights and is the single
                // active admin; it later blocks any role change that would leave no active admin.
                bool bLastAdminUserModified = false;
                // Checks run in order and only the first failure is reported. None of them
                // returns, so the method falls through to its end with the panel still open. The
                // password is required only for a new user (userAction 1); when editing, an empty
                // password with an empty confirmation keeps the stored hash.
                if (tbName.Text.Length== 0)
                    frmMessageBox.Show(this, Language.GetControlText("frm2Config.MsgNoUserName"));

                else if (tbLogin.Text.Length == 0)
                    frmMessageBox.Show(this, Language.GetControlText("frm2Config.MsgNoLogin"));
                
                else if (userAction == 1 && tbPassword.Text.Length == 0)
                    frmMessageBox.Show(this, Language.GetControlText("frm2Config.MsgNoPassword"));
                

                else if (tbPassword.Text != tbConfirmPswd.Text)
                    frmMessageBox.Show(this, Language.GetControlText("frm2Config.MsgPswdConfirmFailed"));
                
                else
                {
                    DataTable dt;
                    Exception exc;
                    // userAction 1 means a new user; any other value edits the row selected in
                    // dataGridView1, where cell 0 holds usr_ID, cell 4 the stored hash and cell 5
                    // the right.
                    if (userAction == 1)
                    {
                        // Login must be unique among active users only (usr_Status=1). Single
                        // quotes are doubled because the login sits inside a quoted SQL literal.
                        if (!CDBInterface.ExecSQLCommandToDataTable("select * from tblUser where usr_Login='" + this.tbLogin.Text.Replace("'", "''") + "' and usr_Status=1", out dt, out exc))
                        {
                            frmMessageBox.Show(this, exc.Message);
                            return;
                        }
                        else
                        {
                            if (dt.Rows.Count > 0)
                            {
                                frmMessageBox.Show(this, Language.GetControlText("frm2Config.MsgLoginAlreadyExists"));
                                return;
                            }
                        }

                        // For a new user usr_ID is DBNull; the ID logged after the call is read
                        // from the Code column of the procedure's result.
                        hPars.Add("usr_ID", DBNull.Value);
                    }
                    else
                    {
                        // Same uniqueness rule, but the edited user's own row is excluded so
                        // saving with an unchanged login passes.
                        if (!CDBInterface.ExecSQLCommandToDataTable("select * from tblUser where usr_Login='" + this.tbLogin.Text.Replace("'", "''") + "' and usr_Status=1 and usr_ID!=" + this.dataGridView1.SelectedRows[0].Cells[0].Value.ToString(), out dt, out exc))
                        {
                            frmMessageBox.Show(this, exc.Message);
                            return;
                        }
                        else
                        {
                            if (dt.Rows.Count > 0)
                            {
                                frmMessageBox.Show(this, Language.GetControlText("frm2Config.MsgLoginAlreadyExists"));
                                return;
                            }
                        }

                        hPars.Add("usr_ID", this.dataGridView1.SelectedRows[0].Cells[0].Value);

                        // The active admin count is queried only when the edited user is an Admin;
                        // a count of exactly 1 means this user is the last one.
                        if (Convert.ToInt32(this.dataGridView1.SelectedRows[0].Cells[5].Value) == (int)eUserRights.Admin)
                        {
                            DataTable dt2;
                            exc = null;
                            if (!CDBInterface.ExecSQLCommandToDataTable("select * from tblUser where usr_Status=1 and usr_Right="+(int)eUserRights.Admin, out dt2, out exc))
                            {
                                frmMessageBox.Show(this, exc.Message);
                                return;
                            }
                            else
                            {
                                if (dt2.Rows.Count == 1)
                                {
                                    bLastAdminUserModified = true;
                                }
                            }
                        }
                    }

                    // Saved rows are always written as active.
                    hPars.Add("usr_Status", 1);
                    hPars.Add("usr_Name", tbName.Text);
                    hPars.Add("usr_Login", tbLogin.Text);
                    // A typed password is stored as GetSHA1 of the text. An empty field reuses the
                    // hash from grid cell 4, which happens only in edit mode, since a new user
                    // with an empty password is stopped above.
                    if (tbPassword.Text.Length > 0)
                        hPars.Add("usr_PasswordHash", GetSHA1(tbPassword.Text));
                    else
                        hPars.Add("usr_PasswordHash", this.dataGridView1.SelectedRows[0].Cells[4].Value);
                    // The combo index is stored directly as usr_Right, so the item order of
                    // cmbUserRole defines the stored right.
                    hPars.Add("usr_Right", cmbUserRole.SelectedIndex);
                    // Only role index 0 lets the last admin be saved. Example: the single active
                    // admin is edited and index 2 is chosen, so the message is shown,
                    // btnExport_Click is called with a null event argument and nothing is written.
                    if (bLastAdminUserModified && cmbUserRole.SelectedIndex != 0)
                    {
                        frmMessageBox.Show(this, Language.GetControlText("frm2Config.MsgLastAdminUser"));
                        btnExport_Click(this, null);
                        return;
                    }
                    else
                    {
                        // Reached only after every check passed. A failure shows the error, but
                        // the reset below still runs, so the panel closes without a save.
                        if (!CDBInterface.ExecStoredProcToDataTable("usp_userSet", hPars, out dt, out exc))
                        {
                            frmMessageBox.Show(this, exc.Message);
                        }
                        else
                        {
                            if (userAction == 1)
                                cLog.AddToLog("New user inserted successfully. (usr_ID=" + dt.Rows[0]["Code"].ToString() + ")", eVC_LogLevel.Info);
                            else
                                cLog.AddToLog("User modified successfully. (usr_ID=" + this.dataGridView1.SelectedRows[0].Cells[0].Value.ToString() + ")", eVC_LogLevel.Info);

                            // Reloads the grid so it shows the row as the database now holds it.
                            UpdateDatagrid();
                        }
                    }

                    // Restores the list-mode buttons: new, modify and delete only for admins,
                    // while refresh, import and export are off on the users panel.
                    btnRefresh.Enabled = false;
                    btnNew.Enabled = cParameterWrapper.Admin;
                    btnNew.Caption.Text = Language.GetControlText("frm2Config.btnNew.labCaption");
                    btnModify.Enabled = cParameterWrapper.Admin;
                    btnModify.Caption.Text = Language.GetControlText("frm2Config.btnModify.labCaption");
                    btnDelete.Enabled = cParameterWrapper.Admin;
                    btnDelete.Caption.Text = Language.GetControlText("frm2Config.btnDelete.labCaption");
                    btnImport.Enabled = false;
                    btnExport.Enabled = false;

                    // The grid grows back over the hidden maintain panel, to 750 or 534 pixels
                    // depending on cCommons.FullHD.
                    dataGridView1.Height = (cCommons.FullHD) ? 750 : 534;
                    dataGridView1.Enabled = true;
                    pnlUsersMaintain.Visible = false;

                    // Clearing the fields and setting userAction to 0 leaves no pending new or
                    // edit state for the next time the panel opens.
                    tbName.Text = "";
                    tbLogin.Text = "";
                    tbPassword.Text = "";
                    tbConfirmPswd.Text = "";
                    cmbUserRole.SelectedIndex = 0;
                    userAction = 0;                   

                    // Return the focus to parent form
                    //
                    if (KeyDownReserved != null)
                        KeyDownReserved(null);
                }
            }
            else if ((_currentPanel == pnlBlacklist) && !(blacklistAction == BlacklistAction.None))
            {
                // Blacklist save path, reached only while a new or modify action is pending. When
                // blacklistAction is None the same button imports instead, so the reset at the end
                // switches the button back to that role.
                _bMenuEnabled = true;
                dSetMenuEnabled(_bMenuEnabled);
                cLog.DebugLog("frm2Config.btnBLOK_Click()");

                // Only the plate is required; all other fields may be empty.
                if (tbBLPlate.Text.Length < 1)
                {
                    frmMessageBox.Show(this, Language.GetControlText("frm2Config.MsgEnterPlate"));
                }
                else
                {
                    Dictionary<string, object> hPars = new Dictionary<string, object>();
                    DataTable dt;
                    Exception exc;

                    // Value 1 marks a new record. Plates must be unique across the whole table,
                    // with no status filter like the one in the user check.
                    if (blacklistAction == 1)
                    {
                        string sExecSQLCommand = "select * from tblBlackList where blk_PlateNumber='" + tbBLPlate.Text.Replace("'", "''") + "'";
                        if (!CDBInterface.ExecSQLCommandToDataTable(sExecSQLCommand, out dt, out exc))
                            frmMessageBox.Show(this, exc.Message);
                        else if (dt.Rows.Count > 0)
                        {
                            frmMessageBox.Show(this,
                                Language.GetControlText("frm2Config.MsgPlateAlreadyExists"));
                            return;
                        }
                    }

                    else
                    {
                        // When editing, the record's own blk_ID from cell 0 of the selected row is
                        // excluded so an unchanged plate passes.
                        string sExecSQLCommand = "select * from tblBlackList where blk_PlateNumber='" + tbBLPlate.Text.Replace("'", "''") + "' and blk_ID!=" + this.dgwBlacklist.SelectedRows[0].Cells[0].Value.ToString();
                        if (!CDBInterface.ExecSQLCommandToDataTable(sExecSQLCommand, out dt, out exc))
                            frmMessageBox.Show(this, exc.Message);
                        else if (dt.Rows.Count > 0)
                        {
                            frmMessageBox.Show(this,
                                Language.GetControlText("frm2Config.MsgPlateAlreadyExists"));
                            return;
                        }
                    }

                    // A new record gets a DBNull blk_ID; an edited one gets the selected row's ID.
                    if (blacklistAction == 1)
                        hPars.Add("blk_ID", DBNull.Value);
                    else
                        hPars.Add("blk_ID", this.dgwBlacklist.SelectedRows[0].Cells[0].Value);

                    hPars.Add("blk_PlateNumber", tbBLPlate.Text);
                    hPars.Add("blk_Name", tbBLName.Text);
                    hPars.Add("blk_CarColor", tbBLCarColor.Text);
                    hPars.Add("blk_CarType", tbBLCarType.Text);
                    // The ban timestamp is assembled from two pickers: year, month and day from
                    // dtpBanDatedate, and hour, minute and second from dtpBanDatetime.
                    // Milliseconds are dropped and the Kind is Unspecified.
                    hPars.Add("blk_BanDate", new DateTime(dtpBanDatedate.Value.Year, dtpBanDatedate.Value.Month,
                        dtpBanDatedate.Value.Day, dtpBanDatetime.Value.Hour, dtpBanDatetime.Value.Minute, dtpBanDatetime.Value.Second));
                    hPars.Add("blk_BanReason", tbBanReason.Text);
                    hPars.Add("blk_Note", tbNote.Text);

                    // On failure the error is shown, but the reset below still runs.
                    if (!CDBInterface.ExecStoredProcToDataTable("usp_blackListSet", hPars, out dt, out exc))
                        frmMessageBox.Show(this, exc.Message);
                    else
                    {
                        if (blacklistAction == 1)
                            cLog.AddToLog("New blacklist record inserted successfully. (blk_ID=" + dt.Rows[0]["Code"].ToString() + ")", eVC_LogLevel.Info);
                        else
                            cLog.AddToLog("Blacklist record was modified successfully. (blk_ID=" + this.dgwBlacklist.SelectedRows[0].Cells[0].Value.ToString() + ")", eVC_LogLevel.Info);

                        // Reloads the blacklist grid after the write.
                        UpdateBlacklistDatagrid(false);
                    }

                    // Unlike the users panel, refresh, import and export are re-enabled here;
                    // modify and delete need both admin rights and a selected row.
                    btnRefresh.Enabled = true;
                    btnNew.Enabled = cParameterWrapper.Admin;
                    btnNew.Caption.Text = Language.GetControlText("frm2Config.btnNew.labCaption");
                    btnModify.Enabled = cParameterWrapper.Admin;
                    btnModify.Enabled = btnModify.Enabled && this.dgwBlacklist.SelectedRows.Count > 0;
                    btnModify.Caption.Text = Language.GetControlText("frm2Config.btnModify.labCaption");
                    btnDelete.Enabled = cParameterWrapper.Admin;
                    btnDelete.Enabled = btnDelete.Enabled && this.dgwBlacklist.SelectedRows.Count > 0;
                    btnDelete.Caption.Text = Language.GetControlText("frm2Config.btnDelete.labCaption");
                    btnImport.Enabled = cParameterWrapper.Admin;
                    btnImport.Caption.Text = Language.GetControlText("frm2Config.btnImport.labCaption");
                    btnExport.Enabled = true;
                    btnExport.Caption.Text = Language.GetControlText("frm2Config.btnExport.labCaption");

                    // Blacklist grid heights differ from the user and camera grids: 535 or 381
                    // pixels depending on cCommons.FullHD.
                    this.dgwBlacklist.Height = (cCommons.FullHD) ? 535 : 381;
                    this.dgwBlacklist.Enabled = true;
                    this.pnlBlacklistMaintain.Visible = false;

                    // With None set, the next click on this button takes the import path.
                    blacklistAction = BlacklistAction.None;

                    // Return the focus to parent form
                    //
                    if (KeyDownReserved != null)
                        KeyDownReserved(null);
                }
            }

            else if (_currentPanel == pnlBlacklist && blacklistAction == BlacklistAction.None)    // Importálás
            {
                // Import path: replaces the entire blacklist with the rows of a CSV file. Every
                // line is validated before the database is touched, so a file that fails
                // validation leaves the table as it was.
                _bMenuEnabled = true;
                dSetMenuEnabled(_bMenuEnabled);
                // Only .csv files are offered; RestoreDirectory puts the working directory back
                // after the dialog closes.
                OpenFileDialog ofd = new OpenFileDialog();
                ofd.Filter = "CSV files (*.csv)|*.csv";
                ofd.RestoreDirectory = true;
                
                DialogResult dres = ofd.ShowDialog();
                // Cancel hides the progress bar and leaves the table unchanged.
                if (dres == DialogResult.Cancel)
                {
                    prbImport.Visible = false;
                    return;
                }
                else
                {
                    // Opening is kept apart from parsing, so a file that cannot be opened is
                    // reported directly and returns without reaching the finally block that
                    // refreshes the list.
                    StreamReader sr = null;
                    try
                    {
                        sr = File.OpenText(ofd.FileName);
                    }
                    catch(Exception exc)
                    {
                        frmMessageBox.Show(this, exc.Message);
                        return;
                    }

                    this.Refresh();
                    List<String> hValidData = new List<string>();
                    int nTotalRecord = 0;

                    // The bar first marks coarse phases against a maximum of 2: file opened, file
                    // read, table cleared. It is rescaled to the line count before the inserts.
                    prbImport.Maximum = 2;
                    prbImport.PerformStep();
                    prbImport.Refresh();

                    try
                    {
                        bool bHeaderInFile = false;
                        while ((!sr.EndOfStream))
                        {
                            // nTotalRecord counts every line read, header included, and serves as
                            // the 1-based line number in the error message.
                            String sData = sr.ReadLine();
                            nTotalRecord++;
                            // Only the double quotes at the start and end of the whole line are
                            // stripped; quotes around inner fields stay part of their values.
                            sData = sData.Trim(new char[] { '\"' });
                            // Columns are split on the configured
                            // cParameterWrapper.ExportDelimiter.
                            string[] sCols = sData.Split(cParameterWrapper.ExportDelimiter);
                            // A header is recognised only on the first line, when its first column
                            // contains the marker; both sides are lower-cased, so case is ignored.
                            if (nTotalRecord == 1 && sCols[0].ToLower().Contains("(Header) ".ToLower()))
                            {
                                bHeaderInFile = true;
                                continue;
                            }
                            else if ((sCols.Length != 8 && !(sCols.Length == 0))
                                || (sCols.Length == 8 && !DateTime.TryParse(sCols[5], out DateTime _)))
                            {
                                // A line is accepted only with exactly 8 columns and a column 5
                                // that DateTime.TryParse accepts under the current culture.
                                // Example: a header, one good row, then a 7-column row gives the
                                // suffix (3), and the import stops before anything is deleted.
                                frmMessageBox.Show(this, Language.GetControlText("frm2Config.MsgImportWrongFormat") + "(" + nTotalRecord + ")");
                                prbImport.Visible = false;
                                return;
                            }
                            else
                            {
                                if (sData.Length > 0)
                                {
                                    // Accepted lines are kept as raw text and split again in the
                                    // insert loop.
                                    hValidData.Add(sData);
                                }
                            }
                        }

                        sr.Close();
                        prbImport.PerformStep();
                        prbImport.Refresh();

                        // A file with zero lines, or with only the header line, is cancelled
                        // before the delete.
                        if (nTotalRecord == 0 || (nTotalRecord == 1 && bHeaderInFile))
                        {
                            frmMessageBox.Show(this, Language.GetControlText("frm2Config.ImportCancelledNoRows"));
                            return;
                        }

                        Exception exc = null;
                        object oRes;
                        // Every existing blacklist row is removed before the inserts, so the
                        // import is a full replacement, not a merge.
                        string sExecSQLCommand = "delete from tblBlacklist";
                        // Both a false result and a non-null exception count as a failed delete
                        // and end the import before any insert.
                        if (!CDBInterface.ExecSQLCommandToScalar(sExecSQLCommand, out oRes, out exc))
                        {
                            frmMessageBox.Show(this, Language.GetControlText("frm2Config.MsgImportDatabaseBlackListDeleteFailed"));
                            prbImport.Visible = false;
                            return;
                        }
                        if (exc != null)
                        {
                            frmMessageBox.Show(this, Language.GetControlText("frm2Config.MsgImportDatabaseBlackListDeleteFailed") + " Exception: " + exc.Message);
                            prbImport.Visible = false;
                            return;
                        }

                        prbImport.PerformStep();
                        prbImport.Refresh();
                        // Rescaled so that each inserted line advances the bar from zero.
                        prbImport.Maximum = nTotalRecord;
                        prbImport.Value = 0;
                        prbImport.Refresh();

                        foreach (String sData in hValidData)
                        {
                            prbImport.PerformStep();
                            prbImport.Refresh();

                            // Column 0 is ignored: blk_ID is DBNull, so every line becomes a new
                            // record. Columns 1 to 7 map in order to plate, name, color, type, ban
                            // date, reason and note.
                            string[] sCols = sData.Split(cParameterWrapper.ExportDelimiter);

                            Dictionary<string, object> hPars = new Dictionary<string, object>();
                            hPars.Add("blk_ID", DBNull.Value);
                            hPars.Add("blk_PlateNumber", sCols[1]);
                            hPars.Add("blk_Name", sCols[2]);
                            hPars.Add("blk_CarColor", sCols[3]);
                            hPars.Add("blk_CarType", sCols[4]);
                            // DateTime.Parse reads the same text that TryParse accepted during
                            // validation, under the same culture.
                            hPars.Add("blk_BanDate", DateTime.Parse(sCols[5]));
                            hPars.Add("blk_BanReason", sCols[6]);
                            hPars.Add("blk_Note", sCols[7]);

                            
                            // A failed insert shows a message and the loop goes on with the next
                            // line, and the ready message follows in either case.
                            if (!CDBInterface.ExecStoredProcToDataTable("usp_blackListSet", hPars, out DataTable dt, out exc))
                            {
                                frmMessageBox.Show(this, Language.GetControlText("frm2Config.MsgImportDatabaseBlackListInsertFailed"));
                            }
                        }
                        frmMessageBox.Show(this, Language.GetControlText("frm2Config.MsgImportReady"));
                    }
                    catch (Exception exc)
                    {
                        // Any exception while reading, deleting or inserting is logged with its
                        // message and reported with a generic text; rows already inserted stay.
                        cLog.AddToLog("An import error occured! (" + exc.Message + ")", eVC_LogLevel.Error);
                        frmMessageBox.Show(this, Language.GetControlText("frm2Config.ImportError"));
                    }
                    finally
                    {
                        // The finally block also runs on the returns inside the try (wrong format,
                        // no rows, failed delete), so in each of those cases the bar is hidden and
                        // btnRefresh_Click reloads the list.
                        prbImport.Value = 0;
                        prbImport.Visible = false;
                        btnRefresh_Click(this, null);
                    }
                }
            }
            
            else if (_currentPanel == pnlCameras)
            {
                // Camera save path: a null oAktSpot means a new spot, otherwise oAktSpot is the
                // spot being edited. tblSpot is written with SQL text built here, with single
                // quotes doubled in every user string.
                _bMenuEnabled = true;
                dSetMenuEnabled(_bMenuEnabled);
                Exception exc = null;
                bool bIsNew = false;

                // The camera address must answer PingCamera before anything is checked or written.
                if (!PingCamera(txtSpotCameraAddress.Text))
                {
                    frmMessageBox.Show(this, Language.GetControlText("frm2Config.msgCameraNotAccessible"), frmMessageBoxButtons.Ok);
                    return;
                }

                if (oAktSpot == null)
                {
                    // Remembered for the default-camera check that follows the grid refresh.
                    bIsNew = true;
                    // Names must be unique among active spots of the same role, so an ANPR camera
                    // and an Overview camera may share a name.
                    string sExecSQLCommand = "select count(*) from tblSpot where spt_Name='"
                        + txtSpotName.Text.Replace("'", "''") + "'"
                        + " and spt_Status=1 and spt_Role = '" + ((((string)cmbCamRole.SelectedItem) == sCamRoleANPR) ? eCameraRole.ANPR.ToString() : eCameraRole.Overview.ToString()) + "'";
                    // A failed query only logs and returns, without a message box.
                    if (!CDBInterface.ExecSQLCommandToScalar(sExecSQLCommand, out object retPar, out exc))
                    {
                        cLog.AddToLog("Error occurred while executing SQL command!", eVC_LogLevel.Error);
                        return;
                    }
                    if (Convert.ToInt32(retPar) > 0)
                    {
                        frmMessageBox.Show(this,
                            Language.GetControlText("frm2Config.MsgCameraNameAlreadyExist"));
                        return;
                    }

                    // Addresses must be unique among all active spots, whatever their role.
                    sExecSQLCommand = "select count(*) from tblSpot where spt_Camera_Address='" + this.txtSpotCameraAddress.Text.Replace("'", "''") + "' and spt_Status=1";
                    if (!CDBInterface.ExecSQLCommandToScalar(sExecSQLCommand, out retPar, out exc))
                    {
                        cLog.AddToLog("Error occurred while executing SQL command!", eVC_LogLevel.Error);
                        return;
                    }
                    if (Convert.ToInt32(retPar) > 0)
                    {
                        frmMessageBox.Show(this,
                            Language.GetControlText("frm2Config.MsgCameraAddressAlreadyExist"));
                        return;
                    }

                    // The camera type is the combo text parsed as an eCameraType name. Enum.Parse
                    // throws for text that is not a member name, and nothing here catches that.
                    eCameraType enCamType = (eCameraType)Enum.Parse(typeof(eCameraType), cmbCameraType.Text);
                    if (enCamType == eCameraType.TI)
                    {
                        // A TI camera needs a trigger listener port; a port field showing 0 stops
                        // the save with a message.
                        if(txtSpotCameraPort.Text == 0.ToString())
                        {
                            frmMessageBox.Show(this, Language.GetControlText("frm2Config.NoFreeTriggerListenerPort"));
                            return;
                        }
                    }

                    // Overview spots store 0 as open time. For ANPR the field must parse as a
                    // number, or the save stops with only a log entry.
                    string sOpenTime = 0.ToString();
                    if ((string)cmbCamRole.SelectedItem == sCamRoleANPR && !TryFormatSqlNumber(this.txtSpotOpenTime.Text, out sOpenTime))
                    {
                        cLog.AddToLog("Error occurred while storing a new spot!", eVC_LogLevel.Error);
                        return;
                    }

                    // The trigger port is written as a number only for TI cameras; every other
                    // type gets SQL null.
                    string sTriggerPort = "null";
                    if (enCamType == eCameraType.TI && !TryFormatSqlNumber(this.txtSpotCameraPort.Text, out sTriggerPort))
                    {
                        cLog.AddToLog("Error occurred while storing a new spot!", eVC_LogLevel.Error);
                        return;
                    }

                    // The column list and the values appended below must stay in the same order:
                    // status, name, address, type, direction, open time, permissions flag,
                    // blacklist flag, login, password, trigger state, trigger port, role.
                    sExecSQLCommand = "insert into tblSpot (spt_Status,spt_Name,spt_Camera_Address,spt_CameraType,spt_Direction, spt_OpenTime, spt_PermissionsOn, spt_BlacklistOn"
                        + ",spt_Login, spt_Password, spt_TriggerHighState, spt_TriggerNO, spt_Role) ";
                    sExecSQLCommand += "Values (1,'"
                        + this.txtSpotName.Text.Replace("'", "''") + "','"
                        + this.txtSpotCameraAddress.Text.Replace("'", "''") + "','";
                    sExecSQLCommand += cmbCameraType.Text.Replace("'", "''") + "', ";
                    
                    // For ANPR the direction comes from the radio buttons, checked in the order
                    // IN, OUT, then Both as the fallback; Overview spots always get Both.
                    if((string)cmbCamRole.SelectedItem == sCamRoleANPR)
                    {
                        if (rbSpotDirectionIN.Checked)
                        {
                            sExecSQLCommand += string.Format("{0},", (int)eDirection.IN);
                        }
                        else if (rbSpotDirectionOut.Checked)
                        {
                            sExecSQLCommand += string.Format("{0},", (int)eDirection.OUT);
                        }
                        else
                        {
                            sExecSQLCommand += string.Format("{0},", (int)eDirection.Both);
                        }
                    }
                    else
                    {
                        sExecSQLCommand += string.Format("{0},", (int)eDirection.Both);
                    }
                    
                    sExecSQLCommand += sOpenTime + ",";
                    // The permission and blacklist flags are 1 only for ANPR spots with the box
                    // checked; Overview spots always store 0.
                    if ((string)cmbCamRole.SelectedItem == sCamRoleANPR && cbPermissionsOn.Checked) sExecSQLCommand += "1,"; else sExecSQLCommand += "0,";
                    if ((string)cmbCamRole.SelectedItem == sCamRoleANPR && cbBlacklistOn.Checked) sExecSQLCommand += "1,"; else sExecSQLCommand += "0,";
                    sExecSQLCommand += "'" + txtSpotCameraLogin.Text.Replace("'", "''") + "', ";
                    sExecSQLCommand += "'" + txtSpotCameraPassword.Text.Replace("'", "''") + "', ";
                    // The trigger state combo's index is stored as the number.
                    sExecSQLCommand += $"{cmbTriggerState.SelectedIndex}, ";
                    switch (enCamType)
                    {
                        case eCameraType.TI:
                            sExecSQLCommand += sTriggerPort;
                            break;
                        default:
                            sExecSQLCommand += "null";
                            break;
                    }
                    sExecSQLCommand += ", '";
                    sExecSQLCommand += (((string)cmbCamRole.SelectedItem) == sCamRoleANPR ? eCameraRole.ANPR.ToString() : eCameraRole.Overview.ToString());
                    sExecSQLCommand += "')";

                    // A false result only logs. A true result with an exception is logged as an
                    // error, and the relation steps still follow.
                    if (!CDBInterface.ExecSQLCommandToDataTable(sExecSQLCommand, out DataTable dt, out exc))
                    {
                        cLog.AddToLog("Error occurred while storing a new spot!", eVC_LogLevel.Error);
                    }
                    else
                    {
                        if(exc == null)
                        {
                            cLog.AddToLog("Spot created succesfully.", eVC_LogLevel.Debug);
                        }
                        else
                        {
                            cLog.AddToLog("Exception occurred while storing a new spot! Exception: " + exc.ToString(), eVC_LogLevel.Error);
                        }

                        // The new spot's ID is taken as the highest spt_ID in the table.
                        if(!CDBInterface.ExecSQLCommandToDataTable("select top(1) spt_ID from tblSpot order by spt_ID desc;", out DataTable dtID, out exc))
                        {
                            cLog.AddToLog("Error occured while getting the new spt_ID!", eVC_LogLevel.Error);
                        }
                        else
                        {
                            // A new ANPR spot is linked to every active permission, with one
                            // relPermissionRight row per per_ID and the spot ID first.
                            if ((string)cmbCamRole.SelectedItem == sCamRoleANPR)
                            {
                                if (!CDBInterface.ExecSQLCommandToDataTable("select per_ID from tblPermission where per_Status = 1", out dt, out exc))
                                {
                                    cLog.AddToLog("Error occured while getting permission ids!", eVC_LogLevel.Error);
                                }
                                else
                                {
                                    foreach (DataRow row in dt.Rows)
                                    {
                                        if (!CDBInterface.ExecSQLCommandToDataTable("insert into relPermissionRight values ("+ dtID.Rows[0][0].ToString()+ ","+row[0].ToString()+ ")", out DataTable dt2, out exc))
                                        {
                                            cLog.AddToLog("Error occured while storing permissions for new spot!", eVC_LogLevel.Error);
                                        }
                                    }
                                }
                            }
                        }
                        
                        // Each overview camera checked in clbOverviewCameras is related to the new
                        // ANPR spot by one relCamXCam row.
                        if ((string)cmbCamRole.SelectedItem == sCamRoleANPR)
                        {
                            foreach (cSpotData item in clbOverviewCameras.CheckedItems)
                            {
                                if (!CDBInterface.ExecSQLCommandToDataTable("insert into relCamXCam (spt_ID_ANPR, spt_ID_Overview) values (" + dtID.Rows[0][0].ToString() + "," + item.ID.ToString() + ")", out dt, out exc))
                                {
                                    cLog.AddToLog("Error occured while storing camera relation!", eVC_LogLevel.Error);
                                }
                                else
                                {
                                    if (exc == null)
                                    {
                                        cLog.AddToLog("Camera relation stored succesfully.", eVC_LogLevel.Debug);
                                    }
                                    else
                                    {
                                        cLog.AddToLog("Exception occurred while storing camera relation! Exception: " + exc.ToString(), eVC_LogLevel.Error);
                                    }
                                }
                            }
                        }
                    }
                }
                else
                {
                    // Edit mode repeats both uniqueness checks, excluding the spot's own ID so
                    // unchanged values pass.
                    string sExecSQLCommand = "select count(*) from tblSpot where spt_Name='"
                        + txtSpotName.Text.Replace("'", "''") + "'"
                        + " and spt_ID!=" + oAktSpot.ID.ToString()
                        + " and spt_Status=1 and spt_Role = '" + ((((string)cmbCamRole.SelectedItem) == sCamRoleANPR) ? eCameraRole.ANPR.ToString() : eCameraRole.Overview.ToString()) + "'";
                    if (!CDBInterface.ExecSQLCommandToScalar(sExecSQLCommand, out object retPar, out exc))
                    {
                        cLog.AddToLog("Error occurred while executing SQL command!", eVC_LogLevel.Error);
                        return;
                    }
                    if (Convert.ToInt32(retPar) > 0)
                    {
                        frmMessageBox.Show(this,
                            Language.GetControlText("frm2Config.MsgCameraNameAlreadyExist"));
                        return;
                    }

                    sExecSQLCommand = "select count(*) from tblSpot where spt_Camera_Address='" + this.txtSpotCameraAddress.Text.Replace("'", "''") + "'"
                        + " and spt_ID!=" + oAktSpot.ID.ToString() + " and spt_Status=1";
                    if (!CDBInterface.ExecSQLCommandToScalar(sExecSQLCommand, out retPar, out exc))
                    {
                        cLog.AddToLog("Error occurred while executing SQL command!", eVC_LogLevel.Error);
                        return;
                    }
                    if (Convert.ToInt32(retPar) > 0)
                    {
                        frmMessageBox.Show(this,
                            Language.GetControlText("frm2Config.MsgCameraAddressAlreadyExist"));
                        return;
                    }

                    string sOpenTime = 0.ToString();
                    if ((string)cmbCamRole.SelectedItem == sCamRoleANPR && !TryFormatSqlNumber(this.txtSpotOpenTime.Text, out sOpenTime))
                    {
                        cLog.AddToLog("Error occurred while modifying a spot!", eVC_LogLevel.Error);
                        return;
                    }

                    // The update rewrites every editable column except spt_TriggerNO and spt_Role,
                    // which keep their stored values.
                    sExecSQLCommand = "Update tblSpot ";
                    sExecSQLCommand += " set spt_Status=1,spt_Name='"
                        + this.txtSpotName.Text.Replace("'", "''") + "', ";
                    sExecSQLCommand += "	spt_Camera_Address='" + this.txtSpotCameraAddress.Text.Replace("'", "''") + "', ";
                    sExecSQLCommand += "spt_CameraType='" + cmbCameraType.Text.Replace("'", "''") + "', ";

                    if ((string)cmbCamRole.SelectedItem == sCamRoleANPR)
                    {
                        if (rbSpotDirectionIN.Checked)
                        {
                            sExecSQLCommand += "spt_Direction=" + ((int)eDirection.IN) + ", ";
                        }
                        else if (rbSpotDirectionOut.Checked)
                        {
                            sExecSQLCommand += "spt_Direction=" + ((int)eDirection.OUT) + ", ";
                        }
                        else
                        {
                            sExecSQLCommand += "spt_Direction=" + ((int)eDirection.Both) + ", ";
                        }
                    }
                    else
                    {
                        sExecSQLCommand += "spt_Direction=" + ((int)eDirection.Both) + ", ";
                    }

                    sExecSQLCommand += "spt_OpenTime=" + sOpenTime + ", ";
                    if((string)cmbCamRole.SelectedItem == sCamRoleANPR && cbPermissionsOn.Checked) sExecSQLCommand += "spt_PermissionsOn=1,"; else sExecSQLCommand += "spt_PermissionsOn=0,";
                    if((string)cmbCamRole.SelectedItem == sCamRoleANPR && cbBlacklistOn.Checked) sExecSQLCommand += "spt_BlacklistOn=1, "; else sExecSQLCommand +="spt_BlacklistOn=0, ";
                    sExecSQLCommand += "spt_Login='" + txtSpotCameraLogin.Text.Replace("'", "''") + "', ";
                    sExecSQLCommand += "spt_Password='" + txtSpotCameraPassword.Text.Replace("'", "''") + "', ";
                    sExecSQLCommand += "spt_TriggerHighState=" + cmbTriggerState.SelectedIndex;
                    sExecSQLCommand += " Where spt_ID=" + this.oAktSpot.ID;

                    if (!CDBInterface.ExecSQLCommandToDataTable(sExecSQLCommand, out DataTable dt, out exc))
                    {
                        cLog.AddToLog("Error occurred while modifying a spot!", eVC_LogLevel.Error);
                    }
                    else
                    {
                        if(exc == null)
                        {
                            cLog.AddToLog("Spot modified succesfully.", eVC_LogLevel.Debug);
                        }
                        else
                        {
                            cLog.AddToLog("Exception occurred while modifying a spot! Exception: " + exc.ToString(), eVC_LogLevel.Error);
                        }
                    }

                    // Relations are synchronised as the difference between stored and checked
                    // overview IDs. Example: stored {3, 5} and checked {5, 7} put 3 in
                    // listToDelete and 7 in listToAdd, and leave 5 untouched.
                    List<long> listOld = cParameterWrapper.GetRelCamXCam(oAktSpot.ID);
                    List<long> listToDelete = new List<long>();
                    List<long> listToAdd = new List<long>();

                    // Checked items that are not stored yet are to be added.
                    foreach (cSpotData item in clbOverviewCameras.CheckedItems)
                    {
                        bool bAlreadyIn = false;
                        foreach (long id in listOld)
                        {
                            if(item.ID == id)
                            {
                                bAlreadyIn = true;
                                break;
                            }
                        }
                        if (!bAlreadyIn) listToAdd.Add(item.ID);
                    }

                    // Stored IDs that are no longer checked are to be removed.
                    foreach (long id in listOld)
                    {
                        bool bChecked = false;
                        foreach (cSpotData item in clbOverviewCameras.CheckedItems)
                        {
                            if (item.ID == id)
                            {
                                bChecked = true;
                                break;
                            }
                        }
                        if (!bChecked) listToDelete.Add(id);
                    }

                    // Deletes run before inserts. A failure on any row is logged and the loop goes
                    // on.
                    foreach(long id in listToDelete)
                    {
                        if (!CDBInterface.ExecSQLCommandToDataTable("delete from relCamXCam where spt_ID_ANPR = " + oAktSpot.ID.ToString() + " and spt_ID_Overview = " + id.ToString(), out dt, out exc))
                        {
                            cLog.AddToLog("Error occured while removing camera relation!", eVC_LogLevel.Error);
                        }
                        else
                        {
                            if (exc == null)
                            {
                                cLog.AddToLog("Camera relation removed succesfully.", eVC_LogLevel.Debug);
                            }
                            else
                            {
                                cLog.AddToLog("Exception occurred while removing camera relation! Exception: " + exc.ToString(), eVC_LogLevel.Error);
                            }
                        }
                    }

                    foreach (long id in listToAdd)
                    {
                        if (!CDBInterface.ExecSQLCommandToDataTable("insert into relCamXCam (spt_ID_ANPR, spt_ID_Overview) values (" + oAktSpot.ID.ToString() + "," + id.ToString() + ")", out dt, out exc))
                        {
                            cLog.AddToLog("Error occured while addinga camera relation!", eVC_LogLevel.Error);
                        }
                        else
                        {
                            if (exc == null)
                            {
                                cLog.AddToLog("Camera relation added succesfully.", eVC_LogLevel.Debug);
                            }
                            else
                            {
                                cLog.AddToLog("Exception occurred while adding camera relation! Exception: " + exc.ToString(), eVC_LogLevel.Error);
                            }
                        }
                    }
                }

                // RefreshSpots runs for both new and edited spots before the control restart, and
                // the default check below reads the refreshed grid.
                RefreshSpots();
                try
                {
                    // The control is restarted only when both delegates are set, stopping before
                    // starting.
                    if(dStopControl != null && dStartControl != null)
                    {
                        dStopControl();
                        dStartControl();
                    }
                    
                    if(bIsNew)
                    {
                        if((string)cmbCamRole.SelectedItem == sCamRoleANPR)
                        {
                            if(dCheckCamera != null)
                            {
                                // The new camera is taken to be the last row of dgvCameras after
                                // the refresh. If dCheckCamera accepts its ID, dSetDefault
                                // receives that ID; otherwise the not supported message is shown.
                                // Any exception here is shown in a message box.
                                if(dCheckCamera(new cSpotData(this.dgvCameras.Rows[this.dgvCameras.Rows.Count - 1]).ID))
                                {
                                    if(dSetDefault != null) dSetDefault(new cSpotData(this.dgvCameras.Rows[this.dgvCameras.Rows.Count - 1]).ID);
                                }
                                else frmMessageBox.Show(this, Language.GetControlText("frm2Config.msgCameraNotSupported"), frmMessageBoxButtons.Ok);
                            }
                        }
                    }
                }
                catch(Exception exc2)
                {
                    frmMessageBox.Show(this, exc2.Message);
                }

                // On this panel btnRefresh is relabelled as the camera configuration button and
                // needs admin rights plus a selected row.
                btnRefresh.Enabled = cParameterWrapper.Admin && dgvCameras.SelectedRows.Count > 0;
                btnRefresh.Caption.Text = Language.GetControlText("frm2Config.btnCamConfig");
                // New cameras are allowed only while the row count is below
                // cCommons.CameraMaxAllBySWLic. Example: a limit of 4 with 4 rows disables btnNew.
                btnNew.Enabled = cParameterWrapper.Admin && dgvCameras.Rows.Count < cCommons.CameraMaxAllBySWLic;
                btnNew.Caption.Text = Language.GetControlText("frm2Config.btnNew.labCaption");
                btnModify.Enabled = cParameterWrapper.Admin && dgvCameras.SelectedRows.Count > 0;
                btnModify.Caption.Text = Language.GetControlText("frm2Config.btnModify.labCaption");
                btnDelete.Enabled = cParameterWrapper.Admin && dgvCameras.SelectedRows.Count > 0;
                btnDelete.Caption.Text = Language.GetControlText("frm2Config.btnDelete.labCaption");
                btnImport.Enabled = false;
                btnExport.Enabled = false;

                // Hiding the maintain panel and growing the grid back to 750 or 534 pixels returns
                // to list mode.
                this.pnlCamerasMaintain.Visible = false;
                this.dgvCameras.Height = (cCommons.FullHD) ? 750 : 534;
                this.dgvCameras.Enabled = true;

                // Return the focus to parent form
                //
                if (KeyDownReserved != null)
                    KeyDownReserved(null);
            }
        }

        /// <summary>
        /// Turns user text into a numeric literal for SQL text. decimal.TryParse with
        /// NumberStyles.Number and the invariant culture accepts surrounding spaces, a sign, a
        /// decimal point and thousands commas. ToString with the invariant culture writes the value
        /// back with a point and no grouping, so the result does not depend on the machine's
        /// culture. Examples: " 12.50 " gives "12.50" and "1,500.5" gives "1500.5". Empty or
        /// non-numeric text returns false with a null literal, and the callers then stop the save.
        /// </summary>
        private static bool TryFormatSqlNumber(string text, out string literal)
        {
            decimal value;
            if (decimal.TryParse(text, NumberStyles.Number, CultureInfo.InvariantCulture, out value))
            {
                literal = value.ToString(CultureInfo.InvariantCulture);
                return true;
            }
            literal = null;
            return false;
        }
    }
}
