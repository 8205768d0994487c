/*
 * Names three ways a calendar can lay out its days.
 */
namespace SelnoVel.Stars.Calendar
{
    public enum CalendarDaysMode { Short, Expanded, SingleDayOrganizationalUnit }
}
