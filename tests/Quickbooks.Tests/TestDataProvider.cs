/*
 * Serves the QuickBooks sync from plain lists that the test fills. Dirty records are found by
 * filtering those lists, the clear-dirty calls reset flags on the same objects, and most
 * associate, ignore and delete calls do nothing. The queries return new lists over shared objects,
 * so anything the sync writes on an object, such as an invoice's TxnId, is seen by later queries.
 * Receipts and credits look up their invoice's TxnId by invoice number each time they are fetched.
 * Unearned fees are built as running totals of invoice detail amounts per item type for each day.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SelnoVel.Stars;
using SelnoVel.Stars.Synchronization;
using SelnoVel.Stars.Synchronization.Quickbooks;
using SelnoVel.Stars.Synchronization.Quickbooks.Models;

namespace Quickbooks.Tests
{
    /// <summary>
    /// The STARS data in place of the main program's SQL-backed provider: dirty invoices, bills and
    /// deleted bills given by the test, and the QuickBooks ids the sync associates with them.
    /// </summary>
    internal sealed class TestDataProvider : IQbDataProvider
    {
        /// <summary>
        /// These public lists are filled by the test before a sync runs.
        /// </summary>
        public readonly List<Invoice> Invoices = new List<Invoice>();
        public readonly List<HomestayBill> Bills = new List<HomestayBill>();
        public readonly List<string> DeletedBillTxnIds = new List<string>();
        public readonly List<Receipt> Receipts = new List<Receipt>();
        public readonly List<Credit> Credits = new List<Credit>();
        public readonly List<Debit> Debits = new List<Debit>();

        /// <summary>
        /// The single TUITION line is dirty and uses the invoice number as its IndNo, so
        /// GetDirtyInvoices returns the invoice before any sync.
        /// </summary>
        public static Invoice NewInvoice(int invoiceNo, decimal amount) => new Invoice
        {
            InvoiceNo = invoiceNo,
            InvoiceDate = DateTime.Today,
            Customer = new Student { FirstName = "Ana", LastName = "Silva", StudNo = 7 },
            InvoiceDetails = new List<InvoiceDetail>
            {
                new InvoiceDetail { Item = new Item { Code = "TUITION", StarsItemType = ItemType.Tuition }, Quantity = 1, Amount = amount, IndNo = invoiceNo, Dirty = true }
            }
        };

        public DateTime QbTransSyncDate { get; set; }
        /// <summary>
        /// The provider never reports a first run.
        /// </summary>
        public bool IsFirstRun => false;
        public void QboLogout() { }
        public void ResetSync() { }
        public DateTime GetMinInvoiceDate() => DateTime.Today;
        public void IgnoreTransactionsBefore(DateTime date) { }
        public ExtendedStudentInfo GetExtendedInfo(Student student) => new ExtendedStudentInfo();
        public ExtendedAgentInfo GetExtendedInfo(Agent agent) => new ExtendedAgentInfo();
        /// <summary>
        /// Every item is priced 100, with its code as description and tax code E.
        /// </summary>
        public ExtendedItemInfo GetExtendedInfo(Item item) => new ExtendedItemInfo { Amount = 100, Desc = item.Code, TaxCode = "E" };

        /// <summary>
        /// An invoice is dirty while it has no TxnId or any detail is still dirty; ToList fixes the
        /// selection at call time, so clearing flags later does not change the returned list.
        /// </summary>
        public IEnumerable<Invoice> GetDirtyInvoices() => Invoices.Where(i => string.IsNullOrEmpty(i.TxnId) || i.InvoiceDetails.Any(d => d.Dirty)).ToList();
        public void ClearCreditDirty(InvoiceDiscount dirtyCredit) { }
        public void ClearCreditDirty(InvoiceDetail invoiceDetail) => invoiceDetail.Dirty = false;
        public void ClearInvoiceDetailsDirty(InvoiceDetail invoiceDetail) => invoiceDetail.Dirty = false;
        /// <summary>
        /// This clears every detail flag, so the invoice drops out of GetDirtyInvoices once it also
        /// has a TxnId.
        /// </summary>
        public void ClearInvoiceDirty(Invoice invoice) => invoice.InvoiceDetails.ForEach(d => d.Dirty = false);
        public void IgnoreCredit(InvoiceDiscount dirtyCredit) { }
        /// <summary>
        /// A TxnId counts as in use if any invoice in the list already carries it.
        /// </summary>
        public bool IsInvoiceTxnIdInUse(string txnId) => Invoices.Any(i => i.TxnId == txnId);
        public void AssociateInvoice(Invoice invoice) { }
        public void AssociateInvoiceDetails(InvoiceDetail invoiceDetail) { }
        /// <summary>
        /// This only sets IsIgnored on the object.
        /// </summary>
        public void IgnoreInvoice(Invoice invoice) => invoice.IsIgnored = true;
        public void AssociateInvoiceDetailsDiscount(InvoiceDetail invoiceDetail, string txnId) { }
        public void SetInvoiceEditSequence(Invoice invoice) { }

        /// <summary>A receipt, credit or debit refers to its invoice's TxnId, as the database join gives it.</summary>
        private string InvoiceTxnId(int invoiceNo) => Invoices.FirstOrDefault(i => i.InvoiceNo == invoiceNo)?.TxnId;

        /// <summary>
        /// A credit without a TxnId is dirty. Each one is stamped with its invoice's current TxnId,
        /// which is null if the invoice is unknown or not yet synced, so credits fetched before
        /// their invoice is synced carry null.
        /// </summary>
        public IEnumerable<Credit> GetDirtyCredits() => Credits.Where(c => c.TxnId == null).Select(c => { c.InvoiceTxnId = InvoiceTxnId(c.InvoiceNo); return c; }).ToList();
        public IEnumerable<DeletedCreditInfo> GetDeletedCreditTxnIds() => new DeletedCreditInfo[0];
        public void ClearCreditDirty(Credit credit) { }
        public void IgnoreCredit(Credit credit) { }
        public void AssociateCredit(Credit credit) { }
        public bool IsCreditTxnIdInUse(string txnId) => false;
        public void ClearDeletedCredit(string txnId) { }
        public void SetCreditEditSequence(Credit credit) { }
        public void UnassociateCreditCheck(Credit credit) { }
        public void AssociateCreditCheck(Credit credit) { }
        public void SetCreditCheckEditSequence(Credit credit) { }
        public bool IsCreditCheckTxnIdInUse(string txnId) => false;

        /// <summary>
        /// For each dirty receipt, every receipt credit gets its invoice's TxnId filled in the same
        /// way.
        /// </summary>
        public IEnumerable<Receipt> GetDirtyReceipts() => Receipts.Where(r => r.Dirty).Select(r => { r.Credits.ForEach(c => c.InvoiceTxnId = InvoiceTxnId(c.InvoiceNo)); return r; }).ToList();
        public IEnumerable<DeletedReceipt> GetDeletedReceipts() => new DeletedReceipt[0];
        public void ClearReceiptDirty(Receipt receipt) => receipt.Dirty = false;
        public void DeleteReceipt(DeletedReceipt receipt) { }
        public void AddReceipt(ReceiptAllocation allocation, Receipt receipt) { }
        public void AddReceiptInvoice(ReceiptAllocation allocation, ReceiptCredit credit) { }
        public bool IsReceiptTxnIdInUse(string txnId) => false;
        public void DeleteReceipt(ReceiptItem receiptItem) { }
        public void DeleteReceipt(ReceiptAllocation receiptAllocation) { }
        public void UpdateReceipt(Receipt receipt, ReceiptItem item) { }

        /// <summary>
        /// Returning a copy lets ClearDeletedHomestayBill remove entries from the list while the
        /// caller walks the returned sequence.
        /// </summary>
        public IEnumerable<string> GetDeletedHomestayBillTxnIds() => DeletedBillTxnIds.ToList();
        public void ClearDeletedHomestayBill(string txnId) => DeletedBillTxnIds.Remove(txnId);

        /// <summary>
        /// Debits without a TxnId are dirty; unlike credits, they get no invoice TxnId filled in.
        /// </summary>
        public IEnumerable<Debit> GetDirtyDebits() => Debits.Where(d => d.TxnId == null).ToList();
        public IEnumerable<DeletedDebitInfo> GetDeletedDebitTxnIds() => new DeletedDebitInfo[0];
        public void SetDebitEditSequence(Debit debit) { }
        public void ClearDebitDirty(Debit debit) { }
        public void ClearDeletedDebit(string txnId) { }
        public void DeleteAndIgnoreHomestayBill(HomestayDebitItem debitItem) { }
        public bool IsDebitTxnIdInUse(string txnId) => false;
        public void AssociateDebit(Debit debit) { }
        public void AssociateDebitItem(DebitItem item) { }
        public void AssociateDebitCheck(Debit debit) { }
        public void ClearDebitItemDirty(DebitItem debitItem) { }
        public bool IsDebitCheckTxnIdInUse(string txnId) => false;
        public void SetDebitCheckEditSequence(Debit debit) { }

        /// <summary>
        /// A bill is dirty while any of its items is; ClearHomestayPayDirty clears all of them
        /// together.
        /// </summary>
        public IEnumerable<HomestayBill> GetDirtyHomestayBills() => Bills.Where(b => b.BillItems.Any(i => i.Dirty)).ToList();
        public void AssociateHomestayPay(HomestayBill bill) { }
        /// <summary>
        /// A TxnId counts as in use if any bill in the list carries it.
        /// </summary>
        public bool IsHomestayPayTxnIdInUse(string txnId) => Bills.Any(b => b.TxnId == txnId);
        public void SetHomestayPayEditSequence(HomestayBill bill) { }
        public void ClearHomestayPayDirty(HomestayBill bill) => bill.BillItems.ForEach(i => i.Dirty = false);

        /// <summary>
        /// Gives one entry per day from firstReportDate to lastReportDate, both ends included and
        /// time of day dropped. Each entry maps StarsItemType to the sum of amounts of every
        /// invoice detail whose invoice date is on or before that day. For a three-day range with
        /// one 100 Tuition invoice dated on day two, day one has an empty map and days two and
        /// three map Tuition to 100.
        /// </summary>
        public IDictionary<DateTime, Dictionary<ItemType, decimal>> CalculateUnearnedFees(DateTime firstReportDate, DateTime lastReportDate) =>
            Enumerable.Range(0, (lastReportDate.Date - firstReportDate.Date).Days + 1).ToDictionary(d => firstReportDate.Date.AddDays(d),
                d => Invoices.Where(i => i.InvoiceDate <= firstReportDate.Date.AddDays(d)).SelectMany(i => i.InvoiceDetails)
                    .GroupBy(x => x.Item.StarsItemType).ToDictionary(g => g.Key, g => g.Sum(x => x.Amount)));

        // IMessageReporter
        public event EventHandler<MessageEventArgs> NewMessage;
        /// <summary>
        /// The report calls below discard their messages, so nothing is added to Messages through
        /// them.
        /// </summary>
        public MessageReportingLevel MessageReportingLevel { get; set; }
        public IList<IMessage> Messages { get; } = new List<IMessage>();
        public void ReportError(string msg) { }
        public void ReportWarning(string msg) { }
        public void ReportInfo(string msg, MessageLevel level) { }
    }
}
