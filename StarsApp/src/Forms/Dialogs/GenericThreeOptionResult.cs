/*
 * Three positional options plus Cancel for reusable choice dialogs.
 */
namespace SelnoVel.Stars.Forms.Dialogs
{
    public enum GenericThreeOptionResult
    {
        Option1,
        Option2,
        Option3,
        Cancel
    }
}
