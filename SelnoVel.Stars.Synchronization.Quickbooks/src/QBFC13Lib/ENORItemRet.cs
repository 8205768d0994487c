/*
 * Tags which item kind a returned item holds; orirNA is -1 and the twelve kinds run from 0 to 11.
 */
using System.Runtime.InteropServices;

namespace QBFC13Lib
{
	public enum ENORItemRet
	{
		orirNA = -1,
		orirItemServiceRet,
		orirItemNonInventoryRet,
		orirItemOtherChargeRet,
		orirItemInventoryRet,
		orirItemInventoryAssemblyRet,
		orirItemFixedAssetRet,
		orirItemSubtotalRet,
		orirItemDiscountRet,
		orirItemPaymentRet,
		orirItemSalesTaxRet,
		orirItemSalesTaxGroupRet,
		orirItemGroupRet
	}
}
