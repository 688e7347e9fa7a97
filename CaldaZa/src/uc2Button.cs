/*
 * A self-painted button made from a UserControl, with a caption label inset by CaptionPadding.
 * Mouse down lightens the back colour by 30 per channel and mouse up darkens it by 30. The label
 * forwards its click and mouse events, so pressing the caption acts like pressing the control.
 * When the button is disabled and a DisabledImage is set, the image replaces the caption.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Resources;

namespace CaldaZa
{
	public class uc2Button : System.Windows.Forms.UserControl
	{
		private int _padding = 10;
		public uc2Button() {
		
			this.InitializeComponent();
        		
			// Program Specific
            this.DoubleBuffered = true;
			this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
			this.UpdateStyles();

			this.labCaption.Location = new System.Drawing.Point(_padding, _padding);
			this.labCaption.Width = this.Width - (_padding*2);
			this.labCaption.Height = this.Height - (_padding*2);

		}

		protected override CreateParams CreateParams
		{
			get
			{
				CreateParams cp = base.CreateParams;
				// Clearing WS_CLIPCHILDREN lets the control's own painting reach the area under
				// the transparent caption label.
				cp.Style &= ~0x02000000; // Turn off WS_CLIPCHILDREN
				return cp;
			}
		}

		/// <summary>
		/// Places the caption at (p, p) and sizes it to the control minus 2p each way. Padding 0 on
		/// a 120 by 36 button makes the caption fill it, while the default 10 on 203 by 150 gives
		/// 183 by 130.
		/// </summary>
		public int CaptionPadding {
		
			get { return _padding; }
			set {

				_padding = value;
				this.labCaption.Location = new System.Drawing.Point(_padding, _padding);
				this.labCaption.Width = this.Width - (_padding*2);
				this.labCaption.Height = this.Height - (_padding*2);
			
			}
		
		}

		public Label Caption { get { return this.labCaption; } }


		protected override void OnPaint(System.Windows.Forms.PaintEventArgs e)
		{
			
			// The one-pixel border uses the back colour lightened by 30 per channel and capped at
			// 255, and is drawn only while the button is enabled.
			if(this.Enabled == true) {
			
				int R = this.BackColor.R + 30 > 255 ? 255 : this.BackColor.R + 30;
				int G = this.BackColor.G + 30 > 255 ? 255 : this.BackColor.G + 30;
				int B = this.BackColor.B + 30 > 255 ? 255 : this.BackColor.B + 30;

				Pen p2 = new Pen(Color.FromArgb(Convert.ToInt32(Convert.ToByte(R)), Convert.ToInt32(Convert.ToByte(G)), Convert.ToInt32(Convert.ToByte(B))));

				e.Graphics.DrawRectangle(p2, 0, 0, this.Width - 1, this.Height - 1);
			
			}

			base.OnPaint (e);
		
		}

		private void labCaption_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{

			this.OnMouseDown(e);			
		
		}

		private void labCaption_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{

			this.OnMouseUp(e);
		
		}

		protected override void OnMouseDown(System.Windows.Forms.MouseEventArgs e)
		{
			
			// Press and release cancel out only below the cap. 217,153,66 goes to 247,183,96 and
			// back, but a channel at 240 rises to 255 and returns to 225.
			int R = this.BackColor.R + 30 > 255 ? 255 : this.BackColor.R + 30;
			int G = this.BackColor.G + 30 > 255 ? 255 : this.BackColor.G + 30;
			int B = this.BackColor.B + 30 > 255 ? 255 : this.BackColor.B + 30;

			this.BackColor = Color.FromArgb(Convert.ToInt32(Convert.ToByte(R)), Convert.ToInt32(Convert.ToByte(G)), Convert.ToInt32(Convert.ToByte(B)));

			base.OnMouseDown (e);
		
		}

		protected override void OnMouseUp(System.Windows.Forms.MouseEventArgs e)
		{

			int R = this.BackColor.R - 30 < 0 ? 0 : this.BackColor.R - 30;
			int G = this.BackColor.G - 30 < 0 ? 0 : this.BackColor.G - 30;
			int B = this.BackColor.B - 30 < 0 ? 0 : this.BackColor.B - 30;

			this.BackColor = Color.FromArgb(Convert.ToInt32(Convert.ToByte(R)), Convert.ToInt32(Convert.ToByte(G)), Convert.ToInt32(Convert.ToByte(B)));

			base.OnMouseUp (e);
		
		}

		private void labCaption_Click(object sender, System.EventArgs e)
		{
			
			this.OnClick(e);
		
		}

		private Image _disabledImage = null;
		public Image DisabledImage
		{
			get { return this._disabledImage; }
			set { _disabledImage = value; }
		}

		/// <summary>
		/// new hides Control.Enabled, so the image and caption swap runs only when the property is
		/// set through a uc2Button reference.
		/// </summary>
		public new bool Enabled { 
		
			get { return base.Enabled; }
			set { 
				
				base.Enabled = value;

				if(this.Enabled == true)
				{
					this.BackgroundImage = null;
					this.Caption.Visible = true;
					// Mono's anchor layout passes over a hidden caption, so a resize while disabled
					// is caught up here.
					this.CaptionPadding = _padding;
				}
				else
				{
					// Without a DisabledImage, a disabled button keeps its caption and colours and
					// only loses its border.
					if(this.DisabledImage != null)
					{
						this.BackgroundImage = this.DisabledImage;
						this.Caption.Visible = false;
					}
				}		
			}
		
		}

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
       
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
        
		#region Designer generated code			
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.labCaption = new System.Windows.Forms.Label();
			this.SuspendLayout();

			this.labCaption.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
			this.labCaption.Location = new System.Drawing.Point(19, 48);
			this.labCaption.Name = "labCaption";
			this.labCaption.Size = new System.Drawing.Size(165, 33);
			this.labCaption.TabIndex = 0;
			this.labCaption.Text = "labCaption";
			this.labCaption.TextAlign = System.Drawing.ContentAlignment.BottomRight;
			this.labCaption.Font = new System.Drawing.Font("Century Gothic", 20.25F);
            this.labCaption.BackColor = System.Drawing.Color.Transparent;
			this.labCaption.Click += new System.EventHandler(this.labCaption_Click);
			this.labCaption.MouseDown += new System.Windows.Forms.MouseEventHandler(this.labCaption_MouseDown);
			this.labCaption.MouseUp += new System.Windows.Forms.MouseEventHandler(this.labCaption_MouseUp);

			this.AutoScaleDimensions = new System.Drawing.SizeF(6, 13);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.labCaption);
			this.Name = "uc2Button";
			this.Size = new System.Drawing.Size(203, 150);
			this.ResumeLayout(false);

		}
		#endregion
		private System.Windows.Forms.Label labCaption;
	}

}
