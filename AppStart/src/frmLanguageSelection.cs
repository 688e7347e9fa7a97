/*
 * Language picker shown before the rest of the UI. It fills a drop-down list with the names in
 * tblLanguage and selects the first one. OK or Enter closes the form with DialogResult.OK, and
 * Cancel closes it with Cancel. The caller then reads Language for the chosen name.
 */
using System;
using System.Windows.Forms;
using CaldaZa;

namespace AppStart
{
    public class frmLanguageSelection : frmBase
    {
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cmbLanguage;
        private uc2Button btnCancel;
        private uc2Button btnOK;
        private System.ComponentModel.IContainer components = null;

        public frmLanguageSelection()
        {
            cLog.DebugLog("frmLanguageSelection.frmLanguageSelection()");

            this.InitializeComponent();       

            System.Data.DataTable oDataTable;

            Exception eException;

            // The database call reports failure through eException rather than by throwing, so
            // both out values are checked next.
            CDBInterface.ExecSQLCommandToDataTable(
            "select lng_Name from tblLanguage",
            out oDataTable,
            out eException);

            // A failed read or a missing table makes the constructor throw, and no form is
            // created.
            if (eException != null || oDataTable == null)
            {
                cLog.DebugLog("frmLanguageSelection: reading tblLanguage failed: " + eException);
                throw new InvalidOperationException("Could not read tblLanguage.", eException);
            }

            this.cmbLanguage.DataSource = oDataTable;
            this.cmbLanguage.DisplayMember = "lng_Name";
            // Display and value are the same column, so SelectedValue is the language name itself.
            this.cmbLanguage.ValueMember = "lng_Name";

            // With an empty table there is no item at index 0, and setting SelectedIndex throws
            // ArgumentOutOfRangeException.
            this.cmbLanguage.SelectedIndex = 0;

            this.btnOK.Caption.Text = "OK";
            this.btnCancel.Caption.Text = "CANCEL";
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            cLog.DebugLog("frmLanguageSelection.btnOK_Click()");

            DialogResult = DialogResult.OK;

            this.Close();
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            cLog.DebugLog("frmLanguageSelection.btnExit_Click()");

            DialogResult = DialogResult.Cancel;

            this.Close();
        }

        private void frmLanguageSelection_Load(object sender, EventArgs e)
        {
            cLog.DebugLog("frmLanguageSelection.frmLanguageSelection_Load()");
            // Centers the form on the primary monitor using half sizes. For example, a
            // 1920-pixel-wide screen and a 600-pixel-wide form give x = 960 − 300 = 660.
            this.Location = new System.Drawing.Point(SystemInformation.PrimaryMonitorSize.Width / 2 - this.Width / 2, SystemInformation.PrimaryMonitorSize.Height / 2 - this.Height / 2);
        }

        private void cmbLanguage_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter confirms the current choice. Null arguments are fine because the handler
            // ignores them.
            if (e.KeyCode == Keys.Return)
                btnOK_Click(null, null);
        }

        private void frmLanguageSelection_Shown(object sender, EventArgs e)
        {
            // Caption fonts and geometry are applied in Shown, after Load and the first layout,
            // with the same settings for both buttons.
            this.btnOK.Caption.Font = new System.Drawing.Font("Century Gothic", 20);
            this.btnOK.Caption.Location = new System.Drawing.Point(10, 10);
            this.btnOK.Caption.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.btnOK.Caption.Size = new System.Drawing.Size(235, 57);
            this.btnCancel.Caption.Font = new System.Drawing.Font("Century Gothic", 20);
            this.btnCancel.Caption.Location = new System.Drawing.Point(10, 10);
            this.btnCancel.Caption.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.btnCancel.Caption.Size = new System.Drawing.Size(235, 57);
        }

        /// <summary>
        /// Returns the lng_Name value of the selected row as text.
        /// </summary>
        public string Language { get { return this.cmbLanguage.SelectedValue.ToString(); } }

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
            this.label1 = new System.Windows.Forms.Label();
            this.cmbLanguage = new System.Windows.Forms.ComboBox();
            this.btnCancel = new CaldaZa.uc2Button();
            this.btnOK = new CaldaZa.uc2Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Century Gothic", 20.25F);
            this.label1.ForeColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.label1.Location = new System.Drawing.Point(34, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(284, 33);
            this.label1.TabIndex = 13;
            this.label1.Text = "CHOOSE LANGUAGE";
            // 
            // cmbLanguage
            // 
            this.cmbLanguage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbLanguage.Font = new System.Drawing.Font("Century Gothic", 20.25F);
            this.cmbLanguage.FormattingEnabled = true;
            this.cmbLanguage.Location = new System.Drawing.Point(40, 45);
            this.cmbLanguage.Name = "cmbLanguage";
            this.cmbLanguage.Size = new System.Drawing.Size(520, 41);
            this.cmbLanguage.TabIndex = 0;
            this.cmbLanguage.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbLanguage_KeyDown);
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.FromArgb(22, 60, 135);
            this.btnCancel.CaptionPadding = 10;
            this.btnCancel.DisabledImage = null;
            this.btnCancel.ForeColor = System.Drawing.Color.FromArgb(209, 213, 224);
            this.btnCancel.Location = new System.Drawing.Point(305, 122);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(255, 77);
            this.btnCancel.TabIndex = 15;
            this.btnCancel.TabStop = false;
            this.btnCancel.Tag = "CANCEL";
            this.btnCancel.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // btnOK
            // 
            this.btnOK.BackColor = System.Drawing.Color.FromArgb(19, 49, 111);
            this.btnOK.CaptionPadding = 10;
            this.btnOK.DisabledImage = null;
            this.btnOK.ForeColor = System.Drawing.Color.FromArgb(209, 213, 224);
            this.btnOK.Location = new System.Drawing.Point(40, 122);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(255, 77);
            this.btnOK.TabIndex = 14;
            this.btnOK.TabStop = false;
            this.btnOK.Tag = "OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // frmLanguageSelection
            // 
            this.BackColor = System.Drawing.Color.Black;
            this.BackgroundImage = AppStart.Properties.Resources._06_inactive;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(600, 220);
            this.ControlBox = false;
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.cmbLanguage);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "frmLanguageSelection";
            this.Text = "";
            this.Load += new System.EventHandler(this.frmLanguageSelection_Load);
            this.Shown += new System.EventHandler(this.frmLanguageSelection_Shown);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
