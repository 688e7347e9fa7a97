using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace CaldaZa
{
    /// <summary>
    /// A borderless list of a DataTable's rows, showing the columns that DataViewColumns
    /// describes (data member, left edge, font size, date format) once SetColumns is called, as
    /// the lane viewers show their recent events. A double-clicked row is reported by its index.
    /// </summary>
    public class ucDataView : UserControl
    {
        public delegate void RowDoubleClickedHandler(object sender, int rowIndex);

        public event RowDoubleClickedHandler RowDoubleClicked;

        public DataGridView dgv;
        private DataTable dtSource = null;
        private List<CDataViewColumn> lstColumns = new List<CDataViewColumn>();
        private int iTopPadding = 0;
        private int iRowPadding = 0;

        public ucDataView()
        {
            dgv = new DataGridView();
            dgv.AutoGenerateColumns = false;
            dgv.ReadOnly = true;
            dgv.AllowUserToAddRows = dgv.AllowUserToDeleteRows = dgv.AllowUserToResizeRows = false;
            dgv.RowHeadersVisible = dgv.ColumnHeadersVisible = false;
            dgv.BorderStyle = BorderStyle.None;
            dgv.CellBorderStyle = DataGridViewCellBorderStyle.None;
            dgv.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgv.MultiSelect = false;
            dgv.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            dgv.CellDoubleClick += dgv_CellDoubleClick;
            Controls.Add(dgv);
            layoutGrid();
        }

        public DataTable DataSource
        {
            get { return dtSource; }
            set
            {
                dtSource = value;
                dgv.DataSource = value;
            }
        }

        public List<CDataViewColumn> DataViewColumns
        {
            get { return lstColumns; }
        }

        /// <summary>Space above the first row.</summary>
        public int TopPadding
        {
            get { return iTopPadding; }
            set { iTopPadding = value; layoutGrid(); }
        }

        /// <summary>Space above and below each row's text.</summary>
        public int RowPadding
        {
            get { return iRowPadding; }
            set { iRowPadding = value; layoutGrid(); }
        }

        /// <summary>
        /// Makes one grid column per DataViewColumns entry; each reaches to the next one's left
        /// edge, the last to the control's right edge.
        /// </summary>
        public void SetColumns()
        {
            dgv.Columns.Clear();
            for (int i = 0; i < lstColumns.Count; i++)
            {
                CDataViewColumn oColumn = lstColumns[i];
                DataGridViewTextBoxColumn oGridColumn = new DataGridViewTextBoxColumn();
                oGridColumn.DataPropertyName = oColumn.DataMember;
                int iRight = i + 1 < lstColumns.Count ? lstColumns[i + 1].Left : Width;
                oGridColumn.Width = Math.Max(iRight - oColumn.Left, 2);
                oGridColumn.DefaultCellStyle.Font = new Font(Font.FontFamily, oColumn.FontSize);
                oGridColumn.DefaultCellStyle.Format = oColumn.DateFormat;
                dgv.Columns.Add(oGridColumn);
            }
            layoutGrid();
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            layoutGrid();
        }

        protected override void OnBackColorChanged(EventArgs e)
        {
            base.OnBackColorChanged(e);
            dgv.BackgroundColor = dgv.DefaultCellStyle.BackColor = BackColor;
        }

        protected override void OnForeColorChanged(EventArgs e)
        {
            base.OnForeColorChanged(e);
            dgv.DefaultCellStyle.ForeColor = ForeColor;
        }

        private void layoutGrid()
        {
            int iLeft = lstColumns.Count > 0 ? lstColumns[0].Left : 0;
            dgv.SetBounds(iLeft, iTopPadding, Math.Max(Width - iLeft, 0), Math.Max(Height - iTopPadding, 0));
            float fMaxFont = Font.Size;
            foreach (CDataViewColumn oColumn in lstColumns)
                fMaxFont = Math.Max(fMaxFont, oColumn.FontSize);
            dgv.RowTemplate.Height = new Font(Font.FontFamily, fMaxFont).Height + 2 * iRowPadding + 4; // + the cell borders: Mono draws no text that does not fit
        }

        private void dgv_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0 && RowDoubleClicked != null)
                RowDoubleClicked(this, e.RowIndex);
        }
    }
}
