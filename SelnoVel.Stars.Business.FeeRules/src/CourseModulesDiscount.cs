/*
 * Course discount that waives the share of the remaining price covered by a fixed number of
 * modules, and reports an Order of 3.
 */
using System;

namespace SelnoVel.Stars.Business.FeeRules
{
    public class CourseModulesDiscount : CourseDiscount
    {
        private int _courseModules;

        public CourseModulesDiscount(int courseModules)
        {
            CourseModules = courseModules;
        }

        public int CourseModules
        {
            get { return _courseModules; }
            private set
            {
                if (value <= 0) throw new ArgumentOutOfRangeException();
                _courseModules = value;
            }
        }

        public override decimal CalculateDiscount(CourseLineItem courseLineItem, decimal previouslyAppliedDiscounts)
        {
            var availableToDiscount = courseLineItem.UnitPrice - previouslyAppliedDiscounts;
            if (availableToDiscount < decimal.Zero) return decimal.Zero;

            var lineModules = courseLineItem.CourseModules ?? 1;
            // The remaining price is split per line module and multiplied by the discounted
            // modules, capped at the line's count; for example with 300 left over 3 modules, 1
            // module waives 100 and 5 waive all 300.
            return (Math.Min(CourseModules, lineModules) * (availableToDiscount / lineModules)).CurrencyRound();
        }

        public override int Order { get { return 3; } }
    }
}
