/*
 * Adapts the inherited lane viewer to a fixed layout. InitializeComponent places the inherited
 * controls at large pixel coordinates. The data constructor then regroups some controls and, when
 * cCommons.FullHD is false, overwrites most of those coordinates with a smaller set. The parking
 * list is moved into panel1, and the compact events list and panel1 take turns on top, with pnlTop
 * recording which one is in front. A click on btnToggleEvents swaps them and then raises
 * ToggleEventsDetailsClicked to subscribers.
 */
namespace BelriLin
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using CaldaZa;

    public class uc2LaneViewer4 : uc2LaneViewer
    {
        /// <summary>
        /// Backing delegate for ToggleEventsDetailsClicked; it stays null while no handler is
        /// subscribed, which the click handler checks before invoking it.
        /// </summary>
        private EventHandler toggleEventsDetailsClicked = null;

        /// <summary>
        /// Disposes the components container only when disposing is true and the container exists,
        /// then lets the base release its own resources.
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
        /// Layout and initialisation are suspended on every touched container first and resumed at
        /// the end, so the many position and size changes are applied in one layout pass. The
        /// values here form the full-size layout, and the data constructor may replace most of
        /// them.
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

            // --------------------------------------------------------
            // lblSpotName
            // --------------------------------------------------------
            this.lblSpotName.Location = new System.Drawing.Point(540, 40);
            this.lblSpotName.Size = new System.Drawing.Size(434, 37);

            // --------------------------------------------------------
            // txtRecognizedPlate
            // --------------------------------------------------------
            this.txtRecognizedPlate.Location = new System.Drawing.Point(52, 16);
            this.txtRecognizedPlate.Size = new System.Drawing.Size(500, 148);

            // --------------------------------------------------------
            // pnlRecognizedPlate
            // --------------------------------------------------------
            this.pnlRecognizedPlate.Location = new System.Drawing.Point(987, 80);
            this.pnlRecognizedPlate.Size = new System.Drawing.Size(600, 180);

            // --------------------------------------------------------
            // panel2
            // --------------------------------------------------------
            this.panel2.Size = new System.Drawing.Size(874, 580);

            // --------------------------------------------------------
            // pbBigImage
            // --------------------------------------------------------
            this.pbBigImage.Location = new System.Drawing.Point(-17, 0);
            this.pbBigImage.Size = new System.Drawing.Size(908, 580);

            // --------------------------------------------------------
            // pnlDetails
            // --------------------------------------------------------
            this.pnlDetails.Location = new System.Drawing.Point(987, 282);
            this.pnlDetails.Size = new System.Drawing.Size(866, 184);

            // --------------------------------------------------------
            // pnlEvents
            // --------------------------------------------------------
            this.pnlEvents.Visible = false;

            // --------------------------------------------------------
            // labDetails
            // --------------------------------------------------------
            this.labDetails.Visible = false;

            // --------------------------------------------------------
            // lblStatus
            // --------------------------------------------------------
            this.lblStatus.Location = new System.Drawing.Point(990, 264);

            // --------------------------------------------------------
            // btnNumberplate
            // --------------------------------------------------------
            this.btnNumberplate.Location = new System.Drawing.Point(1603, 80);
            this.btnNumberplate.Size = new System.Drawing.Size(250, 180);

            // --------------------------------------------------------
            // btnToggleEvents
            // --------------------------------------------------------
            this.btnToggleEvents.Location = new System.Drawing.Point(1609, 487);
            this.btnToggleEvents.Size = new System.Drawing.Size(244, 173);

            // --------------------------------------------------------
            // btnHandOpen
            // --------------------------------------------------------
            this.btnHandOpen.Location = new System.Drawing.Point(987, 487);
            this.btnHandOpen.Size = new System.Drawing.Size(601, 173);
            this.btnHandOpen.StatusLedTop = 119;

            // --------------------------------------------------------
            // oucEventsCompact
            // --------------------------------------------------------
            this.oucEventsCompact.BackColor = System.Drawing.Color.FromArgb(172, 118, 44);
            this.oucEventsCompact.Location = new System.Drawing.Point(0, 0);
            this.oucEventsCompact.Size = new System.Drawing.Size(866, 184);

            // --------------------------------------------------------
            // lblDirection
            // --------------------------------------------------------
            this.lblDirection.Size = new System.Drawing.Size(434, 37);

            // --------------------------------------------------------
            // panel1
            // --------------------------------------------------------
            this.panel1.BackColor = System.Drawing.Color.FromArgb(103, 125, 175);
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Size = new System.Drawing.Size(866, 184);

            // --------------------------------------------------------
            // lblParkingTime
            // --------------------------------------------------------
            this.lblParkingTime.Location = new System.Drawing.Point(688, 94);
            this.lblParkingTime.Size = new System.Drawing.Size(175, 25);

            // --------------------------------------------------------
            // lblParkingTimeHeader
            // --------------------------------------------------------
            this.lblParkingTimeHeader.Location = new System.Drawing.Point(477, 94);
            this.lblParkingTimeHeader.Size = new System.Drawing.Size(205, 25);

            // --------------------------------------------------------
            // lblParkingFee
            // --------------------------------------------------------
            this.lblParkingFee.Location = new System.Drawing.Point(688, 64);
            this.lblParkingFee.Size = new System.Drawing.Size(175, 25);

            // --------------------------------------------------------
            // lblParkingFeeHeader
            // --------------------------------------------------------
            this.lblParkingFeeHeader.Location = new System.Drawing.Point(477, 64);
            this.lblParkingFeeHeader.Size = new System.Drawing.Size(205, 25);

            // --------------------------------------------------------
            // lblOwnerName
            // --------------------------------------------------------
            this.lblOwnerName.Location = new System.Drawing.Point(197, 94);
            this.lblOwnerName.Size = new System.Drawing.Size(274, 25);

            // --------------------------------------------------------
            // lblOwnerNameHeader
            // --------------------------------------------------------
            this.lblOwnerNameHeader.Location = new System.Drawing.Point(6, 94);
            this.lblOwnerNameHeader.Size = new System.Drawing.Size(185, 25);

            // --------------------------------------------------------
            // lblPeriod2
            // --------------------------------------------------------
            this.lblPeriod2.Location = new System.Drawing.Point(609, 34);
            this.lblPeriod2.Size = new System.Drawing.Size(254, 25);

            // --------------------------------------------------------
            // lblPeriodToHeader
            // --------------------------------------------------------
            this.lblPeriodToHeader.Location = new System.Drawing.Point(477, 34);
            this.lblPeriodToHeader.Size = new System.Drawing.Size(126, 25);

            // --------------------------------------------------------
            // lblPeriod
            // --------------------------------------------------------
            this.lblPeriod.Location = new System.Drawing.Point(609, 5);
            this.lblPeriod.Size = new System.Drawing.Size(254, 25);

            // --------------------------------------------------------
            // lblPeriodFromHeader
            // --------------------------------------------------------
            this.lblPeriodFromHeader.Location = new System.Drawing.Point(477, 5);
            this.lblPeriodFromHeader.Size = new System.Drawing.Size(126, 25);

            // --------------------------------------------------------
            // lblPermission
            // --------------------------------------------------------
            this.lblPermission.Location = new System.Drawing.Point(197, 5);
            this.lblPermission.Size = new System.Drawing.Size(274, 25);

            // --------------------------------------------------------
            // lblPermissionHeader
            // --------------------------------------------------------
            this.lblPermissionHeader.Location = new System.Drawing.Point(6, 3);
            this.lblPermissionHeader.Size = new System.Drawing.Size(185, 25);

            // --------------------------------------------------------
            // lblType
            // --------------------------------------------------------
            this.lblType.Location = new System.Drawing.Point(197, 64);
            this.lblType.Size = new System.Drawing.Size(274, 25);

            // --------------------------------------------------------
            // lblTypeHeader
            // --------------------------------------------------------
            this.lblTypeHeader.Location = new System.Drawing.Point(6, 64);
            this.lblTypeHeader.Size = new System.Drawing.Size(185, 25);

            // --------------------------------------------------------
            // lblCarColor
            // --------------------------------------------------------
            this.lblCarColor.Location = new System.Drawing.Point(197, 34);
            this.lblCarColor.Size = new System.Drawing.Size(274, 25);

            // --------------------------------------------------------
            // lblCarColorHeader
            // --------------------------------------------------------
            this.lblCarColorHeader.Location = new System.Drawing.Point(6, 34);
            this.lblCarColorHeader.Size = new System.Drawing.Size(185, 25);

            // --------------------------------------------------------
            // labParkingLotIsFull
            // --------------------------------------------------------
            this.labParkingLotIsFull.Location = new System.Drawing.Point(477, 124);
            this.labParkingLotIsFull.Size = new System.Drawing.Size(386, 57);

            // --------------------------------------------------------
            // labAPB
            // --------------------------------------------------------
            this.labAPB.Location = new System.Drawing.Point(7, 124);
            this.labAPB.Size = new System.Drawing.Size(464, 56);

            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Name = "uc2LaneViewer4";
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
        /// Add and remove merge handlers into the private field so the click handler can raise the
        /// event; calling ToggleEventsDetails directly does not raise it.
        /// </summary>
        public event EventHandler ToggleEventsDetailsClicked
        {
            add
            {
                toggleEventsDetailsClicked = (EventHandler) Delegate.Combine(toggleEventsDetailsClicked, value);
            }
            remove
            {
                toggleEventsDetailsClicked = (EventHandler) Delegate.Remove(toggleEventsDetailsClicked, value);
            }
        }

        private IContainer components = null;

        public uc2LaneViewer4()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// The base setup runs with the spot data first, then InitializeComponent, so the positions
        /// set there override those left by the base; everything after that reshapes the result.
        /// </summary>
        public uc2LaneViewer4(cSpotData spotData, System.Collections.Generic.List<cSpotData> pilstOverviewCam,
            dlgWarnLevelSet odlgWarnLevelSet) : base(spotData, pilstOverviewCam, odlgWarnLevelSet)
        {
            this.InitializeComponent();
            this.btnHandOpen.CaptionPadding = 0;
            this.btnHandOpen.Caption.TextAlign = ContentAlignment.TopCenter;
            this.btnHandOpen.Caption.Location = new System.Drawing.Point(0, 20);
            this.lblParkingList.Visible = false;
            // btnParkingList becomes a vertical 50-pixel strip at x 816, ending at 866, which is
            // the width panel1 gets in InitializeComponent; the list panel fills the remaining 816
            // pixels to its left.
            this.btnParkingList.Location = new System.Drawing.Point(816, 0);
            this.btnParkingList.Size = new Size(50, this.panel1.Height);
            this.btnParkingList.Vertical = true;
            // A control has only one parent, so the list panel is removed from pnlDetails before
            // it is added to panel1; BringToFront then puts it above panel1's labels.
            this.pnlDetails.Controls.Remove(this.pnlParkingList);
            this.panel1.Controls.Add(this.pnlParkingList);
            this.dgvParkingList.Dock = DockStyle.Fill;
            this.pnlParkingList.Location = new System.Drawing.Point(0, 0);
            this.pnlParkingList.Size = new System.Drawing.Size(816, 184);
            this.pnlParkingList.BringToFront();

            // The compact events list starts on top, and the caption reads DETAILS to match.
            // ToggleEventsDetails compares pnlTop against oucEventsCompact to decide which way to
            // switch.
            this.pnlTop = this.oucEventsCompact;
            this.oucEventsCompact.TopPadding = 0;
            this.btnToggleEvents.Caption.Text = "DETAILS";
            // The full events control is released, and the field is then cleared so it no longer
            // refers to a disposed control.
            this.oucEvents.Dispose();

            this.oucEvents = null;

            // Right-aligns the camera switches in panel2, leaving 10 pixels after each one. With
            // panel2 874 wide, three switches and a switch width of 40, i = 0 gets x 874 - 3*50 =
            // 724 and i = 2 gets 824, so the last switch ends 10 pixels from the edge.
            for (int i = 0; i < this.lstCamSwitch.Count; i++)
            {
                ucCamSwitch ocs = this.lstCamSwitch[i];
                ocs.Location = new System.Drawing.Point(this.panel2.Width - (this.lstCamSwitch.Count - i)*(ocs.Width + 10), 3);
            }

            // Smaller screen layout: this branch replaces nearly every coordinate set in
            // InitializeComponent.
            if (!cCommons.FullHD)
            {
                this.panel2.Size = new System.Drawing.Size(622, 405);
                this.panel2.Location = new System.Drawing.Point(72, 55);

                // Repeats the right-alignment against the new 622-pixel width, counting over
                // lstCams. Those indices are used on lstCamSwitch, so it must hold at least as
                // many entries. With one camera or none, the earlier positions stay.
                if (this.lstCams.Count > 1)
                {
                    for (int i = this.lstCams.Count - 1; i >= 0; i--)
                    {
                        ucCamSwitch ocs = this.lstCamSwitch[i];
                        ocs.Location = new System.Drawing.Point(this.panel2.Width - (this.lstCams.Count - i)*(ocs.Width + 10), 3);
                    }
                }
                
                this.pbBigImage.Size = new System.Drawing.Size(634, 405);
                this.pbBigImage.Location = new System.Drawing.Point(-6, 0);

                // lblDirection was set to 434 wide, so it becomes 384 here, and lblSpotName fills
                // the rest of panel2 to its right: 622 - 384 = 238 pixels.
                this.lblDirection.Width -= 50;

                this.lblSpotName.Width = this.panel2.Width - this.lblDirection.Width;
                this.lblSpotName.Left = this.lblDirection.Right;
                this.lblSpotName.Top = this.lblDirection.Top;

                this.pnlRecognizedPlate.Location = new System.Drawing.Point(701, 55);
                this.pnlRecognizedPlate.Size = new System.Drawing.Size(452, 130);
                this.btnNumberplate.Location = new System.Drawing.Point(1163, 55);
                this.btnNumberplate.Size = new System.Drawing.Size(158, 130);
                this.txtRecognizedPlate.Font = new System.Drawing.Font("Century Gothic", 60F);
                this.txtRecognizedPlate.Location = new System.Drawing.Point(10, 12);
                this.txtRecognizedPlate.Width = 402;

                this.pnlDetails.Location = new System.Drawing.Point(701, 195);
                this.pnlDetails.Size = new System.Drawing.Size(620, 135);
                this.btnHandOpen.Location = new System.Drawing.Point(701, 340);
                this.btnHandOpen.Size = new System.Drawing.Size(452, 120);
                this.lblStatus.Location = new System.Drawing.Point(701, 185);
                this.lblStatus.Font = new Font("Microsoft Sans Serif", 6);
                // panel1 takes pnlDetails' 620 x 135 size, so the 30-pixel strip at x 590 reaches
                // the right edge and the list gets the other 590 pixels.
                this.panel1.Size = this.pnlDetails.Size;
                this.btnParkingList.Location = new System.Drawing.Point(590, 0);
                this.btnParkingList.Size = new Size(30, this.panel1.Height);
                this.pnlParkingList.Location = new System.Drawing.Point(0, 0);
                this.pnlParkingList.Size = new System.Drawing.Size(590, 135);
                this.pnlParkingList.BringToFront();

                this.oucEventsCompact.TopPadding = 3;
                // Assumes the compact events grid has at least two columns.
                this.oucEventsCompact.dgv.Columns[0].Width = 200;
                this.oucEventsCompact.dgv.Columns[1].Width = 200;

                this.lblPermission.Location = new System.Drawing.Point(144, 3);
                this.lblPermission.Size = new System.Drawing.Size(147, 22);
                this.lblPermissionHeader.Location = new System.Drawing.Point(6, 3);
                this.lblPermissionHeader.Size = new System.Drawing.Size(132, 22);

                this.lblType.Location = new System.Drawing.Point(144, 47);
                this.lblType.Size = new System.Drawing.Size(147, 22);
                this.lblTypeHeader.Location = new System.Drawing.Point(6, 47);
                this.lblTypeHeader.Size = new System.Drawing.Size(132, 22);

                this.lblCarColor.Location = new System.Drawing.Point(144, 25);
                this.lblCarColor.Size = new System.Drawing.Size(147, 22);
                this.lblCarColorHeader.Location = new System.Drawing.Point(6, 25);
                this.lblCarColorHeader.Size = new System.Drawing.Size(132, 22);

                this.lblOwnerName.Location = new System.Drawing.Point(144, 69);
                this.lblOwnerName.Size = new System.Drawing.Size(147, 22);
                this.lblOwnerNameHeader.Location = new System.Drawing.Point(6, 69);
                this.lblOwnerNameHeader.Size = new System.Drawing.Size(132, 22);

                this.lblPeriod.Location = new System.Drawing.Point(429, 3);
                this.lblPeriod.Size = new System.Drawing.Size(181, 22);
                this.lblPeriodFromHeader.Location = new System.Drawing.Point(297, 3);
                this.lblPeriodFromHeader.Size = new System.Drawing.Size(126, 22);

                this.lblPeriod2.Location = new System.Drawing.Point(429, 25);
                this.lblPeriod2.Size = new System.Drawing.Size(181, 22);
                this.lblPeriodToHeader.Location = new System.Drawing.Point(297, 25);
                this.lblPeriodToHeader.Size = new System.Drawing.Size(126, 22);


                this.lblParkingFee.Location = new System.Drawing.Point(454, 47);
                this.lblParkingFee.Size = new System.Drawing.Size(156, 22);
                this.lblParkingFeeHeader.Location = new System.Drawing.Point(297, 47);
                this.lblParkingFeeHeader.Size = new System.Drawing.Size(151, 22);

                this.lblParkingTime.Location = new System.Drawing.Point(454, 69);
                this.lblParkingTime.Size = new System.Drawing.Size(156, 22);
                this.lblParkingTimeHeader.Location = new System.Drawing.Point(297, 69);
                this.lblParkingTimeHeader.Size = new System.Drawing.Size(151, 22);

                this.labAPB.Location = new System.Drawing.Point(6, 91);
                this.labAPB.Size = new System.Drawing.Size(290, 44);
                this.labParkingLotIsFull.Location = new System.Drawing.Point(297, 91);
                this.labParkingLotIsFull.Size = new System.Drawing.Size(323, 44);
                this.labParkingLotIsFull.SendToBack();

                // The selection back colour equals the normal back colour, so a selected row
                // stands out only through its yellow text.
                DataGridViewCellStyle odgCellStyle = new DataGridViewCellStyle();
                odgCellStyle.BackColor = Color.FromArgb(38, 48, 73);
                odgCellStyle.Font = new Font("Microsoft Sans Serif", 12);
                odgCellStyle.ForeColor = Color.FromArgb(206, 209, 218);
                odgCellStyle.Padding = new Padding(0, 1, 0, 1);
                odgCellStyle.SelectionBackColor = Color.FromArgb(38, 48, 73);
                odgCellStyle.SelectionForeColor = Color.FromArgb(250, 232, 60);
                this.dgvParkingList.RowsDefaultCellStyle = odgCellStyle;

                this.btnHandOpen.Caption.TextAlign = ContentAlignment.TopCenter;
                this.btnHandOpen.CaptionPadding = 5;
                // Raises StatusLedTop from the 119 set in InitializeComponent to 126.
                this.btnHandOpen.StatusLedTop += 7;
                this.btnToggleEvents.Location = new System.Drawing.Point(1163, 340);
                this.btnToggleEvents.Size = new System.Drawing.Size(158, 120);
            }
        }

        /// <summary>
        /// Views are switched before the event is raised, so subscribers already see the new
        /// pnlTop.
        /// </summary>
        protected override void btnToggleEvents_Click(object sender, EventArgs e)
        {
            this.ToggleEventsDetails();
            if (this.toggleEventsDetailsClicked != null) toggleEventsDetailsClicked(this, EventArgs.Empty);
        }

        /// <summary>
        /// Anything other than oucEventsCompact in pnlTop counts as the details panel, so the else
        /// branch also restores the compact view. The caption text is looked up by key each time,
        /// and when the compact list returns it gets the details caption again, matching the
        /// initial DETAILS.
        /// </summary>
        public void ToggleEventsDetails()
        {
            if (this.pnlTop == this.oucEventsCompact)
            {
                this.panel1.BringToFront();
                this.pnlTop = this.panel1;
                this.btnToggleEvents.Caption.Text = Language.GetControlText("frm2Lane.uc2LaneViewer.btnToggleEvents.labCaption");
            }
            else
            {
                this.oucEventsCompact.BringToFront();
                this.pnlTop = this.oucEventsCompact;
                this.btnToggleEvents.Caption.Text = Language.GetControlText("frm2Lane.uc2LaneViewer.DetailsCaption");
            }
        }
    }
}
