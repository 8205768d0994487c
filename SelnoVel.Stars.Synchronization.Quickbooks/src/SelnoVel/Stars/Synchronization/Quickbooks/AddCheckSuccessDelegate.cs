/*
 * Internal void callback type whose one argument is a QbCheck.
 */
using SelnoVel.Stars.Synchronization.Quickbooks.Models;

namespace SelnoVel.Stars.Synchronization.Quickbooks {
	internal delegate void AddCheckSuccessDelegate(QbCheck check);
}
