using System.Runtime.InteropServices;

namespace QBFC13Lib
{
	[TypeIdentifier("0cb030a6-7b72-42ce-b92a-849b4a4a2cfb", "QBFC13Lib.ENORCreditMemoLineRet")]
	public enum ENORCreditMemoLineRet
	{
		/// <summary>
		/// NA (-1) means neither kind of credit memo line is present.
		/// </summary>
		orcmlrNA = -1,
		orcmlrCreditMemoLineRet,
		orcmlrCreditMemoLineGroupRet
	}
}
