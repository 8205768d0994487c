/*
 * Lists the levels a message can be written at, from Normal to Error.
 */
namespace SelnoVel.Stars.Synchronization
{
	public enum MessageLevel
	{
		Normal,
		Detailed,
		Verbose,
		Debug,
		Warning,
		Error
	}
}
