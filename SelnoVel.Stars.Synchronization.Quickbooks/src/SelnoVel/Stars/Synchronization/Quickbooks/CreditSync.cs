/*
 * Pushes credits recorded in Stars to QuickBooks: new credits are matched to existing QuickBooks
 * transactions or created, changed ones are modified, and deleted ones are removed. DoSync drives
 * one run. It first queues deletions and flushes them with ExecuteQueuedRequests. It then routes
 * each dirty credit either through AssociateOrAdd or through QueueModifyCredit, and flushes the
 * queue again. Ordinary customer credits become credit memos that are applied to the invoice.
 * Agent credits become a receive-payment discount, paired with a zero-dollar vendor check whose
 * TxnId and edit sequence are stored separately. Some connection calls run at once and others are
 * queued, and queued success callbacks write TxnIds and edit sequences back through
 * QbDataProvider. Events ask the host UI for a bank account, an item type or a manual entry.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Linq;
using System.Net.Http;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Runtime.Remoting;
using System.Threading.Tasks;
using System.Windows.Forms;
using SelnoVel.Stars.Synchronization.Quickbooks.Models;
using SelnoVel.Stars.Synchronization.Quickbooks.Ux;

namespace SelnoVel.Stars.Synchronization.Quickbooks
   .SyncPipeline {
    /// <summary>
    /// One instance handles one run, because _ignoredItems accumulates across all credits processed
    /// by that instance and is never cleared.
    /// </summary>
    internal class CreditSync : SyncProcessBase {
        /// <summary>
        /// Holds the default check account name, which GetCheckAccountName reads, fills in and
        /// saves.
        /// </summary>
        private readonly IConfiguration _configuration;
        /// <summary>
        /// Codes of items whose creation was canceled by the user or threw a SyncException. Any
        /// later credit that uses one of these codes is skipped instead of prompting or failing
        /// again.
        /// </summary>
        private readonly List<string> _ignoredItems = new List<string>();

        /// <summary>
        /// The connection, data provider and log go to the base class, which exposes them as
        /// Connection, QbDataProvider and the Report methods. The configuration is kept here for
        /// the check account lookup.
        /// </summary>
        public CreditSync(
            QuickbooksConnection connection,
            IQbDataProvider qbDataProvider,
            ISyncLog syncLog,
            IConfiguration configuration) : base(connection,
            qbDataProvider, syncLog) {
            _configuration = configuration;
        }

        /// <summary>
        /// Returns true when the run completes or finds nothing to do, and false when a
        /// SyncException escapes the loop. A SyncException thrown for a single credit is reported
        /// and the loop moves on to the next credit. Connection and unexpected exceptions are
        /// reported and then rethrown to the caller.
        /// </summary>
        public override bool DoSync() {
            try {
                ReportInfo(
                    "Ensuring required items exist in QuickBooks.");
                ReportInfo("Ensuring accounts exist.",
                    MessageLevel.Detailed);
                // The agent fee reconciliation account must exist before any agent discount refers
                // to it, so it is created up front even when no agent credits are pending.
                if (Connection.AddIfNotExists(
                    Account.AgentFeeReconciliationAccount, true)) {
                    ReportInfo(
                        $"Account {Account.AgentFeeReconciliationAccount} was added successfully.");
                }

                ReportInfo("Cataloging credits.");
                // Both lists are materialized once so that the emptiness checks and the loops
                // below do not query the provider again.
                var credits = QbDataProvider.GetDirtyCredits().ToList();
                var deleted =
                    QbDataProvider.GetDeletedCreditTxnIds().ToList();
                // With no deletions and no dirty credits the run returns true early, and no queue
                // is flushed.
                if (!deleted.Any() && !credits.Any()) {
                    ReportInfo("No new or changed credits were found.");
                    return true;
                }

                if (deleted.Any()) {
                    ReportInfo("Processing deleted credits.");
                    // Each deletion is only queued here; the lookups inside QueueDeleteQbCredit
                    // still run immediately.
                    foreach (var item in deleted) QueueDeleteQbCredit(item);
                }

                ReportInfo("Waiting for all requests to finish....");
                // The queued deletions are flushed before any adds or modifications are queued, so
                // the two batches do not share a queue.
                Connection.ExecuteQueuedRequests();

                if (credits.Any()) {
                    ReportInfo(
                        "Processing new and changed credits. This may take a while.");
                    foreach (var credit in credits) {
                        ReportInfo(
                            $"Processing credit for invoice #{credit.InvoiceNo}",
                            MessageLevel.Detailed);

                        ReportInfo($"Credit # is {credit.CreditNo}",
                            MessageLevel.Verbose);

                        // A credit whose invoice has no TxnId is processed only when the invoice
                        // is marked ignored; it is then added but not applied. Otherwise the
                        // credit is skipped, and it stays dirty for a later run.
                        if (string.IsNullOrEmpty(credit.InvoiceTxnId)) {
                            if (credit.IsInvoiceIgnored) {
                                ReportWarning(
                                    $"Invoice #{credit.InvoiceNo} for customer {credit.Customer.FullName} has been " +
                                    "ignored (possibly it has a date earlier than the initial sync date). The credit will be added but " +
                                    "you will need to manually associate it with the invoice. This credit has a date of " +
                                    $"{credit.CreditDate:d} " +
                                    $"and an amount of {credit.Amount:c}.");
                            } else {
                                ReportWarning(
                                    $"Invoice #{credit.InvoiceNo} hasn't been added to QuickBooks yet." +
                                    " Skipping credit.");
                                continue;
                            }
                        }

                        // A null TxnId means the credit was never linked to a QuickBooks
                        // transaction. Anything else is treated as an update of an existing
                        // transaction.
                        if (credit.TxnId == null) {
                            //Not previously sent to QB
                            ReportInfo("This is a new credit.",
                                MessageLevel.Detailed);
                            try {
                                AssociateOrAdd(credit);
                            } catch (SyncException ex) {
                                ReportError(
                                    $"Processing credit for invoice #{credit.InvoiceNo}: {ex.Message}");
                            }
                        } else {
                            //Modify
                            ReportInfo("This is an updated credit.",
                                MessageLevel.Detailed);
                            try {
                                QueueModifyCredit(credit);
                            } catch (SyncException ex) {
                                ReportError(
                                    $"Processing credit for invoice #{credit.InvoiceNo}: {ex.Message}");
                            }
                        }
                    }
                }

                ReportInfo("Waiting for all requests to finish....");
                // Flushes the adds, applications, checks and modifications queued in the loop, so
                // their success callbacks can store TxnIds and edit sequences.
                Connection.ExecuteQueuedRequests();

                ReportInfo("Credit sync has finished successfully.");
            } catch (AggregateException e) {
                // Only a single inner exception is translated here; an aggregate holding several
                // is rethrown unchanged.
                if (e.InnerExceptions.Count > 1) throw;
                if (e.InnerExceptions[0] is TimeoutException) {
                    ReportError(
                        "QuickBooks did not respond to one or more requests. Please try again. If you see errors during the next " +
                        "sync, please check your network connection.");
                    throw e.InnerExceptions[0];
                }

                // Net effect: a TaskCanceledException whose token was not cancelled is turned into
                // a new TimeoutException. Every other single inner exception, including
                // HttpRequestException, leads to a rethrow of the original aggregate.
                var outer = e.InnerExceptions[0] is HttpRequestException;
                if (!(e.InnerExceptions[0] is TaskCanceledException ex) ||
                    ex.CancellationToken.IsCancellationRequested)
                    outer = true;

                ReportError(
                    "QuickBooks did not respond to one or more requests. Please try again. If you see errors during the next " +
                    "sync, please check your network connection.");
                if (outer) throw;
                throw new TimeoutException();
            } catch (RemotingException) {
                // Remoting and socket failures are reported with a retry hint and then rethrown,
                // so the caller decides whether to go on.
                ReportError(
                    "The connection was interrupted during sync. Please try again.");
                throw;
            } catch (SocketException) {
                ReportError(
                    "The connection was interrupted during sync. Please try again. If you see errors during the next sync, please close and " +
                    "restart QuickBooks or the RDS Server.");
                throw;
            } catch (SyncException ex) {
                // Only this exception type ends the run with false instead of propagating to the
                // caller.
                ReportError(
                    $"An error occurred which prevents this process from continuing: {ex.Message}");
                return false;
            } catch (Exception ex) {
                ReportError(
                    "An unexpected error occurred which may result in duplicate entries in QuickBooks. Please contact " +
                    $"support for assistance. Error: {ex.Message}");
                throw;
            }

            return true;
        }

        /// <summary>
        /// Raised synchronously when no default check account is configured. The handler must set
        /// Account on the arguments, because GetCheckAccountName reads it right after raising the
        /// event.
        /// </summary>
        public event EventHandler<AccountSelectionNeededEventArgs>
            AccountSelectionNeeded;

        protected virtual void OnAccountSelectionNeeded(
            AccountSelectionNeededEventArgs e) {
            AccountSelectionNeeded?.Invoke(this, e);
        }

        public event EventHandler<ManualEntryNeededEventArgs>
            ManualEntryNeeded;

        protected virtual void OnManualEntryNeeded(
            ManualEntryNeededEventArgs e) {
            ManualEntryNeeded?.Invoke(this, e);
        }

        /// <summary>
        /// Asks for the bank account only once. The first choice is saved to the configuration, and
        /// later calls, including those in other runs, return the saved name.
        /// </summary>
        private string GetCheckAccountName() {
            if (string.IsNullOrEmpty(_configuration.DefaultCheckAccountName)
            ) {
                var dialog = new AccountSelectionNeededEventArgs(
                    "Select the bank account to be used for refunds and payments.",
                    new ReadOnlyCollection<QbAccount>(
                        Connection.GetAccounts(AccountType.Bank)));
                OnAccountSelectionNeeded(dialog);

                // Saving right away means a later credit in the same run does not raise the event
                // again.
                _configuration.DefaultCheckAccountName = dialog.Account.Name;
                _configuration.Save();
            }

            return _configuration.DefaultCheckAccountName;
        }

        /// <summary>
        /// Agent credits go to the discount-and-check path and all other credits go to the credit
        /// memo path. Both paths first try to link an existing QuickBooks transaction before
        /// creating one.
        /// </summary>
        private void AssociateOrAdd(Credit credit) {
            if (credit.IsAgentCredit) {
                AssociateOrAddAgentCredit(credit);
            } else {
                AssociateOrAddNonAgentCredit(credit);
            }
        }

        /// <summary>
        /// Raised when an item of type Other must be created. The handler sets ItemType on the
        /// arguments, or sets Cancel to skip the item.
        /// </summary>
        public event
            EventHandler<NewOtherItemTypeNeededCancelEventArgs>
            NewOtherItemTypeNeeded;

        protected virtual void OnNewOtherItemTypeNeeded(
            NewOtherItemTypeNeededCancelEventArgs e) {
            NewOtherItemTypeNeeded?.Invoke(this, e);
        }

        /// <summary>
        /// If no matching credit memo is found, this ensures that the customer and the item exist,
        /// then queues the memo and, unless the invoice is ignored, queues its application to the
        /// invoice.
        /// </summary>
        private void AssociateOrAddNonAgentCredit(Credit credit) {
            Debug.Assert(!credit.IsAgentCredit);

            if (!FindAndAssociateMatchingQbCredit(credit)) {
                ReportInfo("Credit will be added to QuickBooks.",
                    MessageLevel.Detailed);
                // The customer is created synchronously so that the queued credit memo can refer
                // to it.
                if (Connection.AddIfNotExists(credit.Customer))
                    ReportInfo(
                        $"Customer {credit.Customer.FullName} added successfully.",
                        MessageLevel.Detailed);

                var item = credit.Item;

                if (!Connection.Exists(item)) {
                    // A code already in the ignore list makes this credit return silently with a
                    // warning, without raising the event again. The credit stays dirty because
                    // nothing is associated.
                    if (_ignoredItems.Contains(item.Code)) {
                        ReportWarning(
                            $"Processing credit #{credit.CreditNo}: Item {item.Code} has not been added to QuickBooks yet." +
                            " Skipping credit.");
                        return;
                    }

                    // Maps the Stars item type to a QuickBooks item type. For example, Insurance
                    // becomes SalesTax and Tuition becomes Service. Only Other needs user input,
                    // and any unlisted type throws NotSupportedException, which DoSync treats as
                    // unexpected.
                    switch (item.StarsItemType) {
                    case ItemType.Tuition:
                    case ItemType.Agent:
                    case ItemType.AirportPickup:
                    case ItemType.AccommodationArrangement:
                    case ItemType.AccomodationPayment:
                        item.ItemType = QbItemType.Service;
                        break;
                    case ItemType.Insurance:
                        item.ItemType = QbItemType.SalesTax;
                        break;
                    // The arguments offer the connection's possible item types. Because the event
                    // is raised synchronously, Cancel and ItemType can be read straight
                    // afterwards.
                    case ItemType.Other:
                        var dialog =
                            new NewOtherItemTypeNeededCancelEventArgs(item,
                                Connection.GetPossibleItemTypes(), false);
                        OnNewOtherItemTypeNeeded(dialog);
                        if (dialog.Cancel) {
                            ReportWarning(
                                $"Processing credit #{credit.CreditNo}: Adding item {item.Code} was canceled. Skipping invoice.");
                            _ignoredItems.Add(item.Code);
                            return;
                        }

                        item.ItemType = dialog.ItemType;
                        break;
                    default:
                        throw new NotSupportedException();
                    }

                    // A failed add puts the code on the ignore list before rethrowing. DoSync
                    // reports the SyncException for this credit, and later credits that use the
                    // item are skipped.
                    try {
                        Connection.Add(item);
                        ReportInfo(
                            $"Item {item.Code} added successfully. Be sure to assign the correct account in QuickBooks.");
                    } catch (SyncException) {
                        _ignoredItems.Add(item.Code);
                        throw;
                    }
                }

                // The success callback stores the new TxnId and edit sequence and links the credit
                // in Stars. The error callback only reports, so a failed add leaves the credit
                // unlinked and dirty.
                Connection.QueueAddCreditMemo(credit,
                    (id, sequence) => {
                        ReportInfo(
                            $"Credit for invoice #{credit.InvoiceNo} added successfully",
                            MessageLevel.Detailed);
                        credit.TxnId = id;
                        credit.EditSequence = sequence;
                        QbDataProvider.AssociateCredit(credit);
                    }, error => ReportError(
                        $"Add credit #{credit.CreditNo}: {error.Message}"));
                // The application is queued after the add. Its error handler reads credit.TxnId to
                // tell whether the add callback had already stored an ID.
                if(!credit.IsInvoiceIgnored)
                QueueApplyCreditToInvoice(credit);
            }
        }

        /// <summary>
        /// The agent path first looks for an existing discount. Without one, a discount for an
        /// ignored invoice has to be entered by hand, because there is no invoice TxnId to apply it
        /// to. Otherwise a receive-payment discount and a matching vendor check are queued.
        /// </summary>
        private void AssociateOrAddAgentCredit(Credit credit) {
            Debug.Assert(credit.IsAgentCredit);

            if (!FindAndAssociateMatchingQbDiscount(credit)) {
                // The verify callback reruns FindAndAssociateMatchingQbDiscount, so a transaction
                // the user entered by hand is found, linked and given its vendor check in the same
                // way as an automatic match.
                if (credit.IsInvoiceIgnored) {
                    var dialog = new ManualEntryNeededEventArgs(credit,
                        "To enter an " +
                        $"{credit.CreditType.GetDescription()} Credit, you must enter it as a discount.\n" +
                        "\n1. Enter a new Receive Payment transaction and set the date to " +
                        $"{credit.CreditDate:d}." +
                        "\n2. Highlight (select) the correct invoice - this is important." +
                        "\n3. Leave the amount as zero, but instead click Discount & Credits." +
                        "\n4. Go to the Discount tab and type in " +
                        $"{credit.Amount} as the Amount of Discount." +
                        "\n5. Choose \"Agent Fee Reconciliation\" as the Discount Account." +
                        "\n6. Finally, click Done then save the transaction.",
                        "Ok. I have just entered this transaction. Please verify and apply it to the vendor for me.",
                        "This transaction should not be entered. Ignore it and do not bother me again, even if I change the date or delete it.",
                        a => FindAndAssociateMatchingQbDiscount(credit),
                        "We were unable to find your transaction. Please make sure you follow the instructions exactly or we will " +
                        "not know what to look for.",
                        "Stars is unable to automatically sync this agent fee credit.",
                        null);
                    OnManualEntryNeeded(dialog);
                    // OK means the verify callback succeeded, Ignore marks the credit ignored in
                    // Stars, and Cancel leaves it untouched so the prompt appears again on the
                    // next run. Other results fall through with nothing reported.
                    switch (dialog.DialogResult) {
                    case DialogResult.OK:
                        ReportInfo(
                            "Agent fee/incentive credit manually added by user and synchronized.",
                            MessageLevel.Detailed);
                        return;
                    case DialogResult.Ignore:
                        ReportWarning(
                            $"Agent fee/incentive credit for invoice {credit.InvoiceNo} ignored by user request. Transaction will not be " +
                            "synchronized");
                        QbDataProvider.IgnoreCredit(credit);
                        return;
                    case DialogResult.Cancel:
                        ReportInfo(
                            "Action on agent fee/incentive credit deferred by user. Will ask again on next sync.",
                            MessageLevel.Detailed);
                        return;
                    }
                } else {
                    ReportInfo("Credit will be added to QuickBooks.",
                        MessageLevel.Detailed);
                    // Queued in the same way as a credit memo. TxnId and EditSequence are set only
                    // when the queued request succeeds.
                    Connection.QueueAddAgentCreditReceivePayment(credit,
                        (txnId, editSequence) => {
                            ReportInfo(
                                $"Agent Credit (discount) for invoice #{credit.InvoiceNo} added to customer successfully",
                                MessageLevel.Detailed);
                            credit.TxnId = txnId;
                            credit.EditSequence = editSequence;
                            QbDataProvider.AssociateCredit(credit);
                        }, error => ReportError(
                            $"Add agent credit (discount) for invoice #{credit.InvoiceNo}: {error.Message}"));
                    // The search runs immediately, before the queued discount is executed. A
                    // zero-dollar check is queued only when no unlinked matching check already
                    // exists. GetCheckAccountName may prompt at this point.
                    if (!FindExistingVendorCheck(credit)) {
                        Connection.QueueAddZeroDollarCheckToApplyAgentCreditToVendorForQueuedCredit(credit,
                            GetCheckAccountName(),
                            GetZeroDollarCheckMemo(credit),
                            (txnId, editSequence) => {
                                ReportInfo(
                                    $"Agent credit (check) for invoice #{credit.InvoiceNo} added to vendor successfully",
                                    MessageLevel.Detailed);
                                credit.CheckTxnId = txnId;
                                credit.CheckEditSequence = editSequence;
                                QbDataProvider.AssociateCreditCheck(credit);
                            },
                            err => ReportError(
                                $"Applying agent credit (check) for invoice #{credit.InvoiceNo} to vendor: {err.Message}"));
                    }
                }
            }
        }


        /// <summary>
        /// Synchronous counterpart of QueueApplyCreditToInvoice, used for credits that already
        /// exist in QuickBooks. Both TxnIds must be non-empty. A returned error becomes a
        /// SyncException with a hint for two error types; for example, TransactionLimitExceeded
        /// appends the note about another credit.
        /// </summary>
        private void ApplyExistingCreditToInvoice(Credit credit) {
            if (string.IsNullOrEmpty(credit.TxnId))
                throw new
                    SyncException("Cannot apply credit. TxnId is not valid.");

            if (string.IsNullOrEmpty(credit.InvoiceTxnId))
                throw new
                    SyncException(
                        "Cannot apply credit. Invoice TxnId is not valid.");

            // A null return is read as success; any error object is turned into an exception.
            var err = Connection.ApplyCreditToInvoice(credit);
            if (err != null) {
                var message =
                    $"Applying credit to invoice #{credit.InvoiceNo}: {err.Message}";
                if (err.ErrorType ==
                    QuickbooksErrorType.TransactionLimitExceeded)
                    message +=
                        " Make sure the item hasn't already been paid by another credit.";
                if (err.ErrorType ==
                    QuickbooksErrorType.InvalidTypeReferenced)
                    message +=
                        " Make sure the invoice hasn't already been credited or paid manually.";
                throw new SyncException(message);
            }
        }

        /// <summary>
        /// The result arrives through callbacks, so failures are reported rather than thrown, and
        /// the rest of the loop is not interrupted.
        /// </summary>
        private void QueueApplyCreditToInvoice(Credit credit) {
            Connection.QueueApplyCreditToInvoice(credit,
                () => ReportInfo(
                    $"Credit for invoice #{credit.InvoiceNo} applied successfully",
                    MessageLevel.Verbose),
                err => {
                    var message =
                        $"Applying credit for invoice #{credit.InvoiceNo}: {err.Message}";
                    if (err.ErrorType ==
                        QuickbooksErrorType.TransactionLimitExceeded)
                        message +=
                            " Make sure the item hasn't already been paid by another receipt.";
                    if (err.ErrorType ==
                        QuickbooksErrorType.InvalidTypeReferenced)
                        message +=
                            " Make sure the invoice hasn't already been credited or paid manually.";
                    // If the add callback already stored a TxnId, the memo exists but is
                    // unapplied, and the message says it will be retried.
                    if (!string.IsNullOrEmpty(credit.TxnId))
                        message +=
                            " The credit has been added but not applied. Will retry on next sync.";
                    ReportError(message);
                });
        }

        /// <summary>
        /// Throws ArgumentException when the credit is already linked. Returns false when nothing
        /// matches. Otherwise it links the chosen memo and, if that memo is unapplied and the
        /// invoice is not ignored, applies it at once. It still returns true when that application
        /// fails, because the link has already been saved.
        /// </summary>
        private bool FindAndAssociateMatchingQbCredit(Credit credit) {
            if (!string.IsNullOrEmpty(credit.TxnId))
                throw new ArgumentException(
                    "Already associated with a TxnId!");

            ReportInfo("Finding matching credits for customer.",
                MessageLevel.Verbose);
            // QbDataProvider.IsCreditTxnIdInUse is passed to the connection as a predicate for the
            // search.
            var results = Connection
                .GetMatchingCreditMemos(credit, QbDataProvider.IsCreditTxnIdInUse)
                .ToList();
            if (!results.Any()) {
                ReportInfo("No match found in QuickBooks.",
                    MessageLevel.Verbose);
                return false;
            }

            var match = results.First();

            // Tie-break by reference number. For example, with three matches and CreditNo 1042, a
            // single memo whose RefNumber is "1042" wins without a warning. If no memo has "1042",
            // or two do, the first candidate is used and a warning is logged.
            if (results.Count() > 1) {
                var refNumberFilter = results.Where(x =>
                    x.CreditMemo.RefNumber ==
                    credit.CreditNo.ToString()).ToList();

                if (!refNumberFilter.Any()) {
                    ReportWarning(
                        $"Multiple matches found for credit {credit.CreditNo}. Using first.");
                } else {
                    match = refNumberFilter.First();

                    if (refNumberFilter.Count() > 1)
                        ReportWarning(
                            $"Multiple matches found for credit {credit.CreditNo}. Using first.");
                }
            }

            ReportInfo(
                "Matching credit found in QuickBooks! Syncing data.",
                MessageLevel.Detailed);
            // The link is saved immediately, not queued, so a later failure while applying the
            // memo does not lose it.
            credit.TxnId = match.CreditMemo.TxnId;
            credit.EditSequence = match.CreditMemo.EditSequence;
            QbDataProvider.AssociateCredit(credit);

            // An unapplied memo for an ignored invoice is left as it is. The warning is written
            // only for non-agent credits.
            if (match.NeedsToBeApplied)
                if (credit.IsInvoiceIgnored) {
                    if (!credit.IsAgentCredit)
                        ReportWarning(
                            $"Credit for invoice #{credit.InvoiceNo} exists but Stars cannot apply it to the invoice because the invoice has been ignored (possibly the invoice date is before the initial sync date). Please associate this credit manually.");
                } else {
                    ReportInfo(
                        $"Credit for invoice #{credit.InvoiceNo} exists but is not applied to any invoices yet. Applying now.",
                        MessageLevel.Verbose);
                    try {
                        ApplyExistingCreditToInvoice(credit);
                        ReportInfo(
                            $"Credit for invoice #{credit.InvoiceNo} applied successfully",
                            MessageLevel.Detailed);
                    } catch (SyncException ex) {
                        ReportError(
                            $"Applying credit for invoice #{credit.InvoiceNo}: {ex.Message}");
                    }
                }

            return true;
        }

        /// <summary>
        /// Same search and tie-break as FindAndAssociateMatchingQbCredit, but over receive-payment
        /// discounts. The RefNumber is on the result itself, and an existing link raises
        /// SyncException instead of ArgumentException.
        /// </summary>
        private bool FindAndAssociateMatchingQbDiscount(Credit credit) {
            if (!string.IsNullOrEmpty(credit.TxnId))
                throw new SyncException(
                    "Credit is already associated with a TxnId!");

            ReportInfo("Finding matching payments (discounts) for customer.",
                MessageLevel.Verbose);
            var results = Connection
                .GetMatchingAgentDiscounts(credit,
                    QbDataProvider.IsCreditTxnIdInUse).ToList();
            if (!results.Any()) {
                ReportInfo("No match found in QuickBooks.",
                    MessageLevel.Verbose);
                return false;
            }

            var match = results.First();
            if (results.Count() > 1) {
                var refNumberFilter = results.Where(x =>
                    x.RefNumber ==
                    credit.CreditNo.ToString()).ToList();

                if (!refNumberFilter.Any()) {
                    ReportWarning(
                        $"Multiple matches found for credit {credit.CreditNo}. Using first.");
                } else {
                    match = refNumberFilter.First();

                    if (refNumberFilter.Count() > 1)
                        ReportWarning(
                            $"Multiple matches found for credit {credit.CreditNo}. Using first.");
                }
            }

            ReportInfo(
                "Matching payment (discount) found in QuickBooks! Syncing data.",
                MessageLevel.Detailed);
            credit.TxnId = match.TxnId;
            credit.EditSequence = match.EditSequence;
            QbDataProvider.AssociateCredit(credit);
            // A linked discount also needs its vendor check. A SyncException thrown from here
            // propagates to the caller even though the discount link is already saved.
            AssociateOrCreateVendorCheck(credit);

            return true;
        }

        /// <summary>
        /// Searches for zero-dollar checks, passing IsCreditCheckTxnIdInUse as the filter
        /// predicate. It links the first result without a RefNumber tie-break and warns when there
        /// is more than one.
        /// </summary>
        private bool FindExistingVendorCheck(Credit credit) {
            ReportInfo("Finding matching checks for vendor.",
                MessageLevel.Verbose);
            var results = Connection
                .GetMatchingZeroDollarChecks(credit,
                    QbDataProvider.IsCreditCheckTxnIdInUse).ToList();

            if (!results.Any()) {
                ReportInfo("No match found in QuickBooks.",
                    MessageLevel.Verbose);
                return false;
            }

            // Skip(1).Any() tests for a second element without counting the whole list.
            if (results.Skip(1).Any()) {
                ReportWarning(
                    $"Multiple matches found for credit {credit.CreditNo} vendor check. Using first.");
            }

            var match = results.First();
            ReportInfo("Matching check found in QuickBooks! Syncing data.",
                MessageLevel.Detailed);
            credit.CheckTxnId = match.TxnId;
            credit.CheckEditSequence = match.EditSequence;
            QbDataProvider.AssociateCreditCheck(credit);

            return true;
        }

        /// <summary>
        /// Re-reads the linked check by CheckTxnId and accepts it only if it still exists, its
        /// payee is a vendor or unspecified, the payee name equals the agent's full name under a
        /// current-culture case-insensitive comparison, and credit.IsMatch accepts it.
        /// </summary>
        private bool VerifyExistingVendorCheck(Credit credit) {
            var match = Connection.GetVendorZeroDollarCheckByTxnId(
                credit.CheckTxnId,
                true);
            if (match == null) {
                ReportInfo("No match found in QuickBooks. Verify failed!",
                    MessageLevel.Verbose);
                return false;
            }
            // An Unspecified payee type is accepted as well as Vendor, so only a payee of some
            // other known type fails the check.
            if (match.Payee.EntityType != EntityType.Vendor &&
                match.Payee.EntityType != EntityType.Unspecified) {
                ReportWarning(
                    "Agent fee check exists but does not seem to be applied to a vendor anymore. Verify failed!");
                return false;
            }
            if (!match.Payee.EntityName.Equals(
                credit.Agent.FullName,
                StringComparison.CurrentCultureIgnoreCase)) {
                ReportWarning(
                    "Agent fee check exists but vendor name does not match anymore. Verify failed!");
                return false;
            }
            if (!credit.IsMatch(match)) {
                ReportWarning(
                    "Agent fee check exists but amounts do not match anymore. Verify failed!");
                return false;
            }

            ReportInfo(
                "Payment (discount) check verified OK.",
                MessageLevel.Detailed);

            return true;
        }


        /// <summary>
        /// Creates the zero-dollar vendor check synchronously. It requires a TxnId and an Agent,
        /// and throws SyncException when either is missing or the connection returns an error.
        /// </summary>
        private void ApplyExistingCreditToVendor(Credit credit) {
            if (string.IsNullOrEmpty(credit.TxnId))
                throw new SyncException(
                    "Cannot apply credit. TxnId is not valid.");

            if (credit.Agent == null)
                throw new SyncException(
                    "Cannot apply credit. Agent is not valid.");

            var additionResponse = Connection
                .AddZeroDollarCheckToApplyAgentCreditToVendor(credit,
                    GetCheckAccountName(), GetZeroDollarCheckMemo(credit));
            // On error the stored check link is removed before throwing, so the next run searches
            // or creates again instead of trusting it.
            if (additionResponse.Error != null) {
                QbDataProvider.UnassociateCreditCheck(credit);
                throw new SyncException(
                    $"Applying credit for invoice #{credit.InvoiceNo} to vendor: {additionResponse.Error.Message}");
            }

            credit.CheckTxnId = additionResponse.TxnId;
            credit.CheckEditSequence = additionResponse.EditSequence;
            QbDataProvider.AssociateCreditCheck(credit);
        }

        /// <summary>
        /// AgentFee and AgentIncentive get fixed memo texts, and any other credit type uses its
        /// description.
        /// </summary>
        private static string GetZeroDollarCheckMemo(Credit credit) {
            switch (credit.CreditType) {
            case CreditType.AgentFee:
                return "Paid In Net";
            case CreditType.AgentIncentive:
                return "Agent Incentive";
            default:
                return credit.CreditType.GetDescription();
            }
        }

        /// <summary>
        /// If a check is already linked, failing verification throws. Otherwise an unlinked match
        /// is adopted, or a new check is created. Creation errors that are SyncExceptions are only
        /// reported.
        /// </summary>
        private void AssociateOrCreateVendorCheck(Credit credit) {
            if (!string.IsNullOrEmpty(credit.CheckTxnId)) {
                if (!VerifyExistingVendorCheck(credit))
                    throw new
                        SyncException(
                            "Credit is already associated with a vendor check which either does not exist or does not match anymore!");
            } else {
                if (FindExistingVendorCheck(credit)) return;

                ReportInfo(
                    "Payment (discount) for credit on invoice #" +
                    credit.InvoiceNo + " exists but not applied to the vendor. Applying now.",
                    MessageLevel.Verbose);
                try {
                    ApplyExistingCreditToVendor(credit);
                    ReportInfo(
                        "Credit for invoice #" + credit.InvoiceNo +
                        " applied to vendor successfully",
                        MessageLevel.Detailed);
                } catch (SyncException ex) {
                    ReportError(
                        "Applying credit for invoice #" +
                        credit.InvoiceNo + " to vendor: " + ex.Message);
                } catch (COMException ex) {
                    // COM errors in the range 0x80040300 to 0x800403FF are reported with the
                    // invoice number first. Every COMException, inside or outside that range, is
                    // rethrown.
                    var err = (uint) ex.ErrorCode;
                    if (err >= 0x80040300 && err < 0x80040400)
                        ReportError(
                            "Applying credit for invoice #" +
                            credit.InvoiceNo + ": " + ex.Message);
                    throw;
                }
            }
        }

        /// <summary>
        /// The connection's result is returned unchanged, and callers take null to mean the memo is
        /// gone.
        /// </summary>
        private QbCreditMemo GetExistingQbCredit(string txnId) {
            ReportInfo(
                $"Finding matching existing credit with ID {txnId}.",
                MessageLevel.Verbose);
            return Connection.GetCreditMemoByTxnId(txnId);
        }

        private QbReceivePayment GetExistingQbDiscount(string txnId) {
            ReportInfo(
                $"Finding matching existing agent credit (discount) with ID {txnId}.",
                MessageLevel.Verbose);
            return Connection.GetAgentCreditDiscountByTxnId(txnId);
        }

        private QbCheck GetExistingQbCheck(string txnId) {
            ReportInfo(
                $"Finding matching existing vendor check with ID {txnId}.",
                MessageLevel.Verbose);
            return Connection.GetVendorZeroDollarCheckByTxnId(txnId, false);
        }

        /// <summary>
        /// Looks up the deleted transaction by its kind. IsCheck is tested first, then
        /// IsAgentCredit, and credit memo is the fallback. A transaction missing from QuickBooks
        /// only has its deletion record cleared; an existing one gets a queued delete.
        /// </summary>
        private void QueueDeleteQbCredit(DeletedCreditInfo info) {

            QbTransactionInfo transactionInfo;
            // Checks are fetched with false as the second argument, the same value
            // GetExistingQbCheck passes.
            if (info.IsCheck) {
                var check = Connection.GetExistingCheck(info.TxnId, false);
                if (check == null)
                    transactionInfo = null;
                else
                    transactionInfo = new QbTransactionInfo {
                        TransactionType = TransactionType.Check,
                        TxnId = info.TxnId
                    };
            } else if(info.IsAgentCredit)
            {
                var receipt = Connection.GetExistingReceiptByTxnId(info.TxnId);
                if (receipt == null)
                    transactionInfo = null;
                else
                    transactionInfo = new QbTransactionInfo()
                    {
                        TransactionType = TransactionType.ReceivePayment,
                        TxnId = info.TxnId
                    };
            }
            else {
                var credit = Connection.GetCreditMemoByTxnId(info.TxnId);
                if (credit == null)
                    transactionInfo = null;
                else
                    transactionInfo = new QbTransactionInfo {
                        TransactionType = TransactionType.CreditMemo,
                        TxnId = info.TxnId
                    };
            }

            // With nothing left to delete, clearing the record here keeps the deletion from being
            // processed on every run.
            if (transactionInfo == null) {
                QbDataProvider.ClearDeletedCredit(info.TxnId);
                ReportInfo(
                    $"Deleted credit (ID {info.TxnId}) was already deleted from QuickBooks.",
                    MessageLevel.Verbose);
                return;
            }

            // Guards the transaction type before queueing, so only credit memos, receive payments
            // and checks are passed to QueueDelete.
            if (transactionInfo.TransactionType != TransactionType.CreditMemo
                && transactionInfo.TransactionType !=
                TransactionType.ReceivePayment
                && transactionInfo.TransactionType !=
                TransactionType.Check)
                throw new SyncException(
                    $"Querying existing transaction ID {info.TxnId}: Unexpected transaction type '{transactionInfo.TransactionType}' returned.");

            // The deletion record is cleared only in the success callback. On failure it is kept
            // and the error is reported.
            Connection.QueueDelete(transactionInfo,
                response => {
                    ReportInfo(
                        $"Credit #{response.RefNumber} deleted successfully",
                        MessageLevel.Detailed);
                    QbDataProvider.ClearDeletedCredit(info.TxnId);
                }, error => ReportError(
                    $"Delete transaction ID {info.TxnId}: {error.Message}"));
        }

        private void QueueModifyCredit(Credit credit) {
            if (credit.IsAgentCredit) {
                QueueModifyAgentCredit(credit);
            } else {
                QueueModifyNonAgentCredit(credit);
            }
        }

        /// <summary>
        /// If the memo has vanished from QuickBooks, the TxnId is cleared and AssociateOrAdd may
        /// relink or recreate it. If it still exists, a modify request is queued; the new edit
        /// sequence is stored and the dirty flag cleared only when that request succeeds.
        /// </summary>
        private void QueueModifyNonAgentCredit(Credit credit) {
            Debug.Assert(!credit.IsAgentCredit);

            var match = GetExistingQbCredit(credit.TxnId);

            // Clearing TxnId first is required, because FindAndAssociateMatchingQbCredit throws
            // when the credit is still linked.
            if (match == null) {
                credit.TxnId = null;
                ReportWarning(
                    $"Credit for invoice #{credit.InvoiceNo} is no longer present in QuickBooks. Re-adding.");
                AssociateOrAdd(credit);
            } else {
                // Taking QuickBooks's edit sequence lets the modify request pass the concurrency
                // check, so the Stars values overwrite any edits made in QuickBooks.
                if (match.EditSequence != credit.EditSequence) {
                    ReportWarning(
                        $"Credit for invoice #{credit.InvoiceNo} was modified in both Stars and QuickBooks. Using Stars version.");
                    credit.EditSequence = match.EditSequence;
                }

                Connection.QueueModifyCredit(credit,
                    editSequence => {
                        ReportInfo(
                            $"Credit for invoice #{credit.InvoiceNo} modified successfully",
                            MessageLevel.Detailed);
                        credit.EditSequence = editSequence;
                        QbDataProvider.SetCreditEditSequence(credit);
                        QbDataProvider.ClearCreditDirty(credit);
                    }, err => ReportError(
                        $"Update credit #{credit.CreditNo}: {err.Message}"));
            }
        }

        /// <summary>
        /// Modifies the discount, then makes sure a vendor check exists and is current. The check
        /// is found, created or modified depending on whether CheckTxnId is set and still resolves.
        /// Only the discount callback clears the dirty flag.
        /// </summary>
        private void QueueModifyAgentCredit(Credit credit) {
            Debug.Assert(credit.IsAgentCredit);

            var match = GetExistingQbDiscount(credit.TxnId);

            // Both IDs are cleared so that the discount and the check are searched for or created
            // again by the add path.
            if (match == null) {
                credit.TxnId = null;
                credit.CheckTxnId = null;
                ReportWarning(
                    $"Agent credit (discount) for invoice #{credit.InvoiceNo} is no longer present in QuickBooks. Re-adding.");
                AssociateOrAdd(credit);
            } else {
                if (match.EditSequence != credit.EditSequence) {
                    ReportWarning(
                        $"Agent credit (discount) for invoice #{credit.InvoiceNo} was modified in both Stars and " +
                        "QuickBooks. Using Stars version.");
                    credit.EditSequence = match.EditSequence;
                }

                // The edit sequence is stored and the dirty flag cleared only on success, so a
                // failed update is retried on the next sync.
                Connection.QueueModifyAgentCreditReceivePayment(credit,
                    editSequence => {
                        credit.EditSequence = editSequence;
                        QbDataProvider.SetCreditEditSequence(credit);
                        QbDataProvider.ClearCreditDirty(credit);
                    }, err =>
                        ReportError(
                            $"Modify agent credit (discount) for invoice #{credit.InvoiceNo}: " +
                            err.Message));

                // With no linked check, an unlinked match is adopted, or a check is created
                // synchronously. ApplyExistingCreditToVendor can throw SyncException, which DoSync
                // reports for this credit.
                if (string.IsNullOrEmpty(credit.CheckTxnId)) {
                    if (FindExistingVendorCheck(credit))
                        ReportInfo(string.Format(
                            "Agent credit vendor check for invoice #{0} was found and synched.",
                            credit.InvoiceNo));
                    else {
                        ReportWarning(string.Format(
                            "Agent credit for invoice #{0} has not been applied to the vendor. Applying now.",
                            credit.InvoiceNo));
                        ApplyExistingCreditToVendor(credit);
                    }
                } else {
                    var check = GetExistingQbCheck(
                        credit.CheckTxnId);

                    // The stale CheckTxnId is cleared before searching for a replacement, and a
                    // new check is created only if none is found.
                    if (check == null) {
                        credit.CheckTxnId = null;
                        if (FindExistingVendorCheck(credit))
                    {
                            ReportInfo(string.Format(

                               "Agent credit vendor check for invoice #{0} was no longer present in QuickBooks, but a replacement transaction WAS found and synched.",
                               credit.InvoiceNo));
                    }
                        else {
                            ReportWarning(string.Format(
                                "Agent credit vendor check for invoice #{0} is no longer present in QuickBooks. Re-applying now.",
                                credit.InvoiceNo));
                            ApplyExistingCreditToVendor(credit);
                        }
                    } else {
                        // As with the discount, the check adopts QuickBooks's edit sequence so the
                        // Stars amounts win. The new sequence is saved only when the queued modify
                        // succeeds.
                        if (check.EditSequence !=
                            credit.CheckEditSequence) {
                            ReportWarning(string.Format(
                                "Agent credit vendor check for invoice #{0} was modified in both Stars and " +
                                "QuickBooks. Using Stars version.", credit.InvoiceNo));
                            credit.CheckEditSequence = check.EditSequence;
                        }

                        // This modify is queued after the discount modify and is flushed by the
                        // same ExecuteQueuedRequests call in DoSync.
                        Connection.QueueModifyZeroDollarCheck(credit,
                            editSequence =>
                            {
                                ReportInfo(
                                    $"Vendor check for agent credit for invoice #{credit.InvoiceNo} modified successfully",
                                    MessageLevel.Detailed);
                                credit.CheckEditSequence = editSequence;
                                QbDataProvider.SetCreditCheckEditSequence(
                                    credit);
                            }, err => ReportError(
                                $"Modifying agent credit (check) for invoice #{credit.InvoiceNo} for vendor: {err.Message}"));
                    }
                }
            }
        }
    }
}
