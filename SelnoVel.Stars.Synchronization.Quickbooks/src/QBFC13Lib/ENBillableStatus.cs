/*
 * Three billable states, valued 0 to 2 in declared order.
 */
using System.Runtime.InteropServices;

namespace QBFC13Lib
{
	public enum ENBillableStatus
	{
		bsBillable,
		bsNotBillable,
		bsHasBeenBilled
	}
}
