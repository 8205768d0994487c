using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace SelnoVel.Stars
{
    /// <summary>
    /// Combo box column that can give a cell back its empty value: with AllowNull, Delete or
    /// Backspace on a selected cell sets it to DBNull.
    /// </summary>
    public class FixedDataGridViewComboBoxColumn : DataGridViewComboBoxColumn
    {
        [DefaultValue(true)]
        public bool AllowNull { get; set; } = true;

        public override object Clone()
        {
            var column = (FixedDataGridViewComboBoxColumn)base.Clone();
            column.AllowNull = AllowNull;
            return column;
        }

        protected override void OnDataGridViewChanged()
        {
            base.OnDataGridViewChanged();
            if (DataGridView != null)
                DataGridView.KeyDown += DataGridView_KeyDown;
        }

        private void DataGridView_KeyDown(object sender, KeyEventArgs e)
        {
            var grid = (DataGridView)sender;
            DataGridViewCell cell = grid.CurrentCell;
            if (!AllowNull || cell == null || cell.OwningColumn != this || grid.IsCurrentCellInEditMode || cell.ReadOnly
                || (e.KeyCode != Keys.Delete && e.KeyCode != Keys.Back))
                return;
            cell.Value = DBNull.Value;
            e.Handled = true;
        }
    }
}
