using System;
using System.Windows.Forms;

namespace ZALRILIX.Common.ControlLibrary
{
    /// <summary>
    /// A DateTime cell of a DataGridView: shown as text, edited with a date picker.
    /// </summary>
    public class CCalendarCell : DataGridViewTextBoxCell
    {
        public override Type EditType
        {
            get { return typeof(CCalendarEditingControl); }
        }

        public override void InitializeEditingControl(int rowIndex, object initialFormattedValue, DataGridViewCellStyle dataGridViewCellStyle)
        {
            // The text box cell's own setup expects a text box, so the picker is set up here.
            CCalendarEditingControl ctl = (CCalendarEditingControl)DataGridView.EditingControl;
            ctl.EditingControlDataGridView = DataGridView;
            ctl.EditingControlRowIndex = rowIndex;
            ctl.ApplyCellStyleToEditingControl(dataGridViewCellStyle);
            if (Value is DateTime)
            {
                ctl.Value = (DateTime)Value;
            }
            ctl.EditingControlValueChanged = false;
        }
    } // class CCalendarCell

    /// <summary>
    /// The date picker that edits a CCalendarCell; it hands the date back as the cell's text.
    /// </summary>
    public class CCalendarEditingControl : DateTimePicker, IDataGridViewEditingControl
    {
        public CCalendarEditingControl()
        {
            Format = DateTimePickerFormat.Short;
        }

        public DataGridView EditingControlDataGridView { get; set; }
        public int EditingControlRowIndex { get; set; }
        public bool EditingControlValueChanged { get; set; }
        public Cursor EditingPanelCursor { get { return Cursor; } }
        public bool RepositionEditingControlOnValueChange { get { return false; } }

        public object EditingControlFormattedValue
        {
            get { return Value.ToString(); }
            set { if (value is string) Value = DateTime.Parse((string)value); }
        }

        public object GetEditingControlFormattedValue(DataGridViewDataErrorContexts context)
        {
            return EditingControlFormattedValue;
        }

        public void ApplyCellStyleToEditingControl(DataGridViewCellStyle dataGridViewCellStyle)
        {
            Font = dataGridViewCellStyle.Font;
        }

        /// <summary>
        /// The picker keeps the keys it moves and types with; the grid gets the rest.
        /// </summary>
        public bool EditingControlWantsInputKey(Keys keyData, bool dataGridViewWantsInputKey)
        {
            switch (keyData & Keys.KeyCode)
            {
                case Keys.Left: case Keys.Right: case Keys.Up: case Keys.Down:
                case Keys.Home: case Keys.End: case Keys.PageUp: case Keys.PageDown:
                    return true;
                default:
                    return !dataGridViewWantsInputKey;
            }
        }

        public void PrepareEditingControlForEdit(bool selectAll)
        {
        }

        protected override void OnValueChanged(EventArgs eventargs)
        {
            EditingControlValueChanged = true;
            if (EditingControlDataGridView != null)
            {
                EditingControlDataGridView.NotifyCurrentCellDirty(true);
            }
            base.OnValueChanged(eventargs);
        }
    } // class CCalendarEditingControl
} // namespace ZALRILIX.Common.ControlLibrary
