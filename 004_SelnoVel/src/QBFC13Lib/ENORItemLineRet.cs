using System.Runtime.InteropServices;

namespace QBFC13Lib
{
	[TypeIdentifier("0cb030a6-7b72-42ce-b92a-849b4a4a2cfb", "QBFC13Lib.ENORItemLineRet")]
	public enum ENORItemLineRet
	{
		/// <summary>
		/// NA (-1) means neither kind is present. The matcher treats every value other than the
		/// group line as a plain item line.
		/// </summary>
		orilrNA = -1,
		orilrItemLineRet,
		orilrItemGroupLineRet
	}
}
