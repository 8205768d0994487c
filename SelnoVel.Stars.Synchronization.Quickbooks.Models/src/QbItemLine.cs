/*
 * An item line on a bill or check, with optional amount, tax and quantity plus item code and
 * customer name.
 */
namespace SelnoVel.Stars.Synchronization.Quickbooks.Models
{
    public class QbItemLine : IQbBillLine
    {
        public decimal? Amount { get; set; }
        public decimal? TaxAmount { get; set; }
        public string Item { get; set; }
        public decimal? Qty { get; set; }
        public string TxnLineId { get; set; }
        public string CustomerName { get; set; }
    }
}
