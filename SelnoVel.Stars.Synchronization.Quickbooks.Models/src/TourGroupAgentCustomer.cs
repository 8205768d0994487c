/*
 * Wraps an agent as a customer whose name is the agent name plus a fixed suffix, kept within 41
 * characters. Equality and hashing use the agent number. Agent must be set before FullName,
 * CompanyName, Equals or GetHashCode is used, because each of them dereferences it.
 */
namespace SelnoVel.Stars.Synchronization.Quickbooks.Models
{
    public class TourGroupAgentCustomer : ICustomer
    {
        private const string CUSTOMERSUFFIX = " Tour Group";

        public Agent Agent { get; set; }

        public string FullName
        {
            get
            {
                const int maxLength = 41;
                // The name is cut to 30 characters so the 11-character suffix still fits; a
                // 35-character name becomes 30 characters plus " Tour Group", 41 in total.
                if (CompanyName != null && CompanyName.Length > maxLength - CUSTOMERSUFFIX.Length)
                    return CompanyName.Substring(0, maxLength - CUSTOMERSUFFIX.Length) + CUSTOMERSUFFIX;

                return CompanyName + CUSTOMERSUFFIX;
            }
        }

        public string CompanyName
        {
            get
            {
                // This cap of 41 is looser than the 30 that FullName allows, so FullName trims the
                // name a second time.
                if (Agent.Name != null && Agent.Name.Length > 41)
                    return Agent.Name.Substring(0, 41);

                return Agent.Name;
            }
        }

        public ExtendedAgentInfo ExtendedInfo { get; set; }

        public override bool Equals(object obj)
        {
            var agent = obj as TourGroupAgentCustomer;
            if (agent == null)
                return false;

            return agent.Agent.AgentNo == Agent.AgentNo;
        }

        public override int GetHashCode()
        {
            return Agent.AgentNo.GetHashCode();
        }
    }
}
