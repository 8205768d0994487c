/*
 * Describes a reported message as a type plus its text.
 */
namespace SelnoVel.Stars.Synchronization
{
	public interface IMessage
	{
		MessageType MessageType { get; }

		string Message { get; }
	}
}
