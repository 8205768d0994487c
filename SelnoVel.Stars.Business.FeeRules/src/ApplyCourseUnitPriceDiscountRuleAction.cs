/*
 * Rule action that turns a configured price into a UnitPriceDiscount on a course line item,
 * scaling it by the line's weeks or modules according to CoursePriceType; price and type are
 * serialized and copied by Clone.
 */
using System;
using System.Runtime.Serialization;

namespace SelnoVel.Stars.Business.FeeRules
{
    [DataContract]
    public class ApplyCourseUnitPriceDiscountRuleAction : CourseRuleAction
    {
        private decimal _price;

        public override void Apply(CourseLineItem courseLineItem)
        {
            decimal price;
            switch (CoursePriceType)
            {
                case CoursePriceType.UnitPrice:
                    price = Price;
                    break;
                case CoursePriceType.UnitPricePerWeek:
                    // A line with no week count counts as one week; for example a Price of 50 on a
                    // 4-week line adds a discount of 200.
                    price = Price * (courseLineItem.CourseWeeks ?? 1);
                    break;
                case CoursePriceType.UnitPricePerModule:
                    price = Price * (courseLineItem.CourseModules ?? 1);
                    break;
                default:
                    throw new ArgumentOutOfRangeException();
            }
            courseLineItem.Discounts.Add(new UnitPriceDiscount(price));
        }

        [DataMember]
        public decimal Price
        {
            get { return _price; }
            set
            {
                // Zero and negative prices throw before being stored.
                if (value <= decimal.Zero) throw new ArgumentOutOfRangeException();
                _price = value;
            }
        }

        [DataMember]
        public CoursePriceType CoursePriceType { get; set; }

        public override object Clone()
        {
            return new ApplyCourseUnitPriceDiscountRuleAction { Price = Price, CoursePriceType = CoursePriceType };
        }
    }
}
