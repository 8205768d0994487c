/*
 * Three connection kinds with implicit values, so default(ConnectionType) is Desktop.
 */
namespace SelnoVel.Stars.Synchronization.Quickbooks {
	public enum ConnectionType {
		Desktop,
		DesktopRemote,
		Online
	}
}
