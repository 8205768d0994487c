/*
 * Rule action that caps a course line item's price at a configured amount, scaled by the line's
 * weeks or modules in the same way as the course discount actions. If the line has no week prices
 * it lowers the total directly; otherwise it spreads the cap evenly over the weeks and lowers only
 * the weeks priced above their share. Price and type are serialized and copied by Clone.
 */
using System;
using System.Linq;
using System.Runtime.Serialization;

namespace SelnoVel.Stars.Business.FeeRules
{
    [DataContract]
    public class SetPriceCourseRuleAction : CourseRuleAction
    {
        private decimal _price;

        public SetPriceCourseRuleAction()
        {
            CoursePriceType = CoursePriceType.UnitPrice;
        }

        public override void Apply(CourseLineItem courseLineItem)
        {
            decimal price;
            switch (CoursePriceType)
            {
                case CoursePriceType.UnitPrice:
                    price = Price;
                    break;
                case CoursePriceType.UnitPricePerWeek:
                    price = Price * (courseLineItem.CourseWeeks ?? 1);
                    break;
                case CoursePriceType.UnitPricePerModule:
                    price = Price * (courseLineItem.CourseModules ?? 1);
                    break;
                default:
                    throw new ArgumentOutOfRangeException();
            }

            var weekPrices = courseLineItem.WeekPrices.ToList();

            if (weekPrices.Count == 0)
            {
                // Only ever lowers the price; a cap above the current total leaves the line
                // unchanged.
                if (price < courseLineItem.UnitPrice) courseLineItem.UnitPrice = price;
            }
            else
            {
                // As in CourseLineItem, the first week takes the rounding remainder. Each week
                // keeps the lower of its current price and its share, so the new total can fall
                // below the cap when some weeks were already cheaper.
                var pricePerIndividualWeek = (price / weekPrices.Count).CurrencyRound();
                var leftover = price - (pricePerIndividualWeek * weekPrices.Count);

                courseLineItem.WeekPrices = weekPrices.Select((x, i) =>
                {
                    var weekPrice = i == 0 ? pricePerIndividualWeek + leftover : pricePerIndividualWeek;
                    return weekPrice < x.Price ? new CourseWeekPrice(x.WeekStartDate, weekPrice) : x;
                });
            }
        }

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
        public CoursePriceType CoursePriceType { get; set; }

        public override object Clone()
        {
            return new SetPriceCourseRuleAction { Price = Price, CoursePriceType = CoursePriceType };
        }
    }
}
