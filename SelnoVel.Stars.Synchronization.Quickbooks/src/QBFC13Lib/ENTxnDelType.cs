/*
 * Transaction kinds for deletion, valued from 0 in declared order. The members differ from
 * ENTxnType's, so the same name can map to different integers, e.g. tdtPurchaseOrder is 16 but
 * ttPurchaseOrder is 19; convert by name, not value.
 */
using System.Runtime.InteropServices;

namespace QBFC13Lib
{
	public enum ENTxnDelType
	{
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
