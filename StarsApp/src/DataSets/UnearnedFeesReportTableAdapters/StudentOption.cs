/*
 * Chooses whether current students, future students, or both are included.
 */
namespace SelnoVel.Stars.DataSets.UnearnedFeesReportTableAdapters
{
    public enum StudentOption
    {
        CurrentAndFuture,
        CurrentOnly,
        FutureOnly
    }
}
