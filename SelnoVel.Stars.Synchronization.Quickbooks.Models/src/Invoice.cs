using System;
using System.Collections.Generic;
using System.Linq;

namespace SelnoVel.Stars.Synchronization.Quickbooks.Models
{
    public class Invoice : ITransaction
    {
        public string TxnId { get; set; }
        public string EditSequence { get; set; }

        /// <summary>
        /// A client always has one main invoice.
        /// If a client has more than one invoice in Stars, that means one of them was redone.
        /// If an older invoice is changed in a way that is incompatible or conflicting with Quickbooks data,
        /// we'd rather report it as an error than attempting to have multiple invoices in Quickbooks.
        /// </summary>
        public int InvoiceNo { get; set; }

        public ICustomer Customer { get; set; }
        public List<InvoiceDetail> InvoiceDetails { get; set; }
        public DateTime InvoiceDate { get; set; }
        public bool HasDeletedItems { get; set; }
        public Agent Agent { get; set; }

        /// <summary>
        /// This is different from "HasDeletedItems" which actually has nothing to do with it, despite the name.
        /// This setting is true when this invoice has been superseded by a newer invoice, and should be treated as "super deleted" basically.
        /// </summary>
        public bool IsIgnored { get; set; }
        public string Memo { get; set; }

        public static InvoiceDetail FindFirstMatchingInvoiceDetail(IEnumerable<InvoiceDetail> list, QbInvoiceLine item)
        {
            return list.FirstOrDefault(x => x.IsMatchFor(item));
        }

        /// <summary>
        /// The comparison is made in three steps: line count and total, then normal lines matched
        /// by amount and item, then discount lines consumed against credit details.
        /// </summary>
        public bool IsMatch(QbInvoice qbInvoice, IMessageReporter messageReporter = null)
        {
            var qbInvoiceCount = qbInvoice.LineItems.Count;

            if (messageReporter != null) messageReporter.ReportInfo($"qb invoice has {qbInvoiceCount} items", MessageLevel.Debug);

            if (qbInvoiceCount != InvoiceDetails.Count) return false;

            // When the total is missing it is computed from the lines, and a line without an
            // amount counts as 0.
            var qbTotalAmount = qbInvoice.TotalAmount ?? qbInvoice.LineItems.Sum(x => x.Amount ?? 0.0M);
            var invoiceTotalAmount = InvoiceDetails.Sum(x => x.Amount);

            if (invoiceTotalAmount != qbTotalAmount) return false;

            if (messageReporter != null) messageReporter.ReportInfo($"totals match", MessageLevel.Debug);

            var copiedInvoiceDetailList = InvoiceDetails.ToList();

            // Make sure normal lines match the invoice
            foreach (var qbInvoiceLine in qbInvoice.LineItems.Where(x => x.LineType == QbInvoiceLineType.Normal))
            {
                // Lines that have no amount or no item are skipped, so their details stay
                // unmatched and make the final check fail.
                if (!qbInvoiceLine.Amount.HasValue || qbInvoiceLine.Item == null) continue;

                var invDetail = FindFirstMatchingInvoiceDetail(copiedInvoiceDetailList, qbInvoiceLine);
                if (invDetail == null) return false;

                copiedInvoiceDetailList.Remove(invDetail);
            }

            if (messageReporter != null) messageReporter.ReportInfo($"normal lines match", MessageLevel.Debug);

            // The total discount amount should equal the sum of the invoice credit line amounts minus taxes on any credits
            var discountLines = qbInvoice.LineItems.Where(x => x.LineType == QbInvoiceLineType.OverallDiscount).ToList();
            if (discountLines.Any())
            {
                var discountAmount = discountLines.Sum(x => x.Amount);

                // Discount amounts are positive while credit detail amounts are negative. For
                // example, a discount of 50 with one credit of -55 carrying tax -5 gives 50 + (-55
                // - (-5)) = 0.
                while (discountAmount > 0.0M)
                {
                    // Credits are taken in list order, and reading InvoiceDetailType throws for a
                    // detail that has neither IndNo nor CreditNo.
                    var invDetail = copiedInvoiceDetailList.FirstOrDefault(x => x.InvoiceDetailType == InvoiceDetailType.Credit);

                    if (invDetail == null) return false;

                    discountAmount += invDetail.Amount - invDetail.TaxAmount;

                    copiedInvoiceDetailList.Remove(invDetail);
                }

                // When the credits overshoot, the remainder is negative and the invoice does not
                // match.
                if (discountAmount != 0.0M) return false;
            }

            if (messageReporter != null) messageReporter.ReportInfo($"discount lines match", MessageLevel.Debug);
            if (messageReporter != null) messageReporter.ReportInfo($"gone through all lines, {copiedInvoiceDetailList.Count} items remain unmatched", MessageLevel.Debug);

            // Any remaining InvoiceDetails in this list are invoice lines with a zero amount
            return !copiedInvoiceDetailList.Any();
        }
    }
}
