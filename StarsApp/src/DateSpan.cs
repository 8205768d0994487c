using System;
using System.Text.RegularExpressions;

namespace SelnoVel.Stars
{
    /// <summary>
    /// Calendar span stored as separate month, day and minute counts, since month lengths vary and
    /// cannot be turned into days.
    /// </summary>
    public struct DateSpan : IComparable<DateSpan>, IComparable, IEquatable<DateSpan>
    {
        /// <summary>
        /// Three-field form of Zero; also the value TryParse returns on failure.
        /// </summary>
        public static readonly DateSpan Zero = new DateSpan(0,0);

        /// <summary>
        /// Only non-negative fields parse, so the output of ToString for a negative span cannot be
        /// read back.
        /// </summary>
        private static readonly Regex parseRegex = new Regex("^([0-9]+);([0-9]+);([0-9]+)$");
        private int _months;
        private int _days;
        private int _minutes;

        /// <summary> A value between 0-11 representing the months in the timespan</summary>
        public int Months { get { return this._months % 12; } }
        /// <summary> The number of whole years in the timespan</summary>
        public int Years { get { return this._months / 12; } }
        /// <summary> The number of whole weeks in the timespan</summary>
        public int Weeks { get { return this._days / 7; } }
        /// <summary> A value between 0-6 representing the days in the timespan</summary>
        public int Days { get { return this._days % 7; } }
        /// <summary> The number of whole hours in the timespan</summary>
        public int Hours { get { return this._minutes / 60; } }
        /// <summary> A value between 0-59 representing the minutes in the timespan</summary>
        public int Minutes { get { return this._minutes % 60; } }

        /// <summary> Constructor that initializes a DateSpan instance from month, day, and minute values</summary>
        public DateSpan(int Months, int Days, int Minutes)
        {
            // Fields are never normalised: 90 minutes stays 90 minutes and is not carried into
            // days.
            this._months = Months;
            this._days = Days;
            this._minutes = Minutes;
        }
        /// <summary> Constructor that initializes a DateSpan instance from month And day values</summary>
        public DateSpan(int Months, int Days)
            : this(Months, Days, 0)
        {
        }
        /// <summary> Constructor that initializes a DateSpan instance from year, month, week and day values</summary>
        public DateSpan(int Years, int Months, int Weeks, int Days)
            : this(Years * 12 + Months, Weeks * 7 + Days, 0)
        {
        }
        /// <summary> Constructor that initializes a DateSpan instance from year, month, week, day, hour and minute values</summary>
        public DateSpan(int Years, int Months, int Weeks, int Days, int Hours, int Minutes)
            : this(Years * 12 + Months, Weeks * 7 + Days, Hours * 60 + Minutes)
        {
        }
        /// <summary> Constructor that initializes a DateSpan instance from year, month, day, hour and minute values</summary>
        public DateSpan(int Years, int Months, int Days, int Hours, int Minutes)
            : this(Years, Months, 0, Days, Hours, Minutes)
        {
        }

        /// <summary> Returns a new DateSpan instance that contains all of the time represented by this and another DateSpan</summary>
        public DateSpan Add(DateSpan ds)
        {
            return new DateSpan(this._months + ds._months, this._days + ds._days, this._minutes + ds._minutes);
        }
        /// <summary> Returns a new DateSpan instance with any of another DateSpan's time removed from this one</summary>
        public DateSpan Subtract(DateSpan ds)
        {
            return Add(ds.Negate());
        }
        /// <summary> Returns a new DateSpan instance where all of the time components are negated</summary>
        public DateSpan Negate()
        {
            return new DateSpan(0 - this._months, 0 - this._days, 0 - this._minutes);
        }

        /// <summary> Operator for adding two DateSpan instances</summary>
        public static DateSpan operator +(DateSpan d1, DateSpan d2)
        {
            return d1.Add(d2);
        }
        /// <summary> Unary plus operator, returns the DateSpan instance unchanged</summary>
        public static DateSpan operator +(DateSpan d)
        {
            return d;
        }
        /// <summary> Operator for subtracting two DateSpan instances</summary>
        public static DateSpan operator -(DateSpan d1, DateSpan d2)
        {
            return d1.Subtract(d2);
        }
        /// <summary> Operator for taking the negative of a DateSpan instance</summary>
        public static DateSpan operator -(DateSpan d)
        {
            return d.Negate();
        }
        /// <summary> Operator for adding a DateSpan isntance and a DateTime instance</summary>
        public static DateTime operator +(DateTime dt, DateSpan ds)
        {
            // Months are applied first, then days, then minutes; adding months clamps to month
            // end, so Jan 31 plus one month and one day gives Mar 1 (Feb 29 in a leap year).
            return dt.AddMonths(ds._months).AddDays(ds._days).AddMinutes(ds._minutes);
        }

        /// <summary> Returns a hash code for this DateSpan instance</summary>
        public override int GetHashCode()
        {
            // Equal spans have equal fields, so equal spans always get equal hash codes.
            return this._months.GetHashCode() * 3 + this._days.GetHashCode() * 7 + this._minutes.GetHashCode() * 11;
        }

        /// <summary> Returns a value less than zero if this instance is less than the other, zero if they are equal, or a value greater than zero if this is greater than the other</summary>
        public int CompareTo(DateSpan other)
        {
            // Orders by months, then days, then minutes, so one month is greater than 40 days even
            // though it is shorter.
            int x = this._months.CompareTo(other._months);
            if (x != 0) return x;
            x = this._days.CompareTo(other._days);
            if (x != 0) return x;
            x = this._minutes.CompareTo(other._minutes);
            return x;
        }
        /// <summary> Returns a value less than zero if this instance is less than the other, zero if they are equal, or a value greater than zero if this is greater than the other</summary>
        public int CompareTo(object obj)
        {
            if (!(obj is DateSpan)) throw new ArgumentException("Cannot compare to objects of that type");
            return this.CompareTo((DateSpan)obj);
        }
        /// <summary> Returns a value indicating if this instance is considered equal to an object</summary>
        public override bool Equals(object obj)
        {
            if (!(obj is DateSpan)) return false;
            return this.Equals((DateSpan)obj);
        }
        /// <summary> Returns a value indicating if this instance is considered equal to another</summary>
        public bool Equals(DateSpan ds)
        {
            // Equality is field by field: 7 days and a span of 1 week are equal, but 1 day and
            // 1440 minutes are not.
            return this.CompareTo(ds) == 0;
        }
        /// <summary> Operator for comparing if two DateSpan instances are equal</summary>
        public static bool operator ==(DateSpan a, DateSpan b)
        {
            return a.Equals(b);
        }
        /// <summary> Operator for comparing if two DateSpan instances are not equal</summary>
        public static bool operator !=(DateSpan a, DateSpan b)
        {
            return !a.Equals(b);
        }

        /// <summary> Returns This instance represented as a string</summary>
        public override string ToString()
        {
            // Writes the raw totals, e.g. 1 year 2 months 3 days gives "14;3;0", which Parse reads
            // back.
            return string.Format("{0};{1};{2}", this._months, this._days, this._minutes);
        }
        /// <summary> Returns a new DateSpan instance by parsing it from a string representation</summary>
        public static DateSpan Parse(string s)
        {
            try
            {
                // Without a match the groups are empty and int.Parse throws; that, like a null
                // string or an overflowing number, ends up as FormatException.
                Match m = parseRegex.Match(s);
                return new DateSpan(int.Parse(m.Groups[1].Value), int.Parse(m.Groups[2].Value), int.Parse(m.Groups[3].Value));
            }
            catch
            {
                throw new FormatException("Unable to parse string into a valid DateSpan");
            }
        }
        /// <summary> Returns a bool indicating if a new DateSpan instance was built from parsing a string representation, and if so assigns it to the reference parameter</summary>
        public static bool TryParse(string s, out DateSpan ds)
        {
            try
            {
                ds = DateSpan.Parse(s);
                return true;
            }
            catch
            {
                ds = DateSpan.Zero;
                return false;
            }
        }
    }
}
