/*
 * Fields of one payment application to an earlier transaction: its TxnID, the amount applied,
 * credits set against it, and a discount with its account. Each getter returns a field object to
 * fill or read; MatchExtensions.IsMatch reads TxnID and PaymentAmount through GetValue to pair
 * rows with credits.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace QBFC13Lib
{
	[ComImport]
	[Guid("DF330924-953C-4813-BAEC-F65DDBBFEB5B")]
	public interface IAppliedToTxnAdd : IQBBase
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

		[DispId(7)]
		ISetCreditList SetCreditList
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(7)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		[DispId(8)]
		IQBAmountType DiscountAmount
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(8)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		[DispId(9)]
		IQBBaseRef DiscountAccountRef
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(9)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}
	}
}
