/*
 * Choices for a request set that hits an error, valued 0 to 2.
 */
using System.Runtime.InteropServices;

namespace QBFC13Lib
{
	public enum ENRqOnError
	{
		roeStop,
		roeContinue,
		roeRollback
	}
}
