/*
 * Base for discounts computed against the amount already discounted, each with an ordering key.
 */
namespace SelnoVel.Stars.Business.FeeRules
{
    public abstract class Discount
    {
        public abstract decimal CalculateDiscount(LineItem lineItem, decimal previouslyAppliedDiscounts);

        public abstract int Order { get; }
    }
}
