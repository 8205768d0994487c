/*
 * Credit describes a credit given against an invoice, optionally tied to an agent fee or
 * incentive, and keeps QuickBooks ids both for the credit itself and for a related check. The
 * three IsMatch overloads test whether a check, credit memo or received payment read back from
 * QuickBooks has the shape this credit would produce. Agent credits go through the Agent Fee
 * Reconciliation account, matched by name.
 */
using System;
using System.Linq;

namespace SelnoVel.Stars.Synchronization.Quickbooks.Models
{
	public class Credit : ITransaction
	{
        public decimal Amount { get; set; }

        public int InvoiceNo { get; set; }
		public string InvoiceTxnId { get; set; }
		public bool IsInvoiceIgnored { get; set; }
        public ICustomer Customer { get; set; }

		public string TxnId { get; set; }
		public string EditSequence { get; set; }
		public DateTime CreditDate { get; set; }
		public int CreditNo { get; set; }
		public CreditType CreditType { get; set; }

		public Item Item { get; set; }
		public Agent Agent { get; set; }

		public string CheckTxnId { get; set; }
		public string CheckEditSequence { get; set; }

		public bool IsAgentCredit
		{
			get { return CreditType == CreditType.AgentFee || CreditType == CreditType.AgentIncentive; }
		}

		/// <summary>
		/// Throws for any type other than AgentFee or AgentIncentive, so read it only when
		/// IsAgentCredit is true.
		/// </summary>
		public string AgentCreditItemCode
		{
			get
			{
				switch (CreditType)
				{
					case CreditType.AgentFee:
						return "Agent Fee";
					case CreditType.AgentIncentive:
						return "Agent Incentive";
					default:
						throw new InvalidOperationException("Credit is not an agent credit");
				}
			}
		}

		/// <summary>
		/// Example: CreditNo 12 gives "TxnID:CR12" here and "TxnID:CHKCR12" for the check, so the
		/// two prefixes stay distinct.
		/// </summary>
		public string TxnIdMacro => $"TxnID:CR{CreditNo}";

		public string CheckTxnIdMacro => $"TxnID:CHKCR{CreditNo}";

		public decimal TaxAmount { get; set; }

		/// <summary>
		/// A matching check has a total of zero or less, one expense line of minus Amount on the
		/// reconciliation account and one item line of plus Amount with the agent item code; for
		/// Amount 50 that is -50 and 50. The item code step throws for a non-agent credit that
		/// reaches it.
		/// </summary>
		public bool IsMatch(QbCheck check)
		{
			if(check.TxnDate != CreditDate) return false;

			if (check.Amount > 0) return false;

			if(check.ExpenseLineItems.Count != 1) return false;
			var expense = check.ExpenseLineItems.Single();
			if(expense.Amount != -Amount) return false;
			if(!expense.AccountName.Equals(
				Account.AgentFeeReconciliationAccount.Name,
				StringComparison.CurrentCultureIgnoreCase)) return false;

			if(check.LineItems.Count != 1) return false;
			var item = check.LineItems.Single();
			if(item.Item != AgentCreditItemCode) return false;
			if(!item.Amount.HasValue || item.Amount.Value != Amount) return false;

			return true;
		}

		/// <summary>
		/// needsToBeApplied comes back true when the memo matches but links to no transaction; a
		/// memo with links must have exactly one, pointing at InvoiceTxnId.
		/// </summary>
		public bool IsMatch(QbCreditMemo responseItem, out bool needsToBeApplied)
		{
			needsToBeApplied = false;

			if (responseItem.TxnDate != CreditDate) return false;

			if (responseItem.TotalAmount != Amount) return false;

			if (responseItem.CreditMemoLineItems.Count != 1) return false;
			var creditMemoLine = responseItem.CreditMemoLineItems.Single();

			if (creditMemoLine.Item != this.Item.Code) return false;

			if (responseItem.LinkedTxns == null || responseItem.LinkedTxns.Count == 0)
			{
				needsToBeApplied = true;
			}
			else
			{
				if (responseItem.LinkedTxns.Count != 1) return false;
				var link = responseItem.LinkedTxns.Single();
				if (link.LinkedTransaction.TxnId != InvoiceTxnId) return false;
			}
			
			return true;
		}

		/// <summary>
		/// Two shapes match: a zero-total payment whose single application takes Amount as a
		/// discount on the reconciliation account, or a payment of Amount deposited to that
		/// account. With IsInvoiceIgnored set, the applied transaction id is not checked.
		/// </summary>
		public bool IsMatch(QbReceivePayment responseItem)
		{
			if (responseItem.TxnDate != CreditDate) return false;

			if (responseItem.AppliedToTxns == null || responseItem.AppliedToTxns.Count != 1) return false;
			var applied = responseItem.AppliedToTxns.Single();

			if (!IsInvoiceIgnored && applied.TxnId != InvoiceTxnId)
				return false;

			if (
				(responseItem.TotalAmount == 0) && applied.DiscountAmount == Amount
				&& (applied.DiscountAccountName?.Equals(Account.AgentFeeReconciliationAccount.Name, StringComparison.CurrentCultureIgnoreCase) ?? false)
				)
			{
				return true;
			}

			if (
				(responseItem.TotalAmount == Amount) && applied.Amount == Amount
				&& (responseItem.DepositToAccountName?.Equals(Account.AgentFeeReconciliationAccount.Name, StringComparison.CurrentCultureIgnoreCase) ?? false))
			{
				return true;
			}

			return false;
		}
    }
}
