using System.Runtime.InteropServices;

namespace QBFC13Lib
{
	[TypeIdentifier("0cb030a6-7b72-42ce-b92a-849b4a4a2cfb", "QBFC13Lib.ENRqOnError")]
	public enum ENRqOnError
	{
		/// <summary>
		/// What a batch of requests does after one of them fails.
		/// </summary>
		roeStop,
		roeContinue,
		roeRollback
	}
}
