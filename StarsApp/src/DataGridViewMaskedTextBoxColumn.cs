/*
 * Lets a DataGridView text column be edited through a MaskedTextBox. The column stores Mask and
 * ValidatingType. When a cell begins editing, the grid creates the control named by EditType.
 * InitializeEditingControl then copies the owning column's settings onto that control and loads
 * the cell's formatted text. From there the control reports its Text as the cell's formatted
 * value. It also marks the current cell dirty on every text change, so the grid treats the cell as
 * edited.
 */
using System;
using System.Windows.Forms;

namespace SelnoVel.Stars
{
    /// <summary>
    /// Text column edited through a MaskedTextBox: Mask limits what can be typed (e.g. "00:00")
    /// and ValidatingType (e.g. TimeSpan) is what the text must parse to.
    /// </summary>
    public class DataGridViewMaskedTextBoxColumn : DataGridViewTextBoxColumn
    {
        public DataGridViewMaskedTextBoxColumn()
        {
            CellTemplate = new DataGridViewMaskedTextBoxCell();
        }

        public string Mask { get; set; } = "";

        public Type ValidatingType { get; set; }

        /// <summary>
        /// The base Clone copies only the built-in column state. Mask and ValidatingType must be
        /// copied by hand, or a cloned column would edit without a mask.
        /// </summary>
        public override object Clone()
        {
            var column = (DataGridViewMaskedTextBoxColumn)base.Clone();
            column.Mask = Mask;
            column.ValidatingType = ValidatingType;
            return column;
        }
    }

    public class DataGridViewMaskedTextBoxCell : DataGridViewTextBoxCell
    {
        public override Type EditType
        {
            get { return typeof(DataGridViewMaskedTextBoxEditingControl); }
        }

        public override void InitializeEditingControl(int rowIndex, object initialFormattedValue, DataGridViewCellStyle dataGridViewCellStyle)
        {
            base.InitializeEditingControl(rowIndex, initialFormattedValue, dataGridViewCellStyle);
            // Both casts assume this cell lives in a DataGridViewMaskedTextBoxColumn and that the
            // grid built the control from EditType; in any other column the cast throws.
            var control = (DataGridViewMaskedTextBoxEditingControl)DataGridView.EditingControl;
            var column = (DataGridViewMaskedTextBoxColumn)OwningColumn;
            // Text is assigned last so it is laid into the mask now in force rather than into the
            // previous cell's mask.
            control.Mask = column.Mask;
            control.ValidatingType = column.ValidatingType;
            control.Text = Convert.ToString(initialFormattedValue);
        }
    }

    public class DataGridViewMaskedTextBoxEditingControl : MaskedTextBox, IDataGridViewEditingControl
    {
        public DataGridView EditingControlDataGridView { get; set; }
        public int EditingControlRowIndex { get; set; }
        public bool EditingControlValueChanged { get; set; }

        public object EditingControlFormattedValue
        {
            get { return Text; }
            set { Text = Convert.ToString(value); }
        }

        public Cursor EditingPanelCursor
        {
            get { return Cursors.IBeam; }
        }

        public bool RepositionEditingControlOnValueChange
        {
            get { return false; }
        }

        public void ApplyCellStyleToEditingControl(DataGridViewCellStyle dataGridViewCellStyle)
        {
            Font = dataGridViewCellStyle.Font;
            ForeColor = dataGridViewCellStyle.ForeColor;
            BackColor = dataGridViewCellStyle.BackColor;
        }

        public bool EditingControlWantsInputKey(Keys keyData, bool dataGridViewWantsInputKey)
        {
            // Only the key code is compared, so Shift+Left or Ctrl+End still match. These five
            // keys always stay with the control to move the caret or delete inside the masked
            // text. Every other key goes to the grid whenever the grid wants it.
            switch (keyData & Keys.KeyCode)
            {
                case Keys.Left:
                case Keys.Right:
                case Keys.Home:
                case Keys.End:
                case Keys.Delete:
                    return true;
                default:
                    return !dataGridViewWantsInputKey;
            }
        }

        public object GetEditingControlFormattedValue(DataGridViewDataErrorContexts context)
        {
            return Text;
        }

        public void PrepareEditingControlForEdit(bool selectAll)
        {
            if (selectAll)
                SelectAll();
        }

        /// <summary>
        /// The null-conditional avoids a throw when text changes before the control is attached to
        /// a grid.
        /// </summary>
        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            EditingControlValueChanged = true;
            EditingControlDataGridView?.NotifyCurrentCellDirty(true);
        }
    }
}
