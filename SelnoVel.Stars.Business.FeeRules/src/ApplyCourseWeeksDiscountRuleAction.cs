/*
 * Rule action that adds a CourseWeeksDiscount for a fixed number of weeks to a course line item;
 * the week count is serialized and copied by Clone.
 */
using System;
using System.Runtime.Serialization;

namespace SelnoVel.Stars.Business.FeeRules
{
    [DataContract]
    public class ApplyCourseWeeksDiscountRuleAction : CourseRuleAction
    {
        private int _courseWeeks;

        public override void Apply(CourseLineItem courseLineItem)
        {
            courseLineItem.Discounts.Add(new CourseWeeksDiscount(CourseWeeks));
        }

        [DataMember]
        public int CourseWeeks
        {
            get { return _courseWeeks; }
            set
            {
                // Zero or negative week counts throw before being stored.
                if (value <= 0) throw new ArgumentOutOfRangeException();
                _courseWeeks = value;
            }
        }

        public override object Clone()
        {
            return new ApplyCourseWeeksDiscountRuleAction() { CourseWeeks = CourseWeeks };
        }
    }
}
