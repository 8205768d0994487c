using System;
using System.Windows.Forms;

namespace SelnoVel.Stars
{
    public static class DataGridViewAggregateExtensionMethods
    {
        /// <summary>
        /// Adds up the column's cell values, skipping empty cells and the new row.
        /// </summary>
        public static void SumColumn(this DataGridView grid, string columnName, out decimal sum)
        {
            sum = 0;
            int column = grid.Columns[columnName].Index;
            foreach (DataGridViewRow row in grid.Rows)
            {
                if (row.IsNewRow)
                    continue;
                object value = row.Cells[column].Value;
                if (value != null && value != DBNull.Value)
                    sum += Convert.ToDecimal(value);
            }
        }
    }
}
