/*
 * Three internal reasons with implicit values; MultipleMatches is 0 and therefore the default.
 */
namespace SelnoVel.Stars.Synchronization.Quickbooks.Ux {
	internal enum SelectionNeededReason {
		MultipleMatches,
		TransactionNumberMismatch,
		RelatedTransactionIgnored
	}
}
