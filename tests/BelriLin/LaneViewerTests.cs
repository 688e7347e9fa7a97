/*
 * Builds uc2LaneViewer, uc2LaneViewer2, uc2LaneViewer4 and ucMultiPreview on the LaneDb data, then
 * checks what they show and which events they raise. Each test body runs through onUiThread on a
 * new STA thread with its own full-HD-sized window. A failure is carried back to the test thread
 * and rethrown, and the viewers' worker threads are stopped before the window is disposed. Event
 * lists and images appear only after a delay, so waitFor pumps the message loop until a condition
 * holds or time runs out. Clicks go through InvokeOnClick, and a double click goes through
 * reflection, instead of real mouse input.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using BelriLin;
using CaldaZa;
using Xunit;

namespace Tests.BelriLin
{
    /// <summary>
    /// The lane viewers as frm2Lane builds them, for spots of the database, in a window on the
    /// display; buttons are pressed as a click on them would.
    /// </summary>
    public class LaneViewerTests : IClassFixture<LaneDb>
    {
        private readonly LaneDb oDb;

        public LaneViewerTests(LaneDb pioDb)
        {
            oDb = pioDb;
        }

        /// <summary>
        /// The window is 1920x1080 and placed at the screen's origin, so a layout designed for full
        /// HD fits inside it.
        /// </summary>
        private class HostForm : Form
        {
            public HostForm()
            {
                Size = new Size(1920, 1080);
                StartPosition = FormStartPosition.Manual;
                Location = Point.Empty;
            }

            public void ClickOn(Control pioControl)
            {
                // InvokeOnClick is protected on Control, so only a Form subclass can raise another
                // control's Click as a user click would.
                InvokeOnClick(pioControl, EventArgs.Empty);
            }
        }

        /// <summary>Runs the body on its own UI thread with a window, and rethrows its failure.</summary>
        private static void onUiThread(Action<HostForm> pidlgBody)
        {
            Exception oFailure = null;
            // The window and every control the body creates belong to this thread. It is set to
            // STA below, as WinForms needs.
            Thread oThread = new Thread(() =>
            {
                using (HostForm oForm = new HostForm())
                {
                    try
                    {
                        pidlgBody(oForm);
                    }
                    catch (Exception ex)
                    {
                        // The exception is caught inside the thread, because an exception that
                        // escapes a thread would end the process instead of failing the test.
                        oFailure = ex;
                    }
                    // This runs after the body even when the body failed, so no viewer's worker
                    // thread outlives its disposed window.
                    foreach (Control c in oForm.Controls)
                        if (c is uc2LaneViewer) ((uc2LaneViewer)c).StopWorkerThread();
                }
            });
            oThread.SetApartmentState(ApartmentState.STA);
            oThread.Start();
            // A body that blocks for two minutes, for example in a dialog nobody closes, fails the
            // test.
            Assert.True(oThread.Join(120000), "UI thread hangs");
            if (oFailure != null)
                throw new Exception(oFailure.Message, oFailure);
        }

        private static bool waitFor(Func<bool> pidlgCondition, int piiMs = 8000)
        {
            // The default limit is 8 seconds.
            DateTime dtEnd = DateTime.Now.AddMilliseconds(piiMs);
            while (!pidlgCondition())
            {
                if (DateTime.Now > dtEnd) return false;
                // DoEvents lets the UI thread handle pending messages and timer ticks between
                // polls; without it, a change made through the message loop would never arrive.
                Application.DoEvents();
                Thread.Sleep(20);
            }
            return true;
        }

        private static T find<T>(Control pioParent, string pisName) where T : Control
        {
            // Controls.Find with true searches all descendants; First throws if no control has the
            // name.
            return (T)pioParent.Controls.Find(pisName, true).First();
        }

        private static DataTable eventsShown(uc2LaneViewer pioViewer)
        {
            return find<ucDataView>(pioViewer, "oucEventsCompact").DataSource;
        }

        private static byte[] jpeg(Color pioColor)
        {
            // A 64x48 picture of one plain colour, encoded as JPEG, serves as a camera frame.
            using (Bitmap bmp = new Bitmap(64, 48))
            using (Graphics g = Graphics.FromImage(bmp))
            using (MemoryStream ms = new MemoryStream())
            {
                g.Clear(pioColor);
                bmp.Save(ms, ImageFormat.Jpeg);
                return ms.ToArray();
            }
        }

        private static uc2LaneViewer addViewer(HostForm pioForm, uc2LaneViewer pioViewer, bool pibShow = true)
        {
            pioViewer.Dock = DockStyle.Fill;
            pioForm.Controls.Add(pioViewer);
            // The strip tests pass false, so the viewers' layout is measured before the window is
            // first shown.
            if (pibShow) pioForm.Show();
            return pioViewer;
        }

        [Fact]
        public void LaneViewerShowsTheLanesRecentEventsLiveImageAndParkingList()
        {
            onUiThread(oForm =>
            {
                cSpotData oSpot = oDb.Spot("Gate A");
                uc2LaneViewer oViewer = addViewer(oForm, new uc2LaneViewer(oSpot, oDb.Overviews(oSpot), delegate { }));
                byte[] ayLive = jpeg(Color.Red);
                // The viewer gets its live image from this handler, which always returns the same
                // red JPEG.
                oViewer.OnGetCurrentLiveImage += () => ayLive;

                // The ten newest of the lane's twelve events, newest first.
                Assert.True(waitFor(() => eventsShown(oViewer) != null), "no events shown");
                DataTable dt = eventsShown(oViewer);
                // Gate A has 12 events, and the list shows the ten newest, 12 down to 3: row 0 is
                // PLATE12 and row 9 is PLATE3.
                Assert.Equal(10, dt.Rows.Count);
                Assert.Equal("PLATE12", dt.Rows[0]["evc_FrontPlate"]);
                Assert.Equal("PLATE3", dt.Rows[9]["evc_FrontPlate"]);
                Assert.True(waitFor(() => find<PictureBox>(oViewer, "pbBigImage").Image != null), "no live image");
                // The lane's own camera and its overview camera each have a switch.
                Assert.Equal(2, oViewer.Controls.Find("panel2", true)[0].Controls.OfType<ucCamSwitch>().Count());

                oViewer.ParkingListButtonCaption = "PARKING CAR LIST";
                // Once this parking-list message is set, the parking list button must be visible.
                oViewer.SetStatusMessage("PLATE11", eSpotMessageType.ParkingCarList);
                uc2VerticalButton btnParkingList = find<uc2VerticalButton>(oViewer, "btnParkingList");
                Assert.True(btnParkingList.Visible);
                oForm.ClickOn(btnParkingList);
                DataGridView dgv = find<DataGridView>(oViewer, "dgvParkingList");
                Assert.True(find<Control>(oViewer, "pnlParkingList").Visible);
                // Plates are sorted before comparing, so the grid's row order does not matter.
                Assert.Equal(new[] { "PLATE11", "PLATE12" }, dgv.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells["colNP"].Value).OrderBy(s => s));
            });
        }

        [Fact]
        public void HandOpenButtonRaisesOnBarrierOpenByHand()
        {
            onUiThread(oForm =>
            {
                cSpotData oSpot = oDb.Spot("Gate B");
                // Gate B has no overview camera, so an empty list is passed.
                uc2LaneViewer oViewer = addViewer(oForm, new uc2LaneViewer(oSpot, new List<cSpotData>(), delegate { }));
                List<int> lstOpened = new List<int>();
                oViewer.OnBarrierOpenByHand += id => lstOpened.Add(id);
                oForm.ClickOn(find<ucManualOpen>(oViewer, "btnHandOpen"));
                // One click raises the event exactly once, with the lane's spot ID.
                Assert.Equal(new[] { oSpot.ID }, lstOpened);
            });
        }

        [Fact]
        public void EditingThePlateRaisesOnPlateCorrectedWithTheNewPlate()
        {
            onUiThread(oForm =>
            {
                cSpotData oSpot = oDb.Spot("Gate A");
                uc2LaneViewer oViewer = addViewer(oForm, new uc2LaneViewer(oSpot, new List<cSpotData>(), delegate { }));
                List<string> lstPlates = new List<string>();
                oViewer.OnPlateCorrected += p => lstPlates.Add(p);
                oViewer.SetStatusMessage("ABC123", eSpotMessageType.NumberPlate);
                oViewer.SetGuiStatus(3, true, true);
                uc2Button btnNumberplate = find<uc2Button>(oViewer, "btnNumberplate");
                TextBox txtPlate = find<TextBox>(oViewer, "txtRecognizedPlate");

                // Edit: the plate box opens (with the caret of the user32 stand-in), the open button is off.
                oForm.ClickOn(btnNumberplate);
                // The first click switches to editing; the second click below saves.
                Assert.False(txtPlate.ReadOnly);
                Assert.False(find<ucManualOpen>(oViewer, "btnHandOpen").Enabled);
                txtPlate.Text = "ABC128";
                // Save.
                oForm.ClickOn(btnNumberplate);
                Assert.True(txtPlate.ReadOnly);
                // Saving raises OnPlateCorrected once, with the edited text rather than the
                // recognized ABC123.
                Assert.Equal(new[] { "ABC128" }, lstPlates);
            });
        }

        [Fact]
        public void DoubleClickingAnEventOpensItsPicture()
        {
            onUiThread(oForm =>
            {
                cSpotData oSpot = oDb.Spot("Gate A");
                uc2LaneViewer oViewer = addViewer(oForm, new uc2LaneViewer(oSpot, new List<cSpotData>(), delegate { }));
                Assert.True(waitFor(() => eventsShown(oViewer) != null), "no events shown");
                frm2EventPicture oOpened = null;
                // The double click opens the picture form modally and does not return until it is
                // closed. This timer, ticking on the same thread every 200 ms, finds that form and
                // closes it.
                System.Windows.Forms.Timer tmr = new System.Windows.Forms.Timer { Interval = 200 };
                tmr.Tick += delegate
                {
                    oOpened = Application.OpenForms.OfType<frm2EventPicture>().FirstOrDefault();
                    if (oOpened != null)
                    {
                        tmr.Stop();
                        // Cancel closes the modal form so the reflected call can return; oOpened
                        // still refers to it for the checks below.
                        oOpened.DialogResult = DialogResult.Cancel;
                    }
                };
                tmr.Start();
                ucDataView oEvents = find<ucDataView>(oViewer, "oucEventsCompact");
                // As a double click on the second row does.
                typeof(DataGridView).GetMethod("OnCellDoubleClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                    .Invoke(oEvents.dgv, new object[] { new DataGridViewCellEventArgs(0, 1) });
                // The list runs newest first, so row 1 is event 11, the one after event 12.
                Assert.NotNull(oOpened);
                Assert.Equal(11L, oOpened.EventID);
            });
        }

        [Fact]
        public void TwoLaneViewersWithThePreviewStrip()
        {
            onUiThread(oForm =>
            {
                List<cSpotData> lstSpots = new List<cSpotData> { oDb.Spot("Gate A"), oDb.Spot("Gate B") };
                List<uc2LaneViewer> lstViewers = lstSpots.Select(s => addViewer(oForm, new uc2LaneViewer2(s, oDb.Overviews(s), delegate { }), false)).ToList();
                // Only the first viewer stays visible; the layout check measures that viewer
                // alone.
                lstViewers[1].Visible = false;
                // On full HD the strip is 874 wide and keeps its own height (331); otherwise it is
                // placed at 622x234.
                Rectangle rcPlace = cCommons.FullHD ? new Rectangle(100, 680, 874, 0) : new Rectangle(72, 475, 622, 234);
                checkViewersAndStrip(lstViewers, addStrip(oForm, lstSpots, rcPlace), rcPlace, lstSpots);
            });
        }

        [Fact]
        public void FourLaneViewersWithThePreviewStrip()
        {
            onUiThread(oForm =>
            {
                List<cSpotData> lstSpots = new List<cSpotData> { oDb.Spot("Gate A"), oDb.Spot("Gate B"), oDb.Spot("Gate C") };
                List<uc2LaneViewer> lstViewers = lstSpots.Select(s => addViewer(oForm, new uc2LaneViewer4(s, oDb.Overviews(s), delegate { }), false)).ToList();
                // Only Gate A's viewer stays visible.
                lstViewers[1].Visible = lstViewers[2].Visible = false;
                // On full HD both sizes are 0, so the strip keeps its designer size of 1760x331.
                Rectangle rcPlace = cCommons.FullHD ? new Rectangle(100, 680, 0, 0) : new Rectangle(72, 475, 1249, 235);
                checkViewersAndStrip(lstViewers, addStrip(oForm, lstSpots, rcPlace), rcPlace, lstSpots);

                // The details and the event list swap places.
                uc2LaneViewer4 oViewer = (uc2LaneViewer4)lstViewers[0];
                Control pnlDetails = find<Control>(oViewer, "panel1");
                // One toggle must put the details panel at child index 0, and a second toggle must
                // put the event list there again.
                oViewer.ToggleEventsDetails();
                Assert.Equal(0, pnlDetails.Parent.Controls.GetChildIndex(pnlDetails));
                oViewer.ToggleEventsDetails();
                Assert.Equal(0, pnlDetails.Parent.Controls.GetChildIndex(find<Control>(oViewer, "oucEventsCompact")));
            });
        }

        /// <summary>Placed as frm2Lane places it; a zero width or height keeps the strip's own.</summary>
        private static ucMultiPreview addStrip(HostForm pioForm, List<cSpotData> pilstSpots, Rectangle pioPlace)
        {
            ucMultiPreview oStrip = new ucMultiPreview(pilstSpots);
            pioForm.Controls.Add(oStrip);
            oStrip.Location = pioPlace.Location;
            // A zero width or height keeps the strip's own size in that direction.
            if (pioPlace.Width > 0) oStrip.Width = pioPlace.Width;
            if (pioPlace.Height > 0) oStrip.Height = pioPlace.Height;
            // The first lane is made the strip's current spot.
            oStrip.CurrentSpotID = pilstSpots[0].ID;
            // The viewers fill the whole window, so the strip is brought to the front to stay
            // above them.
            oStrip.BringToFront();
            return oStrip;
        }

        /// <summary>
        /// Each viewer shows its own lane's events; the strip covers none of a viewer's parts,
        /// shows each lane's live image and tells which preview was clicked.
        /// </summary>
        private void checkViewersAndStrip(List<uc2LaneViewer> pilstViewers, ucMultiPreview pioStrip, Rectangle pioStripPlace, List<cSpotData> pilstSpots)
        {
            // The layout as designed: the strip where frm2Lane puts it (its own designer size is
            // 1760x331), each part of the viewer taken back from the display font's scale to the
            // designers' 6x13.
            Rectangle rcStrip = new Rectangle(pioStripPlace.Location, new Size(pioStripPlace.Width > 0 ? pioStripPlace.Width : 1760, pioStripPlace.Height > 0 ? pioStripPlace.Height : 331));
            // For example, if CurrentAutoScaleDimensions is 7x15, a part at X 140 maps back to 140
            // × 6 / 7 = 120 in designer units.
            SizeF fScale = pilstViewers[0].CurrentAutoScaleDimensions;
            foreach (string sPart in new[] { "panel2", "pnlRecognizedPlate", "btnNumberplate", "btnHandOpen", "btnToggleEvents", "pnlDetails" })
            {
                Rectangle rc = find<Control>(pilstViewers[0], sPart).Bounds;
                rc = Rectangle.Round(new RectangleF(rc.X * 6F / fScale.Width, rc.Y * 13F / fScale.Height, rc.Width * 6F / fScale.Width, rc.Height * 13F / fScale.Height));
                // The failure message names the part and both rectangles.
                Assert.False(rc.IntersectsWith(rcStrip), sPart + " " + rc + " lies under the preview strip " + rcStrip);
            }
            // The window is shown only after the layout check, because the viewers were added
            // hidden.
            pioStrip.FindForm().Show();
            for (int i = 0; i < pilstViewers.Count; i++)
            {
                uc2LaneViewer oViewer = pilstViewers[i];
                Assert.True(waitFor(() => eventsShown(oViewer) != null), "no events shown on " + pilstSpots[i].Name);
                Assert.All(eventsShown(oViewer).Rows.Cast<DataRow>(), r => Assert.StartsWith("PLATE", (string)r["evc_FrontPlate"]));
                // Gate A shows 10 of its 12 events; Gate B shows only event 13 and Gate C only
                // event 14.
                Assert.Equal(i == 0 ? 10 : 1, eventsShown(oViewer).Rows.Count);
                byte[] ay = jpeg(Color.Green);
                // Each lane's preview gets a green frame from its own handler.
                pioStrip.SetGetCurrentLiveImage(pilstSpots[i].ID, () => ay);
            }
            // Each preview must show a picture before the click check.
            foreach (ucPreview oPreview in pioStrip.PreviewList.Values)
                Assert.True(waitFor(() => find<PictureBox>(oPreview, "pbSpot").Image != null), "no live image on " + oPreview.SpotData.Name);

            List<int> lstClicked = new List<int>();
            pioStrip.PreviewClicked += id => lstClicked.Add(id);
            ((HostForm)pioStrip.FindForm()).ClickOn(find<PictureBox>(pioStrip.PreviewList[pilstSpots[1].ID], "pbSpot"));
            // Clicking the second lane's preview picture raises PreviewClicked once, with that
            // lane's ID.
            Assert.Equal(new[] { pilstSpots[1].ID }, lstClicked);
        }
    }
}
