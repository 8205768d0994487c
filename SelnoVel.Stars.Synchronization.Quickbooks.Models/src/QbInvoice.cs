/*
 * An invoice with read-only lines, id, date, memo and edit sequence; Invoice.IsMatch sums line
 * amounts, counting nulls as zero, whenever TotalAmount is null.
 */
using System;
using System.Collections.ObjectModel;

namespace SelnoVel.Stars.Synchronization.Quickbooks.Models
{
    public class QbInvoice
    {
        public string TxnId { get; set; }
        public DateTime Date { get; set; }
        public string QbRefNumber { get; set; }
        public string Memo { get; set; }
        public ReadOnlyCollection<QbInvoiceLine> LineItems { get; set; }
        public string EditSequence { get; set; }
        public decimal? TotalAmount { get; set; }
    }
}
