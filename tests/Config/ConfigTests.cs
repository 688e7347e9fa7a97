/*
 * Drives frm2Config through each configuration page as an administrator would use it and checks
 * the results both in the form's grids and in the database through Sql. Each test calls Run with
 * the host and the config form and clicks a page label to switch panels. It then presses the
 * shared toolbar buttons, whose meaning depends on the visible panel: New or Modify opens an edit
 * panel, Import confirms as OK and Export cancels. Dialogs an action raises are matched under
 * Answer by their expected text and, where given, the button to press. The private helpers at the
 * end fill the edit panels and read grids and tblSystemParameter so each test stays short.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using AppStart;
using CaldaZa;
using SWKeyManagerLight;
using Xunit;
using static Tests.AppHost;
using static Tests.Config.ConfigHost;

namespace Tests.Config
{
    /// <summary>Each page of the configuration as an administrator uses it.</summary>
    public class ConfigTests
    {
        [Fact]
        public void UsersAreAddedModifiedAndDeletedAndTheLastAdministratorStays()
        {
            // The first assert shows the run starts with only the admin login in the users grid.
            Run((oHost, oConfig) =>
            {
                Click(Field<Label>(oConfig, "labUsers"));
                DataGridView dgv = Field<DataGridView>(oConfig, "dataGridView1");
                // Column 3 is the login, the same column the modify code loads into tbLogin.
                Assert.Equal(new[] { "admin" }, Column(dgv, 3));

                // Role index 1 becomes usr_Right 1, a non-administrator, since the delete code
                // treats right 0 as administrator.
                EditUser(oConfig, "btnNew", "Operator", "oper", "secret", 1);
                Assert.Equal(new[] { "admin", "oper" }, Column(dgv, 3));
                // The stored hash is compared with cCommons.GetSHA1 of the typed password.
                Assert.Equal(cCommons.GetSHA1("secret"), Sql("select usr_PasswordHash from tblUser where usr_Login='oper'").Rows[0][0]);
                // The same login again (case aside) is refused.
                Answer(() => EditUser(oConfig, "btnNew", "Other", "OPER", "x", 1), Message("Login name already exists"));
                // The refused duplicate leaves edit mode open, and Export, captioned Cancel while
                // editing, closes it before the next Modify.
                Click(Field<uc2Button>(oConfig, "btnExport"));

                // Modified without a new password, the hash stays.
                Select(dgv, 1);
                // A null login keeps the text Modify loaded from column 3, and an empty password
                // must leave the stored hash as it was, which the next assert checks.
                EditUser(oConfig, "btnModify", "Operator 2", null, "", 1);
                Assert.Equal(new object[] { "Operator 2", cCommons.GetSHA1("secret"), 1 },
                    Sql("select usr_Name, usr_PasswordHash, usr_Right from tblUser where usr_Login='oper'").Rows[0].ItemArray);

                // The last administrator can neither lose the right nor be deleted.
                Select(dgv, 0);
                // Saving the only administrator with role 1 would remove the last right 0, so the
                // save is refused.
                Answer(() => EditUser(oConfig, "btnModify", "Administrator", null, "", 1), Message("last user with admin rights"));
                // Delete reaches the check in btnDelete_Click that counts active administrators
                // and refuses at a count of 1.
                Answer(() => Click(Field<uc2Button>(oConfig, "btnDelete")), Message("last user with admin rights"));
                Assert.Equal(0, Sql("select usr_Right from tblUser where usr_Login='admin'").Rows[0][0]);

                Select(dgv, 1);
                // Answering Yes to the confirmation lets btnDelete_Click call usp_userSet for the
                // selected operator row.
                Answer(() => Click(Field<uc2Button>(oConfig, "btnDelete")), Message("delete this user", DialogResult.Yes));
                Assert.Equal(new[] { "admin" }, Column(dgv, 3));
                // Status 2 is the value btnDelete_Click passes, so the row stays in tblUser even
                // though the grid no longer lists it.
                Assert.Equal(2, Sql("select usr_Status from tblUser where usr_Login='oper'").Rows[0][0]);
            });
        }

        [Fact]
        public void BlacklistIsFilteredEditedExportedAndImported()
        {
            Run((oHost, oConfig) =>
            {
                Click(Field<Label>(oConfig, "labBlacklist"));
                DataGridView dgw = Field<DataGridView>(oConfig, "dgwBlacklist");
                EditBlacklist(oConfig, "btnNew", "ABC123", "Anna");
                EditBlacklist(oConfig, "btnNew", "XYZ789", "Bob");
                // The lower-case plate is refused as a duplicate of ABC123, so the plate check
                // ignores case.
                Answer(() => EditBlacklist(oConfig, "btnNew", "abc123", "Carl"), Message("plate number already exists"));
                // Export acts as Cancel here and closes the edit panel the refused entry left
                // open.
                Click(Field<uc2Button>(oConfig, "btnExport"));
                // Column 1 of the blacklist grid is the plate, matching the column the modify code
                // reads.
                Assert.Equal(new[] { "ABC123", "XYZ789" }, Column(dgw, 1));

                // Enter in a filter box ticks its filter and searches.
                Field<TextBox>(oConfig, "tbOwnerFilter").Text = "ann";
                // Key calls OnKeyDown directly, and Enter both ticks cbOwnerFilter and runs the
                // search, so "ann" finds "Anna" as a partial match that ignores case.
                Key(Field<TextBox>(oConfig, "tbOwnerFilter"), Keys.Enter);
                Assert.True(Field<CheckBox>(oConfig, "cbOwnerFilter").Checked);
                Assert.Equal(new[] { "ABC123" }, Column(dgw, 1));
                Field<CheckBox>(oConfig, "cbOwnerFilter").Checked = false;
                // The owner filter is unticked first, so only the plate filter applies, and "Z7"
                // matches inside XYZ789.
                Field<TextBox>(oConfig, "tbPlateFilter").Text = "Z7";
                Key(Field<TextBox>(oConfig, "tbPlateFilter"), Keys.Enter);
                Assert.Equal(new[] { "XYZ789" }, Column(dgw, 1));
                Field<CheckBox>(oConfig, "cbPlateFilter").Checked = false;
                // A from-date of tomorrow excludes both rows, and the search reports that nothing
                // was found.
                Field<DateTimePicker>(oConfig, "dtpFromDate").Value = DateTime.Now.AddDays(1);
                Answer(() => Key(Field<DateTimePicker>(oConfig, "dtpFromDate"), Keys.Enter), Message("No record found"));
                Field<DateTimePicker>(oConfig, "dtpFromDate").Value = DateTime.Now.AddDays(-1);
                // A window from yesterday to tomorrow brings both entries back.
                Field<DateTimePicker>(oConfig, "dtpToDate").Value = DateTime.Now.AddDays(1);
                Key(Field<DateTimePicker>(oConfig, "dtpToDate"), Keys.Enter);
                Assert.Equal(2, dgw.Rows.Count);

                Select(dgw, 1);
                // A null plate keeps the plate Modify loaded, so only the owner name changes.
                EditBlacklist(oConfig, "btnModify", null, "Robert");
                Assert.Equal("Robert", Sql("select blk_Name from tblBlackList where blk_PlateNumber='XYZ789'").Rows[0][0]);

                // Export: the column names in a header file beside the rows.
                string sFile = Path.Combine(oHost.Dir, "bl.csv");
                // FileAt supplies the save path. The export writes the rows to bl.csv and the
                // column names to bl_header.csv beside it.
                Answer(() => Click(Field<uc2Button>(oConfig, "btnExport")), FileAt(sFile), Message("export completed successfully"));
                Assert.StartsWith("(Header) ", File.ReadAllText(Path.Combine(oHost.Dir, "bl_header.csv")));
                // The data file holds just the two rows, with no header line.
                Assert.Equal(2, File.ReadAllLines(sFile).Length);

                Select(dgw, 0);
                // Unlike users, blacklist rows are removed through usp_blackListDelete, so ABC123
                // disappears from the table itself.
                Answer(() => Click(Field<uc2Button>(oConfig, "btnDelete")), Message("delete this record", DialogResult.Yes));
                Assert.Equal(new[] { "XYZ789" }, Sql("select blk_PlateNumber from tblBlackList").Rows.Cast<DataRow>().Select(r => r[0]));

                // Import replaces every row by the file's.
                EditBlacklist(oConfig, "btnNew", "NEW1", "Dora");
                Answer(() => Click(Field<uc2Button>(oConfig, "btnImport")), FileAt(sFile), Message("import finished"));
                // Only the file's two plates remain, so NEW1 was replaced and not merged.
                Assert.Equal(new[] { "ABC123", "XYZ789" }, Column(dgw, 1));
                Assert.Equal(new object[] { "Anna", "Robert" }, Sql("select blk_Name from tblBlackList order by blk_PlateNumber").Rows.Cast<DataRow>().Select(r => r[0]));

                // A file with a date that does not parse is refused before any row is deleted.
                string[] asCols = File.ReadAllLines(sFile)[0].Split(';');
                asCols[5] = "no date";
                File.WriteAllText(sFile, string.Join(";", asCols));
                Answer(() => Click(Field<uc2Button>(oConfig, "btnImport")), FileAt(sFile), Message("invalid lines"));
                // Both rows survive, so the bad line is caught before anything is deleted.
                Assert.Equal(2, Sql("select * from tblBlackList").Rows.Count);
            });
        }

        [Fact]
        public void CamerasAreAddedBehindTheLicencePingedRelatedModifiedAndDeleted()
        {
            // oCam1 and oCam2 give addresses the form can reach, and finally disposes them even if
            // Run throws.
            CameraStandIn oCam1 = new CameraStandIn(), oCam2 = new CameraStandIn();
            string sCam1 = oCam1.Address, sCam2 = oCam2.Address;
            try
            {
                Run((oHost, oConfig) =>
                {
                    // Permission 7 exists so that the camera saved with permissions on can be
                    // linked to it in relPermissionRight.
                    Sql("insert into tblPermission (per_ID, per_Status, per_Plate, per_Type) values (7, 1, 'ABC123', 0)");
                    Click(Field<Label>(oConfig, "labCameras"));
                    // Without a licence no camera is added: New is off, and pressed anyway it refuses.
                    Assert.False(Field<uc2Button>(oConfig, "btnNew").Enabled);
                    // Call invokes the private handler although the button is disabled, and the
                    // handler refuses on its own.
                    Answer(() => Call(oConfig, "btnNew_Click", null, EventArgs.Empty), Message("The licence allows no more cameras"));

                    // Behind the licence check: one ANPR lane allowed.
                    cCommons.CameraMaxANPRBySWLic = 1;
                    // The private oLicDesc field is set by reflection to a fresh
                    // CLicenseDescriptor, together with a maximum of one ANPR camera.
                    typeof(frm2Config).GetField("oLicDesc", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue(oConfig, new CLicenseDescriptor());
                    // Role index 1 is stored as "Overview" and index 0 as "ANPR". The gate is
                    // saved with the overview list ticked, which links it to Overview 1.
                    string sPort1 = EditCamera(oConfig, "btnNew", 1, "Overview 1", sCam1, false);
                    string sPort2 = EditCamera(oConfig, "btnNew", 0, "Gate", sCam2, true);
                    // Each camera keeps the listener port its PORT box showed; the next gets the next free one.
                    Assert.NotEqual(sPort1, sPort2);
                    DataTable dt = Sql("select spt_ID, spt_Name, spt_Role, spt_Direction, spt_PermissionsOn, spt_Camera_Address, spt_TriggerNO from tblSpot order by spt_ID");
                    // spt_TriggerNO holds the port the PORT box showed, and the IDs come back as
                    // long values.
                    Assert.Equal(new object[] { 1L, "Overview 1", "Overview", 2, false, sCam1, int.Parse(sPort1) }, dt.Rows[0].ItemArray);
                    Assert.Equal(new object[] { 2L, "Gate", "ANPR", 1, true, sCam2, int.Parse(sPort2) }, dt.Rows[1].ItemArray);
                    // Spot 2 is linked to overview spot 1 in relCamXCam and to permission 7 in
                    // relPermissionRight.
                    Assert.Equal(new object[] { 2L, 1L }, Sql("select * from relCamXCam").Rows[0].ItemArray);
                    Assert.Equal(new object[] { 2L, 7L }, Sql("select * from relPermissionRight").Rows[0].ItemArray);

                    // A dead address is refused; the camera stays as it was.
                    DataGridView dgv = Field<DataGridView>(oConfig, "dgvCameras");
                    Select(dgv, 1);
                    // The address on a free local port cannot be reached, so the save is refused
                    // with "not accessible".
                    Answer(() => EditCamera(oConfig, "btnModify", -1, "Gate 1", "127.0.0.1:" + TestHost.FreePort(), true), Message("not accessible"));
                    Click(Field<uc2Button>(oConfig, "btnExport"));
                    Select(dgv, 1);
                    // Role -1 keeps the stored role. Unticking every overview camera drops the
                    // relation, and trigger index 0 is stored as spt_TriggerHighState 0.
                    EditCamera(oConfig, "btnModify", -1, "Gate 1", sCam2, false, 0);
                    Assert.Equal(new object[] { "Gate 1", (byte)0 }, Sql("select spt_Name, spt_TriggerHighState from tblSpot where spt_ID=2").Rows[0].ItemArray);
                    Assert.Empty(Sql("select * from relCamXCam").Rows);


                    Select(dgv, 0);
                    // Deleting the overview spot runs the path in btnDelete_Click that sets
                    // spt_Status 0, removes its relCamXCam rows and refreshes the spots.
                    Answer(() => Click(Field<uc2Button>(oConfig, "btnDelete")), Message("delete the camera", DialogResult.Yes));
                    Assert.Equal(new[] { "Gate 1" }, Column(dgv, 0));
                    // The spot row is kept with status 0 while the grid lists only Gate 1.
                    Assert.Equal(0, Sql("select spt_Status from tblSpot where spt_ID=1").Rows[0][0]);
                });
            }
            finally
            {
                oCam1.Dispose();
                oCam2.Dispose();
            }
        }

        [Fact]
        public void SystemParametersAreSavedAndRestoredAndAnImportedLanguageIsShown()
        {
            Run((oHost, oConfig) =>
            {
                Click(Field<Label>(oConfig, "labSystem"));
                Field<TextBox>(oConfig, "tbImagePath").Text = Path.Combine(oHost.Dir, "Images");
                Field<NumericUpDown>(oConfig, "nudParkingLotSpace").Value = 10;
                Field<CheckBox>(oConfig, "chkEnableAntiPassback").Checked = true;
                // On the System panel Modify saves at once, with no edit mode.
                Click(Field<uc2Button>(oConfig, "btnModify"));
                Assert.Equal(new[] { Path.Combine(oHost.Dir, "Images"), "10", "True" }, Parameters("ipath", "psn", "apb"));
                // The main form's parking label is refreshed by the save through
                // ParkingCarNumChanged.
                Assert.Equal("0 / 10", Field<Label>(oHost.Main, "labParkingSpaceNum").Text);

                // New on this panel restores the defaults and rewrites both the field and the
                // stored ipath.
                Answer(() => Click(Field<uc2Button>(oConfig, "btnNew")), Message("restore default parameters", DialogResult.Yes));
                Assert.Equal("c:\\Images", Field<TextBox>(oConfig, "tbImagePath").Text);
                Assert.Equal(new[] { "c:\\Images" }, Parameters("ipath"));

                // A language file: its language becomes selectable and, once saved, its texts show.
                string sFile = Path.Combine(oHost.Dir, "deutsch.xml");
                // The file gives a code, a display name and items keyed by form and component. The
                // tblEventType item lands in the database, as the next assert checks.
                File.WriteAllText(sFile, "<LangValues><code>DEU</code><name>Deutsch</name>"
                    + "<item form=\"frm2Config\" component=\"pnlConfig.labSystem\" value=\"SYSTEM-DE\" />"
                    + "<item form=\"tblEventType\" component=\"0\" value=\"Unberechtigt\" /></LangValues>");
                Answer(() => Click(Field<uc2Button>(oConfig, "btnImportLang")), FileAt(sFile));
                Assert.Equal("Unberechtigt", Sql("select evn_Type from tblEventType where lng_Code='DEU' and evn_TypeCode='0'").Rows[0][0]);
                ComboBox cmbLanguage = Field<ComboBox>(oConfig, "cmbLanguage");
                cmbLanguage.SelectedIndex = cmbLanguage.FindStringExact("Deutsch");
                // The language changed, so the save resets the GUI language. DoEvents lets pending
                // messages run before the new screen is read from oScreen.
                Click(Field<uc2Button>(oConfig, "btnModify"));
                Application.DoEvents();
                frm2Config oNew = Field<frm2Config>(oHost.Main, "oScreen");
                Assert.NotSame(oConfig, oNew);
                Assert.Equal("DEU", Language.LangCode);
                Assert.Equal("SYSTEM-DE", Field<Label>(oNew, "labSystem").Text);
                Assert.Equal(new[] { "Deutsch" }, Parameters("lang"));
            });
        }

        [Fact]
        public void ParkingFeeIsSavedAndRestored()
        {
            Run((oHost, oConfig) =>
            {
                Click(Field<Label>(oConfig, "labParkingFee"));
                Field<TextBox>(oConfig, "txtParkingPeriod").Text = "30";
                Field<TextBox>(oConfig, "txtParkingCycleLength1st").Text = "90";
                Field<TextBox>(oConfig, "txtCostOfPeriod").Text = "2.5";
                Field<TextBox>(oConfig, "txtCostOfPeriod2nd").Text = "1.25";
                Field<TextBox>(oConfig, "txtParkingCurrency").Text = "HUF";
                // Modify on the parking fee panel parses the four numbers and saves them.
                Click(Field<uc2Button>(oConfig, "btnModify"));
                Assert.Equal(new[] { "30", "90", "2.5", "1.25", "HUF" }, Parameters("pkper", "pkcl1", "cocy1", "cocy2", "pkcur"));
                // A field that is not a number is shown, and no value is set.
                Field<TextBox>(oConfig, "txtParkingPeriod").Text = "45";
                Field<TextBox>(oConfig, "txtParkingCycleLength1st").Text = "";
                // The empty cycle length fails Convert.ToInt32. All numbers are parsed before any
                // is assigned, so the 45 is not stored and ParkingPeriod stays 30.
                Answer(() => Click(Field<uc2Button>(oConfig, "btnModify")), Message("format"));
                Assert.Equal(30, cParameterWrapper.ParkingPeriod);
                // An emptied period box is left without harm.
                Field<TextBox>(oConfig, "txtParkingPeriod").Text = "";
                // OnLeave is invoked on the emptied box to show that leaving it raises no error.
                Call(Field<TextBox>(oConfig, "txtParkingPeriod"), "OnLeave", EventArgs.Empty);

                Answer(() => Click(Field<uc2Button>(oConfig, "btnNew")), Message("restore default parameters", DialogResult.Yes));
                // Restoring defaults gives 60, 60 and EUR, stored and shown in the form.
                Assert.Equal(new[] { "60", "60", "EUR" }, Parameters("pkper", "pkcl1", "pkcur"));
                Assert.Equal("EUR", Field<TextBox>(oConfig, "txtParkingCurrency").Text);
            });
        }

        [Fact]
        public void LicenceKeyIsRefusedAndAfterFiveTriesTheFormCloses()
        {
            Run((oHost, oConfig) =>
            {
                Click(Field<Label>(oConfig, "labLicenceKey"));
                TextBox txtKey = Field<TextBox>(oConfig, "txtLicenceKey");
                Assert.Equal("No Licence key found!", txtKey.Text);
                txtKey.Text = "ABC";
                // The key is checked for length first, and the message reports the 3 characters
                // typed.
                Answer(() => Click(Field<uc2Button>(oConfig, "btnNew")), Message("Currently it is 3 character long"));

                string sKey = "0123456789ABCDEFGHJKMNPQRS";
                txtKey.Text = sKey;
                // Each wrong attempt first asks whether to overwrite, answered Yes, and then
                // counts the retries down from 4 to 1.
                for (int i = 4; i >= 1; i--)
                    Answer(() => Click(Field<uc2Button>(oConfig, "btnNew")), Message("overwrite", DialogResult.Yes),
                        Message("Wrong licencekey (" + sKey + ")! You can retry " + i + " more times!"));
                // The fifth failure reaches 0, which disposes the form and leaves the ANPR licence
                // count at 0.
                Answer(() => Click(Field<uc2Button>(oConfig, "btnNew")), Message("overwrite", DialogResult.Yes), Message("retry 0 more times"));
                Assert.True(oConfig.IsDisposed);
                Assert.Equal(0, cCommons.CameraMaxANPRBySWLic);
            });
        }

        [Fact]
        public void SystemLogShowsTheProgramsLinesByLevel()
        {
            Run((oHost, oConfig) =>
            {
                Click(Field<Label>(oConfig, "labSystemLog"));
                cLog.AddToLog("An info line.", eVC_LogLevel.Info);
                cLog.AddToLog("An error line.", eVC_LogLevel.Error);
                // The lines are logged after the page opens, and DoEvents lets the grid pick them
                // up.
                Application.DoEvents();
                DataGridView dgvLog = Field<DataGridView>(oConfig, "dgvLog");
                Assert.Contains("An info line.", Column(dgvLog, 2));
                Assert.Contains("An error line.", Column(dgvLog, 2));
                // Column 0 holds the level and column 2 the text. Unticking a level hides its
                // lines right away.
                Field<CheckBox>(oConfig, "chkInfo").Checked = false;
                Assert.Equal(new[] { "ERROR" }, Column(dgvLog, 0).Distinct());
                Field<CheckBox>(oConfig, "chkInfo").Checked = true;
                Field<CheckBox>(oConfig, "chkError").Checked = false;
                Assert.Equal(new[] { "INFO" }, Column(dgvLog, 0).Distinct());
            });
        }

        /// <summary>
        /// Opens the edit panel with psButton and confirms with btnImport, which acts as OK while
        /// editing. Password and confirmation are given the same text, and a null login keeps what
        /// Modify loaded.
        /// </summary>
        private static void EditUser(frm2Config poConfig, string psButton, string psName, string psLogin, string psPassword, int piRole)
        {
            Click(Field<uc2Button>(poConfig, psButton));
            Field<TextBox>(poConfig, "tbName").Text = psName;
            if (psLogin != null) Field<TextBox>(poConfig, "tbLogin").Text = psLogin;
            Field<TextBox>(poConfig, "tbPassword").Text = Field<TextBox>(poConfig, "tbConfirmPswd").Text = psPassword;
            Field<ComboBox>(poConfig, "cmbUserRole").SelectedIndex = piRole;
            Click(Field<uc2Button>(poConfig, "btnImport"));
        }

        /// <summary>
        /// A null plate leaves the loaded plate in place, and btnImport confirms the edit.
        /// </summary>
        private static void EditBlacklist(frm2Config poConfig, string psButton, string psPlate, string psName)
        {
            Click(Field<uc2Button>(poConfig, psButton));
            if (psPlate != null) Field<TextBox>(poConfig, "tbBLPlate").Text = psPlate;
            Field<TextBox>(poConfig, "tbBLName").Text = psName;
            Click(Field<uc2Button>(poConfig, "btnImport"));
        }

        /// <summary>
        /// The camera form filled in, the address typed key by key; a role of -1 keeps the
        /// camera's own. Returns the listener port that its PORT box showed.
        /// </summary>
        private static string EditCamera(frm2Config poConfig, string psButton, int piRole, string psName, string psAddress, bool pbOverviewChecked, int piTrigger = 1)
        {
            Click(Field<uc2Button>(poConfig, psButton));
            if (piRole >= 0) Field<ComboBox>(poConfig, "cmbCamRole").SelectedIndex = piRole;
            Field<TextBox>(poConfig, "txtSpotName").Text = psName;
            TextBox oAddress = Field<TextBox>(poConfig, "txtSpotCameraAddress");
            oAddress.Text = "";
            foreach (char c in psAddress)
            {
                // Each character goes through the box's OnKeyPress and is appended only if not
                // marked Handled, so the box filters input as it would for typing.
                KeyPressEventArgs e = new KeyPressEventArgs(c);
                Call(oAddress, "OnKeyPress", e);
                if (!e.Handled) oAddress.AppendText(c.ToString());
            }
            Field<ComboBox>(poConfig, "cmbTriggerState").SelectedIndex = piTrigger;
            CheckedListBox clb = Field<CheckedListBox>(poConfig, "clbOverviewCameras");
            // Every overview camera is ticked or unticked together.
            for (int i = 0; i < clb.Items.Count; i++) clb.SetItemChecked(i, pbOverviewChecked);
            // The port is read before OK, so the value returned is the one the box showed for this
            // camera.
            string sPort = Field<TextBox>(poConfig, "txtSpotCameraPort").Text;
            Click(Field<uc2Button>(poConfig, "btnImport"));
            return sPort;
        }

        private static void Select(DataGridView dgv, int piRow)
        {
            // Clearing first makes this row the only selected one, which the form reads as
            // SelectedRows[0].
            dgv.ClearSelection();
            dgv.Rows[piRow].Selected = true;
        }

        private static string[] Column(DataGridView dgv, int piColumn)
        {
            // Calls ToString on each cell's Value, so a null cell throws.
            return dgv.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[piColumn].Value.ToString()).ToArray();
        }

        private static string[] Parameters(params string[] pasKeys)
        {
            // Runs one parameterised query per key and reads the first row, so a key with no row
            // fails the test with an exception.
            return pasKeys.Select(k => Sql("select stp_Value from tblSystemParameter where stp_Key=@p0", k).Rows[0][0].ToString()).ToArray();
        }

        private static void Key(Control poControl, Keys peKey)
        {
            // OnKeyDown is protected and is invoked by reflection, so the control's key handlers
            // run without focus or a real keystroke.
            typeof(Control).GetMethod("OnKeyDown", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(poControl, new object[] { new KeyEventArgs(peKey) });
        }
    }
}
