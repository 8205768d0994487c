/*
 * Kinds of debit transaction, each with a Description attribute as display text, numbered from
 * zero in declaration order.
 */
using System.ComponentModel;

namespace SelnoVel.Stars
{
	public enum DebitTransactionType
	{
		[Description("Refund (Student)")] RefundToStudent,
		[Description("Refund (Agent)")] RefundToAgent,
		[Description("Accommodation")] Accommodation,
		[Description("Accommodation Placement")] AccommodationPlacementPayment,
		[Description("Health Insurance")] HealthInsurancePayment,
		/// <summary>
		/// Transfer here is separate from CreditType.Transfer.
		/// </summary>
		[Description("Transfer")] Transfer,
		[Description("Agent Commission")] AgentCommissionPayment,
		[Description("Airport Pickup")] AirportTransferPayment

	}
}
