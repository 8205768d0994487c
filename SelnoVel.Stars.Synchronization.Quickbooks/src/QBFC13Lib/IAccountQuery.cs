/*
 * Account query wrapper; its only getter returns the ORAccountListQuery object, which the caller
 * fills rather than assigns.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace QBFC13Lib
{
	[ComImport]
	[Guid("DF330112-953C-4813-BAEC-F65DDBBFEB5B")]
	public interface IAccountQuery : IQBBase
	{
		[DispId(5)]
		IORAccountListQuery ORAccountListQuery
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(5)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}
	}
}
