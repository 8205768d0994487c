using System;
using SelnoVel.Stars.Calendar;

namespace SelnoVel.Stars
{
    /// <summary>
    /// A scheduled lesson on the module classes calendar: its class name, teacher and level, in a
    /// room (the organizational unit). While a student is dragged over the calendar, a lesson
    /// marked as dragging shows where a new class would go.
    /// </summary>
    public class ModuleLessonCalendarItem : CalendarItem
    {
        private string _teacher, _level;
        private bool _isDragging;

        public ModuleLessonCalendarItem(Calendar.Calendar calendar, DateTime startDate, DateTime endDate, string text, string teacher, int? room, string level)
            : base(calendar, startDate, endDate, text)
        {
            _teacher = teacher;
            _level = level;
            OrganizationalUnit = room;
        }

        public ModuleLessonCalendarItem(Calendar.Calendar calendar, DateTime startDate, TimeSpan duration, string text, string teacher, int? room, string level)
            : this(calendar, startDate, startDate.Add(duration), text, teacher, room, level)
        {
        }

        /// <summary>A lesson made from an item the calendar created, with its times, room and tag.</summary>
        public ModuleLessonCalendarItem(CalendarItem item)
            : this(item.Calendar, item.StartDate, item.EndDate, item.Text, null, item.OrganizationalUnit, null)
        {
            Tag = item.Tag;
        }

        public string Teacher
        {
            get { return _teacher; }
            set { _teacher = value; Changed(); }
        }

        public string Level
        {
            get { return _level; }
            set { _level = value; Changed(); }
        }

        public void SetIsDragging(bool isDragging)
        {
            _isDragging = isDragging;
            Changed();
        }

        internal override bool IsPreview
        {
            get { return _isDragging; }
        }

        public override string DisplayText
        {
            get
            {
                string text = base.DisplayText;
                if (!string.IsNullOrEmpty(Teacher))
                    text += "\n" + Teacher;
                if (!string.IsNullOrEmpty(Level))
                    text += "\n" + Level;
                return text;
            }
        }
    }
}
