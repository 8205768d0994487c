/*
 * Provides a check box column and cell for DataGridView that turn a bound value into a CheckState
 * before drawing. The cell matches the value against TrueValue, FalseValue and IndeterminateValue,
 * converting it to their types first. The column installs that cell as its template, so every cell
 * it creates uses the matching logic. It also keeps its RowsAdded subscription on whichever grid
 * currently hosts it. The column reports a minimum row height from the measured height of a
 * standard check box.
 */
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using System.Drawing;

namespace SelnoVel.Stars
{
    public partial class FixedDataGridViewCheckBoxColumn : DataGridViewCheckBoxColumn
    {
        /// <summary>
        /// Cached once for the whole process and shared by every column instance.
        /// </summary>
        private static int? _checkboxHeight;

        /// <summary>
        /// Measured from a throwaway CheckBox on first use, because the grid cell itself gives no
        /// default check box size.
        /// </summary>
        protected static int CheckboxHeight
        {
            get
            {
                if (!_checkboxHeight.HasValue)
                {
                    // No way of getting the correct default size besides this, unfortunately.
                    using (var c = new CheckBox())
                        _checkboxHeight = c.GetPreferredSize(Size.Empty).Height;
                }

                return _checkboxHeight.Value;
            }
        }

        public static int MinimumHeight
        {
            get
            {
                // Adds 7 pixels of padding. For example, a check box that prefers 17 pixels gives
                // a minimum row height of 24.
                return CheckboxHeight + 7;
            }
        }

        private DataGridView oldDgv = null;

        /// <summary>
        /// Moves the RowsAdded handler from the previous grid to the new one. Without the
        /// unsubscribe, a column moved between grids would keep reacting to the old grid's rows.
        /// </summary>
        protected override void OnDataGridViewChanged()
        {
            base.OnDataGridViewChanged();

            if (oldDgv != null)
            {
                oldDgv.RowsAdded -= new DataGridViewRowsAddedEventHandler(DataGridView_RowsAdded);
                oldDgv = null;
            }

            if (this.DataGridView != null)
            {
                oldDgv = this.DataGridView;
                this.DataGridView.RowsAdded += new DataGridViewRowsAddedEventHandler(DataGridView_RowsAdded);
            }
        }

        public FixedDataGridViewCheckBoxColumn()
            : base()
        {
            // New rows clone this template, so every cell in the column is a
            // FixedDataGridViewCheckBoxCell.
            this.CellTemplate = new FixedDataGridViewCheckBoxCell();
            // Giving TrueValue and FalseValue bool defaults hands the cell's conversion a type to
            // convert to.
            if (TrueValue == null) TrueValue = true;
            if (FalseValue == null) FalseValue = false;
        }

        public override object Clone()
        {
            return (FixedDataGridViewCheckBoxColumn)base.Clone();
        }
    }

    public class FixedDataGridViewCheckBoxCell : DataGridViewCheckBoxCell
    {
        /// <summary>
        /// Maps a raw value to Checked, Unchecked or Indeterminate before the base formatting. The
        /// checks run in that order and the first match wins. A value that matches none passes
        /// through unchanged.
        /// </summary>
        protected override object GetFormattedValue(object value, int rowIndex,
                                                    ref DataGridViewCellStyle cellStyle,
                                                    System.ComponentModel.TypeConverter valueTypeConverter,
                                                    System.ComponentModel.TypeConverter formattedValueTypeConverter,
                                                    DataGridViewDataErrorContexts context)
        {
            // Null is replaced with the style's NullValue and skips the matching.
            if (value == null)
                value = cellStyle.NullValue;
            else
            {
                try
                {
                    // The value is converted to TrueValue's type before comparing. With TrueValue
                    // true, the int 1 and the string "True" both convert to true and show as
                    // Checked. When TrueValue is null, a true bool or DBNull counts as checked.
                    if ((TrueValue == null && (value == null || (value is bool && (bool)value) || (value is System.DBNull)))
                        || (!(value is System.DBNull) && System.Convert.ChangeType(value, TrueValue.GetType()).Equals(TrueValue ?? true)))
                    {
                        // ThreeState is set on the cell for each value, so one cell can switch
                        // between two-state and three-state display as its value changes.
                        ThreeState = false;
                        value = CheckState.Checked;
                    }
                    else if ((FalseValue == null && (value == null || (value is bool && !(bool)value) || (value is System.DBNull)))
                        || (!(value is System.DBNull) && System.Convert.ChangeType(value, FalseValue.GetType()).Equals(FalseValue ?? false)))
                    {
                        ThreeState = false;
                        value = CheckState.Unchecked;
                    }
                    else if ((IndeterminateValue == null && (value == null || (value is System.DBNull)))
                        || ((IndeterminateValue is System.DBNull) && (value is System.DBNull))
                        || (!(value is System.DBNull) && System.Convert.ChangeType(value, IndeterminateValue.GetType()).Equals(IndeterminateValue)))
                    {
                        ThreeState = true;
                        value = CheckState.Indeterminate;
                    }
                }
                catch(System.NullReferenceException)
                {
                }
                catch(System.FormatException)
                {
                }
                catch(System.InvalidCastException)
                {
                }
                catch(System.OverflowException)
                {
                }
            }

            return base.GetFormattedValue(value, rowIndex, ref cellStyle, valueTypeConverter, formattedValueTypeConverter, context);
        }

        public override object Clone()
        {
            return (FixedDataGridViewCheckBoxCell)base.Clone();
        }
    }
}
