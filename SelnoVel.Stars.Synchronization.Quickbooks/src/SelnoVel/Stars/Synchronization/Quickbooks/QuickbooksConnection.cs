/*
 * Declares the abstract contract a QuickBooks connection has to meet for synchronization: setting
 * up accounts, items, sales reps, vendors, customers and payment methods; finding existing
 * QuickBooks transactions by txn id or by matching; and adding or modifying invoices, credit
 * memos, receipts, checks, bills and journal entries. Apart from the constant, every member is
 * abstract, so a derived class supplies all behaviour. Queue methods return nothing and report
 * only through optional success and error delegates. Get, Add and Apply methods return their
 * outcome directly. Each GetMatching method takes a caller-supplied predicate over txn id strings.
 */
using System;
using System.Collections.Generic;
using SelnoVel.Stars.Synchronization.Quickbooks.Desktop;
using SelnoVel.Stars.Synchronization.Quickbooks.Models;

namespace SelnoVel.Stars.Synchronization.Quickbooks
{
    /// <summary>
    /// Internal and abstract, and derives from SynchronizationConnectionBase. Callers hold a
    /// derived instance through this type, as TransactionSearch does.
    /// </summary>
    internal abstract class QuickbooksConnection : SynchronizationConnectionBase
    {
        /// <summary>
        /// Protected, so only derived classes can use this shared tax code value instead of
        /// repeating the literal.
        /// </summary>
        protected const string ExemptTaxCode = "E";

        /// <summary>
        /// Read-only flags that each derived connection reports. Callers can check
        /// SupportsSalesReps or SupportsBills before they use the sales rep or bill members.
        /// </summary>
        public abstract bool IsIsUsingAmountsIncludeTaxSet { get; }
        public abstract bool SupportsSalesReps { get; }
        public abstract bool SupportsBills { get; }
        /// <summary>
        /// AddIfNotExists has three overloads, for Account, IVendor and ICustomer, and each returns
        /// a bool. Only this one takes an extra flag, updateFromQuickbooks, which defaults to true.
        /// </summary>
        public abstract bool AddIfNotExists(Account account, bool updateFromQuickbooks = true);
        public abstract decimal GetAccountBalance(Account account);
        public abstract IList<QbAccount> GetAccounts(AccountType accountType);
        public abstract bool Exists(Item item);
        public abstract void Add(Item item);
        public abstract string GetSalesRepInitial(Agent agent);
        public abstract string AddSalesRep(Agent agent);
        public abstract bool AddAgentFeeIfNotExists();
        public abstract bool AddAgentIncentiveIfNotExists();
        /// <summary>
        /// The predicate receives a txn id string. The message reporter is optional and defaults to
        /// null.
        /// </summary>
        public abstract IEnumerable<QbInvoice> GetMatchingInvoices(Invoice invoice, Func<string, bool> isInvoiceTxnIdInUse, IMessageReporter messageReporter = null);
        /// <summary>
        /// Queue methods return nothing. The outcome reaches the caller only through the success
        /// and error delegates, and both default to null.
        /// </summary>
        public abstract void QueueAddInvoice(Invoice invoice, AddInvoiceSuccessDelegate success = null, ErrorDelegate error = null);
        public abstract void QueueModifyInvoice(Invoice invoice, bool modifyLineItems, AddInvoiceSuccessDelegate success = null, ErrorDelegate error = null);
        public abstract QbInvoice GetExistingInvoice(Invoice invoice, bool includeLineItems = false);
        public abstract void QueueAddCreditMemo(Debit debit, AddCreditMemoSuccessDelegate success = null, ErrorDelegate error = null);
        public abstract void ExecuteQueuedRequests();
        public abstract void QueueApplyCreditToInvoice(Credit credit, Action success = null, ErrorDelegate error = null);
        public abstract void QueueAddAgentCreditReceivePayment(Credit credit, SuccessDelegate success = null, ErrorDelegate error = null);
        /// <summary>
        /// ApplyCreditToInvoice has a Credit overload and a Transfer overload. Both, like
        /// ApplyCreditToCheck, return a QuickbooksError rather than a bool.
        /// </summary>
        public abstract QuickbooksError ApplyCreditToInvoice(Credit credit);
        /// <summary>
        /// GetMatchingCreditMemos is overloaded for Credit, Transfer and Debit. Each overload
        /// yields QbCreditMemoMatch items rather than bare QbCreditMemo objects.
        /// </summary>
        public abstract IEnumerable<QbCreditMemoMatch> GetMatchingCreditMemos(Credit credit, Func<string, bool> isCreditTxnIdInUse);
        public abstract QbCreditMemo GetCreditMemoByTxnId(string txnId);
        public abstract QbReceivePayment GetAgentCreditDiscountByTxnId(string txnId);
        public abstract QbCheck GetVendorZeroDollarCheckByTxnId(string txnId, bool includeLineItems = false);
        /// <summary>
        /// TransactionSearch forwards to this single-argument overload. The later overload also
        /// takes a TransactionType, whose parameter is named bill.
        /// </summary>
        public abstract QbTransactionInfo GetTransactionByTxnId(string txnId);
        public abstract void QueueDelete(QbTransactionInfo txn, DeleteSuccessDelegate success = null, ErrorDelegate error = null);
        public abstract void QueueModifyAgentCreditReceivePayment(Credit credit, SuccessEditSequenceDelegate success = null, ErrorDelegate error = null);
        public abstract QbTransactionResponse AddZeroDollarCheckToApplyAgentCreditToVendor(Credit credit, string checkAccountName, string memo);
        public abstract void QueueAddZeroDollarCheckToApplyAgentCreditToVendorForQueuedCredit(Credit credit, string checkAccountName, string memo, SuccessDelegate success = null, ErrorDelegate error = null);
        public abstract void QueueModifyZeroDollarCheck(Credit credit, SuccessEditSequenceDelegate success = null, ErrorDelegate error = null);
        public abstract void QueueModifyCredit(Credit credit, SuccessEditSequenceDelegate success = null, ErrorDelegate error = null);
        public abstract IEnumerable<QbReceivePayment> GetMatchingAgentDiscounts(Credit credit, Func<string, bool> isCreditTxnIdInUse);
        public abstract IEnumerable<QbCheck> GetMatchingZeroDollarChecks(Credit credit, Func<string, bool> isCreditCheckTxnIdInUse);
        public abstract bool AddPaymentMethodIfNotExists(string name, PaymentMethodType type);
        public abstract QbReceivePayment GetExistingReceiptByTxnId(string txnId);
        public abstract IEnumerable<ReceiptAllocation> GetMatchingReceiptAllocations(Receipt receipt, Func<string, bool> isReceiptTxnIdInUse, IMessageReporter messageReporter = null);
        public abstract void QueueModifyReceipt(Receipt receipt, ReceiptItem item, SuccessEditSequenceDelegate success = null, ErrorDelegate error = null);
        public abstract QbTransactionInfo GetTransactionByTxnId(TransactionType bill, string txnId);
        public abstract void QueueModifyReceiptAllocation(Receipt receipt, ReceiptAllocation alloc, ReceiptAllocationSuccessDelegate success = null, ErrorDelegate error = null);
        public abstract void QueueAddReceiptAllocation(Receipt receipt, ReceiptAllocation alloc, string customerRef, ReceiptAllocationSuccessDelegate success = null, ErrorDelegate error = null);
        public abstract QbCreditMemo GetExistingCreditMemo(Debit debit);
        public abstract void QueueModifyCreditMemo(Debit debit, SuccessEditSequenceDelegate success = null, ErrorDelegate error = null);
        public abstract IEnumerable<QbCreditMemoMatch> GetMatchingCreditMemos(Transfer transfer, Func<string, bool> isDebitTxnIdInUse);
        /// <summary>
        /// Returns a QbActionResult wrapping a QbCheck, unlike the queued check methods, which
        /// report through delegates.
        /// </summary>
        public abstract QbActionResult<QbCheck> AddCheck(Debit debit, string checkAccountName);
        public abstract QuickbooksError ApplyCreditToCheck(Debit debit);
        public abstract QuickbooksError ApplyCreditToInvoice(Transfer transfer);
        public abstract bool AddIfNotExists(IVendor vendor);
        /// <summary>
        /// Takes a HomestayDebit rather than a Debit, as do GetMatchingBillPaymentChecks and
        /// QueueModifyBillPaymentCheck.
        /// </summary>
        public abstract void QueueAddBillPaymentCheck(HomestayDebit debit, string checkAccountName, SuccessDelegate success = null, ErrorDelegate error = null);
        public abstract QbCheck GetExistingCheck(string txnId, bool includeLineItems);
        public abstract QbBillPaymentCheck GetExistingBillPaymentCheckByTxnId(string txnId, bool includeLineItems);
        public abstract void QueueApplyTransferToInvoice(Transfer transfer, Action success = null, ErrorDelegate error = null);
        public abstract IEnumerable<QbBillPaymentCheck> GetMatchingBillPaymentChecks(HomestayDebit debit, Func<string, bool> isDebitTxnIdInUse);
        public abstract IEnumerable<QbCheck> GetMatchingVendorChecks(Debit debit, Func<string, bool> isDebitTxnIdInUse);
        public abstract IEnumerable<QbCreditMemoMatch> GetMatchingCreditMemos(Debit debit, Func<string, bool> isDebitTxnIdInUse);
        public abstract IEnumerable<QbCheck> GetMatchingRefundChecks(Debit debit, QbCreditMemo creditMemo, Func<string, bool> isDebitCheckTxnIdInUse);
        public abstract void QueueAddVendorCheck(Debit debit, string checkAccountName, AddCheckSuccessDelegate success = null, ErrorDelegate error = null);
        public abstract void QueueAddCustomerOrRefundCheck(Debit debit, string checkAccountName, AddCheckSuccessDelegate success = null, ErrorDelegate error = null);
        public abstract void QueueModifyCustomerOrRefundCheck(Debit debit, SuccessEditSequenceDelegate success = null, ErrorDelegate error = null);
        public abstract void QueueModifyBillPaymentCheck(HomestayDebit debit, bool modifyLineItems = false, SuccessEditSequenceDelegate success = null, ErrorDelegate error = null);
        public abstract void QueueModifyVendorCheck(Debit debit, bool modifyLineItems = false, SuccessEditSequenceDelegate success = null, ErrorDelegate error = null);
        /// <summary>
        /// This is the second QueueAddCreditMemo overload. The Debit version takes an
        /// AddCreditMemoSuccessDelegate, while this Credit version takes a plain SuccessDelegate.
        /// </summary>
        public abstract void QueueAddCreditMemo(Credit credit, SuccessDelegate success = null, ErrorDelegate error = null);
        public abstract IEnumerable<QbBill> GetMatchingBills(HomestayBill bill, Func<string, bool> isHomestayPayTxnIdInUse);
        public abstract QbBill GetExistingBillByTxnId(string txnId);
        public abstract void QueueAddBill(Bill bill, AddBillSuccessDelegate success = null, ErrorDelegate error = null);
        public abstract void QueueModifyBill(Bill bill, SuccessEditSequenceDelegate success = null, ErrorDelegate error = null);
        public abstract void QueueAddJournalEntry(UnearnedFeesJournalEntry entry, AddJournalEntrySuccessDelegate success = null, ErrorDelegate error = null);
        public abstract QbJournalEntry GetLastJournalEntry(Account account);
        public abstract bool AddIfNotExists(ICustomer customer);
        /// <summary>
        /// NewOtherItemTypeNeededCancelEventArgs throws if its possible item types are null or
        /// empty, so check this result before passing it there.
        /// </summary>
        public abstract IEnumerable<QbItemType> GetPossibleItemTypes();
    }
}
