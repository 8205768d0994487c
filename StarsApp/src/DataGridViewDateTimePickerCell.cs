/*
 * A grid cell whose value is a date and whose editor is DataGridViewDateTimePickerEditingControl.
 * Its Nullable flag is read from the owning DataGridViewDateTimePickerColumn. When Nullable is
 * false, an empty value is displayed as the current date and the editor opens on now. When it is
 * true, the editor shows a checkbox and an empty value leaves it unchecked. A cleared checkbox
 * comes back from the editor as null, which ParseFormattedValue stores as DBNull.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace SelnoVel.Stars
{
    public class DataGridViewDateTimePickerCell : DataGridViewTextBoxCell
    {
        public DataGridViewDateTimePickerCell(): base()
        {
            // "d" is the short date pattern, which matches the string the editing control produces
            // with ToShortDateString.
            this.Style.Format = "d";
        } 

        // Clone is an important member for cell types. It is the mechanism by 
        // which DataGridView creates new instances of the cell that are 
        // inserted when the user creates a new row.
        public DataGridViewDateTimePickerCell(DataGridViewDateTimePickerCell oldCell)
            : this()
        {
        }

        /// <summary>
        /// This is false when the cell has no owning column or when that column is of any other
        /// type.
        /// </summary>
        private bool Nullable
        {
            get
            {
                DataGridViewDateTimePickerColumn c = OwningColumn as DataGridViewDateTimePickerColumn;
                if (c == null)
                    return false;
                else
                    return c.Nullable;
            }
        }

        /// <summary>
        /// This runs after the base call, because EditingControl is the control the grid created
        /// from EditType.
        /// </summary>
        public override void InitializeEditingControl(int rowIndex, object initialFormattedValue, DataGridViewCellStyle dataGridViewCellStyle)
        {
            // Allow the base to do its thing.
            base.InitializeEditingControl(rowIndex, initialFormattedValue, dataGridViewCellStyle);

            DataGridViewDateTimePickerEditingControl ctl =
                DataGridView.EditingControl as DataGridViewDateTimePickerEditingControl;

            if (ctl != null)
            {
                ctl.ShowCheckBox = Nullable;

                System.DateTime d;

                // A null Value becomes "", which fails TryParse. Any other value is turned into a
                // string and parsed again under the current culture.
                if (System.DateTime.TryParse((Value ?? "").ToString(), out d))
                {
                    ctl.Checked = true;
                    ctl.Value = d;
                }
                else
                {
                    if (Nullable)
                    {
                        ctl.Checked = false;
                    }
                    else
                    {
                        // When the column is not nullable and the value is not a date, the picker
                        // opens on the current time and Checked is left as it was.
                        ctl.Value = System.DateTime.Now;
                    }
                }

            }
        }

        protected override object GetFormattedValue(object value, int rowIndex, ref DataGridViewCellStyle cellStyle, 
            TypeConverter valueTypeConverter, TypeConverter formattedValueTypeConverter, DataGridViewDataErrorContexts context)
        {
            if (!Nullable)
            {
                // Null, DBNull, an empty DateTime? and an empty string all count as empty. The
                // substitution only affects what is displayed; the stored value stays empty.
                if (value == null || value is System.DBNull || (value is System.DateTime? && ((System.DateTime?)value).HasValue == false) || (value is string && string.IsNullOrEmpty((string)value)))
                {
                    value = System.DateTime.Now;
                }
            }

            return base.GetFormattedValue(value, rowIndex, ref cellStyle,
                                          valueTypeConverter, formattedValueTypeConverter, context);
        }

        public override object ParseFormattedValue(object formattedValue, DataGridViewCellStyle cellStyle,
                                               TypeConverter formattedValueTypeConverter, TypeConverter valueTypeConverter)
        {
            // The editing control returns null when its checkbox is shown but cleared, and this
            // maps that to a database null.
            if (formattedValue == null) return System.DBNull.Value;
            return base.ParseFormattedValue(formattedValue, cellStyle, formattedValueTypeConverter, valueTypeConverter);
        }

        public override System.Type EditType
        {
            get { return typeof(DataGridViewDateTimePickerEditingControl); }
        }

        public override System.Type ValueType
        {
            get { return typeof(System.DateTime); }
        }

        public override object DefaultNewRowValue
        {
            // New rows start empty; a non-nullable column shows them as the current date.
            get { return null; }
        }

        public override object Clone()
        {
            // The copy constructor only chains to the default constructor, so the new cell carries
            // what that constructor sets, such as the "d" format.
            return new DataGridViewDateTimePickerCell(this);
        }
    }

}
