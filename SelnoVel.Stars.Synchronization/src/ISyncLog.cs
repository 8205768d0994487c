/*
 * Defines a sync log that marks run start and end and writes leveled messages.
 */
namespace SelnoVel.Stars.Synchronization
{
	public interface ISyncLog
	{
		void WriteBeginSync();
		void WriteEndSync();

		void WriteMessage(string message, MessageLevel messageLevel = MessageLevel.Normal);
		MessageReportingLevel MessageReportingLevel { get; }
	}
}
