/*
 * Connection kinds, numbered from 0, with ctUnknown first.
 */
using System.Runtime.InteropServices;

namespace QBFC13Lib
{
	public enum ENConnectionType
	{
		ctUnknown,
		ctLocalQBD,
		ctRemoteQBD,
		ctLocalQBDLaunchUI,
		ctRemoteQBOE
	}
}
