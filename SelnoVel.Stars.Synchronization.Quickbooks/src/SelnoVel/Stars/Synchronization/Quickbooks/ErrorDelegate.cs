/*
 * Internal void callback type whose one argument is a QuickbooksError.
 */
using SelnoVel.Stars.Synchronization.Quickbooks.Models;

namespace SelnoVel.Stars.Synchronization.Quickbooks {
	internal delegate void ErrorDelegate(QuickbooksError error);
}
