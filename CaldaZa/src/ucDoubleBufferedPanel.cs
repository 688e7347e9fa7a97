using System.Windows.Forms;

namespace CaldaZa
{
    public class ucDoubleBufferedPanel : Panel
    {
		/// Clean up any resources being used.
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
			this.components = new System.ComponentModel.Container();

		}
		#endregion
	
		private System.ComponentModel.IContainer components = null;

        public ucDoubleBufferedPanel()
        {
            this.DoubleBuffered = true;
            // AllPaintingInWmPaint requires UserPaint and skips the separate background erase.
            // OptimizedDoubleBuffer draws off-screen first. UpdateStyles applies these styles to
            // the control.
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            this.UpdateStyles();
        }

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                // The panel then also paints the areas covered by its child controls instead of
                // clipping them out.
                cp.Style &= ~0x2000000;   // Turn off WS_CLIPCHILDREN
                return cp;
            }
        }
    }
}
