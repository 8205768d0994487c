namespace SelnoVel.Stars.Business.FeeRules
{
    /// <summary>
    /// Base for discounts that need course data such as weeks or modules.
    /// </summary>
    public abstract class CourseDiscount : Discount
    {
        public abstract decimal CalculateDiscount(CourseLineItem courseLineItem, decimal previouslyAppliedDiscounts);

        public override decimal CalculateDiscount(LineItem lineItem, decimal previouslyAppliedDiscounts)
        {
            var courseLineItem = lineItem as CourseLineItem;

            // This shouldn't happen unless someone is specifically trying to run a course discount on a non-course line item
            if (courseLineItem == null) return decimal.Zero;
            
            // Non-course lines get a zero discount instead of an exception, so rules that mix line
            // types still run.
            return CalculateDiscount(courseLineItem, previouslyAppliedDiscounts);
        }
    }
}
