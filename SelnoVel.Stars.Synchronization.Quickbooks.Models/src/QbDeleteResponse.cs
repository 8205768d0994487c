namespace SelnoVel.Stars.Synchronization.Quickbooks.Models
{
    public class QbDeleteResponse
    {
        /// <summary>
        /// This holds the identifier of the transaction that was deleted.
        /// </summary>
        public string TxnId { get; set; }

        /// <summary>
        /// This is the ref number of the transaction that was deleted.
        /// </summary>
        public string RefNumber { get; set; }

        /// <summary>
        /// This is the type of transaction that was deleted.
        /// </summary>
        public TransactionType TransactionType { get; set; }
    }
}
