/*
 * Criterion matching any line item whose creation date is on or after DateAtLeast and strictly
 * before DateBefore; an unset bound is not checked.
 */
using System;
using System.Runtime.Serialization;

namespace SelnoVel.Stars.Business.FeeRules
{
    [DataContract]
    public class CreateDateCriteria : Criteria
    {
        public override bool Matches(LineItem lineItem, IExtendedDataProvider extendedDataProvider = null)
        {
            // With both bounds unset every line matches; bounds at midnight of the 1st and the 8th
            // accept any time from the 1st through the 7th.
            if (DateAtLeast.HasValue && lineItem.CreateDate < DateAtLeast)
                return false;

            if (DateBefore.HasValue && lineItem.CreateDate >= DateBefore)
                return false;

            return true;
        }

        [DataMember]
        public DateTime? DateAtLeast { get; set; }

        [DataMember]
        public DateTime? DateBefore { get; set; }

        public override object Clone()
        {
            return new CreateDateCriteria
            {
                DateAtLeast = DateAtLeast,
                DateBefore = DateBefore
            };
        }
    }
}
