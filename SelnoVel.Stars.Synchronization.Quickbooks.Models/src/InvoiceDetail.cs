/*
 * One line of a Stars invoice, classed as an invoice or credit line by which number is set, and
 * matched to QuickBooks normal lines by pre-tax amount and item code.
 */
using System;

namespace SelnoVel.Stars.Synchronization.Quickbooks.Models
{
    public class InvoiceDetail
    {
        /// <remarks>
        /// QBO only.
        /// </remarks>
        public string TxnLineId { get; set; }

        public Item Item { get; set; }
        public int? Quantity { get; set; }
        public decimal Amount { get; set; }
        public bool Dirty { get; set; }
        public int? IndNo { get; set; }
        public int? CreditNo { get; set; }
        public decimal TaxAmount { get; set; }

        public InvoiceDetailType InvoiceDetailType
        {
            get
            {
                // IndNo wins when both are set; with neither set, the getter throws.
                if (IndNo.HasValue) return InvoiceDetailType.Invoice;
                if (CreditNo.HasValue) return InvoiceDetailType.Credit;
                throw new InvalidOperationException("Unable to determine type.");
            }
        }

        public bool IsMatchFor(QbInvoiceLine item)
        {
            if (!item.Amount.HasValue) return false;
            if (item.Item == null) return false;
            if (item.LineType != QbInvoiceLineType.Normal) return false;

            // Amount includes tax: an Amount of 110 with TaxAmount 10 matches a QuickBooks line of
            // 100, and the code comparison ignores case.
            return Amount - TaxAmount == item.Amount.Value && Item.Code.Equals(item.Item, StringComparison.CurrentCultureIgnoreCase);
        }
    }
}
