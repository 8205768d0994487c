/*
 * Edit dialog outcome: change only this entry, change future ones, or cancel.
 */
namespace SelnoVel.Stars.Forms.Dialogs
{
    public enum EditRecurringCalendarItemActionDialogResult
    {
        ChangeThis,
        ChangeFuture,
        Cancel
    }
}
