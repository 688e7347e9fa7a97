/*
 * Shows up to four preview panels, each bound at runtime to one spot from the list handed to the
 * constructor. Bound panels are indexed by spot ID in previewList. The caption setters,
 * CurrentSpotID, warn levels, open-button state, live-image callbacks and worker stops all use
 * that index to reach the right panel. Clicks on a bound panel come back out as PreviewClicked or
 * OpenClicked carrying that panel's spot ID. InitializeComponent lays out four full-size panels,
 * and the constructor then reshapes the layout according to the spot count and cCommons.FullHD.
 */
using CaldaZa;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace BelriLin
{
    public class ucMultiPreview : UserControl
    {
        private ucPreview oucPreview1;
        private ucPreview oucPreview2;
        private ucPreview oucPreview3;
        private ucPreview oucPreview4;
        private IContainer components = null;
        /// <summary>
        /// Filled only in the constructor at runtime. Add throws if two spots share an ID.
        /// </summary>
        private Dictionary<int, ucPreview> previewList = new Dictionary<int, ucPreview>();
        /// <summary>
        /// Stays -1 until CurrentSpotID is assigned. The setter stores the value whether or not any
        /// panel has that ID.
        /// </summary>
        private int _iCurrentSpotID = -1;

        public ucMultiPreview(List<cSpotData> lstSpots)
        {
            this.InitializeComponent();
            // In the designer this whole block is skipped, so all four panels stay visible in
            // their default layout with no spots bound.
            if (LicenseManager.UsageMode == LicenseUsageMode.Runtime)
            {
                // Spots at index 0 to 3 go to panels 1 to 4. Any further spots are ignored, so
                // with six spots the last two are never shown.
                for (int index = 0; index < lstSpots.Count; ++index)
                {
                    if (index == 0)
                    {
                        this.oucPreview1.SpotData = lstSpots[0];
                        this.oucPreview1.PictureClicked += new EventHandler(this.oucPreview_PictureClicked);
                        this.oucPreview1.OpenClicked += new EventHandler(this.oucPreview_OpenClicked);
                    }
                    else if (index == 1)
                    {
                        this.oucPreview2.SpotData = lstSpots[1];
                        this.oucPreview2.PictureClicked += new EventHandler(this.oucPreview_PictureClicked);
                        this.oucPreview2.OpenClicked += new EventHandler(this.oucPreview_OpenClicked);
                    }
                    else if (index == 2)
                    {
                        this.oucPreview3.SpotData = lstSpots[2];
                        this.oucPreview3.PictureClicked += new EventHandler(this.oucPreview_PictureClicked);
                        this.oucPreview3.OpenClicked += new EventHandler(this.oucPreview_OpenClicked);
                    }
                    else if (index == 3)
                    {
                        this.oucPreview4.SpotData = lstSpots[3];
                        this.oucPreview4.PictureClicked += new EventHandler(this.oucPreview_PictureClicked);
                        this.oucPreview4.OpenClicked += new EventHandler(this.oucPreview_OpenClicked);
                    }
                }
                // This runs after binding, so each key is read back from the SpotData just
                // assigned to its panel.
                if (lstSpots.Count > 0)
                    this.previewList.Add(this.oucPreview1.SpotData.ID, this.oucPreview1);
                if (lstSpots.Count > 1)
                    this.previewList.Add(this.oucPreview2.SpotData.ID, this.oucPreview2);
                if (lstSpots.Count > 2)
                    this.previewList.Add(this.oucPreview3.SpotData.ID, this.oucPreview3);
                if (lstSpots.Count > 3)
                    this.previewList.Add(this.oucPreview4.SpotData.ID, this.oucPreview4);
                // Panels from the second on that get no spot are hidden.
                if (lstSpots.Count < 4)
                    this.oucPreview4.Visible = false;
                if (lstSpots.Count < 3)
                    this.oucPreview3.Visible = false;
                // With one spot, or none, only oucPreview1 remains visible.
                if (lstSpots.Count < 2)
                    this.oucPreview2.Visible = false;

                // Two spots on FullHD keep the designer size and only shift the second panel left.
                // Otherwise both shrink to 304x217, and the second starts at 314 = 4 + 304 + a
                // 6-pixel gap.
                if (lstSpots.Count == 2)
                {
                    if (cCommons.FullHD)
                    {
                        this.BackgroundImage = Properties.Resources.ucMultiPreview2;
                        this.oucPreview1.Left = 5;
                        this.oucPreview2.Left = 442;
                    }
                    else
                    {
                        this.BackgroundImage = Properties.Resources.ucMultiPreview2_hdready;
                        this.oucPreview1.Location = new Point(4, 10);
                        this.oucPreview2.Location = new Point(314, 10);
                        this.oucPreview1.Size = new Size(304, 217);
                        this.oucPreview2.Size = new Size(304, 217);
                    }
                }
                // Three or four spots on FullHD keep the designer layout. Here panels step by 310
                // (304 wide plus a 6 gap), from x 8 to 938.
                if (lstSpots.Count > 2 && !cCommons.FullHD)
                {
                    this.BackgroundImage = Properties.Resources.ucMultiPreview_hdready;
                    this.oucPreview1.Location = new Point(8, 10);
                    this.oucPreview2.Location = new Point(318, 10);
                    this.oucPreview3.Location = new Point(628, 10);
                    this.oucPreview4.Location = new Point(938, 10);
                    this.oucPreview1.Size = new Size(304, 217);
                    this.oucPreview2.Size = new Size(304, 217);
                    this.oucPreview3.Size = new Size(304, 217);
                    this.oucPreview4.Size = new Size(304, 217);
                }
            }
        }

        /// <summary>
        /// These write-only setters copy the text to every bound panel. Unbound panels never
        /// receive it.
        /// </summary>
        public string IncomingCaption
        {
            set
            {
                foreach (KeyValuePair<int, ucPreview> keyValuePair in this.previewList)
                    keyValuePair.Value.IncomingCaption = value;
            }
        }

        public string OutgoingCaption
        {
            set
            {
                foreach (KeyValuePair<int, ucPreview> keyValuePair in this.previewList)
                    keyValuePair.Value.OutgoingCaption = value;
            }
        }

        public string UndefinedCaption
        {
            set
            {
                foreach (KeyValuePair<int, ucPreview> keyValuePair in this.previewList)
                    keyValuePair.Value.UndefinedCaption = value;
            }
        }

        /// <summary>
        /// Subscribed only on bound panels, so sender is always a ucPreview with SpotData. With no
        /// PreviewClicked subscribers, the click is dropped.
        /// </summary>
        private void oucPreview_PictureClicked(object sender, EventArgs e)
        {
            int spotId = ((ucPreview)sender).SpotData.ID;
            if (this.PreviewClicked == null)
                return;
            this.PreviewClicked(spotId);
        }

        private void oucPreview_OpenClicked(object sender, EventArgs e)
        {
            int spotId = ((ucPreview)sender).SpotData.ID;
            if (this.OpenClicked == null)
                return;
            this.OpenClicked(spotId);
        }

        /// <summary>
        /// The four child panels sit in Controls, so the base Dispose releases them.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
                this.components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// The designer layout has four 427x305 panels about 437 pixels apart, starting at x 11, on
        /// the four-panel background. The constructor may then override positions, sizes and the
        /// background.
        /// </summary>
        private void InitializeComponent()
        {
            this.oucPreview4 = new BelriLin.ucPreview();
            this.oucPreview3 = new BelriLin.ucPreview();
            this.oucPreview2 = new BelriLin.ucPreview();
            this.oucPreview1 = new BelriLin.ucPreview();
            this.SuspendLayout();
            this.oucPreview4.BackColor = Color.Transparent;
            this.oucPreview4.BorderStyle = BorderStyle.FixedSingle;
            this.oucPreview4.Location = new Point(1321, 14);
            this.oucPreview4.Name = "oucPreview4";
            this.oucPreview4.Size = new Size(427, 305);
            this.oucPreview4.TabIndex = 3;
            this.oucPreview3.BackColor = Color.Transparent;
            this.oucPreview3.BorderStyle = BorderStyle.FixedSingle;
            this.oucPreview3.Location = new Point(884, 14);
            this.oucPreview3.Name = "oucPreview3";
            this.oucPreview3.Size = new Size(427, 305);
            this.oucPreview3.TabIndex = 2;
            this.oucPreview2.BackColor = Color.Transparent;
            this.oucPreview2.BorderStyle = BorderStyle.FixedSingle;
            this.oucPreview2.Location = new Point(448, 14);
            this.oucPreview2.Name = "oucPreview2";
            this.oucPreview2.Size = new Size(427, 305);
            this.oucPreview2.TabIndex = 1;
            this.oucPreview1.BackColor = Color.Transparent;
            this.oucPreview1.BorderStyle = BorderStyle.FixedSingle;
            this.oucPreview1.Location = new Point(11, 14);
            this.oucPreview1.Name = "oucPreview1";
            this.oucPreview1.Size = new Size(427, 305);
            this.oucPreview1.TabIndex = 0;
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackgroundImage = Properties.Resources.ucMultiPreview;
            this.Controls.Add(this.oucPreview4);
            this.Controls.Add(this.oucPreview3);
            this.Controls.Add(this.oucPreview2);
            this.Controls.Add(this.oucPreview1);
            this.Name = "ucMultiPreview4";
            this.Size = new Size(1760, 331);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Both events use the same delegate type and pass only the spot ID, not the panel.
        /// </summary>
        public event ucMultiPreview.PreviewClickedEventHandler PreviewClicked;

        public event ucMultiPreview.PreviewClickedEventHandler OpenClicked;

        /// <summary>
        /// Returns the live dictionary itself, so changes made by callers affect every member that
        /// routes through it.
        /// </summary>
        public Dictionary<int, ucPreview> PreviewList
        {
            get
            {
                return this.previewList;
            }
        }

        /// <summary>
        /// The panel whose spot matches is filled with a fixed highlight colour and all others are
        /// reset to transparent. An ID that matches no panel clears every highlight.
        /// </summary>
        public int CurrentSpotID
        {
            get
            {
                return this._iCurrentSpotID;
            }
            set
            {
                this._iCurrentSpotID = value;
                foreach (ucPreview ucPreview in this.previewList.Values)
                {
                    if (ucPreview.SpotData.ID == value)
                        ucPreview.BackColor = Color.FromArgb(172, 118, 44);
                    else
                        ucPreview.BackColor = Color.Transparent;
                }
            }
        }

        /// <summary>
        /// Throws KeyNotFoundException for a spot ID that was not bound in the constructor. The
        /// same holds for the two methods below.
        /// </summary>
        public void SetWarnLevel(int spotID, eSpotWarnLevel level, eSpotWarnLevelAux levelaux)
        {
            this.previewList[spotID].SetWarnLevel(level, levelaux);
        }

        public void OpenButtonEnabledChanged(int spotID, bool enabled)
        {
            this.previewList[spotID].OpenButtonEnabled = enabled;
        }

        /// <summary>
        /// Reaches only bound panels. Hidden panels without a spot are not called.
        /// </summary>
        public void StopWorkerThread()
        {
            foreach (KeyValuePair<int, ucPreview> keyValuePair in this.previewList)
                keyValuePair.Value.StopWorkerThread();
        }

        /// <summary>
        /// Uses += so each call adds another handler. Calling it twice for one spot attaches the
        /// callback twice.
        /// </summary>
        public void SetGetCurrentLiveImage(int nSpotID, dlgGetCurrentLiveImage currentLiveImage)
        {
            this.previewList[nSpotID].OnGetCurrentLiveImage += (currentLiveImage);
        }

        /// <summary>
        /// Carries the spot ID of the panel that raised the click.
        /// </summary>
        public delegate void PreviewClickedEventHandler(int SpotID);
    }
}
