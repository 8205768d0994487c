/*
 * Ways a debit is paid, shown by Description text; Check displays as Cheque.
 */
using System.ComponentModel;

namespace SelnoVel.Stars
{
	public enum DebitType
	{
		[Description("Cash")] Cash,
		[Description("Cheque")] Check,
		[Description("Transfer")] Transfer,
		[Description("Direct Deposit")] DirectDeposit,
        [Description("EFTPOS")] Eft,
		[Description( "Money Order" )] MoneyOrder
	}
}
