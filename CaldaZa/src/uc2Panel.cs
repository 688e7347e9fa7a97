using System;
using System.Drawing;
using System.Windows.Forms;

namespace CaldaZa
{
    /// <summary>
    /// This Control is used as desktop element for the TSC-Plot with Text describing average Traffic Parameters
    /// </summary>
    public class uc2Panel : System.Windows.Forms.Panel
    {
        private System.Drawing.Color borderColor;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            // 
            // uc2Panel
            // 
        }
        #region Designer generated code
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        #endregion

        /// <summary>
        /// Default Constructor - enables double buffered user painting
        /// </summary>

        public uc2Panel()
        {
            // All three styles must be set together: with UserPaint and AllPaintingInWmPaint the
            // background and OnPaint run in one buffered pass, and UpdateStyles applies them to
            // the existing handle.
            this.DoubleBuffered = true;
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            this.UpdateStyles();
        }

        /// <summary>
        /// Avoid flickering of BackColor: Render your Own Background
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams pt = base.CreateParams;
                // Clears WS_CLIPCHILDREN so the panel paints under its child controls as well;
                // together with the double-buffer styles this keeps the background from
                // flickering.
                pt.Style &= ~0x02000000;
                return pt;
            }
        }

        /// <summary>
        /// Gets/Sets The Color of the Panels Border - if not set it is created from Backcolor
        /// </summary>
#pragma warning disable 3003

        public System.Drawing.Color BorderColor
        {
            get
            {
                return borderColor;
            }
            set
            {
                borderColor = value;
            }
        }
#pragma warning restore 3003

        /// <summary>
        /// OnPaint event Paints nothing else but InnerBorder
        /// </summary>
        /// <param name="e"></param>
        protected override void OnPaint(System.Windows.Forms.PaintEventArgs e)
        {
            Color penColor = BorderColor;
            // An unset border colour falls back to BackColor lightened by 30 per channel, each
            // capped at 255, so R=240, G=100, B=0 gives 255, 130, 30.
            if (BorderColor == Color.Empty)
            {
                int r = BackColor.R + 30 > 255 ? 255 : BackColor.R + 30,
                    g = BackColor.G + 30 > 255 ? 255 : BackColor.G + 30,
                    b = BackColor.B + 30 > 255 ? 255 : BackColor.B + 30;
                // The alpha is always 255 here, so a translucent BackColor still gets an opaque
                // border.
                penColor = Color.FromArgb(Convert.ToByte(r), Convert.ToByte(g), Convert.ToByte(b));
            }
            // A new Pen is created on every paint and is never disposed.
            Pen borderPen = new Pen(penColor);
            // Width - 1 and Height - 1 keep the one-pixel border inside the client area; full
            // Width and Height would clip its right and bottom edges.
            e.Graphics.DrawRectangle(borderPen, 0, 0, Width - 1, Height - 1);
            base.OnPaint(e);
        }

    }
}
