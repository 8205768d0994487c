/*
 * Discount of a percentage above zero and up to 100, taken from the price left after earlier
 * discounts; it reports an Order of 2.
 */
using System;

namespace SelnoVel.Stars.Business.FeeRules
{
    public class PercentDiscount : Discount
    {
        private decimal _percent;

        public PercentDiscount(decimal percent)
        {
            Percent = percent;
        }

        public decimal Percent
        {
            get { return _percent; }
            private set
            {
                if (value <= decimal.Zero) throw new ArgumentOutOfRangeException();
                if (value > 100) throw new ArgumentOutOfRangeException();
                _percent = value;
            }
        }

        public override decimal CalculateDiscount(LineItem lineItem, decimal previouslyAppliedDiscounts)
        {
            var availableForDiscount = lineItem.UnitPrice - previouslyAppliedDiscounts;
            if (availableForDiscount < decimal.Zero) return decimal.Zero;
            // The percentage applies to what earlier discounts left and never goes below zero; for
            // example 10 percent of a 200 price with 50 already discounted gives 15.
            return (availableForDiscount * Percent / 100).CurrencyRound();
        }

        public override int Order { get { return 2; } }
    }
}
