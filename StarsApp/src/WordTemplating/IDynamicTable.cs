/*
 * Declares a table that yields its cells as objects and reports a count, shaped by options given
 * as names or objects and by field names; two flags choose whether an options change reloads data
 * or resets field getters.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace SelnoVel.Stars.WordTemplating
{
    internal interface IDynamicTable
    {
        IEnumerable<object> GetTableCells();

        int Count();

        bool ReloadDataOnOptionsChanged { get; set; }

        bool ResetFieldGettersOnOptionsChanged { get; set; }

        IList<DynamicTableOption> Options { get; set; }

        void SetOptions(IEnumerable<string> optionNames, bool replaceAll = false);

        void SetOptions(IEnumerable<DynamicTableOption> options, bool replaceAll = false);

        void SetFields(IEnumerable<string> fieldNames);

        void ClearOptions();

        ReadOnlyCollection<DynamicTableOption> RegisteredOptions { get; }
    }
}
