/*
 * Read-only view of a bill line: optional amount and tax, plus its line transaction id.
 */
namespace SelnoVel.Stars.Synchronization.Quickbooks.Models
{
    public interface IQbBillLine
    {
        decimal? Amount { get; }
        decimal? TaxAmount { get; }
        string TxnLineId { get; }
    }
}
