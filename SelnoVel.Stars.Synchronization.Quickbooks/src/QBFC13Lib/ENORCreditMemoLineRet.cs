/*
 * Tags a credit memo line's shape: NA is -1, the others 0 and 1.
 */
using System.Runtime.InteropServices;

namespace QBFC13Lib
{
	public enum ENORCreditMemoLineRet
	{
		orcmlrNA = -1,
		orcmlrCreditMemoLineRet,
		orcmlrCreditMemoLineGroupRet
	}
}
