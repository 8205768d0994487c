/*
 * Lists the four compass sides where a calendar item image may sit.
 */
namespace SelnoVel.Stars.Calendar
{
    public enum CalendarItemImageAlign { North, South, East, West }
}
