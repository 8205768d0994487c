/*
 * Extension methods that turn a nullable DateTime into text for merge fields, each with a fixed
 * pattern. A null date gives null rather than an empty string, and month and day names follow the
 * current culture.
 */
using System;

namespace SelnoVel.Stars.WordTemplating
{
    internal static class DateTimeFormats
    {
        /// <summary>
        /// With includeTime the standard "G" pattern (short date plus long time) is used, otherwise
        /// "d" (short date); both depend on the culture.
        /// </summary>
        public static string FormatA(this DateTime? date, bool includeTime = false) => date?.ToString(includeTime ? "G" : "d");
        public static string FormatB(this DateTime? date) => date?.ToString("dd/MM/yyyy");
        public static string FormatC(this DateTime? date) => date?.ToString("MM/dd/yyyy");
        public static string FormatD(this DateTime? date) => date?.ToString("d MMM yyyy");
        public static string FormatE(this DateTime? date) => date?.ToString("d MMMM yyyy");
        public static string FormatF(this DateTime? date) => date?.ToString("MMMM d, yyyy");
        public static string FormatG(this DateTime? date) => date?.ToString("MMMM d yyyy");
        public static string FormatH(this DateTime? date) => date?.ToString("dddd d MMMM yyyy");
        public static string FormatI(this DateTime? date) => date?.ToString("MMMM d yyyy");
        public static string FormatJ(this DateTime? date) => date?.ToString("dd-MMM-yyyy");
        public static string FormatK(this DateTime? date) => date?.ToString("yyyy/MM/dd");
    }
}
