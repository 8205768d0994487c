/*
 * Criterion matching a line item whose CountryId is in a serialized list of ids; the extended data
 * provider is not used.
 */
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace SelnoVel.Stars.Business.FeeRules
{
    [DataContract]
    public class CountryMatchCriteria : Criteria
    {

        public CountryMatchCriteria()
        {
            CountryIds = new List<int>();
        }

        [DataMember]
        public List<int> CountryIds { get; set; }

        public override bool Matches(LineItem lineItem, IExtendedDataProvider extendedDataProvider = null)
        {
            // An empty list never matches.
            return CountryIds.Any(x => x == lineItem.CountryId);
        }

        public override object Clone()
        {
            var c = new CountryMatchCriteria();
            // The clone gets its own list holding the same ids, so editing one list leaves the
            // other unchanged.
            c.CountryIds.AddRange(CountryIds);
            return c;
        }
    }
}
