/*
 * Ways a receipt is paid, each shown by Description text; Wire displays as Telegraphic Transfer.
 */
using System.ComponentModel;

namespace SelnoVel.Stars
{
	public enum ReceiptPayType
	{
		[Description("Cash")] Cash,
		[Description("Cheque")] Check,
		[Description("Credit Card")] Credit,
		[Description("Telegraphic Transfer")] Wire,
    [Description("Direct Deposit")] DirectDeposit,
    [Description("EFTPOS")] Eft,
		[Description( "Money Order" )] MoneyOrder
	}
}
