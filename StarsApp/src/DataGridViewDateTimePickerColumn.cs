/*
 * A grid column whose cell template is DataGridViewDateTimePickerCell. It holds the Nullable flag
 * that those cells read through OwningColumn. Changing the flag refreshes the grid so that cells
 * already shown are redrawn with the new handling of empty values.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace SelnoVel.Stars
{
    public class DataGridViewDateTimePickerColumn : DataGridViewColumn
    {
        public DataGridViewDateTimePickerColumn()
            : base(new DataGridViewDateTimePickerCell())
        {
            // Nothing to do.
        }
        public override DataGridViewCell CellTemplate
        {
            get { return base.CellTemplate; }
            // A null template is passed to the base without the type check.
            set
            {
                // Ensure that the cell used for the template is a DataGridViewDateTimePickerCell.
                if (value != null && 
                    !value.GetType().IsAssignableFrom(typeof(DataGridViewDateTimePickerCell)))
                    throw new System.InvalidCastException("CellTemplate must be of type DataGridViewDateTimePickerCell");
                base.CellTemplate = value;
            }

        }

        /// <summary>
        /// The default is false, so a new column replaces empty dates with the current date until
        /// Nullable is turned on.
        /// </summary>
        private bool _nullable = false;
        [Category("Behavior")]
        public bool Nullable { 
            get { return _nullable; }
            set
            {
                if (value != _nullable)
                {
                    _nullable = value;

                    // No refresh happens before the column is added to a grid, and assigning the
                    // same value again does nothing.
                    if (DataGridView != null) DataGridView.Refresh();
                }
            }
        }

        // Override Clone() so that any custom properties are copied.
        public override System.Object Clone()
        {
            // base.Clone creates an instance of the same runtime type, which is why this cast
            // holds.
            DataGridViewDateTimePickerColumn c = (DataGridViewDateTimePickerColumn)base.Clone();

            c._nullable = _nullable;

            return c;
        }
    }
}
