using System.Runtime.Serialization;

namespace SelnoVel.Stars.Business.FeeRules
{
    /// <summary>
    /// Base for criteria that only make sense for course lines.
    /// </summary>
    [DataContract]
    public abstract class CourseCriteria : Criteria
    {

        public abstract bool Matches(CourseLineItem courseLineItem);

        public override bool Matches(LineItem lineItem, IExtendedDataProvider extendedDataProvider = null)
        {
            var courseLineItem = lineItem as CourseLineItem;

            // This shouldn't happen unless someone is specifically trying to run a course criteria on a non-course line item
            if (courseLineItem == null) return false;

            // Any other line type never matches, so a course criterion used in a general rule just
            // skips that line.
            return Matches(courseLineItem);
        }
    }
}
