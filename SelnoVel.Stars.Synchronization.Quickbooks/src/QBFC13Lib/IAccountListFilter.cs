/*
 * List-filter wrapper whose only member returns the account type list object, filled in place
 * rather than assigned.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace QBFC13Lib
{
	[ComImport]
	[Guid("DF330107-953C-4813-BAEC-F65DDBBFEB5B")]
	public interface IAccountListFilter : IQBBase
	{
		[DispId(9)]
		IENAccountTypeList AccountTypeList
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(9)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}
	}
}
