/*
 * Carries a receipt's allocations, date and number to a handler that must choose one allocation,
 * and carries that choice back. The inputs have private setters. UserResult, SelectedAllocation
 * and Reason are public so the handler can write its answer, and SelectedAllocation stays null
 * until set.
 */
using System;
using System.Collections.ObjectModel;
using SelnoVel.Stars.Synchronization.Quickbooks.Models;
using SelnoVel.Stars.Synchronization.Quickbooks.Ux;

namespace SelnoVel.Stars.Synchronization.Quickbooks
{
    internal class ReceiptSelectionNeededEventArgs : EventArgs
    {
        public DateTime ReceiptDate { get; private set; }

        public int ReceiptNo { get; private set; }

        public ReadOnlyCollection<ReceiptAllocation> Allocations { get; private set; }

        public QbReceiptMatchDialogResult UserResult { get; set; }

        public ReceiptAllocation SelectedAllocation { get; set; }

        public SelectionNeededReason Reason { get; set; }

        public ReceiptSelectionNeededEventArgs(ReadOnlyCollection<ReceiptAllocation> allocations, DateTime receiptDate, int receiptNo, SelectionNeededReason reason)
        {
            Allocations = allocations;
            ReceiptDate = receiptDate;
            ReceiptNo = receiptNo;
            Reason = reason;
        }
    }
}
