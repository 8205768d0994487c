/*
 * Translates financial enum values from the database model into the accounting sync's enums, and
 * converts receipt pay types in both directions. Every Convert overload is a static switch on one
 * enum type, so the compiler picks the overload from the argument's static type, and an int must
 * be cast to the intended enum first. The methods share no state and can be called in any order.
 * Each case returns a named member, so the underlying numbers on the two sides need not agree. Any
 * value without a case ends in ArgumentOutOfRangeException naming the parameter.
 */
using static SelnoVel.Stars.StarsDB.Enums.Financial;
using System;

namespace SelnoVel.Stars.QbIntegration
{
    /// <summary>
    /// Maps database financial enums to the accounting sync's enums and back for receipt pay types.
    /// </summary>
    internal static class DatabaseEnumConverter
    {
        /// <summary>
        /// Each switch lists values one by one, so a value added to either enum throws
        /// ArgumentOutOfRangeException until a case is written for it.
        /// </summary>
        public static ItemType Convert(FeeDefNo feeDefNo)
        {
            // Seven fee kinds map one to one by matching member name, so FeeDefNo.AirportPickup
            // returns ItemType.AirportPickup. The two accommodation members stay separate targets
            // and are not merged.
            switch (feeDefNo)
            {
                case FeeDefNo.Tuition:
                    return ItemType.Tuition;
                case FeeDefNo.Agent:
                    return ItemType.Agent;
                case FeeDefNo.AirportPickup:
                    return ItemType.AirportPickup;
                case FeeDefNo.AccommodationArrangement:
                    return ItemType.AccommodationArrangement;
                case FeeDefNo.AccomodationPayment:
                    return ItemType.AccomodationPayment;
                case FeeDefNo.Insurance:
                    return ItemType.Insurance;
                case FeeDefNo.Other:
                    return ItemType.Other;
                default:
                    // Any value without a case lands here, including an undefined integer cast to
                    // FeeDefNo, since C# does not limit an enum variable to its declared members.
                    throw new ArgumentOutOfRangeException("feeDefNo");
            }
        }

        public static CreditType Convert(CreditRefNo creditTypeNo)
        {
            // Ten credit kinds each return the CreditType member of the same name, so
            // CreditRefNo.Discount gives CreditType.Discount.
            switch (creditTypeNo)
            {
                case CreditRefNo.Received:
                    return CreditType.Received;
                case CreditRefNo.Discount:
                    return CreditType.Discount;
                case CreditRefNo.WriteOff:
                    return CreditType.WriteOff;
                case CreditRefNo.BankCharge:
                    return CreditType.BankCharge;
                case CreditRefNo.AgentFee:
                    return CreditType.AgentFee;
                case CreditRefNo.OverPayment:
                    return CreditType.OverPayment;
                case CreditRefNo.Transfer:
                    return CreditType.Transfer;
                case CreditRefNo.CurrencyFluctuation:
                    return CreditType.CurrencyFluctuation;
                case CreditRefNo.Cancelled:
                    return CreditType.Cancelled;
                case CreditRefNo.AgentIncentive:
                    return CreditType.AgentIncentive;
                default:
                    // An unmatched credit value stops the conversion here instead of falling back
                    // to some default CreditType.
                    throw new ArgumentOutOfRangeException("creditTypeNo");
            }
        }

        /// <summary>
        /// The type names are the same in both namespaces, so the database side is written in full
        /// and the unqualified name is the sync's type.
        /// </summary>
        public static ReceiptPayType Convert(StarsDB.Enums.Financial.ReceiptPayType payTypeNo)
        {
            // There are seven pay types. The qualified case labels are the database enum, and each
            // return value is the sync enum.
            switch (payTypeNo)
            {
                case StarsDB.Enums.Financial.ReceiptPayType.Cash:
                    return ReceiptPayType.Cash;
                case StarsDB.Enums.Financial.ReceiptPayType.Check:
                    return ReceiptPayType.Check;
                case StarsDB.Enums.Financial.ReceiptPayType.Credit:
                    return ReceiptPayType.Credit;
                case StarsDB.Enums.Financial.ReceiptPayType.Wire:
                    return ReceiptPayType.Wire;
                case StarsDB.Enums.Financial.ReceiptPayType.DirectDeposit:
                    return ReceiptPayType.DirectDeposit;
                // Only the spelling differs here: the database member is EFT and the sync member
                // is Eft. The mapping therefore goes by member, not by name text.
                case StarsDB.Enums.Financial.ReceiptPayType.EFT:
                    return ReceiptPayType.Eft;
                case StarsDB.Enums.Financial.ReceiptPayType.MoneyOrder:
                    return ReceiptPayType.MoneyOrder;
                default:
                    throw new ArgumentOutOfRangeException("payTypeNo");
            }
        }

        /// <summary>
        /// Inverse of the method above; both switches must list the same seven members so a round
        /// trip returns the starting value.
        /// </summary>
        public static StarsDB.Enums.Financial.ReceiptPayType Convert(ReceiptPayType receiptPayType)
        {
            // Starting from the sync's Cash, this returns the database Cash, and the method above
            // maps that back to the sync's Cash.
            switch (receiptPayType)
            {
                case ReceiptPayType.Cash:
                    return StarsDB.Enums.Financial.ReceiptPayType.Cash;
                case ReceiptPayType.Check:
                    return StarsDB.Enums.Financial.ReceiptPayType.Check;
                case ReceiptPayType.Credit:
                    return StarsDB.Enums.Financial.ReceiptPayType.Credit;
                case ReceiptPayType.Wire:
                    return StarsDB.Enums.Financial.ReceiptPayType.Wire;
                case ReceiptPayType.DirectDeposit:
                    return StarsDB.Enums.Financial.ReceiptPayType.DirectDeposit;
                // Eft maps back to EFT, mirroring the matching case in the forward conversion.
                case ReceiptPayType.Eft:
                    return StarsDB.Enums.Financial.ReceiptPayType.EFT;
                case ReceiptPayType.MoneyOrder:
                    return StarsDB.Enums.Financial.ReceiptPayType.MoneyOrder;
                default:
                    throw new ArgumentOutOfRangeException("receiptPayType");
            }
        }

        /// <summary>
        /// The parameter name does not match its type; the exception reports it under that name.
        /// </summary>
        public static DebitTransactionType Convert(DebitRefNo receiptPayType)
        {
            // Eight debit transaction kinds map by matching name; for example, DebitRefNo.Transfer
            // returns DebitTransactionType.Transfer.
            switch (receiptPayType)
            {
                case DebitRefNo.RefundToStudent:
                    return DebitTransactionType.RefundToStudent;
                case DebitRefNo.RefundToAgent:
                    return DebitTransactionType.RefundToAgent;
                case DebitRefNo.Accommodation:
                    return DebitTransactionType.Accommodation;
                case DebitRefNo.AccommodationPlacementPayment:
                    return DebitTransactionType.AccommodationPlacementPayment;
                case DebitRefNo.HealthInsurancePayment:
                    return DebitTransactionType.HealthInsurancePayment;
                case DebitRefNo.Transfer:
                    return DebitTransactionType.Transfer;
                case DebitRefNo.AgentCommissionPayment:
                    return DebitTransactionType.AgentCommissionPayment;
                case DebitRefNo.AirportTransferPayment:
                    return DebitTransactionType.AirportTransferPayment;
                default:
                    throw new ArgumentOutOfRangeException("receiptPayType");
            }
        }

        /// <summary>
        /// Debit types have no Credit or Wire case, unlike receipt pay types.
        /// </summary>
        public static DebitType Convert(StarsDB.Enums.Financial.DebitType debitTypeNo)
        {
            // Six debit payment kinds are handled, and Transfer appears here though not among the
            // receipt pay types.
            switch (debitTypeNo)
            {
                case StarsDB.Enums.Financial.DebitType.Cash:
                    return DebitType.Cash;
                case StarsDB.Enums.Financial.DebitType.Check:
                    return DebitType.Check;
                case StarsDB.Enums.Financial.DebitType.Transfer:
                    return DebitType.Transfer;
                case StarsDB.Enums.Financial.DebitType.DirectDeposit:
                    return DebitType.DirectDeposit;
                // This is the same EFT to Eft renaming used for receipt pay types.
                case StarsDB.Enums.Financial.DebitType.EFT:
                    return DebitType.Eft;
                case StarsDB.Enums.Financial.DebitType.MoneyOrder:
                    return DebitType.MoneyOrder;
                default:
                    // As in the other overloads, a debit type without a case throws here instead
                    // of returning a default member.
                    throw new ArgumentOutOfRangeException("debitTypeNo");
            }
        }
    }
}
