/*
 * Holds payment method names as compile-time string constants; callers receive the text, which can
 * differ from the member name.
 */
namespace SelnoVel.Stars.Synchronization.Quickbooks.Models
{
    public static class QbPaymentMethods
    {

        public const string Cash = "Cash";
        /// <summary>
        /// The member is named Check but its text is "Cheque", so any comparison must use the text.
        /// </summary>
        public const string Check = "Cheque";
        public const string Amex = "American Express";
        public const string Master = "Master Card";
        public const string Visa = "VISA";
        public const string DirectDeposit = "Direct Deposit";
        public const string Eft = "EFT";
        public const string Jcb = "JCB";
        public const string Debit = "Interac Debit";
        public const string Wire = "Telegraphic Transfer";
        public const string MoneyOrder = "Money Order";
        public const string UnknownCredit = "Unspecified Credit Card";
    }
}
