/*
 * Tests that drive the reports screen the way a user would, each inside a fresh host from Run.
 * Cameras, events and parking rows are seeded through SQL and the stored procedures usp_eventSet,
 * usp_parkingSet and usp_permissionSet. The screen is opened from the main menu, and its private
 * handlers are invoked by name. Windows that open during a call are handled by the callbacks
 * passed to Answer. The tests then check the grid rows, the database rows, the main window's
 * counter and the exported CSV files.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using AppStart;
using CaldaZa;
using TorveDex;
using Xunit;
using static Tests.AppHost;
using static Tests.Reports.ReportsHost;

namespace Tests.Reports
{
    public class ReportsTests
    {
        [Fact]
        public void EventsAreFilteredAlarmsRedPictureWindowSavesNoteAndPlateAndExported()
        {
            Run(oHost =>
            {
                // Event's first argument refers to these spots by id: Gate is taken as 1 and Exit
                // as 2, in insertion order.
                Sql("insert into tblSpot (spt_Status, spt_Name, spt_Role) values (1, 'Gate', 'ANPR')");
                Sql("insert into tblSpot (spt_Status, spt_Name, spt_Role) values (1, 'Exit', 'ANPR')");
                // Three events fall at 01:00, 02:00 and 03:00 today: ABC123 enters at Gate, the
                // blacklisted BAD1 passes Gate, and ABC123 leaves at Exit.
                long lIn = Event(1, "ABC123", eEventType.MoveIn, 1), lAlarm = Event(1, "BAD1", eEventType.Blacklisted, 2), lOut = Event(2, "ABC123", eEventType.MoveOut, 3);
                // Links lIn as the arrival of a parked ABC123, so a later plate edit on that event
                // can reach tblParking through prk_EventIN.
                Park(new Dictionary<string, object> { { "prk_PlateNumber", "ABC123" }, { "prk_EventID", lIn }, { "prk_EventTime", DateTime.Today.AddHours(1) },
                    { "Direction", (int)eDirectionType.In }, { "prk_ParkingFee", -1 }, { "prk_ID", -1 }, { "prk_LeadOutState", -1 } });

                // Open shows the main window if needed, then returns the screen the menu handler
                // stored in oScreen.
                frm2Reports oForm = oHost.Open<frm2Reports>("miReports_Click");
                DataGridView dgw = Field<DataGridView>(oForm, "dgwEvents");
                Call(oForm, "btnRefresh_Click", null, EventArgs.Empty);
                // With no filter all three events are listed newest first, so the order is 03:00,
                // 02:00, 01:00.
                Assert.Equal(new[] { lOut, lAlarm, lIn }, Ids(dgw));
                Field<CheckBox>(oForm, "cbPlate").Checked = true;
                Field<TextBox>(oForm, "tbPlate").Text = "ABC";
                Call(oForm, "btnRefresh_Click", null, EventArgs.Empty);
                // The plate filter matches part of a plate: "ABC" keeps both ABC123 events and
                // drops BAD1.
                Assert.Equal(new[] { lOut, lIn }, Ids(dgw));
                CheckedListBox clbCameras = Field<CheckedListBox>(oForm, "clbCameras");
                // Unchecking Exit (spot 2) removes the leave event while the plate filter still
                // holds.
                clbCameras.SetItemChecked(clbCameras.Items.Cast<object>().ToList().FindIndex(o => o.ToString() == "Exit"), false);
                Call(oForm, "btnRefresh_Click", null, EventArgs.Empty);
                Assert.Equal(new[] { lIn }, Ids(dgw));
                Field<CheckBox>(oForm, "cbPlate").Checked = false;
                CheckedListBox clbEvents = Field<CheckedListBox>(oForm, "clbEvents");
                // Only the Blacklisted type stays checked, and the plate filter is off, so only
                // the alarm remains.
                for (int i = 0; i < clbEvents.Items.Count; i++) clbEvents.SetItemChecked(i, clbEvents.Items[i].ToString() == "Blacklisted");
                Call(oForm, "btnRefresh_Click", null, EventArgs.Empty);
                Assert.Equal(new[] { lAlarm }, Ids(dgw));
                for (int i = 0; i < clbEvents.Items.Count; i++) clbEvents.SetItemChecked(i, true);
                clbCameras.SetItemChecked(clbCameras.Items.Cast<object>().ToList().FindIndex(o => o.ToString() == "Exit"), true);
                // A window from 01:30 to 02:30 today keeps only the 02:00 alarm once all types and
                // cameras are checked again.
                Field<DateTimePicker>(oForm, "dtpFromDatetime").Value = DateTime.Today.AddHours(1).AddMinutes(30);
                Field<DateTimePicker>(oForm, "dtpToDatetime").Value = DateTime.Today.AddHours(2).AddMinutes(30);
                Field<DateTimePicker>(oForm, "dtpToDatedate").Value = DateTime.Today;
                Call(oForm, "btnRefresh_Click", null, EventArgs.Empty);
                Assert.Equal(new[] { lAlarm }, Ids(dgw));
                // With both date bounds off, all three events return in the same newest-first
                // order.
                Field<CheckBox>(oForm, "cbFrom").Checked = Field<CheckBox>(oForm, "cbTo").Checked = false;
                Call(oForm, "btnRefresh_Click", null, EventArgs.Empty);
                Assert.Equal(new[] { Color.Empty, Color.Red, Color.Empty }, dgw.Rows.Cast<DataGridViewRow>().Select(r =>
                {
                    // Reading FormattedValue raises the grid's CellFormatting event for the cell,
                    // so any colouring done there has run before the row's back colour is
                    // compared.
                    object o = r.Cells[1].FormattedValue;
                    return r.DefaultCellStyle.BackColor == Color.Red ? Color.Red : Color.Empty;
                }));

                // The picture window opens on the double-clicked event, steps back and forth, and
                // its OK saves the note and plate.
                dgw.CurrentCell = dgw.Rows[2].Cells[1];
                // Records the event shown on opening, after Prev and after Next. Opening on row 2
                // (lIn, the oldest) gives lIn, then lAlarm one row up, then lIn again.
                List<long> lstShown = new List<long>();
                // The callback returns false for any window other than the picture window, leaving
                // that window to other handling.
                Answer(() => Call(oForm, "dgwEvents_CellDoubleClick", dgw, new DataGridViewCellEventArgs(1, 2)), f =>
                {
                    frm2EventPicture oPicture = f as frm2EventPicture;
                    if (oPicture == null) return false;
                    lstShown.Add(oPicture.EventID);
                    Call(oPicture, "btnPrev_Click", null, EventArgs.Empty);
                    lstShown.Add(oPicture.EventID);
                    Call(oPicture, "btnNext_Click", null, EventArgs.Empty);
                    lstShown.Add(oPicture.EventID);
                    Assert.Equal("ABC123", oPicture.NumberPlate);
                    oPicture.NumberPlate = "ABC124";
                    oPicture.EventNote = "checked";
                    Call(oPicture, "btnOK_Click", null, EventArgs.Empty);
                    return true;
                });
                Assert.Equal(new[] { lIn, lAlarm, lIn }, lstShown);
                // The edited note and plate must reach both tblEvent and tblEventCurrent for the
                // event.
                Assert.Equal("checked ABC124", string.Join(" ", Sql("select evn_Note, evn_FrontPlate from tblEvent where evn_ID=@p0", lIn).Rows[0].ItemArray));
                Assert.Equal("checked ABC124", string.Join(" ", Sql("select evc_Note, evc_FrontPlate from tblEventCurrent where evn_ID=@p0", lIn).Rows[0].ItemArray));
                // The parking row whose prk_EventIN is the edited event also takes the new plate.
                Assert.Equal("ABC124", Sql("select prk_PlateNumber from tblParking where prk_EventIN=@p0", lIn).Rows[0][0]);

                // Export: the grid rows, or everything in split files.
                Answer(() => Call(oForm, "btnExport_Click", null, EventArgs.Empty), FileAt(Path.Combine(oHost.Dir, "rows.csv")), Message("", DialogResult.Yes), Message("(3)"));
                // Answering Yes exports the grid rows. The data goes to rows_1.csv with one line
                // per row (3 here), and the header goes on its own line in rows_header.csv.
                Assert.Equal(3, File.ReadAllLines(Path.Combine(oHost.Dir, "rows_1.csv")).Length);
                Assert.Contains("checked", File.ReadAllText(Path.Combine(oHost.Dir, "rows_1.csv")));
                Assert.Equal(1, File.ReadAllLines(Path.Combine(oHost.Dir, "rows_header.csv")).Length);
                // With a split size of 2, exporting everything (answered No) puts 3 rows into
                // all_1.csv with 2 lines and all_2.csv with 1 line.
                cCommons.ExportFileSplitRows = 2;
                Answer(() => Call(oForm, "btnExport_Click", null, EventArgs.Empty), FileAt(Path.Combine(oHost.Dir, "all.csv")), Message("", DialogResult.No), Message("(3)"));
                Assert.Equal(2, File.ReadAllLines(Path.Combine(oHost.Dir, "all_1.csv")).Length);
                Assert.Contains("BAD1", File.ReadAllText(Path.Combine(oHost.Dir, "all_1.csv")));
                Assert.Equal(1, File.ReadAllLines(Path.Combine(oHost.Dir, "all_2.csv")).Length);
                // Exported again under the same name, the part files are written anew.
                Answer(() => Call(oForm, "btnExport_Click", null, EventArgs.Empty), FileAt(Path.Combine(oHost.Dir, "all.csv")), Message("", DialogResult.No), Message("(3)"));
                // A second export to all.csv leaves all_1.csv at 2 lines instead of 4.
                Assert.Equal(2, File.ReadAllLines(Path.Combine(oHost.Dir, "all_1.csv")).Length);
            });
        }

        [Fact]
        public void ArrivalAndManualLeadOutWithFeeMoveTheCounterAndAreExported()
        {
            Run(oHost =>
            {
                // Ten spaces, and a 60-minute first cycle costing 100 with later cycles at 50, set
                // the fee this test expects.
                cParameterWrapper.ParkingSpaceNum = 10;
                cParameterWrapper.ParkingPeriod = 60;
                cParameterWrapper.ParkingCycleLength1st = 60;
                cParameterWrapper.CostOfCycle1st = 100;
                cParameterWrapper.CostOfCycle2nd = 50;
                frm2Reports oForm = oHost.Open<frm2Reports>("miReports_Click");
                // The main window's counter reads "occupied / spaces".
                Label labCount = Field<Label>(oHost.Main, "labParkingSpaceNum");
                DataGridView dgv = Field<DataGridView>(oForm, "dgvParking");
                // Invoked the way a click on the parking label would be, to bring up the parking
                // grid and its buttons.
                Call(oForm, "labParking_Click", null, EventArgs.Empty);

                // The arrival and departure are 150 minutes apart.
                DateTime dtIn = DateTime.Today, dtOut = DateTime.Today.AddMinutes(150);
                // The new-parking window gets the plate and the arrival date and time, and OK
                // raises the counter to 1 of 10.
                Answer(() => Call(oForm, "btnNewParking_Click", null, EventArgs.Empty), f => Parking(f, "NEW1", dtIn, null));
                Assert.Equal("1 / 10", labCount.Text);
                Assert.Equal(new[] { "NEW1" }, dgv.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["prk_PlateNumber"].Value.ToString()));

                // The current cell picks the car that the lead-out acts on.
                dgv.CurrentCell = dgv.Rows[0].Cells["prk_PlateNumber"];
                // Only the departure is filled in, since psPlate is null.
                Answer(() => Call(oForm, "btnLeadOutParking_Click", null, EventArgs.Empty), f => Parking(f, null, dtIn, dtOut));
                Assert.Equal("0 / 10", labCount.Text);
                // After the lead-out, the default filter no longer lists the car.
                Assert.Equal(0, dgv.Rows.Count);
                // No permission: 150 minutes are 3 started hours, the first at 100, the others at 50.
                DataRow oRow = Sql("select prk_TimeIN, prk_TimeOUT, prk_TimeSpentIn, prk_ParkingFee, prk_LeadOutState from tblParking").Rows[0];
                // Numeric columns are converted to int and dates kept as they are, so the object
                // comparison does not fail on a differing numeric type.
                Assert.Equal(new object[] { dtIn, dtOut, 150, 200, 1 }, oRow.ItemArray.Select(o => o is DateTime ? o : (object)Convert.ToInt32(o)));

                ComboBox cmbStatus = Field<ComboBox>(oForm, "cmbStatusParking");
                // The status at index 2 lists the led-out car again, which makes it available to
                // export.
                cmbStatus.SelectedIndex = 2;
                Call(oForm, "btnRefresh_Click", null, EventArgs.Empty);
                Assert.Equal(1, dgv.Rows.Count);
                // The Yes answer exports the single grid row to park_1.csv, and the closing
                // message reports "(1)".
                Answer(() => Call(oForm, "btnExport_Click", null, EventArgs.Empty), FileAt(Path.Combine(oHost.Dir, "park.csv")), Message("", DialogResult.Yes), Message("(1)"));
                Assert.Contains("NEW1", File.ReadAllText(Path.Combine(oHost.Dir, "park_1.csv")));
            });
        }

        [Fact]
        public void APermittedPlateLeavesFreeAnotherPaysTheTariff()
        {
            // Two cars arrive at 01:00 and both leave at 03:30. Only the plate with a valid
            // permission leaves without paying.
            Run(oHost =>
            {
                cParameterWrapper.ParkingPeriod = 60;
                cParameterWrapper.ParkingCycleLength1st = 60;
                cParameterWrapper.CostOfCycle1st = 100;
                cParameterWrapper.CostOfCycle2nd = 50;
                Sql("insert into tblSpot (spt_Status, spt_Name, spt_Role) values (1, 'Gate', 'ANPR')");
                DataTable dt;
                Exception ex;
                // Creates a permission for OK1, valid from yesterday to tomorrow, and returns its
                // new code in the Code column.
                Assert.True(CDBInterface.ExecStoredProcToDataTable("usp_permissionSet", new Dictionary<string, object> { { "per_ID", DBNull.Value },
                    { "usr_ID", DBNull.Value }, { "per_Status", 1 }, { "per_Plate", "OK1" }, { "per_CarColor", "" }, { "per_CarType", "" }, { "per_Owner", "" },
                    { "per_ContactInfo", "" }, { "per_From", DateTime.Now.AddDays(-1) }, { "per_To", DateTime.Now.AddDays(1) }, { "per_Limitation", "" },
                    { "per_CustomData", "" }, { "per_Note", "" }, { "per_Type", (int)ePermissionType.Normal },
                    { "CalendarItemList", new List<CPermissionCalendarItem>() } }, out dt, out ex), ex == null ? "" : ex.Message);
                // Ties the new permission by its returned code into relPermissionRight.
                Sql("insert into relPermissionRight values(1, @p0)", dt.Rows[0]["Code"]);
                // Both plates get a move-in event at Gate and a parking arrival at 01:00.
                foreach (string sPlate in new[] { "OK1", "NO1" })
                    Park(new Dictionary<string, object> { { "prk_PlateNumber", sPlate }, { "prk_EventID", Event(1, sPlate, eEventType.MoveIn, 1) },
                        { "prk_EventTime", DateTime.Today.AddHours(1) }, { "Direction", (int)eDirectionType.In }, { "prk_ParkingFee", -1 }, { "prk_ID", -1 }, { "prk_LeadOutState", -1 } });

                frm2Reports oForm = oHost.Open<frm2Reports>("miReports_Click");
                DataGridView dgv = Field<DataGridView>(oForm, "dgvParking");
                Call(oForm, "labParking_Click", null, EventArgs.Empty);
                foreach (string sPlate in new[] { "OK1", "NO1" })
                {
                    // Refreshing before each lead-out lists the cars still inside, so the row is
                    // found by its plate.
                    Call(oForm, "btnRefresh_Click", null, EventArgs.Empty);
                    dgv.CurrentCell = dgv.Rows.Cast<DataGridViewRow>().First(r => r.Cells["prk_PlateNumber"].Value.ToString() == sPlate).Cells["prk_PlateNumber"];
                    // Parking sets only the departure, so the arrival stays at 01:00. That makes
                    // 210 minutes after midnight a 150-minute stay, which costs 100 + 2×50 = 200.
                    Answer(() => Call(oForm, "btnLeadOutParking_Click", null, EventArgs.Empty), f => Parking(f, null, DateTime.Today, DateTime.Today.AddMinutes(210)));
                }
                // Rows are ordered by plate, so NO1 comes first; OK1 pays 0 under its permission.
                Assert.Equal(new[] { "NO1 200", "OK1 0" }, Sql("select prk_PlateNumber, prk_ParkingFee from tblParking order by prk_PlateNumber").Rows
                    .Cast<DataRow>().Select(r => r[0] + " " + r[1]));
            });
        }

        /// <summary>
        /// Stores an event through usp_eventSet at piHour o'clock today, with the same read and
        /// recognised plate. Returns the new id taken from the Code column, and the assertion
        /// message carries any exception text.
        /// </summary>
        private static long Event(long plSpot, string psPlate, eEventType peType, int piHour)
        {
            Dictionary<string, object> dic = new Dictionary<string, object> { { "evn_ID", DBNull.Value }, { "evn_Date", DateTime.Today.AddHours(piHour) },
                { "per_ID", DBNull.Value }, { "spt_ID", plSpot }, { "usr_ID", DBNull.Value }, { "evn_FileName", "" }, { "evn_FrontPlate", psPlate },
                { "evn_Note", "" }, { "evn_RecognizedFrontPlate", psPlate }, { "evn_TypeCode", ((int)peType).ToString() },
                { "evn_OpeningDate", DateTime.Today.AddHours(piHour) }, { "blk_ID", DBNull.Value }, { "evn_APBState", -1 },
                { "SaveImageDescs", new List<CSaveCamImageDesc>() } };
            DataTable dt;
            Exception ex;
            Assert.True(CDBInterface.ExecStoredProcToDataTable("usp_eventSet", dic, out dt, out ex), ex == null ? "" : ex.Message);
            return Convert.ToInt64(dt.Rows[0]["Code"]);
        }

        /// <summary>
        /// Hands the parameters unchanged to usp_parkingSet and fails the test if the call does not
        /// succeed.
        /// </summary>
        private static void Park(Dictionary<string, object> pdicParams)
        {
            DataTable dt;
            Exception ex;
            Assert.True(CDBInterface.ExecStoredProcToDataTable("usp_parkingSet", pdicParams, out dt, out ex), ex == null ? "" : ex.Message);
        }

        /// <summary>
        /// Reads column 0 of each grid row as the event id, in the grid's display order.
        /// </summary>
        private static long[] Ids(DataGridView poGrid)
        {
            return poGrid.Rows.Cast<DataGridViewRow>().Select(r => (long)r.Cells[0].Value).ToArray();
        }

        /// <summary>The parking window: a plate and arrival for a new car, a departure for a lead-out.</summary>
        private static bool Parking(Form poForm, string psPlate, DateTime pdtIn, DateTime? pdtOut)
        {
            // Returns false for any other window, so Answer's callback passes over it.
            if (!(poForm is frm2ParkingModify)) return false;
            if (psPlate != null)
            {
                Field<TextBox>(poForm, "tbPlate").Text = psPlate;
                // The date picker and the time picker both get the same value.
                Field<DateTimePicker>(poForm, "dtpInDate").Value = Field<DateTimePicker>(poForm, "dtpInTime").Value = pdtIn;
            }
            // A departure is entered only when one is given, which lets the same helper serve both
            // new cars and lead-outs.
            if (pdtOut != null)
                Field<DateTimePicker>(poForm, "dtpOutDate").Value = Field<DateTimePicker>(poForm, "dtpOutTime").Value = pdtOut.Value;
            Call(poForm, "btnOK_Click", null, EventArgs.Empty);
            return true;
        }
    }
}
