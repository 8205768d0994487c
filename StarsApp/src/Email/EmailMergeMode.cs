/*
 * Two email merge modes, with Bulk as the default value 0.
 */
namespace SelnoVel.Stars.Email
{
    public enum EmailMergeMode { Bulk, Individual }
}
