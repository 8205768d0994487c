using System.Runtime.InteropServices;

namespace QBFC13Lib
{
	/// <summary>
	/// Mode for opening the company file: single user, multi user, or either.
	/// </summary>
	[TypeIdentifier("0cb030a6-7b72-42ce-b92a-849b4a4a2cfb", "QBFC13Lib.ENOpenMode")]
	public enum ENOpenMode
	{
		omSingleUser,
		omMultiUser,
		omDontCare
	}
}
