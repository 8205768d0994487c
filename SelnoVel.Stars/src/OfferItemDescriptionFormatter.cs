/*
 * Builds text descriptions for offer items of several kinds by filling a template with the item's
 * values. Each kind has a pair of methods: one takes the template from the matching property of
 * the IOfferItemFormatProvider given to the constructor, and the other takes it as an argument.
 * TokenizeFormatString splits the template into literal text and tags of the form <%NAME%>. Each
 * method's switch replaces the tags it knows, matched case-insensitively, with values, and copies
 * any other token unchanged, including unknown tags. Dates use the current culture's short date
 * format.
 */
using System;
using System.Text;
using System.Collections.Generic;

namespace SelnoVel.Stars
{
    public class OfferItemDescriptionFormatter
    {
        /// <summary>
        /// Read only by the overloads without a FormatString; the overloads that take a template
        /// never touch it.
        /// </summary>
        private IOfferItemFormatProvider _formatProvider;
        public OfferItemDescriptionFormatter(IOfferItemFormatProvider formatProvider)
        {
            _formatProvider = formatProvider;
        }

        /// <summary>
        /// The overloads without a template pass their arguments straight through, together with
        /// the provider's template for that kind, read at call time.
        /// </summary>
        public string FormatModuleCourseDescription(string Code, string Name, DateTime FromDate, DateTime? ToDate, int ModuleCount, int Weeks, string CricosCodeValue)
        {
            return FormatModuleCourseDescription(Code, Name, FromDate, ToDate, ModuleCount, Weeks, CricosCodeValue, _formatProvider.ModuleCourse);
        }

        /// <summary>
        /// A ModuleCount or Weeks of 0 means no limit and is written as Unlimited. Otherwise the
        /// plural helper picks the word, so 1 gives 1 Lesson and 3 gives 3 Lessons.
        /// </summary>
        public string FormatModuleCourseDescription(string Code, string Name, DateTime FromDate, DateTime? ToDate, int ModuleCount, int Weeks, string CricosCodeValue, string FormatString)
        {
            StringBuilder s = new StringBuilder();

            List<string> l = TokenizeFormatString(FormatString);

            foreach (string t in l)
            {
                // ToUpper makes tags case-insensitive, so <%code%> also matches. A literal segment
                // cannot equal a whole tag, because the tokenizer would have split that tag out,
                // so literals always fall to default.
                switch (t.ToUpper())
                {
                    case "<%CODE%>":
                        s.Append(Code);
                        break;
                    case "<%NAME%>":
                        s.Append(Name);
                        break;
                    case "<%FROM_DATE%>":
                        s.AppendFormat("{0:d}", FromDate);
                        break;
                    case "<%TO_DATE%>":
                        // A null ToDate is written as Unlimited instead of an empty date.
                        if (ToDate.HasValue)
                            s.AppendFormat("{0:d}", ToDate);
                        else
                            s.Append("Unlimited");
                        break;
                    case "<%MODULES%>":
                        // <%MODULES%> gives the bare number, while <%MODULES_DESC%> adds the unit
                        // word.
                        if (ModuleCount == 0)
                            s.Append("Unlimited");
                        else
                            s.Append(ModuleCount);
                        break;
                    case "<%MODULES_DESC%>":
                        if (ModuleCount == 0)
                            s.Append("Unlimited Lessons");
                        else
                            s.AppendFormat("{0} {1}", ModuleCount, Utilities.SmartPlural(ModuleCount, "Lesson"));
                        break;
                    case "<%LENGTH_WEEKS%>":
                        if (Weeks == 0)
                            s.Append("Unlimited");
                        else
                            s.Append(Weeks);
                        break;
                    case "<%LENGTH_WEEKS_DESC%>":
                        if (Weeks == 0)
                            s.Append("Unlimited Weeks");
                        else
                            s.AppendFormat("{0} {1}", Weeks, Utilities.SmartPlural(Weeks, "Week"));
                        break;
                    case "<%CRICOS_CODE_VALUE%>":
                        s.Append(CricosCodeValue);
                        break;
                    default:
                        s.Append(t);
                        break;
                }
            }

            return s.ToString();
        }

        public string FormatCourseDescription(string Code, string Name, DateTime FromDate, DateTime ToDate, int PeriodLength, string PeriodLengthDesc, string CricosCodeValue)
        {
            return FormatCourseDescription(Code, Name, FromDate, ToDate, PeriodLength, PeriodLengthDesc, CricosCodeValue, _formatProvider.Course);
        }

        /// <summary>
        /// Unlike the module course form, both dates are required, and PeriodLength is written as
        /// given, including 0; PeriodLengthDesc supplies the unit text.
        /// </summary>
        public string FormatCourseDescription(string Code, string Name, DateTime FromDate, DateTime ToDate, int PeriodLength, string PeriodLengthDesc, string CricosCodeValue, string FormatString)
        {
            StringBuilder s = new StringBuilder();

            List<string> l = TokenizeFormatString(FormatString);

            foreach (string t in l)
            {
                switch (t.ToUpper())
                {
                    case "<%CODE%>":
                        s.Append(Code);
                        break;
                    case "<%NAME%>":
                        s.Append(Name);
                        break;
                    case "<%FROM_DATE%>":
                        s.AppendFormat("{0:d}", FromDate);
                        break;
                    case "<%TO_DATE%>":
                        s.AppendFormat("{0:d}", ToDate);
                        break;
                    case "<%PERIOD_LENGTH%>":
                        s.Append(PeriodLength.ToString());
                        break;
                    case "<%PERIOD_LENGTH_DESC%>":
                        s.Append(PeriodLengthDesc);
                        break;
                    case "<%CRICOS_CODE_VALUE%>":
                        s.Append(CricosCodeValue);
                        break;
                    default:
                        s.Append(t);
                        break;
                }
            }

            return s.ToString();
        }

        public string FormatAccommodationDescription(string Code, string Name, DateTime FromDate, DateTime ToDate, int PeriodLengthWeeks, int PeriodLengthDays)
        {
            return FormatAccommodationDescription(Code, Name, FromDate, ToDate, PeriodLengthWeeks, PeriodLengthDays, _formatProvider.Accommodation);
        }

        /// <summary>
        /// Gives the period as separate week and day counts, each written as a plain number,
        /// including 0.
        /// </summary>
        public string FormatAccommodationDescription(string Code, string Name, DateTime FromDate, DateTime ToDate, int PeriodLengthWeeks, int PeriodLengthDays, string FormatString)
        {
            StringBuilder s = new StringBuilder();

            List<string> l = TokenizeFormatString(FormatString);

            foreach (string t in l)
            {
                switch (t.ToUpper())
                {
                    case "<%CODE%>":
                        s.Append(Code);
                        break;
                    case "<%NAME%>":
                        s.Append(Name);
                        break;
                    case "<%FROM_DATE%>":
                        s.AppendFormat("{0:d}", FromDate);
                        break;
                    case "<%TO_DATE%>":
                        s.AppendFormat("{0:d}", ToDate);
                        break;
                    case "<%PERIOD_WEEKS%>":
                        s.Append(PeriodLengthWeeks.ToString());
                        break;
                    case "<%PERIOD_DAYS%>":
                        s.Append(PeriodLengthDays.ToString());
                        break;                    
                    default:
                        s.Append(t);
                        break;
                }
            }

            return s.ToString();
        }

        public string FormatInsuranceDescription(string Code, string Name, DateTime? FromDate, DateTime? ToDate, int Qty)
        {
            return FormatInsuranceDescription(Code, Name, FromDate, ToDate, Qty, _formatProvider.Insurance);
        }

        /// <summary>
        /// Insurance dates may be null; a missing date is written as the placeholder (From Date) or
        /// (To Date), so the gap shows in the text.
        /// </summary>
        public string FormatInsuranceDescription(string Code, string Name, DateTime? FromDate, DateTime? ToDate, int Qty, string FormatString)
        {
            StringBuilder s = new StringBuilder();

            List<string> l = TokenizeFormatString(FormatString);

            foreach (string t in l)
            {
                switch (t.ToUpper())
                {
                    case "<%CODE%>":
                        s.Append(Code);
                        break;
                    case "<%NAME%>":
                        s.Append(Name);
                        break;
                    case "<%FROM_DATE%>":
                        if (FromDate != null)
                            s.AppendFormat("{0:d}", FromDate);
                        else
                            s.Append("(From Date)");
                        break;
                    case "<%TO_DATE%>":
                        if (ToDate != null)
                            s.AppendFormat("{0:d}", ToDate);
                        else
                            s.Append("(To Date)");
                        break;
                    case "<%QTY%>":
                        s.Append(Qty);
                        break;
                    default:
                        s.Append(t);
                        break;
                }
            }

            return s.ToString();
        }

        public string FormatOtherDescription(string Code, string Name, int Qty)
        {
            return FormatOtherDescription(Code, Name, Qty, _formatProvider.Other);
        }

        /// <summary>
        /// Only code, name and quantity tags are known here; date tags in the template are copied
        /// as written.
        /// </summary>
        public string FormatOtherDescription(string Code, string Name, int Qty, string FormatString)
        {
            StringBuilder s = new StringBuilder();

            List<string> l = TokenizeFormatString(FormatString);

            foreach (string t in l)
            {
                switch (t.ToUpper())
                {
                    case "<%CODE%>":
                        s.Append(Code);
                        break;
                    case "<%NAME%>":
                        s.Append(Name);
                        break;
                    case "<%QTY%>":
                        s.Append(Qty);
                        break;
                    default:
                        s.Append(t);
                        break;
                }
            }

            return s.ToString();
        }

        public string FormatAccomArrDescription(string Code, string Name)
        {
            return FormatAccomArrDescription(Code, Name, _formatProvider.AccommodationArrangement);
        }

        /// <summary>
        /// Accommodation arrangement descriptions, like airport transfer ones, know only the code
        /// and name tags.
        /// </summary>
        public string FormatAccomArrDescription(string Code, string Name, string FormatString)
        {
            StringBuilder s = new StringBuilder();
            List<string> l = TokenizeFormatString(FormatString);
            foreach (string t in l)
            {
                switch (t.ToUpper())
                {
                    case "<%CODE%>":
                        s.Append(Code);
                        break;
                    case "<%NAME%>":
                        s.Append(Name);
                        break;
                    default:
                        s.Append(t);
                        break;
                }
            }

            return s.ToString();
        }

        public string FormatAirportDescription(string Code, string Name)
        {
            return FormatAirportDescription(Code, Name, _formatProvider.AirportTransfer);
        }

        public string FormatAirportDescription(string Code, string Name, string FormatString)
        {
            StringBuilder s = new StringBuilder();
            List<string> l = TokenizeFormatString(FormatString);
            foreach (string t in l)
            {
                switch (t.ToUpper())
                {
                    case "<%CODE%>":
                        s.Append(Code);
                        break;
                    case "<%NAME%>":
                        s.Append(Name);
                        break;
                    default:
                        s.Append(t);
                        break;
                }
            }

            return s.ToString();
        }

        /// <summary>
        /// Walks the template left to right, adding the literal text before each tag and then the
        /// tag itself, including its &lt;% and %&gt;. For example, Course &lt;%CODE%&gt;:
        /// &lt;%NAME%&gt; gives the tokens Course , &lt;%CODE%&gt;, : and &lt;%NAME%&gt;. An empty
        /// template gives no tokens and so an empty description; a null one throws when Length is
        /// read.
        /// </summary>
        private static List<string> TokenizeFormatString(string FormatString)
        {
            List<string> l = new List<string>();
            int startIndex = 0;

            while (startIndex < FormatString.Length)
            {
                int nextTagStartIndex = GetNextFieldTokenStart(FormatString, startIndex);

                // With no more tags, the rest of the string becomes one literal token.
                if (nextTagStartIndex == -1)
                {
                    l.Add(FormatString.Substring(startIndex));
                    break;
                }

                // The closing %> is searched from the opening <%, so <%A<%B%> becomes one tag that
                // no switch knows and is copied as written.
                int nextTagEndIndex = GetNextFieldTokenEnd(FormatString, nextTagStartIndex);

                // An opening <% with no closing %> is not a tag: everything from startIndex on,
                // including that <%, is kept as literal text.
                if (nextTagEndIndex == -1)
                {
                    l.Add(FormatString.Substring(startIndex));
                    break;
                }

                // Skips the empty literal when a tag starts right at startIndex or directly
                // follows another tag.
                if (nextTagStartIndex > startIndex)
                {
                    l.Add(FormatString.Substring(startIndex, nextTagStartIndex - startIndex));
                }

                // The length is end minus start plus one because the end index is that of the
                // closing >; a tag starting at 6 and ending at 13 takes 8 characters, as <%CODE%>
                // does.
                l.Add(FormatString.Substring(nextTagStartIndex, nextTagEndIndex - nextTagStartIndex + 1));
                startIndex = nextTagEndIndex + 1;
            }

            return l;
        }

        private static int GetNextFieldTokenStart(string FormatString, int currentIndex)
        {
            return FormatString.IndexOf("<%", currentIndex);
        }

        /// <summary>
        /// Returns the index of the &gt; in the next %&gt; at or after currentIndex, so the tag's
        /// last character is included. The search starts at the tag's own &lt;, so a stray
        /// &lt;%&gt; counts as a three-character tag.
        /// </summary>
        private static int GetNextFieldTokenEnd(string FormatString, int currentIndex)
        {
            int index = FormatString.IndexOf("%>", currentIndex);
            return index == -1 ? -1 : index + 1;
        }
    }
}
