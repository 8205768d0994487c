/*
 * COM interface for the fields of a new account. Each getter-only property hands back a field
 * object that the caller fills through that object's own members instead of assigning the
 * property. The Guid and DispId values bind it to the native type and must match it.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace QBFC13Lib
{
	[ComImport]
	[Guid("DF330865-953C-4813-BAEC-F65DDBBFEB5B")]
	public interface IAccountAdd : IQBBase
	{
		[DispId(4)]
		IQBStringType Name
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(4)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		[DispId(6)]
		IQBBaseRef ParentRef
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(6)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		[DispId(7)]
		IQBENAccountTypeType AccountType
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(7)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		[DispId(9)]
		IQBStringType AccountNumber
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(9)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}
	}
}
