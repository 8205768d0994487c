/*
 * One invoice credit within a transfer, with its amount, invoice number and transaction id,
 * customer and an ignore flag.
 */
namespace SelnoVel.Stars.Synchronization.Quickbooks.Models
{
    public class TransferCredit
    {
        public decimal Amount { get; set; }
        public int InvoiceNo { get; set; }
        public string InvoiceTxnId { get; set; }
        public ICustomer Customer { get; set; }
        public bool IsIgnored { get; set; }
    }
}
