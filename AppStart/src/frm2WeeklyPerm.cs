/*
 * Modal dialog for choosing a daily time window and a set of weekdays. The caller reads the public
 * pickers and checkboxes after the dialog closes with OK or Cancel. The constructor defaults the
 * window to 06:00–22:00 on today's date. When the display is not FullHD, it replaces the designer
 * layout with a smaller one. The two value-changed handlers keep From no later than To.
 */
using System;
using CaldaZa;
using System.Windows.Forms;
using System.Drawing;
using AppStart.Properties;

namespace AppStart
{   public class frm2WeeklyPerm : frm2Base
    {
        private uc2Button btnOk;
        private uc2Button btnCancel;
        /// <summary>
        /// The pickers and day checkboxes are public so the caller can read the choice after the
        /// dialog returns.
        /// </summary>
        public System.Windows.Forms.DateTimePicker dtpFrom;
        public System.Windows.Forms.DateTimePicker dtpTo;
        public System.Windows.Forms.CheckBox chkSunday;
        public System.Windows.Forms.CheckBox chkMonday;
        public System.Windows.Forms.CheckBox chkTuesday;
        public System.Windows.Forms.CheckBox chkWednesday;
        public System.Windows.Forms.CheckBox chkThursday;
        public System.Windows.Forms.CheckBox chkFriday;
        public System.Windows.Forms.CheckBox chkSaturday;
        private System.ComponentModel.IContainer components = null;

        public frm2WeeklyPerm()
        {
            InitializeComponent();

            // Chained assignments give both buttons the same alignment and a 15pt font; the HD
            // branch below lowers the font to 10pt.
            this.btnOk.Caption.TextAlign = btnCancel.Caption.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnCancel.Caption.Font = this.btnOk.Caption.Font = new System.Drawing.Font("Century Gothic", 15f);
            // Both values carry today's date, so the From/To comparisons depend only on the time
            // shown by the "HH:mm" format.
            this.dtpFrom.Value = new DateTime(DateTime.Today.Year, DateTime.Today.Month, DateTime.Today.Day, 6, 0, 0);
            this.dtpTo.Value = new DateTime(DateTime.Today.Year, DateTime.Today.Month, DateTime.Today.Day, 22, 0, 0);


            // Every location and size below replaces the designer's FullHD coordinates so the
            // controls fit the smaller background image.
            if (!cCommons.FullHD)
            {//HD ready
                
                this.BackgroundImage = Resources.frm2WeeklyPerm_hdready;
                // The form takes the background image's size so the image and the repositioned
                // controls line up.
                this.Size = this.BackgroundImage.Size;
                this.btnOk.Caption.Font = this.btnCancel.Caption.Font = new System.Drawing.Font("Century Gothic", 10f);
                this.btnOk.Location = new System.Drawing.Point(70, 235);
                this.btnOk.Size = new System.Drawing.Size(120, 30);
                this.btnCancel.Location = new System.Drawing.Point(206, 235);
                this.btnCancel.Size = new System.Drawing.Size(120, 30);

                this.dtpFrom.Font = new System.Drawing.Font("Century Gothic", 7f); 
                this.dtpFrom.Location = new System.Drawing.Point(97, 38);
                this.dtpFrom.Size = new System.Drawing.Size(96, 19);

                this.dtpTo.Font = new System.Drawing.Font("Century Gothic", 7f); 
                this.dtpTo.Location = new System.Drawing.Point(204, 38);
                this.dtpTo.Size = new System.Drawing.Size(95, 19);

                this.chkSunday.Font = new System.Drawing.Font("Century Gothic", 7f);
                this.chkSunday.Location = new System.Drawing.Point(149, 63);
                this.chkSunday.Size = new System.Drawing.Size(64, 19);

                this.chkMonday.Font = new System.Drawing.Font("Century Gothic", 7f);
                this.chkMonday.Location = new System.Drawing.Point(149, 86);
                this.chkMonday.Size = new System.Drawing.Size(72, 19);

                this.chkTuesday.Font = new System.Drawing.Font("Century Gothic", 7f);
                this.chkTuesday.Location = new System.Drawing.Point(149, 109);
                this.chkTuesday.Size = new System.Drawing.Size(67, 19);

                this.chkWednesday.Font = new System.Drawing.Font("Century Gothic", 7f);
                this.chkWednesday.Location = new System.Drawing.Point(149, 132);
                this.chkWednesday.Size = new System.Drawing.Size(84, 19);

                this.chkThursday.Font = new System.Drawing.Font("Century Gothic", 7f);
                this.chkThursday.Location = new System.Drawing.Point(149, 155);
                this.chkThursday.Size = new System.Drawing.Size(75, 19);

                this.chkFriday.Font = new System.Drawing.Font("Century Gothic", 7f);
                this.chkFriday.Location = new System.Drawing.Point(149, 178);
                this.chkFriday.Size = new System.Drawing.Size(59, 19);

                this.chkSaturday.Font = new System.Drawing.Font("Century Gothic", 7f);
                this.chkSaturday.Location = new System.Drawing.Point(149, 201);
                this.chkSaturday.Size = new System.Drawing.Size(75, 19);
            }              
        }

        /// <summary>
        /// Registers the OK and CANCEL caption keys with their default texts; the returned strings
        /// are not used here.
        /// </summary>
        protected override void AddLangItems()
        {
            Language.GetControlText("frm2WeeklyPerm.btnOk.labCaption", "OK");
            Language.GetControlText("frm2WeeklyPerm.btnCancel.labCaption", "CANCEL");
        }

        private void frm2WeeklyPerm_KeyDown(object sender, KeyEventArgs e)
        {
            // Only a bare Escape, without Ctrl, Alt or Shift, cancels. It goes through the Cancel
            // handler so DialogResult is set the same way as for a click.
            if (!e.Control && !e.Alt && !e.Shift && e.KeyCode == Keys.Escape)
            {
                this.btnCancel_Click(null, new EventArgs());
            }
        }

        #region events

        private void btnOk_Click(object sender, EventArgs e)
        {
            // The caller gets OK only through this button; every other way out of this class sets
            // Cancel.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        #endregion

        #region methods

        private void frm2WeeklyPerm_Load(object sender, EventArgs e)
        {
            // The day captions use the frm2Permission keys, replacing the designer's uppercase
            // English texts when the form loads.
            chkSunday.Text = Language.GetControlText("frm2Permission.dgvWeeklyPerm.Sunday");
            chkMonday.Text = Language.GetControlText("frm2Permission.dgvWeeklyPerm.Monday");
            chkTuesday.Text = Language.GetControlText("frm2Permission.dgvWeeklyPerm.Tuesday");
            chkWednesday.Text = Language.GetControlText("frm2Permission.dgvWeeklyPerm.Wednesday");
            chkThursday.Text = Language.GetControlText("frm2Permission.dgvWeeklyPerm.Thursday");
            chkFriday.Text = Language.GetControlText("frm2Permission.dgvWeeklyPerm.Friday");
            chkSaturday.Text = Language.GetControlText("frm2Permission.dgvWeeklyPerm.Saturday");
        }

        private void dtpFrom_ValueChanged(object sender, EventArgs e)
        {
            // Moving From past To pulls To up to match; for example, From 23:00 with To 22:00
            // makes To 23:00. dtpTo's handler is detached during the write so it does not run in
            // response to this change.
            if (dtpFrom.Value > dtpTo.Value)
            {
                dtpTo.ValueChanged -= new EventHandler(dtpTo_ValueChanged);
                dtpTo.Value = dtpFrom.Value;
                dtpTo.ValueChanged += new EventHandler(dtpTo_ValueChanged);
            }                
        }

        private void dtpTo_ValueChanged(object sender, EventArgs e)
        {
            // This mirrors the From handler: moving To before From pulls From down to the same
            // value.
            if (dtpTo.Value < dtpFrom.Value)
            {
                dtpFrom.ValueChanged -= new EventHandler(dtpFrom_ValueChanged);
                dtpFrom.Value = dtpTo.Value;
                dtpFrom.ValueChanged += new EventHandler(dtpFrom_ValueChanged);
            }
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout for the FullHD size. The pickers use up-down spinners with an "HH:mm"
        /// format, so only the time is edited.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frm2WeeklyPerm));
            this.btnOk = new CaldaZa.uc2Button();
            this.btnCancel = new CaldaZa.uc2Button();
            this.dtpFrom = new System.Windows.Forms.DateTimePicker();
            this.dtpTo = new System.Windows.Forms.DateTimePicker();
            this.chkSunday = new System.Windows.Forms.CheckBox();
            this.chkMonday = new System.Windows.Forms.CheckBox();
            this.chkTuesday = new System.Windows.Forms.CheckBox();
            this.chkWednesday = new System.Windows.Forms.CheckBox();
            this.chkThursday = new System.Windows.Forms.CheckBox();
            this.chkFriday = new System.Windows.Forms.CheckBox();
            this.chkSaturday = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // btnOk
            // 
            this.btnOk.BackColor = System.Drawing.Color.FromArgb(204, 130, 9);
            this.btnOk.CaptionPadding = 0;
            this.btnOk.DisabledImage = null;
            this.btnOk.ForeColor = System.Drawing.Color.White;
            this.btnOk.Location = new System.Drawing.Point(68, 331);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(181, 50);
            this.btnOk.TabIndex = 39;
            this.btnOk.TabStop = false;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.FromArgb(97, 12, 17);
            this.btnCancel.CaptionPadding = 0;
            this.btnCancel.DisabledImage = null;
            this.btnCancel.ForeColor = System.Drawing.Color.White;
            this.btnCancel.Location = new System.Drawing.Point(301, 331);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(181, 50);
            this.btnCancel.TabIndex = 40;
            this.btnCancel.TabStop = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // dtpFrom
            // 
            this.dtpFrom.CalendarFont = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.dtpFrom.CustomFormat = "HH:mm";
            this.dtpFrom.Font = new System.Drawing.Font("Century Gothic", 12F);
            this.dtpFrom.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpFrom.Location = new System.Drawing.Point(134, 53);
            this.dtpFrom.Name = "dtpFrom";
            this.dtpFrom.ShowUpDown = true;
            this.dtpFrom.Size = new System.Drawing.Size(138, 27);
            this.dtpFrom.TabIndex = 41;
            this.dtpFrom.ValueChanged += new System.EventHandler(this.dtpFrom_ValueChanged);
            // 
            // dtpTo
            // 
            this.dtpTo.CalendarFont = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.dtpTo.CustomFormat = "HH:mm";
            this.dtpTo.Font = new System.Drawing.Font("Century Gothic", 12F);
            this.dtpTo.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpTo.Location = new System.Drawing.Point(285, 53);
            this.dtpTo.Name = "dtpTo";
            this.dtpTo.ShowUpDown = true;
            this.dtpTo.Size = new System.Drawing.Size(137, 27);
            this.dtpTo.TabIndex = 42;
            this.dtpTo.ValueChanged += new System.EventHandler(this.dtpTo_ValueChanged);
            // 
            // chkSunday
            // 
            this.chkSunday.AutoSize = true;
            this.chkSunday.BackColor = System.Drawing.Color.Transparent;
            this.chkSunday.Font = new System.Drawing.Font("Century Gothic", 15F);
            this.chkSunday.ForeColor = System.Drawing.Color.White;
            this.chkSunday.Location = new System.Drawing.Point(198, 86);
            this.chkSunday.Name = "chkSunday";
            this.chkSunday.Size = new System.Drawing.Size(110, 27);
            this.chkSunday.TabIndex = 50;
            this.chkSunday.Text = "SUNDAY";
            this.chkSunday.UseVisualStyleBackColor = false;
            // 
            // chkMonday
            // 
            this.chkMonday.AutoSize = true;
            this.chkMonday.BackColor = System.Drawing.Color.Transparent;
            this.chkMonday.Font = new System.Drawing.Font("Century Gothic", 15F);
            this.chkMonday.ForeColor = System.Drawing.Color.White;
            this.chkMonday.Location = new System.Drawing.Point(198, 119);
            this.chkMonday.Name = "chkMonday";
            this.chkMonday.Size = new System.Drawing.Size(121, 27);
            this.chkMonday.TabIndex = 51;
            this.chkMonday.Text = "MONDAY";
            this.chkMonday.UseVisualStyleBackColor = false;
            // 
            // chkTuesday
            // 
            this.chkTuesday.AutoSize = true;
            this.chkTuesday.BackColor = System.Drawing.Color.Transparent;
            this.chkTuesday.Font = new System.Drawing.Font("Century Gothic", 15F);
            this.chkTuesday.ForeColor = System.Drawing.Color.White;
            this.chkTuesday.Location = new System.Drawing.Point(198, 152);
            this.chkTuesday.Name = "chkTuesday";
            this.chkTuesday.Size = new System.Drawing.Size(114, 27);
            this.chkTuesday.TabIndex = 52;
            this.chkTuesday.Text = "TUESDAY";
            this.chkTuesday.UseVisualStyleBackColor = false;
            // 
            // chkWednesday
            // 
            this.chkWednesday.AutoSize = true;
            this.chkWednesday.BackColor = System.Drawing.Color.Transparent;
            this.chkWednesday.Font = new System.Drawing.Font("Century Gothic", 15F);
            this.chkWednesday.ForeColor = System.Drawing.Color.White;
            this.chkWednesday.Location = new System.Drawing.Point(198, 185);
            this.chkWednesday.Name = "chkWednesday";
            this.chkWednesday.Size = new System.Drawing.Size(151, 27);
            this.chkWednesday.TabIndex = 53;
            this.chkWednesday.Text = "WEDNESDAY";
            this.chkWednesday.UseVisualStyleBackColor = false;
            // 
            // chkThursday
            // 
            this.chkThursday.AutoSize = true;
            this.chkThursday.BackColor = System.Drawing.Color.Transparent;
            this.chkThursday.Font = new System.Drawing.Font("Century Gothic", 15F);
            this.chkThursday.ForeColor = System.Drawing.Color.White;
            this.chkThursday.Location = new System.Drawing.Point(198, 218);
            this.chkThursday.Name = "chkThursday";
            this.chkThursday.Size = new System.Drawing.Size(129, 27);
            this.chkThursday.TabIndex = 54;
            this.chkThursday.Text = "THURSDAY";
            this.chkThursday.UseVisualStyleBackColor = false;
            // 
            // chkFriday
            // 
            this.chkFriday.AutoSize = true;
            this.chkFriday.BackColor = System.Drawing.Color.Transparent;
            this.chkFriday.Font = new System.Drawing.Font("Century Gothic", 15F);
            this.chkFriday.ForeColor = System.Drawing.Color.White;
            this.chkFriday.Location = new System.Drawing.Point(198, 251);
            this.chkFriday.Name = "chkFriday";
            this.chkFriday.Size = new System.Drawing.Size(99, 27);
            this.chkFriday.TabIndex = 55;
            this.chkFriday.Text = "FRIDAY";
            this.chkFriday.UseVisualStyleBackColor = false;
            // 
            // chkSaturday
            // 
            this.chkSaturday.AutoSize = true;
            this.chkSaturday.BackColor = System.Drawing.Color.Transparent;
            this.chkSaturday.Font = new System.Drawing.Font("Century Gothic", 15F);
            this.chkSaturday.ForeColor = System.Drawing.Color.White;
            this.chkSaturday.Location = new System.Drawing.Point(198, 284);
            this.chkSaturday.Name = "chkSaturday";
            this.chkSaturday.Size = new System.Drawing.Size(130, 27);
            this.chkSaturday.TabIndex = 56;
            this.chkSaturday.Text = "SATURDAY";
            this.chkSaturday.UseVisualStyleBackColor = false;
            // 
            // frm2WeeklyPerm
            // 
            this.BackgroundImage = AppStart.Properties.Resources.frm2WeeklyPerm;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Tile;
            this.ClientSize = new System.Drawing.Size(549, 393);
            this.Controls.Add(this.chkSaturday);
            this.Controls.Add(this.chkFriday);
            this.Controls.Add(this.chkThursday);
            this.Controls.Add(this.chkWednesday);
            this.Controls.Add(this.chkTuesday);
            this.Controls.Add(this.chkMonday);
            this.Controls.Add(this.chkSunday);
            this.Controls.Add(this.dtpTo);
            this.Controls.Add(this.dtpFrom);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frm2WeeklyPerm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Load += new System.EventHandler(this.frm2WeeklyPerm_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frm2WeeklyPerm_KeyDown);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
