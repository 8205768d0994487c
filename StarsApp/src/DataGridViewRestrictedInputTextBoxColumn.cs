/*
 * A DataGridView text-box column whose InputType is the default restriction for its cells, which
 * are DataGridViewRestrictedInputTextBoxCell instances.
 */
namespace SelnoVel.Stars
{
    using System.ComponentModel;
    using System.Windows.Forms;

    public class DataGridViewRestrictedInputTextBoxColumn : DataGridViewTextBoxColumn
    {
        private RestrictedInputType _InputType = RestrictedInputType.Any;

        public DataGridViewRestrictedInputTextBoxColumn()
        {
            // Every row's cells are cloned from this template, which lets each cell read InputType
            // back from its owning column.
            base.CellTemplate = new DataGridViewRestrictedInputTextBoxCell();
        }

        public override object Clone()
        {
            DataGridViewRestrictedInputTextBoxColumn column = (DataGridViewRestrictedInputTextBoxColumn)base.Clone();
            // Copied by hand because the base Clone does not know this field.
            column._InputType = this._InputType;
            return column;
        }

        [DefaultValue(typeof(RestrictedInputType), "Any"), Category("Behavior")]
        public RestrictedInputType InputType
        {
            get
            {
                return this._InputType;
            }
            set
            {
                this._InputType = value;
            }
        }
    }
}
