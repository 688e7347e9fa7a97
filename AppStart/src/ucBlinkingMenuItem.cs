/*
 * A menu item that animates its icon through numbered image resources while a warning level is
 * set, then goes back to a still icon. Setting WarnLevel to a level resets the frame counter and
 * starts a WinForms timer. Each tick picks a colour series from the stored level, moves the frame
 * index up or down, and loads the matching resource. Setting the level to None only clears the
 * blink flag, so the animation winds down to frame 1. The tick then shows the plain icon and
 * resets the stored level. IsActive picks between the plain and the active still icon.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Threading;
using System.Windows.Forms;

namespace AppStart
{
    public class ucBlinkingMenuItem : ucMenuItem
    {
        #region Private fields
        /// <summary>
        /// Drives the frame steps; owned by components, so it is disposed with them.
        /// </summary>
        private System.Windows.Forms.Timer tmrBlink;

        /// <summary>
        /// Starts at -1 so that the first tick's increment shows frame 000.
        /// </summary>
        private int iFrameIndex = -1;
        /// <summary>
        /// True while a warn level is requested; None clears it so the animation ends gracefully
        /// instead of stopping mid-cycle.
        /// </summary>
        private bool bIsBlink = false;
        /// <summary>
        /// Direction of the frame count: true while counting down.
        /// </summary>
        private bool bIsDown = false;
        /// <summary>
        /// Set when the wind-down reaches frame 1; the tick then leaves the timer stopped.
        /// </summary>
        private bool bIsStop = false;

        /// <summary>
        /// Colour series used by the tick; keeps its value after None is set, until the animation
        /// ends.
        /// </summary>
        private CaldaZa.eSpotWarnLevel warnLevel = CaldaZa.eSpotWarnLevel.None;

        private bool isActive = false;

        private System.ComponentModel.IContainer components = null;
        #endregion

        public ucBlinkingMenuItem()
        {
            InitializeComponent();
        }

        public CaldaZa.eSpotWarnLevel WarnLevel
        {
            get
            {
                return warnLevel;
            }
            set
            {
                // Passes on a real change, or when a level is set again after None but before the
                // wind-down ends, which restarts the animation. Setting the same level again while
                // blinking does nothing.
                if (warnLevel != value || (value != CaldaZa.eSpotWarnLevel.None && !bIsBlink))
                {
                    // None leaves the stored level alone, so the wind-down frames keep the old
                    // colour.
                    if (value != CaldaZa.eSpotWarnLevel.None)
                        warnLevel = value;

                    // 40 ms gives Warn_Level_1 25 frames per second; the other levels get 12.5.
                    tmrBlink.Interval = (warnLevel == CaldaZa.eSpotWarnLevel.Warn_Level_1) ? 40 : 80;

                    switch (value)
                    {
                        // The timer keeps running here; the tick ends the animation once the count
                        // reaches frame 1.
                        case CaldaZa.eSpotWarnLevel.None:
                            bIsBlink = false;
                            break;
                        case CaldaZa.eSpotWarnLevel.Warn_Level_1:
                            bIsBlink = true;
                            iFrameIndex = -1;
                            bIsDown = false;
                            bIsStop = false;
                            tmrBlink.Start();
                            break;
                        case CaldaZa.eSpotWarnLevel.Warn_Level_2:
                            bIsBlink = true;
                            iFrameIndex = -1;
                            bIsDown = false;
                            bIsStop = false;
                            tmrBlink.Start();
                            break;
                        case CaldaZa.eSpotWarnLevel.Critical:
                        {
                            bIsBlink = true;
                            iFrameIndex = -1;
                            bIsDown = false;
                            bIsStop = false;
                            tmrBlink.Start();
                            break;
                        }
                        case CaldaZa.eSpotWarnLevel.End:
                            bIsBlink = true;
                            iFrameIndex = -1;
                            bIsDown = false;
                            bIsStop = false;
                            tmrBlink.Start();
                            break;
                    }
                }
            }
        }

        private void tmrBlink_Tick(object sender, EventArgs e)
        {
            // Stopped while the frame is worked out and restarted below only if the animation is
            // not finished.
            tmrBlink.Stop();

            string sFrameBase = "";
            int iMin;
            switch (warnLevel)
            {
                case CaldaZa.eSpotWarnLevel.Warn_Level_1:
                    sFrameBase = CaldaZa.cCommons.FullHD ? "menu_lanes_green" : "menu_lanes_green_hdready";
                    // Level 1 bounces over frames 0 to 12: up 0…12, then 13 becomes 11 and it
                    // counts down to 0, then -1 becomes 1 and it counts up again.
                    if (bIsDown)
                    {
                        iFrameIndex--;
                        if (iFrameIndex == -1)
                        {
                            iFrameIndex = 1;
                            bIsDown = false;

                        }

                        // After blinking is cleared, the first time the downward count reaches 1
                        // marks the end.
                        if (!bIsBlink & iFrameIndex == 1)
                            bIsStop = true;
                    }
                    else
                    {
                        iFrameIndex++;
                        if (iFrameIndex == 13)
                        {
                            iFrameIndex = 11;
                            bIsDown = true;
                        }
                    }
                    break;                    
                case CaldaZa.eSpotWarnLevel.Warn_Level_2:
                    sFrameBase = CaldaZa.cCommons.FullHD ? "menu_lanes_yellow" : "menu_lanes_yellow_hdready";
                    if (bIsDown)
                    {
                        iFrameIndex--;
                        // While blinking, after the first rise from 000 the frames bounce between
                        // 7 and 12 (counting down to 6 turns into 7, going up). Once blinking is
                        // cleared the floor is -1, so the count runs down to 1 and stops.
                        iMin = bIsBlink ? 6 : -1;
                        if (iFrameIndex == iMin)
                        {
                            iFrameIndex = iMin + 1;
                            bIsDown = false;
                        }

                        if (!bIsBlink & iFrameIndex == 1)
                            bIsStop = true;
                    }
                    else
                    {
                        iFrameIndex++;
                        if (iFrameIndex == 13)
                        {
                            iFrameIndex = 11;
                            bIsDown = true;
                        }
                    }
                    break;
                case CaldaZa.eSpotWarnLevel.Critical:
                    sFrameBase = CaldaZa.cCommons.FullHD ? "menu_lanes_red" : "menu_lanes_red_hdready";
                    if (bIsDown)
                    {
                        iFrameIndex--;
                        iMin = bIsBlink ? 6 : -1;
                        if (iFrameIndex == iMin)
                        {
                            iFrameIndex = iMin + 1;
                            bIsDown = false;
                        }

                        if (!bIsBlink & iFrameIndex == 1)
                            bIsStop = true;
                    }
                    else
                    {
                        iFrameIndex++;
                        if (iFrameIndex == 13)
                        {
                            iFrameIndex = 11;
                            bIsDown = true;
                        }
                    }
                    break;
                // End shows the same yellow frames as Warn_Level_2.
                case CaldaZa.eSpotWarnLevel.End:
                    sFrameBase = CaldaZa.cCommons.FullHD ? "menu_lanes_yellow" : "menu_lanes_yellow_hdready";
                    if (bIsDown)
                    {
                        iFrameIndex--;
                        iMin = bIsBlink ? 6 : -1;
                        if (iFrameIndex == iMin)
                        {
                            iFrameIndex = iMin + 1;
                            bIsDown = false;
                        }

                        if (!bIsBlink & iFrameIndex == 1)
                            bIsStop = true;
                    }
                    else
                    {
                        iFrameIndex++;
                        if (iFrameIndex == 13)
                        {
                            iFrameIndex = 11;
                            bIsDown = true;
                        }
                    }
                    break;
            }
            // Resource name is the series plus the index padded to three digits, e.g.
            // "menu_lanes_red" and 7 give "menu_lanes_red007".
            IconImage = (Image)Properties.Resources.ResourceManager.GetObject(sFrameBase + iFrameIndex.ToString("000"));
            if (!bIsStop)
                tmrBlink.Start();
            else
            {
                string hdReady = CaldaZa.cCommons.FullHD ? "" : "_hdready";
                string active = isActive ? "_active" : "";

                // Still icon, named the same way as in IsActive, so the active state set during
                // the animation shows once it ends.
                IconImage = (Image)Properties.Resources.ResourceManager.GetObject("menu_lanes" + active + hdReady);
                // The level goes back to None once the animation has finished.
                warnLevel = CaldaZa.eSpotWarnLevel.None;
            }
        }

        public bool IsActive
        {
            get
            {
                return isActive;
            }
            set
            {
                isActive = value;
                string hdReady = CaldaZa.cCommons.FullHD ? "" : "_hdready";
                string active = isActive ? "_active" : "";
                // Shown at once; if the animation is running, the next tick replaces it until the
                // wind-down restores this choice.
                IconImage = (Image)Properties.Resources.ResourceManager.GetObject("menu_lanes" + active + hdReady);
            }
        }

        #region Component Designer generated code
        /// <summary>
        /// The timer was created in components, so disposing them also disposes the timer.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets the default 80 ms interval and connects the tick handler.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tmrBlink = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // tmrBlink
            // 
            this.tmrBlink.Interval = 80;
            this.tmrBlink.Tick += new System.EventHandler(this.tmrBlink_Tick);
            // 
            // ucBlinkingMenuItem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Name = "ucBlinkingMenuItem";
            this.ResumeLayout(false);
        }
        #endregion
    }
}
