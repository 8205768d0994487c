using System;
using System.Drawing;

namespace SelnoVel.Stars.Calendar
{
    /// <summary>
    /// A column of the calendar: one day, or in a one-day view with organizational units, that
    /// day for one unit (CalendarOrganizationalUnitDay).
    /// </summary>
    public class CalendarDay : ICalendarSelectableElement
    {
        internal CalendarDay(Calendar calendar, DateTime date, int index)
        {
            Calendar = calendar;
            Date = date.Date;
            Index = index;
        }

        public Calendar Calendar { get; private set; }

        public DateTime Date { get; private set; }

        /// <summary>The column's place from the left, from 0.</summary>
        public int Index { get; private set; }

        public Rectangle Bounds { get; internal set; }

        public bool Selected
        {
            get { return false; }
        }

        public int CompareTo(ICalendarSelectableElement other)
        {
            return Date.CompareTo(other.Date);
        }

        public override string ToString()
        {
            return Date.ToString("dddd d MMM");
        }
    }

    /// <summary>A time slot of a calendar column, TimeScale minutes long from Date.</summary>
    public class CalendarTimeScaleUnit : ICalendarSelectableElement
    {
        internal CalendarTimeScaleUnit(CalendarDay day, DateTime date, Rectangle bounds)
        {
            Day = day;
            Date = date;
            Bounds = bounds;
        }

        public CalendarDay Day { get; private set; }

        public Calendar Calendar
        {
            get { return Day.Calendar; }
        }

        /// <summary>When the slot starts.</summary>
        public DateTime Date { get; private set; }

        public Rectangle Bounds { get; private set; }

        public bool Selected
        {
            get { return false; }
        }

        public int CompareTo(ICalendarSelectableElement other)
        {
            return Date.CompareTo(other.Date);
        }
    }

    /// <summary>Working hours of a day of the week, drawn lighter than the rest of the day.</summary>
    public class CalendarHighlightRange
    {
        public DayOfWeek DayOfWeek { get; set; }

        public TimeSpan StartTime { get; set; }

        public TimeSpan EndTime { get; set; }
    }

    /// <summary>The dates a calendar now shows.</summary>
    public class CalendarViewRangeEventArgs : EventArgs
    {
        public CalendarViewRangeEventArgs(DateTime start, DateTime end)
        {
            Start = start;
            End = end;
        }

        public DateTime Start { get; private set; }

        public DateTime End { get; private set; }
    }

    /// <summary>
    /// An appointment on the calendar, from StartDate to EndDate, in an organizational unit (a
    /// room) when the calendar has units. Changing it redraws the calendar.
    /// </summary>
    public class CalendarItem : ICalendarSelectableElement
    {
        private DateTime _startDate, _endDate;
        private string _text;
        private int? _organizationalUnit;
        private bool _selected;
        private Color _backgroundColor = Color.FromArgb(215, 230, 255), _borderColor = Color.SteelBlue;

        public CalendarItem(Calendar calendar)
        {
            Calendar = calendar;
        }

        public CalendarItem(Calendar calendar, DateTime startDate, DateTime endDate, string text) : this(calendar)
        {
            _startDate = startDate;
            _endDate = endDate;
            _text = text;
        }

        public Calendar Calendar { get; private set; }

        public DateTime StartDate
        {
            get { return _startDate; }
            set { _startDate = value; Changed(); }
        }

        public DateTime EndDate
        {
            get { return _endDate; }
            set { _endDate = value; Changed(); }
        }

        public string Text
        {
            get { return _text; }
            set { _text = value; Changed(); }
        }

        /// <summary>The key of the unit (room) the item is in, or null.</summary>
        public int? OrganizationalUnit
        {
            get { return _organizationalUnit; }
            set { _organizationalUnit = value; Changed(); }
        }

        public bool Selected
        {
            get { return _selected; }
            set { _selected = value; Changed(); }
        }

        public Color BackgroundColor
        {
            get { return _backgroundColor; }
            set { _backgroundColor = value; Changed(); }
        }

        public Color BorderColor
        {
            get { return _borderColor; }
            set { _borderColor = value; Changed(); }
        }

        public object Tag { get; set; }

        /// <summary>Where the item was last drawn; empty when it is not in view.</summary>
        public Rectangle Bounds { get; internal set; }

        DateTime ICalendarSelectableElement.Date
        {
            get { return StartDate; }
        }

        public int CompareTo(ICalendarSelectableElement other)
        {
            return StartDate.CompareTo(other.Date);
        }

        /// <summary>What the item shows in its box.</summary>
        public virtual string DisplayText
        {
            get { return StartDate.ToShortTimeString() + " - " + EndDate.ToShortTimeString() + "\n" + Text; }
        }

        /// <summary>Drawn see-through with a dashed frame, as a preview.</summary>
        internal virtual bool IsPreview
        {
            get { return false; }
        }

        protected void Changed()
        {
            if (Calendar != null)
                Calendar.Invalidate();
        }
    }
}
