/*
 * Mutable bill payment contract carrying its transaction id, edit sequence, applied transactions
 * and a non-nullable total amount.
 */
using System.Collections.Generic;

namespace SelnoVel.Stars.Synchronization.Quickbooks.Models
{
    public interface IQbBillPayment
    {
        string TxnId { get; set; }

        string EditSequence { get; set; }

        IList<QbAppliedToTxn> AppliedToTxns { get; set; }

        decimal Amount { get; set; }
    }
}
