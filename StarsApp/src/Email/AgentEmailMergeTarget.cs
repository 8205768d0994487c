/*
 * Lists the two recipients an agent email merge can target.
 */
namespace SelnoVel.Stars.Email
{
    public enum AgentEmailMergeTarget { Agent, Counselor }
}
