/*
 * Choices a user can make in the provider error dialog, plus None.
 */
namespace SelnoVel.Stars.Forms.Dialogs
{
    public enum ABAProviderErrorDialogResult
    {
        None,
        Exclude,
        PayAnyway,
        GoBack
    }
}
