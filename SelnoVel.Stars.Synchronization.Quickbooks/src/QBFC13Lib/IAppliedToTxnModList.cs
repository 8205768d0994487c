/*
 * Exposes only Append, which returns a new IAppliedToTxnMod row to fill; no member here reads rows
 * back.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace QBFC13Lib
{
	[ComImport]
	[Guid("DF331028-953C-4813-BAEC-F65DDBBFEB5B")]
	public interface IAppliedToTxnModList : IQBBase
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(6)]
		[return: MarshalAs(UnmanagedType.Interface)]
		IAppliedToTxnMod Append();
	}
}
