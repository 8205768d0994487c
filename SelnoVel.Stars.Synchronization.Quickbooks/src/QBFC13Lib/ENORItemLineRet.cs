/*
 * Tags plain versus group item lines; MatchExtensions branches on this.
 */
using System.Runtime.InteropServices;

namespace QBFC13Lib
{
	public enum ENORItemLineRet
	{
		orilrNA = -1,
		orilrItemLineRet,
		orilrItemGroupLineRet
	}
}
