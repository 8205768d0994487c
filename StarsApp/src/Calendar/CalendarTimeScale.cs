/*
 * Calendar slot sizes whose numeric values equal their length in minutes, so (int)ThirtyMinutes
 * gives 30.
 */
namespace SelnoVel.Stars.Calendar
{
    public enum CalendarTimeScale
    {
        SixtyMinutes = 60,

        ThirtyMinutes = 30,

        FifteenMinutes = 15,

        TenMinutes = 10,

        SixMinutes = 6,

        FiveMinutes = 5,
    }
}
