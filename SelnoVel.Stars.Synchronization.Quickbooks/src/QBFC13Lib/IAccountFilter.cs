/*
 * Account filter wrapper; its single getter returns the nested filter object to fill, so the
 * property is never assigned.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace QBFC13Lib
{
	[ComImport]
	[Guid("DF330728-953C-4813-BAEC-F65DDBBFEB5B")]
	public interface IAccountFilter : IQBBase
	{
		[DispId(4)]
		IORAccountFilter ORAccountFilter
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(4)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}
	}
}
