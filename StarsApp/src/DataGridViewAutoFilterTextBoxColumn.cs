using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;

namespace SelnoVel.Stars
{
    /// <summary>
    /// Text column whose header has a drop-down button listing the column's values. Picking one
    /// filters the grid's BindingSource on it, beside whatever filter the window set itself:
    /// the column adds "(window filter) AND [column filter]" and takes only its own part away again.
    /// </summary>
    public class DataGridViewAutoFilterTextBoxColumn : DataGridViewTextBoxColumn
    {
        private const string All = "(All)", Blanks = "(Blanks)", NonBlanks = "(NonBlanks)";

        /// <summary>The part this column added to the BindingSource's filter, or null.</summary>
        private string _columnFilter;

        public DataGridViewAutoFilterTextBoxColumn()
        {
            HeaderCell = new AutoFilterHeaderCell();
        }

        private BindingSource Source
        {
            get { return DataGridView == null ? null : DataGridView.DataSource as BindingSource; }
        }

        /// <summary>
        /// Filters the grid on rows whose value in this column is <paramref name="value"/>;
        /// null shows all rows again. "(Blanks)" and "(NonBlanks)" pick empty or filled cells.
        /// </summary>
        public void SetFilter(string value)
        {
            BindingSource source = Source;
            if (source == null)
                return;

            string others = FilterWithoutThisColumn(source.Filter);
            string column = "[" + DataPropertyName.Replace("]", "\\]") + "]";
            if (value == null || value == All)
                _columnFilter = null;
            else if (value == Blanks)
                _columnFilter = "LEN(ISNULL(CONVERT(" + column + ", 'System.String'), '')) = 0";
            else if (value == NonBlanks)
                _columnFilter = "LEN(ISNULL(CONVERT(" + column + ", 'System.String'), '')) > 0";
            else
                _columnFilter = column + " = '" + value.Replace("'", "''") + "'";

            if (_columnFilter == null)
                source.Filter = others;
            else if (string.IsNullOrEmpty(others))
                source.Filter = _columnFilter;
            else
                source.Filter = "(" + others + ") AND " + _columnFilter;
            _currentChoice = value ?? All;
            DataGridView.InvalidateCell(Index, -1);
        }

        /// <summary>True while this column's part is still in the BindingSource's filter.</summary>
        private bool IsFiltered
        {
            get
            {
                BindingSource source = Source;
                return _columnFilter != null && source != null && source.Filter != null
                       && source.Filter.EndsWith(_columnFilter, StringComparison.Ordinal);
            }
        }

        /// <summary>
        /// The filter less this column's part. A filter the window has since replaced is kept whole.
        /// </summary>
        private string FilterWithoutThisColumn(string filter)
        {
            if (string.IsNullOrEmpty(filter) || _columnFilter == null)
                return filter;
            if (filter == _columnFilter)
                return null;
            string tail = ") AND " + _columnFilter;
            if (filter.StartsWith("(", StringComparison.Ordinal) && filter.EndsWith(tail, StringComparison.Ordinal))
                return filter.Substring(1, filter.Length - 1 - tail.Length);
            return filter;
        }

        /// <summary>
        /// The column's values in the rows the other filters leave: each as invariant text (what
        /// SetFilter takes) with the text the grid shows for it, sorted by the shown text.
        /// </summary>
        private List<KeyValuePair<string, string>> DistinctValues(out bool anyBlank)
        {
            anyBlank = false;
            var values = new Dictionary<string, string>();
            BindingSource source = Source;
            if (source == null)
                return new List<KeyValuePair<string, string>>();

            string filter = source.Filter;
            string others = FilterWithoutThisColumn(filter);
            bool swap = filter != others;
            if (swap)
                source.Filter = others;
            try
            {
                foreach (DataGridViewRow row in DataGridView.Rows)
                {
                    if (row.IsNewRow)
                        continue;
                    DataGridViewCell cell = row.Cells[Index];
                    object v = cell.Value;
                    string raw = v == null || v == DBNull.Value ? null : Convert.ToString(v, CultureInfo.InvariantCulture);
                    if (string.IsNullOrEmpty(raw))
                        anyBlank = true;
                    else if (!values.ContainsKey(raw))
                        values.Add(raw, Convert.ToString(cell.FormattedValue));
                }
            }
            finally
            {
                if (swap)
                    source.Filter = filter;
            }
            return values.OrderBy(pair => pair.Value, StringComparer.CurrentCultureIgnoreCase).ToList();
        }

        private void ShowDropDown(Rectangle headerBounds)
        {
            bool anyBlank;
            var choices = new List<KeyValuePair<string, string>> { new KeyValuePair<string, string>(All, All) };
            choices.AddRange(DistinctValues(out anyBlank));
            if (anyBlank)
            {
                choices.Add(new KeyValuePair<string, string>(Blanks, Blanks));
                choices.Add(new KeyValuePair<string, string>(NonBlanks, NonBlanks));
            }
            string current = IsFiltered ? _currentChoice : All;
            var menu = new ContextMenuStrip();
            foreach (var choice in choices)
            {
                string picked = choice.Key;
                var item = new ToolStripMenuItem(choice.Value) { Checked = picked == current };
                item.Click += (s, e) => SetFilter(picked);
                menu.Items.Add(item);
            }
            menu.Closed += (s, e) => menu.BeginInvoke((Action)menu.Dispose);
            menu.Show(DataGridView, new Point(headerBounds.Left, headerBounds.Bottom));
        }

        private string _currentChoice = All;

        /// <summary>Header cell that draws the drop-down button and opens the value list.</summary>
        private class AutoFilterHeaderCell : DataGridViewColumnHeaderCell
        {
            private const int ButtonWidth = 16;

            private static Rectangle ButtonBounds(Rectangle cellBounds)
            {
                return new Rectangle(cellBounds.Right - ButtonWidth - 2, cellBounds.Top + (cellBounds.Height - ButtonWidth) / 2, ButtonWidth, ButtonWidth);
            }

            protected override void Paint(Graphics graphics, Rectangle clipBounds, Rectangle cellBounds, int rowIndex,
                DataGridViewElementStates dataGridViewElementState, object value, object formattedValue, string errorText,
                DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts)
            {
                base.Paint(graphics, clipBounds, cellBounds, rowIndex, dataGridViewElementState, value, formattedValue,
                    errorText, cellStyle, advancedBorderStyle, paintParts);
                if (cellBounds.Width < ButtonWidth * 2)
                    return;
                Rectangle button = ButtonBounds(cellBounds);
                ControlPaint.DrawComboButton(graphics, button, ButtonState.Normal);
                var column = OwningColumn as DataGridViewAutoFilterTextBoxColumn;
                // A filtered column shows it with a frame round its button.
                if (column != null && column.IsFiltered)
                    graphics.DrawRectangle(SystemPens.Highlight, button.X, button.Y, button.Width - 1, button.Height - 1);
            }

            protected override void OnMouseDown(DataGridViewCellMouseEventArgs e)
            {
                var column = OwningColumn as DataGridViewAutoFilterTextBoxColumn;
                if (column != null && DataGridView != null && e.Button == MouseButtons.Left)
                {
                    Rectangle cell = DataGridView.GetCellDisplayRectangle(ColumnIndex, -1, false);
                    Rectangle button = ButtonBounds(cell);
                    if (button.Contains(cell.Left + e.X, cell.Top + e.Y))
                    {
                        column.ShowDropDown(cell);
                        return;
                    }
                }
                base.OnMouseDown(e);
            }
        }
    }
}
