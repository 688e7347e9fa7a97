/*
 * A Windows Forms control that paints its own text, either rotated vertically or laid out
 * horizontally, inside a one-pixel border. It brightens its background while a mouse button is
 * held. The constructor turns on double-buffered user painting, so OnPaint does all drawing: a
 * border 30 brighter per channel than BackColor, then the text placed according to TextAlignment.
 * Each appearance property stores its value and calls Invalidate, so the next paint picks up the
 * change.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

namespace CaldaZa
{
    public class uc2VerticalButton : UserControl
    {
        /// <summary>
        /// Disposes the components container only when called with disposing true, then lets the
        /// base control release its own resources.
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
            components = new System.ComponentModel.Container();
        }
                
        /// <summary>
        /// Created in InitializeComponent and released in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private bool vertical = true;
        /// <summary>
        /// Backs the Text property below; OnPaint measures and draws this field, not the base
        /// control's text.
        /// </summary>
        private string text;
        private ContentAlignment textAlignment = ContentAlignment.TopLeft;
        
        public uc2VerticalButton()
        {
            this.InitializeComponent();
            // UserPaint with AllPaintingInWmPaint makes OnPaint do all the drawing with no
            // separate background erase step, and OptimizedDoubleBuffer renders off-screen to
            // avoid flicker; UpdateStyles applies these styles to the existing window.
            this.DoubleBuffered = true;
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            this.UpdateStyles();
        }       

        /// <summary>
        /// Window creation parameters with the clip-children style bit cleared, so this control's
        /// painting is not clipped out of areas covered by child controls.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams createParams = base.CreateParams;
                createParams.Style &= ~0x02000000;  // Turn off WS_CLIPCHILDREN
                return createParams;
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            // A disabled control draws neither border nor text, but base.OnPaint still runs so
            // Paint handlers fire.
            if (Enabled)
            {
                // Each channel is brightened by 30 and capped at 255, so BackColor (240, 100, 0)
                // gives a border of (255, 130, 30).
                int red1 = ((BackColor.R + 30) > 255 ? 255 : (BackColor.R + 30));
                int green1 = ((BackColor.G + 30) > 255 ? 255 : (BackColor.G + 30));
                int blue1 = ((BackColor.B + 30) > 255 ? 255 : (BackColor.B + 30));

                Pen pen = new Pen(Color.FromArgb(Convert.ToByte(red1), Convert.ToByte(green1), Convert.ToByte(blue1)));
                e.Graphics.DrawRectangle(pen, 0, 0, Width - 1, Height - 1);

                StringFormat format = new StringFormat(StringFormatFlags.DirectionVertical);
                format.LineAlignment = StringAlignment.Near;
                format.Alignment = StringAlignment.Near;

                // MeasureString reports the horizontal layout, so for vertical text the width and
                // height swap: a measured 80x15 string occupies 15 wide by 80 tall.
                SizeF sizeF = e.Graphics.MeasureString(text, Font);
                float verticalWidth = (vertical ? sizeF.Height : sizeF.Width);
                float verticalHeight = (vertical ? sizeF.Width : sizeF.Height);

                float posX = 0;
                float posY = 0;
                // Center uses half the spare space and Right/Bottom use all of it. For Width 40
                // and verticalWidth 15, centered posX is 12.5. Text larger than the control gives
                // negative offsets.
                switch (textAlignment)
                {
                    case ContentAlignment.BottomCenter:
                        {
                            posX = ((Width - verticalWidth) / 2);
                            posY = (Height - verticalHeight);
                            break;
                        }
                    case ContentAlignment.BottomLeft:
                        {
                            posX = 0;
                            posY = (Height - verticalHeight);
                            break;
                        }
                    case ContentAlignment.BottomRight:
                        {
                            posX = (Width - verticalWidth);
                            posY = (Height - verticalHeight);
                            break;
                        }
                    case ContentAlignment.MiddleCenter:
                        {
                            posX = ((Width - verticalWidth) / 2);
                            posY = (Height - verticalHeight) / 2;
                            break;
                        }
                    case ContentAlignment.MiddleLeft:
                        {
                            posX = 0;
                            posY = (Height - verticalHeight) / 2;
                            break;
                        }
                    case ContentAlignment.MiddleRight:
                        {
                            posX = (Width - verticalWidth);
                            posY = (Height - verticalHeight) / 2;
                            break;
                        }
                    case ContentAlignment.TopCenter:
                        {
                            posX = ((Width - verticalWidth) / 2);
                            posY = 0;
                            break;
                        }
                    case ContentAlignment.TopLeft:
                        {
                            posX = 0;
                            posY = 0;
                            break;
                        }
                    case ContentAlignment.TopRight:
                        {
                            posX = Width - verticalWidth;
                            posY = 0;
                            break;
                        }
                    // All nine ContentAlignment values are handled above, so only an undefined
                    // value reaches here and the text is drawn at (0, 0).
                    default: break;
                }

                // The vertical format is passed only when Vertical is true; otherwise null selects
                // the default horizontal layout.
                e.Graphics.DrawString(text, Font, new SolidBrush(ForeColor), posX, posY, (vertical ? format : null));
            }           
            base.OnPaint(e);
        }

        /// <summary>
        /// Assigning BackColor brightens the whole control while the button is down and triggers a
        /// repaint.
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            int red1 = ((BackColor.R + 30) > 255 ? 255 : (BackColor.R + 30));
            int green1 = ((BackColor.G + 30) > 255 ? 255 : (BackColor.G + 30));
            int blue1 = ((BackColor.B + 30) > 255 ? 255 : (BackColor.B + 30));

            BackColor = Color.FromArgb(Convert.ToByte(red1), Convert.ToByte(green1), Convert.ToByte(blue1));            
            base.OnMouseDown(e);
        }

        /// <summary>
        /// Darkens by 30 per channel, floored at 0. Because both directions clamp, a channel of 240
        /// goes to 255 on press and 225 on release, not back to 240.
        /// </summary>
        protected override void OnMouseUp(MouseEventArgs e)
        {
            int red1 = ((BackColor.R - 30) < 0 ? 0 : (BackColor.R - 30));
            int green1 = ((BackColor.G - 30) < 0 ? 0 : (BackColor.G - 30));
            int blue1 = ((BackColor.B - 30) < 0 ? 0 : (BackColor.B - 30));

            BackColor = Color.FromArgb(Convert.ToByte(red1), Convert.ToByte(green1), Convert.ToByte(blue1));
            base.OnMouseUp(e);
        }

        /// <summary>
        /// Setting the value invalidates the control so the new text is drawn.
        /// </summary>
        [Category("Appearance")]
        [Description("A megjelenítendő szöveg.")]
        public string Text
        {
            get { return text; }
            set { text = value; Invalidate(); }
        }

        /// <summary>
        /// True draws top-to-bottom using the vertical format; false draws horizontally.
        /// </summary>
        [Category("Appearance")]
        [Description("Horizontálisan vagy vertikálisan írja ki a Text értékét.")]
        public bool Vertical
        {
            get { return vertical; }
            set { vertical = value; Invalidate(); }
        }

        /// <summary>
        /// Selects which of the nine edge or center positions the text block snaps to on the next
        /// paint.
        /// </summary>
        [Category("Appearance")]
        [Description("A megjelnítndő szöveg rendezése a gombon.")]
        public ContentAlignment TextAlignment
        {
            get { return textAlignment; }
            set { textAlignment = value; Invalidate(); }
        }       
    }
}
