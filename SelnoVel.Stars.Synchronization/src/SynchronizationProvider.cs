/*
 * Abstract provider base whose Bootstrap hook does nothing unless a subclass overrides it.
 */
using System;

namespace SelnoVel.Stars.Synchronization
{
	public abstract class SynchronizationProvider
	{
		public virtual void Bootstrap(IExtensibleUx extensibleUx, IUserSessionInfo userSessionInfo, Func<bool> func)
		{
		}
	}
}
