using System.Runtime.Serialization;

namespace SelnoVel.Stars.Business.FeeRules
{
    /// <summary>
    /// Base for actions that need course data.
    /// </summary>
    [DataContract]
    public abstract class CourseRuleAction : RuleAction
    {

        public abstract void Apply(CourseLineItem courseLineItem);

        public override void Apply(LineItem lineItem)
        {
            var courseLineItem = lineItem as CourseLineItem;

            // This shouldn't happen unless someone is specifically trying to run a course rule action on a non-course line item
            if (courseLineItem == null) return;

            // Non-course lines are silently left unchanged.
            Apply(courseLineItem);
        }
    }
}
