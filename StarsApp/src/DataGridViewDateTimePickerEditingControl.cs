/*
 * A date picker that DataGridView hosts as the editor for DataGridViewDateTimePickerCell. The grid
 * supplies the owning grid and the row index. The cell sets ShowCheckBox and the starting value.
 * Every change in the picker sets the changed flag and marks the grid's current cell dirty, so
 * that the grid commits the edit. The value moves between picker and grid as a short-date string,
 * or as null when the checkbox is shown and cleared.
 */
using System.Windows.Forms;
using System.Drawing;
using System;


namespace SelnoVel.Stars
{
    public class DataGridViewDateTimePickerEditingControl : AdvancedDateTimePicker, IDataGridViewEditingControl
    {
            
        /// <summary>
        /// The grid sets this through EditingControlDataGridView. ProcessCmdKey and OnValueChanged
        /// dereference it, so it must be set before either of them runs.
        /// </summary>
        DataGridView dgv;
        int rowIndex;
        /// <summary>
        /// This is set by OnValueChanged and read and reset by the grid through
        /// EditingControlValueChanged.
        /// </summary>
        bool valueChanged = false;

        public DataGridViewDateTimePickerEditingControl()
        {
            Format = DateTimePickerFormat.Short;
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            switch (keyData & Keys.KeyCode)
            {
                // Tab and Return hand focus back to the grid. The base call still runs afterwards,
                // so the key is not swallowed here.
                case Keys.Tab:
                case Keys.Return:
                    dgv.Focus();
                    break;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        public void ApplyCellStyleToEditingControl(DataGridViewCellStyle dataGridViewCellStyle)
        {
            // Only the font and the colours of the drop-down calendar are taken from the cell's
            // style.
            Font = dataGridViewCellStyle.Font;
            CalendarForeColor = dataGridViewCellStyle.ForeColor;
            CalendarMonthBackground = dataGridViewCellStyle.BackColor;
        }

        public DataGridView EditingControlDataGridView
        {
            get
            {
                return dgv;
            }
            set
            {
                dgv = value;
            }
        }

        public object EditingControlFormattedValue
        {
            get
            {
                // An unchecked box that is shown means "no date" and returns null. Otherwise the
                // date is formatted with the current culture's short pattern, which matches the
                // cell's "d" format.
                if (ShowCheckBox && !Checked)
                    return null;
                else
                    return Value.ToShortDateString();
            }
            set
            {
                // For null or DBNull none of the type checks below match, so the checkbox is
                // cleared and Value stays as it was. A value of any other type changes nothing.
                if (value == null || value is DBNull)
                {
                    Checked = false;
                }
                
                if (value is string)
                {
                    var strVal = (string)value;
                    if (string.IsNullOrEmpty(strVal))
                    {
                        Checked = false;
                    }
                    else
                    {
                        Checked = true;
                        // DateTime.Parse throws a FormatException for text that is not a date.
                        Value = DateTime.Parse(strVal);
                    }
                }
                else if (value is DateTime)
                {
                    Checked = true;
                    Value = (DateTime)value;
                }
                else if (value is DateTime?)
                {
                    DateTime? dt = (DateTime?)value;
                    if (dt.HasValue)
                    {
                        Checked = true;
                        Value = dt.Value;
                    }
                    else
                    {
                        Checked = false;
                    }
                }
                
            }
        }

        public int EditingControlRowIndex
        {
            get
            {
                return rowIndex;
            }
            set
            {
                rowIndex = value;
            }
        }

        public bool EditingControlValueChanged
        {
            get
            {
                return valueChanged;
            }
            set
            {
                valueChanged = value;
            }
        }

        public bool EditingControlWantsInputKey(Keys keyData, bool dataGridViewWantsInputKey)
        {
            // Paging, Home/End and the arrow keys stay with the picker so it can move through date
            // fields. Every other key, including Tab and Enter, is left to the grid.
            switch (keyData & Keys.KeyCode)
            {
                case Keys.PageUp:
                case Keys.PageDown:
                case Keys.End:
                case Keys.Home:
                case Keys.Left:
                case Keys.Up:
                case Keys.Right:
                case Keys.Down:
                    return true;
                default:
                    return false;
            }
        }

        public Cursor EditingPanelCursor
        {
            get { return base.Cursor; }
        }

        public object GetEditingControlFormattedValue(DataGridViewDataErrorContexts context)
        {
            // The context is not used; the grid receives the same value as the property.
            return EditingControlFormattedValue;
        }

        public void PrepareEditingControlForEdit(bool selectAll)
        {
            // Nothing to do
        }
        
        public bool RepositionEditingControlOnValueChange
        {
            get { return false; }
        }

        protected override void OnValueChanged(System.EventArgs eventargs)
        {
            valueChanged = true;
            // This tells the grid the current cell has uncommitted changes, so the new date is
            // pushed back through the cell when editing ends.
            this.EditingControlDataGridView.NotifyCurrentCellDirty(true);
            base.OnValueChanged(eventargs);
        }
    }

}
