/*
 * Collects a car's plate and arrival time for a new arrival, or the departure time for a car being
 * led out. Once the dialog closes with OK, NumberPlate, TimeIN and TimeOUT give the values. The
 * constructor picks the mode from whether a plate was passed. That choice sets which pickers can
 * be edited or seen, and whether OK starts enabled. Each moment is split over a date picker and a
 * time picker, and the properties join the two back together.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using CaldaZa;

namespace AppStart
{
    /// <summary>
    /// Dialog of the parking report. With an empty plate it records a new arrival (plate and
    /// time in); with a plate it leads that car out (time out), the plate and time in fixed.
    /// </summary>
    public class frm2ParkingModify : frm2Base
    {
        private System.Windows.Forms.Label labPlate;
        private System.Windows.Forms.Label labTimeIn;
        private System.Windows.Forms.Label labTimeOut;
        private System.Windows.Forms.TextBox tbPlate;
        private System.Windows.Forms.DateTimePicker dtpInDate;
        private System.Windows.Forms.DateTimePicker dtpInTime;
        private System.Windows.Forms.DateTimePicker dtpOutDate;
        private System.Windows.Forms.DateTimePicker dtpOutTime;
        private uc2Button btnOK;
        private uc2Button btnCancel;
        private System.ComponentModel.IContainer components = null;

        private bool bLeadOut;
        private DateTime dtTimeIN;

        public frm2ParkingModify(string psNumberPlate, DateTime pdtTimeIN)
        {
            cLog.DebugLog("frm2ParkingModify.frm2ParkingModify()", psNumberPlate);

            this.InitializeComponent();

            // Any non-empty plate picks lead-out mode, even one made only of spaces.
            bLeadOut = !string.IsNullOrEmpty(psNumberPlate);
            // In lead-out mode, TimeIN returns this value as it is, not one rebuilt from the
            // disabled pickers.
            dtTimeIN = pdtTimeIN;
            tbPlate.Text = psNumberPlate;
            // Both pickers hold the full value, but TimeIN uses only the date of one and the time
            // of day of the other.
            dtpInDate.Value = dtpInTime.Value = pdtTimeIN;
            dtpOutDate.Value = dtpOutTime.Value = DateTime.Now;

            // A car led out keeps its plate and arrival; a new arrival has no departure yet.
            tbPlate.ReadOnly = bLeadOut;
            dtpInDate.Enabled = dtpInTime.Enabled = !bLeadOut;
            labTimeOut.Visible = dtpOutDate.Visible = dtpOutTime.Visible = bLeadOut;
            if (bLeadOut)
                dtpOutDate.MinDate = pdtTimeIN.Date;
            btnOK.Enabled = bLeadOut;

            this.btnOK.Caption.Text = "OK";
            this.btnCancel.Caption.Text = "CANCEL";
        }

        protected override void AddLangItems()
        {
            Language.GetControlText("frm2ParkingModify", "PARKING");
            Language.GetControlText("frm2ParkingModify.labPlate", "PLATENUMBER");
            Language.GetControlText("frm2ParkingModify.labTimeIn", "ARRIVE");
            Language.GetControlText("frm2ParkingModify.labTimeOut", "DEPARTURE");
            Language.GetControlText("frm2ParkingModify.btnOK.labCaption", "OK");
            Language.GetControlText("frm2ParkingModify.btnCancel.labCaption", "CANCEL");
        }

        public string NumberPlate
        {
            get { return tbPlate.Text.Trim(); }
        }

        public DateTime TimeIN
        {
            // For a new arrival, the date part of dtpInDate plus the time of day of dtpInTime, for
            // example that day at 14:30:00.
            get { return bLeadOut ? dtTimeIN : dtpInDate.Value.Date + dtpInTime.Value.TimeOfDay; }
        }

        public DateTime TimeOUT
        {
            get { return dtpOutDate.Value.Date + dtpOutTime.Value.TimeOfDay; }
        }

        private void tbPlate_TextChanged(object sender, EventArgs e)
        {
            btnOK.Enabled = NumberPlate.Length > 0;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void frm2ParkingModify_Load(object sender, EventArgs e)
        {
            // StartPosition is Manual, so this centring on the primary monitor is what places the
            // dialog.
            this.Location = new Point(SystemInformation.PrimaryMonitorSize.Width / 2 - this.Width / 2, SystemInformation.PrimaryMonitorSize.Height / 2 - this.Height / 2);
        }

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
            this.labPlate = new System.Windows.Forms.Label();
            this.labTimeIn = new System.Windows.Forms.Label();
            this.labTimeOut = new System.Windows.Forms.Label();
            this.tbPlate = new System.Windows.Forms.TextBox();
            this.dtpInDate = new System.Windows.Forms.DateTimePicker();
            this.dtpInTime = new System.Windows.Forms.DateTimePicker();
            this.dtpOutDate = new System.Windows.Forms.DateTimePicker();
            this.dtpOutTime = new System.Windows.Forms.DateTimePicker();
            this.btnOK = new CaldaZa.uc2Button();
            this.btnCancel = new CaldaZa.uc2Button();
            this.SuspendLayout();
            // 
            // labPlate
            // 
            this.labPlate.BackColor = System.Drawing.Color.Transparent;
            this.labPlate.Font = new System.Drawing.Font("Century Gothic", 15.75F);
            this.labPlate.ForeColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.labPlate.Location = new System.Drawing.Point(34, 20);
            this.labPlate.Name = "labPlate";
            this.labPlate.Size = new System.Drawing.Size(200, 30);
            this.labPlate.Text = "PLATENUMBER";
            // 
            // tbPlate
            // 
            this.tbPlate.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.tbPlate.Font = new System.Drawing.Font("Century Gothic", 15.75F);
            this.tbPlate.Location = new System.Drawing.Point(240, 17);
            this.tbPlate.MaxLength = 20;
            this.tbPlate.Name = "tbPlate";
            this.tbPlate.Size = new System.Drawing.Size(320, 33);
            this.tbPlate.TabIndex = 0;
            this.tbPlate.Tag = "*";
            this.tbPlate.TextChanged += new System.EventHandler(this.tbPlate_TextChanged);
            // 
            // labTimeIn
            // 
            this.labTimeIn.BackColor = System.Drawing.Color.Transparent;
            this.labTimeIn.Font = new System.Drawing.Font("Century Gothic", 15.75F);
            this.labTimeIn.ForeColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.labTimeIn.Location = new System.Drawing.Point(34, 70);
            this.labTimeIn.Name = "labTimeIn";
            this.labTimeIn.Size = new System.Drawing.Size(200, 30);
            this.labTimeIn.Text = "ARRIVE";
            // 
            // dtpInDate
            // 
            this.dtpInDate.Font = new System.Drawing.Font("Century Gothic", 15.75F);
            this.dtpInDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpInDate.Location = new System.Drawing.Point(240, 67);
            this.dtpInDate.Name = "dtpInDate";
            this.dtpInDate.Size = new System.Drawing.Size(170, 33);
            this.dtpInDate.TabIndex = 1;
            // 
            // dtpInTime
            // 
            this.dtpInTime.Font = new System.Drawing.Font("Century Gothic", 15.75F);
            this.dtpInTime.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.dtpInTime.Location = new System.Drawing.Point(420, 67);
            this.dtpInTime.Name = "dtpInTime";
            this.dtpInTime.ShowUpDown = true;
            this.dtpInTime.Size = new System.Drawing.Size(140, 33);
            this.dtpInTime.TabIndex = 2;
            // 
            // labTimeOut
            // 
            this.labTimeOut.BackColor = System.Drawing.Color.Transparent;
            this.labTimeOut.Font = new System.Drawing.Font("Century Gothic", 15.75F);
            this.labTimeOut.ForeColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.labTimeOut.Location = new System.Drawing.Point(34, 120);
            this.labTimeOut.Name = "labTimeOut";
            this.labTimeOut.Size = new System.Drawing.Size(200, 30);
            this.labTimeOut.Text = "DEPARTURE";
            // 
            // dtpOutDate
            // 
            this.dtpOutDate.Font = new System.Drawing.Font("Century Gothic", 15.75F);
            this.dtpOutDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpOutDate.Location = new System.Drawing.Point(240, 117);
            this.dtpOutDate.Name = "dtpOutDate";
            this.dtpOutDate.Size = new System.Drawing.Size(170, 33);
            this.dtpOutDate.TabIndex = 3;
            // 
            // dtpOutTime
            // 
            this.dtpOutTime.Font = new System.Drawing.Font("Century Gothic", 15.75F);
            this.dtpOutTime.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.dtpOutTime.Location = new System.Drawing.Point(420, 117);
            this.dtpOutTime.Name = "dtpOutTime";
            this.dtpOutTime.ShowUpDown = true;
            this.dtpOutTime.Size = new System.Drawing.Size(140, 33);
            this.dtpOutTime.TabIndex = 4;
            // 
            // btnOK
            // 
            this.btnOK.BackColor = System.Drawing.Color.FromArgb(19, 49, 111);
            this.btnOK.CaptionPadding = 10;
            this.btnOK.DisabledImage = null;
            this.btnOK.ForeColor = System.Drawing.Color.FromArgb(209, 213, 224);
            this.btnOK.Location = new System.Drawing.Point(40, 170);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(255, 60);
            this.btnOK.TabIndex = 5;
            this.btnOK.TabStop = false;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.FromArgb(22, 60, 135);
            this.btnCancel.CaptionPadding = 10;
            this.btnCancel.DisabledImage = null;
            this.btnCancel.ForeColor = System.Drawing.Color.FromArgb(209, 213, 224);
            this.btnCancel.Location = new System.Drawing.Point(305, 170);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(255, 60);
            this.btnCancel.TabIndex = 6;
            this.btnCancel.TabStop = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // frm2ParkingModify
            // 
            this.BackColor = System.Drawing.Color.Black;
            this.ClientSize = new System.Drawing.Size(600, 250);
            this.ControlBox = false;
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.dtpOutTime);
            this.Controls.Add(this.dtpOutDate);
            this.Controls.Add(this.labTimeOut);
            this.Controls.Add(this.dtpInTime);
            this.Controls.Add(this.dtpInDate);
            this.Controls.Add(this.labTimeIn);
            this.Controls.Add(this.tbPlate);
            this.Controls.Add(this.labPlate);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "frm2ParkingModify";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "PARKING";
            this.Load += new System.EventHandler(this.frm2ParkingModify_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
