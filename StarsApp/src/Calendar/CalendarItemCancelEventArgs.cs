/*
 * Carries a calendar item plus the inherited Cancel flag, which a handler can set to veto the
 * action.
 */
using System.ComponentModel;

namespace SelnoVel.Stars.Calendar
{
    public class CalendarItemCancelEventArgs : CancelEventArgs
    {
        private CalendarItem _item;

        public CalendarItemCancelEventArgs(CalendarItem item)
        {
            _item = item;
        }

        public CalendarItem Item
        {
            get { return _item; }
        }
    }
}
