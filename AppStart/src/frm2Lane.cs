/*
 * Builds a full-screen form with one lane-viewer control per camera spot. The spots come from the
 * configured list, minus those with the Overview role, trimmed to the licensed count. With one
 * spot, its viewer fills the form alone. With two or more, the viewers are stacked with only the
 * first one visible, and a ucMultiPreview strip switches which viewer is shown and forwards its
 * open button. Viewers are kept by spot ID in dicSpotUCs, which the public Set/Remove methods use
 * to attach outside handlers to one spot, and key reservations from any viewer drive the form's
 * KeyDownReserved event, the menu and the preview strip.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using CaldaZa;
using BelriLin;

namespace AppStart
{
    public class frm2Lane : CaldaZa.frm2Base, IKeyDownReserved
    {
        private System.ComponentModel.IContainer components = null;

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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AppStart.frm2Lane));
            this.SuspendLayout();
            // 
            // frm2Lane
            // 
            this.BackColor = System.Drawing.Color.Black;
            this.BackgroundImage = ((System.Drawing.Image)(Properties.Resources.frm2Main));
            this.ClientSize = new System.Drawing.Size(1920, 1080);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frm2Lane";
            this.Load += new System.EventHandler(this.frm2Lane_Load);
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Spots this form shows after the constructor filters them; their order decides which
        /// viewer starts visible and how the preview strip is built.
        /// </summary>
        List<cSpotData> lstSpots = new List<cSpotData>();

        /// <summary>
        /// Viewer per spot ID. The public per-spot methods index this dictionary directly, so an ID
        /// with no viewer throws KeyNotFoundException.
        /// </summary>
        Dictionary<int, Iuc2LaneViewer> dicSpotUCs = new Dictionary<int, Iuc2LaneViewer>();

        /// <summary>
        /// Outer callback handed to the constructor; WarnLevelSet calls it after updating the
        /// preview strip.
        /// </summary>
        uc2LaneViewer.dlgWarnLevelSet dWarnLevelSet = null;

        /// <summary>
        /// Created only when two or more spots remain after filtering, otherwise null.
        /// </summary>
        private ucMultiPreview oucMultiPreview = null;

		/// <summary>
		/// The reservation last reported by a viewer as holding key input; null means no viewer
		/// holds keys.
		/// </summary>
		IKeyDownReserved keyReserverLaneViewer = null;
		/// <summary>
		/// Must be assigned before any viewer reports a reservation, because
		/// control_KeyDownReserved invokes it without a null check.
		/// </summary>
		public dlgSetMenuEnabled dSetMenuEnabled = null;

		#region KeyDownReserved
		private dlgKeyDownReserved keyDownReservedHandlers;
		/// <summary>
		/// Explicit add and remove store subscribers in keyDownReservedHandlers so
		/// control_KeyDownReserved can invoke them directly.
		/// </summary>
		public event dlgKeyDownReserved KeyDownReserved
		{
			add
			{
				this.keyDownReservedHandlers = (dlgKeyDownReserved)Delegate.Combine(this.keyDownReservedHandlers, value);
			}
			remove
			{
				this.keyDownReservedHandlers = (dlgKeyDownReserved)Delegate.Remove(this.keyDownReservedHandlers, value);
			}
		}
        #endregion

        #region Constructors
        /// <summary>
        /// Steps run in order: background, role filter, license read, license trim, then viewer
        /// creation. The licensed count therefore applies to the non-Overview spots, in the order
        /// GetSpotsData returns them.
        /// </summary>
        public frm2Lane(uc2LaneViewer.dlgWarnLevelSet dlgWarnLevelSet)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// Double buffering with all painting in WM_PAINT avoids flicker when the large
			// background image is redrawn.
			this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);
            // Replaces the designer's background with a resource chosen by screen mode.
            if (cCommons.FullHD)
                this.BackgroundImage = cCommons.rmAppStart.GetObject("frm2Main") as Bitmap;
            else
                this.BackgroundImage = cCommons.rmAppStart.GetObject("frm2Main_hdready") as Bitmap;

			this.dWarnLevelSet = dlgWarnLevelSet;

			lstSpots = cParameterWrapper.GetSpotsData();
			// 역할이 Overview인 것은 제외
			for (int i = 0; i < lstSpots.Count; )
			{
				// The index only advances when nothing was removed, because RemoveAt shifts the
				// next spot into position i.
				if (lstSpots[i].CameraRole == eCameraRole.Overview)
				{
					lstSpots.RemoveAt(i);
				}
				else
				{
					i++;
				}
			}

            // If reading the key throws, the message is shown and ok becomes false. A null
            // descriptor does the same without a message. In both cases no viewers are created and
            // the form stays empty.
            SWKeyManagerLight.CLicenseKey clicense = new SWKeyManagerLight.CLicenseKey();
            SWKeyManagerLight.CLicenseDescriptor cLicense = null;
            string errorDescriptor;
            bool ok = true;
            try
            {
                cLicense = clicense.ReadLicenseKey(cCommons.LETUGOAPPID, out errorDescriptor);
            }
            catch (Exception ex)
            {
                frmMessageBox.Show(this, ex.Message);
                ok = false;
            }
            if (cLicense == null)
            {
                ok = false;
            }

			if (ok)
			{
				if (lstSpots.Count > cLicense.iLicenseNum)
				{
					// Removes from the end. For example, with 5 spots and a license of 3, indexes
					// 4 and 3 go and the first three spots stay.
					for (int i = lstSpots.Count - 1; i >= cLicense.iLicenseNum; i-- )
					{
						lstSpots.RemoveAt(i);
					}
				}

				if (lstSpots != null && lstSpots.Count != 0)
				{
					if (lstSpots.Count == 1)
					{
						// Reference spots are drawn from a fresh list of all spots minus the ANPR
						// role. Overview spots removed from lstSpots can therefore still appear
						// here as references.
						List<cSpotData> lstSpots0 = cParameterWrapper.GetSpotsData();
						for (int i = 0; i < lstSpots0.Count; )
						{
							if (lstSpots0[i].CameraRole == eCameraRole.ANPR)
							{
								lstSpots0.RemoveAt(i);
							}
							else
							{
								i++;
							}
						}

						// References keep the order of the related IDs; an ID with no matching
						// non-ANPR spot is skipped, and the break stops at the first match.
						List<long> lstSpotIDs = cParameterWrapper.GetRelCamXCam(lstSpots[0].ID);
						List<cSpotData> lstReferenceSpots = new List<cSpotData>();
						foreach (long id in lstSpotIDs)
						{
							foreach (cSpotData spot in lstSpots0)
							{
								if (spot.ID == id)
								{
									lstReferenceSpots.Add(spot);
									break;
								}
							}
						}

						// The single-spot case uses the plain uc2LaneViewer and creates no preview
						// strip, so WarnLevelSet only forwards to the outer callback.
						uc2LaneViewer suc2LaneViewer = new uc2LaneViewer(lstSpots[0], lstReferenceSpots, new uc2LaneViewer.dlgWarnLevelSet(WarnLevelSet));
						suc2LaneViewer.KeyDownReserved += new BelriLin.dlgKeyDownReservedLaneViewer(control_KeyDownReserved);
						suc2LaneViewer.Dock = DockStyle.Fill;
						// Add throws ArgumentException if the same spot ID appears twice.
						dicSpotUCs.Add(lstSpots[0].ID, suc2LaneViewer);
						suc2LaneViewer.SpotName = lstSpots[0].Name;
						suc2LaneViewer.CameraRole = lstSpots[0].CameraRole;
						suc2LaneViewer.Direction = lstSpots[0].Direction;
						this.Controls.Add(suc2LaneViewer);
					}
					else if (lstSpots.Count == 2)
					{
						uc2LaneViewer seluc2LaneViewer = null;

						foreach (cSpotData cSpot in lstSpots)
						{
							List<cSpotData> lstSpots0 = cParameterWrapper.GetSpotsData();
							for (int i = 0; i < lstSpots0.Count; )
							{
								if (lstSpots0[i].CameraRole == eCameraRole.ANPR)
								{
									lstSpots0.RemoveAt(i);
								}
								else
								{
									i++;
								}
							}

							List<long> lstSpotIDs = cParameterWrapper.GetRelCamXCam(cSpot.ID);
							List<cSpotData> lstReferenceSpots = new List<cSpotData>();
							foreach (long id in lstSpotIDs)
							{
								foreach (cSpotData spot in lstSpots0)
								{
									if (spot.ID == id)
									{
										lstReferenceSpots.Add(spot);
										break;
									}
								}
							}

							// Two spots use uc2LaneViewer2. The references are built the same way
							// as in the single-spot case, once per spot.
							uc2LaneViewer suc2LaneViewer = new uc2LaneViewer2(cSpot, lstReferenceSpots, new uc2LaneViewer.dlgWarnLevelSet(WarnLevelSet));
							suc2LaneViewer.KeyDownReserved += new BelriLin.dlgKeyDownReservedLaneViewer(control_KeyDownReserved);
							// Only the first viewer created starts visible; all viewers are docked
							// to fill the form, so they overlap.
							if (seluc2LaneViewer == null)
							{
								seluc2LaneViewer = suc2LaneViewer;
								seluc2LaneViewer.Visible = true;
							}
							else
							{
								suc2LaneViewer.Visible = false;
							}
							suc2LaneViewer.Dock = DockStyle.Fill;
							dicSpotUCs.Add(cSpot.ID, suc2LaneViewer);
							suc2LaneViewer.SpotName = cSpot.Name;
							suc2LaneViewer.CameraRole = cSpot.CameraRole;
							suc2LaneViewer.Direction = cSpot.Direction;
							this.Controls.Add(suc2LaneViewer);
						}
						// The strip is added after the viewers and brought to front so it draws
						// over the docked viewer.
						oucMultiPreview = new ucMultiPreview(lstSpots);
						oucMultiPreview.PreviewClicked += new ucMultiPreview.PreviewClickedEventHandler(oucMultiPreview4_PreviewClicked);
						oucMultiPreview.OpenClicked += new ucMultiPreview.PreviewClickedEventHandler(oucMultiPreview4_OpenClicked);
						this.Controls.Add(oucMultiPreview);
                        // In full HD only the location and width change; otherwise both location
                        // and size are set.
                        if (cCommons.FullHD)
                        {
                            oucMultiPreview.Location = new Point(100, 680);
                            oucMultiPreview.Width = 874;
                        }
                        else
                        {
                            oucMultiPreview.Location = new Point(72, 475);
                            oucMultiPreview.Size = new Size(622, 234);
                        }
						// Marks the initially visible viewer as current, matching the Visible
						// flags set above.
						oucMultiPreview.CurrentSpotID = seluc2LaneViewer.SpotID;
						oucMultiPreview.BringToFront();

						// Each viewer's open-button state is pushed to the strip so its open
						// control follows the viewer.
						foreach (KeyValuePair<int, Iuc2LaneViewer> kv in dicSpotUCs)
						{
							kv.Value.OpenButtonEnabledChanged += new dlgOpenButtonEnabledChanged(oucMultiPreview.OpenButtonEnabledChanged);
						}
					}
					else if (lstSpots.Count > 2)
					{
						uc2LaneViewer seluc2LaneViewer = null;

						foreach (cSpotData cSpot in lstSpots)
						{
							List<cSpotData> lstSpots0 = cParameterWrapper.GetSpotsData();
							for (int i = 0; i < lstSpots0.Count; )
							{
								if (lstSpots0[i].CameraRole == eCameraRole.ANPR)
								{
									lstSpots0.RemoveAt(i);
								}
								else
								{
									i++;
								}
							}

							List<long> lstSpotIDs = cParameterWrapper.GetRelCamXCam(cSpot.ID);
							List<cSpotData> lstReferenceSpots = new List<cSpotData>();
							foreach (long id in lstSpotIDs)
							{
								foreach (cSpotData spot in lstSpots0)
								{
									if (spot.ID == id)
									{
										lstReferenceSpots.Add(spot);
										break;
									}
								}
							}

							// More than two spots use uc2LaneViewer4; it is assigned to a
							// uc2LaneViewer variable below, so it derives from that type.
							uc2LaneViewer4 suc2LaneViewer = new uc2LaneViewer4(cSpot, lstReferenceSpots, new uc2LaneViewer.dlgWarnLevelSet(WarnLevelSet));
							suc2LaneViewer.KeyDownReserved += new BelriLin.dlgKeyDownReservedLaneViewer(control_KeyDownReserved);
							// Only this branch wires the events-details toggle, which
							// control_ToggleEventsDetailsClicked relies on.
							suc2LaneViewer.ToggleEventsDetailsClicked += new EventHandler(control_ToggleEventsDetailsClicked);
							if (seluc2LaneViewer == null)
							{
								seluc2LaneViewer = suc2LaneViewer;
								seluc2LaneViewer.Visible = true;
							}
							else
							{
								suc2LaneViewer.Visible = false;
							}
							suc2LaneViewer.Dock = DockStyle.Fill;
							dicSpotUCs.Add(cSpot.ID, suc2LaneViewer);
							suc2LaneViewer.SpotName = cSpot.Name;
							suc2LaneViewer.CameraRole = cSpot.CameraRole;
							suc2LaneViewer.Direction = cSpot.Direction;
							this.Controls.Add(suc2LaneViewer);
						}
                        oucMultiPreview = new ucMultiPreview(lstSpots);
						oucMultiPreview.PreviewClicked += new ucMultiPreview.PreviewClickedEventHandler(oucMultiPreview4_PreviewClicked);
						oucMultiPreview.OpenClicked += new ucMultiPreview.PreviewClickedEventHandler(oucMultiPreview4_OpenClicked);
						this.Controls.Add(oucMultiPreview);
                        if (cCommons.FullHD)
                        {
                            oucMultiPreview.Location = new Point(100, 680);
                        }
                        else
                        {
                            oucMultiPreview.Location = new Point(72, 475);
                            // Wider strip than the two-spot layout to fit more previews.
                            oucMultiPreview.Size = new Size(1249, 235);
                        }
						oucMultiPreview.CurrentSpotID = seluc2LaneViewer.SpotID;
						oucMultiPreview.BringToFront();

						foreach (KeyValuePair<int, Iuc2LaneViewer> kv in dicSpotUCs)
						{
							kv.Value.OpenButtonEnabledChanged += new dlgOpenButtonEnabledChanged(oucMultiPreview.OpenButtonEnabledChanged);
						}
					}
				}
			}
        }
        #endregion

        #region AddLangItems
        /// <summary>
        /// Registers captions and their English defaults in the translation table; the return
        /// values are ignored.
        /// </summary>
        protected override void AddLangItems()
        {
            // Keys registered here must match those read in frm2Lane_Load through the one-argument
            // overload.
            Language.GetControlText("frm2Lane.uc2LaneViewer.btnNumberplate.EditCaption", "EDIT");
            Language.GetControlText("frm2Lane.uc2LaneViewer.btnNumberplate.SaveCaption", "SAVE");
            Language.GetControlText("frm2Lane.uc2LaneViewer.btnNumberplate.AuthorizedCaption", "AUTHORIZED");
            Language.GetControlText("frm2Lane.uc2LaneViewer.btnNumberplate.UnauthorizedCaption", "UNAUTHORIZED");
            Language.GetControlText("frm2Lane.uc2LaneViewer.btnNumberplate.ProhibitedCaption", "ACCESS DENIED");
            Language.GetControlText("frm2Lane.uc2LaneViewer.IncomingCaption", "INCOMING");
            Language.GetControlText("frm2Lane.uc2LaneViewer.OutgoingCaption", "OUTGOING");
            Language.GetControlText("frm2Lane.uc2LaneViewer.UndefinedCaption", "UNDEFINED");
            Language.GetControlText("frm2Lane.uc2LaneViewer.DetailsCaption", "DETAILS");
            Language.GetControlText("frm2Lane.uc2LaneViewer.pnlDetails.panel1.btnParkingList", "PARKING CAR LIST");
            Language.GetControlText("frm2Lane.uc2LaneViewer.pnlDetails.panel1.btnParkingListClose", "CLOSE");
            Language.GetControlText("frm2Lane.uc2LaneViewer.CamRoleANPRCaption", "ANPR");
            Language.GetControlText("frm2Lane.uc2LaneViewer.CamRoleOverviewCaption", "OVERVIEW");
            Language.GetControlText("frm2Lane.uc2LaneViewer.btnNumberplate.AntiPassBackInCaption", "ANTI-PASSBACK: ALREADY IN");
            Language.GetControlText("frm2Lane.uc2LaneViewer.btnNumberplate.AntiPassBackNotInCaption", "ANTI-PASSBACK: NOT IN");
            Language.GetControlText("frm2Lane.uc2LaneViewer.btnNumberplate.ParkingLotIsFullCaption", "PARKING LOT IS FULL");
            Language.GetControlText("frm2Lane.uc2LaneViewer.btnToggleEvents.labCaption", "EVENTS");
            Language.GetControlText("frm2Lane.EventParkingUpdateFailed", "Failed to save the event or its parking!");
        }
        #endregion

		#region control_KeyDownReserved
		/// <summary>
		/// A non-null reservation replaces the holder. A null one clears it only when the sender is
		/// the current holder, so a different viewer releasing cannot drop another's hold. For
		/// example, A reserves (menu off), B releases (A still holds, menu stays off), A releases
		/// (menu on).
		/// </summary>
		void control_KeyDownReserved(BelriLin.uc2LaneViewer sender, BelriLin.IKeyDownReserved reserved)
		{
			if (reserved != null)
				this.keyReserverLaneViewer = reserved;
			else
			{
				if (this.keyReserverLaneViewer == sender)
					this.keyReserverLaneViewer = null;
			}

			// Subscribers receive this form while any viewer holds keys, and null once none does.
			if (this.keyDownReservedHandlers != null) this.keyDownReservedHandlers(this.keyReserverLaneViewer == null ? null : this);
			this.dSetMenuEnabled(this.keyReserverLaneViewer == null);

            if (oucMultiPreview != null)
                oucMultiPreview.Enabled = (this.keyReserverLaneViewer == null);
		}
		#endregion

		#region control_ToggleEventsDetailsClicked
		/// <summary>
		/// Repeats a toggle from one viewer on every other viewer so all show the same state. The
		/// cast holds because this handler is only attached to uc2LaneViewer4 instances.
		/// </summary>
		void control_ToggleEventsDetailsClicked(object sender, EventArgs e)
		{
			foreach (KeyValuePair<int, Iuc2LaneViewer> kv in this.dicSpotUCs)
			{
				if (kv.Value != (Iuc2LaneViewer)sender)
					((uc2LaneViewer4)kv.Value).ToggleEventsDetails();
			}
		}
		#endregion

        #region oucMultiPreview4_PreviewClicked
        /// <summary>
        /// Shows only the viewer whose key equals SpotID; an ID not in the dictionary hides them
        /// all.
        /// </summary>
        void oucMultiPreview4_PreviewClicked(int SpotID)
        {
            foreach (KeyValuePair<int, Iuc2LaneViewer> kv in this.dicSpotUCs)
            {
                kv.Value.Visible = kv.Key == SpotID;
            }

            this.oucMultiPreview.CurrentSpotID = SpotID;
        }
		#endregion

		#region oucMultiPreview4_OpenClicked
		/// <summary>
		/// Clicking open in the strip presses the open button of that spot's viewer; an unknown ID
		/// throws.
		/// </summary>
		void oucMultiPreview4_OpenClicked(int SpotID)
		{
			this.dicSpotUCs[SpotID].ClickOpenButton();
		}
		#endregion

        #region GetOnStatusPreview
        /// <summary>
        /// Returns a delegate bound to the status setter of that spot's preview. It needs the
        /// preview strip, which exists only with two or more spots.
        /// </summary>
        public dlgSpotMessage GetOnStatusPreview(int nSpotID)
        {
			return new dlgSpotMessage(this.oucMultiPreview.PreviewList[nSpotID].SetStatusMessage);
        }
        #endregion

        public Iuc2LaneViewer GetLaneViewer(int nSpotID) { return this.dicSpotUCs[nSpotID]; }

        #region SetHandOpenBarrier
        public void SetHandOpenBarrier(int nSpotID, dlgBarrierOpenByHand openhand)
        {
            // Adds to the viewer's event; RemoveHandOpenBarrier removes it again.
            this.dicSpotUCs[nSpotID].OnBarrierOpenByHand += openhand;
        }
        #endregion

        #region RemoveHandOpenBarrier
        public void RemoveHandOpenBarrier(int nSpotID, dlgBarrierOpenByHand openhand)
        {
            this.dicSpotUCs[nSpotID].OnBarrierOpenByHand -= openhand;
        }
        #endregion

        #region SetPlateCorrected
        public void SetPlateCorrected(int nSpotID, dlgPlateCorrected platecorr)
        {
            this.dicSpotUCs[nSpotID].OnPlateCorrected += platecorr;
        }
        #endregion

        #region RemovePlateCorrected
        public void RemovePlateCorrected(int nSpotID, dlgPlateCorrected platecorr)
        {
            this.dicSpotUCs[nSpotID].OnPlateCorrected -= platecorr;
        }
        #endregion

        #region SetShowEventSelection
        public void SetShowEventSelection(int nSpotID, dlgShowEventSelection showevnsel)
        {
            this.dicSpotUCs[nSpotID].OnShowEventSelection += showevnsel;
        }
        #endregion

        #region SetGetCurrentLiveImage
        public void SetGetCurrentLiveImage(int nSpotID, dlgGetCurrentLiveImage currentLiveImage)
        {
            // The same live-image source is also passed to the preview strip when it exists.
            this.dicSpotUCs[nSpotID].OnGetCurrentLiveImage += currentLiveImage;

            if (this.oucMultiPreview != null)
                this.oucMultiPreview.SetGetCurrentLiveImage(nSpotID, currentLiveImage);
        }
        #endregion

        #region RemoveShowEventSelection
        public void RemoveShowEventSelection(int nSpotID, dlgShowEventSelection showevnsel)
        {
            this.dicSpotUCs[nSpotID].OnShowEventSelection -= showevnsel;
        }
        #endregion

        #region OnClosing
        protected override void OnClosing(CancelEventArgs e)
        {
            base.OnClosing(e);
        }
        #endregion

        #region WarnLevelSet
        /// <summary>
        /// The preview strip is updated first, then the outer callback, which must be non-null
        /// because it is called unchecked.
        /// </summary>
        private void WarnLevelSet(int spotID, eSpotWarnLevel level, eSpotWarnLevelAux levelaux)
        {
            if (oucMultiPreview != null)
                oucMultiPreview.SetWarnLevel(spotID, level, levelaux);

            dWarnLevelSet(spotID, level, levelaux);
        }
        #endregion

        #region frm2Lane_Load
        /// <summary>
        /// Runs after the constructor has created every viewer, so captions reach all of them.
        /// </summary>
        private void frm2Lane_Load(object sender, EventArgs e)
        {
            foreach (KeyValuePair<int, Iuc2LaneViewer> kv in dicSpotUCs)
            {
                kv.Value.EditCaption = Language.GetControlText("frm2Lane.uc2LaneViewer.btnNumberplate.EditCaption");
                kv.Value.SaveCaption = Language.GetControlText("frm2Lane.uc2LaneViewer.btnNumberplate.SaveCaption");
                kv.Value.AuthorizedCaption = Language.GetControlText("frm2Lane.uc2LaneViewer.btnNumberplate.AuthorizedCaption");
                kv.Value.UnauthorizedCaption = Language.GetControlText("frm2Lane.uc2LaneViewer.btnNumberplate.UnauthorizedCaption");
                kv.Value.ProhibitedCaption = Language.GetControlText("frm2Lane.uc2LaneViewer.btnNumberplate.ProhibitedCaption");
                kv.Value.CamRoleANPRCaption = Language.GetControlText("frm2Lane.uc2LaneViewer.CamRoleANPRCaption");
                kv.Value.CamRoleOverviewCaption = Language.GetControlText("frm2Lane.uc2LaneViewer.CamRoleOverviewCaption");
                kv.Value.IncomingCaption = Language.GetControlText("frm2Lane.uc2LaneViewer.IncomingCaption");
                kv.Value.OutgoingCaption = Language.GetControlText("frm2Lane.uc2LaneViewer.OutgoingCaption");
                kv.Value.UndefinedCaption = Language.GetControlText("frm2Lane.uc2LaneViewer.UndefinedCaption");
                kv.Value.DetailsCaption = Language.GetControlText("frm2Lane.uc2LaneViewer.DetailsCaption");
                kv.Value.ParkingListButtonCaption = Language.GetControlText("frm2Lane.uc2LaneViewer.pnlDetails.panel1.btnParkingList");
                kv.Value.ParkingListButtonCloseCaption = Language.GetControlText("frm2Lane.uc2LaneViewer.pnlDetails.panel1.btnParkingListClose");
                kv.Value.AntiPassBackInCaption = Language.GetControlText("frm2Lane.uc2LaneViewer.btnNumberplate.AntiPassBackInCaption");
                kv.Value.AntiPassBackNotInCaption = Language.GetControlText("frm2Lane.uc2LaneViewer.btnNumberplate.AntiPassBackNotInCaption");
                kv.Value.ParkingLotIsFullCaption = Language.GetControlText("frm2Lane.uc2LaneViewer.btnNumberplate.ParkingLotIsFullCaption");
            }

            if (oucMultiPreview != null)
            {
                oucMultiPreview.IncomingCaption = Language.GetControlText("frm2Lane.uc2LaneViewer.IncomingCaption");
                oucMultiPreview.OutgoingCaption = Language.GetControlText("frm2Lane.uc2LaneViewer.OutgoingCaption");
                oucMultiPreview.UndefinedCaption = Language.GetControlText("frm2Lane.uc2LaneViewer.UndefinedCaption");
            }
        }
        #endregion

        #region Close
		/// <summary>
		/// Hides the inherited Close rather than overriding it, so only calls made through a
		/// frm2Lane reference stop the preview worker before closing.
		/// </summary>
		public void Close()
		{
            if (oucMultiPreview != null)
            {
                oucMultiPreview.StopWorkerThread();
            }

			base.Close();
		}
		#endregion IKeyDown

        public void SendKeyDown(KeyEventArgs e)
        {
        }

        #region StopWorkerThreads
        /// <summary>
        /// Stops each viewer's worker and the preview's worker without closing the form.
        /// </summary>
        public void StopWorkerThreads()
        {
            foreach (KeyValuePair<int, Iuc2LaneViewer> kv in this.dicSpotUCs)
            {
                kv.Value.StopWorkerThread();
            }

            if (oucMultiPreview != null)
            {
                oucMultiPreview.StopWorkerThread();
            }
        }
        #endregion StopWorkerThreads
    }
}
