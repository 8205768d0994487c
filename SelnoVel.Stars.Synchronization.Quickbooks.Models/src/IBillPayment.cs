namespace SelnoVel.Stars.Synchronization.Quickbooks.Models
{
    /// <summary>
    /// Marks a debit that is paid in QuickBooks as a bill payment (a homestay debit). It is sent
    /// as the check of a bill payment request.
    /// </summary>
    public interface IBillPayment
    {
    }
}
