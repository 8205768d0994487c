/*
 * Payment-application fields for a modify request: only TxnID and PaymentAmount, without the
 * credit and discount fields of IAppliedToTxnAdd. Each getter returns a field object to fill.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace QBFC13Lib
{
	[ComImport]
	[Guid("DF330503-953C-4813-BAEC-F65DDBBFEB5B")]
	public interface IAppliedToTxnMod : IQBBase
	{
		[DispId(4)]
		IQBIDType TxnID
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(4)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		[DispId(5)]
		IQBAmountType PaymentAmount
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(5)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}
	}
}
