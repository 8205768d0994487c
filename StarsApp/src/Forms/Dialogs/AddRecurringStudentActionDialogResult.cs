/*
 * Outcomes of the recurring add dialog, with Cancel after three scopes.
 */
namespace SelnoVel.Stars.Forms.Dialogs
{
    public enum AddRecurringStudentActionDialogResult
    {
        AddThis,
        AddFuture,
        AddUntil,
        Cancel
    }
}
