/*
 * Window that shows a web page in an embedded browser filling the form. The page is set by the
 * constructor and can be changed through Url. Escape closes the window whether the form or the
 * browser has focus.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Security.Permissions;
using CaldaZa;

namespace AppStart
{
    public class frmHelp : Form
    {
        private WebBrowser oWebBrowser;
        private System.ComponentModel.IContainer components = null;

        public frmHelp(Uri Url)
        {
            InitializeComponent();
            this.oWebBrowser.Url = Url;
        }

        public Uri Url
        {
            get
            {
                return this.oWebBrowser.Url;
            }
            set
            {
                this.oWebBrowser.Url = value;
            }
        }

        private void frmHelp_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
        }

        /// <summary>
        /// Keys typed inside the browser control do not reach the form's KeyDown, so Escape is also
        /// caught here.
        /// </summary>
        private void oWebBrowser_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmHelp));
            this.oWebBrowser = new System.Windows.Forms.WebBrowser();
            this.SuspendLayout();
            // 
            // oWebBrowser
            // 
            this.oWebBrowser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.oWebBrowser.Location = new System.Drawing.Point(0, 0);
            this.oWebBrowser.MinimumSize = new System.Drawing.Size(20, 20);
            this.oWebBrowser.Name = "oWebBrowser";
            this.oWebBrowser.ScriptErrorsSuppressed = true;
            this.oWebBrowser.Size = new System.Drawing.Size(1184, 730);
            this.oWebBrowser.TabIndex = 0;
            this.oWebBrowser.WebBrowserShortcutsEnabled = false;
            this.oWebBrowser.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.oWebBrowser_PreviewKeyDown);
            // 
            // frmHelp
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1184, 730);
            this.Controls.Add(this.oWebBrowser);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmHelp";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Help";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmHelp_KeyDown);
            this.ResumeLayout(false);
        }
    }
}
