namespace CaldaZa {
	using System;
	using System.Windows.Forms;

	public class ucGalvoTixDataGridView : DataGridView
	{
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
			this.components = new System.ComponentModel.Container();
		}

		private System.ComponentModel.IContainer components = null;

		public ucGalvoTixDataGridView()
		{
			InitializeComponent();
			this.Sorted += this.ucLetUgoDataGridView_Sorted;
			this.MouseDown += this.ucLetUgoDataGridView_MouseDown;
		}

		/// <summary>
		/// A click outside the rows (RowIndex -1, such as a column header) on a large grid may
		/// start a sort, so the wait cursor is set on the parent beforehand. Parent must not be
		/// null.
		/// </summary>
		private void ucLetUgoDataGridView_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if (this.RowCount > cGridHelper.SORT_ROWNUM_WAITCURSORTHRESHOLD && HitTest(e.X, e.Y).RowIndex == -1)
			{
				this.Parent.Cursor = Cursors.WaitCursor;
			}
		}
		
		private void ucLetUgoDataGridView_Sorted(object sender, System.EventArgs e)
		{
			// Same threshold as in MouseDown, so the cursor is reset only when it was set there.
			if (this.RowCount > cGridHelper.SORT_ROWNUM_WAITCURSORTHRESHOLD)
			{
				this.Parent.Cursor = Cursors.Default;
			}
		}
	}
}
