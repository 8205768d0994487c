/*
 * Same three scopes as the recurring add result, but without Cancel.
 */
namespace SelnoVel.Stars.Forms.Dialogs
{
    public enum ModuleStudentAddOption
    {
        AddThis,
        AddFuture,
        AddUntil
    }
}
