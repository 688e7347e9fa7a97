/*
 * Shows a themed modal message box through one shared instance that both static Show overloads
 * reuse. Show chooses the button set, records which buttons Enter and Escape stand for, sizes the
 * form to the text, and centres the label before calling ShowDialog. If the text is wider than the
 * primary screen, it is split onto two lines first. Button clicks and the KeyDown handler end the
 * dialog by setting DialogResult, and ShowDialog returns that value to the caller.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Resources;

namespace CaldaZa
{
	public class frmMessageBox : frm2Base
	{
		private uc2Button btnOk;
		private uc2Button btnNo;
		private uc2Button btnYes;
		private System.Windows.Forms.Label lblText;
		private uc2Button btnCurrent;
		private uc2Button btnAll;
		private uc2Button btnCancel;

		/// <summary>
		/// These hold the buttons that Enter and Escape stand for. Show sets them,
		/// frmMessageBox_KeyDown maps them to a DialogResult, and while one is null that key does
		/// nothing.
		/// </summary>
		private uc2Button _acceptButton = null;
		private uc2Button _cancelButton = null;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public frmMessageBox() {
		
			InitializeComponent();

			this.Text = cCommons.APP_DISPLAYNAME;
		
			// All and Cancel take the Yes and No positions, so Current, All and Cancel sit at x
			// 15, 144 and 273 on the same row as the other sets.
			this.btnAll.Location = this.btnYes.Location;
			this.btnCancel.Location = this.btnNo.Location;

			this.btnYes.Caption.Text = "YES";
			this.btnNo.Caption.Text = "NO";
			this.btnOk.Caption.Text = "OK";
			this.btnCurrent.Caption.Text = "Current";
			this.btnAll.Caption.Text = "All";
			this.btnCancel.Caption.Text = "Cancel";

			this.btnOk.Caption.Font = this.btnYes.Caption.Font = this.btnNo.Caption.Font = this.btnCurrent.Caption.Font = this.btnAll.Caption.Font = this.btnCancel.Caption.Font = new Font("Century Gothic", 15F); 
			
			this.btnOk.Caption.TextAlign = this.btnYes.Caption.TextAlign = this.btnNo.Caption.TextAlign = this.btnCurrent.Caption.TextAlign = this.btnAll.Caption.TextAlign = this.btnCancel.Caption.TextAlign = ContentAlignment.MiddleRight;

			this.btnOk.CaptionPadding = this.btnYes.CaptionPadding = this.btnNo.CaptionPadding = this.btnCurrent.CaptionPadding = this.btnAll.CaptionPadding = this.btnCancel.CaptionPadding = 0;

			// Below full HD the form uses the smaller background and a 142-pixel height, and the
			// label moves up 20. The buttons drop to 110 by 30 at y 107, with 10-point captions.
			if(!cCommons.FullHD) {
			
				BackgroundImage = Properties.Resources.frmMessageBox_hdready;
				Height = 142;

				lblText.Font = new Font("Century Gothic", 12f);
				lblText.Top = lblText.Top -20;

				btnOk.Top = btnYes.Top = btnNo.Top = btnCurrent.Top = btnAll.Top = btnCancel.Top = 107;
			
				btnOk.Size = btnYes.Size = btnNo.Size = btnCurrent.Size = btnAll.Size = btnCancel.Size = new Size(110, 30);

				btnOk.Caption.Font = btnYes.Caption.Font = btnNo.Caption.Font = btnCurrent.Caption.Font = btnAll.Caption.Font = btnCancel.Caption.Font = new Font("Century Gothic", 10F); 
			
			}

		
		}

		public static DialogResult Show(System.Windows.Forms.IWin32Window Owner, string Text) {
		
			return frmMessageBox.Show(Owner, Text, frmMessageBoxButtons.Ok);
		
		}

		public static DialogResult Show(System.Windows.Forms.IWin32Window Owner, string Text, frmMessageBoxButtons Buttons) {
		
			// A call made while the dialog is already on screen shows nothing and returns OK at
			// once.
			if(!frmMessageBox.oMessageBox.Visible) {
			
				// Mono's anchor layout moves only visible controls, so every button stays visible
				// while the width is set below, and the set's buttons are chosen after it.
				frmMessageBox.oMessageBox.btnOk.Visible = frmMessageBox.oMessageBox.btnYes.Visible = frmMessageBox.oMessageBox.btnNo.Visible = frmMessageBox.oMessageBox.btnCurrent.Visible = frmMessageBox.oMessageBox.btnAll.Visible = frmMessageBox.oMessageBox.btnCancel.Visible = true;

				if(Buttons == frmMessageBoxButtons.Ok) {

					frmMessageBox.oMessageBox._acceptButton = frmMessageBox.oMessageBox.btnOk;
					frmMessageBox.oMessageBox._cancelButton = frmMessageBox.oMessageBox.btnOk;
					frmMessageBox.oMessageBox.btnOk.Select();
				
				}

				if(Buttons == frmMessageBoxButtons.YesNo) {

					frmMessageBox.oMessageBox._acceptButton = frmMessageBox.oMessageBox.btnYes;
					frmMessageBox.oMessageBox._cancelButton = frmMessageBox.oMessageBox.btnNo;
					frmMessageBox.oMessageBox.btnYes.Select();
				
				}

				if(Buttons == frmMessageBoxButtons.CurrentAllCancel) {

					frmMessageBox.oMessageBox._acceptButton = frmMessageBox.oMessageBox.btnCurrent;
					frmMessageBox.oMessageBox._cancelButton = frmMessageBox.oMessageBox.btnCancel;
					frmMessageBox.oMessageBox.btnCurrent.Select();
				
				}


				// lblText is AutoSize, so its Width follows the new text and sets the form width.
				// A 520-pixel label gives a 540-pixel form, and any label up to 400 keeps the form
				// at 400.
				frmMessageBox.oMessageBox.lblText.Text = Text;

				if(frmMessageBox.oMessageBox.lblText.Width > 400) { 

					frmMessageBox.oMessageBox.Width = frmMessageBox.oMessageBox.lblText.Width + 20;
				
					// Text too wide for the primary screen is split at its middle space. With four
					// spaces the count halves to 2, SearchStart ends just past the second space,
					// and the line break goes there before the width is measured again.
					if(frmMessageBox.oMessageBox.Width > Screen.PrimaryScreen.Bounds.Width) {
			
						try {

							int Spaces = 0; int SearchStart = 0;
							
							while(Text.IndexOf(' ', SearchStart) > -1) {
							
								Spaces++;
								SearchStart = Text.IndexOf(' ', SearchStart) + 1;
							
							}

							Spaces = Spaces / 2; SearchStart = 0;

							for(int i = 0; i < Spaces; i++) { SearchStart = Text.IndexOf(' ', SearchStart) + 1; }

							frmMessageBox.oMessageBox.lblText.Text = Text.Substring(0, SearchStart) + Environment.NewLine + Text.Substring(SearchStart);
							frmMessageBox.oMessageBox.Width = frmMessageBox.oMessageBox.lblText.Width + 20; 

						} catch {
						
							// If the split throws, the single-line text and its width are
							// restored.
							frmMessageBox.oMessageBox.lblText.Text = Text;
							frmMessageBox.oMessageBox.Width = frmMessageBox.oMessageBox.lblText.Width + 20; 						

						}

					}
				
				} else frmMessageBox.oMessageBox.Width = 400;
				
				// Each set is made visible only after the width change has moved the Bottom|Right
				// anchored buttons along with the right edge.
				frmMessageBox.oMessageBox.btnOk.Visible = Buttons == frmMessageBoxButtons.Ok;
				frmMessageBox.oMessageBox.btnYes.Visible = frmMessageBox.oMessageBox.btnNo.Visible = Buttons == frmMessageBoxButtons.YesNo;
				frmMessageBox.oMessageBox.btnCurrent.Visible = frmMessageBox.oMessageBox.btnAll.Visible = frmMessageBox.oMessageBox.btnCancel.Visible = Buttons == frmMessageBoxButtons.CurrentAllCancel;

				// At the default width of 400, a 288-pixel label lands at x 56.
				frmMessageBox.oMessageBox.lblText.Left = (frmMessageBox.oMessageBox.Width - frmMessageBox.oMessageBox.lblText.Width) / 2;
			
				return Owner == null ? frmMessageBox.oMessageBox.ShowDialog() : frmMessageBox.oMessageBox.ShowDialog(Owner);
			
			} else  return DialogResult.OK;

		}

		/// <summary>
		/// KeyPreview is on, so the form sees Enter and Escape before the focused button does.
		/// Setting DialogResult closes the modal dialog.
		/// </summary>
		private void frmMessageBox_KeyDown(object sender, KeyEventArgs e) {
		
			switch(e.KeyCode) {
			
				case Keys.Return:
					if(this._acceptButton != null) {
					
						if(this._acceptButton == this.btnYes) this.DialogResult = System.Windows.Forms.DialogResult.Yes;
						else if(this._acceptButton == this.btnOk) this.DialogResult = System.Windows.Forms.DialogResult.OK;
						else if(this._acceptButton == this.btnCurrent) this.DialogResult = System.Windows.Forms.DialogResult.Yes;
					
					}
					break;
				case Keys.Escape:
					if(this._cancelButton != null) {

						if(this._cancelButton == this.btnNo) this.DialogResult = System.Windows.Forms.DialogResult.No;
						else if(this._cancelButton == this.btnOk) this.DialogResult = System.Windows.Forms.DialogResult.OK;
						else if(this._cancelButton == this.btnCancel) this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
					
					}
					break;
			
			}
		
		}

		//Buttons
		private void btnYes_Click(object sender, System.EventArgs e) { oMessageBox.DialogResult = System.Windows.Forms.DialogResult.Yes; }

		private void btnNo_Click(object sender, System.EventArgs e) { oMessageBox.DialogResult = System.Windows.Forms.DialogResult.No; }

		private void btnOk_Click(object sender, System.EventArgs e) { oMessageBox.DialogResult = System.Windows.Forms.DialogResult.OK; }

		/// <summary>
		/// The three-button set reuses the other results: Current gives Yes, All gives No and
		/// Cancel gives Cancel, and the Enter key matches Current.
		/// </summary>
		private void btnCurrent_Click(object sender, System.EventArgs e) { oMessageBox.DialogResult = System.Windows.Forms.DialogResult.Yes; }

		private void btnAll_Click(object sender, System.EventArgs e) { oMessageBox.DialogResult = System.Windows.Forms.DialogResult.No; }

		private void btnCancel_Click(object sender, System.EventArgs e) { oMessageBox.DialogResult = System.Windows.Forms.DialogResult.Cancel; }

		/// <summary>
		/// The instance is created when the class is first used and is reused by every Show call. A
		/// dialog closed after ShowDialog is hidden, not disposed, so the same controls are laid
		/// out again next time.
		/// </summary>
		private static frmMessageBox oMessageBox = new frmMessageBox();

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing) {
		
			if(disposing && this.components != null) { this.components.Dispose(); }

			base.Dispose(disposing);
		
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMessageBox));

			this.btnOk = new uc2Button();
			this.btnYes = new uc2Button();
			this.btnNo = new uc2Button();
			this.lblText = new System.Windows.Forms.Label();
			this.btnCurrent = new uc2Button();
			this.btnAll = new uc2Button();
			this.btnCancel = new uc2Button();
			this.SuspendLayout();

			this.btnOk.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			this.btnOk.BackColor = System.Drawing.Color.FromArgb(217, 153, 66);
			this.btnOk.CaptionPadding = 0;
			this.btnOk.DisabledImage = null;
			this.btnOk.ForeColor = System.Drawing.Color.FromArgb(146, 34, 22);
			this.btnOk.Location = new System.Drawing.Point(273, 157);
			this.btnOk.Margin = new System.Windows.Forms.Padding(2);
			this.btnOk.Name = "btnOk";
			this.btnOk.Size = new System.Drawing.Size(120, 36);
			this.btnOk.TabIndex = 2;
			this.btnOk.Click += new System.EventHandler(btnOk_Click);
			
			this.btnNo.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			this.btnNo.BackColor = System.Drawing.Color.FromArgb(217, 153, 66);
			this.btnNo.CaptionPadding = 0;
			this.btnNo.DisabledImage = null;
			this.btnNo.ForeColor = System.Drawing.Color.FromArgb(146, 34, 22);
			this.btnNo.Location = new System.Drawing.Point(273, 157);
			this.btnNo.Margin = new System.Windows.Forms.Padding(1);
			this.btnNo.Name = "btnNo";
			this.btnNo.Size = new System.Drawing.Size(120, 36);
			this.btnNo.TabIndex = 1;
			this.btnNo.Click += new System.EventHandler(btnNo_Click);

			this.btnYes.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			this.btnYes.BackColor = System.Drawing.Color.FromArgb(217, 153, 66);
			this.btnYes.CaptionPadding = 0;
			this.btnYes.DisabledImage = null;
			this.btnYes.ForeColor = System.Drawing.Color.FromArgb(146, 34, 22);
			this.btnYes.Location = new System.Drawing.Point(144, 157);
			this.btnYes.Margin = new System.Windows.Forms.Padding(1);
			this.btnYes.Name = "btnYes";
			this.btnYes.Size = new System.Drawing.Size(120, 36);
			this.btnYes.TabIndex = 0;
			this.btnYes.Click += new System.EventHandler(btnYes_Click); 
			
			this.lblText.AutoSize = true;
			this.lblText.BackColor = System.Drawing.Color.Transparent;
			this.lblText.Font = new System.Drawing.Font("Century Gothic", 20F);
			this.lblText.Location = new System.Drawing.Point(56, 70);
			this.lblText.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.lblText.Name = "lblText";
			this.lblText.Size = new System.Drawing.Size(288, 33);
			this.lblText.TabIndex = 3;
			this.lblText.Tag = "*";
			this.lblText.Text = "TEST TEST TEST TEST TEST";
			this.lblText.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

			this.btnCurrent.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			this.btnCurrent.BackColor = System.Drawing.Color.FromArgb(217, 153, 66);
			this.btnCurrent.CaptionPadding = 0;
			this.btnCurrent.DisabledImage = null;
			this.btnCurrent.ForeColor = System.Drawing.Color.FromArgb(146, 34, 22);
			this.btnCurrent.Location = new System.Drawing.Point(15, 157);
			this.btnCurrent.Margin = new System.Windows.Forms.Padding(1);
			this.btnCurrent.Name = "btnCurrent";
			this.btnCurrent.Size = new System.Drawing.Size(120, 36);
			this.btnCurrent.TabIndex = 4;
			this.btnCurrent.Click += new System.EventHandler(btnCurrent_Click);

			this.btnAll.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			this.btnAll.BackColor = System.Drawing.Color.FromArgb(217, 153, 66);
			this.btnAll.CaptionPadding = 0;
			this.btnAll.DisabledImage = null;
			this.btnAll.ForeColor = System.Drawing.Color.FromArgb(146, 34, 22);
			this.btnAll.Location = new System.Drawing.Point(184, 104);
			this.btnAll.Margin = new System.Windows.Forms.Padding(1);
			this.btnAll.Name = "btnAll";
			this.btnAll.Size = new System.Drawing.Size(120, 36);
			this.btnAll.TabIndex = 5;
			this.btnAll.Click += new System.EventHandler(btnAll_Click);

			this.btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			this.btnCancel.BackColor = System.Drawing.Color.FromArgb(217, 153, 66);
			this.btnCancel.CaptionPadding = 0;
			this.btnCancel.DisabledImage = null;
			this.btnCancel.ForeColor = System.Drawing.Color.FromArgb(146, 34, 22);
			this.btnCancel.Location = new System.Drawing.Point(306, 104);
			this.btnCancel.Margin = new System.Windows.Forms.Padding(1);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(120, 36);
			this.btnCancel.TabIndex = 6;
			this.btnCancel.Click += new System.EventHandler(btnCancel_Click);

			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackgroundImage = global::CaldaZa.Properties.Resources.frmMessageBox;
			this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Tile;
			this.ClientSize = new System.Drawing.Size(400, 200);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnAll);
			this.Controls.Add(this.btnCurrent);
			this.Controls.Add(this.lblText);
			this.Controls.Add(this.btnYes);
			this.Controls.Add(this.btnNo);
			this.Controls.Add(this.btnOk);
			this.ForeColor = System.Drawing.Color.FromArgb(146, 34, 22);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.KeyPreview = true;
			this.Margin = new System.Windows.Forms.Padding(2);
			this.Name = "frmMessageBox";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "AppStart";
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmMessageBox_KeyDown);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	
	}

}
