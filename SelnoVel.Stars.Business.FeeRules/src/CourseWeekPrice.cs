/*
 * Immutable value pairing a week's start date with a non-negative price, which CourseLineItem uses
 * to expose its week price table; equality, the operators and the hash all compare both fields.
 */
using System;

namespace SelnoVel.Stars.Business.FeeRules
{
    public struct CourseWeekPrice : IEquatable<CourseWeekPrice>
    {
        public readonly DateTime WeekStartDate;
        public readonly decimal Price;

        public CourseWeekPrice(DateTime weekStartDate, decimal price)
        {
            // Negative prices throw; default(CourseWeekPrice) skips this constructor but has a
            // price of zero, which also keeps the rule.
            if (price < decimal.Zero) throw new ArgumentOutOfRangeException("price");
            WeekStartDate = weekStartDate;
            Price = price;
        }

        public bool Equals(CourseWeekPrice other)
        {
            return WeekStartDate.Equals(other.WeekStartDate) && Price == other.Price;
        }

        public override bool Equals(object obj)
        {
            if (obj == null) return false;
            return obj is CourseWeekPrice && Equals((CourseWeekPrice)obj);
        }

        public override int GetHashCode()
        {
            unchecked
            {
                // The date hash is multiplied by 397 before the XOR, so a date hash and a price
                // hash that happen to be equal do not cancel to zero.
                return (WeekStartDate.GetHashCode() * 397) ^ Price.GetHashCode();
            }
        }

        public static bool operator ==(CourseWeekPrice left, CourseWeekPrice right)
        {
            return left.Equals(right);
        }

        public static bool operator !=(CourseWeekPrice left, CourseWeekPrice right)
        {
            return !left.Equals(right);
        }
    }
}
