/*
 * Drives the permission screen through the whole life cycle of permissions and through export and
 * import. It calls the form's handlers by name, fills its controls and answers its dialogs, then
 * checks tblPermission, tblPermissionCalendar, relPermissionRight and tblBlackList with SQL, and
 * the grid's rows on screen. AddSpots runs before the form opens so the camera list has spots to
 * offer; the private helpers read plates, rights and shading back for the asserts.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using AppStart;
using CaldaZa;
using Xunit;
using static Tests.AppHost;
using static Tests.Reports.ReportsHost;

namespace Tests.Reports
{
    public class PermissionTests
    {
        [Fact]
        public void WeeklyPermissionWithCameraRightsIsAddedFilteredModifiedBlacklistedAndDeleted()
        {
            Run(oHost =>
            {
                AddSpots();
                frm2Permission oForm = oHost.Open<frm2Permission>("miPermission_Click");

                // A weekly permission: Monday and Wednesday 08:00-17:00, then Friday 09:00-12:00;
                // Monday again is refused while it has its window, and the dialog asks anew.
                Call(oForm, "btnNew_Click", null, EventArgs.Empty);
                CheckedListBox clbCameras = Field<CheckedListBox>(oForm, "clbCameras");
                // Only the ANPR spot Gate is offered, while the overview spot Yard is left out; a
                // new permission starts with Gate checked.
                Assert.Equal(new[] { "Gate" }, clbCameras.Items.Cast<object>().Select(o => o.ToString()));
                Assert.True(clbCameras.GetItemChecked(0));
                Field<TextBox>(oForm, "tbPlate").Text = "ABC123";
                Field<TextBox>(oForm, "tbOwner").Text = "Anna";
                Field<CheckBox>(oForm, "chkWeeklyPerm").Checked = true;
                // Weekly returns true only for the weekly dialog; here it fills that dialog with
                // Monday and Wednesday, 8 to 17, and presses OK.
                Answer(() => Call(oForm, "btnAdd_Click", null, EventArgs.Empty), f => Weekly(f, 8, 17, DayOfWeek.Monday, DayOfWeek.Wednesday));
                // The answers are listed in the order the dialogs are expected: the weekly dialog
                // for Monday 9 to 12, a message about the clash, then the dialog again with
                // Friday.
                Answer(() => Call(oForm, "btnAdd_Click", null, EventArgs.Empty), f => Weekly(f, 9, 12, DayOfWeek.Monday),
                    Message(""), f => Weekly(f, 9, 12, DayOfWeek.Friday));
                Call(oForm, "btnOK_Click", null, EventArgs.Empty);

                long lWeekly = Id("ABC123");
                // per_Type 1 marks a weekly permission; the interval permission further down has
                // 0.
                Assert.Equal(1, Convert.ToInt32(Sql("select per_Type from tblPermission where per_ID=@p0", lWeekly).Rows[0][0]));
                // ItemArray feeds the five columns into the format string. Days count from Sunday
                // as 0, so Monday 8:00 to 17:00 is stored as day 1 with minutes 0 and reads "1
                // 8:0-17:0".
                Assert.Equal(new[] { "1 8:0-17:0", "3 8:0-17:0", "5 9:0-12:0" }, Sql("select pec_DayOfWeek, pec_FromHour, pec_FromMinute, pec_ToHour, pec_ToMinute " +
                    "from tblPermissionCalendar where per_ID=@p0 order by pec_DayOfWeek", lWeekly).Rows.Cast<DataRow>()
                    .Select(r => string.Format("{0} {1}:{2}-{3}:{4}", r.ItemArray)));
                Assert.Equal(new[] { "Gate" }, Rights(lWeekly));

                // An interval permission without camera rights; the same plate again is refused.
                Call(oForm, "btnNew_Click", null, EventArgs.Empty);
                Field<TextBox>(oForm, "tbPlate").Text = "XYZ789";
                Field<TextBox>(oForm, "tbOwner").Text = "Bob";
                // With Gate unchecked, no relPermissionRight row is written for this permission.
                clbCameras.SetItemChecked(0, false);
                Call(oForm, "btnOK_Click", null, EventArgs.Empty);
                Call(oForm, "btnNew_Click", null, EventArgs.Empty);
                Field<TextBox>(oForm, "tbPlate").Text = "ABC123";
                // ABC123 is still active, so saving it again only shows the duplicate message;
                // Cancel then drops the unsaved entry.
                Answer(() => Call(oForm, "btnOK_Click", null, EventArgs.Empty), Message("already exists"));
                Call(oForm, "btnCancel_Click", null, EventArgs.Empty);
                long lInterval = Id("XYZ789");
                Assert.Empty(Rights(lInterval));

                DataGridView dgv = Field<DataGridView>(oForm, "dataGridView1");
                Assert.Equal(new[] { "ABC123", "XYZ789" }, Plates(dgv));
                Field<CheckBox>(oForm, "cbOwnerFilter").Checked = true;
                // The lower-case fragment "ann" must find the owner Anna, so the owner filter
                // matches part of a name regardless of case.
                Field<TextBox>(oForm, "tbOwnerFilter").Text = "ann";
                Call(oForm, "btnRefresh_Click", null, EventArgs.Empty);
                Assert.Equal(new[] { "ABC123" }, Plates(dgv));
                // The search's new data keeps the columns as the screen set them up.
                Assert.False(dgv.Columns["per_ID"].Visible);
                Assert.Equal("PLATE", dgv.Columns["per_Plate"].HeaderText);
                Field<CheckBox>(oForm, "cbOwnerFilter").Checked = false;
                Field<CheckBox>(oForm, "cbPlateFilter").Checked = true;
                Field<TextBox>(oForm, "tbPlateFilter").Text = "XYZ";
                // With both date filters switched on as well, XYZ789 must still be the only row.
                Field<CheckBox>(oForm, "cbFromFilter").Checked = true;
                Field<CheckBox>(oForm, "cbToFilter").Checked = true;
                Call(oForm, "btnRefresh_Click", null, EventArgs.Empty);
                Assert.Equal(new[] { "XYZ789" }, Plates(dgv));

                // Modify: the owner changes and the camera right is given.
                Select(dgv, "XYZ789");
                // Modify loads the stored values back into the edit fields, as the owner text and
                // the unchecked camera show.
                Call(oForm, "btnModify_Click", null, EventArgs.Empty);
                Assert.Equal("Bob", Field<TextBox>(oForm, "tbOwner").Text);
                Assert.False(clbCameras.GetItemChecked(0));
                Field<TextBox>(oForm, "tbOwner").Text = "Bobby";
                clbCameras.SetItemChecked(0, true);
                Call(oForm, "btnOK_Click", null, EventArgs.Empty);
                Assert.Equal("Bobby", Sql("select per_Owner from tblPermission where per_ID=@p0", lInterval).Rows[0][0]);
                Assert.Equal(new[] { "Gate" }, Rights(lInterval));

                // Blacklist from the grid: the plate is shaded while it is on the list.
                Select(dgv, "XYZ789");
                // The first answer confirms with Yes and the second closes the message that
                // follows; the blacklist entry takes the owner's current name, Bobby.
                Answer(() => Call(oForm, "btnBlackList_Click", null, EventArgs.Empty), Message("", DialogResult.Yes), Message(""));
                Assert.Equal(1, Sql("select * from tblBlackList where blk_PlateNumber='XYZ789' and blk_Name='Bobby'").Rows.Count);
                // The plate cell has one shade while the plate is on the list; the second press
                // removes the plate, and the shade changes back.
                Assert.Equal(System.Drawing.Color.FromArgb(157, 147, 159), PlateShade(dgv, "XYZ789"));
                Select(dgv, "XYZ789");
                Answer(() => Call(oForm, "btnBlackList_Click", null, EventArgs.Empty), Message("", DialogResult.Yes), Message(""));
                Assert.Equal(0, Sql("select * from tblBlackList").Rows.Count);
                Assert.Equal(System.Drawing.Color.FromArgb(199, 174, 203), PlateShade(dgv, "XYZ789"));

                // Delete: the record stays with status 2, without rights, out of the list.
                Select(dgv, "XYZ789");
                // Deleting only sets per_Status to 2, so Id, which looks for status 1, would no
                // longer find this record.
                Answer(() => Call(oForm, "btnDelete_Click", null, EventArgs.Empty), Message("", DialogResult.Yes));
                Assert.Equal(2, Convert.ToInt32(Sql("select per_Status from tblPermission where per_ID=@p0", lInterval).Rows[0][0]));
                Assert.Empty(Rights(lInterval));
                // The grid is empty because the XYZ plate filter is still on, and the only match
                // left, XYZ789, is deleted and so left out of the list.
                Assert.Empty(Plates(dgv));
            });
        }

        [Fact]
        public void ExportedPermissionsAreImportedInPlaceOfAllOthers()
        {
            Run(oHost =>
            {
                AddSpots();
                frm2Permission oForm = oHost.Open<frm2Permission>("miPermission_Click");
                Call(oForm, "btnNew_Click", null, EventArgs.Empty);
                Field<TextBox>(oForm, "tbPlate").Text = "ABC123";
                // The semicolon in this note is the export file's separator; after the import the
                // note reads a_b.
                Field<TextBox>(oForm, "tbNote").Text = "a;b";
                Field<CheckBox>(oForm, "chkWeeklyPerm").Checked = true;
                // Sunday and Saturday are days 0 and 6, the two ends of the week.
                Answer(() => Call(oForm, "btnAdd_Click", null, EventArgs.Empty), f => Weekly(f, 7, 19, DayOfWeek.Sunday, DayOfWeek.Saturday));
                Call(oForm, "btnOK_Click", null, EventArgs.Empty);
                Call(oForm, "btnNew_Click", null, EventArgs.Empty);
                Field<TextBox>(oForm, "tbPlate").Text = "XYZ789";
                Field<CheckBox>(oForm, "chkWeeklyPerm").Checked = false;
                // The range runs from two days ago at 06:00 to five days ahead at 18:00; the date
                // and time pickers both get the full value.
                DateTime dtFrom = DateTime.Today.AddDays(-2).AddHours(6), dtTo = DateTime.Today.AddDays(5).AddHours(18);
                Field<DateTimePicker>(oForm, "dtpFromDate").Value = Field<DateTimePicker>(oForm, "dtpFromTime").Value = dtFrom;
                Field<DateTimePicker>(oForm, "dtpToDate").Value = Field<DateTimePicker>(oForm, "dtpToTime").Value = dtTo;
                // Unchecking Gate leaves XYZ789 with no rights before the export.
                Field<CheckedListBox>(oForm, "clbCameras").SetItemChecked(0, false);
                Call(oForm, "btnOK_Click", null, EventArgs.Empty);

                string sFile = Path.Combine(oHost.Dir, "perm.csv");
                // FileAt answers the save dialog with this path. A file named perm_header.csv is
                // written beside it, and the data file holds one line per permission.
                Answer(() => Call(oForm, "btnExport_Click", null, EventArgs.Empty), FileAt(sFile), Message(""));
                Assert.StartsWith("(Header) ", File.ReadAllText(Path.Combine(oHost.Dir, "perm_header.csv")));
                Assert.Equal(2, File.ReadAllLines(sFile).Length);

                // A permission made after the export is gone after the import.
                Call(oForm, "btnNew_Click", null, EventArgs.Empty);
                // LATE1 exists only in the database, not in the exported file.
                Field<TextBox>(oForm, "tbPlate").Text = "LATE1";
                Call(oForm, "btnOK_Click", null, EventArgs.Empty);
                Answer(() => Call(oForm, "btnImport_Click", null, EventArgs.Empty), FileAt(sFile), Message(""));

                Assert.Equal(new[] { "ABC123", "XYZ789" }, Plates(Field<DataGridView>(oForm, "dataGridView1")));
                // Only two rows remain in the table, so LATE1's row is removed outright, not just
                // marked with status 2.
                Assert.Equal(2, Sql("select * from tblPermission").Rows.Count);
                // Both permissions are looked up again by plate among the active rows.
                long lWeekly = Id("ABC123"), lInterval = Id("XYZ789");
                Assert.Equal("a_b", Sql("select per_Note from tblPermission where per_ID=@p0", lWeekly).Rows[0][0]);
                Assert.Equal(new[] { "0 7-19", "6 7-19" }, Sql("select pec_DayOfWeek, pec_FromHour, pec_ToHour from tblPermissionCalendar where per_ID=@p0 order by pec_DayOfWeek",
                    lWeekly).Rows.Cast<DataRow>().Select(r => string.Format("{0} {1}-{2}", r.ItemArray)));
                Assert.Equal(new[] { "Gate" }, Rights(lWeekly));
                DataRow oInterval = Sql("select per_From, per_To, per_Type from tblPermission where per_ID=@p0", lInterval).Rows[0];
                // The interval's bounds must survive the export and import unchanged.
                Assert.Equal(dtFrom, oInterval["per_From"]);
                Assert.Equal(dtTo, oInterval["per_To"]);
                Assert.Equal(0, Convert.ToInt32(oInterval["per_Type"]));
                // An empty camera list in the file gives the rights to every active camera.
                Assert.Equal(new[] { "Gate", "Yard" }, Rights(lInterval));

                // A file with a date that does not parse is refused before any permission is deleted.
                string[] asCols = File.ReadAllLines(sFile)[0].Split(';');
                // Column 7 of the first line is replaced, and the file is rewritten with only that
                // one line.
                asCols[7] = "no date";
                File.WriteAllText(sFile, string.Join(";", asCols));
                Answer(() => Call(oForm, "btnImport_Click", null, EventArgs.Empty), FileAt(sFile), Message("invalid lines"));
                // The table still holds the two imported permissions, so nothing was deleted.
                Assert.Equal(2, Sql("select * from tblPermission").Rows.Count);
            });
        }

        /// <summary>One active ANPR camera and one overview camera, as the cameras page leaves them.</summary>
        private static void AddSpots()
        {
            // Both spots are active (status 1); Gate has the ANPR role and Yard the Overview role.
            Sql("insert into tblSpot (spt_Status, spt_Name, spt_Role) values (1, 'Gate', 'ANPR')");
            Sql("insert into tblSpot (spt_Status, spt_Name, spt_Role) values (1, 'Yard', 'Overview')");
        }

        private static bool Weekly(Form poForm, int piFrom, int piTo, params DayOfWeek[] paeDays)
        {
            frm2WeeklyPerm oWeekly = poForm as frm2WeeklyPerm;
            if (oWeekly == null) return false;
            // The check boxes are ordered Sunday first, so index i matches the DayOfWeek value i.
            CheckBox[] aDays = { oWeekly.chkSunday, oWeekly.chkMonday, oWeekly.chkTuesday, oWeekly.chkWednesday, oWeekly.chkThursday, oWeekly.chkFriday, oWeekly.chkSaturday };
            for (int i = 0; i < 7; i++) aDays[i].Checked = paeDays.Contains((DayOfWeek)i);
            // Only whole hours of today are set, so the minutes stay 0.
            oWeekly.dtpTo.Value = DateTime.Today.AddHours(piTo);
            oWeekly.dtpFrom.Value = DateTime.Today.AddHours(piFrom);
            Call(oWeekly, "btnOk_Click", null, EventArgs.Empty);
            return true;
        }

        private static long Id(string psPlate)
        {
            // Only active permissions (per_Status 1) are searched; this throws if no active
            // permission has the plate, since Rows[0] then does not exist.
            return Convert.ToInt64(Sql("select per_ID from tblPermission where per_Status=1 and per_Plate=@p0", psPlate).Rows[0][0]);
        }

        private static string[] Rights(long plPermission)
        {
            // The names are sorted so the asserts can compare arrays in a fixed order.
            return Sql("select s.spt_Name from relPermissionRight r join tblSpot s on s.spt_ID=r.spt_ID where r.per_ID=@p0 order by s.spt_Name",
                plPermission).Rows.Cast<DataRow>().Select(r => r[0].ToString()).ToArray();
        }

        private static string[] Plates(DataGridView poGrid)
        {
            // The rows are read in the order the grid shows them, from the per_Plate column.
            return poGrid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["per_Plate"].Value.ToString()).ToArray();
        }

        private static void Select(DataGridView poGrid, string psPlate)
        {
            // Clearing the selection first leaves this row as the only one selected; setting
            // CurrentCell moves the grid to it.
            poGrid.ClearSelection();
            DataGridViewRow oRow = poGrid.Rows.Cast<DataGridViewRow>().First(r => r.Cells["per_Plate"].Value.ToString() == psPlate);
            poGrid.CurrentCell = oRow.Cells["per_Plate"];
            oRow.Selected = true;
        }

        private static System.Drawing.Color PlateShade(DataGridView poGrid, string psPlate)
        {
            DataGridViewCell oCell = poGrid.Rows.Cast<DataGridViewRow>().First(r => r.Cells["per_Plate"].Value.ToString() == psPlate).Cells["per_Plate"];
            // Reading FormattedValue raises the grid's CellFormatting event, so any styling done
            // there is applied before BackColor is read.
            object o = oCell.FormattedValue;
            return oCell.Style.BackColor;
        }
    }
}
