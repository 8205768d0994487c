namespace SelnoVel.Stars
{
    /// <summary>
    /// Status a new payment schedule (DEBIT) is written with; the number is the one the agent
    /// payment schedule window writes.
    /// </summary>
    public enum DebitScheduleStatus
    {
        Printed = 7
    }
}
