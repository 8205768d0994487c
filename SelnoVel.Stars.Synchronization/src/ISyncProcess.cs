/*
 * Extends the message reporter with a DoSync run and an error flag.
 */
namespace SelnoVel.Stars.Synchronization
{
	public interface ISyncProcess : IMessageReporter
	{
		bool DoSync();

		bool HasErrors { get; }
	}
}
