namespace BelriLin
{
    partial class ucPreview
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.lblSpotName = new System.Windows.Forms.Label();
            this.pnlBorder = new CaldaZa.uc2Panel();
            this.pnlSpot = new CaldaZa.uc2Panel();
            this.pbSpot = new System.Windows.Forms.PictureBox();
            this.pnlNumberplate = new CaldaZa.uc2Panel();
            this.lblNumberplate = new System.Windows.Forms.Label();
            this.btnOpen = new CaldaZa.uc2Button();
            this.lblDirection = new System.Windows.Forms.Label();
            this.pnlBorder.SuspendLayout();
            this.pnlSpot.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbSpot)).BeginInit();
            this.pnlNumberplate.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblSpotName
            // 
            this.lblSpotName.Font = new System.Drawing.Font("Century Gothic", 15F);
            this.lblSpotName.ForeColor = System.Drawing.Color.Black;
            this.lblSpotName.Location = new System.Drawing.Point(165, 0);
            this.lblSpotName.Name = "lblSpotName";
            this.lblSpotName.Size = new System.Drawing.Size(259, 21);
            this.lblSpotName.TabIndex = 1;
            this.lblSpotName.Tag = "*";
            this.lblSpotName.Text = "SpotName";
            this.lblSpotName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // pnlBorder
            // 
            this.pnlBorder.BorderColor = System.Drawing.Color.White;
            this.pnlBorder.Controls.Add(this.pnlSpot);
            this.pnlBorder.Location = new System.Drawing.Point(3, 71);
            this.pnlBorder.Name = "pnlBorder";
            this.pnlBorder.Size = new System.Drawing.Size(421, 208);
            this.pnlBorder.TabIndex = 31;
            // 
            // pnlSpot
            // 
            this.pnlSpot.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlSpot.BorderColor = System.Drawing.Color.Empty;
            this.pnlSpot.Controls.Add(this.pbSpot);
            this.pnlSpot.Location = new System.Drawing.Point(1, 1);
            this.pnlSpot.Name = "pnlSpot";
            this.pnlSpot.Size = new System.Drawing.Size(419, 206);
            this.pnlSpot.TabIndex = 30;
            // 
            // pbSpot
            // 
            this.pbSpot.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pbSpot.BackColor = System.Drawing.Color.Black;
            this.pbSpot.Location = new System.Drawing.Point(0, -30);
            this.pbSpot.Name = "pbSpot";
            this.pbSpot.Size = new System.Drawing.Size(419, 277);
            this.pbSpot.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbSpot.TabIndex = 27;
            this.pbSpot.TabStop = false;
            this.pbSpot.Click += new System.EventHandler(this.pbSpot_Click);
            // 
            // pnlNumberplate
            // 
            this.pnlNumberplate.BackColor = System.Drawing.Color.FromArgb(103, 125, 175);
            this.pnlNumberplate.BorderColor = System.Drawing.Color.Empty;
            this.pnlNumberplate.Controls.Add(this.lblNumberplate);
            this.pnlNumberplate.Location = new System.Drawing.Point(3, 24);
            this.pnlNumberplate.Name = "pnlNumberplate";
            this.pnlNumberplate.Size = new System.Drawing.Size(263, 44);
            this.pnlNumberplate.TabIndex = 29;
            // 
            // lblNumberplate
            // 
            this.lblNumberplate.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblNumberplate.BackColor = System.Drawing.Color.Transparent;
            this.lblNumberplate.Font = new System.Drawing.Font("Century Gothic", 25F);
            this.lblNumberplate.ForeColor = System.Drawing.Color.White;
            this.lblNumberplate.Location = new System.Drawing.Point(0, 0);
            this.lblNumberplate.Name = "lblNumberplate";
            this.lblNumberplate.Size = new System.Drawing.Size(263, 44);
            this.lblNumberplate.TabIndex = 0;
            this.lblNumberplate.Tag = "*";
            this.lblNumberplate.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnOpen
            // 
            this.btnOpen.BackColor = System.Drawing.Color.FromArgb(67, 31, 75);
            this.btnOpen.CaptionPadding = 0;
            this.btnOpen.DisabledImage = null;
            this.btnOpen.ForeColor = System.Drawing.Color.White;
            this.btnOpen.Location = new System.Drawing.Point(269, 24);
            this.btnOpen.Name = "btnOpen";
            this.btnOpen.Size = new System.Drawing.Size(155, 45);
            this.btnOpen.TabIndex = 28;
            this.btnOpen.Click += new System.EventHandler(this.btnOpen_Click);
            // 
            // lblDirection
            // 
            this.lblDirection.Font = new System.Drawing.Font("Century Gothic", 15F);
            this.lblDirection.ForeColor = System.Drawing.Color.Black;
            this.lblDirection.Location = new System.Drawing.Point(3, 0);
            this.lblDirection.Name = "lblDirection";
            this.lblDirection.Size = new System.Drawing.Size(156, 21);
            this.lblDirection.TabIndex = 32;
            this.lblDirection.Tag = "*";
            this.lblDirection.Text = "lblDirection";
            this.lblDirection.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ucPreview
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.lblDirection);
            this.Controls.Add(this.pnlBorder);
            this.Controls.Add(this.lblSpotName);
            this.Controls.Add(this.pnlNumberplate);
            this.Controls.Add(this.btnOpen);
            this.DoubleBuffered = true;
            this.Name = "ucPreview";
            this.Size = new System.Drawing.Size(427, 305);
            this.Load += new System.EventHandler(this.ucPreview_Load);
            this.pnlBorder.ResumeLayout(false);
            this.pnlSpot.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbSpot)).EndInit();
            this.pnlNumberplate.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private CaldaZa.uc2Button btnOpen;
        private CaldaZa.uc2Panel pnlNumberplate;
        private System.Windows.Forms.Label lblNumberplate;
        private System.Windows.Forms.Label lblSpotName;
        private System.Windows.Forms.PictureBox pbSpot;
        private CaldaZa.uc2Panel pnlSpot;
        private CaldaZa.uc2Panel pnlBorder;
        private System.Windows.Forms.Label lblDirection;
    }
}
