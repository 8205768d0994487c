/*
 * Holds a deleted credit's QuickBooks transaction id and flags saying whether it was a check and
 * an agent credit.
 */
namespace SelnoVel.Stars.Synchronization.Quickbooks.Models
{
	public class DeletedCreditInfo
	{
		public string TxnId { get; set; }
		public bool IsCheck { get; set; }
		public bool IsAgentCredit { get; set; }
	}
}
