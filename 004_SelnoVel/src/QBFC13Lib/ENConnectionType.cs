using System.Runtime.InteropServices;

namespace QBFC13Lib
{
	/// <summary>
	/// How the SDK session connects to the company file.
	/// </summary>
	[TypeIdentifier("0cb030a6-7b72-42ce-b92a-849b4a4a2cfb", "QBFC13Lib.ENConnectionType")]
	public enum ENConnectionType
	{
		ctUnknown,
		ctLocalQBD,
		ctRemoteQBD,
		ctLocalQBDLaunchUI,
		ctRemoteQBOE
	}
}
