/*
 * Static helpers for string escaping and formatting, proportional scaling and centring,
 * pluralising, swapping, weekday arithmetic, hash combining, dictionary merging, tab-page
 * swapping, currency precision and an error dialog. Most methods stand alone. The CombineHashCodes
 * overloads build on one another, and Merge's params form calls the enumerable form.
 * ShowErrorDialog fills a message template with the product version, a diagnostic code, extra
 * lines and a random line from RandomFunnies.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Data;
using System.Text.RegularExpressions;
using System.IO;
using Microsoft.VisualBasic;
using System.Runtime.InteropServices;
using System.Security.Principal;

namespace SelnoVel.Stars
{
    public static partial class Util
    {
        public static string EscapeStringForLikeExpression(this string s)
        {
            // Wraps SQL LIKE wildcards in brackets. '[' is replaced first so the brackets added
            // for '_' and '%' are not escaped again; e.g. "50%_a" becomes "50[%][_]a".
            return s.Replace("[", "[[]").Replace("_", "[_]").Replace("%", "[%]");
        }

        public static SizeF ScaleBoundsProportional(SizeF originalSize, SizeF containerSize)
        {
            if (originalSize.Height <= 0 || originalSize.Width <= 0)
                throw new ArgumentOutOfRangeException(nameof(originalSize), "Width or height must be greater than zero.");
            if (containerSize.Height <= 0 || containerSize.Width <= 0)
                throw new ArgumentOutOfRangeException(nameof(containerSize), "Width or height must be greater than zero.");

            var ratioX = containerSize.Width / originalSize.Width;
            var ratioY = containerSize.Height / originalSize.Height;
            // The smaller ratio makes the result fit the container while keeping the aspect ratio,
            // and it may enlarge. E.g. 200x100 into 100x100 gives ratios 0.5 and 1, so 100x50.
            var scale = Math.Min(ratioX, ratioY);
            return new SizeF(originalSize.Width * scale, originalSize.Height * scale);
        }

        public static PointF CenterRectangle(SizeF itemSize, RectangleF containerBounds)
        {
            // The returned top-left point lies left of or above the container when the item is
            // larger than it.
            var x = containerBounds.X + containerBounds.Width / 2 - itemSize.Width / 2;
            var y = containerBounds.Y + containerBounds.Height / 2 - itemSize.Height / 2;
            return new PointF(x, y);
        }

        public static string SmartPlural<T>(this T value, string singular) where T : struct
        {
            // The plural adds "s"; e.g. 3.SmartPlural(" day") gives " days".
            return SmartPlural(value, singular, singular + "s");
        }

        public static string SmartPlural<T>(this T value, string singular, string plural) where T : struct
        {
            // Converts the literal 1 to T so it compares equal to a boxed T of value one. Only
            // exactly 1 is singular, so 0 and 1.5 are plural. A struct that is not IConvertible
            // makes ChangeType throw.
            return value.Equals(Convert.ChangeType(1, typeof(T)))
                ? singular
                : plural;
        }

        /// <summary>
        /// The new() constraint excludes string, which has no parameterless constructor; the
        /// overload below covers strings.
        /// </summary>
        public static void Swap<T>(ref T left, ref T right) where T : new()
        {
            var tmp = right;
            right = left;
            left = tmp;
        }

        public static void Swap(ref string left, ref string right)
        {
            var tmp = right;
            right = left;
            left = tmp;
        }

        public static string FormatName(string first, string middle, string last)
        {
            // Builds "Last, First Middle" and drops empty parts with their separators; e.g.
            // ("Ann", "", "Lee") gives "Lee, Ann", and ("", "Jo", "Lee") gives "Lee, Jo".
            return (last.IsNullOrEmpty() ? "" : last + ", ") +
                   (first.IsNullOrEmpty() ? "" : first) +
                   (middle.IsNullOrEmpty() ? "" : ((first.IsNullOrEmpty() ? "" : " ") + middle));
        }

        public static int CalculateAge(DateTime dob)
        {
            // Starts one year short and adds it back when this year's birthday is today or has
            // passed; e.g. someone born 10 June counts one year less on 9 June than on 10 June.
            var age = DateTime.Now.Year - dob.Year - 1;
            if (dob.Month < DateTime.Now.Month || (dob.Month == DateTime.Now.Month && dob.Day <= DateTime.Now.Day))
            {
                age++;
            }
            return age;
        }

        public static Dictionary<TKey, TValue> Merge<TKey, TValue>(IEnumerable<Dictionary<TKey, TValue>> dictionaries)
        {
            var result = new Dictionary<TKey, TValue>();
            // On duplicate keys the later dictionary wins; the result is a new dictionary with the
            // default key comparer.
            foreach (var dict in dictionaries)
                foreach (var value in dict)
                    result[value.Key] = value.Value;
            return result;
        }

        public static Dictionary<TKey, TValue> Merge<TKey, TValue>(params Dictionary<TKey, TValue>[] dictionaries)
        {
            return Merge(dictionaries.AsEnumerable());
        }

        public static IList EnumToList<T>(bool castKeyAsObject = false )
        {
            // Forwards typeof(T) and the flag to the three-argument EnumToList, with false as the
            // last argument.
            return EnumToList<T>(typeof(T), castKeyAsObject, false);
        }

        public static string AssembleQuery(params string[] queryParts)
        {
            bool first = true;
            string result = "";
    
            foreach (var part in queryParts)
            {
                // Null or empty parts are skipped. E.g. ("a=1", null, "b=2") gives "a=1 AND b=2",
                // and no non-empty parts give "". Parts are joined as they are, without
                // parentheses.
                if (string.IsNullOrEmpty(part))
                {
                    continue;
                }
                else if (first)
                {
                    result = part;
                    first = false;
                }
                else
                {
                    result = result + " AND " + part;
                }
            }
            return result;
        }

        /// <summary>
        /// Swaps two TabPages in a TabControl. TabPages must exist exactly once in the TabControl.
        /// </summary>
        public static void SwapTabPages(TabControl tabControl, TabPage tp1, TabPage tp2)
        {
            if (!tabControl.TabPages.Contains(tp1) || !tabControl.TabPages.Contains(tp2))
                throw new ArgumentException("TabPages must be in the TabControls TabPageCollection.");

            // Both indices are read before either assignment, because each assignment moves a
            // page.
            var index1 = tabControl.TabPages.IndexOf(tp1);
            var index2 = tabControl.TabPages.IndexOf(tp2);

            tabControl.TabPages[index1] = tp2;
            tabControl.TabPages[index2] = tp1;
        }


        // Parses a db case camel case identifier and place spaces between the words.
        // For example, first_name => First Name
        public static string ParseDbCase(string dbCaseString)
        {
            StringBuilder sb = new StringBuilder();
            bool first = true;
            // Each underscore piece is capitalised and the rest lowercased. Empty pieces still add
            // their space, so "a__b" gives "A  B" with two spaces. A null input throws on Split.
            foreach(string s in dbCaseString.Split('_'))
            {
                if (!first) sb.Append(" ");
                first = false;
                if (s.IsNullOrEmpty())
                    continue;
                sb.Append(char.ToUpper(s[0]));
                if (s.Length > 1)
                    sb.Append(s.Substring(1).ToLower());
            }
            return sb.ToString();
        }

        // Gets the monday for the week of the argument date.
        public static DateTime GetMondayForWeek(DateTime weekOf)
        {
            switch (weekOf.DayOfWeek)
            {
                case DayOfWeek.Monday:
                    return weekOf;
                case DayOfWeek.Tuesday:
                    return weekOf.AddDays(-1);
                case DayOfWeek.Wednesday:
                    return weekOf.AddDays(-2);
                case DayOfWeek.Thursday:
                    return weekOf.AddDays(-3);
                case DayOfWeek.Friday:
                    return weekOf.AddDays(-4);
                case DayOfWeek.Saturday:
                    return weekOf.AddDays(-5);
                case DayOfWeek.Sunday:
                    // Sunday moves forward to the following Monday, while Saturday moves back to
                    // the Monday of its own week.
                    return weekOf.AddDays(1);
                default:
                    // DayOfWeek has only these seven named values, so this is reached only through
                    // an out-of-range cast.
                    throw new ArgumentOutOfRangeException(nameof(weekOf), weekOf, null);
            }
        }

        /// <summary>
        /// Gets the closest previous weekday (i.e. monday for saturday and friday for sunday), otherwise returns itself.
        /// </summary>
        /// <param name="dt"></param>
        /// <returns>The closest previous weekday.</returns>
        public static DateTime GetClosestPreviousWeekday(DateTime dt)
        {
            switch (dt.DayOfWeek)
            {
                case DayOfWeek.Monday:
                case DayOfWeek.Tuesday:
                case DayOfWeek.Wednesday:
                case DayOfWeek.Thursday:
                case DayOfWeek.Friday:
                    return dt;
                case DayOfWeek.Saturday:
                    return dt.AddDays(-1);
                case DayOfWeek.Sunday:
                    return dt.AddDays(-2);
                default:
                    throw new ArgumentOutOfRangeException(nameof(dt), dt, null);
            }
        }

        public static int CombineHashCodes(this int hash1, int hash2)
        {
            // Multiplies by 33 ((h << 5) + h) and XORs in the next hash; in the default unchecked
            // context overflow wraps. E.g. 1 and 2 give 33 ^ 2 = 35.
            return ((hash1 << 5) + hash1) ^ hash2;
        }

        public static int CombineHashCodes(this int hash1, int hash2, int hash3)
        {
            // Each larger overload folds one more hash onto the previous result, so argument order
            // changes the outcome.
            var z = CombineHashCodes(hash1, hash2);
            return ((z << 5) + z) ^ hash3;
        }

        public static int CombineHashCodes(this int hash1, int hash2, int hash3, int hash4)
        {
            var z = CombineHashCodes(hash1, hash2, hash3);
            return ((z << 5) + z) ^ hash4;
        }

        public static int CombineHashCodes(this int hash1, int hash2, int hash3, int hash4, int hash5)
        {
            var z = CombineHashCodes(hash1, hash2, hash3, hash4);
            return ((z << 5) + z) ^ hash5;
        }


        /// <summary>
        /// Counts the number of weekdays between two dates, inclusive.
        /// </summary>
        public static int DateIntervalWeekdayCountInclusive(DateTime date1, DateTime date2)
        {
            // Swap dates if out of order.
            if (date1 > date2)
            {
                var z = date2;
                date2 = date1;
                date1 = z;
            }

            // Approximate: remove 2 weekend days for every 7 days
            var intervalTotalDays = (date2 - date1).Days + 1;
            // Every 7 consecutive days hold exactly 2 weekend days, so checking the leftover days
            // at the start of the range is as good as checking them at the end. E.g. Monday to the
            // next Wednesday is 10 days: one full week removes 2, leaving 8, and the 3 leftover
            // days (Mon to Wed) have no weekend, so 8.
            var weekDays = intervalTotalDays - intervalTotalDays / 7 * 2;

            // Check each leftover day outside the full weeks and remove any weekend days.
            if (intervalTotalDays % 7 == 0) return weekDays;
            // .Date drops the time of day so each step lands on a whole date.
            var dt = date1.Date;
            for (var i = 0; i < intervalTotalDays % 7; i++, dt = dt.AddDays(1))
            {
                if (dt.DayOfWeek == DayOfWeek.Saturday || dt.DayOfWeek == DayOfWeek.Sunday)
                    weekDays--;
            }

            return weekDays;
        }

        /// <summary>
        /// When the message does not match this English pattern, both outputs are null.
        /// </summary>
        private static readonly Regex StrongTypingExceptionRegex =
            new Regex(@"The value for column \'(.*)\' in table \'(.*)\' is DBNull\.");

        /// <summary>
        /// Parse a StrongTypingException for the message fields TableName and FieldName.
        /// </summary>
        public static void ParseStrongTypingException(StrongTypingException e, out string tableName,
            out string fieldName)
        {
            // StrongTypingExceptions don't have real properties so we have to parse the Message property.
            var match = StrongTypingExceptionRegex.Match(e.Message);
            if (!match.Success)
            {
                tableName = fieldName = null;
            }
            else
            {
                // Group 1 is the column and group 2 the table, in the order they appear in the
                // message.
                fieldName = match.Groups[1].Value;
                tableName = match.Groups[2].Value;
            }
        }
        // Gets the decimal section of an unrounded decimal for formatting.
        public static string GetUnroundedCurrencyFormatString(decimal value)
        {
            // E.g. 0.99999 gives the format string "c5".
            return "c" + GetUnroundedCurrencyDecimalPlaces(value).ToString();
        }

        // Returns the smallest set of decimal places that can display a value. e.g. 50.00 will give 2 and 0.99999 will give 5.
        public static int GetUnroundedCurrencyDecimalPlaces(decimal value)
        {
            var decimalSeparator = System.Globalization.CultureInfo.CurrentCulture.NumberFormat.CurrencyDecimalSeparator;
            var minDecimalPlaces = System.Globalization.CultureInfo.CurrentCulture.NumberFormat.CurrencyDecimalDigits;
            
            // Trailing zeros are trimmed so only significant decimals count. The count is then
            // raised to the culture's currency digits and capped at 99; e.g. with two currency
            // digits, 12.5 gives 1, raised to 2.
            var valueStr = value.ToString(System.Globalization.CultureInfo.CurrentCulture).TrimEnd('0');

            var decimalIndex = valueStr.IndexOf(decimalSeparator, StringComparison.Ordinal);
            var decimalPlaces = decimalIndex == -1 ? 0 : valueStr.Length - decimalIndex - 1;

            return (decimalPlaces < minDecimalPlaces) ? minDecimalPlaces : (decimalPlaces > 99) ? 99 : decimalPlaces;
        }

        // Gets the filter to use for an OpenFileDialog that will show files matching the extension of a filename (or all files if no extension)
        public static string GetOpenFileDialogFilterByExtension(string fileName)
        {
            if (string.IsNullOrWhiteSpace(fileName))
                throw new ArgumentNullException(nameof(fileName));
            
            var extension = Path.GetExtension(fileName);

            // Path.GetExtension keeps the leading dot, which is stripped below. E.g. "report.dotx"
            // gives the Word Template filter, and "data.csv" gives "CSV File|*.csv".
            if (string.IsNullOrEmpty(extension) || extension == ".")
            {
                return "All Files|*.*";
            }
            else
            {
                var extensionNoDot = extension[0] == '.' ? extension.Substring(1) : extension;
                switch(extensionNoDot.ToUpper())
                {
                    case "DOT":
                        return "Word 97-2003 Template|*.dot";
                    case "DOTX":
                        return "Word Template|*.dotx";
                    default:
                        return extensionNoDot.ToUpper() + " File|*." + extensionNoDot;
                }

            }
        }

        /// <summary>
        /// One line is drawn at random to fill the last bullet of the error message.
        /// </summary>
        private static readonly string[] RandomFunnies =
        {
            "Your favorite color.",
            "Your favorite movie.",
            "Your lucky number.",
            "The color of your shoes.",
            "Whether you prefer dark or milk chocolate.",
            "Your birthdate.",
            "Your zodiac sign.",
            "What time you woke up this morning.",
            "What you had for breakfast.",
            "Your favorite website.",
            "Your favorite TV program.",
            "How often you exercise.",
            "What you did last Sunday afternoon.",
            "Red or white?",
            "Your favorite football club.",
            "Whether I should cut the red wire or the blue.",
            "Your favorite season.",
            "The most exotic place you\'ve ever been."
        };

        private static string GetRandomFunnyErrorInfo()
        {
            // Next(n) returns 0 to n - 1, so the index is always in range.
            return RandomFunnies[Rng.Next(RandomFunnies.Length)];
        }

        private static readonly Random Rng = new Random();

        // Standd error message format for errors caught by Program.cs or by Util.ShowErrorDialog
        private const string ErrorMessageFormat = "It looks like an unexpected error has occurred. But don't worry, we're good at fixing these things with a little help.\n\nPlease open a support ticket or send an email to support@helpdesk.example with the following information:\n\t• What you were doing when this happened.\n\t• A screenshot of the problem\n\t• The version number {0}.\n{3}\t• The diagnostic code '{1}'.\n\t• {2}\n\nOk, we were just kidding on the last one. But we're looking forward to hearing from you so we can know about this problem.";

        public static void ShowErrorDialog(IWin32Window owner, string diagnosticCode, params string[] additionalInfo)
        {
            // Each extra item becomes a tab-bulleted line that fills {3}, just before the
            // diagnostic-code bullet; with no items {3} is empty. {0} is the product version, {1}
            // the diagnostic code and {2} the random line.
            var additionalInfoStr = string.Join("", additionalInfo.Select(x => "\t• " + x + "\n"));
            var errorMessage = string.Format(ErrorMessageFormat, Application.ProductVersion, diagnosticCode,
                GetRandomFunnyErrorInfo(), additionalInfoStr);
            // No Windows sound as hitting MessageBox while crashing is bad.
            MessageBox.Show(owner, errorMessage, "Whoops, that wasn't supposed to happen!", MessageBoxButtons.OK,
                MessageBoxIcon.Hand);
        }
    }
}
