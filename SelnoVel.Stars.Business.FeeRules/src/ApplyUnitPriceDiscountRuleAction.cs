/*
 * Rule action that adds a UnitPriceDiscount of a fixed price to any line item, with no scaling by
 * weeks or modules; the price is serialized and copied by Clone.
 */
using System;
using System.Runtime.Serialization;

namespace SelnoVel.Stars.Business.FeeRules
{
    [DataContract]
    public class ApplyUnitPriceDiscountRuleAction : RuleAction
    {
        private decimal _price;

        public override void Apply(LineItem lineItem)
        {
            lineItem.Discounts.Add(new UnitPriceDiscount(Price));
        }

        [DataMember]
        public decimal Price
        {
            get { return _price; }
            set
            {
                // Zero and negative prices throw.
                if (value <= decimal.Zero) throw new ArgumentOutOfRangeException();
                _price = value;
            }
        }

        public override object Clone()
        {
            return new ApplyUnitPriceDiscountRuleAction { Price = Price };
        }
    }
}
