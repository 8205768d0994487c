/*
 * Formats a DateSpan as comma-separated units from years down to minutes. Units that are zero or
 * negative are left out, and Util.SmartPlural chooses each unit's word from its count.
 */
using System.Text;

namespace SelnoVel.Stars
{
    public static class DateSpanExtensionMethods
    {
        public static string ToEnglishString(this DateSpan ds)
        {
            StringBuilder builder = new StringBuilder();

            // The separator is added only once something has been written, so the first unit has
            // no leading comma.
            if (ds.Years > 0)
                builder.Append(builder.Length == 0 ? "" : ", ").Append(ds.Years).Append(Util.SmartPlural(ds.Years, " year"));
            if (ds.Months > 0)
                builder.Append(builder.Length == 0 ? "" : ", ").Append(ds.Months).Append(Util.SmartPlural(ds.Months, " month"));
            if (ds.Weeks > 0)
                builder.Append(builder.Length == 0 ? "" : ", ").Append(ds.Weeks).Append(Util.SmartPlural(ds.Weeks, " week"));
            if (ds.Days > 0)
                builder.Append(builder.Length == 0 ? "" : ", ").Append(ds.Days).Append(Util.SmartPlural(ds.Days, " day"));
            if (ds.Hours > 0)
                builder.Append(builder.Length == 0 ? "" : ", ").Append(ds.Hours).Append(Util.SmartPlural(ds.Hours, " hour"));
            // Minutes are also written when nothing else was, so an all-zero span gives "0" and
            // the minute word rather than an empty string.
            if (ds.Minutes > 0 || builder.Length == 0)
                builder.Append(builder.Length == 0 ? "" : ", ").Append(ds.Minutes).Append(Util.SmartPlural(ds.Minutes, " minute"));

            return builder.ToString();
        }
    }
}
