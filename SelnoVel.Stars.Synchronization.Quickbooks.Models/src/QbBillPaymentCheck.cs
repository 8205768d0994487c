/*
 * A bill payment made by check; HomestayDebit.IsMatch compares its Amount and AppliedToTxns
 * against the debit's items.
 */
using System.Collections.Generic;

namespace SelnoVel.Stars.Synchronization.Quickbooks.Models
{
    public class QbBillPaymentCheck : IQbBillPayment
    {
        public string TxnId { get; set; }
        public string EditSequence { get; set; }
        public IList<QbAppliedToTxn> AppliedToTxns { get; set; }
        public decimal Amount { get; set; }
    }
}
