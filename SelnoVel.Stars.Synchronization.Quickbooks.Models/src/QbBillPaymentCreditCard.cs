/*
 * A bill payment by credit card, holding the same members as the check form under IQbBillPayment.
 */
using System.Collections.Generic;

namespace SelnoVel.Stars.Synchronization.Quickbooks.Models
{
    public class QbBillPaymentCreditCard : IQbBillPayment
    {
        public string TxnId { get; set; }
        public string EditSequence { get; set; }
        public IList<QbAppliedToTxn> AppliedToTxns { get; set; }
        public decimal Amount { get; set; }
    }
}
