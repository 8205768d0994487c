using System.Runtime.InteropServices;

namespace QBFC13Lib
{
	/// <summary>
	/// Embedded interop type for the account types the SDK reports.
	/// </summary>
	[TypeIdentifier("0cb030a6-7b72-42ce-b92a-849b4a4a2cfb", "QBFC13Lib.ENAccountType")]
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
