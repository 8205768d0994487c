/*
 * Lists the three kinds of message: info, warning and error.
 */
namespace SelnoVel.Stars.Synchronization
{
	public enum MessageType
	{
		Info,
		Warning,
		Error
	}
}
