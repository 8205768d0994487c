/*
 * Criterion that matches only line items with no agent id; it has no settings, so Clone returns a
 * fresh instance.
 */
using System.Runtime.Serialization;

namespace SelnoVel.Stars.Business.FeeRules
{
    [DataContract]
    public class NoAgentCriteria : Criteria
    {
        public override bool Matches(LineItem lineItem, IExtendedDataProvider extendedDataProvider = null)
        {
            return !lineItem.AgentId.HasValue;
        }

        public override object Clone()
        {
            return new NoAgentCriteria();
        }
    }
}
