using System.Windows.Forms;

namespace SelnoVel.Stars
{
    public partial class FixedDataGridViewCheckBoxColumn
    {
        /// <summary>Rows the grid gains are kept tall enough for the check box (MinimumHeight).</summary>
        private void DataGridView_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            var grid = (DataGridView)sender;
            for (int i = e.RowIndex; i < e.RowIndex + e.RowCount && i < grid.Rows.Count; i++)
                if (grid.Rows[i].MinimumHeight < MinimumHeight)
                    grid.Rows[i].MinimumHeight = MinimumHeight;
        }
    }
}
