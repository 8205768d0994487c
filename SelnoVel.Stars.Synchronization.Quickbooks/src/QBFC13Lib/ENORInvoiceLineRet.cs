/*
 * Tags an invoice line's shape: NA is -1, the others 0 and 1.
 */
using System.Runtime.InteropServices;

namespace QBFC13Lib
{
	public enum ENORInvoiceLineRet
	{
		orilr1NA = -1,
		orilrInvoiceLineRet,
		orilrInvoiceLineGroupRet
	}
}
