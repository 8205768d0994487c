/*
 * Read-only list of returned accounts, sized by Count.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace QBFC13Lib
{
	[ComImport]
	[Guid("DF331135-953C-4813-BAEC-F65DDBBFEB5B")]
	public interface IAccountRetList : IQBBase
	{
		/// <summary>
		/// Valid indexes run from 0 to Count - 1, the range MatchExtensions checks before calling
		/// GetAt on similar lists.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(4)]
		[return: MarshalAs(UnmanagedType.Interface)]
		IAccountRet GetAt([In] int index);

		[DispId(5)]
		int Count
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(5)]
			get;
		}
	}
}
