/*
 * Carries a transaction's id and edit sequence alongside an error value.
 */
namespace SelnoVel.Stars.Synchronization.Quickbooks.Models
{
    public class QbTransactionResponse
    {
        public QuickbooksError Error { get; set; }
        public string TxnId { get; set; }
        public string EditSequence { get; set; }
    }
}
