/*
 * Immutable record of a deleted receipt: transaction id, customer name and receipt number, all set
 * only by the constructor, whose vendorName argument becomes CustomerName.
 */
namespace SelnoVel.Stars.Synchronization.Quickbooks.Models
{
	public class DeletedReceipt
	{
		public string TxnId { get; private set; }
		public string CustomerName { get; private set; }
		public int ReceiptNo { get; private set; }

		public DeletedReceipt(string txnId, string vendorName, int receiptNo)
		{
			TxnId = txnId;
			CustomerName = vendorName;
			ReceiptNo = receiptNo;
		}
	}
}
