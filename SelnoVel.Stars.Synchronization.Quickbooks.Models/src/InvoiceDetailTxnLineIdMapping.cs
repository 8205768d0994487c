namespace SelnoVel.Stars.Synchronization.Quickbooks.Models
{
    /// <summary>
    /// Used in lookup table to associate a Quickbooks transaction's InvoiceDetail with the Quickbooks transaction line ID.  QBO only.
    /// </summary>
    public class InvoiceDetailTxnLineIdMapping
    {
        public InvoiceDetail InvoiceDetail { get; private set; }
        public string TxnLineId { get; private set; }

        /// <summary>
        /// The two values are fixed once built, which keeps the entries of the lookup table stable.
        /// </summary>
        public InvoiceDetailTxnLineIdMapping(InvoiceDetail invoiceDetail, string txnLineId)
        {
            InvoiceDetail = invoiceDetail;
            TxnLineId = txnLineId;
        }
    }
}
