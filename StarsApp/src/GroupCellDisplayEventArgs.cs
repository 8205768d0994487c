/*
 * Carries a set of grouped grid rows, a column index and the group's key to a handler, which can
 * return the text to show through DisplayValue.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace SelnoVel.Stars
{
    public class GroupCellDisplayEventArgs : EventArgs
    {
        public readonly IEnumerable<DataGridViewRow> groupedRows;
        public readonly int colIndex;
        public readonly object Key;

        public GroupCellDisplayEventArgs(IEnumerable<DataGridViewRow> groupedRows, int colIndex, IGroupRow groupRow)
        {
            this.groupedRows = groupedRows;
            this.colIndex = colIndex;
            this.Key = groupRow.Value;
        }
        public string DisplayValue { get; set; }
    }
}
