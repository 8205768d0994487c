/*
 * Transaction kinds valued from 0; it holds kinds ENTxnDelType lacks, such as ttPaycheck, and
 * lacks some it has, so values past ttJournalEntry (15) no longer line up between the two.
 */
using System.Runtime.InteropServices;

namespace QBFC13Lib
{
	public enum ENTxnType
	{
		ttARRefundCreditCard,
		ttBill,
		ttBillPaymentCheck,
		ttBillPaymentCreditCard,
		ttBuildAssembly,
		ttCharge,
		ttCheck,
		ttCreditCardCharge,
		ttCreditCardCredit,
		ttCreditMemo,
		ttDeposit,
		ttEstimate,
		ttInventoryAdjustment,
		ttInvoice,
		ttItemReceipt,
		ttJournalEntry,
		ttLiabilityAdjustment,
		ttPaycheck,
		ttPayrollLiabilityCheck,
		ttPurchaseOrder,
		ttReceivePayment,
		ttSalesOrder,
		ttSalesReceipt,
		ttSalesTaxPaymentCheck,
		ttTransfer,
		ttVendorCredit,
		ttYTDAdjustment
	}
}
