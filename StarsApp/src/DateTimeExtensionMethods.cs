/*
 * Adds a number of weekdays to a date that must itself be a weekday, skipping over weekends.
 */
using System;

namespace SelnoVel.Stars
{
    public static class DateTimeExtensionMethods
    {
        public static DateTime AddWeekdays(this DateTime dt, int weekdays)
        {
            if (dt.DayOfWeek == DayOfWeek.Saturday || dt.DayOfWeek == DayOfWeek.Sunday)
                throw new ArgumentException("DateTime is not a weekday");

            // Each whole group of five weekdays adds seven calendar days, and the rest are stepped
            // one day at a time. Friday plus 6 gives the next Friday, and one more step lands on
            // Saturday and jumps to Monday.
            int weeks = weekdays / 5;
            int remainingDays = weekdays % 5;
            DateTime result = dt.AddDays(weeks * 7);

            for (; remainingDays > 0; remainingDays--)
            {
                result = result.AddDays(1);
                if (result.DayOfWeek == DayOfWeek.Saturday)
                    result = result.AddDays(2);
                if (result.DayOfWeek == DayOfWeek.Sunday)
                    result = result.AddDays(1);
            }

            return result;
        }
    }
}
