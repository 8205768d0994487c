using System;

namespace SelnoVel.Stars.Synchronization
{
	/// <summary>
	/// Base of a connection to the system synced with. Disconnect and Dispose both end the link
	/// through Dispose(bool), which derived connections override.
	/// </summary>
	public abstract class SynchronizationConnectionBase : IConnection
	{
		public void Disconnect()
		{
			Dispose();
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		protected virtual void Dispose(bool disposing)
		{
		}
	}
}
