/*
 * End rule for a series, or NotRecurring when there is no series.
 */
namespace SelnoVel.Stars.Forms.Dialogs
{
    public enum RecurrencePattern
    {
        NoEnd,
        EndByDate,
        NotRecurring
    }
}
