/**
 * A tab control that shows disabled tabs in a different color
 * 
 * As TabControl has no such functionality,
 * this class provides an overridden TabControl, implemented with owner draw.
 * 
 * This class does not (!) reimplement the functionality of enable/disable 
 * it uses the inherited functionality of TabPage.
 * There is basically no difference between a disabled TabPage in this control
 * and a disabled TabPage in a standard TabControl, except that the disabled tab
 * is visually different and cannot be selected.
 * 
 * How to use:
 * 
 Just use CustomTabControl instead of the standard tab control.
 In Visual Studio designer, just rebuild after this change.
 */

using System;
using System.Drawing;
using System.Windows.Forms;

namespace AppStart
{
	internal class CustomTabControl : TabControl
    {
		public CustomTabControl()
        {
			// Owner draw is required, or OnDrawItem is never called.
			DrawMode = TabDrawMode.OwnerDrawFixed;
		}

		protected override void OnDrawItem(DrawItemEventArgs e)
        {
			base.OnDrawItem(e);

			var tabPage = TabPages[e.Index];
			var tabBounds = GetTabRect(e.Index);

			if( Alignment == TabAlignment.Left || Alignment == TabAlignment.Right )
            {
				float RotateAngle = 90;
				if( Alignment == TabAlignment.Left )
					RotateAngle = 270;

				var PointF = new PointF( tabBounds.Left + (tabBounds.Width / 2), tabBounds.Top + (tabBounds.Height / 2) );
				e.Graphics.TranslateTransform( PointF.X, PointF.Y );
				e.Graphics.RotateTransform( RotateAngle );
				// The tab's width and height swap because after the 90 or 270 degree rotation the
				// caption runs along the tab's long side; the rectangle is centred on the origin
				// moved to the tab centre. Example: a 30x100 side tab becomes (-50,-15,100,30).
				tabBounds = new Rectangle( -(tabBounds.Height / 2), -(tabBounds.Width / 2), tabBounds.Height, tabBounds.Width );

			}

			using(var foreBrush = new SolidBrush( tabPage.ForeColor ))
            using(var backBrush = new SolidBrush( tabPage.BackColor ))
            {
				// The page keeps its own Enabled state; only the caption colour changes here.
				if(!tabPage.Enabled)
					foreBrush.Color = SystemColors.GrayText;

				e.Graphics.FillRectangle( backBrush, tabBounds );
				using(var sf = new StringFormat())
                {
					sf.Alignment = StringAlignment.Center;
					sf.LineAlignment = StringAlignment.Center;
					e.Graphics.DrawString( tabPage.Text, e.Font, foreBrush, tabBounds, sf );
				}
			}
			// Graphics is shared with later drawing of this control, so the rotation must not leak
			// into the next tab.
			e.Graphics.ResetTransform(); // Cleanup after ourselves!

		}

		protected override void OnSelecting(TabControlCancelEventArgs e)
        {
			base.OnSelecting(e);
			// Cancelling here is what stops a click or key from selecting a disabled tab.
			if(!e.TabPage.Enabled)
				e.Cancel = true;
		}
	
		protected override void OnControlAdded( ControlEventArgs e )
        {
            var ctp = e.Control as TabPage;
            if( ctp != null )
            {
                // Each added page is watched so a change of its Enabled state repaints the grey
                // caption; removal detaches the handler.
                ctp.EnabledChanged += tabPage_EnabledChanged;
            }
            base.OnControlAdded( e );
		}

		protected override void OnControlRemoved( ControlEventArgs e )
        {
            var ctp = e.Control as TabPage;
            if( ctp != null )
            {
                ctp.EnabledChanged -= tabPage_EnabledChanged;
            }
            base.OnControlRemoved( e );
		}

		private void tabPage_EnabledChanged( object sender, EventArgs e )
        {
            var tabPage = sender as TabPage; // grab the tabPage
			
            var tc = tabPage.Parent as TabControl; // get its parent, the tab control
			tc.Invalidate( tabPage.ClientRectangle ); 
		}
	}
}
