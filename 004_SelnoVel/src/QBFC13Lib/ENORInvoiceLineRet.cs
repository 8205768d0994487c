using System.Runtime.InteropServices;

namespace QBFC13Lib
{
	[TypeIdentifier("0cb030a6-7b72-42ce-b92a-849b4a4a2cfb", "QBFC13Lib.ENORInvoiceLineRet")]
	public enum ENORInvoiceLineRet
	{
		/// <summary>
		/// NA (-1) means neither kind of invoice line is present.
		/// </summary>
		orilr1NA = -1,
		orilrInvoiceLineRet,
		orilrInvoiceLineGroupRet
	}
}
