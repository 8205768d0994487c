/*
 * Event data naming the added or removed calendar item and the owning calendar's state; both are
 * set once, in the constructor.
 */
using System;

namespace SelnoVel.Stars.Calendar
{
    public class CalendarItemEventArgs : EventArgs
    {
        public CalendarItemEventArgs(CalendarItem item, Calendar.CalendarState state)
        {
            Item = item;
            State = state;
        }

        public CalendarItem Item { get; private set; }

        public Calendar.CalendarState State { get; private set; }
    }
}
