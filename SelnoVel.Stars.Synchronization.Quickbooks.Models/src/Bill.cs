/*
 * Bill holds a vendor's dated list of items with the QuickBooks transaction id and edit sequence,
 * and decides whether a QbBill read back from QuickBooks is the same bill. It checks dates, line
 * count and total first, then pairs every QuickBooks item line with a distinct BillItem by amount
 * and item code. BillItem carries one line's data and its own matching rule.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace SelnoVel.Stars.Synchronization.Quickbooks.Models
{
	public abstract class Bill : ITransaction
	{
        public IVendor Vendor { get; set; }

		public DateTime TxnDate { get; set; }
		public DateTime DueDate { get; set; }
		public List<BillItem> BillItems { get; set; }

		public string TxnId { get; set; }
		public string EditSequence { get; set; }

		public virtual string GetInfo()
		{
			var result = "Due " + DueDate.ToShortDateString();
			if (BillItems != null && BillItems.Any())
			{
				// Appends the count, the word from Utilities.SmartPlural and the sum as currency
				// in the current culture, e.g. items of 100 and 50 give a total of 150.
				result += $", {BillItems.Count} {Utilities.SmartPlural(BillItems.Count, "item")}, Total {BillItems.Sum(x => x.Amount):c}";
				var firstItem = BillItems.First();
				if (firstItem.Student != null) result += ", First student " + firstItem.Student.FullName;
			}

			return result;
		}

		private static BillItem FindFirstMatchingItem(IEnumerable<BillItem> list, QbItemLine item)
		{
			return list.FirstOrDefault(x => x.IsMatchFor(item));
		}

		public bool IsMatch(QbBill qbBill, bool ignoreTxnDate = false)
		{
			if(!ignoreTxnDate && qbBill.TxnDate != TxnDate) return false;

			if (qbBill.DueDate != DueDate) return false;

			var itemLines = qbBill.ItemLines;

			// A bill with no line collection never matches.
			if (itemLines == null) return false;

			var itemLinesCount = itemLines.Count;

			if (itemLinesCount != BillItems.Count) return false;

			var theirTotal = BillItems.Sum(x => x.Amount);
			// Lines without an amount add nothing here, so they must be balanced by zero-amount
			// bill items for the totals to agree.
			var qbTotalForItems = itemLines.Where(x => x.Amount.HasValue).Sum(x => x.Amount.Value);

			if (theirTotal != qbTotalForItems) return false;

			// Any line that is not an item line, such as an expense line, rejects the match.
			if (itemLines.Any(x => !(x is QbItemLine))) return false;

			// Works on a copy so BillItems is untouched; removing each match means two identical
			// bill items need two identical QuickBooks lines.
			var items = BillItems.ToList();
			foreach (var item in itemLines.Cast<QbItemLine>())
			{
				if (item.Amount.HasValue && item.Item != null)
				{
					var match = FindFirstMatchingItem(items, item);
					if (match == null) return false;
					items.Remove(match);
				}
			}
			// Succeeds only if every bill item was consumed; lines lacking an amount or item are
			// skipped above, so their bill items remain and fail here.
			return !items.Any();
		}
    }

    public class BillItem
    {
        public Item Item { get; set; }
		public Student Student { get; set; }
		public decimal Amount { get; set; }
        public decimal TaxAmount { get; set; }

		public string TxnLineId { get; set; }

		public bool Dirty { get; set; }

		public bool IsMatchFor(IQbBillLine line)
		{
			var item = line as QbItemLine;
			if (item == null) return false;
			return IsMatchFor(item);
		}

		public bool IsMatchFor(QbItemLine item)
		{
			if (!item.Amount.HasValue) return false;
			if (item.Item == null) return false;
			// The amount must be exact, while the item code is compared with the line's item
			// ignoring case.
			return this.Amount == item.Amount.Value
				&& this.Item.Code.Equals(item.Item, StringComparison.CurrentCultureIgnoreCase);
		}
	}
}
