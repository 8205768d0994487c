/*
 * Course criterion matching a line whose week count lies in an inclusive range, with each bound
 * optional.
 */
using System.Runtime.Serialization;

namespace SelnoVel.Stars.Business.FeeRules
{
    [DataContract]
    public class CourseWeeksCriteria : CourseCriteria
    {
        public override bool Matches(CourseLineItem courseLineItem)
        {
            // A line with no week count never matches; with both bounds unset any line that has a
            // count matches, and a minimum above the maximum matches nothing.
            if (!courseLineItem.CourseWeeks.HasValue)
                return false;

            if (WeeksAtLeast.HasValue && courseLineItem.CourseWeeks < WeeksAtLeast)
                return false;

            if (WeeksAtMost.HasValue && courseLineItem.CourseWeeks > WeeksAtMost)
                return false;

            return true;
        }

        [DataMember]
        public int? WeeksAtLeast { get; set; }

        [DataMember]
        public int? WeeksAtMost { get; set; }

        public override object Clone()
        {
            return new CourseWeeksCriteria
            {
                WeeksAtLeast = WeeksAtLeast,
                WeeksAtMost = WeeksAtMost,
            };
        }
    }
}
