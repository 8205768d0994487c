/*
 * Orders ExplorerListViewItems for FileListView by one column in ascending or descending order.
 * SetSortColumn records the column and direction, updates the header glyph and calls the view's
 * Sort. Sort in turn calls Compare, which hands the column comparison to
 * ExplorerListViewItem.SortCompare.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

namespace SelnoVel.Stars
{
    public class FileListViewItemSorter : IComparer<ExplorerListViewItem>, IComparer
    {
        private readonly FileListView _fileListView;
        /// <summary>
        /// -1 means no column chosen yet, and Compare treats every pair as equal until one is.
        /// </summary>
        private int _currentSortColumnIndex = -1;
        private SortOrder _sortOrder = SortOrder.None;

        public FileListViewItemSorter(FileListView fileListView)
        {
            if (fileListView == null) throw new ArgumentNullException("fileListView");
            _fileListView = fileListView;
        }

        /// <summary>
        /// Choosing the same column again toggles between ascending and descending, with None
        /// moving to ascending. Choosing a new column starts ascending. For example, clicks on
        /// column 2, column 2, then column 0 give ascending, descending, then ascending on column
        /// 0.
        /// </summary>
        public void SetSortColumn(int column)
        {
            if (_currentSortColumnIndex == column)
            {
                switch (_sortOrder)
                {
                    case SortOrder.None:
                        _sortOrder = SortOrder.Ascending;
                        break;
                    case SortOrder.Ascending:
                        _sortOrder = SortOrder.Descending;
                        break;
                    case SortOrder.Descending:
                        _sortOrder = SortOrder.Ascending;
                        break;
                    default:
                        throw new ArgumentOutOfRangeException();
                }
            }
            else
            {
                _currentSortColumnIndex = column;
                _sortOrder = SortOrder.Ascending;
            }

            _fileListView.SetSortingGlyph(_currentSortColumnIndex, _sortOrder);
            _fileListView.Sort();
        }

        /// <summary>
        /// Nulls sort before any item, and two nulls are equal.
        /// </summary>
        public int Compare(ExplorerListViewItem x, ExplorerListViewItem y)
        {
            if (x == null)
                return y == null ? 0 : -1;

            if (y == null)
                return 1;

            if (_currentSortColumnIndex < 0)
                return 0;

            switch (_sortOrder)
            {
                case SortOrder.None:
                    return 0;
                case SortOrder.Ascending:
                    return x.SortCompare(y, _currentSortColumnIndex);
                case SortOrder.Descending:
                    // Descending simply negates the ascending result.
                    return -x.SortCompare(y, _currentSortColumnIndex);
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        /// <summary>
        /// The untyped overload used by ListView. Any object that is not an ExplorerListViewItem
        /// becomes null here and sorts first.
        /// </summary>
        public int Compare(object x, object y)
        {
            return Compare(x as ExplorerListViewItem, y as ExplorerListViewItem);
        }
    }
}
