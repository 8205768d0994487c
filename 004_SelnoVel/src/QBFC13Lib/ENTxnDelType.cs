using System.Runtime.InteropServices;

namespace QBFC13Lib
{
	[TypeIdentifier("0cb030a6-7b72-42ce-b92a-849b4a4a2cfb", "QBFC13Lib.ENTxnDelType")]
	public enum ENTxnDelType
	{
		/// <summary>
		/// Transaction types that can be deleted. The numbering differs from ENTxnType, so the
		/// values cannot be cast between the two enums.
		/// </summary>
		tdtARRefundCreditCard,
		tdtBill,
		tdtBillPaymentCheck,
		tdtBillPaymentCreditCard,
		tdtBuildAssembly,
		tdtCharge,
		tdtCheck,
		tdtCreditCardCharge,
		tdtCreditCardCredit,
		tdtCreditMemo,
		tdtDeposit,
		tdtEstimate,
		tdtInventoryAdjustment,
		tdtInvoice,
		tdtItemReceipt,
		tdtJournalEntry,
		tdtPurchaseOrder,
		tdtReceivePayment,
		tdtSalesOrder,
		tdtSalesReceipt,
		tdtSalesTaxPaymentCheck,
		tdtTimeTracking,
		tdtTransferInventory,
		tdtVehicleMileage,
		tdtVendorCredit
	}
}
