/*
 * Renders a TimeSpan as comma-separated English units such as "1 year, 2 months". Days are split
 * into 365-day years and 30-day months. Each unit is written only when nonzero and when either all
 * larger units are zero or the granularity compares no higher than that unit. Plurals come from
 * Util.SmartPlural.
 */
using System;
using System.Text;

namespace SelnoVel.Stars
{
    public static class TimeSpanExtensionMethods
    {
        public static string ToEnglishString(this TimeSpan t, TimeGranularity granularity)
        {
            var sb = new StringBuilder();

            // Also entered for spans under a day when granularity is at least Days; then every
            // count is zero and nothing is added here.
            if (t.Days > 0 || granularity >= TimeGranularity.Days)
            {
                var totalDays = t.Days;
                // E.g. 400 days: 1 year leaves 35 days, which gives 1 month and 5 days.
                var years = totalDays / 365;
                totalDays = totalDays - (years * 365);
                var months = totalDays / 30;
                totalDays = totalDays - (months * 30);

                if (years > 0 && granularity <= TimeGranularity.Years)
                    sb.Append(sb.Length == 0 ? "" : ", ").Append(years).Append(Util.SmartPlural(years, " year"));
                if (months > 0 && (years == 0 || granularity <= TimeGranularity.Months))
                    sb.Append(sb.Length == 0 ? "" : ", ").Append(months).Append(Util.SmartPlural(months, " month"));
                if (totalDays > 0 && ((months + years) == 0 || granularity <= TimeGranularity.Days))
                    sb.Append(sb.Length == 0 ? "" : ", ").Append(totalDays).Append(Util.SmartPlural(totalDays, " day"));
            }
            // Hours, minutes and seconds read the TimeSpan's own components, and their "larger
            // unit" test uses t.Days rather than the derived years and months.
            if (t.Hours > 0 && (t.Days == 0 || granularity <= TimeGranularity.Hours))
                sb.Append(sb.Length == 0 ? "" : ", ").Append(t.Hours).Append(Util.SmartPlural(t.Hours, " hour"));
            if (t.Minutes > 0 && ((t.Hours + t.Days) == 0 || granularity <= TimeGranularity.Minutes))
                sb.Append(sb.Length == 0 ? "" : ", ").Append(t.Minutes).Append(Util.SmartPlural(t.Minutes, " min"));
            if (t.Seconds > 0 && ((t.Minutes + t.Hours + t.Days) == 0 || granularity <= TimeGranularity.Seconds))
                sb.Append(sb.Length == 0 ? "" : ", ").Append(t.Seconds).Append(Util.SmartPlural(t.Seconds, " sec"));

            // Returns an empty string when no unit qualifies, e.g. for a span under one second.
            return sb.ToString();
        }
    }
}
