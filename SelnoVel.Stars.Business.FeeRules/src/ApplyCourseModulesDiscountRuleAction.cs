/*
 * Rule action that adds a CourseModulesDiscount for a fixed module count to a course line item's
 * discount list; the count is serialized and copied by Clone.
 */
using System;
using System.Runtime.Serialization;

namespace SelnoVel.Stars.Business.FeeRules
{
    [DataContract]
    public class ApplyCourseModulesDiscountRuleAction : CourseRuleAction
    {
        private int _courseModules;

        public override void Apply(CourseLineItem courseLineItem)
        {
            courseLineItem.Discounts.Add(new CourseModulesDiscount(CourseModules));
        }

        [DataMember]
        public int CourseModules
        {
            get { return _courseModules; }
            set
            {
                // Zero or negative counts throw, the same rule CourseModulesDiscount enforces.
                if (value <= 0) throw new ArgumentOutOfRangeException();
                _courseModules = value;
            }
        }

        public override object Clone()
        {
            return new ApplyCourseModulesDiscountRuleAction() { CourseModules = CourseModules};
        }
    }
}
