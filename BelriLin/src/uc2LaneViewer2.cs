/*
 * Rearranges the controls inherited from uc2LaneViewer for a two-lane screen and builds none of
 * its own. InitializeComponent places everything at full-HD coordinates. The parameterized
 * constructor then moves the parking list button and, when cCommons.FullHD is false, overrides the
 * layout for the smaller screen. Only after that does it place the camera switches and event list
 * columns. Those last steps read panel2.Width and oucEvents.Width, so they must stay after the
 * screen-size branch.
 */
namespace BelriLin
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using CaldaZa;

    /// <summary>
    /// Lane viewer variant for two lanes. frm2Lane lays the preview strip (874 wide in Full HD)
    /// under the image, so the plate, the buttons and the details or events panel (toggled as in
    /// uc2LaneViewer) stand in one column on the right. The details panel holds the details, the
    /// compact event list and the parking list.
    /// </summary>
    public class uc2LaneViewer2 : uc2LaneViewer
    {
        /// <summary>
        /// Disposes the components container only when disposing is true and the container exists,
        /// then leaves the inherited controls to uc2LaneViewer's Dispose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout is suspended on every touched container, and errorProvider1 and pbBigImage are
        /// inside BeginInit/EndInit, so the many assignments are applied together at ResumeLayout.
        /// pbBigImage is 908 wide at x -17 inside the 874-wide panel2, so 17 pixels are cut off on
        /// each side.
        /// </summary>
        private void InitializeComponent()
        {
            ((ISupportInitialize) this.errorProvider1).BeginInit();
            this.pnlRecognizedPlate.SuspendLayout();
            this.panel2.SuspendLayout();
            ((ISupportInitialize) this.pbBigImage).BeginInit();
            this.pnlDetails.SuspendLayout();
            this.pnlEvents.SuspendLayout();
            this.panel1.SuspendLayout();
            this.pnlParkingList.SuspendLayout();
            base.SuspendLayout();

            this.lblSpotName.Location = new System.Drawing.Point(540, 40);
            this.lblSpotName.Size = new System.Drawing.Size(434, 37);
            this.lblDirection.Size = new System.Drawing.Size(434, 37);

            this.panel2.Size = new System.Drawing.Size(874, 580);
            this.pbBigImage.Location = new System.Drawing.Point(-17, 0);
            this.pbBigImage.Size = new System.Drawing.Size(908, 580);

            this.pnlRecognizedPlate.Location = new System.Drawing.Point(987, 80);
            this.pnlRecognizedPlate.Size = new System.Drawing.Size(600, 180);
            this.txtRecognizedPlate.Location = new System.Drawing.Point(52, 16);
            this.txtRecognizedPlate.Size = new System.Drawing.Size(500, 148);
            this.btnNumberplate.Location = new System.Drawing.Point(1603, 80);
            this.btnNumberplate.Size = new System.Drawing.Size(250, 180);
            this.lblStatus.Location = new System.Drawing.Point(990, 264);

            this.btnHandOpen.Location = new System.Drawing.Point(987, 282);
            this.btnHandOpen.Size = new System.Drawing.Size(601, 180);
            this.btnHandOpen.StatusLedTop = 126;
            this.btnToggleEvents.Location = new System.Drawing.Point(1603, 282);
            this.btnToggleEvents.Size = new System.Drawing.Size(250, 180);

            // pnlDetails and pnlEvents share the lower right area.
            this.pnlDetails.Location = new System.Drawing.Point(987, 480);
            this.pnlDetails.Size = new System.Drawing.Size(866, 521);
            this.pnlEvents.Location = new System.Drawing.Point(987, 480);
            this.pnlEvents.Size = new System.Drawing.Size(866, 521);
            this.labDetails.Location = new System.Drawing.Point(15, 8);
            this.labEvents.Location = new System.Drawing.Point(15, 240);
            this.labEvents2.Location = new System.Drawing.Point(15, 8);
            this.oucEventsCompact.Location = new System.Drawing.Point(8, 280);
            this.oucEventsCompact.Size = new System.Drawing.Size(850, 230);
            this.oucEvents.Location = new System.Drawing.Point(8, 50);
            this.oucEvents.Size = new System.Drawing.Size(850, 460);

            // The parking list covers the compact event list while it is open.
            this.pnlParkingList.Location = new System.Drawing.Point(8, 236);
            this.pnlParkingList.Size = new System.Drawing.Size(850, 280);
            this.lblParkingList.Location = new System.Drawing.Point(15, 4);
            this.dgvParkingList.Location = new System.Drawing.Point(8, 44);
            this.dgvParkingList.Size = new System.Drawing.Size(834, 228);

            this.panel1.BackColor = System.Drawing.Color.FromArgb(103, 125, 175);
            this.panel1.Location = new System.Drawing.Point(8, 48);
            this.panel1.Size = new System.Drawing.Size(850, 184);

            this.lblParkingTime.Location = new System.Drawing.Point(688, 94);
            this.lblParkingTime.Size = new System.Drawing.Size(159, 25);
            this.lblParkingTimeHeader.Location = new System.Drawing.Point(477, 94);
            this.lblParkingTimeHeader.Size = new System.Drawing.Size(205, 25);
            this.lblParkingFee.Location = new System.Drawing.Point(688, 64);
            this.lblParkingFee.Size = new System.Drawing.Size(159, 25);
            this.lblParkingFeeHeader.Location = new System.Drawing.Point(477, 64);
            this.lblParkingFeeHeader.Size = new System.Drawing.Size(205, 25);
            this.lblOwnerName.Location = new System.Drawing.Point(197, 94);
            this.lblOwnerName.Size = new System.Drawing.Size(274, 25);
            this.lblOwnerNameHeader.Location = new System.Drawing.Point(6, 94);
            this.lblOwnerNameHeader.Size = new System.Drawing.Size(185, 25);
            this.lblPeriod2.Location = new System.Drawing.Point(609, 34);
            this.lblPeriod2.Size = new System.Drawing.Size(238, 25);
            this.lblPeriodToHeader.Location = new System.Drawing.Point(477, 34);
            this.lblPeriodToHeader.Size = new System.Drawing.Size(126, 25);
            this.lblPeriod.Location = new System.Drawing.Point(609, 5);
            this.lblPeriod.Size = new System.Drawing.Size(238, 25);
            this.lblPeriodFromHeader.Location = new System.Drawing.Point(477, 5);
            this.lblPeriodFromHeader.Size = new System.Drawing.Size(126, 25);
            this.lblPermission.Location = new System.Drawing.Point(197, 5);
            this.lblPermission.Size = new System.Drawing.Size(274, 25);
            this.lblPermissionHeader.Location = new System.Drawing.Point(6, 3);
            this.lblPermissionHeader.Size = new System.Drawing.Size(185, 25);
            this.lblType.Location = new System.Drawing.Point(197, 64);
            this.lblType.Size = new System.Drawing.Size(274, 25);
            this.lblTypeHeader.Location = new System.Drawing.Point(6, 64);
            this.lblTypeHeader.Size = new System.Drawing.Size(185, 25);
            this.lblCarColor.Location = new System.Drawing.Point(197, 34);
            this.lblCarColor.Size = new System.Drawing.Size(274, 25);
            this.lblCarColorHeader.Location = new System.Drawing.Point(6, 34);
            this.lblCarColorHeader.Size = new System.Drawing.Size(185, 25);
            this.labParkingLotIsFull.Location = new System.Drawing.Point(477, 124);
            this.labParkingLotIsFull.Size = new System.Drawing.Size(370, 57);
            this.labAPB.Location = new System.Drawing.Point(7, 124);
            this.labAPB.Size = new System.Drawing.Size(464, 56);

            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Name = "uc2LaneViewer2";
            ((ISupportInitialize) this.errorProvider1).EndInit();
            this.pnlRecognizedPlate.ResumeLayout(false);
            this.pnlRecognizedPlate.PerformLayout();
            this.panel2.ResumeLayout(false);
            ((ISupportInitialize) this.pbBigImage).EndInit();
            this.pnlDetails.ResumeLayout(false);
            this.pnlDetails.PerformLayout();
            this.pnlEvents.ResumeLayout(false);
            this.pnlEvents.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.pnlParkingList.ResumeLayout(false);
            this.pnlParkingList.PerformLayout();
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        /// <summary>
        /// Stays null unless assigned, which is why Dispose checks it.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// Applies only this layout on top of what the base parameterless constructor sets up.
        /// </summary>
        public uc2LaneViewer2()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// InitializeComponent sets the full-HD layout; when cCommons.FullHD is false, the branch
        /// below places the same column for the smaller screen (the base constructor has already
        /// set the smaller fonts).
        /// </summary>
        public uc2LaneViewer2(cSpotData spotData, System.Collections.Generic.List<cSpotData> pilstOverviewCam,
            dlgWarnLevelSet odlgWarnLevelSet) : base(spotData, pilstOverviewCam, odlgWarnLevelSet)
        {
            // Runs after the base constructor, so these coordinates replace the base layout.
            this.InitializeComponent();
            // The hand-open caption is centred with no padding in this layout.
            this.btnHandOpen.CaptionPadding = 0;
            this.btnHandOpen.Caption.TextAlign = ContentAlignment.MiddleCenter;
            // The parking list button moves from the details into the header row of the event
            // list, which the parking list covers while it is open.
            this.panel1.Controls.Remove(this.btnParkingList);
            // The button leaves panel1 and joins pnlDetails, next to labEvents at y 240.
            this.pnlDetails.Controls.Add(this.btnParkingList);
            // Top-left anchoring keeps the button at its set coordinates if pnlDetails is resized,
            // as in the small-screen branch.
            this.btnParkingList.Anchor = AnchorStyles.Top | AnchorStyles.Left;
            this.btnParkingList.Location = new System.Drawing.Point(538, 240);
            this.btnParkingList.Size = new System.Drawing.Size(312, 36);
            // The button (y 240 to 276) lies inside pnlParkingList's area (y 236 to 516), so it is
            // raised above it to stay visible while the list is open.
            this.btnParkingList.BringToFront();

            // The small-screen layout keeps the same column order with smaller sizes; each
            // position here overrides InitializeComponent.
            if (!cCommons.FullHD)
            {
                this.panel2.Size = new System.Drawing.Size(622, 405);
                this.panel2.Location = new System.Drawing.Point(72, 55);
                // The same centring as in full HD: 634 is 12 wider than the 622 panel, so 6 pixels
                // are cut off on each side.
                this.pbBigImage.Size = new System.Drawing.Size(634, 405);
                this.pbBigImage.Location = new System.Drawing.Point(-6, 0);

                // lblDirection starts at 434 from InitializeComponent and drops to 384.
                // lblSpotName then fills the rest of panel2's width to its right on the same row,
                // 622 - 384 = 238.
                this.lblDirection.Width -= 50;
                this.lblSpotName.Width = this.panel2.Width - this.lblDirection.Width;
                this.lblSpotName.Left = this.lblDirection.Right;
                this.lblSpotName.Top = this.lblDirection.Top;

                this.pnlRecognizedPlate.Location = new System.Drawing.Point(701, 55);
                this.pnlRecognizedPlate.Size = new System.Drawing.Size(452, 130);
                this.btnNumberplate.Location = new System.Drawing.Point(1163, 55);
                this.btnNumberplate.Size = new System.Drawing.Size(158, 130);
                // The plate text gets a smaller font to fit the 402-wide box in the 452-wide
                // panel.
                this.txtRecognizedPlate.Font = new System.Drawing.Font("Century Gothic", 60F);
                this.txtRecognizedPlate.Location = new System.Drawing.Point(10, 12);
                this.txtRecognizedPlate.Width = 402;
                this.lblStatus.Location = new System.Drawing.Point(701, 185);
                this.lblStatus.Font = new Font("Microsoft Sans Serif", 6);

                this.btnHandOpen.Location = new System.Drawing.Point(701, 197);
                this.btnHandOpen.Size = new System.Drawing.Size(452, 110);
                this.btnHandOpen.StatusLedTop = 78;
                this.btnHandOpen.lblManual.Location = new System.Drawing.Point(10, 5);
                this.btnToggleEvents.Location = new System.Drawing.Point(1163, 197);
                this.btnToggleEvents.Size = new System.Drawing.Size(158, 110);

                this.pnlDetails.Location = new System.Drawing.Point(701, 317);
                this.pnlDetails.Size = new System.Drawing.Size(620, 393);
                this.pnlEvents.Location = new System.Drawing.Point(701, 317);
                this.pnlEvents.Size = new System.Drawing.Size(620, 393);
                this.labDetails.Location = new System.Drawing.Point(10, 5);
                this.labEvents.Location = new System.Drawing.Point(10, 175);
                this.labEvents2.Location = new System.Drawing.Point(10, 5);
                this.panel1.Location = new System.Drawing.Point(5, 35);
                this.panel1.Size = new System.Drawing.Size(610, 135);
                this.oucEventsCompact.Location = new System.Drawing.Point(5, 205);
                this.oucEventsCompact.Size = new System.Drawing.Size(610, 183);
                this.oucEvents.Location = new System.Drawing.Point(5, 35);
                this.oucEvents.Size = new System.Drawing.Size(610, 353);
                this.pnlParkingList.Location = new System.Drawing.Point(5, 172);
                this.pnlParkingList.Size = new System.Drawing.Size(610, 216);
                this.lblParkingList.Location = new System.Drawing.Point(10, 3);
                this.dgvParkingList.Location = new System.Drawing.Point(5, 33);
                this.dgvParkingList.Size = new System.Drawing.Size(600, 178);
                // Right edge 612 stays inside the 620-wide pnlDetails, and the top at 174 sits in
                // pnlParkingList's header band, which starts at 172.
                this.btnParkingList.Location = new System.Drawing.Point(400, 174);
                this.btnParkingList.Size = new System.Drawing.Size(212, 24);

                // Details use two label columns, headers at x 6 and 297 with values beside them,
                // in rows 22 apart (3, 25, 47, 69) and the warnings at 91.
                this.lblPermissionHeader.Location = new System.Drawing.Point(6, 3);
                this.lblPermissionHeader.Size = new System.Drawing.Size(132, 22);
                this.lblPermission.Location = new System.Drawing.Point(144, 3);
                this.lblPermission.Size = new System.Drawing.Size(147, 22);
                this.lblCarColorHeader.Location = new System.Drawing.Point(6, 25);
                this.lblCarColorHeader.Size = new System.Drawing.Size(132, 22);
                this.lblCarColor.Location = new System.Drawing.Point(144, 25);
                this.lblCarColor.Size = new System.Drawing.Size(147, 22);
                this.lblTypeHeader.Location = new System.Drawing.Point(6, 47);
                this.lblTypeHeader.Size = new System.Drawing.Size(132, 22);
                this.lblType.Location = new System.Drawing.Point(144, 47);
                this.lblType.Size = new System.Drawing.Size(147, 22);
                this.lblOwnerNameHeader.Location = new System.Drawing.Point(6, 69);
                this.lblOwnerNameHeader.Size = new System.Drawing.Size(132, 22);
                this.lblOwnerName.Location = new System.Drawing.Point(144, 69);
                this.lblOwnerName.Size = new System.Drawing.Size(147, 22);
                this.lblPeriodFromHeader.Location = new System.Drawing.Point(297, 3);
                this.lblPeriodFromHeader.Size = new System.Drawing.Size(126, 22);
                this.lblPeriod.Location = new System.Drawing.Point(429, 3);
                this.lblPeriod.Size = new System.Drawing.Size(176, 22);
                this.lblPeriodToHeader.Location = new System.Drawing.Point(297, 25);
                this.lblPeriodToHeader.Size = new System.Drawing.Size(126, 22);
                this.lblPeriod2.Location = new System.Drawing.Point(429, 25);
                this.lblPeriod2.Size = new System.Drawing.Size(176, 22);
                this.lblParkingFeeHeader.Location = new System.Drawing.Point(297, 47);
                this.lblParkingFeeHeader.Size = new System.Drawing.Size(151, 22);
                this.lblParkingFee.Location = new System.Drawing.Point(454, 47);
                this.lblParkingFee.Size = new System.Drawing.Size(151, 22);
                this.lblParkingTimeHeader.Location = new System.Drawing.Point(297, 69);
                this.lblParkingTimeHeader.Size = new System.Drawing.Size(151, 22);
                this.lblParkingTime.Location = new System.Drawing.Point(454, 69);
                this.lblParkingTime.Size = new System.Drawing.Size(151, 22);
                this.labAPB.Location = new System.Drawing.Point(6, 91);
                this.labAPB.Size = new System.Drawing.Size(290, 44);
                this.labParkingLotIsFull.Location = new System.Drawing.Point(297, 91);
                this.labParkingLotIsFull.Size = new System.Drawing.Size(308, 44);
            }

            // The camera switches stand right-aligned along the top of the image, at its final width.
            for (int i = 0; i < this.lstCamSwitch.Count; i++)
            {
                ucCamSwitch ocs = this.lstCamSwitch[i];
                // Counts back from the right edge of panel2. With two switches 40 wide on the 622
                // panel, i 0 goes to 622 - 2*50 = 522 and i 1 to 572, leaving a 10 pixel gap after
                // the last one.
                ocs.Location = new System.Drawing.Point(this.panel2.Width - (this.lstCamSwitch.Count - i)*(ocs.Width + 10), 3);
            }

            // The full event list is half as wide as uc2LaneViewer's: it keeps the plate, the date,
            // the time, the car type and the event type, set closer together.
            float fSize = cCommons.FullHD ? 20 : 15;
            // Column offsets are written for an 850-wide list and scaled to the actual width. Full
            // HD gives 1. The small screen gives 610/850 ≈ 0.718, so 220 becomes 157.
            float fScale = this.oucEvents.Width / 850f;
            // Clearing drops the base class columns, and SetColumns must follow the Add calls for
            // the new set to take effect.
            this.oucEvents.DataViewColumns.Clear();
            this.oucEvents.DataViewColumns.Add(new CDataViewColumn("evc_FrontPlate", (int)(10 * fScale), fSize));
            // Two columns read evc_OpeningDate, one formatted as the date and one as the time.
            this.oucEvents.DataViewColumns.Add(new CDataViewColumn("evc_OpeningDate", (int)(220 * fScale), fSize, "yyyy.MM.dd."));
            this.oucEvents.DataViewColumns.Add(new CDataViewColumn("evc_OpeningDate", (int)(420 * fScale), fSize, "HH:mm:ss"));
            this.oucEvents.DataViewColumns.Add(new CDataViewColumn("per_CarType", (int)(560 * fScale), fSize));
            // The event type uses a font 5 points smaller: 15 in full HD, 10 otherwise.
            this.oucEvents.DataViewColumns.Add(new CDataViewColumn("evn_Type", (int)(700 * fScale), fSize - 5f));
            this.oucEvents.SetColumns();
        }
    }
}
