/*
 * Base class for delimited export files. A subclass supplies a fixed header line and turns each
 * record into an array of field strings. Serialize writes the header, then one line per entry in
 * Records in list order, joined by LineDelimiter. A field is wrapped in quotes only when it
 * contains the quote, line or field delimiter. The static helpers turn nullable values into the
 * text codes the file expects, and null always stays null, which string.Join writes as an empty
 * field.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using JetBrains.Annotations;

namespace SelnoVel.Stars.Lanvavia
{
    public abstract class LanvaviaFile<T>
    {
        /// <summary>
        /// The header is written as it stands, so its separators do not follow FieldDelimiter. The
        /// number of header columns must equal the length of the array that SerializeFields
        /// returns.
        /// </summary>
        protected abstract string Header { get; }

        // ReSharper disable once MemberCanBeProtected.Global
        public string LineDelimiter { get; set; } = "\r\n";

        // ReSharper disable once MemberCanBeProtected.Global
        public string FieldDelimiter { get; set; } = "\t";

        // ReSharper disable once MemberCanBeProtected.Global
        public string QuoteCharacter { get; set; } = "\"";

        public List<T> Records { get; } = new List<T>();

        protected abstract string[] SerializeFields(T record);

        public string Serialize()
        {
            // With no records the result is the header followed by one LineDelimiter. No delimiter
            // follows the last record. Select(Serialize) binds to the private per-record overload.
            return Header + LineDelimiter + string.Join(LineDelimiter, Records.Select(Serialize));
        }

        private string Serialize(T record)
        {
            return string.Join(FieldDelimiter, SerializeFields(record).Select(QuoteIfNecessary));
        }

        public override string ToString()
        {
            return Serialize();
        }

        protected string QuoteIfNecessary([CanBeNull] string field)
        {
            if (field == null)
                return null;

            // A field is quoted if it contains the quote character, the whole LineDelimiter
            // string, or the field delimiter. Anything else is returned unchanged.
            if (!(field.Contains(QuoteCharacter) || field.Contains(LineDelimiter)) && !field.Contains(FieldDelimiter))
                return field;

            return Quote(field);
        }

        protected string Quote(string field)
        {
            // Embedded quote characters are doubled, so a"b becomes "a""b".
            return QuoteCharacter + field.Replace(QuoteCharacter, QuoteCharacter + QuoteCharacter) + QuoteCharacter;
        }

        protected static string SerializeDateValue(DateTime? value)
        {
            // Only the date part is written, in ISO order: 5 March 2021 at 14:00 becomes
            // "2021-03-05".
            return value?.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);
        }

        protected static string SerializeValue(int? value)
        {
            // "D" gives plain digits with no separators, for example 1200 becomes "1200" and -3
            // becomes "-3".
            return value?.ToString("D", CultureInfo.InvariantCulture);
        }

        protected static string SerializeValue(decimal? value)
        {
            // At most two decimals are written, with no trailing zeros: 12.50 becomes "12.5",
            // 3.456 becomes "3.46" and 0.004 becomes "0".
            return value?.ToString("#0.##", CultureInfo.InvariantCulture);
        }

        protected static string SerializeValue(CourseCompletionCode? value)
        {
            // The enum's numeric value is written, so Pass becomes "2" and Finished becomes "9".
            return value == null ? null : ((int) value).ToString("D");
        }

        protected static string SerializeValue(FeePayingStatus? value)
        {
            // This writes two-digit text codes, not the enum's own numbers. A cast value outside
            // the two members throws.
            switch (value)
            {
                case FeePayingStatus.InternationalFeePayingLearners:
                    return "02";
                case FeePayingStatus.DomesticFullFeePayingLearners:
                    return "03";
                case null:
                    return null;
                default:
                    throw new ArgumentOutOfRangeException(nameof(value), value, null);
            }
        }

        protected static string SerializeValue(QualificationSource? value)
        {
            // The numeric value is written, so Nzqf becomes "11" and Provider becomes "12".
            return value == null ? null : ((int) value).ToString("D");
        }

        protected static string SerializeValue(LanvaviaGender? value)
        {
            // Each member becomes one letter. A cast value that is not one of the seven members
            // throws.
            switch (value)
            {
                case LanvaviaGender.Male:
                    return "M";
                case LanvaviaGender.Female:
                    return "F";
                case LanvaviaGender.Indeterminate:
                    return "I";
                case LanvaviaGender.X:
                    return "X";
                case LanvaviaGender.Other:
                    return "O";
                case LanvaviaGender.Diverse:
                    return "D";
                case LanvaviaGender.Unknown:
                    return "U";
                case null:
                    return null;
                default:
                    throw new ArgumentOutOfRangeException(nameof(value), value, null);
            }
        }

        protected static string SerializeValue(VisaCategory? value)
        {
            // The numeric value is written, so Student becomes "19".
            return value == null ? null : ((int) value).ToString("D");
        }
    }
}
