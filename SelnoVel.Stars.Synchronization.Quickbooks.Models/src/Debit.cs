/*
 * Models debits and their lines, and decides whether a credit memo or check read back from the
 * package is the same transaction as a debit. For memos and non-refund checks, IsMatch first needs
 * equal line counts and equal net-of-tax totals. It then pairs each package line that has an
 * amount and an item with a still-unpaired debit item through FindFirstMatchingItem, and removes
 * each paired item so it can be used only once. Refund checks are matched instead against a single
 * expense line for the gross total.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace SelnoVel.Stars.Synchronization.Quickbooks.Models
{
    /// <summary>
    /// Outgoing money synced as a credit memo or a check. Refunds and flexible payments use the
    /// single-line check form.
    /// </summary>
    public class Debit : ITransaction
    {
        public int DebitNo { get; set; }

		public DateTime DebitDate { get; set; }
		public int? ScheduleNo { get; set; }
		public IVendor Vendor { get; set; }
		public virtual List<DebitItem> DebitItems { get; set; }

		public DebitType DebitType { get; set; }
		public DebitTransactionType TransactionType { get; set; }

		public string TxnId { get; set; }
		public string EditSequence { get; set; }
		public string CheckTxnId { get; set; }
		public string CheckEditSequence { get; set; }

        /// <summary>
        /// E.g. DebitNo 8 gives "TxnID:DB8" and "TxnID:DBCk8"; the DB and DBCk prefixes keep these
        /// apart from a credit's CR and CHKCR placeholders with the same number.
        /// </summary>
        public string TxnIdMacro => $"TxnID:DB{DebitNo}";
        public string CheckTxnIdMacro => $"TxnID:DBCk{DebitNo}";

		public bool HasDeletedItems { get; set; }

        public bool IsRefund => TransactionType == DebitTransactionType.RefundToStudent || TransactionType == DebitTransactionType.RefundToAgent;

        /// <summary>
        /// Builds a one-line description: the date in the current culture's short format, the
        /// schedule if set, then the item count and gross total as currency. A null DebitItems
        /// skips the item part, and an empty list gives 0 items with total 0 and no customer.
        /// </summary>
        public virtual string GetInfo()
		{
			var result = DebitDate.ToShortDateString();
			if (ScheduleNo.HasValue) result += ", Schedule " + ScheduleNo.ToString();
			if (DebitItems != null)
			{
				result += $", {DebitItems.Count} {Utilities.SmartPlural(DebitItems.Count, "item")}, Total {DebitItems.Sum(x => x.Amount):c}";
				var firstItem = DebitItems.FirstOrDefault();
                if (firstItem?.Customer != null) result += ", First Customer " + firstItem.Customer.FullName;
			}

			return result;
		}

		/// <summary>
		/// Returns the first item in list order that matches, or null; with duplicate items, the
		/// earlier one is taken first.
		/// </summary>
		public static DebitItem FindFirstMatchingItem(IEnumerable<DebitItem> list, QbItemLine item)
		{
			return list.FirstOrDefault(x => x.IsMatchFor(item));
		}

		public static DebitItem FindFirstMatchingItem(IEnumerable<DebitItem> list, QbCreditMemoLine item)
		{
			return list.FirstOrDefault(x => x.IsMatchFor(item));
		}

        /// <summary>
        /// Same pairing rules as Bill.IsMatch; each item is compared net of tax against its memo
        /// line.
        /// </summary>
        public bool IsMatch(QbCreditMemo qbCreditMemo)
		{
			var creditMemoLines = qbCreditMemo.CreditMemoLineItems;

			if (creditMemoLines == null) return false;

			var creditMemoRowCount = creditMemoLines.Count;
			// The count includes lines with no amount or no item, even though those lines are
			// skipped when pairing below.
			if (creditMemoRowCount != DebitItems.Count) return false;

			// E.g. items of 110 (tax 10) and 50 (tax 0) net to 150, so the memo lines that have
			// amounts must sum to 150.
			var theirTotal = DebitItems.Sum(x => x.Amount - x.TaxAmount);
			var qbTotalForItems = creditMemoLines.Where(x => x.Amount.HasValue).Sum(x => x.Amount.Value);

			if (theirTotal != qbTotalForItems) return false;

            // Pairing works on a copy, so removing matched items leaves DebitItems untouched; two
            // identical items need two identical lines.
            var items = DebitItems.ToList();

            foreach (var item in creditMemoLines)
            {
                if (item.Amount.HasValue && item.Item != null)
                {
                    var match = FindFirstMatchingItem(items, item);
                    if (match == null) return false;
                    items.Remove(match);
                }
            }

			// Any item left unpaired means some line was skipped or matched nothing suitable, so
			// the memo does not match.
			return !items.Any();
		}

		public bool IsMatch(QbCheck qbCheck)
		{
		    if (IsRefund)
		    {
		        if (qbCheck.TxnDate != DebitDate) return false;

                // For refunds, the check total and its one expense line must both equal the gross
                // sum of the debit items.
                var total = DebitItems.Sum(x => x.Amount);
		        if (qbCheck.Amount != total) return false;

		        var expenseLines = qbCheck.ExpenseLineItems;
		        if (expenseLines == null || expenseLines.Count != 1) return false;
                var expenseLine = expenseLines.Single();
		        var expenseTotal = expenseLine.Amount;
                if (expenseTotal != total) return false;
		        if (!expenseLine.AccountName.Equals(Account.AccountsReceivable.Name, StringComparison.CurrentCultureIgnoreCase)) return false;
		        // A missing customer name on the line is accepted; only a different name fails.
		        // The first debit item's customer must be set.
		        if (expenseLine.CustomerName?.Equals(DebitItems.First().Customer.FullName, StringComparison.CurrentCultureIgnoreCase) == false) return false;

		        return true;
		    }
		    else
		    {
		        // Non-refund checks follow the same count, net-total and one-to-one pairing steps
		        // as IsMatch for credit memos.
		        var lineItems = qbCheck.LineItems;
		        if (lineItems == null) return false;

		        var checkRowCount = lineItems.Count;
		        if (checkRowCount != DebitItems.Count) return false;

		        var theirTotal = DebitItems.Sum(x => x.Amount - x.TaxAmount);
		        var qbTotalForItems = lineItems.Where(x => x.Amount.HasValue).Sum(x => x.Amount.Value);

		        if (theirTotal != qbTotalForItems) return false;

		        var debitItems = DebitItems.ToList();

		        foreach (var item in lineItems)
		        {
		            if (item.Amount.HasValue && item.Item != null)
		            {
		                var match = FindFirstMatchingItem(debitItems, item);
		                if (match == null) return false;
		                debitItems.Remove(match);
		            }
		        }

		        return !debitItems.Any();
		    }
		}
    }

	/// <summary>
	/// A line of a debit. Amount includes TaxAmount; package lines are compared net of tax.
	/// </summary>
	public class DebitItem
	{
		public int DebitItemNo { get; set; }
		public Item Item { get; set; }
        public ICustomer Customer { get; set; }
		public Agent Agent { get; set; }
		public decimal Amount { get; set; }

		public string TxnLineId { get; set; }

		public bool Dirty { get; set; }
        public decimal TaxAmount { get; set; }

		/// <summary>
		/// Needs this item's Item to be set; codes compare ignoring case, amounts exactly.
		/// </summary>
		public bool IsMatchFor(QbItemLine item)
		{
			if (!item.Amount.HasValue) return false;
			if (item.Item == null) return false;
			// E.g. Amount 110 with TaxAmount 10 matches a package line of 100.
			return this.Amount - this.TaxAmount == item.Amount.Value
				&& this.Item.Code.Equals(item.Item, StringComparison.CurrentCultureIgnoreCase);
		}

		public bool IsMatchFor(QbCreditMemoLine item)
		{
			if (!item.Amount.HasValue) return false;
			if (item.Item == null) return false;
			return this.Amount - this.TaxAmount == item.Amount.Value
				&& this.Item.Code.Equals(item.Item, StringComparison.CurrentCultureIgnoreCase);
		}
	}
}
