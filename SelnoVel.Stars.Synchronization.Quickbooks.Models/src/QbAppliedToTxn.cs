/*
 * One transaction a payment applies to; a homestay debit item matches it only when Amount is set,
 * the type is Bill and the TxnIds are equal.
 */
namespace SelnoVel.Stars.Synchronization.Quickbooks.Models
{
    public class QbAppliedToTxn
    {
        public decimal? Amount { get; set; }
        public string TxnId { get; set; }
        public string RefNumber { get; set; }
        public decimal? DiscountAmount { get; set; }
        public string DiscountAccountName { get; set; }
        public string Item { get; set; }
        public TransactionType TransactionType { get; set; }

        // QBD only property
        public string DiscountAccountId { get; set; }
    }
}
