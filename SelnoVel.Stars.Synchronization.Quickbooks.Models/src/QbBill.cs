/*
 * A QuickBooks bill with its id, edit sequence, dates, and lines that may be item or expense
 * lines.
 */
using System;
using System.Collections.Generic;

namespace SelnoVel.Stars.Synchronization.Quickbooks.Models
{
    public class QbBill
    {
        public IList<IQbBillLine> ItemLines { get; set; }
        public string TxnId { get; set; }
        public string EditSequence { get; set; }
        public DateTime TxnDate { get; set; }
        public DateTime DueDate { get; set; }
    }
}
