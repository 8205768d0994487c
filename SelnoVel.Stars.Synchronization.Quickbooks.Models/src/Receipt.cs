/*
 * Keeps a receipt's items, the invoice credits it pays and the allocations that split those
 * credits over items, and computes those allocations in three ways. MatchAndAllocate lazily
 * proposes an allocation for each unmatched item whose date, amount and payment method fit a
 * QbReceivePayment and whose invoices still have room, without storing it. AllocateRemaining
 * greedily hands out credit not yet allocated to items that still have room and appends the result
 * to Allocations. AdjustAllocations rebalances the existing allocations in place. MatchAndAllocate
 * and AllocateRemaining both rely on GetRemainingToAllocate, which nets Credits against every
 * allocated credit per invoice, so Allocations must be current before each call.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace SelnoVel.Stars.Synchronization.Quickbooks.Models
{
    /// <summary>
    /// Items, Credits and Allocations are plain mutable lists that the allocation methods below
    /// read and change in place, so any caller holding the same lists sees those changes.
    /// </summary>
    public class Receipt : ITransaction
    {
        public int ReceiptNo { get; set; }

        public bool Dirty { get; set; }

        public bool CreditsDirty { get; set; }

        public DateTime ReceiptDate { get; set; }

        /// <summary>
        /// Matching works item by item; an item with an empty TxnId counts as unmatched both in
        /// MatchAndAllocate and in HasNewItems.
        /// </summary>
        public List<ReceiptItem> Items { get; set; }

        /// <summary>
        /// Several entries may name the same invoice; GetRemainingToAllocate sums them per invoice
        /// before anything is subtracted.
        /// </summary>
        public List<ReceiptCredit> Credits { get; set; }

        /// <summary>
        /// Each entry ties one receipt item to the credits assigned to it. The methods below create
        /// this list empty when it is null; AllocateRemaining appends to it and AdjustAllocations
        /// edits its entries in place.
        /// </summary>
        public List<ReceiptAllocation> Allocations { get; set; }

        public int RequestsPending { get; set; }

        /// <summary>
        /// True when any item has a non-empty TxnId, and false when Items is null or empty.
        /// HasNewItems makes the opposite test per item, so a receipt with both kinds of item makes
        /// both properties true.
        /// </summary>
        public bool HasExistingQbItems => this.Items != null && this.Items.Any(x => !string.IsNullOrEmpty(x.TxnId));

        public bool HasNewItems => this.Items != null && this.Items.Any(x => string.IsNullOrEmpty(x.TxnId));

        public bool HasDirtyItems => this.Items != null && this.Items.Any(x => x.Dirty);

        /// <summary>
        /// When this is true, IsAllocationPossible relaxes two checks: it skips the overall amount
        /// check, and an invoice with nothing left to allocate no longer fails the test.
        /// </summary>
        public bool HasIgnoredCredits => this.Credits != null && this.Credits.Any(x => x.IsIgnored);

        /// <summary>
        /// Tests a proposed allocation against what is left on each invoice. Every invoice it
        /// credits must still have at least that much remaining, and a proposal with no credits
        /// must fit within the total remaining when it carries a QbAmount. Example: with 40
        /// remaining on invoice A, credits of 25 and 20 on A sum to 45 and fail, while 25 and 15
        /// pass.
        /// </summary>
        private bool IsAllocationPossible(ReceiptAllocation allocation, IMessageReporter messageReporter = null)
        {
            // The proposal's credits are summed per InvoiceTxnId into new ReceiptCredit objects,
            // so two parts on one invoice are checked as one amount.
            List<ReceiptCredit> allocatedByInvoice =
                (from c in allocation.Credits
                 group c by c.InvoiceTxnId into g
                 select new ReceiptCredit
                 {
                     Amount = g.Sum(x => x.Amount),
                     InvoiceTxnId = g.Key
                 }).ToList();

            // Every report is optional; passing a null reporter skips all messages.
            if (messageReporter != null)
                messageReporter.ReportInfo($"Checking {allocatedByInvoice.Count} credit-allocs", MessageLevel.Debug);

            //get a list of the invoices that are not fully allocated
            IList<ReceiptCredit> remainingToAllocate = this.GetRemainingToAllocate();

            if (messageReporter != null)
                messageReporter.ReportInfo($"{remainingToAllocate.Count} items remaining to allocate", MessageLevel.Debug);

            // With no credits at all, the proposal can only be checked against the sum over all
            // invoices.
            if (!allocatedByInvoice.Any())
            {
                if (messageReporter != null)
                    messageReporter.ReportInfo($"allocation not applied to any credits", MessageLevel.Debug);

                if (this.HasIgnoredCredits)
                {
                    if (messageReporter != null)
                        messageReporter.ReportInfo($"skipping amount check because allocation has ignored credits", MessageLevel.Debug);
                }
                else {
                    if (allocation.QbAmount != null)
                    {
                        if (messageReporter != null)
                            messageReporter.ReportInfo($"checking amount globally against remaining credits", MessageLevel.Debug);

                        // DefaultIfEmpty makes the sum 0 when nothing is left, so any QbAmount
                        // above zero then fails. Remaining entries are negative for an
                        // over-allocated invoice, and they lower this sum.
                        decimal sum = remainingToAllocate.Select(x => x.Amount).DefaultIfEmpty(0).Sum();

                        if (sum < allocation.QbAmount)
                            return false;
                    }
                    else
                    {
                        if (messageReporter != null)
                            messageReporter.ReportInfo($"total amount not present, skipping amount check", MessageLevel.Debug);
                    }
                }
            }

            foreach (ReceiptCredit c in allocatedByInvoice)
            {
                if (messageReporter != null)
                    messageReporter.ReportInfo($"Testing allocation item, amount {c.Amount:c}, invoice TxnID={c.InvoiceTxnId}", MessageLevel.Debug);

                // SingleOrDefault throws if more than one remaining entry has this InvoiceTxnId.
                // This can happen when the same invoice is remaining under both IsIgnored values,
                // because GetRemainingToAllocate keeps those as separate entries.
                ReceiptCredit remaining = remainingToAllocate.SingleOrDefault(x => x.InvoiceTxnId == c.InvoiceTxnId);

                if(messageReporter != null)
                {
                    if (remaining == null)
                        messageReporter.ReportInfo($"No matching credit found", MessageLevel.Debug);
                    else
                        messageReporter.ReportInfo($"Matching credit found, amount {remaining.Amount:c}, invoice no {remaining.InvoiceNo}", MessageLevel.Debug);

                }

                // An invoice with nothing left fails the proposal, unless the receipt has ignored
                // credits; in that case it is let through.
                if (remaining == null && !this.HasIgnoredCredits)
                    return false;

                // Example: a proposal of 35 fails against 30 remaining on the invoice, and passes
                // against 35.
                if (remaining != null && remaining.Amount < c.Amount)
                    return false;

                if (remaining == null || remaining.IsIgnored)
                    c.IsIgnored = true;
            }

            if (messageReporter != null)
                messageReporter.ReportInfo("Allocation is possible!", MessageLevel.Debug);

            return true;
        }

        /// <summary>
        /// Returns, per invoice, the credited total less everything already allocated to it, and
        /// drops invoices that net to exactly zero. Both sides are grouped by InvoiceNo,
        /// InvoiceTxnId and IsIgnored, then matched on InvoiceNo alone. Example: credits of 30 and
        /// 20 on invoice 7 with 35 allocated give 15; with 60 allocated they give -10, which is
        /// kept. Each call builds new ReceiptCredit objects, so callers may change them without
        /// touching Credits.
        /// </summary>
        private IList<ReceiptCredit> GetRemainingToAllocate()
        {
            // Allocations must exist to serve as the source of the query below.
            if (this.Allocations == null)
                this.Allocations = new List<ReceiptAllocation>();

            IEnumerable<ReceiptCredit> allocated = (from a in this.Allocations
                                                    from c in a.Credits
                                                    group c by new
                                                    {
                                                        c.InvoiceNo,
                                                        c.InvoiceTxnId,
                                                        c.IsIgnored
                                                    } into g
                                                    select new ReceiptCredit
                                                    {
                                                        InvoiceNo = g.Key.InvoiceNo,
                                                        InvoiceTxnId = g.Key.InvoiceTxnId,
                                                        Amount = g.Sum(x => x.Amount),
                                                        IsIgnored = g.Key.IsIgnored
                                                    });

            // These are the full totals of Credits per key, with nothing subtracted; a null
            // Credits list makes LINQ throw ArgumentNullException.
            IEnumerable<ReceiptCredit> unAllocated = (from c in this.Credits
                                                      group c by new
                                                      {
                                                          c.InvoiceNo,
                                                          c.InvoiceTxnId,
                                                          c.IsIgnored
                                                      } into g
                                                      select new ReceiptCredit
                                                      {
                                                          InvoiceNo = g.Key.InvoiceNo,
                                                          InvoiceTxnId = g.Key.InvoiceTxnId,
                                                          Amount = g.Sum(x => x.Amount),
                                                          IsIgnored = g.Key.IsIgnored
                                                      });

            // SingleOrDefault on InvoiceNo throws if the allocated totals hold that invoice under
            // more than one key, for example under both IsIgnored values. An invoice with no
            // allocated entry counts as 0 allocated.
            IEnumerable<ReceiptCredit> remaining = (from a in unAllocated
                                                    let alloced = allocated.SingleOrDefault(x => x.InvoiceNo == a.InvoiceNo)
                                                    select new ReceiptCredit
                                                    {
                                                        InvoiceNo = a.InvoiceNo,
                                                        InvoiceTxnId = a.InvoiceTxnId,
                                                        Amount = a.Amount - (alloced?.Amount ?? 0),
                                                        IsIgnored = a.IsIgnored
                                                    });

            // Only exact zeros are dropped, so over-allocated invoices stay in the list with a
            // negative amount.
            return remaining.Where(x => x.Amount != 0).ToList();
        }

        /// <summary>
        /// Analyze the int-receipts and allocate to Quickbooks them
        /// </summary>
        /// <param name="qbReceipt"></param>
        /// <returns></returns>
        public IEnumerable<ReceiptAllocation> MatchAndAllocate(QbReceivePayment qbReceipt, bool ignoreDate = false, IMessageReporter messageReporter = null, bool ignorePaymentMethod = false)
        {
            // Because this is an iterator method, this check and all the work below run only when
            // the caller starts enumerating, not when the method is called.
            if (this.Items == null || !this.Items.Any())
                throw new InvalidOperationException("No receipt items");

            if (messageReporter != null)
                messageReporter.ReportInfo($"Stars receipt date is {this.ReceiptDate:d}, QB is {qbReceipt.TxnDate:d}", MessageLevel.Debug);

            // DateTime equality compares the full value, time of day included. Unless ignoreDate
            // is set, a receipt with a different date or time yields nothing.
            if (ignoreDate || this.ReceiptDate == qbReceipt.TxnDate)
            {
                decimal amt = qbReceipt.TotalAmount;

                // Candidates are items that have no TxnId and whose amount equals the payment
                // total exactly; an item paid only in part never matches.
                List<ReceiptItem> viableItems = (from item in this.Items
                                                    where string.IsNullOrEmpty(item.TxnId)
                                                    && item.Amount == amt
                                                    select item).ToList();

                if (messageReporter != null)
                    messageReporter.ReportInfo($"{viableItems.Count} possible receipt-item matches found (by amount). Continuing to match.", MessageLevel.Debug);

                foreach (ReceiptItem item in viableItems)
                {
                    if (messageReporter != null)
                        messageReporter.ReportInfo($"Checking Stars ritem {item.ReceiptItemNo} - pay type {item.PayType}, amount {item.Amount:c}.", MessageLevel.Debug);

                    if (!ignorePaymentMethod)
                    {
                        string payMethod = qbReceipt.PaymentMethod;

                        // The item is skipped when its PayType differs from the pay type that
                        // QbPaymentMethodConverter returns for the payment's method.
                        if (item.PayType != QbPaymentMethodConverter.QbToStars(payMethod))
                            continue;
                    }
                    else
                    {
                        if (messageReporter != null)
                            messageReporter.ReportInfo("Ignoring payment method", MessageLevel.Debug);
                    }

                    if (messageReporter != null)
                        messageReporter.ReportInfo("Payment type ok", MessageLevel.Debug);

                    // A new proposal is built for each item and is neither added to Allocations
                    // nor written to the item. Several items may be yielded for one payment, and
                    // the caller picks among them.
                    ReceiptAllocation allocation = ReceiptAllocation.FromQbReceivePayment(qbReceipt, item);

                    bool possible = this.IsAllocationPossible(allocation, messageReporter);

                    if (possible)
                    {
                        yield return allocation;
                    }
                }
            }
        }

        /// <summary>
        /// Allocates any finvoices remaning to the specified receipts.
        /// </summary>
        /// <returns></returns>
        public IList<ReceiptAllocation> AllocateRemaining()
        {
            // Greedy first fit: items are filled in list order, each taking remaining credits in
            // the order GetRemainingToAllocate returns them. A credit is split when it is larger
            // than the room left on the item.
            List<ReceiptAllocation> newallocations = new List<ReceiptAllocation>();

            if (this.Allocations == null)
                this.Allocations = new List<ReceiptAllocation>();

            // Without credits or items an empty list is returned, and Allocations is left empty
            // but not null.
            if (this.Credits == null || !this.Credits.Any() ||
                this.Items == null || !this.Items.Any())
                return newallocations;

            // These are new objects, so shrinking them below changes only this working list.
            IList<ReceiptCredit> remainingCredits = this.GetRemainingToAllocate();

            if (!remainingCredits.Any())
                return newallocations;

            //build our remaining item amount as an enumerable 
            //we'll shrink this down by each allocation later
            var remainingAmounts = (from item in this.Items
                                    where !item.Ignore
                                    let alreadyAllocated = (from alloc in this.Allocations
                                                            where Equals(alloc.ReceiptItem, item)
                                                            select alloc).Sum(x => x.Credits.Sum(c => c.Amount))
                                    select new
                                    {
                                        item,
                                        alreadyAllocated
                                    } into a
                                    select new
                                    {
                                        // An item's room is its amount less all credits already
                                        // allocated to it, with allocations matched to items by
                                        // Equals. Ignored items are left out, and items with zero
                                        // or negative room are dropped. Example: an item of 100
                                        // with 30 allocated has 70 room.
                                        a.item,
                                        Remaining = a.item.Amount - a.alreadyAllocated
                                    })
                                    .Where(u => u.Remaining > 0)
                                    .ToList();

            foreach (var receiptItem in remainingAmounts)
            {
                decimal allocTotal = receiptItem.Remaining;

                List<ReceiptCredit> allocationItems = new List<ReceiptCredit>();

                // The loop stops when the item is full or the credits run out. Once the credits
                // run out, every later item still gets an allocation, with an empty credit list.
                while (allocTotal > 0 && remainingCredits.Any())
                {
                    ReceiptCredit remainingCredit = remainingCredits.First();

                    // Example: with 70 room and credits A 50 and B 40, A fits whole and the room
                    // falls to 20. B is larger, so B drops to 20 in the working list and a new
                    // credit of 20 for B goes to this item, leaving B's 20 first in line for the
                    // next item.
                    if (remainingCredit.Amount <= allocTotal)
                    {
                        //remaining item can simply be used
                        remainingCredits.Remove(remainingCredit);
                        // A credit that fits is moved into the new allocation as is, the same
                        // object included.
                        allocationItems.Add(remainingCredit);
                        allocTotal -= remainingCredit.Amount;
                    }
                    else
                    {
                        //remaning item must be split
                        remainingCredit.Amount -= allocTotal;

                        allocationItems.Add(new ReceiptCredit
                        {
                            InvoiceNo = remainingCredit.InvoiceNo,
                            InvoiceTxnId = remainingCredit.InvoiceTxnId,
                            Amount = allocTotal,
                            IsIgnored = remainingCredit.IsIgnored
                        });

                        allocTotal = 0;
                    }
                }

                if (allocTotal < 0)
                    throw new ArithmeticException("Amount credited exceeds receipt amount.");

                newallocations.Add(new ReceiptAllocation
                {
                    ReceiptItem = receiptItem.item,
                    Credits = allocationItems
                });
            }

            // Storing the new allocations makes the next GetRemainingToAllocate count them, so a
            // second call hands out only what is still left.
            this.Allocations.AddRange(newallocations);

            return newallocations;
        }

        /// <summary>
        /// <p>
        /// Attempts to adjust any allocations set up that either have:
        /// </p>
        /// <ul>
        ///     <li>Unassigned receipt-items (null items)</li>
        ///     <li>Unassigned credits (ignored credits)</li>
        ///     <li>Over-allocated credits</li>
        /// </ul>
        /// <p>
        /// Attempts to move the unallocated credits to the over-allocated credits.
        /// Also attempts to attach unassigned receipt items.
        /// </p>
        /// </summary>
        /// <returns></returns>
        public IList<ReceiptAllocation> AdjustAllocations()
        {
            // Works in three passes over totals that are measured once, before any change. Pass
            // one trims items that carry more credit than their amount. Pass two shifts amounts
            // inside allocations from over-allocated invoices to under-allocated ones. Pass three
            // attaches free invoice amounts to items that carry too little. Credit objects are
            // edited, removed or added in place.
            List<ReceiptAllocation> modified = new List<ReceiptAllocation>();

            if (this.Allocations == null)
                this.Allocations = new List<ReceiptAllocation>();

            #region count how much each allocation allocates
            // Allocated totals per ReceiptItem, grouped by the item's equality. The query is
            // deferred, so it runs again for each item looked up below.
            var allocedByItem =
                 from alloc in this.Allocations
                 group alloc by alloc.ReceiptItem into g
                 select new
                 {
                     Item = g.Key,
                     Amount = g.Sum(x => x.Credits.Sum(c => c.Amount))
                 };

            // Allocated totals per invoice. The lookup below matches on InvoiceTxnId alone, so
            // SingleOrDefault throws if one InvoiceTxnId appears with two InvoiceNo values.
            var allocedByCredit = (from alloc in this.Allocations
                                   from credit in alloc.Credits
                                   group credit by new
                                   {
                                       credit.InvoiceNo,
                                       credit.InvoiceTxnId
                                   } into g
                                   select new
                                   {
                                       InvoiceNo = g.Key.InvoiceNo,
                                       InvoiceTxnId = g.Key.InvoiceTxnId,
                                       Amount = g.Sum(x => x.Amount)
                                   });
            #endregion

            #region see who isn't fully allocated yet
            // A negative diff means the item carries more credit than its amount, and a positive
            // one means it carries too little. Ignored items are included here. ToList fixes these
            // diffs, and the later passes never update them.
            var incomplete =
                (from item in this.Items
                 let alreadyAllocated = allocedByItem.SingleOrDefault(x => Equals(x.Item, item))
                 let allocedAmount = alreadyAllocated == null ? 0 : alreadyAllocated.Amount
                 let diff = item.Amount - allocedAmount
                 where diff != 0
                 select new
                 {
                     item,
                     diff
                 }).ToList();

            // For each entry of Credits, the diff is its amount less the allocated total for its
            // invoice. A negative diff means the invoice is allocated beyond its credit, and a
            // positive one means part of it is still free. Example: a credit of 50 with 65
            // allocated gives -15.
            var underallocatedCredit =
                (from credit in this.Credits
                 let alreadyAllocated = allocedByCredit.SingleOrDefault(x => x.InvoiceTxnId == credit.InvoiceTxnId)
                 let allocedAmount = alreadyAllocated == null ? 0 : alreadyAllocated.Amount
                 let diff = credit.Amount - allocedAmount
                 where diff != 0
                 select new
                 {
                     credit,
                     diff
                 }).ToList();

            var overallocatedCredits =
                underallocatedCredit
                .Where(x => x.diff < 0)
                .ToList();

            var underallocatedCredits =
                underallocatedCredit
                .Where(x => x.diff > 0)
                .ToList();
            #endregion

            #region first try - socket allocations with more money than any receipt items (i.e from overpaid items). Distribute that money around where we can
            // Pass one, for each over-allocated item: neededFromOther starts at the item's
            // negative diff and climbs toward zero as credits are cut from the item's allocations.
            foreach (var over in            
                incomplete
                .Where(x => x.diff < 0))
            {
                List<ReceiptAllocation> allocsForThisOver = this.Allocations.Where(alloc => Equals(alloc.ReceiptItem, over.item)).ToList();

                decimal neededFromOther = over.diff;

                // The first cuts come from the item's credits on invoices that still have free
                // credit, and each cut is capped at that invoice's diff.
                foreach (var under in underallocatedCredits.Where(x => x.diff > 0))
                {
                    if (neededFromOther >= 0)
                        break;

                    foreach (var alloc in allocsForThisOver)
                    {
                        var matching = alloc.Credits.Where(c => c.InvoiceTxnId == under.credit.InvoiceTxnId).ToList();

                        foreach (var credit in matching)
                        {
                            if (neededFromOther < 0)
                            {
                                // Both values are negative, and the one nearer zero is taken.
                                // Example: with needed -5 and an invoice diff of 3, the take is
                                // -3, so a credit of 4 drops to 1 and needed becomes -2.
                                decimal attemptedTake = neededFromOther >= -under.diff ? neededFromOther : -under.diff;

                                //attempt to take back allocated amounts.
                                if ((0 - attemptedTake) > credit.Amount)
                                {
                                    //can take all of it then remove (stealing the entire allocation).
                                    neededFromOther += credit.Amount;
                                    // A credit smaller than the cut is removed whole, and only its
                                    // own amount counts toward the cut. The loop runs over a
                                    // copied list, so removing the credit here is allowed.
                                    alloc.Credits.Remove(credit);
                                }
                                else
                                {
                                    //can take some then stop
                                    neededFromOther -= attemptedTake;
                                    credit.Amount += attemptedTake;
                                }
                            }
                        }
                    }
                }

                // Any excess still left is cut from the item's credits in order. Example: with
                // needed -2 and credits of 1.5 and 3, the first is removed and the second drops to
                // 2.5. A cut that exactly equals a credit leaves it at 0 instead of removing it.
                foreach (var alloc in allocsForThisOver)
                {
                    // ToList copies the credits, so entries can be removed from alloc.Credits
                    // inside the loop.
                    foreach (var credit in alloc.Credits.ToList())
                    {
                        if (neededFromOther < 0)
                        {
                            //attempt to take back allocated amounts.
                            if ((0 - neededFromOther) > credit.Amount)
                            {
                                //can take all of it then remove (stealing the entire allocation).
                                neededFromOther += credit.Amount;
                                alloc.Credits.Remove(credit);
                            }
                            else
                            {
                                //can take some then stop
                                credit.Amount += neededFromOther;
                                neededFromOther = 0;
                            }
                        }
                    }
                }

                // Every allocation of the item is reported as modified, whether or not it changed.
                modified.AddRange(allocsForThisOver);
            }
            #endregion

            /* Ok, take this:
             * Invoice 3: $1
             * Invoice 4: $1
             * 
             * Line 3: $10
             * 
             * Allocation 4.1: Line 3, Invoice 3: (i)
             * Allocation 4.2: Line 3, Invoice 4: (i)
             * (i) has an outstanding amount (was the problem we're correcting).
             * 
             * step one would have moved an amount from allocation 4.1 to 4.2 - Assuming those allocations are elsewhere attached.
             * Step two takes invoice 4s allocation and attaches it to whereever Invoice 3s allocation is.
             * 
             * Should hold true for any more combination of allocations you can think of.
             */

            while (overallocatedCredits.Any())
            {
                // Pass two, for each over-allocated invoice: toDistribute starts at the invoice's
                // negative diff and moves toward zero.
                var overAllocatedCredit = overallocatedCredits.First();

                decimal toDistribute = overAllocatedCredit.diff;

                // These are the allocations that hold a credit on this invoice. SingleOrDefault
                // throws if one allocation holds two credits with this InvoiceTxnId.
                var allocationsAffectedByOverAlloc =
                        (from alloc in this.Allocations
                         let crdt = alloc.Credits.SingleOrDefault(x => x.InvoiceTxnId == overAllocatedCredit.credit.InvoiceTxnId)
                         where crdt != null
                         select new { alloc, overCredit = crdt });

                // Only allocations that also hold a credit on some invoice with free credit are
                // kept. The joined Credit is the allocation's own object, so changes below land in
                // the allocation.
                var qualifiedUnderAllocatedCredits =
                (from a in allocationsAffectedByOverAlloc
                 where a.overCredit != null // the over-allocated credit
                 select new
                 {
                     a.alloc,
                     a.overCredit,
                     underCredits =
                        (from c in underallocatedCredits
                         join allocC in a.alloc.Credits
                         on c.credit.InvoiceTxnId equals allocC.InvoiceTxnId
                         select new
                         {
                             Credit = allocC,
                             Diff = c.diff
                         }).ToList()
                 } into summ where summ.underCredits.Any()
                 select new
                 {
                     alloc = summ.alloc,
                     over = summ.overCredit,
                     under = summ.underCredits
                 }).ToList();

                foreach (var a in qualifiedUnderAllocatedCredits)
                {
                    if (toDistribute < 0)
                    {
                        foreach (var c in a.under)
                        {
                            if (toDistribute < 0)
                            {
                                // The over invoice's credit and the under invoice's credit in the
                                // same allocation move by the same amount, so the totals of the
                                // allocation and of its item stay unchanged. Example: with over
                                // diff -2, under diff 3 and credits of 5 and 1, the under credit
                                // becomes 3 and the over credit 3.
                                if ((0 - toDistribute) >= c.Diff)
                                {
                                    //add more to under-allocated
                                    c.Credit.Amount += c.Diff;

                                    //take away from over-allocated
                                    a.over.Amount -= c.Diff;

                                    toDistribute += c.Diff;
                                }
                                else
                                {
                                    //add more to under-allocated
                                    c.Credit.Amount -= toDistribute;

                                    //take away from over-allocated
                                    a.over.Amount += toDistribute;

                                    toDistribute = 0;
                                }
                            }
                        }

                        modified.Add(a.alloc);
                    }
                }

                overallocatedCredits.Remove(overAllocatedCredit);
            }

            //attempt to just attach left over credits to any left over items
            foreach (var incompleteItem in
                incomplete
                .Where(x => x.diff > 0))
            {
                // Pass three, for each item with too little credit: free invoice amounts are
                // appended to the item's first allocation. An item with no allocation at all is
                // skipped.
                IEnumerable<ReceiptAllocation> nullAllocation =
                    this.Allocations.Where(alloc => Equals(alloc.ReceiptItem, incompleteItem.item));

                ReceiptAllocation allocation = nullAllocation.FirstOrDefault();

                if (allocation != null)
                {
                    decimal amountToAttribute = incompleteItem.diff;

                    // Free amounts are taken from the front of underallocatedCredits, whose diffs
                    // were fixed before pass one. A whole amount leaves the list, and a larger one
                    // is split. Example: with 10 to attribute and free amounts of 4 and 9, the 4
                    // goes whole, then 6 of the 9, leaving 3 at the front.
                    while (amountToAttribute > 0 && underallocatedCredits.Any())
                    {
                        var underAllocatedCredit = underallocatedCredits.First();

                        if (underAllocatedCredit.diff <= amountToAttribute)
                        {
                            //remaining item can simply be used
                            underallocatedCredits.Remove(underAllocatedCredit);
                            // New credits leave IsIgnored at its default.
                            allocation.Credits.Add(new ReceiptCredit
                            {
                                InvoiceNo = underAllocatedCredit.credit.InvoiceNo,
                                InvoiceTxnId = underAllocatedCredit.credit.InvoiceTxnId,
                                Amount = underAllocatedCredit.diff
                            });
                            amountToAttribute -= underAllocatedCredit.diff;
                        }
                        else
                        {
                            //remaning item must be split
                            underallocatedCredits[0] = new { underAllocatedCredit.credit, diff = underAllocatedCredit.diff - amountToAttribute };
                            allocation.Credits.Add(new ReceiptCredit
                            {
                                InvoiceNo = underAllocatedCredit.credit.InvoiceNo,
                                InvoiceTxnId = underAllocatedCredit.credit.InvoiceTxnId,
                                Amount = amountToAttribute                                
                            });

                            amountToAttribute = 0;
                        }
                    }
                }
            }

            // Distinct, by ReceiptAllocation's equality, drops an allocation that was reported
            // more than once, for example by both passes or by several over-allocated invoices in
            // pass two.
            return modified.Distinct().ToList();
        }
    }
}
