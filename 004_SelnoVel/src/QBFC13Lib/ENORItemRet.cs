using System.Runtime.InteropServices;

namespace QBFC13Lib
{
	[TypeIdentifier("0cb030a6-7b72-42ce-b92a-849b4a4a2cfb", "QBFC13Lib.ENORItemRet")]
	public enum ENORItemRet
	{
		/// <summary>
		/// NA (-1) means no item variant is present. The rest name the item kinds.
		/// </summary>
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
