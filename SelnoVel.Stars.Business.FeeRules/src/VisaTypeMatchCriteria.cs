using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace SelnoVel.Stars.Business.FeeRules
{
    /// <summary>
    /// Matches lines whose student holds one of the visa types in VisaTypeIds.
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

        public override bool Matches(LineItem lineItem, IExtendedDataProvider extendedDataProvider = null)
        {
            // Without a data provider the student's visa types are unknown, so nothing matches.
            return extendedDataProvider != null && extendedDataProvider.GetStudentVisaTypes().Any(v => VisaTypeIds.Contains(v));
        }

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
