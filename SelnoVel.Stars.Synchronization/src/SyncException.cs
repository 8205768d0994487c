using System;

namespace SelnoVel.Stars.Synchronization
{
	/// <summary>
	/// A sync step could not go on: the accounting side refused or answered wrongly.
	/// </summary>
	public class SyncException : Exception
	{
		public SyncException(string message)
			: base(message)
		{
		}

		public SyncException(string message, Exception innerException)
			: base(message, innerException)
		{
		}
	}
}
