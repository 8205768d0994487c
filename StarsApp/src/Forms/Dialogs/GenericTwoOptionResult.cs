/*
 * Two positional options plus Cancel; Cancel is 2 here but 3 in the three-option type.
 */
namespace SelnoVel.Stars.Forms.Dialogs
{
    public enum GenericTwoOptionResult
    {
        Option1,
        Option2,
        Cancel
    }
}
