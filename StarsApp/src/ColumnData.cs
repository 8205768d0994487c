/*
 * Serializable value holding one column's name, display position, width and visibility.
 */
using System;

namespace SelnoVel.Stars
{
    [Serializable]
    public struct ColumnData
    {
        public string ColumnName { get; set; }
        public int DisplayIndex { get; set; }
        public int Width { get; set; }
        public bool Visible { get; set; }
        /// <summary>
        /// Calling this() first zero-initializes the backing fields, which C# requires before a
        /// struct constructor assigns auto-properties.
        /// </summary>
        public ColumnData(string columnName, int displayIndex, int width, bool visible) : this()
        {
            this.ColumnName = columnName;
            this.DisplayIndex = displayIndex;
            this.Width = width;
            this.Visible = visible;
        }
    }
}
