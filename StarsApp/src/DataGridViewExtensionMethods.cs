/*
 * Grid helpers that reach the protected DoubleBuffered property through reflection, remove the
 * rows of the selected cells, and scroll so a given row sits mid-view.
 */
using System;
using System.Reflection;
using System.Windows.Forms;

namespace SelnoVel.Stars
{
    public static class DataGridViewExtensionMethods
    {
        public static void SetDoubleBuffered(this DataGridView dgv, bool value)
        {
            Type type = dgv.GetType();
            // DoubleBuffered is protected on Control, so only a lookup that includes NonPublic
            // finds it.
            PropertyInfo property = type.GetProperty("DoubleBuffered", BindingFlags.Instance | BindingFlags.NonPublic);
            property.SetValue(dgv, value, null);
        }

        public static bool GetDoubleBuffered(this DataGridView dgv)
        {
            Type type = dgv.GetType();
            PropertyInfo property = type.GetProperty("DoubleBuffered", BindingFlags.Instance | BindingFlags.NonPublic);
            return (bool)property.GetValue(dgv, null);
        }

        public static void RemoveSelectedRows(this DataGridView grid)
        {
            foreach (DataGridViewCell cell in grid.SelectedCells)
            {
                // A row with several selected cells is removed only once: after removal its
                // DataGridView is null, so later cells in that row are skipped.
                if (cell.OwningRow.DataGridView == grid)
                    grid.Rows.Remove(cell.OwningRow);
            }
        }

        public static void CenterRow(this DataGridView grid, int index)
        {
            if (index < 0 || index >= grid.RowCount)
                throw new ArgumentOutOfRangeException("index", "Index must be equal to or greater than zero and less than the number of rows in the DataGridView");

            // Only fully visible rows are counted. With 20 rows displayed and index 50, half is
            // 10, so row 40 becomes the top row; index 3 gives -7, which clamps to 0.
            int displayedRows = grid.DisplayedRowCount(false);
            int halfDisplayed = displayedRows / 2;
            int firstRow = index - halfDisplayed;
            if (firstRow < 0)
                firstRow = 0;

            grid.FirstDisplayedScrollingRowIndex = firstRow;
        }
    }
}
