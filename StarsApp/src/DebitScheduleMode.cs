namespace SelnoVel.Stars
{
    /// <summary>
    /// How a payment schedule (DEBIT) was made; the number is the one the agent payment
    /// schedule window writes.
    /// </summary>
    public enum DebitScheduleMode
    {
        Single = 2
    }
}
