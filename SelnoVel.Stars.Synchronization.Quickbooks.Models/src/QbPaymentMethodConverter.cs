/*
 * Maps payment method names between QuickBooks and Stars ReceiptPayType values in both directions.
 * QbToStars matches names exactly and case-sensitively, falling back to Cash for anything unknown,
 * including null. StarsToQb returns a fixed name for each type except Credit, where the card brand
 * is picked from the free-text detail. The round trip is not one-to-one: both "Cheque" and
 * "Interac Debit" read as Check, which always writes back as "Cheque".
 */
using System;

namespace SelnoVel.Stars.Synchronization.Quickbooks.Models
{
    public static class QbPaymentMethodConverter
    {
        public static Stars.ReceiptPayType QbToStars(string paymentMethod)
        {
            switch (paymentMethod)
            {
                case "Cash": return Stars.ReceiptPayType.Cash;
                case "Cheque": return Stars.ReceiptPayType.Check;
                case "American Express":
                case "Master Card":
                case "VISA":
                case "JCB":
                case "Unspecified Credit Card": return Stars.ReceiptPayType.Credit;
                case "Direct Deposit": return Stars.ReceiptPayType.DirectDeposit;
                case "EFT": return Stars.ReceiptPayType.Eft;
                case "Interac Debit": return Stars.ReceiptPayType.Check;
                case "Telegraphic Transfer": return Stars.ReceiptPayType.Wire;
                case "Money Order": return Stars.ReceiptPayType.MoneyOrder;
                default: return Stars.ReceiptPayType.Cash;
            }
        }

        public static string StarsToQb(Stars.ReceiptPayType paymentMethod, string detail)
        {
            switch (paymentMethod)
            {
                case Stars.ReceiptPayType.Cash:
                    return "Cash";

                case Stars.ReceiptPayType.Check:
                    return "Cheque";

                case Stars.ReceiptPayType.Credit:

                    // The detail must be non-null for Credit, since ToUpper is called on it; other
                    // types ignore it.
                    var upperDetail = detail.ToUpper();
                    if (upperDetail.Contains("AMEX") || upperDetail.Contains("AMERICAN EXPRESS")) return "American Express";
                    // Tests run in order and by substring, so "AMEX" wins over later brands, and
                    // any detail containing "MC", such as "AMC", yields Master Card.
                    if (upperDetail.Contains("MASTER") || upperDetail.Contains("MC") || upperDetail.Contains("M/C")) return "Master Card";
                    if (upperDetail.Contains("VISA")) return "VISA";
                    if (upperDetail.Contains("JCB")) return "JCB";
                    return "Unspecified Credit Card";

                case Stars.ReceiptPayType.DirectDeposit:
                    return "Direct Deposit";

                case Stars.ReceiptPayType.Eft:
                    return "EFT";

                case Stars.ReceiptPayType.MoneyOrder:
                    return "Money Order";

                case Stars.ReceiptPayType.Wire:
                    return "Telegraphic Transfer";

                // Any ReceiptPayType value without a case above throws rather than guessing a
                // name.
                default:
                    throw new NotSupportedException("Unknown payment method.");
            }
        }
    }
}
