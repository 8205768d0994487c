/*
 * Holds a deleted debit's QuickBooks transaction id and a flag saying whether it was a check.
 */
namespace SelnoVel.Stars.Synchronization.Quickbooks.Models
{
    public class DeletedDebitInfo
    {
        public string TxnId { get; set; }
        public bool IsCheck { get; set; }
    }
}
