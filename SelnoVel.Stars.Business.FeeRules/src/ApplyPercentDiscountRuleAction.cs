/*
 * Rule action that adds a PercentDiscount with the configured percentage to any line item's
 * discount list; the percentage is serialized and copied by Clone.
 */
using System;
using System.Runtime.Serialization;

namespace SelnoVel.Stars.Business.FeeRules
{
    [DataContract]
    public class ApplyPercentDiscountRuleAction : RuleAction
    {
        private decimal _percent;

        public override void Apply(LineItem lineItem)
        {
            lineItem.Discounts.Add(new PercentDiscount(Percent));
        }

        [DataMember]
        public decimal Percent
        {
            get { return _percent; }
            set
            {
                // Only the lower bound is checked here; a value above 100 is accepted but makes
                // the PercentDiscount constructor throw when Apply runs.
                if (value <= decimal.Zero) throw new ArgumentOutOfRangeException();
                _percent = value;
            }
        }

        public override object Clone()
        {
            return new ApplyPercentDiscountRuleAction { Percent = Percent };
        }
    }
}
