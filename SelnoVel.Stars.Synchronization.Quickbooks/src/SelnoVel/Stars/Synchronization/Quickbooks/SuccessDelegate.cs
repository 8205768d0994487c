/*
 * Internal void callback taking a transaction id string and an edit sequence string.
 */
namespace SelnoVel.Stars.Synchronization.Quickbooks {
	internal delegate void SuccessDelegate(string txnId, string editSequence);
}
