/*
 * One invoice line with optional amount, quantity and item code; Invoice.IsMatch skips normal
 * lines lacking an amount or item.
 */
using System.ComponentModel;

namespace SelnoVel.Stars.Synchronization.Quickbooks.Models
{
    public class QbInvoiceLine
    {
        public QbInvoiceLine()
        {
            // Lines start as Normal, matching the declared DefaultValue, so only other line types
            // need setting explicitly.
            LineType = QbInvoiceLineType.Normal;
        }

        public decimal? Amount { get; set; }
        public string Item { get; set; }
        public decimal? Qty { get; set; }
        public string TxnLineId { get; set; }

        [DefaultValue(typeof(QbInvoiceLineType), "Normal")]
        public QbInvoiceLineType LineType { get; set; }
    }
}
