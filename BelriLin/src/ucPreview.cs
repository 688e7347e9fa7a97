/*
 * Shows one spot: a live picture, a plate or status line, a direction caption and an OPEN button.
 * Setting SpotData queues a thread-pool worker that, while the control is visible, asks
 * OnGetCurrentLiveImage for image bytes on each pass and hands the decoded image to
 * setImageInPictureBox, which moves to the UI thread and swaps it in. The worker loops until
 * StopWorkerThread sets bEnd. SetStatusMessage and SetWarnLevel change the plate label and button
 * colour. The caption setters read spotData, so SpotData must be set before them.
 */
using System;
using System.Drawing;
using System.ComponentModel.Design;
using System.Windows.Forms;
using System.Threading;

using CaldaZa;

namespace BelriLin
{
    public partial class ucPreview : UserControl
    {
        #region dlgSetImage
        /// <summary>
        /// Has the same signature as setImageInPictureBox, so that method can queue itself onto the
        /// UI thread.
        /// </summary>
        delegate void dlgSetImage(PictureBox pb, Image img);
        #endregion dlgSetImage

        #region Events
        public event EventHandler PictureClicked;
        public event EventHandler OpenClicked;
        /// <summary>
        /// Raised from the worker thread, so its handler runs on a thread-pool thread; the returned
        /// bytes go to cCommons.ByteArrayToImage.
        /// </summary>
        public event dlgGetCurrentLiveImage OnGetCurrentLiveImage;
        #endregion Events

        #region SpotData
        cSpotData spotData;
        public cSpotData SpotData
        {
            get { return spotData; }
            set
            {
                spotData = value;

                lblSpotName.Text = value.Name;

                // Each set queues one more worker, and each worker runs until bEnd is set.
                ThreadPool.QueueUserWorkItem(new WaitCallback(WorkerCurrentLiveImage));
            }
        }
        #endregion SpotData

        #region WorkerCurrentLiveImage
        void WorkerCurrentLiveImage(Object param)
        {
            // Declared outside the loop, so if no handler is attached, the bytes from the previous
            // pass are decoded again.
            byte[] CurrentImg = null;

            do
            {
                // When the control is hidden, nothing is fetched, but the loop still sleeps and
                // keeps running.
                if (this.Visible)
                {
                    //Get live image
                    if (OnGetCurrentLiveImage != null)
                    {
                        CurrentImg = OnGetCurrentLiveImage();
                    }

                    //Set image
                    setImageInPictureBox(pbSpot, cCommons.ByteArrayToImage(CurrentImg));
                }

                // bEnd is tested only after this sleep, so a stop request takes effect within
                // about one interval.
                Thread.Sleep(cCommons.LIVEIMAGE_SLEEP_MS);
            }
            while (!bEnd);
        }
        #endregion WorkerCurrentLiveImage

        #region setImageInPictureBox
        private void setImageInPictureBox(PictureBox pb, Image img)
        {
            try
            {
                // A null image returns before any marshalling, so the picture already shown stays
                // in place.
                if (img == null)
                {
                    return;
                }

                if (this.InvokeRequired || pb.InvokeRequired)
                {
                    // Queued without waiting; any exception from BeginInvoke, such as when the
                    // handle is gone, is swallowed by the empty catch.
                    BeginInvoke(new dlgSetImage(setImageInPictureBox), new object[] { pb, img });
                }
                else
                {
                    // The new image is assigned before the old one is disposed, so the picture box
                    // never holds a disposed image. The old != img test keeps the same instance
                    // from being disposed while still shown.
                    Image old = pb.Image;
                    pb.Image = img;
                    if (old != null && old != img) old.Dispose();
                }
            }
            catch
            {
            }
        }
        #endregion setImageInPictureBox

        #region pbSpot_Click
        private void pbSpot_Click(object sender, EventArgs e)
        {
            if (PictureClicked != null) PictureClicked(this, EventArgs.Empty);
        }
        #endregion pbSpot_Click

        #region SetStatusMessage
        public void SetStatusMessage(string msg, eSpotMessageType sptmsgtype)
        {
            // Only eSpotMessageType.Message changes the label; other types are ignored.
            if (!this.InvokeRequired)
            {
                switch (sptmsgtype)
                {
                    case eSpotMessageType.Message:
                        lblNumberplate.Text = msg;
                        break;
                }
            }
            else
            {
                try
                {
                    // Re-enters this method on the UI thread, where the InvokeRequired branch
                    // runs.
                    BeginInvoke(new dlgSpotMessage(SetStatusMessage), new object[] { msg, sptmsgtype });
                }
                catch
                {
                }
            }
        }
        #endregion SetStatusMessage

        #region SetWarnLevel
        /// <summary>
        /// Unlike SetStatusMessage, this does not marshal, so it must be called on the UI thread.
        /// </summary>
        public void SetWarnLevel(eSpotWarnLevel level, eSpotWarnLevelAux levelaux)
        {
            // Only PreWarning can be raised, and only to Warning. For example, PreWarning with
            // NoPaymentDetected becomes Warning and turns the button yellow. OutOfFreeParkingSpace
            // raises it only when cParameterWrapper.ManualOpenWhenOutOfFreeParkingSpace is true.
            if (level == eSpotWarnLevel.PreWarning)
            {
                if ((levelaux & eSpotWarnLevelAux.OutOfFreeParkingSpace) == eSpotWarnLevelAux.OutOfFreeParkingSpace)
                {
                    if (cParameterWrapper.ManualOpenWhenOutOfFreeParkingSpace)
                        level = eSpotWarnLevel.Warning;
                }

                if ((levelaux & eSpotWarnLevelAux.NoPaymentDetected) == eSpotWarnLevelAux.NoPaymentDetected)
                {
                    level = eSpotWarnLevel.Warning;
                }
                else
                if ((levelaux & eSpotWarnLevelAux.OperatorRequired) == eSpotWarnLevelAux.OperatorRequired)
                {
                    level = eSpotWarnLevel.Warning;
                }
            }

            switch (level)
            {
                case eSpotWarnLevel.Ok:
                    btnOpen.BackColor = Color.FromArgb(67, 31, 75);
                    // Ok also clears whatever status message the plate label held.
                    lblNumberplate.Text = string.Empty;
                    break;
                case eSpotWarnLevel.PreWarning:
                    btnOpen.BackColor = Color.FromArgb(82, 194, 56);
                    break;
                case eSpotWarnLevel.Warning:
                    btnOpen.BackColor = Color.FromArgb(250, 232, 60);
                    break;
                case eSpotWarnLevel.Blacklisted:
                    btnOpen.BackColor = Color.FromArgb(195, 0, 0);
                    break;
            }
        }
        #endregion SetWarnLevel

        #region OpenButtonEnabled
        public bool OpenButtonEnabled
        {
            get { return btnOpen.Enabled; }
            set { btnOpen.Enabled = value; }
        }
        #endregion OpenButtonEnabled

        #region bEnd
        /// <summary>
        /// Written by StopWorkerThread and read by every worker loop.
        /// </summary>
        bool bEnd = false;
        #endregion bEnd

        #region ucPreview
        public ucPreview()
        {
            InitializeComponent();

            btnOpen.Caption.Text = "OPEN";
            btnOpen.Caption.TextAlign = ContentAlignment.MiddleCenter;
            btnOpen.Caption.ForeColor = Color.White;
            btnOpen.Caption.Font = new Font("Century Gothic", 25f);

            // The chained assignment sets both labels to white, overriding the designer's black.
            lblSpotName.ForeColor =
            lblDirection.ForeColor = Color.White;

            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);

            // The non-FullHD layout shrinks every control and the whole control from 427x305 to
            // 302x216.
            if (!cCommons.FullHD)
            {
                lblSpotName.Font = new Font("Century Gothic", 12f);
                lblSpotName.Location = new Point(138, 0);
                lblSpotName.Size = new Size(165, 21);
                pnlBorder.Location = new Point(3, 59);
                pnlBorder.Size = new System.Drawing.Size(296, 146);
                pnlNumberplate.Location = new System.Drawing.Point(3, 24);
                pnlNumberplate.Size = new System.Drawing.Size(175, 33);
                lblNumberplate.Font = new Font("Century Gothic", 20f);
                lblNumberplate.Tag = "*";
                btnOpen.Location = new System.Drawing.Point(180, 24);
                btnOpen.Size = new System.Drawing.Size(118, 34);
                btnOpen.Caption.Font = new Font("Century Gothic", 20f);
                btnOpen.Caption.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                lblDirection.Font = new Font("Century Gothic", 12f);
                lblDirection.Location = new Point(3, 0);
                lblDirection.Size = new Size(132, 21);
                Size = new Size(302, 216);
            }
        }
        #endregion ucPreview

        #region btnOpen_Click
        private void btnOpen_Click(object sender, EventArgs e)
        {
            if (OpenClicked != null) OpenClicked(this, e);
        }
        #endregion btnOpen_Click

        #region ucPreview_Load
        private void ucPreview_Load(object sender, EventArgs e)
        {

        }
        #endregion ucPreview_Load

        #region IncomingCaption
        /// <summary>
        /// Each caption setter writes only when spotData.Direction matches its own direction.
        /// Setting all three leaves only the matching text. spotData must already be set.
        /// </summary>
        public string IncomingCaption { set { if (spotData.Direction == (int)cEventData.EDirection.In) lblDirection.Text = value; } }
        #endregion IncomingCaption

        #region OutgoingCaption
        public string OutgoingCaption { set { if (spotData.Direction == (int)cEventData.EDirection.Out) lblDirection.Text = value; } }
        #endregion OutgoingCaption

        #region UndefinedCaption
        public string UndefinedCaption { set { if (spotData.Direction == (int)cEventData.EDirection.Undefined) lblDirection.Text = value; } }
        #endregion UndefinedCaption

        #region StopWorkerThread
        /// <summary>
        /// Returns at once without waiting; each worker exits after its current sleep.
        /// </summary>
        public void StopWorkerThread()
        {
            bEnd = true;
        }
        #endregion StopWorkerThread
    }
}
