/*
 * A credit memo with its lines, total, reference number, customer name and links to other
 * transactions; each QbTransactionLink wraps a QbTransactionInfo describing one linked
 * transaction.
 */
using System;
using System.Collections.Generic;

namespace SelnoVel.Stars.Synchronization.Quickbooks.Models
{
    public class QbCreditMemo
    {
        public string TxnId { get; set; }
        public string EditSequence { get; set; }
        public IList<QbCreditMemoLine> CreditMemoLineItems { get; set; }
        public IList<QbTransactionLink> LinkedTxns { get; set; }
        public DateTime TxnDate { get; set; }
        public decimal TotalAmount { get; set; }
        public string Memo { get; set; }
        public string RefNumber { get; set; }
        public string CustomerName { get; set; }
    }
}
