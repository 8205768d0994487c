/*
 * Event data offering a fixed list of named tables, from which a handler may pick one.
 */
using System;
using System.Collections.ObjectModel;
using System.Collections.Generic;
using System.Linq;
using System.Data;

namespace SelnoVel.Stars.DataImport
{
    internal class TableSelectEventArgs : EventArgs
    {
        public ReadOnlyCollection<Tuple<string, DataTable>> Tables { get; }

        private Tuple<string, DataTable> _selectedTable;

        public Tuple<string, DataTable> SelectedTable
        {
            get => _selectedTable;
            set
            {
                // Null clears the choice; any other tuple must equal a listed one, where Tuple
                // equality compares the name and the DataTable reference.
                if (value != null && !Tables.Contains(value)) throw new ArgumentOutOfRangeException("Table is not in collection");
                _selectedTable = value;
            }
        }

        public TableSelectEventArgs(IEnumerable<Tuple<string, DataTable>> tables)
        {
            Tables = tables.ToList().AsReadOnly();
        }
    }
}
