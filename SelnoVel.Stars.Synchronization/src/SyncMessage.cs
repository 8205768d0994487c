/*
 * Holds a message type and single-line text that cannot change after construction; its string form
 * and hash code come from the text alone.
 */
using SelnoVel.Stars.Synchronization;

namespace SelnoVel.Stars.Synchronization
{
	public class SyncMessage : IMessage
	{
		#region IMessage Members

		public MessageType MessageType { get; private set; }

		public string Message { get; private set; }

		public SyncMessage(MessageType messageType, string message)
		{
			MessageType = messageType;
			// Newlines become spaces so the text stays on one line, and a null message throws
			// here.
			Message = message.Replace('\n', ' ');
		}

		#endregion

        public override string ToString()
        {
            return Message;
        }

        public override int GetHashCode()
        {
            return Message.GetHashCode();
        }
	}
}
