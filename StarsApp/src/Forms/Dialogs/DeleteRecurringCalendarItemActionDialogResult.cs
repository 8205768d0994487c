/*
 * Same members and numbers as the edit dialog result, but a separate type.
 */
namespace SelnoVel.Stars.Forms.Dialogs
{
    public enum DeleteRecurringCalendarItemActionDialogResult
    {
        ChangeThis,
        ChangeFuture,
        Cancel
    }
}
