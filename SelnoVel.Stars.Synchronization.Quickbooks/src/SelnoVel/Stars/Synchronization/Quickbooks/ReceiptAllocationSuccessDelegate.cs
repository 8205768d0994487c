/*
 * Internal void callback type whose one argument is a QbReceivePayment.
 */
using SelnoVel.Stars.Synchronization.Quickbooks.Models;

namespace SelnoVel.Stars.Synchronization.Quickbooks
{
    internal delegate void ReceiptAllocationSuccessDelegate(QbReceivePayment receipt);
}
