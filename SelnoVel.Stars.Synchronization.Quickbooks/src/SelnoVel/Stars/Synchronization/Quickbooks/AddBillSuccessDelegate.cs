/*
 * Internal void callback type whose one argument is a QbBill.
 */
using SelnoVel.Stars.Synchronization.Quickbooks.Models;

namespace SelnoVel.Stars.Synchronization.Quickbooks {
	internal delegate void AddBillSuccessDelegate(QbBill bill);
}
