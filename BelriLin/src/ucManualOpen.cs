using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using CaldaZa;

namespace BelriLin
{
    /// <summary>
    /// The lane viewer's hand-open button: a uc2Button with a "MANUAL" label over its "OPEN"
    /// caption and a row of status LEDs at StatusLedTop. The first LED is the trigger input (a car
    /// on the loop); the next four light up to the lane's progress number
    /// (cSpotGuiStateDesc.EProgressNumber, 1 trigger ... 4 gate open).
    /// </summary>
    public class ucManualOpen : uc2Button
    {
        private const int LED_SIZE = 24;
        private const int LED_GAP = 12;
        private const int PROGRESS_LEDS = 4;

        public Label lblManual;
        private uint iProgressNumber = 0;
        private int iStatusLedTop = 0;
        private bool bTriggerState = false;

        public ucManualOpen()
        {
            this.lblManual = new Label();
            this.lblManual.AutoSize = true;
            this.lblManual.BackColor = Color.Transparent;
            this.lblManual.Font = new Font("Century Gothic", 20F);
            this.lblManual.Location = new Point(20, 20);
            this.lblManual.Name = "lblManual";
            this.lblManual.Text = "MANUAL";
            this.lblManual.Click += new EventHandler(this.lblManual_Click);
            this.Controls.Add(this.lblManual);
            this.lblManual.BringToFront();

            this.Caption.Text = "OPEN";
            this.Caption.TextAlign = ContentAlignment.MiddleCenter;
            this.Caption.Font = new Font("Century Gothic", 60F);
        }

        [DefaultValue(typeof(uint), "0")]
        public uint ProgressNumber
        {
            get { return iProgressNumber; }
            set
            {
                iProgressNumber = value;
                Invalidate();
            }
        }

        /// <summary>
        /// Distance of the LED row from the top of the button.
        /// </summary>
        public int StatusLedTop
        {
            get { return iStatusLedTop; }
            set
            {
                iStatusLedTop = value;
                Invalidate();
            }
        }

        /// <summary>
        /// Set from any thread by the lane's trigger input; the LED is repainted on the UI thread.
        /// </summary>
        public bool TriggerState
        {
            get { return bTriggerState; }
            set
            {
                bTriggerState = value;
                if (IsHandleCreated && InvokeRequired)
                    BeginInvoke(new MethodInvoker(Invalidate));
                else
                    Invalidate();
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            int iLeft = (Width - (PROGRESS_LEDS + 1) * LED_SIZE - PROGRESS_LEDS * LED_GAP) / 2;
            drawLed(e.Graphics, iLeft, bTriggerState ? Color.FromArgb(250, 232, 60) : Color.FromArgb(60, 40, 60));
            for (int i = 1; i <= PROGRESS_LEDS; i++)
            {
                drawLed(e.Graphics, iLeft + i * (LED_SIZE + LED_GAP), iProgressNumber >= i ? Color.FromArgb(82, 194, 56) : Color.FromArgb(60, 40, 60));
            }
        }

        private void drawLed(Graphics g, int x, Color c)
        {
            using (Brush b = new SolidBrush(c))
            {
                g.FillEllipse(b, x, iStatusLedTop, LED_SIZE, LED_SIZE);
            }
            using (Pen p = new Pen(Color.White))
            {
                g.DrawEllipse(p, x, iStatusLedTop, LED_SIZE, LED_SIZE);
            }
        }

        private void lblManual_Click(object sender, EventArgs e)
        {
            this.OnClick(e);
        }
    }
}
