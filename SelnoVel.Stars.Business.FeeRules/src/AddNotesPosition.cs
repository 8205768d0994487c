/*
 * Names the two places, Beginning or End, where notes can be added.
 */
namespace SelnoVel.Stars.Business.FeeRules
{
    public enum AddNotesPosition
    {
        Beginning,
        End
    }
}
