/*
 * Holds a local receipt line next to the amount and pay type last seen in the accounting system,
 * so the change flags can compare the two. Identity, hashing and ordering all rest on
 * ReceiptItemNo alone. Two items with the same number are therefore equal whatever their other
 * values are.
 */
using System;
using SelnoVel.Stars;

namespace SelnoVel.Stars.Synchronization.Quickbooks.Models
{
    public class ReceiptItem : IComparable, IEquatable<ReceiptItem>
    {
        public int ReceiptItemNo { get; set; }
        public decimal Amount { get; set; }
        public ReceiptPayType PayType { get; set; }
        public string Detail { get; set; }
        public bool Dirty { get; set; }

        public string TxnId { get; set; }
        public string EditSequence { get; set; }
        public ReceiptPayType? QbPayType { get; set; }
        public decimal? QbAmount { get; set; }

        /// <summary>
        /// False when no stored amount is known; for example, Amount 50 with QbAmount 45 gives
        /// true.
        /// </summary>
        public bool IsAmountChanged
        {
            get { return QbAmount.HasValue && QbAmount.Value != Amount; }
        }

        /// <summary>
        /// False when no stored pay type is known, even if PayType has been set.
        /// </summary>
        public bool IsPayTypeChanged
        {
            get { return QbPayType.HasValue && QbPayType.Value != PayType; }
        }

        public bool Ignore { get; set; }

        public ReceiptItem()
        {
            Ignore = false;
        }

        public override bool Equals(object obj)
        {
            var q = obj as ReceiptItem;
            if (q == null)
                return false;

            return Equals(q);
        }

        public override int GetHashCode()
        {
            return ReceiptItemNo.GetHashCode();
        }

        public bool Equals(ReceiptItem ri)
        {
            return ReceiptItemNo == ri.ReceiptItemNo;
        }

        /// <summary>
        /// Orders by ReceiptItemNo ascending; a null or non-ReceiptItem argument throws
        /// ArgumentException instead of returning a value.
        /// </summary>
        public int CompareTo(object obj)
        {
            var q = obj as ReceiptItem;
            if (q != null)
                return ReceiptItemNo.CompareTo(q.ReceiptItemNo);
            else
                throw new ArgumentException("Cannot compare to object of type other than ReceiptItem");
        }
    }
}
