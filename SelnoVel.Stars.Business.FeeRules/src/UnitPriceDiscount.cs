/*
 * Discount of a fixed amount, given at construction, run with Order 1 before discounts with a
 * higher Order.
 */
namespace SelnoVel.Stars.Business.FeeRules
{
    using System;

    public class UnitPriceDiscount : Discount
    {
        public UnitPriceDiscount(decimal unitPrice)
        {
            UnitPrice = unitPrice;
        }

        public decimal UnitPrice
        {
            get
            {
                return _unitPrice;
            }
            private set
            {
                // Zero or negative amounts are rejected.
                if (value <= 0) throw new ArgumentOutOfRangeException();
                _unitPrice = value;
            }
        }

        public override decimal CalculateDiscount(LineItem lineItem, decimal previouslyAppliedDiscounts)
        {
            // The amount ignores the line item and earlier discounts, and
            // LineItem.CalculateDiscount caps the total at the unit price.
            return UnitPrice.CurrencyRound();
        }

        public override int Order
        {
            get { return 1; }
        }

        private decimal _unitPrice;
    }
}
