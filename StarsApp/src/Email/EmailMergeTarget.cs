/*
 * Lists the three kinds of recipient an email merge can target.
 */
namespace SelnoVel.Stars.Email
{
    public enum EmailMergeTarget { Student, Agent, Counselor }
}
