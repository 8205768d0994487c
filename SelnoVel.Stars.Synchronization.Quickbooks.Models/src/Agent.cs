/*
 * Vendor record for an agent whose identity is only its AgentNo: Equals and GetHashCode ignore the
 * name and extended details, and Name is cut to 41 characters on assignment.
 */
namespace SelnoVel.Stars.Synchronization.Quickbooks.Models
{
    public class Agent : IVendor
    {
        private string _name;
        public string Name
        {
            get { return _name; }
            set
            {
                // A 50-character name keeps its first 41 characters; null is stored as is.
                if (value != null && value.Length > 41)
                    _name = value.Substring(0, 41);
                else
                    _name = value;
            }
        }

		public string FullName => Name;

		public int AgentNo { get; set; }

		public ExtendedAgentInfo ExtendedInfo { get; set; }

		public override bool Equals(object obj)
		{
			var otherAgent = obj as Agent;

			if (otherAgent == null) return false;

			return otherAgent.AgentNo == AgentNo;
		}

		public override int GetHashCode()
		{
			return AgentNo.GetHashCode();
		}
	}
}
