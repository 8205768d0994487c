/*
 * Payment method kinds, numbered from 0 in declared order; inserting a member shifts later values.
 */
using System.Runtime.InteropServices;

namespace QBFC13Lib
{
	public enum ENPaymentMethodType
	{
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
