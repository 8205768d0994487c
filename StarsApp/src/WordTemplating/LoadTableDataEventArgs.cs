using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace SelnoVel.Stars.WordTemplating
{
    /// <summary>
    /// Raised by a DynamicTable when it first needs its rows: the handler reads the table's
    /// options and sets TableData, the rows to merge.
    /// </summary>
    class LoadTableDataEventArgs<T> : EventArgs
    {
        public ReadOnlyCollection<DynamicTableOption> TableOptions { get; private set; }

        public IEnumerable<T> TableData { get; set; }

        public LoadTableDataEventArgs(IList<DynamicTableOption> tableOptions)
        {
            this.TableOptions = new ReadOnlyCollection<DynamicTableOption>(tableOptions);
        }
    }
}
