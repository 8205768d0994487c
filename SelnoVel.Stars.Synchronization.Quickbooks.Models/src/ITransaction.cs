namespace SelnoVel.Stars.Synchronization.Quickbooks.Models
{
    /// <summary>
    /// Marks a STARS transaction (invoice, discount, receipt, credit, debit, bill) that is synced to
    /// QuickBooks. The implementers share no member.
    /// </summary>
    public interface ITransaction
    {
    }
}
