/*
 * The main window runs the program once the login has succeeded. The constructor lays out the menu
 * and subscribes to the log, and Load starts cControl and opens either the lanes or the
 * configuration. At most one other screen lives at a time next to the kept lanes screen, and each
 * screen is a child form filling the window. Screens get delegates to disable the menu, to reserve
 * keys and to stop or start the control. Closing tears everything down in a set order.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using BelriLin;
using CaldaZa;

namespace AppStart
{
    /// <summary>
    /// The main window. The menu on its left edge shows each screen as a child form filling the
    /// window: lanes, permissions, reports and configuration; the last entry quits. The lanes
    /// screen is kept while the others are shown, so its menu item can blink with the lanes'
    /// warn level; the other screens are made anew each time they are chosen.
    /// </summary>
    public class frm2Main : frm2Base
    {
        /// <summary>
        /// Both counter labels are shown only when the lot size is above zero, as set in
        /// frm2Main_Load.
        /// </summary>
        public System.Windows.Forms.Label labParkingSpaceNumLabel;
        public System.Windows.Forms.Label labParkingSpaceNum;
        private ucBlinkingMenuItem miLanes;
        private ucMenuItem miPermission;
        private ucMenuItem miReports;
        private ucMenuItem miConfig;
        private ucMenuItem miQuit;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Null until the lanes screen is first shown and again after CloseLanes.
        /// </summary>
        private frm2Lane oLane = null;
        /// <summary>
        /// Runs the lanes the licence allows; their viewers are joined to it while the lanes
        /// screen exists, and the configuration stops and starts it when the cameras change.
        /// </summary>
        private cControl oControl = new cControl(new dlgIntf_Log(cLog.AddToLog));
        /// <summary>
        /// The one non-lanes screen on show. CloseScreen disposes it, and it is never the lanes
        /// screen.
        /// </summary>
        private Form oScreen = null;
        /// <summary>
        /// The item whose icon is drawn pushed.
        /// </summary>
        private ucMenuItem oActiveItem = null;

        /// <summary>
        /// The screen that holds the reserved keys (Escape, Enter) while it edits a record; null
        /// when none does.
        /// </summary>
        private IKeyDownReserved oKeyReserver = null;

        /// <summary>
        /// The program's latest log lines, handed to the configuration's system log page when it
        /// opens; it then gets the new ones as they come.
        /// </summary>
        private List<cLogLine> lstLogLines = new List<cLogLine>();
        /// <summary>
        /// The list is trimmed from the oldest end. For example, 995 kept lines plus a batch of 10
        /// gives 1005, so the first 5 are removed.
        /// </summary>
        private const int LOGLINES_MAX = 1000;

        public frm2Main()
        {
            cLog.DebugLog("frm2Main.frm2Main()");

            InitializeComponent();

            // The full-screen background is painted through a buffer in one pass.
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);
            this.Text = AppStartResources.AppDisplayname;
            // With no border this covers the whole primary screen, so ClientSize equals its size.
            this.Bounds = Screen.PrimaryScreen.Bounds;
            this.BackgroundImage = (Bitmap)cCommons.rmAppStart.GetObject(cCommons.FullHD ? "frm2Main" : "frm2Main_hdready");

            // The items keep their designed size (the icon 90 x 106) whatever the font they were
            // scaled to. They sit down the left edge, quit at the bottom, closed to their icons.
            foreach (ucMenuItem oItem in new ucMenuItem[] { miLanes, miPermission, miReports, miConfig, miQuit })
            {
                oItem.AutoScaleMode = AutoScaleMode.None;
                // Scaling by target over current size brings any size back to 335 x 106. For
                // example, a 402 x 127 item gets the factors 0.833 and 0.835.
                oItem.Scale(new SizeF(335f / oItem.Width, 106f / oItem.Height));
                oItem.Opened = false;
            }
            ucMenuItem[] aItems = { miLanes, miPermission, miReports, miConfig };
            // With 106-high items, FullHD places the tops at 80, 200, 320 and 440, and HD Ready at
            // 55, 165, 275 and 385.
            int iTop = cCommons.FullHD ? 80 : 55;
            foreach (ucMenuItem oItem in aItems)
            {
                oItem.Top = iTop;
                iTop += oItem.Height + (cCommons.FullHD ? 14 : 4);
            }
            // The quit item is placed from the bottom edge. On 1080 rows this is 1080 - 106 - 40 =
            // 934.
            miQuit.Top = this.ClientSize.Height - miQuit.Height - (cCommons.FullHD ? 40 : 10);
            SetMenuIcons();
            // The handler is removed in frm2Main_FormClosing. It may run on whichever thread logs,
            // hence the lock inside it.
            cLog.LinesLogged += new dlgLogger(cLog_LinesLogged);

            // HD Ready moves the counter to the right edge. A 1366-wide screen gives x 986 and
            // 1216.
            if (!cCommons.FullHD)
            {
                labParkingSpaceNumLabel.Location = new Point(this.ClientSize.Width - 380, 10);
                labParkingSpaceNum.Location = new Point(this.ClientSize.Width - 150, 10);
            }
        }

        protected override void AddLangItems()
        {
            Language.GetControlText("frm2Main.miLanes.labCaption", "LANES");
            Language.GetControlText("frm2Main.miPermission.labCaption", "PERMISSIONS");
            Language.GetControlText("frm2Main.miReports.labCaption", "REPORTS");
            Language.GetControlText("frm2Main.miConfig.labCaption", "CONFIGURATION");
            Language.GetControlText("frm2Main.miQuit.labCaption", "QUIT");
            Language.GetControlText("frm2Main.labParkingSpaceNumLabel", "CARS IN:");
            Language.GetControlText("cSpot.StartupFailed", "failed to start");
        }

        private void frm2Main_Load(object sender, EventArgs e)
        {
            cLog.DebugLog("frm2Main.frm2Main_Load()");

            // The -1 makes ParkingCarNumChanged count the cars from the database for the first
            // value.
            labParkingSpaceNumLabel.Visible = labParkingSpaceNum.Visible = cParameterWrapper.ParkingSpaceNum > 0;
            ParkingCarNumChanged(null, -1);

            // The handler is subscribed before Start, so changes reported by the started control
            // reach the counter.
            oControl.ParkingCarNumChanged += new cControl.dlgParkingCarNumChanged(ParkingCarNumChanged);
            oControl.Start();
            oControl.StartSocketServer();

            // Without any camera the configuration opens on its cameras page and asks for one.
            if (cParameterWrapper.GetSpotsData().Count == 0)
                ShowConfig("CAMERAS");
            else
                ShowLanes();
        }

        #region Parking counter
        /// <summary>
        /// Shows the number of cars in against the lot size. -1 counts them again in the database.
        /// </summary>
        public void ParkingCarNumChanged(object sender, int piiParkingCarNum)
        {
            // Counts can arrive from non-UI threads. BeginInvoke re-enters this method on the UI
            // thread without blocking the caller.
            if (InvokeRequired)
            {
                BeginInvoke(new Action<object, int>(ParkingCarNumChanged), sender, piiParkingCarNum);
                return;
            }

            // -1 asks the database for the count. Otherwise the given count is shown as it is,
            // e.g. 37 cars in a 200-space lot shows "37 / 200".
            if (piiParkingCarNum == -1)
                piiParkingCarNum = CDBInterface.GetParkingCarNum();
            labParkingSpaceNum.Text = string.Format("{0} / {1}", piiParkingCarNum, cParameterWrapper.ParkingSpaceNum);
        }
        #endregion

        #region Screens
        private void ShowLanes()
        {
            // Only the other screen is closed; an existing lanes screen is reused as it stands.
            CloseScreen();
            if (oLane == null)
            {
                oLane = new frm2Lane(new uc2LaneViewer.dlgWarnLevelSet(LaneWarnLevelSet));
                oLane.dSetMenuEnabled = new dlgSetMenuEnabled(SetMenuEnabled);
                oLane.KeyDownReserved += new dlgKeyDownReserved(screen_KeyDownReserved);
                // Each spot gets the control's delegates, and its viewer is joined to the control.
                // CloseLanes undoes the joining.
                foreach (int id in oControl.dicSpots.Keys)
                {
                    oLane.SetHandOpenBarrier(id, new dlgBarrierOpenByHand(oControl.BarrierOpenByHand));
                    oLane.SetPlateCorrected(id, oControl.GetPlateCorrected(id));
                    oLane.SetShowEventSelection(id, oControl.GetShowEventSelection(id));
                    oLane.SetGetCurrentLiveImage(id, oControl.GetCurrentLiveImage(id));
                    // The preview strip exists only with two or more lanes.
                    oControl.SetLaneViewer(id, oLane.GetLaneViewer(id), oControl.dicSpots.Count > 1 ? oLane.GetOnStatusPreview(id) : null);
                }
                EmbedScreen(oLane);
            }
            // This is needed because ShowScreen hides the lanes screen rather than closing it.
            oLane.Visible = true;
            BringMenuToFront();
            SetActiveItem(miLanes);
        }

        private void ShowConfig(string psStartSubMenu)
        {
            // A new configuration screen is built on each call. Its start and stop delegates let
            // it restart cControl when the cameras change.
            frm2Config oConfig = new frm2Config();
            oConfig.StartSubMenu = psStartSubMenu;
            oConfig.dSetMenuEnabled = new dlgSetMenuEnabled(SetMenuEnabled);
            oConfig.dResetGuiLanguage = new dlgStartControl(ResetGuiLanguage);
            oConfig.dStartControl = new dlgStartControl(oControl.Start);
            oConfig.dStopControl = new dlgStopControl(oControl.Stop);
            oConfig.dCheckCamera = new dlgCheckCamera(oControl.CheckCamera);
            oConfig.dSetDefault = new dlgCameraFunction(oControl.SetDefault);
            oConfig.KeyDownReserved += new dlgKeyDownReserved(screen_KeyDownReserved);
            oConfig.CameraDeleted += new dlgCameraDeleted(config_CameraDeleted);
            ShowScreen(oConfig, miConfig);
            // The copy is taken under the lock that cLog_LinesLogged holds, so no batch is added
            // while the list is copied.
            lock (lstLogLines)
                oConfig.AddLog(lstLogLines.ToArray());
        }

        private void ShowScreen(Form poScreen, ucMenuItem poItem)
        {
            // The previous screen is disposed first. The lanes screen is only hidden, so its
            // viewers keep running.
            CloseScreen();
            if (oLane != null)
                oLane.Visible = false;
            oScreen = poScreen;
            EmbedScreen(poScreen);
            poScreen.Show();
            // What the screen filled in while loading is painted anew.
            poScreen.Invalidate(true);
            BringMenuToFront();
            SetActiveItem(poItem);
        }

        /// <summary>
        /// A screen becomes a child of this window, filling it under the menu and the counter.
        /// </summary>
        private void EmbedScreen(Form poScreen)
        {
            // A Form must stop being top-level before it can be added to another control's
            // Controls.
            poScreen.TopLevel = false;
            poScreen.FormBorderStyle = FormBorderStyle.None;
            poScreen.Dock = DockStyle.Fill;
            this.Controls.Add(poScreen);
        }

        /// <summary>
        /// The menu and the counter stay above the screen, which showing it has raised.
        /// </summary>
        private void BringMenuToFront()
        {
            // Each BringToFront puts its control on top, so the counter labels end up above the
            // menu items.
            foreach (Control oControl in new Control[] { miLanes, miPermission, miReports, miConfig, miQuit, labParkingSpaceNumLabel, labParkingSpaceNum })
                oControl.BringToFront();
        }

        private void CloseScreen()
        {
            // The key reservation is dropped on every screen change, including going back to the
            // lanes.
            oKeyReserver = null;
            if (oScreen == null)
                return;
            // The screen is taken out of Controls before it is closed and disposed.
            this.Controls.Remove(oScreen);
            oScreen.Close();
            oScreen.Dispose();
            oScreen = null;
        }

        /// <summary>
        /// Drops the lanes screen and its viewers; it is made anew when next shown.
        /// </summary>
        private void CloseLanes()
        {
            if (oLane == null)
                return;
            // The viewers are detached from cControl before the screen's threads stop and it is
            // disposed.
            foreach (int id in oControl.dicSpots.Keys)
                oControl.SetLaneViewer(id, null, null);
            oLane.StopWorkerThreads();
            this.Controls.Remove(oLane);
            oLane.Close();
            oLane.Dispose();
            oLane = null;
        }

        /// <summary>
        /// The spots have changed, so the lanes are rebuilt from the remaining spots the next time
        /// they are shown.
        /// </summary>
        private void config_CameraDeleted(int piiSpotId)
        {
            CloseLanes();
        }

        /// <summary>
        /// The configuration changed the language: every text is read again, and the
        /// configuration opens anew on its system page.
        /// </summary>
        private void ResetGuiLanguage()
        {
            // The language code is set and the cache cleared before any text is read, so each
            // lookup below uses the new language.
            Language.SetLangCode();
            Language.ClearDictionary();
            Language.LoadLangValues(this.Name);
            AddLangItems();
            foreach (ucMenuItem oItem in new ucMenuItem[] { miLanes, miPermission, miReports, miConfig, miQuit })
                oItem.Caption.Text = Language.GetControlText(this.Name + "." + oItem.Name + ".labCaption");
            labParkingSpaceNumLabel.Text = Language.GetControlText(this.Name + ".labParkingSpaceNumLabel");
            CloseLanes();
            // The configuration is reopened through BeginInvoke, so the configuration that called
            // this method is closed only after its own code has returned.
            BeginInvoke(new Action<string>(ShowConfig), "SYSTEM");
        }
        #endregion

        #region Menu
        private void miLanes_Click(object sender, EventArgs e)
        {
            ShowLanes();
        }

        private void miPermission_Click(object sender, EventArgs e)
        {
            frm2Permission oPermission = new frm2Permission();
            oPermission.dSetMenuEnabled = new dlgSetMenuEnabled(SetMenuEnabled);
            oPermission.KeyDownReserved += new dlgKeyDownReserved(screen_KeyDownReserved);
            ShowScreen(oPermission, miPermission);
        }

        private void miReports_Click(object sender, EventArgs e)
        {
            ShowScreen(new frm2Reports(), miReports);
        }

        private void miConfig_Click(object sender, EventArgs e)
        {
            ShowConfig("System");
        }

        private void miQuit_Click(object sender, EventArgs e)
        {
            // Closing raises frm2Main_FormClosing, which stops the control and the screens.
            this.Close();
        }

        /// <summary>
        /// While a screen edits a record its menu is disabled, so the record is saved or
        /// cancelled before another screen opens.
        /// </summary>
        private void SetMenuEnabled(bool pibEnabled)
        {
            // Quit is disabled too, so the window cannot close during an edit.
            foreach (ucMenuItem oItem in new ucMenuItem[] { miLanes, miPermission, miReports, miConfig, miQuit })
                oItem.Enabled = pibEnabled;
        }

        private void SetActiveItem(ucMenuItem poItem)
        {
            oActiveItem = poItem;
            SetMenuIcons();
        }

        private void SetMenuIcons()
        {
            // The lanes item shows its state through IsActive, not through an icon; the other
            // items swap to a pushed icon.
            miLanes.IsActive = oActiveItem == miLanes;
            miPermission.IconImage = oActiveItem == miPermission ? CaldaZa.Properties.Resources.permission_pushed : CaldaZa.Properties.Resources.permission;
            miReports.IconImage = oActiveItem == miReports ? CaldaZa.Properties.Resources.report_pushed : CaldaZa.Properties.Resources.report;
            miConfig.IconImage = oActiveItem == miConfig ? CaldaZa.Properties.Resources.configuration_pushed : CaldaZa.Properties.Resources.configuration;
            miQuit.IconImage = CaldaZa.Properties.Resources.quit;
        }
        #endregion

        private void cLog_LinesLogged(cLogLine[] line)
        {
            // Each batch is kept, trimmed to LOGLINES_MAX, and passed on only to a configuration
            // that is on show.
            lock (lstLogLines)
            {
                lstLogLines.AddRange(line);
                if (lstLogLines.Count > LOGLINES_MAX)
                    lstLogLines.RemoveRange(0, lstLogLines.Count - LOGLINES_MAX);
                frm2Config oConfig = oScreen as frm2Config;
                if (oConfig != null)
                    oConfig.AddLog(line);
            }
        }

        #region Lanes' warn level, reserved keys
        private void LaneWarnLevelSet(int spotID, eSpotWarnLevel level, eSpotWarnLevelAux levelaux)
        {
            if (InvokeRequired)
            {
                // Warn levels come from the viewers and are marshalled to the UI thread before the
                // menu item is touched.
                BeginInvoke(new uc2LaneViewer.dlgWarnLevelSet(LaneWarnLevelSet), spotID, level, levelaux);
                return;
            }
            // The blinking item takes the level passed in last.
            miLanes.WarnLevel = level;
        }

        private void screen_KeyDownReserved(IKeyDownReserved sender)
        {
            // The last screen to reserve the keys wins; CloseScreen clears the reservation.
            oKeyReserver = sender;
        }

        /// <summary>
        /// KeyPreview is set, so the window sees keys before its child controls. The reserving
        /// screen gets each key before the base handling runs.
        /// </summary>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (oKeyReserver != null)
                oKeyReserver.SendKeyDown(e);
            base.OnKeyDown(e);
        }
        #endregion

        private void frm2Main_FormClosing(object sender, FormClosingEventArgs e)
        {
            cLog.DebugLog("frm2Main.frm2Main_FormClosing()");
            // The screens go first, and the lanes detach their viewers, before the socket server
            // and the control stop. The log handler is removed last.
            CloseScreen();
            CloseLanes();
            oControl.StopSocketServer();
            oControl.Stop();
            cLog.LinesLogged -= new dlgLogger(cLog_LinesLogged);
            cLog.AddToLog("AppStart stopped.", eVC_LogLevel.INFO);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// KeyPreview, set here, is what lets OnKeyDown forward the reserved keys. The designed
        /// 1920 x 1080 size is replaced by the screen bounds in the constructor.
        /// </summary>
        private void InitializeComponent()
        {
            this.labParkingSpaceNumLabel = new System.Windows.Forms.Label();
            this.labParkingSpaceNum = new System.Windows.Forms.Label();
            this.miLanes = new AppStart.ucBlinkingMenuItem();
            this.miPermission = new AppStart.ucMenuItem();
            this.miReports = new AppStart.ucMenuItem();
            this.miConfig = new AppStart.ucMenuItem();
            this.miQuit = new AppStart.ucMenuItem();
            this.SuspendLayout();
            // 
            // labParkingSpaceNumLabel
            // 
            this.labParkingSpaceNumLabel.BackColor = System.Drawing.Color.Transparent;
            this.labParkingSpaceNumLabel.Font = new System.Drawing.Font("Century Gothic", 20F);
            this.labParkingSpaceNumLabel.ForeColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.labParkingSpaceNumLabel.Location = new System.Drawing.Point(1540, 20);
            this.labParkingSpaceNumLabel.Name = "labParkingSpaceNumLabel";
            this.labParkingSpaceNumLabel.Size = new System.Drawing.Size(220, 40);
            this.labParkingSpaceNumLabel.Text = "CARS IN:";
            this.labParkingSpaceNumLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.labParkingSpaceNumLabel.Visible = false;
            // 
            // labParkingSpaceNum
            // 
            this.labParkingSpaceNum.BackColor = System.Drawing.Color.Transparent;
            this.labParkingSpaceNum.Font = new System.Drawing.Font("Century Gothic", 20F, System.Drawing.FontStyle.Bold);
            this.labParkingSpaceNum.ForeColor = System.Drawing.Color.White;
            this.labParkingSpaceNum.Location = new System.Drawing.Point(1770, 20);
            this.labParkingSpaceNum.Name = "labParkingSpaceNum";
            this.labParkingSpaceNum.Size = new System.Drawing.Size(140, 40);
            this.labParkingSpaceNum.Tag = "*";
            this.labParkingSpaceNum.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labParkingSpaceNum.Visible = false;
            // 
            // miLanes
            // 
            this.miLanes.Name = "miLanes";
            this.miLanes.Caption.Text = "LANES";
            this.miLanes.Click += new System.EventHandler(this.miLanes_Click);
            // 
            // miPermission
            // 
            this.miPermission.Name = "miPermission";
            this.miPermission.Caption.Text = "PERMISSIONS";
            this.miPermission.Click += new System.EventHandler(this.miPermission_Click);
            // 
            // miReports
            // 
            this.miReports.Name = "miReports";
            this.miReports.Caption.Text = "REPORTS";
            this.miReports.Click += new System.EventHandler(this.miReports_Click);
            // 
            // miConfig
            // 
            this.miConfig.Name = "miConfig";
            this.miConfig.Caption.Text = "CONFIGURATION";
            this.miConfig.Click += new System.EventHandler(this.miConfig_Click);
            // 
            // miQuit
            // 
            this.miQuit.Name = "miQuit";
            this.miQuit.Caption.Text = "QUIT";
            this.miQuit.Click += new System.EventHandler(this.miQuit_Click);
            // 
            // frm2Main
            // 
            this.BackColor = System.Drawing.Color.Black;
            this.ClientSize = new System.Drawing.Size(1920, 1080);
            this.Controls.Add(this.miQuit);
            this.Controls.Add(this.miConfig);
            this.Controls.Add(this.miReports);
            this.Controls.Add(this.miPermission);
            this.Controls.Add(this.miLanes);
            this.Controls.Add(this.labParkingSpaceNum);
            this.Controls.Add(this.labParkingSpaceNumLabel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.Name = "frm2Main";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Load += new System.EventHandler(this.frm2Main_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frm2Main_FormClosing);
            this.ResumeLayout(false);
        }
    }
}
