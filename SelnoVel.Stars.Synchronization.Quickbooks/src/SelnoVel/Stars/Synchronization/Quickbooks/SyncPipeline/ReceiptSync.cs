/*
 * Pushes receipt changes from the Stars data provider into QuickBooks: it first makes sure the
 * needed payment methods and the undeposited funds account exist, then deletes, matches, adds and
 * modifies receipt payments. DoSync gathers dirty and deleted receipts, queues deletes and runs
 * them, then routes each dirty receipt to matching and allocation (new receipts) or to allocation
 * and item modifies (known receipts), and finally runs every queued request. The queue methods
 * register success and error callbacks on the connection. The success callbacks store new TxnIds
 * and edit sequences in the provider and decrement receipt.RequestsPending, clearing the receipt's
 * dirty flag once it reaches zero or below. _queuedModifyTxnIds is shared between the modify paths
 * so that a receipt item changed through an allocation is not modified a second time.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using SelnoVel.Stars.Synchronization.Quickbooks.Models;
using SelnoVel.Stars.Synchronization.Quickbooks.Ux;

namespace SelnoVel.Stars.Synchronization.Quickbooks.SyncPipeline
{
    /// <summary>
    /// A handler for ReceiptSelectionNeeded is expected to set UserResult on the event args; any
    /// value other than Ignore, New or Match makes the matching step throw
    /// InvalidOperationException.
    /// </summary>
    internal class ReceiptSync : SyncProcessBase
    {
        public ReceiptSync(QuickbooksConnection connection, IQbDataProvider qbDataProvider, ISyncLog syncLog) : base(connection, qbDataProvider, syncLog)
        {
        }
        /// <summary>
        /// Holds the TxnIds of receipt items that already have a modify queued.
        /// QueueModifyExistingReceipt skips these. Nothing in this class clears the set, so it
        /// lasts for the life of the instance, across every DoSync call on it.
        /// </summary>
        private readonly HashSet<string> _queuedModifyTxnIds = new HashSet<string>();

        /// <summary>
        /// Several names share one PaymentMethodType (Other is used by Direct Deposit, EFT and
        /// Telegraphic Transfer), so the methods are told apart in QuickBooks by name, not by type.
        /// </summary>
        private void EnsurePaymentMethodsExist()
        {
            EnsurePaymentMethodExists("Cash", PaymentMethodType.Cash);
            EnsurePaymentMethodExists("Cheque", PaymentMethodType.Check);
            EnsurePaymentMethodExists("American Express", PaymentMethodType.AmericanExpress);
            EnsurePaymentMethodExists("Master Card", PaymentMethodType.MasterCard);
            EnsurePaymentMethodExists("VISA", PaymentMethodType.Visa);
            EnsurePaymentMethodExists("Direct Deposit", PaymentMethodType.Other);
            EnsurePaymentMethodExists("EFT", PaymentMethodType.Other);
            EnsurePaymentMethodExists("JCB", PaymentMethodType.OtherCreditCard);
            EnsurePaymentMethodExists("Interac Debit", PaymentMethodType.DebitCard);
            EnsurePaymentMethodExists("Telegraphic Transfer", PaymentMethodType.Other);
            EnsurePaymentMethodExists("Money Order", PaymentMethodType.Check);
            EnsurePaymentMethodExists("Unspecified Credit Card", PaymentMethodType.OtherCreditCard);
        }

        /// <summary>
        /// The connection's result decides the log line: only a true result is reported as an
        /// addition, so methods that already exist stay silent.
        /// </summary>
        private void EnsurePaymentMethodExists(string name, PaymentMethodType type)
        {
            if (Connection.AddPaymentMethodIfNotExists(name, type)) ReportInfo(string.Format("Payment method {0} was added successfully.", name));
        }

        /// <summary>
        /// Returns true when the run completes or when there is nothing to do. Returns false only
        /// when a SyncException escapes to the outer handler. Network, remoting, socket and
        /// unexpected errors are logged and rethrown to the caller.
        /// </summary>
        public override bool DoSync()
        {
            try
            {
                ReportInfo("Ensuring required items exist in QuickBooks.");

                ReportInfo("Ensuring payment methods exist.", MessageLevel.Normal);
                EnsurePaymentMethodsExist();

                ReportInfo("Ensuring accounts exist.", MessageLevel.Normal);
                foreach (var account in new[] { Account.UndepositedFunds })
                    if (Connection.AddIfNotExists(Account.UndepositedFunds, true)) ReportInfo(string.Format("Account {0} was added successfully.", account));
                // Now we can continue with the real stuff!
                ReportInfo("Cataloging receipts.");
                // Both lists are materialized so that the Any checks and the foreach loops below
                // do not query the provider again.
                var receipts = QbDataProvider.GetDirtyReceipts().ToList();
                var deletedReceipts = QbDataProvider.GetDeletedReceipts().ToList();

                if (!deletedReceipts.Any() && !receipts.Any())
                {
                    ReportInfo("No new or changed receipts were found.");
                    return true;
                }


                // Deletes are run to completion before any add or modify is queued, so later
                // matching and allocation work against QuickBooks after the deletions have been
                // applied.
                if (deletedReceipts.Any())
                {
                    ReportInfo("Processing deleted receipts.");
                    foreach (var r in deletedReceipts)
                    {
                        QueueDeleteReceipt(r);
                    }
                    ReportInfo("Waiting for all requests to finish....");
                    Connection.ExecuteQueuedRequests();
                }

                if (receipts.Any())
                {
                    ReportInfo("Processing new and changed receipts. This may take a while.");

                    foreach (var r in receipts)
                    {
                        ReportInfo(string.Format("Processing receipt #{0}", r.ReceiptNo), MessageLevel.Verbose);
                        ReportInfo(string.Format("Receipt has {0} payment(s).", r.Items.Count), MessageLevel.Debug);
                        // Receipts with no QuickBooks items go through matching and allocation.
                        // Known receipts are compared piece by piece instead.
                        if (!r.HasExistingQbItems)
                        {
                            ReportInfo("This is a new receipt.", MessageLevel.Normal);
                            // Totally new one, not in Quickbooks!
                            try
                            {
                                AssociateOrAllocateAndAdd(r);
                            }
                            catch (SyncException e)
                            {
                                ReportError(String.Format("Processing receipt #{0}: {1}",r.ReceiptNo, e.Message));
                            }
                            catch (COMException exc)
                            {
                                // ErrorCode is a signed int, and HRESULTs with the high bit set
                                // are negative. Casting to uint makes the hex range comparison
                                // work: ErrorCode -2147220480 becomes 0x80040400 and falls in the
                                // range. Codes in [0x80040400, 0x80040500) get a per-receipt error
                                // line, and every COMException is rethrown either way.
                                var errorCode = (uint)exc.ErrorCode;
                                if (errorCode >= 0x80040400 && errorCode < 0x80040500)
                                {
                                    ReportError(String.Format("Processing receipt #{0}: {1}", r.ReceiptNo, exc.Message));
                                }

                                throw;
                            }
                        }
                        else
                        {
                            ReportInfo("This is an updated receipt.", MessageLevel.Normal);
                            try
                            {
                                // Records whether any request was queued for this receipt. If none
                                // was, the receipt is already current and its dirty flag may be
                                // cleared at once.
                                var queued = false;
                                // Have any of the amounts changed?
                                if (r.CreditsDirty || r.HasDirtyItems)
                                {
                                    // AdjustAllocations returns the allocations whose amounts
                                    // changed. These are modified with modifyAmounts true, so the
                                    // applied amounts are sent as well as the item data.
                                    var changedAllocations = r.AdjustAllocations();
                                    // See what has been changed, or has any new credits.
                                    if (changedAllocations.Any())
                                    {
                                        ReportInfo("Amounts have changed. Receipts will be updated in QuickBooks.", MessageLevel.Normal);
                                        foreach (var a in changedAllocations)
                                        {
                                            QueueModifyExistingReceiptAllocation(r, a, true);
                                            queued = true;
                                        }
                                    }
                                    // Now run through any credits that may blow QuickBooks up too, but were not already modified.
                                    foreach (var a in r.Allocations.Where(a => a.ReceiptItem.Dirty && !changedAllocations.Contains(a)))
                                    {
                                        QueueModifyExistingReceiptAllocation(r, a, false);
                                        queued = true;
                                    }
                                }
                                // Any new items?
                                if (r.HasNewItems)
                                {
                                    // New items on a known receipt go through the same matching
                                    // and allocation as a brand-new receipt.
                                    AssociateOrAllocateAndAdd(r);
                                    queued = true;
                                }

                                if (r.Dirty)
                                {
                                    // Item-level changes not already covered above. Items whose
                                    // TxnId was recorded by an allocation modify are skipped
                                    // inside QueueModifyExistingReceipt.
                                    QueueModifyExistingReceipt(r);
                                    queued = true;
                                }

                                if (!queued)
                                {
                                    // We're already where we want to be.
                                    if(r.RequestsPending<=0) 
                                        QbDataProvider.ClearReceiptDirty(r);
                                    ReportInfo(String.Format("Receipt #{0} is already current.", r.ReceiptNo), MessageLevel.Normal);
                                }
                            }
                            catch (SyncException e)
                            {
                                ReportError(String.Format("Processing receipt #{0}: {1}",r.ReceiptNo, e.Message));
                            }
                            catch (COMException exc)
                            {
                                var errorCode = (uint)exc.ErrorCode;
                                if (errorCode >= 0x80040400 && errorCode < 0x80040500)
                                {
                                    ReportError(String.Format("Processing receipt #{0}: {1}", r.ReceiptNo, exc.Message));
                                }

                                throw;
                            }
                        }
                    }
                }

                // Ensure all modifications were done
                ReportInfo("Waiting for all requests to finish....");
                // This second run carries every add and modify queued in the receipt loop. The
                // provider updates and dirty-flag clearing for those receipts are done by the
                // callbacks registered when each request was queued.
                Connection.ExecuteQueuedRequests();
                ReportInfo("Receipt sync has finished successfully.");
            }
            catch (AggregateException e)
            {
                // QBFC implementation *should* loop this normally, but let's be safe.
                if (e.InnerExceptions.Count > 1) throw; 

                // A lone TimeoutException is unwrapped and thrown on its own, so the caller sees
                // the TimeoutException type rather than the aggregate.
                if (e.InnerExceptions[0] is TimeoutException)
                {
                    ReportError("QuickBooks did not respond to one or more requests. Please try again. If you see errors during the next sync, please check your network connection.");
                    throw e.InnerExceptions[0]; // For retry logic
                }

                // isNetworkEx ends up false only when the inner exception is a
                // TaskCanceledException whose token did not have cancellation requested; only that
                // case is turned into a new TimeoutException. For example, an
                // HttpRequestException, or a TaskCanceledException with a cancelled token,
                // rethrows the original AggregateException.
                var isNetworkEx = e.InnerExceptions[0] is System.Net.Http.HttpRequestException;
                var tce = e.InnerExceptions[0] as System.Threading.Tasks.TaskCanceledException;
                if (tce == null || tce.CancellationToken.IsCancellationRequested) isNetworkEx = true;

                ReportError("QuickBooks did not respond to one or more requests. Please try again. If you see errors during the next sync, please check your network connection.");
                if (isNetworkEx) throw;
                throw new TimeoutException();
            }
            catch (System.Runtime.Remoting.RemotingException)
            {
                ReportError("The connection was interrupted during sync. Please try again.");
                throw;
            }
            catch (System.Net.Sockets.SocketException)
            {
                ReportError("The connection was interrupted during sync. Please try again. If you see errors during the next sync, please close and restart QuickBooks or the RDS Server.");
                throw;
            }
            catch (SyncException e)
            {
                // Receipt-level SyncExceptions are caught inside the loop, so only those raised
                // outside it end the run here, with false instead of an exception.
                ReportError(string.Format("An error occurred which prevents this process from continuing: {0}", e.Message));
                return false;
            }
            catch (Exception e)
            {
                // Anything else is logged with its message and rethrown unchanged.
                ReportError("An unexpected error occurred which may result in duplicate entries in QuickBooks. Please contact support for assistance. Error: " + e.Message);
                throw;
            }
            return true;
        }

        /// <summary>
        /// First links existing QuickBooks payments to receipt items. AllocateRemaining then
        /// returns allocations for whatever is still unmatched. Credits from those allocations are
        /// first poured into matched allocations that still have unused QbAmount, and whatever is
        /// left is queued as new QuickBooks payments. Every exception is wrapped in SyncException,
        /// so a COMException raised while this runs reaches DoSync as a SyncException.
        /// </summary>
        private void AssociateOrAllocateAndAdd(Receipt receipt)
        {
            try
            {
                var replaced = FindAndAssociateMatchingReceipts(receipt);
                var remainingAllocations = receipt.AllocateRemaining();
                if (remainingAllocations.Any())
                {
                    // For completeness:
                    foreach (var a in remainingAllocations)
                    {
                        ReportInfo("linking any orphaned invoices", MessageLevel.Debug);
                        var modifiedAllocations = new List<ReceiptAllocation>();
                        // Drains a's credits one at a time: each pass takes whichever credit is
                        // now first in the list.
                        var credit = a.Credits.FirstOrDefault();

                        while (credit != null)
                        {
                            // Picks the first allocation with a QbAmount whose credits do not yet
                            // cover it. RemainingAmount is QbAmount minus the sum of credit
                            // amounts, or minus 0 when there are no credits. For example, QbAmount
                            // 100 with credits of 60 leaves 40.
                            var alloc =
                                receipt.Allocations.Where(x => x.QbAmount.HasValue)
                                    .Select(
                                        x =>
                                            new { Alloc = x, RemainingAmount = x.QbAmount.Value - x.Credits.Select(c => c.Amount).DefaultIfEmpty(0).Sum() })
                                    .FirstOrDefault(x => x.RemainingAmount > 0);

                            // No matched allocation has room left, so the credits still on a stay
                            // there and are queued as a new payment further down.
                            if (alloc == null)
                                break;

                            // How much do we need to associate with the QB transaction?
                            var associateAmount = (credit.Amount > alloc.RemainingAmount) ? alloc.RemainingAmount : credit.Amount;

                            // A copy that carries only the associated portion, together with the
                            // original credit's customer and invoice fields. This lets one credit
                            // be split across several matched allocations.
                            alloc.Alloc.Credits.Add(new ReceiptCredit()
                            {
                                Amount = associateAmount,
                                Customer = credit.Customer,
                                InvoiceNo = credit.InvoiceNo,
                                InvoiceTxnId = credit.InvoiceTxnId,
                                IsIgnored = credit.IsIgnored,
                                QbInvoiceRefNumber = credit.QbInvoiceRefNumber,
                            });

                            // Each touched allocation is listed once, so it gets a single modify
                            // request below.
                            if (!modifiedAllocations.Contains(alloc.Alloc)) modifiedAllocations.Add(alloc.Alloc);

                            // Subtract amount
                            credit.Amount -= associateAmount;
                            // Removing a credit at zero is what moves the loop on to the next one.
                            // A partly used credit stays first until some allocation has room for
                            // it or none has.
                            if (credit.Amount == 0) a.Credits.Remove(credit);

                            // Next credit
                            credit = a.Credits.FirstOrDefault();
                        }

                        // Consolidate all credits in nearby allocations that are against the same invoice
                        foreach (var alloc in modifiedAllocations)
                        {
                            // Groups credits by InvoiceTxnId and keeps only groups of two or more.
                            // ToList fixes the groups before alloc.Credits is changed. For
                            // example, credits of 20 and 15 against the same invoice become one
                            // credit of 35. This also keeps the SingleOrDefault lookups by
                            // InvoiceTxnId in the callbacks from seeing duplicates.
                            foreach (var invoiceCredits in (from x in alloc.Credits
                                                            group x by x.InvoiceTxnId into x
                                                            where x.Skip(1).Any()
                                                            select x).ToList())
                            {
                                // Add one credit with the sum total of the group
                                invoiceCredits.First().Amount = invoiceCredits.Sum(x => x.Amount);

                                // Remove others
                                foreach (var invoiceCreditRemove in invoiceCredits.Skip(1).ToList()) alloc.Credits.Remove(invoiceCreditRemove);
                            }

                            ReportInfo("Linking receipt (or portion thereof) with invoice(s).", MessageLevel.Normal);
                            // modifyAmounts is true because the applied amounts on this allocation
                            // have just changed.
                            QueueModifyExistingReceiptAllocation(receipt, alloc, true);
                        }

                    }

                    // Now any remaining ones that aren't in an existing QuickBooks receipt, are added.
                    foreach (var a in remainingAllocations.Where(x => x.Credits.Any()))
                    {
                        ReportInfo("Receipt (or portion thereof) will be added to QuickBooks.", MessageLevel.Normal);
                        QueueAddReceiptAllocation(receipt, a);
                    }
                }
                else if (replaced)
                {
                    // Nothing is left to add, but at least one item was linked to an existing
                    // payment. The dirty flag is cleared here unless requests are still counted.
                    if (receipt.RequestsPending <= 0)
                        QbDataProvider.ClearReceiptDirty(receipt);
                }
                
            }
            catch (Exception e)
            {
                // The original exception is kept as the inner exception.
                throw new SyncException(string.Format("Error while processing receipt: {0}", e.Message), e);
            }
        }
        public event EventHandler<ReceiptSelectionNeededEventArgs> ReceiptSelectionNeeded;
        protected virtual void OnReceiptSelectionNeeded(ReceiptSelectionNeededEventArgs e)
        {
            // The delegate is copied to a local before the null check, so the invoked handler is
            // the one that was checked.
            var handler = ReceiptSelectionNeeded;
            if (handler != null) handler(this, e);
        }


        //  if the receipts can match, we can assume that we have found the correct txn from quickbooks.
        private bool FindAndAssociateMatchingReceipts(Receipt receipt)
        {

            // Asks the connection for candidate QuickBooks allocations and groups them by
            // ReceiptItem. An item is matched automatically only when exactly one unused candidate
            // remains, the receipt has no ignored credits, and the candidate's reference number is
            // empty or equal to the receipt number; otherwise the user is asked. Chosen
            // allocations are added to the receipt and stored, with their invoice links, in the
            // provider. Returns true if at least one item was linked.
            ReportInfo("Finding matching receipts for customer(s).", MessageLevel.Debug);
            // Get potential receipts
            var potentialPayments = Connection.GetMatchingReceiptAllocations(receipt, QbDataProvider.IsReceiptTxnIdInUse, this).ToList();

            var foundMatch = false;
            // 'allocation' is a grouping of all payments for the one ReceiptItem. Credits are inside.
            foreach (var allocation in potentialPayments.GroupBy(a => a.ReceiptItem).Where(allocation => allocation.Any()))
            {
                ReceiptItem item = allocation.Key;
                ReportInfo(string.Format("{0} allocations found for receipt-item {1}", allocation.Count(), item.ReceiptItemNo), MessageLevel.Debug);

                // Ensure the match is not already associated within Stars (otherwise we might match a payment that is destined to be modified!)
                ReceiptAllocation allocations;
                {
                    // Drops candidates whose TxnId is already linked to a Stars record, so a
                    // payment already tied to another receipt cannot be matched again.
                    var allocationsUnsynced = allocation.Where(x => !QbDataProvider.IsReceiptTxnIdInUse(x.TxnId)).ToList();
                    ReportInfo(string.Format("{0} allocations not yet associated", allocationsUnsynced.Count()), MessageLevel.Debug);
                    var skip = allocationsUnsynced.Skip(1);
                    // The user is asked when more than one unused candidate is left, or when the
                    // receipt has ignored credits. The reason passed along tells which of the two
                    // triggered the prompt.
                    if (skip.Any() || receipt.HasIgnoredCredits)
                    {
                        var a = new ReceiptSelectionNeededEventArgs(
                            allocationsUnsynced.ToList().AsReadOnly(),
                            receipt.ReceiptDate,
                            receipt.ReceiptNo, receipt.HasIgnoredCredits ? SelectionNeededReason.RelatedTransactionIgnored : SelectionNeededReason.MultipleMatches
                        );
                        OnReceiptSelectionNeeded(a);
                        switch (
                            a.UserResult)
                        {
                            case QbReceiptMatchDialogResult.Ignore:
                                // The item is marked ignored and RequestsPending is raised without
                                // any request being queued, so the callbacks' decrements leave the
                                // count above zero and do not clear the receipt's dirty flag.
                                // continue moves on to the next item without linking anything.
                                item.Ignore = true;
                                receipt.RequestsPending++;
                                ReportInfo("Receipt payment ignored by user.",MessageLevel.Verbose);
                                continue;
                            case QbReceiptMatchDialogResult.New:
                                allocations = null; // Used as indicator of no match
                                ReportInfo("Receipt will be added to QuickBooks at user's request.", MessageLevel.Verbose);
                                break;
                            case QbReceiptMatchDialogResult.Match:
                                // The user's chosen candidate replaces the automatic choice and
                                // goes through the same linking steps below.
                                allocations = a.SelectedAllocation;
                                ReportInfo("Receipt payment matched by user. Syncing data.", MessageLevel.Verbose);
                                break;
                            default:
                                throw new InvalidOperationException("Unsupported result");
                        }

                    }
                    else if (allocationsUnsynced.First().QbRefNumber != null && allocationsUnsynced.First().QbRefNumber != receipt.ReceiptNo.ToString(System.Globalization.CultureInfo.InvariantCulture))
                    {
                        // Reached with exactly one unused candidate whose QbRefNumber is set but
                        // differs from the receipt number formatted with the invariant culture.
                        // For example, receipt 1045 against reference "1044" prompts the user,
                        // while a null reference matches automatically.
                        ReportInfo("Possible match found but receipt number does not match. Prompting user", MessageLevel.Normal);

                        // Sanity check. Should ask for a decision.(dialog)
                        var a = new ReceiptSelectionNeededEventArgs(
                            allocationsUnsynced.ToList().AsReadOnly(),
                            receipt.ReceiptDate,
                            receipt.ReceiptNo,
                            SelectionNeededReason.TransactionNumberMismatch
                        );
                        OnReceiptSelectionNeeded(a);
                        switch (a.UserResult)
                        {
                            case QbReceiptMatchDialogResult.Ignore:
                                item.Ignore = true;
                                // Same effect as the Ignore choice above: the count is raised
                                // without a request, and the item is skipped.
                                receipt.RequestsPending++;
                                ReportInfo("Receipt payment ignored by user.", MessageLevel.Verbose);
                                continue;
                            case QbReceiptMatchDialogResult.New:
                                allocations = null; // Used as indicator of no match
                                ReportInfo("Receipt will be added to QuickBooks at user's request.", MessageLevel.Verbose);
                                break;
                            case QbReceiptMatchDialogResult.Match:
                                allocations = a.SelectedAllocation;
                                ReportInfo("Receipt payment matched by user (number didn't match). Syncing data.", MessageLevel.Verbose);
                                break;
                            default:
                                throw new InvalidOperationException("Unsupported result");
                        }

                    }

                    else
                    {
                        // Exactly one unused candidate with an agreeing or empty reference number,
                        // so it is taken without asking.
                        allocations = allocationsUnsynced.Single();
                        ReportInfo("Matching receipt found in QuickBooks! Syncing data.", MessageLevel.Verbose);
                    }
                    
                }
                
                if (allocations == null) // User defined it as a new Receipt
                    continue;
                // Adding it to receipt.Allocations is what lets the credit pouring in
                // AssociateOrAllocateAndAdd find its QbAmount.
                receipt.Allocations.Add(allocations);
                ReportInfo(string.Format("Allocation found receipt item no {0} allocated to {1}",allocations.ReceiptItem.ReceiptItemNo,string.Join(",",(allocations.Credits.Select(x=>string.Format("invoice {0} txnID {3} amount {1} is ignored {2}",x.InvoiceNo,x.Amount,x.IsIgnored,x.InvoiceTxnId )).ToArray()))), MessageLevel.Debug);
                QbDataProvider.AddReceipt(allocations, receipt);

                if (allocations.Credits != null)
                    foreach (var credit in allocations.Credits)
                    {
                        // Copies the invoice number from the receipt's own credit with the same
                        // InvoiceTxnId. First throws if the receipt holds no such credit.
                        credit.InvoiceNo = receipt.Credits.First(x => x.InvoiceTxnId == credit.InvoiceTxnId).InvoiceNo;
                        QbDataProvider.AddReceiptInvoice(allocations, credit);
                    }



                // Set only for items that were actually linked; Ignore and New choices leave it
                // unchanged.
                foundMatch = true;
            }

            if (!foundMatch)
            {
                ReportInfo("No match found in QuickBooks.", MessageLevel.Debug);
            }

            return foundMatch;
        }

        private QbReceivePayment GetExistingQbReceipt(string txnId)
        {
            // A null result from the connection is treated by callers as a transaction that no
            // longer exists in QuickBooks.
            ReportInfo(string.Format("Finding matching existing receipt with ID {0}.", txnId), MessageLevel.Debug);
            return Connection.GetExistingReceiptByTxnId(txnId);
        }

        private void QueueDeleteReceipt(DeletedReceipt receipt)
        {
            // If QuickBooks no longer has the payment, the local record is removed at once and no
            // request is queued. Otherwise the local record is removed only in the success
            // callback, and on error only a message is logged.
            var existingReceipt = GetExistingQbReceipt(receipt.TxnId);
            if (existingReceipt == null)
            {
                // Already deleted
                QbDataProvider.DeleteReceipt(receipt);
                ReportInfo(String.Format("Deleted receipt #{0} (ID {1}) was already deleted from QuickBooks.", receipt.ReceiptNo, receipt.TxnId), MessageLevel.Debug);
                return;
            }

            Connection.QueueDelete(
                new QbTransactionInfo { TransactionType = TransactionType.ReceivePayment, TxnId = receipt.TxnId },
                response =>
                {
                    QbDataProvider.DeleteReceipt(receipt);
                    ReportInfo(String.Format("Receipt #{0} deleted successfully", receipt.ReceiptNo), MessageLevel.Normal);
                },
                error => ReportError(String.Format("Delete receipt #{0} for {1} (ID {2}): {3}", receipt.ReceiptNo, receipt.CustomerName, receipt.TxnId, error.Message))
                );
        }

        private void QueueModifyExistingReceiptItem(Receipt receipt, ReceiptItem item)
        {
            // If the payment is gone from QuickBooks, its local record is dropped and its TxnId
            // cleared, and the whole receipt goes back through matching and allocation instead of
            // being modified.
            var existingReceipt = GetExistingQbReceipt(item.TxnId);
            if (existingReceipt == null)
            {
                // Whoops, this doesn't exist any more, just remove it (it may have been deleted)
                QbDataProvider.DeleteReceipt(item);
                item.TxnId = null; // Remove ID to force add
                ReportWarning(string.Format("Receipt #{0} is no longer present in QuickBooks. Re-adding.", receipt.ReceiptNo));
                AssociateOrAllocateAndAdd(receipt);
                return;
            }

            // A differing edit sequence means QuickBooks changed the payment after the last sync.
            // Copying the current sequence onto the item makes the queued modify carry the latest
            // sequence, so the Stars data replaces what QuickBooks holds, as the warning says.
            if (existingReceipt.EditSequence != item.EditSequence)
            {
                ReportWarning(string.Format("Receipt #{0} was modified in both Stars and QuickBooks. Using Stars version.", receipt.ReceiptNo));
                item.EditSequence = existingReceipt.EditSequence;
            }

            Connection.QueueModifyReceipt(
                  receipt,
                  item,
                  sequence =>
                  {
                      ReportInfo(String.Format("Modify request processed ok for receipt {0} with {1} requests pending.", receipt.ReceiptNo, receipt.RequestsPending), MessageLevel.Debug);
                      // The sequence returned by QuickBooks is stored so that the next modify
                      // starts from it.
                      item.EditSequence = sequence;
                      QbDataProvider.UpdateReceipt(receipt, item);
                      // Pre-decrement pairs with the increment made just after queueing; at zero
                      // or below, every request counted for the receipt has been handled.
                      if (--receipt.RequestsPending <= 0)
                          QbDataProvider.ClearReceiptDirty(receipt);

                      ReportInfo(String.Format("Receipt #{0} modified successfully", receipt.ReceiptNo), MessageLevel.Normal);
                  },
                  err =>
                  {
                      var errMsg = String.Format("Update receipt #{0}: {1}", receipt.ReceiptNo, err.Message);
                      // Known QuickBooks error types get a hint appended to the message; any other
                      // error is reported with its message only.
                      if (err.ErrorType == QuickbooksErrorType.AlreadyReceiptted) errMsg += " Make sure the item hasn't already been paid by another receipt.";
                      else if (err.ErrorType == QuickbooksErrorType.RetainedPayment) errMsg += " Make sure the invoice hasn't already been credited or paid manually.";
                      
                      ReportError(errMsg);
                  }
              );

            // Counted after queueing, so the matching decrement comes from the success callback.
            // The error callback does not decrement, so a failed request keeps the receipt dirty.
            receipt.RequestsPending++;
            if (!_queuedModifyTxnIds.Contains(item.TxnId)) _queuedModifyTxnIds.Add(item.TxnId);
        }

        /// <summary>
        /// modifyAmounts chooses between a full allocation modify, which rewrites applied amounts
        /// and rebuilds the stored record and invoice links, and a modify of the receipt item
        /// alone.
        /// </summary>
        private void QueueModifyExistingReceiptAllocation(Receipt receipt, ReceiptAllocation alloc, bool modifyAmounts)
        {
            var existingReceipt = GetExistingQbReceipt(alloc.TxnId);
            if (existingReceipt == null)
            {
                // Whoops, this doesn't exist any more, just remove it
                QbDataProvider.DeleteReceipt(alloc);
                alloc.TxnId = null; // Remove ID to force add
                // The add path does its own RequestsPending increment, and this method returns
                // before reaching its own increment, so the receipt is counted once.
                QueueAddReceiptAllocation(receipt, alloc);
                ReportWarning(string.Format("Receipt #{0} is no longer present in QuickBooks. Re-adding.", receipt.ReceiptNo));
                return;
            }

            // Is out of sync?
            if (existingReceipt.EditSequence != alloc.EditSequence)
            {
                ReportWarning(string.Format("Receipt #{0} was modified in both Stars and QuickBooks. Using Stars version.", receipt.ReceiptNo));
                alloc.EditSequence = existingReceipt.EditSequence;
            }

            if (modifyAmounts)
            {
                Connection.QueueModifyReceiptAllocation(
                   receipt, 
                   alloc,
                   result =>
                   {
                       ReportInfo(String.Format("Modify request processed ok for receipt {0} with {1} requests pending.", receipt.ReceiptNo, receipt.RequestsPending), MessageLevel.Debug);
                       alloc.EditSequence = result.EditSequence;
                       // The stored allocation is deleted and added again so that it reflects the
                       // new edit sequence and credits. Invoice links are then re-added for each
                       // applied transaction that matches a credit by InvoiceTxnId.
                       QbDataProvider.DeleteReceipt(alloc);
                       QbDataProvider.AddReceipt(alloc, receipt);

                       if (result.AppliedToTxns != null) foreach (var appliedToTxn in result.AppliedToTxns)
                           {
                               // SingleOrDefault throws if two credits share an InvoiceTxnId;
                               // applied transactions with no matching credit are skipped.
                               var foundAlloc = alloc.Credits.SingleOrDefault(x => x.InvoiceTxnId == appliedToTxn.TxnId);
                               if (foundAlloc != null) QbDataProvider.AddReceiptInvoice(alloc, foundAlloc);
                           }

                       if (--receipt.RequestsPending <= 0)
                           QbDataProvider.ClearReceiptDirty(receipt);

                       ReportInfo(String.Format("Receipt #{0} modified successfully", receipt.ReceiptNo), MessageLevel.Normal);
                   },
                   err =>
                   {
                       var errMsg = String.Format("Update receipt #{0}: {1}", receipt.ReceiptNo, err.Message);
                      if (err.ErrorType == QuickbooksErrorType.AlreadyReceiptted) errMsg += " Make sure the item hasn't already been paid by another receipt.";
                      else if (err.ErrorType == QuickbooksErrorType.RetainedPayment) errMsg += " Make sure the invoice hasn't already been credited or paid manually.";
                      
                      ReportError(errMsg);
                   }
               );
            }
            else
            {
                // Item-only modify, used for allocations whose amounts did not change. Only the
                // receipt item's sequence and stored record are updated.
                Connection.QueueModifyReceipt(
                    receipt,
                    alloc.ReceiptItem,
                    sequence =>
                    {
                        ReportInfo(String.Format("Modify request processed ok for receipt {0} with {1} requests pending.", receipt.ReceiptNo, receipt.RequestsPending), MessageLevel.Debug);
                        alloc.ReceiptItem.EditSequence = sequence;
                        QbDataProvider.UpdateReceipt(receipt, alloc.ReceiptItem);
                        if (--receipt.RequestsPending <= 0)
                            QbDataProvider.ClearReceiptDirty(receipt);

                        ReportInfo(String.Format("Receipt #{0} modified successfully", receipt.ReceiptNo), MessageLevel.Normal);
                    },
                    err =>
                    {
                        var errMsg = String.Format("Update receipt #{0}: {1}", receipt.ReceiptNo, err.Message);
                      if (err.ErrorType == QuickbooksErrorType.AlreadyReceiptted) errMsg += " Make sure the item hasn't already been paid by another receipt.";
                      else if (err.ErrorType == QuickbooksErrorType.RetainedPayment) errMsg += " Make sure the invoice hasn't already been credited or paid manually.";
                      ReportError(errMsg);
                    }
                );
            }

            ReportInfo(String.Format("Modify request added. Amounts will {0} modified.", (modifyAmounts) ? "be" : "not be"), MessageLevel.Debug);
            receipt.RequestsPending++;
            // Keyed by the receipt item's TxnId, the same key QueueModifyExistingReceipt checks,
            // not by the allocation's TxnId.
            if (!_queuedModifyTxnIds.Contains(alloc.ReceiptItem.TxnId)) _queuedModifyTxnIds.Add(alloc.ReceiptItem.TxnId);
        }

        private void QueueAddReceiptAllocation(Receipt receipt, ReceiptAllocation alloc)
        {
            // The QuickBooks payment goes to the customer on the receipt's first credit, so the
            // receipt must have at least one credit. Credits for other customers, compared by
            // FullName, only produce a warning.
            var customer = receipt.Credits.First().Customer;
            if (receipt.Credits.Skip(1).Any(c => c.Customer.FullName != customer.FullName)) // There is more than one customer, awesome.
                ReportWarning(String.Format("Receipt #{0} contains credits to multiple customers. Assigning receipt to {1}", receipt.ReceiptNo, customer.FullName));

            // Ensure customer exists
            if (Connection.AddIfNotExists(customer)) ReportInfo(string.Format("Customer {0} added successfully.", customer.FullName), MessageLevel.Verbose);

            // The customer is created before this check, even when nothing is added. Returning
            // here skips the RequestsPending increment, so an empty allocation is never counted.
            if (!alloc.Credits.Any())
            {
                ReportWarning(String.Format("Receipt #{0} ({1}) has nothing left to receipt against. Skipping. Possible overpayment with nothing due?", receipt.ReceiptNo, alloc.ReceiptItem.PayType.GetDescription()));
                return;
            }

            // Ignored credits are still sent with the allocation; the warning asks the user to
            // apply them by hand.
            if (alloc.Credits.Any(x => x.IsIgnored)) ReportWarning(String.Format("Receipt #{0} is credited against invoices you have decided to not sync. You must manually apply this receipt to those invoices.", receipt.ReceiptNo));

            Connection.QueueAddReceiptAllocation(
                   receipt,
                   alloc,
                   customer.FullName,
                   result =>
                   {
                       ReportInfo(String.Format("matched receipt {0} with allocationTxnID as {1} which {2} ignored credits", receipt.ReceiptNo, result.TxnId, (alloc.HasIgnoredCredits) ? "has" : "doesn't have"), MessageLevel.Debug);
                       ReportInfo(string.Format("response's TxnId is {0}", result.TxnId), MessageLevel.Debug);
                       // The new TxnId and sequence are set before AddReceipt, so the stored
                       // record points at the transaction QuickBooks just created.
                       alloc.TxnId = result.TxnId;
                       
                       alloc.EditSequence = result.EditSequence;
                       QbDataProvider.AddReceipt(alloc, receipt);

                       // Only applied transactions that match one of the allocation's credits by
                       // InvoiceTxnId become stored invoice links.
                       if (result.AppliedToTxns != null) foreach (var appliedToTxn in result.AppliedToTxns)
                           {
                               var foundAlloc = alloc.Credits.SingleOrDefault(x => x.InvoiceTxnId == appliedToTxn.TxnId);
                               if (foundAlloc != null) QbDataProvider.AddReceiptInvoice(alloc, foundAlloc);
                           }

                       if (--receipt.RequestsPending <= 0)
                           QbDataProvider.ClearReceiptDirty(receipt);

                       ReportInfo(String.Format("Receipt #{0} (or portion) added successfully", receipt.ReceiptNo), MessageLevel.Normal);
                   },
                   err =>
                   {
                      var errMsg = String.Format("Add receipt #{0}: {1}", receipt.ReceiptNo, err.Message);
                      // For an add, the AlreadyReceiptted hint also suggests checking the amount
                      // and payment method, since a matching existing transaction may have been
                      // missed.
                      if (err.ErrorType == QuickbooksErrorType.AlreadyReceiptted) errMsg += " Make sure the item hasn't already been paid by another receipt. If Stars should have matched an existing QuickBooks transaction, check the amount and payment method.";
                      else if (err.ErrorType == QuickbooksErrorType.RetainedPayment) errMsg += " Make sure the invoice hasn't already been credited or paid manually.";
                      ReportError(errMsg);
                    }
               );

            
            // Decremented by the success callback above; at zero or below, that callback clears
            // the receipt's dirty flag.
            receipt.RequestsPending++;
        }

       
        private void QueueModifyExistingReceipt(Receipt receipt)
        {
            // A receipt with a null Items list gets no modify requests.
            if (receipt.Items == null)
                return;

            // Items already modified through an allocation in this instance are skipped, so each
            // item TxnId gets at most one item modify from here.
            foreach (var i in receipt.Items.Where(i => !_queuedModifyTxnIds.Contains(i.TxnId)))
            {
                QueueModifyExistingReceiptItem(receipt, i);
            }
        }
    }
}
