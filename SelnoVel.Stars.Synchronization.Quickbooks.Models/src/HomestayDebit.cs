/*
 * A Debit whose items must all be HomestayDebitItem, with a check that it matches a QuickBooks
 * bill payment check. The DebitItems setter rejects any list holding another item type, so
 * HomestayDebitItems can cast every element. IsMatch compares the total and the item count, then
 * pairs each applied transaction with a distinct item.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace SelnoVel.Stars.Synchronization.Quickbooks.Models
{
    /// <summary>
    /// A Homestay specific debit transaction. This has a limted list of debit items that must be of type HomestayDebitItem.
    /// </summary>
    public class HomestayDebit : Debit, IBillPayment
    {
        /// <summary>
        /// This list is used instead of the base class DebitItems list.
        /// </summary>
        public IEnumerable<HomestayDebitItem> HomestayDebitItems => DebitItems?.Cast<HomestayDebitItem>();

        public override List<DebitItem> DebitItems
        {
            get { return base.DebitItems; }
            set
            {
                // A null list is accepted, and an empty list passes TrueForAll.
                if (value != null && !value.TrueForAll(x => x is HomestayDebitItem))
                    throw new ArgumentException("Debit items must all be of type HomestayDebitItem");

                base.DebitItems = value;
            }
        }

        private static HomestayDebitItem FindFirstMatchingItem(IEnumerable<HomestayDebitItem> list, QbAppliedToTxn item)
        {
            return list.FirstOrDefault(x => x.IsMatchFor(item));
        }

        public bool IsMatch(QbBillPaymentCheck qbBillPayment)
        {
            if (DebitItems.Sum(x => x.Amount) != qbBillPayment.Amount) return false;
            if (qbBillPayment.AppliedToTxns == null) return false;
            if (DebitItems.Count != qbBillPayment.AppliedToTxns.Count) return false;

            // Each matched item is removed from this copy so two applied transactions cannot claim
            // the same item: two items of 50 match applied amounts 50 and 50, but one item cannot
            // satisfy both.
            var copiedHomestayDebitItems = HomestayDebitItems.ToList();

            foreach (var qbAppliedToTxn in qbBillPayment.AppliedToTxns)
            {
                var hdi = FindFirstMatchingItem(copiedHomestayDebitItems, qbAppliedToTxn);
                if (hdi == null) return false;

                copiedHomestayDebitItems.Remove(hdi);
            }

            return !copiedHomestayDebitItems.Any();
        }
    }
}
