using System.Collections.Generic;
using System.Runtime.Serialization;

namespace SelnoVel.Stars.Business.FeeRules
{
    /// <summary>
    /// Only holds the list of visa type ids; matching is done by the base class.
    /// </summary>
    [DataContract]
    public class VisaTypeMatchCriteria : Criteria
    {
        public VisaTypeMatchCriteria()
        {
            VisaTypeIds = new List<int>();
        }

        [DataMember]
        public List<int> VisaTypeIds { get; set; }

        public override object Clone()
        {
            var c = new VisaTypeMatchCriteria();
            // The ids are copied into the clone's own list, so later edits to either list don't
            // affect the other.
            c.VisaTypeIds.AddRange(VisaTypeIds);
            return c;
        }
    }
}
