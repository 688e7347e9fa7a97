namespace AppStart
{
    partial class ucMenuItem
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.labCaption = new System.Windows.Forms.Label();
            this.pbIcon = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pbIcon)).BeginInit();
            this.SuspendLayout();
            // 
            // labCaption
            // 
            this.labCaption.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.labCaption.BackColor = System.Drawing.Color.Transparent;
            this.labCaption.Font = new System.Drawing.Font("Microsoft Sans Serif", 20F);
            this.labCaption.ForeColor = System.Drawing.Color.White;
            this.labCaption.Location = new System.Drawing.Point(3, 59);
            this.labCaption.Name = "labCaption";
            this.labCaption.Size = new System.Drawing.Size(320, 31);
            this.labCaption.TabIndex = 10;
            this.labCaption.Text = "TEXTTEXTTEXT";
            this.labCaption.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            this.labCaption.Visible = false;
            this.labCaption.Click += new System.EventHandler(this.contols_Click);
            // 
            // pbIcon
            // 
            this.pbIcon.Location = new System.Drawing.Point(245, 0);
            this.pbIcon.Name = "pbIcon";
            this.pbIcon.Size = new System.Drawing.Size(90, 106);
            this.pbIcon.TabIndex = 1;
            this.pbIcon.TabStop = false;
            this.pbIcon.Click += new System.EventHandler(this.contols_Click);
            // 
            // ucMenuItem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pbIcon);
            this.Controls.Add(this.labCaption);
            this.Name = "ucMenuItem";
            this.Size = new System.Drawing.Size(335, 106);
            ((System.ComponentModel.ISupportInitialize)(this.pbIcon)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.PictureBox pbIcon;
        private System.Windows.Forms.Label labCaption;
    }
}
