/*
 * Lists reporting thresholds, ordered from ErrorOnly up to Debug.
 */
namespace SelnoVel.Stars.Synchronization
{
	public enum MessageReportingLevel
	{
		ErrorOnly,
		NoInfo,
		Normal,
		Detailed,
		Verbose,
		Debug
	}
}
