/*
 * Public sync outcome with implicit values; Ok is 0 and therefore the default.
 */
namespace SelnoVel.Stars.Synchronization.Quickbooks.Ux {
	public enum QbSyncResult {
		Ok,
		Errors,
		CriticalFailure
	}
}
