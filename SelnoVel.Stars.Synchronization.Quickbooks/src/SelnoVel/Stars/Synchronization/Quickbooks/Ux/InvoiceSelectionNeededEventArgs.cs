/*
 * Passes an invoice and its QuickBooks match candidates to a handler that picks one. The invoice
 * and candidates are fixed at construction. UserResult and SelectedMatch start at their defaults
 * until the handler sets them. Reason is given up front but can still be changed.
 */
using System;
using System.Collections.ObjectModel;
using SelnoVel.Stars.Synchronization.Quickbooks.Models;

namespace SelnoVel.Stars.Synchronization.Quickbooks.Ux
{
    internal class InvoiceSelectionNeededEventArgs : EventArgs
    {
        public Invoice Invoice { get; private set; }
        public ReadOnlyCollection<QbInvoice> MatchCandidates { get; private set; }

        public QbInvoiceMatchDialogResult UserResult { get; set; }
        public QbInvoice SelectedMatch { get; set; }
        public SelectionNeededReason Reason { get; set; }


        public InvoiceSelectionNeededEventArgs(ReadOnlyCollection<QbInvoice> matchCandidates, Invoice invoice, SelectionNeededReason reason)
        {
            MatchCandidates = matchCandidates;
            Invoice = invoice;
            Reason = reason;
        }
    }
}
