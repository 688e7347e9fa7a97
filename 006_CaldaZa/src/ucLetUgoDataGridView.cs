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

		protected override void OnAutoSizeRowsModeChanged(DataGridViewAutoSizeModeEventArgs e)
		{
			base.OnAutoSizeRowsModeChanged(e);
			fitRowTemplate();
		}

		protected override void OnRowsDefaultCellStyleChanged(EventArgs e)
		{
			base.OnRowsDefaultCellStyleChanged(e);
			fitRowTemplate();
		}

		/// <summary>
		/// Mono does not size the rows to their text under AutoSizeRowsMode.AllCells: they keep the
		/// template's height, and a cell whose text line does not fit shows no text. There the
		/// template gets the height of a line of the rows' font, with the cell padding, the borders
		/// above and below (the first row has its own top border when the column headers are
		/// hidden) and the 3 pixels Mono keeps around the text.
		/// </summary>
		private void fitRowTemplate()
		{
			if (this.AutoSizeRowsMode != DataGridViewAutoSizeRowsMode.AllCells || Type.GetType("Mono.Runtime") == null)
				return;
			System.Drawing.Font oFont = this.RowsDefaultCellStyle.Font ?? this.DefaultCellStyle.Font ?? this.Font;
			Padding oPadding = this.RowsDefaultCellStyle.Padding == Padding.Empty ? this.DefaultCellStyle.Padding : this.RowsDefaultCellStyle.Padding;
			this.RowTemplate.Height = TextRenderer.MeasureText("X", oFont).Height + oPadding.Vertical + 5;
		}
	}
}
