using System.Collections.Generic;
using System.Linq;

namespace SelnoVel.Stars.Synchronization.Quickbooks.Models
{
    /// <summary>
    /// A transfer whose debit lines and invoice credits are compared against an existing credit
    /// memo.
    /// </summary>
    public class Transfer : Debit
    {
        public List<TransferCredit> Credits { get; set; }

        public bool HasIgnoredInvoices
        {
            // Throws if Credits is null.
            get { return Credits.Any(x => x.IsIgnored); }
        }

        /// <summary>
        /// Matches on line count, total amount, pairwise line items, then linked invoices;
        /// needsToBeApplied is true only on a match with no linked transactions.
        /// </summary>
        public bool IsMatch(QbCreditMemo qbCreditMemo, out bool needsToBeApplied)
        {
            needsToBeApplied = false;

            var lines = qbCreditMemo.CreditMemoLineItems;
            if (lines.Count != DebitItems.Count)
                return false;

            var debitSum = DebitItems.Sum(x => x.Amount);

            // Lines without an amount count as zero here and are skipped in pairing, so they can
            // leave a debit unmatched.
            var lineSum = lines.Where(x => x.Amount.HasValue).Sum(x => x.Amount.Value);
            if (debitSum != lineSum)
                return false;

            var unmatchedDebits = DebitItems.ToList();
            foreach (var line in lines)
            {
                if (line.Amount.HasValue == false || line.Item == null)
                    continue;

                var debit = FindFirstMatchingItem(unmatchedDebits, line);
                if (debit == null)
                {
                    return false;
                }

                // Removing each matched debit keeps two identical lines from matching the same
                // debit.
                unmatchedDebits.Remove(debit);
            }

            if (unmatchedDebits.Any())
                return false;

            // A credit memo without linked transactions still has to be applied
            if (qbCreditMemo.LinkedTxns == null || qbCreditMemo.LinkedTxns.Count == 0)
            {
                needsToBeApplied = true;
            }
            else
            {
                // This enforces that all credits are accounted for, even the ones that we know we can't assign or get right now.
                if (qbCreditMemo.LinkedTxns.Count != Credits.Count)
                    return false;

                var unmatchedCredits = Credits.ToList();
                foreach (var link in qbCreditMemo.LinkedTxns)
                {
                    // There's no guarantee that the ordering between the two lists is the same.
                    // Therefore, we need to walk the credits, and then match the TxnIDs
                    var credit = unmatchedCredits.SingleOrDefault(x => x.InvoiceTxnId != null && x.InvoiceTxnId.Equals(link.LinkedTransaction.TxnId));
                    if (credit == null)
                    {
                        // We'll explicitly allow for a discrepancy where we know that one of the 
                        // credits has been ignored.
                        if (HasIgnoredInvoices == false)
                            return false;
                    }
                    else
                    {
                        unmatchedCredits.Remove(credit);
                    }
                }

                // Leftover credits are tolerated only when every one of them is ignored.
                if (unmatchedCredits.Any(x => x.IsIgnored == false))
                    return false;
            }

            return true;
        }
    }
}
