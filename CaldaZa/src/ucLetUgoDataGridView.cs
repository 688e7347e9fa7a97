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

		/// <summary>Whether the grid runs under Mono, whose layout the overrides below make up for.</summary>
		private static readonly bool bMono = Type.GetType("Mono.Runtime") != null;

		public ucGalvoTixDataGridView()
		{
			InitializeComponent();
			this.Sorted += this.ucLetUgoDataGridView_Sorted;
			this.MouseDown += this.ucLetUgoDataGridView_MouseDown;
		}

		/// <summary>
		/// A left click on a sortable column header on a large grid may
		/// start a sort, so the wait cursor is set on the parent beforehand. Parent must not be
		/// null.
		/// </summary>
		private void ucLetUgoDataGridView_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			DataGridView.HitTestInfo hit = HitTest(e.X, e.Y);
			if (this.RowCount > cGridHelper.SORT_ROWNUM_WAITCURSORTHRESHOLD && e.Button == MouseButtons.Left
				&& hit.Type == DataGridViewHitTestType.ColumnHeader && hit.ColumnIndex >= 0
				&& this.Columns[hit.ColumnIndex].SortMode != DataGridViewColumnSortMode.NotSortable)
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
			if (this.AutoSizeRowsMode != DataGridViewAutoSizeRowsMode.AllCells || !bMono)
				return;
			System.Drawing.Font oFont = this.RowsDefaultCellStyle.Font ?? this.DefaultCellStyle.Font ?? this.Font;
			Padding oPadding = this.RowsDefaultCellStyle.Padding == Padding.Empty ? this.DefaultCellStyle.Padding : this.RowsDefaultCellStyle.Padding;
			this.RowTemplate.Height = lineHeight(oFont, oPadding);
		}

		private static int lineHeight(System.Drawing.Font pioFont, Padding pioPadding)
		{
			return TextRenderer.MeasureText("X", pioFont).Height + pioPadding.Vertical + 5;
		}

		protected override void OnColumnHeadersHeightSizeModeChanged(DataGridViewAutoSizeModeEventArgs e)
		{
			base.OnColumnHeadersHeightSizeModeChanged(e);
			fitColumnHeaders();
		}

		protected override void OnColumnHeadersDefaultCellStyleChanged(EventArgs e)
		{
			base.OnColumnHeadersDefaultCellStyleChanged(e);
			fitColumnHeaders();
		}

		/// <summary>
		/// Mono does not size the column headers to their text under
		/// ColumnHeadersHeightSizeMode.AutoSize either: they keep the default height, and a header
		/// whose text line does not fit shows no text. There they get the height of a line of the
		/// headers' font, as the rows do in fitRowTemplate.
		/// </summary>
		private void fitColumnHeaders()
		{
			if (this.ColumnHeadersHeightSizeMode != DataGridViewColumnHeadersHeightSizeMode.AutoSize || !bMono)
				return;
			this.ColumnHeadersHeight = lineHeight(this.ColumnHeadersDefaultCellStyle.Font ?? this.Font, this.ColumnHeadersDefaultCellStyle.Padding);
		}

		/// <summary>
		/// Mono generates a bound grid's columns anew each time it gets new data, where .NET keeps
		/// them: the settings the screens gave them (hidden ids, headers, widths) are lost. There a
		/// removed data-bound column is kept by its data field, and the column generated for the
		/// same field gets its settings back.
		/// </summary>
		private readonly System.Collections.Generic.Dictionary<string, DataGridViewColumn> dicRemovedColumns = new System.Collections.Generic.Dictionary<string, DataGridViewColumn>();

		protected override void OnColumnRemoved(DataGridViewColumnEventArgs e)
		{
			if (e.Column.IsDataBound && !string.IsNullOrEmpty(e.Column.DataPropertyName) && bMono)
				dicRemovedColumns[e.Column.DataPropertyName] = e.Column;
			base.OnColumnRemoved(e);
		}

		protected override void OnColumnAdded(DataGridViewColumnEventArgs e)
		{
			DataGridViewColumn oOld;
			if (e.Column.IsDataBound && !string.IsNullOrEmpty(e.Column.DataPropertyName) && dicRemovedColumns.TryGetValue(e.Column.DataPropertyName, out oOld))
			{
				e.Column.Visible = oOld.Visible;
				e.Column.HeaderText = oOld.HeaderText;
				e.Column.MinimumWidth = oOld.MinimumWidth;
				e.Column.Width = oOld.Width;
				e.Column.FillWeight = oOld.FillWeight;
				e.Column.DefaultCellStyle = oOld.DefaultCellStyle;
			}
			base.OnColumnAdded(e);
		}
	}
}
