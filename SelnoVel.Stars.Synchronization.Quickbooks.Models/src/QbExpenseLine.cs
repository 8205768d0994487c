namespace SelnoVel.Stars.Synchronization.Quickbooks.Models
{
    public class QbExpenseLine : IQbBillLine
    {
        public decimal? Amount { get; set; }
        public decimal? TaxAmount { get; set; }

        /// <summary>
        /// Inclusive, Non and GST.
        /// This was used when an expense was directly on a bank account instead of on a bill.
        /// </summary>
        public string TaxCodeBasedOnItem { get; set; }
        /// <summary>
        /// The expense is posted to the account given by id, by name, or both.
        /// </summary>
        public string AccountId { get; set; }
        public string AccountName { get; set; }
        public string CustomerName { get; set; }
        public string TxnLineId { get; set; }
    }
}
