/*
 * Open modes: single-user 0, multi-user 1, don't-care 2.
 */
using System.Runtime.InteropServices;

namespace QBFC13Lib
{
	public enum ENOpenMode
	{
		omSingleUser,
		omMultiUser,
		omDontCare
	}
}
