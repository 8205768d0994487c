/*
 * A received payment: date, total, payment method name, reference numbers, memo, customer, deposit
 * account by id and name, and the list of transactions it is applied to, each a QbAppliedToTxn.
 */
using System;
using System.Collections.Generic;

namespace SelnoVel.Stars.Synchronization.Quickbooks.Models
{
    public class QbReceivePayment
    {
        public string TxnId { get; set; }
        public string EditSequence { get; set; }
        public DateTime TxnDate { get; set; }
        public decimal TotalAmount { get; set; }
        public string PaymentMethod { get; set; }
        public string RefNumber { get; set; }
        public string Memo { get; set; }
        public IList<QbAppliedToTxn> AppliedToTxns { get; set; }
        public string CustomerName { get; set; }
        public string DepositToAccountId { get; set; }
        public string DepositToAccountName { get; set; }
        public string PaymentReferenceNumber { get; set; }
    }
}
