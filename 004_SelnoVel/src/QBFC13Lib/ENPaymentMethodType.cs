using System.Runtime.InteropServices;

namespace QBFC13Lib
{
	[TypeIdentifier("0cb030a6-7b72-42ce-b92a-849b4a4a2cfb", "QBFC13Lib.ENPaymentMethodType")]
	public enum ENPaymentMethodType
	{
		/// <summary>
		/// Payment method kinds the SDK reports.
		/// </summary>
		pmtAmericanExpress,
		pmtCash,
		pmtCheck,
		pmtDebitCard,
		pmtDiscover,
		pmtECheck,
		pmtGiftCard,
		pmtMasterCard,
		pmtOther,
		pmtOtherCreditCard,
		pmtVisa
	}
}
