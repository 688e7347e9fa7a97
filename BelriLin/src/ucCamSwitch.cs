using System;
using System.Drawing;
using System.Windows.Forms;

namespace BelriLin
{
    /// <summary>
    /// Small square switch over a lane viewer's image, one per camera of the lane. The viewer keeps
    /// the camera's index in Tag and marks the switch of the camera shown as Selected.
    /// </summary>
    public class ucCamSwitch : UserControl
    {
        private bool bSelected = false;

        public ucCamSwitch()
        {
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            this.BackColor = Color.FromArgb(38, 48, 73);
            this.Cursor = Cursors.Hand;
            this.Size = new Size(40, 40);
        }

        /// <summary>
        /// The switch of the camera shown is drawn filled.
        /// </summary>
        public bool Selected
        {
            get { return bSelected; }
            set
            {
                bSelected = value;
                Invalidate();
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            using (Pen p = new Pen(Color.White, 2))
            {
                e.Graphics.DrawRectangle(p, 1, 1, Width - 3, Height - 3);
            }
            if (bSelected)
            {
                using (Brush b = new SolidBrush(Color.FromArgb(172, 118, 44)))
                {
                    e.Graphics.FillRectangle(b, 6, 6, Width - 12, Height - 12);
                }
            }
        }
    }
}
