/*
 * Contract for the local store that a sync run reads from and writes back to; it also reports
 * messages through IMessageReporter. For each record kind (invoices, credits, receipts, homestay
 * bills and debits), it offers a way to fetch dirty or deleted records, clear their dirty state,
 * associate or ignore them, store edit sequences, and test whether a transaction id is already in
 * use. Only the signatures are declared here, so no call order is enforced by the interface
 * itself.
 */
using System;
using System.Collections.Generic;
using SelnoVel.Stars.Synchronization.Quickbooks.Models;
using SelnoVel.Stars.Synchronization.Quickbooks.Ux;

namespace SelnoVel.Stars.Synchronization.Quickbooks {
	public interface IQbDataProvider : IMessageReporter{
		/// <summary>
		/// Read-write sync date, so an implementer can both report it and have it moved forward.
		/// </summary>
		DateTime QbTransSyncDate { get; set; }

		/// <summary>
		/// Read-only, so callers can query first-run state but cannot set it through this
		/// interface.
		/// </summary>
		bool IsFirstRun { get; }

		void QboLogout();
		void ResetSync();

		DateTime GetMinInvoiceDate();
		void IgnoreTransactionsBefore(DateTime date);

		/// <summary>
		/// The three GetExtendedInfo overloads are chosen at compile time by the static type of the
		/// argument (Student, Agent or Item).
		/// </summary>
		ExtendedStudentInfo GetExtendedInfo(Student student);

		ExtendedAgentInfo GetExtendedInfo(Agent agent);

		ExtendedItemInfo GetExtendedInfo(Item item);

		IEnumerable<Invoice> GetDirtyInvoices();
		/// <summary>
		/// ClearCreditDirty has three overloads, for InvoiceDiscount, InvoiceDetail and Credit; the
		/// argument's static type picks one.
		/// </summary>
		void ClearCreditDirty(InvoiceDiscount dirtyCredit);
		void ClearCreditDirty(InvoiceDetail invoiceDetail);
		void ClearInvoiceDetailsDirty(InvoiceDetail invoiceDetail);
		void ClearInvoiceDirty(Invoice invoice);
		void IgnoreCredit(InvoiceDiscount dirtyCredit);
		/// <summary>
		/// Takes a raw transaction id string, not an Invoice, so it can be checked before any
		/// invoice is linked to that id.
		/// </summary>
		bool IsInvoiceTxnIdInUse(string txnId);
		void AssociateInvoice(Invoice invoice);
		void AssociateInvoiceDetails(InvoiceDetail invoiceDetail);
		void IgnoreInvoice(Invoice invoice);
		/// <summary>
		/// Unlike the other Associate members, this one takes the transaction id as a separate
		/// argument next to the detail.
		/// </summary>
		void AssociateInvoiceDetailsDiscount(InvoiceDetail invoiceDetail, string txnId);
		void SetInvoiceEditSequence(Invoice invoice);

		IEnumerable<Credit> GetDirtyCredits();
		IEnumerable<DeletedCreditInfo> GetDeletedCreditTxnIds();
		void ClearCreditDirty(Credit credit);
		void IgnoreCredit(Credit credit);
		void AssociateCredit(Credit credit);
		bool IsCreditTxnIdInUse(string txnId);
		void ClearDeletedCredit(string txnId);
		void SetCreditEditSequence(Credit credit);

		/// <summary>
		/// Credit check members mirror the credit ones: associate, unassociate, store edit sequence
		/// and test an id.
		/// </summary>
		void UnassociateCreditCheck(Credit credit);
		void AssociateCreditCheck(Credit credit);
		void SetCreditCheckEditSequence(Credit credit);
		bool IsCreditCheckTxnIdInUse(string txnId);

		IEnumerable<Receipt> GetDirtyReceipts();
		IEnumerable<DeletedReceipt> GetDeletedReceipts();
		void ClearReceiptDirty(Receipt receipt);
		/// <summary>
		/// DeleteReceipt has three overloads, taking a DeletedReceipt, a ReceiptItem or a
		/// ReceiptAllocation.
		/// </summary>
		void DeleteReceipt(DeletedReceipt receipt);
		void AddReceipt(ReceiptAllocation allocation, Receipt receipt);
		void AddReceiptInvoice(ReceiptAllocation allocation, ReceiptCredit credit);
		bool IsReceiptTxnIdInUse(string txnId);
		void DeleteReceipt(ReceiptItem receiptItem);
		void DeleteReceipt(ReceiptAllocation receiptAllocation);

		void UpdateReceipt(Receipt receipt, ReceiptItem item);

		/// <summary>
		/// Deleted homestay bills are returned as bare transaction id strings, and each is cleared
		/// by that same string.
		/// </summary>
		IEnumerable<string> GetDeletedHomestayBillTxnIds();
		void ClearDeletedHomestayBill(string txnId);

		IEnumerable<Debit> GetDirtyDebits();
		IEnumerable<DeletedDebitInfo> GetDeletedDebitTxnIds();
		void SetDebitEditSequence(Debit debit);
		void ClearDebitDirty(Debit debit);
		void ClearDeletedDebit(string txnId);
		void DeleteAndIgnoreHomestayBill(HomestayDebitItem debitItem);
		bool IsDebitTxnIdInUse(string txnId);
		void AssociateDebit(Debit debit);
		void AssociateDebitItem(DebitItem item);
		void AssociateDebitCheck(Debit debit);
		void ClearDebitItemDirty(DebitItem debitItem);
		bool IsDebitCheckTxnIdInUse(string txnId);
		void SetDebitCheckEditSequence(Debit debit);

		IEnumerable<HomestayBill> GetDirtyHomestayBills();
		void AssociateHomestayPay(HomestayBill bill);
		bool IsHomestayPayTxnIdInUse(string txnId);
		void SetHomestayPayEditSequence(HomestayBill bill);
		void ClearHomestayPayDirty(HomestayBill bill);

		/// <summary>
		/// Returns amounts keyed first by date and then by ItemType for the range between the two
		/// dates; how the bounds are treated is left to the implementer.
		/// </summary>
		IDictionary<DateTime, Dictionary<ItemType, decimal>> CalculateUnearnedFees
			(DateTime firstReportDate, DateTime lastReportDate);
	}
}
