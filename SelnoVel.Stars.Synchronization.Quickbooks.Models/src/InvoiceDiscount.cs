/*
 * Pairs an invoice with one of its credit lines; the setter, also run by the constructor, throws
 * unless the detail's type is Credit.
 */
using System;

namespace SelnoVel.Stars.Synchronization.Quickbooks.Models
{
    public class InvoiceDiscount : ITransaction
    {
        private InvoiceDetail _invoiceDetail;

        public InvoiceDetail InvoiceDetail
        {
            get { return _invoiceDetail; }
            set
            {
                // A detail with neither IndNo nor CreditNo makes InvoiceDetailType throw before
                // this check.
                if (value.InvoiceDetailType != InvoiceDetailType.Credit)
                    throw new ArgumentException("InvoiceDetail must be a credit type");

                _invoiceDetail = value;
            }
        }

        public Invoice Invoice { get; set; }

        public InvoiceDiscount(InvoiceDetail invoiceDetail, Invoice invoice)
        {
            InvoiceDetail = invoiceDetail;
            Invoice = invoice;
        }
    }
}
