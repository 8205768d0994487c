using System;

namespace SelnoVel.Stars.Calendar
{
    public class CalendarLoadEventArgs : EventArgs
    {
        /// <summary>
        /// Describes the date range the calendar asks its handlers to load.
        /// </summary>
        public CalendarLoadEventArgs(Calendar calendar, DateTime dateStart, DateTime dateEnd)
        {
            _calendar = calendar;
            _dateEnd = dateEnd;
            _dateStart = dateStart;
        }

        private Calendar _calendar;
        private DateTime _dateStart;
        private DateTime _dateEnd;

        /// <summary>
        /// Gets the calendar
        /// </summary>
        public Calendar Calendar
        {
            get { return _calendar; }
        }

        /// <summary>
        /// Gets the start of the date range to load
        /// </summary>
        public DateTime DateStart
        {
            // Only DateStart can be changed through the args. Calendar and DateEnd stay as
            // constructed.
            get { return _dateStart; }
            set { _dateStart = value; }
        }

        /// <summary>
        /// Gets the end of the date range to load
        /// </summary>
        public DateTime DateEnd
        {
            get { return _dateEnd; }
        }
    }
}
