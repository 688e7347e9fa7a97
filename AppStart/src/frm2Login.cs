/*
 * Asks for a login name and password and lets the user in only when cCommons.GetUserRight accepts
 * them. On success the session's rights, login name and user ID go into cParameterWrapper and the
 * dialog closes with OK; on failure the dialog stays open with a message and an empty password
 * box. Enter and Escape in either text box act as the two buttons.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using CaldaZa;

namespace AppStart
{
    /// <summary>
    /// Asks for the login name and password. A user of tblUser with the password's SHA-1 is let
    /// in (DialogResult OK); usr_Right 0 is the administrator, who may edit, others only look.
    /// </summary>
    public class frm2Login : frm2Base
    {
        private System.Windows.Forms.Label labLogin;
        private System.Windows.Forms.Label labPassword;
        private System.Windows.Forms.Label labMessage;
        private System.Windows.Forms.TextBox tbLogin;
        private System.Windows.Forms.TextBox tbPassword;
        private uc2Button btnOK;
        private uc2Button btnCancel;
        private System.ComponentModel.IContainer components = null;

        public frm2Login()
        {
            cLog.DebugLog("frm2Login.frm2Login()");

            this.InitializeComponent();

            // The picture is looked up by name through the resource manager that Start sets, so
            // renaming the resource means changing these strings as well.
            this.BackgroundImage = (Bitmap)cCommons.rmAppStart.GetObject(cCommons.FullHD ? "frm2Login" : "frm2Login_hdready");
            this.btnOK.Caption.Text = "OK";
            this.btnCancel.Caption.Text = "CANCEL";
        }

        /// <summary>
        /// Each key is paired with its English default. btnOK_Click later reads the failure message
        /// by the same key, so the two strings must stay equal.
        /// </summary>
        protected override void AddLangItems()
        {
            Language.GetControlText("frm2Login", "LOGIN");
            Language.GetControlText("frm2Login.labLogin", "LOGIN NAME");
            Language.GetControlText("frm2Login.labPassword", "PASSWORD");
            Language.GetControlText("frm2Login.btnOK.labCaption", "OK");
            Language.GetControlText("frm2Login.btnCancel.labCaption", "CANCEL");
            Language.GetControlText("frm2Login.MsgLoginFailed", "Wrong login name or password!");
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            cLog.DebugLog("frm2Login.btnOK_Click()");

            int iUserRight;
            // Only the password is cleared and focused, so the user retypes just that and keeps
            // the login name.
            if (!cCommons.GetUserRight(tbLogin.Text, tbPassword.Text, out iUserRight))
            {
                cLog.AddToLog("Login refused: " + tbLogin.Text, eVC_LogLevel.INFO);
                labMessage.Text = Language.GetControlText("frm2Login.MsgLoginFailed");
                labMessage.Visible = true;
                tbPassword.Text = "";
                tbPassword.Select();
                return;
            }

            // Only the value equal to EUserRight.Admin gives administrator rights; any other right
            // gives a user who may only look.
            cParameterWrapper.Admin = iUserRight == (int)EUserRight.Admin;
            cParameterWrapper.UserLoginName = tbLogin.Text;
            // This is a second query after the check. It returns USERID_NOTSET when no active row
            // has this login.
            cParameterWrapper.UserId = GetUserId(tbLogin.Text);
            cLog.AddToLog("Logged in: " + tbLogin.Text, eVC_LogLevel.INFO);

            // Main opens the main window only on OK; any other result ends the program.
            DialogResult = DialogResult.OK;
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            cLog.DebugLog("frm2Login.btnCancel_Click()");

            DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// usr_ID of the active user with this login; the permissions are saved under it.
        /// </summary>
        private static long GetUserId(string psLogin)
        {
            // The command runs under the lock shared with the other users of the connection from
            // getConnection.
            lock (TorveDex.CDBManager._lock)
            {
                using (IDbCommand oCommand = TorveDex.CDBManager.getConnection().CreateCommand())
                {
                    // The login is passed as a parameter. Only rows with usr_Status 1 count, and
                    // if several match, ExecuteScalar gives the first row's value.
                    oCommand.CommandText = "select usr_ID from tblUser where usr_Login=@login and usr_Status=1";
                    IDbDataParameter oLogin = oCommand.CreateParameter();
                    oLogin.ParameterName = "@login";
                    oLogin.Value = psLogin;
                    oCommand.Parameters.Add(oLogin);
                    object oId = oCommand.ExecuteScalar();
                    return oId == null ? cCommons.USERID_NOTSET : Convert.ToInt64(oId);
                }
            }
        }

        /// <summary>
        /// Enter in either box logs in, Escape cancels.
        /// </summary>
        private void tb_KeyDown(object sender, KeyEventArgs e)
        {
            // Both text boxes use this handler. The click handlers get null sender and arguments,
            // which they do not read.
            if (e.KeyCode == Keys.Return)
                btnOK_Click(null, null);
            else if (e.KeyCode == Keys.Escape)
                btnCancel_Click(null, null);
        }

        private void frm2Login_Load(object sender, EventArgs e)
        {
            // StartPosition is Manual, so the form is centred by hand. For example, a 600 x 225
            // form on a 1920 x 1080 monitor lands at (660, 428).
            this.Location = new Point(SystemInformation.PrimaryMonitorSize.Width / 2 - this.Width / 2, SystemInformation.PrimaryMonitorSize.Height / 2 - this.Height / 2);
            this.tbLogin.Select();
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
        /// The two buttons have TabStop false, so Tab moves only between the two boxes.
        /// </summary>
        private void InitializeComponent()
        {
            this.labLogin = new System.Windows.Forms.Label();
            this.labPassword = new System.Windows.Forms.Label();
            this.labMessage = new System.Windows.Forms.Label();
            this.tbLogin = new System.Windows.Forms.TextBox();
            this.tbPassword = new System.Windows.Forms.TextBox();
            this.btnOK = new CaldaZa.uc2Button();
            this.btnCancel = new CaldaZa.uc2Button();
            this.SuspendLayout();
            // 
            // labLogin
            // 
            this.labLogin.BackColor = System.Drawing.Color.Transparent;
            this.labLogin.Font = new System.Drawing.Font("Century Gothic", 15.75F);
            this.labLogin.ForeColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.labLogin.Location = new System.Drawing.Point(34, 20);
            this.labLogin.Name = "labLogin";
            this.labLogin.Size = new System.Drawing.Size(220, 30);
            this.labLogin.Text = "LOGIN NAME";
            // 
            // tbLogin
            // 
            this.tbLogin.Font = new System.Drawing.Font("Century Gothic", 15.75F);
            this.tbLogin.Location = new System.Drawing.Point(260, 17);
            this.tbLogin.MaxLength = 50;
            this.tbLogin.Name = "tbLogin";
            this.tbLogin.Size = new System.Drawing.Size(300, 33);
            this.tbLogin.TabIndex = 0;
            this.tbLogin.Tag = "*";
            this.tbLogin.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tb_KeyDown);
            // 
            // labPassword
            // 
            this.labPassword.BackColor = System.Drawing.Color.Transparent;
            this.labPassword.Font = new System.Drawing.Font("Century Gothic", 15.75F);
            this.labPassword.ForeColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.labPassword.Location = new System.Drawing.Point(34, 70);
            this.labPassword.Name = "labPassword";
            this.labPassword.Size = new System.Drawing.Size(220, 30);
            this.labPassword.Text = "PASSWORD";
            // 
            // tbPassword
            // 
            this.tbPassword.Font = new System.Drawing.Font("Century Gothic", 15.75F);
            this.tbPassword.Location = new System.Drawing.Point(260, 67);
            this.tbPassword.MaxLength = 50;
            this.tbPassword.Name = "tbPassword";
            this.tbPassword.PasswordChar = '*';
            this.tbPassword.Size = new System.Drawing.Size(300, 33);
            this.tbPassword.TabIndex = 1;
            this.tbPassword.Tag = "*";
            this.tbPassword.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tb_KeyDown);
            // 
            // labMessage
            // 
            this.labMessage.BackColor = System.Drawing.Color.Transparent;
            this.labMessage.Font = new System.Drawing.Font("Century Gothic", 12F);
            this.labMessage.ForeColor = System.Drawing.Color.FromArgb(255, 96, 96);
            this.labMessage.Location = new System.Drawing.Point(34, 110);
            this.labMessage.Name = "labMessage";
            this.labMessage.Size = new System.Drawing.Size(526, 24);
            this.labMessage.Tag = "*";
            this.labMessage.Visible = false;
            // 
            // btnOK
            // 
            this.btnOK.BackColor = System.Drawing.Color.FromArgb(19, 49, 111);
            this.btnOK.CaptionPadding = 10;
            this.btnOK.DisabledImage = null;
            this.btnOK.ForeColor = System.Drawing.Color.FromArgb(209, 213, 224);
            this.btnOK.Location = new System.Drawing.Point(40, 145);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(255, 60);
            this.btnOK.TabIndex = 2;
            this.btnOK.TabStop = false;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.FromArgb(22, 60, 135);
            this.btnCancel.CaptionPadding = 10;
            this.btnCancel.DisabledImage = null;
            this.btnCancel.ForeColor = System.Drawing.Color.FromArgb(209, 213, 224);
            this.btnCancel.Location = new System.Drawing.Point(305, 145);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(255, 60);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.TabStop = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // frm2Login
            // 
            this.BackColor = System.Drawing.Color.Black;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(600, 225);
            this.ControlBox = false;
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.labMessage);
            this.Controls.Add(this.tbPassword);
            this.Controls.Add(this.labPassword);
            this.Controls.Add(this.tbLogin);
            this.Controls.Add(this.labLogin);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "frm2Login";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "LOGIN";
            this.Load += new System.EventHandler(this.frm2Login_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
