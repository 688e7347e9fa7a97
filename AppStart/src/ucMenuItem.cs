/*
 * A menu entry that slides sideways. When closed, the control is moved left by the closed offset
 * and the icon is shifted right by the same amount, so only the icon stays in view. When opened,
 * the control sits at left 0 with its caption shown. Clicks on the icon or the caption are raised
 * as the control's own Click. Setting a bitmap icon also takes the control's back color from that
 * image's top-left pixel.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using CaldaZa;

namespace AppStart
{
    public partial class ucMenuItem : UserControl
    {
        #region Consructors
        public ucMenuItem()
        {
            InitializeComponent();
			this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);
        }
        #endregion Consructors
        
        private bool _opened = false;
        /// <summary>
        /// The default matches the designer's icon left of 245, so when closed the icon lands at x
        /// 0: -245 plus 245.
        /// </summary>
        private int _closedLeft = -245;

        #region Caption
        public Label Caption
        {
            get { return labCaption; }
        }
        #endregion Caption

        #region IconImage
        public Image IconImage
        {
            get { return pbIcon.Image; }
            set 
            {
                pbIcon.Image = value;

                // Non-bitmap images leave BackColor unchanged.
                if (value is Bitmap)
                    this.BackColor = (value as Bitmap).GetPixel(0, 0);
            }
        }
        #endregion IconImage

        #region IconLeft
        public int IconLeft
        {
            get { return pbIcon.Left; }
            set { pbIcon.Left = value; }
        }
        #endregion IconLeft

        #region IconWidth
        public int IconWidth
        {
            get { return pbIcon.Width; }
            set { pbIcon.Width = value; }
        }
        #endregion IconWidth

        #region Opened
        public bool Opened
        {
            get
            {
                return this._opened;
            }
            set
            {
                this._opened = value;

                if (!this._opened)
                {
                    labCaption.Visible = false;
                    // With the default of -245, the icon sits at 245 inside a control placed at
                    // -245, so it is visible at x 0, or at -10 when not in full HD.
                    pbIcon.Left = -1 * _closedLeft + (cCommons.FullHD ? 0 : -10);
                    this.Left = _closedLeft;
                }
                else
                {
                    labCaption.Visible = true;
                    pbIcon.Left = (cCommons.FullHD ? 0 : -10);
                    this.Left = 0;
                }
            }
        }
        #endregion Opened

        #region ClosedLeft
        /// <summary>
        /// Reapplies the current Opened state so a new offset moves the control at once.
        /// </summary>
        public int ClosedLeft
        {
            set
            {
                this._closedLeft = value;
                this.Opened = this._opened;
            }
        }
        #endregion ClosedLeft

        /// <summary>
        /// Forwards child clicks so subscribers to the control's Click see clicks on the icon and
        /// caption.
        /// </summary>
        private void contols_Click(object sender, EventArgs e)
        {
            this.OnClick(e);
        }
    }
}
