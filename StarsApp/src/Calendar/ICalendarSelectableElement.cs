/*
 * Extends a selectable element with its owning calendar and date, and makes such elements
 * comparable with each other.
 */
using System;

namespace SelnoVel.Stars.Calendar
{
    public interface ICalendarSelectableElement : ISelectableElement, IComparable<ICalendarSelectableElement>
    {
        SelnoVel.Stars.Calendar.Calendar Calendar { get; }

        DateTime Date { get; }
    }
}
