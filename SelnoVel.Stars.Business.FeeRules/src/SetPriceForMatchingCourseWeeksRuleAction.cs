/*
 * Course rule action that lowers individual week prices of a course line item to partial weekly
 * prices whose dates match those weeks.
 */
namespace SelnoVel.Stars.Business.FeeRules
{
    using System.Runtime.Serialization;
    using System.Collections.Generic;
    using System.Linq;

    [DataContract]
    public class SetPriceForMatchingCourseWeeksRuleAction : CourseRuleAction
    {
        [DataMember]
        public IList<PartialWeeklyCoursePrice> PartialWeeklyCoursePrices { get; set; }

        public override object Clone()
        {
            // Clone copies each partial price through its own Clone and keeps a null list as null.
            return new SetPriceForMatchingCourseWeeksRuleAction()
            {
                PartialWeeklyCoursePrices = PartialWeeklyCoursePrices == null
                    ? null
                    : PartialWeeklyCoursePrices.Select(x => (PartialWeeklyCoursePrice)x.Clone()).ToList()
            };
        }

        public override void Apply(CourseLineItem courseLineItem)
        {
            // Without partial prices or week prices there is nothing to change.
            if (PartialWeeklyCoursePrices == null) return;
            if (courseLineItem.WeekPrices == null) return;

            foreach (var partialPrice in PartialWeeklyCoursePrices)
            {
                // Only weeks priced above the partial price are changed, so no week price is
                // raised. ToList fixes the set of matching weeks before any SetPriceForWeek call
                // runs.
                foreach (var weeklyPrice in courseLineItem.WeekPrices.Where(x => partialPrice.Matches(x.WeekStartDate) && partialPrice.Price < x.Price).ToList())
                {
                    courseLineItem.SetPriceForWeek(weeklyPrice.WeekStartDate, partialPrice.Price);
                }
            }
        }
    }
}
