/*
 * Summary of one transaction by id, type and reference; amount and date are nullable and may be
 * absent.
 */
using System;

namespace SelnoVel.Stars.Synchronization.Quickbooks.Models
{
    public class QbTransactionInfo
    {
        public string TxnId { get; set; }
        public TransactionType TransactionType { get; set; }
        public string RefNumber { get; set; }
        public string Memo { get; set; }
        public decimal? Amount { get; set; }
        public DateTime? TxnDate { get; set; }
    }
}
