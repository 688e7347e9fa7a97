/*
 * Event handlers and helpers for a configuration form, covering the camera (spot) list and its
 * edit panel, blacklist filter keys, the system-parameter change check, XML language import,
 * license display, a live log grid and camera reachability checks. The camera grid and edit panel
 * share oAktSpot: RefreshSpots clears it and closes the panel, selection or the editor sets it
 * from the selected row. Language import validates and counts the file before writing anything to
 * the database. Log lines can come from any thread and end up in dtLogLines, which is capped by
 * trimming old rows. bEnd, set when the form closes, silences log errors.
 */
#region

using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.IO;
using System.Net.NetworkInformation;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using CaldaZa;
using BelriLin;
using System.Data.Common;

#endregion

namespace AppStart
{
    public partial class frm2Config : frm2Base, IKeyDownReserved
    {
        /// <summary>
        /// Reloads all spots into the camera grid while keeping the selected camera selected,
        /// localizes the headers and resets the editor inputs to defaults for a new camera.
        /// </summary>
        private void RefreshSpots()
        {
            // The selection is kept by camera address, because rebinding the grid loses the
            // current cell.
            String sCurSelectedCameraAddress = null;

            if (dgvCameras.CurrentCell != null)
                sCurSelectedCameraAddress = (string)dgvCameras.Rows[dgvCameras.CurrentCell.RowIndex].Cells["spt_Camera_Address"].Value;

            //Load data for all spots
            lstSpots = cParameterWrapper.GetSpotsData();

            // If no spot data comes back, the grid keeps its old binding and the editor state is
            // left untouched.
            if (lstSpots == null)
                return;

            // Nothing is selected after a reload, so the row buttons stay off until a selection
            // event enables them again.
            oAktSpot = null;
            btnRefresh.Enabled = btnModify.Enabled = btnDelete.Enabled = false;
            dgvCameras.DataSource = lstSpots;

            if (null != sCurSelectedCameraAddress)
            {
                // The loop does not break, so if several rows share the address, the last one
                // becomes current.
                foreach (DataGridViewRow row in dgvCameras.Rows)
                {
                    if (row.Cells["spt_Camera_Address"].Value.ToString() == sCurSelectedCameraAddress)
                    {
                        dgvCameras.CurrentCell = row.Cells[0];
                    }
                }
            }
            //config column headertext
            dgvCameras.Columns["spt_Camera_Address"].HeaderText = Language.GetControlText("frm2Config.DatagridCameras.HeaderIP", "IP");
            dgvCameras.Columns["spt_Name"].HeaderText = Language.GetControlText("frm2Config.DatagridCameras.HeaderName", "Name");
            dgvCameras.Columns["spt_Direction"].HeaderText = Language.GetControlText("frm2Config.DatagridCameras.HeaderDirection", "Direction");
            dgvCameras.Columns["spt_CameraType"].HeaderText = Language.GetControlText("frm2Config.DatagridCameras.HeaderType", "Camera type");
            dgvCameras.Columns["spt_PermissionsOn"].HeaderText = Language.GetControlText("frm2Config.DatagridCameras.HeaderPermissions", "Permission check");
            dgvCameras.Columns["spt_BlacklistOn"].HeaderText = Language.GetControlText("frm2Config.DatagridCameras.HeaderBlacklist", "Blacklist check");
            dgvCameras.Columns["spt_Role"].HeaderText = Language.GetControlText("frm2Config.DatagridCameras.HeaderRole", "Role");

            //reset Inputs
            cmbCameraType.Items.Clear();
            // Only this camera type is offered in the type combo after a reset.
            cmbCameraType.Items.Add(eCameraType.Videologix.ToString());
            txtSpotName.Text = "";
            txtSpotOpenTime.Text = "1000";
            txtSpotCameraAddress.Text = "";
            // The default trigger port for a new camera is the first free port the helper reports.
            txtSpotCameraPort.Text = cCommons.oParkITHelper.GetFirstFreePort().ToString();
            txtSpotCameraPassword.Text = string.Empty;
            txtSpotCameraLogin.Text = string.Empty;
            rbSpotDirectionIN.Checked = true;
            cmbCameraType.Text = eCameraType.Videologix.ToString();

            //hide maintenance panel
            pnlCamerasMaintain.Visible = false;
            // The grid takes back the full height the edit panel used, with a taller value on Full
            // HD screens.
            dgvCameras.Height = cCommons.FullHD ? 750 : 534;
            dgvCameras.Enabled = true;

        }

        /// <summary>
        /// Opens the edit panel, for a new camera when no row is selected or for the selected
        /// camera. While it is open, btnImport and btnExport act as OK and Cancel. SendKeyDown maps
        /// Enter and Escape to them.
        /// </summary>
        private void OpenCameraEditor(object sender, EventArgs e)
        {
            btnRefresh.Enabled = btnModify.Enabled = btnDelete.Enabled = btnNew.Enabled = false;
            btnImport.Enabled = btnExport.Enabled = true;
            btnImport.Caption.Text = Language.GetControlText("frm2Config.btnOK.labCaption");
            btnExport.Caption.Text = Language.GetControlText("frm2Config.btnCancel.labCaption");

            //show maintenance panel
            pnlCamerasMaintain.Visible = true;
            txtSpotName.Select();
            // The grid shrinks to end where the panel starts and is disabled, so the selection
            // cannot change while editing.
            dgvCameras.Height = (pnlCamerasMaintain.Top - dgvCameras.Top);
            dgvCameras.Enabled = false;

            // No selected row means a new camera: oAktSpot stays null and the defaults from
            // RefreshSpots stay in the inputs.
            if (dgvCameras.SelectedRows.Count == 0)
            {
                oAktSpot = null;
                btnDelete.Enabled = false;
                _bMenuEnabled = true;
                dSetMenuEnabled(_bMenuEnabled);
            }
            else
            {
                oAktSpot = new cSpotData(dgvCameras.SelectedRows[0]);
                txtSpotName.Text = oAktSpot.Name;
                txtSpotOpenTime.Text = oAktSpot.OpenTime.ToString();
                txtSpotCameraAddress.Text = oAktSpot.LaneCameraAddress;
                txtSpotCameraPort.Text = oAktSpot.TriggerNO.ToString();
                txtSpotCameraLogin.Text = oAktSpot.Login;
                txtSpotCameraPassword.Text = oAktSpot.Password;
                cmbCameraType.Text = oAktSpot.CameraType.ToString();
                // The role combo shows localized role names, so the enum value is translated to
                // one of the two strings.
                cmbCamRole.Text = oAktSpot.CameraRole == eCameraRole.ANPR ? sCamRoleANPR : sCamRoleOverview;
                cmbTriggerState.Items.Clear();
                cmbTriggerState.Items.Add("0 - Low");
                cmbTriggerState.Items.Add("1 - High");
                // Index 0 is low and index 1 is high, matching the two items added above.
                if (oAktSpot.TriggerhighState)
                {
                    cmbTriggerState.SelectedIndex = 1;
                }
                else
                {
                    cmbTriggerState.SelectedIndex = 0;
                }
                // spot direction radiobuttons
                if (oAktSpot.Direction == (int)eDirection.IN)
                {
                    rbSpotDirectionIN.Checked = true;
                }
                else
                {
                    // Any direction other than IN is shown as OUT.
                    rbSpotDirectionOut.Checked = true;
                }
                cbPermissionsOn.Checked = oAktSpot.PermissionsOn;
                cbBlacklistOn.Checked = oAktSpot.BlacklistOn;

                // Only ANPR cameras get links to overview cameras. The list offers every overview
                // camera and checks those in the stored relations for this camera.
                if (oAktSpot.CameraRole == eCameraRole.ANPR)
                {
                    List<cSpotData> spotsdata;
                    List<long> rels;
                    int i;
                    cSpotData CurSpot;

                    clbOverviewCameras.Items.Clear();
                    //load opverview cams
                    spotsdata = cParameterWrapper.GetSpotsData();
                    foreach (cSpotData oSpot in spotsdata)
                    {
                        if (oSpot.CameraRole == eCameraRole.Overview)
                        {
                            clbOverviewCameras.Items.Add(oSpot);
                        }
                    }
                    //load the relations for this camera
                    rels = cParameterWrapper.GetRelCamXCam(oAktSpot.ID);
                    // For each listed camera, the relation IDs are searched. A match checks the
                    // item, and the break stops the search at the first match.
                    for (i = 0; i < clbOverviewCameras.Items.Count; i++)
                    {
                        CurSpot = (cSpotData)clbOverviewCameras.Items[i];
                        foreach (long relid in rels)
                        {
                            if (CurSpot.ID == relid)
                            {
                                clbOverviewCameras.SetItemChecked(i, true);
                                break;
                            }
                        }
                    }
                }
                // The role of an existing camera is fixed. It can only be chosen for a new one.
                cmbCamRole.Enabled = false;
                txtSpotName.Focus();
            }
        }

        private void tbPlateFilter_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Upper-cases each typed character, so plate filters are entered in capitals.
            e.KeyChar = Char.ToUpper(e.KeyChar);
        }

        private void tbPlateFilter_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter turns the matching filter checkbox on if needed, so the typed value is
            // applied. Then the blacklist grid is refreshed.
            if (e.KeyCode == Keys.Enter)
            {
                if (cbPlateFilter.Checked == false)
                    cbPlateFilter.Checked = true;

                UpdateBlacklistDatagrid(true);
            }
        }

        private void tbOwnerFilter_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                if (cbOwnerFilter.Checked == false)
                    cbOwnerFilter.Checked = true;

                UpdateBlacklistDatagrid(true);
            }
        }

        private void dtpFromFilter_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                if (cbFromFilter.Checked == false)
                    cbFromFilter.Checked = true;

                UpdateBlacklistDatagrid(true);
            }
        }

        private void dtpToFilter_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                if (cbToFilter.Checked == false)
                    cbToFilter.Checked = true;

                UpdateBlacklistDatagrid(true);
            }
        }

        private void btnImageFolder_Click(object sender, EventArgs e)
        {
            // The dialog starts in the AppStart folder under Program Files.
            folderBrowserDialog1.SelectedPath = Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles) + "\\AppStart";

            if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)
                tbImagePath.Text = folderBrowserDialog1.SelectedPath;
        }

        private void btnBlacklistWav_Click(object sender, EventArgs e)
        {
            openFileDialog1.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles) + "\\AppStart";
            openFileDialog1.Filter = "Wav files (*.wav)|*.wav|All files (*.*)|*.*";
            openFileDialog1.RestoreDirectory = true;
            // Clearing FileName keeps the file chosen in an earlier dialog from showing as the
            // default.
            openFileDialog1.FileName = "";

            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                tbBlacklistWav.Text = openFileDialog1.FileName;
            }
        }

        private void btnUnauthWav_Click(object sender, EventArgs e)
        {
            openFileDialog1.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles) + "\\AppStart";
            openFileDialog1.Filter = "Wav files (*.wav)|*.wav|All files (*.*)|*.*";
            openFileDialog1.RestoreDirectory = true;
            openFileDialog1.FileName = "";

            if (openFileDialog1.ShowDialog() == DialogResult.OK)
                tbUnauthWav.Text = openFileDialog1.FileName;
        }

        private void btnAuthWav_Click(object sender, EventArgs e)
        {
            openFileDialog1.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles) + "\\AppStart";
            openFileDialog1.Filter = "Wav files (*.wav)|*.wav|All files (*.*)|*.*";
            openFileDialog1.RestoreDirectory = true;
            openFileDialog1.FileName = "";

            if (openFileDialog1.ShowDialog() == DialogResult.OK)
                tbAuthWav.Text = openFileDialog1.FileName;
        }

        private void txtSpotName_TextChanged(object sender, EventArgs e)
        {
            // OK is enabled only when both the spot name and the camera address are filled in.
            if (txtSpotName.Text == string.Empty || txtSpotCameraAddress.Text == string.Empty)
            {
                btnImport.Enabled = false;
            }
            else
            {
                btnImport.Enabled = true;
            }
        }

        private void tabSystemParameters_Leave(object sender, EventArgs e)
        {
            // When the tab is left with unsaved edits, the user chooses between saving them
            // through btnModify_Click and restoring the stored values through SetControls.
            if (SystemParameterChanged())
            {
                if (frmMessageBox.Show(this, Language.GetControlText("frm2Config.MsgParameterChanged"), frmMessageBoxButtons.YesNo) == DialogResult.Yes)
                    btnModify_Click(this, null);
                else
                    SetControls();
            }
        }

        /// <summary>
        /// Compares each system-parameter control with the stored value and returns true on the
        /// first difference. The delimiter and encoding combos map by index: ';' or Unicode is
        /// index 0, tab or ASCII is index 1. Any other stored delimiter or encoding adds no
        /// difference.
        /// </summary>
        private bool SystemParameterChanged()
        {
            bool bRes = false;

            switch (cParameterWrapper.ExportDelimiter)
            {
                case ';':
                    bRes = bRes || cmbExportDelimiter.SelectedIndex != 0;
                    break;
                case '\x09':
                    bRes = bRes || cmbExportDelimiter.SelectedIndex != 1;
                    break;
            }

            if (cParameterWrapper.ExportEncoding == System.Text.Encoding.Unicode)
            {
                bRes = bRes || cmbExportEncoding.SelectedIndex != 0;
            }
            else if (cParameterWrapper.ExportEncoding == System.Text.Encoding.ASCII)
            {
                bRes = bRes || cmbExportEncoding.SelectedIndex != 1;
            }

            bRes = bRes || cmbLanguage.Text != cParameterWrapper.Language ||
                   tbImagePath.Text != cParameterWrapper.ImagePath ||
                   tbBlacklistWav.Text != cParameterWrapper.WavPath || tbUnauthWav.Text != cParameterWrapper.UnauthorizedWavPath ||
                   tbAuthWav.Text != cParameterWrapper.AuthorizedWavPath || pBlacklistColor.BackColor != cParameterWrapper.BlacklistColor ||
                   pUnauthColor.BackColor != cParameterWrapper.UnauthorizedColor || pAuthColor.BackColor != cParameterWrapper.AuthorizedColor ||
                   numDeleteEvents.Value != cParameterWrapper.DeleteEventDays || chkEnableAntiPassback.Checked != cParameterWrapper.AntiPassback
                   || chkManualOpenWhenOutOfFreeParkingSpace.Checked != cParameterWrapper.ManualOpenWhenOutOfFreeParkingSpace ||
                   nudParkingLotSpace.Value != cParameterWrapper.ParkingSpaceNum;

            return bRes;
        }

        /// <summary>
        /// Imports language texts from an XML file. The file is checked first, then each entry is
        /// written through a stored procedure.
        /// </summary>
        private void btnImportLang_Click(object sender, EventArgs e)
        {
            openFileDialog1.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles) + "\\AppStart";
            openFileDialog1.Filter = "XML files (*.xml)|*.xml|All files (*.*)|*.*";
            openFileDialog1.RestoreDirectory = true;
            openFileDialog1.FileName = "";

            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                int iSum = 0;
                // The validation pass also counts the label entries, which becomes the progress
                // bar maximum. An invalid file stops the import before anything is written.
                if (!IsValidImportFile(openFileDialog1.FileName, out iSum))
                {
                    return;
                }

                progBar.Maximum = iSum;
                progBar.Value = 0;
                this.Update();

                XmlReaderSettings settings = new XmlReaderSettings();
                settings.IgnoreComments = true;
                settings.IgnoreWhitespace = true;

                XmlReader reader = null;
                try
                {
                    reader = XmlReader.Create(openFileDialog1.FileName, settings);
                    // The reader is placed at the LangValues element, and each Read then moves
                    // through its children in document order.
                    reader.ReadToFollowing("LangValues");

                    string sCode = "";
                    string sName = "";
                    while (reader.Read())
                    {
                        Dictionary<string, object> para = new Dictionary<string, object>();
                        Exception er;
                        DataTable tbl;

                        // Reaching LangValues again means its closing tag, so reading stops there.
                        if (reader.Name == "LangValues")
                            break;

                        if (reader.NodeType == XmlNodeType.EndElement)
                            continue;

                        // The code and name elements have their value in the child text node, so
                        // an extra Read is needed to reach it. The code is kept in sCode and added
                        // to every later row.
                        if (reader.Name == "code")
                        {
                            reader.Read();
                            sCode = reader.Value;
                        }
                        else if (reader.Name == "name")
                        {
                            reader.Read();
                            sName = reader.Value;

                            //add language to db
                            para.Add("lng_Code", sCode);
                            para.Add("lng_Name", sName);
                            // A failed procedure call shows its error, and the import goes on with
                            // the next element.
                            if (!CDBInterface.ExecStoredProcToDataTable("usp_languageSet", para, out tbl, out er))
                                frmMessageBox.Show(this, er.Message);
                        }
                        else
                        {
                            // Elements with form="tblEventType" become event-type names keyed by
                            // their component. Every other element becomes a label text for its
                            // form and component.
                            reader.MoveToAttribute("form");
                            if (reader.Value.ToString() == "tblEventType")
                            {
                                reader.MoveToAttribute("component");
                                para.Add("evn_TypeCode", reader.Value);
                                reader.MoveToAttribute("value");
                                para.Add("evn_Type", reader.Value.ToString());
                                para.Add("lng_Code", sCode);
                                if (!CDBInterface.ExecStoredProcToDataTable("usp_eventTypeSet", para, out tbl, out er))
                                    frmMessageBox.Show(this, er.Message);
                                // Every stored entry advances the progress bar by one. Update
                                // repaints it, since the loop runs on the UI thread.
                                progBar.Value += 1;
                                this.Update();
                            }
                            else
                            {
                                //add label to db
                                para.Add("lvl_Form", reader.Value.ToString());
                                reader.MoveToAttribute("component");
                                para.Add("lvl_Component", reader.Value.ToString());
                                reader.MoveToAttribute("value");
                                para.Add("lvl_Value", reader.Value.ToString());
                                para.Add("lng_Code", sCode);
                                if (!CDBInterface.ExecStoredProcToDataTable("usp_langValueSet", para, out tbl, out er))
                                    frmMessageBox.Show(this, er.Message);
                                progBar.Value += 1;
                                this.Update();
                            }
                        }
                    }
                    reader.Close();
                    UpdateDatagrid();
                }
                catch (Exception exc)
                {
                    // On an exception, the rows already written stay in the database, and the code
                    // below still runs.
                    frmMessageBox.Show(this, exc.Message);
                    if (reader != null)
                        reader.Close();
                }
                progBar.Hide();
                FillLanguageCombo();
            }
        }

        /// <summary>
        /// Checks that the file starts with a code element, then a name element, then entries whose
        /// attributes come in the order form, component, value. The form and value attributes must
        /// not be empty. Counts the valid entries into iSum.
        /// </summary>
        private bool IsValidImportFile(string sFilename, out int iSum)
        {
            bool bValid = true;
            iSum = 0;

            //create a xml reader and set iSum for use in progressbar
            XmlTextReader reader = null;
            string sCode = string.Empty;
            string sName = string.Empty;
            try
            {
                reader = new XmlTextReader(openFileDialog1.FileName);
                reader.WhitespaceHandling = WhitespaceHandling.None;
                // With no resolver, external resources referenced by the file are not fetched.
                reader.XmlResolver = null;

                bValid = reader.ReadToFollowing("LangValues");

                while (bValid && reader.Read())
                {
                    if (reader.Name == "LangValues")
                        break;

                    if (reader.NodeType == XmlNodeType.EndElement)
                        continue;

                    // The first element must be code and the second must be name, otherwise
                    // reading stops. The empty-field check below then marks the file invalid.
                    if (sCode == string.Empty)
                    {
                        if (reader.Name == "code")
                        {
                            reader.Read();
                            sCode = reader.Value;
                        }
                        else
                        {
                            break;
                        }
                        continue;
                    }

                    else if (sName == string.Empty)
                    {
                        if (reader.Name == "name")
                        {
                            reader.Read();
                            sName = reader.Value;
                        }
                        else
                        {
                            break;
                        }
                        continue;
                    }

                    else if ((bValid = (reader.MoveToNextAttribute() && reader.Name == "form" && reader.Value.ToString().Length > 0)) &&
                        (bValid = (reader.MoveToNextAttribute() && reader.Name == "component")) &&
                        (bValid = (reader.MoveToNextAttribute() && reader.Name == "value" && reader.Value.ToString().Length > 0)))
                        iSum++;
                }
            }
            catch (Exception e)
            {
                frmMessageBox.Show(this, e.Message);
                bValid = false;
            }

            //if code or name is still empty, then invalid file
            if (sCode == string.Empty || sName == string.Empty)
                bValid = false;

            // The message reports the reader position where the check stopped.
            if (!bValid)
                frmMessageBox.Show(this, "The input file is invalid!" + "\n" + "Line: " + reader.LineNumber.ToString() + ", position: " + reader.LinePosition);

            if (reader != null)
                reader.Close();

            return bValid;
        }

        /// <summary>
        /// Reads the license key for this application and shows its fields, or a no-license message
        /// when none is found.
        /// </summary>
        private void ShowLicenseKey()
        {
            //read license key
            try
            {
                oLicDesc = oLicenseKey.ReadLicenseKey(cCommons.LETUGOAPPID, out sLickey);
            }
            catch (Exception er)
            {
                frmMessageBox.Show(this, er.Message);
            }

            if (oLicDesc == null)
            {
                pnlLickeyDataHide.Visible = true;
                txtLicenceKey.Text = Language.GetControlText("frm2Config.MsgNoLicKey");
            }
            else
            {
                pnlLickeyDataHide.Visible = false;
                // Show license data
                txtLicenceKey.Text = sLickey;

                // Dates are formatted with the invariant culture, so they read the same in every
                // UI language.
                lblValidFromValue.Text = oLicDesc.dtValidFrom.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);
                lblValidToValue.Text = oLicDesc.dtValidTo.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);
                lblApplicationIDValue.Text = oLicDesc.iApplicationId.ToString();
                string sExtraData = string.Empty;
                // Extra data is shown as two-digit hex bytes, each followed by a space. For
                // example, bytes 0x0A and 0xFF show as "0A FF ".
                for (int i = 0; i < oLicDesc.ayExtraData.Length; i++)
                {
                    sExtraData += oLicDesc.ayExtraData[i].ToString("X2") + " ";
                }
                lblExtraDataValue.Text = sExtraData;
                lblLicenseNumberValue.Text = oLicDesc.iLicenseNum.ToString();
            }
        }

        private void dgwBlacklist_SelectionChanged(object sender, EventArgs e)
        {
            // For non-admin users the buttons are left as they are, so selecting a row cannot
            // enable editing.
            if (!cParameterWrapper.Admin)
                return;

            if (dgwBlacklist.SelectedRows.Count > 0)
            {
                btnModify.Enabled = true;
                btnDelete.Enabled = true;
            }
            else
            {
                btnModify.Enabled = false;
                btnDelete.Enabled = false;
            }
        }

        /// <summary>
        /// Removes the 200 oldest log rows. The grid is unbound during the removal so it does not
        /// refresh for each row.
        /// </summary>
        private void DeleteLogs()
        {
            dgvLog.DataSource = null;

            // Rows are added at the end, so index 0 is always the oldest remaining row.
            for (int i = 0; i < 200; i++)
            {
                dtLogLines.Rows.RemoveAt(0);
            }

            // AcceptChanges commits the deletions, so the removed rows drop out of the table for
            // good.
            dtLogLines.AcceptChanges();
            dgvLog.DataSource = dtLogLines;
        }

        /// <summary>
        /// Appends log lines to the grid and can be called from any thread. Calls from other
        /// threads are queued to the UI thread with BeginInvoke and return at once.
        /// </summary>
        public void AddLog(cLogLine[] line)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new dlgAddLog(AddLog), new object[] { line });
                return;
            }

            System.Data.DataRow newRow = null;

            try
            {
                for (int i = 0; i < line.Length; i++)
                {
                    // Debug lines are dropped before they reach the table unless debug logging is
                    // on.
                    if (!bAddDebugLog && line[i].Level == eVC_LogLevel.DEBUG)
                        continue;

                    newRow = dtLogLines.NewRow();
                    // A level has several names (eVC_LogLevel), so the one the filter uses is written.
                    newRow["Level"] = new[] { "DEBUG", "INFO", "ERROR", "FATAL", "CONSOLE" }[(int)line[i].Level];
                    newRow["Time"] = line[i].Time;
                    newRow["Message"] = line[i].Msg;
                    // The row ID is zero-padded to ten digits so text sorting matches numeric
                    // order. For example, 42 becomes "0000000042".
                    newRow["RowId"] = string.Format("{0:0000000000}", line[i].RowId);

                    dtLogLines.Rows.Add(newRow);
                }

                // Once more than 1000 rows are held, the oldest 200 are dropped. For example, 1001
                // rows become 801.
                if (dtLogLines.Rows.Count > 1000)
                {
                    DeleteLogs();
                }

                dgvLog.Invalidate();

                // Moves the current cell to the last added row, which scrolls the grid to the
                // newest line.
                foreach (DataGridViewRow row in dgvLog.Rows)
                {
                    if ((row.DataBoundItem as DataRowView).Row == newRow)
                    {
                        dgvLog.CurrentCell = row.Cells["clmLevel"];
                        break;
                    }
                }
            }
            catch (Exception exc)
            {
                // After the form starts closing, errors are dropped and no message box is shown.
                if (bEnd == false)
                {
                    frmMessageBox.Show(this, exc.ToString());
                }
            }
        }

        /// <summary>
        /// Builds a DataView filter from the level checkboxes, each term joined with "Or".
        /// </summary>
        private void chkDebug_CheckedChanged(object sender, EventArgs e)
        {
            string filter = String.Empty;

            if (chkDebug.Checked)
                filter += "Level = 'DEBUG' ";

            if (chkInfo.Checked)
                filter += "Or Level = 'INFO' ";

            if (chkError.Checked)
                filter += "Or Level = 'ERROR' ";

            // Trimming the leading 'O' and 'r' characters removes a leading "Or". For example,
            // with only Info and Error checked, "Or Level = 'INFO' Or Level = 'ERROR' " becomes "
            // Level = 'INFO' Or Level = 'ERROR' ". With nothing checked the filter is empty and
            // every row shows.
            filter = filter.TrimStart('O', 'r');

            dtLogLines.DefaultView.RowFilter = filter;
        }

        /// <summary>
        /// When attached, this empty handler keeps the grid from showing its default error dialog,
        /// so bad cell values are ignored.
        /// </summary>
        private void dgvLog_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {

        }

        /// <summary>
        /// The normal background image marks the button as active. DisableButton swaps in the
        /// pushed image.
        /// </summary>
        private void EnableButton(Button btn)
        {
            btn.Enabled = true;
            btn.BackgroundImage = CaldaZa.Properties.Resources.button_130x40;
        }

        private void DisableButton(Button btn)
        {
            btn.Enabled = false;
            btn.BackgroundImage = CaldaZa.Properties.Resources.button_130x40_pushed;
        }

        /// <summary>
        /// Returns true only when the ping succeeds within 200 ms (for an "IP:PORT" address, when
        /// the port takes a connection in that time). The ping sends 32 bytes with DontFragment
        /// set. Any exception is logged and counted as unreachable.
        /// </summary>
        public bool PingCamera(string sServerAddr)
        {
            try
            {
                // The camera wrappers take "IP:PORT" as well: such a camera answers when its port
                // takes a connection within the same time.
                string[] asAddress = sServerAddr.Split(':');
                // Only a value with exactly one colon is treated as IP:PORT. A port that is not a
                // number throws and goes to the catch as unreachable.
                if (asAddress.Length == 2)
                    using (System.Net.Sockets.TcpClient oClient = new System.Net.Sockets.TcpClient())
                        return oClient.ConnectAsync(asAddress[0], int.Parse(asAddress[1])).Wait(200);

                Ping pingSender = new Ping();

                PingOptions options = new PingOptions();
                options.DontFragment = true;
                string data = "aaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaa";
                byte[] buffer = Encoding.ASCII.GetBytes(data);
                int timeout = 200;

                PingReply reply = pingSender.Send(sServerAddr, timeout, buffer, options);

                return (reply.Status == IPStatus.Success);
            }
            catch (Exception e)
            {
                cLog.AddToLog("Error occured in PingCamera method! Exception: " + e.ToString(), eVC_LogLevel.ERROR);
                return false;
            }
        }

        /// <summary>
        /// Setting bEnd tells AddLog to stop showing error dialogs while the form shuts down.
        /// </summary>
        private void frmConfig_FormClosing(object sender, FormClosingEventArgs e)
        {
            bEnd = true;
        }

        /// <summary>
        /// Login and password fields show for Videologix and hide for Modbus. BOSSmartpass leaves
        /// their visibility as it was.
        /// </summary>
        private void cmbCameraType_SelectedValueChanged(object sender, EventArgs e)
        {
            switch ((eCameraType)Enum.Parse(typeof(eCameraType), cmbCameraType.Text))
            {
                case eCameraType.BOSSmartpass:
                    break;
                case eCameraType.Videologix:
                    lblSpotCameraLogin.Visible = true;
                    lblSpotCameraPassword.Visible = true;
                    txtSpotCameraLogin.Visible = true;
                    txtSpotCameraPassword.Visible = true;
                    break;
                case eCameraType.Modbus:
                    lblSpotCameraLogin.Visible = false;
                    lblSpotCameraPassword.Visible = false;
                    txtSpotCameraLogin.Visible = false;
                    txtSpotCameraPassword.Visible = false;
                    break;
            }
        }

        /// <summary>
        /// Stores the selected row as oAktSpot and enables the row buttons for admins only.
        /// </summary>
        private void dgvCameras_SelectionChanged(object sender, EventArgs e)
        {
            if (dgvCameras.SelectedRows.Count == 0)
                return;

            oAktSpot = new cSpotData(dgvCameras.SelectedRows[0]);
            if (null != oAktSpot)
            {
                btnRefresh.Enabled = cParameterWrapper.Admin && dgvCameras.SelectedRows.Count > 0;
                btnModify.Enabled = cParameterWrapper.Admin && dgvCameras.SelectedRows.Count > 0;
                btnDelete.Enabled = cParameterWrapper.Admin && dgvCameras.SelectedRows.Count > 0;
            }
            else
            {
                btnRefresh.Enabled = false;
                btnModify.Enabled = false;
                btnDelete.Enabled = false;
            }
        }

        private void dgvCameras_DoubleClick(object sender, EventArgs e)
        {
            if (cParameterWrapper.Admin)
                OpenCameraEditor(sender, e);
        }

        /// <summary>
        /// Replaces raw values with localized text for display. Column 1 holds the direction
        /// integer and column 11 the role name, so the mapping depends on column order. Any
        /// exception leaves the raw value in place.
        /// </summary>
        private void dgvCameras_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            try
            {
                if (e.ColumnIndex == 1)
                {
                    switch ((int)e.Value)
                    {
                        case (int)eDirection.OUT:
                            e.Value = Language.GetControlText("frm2Config.DatagridCameras.DirectionOutgoing");
                            break;
                        case (int)eDirection.IN:
                            e.Value = Language.GetControlText("frm2Config.DatagridCameras.DirectionIncoming");
                            break;
                        default:
                            e.Value = Language.GetControlText("frm2Config.DatagridCameras.DirectionUndefined");
                            break;
                    }
                }
                else if (e.ColumnIndex == 11)
                {
                                   if (e.Value.ToString() == eCameraRole.ANPR.ToString())
                    {
                        e.Value = Language.GetControlText("frm2Config.DatagridCameras.RoleANPR");
                    }
                    else if (e.Value.ToString() == eCameraRole.Overview.ToString())
                    {
                        e.Value = Language.GetControlText("frm2Config.DatagridCameras.RoleOverview");
                    }
               
                }
 
            }
            catch
            {
            }
        }
        #region Implementation of IKeyDownReserved

        /// <summary>
        /// Reads and writes the hardware key state label, so other code can show the key state on
        /// this form.
        /// </summary>
        public string HwKeyState
        {
            get { return lblHwKeyStateValue.Text; }
            set { lblHwKeyStateValue.Text = value; }
        }

        /// <summary>
        /// Forwards keys pressed with no modifiers: Escape goes to btnExport (Cancel in the edit
        /// panel) and Enter goes to btnImport (OK).
        /// </summary>
        public void SendKeyDown(KeyEventArgs e)
        {
            if (!e.Alt && !e.Control && !e.Shift && e.KeyCode == Keys.Escape)
            {
                btnExport_Click(btnExport, EventArgs.Empty);
            }
            else if (!e.Alt && !e.Control && !e.Shift && e.KeyCode == Keys.Enter)
            {
                btnImport_Click(btnImport, EventArgs.Empty);
            }
        }

        #endregion
    }
}
