/*
 * Declares a disposable connection contract that also supports explicit disconnection.
 */
using System;

namespace SelnoVel.Stars.Synchronization
{
	public interface IConnection : IDisposable
	{
		void Disconnect();
	}
}
