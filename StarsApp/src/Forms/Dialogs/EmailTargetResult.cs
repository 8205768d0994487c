/*
 * Generic target slots that this type does not tie to particular recipients.
 */
namespace SelnoVel.Stars.Forms.Dialogs
{
    public enum EmailTargetResult
    {
        Target1,
        Target2,
        Target3,
        Cancel
    }
}
