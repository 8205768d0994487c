/*
 * Carries one IMessage as event data, fixed when constructed.
 */
using System;

namespace SelnoVel.Stars.Synchronization
{
	public class MessageEventArgs : EventArgs
	{
		public IMessage Message { get; private set; }

		public MessageEventArgs(IMessage msg)
		{
			Message = msg;
		}
	}
}
