/*
 * A DataGridView text-box cell that carries a RestrictedInputType and passes it to its editing
 * control when editing begins. While its own value is Any, it reports the owning column's
 * InputType instead.
 */
namespace SelnoVel.Stars
{
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;

    public class DataGridViewRestrictedInputTextBoxCell : DataGridViewTextBoxCell
    {
        /// <summary>
        /// Any means no per-cell override, so the InputType getter then defers to the owning
        /// column.
        /// </summary>
        private RestrictedInputType _InputType = RestrictedInputType.Any;

        public override object Clone()
        {
            DataGridViewRestrictedInputTextBoxCell cell = (DataGridViewRestrictedInputTextBoxCell)base.Clone();
            // The base Clone does not know this field, so it is copied here. Rows get their cells
            // as clones of the column's CellTemplate, so this copy carries the setting into each
            // new cell.
            cell._InputType = this._InputType;
            return cell;
        }

        public override void InitializeEditingControl(int rowIndex, object initialFormattedValue,
            DataGridViewCellStyle dataGridViewCellStyle)
        {
            base.InitializeEditingControl(rowIndex, initialFormattedValue, dataGridViewCellStyle);
            DataGridViewRestrictedInputTextBoxEditingControl control =
                this.DataGridView.EditingControl as DataGridViewRestrictedInputTextBoxEditingControl;
            // Uses the resolved InputType, either the cell's own value or the column fallback,
            // rather than the raw field.
            control.InputType = this.InputType;
        }

        [Category("Behavior"), DefaultValue(typeof (RestrictedInputType), "Any")]
        public RestrictedInputType InputType
        {
            get
            {
                DataGridViewRestrictedInputTextBoxColumn owningColumn = this.OwningColumn as DataGridViewRestrictedInputTextBoxColumn;
                if ((this._InputType == RestrictedInputType.Any) && (owningColumn != null))
                {
                    return owningColumn.InputType;
                }
                return this._InputType;
            }
            set
            {
                this._InputType = value;
            }
        }

        public override System.Type EditType
        {
            get
            {
                return typeof (DataGridViewRestrictedInputTextBoxEditingControl);
            }
        }
    }
}
