/*
 * Pairs a local receipt item with a received payment's state: its identifiers, reference, memo,
 * date, total and one credit per applied transaction. FromQbReceivePayment builds it by copying
 * the payment's fields and turning each applied link into a ReceiptCredit. HasIgnoredCredits then
 * reports whether any of those credits has been flagged to be skipped.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace SelnoVel.Stars.Synchronization.Quickbooks.Models
{
    public class ReceiptAllocation
    {
        public ReceiptItem ReceiptItem { get; set; }
        public List<ReceiptCredit> Credits { get; set; }
        public string TxnId { get; set; }
        public string EditSequence { get; set; }
        public string QbRefNumber { get; set; }
        public string QbMemo { get; set; }
        public DateTime QbDate { get; set; }
        public decimal? QbAmount { get; set; }

        /// <summary>
        /// False both when Credits is null and when it holds no credits.
        /// </summary>
        public bool HasIgnoredCredits
        {
            get { return Credits != null && Credits.Any(x => x.IsIgnored); }
        }

        public static ReceiptAllocation FromQbReceivePayment(QbReceivePayment receipt, ReceiptItem item)
        {
            var credits = new List<ReceiptCredit>();

            foreach (var link in receipt.AppliedToTxns)
            {
                int invNo;
                // A ref number that is not an integer, such as "INV-7" or null, leaves invNo at 0,
                // so InvoiceNo becomes 0 while the raw text is kept in QbInvoiceRefNumber.
                Int32.TryParse(link.RefNumber, out invNo);

                // A link with no amount is recorded as a credit of 0.
                credits.Add(new ReceiptCredit
                {
                    Amount = link.Amount.GetValueOrDefault(),
                    InvoiceNo = invNo,
                    InvoiceTxnId = link.TxnId,
                    QbInvoiceRefNumber = link.RefNumber
                });
            }

            return new ReceiptAllocation
            {
                ReceiptItem = item,
                Credits = credits,
                TxnId = receipt.TxnId,
                QbRefNumber = receipt.RefNumber,
                QbMemo = receipt.Memo,
                QbDate = receipt.TxnDate,
                EditSequence = receipt.EditSequence,
                QbAmount = receipt.TotalAmount
            };
        }
    }
}
