/*
 * Holds one agent's identifying numbers, name, code, contact email and notes as read from an agent
 * search. The constructor copies each argument into its matching settable property.
 */
using System;

namespace SelnoVel.Stars
{
    public class AgentInfo
    {
        public AgentInfo(String AgentName, String AgentCode, Int32 AgentNo, Int32 CustomerNo, String Notes, String Email, String mmName)
        {
            this.AgentName = AgentName;
            this.AgentCode = AgentCode;
            this.AgentNo = AgentNo;
            this.CustomerNo = CustomerNo;
            this.Notes = Notes;
            this.Email = Email;
            this.mmName = mmName;
        }

        public String AgentName { get; set; }
        public String AgentCode { get; set; }
        public Int32 AgentNo { get; set; }
        public Int32 CustomerNo { get; set; }
        public String Notes { get; set; }
        public String Email { get; set; }
        public String mmName { get; set; }
    }
}
