/*
 * Rule action that caps a line item's unit price at a configured price, given either per unit or
 * as a total for the quantity.
 */
namespace SelnoVel.Stars.Business.FeeRules
{
    using System;
    using System.ComponentModel;
    using System.Runtime.Serialization;

    [DataContract]
    public class SetPriceRuleAction : RuleAction
    {
        [DefaultValue(SetPriceMode.UnitPrice)]
        [DataMember]
        public SetPriceMode Mode
        {
            get
            {
                return _mode;
            }
            set
            {
                _mode = value;
            }
        }

        [DataMember]
        public decimal Price
        {
            get
            {
                return _price;
            }
            set
            {
                // Negative prices are rejected here.
                if (value < 0) throw new ArgumentOutOfRangeException();
                _price = value;
            }
        }

        public override void Apply(LineItem lineItem)
        {
            decimal newUnitPrice;
            switch (Mode)
            {
                case SetPriceMode.UnitPrice:
                    newUnitPrice = Price;
                    break;
                case SetPriceMode.TotalPrice:
                    // Example: Price 90 in TotalPrice mode with Qty 4 gives 22.5 per unit.
                    // LineItem keeps Qty positive, so this never divides by zero.
                    newUnitPrice = Price / lineItem.Qty;
                    break;
                default:
                    // A Mode value outside the named members throws.
                    throw new ArgumentOutOfRangeException();
            }

            // The price is only ever lowered: a unit price that is already at or below the new one
            // is left alone.
            if (newUnitPrice < lineItem.UnitPrice) lineItem.UnitPrice = newUnitPrice;
        }

        public override object Clone()
        {
            return new SetPriceRuleAction()
            {
                Price = Price,
                Mode = Mode
            };
        }

        private decimal _price;
        private SetPriceMode _mode = SetPriceMode.UnitPrice;
    }
}
