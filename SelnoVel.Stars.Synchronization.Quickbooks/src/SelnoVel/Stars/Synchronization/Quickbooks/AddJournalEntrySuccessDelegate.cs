/*
 * Internal void callback type whose one argument is a QbJournalEntry.
 */
using SelnoVel.Stars.Synchronization.Quickbooks.Models;

namespace SelnoVel.Stars.Synchronization.Quickbooks {
	internal delegate void AddJournalEntrySuccessDelegate(QbJournalEntry entry);
}
