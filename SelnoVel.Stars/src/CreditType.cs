/*
 * Kinds of credit, each with a Description attribute giving its display text.
 */
using System.ComponentModel;

namespace SelnoVel.Stars
{
	public enum CreditType
	{
		/// <summary>
		/// Numbers run from zero in declaration order; reordering members changes them.
		/// </summary>
		[Description("Received")] Received,
		[Description("Discount")] Discount,
		[Description("Writeoff")] WriteOff,
		[Description("Bank Charge")] BankCharge,
		[Description("Agent Fee")] AgentFee,
		[Description("Overpayment")] OverPayment,
		[Description("Transfer")] Transfer,
		[Description("Currency Fluctuation")] CurrencyFluctuation,
		[Description("Cancelled")] Cancelled,
		[Description("Agent Incentive")] AgentIncentive

    }
}
