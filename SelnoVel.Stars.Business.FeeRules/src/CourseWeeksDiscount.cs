/*
 * Course discount worth a fixed number of weeks of tuition, priced from what is left after earlier
 * discounts.
 */
namespace SelnoVel.Stars.Business.FeeRules
{
    using System;

    public class CourseWeeksDiscount : CourseDiscount
    {
        public CourseWeeksDiscount(int courseWeeks)
        {
            CourseWeeks = courseWeeks;
        }

        public int CourseWeeks
        {
            get
            {
                return _courseWeeks;
            }
            private set
            {
                // The setter rejects zero or negative week counts, so the constructor throws for
                // them.
                if (value <= 0) throw new ArgumentOutOfRangeException();
                _courseWeeks = value;
            }
        }

        public override decimal CalculateDiscount(CourseLineItem courseLineItem, decimal previouslyAppliedDiscounts)
        {
            var tuitionPrice = courseLineItem.UnitPrice - previouslyAppliedDiscounts;
            if (tuitionPrice < 0) return 0;

            // A course with no week count is treated as a single week.
            var priceperWeek = tuitionPrice / (courseLineItem.CourseWeeks ?? 1);

            // Example: a price of 1000 over 10 weeks with 200 already discounted gives 80 per
            // week, so a 2-week discount returns 160. The week count is capped at the course
            // length.
            return (Math.Min(CourseWeeks, courseLineItem.CourseWeeks ?? 1) * priceperWeek).CurrencyRound();
        }

        public override int Order
        {
            // Order 3 makes LineItem.CalculateDiscount run this after discounts with a lower
            // Order.
            get { return 3; }
        }

        private int _courseWeeks;
    }
}
