/*
 * Its first three members share names and numbers 0 to 2 with the add result.
 */
namespace SelnoVel.Stars.Forms.Dialogs
{
    public enum ChangeRecurringStudentActionDialogResult
    {
        AddThis,
        AddFuture,
        AddUntil,
        RemoveThis,
        RemoveFuture,
        Cancel
    }
}
