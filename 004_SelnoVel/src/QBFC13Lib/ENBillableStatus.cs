using System.Runtime.InteropServices;

namespace QBFC13Lib
{
	/// <summary>
	/// Whether a line can be billed, cannot be, or has been billed.
	/// </summary>
	[TypeIdentifier("0cb030a6-7b72-42ce-b92a-849b4a4a2cfb", "QBFC13Lib.ENBillableStatus")]
	public enum ENBillableStatus
	{
		bsBillable,
		bsNotBillable,
		bsHasBeenBilled
	}
}
