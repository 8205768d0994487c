/*
 * Pairs an agent employee's name and email with the agency's name and email.
 */
using System;

namespace SelnoVel.Stars
{
  public  class AgentOfferDetails
    {
      public String AgentEmpName { get; set; }
      public String EmpEmail { get; set; }

      public String AgentName { get; set; }
      public String AgencyEmail { get; set; }
    }
}
