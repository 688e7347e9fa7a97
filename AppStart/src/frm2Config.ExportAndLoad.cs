/*
 * Drives the configuration form's startup, its blacklist grid and export, and the copying of
 * settings between controls and the static cParameterWrapper properties. On load the combos, the
 * user grid and the settings controls are filled. OnShown then loads the blacklist columns, runs
 * the filtered blacklist query and jumps to a start page if one was requested. The export button
 * doubles as a cancel button: btnExport_Click checks _currentPanel, then blacklistAction, to
 * decide whether to close an open maintain panel or write the blacklist to disk. SetControlValue
 * and SetParameterValue pair controls with properties by dropping the first two characters of the
 * control name.
 */
using System;
using System.Text;
using System.Windows.Forms;
using CaldaZa;
using System.Reflection;
using BelriLin;
using System.Data;
using System.IO;
using SWKeyManagerLight;
using System.Security.Cryptography;
using System.Security.Principal;
using System.Runtime.InteropServices;

namespace AppStart
{
    public partial class frm2Config : frm2Base, IKeyDownReserved
    {
        /// <summary>
        /// Acts as Cancel for the users, cameras and blacklist maintain panels, and as Export only
        /// when the blacklist panel is shown with no pending blacklist action.
        /// </summary>
        private void btnExport_Click(object sender, EventArgs e)
        {
            // Users panel: leaves edit mode by re-enabling the menu and restoring the admin-only
            // buttons and their captions. It also hides the maintain panel and clears every input,
            // so the next New starts empty.
            if (this._currentPanel == pnlUsers)
            {
                // The event is raised with null before the menu is re-enabled; the same call opens
                // the blacklist and camera cancel branches.
                if (KeyDownReserved != null) KeyDownReserved(null); // new KeyDownReserved handling
                _bMenuEnabled = true;
                dSetMenuEnabled(this._bMenuEnabled);
				cLog.DebugLog("frm2Config.btnUserCancel_Click()");
                btnRefresh.Enabled = false;
                btnNew.Enabled = cParameterWrapper.Admin;
                btnNew.Caption.Text = Language.GetControlText("frm2Config.btnNew.labCaption");
                btnModify.Enabled = cParameterWrapper.Admin;
                btnModify.Caption.Text = Language.GetControlText("frm2Config.btnModify.labCaption");
                btnDelete.Enabled = cParameterWrapper.Admin;
                btnDelete.Caption.Text = Language.GetControlText("frm2Config.btnDelete.labCaption");
                btnImport.Enabled = false;
                btnExport.Enabled = false;
                // The grid grows back to full height once the maintain panel is hidden; the height
                // depends on whether the screen is FullHD.
                dataGridView1.Height = cCommons.FullHD ? 750 : 534;
                dataGridView1.Enabled = true;
                pnlUsersMaintain.Visible = false;
                tbName.Text = "";
                tbLogin.Text = "";
                tbPassword.Text = "";
                tbConfirmPswd.Text = "";
                cmbUserRole.SelectedIndex = 0;
            }
            else
            {
                // A pending blacklist action is cancelled here. Modify and Delete come back only
                // for admins with a selected row, and Import only for admins.
                if (this._currentPanel == pnlBlacklist && blacklistAction != BlacklistAction.None)
                {
                    if (KeyDownReserved != null) KeyDownReserved(null); // new KeyDownReserved handling
                    _bMenuEnabled = true;
                    dSetMenuEnabled(this._bMenuEnabled);
					cLog.DebugLog("frm2Config.btnBLCancel_Click()");
                    btnRefresh.Enabled = true;
                    btnNew.Enabled = cParameterWrapper.Admin;
                    btnNew.Caption.Text = Language.GetControlText("frm2Config.btnNew.labCaption");
                    btnModify.Enabled = cParameterWrapper.Admin && this.dgwBlacklist.SelectedRows.Count > 0;
                    btnModify.Caption.Text = Language.GetControlText("frm2Config.btnModify.labCaption");
                    btnDelete.Enabled = cParameterWrapper.Admin && this.dgwBlacklist.SelectedRows.Count > 0;
                    btnDelete.Caption.Text = Language.GetControlText("frm2Config.btnDelete.labCaption");
                    btnImport.Enabled = cParameterWrapper.Admin;
                    btnImport.Caption.Text = Language.GetControlText("frm2Config.btnImport.labCaption");
                    btnExport.Enabled = true;
                    btnExport.Caption.Text = Language.GetControlText("frm2Config.btnExport.labCaption");
                    dgwBlacklist.Height = cCommons.FullHD ? 535 : 381;
                    dgwBlacklist.Enabled = true;
                    pnlBlacklistMaintain.Visible = false;
                    // Resetting the action to None is what makes the next click on this button
                    // export instead of cancel.
                    this.blacklistAction = BlacklistAction.None;
                }
                else
                {
                    if (this._currentPanel == pnlBlacklist && blacklistAction == BlacklistAction.None) //EXPORT
                    {
                        _bMenuEnabled = true;
                        dSetMenuEnabled(this._bMenuEnabled);
						cLog.DebugLog("frm2Config.btnExport_Click()");

                        // The default name is "Blacklist_export_" plus the year and the
                        // zero-padded month and day, so month 3 becomes "03" and the names sort by
                        // date.
                        this.saveFileDialog1.FileName =
                            "Blacklist_export_" +
                            DateTime.Now.Year.ToString() +
                            DateTime.Now.Month.ToString().PadLeft(2, '0') +
                            DateTime.Now.Day.ToString().PadLeft(2, '0');
                        this.saveFileDialog1.RestoreDirectory = true;
                        if (this.saveFileDialog1.ShowDialog() == DialogResult.OK)
                        {
                            {
                                StreamWriter sw;
                                FileStream fs;
                                StreamWriter rowWriter;
                                int i;
                                string token;

                                try
                                {
                                    // The header goes to a sibling file: choosing "list.csv"
                                    // writes the column titles to "list_header.csv" in the same
                                    // folder, while the data rows go to the chosen file itself.
                                    var fileExtension = Path.GetExtension(this.saveFileDialog1.FileName);
                                    var fileName = Path.GetFileNameWithoutExtension(this.saveFileDialog1.FileName);
                                    var dir = Path.GetDirectoryName(this.saveFileDialog1.FileName);
                                    var fullFileNameWithoutExt = Path.Combine(dir, fileName);
                                    var headerFileName = $"{fullFileNameWithoutExt}_{"header"}{fileExtension}";
                                    // false overwrites an existing header file; the encoding and
                                    // the delimiter used below both come from the export settings
                                    // in cParameterWrapper.
                                    using (sw = new StreamWriter(headerFileName, false, cParameterWrapper.ExportEncoding))
                                    {
                                        sw.Write("(Header) ");
                                        for (i = 0; i < dgwBlacklist.Columns.Count; i++)
                                        {
                                            // usr_ID and per_Limitation are left out of the header
                                            // line, and a "blk_" prefix is stripped from any
                                            // remaining header text, e.g. "blk_Name" becomes
                                            // "Name".
                                            if (dgwBlacklist.Columns[i].Name != "usr_ID" && dgwBlacklist.Columns[i].Name != "per_Limitation")
                                            {
                                                if (dgwBlacklist.Columns[i].HeaderText.StartsWith("blk_"))
                                                {
                                                    sw.Write(dgwBlacklist.Columns[i].HeaderText.Substring(4));
                                                }
                                                else
                                                {
                                                    sw.Write(dgwBlacklist.Columns[i].HeaderText);
                                                }

                                                // The delimiter is written after every included
                                                // column except the grid's last one.
                                                if (i < dgwBlacklist.Columns.Count - 1)
                                                {
                                                    sw.Write(cParameterWrapper.ExportDelimiter);
                                                }
                                            }
                                        }
                                        sw.WriteLine("");
                                    }

                                    fs = File.Create(this.saveFileDialog1.FileName);
                                    rowWriter = new StreamWriter(fs, cParameterWrapper.ExportEncoding);

                                    // Every cell of each grid row is written, one text line per
                                    // row, after its text is escaped.
                                    foreach (DataGridViewRow row in dgwBlacklist.Rows)
                                    {
                                        for (i = 0; i < row.Cells.Count; i++)
                                        {
                                            // Escaping keeps each value on one line and in one
                                            // field: column separators and line breaks become the
                                            // cExportLargeDataSets replacement strings, and
                                            // semicolons become underscores. "\r\n" is replaced
                                            // before "\n" so a Windows line break turns into a
                                            // single replacement rather than one plus a leftover
                                            // carriage return.
                                            token = row.Cells[i].Value.ToString().Replace(cExportLargeDataSets.SEPARATOR_COLUMN, cExportLargeDataSets.SEPARATOR_COLUMN_REPLACE);
                                            token = token.Replace("\r\n", cExportLargeDataSets.SEPARATOR_ROW_REPLACE).Replace("\n", cExportLargeDataSets.SEPARATOR_ROW_REPLACE);
                                            token = token.Replace(";", "_");
                                            rowWriter.Write(token);
                                            if (i < row.Cells.Count - 1)
                                            {
                                                rowWriter.Write(cParameterWrapper.ExportDelimiter);
                                            }
                                        }

                                        rowWriter.WriteLine("");
                                    }

                                    // The writer is closed before the stream so its buffered text
                                    // is flushed into the file.
                                    rowWriter.Close();
                                    fs.Close();
                                    cLog.AddToLog("Blacklist export finished.", eVC_LogLevel.All);
                                    frmMessageBox.Show(this, Language.GetControlText("frm2Config.MsgExportSucceded"));
                                }
                                catch (Exception err)
                                {
                                    // A failure while writing either file is logged with its
                                    // message and reported to the user with the localized export
                                    // error text.
                                    cLog.AddToLog("An error occurred while exporting! ( " + err.Message + ")", eVC_LogLevel.Error);
                                    frmMessageBox.Show(this, Language.GetControlText("frm2Config.MsgExportError"));
                                }
                            }
                        }
                    }
                    else
                    {
                        // Cameras panel: cancels the camera edit, refreshes the spots and restores
                        // the buttons for the selected camera.
                        if (this._currentPanel == pnlCameras)
                        {
                            if (KeyDownReserved != null) KeyDownReserved(null); // new KeyDownReserved handling
                            _bMenuEnabled = true;
                            dSetMenuEnabled(this._bMenuEnabled);
                            RefreshSpots();
                            // The Refresh button is relabelled as the camera configuration action
                            // and needs an admin and a selected camera.
                            btnRefresh.Enabled = cParameterWrapper.Admin && dgvCameras.SelectedRows.Count > 0;
                            btnRefresh.Caption.Text = Language.GetControlText("frm2Config.btnCamConfig");
                            // New stays enabled only while the number of camera rows is below
                            // cCommons.CameraMaxAllBySWLic; with a limit of 4 and 4 rows it is
                            // disabled.
                            btnNew.Enabled = cParameterWrapper.Admin && (dgvCameras.Rows.Count < cCommons.CameraMaxAllBySWLic);
                            btnNew.Caption.Text = Language.GetControlText("frm2Config.btnNew.labCaption");
                            btnModify.Enabled = cParameterWrapper.Admin && dgvCameras.SelectedRows.Count > 0;
                            btnModify.Caption.Text = Language.GetControlText("frm2Config.btnModify.labCaption");
                            btnDelete.Enabled = cParameterWrapper.Admin && dgvCameras.SelectedRows.Count > 0;
                            btnDelete.Caption.Text = Language.GetControlText("frm2Config.btnDelete.labCaption");
                            btnImport.Enabled = false;
                            btnExport.Enabled = false;
                            pnlCamerasMaintain.Visible = false;
                            dgvCameras.Height = cCommons.FullHD ? 750 : 534;
                            dgvCameras.Enabled = true;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Fills the form before it is shown: the camera and user role combos, the export choices,
        /// the event log headers and the user grid. It then loads the current settings into the
        /// controls and opens the users page.
        /// </summary>
        private void frmConfig_Load(object sender, EventArgs e)
        {
            RefreshSpots();

			cLog.DebugLog("frm2Config.frmConfig_Load()");
            
            this.sCamRoleANPR = Language.GetControlText("frm2Config.CamRole.RoleANPR");
            this.sCamRoleOverview = Language.GetControlText("frm2Config.CamRole.RoleOverview");

            // Camera role items are added in ANPR, Overview order, so index 0 is ANPR.
            cmbCamRole.Items.Add(this.sCamRoleANPR);
            cmbCamRole.Items.Add(this.sCamRoleOverview);
            cmbCamRole.SelectedIndex = 0;

            cmbUserRole.Items.Add(Language.GetControlText("frm2Config.DataGridusers.UserRole0"));
            cmbUserRole.Items.Add(Language.GetControlText("frm2Config.DataGridusers.UserRole1"));
            cmbUserRole.SelectedIndex = 0;

            // SetControls selects index 0 for ';' and 1 for tab, and index 0 for Unicode and 1 for
            // ASCII. These items must therefore be added before SetControls runs and in this
            // order.
            cmbExportDelimiter.Items.Add(";");
            cmbExportDelimiter.Items.Add("Tab");

            cmbExportEncoding.Items.Add("Unicode");
            cmbExportEncoding.Items.Add("ASCII");

            dgvLog.Columns["clmLevel"].HeaderText = Language.GetControlText("frm2Config.DataGridEventLog.LevelHeader");
            dgvLog.Columns["clmTime"].HeaderText = Language.GetControlText("frm2Config.DataGridEventLog.TimeHeader");
            dgvLog.Columns["clmMsg"].HeaderText = Language.GetControlText("frm2Config.DataGridEventLog.MessageHeader");
            UpdateDatagrid();

            // Non-admins see the system page with every direct child of pnlSystem disabled;
            // controls nested inside those children are disabled along with their parent.
            if (!cParameterWrapper.Admin)
            {
                foreach (Control ctrl in pnlSystem.Controls)
                {
                    ctrl.Enabled = false;
                }
            }
            SetControls();
            SetParkingControls();
            // The users page is opened by invoking the page label's click handler directly.
            labPages_Click(this.labUsers, EventArgs.Empty);
        }
        /// <summary>
        /// Runs after the form is first displayed, so message boxes from the blacklist load appear
        /// over the visible form.
        /// </summary>
        protected override void OnShown(EventArgs e)
        {
            Exception ex = null;
            // "where 1 = 2" matches no row, so this query returns only the blacklist columns. The
            // grid gets its headers and widths before the filtered data is loaded by
            // UpdateBlacklistDatagrid.
            string query = QUERYBASE_BLACKLIST + " where 1 = 2 "; //--NOSONAR Ez itt szerencsére csak belső magából a rendszerből vezérelt, injection nem lehetséges ezen a ponton.

            try
            {
                DataTable result = null;
                if (CDBInterface.ExecSQLCommandToDataTable(query, out result, out ex))
                {
                    dgwBlacklist.DataSource = result;
                    // "### ### ##0" groups digits by threes with spaces, e.g. 1234567 shows as "1
                    // 234 567".
                    lblRowCount.Text = result.Rows.Count.ToString("### ### ##0");
                    // Column 0 is hidden and columns 1 to 7 are labelled by position, so
                    // QUERYBASE_BLACKLIST must keep this column order.
                    dgwBlacklist.Columns[0].Visible = false;
                    dgwBlacklist.Columns[1].HeaderText = Language.GetControlText("frm2Config.DataGridBlacklist.PlateHeader");
                    dgwBlacklist.Columns[1].MinimumWidth = 150;
                    dgwBlacklist.Columns[2].HeaderText = Language.GetControlText("frm2Config.DataGridBlacklist.NameHeader");
                    dgwBlacklist.Columns[3].HeaderText = Language.GetControlText("frm2Config.DataGridBlacklist.CarColorHeader");
                    dgwBlacklist.Columns[4].HeaderText = Language.GetControlText("frm2Config.DataGridBlacklist.CarTypeHeader");
                    dgwBlacklist.Columns[5].HeaderText = Language.GetControlText("frm2Config.DataGridBlacklist.BanDateHeader");
                    dgwBlacklist.Columns[5].MinimumWidth = 250;
                    dgwBlacklist.Columns[6].HeaderText = Language.GetControlText("frm2Config.DataGridBlacklist.BanReasonHeader");
                    dgwBlacklist.Columns[7].HeaderText = Language.GetControlText("frm2Config.DataGridBlacklist.NoteHeader");

                    try
                    {
                        // Fixed widths are tried first; if setting them throws, fill weights give
                        // the plate and ban date columns their share instead.
                        this.dgwBlacklist.Columns[1].Width = 90;
                        this.dgwBlacklist.Columns[5].Width = 170;
                    }
                    catch
                    {
                        this.dgwBlacklist.Columns[1].FillWeight = 60; //rátapost a width-re
                        this.dgwBlacklist.Columns[5].FillWeight = 110; //rátapost a width-re
                    }
                }
                else
                {
                    // A false return from the database helper is reported together with the
                    // exception it handed back, if any. A thrown exception reaches the outer catch
                    // and gets the same message.
                    string strMsg = "Failed to preload data from blacklist! ";
                    if (ex != null)
                    {
                        strMsg += ex.Message;
                    }

                    cLog.AddToLog(strMsg, eVC_LogLevel.Error);
                    frmMessageBox.Show(this, strMsg, frmMessageBoxButtons.Ok);
                }
            }
            catch (Exception ex1)
            {
                string strMsg = $"Failed to preload data from blacklist! {ex1.Message}";
                cLog.AddToLog(strMsg, eVC_LogLevel.Error);
                frmMessageBox.Show(this, strMsg, frmMessageBoxButtons.Ok);
            }

            // false keeps an empty blacklist from raising the no-result message on this first
            // load.
            UpdateBlacklistDatagrid(false);
            ShowLicenseKey();

            # region Start Submenu
            // StartSubMenu is compared without regard to case and cleared once used, so the jump
            // to the cameras or system page happens only on this showing.
            if (StartSubMenu != null && StartSubMenu.ToUpper() == "CAMERAS")
            {
                StartSubMenu = "";
                labPages_Click(this.labCameras, EventArgs.Empty);
                // The literal "LetUgo" in the localized text is replaced with
                // cCommons.APP_DISPLAYNAME.
                frmMessageBox.Show(this, Language.GetControlText("frm2Config.msgAddCamera").Replace("LetUgo", cCommons.APP_DISPLAYNAME));
            }
            else
            {
                if (StartSubMenu != null && StartSubMenu.ToUpper() == "SYSTEM")
                {
                    StartSubMenu = "";
                    labPages_Click(this.labSystem, EventArgs.Empty);
                }
            }
            #endregion Submenu


            // base.OnShown runs last, so Shown event handlers see the blacklist grid already
            // loaded.
            base.OnShown(e);
        }
        #region Controls' methods
        /// <summary>
        /// Copies the stored paths, alert colours, retention days, anti-passback and parking
        /// capacity settings from cParameterWrapper into the system page controls.
        /// </summary>
        private void SetControls()
        {
            cLog.DebugLog("frm2Config.SetControls()");
            tbImagePath.Text = cParameterWrapper.ImagePath;
            tbBlacklistWav.Text = cParameterWrapper.WavPath;
            tbUnauthWav.Text = cParameterWrapper.UnauthorizedWavPath;
            tbAuthWav.Text = cParameterWrapper.AuthorizedWavPath;
            pBlacklistColor.BackColor = cParameterWrapper.BlacklistColor;
            pUnauthColor.BackColor = cParameterWrapper.UnauthorizedColor;
            pAuthColor.BackColor = cParameterWrapper.AuthorizedColor;

            numDeleteEvents.Value = cParameterWrapper.DeleteEventDays;
            chkEnableAntiPassback.Checked = cParameterWrapper.AntiPassback;
            chkManualOpenWhenOutOfFreeParkingSpace.Checked = cParameterWrapper.ManualOpenWhenOutOfFreeParkingSpace;
            nudParkingLotSpace.Value = cParameterWrapper.ParkingSpaceNum;

            // Only ';' and tab have combo entries; any other delimiter leaves the combo's
            // selection unchanged.
            switch (cParameterWrapper.ExportDelimiter)
            {
                case ';':
                    cmbExportDelimiter.SelectedIndex = 0;
                    break;
                case '\t':
                    cmbExportDelimiter.SelectedIndex = 1;
                    break;
            }

            // An encoding other than these two Encoding instances leaves the encoding combo
            // unchanged.
            if (cParameterWrapper.ExportEncoding == System.Text.Encoding.Unicode)
            {
                cmbExportEncoding.SelectedIndex = 0;
            }
            else if (cParameterWrapper.ExportEncoding == System.Text.Encoding.ASCII)
            {
                cmbExportEncoding.SelectedIndex = 1;
            }

            FillLanguageCombo();
        }
        /// <summary>
        /// Shows the parking tariff settings; the numbers are turned into text with ToString, and
        /// the currency text is shown as stored.
        /// </summary>
        private void SetParkingControls()
        {
            txtParkingPeriod.Text = cParameterWrapper.ParkingPeriod.ToString();
            txtParkingCycleLength1st.Text = cParameterWrapper.ParkingCycleLength1st.ToString();
            txtCostOfPeriod.Text = cParameterWrapper.CostOfCycle1st.ToString();
            txtCostOfPeriod2nd.Text = cParameterWrapper.CostOfCycle2nd.ToString();
            txtParkingCurrency.Text = cParameterWrapper.ParkingCurrency;
            cbFullCostForFreeTime.Checked = cParameterWrapper.FullCostForFreeTime;
        }
        /// <summary>
        /// Binds the language combo to the names in tblLanguage and selects the stored language by
        /// a case-insensitive match, so "english" matches "English". With no match, the first
        /// language is selected.
        /// </summary>
        private void FillLanguageCombo()
        {
            #region LanguageCombo
            DataTable dt;
            Exception ex;
            CDBInterface.ExecSQLCommandToDataTable("select lng_Name from tblLanguage", out dt, out ex);
            cmbLanguage.DataSource = dt;
            cmbLanguage.DisplayMember = "lng_Name";
            cmbLanguage.ValueMember = "lng_Name";
            for (int i = 0; i < cmbLanguage.Items.Count; i++)
            {
                // Items are DataRowView objects because the combo is data bound; column 0 is
                // lng_Name.
                DataRowView dataRowView = (DataRowView)cmbLanguage.Items[i];
                if (String.Compare(dataRowView[0].ToString(), cParameterWrapper.Language, true) == 0)
                {
                    cmbLanguage.SelectedIndex = i;
                    break;
                }
            }
            if (cmbLanguage.SelectedIndex == -1)
            {
                cmbLanguage.SelectedIndex = 0;
            }
            #endregion LanguageCombo
        }
        /// <summary>
        /// Fills a control tree from cParameterWrapper by reflection: the property name is the
        /// control name without its first two characters, so "tbImagePath" reads ImagePath. The
        /// property is read as static, with a null target. Checkboxes get the value as a bool,
        /// other controls as text, and a null value leaves the control unchanged.
        /// </summary>
        private void SetControlValue(Control ctrl)
        {
            // A control whose type name ends in "Label" is skipped together with all of its
            // children.
            if (!ctrl.GetType().ToString().EndsWith("Label"))
            {
                if (typeof(cParameterWrapper).GetProperty(ctrl.Name.Substring(2)) != null)
                {
                    if (typeof(cParameterWrapper).GetProperty(ctrl.Name.Substring(2)).GetValue(null, null) != null)
                    {
                        if (ctrl.GetType().ToString().EndsWith("CheckBox"))
                            ((CheckBox)ctrl).Checked = Convert.ToBoolean(typeof(cParameterWrapper).GetProperty(ctrl.Name.Substring(2)).GetValue(null, null));
                        else
                            ctrl.Text = typeof(cParameterWrapper).GetProperty(ctrl.Name.Substring(2)).GetValue(null, null).ToString();
                    }
                }
                // Recursion reaches controls inside panels and group boxes, so a whole page can be
                // filled with one call on its container.
                foreach (Control child in ctrl.Controls) SetControlValue(child);
            }
        }
        /// <summary>
        /// Loads only users with usr_Status = 1 and hides columns 0, 1 and 4. Headers are set by
        /// position, so tblUser's column order matters. Column 5 holds the role number, which
        /// dataGridView1_CellFormatting turns into text.
        /// </summary>
        private void UpdateDatagrid()
        {
			cLog.DebugLog("frm2Config.UpdateDatagrid()");
            DataTable result;
            Exception ex;

            if (CDBInterface.ExecSQLCommandToDataTable("select * from tblUser where usr_Status=1", out result, out ex))
            {
                dataGridView1.DataSource = result;
                dataGridView1.Columns[0].Visible = false;
                dataGridView1.Columns[1].Visible = false;
                dataGridView1.Columns[4].Visible = false;
                dataGridView1.Columns[2].HeaderText = Language.GetControlText("frm2Config.DataGridusers.NameHeader");
                dataGridView1.Columns[3].HeaderText = Language.GetControlText("frm2Config.DataGridusers.LoginHeader");
                dataGridView1.Columns[5].HeaderText = Language.GetControlText("frm2Config.DataGridusers.RightHeader");
            }
        }

        /// <summary>
        /// Loads the blacklist using the filters ticked on the page. Matches are counted first, so
        /// an over-large result is refused before any row is fetched. ShowEmptyResultAlert decides
        /// whether zero matches are announced.
        /// </summary>
        private void UpdateBlacklistDatagrid(bool ShowEmptyResultAlert)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                // DoEvents lets the wait cursor appear before the queries block the UI thread.
                Application.DoEvents();
				cLog.DebugLog("frm2Config.UpdateBlacklistDatagrid()");
                DataTable dataList;
                Exception ex;
                string query = QUERYBASE_BLACKLIST;
                string queryCount = QUERYBASE_BLACKLISTCOUNT;
                var whereClause = string.Empty;

                #region WHERE

                // " where" is added once if any filter is ticked, and each later filter adds "
                // and" unless the clause still ends in "where". With plate "AB" and owner "XY"
                // ticked, the result is " where blk_PlateNumber LIKE '%AB%' and blk_Name LIKE
                // '%XY%'".
                if (cbPlateFilter.Checked || cbOwnerFilter.Checked || cbFromFilter.Checked || cbToFilter.Checked) whereClause += " where";
                if (cbPlateFilter.Checked)
                {
                    var plate = tbPlateFilter.Text;
                    if (plate.Length > 0)
                    {
                        // Single quotes are doubled inside the literal, so "AB'1" becomes LIKE
                        // '%AB''1%'. A ticked filter with empty text matches only empty values.
                        whereClause += " blk_PlateNumber LIKE '%" + plate.Replace("'", "''") + "%'";
                    }
                    else
                    {
                        whereClause += " blk_PlateNumber = ''";
                    }
                }
                if (cbOwnerFilter.Checked)
                {
                    if (!whereClause.EndsWith("where")) whereClause += " and";
                    if (tbOwnerFilter.Text.Length > 0)
                    {
                        whereClause += " blk_Name LIKE '%" + tbOwnerFilter.Text.Replace("'", "''") + "%'";
                    }
                    else
                    {
                        whereClause += " blk_Name = ''";
                    }
                }
                if (cbFromFilter.Checked)
                {
                    if (!whereClause.EndsWith("where")) whereClause += " and";
                    // The date and time pickers are joined into one "date time" string literal
                    // compared with blk_BanDate; the From bound is inclusive.
                    whereClause += " '" + CDBInterface.ToISO8601DateFormat(dtpFromDate.Value) + " " + CDBInterface.ToShortISO8601TimeFormat(dtpFromTime.Value) + "' <= blk_BanDate ";
                }
                if (cbToFilter.Checked)
                {
                    if (!whereClause.EndsWith("where")) whereClause += " and";
                    // The inclusive upper bound is built the same way from the To pickers.
                    whereClause += " blk_BanDate <= '" + CDBInterface.ToISO8601DateFormat(dtpToDate.Value) + " " + CDBInterface.ToShortISO8601TimeFormat(dtpToTime.Value) + "'";
                }
                #endregion WHERE


                // The same clause is appended to both the row query and the count query, so the
                // count matches the rows that would be loaded.
                query += whereClause;
                queryCount += whereClause;

                Object obj;
                long iAccessEventCount = 0;
                bool manage = true;
                if (CDBInterface.ExecSQLCommandToScalar(queryCount, out obj, out ex))
                {
                    iAccessEventCount = Convert.ToInt64(obj);
                    // With more than cCommons.GridRowLimit matches, the grid keeps its previous
                    // contents and the user is shown the count instead.
                    if (iAccessEventCount > cCommons.GridRowLimit)
                    {
                        manage = false;
                        // The cursor is reset before each message box so the wait cursor is not
                        // shown while the dialog is open.
                        this.Cursor = Cursors.Default;
                        frmMessageBox.Show(this, String.Format(Language.GetControlText("frm2Reports.TooMuchRowsFormat"), iAccessEventCount));
                    }
                }
                else
                {
                    manage = false;
                    this.Cursor = Cursors.Default;
                    frmMessageBox.Show(this, ex.Message);
                }

                if (manage)
                {
                    if (CDBInterface.ExecSQLCommandToDataTable(query, out dataList, out ex))
                    {
                        dgwBlacklist.DataSource = dataList;
                        this.lblRowCount.Text = dataList.Rows.Count.ToString("### ### ##0");
                        // An empty result brings up a message only when ShowEmptyResultAlert is
                        // true.
                        if (dataList.Rows.Count == 0 & ShowEmptyResultAlert == true)
                        {
                            this.Cursor = Cursors.Default;
                            frmMessageBox.Show(this, Language.GetControlText("frm2Config.NoResult"));
                        }
                    }
                    else
                    {
                        // A query failure is shown to the user only while bEnd is false.
                        if (!bEnd)
                        {
                            this.Cursor = Cursors.Default;
                            frmMessageBox.Show(this, ex.Message);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                cLog.AddToLog($"Failed to retrieve data from blacklist! {ex.Message}", eVC_LogLevel.Error);
                this.Cursor = Cursors.Default;
                frmMessageBox.Show(this, ex.Message, frmMessageBoxButtons.Ok);
            }
            finally
            {
                // The cursor is reset on every exit path, including the early message-box paths
                // and the catch.
                this.Cursor = Cursors.Default;
            }
        }
        #endregion Controls' methods
        #region Utility Methods

        /// <summary>
        /// Returns the SHA-1 hash of the text's UTF-16 little-endian bytes as lowercase hex, two
        /// characters per byte, so the result is always 40 characters long.
        /// </summary>
        private static string GetSHA1(string text)
        {
            cLog.DebugLog("frm2Config.GetSHA1");

            UnicodeEncoding UE = new UnicodeEncoding();
            byte[] hashvalue;
            byte[] message = UE.GetBytes(text);
            SHA1Managed hashString = new SHA1Managed();
            string hex = "";

            hashvalue = hashString.ComputeHash(message);
            foreach (byte x in hashvalue)
            {
                // "x2" pads each byte to two digits, so the byte 10 becomes "0a".
                hex += string.Format("{0:x2}", x);
            }
            return hex;
        }
        /// <summary>
        /// Writes control values back to cParameterWrapper's static properties by reflection. Each
        /// control is paired with the property named after its name minus the first two characters,
        /// and its children are then handled the same way.
        /// </summary>
        private void SetParameterValue(Control c)
        {
			cLog.DebugLog("frm2Config.SetParameterValue()");
            PropertyInfo pi;

            pi = typeof(cParameterWrapper).GetProperty(c.Name.Substring(2));

            if (pi != null)
            {
                // Text boxes and combo boxes feed only Int32 and String properties; other property
                // types are left alone.
                if (c.GetType().ToString().EndsWith("TextBox")
                    || c.GetType().ToString().EndsWith("ComboBox"))
                {

                    if (pi.PropertyType.ToString().EndsWith("Int32"))
                    {
                        // Text that does not convert to Int32, such as "12a", makes the method
                        // return at once. Neither the property nor this control's children are
                        // then updated.
                        try
                        {
                            Convert.ToInt32(c.Text);
                        }
                        catch (Exception)
                        {
                            return;
                        }
                        pi.SetValue(null, Convert.ToInt32(c.Text), null);
                    }
                    else if (pi.PropertyType.ToString().EndsWith("String"))
                        pi.SetValue(null, c.Text, null);
                }
                else if (c.GetType().ToString().EndsWith("CheckBox"))
                {
                    // A checkbox sets its Checked state directly, so its paired property has to
                    // accept a bool for SetValue to succeed.
                    pi.SetValue(null, ((CheckBox)c).Checked, null);
                }
            }
            foreach (Control child in c.Controls) SetParameterValue(child);
        }

        #endregion Utility Methods

        #region Event Handlers

        /// <summary>
        /// Column 5 holds the user right as a number. The Admin value shows as the first role text
        /// and every other value as the second, matching the order of cmbUserRole's items.
        /// </summary>
        private void dataGridView1_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (e.ColumnIndex == 5)
            {
                if (Convert.ToInt32(e.Value) == (int)eUserRights.Admin)
                    e.Value = Language.GetControlText("frm2Config.DataGridusers.UserRole0");
                else
                    e.Value = Language.GetControlText("frm2Config.DataGridusers.UserRole1");
            }
        }
        private void dataGridView1_KeyDown(object sender, KeyEventArgs e)
        {
            // The Delete key acts only with exactly one selected row, routing to btnDelete_Click
            // with null arguments.
            if (dataGridView1.SelectedRows.Count == 1 && e.KeyCode == Keys.Delete)
            {
                btnDelete_Click(null, null);
            }
        }
        private void tbBLPlate_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Plate input is uppercased as it is typed, so "ab1" is entered as "AB1".
            e.KeyChar = char.ToUpper(e.KeyChar);
        }
        /// <summary>
        /// Double click works only for admins: on an empty grid it starts New, otherwise it opens
        /// Modify for the selected row.
        /// </summary>
        private void dataGridView1_DoubleClick(object sender, EventArgs e)
        {
            if (cParameterWrapper.Admin)
            {
				cLog.DebugLog("frm2Config.dataGridView1_DoubleClick()");
                if (dataGridView1.Rows.Count == 0)
                    btnNew_Click(null, null);
                else if (dataGridView1.SelectedRows.Count > 0)
                    btnModify_Click(null, null);
            }
        }
        /// <summary>
        /// Same rule for the blacklist grid: only admins act, an empty grid starts New, and a
        /// selected row opens Modify.
        /// </summary>
        private void dgwBlacklist_DoubleClick(object sender, EventArgs e)
        {
            if (cParameterWrapper.Admin)
            {
				cLog.DebugLog("frm2Config.dgwBlacklist_DoubleClick()");
                if (dgwBlacklist.Rows.Count == 0)
                    btnNew_Click(null, null);
                else if (dgwBlacklist.SelectedRows.Count > 0)
                    btnModify_Click(null, null);
            }
        }
        #endregion Event Handlers
    }
}
