/*
 * Lists account categories as enum members; with no explicit values, they are numbered from 0 in
 * declared order.
 */
using System.Runtime.InteropServices;

namespace QBFC13Lib
{
	public enum ENAccountType
	{
		atAccountsPayable,
		atAccountsReceivable,
		atBank,
		atCostOfGoodsSold,
		atCreditCard,
		atEquity,
		atExpense,
		atFixedAsset,
		atIncome,
		atLongTermLiability,
		atNonPosting,
		atOtherAsset,
		atOtherCurrentAsset,
		atOtherCurrentLiability,
		atOtherExpense,
		atOtherIncome
	}
}
