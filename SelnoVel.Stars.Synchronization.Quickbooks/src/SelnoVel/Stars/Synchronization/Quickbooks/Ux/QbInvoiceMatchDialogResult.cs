/*
 * Three outcomes with implicit values; Ignore is 0, so an unset result means Ignore.
 */
namespace SelnoVel.Stars.Synchronization.Quickbooks.Ux {
	internal enum QbInvoiceMatchDialogResult {
		Ignore,
		New,
		Match
	}
}
