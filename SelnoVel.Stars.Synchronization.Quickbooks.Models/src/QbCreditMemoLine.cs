/*
 * One credit memo line; amount, quantity and tax are nullable, so absent values stay null.
 */
namespace SelnoVel.Stars.Synchronization.Quickbooks.Models
{
    public class QbCreditMemoLine
    {
        public decimal? Amount { get; set; }
        public string Item { get; set; }
        public decimal? Qty { get; set; }
        public string TxnLineId { get; set; }
        public decimal? TaxAmount { get; set; }
    }
}
