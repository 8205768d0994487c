/*
 * One share of a receipt credited to an invoice, holding the amount, parsed invoice number, raw
 * ref text, customer and an ignore flag.
 */
namespace SelnoVel.Stars.Synchronization.Quickbooks.Models
{
    public class ReceiptCredit
    {
        public decimal Amount { get; set; }
        public int InvoiceNo { get; set; }
        public string InvoiceTxnId { get; set; }
        public ICustomer Customer { get; set; }
        public bool IsIgnored { get; set; }
        public string QbInvoiceRefNumber { get; set; }
    }
}
