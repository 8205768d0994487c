/*
 * Serializable criterion that matches a line item whose agent id is in a configured list of agent
 * ids. Clone gives the copy its own new list holding the same ids.
 */
namespace SelnoVel.Stars.Business.FeeRules
{
    using System.Runtime.Serialization;
    using System.Collections.Generic;
    using System.Linq;

    [DataContract]
    public class AgentMatchCriteria : Criteria
    {
        public AgentMatchCriteria()
        {
            AgentIds = new List<int>();
        }

        [DataMember]
        public List<int> AgentIds { get; set; }

        public override bool Matches(LineItem lineItem, IExtendedDataProvider extendedDataProvider = null)
        {
            // A line item with no AgentId never matches, and an empty AgentIds list matches
            // nothing.
            return AgentIds.Any(x => x == lineItem.AgentId);
        }

        public override object Clone()
        {
            var c = new AgentMatchCriteria();
            c.AgentIds.AddRange(AgentIds);
            return c;
        }
    }
}
