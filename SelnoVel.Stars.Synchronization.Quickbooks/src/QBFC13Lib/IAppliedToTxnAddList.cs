/*
 * Growable list of IAppliedToTxnAdd rows.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace QBFC13Lib
{
	[ComImport]
	[Guid("DF331084-953C-4813-BAEC-F65DDBBFEB5B")]
	public interface IAppliedToTxnAddList : IQBBase
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(4)]
		[return: MarshalAs(UnmanagedType.Interface)]
		IAppliedToTxnAdd GetAt(int index);

		[DispId(5)]
		int Count
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(5)]
			get;
		}

		/// <summary>
		/// Append adds a row and returns it to fill; GetAt and Count read existing rows, which
		/// IsMatch walks from 0 to Count - 1.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(6)]
		[return: MarshalAs(UnmanagedType.Interface)]
		IAppliedToTxnAdd Append();
	}
}
