/*
 * Serializable price for weeks whose start date falls in an inclusive date range whose ends can be
 * left open. Matches tests a week start against that range, Clone copies all three fields, and
 * equality compares the price and both bounds.
 */
using System;
using System.Runtime.Serialization;

namespace SelnoVel.Stars.Business.FeeRules
{
    [DataContract]
    public class PartialWeeklyCoursePrice : ICloneable, IEquatable<PartialWeeklyCoursePrice>
    {
        private decimal _price;

        [DataMember]
        public decimal Price
        {
            get { return _price; }
            set
            {
                if (value < decimal.Zero) throw new ArgumentOutOfRangeException();
                _price = value;
            }
        }

        [DataMember]
        public DateTime? DateAtLeast { get; set; }

        [DataMember]
        public DateTime? DateAtMost { get; set; }

        public bool Matches(DateTime weekStartDate)
        {
            // Comparisons with a null bound are false, so the negations make an unset bound accept
            // every date; both bounds are inclusive.
            return !(weekStartDate > DateAtMost) && !(weekStartDate < DateAtLeast);
        }

        public object Clone()
        {
            return new PartialWeeklyCoursePrice { Price = Price, DateAtLeast = DateAtLeast, DateAtMost = DateAtMost };
        }

        public bool Equals(PartialWeeklyCoursePrice other)
        {
            if (ReferenceEquals(null, other)) return false;
            if (ReferenceEquals(this, other)) return true;
            return _price == other._price && DateAtLeast.Equals(other.DateAtLeast) && DateAtMost.Equals(other.DateAtMost);
        }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj)) return false;
            if (ReferenceEquals(this, obj)) return true;
            if (obj.GetType() != GetType()) return false;
            return Equals((PartialWeeklyCoursePrice)obj);
        }

        public override int GetHashCode()
        {
            // Every instance hashes to 1, which agrees with Equals whatever the fields hold;
            // hashed collections then tell these objects apart only through Equals.
            return 1;
        }

        public static bool operator ==(PartialWeeklyCoursePrice left, PartialWeeklyCoursePrice right)
        {
            // The static object.Equals returns true for two nulls and false for a single null, and
            // calls the override when both are non-null.
            return Equals(left, right);
        }

        public static bool operator !=(PartialWeeklyCoursePrice left, PartialWeeklyCoursePrice right)
        {
            return !Equals(left, right);
        }
    }
}
