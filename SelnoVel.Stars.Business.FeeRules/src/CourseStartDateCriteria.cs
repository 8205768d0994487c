/*
 * Course criterion matching a line whose start date lies in a half-open window, on or after
 * DateAtLeast and strictly before DateBefore, with either bound optional.
 */
using System;
using System.Runtime.Serialization;

namespace SelnoVel.Stars.Business.FeeRules
{
    [DataContract]
    public class CourseStartDateCriteria : CourseCriteria
    {
        public override bool Matches(CourseLineItem courseLineItem)
        {
            // A line with no start date never matches, even when both bounds are unset.
            if (!courseLineItem.CourseStartDate.HasValue)
                return false;

            if (DateAtLeast.HasValue && courseLineItem.CourseStartDate < DateAtLeast)
                return false;

            if (DateBefore.HasValue && courseLineItem.CourseStartDate >= DateBefore)
                return false;

            return true;
        }

        [DataMember]
        public DateTime? DateAtLeast { get; set; }

        [DataMember]
        public DateTime? DateBefore { get; set; }
        

        public override object Clone()
        {
            return new CourseStartDateCriteria
            {
                DateAtLeast = DateAtLeast,
                DateBefore = DateBefore,
            };
        }
    }
}
