using System;

namespace SelnoVel.Stars.Synchronization.Quickbooks.Models
{
    /// <summary>
    /// Represents a homestay debit item -- a homestay debit has one or more of these.
    /// </summary>
    public class HomestayDebitItem : DebitItem
    {
        /// <summary>
        /// A Stars homestay payment number.
        /// </summary>
        public int HomestayPayNo { get; set; }
        public string BillTxnId { get; set; }

        public DateTime PayFrom { get; set; }
        public DateTime PayTo { get; set; }

        /// <summary>
        /// A line matches only a Bill-type application with the same amount and the same TxnId. The
        /// comparison is case-sensitive, and a null BillTxnId throws.
        /// </summary>
        public bool IsMatchFor(QbAppliedToTxn item)
        {
            if (!item.Amount.HasValue) return false;
            if (item.TransactionType != TransactionType.Bill) return false;

            return Amount == item.Amount.Value && BillTxnId.Equals(item.TxnId);
        }
    }
}
