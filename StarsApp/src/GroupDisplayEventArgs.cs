/*
 * Passes a group row to a cancellable handler that may set its display text, header and summary;
 * Value reads the row's value on each access.
 */
using System.ComponentModel;

namespace SelnoVel.Stars
{
    public class GroupDisplayEventArgs : CancelEventArgs
    {
        public readonly IGroupRow Row;

        public GroupDisplayEventArgs(IGroupRow Row)
        {
            this.Row = Row;
        }
        public object Value {
            get { return Row.Value; }
        }
        public string DisplayValue { get; set; }
        public string Header { get; set; }
        public string Summary { get; set; }

    }
}
