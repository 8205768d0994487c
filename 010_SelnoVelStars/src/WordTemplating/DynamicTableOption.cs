using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace SelnoVel.Stars.WordTemplating
{
    /// <summary>
    /// An option a template may give a dynamic table (e.g. SPLITINVOICE), known by its name and
    /// any of its alternate names. Options are the same only when they are the same object.
    /// </summary>
    internal class DynamicTableOption
    {
        public DynamicTableOption(string name, params string[] alternateNames)
        {
            Name = name;
            AlternateNames = new ReadOnlyCollection<string>(alternateNames);
        }

        public string Name { get; private set; }

        public ReadOnlyCollection<string> AlternateNames { get; private set; }

        public override string ToString()
        {
            return Name;
        }
    }

    /// <summary>
    /// Raised by a dynamic table when a template names its fields: handlers may look at the
    /// fields and change the options; setting ReplaceOptions makes TableOptions the table's options.
    /// </summary>
    internal class TableGeneratingEventArgs : System.EventArgs
    {
        public TableGeneratingEventArgs(IList<string> fieldNames, IList<DynamicTableOption> tableOptions)
        {
            FieldNames = new ReadOnlyCollection<string>(fieldNames);
            TableOptions = new List<DynamicTableOption>(tableOptions);
        }

        public ReadOnlyCollection<string> FieldNames { get; private set; }

        public IList<DynamicTableOption> TableOptions { get; set; }

        public bool ReplaceOptions { get; set; }
    }
}
