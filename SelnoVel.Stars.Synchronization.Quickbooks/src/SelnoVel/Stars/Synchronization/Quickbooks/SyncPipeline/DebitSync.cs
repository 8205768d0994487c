/*
 * Pushes debits kept in Stars into QuickBooks and keeps each one linked to the QuickBooks
 * transaction that stands for it. Those debits are vendor payments, refunds to students or agents,
 * and transfers. DoSync first queues deletes for debits removed in Stars and waits for them. It
 * then walks the dirty debits: one without a TxnId is matched against existing QuickBooks
 * transactions and added only when no match turns up, while one with a TxnId is modified in place,
 * or matched or re-added if it has vanished. Most writes are queued on the shared
 * QuickbooksConnection with success and error callbacks, and those callbacks save the returned
 * TxnId, EditSequence and line ids through IQbDataProvider. Vendor payments become checks or bill
 * payment checks, refunds become a credit memo plus a refund check kept in CheckTxnId, and
 * transfers become credit memos applied to invoices.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Net.Http;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Runtime.Remoting;
using System.Threading.Tasks;

using SelnoVel.Stars.Synchronization.Quickbooks.Desktop;
using SelnoVel.Stars.Synchronization.Quickbooks.Models;
using SelnoVel.Stars.Synchronization.Quickbooks.Ux;

namespace SelnoVel.Stars.Synchronization.Quickbooks.SyncPipeline
{
    internal class DebitSync : SyncProcessBase
    {
        /// <summary>
        /// Holds DefaultCheckAccountName, which GetCheckAccountName reads and, when it is empty,
        /// fills from the user's choice and saves.
        /// </summary>
        private readonly IConfiguration _configuration;

        public DebitSync(QuickbooksConnection connection, IQbDataProvider qbDataProvider, ISyncLog syncLog, IConfiguration configuration) : base(connection, qbDataProvider, syncLog)
        {
            _configuration = configuration;
        }

        /// <summary>
        /// Returns true when the run finishes or finds nothing to do, and false only when a
        /// SyncException reaches the outer handler; every other exception caught at this level is
        /// reported and rethrown. A SyncException raised while matching or queuing a single debit
        /// is caught inside the loop and reported, and the loop then moves on to the next debit.
        /// </summary>
        public override bool DoSync()
        {
            try
            {
                ReportInfo("Ensuring required items exist in QuickBooks.", MessageLevel.Normal);

                ReportInfo("Ensuring accounts exist.", MessageLevel.Detailed);
                // The message is logged only when AddIfNotExists reports that it actually created
                // the account, so a normal run stays quiet about an account that already exists.
                if (Connection.AddIfNotExists(Account.AccountsReceivable, true))
                    ReportInfo($"Account {Account.AccountsReceivable} was added successfully.", MessageLevel.Normal);


                ReportInfo("Cataloging debits.", MessageLevel.Normal);

                // Both lists are materialized with ToList, so the Any checks and the loops below
                // enumerate the provider's sequences only once.
                List<Debit> debits = QbDataProvider.GetDirtyDebits().ToList();
                List<DeletedDebitInfo> deletedDebits = QbDataProvider.GetDeletedDebitTxnIds().ToList();
                // With nothing deleted and nothing dirty, the method returns true without calling
                // ExecuteQueuedRequests at all.
                if (!deletedDebits.Any() && !debits.Any())
                {
                    ReportInfo("No new or changed debits were found.", MessageLevel.Normal);
                    return true;
                }

                // Deletes are queued and waited on before any add or modify is queued, so the
                // ExecuteQueuedRequests call after the main loop carries only the changes made in
                // that loop.
                if (deletedDebits.Any())
                {
                    ReportInfo("Processing deleted debits.", MessageLevel.Normal);

                    foreach (DeletedDebitInfo debit in deletedDebits)
                    {
                        QueueDeleteDebit(debit);
                    }

                    ReportInfo("Waiting for all requests to finish....", MessageLevel.Normal);
                    Connection.ExecuteQueuedRequests();
                }

                if (debits.Any())
                {
                    ReportInfo("Processing new and changed debits. This may take a while.", MessageLevel.Normal);
                    // Each debit is matched, added or modified in turn. Matching lookups and
                    // AddIfNotExists return their results during the loop, while queued requests
                    // are waited on by the ExecuteQueuedRequests call after it.
                    foreach (Debit debit in debits)
                    {
                        // First throws InvalidOperationException for a debit with no items; that
                        // is not a SyncException, so it lands in the outer catch-all and ends the
                        // whole sync.
                        DebitItem firstItem = debit.DebitItems.First();
                        // This switch only logs and filters; the real dispatch by type happens
                        // later in FindAndAssociateMatchingDebit, QueueAddDebit and
                        // QueueModifyExistingDebit. A type not listed here throws
                        // NotSupportedException, which the outer catch-all reports and rethrows.
                        switch (debit.TransactionType)
                        {
                            case DebitTransactionType.AgentCommissionPayment:
                            case DebitTransactionType.AccommodationPlacementPayment:
                            case DebitTransactionType.HealthInsurancePayment:
                            case DebitTransactionType.AirportTransferPayment:
                            case DebitTransactionType.Accommodation:
                                string vendorFullName = debit.Vendor.FullName;
                                if (string.IsNullOrEmpty(vendorFullName))
                                {
                                    ReportWarning(
                                        $"Processing {debit.TransactionType.GetDescription()} debit {(debit.ScheduleNo == null ? $" #{debit.DebitNo}" : $"for schedule #{debit.ScheduleNo}")}: Vendor not specified. Skipping.");
                                    // A vendor debit with no vendor name is skipped entirely, so
                                    // it stays dirty and comes back on the next sync. The fallback
                                    // in QueueAddVendorCheck is therefore reached only for a
                                    // Accommodation debit that has been turned into a check.
                                    continue;
                                }

                                ReportInfo($"Processing {debit.TransactionType.GetDescription()} debit to {vendorFullName}", MessageLevel.Detailed);
                                break;
                            // Refunds and transfers are named by the first item's Customer, so
                            // these types need a Customer on their first item just to be logged.
                            case DebitTransactionType.RefundToStudent:
                            case DebitTransactionType.RefundToAgent:
                                ReportInfo($"Processing {debit.TransactionType.GetDescription()} debit for {firstItem.Customer.FullName}", MessageLevel.Detailed);
                                break;
                            case DebitTransactionType.Transfer:
                                ReportInfo($"Processing transfer for {firstItem.Customer.FullName}", MessageLevel.Detailed);
                                break;
                            default:
                                throw new NotSupportedException("Unknown debit type");
                        }

                        ReportInfo($"Debit has {debit.DebitItems.Count} items.", MessageLevel.Verbose);

                        // Only a null TxnId counts as new here; an empty string takes the modify
                        // branch.
                        if (debit.TxnId == null)
                        {
                            // This is a new debit. 
                            ReportInfo("This is a new debit.", MessageLevel.Detailed);

                            // A debit with any item that lacks a code is reported and left
                            // untouched: nothing is matched, queued or cleared for it.
                            if (debit.DebitItems.Any(x => string.IsNullOrEmpty(x.Item.Code)))
                            {
                                ReportError($"Processing debit #{debit.DebitNo}: Item has no code.");
                            }
                            else
                            {
                                try
                                {
                                    // SyncExceptions from matching or queuing affect only this
                                    // debit; the loop continues with the next one.
                                    AssociateOrAdd(debit);
                                }
                                catch (SyncException ex)
                                {
                                    ReportError($"Processing debit #{debit.DebitNo}: {ex.Message}");
                                }
                                catch (COMException ex)
                                {
                                    // ErrorCode is a signed HRESULT, and casting it to uint lets
                                    // the hex bounds compare directly. Codes from 0x80040300 up to
                                    // 0x800403FF get a per-debit message first, but every
                                    // COMException is rethrown, which stops the loop and reaches
                                    // the outer catch-all.
                                    uint code = (uint) ex.ErrorCode;
                                    if (code >= 0x80040300 && code < 0x80040400)
                                    {
                                        // This is a QBSDK error, bubble it up.
                                        ReportError($"Processing debit #{debit.DebitNo}: {ex.Message}");
                                    }

                                    throw;
                                }
                            }
                        }
                        else
                        {
                            // Existing debit.
                            ReportInfo("This is an updated debit.", MessageLevel.Detailed);
                            try
                            {
                                // Modify paths can fall back to AssociateOrAdd when the QuickBooks
                                // transaction has gone, so the same exceptions as for new debits
                                // can come from here.
                                QueueModifyExistingDebit(debit);
                            }
                            catch (SyncException ex)
                            {
                                ReportError($"Processing debit #{debit.DebitNo}: {ex.Message}");
                            }
                            catch (COMException ex)
                            {
                                // Handled the same way as for new debits: the range test only
                                // decides whether a per-debit message is written before the
                                // rethrow.
                                uint code = (uint)ex.ErrorCode;
                                if (code >= 0x80040300 && code < 0x80040400)
                                {
                                    // This is a QBSDK error, bubble it up.
                                    ReportError($"Processing debit #{debit.DebitNo}: {ex.Message}");
                                }

                                throw;
                            }
                        }
                    }
                }

                ReportInfo("Waiting for all requests to finish....", MessageLevel.Normal);
                // Callbacks on the queued requests save TxnIds, edit sequences and dirty flags as
                // those requests complete, and the success message is logged only after this call
                // returns.
                Connection.ExecuteQueuedRequests();

                ReportInfo("Debit sync has finished successfully.", MessageLevel.Normal);
                return true;
            }
            catch (AggregateException ex)
            {
                // With more than one inner exception the aggregate is rethrown without a report;
                // the tests below only look at a sole inner exception.
                if (ex.InnerExceptions.Count > 1) throw;
                // A lone TimeoutException is reported and thrown unwrapped, so callers see the
                // TimeoutException rather than the AggregateException.
                if (ex.InnerExceptions[0] is TimeoutException)
                {
                    // We're getting some timeouts even though work still gets done.
                    ReportError("QuickBooks did not respond to one or more requests. Please try again. If you see errors during the next sync, please check your network connection.");
                    throw ex.InnerExceptions[0];
                }

                // isNetException is false only for a lone TaskCanceledException whose own token
                // was not cancelled. For example, a TaskCanceledException with
                // IsCancellationRequested false is replaced by a new TimeoutException, while one
                // with it true, or an HttpRequestException, rethrows the original aggregate.
                bool isNetException =
                    ex.InnerExceptions[0] is HttpRequestException ||
                    !(ex.InnerExceptions[0] is TaskCanceledException canceledException) || canceledException.CancellationToken.IsCancellationRequested;
                                // mask canceled exceptions to reduce confusion.
                ReportError("QuickBooks did not respond to one or more requests. Please try again. If you see errors during the next sync, please check your network connection.");
                if (isNetException) throw;
                throw new TimeoutException();
            }
            catch (RemotingException)
            {
                // This happens if the QBXMLRP times out or is interrupted.
                ReportError("The connection was interrupted during sync. Please try again.");
                throw;
            }
            catch (SocketException)
            {
                // This happens if the QBXMLRP times out or is interrupted.
                ReportError("The connection was interrupted during sync. Please try again. If you see errors during the next sync, please close and restart QuickBooks or the RDS Server.");
                throw;
            }
            catch (SyncException ex)
            {
                // A SyncException that gets past the per-debit handlers ends the run with false
                // instead of an exception, after a report.
                ReportError($"An error occurred which prevents this process from continuing: {ex.Message}");
                return false;
            }
            catch (Exception ex)
            {
                // Everything else, including COMExceptions rethrown from the loop and
                // ArgumentExceptions from the matching helpers, is reported with a duplicate-entry
                // warning and rethrown.
                ReportError($"An unexpected error occurred which may result in duplicate entries in QuickBooks. Please contact support for assistance. Error: {ex.Message}");
                throw;
            }
        }

        /// <summary>
        /// Matching always comes before adding, so an existing QuickBooks transaction gets linked
        /// instead of a second one being queued. FindAndAssociateMatchingDebit throws
        /// ArgumentException on a debit that already has a TxnId, so the modify paths clear TxnId
        /// before they call this.
        /// </summary>
        private void AssociateOrAdd(Debit debit)
        {
            if (!FindAndAssociateMatchingDebit(debit))
            {
                QueueAddDebit(debit);
            }
        }

        /// <summary>
        /// Raised by GetCheckAccountName when no default bank account is configured; a handler is
        /// expected to set Account on the event args, and that account's Name is then stored and
        /// saved.
        /// </summary>
        public event EventHandler<AccountSelectionNeededEventArgs> AccountSelectionNeeded;

        protected virtual void OnAccountSelectionNeeded(AccountSelectionNeededEventArgs e)
        {
            // The handler is copied to a local before the null test, so an unsubscribe between the
            // test and the call cannot lead to invoking null.
            EventHandler<AccountSelectionNeededEventArgs> handler = AccountSelectionNeeded;
            if (handler != null) handler(this, e);
        }


        /// <summary>
        /// Returns the bank account used for checks and bill payment checks, prompting only when
        /// the configuration has none. The choice is written to the configuration and saved, so
        /// later calls read it without raising the event. The accounts offered are those QuickBooks
        /// returns for AccountType.Bank.
        /// </summary>
        private string GetCheckAccountName()
        {
            if (string.IsNullOrEmpty(_configuration.DefaultCheckAccountName))
            {
                // The bank accounts are fetched from QuickBooks only on this prompting path, not
                // on every call.
                AccountSelectionNeededEventArgs args = new AccountSelectionNeededEventArgs(
                    "Select the bank account to be used for refunds and payments.",
                    new ReadOnlyCollection<QbAccount>(Connection.GetAccounts(AccountType.Bank)));

                OnAccountSelectionNeeded(args);
                _configuration.DefaultCheckAccountName = args.Account.Name;
                _configuration.Save();
            }

            return _configuration.DefaultCheckAccountName;
        }

        /// <summary>
        /// Confirms that the transaction still exists before queuing a delete. A transaction that
        /// QuickBooks no longer has is cleared from the deleted list at once, without any request.
        /// </summary>
        private void QueueDeleteDebit(DeletedDebitInfo info)
        {
            QbTransactionInfo txn;
            // IsCheck decides which lookup is used; anything that is not a check is looked up as a
            // credit memo. The object found is only tested for null and then replaced by a minimal
            // QbTransactionInfo with the type and TxnId.
            if (info.IsCheck)
            {
                QbCheck check = Connection.GetExistingCheck(info.TxnId, false);
                if (check == null)
                {
                    txn = null;
                }
                else
                {
                    txn = new QbTransactionInfo { TransactionType = TransactionType.Check, TxnId = info.TxnId };
                }
            }
            else
            {
                QbCreditMemo memo = Connection.GetCreditMemoByTxnId(info.TxnId);
                if (memo == null)
                {
                    txn = null;
                }
                else
                {
                    txn = new QbTransactionInfo { TransactionType = TransactionType.CreditMemo, TxnId = info.TxnId };
                }
            }

            if (txn == null)
            {
                ReportInfo($"Deleted debit (ID {info.TxnId}) was already deleted from QuickBooks.", MessageLevel.Verbose);
                QbDataProvider.ClearDeletedDebit(info.TxnId);
            }
            else
            {
                // The deleted record is cleared only in the success callback; on error the failure
                // is reported and the record is kept.
                Connection.QueueDelete(
                    txn,
                    response =>
                    {
                        ReportInfo($"Delete returned successful.", MessageLevel.Verbose);
                        QbDataProvider.ClearDeletedDebit(info.TxnId);
                        switch (txn.TransactionType)
                        {
                            case TransactionType.CreditMemo:
                            case TransactionType.Bill:
                                ReportInfo($"Debit #{txn.RefNumber} deleted successfully", MessageLevel.Detailed);
                                break;
                            case TransactionType.Check:
                                ReportInfo($"Debit ID {info.TxnId} deleted successfully", MessageLevel.Detailed);
                                break;
                        }
                    },
                    err => ReportError($"Delete transaction ID {info.TxnId}: {err.Message}")
                );
            }
        }

        /// <summary>
        /// Dispatches matching by debit type and returns true when the debit is now linked to an
        /// existing QuickBooks transaction, so that AssociateOrAdd queues nothing new. The guard
        /// rejects a debit that already carries a TxnId, so a match can never overwrite an existing
        /// link.
        /// </summary>
        private bool FindAndAssociateMatchingDebit(Debit debit)
        {
            if (!string.IsNullOrEmpty(debit.TxnId))
                throw new ArgumentException("Already associated with a TxnId!");

            switch (debit.TransactionType)
            {
                case DebitTransactionType.Accommodation:
                    // Accommodation debits are assumed to always be HomestayDebit instances;
                    // the cast throws otherwise.
                    HomestayDebit hd = (HomestayDebit)debit;

                    // See if the vendor has ever been paid via bill[pay]. If so we'll need to match that instead of matching the check.
                    if (FindAndAssociateMatchingBillPayment(hd))
                        return true;

                    ReportInfo("Bill payment not found, trying checks", MessageLevel.Verbose);
                    if (!FindAndAssociateMatchingVendorCheck(hd))
                        return false;
                    
                    // Housing credits might have been paid via bill and then repaid via a later check. Make sure the bill is ignored and deleted.
                    ReportInfo($"Accommodation debit for {hd.Vendor.Name} was paid in QuickBooks by a check instead of a bill and subsequent payment. Duplicate bills will be marked for deletion.", MessageLevel.Detailed);
                    foreach (HomestayDebitItem item in hd.HomestayDebitItems.Where(x => !string.IsNullOrEmpty(x.BillTxnId)))
                        QbDataProvider.DeleteAndIgnoreHomestayBill(item);

                    return false;


                // These vendor payments are only ever looked for as plain vendor checks; there is
                // no bill payment lookup for them.
                case DebitTransactionType.AgentCommissionPayment:
                case DebitTransactionType.AccommodationPlacementPayment:
                case DebitTransactionType.HealthInsurancePayment:
                case DebitTransactionType.AirportTransferPayment:
                    return FindAndAssociateMatchingVendorCheck(debit);

                // A refund is represented by a credit memo and a refund check, and both are
                // searched for.
                case DebitTransactionType.RefundToStudent:
                case DebitTransactionType.RefundToAgent:
                    return FindAndAssociateMatchingCustomerRefund(debit);

                // The cast throws InvalidCastException if a Transfer-typed debit is not a Transfer
                // instance.
                case DebitTransactionType.Transfer:
                    return FindAndAssociateMatchingTransfer((Transfer) debit);

                default:
                    throw new NotSupportedException("Unknown debit type");
            }
        }

        /// <summary>
        /// Matches in two steps: a credit memo first, then a refund check tied to that memo. With
        /// no memo the result is false, and AssociateOrAdd queues a complete new refund. Once a
        /// memo is linked the method returns true even without a check. A memo with no linked
        /// transactions gets a check created at once through AddCheck, while a memo already linked
        /// elsewhere only causes a warning and no check is created.
        /// </summary>
        private bool FindAndAssociateMatchingCustomerRefund(Debit debit)
        {
            QbCreditMemo creditMemoFound = FindAndAssociateMatchingCreditMemo(debit);
            if (creditMemoFound == null) return false;

            if (!FindAndAssociateMatchingRefundCheck(debit, creditMemoFound))
            {
                DebitItem firstItem = debit.DebitItems.First();
                // A memo that already has linked transactions gets no new check, because a second
                // check against it could duplicate the refund; the debit keeps its memo link.
                if (!CreditMemoHasTransactionLink(creditMemoFound))
                {

                    ReportInfo($"Credit memo for {debit.TransactionType.GetDescription()} debit for {firstItem.Customer.FullName} exists but a check does not. Creating now.", MessageLevel.Detailed);
                    ApplyExistingCreditMemoToNewCustomerOrRefundCheck(debit);
                }
                else
                {
                    // may not be fatal
                    ReportWarning($"Credit memo for {debit.TransactionType.GetDescription()} debit for {firstItem.Customer.FullName} exists but a check does not. However the credit memo is already linked to another transaction! Stars cannot create a check because it may result in a duplicate.");
                }
            }
            return true;
        }

        /// <summary>
        /// True when the memo lists at least one linked transaction; a null list counts as none.
        /// </summary>
        private static bool CreditMemoHasTransactionLink(QbCreditMemo creditMemoFound)
        {
            return creditMemoFound.LinkedTxns != null && creditMemoFound.LinkedTxns.Count > 0;
        }

        /// <summary>
        /// Links a transfer to an existing credit memo. The memo's TxnId and EditSequence are
        /// stored, the debit is marked clean, and each memo line that has an amount and an item is
        /// paired with a debit item whose TxnLineId is saved. If the match reports
        /// NeedsToBeApplied, the credit is applied to invoices at once instead of through the
        /// queue.
        /// </summary>
        private bool FindAndAssociateMatchingTransfer(Transfer transfer)
        {
            DebitItem firstItem = transfer.DebitItems.First();
            ReportInfo("Finding matching credit memos for student.", MessageLevel.Verbose);

            List<QbCreditMemoMatch> matches =
                Connection.GetMatchingCreditMemos(transfer, QbDataProvider.IsDebitTxnIdInUse).ToList();
            if (!matches.Any())
            {
                ReportInfo($"No match found in QuickBooks.", MessageLevel.Verbose);
                return false;
            }

            // With several matches the first one is used and the others are ignored; only the
            // warning records the ambiguity.
            if (matches.Skip(1).Any())
                ReportWarning($"Multiple matches found for transfer {transfer.DebitNo}. Using first.");

            // Associate debit items
            QbCreditMemoMatch qbCreditMatch = matches.First();

            ReportInfo($"Matching credit memo found in QuickBooks! Syncing data.", MessageLevel.Detailed);
            // The debit-level link is saved before the lines are paired, so a pairing failure
            // below still leaves the TxnId stored.
            transfer.TxnId = qbCreditMatch.CreditMemo.TxnId;
            transfer.EditSequence = qbCreditMatch.CreditMemo.EditSequence;
            QbDataProvider.AssociateDebit(transfer);

            // Associate transfer items
            QbDataProvider.ClearDebitDirty(transfer);
            // unmatchedItems is a copy, and removing each paired item stops a second identical
            // memo line from being paired with the same debit item. Example: two 50.00 lines
            // against two 50.00 items give each line a different item.
            List<DebitItem> unmatchedItems = transfer.DebitItems.ToList();
            foreach (QbCreditMemoLine item in qbCreditMatch.CreditMemo.CreditMemoLineItems)
            {
                // Lines without an amount or without an item are skipped and never use up a debit
                // item.
                if (!item.Amount.HasValue || item.Item == null)
                {
                    // Ignore discount lines.
                    continue;
                }

                DebitItem debitItem = Debit.FindFirstMatchingItem(unmatchedItems, item);
                if (debitItem == null)
                    throw new SyncException("no match found for credit memo line!");

                debitItem.TxnLineId = item.TxnLineId;
                QbDataProvider.AssociateDebitItem(debitItem);
                unmatchedItems.Remove(debitItem);
            }

            // The method returns true whether or not the apply step below succeeds, because the
            // memo itself is already linked.
            if (!qbCreditMatch.NeedsToBeApplied)
                return true;

            // This transfer credit exists already in QuickBooks but has not been applied to any invoice.
            // Fix that.
            ReportInfo($"Transfer credit memo for customer {firstItem.Customer.FullName} exists but not applied to any invoices yet. Applying now.", MessageLevel.Verbose);
            // Runs synchronously through ApplyExistingTransferToInvoice; a SyncException is
            // reported and swallowed so the link made above stands.
            try
            {
                ApplyExistingTransferToInvoice(transfer);
                ReportInfo($"Transfer credit for customer {firstItem.Customer.FullName} applied successfully", MessageLevel.Detailed);
            }
            catch (SyncException ex)
            {
                ReportError($"Applying transfer credit for customer {firstItem.Customer.FullName}: {ex.Message}");
            }
            catch (COMException ex)
            {
                // Same HRESULT range test as in DoSync; every COMException still propagates after
                // the optional message.
                uint code = (uint) ex.ErrorCode;
                if (code >= 0x80040300 && code < 0x80040400)
                {
                    // This is a QBSDK error, bubble it up.
                    ReportError($"Applying transfer credit for customer {firstItem.Customer.FullName}: {ex.Message}");
                }

                throw;
            }

            return true;
        }

        /// <summary>
        /// Creates the refund check synchronously with AddCheck rather than through the queue, and
        /// requires TxnId to hold the credit memo's id already. The check goes into CheckTxnId and
        /// CheckEditSequence, and TxnId keeps pointing at the memo. Applying the memo to the check
        /// is a separate call whose failure is only a warning; by then the check is already stored
        /// and the debit marked clean.
        /// </summary>
        private void ApplyExistingCreditMemoToNewCustomerOrRefundCheck(Debit debit)
        {
            if (string.IsNullOrEmpty(debit.TxnId)) throw new SyncException("Cannot add check. TxnId is not valid.");
            DebitItem firstItem = debit.DebitItems.First();
            // AddCheck returns at once with either a Response or an Error.
            QbActionResult<QbCheck> result = Connection.AddCheck(debit, GetCheckAccountName());
            if (result.Error != null)
            {
                string msg = $"Creating refund check for customer {firstItem.Customer.FullName}: {result.Error.Message}";
                // Only InvoiceCantBeTransactedWith gets an extra hint; other error types use the
                // QuickBooks message on its own in the SyncException.
                if (result.Error.ErrorType == QuickbooksErrorType.InvoiceCantBeTransactedWith)
                    msg += " Make sure the credit memo hasn't already been used for another refund or invoice.";
                throw new SyncException(msg);
            }

            debit.CheckTxnId = result.Response.TxnId;
            debit.CheckEditSequence = result.Response.EditSequence;
            QbDataProvider.AssociateDebitCheck(debit);
            QbDataProvider.ClearDebitDirty(debit);
            // Returns a QuickbooksError or null; a non-null result leaves the check that was just
            // created in place.
            var err = Connection.ApplyCreditToCheck(debit);

            if (err != null)
            {
                // Trying to apply the credit memo failed for some reason.
                // This may be because they changed how cross-currency payments are treated. Non-fatal.
                ReportWarning($"Unable to apply refund credit memo to check for customer {firstItem.Customer.FullName}. You will have to apply this yourself. QuickBooks error was: {err.Message}");
            }
        }

        /// <summary>
        /// Applies an already linked transfer credit to its invoices synchronously. When any credit
        /// targets an ignored invoice, the method returns after a warning without calling
        /// QuickBooks. Any QuickBooks error becomes a SyncException, with a hint for the two known
        /// error types.
        /// </summary>
        private void ApplyExistingTransferToInvoice(Transfer transfer)
        {
            if (string.IsNullOrEmpty(transfer.TxnId)) throw new SyncException("Cannot apply credit. TxnId is not valid.");
            DebitItem firstItem = transfer.DebitItems.First();
            if (transfer.Credits.Any(x => x.IsIgnored))
            {
                ReportWarning($"Transfer credit for customer {firstItem.Customer.FullName} is credited against invoices you have chosen not to sync. You must manually apply the credit to the appropriate invoices.");
                return; // SUCCESS! (but requires user intervention)
            }
            QuickbooksError err = Connection.ApplyCreditToInvoice(transfer);
            if (err == null)
                return; // SUCCESS!

            string errMsg = $"Applying transfer credit for customer {firstItem.Customer.FullName}: {err.Message}";
            // The hint depends on the error type: InvoiceCantBeTransactedWith points at another
            // credit, and InvoiceLineNotEnoughQuantity at manual crediting or payment.
            if (err.ErrorType == QuickbooksErrorType.InvoiceCantBeTransactedWith)
            {
                errMsg += " Make sure the item hasn't already been paid by another credit.";
            }
            else if (err.ErrorType == QuickbooksErrorType.InvoiceLineNotEnoughQuantity)
            {
                errMsg += " Make sure the invoice hasn't already been credited or paid manually.";
            }

            throw new SyncException(errMsg);
        }

       

        /// <summary>
        /// Matches an accommodation debit against bill payment checks, and falls back to vendor
        /// check matching when the connection does not support bills. A match stores the payment's
        /// TxnId and EditSequence and clears the dirty flags of the debit and all its items.
        /// </summary>
        private bool FindAndAssociateMatchingBillPayment(HomestayDebit debit)
        {
            if (!Connection.SupportsBills)
            {
                // If they're downgrading their accounting version they might have bills marked as paid but we can't support those.
                // Pretend they're checks.
                return FindAndAssociateMatchingVendorCheck(debit);
            }

            // Only a debit whose every item has a BillTxnId can match; a single item without one
            // gives false, and the caller goes on to check matching.
            if (debit.HomestayDebitItems.Any(x => string.IsNullOrEmpty(x.BillTxnId))) return false;
            string vendorFullName = debit.Vendor.FullName;
            if (string.IsNullOrEmpty(vendorFullName)) throw new SyncException("Vendor is not specified!");
            ReportInfo("Finding matching bill payments for vendor.", MessageLevel.Verbose);


            List<QbBillPaymentCheck> matches = Connection
                .GetMatchingBillPaymentChecks(debit, QbDataProvider.IsDebitTxnIdInUse).ToList();
            if (!matches.Any())
            {
                ReportInfo($"No match found in QuickBooks.", MessageLevel.Verbose);
                return false;
            }

            if (matches.Skip(1).Any())
                ReportWarning($"Multiple matches found for bill payment {debit.DebitNo}, vendor {vendorFullName}. Using first.");
            // As in the other matchers, the first of several matches is used.
            QbBillPaymentCheck bpCheck = matches.First();

            ReportInfo($"Matching bill payment found in QuickBooks! Syncing data.", MessageLevel.Detailed);
            debit.TxnId = bpCheck.TxnId;
            debit.EditSequence = bpCheck.EditSequence;
            QbDataProvider.AssociateDebit(debit);

            // We don't currently associate bills.
            QbDataProvider.ClearDebitDirty(debit);
            foreach (DebitItem item in debit.DebitItems)
                QbDataProvider.ClearDebitItemDirty(item);

            return true;
        }

        /// <summary>
        /// Links a debit to an existing vendor check kept in TxnId, then pairs each check line that
        /// has an amount and an item with a different debit item by TxnLineId. The debit-level link
        /// is saved before pairing, so a line with no partner throws SyncException with the link
        /// already stored.
        /// </summary>
        private bool FindAndAssociateMatchingVendorCheck(Debit debit)
        {
            string vendorFullName = debit.Vendor.FullName;
            if (string.IsNullOrEmpty(vendorFullName))
                throw new SyncException("Vendor is not specified!");
            ReportInfo("Finding matching checks for vendor.", MessageLevel.Verbose);


            // IsDebitTxnIdInUse is handed over with the debit because vendor checks live in TxnId;
            // the refund check search uses the CheckTxnId test instead.
            List<QbCheck> matches = Connection.GetMatchingVendorChecks(debit, QbDataProvider.IsDebitTxnIdInUse).ToList();
            if (!matches.Any())
            {
                ReportInfo($"No match found in QuickBooks.", MessageLevel.Verbose);
                return false;
            }

            if (matches.Skip(1).Any())
                ReportWarning($"Multiple matches found for vendor check {debit.DebitNo} for vendor {vendorFullName}. Using first.");
            QbCheck check = matches.First();

            ReportInfo($"Matching check found in QuickBooks! Syncing data.", MessageLevel.Detailed);
            debit.TxnId = check.TxnId;
            debit.EditSequence = check.EditSequence;
            QbDataProvider.AssociateDebit(debit);

            // Associate individual items.
            QbDataProvider.ClearDebitDirty(debit);
            // Pairing works as in FindAndAssociateMatchingTransfer; here an unpaired line throws
            // SyncException.
            List<DebitItem> unmatchedItems = debit.DebitItems.ToList();
            foreach (QbItemLine item in check.LineItems)
            {
                if (!item.Amount.HasValue || item.Item == null)
                {
                    // Ignore discount lines.
                    continue;
                }

                DebitItem debitItem = Debit.FindFirstMatchingItem(unmatchedItems, item);
                if (debitItem == null)
                    throw new SyncException("no match found for returned line item!");
                debitItem.TxnLineId = item.TxnLineId;
                QbDataProvider.AssociateDebitItem(debitItem);
                unmatchedItems.Remove(debitItem);
            }

            return true;
        }

        /// <summary>
        /// Links a debit to a matching credit memo and its lines like the transfer matcher, but
        /// does not mark the debit clean: refunds are cleared only once their refund check is
        /// linked or created. Returns the matched memo, or null when nothing matched.
        /// </summary>
        private QbCreditMemo FindAndAssociateMatchingCreditMemo(Debit debit)
        {
            DebitItem firstItem = debit.DebitItems.First();
            ReportInfo("Finding matching credit memos for customer.", MessageLevel.Verbose);

            List<QbCreditMemoMatch> matches = Connection.GetMatchingCreditMemos(debit, QbDataProvider.IsDebitTxnIdInUse).ToList();
            if (!matches.Any())
            {
                ReportInfo("No match found in QuickBooks.", MessageLevel.Verbose);
                return null;
            }

            if (matches.Skip(1).Any())
                ReportWarning($"Multiple matches found for credit memo {debit.DebitNo} for customer {firstItem.Customer.FullName}. Using first.");

            // Associate debit items
            QbCreditMemoMatch qbCreditMatch = matches.First();

            ReportInfo("Matching credit memo found in QuickBooks! Syncing data.", MessageLevel.Detailed);
            debit.TxnId = qbCreditMatch.CreditMemo.TxnId;
            debit.EditSequence = qbCreditMatch.CreditMemo.EditSequence;
            QbDataProvider.AssociateDebit(debit);


            // Associate transfer items
            List<DebitItem> unmatchedItems = debit.DebitItems.ToList();
            foreach (QbCreditMemoLine item in qbCreditMatch.CreditMemo.CreditMemoLineItems)
            {
                if (!item.Amount.HasValue || item.Item == null)
                {
                    // Ignore discount lines.
                    continue;
                }

                DebitItem debitItem = Debit.FindFirstMatchingItem(unmatchedItems, item);
                // Unlike the other matchers this throws ArgumentException, which the per-debit
                // SyncException handler in DoSync does not catch, so an unpaired line goes to the
                // outer catch-all and ends the sync.
                if (debitItem == null)
                    throw new ArgumentException("no match returned");
                debitItem.TxnLineId = item.TxnLineId;
                QbDataProvider.AssociateDebitItem(debitItem);
                unmatchedItems.Remove(debitItem);
            }

            // The memo is passed on to FindAndAssociateMatchingRefundCheck, and to
            // CreditMemoHasTransactionLink when no check matches.
            return qbCreditMatch.CreditMemo;

        }

        /// <summary>
        /// Searches for a refund check tied to the given credit memo. The in-use test here is
        /// IsDebitCheckTxnIdInUse, since refund checks are kept in CheckTxnId rather than TxnId. A
        /// debit that is neither refund type throws ArgumentException.
        /// </summary>
        private bool FindAndAssociateMatchingRefundCheck(Debit debit, QbCreditMemo creditMemo)
        {
            DebitItem firstItem = debit.DebitItems.First();
            string customerFullName;
            switch (debit.TransactionType)
            {
                case DebitTransactionType.RefundToStudent:
                    customerFullName = firstItem.Customer.FullName;
                    ReportInfo("Finding matching refund checks for customer.", MessageLevel.Verbose);
                    break;
                case DebitTransactionType.RefundToAgent:
                    // For refunds to agents the agent is named in messages and the customer is not.
                    customerFullName = firstItem.Agent.FullName;
                    ReportInfo("Finding matching refund checks for agent.", MessageLevel.Verbose);
                    break;
                default:
                    throw new ArgumentException("Debit is of unknown refund type", nameof(debit));
            }

            // customerFullName chosen above feeds only the multiple-match warning; the search
            // itself gets the whole debit and memo.
            List<QbCheck> matches = Connection.GetMatchingRefundChecks(debit, creditMemo, QbDataProvider.IsDebitCheckTxnIdInUse).ToList();
            if (!matches.Any())
            {
                ReportInfo("No match found in QuickBooks.", MessageLevel.Verbose);
                return false;
            }

            if (matches.Skip(1).Any())
                ReportWarning(
                    $"Multiple matches found for refund check {debit.DebitNo} for customer {customerFullName}. Using first.");

            // Associate refund check
            QbCheck qbCheck = matches.First();

            ReportInfo("Matching check found in QuickBooks! Syncing data.", MessageLevel.Detailed);
            ReportInfo($"check found is date {qbCheck.TxnDate:d} amount {qbCheck.Amount}", MessageLevel.Verbose);
            // Memo and check are both linked once this runs, so the debit is saved through
            // AssociateDebitCheck and marked clean.
            debit.CheckTxnId = qbCheck.TxnId;
            debit.CheckEditSequence = qbCheck.EditSequence;
            QbDataProvider.AssociateDebitCheck(debit);
            QbDataProvider.ClearDebitDirty(debit);
            return true;
        }

        /// <summary>
        /// Logs the lookup and returns what the connection returns, including null for a missing
        /// payment, which QueueModifyExistingBillPayment treats as deleted.
        /// </summary>
        private QbBillPaymentCheck GetExistingBillPayment(string txnId, bool includeLineItems)
        {
            ReportInfo($"Finding matching existing bill payment with ID {txnId}.", MessageLevel.Verbose);
            return Connection.GetExistingBillPaymentCheckByTxnId(txnId, includeLineItems);
        }

        /// <summary>
        /// Looks up the vendor check kept in TxnId.
        /// </summary>
        private QbCheck GetExistingCheck(Debit debit, bool includeLineItems)
        {
            return GetExistingCheck(debit.TxnId, includeLineItems);
        }

        /// <summary>
        /// Looks up the refund check kept in CheckTxnId, not the credit memo kept in TxnId.
        /// </summary>
        private QbCheck GetExistingRefundCheck(Debit debit, bool includeLineItems)
        {
            return GetExistingCheck(debit.CheckTxnId, includeLineItems);
        }

        /// <summary>
        /// An empty id returns null without asking QuickBooks. Callers read null as a deleted
        /// transaction, so a refund debit with no CheckTxnId goes down the re-match or re-create
        /// path in QueueModifyExistingRefundCheck.
        /// </summary>
        private QbCheck GetExistingCheck(string txnId, bool includeLineItems)
        {
            if (string.IsNullOrEmpty(txnId))
                return null;
            
            ReportInfo($"Finding matching existing check with ID {txnId}.", MessageLevel.Verbose);
            return Connection.GetExistingCheck(txnId, includeLineItems);
        }

        /// <summary>
        /// Reached only when nothing matched. Each branch queues requests whose callbacks store the
        /// new ids, so the debit is not linked until those callbacks run.
        /// </summary>
        private void QueueAddDebit(Debit debit)
        {
            ReportInfo("Debit will be added to QuickBooks.", MessageLevel.Detailed);
            
            switch (debit.TransactionType)
            {
                case DebitTransactionType.Accommodation:
                    QueueAddBillPayment((HomestayDebit)debit);
                    break;

                case DebitTransactionType.AgentCommissionPayment:
                case DebitTransactionType.AccommodationPlacementPayment:
                case DebitTransactionType.HealthInsurancePayment:
                case DebitTransactionType.AirportTransferPayment:
                    QueueAddVendorCheck(debit);
                    break;

                case DebitTransactionType.RefundToStudent:
                case DebitTransactionType.RefundToAgent:
                    QueueAddCustomerRefund(debit);
                    break;

                case DebitTransactionType.Transfer:
                    QueueAddTransfer((Transfer) debit);
                    break;

                default:
                    throw new NotSupportedException("Unknown debit type");
            }
        }

        /// <summary>
        /// The customer is made sure of before the credit memo is queued, so it is in QuickBooks
        /// before the queued request runs.
        /// </summary>
        private void QueueAddCustomerRefund(Debit debit)
        {
            DebitItem firstItem = debit.DebitItems.First();

            if (Connection.AddIfNotExists(firstItem.Customer))
                ReportInfo($"Customer {firstItem.Customer.FullName} added successfully.", MessageLevel.Detailed);

            QueueAddCustomerCreditMemoAndCheck(debit);
        }

        /// <summary>
        /// Queues the credit memo and then the invoice application right after it. The
        /// application's success callback throws if TxnId is still empty, and its error callback
        /// adds the retry note only when TxnId is set. TxnId tells a failed memo apart from a
        /// failed application.
        /// </summary>
        private void QueueAddTransfer(Transfer transfer)
        {
            DebitItem firstItem = transfer.DebitItems.First();
            if (Connection.AddIfNotExists(firstItem.Customer))
                ReportInfo($"Customer {firstItem.Customer.FullName} added successfully.", MessageLevel.Detailed);

            // The success callback sets the memo's ids on the transfer object and saves each
            // item's TxnLineId, but does not save the debit-level link; that happens when the
            // invoice application succeeds.
            Connection.QueueAddCreditMemo(transfer, creditMemo =>
                {
                    transfer.TxnId = creditMemo.TxnId;
                    transfer.EditSequence = creditMemo.EditSequence;
                    var i = 0;
                    // Response lines are paired with DebitItems by position; the first mismatch
                    // throws, and no later line is stored.
                    foreach (QbCreditMemoLine line in creditMemo.CreditMemoLineItems)
                    {
                        // The list order in the response should mirror the order in the request.
                        if (!transfer.DebitItems[i].IsMatchFor(line))
                            throw new SyncException("Debit line items received out of order or otherwise don't match! (Check currency settings?)");
                        transfer.DebitItems[i].TxnLineId = line.TxnLineId;
                        QbDataProvider.AssociateDebitItem(transfer.DebitItems[i]);
                        i++;
                    }

                    ReportInfo($"Transfer credit for customer {firstItem.Customer.FullName} added successfully", MessageLevel.Detailed);
                },
                err => ReportError($"Add debit credit memo #{transfer.DebitNo}: {err.Message}")
            );
            // Can only associate transaction ID, not items, until any existing credit is applied to invoices through the banking sync process.

            QueueApplyTransferToInvoice(transfer);
        }

        /// <summary>
        /// When any credit targets an ignored invoice, no apply request is queued, and the debit is
        /// linked and marked clean at once so the user can apply the credit by hand.
        /// </summary>
        private void QueueApplyTransferToInvoice(Transfer transfer)
        {
            DebitItem firstItem = transfer.DebitItems.First();
            if (transfer.Credits.Any(x => x.IsIgnored))
            {
                ReportWarning($"Transfer credit for customer {firstItem.Customer.FullName} is credited against invoices you have chosen not to sync. You must manually apply the credit to the appropriate invoices.");
                // SUCCESS! (but requires user intervention)
                QbDataProvider.AssociateDebit(transfer);
                QbDataProvider.ClearDebitDirty(transfer);
            }
            else
            {
                Connection.QueueApplyTransferToInvoice(transfer, () =>
                    {
                        if (string.IsNullOrEmpty(transfer.TxnId))
                            throw new SyncException("Transfer was applied but does not have txnid!");
                        QbDataProvider.AssociateDebit(transfer);
                        QbDataProvider.ClearDebitDirty(transfer);
                        ReportInfo($"Debit for customer {firstItem.Customer.FullName} applied successfully",
                            MessageLevel.Verbose);
                    },
                    err =>
                    {
                        string errMsg = $"Applying credit for customer {firstItem.Customer.FullName}: {err.Message}";
                        // Two known QuickBooks error types get a hint added to the message before
                        // it is reported.
                        if (err.ErrorType == QuickbooksErrorType.InvoiceCantBeTransactedWith)
                        {
                            errMsg += " Make sure the item hasn't already been paid by another receipt.";
                        }
                        else if (err.ErrorType == QuickbooksErrorType.InvoiceLineNotEnoughQuantity)
                        {
                            errMsg += " Make sure the invoice hasn't already been credited or paid manually.";
                        }

                        if (!string.IsNullOrEmpty((transfer.TxnId)))
                        {
                            errMsg +=
                                " The credit has been added but not applied. Will retry on next sync.";
                        }

                        ReportError(errMsg);
                    }
                );
            }
        }

        /// <summary>
        /// Queues a bill payment check for an accommodation debit whose items all have BillTxnIds,
        /// and uses a vendor check instead when bills are unsupported. A debit with any item
        /// lacking a BillTxnId is skipped with a warning and nothing on it changes. The bank
        /// account is resolved at queue time, so any account prompt appears during the loop.
        /// </summary>
        private void QueueAddBillPayment(HomestayDebit debit)
        {
            if (!Connection.SupportsBills)
            {
                // Pretend a bill is a check
                QueueAddVendorCheck(debit);
                return;
            }

            if (debit.HomestayDebitItems.Any(x => string.IsNullOrEmpty(x.BillTxnId)))
            {
                // If they mixed checks and bill payments for the same provider this might happen.
                ReportWarning($"Accommodation debit for provider {debit.Vendor.Name} is a payment for bills not yet added to QuickBooks. Skipping.");
                return;
            }

            // The vendor is created first if missing, so it exists when the queued bill payment
            // runs.
            if (Connection.AddIfNotExists(debit.Vendor))
                ReportInfo($"Vendor {debit.Vendor.FullName} added successfully.", MessageLevel.Detailed);

            Connection.QueueAddBillPaymentCheck(debit, GetCheckAccountName(),
                (txnId, editSequence) =>
                {
                    // Item TxnLineIds are not saved for bill payments; the items are only marked
                    // clean.
                    debit.TxnId = txnId;
                    debit.EditSequence = editSequence;
                    QbDataProvider.AssociateDebit(debit);
                    QbDataProvider.ClearDebitDirty(debit);
                    foreach (DebitItem item in debit.DebitItems)
                    {
                        QbDataProvider.ClearDebitItemDirty(item);
                    }

                    ReportInfo($"{debit.TransactionType.GetDescription()} debit to {debit.Vendor.FullName} added successfully.", MessageLevel.Detailed);
                },
                err => ReportError($"Add {debit.TransactionType.GetDescription()} debit to {debit.Vendor.FullName} ({debit.GetInfo()}): {err.Message}")
            );
        }

        private void QueueAddVendorCheck(Debit debit)
        {
            // This case is reached only for Accommodation debits that are turned into checks.
            // Their checks are sent to the first item's customer instead.
            if (string.IsNullOrEmpty(debit.Vendor.FullName))
            {
                if (debit.ScheduleNo != null)
                    ReportWarning($"Adding debit for schedule # {debit.ScheduleNo}: Vendor not specified. Adding check to customer instead.");
                else
                    ReportWarning($"Adding check for debit # {debit.DebitNo}: Vendor not specified. Adding check to customer instead.");
                DebitItem firstItem = debit.DebitItems.First();
                if (Connection.AddIfNotExists(firstItem.Customer))
                    ReportInfo($"Customer {firstItem.Customer.FullName} added successfully.", MessageLevel.Detailed);
                QueueAddCustomerOrRefundCheck(debit);
                return;
            }

            // The vendor is made sure of before the check is queued.
            if (Connection.AddIfNotExists(debit.Vendor))
                ReportInfo($"Vendor {debit.Vendor.FullName} added successfully.", MessageLevel.Detailed);

            // The success callback pairs the returned lines with DebitItems by position and saves
            // each TxnLineId, then stores the check's ids and marks the debit clean.
            Connection.QueueAddVendorCheck(debit, GetCheckAccountName(),
                qbCheck =>
                {
                    // Associate debit items
                    var i = 0;
                    // Pairing by position as in QueueAddTransfer; a mismatch here throws
                    // ArgumentException inside the callback.
                    foreach (QbItemLine item in qbCheck.LineItems)
                    {
                        // The list order in the response should mirror the order in the request.
                        if (!debit.DebitItems[i].IsMatchFor(item))
                            throw new ArgumentException("Debit line items received out of order or otherwise don't match! (Check currency settings?)");
                        debit.DebitItems[i].TxnLineId = item.TxnLineId;
                        QbDataProvider.AssociateDebitItem(debit.DebitItems[i]);
                        i++;
                    }

                    // Vendor checks are stored in TxnId and EditSequence, the same fields that
                    // QueueModifyExistingCheck and the vendor check match use.
                    debit.TxnId = qbCheck.TxnId;
                    debit.EditSequence = qbCheck.EditSequence;

                    QbDataProvider.AssociateDebit(debit);
                    QbDataProvider.ClearDebitDirty(debit);
                    DebitItem firstItem = debit.DebitItems.First();
                    switch (debit.TransactionType)
                    {
                        case DebitTransactionType.Accommodation:
                        case DebitTransactionType.AgentCommissionPayment:
                        case DebitTransactionType.AccommodationPlacementPayment:
                        case DebitTransactionType.AirportTransferPayment:
                        case DebitTransactionType.HealthInsurancePayment:
                            ReportInfo($"{debit.TransactionType.GetDescription()} debit to {debit.Vendor.FullName} added successfully.", MessageLevel.Detailed);
                            break;
                        case DebitTransactionType.RefundToStudent:
                        case DebitTransactionType.RefundToAgent:
                            ReportInfo($"{debit.TransactionType.GetDescription()} debit for {firstItem.Customer.FullName} added successfully.", MessageLevel.Detailed);
                            break;
                    }
                },
                err =>
                {
                    DebitItem firstItem = debit.DebitItems.First();
                    switch (debit.TransactionType)
                    {
                        case DebitTransactionType.Accommodation:
                        case DebitTransactionType.AgentCommissionPayment:
                        case DebitTransactionType.AccommodationPlacementPayment:
                        case DebitTransactionType.AirportTransferPayment:
                        case DebitTransactionType.HealthInsurancePayment:
                            ReportError($"Add {debit.TransactionType.GetDescription()} debit to {debit.Vendor.FullName} ({debit.GetInfo()}): {err.Message}");
                            break;
                        case DebitTransactionType.RefundToStudent:
                        case DebitTransactionType.RefundToAgent:
                            ReportError($"Add {debit.TransactionType.GetDescription()} debit check for {firstItem.Customer.FullName}: {err.Message}");
                            break;
                    }
                }
            );
        }

        /// <summary>
        /// Queues the credit memo, and the refund check is queued from inside the memo's success
        /// callback, so no check is requested for a memo that failed. The memo callback links TxnId
        /// and the item line ids but leaves the debit dirty; only the check callback clears it.
        /// </summary>
        private void QueueAddCustomerCreditMemoAndCheck(Debit debit)
        {
            // Transfers have their own memo path in QueueAddTransfer and never get a refund check.
            if (debit is Transfer) throw new ArgumentException("debit should not be a transfer when calling this method",nameof(debit));
            Connection.QueueAddCreditMemo(debit, qbCreditMemo =>
                {
                    debit.TxnId = qbCreditMemo.TxnId;
                    debit.EditSequence = qbCreditMemo.EditSequence;

                    // Associate debit items
                    var i = 0;
                    // Response lines are paired with DebitItems by position; any mismatch throws
                    // SyncException before the debit-level link is saved.
                    foreach (QbCreditMemoLine item in qbCreditMemo.CreditMemoLineItems)
                    {
                        // The list order in the response should mirror the order in the request.
                        if (!debit.DebitItems[i].IsMatchFor(item))
                            throw new SyncException("Debit line items received out of order or otherwise don't match! (Check currency settings?)");
                        debit.DebitItems[i].TxnLineId = item.TxnLineId;
                        QbDataProvider.AssociateDebitItem(debit.DebitItems[i]);
                        i++;
                    }

                    DebitItem firstItem = debit.DebitItems.First();
                    QbDataProvider.AssociateDebit(debit);
                    ReportInfo($"{debit.TransactionType.GetDescription()} debit credit memo for {firstItem.Customer.FullName} added successfully.", MessageLevel.Detailed);
                    // At this point TxnId holds the new memo, which the refund check needs.
                    QueueAddCustomerOrRefundCheck(debit);
                },
                err => ReportError($"Add debit credit memo #{debit.DebitNo}: {err.Message}")
            );
        }


        /// <summary>
        /// Queues a check for a customer and stores it in CheckTxnId and CheckEditSequence, leaving
        /// TxnId for the credit memo, then marks the debit clean. QueueAddVendorCheck also uses it
        /// for debits with no vendor name, which is why the error switch covers vendor types.
        /// </summary>
        private void QueueAddCustomerOrRefundCheck(Debit debit)
        {
            if (debit is Transfer) throw new ArgumentException("debit should not be a transfer when calling this method",nameof(debit));
            Connection.QueueAddCustomerOrRefundCheck(debit, GetCheckAccountName(),
                qbCheck =>
                {
                    debit.CheckTxnId = qbCheck.TxnId;
                    debit.CheckEditSequence = qbCheck.EditSequence;

                    QbDataProvider.AssociateDebitCheck(debit);
                    QbDataProvider.ClearDebitDirty(debit);
                    ReportInfo($"{debit.TransactionType.GetDescription()} debit check for {debit.DebitItems.First().Customer.FullName} added successfully.", MessageLevel.Detailed);
                },
                err =>
                {
                    DebitItem firstItem = debit.DebitItems.First();
                    switch (debit.TransactionType)
                    {
                        case DebitTransactionType.Accommodation:
                        case DebitTransactionType.AgentCommissionPayment:
                        case DebitTransactionType.AccommodationPlacementPayment:
                        case DebitTransactionType.AirportTransferPayment:
                        case DebitTransactionType.HealthInsurancePayment:
                            ReportError($"Add {debit.TransactionType.GetDescription()} debit to {debit.Vendor.FullName} ({debit.GetInfo()}): {err.Message}");
                            break;
                        case DebitTransactionType.RefundToStudent:
                        case DebitTransactionType.RefundToAgent:
                            ReportError($"Add {debit.TransactionType.GetDescription()} debit check for {firstItem.Customer.FullName}: {err.Message}");
                            break;
                    }
                }
            );
        }

        /// <summary>
        /// Accommodation debits are routed by their BillTxnIds: all set means a bill payment check,
        /// none set means a plain check, and a mix throws SyncException. All is true on an empty
        /// list, so an accommodation debit with no homestay items takes the bill payment path.
        /// </summary>
        private void QueueModifyExistingDebit(Debit debit)
        {
            // Debits never get changed to a different type.
            switch (debit.TransactionType)
            {
                case DebitTransactionType.Accommodation:
                    HomestayDebit hd = (HomestayDebit)debit;
                    if (hd.HomestayDebitItems.All(x => !string.IsNullOrEmpty(x.BillTxnId)))
                        QueueModifyExistingBillPayment(hd);
                    else if (hd.HomestayDebitItems.All(x => string.IsNullOrEmpty(x.BillTxnId)))
                        QueueModifyExistingCheck(hd);
                    else throw new SyncException("Debit to modify contains some bills and some non-bills. Unable to determine transaction type!");
                    break;

                case DebitTransactionType.AgentCommissionPayment:
                case DebitTransactionType.AccommodationPlacementPayment:
                case DebitTransactionType.HealthInsurancePayment:
                case DebitTransactionType.AirportTransferPayment:
                    QueueModifyExistingCheck(debit);
                    break;

                case DebitTransactionType.RefundToStudent:
                case DebitTransactionType.RefundToAgent:
                    QueueModifyExistingRefund(debit);
                    break;
                case DebitTransactionType.Transfer:
                    QueueModifyExistingCreditMemo(debit);
                    break;

                default:
                    throw new NotSupportedException("Unknown debit type");
            }
        }

        /// <summary>
        /// The credit memo modify is queued first; the check step reloads the memo by itself if the
        /// check has gone.
        /// </summary>
        private void QueueModifyExistingRefund(Debit debit)
        {
            QueueModifyExistingCreditMemo(debit);
            QueueModifyExistingRefundCheck(debit);
        }

        /// <summary>
        /// When the stored check is gone or CheckTxnId is empty, the check ids are cleared and the
        /// work is done synchronously: the memo is reloaded, an existing refund check is linked if
        /// one matches, and otherwise one is created with AddCheck. A missing memo throws
        /// SyncException.
        /// </summary>
        private void QueueModifyExistingRefundCheck(Debit debit)
        {
            // Line items are not needed, because only the check's existence and EditSequence
            // matter before the modify.
            QbCheck qbCheck = GetExistingRefundCheck(debit, false);
            if (qbCheck == null)
            {
                // Payment is deleted. Can't modify.
                debit.CheckTxnId = null;
                debit.CheckEditSequence = null;

                // See if refund check exists.
                QbCreditMemo memoInfo = Connection.GetExistingCreditMemo(debit);
                // The memo is needed because any replacement refund check has to be tied to it.
                if (memoInfo == null)
                {
                    throw new SyncException("Existing credit memo for transaction not found!");
                }

                // A check that is found is linked and marked clean; otherwise a new check is
                // created at once against the existing memo.
                if (FindAndAssociateMatchingRefundCheck(debit, memoInfo))
                {
                    ReportInfo("Debit check for customer " + debit.DebitItems.First().Customer.FullName + " matched." , MessageLevel.Detailed);
                }
                else
                {
                    ReportWarning($"Debit check for customer {debit.DebitItems.First().Customer.FullName} is no longer present in QuickBooks. Re-adding.");
                    ApplyExistingCreditMemoToNewCustomerOrRefundCheck(debit);
                }

                return;
            }

            // A different edit sequence means QuickBooks changed the check after the last sync;
            // taking QuickBooks' sequence lets the modify be accepted and overwrite those changes
            // with the Stars data.
            if (qbCheck.EditSequence != debit.CheckEditSequence)
            {
                ReportWarning($"Debit check for customer {debit.DebitItems.First().Customer.FullName} was modified in both Stars and QuickBooks. Using Stars version.");
                debit.CheckEditSequence = qbCheck.EditSequence;
            }

            // Modify existing refund check.
            Connection.QueueModifyCustomerOrRefundCheck(debit,
                    sequence =>
                    {
                        // The sequence returned by the modify is stored so that the next modify
                        // starts from it.
                        debit.CheckEditSequence = sequence;

                        QbDataProvider.SetDebitCheckEditSequence(debit);
                        QbDataProvider.ClearDebitDirty(debit);
                        ReportInfo($"{debit.TransactionType.GetDescription()} debit check for {debit.DebitItems.First().Customer.FullName} modified successfully.",
                            MessageLevel.Detailed);
                    },
                    err =>
                    {
                        DebitItem firstItem = debit.DebitItems.First();
                        switch (debit.TransactionType)
                        {
                            case DebitTransactionType.Accommodation:
                            case DebitTransactionType.AgentCommissionPayment:
                            case DebitTransactionType.AccommodationPlacementPayment:
                            case DebitTransactionType.AirportTransferPayment:
                            case DebitTransactionType.HealthInsurancePayment:
                                ReportError($"Update {debit.TransactionType.GetDescription()} debit to {debit.Vendor.FullName} ({debit.GetInfo()}): {err.Message}");
                                break;
                            case DebitTransactionType.RefundToStudent:
                            case DebitTransactionType.RefundToAgent:
                                ReportError($"Update {debit.TransactionType.GetDescription()} debit for {firstItem.Customer.FullName}: {err.Message}");
                                break;
                        }
                    }
                );
        }

        /// <summary>
        /// Used for transfers and, through QueueModifyExistingRefund, for refund memos. If the memo
        /// has gone from QuickBooks, TxnId is cleared first because AssociateOrAdd refuses a debit
        /// that still has one, and the debit is then matched or re-added.
        /// </summary>
        private void QueueModifyExistingCreditMemo(Debit debit)
        {
            ReportInfo($"Finding matching existing credit with ID {debit.TxnId}.", MessageLevel.Verbose);
            QbCreditMemo memoInfo = Connection.GetExistingCreditMemo(debit);
            DebitItem firstItem = debit.DebitItems.First();
            if (memoInfo == null)
            {
                // Credit memo is deleted. Can't modify.
                debit.TxnId = null; // Don't associate it any more.

                ReportWarning($"Debit for customer {firstItem.Customer.FullName} is no longer present in QuickBooks. Re-adding.");
                AssociateOrAdd(debit);
                return;
            }

            // Same edit-sequence rule as for refund checks: QuickBooks' current sequence is taken
            // so that the Stars data overwrites the QuickBooks changes.
            if (memoInfo.EditSequence != debit.EditSequence)
            {
                ReportWarning($"Debit for customer {firstItem.Customer.FullName} was modified in both Stars and QuickBooks. Using Stars version.");
                debit.EditSequence = memoInfo.EditSequence;
            }

            Connection.QueueModifyCreditMemo(debit,
                sequence =>
                {
                    ReportInfo($"Transfer credit for customer {firstItem.Customer.FullName} modified successfully", MessageLevel.Detailed);
                    // Modify worked!
                    debit.EditSequence = sequence;

                    // Only transfers are marked clean here; a refund stays dirty until its refund
                    // check step clears it.
                    QbDataProvider.SetDebitEditSequence(debit);
                    // This will result in unnecessary requests for Transfers-only, but saves a lookup.
                    if (debit is Transfer) QbDataProvider.ClearDebitDirty(debit);
                },
                err => ReportError(
                    $"Update debit credit memo #{debit.DebitNo}: {err.Message}")
            );
        }

        /// <summary>
        /// Without bill support the debit is reported and left unchanged. includeLineItems is true
        /// when any item is dirty or items were deleted, and it controls whether the lookup and the
        /// modify include line items.
        /// </summary>
        private void QueueModifyExistingBillPayment(HomestayDebit debit)
        {
            if (!Connection.SupportsBills)
            {
                ReportError("Some debits that were associated with bills have been modified, but QuickBooks now does not support bills. Unable to delete affected items. If you have downgraded your QuickBooks version, you may need to reset the sync in Stars.");
                return;
            }

            bool includeLineItems = debit.HasDeletedItems || debit.DebitItems.Any(x => x.Dirty);
            // See if there's an existing check.
            QbBillPaymentCheck qbCheck = GetExistingBillPayment(debit.TxnId, includeLineItems);
            // A payment that has vanished is matched or re-added, and the warning comes after
            // AssociateOrAdd, which may already have linked or queued a replacement.
            if (qbCheck == null)
            {
                // Check is deleted. Can't modify.
                debit.TxnId = null; // Don't associate it any more.
                AssociateOrAdd(debit);
                ReportWarning($"Accommodation debit for provider {debit.Vendor.Name} is no longer present in QuickBooks. Re-adding.");
                return;
            }

            // Taking QuickBooks' current sequence is what lets the modify below be accepted.
            if (qbCheck.EditSequence != debit.EditSequence)
            {
                ReportWarning($"Accommodation debit for provider {debit.Vendor.Name} was modified in both Stars and QuickBooks. Using Stars version.");
                debit.EditSequence = qbCheck.EditSequence;
            }

            if (includeLineItems)
                ReportInfo($"Debit line items have changed. Will attempt to update from Stars version.", MessageLevel.Detailed);

            // Modify existing vendor check. Note QBFC returns an error if the edit sequence isn't updated.
            Connection.QueueModifyBillPaymentCheck(debit, includeLineItems,
                sequence =>
                {
                    debit.EditSequence = sequence;
                    QbDataProvider.SetDebitEditSequence(debit);
                    // Only items that were dirty when the callback runs are cleared, and the debit
                    // flag is cleared after them.
                    foreach (DebitItem item in debit.DebitItems.Where(x => x.Dirty))
                        QbDataProvider.ClearDebitItemDirty(item);
                    QbDataProvider.ClearDebitDirty(debit);
                    ReportInfo($"{debit.TransactionType.GetDescription()} debit to {debit.Vendor.FullName} modified successfully.", MessageLevel.Detailed);
                },
                err => ReportError($"Update {debit.TransactionType.GetDescription()} debit to {debit.Vendor.FullName} ({debit.GetInfo()}): {err.Message}")
            );
        }

        /// <summary>
        /// Same flow as QueueModifyExistingBillPayment, but for plain checks kept in TxnId: find,
        /// re-add if gone, adopt the QuickBooks edit sequence, then queue the modify.
        /// </summary>
        private void QueueModifyExistingCheck(Debit debit)
        {
            bool includeLineItems = debit.HasDeletedItems || debit.DebitItems.Any(x => x.Dirty);
            // See if there's an existing check.
            QbCheck qbCheck = GetExistingCheck(debit, includeLineItems);
            // GetExistingCheck also returns null for an empty TxnId, so such a debit is matched or
            // re-added here too.
            if (qbCheck == null)
            {
                // Check is deleted. Can't modify.
                debit.TxnId = null; // Don't associate it any more.
                AssociateOrAdd(debit);
                ReportWarning($"Debit #{debit.DebitNo} is no longer present in QuickBooks. Re-adding.");
                return;
            }

            if (qbCheck.EditSequence != debit.EditSequence)
            {
                ReportWarning($"Debit #{debit.DebitNo} was modified in both Stars and QuickBooks. Using Stars version.");
                debit.EditSequence = qbCheck.EditSequence;
            }

            if (includeLineItems)
                ReportInfo("Debit line items have changed. Updating from Stars version.", MessageLevel.Detailed);

            // Modify existing vendor check. Note QBFC returns an error if the edit sequence isn't updated.
            Connection.QueueModifyVendorCheck(debit, includeLineItems, 
                sequence =>
                {
                    // The new sequence is saved before the dirty flags are cleared, and the debit
                    // flag is cleared last.
                    debit.EditSequence = sequence;
                    QbDataProvider.SetDebitEditSequence(debit);
                    foreach (DebitItem item in debit.DebitItems.Where(x => x.Dirty))
                        QbDataProvider.ClearDebitItemDirty(item);
                    QbDataProvider.ClearDebitDirty(debit);

                    DebitItem firstItem = debit.DebitItems.First();
                    switch (debit.TransactionType)
                    {
                        case DebitTransactionType.Accommodation:
                        case DebitTransactionType.AgentCommissionPayment:
                        case DebitTransactionType.AccommodationPlacementPayment:
                        case DebitTransactionType.AirportTransferPayment:
                        case DebitTransactionType.HealthInsurancePayment:
                            ReportInfo($"{debit.TransactionType.GetDescription()} debit to {debit.Vendor.FullName} modified successfully.", MessageLevel.Detailed);
                            break;
                        case DebitTransactionType.Transfer:
                            ReportInfo($"Transfer for {firstItem.Customer.FullName} added successfully.", MessageLevel.Detailed);
                            break;
                    }
                },
                err =>
                {
                    DebitItem firstItem = debit.DebitItems.First();
                    switch (debit.TransactionType)
                    {
                        case DebitTransactionType.Accommodation:
                        case DebitTransactionType.AgentCommissionPayment:
                        case DebitTransactionType.AccommodationPlacementPayment:
                        case DebitTransactionType.AirportTransferPayment:
                        case DebitTransactionType.HealthInsurancePayment:
                            ReportError($"Update {debit.TransactionType.GetDescription()} debit to {debit.Vendor.FullName} ({debit.GetInfo()}): {err.Message}");
                            break;
                        case DebitTransactionType.RefundToStudent:
                        case DebitTransactionType.RefundToAgent:
                            ReportError($"Update {debit.TransactionType.GetDescription()} debit for {firstItem.Customer.FullName}: {err.Message}");
                            break;
                    }
                }
            );
        }
    }
}
